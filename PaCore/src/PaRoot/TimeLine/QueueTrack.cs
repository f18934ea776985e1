/*
 * Concrete queue track that creates and hosts a QTRenderPanel placed right of the track label
 * area. Its height allows one row per depth level plus a 5-pixel margin, one row fewer than the
 * base overlapping-rectangle height, with a 30-pixel minimum.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PaCore.Panels;
using PaCore.SelectionProcessingEngine;
using PaCore.PaObjectModel;

namespace PaCore.PaRoot.TimeLine
{
	/// <summary>
	/// Track for displaying Queue Tasks
	/// </summary>
	internal class QueueTrack : OverlappingRectangleTrack
	{	
		#region Constructors
		public QueueTrack(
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
			// The panel starts at the track's current size, and ResizeHeight later stretches it to
			// match.
			m_RenderPanel = new QTRenderPanel(this, new Point(TimelineConsts.TrackLabelWidth, 0), this.Size, in_TrackId);
			this.Controls.Add(m_RenderPanel);
		}
		#endregion

		protected override int ComputeHeight()
		{
			// TrackDepth 3 gives 50, while depth 1 gives 20, which is raised to 30.
			int height = TrackDepth * 15 + 5;
			if( height < 30 )
			{
				height = 30;
			}
			return height;
		}
    }
}
