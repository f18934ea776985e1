/*
 * Wraps completion callbacks so callers can be told when work ends. ReplyOnlyCallbackHandler
 * passes no data. Metric handlers must implement Complete, which receives a MetricValueSet, and
 * may override IncrementalComplete, which does nothing by default. PlaybackCallbackHandler simply
 * forwards the set to its delegate.
 */
using System.Collections.Generic;

using Database;
using Database.CallbackHandlers;
using Database.Liaisons;
using Database.Playback;
using DBCommon;

namespace Database.CallbackHandlers
{
    public class ReplyOnlyCallbackHandler
    {
        private VoidCallback m_callback;

        public ReplyOnlyCallbackHandler(VoidCallback callback)
        {
            m_callback = callback;
        }

        public void Complete()
        {
            // No null check is made here, so a null delegate throws when Complete is called.
            m_callback();
        }
    }

    public abstract class MetricValueSetCallbackHandler
    {
        protected MetricCallback m_callback;

        public MetricValueSetCallbackHandler(MetricCallback callback)
        {
            m_callback = callback;
        }

        public abstract void Complete(MetricValueSet mvs);

        /// <summary>
        /// Partial results are dropped unless a subclass overrides this.
        /// </summary>
        virtual public void IncrementalComplete(MetricValueSet mvs, MetricValueSet mvsNewlyReady, HashSet<ID> metricsToComplete)
        {
        }
    }

    public class PlaybackCallbackHandler : MetricValueSetCallbackHandler
    {
        public PlaybackCallbackHandler(MetricCallback callback) : base(callback)
        {
        }

        public override void Complete(MetricValueSet mvs)
        {
            m_callback(mvs);
        }
    }
}
