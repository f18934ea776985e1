/*
 * Drives the main window through reflection to check file bookkeeping. A trace opened with
 * LoadFile must head the recent-files list and be the only open file, and closing the document
 * must empty the open list again. A second test checks that the help URL for this application is a
 * file URL ending at its help page.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests.PlatformAnalyzer
{
    public class FileMenuTests
    {
        /// <summary>
        /// Reads a non-public list field of the form by name; a misspelt name makes GetField return
        /// null, and the call then throws.
        /// </summary>
        static List<string> Field(Form form, string name)
        {
            return (List<string>)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void AnOpenedTraceHeadsTheRecentFilesAndCloseLetsItOpenAgain()
        {
            using (var trace = new DemoTrace())
            using (Form form = MainFormTests.NewMainForm())
            {
                form.GetType().GetMethod("LoadFile").Invoke(form, new object[] { trace.Path });
                Assert.Equal(trace.Path, Field(form, "m_RecentFiles")[0]);
                Assert.Equal(new[] { trace.Path }, Field(form, "m_OpenFileList"));

                MainFormTests.CloseDocument(form);
                Assert.Empty(Field(form, "m_OpenFileList"));
            }
        }

        [Fact]
        public void OnlineHelpPointsAtTheHelpFolderBesideTheProgram()
        {
            string url = global::GT.OnlineHelp.GetURL(global::GT.OnlineHelp.APP.PA);
            Assert.StartsWith("file://", url);
            Assert.EndsWith("/help/platform_analyzer.htm", url);
        }
    }
}
