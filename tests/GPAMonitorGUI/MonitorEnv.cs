/*
 * Gives the monitor tests one long-lived STA thread. Run queues each test body on s_work, the
 * thread runs the queued bodies in order, and the caller blocks until its body finishes,
 * rethrowing any exception. NewDocsDir points GPA_DOCS_DIR at a new temp folder and turns on
 * OpenDlg's test mode, and tests call it before creating a dialog. Pump keeps the message loop
 * running while it polls a condition. Call and Field reach private handlers and fields by
 * reflection. StartMonitor runs the program as a separate mono process with its own HOME.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GPAMonitorGUI;

namespace Tests.GPAMonitorGUITests
{
    /// <summary>
    /// A fresh docs folder for the monitor's native core, and helpers to drive its forms.
    /// </summary>
    internal static class MonitorEnv
    {
        /// <summary>
        /// This is the queue of test bodies, which only s_uiThread consumes.
        /// </summary>
        private static readonly System.Collections.Concurrent.BlockingCollection<Action> s_work = new System.Collections.Concurrent.BlockingCollection<Action>();

        /// <summary>
        /// Runs a test body on the one thread that owns all of the monitor's windows.
        /// </summary>
        public static void Run(Action body)
        {
            // The lock makes sure concurrent callers create the window thread at most once.
            lock (s_work)
            {
                if (s_uiThread == null)
                {
                    // GetConsumingEnumerable blocks until work arrives. Nothing ever marks the
                    // queue complete, so the loop runs for the life of the process.
                    s_uiThread = new Thread(() => { foreach (Action a in s_work.GetConsumingEnumerable()) a(); });
                    // As a background thread, it doesn't keep the test process alive after the
                    // run.
                    s_uiThread.IsBackground = true;
                    // Windows Forms needs a single-threaded apartment for its windows and dialogs.
                    s_uiThread.SetApartmentState(ApartmentState.STA);
                    s_uiThread.Start();
                }
            }
            Exception failure = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                // The wrapper stores any exception for the caller and always signals done, even
                // when the body throws.
                s_work.Add(() => { try { body(); } catch (Exception e) { failure = e; } finally { done.Set(); } });
                // A body gets 120000 ms, two minutes, before the caller gives up with a timeout.
                if (!done.WaitOne(120000))
                    throw new TimeoutException("the monitor's window thread did not finish the test");
            }
            // ExceptionDispatchInfo rethrows the body's exception on the caller's thread and keeps
            // its original stack trace.
            if (failure != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
        }

        /// <summary>
        /// This is created once, under the lock in Run.
        /// </summary>
        private static Thread s_uiThread;

        public static string NewDocsDir()
        {
            // The folder name is "gpamon-" followed by the first 8 hex digits of a new GUID.
            string dir = Path.Combine(Path.GetTempPath(), "gpamon-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            // The variable is process-wide, so it redirects every dialog created after this call.
            Environment.SetEnvironmentVariable("GPA_DOCS_DIR", dir);
            OpenDlg.s_testMode = true;
            return dir;
        }

        public static string DataFile(string docs)
        {
            return Path.Combine(docs, "MonitorData.txt");
        }

        /// <summary>
        /// Returns true at once if the condition already holds. Otherwise it runs pending messages
        /// and sleeps 20 ms per round, and returns false once more than timeoutMs has passed.
        /// </summary>
        public static bool Pump(Func<bool> condition, int timeoutMs = 15000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!condition())
            {
                if (sw.ElapsedMilliseconds > timeoutMs)
                    return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public static object Call(object target, string method, params object[] args)
        {
            // The method is looked up by name among public, private, instance and static methods,
            // and invoked on the target.
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Invoke(target, args);
        }

        public static T Field<T>(object target, string name)
        {
            // Only instance fields are searched, and the value is cast to T.
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>
        /// A shell script that writes its arguments to out.txt in its working folder.
        /// </summary>
        public static string NewApp(string dir)
        {
            string app = Path.Combine(dir, "app.sh");
            // The script writes its arguments, space-joined and followed by a newline, to out.txt
            // in the current working folder.
            File.WriteAllText(app, "#!/bin/sh\necho \"$@\" > out.txt\n");
            // The script is made executable, and the wait ensures that is done before anything
            // starts it.
            Process.Start("chmod", "+x " + app).WaitForExit();
            return app;
        }

        public static OpenDlg ShowMonitor()
        {
            OpenDlg dlg = new OpenDlg();
            dlg.Show();
            Application.DoEvents();
            return dlg;
        }

        public static Process StartMonitor(string home, string args)
        {
            // mono runs GPAMonitorGUI.exe from the test output folder.
            ProcessStartInfo psi = new ProcessStartInfo("mono", "GPAMonitorGUI.exe " + args);
            psi.UseShellExecute = false;
            psi.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(home);
            // A separate HOME and a docs folder under HOME/GPA keep each started process's files
            // apart.
            psi.EnvironmentVariables["HOME"] = home;
            psi.EnvironmentVariables["GPA_DOCS_DIR"] = Path.Combine(home, "GPA");
            // MONO_IOMAP=all makes Mono match file paths case-insensitively and accept
            // backslashes.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(psi);
        }
    }
}
