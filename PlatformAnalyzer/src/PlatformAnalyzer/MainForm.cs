/*
 * The main MDI window of the application. It builds the menus and the tabbed MDI manager, then
 * hands them to a PaRoot instance that holds the trace documents. The Open dialog, the recent-file
 * menu, drag and drop, the startup action and messages from another instance all load files
 * through LoadFile. LoadFile refuses duplicates and any file past the 16th, records the document
 * name in m_OpenFileList, and moves the path to the front of a four-slot recent-files list that
 * SettingsManager persists; the File menu is then rebuilt. Window geometry and recent files are
 * read in the constructor before InitializeComponent and written back by SaveSettings. Smoke-test
 * entry points load and close files without dialogs and report through Succeeded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using System.Diagnostics;
using System.Resources;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Net.NetworkInformation;

using PaCore.Common;
using PaCore.PaRoot;
using GT;
using gpautils1;
using Infragistics.Win.IGControls;
using Infragistics.Win.UltraWinTabbedMdi;

namespace PlatformAnalyzer
{
    /// <summary>
    /// The MDI container form; InitializeComponent creates its controls and m_PA does the document
    /// work.
    /// </summary>
    internal class MainForm : Form
    {
        /// <summary>
        /// Key suffixes for SettingsManager; each is combined with m_AssemblyQualifiedName to form
        /// the stored key.
        /// </summary>
        public class MainFormSettings
        {
            #region main form member variables
            /// <summary>
            /// The four recent-file slots, written from m_RecentFiles[0] to [3]; slot 1 holds the
            /// most recently loaded path.
            /// </summary>
            public const string ms_RecentFiles1 = "RecentFiles1";
            public const string ms_RecentFiles2 = "RecentFiles2";
            public const string ms_RecentFiles3 = "RecentFiles3";
            public const string ms_RecentFiles4 = "RecentFiles4";
            /// <summary>
            /// Window state and normal-state bounds, restored by GetMainFormSettings and written by
            /// SaveSettings.
            /// </summary>
            public const string ms_MainFormWindowState = "MainFormWindowState";
            public const string ms_MainFormLocationX = "MainFormLocationX";
            public const string ms_MainFormLocationY = "MainFormLocationY";
            public const string ms_MainFormSizeWidth = "MainFormSizeWidth";
            public const string ms_MainFormSizeHeight = "MainFormSizeHeight";

            #endregion
        }

        /// <summary>
        /// Resource IDs passed to Utility.GetString or Utility.FormatString to fetch the texts and
        /// titles of the error boxes.
        /// </summary>
        private static class UserMessage
        {
            public const int ID_ERROR_TITLE = 30000;
            /// <summary>
            /// This text is formatted with a file path; it is used for bad command-line files,
            /// failed loads and missing recent files.
            /// </summary>
            public const int ID_INVALID_CMD_FILE = 30002;
            public const int ID_FILE_ALREADY_LOADED = 30003;
            public const int ID_TOO_MANY_FILES_LOADED = 30004;
            public const int ID_ONLINE_HELP_FAIL = 30005;
            public const int ID_NET_CONNECTION_FAIL = 70000;
        }

        #region private member variables
        /// <summary>
        /// LoadFile compares m_OpenFileList.Count with this before loading, so with 16 entries open
        /// the 17th load is refused with a message.
        /// </summary>
        private const int MAX_LOADED_FILES = 16;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected ToolStrip toolStrip1;
        private MenuStrip menuStrip1;
        private ComponentResourceManager resources1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem closeToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem onlineHelpToolStripMenuItem;
        private ToolStripSeparator helpSeparatorToolStripMenuItem;
        private ToolStripMenuItem helpAboutToolStripMenuItem;
        private UltraTabbedMdiManager ultraTabbedMdiManager;
        private PaRoot m_PA;
        private IGMenuItem m_ContextMenuSeparator;
        private IGMenuItem m_NewHorizontalTabGroup;
        private IGMenuItem m_NewVerticalTabGroup;
        private IGMenuItem m_MoveToPreviousTabGroup;
        /// <summary>
        /// LoadFile records CurrentDocument.Name here and SmokeTestLoadFile records the raw path;
        /// the close handlers remove entries by document name.
        /// </summary>
        private List<string> m_OpenFileList; // List of open files
        /// <summary>
        /// Holds exactly four slots once the constructor has run, most recent first; an empty
        /// string marks an unused or invalidated slot, so indexes 0 to 3 stay valid.
        /// </summary>
        private List<string> m_RecentFiles = new List<string>();
        /// <summary>
        /// Prefix for every SettingsManager key, e.g. "PlatformAnalyzer.MainForm." +
        /// "MainFormSizeWidth".
        /// </summary>
        String m_AssemblyQualifiedName = typeof(MainForm).FullName + ".";
        /// <summary>
        /// Number of recent-file items now in the File menu, not counting the separator after them;
        /// UpdateRecentFilesMenu uses it to know how many items to remove.
        /// </summary>
        private int m_RecentFileMenuCount;
        #endregion

        #region constructor/destructor
        /// <summary>
        /// Reads the saved settings before InitializeComponent, so the recent list and WindowState
        /// are set before any control exists; it then builds the controls, PaRoot and the
        /// recent-file menu.
        /// </summary>
        public MainForm()
        {
            Point loc = new Point();
            // Defaults used when nothing is stored. Location and size are assigned again later in
            // any case, so holding Ctrl leaves the window at (0,0) with size 1280x1024.
            Size size = new Size(1280, 1024);

            bool retVal = GetMainFormSettings(ref loc, ref size);

            InitializeComponent();

            // The restored geometry is applied here only when settings were read; with Ctrl held
            // this block is skipped.
            if (retVal)
            {
                Location = loc;
                Size = size;
            }

            // Initialize platform analyzer.
            InitializePlatformAnalyzer();

            // Update recent files menu.
            UpdateRecentFilesMenu();

            // This has to come after we initialize
            // the width, giving it explicit values
            // to override whatever value the panel 
            // may have in the designer code that
            // is being overwritten somewhere.
            Location = loc;
            Size = size;

            // Initialize list of open files
            m_OpenFileList = new List<String>();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container's components are disposed here; the base call disposes
            // the form and its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region public methods
        /// <summary>
        /// Runs the action chosen at startup for the command-line file. DoLoadFile and
        /// ShowFileDialog go through the checked LoadFile path, PerformSmokeTest loads without
        /// dialogs, and any other value does nothing.
        /// </summary>
        public void DoStartupAction(StartupAction in_Action, string in_FileName)
        {
            switch (in_Action)
            {
                case StartupAction.DoLoadFile:
                    // Load the file.
                    LoadFile(in_FileName);
                    break;
                case StartupAction.ShowFileDialog:
                    // Invoke the open dialogue
                    openToolStripMenuItem_Click(this, new System.EventArgs());
                    break;
                case StartupAction.InvalidFile:
                    // Inform the user of invalid file passed through the command line.
                    MessageBox.Show(Utility.FormatString(UserMessage.ID_INVALID_CMD_FILE, in_FileName),
                                    Utility.GetString(UserMessage.ID_ERROR_TITLE),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                // Smoke tests report their outcome through Succeeded rather than through message
                // boxes.
                case StartupAction.PerformSmokeTest:
                    SmokeTestLoadFile(in_FileName);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Public method allow CreateProcess to load a file for smoke testing.
        /// </summary>
        /// <param name="in_Filename"></param>
        public void SmokeTestLoadFile(string in_Filename)
        {
            // Unlike LoadFile, this skips the duplicate check, the file-count check and the
            // recent-files list. Any exception from AddDocument is swallowed and becomes Succeeded
            // = false.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                closeToolStripMenuItem.Enabled = false;

                // Succeeded takes AddDocument's result directly, so a false return also counts as
                // a failed smoke test.
                Succeeded = m_PA.AddDocument(in_Filename);
                if (Succeeded)
                {
                    // The path is recorded as passed, whereas LoadFile records the document name.
                    m_OpenFileList.Add(in_Filename);
                    UpdateTitle();
                }

                // Close is re-enabled whether or not the add succeeded, but it stays disabled if
                // AddDocument throws.
                closeToolStripMenuItem.Enabled = true;
            }
            catch
            {
                // Report the failure to the smoke test instead of crashing.
                this.Succeeded = false;
            }

            // This also runs after the catch, so the cursor is restored on failure.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Public method allow CreateProcess to unload a file after smoke testing.
        /// </summary>
        public void SmokeTestCloseFile()
        {
            // The outer finally disposes the form and ends the UI message loop even if Exit
            // throws; the inner catch only records the failure.
            try
            {
                try
                {
                    m_PA.Exit();
                }
                catch
                {
                    // If the exit failed, the test must have crashed.
                    Succeeded = false;
                }
            }
            finally
            {
                // In either case, finish the trace for the user/build verification tests.
                Dispose(true);
                System.Windows.Forms.Application.ExitThread(); 
            }
        }

        /// <summary>
        /// Public method to allow UserControlManager to load a file for the application and into the document manager.
        /// </summary>
        /// <param name="in_Filename"></param>
        public void LoadFile(string in_Filename)
        {
            // Need to check whether the file being opened is already loaded.
            if (m_OpenFileList.Contains(in_Filename))
            {
                // File is already loaded, issue a warning.
                MessageBox.Show(Utility.GetString(UserMessage.ID_FILE_ALREADY_LOADED),
                                Utility.GetString(UserMessage.ID_ERROR_TITLE),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Nothing is loaded and the recent list stays unchanged.
                return;
            }

            // Check whether the max number of files are loaded.
            if (m_OpenFileList.Count >= MAX_LOADED_FILES)
            {
                // Files have hit the limit, issue a warning.
                MessageBox.Show(Utility.GetString(UserMessage.ID_TOO_MANY_FILES_LOADED),
                                Utility.GetString(UserMessage.ID_ERROR_TITLE),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                // With MAX_LOADED_FILES (16) entries already open, the load is refused before
                // PaRoot is touched.
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Close is disabled while the document loads and is re-enabled below.
                closeToolStripMenuItem.Enabled = false;

                bool result = m_PA.AddDocument(in_Filename);
                if (result)
                {
                    closeToolStripMenuItem.Enabled = true;

                    // The name recorded is read from CurrentDocument as soon as AddDocument
                    // returns true.
                    m_OpenFileList.Add(m_PA.DocumentManager.CurrentDocument.Name);
                    UpdateTitle();

                    // The recent entry uses the path that was loaded, so it can be opened again
                    // from the menu.
                    AddToRecentFiles(in_Filename);
                }
                // Close is also re-enabled when AddDocument returns false; only an exception
                // leaves it disabled.
                closeToolStripMenuItem.Enabled = true;
            }
            catch (System.Exception)
            {
                // The wait cursor is reset before the modal box, so the user does not see it while
                // reading the message.
                Cursor.Current = Cursors.Default;
                MessageBox.Show(Utility.FormatString(UserMessage.ID_INVALID_CMD_FILE, in_Filename),
                                Utility.GetString(UserMessage.ID_ERROR_TITLE),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                RemoveFromRecentFiles(in_Filename); // No point in having an invalid file in our list.
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// This method is used to test out the selection change uniformity
        /// </summary>
        public void QA_Testing()
        {
            // Select-all is attempted only when at least one file is open; the wait below runs in
            // either case.
            if (m_OpenFileList.Count > 0)
            {
                // Perform select all
                m_PA.QA_SelectAll();
            }

            // Wait till test finishes. Case 1: NA test completes. Case 2: Render quit
            bool processQuit = false;
            while (processQuit == false)
            {
                // Polls without sleeping and blocks the calling thread until QA_RenderComplete
                // reports true.
                processQuit = m_PA.QA_RenderComplete();
            }
        }
        #endregion

        #region overrides
        /// <summary>
        /// From here on, each message from another instance is queued onto the UI thread and passed
        /// to LoadFile as a file path.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Register event handler for otherInstanceListener.messageReceived
            Program.OtherInstanceListener.MessageReceived += OtherInstanceListener_MessageReceived;
        }

        protected override void OnShown(EventArgs e)
        {
            // Check for software updates
            SoftwareUpdate update = new SoftwareUpdate();
            // The callback receives whether an update was found. BeginInvoke queues
            // ShowAvailableUpdates onto the form's UI thread, so the dialog is shown there
            // whichever thread runs the callback.
            update.CheckForUpdates(SoftwareUpdate.GPA_APP.PLATFORM_ANALYZER, delegate(bool found) 
                {
                    if (found)
                    {
                        this.BeginInvoke(new VoidCallback(update.ShowAvailableUpdates));
                    }
                });

            base.OnShown(e);
        }

        protected override void OnResize(EventArgs e)
        {
            // The null check matters because GetMainFormSettings sets WindowState and Size before
            // InitializeComponent has created the strips, and that can raise resize events.
            if (toolStrip1 != null && menuStrip1 != null)
            {
                // Keeps the tool strip flush right in the menu bar's row, e.g. a menu width of
                // 1264 and a tool strip width of 102 give x = 1162.
                toolStrip1.Location = new Point(menuStrip1.Width - toolStrip1.Width, 0);
            }
            base.OnResize(e);
        }

        #region form event handlers
        /// <summary>
        /// Creates PaRoot and hands it the form, the strips and the resource manager. The window
        /// handle is forced first, so the form has a handle before PaRoot uses it as its root
        /// control.
        /// </summary>
        private void InitializePlatformAnalyzer()
        {
            m_PA = new PaRoot();

            if (!this.IsHandleCreated)
            {
                this.CreateHandle();
            }

            // must be called before CreateCoreDocumentManager to ensure
            // that the PA DocumentManager member of PaRoot has initialized
            m_PA.RootControl = this;
            m_PA.MenuStrip = menuStrip1;
            m_PA.ToolStrip = toolStrip1;
            m_PA.ResourceManager = resources1;

            m_PA.CreateCoreDocumentManager();

            // Enable drag drop on the form and on the documents
            this.AllowDrop = true;
            // Drops are wired both on the form and on PaRoot's own drag events, so files dropped
            // onto document windows reach the same handlers.
            this.DragEnter += new DragEventHandler(DocPanel_DragEnter);
            this.DragDrop += new DragEventHandler(DocPanel_DragDrop);

            m_PA.DragDrop += new DragEventHandler(DocPanel_DragDrop);
            m_PA.DragEnter += new DragEventHandler(DocPanel_DragEnter);

            // Set toolstrip location.
            toolStrip1.Height = menuStrip1.Height;
            // Same placement rule as OnResize, applied once at startup.
            toolStrip1.Location = new Point(menuStrip1.Width - toolStrip1.Width, 0);
        }

        /// <summary>
        /// Displays the About dialog for the GPA Platform Analyzer.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void About_Click(object sender, EventArgs e)
        {
            // The dialog is disposed explicitly because ShowDialog does not dispose a modal form
            // when it closes.
            AboutDialog about = new AboutDialog();
            about.ShowDialog();
            about.Dispose();
        }

        private void OnlineHelp_Click(object sender, EventArgs e)
        { 
            // When no network is reported, the message gives the user a PDF download address
            // instead of opening the online help.
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                try
                {
                    // Process.Start opens the URL with the shell's default handler; any failure
                    // becomes an error box rather than an exception.
                    Process.Start(OnlineHelp.GetURL(OnlineHelp.APP.PA));
                }
                catch (Exception)
                {
                    MessageBox.Show(Utility.GetString(UserMessage.ID_ONLINE_HELP_FAIL), Utility.GetString(UserMessage.ID_ERROR_TITLE), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // The address is appended to the message text and followed by a full stop.
                MessageBox.Show(Utility.GetString(UserMessage.ID_NET_CONNECTION_FAIL) + OnlineHelp.GetPDFDownloadURL() + ".", Utility.GetString(UserMessage.ID_ERROR_TITLE), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fills m_RecentFiles and, unless Ctrl is held, reads the window state and bounds; the
        /// return value tells the constructor whether to apply loc and size.
        /// </summary>
        private bool GetMainFormSettings(ref Point loc, ref Size size)
        {
            // Each slot is added even when it is empty or its file is missing, so the list ends
            // with exactly four entries in their saved order.
            AddRecentFile(SettingsManager.Singleton.Get<string>(m_AssemblyQualifiedName + MainFormSettings.ms_RecentFiles1, ""), m_RecentFiles);
            AddRecentFile(SettingsManager.Singleton.Get<string>(m_AssemblyQualifiedName + MainFormSettings.ms_RecentFiles2, ""), m_RecentFiles);
            AddRecentFile(SettingsManager.Singleton.Get<string>(m_AssemblyQualifiedName + MainFormSettings.ms_RecentFiles3, ""), m_RecentFiles);
            AddRecentFile(SettingsManager.Singleton.Get<string>(m_AssemblyQualifiedName + MainFormSettings.ms_RecentFiles4, ""), m_RecentFiles);

            bool retVal;

            // Restore windows size and location.
            Keys key = ModifierKeys;
            // ModifierKeys must equal Control exactly, so Ctrl alone skips the restore but
            // Ctrl+Shift does not.
            if (key == Keys.ControlKey || key == Keys.Control)
            {
                retVal = false;
            }
            else
            {
                retVal = true;
                // The current WindowState is the fallback when no state is stored.
                WindowState = SettingsManager.Singleton.Get<FormWindowState>(m_AssemblyQualifiedName + MainFormSettings.ms_MainFormWindowState, this.WindowState);

                // In the normal state, the stored bounds fall back to the incoming loc and size;
                // in any other state they fall back to RestoreBounds.
                if (WindowState == FormWindowState.Normal)
                {
                    loc.X = SettingsManager.Singleton.Get<int>(m_AssemblyQualifiedName + MainFormSettings.ms_MainFormLocationX, loc.X);
                    loc.Y = SettingsManager.Singleton.Get<int>(m_AssemblyQualifiedName + MainFormSettings.ms_MainFormLocationY, loc.Y);
                    size.Width = SettingsManager.Singleton.Get<int>(m_AssemblyQualifiedName + MainFormSettings.ms_MainFormSizeWidth, size.Width);
                    size.Height = SettingsManager.Singleton.Get<int>(m_AssemblyQualifiedName + MainFormSettings.ms_MainFormSizeHeight, size.Height);

                    // Applied at once as well as in the constructor. For a maximized or minimized
                    // state, the values read below only feed the constructor's assignments.
                    this.Location = loc;
                    this.Size = size;
                }
                else
                {
                    loc.X = SettingsManager.Singleton.Get<int>(m_AssemblyQualifiedName + MainFormSettings.ms_MainFormLocationX, this.RestoreBounds.Location.X);
                    loc.Y = SettingsManager.Singleton.Get<int>(m_AssemblyQualifiedName + MainFormSettings.ms_MainFormLocationY, this.RestoreBounds.Location.Y);
                    size.Width = SettingsManager.Singleton.Get<int>(m_AssemblyQualifiedName + MainFormSettings.ms_MainFormSizeWidth, this.RestoreBounds.Size.Width);
                    size.Height = SettingsManager.Singleton.Get<int>(m_AssemblyQualifiedName + MainFormSettings.ms_MainFormSizeHeight, this.RestoreBounds.Size.Height);
                }

            }
            return retVal;
        }

        /// <summary>
        /// Save any settings that need to be saved
        /// </summary>
        private void SaveSettings()
        {
            // Windows size and locations
            if (WindowState != FormWindowState.Minimized)
            {
                SettingsManager.Singleton.Set<FormWindowState>(m_AssemblyQualifiedName + MainFormSettings.ms_MainFormWindowState, this.WindowState);
            }
            else
            {
                // A minimized window is saved as Normal, so the next launch does not start
                // minimized.
                SettingsManager.Singleton.Set<FormWindowState>(m_AssemblyQualifiedName + MainFormSettings.ms_MainFormWindowState, FormWindowState.Normal);
            }
            // When the window is maximized or minimized, RestoreBounds is stored instead of the
            // current bounds, so the normal-state geometry is what gets saved.
            if (WindowState == FormWindowState.Normal)
            {
                SettingsManager.Singleton.Set<int>(m_AssemblyQualifiedName + MainFormSettings.ms_MainFormLocationX, this.Location.X);
                SettingsManager.Singleton.Set<int>(m_AssemblyQualifiedName + MainFormSettings.ms_MainFormLocationY, this.Location.Y);
                SettingsManager.Singleton.Set<int>(m_AssemblyQualifiedName + MainFormSettings.ms_MainFormSizeWidth, this.Size.Width);
                SettingsManager.Singleton.Set<int>(m_AssemblyQualifiedName + MainFormSettings.ms_MainFormSizeHeight, this.Size.Height);
            }
            else
            {
                SettingsManager.Singleton.Set<int>(m_AssemblyQualifiedName + MainFormSettings.ms_MainFormLocationX, this.RestoreBounds.Location.X);
                SettingsManager.Singleton.Set<int>(m_AssemblyQualifiedName + MainFormSettings.ms_MainFormLocationY, this.RestoreBounds.Location.Y);
                SettingsManager.Singleton.Set<int>(m_AssemblyQualifiedName + MainFormSettings.ms_MainFormSizeWidth, this.RestoreBounds.Size.Width);
                SettingsManager.Singleton.Set<int>(m_AssemblyQualifiedName + MainFormSettings.ms_MainFormSizeHeight, this.RestoreBounds.Size.Height);
            }

            // Let PA save its window locations.
            m_PA.SaveSettings();
        }
        #endregion

        #region file commands
        /// <summary>
        /// Handles the mainform closing to release resources, close the active document, and save settings.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Names are removed from m_OpenFileList first and documents are removed afterwards;
            // settings are then saved, and the finally block disposes the form and ends the
            // message loop even if a step throws.
            try
            {
                foreach (PaCoreDocument doc in m_PA.DocumentManager.DocumentList)
                {
                    m_OpenFileList.Remove(doc.Name);
                }

                // Close any open documents. Setting the overall data may cause an update on the UserControls.
                while (m_PA.DocumentManager.DocumentList.Count > 0)
                {
                    // The loop keeps calling RemoveDocument until DocumentList.Count reaches zero.
                    m_PA.RemoveDocument();
                }
                SaveSettings();
                m_PA.Exit();
            }
            finally
            {
                Dispose(true);
                System.Windows.Forms.Application.ExitThread();
            }
        }

        /// <summary>
        /// Saves settings and exits PaRoot without first removing the open documents; the finally
        /// block ends the message loop regardless.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                SaveSettings();
                m_PA.Exit();
            }
            finally
            {
                Dispose(true);
                System.Windows.Forms.Application.ExitThread();
            }
        }

        /// <summary>
        /// Moves filename to the front of the four-slot list and writes all four slots back.
        /// Example: adding e to [a,b,c,d] drops d and gives [e,a,b,c]; reopening c from [a,b,c,d]
        /// gives [c,a,b,d].
        /// </summary>
        private void AddToRecentFiles(string filename)
        {
            int maxSize = 4;

            if (m_RecentFiles.Contains(filename) == false)
            {
                // The list holds four slots, so a new path drops the last slot, whether it holds a
                // path or an empty placeholder.
                if (m_RecentFiles.Count == maxSize)
                {
                    m_RecentFiles.RemoveAt(maxSize - 1);
                }
            }
            else if (m_RecentFiles.Contains(filename) == true)
            {
                m_RecentFiles.RemoveAt(m_RecentFiles.IndexOf(filename));
            }

            m_RecentFiles.Insert(0, filename);

            // Indexes 1 to 3 are valid because the count is back to four after the insert.
            SettingsManager.Singleton.Set<string>(m_AssemblyQualifiedName + MainFormSettings.ms_RecentFiles1, m_RecentFiles[0]);
            SettingsManager.Singleton.Set<string>(m_AssemblyQualifiedName + MainFormSettings.ms_RecentFiles2, m_RecentFiles[1]);
            SettingsManager.Singleton.Set<string>(m_AssemblyQualifiedName + MainFormSettings.ms_RecentFiles3, m_RecentFiles[2]);
            SettingsManager.Singleton.Set<string>(m_AssemblyQualifiedName + MainFormSettings.ms_RecentFiles4, m_RecentFiles[3]);

            UpdateRecentFilesMenu();
        }

        /// <summary>
        /// Blanks the first matching slot instead of removing it, which keeps four slots;
        /// UpdateRecentFilesMenu skips the blank when it rebuilds the menu.
        /// </summary>
        private void RemoveFromRecentFiles(string filename)
        {
            for (int i = 0; i < m_RecentFiles.Count; i++)
            {
                if (m_RecentFiles[i].Equals(filename))
                {
                    m_RecentFiles[i] = "";
                    break;
                }
            }

            SettingsManager.Singleton.Set<string>(m_AssemblyQualifiedName + MainFormSettings.ms_RecentFiles1, m_RecentFiles[0]);
            SettingsManager.Singleton.Set<string>(m_AssemblyQualifiedName + MainFormSettings.ms_RecentFiles2, m_RecentFiles[1]);
            SettingsManager.Singleton.Set<string>(m_AssemblyQualifiedName + MainFormSettings.ms_RecentFiles3, m_RecentFiles[2]);
            SettingsManager.Singleton.Set<string>(m_AssemblyQualifiedName + MainFormSettings.ms_RecentFiles4, m_RecentFiles[3]);
            UpdateRecentFilesMenu();
        }

        private void openToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            OpenCaptureFile dlg = new OpenCaptureFile(Application_Type.PlatformAnalyzer);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // Load every selected file from the documents folder.
                string folder = Utility.GetIGPADocsPath();
                // The first item of each selected entry is a file name relative to the documents
                // folder. Every file goes through LoadFile, so the duplicate check and the 16-file
                // cap apply to each one.
                dlg.OpenedFiles.ForEach(delegate(Tuple<string, string> file)
                {
                    LoadFile(folder + @"\" + file.Item1);
                });
            }
            // The dialog is disposed whether or not the user confirmed.
            dlg.Dispose();
        }

        /// <summary>
        /// Finds and sets the current document to the document selected by the user, then closes it.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void closeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Close any open documents
            if (m_PA.DocumentManager.CurrentDocument != null)
            {
                // The document's name is removed from the open list before RemoveDocument is
                // called.
                m_OpenFileList.Remove(m_PA.DocumentManager.CurrentDocument.Name);

                m_PA.RemoveDocument();
                // Close is disabled once no documents remain; the next load re-enables it.
                if (m_PA.DocumentManager.NumDocuments() == 0)
                {
                    closeToolStripMenuItem.Enabled = false;
                }
            }
            // Settings are saved even when there was no current document.
            SaveSettings();
        }
        #endregion

        /// <summary>
        /// A stored path that does not exist on disk is replaced by an empty placeholder, so the
        /// slot is still counted.
        /// </summary>
        private void AddRecentFile(string in_File, List<string> in_RecentFiles)
        {
            // If the file doesn't exist just don't add it at all
            if (File.Exists(in_File) == false)
            {
                in_File = "";
            }
            in_RecentFiles.Add(in_File);
        }

        /// <summary>
        /// Rebuilds the recent-file block after the first separator of the File menu, giving: Open,
        /// Close, separator, numbered paths, closing separator, Exit.
        /// </summary>
        private void UpdateRecentFilesMenu()
        {
            ToolStripItemCollection collection = fileToolStripMenuItem.DropDownItems;

            // Find where the menu separator is located
            int insertPt = 0;
            for (; insertPt < collection.Count; insertPt++)
            {
                if (collection[insertPt] is ToolStripSeparator)
                {
                    break;
                }
            }
            // With the designer's items the separator is at index 2, so new items start at index
            // 3, just above Exit.
            insertPt++;     // Pt where new items should go

            // Remove the old recent file menu items
            if (m_RecentFileMenuCount > 0)
            {
                // Runs m_RecentFileMenuCount + 1 times so the separator added after the items is
                // removed too, e.g. three removals for two recent files.
                for (int i = 0; i <= m_RecentFileMenuCount; i++)
                {
                    // Start after the first separator
                    collection.RemoveAt(insertPt);
                }
            }

            // Add the new items
            int count = 1;
            // Keep a real total of how many recent files exist
            int total = 0;
            for (int i = 0; i < m_RecentFiles.Count; i++)
            {
                string recentFile = m_RecentFiles[i];

                // Spacing done deliberately to create the spacing you see in the menu
                if (!recentFile.Equals(""))
                {
                    // Real total of recent menu items
                    total++;

                    ToolStripItem item = new ToolStripMenuItem();
                    // Items are numbered by their position among the non-empty slots, as "&1 "
                    // followed by the path. The ampersand makes the digit the access key, and
                    // recentFile_Click parses the path back out of this text.
                    item.Text = string.Format("&{0} {1}", count, recentFile);
                    item.Click += new EventHandler(recentFile_Click);
                    collection.Insert(insertPt, item);
                    insertPt++;
                    count++;
                }
            }

            // Update recent file menu count
            m_RecentFileMenuCount = total;

            // The trailing separator is added only when at least one item was, which matches the
            // extra removal above.
            if (m_RecentFileMenuCount > 0)
            {
                // Add another separator after recent list if necessary
                collection.Insert(insertPt, new ToolStripSeparator());
            }
        }

        private void recentFile_Click(object sender, System.EventArgs e)
        {
            // Recent items are created as ToolStripMenuItem, which derives from
            // ToolStripDropDownItem, so the cast succeeds for them.
            ToolStripDropDownItem item = sender as ToolStripDropDownItem;
            if (item != null)
            {
                // Menu item text is in the form of "&1 filename
                // and we need to remove the ampersand and number
                string filename = item.Text.Substring(item.Text.IndexOf(' ') + 1);

                // Check that the file exists
                if (File.Exists(filename))
                {
                    // The path is the text after the first space, so any later spaces in the path
                    // are kept.
                    LoadFile(filename);
                }
                else
                {
                    MessageBox.Show(Utility.FormatString(UserMessage.ID_INVALID_CMD_FILE, filename),
                                    Utility.GetString(UserMessage.ID_ERROR_TITLE),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // A missing file is blanked in the recent list and the menu is rebuilt.
                    RemoveFromRecentFiles(filename);
                }
            }
        }

        /// <summary>
        /// Outcome of the smoke-test paths; it starts true and is set false when a smoke-test load
        /// or exit fails.
        /// </summary>
        public bool Succeeded
        {
            get { return m_Succeeded; }
            set { m_Succeeded = value; }
        }
        private bool m_Succeeded = true;

        /// <summary>
        /// Sets the fixed product title; the format string has no placeholders, so its text is used
        /// unchanged.
        /// </summary>
        private void UpdateTitle()
        {
            // Update the Application Title
            Text = string.Format("Intel® GPA Platform Analyzer", new object[] { });
        }
        #endregion

        #region drag drop handlers
        private void DocPanel_DragDrop(object sender, DragEventArgs e)
        {
            // Only file drops are handled. DragEnter accepts a single trace file, and whatever
            // reaches here, only fileNames[0] is loaded.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] fileNames = e.Data.GetData(DataFormats.FileDrop) as string[];

                // Unlike a lot of things in this application, the file drop event handler
                // of the form only supports opening one file at a time.
                string file = fileNames[0];
                LoadFile(file);
            }
        }

        private void DocPanel_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] fileNames = e.Data.GetData(DataFormats.FileDrop) as string[];
                // The effect is set to Copy only for exactly one file ending in PaRoot's
                // extension, compared case-insensitively; otherwise this handler leaves the effect
                // unchanged.
                if (fileNames.Length == 1 && fileNames[0].EndsWith(PaRoot.GetLSFileExtension(), StringComparison.OrdinalIgnoreCase))
                {
                    e.Effect = DragDropEffects.Copy;
                }
            }
        }
        #endregion


        #region mdi tab group movement

        // Initialize the context menu for mid manager to add
        // additional commands related to control of tab groups.
        private void ultraTabbedMdiManager_InitializeContextMenu(object sender,
                                                                 MdiTabContextMenuEventArgs e)
        {
            // Add items: 'separator', 'move to new horizontal TabGroup',
            // 'move to new vertical TabGroup'
            // 'move to previous TabGroup'

            m_ContextMenuSeparator = new IGMenuItem("-");
            // New items are created and attached each time the manager raises
            // InitializeContextMenu, and they replace the references held in these fields.
            m_NewHorizontalTabGroup = new IGMenuItem("New &Horizontal TabGroup");
            m_NewHorizontalTabGroup.Click += new EventHandler(CreateNewHorizontalTabGroup);
            m_NewVerticalTabGroup = new IGMenuItem("New &Vertical TabGroup");
            m_NewVerticalTabGroup.Click += new EventHandler(CreateNewVerticalTabGroup);
            m_MoveToPreviousTabGroup = new IGMenuItem("Move to P&revious TabGroup");
            m_MoveToPreviousTabGroup.Click += new EventHandler(MoveToPreviousTabGroup);

            e.ContextMenu.MenuItems.Add(m_ContextMenuSeparator);
            e.ContextMenu.MenuItems.Add(m_NewHorizontalTabGroup);
            e.ContextMenu.MenuItems.Add(m_NewVerticalTabGroup);
            e.ContextMenu.MenuItems.Add(m_MoveToPreviousTabGroup);
        }

        /// <summary>
        /// Finds the document whose MDI form belongs to the closing tab, makes it current and
        /// removes it; the tab close itself is not cancelled.
        /// </summary>
        private void ultraTabbedMdiManager_TabClosing(object sender, CancelableMdiTabEventArgs e)
        {
            int index = m_PA.DocumentManager.DocumentList.FindIndex(doc => doc.MdiForm == e.Tab.Form);
            m_PA.DocumentManager.CurrentDocument = m_PA.DocumentManager.DocumentList[index];

            // Close any open documents
            if (m_PA.DocumentManager.CurrentDocument != null)
            {
                m_OpenFileList.Remove(m_PA.DocumentManager.CurrentDocument.Name);

                m_PA.RemoveDocument();
            }
            SaveSettings();
        }

        private void ultraTabbedMdiManager_TabSelected(object sender, MdiTabEventArgs e)
        {
            if (m_PA.DocumentManager.CurrentDocument != null)
            {
                // DocumentChanged runs only when the current document differs from the previous
                // one, so reselecting the same document does nothing here.
                if (m_PA.DocumentManager.PreviousDocument != m_PA.DocumentManager.CurrentDocument)
                {
                    m_PA.DocumentChanged();
                }
            }
        }

        private void CreateNewHorizontalTabGroup(object sender, EventArgs e)
        {
            MdiTab selectedTab = ultraTabbedMdiManager.ActiveTab;
            // The manager's orientation is set before the move, so the active tab goes into a new
            // last group laid out in that direction.
            ultraTabbedMdiManager.Orientation = Orientation.Horizontal;
            selectedTab.MoveToNewGroup(MdiTabGroupPosition.Last);
        }

        private void CreateNewVerticalTabGroup(object sender, EventArgs e)
        {
            MdiTab selectedTab = ultraTabbedMdiManager.ActiveTab;
            ultraTabbedMdiManager.Orientation = Orientation.Vertical;
            selectedTab.MoveToNewGroup(MdiTabGroupPosition.Last);
        }

        private void MoveToPreviousTabGroup(object sender, EventArgs e)
        {
            MdiTab selectedTab = ultraTabbedMdiManager.ActiveTab;
            // Moves the active tab to the group before its current one.
            selectedTab.MoveToGroup(MdiTabGroupPosition.Previous);
        }

        #endregion

        /// <summary>
        /// This method is called when other instance of GPA application sends a message over Named Pipe v2 connection
        /// </summary>
        /// <param name="message"></param>
        private void OtherInstanceListener_MessageReceived(string message)
        {
            // Call LoadFile method on the main UI thread if message is received from other GPA application
            this.BeginInvoke(new Action<String>(this.LoadFile), message);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.resources1 = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onlineHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpSeparatorToolStripMenuItem = new System.Windows.Forms.ToolStripSeparator();
            this.helpAboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ultraTabbedMdiManager = new Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager(this.components);
            this.toolStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabbedMdiManager)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.toolStrip1.BackColor = System.Drawing.SystemColors.MenuBar;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(1113, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip1.Size = new System.Drawing.Size(102, 25);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.MenuBar;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(6, 2, 0, 4);
            this.menuStrip1.Size = new System.Drawing.Size(1264, 25);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.closeToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 19);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.openToolStripMenuItem.Text = "&Open Trace...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Enabled = false;
            this.closeToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlText;
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.closeToolStripMenuItem.Text = "&Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(184, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.onlineHelpToolStripMenuItem,
            this.helpSeparatorToolStripMenuItem,
            this.helpAboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 19);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // onlineHelpToolStripMenuItem
            // 
            this.onlineHelpToolStripMenuItem.Name = "onlineHelpToolStripMenuItem";
            this.onlineHelpToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.onlineHelpToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.onlineHelpToolStripMenuItem.Text = "Online Help";
            this.onlineHelpToolStripMenuItem.Click += new System.EventHandler(this.OnlineHelp_Click);
            // 
            // helpSeparatorToolStripMenuItem
            // 
            this.helpSeparatorToolStripMenuItem.Name = "helpSeparatorToolStripMenuItem";
            this.helpSeparatorToolStripMenuItem.Size = new System.Drawing.Size(264, 6);
            // 
            // helpAboutToolStripMenuItem
            // 
            this.helpAboutToolStripMenuItem.Name = "helpAboutToolStripMenuItem";
            this.helpAboutToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.helpAboutToolStripMenuItem.Text = "About Intel® GPA Platform Analyzer";
            this.helpAboutToolStripMenuItem.Click += new System.EventHandler(this.About_Click);
            // 
            // ultraTabbedMdiManager
            // 
            this.ultraTabbedMdiManager.AllowNestedTabGroups = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTabbedMdiManager.BorderStyle = Infragistics.Win.UltraWinTabbedMdi.MdiClientBorderStyle.None;
            this.ultraTabbedMdiManager.MdiParent = this;
            this.ultraTabbedMdiManager.SplitterBorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.ultraTabbedMdiManager.TabGroupSettings.TextOrientation = Infragistics.Win.UltraWinTabs.TextOrientation.Horizontal;
            this.ultraTabbedMdiManager.TabSettings.AllowClose = Infragistics.Win.DefaultableBoolean.True;
            this.ultraTabbedMdiManager.TabSettings.AllowDrag = Infragistics.Win.UltraWinTabbedMdi.MdiTabDragStyle.WithinTabGroup;
            this.ultraTabbedMdiManager.TabSettings.CloseButtonAlignment = Infragistics.Win.UltraWinTabs.TabCloseButtonAlignment.AfterContent;
            this.ultraTabbedMdiManager.TabSettings.CloseButtonVisibility = Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility.Always;
            this.ultraTabbedMdiManager.TabSettings.TabCloseAction = Infragistics.Win.UltraWinTabbedMdi.MdiTabCloseAction.Close;
            this.ultraTabbedMdiManager.ViewStyle = Infragistics.Win.UltraWinTabbedMdi.ViewStyle.Office2003;
            this.ultraTabbedMdiManager.TabClosing += new Infragistics.Win.UltraWinTabbedMdi.CancelableMdiTabEventHandler(this.ultraTabbedMdiManager_TabClosing);
            this.ultraTabbedMdiManager.TabSelected += new Infragistics.Win.UltraWinTabbedMdi.MdiTabEventHandler(this.ultraTabbedMdiManager_TabSelected);
            this.ultraTabbedMdiManager.InitializeContextMenu += new Infragistics.Win.UltraWinTabbedMdi.MdiTabContextMenuEventHandler(this.ultraTabbedMdiManager_InitializeContextMenu);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.ClientSize = new System.Drawing.Size(1264, 986);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(this.resources1.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(1280, 1024);
            this.Name = "MainForm";
            this.Text = "Intel® GPA Platform Analyzer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabbedMdiManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
