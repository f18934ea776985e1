/*
 * Splits the selected elements into top-level tasks and queue tasks, keeping each one's start,
 * end, active duration and track, and on a completed run turns both lists into the figures a
 * StatisticsPanel shows. Start marks the panel busy and empties both lists. DoElementProcessing
 * appends one interval per matching element. Stop calls PopulateView, which runs on the panel's
 * thread and feeds the results of Times and Spread into the panel. Clear empties the lists and
 * repopulates, so every figure shows as zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PaCore.DataBase;
using PaCore.PaObjectModel;
using PaCore.Panels;

namespace PaCore.SelectionProcessingEngine
{
    /// <summary>
    /// Statistics of the selected top-level tasks and queue tasks. Wall time spans the first start
    /// to the last end; serialized traced time is the time at least one task runs and serialized
    /// untraced the rest of the wall time; parallelized traced time sums the task durations and
    /// parallelized untraced time is what the tracks with tasks leave idle over the wall time;
    /// utilization is serialized traced over wall time.
    /// </summary>
    class StatisticsKernel : SelectionProcessingKernel
    {
        protected struct Interval
        {
            public double Start;
            public double End;
            public double Active;
            public uint TrackId;
        }

        protected List<Interval> m_Tasks = new List<Interval>();
        protected List<Interval> m_QueueTasks = new List<Interval>();

        public StatisticsKernel(SelectionProcessingEngine in_Engine)
            : base(in_Engine)
        {
        }

        public override void Clear()
        {
            m_Tasks.Clear();
            m_QueueTasks.Clear();
            PopulateView();
        }

        public override void Start()
        {
            StatisticsPanel panel = View as StatisticsPanel;
            if (panel != null)
            {
                panel.SetBusyState(true);
            }
            m_Tasks.Clear();
            m_QueueTasks.Clear();
        }

        protected override void DoElementProcessing(key_DETAIL_OBJECT in_Key, data_DETAIL_OBJECT in_Data, addendum_DETAIL_OBJECT in_Addendum)
        {
            Interval interval = new Interval();
            interval.Start = in_Addendum.StartTime;
            interval.End = in_Addendum.EndTime;
            interval.Active = in_Addendum.Duration;
            // Elements from the same process and thread share a TrackId, which Times uses to count
            // tracks.
            interval.TrackId = dbUtils.TrackId(in_Key.PID8, in_Key.TID8);

            // Only tasks at subtask depth 0 are kept, while queue tasks are kept at any depth; all
            // other object types are ignored.
            if (in_Key.OBJECT_TYPE == dbTypeConverter.PaType2DbType(PaObjectType.Task) && 0 == in_Key.SUBTASK_DEPTH)
            {
                m_Tasks.Add(interval);
            }
            else if (in_Key.OBJECT_TYPE == dbTypeConverter.PaType2DbType(PaObjectType.QueueTask))
            {
                m_QueueTasks.Add(interval);
            }
        }

        public override void Stop(bool in_RanToCompletion)
        {
            if (in_RanToCompletion)
            {
                PopulateView();
            }
        }

        /// <summary>
        /// Wall, serialized (union) and parallelized (summed) time of the intervals.
        /// </summary>
        protected static void Times(List<Interval> in_Intervals, out double wall, out double serialized, out double parallel, out double idle)
        {
            wall = serialized = parallel = idle = 0;
            if (in_Intervals.Count == 0)
            {
                return;
            }
            wall = in_Intervals.Max(i => i.End) - in_Intervals.Min(i => i.Start);
            // Sorted by start, each interval adds to serialized only the part past the furthest
            // end seen so far. For [0,4] on track 1 and [2,6] on track 2: wall is 6, parallel is
            // 8, serialized is 4 + (6 - 4) = 6, and idle is 2 * 6 - 8 = 4.
            double coveredEnd = double.MinValue;
            foreach (Interval i in in_Intervals.OrderBy(i => i.Start))
            {
                parallel += i.End - i.Start;
                // An interval lying wholly inside time already covered adds to parallel but not to
                // serialized.
                if (i.End > coveredEnd)
                {
                    serialized += i.End - Math.Max(i.Start, coveredEnd);
                    coveredEnd = i.End;
                }
            }
            int tracks = in_Intervals.Select(i => i.TrackId).Distinct().Count();
            // Clamped at zero because intervals that overlap on one track can sum past tracks
            // times wall.
            idle = Math.Max(0, tracks * wall - parallel);
        }

        protected static void Spread(IEnumerable<double> in_Values, out double average, out double min, out double max, out double stdDev, out double cv)
        {
            List<double> values = in_Values.ToList();
            average = min = max = stdDev = cv = 0;
            if (values.Count == 0)
            {
                return;
            }
            average = values.Average();
            min = values.Min();
            max = values.Max();
            double mean = average;
            // Population deviation, dividing by the count: values 2 and 4 give average 3,
            // deviation 1 and cv about 0.33; cv stays 0 when the average is not positive.
            stdDev = Math.Sqrt(values.Sum(v => (v - mean) * (v - mean)) / values.Count);
            cv = (average > 0) ? stdDev / average : 0;
        }

        protected virtual void PopulateView()
        {
            StatisticsPanel panel = View as StatisticsPanel;
            if (panel == null)
            {
                return;
            }
            // Called from another thread, the method reposts itself to the panel's thread and
            // returns.
            if (panel.InvokeRequired)
            {
                panel.BeginInvoke(new GT.VoidCallback(this.PopulateView));
                return;
            }

            double wall, serialized, parallel, idle, average, min, max, stdDev, cv;
            Times(m_Tasks, out wall, out serialized, out parallel, out idle);
            Spread(m_Tasks.Select(t => t.End - t.Start), out average, out min, out max, out stdDev, out cv);
            // Serialized untraced time is wall minus serialized, and utilization is 0 for an empty
            // or zero-length selection.
            panel.AddTopLevelTaskData(m_Tasks.Count, wall, parallel, idle, serialized, wall - serialized,
                                      (wall > 0) ? serialized / wall : 0, average, min, max, stdDev, cv);

            double totalActive = m_Tasks.Sum(t => t.Active);
            Spread(m_Tasks.Select(t => t.Active), out average, out min, out max, out stdDev, out cv);
            // The active ratio compares the summed active durations with the summed task lengths.
            panel.AddTopLevelTaskActiveData(totalActive, (parallel > 0) ? totalActive / parallel : 0, min, max, stdDev, cv);

            Times(m_QueueTasks, out wall, out serialized, out parallel, out idle);
            Spread(m_QueueTasks.Select(t => t.End - t.Start), out average, out min, out max, out stdDev, out cv);
            panel.AddQueueTaskData(m_QueueTasks.Count, wall, parallel, idle, average, min, max, stdDev, cv);

            panel.Clear();
            panel.DisplayStats();
            panel.SetBusyState(false);
        }
    }
}
