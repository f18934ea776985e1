/*
 * Builds and runs the main window's menus and toolbar for a multi-document trace viewer, and
 * routes each menu or toolbar action to the document that is current. Static Startup wires
 * unhandled-exception handling before any window exists. The host then sets RootControl,
 * MenuStrip, ToolStrip and ResourceManager and calls CreateCoreDocumentManager. The first
 * successful AddDocument builds the menus and toolbar; after that, each add, remove or switch
 * points m_CurrentDocument and m_TimelineView at the new document and rewrites every check mark,
 * image and tooltip from its flags. Per-document panel visibility is saved into the outgoing
 * document and replayed on the incoming one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Diagnostics;
using System.Resources;
using System.ComponentModel;

using PaCore.PaRoot.Dialogs;
using PaCore.PaRoot.TimeLine;
using PaCore.Logging;
using PaCore.TaskingEngine;
using PaCore.Panels;
using PaCore.Common;
using PaCore.Utils;

namespace PaCore.PaRoot
{
    /// <summary>
    /// An instance owns the menu and toolbar items declared below. They are created with the
    /// instance and reused for every document, so their state is not kept per document; it is
    /// rewritten from whichever document becomes current.
    /// </summary>
    public class PaRoot
    {
        // Settings constants
        public static string AssemblyQualifiedName = typeof(PaRoot).FullName + ".";
        /// <summary>
        /// Appended to AssemblyQualifiedName to form the settings key that remembers whether the
        /// BarChartPanel entry in the Panels menu is checked. BuildPanelsMenu reads the key and
        /// PanelItem_Click writes it. The prefix is the type's full name plus a dot, so the key is
        /// that name, a dot, then this string.
        /// </summary>
        public static string ShowTaskGroupChart = "ShowTaskGroupChart";

        /// <summary>
        /// Windows message identifier for a key press. ProcessCmdKey acts only on messages with
        /// this value, so key releases and any other message return false there.
        /// </summary>
        private const int WM_KEYDOWN = 0x100;
        private const int WM_KEYUP = 0x101;

        /// <summary>
        /// Set once by Startup and exposed through IsSmokeTest; nothing else in this class changes
        /// it.
        /// </summary>
        private static bool m_SmokeTestMode = false;

        /// <summary>
        /// Optional host callback for unhandled exceptions. When Startup stores a non-null
        /// delegate, both exception handlers pass the exception to it and do nothing more. When it
        /// is null, they log and exit the application instead.
        /// </summary>
        private static UnhandledExceptionDelegate m_UnhandledException;

        /// <summary>
        /// Passes through the trace-file extension held by LocalizationStrings; the host reads it
        /// from here rather than from LocalizationStrings directly.
        /// </summary>
        public static String GetLSFileExtension()
        {
            return LocalizationStrings.FileExtension;
        }

        public static String GetLSFileFilter()
        {
            return LocalizationStrings.FileFilter;
        }

        /// <summary>
        /// Signature of the host callback that Startup stores in m_UnhandledException.
        /// </summary>
        public delegate void UnhandledExceptionDelegate(Exception e);
        public delegate void SummaryPanelAction(String panel);

        /// <summary>
        /// Must run before the application creates its first window, because
        /// Application.SetUnhandledExceptionMode throws once any control exists. The callback and
        /// smoke-test flag are stored first, so the handlers registered at the end already see
        /// them. CatchException mode sends UI-thread exceptions to Application.ThreadException.
        /// Exceptions on other threads still reach AppDomain.UnhandledException, and that event
        /// cannot stop the process from terminating.
        /// </summary>
        public static void Startup(UnhandledExceptionDelegate in_UnhandledException, Boolean in_SmokeTestMode)
        {
            m_UnhandledException = in_UnhandledException;
            m_SmokeTestMode = in_SmokeTestMode;

            // Prevent unhandled exceptions from causing a crash.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            // Receives exceptions from the UI thread's message loop, which CatchException mode now
            // routes here.
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(CurrentDomain_UnhandledThreadException);
            // Receives exceptions from every other thread of the process.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
        }

        /// <summary>
        /// Reports the flag passed to Startup; it is false until Startup has been called.
        /// </summary>
        public static Boolean IsSmokeTest
        {
            get
            {
                return m_SmokeTestMode;
            }
        }

        /// <summary>
        /// Handles exceptions thrown on the UI thread during message processing. With a host
        /// callback installed, the exception goes to the callback, and the application keeps
        /// running unless the callback ends it. Without a callback, the exception is logged at
        /// Critical and Error level if both the logging engine and its application logger exist,
        /// and then Application.Exit closes all forms.
        /// </summary>
        static void CurrentDomain_UnhandledThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            if (m_UnhandledException != null)
            {
                m_UnhandledException(e.Exception);
            }
            else
            {
                // Each link is tested separately. An exception raised while logging is not yet up,
                // or is already shut down, still reaches Application.Exit without throwing a
                // second exception.
                if (LoggingEngine.Singleton != null)
                {
                    LoggingEngine.ILogger root_logger = LoggingEngine.Singleton.ApplicationLogger;
                    if (root_logger != null)
                    {
                        root_logger.Critical("Unhandled Exception caught handling unhandled exception. Platform Analyzer is really shutting down now!");
                        root_logger.Error(e.Exception);
                    }
                }

                // Closing the Application should return the main thread to complete and everything cleaned up properly has much as possible
                Application.Exit();
            }
        }

        /// <summary>
        /// Follows the same policy as the UI-thread handler, for exceptions from any thread.
        /// ExceptionObject is typed as object, so it is cast to Exception before it is passed on or
        /// logged.
        /// </summary>
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            if (m_UnhandledException != null)
            {
                m_UnhandledException((Exception)e.ExceptionObject);
            }
            else
            {
                if (LoggingEngine.Singleton != null)
                {
                    LoggingEngine.ILogger root_logger = LoggingEngine.Singleton.ApplicationLogger;
                    if (root_logger != null)
                    {
                        root_logger.Critical("Unhandled Exception caught handling unhandled exception. Platform Analyzer is really shutting down now!");
                        root_logger.Error((Exception)e.ExceptionObject);
                    }
                }

                // Closing the Application should return the main thread to complete and everything cleaned up properly has much as possible
                Application.Exit();
            }
        }

        /// <summary>
        /// Suppresses finalization of the task engine singleton, so the runtime will not call its
        /// finalizer later, and then shuts down the logging engine. The two calls run in that
        /// order.
        /// </summary>
        public static void ProcessExitEvent(object sender, EventArgs e)
        {
            // This is part of the fix for bug 66557
            GC.SuppressFinalize(TaskEngine.Singleton);
            // Runs last, so anything the line above triggers can still be logged.
            LoggingEngine.Shutdown();
        }

        /// <summary>
        /// Menu items are allocated with the instance and configured once in InititializeMenu.
        /// Their handlers read m_CurrentDocument at click time, so the same objects serve every
        /// open document.
        /// </summary>
        ToolStripMenuItem editToolStripMenuItem = new ToolStripMenuItem();
        ToolStripMenuItem selectAllToolStripMenuItem = new ToolStripMenuItem();
        ToolStripMenuItem viewToolStripMenuItem = new ToolStripMenuItem();
        ToolStripMenuItem panelsToolStripMenuItem = new ToolStripMenuItem();
        ToolStripMenuItem dataViewPanelToolStripMenuItem = new ToolStripMenuItem();
        ToolStripMenuItem dataView1ToolStripMenuItem = new ToolStripMenuItem();
        ToolStripMenuItem dataView2ToolStripMenuItem = new ToolStripMenuItem();
        ToolStripMenuItem dataView3ToolStripMenuItem = new ToolStripMenuItem();
        ToolStripMenuItem dataView4ToolStripMenuItem = new ToolStripMenuItem();
        ToolStripMenuItem windowsToolStripMenuItem = new ToolStripMenuItem();
        ToolStripMenuItem timeModeToolStripMenuItem = new ToolStripMenuItem();
        ToolStripMenuItem activeTimeToolStripMenuItem = new ToolStripMenuItem();
        ToolStripMenuItem resetZoomToolStripMenuItem = new ToolStripMenuItem();
        ToolStripMenuItem fitSelectionToScreenToolStripMenuItem = new ToolStripMenuItem();
        ToolStripMenuItem centerSelectionToolStripMenuItem = new ToolStripMenuItem();
        ToolStripMenuItem zoomOutToolStripMenuItem = new ToolStripMenuItem();
        ToolStripMenuItem zoomInToolStripMenuItem = new ToolStripMenuItem();
        ToolStripMenuItem millisecondsToolStripMenuItem = new ToolStripMenuItem();
        ToolStripMenuItem secondsToolStripMenuItem = new ToolStripMenuItem();
        ToolStripMenuItem clocksToolStripMenuItem = new ToolStripMenuItem();
        ToolStripMenuItem showSubtasksToolStripMenuItem = new ToolStripMenuItem();
        ToolStripMenuItem showStackedTasksToolStripMenuItem = new ToolStripMenuItem();
        ToolStripMenuItem showEventsToolStripMenuItem = new ToolStripMenuItem();
        ToolStripMenuItem showTaskAggregatesToolStripMenuItem = new ToolStripMenuItem();
        ToolStripMenuItem defineTaskAggregatesToolStripMenuItem = new ToolStripMenuItem();
        ToolStripMenuItem tracksToolStripMenuItem = new ToolStripMenuItem();
        ToolStripMenuItem showLogicalTracksToolStripMenuItem = new ToolStripMenuItem();
        ToolStripMenuItem showHWTracksToolStripMenuItem = new ToolStripMenuItem();
        ToolStripMenuItem sortTracksToolStripMenuItem = new ToolStripMenuItem();
        ToolStripMenuItem byStartTimeToolStripMenuItem = new ToolStripMenuItem();
        ToolStripMenuItem byNameToolStripMenuItem = new ToolStripMenuItem();
        ToolStripMenuItem selectionTracksToolStripMenuItem = new ToolStripMenuItem();
        ToolStripMenuItem intersectionTracksToolStripMenuItem = new ToolStripMenuItem();
        ToolStripMenuItem inclusiveTracksToolStripMenuItem = new ToolStripMenuItem();
        ToolStripMenuItem disabledTracksToolStripMenuItem = new ToolStripMenuItem();
        ToolStripMenuItem traceInformationToolStripMenuItem = new ToolStripMenuItem();
        ToolStripMenuItem consoleToolStripMenuItem = new ToolStripMenuItem();
        /// <summary>
        /// Mode entries in the split button's drop-down. One of them is checked at a time, and
        /// ToolStripSplitButton_Click reads m_FindAllToolStripMenuItem.Checked to choose between
        /// Find All and Find Next.
        /// </summary>
        ToolStripMenuItem m_FindAllToolStripMenuItem = new ToolStripMenuItem();
        ToolStripMenuItem m_FindNextToolStripMenuItem = new ToolStripMenuItem();
        ToolStripSeparator toolStripSeparator1 = new ToolStripSeparator();
        ToolStripSeparator toolStripSeparator3 = new ToolStripSeparator();
        ToolStripSeparator toolStripSeparator4 = new ToolStripSeparator();
        ToolStripSeparator toolStripSeparator5 = new ToolStripSeparator();
        ToolStripSeparator m_ToolStripSeparator1 = new ToolStripSeparator();
        ToolStripSeparator m_ToolStripSeparator2 = new ToolStripSeparator();
        ToolStripSeparator m_ToolStripSeparator3 = new ToolStripSeparator();
        /// <summary>
        /// Toolbar buttons. Several share click handlers with View and Tracks menu items, so
        /// pressing either control runs the same toggle code and keeps both in step.
        /// </summary>
        ToolStripButton m_ToolStripConsoleButton = new ToolStripButton();
        ToolStripButton m_ToolStripResetZoomButton = new ToolStripButton();
        ToolStripButton m_ToolStripResetLayoutButton = new ToolStripButton();
        ToolStripButton m_ToolStripSubTasksButton = new ToolStripButton();
        ToolStripButton m_ToolStripStackedTasksButton = new ToolStripButton();
        ToolStripButton m_ToolStripEventsButton = new ToolStripButton();
        ToolStripButton m_ToolStripShowTracksButton = new ToolStripButton();
        ToolStripButton m_ToolStripCenterSelectionButton = new ToolStripButton();
        ToolStripButton m_ToolStripFitSelectionToScreenButton = new ToolStripButton();
        ToolStripButton m_ToolStripLogicalTracksButton = new ToolStripButton();
        ToolStripButton m_ToolStripHWTracksButton = new ToolStripButton();
        /// <summary>
        /// Search text box. toolStripSearchComboBox_TextChanged ties the split button's Enabled
        /// state to whether this box holds text.
        /// </summary>
        ToolStripComboBox m_ToolStripComboBox = new ToolStripComboBox();
        /// <summary>
        /// Runs the search in the checked mode. Its drop-down holds the two find-mode entries.
        /// </summary>
        ToolStripSplitButton m_ToolStripSplitButton = new ToolStripSplitButton();

        List<Int32> m_DisabledTracks = new List<Int32>();
        /// <summary>
        /// Panel entries of the Panels menu in creation order, without Reset Layout and its
        /// separator. Index i here matches index i of each document's IsPanelMenuItemChecked list,
        /// which SavePanelsMenuState fills and RestorePanelsMenuState replays.
        /// </summary>
        private List<ToolStripMenuItem> m_panelMenuItems = new List<ToolStripMenuItem>();

        /// <summary>
        /// Created by CreateCoreDocumentManager. It decides which document is current after every
        /// add, remove and switch.
        /// </summary>
        private PaCoreDocumentManager m_PaCoreDocumentManager;
        private Form m_RootContainer;
        /// <summary>
        /// The document every handler acts on. AddDocument, RemoveDocument and DocumentChanged
        /// reassign it. Many handlers use it without a null check, so they assume a document is
        /// open.
        /// </summary>
        private PaCoreDocument m_CurrentDocument;
        /// <summary>
        /// Timeline view of m_CurrentDocument. It is refreshed whenever the current document
        /// changes, so zoom, sort and track calls reach the right document.
        /// </summary>
        private TimelineView m_TimelineView;
        private LoggingEngine.ILogger m_Logger;
        private MenuStrip m_MenuStrip;
        private ToolStrip m_ToolStrip;
        /// <summary>
        /// Set after the first successful AddDocument builds the menus and toolbar. Later documents
        /// reuse those items instead of inserting them again.
        /// </summary>
        private bool m_Initialized;
        private ComponentResourceManager m_ResourceManager;
        /// <summary>
        /// Read from settings in InititializeMenu. It decides whether the Edit menu with Select All
        /// exists at all.
        /// </summary>
        private bool m_ShowSelectAll;

        /// <summary>
        /// Reads the application logger from LoggingEngine.Singleton, so the logging engine must
        /// already be running when this object is created.
        /// </summary>
        public PaRoot()
        {
            m_Logger = LoggingEngine.Singleton.ApplicationLogger;
        }

        /// <summary>
        /// Passes this object and the current RootControl to the manager, so RootControl must be
        /// assigned before this call. Every document operation below goes through the manager
        /// created here.
        /// </summary>
        public void CreateCoreDocumentManager()
        {
            m_PaCoreDocumentManager = new PaCoreDocumentManager(this, m_RootContainer);
        }

        /// <summary>
        /// Top-level form. BuildMenuAndToolBar shows it once the first document's menus exist.
        /// </summary>
        public Form RootControl
        {
            set
            {
                m_RootContainer = value;
            }
            get
            {
                return m_RootContainer;
            }
        }

        /// <summary>
        /// Menu strip supplied by the host. Before the first AddDocument it must already contain an
        /// item named helpToolStripMenuItem, and HideMenuAndToolBar treats fileToolStripMenuItem
        /// specially. The menus built here are inserted from index 1 onward.
        /// </summary>
        public MenuStrip MenuStrip
        {
            set
            {
                m_MenuStrip = value;
            }
            get
            {
                return m_MenuStrip;
            }
        }

        /// <summary>
        /// Tool strip supplied by the host. The toolbar buttons and then the find box are appended
        /// to it on the first AddDocument.
        /// </summary>
        public ToolStrip ToolStrip
        {
            set
            {
                m_ToolStrip = value;
            }
            get
            {
                return m_ToolStrip;
            }
        }

        /// <summary>
        /// Source of every toolbar and toggle image, looked up by resource name. It must be set
        /// before the first AddDocument, because the images are loaded while the toolbar is built.
        /// </summary>
        public ComponentResourceManager ResourceManager
        {
            set
            {
                m_ResourceManager = value;
            }
            get
            {
                return m_ResourceManager;
            }
        }

        /// <summary>
        /// Returns false and changes nothing when the manager does not create the document. On
        /// success, the outgoing document's panel checks are saved before m_CurrentDocument moves,
        /// so they can be replayed if that document becomes current again. The new document then
        /// gets its timeline, the menus are built on the first call only, and a Windows entry is
        /// added. Every check mark, image and track view is then synchronised from the new
        /// document's flags, and finally its panels are updated and views populated.
        /// </summary>
        public bool AddDocument(String in_Filename)
        {
            bool created = m_PaCoreDocumentManager.CreateNewDocument(in_Filename);

            if (created)
            {
                // Skipped for the very first document, since there is no earlier document to save
                // state into.
                if (m_CurrentDocument != null)
                {
                    SavePanelsMenuState();
                }

                // The manager has already made the new document current, so reading it back here
                // picks up the document just created.
                m_CurrentDocument = m_PaCoreDocumentManager.CurrentDocument;

                // Must follow the reassignment above, because every Update call below renders
                // through m_TimelineView.
                m_TimelineView = m_CurrentDocument.PanelManager.GetTimelineView();

                // Must come before SetMenuOptionsState and the Update calls, which use items that
                // are configured and inserted here.
                BuildMenuAndToolBar();

                // Added before SetMenuOptionsState, so the new entry gets its check mark in the
                // same pass that clears the others.
                AddWindowsMenuItem();
                SetMenuOptionsState();
                // Undoes HideMenuAndToolBar in case every earlier document was closed and the
                // menus were hidden.
                ShowMenuAndToolBar();
                UpdateFindPanel();
                UpdateLogicalView();
                UpdateTCXView();
                UpdateDisabledTracks();

                // Runs after every show and hide flag has been pushed to the timeline, so the
                // panels refresh against the final state.
                m_TimelineView.UpdatePanels();
                m_CurrentDocument.PanelManager.PopulateViews();
            }

            return created;
        }

        /// <summary>
        /// Removes the current document's Windows entry, destroys the document, then synchronises
        /// the UI to whichever document the manager reports next. When no documents are left, the
        /// menus and toolbar are hidden but kept, so a later AddDocument can show them without
        /// rebuilding. Panel checks are not saved, since that snapshot would belong to the
        /// destroyed document.
        /// </summary>
        public void RemoveDocument()
        {
            // Re-read from the manager because RemoveWindowsMenuItem matches the menu entry by
            // m_CurrentDocument. That must be the document about to be destroyed.
            m_CurrentDocument = m_PaCoreDocumentManager.CurrentDocument;
            RemoveWindowsMenuItem();

            // After this call the document's menu entry is already gone, so no item still refers
            // to it through Tag.
            m_PaCoreDocumentManager.DestroyCurrentDocument();

            // The manager decides which document becomes current after destruction; the result may
            // be null.
            m_CurrentDocument = m_PaCoreDocumentManager.CurrentDocument;

            if (m_CurrentDocument == null)
            {
                HideMenuAndToolBar();
            }
            else
            {
                // The next document's own saved panel checks are replayed by SetMenuOptionsState
                // below.
                m_TimelineView = m_CurrentDocument.PanelManager.GetTimelineView();

                SetMenuOptionsState();
                UpdateFindPanel();
                UpdateLogicalView();
                UpdateTCXView();
                UpdateDisabledTracks();
            }

            // Requests a blocking collection of every generation right after the document is
            // released, so its memory is reclaimed at once rather than on the collector's own
            // schedule.
            GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced);
        }

        /// <summary>
        /// Called after the manager has switched documents. The outgoing document's panel checks
        /// are saved while m_CurrentDocument still refers to it, so a previous document must exist.
        /// Reading the manager afterwards moves to the new one. Unlike AddDocument, no Windows
        /// entry is added and views are not repopulated.
        /// </summary>
        public void DocumentChanged()
        {
            SavePanelsMenuState();

            m_CurrentDocument = m_PaCoreDocumentManager.CurrentDocument;

            // The timeline must be switched before SetMenuOptionsState, which calls
            // UpdateTrackState on it.
            m_TimelineView = m_CurrentDocument.PanelManager.GetTimelineView();

            SetMenuOptionsState();
            UpdateFindPanel();
            UpdateLogicalView();
            UpdateTCXView();
            UpdateDisabledTracks();
        }

        /// <summary>
        /// Delegates shutdown to the document manager.
        /// </summary>
        public void Exit()
        {
            m_PaCoreDocumentManager.Exit();
        }

        /// <summary>
        /// Persists settings changed in this session, including the ShowTaskGroupChart key written
        /// by PanelItem_Click.
        /// </summary>
        public void SaveSettings()
        {
            SettingsManager.Singleton.Store();
        }

        /// <summary>
        /// Considers key-down messages only. Shift+Z, Ctrl+Tab and Ctrl+F return true; everything
        /// else, including a plain F or any key release, returns false. Example: Ctrl+F arrives as
        /// keyCode F with the Control bit set in modifiers, so the outer F test matches and the
        /// inner control test sets result to true.
        /// </summary>
        public bool ProcessCmdKey(Keys modifiers, ref Message msg, Keys key)
        {
            bool result = false;

            bool shift = (modifiers & Keys.Shift) != System.Windows.Forms.Keys.None;
            bool control = (modifiers & Keys.Control) != System.Windows.Forms.Keys.None;

            // Masking with Keys.KeyCode removes the modifier bits, so the comparisons below match
            // the bare key. The modifiers are tested separately through the modifiers argument.
            Keys keyCode = key & Keys.KeyCode;

            if (msg.Msg == WM_KEYDOWN)
            {
                if ((keyCode == Keys.Z) && (shift == true))
                {
                    result = true;
                }
                else if ((keyCode == Keys.Tab) && (control == true))
                {
                    int documents = m_PaCoreDocumentManager.NumDocuments();
                    result = true;
                }
                else if (keyCode == Keys.F)
                {
                    if (control)
                    {
                        result = true;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Re-raises the drop to whoever is subscribed to the public DragDrop field, passing this
        /// object as the sender in place of the original control.
        /// </summary>
        public void OnDragDrop(object sender, DragEventArgs e)
        {
            // Make sure there are event handlers subscribed to the event
            if (DragDrop != null)
            {
                // Call the event handlers subscribed to the event
                DragDrop(this, e);
            }
        }

        /// <summary>
        /// Same forwarding as OnDragDrop, for the DragEnter field.
        /// </summary>
        public void OnDragEnter(object sender, DragEventArgs e)
        {
            // Make sure there are event handlers subscribed to the event
            if (DragEnter != null)
            {
                // Call the event handlers subscribed to the event
                DragEnter(this, e);
            }
        }

        #region Public Properties

        // Made a DragDrop member variable public so it's accessible from the CloudPack20 dll.
        public DragEventHandler DragDrop;
        /// <summary>
        /// Receives events re-raised by OnDragEnter. Because this is a plain delegate field,
        /// assigning to it with = replaces any existing subscribers; only += adds one.
        /// </summary>
        public DragEventHandler DragEnter;

        /// <summary>
        /// Null until CreateCoreDocumentManager runs.
        /// </summary>
        public PaCoreDocumentManager DocumentManager
        {
            get
            {
                return m_PaCoreDocumentManager;
            }
        }

        /// <summary>
        /// Selects everything in the current document through its selection engine, as Select All
        /// in the Edit menu does. It works whether or not that menu item exists, but it needs an
        /// open document.
        /// </summary>
        public void QA_SelectAll()
        {
            m_CurrentDocument.SelectionProcessingEngine.SelectionSetAll();
        }

        // New method for QA dll.
        public Boolean QA_RenderComplete()
        {
            // Reports the timeline view's render-complete flag for the current document.
            // m_TimelineView is set only once a document has been added.
            return m_TimelineView.RenderComplete;
        }

        #endregion

        #region RootPanel

        /// <summary>
        /// Runs the whole build sequence only once. BuildPanelsMenu reads m_CurrentDocument's panel
        /// list, so the panel entries come from the first document and are reused for later ones.
        /// InititializeMenu must run before BuildHelpMenu, because the Help menu is then found by
        /// name after the insertions. RootControl is shown only after the menus and toolbar exist.
        /// </summary>
        private void BuildMenuAndToolBar()
        {
            if (!m_Initialized)
            {
                InititializeMenu();
                InititializeToolStrip();
                InititializeFindBox();
                BuildPanelsMenu();
                BuildHelpMenu();

                RootControl.Show();

                m_Initialized = true;
            }
        }

        /// <summary>
        /// Leaves File visible and keeps only the four named Help entries. It hides every other
        /// Help entry, including Trace Information and Console added by BuildHelpMenu, and every
        /// other top-level menu. The foreach casts each top-level item to ToolStripMenuItem, so the
        /// menu strip must hold only menu items.
        /// </summary>
        private void HideMenuAndToolBar()
        {
            // Hides the whole toolbar, find box included.
            ToolStrip.Hide();

            foreach (ToolStripMenuItem item in m_MenuStrip.Items)
            {
                if (item.Name == "fileToolStripMenuItem")
                {
                    continue;
                }
                else if (item.Name == "helpToolStripMenuItem")
                {
                    // Hides the Help entries one by one rather than the Help menu itself, so Help
                    // stays reachable with no document open.
                    for (int index = 0; index < item.DropDownItems.Count; index++)
                    {
                        //Keep these on the Help tab
                        if (item.DropDownItems[index].Name == "onlineHelpToolStripMenuItem" ||
                            item.DropDownItems[index].Name == "helpVideosToolStripMenuItem" ||
                            item.DropDownItems[index].Name == "helpSeparatorToolStripMenuItem" ||
                            item.DropDownItems[index].Name == "helpAboutToolStripMenuItem")
                        {
                            continue;
                        }
                        else
                            item.DropDownItems[index].Visible = false;
                    }
                }
                else
                    item.Visible = false;
            }
        }

        /// <summary>
        /// Undoes HideMenuAndToolBar. Every Help entry and every top-level item becomes visible,
        /// whatever had been hidden.
        /// </summary>
        private void ShowMenuAndToolBar()
        {
            ToolStrip.Show();

            foreach (ToolStripMenuItem item in m_MenuStrip.Items)
            {
                if (item.Name == "helpToolStripMenuItem")
                {
                    //First show all items of the Help tab
                    for (int index = 0; index < item.DropDownItems.Count; index++)
                    {
                        item.DropDownItems[index].Visible = true;
                    }
                }
                // Runs for Help as well, since the if above only adds the loop over its entries.
                item.Visible = true;
            }
        }

        /// <summary>
        /// Hands the shared combo box and split button to the current document's FindPanel, then
        /// enables the split button so a search can run against that document.
        /// </summary>
        public void UpdateFindPanel()
        {
            FindPanel findPanel = m_CurrentDocument.PanelManager.GetFindPanel();
            findPanel.UpdateFindComboBox(m_ToolStripComboBox, m_ToolStripSplitButton);
            m_ToolStripSplitButton.Enabled = true;
        }

        /// <summary>
        /// Mirrors ShowHWTracks into the menu check, the toolbar image and the tooltip. The button
        /// always offers the opposite action, so while hardware tracks are shown it reads Hide.
        /// </summary>
        public void UpdateTCXView()
        {
            if (m_CurrentDocument.ShowHWTracks)
            {
                showHWTracksToolStripMenuItem.Checked = true;
                m_ToolStripHWTracksButton.Image = ((Image)(m_ResourceManager.GetObject("ToggleHWTracksHideNew")));
                m_ToolStripHWTracksButton.ToolTipText = "Hide Hardware Tracks";
            }
            else
            {
                showHWTracksToolStripMenuItem.Checked = false;
                m_ToolStripHWTracksButton.Image = ((Image)(m_ResourceManager.GetObject("ToggleHWTracksShowNew")));
                m_ToolStripHWTracksButton.ToolTipText = "Show Hardware Tracks";
            }
            // Asks the timeline for a Recompute render, so the track layout reflects the flag just
            // mirrored.
            m_TimelineView.DispatchRender(TimelineConsts.RenderAction.Recompute);
        }

        /// <summary>
        /// Does for ShowLogicalTracks what UpdateTCXView does for hardware tracks, including the
        /// Recompute render at the end.
        /// </summary>
        public void UpdateLogicalView()
        {
            if (m_CurrentDocument.ShowLogicalTracks)
            {
                showLogicalTracksToolStripMenuItem.Checked = true;
                m_ToolStripLogicalTracksButton.Image = ((Image)(m_ResourceManager.GetObject("ToggleLogicalTracksHideNew")));
                m_ToolStripLogicalTracksButton.ToolTipText = "Hide Logical Tracks";
            }
            else
            {
                showLogicalTracksToolStripMenuItem.Checked = false;
                m_ToolStripLogicalTracksButton.Image = ((Image)(m_ResourceManager.GetObject("ToggleLogicalTracksShowNew")));
                m_ToolStripLogicalTracksButton.ToolTipText = "Show Logical Tracks";
            }
            m_TimelineView.DispatchRender(TimelineConsts.RenderAction.Recompute);
        }

        /// <summary>
        /// Sets the Show Task Aggregates check to the argument. It does not touch the timeline or
        /// the document flag. DisabledTracksToolStripMenuItem_Click calls it after re-enabling an
        /// aggregate track.
        /// </summary>
        public void UpdateShowAggregateTrackState(bool in_ActivateShowAggTrackState)
        {
            if (!in_ActivateShowAggTrackState)
            {
                showTaskAggregatesToolStripMenuItem.Checked = false;
            }
            else
            {
                showTaskAggregatesToolStripMenuItem.Checked = true;
            }
        }

        /// <summary>
        /// Rebuilds the Disabled Tracks submenu from the current document's names. Each entry
        /// starts checked, and its Text must be the exact track name, because the click handler
        /// reads the name back through ToString. Example: two names give two checked entries and an
        /// enabled parent; an empty list clears the submenu and greys out the parent.
        /// </summary>
        public void UpdateDisabledTracks()
        {
            // Cleared first, so switching documents never leaves entries from the previous
            // document.
            disabledTracksToolStripMenuItem.DropDownItems.Clear();
            foreach (string track in m_CurrentDocument.DisabledTrackNames)
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem();

                menuItem.Name = String.Format("{0}", track);
                menuItem.Size = new System.Drawing.Size(198, 22);
                menuItem.Text = String.Format("{0}", track);
                menuItem.Checked = true;
                // Every entry shares one handler, which tells them apart by their text.
                menuItem.Click += new System.EventHandler(DisabledTracksToolStripMenuItem_Click);

                disabledTracksToolStripMenuItem.DropDownItems.Add(menuItem);
            }

            disabledTracksToolStripMenuItem.Enabled = (m_CurrentDocument.DisabledTrackNames.Count > 0);
        }

        /// <summary>
        /// After a layout reset, marks every panel entry checked except the BarChartPanel one,
        /// matching entries to panels by View.Name. The as-cast yields null for the separator, so
        /// it is skipped. Nothing happens when there is no current document.
        /// </summary>
        public void ResetPanelsMenu()
        {
            if (m_CurrentDocument != null)
            {
                ToolStripItemCollection panels = panelsToolStripMenuItem.DropDownItems;
                List<PAPanel> managerPanels = m_CurrentDocument.PanelManager.GetPanelsList();
                for (int manager = 0; manager < managerPanels.Count; manager++)
                {
                    for (int panelMenu = 0; panelMenu < panels.Count; panelMenu++)
                    {
                        ToolStripMenuItem menuItem = panels[panelMenu] as ToolStripMenuItem;
                        if (menuItem != null && managerPanels[manager].View.Name == menuItem.Name)
                        {
                            bool itemState = true;

                            // If this is the task group chart, leave it unchecked
                            if (managerPanels[manager].View is BarChartPanel)
                            {
                                itemState = false;
                            }
                            menuItem.Checked = itemState;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a Windows entry named and captioned after the current document. Its Tag holds the
        /// document object itself; RemoveWindowsMenuItem, SetMenuOptionsState and
        /// windowsMenuItem_Click all depend on that.
        /// </summary>
        public void AddWindowsMenuItem()
        {
            ToolStripMenuItem menuItem = new ToolStripMenuItem();

            menuItem.Name = String.Format("{0}", m_CurrentDocument.Name);
            menuItem.Size = new System.Drawing.Size(198, 22);
            menuItem.Text = String.Format("{0}", m_CurrentDocument.Name);
            menuItem.Tag = m_CurrentDocument;
            menuItem.Click += new System.EventHandler(windowsMenuItem_Click);

            windowsToolStripMenuItem.DropDownItems.Add(menuItem);
        }

        /// <summary>
        /// Removes the first entry whose Tag equals m_CurrentDocument; if none matches, nothing
        /// changes. Each item is cast directly to ToolStripMenuItem, which holds because only
        /// AddWindowsMenuItem adds to this drop-down in this class.
        /// </summary>
        public void RemoveWindowsMenuItem()
        {
            ToolStripItemCollection windowItems = windowsToolStripMenuItem.DropDownItems;

            for (int item = 0; item < windowItems.Count; item++)
            {
                ToolStripMenuItem menuItem = (ToolStripMenuItem)windowItems[item];

                // Removes only the entry whose Tag holds the current document.
                if (m_CurrentDocument.Equals(menuItem.Tag))
                {
                    // Breaking right after RemoveAt stops the loop before the shifted collection
                    // could be walked with a stale index.
                    windowItems.RemoveAt(item);

                    break;
                }
            }
        }

        /// <summary>
        /// Flips the check of the first Panels entry with the given name. It does not show or hide
        /// any panel, so the caller keeps the panel itself in step. Unknown names, and matches that
        /// are not menu items, leave everything unchanged.
        /// </summary>
        public void TogglePanelMenuItemState(String in_Name)
        {
            ToolStripItemCollection panels = panelsToolStripMenuItem.DropDownItems;

            for (int itemIndex = 0; itemIndex < panels.Count; ++itemIndex)
            {
                if (in_Name == panels[itemIndex].Name)
                {
                    ToolStripMenuItem panelMenuItem = panels[itemIndex] as ToolStripMenuItem;
                    if (panelMenuItem == null)
                        break;

                    panelMenuItem.Checked = !panelMenuItem.Checked;

                    break;
                }
            }
        }

        /// <summary>
        /// Gives outside code the Select All item, which is configured only when ShowSelectAll is
        /// true.
        /// </summary>
        public ToolStripMenuItem SelectAllMenuItem
        {
            get
            {
                return selectAllToolStripMenuItem;
            }
        }

        /// <summary>
        /// True exactly when the Intersection entry is checked.
        /// </summary>
        public bool SelectionTypeIntersection()
        {
            if (intersectionTracksToolStripMenuItem.Checked == false)
                return false;
            return true;
        }

        /// <summary>
        /// The value read from settings during the first menu build; false before that.
        /// </summary>
        public bool ShowSelectAll
        {
            get
            {
                return m_ShowSelectAll;
            }
        }

        #endregion

        #region Menu

        /// <summary>
        /// Holds the same prefix as AssemblyQualifiedName; here it forms the key of the
        /// ShowSelectAll setting.
        /// </summary>
        static string ms_PaRootUri = typeof(PaRoot).FullName + ".";
        static string ms_ShowSelectAll = "ShowSelectAll";

        /// <summary>
        /// Called once, from the first AddDocument. It configures every menu item and collects the
        /// top-level menus in display order: Edit only when the ShowSelectAll setting is true, then
        /// View, Tracks, Panels and Windows. They are inserted from index 1 onward, so they follow
        /// whatever sits at index 0 and push the host's later items, such as Help, further right.
        /// </summary>
        private void InititializeMenu()
        {
            // Determine which menus should be set
            m_ShowSelectAll = SettingsManager.Singleton.Get<bool>(ms_PaRootUri + ms_ShowSelectAll, false);

            // Action Menu
            List<ToolStripMenuItem> menus = new List<ToolStripMenuItem>();

            List<ToolStripMenuItem> editItems = new List<ToolStripMenuItem>();
            if (m_ShowSelectAll)
                editItems.Add(selectAllToolStripMenuItem);
            

            // The Edit menu is added only when it has an entry, so with ShowSelectAll false there
            // is no Edit menu at all.
            if (editItems.Count > 0)
            {
                this.editToolStripMenuItem.DropDownItems.AddRange(editItems.ToArray());
                this.editToolStripMenuItem.Name = "editToolStripMenuItem";
                this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 19);
                this.editToolStripMenuItem.Text = "&Edit";

                menus.Add(editToolStripMenuItem);
            }


            if (m_ShowSelectAll)
            {
                this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
                // ShortcutKeyDisplayString only puts the text beside the item; it does not
                // register Ctrl+A, so pressing the key has to be handled elsewhere.
                this.selectAllToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+A";
                this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
                this.selectAllToolStripMenuItem.Text = "Select All";
                this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            }
            // 
            // View Menu
            // 
            viewToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.timeModeToolStripMenuItem,
                                                                               this.activeTimeToolStripMenuItem,
                                                                               this.toolStripSeparator1,
                                                                               this.resetZoomToolStripMenuItem,
                                                                               this.fitSelectionToScreenToolStripMenuItem,
                                                                               this.centerSelectionToolStripMenuItem,
                                                                               this.zoomOutToolStripMenuItem,
                                                                               this.zoomInToolStripMenuItem,
                                                                               this.toolStripSeparator3,
                                                                               this.showSubtasksToolStripMenuItem,
                                                                               this.showStackedTasksToolStripMenuItem,
                                                                               this.showEventsToolStripMenuItem,
                                                                               this.showTaskAggregatesToolStripMenuItem,
                                                                               this.defineTaskAggregatesToolStripMenuItem});
            // View menu order: time units and active time, a separator, zoom and selection
            // commands, another separator, then the task display toggles.
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 19);
            this.viewToolStripMenuItem.Text = "&View";

            // 
            // timeMode
            // 
            this.timeModeToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.millisecondsToolStripMenuItem,
                                                                                        this.secondsToolStripMenuItem,
                                                                                        this.clocksToolStripMenuItem});
            // Parent of the three time-unit entries, which act as a radio group: each handler
            // checks its own entry and clears the other two.
            this.timeModeToolStripMenuItem.Name = "timeModeToolStripMenuItem";
            this.timeModeToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.timeModeToolStripMenuItem.Text = "Time Units";
            // 
            // millisecondsToolStripMenuItem
            // 
            this.millisecondsToolStripMenuItem.Click += new System.EventHandler(this.millisecondsToolStripMenuItem_Click);
            this.millisecondsToolStripMenuItem.Name = "millisecondsToolStripMenuItem";
            this.millisecondsToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.millisecondsToolStripMenuItem.Text = "Milliseconds";
            // 
            // secondsToolStripMenuItem
            // 
            this.secondsToolStripMenuItem.Name = "secondsToolStripMenuItem";
            this.secondsToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.secondsToolStripMenuItem.Text = "Seconds";
            this.secondsToolStripMenuItem.Click += new System.EventHandler(this.secondsToolStripMenuItem_Click);
            // 
            // clocksToolStripMenuItem
            // 
            this.clocksToolStripMenuItem.Name = "clocksToolStripMenuItem";
            this.clocksToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.clocksToolStripMenuItem.Text = "Clocks";
            this.clocksToolStripMenuItem.Click += new System.EventHandler(this.clocksToolStripMenuItem_Click);
            // 
            // activeTimeToolStripMenuItem
            // 
            this.activeTimeToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.activeTimeToolStripMenuItem.Text = "Show Active Time";
            this.activeTimeToolStripMenuItem.Click += new System.EventHandler(this.activeTimeToolStripMenuItem_Click);


            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(195, 6);
            // 
            // resetZoomToolStripMenuItem
            // 
            this.resetZoomToolStripMenuItem.Name = "resetZoomToolStripMenuItem";
            // Display text only, as with Ctrl+A above; the Ctrl+1 and Ctrl+2 strings below work
            // the same way.
            this.resetZoomToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+0";
            this.resetZoomToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.resetZoomToolStripMenuItem.Text = "Reset Zoom";
            this.resetZoomToolStripMenuItem.Click += new System.EventHandler(this.resetZoomToolStripMenuItem_Click);
            // 
            // fitSelectionToScreenToolStripMenuItem
            // 
            this.fitSelectionToScreenToolStripMenuItem.Name = "fitSelectionToScreenToolStripMenuItem";
            this.fitSelectionToScreenToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+1";
            this.fitSelectionToScreenToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.fitSelectionToScreenToolStripMenuItem.Text = "View Selection";
            this.fitSelectionToScreenToolStripMenuItem.Click += new System.EventHandler(this.fitSelectionToScreenToolStripMenuItem_Click);
            // 
            // centerSelectionToolStripMenuItem
            // 
            this.centerSelectionToolStripMenuItem.Name = "centerSelectionToolStripMenuItem";
            this.centerSelectionToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+2";
            this.centerSelectionToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.centerSelectionToolStripMenuItem.Text = "Center Selection";
            this.centerSelectionToolStripMenuItem.Click += new System.EventHandler(this.centerSelectionToolStripMenuItem_Click);
            // 
            // zoomOutToolStripMenuItem
            // 
            this.zoomOutToolStripMenuItem.Name = "zoomOutToolStripMenuItem";
            this.zoomOutToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.zoomOutToolStripMenuItem.Text = "Zoom Out";
            // The minus and equals strings are display text as well; the click handlers zoom one
            // step out or in.
            this.zoomOutToolStripMenuItem.ShortcutKeyDisplayString = "-";
            this.zoomOutToolStripMenuItem.Click += new System.EventHandler(this.ZoomOut_Click);
            // 
            // zoomInToolStripMenuItem
            // 
            this.zoomInToolStripMenuItem.Name = "zoomInToolStripMenuItem";
            this.zoomInToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.zoomInToolStripMenuItem.Text = "Zoom In";
            this.zoomInToolStripMenuItem.ShortcutKeyDisplayString = "=";
            this.zoomInToolStripMenuItem.Click += new System.EventHandler(this.ZoomIn_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(195, 6);
            // 
            // showSubtasksToolStripMenuItem
            // 
            this.showSubtasksToolStripMenuItem.Name = "showSubtasksToolStripMenuItem";
            this.showSubtasksToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.showSubtasksToolStripMenuItem.Text = "Show Subtasks";
            this.showSubtasksToolStripMenuItem.Click += new System.EventHandler(this.showSubtasksToolStripMenuItem_Click);
            // 
            // showStackedTasksToolStripMenuItem
            // 
            this.showStackedTasksToolStripMenuItem.Name = "showStackedTasksToolStripMenuItem";
            this.showStackedTasksToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.showStackedTasksToolStripMenuItem.Text = "Enable Stacked Tasks";
            this.showStackedTasksToolStripMenuItem.Click += new System.EventHandler(this.showStackedTasksToolStripMenuItem_Click);
            // 
            // showEventsToolStripMenuItem
            // 
            this.showEventsToolStripMenuItem.Name = "showEventsToolStripMenuItem";
            this.showEventsToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.showEventsToolStripMenuItem.Text = "Show Markers";
            this.showEventsToolStripMenuItem.Click += new System.EventHandler(this.showEventsToolStripMenuItem_Click);
            // 
            // showTaskAggregatesToolStripMenuItem
            // 
            this.showTaskAggregatesToolStripMenuItem.Name = "showTaskAggregatesToolStripMenuItem";
            this.showTaskAggregatesToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.showTaskAggregatesToolStripMenuItem.Text = "Show Task Aggregates";
            this.showTaskAggregatesToolStripMenuItem.Click += new System.EventHandler(this.showTaskAggregatesToolStripMenuItem_Click);
            // 
            // defineTaskAggregatesToolStripMenuItem
            // 
            this.defineTaskAggregatesToolStripMenuItem.Name = "defineTaskAggregatesToolStripMenuItem";
            this.defineTaskAggregatesToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.defineTaskAggregatesToolStripMenuItem.Text = "Define Task Aggregates...";
            this.defineTaskAggregatesToolStripMenuItem.Click += new System.EventHandler(this.TaskAggregates_Click);
            // View is queued after Edit when Edit exists, so it lands at index 1 or 2.
            menus.Add(viewToolStripMenuItem);
            // 
            // Tracks Menu
            // 
            this.tracksToolStripMenuItem.Name = "tracksToolStripMenuItem";
            this.tracksToolStripMenuItem.Size = new System.Drawing.Size(53, 19);
            this.tracksToolStripMenuItem.Text = "&Tracks";
            // Tracks menu order: sort submenu, separator, the logical and hardware toggles,
            // separator, then Disabled Tracks.
            this.tracksToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sortTracksToolStripMenuItem,
            this.toolStripSeparator4,
            this.showLogicalTracksToolStripMenuItem,
            this.showHWTracksToolStripMenuItem,
            this.toolStripSeparator5,
            this.disabledTracksToolStripMenuItem});
            // 
            // Sort Tracks
            // 
            this.sortTracksToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] 
            {
                this.byStartTimeToolStripMenuItem,
                this.byNameToolStripMenuItem,
            });
            this.sortTracksToolStripMenuItem.Name = "sortTracksToolStripMenuItem";
            this.sortTracksToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.sortTracksToolStripMenuItem.Text = "Sort Tracks";
            // 
            // byStartTimeToolStripMenuItem
            // 
            this.byStartTimeToolStripMenuItem.Name = "byStartTimeToolStripMenuItem";
            this.byStartTimeToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.byStartTimeToolStripMenuItem.Text = "By Start Time";
            this.byStartTimeToolStripMenuItem.Checked = false;
            // Both sort entries share SortTrack_Click, which tells them apart by sender. Neither
            // entry ever gets a check mark.
            this.byStartTimeToolStripMenuItem.Click += new System.EventHandler(this.SortTrack_Click);
            // 
            // byNameToolStripMenuItem
            // 
            this.byNameToolStripMenuItem.Name = "byNameToolStripMenuItem";
            this.byNameToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.byNameToolStripMenuItem.Text = "By Name";
            this.byNameToolStripMenuItem.Checked = false;
            this.byNameToolStripMenuItem.Click += new System.EventHandler(this.SortTrack_Click);

            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(195, 6);
            // 
            // showLogicalTracksToolStripMenuItem
            // 
            this.showLogicalTracksToolStripMenuItem.Name = "showLogicalTracksToolStripMenuItem";
            this.showLogicalTracksToolStripMenuItem.Size = new System.Drawing.Size(53, 19);
            this.showLogicalTracksToolStripMenuItem.Text = "Show Logical Tracks";
            // Disabled until SetMenuOptionsState finds logical tracks in the current trace.
            this.showLogicalTracksToolStripMenuItem.Enabled = false;
            this.showLogicalTracksToolStripMenuItem.Click += new System.EventHandler(this.ShowLogicalTracksToolStripMenuItem_Click);
            // 
            // showHWTracksToolStripMenuItem
            // 
            this.showHWTracksToolStripMenuItem.Name = "showHWtracksToolStripMenuItem";
            this.showHWTracksToolStripMenuItem.Size = new System.Drawing.Size(53, 19);
            this.showHWTracksToolStripMenuItem.Text = "Show Hardware Tracks";
            // Disabled until SetMenuOptionsState finds hardware tracks in the current trace.
            this.showHWTracksToolStripMenuItem.Enabled = false;
            this.showHWTracksToolStripMenuItem.Click += new System.EventHandler(this.ShowHWtracksToolStripMenuItem_Click);

            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(195, 6);

            // 
            // selectionTracksToolStripMenuItem
            // 
            this.selectionTracksToolStripMenuItem.Name = "selectionTracksToolStripMenuItem";
            // Intersection and Inclusive work as a pair through
            // SelectionTypeToolStripMenuItem_Click, which checks one, clears the other and stores
            // the choice on the document.
            this.selectionTracksToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { intersectionTracksToolStripMenuItem, inclusiveTracksToolStripMenuItem });
            this.selectionTracksToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.selectionTracksToolStripMenuItem.Text = "Selection Type";

            this.intersectionTracksToolStripMenuItem.Name = "intersectionTracksToolStripMenuItem";
            this.intersectionTracksToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.intersectionTracksToolStripMenuItem.Text = "Intersection";
            this.intersectionTracksToolStripMenuItem.Click += new System.EventHandler(this.SelectionTypeToolStripMenuItem_Click);

            this.inclusiveTracksToolStripMenuItem.Name = "inclusiveTracksToolStripMenuItem";
            this.inclusiveTracksToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.inclusiveTracksToolStripMenuItem.Text = "Inclusive";
            this.inclusiveTracksToolStripMenuItem.Click += new System.EventHandler(this.SelectionTypeToolStripMenuItem_Click);

            // disabledTracksToolStripMenuItem
            this.disabledTracksToolStripMenuItem.Name = "disabledTracksToolStripMenuItem";
            this.disabledTracksToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.disabledTracksToolStripMenuItem.Text = "Disabled Tracks";
            // Starts disabled; UpdateDisabledTracks enables it once the current document reports a
            // disabled track.
            this.disabledTracksToolStripMenuItem.Enabled = false;

            menus.Add(tracksToolStripMenuItem);

            // Panel Menu
            // 
            this.panelsToolStripMenuItem.Name = "panelsToolStripMenuItem";
            this.panelsToolStripMenuItem.Size = new System.Drawing.Size(53, 19);
            this.panelsToolStripMenuItem.Text = "&Panels";
            this.dataViewPanelToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]{ this.dataView1ToolStripMenuItem,
                                                                                            this.dataView2ToolStripMenuItem,
                                                                                            this.dataView3ToolStripMenuItem,
                                                                                            this.dataView4ToolStripMenuItem});
            this.dataViewPanelToolStripMenuItem.Name = "dataViewPanelToolStripMenuItem";
            this.dataViewPanelToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.dataViewPanelToolStripMenuItem.Text = "Data View Panels";

            this.dataView1ToolStripMenuItem.Name = "dataView1ToolStripMenuItem";
            this.dataView1ToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.dataView1ToolStripMenuItem.Text = "Data View 1";
            this.dataView1ToolStripMenuItem.Checked = false;

            this.dataView2ToolStripMenuItem.Name = "dataView2ToolStripMenuItem";
            this.dataView2ToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.dataView2ToolStripMenuItem.Text = "Data View 2";
            this.dataView2ToolStripMenuItem.Checked = false;

            this.dataView3ToolStripMenuItem.Name = "dataView3ToolStripMenuItem";
            this.dataView3ToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.dataView3ToolStripMenuItem.Text = "Data View 3";
            this.dataView3ToolStripMenuItem.Checked = false;

            this.dataView4ToolStripMenuItem.Name = "dataView4ToolStripMenuItem";
            this.dataView4ToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.dataView4ToolStripMenuItem.Text = "Data View 4";
            this.dataView4ToolStripMenuItem.Checked = false;
            // Panels is queued empty; BuildPanelsMenu fills it from the document's panel list
            // after this method returns.
            menus.Add(panelsToolStripMenuItem);
            // 
            // Window Menu
            // 
            this.windowsToolStripMenuItem.Name = "windowsToolStripMenuItem";
            this.windowsToolStripMenuItem.Size = new System.Drawing.Size(68, 19);
            this.windowsToolStripMenuItem.Text = "&Windows";
            menus.Add(windowsToolStripMenuItem);

            // Example: with ShowSelectAll false the list is View, Tracks, Panels, Windows, and
            // they land at indices 1 to 4. With it true, Edit takes index 1 and the rest shift up
            // by one.
            int index = 1;
            foreach (ToolStripMenuItem menu in menus)
            {
                m_MenuStrip.Items.Insert(index++, menu);
            }
        }

        /// <summary>
        /// Called once. The order of the AddRange array is the on-screen order, which differs from
        /// the order in which the buttons are configured below. Most buttons reuse a menu item's
        /// handler, so a toggle behaves the same from either place. Images are loaded from
        /// m_ResourceManager by name.
        /// </summary>
        private void InititializeToolStrip()
        {
            m_ToolStrip.Items.AddRange(new ToolStripItem[] { this.m_ToolStripResetZoomButton,
                                                             this.m_ToolStripCenterSelectionButton,
                                                             this.m_ToolStripFitSelectionToScreenButton,
                                                             this.m_ToolStripLogicalTracksButton,
                                                             this.m_ToolStripHWTracksButton,
                                                             this.m_ToolStripResetLayoutButton,
                                                             this.m_ToolStripShowTracksButton,
                                                             this.m_ToolStripSeparator1,
                                                             this.m_ToolStripStackedTasksButton,
                                                             this.m_ToolStripSubTasksButton,
                                                             this.m_ToolStripEventsButton,
                                                             this.m_ToolStripSeparator2,
                                                             this.m_ToolStripConsoleButton,
                                                             this.m_ToolStripSeparator3});
            // 
            // m_ToolStripResetZoomButton
            // 
            this.m_ToolStripResetZoomButton.Enabled = true;
            this.m_ToolStripResetZoomButton.Visible = true;
            this.m_ToolStripResetZoomButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_ToolStripResetZoomButton.Image = ((Image)(m_ResourceManager.GetObject("ResetZoom")));
            this.m_ToolStripResetZoomButton.ImageTransparentColor = System.Drawing.Color.White;
            this.m_ToolStripResetZoomButton.Name = "ToolStripResetZoomButton";
            this.m_ToolStripResetZoomButton.Size = new System.Drawing.Size(32, 22);
            this.m_ToolStripResetZoomButton.Text = "ToolStripResetZoomButton";
            this.m_ToolStripResetZoomButton.ToolTipText = "Reset Zoom";
            // Shares the Reset Zoom menu item's handler.
            this.m_ToolStripResetZoomButton.Click += new System.EventHandler(this.resetZoomToolStripMenuItem_Click);
            // 
            // m_ToolStripResetLayoutButton
            // 
            this.m_ToolStripResetLayoutButton.Enabled = true;
            this.m_ToolStripResetLayoutButton.Visible = true;
            this.m_ToolStripResetLayoutButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_ToolStripResetLayoutButton.Image = ((Image)(m_ResourceManager.GetObject("ResetPanelLayout")));
            this.m_ToolStripResetLayoutButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.m_ToolStripResetLayoutButton.Name = "ToolStripResetLayoutButton";
            this.m_ToolStripResetLayoutButton.Size = new System.Drawing.Size(32, 22);
            this.m_ToolStripResetLayoutButton.Text = "ToolStripResetLayoutButton";
            this.m_ToolStripResetLayoutButton.ToolTipText = "Reset Layout";
            // Shares the handler of the Reset Layout entry that BuildPanelsMenu adds, so the panel
            // checks are reset along with the layout.
            this.m_ToolStripResetLayoutButton.Click += new System.EventHandler(this.resetLayoutToolStripMenuItem_Click);
            // 
            // m_ToolStripCenterSelectionButton
            // 
            this.m_ToolStripCenterSelectionButton.Enabled = true;
            this.m_ToolStripCenterSelectionButton.Visible = true;
            this.m_ToolStripCenterSelectionButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_ToolStripCenterSelectionButton.Image = ((Image)(m_ResourceManager.GetObject("CenterSelection")));
            this.m_ToolStripCenterSelectionButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.m_ToolStripCenterSelectionButton.Name = "ToolStripCenterSelectionButton";
            this.m_ToolStripCenterSelectionButton.Size = new System.Drawing.Size(32, 22);
            this.m_ToolStripCenterSelectionButton.Text = "ToolStripCenterSelectionButton";
            this.m_ToolStripCenterSelectionButton.ToolTipText = "Center Selection";
            this.m_ToolStripCenterSelectionButton.Click += new System.EventHandler(this.CenterSelectionToolStripMenuItem_Click);
            // 
            // m_ToolStripFitSelectionToScreenButton
            // 
            this.m_ToolStripFitSelectionToScreenButton.Enabled = true;
            this.m_ToolStripFitSelectionToScreenButton.Visible = true;
            this.m_ToolStripFitSelectionToScreenButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_ToolStripFitSelectionToScreenButton.Image = ((Image)(m_ResourceManager.GetObject("FitSelectionToScreen")));
            this.m_ToolStripFitSelectionToScreenButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.m_ToolStripFitSelectionToScreenButton.Name = "ToolStripFitSelectionToScreenButton";
            this.m_ToolStripFitSelectionToScreenButton.Size = new System.Drawing.Size(32, 22);
            this.m_ToolStripFitSelectionToScreenButton.Text = "ToolStripFitSelectionToScreenButton";
            this.m_ToolStripFitSelectionToScreenButton.ToolTipText = "View Selection";
            this.m_ToolStripFitSelectionToScreenButton.Click += new System.EventHandler(this.FitSelectionToScreenToolStripMenuItem_Click);

            // 
            // m_ToolStripLogicalTracksButton
            // 
            this.m_ToolStripLogicalTracksButton.Enabled = false;
            this.m_ToolStripLogicalTracksButton.Visible = true;
            this.m_ToolStripLogicalTracksButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_ToolStripLogicalTracksButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.m_ToolStripLogicalTracksButton.Name = "ToolStripLogicalTracksButton";
            this.m_ToolStripLogicalTracksButton.Size = new System.Drawing.Size(32, 22);
            this.m_ToolStripLogicalTracksButton.Text = "ToolStripLogicalTracksButton";
            this.m_ToolStripLogicalTracksButton.Image = ((Image)(m_ResourceManager.GetObject("ToggleHWTracksShowNew")));
            this.m_ToolStripLogicalTracksButton.ToolTipText = "Show Logical Tracks";
            this.m_ToolStripLogicalTracksButton.Click += new System.EventHandler(this.LogicalTracksToggleToolStripMenuItem_Click);

            // 
            // m_ToolStripHWTracksButton
            // 
            this.m_ToolStripHWTracksButton.Enabled = false;
            this.m_ToolStripHWTracksButton.Visible = true;
            this.m_ToolStripHWTracksButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_ToolStripHWTracksButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.m_ToolStripHWTracksButton.Name = "ToolStripHWTracksButton";
            this.m_ToolStripHWTracksButton.Size = new System.Drawing.Size(32, 22);
            this.m_ToolStripHWTracksButton.Text = "ToolStripHWTracksButton";
            this.m_ToolStripHWTracksButton.Image = ((Image)(m_ResourceManager.GetObject("ToggleHWTracksShowNew")));
            this.m_ToolStripHWTracksButton.ToolTipText = "Show Hardware Tracks";
            this.m_ToolStripHWTracksButton.Click += new System.EventHandler(this.HWTracksToggleToolStripMenuItem_Click);

            // 
            // m_ToolStripShowTracksButton
            // 
            this.m_ToolStripShowTracksButton.Enabled = true;
            this.m_ToolStripShowTracksButton.Visible = true;
            this.m_ToolStripShowTracksButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_ToolStripShowTracksButton.Image = ((Image)(m_ResourceManager.GetObject("ShowAllTracks")));
            this.m_ToolStripShowTracksButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.m_ToolStripShowTracksButton.Name = "ToolStripShowTracksButton";
            this.m_ToolStripShowTracksButton.Size = new System.Drawing.Size(32, 22);
            this.m_ToolStripShowTracksButton.Text = "ToolStripShowTracksButton";
            this.m_ToolStripShowTracksButton.ToolTipText = "Enable All Tracks";
            // Enables every track in the timeline at once, whereas the Disabled Tracks submenu
            // re-enables them one at a time.
            this.m_ToolStripShowTracksButton.Click += new System.EventHandler(this.enableAllTracksToolStripMenuItem_Click);

            // 
            // m_ToolStripSeparator1
            // 
            this.m_ToolStripSeparator1.Visible = true;
            this.m_ToolStripSeparator1.Name = "toolStripSeparator1";
            this.m_ToolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // m_ToolStripStackedTasksButton
            // 
            this.m_ToolStripStackedTasksButton.Enabled = true;
            this.m_ToolStripStackedTasksButton.Visible = true;
            this.m_ToolStripStackedTasksButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            // The image and tooltip set here for the stacked and subtask buttons are overwritten
            // by SetMenuOptionsState, which AddDocument calls right after this build.
            this.m_ToolStripStackedTasksButton.Image = ((Image)(m_ResourceManager.GetObject("StackedTasksHide")));
            this.m_ToolStripStackedTasksButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.m_ToolStripStackedTasksButton.Name = "ToolStripStackedTasksButton";
            this.m_ToolStripStackedTasksButton.Size = new System.Drawing.Size(32, 22);
            this.m_ToolStripStackedTasksButton.Text = "ToolStripStackedTasksButton";
            this.m_ToolStripStackedTasksButton.ToolTipText = "Show Stacked Task View";
            this.m_ToolStripStackedTasksButton.Click += new System.EventHandler(this.showStackedTasksToolStripMenuItem_Click);
            // 
            // m_ToolStripSubTasksButton
            // 
            this.m_ToolStripSubTasksButton.Enabled = true;
            this.m_ToolStripSubTasksButton.Visible = true;
            this.m_ToolStripSubTasksButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_ToolStripSubTasksButton.Image = ((Image)(m_ResourceManager.GetObject("SubTasksHide")));
            this.m_ToolStripSubTasksButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.m_ToolStripSubTasksButton.Name = "ToolStripSubTasksButton";
            this.m_ToolStripSubTasksButton.Size = new System.Drawing.Size(32, 22);
            this.m_ToolStripSubTasksButton.Text = "ToolStripSubTasksButton";
            this.m_ToolStripSubTasksButton.ToolTipText = "Hide SubTasks";
            this.m_ToolStripSubTasksButton.Click += new System.EventHandler(this.showSubtasksToolStripMenuItem_Click);
            // 
            // m_ToolStripEventsButton
            // 
            this.m_ToolStripEventsButton.Enabled = true;
            this.m_ToolStripEventsButton.Visible = true;
            this.m_ToolStripEventsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_ToolStripEventsButton.Image = ((Image)(m_ResourceManager.GetObject("ToggleHideMarkers")));
            this.m_ToolStripEventsButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.m_ToolStripEventsButton.Name = "ToolStripEventsButton";
            this.m_ToolStripEventsButton.Size = new System.Drawing.Size(32, 22);
            this.m_ToolStripEventsButton.Text = "ToolStripEventsButton";
            this.m_ToolStripEventsButton.ToolTipText = "Hide Markers";
            this.m_ToolStripEventsButton.Click += new System.EventHandler(this.showEventsToolStripMenuItem_Click);
            // 
            // m_ToolStripSeparator2
            // 
            this.m_ToolStripSeparator2.Visible = true;
            this.m_ToolStripSeparator2.Name = "toolStripSeparator1";
            this.m_ToolStripSeparator2.Size = new System.Drawing.Size(6, 25);

            // 
            // m_ToolStripConsoleButton
            // 
            this.m_ToolStripConsoleButton.Enabled = true;
            this.m_ToolStripConsoleButton.Visible = true;
            this.m_ToolStripConsoleButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_ToolStripConsoleButton.Image = ((Image)(m_ResourceManager.GetObject("ConsoleDialog")));
            this.m_ToolStripConsoleButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.m_ToolStripConsoleButton.Name = "ToolStripConsoleButton";
            this.m_ToolStripConsoleButton.Size = new System.Drawing.Size(32, 22);
            this.m_ToolStripConsoleButton.Text = "ToolStripConsoleButton";
            this.m_ToolStripConsoleButton.ToolTipText = "Display Console";
            // Shares its handler with the Console entry that BuildHelpMenu adds to Help.
            this.m_ToolStripConsoleButton.Click += new System.EventHandler(this.Console_Click);
            // 
            // m_ToolStripSeparator3
            // 
            this.m_ToolStripSeparator3.Visible = true;
            this.m_ToolStripSeparator3.Name = "toolStripSeparator1";
            this.m_ToolStripSeparator3.Size = new System.Drawing.Size(6, 25);
        }

        /// <summary>
        /// Appends the search box and split button after the buttons added by
        /// InititializeToolStrip. The split button starts disabled and becomes enabled through
        /// UpdateFindPanel or by typing text. Find All is the initial mode.
        /// </summary>
        private void InititializeFindBox()
        {
            m_ToolStrip.Items.AddRange(new ToolStripItem[] { this.m_ToolStripComboBox,
                                                             this.m_ToolStripSplitButton});

            // 
            // m_ToolStripComboBox
            // 
            this.m_ToolStripComboBox.Name = "m_ToolStripComboBox1";
            this.m_ToolStripComboBox.Size = new System.Drawing.Size(240, 25);
            this.m_ToolStripComboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            // Autocomplete suggests entries from the combo box's own item list, and
            // UpdateFindPanel passes the box to the current FindPanel.
            this.m_ToolStripComboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.m_ToolStripComboBox.KeyPress += new KeyPressEventHandler(ToolStripComboBox_KeyPress);
            this.m_ToolStripComboBox.TextChanged += new EventHandler(this.toolStripSearchComboBox_TextChanged);
            // 
            // m_ToolStripSplitButton1
            // 
            this.m_ToolStripSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_ToolStripSplitButton.DropDownItems.AddRange(new ToolStripItem[] { this.m_FindAllToolStripMenuItem,
                                                                                     this.m_FindNextToolStripMenuItem});
            this.m_ToolStripSplitButton.Image = ((Image)(m_ResourceManager.GetObject("FindAll")));
            this.m_ToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.m_ToolStripSplitButton.Name = "ToolStripSplitButton";
            this.m_ToolStripSplitButton.Size = new System.Drawing.Size(32, 22);
            this.m_ToolStripSplitButton.Text = "ToolStripSplitButton";
            this.m_ToolStripSplitButton.Enabled = false;
            // ButtonClick fires only for the button face, not for the arrow; the arrow opens the
            // two mode entries.
            this.m_ToolStripSplitButton.ButtonClick += new System.EventHandler(this.ToolStripSplitButton_Click);
            // 
            // m_FindAllToolStripMenuItem
            // 
            this.m_FindAllToolStripMenuItem.Image = ((Image)(m_ResourceManager.GetObject("FindAll")));
            this.m_FindAllToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.m_FindAllToolStripMenuItem.Name = "FindAllToolStripMenuItem";
            // Unlike the display strings in the View menu, ShortcutKeys assigns Ctrl+L and Ctrl+G
            // to these entries, and their handlers switch mode and then search.
            this.m_FindAllToolStripMenuItem.ShortcutKeys = (Keys)(Keys.Control | Keys.L);
            this.m_FindAllToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.m_FindAllToolStripMenuItem.Text = "Find All";
            this.m_FindAllToolStripMenuItem.ToolTipText = "Find All";
            this.m_FindAllToolStripMenuItem.Click += new EventHandler(FindAllToolStripMenuItem_Click);
            // 
            // m_FindNextToolStripMenuItem
            // 
            this.m_FindNextToolStripMenuItem.Image = ((Image)(m_ResourceManager.GetObject("Find")));
            this.m_FindNextToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.m_FindNextToolStripMenuItem.Name = "FindNextToolStripMenuItem";
            this.m_FindNextToolStripMenuItem.ShortcutKeys = (Keys)(Keys.Control | Keys.G);
            this.m_FindNextToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.m_FindNextToolStripMenuItem.Text = "Find Next";
            this.m_FindNextToolStripMenuItem.ToolTipText = "Find Next";
            this.m_FindNextToolStripMenuItem.Click += new EventHandler(FindNextToolStripMenuItem_Click);
            //
            // Init check states
            //
            this.m_FindNextToolStripMenuItem.Checked = false;
            this.m_FindAllToolStripMenuItem.Checked = true;
            this.m_ToolStripSplitButton.Image = m_FindAllToolStripMenuItem.Image;
            this.m_ToolStripSplitButton.Text = "Find All";
        }

        /// <summary>
        /// Builds the Panels menu: Reset Layout at index 0, a separator at 1, then one entry per
        /// panel of the current document in list order. Panel entries start checked, except the
        /// BarChartPanel entry, whose check comes from the ShowTaskGroupChart setting with false as
        /// the default.
        /// </summary>
        private void BuildPanelsMenu()
        {
            ToolStripItemCollection panels = panelsToolStripMenuItem.DropDownItems;
            int index = 0;

            ToolStripMenuItem menuItem = new ToolStripMenuItem();
            ToolStripSeparator separator = new ToolStripSeparator();


            menuItem.Name = ("resetLayoutToolStripMenuItem");
            menuItem.Size = new System.Drawing.Size(198, 22);
            menuItem.Text = ("Reset Layout");
            menuItem.Visible = true;
            menuItem.Enabled = true;

            menuItem.Click += new System.EventHandler(this.resetLayoutToolStripMenuItem_Click);

            panels.Insert(index++, menuItem);

            separator.Visible = true;
            separator.Enabled = true;
            panels.Insert(index++, separator);


            List<PAPanel> managerPanels = m_CurrentDocument.PanelManager.GetPanelsList();
            for (int panel = 0; panel < managerPanels.Count; panel++)
            {
                menuItem = new ToolStripMenuItem();

                menuItem.Name = String.Format("{0}", managerPanels[panel].View.Name);
                menuItem.Size = new System.Drawing.Size(198, 22);
                menuItem.Text = String.Format("{0}", managerPanels[panel].View.Name);
                menuItem.Click += new EventHandler(PanelItem_Click);
                // The panel at list position i gets Ctrl plus FKeys[i]; for example, the first
                // panel is Ctrl+F1 and the third is Ctrl+F3.
                menuItem.ShortcutKeys = Keys.Control | FKeys[panel];
                menuItem.Visible = true;
                menuItem.Enabled = true;

                // If this is the task group chart, check settings to see if it should be active
                if (managerPanels[panel].View is BarChartPanel)
                {
                    bool itemState = false;
                    menuItem.Checked = SettingsManager.Singleton.Get<bool>(AssemblyQualifiedName + ShowTaskGroupChart, itemState);
                }
                else
                {
                    menuItem.Checked = true;
                }

                // The order in which the panels are added determines the shortcut key
                panels.Insert(index++, menuItem);

                // Only panel entries are recorded, so index i here is panel i of the list just
                // read.
                m_panelMenuItems.Add(menuItem);
            }
        }

        /// <summary>
        /// Inserts Trace Information and Console at the top of the host's Help menu. Help is found
        /// by key because the menus inserted earlier have moved its index. IndexOfKey returns -1
        /// when no item has that name, so the host menu must contain helpToolStripMenuItem.
        /// </summary>
        private void BuildHelpMenu()
        {
            int helpToolStripMenuItemIndex = m_MenuStrip.Items.IndexOfKey("helpToolStripMenuItem");

            this.traceInformationToolStripMenuItem.Name = "traceInformationToolStripMenuItem";
            this.traceInformationToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.traceInformationToolStripMenuItem.Text = "Trace Information";
            this.traceInformationToolStripMenuItem.Click += new System.EventHandler(this.TraceInfo_Click);

            this.consoleToolStripMenuItem.Name = "consoleToolStripMenuItem";
            this.consoleToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.consoleToolStripMenuItem.Text = "Console";
            this.consoleToolStripMenuItem.Click += new System.EventHandler(Console_Click);

            ToolStripMenuItem helpMenuItem = (ToolStripMenuItem)m_MenuStrip.Items[helpToolStripMenuItemIndex];
            helpMenuItem.DropDownItems.Insert(0, traceInformationToolStripMenuItem);
            helpMenuItem.DropDownItems.Insert(1, consoleToolStripMenuItem);
        }

        /// <summary>
        /// Snapshots each panel entry's check into the current document, replacing any earlier
        /// snapshot. m_CurrentDocument must not be null.
        /// </summary>
        private void SavePanelsMenuState()
        {
            m_CurrentDocument.IsPanelMenuItemChecked.Clear();

            foreach (ToolStripMenuItem menuItem in m_panelMenuItems)
            {
                m_CurrentDocument.IsPanelMenuItemChecked.Add(menuItem.Checked);
            }
        }

        /// <summary>
        /// Replays the current document's snapshot. An entry whose check differs is toggled with
        /// PerformClick, which runs PanelItem_Click and really shows or hides the panel rather than
        /// only changing the mark. For the BarChartPanel entry this also rewrites the
        /// ShowTaskGroupChart setting. The snapshot must be no longer than m_panelMenuItems, which
        /// holds when SavePanelsMenuState created it.
        /// </summary>
        private void RestorePanelsMenuState()
        {
            int menuItemIndex = 0;

            foreach (bool bFlag in m_CurrentDocument.IsPanelMenuItemChecked)
            {
                // Example: saved [true, false] against current [true, true] clicks only the second
                // entry, which hides that panel. An empty snapshot changes nothing.
                if (m_panelMenuItems[menuItemIndex].Checked != bFlag)
                    m_panelMenuItems[menuItemIndex].PerformClick();

                ++menuItemIndex;
            }
        }

        /// <summary>
        /// Pushes every flag of the current document into the shared menus and buttons, then
        /// replays its saved panel checks and marks its Windows entry. AddDocument, RemoveDocument
        /// and DocumentChanged call it after updating m_CurrentDocument and m_TimelineView.
        /// </summary>
        private void SetMenuOptionsState()
        {
            bool showStack = m_CurrentDocument.ShowStackedTasks;
            bool showSub = m_CurrentDocument.ShowSubTasks;
            bool showMarkers = m_CurrentDocument.ShowMarkers;
            bool showTaskAggregates = m_CurrentDocument.ShowTaskAggregates;
            bool intersectionSelection = m_CurrentDocument.IntersectionSelection;

            showStackedTasksToolStripMenuItem.Checked = showStack;
            // Each toolbar image shows the action a click would take: while stacked tasks are on,
            // the button offers to disable them.
            if (showStackedTasksToolStripMenuItem.Checked)
            {
                m_ToolStripStackedTasksButton.Image = ((Image)(m_ResourceManager.GetObject("ToggleHideStack")));
                m_ToolStripStackedTasksButton.ToolTipText = "Disable Stacked Tasks";
            }
            else
            {
                m_ToolStripStackedTasksButton.Image = ((Image)(m_ResourceManager.GetObject("ToggleShowStack")));
                m_ToolStripStackedTasksButton.ToolTipText = "Enable Stacked Tasks";
            }

            showSubtasksToolStripMenuItem.Checked = showSub;
            if (showSubtasksToolStripMenuItem.Checked)
            {
                m_ToolStripSubTasksButton.Image = ((Image)(m_ResourceManager.GetObject("ToggleHideSubtasks")));
                m_ToolStripSubTasksButton.ToolTipText = "Hide SubTasks";
            }
            else
            {
                m_ToolStripSubTasksButton.Image = ((Image)(m_ResourceManager.GetObject("ToggleShowSubtasks")));
                m_ToolStripSubTasksButton.ToolTipText = "Show SubTasks";
            }

            // Only the tooltip follows the markers flag here; showEventsToolStripMenuItem_Click is
            // what switches the image.
            showEventsToolStripMenuItem.Checked = showMarkers;
            if (showEventsToolStripMenuItem.Checked)
            {
                m_ToolStripEventsButton.ToolTipText = "Hide Markers";
            }
            else
            {
                m_ToolStripEventsButton.ToolTipText = "Show Markers";
            }

            showTaskAggregatesToolStripMenuItem.Checked = showTaskAggregates;

            // The timeline is told the stacked state once the stacked and subtask checks are set.
            m_TimelineView.UpdateTrackState(showStackedTasksToolStripMenuItem.Checked, true);

            // When the format is one of these three values, exactly one time-unit entry ends up
            // checked.
            millisecondsToolStripMenuItem.Checked = (m_CurrentDocument.TimeUnitFormatter.Format == TimeFormat.Milliseconds);
            secondsToolStripMenuItem.Checked = (m_CurrentDocument.TimeUnitFormatter.Format == TimeFormat.Seconds);
            clocksToolStripMenuItem.Checked = (m_CurrentDocument.TimeUnitFormatter.Format == TimeFormat.Clocks);

            // Runs after the other checks are set, because each PerformClick it may issue shows or
            // hides a real panel.
            RestorePanelsMenuState();

            // Set the Pane To Top Level Documents window menu Check state
            foreach (ToolStripMenuItem windowItem in windowsToolStripMenuItem.DropDownItems)
            {
                // Each Windows entry carries its document in Tag, so only the current document's
                // entry is checked.
                windowItem.Checked = windowItem.Tag.Equals(m_CurrentDocument);
            }

            // A trace with zero logical tracks disables both the menu entry and the button. The
            // hardware track count likewise gates the hardware entry, its button and Show Active
            // Time.
            m_ToolStripLogicalTracksButton.Enabled = showLogicalTracksToolStripMenuItem.Enabled = (m_CurrentDocument.TraceInformation.NumLogicalTracks == 0 ? false : true);
            m_ToolStripHWTracksButton.Enabled = (m_CurrentDocument.TraceInformation.NumHWTracks == 0 ? false : true);
            showHWTracksToolStripMenuItem.Enabled = (m_CurrentDocument.TraceInformation.NumHWTracks == 0 ? false : true);
            activeTimeToolStripMenuItem.Enabled = (m_CurrentDocument.TraceInformation.NumHWTracks == 0 ? false : true);
            activeTimeToolStripMenuItem.Checked = m_CurrentDocument.ShowActiveTime;
        }

        /// <summary>
        /// Shared by the Reset Zoom menu item and its toolbar button.
        /// </summary>
        private void resetZoomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_TimelineView.ResetZoom();
        }

        /// <summary>
        /// Flips the check, sets the button to offer the opposite action, stores the flag on the
        /// document, then has the timeline rebuild track state with the current stacked setting. A
        /// menu item does not check itself on click by default, so Checked is set here; the toolbar
        /// button calls this same method.
        /// </summary>
        private void showSubtasksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (showSubtasksToolStripMenuItem.Checked)
            {
                showSubtasksToolStripMenuItem.Checked = false;
                m_ToolStripSubTasksButton.Image = ((Image)(m_ResourceManager.GetObject("ToggleShowSubtasks")));
                m_ToolStripSubTasksButton.ToolTipText = "Show SubTasks";
            }
            else
            {
                showSubtasksToolStripMenuItem.Checked = true;
                m_ToolStripSubTasksButton.Image = ((Image)(m_ResourceManager.GetObject("ToggleHideSubtasks")));
                m_ToolStripSubTasksButton.ToolTipText = "Hide SubTasks";
            }
            m_CurrentDocument.ShowSubTasks = showSubtasksToolStripMenuItem.Checked;
            m_TimelineView.UpdateTrackState(showStackedTasksToolStripMenuItem.Checked, false);
        }

        /// <summary>
        /// Same toggle pattern as the subtask handler. It passes true as the second
        /// UpdateTrackState argument, as SetMenuOptionsState does, where the subtask and marker
        /// toggles pass false.
        /// </summary>
        private void showStackedTasksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (showStackedTasksToolStripMenuItem.Checked)
            {
                showStackedTasksToolStripMenuItem.Checked = false;
                m_ToolStripStackedTasksButton.Image = ((Image)(m_ResourceManager.GetObject("ToggleShowStack")));
                m_ToolStripStackedTasksButton.ToolTipText = "Enable Stacked Tasks";
            }
            else
            {
                showStackedTasksToolStripMenuItem.Checked = true;
                m_ToolStripStackedTasksButton.Image = ((Image)(m_ResourceManager.GetObject("ToggleHideStack")));
                m_ToolStripStackedTasksButton.ToolTipText = "Disable Stacked Tasks";
            }
            m_CurrentDocument.ShowStackedTasks = showStackedTasksToolStripMenuItem.Checked;

            m_TimelineView.UpdateTrackState(showStackedTasksToolStripMenuItem.Checked, true);
        }

        /// <summary>
        /// Flips the markers check and swaps both the tooltip and the image before storing the flag
        /// on the document and refreshing track state.
        /// </summary>
        private void showEventsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (showEventsToolStripMenuItem.Checked)
            {
                showEventsToolStripMenuItem.Checked = false;
                m_ToolStripEventsButton.ToolTipText = "Show Markers";
                m_ToolStripEventsButton.Image = ((Image)(m_ResourceManager.GetObject("ToggleShowMarkers")));
            }
            else
            {
                showEventsToolStripMenuItem.Checked = true;
                m_ToolStripEventsButton.ToolTipText = "Hide Markers";
                m_ToolStripEventsButton.Image = ((Image)(m_ResourceManager.GetObject("ToggleHideMarkers")));
            }
            m_CurrentDocument.ShowMarkers = showEventsToolStripMenuItem.Checked;

            m_TimelineView.UpdateTrackState(showStackedTasksToolStripMenuItem.Checked, false);
        }

        /// <summary>
        /// Flips the check and tells the timeline to show or hide the aggregate tracks, then stores
        /// the new flag on the document.
        /// </summary>
        private void showTaskAggregatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (showTaskAggregatesToolStripMenuItem.Checked)
            {
                showTaskAggregatesToolStripMenuItem.Checked = false;
                m_TimelineView.ToggleAggregateTracks(false);
            }
            else
            {
                showTaskAggregatesToolStripMenuItem.Checked = true;
                m_TimelineView.ToggleAggregateTracks(true);
            }

            m_CurrentDocument.ShowTaskAggregates = showTaskAggregatesToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Flips the document flag first. UpdateLogicalView then derives the check, image and
        /// tooltip from it and dispatches a Recompute render, after which the panels are updated.
        /// The toolbar button reaches here through LogicalTracksToggleToolStripMenuItem_Click.
        /// </summary>
        private void ShowLogicalTracksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_CurrentDocument.ShowLogicalTracks = !m_CurrentDocument.ShowLogicalTracks;
            UpdateLogicalView();
            m_TimelineView.UpdatePanels();
        }

        /// <summary>
        /// Does for hardware tracks what the logical handler above does, through UpdateTCXView; the
        /// toolbar button reaches it through HWTracksToggleToolStripMenuItem_Click.
        /// </summary>
        private void ShowHWtracksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_CurrentDocument.ShowHWTracks = !m_CurrentDocument.ShowHWTracks;
            UpdateTCXView();
            m_TimelineView.UpdatePanels();
        }

        /// <summary>
        /// Forwards the toolbar click so button and menu share one code path.
        /// </summary>
        private void LogicalTracksToggleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowLogicalTracksToolStripMenuItem_Click(sender, e);
        }

        private void HWTracksToggleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowHWtracksToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Maps the clicked entry to a sort mode, stores it on the document and re-sorts the
        /// timeline. Any other sender throws before anything is stored.
        /// </summary>
        private void SortTrack_Click(object sender, EventArgs e)
        {
            if (sender == byNameToolStripMenuItem)
            {
                m_CurrentDocument.TrackSortMode = TRACK_SORT_MODE.NAME;
            }
            else if (sender == byStartTimeToolStripMenuItem)
            {
                m_CurrentDocument.TrackSortMode = TRACK_SORT_MODE.START_TIME;
            }
            else
            {
                throw new Exception("Incorrect Sorting Mode Specified");
            }

            m_TimelineView.SortTracks(m_CurrentDocument.TrackSortMode);
        }


        /// <summary>
        /// Makes Intersection and Inclusive mutually exclusive and records the choice on the
        /// document; SelectionTypeIntersection reports it through the check. A sender that is
        /// neither entry changes nothing.
        /// </summary>
        private void SelectionTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menu = (sender as ToolStripMenuItem);
            if (menu == intersectionTracksToolStripMenuItem)
            {
                intersectionTracksToolStripMenuItem.Checked = true;
                inclusiveTracksToolStripMenuItem.Checked = false;
                m_CurrentDocument.IntersectionSelection = true;
            }
            else if (menu == inclusiveTracksToolStripMenuItem)
            {
                intersectionTracksToolStripMenuItem.Checked = false;
                inclusiveTracksToolStripMenuItem.Checked = true;
                m_CurrentDocument.IntersectionSelection = false;
            }
        }

        /// <summary>
        /// ToolStripItem.ToString returns the item's Text, which UpdateDisabledTracks set to the
        /// track name, so this recovers the name. The timeline re-enables that track, and a name
        /// containing Aggregate also re-checks Show Task Aggregates. Finally the document is told
        /// the track is no longer disabled.
        /// </summary>
        private void DisabledTracksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String strTrackName = sender.ToString();
            m_TimelineView.EnableTrack(strTrackName);

            if (strTrackName.Contains("Aggregate"))
            {
                UpdateShowAggregateTrackState(true);
            }

            m_CurrentDocument.UpdateDisabledTracks(false, strTrackName);
        }

        /// <summary>
        /// Resets the panel layout, then brings the Panels checks back in line: every entry checked
        /// except the bar chart.
        /// </summary>
        private void resetLayoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_CurrentDocument.PanelManager.ResetLayout();
            ResetPanelsMenu();
        }

        /// <summary>
        /// Used by the toolbar button; the View menu item uses
        /// centerSelectionToolStripMenuItem_Click, which makes the same call.
        /// </summary>
        private void CenterSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_TimelineView.CenterSelection();
        }

        /// <summary>
        /// Used by the toolbar button; the View menu item uses
        /// fitSelectionToScreenToolStripMenuItem_Click, which makes the same call.
        /// </summary>
        private void FitSelectionToScreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_TimelineView.FitSelectionToScreen();
        }

        private void enableAllTracksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_TimelineView.EnableAllTracks();
        }


        /// <summary>
        /// Wired only when the Edit menu exists; makes the same call as QA_SelectAll.
        /// </summary>
        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_CurrentDocument.SelectionProcessingEngine.SelectionSetAll();
        }

        /// <summary>
        /// Shows the console modally and disposes it afterwards. A form shown with ShowDialog is
        /// not disposed when it closes, so the explicit Dispose releases it.
        /// </summary>
        private void Console_Click(object sender, EventArgs e)
        {
            Dialogs.Console console = new Dialogs.Console();
            console.ShowDialog();
            console.Dispose();
        }

        /// <summary>
        /// Opens a modal dialog with the current document's name, trace information and trace
        /// image, then disposes it in the same way as the console.
        /// </summary>
        private void TraceInfo_Click(object sender, EventArgs e)
        {
            InfoDialog infoDialog = new InfoDialog(m_CurrentDocument.Name, m_CurrentDocument.TraceInformation, m_CurrentDocument.TraceImage);

            infoDialog.ShowDialog();
            infoDialog.Dispose();
        }

        /// <summary>
        /// Does nothing when no document is current; otherwise the document opens its own selection
        /// dialog.
        /// </summary>
        private void TaskAggregates_Click(object sender, EventArgs e)
        {
            if (m_CurrentDocument != null)
            {
                m_CurrentDocument.LaunchTaskAggregatesSelectionDialog();
            }
        }

        private void fitSelectionToScreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_TimelineView.FitSelectionToScreen();
        }

        private void centerSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_TimelineView.CenterSelection();
        }

        /// <summary>
        /// Zooms one step about the view's center; ZoomOut_Click passes -1 for the opposite
        /// direction.
        /// </summary>
        private void ZoomIn_Click(object sender, EventArgs e)
        {
            m_TimelineView.ZoomAtCenter(1);
        }

        private void ZoomOut_Click(object sender, EventArgs e)
        {
            m_TimelineView.ZoomAtCenter(-1);
        }

        /// <summary>
        /// Toggles the panel whose View.Name equals the entry's Name. An unchecked entry shows the
        /// panel and becomes checked; a checked entry hides it and becomes unchecked. For
        /// BarChartPanel the new state is also written to the ShowTaskGroupChart setting, so the
        /// next BuildPanelsMenu starts from it. Names with no matching panel do nothing.
        /// RestorePanelsMenuState reaches here through PerformClick.
        /// </summary>
        private void PanelItem_Click(object sender, EventArgs e)
        {
            if (m_CurrentDocument == null)
            {
                return;
            }

            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
            List<PAPanel> panels = m_CurrentDocument.PanelManager.GetPanelsList();

            for (int panel = 0; panel < panels.Count; panel++)
            {
                if (menuItem.Name == panels[panel].View.Name)
                {
                    if (!menuItem.Checked)
                    {
                        // If this is the task group chart, write out settings to enable it
                        if (panels[panel].View is BarChartPanel)
                        {
                            SettingsManager.Singleton.Set<bool>(AssemblyQualifiedName + ShowTaskGroupChart, true);
                        }

                        m_CurrentDocument.PanelManager.ShowPanel(panels[panel]);

                        menuItem.Checked = true;
                    }
                    else
                    {
                        // If this is the task group chart, write out settings to disable it
                        if (panels[panel].View is BarChartPanel)
                        {
                            SettingsManager.Singleton.Set<bool>(AssemblyQualifiedName + ShowTaskGroupChart, false);
                        }

                        m_CurrentDocument.PanelManager.HidePanel(panels[panel]);

                        menuItem.Checked = false;
                    }
                    // Panel names are matched once; the loop stops at the first match.
                    break;
                }
            }
        }

        /// <summary>
        /// Switches the split button to Find Next mode, shows that entry's image and caption, and
        /// searches right away.
        /// </summary>
        private void FindNextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_FindNextToolStripMenuItem.Checked = true;
            m_FindAllToolStripMenuItem.Checked = false;
            m_ToolStripSplitButton.Image = m_FindNextToolStripMenuItem.Image;
            m_ToolStripSplitButton.Text = "Find Next";
            ToolStripSplitButton_Click(sender, e);
        }

        /// <summary>
        /// Switches the split button to Find All mode, shows that entry's image and caption, and
        /// searches right away.
        /// </summary>
        private void FindAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_FindNextToolStripMenuItem.Checked = false;
            m_FindAllToolStripMenuItem.Checked = true;
            m_ToolStripSplitButton.Image = m_FindAllToolStripMenuItem.Image;
            m_ToolStripSplitButton.Text = "Find All";
            ToolStripSplitButton_Click(sender, e);
        }

        private void ToolStripComboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPress reports Enter as the carriage-return character; the search then runs in
            // whichever mode is checked.
            if ((e.KeyChar == '\r') && m_ToolStripSplitButton.Enabled)
            {
                ToolStripSplitButton_Click(sender, e);
            }
        }

        private void toolStripSearchComboBox_TextChanged(object sender, EventArgs e)
        {
            // Empty search text disables the button. That also blocks Enter in the combo box,
            // because ToolStripComboBox_KeyPress checks Enabled.
            m_ToolStripSplitButton.Enabled = (m_ToolStripComboBox.Text.Length > 0);
        }

        /// <summary>
        /// Scrubs the search text, then runs FindAll or FindNext on the current document's
        /// FindPanel, depending on which mode entry is checked. Nothing happens when no document is
        /// current.
        /// </summary>
        private void ToolStripSplitButton_Click(object sender, EventArgs e)
        {
            if (m_CurrentDocument == null)
            {
                return;
            }
            FindPanel findPanel = m_CurrentDocument.PanelManager.GetFindPanel();
            String findText = m_ToolStripComboBox.Text;

            //Scrub input to eliminate escape characters and quotations
            findText = System.Text.RegularExpressions.Regex.Replace(findText, @"[\\\""]+", "",
            System.Text.RegularExpressions.RegexOptions.Compiled);

            // The pattern removes every run of backslashes and double quotes. Example: typing a\"b
            // searches for ab, while typing only quotes leaves an empty string and the search is
            // skipped, even though the button was enabled.
            if (findText != null &&
                findText.Length > 0)
            {
                if (m_FindAllToolStripMenuItem.Checked)
                {
                    findPanel.FindAll(findText);
                }
                else
                {
                    findPanel.FindNext(findText);
                }
            }
        }

        /// <summary>
        /// The clicked time-unit entry is checked and the other two cleared, then the document's
        /// formatter switches to milliseconds.
        /// </summary>
        private void millisecondsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            millisecondsToolStripMenuItem.Checked = true;
            secondsToolStripMenuItem.Checked = false;
            clocksToolStripMenuItem.Checked = false;

            m_CurrentDocument.TimeUnitFormatter.Format = TimeFormat.Milliseconds;
        }

        /// <summary>
        /// Same radio pattern as the milliseconds handler, switching the formatter to seconds.
        /// </summary>
        private void secondsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            millisecondsToolStripMenuItem.Checked = false;
            secondsToolStripMenuItem.Checked = true;
            clocksToolStripMenuItem.Checked = false;

            m_CurrentDocument.TimeUnitFormatter.Format = TimeFormat.Seconds;
        }

        /// <summary>
        /// Same radio pattern as the milliseconds handler, switching the formatter to clocks.
        /// </summary>
        private void clocksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            millisecondsToolStripMenuItem.Checked = false;
            secondsToolStripMenuItem.Checked = false;
            clocksToolStripMenuItem.Checked = true;

            m_CurrentDocument.TimeUnitFormatter.Format = TimeFormat.Clocks;
        }


        /// <summary>
        /// Toggles the document flag and mirrors it in the check mark. The entry is enabled only
        /// for traces that have hardware tracks.
        /// </summary>
        private void activeTimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_CurrentDocument.ShowActiveTime = !m_CurrentDocument.ShowActiveTime;
            activeTimeToolStripMenuItem.Checked = m_CurrentDocument.ShowActiveTime;
        }


        /// <summary>
        /// The Tag set by AddWindowsMenuItem is the document, so this brings that document's MDI
        /// child form to the front.
        /// </summary>
        private void windowsMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;

            ((PaCoreDocument)menuItem.Tag).MdiForm.Activate();
        }

        /// <summary>
        /// Function keys for panel shortcuts, indexed by the panel's position in the panel list:
        /// position 0 gets F1 and position 8 gets F9. The nine entries cover nine panels.
        /// </summary>
        private static Keys[] FKeys =
        {
            Keys.F1,
            Keys.F2,
            Keys.F3,
            Keys.F4,
            Keys.F5,
            Keys.F6,
            Keys.F7,
            Keys.F8,
            Keys.F9
        };
        #endregion Private Methods
    }
}
