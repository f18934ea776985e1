/*
 * Renders queue-task tracks, drawing each task as a row of colored segments, one per state it
 * passed through. ProcessQuery fetches the tasks and their state list for the dispatched time
 * range into the shared render data, flips depths so depth 0 is the bottom row, and hands off to
 * the base recompute. RenderTaskDetail then splits each task's rectangle into per-state segments
 * from QueueTaskStates, using each task's StartIndex and EndIndex. DrawTaskState picks each
 * segment's color by reusing two brushes passed in at construction and changing their Color on
 * every call; all drawing happens under the timeline's DrawLock.
 */
#region Using Directives

using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using GT;

using PaCore.PaObjectModel;
using PaCore.Panels;
using PaCore.PaRoot.TimeLine;
using PaCore.DataBase;
using PaCore.SelectionProcessingEngine;
using PaCore.Utils;

#endregion // Using Directives


namespace PaCore.PaRoot.TimeLine
{
    #region QTRenderThread class

    // QT == Queue Task Rendering Thread
    // This class acts as a thread object and a delegate of Document.  Document will create one or more
    // of these objects to render the timeline in the background.
    class QTRenderThread : ORTRenderThread
    {
        #region Members and Accessors

        /// <summary>
        /// Number of depth rows in the track, used by ProcessQuery to turn top-down depths into
        /// bottom-up ones.
        /// </summary>
        private uint m_TrackDepth = 0;

        /// <summary>
        /// DrawTaskState overwrites this brush's Color for each segment; it is the caller's object,
        /// so the caller sees the last color set.
        /// </summary>
        private SolidBrush m_QTSelectedBrush;
        private SolidBrush m_QTUnselectedBrush;

        #endregion // Members and Accessors

        #region Construciton

        public QTRenderThread(TimelineView in_Timeline,
                              Size in_TrackSize,
                              uint in_TrackId,
                              uint in_TrackDepth,
                              SolidBrush in_SelectedBrush,
                              SolidBrush in_UnselectedBrush,
                              TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo,
                              TrackRenderThread.OnThreadCompleteDelegate in_Callback)
            : base(in_Timeline,
                   in_TrackSize,
                   in_TrackId,
                   in_RenderDispatchInfo,
                   in_Callback)
        {
            m_TrackDepth = in_TrackDepth;
            m_QTSelectedBrush = in_SelectedBrush;
            m_QTUnselectedBrush = in_UnselectedBrush;

            // Registers queue tasks as the object type this thread treats as selectable.
            m_SelectableTypes.Add(PaObjectType.QueueTask);
        }

        #endregion // Construciton

        #region SelectableRenderThread overrides

        protected override void ProcessQuery()
        {
            // The state count is reset before the query, which fills ObjectData, QueueTaskStates
            // and both counts by reference for this track and time window.
            m_RenderData.QueueTaskStateCount = 0;

            m_Timeline.Document.QueryableDatabase.GetQueueTasks(
                                                    ref m_RenderData.ObjectData,
                                                    ref m_RenderData.QueueTaskStates,
                                                    ref m_RenderData.DataCount,
                                                    ref m_RenderData.QueueTaskStateCount,
                                                    m_TrackId,
                                                    m_RenderDispatchInfo.StartTime,
                                                    m_RenderDispatchInfo.EndTime);

            // Adjust the track depths to be bottom-up instead of top down.

            for (int i = 0; i < m_RenderData.DataCount; i++)
            {
                // Mirrors the depth within the track: with m_TrackDepth 4, depth 0 becomes 3 and
                // depth 3 becomes 0. Each depth is expected to be below m_TrackDepth, because the
                // uint subtraction would otherwise wrap.
                m_RenderData.ObjectData[i].Depth = m_TrackDepth - m_RenderData.ObjectData[i].Depth - 1;
            }

            // The recompute must follow the depth flip, since it prepares render data from the
            // adjusted rows.
            RecomputeRenderData(m_RenderDispatchInfo.StartTime, m_RenderDispatchInfo.EndTime);
        }

