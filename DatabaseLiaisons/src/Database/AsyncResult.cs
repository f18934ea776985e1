using System;
using System.Collections.Generic;
using System.Linq;
using DBCommon;
using Database.Playback;

namespace Database
{
    /// <summary>
    /// Provide a quick mechanism for patching
    /// error code from native to managed context.
    /// </summary>
    public struct ERROR_CODE
    {
        /// <summary>
        /// Wraps a native error code so it converts implicitly to and from int.
        /// </summary>
        private int value;
        public static implicit operator int(ERROR_CODE ec)
        {
            return ec.value;
        }
        public static implicit operator ERROR_CODE(int value)
        {
            ERROR_CODE ec = new ERROR_CODE();
            ec.value = value;
            return ec;
        }
    }

    /// <summary>
    /// A non-blocking response, used in place of a return value in some cases.
    /// </summary>
    public abstract class AsyncResult
    {
        public ERROR_CODE m_statusCall = 0;    // communication with callee
        public ERROR_CODE m_statusReply = 0;   // communication from callee
        public Database.IO.Request Request;                 // for progress reporting

        protected object m_lock = new object();
        protected uint m_totalSize;
        protected uint m_amountCompleted;
        private UpdateProgressCallback m_updateProgressCallback;
        protected bool m_done = false;
        protected bool m_cancelled = false;
        protected GT.ManagedException m_ex = null;

        protected AsyncResult() { }

        /// <summary>
        /// Mark this result as complete.
        /// </summary>
        public void Complete()
        {
            // The done flag is read and set in one lock, so HandleComplete runs at most once even
            // when several threads call Complete.
            bool already_done;

            lock (m_lock)
            {
                already_done = m_done;
                m_done = true;
            }

            // Handlers run outside the lock, so they may call back into this object without
            // deadlocking.
            if (!already_done)
                HandleComplete();
        }

        /// <summary>
        /// Mark this result as (partially) complete, so we can do asynchronous updates.
        /// </summary>
        public void IncrementalArrival(ID id)
        {
            bool already_done;

            // Arrivals after completion or cancellation are dropped.
            lock (m_lock)
            {
                already_done = m_done;
            }

            if (!already_done)
                HandleIncrementalArrival(id);
        }

        /// <summary>
        /// Determine if this result has returned yet.
        /// </summary>
        public bool Done { get { return m_done; } }

        /// <summary>
        /// Cancel this request in particular.
        /// </summary>
        public void Cancel()
        {
            bool already_done, already_cancelled;

            lock (m_lock)
            {
                already_done = m_done;
                already_cancelled = m_cancelled;
                // Cancel also marks the result done, so a later Complete does not run
                // HandleComplete.
                m_done = true;
                m_cancelled = true;
            }

            // HandleCancel runs only when the result was not already done; alreadyCancelled is
            // always false when it is reached, because a cancel also sets done.
            if (!already_done)
                HandleCancel(already_cancelled);
        }

        /// <summary>
        /// Determine if this result has been cancelled.
        /// </summary>
        public virtual bool IsCancelled()
        {
            return m_cancelled;
        }


        public uint AmountCompleted
        {
            get
            {
                uint retval;
                lock (m_lock)
                {
                    retval = m_amountCompleted;
                }
                return retval;
            }
        }

        public uint TotalSize
        {
            get
            {
                // Set once at construction and read without the lock.
                return m_totalSize;
            }
        }

        public UpdateProgressCallback UpdateProgressCallback
        {
            get
            {
                return m_updateProgressCallback;
            }
            set
            {
                m_updateProgressCallback = value;
            }
        }

        protected abstract void HandleComplete();
        protected virtual void HandleIncrementalArrival(ID id)
        {
            /* default behavior: do nothing */
        }
        protected abstract void HandleCancel(bool alreadyCancelled);
    }

    /// <summary>
    /// A non-blocking response, used mostly in GET requests.
    /// </summary>
    public class ElementResult : AsyncResult
    {
        private Dictionary<ID, uint> m_amountCompleteds = null;
        private Dictionary<ID, bool> m_uniqueIdList = null;
        private int m_numUniquePresent = 0;
        private readonly List<ID> m_ids;
        private readonly CallbackHandlers.ElementCallbackHandler m_handler;

        /// <summary>
        /// Constructor for the response to a get request from disk.
        /// </summary>
        /// <param name="ids">Ids we are using to service this request</param>
        /// <param name="handler">A handler for communication results to the user</param>
        public ElementResult(List<ID> ids, CallbackHandlers.ElementCallbackHandler handler)
        {
            m_ids = ids;
            m_handler = handler;

            // An empty ID list completes at once, and the handler's Complete gets the empty list;
            // the dictionaries stay null, so MarkIdAsComplete or UpdateProgress would then throw.
            if (ids.Count == 0)
            {
                // user is requesting responses for no IDs.  Code frequently calls us that way.
                // as an optimization, we can just get out now.
                Complete();
                return;
            }

            m_amountCompleteds = new Dictionary<ID, uint>(ids.Count);
            m_uniqueIdList = new Dictionary<ID, bool>(ids.Count);
            m_totalSize = 0;
            for (int i = 0; i < ids.Count; i++)
            {
                ID id = ids[i];
                // Duplicate IDs are counted once, both in the total size and in the unique count
                // needed to finish. Example: ids {5, 7, 5} with sizes 10 and 20 give a total of 30
                // and two unique IDs.
                if (m_uniqueIdList.ContainsKey(id) == false)
                {
                    uint size = FrameDB.MrsCutie.GetElementSize(id);
                    m_totalSize += size;

                    m_uniqueIdList.Add(id, true);
                }
            }
        }


