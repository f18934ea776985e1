using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using PaCore.PaObjectModel;
using PaCore.SelectionProcessingEngine;


namespace PaCore.PaRoot.TimeLine
{
	/// <summary>
	/// This class inherits directly from the ORTRenderPanel class becuase of the similarity between these classes.  I
	/// needed to share most of the implementation of this class's underlying instrumentation with that of the ORT's,
	/// and hence to do that I had to derive this class from it, which, in turn, gave me everything I needed.
	/// </summary>
	class TGTRenderPanel : ORTRenderPanel
    {
		/// <summary>
		/// This is the constructor for this class, who, it turns out, only has a slight difference for storing the type
		/// of selectable object types it can deal with.
		/// </summary>
		/// <param name="in_Parent">The track object that owns this panel.</param>
		/// <param name="in_Location">Where to locate this panel in terms of x-y of the track coordinates.</param>
		/// <param name="in_Size">The x-y size that this panel will be given by PA.</param>
		/// <param name="in_TrackId">A unique ID for a track in terms of x-y in the database</param>
        public TGTRenderPanel(OverlappingRectangleTrack in_Parent, Point in_Location, Size in_Size, UInt32 in_TrackId)
            : base("TGTRenderPanel", in_Parent, in_Location, in_Size, in_TrackId, PaObjectType.TaskGroup)
		{
			// The context menu is built after the base constructor has set up the panel and its
			// selectable type.
			BuildContextMenu();
		}


		/// <summary>
		/// This function is dispatched from within the superclass and is used to execute a method that creates the
		/// instance of the class from which it gets called.
		/// </summary>
		/// <param name="in_RenderDispatchInfo">A structure that holds render information that can be passed to the
		/// newly created execution instance in a render thread.</param>
		/// <param name="renderDoneCallback">This delegate function is used to notify PA that rendering is complete.
		/// Similarily, this is dispatched within the superclass.
		/// </param>
		/// <returns>A newly created instance, that is still dormant, but whose execution will carry out exactly one
		/// render.
		/// </returns>
        protected override ORTRenderThread CreateRenderThread(TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo, 
            TrackRenderThread.OnThreadCompleteDelegate renderDoneCallback)
		{
            // Each render gets a new thread object, which runs one render over this panel's
            // current size.
            return new TGTRenderThread(Timeline, this.Size, m_TrackId, in_RenderDispatchInfo, renderDoneCallback);
		}

		/// <summary>
		/// This function is overloaded from the superclass and is used to build the tooltip text that will be shown if
		/// the user hovers the mouse over a piece of data in this panel.
		/// </summary>
		/// <param name="index">The index of the moused over element in the render data.</param>
		/// <returns>A string that can be passed for display.</returns>
        protected override string GetTooltipText(int index)
		{
			// index must be valid for m_RenderDataFinal, the data of the last finished render;
			// nothing here checks its range.
			DataBase.SubsampleRow taskData = m_RenderDataFinal.ObjectData[index];

			// Return the tooltip text
			return String.Format("Task Group: {0}\r\nWall Time: {1}\r\nSerialized Traced: {2}\r\n",
				taskData.Name, m_Parent.Document.TimeUnitFormatter.ToStringWithUnit(taskData.EndTime - taskData.StartTime),
				m_Parent.Document.TimeUnitFormatter.ToStringWithUnit(taskData.Duration));
		}


        /// <summary>
        /// Is a function used to execute dynamic polymorph on the superclass method, and that what we get here is
        /// the ability to tell PA what types we can select when other tracks are also consulted.  In the OverlappingRect
        /// class, other tracks of this very same type...as in those that are placed on the type track catigory, can
        /// be altered simultaneously.  And this sort of simultaneous selection is controlled on a per track per type basis,
        /// such that if I own two different types, I can select or deselect each one independently.
        /// </summary>
        /// <param name="in_Ranges">A list of rectangular ranges in the drag selection elipse is partitioned into,
        /// becuase more than one track may be selected at once.</param>
        /// <param name="in_SelectableTypes">A list of selectable types that this track, and others, can select.</param>
        /// <returns>A true if processing all went well, and a false if there was a problem.</returns>
        public override bool GetDragSelectionSet(List<RectangleSelectionRange> in_Ranges,
            List<HashSet<PaObjectType>> in_SelectableTypes)
        {
			// The task group type is added only when the base succeeded, so a failed call leaves
			// the type sets unchanged.
			bool result = base.GetDragSelectionSet(in_Ranges, in_SelectableTypes);

			if (result)
			{
				// The base call appends this panel's range last, so the type set at Count - 1
				// belongs to this panel. This assumes base added a range whenever it returns true.
				in_SelectableTypes[in_Ranges.Count - 1].Add(PaObjectType.TaskGroup);
			}

			return result;
        }
    }
}
