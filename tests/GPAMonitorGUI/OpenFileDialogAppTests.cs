/*
 * Calls the private getLaunchParameters of OpenFileDialogApp.OpenFileDialog by reflection to see
 * which program and arguments it picks for a trace file. It then checks that the chosen program is
 * executable in the test output folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Xunit;

namespace Tests.GPAMonitorGUITests
{
    [Collection("Monitor")]
    public class OpenFileDialogAppTests
    {
        [Fact]
        public void ChosenTraceOpensWithThePlatformAnalyzerOfTheProgramFolder()
        {
            MonitorEnv.Run(() =>
            {
                OpenFileDialogApp.OpenFileDialog dialog = new OpenFileDialogApp.OpenFileDialog();
                // The trace path and "Trace" are inputs, and the call fills the out slots. Invoke
                // copies out results back into this array.
                object[] args = { "/docs/game.gpa_trace", "Trace", null, null, null, null };
                typeof(OpenFileDialogApp.OpenFileDialog).GetMethod("getLaunchParameters", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, args);
                // The analyzer is taken relative to the current folder, and the trace path comes
                // back quoted as one argument.
                Assert.Equal(Path.Combine(".", "PlatformAnalyzer.exe"), args[2]);
                Assert.Equal("." + Path.DirectorySeparatorChar, args[3]);
                Assert.Equal("\"/docs/game.gpa_trace\"", args[4]);
                // Mono starts it with UseShellExecute=false only when the build marked it executable.
                Process test = Process.Start("test", "-x " + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, (string)args[2]));
                // test -x exits with 0 only when the file is executable.
                test.WaitForExit();
                Assert.Equal(0, test.ExitCode);
            });
        }
    }
}
