/*
 * Holds metric descriptions and per-object metric values for playback. MetricValue keeps a
 * fixed-length sorted array of samples whose length comes from SamplesToStore, reporting the mean
 * of its two middle entries as the median and the ends as minimum and maximum; AddSample inserts
 * into it in order, with early samples inserted several times. MetricValues groups MetricValue
 * objects under one metric ID, and MetricValueSet holds one MetricValues per metric for a list of
 * measured elements. The static helpers combine MetricValue objects by summing or averaging their
 * median, minimum and maximum.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Windows.Forms;

using DBCommon;
using GT;

namespace Database.Playback
{

    public class Metrics
    {
        public class MetricInfo : IComparable<MetricInfo>
        {
            public MetricInfo(ID id, string uri, string name, string description, string units, string metricGroup, string category, GT_METRIC_TYPE type)
            {
                m_id = id;
                m_uri = uri;
                m_name = name;
                m_description = description;
                m_units = units;
                m_metricGroup = metricGroup;
                m_category = category;
                m_type = type;
            }

            public ID Id
            {
                get { return m_id; }
            }
            public string Name
            {
                get { return m_name; }
            }
            public string Uri
            {
                get { return m_uri; }
            }
            public string Description
            {
                get { return m_description; }
            }
            public string Units
            {
                get { return m_units; }
            }
            public string MetricGroup
            {
                get { return m_metricGroup; }
            }
            public string Category
            {
                get { return m_category; }
            }
            public GT_METRIC_TYPE Type
            {
                get { return m_type; }
            }
            /// <summary>
            /// Orders by name with string.CompareTo, a culture-sensitive comparison, so sorted
            /// lists of MetricInfo are alphabetical by name.
            /// </summary>
            public int CompareTo(MetricInfo mi)
            {
                return m_name.CompareTo(mi.m_name);
            }

            private ID m_id;
            private string m_uri;
            private string m_name;
            private string m_description;
            private string m_units;
            private string m_metricGroup;
            private string m_category;
            private GT_METRIC_TYPE m_type;
        }
    }
}

namespace Database.Playback
{
    /// <summary>
    /// This is the simplest top-level aggregation of values for a metric
    /// across many objects.
    /// </summary>
    public class MetricValue
    {
        public MetricValue() { }
        public MetricValue(double val)
        {
            AddSample(val);
        }
        /// <summary>
        /// Fills the array with val, then puts min and max at the ends and counts three samples;
        /// with four slots, (3, 1, 9) gives [1, 3, 3, 9]. A min above val or a max below it fails
        /// IntegrityCheck on the next AddSample.
        /// </summary>
        public MetricValue(double val, double min, double max)
        {
            AddSample(val);
            m_samples[0] = min;
            m_samples[m_samples.Length -1] = max;
            m_count = 3;
        }
        /// <summary>
        /// Copies the samples and count; a source with no samples gives an empty value.
        /// </summary>
        public MetricValue(MetricValue mv)
        {
            if (mv.m_samples != null)
            {
                m_samples = (double[])mv.m_samples.Clone();
                m_count = mv.m_count;
            }
        }

        #region Datacontact Feeders
        /// <summary>
        /// The median of the stored samples
        /// </summary>
        public double value
        {
            get
            {
                if (m_samples == null) return 0;
                // Throws when SamplesToStore is odd; for an even length the two middle entries are
                // averaged, so [1, 1, 5, 5] gives 3.
                if ((SamplesToStore % 2) != 0)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.GMERROR_CORRUPT_METRIC, MANAGED_RETURN.GMRETURN_INTERNAL_ERROR, "Number of samples is odd");
                }
                int start = (m_samples.Length / 2) - 1;
                Double dsum = m_samples[start] + m_samples[start + 1];
                dsum *= .5;
                return dsum;
            }
        }
        /// <summary>
        /// The minimum sample tracked by the system
        /// </summary>
        public double min
        {
            get
            {
                if (m_samples == null) return 0;
                return m_samples[0];
            }
        }
        /// <summary>
        /// the maximum sample tracked
        /// </summary>
        public double max
        {
            get
            {
                if (m_samples == null) return 0;
                return m_samples[m_samples.Length - 1];
            }
        }
        /// <summary>
        /// The number of samples added
        /// </summary>
        public int sampleCount
        {
            get
            {
                return m_count;
            }
        }
        #endregion

        /// <summary>
        /// Zero means unset, and the getter then loads the value from
        /// FrameDB.MrsCutie.m_mmSamplesToStore. It fixes the array length at the first AddSample;
        /// changing it later does not resize the array.
        /// </summary>
        int m_samplesToStore;
        // sample count storage
        public int SamplesToStore
        {
            get
            {
                if (m_samplesToStore==0)
                    m_samplesToStore = (int)FrameDB.MrsCutie.m_mmSamplesToStore;
                return m_samplesToStore;
            }
            set
            {
                m_samplesToStore = value;
            }
        }

        /// <summary>
        /// Basic drop-in aggregation mechanism.  New values will be shifted into place into an ordered set.
        /// </summary>
        /// <param name="val">next value to be added</param>
        public void AddSample(double val)
        {
            // The first sample fills every slot, so the median, minimum and maximum all equal it.
            if (m_samples == null)
            {
                m_samples = new Double[SamplesToStore];
                for (int execLoop = 0; execLoop < m_samples.Length; ++execLoop)
                {
                    m_samples[execLoop] = val;
                }
                m_count = 1;
                return;
            }

            // Early samples are inserted several times: with 16 slots the second sample goes in 8
            // times, the third 4, the fourth 2, and every later one once. The count < 32 guard
            // keeps the shift from wrapping, since C# masks int shift amounts to five bits.
            int step = (m_count < 32) ? (m_samples.Length >> m_count) : 0;
            if (step == 0)
                step = 1;

            // Example with four slots after 5: adding 1 runs twice, giving [1, 5, 5, 5] then [1,
            // 1, 5, 5].
            for (int loop = 0; loop < step; ++loop)
            {
                IntegrityCheck();

                int half = m_samples.Length / 2;

                int position = 0;
                bool bDecided = false;
                bool bUp = true;

                bDecided = false;
                // Looks in the lower half for the first entry above val; inserting there shifts
                // the higher entries up and drops the last one.
                for (position = 0; position < half; ++position)
                {
                    if (val < m_samples[position])
                    {
                        bDecided = true;
                        bUp = true;
                        break;
                    }
                }

                if (!bDecided)
                {
                    // Otherwise looks down the upper half for the first entry below val; inserting
                    // there shifts the lower entries down and drops the first one.
                    for (position = m_samples.Length - 1; position >= half; --position)
                    {

                        if (val > m_samples[position])
                        {
                            bDecided = true;
                            bUp = false;
                            break;
                        }
                    }
                }

                // val lies between the two halves, so it goes just above or just below the middle
                // depending on the current median.
                if (!bDecided)
                {
                    double dInternalValue = value;

                    if (val < dInternalValue)
                    {
                        position = half;
                        bUp = true;
                    }
                    else
                    {
                        position = half - 1;
                        bUp = false;
                    }
                }

                if (bUp)
                {
                    for (int moveUp = m_samples.Length - 1; moveUp > position; --moveUp)
                    {
                        m_samples[moveUp] = m_samples[moveUp - 1];
                    }
                    m_samples[position] = val;
                }
                else
                {
                    for (int moveDown = 0; moveDown < position; ++moveDown)
                    {
                        m_samples[moveDown] = m_samples[moveDown + 1];
                    }
                    m_samples[position] = val;
                }

                IntegrityCheck();
            }
            m_count += 1;
        } // AddSample

        /// <summary>
        /// Throws if the samples are not in ascending order; AddSample runs it before and after
        /// each insertion.
        /// </summary>
        void IntegrityCheck()
        {
            for (int execLoop = 0; execLoop < m_samples.Length - 1; ++execLoop)
            {
                if (m_samples[execLoop] > m_samples[execLoop + 1])
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.GMERROR_CORRUPT_METRIC, MANAGED_RETURN.GMRETURN_INTERNAL_ERROR, "Casey is sad.");
                }
            }
        }

        /// <summary>
        /// For compatibility with the advanced metrics merging.
        /// </summary>
        /// <param name="src"></param>
        public void AddSamples(MetricValue src)
        {
            // Adds the source's median once, then raises the count by the source's sample count in
            // total: 3 samples plus a source of 5 gives 8.
            double dVal = src.value;
            AddSample(dVal);
            m_count += (src.m_count - 1);
        }

        /// <summary>
        /// Finds the average of an incoming list of metrics.
        /// </summary>
        /// <param name="metrics"></param>
        /// <returns></returns>
        public static MetricValue AverageMetrics(List<MetricValue> metrics)
        {
            // Scales every stored sample of the summed value by 1/Count, so median, minimum and
            // maximum become averages.
            MetricValue ret = SumMetrics(metrics);
            double dNorm = 1.0 / metrics.Count;
            for (int execLoop = 0; execLoop < ret.m_samples.Length; ++execLoop)
            {
                ret.m_samples[execLoop] *= dNorm;
            }
            return ret;
        }
        /// <summary>
        /// Adds an incoming list of metrics.
        /// </summary>
        /// <param name="metrics"></param>
        /// <returns></returns>
        public static MetricValue SumMetrics(List<MetricValue> metrics)
        {
            // Sums medians, minima and maxima separately; an empty list gives a value with all
            // three at 0.
            double sum = 0.0f;
            double min = 0.0f;
            double max = 0.0f;

            foreach (MetricValue metric in metrics)
            {
                sum += metric.value;
                min += metric.min;
                max += metric.max;
            }

            MetricValue ret = new MetricValue(sum, min, max);
            return ret;
        }

        /// <summary>
        /// Computed a weighted average of an incoming list of metrics.
        /// </summary>
        /// <param name="metrics"></param>
        /// <param name="weights"></param>
        /// <returns></returns>
        public static MetricValue AverageMetrics(List<MetricValue> metrics, List<double> weights)
        {
            // Weights are used as given, not divided by their total: medians 2 and 4 with weights
            // 0.25 and 0.75 give 3.5.
            if (metrics.Count != weights.Count)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.GMERROR_CORRUPT_METRIC, MANAGED_RETURN.GMRETURN_INTERNAL_ERROR, "Mismatch between metric and weight counts");
            }

            double sum = 0.0f;
            double min = 0.0f;
            double max = 0.0f;

            for (int execLoop = 0, count = metrics.Count; execLoop < count; ++execLoop)
            {
                double dWeight = weights[execLoop];
                sum += metrics[execLoop].value * dWeight;
                min += metrics[execLoop].min * dWeight;
                max += metrics[execLoop].max * dWeight;
            }

            MetricValue ret = new MetricValue(sum, min, max);
            return ret;
        }

        // internal data for average computations.
        private Double[] m_samples;
        // count storage
        private int m_count;
    }

    public class MetricValues
    {
        public MetricValues(ID metricID)
        {
            m_metric = metricID;
        }

        public void AddValue(double value)
        {
            // Each plain value becomes its own MetricValue holding one sample.
            MetricValue smVal = new MetricValue(value);
            m_values.Add(smVal);
        }

        public void AddValue(MetricValue mv)
        {
            m_values.Add(mv);
        }

        public ID MetricID
        {
            get { return m_metric; }
        }

        public List<MetricValue> Values
        {
            get { return m_values; }
        }

        /// <summary>
        /// Size in bytes of an unsigned 64-bit value, 8.
        /// </summary>
        public static uint GetValueTypeSize()
        {
            return sizeof(ulong);
        }

        readonly private ID m_metric;
        private List<MetricValue> m_values = new List<MetricValue>();
    }

    /// <summary>
    /// An object to hold up all metrics against one object as ordered by m_whatGotMeasured.
    /// </summary>
    public class MetricValueSet
    {
        /// <summary>
        /// elements lists what was measured; with a null metrics list no MetricValues are created
        /// and ValueList is null.
        /// </summary>
        public MetricValueSet(List<ID> elements, List<ID> metrics, VERSION version)
        {
            m_whatGotMeasured = elements;
            m_version = version;

            if (metrics != null)
            {
                m_metricValues = new List<MetricValues>(metrics.Count);
                foreach (ID metric in metrics)
                {
                    m_metricValues.Add(new MetricValues(metric));
                }
            }
        }

        public List<ID> IDs
        {
            get { return m_whatGotMeasured; }
        }

        public List<ID> Metrics
        {
            get
            {
                // Builds a new list on each call, in the order the metrics were given.
                List<ID> retVal = new List<ID>(m_metricValues.Count);

                foreach (MetricValues mv in m_metricValues)
                {
                    retVal.Add(mv.MetricID);
                }

                return retVal;
            }
        }

        public List<MetricValues> ValueList
        {
            get { return m_metricValues; }
        }

        private List<MetricValues> m_metricValues;
        readonly private List<ID> m_whatGotMeasured;
        readonly private VERSION m_version;

        public VERSION Version
        {
            get { return m_version; }
        }
    }
}
