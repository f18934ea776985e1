/*
 * Checks three help paths of the monitor: the quick start guide, the Get Help menu item, and the
 * /Auto_Detect_Enable command-line switch as reported in the About dialog. A modal dialog blocks
 * the calling thread. A WinForms Timer started just before the modal call therefore ticks inside
 * that dialog's message loop, finds the open form, reads its text and closes it. Shared static
 * state, such as QuickStartGuideDlg.IsEnabled and Program's command-line flag, is restored in
 * finally blocks so that later tests in the "Monitor" collection see it unchanged.
 */
using System;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Windows.Forms;
using GPAMonitorGUI;
using gpautils1;
using Xunit;

namespace Tests.GPAMonitorGUITests
{
    [Collection("Monitor")]
    public class HelpTests
    {
        [Fact]
        public void QuickStartGuideShowsOnlyWhileEnabled()
        {
            MonitorEnv.Run(() =>
            {
                // The global setting is saved here and put back in the finally block.
                bool saved = QuickStartGuideDlg.IsEnabled;
                try
                {
                    QuickStartGuideDlg.IsEnabled = false;
                    // While the setting is disabled, the call reports false.
                    Assert.False(QuickStartGuideDlg.ShowDialogIfEnabled(null));

                    QuickStartGuideDlg.IsEnabled = true;
                    string shown = null;
                    // The timer polls every 300 ms from within the guide's modal loop, and stops
                    // itself once it has closed the guide.
                    Timer close = new Timer { Interval = 300 };
                    close.Tick += delegate
                    {
                        foreach (Form form in Application.OpenForms)
                        {
                            if (form is QuickStartGuideDlg)
                            {
                                // The link label is found by name in any nested control, and its
                                // text is read before the form is closed.
                                shown = form.Controls.Find("quickStartGuideLinkLabel", true)[0].Text;
                                form.Close();
                                close.Stop();
                                break;
                            }
                        }
                    };
                    close.Start();
                    // This returns only after the timer has closed the guide, and it reports true
                    // because the guide was shown.
                    Assert.True(QuickStartGuideDlg.ShowDialogIfEnabled(null));
                    Assert.Contains("Quick Start Guide", shown);
                }
                finally
                {
                    QuickStartGuideDlg.IsEnabled = saved;
                }
            });
        }
            [Fact]
        public void GetHelpOnTheShownMonitorOpensTheHelpFolderOrTellsWhereTheDocumentationIs()
        {
            MonitorEnv.Run(() =>
            {
                MonitorEnv.NewDocsDir();
                OpenDlg dlg = MonitorEnv.ShowMonitor();
                try
                {
                    // The open handler brings the monitor window up, and Pump waits until it is
                    // visible.
                    MonitorEnv.Call(dlg, "OpenMenuItem_Click", null, EventArgs.Empty);
                    Assert.True(MonitorEnv.Pump(() => dlg.Visible));
                    string shown = null;
                    Timer close = new Timer { Interval = 300 };
                    close.Tick += delegate
                    {
                        foreach (Form form in Application.OpenForms)
                        {
                            // The message box is recognized by its private msgbox_text field
                            // rather than by its type. The first open form that has this field is
                            // read and closed.
                            FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                            if (text != null)
                            {
                                shown = (string)text.GetValue(form);
                                form.Close();
                                close.Stop();
                                break;
                            }
                        }
                    };
                    close.Start();
                    MonitorEnv.Field<ToolStripMenuItem>(dlg, "getHelpToolStripMenuItem").PerformClick();
                    // The timer is stopped again in case no message box appeared, so it doesn't
                    // keep ticking into later tests.
                    close.Stop();
                    // This machine has no browser to open the help folder's page with.
                    if (NetworkInterface.GetIsNetworkAvailable())
                        Assert.Equal(global::GT.Utility.GetString(51043), shown);
                    else
                        Assert.Equal(global::GT.Utility.GetString(70000) + global::GT.OnlineHelp.GetPDFDownloadURL() + ".", shown);
                }
                finally
                {
                    dlg.Close();
                }
            });
        }

        [Fact]
        public void AutoDetectSwitchStartsTheMonitorWithAutoDetectOn()
        {
            MonitorEnv.Run(() =>
            {
                MonitorEnv.NewDocsDir();
                // Program is looked up by name in the monitor's assembly, and its static members
                // are reached by reflection.
                Type program = typeof(OpenDlg).Assembly.GetType("GPAMonitorGUI.Program");
                FieldInfo fromCmd = program.GetField("isGlobalInjectionEnabledFromCmd");
                OpenDlg dlg = new OpenDlg();
                try
                {
                    // The static flag is seeded from the dialog's current state, so only the
                    // switch can turn it on.
                    fromCmd.SetValue(null, dlg.IsGlobalInstrumentationEnabled);
                    // ReadCmd parses the argument array given here, which holds only the
                    // auto-detect switch.
                    program.GetMethod("ReadCmd", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new[] { "/Auto_Detect_Enable" } });
                    // The parsed flag is copied onto the dialog before Show, so the dialog starts
                    // with auto-detect on.
                    dlg.IsGlobalInstrumentationEnabled = (bool)fromCmd.GetValue(null);
                    dlg.Show();
                    Application.DoEvents();
                    // The About handler shows the dialog kept in the monitor's m_aboutDial field,
                    // whose label lists the auto-detect state.
                    MonitorEnv.Call(dlg, "AboutMenuItem_Click", null, EventArgs.Empty);
                    AboutDlg about = MonitorEnv.Field<AboutDlg>(dlg, "m_aboutDial");
                    Assert.True(MonitorEnv.Pump(() => about.Visible));
                    Assert.Contains("Auto-detect launched applications: on", about.Controls.Find("labelText", true)[0].Text);
                    // The dialog is hidden rather than closed, leaving the instance in m_aboutDial
                    // as it is.
                    about.Hide();
                }
                finally
                {
                    // The flag is reset to false so later tests start with auto-detect off.
                    fromCmd.SetValue(null, false);
                    dlg.Close();
                }
            });
        }
    }
}
