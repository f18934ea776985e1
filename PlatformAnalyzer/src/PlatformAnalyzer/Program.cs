/*
 * Entry point: Main forces the en-US culture and checks whether another instance is running; if
 * one is, it forwards its first argument over a named pipe and exits. Otherwise it parses options,
 * starts the core services and the pipe listener, creates MainForm, runs its startup action and
 * enters the message loop. The smoke_test option installs a message filter that closes the loaded
 * file after ten paints, and the exit code comes from MainForm.Succeeded. UnhandledException moves
 * to the UI thread, logs the exception, optionally shows a report and ends the process.
 */
using System;
using System.Windows.Forms;
using System.IO;
using PaCore.Logging;
using System.Threading;
using System.Globalization;
using System.IO.Pipes;
using System.Runtime.InteropServices;

namespace PlatformAnalyzer
{
    public static class Program
    {
        /// <summary>
        /// Holds the first exception passed to UnhandledException; it is swapped atomically, so
        /// only the first caller reports and exits while later ones are only logged.
        /// </summary>
        static private Exception mUnhandledException = null;
        internal delegate void UnhandledExceptionDelegate(Exception ex);
        /// <summary>
        /// Listener and talker must use the same pipe name for a second launch to reach the running
        /// instance.
        /// </summary>
        private const string AppURI = "com.intel.gpa.platformanalyzer";

        internal static MainForm mainForm { get; private set; }
        internal static bool SmokeTestMode { get; private set; }
        /// <summary>
        /// The pipe opens only when Main calls Start, which happens after the single-instance check
        /// has passed.
        /// </summary>
        internal static OtherInstanceListener OtherInstanceListener = new OtherInstanceListener(AppURI);

        [DllImport("kernel32.dll")]
        static extern bool AttachConsole(int dwProcessId);

        [DllImport("kernel32.dll")]
        static extern bool FreeConsole();

        /// <summary>
        /// Passing -1 to AttachConsole attaches to the parent's console, so argument errors printed
        /// with Console.WriteLine reach the launching shell; the return value is ignored.
        /// </summary>
        const int ATTACH_PARENT_PROCESS = -1;

        public class SmokeTestMessageFilter : IMessageFilter
        {
            const int WM_PAINT = 0x000f;

            const int SHUTDOWN_MESSAGE_COUNT = 10;

            int m_MessageCount;

            /// <summary>
            /// Counts WM_PAINT messages and calls SmokeTestCloseFile on exactly the tenth; every
            /// message, including that one, returns false and is dispatched normally. After that
            /// the count passes 10, so the close runs once.
            /// </summary>
            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg == WM_PAINT)
                {
                    m_MessageCount++;
                }

                if (m.Msg == WM_PAINT && m_MessageCount == SHUTDOWN_MESSAGE_COUNT)
                {
                    Program.mainForm.SmokeTestCloseFile();
                    return false;
                }

