/*
 * Event handlers for the profile settings dialog keep a working list of profiles and two parallel
 * lists, one of hot keys and one of hot-key header flags, with all three indexed alike. Each
 * settings control writes its value into the selected profile in that working list, then enables
 * Apply. Selecting a profile pushes its fields back into the trigger, HUD, hot-key and domain
 * controls. OK settles the domain rules, writes every profile and its hot keys through the update
 * calls, publishes the active profile and the profile names to OpenDlg, and closes. On load,
 * supported metrics are grouped into a tree, the window is sized, and each profile's
 * enabled-domain list is rebuilt before the profiles are shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using mineLor;
using gpautils1;
using Xml = System.Xml;
using RicherComponents.ControlsV4.RichTreeListNS;
using RicherComponents.ControlsV4.ColumnStrips;
using RicherComponents.ControlsV4.Common;

namespace GPAMonitorGUI
{
    public partial class ProfilesDlg : Form
    {
        /// <summary>
        /// Create New Profile and Insert it to CheckedListBox
        /// </summary>
        private void buttonNewProfile_Click(object sender, EventArgs e)
        {
            // Any exception while building the profile is shown in a message box, except in test
            // mode, where it is dropped without a message.
            try
            {
                // The returned name does not match any profile currently in the list box; see
                // GenerateNewProfileName.
                string name = GenerateNewProfileName();
                //create profile
                Profile newProfile = new Profile();
                // These are the starting settings of every new profile: the trigger is off, the
                // CPU processor time metric is preselected for it, and the HUD uses the default
                // metric set and group.
                newProfile.name = name;
                newProfile.dxDataLevel = 1;
                newProfile.mediaData = false;
                newProfile.internalData = false;
                newProfile.bufferSize = 16;
                newProfile.captureBegining = false;
                newProfile.contextSwitching = false;
                newProfile.triggerEnabled = false;
                newProfile.metricName = "metric.cpu.processor_time";
                newProfile.conditionSign = 5;
                newProfile.conditionValue = 95;
                newProfile.capture = 1;
                newProfile.action = 0;
                newProfile.retriggerDelay = 60;
                newProfile.triggerEnabledWhenHUDEnabled = false;
                // Color.FromArgb takes alpha first, so alpha 199 of 255 makes the HUD
                // semitransparent. The colour is stored as a packed ARGB int, and the transparency
                // slider is later derived from its alpha.
                Color color = Color.FromArgb(199, 7, 32, 75); //default semitransparent color
                newProfile.HUDColor = color.ToArgb();
                newProfile.HUDDuration = 2;
                newProfile.FPSLimit = 30;
                newProfile.HUDLocation = "TOPLEFT";
                newProfile.HUDMode = 1;
                // The HUD metric string uses the format parsed by UpdateMetricsOnDialog, with
                // entries split by ';' and fields by ','. The active-group string and the
                // all-groups string both start from the same defaults.
                newProfile.HUDMetrics = m_default_hud_metrics;
                newProfile.activeHUDGroup = "Default";
                newProfile.allHUDGroupName = "Default";
                newProfile.allHUDMetricsInAllGroups = m_default_hud_metrics;
                //
                // Calculate domains as rules added by editing hotkeys/never counters available but never enabled
                //
                newProfile.enabled_domains = "";
                // The enabled list starts as every available metric domain, minus the hardcoded
                // ones and minus those hidden in invisible_tmp, joined with commas. For example,
                // available metric.a and metric.b with metric.b hidden gives "metric.a".
                List<string> metricDomains = m_domainsHelper.FilterDomensList(m_available_domains, "metric.", false);
                m_domainsHelper.RemoveHardcodedDomains(ref metricDomains);
                for (int i = 0; i < metricDomains.Count; i++)
                {
                    if (!invisible_tmp.Contains(metricDomains[i]))
                    {
                        // A comma goes only before the second and later entries, so the string has
                        // no leading or trailing separator.
                        if (newProfile.enabled_domains.Length != 0)
                        {
                            newProfile.enabled_domains += ",";
                        }
                        newProfile.enabled_domains += metricDomains[i];
                    }
                }
                //END
                //hot keys
                int num = m_allHotKeysTmpForOkCancel.Count; //profiles num
                // num is the hot-key list count read before anything is appended. It equals the
                // index the new profile gets in all three parallel lists, because the profile is
                // appended to the end of m_profilesTmpForOkCancel below.
                List<HotKeyPage_Info> new_infos = new List<HotKeyPage_Info>();
                List<bool> new_flags = new List<bool>();
                // The hot-key list and flag list are appended here and the profile further down,
                // so the three lists end up the same length. DeleteProfile, FillHotKeys and
                // SaveProfileInfoToXML all rely on a shared index.
                m_allHotKeysTmpForOkCancel.Add(new_infos);
                m_hotKeyFlagsTmpForOkCancel.Add(new_flags);
                //hot keys
                for (int i = 0; i < m_countOfHotKey; i++)
                {
                    // The new profile gets the default hot keys and header flags for indexes 0 to
                    // m_countOfHotKey - 1, in the same order.
                    m_allHotKeysTmpForOkCancel[num].Add(m_defaultHotKeys[i]);
                    m_hotKeyFlagsTmpForOkCancel[num].Add(m_defaultHotKeyFlags[i]);
                }
                m_profilesTmpForOkCancel.Add(newProfile);

                // The list box is rebuilt from the working list, so its item positions match the
                // indexes of the parallel lists.
                listBoxProfiles.Items.Clear();
                foreach (Profile prf in m_profilesTmpForOkCancel)
                {
                    listBoxProfiles.Items.Add(prf);
                }

                // Delete is disabled when only one profile remains, so adding a profile turns it
                // back on.
                if (buttonDeleteProfile.Enabled == false)
                {
                    //add first profile, enable 'delete profile' button. 
                    buttonDeleteProfile.Enabled = true;
                }

                comboBox_MetricGroup.Items.Clear();
                // The new profile was appended last, so Count - 1 selects it.
                listBoxProfiles.SelectedIndex = listBoxProfiles.Items.Count - 1;

                buttonApply.Enabled = true;
                // This opens the inline name editor so the generated name can be replaced straight
                // away.
                EditBoxAppears(); //to edit name of new profile
            }
            catch(Exception ex)
            {
                // In test mode no modal message box is shown, so nothing waits for a click.
                if (!OpenDlg.s_testMode)
                {
                    MessageBox.Show(GT.Utility.FormatString(51009, ex.Message), GT.Utility.GetString(50000));
                }
            }
        }

        /// <summary>
        /// Generates profile name
        /// </summary>
        /// <returns>profile name</returns>
        private string GenerateNewProfileName()
        {
            //unknown profile
            string name = "CustomProfile_";

            // The counter advances after each try. For example, with m_counter at 3 this tries
            // CustomProfile_3 and leaves the counter at 4.
            name += m_counter++;

            // On a clash the method calls itself, which takes the next counter value. The
            // recursion stops at the first name not found in the list box.
            if (CheckProfileNameOnExist(name))
            {
                name = GenerateNewProfileName();
            }
            return name;
        }

        /// <summary>
        /// Check profile name on exist
        /// </summary>
        private bool CheckProfileNameOnExist(string _name)
        {
            // The list box items are checked, not the working list; both hold the same profiles
            // after each rebuild. The comparison is case-sensitive.
            foreach(Profile prf in listBoxProfiles.Items)
            {
                if(_name.Equals(prf.name))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Catch of event about changing DXDataLevel in ComboBox with the viewing name Preset Collection
        /// </summary>
        private void cmb_box_DXDataLeval_SelectedIndexChanged(object sender, EventArgs e)
        {
            // FindCurrentProfileFromForm sets index to the selected profile's position in
            // m_profilesTmpForOkCancel. Removing and reinserting at that same index writes back
            // the changed profile without moving it, so it stays aligned with the hot-key lists.
            int index = -1;
            Profile prof = FindCurrentProfileFromForm(ref index);
            m_profilesTmpForOkCancel.RemoveAt(index);
            // The combo box position is stored directly as the level, and
            // listBoxProfiles_SelectedIndexChanged sets SelectedIndex from the same value. The
            // item order of cmb_box_DXDataLevel therefore has to follow the level numbers.
            prof.dxDataLevel = cmb_box_DXDataLevel.SelectedIndex;
            m_profilesTmpForOkCancel.Insert(index, prof);

            // Any edit enables Apply; ProfilesDlg_Load turns it off again once the form is filled.
            buttonApply.Enabled = true;
        }

        /// <summary>
        /// Media Data CheckBox Check Event
        /// </summary>
        private void checkBox_MediaData_CheckedChanged(object sender, EventArgs e)
        {
            // Turning media data on requires graphics driver tracing. If
            // EnsureGfxDriverTracingIsEnabled returns false, the box is unchecked again and the
            // profile is not changed.
            if (checkBox_MediaData.Checked == true && OpenDlg.EnsureGfxDriverTracingIsEnabled() == false) //Catch of event about checkBox state Media Data
            {
                checkBox_MediaData.Checked = false;
                return;
            }
            int index = -1;
            Profile prof = FindCurrentProfileFromForm(ref index);
            m_profilesTmpForOkCancel.RemoveAt(index);
            prof.mediaData = checkBox_MediaData.Checked;
            m_profilesTmpForOkCancel.Insert(index, prof);

            buttonApply.Enabled = true;
        }

        /// <summary>
        /// Internal Data CheckBox Check Event
        /// </summary>
        private void checkBox_InternalDataLevel_CheckedChanged(object sender, EventArgs e)
        {
            int index = -1;
            Profile prof = FindCurrentProfileFromForm(ref index);
            m_profilesTmpForOkCancel.RemoveAt(index);
            // Only the internal-data flag of the selected profile changes; its position in the
            // working list stays the same.
            prof.internalData = checkBox_InternalData.Checked;
            m_profilesTmpForOkCancel.Insert(index, prof);

            buttonApply.Enabled = true;
        }

        /// <summary>
        /// Handle when buffer size value in Numeric UP-Down is changed
        /// </summary>
        private void UpDownBufSize_ValueChanged(object sender, EventArgs e)
        {
            // Under TracingType.enumVTuneTracing, this numeric control holds a trace duration
            // instead of a buffer size. In that case the value goes to an environment variable and
            // the profile is left alone.
            if (m_TracingType != TracingType.enumVTuneTracing) //just for default tracing
            {
                int index = -1;
                Profile prof = FindCurrentProfileFromForm(ref index);
                m_profilesTmpForOkCancel.RemoveAt(index);
                prof.bufferSize = (int)UpDownBufSize.Value;
                m_profilesTmpForOkCancel.Insert(index, prof);

                buttonApply.Enabled = true;
            }
            else
            {
                // A variable set this way changes only this process's environment, which processes
                // it starts afterwards inherit.
                Environment.SetEnvironmentVariable("GPA_VTUNE_TRACE_DURATION", UpDownBufSize.Value.ToString());
            }
        }

        /// <summary>
        /// Handle when checkbox 'capture at application start' is changed
        /// </summary>
        private void checkBox_CaptureAppStartup_CheckedChanged(object sender, EventArgs e)
        {
            int index = -1;
            Profile prof = FindCurrentProfileFromForm(ref index);
            m_profilesTmpForOkCancel.RemoveAt(index);
            // As in the other handlers, the profile is removed and reinserted at the same index,
            // so the list order is kept.
            prof.captureBegining = checkBox_CaptureAppStartup.Checked;
            m_profilesTmpForOkCancel.Insert(index, prof);

            buttonApply.Enabled = true;
        }

        /// <summary>
        /// Handle when checkbox 'capt HW context switching data' is changed
        /// </summary>
        private void checkBox_CaptureHwContextData_CheckedChanged(object sender, EventArgs e)
        {
            int index = -1;
            Profile prof = FindCurrentProfileFromForm(ref index);
            m_profilesTmpForOkCancel.RemoveAt(index);
            // The context-switching flag is stored per profile and is shown again by
            // listBoxProfiles_SelectedIndexChanged.
            prof.contextSwitching = checkBox_CaptureHwContextData.Checked;
            m_profilesTmpForOkCancel.Insert(index, prof);

            buttonApply.Enabled = true;
        }
        
        /// <summary>
        /// Catch of event about changing State of CheckedListBox
        /// </summary>
        private void listBoxProfiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The selected profile drives every control below. A value outside a control's
                // range throws, and the outer catch then reports it, leaving the remaining
                // controls with their old values.
                int index = -1;
                Profile prof = FindCurrentProfileFromForm(ref index);
                cmb_box_DXDataLevel.SelectedIndex = prof.dxDataLevel;
                // Buffer size is skipped under enumVTuneTracing, where the control shows the trace
                // duration. An out-of-range buffer size is ignored here so the rest of the profile
                // still loads.
                try
                {
                    if (TracingType.enumVTuneTracing != m_TracingType)
                    {
                        UpDownBufSize.Value = prof.bufferSize;
                    }
                }
                catch (Exception) { }
                checkBox_InternalData.Checked = prof.internalData;
                checkBox_CaptureAppStartup.Checked = prof.captureBegining;
                checkBox_CaptureHwContextData.Checked = prof.contextSwitching;
                
                // When the media data box is disabled, it is shown unchecked whatever the profile
                // holds.
                if (checkBox_MediaData.Enabled == true)
                {
                    checkBox_MediaData.Checked = prof.mediaData;
                }
                else
                {
                    checkBox_MediaData.Checked = false;
                }

                // The stored action, capture and condition values are used directly as combo box
                // positions, so each combo box's item order has to follow those values.
                comboBoxAction.SelectedIndex = (int)prof.action;
                comboBoxCapture.SelectedIndex = (int)prof.capture;
                comboBoxCondition.SelectedIndex = (int)prof.conditionSign;
                numericUpDownConditionValue.Value = prof.conditionValue;
                numericUpDownRetriggeredDelay.Value = (decimal)prof.retriggerDelay;
                checkBoxCaptureOverride.Checked = prof.triggerEnabledWhenHUDEnabled;
                // This maps the stored metric URI back to the display name shown in
                // comboBoxMetric.
                SelectIndexToTriggerMetrics(prof.metricName);
                chk_box_triggers.Checked = prof.triggerEnabled;

                //HUD tab
                cmbHUDMode.SelectedIndex = (int)prof.HUDMode;
                // Color.FromArgb(int) keeps the alpha byte, and the transparency slider below is
                // computed from that alpha.
                buttonColorHUD.BackColor = Color.FromArgb(prof.HUDColor);
                cmbHUDLocation.SelectedValue = prof.HUDLocation; //HUD position
                // Negative durations are shown as 0 instead of being passed to the control.
                if (prof.HUDDuration >= 0)
                {
                    numericHUDOverDur.Value = prof.HUDDuration;
                }
                else
                {
                    numericHUDOverDur.Value = 0;
                }
                // The slider shows transparency as the inverse of alpha, scaled to TRANSPARENCY_STEPS.
                // With TRANSPARENCY_STEPS at 100, alpha 199 would give 100 - 199*100/255 = 100 - 78 =
                // 22.
                trackBarTransparency.Value = TRANSPARENCY_STEPS - (buttonColorHUD.BackColor.A * TRANSPARENCY_STEPS / 255); //level of transperency for overlay window
                // FPS limits below 1 are shown as 1, the lowest value the form allows here.
                if (prof.FPSLimit >= 1)
                {
                    numericFPSLimit.Value = prof.FPSLimit; //FPS Limit
                }
                else
                {
                    numericFPSLimit.Value = 1; //min FPS Limit
                }
                //Metrics on the various group tabs
                FillMetricsGroupComboBox(prof.allHUDGroupName, prof.allHUDMetricsInAllGroups, prof.activeHUDGroup);
                // UpdateMetricsOnDialog fills the shown-metrics list, and UpdateAllMetrics then
                // recolours every tree row against that list. The list must therefore be filled
                // first.
                UpdateMetricsOnDialog(prof.HUDMetrics, prof.activeHUDGroup);
                UpdateAllMetrics();

                //hot keys
                FillHotKeys(prof);

                //domains
                List<string> metricDomains = m_domainsHelper.FilterDomensList(m_available_domains, "metric.", false);
                m_domainsHelper.RemoveHardcodedDomains(ref metricDomains);

                // The available metric domains and this profile's enabled ones both have the
                // hardcoded domains removed before UpdateDomainsList receives them.
                List<string> enabledDomains = m_domainsHelper.FilterDomensList(prof.enabled_domains, "metric.", false);
                m_domainsHelper.RemoveHardcodedDomains(ref enabledDomains);
                UpdateDomainsList(metricDomains, enabledDomains);
                    
                // Domain deletion starts disabled after each profile switch.
                btn_deleteDomain.Enabled = false;
            }
            catch (Exception ex)
            {
                ex.ToString();
                if (!OpenDlg.s_testMode)
                {
                    MessageBox.Show(GT.Utility.FormatString(51009, ex.Message), GT.Utility.GetString(50000));
                }
            }
        }
        
        /// <summary>
        /// This finds the display name of the trigger metric by matching the stored URI against the
        /// supported metrics. If nothing matches, the combo box text becomes empty.
        /// </summary>
        private void SelectIndexToTriggerMetrics(string metric) //reesctablishes the index "item of Trigger metric"
        {
            int k = metric.LastIndexOf(".");
            string prettyMetricTemp = metric.Substring(k + 1);
            prettyMetricTemp = prettyMetricTemp.Replace("_", " ");
            prettyMetricTemp = prettyMetricTemp.ToUpper();

            string SelectedMetrixName = "";
            // Each time the callback sees a URI equal to metric, it records that name, so the last
            // match is the one kept.
            EnumSupportedMetrics((uri, name, desc, units, group, mtype) => //callback lambda
            {
                if (metric == uri)
                {
                    SelectedMetrixName = name;
                }
            }); //lambda end
            comboBoxMetric.Text = SelectedMetrixName;
        }

        /// <summary>
        /// This looks up the profile's position by name in the working list, then shows the hot
        /// keys and flags stored at that same index in the parallel lists.
        /// </summary>
        private void FillHotKeys(Profile prof)
        {
            //get current hotkeys
            List<HotKeyPage_Info> hotKeysCur = new List<HotKeyPage_Info>();
            List<bool> hotKeyFlagsCur = new List<bool>();

            string profName = prof.name;
            int currentProfile = -1; //not found

            int displayTotal = m_profilesTmpForOkCancel.Count;
            // The scan does not stop early, so if several profiles share a name, the last one
            // wins.
            for (int ip = 0; ip < displayTotal; ip++)
            {
                if (m_profilesTmpForOkCancel[ip].name.Equals(profName))
                {
                    currentProfile = ip;
                }
            }

            hotKeysCur = m_allHotKeysTmpForOkCancel[currentProfile];
            hotKeyFlagsCur = m_hotKeyFlagsTmpForOkCancel[currentProfile];

            //show bunch of new hot keys at the form
            FillNewContentToHotKeyAtForm(hotKeysCur, hotKeyFlagsCur);
        }

        /// <summary>
        /// To Fill hot key page at ProfilesDlg on the basis of information which contains in arrrays HotKeyPage_Info and bool
        /// </summary>
        /// <param name="currentHotKeys">It is collection of hot key data which we can take from ProfilesDlg instance</param>
        /// <param name="currentHotKeyFlags">It is collection of hot key flags which we can take from ProfilesDlg instance</param>
        private void FillNewContentToHotKeyAtForm(List<HotKeyPage_Info> currentHotKeys, List<bool> currentHotKeyFlags )
        {
            // Entries flagged true become ListView groups keyed by group_name; the other entries
            // become items placed in the group with their group_name. An item whose header has not
            // appeared yet is added without a group.
            HotKeyList.Items.Clear();
            HotKeyList.Groups.Clear();
            int j = 0;
            // Both lists are read with the same index, so currentHotKeyFlags needs at least as
            // many entries as currentHotKeys.
            for ( uint i = 0; (i < currentHotKeys.Count); i++)
            {
                HotKeyPage_Info currentHotKey = currentHotKeys[(int)i];
                bool currentHotKeyFlag = currentHotKeyFlags[(int)i];
                if(currentHotKeyFlag) //true - header
                {
                    // In ListViewGroup(key, header), group_name is the lookup key used by items,
                    // and name is the visible header text.
                    ListViewGroup lvgr = new ListViewGroup(currentHotKey.group_name, currentHotKey.name);
                    lvgr.Tag = currentHotKey.tag;
                    HotKeyList.Groups.Add(lvgr);
                }
                else //false -HK
                {
                    ListViewItem lvi = new ListViewItem(currentHotKey.name, HotKeyList.Groups[currentHotKey.group_name]);
                    lvi.SubItems.Add(currentHotKey.key);
                    lvi.Tag = currentHotKey.tag;
                    // j counts only items, so items keep their relative order however the headers
                    // are interleaved.
                    HotKeyList.Items.Insert(j, lvi);
                    j++;
                }
            }
        }

        /// <summary>
        /// Event of ButtonDeleteProfile_Click
        /// </summary>
        private void buttonDeleteProfile_Click(object sender, EventArgs e)
        {
            // In test mode the profile is deleted without confirmation. Otherwise a confirmation
            // appears until the user ticks its do-not-show box, after which later deletions skip
            // it.
            if (!OpenDlg.s_testMode)
            {
                if (!OpenDlg.dontShowDeleteProfile)
                {
                    ConfirmationDialog confirmationDialog = new ConfirmationDialog(GT.Utility.GetString(51025),
                        GT.Utility.GetString(50000), "Yes", "No");
                    if (confirmationDialog.ShowDialog() == DialogResult.OK)
                    {
                        DeleteProfile();
                    }
                    // The do-not-show choice is recorded whether the answer was Yes or No.
                    if (confirmationDialog.checkBoxDoNotShowAgain.Checked)
                    {
                        OpenDlg.dontShowDeleteProfile = true;
                    }
                }
                else
                {
                    DeleteProfile();
                }
            }
            else
            {
                DeleteProfile();
            }
        }

        private void DeleteProfile()
        {
            // The selected index is also the index in all three parallel lists, because the list
            // box is always rebuilt from m_profilesTmpForOkCancel in order.
            int currentProfile = listBoxProfiles.SelectedIndex; //this will be deleted

            try
            {
                // The hot-key flag, hot-key and profile entries are removed at the same index, so
                // the parallel lists stay aligned.
                m_hotKeyFlagsTmpForOkCancel.RemoveAt(currentProfile);
                m_allHotKeysTmpForOkCancel.RemoveAt(currentProfile);
                m_profilesTmpForOkCancel.RemoveAt(currentProfile);
            }
            catch { }
            listBoxProfiles.Items.Clear();

            foreach (Profile prf in m_profilesTmpForOkCancel)
            {
                listBoxProfiles.Items.Add(prf);
            }

            // After a deletion the first profile is selected, and the form is reloaded from it.
            listBoxProfiles.SelectedIndex = 0;
            // Delete is turned off when one profile is left, matching buttonNewProfile_Click,
            // which turns it back on.
            if (listBoxProfiles.Items.Count == 1)
            {
                //only one profile left
                buttonDeleteProfile.Enabled = false;
            }

            buttonApply.Enabled = true;

        }

        /// <summary>
        /// Save profile info to XML file
        /// PreCondition: active profile name and list of profile info settings should not be null
        ///                  so we call this method earlier than checking null 
        /// </summary>
        private void SaveProfileInfoToXML(List<Profile> prof_list, List<List<HotKeyPage_Info>> in_hotKey)//segLine
        {
            // This uses m_activeProfile, which buttonOk_Click assigns just before calling this
            // method.
            SetActiveProfile(m_activeProfile);
            int profiles_total = prof_list.Count; //number of profiles to save
            // StartUpdateProfile receives the total before the profiles are sent one by one
            // through UpdateProfileSettings.
            StartUpdateProfile(profiles_total);

            for (int i = 0; i < profiles_total; i++)
            {
                Profile prf = prof_list[i];
                List<HotKeyPage_Info> in_hotKeyCur = in_hotKey[i];
                // For each profile, the hot-key update restarts and then writes the first
                // m_countOfHotKey entries of that profile's list. Each list in in_hotKey needs at
                // least that many entries, and in_hotKey[i] must belong to prof_list[i].
                StartUpdateHotKeys();
                for (int j = 0; j < m_countOfHotKey; j++)
                {
                    UpdateHotKeyProfiles(prf.name, in_hotKeyCur[j]);
                }
                // The profile's own settings are written after its hot keys.
                UpdateProfileSettings(ref prf);
            }
        }

        /// <summary>
        /// This settles pending edits before saving. It pushes the buffer-size value, saves the HUD
        /// group, and then, unless m_name_mistaken is set, rebuilds OpenDlg.m_customDomains and the
        /// invisible-domain list and writes the latter to XML.
        /// </summary>
        private void PrepareForSaving()
        {
            // Calling the handler with null arguments pushes the current buffer-size value into
            // the profile, or into the environment under enumVTuneTracing, even if ValueChanged
            // never fired.
            UpDownBufSize_ValueChanged(null, null);
            //>segLine
            SaveGroupButton_Click(null, null);
            //<segLine

            if (m_name_mistaken)
            {
                // The flag is cleared so it affects only this save, and the domain updates below
                // are skipped for it.
                m_name_mistaken = false;
                return;
            }
            //
            // Calculate domains as rules added by editing hotkeys/never counters available but never enabled
            //
            List<string> metricDomains = m_domainsHelper.FilterDomensList(m_available_domains, "metric.", false);
            m_domainsHelper.RemoveHardcodedDomains(ref metricDomains);
            // m_customDomains is rebuilt from scratch on every save, and duplicate domains are not
            // added.
            OpenDlg.m_customDomains.Clear();
            for (int i = 0; i < metricDomains.Count; i++)
            {
                if ((!invisible_tmp.Contains(metricDomains[i])) || (!OpenDlg.invisible_domains.Contains(metricDomains[i])))
                {
                    //adding rule
                    if (!OpenDlg.m_customDomains.Contains(metricDomains[i]))
                    {
                        //needs to update active domains
                        OpenDlg.m_customDomains.Add(metricDomains[i]);
                    }
                }
            }

            //add invisible domains to main invisible array, update invisible string
            for (int i = 0; i < invisible_tmp.Count; i++)
            {
                // The global invisible list only grows: entries from invisible_tmp are appended if
                // absent, and nothing is removed here.
                if (!OpenDlg.invisible_domains.Contains(invisible_tmp[i]))
                {
                    OpenDlg.invisible_domains.Add(invisible_tmp[i]); //add new, but do not remove
                }
            }

            // The global list is joined with commas and no separator before the first entry; for
            // example, ["a","b"] gives "a,b".
            invisible_string = "";
            for (int i = 0; i < OpenDlg.invisible_domains.Count; i++)
            {
                if (invisible_string.Length != 0)
                {
                    invisible_string += ",";
                }
                invisible_string += OpenDlg.invisible_domains[i];
            }
            SetAllDomainsToXml(invisible_string, false); //empty string "" if invisible to be cleared
        }

        /// <summary>
        /// Read up and save settings of current profile and all profile inside XML file
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            try
            {
                // A non-null m_ProfileName means the inline name editor is open. Focus is moved
                // off the editor and onto OK, and the method returns without saving or closing.
                if (m_ProfileName != null)
                {
                    //profile name eidting is going on now
                    Control nextControl = GetNextControl((Control)sender, true);
                    if (nextControl != null)
                    {
                        nextControl.Focus();
                    }
                    buttonOk.Focus();
                    return;
                }
                //NOTE: We need SaveProfileInfoToXML neither  smth else if profile name is editted
                PrepareForSaving();

                // update current profile
                Profile cur_prof = (Profile) listBoxProfiles.SelectedItem;  //setting active notion
                // With no profile selected this throws, and the catch reports it while the dialog
                // stays open.
                m_activeProfile = cur_prof.name; //selection

                //update xml file
                SaveProfileInfoToXML(m_profilesTmpForOkCancel, m_allHotKeysTmpForOkCancel);

                // OpenDlg's active name and name list are updated only after the XML write
                // returns, because an exception there jumps to the catch.
                OpenDlg.m_activeProfileName = m_activeProfile;

                OpenDlg.m_profileNames.Clear();

                foreach(Profile p in m_profilesTmpForOkCancel)
                {
                    OpenDlg.m_profileNames.Add(p.name);
                }
                //send flag for update to main form
                m_FlagForOkApply = true;
                // m_FlagForOkApply is set before m_UpdateMainForm is called, and the dialog closes
                // after that call.
                m_UpdateMainForm();

                Close();
            }
            catch(Exception ex)
            {
                if (!OpenDlg.s_testMode)
                {
                    MessageBox.Show(GT.Utility.FormatString(51009, ex.Message), GT.Utility.GetString(50000));
                }
            }
        }

        /// <summary>
        /// If the name editor is open, Cancel restores the name held before editing and keeps the
        /// dialog open. Otherwise it closes without running the save path that OK uses.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_ProfileName != null)
                {
                    //profile name eidting is going on now
                    m_ProfileName.Text = profile_name_before_edit;
                    Control nextControl = GetNextControl((Control)sender, true);
                    if (nextControl != null)
                    {
                        nextControl.Focus();
                    }
                    buttonOk.Focus();
                    return;
                }

                Close();
            }
            catch (Exception ex)
            {
                if (!OpenDlg.s_testMode)
                {
                    MessageBox.Show(GT.Utility.FormatString(51009, ex.Message), GT.Utility.GetString(50000));
                }
            }
        }

        public string GetActiveProfileToMainForm()
        {
            // This returns the name set by the last successful OK, or the value m_activeProfile
            // held before that.
            return m_activeProfile;
        }

        /// <summary>
        /// Handle when checkMark about enable or disable triggers
        /// </summary>
        private void chk_box_triggers_CheckedChanged(object sender, EventArgs e)
        {
            int index = -1;
            Profile prof = FindCurrentProfileFromForm(ref index);
            m_profilesTmpForOkCancel.RemoveAt(index);
            prof.triggerEnabled = chk_box_triggers.Checked;
            m_profilesTmpForOkCancel.Insert(index, prof);

            // The trigger and exception group boxes follow the check box, so their controls cannot
            // be used while triggers are off.
            groupBoxTriggers.Enabled = chk_box_triggers.Checked;
            groupBoxExceptions.Enabled = chk_box_triggers.Checked;
            buttonApply.Enabled = true;
        }

        private void buttonSelectAllDomains_Click(object sender, EventArgs e)
        {
            // Every domain is checked. No profile field is written here; only Apply is enabled.
            for (int i = 0; i < checkedListBoxDomains.Items.Count; i++)
            {
                checkedListBoxDomains.SetItemChecked(i, true);
            }
            buttonApply.Enabled = true;
        }

        private void buttonDeselectAllDomains_Click(object sender, EventArgs e)
        {
            foreach (int idx in checkedListBoxDomains.CheckedIndices)
            {
                checkedListBoxDomains.SetItemCheckState(idx, CheckState.Unchecked);
            }
            buttonApply.Enabled = true;
        }

        private void buttonColorHUD_Click(object sender, EventArgs e)
        {
            using (ColorDialog ClrDlg = new ColorDialog())
            {
                ClrDlg.Color = buttonColorHUD.BackColor;
                if (DialogResult.OK == ClrDlg.ShowDialog())
                {
                    // The chosen RGB is combined with an alpha derived from the slider, so picking
                    // a colour keeps the current transparency. For example, with
                    // TRANSPARENCY_STEPS at 100 and the slider at 22, alpha is 78 * 255 / 100 =
                    // 198 with integer division.
                    Color col = Color.FromArgb(//keeping transerency levels untouched
                                     ((TRANSPARENCY_STEPS - trackBarTransparency.Value) * 255 / TRANSPARENCY_STEPS), ClrDlg.Color);
                    buttonColorHUD.BackColor = col;
                    int index = -1;
                    Profile prof = FindCurrentProfileFromForm(ref index);
                    m_profilesTmpForOkCancel.RemoveAt(index);
                    prof.HUDColor = col.ToArgb();
                    m_profilesTmpForOkCancel.Insert(index, prof);

                    buttonApply.Enabled = true;
                }
                ClrDlg.Dispose();
            }
        }

        private void listViewDisplayMetr_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpDownEnableDisable();
        }

        private void trackBarTransparency_Scroll(object sender, EventArgs e) //engages at the slide change in the transperency clide control
        {
            // The label shows the slider value as a percentage.
            scrollLabel.Text = trackBarTransparency.Value.ToString() + "%";
            int index = -1;
            Profile prof = FindCurrentProfileFromForm(ref index);
            m_profilesTmpForOkCancel.RemoveAt(index);

            // Only the alpha changes: the stored RGB is kept and alpha becomes (TRANSPARENCY_STEPS
            // - value) * 255 / TRANSPARENCY_STEPS. Integer division can shift a value by one step
            // on reload: slider 22 gives alpha 198, which loads back as 100 - 19800 / 255 = 100 -
            // 77 = 23.
            Color col = Color.FromArgb(//keeping transerency levels untouched
             ((TRANSPARENCY_STEPS - trackBarTransparency.Value) * 255 / TRANSPARENCY_STEPS), Color.FromArgb(prof.HUDColor));

            prof.HUDColor = col.ToArgb();
            buttonColorHUD.BackColor = col;
            m_profilesTmpForOkCancel.Insert(index, prof);

            buttonApply.Enabled = true;
        }

        private void ProfilesDlg_Load(object sender, EventArgs e)
        {
            // The metric tree is built first, because the sizing code below and the later profile
            // display read its nodes.
            FormMetricsToRichTree();

            // A saved size with nonzero height counts as present, and its size, position, column
            // widths and tab are applied.
            if (m_sizeFromUser.size.Height != 0)
            {
                Size = m_sizeFromUser.size;
                StartPosition = FormStartPosition.CenterScreen;
                // The saved position is used only when the dialog's top-left and bottom-right
                // corners both fall inside the same screen; otherwise Location is not set here.
                foreach (Screen screen in Screen.AllScreens)
                {   //try to find main window X-Y in all the opened screens
                    if ((screen.Bounds.Contains(m_sizeFromUser.startPos)) && //XY-Point for L-U corner of dialog
                    (screen.Bounds.Contains(new Point(m_sizeFromUser.startPos.X + Size.Width, //XY-Point for R- L corner of dialog
                                                          m_sizeFromUser.startPos.Y + Size.Height))))
                    {   //main window opens on the screen which we use for last time
                        Location = m_sizeFromUser.startPos;
                        break;  //found = dont search more
                    }
                    //else try on the next
                }
                // The column widths come from the saved arrays, three for each list, so both
                // arrays need at least three entries.
                listViewDisplayMetr.Columns[0].Width = m_sizeFromUser.wigthOfDescriptionColumnsUp[0];
                listViewDisplayMetr.Columns[1].Width = m_sizeFromUser.wigthOfDescriptionColumnsUp[1];
                listViewDisplayMetr.Columns[2].Width = m_sizeFromUser.wigthOfDescriptionColumnsUp[2];
                detailsList.Columns[0].Width = m_sizeFromUser.wigthOfDescriptionColumnsDown[0];
                detailsList.Columns[1].Width = m_sizeFromUser.wigthOfDescriptionColumnsDown[1];
                detailsList.Columns[2].Width = m_sizeFromUser.wigthOfDescriptionColumnsDown[2];
                if (tabControlDomains.TabCount >= m_sizeFromUser.tab)
                {
                    //have to have MORE tabs than do we are just trying to select (to prevent exception)
                    tabControlDomains.SelectedIndex = m_sizeFromUser.tab;
                }
                //else skip, leave default values
            }
            else
            {
                // Without a saved size, the columns are fitted to the text and the form is grown
                // to show about 13 metric rows, capped at 75% of the primary screen height.
                OptimizeColumnSize();

                int height = Height;

                if (detailsList.Nodes.Count != 0)
                {
                    // For example, a row height of 20 adds 13 * 21 = 273 pixels; with no nodes, a
                    // fixed 260 is added instead.
                    height += 13 * (detailsList.GetRowHeight(0, true) + 1); //how many rows
                }
                else
                {
                    height += 260;
                }

                if (height > Screen.PrimaryScreen.Bounds.Height * 0.75)
                {
                    height = (int)(Screen.PrimaryScreen.Bounds.Height * 0.75);
                }
                Height = height;

                // The width is the form's space outside the tree, plus WIDTH_OF_CUNIT, plus the
                // three fitted columns, capped at 1.5 times the height. For example, a height of
                // 600 caps the width at 900.
                int width = Width - detailsList.Width;

                width += WIDTH_OF_CUNIT + detailsList.Columns[0].Width + detailsList.Columns[1].Width + detailsList.Columns[2].Width;

                if (width > 1.5 * height)
                {
                    width = (int)(1.5 * height);
                }
                Width = width;
                CenterToScreen();
            }
            // This rebuilds each profile's domain list and fills the list box, which selects the
            // active profile and loads the form from it.
            SetAllProfilesToControl();

            // OpenDlg's name list is refilled here from m_profiles, while OK refills it from
            // m_profilesTmpForOkCancel.
            OpenDlg.m_profileNames.Clear();
            foreach (Profile prof in m_profiles)
            {
                OpenDlg.m_profileNames.Add(prof.name);
            }

            // Apply is disabled after all filling is done, so only later edits enable it.
            buttonApply.Enabled = false;
            buttonOk.Focus();
            tabControlDomains.SelectedTab.Focus();

            updateFormDueToTAL(m_TracingType); //noVTUNE

            Focus();
        }
        
        /// <summary>
        /// Set profiles to Profile Dialog Control
        /// </summary>
        private void SetAllProfilesToControl()
        {
            //
            // Get rid of harcoded domains
            //
            List<string> metricDomains = m_domainsHelper.FilterDomensList(m_available_domains, "metric.", false);
            m_domainsHelper.RemoveHardcodedDomains(ref metricDomains);

            for (int j = 0; j < m_profilesTmpForOkCancel.Count; j++)
            {
                Profile prof = m_profilesTmpForOkCancel[j];
                // Each profile's enabled list is recomputed against the current metric domains. A
                // domain stays if it was enabled, and a domain not enabled is added unless it is
                // in OpenDlg.m_customDomains or is "dx.multi_frame_capture"; domains no longer
                // available drop out. For example, available a,b,c with a enabled and b custom
                // gives "a,c".
                List<string> enabledDomains = m_domainsHelper.FilterDomensList(prof.enabled_domains, "metric.", false);
                m_domainsHelper.RemoveHardcodedDomains(ref enabledDomains);
                //
                // Recalculate the list of enabled domains with current (possibly updated) profile
                //
                prof.enabled_domains = "";
                for (int i = 0; i < metricDomains.Count; i++)
                {
                    if (enabledDomains.Contains(metricDomains[i]))
                    {
                        if (prof.enabled_domains.Length != 0)
                        {
                            prof.enabled_domains += ",";
                        }
                        prof.enabled_domains += metricDomains[i];
                    }
                    else
                    {
                        if (!OpenDlg.m_customDomains.Contains(metricDomains[i]) && metricDomains[i] != "dx.multi_frame_capture")
                        {
                            if (prof.enabled_domains.Length != 0)
                            {
                                prof.enabled_domains += ",";
                            }
                            prof.enabled_domains += metricDomains[i]; //adding just never-enabled, not yet disabled metrics
                        }
                        //else - already present
                    }
                }
                // The profile is written back at the same index, so the list order and the
                // alignment with the hot-key lists are kept.
                m_profilesTmpForOkCancel.RemoveAt(j);
                m_profilesTmpForOkCancel.Insert(j, prof);
            }
            listBoxProfiles.Items.Clear();
            foreach (Profile prf in m_profilesTmpForOkCancel)
            {
                listBoxProfiles.Items.Add(prf);
            }

            //look for current profile
            int profile_index = -1;
            // This selects the profile named m_activeProfile, or the first profile if no name
            // matches. With no profiles, the index stays -1.
            foreach (Profile prf in listBoxProfiles.Items)
            {
                if (prf.name == m_activeProfile)
                {
                    profile_index = listBoxProfiles.Items.IndexOf(prf);
                    break;
                }
            }
            if (profile_index < 0 && listBoxProfiles.Items.Count > 0)
            {
                //default profile
                profile_index = 0;
            }
            //else = found

            listBoxProfiles.SelectedIndex = profile_index;
            if (listBoxProfiles.Items.Count == 1)
            {
                //only one profile left
                buttonDeleteProfile.Enabled = false;
            }

            // Deleting a domain needs a selected domain in the list.
            if (checkedListBoxDomains.SelectedIndex == -1)
            {
                btn_deleteDomain.Enabled = false;
            }
        }

        /// <summary>
        /// The method updates all metrics on the current form dialog
        /// </summary>
        private void UpdateMetricsOnDialog(string in_metrics, string activeHUDGroup)
        {
            // Each entry's first comma-separated field is a metric tag. For example,
            // "metric.a,x;metric.b,y" yields the tags metric.a and metric.b. Each tag found among
            // the second-level tree nodes is greyed and copied with its three columns into
            // listViewDisplayMetr in in_metrics order; unknown tags are skipped. The break leaves
            // only the current group, so a tag found in several groups is added once per group.
            string[] met_metrics = in_metrics.Split(';');
            listViewDisplayMetr.Items.Clear();
            foreach (string com in met_metrics)
            {
                string[] met = com.Split(',');
                for (int i = 0; i < detailsList.Nodes.Count; i++)
                {
                    for (int j = 0; j < detailsList.Nodes[i].Nodes.Count; j++)
                    {
                        if (met[0].Equals(detailsList.Nodes[i].Nodes[j].Tag))
                        {
                            detailsList.Nodes[i].Nodes[j].ForeColor = Color.Gray;
                            ListViewItem lvi = new ListViewItem(detailsList.Nodes[i].Nodes[j].Text);
                            lvi.SubItems.Add(detailsList.Nodes[i].Nodes[j].SubItems[1].Text);
                            lvi.SubItems.Add(detailsList.Nodes[i].Nodes[j].SubItems[2].Text);
                            lvi.Tag = detailsList.Nodes[i].Nodes[j].Tag;
                            listViewDisplayMetr.Items.Add(lvi);
                            break;
                        }
                    }
                }
            }
            listViewDisplayMetr.Refresh();
            UpDownEnableDisable();

            // Displaying the group name

            if (!comboBox_MetricGroup.Items.Contains(activeHUDGroup))
            {
                comboBox_MetricGroup.Items.Add(activeHUDGroup);
            }

            comboBox_MetricGroup.Text = activeHUDGroup;
        }

        /// <summary>
        /// Updates  colors of all tree-rows
        /// </summary>
        private void UpdateAllMetrics()
        {
            // Every metric row is reset to black and greyed again when its name text matches a
            // shown metric's name. Greying therefore follows the shown list by display name, not
            // by tag.
            for (int i = 0; i < detailsList.Nodes.Count; i++)
            {
                for (int j = 0; j < detailsList.Nodes[i].Nodes.Count; j++)
                {
                    detailsList.Nodes[i].Nodes[j].ForeColor = Color.Black;
                    foreach (ListViewItem onlyShown in listViewDisplayMetr.Items)
                    {
                        if (detailsList.Nodes[i].Nodes[j].SubItems[0].Text == onlyShown.SubItems[0].Text)
                        {
                            detailsList.Nodes[i].Nodes[j].ForeColor = Color.Gray;
                            break;
                        }
                    }
                }
            }


        }

        /// <summary>
        /// This measures each metric's name, description and units text in the tree's font, and
        /// sizes each column to its widest text plus padding. The shown-metrics list copies these
        /// widths.
        /// </summary>
        private void OptimizeColumnSize()
        {
            // Find the längsta string
            SizeF sizeForName;
            SizeF sizeForDescription;
            SizeF sizeForUnits;
            int nameLenght = 0;
            int descriptionLenght = 0;
            int unitsLenght = 0;

            for (int i = 0; i < detailsList.Nodes.Count; i++) //list of metrics
                for (int j = 0; j < detailsList.Nodes[i].Nodes.Count; j++) //each metric
                {
                    // A 1x1 bitmap provides a Graphics object for measuring text without needing a
                    // control.
                    using (Graphics g = Graphics.FromImage(new Bitmap(1, 1)))
                    {
                        sizeForName = g.MeasureString(detailsList.Nodes[i].Nodes[j].SubItems[0].Text, detailsList.Font);
                        sizeForDescription = g.MeasureString(detailsList.Nodes[i].Nodes[j].SubItems[1].Text, detailsList.Font);
                        sizeForUnits = g.MeasureString(detailsList.Nodes[i].Nodes[j].SubItems[2].Text, detailsList.Font);
                    }

                    if (sizeForName.Width > nameLenght)
                    {
                        nameLenght = (int)sizeForName.Width;
                    }

                    if (sizeForDescription.Width > descriptionLenght)
                    {
                        descriptionLenght = (int)sizeForDescription.Width;
                    }

                    if (sizeForUnits.Width > unitsLenght)
                    {
                        unitsLenght = (int)sizeForUnits.Width;
                    }
                }

            // For example, a widest name of 150 px gives a 190 px first column.
            detailsList.Columns[0].Width = nameLenght + 40; //not douplicated by WIDTH_OF_CUNIT by successful reasons
            detailsList.Columns[1].Width = descriptionLenght + 6;
            detailsList.Columns[2].Width = unitsLenght + 6;

            listViewDisplayMetr.Columns[0].Width = detailsList.Columns[0].Width;
            listViewDisplayMetr.Columns[1].Width = detailsList.Columns[1].Width;
            // The shown-metrics list's units column gets 8 extra pixels over the tree's.
            listViewDisplayMetr.Columns[2].Width = detailsList.Columns[2].Width + 8; //20pix when the scrollbar is present
        }

        private void FormMetricsToRichTree()
        {
            try
            {
                // Group nodes are created the first time a group name appears, and metrics with an
                // empty group go under "Main". The tree is sorted alphabetically on its first
                // column after EndUpdate.
                detailsList.Columns[0].SortType = SortTypes.Alphabetical;
                detailsList.BeginUpdate();
                int j = -1;

                foreach (MetricInfo met in m_supportedMetrics) //whether present group of metric in tree + create group
                {
                    MetricInfo metric = met;

                    if (metric.group == "")
                    {
                        metric.group = "Main";
                    }

                    bool added = false;
                    for (int i = 0; i < detailsList.Nodes.Count; i++)
                    {
                        // A metric whose group node already exists is added under it, and the
                        // search stops at the first matching group.
                        if (detailsList.Nodes[i].Text == metric.group)
                        {
                            AddSubItems(detailsList.Nodes[i], metric);
                            added = true;
                            break;
                        }
                    }

                    if (!added)
                    {
                        // New group nodes are appended at the end.
                        RTLTreeNode node = new RTLTreeNode(metric.group);
                        detailsList.Nodes.Add(node);
                        // The two empty subitems give the group row its description and units
                        // cells.
                        RTLSubItem subItem0 = new RTLSubItem("");
                        RTLSubItem subItem1 = new RTLSubItem("");
                        node.SubItems.Add(subItem0);
                        node.SubItems.Add(subItem1);
                        // j counts the group nodes created in this call, so Nodes[j] is the node
                        // just added when the tree starts empty.
                        j++;
                        if (j > -1)
                        {
                            AddSubItems(detailsList.Nodes[j], metric);
                        }
                    }
                }
                detailsList.EndUpdate();
                detailsList.Columns[0].Sort(detailsList.Nodes);
            }
            catch (Exception ex)
            {
                if (!OpenDlg.s_testMode)
                {
                    MessageBox.Show(GT.Utility.FormatString(51009, ex.Message), GT.Utility.GetString(50000));
                }
            }
        }
    }
}
