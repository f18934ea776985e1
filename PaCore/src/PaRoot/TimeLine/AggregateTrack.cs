/*
 * Draws one combined coverage strip on the timeline, built from the tasks that a subclass selects
 * through IncludeInAggregate. As an ITimelineDataBorrower it passes the loan sequence on to its
 * ATRenderPanel. LoansBeginning prepares the height field, each BorrowData adds one batch, and
 * LoansEnding starts the render task. DepthZeroAggregateTrack keeps rows at depth 0, and
 * NameAggregateTrack keeps rows whose name equals the track handle.
 */
using System;
using System.Drawing;

using PaCore.PaRoot;
using PaCore.Utils;
using PaCore.Panels;
using PaCore.DataBase;
using PaCore.PaObjectModel;

namespace PaCore.PaRoot.TimeLine
{
    abstract class AggregateTrack : Track, ITimelineDataBorrower
	{
		ATRenderPanel m_ATRenderPanel;

        /// <summary>
        /// Row filter applied by ATRenderPanel.SetRenderData; true means the row adds to the strip.
        /// </summary>
        public abstract bool IncludeInAggregate(SubsampleRow in_ObjectData);

		override public TrackRenderPanel RenderPanel
        {
            get { return m_ATRenderPanel; }
        }

        /// <summary>
        /// Loans the track this data for drawing.
        /// </summary>
        /// <param name="in_RenderData">The data to draw.</param>
        /// <param name="in_RenderDispatchInfo">The routing information.</param>
        public void BorrowData(RenderData in_RenderData, TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo)
        {
            // Locking on the panel keeps concurrent BorrowData calls from changing its height
            // field at the same time.
            lock (m_ATRenderPanel)
            {
                if (in_RenderData.TaskCount > 0)
                {
                    // Widens TrackStartTime using only the start of the batch's first row; an
                    // empty batch leaves it unchanged.
                    TrackStartTime = Math.Min(TrackStartTime, in_RenderData.ObjectData[in_RenderData.FirstTask].StartTime);
                }

                // The two ReuseDetail actions still update TrackStartTime but add nothing to the
                // height field.
                if (in_RenderDispatchInfo.Action != TimelineConsts.RenderAction.ReuseDetail &&
                    in_RenderDispatchInfo.Action != TimelineConsts.RenderAction.ReuseDetailThenRecompute)
                {
                    m_ATRenderPanel.SetRenderData(in_RenderData, in_RenderDispatchInfo.State);
                }
            }
        }


        public void LoansEnding(TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo)
        {
            m_ATRenderPanel.RenderDataAllSet(in_RenderDispatchInfo);
        }

        /// <summary>
        /// tells the track that it is about to receive data
        /// </summary>
        /// <param name="in_RenderDispatchInfo">the type of data that it will receive</param>
        public void LoansBeginning(TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo)
        {
            m_ATRenderPanel.PrepareForData(in_RenderDispatchInfo);
        }

        #region Construction

        protected AggregateTrack(PaRoot in_PaRoot, PaCoreDocument in_Document, 
           TimelineView in_Timeline, string in_Handle, string in_Id, uint in_TrackId, int in_NumNRTracks, int in_Width)
            : base(in_PaRoot, in_Document, in_Timeline, in_Handle, in_Id, in_TrackId, in_Width, in_NumNRTracks, TrackType.Aggregate)
        {
            // Reposition the selection panel to make it appear below the header.

            Point renderPanelLocation = new Point(TimelineConsts.TrackLabelWidth, 0);
            // The panel sits to the right of the label column and spans the rest of the width, at
            // the track's current height.
            Size renderPanelSize = new Size(in_Width - TimelineConsts.TrackLabelWidth, Size.Height);

            m_ATRenderPanel = new ATRenderPanel(this, renderPanelLocation, renderPanelSize);
   			Controls.Add(m_ATRenderPanel);
        }
        #endregion Construction


        #region GUI

        protected override int ComputeHeight()
        {
            // Three per depth level plus 5, at least 50: depth 10 gives 35, raised to 50; depth 20
            // gives 65.
            int height = (TrackDepth * 3) + 5;

            if (height < 50)
            {
                height = 50;
            }

            return height;
        }

        #endregion
    }

    class DepthZeroAggregateTrack : AggregateTrack
    {
        public DepthZeroAggregateTrack(PaRoot in_PaRoot, PaCoreDocument in_Document, TimelineView in_Timeline,
            string in_Handle, string in_Id, uint in_TrackId, int in_NumNRTracks, int in_Width)
            : base(in_PaRoot, in_Document, in_Timeline, in_Handle, in_Id, in_TrackId, in_NumNRTracks, in_Width)
        {
        }

        public override bool IncludeInAggregate(SubsampleRow in_ObjectData)
        {
            return in_ObjectData.Depth == 0;
        }
    }

    class NameAggregateTrack : AggregateTrack
    {
        public NameAggregateTrack(PaRoot in_PaRoot, PaCoreDocument in_Document, TimelineView in_Timeline,
            string in_Handle, string in_Id, uint in_TrackId, int in_NumNRTracks, int in_Width)
            : base(in_PaRoot, in_Document, in_Timeline, in_Handle, in_Id, in_TrackId, in_NumNRTracks, in_Width)
        {
        }

        public override bool IncludeInAggregate(SubsampleRow in_ObjectData)
        {
            // Exact, case-sensitive comparison with the track handle.
            return in_ObjectData.Name == TrackHandle;
        }
    }
}
