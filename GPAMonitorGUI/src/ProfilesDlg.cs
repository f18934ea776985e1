using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using mineLor;
using OpenDlg = GPAMonitorGUI.OpenDlg;

using System.Xml;

using GPAMonitorGUI;
using RicherComponents.ControlsV4.RichTreeListNS;
using GPAMonitorGUI.Properties;

namespace GPAMonitorGUI
{
	public partial class ProfilesDlg : Form
	{
        //Counter's index of trigger condition
        private const int NUMOFMETRIC = 4;
        //Default width of metric's name column
        private const int WIDTH_OF_CNAME = 160;
        //Default width of metric's unit column
        private const int WIDTH_OF_CUNIT = 100;
        //Range of the HUD transparency slider (percent, 0 = opaque)
        private const int TRANSPARENCY_STEPS = 100;
        // hotKeyBox in Hotkyes page
        private TextBox m_HotKeyBox = null;
        // Keycode for the hotkey set by the user in the hotKeyBox.
        private Keys m_HotKeyBox_KeyCode = new Keys();
        // The name of the keycode from the m_HotKeyBox_KeyCode;
        private String m_HotKeyBox_KeyName = "";
        // Selected Item on the list of hotkeys View
        private ListViewItem m_HotKeyBox_SelectedItem = null;
        // Textbox For writing profile names at PROFILES group box
        private TextBox m_ProfileName = null;
        // Profile name before editing
        private string profile_name_before_edit = "profile1";
        // List of items of available metrics (on the right tab)
        private List<ListViewItem> m_listOfMetricsItem = new List<ListViewItem>();
        // List of Profiles that user creates on the UI
        private List<Profile> m_profiles = new List<Profile>();
        // Temporary list of profiles that user creates on the UI
        private List<Profile> m_profilesTmpForOkCancel = new List<Profile>();
        // Comma-separated list of available domains
        private string m_available_domains = "";
        // Invisible (hidden) domains that should be visible when a new metric added
        private string invisible_string = "";
        // Holds the active profile name
        private string m_activeProfile = "";
        // List of metrics for trigger tab set manually. Used to avoid their dublication and reducing amount of text data in Xml
        private List<MetricInfo> metrics_infoForTrigger = new List<MetricInfo>();
        //Index of hotkey profile name
        private int m_counter = 0;
        // Count of hot keys
        private uint m_countOfHotKey;
        // Tree like list for displaying available metrics
        private RicherComponents.ControlsV4.RichTreeListNS.RichTreeList detailsList;
        // Metrics supported by the native side
        public static MetricInfo[] m_supportedMetrics;
        private bool m_name_mistaken;
        private bool m_FlagForOkApply;
        // Function that updates the main form
        private UpdateProfilesInForm m_UpdateMainForm;
        // List of all hot key settings for all profiles
        private List<List<HotKeyPage_Info>> m_allHotKeys = new List<List<HotKeyPage_Info>>();   // all_hotkey[profile_index][hotkey_index]
        // List of flags, responsible for availability of hot key to save
        private List<List<bool>> m_hotKeyFlags = new List<List<bool>>();                        // all_flag[profile_index][hotkey_index]
        // List of all temporary hot key settings for all profiles
        private List<List<HotKeyPage_Info>> m_allHotKeysTmpForOkCancel = new List<List<HotKeyPage_Info>>();
        // List of all temporary flags, responsible for availability of hot key to save
        private List<List<bool>> m_hotKeyFlagsTmpForOkCancel = new List<List<bool>>();
        // List of default profile settings
        private List<HotKeyPage_Info> m_defaultHotKeys = new List<HotKeyPage_Info>();
        // List of flags, responsible for availability of default hot key to save
        private List<bool> m_defaultHotKeyFlags = new List<bool>();
        // Default settings of displayed metrics
        private string m_default_hud_metrics = "";
        // Size of ProfilesDialof window
        private OpenDlg.ProfileDlgForm_Info m_sizeFromUser = new OpenDlg.ProfileDlgForm_Info();
        // Hidden domains that should stay visible,when OK button pressed
        private List<string> invisible_tmp = new List<string>();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelGlobal;
        private System.Windows.Forms.GroupBox groupBoxProfiles;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelProfileName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Button buttonNewProfile;
        private System.Windows.Forms.Button buttonDeleteProfile;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelGlOkCancel;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown numericUpDown2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ListBox listBoxProfiles;
        private System.Windows.Forms.ToolTip ProfilesDlgToolTip;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ContextMenuStrip HelpContextMenu;
        private System.Windows.Forms.ToolStripMenuItem getToolStripMenuItem;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.ContextMenuStrip EditNameContextMenu;
        private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.Button buttonDeselectAllDomains;
        private System.Windows.Forms.Button buttonSelectAllDomains;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.TabControl tabControlDomains;
        private System.Windows.Forms.TabPage tabPageHotKet;
        private mineLor.InfoToolTipIcon infoToolTipIcon_KeyboardShortcuts;
        private System.Windows.Forms.ListView HotKeyList;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Button buttonRestoreDef;
        private System.Windows.Forms.TabPage tabPageHUDMetrics;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_AddRemoveMetrics;
        private System.Windows.Forms.Button button_RemoveMetric;
        private System.Windows.Forms.Button button_AddMetric;
        private System.Windows.Forms.Label label_AvailableMetrics;
        private System.Windows.Forms.Panel panel_AvailableMetricsPlaceholder;
        private System.Windows.Forms.ListView listViewDisplayMetr;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnUnit;
        private System.Windows.Forms.ColumnHeader columnDescription;
        private System.Windows.Forms.Label label_MetricGroup;
        private System.Windows.Forms.ComboBox comboBox_MetricGroup;
        private System.Windows.Forms.Button button_AddGroup;
        private System.Windows.Forms.Button button_DeleteGroup;
        private mineLor.InfoToolTipIcon infoToolTipIcon_MetricGroups;
        private System.Windows.Forms.Label label_DisplayedMetrics;
        private mineLor.InfoToolTipIcon infoToolTipIcon_DisplayedMetrics;
        private System.Windows.Forms.TabPage tabPageHUDOption;
        private System.Windows.Forms.NumericUpDown numericFPSLimit;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cmbHUDLocation;
        private System.Windows.Forms.NumericUpDown numericHUDOverDur;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label scrollLabel;
        private System.Windows.Forms.Button buttonColorHUD;
        private System.Windows.Forms.TrackBar trackBarTransparency;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cmbHUDMode;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TabPage tabPageTrigger;
        private System.Windows.Forms.Panel TriggersPanel;
        private System.Windows.Forms.GroupBox groupBoxExceptions;
        private System.Windows.Forms.CheckBox checkBoxCaptureOverride;
        private System.Windows.Forms.CheckBox chk_box_triggers;
        private System.Windows.Forms.GroupBox groupBoxTriggers;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.NumericUpDown numericUpDownRetriggeredDelay;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox comboBoxMetric;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ComboBox comboBoxAction;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.ComboBox comboBoxCapture;
        private System.Windows.Forms.ComboBox comboBoxCondition;
        private System.Windows.Forms.NumericUpDown numericUpDownConditionValue;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TabPage tabPageTracing;
        private System.Windows.Forms.CheckBox checkBox_InternalData;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox cmb_box_DXDataLevel;
        private mineLor.InfoToolTipIcon infoToolTipIcon_DirectXDataLevel;
        private mineLor.InfoToolTipIcon infoToolTipIcon_InternalData;
        private mineLor.InfoToolTipIcon infoToolTipIcon_Domains;
        private System.Windows.Forms.Button btn_DeselectAll;
        private System.Windows.Forms.Button btn_SelectAll;
        private System.Windows.Forms.GroupBox groupBox_TraceSettings;
        private mineLor.InfoToolTipIcon infoToolTipIcon_CaptureAppStartup;
        private mineLor.InfoToolTipIcon infoToolTipIcon_HWContext;
        private System.Windows.Forms.CheckBox checkBox_MediaData;
        private mineLor.InfoToolTipIcon infoToolTipIcon_MediaData;
        private System.Windows.Forms.CheckBox checkBox_CaptureHwContextData;
        private System.Windows.Forms.CheckBox checkBox_CaptureAppStartup;
        private mineLor.InfoToolTipIcon infoToolTipIcon_BufferSize;
        private System.Windows.Forms.NumericUpDown UpDownBufSize;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.CheckedListBox checkedListBoxDomains;
        private System.Windows.Forms.Label label_Domains;
        private System.Windows.Forms.Button btn_deleteDomain;

