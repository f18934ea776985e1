/*
 * Shows a capture-file picker and launches a separate viewer process for each file it returns.
 * Process builds full paths from the documents folder, and loadFile asks getLaunchParameters for
 * the executable, working directory, arguments and extra environment, then starts the child and
 * waits for it. For entries typed "Directory", checkEnvironment first edits this process's own
 * environment, which the child inherits, and its return code decides whether an extra variable is
 * added to the launch. Caught launch errors are shown in message boxes rather than rethrown.
 */
using System;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Diagnostics;
using gpautils1;
using GT;

namespace OpenFileDialogApp
{
    public class OpenFileDialog
    {
        private OpenCaptureFile m_FileDialog;

        public OpenFileDialog()
        {
            m_FileDialog = new OpenCaptureFile(Application_Type.PlatformAnalyzer);
        }

        public void Process()
        {
            // Files are opened only when the dialog is accepted. Each OpenedFiles entry pairs a
            // name relative to the documents folder with a type string; for example, docs
            // "D:\Docs" and name "run1" give "D:\Docs\run1".
            if (m_FileDialog.ShowDialog() == DialogResult.OK)
            {
                string docs = Utility.GetIGPADocsPath();
                foreach (Tuple<string, string> df in m_FileDialog.OpenedFiles)
                {
                    loadFile(docs + '\\' + df.Item1, df.Item2);
                }
            }
        }

        /// <summary>
        /// An empty exe path from getLaunchParameters means the environment check failed, so
        /// nothing is started. Only the three caught exception types are handled here; any other
        /// exception propagates to Process.
        /// </summary>
        private void loadFile(string in_File, string in_Type)
        {
            if (in_File.Length == 0)
                return;

            string exe_path;
            string working_dir;
            string cmd_params;
            StringDictionary env_vars;

            exe_path = "";
            working_dir = "";

            try
            {
                getLaunchParameters(in_File, in_Type, out exe_path, out working_dir, out cmd_params, out env_vars);
                if (exe_path == "")
                    return;

                Process cp = System.Diagnostics.Process.GetCurrentProcess();
                // Every launch path from getLaunchParameters is relative ("." or
                // ".\PlatformAnalyzer" when AMPLXE_DIR is unset), so the current directory is
                // pinned to the executable's folder before those paths are resolved.
                System.IO.Directory.SetCurrentDirectory(System.IO.Path.GetDirectoryName(Application.ExecutablePath));

                ProcessStartInfo psi = new ProcessStartInfo();
                psi.CreateNoWindow = false;
                psi.WindowStyle = ProcessWindowStyle.Normal;
                psi.UseShellExecute = false;
                psi.FileName = exe_path;
                psi.WorkingDirectory = working_dir;
                psi.Arguments = cmd_params;
                // With UseShellExecute false, this collection starts as a copy of this process's
                // environment, so Add throws ArgumentException if the key is already present; that
                // is the case caught below.
                foreach (System.Collections.DictionaryEntry de in env_vars)
                    psi.EnvironmentVariables.Add(de.Key.ToString(), de.Value.ToString());

                // Launch the process
                Process process = System.Diagnostics.Process.Start(psi);
                // Wait until the application is loaded
                process.WaitForInputIdle();
            }
            catch (ManagedException ex)
            {
                MessageBox.Show("Failed to open " + in_File + "\n" + ex.ToString(), "Platform Analyzer");
            }
            catch (Win32Exception ex)
            {
                MessageBox.Show("Failed to run " + exe_path + " with " + in_File + "\n" + ex.ToString(), "Platform Analyzer");
            }
            catch (ArgumentException ex)
            {
                MessageBox.Show("Failed to set AMPLXE_EXPERIMENTAL environment variable\n" + ex.ToString(), "Platform Analyzer");
            }
        }

        /// <summary>
        /// Outputs start empty so the caller can test the exe path against "". For "Directory" with
        /// AMPLXE_DIR unset, input "D:\Docs\run1" gives exe
        /// ".\PlatformAnalyzer\bin32\amplxe-gui.exe", work dir ".\PlatformAnalyzer\bin32" and
        /// arguments "\"D:\Docs\run1\" -viewer-mode". Any other type runs ".\PlatformAnalyzer.exe"
        /// with the quoted path.
        /// </summary>
        private void getLaunchParameters(string in_File, string in_type, out string out_ExePath, out string out_WorkDir, out string out_Params, out StringDictionary out_EnvVars)
        {
            out_ExePath = "";
            out_WorkDir = "";
            out_Params = "";
            out_EnvVars = new StringDictionary();

            if (in_type == "Directory")
            {
                // This is a directory, open with Vtune
                int check = checkEnvironment();
                if (check != 0)
                {
                    out_WorkDir = Environment.GetEnvironmentVariable("AMPLXE_DIR");
                    if (out_WorkDir == null)
                    {
                        out_WorkDir = ".\\PlatformAnalyzer";
                    }
                    out_WorkDir = out_WorkDir + "\\bin32";
                    out_ExePath = out_WorkDir + "\\amplxe-gui.exe";
                    out_Params = "\"" + in_File + "\" -viewer-mode";

                    // A return of 1 means the variable was absent or has just been cleared, so it
                    // is supplied only to the child. A return of 2 means the inherited value
                    // already contains it.
                    if (check == 1) // viewer is not turned on
                        out_EnvVars.Add("AMPLXE_EXPERIMENTAL", "platform-profiling");
                }
            }
            else
            {
                // This is generic file, open it with PlatformAnalyzer
                out_WorkDir = "." + System.IO.Path.DirectorySeparatorChar;
                out_ExePath = System.IO.Path.Combine(".", "PlatformAnalyzer.exe");
                out_Params = "\"" + in_File + "\"";
            }
        }

        /// <summary>
        /// Returns 0 when clearing fails, which makes the caller skip the launch. Returns 1 when
        /// the variable still needs setting and 2 when it already holds the wanted value. Changes
        /// apply to this process's environment, so they persist for later launches.
        /// </summary>
        private int checkEnvironment()
        {
            // Launch VTune in Viewer mode
            // Before launching GUI, AMPLXE_EXPERIMENTAL variable must be tweaked
            int retval = 1;
            try
            {
                // Clear AMPLXE_EXPERIMENTAL if it is defined without platform profiling
                string e = Environment.GetEnvironmentVariable("AMPLXE_EXPERIMENTAL");
                if (e != null && e.Length != 0)
                {
                    if (!e.Contains("platform-profiling"))
                        Environment.SetEnvironmentVariable("AMPLXE_EXPERIMENTAL", "");
                    else
                    {
                        retval = 2;
                    }
                }

                // Clear INTEL_LIBITTNOTIFY that has been set by other GT APIs
                string libittnotify32 = Environment.GetEnvironmentVariable("INTEL_LIBITTNOTIFY32");
                string libittnotify64 = Environment.GetEnvironmentVariable("INTEL_LIBITTNOTIFY64");
                // Setting an empty value removes the variable from this process, so the child does
                // not inherit it.
                if (libittnotify32 != null && libittnotify32.Length != 0)
                    Environment.SetEnvironmentVariable("INTEL_LIBITTNOTIFY32", "");
                if (libittnotify64 != null && libittnotify64.Length != 0)
                    Environment.SetEnvironmentVariable("INTEL_LIBITTNOTIFY64", "");
            }
            catch (ArgumentNullException ex)
            {
                retval = 0;
                MessageBox.Show("Failed to unset existing AMPLXE_EXPERIMENTAL environment variable\n" + ex.ToString(), "Platform Analyzer");
            }
            return retval;
        }
    }
}
