using System;
using System.Drawing;
using PaCore.Panels;

namespace PaCore.PaRoot.TimeLine
{
    /// <summary>Drawing resources and shapes shared by the track renderers.</summary>
    public static class TimelineDrawingUtils
    {
        public static readonly Color DefaultBackColor = Color.White;
        public static readonly Font DetailFont = new Font(FontFamily.GenericSansSerif, 7.5f);
        public static readonly Pen BlackPen = new Pen(Color.Black);
        public static readonly Brush GrayBrush = new SolidBrush(Color.FromArgb(64, Color.Gray));
        public static readonly Brush LightGrayBrush = new SolidBrush(Color.FromArgb(48, Color.LightGray));

        /// <summary>Half the width of a marker triangle, and its height.</summary>
        private const int MarkerHalfWidth = 4;
        private const int MarkerHeight = 8;

        /// <summary>Shades the time range [in_Start, in_End] over the whole height.</summary>
        public static void DrawShadedRegion(TimelineView in_Timeline, Graphics in_Graphics, Brush in_Brush, int in_Height, double in_Start, double in_End)
        {
            int left = in_Timeline.ConvertTimeStampToX(in_Start);
            int right = in_Timeline.ConvertTimeStampToX(in_End);
            lock (in_Timeline.DrawLock)
            {
                in_Graphics.FillRectangle(in_Brush, left, 0, Math.Max(1, right - left), in_Height);
            }
        }

        /// <summary>Shades the time range the user is dragging over, while a drag goes on.</summary>
        public static void DrawShadedSelectionRegion(TimelineView in_Timeline, Graphics in_Graphics, Brush in_Brush, int in_Height)
        {
            if (!in_Timeline.DraggedSelection)
            {
                return;
            }
            double start = Math.Min(in_Timeline.SelectionRect.MouseDown.m_Time, in_Timeline.SelectionRect.MouseDrag.m_Time);
            double end = Math.Max(in_Timeline.SelectionRect.MouseDown.m_Time, in_Timeline.SelectionRect.MouseDrag.m_Time);
            DrawShadedRegion(in_Timeline, in_Graphics, in_Brush, in_Height, start, end);
        }

        /// <summary>The downward triangle of a marker at x, in the top row of its track.</summary>
        public static void ComputeMarkerPolygon(int in_X, ref Point[] inout_Triangle)
        {
            if (inout_Triangle == null || inout_Triangle.Length != 3)
            {
                inout_Triangle = new Point[3];
            }
            inout_Triangle[0] = new Point(in_X - MarkerHalfWidth, 0);
            inout_Triangle[1] = new Point(in_X + MarkerHalfWidth, 0);
            inout_Triangle[2] = new Point(in_X, MarkerHeight);
        }

        /// <summary>Whether the point lies inside the marker triangle drawn at x.</summary>
        public static bool PointInMarker(int in_X, Point in_Point)
        {
            if (in_Point.Y < 0 || in_Point.Y > MarkerHeight)
            {
                return false;
            }
            // The triangle narrows from full width at the top to its tip at the bottom.
            int halfWidthAtY = MarkerHalfWidth * (MarkerHeight - in_Point.Y) / MarkerHeight;
            return Math.Abs(in_Point.X - in_X) <= halfWidthAtY;
        }
    }
}
