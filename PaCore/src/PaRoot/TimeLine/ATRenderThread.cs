/*
 * Draws an activity track as a green bar chart from a height field onto the base class's drawing
 * surface, one pixel column per array entry. When the height field covers the whole requested time
 * range, only the slice of the array for that range is sampled, spread over as many columns as the
 * array has entries. Otherwise the whole array is drawn as it stands. Clearing and each fill take
 * the timeline's DrawLock.
 */
using System;

using System.Linq;
using System.Drawing;

using PaCore.Panels;

namespace PaCore.PaRoot.TimeLine
{
    class ATRenderThread : TrackRenderThread
    {
        Brush m_BaseBrush;
        HeightField m_HeightField;

        public ATRenderThread(TimelineView in_Timeline, 
                              Size in_TrackSize, 
                              TimelineConsts.RenderDispatchInfo in_RenderDispatchInfo,
                              HeightField in_HeightField,
                              OnThreadCompleteDelegate in_Callback) 
            : base(in_Timeline, in_RenderDispatchInfo, in_TrackSize, 0, in_Callback)
        {
            m_HeightField = in_HeightField;

            m_BaseBrush = new SolidBrush(Color.Green);
        }

       

        protected
        override
         void Render()
        {
            // With no data the method returns before clearing, so the surface keeps whatever it
            // held before.
            if (m_HeightField.data == null)
            {
                return; // nothing to draw!
            }

            Graphics g = Graphics.FromImage(m_DrawingSurface);

            Brush baseBrush;
            lock (m_Timeline.DrawLock)
            {
                g.Clear(TimelineDrawingUtils.DefaultBackColor);
                baseBrush    = m_BaseBrush;
            }

            int    startPoint = 0, 
                   endPoint = m_HeightField.data.Length;

            double timeMultiplier = 1.0;
            double renderStart = m_RenderDispatchInfo.StartTime;
            double renderEnd = m_RenderDispatchInfo.EndTime;

            // An End of zero is treated as a field with no time span, so the array is drawn
            // unscaled.
            if (m_HeightField.End != 0 && 
                m_HeightField.Start <= renderStart && 
                m_HeightField.End >= renderEnd)
            {
                // the track will be contained entirely within the array, modify the multiplier
                // so we only do time processing for tasks within the render range

                if (renderStart > m_HeightField.Start)
                {
                    // Maps renderStart to an index by its fraction of the field's time span. For
                    // example, Start 0, End 10 and 100 entries with renderStart 2.5 gives index
                    // 25.
                    startPoint = (int)(m_HeightField.data.Length * ((renderStart - m_HeightField.Start) / (m_HeightField.End - m_HeightField.Start)));
                    startPoint = Math.Min(startPoint, m_HeightField.data.Length - 1);
                }

                if (renderEnd < m_HeightField.End)
                {
                    if (renderEnd > m_HeightField.Start)
                    {
                        endPoint = (int)(m_HeightField.data.Length * ((renderEnd - m_HeightField.Start) / (m_HeightField.End - m_HeightField.Start)));
                        endPoint = Math.Min(endPoint, m_HeightField.data.Length - 1);
                    }
                    else
                    {
                        // A range ending at or before the field's start collapses to an empty
                        // slice, and the multiplier becomes 0.
                        endPoint = startPoint;
                    }
                }

                // This is the slice length over the full length. With points 25 and 75 of 100 it
                // is 0.5, so column i reads index 25 + i/2.
                timeMultiplier = (double)(endPoint - startPoint) / m_HeightField.data.Length;
                if (timeMultiplier < 0) 
                    timeMultiplier = 0;

                if (timeMultiplier > 1.0)
                    timeMultiplier = 1.0;
            }


            for (int i = 0; i < m_HeightField.data.Length; i++)
            {
                int timeIndex = startPoint + (int)(i * timeMultiplier);
                if (m_HeightField.data[timeIndex] > 0)
                {
                    lock (m_Timeline.DrawLock)
                    {
                        // Bars rise from the track's bottom edge, each one pixel wide and as tall
                        // as the sample value.
                        g.FillRectangle(baseBrush, i, m_TrackSize.Height - m_HeightField.data[timeIndex], 1, m_HeightField.data[timeIndex]);
                    }
                }
            }

            g.Dispose();
        }
    }
}
