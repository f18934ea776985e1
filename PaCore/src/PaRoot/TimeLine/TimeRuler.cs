using System;
using System.Drawing;
using System.Windows.Forms;
using PaCore.Panels;

namespace PaCore.PaRoot.TimeLine
{
    /// <summary>
    /// The ruler above the tracks: ticks and times (from the trace start) for the timeline's
    /// window, and the length of the dragged range while ShowDistance is on.
    /// </summary>
    public class TimeRuler : Control
    {
        private readonly TimelineView m_Timeline;
        private double m_LeftTS;
        private double m_RightTS;

        public TimeRuler(TimelineView in_Timeline)
        {
            m_Timeline = in_Timeline;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = SystemColors.Control;
            Font = TimelineDrawingUtils.DetailFont;
        }

        /// <summary>
        /// Takes the pass's time window and reports back to the timeline, which refreshes the ruler
        /// with the tracks once they are all done. The report is posted, so it arrives after the
        /// timeline has dispatched the pass's tracks, as a render finished on a worker would.
        /// </summary>
        public void Render(TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo)
        {
            m_LeftTS = in_RenderDispatchInfo.StartTime;
            m_RightTS = in_RenderDispatchInfo.EndTime;
            m_Timeline.BeginInvoke(new Action(() => m_Timeline.BackgroundUpdateProcessingComplete(this, in_RenderDispatchInfo)));
        }

        /// <summary>A tick step of 1, 2 or 5 times a power of ten giving about one tick per 100 pixels.</summary>
        internal static double TickStep(double in_Span, int in_Width)
        {
            double raw = in_Span * 100.0 / Math.Max(1, in_Width);
            double magnitude = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double step = magnitude;
            if (raw > 5 * magnitude) step = 10 * magnitude;
            else if (raw > 2 * magnitude) step = 5 * magnitude;
            else if (raw > magnitude) step = 2 * magnitude;
            return step;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            double left = m_LeftTS, right = m_RightTS;
            if (right <= left)
            {
                left = m_Timeline.WindowLeftTS;
                right = m_Timeline.WindowRightTS;
            }
            if (right <= left || m_Timeline.Document == null || m_Timeline.Document.TimeUnitFormatter == null)
            {
                return;
            }

            Graphics g = e.Graphics;
            int width = m_Timeline.WindowWidth;
            double origin = m_Timeline.StartTime;
            double step = TickStep(right - left, width);
            double first = origin + Math.Ceiling((left - origin) / step) * step;
            for (double t = first; t <= right; t += step)
            {
                int x = (int)(width * (t - left) / (right - left));
                g.DrawLine(Pens.Black, x, Height - 6, x, Height);
                string label = m_Timeline.Document.TimeUnitFormatter.ToStringWithUnit(t - origin);
                g.DrawString(label, Font, Brushes.Black, x + 2, 1);
                int half = (int)(width * (t + step / 2 - left) / (right - left));
                g.DrawLine(Pens.Gray, half, Height - 3, half, Height);
            }

            if (m_Timeline.ShowDistance && m_Timeline.SelectionRect.Drag)
            {
                double a = m_Timeline.SelectionRect.MouseDown.m_Time;
                double b = m_Timeline.SelectionRect.MouseDrag.m_Time;
                int xa = (int)(width * (Math.Min(a, b) - left) / (right - left));
                int xb = (int)(width * (Math.Max(a, b) - left) / (right - left));
                using (Brush shade = new SolidBrush(Color.FromArgb(80, Color.SteelBlue)))
                {
                    g.FillRectangle(shade, xa, 0, Math.Max(1, xb - xa), Height);
                }
                string distance = m_Timeline.Document.TimeUnitFormatter.ToStringWithUnit(Math.Abs(b - a));
                g.DrawString(distance, Font, Brushes.DarkBlue, xa + 2, Height / 2 - 4);
            }
        }
    }
}