        // This class exists for displaying both the location-name and the location-value in dropdown lists
        private class HUDLocationItem
        {
            public string LocationName { get; set; }
            public string LocationValue { get; set; }
            public HUDLocationItem(string LocName, string LocValue)
            {
                LocationName = LocName;
                LocationValue = LocValue;
            }
        }
        private List<HUDLocationItem> HUDLocations = new List<HUDLocationItem>();
        // The helper objec needs to synchronize the changes of Domains in the profile window.
        private CommonDomainFunc m_domainsHelper = new CommonDomainFunc();
        private TracingType m_TracingType = TracingType.enumTALTracing;

        // Constructor
        public ProfilesDlg(String domains, List<Profile> list, OpenDlg.ProfileDlgForm_Info in_info, UpdateProfilesInForm in_UpdateMainForm, TracingType tracingType)
		{
			InitializeComponent();
            m_sizeFromUser = in_info;

            // Initialize a tree like list for displaying counters.
            detailsList = new RicherComponents.ControlsV4.RichTreeListNS.RichTreeList("<RICHTREELIST_LICENSE_KEY>");
            detailsList.Dock = System.Windows.Forms.DockStyle.Fill;
            detailsList.FullRowSelect = true;
            detailsList.Location = new System.Drawing.Point(0, 0);
            detailsList.Name = "detailsList";
            detailsList.TabIndex = 10;
            detailsList.Parent = this.panel_AvailableMetricsPlaceholder;
            detailsList.SelectedIndexChanged += new GTSelectionChangedEventHandler(this.List_IndexChanged);
            detailsList.MultiSelect = true;
            detailsList.Columns.Add("Name", WIDTH_OF_CNAME);
            detailsList.Columns.Add("Unit", WIDTH_OF_CUNIT);
            // The description column takes whatever width is left after the name and unit columns;
            // the 28 pixels are kept back from the list's width at construction time.
            detailsList.Columns.Add("Description", detailsList.Size.Width - WIDTH_OF_CNAME - WIDTH_OF_CUNIT - 28);
            detailsList.DoubleClick += new System.EventHandler(this.detailsList_DoubleClick);
            // The description column of the displayed-metrics list fills the remaining width, with
            // 7 pixels kept back.
            this.listViewDisplayMetr.Columns[2].Width = this.listViewDisplayMetr.Size.Width - this.listViewDisplayMetr.Columns[0].Width - this.listViewDisplayMetr.Columns[1].Width - 7;
            detailsList.Enabled = false;

            // Fill in profiles list with passed list of profiles
            m_profiles.Clear();
            m_profilesTmpForOkCancel.Clear();

            // Both lists start with the same profile entries. Edits go to the temporary list so
            // that Cancel can discard them.
            foreach (Profile profile in list)
            {
                m_profiles.Add(profile);
                m_profilesTmpForOkCancel.Add(profile);
            }
                      
            m_available_domains = domains;

            IntPtr active_ptr = LoadActiveProfileName();
            // The native call returns a BSTR, which is copied to a managed string and then
            // released here; the pointer must not be used after FreeBSTR.
            string active_name = Marshal.PtrToStringBSTR(active_ptr);
            Marshal.FreeBSTR(active_ptr);

            m_activeProfile = active_name;

            // This must run after m_available_domains is set, because the trigger metrics are
            // filtered against it.
            FillMetricsNameToTriggerTab();
            GetHotKeyForAllProfiles();
            GetDefaultSettings();

            // Setup combobox for hud france overlay locations
            HUDLocations.Add(new HUDLocationItem("Top Left", "TOPLEFT"));
            HUDLocations.Add(new HUDLocationItem("Top Right", "TOPRIGHT"));
            HUDLocations.Add(new HUDLocationItem("Bottom Left", "BOTTOMLEFT"));
            HUDLocations.Add(new HUDLocationItem("Bottom Right", "BOTTOMRIGHT"));
            
            // DisplayMember and ValueMember pick properties of HUDLocationItem by name, so
            // renaming those properties breaks the binding.
            cmbHUDLocation.DataSource = HUDLocations;
            cmbHUDLocation.DisplayMember = "LocationName";
            cmbHUDLocation.ValueMember = "LocationValue";

            // save update form function pointer
            m_UpdateMainForm = in_UpdateMainForm;

            // hardware context is not supported on XP
            checkBox_CaptureHwContextData.Enabled = !IsXP();

            #region Tooltips (text taken from resource file)
            infoToolTipIcon_MetricGroups.ToolTipTitle = GPAMonitorGUI.Properties.Resources.ProfilesDlg_Metrics_MetricGroups_ToolTipTitle;
            infoToolTipIcon_MetricGroups.ToolTipText = GPAMonitorGUI.Properties.Resources.ProfilesDlg_Metrics_MetricGroups_ToolTipText;

            infoToolTipIcon_DisplayedMetrics.ToolTipTitle = GPAMonitorGUI.Properties.Resources.ProfilesDlg_Metrics_DisplayedMetrics_ToolTipTitle;
            infoToolTipIcon_DisplayedMetrics.ToolTipText = GPAMonitorGUI.Properties.Resources.ProfilesDlg_Metrics_DisplayedMetrics_ToolTipText;

            infoToolTipIcon_DirectXDataLevel.ToolTipTitle = GPAMonitorGUI.Properties.Resources.ProfilesDlg_Tracing_DirectXDataLevel_ToolTipTitle;
            infoToolTipIcon_DirectXDataLevel.ToolTipText = GPAMonitorGUI.Properties.Resources.ProfilesDlg_Tracing_DirectXDataLevel_ToolTipText;

            infoToolTipIcon_InternalData.ToolTipTitle = GPAMonitorGUI.Properties.Resources.ProfilesDlg_Tracing_InternalDataLevel_ToolTipTitle;
            infoToolTipIcon_InternalData.ToolTipText = GPAMonitorGUI.Properties.Resources.ProfilesDlg_Tracing_InternalDataLevel_ToolTipText;

            infoToolTipIcon_BufferSize.ToolTipTitle = GPAMonitorGUI.Properties.Resources.ProfilesDlg_Tracing_BufferSize_ToolTipTitle;
            infoToolTipIcon_BufferSize.ToolTipText = GPAMonitorGUI.Properties.Resources.ProfilesDlg_Tracing_BufferSize_ToolTipText;

            infoToolTipIcon_Domains.ToolTipTitle = GPAMonitorGUI.Properties.Resources.ProfilesDlg_Tracing_Domains_ToolTipTitle;
            infoToolTipIcon_Domains.ToolTipText = GPAMonitorGUI.Properties.Resources.ProfilesDlg_Tracing_Domains_ToolTipText;
    
            infoToolTipIcon_KeyboardShortcuts.ToolTipTitle = GPAMonitorGUI.Properties.Resources.ProfilesDlg_KeyboardShortcuts_ToolTipTitle;
            infoToolTipIcon_KeyboardShortcuts.ToolTipText = GPAMonitorGUI.Properties.Resources.ProfilesDlg_KeyboardShortcuts_ToolTipText;

            infoToolTipIcon_CaptureAppStartup.ToolTipTitle = GPAMonitorGUI.Properties.Resources.ProfilesDlg_Tracing_CaptureAppStartup_ToolTipTitle;
            infoToolTipIcon_CaptureAppStartup.ToolTipText = GPAMonitorGUI.Properties.Resources.ProfilesDlg_Tracing_CaptureAppStartup_ToolTipText;

            infoToolTipIcon_MediaData.ToolTipTitle = GPAMonitorGUI.Properties.Resources.ProfilesDlg_Tracing_MediaData_ToolTipTitle;
            infoToolTipIcon_MediaData.ToolTipText = GPAMonitorGUI.Properties.Resources.ProfilesDlg_Tracing_MediaData_ToolTipText;

            infoToolTipIcon_HWContext.ToolTipTitle = GPAMonitorGUI.Properties.Resources.ProfilesDlg_Tracing_HWContextData_ToolTipTitle;
            infoToolTipIcon_HWContext.ToolTipText = GPAMonitorGUI.Properties.Resources.ProfilesDlg_Tracing_HWContextData_ToolTipText;
            #endregion

            // Check if MPA is available. Disable the checkbox of media data if it's not available.
            checkBox_MediaData.Enabled = OpenDlg.IsMPAAvailable();

            #region query overrides
            // DisableQueryOverrides registry setting is missing by default,
            // and False unless the registry key is set to 1.
            if (GT.Utility.ReadSettingIntW("DisableQueryOverrides", 0) == 0)
            {
                label15.Hide();
                label11.Hide();
                numericHUDOverDur.Hide();
            }
            #endregion      // query overrides

            // The tracing type is only stored here; the tracing page's controls are set by
            // updateFormDueToTAL.
            m_TracingType = tracingType;
        }

