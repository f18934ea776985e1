/*
 * Tests the logging engine's filtering by severity and context, saving to a log file, and the
 * console dialog that shows log lines. The console is created from its type name and its private
 * list is read by reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PaCore.Logging;
using RicherComponents.ControlsV4.RichTreeListNS;
using Xunit;

namespace Tests.PaCoreTests
{
    public class LoggingTests
    {
        [Fact]
        public void LogListsBySeverityAndContextAndSaves()
        {
            LoggingEngine.ILogger logger = LoggingEngine.Singleton.CreateLoggingContext("LogTest");
            // The sub-context's messages carry the full dotted context, which starts with
            // PlatformAnalyzer.
            logger.CreateSubContext("Parse").Warning("ID {0} not alive", 7);
            logger.Error("broken");
            logger.Message("hello");

            LoggingEngine.LogFilter filter = LoggingEngine.Singleton.GetLogFilter();
            // A Warning threshold keeps the warning and the error but leaves out the plain
            // message.
            var mine = filter.GetMessages(0, filter.Count, LoggingEngine.Severity.Warning, "LogTest");
            Assert.Equal(new[] { "ID 7 not alive", "broken" }, mine.Select(m => m.Value).ToArray());
            Assert.Equal("PlatformAnalyzer.LogTest.Parse", mine[0].Context);
            // Severity.Never is expected to match nothing.
            Assert.Empty(filter.GetMessages(0, filter.Count, LoggingEngine.Severity.Never, "LogTest"));

            // Saving at Error severity writes "broken" but not the lower-severity "hello".
            LoggingEngine.Singleton.SaveLogFile(LoggingEngine.Severity.Error, "LogTest");
            string saved = File.ReadAllText(LoggingEngine.Singleton.LogFileName);
            Assert.Contains("broken", saved);
            Assert.DoesNotContain("hello", saved);
        }

        [Fact]
        public void TheConsoleListsTheOpensLogLineByDefault()
        {
            using (var trace = new TraceDatabase())
            using (var console = (Form)Activator.CreateInstance(typeof(LoggingEngine).Assembly.GetType("PaCore.PaRoot.Dialogs.Console")))
            {
                bool parsed;
                // The trace is opened and closed only to produce the "Opening file" log line.
                trace.Open(true, out parsed).Close(false);
                console.Show();
                // The message list is a private field, so it is read by reflection, and the fourth
                // column is expected to hold the text of the log line.
                var list = (RichTreeList)console.GetType().GetField("m_Messages", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(console);
                Assert.Contains(list.Nodes.Cast<RTLTreeNode>(), n => n.SubItems[3].Text == "Opening file " + trace.Trace);
            }
        }
    }
}
