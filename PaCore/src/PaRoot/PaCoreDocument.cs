/*
 * Holds the state of one opened trace document and drives its lifetime. The constructor only
 * records the path. InitializeInternals then opens or builds the trace database, reads the trace
 * information and embedded image, creates the selection engine and time formatter, and restores
 * saved menu settings. SetContainers must run before InitializeMdiForm, and InitializeMdiForm
 * before CreatePanelManager, because each later step reads what the earlier one stored. Display
 * toggles, disabled track names and colour tables live here for panels to read, and Exit tears it
 * all down, closing the database last.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Timers;
using System.IO;
using PaCore.DataBase;
using PaCore.Panels;

namespace PaCore.PaRoot
{
    public class PaCoreDocument
    {
        private string m_AssemblyQualifiedName = typeof(PaCoreDocument).FullName + ".";
        /// <summary>
        /// Per-file logging context; it stays null until InitializeInternals creates it from the
        /// file name without its extension.
        /// </summary>
        private PaCore.Logging.LoggingEngine.ILogger m_Logger = null;

        private MdiChildForm m_MdiForm;
        private Form m_RootContainer;
        private PaRoot m_PaRoot;
        private PanelManager m_PanelManager;
        private TimelineView m_TimelineView;
        /// <summary>
        /// Cached enable state for the root's Select All menu item, which belongs to the root
        /// rather than to this document; OnActivated writes this value back whenever this
        /// document's window is activated.
        /// </summary>
        private bool m_SelectAllMenuItemState = true;
        /// <summary>
        /// Returned by reference through IsPanelMenuItemChecked, so callers fill and read this list
        /// directly.
        /// </summary>
        private List<bool> m_isPanelMenuItemChecked = new List<bool>();
        private PaCore.SelectionProcessingEngine.SelectionProcessingEngine m_SelectionProcessingEngine;

        private DBMain m_Database;

        private string m_Filename;
        /// <summary>
        /// Names of tracks the user has disabled; every change goes through UpdateDisabledTracks or
        /// ClearDisabledTracks, which then ask the root to refresh.
        /// </summary>
        private List<string> m_DisabledTrackNames = new List<string>();

        /// <summary>
        /// Per-object colour tables, indexed in GetStateColor by a state index that must be below
        /// 8.
        /// </summary>
        private Dictionary<string, uint[]> m_NameStateColors;
        /// <summary>
        /// Colour entries keyed by global state name; GetStateColor consults these before
        /// m_NameStateColors.
        /// </summary>
        private Dictionary<string, ObjectColorInfo> m_NameColors;
        private TraceInfo m_TraceInfo;
        private PaCore.Utils.TimeFormatter m_TimeUnitFormatter;

        private bool m_ShowStackedTasks;
        private bool m_IntersectionSelection;
        private bool m_ShowSubTasks;
        private bool m_ShowMarkers;
        private bool m_ShowTaskAggregates;
        private bool m_ShowHWTracks;
        private bool m_ShowActiveTime;
        private bool m_ShowLogicalTracks;
 
        private TRACK_SORT_MODE m_TrackSortMode;
        /// <summary>
        /// Indices and items from the last accepted task aggregates dialog. m_PreviousCheckedTasks
        /// keeps the prior item set so its aggregate tracks can be removed before the new ones are
        /// added.
        /// </summary>
        private System.Windows.Forms.CheckedListBox.CheckedIndexCollection m_CurrentCheckedTaskIndices;
        private System.Windows.Forms.CheckedListBox.CheckedItemCollection m_CurrentCheckedTaskItems;
        private System.Windows.Forms.CheckedListBox.CheckedItemCollection m_PreviousCheckedTasks;

        /// <summary>
        /// opens the trace or trace db file, parsing the trace into a db when needed
        /// extracts a trace image (if present) and stores it in memory
        /// gets settings persisted from prior session
        /// all heavyweight work belongs here
        /// </summary>
        /// <param name="nameColors"></param>
        /// <param name="nameStateColors"></param>
        public bool InitializeInternals(Dictionary<string, ObjectColorInfo> nameColors, Dictionary<string, uint[]> nameStateColors)
        {
            bool result = true;
            string extension = Path.GetExtension(m_Filename);
            // Extension checks ignore case. A file with any other extension matches neither
            // branch, so no database is opened and the caller reports it as not a trace file.
            bool tracefile = extension.Equals(".gpa_trace", StringComparison.OrdinalIgnoreCase);
            bool tracedbfile = extension.Equals(".gpa_trace_db", StringComparison.OrdinalIgnoreCase);

            // The context is named after the file without its extension, so run1.gpa_trace logs
            // under run1.
            m_Logger = PaCore.Logging.LoggingEngine.Singleton.CreateLoggingContext(Path.GetFileNameWithoutExtension(m_Filename));
            m_Logger.Message("Loading file {0}", m_Filename);


            if (tracefile)
            {
                // The trace's date is handed to openDatabase as a UTC file time along with the
                // database path. hasWork comes back true when the trace still has to be parsed
                // into the database.
                DateTime traceDate = dbUtils.GetTraceFileDate(m_Filename);
                string traceDir = Path.GetDirectoryName(m_Filename);
                string traceWithoutExt = Path.GetFileNameWithoutExtension(m_Filename);

                bool hasWork;

                bool forceReload = false;
                // Holding Control while opening forces a reload. Both Keys.ControlKey and the
                // Control modifier flag are accepted, but the test is equality, so Control
                // combined with Shift or Alt does not count.
                Keys modifiers = Control.ModifierKeys;
                if (modifiers == Keys.ControlKey || modifiers == Keys.Control)
                    forceReload = true;

                // The database sits next to the trace under the same base name, so
                // C:\t\run1.gpa_trace maps to C:\t\run1.gpa_trace_db.
                m_Database = DBFactory.openDatabase(traceDir + Path.DirectorySeparatorChar +
                                                    traceWithoutExt + ".gpa_trace_db",
                                                    (ulong)traceDate.ToFileTimeUtc(),
                                                    out hasWork, forceReload, m_Logger);

                if (hasWork)
                {
                    // parse the trace and create the database
                    IDBParse parser = m_Database.GetParser(m_Filename);

                    // The modal progress dialog drives the parser. On Cancel the partly built
                    // database is closed with Close(true) and result becomes false, so all of the
                    // UI setup below is skipped.
                    PaCore.PaRoot.Dialogs.ProgressDialog progressDialog = new PaCore.PaRoot.Dialogs.ProgressDialog(parser);
                    progressDialog.ShowDialog();

                    if (progressDialog.DialogResult == System.Windows.Forms.DialogResult.Cancel)
                    {
                        result = false;
                        m_Database.Close(true);
                        m_Database = null;
                    }

                    progressDialog.Dispose();  
                }
            }

            // if the trace parse was a success, proceed with initializing the UI
            if (tracedbfile)
            {
                bool hasWork;

                // An existing database file is opened directly, with a zero timestamp and no
                // forced reload; a null return turns result false.
                m_Database = DBFactory.openDatabase(m_Filename, 0, out hasWork, false, m_Logger);

                result = (null != m_Database);
            }

            if (result)
            {

                // Name colours are pushed into the database only when supplied. Both tables are
                // kept for GetStateColor, which checks each one for null.
                if (nameColors != null)
                {
                    m_Database.InitializeNameColors(nameColors);
                }

                m_NameStateColors = nameStateColors;
                m_NameColors = nameColors;

                bool tscIsReliable;

                // Loads the trace info and embedded image. A failure here closes the database and
                // throws, rather than returning false.
                result = InitializeTraceInformation(out tscIsReliable);

                if (result)
                {   
                    // When the TSC is unreliable the user is warned, unless this is a smoke test
                    // run. Any answer other than Yes closes the database and abandons loading with
                    // false.
                    if (!tscIsReliable && !PaRoot.IsSmokeTest)
                    {
                        PaCore.PaRoot.Dialogs.TSCWarning dialog = new PaCore.PaRoot.Dialogs.TSCWarning();
                        dialog.ShowDialog();
                        System.Windows.Forms.DialogResult res = dialog.DialogResult;
                        dialog.Dispose();

                        if ( res != System.Windows.Forms.DialogResult.Yes)
                        {
                            if (m_SelectionProcessingEngine != null)
                            {
                                m_SelectionProcessingEngine.Shutdown();
                                m_SelectionProcessingEngine = null;
                            }
                            m_Database.Close(false);
                            return false;
                        }
                    }

                    // The selection engine and formatter are created only after the warning is
                    // accepted. The formatter takes the trace's raw frequency for clock
                    // conversion, and its FormatChanged handler persists the chosen unit.
                    m_SelectionProcessingEngine = new PaCore.SelectionProcessingEngine.SelectionProcessingEngine(m_Database);
                    m_TimeUnitFormatter = new PaCore.Utils.TimeFormatter(m_TraceInfo.RawFrequency);
                    m_TimeUnitFormatter.FormatChanged += TimeUnitFormatter_FormatChanged;

                    // This call must follow the formatter's creation, because it sets the
                    // formatter's format from settings and reads m_TraceInfo. The handler is
                    // already attached, so restoring a non-default format writes the same value
                    // back to settings.
                    GetMenuOptionsState();
                }
                else
                {
                    m_Database.Close(true);
                    throw new Exception("Trace information query failed.");
                }
            }

            return result;
        }

        /// <summary>
        /// Only stores the path; no file or database work happens until InitializeInternals.
        /// </summary>
        public PaCoreDocument(string in_Filename)
        {
            m_Filename = in_Filename;
        }

        /// <summary>
        /// a sister to the initializer, this method fires up the visual components that must be
        /// accessed on the UI thread only.
        /// this method should only do enough work to initialize subordinate components.  all
        /// heavyweight tasks belong in the initializer
        /// </summary>
        public void InitializeMdiForm()
        {
            //Open an MDI Child for each file opened.
            m_MdiForm = new MdiChildForm(m_PaRoot);

            // The window title is the file name with its extension. The parent is the root
            // container stored by SetContainers, so that call must come first. Each activation
            // runs OnActivated.
            m_MdiForm.Text = Path.GetFileName(m_Filename);
            m_MdiForm.MdiParent = m_RootContainer;
            m_MdiForm.Show();
            m_MdiForm.Activated += OnActivated;
        }

        /// <summary>
        /// the work thread can use this method to update the status bar with its status
        /// </summary>
        /// <param name="in_StatusMsg"></param>
        public void UpdateProgramStatus(StringBuilder in_StatusMsg, bool in_StartTimer)
        {
            // Forwards to the child form, so InitializeMdiForm must have run before this is
            // called.
            m_MdiForm.UpdateStatusLabel(in_StatusMsg, in_StartTimer);
        }

        /// <summary>
        /// update the status bar with the ZoomLevel Increment
        /// </summary>
        /// <param name="in_ZoomPercentage"></param>
        public void UpdateZoomStatusLabel(ulong in_ZoomPercentage)
        {
            m_MdiForm.UpdateZoomLabel(in_ZoomPercentage);
        }

        /// <summary>
        /// Must be called before InitializeMdiForm and CreatePanelManager, which both read these
        /// references.
        /// </summary>
        public void SetContainers(PaRoot in_PaRoot, Form in_RootContainer)
        {            
            m_RootContainer = in_RootContainer;
            m_PaRoot = in_PaRoot;
        }

        public void CreatePanelManager()
        {
            // Needs m_MdiForm, so InitializeMdiForm must run first. The timeline view is cached
            // here for the task aggregates dialog.
            m_PanelManager = new PanelManager(m_PaRoot, m_MdiForm, this);
            m_PanelManager.InitPanelManager();
            m_TimelineView = m_PanelManager.GetTimelineView();
        }

        public String Name
        {
            // Returns the full path given to the constructor, not just the file name.
            get { return m_Filename; }
        }

        /// <summary>
        /// close all open panels and release the database
        /// </summary>
        public void Exit()
        {
           // Database tasks are closed first. Panels, the window, the selection engine and the
           // image are released next, and the database is closed last, after everything created
           // from it.
           TaskingEngine.TaskEngine.CloseDatabaseTasks(m_Database);

           if(m_PanelManager != null)
           {
               m_PanelManager.DestroyPanels();
           }

           if (m_MdiForm != null)
           {
               m_MdiForm.Dispose();
           }

           if (m_SelectionProcessingEngine != null)
           {
               m_SelectionProcessingEngine.Shutdown();
           }

           if (TraceImage != null)
           {
               TraceImage.Dispose();
               TraceImage = null;
           }

           m_Database.Close(false);
        }

        public PanelManager PanelManager
        {
            get { return m_PanelManager; }
        }

        public PaCore.SelectionProcessingEngine.SelectionProcessingEngine SelectionProcessingEngine
        {
            get { return m_SelectionProcessingEngine; }
        }

        public IDBMain Database
        {
            get { return m_Database; }
        }

        public IQueryable QueryableDatabase
        {
            // Returns the same database object as Database, seen through a different interface.
            get { return m_Database; }
        }

        public MdiChildForm MdiForm
        {
            get { return m_MdiForm; }
        }

        public Form RootContainer
        {
            get { return m_RootContainer; }
        }

        public TraceInfo TraceInformation
        {
            get { return m_TraceInfo; }
        }

        /// <summary>
        /// Set by InitializeTraceInformation. It is null when the trace holds no image or the image
        /// could not be decoded, and Exit disposes it.
        /// </summary>
        public System.Drawing.Image TraceImage
        {
            get;
            private set;
        }

        public PaCore.Utils.TimeFormatter TimeUnitFormatter
        {
            get { return m_TimeUnitFormatter; }
        }

        public bool SelectAllMenuItemState
        {
            get { return m_SelectAllMenuItemState; }
            // Updates the root's menu item at once as well as the cache that OnActivated reapplies
            // later.
            set
            {
                m_SelectAllMenuItemState = value;
                m_PaRoot.SelectAllMenuItem.Enabled = value;
            }
        }

        public List<bool> IsPanelMenuItemChecked
        {
            get { return m_isPanelMenuItemChecked; }
        }

        public bool GetStateColor(string in_ObjectName, int in_StateIndexIntoThisTask, QueueTaskState in_globalState, ref uint out_Color)
        {
            // Returns false, leaving out_Color untouched, on an empty name, an index of 8 or more,
            // or no matching entry. A name colour wins first: with FillTaskBase set, a nonzero
            // FillColor brightens the colour already in out_Color and a zero one leaves it as is;
            // otherwise FillColor replaces it. Failing that, the object's table supplies
            // colors[index].
            if (in_ObjectName == null || in_ObjectName.Length == 0 || in_StateIndexIntoThisTask >= 8)
            {
                return false;
            }

            ObjectColorInfo objectColorInfo;

            if (m_NameColors != null && m_NameColors.TryGetValue(in_globalState.name, out objectColorInfo))
            {
                if (objectColorInfo.FillTaskBase)
                {
                    if (objectColorInfo.FillColor != 0)
                    {
                        // out_Color is read here as an input, so callers must pass the base colour
                        // in; FillColor is given to Helpers.Brighten as its int argument.
                        out_Color = (uint)PaCore.Utils.Helpers.Brighten(System.Drawing.Color.FromArgb((int)out_Color), (int)objectColorInfo.FillColor).ToArgb();
                    }

                    return true;
                }

                out_Color = objectColorInfo.FillColor;
                return true;
            }

            uint[] colors;
            if (m_NameStateColors != null && m_NameStateColors.TryGetValue(in_ObjectName, out colors))
            {
                out_Color = colors[in_StateIndexIntoThisTask];
                return true;
            }

            return false;
        }

        public bool IsNullColor(uint in_Color)
        {
            // Treats a colour with zero alpha as null, so 0x00FF0000 is null and 0xFFFF0000 is
            // not.
            return (in_Color & 0xFF000000) == 0;
        }

        /// <summary>
        /// construct a simple icon on the fly given a color, prettied up by a black border
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        public Bitmap ConstructImage(uint color)
        {
            // Alpha is forced to full, so 0x00336699 draws as opaque 0xFF336699. The whole 12x12
            // bitmap is filled first, then rows 0 and 11 and columns 0 and 11 are overwritten in
            // black, leaving a 10x10 coloured interior.
            Color c = System.Drawing.Color.FromArgb((int)color | (0xFF << 24));

            Bitmap b = new Bitmap(12, 12);

            for (int i = 0; i < 12; ++i)
            {
                for (int j = 0; j < 12; ++j)
                {
                    b.SetPixel(i, j, c);
                }
            }

            for (int i = 0; i < 12; i++)
            {
                b.SetPixel(i, 0, System.Drawing.Color.Black);
                b.SetPixel(i, 12 - 1, System.Drawing.Color.Black);
            }

            for (int j = 0; j < 12; j++)
            {
                b.SetPixel(0, j, System.Drawing.Color.Black);
                b.SetPixel(12 - 1, j, System.Drawing.Color.Black);
            }

            return b;
        }

        public void UpdateDisabledTracks(bool in_AddTrack, string in_TrackName)
        {
            // Add does not check for duplicates, and Remove drops only the first matching name.
            // Either way the root is asked to refresh afterwards.
            if (in_AddTrack)
            {
                m_DisabledTrackNames.Add(in_TrackName);
            }
            else
            {
                m_DisabledTrackNames.Remove(in_TrackName);
            }

            m_PaRoot.UpdateDisabledTracks();
        }

        public void ClearDisabledTracks()
        {
            m_DisabledTrackNames.Clear();
            m_PaRoot.UpdateDisabledTracks();
        }

        public List<string> DisabledTrackNames
        {
            get { return m_DisabledTrackNames; }
        }

        protected bool InitializeTraceInformation(out bool tscIsReliable)
        {
            // tscIsReliable stays true when the query fails. On success, both the image and the
            // platform's TSC flag are read from the loaded info.
            tscIsReliable = true;
            bool result = m_Database.GetTraceInfo(out m_TraceInfo);

            if (result)
            {
                TraceImage = GetTraceImage(m_TraceInfo.TraceImageOffset);
                tscIsReliable = m_TraceInfo.Platform.TscReliable;
            }

            return result;
        }

        /// <summary>
        /// look in the tracefile for any image data and return it as an image
        /// </summary>
        /// <param name="pos">the position into the file</param>
        Image GetTraceImage(ulong pos)
        {
            // Reads the trace file from pos, or from the start when pos is 0, and decodes the
            // first data buffer whose escape opcode marks a user image. Undecodable data yields
            // null and ends the scan. With no image, the scan runs to the end of the file and also
            // returns null.
            System.Drawing.Image image = null;
            
            if (m_Filename != null)
            {
                GT.TraceAnalysis.Trace.ManagedFileReader reader = new GT.TraceAnalysis.Trace.ManagedFileReader(m_Filename);

                // If we were given a filepos into the file, seek there so we can find the image trace.
                if(0 != pos)
                {
                    reader.SetReaderPosition(pos);
                }

                // get the image data
                GT.TraceAnalysis.Trace.TraceBuffer buffer = reader.NextTrace(GT.TraceAnalysis.Trace.MANAGED_READ_MODE.MANAGED_READ_BLOCKING);

                // A full garbage collection is forced once every 10,000 buffers read, and then the
                // counter restarts.
                int loop_count = 0;
                while (buffer != null)
                {
                    ++loop_count;
                    if (loop_count > 10000)
                    {
                        System.GC.Collect();
                        loop_count = 0;
                    }

                    if (buffer is GT.TraceAnalysis.Trace.DataTraceBuffer)
                    {
                        GT.TraceAnalysis.Trace.ManagedCommand c = (buffer.EscapeCommand);
                        GT.TraceAnalysis.TAL_ESCAPE_OPCODE opcode = (GT.TraceAnalysis.TAL_ESCAPE_OPCODE)c.GetArgAsU8(-1);
                        // Each inspected command is disposed, whether or not it matches. A match
                        // also disposes the data buffer after decoding and ends the loop.
                        if (opcode == GT.TraceAnalysis.TAL_ESCAPE_OPCODE.GPA_ESC_USER_IMAGE)
                        {
                            GT.TraceAnalysis.Trace.DataTraceBuffer dbuffer = buffer as GT.TraceAnalysis.Trace.DataTraceBuffer;

                            // construct a MemoryStream from the data
                            System.IO.MemoryStream ms = new System.IO.MemoryStream(dbuffer.Buffer);

                            try
                            {
                                // A decoding failure is swallowed and reported as a null image.
                                image = Image.FromStream(ms);
                            }
                            catch (Exception)
                            {
                                image = null;
                            }
                            finally
                            {
                                dbuffer.Dispose();
                                c.Dispose();
                            }
                            break;
                        }
                        else
                        {
                            c.Dispose();
                        }
                    }

                    buffer = reader.NextTrace(GT.TraceAnalysis.Trace.MANAGED_READ_MODE.MANAGED_READ_BLOCKING);
                }

                reader.Dispose();
            }
            return image;
        }

        private void OnActivated(object sender, EventArgs e)
        {
            // Makes this the root's current document whenever its window is activated.
            m_PaRoot.DocumentManager.CurrentDocument = this;

            // swap in the active document's cached menu item states
            m_PaRoot.SelectAllMenuItem.Enabled = m_SelectAllMenuItemState;
    
        }

        /// <summary>
        /// Not persisted; GetMenuOptionsState resets this from the trace's hardware track count.
        /// </summary>
        public bool ShowHWTracks
        {
            get { return m_ShowHWTracks; }
            set { m_ShowHWTracks = value; }
        }

        public bool ShowActiveTime
        {
            get { return m_ShowActiveTime; }            
            set 
            {
                // The event fires only on an actual change, so assigning the current value raises
                // nothing.
                if (m_ShowActiveTime != value)
                {
                    m_ShowActiveTime = value; 
                    if (ShowActiveTimeChanged != null)
                    {
                        ShowActiveTimeChanged(this, EventArgs.Empty);
                    }  
                }
            }
        }

        public event System.EventHandler ShowActiveTimeChanged;

        public bool ShowLogicalTracks
        {
            get { return m_ShowLogicalTracks; }
            set { m_ShowLogicalTracks = value; }
        }
              

        /// <summary>
        /// Each Show setter stores its value and writes it to settings under the timeline view key,
        /// which GetMenuOptionsState reads back when the next document loads.
        /// </summary>
        public bool ShowStackedTasks
        {
            get { return m_ShowStackedTasks; }
            set
            {
                m_ShowStackedTasks = value;
                PaCore.Common.SettingsManager.Singleton.Set<bool>(TimelineViewSettings.ms_TimelineViewUri + "ShowStackedTasks", m_ShowStackedTasks);
            }
        }

        public bool ShowSubTasks
        {
            get { return m_ShowSubTasks; }
            set
            {
                m_ShowSubTasks = value;
                // The key is spelled ShowSubtasks and must match the one read in
                // GetMenuOptionsState.
                PaCore.Common.SettingsManager.Singleton.Set<bool>(TimelineViewSettings.ms_TimelineViewUri + "ShowSubtasks", m_ShowSubTasks);
            }
        }

        public bool ShowMarkers
        {
            get { return m_ShowMarkers; }
            set
            {
                m_ShowMarkers = value;
                // Saved under the ShowEvents key, not ShowMarkers.
                PaCore.Common.SettingsManager.Singleton.Set<bool>(TimelineViewSettings.ms_TimelineViewUri + "ShowEvents", m_ShowMarkers);
            }
        }

        public bool ShowTaskAggregates
        {
            get { return m_ShowTaskAggregates; }
            set
            {
                m_ShowTaskAggregates = value;
                PaCore.Common.SettingsManager.Singleton.Set<bool>(TimelineViewSettings.ms_TimelineViewUri + "TaskAggregatesVisible", m_ShowTaskAggregates);
            }
        }

        /// <summary>
        /// Not persisted; GetMenuOptionsState resets it to NAME.
        /// </summary>
        public TRACK_SORT_MODE TrackSortMode
        {
            get { return m_TrackSortMode; }
            set { m_TrackSortMode = value; }
        }

        /// <summary>
        /// A plain flag kept for callers; it is not persisted.
        /// </summary>
        public bool IntersectionSelection
        {
            get
            {
                return m_IntersectionSelection;
            }
            set
            {
                m_IntersectionSelection = value;
            }
        }

        public void LaunchTaskAggregatesSelectionDialog()
        {
            // The dialog opens pre-checked with the last accepted indices. On OK, the tracks for
            // the previously checked items are removed, one aggregate track is made per newly
            // checked item, and the tracks are re-sorted and recomputed. Cancel changes nothing.
            // m_TimelineView must already be set by CreatePanelManager.
            PaCore.PaRoot.Dialogs.TaskAggregatesDialog taskAggregatesDlg = new PaCore.PaRoot.Dialogs.TaskAggregatesDialog(this);

            if (m_CurrentCheckedTaskIndices != null)
            {
                taskAggregatesDlg.SetCheckedItems(m_CurrentCheckedTaskIndices);
            }

            if (DialogResult.OK == taskAggregatesDlg.ShowDialog())
            {
                // The old item set is saved before GetCheckedItems overwrites both fields by
                // reference.
                m_PreviousCheckedTasks = m_CurrentCheckedTaskItems;
                taskAggregatesDlg.GetCheckedItems(ref m_CurrentCheckedTaskIndices, ref m_CurrentCheckedTaskItems);

                
                if (m_PreviousCheckedTasks != null)
                {
                    for (int i = 0; i < m_PreviousCheckedTasks.Count; i++)
                    {
                        this.m_TimelineView.RemoveTrackFromTimeline(m_PreviousCheckedTasks[i].ToString());
                    }
                }

                if (m_CurrentCheckedTaskItems != null && m_CurrentCheckedTaskIndices != null)
                {
                    for (int i = 0; i < m_CurrentCheckedTaskIndices.Count; i++)
                    {
                        m_TimelineView.CreateNewAggregateTrack(m_CurrentCheckedTaskItems[i].ToString());
                    }
                }

                this.m_TimelineView.SortTracks(TrackSortMode);
                this.m_TimelineView.DispatchRender(TimeLine.TimelineConsts.RenderAction.Recompute);
            }

            taskAggregatesDlg.Dispose();
        }

        private void GetMenuOptionsState()
        {
            // Defaults apply when nothing is saved: subtasks, markers and aggregates are on, and
            // stacked tasks are off.
            m_ShowSubTasks = PaCore.Common.SettingsManager.Singleton.Get<bool>(TimelineViewSettings.ms_TimelineViewUri + "ShowSubtasks", true);
            m_ShowMarkers = PaCore.Common.SettingsManager.Singleton.Get<bool>(TimelineViewSettings.ms_TimelineViewUri + "ShowEvents", true);
            m_ShowStackedTasks = PaCore.Common.SettingsManager.Singleton.Get<bool>(TimelineViewSettings.ms_TimelineViewUri + "ShowStackedTasks", false);
            m_ShowTaskAggregates = PaCore.Common.SettingsManager.Singleton.Get<bool>(TimelineViewSettings.ms_TimelineViewUri + "TaskAggregatesVisible", true);

            string tf = PaCore.Common.SettingsManager.Singleton.Get<string>(TimelineViewSettings.ms_TimelineViewUri + "TimeFormat", Utils.TimeFormat.Milliseconds.ToString());
            // The saved name is parsed ignoring case, with Milliseconds as the default. A string
            // that names no TimeFormat makes Enum.Parse throw.
            m_TimeUnitFormatter.Format = (Utils.TimeFormat)Enum.Parse(typeof(Utils.TimeFormat), tf, true);

            m_TrackSortMode = TRACK_SORT_MODE.NAME;
            // Hardware tracks and active time are shown only when the trace has hardware tracks,
            // and logical tracks only when it has logical ones.
            m_ShowHWTracks = (this.m_TraceInfo.NumHWTracks != 0);
            m_ShowActiveTime = m_ShowHWTracks;
            m_ShowLogicalTracks = (this.m_TraceInfo.NumLogicalTracks != 0);
        }

        void TimeUnitFormatter_FormatChanged(object sender, EventArgs e)
        {
            // Saves the formatter's new format name, such as Seconds, each time the format
            // changes.
            PaCore.Common.SettingsManager.Singleton.Set<string>(TimelineViewSettings.ms_TimelineViewUri + "TimeFormat", m_TimeUnitFormatter.Format.ToString());
        }
    }
}
