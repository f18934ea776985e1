using System;
using System.Collections.Generic;
using PaCore.Panels;

namespace PaCore.PaRoot.TimeLine
{
    /// <summary>Orders tracks by their label, then by start time.</summary>
    class TrackCompareByName : IComparer<Track>
    {
        public int Compare(Track x, Track y)
        {
            int result = string.Compare(x.TrackHandle, y.TrackHandle, StringComparison.CurrentCultureIgnoreCase);
            return result != 0 ? result : x.TrackStartTime.CompareTo(y.TrackStartTime);
        }
    }

    /// <summary>Orders tracks by the time of their first item, then by label.</summary>
    class TrackCompareByStartTime : IComparer<Track>
    {
        public int Compare(Track x, Track y)
        {
            int result = x.TrackStartTime.CompareTo(y.TrackStartTime);
            return result != 0 ? result : string.Compare(x.TrackHandle, y.TrackHandle, StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
