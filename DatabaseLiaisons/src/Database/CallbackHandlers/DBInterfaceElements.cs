using System;
using System.Collections.Generic;
using DBCommon;
using Database.Playback;

using System.Windows.Forms;

namespace Database.CallbackHandlers
{
    //// ======================================================
    //// ***************** METRICS CALLBACKS ****************
    //// ======================================================
    public class MetricsCallbackHandler : MetricValueSetCallbackHandler
    {
        /// <summary>
        /// When true, finished sets are filled in as erg metrics, otherwise as region metrics; the
        /// choice is fixed for the life of the handler.
        /// </summary>
        private bool m_ergRequest;

        public MetricsCallbackHandler(MetricCallback callback, bool ergRequest)
            : base(callback)
        {
            m_ergRequest = ergRequest;
        }

        /// <summary>
        /// Report the completed MetricSet
        /// (perhaps there are more values than we initially knew about).
        /// </summary>
        /// <param name="mvs"></param>
        public override void Complete(MetricValueSet mvs)
        {
            // ORIGINAL and MODIFIED sets are passed to the caller only if the fill-up step reports
            // success; any other version goes straight through.
            bool doIt = false;
            // for temporal query and region status, the final results are the same except for the Linker and
            // we can do the work here
            if (mvs.Version == VERSION.ORIGINAL || mvs.Version == VERSION.MODIFIED)
            {
                if (m_ergRequest)
                    doIt = FrameDB.MrsCutie.FillUpThoseErgMetricsPlease(mvs);
                else
                    doIt = FrameDB.MrsCutie.FillUpThoseRegionMetricsPlease(mvs);
            }
            else
                doIt = true;

            if (doIt)
                m_callback.Invoke(mvs);
        }

        public override void IncrementalComplete(MetricValueSet mvs, MetricValueSet mvsNewlyReady, HashSet<DBCommon.ID> metricsToComplete)
        {
            MetricValueSet mvsToComplete = null;

            // Locked on the callback so that two incremental arrivals cannot patch the same
            // ValueList at the same time.
            lock (m_callback)
            {
                // for temporal query and region status, the final results are the same except for the Linker and
                // we can do the work here
                if (mvs.Version == VERSION.ORIGINAL || mvs.Version == VERSION.MODIFIED)
                {
                    if (metricsToComplete != null)
                    {
                        // the completed set is passed in here
                        List<ID> completedIds = new List<ID>(metricsToComplete);
                        // When the caller names the completed metrics, they are used as they stand
                        // and the scan below is skipped.
                        mvsToComplete = new MetricValueSet(mvs.IDs, completedIds, mvs.Version);
                    }
                    else
                    {
                        // we need to look through the mvs and figure out which values are complete
                        List<ID> completedIds = new List<ID>();
                        int idx;
                        foreach (MetricValues metrics in mvs.ValueList)
                        {
                            // Only metrics that had no values yet are checked; one that already
                            // has values is never counted as newly complete.
                            if (metrics.Values.Count == 0)
                            {
                                // we don't know the state of this one yet
                                // see if it is in the new list
                                idx = mvsNewlyReady.Metrics.FindIndex(delegate (ID readyId){ return readyId == metrics.MetricID; });
                                // A metric in the ready set may still have come back with no
                                // values, so it counts only when at least one value arrived.
                                if (idx >= 0)
                                {
                                    // okay - see if the value actually came over.  It is possible that it was not available
                                    if (mvsNewlyReady.ValueList[idx].Values.Count > 0)
                                    {
                                        // we have good results for a metric that previously had no results
                                        completedIds.Add(metrics.MetricID);
                                    }
                                }
                            }
                        }
                        // With nothing newly complete, mvsToComplete stays null, so neither the
                        // merge nor Complete runs.
                        if (completedIds.Count > 0)
                            mvsToComplete = new MetricValueSet(mvs.IDs, completedIds, mvs.Version);
                    }
                }
                else
                {
                    // these metrics don't require post processing.  The completed set is the same as the ready set
                    mvsToComplete = mvsNewlyReady;
                }

                if (mvsToComplete != null)
                {
                    // An empty ValueList is padded with one null per metric so the indexed writes
                    // below stay in range; any slot with no match stays null.
                    if (mvs.ValueList.Count == 0)
                    {
                        // the metric values were all marked as incomplete - now we need to build a set so that we can replace all items
                        for (int i = 0; i < mvs.Metrics.Count; i++)
                            mvs.ValueList.Add(null);
                    }

                    // find the new metric values and install them in the original
                    int pos;
                    for (int i = 0; i < mvs.Metrics.Count; i++)
                    {
                        // Matching is by metric ID, not by position, because the completed set can
                        // be a subset in another order.
                        pos = mvsToComplete.Metrics.FindIndex(delegate (ID id) { return id == mvs.Metrics[i]; });
                        if (pos >= 0)
                            mvs.ValueList[i] = mvsToComplete.ValueList[pos];
                    }
                }
            }

            // Called outside the lock, so the fill-up and the user callback do not run while the
            // lock is held.
            if (mvsToComplete != null)
                Complete(mvsToComplete);
        }
    }


    // ======================================================
    // ****************** ELEMENT CALLBACKS ****************
    // ======================================================
    public class VoidCallbackHandler : ElementCallbackHandler
    {
        private readonly VoidCallback m_callback;

        public VoidCallbackHandler(VoidCallback callback)
        {
            m_callback = callback;
        }

        public override void Complete(List<ID> ids)
        {
            m_callback.Invoke();
        }
    }


