/*
 * Drives the monitor's main dialog, OpenDlg, on the shared window thread through MonitorEnv.Run,
 * covering the run-application flow and the recent list. Each test makes a fresh docs folder and
 * shows the dialog. It then acts through the dialog's test hooks or through event handlers called
 * by reflection. The dialog is closed in a finally block, so the next test on the same thread
 * starts without it. The recent list is checked both on screen and in the tab-separated
 * MonitorData.txt in the docs folder.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GPAMonitorGUI;
using Xunit;

namespace Tests.GPAMonitorGUITests
{
    [Collection("Monitor")]
    public class AnalyzeApplicationTests
    {
        [Fact]
        public void RunStartsTheApplicationWhichJoinsTheRecentListAndTheRemoveColumnDropsIt()
        {
            MonitorEnv.Run(() =>
            {
                string docs = MonitorEnv.NewDocsDir();
                string app = MonitorEnv.NewApp(docs);
                OpenDlg dlg = MonitorEnv.ShowMonitor();
                try
                {
                    // The script path is quoted so it stays one token, followed by two arguments
                    // for the script.
                    dlg.Test_Set_Cmd_Dir("\"" + app + "\" one two");
                    dlg.work_dir_text.Text = docs;
                    dlg.Test_btn_runClick();

                    // The message loop keeps running until the script has written out.txt, so the
                    // launch has finished before the list is inspected. Pump gives up with false
                    // after 15 seconds.
                    Assert.True(MonitorEnv.Pump(() => File.Exists(Path.Combine(docs, "out.txt"))));
                    Assert.Equal(1, dlg.AppList.Items.Count);
                    ListViewItem item = dlg.AppList.Items[0];
                    // The row text is the file name, column 1 holds the full command line, and
                    // column 2 no longer shows its placeholder once a run date is set.
                    Assert.Equal("app.sh", item.Text);
                    Assert.Equal("\"" + app + "\" one two", item.SubItems[1].Text);
                    Assert.NotEqual("<Date run>", item.SubItems[2].Text);
                    // The record's fields are the "recent" tag, the application path, the command
                    // line and the working folder, separated by tabs.
                    Assert.Contains("recent\t" + app + "\t\"" + app + "\" one two\t" + docs, File.ReadAllText(MonitorEnv.DataFile(docs)));

                    // A click on the remove icon of the selected row takes the application off the list.
                    item.Selected = true;
                    // Column 3 holds the remove icon. A point two pixels in from the cell's
                    // top-left corner lands inside that cell.
                    Rectangle chest = item.SubItems[3].Bounds;
                    // The handler is invoked directly by reflection, with a synthetic left click
                    // at that point.
                    MonitorEnv.Call(dlg, "AppList_MouseClick", dlg.AppList, new MouseEventArgs(MouseButtons.Left, 1, chest.Left + 2, chest.Top + 2, 0));
                    Assert.Equal(0, dlg.AppList.Items.Count);
                    Assert.DoesNotContain("recent\t", File.ReadAllText(MonitorEnv.DataFile(docs)));
                }
                finally
                {
                    dlg.Close();
                }
            });
        }

        [Fact]
        public void MissingWorkingFolderIsReportedAndNothingIsRecorded()
        {
            MonitorEnv.Run(() =>
            {
                string docs = MonitorEnv.NewDocsDir();
                OpenDlg dlg = MonitorEnv.ShowMonitor();
                try
                {
                    // The static field is cleared so that a message left by an earlier test can't
                    // satisfy the assertion below.
                    OpenDlg.testExceptionFound = null;
                    dlg.Test_Set_Cmd_Dir("\"" + MonitorEnv.NewApp(docs) + "\"");
                    dlg.work_dir_text.Text = Path.Combine(docs, "missing");
                    dlg.Test_btn_runClick();
                    // The reported message names the missing folder, and no row is added.
                    Assert.Contains("missing", OpenDlg.testExceptionFound);
                    Assert.Equal(0, dlg.AppList.Items.Count);
                }
                finally
                {
                    dlg.Close();
                }
            });
        }

        [Fact]
        public void ColumnClickSortsTheRecentListAndFlipsOnTheSecondClick()
        {
            MonitorEnv.Run(() =>
            {
                string docs = MonitorEnv.NewDocsDir();
                // The data file is written before the dialog is shown so the dialog loads it. It
                // holds three recent records in the order bb, aa, cc.
                File.WriteAllText(MonitorEnv.DataFile(docs),
                    "active\tDefault\nrecent\t/b/bb\tbb\t/b\t\t\nrecent\t/a/aa\taa\t/a\t\t\nrecent\t/c/cc\tcc\t/c\t\t\n");
                OpenDlg dlg = MonitorEnv.ShowMonitor();
                try
                {
                    // A click on column 1, the command line, sorts ascending, and a second click
                    // on the same column reverses the order.
                    MonitorEnv.Call(dlg, "AppList_ColumnClick", dlg.AppList, new ColumnClickEventArgs(1));
                    Assert.Equal(new[] { "aa", "bb", "cc" }, Commands(dlg));
                    MonitorEnv.Call(dlg, "AppList_ColumnClick", dlg.AppList, new ColumnClickEventArgs(1));
                    Assert.Equal(new[] { "cc", "bb", "aa" }, Commands(dlg));
                }
                finally
                {
                    dlg.Close();
                }
            });
        }

        /// <summary>
        /// Reads column 1 of each row in display order, for comparison with the expected sort.
        /// </summary>
        private static string[] Commands(OpenDlg dlg)
        {
            string[] result = new string[dlg.AppList.Items.Count];
            for (int i = 0; i < result.Length; i++)
                result[i] = dlg.AppList.Items[i].SubItems[1].Text;
            return result;
        }
    }
}
