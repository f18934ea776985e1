using PaCore.PaObjectModel;
using PaCore.Panels;

namespace PaCore.PaRoot.TimeLine
{
	/// <summary>
	/// Track for frames. The track is populated with frames as a Overlapping Rectangle Track.
	/// </summary>
	class FrameTrack : OverlappingRectangleTrack
	{
		public FrameTrack(PaRoot in_PaRoot, PaCoreDocument in_Document, TimelineView in_Timeline, string in_Handle,
			string in_Id, uint in_TrackId, int in_Width, int in_Depth, TrackType in_Type)
			: base(in_PaRoot, in_Document, in_Timeline, in_Handle, in_Id, in_TrackId, in_Width, in_Depth, in_Type)
		{
			// The panel is offset 150 pixels to the right, leaving room on the left of the track.
			m_RenderPanel = new FrameRenderPanel(this, new System.Drawing.Point(TimelineConsts.TrackLabelWidth, 0), this.Size, in_TrackId);
			this.Controls.Add(m_RenderPanel);
		}
	}
}
