using System;
using System.Drawing;
using System.Windows.Forms;

using PaCore.PaObjectModel;
using PaCore.DataBase;


namespace PaCore.PaRoot.TimeLine
{
	/// <summary>
	/// This object inherits from ORTRenderThread because it shares much of the same internal mechanisms, such as the
	/// basic actions of render data management, selection management, etc.
	/// </summary>
	class TGTRenderThread : ORTRenderThread
    {
		/// <summary>
		/// This is the constructor for this class.  It handles the only logical addition to type in that it prepares
		/// this type for using a different type of linked list.
		/// </summary>
		///              
		/// <param name="in_Timeline">The timeline view object that owns the panel global rendering parameters, the
		/// render pipe line, etc.</param>
		/// <param name="in_TrackSize">The size allocated to the panel for which this thread will draw.</param>
		/// <param name="in_TrackId">A compound 32 bit number, after the merge of two 16 bit ID numbers, that will
		/// give us direct database hook up to the tracks.</param>
		/// <param name="in_RenderDispatchInfo">A structure that holds rendered state information.</param>
		/// <param name="in_Callback">This is a delegate function passed to PA that will be alterted after a render is
		/// complete.</param>
        public TGTRenderThread(PaCore.Panels.TimelineView in_Timeline, Size in_TrackSize, UInt32 in_TrackId,
            TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo, OnThreadCompleteDelegate in_Callback)
            : base(in_Timeline, in_TrackSize, in_TrackId, in_RenderDispatchInfo, in_Callback)
		{
			// Tell the superclass what type(s) we want to control selection for:
			m_SelectableTypes.Add(PaObjectType.TaskGroup);
		}


        /// <summary>
        /// Since the task group track is different that previous tracks, this class overrides the query function
        /// that the superclass uses to query and recompute correctly.
        /// </summary>
        protected override void ProcessQuery()
        {
            // Task groups come from their own query, which refills ObjectData and DataCount in
            // place for the visible time window.
            m_Timeline.Document.QueryableDatabase.GetTaskGroups(ref m_RenderData.ObjectData,
                ref m_RenderData.DataCount,
                    m_RenderDispatchInfo.StartTime, m_RenderDispatchInfo.EndTime);

            // Recompute must run after the query, because it works from the data the query just
            // loaded.
            RecomputeRenderData(m_RenderDispatchInfo.StartTime, m_RenderDispatchInfo.EndTime);
        }

		/// <summary>
		/// Since the task group track is different that the overlapping rectangle track, this class overrides the
		/// detailed drawing mechanism.
		/// </summary>
		/// <param name="in_Graphics">The drawing object of the master rendering parameter.</param>
		/// <param name="in_TaskData">The data element within the render queue that is being worked on.</param>
		/// <param name="in_RenderData">The state data that is used to remember selection state between renders.</param>
		/// <param name="left">The left location, based on time, or x.</param>
		/// <param name="width">The width, based on time, tellin gwhere we end, or x.</param>
		/// <param name="top">The top portion, or y, or rather which row it lies inside of.  (Note that this
		/// class treats all rows the same, in that they are all the same height, because this implementation allows
		/// only one row, which is what makes this track different from that of the ORT.)</param>
		protected override void RenderTaskDetail(Graphics in_Graphics, DataBase.SubsampleRow in_TaskData,
			StateData in_RenderData, int left, int width, int top)
		{
			// Draw the task and its border

			if (in_RenderData.Selected)
			{
				// Selected task groups are always drawn, even when tasks and markers are hidden,
				// so the selection stays visible.
				drawBorderedFilledRect(in_Graphics,
					in_RenderData.BrushAndPens.SelectedColorBrush, in_RenderData.BrushAndPens.SelectedBorderColorPen,
					left, top, width, 15);
			}
			else
			{
				// Unselected groups are drawn only while tasks and markers are shown.
				if (!m_Timeline.HideTasksAndMarkers)
				{
					// The height is fixed at 15 pixels because this track has a single row.
					drawBorderedFilledRect(in_Graphics,
						in_RenderData.BrushAndPens.NonSelectedColorBrush, in_RenderData.BrushAndPens.NonSelectedBorderColorPen,
						left, top, width, 15);
				}
			}
		}
    }
}
