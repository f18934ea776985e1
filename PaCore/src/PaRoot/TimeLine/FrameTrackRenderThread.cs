/*
 * Background render job for the frame track: it marks frames selectable and, in ProcessQuery,
 * fills m_RenderData with the frames between the dispatch start and end times before recomputing
 * the drawing data over that same window.
 */
using System.Drawing;
using PaCore.Panels;
using PaCore.PaObjectModel;

namespace PaCore.PaRoot.TimeLine
{
	class FrameTrackRenderThread : ORTRenderThread
	{
		public FrameTrackRenderThread(TimelineView in_Timeline, Size in_TrackSize, uint in_TrackId, TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo, TrackRenderThread.OnThreadCompleteDelegate in_Callback)
			: base(in_Timeline, in_TrackSize, in_TrackId, in_RenderDispatchInfo, in_Callback)
		{
			m_SelectableTypes.Add(PaObjectType.Frame);
		}

		protected override void ProcessQuery()
		{
			m_Timeline.Document.QueryableDatabase.GetFrames(
				ref m_RenderData.ObjectData, ref m_RenderData.DataCount,
				m_RenderDispatchInfo.StartTime, m_RenderDispatchInfo.EndTime);

			// Recompute runs after the query so it works on the rows and count just filled in.
			RecomputeRenderData(m_RenderDispatchInfo.StartTime, m_RenderDispatchInfo.EndTime);
		}
	}
}