    public class IDsCallbackHandler : ElementCallbackHandler
    {
        private readonly IDsCallback m_callback;

        public IDsCallbackHandler(IDsCallback callback)
        {
            m_callback = callback;
        }

        public override void Complete(List<ID> ids)
        {
            m_callback.Invoke(ids);
        }
    }


    public class ElementsCallbackHandler : ElementCallbackHandler
    {
        private readonly ElementsCallback m_callback;

        public ElementsCallbackHandler(ElementsCallback callback)
        {
            m_callback = callback;
        }

        public override void Complete(List<ID> ids)
        {
            List<Database.Elements.Element> elements = FrameDB.MrsCutie.BuildRequestedElementList(ids);
            m_callback.Invoke(elements);
        }
    }

    public class RegionsCallbackHandler : ElementCallbackHandler
    {
        private readonly RegionsCallback m_callback;

        public RegionsCallbackHandler(RegionsCallback callback)
        {
            m_callback = callback;
        }

        public override void Complete(List<ID> ids)
        {
            List<Database.Elements.Region> regions = FrameDB.MrsCutie.BuildRequestedRegionList(ids);
            m_callback.Invoke(regions);
        }
    }

    public class MarkersCallbackHandler : ElementCallbackHandler
    {
        private readonly MarkersCallback m_callback;

        public MarkersCallbackHandler(MarkersCallback callback)
        {
            m_callback = callback;
        }

        public override void Complete(List<ID> ids)
        {
            List<Database.Elements.Marker> markers = FrameDB.MrsCutie.BuildRequestedMarkerList(ids);
            m_callback.Invoke(markers);
        }
    }

    public class LogEntriesCallbackHandler : ElementCallbackHandler
    {
        private readonly LogEntriesCallback m_callback;

        public LogEntriesCallbackHandler(LogEntriesCallback callback)
        {
            m_callback = callback;
        }

        public override void Complete(List<ID> ids)
        {
            List<Database.Elements.LogEntry> entries = FrameDB.MrsCutie.BuildRequestedLogEntryList(ids);
            m_callback.Invoke(entries);
        }
    }

    public class ResourcesCallbackHandler : ElementCallbackHandler
    {
        private readonly ResourcesCallback m_callback;

        public ResourcesCallbackHandler(ResourcesCallback callback)
        {
            m_callback = callback;
        }

        public override void Complete(List<ID> ids)
        {
            List<Database.Elements.Resource> resources = FrameDB.MrsCutie.BuildRequestedResourceList(ids);
            m_callback.Invoke(resources);
        }
    }

    public class DataBlocksCallbackHandler : ElementCallbackHandler
    {
        private readonly DataBlocksCallback m_callback;

        public DataBlocksCallbackHandler(DataBlocksCallback callback)
        {
            m_callback = callback;
        }

        public override void Complete(List<ID> ids)
        {
            List<Database.Elements.DataBlock> datablocks = FrameDB.MrsCutie.BuildRequestedDataBlockList(ids);
            m_callback.Invoke(datablocks);
        }
    }

    public class DataBlocksWithIncrementalNotificationCallbackHandler : DataBlocksCallbackHandler
    {
        private readonly DataBlocksCallback m_incrementalCallback;

        public DataBlocksWithIncrementalNotificationCallbackHandler(DataBlocksCallback callback, DataBlocksCallback incrementalCallback) 
            : base(callback)
        {
            m_incrementalCallback = incrementalCallback;
        }

        /// <summary>
        /// Each data block is reported alone as it arrives, through the incremental callback; the
        /// base callback still gets the whole list from Complete.
        /// </summary>
        public override void IncrementalArrival(ID id)
        {
            List<ID> ids = new List<ID>(1);
            ids.Add(id);
            List<Database.Elements.DataBlock> datablocks = FrameDB.MrsCutie.BuildRequestedDataBlockList(ids);
            m_incrementalCallback.Invoke(datablocks);
        }
    }

    public class SynchronizationCallbackHandler : ElementCallbackHandler
    {
        private VoidCallback m_callback;

        public SynchronizationCallbackHandler(VoidCallback callback)
        {
            m_callback = callback;
        }

        public override void Complete(List<ID> ids)
        {
            m_callback.Invoke();
        }
    }


    public class PixelHistoryCallbackHandler
    {
        private readonly PixelHistoryCallback m_callback;

        public PixelHistoryCallbackHandler(PixelHistoryCallback callback)
        {
            m_callback = callback;
        }

        public void Complete(List<ID> ergs, List<byte> colors, List<uint> counts, List<byte> rejectMasks)
        {
            m_callback.Invoke(ergs, colors, counts, rejectMasks);
        }
    }

    public class ProfileCallbackHandler
    {
        private readonly ProfileCallback m_resultsCallback;
        private readonly UpdateProgressCallback m_progressCallback;

        public ProfileCallbackHandler(ProfileCallback resultsCallback, UpdateProgressCallback progressCallback)
        {
            m_resultsCallback = resultsCallback;
            m_progressCallback = progressCallback;
        }

        public void Complete(Database.Playback.ShaderProfile profile)
        {
            m_resultsCallback.Invoke(profile);
        }

        public void UpdateProgress(float pct)
        {
            if (m_progressCallback != null)
            {
                // percentage is done as uint values
                const uint COUNT = 100;
                // Scales the fraction to a count out of 100, for example 0.375 becomes 37 of 100;
                // the cast truncates rather than rounds.
                uint d = (uint)(pct * COUNT);
                m_progressCallback.Invoke(d, COUNT);
            }
        }
    }
}