        protected override void RenderTaskDetail(Graphics in_Graphics,
                                                 SubsampleRow in_TaskData,
                                                 StateData in_RenderData,
                                                 int left,
                                                 int width,
                                                 int top)
        {
            // Render a differently colored rectangle for each queue task state.
            // Minimum width per state is one pixel (if we are zoomed so far out).
            // The last state may be a zero-length state; this is normal.

            int rightLim = left + width;

            // Negative indices mean the task has no state entries, so it is drawn as one filled
            // rectangle in the branches below, like a plain task.
            if (in_TaskData.StartIndex >= 0 && in_TaskData.EndIndex >= 0)
            {
                Color curColor;

                if (in_RenderData.Selected)
                {
                    curColor = ((SolidBrush)in_RenderData.BrushAndPens.SelectedColorBrush).Color;
                }
                else
                {
                    curColor = ((SolidBrush)in_RenderData.BrushAndPens.NonSelectedColorBrush).Color;
                }

                // Only the outline is drawn here; the state segments fill the inside afterwards.
                if (in_RenderData.Selected)
                {
                    drawBorderedRect(in_Graphics,
                                     in_RenderData.BrushAndPens.SelectedBorderColorPen,
                                     left,
                                     top,
                                     width,
                                     TimelineView.kRectangleHeight);
                }
                else if (!m_Timeline.HideTasksAndMarkers)
                {
                    drawBorderedRect(in_Graphics,
                                     in_RenderData.BrushAndPens.NonSelectedBorderColorPen,
                                     left,
                                     top,
                                     width,
                                     TimelineView.kRectangleHeight);
                }

                // draw the states; suppress first state at the very left
                double curTime = in_TaskData.StartTime;
                // A task may begin before its first recorded state. The gap from StartTime to the
                // first state's start is then drawn as a leading segment.
                int curStateIndex = in_TaskData.StartIndex;

                double stateEndTime = m_RenderData.QueueTaskStates[curStateIndex].stateStartTime;

                int curX = m_Timeline.ConvertTimeStampToX(stateEndTime);

                // The segment count is EndIndex - StartIndex states drawn between state starts,
                // plus one for a leading gap. For example, StartIndex 2, EndIndex 5 and a gap give
                // 4.
                int totalNumStates = in_TaskData.EndIndex - in_TaskData.StartIndex;

                if (stateEndTime > curTime)
                {
                    totalNumStates++;
                }

                // The brightness step passed to each segment counts down from stateRange to 0 and
                // then restarts, so neighbouring segments differ; stateRange is capped at 7. With
                // stateRange 3 the steps run 3, 2, 1, 0, 3 and so on.
                int stateRange = (totalNumStates > 7) ? 7 : totalNumStates;
                int rangeLeft = stateRange;

                int index = 0;
                if (stateEndTime > curTime)
                {
                    // The gap is drawn with index -1, which DrawTaskState treats as the base
                    // color. If the document has an override color for state 0, the gap gets
                    // brighten 0 and the countdown is not advanced.
                    width = m_Timeline.ConvertTimeRangeToWidth(left, stateEndTime);

                    uint color = (uint)curColor.ToArgb();
                    bool gotOverride = m_Timeline.Document.GetStateColor(in_TaskData.Name, 0, m_RenderData.QueueTaskStates[0], ref color);
                    if (gotOverride)
                    {
                        DrawTaskState(in_Graphics, in_TaskData, in_RenderData, 0, -1, left, top, width, true, left + width >= rightLim, m_RenderData.QueueTaskStates[curStateIndex]);
                    }
                    else
                    {
                        DrawTaskState(in_Graphics, in_TaskData, in_RenderData, rangeLeft--, -1, left, top, width, true, left + width >= rightLim, m_RenderData.QueueTaskStates[curStateIndex]);
                        // Wraps the countdown: after 0 is passed, rangeLeft becomes -1 and is
                        // reset to stateRange.
                        rangeLeft = (rangeLeft < 0) ? stateRange : rangeLeft;
                    }

                    index++;
                    curTime = stateEndTime;
                }

                int curStarted = left;

                // this loop draws the entire state range, from the first (left) to last (right) of the subsampled segment.
                // the minimum width is set to one, so the last (overlapping) state should always appear - either on the right, or overlapping the prior state.
                for (; curStateIndex < in_TaskData.EndIndex; ++curStateIndex)
                {
                    // Each state runs from curTime to the next state's start, so the array must
                    // hold an entry at curStateIndex + 1 up to EndIndex. The segment index passed
                    // on is taken modulo 8 and counts the leading gap, so with a gap the first
                    // state gets 1.
                    curStarted = m_Timeline.ConvertTimeStampToX(curTime);
                    stateEndTime = m_RenderData.QueueTaskStates[curStateIndex + 1].stateStartTime;
                    width = m_Timeline.ConvertTimeRangeToWidth(curStarted, stateEndTime);

                    // leftMargin holds whenever the segment starts at or after the task's left
                    // edge, which gives each such segment a one-pixel left inset. rightMargin
                    // holds only for a segment that reaches rightLim.
                    DrawTaskState(in_Graphics, in_TaskData, in_RenderData, rangeLeft--, index % 8, curStarted, top, width, curStarted >= left, curStarted + width >= rightLim, m_RenderData.QueueTaskStates[curStateIndex]);
                    rangeLeft = (rangeLeft < 0) ? stateRange : rangeLeft;

                    curTime = stateEndTime;
                    index++;
                }

                // The last state, at EndIndex, has no following entry, so it is closed at the
                // task's EndTime instead of at a next state's start.
                curStarted = m_Timeline.ConvertTimeStampToX(curTime);
                width = m_Timeline.ConvertTimeRangeToWidth(curStarted, in_TaskData.EndTime);

                DrawTaskState(in_Graphics, in_TaskData, in_RenderData, rangeLeft, index % 8, curStarted, top, width, curStarted >= left, curStarted + width >= rightLim, m_RenderData.QueueTaskStates[curStateIndex]);
            }
            else if (in_RenderData.Selected)
            {
                drawBorderedFilledRect(in_Graphics, in_RenderData.BrushAndPens.SelectedColorBrush, in_RenderData.BrushAndPens.SelectedBorderColorPen, left, top, width, TimelineView.kRectangleHeight);
            }
            else if (!m_Timeline.HideTasksAndMarkers)
            {
                drawBorderedFilledRect(in_Graphics, in_RenderData.BrushAndPens.NonSelectedColorBrush, in_RenderData.BrushAndPens.NonSelectedBorderColorPen, left, top, width, TimelineView.kRectangleHeight);
            }

            int finalLeft = m_Timeline.ConvertTimeStampToX(in_TaskData.StartTime);
            int finalWidth = m_Timeline.ConvertTimeRangeToWidth(finalLeft, in_TaskData.EndTime);
            int rectTop = ConvertTaskDepthToY(m_Timeline, in_TaskData.Depth);

            Helpers.sanitizeLeftWidth(ref finalLeft, ref finalWidth);
        }

