/*
 * Turns times given in seconds into milliseconds, seconds or clock counts, using the trace
 * frequency for clocks. The format starts as Milliseconds and raises FormatChanged only on a real
 * change, so listeners can persist it.
 */
using System;

namespace PaCore.Utils
{
    public class TimeFormatter
    {
        /// <summary>
        /// Indexed by (int)format, so this order has to match the TimeFormat values.
        /// </summary>
        private static readonly string[] units = new string[] { "ms", "sec", "clks" };

        private TimeFormat format;
        private double frequency;

        public TimeFormat Format
        {
            get { return format; }
            set
            {
                if (format != value)
                {
                    format = value;
                    if (FormatChanged != null)
                    {
                        FormatChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        public string Unit
        {
            get { return units[(int)format]; }
        }

        public event EventHandler FormatChanged;

        public TimeFormatter(double frequency)
        {
            this.frequency = frequency;
            this.format = TimeFormat.Milliseconds;
        }

        public string ToString(double time)
        {
            return ToString(time, this.format);
        }

        public string ToString(double time, TimeFormat format)
        {
            double t;

            // The input is in seconds: 0.0025 becomes 2.5 in ms, stays 0.0025 in sec, or becomes
            // 2,500,000 clks at 1e9 Hz. Any other format value throws ArgumentException.
            switch (format)
            {
                case TimeFormat.Milliseconds: t = time * 1e3; return Helpers.FormatMS(t);
                case TimeFormat.Seconds: t = time; return Helpers.FormatSeconds(t);
                case TimeFormat.Clocks: t = time * frequency; return Helpers.FormatClocks(t);
                default: throw new ArgumentException(format.ToString());
            }
        }

        public string ToStringWithUnit(double time)
        {
            return ToStringWithUnit(time, this.format);
        }

        public string ToStringWithUnit(double time, TimeFormat format)
        {
            // The unit follows the passed format, so the suffix matches the number.
            return ToString(time, format) + " " + units[(int)format];
        }
    }
}
