/*
 * Base track that owns a selectable render panel and passes selection clearing, drag-selection
 * queries and first-selected-name lookups to it. Subclasses must assign m_RenderPanel in their
 * constructors before any of these methods run, since each of them uses it directly.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using PaCore.Panels;
using System.Drawing;
using PaCore.SelectionProcessingEngine;
using PaCore.PaObjectModel;

namespace PaCore.PaRoot.TimeLine
{
	/// <summary>
	/// Track that can have rectangles selected on it.
	/// </summary>
	public abstract class SelectableRectangleTrack : PaCore.Panels.Track
	{
        /// <summary>
        /// Set by subclasses; also returned through the RenderPanel property.
        /// </summary>
        protected SelectableRenderPanel m_RenderPanel;

		#region Constructors
		public SelectableRectangleTrack(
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
		/// Recomputes the track height first, then stretches the panel to the full new track size.
		/// Layout is suspended around the resize and resumed without forcing a layout pass.
		/// </summary>
		public void ResizeHeight(bool in_ShowStackedTasks)
		{
			UpdateTrackHeight(in_ShowStackedTasks);
			// Resize the Task Panel
			m_RenderPanel.SuspendLayout();
			m_RenderPanel.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height);
			m_RenderPanel.ResumeLayout(false);
		}

		public void SetTrackStartTime(double in_TrackStartTime)
		{
            TrackStartTime = in_TrackStartTime;
		}

		public override void ClearSelection()
		{
            m_RenderPanel.ClearSelectionShading();
		}

        /// <summary>
        /// Whatever the panel appends to both lists is what the caller receives.
        /// </summary>
        public override bool GetDragSelectionSet(List<RectangleSelectionRange> in_Ranges, List<HashSet<PaObjectType>> in_SelectableTypes)
        {
			return m_RenderPanel.GetDragSelectionSet(in_Ranges, in_SelectableTypes);
		}

		public string GetFirstSelectedTaskName()
		{
			return m_RenderPanel.GetFirstSelectedTaskName();
		}
		#endregion
		public override TrackRenderPanel RenderPanel
		{
			get{ return m_RenderPanel;}
		}
    }
}
