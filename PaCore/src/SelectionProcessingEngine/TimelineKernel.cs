using System;
using System.Collections.Generic;


namespace PaCore.SelectionProcessingEngine
{
	/// <summary>
	///  Selection processing kernel that computes the time extents of a selection set for the timeline view
	/// </summary>
	public class TimelineKernel : SelectionProcessingKernel
	{
		// Track the extents of each track, indexed by track id in a map of TrackExtents entries
		Dictionary<UInt32, PaCore.Panels.TimelineView.Extents> m_TrackExtents = new Dictionary<uint, PaCore.Panels.TimelineView.Extents>();
		// Minimum start across all tracks
		double m_MinStart = double.MaxValue;
		// Maximum end across all tracks
		double m_MaxEnd = double.MinValue;

		/// <summary>
		/// Constructs a Timeline kernel for working on selection sets
		/// </summary>
		/// <param name="in_Engine">The Selection processing engine the kernel will run on</param>
		public TimelineKernel(SelectionProcessingEngine in_Engine)
			: base(in_Engine)
		{
			// EXTENTS ordering tells the engine this kernel only needs start and end times, not
			// any particular element order.
			this.m_Ordering = KernelDataOrdering.EXTENTS;
		}
        
        /// <summary>
        /// Starts the selection set
        /// </summary>
		public override void Start()
		{
			// Convert the generic PaCore.Panels.View ref to a derived PaCore.Panels.TimelineView
			PaCore.Panels.TimelineView timelineView = this.View as PaCore.Panels.TimelineView;
			// Every entry point checks the view first, so a kernel bound to the wrong view fails
			// before any state changes.
			if(timelineView == null)
				throw new System.InvalidCastException("Timeline Kernel's view must be a Timeline View");

            // Initialize the min start and max end and clear any track extent values
			m_MinStart = double.MaxValue;
			// MaxValue and MinValue are the identities for Min and Max, so the first element
			// processed sets both bounds.
			m_MaxEnd = double.MinValue;
			m_TrackExtents.Clear();
			// Call the start processing method in the PaCore.Panels::TimelineView instance
			timelineView.SelectionProcessingStarted();
		}

		/// <summary>
		/// Adds an element to the selection set
		/// </summary>
		/// <param name="in_Key"></param>
		/// <param name="in_Data"></param>
		/// <param name="in_Addendum"></param>
		protected override void DoElementProcessing(DataBase.key_DETAIL_OBJECT in_Key, DataBase.data_DETAIL_OBJECT in_Data, SelectionProcessingKernel.addendum_DETAIL_OBJECT in_Addendum)
		{
			// Update the overall extents of the selection using the lowest start and highest end
			m_MinStart = Math.Min(m_MinStart, in_Addendum.StartTime);
			// Elements need not arrive in time order, so each end is compared rather than taking
			// the last one seen.
			m_MaxEnd = Math.Max(m_MaxEnd, in_Addendum.EndTime);

			// Form the unique key for the track data from the data key
			UInt32 trackId = PaCore.DataBase.dbUtils.TrackId(in_Key.PID8, in_Key.TID8);
			// Check if this track is already in the map
			PaCore.Panels.TimelineView.Extents extents;
			// Extents is used as a value here: changes to the local copy count only because it is
			// written back to the map below.
			if (m_TrackExtents.TryGetValue(trackId, out extents))
			{
				// Track already existed to update the extents of the track
				extents.MinStart = Math.Min(extents.MinStart, in_Addendum.StartTime);
				extents.MaxEnd = Math.Max(extents.MaxEnd, in_Addendum.EndTime);
			}
			else
			{
				// First time seeing this track, so set the extents to the current start and end of the 
                // element being added to the selection set
				extents.MinStart = in_Addendum.StartTime;
				// An element with start greater than end is stored as is; nothing here swaps or
				// checks the pair.
				extents.MaxEnd = in_Addendum.EndTime;
			}
            // Assign the newly modified extents back into the track extents map
			m_TrackExtents[trackId] = extents;
		}

		/// <summary>
		/// Stops the current selection set processing
		/// </summary>
		/// <param name="in_RanToCompletion"></param>
		public override void Stop(bool in_RanToCompletion)
		{
            // Convert the generic View to a Timeline view
            PaCore.Panels.TimelineView timelineView = this.View as PaCore.Panels.TimelineView;
            if (timelineView == null)
                throw new System.InvalidCastException("Timeline Kernel's view must be a Timeline View");
			// If the selection set scan included partial results, i.e., didn't run to completion set the extents
            // values to their max/min ranges
			if (!in_RanToCompletion)
			{
				// A partial scan reports the empty range (start MaxValue, end MinValue) so the
				// view cannot lay out from incomplete bounds. The per-track extents gathered so
				// far are still passed on.
				m_MinStart = double.MaxValue;
				m_MaxEnd = double.MinValue;
			}

			// Send the minimum start, maximum end and track extents across the whole database
			// to the timeline view so it may lay things out.
			timelineView.SelectionProcessingStopped(m_MinStart, m_MaxEnd, m_TrackExtents);
		}

		/// <summary>
		/// Clears any processing results for the last selection set
		/// </summary>
		public override void Clear()
		{
            // Convert the generic View to a Timeline view
            PaCore.Panels.TimelineView timelineView = this.View as PaCore.Panels.TimelineView;
            if (timelineView == null)
                throw new System.InvalidCastException("Timeline Kernel's view must be a Timeline View");
            // Set up as if we're doing a selection
            m_MinStart = double.MaxValue;
			// Clear reuses the start/stop pair with an empty set, so the view resets by the same
			// path as a selection that matched nothing.
			m_MaxEnd = double.MinValue;
			m_TrackExtents.Clear();
            // Tell the timeline that processing started
			timelineView.SelectionProcessingStarted();
            // Immediately stop it
            timelineView.SelectionProcessingStopped(m_MinStart, m_MaxEnd, m_TrackExtents);
		}
	}
}
