/*
 * Queue-task version of the overlapping-rectangle panel: it hit-tests only QueueTask objects,
 * builds QTRenderThread instances with its brushes, and writes tooltips. A tooltip gives the
 * task's wall time and, when the cursor falls inside a recorded state interval, that state's name
 * and duration. Drag selections from the base panel get their depth range mirrored within the
 * track depth, and QueueTask is added to that range's selectable types.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using PaCore.Panels;
using PaCore.Utils;
using PaCore.DataBase;
using PaCore.SelectionProcessingEngine;
using PaCore.PaObjectModel;

namespace PaCore.PaRoot.TimeLine
{
    /// <summary>
    /// Panel that displays Queue Track
    /// </summary>
    internal class QTRenderPanel : ORTRenderPanel
    {
        #region QT Render Panel

        public QTRenderPanel(
        OverlappingRectangleTrack in_Parent,
        Point in_Location,
        Size in_Size,
        uint in_TrackId)
            : base("QTRenderPanel", in_Parent, in_Location, in_Size, in_TrackId, PaObjectType.QueueTask)
        {
            BuildContextMenu();
        }

        #endregion

        #region Render Thread creation
        protected override ORTRenderThread CreateRenderThread(
            TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo,
            TrackRenderThread.OnThreadCompleteDelegate renderDoneCallback)
        {
            // Track depth is read from the parent each time a thread is created, so every dispatch
            // uses the current depth. The parent must be a Track, or the as-cast yields null and
            // this throws.
            return new QTRenderThread((TimelineView)Timeline,
                this.Size,
                m_TrackId,
                (uint)(m_Parent as Track).TrackDepth,
                m_QTSelectedBrush,
                m_QTUnselectedBrush,
                in_RenderDispatchInfo,
                renderDoneCallback);
        }
        #endregion

        /// <summary>
        /// index is an ObjectData index produced by HitTest, so m_RenderDataFinal must still hold
        /// the detail buffer it came from.
        /// </summary>
        protected override string GetTooltipText(int index)
        {
            SubsampleRow RowData = m_RenderDataFinal.ObjectData[index];
            StringBuilder stateName;
            double stateDuration;
            if (HitTestQueueTaskState(RowData, out stateName, out stateDuration))
            {
                // Wall time is end minus start, formatted in the document's time units.
                return string.Format("{0}: {1}\r\nWall Time: {2}\r\nState: {3}\r\nState Duration: {4}",
                    "Queued Task", RowData.Name,
                    m_Parent.Document.TimeUnitFormatter.ToStringWithUnit(RowData.EndTime - RowData.StartTime),
                    stateName, m_Parent.Document.TimeUnitFormatter.ToStringWithUnit(stateDuration));
            }
            else
            {
                return string.Format("{0}: {1}\r\nWall Time: {2}",
                    "Queued Task", RowData.Name,
                     m_Parent.Document.TimeUnitFormatter.ToStringWithUnit(RowData.EndTime - RowData.StartTime));
            }
            
        }

        public override bool GetDragSelectionSet(List<RectangleSelectionRange> in_Ranges,
            List<HashSet<PaObjectType>> in_SelectableTypes)
        {
            bool retVal = base.GetDragSelectionSet(in_Ranges, in_SelectableTypes);
            if (retVal)
            {

                // Only the range the base call just appended, the last one, is changed.
                int lasttRange = in_Ranges.Count - 1;
                // convert rect selection range based on whether mouse was dragged bottom to top (max to min)
                // or top to bottom (min to max) like other tracks
                RectangleSelectionRange r = in_Ranges[lasttRange];
                // The old MinDepth is saved first because MinDepth is overwritten before MaxDepth
                // is computed. Example with TrackDepth 5: depths 1..3 become 5-3-1 = 1 .. 5-1-1 =
                // 3, and 0..1 becomes 3..4. r is then written back into the list.
                int store = r.MinDepth;
                r.MinDepth = (m_Parent as Track).TrackDepth - in_Ranges[lasttRange].MaxDepth - 1;
                r.MaxDepth = (m_Parent as Track).TrackDepth - store - 1;
                in_Ranges[lasttRange] = r;

                // add QT type to this range as well
                in_SelectableTypes[lasttRange].Add(PaObjectType.QueueTask);
            }
            return retVal;
        }

        /// <summary>
        /// Finds the state under the cursor among QueueTaskStates[StartIndex..EndIndex], where each
        /// entry's stateStartTime marks the start of that state. The last state runs to the task's
        /// end, and each earlier state runs to the next entry's start. Returns false with an empty
        /// name when either index is -1 or the cursor lies before the first state or after the
        /// task's end.
        /// </summary>
        private bool HitTestQueueTaskState(SubsampleRow in_ObjectData, out StringBuilder stateName, out double stateDuration)
        {
            stateName = new StringBuilder();
            stateDuration = 0.0;

            if (in_ObjectData.EndIndex != -1 && in_ObjectData.StartIndex != -1)
            {
                double mouseTime = this.Timeline.GetTimestampFromPosition(this.Timeline.MousePos.X);
                if (mouseTime <= in_ObjectData.EndTime//current time is between start and end
                    && mouseTime >= m_RenderDataFinal.QueueTaskStates[in_ObjectData.EndIndex].stateStartTime)
                {
                    stateName.Append(m_RenderDataFinal.QueueTaskStates[in_ObjectData.EndIndex].name);
                    // An empty state name is shown as <Unspecified>.
                    if (stateName.ToString().Equals(""))
                    {
                        stateName.Length = 0;
                        stateName.Append("<Unspecified>");
                    }
                    // Example: a last state starting at 8 in a task ending at 10 gives a duration
                    // of 2.
                    stateDuration = in_ObjectData.EndTime - m_RenderDataFinal.QueueTaskStates[in_ObjectData.EndIndex].stateStartTime;
                    return true;
                }
                else
                {
                    // Walks backward so that each pair (i-1, i) bounds state i-1. With starts 2,
                    // 5, 8 and the cursor at 6, the first pair checked, 5..8, matches and gives
                    // the middle state with duration 3.
                    for (int queueTaskStateDetailsIndex = in_ObjectData.EndIndex;
                        queueTaskStateDetailsIndex >= in_ObjectData.StartIndex; --queueTaskStateDetailsIndex)
                    {
                        //if the queueTaskStateDetailsIndex-1 exists
                        //and the timestamp at cursor is between the metricValue at index and the metricValue at the index-1
                        if ((queueTaskStateDetailsIndex - 1) >= in_ObjectData.StartIndex
                            && mouseTime <= m_RenderDataFinal.QueueTaskStates[queueTaskStateDetailsIndex].stateStartTime
                            && mouseTime >= m_RenderDataFinal.QueueTaskStates[queueTaskStateDetailsIndex - 1].stateStartTime)
                        {
                            stateName.Append(m_RenderDataFinal.QueueTaskStates[queueTaskStateDetailsIndex - 1].name);
                            if (stateName.ToString().Equals(""))
                            {
                                stateName.Length = 0;
                                stateName.Append("<Unspecified>");
                            }
                            stateDuration = m_RenderDataFinal.QueueTaskStates[queueTaskStateDetailsIndex].stateStartTime -
                                            m_RenderDataFinal.QueueTaskStates[queueTaskStateDetailsIndex - 1].stateStartTime;
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        #region Selectable Render Panel
        // added to support selection of QT's on rect selection
        private SolidBrush m_QTSelectedBrush = new SolidBrush(Color.LightGray);
        /// <summary>
        /// Both brushes are passed to every QTRenderThread that CreateRenderThread builds.
        /// </summary>
        private SolidBrush m_QTUnselectedBrush = new SolidBrush(Color.LightGray);
        #endregion
    }
}
