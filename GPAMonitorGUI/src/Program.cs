/*
 * Starts the windowed application after checking through native calls that neither an older nor a
 * current instance is already running, then briefly opens a global named event and releases it. It
 * then builds the main dialog and a software-update object and parses command-line switches into
 * static fields. Those values are copied onto the dialog and its static test settings before the
 * message loop runs. When the session ends, a shutdown flag is set, the application exits and a
 * native exit hook is called. Any exception that escapes startup or the loop is wrapped and shown
 * in an error report dialog.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using Microsoft.Win32;

using GT;

namespace GPAMonitorGUI
{
    static class Program
    {
        /// <summary>
        /// Created in Main just before the message loop and kept in a static field for the rest of
        /// the program.
        /// </summary>
        public static SoftwareUpdate m_SWUpdate;
        public static bool isShutDownCalled = false;
        /// <summary>
        /// Main seeds this from the dialog's saved setting before parsing, so without the switch
        /// the setting is kept, and the switch can only turn it on.
        /// </summary>
        public static bool isGlobalInjectionEnabledFromCmd = false;
        public static bool isCreateConfigEnabledFromCmd = false;
        public static bool test_mode = false;
        public static string test_app_path = "";
        public static string test_app_workdir = "";
        public static string test_app_param = "";
        public static OpenDlg dlg { get; set; }

        #region  Import DLLs function
        /// <summary>
        /// Check if there is a Monitor instance running
        /// </summary>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool IsMonitorRunning();

        /// <summary>
        /// Check if there is an old version of Monitor running
        /// </summary>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool IsOlderMonitorRunning();

        /// <summary>
        /// Application exit event
        /// </summary>
        [DllImport("WrapperGUI.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void OnExitEvent();
        
        #endregion

        #region Utility Function
        /// <summary>
        /// Looks up the message text by resource id and uses string id 50000 as the caption.
        /// </summary>
        static void ShowErrorMessage(int in_id, MessageBoxIcon in_icon)
        {
            string errMsg = Utility.GetString(in_id);

            MessageBox.Show(errMsg, Utility.GetString(50000), MessageBoxButtons.OK, in_icon);
        }

        /// <summary>
        /// Handles SessionEnding: it sets the flag, asks the message loop to exit, and then
        /// notifies the native library.
        /// </summary>
        static void SystemEvents_ShutDown(object sender, EventArgs e)
        {
            isShutDownCalled = true;

            Application.Exit();

            OnExitEvent();
        }

        /// <summary>
        /// Every argument is lowercased in place, including switch values, so "/app_path C:\Foo"
        /// stores "c:\foo". An empty argument makes args[i][0] throw, and the empty catch then
        /// stops all further parsing, though flags already set stay set.
        /// </summary>
        static void ReadCmd(string[] args)
        {
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    args[i] = args[i].ToLower();

                    // Only a single leading '/' or '-' is stripped, so "--testmode" leaves
                    // "-testmode", which matches no case. Values consumed by a previous switch are
                    // skipped here unless they start with one of these characters.
                    if(args[i][0] != '/' && args[i][0] != '-')
                        continue;

                    switch(args[i].Substring(1))
                    {
                        case "auto_detect_enable":
                            isGlobalInjectionEnabledFromCmd = true;
                            break;
                        case "create_config":
                            isCreateConfigEnabledFromCmd = true;
                            break;
                        case "testmode":
                            test_mode=true;
                            break;
                        case "app_path":
                            // The index is not advanced past the value, so the value is read again
                            // on the next pass and ignored by the prefix check.
                            if((i+1)<args.Length)
                            {
                                test_app_path = args[i+1];
                            }
                            break;
                        case "app_workdir":
                            if ((i + 1) < args.Length)
                            {
                                test_app_workdir = args[i + 1];
                            }
                            break;
                        case "app_param":
                            if((i+1)<args.Length)
                            {
                                test_app_param = args[i+1];
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch{}
        }
        #endregion

        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                // The older-instance check runs first so that case gets its own message.
                if (IsOlderMonitorRunning())
                {
                    // An older Monitor version is running, show the error message and return
                    ShowErrorMessage(51002, MessageBoxIcon.Stop);
                    return;
                }

                if (IsMonitorRunning())
                {
                    // Another Monitor instance is running, show the error message and return
                    ShowErrorMessage(51003, MessageBoxIcon.Stop);
                    return;
                }

                // Create event to indicate the gpaMonitor has been launched...[WI#6287]
                EventWaitHandle mre = null;
                try
                {
                    // Opens or creates a manual-reset, initially unsignalled event in the Global
                    // namespace. Lacking the right to do so raises UnauthorizedAccessException,
                    // which is reported before the program exits.
                    mre = new EventWaitHandle(false,
                                           EventResetMode.ManualReset,
                                           "Global\\IGPAMonitorLoadedEvent");
                }
                catch (UnauthorizedAccessException)
                {
                    ShowErrorMessage(51004, MessageBoxIcon.Stop);
                    return;
                }

                // The handle is released at once, so the event persists only while another process
                // holds a handle to it.
                mre.Close();
                
                // Both calls must come before any form is created, because WinForms throws if
                // compatible text rendering is set after the first window exists.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                dlg = new OpenDlg();
                m_SWUpdate = new SoftwareUpdate();
                SystemEvents.SessionEnding += new SessionEndingEventHandler(SystemEvents_ShutDown);
                
                // need to set this to make the listView items draw as we want
                dlg.AppList.OwnerDraw = true;

                // Seeding, then parsing, then writing back must stay in this order so that the
                // command line can only add to the saved setting.
                isGlobalInjectionEnabledFromCmd = dlg.IsGlobalInstrumentationEnabled;
                ReadCmd(args);
                dlg.IsGlobalInstrumentationEnabled = isGlobalInjectionEnabledFromCmd;
                dlg.IsCreateConfigEnabled = isCreateConfigEnabledFromCmd;

                // Set before Application.Run so the dialog sees the test settings when it loads.
                OpenDlg.s_testMode = test_mode;
                OpenDlg.s_test_app_path = test_app_path.Trim();
                OpenDlg.s_test_app_workdir = test_app_workdir.Trim();
                OpenDlg.s_test_app_param = test_app_param.Trim();

                Application.Run(dlg);
            }
            catch (Exception ex)
            {
                // Any failure during startup or while the dialog runs ends up here and is shown
                // centred on the screen as an internal error.
                ManagedException me = new ManagedException(MANAGED_ERROR_CLASS.ERROR_CLASS_GPA_TOOL,
                                              MANAGED_RETURN.MANAGED_RETURN_ERROR,
                                              "Internal error", "", ex);
                ErrorReportDialog err = new ErrorReportDialog(me, ErrorReportDialog.ERROR_TYPE.ERROR, true);
                err.StartPosition = FormStartPosition.CenterScreen;
                err.ShowDialog();
            }
        }


    }
}
