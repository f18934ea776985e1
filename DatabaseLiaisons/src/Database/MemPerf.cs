/*
 * Optional timing and managed-memory tracer that also carries a bit mask of disabled components.
 * Start records a baseline time and heap size. Each SnapShot prints the change since that baseline
 * and then moves the baseline forward, so consecutive snapshots report per-step costs.
 */
using System;
using System.Diagnostics;
using DBCommon;
using Database;

namespace Database
{
    public class MemPerf
    {
        public enum DisabledComponents
        {
            WORKING_VIEW    = 0x00000001,
            SOLVERS         = 0x00000002,
            ERG_GRID        = 0x00000004,
            SHADER_TAB      = 0x00000008,
            APILOG_TAB      = 0x00000010,
            EXPERIMENTS_TAB = 0x00000020,
            STATE_TAB       = 0x00000040,
            PROFILER_TAB    = 0x00000080,
        }

        /* PRIVATE VARIABLES */
        private bool m_bEnabled;
        private bool m_bflush;
        private Stopwatch m_sw;
        private Int32 m_disable_mask;

        /// <summary>
        /// Leaves m_bEnabled false, so Start yields zeros and SnapShot prints nothing.
        /// </summary>
        public MemPerf()
        {
        }

        public MemPerf(bool flush, UInt32 disable_mask)
        {
            m_bEnabled = true;
            m_bflush = flush;
            m_sw = new Stopwatch();
            m_sw.Start();
            m_disable_mask = (Int32)disable_mask;
        }

        public void Start(out Int64 t, out Int64 m)
        {
            if (!m_bEnabled)
            {
                t = m = 0;
                return;
            }

            t = m_sw.ElapsedMilliseconds;
            // When m_bflush is true, GC.GetTotalMemory runs a collection before measuring.
            m = GC.GetTotalMemory(m_bflush);
        }

        public void SnapShot(String s, ref Int64 t, ref Int64 m)
        {
            if (!m_bEnabled)
                return;

            Int64 mnew = GC.GetTotalMemory(m_bflush);
            Int64 tnew = m_sw.ElapsedMilliseconds;

            // The memory change is divided by 1,000,000 using integer division, so a rise of
            // 2,500,000 bytes prints as 2.
            Console.WriteLine("MemPerf - {0,7:N0}ms {1,4:N0}MB for {2}", tnew - t, (mnew - m) / 1000000, s);
            t = tnew;
            m = mnew;
        }

        public Int32 D
        {
            get{ return m_disable_mask; }
        }

        public Boolean ComponentDisabled(Int32 mask)
        {
            // True when any bit of mask is set in D. For example, with D = 0x9 (WORKING_VIEW and
            // SHADER_TAB), ComponentDisabled(0x8) is true and ComponentDisabled(0x2) is false.
            return !((D & mask) == 0);
        }

        public Boolean Enabled
        {
            get{ return m_bEnabled; }
        }
    }
}
