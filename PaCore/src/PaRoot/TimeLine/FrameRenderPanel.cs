/*
 * Timeline panel that draws frame rectangles. It starts a FrameTrackRenderThread for each render
 * dispatch and shows per-frame tooltips from the finished render data. It also adds frames to the
 * object types a drag selection can pick.
 */
using System.Collections.Generic;
using System.Drawing;
using PaCore.DataBase;
using PaCore.PaObjectModel;
using PaCore.SelectionProcessingEngine;

namespace PaCore.PaRoot.TimeLine
{
	class FrameRenderPanel : ORTRenderPanel
	{
		public FrameRenderPanel(OverlappingRectangleTrack in_Parent, Point in_Location, Size in_Size, uint in_TrackId)
			: base("FrameRenderPanel", in_Parent, in_Location, in_Size, in_TrackId, PaObjectType.Frame)
		{
			BuildContextMenu();
		}

		protected override ORTRenderThread CreateRenderThread(TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo, TrackRenderThread.OnThreadCompleteDelegate renderDoneCallback)
		{
			return new FrameTrackRenderThread(Timeline, this.Size, m_TrackId,
				in_RenderDispatchInfo, renderDoneCallback);
		}

		protected override string GetTooltipText(int index)
		{
			SubsampleRow row = m_RenderDataFinal.ObjectData[index];
			// Wall Time is EndTime minus StartTime, while the second value is the row's Duration,
			// both formatted with the document's time unit; index refers to m_RenderDataFinal
			// rather than to data still being built.
			return string.Format("Frame: {0}\r\nWall Time: {1}\r\nSerialized Traced: {2}\r\n", row.Name,
				m_Parent.Document.TimeUnitFormatter.ToStringWithUnit(row.EndTime - row.StartTime),
				m_Parent.Document.TimeUnitFormatter.ToStringWithUnit(row.Duration));
		}

		public override bool GetDragSelectionSet(List<RectangleSelectionRange> in_Ranges, List<HashSet<PaObjectType>> in_SelectableTypes)
		{
			bool result = base.GetDragSelectionSet(in_Ranges, in_SelectableTypes);
			if (result)
			{
				// Frame is added to the type set paired with the last range, and only when the
				// base call reports a selection.
				in_SelectableTypes[in_Ranges.Count - 1].Add(PaObjectType.Frame);
			}
			return result;
		}
	}
}
