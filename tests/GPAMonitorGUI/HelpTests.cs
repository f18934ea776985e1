using System.Windows.Forms;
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
                bool saved = QuickStartGuideDlg.IsEnabled;
                try
                {
                    QuickStartGuideDlg.IsEnabled = false;
                    Assert.False(QuickStartGuideDlg.ShowDialogIfEnabled(null));

                    QuickStartGuideDlg.IsEnabled = true;
                    string shown = null;
                    Timer close = new Timer { Interval = 300 };
                    close.Tick += delegate
                    {
                        foreach (Form form in Application.OpenForms)
                        {
                            if (form is QuickStartGuideDlg)
                            {
                                shown = form.Controls.Find("quickStartGuideLinkLabel", true)[0].Text;
                                form.Close();
                                close.Stop();
                                break;
                            }
                        }
                    };
                    close.Start();
                    Assert.True(QuickStartGuideDlg.ShowDialogIfEnabled(null));
                    Assert.Contains("Quick Start Guide", shown);
                }
                finally
                {
                    QuickStartGuideDlg.IsEnabled = saved;
                }
            });
        }
    }
}