        #endregion // SelectableRenderThread overrides

        #region Private Members

        private void DrawTaskState(Graphics in_Graphics, PaCore.DataBase.SubsampleRow in_TaskData, StateData in_RenderData, int brighten, int index, int left, int top, int width, bool leftMargin, bool rightMargin, QueueTaskState queue_state)
        {
            // Segments with no width draw nothing.
            if (width <= 0)
                return;

            // if this is the selected track, lighten the color.
            // if we have an override color, just use that.
            if (in_RenderData.Selected)
            {
                Color c;
                // An index of 0 or more is a real state: the document may supply an override color
                // for the task name, segment index and state, and without one the selected base
                // color is brightened by the countdown step. Index -1 always uses the brightened
                // base color.
                if (index >= 0)
                {
                    // normal state or an override color
                    c = ((SolidBrush)in_RenderData.BrushAndPens.SelectedColorBrush).Color;
                    uint color = (uint)c.ToArgb();

                    bool gotOverride = m_Timeline.Document.GetStateColor(in_TaskData.Name, index, queue_state, ref color);
                    if (gotOverride)
                    {
                        c = Color.FromArgb((int)color);
                        m_QTSelectedBrush.Color = c;
                    }
                    else
                    {
                        c = ((SolidBrush)in_RenderData.BrushAndPens.SelectedColorBrush).Color;
                        m_QTSelectedBrush.Color = Helpers.Brighten(c, brighten);
                    }
                }
                else
                {
                    // combination; pick base color
                    c = ((SolidBrush)in_RenderData.BrushAndPens.SelectedColorBrush).Color;
                    m_QTSelectedBrush.Color = Helpers.Brighten(c, brighten);
                }

                drawFilledRect(in_Graphics, m_QTSelectedBrush, left, top, width, TimelineView.kRectangleHeight, leftMargin, rightMargin);
            }
            else if (!m_Timeline.HideTasksAndMarkers)
            {
                // Unselected segments are drawn only while tasks are not hidden, matching the
                // outline logic in RenderTaskDetail.
                Color c = ((SolidBrush)in_RenderData.BrushAndPens.NonSelectedColorBrush).Color;
                if (index >= 0)
                {
                    // normal state or an override color
                    uint color = (uint)c.ToArgb();

                    bool gotOverride = m_Timeline.Document.GetStateColor(in_TaskData.Name, index, queue_state, ref color);
                    if (gotOverride)
                    {
                        m_QTUnselectedBrush.Color = Color.FromArgb((int)color);
                    }
                    else
                    {
                        c = ((SolidBrush)in_RenderData.BrushAndPens.NonSelectedColorBrush).Color;
                        m_QTUnselectedBrush.Color = Helpers.Brighten(c, brighten);
                    }
                }
                else
                {
                    // combination; pick base color
                    c = Helpers.DarkenAlphaBlend(c, 75);
                    // For an unselected leading gap, the base color is first passed through
                    // DarkenAlphaBlend with 75 and then brightened; selected gaps skip the
                    // darkening.
                    m_QTUnselectedBrush.Color = Helpers.Brighten(c, brighten);
                }
                drawFilledRect(in_Graphics, m_QTUnselectedBrush, left, top, width, TimelineView.kRectangleHeight, leftMargin, rightMargin);
            }
        }

