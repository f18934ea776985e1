/*
 * Draws one timeline track in the background, showing its objects as fixed-height rectangles
 * placed by task depth. As the base class recomputes items, RecomputeRenderDataItem records the
 * first index and a running count, and builds each item's colors into StateData.
 * RenderVisibleObjects later walks exactly that index range and hands each item to RenderTask,
 * which uses the depth-to-Y, height and detail overrides here. Subclasses supply the query and may
 * replace the detail drawing.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;

using GT;

using PaCore.Panels;
using PaCore.PaRoot.TimeLine;
using PaCore.DataBase;
using PaCore.SelectionProcessingEngine;
using PaCore.PaObjectModel;
using PaCore.Utils;

#endregion // Using Directives


namespace PaCore.PaRoot.TimeLine
{
    // ORT == Object Rendering Thread
    // This class acts as a thread object and a delegate of Document.  Document will create one or more
    // of these objects to rendering the timeline in the background.
    abstract class ORTRenderThread : SelectableRenderThread
    {
        #region Construction

        protected ORTRenderThread(TimelineView in_Timeline,
                                  Size in_TrackSize,
                                  uint in_TrackId,
                                  TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo,
                                  TrackRenderThread.OnThreadCompleteDelegate in_Callback)
            : base(in_Timeline,
                   in_RenderDispatchInfo,
                   in_TrackSize,
                   in_TrackId,
                   in_Callback)
        { }

        #endregion // Construction


        #region ORTRenderThread Overrides

        #region TrackRenderThread Overrides

        /// <summary>
        /// Items are assumed to be recomputed as one contiguous run. The first call after FirstTask
        /// is reset to -1 fixes the start, and every call extends the count, so indices 5, 6 and 7
        /// give FirstTask 5 and TaskCount 3.
        /// </summary>
        protected override void RecomputeRenderDataItem(int i)
        {
            if (m_RenderData.FirstTask == -1)
            {
                m_RenderData.FirstTask = i;
            }
            m_RenderData.TaskCount++;

            // Builds the brushes and pens for this item from its colors into StateData[i], the
            // same index RenderVisibleObjects reads.
            m_Timeline.InitializeRenderData(m_RenderData.ObjectData[i].Color, m_RenderData.ObjectData[i].TextColor,
                                            ref m_RenderData.StateData[i]);
        }
        protected override void RenderVisibleObjects(Graphics in_Graphics)
        {

            int last = m_RenderData.FirstTask;
            // With FirstTask still -1 and TaskCount 0, the range is -1 to -1 and nothing is drawn.
            int end = m_RenderData.FirstTask + m_RenderData.TaskCount;

            for (int i = last; i < end; ++i)
            {
                SubsampleRow task = m_RenderData.ObjectData[i];

                // Tasks that start to the right of the visible window are skipped; tasks that end
                // before the left edge are not filtered here.
                if (task.StartTime > m_Timeline.WindowRightTS)
                {
                    continue;
                }

                RenderTask(in_Graphics,
                           task,
                           m_RenderData.StateData[i]);
            }
        }

        protected override int ConvertTaskDepthToY(TimelineView timeline, uint depth)
        {
            return ORTRenderPanel.ConvertTaskDepthToY(timeline, depth);
        }

        protected override int GetTaskHeight()
        {
            return TimelineView.kRectangleHeight;
        }

        protected override void RenderTaskDetail(Graphics in_Graphics,
                                                 PaCore.DataBase.SubsampleRow in_TaskData,
                                                 StateData in_RenderData,
                                                 int left,
                                                 int width,
                                                 int top)
        {
            // A selected task is drawn even when tasks are hidden, while unselected ones are drawn
            // only when HideTasksAndMarkers is false, so hiding never removes the selection.
            if (in_RenderData.Selected)
            {
                drawBorderedFilledRect(in_Graphics, in_RenderData.BrushAndPens.SelectedColorBrush, in_RenderData.BrushAndPens.SelectedBorderColorPen, left, top, width, TimelineView.kRectangleHeight);
            }
            else if (!m_Timeline.HideTasksAndMarkers)
            {
                drawBorderedFilledRect(in_Graphics, in_RenderData.BrushAndPens.NonSelectedColorBrush, in_RenderData.BrushAndPens.NonSelectedBorderColorPen, left, top, width, TimelineView.kRectangleHeight);
            }
        }

        #endregion // TrackRenderThread Overrides

        #endregion // ORTRenderThread Overrides

    }
}
