/*
 * Holds one series of bar data points and their value range. Assigning DataPoints stores the list
 * and scans it once for the smallest and largest dataValue. Min and Max return those cached
 * results. Count is zero when no list is set.
 */
using System.Collections.Generic;

namespace zalreVik
{
    struct Limits { public float min; public float max; };

    public class GraphDataPoint
    {
        public GraphDataPoint()
        {
            dataValue = 0;
        }
        public int type;                //Bar type this data point belongs to.
        public float dataValue;
        public float dataMin;
        public float dataMax;
    }

    public class GraphSeries
    {
        List<GraphDataPoint> m_dataPoints;      //List of data values for this series
        Limits MinMax;
        public GraphSeries()
        {
        }

        public List<GraphDataPoint> DataPoints
        {
            set 
            { 
                m_dataPoints = value;
                // A null or empty list leaves Min and Max at their previous values, or zero before
                // any assignment.
                if (m_dataPoints != null && m_dataPoints.Count >= 1)
                {
                    // Seeding from the first point lets the scan work for negative values too:
                    // values 3, -1, 7 give min -1 and max 7.
                    MinMax.min = MinMax.max = m_dataPoints[0].dataValue;
                    foreach (GraphDataPoint dp in m_dataPoints)
                    {
                        if (dp.dataValue > MinMax.max)
                            MinMax.max = dp.dataValue;
                        if (dp.dataValue < MinMax.min)
                            MinMax.min = dp.dataValue;
                    }
                }
            }
        }
        
        public float Min { get { return MinMax.min; } }
        public float Max{ get { return MinMax.max; } }
        public int Count { get { if (m_dataPoints == null) return 0; else return m_dataPoints.Count; } }
        public GraphDataPoint GetDataPoint(int index)
        {
            return m_dataPoints[index];
        }
        /// <summary>
        /// Replaces the point in place without recomputing Min or Max.
        /// </summary>
        public void SetDataPoint(int index, GraphDataPoint dataPoint)
        {
            m_dataPoints[index] = dataPoint;
        }
    }
}