        //Fill in domains list according to passed parameter
        public void UpdateDomainsOnForm(string in_domain)
        {   
            List<string> counter_domains = m_domainsHelper.FilterDomensList(m_available_domains, in_domain, true);

            // Exit if domain already exists
            if ((counter_domains.Count != 0) && !OpenDlg.invisible_domains.Contains(in_domain) && !invisible_tmp.Contains(in_domain))
            {   //  domains contains in_domain already 
                // and it is neither in invisible list nor in tmp visible list
                return;
            }

            // If user make disabled domains enabled, remove them from the global invisible domain list
            if (OpenDlg.invisible_domains.Contains(in_domain) && !invisible_tmp.Contains(in_domain))
            {
                OpenDlg.invisible_domains.Remove(in_domain);
            }

            // Add domain
            m_available_domains += ",";
            m_available_domains += in_domain;
            
            // Null or empty names still reach m_available_domains above but never reach the
            // checked list, and each temporary profile still gets a trailing comma for them.
            if (!this.checkedListBoxDomains.Items.Contains(in_domain) && in_domain != null && in_domain != "")
            {
                int index = checkedListBoxDomains.Items.Add(in_domain);
                if (in_domain != "dx.multi_frame_capture") // bug552560, turn off dx.multi_frame_capture by default.
                {
                    checkedListBoxDomains.SetItemChecked(index, true); //  Mark that domain is active or enabled
                }
                else
                {
                    // dx.multi_frame_capture is added to the list unchecked, and returning here
                    // also leaves it out of every temporary profile's enabled_domains, so it
                    // starts disabled in all profiles.
                    return;
                }
            }
            //Add domains to temporary list of profiles
            for (int i = 0; i < m_profilesTmpForOkCancel.Count; i++)
            {
                Profile pr = m_profilesTmpForOkCancel[i];
                pr.enabled_domains += ",";
                pr.enabled_domains += in_domain;
                // Profile is written back by remove-and-reinsert, which only keeps the change if
                // Profile is a value type; the Insert at i followed by RemoveAt(i + 1) keeps each
                // profile at its original index, so the loop visits every element once.
                m_profilesTmpForOkCancel.Insert(i, pr);
                m_profilesTmpForOkCancel.RemoveAt(i + 1);
            }
        }

