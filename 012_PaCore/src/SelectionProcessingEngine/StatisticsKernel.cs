using System;
using System.Collections.Generic;
using System.Linq;
using PaCore.DataBase;
using PaCore.PaObjectModel;

namespace PaCore.SelectionProcessingEngine
{
    /// <summary>
    /// Statistics of the selected tasks and queue tasks for the StatisticsPanel: count, wall time
    /// (first start to last end), parallelized traced time (time covered by at least one task) and
    /// untraced time (the rest of the wall time), serialized traced time (the sum of the traced
    /// durations), utilization, and the average, extremes, deviation and variation of durations.
    /// </summary>
    class StatisticsKernel : SelectionProcessingKernel
    {
        internal struct Interval
        {
            public double Start;
            public double End;
            public double Duration;
        }

        protected List<Interval> m_Tasks = new List<Interval>();
        protected List<Interval> m_QueueTasks = new List<Interval>();

        public StatisticsKernel(SelectionProcessingEngine in_Engine) : base(in_Engine) { }

        public override void Clear()
        {
            m_Tasks.Clear();
            m_QueueTasks.Clear();
            PopulateView();
        }

        public override void Start()
        {
            Panels.StatisticsPanel panel = View as Panels.StatisticsPanel;
            if (panel != null)
            {
                panel.SetBusyState(true);
            }
            m_Tasks.Clear();
            m_QueueTasks.Clear();
        }

        protected override void DoElementProcessing(key_DETAIL_OBJECT in_Key, data_DETAIL_OBJECT in_Data, addendum_DETAIL_OBJECT in_Addendum)
        {
            Interval interval = new Interval { Start = in_Addendum.StartTime, End = in_Addendum.EndTime, Duration = in_Addendum.Duration };
            if (in_Key.OBJECT_TYPE == dbTypeConverter.PaType2DbType(PaObjectType.Task))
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

        /// <summary>Length of the union of the intervals.</summary>
        internal static double CoveredTime(List<Interval> in_Intervals)
        {
            double covered = 0, runStart = 0, runEnd = double.MinValue;
            foreach (Interval i in in_Intervals.OrderBy(x => x.Start))
            {
                if (i.Start > runEnd)
                {
                    if (runEnd > runStart)
                        covered += runEnd - runStart;
                    runStart = i.Start;
                    runEnd = i.End;
                }
                else if (i.End > runEnd)
                {
                    runEnd = i.End;
                }
            }
            if (runEnd > runStart)
                covered += runEnd - runStart;
            return covered;
        }

        internal static void Summarize(List<Interval> in_Intervals, out int count, out double wallTime, out double covered, out double serialized,
            out double average, out double min, out double max, out double stdDev, out double cv)
        {
            count = in_Intervals.Count;
            wallTime = covered = serialized = average = min = max = stdDev = cv = 0;
            if (count == 0)
                return;
            wallTime = in_Intervals.Max(i => i.End) - in_Intervals.Min(i => i.Start);
            covered = CoveredTime(in_Intervals);
            serialized = in_Intervals.Sum(i => i.Duration);
            average = serialized / count;
            min = in_Intervals.Min(i => i.Duration);
            max = in_Intervals.Max(i => i.Duration);
            double mean = average;
            stdDev = Math.Sqrt(in_Intervals.Sum(i => (i.Duration - mean) * (i.Duration - mean)) / count);
            cv = average > 0 ? 100.0 * stdDev / average : 0;
        }

        protected virtual void PopulateView()
        {
            if (View.InvokeRequired)
            {
                View.BeginInvoke(new GT.VoidCallback(PopulateView));
                return;
            }

            Panels.StatisticsPanel panel = View as Panels.StatisticsPanel;
            if (panel == null)
                return;

            int count;
            double wallTime, covered, serialized, average, min, max, stdDev, cv;
            Summarize(m_Tasks, out count, out wallTime, out covered, out serialized, out average, out min, out max, out stdDev, out cv);
            panel.AddTopLevelTaskData(count, wallTime, covered, wallTime - covered, serialized, Math.Max(0, wallTime - serialized),
                wallTime > 0 ? 100.0 * serialized / wallTime : 0, average, min, max, stdDev, cv);

            Summarize(m_QueueTasks, out count, out wallTime, out covered, out serialized, out average, out min, out max, out stdDev, out cv);
            panel.AddQueueTaskData(count, wallTime, covered, wallTime - covered, average, min, max, stdDev, cv);

            panel.Clear();
            panel.DisplayStats();
            panel.SetBusyState(false);
        }
    }
}
