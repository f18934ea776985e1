/*
 * Renders and selects on a track of overlapping rectangles laid out in rows 15 pixels high,
 * starting 5 pixels from the panel top. SetRenderData moves itself onto the UI thread and asks the
 * subclass for a render thread through CreateRenderThread. It gives that thread one of the
 * inherited render buffers, picked by the dispatch action and state, adds the current selection
 * and submits it. UpdateSelectedTasks turns the timeline's drag rectangle into a time range and a
 * depth range under the parent track's selection lock, and SelectionExists and later render
 * dispatches read those ranges. HitTest scans the detailed buffer to find the rectangle under a
 * point.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using PaCore.Panels;
using PaCore.Utils;
using PaCore.DataBase;
using PaCore.PaObjectModel;

namespace PaCore.PaRoot.TimeLine
{
	/// <summary>
	/// Panel that displays Overlapping Rectangle Track
	/// like Task or Queue Task
	/// </summary>
	internal abstract class ORTRenderPanel : SelectableRenderPanel
	{
        /// <summary>
        /// Object type a rectangle must have for HitTest to match it; set once by the constructor
        /// from the subclass's argument.
        /// </summary>
        PaObjectType m_taskType = PaObjectType.None;
		private Brush m_WhiteBrush = new SolidBrush( Color.White );
        
		#region ORT Render Panel
        protected ORTRenderPanel(
        string name,
        OverlappingRectangleTrack in_Parent,
        Point in_Location,
        Size in_Size,
            uint in_TrackId
            ,PaObjectType in_taskType)
			: base( name, in_Parent, in_Location, in_Size, in_TrackId )
		{
            m_taskType = in_taskType;
		}

        #endregion

        #region Public Interface

        /// <summary>
        /// Deliver new render data to the selectable render panel
        /// </summary>
        /// <param name="in_RenderDispatchInfo"></param>
        public void SetRenderData(TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo)
        {
            // When called off the UI thread, it posts itself asynchronously to the UI thread and
            // returns at once, so the buffer choice and selection reads below run on the UI
            // thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new SetRenderDataDelegate(this.SetRenderData),
                    new object[] { in_RenderDispatchInfo });
                return;
            }

            // Creating the thread, choosing its starting buffer and submitting it happen as one
            // step under m_RenderLock.
            lock (m_RenderLock)
            {
                ORTRenderThread renderThread;
                // The subclass decides the concrete thread type; OnThreadComplete is handed over
                // as its completion callback.
                renderThread = CreateRenderThread(in_RenderDispatchInfo, OnThreadComplete);

                // Background actions start from the buffer named by State, and any state other
                // than FrontBuffer falls back to the back buffer. Detail actions start from the
                // final detailed buffer. Any other action throws InvalidOperationException before
                // anything is submitted.
                switch (in_RenderDispatchInfo.Action)
                {
                    case TimelineConsts.RenderAction.ReuseBackground:
                    case TimelineConsts.RenderAction.ReuseBackgroundThenRecompute:
                        {
                            switch (in_RenderDispatchInfo.State)
                            {
                                case TimelineConsts.RenderState.FrontBuffer:
                                    renderThread.SetRenderData(m_RenderDataFront);
                                    break;
                                case TimelineConsts.RenderState.BackBuffer:
                                default:
                                    renderThread.SetRenderData(m_RenderDataBack);
                                    break;
                            }
                        }
                        break;
                    case TimelineConsts.RenderAction.ReuseDetail:
                    case TimelineConsts.RenderAction.ReuseDetailThenRecompute:
                        renderThread.SetRenderData(m_RenderDataFinal);
                        break;
                    default:
                        throw new InvalidOperationException();
                }
                // Timeline must be a TimelineView here, or the as-cast yields null and this
                // throws. An external selection replaces the rectangle's time and depth range,
                // while the id and exclusion sets below are attached in both cases.
                if ((this.Timeline as TimelineView).HasExternalSelection)
                {
                    renderThread.SetHasExternalSelection();
                }
                else
                {
                    renderThread.SetSelectedRenderData(m_StartTimeSelected,
                        m_EndTimeSelected,
                        m_MinDepthSelected,
                        m_MaxDepthSelected);
                }
                renderThread.SetSelectedRenderData(m_IdsSelected, m_IdsExcluded);

                SubmitPriorityRenderTask(renderThread);
            }
        }

        /// <summary>
        /// Recomputes the drag rectangle's screen shape, then under the parent's selection lock
        /// stores the time range in order and the depth rows it covers. int.MinValue in both depth
        /// fields means this track has no rectangle selection.
        /// </summary>
        public void UpdateSelectedTasks()
        {
            double startTimestamp = this.Timeline.StartTime;
            double endTimestamp = this.Timeline.EndTime;
            double startX = this.Timeline.ConvertTimeStampToX(endTimestamp);
            int nWidth = this.Timeline.ConvertTimeStampToX(endTimestamp);
            //Convert TimeStamps into Point Values
            int iXMouseDown = this.Timeline.ConvertTimeStampToX(Timeline.SelectionRect.MouseDown.m_Time);
            int iXMouseDrag = this.Timeline.ConvertTimeStampToX(Timeline.SelectionRect.MouseDrag.m_Time);

            //Get abscissas in appropriate values for positions based on relative positions to Timeline start.
            int convMouseDownX = iXMouseDown;
            // The stored mouse points are in screen coordinates, so only Y is converted to panel
            // coordinates; X comes from the stored timestamps through the timeline's current
            // mapping.
            int convMouseDownY = this.PointToClient(Timeline.SelectionRect.MouseDown.m_Point).Y;

            int convMouseDragX = iXMouseDrag;
            int convMouseDragY = this.PointToClient(Timeline.SelectionRect.MouseDrag.m_Point).Y;

            Timeline.SelectionRect.ComputeSelectionRect(new Point(convMouseDownX, convMouseDownY), new Point(convMouseDragX, convMouseDragY));

            //Get Time stamps and y-values
            bool lockTaken = false;
            try
            {
                // Monitor.Enter with lockTaken lets the finally block release only a lock that was
                // actually taken. m_Parent must be an OverlappingRectangleTrack, or the cast
                // throws.
                System.Threading.Monitor.Enter(((OverlappingRectangleTrack)m_Parent).m_SelectionLock, ref lockTaken); 
                // Orders the two times so that a right-to-left drag still gives start <= end.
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

                int minYActual = 0;
                int maxYActual = 0;

                // Orders the two screen Y values the same way, so an upward drag gives the same
                // range as a downward one.
                if (Timeline.SelectionRect.MouseDown.m_Point.Y <= Timeline.SelectionRect.MouseDrag.m_Point.Y)
                {
                    minYActual = Timeline.SelectionRect.MouseDown.m_Point.Y;
                    maxYActual = Timeline.SelectionRect.MouseDrag.m_Point.Y;
                }
                else
                {
                    minYActual = Timeline.SelectionRect.MouseDrag.m_Point.Y;
                    maxYActual = Timeline.SelectionRect.MouseDown.m_Point.Y;
                }

                // Subtracting the panel's top edge in screen space turns the screen Y values into
                // panel-relative Y.
                int minYActualScreen = this.PointToScreen(new Point(0, 0)).Y;
                int minYActualConv = minYActual - minYActualScreen;
                int maxYActualConv = maxYActual - minYActualScreen;

                // Reset first, so that every early exit below leaves the "no selection" pair.
                m_MinDepthSelected = int.MinValue;
                m_MaxDepthSelected = int.MinValue;

                // Goes on only when the vertical span overlaps the row band from y=5 to
                // 5+15*TrackDepth. Example: TrackDepth 3 gives a band of 5..50, and a drag from
                // y=20 to y=44 passes.
                if (minYActualConv <= 5 + 15 * m_Parent.TrackDepth
                    && maxYActualConv >= 5)
                {
                    // Row index by integer division: y=20 gives (20-5)/15 = 1.
                    int minDepth = (minYActualConv - 5) / 15;
                    // Intersect mode keeps the row holding the top edge. Otherwise selection
                    // starts one row lower (row 2 in the example), and a start at or past the last
                    // row leaves no selection.
                    if (SelectableRenderPanel.s_IntersectSelection)
                    {
                        m_MinDepthSelected = minDepth;
                    }
                    else
                    {
                        m_MinDepthSelected = minDepth + 1;
                        if (m_MinDepthSelected >= m_Parent.TrackDepth)
                        {
                            m_MinDepthSelected = int.MinValue;
                        }
                    }

                    if (m_MinDepthSelected != int.MinValue)
                    {
                        // Same for the bottom edge: y=44 gives (44-5)/15 = 2, which is kept in
                        // intersect mode and lowered to 1 otherwise.
                        int maxDepth = (maxYActualConv - 5) / 15;
                        if (SelectableRenderPanel.s_IntersectSelection)
                        {
                            m_MaxDepthSelected = maxDepth;
                        }
                        else
                        {
                            m_MaxDepthSelected = maxDepth - 1;
                        }
                        // A range that comes out inverted, such as rows 2..1 in the non-intersect
                        // example, clears both fields, so min and max are always set or cleared
                        // together.
                        if (m_MaxDepthSelected < m_MinDepthSelected)
                        {
                            m_MinDepthSelected = int.MinValue;
                            m_MaxDepthSelected = int.MinValue;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(((OverlappingRectangleTrack)m_Parent).m_SelectionLock);
            }
        }

        /// <summary>
        /// True when a depth range or any selected id is present. A min that is set while the max
        /// is clear breaks the pair rule kept by UpdateSelectedTasks and throws.
        /// </summary>
        public bool SelectionExists()
        {
            if (m_MinDepthSelected != int.MinValue)
            {
                if (m_MaxDepthSelected == int.MinValue)
                {
                    throw new InvalidOperationException();
                }
                return true;
            }
            else if (m_IdsSelected.Count > 0)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region Utility
        /// <summary>
        /// Top edge in pixels of the row at a given depth, e.g. depth 2 gives 35. This is the same
        /// 15/5 layout that UpdateSelectedTasks inverts.
        /// </summary>
        public static int ConvertTaskDepthToY(TimelineView in_Timeline, uint depth)
		{
			return 15 * (int)depth + 5;
		}
        #endregion

        #region Events
        /// <summary>
        /// Only buttons other than the left one open the context menu. If the menu needs another
        /// thread, the event is posted there and handled again. The menu opens at the click point
        /// converted to screen coordinates, and only when ContextMenuHitTest accepts the panel
        /// coordinates.
        /// </summary>
        protected override void OnMouseDown(object sender, MouseEventArgs e)
        {
            base.OnMouseDown(sender, e);

            if (e.Button != MouseButtons.Left)
            {
                if (m_ContextMenu.InvokeRequired)
                {
                    m_ContextMenu.BeginInvoke(new MouseEventHandler(this.OnMouseDown), new object[] { sender, e });
                    return;
                }

                if (ContextMenuHitTest(e.X, e.Y))
                    m_ContextMenu.Show(this.PointToScreen(e.Location));
            }
        }
       
        #endregion

        #region Rendering
        /// <summary>
        /// Returns the ObjectData index of the first rectangle of this panel's type that contains
        /// the point, or -1. It scans TaskCount entries starting at FirstTask and stops once a
        /// rectangle starts right of the point, so the early stop assumes the entries are ordered
        /// by start time. A null detail buffer or null object data gives -1.
        /// </summary>
        protected override int HitTest(Point in_Point)
        {
            int index;
            index = -1;
            //when zoomed out there won't be a detailed render of the track to hittest agains

            if (m_RenderDataFinal != null && m_RenderDataFinal.ObjectData != null)
            {
                for (int i = 0; i < m_RenderDataFinal.TaskCount; ++i)
                {
                    int taskIndex = i + (int)m_RenderDataFinal.FirstTask;
                    if (m_RenderDataFinal.ObjectData[taskIndex].Type == m_taskType)
                    {
                        int startX = Timeline.ConvertTimeStampToX(m_RenderDataFinal.ObjectData[taskIndex].StartTime);
                        if (startX > in_Point.X)
                        {
                            break;
                        }

                        int y = ConvertTaskDepthToY(Timeline, m_RenderDataFinal.ObjectData[taskIndex].Depth);
                        int width = Timeline.ConvertTimeRangeToWidth(startX, m_RenderDataFinal.ObjectData[taskIndex].EndTime);

                        // Each rectangle fills one row 15 pixels high, at the Y that
                        // ConvertTaskDepthToY gives for its depth.
                        if (Helpers.PointInRect(in_Point.X, in_Point.Y, startX, y, width, 15))
                        {
                            index = taskIndex;
                            break;
                        }
                    }
                }
            }
            return index;
        }

        /// <summary>
        /// Each track kind implements this to build the thread that SetRenderData then fills and
        /// submits.
        /// </summary>
        protected abstract ORTRenderThread CreateRenderThread(
            TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo,
            TrackRenderThread.OnThreadCompleteDelegate renderDoneCallback);
        #endregion
    }
}