        /// <summary>
        /// Relabels, limits and enables the tracing controls for the given tracing type. The whole
        /// tracing page is disabled when tracing is off.
        /// </summary>
        public void updateFormDueToTAL(TracingType in_TracingType)
        {
            m_TracingType = in_TracingType;
            // With this tracing type the buffer-size control holds a duration in seconds, not
            // megabytes, and the other trace options are disabled, so none of them can be edited
            // while that profiler drives the trace.
            Boolean invalidTrace = (TracingType.enumVTuneTracing == in_TracingType);

            this.tabPageTracing.Enabled = (in_TracingType != TracingType.enumTracingDisabled);

            this.label36.Text = invalidTrace? "Trace Duration (sec):": "Buffer Size (MB):"; 
            // Note. The label text have different meaning for "vtune tracing"  or "normal tracing".
            if (invalidTrace)
            {
                this.UpDownBufSize.Maximum = 1000;
                String dur_str = System.Environment.GetEnvironmentVariable("GPA_VTUNE_TRACE_DURATION");
                // Convert.ToInt32 of a null string returns 0, so a missing environment variable
                // gives zero seconds. A non-numeric value throws, and a value above 1000 or below
                // the control's Minimum makes the Value setter throw.
                this.UpDownBufSize.Value = Convert.ToInt32((dur_str));
            }
            else
            {
                int maxT = GT.Utility.ReadSettingIntW("MaxTraceBufferSize", 512);
                // The registry limit is clamped to 1..1024 MB. For example, 0 becomes 1, 2048
                // becomes 1024, and with no setting the default is 512.
                this.UpDownBufSize.Maximum = Math.Min(Math.Max(maxT, 1), 1024);
                // take the buffer size of the profile currently selected on the form
                int profile_index = -1;
                // FindCurrentProfileFromForm has to return the profile shown on the form, because
                // its buffer size must fit the new Maximum or the Value setter throws.
                Profile cur_profile = this.FindCurrentProfileFromForm(ref profile_index);
                // The Maximum is set before the Value so that a stored size within the new limit
                // is accepted.
                this.UpDownBufSize.Value = (decimal)cur_profile.bufferSize;
            }
            
            this.label25.Enabled            = !invalidTrace;
            this.cmb_box_DXDataLevel.Enabled= !invalidTrace;
            this.checkBox_CaptureAppStartup.Enabled = !invalidTrace;
            this.checkBox_CaptureHwContextData.Enabled = !invalidTrace;

            this.checkBox_InternalData.Enabled      = !invalidTrace;
            this.checkedListBoxDomains.Enabled      = !invalidTrace;
            this.btn_SelectAll.Enabled              = !invalidTrace;
            this.btn_DeselectAll.Enabled            = !invalidTrace;
            this.btn_deleteDomain.Enabled           = !invalidTrace;
            this.infoToolTipIcon_BufferSize.Enabled = !invalidTrace; // the icons for the tool tips
            this.infoToolTipIcon_CaptureAppStartup.Enabled = !invalidTrace;
            this.infoToolTipIcon_DirectXDataLevel.Enabled  = !invalidTrace;
            this.infoToolTipIcon_InternalData.Enabled      = !invalidTrace;

            // The media checkbox needs both tracing to be allowed and the media component to be
            // present, which matches the availability check made at construction.
            this.checkBox_MediaData.Enabled         = !invalidTrace && OpenDlg.IsMPAAvailable();
            this.infoToolTipIcon_MediaData.Enabled  = !invalidTrace && OpenDlg.IsMPAAvailable();
        }

