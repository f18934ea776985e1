/*
 * Runs the monitor's tray-resident main window. The form launches desktop programs, and store apps
 * where IsWin8 holds, keeps a recent-application list, and reports status through a notify icon
 * and a queue of balloon tips. Most of the work is done in WrapperGUI.dll. OpenDlg_Load registers
 * managed delegates as native callbacks and then calls Open. From then on native code pushes
 * messages, errors, instrumentation state, launch, termination and domain events back, and each
 * handler re-posts itself to the UI thread before touching controls. Native strings arrive as
 * BSTRs that are read once and freed once, and m_GUIAccessLock serializes the handlers that touch
 * the list and the text boxes. On closing, every callback is set to null before the native exit is
 * signaled, and FormClosed then waits for the native thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Diagnostics;
using System.Xml;
using System.Reflection;
using System.Threading;
using mineLor;
using GPAMonitorSettings;
using GPAMonitorGUI;
using GPAMonitorGUI.Properties;
using System.Net.NetworkInformation;
using gpautils1;
using GT;
using Microsoft.Win32;

namespace GPAMonitorGUI
{

    public partial class OpenDlg : Form
    {
        /// <summary>
        /// Serializes the handlers that touch the recent-app list, the text boxes and the
        /// instrumentation state. Monitor locks are reentrant, so the nested lock blocks on this
        /// object inside AppList_MouseClick, and calls from locked handlers into ReloadRecentApps,
        /// do not deadlock on the same thread.
        /// </summary>
        private object m_GUIAccessLock = new object();
        //  static variable for tests
        public static bool s_testMode = false;
        /// <summary>
        /// Test-mode launch inputs, read at the end of OpenDlg_Load: an executable path, an
        /// optional working folder that defaults to the path's own folder, and parameters whose
        /// double quotes are stripped before use.
        /// </summary>
        public static string s_test_app_path = "";
        public static string s_test_app_workdir = "";
        public static string s_test_app_param = "";
        /// <summary>
        /// Set by ShowMessage when an error message arrives in test mode. Each later error
        /// overwrites the earlier one, so only the last is kept.
        /// </summary>
        private static string s_testExceptionFound = null;
        /// <summary>
        /// Returns any exception pop-up message box displayed since start of test
        /// not dismissed through OpenDlg.ShowErrorMessage
        /// 
        /// Print errors after failure to diagnose root failure tests in reports
        /// </summary>
        public static string testExceptionFound
        {
            get { return OpenDlg.s_testExceptionFound; }
            set { s_testExceptionFound = value; }
        }

        const string strEditProfile = "Create/Edit profile...";
        const string strDefaultProfile = "Default";
        const string strNone = "<none>";
        const string strCopyProfilePrefix = "Copy ";
        const string strMultipleOwners = "multiple";
        /// <summary>
        /// Prefix that marks metric domains. GetDomainType and AppDomainsRegistered both key off
        /// it, so for example "metric.x" counts as a metric domain.
        /// </summary>
        const string strMetricDomainPrefix = "metric.";
        /// <summary>
        /// Caption for balloons and message boxes. Its length also eats into the tray tooltip
        /// budget in CreateTextForTooltip, where title plus newline take 19 of the 64 characters.
        /// </summary>
        private const string m_Title = "Intel® GPA Monitor";
        /// <summary>
        /// Appended after the version line in the log header that OpenDlg_Load writes.
        /// </summary>
        private const string m_TitleForLog = "Copyright © 2007-2013, Intel Corporation.  All rights reserved.\r\n";

        // Window messages and session notification values
        private const int WM_SYSCOMMAND = 0x0112;
        /// <summary>
        /// WParam value of WM_SYSCOMMAND for the close command. WndProc intercepts it so the close
        /// box only hides the form.
        /// </summary>
        private const int SC_CLOSE = 0xF060;
        /// <summary>
        /// Session-change message. It is delivered only while the window is registered through
        /// WTSRegisterSessionNotification, which ShowInstrumentationState does when instrumentation
        /// turns on.
        /// </summary>
        private const int WM_WTSSESSION_CHANGE = 0x02B1;
        /// <summary>
        /// WParam code for a console-session disconnect. WndProc reacts to it by switching global
        /// instrumentation off.
        /// </summary>
        private const int WTS_CONSOLE_DISCONNECT = 0x2;
        /// <summary>
        /// dwFlags value that asks for notifications from every session, not only the current one.
        /// </summary>
        private const int NOTIFY_FOR_ALL_SESSIONS = 1;

        // Controls of the active layout (Windows 8 tab page or Windows 7 panel)
        public ListView AppList;
        /// <summary>
        /// These fields alias either the *_Win8 controls on the desktop tab page or the *_Win7
        /// controls on the plain panel. EnableMetroAppLauncher assigns them in the constructor, and
        /// every handler goes through these shared names, so both layouts behave alike.
        /// </summary>
        public Label label_CommandLine;
        public Label label_WorkingFolder;
        public TextBox cmd_dir_text;
        public TextBox work_dir_text;
        public Button btn_cmd;
        public Button btn_work_dir;

        private bool m_IsContextMenuShow;
        /// <summary>
        /// Profile editor. ProfilesShow builds a new one whenever this is null or the existing
        /// window is hidden. Callbacks push domain and active-profile changes into it only while it
        /// is visible.
        /// </summary>
        private ProfilesDlg m_profileNewDial;
        /// <summary>
        /// The callback delegates are kept in fields for as long as native code holds them as
        /// function pointers. A delegate referenced only from native code could be
        /// garbage-collected, and the next callback would then jump into freed memory. The same
        /// fields also serve as the BeginInvoke targets used to re-post onto the UI thread.
        /// </summary>
        private Handler_ShowMessage m_fnShowMessage;
        private Handler_ShowError m_fnShowError;
        private Handler_ShowInstrumentationState m_fnShowInstrumentationState;
        private Handler_Exit m_fnExit;
        private Handler_AppLaunched m_fnAppLaunched;
        private Handler_AppTerminated m_fnAppTerminated;
        private Handler_ProfilesUpdated m_fnProfilesUpdated;
        private Handler_AppDomainsRegistered m_fnAppDomainsRegistered;
        /// <summary>
        /// False until the first tick of m_MessageTimer, which signals loadedEventWaitHandle
        /// exactly once and then sets this.
        /// </summary>
        private bool m_IsGpaMonitorLoaded;
        /// <summary>
        /// Result of IsWin8, fixed in the constructor. It selects the tabbed layout and the
        /// background store-app refresh, and is read again by the run, show and refresh paths.
        /// </summary>
        private bool m_IsWin8;

        /// <summary>
        /// Log window. It is also the sink for WriteInfoToErrorLog calls from the message, error,
        /// timer and update callbacks.
        /// </summary>
        private Log m_logDial = new Log();
        /// <summary>
        /// About window. It also carries LatestPath, which CheckCmdAndSave persists and
        /// ReadAndSetAddtionalInfo restores when the folder still exists.
        /// </summary>
        private AboutDlg m_aboutDial = new AboutDlg();

        /// <summary>
        /// Profile currently selected in the combo box. The combo handler writes it, and
        /// ProfileNameList_Update reads it to restore the selection after rebuilding the items.
        /// </summary>
        public static string m_activeProfileName = "";
        /// <summary>
        /// Names that ProfileNameList_Update uses to refill the combo box when the profile dialog
        /// calls back.
        /// </summary>
        public static List<string> m_profileNames = new List<string>();
        /// <summary>
        /// Custom domains appended by FillOldCustomDomainsList from the comma-separated native
        /// string. Entries are only ever added here.
        /// </summary>
        public static List<string> m_customDomains = new List<string>();
        /// <summary>
        /// AppDomainsRegistered removes a joined domain string from this list when the profile
        /// dialog is not visible to take it directly.
        /// </summary>
        public static List<string> invisible_domains = new List<string>();

        /// <summary>
        /// Snapshot of the native recent-application list. ReloadRecentApps clears and refills it,
        /// so it never mixes entries from two reads.
        /// </summary>
        private List<AppInfo> m_recentApp = new List<AppInfo>();

        /// <summary>
        /// Window layout of the profile dialog: size, position, tab, sort column and direction, and
        /// three column widths for each of two lists. It lives in the static m_ProfileDlgInfo, so
        /// the layout survives between dialog instances.
        /// </summary>
        public class ProfileDlgForm_Info
        {
            public Size size;
            public Point startPos;
            public int tab;
            public int sortedColumn;
            public bool isAscending;
            public int[] wigthOfDescriptionColumnsUp = new int[3];
            public int[] wigthOfDescriptionColumnsDown = new int[3];
        }

        /// <summary>
        /// Column indexes of the desktop application list. They match the order in which
        /// AppListUpdate adds sub-items, and the sorter, draw and click handlers all index by them.
        /// </summary>
        private enum AppListColumnsOrder : int
        {
            AppName = 0,
            CommandLine = 1,
            DateRun = 2,
            /// <summary>
            /// Last column. It holds no text and is painted with the remove icon; a left click
            /// inside its bounds deletes the row's recent entry.
            /// </summary>
            Chest = 3,
        }

        /// <summary>
        /// Static, so every ProfilesDlg that ProfilesShow creates receives the same layout object
        /// and reopens where the last one left off.
        /// </summary>
        public static ProfileDlgForm_Info m_ProfileDlgInfo = new ProfileDlgForm_Info();
        public static bool DoNotShowAgain = false;
        /// <summary>
        /// Suppression flags for confirmation prompts. CheckCmdAndSave persists them as the strings
        /// "true" or "false", and ReadAndSetAddtionalInfo restores them; any stored text other than
        /// exactly "true" reads back as false.
        /// </summary>
        public static bool dontShowDeleteProfile = false;
        public static bool dontShowDeleteMetricGroup = false;
        public static bool dontShowRewriteMetricGroup = false;

        /// <summary>
        /// Current tracing mode. The TracingMode setter mirrors every change to the profile dialog
        /// and to the registry flag.
        /// </summary>
        public static TracingType m_TracingMode = TracingType.enumTALTracing;

        //For preview VTune Amplifier Light.
        private static bool g_VTuneLightAvailable = false;

        /// <summary>
        /// Loads the native profile list and returns how many entries GetProfile can then be asked
        /// for, by index from zero.
        /// </summary>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint LoadProfilesList();

        /// <summary>
        /// Fills the caller-allocated Profile block at out_profile with the native entry at
        /// in_index.
        /// </summary>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void GetProfile(uint in_index, IntPtr out_profile);

        /// <summary>
        /// Lets OpenDlg_Shown hide the window only on the first Shown event, so later explicit
        /// shows stay up.
        /// </summary>
        private bool m_IsFirstShow = true;

        /// <summary>
        /// Appends every native profile to out_list without clearing what it already holds. For
        /// each index, an unmanaged block sized for Profile is allocated, primed with an empty
        /// structure, filled by native code and copied back.
        /// </summary>
        private void LoadProfilesForApp(ref List<Profile> out_list)
        {
            uint total = LoadProfilesList();
            for (uint i = 0; i < total; i ++ )
            {
                Profile profile = new Profile();
                // StructureToPtr writes a valid empty layout first, so the native side receives
                // initialized memory rather than garbage.
                IntPtr ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(profile));
                Marshal.StructureToPtr(profile, ptr, false);
                GetProfile(i, ptr);
                // The copy must come back before DestroyStructure, which releases the unmanaged
                // data owned by the block's marshaled fields; reading after it would see freed
                // memory.
                profile = (Profile)(Marshal.PtrToStructure(ptr, typeof(Profile)));
                Marshal.DestroyStructure(ptr, profile.GetType());
                // Frees the block itself; DestroyStructure releases only what the block's fields
                // point to.
                Marshal.FreeCoTaskMem(ptr);
                out_list.Add(profile);
            }
        }

        /// <summary>
        /// Finds a profile by exact, case-sensitive name. It reloads the whole native list on every
        /// call, so repeated lookups each cost a full read.
        /// </summary>
        private Profile GetProfile(string name)
        {
            List<Profile> profiles = new List<Profile>();
            LoadProfilesForApp(ref profiles);
            foreach (Profile profile in profiles)
            {
                if (profile.name == name)
                {
                    return profile;
                }
            }
            // No profile matched. The exception's message is m_activeProfileName.
            throw new ApplicationException(m_activeProfileName);
        }

        /// <summary>
        /// Event Handler for Update timer tick. Updates tooltip message on demand.
        /// </summary>
        /// <param name="Sender">Not used</param>
        /// <param name="e">Not used</param>
        private void OnUpdateMessagesInBalloon(Object Sender, EventArgs e)
        {
            // GPA Monitor ready for work
            if (!m_IsGpaMonitorLoaded)
            {
                // Signals other processes waiting on the named event. This runs on the first timer
                // tick, so readiness is announced only after the first balloon has been shown and
                // its 5-second interval has passed.
                loadedEventWaitHandle.Set();
                m_IsGpaMonitorLoaded = true;
            }

            // Queue drained: the timer is stopped so the next InternalShowMessageInBalloon shows
            // its message at once instead of queueing it.
            if (m_MessageOrder.Count == 0)
            {
                m_MessageTimer.Enabled = false;
                return;
            }

            // Null or empty queued entries are dropped without a balloon but still use up one
            // 5-second tick.
            if (m_MessageOrder.First<string>() != null && !m_MessageOrder.First<string>().Equals(""))
            {
                notifyGPAIcon.ShowBalloonTip(5000, m_Title, m_MessageOrder.First<string>(), ToolTipIcon.None);
            }
            // Each tick shows at most one queued message, so queued messages appear 5 seconds
            // apart in arrival order.
            m_MessageOrder.RemoveAt(0);
        }

        /// <summary>
        /// Setting this changes only the field. SetInstrumentationState is the path that also swaps
        /// the tray icon and refreshes the About window.
        /// </summary>
        public bool IsGlobalInstrumentationEnabled
        {
            get { return m_IsGlobalInstrumentationEnabled; }
            set { m_IsGlobalInstrumentationEnabled = value; }
        }

        /// <summary>
        /// Config-creation mode. When it is set before load, OpenDlg_Load exits right after Open,
        /// HUD metrics and hot keys, without building the list.
        /// </summary>
        public bool IsCreateConfigEnabled
        {
            get { return m_IsCreateConfigEnabled; }
            set { m_IsCreateConfigEnabled = value; }
        }

        /// <summary>
        /// Named manual-reset event, created unsignaled. The Global\ prefix puts the name in the
        /// namespace shared across sessions, and manual reset keeps the event signaled after Set,
        /// so every later waiter passes too.
        /// </summary>
        private System.Threading.EventWaitHandle loadedEventWaitHandle = new System.Threading.EventWaitHandle(false, System.Threading.EventResetMode.ManualReset, "Global\\IGPAMonitorLoadedEvent");
        /// <summary>
        /// Paces the balloon queue. InternalShowMessageInBalloon sets the interval to 5000 ms each
        /// time it starts the timer.
        /// </summary>
        private System.Windows.Forms.Timer m_MessageTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// FIFO of balloon texts waiting while a balloon is on screen. The head is shown and
        /// removed on each tick.
        /// </summary>
        List<string> m_MessageOrder = new List<string>();
        /// <summary>
        /// Domain-list filtering used by AppDomainsRegistered.
        /// </summary>
        CommonDomainFunc m_domainsHelper = new CommonDomainFunc();
        
        /// <summary>
        /// Last run time per recent application, as a file time (100-ns intervals since 1601 UTC).
        /// The key is path, command line and working folder joined with no separator. For example,
        /// C:\a.exe, "C:\a.exe" -x and C:\ give C:\a.exe"C:\a.exe" -xC:\. AppListUpdate keys icons
        /// and rows the same way, so all three must match exactly.
        /// </summary>
        private Dictionary<string, long> m_appRunDate = new Dictionary<string, long>();

        /// <summary>
        /// Sorters installed on the two lists at the end of OpenDlg_Load. The column-click handlers
        /// change their col and dir fields and re-sort.
        /// </summary>
        private ListViewItemComparer m_ListViewComparer = new ListViewItemComparer();
        private MetroListViewItemComparer m_MetroListViewComparer = new MetroListViewItemComparer();

        /// <summary>
        /// Builds both layouts, picks one for the OS, hides tray-menu items for tools that are not
        /// installed, and wires the balloon timer, click timer and network events.
        /// </summary>
        public OpenDlg()
        {
            // Set up new UI.
            InitializeComponent();
            // Toggling visibility makes the tray icon respond after the icon was hidden and shown again.
            notifyGPAIcon.Visible = true;
            notifyGPAIcon.Visible = false;
            notifyGPAIcon.Visible = true;
            // The balloon timer starts disabled, so the first InternalShowMessageInBalloon shows
            // its text immediately.
            m_MessageTimer.Enabled = false;
            // Set in this process's environment block, so programs started from here afterwards
            // inherit the value.
            System.Environment.SetEnvironmentVariable("GPA_VTUNE_TRACE_DURATION", "5");

            // Must run before EnableMetroAppLauncher, which branches on m_IsWin8.
            m_IsWin8 = IsWin8(System.Environment.OSVersion);
            EnableMetroAppLauncher();

            // Runs before load, so missing-tool menu items are already hidden the first time the
            // tray menu opens.
            UpdateMenuBasedOnConfiguration();

            m_MessageTimer.Tick += new EventHandler(OnUpdateMessagesInBalloon);
            // Refreshes the tooltip's address text when network addresses change.
            NetworkChange.NetworkAddressChanged += new NetworkAddressChangedEventHandler(OnNetworkAddressChanged);
            // Matching the system double-click time lets a single left click wait out a possible
            // double click. notifyGPAIcon_MouseClick starts timer_Click, notifyGPAIcon_DoubleClick
            // stops it, and only a tick that nothing interrupted opens the tray menu.
            timer_Click.Interval = SystemInformation.DoubleClickTime;

            // Initialize tooltip for modes selection elements
            infoToolTipIcon_Profiles.ToolTipTitle = GPAMonitorGUI.Properties.Resources.OpenDlg_Profiles_ToolTipTitle;
            infoToolTipIcon_Profiles.ToolTipText = GPAMonitorGUI.Properties.Resources.OpenDlg_Profiles_ToolTipText;
        }

        private bool m_IsGlobalInstrumentationEnabled = false;
        private bool m_IsCreateConfigEnabled = false;

        /// <summary>
        /// Selects the controls for the current OS: the tab control with Windows Store applications on Windows 8 and later,
        /// the plain desktop application panel otherwise.
        /// </summary>
        public void EnableMetroAppLauncher()
        {
            if (m_IsWin8)
            {
                // Points the shared control fields at the tab-page copies. Handlers use only the
                // shared names, so nothing else depends on which layout is active.
                AppList = AppList_Win8;
                label_CommandLine = label_CommandLine_Win8;
                label_WorkingFolder = label_WorkingFolder_Win8;
                cmd_dir_text = cmd_dir_text_Win8;
                work_dir_text = work_dir_text_Win8;
                btn_work_dir = btn_work_dir_Win8;
                btn_cmd = btn_cmd_Win8;
                // InitializeComponent adds both layouts to the form. Removing the unused one
                // leaves a single set of controls that is visible and receives input.
                this.Controls.Remove(WindowsDesktopAppsPanel);
                this.Controls.Add(tabControl_Application);

                // Background refresher for the store-app list. It loops until FormClosing stops
                // it.
                m_AppListUpdater = new Thread(new ThreadStart(MetroAppListUpdateProc));
                m_AppListUpdater.Start();
            }
            else
            {
                AppList = AppList_Win7;
                label_CommandLine = label_CommandLine_Win7;
                label_WorkingFolder = label_WorkingFolder_Win7;
                cmd_dir_text = cmd_dir_text_Win7;
                work_dir_text = work_dir_text_Win7;
                btn_work_dir = btn_work_dir_Win7;
                btn_cmd = btn_cmd_Win7;
                // The tab control stays alive after removal and keeps its designer selection, the
                // desktop page, which UpdateState and cmd_dir_text_TextChanged still read on this
                // layout.
                this.Controls.Remove(tabControl_Application);
                this.Controls.Add(WindowsDesktopAppsPanel);
            }
        }

        /// <summary>
        /// Checks if the VTune Amplifier command line tool is installed.
        /// </summary>
        public void UpdateVTuneLightState()
        {
            // AMPLXE_DIR wins when set; for example D:\Amp leads to D:\Amp\bin32\ plus the tool's
            // file name. Without it, the installation directory plus PlatformAnalyzer is used, so
            // that directory string is taken to end with a separator.
            GT.CommonSettings settings = new GT.CommonSettings();
            string amplifierPath = System.Environment.GetEnvironmentVariable("AMPLXE_DIR");
            if (amplifierPath == null)
            {
                amplifierPath = settings.GetInstallationDirectory() + "PlatformAnalyzer";
            }
            amplifierPath += "\\bin32\\amplxe-cl.exe";
            if (File.Exists(amplifierPath))
            {
                // The flag is only raised here, never cleared, so a later call that finds no tool
                // keeps an earlier true.
                g_VTuneLightAvailable = true;
            }
        }

        /// <summary>
        /// Reads configuration file (to see what tools are part of this installation) and sets visibility of menu items accordingly.
        /// </summary>
        public void UpdateMenuBasedOnConfiguration()
        {
            // Updates g_VTuneLightAvailable first; OpenDlg_Load later copies it into Preferences,
            // and the Platform menu item switches what it launches on it.
            UpdateVTuneLightState();

            GT.CommonSettings Settings = new GT.CommonSettings();
            String directory = Settings.GetInstallationDirectory();
            // Paths are built by plain concatenation, so GetInstallationDirectory must return a
            // trailing separator for these checks to find anything.
            if (!File.Exists(directory + "FrameAnalyzer.exe"))
            {
                intelGPAFrameAnalyzerToolStripMenuItem.Available = false;
            }

            // The Platform item stays available if either the executable or a folder of that name
            // is present.
            if (!File.Exists(directory + "PlatformAnalyzer.exe") && !System.IO.Directory.Exists(directory + "PlatformAnalyzer"))
            {
                intelGPAPlatformAnalyzerToolStripMenuItem.Available = false;
            }
        }

        /// <summary>
        /// In test mode no update check runs and base.OnShown is skipped, so the Shown event is not
        /// raised. OpenDlg_Shown's tooltip, first balloon and first-show hide therefore do not
        /// happen in tests.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            if (s_testMode) return;
            // Both checks report through SoftwareUpdateCallback and DriverUpdateCallback, which
            // post any dialog back to the UI thread.
            Program.m_SWUpdate.CheckForUpdates(SoftwareUpdate.GPA_APP.MONITOR, new SoftwareUpdate.NewVersionCheckCallback(SoftwareUpdateCallback));
            Program.m_SWUpdate.CheckForDriverUpdates(new SoftwareUpdate.NewDriverVersionCheckCallback(DriverUpdateCallback));

            base.OnShown(e);
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_SYSCOMMAND)
            {
                // The close button only hides the window, the monitor keeps running in the tray.
                if (m.WParam.ToInt32() == SC_CLOSE)
                {
                    // Returning without calling base.WndProc swallows the close command, so the
                    // close box never raises FormClosing and the process keeps running in the
                    // tray.
                    this.Hide();
                    return;
                }
            }
            else if (m.Msg == WM_WTSSESSION_CHANGE)
            {
                if (m.WParam.ToInt32() == WTS_CONSOLE_DISCONNECT)
                {
                    // A console disconnect turns global instrumentation off. The message still
                    // falls through to base.WndProc below.
                    OnGlobalInstrumentationUpdated(false);
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// UnmanagedType.I1 reads the native one-byte bool; default marshaling would read a
        /// four-byte BOOL and could misread the upper bytes.
        /// </summary>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool Open();

        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ExitHandler();

        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DeleteMonitorAutoRun();

        /// <summary>
        /// Handles messages passed by GPA MonitorGUI
        /// </summary>
        /// <param name="in_handler">Function, which handle messages by GPA ServerGUI</param>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ShowMessageCallback(Handler_ShowMessage in_handler);

        /// <summary>
        /// Writes message to log, drive balloon and displays message to user by MessageBox if needed
        /// </summary>
        /// <param name="in_mess">Message to show in balloon</param>
        /// <param name="in_iSerr">Is the message MessageBoxIcon.Error or no matter</param>
        /// <param name="in_IsShowBallon">Is need to show message in balloon</param>
        /// <param name="in_logNess">Additional message for error log</param>
        public delegate void Handler_ShowMessage(IntPtr in_mess, [MarshalAs(UnmanagedType.I1)]bool in_iSerr, [MarshalAs(UnmanagedType.I1)]bool in_IsShowBallon, IntPtr in_logNess);

        /// <summary>
        /// Handles errors throwed by GPA MonitorGUI
        /// </summary>
        /// <param name="in_handler">Function, which handle errors by GPA MonitorGUI</param>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ShowErrorCallback(Handler_ShowError in_handler);

        /// <summary>
        /// Shows error dialog and exit application
        /// </summary>
        /// <param name="in_error">Error text</param>
        public delegate void Handler_ShowError(IntPtr in_error);

        /// <summary>
        /// Handles information about global instrumenration status
        /// </summary>
        /// <param name="in_handler">Function, which handle inforamtion about global instrumenration status</param>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ShowInstrumentationStateCallback(Handler_ShowInstrumentationState in_handler);

        /// <summary>
        /// Updates state of global instrumentation
        /// </summary>
        /// <param name="in_state">If true monitor launched else monitor off, but need wait all local instrumenration will finish</param>
        public delegate void Handler_ShowInstrumentationState([MarshalAs(UnmanagedType.I1)]bool in_state);

        /// <summary>
        /// Handler for Exit command from DLL
        /// </summary>
        /// <param name="in_handler">Function, which handle command Exit from DLL</param>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ExitCallback(Handler_Exit in_handler);

        /// <summary>
        /// Exit command from DLL
        /// </summary>
        public delegate void Handler_Exit();

        /// <summary>
        /// Registers the handler called when an application was launched
        /// </summary>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void AppLaunchedCallback(Handler_AppLaunched in_handler);

        /// <summary>
        /// Application launched notification from DLL
        /// </summary>
        public delegate void Handler_AppLaunched(IntPtr in_appname, IntPtr in_appcl, IntPtr in_wd, uint pid, IntPtr in_profile, [MarshalAs(UnmanagedType.I1)]bool in_state);

        /// <summary>
        /// Registers the handler called when an application was terminated
        /// </summary>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void AppTerminatedCallback(Handler_AppTerminated in_handler);

        /// <summary>
        /// Application terminated notification from DLL
        /// </summary>
        public delegate void Handler_AppTerminated(IntPtr in_appname, IntPtr in_appcl, IntPtr in_wd, uint pid, IntPtr in_profile, IntPtr in_domains);

        /// <summary>
        /// Registers the handler called when profiles were updated
        /// </summary>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ProfilesUpdatedCallback(Handler_ProfilesUpdated in_handler);

        /// <summary>
        /// Profiles updated notification from DLL
        /// </summary>
        public delegate void Handler_ProfilesUpdated();

        /// <summary>
        /// Registers the handler for domains an application reports; passing null, as FormClosing
        /// does, unregisters it.
        /// </summary>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void AppDomainsRegisteredCallback(Handler_AppDomainsRegistered in_handler);

        /// <summary>
        /// Used by RunAnalyzer to bring an already running tool's main window to the front instead
        /// of starting a second copy.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Process id plus a BSTR of domains; the managed handler owns the BSTR and frees it after
        /// reading.
        /// </summary>
        public delegate void Handler_AppDomainsRegistered(uint pid, IntPtr in_domains);

        /// <summary>
        /// Tasks will be updated
        /// </summary>
        /// <param name="in_user_name">Current active user</param>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetTasks([MarshalAs(UnmanagedType.LPWStr)]string in_user_name);

        /// <summary>
        /// Update settings after closing TAL
        /// </summary>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void TALmustKnowAboutUpdate();

        /// <summary>
        /// Checks if the monitor autostart is enabled
        /// </summary>
        /// <returns>
        /// True if tarea is exists, else return false
        /// </returns> 
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool CheckTaskEnabled();

        /// <summary>
        /// Change the monitor autostart state
        /// </summary>
        /// <returns>
        /// true if change is successful, else return false
        /// </returns>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool SetTaskEnabled([MarshalAs(UnmanagedType.I1)]bool in_flag, [MarshalAs(UnmanagedType.LPWStr)]string in_user_name);

        /// <summary>
        /// Call this function to close gpa monitor
        /// </summary>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void OnExitEvent();

        /// <summary>
        /// Save flag and application to registry
        /// </summary>
        /// <param name="in_run_App">Path to application or null if user choose graphics</param>
        /// <param name="in_work_dir">Working folder for application or path to graphics</param>
        /// <param name="in_save_path">Latest path to file saved by global instrumentation</param>
        /// <param name="in_dontShowDelPr">Dont show dialog after delete profile, when was true</param>
        /// <param name="in_dontShowDelGr">Dont show dialog after delete group, when was true</param>
        /// <param name="in_dontShowRewGr">Dont show dialog after rewrite group, when was true</param>
        /// <returns>
        /// True, when all good, else false
        /// </returns>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool RememberLastInfo([MarshalAs(UnmanagedType.LPWStr)]string in_run_App, [MarshalAs(UnmanagedType.LPWStr)]string in_work_dir, [MarshalAs(UnmanagedType.LPWStr)]string in_save_path, [MarshalAs(UnmanagedType.LPWStr)]string in_dontShowDelPr, [MarshalAs(UnmanagedType.LPWStr)]string in_dontShowDelGr, [MarshalAs(UnmanagedType.LPWStr)]string in_dontShowRewGr);

        /// <summary>
        /// Gets some additional settings from registry
        /// </summary>
        /// <returns>
        /// Application CMD line and folder, which contains latest file from Global instrumentation. Additional parametres are always in string with index >= 4
        /// </returns>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr GetAdditionalSettings();

        /// <summary>
        /// Handler to run applicaton
        /// </summary>
        /// <param name="in_appName">Selected application</param>
        /// <param name="in_appCmd">Command line</param>
        /// <param name="in_appDir">Working dorectory</param>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void OnRunApp([MarshalAs(UnmanagedType.LPWStr)]string in_appName, [MarshalAs(UnmanagedType.LPWStr)]string in_appCmd, [MarshalAs(UnmanagedType.LPWStr)]string in_appDir);

        /// <summary>
        /// Switch on or switch off global instrumentation
        /// </summary>
        /// <param name="in_IsShowBalloon">Is need to show balloon</param>
        /// <returns>True if global instrumentation turned on</returns>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool OnGlobalInstrumentationRequired([MarshalAs(UnmanagedType.I1)]bool in_IsShowBalloon);

        /// <summary>
        /// Updates GUI info about GI state change
        /// </summary>
        /// <param name="in_state">New state</param>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void OnGlobalInstrumentationUpdated([MarshalAs(UnmanagedType.I1)]bool in_state);

        /// <summary>
        /// Kill process when it has been run by launcher
        /// </summary>
        /// <param name="in_pid">Pid of killed process</param>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void OnKillProcess(uint in_pid);

        /// <summary>
        /// Loads recent application list from xml
        /// </summary>
        /// <returns>Size of list</returns>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint OnLoadRecentApplicationList();

        /// <summary>
        /// Gets application settings
        /// </summary>
        /// <param name="in_index">Application index</param>
        /// <param name="out_app_settings">Application settings</param>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void OnGetRecentApplication(uint in_index, IntPtr out_app_settings);

        /// <summary>
        /// Add runing application for quick use
        /// </summary>
        /// <param name="in_app_setting">Recent application settings</param>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void AddRecentApplication(ref AppInfo in_app_setting);

        /// <summary>
        /// Add runing application for quick use
        /// </summary>
        /// <param name="in_app_setting">Recent application settings</param>
        /// <param name="in_domains">Domains for application</param>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ChangeRecentApplication(ref AppInfo in_app_setting, [MarshalAs(UnmanagedType.LPWStr)]string in_domains);

        /// <summary>
        /// Remove application from menu
        /// </summary>
        /// <param name="in_app_setting">Recent application settings</param>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void RemoveRecentApplication(ref AppInfo in_app_setting);

        /// <summary>
        /// Prints server address
        /// </summary>
        /// <returns>Server address in string or empty string</returns>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr PrintServerAddress([MarshalAs(UnmanagedType.I1)]bool in_textprint, int in_max_len);

        /// <summary>
        /// Call this function to initialize Monitor
        /// </summary>
        /// <returns>True, if monitor opened succesfull; false - monitor already opened</returns>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool Init();

        /// <summary>
        /// Call this function to wait finishig monitor thread
        /// </summary>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Wait();

        /// <summary>
        /// Loads application list from xml
        /// </summary>
        /// <returns>Size of list</returns>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint OnLoadApplicationList();

        /// <summary>
        /// Gets application settings
        /// </summary>
        /// <param name="in_index">Application index</param>
        /// <param name="out_run_app">Application settings</param>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void OnGetApplication(uint in_index, IntPtr out_run_app);

        /// <summary>
        /// Return list of all domains
        /// </summary>
        /// <returns>String with domains</returns>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr GetAppDomains();

        /// <summary>
        /// Returns the string representing old custom domains settings
        /// </summary>
        /// <returns>String with domains</returns>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr GetRecentDomains();

        /// <summary>
        /// It needs to set a profile name, which we saw last time
        /// </summary>
        /// <param name="profileName">A modified profile name</param>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetActiveProfile([MarshalAs(UnmanagedType.LPWStr)]string profileName);

        /// <summary>
        /// Updates profile list
        /// </summary>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void UpdateProfile(uint in_pid);

        /// <summary>
        /// Update profiles info, HUD settings, hot keys, etc
        /// </summary>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void UpdateProfiles();

        /// <summary>
        /// It needed to get an active profile name
        /// </summary>
        /// <param name="in_appname">Application name, for which active profile is wanted</param>
        /// <returning>
        /// Active profile name
        /// </returning>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr GetActiveProfileName([MarshalAs(UnmanagedType.LPWStr)]string in_appname);

        /// <summary>
        /// It needs to get a name of last active profile name
        /// </summary>
        /// <returns></returns>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr LoadActiveProfileName();

        /// <summary>
        /// It needs to update profile list in the dropdown menu in main form
        /// </summary>
        /// <returns>An array with profile names</returns>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr GetProfilesNamesForMainForm();

        /// <summary>
        /// Updates HUD metrics onscreen
        /// </summary>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void UpdateHUDMetrics();

        /// <summary>
        /// Updates profiles for applications that have them enabled, at launch
        /// </summary>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void UpdateAppSettings();

        /// <summary>
        /// Updates profiles and all links after upgrade to another version
        /// </summary>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void UpdateProfilesListAfterUpgrade();

        /// <summary>
        /// Updates hotkeys settings
        /// </summary>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void UpdateHotKeys();

        /// <summary>
        /// Loads xml
        /// </summary>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void LoadXml();

        /// <summary>
        /// Filters the list of domains available
        /// </summary>
        /// <param name="in_source">All the domains available</param>
        /// <param name="in_target">String, which is compared to the domains available</param>
        /// <param name="in_comparison">true if the string begins with the target</param>
        /// <returns></returns>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr FilterDomainsList([MarshalAs(UnmanagedType.LPWStr)]string in_source, [MarshalAs(UnmanagedType.LPWStr)]string in_target, [MarshalAs(UnmanagedType.I1)]bool in_comparison);

        /// <summary>
        /// Function Wrapper for Windows Functions WTSRegisterSessionNotification,
        /// which Registers the specified window to receive session change notifications. 
        /// </summary>
        /// <param name="hWnd">A handle to the window to be enrolled in the notification list</param>
        /// <param name="dwFlags">
        /// A flag that indicates whether the session notifications are for
        /// the specified session only, or for events in any session
        /// </param>
        /// <returns>
        /// true if successful
        /// </returns>
        [DllImport("WtsApi32.dll")]
        public static extern bool WTSRegisterSessionNotification(IntPtr hWnd,
                                           [MarshalAs(UnmanagedType.U4)] int dwFlags);

        /// <summary>
        /// Unregisters the specified window so that it receives no further notifications of session change
        /// </summary>
        /// <param name="hWnd">A handle to the window to be removed from the notification list</param>
        /// <returns>
        /// true if successful
        /// </returns>
        [DllImport("WtsApi32.dll")]
        public static extern bool WTSUnRegisterSessionNotification(IntPtr hWnd);


        /// <summary>
        /// Called once per supported metric during EnumSupportedMetrics. mtype arrives as an
        /// unsigned 32-bit value and is cast to METRIC_TYPE by the collector.
        /// </summary>
        public delegate void EnumSupportedMetricsCallback([MarshalAs(UnmanagedType.LPWStr)]string uri, [MarshalAs(UnmanagedType.LPWStr)]string name, [MarshalAs(UnmanagedType.LPWStr)]string desc, [MarshalAs(UnmanagedType.LPWStr)]string units, [MarshalAs(UnmanagedType.LPWStr)]string group, [MarshalAs(UnmanagedType.U4)]int mtype);

        /// <summary>
        /// Gets list of supported metrics and their description.
        /// </summary>
        /// <param name="callback">Callback to collect metrics information</param>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void EnumSupportedMetrics(EnumSupportedMetricsCallback callback);

        /// <summary>
        /// Default preset metrics resolved by InitMetricLists; each entry carries only a URI and a
        /// name.
        /// </summary>
        MetricInfo[] m_presetMetrics;

        /// <summary>
        /// Receives four strings per call. InitMetricLists treats all four as metric URIs, whatever
        /// the parameters are called.
        /// </summary>
        public delegate void GetDefaultPresetCallback([MarshalAs(UnmanagedType.LPWStr)]string uri, [MarshalAs(UnmanagedType.LPWStr)]string name, [MarshalAs(UnmanagedType.LPWStr)]string desc, [MarshalAs(UnmanagedType.LPWStr)]string units);

        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void GetDefaultPreset(GetDefaultPresetCallback callback);

        /// <summary>
        /// Checks if the platform is supported
        /// </summary>
        /// <returns>
        /// True if platform supported, else return false
        /// </returns>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool CheckIfSupportedPlatform();

        /// <summary>
        /// Checks if the setting "NullHW" is set to 'true' in the Registry
        /// </summary>
        /// <returns>
        /// True if it's set to 'true'
        /// </returns>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool CheckNullHWOverride();

        /// <summary>
        /// Checks if the timestamp counter is reliable.
        /// </summary>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool HasReliableTSC();

        /// <summary>
        /// Checks if Multi-process Active (MPA) configuration is available
        /// </summary>
        /// <returns>
        /// Returns true, if the driver is installed and has calledback. In other case returns false.
        /// </returns>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool IsMPAAvailable();

        /// <summary>
        /// Sets a key and a value in TAL regestry entry
        /// </summary>
        /// <param name="in_TALdisabled">The flag, which will be used as a value of TAL disabling flag</param>
        /// <returns>
        /// Returns true, if the registry entry was opened and written successfully
        /// </returns>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool SetDisableTracingRegistryKey(bool in_TALdisabled);

        /// <summary>
        /// Checks if a platform is pre-release
        /// </summary>
        /// <returns>
        /// Return true if a platform is pre-release
        /// </returns>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern bool CheckIfPreReleaseSilicon();

        /// <summary>
        /// Shell icon extraction, used for UNC paths in AppListUpdate. The returned HICON belongs
        /// to the caller and must be released with DestroyIcon.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "ExtractAssociatedIcon")]
        private static extern IntPtr ExtractAssociatedIcon(IntPtr hInst, StringBuilder lpIconPath, out ushort lpiIcon);

        /// <summary>
        /// Releases icon handles created by ExtractAssociatedIcon or Bitmap.GetHicon;
        /// Icon.FromHandle objects do not free them on their own.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "DestroyIcon")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetAvailableDomainsToXml();

        /// <summary>
        /// Returns a BSTR with the rewritten available-domains text, which HackDomains reads and
        /// frees.
        /// </summary>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr HackAllDomains([MarshalAs(UnmanagedType.LPWStr)]string in_domains);

        /// <summary>
        /// Returns a BSTR holding the DOMAIN_ENABLING value computed from a settings node's
        /// DXAPPMETRICS and INT_DATA_LEVEL texts.
        /// </summary>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr HackDomainEnabling([MarshalAs(UnmanagedType.LPWStr)]string in_dxlevel, [MarshalAs(UnmanagedType.LPWStr)]string in_intlevel);

        /// <summary>
        /// AppTerminated calls this with the terminating application's domains and in_addOrDelete
        /// set to true.
        /// </summary>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetAllDomainsToXml([MarshalAs(UnmanagedType.LPWStr)]string in_domains, [MarshalAs(UnmanagedType.I1)]bool in_addOrDelete);

        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void InitDDInfo();

        /// <summary>
        /// Receives the comma-joined metric domains that AppDomainsRegistered builds.
        /// </summary>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void EditCurrentDomains([MarshalAs(UnmanagedType.LPWStr)]string in_domains);

        /// <summary>
        /// Returns the store-app list as text, entries separated by ';' and fields by ','.
        /// MetroAppListUpdate reads field 0 as the name, 1 as the package full name, 2 as the icon
        /// path and 3 as the version.
        /// </summary>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr GetMetroAppInfo();

        /// <summary>
        /// Takes the package full name read from the selected store row's second column.
        /// </summary>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void LaunchMetroApp([MarshalAs(UnmanagedType.LPWStr)]string in_pPackageName);

        /// <summary>
        /// Draws the remove icon in the last column of the application list
        /// </summary>
        private void AppList_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // Column 3 gets only the remove icon, painted over the whole cell bounds, and no
            // default drawing.
            if (e.ColumnIndex == (int)AppListColumnsOrder.Chest)
            {
                // Get the column header text from the appropriate column.
                Icon app_remove_img = Resources.x_icon_16;

                // Draw an image over the text region.
                e.Graphics.DrawIcon(app_remove_img, e.Bounds);
                return;
            }
            // Copies the row's color and font onto the sub-item before default drawing, so every
            // column of a row looks alike.
            if (e.SubItem.ForeColor != e.Item.ForeColor) e.SubItem.ForeColor = e.Item.ForeColor;
            if (e.SubItem.Font != e.Item.Font) e.SubItem.Font = e.Item.Font;
            e.DrawDefault = true;
        }

        /// <summary>
        /// Calls function to update all tasks
        /// </summary>
        private void SetAllTasks()
        {
            // Called at startup, on each right click of the tray icon and while closing, always
            // with the current user name.
            SetTasks(System.Environment.UserName);
        }

        /// <summary>
        /// On close button event
        /// </summary>
        private void btn_close_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.None;
            // Hides rather than closes; the form keeps running in the tray.
            this.Hide();
        }

        private void btn_profiles_Click(object sender, EventArgs e)
        {
            ProfilesShow();
        }

        /// <summary>
        /// Shows About message
        /// </summary>
        private void AboutShow()
        {
            if (m_aboutDial != null)
            {
                // Pushes the current instrumentation state before showing, so the dialog opens
                // with the right status.
                m_aboutDial.setGlobalInstrState(this.IsGlobalInstrumentationEnabled);
                m_aboutDial.Show();
                // Cover a situation when exception is thrown on showing AboutDialog. See Redmine #81
                m_aboutDial.Show();
                // end
                if (m_aboutDial.CanFocus)
                {
                    // Focus is requested only when the dialog can take it.
                    m_aboutDial.Focus();
                }
            }
        }

        /// <summary>
        /// Runs about dialog
        /// </summary>
        private void AboutMenuItem_Click(object sender, EventArgs e)
        {
            AboutShow();
        }

        private void OpenMenuItem_Click(object sender, EventArgs e)
        {
            MainFormShow();
        }

        /// <summary>
        /// Shows message to user if needed
        /// </summary>
        /// <param name="in_mess">Message to write in balloon</param>
        /// <param name="in_iSerr">Is need to show MessageBoxIcon.Error or MessageBoxIcon.Information</param>
        /// <param name="in_IsShowBallon">Is need to show message in balloon</param>
        /// <param name="in_logMess">Additional message for log</param>
        public void ShowMessage(IntPtr in_mess, bool in_iSerr, bool in_IsShowBallon, IntPtr in_logMess)
        {
            // Native callbacks can arrive on other threads. The call is re-posted to the UI thread
            // with the same raw pointers, which stay valid because nothing frees them until this
            // method runs there.
            if (this.InvokeRequired)
            {
                BeginInvoke_ex(m_fnShowMessage, new object[] { in_mess, in_iSerr, in_IsShowBallon, in_logMess });
                return;
            }
            string mess = "";
            // message
            if (IntPtr.Zero != in_mess)
            {
                // Each non-null BSTR is read once and freed once; after FreeBSTR the pointer must
                // not be touched again.
                string tmpString = Marshal.PtrToStringBSTR(in_mess);
                Marshal.FreeBSTR(in_mess);
                // add in_logMess if log mesage is not empty
                if (IntPtr.Zero != in_logMess)
                {
                    // A separate log text replaces the user message in the log only; the balloon
                    // and the test record still use the user message.
                    mess = Marshal.PtrToStringBSTR(in_logMess);
                    Marshal.FreeBSTR(in_logMess);
                }
                else
                {
                    mess = tmpString;
                }

                if (in_IsShowBallon)
                {
                    InternalShowMessageInBalloon(tmpString);
                }
                // Only errors are recorded for tests, and each one overwrites the previous.
                if (in_iSerr && s_testMode)
                {
                    testExceptionFound = tmpString;
                }
                // Empty texts are not written to the log.
                if (mess.Length != 0)
                {
                    m_logDial.WriteInfoToErrorLog(mess, false);
                }
            }
            // no message for user, only add log message
            else
            {
                // No user message: only a non-null, non-empty log text is written, and nothing is
                // shown.
                if (IntPtr.Zero != in_logMess)
                {
                    mess = Marshal.PtrToStringBSTR(in_logMess);
                    Marshal.FreeBSTR(in_logMess);
                    if (mess.Length != 0)
                    {
                        m_logDial.WriteInfoToErrorLog(mess, false);
                    }
                }
            }
        }

        /// <summary>
        /// Shows a balloon now or queues it behind the one on screen. Messages longer than 64
        /// characters are cut, so an 80-character message keeps its first 64.
        /// </summary>
        private void InternalShowMessageInBalloon(string message)
        {

            // Balloon supports messages no more than 64 symbols, so cut the string.
            if (message.Length > 64)
            {
                message = message.Remove(64);
            }

            // Balloons do not appear to be FIFO queue, so messages are stored in a List and
            // used by timer handler to display.
            if (m_MessageTimer.Enabled)
            {
                m_MessageOrder.Add(message);
                return;
            }

            // Timer idle: the balloon is shown now and the 5-second timer started. Its first tick
            // shows the next queued message or stops itself.
            notifyGPAIcon.ShowBalloonTip(5000, m_Title, message, ToolTipIcon.None);

            // Re-start timeout.
            m_MessageTimer.Interval = 5000; // 5 seconds
            m_MessageTimer.Enabled = true;
        }
        
        /// <summary>
        /// Show error message and exit form
        /// </summary>
        /// <param name="in_error">Error's text</param>
        public void ShowError(IntPtr in_error)
        {
            if (this.InvokeRequired)
            {
                // Re-posted to the UI thread like ShowMessage; the BSTR is read and freed only
                // there.
                BeginInvoke_ex(m_fnShowError, new object[] { in_error });
                return;
            }

            string error = Marshal.PtrToStringBSTR(in_error);
            Marshal.FreeBSTR(in_error);
            // The error is logged first and then shown in a centered error report. After the user
            // closes the report, the form closes through Exit.
            m_logDial.WriteInfoToErrorLog(error, false);
            GT.ManagedException e = new GT.ManagedException(GT.MANAGED_ERROR_CLASS.E_MANAGED_MESSAGE, GT.MANAGED_RETURN.M_OPEN_FAIL, error);
            GT.ErrorReportDialog dlg = new GT.ErrorReportDialog(e, GT.ErrorReportDialog.ERROR_TYPE.GPA_MONITOR, true) { StartPosition = FormStartPosition.CenterScreen };
            dlg.ShowErrorDialog(this);

            // Every native error ends the window: Close raises FormClosing, which unregisters
            // callbacks and signals the native exit.
            Exit();
        }


        /// <summary>
        /// Handler for information about state of global instrumentation
        /// </summary>
        /// <param name="in_state">If true monitor launched else monitor off</param>
        public void ShowInstrumentationState(bool in_state)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke_ex(m_fnShowInstrumentationState, new object[] { in_state });
                return;
            }
            // The field, icon and About window are updated first; session notifications then
            // follow the new state.
            SetInstrumentationState(in_state);
            if (in_state)
            {
                // While instrumentation is on, console disconnects reach WndProc, which turns it
                // off again; when it is off, the registration is dropped.
                WTSRegisterSessionNotification(this.Handle, NOTIFY_FOR_ALL_SESSIONS);
            }
            else
            {
                WTSUnRegisterSessionNotification(this.Handle);
            }
        }

        /// <summary>
        /// Exit command
        /// </summary>
        public void Exit()
        {
            if (this.InvokeRequired)
            {
                // Close must run on the thread that owns the form, so calls from native threads
                // are re-posted.
                BeginInvoke_ex(m_fnExit, new object[] { });
                return;
            }
            // Close raises FormClosing, which unregisters callbacks and signals the native exit.
            Close();
        }

        /// <summary>
        /// Updates state of run button
        /// </summary>
        public void UpdateState()
        {
            // Run is enabled on the desktop page when the command text is not blank, and on the
            // store page when a store app is selected. On the panel layout the detached tab
            // control still reports its designer selection, the desktop page, so the text test
            // applies.
            if (tabControl_Application.SelectedTab == tabPage_DesktopApps)
            {
                btn_run.Enabled = cmd_dir_text.Text.Trim() != "";
            }
            else
            {
                btn_run.Enabled = listView_NewUIApps.SelectedItems.Count > 0;
            }
        }

        /// <summary>
        /// Callback for Launcher Open API
        /// </summary>
        /// <param name="in_appname">Name of application</param>
        /// <param name="in_appcl">Command line</param>
        /// <param name="in_wd">Working directory</param>
        /// <param name="pid">Process PID</param>
        /// <param name="in_profile">Active profile</param>
        /// <param name="in_state">Is need to save information about app launching</param>
        public void AppLaunched(IntPtr in_appname, IntPtr in_appcl, IntPtr in_wd, uint pid, IntPtr in_profile, bool in_state)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke_ex(m_fnAppLaunched, new object[] { in_appname, in_appcl, in_wd, pid, in_profile, in_state });
                return;
            }

            lock (m_GUIAccessLock)
            {
                // One timestamp serves both the stored date string and the run-date map, so both
                // record the same moment.
                DateTime timeStamp = DateTime.Now;
                // All four BSTRs are read and freed up front, whatever in_state is, so none is
                // left allocated.
                string appName = Marshal.PtrToStringBSTR(in_appname);
                Marshal.FreeBSTR(in_appname);
                string appCommandLine = Marshal.PtrToStringBSTR(in_appcl);
                Marshal.FreeBSTR(in_appcl);

                string activeProfileName = Marshal.PtrToStringBSTR(in_profile);
                Marshal.FreeBSTR(in_profile);

                string workingDirectory = Marshal.PtrToStringBSTR(in_wd);
                Marshal.FreeBSTR(in_wd);

                if (in_state)
                {
                    // Trimmed copies are stored, and the run-date key below is built from the same
                    // trimmed values.
                    AppInfo appInfo = new AppInfo();
                    appInfo.path = appName.Trim();
                    appInfo.cmd = appCommandLine.Trim();
                    appInfo.pid = pid;
                    appInfo.work_dir = workingDirectory.Trim();
                    // Stored as a decimal file-time string, which OpenDlg_Load parses back with
                    // Convert.ToInt64 on the next start.
                    appInfo.date = timeStamp.ToFileTime().ToString();

                    // The native list is updated first and then reloaded, so m_recentApp contains
                    // the new entry before rows are rebuilt.
                    AddRecentApplication(ref appInfo);

                    ReloadRecentApps();

                    // Overwrites or adds the run time under the path+cmd+work_dir key. A relaunch
                    // of the same entry updates the date on its existing row instead of adding a
                    // row.
                    if (m_appRunDate.ContainsKey(appInfo.path + appInfo.cmd + appInfo.work_dir))
                    {
                        m_appRunDate[appInfo.path + appInfo.cmd + appInfo.work_dir] = timeStamp.ToFileTime();
                    }
                    else
                    {
                        m_appRunDate.Add((appInfo.path + appInfo.cmd + appInfo.work_dir), timeStamp.ToFileTime());
                    }

                }
                // Counted whether or not the launch was recorded; AppTerminated decrements it.
                m_LaunchedApplicationsCount++;

                AppListUpdate();
                UpdateState();

                // Mode changes in Preferences are blocked while any profiled application runs.
                Preferences.VTuneModeChangeAllowed = false;
            }
        }

        // Number of profiled applications running now.
        private int m_LaunchedApplicationsCount = 0;

        /// <summary>
        /// Callback for LauncherExit API
        /// </summary>
        /// <param name="in_appname">Name of application</param>
        /// <param name="in_appcl">Command line</param>
        /// <param name="in_wd">Working directory</param>
        /// <param name="pid">Process PID</param>
        /// <param name="in_profile">Active profile</param>
        /// <param name="in_domains">Domains used by the application</param>
        public void AppTerminated(IntPtr in_appname, IntPtr in_appcl, IntPtr in_wd, uint pid, IntPtr in_profile, IntPtr in_domains)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke_ex(m_fnAppTerminated, new object[] { in_appname, in_appcl, in_wd, pid, in_profile, in_domains });
                return;
            }
            lock (m_GUIAccessLock)
            {
                // As in AppLaunched, every BSTR is read and freed whether or not its value is used
                // afterwards.
                string appName = Marshal.PtrToStringBSTR(in_appname);
                Marshal.FreeBSTR(in_appname);
                string appCommandLine = Marshal.PtrToStringBSTR(in_appcl);
                Marshal.FreeBSTR(in_appcl);

                string activeProfileName = Marshal.PtrToStringBSTR(in_profile);
                Marshal.FreeBSTR(in_profile);

                string domains = Marshal.PtrToStringBSTR(in_domains);
                Marshal.FreeBSTR(in_domains);

                string workingDirectory = Marshal.PtrToStringBSTR(in_wd);
                Marshal.FreeBSTR(in_wd);

                // The terminating application's domains are merged into the XML, with
                // in_addOrDelete set to true.
                SetAllDomainsToXml(domains, true);

                // Never goes below zero: a termination arriving while the count is 0 leaves it at
                // 0.
                if (m_LaunchedApplicationsCount > 0) m_LaunchedApplicationsCount--;
                
                // Mode changes are allowed again only when the count is back to 0. For example,
                // two launches and one termination leave 1 and keep them blocked.
                Preferences.VTuneModeChangeAllowed = (0 == m_LaunchedApplicationsCount);
                
                UpdateState();
            }
        }

        public void OnPreferencesChanged()
        {
            UpdateState();
        }

        public void ProfilesUpdated()
        {
            if (this.InvokeRequired)
            {
                BeginInvoke_ex(m_fnProfilesUpdated, new object[] { });
                return;
            }
            lock (m_GUIAccessLock)
            {
                // Reloads recent apps from native code and merges them into the visible list.
                AppListUpdate();
            }
        }

        public void AppDomainsRegistered(uint pid, IntPtr in_domains)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke_ex(m_fnAppDomainsRegistered, new object[] { pid, in_domains });
                return;
            }
            lock (m_GUIAccessLock)
            {
                // The BSTR is read and freed before any filtering.
                string domains = Marshal.PtrToStringBSTR(in_domains);
                Marshal.FreeBSTR(in_domains);

                // CommonDomainFunc filters the reported domains against strMetricDomainPrefix,
                // then removes hardcoded domains from the result.
                List<string> myList = m_domainsHelper.FilterDomensList(domains, strMetricDomainPrefix, false);
                m_domainsHelper.RemoveHardcodedDomains(ref myList);
                string metricOnlyDomains = "";
                // The survivors are joined with commas and no spaces; for example ["metric.a",
                // "metric.b"] gives "metric.a,metric.b", and an empty list gives "".
                for (int i = 0; i < myList.Count; i++)
                {
                    if (metricOnlyDomains.Length != 0)
                    {
                        metricOnlyDomains += ",";
                    }
                    metricOnlyDomains += myList[i];
                }
                // Nothing is sent to native code when no domain survives the filtering.
                if (metricOnlyDomains.Length != 0)
                {
                    EditCurrentDomains(metricOnlyDomains);
                }
                // A visible profile dialog receives the domains directly. Otherwise the joined
                // string is removed from invisible_domains, but only if it is listed there whole.
                if (m_profileNewDial != null && m_profileNewDial.Visible)
                {
                    m_profileNewDial.UpdateDomainsOnForm(metricOnlyDomains);
                }
                else
                {
                    if (invisible_domains.Contains(metricOnlyDomains))
                    {
                        invisible_domains.Remove(metricOnlyDomains);
                    }
                }
            }
        }

        /// <summary>
        /// Fire-and-forget post to the UI thread. BeginInvoke throws when the window handle does
        /// not exist yet or is already gone, for example during teardown; such calls are dropped
        /// silently.
        /// </summary>
        private void BeginInvoke_ex(System.Delegate method, params object[] args)
        {
            try
            {
                BeginInvoke(method, args);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Synchronous variant: the caller waits until the delegate has run on the UI thread, so it
        /// may clear or reuse its arguments afterwards. Failures are dropped in the same way.
        /// </summary>
        private void Invoke_ex(System.Delegate method, params object[] args)
        {
            try
            {
                Invoke(method, args);
            }
            catch (Exception) { }
        }


        /// <summary>
        /// Draws columns headers for list view
        /// </summary>
        private void AppList_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void LogShow()
        {
            // On modeless first show
            m_logDial.Show();
            // Cover a situation when exception is thrown on showing LogDialog. See Redmine #81
            m_logDial.Show();
            // end
            if (m_logDial.CanFocus)
            {
                m_logDial.Focus();
            }
        }

        /// <summary>
        /// Shows dialog to write log
        /// </summary>
        private void logMenuItem_Click(object sender, EventArgs e)
        {
            LogShow();
        }

        /// <summary>
        /// Exit form closing command
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExitMenuItem_Click(object sender, EventArgs e)
        {
            // The order matters here: the last command and folders are saved, instrumentation is
            // switched off, and only then is the native exit signaled.
            lock (m_GUIAccessLock)
            {
                CheckCmdAndSave();

                OnGlobalInstrumentationUpdated(false);

                OnExitEvent();
            }
        }

        /// <summary>
        /// Shows preferences dialog
        /// </summary>
        private void PrefMenuItem_Click(object sender, EventArgs e)
        {           
            // Preferences receives the current instrumentation state, whether tracing is disabled,
            // and whether the optional tool is available.
            Preferences.PreferencesShow(m_IsGlobalInstrumentationEnabled, TracingType.enumTracingDisabled == m_TracingMode, g_VTuneLightAvailable);
        }

        /// <summary>
        /// All native callbacks are set to null first, so no handler can fire into a closing form.
        /// The code then hides the tray icon, updates tasks, removes autorun and signals the native
        /// exit.
        /// </summary>
        private void OpenDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            lock (m_GUIAccessLock)
            {
                ShowMessageCallback(null);
                ShowErrorCallback(null);
                ShowInstrumentationStateCallback(null);
                ExitCallback(null);
                AppLaunchedCallback(null);
                AppTerminatedCallback(null);
                ProfilesUpdatedCallback(null);
                AppDomainsRegisteredCallback(null);
                // Hidden explicitly, so the icon does not linger in the tray after the process
                // exits.
                notifyGPAIcon.Visible = false;

                SetTasks(System.Environment.UserName);
                DeleteMonitorAutoRun();

                OnExitEvent();

                // Stops the endless store-app refresh loop started in EnableMetroAppLauncher; only
                // the Win8 layout starts it.
                if (m_IsWin8 && m_AppListUpdater != null)
                {
                    m_AppListUpdater.Abort();
                    m_AppListUpdater = null;
                }
            }
        }

        /// <summary>
        /// True only for an NT platform with major version 6 and minor 2 or higher: 6.1 gives
        /// false, while 6.2 and 6.3 give true.
        /// </summary>
        private bool IsWin8(OperatingSystem os)
        {
            if (os.Platform == PlatformID.Win32NT && 6 == os.Version.Major && os.Version.Minor >= 2)
            {
                return true;
            }
            return false;
        }

        private void AppList_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                lock (m_GUIAccessLock)
                {
                    // A right click shows the help menu at the cursor. The rest of the handler
                    // deals with a left click on the remove column of the selected row.
                    if (e.Button == MouseButtons.Right)
                    {
                        HelpContextMenu.Show((Control)sender, e.X, e.Y);
                    }

                    m_IsContextMenuShow = false;
                    if (sender is ListView && ((ListView)sender).SelectedItems.Count > 0)
                    {
                        // Remove application form the recent app list
                        if (e.Button == MouseButtons.Left)
                        {
                            if (((ListView)sender).SelectedItems[0].SubItems.Count >= 3 && null != ((ListView)sender).SelectedItems[0].SubItems[3])
                            {
                                // The click must fall inside the bounds of the selected row's
                                // remove cell; clicks elsewhere on the row only select it.
                                if (((ListView)sender).SelectedItems[0].SubItems[(int)AppListColumnsOrder.Chest].Bounds.Left <= e.X
                                    && ((ListView)sender).SelectedItems[0].SubItems[(int)AppListColumnsOrder.Chest].Bounds.Right >= e.X
                                    && ((ListView)sender).SelectedItems[0].SubItems[(int)AppListColumnsOrder.Chest].Bounds.Top <= e.Y
                                    && ((ListView)sender).SelectedItems[0].SubItems[(int)AppListColumnsOrder.Chest].Bounds.Bottom >= e.Y)
                                {
                                    // Nested lock on the same object, which is reentrant for this
                                    // thread.
                                    lock (m_GUIAccessLock)
                                    {
                                        ListView list = (ListView)sender;
                                        ListViewItem item = list.SelectedItems[0];
                                        AppInfo appInfo;
                                        // The entry's identity is rebuilt from the row: sub-item
                                        // 0's tag holds the path, sub-item 1's text the command
                                        // line and its tag the working folder. The date and pid
                                        // are not needed for removal.
                                        appInfo.path = (string)item.SubItems[0].Tag;
                                        appInfo.cmd = item.SubItems[(int)AppListColumnsOrder.CommandLine].Text;
                                        appInfo.work_dir = (string)item.SubItems[(int)AppListColumnsOrder.CommandLine].Tag;
                                        appInfo.date = "";
                                        appInfo.pid = 0;
                                        // After native removal, the text boxes are cleared, the
                                        // run-date entry is dropped, and the list is re-merged,
                                        // which removes the row.
                                        RemoveRecentApplication(ref appInfo);

                                        work_dir_text.Text = "";
                                        cmd_dir_text.Text = "";

                                        if (m_appRunDate.ContainsKey(appInfo.path + appInfo.cmd + appInfo.work_dir))
                                        {
                                            m_appRunDate.Remove(appInfo.path + appInfo.cmd + appInfo.work_dir);
                                        }

                                        AppListUpdate();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure here is shown as a balloon instead of an error dialog.
                InternalShowMessageInBalloon(ex.Message);
            }
        }

        /// <summary>
        /// Shows main window
        /// </summary>
        private void MainFormShow()
        {
                // Three cases: a hidden window is shown, put in the taskbar and restored; a
                // minimized one is restored; a visible one is brought to the front.
                if (!this.Visible)
                {
                    Show();
                    ShowInTaskbar = true;
                    WindowState = FormWindowState.Normal;
                }
                else if (WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                }
                else
                {
                    Activate();
                }

                if (!m_IsWin8 && tabPage_NewUIApps == tabControl_Application.SelectedTab)
                {
                    lock (m_GUIAccessLock)
                    {
                        MetroAppListUpdate();
                    }
                }
          
        }

        /// <summary>
        /// Shows main window
        /// </summary>
        private void notifyGPAIcon_DoubleClick(object sender, EventArgs e)
        {
            // Stops the pending single-click timer so the tray menu does not open as well.
            timer_Click.Stop();
            // A double click with Ctrl pressed does not show the GPA Monitor GUI
            if (Control.ModifierKeys != Keys.Control)
            {
                MainFormShow();
            }
        }

        private void btn_work_dir_Click(object sender, EventArgs e)
        {
            try
            {
                lock (m_GUIAccessLock)
                {
                    // Preselects the current folder in the browser. If the text is not a folder,
                    // double quotes are stripped from the text box itself and the check is
                    // repeated.
                    if (Directory.Exists(work_dir_text.Text.Trim()))
                    {
                        fbdWorkingFolder.SelectedPath = work_dir_text.Text.Trim();
                    }
                    else
                    {
                        work_dir_text.Text = work_dir_text.Text.Replace("\"", "");
                        if (Directory.Exists(work_dir_text.Text.Trim()))
                        {
                            fbdWorkingFolder.SelectedPath = work_dir_text.Text.Trim();
                        }
                    }
                    if (DialogResult.OK == fbdWorkingFolder.ShowDialog(this))
                    {
                        work_dir_text.Text = fbdWorkingFolder.SelectedPath;
                        // Reselects every row whose command line and working folder now match the
                        // text boxes; when none match, nothing stays selected.
                        AppList.SelectedItems.Clear();

                        foreach (ListViewItem app in AppList.Items)
                        {
                            if ((app.SubItems[(int)AppListColumnsOrder.CommandLine].Text == cmd_dir_text.Text.Trim())
                                && ((string)app.SubItems[(int)AppListColumnsOrder.CommandLine].Tag == work_dir_text.Text.Trim()))
                            {
                                app.Selected = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GT.ErrorReportDialog dlg = new GT.ErrorReportDialog(new GT.ManagedException(ex), false);
                dlg.ShowErrorDialog(this);
            }
        }

        private void btn_cmd_Click(object sender, EventArgs e)
        {
            try
            {
                lock (m_GUIAccessLock)
                {
                    string AppName = "";
                    string CmdLine = "";
                    // Only the resolved application path is used here: its folder becomes the
                    // dialog's start folder.
                    ParseCommandLine(cmd_dir_text.Text, work_dir_text.Text, ref AppName, ref CmdLine);
                    string buffer = "";
                    try
                    {
                        // GetDirectoryName throws on malformed paths, which leaves buffer empty.
                        // For a root path it returns null, which also fails the check below, so
                        // the documents folder is used.
                        buffer = Path.GetDirectoryName(AppName);
                    }
                    catch (Exception) { }
                    if (buffer != "" && Directory.Exists(buffer))
                    {
                        ofdApplication.InitialDirectory = Path.GetDirectoryName(AppName);
                    }
                    else
                    {
                        ofdApplication.InitialDirectory = GT.Utility.GetIGPADocsPath(true);
                    }
                    if (DialogResult.OK == ofdApplication.ShowDialog(this))
                    {
                        // The chosen file is quoted so a path with spaces parses as one token, and
                        // its folder becomes the working folder.
                        cmd_dir_text.Text = '"' + ofdApplication.FileNames[0] + '"';
                        work_dir_text.Text = Path.GetDirectoryName(ofdApplication.FileNames[0]);
                        AppList.SelectedItems.Clear();

                        foreach (ListViewItem app in AppList.Items)
                        {
                            if ((app.SubItems[(int)AppListColumnsOrder.CommandLine].Text == cmd_dir_text.Text.Trim())
                                && ((string)app.SubItems[(int)AppListColumnsOrder.CommandLine].Tag == work_dir_text.Text.Trim()))
                            {
                                app.Selected = true;
                            }
                        }

                        btn_run.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                GT.ErrorReportDialog dlg = new GT.ErrorReportDialog(new GT.ManagedException(ex), false);
                dlg.ShowErrorDialog(this);
            }
        }

        /// <summary>
        /// Assign new state for monitor to application
        /// </summary>
        /// <param name="in_state">New instrumentation state</param>
        private void SetInstrumentationState(bool in_state)
        {
            // Only a real change touches the icon and the About window, so repeated identical
            // notifications cost nothing.
            lock (m_GUIAccessLock)
            {
                if (this.IsGlobalInstrumentationEnabled != in_state)
                {
                    m_IsGlobalInstrumentationEnabled = in_state;
                    // Colored icon while instrumentation is on, gray while it is off.
                    notifyGPAIcon.Icon = in_state ? Resources._default : Resources.monitor_gray;
                    if (null != m_aboutDial && m_aboutDial.Visible)
                    {
                        m_aboutDial.setGlobalInstrState(this.IsGlobalInstrumentationEnabled);
                        m_aboutDial.updateAboutDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Builds tray tooltip text of fewer than in_max_len characters: an optional title line,
        /// then the server address, requested with the remaining length.
        /// </summary>
        private string CreateTextForTooltip(bool in_is_title, int in_max_len)
        {
            string mess = "";
            string retText = "";
            // Add title to the message
            if (in_is_title)
            {
                mess = m_Title + "\n";
            }
            // mess length less max length
            if (mess.Length < in_max_len)
            {
                // With the title and 64, title plus newline take 19 characters, so the address is
                // requested with 45 and kept only if it is shorter than 45.
                retText += mess;
                IntPtr ptr = PrintServerAddress(true, in_max_len - retText.Length);
                mess = Marshal.PtrToStringBSTR(ptr);
                Marshal.FreeBSTR(ptr);
                // Add address, if it is not empty string
                if (mess.Length < in_max_len - retText.Length)
                {
                    retText += mess;
                }
            }
            else
            {
                // Fallback used when the title line alone already reaches the limit.
                retText = "GPA Monitor\n";
            }
            return retText;
        }

        private void OpenDlg_Shown(object sender, EventArgs e)
        {
            // A limit of 64 with strict less-than checks keeps the text at 63 characters or fewer,
            // which NotifyIcon.Text requires.
            notifyGPAIcon.Text = CreateTextForTooltip(false, 64);
            // The first balloon also starts m_MessageTimer, whose first tick signals
            // loadedEventWaitHandle.
            InternalShowMessageInBalloon(notifyGPAIcon.Text);
            if (m_IsFirstShow)
            {
                // The form exists to host the tray icon, so the first Shown hides it. Later shows
                // through MainFormShow keep it up.
                this.Hide();
                m_IsFirstShow = false;
            }
        }

        /// <summary>
        /// Reads DLL, passes delegates and create/updates template
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenDlg_Load(object sender, EventArgs e)
        {
            // Startup runs under m_GUIAccessLock. Native callbacks arriving meanwhile are
            // re-posted to the UI thread and run only after this handler returns.
            lock (m_GUIAccessLock)
            {
                CheckIfSupportedPlatform();
                gpautils1.DriverBlacklistChecker DBC = new gpautils1.DriverBlacklistChecker();
                // A blacklisted driver only produces a dialog; startup goes on afterwards.
                if (DBC.IsDriverBlacklisted(true))
                {
                    using (gpautils1.DriverBlacklistedDialog dlg = new gpautils1.DriverBlacklistedDialog()) { dlg.ShowDialog(); };
                }


                InitDDInfo();

                // Check for pre-production silicon only if not in test mode.  We don't want GUI asking questions during tests.
                if (NotifyIfRunningOnPreProductionSilicon())
                {
                    // Runs only on pre-release platforms. It may ask for a restart or end the
                    // application.
                    EnsureHSWWorkaroundIsEnabled();
                }

                // One timestamp stamps every recent entry that has no saved date.
                DateTime timeStamp = DateTime.Now;

                // Set up handlers to be called by GPA MonitorGUI.
                m_fnShowMessage = ShowMessage;
                m_fnShowError = ShowError;
                m_fnShowInstrumentationState = ShowInstrumentationState;
                m_fnExit = Exit;
                m_fnAppLaunched = AppLaunched;
                m_fnAppTerminated = AppTerminated;
                m_fnProfilesUpdated = ProfilesUpdated;
                m_fnAppDomainsRegistered = AppDomainsRegistered;

                // Registration follows the field assignments, so each delegate passed to native
                // code stays referenced by a field for the form's lifetime.
                ShowMessageCallback(m_fnShowMessage);
                ShowErrorCallback(m_fnShowError);
                ShowInstrumentationStateCallback(m_fnShowInstrumentationState);
                ExitCallback(m_fnExit);

                AppLaunchedCallback(m_fnAppLaunched);
                AppTerminatedCallback(m_fnAppTerminated);
                ProfilesUpdatedCallback(m_fnProfilesUpdated);
                AppDomainsRegisteredCallback(m_fnAppDomainsRegistered);

                m_logDial.SetHeaderOfLog("Intel® GPA Monitor " + GT.Utility.GetIGPAVersion() + "\r\n" + m_TitleForLog);
                // Order: metric lists first, then the native XML load, then HackMonitorConfig,
                // which patches the file and has native code reload it.
                InitMetricLists();
                LoadXml();
                HackMonitorConfig();
                
                // Initialization of global instrumentation.
                // Returns false in any error.  The error messages will be logged for the user.
                if (!Open())
                {
                    // If Open fails, the form is closed and the message loop ended before anything
                    // else is set up.
                    Exit();

                    Application.Exit();
                    return;
                }
                else
                {
                    Preferences.VTuneLightEnabled = g_VTuneLightAvailable;
                    UpdateHUDMetrics();
                    UpdateHotKeys();
                    // Config-creation mode stops here, once HUD metrics and hot keys have been
                    // written.
                    if (m_IsCreateConfigEnabled)
                    {
                        Exit();
                        Application.Exit();
                        return;
                    }

                    FillOldCustomDomainsList();

                    // Pushes the field's current instrumentation state to native code.
                    OnGlobalInstrumentationUpdated(m_IsGlobalInstrumentationEnabled);
            
                    ProfileNameList_Initialize();

                    SetAllTasks();

                    ReloadRecentApps();

                    try
                    {
                        // Rebuilds run dates from the stored file-time strings; an entry with an
                        // empty date gets the startup time. A duplicate key (same path, command
                        // line and folder twice) or a non-numeric date throws and skips the
                        // remaining entries. Outside test mode, message 50009 is then shown.
                        foreach (AppInfo app in m_recentApp)
                        {
                            if (app.date != "")
                            {
                                m_appRunDate.Add(app.path + app.cmd + app.work_dir, Convert.ToInt64(app.date));
                            }
                            else
                            {
                                m_appRunDate.Add(app.path + app.cmd + app.work_dir, timeStamp.ToFileTime());
                            }
                        }
                    }
                    catch (System.Exception exp)
                    {
                        if (!s_testMode)
                        {
                            ShowFormatErrorMessage(50009, MessageBoxIcon.Error, exp.Message);
                        }
                    }

                    AppListUpdate();
                    // Called with nulls only to refresh the Run button. cmd_dir_text is not
                    // focused, so no rows are reselected.
                    cmd_dir_text_TextChanged(null, null);
                    // Restores the last command line, folder, latest path and prompt flags after
                    // the list is built, so a saved command can select its row.
                    ReadAndSetAddtionalInfo();

                    AppList.ListViewItemSorter = m_ListViewComparer;
                    listView_NewUIApps.ListViewItemSorter = m_MetroListViewComparer;
                }
            }

            // Test mode: launches s_test_app_path automatically once startup has finished.
            if (OpenDlg.s_testMode)
            {
                if (OpenDlg.s_test_app_path != "" && File.Exists(OpenDlg.s_test_app_path))
                {
                    // A path with a separator yields its own folder unless s_test_app_workdir is
                    // given; a bare name is resolved against the current directory.
                    int pos = OpenDlg.s_test_app_path.LastIndexOfAny(new char[] { '\\', '/' });
                    if (pos != -1)
                    {
                        string workdir_path = OpenDlg.s_test_app_workdir;
                        if (workdir_path.Length == 0)
                        {
                            // Example: C:\t\a.exe with no working folder gives C:\t.
                            workdir_path = OpenDlg.s_test_app_path.Substring(0, pos);
                        }
                        workdir_path = workdir_path.Replace("\"", "");
                        if (Directory.Exists(workdir_path))
                        {
                            work_dir_text.Text = workdir_path;
                        }
                        else
                        {
                            // A working folder that does not exist cancels the automatic launch.
                            return;
                        }
                    }
                    else
                    {
                        work_dir_text.Text = Directory.GetCurrentDirectory();
                        OpenDlg.s_test_app_path = Directory.GetCurrentDirectory() + "\\" + OpenDlg.s_test_app_path;
                    }
                    string tmpParametersString = OpenDlg.s_test_app_param.Replace("\"", "");
                    // Example: path C:\t\a.exe with parameters -x "y" gives "C:\t\a.exe" -x y.
                    cmd_dir_text.Text = "\"" + OpenDlg.s_test_app_path + "\" " + tmpParametersString;
                    // btn_run_Click then parses the text box exactly as for a user click.
                    btn_run_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Updates old custom domains list
        /// </summary>
        private void FillOldCustomDomainsList()
        {
            // Reads and frees the native string. It is split on commas with empty items skipped,
            // so "a,,b," yields a and b, and the items are appended to the static list rather than
            // replacing it.
            IntPtr domainsPtr = GetRecentDomains();
            string customDomains = Marshal.PtrToStringBSTR(domainsPtr);
            Marshal.FreeBSTR(domainsPtr);

            if (customDomains.Length != 0)
            {
                char[] charArrayToSeparate = { ',' };
                string[] customDomainList = customDomains.Split(charArrayToSeparate);

                foreach (string domain in customDomainList)
                {
                    if (domain.Length != 0)
                    {
                        m_customDomains.Add(domain);
                    }
                }

            }
        }

        /// <summary>
        /// Initializes the list of profiles on MainForm during launching GPA Monitor GUI
        /// </summary>
        private void ProfileNameList_Initialize()
        {
            // The active name is stored before the combo box is filled, so the selection loop
            // below can find it.
            IntPtr profileNamePtr = LoadActiveProfileName();
            string profileName = Marshal.PtrToStringBSTR(profileNamePtr);
            Marshal.FreeBSTR(profileNamePtr);
            
            m_activeProfileName = profileName;

            IntPtr stringPtr = GetProfilesNamesForMainForm();
            string profileNames = Marshal.PtrToStringBSTR(stringPtr);
            Marshal.FreeBSTR(stringPtr);

            string str = profileNames;
            char[] charArrayToSeparate = { ',' };
            // Split on commas with empty names skipped. The combo box is Sorted, so positions come
            // from IndexOf after insertion.
            string[] result = str.Split(charArrayToSeparate);

            foreach (string n in result)
            {
                if (n.Length != 0)
                {
                    combo_box_profile.Items.Add(n);
                }
            }

            foreach (string n in combo_box_profile.Items)
            {
                if (n == m_activeProfileName)
                {
                    // Setting SelectedIndex raises combo_box_profile_SelectedIndexChanged, which
                    // writes the active profile back to native code.
                    combo_box_profile.SelectedIndex = combo_box_profile.Items.IndexOf(n);
                    break;
                }
            }
            // When the active name is unknown or missing, the first profile in sorted order is
            // chosen.
            if (combo_box_profile.SelectedIndex == -1 && combo_box_profile.Items.Count > 0)
            {
                combo_box_profile.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// Updates the list of profiles on MainForm 
        /// </summary>
        private void ProfileNameList_Update()
        {
            // Called back by ProfilesDlg. Unlike the initializer, it leaves nothing selected when
            // the active name is not among the new names.
            combo_box_profile.Items.Clear();

            foreach (String n in m_profileNames)
            {
                combo_box_profile.Items.Add(n);
            }

            foreach (string n in combo_box_profile.Items)
            {
                if (n == m_activeProfileName)
                {
                    combo_box_profile.SelectedIndex = combo_box_profile.Items.IndexOf(n);
                    break;
                }
            }
        }

        /// <summary>
        /// Setting the same value does nothing. A change is forwarded to the profile dialog if one
        /// exists, visible or not, and to the registry flag, which is true exactly for
        /// enumTracingDisabled.
        /// </summary>
        public TracingType TracingMode
        {
            get
            {
                return m_TracingMode;
            }
            set
            {
                if (m_TracingMode != value)
                {
                    m_TracingMode = value;

                    if (m_profileNewDial != null)
                    {
                        m_profileNewDial.updateFormDueToTAL(m_TracingMode);
                    }

                    SetDisableTracingRegistryKey((TracingType.enumTracingDisabled == (m_TracingMode)));
                }
            }
        }

        /// <summary>
        /// Obtains a list of supported metrics and a list of chosen (preset) metrics from an hpp-file
        /// </summary>
        private void InitMetricLists()
        {
            // The callback collects supported metrics during the call, and they are published to
            // ProfilesDlg. The default preset URIs are then resolved against them.
            List<MetricInfo> SupportedMetricList = new List<MetricInfo>();
            EnumSupportedMetrics(
                delegate(string uri, string name, string desc, string units, string group, int mtype)
                {
                    MetricInfo info;
                    info.uri = uri;
                    info.name = name;
                    info.desc = desc;
                    info.units = units;
                    info.mtype = (METRIC_TYPE)(mtype);
                    info.group = group;
                    SupportedMetricList.Add(info);
                }
                );

            ProfilesDlg.m_supportedMetrics = SupportedMetricList.ToArray();


            List<MetricInfo> PresetMetricList = new List<MetricInfo>();
            List<String> PresetMetricsURI = new List<String>();
            // Each callback call contributes four URIs, in parameter order.
            GetDefaultPreset(delegate(string uri0, string uri1, string uri2, string uri3)
            {
                PresetMetricsURI.Add(uri0);
                PresetMetricsURI.Add(uri1);
                PresetMetricsURI.Add(uri2);
                PresetMetricsURI.Add(uri3);
            }
            );

            MetricInfo mi;
            // Unknown URIs are dropped, and known ones keep only their URI and name. For example,
            // a preset of a, b, c, d where a and c are supported gives [a, c]. mi is a struct, so
            // each Add stores a copy.
            foreach (String m in PresetMetricsURI)
            {
                mi.units = "";
                mi.desc = "";
                mi.uri = m;
                mi.name = "";
                mi.mtype = METRIC_TYPE.MT_UNFILTERED;
                mi.group = "";

                foreach (MetricInfo attr in SupportedMetricList)
                {
                    if (attr.uri == m)
                    {
                        mi.name = attr.name;
                        PresetMetricList.Add(mi);
                        break;
                    }
                }
            }

            m_presetMetrics = PresetMetricList.ToArray();
        }
  
        /// <summary>
        /// Patches the saved MonitorConfig.xml, then has native code reload it and update app
        /// settings and profiles. It does nothing when the file is absent.
        /// </summary>
        private void HackMonitorConfig()
        {
            GT.CommonSettings s = new GT.CommonSettings();
            string configFilePath = s.GetDataDirectory();
            configFilePath += "\\MonitorConfig.xml";
            if (File.Exists(configFilePath))
            {
                XmlDocument in_xmlDoc = new XmlDocument();

                in_xmlDoc.Load(configFilePath);
                HackGPASamplePath(in_xmlDoc);
                HackHUDMetricList(in_xmlDoc);
                HackDomains(in_xmlDoc);

                // Saved before LoadXml, so the native reload sees the patched content.
                in_xmlDoc.Save(configFilePath);

                LoadXml();
                UpdateAppSettings();
                UpdateProfilesListAfterUpgrade();
            }
        }

        private void HackDomains(XmlDocument in_xmlDoc)
        {
            try
            {
                //  <available_domains>default,igpa,frame,platform,ocl,dx,css</available_domains>
                XmlNode domainsCodeNode = in_xmlDoc.SelectSingleNode("/MonitorConfig/available_domains");
                // The available_domains text is replaced by the native rewrite of its old value.
                if (domainsCodeNode != null)
                {
                    string domains = domainsCodeNode.InnerText;
                    string newDomains = "";
                    // it updates all domains/subdomains/DISABLED/APIFunknown in xml and updates metrics for new profiles in xml
                    IntPtr domainsPtr = HackAllDomains(domains);
                    string buffer = Marshal.PtrToStringBSTR(domainsPtr);
                    Marshal.FreeBSTR(domainsPtr);
                    newDomains = buffer;
                    domainsCodeNode.InnerText = newDomains;
                }

                // fix all domain's settings for TestAssistant
                XmlNodeList domainNodeList = in_xmlDoc.SelectNodes("/MonitorConfig/NativeCapture/TASettings");
                // For each TASettings node, the last DXAPPMETRICS and INT_DATA_LEVEL children win,
                // and a missing one passes an empty string. The computed value is written into
                // every DOMAIN_ENABLING child of that node.
                if (domainNodeList.Count > 0)
                {
                    for (int i = 0; i < domainNodeList.Count; i++)
                    {
                        XmlNode node = domainNodeList.Item(i);
                        XmlNodeList itemList = node.ChildNodes;
                        String metricDomain = "";
                        String dataLevel = "";
                        for (int j = 0; j < itemList.Count; j++)
                        {
                            XmlNode item = itemList.Item(j);
                            if (item.Name == "DXAPPMETRICS")
                            {
                                metricDomain = item.InnerText;
                            }
                            if (item.Name == "INT_DATA_LEVEL")
                            {
                                dataLevel = item.InnerText;
                            }
                        }
                        IntPtr enablingStringPtr = HackDomainEnabling(metricDomain, dataLevel);
                        string enablingString = Marshal.PtrToStringBSTR(enablingStringPtr);
                        Marshal.FreeBSTR(enablingStringPtr);
                        string newEnablingString = enablingString;

                        for (int j = 0; j < itemList.Count; j++)
                        {
                            XmlNode item = itemList.Item(j);
                            if (item.Name == "DOMAIN_ENABLING")
                            {
                                item.InnerText = newEnablingString;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any XML or native failure stops the remaining patches in this method, but the
                // caller still saves the document.
                if (!s_testMode)
                {
                    ShowErrorMessage(51006, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Rewrites sample entries whose path is a bare file name into absolute paths under the
        /// installation directory, which must end with a separator.
        /// </summary>
        private void HackGPASamplePath(XmlDocument in_xmlDoc)
        {
            GT.CommonSettings s = new GT.CommonSettings();
            string installFolder = s.GetInstallationDirectory();

            XmlNodeList appList = in_xmlDoc.GetElementsByTagName("apps");
            foreach (XmlNode root in appList)
            {
                XmlNodeList settings = root.ChildNodes;
                foreach (XmlNode item in settings)
                {
                    if (item.Name == "path")
                    {
                        string path = item.InnerText.ToString();
                        path = path.Trim();
                        // Example with C:\X\ as installFolder: the path becomes
                        // C:\X\gpasample.exe, an empty commandLine becomes "C:\X\gpasample.exe"
                        // with quotes, and an empty workingDirectory becomes C:\X. A non-empty
                        // commandLine or workingDirectory is kept.
                        if (path == "gpasample.exe")
                        {
                            foreach (XmlNode current in root.ChildNodes)
                            {
                                path = current.InnerText.ToString();
                                path = path.Trim();
                                if (current.Name == "path")
                                {
                                    path = installFolder + "gpasample.exe";
                                    current.InnerText = path;
                                }
                                else if (current.Name == "commandLine" && path == "")
                                {
                                    path = "\"" + installFolder + "gpasample.exe\"";
                                    current.InnerText = path;
                                }
                                else if (current.Name == "workingDirectory" && path == "")
                                {
                                    current.InnerText = installFolder.Substring(0, installFolder.Length - 1);
                                }
                            }
                            // Stops scanning this apps element once its path has been handled.
                            break;
                        }
                        else if (path == "CityRacer.exe")
                        {
                            foreach (XmlNode current in root.ChildNodes)
                            {
                                path = current.InnerText.ToString();
                                path = path.Trim();
                                if (current.Name == "path")
                                {
                                    path = installFolder + "sdk\\Samples\\CityRacer\\CityRacer.exe";
                                    current.InnerText = path;
                                }
                                else if (current.Name == "commandLine" && path == "")
                                {
                                    path = "\"" + installFolder + "sdk\\Samples\\CityRacer\\CityRacer.exe\"";
                                    current.InnerText = path;
                                }
                                else if (current.Name == "workingDirectory" && path == "")
                                {
                                    // The trailing separator is dropped, so ...\CityRacer\ becomes
                                    // ...\CityRacer.
                                    string buffer = installFolder + "sdk\\Samples\\CityRacer\\";
                                    current.InnerText = buffer.Substring(0, buffer.Length - 1);
                                }
                            }
                            break;
                        }
                    }
                }
            }
        }

        private void OpenDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Blocks the UI thread until the native monitor thread finishes, after FormClosing has
            // signaled exit.
            Wait();
        }

        /// <summary>
        /// Updates application list
        /// </summary>
        private void AppListUpdate()
        {
            // Builds fresh rows from the native list and hands them to OnUpdateAppList, which
            // merges them into the control.
            ReloadRecentApps();

            List<ListViewItem> AppList = new List<ListViewItem>();
            try
            {
                foreach (AppInfo app in m_recentApp)
                {
                    Icon ico = SystemIcons.Application;
                    if (System.IO.File.Exists(app.path))
                    {
                        // UNC paths, which start with two backslashes, go through the shell call
                        // with this window's handle. The icon is cloned so the native handle can
                        // be destroyed right away.
                        if (app.path.Substring(0, 2) != "\\\\")
                        {
                            ico = System.Drawing.Icon.ExtractAssociatedIcon(System.IO.Path.GetFullPath(@app.path));
                        }
                        else
                        {
                            StringBuilder path = new StringBuilder(app.path);
                            UInt16 index;
                            IntPtr outIcon = ExtractAssociatedIcon(this.Handle, path, out index);
                            Icon ico_tmp = System.Drawing.Icon.FromHandle(outIcon);
                            ico = (Icon)ico_tmp.Clone();
                            DestroyIcon(outIcon);
                        }
                    }
                    // Icons are cached per path+cmd+work_dir key, and an existing key reuses its
                    // image index instead of adding another image.
                    int key = Appiconlist.Images.IndexOfKey(app.path + app.cmd + app.work_dir);
                    if (key < 0)
                    {
                        Appiconlist.Images.Add(app.path + app.cmd + app.work_dir, ico);
                        key = Appiconlist.Images.Count - 1;
                    }

                    string appName = System.IO.Path.GetFileName(app.path);
                    // When the path has no file name, the name is taken from the parsed command
                    // line instead.
                    if (appName == "")
                    {
                        string str = "";
                        ParseCommandLine(app.cmd, app.work_dir, ref appName, ref str);
                        appName = System.IO.Path.GetFileName(appName);
                    }
                    ListViewItem item = new ListViewItem(appName);
                    item.ImageIndex = key;
                    item.SubItems.Add(app.cmd);
                    // Row layout: sub-item 0 holds the name (tag: path), 1 the command line (tag:
                    // working folder), 2 the date text (tag: UTC DateTime, used for sorting), and
                    // 3 an empty remove cell. The item's Tag is the identity key, and its Name is
                    // the command line, which ReadAndSetAddtionalInfo searches by.
                    item.SubItems[0].Tag = (object)app.path;
                    item.SubItems[1].Tag = (object)app.work_dir;

                    // Rows without a recorded run show "<Date run>" and sort as the current time.
                    string strDate = "<Date run>";
                    DateTime dt = DateTime.Now;
                    if (m_appRunDate.ContainsKey(app.path + app.cmd + app.work_dir))
                    {
                        dt = DateTime.FromFileTime(m_appRunDate[app.path + app.cmd + app.work_dir]);
                        strDate = dt.ToLocalTime().ToString();
                    }
                    item.SubItems.Add(strDate);
                    item.SubItems[2].Tag = (object)dt.ToUniversalTime();

                    item.SubItems.Add("");
                    item.Tag = (object)(app.path + app.cmd + app.work_dir);
                    item.Name = app.cmd;
                    AppList.Add(item);
                }

                OnUpdateAppList(AppList);
            }
            catch (Exception ex)
            {
                // Any failure aborts the rebuild before the merge, so the control keeps its old
                // rows and the message goes to a balloon.
                InternalShowMessageInBalloon(ex.Message);
            }
        }

        /// <summary>
        /// Query for redraw application list
        /// </summary>
        /// <param name="in_list">New application list</param>
        private delegate void UpdateAppList(List<ListViewItem> in_list);
        /// <summary>
        /// Merges new rows into the control by key. An existing row keeps its position and
        /// selection and only takes the new date; rows no longer present are removed. The remaining
        /// new rows are appended, the first of them is selected, and the list is sorted.
        /// </summary>
        private void OnUpdateAppList(List<ListViewItem> in_list)
        {
            if (this.InvokeRequired)
            {
                // Invoke rather than BeginInvoke, so the caller continues only after the merge has
                // finished.
                Invoke_ex(new UpdateAppList(OnUpdateAppList), new object[] { in_list });
                return;
            }

            bool found;
            foreach (ListViewItem item in AppList.Items)
            {
                found = false;
                foreach (ListViewItem cur in in_list)
                {
                    if (((string)cur.Tag) == ((string)item.Tag))
                    {
                        in_list.Remove(cur);
                        found = true;
                        item.SubItems[(int)AppListColumnsOrder.DateRun].Text = cur.SubItems[(int)AppListColumnsOrder.DateRun].Text;
                        item.SubItems[(int)AppListColumnsOrder.DateRun].Tag = cur.SubItems[(int)AppListColumnsOrder.DateRun].Tag;
                        break;
                    }
                }
                if (!found)
                {
                    AppList.Items.Remove(item);
                }
            }
            if (in_list.Count > 0)
            {
                AppList.Items.AddRange(in_list.ToArray());
                in_list[0].Selected = true;
            }

            AppList.Sort();
        }

        /// <summary>
        /// Updates metro application list
        /// </summary>
        private void MetroAppListUpdate()
        {
            // Reads and frees the native text before parsing it.
            IntPtr appInfoListPtr = GetMetroAppInfo();
            string appInfoList = Marshal.PtrToStringAuto(appInfoListPtr);
            Marshal.FreeBSTR(appInfoListPtr);

            List<ListViewItem> AppList = new List<ListViewItem>();
            try
            {
                char[] appSeparator = { ';' };
                // Parses the GetMetroAppInfo format. An entry with fewer than four fields throws
                // an index exception, which the catch below reports.
                string[] appInfoParts = appInfoList.Split(appSeparator);

                char[] elementSeparator = { ',' };
                foreach (string appInfo in appInfoParts)
                {
                    string[] appInfoFields = appInfo.Split(elementSeparator);
                    string iconPath = appInfoFields[2];
                    Icon ico = SystemIcons.Application;
                    if (File.Exists(iconPath))
                    {
                        // The logo is drawn onto a LightSeaGreen background of the same size, with
                        // its default transparent color made transparent, and the result is
                        // converted to an icon.
                        Image smallLogoImage = Image.FromFile(iconPath);
                        using (Bitmap bitmap = new Bitmap(smallLogoImage))
                        {
                            Graphics g = Graphics.FromImage(bitmap);
                            g.Clear(Color.LightSeaGreen);
                            using (Bitmap imgLogo = new Bitmap(smallLogoImage))
                            {
                                imgLogo.MakeTransparent();
                                g.DrawImage(imgLogo, 0, 0, bitmap.Width, bitmap.Height);
                                IntPtr hicon = bitmap.GetHicon();
                                ico = System.Drawing.Icon.FromHandle(hicon);
                            }
                        }
                        smallLogoImage.Dispose();
                    }
                    else
                    {
                        // No logo file: a plain 32x32 LightSeaGreen square is used instead.
                        Bitmap bitmap = new Bitmap(32, 32);
                        Graphics g = Graphics.FromImage(bitmap);
                        g.Clear(Color.LightSeaGreen);
                        IntPtr hicon = bitmap.GetHicon();
                        ico = System.Drawing.Icon.FromHandle(hicon);
                        bitmap.Dispose();
                    }
                    // The image list is keyed by icon path. When the key already exists, the newly
                    // made icon is not needed and its handle is destroyed.
                    int key = imageList_NewUIIcons.Images.IndexOfKey(iconPath);
                    if (key < 0)
                    {
                        imageList_NewUIIcons.Images.Add(iconPath, ico);
                        key = imageList_NewUIIcons.Images.Count - 1;
                    }
                    else
                    {
                        DestroyIcon(ico.Handle);
                    }

                    // Columns are name, package full name and version. The package full name also
                    // goes into Tag for merging, and btn_run_Click launches by it.
                    ListViewItem item = new ListViewItem(new string[] { appInfoFields[0], appInfoFields[1], appInfoFields[3] }, key, Color.Empty, Color.Empty, new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204))));
                    item.UseItemStyleForSubItems = false;
                    item.Tag = appInfoFields[1];
                    AppList.Add(item);
                }

                OnUpdateMetroAppList(AppList);
                // Safe to clear: Invoke_ex ran the merge synchronously, and the merge already
                // moved the needed items into the control.
                AppList.Clear();
            }
            catch (Exception ex)
            {
                InternalShowMessageInBalloon(ex.Message);
            }
        }

        /// <summary>
        /// Query for redraw application list
        /// </summary>
        /// <param name="in_list">New application list</param>
        private delegate void UpdateMetroAppList(List<ListViewItem> in_list);
        /// <summary>
        /// Same key merge as OnUpdateAppList, keyed on the package full name in Tag, and existing
        /// rows are left unchanged.
        /// </summary>
        private void OnUpdateMetroAppList(List<ListViewItem> in_list)
        {
            if (this.InvokeRequired)
            {
                Invoke_ex(new UpdateMetroAppList(OnUpdateMetroAppList), new object[] { in_list });
                return;
            }

            bool found;
            foreach (ListViewItem item in listView_NewUIApps.Items)
            {
                found = false;
                foreach (ListViewItem cur in in_list)
                {
                    if (((string)cur.Tag) == ((string)item.Tag))
                    {
                        in_list.Remove(cur);
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    listView_NewUIApps.Items.Remove(item);
                    listView_NewUIApps.Sort();
                }
            }

            if (in_list.Count > 0)
            {
                listView_NewUIApps.Items.AddRange(in_list.ToArray());
                listView_NewUIApps.Sort();
            }
        }

        private delegate void MetroAppListUpdateInThreadCallback();
        /// <summary>
        /// Called from the refresher thread. It re-posts itself to the UI thread and refreshes only
        /// on the Win8 layout with the store tab selected.
        /// </summary>
        private void MetroAppListUpdateInThread()
        {
            if (this.InvokeRequired)
            {
                BeginInvoke_ex(new MetroAppListUpdateInThreadCallback(MetroAppListUpdateInThread), new object[] { });
                return;
            }

            lock (m_GUIAccessLock)
            {
                if (m_IsWin8 && tabPage_NewUIApps == tabControl_Application.SelectedTab)
                {
                    MetroAppListUpdate();
                }
            }
        }

        private Thread m_AppListUpdater;

        /// <summary>
        /// Runs for the form's lifetime; each pass queues a refresh and then sleeps 5 seconds.
        /// </summary>
        private void MetroAppListUpdateProc()
        {
            while(true)
            {
                MetroAppListUpdateInThread();

                // wait for 5 seconds
                System.Threading.Thread.Sleep(5 * 1000);
            }
        }

        private void notifyGPAIcon_MouseMove(object sender, MouseEventArgs e)
        {
            // Rebuilt on hover, so the address shown stays current.
            notifyGPAIcon.Text = CreateTextForTooltip(true, 64);
        }

        private void notifyGPAIcon_BalloonTipClosed(object sender, EventArgs e)
        {
            notifyGPAIcon.Text = CreateTextForTooltip(true, 64);
        }

        private void btn_run_Click(object sender, EventArgs e)
        {
            // The Run button carries DialogResult.Cancel from the designer, and a click assigns
            // that to the form before Click handlers run. Resetting it keeps a modal show from
            // closing.
            DialogResult = DialogResult.None;

            lock (m_GUIAccessLock)
            {
                // Desktop launch on the panel layout or on the desktop tab; store-app launch
                // otherwise.
                if (!m_IsWin8 || tabControl_Application.SelectedTab == tabPage_DesktopApps)
                {
                    string AppName = "";
                    string CmdLine = "";
                    // The arguments are passed in swapped order: CmdLine receives the resolved
                    // executable path and AppName the argument text. This matches OnRunApp's order
                    // of application, command line and folder.
                    ParseCommandLine(cmd_dir_text.Text, work_dir_text.Text, ref CmdLine, ref AppName);
                    if (!Directory.Exists(work_dir_text.Text.Trim()))
                    {
                        // A working folder that does not exist as typed has its double quotes
                        // stripped in the text box before use.
                        work_dir_text.Text = work_dir_text.Text.Replace("\"", "");
                    }
                    OnRunApp(CmdLine, AppName, work_dir_text.Text.Trim());
                }
                else
                {
                    if(listView_NewUIApps.SelectedItems.Count > 0)
                    {
                        string appId = listView_NewUIApps.SelectedItems[0].SubItems[1].Text;
                        LaunchMetroApp(appId);
                        listView_NewUIApps.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Splits a command line into executable and argument text. Leading spaces are trimmed,
        /// then leading tabs. Unescaped double quotes toggle quoting and are dropped, and a
        /// backslash toggles an escape flag. At a blank outside quotes, if the text so far names an
        /// existing file (as is, appended to in_workDir, or after in_workDir plus a backslash), the
        /// rest becomes CmdLine; otherwise the blank is kept and scanning continues. Returns the
        /// split index, or 0 without a split.
        /// </summary>
        private int ParseCommandLine(string in_cmd, string in_workDir, ref string AppName, ref string CmdLine)
        {
            string cmd = in_cmd;
            string path = "";
            int cutAt = 0;
            CmdLine = "";
            cmd = cmd.TrimStart(' ');
            cmd = cmd.TrimStart('\t');
            bool quotes_was_not_found = true;
            bool previous_was_slash = false;
            for (int index = 0; index < cmd.Length; index++)
            {
                if (cmd[index] == '\\')
                {
                    // Two backslashes in a row cancel each other, so only an odd run escapes a
                    // following quote, which is then kept as text.
                    previous_was_slash = !previous_was_slash;
                }
                else
                {
                    // Quoted example: "C:\a b\x.exe" -y keeps the inner blank, drops both quotes,
                    // splits at index 14 and leaves CmdLine as -y.
                    if (cmd[index] == '"' && !previous_was_slash)
                    {
                        previous_was_slash = false;
                        quotes_was_not_found = !quotes_was_not_found;
                        continue;
                    }
                    if ((cmd[index] == ' ') || (cmd[index] == '\t'))
                    {
                        if (quotes_was_not_found)
                        {
                            // Unquoted example: for C:\Program Files\app.exe -x, C:\Program is not
                            // a file at the first blank, so scanning continues. At the second
                            // blank the path exists, so CmdLine is -x and cutAt is 24.
                            if (File.Exists(path) || File.Exists(in_workDir.Trim() + path) ||File.Exists(in_workDir.Trim() + "\\" + path))
                            {
                                CmdLine = cmd.Substring(index + 1, cmd.Length - index - 1);
                                cutAt = index;
                                break;
                            }
                        }
                    }
                    previous_was_slash = false;
                }
                path += cmd[index];
            }
            // Without a direct file match, AppName falls back to the working-folder forms, then to
            // the raw text. CmdLine stays empty when no split happened.
            if (!File.Exists(path))
            {
                if (File.Exists(in_workDir.Trim() + "\\" + path))
                {
                    AppName = in_workDir.Trim() + "\\" + path;
                }
                else if (File.Exists(in_workDir.Trim() + path))
                {
                    AppName = in_workDir.Trim() + path;
                }
                else
                {
                    AppName = path;
                }
            }
            else
            {
                AppName = path;
            }
            return cutAt;
        }

        /// <summary>
        /// Processing ColumnWidthChanging event
        /// </summary>
        private void AppList_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            lock (m_GUIAccessLock)
            {
                // The remove column's width is fixed.
                if (e.ColumnIndex == (int)AppListColumnsOrder.Chest)
                {
                    e.NewWidth = AppList.Columns[e.ColumnIndex].Width;
                    e.Cancel = true;
                }
                else if (AppList.Columns[e.ColumnIndex].Width < 40)
                {
                    // A column that is already narrower than 40 pixels is set back to 40 and the
                    // drag canceled.
                    e.NewWidth = 40;
                    e.Cancel = true;
                }
            }
        }

        private void notifyGPAIcon_MouseClick(object sender, MouseEventArgs e)
        {
            lock (m_GUIAccessLock)
            {
                m_IsContextMenuShow = false;
                if (e.Button == MouseButtons.Left)
                {
                    // Ctrl+left click toggles instrumentation and skips the delayed tray menu.
                    if (Control.ModifierKeys == Keys.Control)
                    {
                        // Use ChangeAutoDetectAppLaunchState to Enable/Disable the monitor, because gpasampleclient or TAL couldn't launch monitor in the session 0
                        Preferences.ChangeAutoDetectAppLaunchState(! m_IsGlobalInstrumentationEnabled);
                        return;
                    }
                    notifyGPAIcon.Text = CreateTextForTooltip(true, 64);
                    // Opens the tray menu after the double-click time, unless a double click stops
                    // the timer first.
                    timer_Click.Start();
                }

                else if (e.Button == MouseButtons.Right)
                {
                    // A right click refreshes the tasks; the NotifyIcon opens its ContextMenuStrip
                    // on its own.
                    SetAllTasks();
                }
            }
        }

        private void ProfilesContextMenu_Opening(object sender, CancelEventArgs e)
        {
            if (!m_IsContextMenuShow)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Gets application name
        /// </summary>
        /// <param name="pid">Process ID</param>
        /// <returns>Process name</returns>
        public string GetAppNameByPid(uint pid)
        {
            string name = "";

            foreach (ListViewItem item in AppList.Items)
            {
                if (item.Tag.ToString() == pid.ToString())
                {
                    name = item.Name;
                    break;
                }
            }

            return name;
        }

        /// <summary>
        /// determines the domainType of the string
        /// </summary>
        /// <param name="str">string with domain name</param>
        /// <returns>domainType</returns>
        public DomainType GetDomainType(string str)
        {
            // Case-sensitive prefix test: "metric.x" gives enumMetricDomain, and anything else
            // gives enumUnknownDomain.
            DomainType domainType = DomainType.enumUnknownDomain;
            if (str.StartsWith(strMetricDomainPrefix))
            {
                domainType = DomainType.enumMetricDomain;
            }
            return domainType;
        }


        /// <summary>
        /// Updates application information when selection field is changed in list view
        /// </summary>
        private void AppList_SelectedIndexChanged(object sender, EventArgs e)
        {
            lock (m_GUIAccessLock)
            {
                m_IsContextMenuShow = false;
                ListView list = (ListView)sender;
                // Skipped while either text box has focus, so text being typed is not overwritten
                // when typing reselects rows through the TextChanged handlers.
                if (list.SelectedItems.Count > 0
                    && list.SelectedItems[0].SubItems.Count > 1
                    && !cmd_dir_text.Focused
                    && !work_dir_text.Focused)
                {
                    string nDir = (string)list.SelectedItems[0].SubItems[(int)AppListColumnsOrder.CommandLine].Tag;
                    // An empty command-line cell falls back to the application-name cell.
                    if (list.SelectedItems[0].SubItems[(int)AppListColumnsOrder.CommandLine].Text != "" && list.SelectedItems[0].SubItems[(int)AppListColumnsOrder.CommandLine].Text != null)
                    {
                        cmd_dir_text.Text = list.SelectedItems[0].SubItems[(int)AppListColumnsOrder.CommandLine].Text;
                    }
                    else
                    {
                        cmd_dir_text.Text = list.SelectedItems[0].SubItems[(int)AppListColumnsOrder.AppName].Text;
                    }
                    work_dir_text.Text = nDir;
                }
            }
        }

        private void ReloadRecentApps()
        {
            lock (m_GUIAccessLock)
            {
                // Reads the count first, then each entry by index. The marshaling mirrors
                // LoadProfilesForApp, including reading the structure back before
                // DestroyStructure.
                uint cnt = OnLoadRecentApplicationList();

                m_recentApp.Clear();
                for (uint i = 0; i < cnt; i++)
                {
                    AppInfo info = new AppInfo();
                    IntPtr in_app_setting = Marshal.AllocCoTaskMem(Marshal.SizeOf(info));
                    Marshal.StructureToPtr(info, in_app_setting, false);

                    OnGetRecentApplication(i, in_app_setting);

                    info = (AppInfo)Marshal.PtrToStructure(in_app_setting, typeof(AppInfo));
                    Marshal.DestroyStructure(in_app_setting, info.GetType());
                    Marshal.FreeCoTaskMem(in_app_setting);
                    m_recentApp.Add(info);
                }
            }
        }

        private void cmd_dir_text_TextChanged(object sender, EventArgs e)
        {
            UpdateState();
            // Only typing reselects rows. Changes made by code (from selection or the browse
            // dialogs) happen while the box is unfocused, which avoids a feedback loop between
            // selection and text.
            if (cmd_dir_text.Focused)
            {
                if(tabControl_Application.SelectedTab == tabPage_DesktopApps)
                {
                    AppList.SelectedItems.Clear();

                    foreach (ListViewItem app in AppList.Items)
                    {
                        if ((app.SubItems[(int)AppListColumnsOrder.CommandLine].Text == cmd_dir_text.Text.Trim())
                            && ((string)app.SubItems[(int)AppListColumnsOrder.CommandLine].Tag == work_dir_text.Text.Trim()))
                        {
                            app.Selected = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Persists the last run context through RememberLastInfo, called from the tray menu's
        /// Exit.
        /// </summary>
        private void CheckCmdAndSave()
        {
            string cmdLine = "";
            string appName = "";
            string latestGIPath = "";

            string dontShowDeletePr = dontShowDeleteProfile ? "true" : "false";
            string dontShowDeleteGr = dontShowDeleteMetricGroup ? "true" : "false";
            string dontShowRewriteGr= dontShowRewriteMetricGroup ? "true" : "false";

            // cmdLine receives the resolved executable path; the arguments are passed in swapped
            // order, as in btn_run_Click.
            ParseCommandLine(cmd_dir_text.Text, work_dir_text.Text, ref cmdLine, ref appName);

            if (Directory.Exists(m_aboutDial.LatestPath))
            {
                latestGIPath = m_aboutDial.LatestPath;
            }

            // The command is remembered only when its executable exists and the working folder
            // exists; otherwise empty strings clear the saved command. The About dialog's path and
            // the three flags are saved either way.
            if (File.Exists(cmdLine.Trim()) && Directory.Exists(work_dir_text.Text.Trim()))
            {
                RememberLastInfo(cmd_dir_text.Text.Trim(), work_dir_text.Text.Trim(), latestGIPath, dontShowDeletePr, dontShowDeleteGr, dontShowRewriteGr);

            }
            else
            {
                RememberLastInfo("", "", latestGIPath, dontShowDeletePr, dontShowDeleteGr, dontShowRewriteGr);
            }
        }

        private void ReadAndSetAddtionalInfo()
        {
            IntPtr curAppInfoPtr = GetAdditionalSettings();
            string curAppInfo = Marshal.PtrToStringBSTR(curAppInfoPtr);
            Marshal.FreeBSTR(curAppInfoPtr);

            string curApp = "";
            string curAppWD = "";
            string globalInstrPath = "";

            string dontShowDelProfile = "";
            string dontShowDelGroup = "";
            string dontShowRewGroup = "";

            // Parse string. The format is:
            //   curAppinfo="path_to_app;work_dir;path_to_file;dontShowDelPro;dontShowDelGr;dontShowRewGr" - last 3 are "true"/"false"
            char[] charArrayToSeparate = { ';' };
            // Example: "C:\a.exe -x;C:\;D:\out;true;false;true" yields the command, the folder,
            // the latest path and flags true, false, true. Missing trailing fields stay empty and
            // read as false.
            string[] result = curAppInfo.Split(charArrayToSeparate);
            if (result.Length > 0)
            {
                curApp = result[0];
            }
            if (result.Length > 1)
            {
                curAppWD = result[1];
            }
            if (result.Length > 2)
            {
                globalInstrPath = result[2];
            }
            if (result.Length > 3) { dontShowDelProfile = result[3]; }
            if (result.Length > 4) { dontShowDelGroup = result[4]; }
            if (result.Length > 5) { dontShowRewGroup = result[5]; }

            dontShowDeleteProfile = (dontShowDelProfile == "true");
            dontShowDeleteMetricGroup = (dontShowDelGroup == "true");
            dontShowRewriteMetricGroup = (dontShowRewGroup == "true");

            // The latest path is restored only if that folder still exists.
            if (Directory.Exists(globalInstrPath))
            {
                m_aboutDial.LatestPath = globalInstrPath;
            }

            string AppName = "";
            string CmdLine = "";
            ParseCommandLine(curApp, work_dir_text.Text, ref AppName, ref CmdLine);
            // Rows are named by command line, so Find by curApp selects the saved row.
            // AppList_SelectedIndexChanged then fills the text boxes from it.
            ListViewItem[] foundItem = AppList.Items.Find(curApp, false);
            if (foundItem.Length > 0)
            {
                foundItem[0].Selected = true;
            }
            else
            {
                // No matching row: the text boxes get the saved command if its executable exists,
                // and the saved folder as well if that exists.
                if (File.Exists(AppName.Trim()))
                {
                    cmd_dir_text.Text = curApp;
                    if (Directory.Exists(curAppWD.Trim()))
                    {
                        work_dir_text.Text = curAppWD;
                    }
                }
            }
        }
        private void ProfilesMenuItem_Click(object sender, EventArgs e)
        {
            ProfilesShow();  
        }

        private void ProfilesShow()
        {
            lock (m_GUIAccessLock)
            {
                // A visible dialog is reused and brought forward. Otherwise a fresh one receives
                // the sorted profiles, the current domains, the shared layout info,
                // ProfileNameList_Update as its refresh callback and the tracing mode.
                if (m_profileNewDial == null || !m_profileNewDial.Visible)
                {
                    List<Profile> profileList = new List<Profile>();
                    profileListComparer profComp = new profileListComparer();
                    LoadProfilesForApp(ref profileList);
                    profileList.Sort(profComp);
                    IntPtr domainsPtr = GetAppDomains();
                    string domains = Marshal.PtrToStringBSTR(domainsPtr);
                    Marshal.FreeBSTR(domainsPtr);
                    m_profileNewDial = new ProfilesDlg(domains, profileList, m_ProfileDlgInfo, ProfileNameList_Update, m_TracingMode);
                }
                m_profileNewDial.Show();
                m_profileNewDial.Focus();
            }
        }

        private void combo_box_profile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on every selection change, including the selections made by code in
            // ProfileNameList_Initialize and ProfileNameList_Update. Native code is told the new
            // profile, then TALmustKnowAboutUpdate is called.
            m_activeProfileName = combo_box_profile.SelectedItem.ToString();
            SetActiveProfile(m_activeProfileName);
            TALmustKnowAboutUpdate();
            if (m_profileNewDial != null && m_profileNewDial.Visible)
            {
                m_profileNewDial.UpdateActiveProfileFromMainForm(m_activeProfileName);
            }
        }

        // Returns true if this is running on a pre-release platform, false otherwise.
        private static bool NotifyIfRunningOnPreProductionSilicon()
        {
            bool wasNotified = false;

            // Check for chips that require opt-in.
            wasNotified = CheckIfPreReleaseSilicon();

            // The warning is suppressed in test mode, but the result is returned either way.
            if ( wasNotified && !s_testMode )
            {
                string title = m_Title;
                string message = "This platform contains a pre-release GPU. Intel® GPA has not been extensively tested on this platform, so Intel® GPA may not function properly.";

                // show a nag dialog to notify the user ...
                System.Windows.Forms.MessageBox.Show( message , title , System.Windows.Forms.MessageBoxButtons.OK , System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }

            return wasNotified;
        }

        // Checks the registry setting needed for Haswell support and offers to enable it and restart the system.
        // Returns true when this workaround is enabled or doesn't apply,
        // return false when the workarond needs to be enabled but the system needs rebooted.
        private static bool EnsureHSWWorkaroundIsEnabled()
        {
            bool isHSWWorkaroundEnabled = true; // best to be optimistic here since not knowing is better than nagging.

            // Only the platform string checked here leads to the registry check; on any other
            // platform the function returns true without touching the registry.
            if ("Haswell" == GT.Utility.GetPlatformString())
            {
                isHSWWorkaroundEnabled = false;
                RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Intel\GMM");
                // Reads a DWORD under HKLM; a missing key or value counts as 0.
                if (key != null && 1 == (int)key.GetValue("HswOATimerPpgttMode", 0))
                {
                    isHSWWorkaroundEnabled = true;
                }

                if (!isHSWWorkaroundEnabled)
                {
                    string question = "You must restart your computer to enable Haswell support. Please quit all applications. Any unsaved data will be lost. Restart now?";

                    if (DialogResult.Yes == MessageBox.Show(question, m_Title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1))
                    {
                        // Set flag now to avoid asking again
                        key = Registry.LocalMachine.CreateSubKey(@"Software\Intel\GMM");
                        key.SetValue("HswOATimerPpgttMode", 1, RegistryValueKind.DWord);

                        if (GT.Utility.RestartSystemNow())
                        {
                            Application.Exit(); // no point running if the OS is just going to kill us in a short bit
                        }
                        else if (!s_testMode)  // never disturb automatic testing
                        {
                            // Restart didn't work - inform the user that it's needed..
                            string msg = "Unable to restart the computer. Please restart manually.";
                            System.Windows.Forms.MessageBox.Show(msg, "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        // Declining ends the application.
                        Application.Exit();
                    }
                }
            }

            // Also false when the user has just agreed, because the setting takes effect only
            // after the restart.
            return isHSWWorkaroundEnabled;
        }

        /// <summary>
        /// Same prompt-and-restart pattern for another HKLM DWORD, without a platform test;
        /// declining leaves the application running. Returns true only if the value was already 1
        /// on entry.
        /// </summary>
        public static bool EnsureGfxDriverTracingIsEnabled()
        {
            bool isGfxDriverTracingEnabled = false;

            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Intel\EventTrace");
            if (key != null && 1 == (int)key.GetValue("EtwRenderSubmitCommandEnable", 0))
            {
                isGfxDriverTracingEnabled = true;
            }

            if (!isGfxDriverTracingEnabled)
            {
                string question = "You must restart your computer to enable media performance data collection. Please quit all applications. Any unsaved data will be lost. Restart now?";

                if (DialogResult.Yes == MessageBox.Show(question, m_Title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1))
                {
                    // Set flag now to avoid asking again
                    key = Registry.LocalMachine.CreateSubKey(@"Software\Intel\EventTrace");
                    key.SetValue("EtwRenderSubmitCommandEnable", 1, RegistryValueKind.DWord);

                    if (GT.Utility.RestartSystemNow())
                    {
                        Application.Exit(); // no point running if the OS is just going to kill us in a short bit
                    }
                    else if (!s_testMode)  // never disturb automatic testing
                    {
                        // Restart didn't work - inform the user that it's needed..
                        string msg = "Unable to restart the computer. Please restart manually.";
                        System.Windows.Forms.MessageBox.Show(msg, "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    }
                }
            }

            return isGfxDriverTracingEnabled;
        }

        /// <summary>
        /// Sorts AppList by column
        /// </summary>
        private void AppList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Column 3 is not sortable. Clicking the current column flips the direction, clicking
            // another column starts it ascending, and the header images show the matching arrow.
            if (e.Column != (int)AppListColumnsOrder.Chest)
            {
                if (e.Column == m_ListViewComparer.col)
                {
                    m_ListViewComparer.dir = -m_ListViewComparer.dir;
                    AppList.Columns[m_ListViewComparer.col].ImageIndex = m_ListViewComparer.dir >= 0 ? Appiconlist.Images.IndexOfKey("Up16x16.png") : Appiconlist.Images.IndexOfKey("Down16x16.png");
                }
                else
                {
                    AppList.Columns[m_ListViewComparer.col].ImageIndex = Appiconlist.Images.IndexOfKey("Empty16x16.png");
                    m_ListViewComparer.col = e.Column;
                    m_ListViewComparer.dir = 1;
                    AppList.Columns[m_ListViewComparer.col].ImageIndex = Appiconlist.Images.IndexOfKey("Up16x16.png");
                }
                AppList.Sort();
            }
        }

        #region Help

        /// <summary>
        /// Sort order for desktop rows: columns 0 and 1 by culture-aware text, column 2 by the UTC
        /// DateTime tag, and any other column compares equal. dir is 1 or -1 and flips the result.
        /// </summary>
        private class ListViewItemComparer : IComparer
        {
            public int Compare(object x, object y)
            {
                int rv = 0;
                switch (col)
                {
                    case 0:
                    case 1:
                        rv = dir * string.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
                        break;
                    case 2:
                        // Sorting uses the tag, not the displayed text, so "<Date run>" rows sort
                        // by the time they were built.
                        rv = dir * DateTime.Compare((DateTime)(((ListViewItem)x).SubItems[col].Tag), (DateTime)(((ListViewItem)y).SubItems[col].Tag));
                        break;
                }
                return rv;
            }
            /// <summary>
            /// Starts at column 0, ascending.
            /// </summary>
            public int col;
            public int dir = 1;
        }

        /// <summary>
        /// Store rows compare their col sub-item text, flipped by dir.
        /// </summary>
        private class MetroListViewItemComparer : IComparer
        {
            public int Compare(object x, object y)
            {
                return dir * 
                    string.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
            }
            public int col;
            public int dir = 1;
        }


        /// <summary>
        /// Shows context help or online help and performs different actions depend of running GPA Monitor GUI
        /// </summary>
        private void OpenDlg_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Window visible: the form's help topic is shown, unless the profile dialog is
            // visible, which then shows its own help. Window hidden: only the profile dialog's
            // help is shown, and only when that dialog is visible.
            if (this.Visible)
            {
                // Show help page for GPA MonitorGUI. This also forces show monitor window.
                if (m_profileNewDial == null || !m_profileNewDial.Visible)
                {
                    String topic = "Dialog_Box_Analyze_Application.htm".ToString();
                    ShowHelp((Control)sender, topic);
                    this.Focus();
                }
                // Or show help page for ProfileDlg
                else
                {
                    m_profileNewDial.ProfileShowHelp(m_profileNewDial);
                }
            }
            // Control in navigation tray. Forces show navigation tray window.
            else
            {
                if (m_profileNewDial != null && m_profileNewDial.Visible)
                {
                    m_profileNewDial.ProfileShowHelp(m_profileNewDial);
                }
            }
        }

        /// <summary>
        /// Shows online help if the network is available, otherwise shows a message
        /// with the download address of the documentation.
        /// </summary>
        public static void ShowHelp(Control parent, string topic)
        {
            // Offline, the message points to a downloadable documentation location instead of
            // opening a browser.
            bool ok = NetworkInterface.GetIsNetworkAvailable();

            if (ok)
            {
                try  // The network may be reported as available although the help files cannot be reached.
                {
                    String baseUrl = GT.OnlineHelp.GetURLRoot();
                    // Process.Start hands the URL to the shell's default handler.
                    System.Diagnostics.Process.Start(baseUrl + topic);
                }
                catch (Exception)
                {
                    MessageBox.Show(GT.Utility.GetString(51043), GT.Utility.GetString(50000), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show(GT.Utility.GetString(70000) + GT.OnlineHelp.GetPDFDownloadURL() + ".", GT.Utility.GetString(50000), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows error window
        /// </summary>
        /// <param name="in_id">Message id</param>
        /// <param name="in_icon">Icon type for showing. Only MessageBoxIcon.Information and MessageBoxIcon.Error can be used</param>
        /// <returns>Return ok always is in_id is message id, dialog result is in_id is MessageBoxButtons type</returns>
        private static DialogResult ShowErrorMessage(int in_id, MessageBoxIcon in_icon)
        {
            // The message text comes from string resource in_id and the caption from 50000; only
            // an OK button is offered.
            string message = GT.Utility.GetString(in_id);
            return MessageBox.Show(message, GT.Utility.GetString(50000), MessageBoxButtons.OK, in_icon);
        }

        /// <summary>
        /// Shows error window with params
        /// </summary>
        /// <param name="in_id">Message id</param>
        /// <param name="in_icon">Icon type for showing. Only MessageBoxIcon.Information and MessageBoxIcon.Error can be used</param>
        /// <param name="in_str">Additional parametrs for message</param>
        /// <returns>Return ok always is in_id is message id, dialog result is in_id is MessageBoxButtons type</returns>
        private static DialogResult ShowFormatErrorMessage(int in_id, MessageBoxIcon in_icon, string in_str)
        {
            // in_str is formatted into the resource string with id in_id.
            string message = GT.Utility.FormatString(in_id, in_str);
            return MessageBox.Show(message, GT.Utility.GetString(50000), MessageBoxButtons.OK, in_icon);
        }

        /// <summary>
        /// Shows error message if it was not shown
        /// </summary>
        /// <param name="id"></param>
        /// <param name="isShown"></param>
        private static void ProcessHelpError(int id, ref bool isShown)
        {
            // isShown keeps the same error from stacking: it is set while the box is open and
            // cleared once the box closes with OK or Cancel.
            if (!isShown)
            {
                isShown = true;
                DialogResult button = ShowErrorMessage(id, MessageBoxIcon.Error);
                if (button == DialogResult.OK || button == DialogResult.Cancel)
                {
                    isShown = false;
                }
            }
        }

        /// <summary>
        /// Shows context menu if user clicked right mouse button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenDlg_MouseClick(object sender, MouseEventArgs e)
        {
            ShowContextMenuIfNeed(sender, e);
        }

        /// <summary>
        /// Shows context menu if user clicked right mouse button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tableLayoutPanel2_MouseClick(object sender, MouseEventArgs e)
        {
            ShowContextMenuIfNeed(sender, e);
        }

        /// <summary>
        /// Shows context menu if user clicked right mouse button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tableLayoutPanel3_MouseClick(object sender, MouseEventArgs e)
        {
            ShowContextMenuIfNeed(sender, e);
        }

        /// <summary>
        /// Shows context menu if user clicked right mouse button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tableLayoutPanel1_MouseClick(object sender, MouseEventArgs e)
        {
            ShowContextMenuIfNeed(sender, e);
        }

        private void AppList_MouseDown(object sender, MouseEventArgs e)
        {
            ShowContextMenuIfNeed(sender, e);
        }

        /// <summary>
        /// Shows context menu if user clicked right mouse button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowContextMenuIfNeed(object sender, MouseEventArgs e)
        {
            // Only a right click opens the help menu, at the click position.
            if (e.Button == MouseButtons.Right)
            {
                HelpContextMenu.Show((Control)sender, e.X, e.Y);
            }
        }

        /// <summary>
        /// Shows help if user clicked Get help... in context menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void getHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lock (m_GUIAccessLock)
            {
                // Routes through the F1 handler with null event arguments, which that handler does
                // not read.
                OpenDlg_HelpRequested(this, null);
            }
        }

        private void label3_MouseClick(object sender, MouseEventArgs e)
        {
        }

        #endregion Help

        private void work_dir_text_TextChanged(object sender, EventArgs e)
        {
            // Same focus rule as cmd_dir_text_TextChanged: only typing reselects rows.
            if (work_dir_text.Focused)
            {
                AppList.SelectedItems.Clear();

                foreach (ListViewItem app in AppList.Items)
                {
                    if ((app.SubItems[(int)AppListColumnsOrder.CommandLine].Text == cmd_dir_text.Text.Trim())
                        && ((string)app.SubItems[(int)AppListColumnsOrder.CommandLine].Tag == work_dir_text.Text.Trim()))
                    {
                        app.Selected = true;
                    }
                }
            }
        }

        private void OnNetworkAddressChanged(object sender, EventArgs e)
        {
            // Address-only tooltip, as built at first show.
            notifyGPAIcon.Text = CreateTextForTooltip(false, 64);
        }

        private void runSystemAnalyzerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunAnalyzer("SystemAnalyzer");
        }

        private void runFrameAnalyzerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunAnalyzer("FrameAnalyzer");
        }

        private void runPlatformAnalyzerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Do not start PlatformAnalyzer because this new feature of VTune Amplifier Light IE.
            //"OpenFileDialogApp" is for OpenFileDialog only.
            if (g_VTuneLightAvailable)
            {
                // With g_VTuneLightAvailable set, this menu item launches OpenFileDialogApp
                // instead.
                RunAnalyzer("OpenFileDialogApp");
            }
            else
            {
                RunAnalyzer("PlatformAnalyzer");
            }
        }

        /// <summary>
        /// Brings an already running process named in_name to the front, or else starts in_name.exe
        /// from the current directory. launch_name is used only in the missing-file message; for
        /// example PlatformAnalyzer gives Platform Analyzer, and any unlisted name keeps Frame
        /// Analyzer.
        /// </summary>
        private void RunAnalyzer(string in_name)
        {
            try
            {
                bool found = false;
                string launch_name = "Frame Analyzer";
                if (in_name == "PlatformAnalyzer")
                {
                    launch_name = "Platform Analyzer";
                }
                else if (in_name == "SystemAnalyzer")
                {
                    launch_name = "System Analyzer";
                }
                else if (in_name == "OpenFileDialogApp")
                {
                    launch_name = "OpenFileDialogApp";
                }

                Process[] processes = Process.GetProcesses();
                foreach (Process proc in processes)
                {
                    // ProcessName has no .exe extension, so in_name is compared as given; the
                    // first match wins.
                    if (proc.ProcessName == in_name)
                    {
                        found = true;
                        SetForegroundWindow(proc.MainWindowHandle);
                        break;
                    }
                }
                if (!found)
                {
                    ProcessStartInfo tmp_startInfo = new ProcessStartInfo();
                    // "." resolves against the process's current directory, which need not be the
                    // executable's folder.
                    string AppFullPath = Path.Combine(".", in_name + ".exe");
                    if (File.Exists(AppFullPath))
                    {
                        tmp_startInfo.FileName = AppFullPath;
                        Process.Start(tmp_startInfo);
                    }
                    else if (!s_testMode)
                    {
                        ShowFormatErrorMessage(51007, MessageBoxIcon.Error, launch_name);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are reported only outside test mode.
                if (!s_testMode)
                {
                    ShowFormatErrorMessage(51009, MessageBoxIcon.Error, ex.Message);
                }
            }
        }

        private void timer_Click_Tick(object sender, EventArgs e)
        {
            timer_Click.Stop();
            try
            {
                // Calls NotifyIcon's non-public ShowContextMenu through reflection, which opens
                // the menu the way a right click does. If the method is not found, the strip is
                // shown at the cursor instead.
                MethodInfo mi = typeof(NotifyIcon).GetMethod("ShowContextMenu", BindingFlags.Instance | BindingFlags.NonPublic);
                if (mi == null)
                    notifyGPAIcon.ContextMenuStrip.Show(Control.MousePosition);
                else
                    mi.Invoke(notifyGPAIcon, null);
            }
            catch (Exception ex)
            {
                m_logDial.WriteInfoToErrorLog(ex.Message, true);
            }
        }




        /// <summary>
        /// Methods for internal tests
        /// </summary>
        /// <remarks>
        /// Do not use this methods for dialog processing! Use Callback and RegisterXXX methods
        /// </remarks>
        /// 
        public void Test_btn_profilesClick()
        {
            // The test helpers drive the real controls through PerformClick and the text box, so
            // the same handlers and checks run as for a user.
            btn_profiles.PerformClick();
        }

        public void Test_Set_Cmd_Dir(string path)
        {
            cmd_dir_text.Text = path;
        }

        public void Test_btn_runClick()
        {
            btn_run.PerformClick();
        }

        private static GT.ManagedException m_currentException = null;
        /// <summary>
        /// Used to send ManagedException information to the Report Dialog box
        /// </summary>
        public static GT.ManagedException CurrentError
        {
            get { return OpenDlg.m_currentException; }
            set { m_currentException = value; }
        }

        private void AppList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (((ListView)sender).SelectedItems.Count > 0)
            {
                // A double click left of the item's position does nothing; any other double click
                // runs the selected row, like the Run button.
                if (((ListView)sender).SelectedItems[0].Position.X > e.X)
                {
                    return;
                }
                btn_run_Click(sender, null);
            }
        }

        private void tabControl_Application_SelectedIndexChanged(object sender, EventArgs e)
        {
            lock (m_GUIAccessLock)
            {
                // A tab switch moves focus to that page's list and recomputes whether Run is
                // enabled.
                if (tabControl_Application.SelectedTab == tabPage_DesktopApps)
                {
                    AppList.Focus();
                    UpdateState();
                }
                else
                {
                    listView_NewUIApps.Focus();
                    UpdateState();
                }
            }
        }

        private void tabControl_Application_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Tab 0, the desktop page, gets a control background and dark text; other tabs get a
            // window background and normal text. The text is centered and shifted one pixel down.
            Color color = e.Index > 0 ? System.Drawing.SystemColors.Window : System.Drawing.SystemColors.Control;
            Color colorSelected = e.Index > 0 ? System.Drawing.SystemColors.ControlText : System.Drawing.SystemColors.ControlDark;
            using (Brush brush = new SolidBrush(color))
            {
                using (Brush textBrush = new SolidBrush(colorSelected))
                {
                    using (Pen pen = new Pen(colorSelected))
                    {
                        e.Graphics.FillRectangle(brush, e.Bounds);
                        SizeF textSize = e.Graphics.MeasureString(tabControl_Application.TabPages[e.Index].Text, e.Font);
                        e.Graphics.DrawString(tabControl_Application.TabPages[e.Index].Text, e.Font, textBrush,
                            e.Bounds.Left + (e.Bounds.Width - textSize.Width) / 2, e.Bounds.Top + (e.Bounds.Height - textSize.Height) / 2 + 1);

                        Rectangle rect = e.Bounds;
                        e.Graphics.DrawRectangle(pen, rect);
                        e.DrawFocusRectangle();
                    }
                }
            }
        }

        private void tabPage_NewUIApps_Enter(object sender, EventArgs e)
        {
            lock (m_GUIAccessLock)
            {
                // Refreshes store apps whenever their page is entered, in addition to the timed
                // refresh.
                MetroAppListUpdate();
            }
        }

        /// <summary>
        /// Sorts AppList by column
        /// </summary>
        private void listView_NewUIApps_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            lock (m_GUIAccessLock)
            {
                // Same toggle-and-arrow pattern as AppList_ColumnClick, using the 32-pixel arrow
                // images.
                if (e.Column == m_MetroListViewComparer.col)
                {
                    m_MetroListViewComparer.dir = -m_MetroListViewComparer.dir;
                    listView_NewUIApps.Columns[m_MetroListViewComparer.col].ImageIndex = m_MetroListViewComparer.dir >= 0 ? imageList_NewUIIcons.Images.IndexOfKey("Up32x32.png") : imageList_NewUIIcons.Images.IndexOfKey("Down32x32.png");
                }
                else
                {
                    listView_NewUIApps.Columns[m_MetroListViewComparer.col].ImageIndex = imageList_NewUIIcons.Images.IndexOfKey("Empty32x32.png");
                    m_MetroListViewComparer.col = e.Column;
                    m_MetroListViewComparer.dir = 1;
                    listView_NewUIApps.Columns[m_MetroListViewComparer.col].ImageIndex = imageList_NewUIIcons.Images.IndexOfKey("Up32x32.png");
                }
                listView_NewUIApps.Sort();
            }
        }

        private void listView_NewUIApps_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (((ListView)sender).SelectedItems.Count > 0)
            {
                if (((ListView)sender).SelectedItems[0].Position.X > e.X)
                {
                    return;
                }
                btn_run_Click(sender, null);
            }
        }

        private void listView_NewUIApps_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            lock (m_GUIAccessLock)
            {
                // Same width rule as AppList_ColumnWidthChanging.
                if (e.ColumnIndex == (int)AppListColumnsOrder.Chest)
                {
                    e.NewWidth = listView_NewUIApps.Columns[e.ColumnIndex].Width;
                    e.Cancel = true;
                }
                else if (listView_NewUIApps.Columns[e.ColumnIndex].Width < 40)
                {
                    e.NewWidth = 40;
                    e.Cancel = true;
                }
            }
        }

        private void listView_NewUIApps_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void listView_NewUIApps_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The store selection decides whether Run is enabled on the store page.
            UpdateState();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList Appiconlist;
        private System.Windows.Forms.ContextMenuStrip NotifyContextMenu;
        private System.Windows.Forms.ToolStripMenuItem OpenMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem PrefMenuItem;
        private System.Windows.Forms.ToolStripMenuItem LogMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AboutMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem ExitMenuItem;
        private System.Windows.Forms.NotifyIcon notifyGPAIcon;
        private System.Windows.Forms.FolderBrowserDialog fbdWorkingFolder;
        private System.Windows.Forms.OpenFileDialog ofdApplication;
        private System.Windows.Forms.ToolStripMenuItem ProfilesMenuItem;
        public System.Windows.Forms.ComboBox combo_box_profile;
        private System.Windows.Forms.Button btn_run;
        private System.Windows.Forms.Label label_ActiveProfile;
        private System.Windows.Forms.Label label_Help;
        private System.Windows.Forms.ContextMenuStrip HelpContextMenu;
        private System.Windows.Forms.ToolStripMenuItem getHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem intelGPASystemAlyzerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem intelGPAFrameAnalyzerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem intelGPAPlatformAnalyzerToolStripMenuItem;
        private System.Windows.Forms.Timer timer_Click;
        private System.Windows.Forms.Button btn_profiles;
        private mineLor.InfoToolTipIcon infoToolTipIcon_Profiles;
        private System.Windows.Forms.ImageList imageList_NewUIIcons;
        private System.Windows.Forms.TabPage tabPage_NewUIApps;
        private System.Windows.Forms.ListView listView_NewUIApps;
        private System.Windows.Forms.ColumnHeader columnHeader_Name;
        private System.Windows.Forms.ColumnHeader columnHeader_FullName;
        private System.Windows.Forms.ColumnHeader columnHeader_Version;
        private System.Windows.Forms.TabPage tabPage_DesktopApps;
        private System.Windows.Forms.Panel WindowsDesktopAppsPanel;
        public System.Windows.Forms.ListView AppList_Win7;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        public System.Windows.Forms.TextBox cmd_dir_text_Win7;
        private System.Windows.Forms.Label label_CommandLine_Win7;
        private System.Windows.Forms.Label label_WorkingFolder_Win7;
        public System.Windows.Forms.TextBox work_dir_text_Win7;
        private System.Windows.Forms.Button btn_cmd_Win7;
        private System.Windows.Forms.Button btn_work_dir_Win7;
        public System.Windows.Forms.ListView AppList_Win8;
        private System.Windows.Forms.ColumnHeader App;
        private System.Windows.Forms.ColumnHeader CmdLine;
        private System.Windows.Forms.ColumnHeader DateRun;
        private System.Windows.Forms.ColumnHeader Remove;
        public System.Windows.Forms.TextBox cmd_dir_text_Win8;
        public System.Windows.Forms.TextBox work_dir_text_Win8;
        private System.Windows.Forms.Label label_CommandLine_Win8;
        private System.Windows.Forms.Label label_WorkingFolder_Win8;
        private System.Windows.Forms.Button btn_work_dir_Win8;
        private System.Windows.Forms.Button btn_cmd_Win8;
        private System.Windows.Forms.TabControl tabControl_Application;

        /// <summary>
        /// Designer setup. Both desktop layouts and the tab control are created and added, and
        /// EnableMetroAppLauncher then removes the unused one. The form starts minimized, and
        /// OpenDlg_Shown hides it on first show.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenDlg));
            this.combo_box_profile = new System.Windows.Forms.ComboBox();
            this.btn_profiles = new System.Windows.Forms.Button();
            this.label_ActiveProfile = new System.Windows.Forms.Label();
            this.Appiconlist = new System.Windows.Forms.ImageList(this.components);
            this.btn_run = new System.Windows.Forms.Button();
            this.label_Help = new System.Windows.Forms.Label();
            this.NotifyContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.OpenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.intelGPAFrameAnalyzerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.intelGPAPlatformAnalyzerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.intelGPASystemAlyzerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ProfilesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PrefMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LogMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ExitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyGPAIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.fbdWorkingFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.ofdApplication = new System.Windows.Forms.OpenFileDialog();
            this.HelpContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.getHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer_Click = new System.Windows.Forms.Timer(this.components);
            this.infoToolTipIcon_Profiles = new mineLor.InfoToolTipIcon();
            this.imageList_NewUIIcons = new System.Windows.Forms.ImageList(this.components);
            this.tabPage_NewUIApps = new System.Windows.Forms.TabPage();
            this.listView_NewUIApps = new System.Windows.Forms.ListView();
            this.columnHeader_Name = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_FullName = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Version = new System.Windows.Forms.ColumnHeader();
            this.tabPage_DesktopApps = new System.Windows.Forms.TabPage();
            this.AppList_Win8 = new System.Windows.Forms.ListView();
            this.App = new System.Windows.Forms.ColumnHeader();
            this.CmdLine = new System.Windows.Forms.ColumnHeader();
            this.DateRun = new System.Windows.Forms.ColumnHeader();
            this.Remove = new System.Windows.Forms.ColumnHeader();
            this.cmd_dir_text_Win8 = new System.Windows.Forms.TextBox();
            this.work_dir_text_Win8 = new System.Windows.Forms.TextBox();
            this.label_CommandLine_Win8 = new System.Windows.Forms.Label();
            this.label_WorkingFolder_Win8 = new System.Windows.Forms.Label();
            this.btn_work_dir_Win8 = new System.Windows.Forms.Button();
            this.btn_cmd_Win8 = new System.Windows.Forms.Button();
            this.WindowsDesktopAppsPanel = new System.Windows.Forms.Panel();
            this.AppList_Win7 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.cmd_dir_text_Win7 = new System.Windows.Forms.TextBox();
            this.label_CommandLine_Win7 = new System.Windows.Forms.Label();
            this.label_WorkingFolder_Win7 = new System.Windows.Forms.Label();
            this.work_dir_text_Win7 = new System.Windows.Forms.TextBox();
            this.btn_cmd_Win7 = new System.Windows.Forms.Button();
            this.btn_work_dir_Win7 = new System.Windows.Forms.Button();
            this.tabControl_Application = new System.Windows.Forms.TabControl();
            this.NotifyContextMenu.SuspendLayout();
            this.HelpContextMenu.SuspendLayout();
            this.tabPage_NewUIApps.SuspendLayout();
            this.tabPage_DesktopApps.SuspendLayout();
            this.WindowsDesktopAppsPanel.SuspendLayout();
            this.tabControl_Application.SuspendLayout();
            this.SuspendLayout();
            // 
            // combo_box_profile
            // 
            this.combo_box_profile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.combo_box_profile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_box_profile.FormattingEnabled = true;
            this.combo_box_profile.Location = new System.Drawing.Point(109, 452);
            this.combo_box_profile.Margin = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.combo_box_profile.Name = "combo_box_profile";
            this.combo_box_profile.Size = new System.Drawing.Size(214, 21);
            this.combo_box_profile.Sorted = true;
            this.combo_box_profile.TabIndex = 6;
            this.combo_box_profile.SelectedIndexChanged += new System.EventHandler(this.combo_box_profile_SelectedIndexChanged);
            // 
            // btn_profiles
            // 
            this.btn_profiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_profiles.Location = new System.Drawing.Point(334, 452);
            this.btn_profiles.Margin = new System.Windows.Forms.Padding(6, 5, 0, 0);
            this.btn_profiles.Name = "btn_profiles";
            this.btn_profiles.Size = new System.Drawing.Size(111, 23);
            this.btn_profiles.TabIndex = 7;
            this.btn_profiles.Text = "Manage Profiles...";
            this.btn_profiles.UseVisualStyleBackColor = true;
            this.btn_profiles.Click += new System.EventHandler(this.btn_profiles_Click);
            // 
            // label_ActiveProfile
            // 
            this.label_ActiveProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_ActiveProfile.AutoSize = true;
            this.label_ActiveProfile.Location = new System.Drawing.Point(32, 457);
            this.label_ActiveProfile.Margin = new System.Windows.Forms.Padding(0, 0, 2, 5);
            this.label_ActiveProfile.Name = "label_ActiveProfile";
            this.label_ActiveProfile.Size = new System.Drawing.Size(72, 13);
            this.label_ActiveProfile.TabIndex = 8;
            this.label_ActiveProfile.Text = "Active Profile:";
            // 
            // Appiconlist
            // 
            this.Appiconlist.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("Appiconlist.ImageStream")));
            this.Appiconlist.TransparentColor = System.Drawing.Color.Transparent;
            this.Appiconlist.Images.SetKeyName(0, "Up16x16.png");
            this.Appiconlist.Images.SetKeyName(1, "Down16x16.png");
            this.Appiconlist.Images.SetKeyName(2, "Empty16x16.png");
            // 
            // btn_run
            // 
            this.btn_run.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_run.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_run.Location = new System.Drawing.Point(618, 475);
            this.btn_run.Margin = new System.Windows.Forms.Padding(0);
            this.btn_run.Name = "btn_run";
            this.btn_run.Size = new System.Drawing.Size(80, 26);
            this.btn_run.TabIndex = 8;
            this.btn_run.Text = "Run";
            this.btn_run.UseVisualStyleBackColor = true;
            this.btn_run.Click += new System.EventHandler(this.btn_run_Click);
            // 
            // label_Help
            // 
            this.label_Help.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_Help.AutoSize = true;
            this.label_Help.Location = new System.Drawing.Point(8, 488);
            this.label_Help.Margin = new System.Windows.Forms.Padding(0, 0, 3, 4);
            this.label_Help.Name = "label_Help";
            this.label_Help.Size = new System.Drawing.Size(125, 13);
            this.label_Help.TabIndex = 7;
            this.label_Help.Text = "Press F1 for more details.";
            this.label_Help.MouseClick += new System.Windows.Forms.MouseEventHandler(this.label3_MouseClick);
            // 
            // NotifyContextMenu
            // 
            this.NotifyContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenMenuItem,
            this.intelGPAFrameAnalyzerToolStripMenuItem,
            this.intelGPAPlatformAnalyzerToolStripMenuItem,
            this.intelGPASystemAlyzerToolStripMenuItem,
            this.toolStripSeparator3,
            this.ProfilesMenuItem,
            this.PrefMenuItem,
            this.LogMenuItem,
            this.AboutMenuItem,
            this.toolStripSeparator2,
            this.ExitMenuItem});
            this.NotifyContextMenu.Name = "contextMenuStrip1";
            this.NotifyContextMenu.Size = new System.Drawing.Size(192, 236);
            // 
            // OpenMenuItem
            // 
            this.OpenMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.OpenMenuItem.Name = "OpenMenuItem";
            this.OpenMenuItem.Size = new System.Drawing.Size(191, 22);
            this.OpenMenuItem.Text = "Analyze Application...";
            this.OpenMenuItem.Click += new System.EventHandler(this.OpenMenuItem_Click);
            // 
            // intelGPAFrameAnalyzerToolStripMenuItem
            // 
            this.intelGPAFrameAnalyzerToolStripMenuItem.Name = "intelGPAFrameAnalyzerToolStripMenuItem";
            this.intelGPAFrameAnalyzerToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.intelGPAFrameAnalyzerToolStripMenuItem.Text = "Frame Analyzer";
            this.intelGPAFrameAnalyzerToolStripMenuItem.Click += new System.EventHandler(this.runFrameAnalyzerToolStripMenuItem_Click);
            // 
            // intelGPAPlatformAnalyzerToolStripMenuItem
            // 
            this.intelGPAPlatformAnalyzerToolStripMenuItem.Name = "intelGPAPlatformAnalyzerToolStripMenuItem";
            this.intelGPAPlatformAnalyzerToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.intelGPAPlatformAnalyzerToolStripMenuItem.Text = "Platform Analyzer";
            this.intelGPAPlatformAnalyzerToolStripMenuItem.Click += new System.EventHandler(this.runPlatformAnalyzerToolStripMenuItem_Click);
            // 
            // intelGPASystemAlyzerToolStripMenuItem
            // 
            this.intelGPASystemAlyzerToolStripMenuItem.Name = "intelGPASystemAlyzerToolStripMenuItem";
            this.intelGPASystemAlyzerToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.intelGPASystemAlyzerToolStripMenuItem.Text = "System Analyzer";
            this.intelGPASystemAlyzerToolStripMenuItem.Click += new System.EventHandler(this.runSystemAnalyzerToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(188, 6);
            // 
            // ProfilesMenuItem
            // 
            this.ProfilesMenuItem.Name = "ProfilesMenuItem";
            this.ProfilesMenuItem.Size = new System.Drawing.Size(191, 22);
            this.ProfilesMenuItem.Text = "Profiles...";
            this.ProfilesMenuItem.Click += new System.EventHandler(this.ProfilesMenuItem_Click);
            // 
            // PrefMenuItem
            // 
            this.PrefMenuItem.Name = "PrefMenuItem";
            this.PrefMenuItem.Size = new System.Drawing.Size(191, 22);
            this.PrefMenuItem.Text = "Preferences...";
            this.PrefMenuItem.Click += new System.EventHandler(this.PrefMenuItem_Click);
            // 
            // LogMenuItem
            // 
            this.LogMenuItem.Name = "LogMenuItem";
            this.LogMenuItem.Size = new System.Drawing.Size(191, 22);
            this.LogMenuItem.Text = "Log...";
            this.LogMenuItem.Click += new System.EventHandler(this.logMenuItem_Click);
            // 
            // AboutMenuItem
            // 
            this.AboutMenuItem.Name = "AboutMenuItem";
            this.AboutMenuItem.Size = new System.Drawing.Size(191, 22);
            this.AboutMenuItem.Text = "About...";
            this.AboutMenuItem.Click += new System.EventHandler(this.AboutMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(188, 6);
            // 
            // ExitMenuItem
            // 
            this.ExitMenuItem.Name = "ExitMenuItem";
            this.ExitMenuItem.Size = new System.Drawing.Size(191, 22);
            this.ExitMenuItem.Text = "Exit";
            this.ExitMenuItem.Click += new System.EventHandler(this.ExitMenuItem_Click);
            // 
            // notifyGPAIcon
            // 
            this.notifyGPAIcon.ContextMenuStrip = this.NotifyContextMenu;
            this.notifyGPAIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyGPAIcon.Icon")));
            this.notifyGPAIcon.Visible = true;
            this.notifyGPAIcon.BalloonTipClosed += new System.EventHandler(this.notifyGPAIcon_BalloonTipClosed);
            this.notifyGPAIcon.DoubleClick += new System.EventHandler(this.notifyGPAIcon_DoubleClick);
            this.notifyGPAIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyGPAIcon_MouseClick);
            // 
            // ofdApplication
            // 
            this.ofdApplication.DefaultExt = "exe";
            this.ofdApplication.Filter = "Executable Files|*.exe|All Files|*.*";
            this.ofdApplication.RestoreDirectory = true;
            // 
            // HelpContextMenu
            // 
            this.HelpContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.getHelpToolStripMenuItem});
            this.HelpContextMenu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.HelpContextMenu.Name = "HelpContextMenu";
            this.HelpContextMenu.Size = new System.Drawing.Size(128, 26);
            // 
            // getHelpToolStripMenuItem
            // 
            this.getHelpToolStripMenuItem.Name = "getHelpToolStripMenuItem";
            this.getHelpToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.getHelpToolStripMenuItem.Text = "Get help...";
            this.getHelpToolStripMenuItem.Click += new System.EventHandler(this.getHelpToolStripMenuItem_Click);
            // 
            // timer_Click
            // 
            this.timer_Click.Tick += new System.EventHandler(this.timer_Click_Tick);
            // 
            // infoToolTipIcon_Profiles
            // 
            this.infoToolTipIcon_Profiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infoToolTipIcon_Profiles.Location = new System.Drawing.Point(685, 452);
            this.infoToolTipIcon_Profiles.Margin = new System.Windows.Forms.Padding(5);
            this.infoToolTipIcon_Profiles.Name = "infoToolTipIcon_Profiles";
            this.infoToolTipIcon_Profiles.Size = new System.Drawing.Size(13, 14);
            this.infoToolTipIcon_Profiles.TabIndex = 10;
            this.infoToolTipIcon_Profiles.ToolTipText = "";
            this.infoToolTipIcon_Profiles.ToolTipTitle = "";
            // 
            // imageList_NewUIIcons
            // 
            this.imageList_NewUIIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_NewUIIcons.ImageStream")));
            this.imageList_NewUIIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_NewUIIcons.Images.SetKeyName(0, "Up32x32.png");
            this.imageList_NewUIIcons.Images.SetKeyName(1, "Down32x32.png");
            this.imageList_NewUIIcons.Images.SetKeyName(2, "Empty32x32.png");
            // 
            // tabPage_NewUIApps
            // 
            this.tabPage_NewUIApps.BackColor = System.Drawing.Color.Transparent;
            this.tabPage_NewUIApps.Controls.Add(this.listView_NewUIApps);
            this.tabPage_NewUIApps.Location = new System.Drawing.Point(4, 22);
            this.tabPage_NewUIApps.Name = "tabPage_NewUIApps";
            this.tabPage_NewUIApps.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_NewUIApps.Size = new System.Drawing.Size(692, 411);
            this.tabPage_NewUIApps.TabIndex = 1;
            this.tabPage_NewUIApps.Text = "Windows Store Applications";
            this.tabPage_NewUIApps.Enter += new System.EventHandler(this.tabPage_NewUIApps_Enter);
            // 
            // listView_NewUIApps
            // 
            this.listView_NewUIApps.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView_NewUIApps.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_Name,
            this.columnHeader_FullName,
            this.columnHeader_Version});
            this.listView_NewUIApps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_NewUIApps.FullRowSelect = true;
            this.listView_NewUIApps.Location = new System.Drawing.Point(3, 3);
            this.listView_NewUIApps.MultiSelect = false;
            this.listView_NewUIApps.Name = "listView_NewUIApps";
            this.listView_NewUIApps.Size = new System.Drawing.Size(686, 405);
            this.listView_NewUIApps.SmallImageList = this.imageList_NewUIIcons;
            this.listView_NewUIApps.TabIndex = 0;
            this.listView_NewUIApps.UseCompatibleStateImageBehavior = false;
            this.listView_NewUIApps.View = System.Windows.Forms.View.Details;
            this.listView_NewUIApps.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_NewUIApps_ColumnClick);
            this.listView_NewUIApps.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.listView_NewUIApps_ColumnWidthChanging);
            this.listView_NewUIApps.SelectedIndexChanged += new System.EventHandler(this.listView_NewUIApps_SelectedIndexChanged);
            this.listView_NewUIApps.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView_NewUIApps_MouseClick);
            this.listView_NewUIApps.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView_NewUIApps_MouseDoubleClick);
            // 
            // columnHeader_Name
            // 
            this.columnHeader_Name.Text = "Name";
            this.columnHeader_Name.Width = 181;
            // 
            // columnHeader_FullName
            // 
            this.columnHeader_FullName.Text = "Package Full Name";
            this.columnHeader_FullName.Width = 402;
            // 
            // columnHeader_Version
            // 
            this.columnHeader_Version.Text = "Version";
            this.columnHeader_Version.Width = 103;
            // 
            // tabPage_DesktopApps
            // 
            this.tabPage_DesktopApps.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_DesktopApps.Controls.Add(this.AppList_Win8);
            this.tabPage_DesktopApps.Controls.Add(this.cmd_dir_text_Win8);
            this.tabPage_DesktopApps.Controls.Add(this.work_dir_text_Win8);
            this.tabPage_DesktopApps.Controls.Add(this.label_CommandLine_Win8);
            this.tabPage_DesktopApps.Controls.Add(this.label_WorkingFolder_Win8);
            this.tabPage_DesktopApps.Controls.Add(this.btn_work_dir_Win8);
            this.tabPage_DesktopApps.Controls.Add(this.btn_cmd_Win8);
            this.tabPage_DesktopApps.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabPage_DesktopApps.Location = new System.Drawing.Point(4, 22);
            this.tabPage_DesktopApps.Name = "tabPage_DesktopApps";
            this.tabPage_DesktopApps.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_DesktopApps.Size = new System.Drawing.Size(692, 411);
            this.tabPage_DesktopApps.TabIndex = 0;
            this.tabPage_DesktopApps.Text = "Windows Desktop Applications";
            // 
            // AppList_Win8
            // 
            this.AppList_Win8.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.AppList_Win8.BackColor = System.Drawing.SystemColors.Window;
            this.AppList_Win8.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.AppList_Win8.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.App,
            this.CmdLine,
            this.DateRun,
            this.Remove});
            this.AppList_Win8.FullRowSelect = true;
            this.AppList_Win8.HideSelection = false;
            this.AppList_Win8.Location = new System.Drawing.Point(3, 3);
            this.AppList_Win8.Margin = new System.Windows.Forms.Padding(0);
            this.AppList_Win8.MultiSelect = false;
            this.AppList_Win8.Name = "AppList_Win8";
            this.AppList_Win8.OwnerDraw = true;
            this.AppList_Win8.Size = new System.Drawing.Size(686, 340);
            this.AppList_Win8.SmallImageList = this.Appiconlist;
            this.AppList_Win8.StateImageList = this.Appiconlist;
            this.AppList_Win8.TabIndex = 0;
            this.AppList_Win8.UseCompatibleStateImageBehavior = false;
            this.AppList_Win8.View = System.Windows.Forms.View.Details;
            this.AppList_Win8.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.AppList_ColumnClick);
            this.AppList_Win8.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.AppList_ColumnWidthChanging);
            this.AppList_Win8.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.AppList_DrawColumnHeader);
            this.AppList_Win8.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.AppList_DrawSubItem);
            this.AppList_Win8.SelectedIndexChanged += new System.EventHandler(this.AppList_SelectedIndexChanged);
            this.AppList_Win8.MouseClick += new System.Windows.Forms.MouseEventHandler(this.AppList_MouseClick);
            this.AppList_Win8.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.AppList_MouseDoubleClick);
            this.AppList_Win8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AppList_MouseDown);
            // 
            // App
            // 
            this.App.Text = "Application";
            this.App.Width = 155;
            // 
            // CmdLine
            // 
            this.CmdLine.Text = "Command Line";
            this.CmdLine.Width = 369;
            // 
            // DateRun
            // 
            this.DateRun.Text = "Date run";
            this.DateRun.Width = 134;
            // 
            // Remove
            // 
            this.Remove.Text = "";
            this.Remove.Width = 16;
            // 
            // cmd_dir_text_Win8
            // 
            this.cmd_dir_text_Win8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmd_dir_text_Win8.Location = new System.Drawing.Point(98, 350);
            this.cmd_dir_text_Win8.Margin = new System.Windows.Forms.Padding(0, 7, 6, 0);
            this.cmd_dir_text_Win8.Name = "cmd_dir_text_Win8";
            this.cmd_dir_text_Win8.Size = new System.Drawing.Size(549, 20);
            this.cmd_dir_text_Win8.TabIndex = 2;
            this.cmd_dir_text_Win8.TextChanged += new System.EventHandler(this.cmd_dir_text_TextChanged);
            // 
            // work_dir_text_Win8
            // 
            this.work_dir_text_Win8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.work_dir_text_Win8.Location = new System.Drawing.Point(98, 377);
            this.work_dir_text_Win8.Margin = new System.Windows.Forms.Padding(0, 7, 6, 0);
            this.work_dir_text_Win8.Name = "work_dir_text_Win8";
            this.work_dir_text_Win8.Size = new System.Drawing.Size(549, 20);
            this.work_dir_text_Win8.TabIndex = 4;
            this.work_dir_text_Win8.TextChanged += new System.EventHandler(this.work_dir_text_TextChanged);
            // 
            // label_CommandLine_Win8
            // 
            this.label_CommandLine_Win8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_CommandLine_Win8.AutoSize = true;
            this.label_CommandLine_Win8.Location = new System.Drawing.Point(10, 350);
            this.label_CommandLine_Win8.Margin = new System.Windows.Forms.Padding(4, 0, 2, 4);
            this.label_CommandLine_Win8.Name = "label_CommandLine_Win8";
            this.label_CommandLine_Win8.Size = new System.Drawing.Size(83, 13);
            this.label_CommandLine_Win8.TabIndex = 9;
            this.label_CommandLine_Win8.Text = "Command Line: ";
            // 
            // label_WorkingFolder_Win8
            // 
            this.label_WorkingFolder_Win8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_WorkingFolder_Win8.AutoSize = true;
            this.label_WorkingFolder_Win8.Location = new System.Drawing.Point(11, 377);
            this.label_WorkingFolder_Win8.Margin = new System.Windows.Forms.Padding(0, 0, 2, 4);
            this.label_WorkingFolder_Win8.Name = "label_WorkingFolder_Win8";
            this.label_WorkingFolder_Win8.Size = new System.Drawing.Size(82, 13);
            this.label_WorkingFolder_Win8.TabIndex = 4;
            this.label_WorkingFolder_Win8.Text = "Working Folder:";
            // 
            // btn_work_dir_Win8
            // 
            this.btn_work_dir_Win8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_work_dir_Win8.Location = new System.Drawing.Point(653, 377);
            this.btn_work_dir_Win8.Margin = new System.Windows.Forms.Padding(0);
            this.btn_work_dir_Win8.Name = "btn_work_dir_Win8";
            this.btn_work_dir_Win8.Size = new System.Drawing.Size(28, 22);
            this.btn_work_dir_Win8.TabIndex = 5;
            this.btn_work_dir_Win8.Text = "...";
            this.btn_work_dir_Win8.UseVisualStyleBackColor = true;
            this.btn_work_dir_Win8.Click += new System.EventHandler(this.btn_work_dir_Click);
            // 
            // btn_cmd_Win8
            // 
            this.btn_cmd_Win8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_cmd_Win8.Location = new System.Drawing.Point(653, 350);
            this.btn_cmd_Win8.Margin = new System.Windows.Forms.Padding(0);
            this.btn_cmd_Win8.Name = "btn_cmd_Win8";
            this.btn_cmd_Win8.Size = new System.Drawing.Size(28, 22);
            this.btn_cmd_Win8.TabIndex = 3;
            this.btn_cmd_Win8.Text = "...";
            this.btn_cmd_Win8.UseVisualStyleBackColor = true;
            this.btn_cmd_Win8.Click += new System.EventHandler(this.btn_cmd_Click);
            // 
            // WindowsDesktopAppsPanel
            // 
            this.WindowsDesktopAppsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.WindowsDesktopAppsPanel.Controls.Add(this.AppList_Win7);
            this.WindowsDesktopAppsPanel.Controls.Add(this.cmd_dir_text_Win7);
            this.WindowsDesktopAppsPanel.Controls.Add(this.label_CommandLine_Win7);
            this.WindowsDesktopAppsPanel.Controls.Add(this.label_WorkingFolder_Win7);
            this.WindowsDesktopAppsPanel.Controls.Add(this.work_dir_text_Win7);
            this.WindowsDesktopAppsPanel.Controls.Add(this.btn_cmd_Win7);
            this.WindowsDesktopAppsPanel.Controls.Add(this.btn_work_dir_Win7);
            this.WindowsDesktopAppsPanel.Location = new System.Drawing.Point(7, 7);
            this.WindowsDesktopAppsPanel.Name = "WindowsDesktopAppsPanel";
            this.WindowsDesktopAppsPanel.Size = new System.Drawing.Size(700, 437);
            this.WindowsDesktopAppsPanel.TabIndex = 12;
            this.WindowsDesktopAppsPanel.Text = "Windows Desktop Applications";
            // 
            // AppList_Win7
            // 
            this.AppList_Win7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.AppList_Win7.BackColor = System.Drawing.SystemColors.Window;
            this.AppList_Win7.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.AppList_Win7.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.AppList_Win7.FullRowSelect = true;
            this.AppList_Win7.HideSelection = false;
            this.AppList_Win7.Location = new System.Drawing.Point(0, 0);
            this.AppList_Win7.Margin = new System.Windows.Forms.Padding(0);
            this.AppList_Win7.MultiSelect = false;
            this.AppList_Win7.Name = "AppList_Win7";
            this.AppList_Win7.OwnerDraw = true;
            this.AppList_Win7.Size = new System.Drawing.Size(700, 356);
            this.AppList_Win7.SmallImageList = this.Appiconlist;
            this.AppList_Win7.StateImageList = this.Appiconlist;
            this.AppList_Win7.TabIndex = 10;
            this.AppList_Win7.UseCompatibleStateImageBehavior = false;
            this.AppList_Win7.View = System.Windows.Forms.View.Details;
            this.AppList_Win7.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.AppList_ColumnClick);
            this.AppList_Win7.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.AppList_ColumnWidthChanging);
            this.AppList_Win7.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.AppList_DrawColumnHeader);
            this.AppList_Win7.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.AppList_DrawSubItem);
            this.AppList_Win7.SelectedIndexChanged += new System.EventHandler(this.AppList_SelectedIndexChanged);
            this.AppList_Win7.MouseClick += new System.Windows.Forms.MouseEventHandler(this.AppList_MouseClick);
            this.AppList_Win7.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.AppList_MouseDoubleClick);
            this.AppList_Win7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AppList_MouseDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Application";
            this.columnHeader1.Width = 155;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Command Line";
            this.columnHeader2.Width = 369;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Date run";
            this.columnHeader3.Width = 134;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "";
            this.columnHeader4.Width = 16;
            // 
            // cmd_dir_text_Win7
            // 
            this.cmd_dir_text_Win7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmd_dir_text_Win7.Location = new System.Drawing.Point(102, 383);
            this.cmd_dir_text_Win7.Margin = new System.Windows.Forms.Padding(0, 7, 6, 0);
            this.cmd_dir_text_Win7.Name = "cmd_dir_text_Win7";
            this.cmd_dir_text_Win7.Size = new System.Drawing.Size(555, 20);
            this.cmd_dir_text_Win7.TabIndex = 11;
            this.cmd_dir_text_Win7.TextChanged += new System.EventHandler(this.cmd_dir_text_TextChanged);
            // 
            // label_CommandLine_Win7
            // 
            this.label_CommandLine_Win7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_CommandLine_Win7.AutoSize = true;
            this.label_CommandLine_Win7.Location = new System.Drawing.Point(17, 386);
            this.label_CommandLine_Win7.Margin = new System.Windows.Forms.Padding(4, 0, 2, 4);
            this.label_CommandLine_Win7.Name = "label_CommandLine_Win7";
            this.label_CommandLine_Win7.Size = new System.Drawing.Size(80, 13);
            this.label_CommandLine_Win7.TabIndex = 16;
            this.label_CommandLine_Win7.Text = "Command Line:";
            // 
            // label_WorkingFolder_Win7
            // 
            this.label_WorkingFolder_Win7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_WorkingFolder_Win7.AutoSize = true;
            this.label_WorkingFolder_Win7.Location = new System.Drawing.Point(15, 413);
            this.label_WorkingFolder_Win7.Margin = new System.Windows.Forms.Padding(0, 0, 2, 4);
            this.label_WorkingFolder_Win7.Name = "label_WorkingFolder_Win7";
            this.label_WorkingFolder_Win7.Size = new System.Drawing.Size(82, 13);
            this.label_WorkingFolder_Win7.TabIndex = 13;
            this.label_WorkingFolder_Win7.Text = "Working Folder:";
            // 
            // work_dir_text_Win7
            // 
            this.work_dir_text_Win7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.work_dir_text_Win7.Location = new System.Drawing.Point(102, 410);
            this.work_dir_text_Win7.Margin = new System.Windows.Forms.Padding(0, 7, 6, 0);
            this.work_dir_text_Win7.Name = "work_dir_text_Win7";
            this.work_dir_text_Win7.Size = new System.Drawing.Size(555, 20);
            this.work_dir_text_Win7.TabIndex = 14;
            this.work_dir_text_Win7.TextChanged += new System.EventHandler(this.work_dir_text_TextChanged);
            // 
            // btn_cmd_Win7
            // 
            this.btn_cmd_Win7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_cmd_Win7.Location = new System.Drawing.Point(663, 383);
            this.btn_cmd_Win7.Margin = new System.Windows.Forms.Padding(0);
            this.btn_cmd_Win7.Name = "btn_cmd_Win7";
            this.btn_cmd_Win7.Size = new System.Drawing.Size(28, 20);
            this.btn_cmd_Win7.TabIndex = 15;
            this.btn_cmd_Win7.Text = "...";
            this.btn_cmd_Win7.UseVisualStyleBackColor = true;
            this.btn_cmd_Win7.Click += new System.EventHandler(this.btn_cmd_Click);
            // 
            // btn_work_dir_Win7
            // 
            this.btn_work_dir_Win7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_work_dir_Win7.Location = new System.Drawing.Point(663, 410);
            this.btn_work_dir_Win7.Margin = new System.Windows.Forms.Padding(0);
            this.btn_work_dir_Win7.Name = "btn_work_dir_Win7";
            this.btn_work_dir_Win7.Size = new System.Drawing.Size(28, 20);
            this.btn_work_dir_Win7.TabIndex = 12;
            this.btn_work_dir_Win7.Text = "...";
            this.btn_work_dir_Win7.UseVisualStyleBackColor = true;
            this.btn_work_dir_Win7.Click += new System.EventHandler(this.btn_work_dir_Click);
            // 
            // tabControl_Application
            // 
            this.tabControl_Application.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl_Application.Controls.Add(this.tabPage_DesktopApps);
            this.tabControl_Application.Controls.Add(this.tabPage_NewUIApps);
            this.tabControl_Application.Location = new System.Drawing.Point(7, 7);
            this.tabControl_Application.Multiline = true;
            this.tabControl_Application.Name = "tabControl_Application";
            this.tabControl_Application.SelectedIndex = 0;
            this.tabControl_Application.Size = new System.Drawing.Size(700, 437);
            this.tabControl_Application.TabIndex = 11;
            this.tabControl_Application.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl_Application_DrawItem);
            this.tabControl_Application.SelectedIndexChanged += new System.EventHandler(this.tabControl_Application_SelectedIndexChanged);
            // 
            // OpenDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 511);
            this.Controls.Add(this.tabControl_Application);
            this.Controls.Add(this.WindowsDesktopAppsPanel);
            this.Controls.Add(this.label_Help);
            this.Controls.Add(this.btn_run);
            this.Controls.Add(this.combo_box_profile);
            this.Controls.Add(this.btn_profiles);
            this.Controls.Add(this.label_ActiveProfile);
            this.Controls.Add(this.infoToolTipIcon_Profiles);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(730, 500);
            this.Name = "OpenDlg";
            this.Padding = new System.Windows.Forms.Padding(7);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Analyze Application";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OpenDlg_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OpenDlg_FormClosed);
            this.Load += new System.EventHandler(this.OpenDlg_Load);
            this.Shown += new System.EventHandler(this.OpenDlg_Shown);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OpenDlg_HelpRequested);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OpenDlg_MouseClick);
            this.NotifyContextMenu.ResumeLayout(false);
            this.HelpContextMenu.ResumeLayout(false);
            this.tabPage_NewUIApps.ResumeLayout(false);
            this.tabPage_DesktopApps.ResumeLayout(false);
            this.tabPage_DesktopApps.PerformLayout();
            this.WindowsDesktopAppsPanel.ResumeLayout(false);
            this.WindowsDesktopAppsPanel.PerformLayout();
            this.tabControl_Application.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Shows dialog about software update
        /// </summary>
        /// <param name="found"> if new version exist</param>
        private void SoftwareUpdateCallback(bool found)
        {
            // Interacting with Windows Forms controls created on a different thread than the current thread is not supported.
            // That is why we need BeginInvoke with ShowAvailableUpdates.
            if (found)
            {
                BeginInvoke(new VoidCallback(Program.m_SWUpdate.ShowAvailableUpdates));
            }
        }

        /// <summary>
        /// Shows dialog about driver update
        /// </summary>
        /// <param name="found_driver"> if new driver version exist</param>
        private void DriverUpdateCallback(bool found_driver)
        {
            // When a driver update is found, the proposal is posted to the UI thread; otherwise
            // any exception text the update check recorded is written to the log.
            if (found_driver)
            {
                BeginInvoke(new VoidCallback(Program.m_SWUpdate.UpdateDriverProposal));
            }
            else if (String.Empty != SoftwareUpdate.ex_string)
            {
                m_logDial.WriteInfoToErrorLog(SoftwareUpdate.ex_string, true);
            }
        }
  
    }
}