        /// <summary>
        /// Inform this result that one of its IDs is ready.
        /// </summary>
        /// <param name="id">indicates a dependent ID</param>
        /// <returns>true if all is well though we may not be done; false if we register an error (what error is not clear)</returns>
        public bool MarkIdAsComplete(ID id)
        {
            if (m_uniqueIdList.ContainsKey(id) == false)
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.DATABASE_MANAGED_ERROR_CLASS,
                                                GT.MANAGED_RETURN.UNEXPECTED,
                                                "Result can not mark unrelated ID as complete.");
            }

            bool retval = false;

            // With no global database instance, nothing is recorded and false is returned.
            if (FrameDB.MrsCutie == null)
                return retval;

            uint completed = FrameDB.MrsCutie.GetElementSize(id);

            lock (m_lock)
            {
                uint known;
                bool ok = m_amountCompleteds.TryGetValue(id, out known);

                // Progress is replaced, not added, so the total counts each ID's size only once;
                // an ID already at full size is skipped.
                if (!ok || known < completed)
                {
                    m_amountCompleted -= known;
                    m_amountCompleted += completed;
                    m_amountCompleteds[id] = completed;
                    ++m_numUniquePresent;
                }

                // Completion is reached when every unique ID has arrived at full size.
                if (m_numUniquePresent == m_uniqueIdList.Count)
                {
                    retval = true;
                }
            }

