/*
 * Runs PlatformAnalyzer.exe under mono as a separate process and checks its exit codes, its
 * output, the trace database it writes beside a trace, and its windows on the X display. Start
 * launches it with both output streams read asynchronously. Run waits up to a minute for it to end
 * and returns its exit code, and WaitFor polls a condition for tests that leave a copy running.
 * WindowTitles lists the titles of the top-level windows. Tests that start a long-running copy
 * kill it in a finally block if it is still running.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace Tests.PlatformAnalyzer
{
    /// <summary>The program run as a person runs it: mono PlatformAnalyzer.exe [switches] [trace].</summary>
    public class ProgramTests
    {
        /// <summary>Starts the program; its output is read as it comes, so a full pipe never stops it.</summary>
        static Process Start(string args, out Task<string> output)
        {
            // Runs in the test's base directory, where PlatformAnalyzer.exe must sit beside the
            // test assembly.
            var psi = new ProcessStartInfo("mono", "PlatformAnalyzer.exe " + args)
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            // MONO_IOMAP=all asks Mono to map Windows-style paths, with backslashes and any letter
            // case, onto the file system.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            Process p = Process.Start(psi);
            output = p.StandardOutput.ReadToEndAsync();
            // The error text is drained but never checked.
            p.StandardError.ReadToEndAsync();
            return p;
        }

        static int Run(string args, out string output)
        {
            Task<string> read;
            using (Process p = Start(args, out read))
            {
                // A program still running after 60 seconds is killed before the assert fails, so a
                // hung copy does not stay behind.
                bool exited = p.WaitForExit(60000);
                if (!exited)
                    p.Kill();
                Assert.True(exited, "PlatformAnalyzer " + args + " did not end");
                // The end of the process does not mean all output has been read, so the read task
                // gets up to 10 more seconds.
                Assert.True(read.Wait(10000));
                output = read.Result;
                return p.ExitCode;
            }
        }

        /// <summary>
        /// Unlike PumpUntil in MainFormTests, this pumps no messages; it polls every 100 ms for
        /// conditions another process brings about.
        /// </summary>
        static bool WaitFor(Func<bool> done, int milliseconds)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
                Thread.Sleep(100);
            return done();
        }

        [DllImport("libX11")]
        static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11")]
        static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport("libX11")]
        static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
        [DllImport("libX11")]
        static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);
        [DllImport("libX11")]
        static extern int XCloseDisplay(IntPtr display);

        /// <summary>The titles of the display's top-level windows, whichever process owns them.</summary>
        static string[] WindowTitles()
        {
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            try
            {
                IntPtr root, parent, children;
                int count;
                // XQueryTree fills children with the root's child windows, the top-level windows;
                // count pointer-sized entries are read from that array.
                XQueryTree(display, XDefaultRootWindow(display), out root, out parent, out children, out count);
                var titles = new string[count];
                for (int i = 0; i < count; i++)
                {
                    IntPtr name;
                    // XFetchName returns nonzero only for a window with a name, so unnamed windows
                    // leave a null title that callers must skip.
                    if (XFetchName(display, Marshal.ReadIntPtr(children, i * IntPtr.Size), out name) != 0)
                        titles[i] = Marshal.PtrToStringAnsi(name);
                }
                return titles;
            }
            finally
            {
                XCloseDisplay(display);
            }
        }

        [Fact]
        public void HelpListsTheSwitchesAndABadSwitchFails()
        {
            string output;
            Assert.Equal(0, Run("-help", out output));
            Assert.Contains("-smoke_test", output);
            Assert.Contains("-help", output);

            // An unknown switch must end with exit code 255 and name the switch in the output.
            Assert.Equal(255, Run("-no_such_switch", out output));
            Assert.Contains("-no_such_switch", output);
        }

        [Fact]
        public void SmokeTestOpensTheTraceAndExits()
        {
            using (var trace = new DemoTrace())
            {
                string output;
                Assert.Equal(0, Run("-smoke_test \"" + trace.Path + "\"", out output));
                // The .gpa_trace_db file beside the trace is the sign that it was opened; the
                // other tests wait for it in the same way.
                Assert.True(File.Exists(Path.ChangeExtension(trace.Path, ".gpa_trace_db")));
            }
        }

        [Fact]
        public void ASmokeTestOfAFileThatIsNotATraceFailsAndEnds()
        {
            using (var trace = new DemoTrace())
            {
                // Overwriting the demo trace with plain text keeps its name and extension but
                // makes its content not a trace.
                File.WriteAllText(trace.Path, "not a trace");
                string output;
                Assert.Equal(255, Run("-smoke_test \"" + trace.Path + "\"", out output));
            }
        }

        [Fact]
        public void ASecondStartHandsItsTraceToTheRunningCopy()
        {
            using (var first = new DemoTrace())
            using (var second = new DemoTrace())
            using (Process running = Start("\"" + first.Path + "\"", out _))
            {
                try
                {
                    // Waits until the first copy has opened its trace before the second copy is
                    // started.
                    Assert.True(WaitFor(() => File.Exists(Path.ChangeExtension(first.Path, ".gpa_trace_db")), 30000));
                    string output;
                    // The second copy must end with exit code 0 after passing its trace on.
                    Assert.Equal(0, Run("\"" + second.Path + "\"", out output));
                    // Only the running copy opens traces, and it builds the second one's database.
                    Assert.True(WaitFor(() => File.Exists(Path.ChangeExtension(second.Path, ".gpa_trace_db")), 30000));
                    // The running copy must still be alive after receiving the path.
                    Assert.False(running.HasExited);
                }
                finally
                {
                    if (!running.HasExited)
                        running.Kill();
                    running.WaitForExit(10000);
                }
            }
        }

        [Fact]
        public void AFaultInTheRunningCopyShowsTheErrorReport()
        {
            using (var trace = new DemoTrace())
            using (Process running = Start("\"" + trace.Path + "\"", out _))
            {
                try
                {
                    Assert.True(WaitFor(() => File.Exists(Path.ChangeExtension(trace.Path, ".gpa_trace_db")), 30000));
                    // The running copy's pipe listener reads 2048 bytes at most; the cut message fails to decode there.
                    string output;
                    // 2100 characters plus the extension make a message longer than that limit.
                    // The sender still exits with 0, and the fault shows only in the running copy.
                    Assert.Equal(0, Run(new string('x', 2100) + ".gpa_trace", out output));
                    // Titles of every top-level window on the display are searched, since the
                    // error report belongs to the running copy, not to this process; unnamed
                    // windows give null and are skipped.
                    Assert.True(WaitFor(() => WindowTitles().Any(t => t != null && t.Contains("GPA - Error")), 30000));
                }
                finally
                {
                    if (!running.HasExited)
                        running.Kill();
                    running.WaitForExit(10000);
                }
            }
        }
    }
}
