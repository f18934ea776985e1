using System;
using PaCore.PaObjectModel;
using PaCore.Panels;

namespace PaCore.PaRoot.TimeLine
{
    /// <summary>
    /// Track of a thread's events (markers); they are drawn and selected as in a nested rectangle
    /// track.
    /// </summary>
    class EventTrack : NestedRectangleTrack
    {
        public EventTrack(PaRoot in_PaRoot, PaCoreDocument in_Document, TimelineView in_Timeline, string in_Handle,
            string in_Id, uint in_TrackId, int in_Width, int in_Depth, TrackType in_Type)
            : base(in_PaRoot, in_Document, in_Timeline, in_Handle, in_Id, in_TrackId, in_Width, in_Depth, in_Type)
        {
        }
    }
}
