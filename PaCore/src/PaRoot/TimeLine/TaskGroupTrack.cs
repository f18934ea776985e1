using System;
using System.Drawing;
using System.Windows.Forms;

using PaCore.PaObjectModel;


namespace PaCore.PaRoot.TimeLine
{
    /// <summary>
    /// This object inherits from it's superclass for almost all it's implementation that is represented.
    /// Remember that integrating with PA does require both a track and a rendering panel, so you see here
    /// the track code.
    /// </summary>
    class TaskGroupTrack : OverlappingRectangleTrack
    {
        /// <summary>
        /// This is the constructor for this object, who's principal task is to create a render panel
        /// and prepare it to be inserted.
        /// </summary>              
        /// <param name="in_PaRoot">The master object from which may other objects in PA get to.</param>
        /// <param name="in_Document">The document object that owns this track.</param>
        /// <param name="in_Timeline">The visual control that owns this track.</param>
        /// <param name="in_Handle">A unique string that identifies this track.</param>
        /// <param name="in_Id">Another identifier, but this one a number, and has been using to compute</param>
        /// <param name="in_TrackId">the unique track id as two 16 bit numbers merged to a 32 bit
        /// number that the database queries use... it is important because it is within the key of the database.</param>
        /// <param name="in_Width">A measure of width of this track in terms of render dispatch info (i.e. time).</param>
        /// <param name="in_Depth">A measure of depth of this track in terms of the number of nested rows possible
        /// per track.</param>
        /// <param name="in_Type">One of a number of enum types that this track is prepared to represent, and centralized
        /// in code.</param>
        public TaskGroupTrack(PaRoot in_PaRoot, PaCoreDocument in_Document, PaCore.Panels.TimelineView in_Timeline,
            String in_Handle, String in_Id, UInt32 in_TrackId, int in_Width, int in_Depth, TrackType in_Type)
            : base(in_PaRoot, in_Document, in_Timeline,
                in_Handle, in_Id, in_TrackId, in_Width, in_Depth, in_Type)
        {
            // Construct the render panel for this track type and add it to the track;
            m_RenderPanel = new TGTRenderPanel(this, new Point(TimelineConsts.TrackLabelWidth, 0), this.Size, in_TrackId);
            // As in the other track types, the panel sits at x = 150 next to the 150 pixel label.
            this.Controls.Add(m_RenderPanel);
        }
    }
}
