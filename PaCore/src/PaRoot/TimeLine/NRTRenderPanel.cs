/*
 * Implements the on-screen panel of a nested-rectangle timeline track, where tasks sit in 15-pixel
 * rows by nesting depth below a marker band 5 pixels tall. A mouse drag is turned into a time
 * range plus a depth range in UpdateSelectedTasks, and SetRenderData passes that selection, with
 * one of the panel's render buffers, to a new NRTRenderThread before submitting it. Hit testing
 * for tooltips and the context menu reads the final render buffer, which is laid out as contiguous
 * task and marker slices. The panel and the thread share the static show and intersect flags and
 * the depth-to-Y layout in ConvertTaskDepthToY.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using PaCore;
using PaCore.Utils;
using PaCore.DataBase;
using PaCore.PaObjectModel;
using PaCore.Common;
using PaCore.Panels;

#endregion

namespace PaCore.PaRoot.TimeLine
{
    /// <summary>
    /// Panel half of the track; NRTRenderThread does the querying and drawing off the UI thread and
    /// calls back through OnThreadComplete.
    /// </summary>
    internal class NRTRenderPanel : SelectableRenderPanel
    {
        /// PRIVATE CONSTANT AND ENUMS
        private const int SAMPLE_MULTIPLIER_FOR_COMPLETE_DATA = 4;

        private enum EXPORT_TYPE
        {
            EXPORT_TYPE_SELECTED=0,
            EXPORT_TYPE_ALL=1,
        };

        private enum EXPORT_FORMAT
        {
            EXPORT_FORMAT_TEXT=0,
            EXPORT_FORMAT_CSV=1,
        };

        public NRTRenderPanel(NestedRectangleTrack in_Parent, Point in_Location, Size in_Size, uint in_TrackId) : base("NRTRenderPanel", in_Parent, in_Location, in_Size, in_TrackId)
        {
            this.BuildContextMenu();
        }

        /// <summary>
        /// Builds and queues one render job for the requested action, copying the current selection
        /// into it so the thread can mark selected rows while it draws.
        /// </summary>
        public void SetRenderData(TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo)
        {
            // Called from non-UI threads too; the call is re-posted to the UI thread with
            // BeginInvoke and this call returns at once, so the work runs later and not before the
            // caller continues.
            if (InvokeRequired)
            {
                BeginInvoke(new SetRenderDataDelegate(this.SetRenderData), new object[] { in_RenderDispatchInfo });
                return;
            }
            lock (m_RenderLock)
            {
                NRTRenderThread rt = new NRTRenderThread(Timeline, in_RenderDispatchInfo, Size, m_TrackId, new TrackRenderThread.OnThreadCompleteDelegate(this.OnThreadComplete), this);
                // RecomputeAll queries one sample per window pixel, while
                // ReuseBackgroundThenRecompute uses 0.1, which sends the thread down its partial
                // path: it keeps the detailed data and samples only the uncovered edges at a tenth
                // of the density.
                if (in_RenderDispatchInfo.Action == TimelineConsts.RenderAction.RecomputeAll || in_RenderDispatchInfo.Action == TimelineConsts.RenderAction.ReuseBackgroundThenRecompute)
                {
                    double numPixelSamples = 1;
                    if (in_RenderDispatchInfo.Action == TimelineConsts.RenderAction.ReuseBackgroundThenRecompute)
                    {
                        numPixelSamples = 0.1;
                    }
                    // Fresh samples go into the front or back buffer chosen by the dispatch state,
                    // so the buffer the final data lives in is not the one being filled.
                    if (in_RenderDispatchInfo.State == TimelineConsts.RenderState.Front)
                    {
                        rt.SetRenderData(numPixelSamples, m_RenderDataFront);
                    }
                    else
                    {
                        rt.SetRenderData(numPixelSamples, m_RenderDataBack);
                    }
                }
                else if (in_RenderDispatchInfo.Action == TimelineConsts.RenderAction.ReuseDetail || in_RenderDispatchInfo.Action == TimelineConsts.RenderAction.ReuseDetailThenRecompute)
                {
                    // Reuse actions hand over the final buffer through the one-argument overload,
                    // which sets the sample count to 0 so the thread skips the database and only
                    // recomputes and redraws.
                    rt.SetRenderData(m_RenderDataFinal);
                }
                else
                {
                    // Any other action has no buffer to render into.
                    throw new InvalidOperationException();
                }
                // An external selection takes priority over the dragged rectangle; the thread then
                // asks the selection engine instead of checking times and depths.
                if (Timeline.HasExternalSelection)
                {
                    rt.SetHasExternalSelection();
                }
                else
                {
                    rt.SetSelectedRenderData(m_StartTimeSelected, m_EndTimeSelected, m_MinDepthSelected, m_MaxDepthSelected);
                }

                // Explicitly selected and excluded ids are passed in both cases.
                rt.SetSelectedRenderData(m_IdsSelected, m_IdsExcluded);

                SubmitPriorityRenderTask(rt);

                // fetch current rendering settings
                SelectableRenderPanel.s_ShowSubtasks = SettingsManager.Singleton.Get<bool>(TimelineViewSettings.ms_TimelineViewUri + "ShowSubtasks", SelectableRenderPanel.s_ShowSubtasks);
                SelectableRenderPanel.s_ShowStackedTasks = SettingsManager.Singleton.Get<bool>(TimelineViewSettings.ms_TimelineViewUri + "ShowStackedTasks", SelectableRenderPanel.s_ShowStackedTasks);
                SelectableRenderPanel.s_ShowMarkers = SettingsManager.Singleton.Get<bool>(TimelineViewSettings.ms_TimelineViewUri + "ShowEvents", SelectableRenderPanel.s_ShowMarkers);

                // Forces intersect mode, so UpdateSelectedTasks selects rows the rectangle merely
                // touches and not only rows it fully contains.
                SelectableRenderPanel.s_IntersectSelection = true;
            }
        }
        /// <summary>
        /// Turns the current drag into m_StartTimeSelected/m_EndTimeSelected and a depth range,
        /// where -1 means the marker band and Int32.MinValue means nothing selected in that
        /// direction.
        /// </summary>
        public void UpdateSelectedTasks()
        {
            double WindowStartTS = Timeline.StartTime;
            double WindowEndTS = Timeline.EndTime;

            int windoEndXPosition = Timeline.ConvertTimeStampToX(WindowEndTS);
            int windowEndPosition = Timeline.ConvertTimeStampToX(WindowEndTS);
            int start = Timeline.ConvertTimeStampToX(Timeline.SelectionRect.MouseDown.m_Time);
            int currentMousePos = Timeline.ConvertTimeStampToX(Timeline.SelectionRect.MouseDrag.m_Time);
            int StartpositionX = start;
            // The stored mouse points are in screen coordinates, hence PointToClient here and the
            // PointToScreen offset below.
            int StartpositionY = PointToClient(Timeline.SelectionRect.MouseDown.m_Point).Y;
            int endpositionX = currentMousePos;
            int endpositionY = PointToClient(Timeline.SelectionRect.MouseDrag.m_Point).Y;
            Timeline.SelectionRect.ComputeSelectionRect(new Point(StartpositionX, StartpositionY), new Point(endpositionX, endpositionY));

            // Held under the parent track's selection lock so readers never see a half-updated
            // time and depth range.
            lock (((NestedRectangleTrack)m_Parent).m_SelectionLock)
            {
                // Orders the two drag ends so the start time is never after the end time,
                // whichever way the user dragged.
                if (Timeline.SelectionRect.MouseDown.m_Time <= Timeline.SelectionRect.MouseDrag.m_Time)
                {
                    m_StartTimeSelected = Timeline.SelectionRect.MouseDown.m_Time;
                    m_EndTimeSelected = Timeline.SelectionRect.MouseDrag.m_Time;
                }
                else
                {
                    m_StartTimeSelected = Timeline.SelectionRect.MouseDrag.m_Time;
                    m_EndTimeSelected = Timeline.SelectionRect.MouseDown.m_Time;
                }
                int topMouseY = 0;
                int bottomMouseY = 0;
                if (Timeline.SelectionRect.MouseDown.m_Point.Y <= Timeline.SelectionRect.MouseDrag.m_Point.Y)
                {
                    topMouseY = Timeline.SelectionRect.MouseDown.m_Point.Y;
                    bottomMouseY = Timeline.SelectionRect.MouseDrag.m_Point.Y;
                }
                else
                {
                    topMouseY = Timeline.SelectionRect.MouseDrag.m_Point.Y;
                    bottomMouseY = Timeline.SelectionRect.MouseDown.m_Point.Y;
                }

                // Converts screen Y to panel-relative Y by subtracting the panel's screen top.
                int track_top = PointToScreen(new Point(0, 0)).Y;
                int topPosY = topMouseY - track_top;
                int bottomPosY = bottomMouseY - track_top;
                m_MinDepthSelected = Int32.MinValue;
                m_MaxDepthSelected = Int32.MinValue;
                // The marker band covers Y 0..4. In intersect mode it is selected when the
                // rectangle overlaps it, otherwise only when the rectangle spans all of 0..4; a
                // selected band sets both depths to -1.
                if (SelectableRenderPanel.s_ShowMarkers)
                {
                    bool bMarkerSelected = false;
                    if (SelectableRenderPanel.s_IntersectSelection)
                    {
                        if (topPosY <= 4 && bottomPosY >= 0)
                        {
                            bMarkerSelected = true;
                        }
                    }
                    else
                    {
                        if (topPosY <= 0 && bottomPosY >= 4)
                        {
                            bMarkerSelected = true;
                        }
                    }
                    if (bMarkerSelected)
                    {
                        m_MinDepthSelected = -1;
                        m_MaxDepthSelected = -1;
                    }
                }

                // Checks that the rectangle reaches the task area, which runs from Y 5 to 5 + 15 *
                // TrackDepth.
                if (topPosY <= 5 + 15 * m_Parent.TrackDepth && bottomPosY >= 5)
                {
                    if (m_MinDepthSelected == Int32.MinValue)
                    {
                        // Row index from the top edge: topPosY 37 gives (37-5)/15 = 2. Intersect
                        // mode takes row 2, clamped at 0 for edges in the marker band; containment
                        // mode takes row 3, the first row fully below the edge, and drops the
                        // selection if no such row exists.
                        int currentPos = (topPosY - 5) / 15;
                        if (SelectableRenderPanel.s_IntersectSelection)
                        {
                            m_MinDepthSelected = Math.Max(currentPos, 0);
                        }
                        else
                        {
                            m_MinDepthSelected = currentPos + 1;
                            if (m_MinDepthSelected >= m_Parent.TrackDepth)
                            {
                                m_MinDepthSelected = Int32.MinValue;
                            }
                        }

                        // Deeper rows can't be picked when subtasks are hidden or tasks are
                        // stacked, because only depth 0 is drawn in its own row then.
                        if (m_MinDepthSelected > 0)
                        {
                            if (!SelectableRenderPanel.s_ShowSubtasks || SelectableRenderPanel.s_ShowStackedTasks)
                            {
                                m_MinDepthSelected = Int32.MinValue;
                            }
                        }
                    }
                    if (m_MinDepthSelected != Int32.MinValue)
                    {
                        // Row index from the bottom edge: bottomPosY 70 gives (70-5)/15 = 4, so
                        // intersect mode keeps row 4 and containment mode keeps row 3. A -1
                        // carried over from the marker band also reaches here, so a drag over the
                        // band and the rows selects both.
                        int currentPos = (bottomPosY - 5) / 15;
                        if (SelectableRenderPanel.s_IntersectSelection)
                        {
                            m_MaxDepthSelected = currentPos;
                        }
                        else
                        {
                            m_MaxDepthSelected = currentPos - 1;
                        }
                        if (m_MaxDepthSelected >= 0)
                        {
                            // Stacked tasks all share the top row, so touching it selects every
                            // depth; with subtasks hidden only depth 0 can be selected.
                            if (SelectableRenderPanel.s_ShowStackedTasks)
                            {
                                m_MaxDepthSelected = m_Parent.TrackDepth - 1;
                            }
                            if (!SelectableRenderPanel.s_ShowSubtasks)
                            {
                                m_MaxDepthSelected = 0;
                            }
                        }

                        // An inverted range, such as a drag inside a single row in containment
                        // mode, selects no tasks.
                        if (m_MaxDepthSelected < m_MinDepthSelected)
                        {
                            m_MinDepthSelected = Int32.MinValue;
                            m_MaxDepthSelected = Int32.MinValue;
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Extends the base selection set: tasks become selectable when any task row was hit,
        /// markers when the band was hit, both on the last range the base added.
        /// </summary>
        public override bool GetDragSelectionSet(List<SelectionProcessingEngine.RectangleSelectionRange> ref_Ranges, List<HashSet<PaObjectType>> ref_SelectableTypes)
        {
            bool bSucceed = base.GetDragSelectionSet(ref_Ranges, ref_SelectableTypes);
            if (bSucceed)
            {
                if (m_MaxDepthSelected > -1)
                {
                    ref_SelectableTypes[ref_Ranges.Count - 1].Add(PaObjectType.Task);
                }
                if (m_MinDepthSelected == -1)
                {
                    ref_SelectableTypes[ref_Ranges.Count - 1].Add(PaObjectType.Marker);
                }
            }

            return bSucceed;
        }
        /// <summary>
        /// Shared by hit testing here and by the render thread so hits match what is drawn; depth 2
        /// gives 15*2+5 = 35, stacked mode puts every depth at 5.
        /// </summary>
        public int ConvertTaskDepthToY(TimelineView in_Timeline, uint depth)
        {
            int y;
            if (SelectableRenderPanel.s_ShowStackedTasks)
            {
                y = 5;
            }
            else
            {
                y = 15 * (int)depth + 5;
            }
            return y;
        }
        // user right clicked on the track
        protected override void OnMouseDown(object sender, MouseEventArgs e)
        {
            base.OnMouseDown(sender, e);

            // Any button other than left opens the context menu, posted to the menu's UI thread if
            // needed, and only where ContextMenuHitTest allows.
            if (e.Button != MouseButtons.Left)
            {
                if (m_ContextMenu.InvokeRequired)
                {
                    m_ContextMenu.BeginInvoke(new MouseEventHandler(this.OnMouseDown), new object[] { sender, e });
                    return;
                }
                if (ContextMenuHitTest(e.X, e.Y))
                {
                    m_ContextMenu.Show(this.PointToScreen(e.Location));
                }
            }
        }
        /// <summary>
        /// Returns an index into the final render buffer's ObjectData, or -1. Markers are tested
        /// first and only in the top 8 pixels, so a marker wins over a task under it.
        /// </summary>
        protected override int HitTest(Point in_Point)
        {
            int idHit = -1;
            if (m_RenderDataFinal != null && m_RenderDataFinal.ObjectData != null)
            {
                if (SelectableRenderPanel.s_ShowMarkers && in_Point.Y <= 8)
                {
                    idHit = HitTestMarker(in_Point.X, in_Point.Y);
                    if (idHit != -1)
                    {
                        return idHit;
                    }
                }
                idHit = HitTestTask(in_Point.X, in_Point.Y);
            }
            return idHit;
        }
        /// <summary>
        /// index comes from HitTest, so it points into the same final buffer. Wall time is end
        /// minus start; active time is added only when the document shows it and the row has a
        /// positive Duration.
        /// </summary>
        protected override string GetTooltipText(int index)
        {
            SubsampleRow entry = m_RenderDataFinal.ObjectData[index];
            if (entry.Type == PaObjectType.Task)
            {
                if (Timeline.Document.ShowActiveTime && entry.Duration > 0)
                {
                    return string.Format("Task: {0}\r\nWall Time: {1}\r\nActive Time: {2}", entry.Name, m_Parent.Document.TimeUnitFormatter.ToStringWithUnit(entry.EndTime - entry.StartTime), m_Parent.Document.TimeUnitFormatter.ToStringWithUnit(entry.Duration));
                }
                return string.Format("Task: {0}\r\nWall Time: {1}", entry.Name, m_Parent.Document.TimeUnitFormatter.ToStringWithUnit(entry.EndTime - entry.StartTime));
            }
            else if (entry.Type == PaObjectType.Marker)
            {
                return string.Format("Marker: {0}\r\nTime: {1}", entry.Name, m_Parent.Document.TimeUnitFormatter.ToStringWithUnit(entry.StartTime));
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Walks only the marker slice; the early exit once a marker starts more than 4 pixels
        /// right of the mouse assumes the slice is ordered by start time.
        /// </summary>
        private int HitTestMarker(int in_MouseX, int in_MouseY)
        {
            for (int i = 0; i < m_RenderDataFinal.MarkerCount; ++i)
            {
                int j = i + m_RenderDataFinal.FirstMarker;
                if (m_RenderDataFinal.ObjectData[j].Type == PaObjectType.Marker)
                {
                    int x = Timeline.ConvertTimeStampToX(m_RenderDataFinal.ObjectData[j].StartTime);
                    if (x - 4 > in_MouseX)
                    {
                        break;
                    }
                    if (TimelineDrawingUtils.PointInMarker(x, new Point(in_MouseX, in_MouseY)))
                    {
                        return j;
                    }
                }
            }
            return -1;
        }
        /// <summary>
        /// Walks the task slice and stops at the first task starting right of the mouse. Each
        /// candidate is tested as a 15-pixel-tall rectangle at its depth row, and hidden subtasks
        /// are skipped so invisible rows can't be hit.
        /// </summary>
        private int HitTestTask(int in_MouseX, int in_MouseY)
        {
            for (int i = 0; i < m_RenderDataFinal.TaskCount; ++i)
            {
                int j = i + m_RenderDataFinal.FirstTask;
                if (m_RenderDataFinal.ObjectData[j].Type == PaObjectType.Task)
                {
                    int x = Timeline.ConvertTimeStampToX(m_RenderDataFinal.ObjectData[j].StartTime);
                    if (x > in_MouseX)
                    {
                        break;
                    }
                    if (SelectableRenderPanel.s_ShowSubtasks || m_RenderDataFinal.ObjectData[j].Depth == 0)
                    {
                        int y = this.ConvertTaskDepthToY(Timeline, m_RenderDataFinal.ObjectData[j].Depth);
                        int width = Timeline.ConvertTimeRangeToWidth(x, m_RenderDataFinal.ObjectData[j].EndTime);
                        if (Helpers.PointInRect(in_MouseX, in_MouseY, x, y, width, 15))
                        {
                            return j;
                        }
                    }
                }
            }
            return -1;
        }

        #region ContextMenu
        /// <summary>
        /// Adds the subtask action to the menu the base builds.
        /// </summary>
        protected override void BuildContextMenu()
        {
            base.BuildContextMenu();

            m_AddSubTasksMenuItem.Click += new System.EventHandler(this.AddSubTasks_Click);
            m_AddSubTasksMenuItem.Enabled = true;
        }
        private void AddSubTasks_Click(object sender, EventArgs e)
        {
            // Asks the document's selection engine to add subtasks of the current selection.
            m_Parent.Timeline.Document.SelectionProcessingEngine.SelectionAdd(NestingType.IsSubtask);
        }
        private void SelectHighlighted_Click(object sender, EventArgs e)
        {
            // Always throws NotSupportedException.
            throw new NotSupportedException("Selections based on highlights are not supported with SPE");
        }
        #endregion
    }
}