        // Fill in the metrics of the trigger tab with the supported metrics that are available as domains
        private void FillMetricsNameToTriggerTab()
        {
            comboBoxMetric.Items.Clear();
            List<string> metric_domains = m_domainsHelper.FilterDomensList(m_available_domains, "metric.", true);
            metrics_infoForTrigger.Clear();

            // Only supported metrics whose uri also appears among the available "metric." domains
            // are listed. Because the combo items are added in this same order, combo index i
            // matches metrics_infoForTrigger[i].
            foreach (MetricInfo supported in m_supportedMetrics)
            {
                if (!metric_domains.Contains(supported.uri))
                    continue;

                // Each entry is copied field by field into a new MetricInfo, so this list does not
                // share entries with m_supportedMetrics.
                MetricInfo info = new MetricInfo();
                info.uri = supported.uri;
                info.name = supported.name;
                info.desc = supported.desc;
                info.units = supported.units;
                info.mtype = supported.mtype;
                info.group = supported.group;
                metrics_infoForTrigger.Add(info);
                comboBoxMetric.Items.Add(supported.name);
            }
        }

        // Fill in domains list with visible available domains and check the enabled ones
        private void UpdateDomainsList(List<string> available, List<string> enabled)
        {
            checkedListBoxDomains.Items.Clear();
            foreach (string domain in available)
            {
                // Globally hidden domains never appear, whether or not the profile enables them.
                if (OpenDlg.invisible_domains.Contains(domain))
                    continue;

                bool isEnabled = enabled.Contains(domain);
                // A domain on the per-dialog hidden list is shown only if this profile enables it;
                // once shown, it is taken off that list.
                if (invisible_tmp.Contains(domain) && !isEnabled)
                    continue;

                checkedListBoxDomains.Items.Add(domain);
                if (isEnabled)
                {
                    // The index of the item just added is Count - 1, because the list was cleared
                    // and items are only appended.
                    checkedListBoxDomains.SetItemChecked(checkedListBoxDomains.Items.Count - 1, true);
                }
                invisible_tmp.Remove(domain);
            }
        }

