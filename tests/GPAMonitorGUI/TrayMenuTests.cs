/*
 * Tests the tray icon's menu actions on the monitor: Exit, a left click on the icon, and
 * Preferences. After Exit, the message loop is pumped until the dialog is disposed, and then the
 * data file is checked for the saved last-command record. Preferences first needs Program's static
 * m_SWUpdate and dlg to be set by reflection.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GPAMonitorGUI;
using GPAMonitorSettings;
using GT;
using Xunit;

namespace Tests.GPAMonitorGUITests
{
    [Collection("Monitor")]
    public class TrayMenuTests
    {
        [Fact]
        public void ExitClosesTheMonitorThroughTheNativeExitEventAndSavesTheLastCommand()
        {
            MonitorEnv.Run(() =>
            {
                string docs = MonitorEnv.NewDocsDir();
                OpenDlg dlg = MonitorEnv.ShowMonitor();
                MonitorEnv.Call(dlg, "ExitMenuItem_Click", null, EventArgs.Empty);
                // Exit doesn't dispose the dialog at once, so Pump runs messages until it is
                // disposed.
                Assert.True(MonitorEnv.Pump(() => dlg.IsDisposed));
                // The tray icon is hidden once the monitor has closed.
                Assert.False(MonitorEnv.Field<NotifyIcon>(dlg, "notifyGPAIcon").Visible);
                // Nothing was run in the fresh folder, so the lastinfo record holds empty fields
                // and three false flags.
                Assert.Contains("lastinfo\t;;;false;false;false\n", File.ReadAllText(MonitorEnv.DataFile(docs)));
            });
        }

        [Fact]
        public void LeftClickOnTheTrayIconOpensItsMenu()
        {
            MonitorEnv.Run(() =>
            {
                MonitorEnv.NewDocsDir();
                OpenDlg dlg = MonitorEnv.ShowMonitor();
                try
                {
                    ContextMenuStrip menu = MonitorEnv.Field<ContextMenuStrip>(dlg, "NotifyContextMenu");
                    // A left click at 0,0 is sent straight to the icon's handler.
                    MonitorEnv.Call(dlg, "notifyGPAIcon_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    Assert.True(MonitorEnv.Pump(() => menu.Visible));
                    menu.Close();
                }
                finally
                {
                    dlg.Close();
                }
            });
        }

        [Fact]
        public void PreferencesTurnAutoDetectOnAndTheMonitorFollows()
        {
            MonitorEnv.Run(() =>
            {
                MonitorEnv.NewDocsDir();
                OpenDlg dlg = MonitorEnv.ShowMonitor();
                Type program = typeof(OpenDlg).Assembly.GetType("GPAMonitorGUI.Program");
                // Program's static update object and dialog are filled in before the Preferences
                // handler runs.
                program.GetField("m_SWUpdate").SetValue(null, new SoftwareUpdate());
                program.GetProperty("dlg").SetValue(null, dlg);
                try
                {
                    // Auto-detect starts off in a fresh docs folder.
                    Assert.False(dlg.IsGlobalInstrumentationEnabled);
                    MonitorEnv.Call(dlg, "PrefMenuItem_Click", null, EventArgs.Empty);
                    // The open Preferences dialog is read from its private static s_dialog field.
                    Preferences prefs = (Preferences)typeof(Preferences).GetField("s_dialog", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                    Assert.True(MonitorEnv.Pump(() => prefs.Visible));
                    prefs.checkBoxAutoDetect.Checked = true;
                    // OK applies the checked box to the monitor, which turns auto-detect on.
                    prefs.buttonOk.PerformClick();
                    Assert.True(dlg.IsGlobalInstrumentationEnabled);
                }
                finally
                {
                    dlg.Close();
                }
            });
        }
    }
}