        private void drawFilledRect(Graphics in_Graphics, Brush brush, int left, int top, int width, int height, bool leftMargin, bool rightMargin)
        {
            // Segments wider than 2 pixels are inset by one pixel at top and bottom, by one pixel
            // on the left when leftMargin is set, and by two pixels of width when rightMargin is
            // set. For example, left 10, width 20 with both margins fills from x 11 with width 18.
            // Narrower segments fill the full rectangle so they still show.
            if (width > 2)
            {
                int adjLeft = (leftMargin) ? 1 : 0;
                int adjRight = (rightMargin) ? 2 : 0;
                // Graphics calls are made under the timeline's DrawLock, so they are serialized
                // with any other code that takes the same lock.
                lock (m_Timeline.DrawLock)
                {
                    in_Graphics.FillRectangle(brush, left + adjLeft, top + 1, width - adjRight, height - 2);
                }
            }
            else
            {
                lock (m_Timeline.DrawLock)
                {
                    in_Graphics.FillRectangle(brush, left, top, width, height);
                }
            }
        }
        /// <summary>
        /// Outlines are drawn only for widths above 2; narrower tasks get no border.
        /// </summary>
        private void drawBorderedRect(Graphics in_Graphics, Pen pen, int left, int top, int width, int height)
        {
            if (width > 2)
            {
                lock (m_Timeline.DrawLock)
                {
                    // have to draw the outline width-1 to fit within the bounds of the window...
                    in_Graphics.DrawRectangle(pen, left, top, width - 1, height - 1);
                }
            }
        }
        #endregion
    }

    #endregion // QTRenderThread class
}