                return false;
            }
        }

        [STAThread]
        static int Main(string[] args)
        {
            // BUG305405
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

            AttachConsole(ATTACH_PARENT_PROCESS);
            Application.ApplicationExit += new EventHandler(PaCore.PaRoot.PaRoot.ProcessExitEvent);

            // This default opens a file dialog; the positional-argument callback and the file
            // checks below may replace it.
            StartupAction Action = StartupAction.ShowFileDialog;
            string filename = null;

            bool helpMode = false;

            System.IntPtr pvReturn;
            // If an instance is running, pvReturn is handed to ShowWndRunning and this process
            // returns 0 without parsing options.
            bool Running = GT.gpautils1.ProcessRunning(out pvReturn);
            if (Running)
            {
                if (args.Length > 0)
                {
                    // If we are automatically re-starting then we have to passive-agressively try to load the file ourselves.
                    OtherInstanceTalker Talker = new OtherInstanceTalker(AppURI);
                    // Only args[0] is forwarded, whatever it contains; Send swallows any
                    // connection failure, so nothing is reported if no listener answers within 100
                    // ms.
                    Talker.Send(args[0]);
                }
                else
                {
                    // If we weren't given a file to load then we cannot play nice and just have to be agressive and put ourselves in the foreground.
                    System.Windows.Forms.MessageBox.Show(GT.Utility.GetString(30006),GT.Utility.GetString(30000), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                GT.gpautils1.ShowWndRunning(pvReturn);
                return 0;
            }

            // Setup simple command line argument parser
            GT.ArgParser argParser = new GT.ArgParser((arg) =>
            {
                Action = StartupAction.DoLoadFile;
                filename = arg;
            });

            argParser.Add("help", "Displays this message.", () =>
            {
                helpMode = true;
            });
            
            argParser.Add("smoke_test", "Performs a smoke test.", () =>
            {
                Program.SmokeTestMode = true;
            });
            

            try
            {
                // A parse error is printed and the process returns -1 before core startup or any
                // window is created.
                argParser.Parse(args);
            }
            catch(Exception e)
            {
                Console.WriteLine("PlatformAnalyzer: " + e.Message);
                return -1;
            }

            // If help mode is specified, display help and exit.
            if (helpMode)
            {
                argParser.Help();
                return 0;
            }
            
            // Core startup receives UnhandledException as its crash handler together with the
            // smoke-test flag, so it must follow argument parsing.
            PaCore.PaRoot.PaRoot.Startup(new PaCore.PaRoot.PaRoot.UnhandledExceptionDelegate(UnhandledException), SmokeTestMode);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            
            // Did we receive a filename at the command prompt?
            if (filename != null)
            {
                // If so, verify that it points to an a valid file.
                if (!File.Exists(filename))
                {
                    // File does not exist, invalid file error.
                    Action = StartupAction.InvalidFile;
                }
                else if (SmokeTestMode)
                {
                    // A missing file becomes InvalidFile even in smoke-test mode. An existing file
                    // becomes PerformSmokeTest when smoke_test is set; otherwise the parser's
                    // DoLoadFile stays.
                    Action = StartupAction.PerformSmokeTest;
                }
            }

            // Start the remote control interface.  Any important data will be bootstrapped.
            OtherInstanceListener.Start();

            // mainForm is set before DoStartupAction, so UnhandledException and the message
            // filter, which reach it through Program.mainForm, find it assigned.
            mainForm = new MainForm();
            mainForm.Show();
            mainForm.DoStartupAction(Action, filename);
            // In smoke-test mode a failed startup action returns -1 at once instead of entering
            // the message loop; otherwise the paint-counting filter is added before
            // Application.Run.
            if (SmokeTestMode)
            {
                if (!mainForm.Succeeded)
                {
                    Application.Exit();
                    return GetExitCode();
                }

                Application.AddMessageFilter(new SmokeTestMessageFilter());
            }

            Application.Run(mainForm);
            FreeConsole();
            return GetExitCode();
        }

        static int GetExitCode()
        {
            // Returns 0 only when a MainForm exists and reports success, and -1 otherwise.
            int result = -1;
            if (mainForm != null)
            {
                result = (mainForm.Succeeded) ? 0 : -1;
            }

            return result;
        }

        static void UnhandledException(Exception ex)
        {
            // Invoke re-enters this method synchronously on the UI thread, so mainForm and the
            // report dialog are touched only there.
            if (mainForm.InvokeRequired)
            {
                mainForm.Invoke(new UnhandledExceptionDelegate(UnhandledException), ex);
                return;
            }

            mainForm.Succeeded = false;

            // Exchange returns the previous value, and null marks the first exception; a second
            // exception raised while the report dialog is open finds the first one stored and
            // takes the else branch, which only logs.
            bool bFirstException = Interlocked.Exchange<Exception>(ref mUnhandledException, ex) == null;
            if (bFirstException)
            {
                try
                {
                    LoggingEngine.Singleton.ApplicationLogger.Critical("Unhandled Exception caught. Platform Analyzer is shutting down.");
                    LoggingEngine.Singleton.ApplicationLogger.Error(ex);

                    if (!SmokeTestMode)
                    {
                        GT.ErrorReportDialog dlg = new GT.ErrorReportDialog(new GT.ManagedException(ex), true);
                        dlg.ShowDialog(mainForm);
                    }

                    // The finally exits as well, which covers logging or the dialog throwing
                    // before this line is reached.
                    Environment.Exit(-1);
                }
                catch (Exception e)
                {
                    // Each reference is checked for null before use, since the failure being
                    // handled may have come from logging itself.
                    if (LoggingEngine.Singleton != null)
                    {
                        LoggingEngine.ILogger logger = LoggingEngine.Singleton.ApplicationLogger;
                        if (logger != null)
                        {
                            logger.Critical("Unhandled Exception caught handling unhandled exception. Platform Analyzer is really shutting down now!");
                            logger.Error(e);
                        }
                    }
                }
                finally
                {
                    Environment.Exit(-1);
                }
            }
            else
            {
                if (LoggingEngine.Singleton != null)
                {
                    LoggingEngine.ILogger logger = LoggingEngine.Singleton.ApplicationLogger;
                    if (logger != null)
                    {
                        logger.Critical("Unhandled Exception during shutdown from unhandled exception. ");
                        logger.Error(ex);
                    }
                }
            }
        }

    }
    /// <summary>
    /// Named pipe server with one inbound instance that reads one length-prefixed string per
    /// connection, raises MessageReceived, then disconnects and waits again, so connections are
    /// served one after another.
    /// </summary>
    public class OtherInstanceListener
    {
        string mURI;
        NamedPipeServerStream mPipeStream;
        IAsyncResult mResult;

        public event Action<string> MessageReceived;

        /// <summary>
        /// A message must fit in these 2048 bytes; Read is called once per connection.
        /// </summary>
        byte[] mBuffer = new byte[2048];

        public OtherInstanceListener(string uri)
        {
            this.mURI = uri;
        }

        /// <summary>
        /// Returns false when creating the pipe throws IOException, for example when the single
        /// allowed server instance with this name already exists.
        /// </summary>
        public bool Start()
        {
            var valRet = true;
            try
            {
                mPipeStream = new NamedPipeServerStream(mURI, PipeDirection.In, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
                mResult = mPipeStream.BeginWaitForConnection(OnClientConnection, null);
            }
            catch (System.IO.IOException)
            {
                valRet = false;
            }
            return valRet;
        }

        /// <summary>
        /// This callback runs on a thread-pool thread, so MessageReceived handlers are called off
        /// the UI thread. ReadString reads the 7-bit length prefix that BinaryWriter wrote, then
        /// that many UTF-8 bytes; for example, "a.gpa" arrives as the byte 5 followed by five
        /// characters.
        /// </summary>
        void OnClientConnection(IAsyncResult result)
        {
            mPipeStream.EndWaitForConnection(mResult);
            mPipeStream.Read(mBuffer, 0, mBuffer.Length);

            var memstream = new MemoryStream();
            memstream.Write(mBuffer, 0, mBuffer.Length);
            memstream.Seek(0, SeekOrigin.Begin);
            var reader = new BinaryReader(memstream);
            var msg = reader.ReadString();

            if (MessageReceived != null)
            {
                MessageReceived(msg);
            }

            mPipeStream.Disconnect();
            // Re-arming after Disconnect lets the one pipe instance serve the next launch.
            mResult = mPipeStream.BeginWaitForConnection(OnClientConnection, null);
        }
    }
    /// <summary>
    /// Client side, used by a second launch to pass its argument to the running instance's
    /// listener.
    /// </summary>
    public class OtherInstanceTalker
    {
        string mURI;

        public OtherInstanceTalker(string uri)
        {
            this.mURI = uri;
        }

        /// <summary>
        /// Connect waits up to 100 ms; any failure, including a timeout, is caught and ignored so
        /// the caller can go on and exit.
        /// </summary>
        public void Send(string msg)
        {
            try
            {
                using (var client = new NamedPipeClientStream(".", mURI, PipeDirection.Out))
                {
                    client.Connect(100);
                    var memstream = new MemoryStream();
                    var writer = new BinaryWriter(memstream);
                    writer.Write(msg);
                    writer.Flush();
                    memstream.Seek(0, SeekOrigin.Begin);

                    var buf = memstream.GetBuffer();
                    client.Write(buf, 0, buf.Length);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