        // Add a metric as a child node of the given tree node
        private void AddSubItems(RTLTreeNode ParentNode, MetricInfo metr)
        {
            RTLTreeNode node = new RTLTreeNode();
            node.SubItems.Add(metr.name);
            node.SubItems.Add(metr.units);
            node.SubItems.Add(metr.desc);
            node.Tag = metr.uri;
            ParentNode.Nodes.Add(node);
        }

        [DllImport("WrapperGUI.dll",
        CallingConvention = CallingConvention.Cdecl)]
        public static extern void GetMetricsPageDataFromXml(IntPtr out_metrics);

        // To get active profile name
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr GetActiveProfileName([MarshalAs(UnmanagedType.LPWStr)]string in_appname);

        // Only for the initialization step.
        // To get active profile name from __internetGPACounters.xml
        [DllImport("WrapperGUI.dll",
        CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr LoadActiveProfileName();

        // Load hot key presettings.
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint LoadAllHotKeys([MarshalAs(UnmanagedType.LPWStr)]string profileName);

        // Load the hot key with the given index
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void LoadHotKey(uint in_index, IntPtr out_hkdata);

        // load the default hot key settings for all profiles.
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint LoadDefaultHotKeys();

        // load the HUD settings in the hud metrics page.
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr LoadHudMetrics();
              
        // Only for the initialization step.
        // Load the default hot key settings for the user.
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void LoadDefaultHotKey(uint in_index, IntPtr out_hkdata);

		// Get the name of a hot key
		[DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr GetGHotKeyName(uint KeyCode);

		// Save all domains to XML
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetAllDomainsToXml([MarshalAs(UnmanagedType.LPWStr)]String in_domains, // available domains
                                               [MarshalAs(UnmanagedType.I1)]bool in_addOrDelete);

        // Set the active profile.
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetActiveProfile([MarshalAs(UnmanagedType.LPWStr)]string profileName);

        //Start pass profiles to native C++ function
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void StartUpdateProfile(int in_profiles_count);

        //Pass each profile to native C++ function
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint UpdateProfileSettings(ref Profile in_profile);

        //Prepare to pass hot keys on profiles
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void StartUpdateHotKeys();

        //Pass hot keysfor each profile to native C++ function
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void UpdateHotKeyProfiles([MarshalAs(UnmanagedType.LPWStr)]String profileName, HotKeyPage_Info in_hk);

        //Native function that fill in metrics list (on the right tab)
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void EnumSupportedMetrics(EnumSupportedMetricsCallback callback);

        //Do native clean up
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void TALmustKnowAboutUpdate();


        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool IsXP();
    }
}
