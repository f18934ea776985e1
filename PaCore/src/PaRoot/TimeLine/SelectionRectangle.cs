using System;
using System.Drawing;
using PaCore.PaObjectModel;

namespace PaCore.PaRoot.TimeLine
{
    /// <summary>
    /// The rectangle the user drags on the timeline: where the mouse went down and where it is now
    /// (screen point and timestamp), and the type of the track the drag started on.
    /// </summary>
    public class SelectionRectangle
    {
        public class SelectionPoint
        {
            public Point m_Point;
            public double m_Time;
        }

        public SelectionPoint MouseDown = new SelectionPoint();
        public SelectionPoint MouseDrag = new SelectionPoint();
        public bool Drag;
        public TrackType TrackType = TrackType.None;

        /// <summary>The rectangle spanned by two corners given in any order.</summary>
        public Rectangle ComputeSelectionRect(Point in_Corner1, Point in_Corner2)
        {
            int left = Math.Min(in_Corner1.X, in_Corner2.X);
            int top = Math.Min(in_Corner1.Y, in_Corner2.Y);
            return new Rectangle(left, top, Math.Abs(in_Corner2.X - in_Corner1.X), Math.Abs(in_Corner2.Y - in_Corner1.Y));
        }
    }
}
