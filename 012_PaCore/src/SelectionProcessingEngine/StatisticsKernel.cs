using System;
using System.Collections.Generic;
using System.Linq;
using PaCore.DataBase;
using PaCore.PaObjectModel;

namespace PaCore.SelectionProcessingEngine
{
    /// <summary>
    /// Statistics of the selected top-level tasks and queue tasks for the StatisticsPanel: count,
    /// wall time (first start to last end), parallelized traced time (time covered by at least one
    /// task) and untraced time (the rest of the wall time), serialized traced time (the durations,
    /// end minus start, added up) and untraced time (the wall time they leave), utilization (the
    /// covered share of the wall time), the average, extremes, deviation and variation of the
    /// durations, and the same for the active (running) time the trace recorded for the tasks.
    /// </summary>
    class StatisticsKernel : SelectionProcessingKernel
    {
        internal struct Interval
        {
            public double Start;
            public double End;
            public double Duration;
            public double Active;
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
            Interval interval = new Interval { Start = in_Addendum.StartTime, End = in_Addendum.EndTime,
                Duration = in_Addendum.EndTime - in_Addendum.StartTime, Active = in_Addendum.Duration };
            if (in_Key.OBJECT_TYPE == dbTypeConverter.PaType2DbType(PaObjectType.Task) && in_Key.SUBTASK_DEPTH == 0)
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
            wallTime = covered = 0;
            if (count > 0)
            {
                wallTime = in_Intervals.Max(i => i.End) - in_Intervals.Min(i => i.Start);
                covered = CoveredTime(in_Intervals);
            }
            Spread(in_Intervals.Select(i => i.Duration).ToList(), out serialized, out average, out min, out max, out stdDev, out cv);
        }

        /// <summary>Sum, mean, extremes, standard deviation and coefficient of variation (as fractions).</summary>
        internal static void Spread(List<double> in_Values, out double sum, out double average, out double min, out double max, out double stdDev, out double cv)
        {
            sum = average = min = max = stdDev = cv = 0;
            if (in_Values.Count == 0)
                return;
            sum = in_Values.Sum();
            average = sum / in_Values.Count;
            min = in_Values.Min();
            max = in_Values.Max();
            double mean = average;
            stdDev = Math.Sqrt(in_Values.Sum(v => (v - mean) * (v - mean)) / in_Values.Count);
            cv = average > 0 ? stdDev / average : 0;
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
                wallTime > 0 ? covered / wallTime : 0, average, min, max, stdDev, cv);
            double totalActive, averageActive, minActive, maxActive, stdDevActive, cvActive;
            Spread(m_Tasks.Select(i => i.Active).ToList(), out totalActive, out averageActive, out minActive, out maxActive, out stdDevActive, out cvActive);
            panel.AddTopLevelTaskActiveData(totalActive, serialized > 0 ? totalActive / serialized : 0, minActive, maxActive, stdDevActive, cvActive);

            Summarize(m_QueueTasks, out count, out wallTime, out covered, out serialized, out average, out min, out max, out stdDev, out cv);
            panel.AddQueueTaskData(count, wallTime, covered, wallTime - covered, average, min, max, stdDev, cv);

            panel.Clear();
            panel.DisplayStats();
            panel.SetBusyState(false);
        }
    }
}