            // We should never have more ids done than we have in our unique list.
            if (m_numUniquePresent > m_uniqueIdList.Count)
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.QUEUE_MANAGED_ERROR_CLASS,
                                                GT.MANAGED_RETURN.UNEXPECTED,
                                                "Number of Ids completed exceeds count of Ids in progress.");
            }

            IncrementalArrival(id);
            // Complete runs outside the lock and only once, because Complete guards against
            // repeats.
            if (retval)
                Complete();

            return retval;
        }

        protected override void HandleComplete()
        {
            // Completion forces the count to full, so a cancelled or short-circuited result looks
            // finished.
            if (m_uniqueIdList != null)
                m_numUniquePresent = m_uniqueIdList.Count;

            m_handler.Complete(m_ids);
        }

        protected override void HandleIncrementalArrival(ID id)
        {
            m_handler.IncrementalArrival(id);
        }

        /// <summary>
        /// Cancelling marks every ID complete at full size; because m_done is already set by then,
        /// those calls neither report arrivals nor finish the result.
        /// </summary>
        protected override void HandleCancel(bool alreadyCancelled)
        {
            if (!alreadyCancelled)
            {
                foreach (ID id in m_ids)
                {
                    MarkIdAsComplete(id);
                }
            }
        }

        /// <summary>
        /// Update the amount of work completed on a specified id for this result.
        /// </summary>
        /// <param name="id">the id</param>
        /// <param name="completed">amount of work completed on the id</param>
        public void UpdateProgress(ID id, uint completed)
        {
            uint known;
            bool ok;

            uint entrySize = FrameDB.MrsCutie.GetElementSize(id);

            lock (m_lock)
            {
                ok = m_amountCompleteds.TryGetValue(id, out known);
                // An ID counts as present only when its reported progress equals its full size; a
                // partial update replaces the earlier partial amount.
                if (!ok || known < entrySize)
                {
                    m_amountCompleted -= known;
                    m_amountCompleteds[id] = completed;
                    m_amountCompleted += completed;

                    if (completed == entrySize)
                    {
                        ++m_numUniquePresent; // number unique entries
                    }
                }
            }

            // Callback must not be called in lock.  Do this AFTER the lock block.
            if (this.UpdateProgressCallback != null)
            {
                // The totals are read after the lock is released, so they may include updates from
                // other threads made in between.
                this.UpdateProgressCallback(m_amountCompleted, m_totalSize);
            }
        }

        public List<ID> Ids
        {
            get { return m_ids; }
        }
    }

    /// <summary>
    /// A non-blocking response, used for operations on files.
    /// </summary>
    public class ReplyOnlyResult : AsyncResult
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="handler">A handler for communication results to the user</param>
        public ReplyOnlyResult(CallbackHandlers.ReplyOnlyCallbackHandler handler)
            : base()
        {
            m_handler = handler;
        }

        protected override void HandleComplete()
        {
            m_handler.Complete();
        }

        protected override void HandleCancel(bool alreadyCancelled)
        {
            
        }

        private readonly CallbackHandlers.ReplyOnlyCallbackHandler m_handler;
    }

    /// <summary>
    /// A non-blocking response, used to report performance counters.
    /// </summary>
    public class MetricsResult : AsyncResult
    {
        private readonly MetricValueSet m_mvs;
        private readonly CallbackHandlers.MetricValueSetCallbackHandler m_handler;

        /// <summary>
        /// Create a metrics result.
        /// </summary>
        /// <param name="mvs">the set of metric values from which to derive results</param>
        /// <param name="handler">a callbackhandler for communicating back to the dataset</param>
        public MetricsResult(MetricValueSet mvs, CallbackHandlers.MetricValueSetCallbackHandler handler) : base()
        {
            m_mvs = mvs;
            m_handler = handler;

            // The total is one value slot per (ID, metric) pair. Example: 4 IDs and 3 metrics with
            // an 8-byte value type give 96 bytes.
            m_totalSize = (uint)(mvs.IDs.Count * mvs.Metrics.Count) * MetricValues.GetValueTypeSize();
        }

        public MetricValueSet Mvs { get { return m_mvs; } }

        protected override void HandleComplete()
        {
            m_handler.Complete(m_mvs);
        }

        protected override void HandleCancel(bool alreadyCancelled)
        {
            if (!alreadyCancelled)
            {
                foreach (ID id in m_mvs.IDs)
                {
                    MarkErgIdAsComplete(id);
                }
            }
        }

        public bool MarkErgIdAsComplete(ID id)
        {
            lock (m_lock)
            {
                // Each erg adds one value slot per metric, so marking every ID complete brings the
                // count to m_totalSize.
                m_amountCompleted += (uint)Mvs.Metrics.Count * MetricValues.GetValueTypeSize();
            }
            return true;
        }

        /// <summary>
        /// Do our thing when we get new metrics for display.
        /// </summary>
        /// <param name="mvsNewlyReady">our updated range of metrics</param>
        /// <param name="metricsToComplete">which metrics are to be distinctly completed in this go</param>
        /// <returns>true if all is well, we're done; false if all is well, there's still work to be done; and (implied) undefined on error</returns>
        public bool MetricsComplete(MetricValueSet mvsNewlyReady, HashSet<ID> metricsToComplete)
        {
            lock (m_lock)
            {
                // Late results after cancellation or completion are dropped, and true is returned
                // so callers stop waiting.
                if (m_cancelled || m_done) return true;   // Cancellation?  We can just not do this, it doesn't matter
            }

            m_handler.IncrementalComplete(m_mvs, mvsNewlyReady, metricsToComplete);

            bool retval = true;

            // check to see if we're done
            lock (m_lock)
            {
                // Done only when every metric in the set has at least one value; setting m_done
                // directly skips HandleComplete, so m_handler.Complete is not called from here.
                foreach (MetricValues mv in m_mvs.ValueList)
                {
                    if (mv.Values.Count == 0)
                    {
                        retval = false;
                        break;
                    }

                }

                if (retval == true)
                {
                    m_done = true;
                }
            }

            return retval;
        }

    }

    /// <summary>
    /// A non-blocking response, used for PixelHistory.
    /// </summary>
    public class PixelHistoryResult : AsyncResult
    {
        public PixelHistoryResult(CallbackHandlers.PixelHistoryCallbackHandler handler) : base()
        {
            m_handler = handler;
        }

        /// <summary>
        /// Replaces any earlier results; HandleComplete hands over whatever was stored last, or
        /// empty lists if nothing was stored.
        /// </summary>
        public void WeGotSomeResults(List<ID> ergs, List<byte> colors, List<uint> counts, List<byte> rejectMasks)
        {
            m_ergsResult = ergs;
            m_colorsResult = colors;
            m_countsResult = counts;
            m_rejectMasksResult = rejectMasks;
        }

        protected override void HandleComplete()
        {
            m_handler.Complete(m_ergsResult, m_colorsResult, m_countsResult, m_rejectMasksResult);
        }

        protected override void HandleCancel(bool alreadyCancelled)
        {
            // If someone cancelled, ignore!
            
        }

        List<ID> m_ergsResult = new List<ID>();
        List<byte> m_colorsResult = new List<byte>();
        List<uint> m_countsResult = new List<uint>();
        List<byte> m_rejectMasksResult = new List<byte>();

        private readonly CallbackHandlers.PixelHistoryCallbackHandler m_handler;
    }

    public class ProfileResult : AsyncResult
    {
        public ProfileResult(CallbackHandlers.ProfileCallbackHandler handler, VoidCallback OnCancel)
        {
            m_handler = handler;
            m_onCancel = OnCancel;
        }

        public void WeGotSomeResults(ShaderProfile data)
        {
            m_data = data;
        }

        public void ProgressUpdated(float pct)
        {
            m_handler.UpdateProgress(pct);
        }

        protected override void HandleComplete()
        {
            m_handler.Complete(m_data);
        }

        protected override void HandleCancel(bool alreadyCancelled)
        {
            // If someone cancelled, ignore!
            if (!alreadyCancelled)
            {
                m_onCancel();
            }
        }

        ShaderProfile m_data = null;
        private readonly CallbackHandlers.ProfileCallbackHandler m_handler;
        private readonly VoidCallback m_onCancel;
    }
}
