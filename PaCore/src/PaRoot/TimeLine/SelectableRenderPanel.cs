/*
 * Adds mouse selection, a selection context menu and export to a timeline track panel. Mouse down,
 * move and up drive the timeline's drag-selection box. A plain click runs a hit test against the
 * final render data under m_RenderLock and updates the timeline selection and this panel's
 * selected and excluded id lists. The recorded time and depth bounds become a selection range in
 * GetDragSelectionSet. BuildContextMenu wires relation and time-range items to the document's
 * SelectionProcessingEngine, and export items to an ExportDialog. That dialog calls back into
 * ExportToFile, which copies rows under the lock and then writes delimited text while reporting
 * progress through BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using PaCore.DataBase;
using System.Windows.Forms;
using PaCore.Utils;
using PaCore.PaObjectModel;
using SelectionRange = PaCore.SelectionProcessingEngine.RectangleSelectionRange;
using PaCore.PaRoot.Dialogs;
using PaCore.Panels;

namespace PaCore.PaRoot.TimeLine
{
    /// <summary>
    /// The constructor does not call BuildContextMenu, so the menu items and their click handlers
    /// exist only after a subclass calls it.
    /// </summary>
    public abstract class SelectableRenderPanel : TrackRenderPanel
    {
        #region VARIABLES 
        /// <summary>
        /// The new modifier hides a delegate of the same name in TrackRenderPanel; this one takes a
        /// RenderDispatchInfo.
        /// </summary>
        protected new delegate void SetRenderDataDelegate(TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo);

        /// <summary>
        /// Captions for the two export submenus; the Text and CSV captions below are reused as
        /// children of both.
        /// </summary>
        protected const string m_ExportSelected = "Export selected items";
        protected const string m_ExportTrack = "Export track";
        protected const string m_TextFile = "Text";
        protected const string m_CSVFile = "CSV";

        /// <summary>
        /// Caption for an item that BuildContextMenu adds disabled and gives no click handler.
        /// </summary>
        protected const string m_AddSubTasks = "Add subtasks to selection";

        /// <summary>
        /// Caption of the relation submenu; each child caption below is paired with a RelationType
        /// in the matching Select*_Click handler.
        /// </summary>
        protected const string m_SelectRelations = "Select items by relation";
        protected const string m_SelectDependents = "Dependents";
        protected const string m_SelectSiblings = "Siblings";
        protected const string m_SelectParents = "Parents";
        protected const string m_SelectContinuations = "Continuations";
        protected const string m_SelectChildren = "Children";
        protected const string m_SelectContinuedBy = "Continued by";
        protected const string m_SelectPredecessors = "Predecessors";

        /// <summary>
        /// Caption of the time-range submenu; its two children differ only in the final flag passed
        /// to SelectionSet.
        /// </summary>
        protected const string m_SelectTimeRange = "Select items by time range";
        protected const string m_SelectIncludedRange = "Included in the selected range";
        protected const string m_SelectIntersectedRange = "Intersecting the selected range";


        /// <summary>
        /// These flags are static, so one value is shared by every panel instance and a change in
        /// one panel affects all of them.
        /// </summary>
        protected static bool s_ShowStackedTasks = false;
        protected static bool s_ShowSubtasks = true;
        /// <summary>
        /// Read by every selection handler here; when true, Marker is added to the accepted object
        /// types.
        /// </summary>
        protected static bool s_ShowMarkers = true;

        /// <summary>
        /// Static like the flags above, so it is shared across all panels.
        /// </summary>
        protected static bool s_IntersectSelection = true;

        /// <summary>
        /// Set once from the constructor argument.
        /// </summary>
        protected uint m_TrackId;

        /// <summary>
        /// Sentinels for an empty selection box: start begins at the largest double and end at the
        /// smallest, so any real bound replaces them.
        /// </summary>
        protected double m_StartTimeSelected = double.MaxValue;
        protected double m_EndTimeSelected = double.MinValue;
        /// <summary>
        /// int.MinValue marks a depth as unset; GetDragSelectionSet builds a range only when
        /// neither depth holds this sentinel.
        /// </summary>
        protected int m_MinDepthSelected = int.MinValue;
        protected int m_MaxDepthSelected = int.MinValue;

        /// <summary>
        /// Changed by ClickSelectionHitTest; a Ctrl-click on an item already selected by other
        /// means records it in m_IdsExcluded instead of removing it here.
        /// </summary>
        protected List<Id> m_IdsSelected = new List<Id>();
        protected List<Id> m_IdsExcluded = new List<Id>();

        /// <summary>
        /// Stays empty until BuildContextMenu fills it.
        /// </summary>
        protected ContextMenuStrip  m_ContextMenu = new ContextMenuStrip();

        /// <summary>
        /// Parent of the Text and CSV export-selected items; it has no click handler of its own.
        /// </summary>
        protected ToolStripMenuItem m_ExportSelectedMenuItem = new ToolStripMenuItem(m_ExportSelected);
        protected ToolStripMenuItem m_ExportSelectedTextMenuItem = new ToolStripMenuItem(m_TextFile); 
        protected ToolStripMenuItem m_ExportSelectedCSVMenuItem = new ToolStripMenuItem(m_CSVFile);

        /// <summary>
        /// Parent of the Text and CSV export-track items, which export every row in the final
        /// render data.
        /// </summary>
        protected ToolStripMenuItem m_ExportTrackMenuItem = new ToolStripMenuItem(m_ExportTrack);
        protected ToolStripMenuItem m_ExportTrackTextMenuItem = new ToolStripMenuItem(m_TextFile);
        protected ToolStripMenuItem m_ExportTrackCSVMenuItem = new ToolStripMenuItem(m_CSVFile);

        /// <summary>
        /// Disabled by BuildContextMenu.
        /// </summary>
        protected ToolStripMenuItem m_AddSubTasksMenuItem = new ToolStripMenuItem(m_AddSubTasks);
        
        /// <summary>
        /// Parent of the seven relation items, which all build the same accepted-type set and
        /// differ only in the RelationType they pass.
        /// </summary>
        protected ToolStripMenuItem m_SelectRelationsMenuItem = new ToolStripMenuItem(m_SelectRelations);
        protected ToolStripMenuItem m_SelectDependentsMenuItem = new ToolStripMenuItem(m_SelectDependents);
        protected ToolStripMenuItem m_SelectSiblingsMenuItem = new ToolStripMenuItem(m_SelectSiblings);
        protected ToolStripMenuItem m_SelectParentsMenuItem = new ToolStripMenuItem(m_SelectParents);
        protected ToolStripMenuItem m_SelectContinuationsMenuItem = new ToolStripMenuItem(m_SelectContinuations);
        protected ToolStripMenuItem m_SelectChildrenMenuItem = new ToolStripMenuItem(m_SelectChildren);
        protected ToolStripMenuItem m_SelectContinuedByMenuItem = new ToolStripMenuItem(m_SelectContinuedBy);
        protected ToolStripMenuItem m_SelectPredecessorsMenuItem = new ToolStripMenuItem(m_SelectPredecessors);

        /// <summary>
        /// Parent of the included and intersected range items.
        /// </summary>
        protected ToolStripMenuItem m_SelectTimeRangeMenuItem = new ToolStripMenuItem(m_SelectTimeRange);
        protected ToolStripMenuItem m_SelectIncludedRangeMenuItem = new ToolStripMenuItem(m_SelectIncludedRange);
        protected ToolStripMenuItem m_SelectIntersectedRangeMenuItem = new ToolStripMenuItem(m_SelectIntersectedRange);

        #endregion

        #region PROPERTIES

        #endregion

        #region CONSTRUCTOR
        /// <summary>
        /// Passes parent, location and size to TrackRenderPanel, then stores the track id and sets
        /// the control Name.
        /// </summary>
        public SelectableRenderPanel (string name, Panels.Track in_Parent, Point in_Location, Size in_Size, uint in_TrackId) : base (in_Parent, in_Location, in_Size)
        {
            m_TrackId = in_TrackId;
            Name = name;
        }

        #endregion

        #region PUBLIC METHODS
        /// <summary>
        /// Restores the initial sentinel values so GetDragSelectionSet returns false until new
        /// bounds are recorded; the render data's Selected flags are not touched.
        /// </summary>
        public void ClearSelectionShading()
        {
            m_IdsExcluded.Clear();
            m_IdsSelected.Clear();
            m_StartTimeSelected = double.MaxValue;
            m_EndTimeSelected = double.MinValue;
            m_MinDepthSelected = int.MinValue;
            m_MaxDepthSelected = int.MinValue;
        }
       
        /// <summary>
        /// Returns the front or back render buffer; any other RenderState value falls through to
        /// the InvalidOperationException.
        /// </summary>
        public RenderData GetRenderData(TimelineConsts.RenderState in_State)
        {
            if (in_State == TimelineConsts.RenderState.Front)
            {
                return (m_RenderDataFront);
            }
            else if (in_State == TimelineConsts.RenderState.Back)
            {
                return (m_RenderDataBack);
            }

            throw new InvalidOperationException();
        }

        /// <summary>
        /// Returns the list field itself as an IEnumerable, so callers see later changes and must
        /// not enumerate while a click updates it.
        /// </summary>
        public IEnumerable<Id> IdsSelected { get { return m_IdsSelected; } }

        public IEnumerable<Id> IdsExcluded { get { return m_IdsExcluded; } }

        //Creates a set of single ranges in the track with all the selected or excluded data elements
        public virtual bool GetDragSelectionSet(List<SelectionRange> in_Ranges, List<HashSet<PaObjectType>> in_SelectableTypes)
        {
            // Builds a range only when both depths are set and ordered. Depths are clamped to 0
            // and to TrackDepth: with min -1, max 5 and TrackDepth 3, the range gets MinDepth 0
            // and MaxDepth 3. Returns true only when a range was appended.
            if (m_MinDepthSelected != int.MinValue && m_MaxDepthSelected != int.MinValue && m_MaxDepthSelected >= m_MinDepthSelected)
            {
                SelectionRange range = new SelectionRange();
                range.TrackId = m_Parent.TrackTid;
                range.StartTime = m_StartTimeSelected;
                range.EndTime = m_EndTimeSelected;
                range.MinDepth = Math.Max(0, m_MinDepthSelected);
                range.MaxDepth = Math.Max(0, Math.Min(m_Parent.TrackDepth, m_MaxDepthSelected));

                // An empty type set is appended with each range so the two lists stay aligned by
                // index.
                in_SelectableTypes.Add(new HashSet<PaObjectType>());
                in_Ranges.Add(range);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Scans only the task slice FirstTask through FirstTask + TaskCount - 1 of the final
        /// render data and returns the first selected name, or null when none is selected.
        /// </summary>
        public string GetFirstSelectedTaskName () 
        {
            for (int i = m_RenderDataFinal.FirstTask; i < m_RenderDataFinal.FirstTask + m_RenderDataFinal.TaskCount; i++)
            {
                if (m_RenderDataFinal.StateData[i].Selected)
                    return m_RenderDataFinal.ObjectData[i].Name;
            }
            return null;
        }

        #endregion

        #region PROTECTED AND PRIVATE METHODS

        /// <summary>
        /// Does nothing here. BuildContextMenu attaches it to the menu's Opening event so
        /// subclasses can override it, and the CancelEventArgs can cancel the opening.
        /// </summary>
        protected virtual void ContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        /// <summary>
        /// Each call adds the items and subscribes the handlers again, so it should run once per
        /// panel or every click will fire its handler more than once.
        /// </summary>
        protected virtual void BuildContextMenu()
        {
            m_ContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenu_Opening);

            m_ContextMenu.Items.Add(m_AddSubTasksMenuItem);
         
            m_ContextMenu.Items.Add(m_SelectRelationsMenuItem);
            m_SelectRelationsMenuItem.DropDownItems.AddRange(new ToolStripItem[] { m_SelectDependentsMenuItem, m_SelectSiblingsMenuItem, m_SelectParentsMenuItem, m_SelectContinuationsMenuItem, m_SelectChildrenMenuItem, m_SelectContinuedByMenuItem, m_SelectPredecessorsMenuItem });

            m_ContextMenu.Items.Add(m_SelectTimeRangeMenuItem);
            m_SelectTimeRangeMenuItem.DropDownItems.AddRange(new ToolStripItem[] { m_SelectIncludedRangeMenuItem, m_SelectIntersectedRangeMenuItem });          
            
            m_ContextMenu.Items.Add(new ToolStripSeparator());
            m_ContextMenu.Items.Add(m_ExportSelectedMenuItem);
            m_ContextMenu.Items.Add(m_ExportTrackMenuItem);
            m_ExportSelectedMenuItem.DropDownItems.AddRange(new ToolStripItem[] { m_ExportSelectedTextMenuItem, m_ExportSelectedCSVMenuItem });
            m_ExportTrackMenuItem.DropDownItems.AddRange(new ToolStripItem[] { m_ExportTrackTextMenuItem, m_ExportTrackCSVMenuItem });


            m_SelectDependentsMenuItem.Click += new EventHandler(this.SelectDependents_Click);
            m_SelectSiblingsMenuItem.Click += new EventHandler(this.SelectSiblings_Click);
            m_SelectParentsMenuItem.Click += new EventHandler(this.SelectParents_Click);
            m_SelectContinuationsMenuItem.Click += new EventHandler(this.SelectContinuations_Click);
            m_SelectChildrenMenuItem.Click += new EventHandler(this.SelectChildren_Click);
            m_SelectContinuedByMenuItem.Click += new EventHandler(this.SelectContinuedBy_Click);
            m_SelectPredecessorsMenuItem.Click += new EventHandler(this.SelectPredecessors_Click);

            m_SelectIncludedRangeMenuItem.Click += new EventHandler(this.SelectIncludedRange_Click);
            m_SelectIntersectedRangeMenuItem.Click += new EventHandler(this.SelectIntersectedRange_Click);

            m_ExportSelectedTextMenuItem.Click += new EventHandler(this.ExportText_Click);
            m_ExportSelectedCSVMenuItem.Click += new EventHandler(this.ExportCSV_Click);

            m_ExportTrackTextMenuItem.Click += new EventHandler(this.ExportAllText_Click);
            m_ExportTrackCSVMenuItem.Click += new EventHandler(this.ExportAllCSV_Click);

            // Disabled here; nothing else in this class enables it.
            m_AddSubTasksMenuItem.Enabled = false;
        }
      
        /// <summary>
        /// SaveExport yields null when no file is chosen. Otherwise a modal ExportDialog runs with
        /// ExportToFile as its callback and is disposed after it closes. The three handlers below
        /// differ only in export type and format.
        /// </summary>
        protected void ExportText_Click(object sender, EventArgs e)
        {
            string file = Helpers.SaveExport(Helpers.EXPORT_FILE_TYPE.TXT);
            if (file != null)
            {
                ExportDialog exportDialog = new ExportDialog(Timeline.Document.QueryableDatabase, file, ExportDialog.EXPORT_TYPE.EXPORT_TYPE_SELECTED, ExportDialog.EXPORT_FORMAT.EXPORT_FORMAT_TXT, ExportToFile);
                exportDialog.ShowDialog();
                exportDialog.Dispose();
            }
        }

        /// <summary>
        /// Same flow as ExportText_Click with the CSV format, so ExportToFile uses a comma
        /// delimiter.
        /// </summary>
        protected void ExportCSV_Click(object sender, EventArgs e)
        {
            string file = Helpers.SaveExport(Helpers.EXPORT_FILE_TYPE.CSV);
            if (file != null)
            {
                ExportDialog exportDialog = new ExportDialog(Timeline.Document.QueryableDatabase, file, ExportDialog.EXPORT_TYPE.EXPORT_TYPE_SELECTED, ExportDialog.EXPORT_FORMAT.EXPORT_FORMAT_CSV, ExportToFile);
                exportDialog.ShowDialog();
                exportDialog.Dispose();
            }
        }

        /// <summary>
        /// EXPORT_TYPE_ALL makes ExportToFile copy every row of the final render data, not just the
        /// selected ones.
        /// </summary>
        protected void ExportAllText_Click(object sender, EventArgs e)
        {
            string file = Helpers.SaveExport(Helpers.EXPORT_FILE_TYPE.TXT);
            if (file != null)
            {
                ExportDialog exportDialog = new ExportDialog(Timeline.Document.QueryableDatabase, file, ExportDialog.EXPORT_TYPE.EXPORT_TYPE_ALL, ExportDialog.EXPORT_FORMAT.EXPORT_FORMAT_TXT, ExportToFile);
                exportDialog.ShowDialog();
                exportDialog.Dispose();
            }
        }

        /// <summary>
        /// Whole-track export in CSV format.
        /// </summary>
        protected void ExportAllCSV_Click(object sender, EventArgs e)
        {
            string file = Helpers.SaveExport(Helpers.EXPORT_FILE_TYPE.CSV);
            if (file != null)
            {
                ExportDialog exportDialog = new ExportDialog(Timeline.Document.QueryableDatabase, file, ExportDialog.EXPORT_TYPE.EXPORT_TYPE_ALL, ExportDialog.EXPORT_FORMAT.EXPORT_FORMAT_CSV, ExportToFile);
                exportDialog.ShowDialog();
                exportDialog.Dispose();
            }
        }

        /// <summary>
        /// Copies rows under m_RenderLock so rendering cannot swap the final data mid-copy. For a
        /// selected-only export, a first pass counts Selected rows to size the array exactly. If
        /// there is no data or no selected row, subsamples stays null and an error is posted to the
        /// dialog.
        /// </summary>
        protected void ExportToFile(string file, Dialogs.ExportDialog.EXPORT_TYPE type, Dialogs.ExportDialog.EXPORT_FORMAT format, Dialogs.ExportDialog dialog, ManualResetEvent mre)
        {
            //Get subsample results
            SubsampleRow[] subsamples = null;

            lock (m_RenderLock)
            {
                // Nothing is exported when ObjectData is null or DataCount is 0; subsamples stays
                // null.
                if (m_RenderDataFinal.ObjectData != null && m_RenderDataFinal.DataCount > 0)
                {
                    int resultCount = m_RenderDataFinal.DataCount;

                    // Only the selected export needs a count pass; the whole-track export uses
                    // DataCount directly.
                    if (type == Dialogs.ExportDialog.EXPORT_TYPE.EXPORT_TYPE_SELECTED)
                    {
                        resultCount = 0;
                        for (int i = 0; i < m_RenderDataFinal.DataCount; i++)
                        {
                            if (m_RenderDataFinal.StateData[i].Selected)
                                resultCount++;
                        }
                    }

                    if (resultCount > 0)
                    {
                        subsamples = new SubsampleRow[resultCount];
                        int j = 0;
                        for (int i = 0; i < m_RenderDataFinal.DataCount; i++)
                        {
                            // j only advances on copied rows, so after the loop j equals
                            // resultCount.
                            if (type == Dialogs.ExportDialog.EXPORT_TYPE.EXPORT_TYPE_ALL || m_RenderDataFinal.StateData[i].Selected)
                            {
                                subsamples[j] = m_RenderDataFinal.ObjectData[i];
                                j++;
                            }
                        }
                    }
                }
            }

            // Errors and progress go through BeginInvoke, so the call runs on the dialog's UI
            // thread and this method does not wait for it.
            if (subsamples == null)
            {
                dialog.BeginInvoke(new Dialogs.ExportDialog.OnErrorDelegate(dialog.OnError), "Export Failed:  No Data Selected");
                return;
            }

            //Open output file for output
            StreamWriter output = Helpers.OpenFileForWriting(file, dialog);
            // A null writer ends the method without writing anything or setting DialogResult.
            if (output == null)
                return;
            // Flushes each Write to the file immediately instead of buffering.
            output.AutoFlush = true;

            // Text exports separate fields with a space and CSV with a comma.
            Char delimiter = ' ';
            if (format == Dialogs.ExportDialog.EXPORT_FORMAT.EXPORT_FORMAT_CSV)
                delimiter = ',';

            //Find the maximum depth in the track of all the items.  This should get all the intermediate tasks and markers as well
            uint maxDepth = 0;
            // Finds the deepest row among the copied rows only, not the whole track.
            for (int i = 0; i < subsamples.Length; i++)
            {
                if (maxDepth < subsamples[i].Depth)
                    maxDepth = subsamples[i].Depth;
            }
            // One column per depth level, so depths 0 through 2 give maxDepth 3.
            maxDepth++;

            //Start building export string for file output
            StringBuilder build = new StringBuilder();

            //Add column headers
            build.Append("Name");
            // The header puts Start Time after maxDepth delimiters. With maxDepth 3 that is column
            // 3, the same column the times reach in every row.
            for (uint j = 0; j < maxDepth; j++)
                build.Append(delimiter);
            build.Append("Start Time");
            build.Append(delimiter);
            build.Append("End Time");
            build.Append("\r\n");

            //Write column headers
            output.Write(build.ToString());

            // Clears the builder so the next row reuses it.
            build.Length = 0;

            //Begin going through database
            double dAdvance = 1;
            // A depth-2 row with maxDepth 3 gets two delimiters, the name in column 2, one more
            // delimiter, then quoted start and end times in columns 3 and 4.
            int resultTotal = subsamples.Length;

            foreach (SubsampleRow sub in subsamples)
            {
                //Check to see if the export was cancelled
                if (mre.WaitOne(0))
                    break;

                //Move over by depth
                for (uint i = 0; i < sub.Depth; i++)
                    build.Append(delimiter);

                //build the filename string and append it to the file
                build.Append(sub.Name);
                // Pads from the row's depth up to maxDepth so every row's times line up under the
                // header.
                for (uint i = (uint)sub.Depth; i < maxDepth; i++)
                    build.Append(delimiter);

                // Times are wrapped in double quotes but the name is not.
                build.Append('"');
                build.Append(sub.StartTime);
                build.Append('"');

                build.Append(delimiter);
                build.Append('"');
                build.Append(sub.EndTime);
                build.Append('"');

                build.Append("\r\n");

                output.Write(build.ToString());
                build.Length = 0;
                // Progress is the fraction of rows written so far; the 3rd of 4 rows gives 0.75,
                // sent as 75.
                double progress = dAdvance / resultTotal;
                dAdvance++;

                dialog.BeginInvoke(new Dialogs.ExportDialog.UpdateProgressDelegate(dialog.UpdateProgressBar), (int)(progress * 100));

            }
            // The writer is closed before the cancelled check so File.Delete can remove the
            // partial file.
            output.Close();

            // The file is deleted and the result set by dialog.Cancelled, not by whether the loop
            // stopped early.
            if (dialog.Cancelled)
            {
                //If we stopped because the job was cancelled, delete the file that was partially written
                File.Delete(file);

                dialog.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            else
            {
                dialog.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }


        // This batch of functions piggybacks off of the same SelectionModify call that the Context menu 
        // in the Selection Box uses to wrap the select dependent/sibling/continuation... calls to the database
        protected void SelectDependents_Click(object sender, EventArgs e)
        {
            // Caption "Dependents" maps to IsPredecessorTo. Accepted types are Task, TaskGroup and
            // QueueTask, plus Marker when s_ShowMarkers is set. The engine works on the current
            // document selection, not on this panel's lists.
            var acceptedTypes = new HashSet<PaObjectType> { PaObjectType.Task, PaObjectType.TaskGroup, PaObjectType.QueueTask };
            if (s_ShowMarkers) acceptedTypes.Add(PaObjectType.Marker);
            m_Parent.Timeline.Document.SelectionProcessingEngine.SelectionModify(RelationType.IsPredecessorTo, acceptedTypes); 
        }

        protected void SelectSiblings_Click(object sender, EventArgs e)
        {
            // Caption "Siblings" maps to IsSiblingOf with the same accepted types.
            HashSet<PaObjectType> acceptedTypes = new HashSet<PaObjectType> { PaObjectType.Task, PaObjectType.TaskGroup, PaObjectType.QueueTask };
            if (s_ShowMarkers) acceptedTypes.Add(PaObjectType.Marker);
            m_Parent.Timeline.Document.SelectionProcessingEngine.SelectionModify(RelationType.IsSiblingOf, acceptedTypes); 
        }

        protected void SelectParents_Click(object sender, EventArgs e)
        {
            // Caption "Parents" maps to IsChildOf.
            HashSet<PaObjectType> acceptedTypes = new HashSet<PaObjectType> { PaObjectType.Task, PaObjectType.TaskGroup, PaObjectType.QueueTask };
            if (s_ShowMarkers) acceptedTypes.Add(PaObjectType.Marker);
            m_Parent.Timeline.Document.SelectionProcessingEngine.SelectionModify(RelationType.IsChildOf, acceptedTypes);
        }

        protected void SelectContinuations_Click(object sender, EventArgs e)
        {
            // Caption "Continuations" maps to IsContinuedBy.
            HashSet<PaObjectType> acceptedTypes = new HashSet<PaObjectType> { PaObjectType.Task, PaObjectType.TaskGroup, PaObjectType.QueueTask };
            if (s_ShowMarkers) acceptedTypes.Add(PaObjectType.Marker);
            m_Parent.Timeline.Document.SelectionProcessingEngine.SelectionModify(RelationType.IsContinuedBy, acceptedTypes);       
        }

        protected void SelectChildren_Click(object sender, EventArgs e)
        {
            // Caption "Children" maps to IsParentOf.
            HashSet<PaObjectType> acceptedTypes = new HashSet<PaObjectType> { PaObjectType.Task, PaObjectType.TaskGroup, PaObjectType.QueueTask };
            if (s_ShowMarkers) acceptedTypes.Add(PaObjectType.Marker);
            m_Parent.Timeline.Document.SelectionProcessingEngine.SelectionModify(RelationType.IsParentOf, acceptedTypes);         
        }
        
        protected void SelectContinuedBy_Click(object sender, EventArgs e)
        {
            // Caption "Continued by" maps to IsContinuationOf.
            HashSet<PaObjectType> acceptedTypes = new HashSet<PaObjectType> { PaObjectType.Task, PaObjectType.TaskGroup, PaObjectType.QueueTask };
            if (s_ShowMarkers) acceptedTypes.Add(PaObjectType.Marker);
            m_Parent.Timeline.Document.SelectionProcessingEngine.SelectionModify(RelationType.IsContinuationOf, acceptedTypes);         
        }

        protected void SelectPredecessors_Click(object sender, EventArgs e)
        {
            // Caption "Predecessors" maps to IsDependentOn.
            HashSet<PaObjectType> acceptedTypes = new HashSet<PaObjectType> { PaObjectType.Task, PaObjectType.TaskGroup, PaObjectType.QueueTask };
            if (s_ShowMarkers) acceptedTypes.Add(PaObjectType.Marker);
            m_Parent.Timeline.Document.SelectionProcessingEngine.SelectionModify(RelationType.IsDependentOn, acceptedTypes); 
        }

        protected void SelectIncludedRange_Click(object sender, EventArgs e)
        {
            double startTime, endTime;
            // Does nothing when the timeline has no time selection; otherwise startTime and
            // endTime bound every range.
            if (m_Parent.Timeline.SelectionExists(out startTime, out endTime))
            {
                // Unlike the relation handlers, this set also accepts Frame and Event.
                HashSet<PaObjectType> acceptedTypes = new HashSet<PaObjectType> { PaObjectType.Task, PaObjectType.TaskGroup, PaObjectType.QueueTask, PaObjectType.Frame, PaObjectType.Event };
                if (s_ShowMarkers) acceptedTypes.Add(PaObjectType.Marker);

                //Update every track with a SelectionItem/TaskRenderPanel with all the items that are between the Start and End times
                List<SelectionRange> wholeSelectionGroup = Timeline.GetTimeBoundedRanges(startTime, endTime);
                List<HashSet<PaObjectType>> eachSelectionGroup = new List<HashSet<PaObjectType>>(wholeSelectionGroup.Count);
                
                foreach (SelectionRange range in wholeSelectionGroup)
                {
                    // The same set instance is added once per range, so every entry refers to one
                    // shared object.
                    eachSelectionGroup.Add(acceptedTypes);
                }

                // The true flag is the only difference from SelectIntersectedRange_Click, which
                // passes false.
                m_Parent.Timeline.Document.SelectionProcessingEngine.SelectionSet(wholeSelectionGroup, eachSelectionGroup, true);
            }
        }

        protected void SelectIntersectedRange_Click(object sender, EventArgs e)
        {
            double startTime, endTime;
            // Same setup as SelectIncludedRange_Click, with the same accepted types.
            if (m_Parent.Timeline.SelectionExists(out startTime, out endTime))
            {
                HashSet<PaObjectType> acceptedTypes = new HashSet<PaObjectType> { PaObjectType.Task, PaObjectType.TaskGroup, PaObjectType.QueueTask, PaObjectType.Frame, PaObjectType.Event };
                if (s_ShowMarkers) acceptedTypes.Add(PaObjectType.Marker); 

                //Update every track with a SelectionItem/TaskRenderPanel with all the items that intersect the Start and End times
                List<SelectionRange> wholeSelectionGroup = Timeline.GetTimeBoundedRanges(startTime, endTime);
                List<HashSet<PaObjectType>> eachSelectionGroup = new List<HashSet<PaObjectType>>(wholeSelectionGroup.Count);

                foreach(SelectionRange range in wholeSelectionGroup)
                {
                    eachSelectionGroup.Add(acceptedTypes);
                }
                // The false flag here is the only difference from the included-range handler.
                m_Parent.Timeline.Document.SelectionProcessingEngine.SelectionSet(wholeSelectionGroup, eachSelectionGroup, false);
            }
        }

        #region MOUSE FUNCTIONS
        protected override void OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // MousePos is stored on every move, even a zero-distance one; OnMouseDown later copies
            // it into InitialMousePos.
            m_Parent.Timeline.MousePos = e.Location;
            // When the cursor is back at the press position, nothing else happens here and
            // base.OnMouseMove is not called either.
            bool updated = e.Location != m_Parent.Timeline.InitialMousePos;
            
            if (updated)
            {
                //Check to see if the left button is down and we are not in multiselect mode
                if (Timeline.MouseIsDown && e.Button == MouseButtons.Left && !IsValidMultiSelection())
                {
                    //Ok we are dragging the mouse to create a new selection...
                    Point pt = PointToScreen(e.Location);
                    // This drag time is not clamped, while the endTime computed below is clamped
                    // to 0 before it updates the selection box.
                    double time = Timeline.GetTimestampFromPosition(e.X);
                    Timeline.SelectionRect.MouseDrag.m_Point = pt;
                    Timeline.SelectionRect.MouseDrag.m_Time = time;                   
                    Timeline.SelectionRect.Drag = true;

                    //Update selection box end position (restricted to the starting track)
                    double endTime = Timeline.GetTimestampFromPosition(e.X);
                    endTime = Math.Max(endTime, 0);

                    // The Y coordinate is converted to timeline space so the drag box can span
                    // tracks vertically.
                    Point mousePosInTimeline = m_Parent.PointToTimeline(e.Location);

                    Timeline.UpdateDragSelection(endTime, mousePosInTimeline.Y);

                    //We need to auto scroll if mouse is out of x bounds
                    int dx = 0;
                    // A cursor left of the panel scrolls left by one SmallChange per move event,
                    // and one right of WindowWidth scrolls right.
                    if (e.X < 0)
                    {
                        dx = (-Timeline.HScrollBar.SmallChange);
                    }
                    else if (e.X > Timeline.WindowWidth)
                    {
                        dx = (Timeline.HScrollBar.SmallChange);
                    }

                    if (dx != 0)
                        Timeline.UpdateHScrollValue(dx);

                }
                base.OnMouseMove(sender, e);
            }
        }
        
        protected override void OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //Check left mouse button
            if (e.Button == MouseButtons.Left)
            {
                // Holding Ctrl keeps the existing selection; otherwise every track's selection is
                // cleared before the new one starts.
                bool bMultiselect = IsValidMultiSelection();
                if (!bMultiselect)
                {
                    Timeline.ClearSelectionInAllTracks();
                }

                //setup variables for distance measuring
                Timeline.InitialMousePos = Timeline.MousePos;
                Timeline.ShowDistance = true;               

                //Update the Selection Box start position
                double time = Timeline.GetTimestampFromPosition(e.X);

                Point mousePosInTimeline = m_Parent.PointToTimeline(e.Location);

                // The panel's TrackType is passed along with the timeline-space Y and the
                // multiselect flag.
                Timeline.StartSelection(time, mousePosInTimeline.Y, bMultiselect, m_Parent.TrackType);

                // The press point is kept in screen coordinates, matching the drag point set in
                // OnMouseMove.
                Timeline.SelectionRect.MouseDown.m_Point = PointToScreen(e.Location);
                Timeline.SelectionRect.MouseDown.m_Time = time;
                Timeline.SelectionRect.TrackType = m_Parent.TrackType;
                          
            }
            //Pass Control to the rest of the Mouse events registered by the TimelineControl
            base.OnMouseDown(sender, e);
        }

        protected override void OnMouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                //If the mouse is over an item we want to zoom to that item
                Point pInRenderSpace = new Point (e.X, e.Y);

                PaObjectType typeSelected;
                double startTime, endTime;
                // Only a left double-click on an item zooms; a miss leaves the view unchanged.
                bool bHit = DblClickSelectionHitTest(pInRenderSpace, out typeSelected, out startTime, out endTime);
                if (bHit)
                {
                    // Markers use CenterSelectionWithBounds and every other type uses FitToScreen
                    // over the item's start and end times.
                    if (typeSelected == PaObjectType.Marker)
                    {
                        //Scale markers to the same size as dragging a selection area in the timeline
                        Timeline.CenterSelectionWithBounds(startTime, endTime);
                    }
                    else
                    {
                        Timeline.FitToScreen(startTime, endTime);
                    }
                }  
            }
            base.OnMouseDoubleClick(sender, e);
        }

        protected override void OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only finishes a selection started by a left press on the timeline.
            if (Timeline.MouseIsDown && e.Button == MouseButtons.Left)
            {
                //Update Selection Box Display
                m_Parent.Timeline.ShowDistance = false;
                Timeline.SelectionRect.Drag = false;
                bool bHit = false;

                // A click without a drag hit-tests here, before EndSelection, so the id lists and
                // timeline selection are updated first.
                if (!Timeline.DraggedSelection)                
                {
                    //Get if it was a hit (we do this here now to be thread safe)
                    Point pInRenderSpace = new Point(e.X, e.Y);
                    bHit = ClickSelectionHitTest(pInRenderSpace);
                }

                //Update Selection Box end position
                double time = Timeline.GetTimestampFromPosition(e.X);
                // The end time is clamped so a release left of time zero ends the selection at 0.
                time = Math.Max(time, 0);

                Point mousePosInTimeline = m_Parent.PointToTimeline(e.Location);

                // bHit tells the timeline whether the click landed on an item.
                m_Parent.Timeline.EndSelection(time, mousePosInTimeline.Y, bHit);                                
            }
            //Pass Control to the rest of the Mouse events registered by the TimelineControl
            base.OnMouseUp(sender, e);            
        }

        /// <summary>
        /// Adds nothing to the base behavior.
        /// </summary>
        protected override void OnMouseLeave(object sender, EventArgs e)
        {
            base.OnMouseLeave(sender, e);
        }

        /// <summary>
        /// Runs under m_RenderLock so HitTest and the index it returns refer to the same final
        /// render data. HitTest returns -1 on a miss. A Ctrl-click toggles the item; a plain click
        /// adds the id and replaces the timeline selection.
        /// </summary>
        protected bool ClickSelectionHitTest(Point in_CursorPosition)
        {
            bool bHit;

            lock (m_RenderLock)
            {
                int itemHit = HitTest(new Point(in_CursorPosition.X, in_CursorPosition.Y));
                if (itemHit != -1)
                {
                    Id id = m_RenderDataFinal.ObjectData[itemHit].Id;

                    if (IsValidMultiSelection())
                    {
                        if (m_RenderDataFinal.StateData[itemHit].Selected)
                        {
                            // When the id was selected by other means, such as a drag, it is not
                            // in m_IdsSelected, so it is recorded as excluded.
                            if (!m_IdsSelected.Remove(id))
                                m_IdsExcluded.Add(id);                           

                            Timeline.RemoveFromSelection(id);
                        }
                        else
                        {
                            // The reverse case: an id earlier excluded is un-excluded, otherwise
                            // it is added to the selected ids.
                            if (!m_IdsExcluded.Remove(id))
                                m_IdsSelected.Add(id);

                            // Sub-items are requested only when this panel is a TGTRenderPanel.
                            bool showSubs = (this is TGTRenderPanel);
                            Timeline.AddToSelection(id, showSubs);                           
                        }
                    }
                    else
                    {
                        // No duplicate check is made, so repeated plain clicks on the same item
                        // add its id again.
                        m_IdsSelected.Add(id);

                        bool showSubs = (this is TGTRenderPanel);
                        Timeline.SetSelection(id, showSubs);                 
                    }

                    bHit = true;
                }
                else
                {
                    bHit = false;
                }
            }

            return bHit;
        }

        /// <summary>
        /// On a miss the outputs stay UnknownObject, 0 and 0. On a hit they are copied from the
        /// item's render data under the lock.
        /// </summary>
        protected virtual bool DblClickSelectionHitTest(Point in_CursorPosition, out PaObjectType out_TypeSelected, out double out_StartTime, out double out_EndTime)
        {
            bool bHit;

            lock (m_RenderLock)
            {
                bHit = false;
                out_TypeSelected = PaObjectType.UnknownObject;
                out_StartTime = 0;
                out_EndTime = 0;

                int itemHit = HitTest(new Point(in_CursorPosition.X, in_CursorPosition.Y));
                if (itemHit != -1)
                {
                    Id id = m_RenderDataFinal.ObjectData[itemHit].Id;

                    out_TypeSelected = m_RenderDataFinal.ObjectData[itemHit].Type;
                    out_StartTime = m_RenderDataFinal.ObjectData[itemHit].StartTime;
                    out_EndTime = m_RenderDataFinal.ObjectData[itemHit].EndTime;
                    bHit = true;
                }
            }
            return bHit;
        }

        private bool IsValidMultiSelection()
        {
            // True only when Ctrl is the sole modifier held; Ctrl+Shift compares unequal and
            // counts as a plain click.
            return Control.ModifierKeys == Keys.Control;
        }

        #endregion

        #endregion
    }
}
