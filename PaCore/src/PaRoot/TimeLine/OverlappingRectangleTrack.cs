/*
 * Base for tracks of overlapping rectangles. It passes render requests and selection queries to
 * its render panel only when that panel is an ORTRenderPanel, and it owns the lock that the panel
 * takes while updating its selection. Height allows one 15-pixel row per depth level, one extra
 * row and a 5-pixel margin.
 */
using System;
using System.Windows.Forms;
using PaCore.Panels;
using PaCore.DataBase;
using System.Collections.Concurrent;
using PaCore.SelectionProcessingEngine;
using PaCore.PaObjectModel;

namespace PaCore.PaRoot.TimeLine
{
	/// <summary>
	/// Track of rectangles that can overlap one another.
	/// Can be selected using a start and end time or 
	/// a set of task ids
	/// </summary>
	internal abstract class OverlappingRectangleTrack : SelectableRectangleTrack
    {
        /// <summary>
        /// Public so that ORTRenderPanel.UpdateSelectedTasks can lock on it while it writes
        /// selection ranges.
        /// </summary>
        public Object m_SelectionLock = new Object();
		#region Constructors
		protected OverlappingRectangleTrack(
			PaRoot in_PaRoot,
			PaCoreDocument in_Document,
			TimelineView in_Timeline,
			string in_Handle, 
			string in_Id, 
			uint in_TrackId, 
			int in_Width, 
			int in_Depth, 
			TrackType in_Type
			)
			: base(in_PaRoot, in_Document, in_Timeline, in_Handle, in_Id, in_TrackId, in_Width, in_Depth, in_Type)
		{
			
		}
		#endregion

		#region Public Interface

        /// <summary>
        /// False when there is no panel or the panel is of another kind.
        /// </summary>
        public bool SelectionExists()
        {
            ORTRenderPanel renderPanel = m_RenderPanel as ORTRenderPanel;
            if (renderPanel == null)
            {
                return false;
            }
            return renderPanel.SelectionExists();
        }

		public override void Render(TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo)
		{
            ORTRenderPanel renderPanel = m_RenderPanel as ORTRenderPanel;
            if (renderPanel != null)
            {
                renderPanel.SetRenderData(in_RenderDispatchInfo);
            }
		}

		#endregion

		protected override int ComputeHeight()
		{
            // Example: TrackDepth 2 gives 3*15+5 = 50, while depth 0 gives 20, which is raised to
            // the 30-pixel minimum.
            int height = (TrackDepth + 1) * 15 + 5;
			if( height < 30 )
			{
				height = 30;
			}
			return height;
		}
	}
}
