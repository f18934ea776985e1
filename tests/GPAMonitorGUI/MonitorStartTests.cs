/*
 * Starts the monitor as real mono processes through MonitorEnv.StartMonitor, each with its own
 * HOME, and judges the result by files under HOME/GPA and by process exits. These tests don't use
 * MonitorEnv.Run, and NewDocsDir only supplies a fresh temp folder to hold the homes. Processes
 * still running at the end are killed in finally blocks.
 */
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace Tests.GPAMonitorGUITests
{
    [Collection("Monitor")]
    public class MonitorStartTests
    {
        [Fact]
        public void SecondStartIsRefusedWhileTheFirstRuns()
        {
            string first = MonitorEnv.NewDocsDir();
            string home1 = Path.Combine(first, "h1"), home2 = Path.Combine(first, "h2");
            Process p1 = MonitorEnv.StartMonitor(home1, "/testmode");
            Process p2 = null;
            try
            {
                // Up to 30 s is allowed for the first monitor to write its data file, which shows
                // it is running before the second starts.
                Assert.True(MonitorEnv.Pump(() => File.Exists(Path.Combine(home1, "GPA", "MonitorData.txt")), 30000));
                p2 = MonitorEnv.StartMonitor(home2, "/create_config");
                // The second monitor stops at the "already running" message and writes nothing.
                Assert.False(p2.WaitForExit(6000));
                // The second process's docs folder must not exist, which shows it wrote no
                // configuration.
                Assert.False(Directory.Exists(Path.Combine(home2, "GPA")));
            }
            finally
            {
                if (p2 != null && !p2.HasExited) p2.Kill();
                if (!p1.HasExited) p1.Kill();
            }
        }

        [Fact]
        public void CreateConfigWritesTheConfigurationAndExits()
        {
            string home = Path.Combine(MonitorEnv.NewDocsDir(), "home");
            Process p = MonitorEnv.StartMonitor(home, "/create_config");
            // The exit code is read only after the process has exited within 30 s.
            Assert.True(p.WaitForExit(30000));
            Assert.Equal(0, p.ExitCode);
            // The written configuration holds a Default profile record.
            Assert.Contains("profile\tDefault\t", File.ReadAllText(Path.Combine(home, "GPA", "MonitorData.txt")));
        }

        [Fact]
        public void TestModeRunsTheApplicationGivenOnTheCommandLine()
        {
            string docs = MonitorEnv.NewDocsDir();
            string work = Path.Combine(docs, "work");
            Directory.CreateDirectory(work);
            string app = MonitorEnv.NewApp(docs);
            string home = Path.Combine(docs, "home");
            Process p = MonitorEnv.StartMonitor(home, "/testmode /app_path '" + app + "' /app_workdir '" + work + "' /app_param hello");
            try
            {
                Assert.True(MonitorEnv.Pump(() => File.Exists(Path.Combine(work, "out.txt")), 30000));
                // out.txt exists as soon as the shell creates it, so a short pause lets echo
                // finish writing.
                Thread.Sleep(200);
                // echo ends its output with a newline, hence "hello\n".
                Assert.Equal("hello\n", File.ReadAllText(Path.Combine(work, "out.txt")));
                // The run is then recorded in the data file under the application path.
                Assert.True(MonitorEnv.Pump(() => File.ReadAllText(Path.Combine(home, "GPA", "MonitorData.txt")).Contains("recent\t" + app), 10000));
            }
            finally
            {
                if (!p.HasExited) p.Kill();
            }
        }
    }
}
