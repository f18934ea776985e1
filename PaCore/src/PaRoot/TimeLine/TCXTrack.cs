/*
 * Provides the timeline track for thread context switch data. It is a Track whose only render
 * child is a TCXRenderPanel placed to the right of the label column. As an ITimelineDataBorrower
 * it forwards LoansBeginning, each BorrowData batch and LoansEnding to that panel. BorrowData also
 * lowers TrackStartTime to the earliest first-task start time it sees.
 */
#region using

using System.Drawing;
using System.Windows.Forms;

using PaCore.Panels;
using PaCore.PaRoot;
using PaCore.PaObjectModel;

#endregion // using

namespace PaCore.PaRoot.TimeLine
{
    internal class TCXTrack : Track, ITimelineDataBorrower
    {
        private TCXRenderPanel m_TCXRenderPanel;


        /// <summary>
        /// The hardware track count goes to the base as the track depth, so ComputeHeight grows
        /// with it. Handle and id are empty strings, and the thread id is the fixed TCX id.
        /// </summary>
        public TCXTrack(PaRoot in_PaRoot, PaCoreDocument in_Document, TimelineView in_Timeline, int in_NumHWTracks, int in_Width)
            : base(in_PaRoot, in_Document, in_Timeline, "", "", TimelineView.TCX_PID_TID, in_Width, in_NumHWTracks, TrackType.ThreadContextSwitch)
        {
            m_TCXRenderPanel = new TCXRenderPanel(this, new Point(TimelineConsts.TrackLabelWidth, 0), this.Size, TimelineView.TCX_PID_TID);
            this.Controls.Add(m_TCXRenderPanel);
        }

        public override TrackRenderPanel RenderPanel { get { return m_TCXRenderPanel; } }

        #region ITimelineDataBorrower methods
        public void BorrowData(RenderData in_RenderData, TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo)
        {
            if (in_RenderData.TaskCount > 0)
            {
                // TCX blocks and context switches are not guaranteed to come in in order, so just keep track of min start time.
                var objData = in_RenderData.ObjectData;
                // Only each batch's first task is compared, so the minimum is taken across
                // batches. For example, a TrackStartTime of 5.0 and a first task starting at 3.2
                // gives 3.2.
                TrackStartTime = System.Math.Min(TrackStartTime, objData[in_RenderData.FirstTask].StartTime);
            }
            // For either reuse action the panel keeps the data it already has, so the batch only
            // updates TrackStartTime.
            if (in_RenderDispatchInfo.Action != TimelineConsts.RenderAction.ReuseDetail
            &&  in_RenderDispatchInfo.Action != TimelineConsts.RenderAction.ReuseDetailThenRecompute)
            {
                m_TCXRenderPanel.SetRenderData(in_RenderData, in_RenderDispatchInfo.State);
            }
        }

        public void LoansEnding(TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo)
        {
            m_TCXRenderPanel.RenderDataAllSet(in_RenderDispatchInfo);
        }

        public void LoansBeginning(TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo)
        {
            m_TCXRenderPanel.PrepareForData(in_RenderDispatchInfo);
        }

        #endregion // ITimelineDataBorrower methods

        protected override int ComputeHeight()
        {
            // Each of the TrackDepth rows takes 18 pixels plus a 2-pixel gap, and 25 pixels are
            // added once. A depth of 4 gives 4*18 + 4*2 + 25 = 105.
            int task_height = TrackDepth * 18 + TrackDepth * 2;
            int HEIGHT = task_height + 25;

            return HEIGHT;
        }
    }
}
