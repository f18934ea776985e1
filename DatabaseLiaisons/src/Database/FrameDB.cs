/*
 * Holds the in-memory model of one captured graphics frame and answers every request for its
 * elements and metric values. Opening a capture runs a chain of callbacks through the local and
 * remote file managers that ends in LoadFiles. LoadFiles turns call entries into ergs, markers,
 * log entries and regions, records every entry in shared ID maps, and loads ergs, their state
 * blocks and the resources those depend on. InitializationComplete then publishes the metric list
 * and starts three background threads. Element data is fetched asynchronously through the
 * DataSourceManager, and metric replies are added into per-version caches, each guarded by its own
 * lock. The multipass thread keeps issuing playback queries, while the dirty-liaison thread
 * batches edits into override uploads under the experiment mutex.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Resources;
using System.Globalization;
using System.Threading;
using System.Reflection;
using CallbackHandlers = Database.CallbackHandlers;
using Database.CallbackHandlers;
using DBCommon;
using GT;
using FrameElementsManaged;
using static Database.Playback.Metrics;
using Database.Liaisons;
using Database.Playback;
using Database.Elements;
using Database.IO;
using LogEntry = Database.Elements.LogEntry;
using Resource = Database.Elements.Resource;
using System.IO;
using System.Net;

namespace Database
{
    /// <summary>
    /// Besides normal instances, the current instance is reachable process-wide through MrsCutie.
    /// Several helpers, including SortByID, reach regions only through that static property, so
    /// they work on whichever instance was assigned last.
    /// </summary>
    public class FrameDB : IMetricProvider, IDirtyNotification, IRegionMetricProvider
    {
        /// <summary>
        /// Period of the dirty-liaison thread's loop. It also sets how long edits must stay quiet
        /// before overrides are sent: one full cycle with no new dirty liaison and no change in
        /// m_modifiedCount.
        /// </summary>
        const int s_notificationDelayInMilliseconds = 100;
        /// <summary>
        /// The progress thread waits this long for shutdown and then sleeps this long again, so
        /// progress callbacks fire about every 200 ms.
        /// </summary>
        const int s_progressUpdatesDelayInMilliseconds = 100;
        /// <summary>
        /// Pause before each round of multipass querying. The metric thread also watches for
        /// shutdown during this wait, so shutdown is noticed within 25 ms even while queries keep
        /// arriving.
        /// </summary>
        const int s_mmMillisecondsMinimumTimeBetweenMetricUpdates = 25;


        private ResourceManager m_resourceManager;
        private CultureInfo m_cultureInfo;

        public ResourceManager ResourceManager {
            get {return m_resourceManager;}
        }

        public CultureInfo CultureInfo
        {
            get { return m_cultureInfo; }
        }

        /// <summary>
        /// Lock shared by CleanUp and InitializationComplete. It keeps shutdown from interleaving
        /// with publishing the metric list and starting the background threads.
        /// </summary>
        private object m_opening = new Object();

        /// <summary>
        /// Counter used by CleanUp. Only the call that raises it from 0 to 1 does the teardown;
        /// every later call returns at once, so Dispose and replacing MrsCutie can both call
        /// CleanUp.
        /// </summary>
        private int m_cleaned;

        /// <summary>
        /// Set by DependentResourcesCallback at the end of the erg, state block and resource load
        /// chain. LoadErgs blocks on it, and an AutoResetEvent lets exactly one waiter through per
        /// Set.
        /// </summary>
        private AutoResetEvent m_StateBlocksLoaded = new AutoResetEvent(false);

        /// <summary>
        /// Distinct texture IDs collected by DumpFrameStatistics. Being a set, each texture counts
        /// once however many state blocks use it.
        /// </summary>
        private HashSet<ID> m_textureMap = new HashSet<ID>();

        /// <summary>
        /// Distinct shader IDs collected by DumpFrameStatistics, counted once each.
        /// </summary>
        private HashSet<ID> m_shaderMap = new HashSet<ID>();

        /// <summary>
        /// A 0 or 1 flag raised by any thread that wants the dirty callbacks fired. The
        /// dirty-liaison thread swaps it back to 0 with CompareExchange, so each raise fires the
        /// callbacks once, however many threads raised it in between.
        /// </summary>
        private int m_sendCallbacks;

        /// <summary>
        /// Full size of each in-flight result registered by RegisterResultForUpdates.
        /// m_progressTotalSum adds up those sizes, and m_progressFinishedSum adds up the completed
        /// amounts of results already removed. All three are guarded by locking this dictionary.
        /// </summary>
        private Dictionary<AsyncResult, uint> m_progressTotals = new Dictionary<AsyncResult, uint>();
        private uint m_progressTotalSum;
        private uint m_progressFinishedSum;

        /// <summary>
        /// Backing field of MrsCutie, shared by the whole process.
        /// </summary>
        private static FrameDB g_frameDB;

        /// <summary>
        /// Multicast delegate built by RegisterUpdateProgressCallback. It is invoked from the
        /// progress thread, not from the thread that registered it.
        /// </summary>
        UpdateProgressCallback m_updateProgressCallback;

        /// <summary>
        /// Created when a capture is opened. Every element fetch, put, reference count and locality
        /// record goes through it.
        /// </summary>
        private DataSourceManager m_dataSourceManager;
        private bool m_initialized;
        /// <summary>
        /// Largest metric ID reported by the remote side. IDs at or below it are playback metrics.
        /// IDs above it come from CreateNewMetricId, and the region and erg reply handlers treat
        /// them as metrics that playback never fills.
        /// </summary>
        private ID m_playbackMetricMaximumId = ID.Zero;
        /// <summary>
        /// Remote name of the capture. For GL captures this is only the file name part of the local
        /// path.
        /// </summary>
        private string m_remotefilename;
        /// <summary>
        /// Local path of the capture, also returned by CaptureFileName and passed to the GL
        /// officer.
        /// </summary>
        private string m_localfilename;
        /// <summary>
        /// Deduplicated IDs of the user-selected metrics. metricFilter keeps only these when a
        /// playback query is built, so metrics outside the selection are never played back.
        /// </summary>
        private List<ID> m_userSelectedPlaybackIds = new List<ID>();
        /// <summary>
        /// Current user selection. The list object is also the lock for the selection, for pass
        /// counting and for building playback queries.
        /// </summary>
        private List<MetricInfo> m_userSelectedMetrics = new List<MetricInfo>();

        /// <summary>
        /// Maps an ID to its position in the list of its own element kind: m_ergs, m_markers,
        /// m_allRegions, m_stateBlocks, m_resources or m_dataBlocks. All kinds share this one map,
        /// so each lookup checks the bound of its own list and that the element at that position
        /// carries the same ID.
        /// </summary>
        private Dictionary<ID, int> m_idIndices;
        /// <summary>
        /// Maps a call entry's ID to its position in m_log. It is kept apart from m_idIndices
        /// because an erg has both a position in m_ergs and a different position in m_log.
        /// </summary>
        private Dictionary<ID, int> m_idLogIndices;
        /// <summary>
        /// Maps every known ID to its element. The dictionary object is also the lock for both maps
        /// in AddToMaps and RemoveFromMaps, for the dirty scan and for the revert pass.
        /// </summary>
        private Dictionary<ID, Element> m_idElements;
        /// <summary>
        /// Every call entry in capture order: ergs, markers, region-declaring present calls and
        /// plain log entries.
        /// </summary>
        private List<LogEntry> m_log;
        private List<Erg> m_ergs;
        /// <summary>
        /// Ergs whose liaison reports a state block association, filled in ErgsCallback in erg
        /// order.
        /// </summary>
        private List<Erg> m_ergsWithState;
        /// <summary>
        /// Built by GetErgIds on first use and then returned as the same list object.
        /// </summary>
        private List<ID> m_ergIds;
        /// <summary>
        /// Regions that metrics can be queried on. For DX captures, render target regions appended
        /// during parsing come first and the surviving normal regions follow. The positions in this
        /// list are what m_idIndices stores for regions.
        /// </summary>
        private List<Region> m_allRegions;
        /// <summary>
        /// Regions bounded by present calls, region boundaries and the two seed regions, before
        /// FinalizeRegions filters them.
        /// </summary>
        private List<Region> m_normalRegions;
        /// <summary>
        /// Regions that each cover a run of ergs drawn between two render target boundaries.
        /// </summary>
        private List<Region> m_renderTargetRegions;
        private List<Marker> m_markers;
        private List<StateBlock> m_stateBlocks;
        private List<Resource> m_resources;
        private List<DataBlock> m_dataBlocks;
        private LocalFileManagerBase m_localFileManager;
        private RemoteFileManagerBase m_remoteFileManager;
        /// <summary>
        /// Set only by CleanUp. Every background loop and the wait in LoadErgs watch it so they can
        /// return.
        /// </summary>
        private ManualResetEvent m_threadShouldDie = new ManualResetEvent(false);
        /// <summary>
        /// Client callback that InitializationComplete runs last, after the threads have started.
        /// </summary>
        private VoidCallback m_InitializationCompleteClientCallback;
        /// <summary>
        /// Called when FileTooBig or FileTooBigSecondChance predict memory trouble. A warning does
        /// not stop loading.
        /// </summary>
        private VoidCallback m_warningCallback;
        /// <summary>
        /// Callbacks fired by the dirty-liaison thread when m_sendCallbacks is raised. The list
        /// object is the lock for adding, removing and firing.
        /// </summary>
        private List<VoidCallback> m_dirtyCallbacks = new List<VoidCallback>();
        /// <summary>
        /// Listeners told by the MetricInfoUser setter that the selection changed. The list object
        /// is its own lock.
        /// </summary>
        private List<VoidCallback> m_userMetricChangeCallback = new List<VoidCallback>();

        /// <summary>
        /// Process-wide current instance. Reading it before any assignment throws. Assigning runs
        /// CleanUp on the instance being replaced before storing the new one, so that instance's
        /// threads are waited out and its file managers closed.
        /// </summary>
        public static FrameDB MrsCutie
        {
            get {
                if(g_frameDB == null)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Can not get MrsCutie - uninitialized.");
                }

                return g_frameDB;
            }
            set {
                if(g_frameDB != null)
                {
                    g_frameDB.CleanUp();
                }

                g_frameDB = value;
            }
        }

        /// <summary>
        /// Every metric the remote file manager offered at initialization. It is empty when there
        /// is no remote manager.
        /// </summary>
        List<MetricInfo> m_allAvailableMetrics;
        /// <summary>
        /// Copy of m_allAvailableMetrics that MetricInfoAll returns.
        /// </summary>
        List<MetricInfo> m_allVisibleMetrics;
        /// <summary>
        /// Number of available metrics, recorded at initialization.
        /// </summary>
        int m_playbackMetricsCount;

        /// <summary>
        /// Raised by SomethingWasModified. The dirty-liaison thread treats any change in it as
        /// ongoing editing and waits another cycle, then sets it back to 0 when it resets the
        /// modified caches.
        /// </summary>
        int m_modifiedCount;
        /// <summary>
        /// IDs of elements found dirty and waiting to be sent as overrides. It is filled by the
        /// dirty scan, emptied by SendOverrides and discarded by RevertAllModifications.
        /// </summary>
        HashSet<ID> m_dirtyLiaisons = new HashSet<ID>();

        /// <summary>
        /// IDs of m_allAvailableMetrics in the same order. Every cached metric value set is built
        /// over this list, so it must be set before any cache is created.
        /// </summary>
        List<ID> m_metricIds;

        /// <summary>
        /// Per-version metric caches. The erg sets add each erg pass in through CollateMetrics. The
        /// region sets span every region and are filled by AppendMetricsToRegionMVS. Each cache has
        /// its own lock object below, which also guards the matching queue of pending results.
        /// </summary>
        MetricValueSet m_originalErgMetricValueSet;
        MetricValueSet m_modifiedErgMetricValueSet;
        MetricValueSet m_originalRegionMetricValueSet;
        MetricValueSet m_modifiedRegionMetricValueSet;

        object m_originalErgMvsLock = new Object();
        object m_originalRegionMvsLock = new Object();
        object m_modifiedErgMvsLock = new Object();
        object m_modifiedRegionMvsLock = new Object();
        /// <summary>
        /// Held by the dirty-liaison thread while it scans and sends overrides, and by experiments
        /// between BeginExperiments and EndExperiments. Reverts and destroys of created elements
        /// also take it. Mutex ownership belongs to a thread, so it must be released on the thread
        /// that took it.
        /// </summary>
        Mutex m_experimentMutex = new Mutex();

        /// <summary>
        /// Regions for which a playback metric reply has arrived since the last cache reset, one
        /// set per version. Region results are served from the cache only once every requested
        /// region is in the matching set.
        /// </summary>
        HashSet<ID> m_originalRegionPlaybackMetricsRetrieved = new HashSet<ID>();
        HashSet<ID> m_modifiedRegionPlaybackMetricsRetrieved = new HashSet<ID>();

        /// <summary>
        /// Created on the first dependency query and stopped by CleanUp.
        /// </summary>
        RenderTargetDependencyCalculator m_renderTargetDependencyCalculator;

        /// <summary>
        /// Threads started by PlaybackReady. CleanUp polls each one until it has exited.
        /// </summary>
        List<Thread> m_threadsToDieBeforeExit = new List<Thread>();

        /// <summary>
        /// Whether any state block had override flags at the last scan. It is used to spot the
        /// change to no overrides at all.
        /// </summary>
        bool m_bOverridesEnabled;

        /// <summary>
        /// Results waiting for metric data, one queue per element kind and version. Each queue is
        /// guarded by the matching m_*MvsLock, and ClearDoneResultsFromList removes the finished
        /// ones.
        /// </summary>
        List<MetricsResult> m_queuedErgRequestedOriginalMetricResults = new List<MetricsResult>();
        List<MetricsResult> m_queuedRegionRequestedOriginalMetricResults = new List<MetricsResult>();
        List<MetricsResult> m_queuedErgRequestedModifiedMetricResults = new List<MetricsResult>();
        List<MetricsResult> m_queuedRegionRequestedModifiedMetricResults = new List<MetricsResult>();

        /// <summary>
        /// Serializes CreateNewResource and CreateNewDataBlock, so ID generation, the list append
        /// and the recorded position stay consistent.
        /// </summary>
        private readonly object m_creationLock = new object();

        /// <summary>
        /// Whether the capture file was found locally. The open callbacks set it and LoadFiles
        /// checks it.
        /// </summary>
        private bool m_localFilePresent;
        /// <summary>
        /// Whether the capture file was found on the remote side, set by the open callbacks.
        /// </summary>
        private bool m_remoteFilePresent;

        /// <summary>
        /// Filled by ErgsCallback for every erg, including ergs without a state block.
        /// GetOverrideFlags reads it for every non-original request.
        /// </summary>
        private Dictionary<ID, ID> m_ErgIdToStateBlockId = new Dictionary<ID, ID>();

        /// <summary>
        /// Data block holding the capture's system information, when one has the subtype the
        /// officer names for it. Otherwise it stays ID.Zero and GetCaptureFileInfo does not fetch
        /// anything.
        /// </summary>
        private ID m_captureFileSystemInfoDataBlockId = ID.Zero;

        /// <summary>
        /// Result handed back by OpenCaptureFile. LoadFiles completes it, which runs
        /// InitializationComplete, and then clears it.
        /// </summary>
        ReplyOnlyResult m_fileOpenResult;
        /// <summary>
        /// Set by CaptureFileSystemInfoCallback so that GetCaptureFileInfo can block until the data
        /// block has been read.
        /// </summary>
        ManualResetEvent m_captureFileInfoMRE = new ManualResetEvent(false);
        /// <summary>
        /// Filled by CaptureFileSystemInfoCallback and returned by GetCaptureFileInfo.
        /// </summary>
        Database.Liaisons.CaptureFileSystemInfo m_cfsi;

        /// <summary>
        /// Cached positions of the shader stage timing metrics in MetricInfoUser. -1 means not yet
        /// found, and the search runs again on each read while the value stays -1.
        /// </summary>
        private int m_PSTimingMetricIndex = -1;
        private int m_VSTimingMetricIndex = -1;
        private int m_HSTimingMetricIndex = -1;
        private int m_DSTimingMetricIndex = -1;
        private int m_GSTimingMetricIndex = -1;
        private int m_CSTimingMetricIndex = -1;

        /// <summary>
        /// Timing and memory probe shared by every instance and set through SetTiming. LoadFiles,
        /// InitializeFromCapture_DX and the metric thread call it unconditionally, so SetTiming
        /// must run before a capture is opened.
        /// </summary>
        static MemPerf m_memPerf;

        /// <summary>
        /// Bit flags for DebugSpew. ALL has every bit set, and AddDebugSpewCategory combines
        /// categories with OR.
        /// </summary>
        public enum DebugCategory
        {
            NONE = 0,
            GEOMETRY = 1,
            SURFACE = 2,
            ALL = -1,
        };

        /// <summary>
        /// Static, so enabling a category affects every instance.
        /// </summary>
        private static DebugCategory m_spewCategory = DebugCategory.NONE;
        /// <summary>
        /// Number of metric IDs handed out by CreateNewMetricId so far.
        /// </summary>
        private uint m_newMetrics;

        /// <summary>
        /// Callback handler for CommitCreatedElement, which needs no action when its put completes.
        /// </summary>
        private class DoNothingElementCallbackHandler : CallbackHandlers.ElementCallbackHandler
        {
            public override void Complete(List<ID> ids)
            {
                return;
            }
        }

        /// <summary>
        /// Orders regions by ascending erg count, so after Array.Sort the largest region sits last.
        /// DetermineRegionGroupings relies on that order.
        /// </summary>
        private class SortRegionsBySize : IComparer<Region>
        {
            public int Compare(Region a, Region b)
            {
                return a.ErgCount - b.ErgCount;
            }
        }

        /// <summary>
        /// Orders region IDs by the numeric value of each region's first erg ID, finding the
        /// regions through MrsCutie. An ID that is not a region throws. For example, regions
        /// starting at ergs 40 and 12 sort with the one at 12 first.
        /// </summary>
        private class SortByID : IComparer<ID>
        {
            public int Compare(ID a, ID b)
            {
                Region regionA = FrameDB.MrsCutie.GetRegionById(a);
                Region regionB = FrameDB.MrsCutie.GetRegionById(b);

                if (regionA == null || regionB == null)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.INVALID_PARAMETER, "Bad ID's can't be compared.");
                }

                return (int)(regionA.ErgStart.value - regionB.ErgStart.value);
            }
        }

        /// <summary>
        /// Creates the empty maps and lists that parsing fills. m_stateBlocks, m_resources,
        /// m_dataBlocks and m_ergIds stay null until a capture is initialized, so calls that use
        /// them need a loaded capture.
        /// </summary>
        public FrameDB()
        {
            // Localized strings come from resources embedded in this assembly. The culture is
            // taken from the thread that constructs the instance, not from the thread that later
            // reads strings.
            m_resourceManager = new ResourceManager("Database.LocalizationStrings", Assembly.GetExecutingAssembly());
            m_cultureInfo = Thread.CurrentThread.CurrentCulture;

            m_idElements = new Dictionary<ID, Element>();
            m_idIndices = new Dictionary<ID, int>();
            m_idLogIndices = new Dictionary<ID, int>();

            m_log = new List<LogEntry>();
            m_ergs = new List<Erg>();
            m_ergsWithState = new List<Erg>();
            m_markers = new List<Marker>();
            m_normalRegions = new List<Region>();
            m_renderTargetRegions = new List<Region>();
            m_allRegions = new List<Region>();
            m_dirtyCallbacks = new List<VoidCallback>();
            m_dirtyLiaisons = new HashSet<ID>();
            m_userMetricChangeCallback = new List<VoidCallback>();
        }

        public void Dispose()
        {
            CleanUp();
        }

        protected void CleanUp()
        {
            // The first call raises the counter to 1 and carries on; any later or concurrent call
            // sees 2 or more and returns, so teardown runs once.
            if (Interlocked.Increment(ref m_cleaned) > 1)
            {
                return;
            }

            lock (m_opening)
            {
                // Signalled before waiting, so each polling loop sees it at its next wake-up.
                m_threadShouldDie.Set();

                // Each thread is polled every 20 ms until it has returned from its loop. The
                // dirty-liaison thread releases the experiment mutex on its way out, so nothing it
                // held stays locked.
                foreach (Thread thread in m_threadsToDieBeforeExit)
                {
                    while (thread.IsAlive)
                    {
                        Thread.Sleep(20);
                    }
                }

                // Some of these items are instantiated on demand, so check for null before releasing them.
                if (m_renderTargetDependencyCalculator != null)
                {
                    // Created on demand by QueryRenderTargetDependencies, so it may never have
                    // existed.
                    m_renderTargetDependencyCalculator.Stop();
                }
                m_renderTargetDependencyCalculator = null;

                // The file managers are closed and dropped, so IsFileOpen reports false
                // afterwards.
                if (m_localFileManager != null)
                {
                    m_localFileManager.Close(null);
                }
                m_localFileManager = null;

                if (m_remoteFileManager != null)
                {
                    m_remoteFileManager.Close(null);
                }
                m_remoteFileManager = null;

                if (m_dataSourceManager != null)
                {
                    // The data source manager is told to exit before the remote link and the
                    // officer go away.
                    m_dataSourceManager.Exit();
                }
                m_dataSourceManager = null;

                Disconnect();
                // Clears the static officer chosen at initialization, which every liaison shares.
                LiaisonsBase.MisterOfficer = null;

                // Both event fields are cleared, so later raises of revert or hide events find no
                // handler.
                m_onRevertEvent = null;
                m_onHideNewMetricValuesEvent = null;

                // Done under the list's own lock, which the subscription methods and the
                // MetricInfoUser setter also take, so none of them sees the list half cleared.
                if (m_userMetricChangeCallback != null)
                {
                    lock (m_userMetricChangeCallback)
                    {
                        for (int i = 0; i < m_userMetricChangeCallback.Count; i++)
                        {
                            m_userMetricChangeCallback[i] = null;
                        }

                        m_userMetricChangeCallback.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Looks up an element of any kind by ID. A missing ID returns null. A mapped null, or a
        /// mapped element with a different ID, throws, because either means the maps are out of
        /// step.
        /// </summary>
        private Element GetElementById(ID id)
        {
            Element element;
            bool bFound = m_idElements.TryGetValue(id, out element);

            if(bFound)
            {
                if(element == null)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "ID lookup returned null element.");
                }
                if(element.Id != id)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "ID lookup returned element with different ID.");
                }
                return element;
            }
            return null;
        }

        /// <summary>
        /// Resolves each ID through GetElementById, keeping the input order and count. Any unknown
        /// ID throws instead of leaving a gap, so callers can pair the output with their ID list by
        /// position.
        /// </summary>
        internal List<Element> BuildRequestedElementList(List<ID> elementIds)
        {
            List<Element> requestedElementList = new List<Element>(elementIds.Count);

            foreach (ID id in elementIds)
            {
                Element element = GetElementById(id);
                if(element == null)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "GetElementById returned null element.");
                }
                requestedElementList.Add(element);
            }

            return requestedElementList;
        }

        /// <summary>
        /// Elements the local file manager reports as temporary have size 0. All others ask the
        /// data source manager.
        /// </summary>
        public uint GetElementSize(ID id)
        {
            if(m_localFileManager.IsTemporary(id))
            {
                return 0;
            }

            return m_dataSourceManager.GetElementSize(id);
        }

        /// <summary>
        /// Builds the erg ID list on first use, in m_ergs order, and returns the same list object
        /// from then on.
        /// </summary>
        private List<ID> GetErgIds()
        {
            if (m_ergIds == null)
            {
                // Ergs are added only while a capture is parsed, so the cached list matches m_ergs
                // once initialization has finished.
                m_ergIds = new List<ID>(m_ergs.Count);

                foreach (Erg erg in m_ergs)
                {
                    m_ergIds.Add(erg.Id);
                }
            }

            return m_ergIds;
        }

        /// <summary>
        /// Returns a new list of region IDs for one region type. ALL follows m_allRegions order,
        /// and any other type value throws.
        /// </summary>
        private List<ID> GetRegionIds(REGION_TYPE regionType)
        {
            List<ID> regionIds = null;

            if (REGION_TYPE.NORMAL == regionType)
            {
                regionIds = new List<ID>(m_normalRegions.Count);

                foreach (Region region in m_normalRegions)
                {
                    regionIds.Add(region.Id);
                }
            }
            else if (REGION_TYPE.RENDER_TARGET == regionType)
            {
                regionIds = new List<ID>(m_renderTargetRegions.Count);

                foreach (Region region in m_renderTargetRegions)
                {
                    regionIds.Add(region.Id);
                }
            }
            else if (REGION_TYPE.ALL == regionType)
            {
                regionIds = new List<ID>(m_allRegions.Count);

                foreach (Region region in m_allRegions)
                {
                    regionIds.Add(region.Id);
                }
            }
            else
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.INVALID_PARAMETER, "A bad region type was passed in.");
            }

            return regionIds;
        }

        /// <summary>
        /// Region lookup through the shared index map. An unmapped ID returns null. A mapped
        /// position outside m_allRegions, an empty slot, or a region with another ID throws, so
        /// passing an ID of another kind throws whenever its index falls inside m_allRegions.
        /// </summary>
        private Region GetRegionById(ID id)
        {
            int index;
            bool bFound = m_idIndices.TryGetValue(id, out index);

            if(bFound)
            {
                if(index < 0)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Index lookup returned negative index.");
                }
                if(index >= m_allRegions.Count)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Index lookup returned out of bounds index.");
                }
                if(m_allRegions[index] == null)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Region for ID is null.");
                }
                if(m_allRegions[index].Id != id)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Region ID is not equal to requested ID.");
                }
                return m_allRegions[index];
            }
            return null;
        }

        /// <summary>
        /// Lists a region's ergs by taking ErgCount consecutive ergs from m_ergs, starting at the
        /// position of its first erg. This relies on each region covering a contiguous run in
        /// capture order. An unknown region, or one with no ergs, gives an empty list. For a region
        /// whose first erg sits at position 5 with ErgCount 3, the result is the IDs at positions
        /// 5, 6 and 7.
        /// </summary>
        private List<ID> GetErgIdsInRegion(ID regionId)
        {
            Region region = GetRegionById(regionId);
            List<ID> ergIdsInRegion = new List<ID>();

            if (region != null && region.ErgCount > 0)
            {
                int ergStartIndex;

                // ErgStart is an erg ID, so the shared map gives its position in m_ergs.
                bool bResults = m_idIndices.TryGetValue(region.ErgStart, out ergStartIndex);
                if (!bResults)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, 
                        "Lookup of starting erg ID for region returned not found.");
                }
                if (ergStartIndex < 0)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR,
                        "Index lookup of starting erg ID for region returned negative index.");
                }

                if (ergStartIndex >= m_ergs.Count)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR,
                        "Index lookup of starting erg ID for region returned out of bounds index.");
                }

                // Only the start position is checked above, so the start position plus ErgCount
                // must stay within m_ergs.
                for (int i = ergStartIndex; i < ergStartIndex + region.ErgCount; i++)
                {
                    ergIdsInRegion.Add(m_ergs[i].Id);
                }
            }

            return ergIdsInRegion;
        }

        /// <summary>
        /// Resolves region IDs in input order. An unknown ID throws, so the output always has one
        /// region per ID.
        /// </summary>
        internal List<Region> BuildRequestedRegionList(List<ID> regionIds)
        {
            List<Region> requestedRegionList = new List<Region>(regionIds.Count);

            foreach (ID id in regionIds)
            {
                Region region = GetRegionById(id);
                if(region == null)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "GetRegionById returned null.");
                }
                requestedRegionList.Add(region);
            }

            return requestedRegionList;
        }

        /// <summary>
        /// Marker IDs in capture order, as a new list on each call.
        /// </summary>
        private List<ID> GetMarkerIds()
        {
            List<ID> markerIds = new List<ID>(m_markers.Count);

            foreach(Marker marker in m_markers)
            {
                markerIds.Add(marker.Id);
            }

            return markerIds;
        }

        /// <summary>
        /// The same consistency checks as GetRegionById, made against m_markers.
        /// </summary>
        private Marker GetMarkerById(ID id)
        {
            int index;
            bool bFound = m_idIndices.TryGetValue(id, out index);

            if(bFound)
            {
                if(index < 0)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Index lookup returned negative index.");
                }
                if(index >= m_markers.Count)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Index lookup returned out of bounds index.");
                }
                if(m_markers[index] == null)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Marker for ID is null.");
                }
                if(m_markers[index].Id != id)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Marker ID is not equal to requested ID.");
                }
                return m_markers[index];
            }
            return null;
        }

        /// <summary>
        /// Resolves marker IDs in input order. An unknown ID throws.
        /// </summary>
        internal List<Marker> BuildRequestedMarkerList(List<ID> markerIds)
        {
            List<Marker> requestedMarkerList = new List<Marker>(markerIds.Count);

            foreach (ID id in markerIds)
            {
                Marker marker= GetMarkerById(id);
                if(marker == null)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "GetMarkerById returned null.");
                }
                requestedMarkerList.Add(marker);
            }

            return requestedMarkerList;
        }

        /// <summary>
        /// Log entry IDs in capture order, as a new list on each call.
        /// </summary>
        private List<ID> GetLogEntryIds()
        {
            List<ID> logEntryIds = new List<ID>(m_log.Count);

            foreach(LogEntry logEntry in m_log)
            {
                logEntryIds.Add(logEntry.Id);
            }

            return logEntryIds;
        }

        /// <summary>
        /// Uses m_idLogIndices rather than the shared map, because log positions count every call
        /// while the shared map holds positions within each kind's own list.
        /// </summary>
        private LogEntry GetLogEntryById(ID id)
        {
            int index;
            bool bFound = m_idLogIndices.TryGetValue(id, out index);

            if(bFound)
            {
                if(index < 0)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Index lookup returned negative index.");
                }
                if(index >= m_log.Count)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Index lookup returned out of bounds index.");
                }
                if(m_log[index] == null)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "LogEntry for ID is null.");
                }
                if(m_log[index].Id != id)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "LogEntry ID is not equal to requested ID.");
                }
                return m_log[index];
            }
            return null;
        }

        /// <summary>
        /// Collects a run of log entries ending at the given erg. The run length is the erg's m_log
        /// position minus the value stored in m_idIndices for the previous erg, and copying starts
        /// one past that value. For example, if that value is 3 and the erg sits at log position 7,
        /// entries 4 through 7 are returned, with the erg itself last. An erg ID that is unmapped
        /// or maps outside m_ergs throws.
        /// </summary>
        private List<LogEntry> GetLogEntriesForErg(ID id)
        {
            Erg erg = null;
            int ergIndex;
            bool bFound = m_idIndices.TryGetValue(id, out ergIndex);

            if (!bFound)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Lookup of erg ID for LogEntry returned not found.");
            }
            if (ergIndex < 0)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Index lookup of erg ID for LogEntry returned negative index.");
            }
            if (ergIndex >= m_ergs.Count)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Index lookup of erg ID for LogEntry returned out of bounds index.");
            }
            erg = m_ergs[ergIndex];
            if (erg == null)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Lookup of erg ID for LogEntry returned null.");
            }

            int cumulativeTotal = 0;
            int cumulativeTotalPlusErgLogTotal = 0;
            bFound = m_idLogIndices.TryGetValue(erg.Id, out cumulativeTotalPlusErgLogTotal);
            // The first erg has no predecessor, so its run is counted from 0 and starts at log
            // position 1.
            if (ergIndex > 0)
            {
                bFound &= m_idIndices.TryGetValue(m_ergs[ergIndex - 1].Id, out cumulativeTotal);
            }
            if (!bFound)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR,
                                           "Internal inconsistency with ID cross-referencing from Erg to LogEntry.");
            }

            // Difference of the two looked-up values, used both as list capacity and as loop
            // count.
            int ergLogTotal = cumulativeTotalPlusErgLogTotal - cumulativeTotal;

            List<LogEntry> logEntriesForErg = new List<LogEntry>(ergLogTotal);

            int startAt = (cumulativeTotal + 1);
            
            for (int i = 0; i < ergLogTotal; i++)
            {
                logEntriesForErg.Add(m_log[startAt + i]);
            }

            return logEntriesForErg;
        }

        /// <summary>
        /// Resolves log entry IDs through m_idLogIndices in input order. An unknown ID throws.
        /// </summary>
        internal List<LogEntry> BuildRequestedLogEntryList(List<ID> logEntryIds)
        {
            List<LogEntry> requestedLogEntryList = new List<LogEntry>(logEntryIds.Count);

            foreach (ID id in logEntryIds)
            {
                LogEntry logEntry = GetLogEntryById(id);
                if(logEntry == null)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "LogEntry list can not be build.  Id not found.");
                }
                requestedLogEntryList.Add(logEntry);
            }

            return requestedLogEntryList;
        }

        /// <summary>
        /// Resolves IDs with the resource lookup, which returns only entries of m_resources. IDs of
        /// any other kind therefore throw here.
        /// </summary>
        internal List<Resource> BuildRequestedResourceList(List<ID> resourceIds)
        {
            List<Resource> requestedResourceList = new List<Resource>(resourceIds.Count);

            foreach (ID id in resourceIds)
            {
                Resource resource = GetResourceElementByIdButNotNecessarilyTheContents(id);
                if(resource == null)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "GetResourceById returned null.");
                }
                requestedResourceList.Add(resource);
            }

            return requestedResourceList;
        }

        /// <summary>
        /// Resolves IDs with the data block lookup, which returns only entries of m_dataBlocks.
        /// Other kinds throw.
        /// </summary>
        internal List<DataBlock> BuildRequestedDataBlockList(List<ID> dataBlockIds)
        {
            List<DataBlock> requestedDataBlockList = new List<DataBlock>(dataBlockIds.Count);

            foreach (ID id in dataBlockIds)
            {
                DataBlock dataBlock = GetDataBlockByIdButNotNecessarilyTheContents(id);
                if(dataBlock == null)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "GetDataBlockById returned null.");
                }
                requestedDataBlockList.Add(dataBlock);
            }

            return requestedDataBlockList;
        }

        /// <summary>
        /// Builds the DX frame model from the local file's index. The header's API string selects
        /// the officer that every liaison uses. An unknown API or an unsupported payload version
        /// throws before anything is parsed. Call entries are then parsed in file order by
        /// CreateLogEntry_DX, using the region stack seeded here. After FinalizeRegions fixes the
        /// region positions, state blocks, resources and data blocks are listed and mapped at their
        /// positions in their own lists.
        /// </summary>
        private void InitializeFromCapture_DX()
        {
            FILE_INFO fi = m_localFileManager.GetFileHeader();

            // DX9 and DX9EX share one officer type, and so do DX10 and DX10.1.
            if ("DX9" == fi.api_version || "DX9EX" == fi.api_version)
            {
                LiaisonsBase.MisterOfficer = new Database.Liaisons.DX9.Officer();
            }
            else if ("DX10" == fi.api_version)
            {
                LiaisonsBase.MisterOfficer = new Database.Liaisons.DX10.Officer();
            }
            else if ("DX10.1" == fi.api_version)
            {
                LiaisonsBase.MisterOfficer = new Database.Liaisons.DX10.Officer();
            }
            else if ("DX11" == fi.api_version)
            {
                LiaisonsBase.MisterOfficer = new Database.Liaisons.DX11.Officer();
            }
            else
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.INVALID_FILE, "Unsupported Graphics API in capture file");
            }

            // Checked right after the officer is chosen, because the officer decides which payload
            // versions it can read.
            if (!LiaisonsBase.MisterOfficer.IsValidPayloadVersion(fi.api_payload_version))
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.INVALID_FILE, "File api payload version does not match what we support");
            }

            List<ID> entryIds = m_localFileManager.GetEntryIds();
            List<ID> callEntryIds = m_localFileManager.GetEntryIds(ENTRY_TYPE.ENTRY_TYPE_CALL);
            List<ID> stateBlockEntryIds = m_localFileManager.GetEntryIds(ENTRY_TYPE.ENTRY_TYPE_STATE_BLOCK);
            List<ID> resourceEntryIds = m_localFileManager.GetEntryIds(ENTRY_TYPE.ENTRY_TYPE_RESOURCE);
            List<ID> dataBlockEntryIds = m_localFileManager.GetEntryIds(ENTRY_TYPE.ENTRY_TYPE_DATA_BLOCK);

            // Only the first data block with the system info subtype is kept. With none,
            // m_captureFileSystemInfoDataBlockId stays ID.Zero and GetCaptureFileInfo skips the
            // fetch.
            m_captureFileSystemInfoDataBlockId = ID.Zero;
            ushort sysinfoBlobSubtype = LiaisonsBase.MisterOfficer.GetCaptureFileSystemInfoSubtype();

            foreach (ID dataBlockId in dataBlockEntryIds)
            {
                ushort dataBlockSubtype = m_localFileManager.GetEntrySubtype(dataBlockId);
                if (sysinfoBlobSubtype == dataBlockSubtype)
                {
                    m_captureFileSystemInfoDataBlockId = dataBlockId;
                    break;
                }
            }

            // Regions still open, innermost on top. Present calls, presentEnd and region
            // boundaries push and pop it.
            Stack<Region> openRegions = new Stack<Region>();

            // Two generated regions are open before the first call, so the first boundary or
            // present call always has a region to close. presentEnd unwinds temporary regions only
            // while more than two are open.
            StartARegion(GenerateNewId(), openRegions); 
            StartARegion(GenerateNewId(), openRegions);

            // Calls are parsed in file order. Region bookkeeping depends on that, because it
            // compares each region's start with the newest erg parsed.
            foreach (ID id in callEntryIds)
            {
                CreateLogEntry_DX(id, m_localFileManager.GetEntrySubtype(id), openRegions);
            }

            // A capture without draws has nothing to measure, so it is rejected before regions are
            // finalized.
            if (m_ergs.Count == 0)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.NO_ERGS, "No ergs detected in capture file.");
            }

            // freq and total carry the timing state between the Start and SnapShot calls of the
            // shared probe.
            long freq, total;
            m_memPerf.Start(out freq, out total);

            // Closes whatever is still open and fixes every region's position in m_allRegions
            // before any other kind is mapped.
            FinalizeRegions(openRegions);

            m_memPerf.SnapShot("FinalizeRegions", ref freq, ref total);

            // State blocks, resources and data blocks are mapped after the regions. The shared map
            // is keyed by ID, so their positions do not disturb the region positions.
            m_stateBlocks = new List<StateBlock>(stateBlockEntryIds.Count);
            foreach (ID stateBlockEntryId in stateBlockEntryIds)
            {
                StateBlock stateBlock = new StateBlock(stateBlockEntryId);
                m_stateBlocks.Add(stateBlock);

                AddToMaps(stateBlockEntryId, m_stateBlocks.Count - 1, stateBlock);
            }

            m_memPerf.SnapShot("InitializeFromCapture after AddToMaps-StateBlock", ref freq, ref total);

            m_resources = new List<Resource>(resourceEntryIds.Count);
            foreach (ID resourceEntryId in resourceEntryIds)
            {
                Resource resource = new Resource(resourceEntryId);
                m_resources.Add(resource);
                AddToMaps(resourceEntryId, m_resources.Count - 1, resource);
            }

            m_memPerf.SnapShot("InitializeFromCapture after AddToMaps-Resource", ref freq, ref total);

            m_dataBlocks = new List<DataBlock>(dataBlockEntryIds.Count);
            foreach (ID dataBlockEntryId in dataBlockEntryIds)
            {
                // Data blocks read from the file get false as the second constructor argument.
                // CreateNewDataBlock passes the negation of forPlayback instead.
                DataBlock dataBlock = new DataBlock(dataBlockEntryId, false);
                m_dataBlocks.Add(dataBlock);
                AddToMaps(dataBlockEntryId, m_dataBlocks.Count - 1, dataBlock);
            }

            m_memPerf.SnapShot("InitializeFromCapture after AddToMaps-DataBlock", ref freq, ref total);
        }

        /// <summary>
        /// Builds the GL frame model. The GL file manager knows which call entries are ergs and
        /// which render target each erg writes. The capture must hold exactly one state block per
        /// erg, and the officer receives both lists. There are no markers or parsed region
        /// boundaries: one region spans all ergs, and a render target region is added for each run
        /// of consecutive ergs that write the same render target.
        /// </summary>
        private void InitializeFromCapture_GL(string in_fileName)
        {
            LocalFileManager_GL localFileManager_GL = m_localFileManager as LocalFileManager_GL;

            if(null == localFileManager_GL)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "No local gl file manager found.");
            }

            List<ID> ergIds = localFileManager_GL.GetErgIds();

            List<ID> callEntryIds = m_localFileManager.GetEntryIds(ENTRY_TYPE.ENTRY_TYPE_CALL);
            List<ID> stateBlockEntryIds = m_localFileManager.GetEntryIds(ENTRY_TYPE.ENTRY_TYPE_STATE_BLOCK);
            List<ID> resourceEntryIds = m_localFileManager.GetEntryIds(ENTRY_TYPE.ENTRY_TYPE_RESOURCE);
            List<ID> dataBlockEntryIds = m_localFileManager.GetEntryIds(ENTRY_TYPE.ENTRY_TYPE_DATA_BLOCK);

            // The officer receives ergs and state blocks as two lists, so equal counts are
            // required before it is created.
            if (ergIds.Count != stateBlockEntryIds.Count)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Mismatch count for ergs and stateblocks."); 
            }

            StateBlockMgrGL stateBlockMgrGL = localFileManager_GL.GetStateBlockManager();
            LiaisonsBase.MisterOfficer = new Database.Liaisons.OpenGL.GLOfficer(in_fileName, localFileManager_GL.GetFrameFile(), stateBlockMgrGL, ergIds, stateBlockEntryIds);

            // Each call becomes an erg or a plain log entry. Ergs are mapped to their m_ergs
            // position, other entries to their m_log position. Every call also gets its m_log
            // position in m_idLogIndices, where a repeated ID makes Add throw.
            foreach (ID id in callEntryIds)
            {
                LogEntry log = null;

                bool bIsErg = localFileManager_GL.IsErgId(id);
                
                if(true == bIsErg)
                {
                    Erg erg = new Erg(id);

                    m_ergs.Add(erg);
                    AddToMaps(id, m_ergs.Count - 1, erg);

                    log = erg;
                }
                else
                {
                    log = new LogEntry(id, CALL_TYPE.CALL_TYPE_assertLogEntry);
                    // m_log.Count before the Add below equals the position the entry is about to
                    // take.
                    AddToMaps(id, m_log.Count, log);
                }

                m_log.Add(log);

                m_idLogIndices.Add(id, m_log.Count - 1);
            }

            if (m_ergs.Count == 0)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.NO_ERGS, "No ergs detected in capture file.");
            }

            int count = m_ergs.Count;
            // Starts a new region list holding only the whole-frame region, at position 0.
            m_allRegions = new List<Region>(1);

            ID regionId = new ID();
            regionId.value = (uint)GenerateNewId();

            Region region = new Region(regionId);
            {
                // The whole-frame region spans from the first to the last erg and counts every
                // erg.
                region.ErgStart = m_ergs[0].Id;
                region.ErgEnd = m_ergs[count - 1].Id;
                region.ErgCount = m_ergs.Count;

                m_allRegions.Add(region);
            }

            int regionIndex = 0;

            AddToMaps(regionId, regionIndex++, region);

            {
                // Walks the ergs while tracking the render target of the next erg. A run closes
                // when that target differs, or at the last erg. Example: ergs A, B, C writing X,
                // X, Y. The walk starts at A with count 1. At A the next target X matches, so the
                // end becomes B and the count 2. At B the next target Y differs, closing A to B
                // with 2 ergs and restarting at C. At C, the last erg, C to C closes with 1 erg.
                ID placeToLookForId = m_ergs[0].Id;
                ID prevRenderTargetId = localFileManager_GL.GetRendertargetId(placeToLookForId);

                ID startErg = placeToLookForId;
                 
                ID endErg = startErg;
                int curRenderTargetCount = 1;

                ID nextErgId = ID.Zero;
                ID nextRenderTargetId = ID.Zero;
                for (int i = 0; i < count; i++)
                {
                    // On the last erg the next values are left from the step before, so nextErgId
                    // is the last erg itself. With a single erg they keep their starting values.
                    bool isLast = i == (count - 1);

                    if (false == isLast)
                    {
                        nextErgId = m_ergs[i + 1].Id;
                        nextRenderTargetId = localFileManager_GL.GetRendertargetId(nextErgId);
                    }

                    bool rtBoundaryChanged = (prevRenderTargetId != nextRenderTargetId);

                    // Each render target boundary closes a chunk of ergs that becomes its own render target region.
                    if (isLast || rtBoundaryChanged)
                    {
                        // When the run equals the whole frame, the whole-frame region becomes the
                        // only render target region instead of a duplicate being added.
                        if (region.ErgStart == startErg && region.ErgEnd == endErg)
                        {
                            // The whole frame renders to a single target, so reuse the implicit region.
                            m_renderTargetRegions.Add(region);
                        }
                        else
                        {
                            regionId = new ID();
                            regionId.value = (uint)GenerateNewId();

                            Region newRegion = new Region(regionId);
                            {
                                newRegion.ErgStart = startErg;
                                newRegion.ErgEnd = endErg;
                                newRegion.ErgCount = curRenderTargetCount;

                                // New render target regions take the next positions after the
                                // whole-frame region.
                                AddToMaps(newRegion.Id, regionIndex++, newRegion);

                                m_allRegions.Add(newRegion);

                                m_renderTargetRegions.Add(newRegion);
                            }
                        }
                        {
                            // The next run starts at the erg after the boundary. The count is 0
                            // here and becomes 1 through the increment below.
                            startErg = nextErgId;
                            curRenderTargetCount = 0;
                        }
                    }
                    endErg = nextErgId;
                    prevRenderTargetId = nextRenderTargetId;
                    curRenderTargetCount++;
                }
            }

            // From here the normal and all-region fields refer to one list object, so for GL
            // captures the render target regions added above also count as normal regions.
            m_normalRegions = m_allRegions;

            m_stateBlocks = new List<StateBlock>(stateBlockEntryIds.Count);
            foreach (ID stateBlockEntryId in stateBlockEntryIds)
            {
                StateBlock stateBlock = new StateBlock(stateBlockEntryId);
                m_stateBlocks.Add(stateBlock);
                AddToMaps(stateBlockEntryId, m_stateBlocks.Count - 1, stateBlock);
            }

            m_resources = new List<Resource>(resourceEntryIds.Count);
            foreach (ID resourceEntryId in resourceEntryIds)
            {
                Resource resource = new Resource(resourceEntryId);
                m_resources.Add(resource);
                AddToMaps(resourceEntryId, m_resources.Count - 1, resource);
            }

            m_dataBlocks = new List<DataBlock>(dataBlockEntryIds.Count);
            foreach (ID dataBlockEntryId in dataBlockEntryIds)
            {
                DataBlock dataBlock = new DataBlock(dataBlockEntryId, false);

                m_dataBlocks.Add(dataBlock);
                AddToMaps(dataBlockEntryId, m_dataBlocks.Count - 1, dataBlock);
            }
        }

        /// <summary>
        /// Gathers frame totals for performance mode. A render target change is counted whenever a
        /// state block's first render target differs from the previous block's, so X, X, Y, X
        /// counts three. Texture and shader IDs go into sets so each counts once. The render target
        /// resources are then fetched asynchronously, and GotResources prints the report.
        /// </summary>
        private void DumpFrameStatistics()
        {
            int renderTargets = 0;

            // UInt32.MaxValue stands for no previous target, so the first block that has a render
            // target always counts.
            uint prevRtId = UInt32.MaxValue;

            List<ID> rtInstances = new List<ID>();

            foreach(StateBlock stateBlock in m_stateBlocks)
            {
                List<ID> ids = stateBlock.MyLiaison.GetRenderTargetIds();

                if(ids != null && ids.Count != 0)
                {
                    uint rtId = ids[0].value;

                    if (prevRtId != rtId)
                    {
                        rtInstances.Add((ID)rtId);
                        renderTargets++;
                    }

                    prevRtId = rtId;
                }

                List<ID> resourceIds = stateBlock.MyLiaison.GetTextureIds();

                foreach(ID resourceId in resourceIds)
                {
                    m_textureMap.Add(resourceId);
                }

                List<ID> shaders = stateBlock.MyLiaison.GetShaders();

                foreach(ID shader in shaders)
                {
                    m_shaderMap.Add(shader);
                }
            }

            // Needs m_initialized, since GetResources throws otherwise. InitializationComplete
            // calls this only after setting it.
            GetResources(rtInstances, new ResourcesCallback(GotResources));
        }


        /// <summary>
        /// Adds up surface sizes of the received resources at 4 bytes per element of their
        /// dimensions, so a 1920 by 1080 target adds 8,294,400 bytes. Resources without surface
        /// dimensions are replaced by their first data dependency, which is fetched again. The
        /// report is printed only from a batch in which no resource needed following, and its
        /// render target count and byte total come from that last batch alone.
        /// </summary>
        private void GotResources(List<Resource> resources)
        {
            int totalSurfaceBytes = 0;
            List<ID> ids2 = new List<ID>();

            foreach (Resource resource in resources)
            {
                int[] dims = resource.MyLiaison.GetSurfaceDimensions();
                if (dims == null)
                {
                    List<ID> ids = resource.MyLiaison.GetDataDependencies();
                    if (ids.Count > 0)
                    {
                        ids2.Add(ids[0]);
                    }
                }
                else
                {
                    int size = 4; // ARGB, don't bother reading native format
                    for(int i = 0; i < dims.Length; i++) 
                    {
                        size *= dims[i];
                    }
                    totalSurfaceBytes += size;
                }
            }

            // Following data dependencies recurses through GetResources until a batch needs no
            // further step.
            if(ids2.Count > 0)
            {
                GetResources(ids2, new ResourcesCallback(GotResources));
                return;
            }

            // Primitive count summed over every erg's liaison.
            uint primitives = 0;
            foreach (Erg erg in m_ergs)
            {
                primitives += erg.MyLiaison.GetPrimitiveCount();
            }

            FILE_INFO fi = m_localFileManager.GetFileHeader();

            Console.WriteLine("-----------------------------");
            Console.WriteLine("Frame information:");
            Console.WriteLine("");
            Console.WriteLine(String.Format("API____________ {0,13}", fi.api_version));
            Console.WriteLine(String.Format("File Entries___ {0,13:N0}", fi.entry_count));
            Console.WriteLine(String.Format("Logs___________ {0,13:N0}", m_log.Count));
            Console.WriteLine(String.Format("Ergs___________ {0,13:N0}", m_ergs.Count));
            Console.WriteLine(String.Format("Regions________ {0,13:N0}", m_normalRegions.Count));
            Console.WriteLine(String.Format("Markers________ {0,13:N0}", m_markers.Count));
            Console.WriteLine(String.Format("Resources______ {0,13:N0}", m_resources.Count));
            Console.WriteLine(String.Format("Data Blocks____ {0,13:N0}", m_dataBlocks.Count));
            Console.WriteLine(String.Format("State Blocks___ {0,13:N0}", m_stateBlocks.Count));
            Console.WriteLine(String.Format("Render Targets_ {0,13:N0}", resources.Count));
            Console.WriteLine(String.Format("Size of all RTs {0,13:N0}", totalSurfaceBytes));
            Console.WriteLine(String.Format("Textures_______ {0,13:N0}", m_textureMap.Count));
            Console.WriteLine(String.Format("Shaders________ {0,13:N0}", m_shaderMap.Count));
            Console.WriteLine(String.Format("Primitives_____ {0,13:N0}", primitives));
            Console.WriteLine("-----------------------------");
        }

        /// <summary>
        /// Entry point for the loading of the ergs process.
        /// </summary>
        private
        void LoadErgs()
        {
            // Starts the load chain. Every erg's data is requested with ErgsCallback as
            // completion, which requests state blocks, which request resources, ending in
            // DependentResourcesCallback. The client reference count is raised before the requests
            // are made.
            GetErgIds();

            VoidCallbackHandler callbackHandler = new VoidCallbackHandler(ErgsCallback);
            ElementResult result = new ElementResult(m_ergIds, callbackHandler);

            m_dataSourceManager.IncrementClientRefCount(m_ergIds);

            foreach (Erg erg in m_ergs)
            {
                m_dataSourceManager.GetElementData(erg.Id, erg, result);
            }

            // WaitAny returns on whichever event is set first. LoadErgs therefore returns once the
            // load chain has finished or shutdown has been signalled.
            WaitHandle[] watch = new WaitHandle[2];
            watch[0] = m_threadShouldDie;
            watch[1] = m_StateBlocksLoaded;

            WaitHandle.WaitAny(watch);
        }

        /// <summary>
        /// Initialize the erg to stateblock dependencies
        /// </summary>
        private
        void ErgsCallback()
        {
            // Runs once all ergs are loaded. Each erg's state block association is recorded,
            // including ergs without one. Associations whose ID value is not 0 are requested as
            // one batch with StateBlocksCallback as completion. m_stateBlocks is replaced by these
            // blocks in erg order, one entry per erg with state.
            List<ID> stateBlockIds = new List<ID>();

            foreach (Erg erg in m_ergs)
            {
                ID stateBlockId = erg.MyLiaison.GetStateBlockAssociation();
                if (0 != stateBlockId.value)
                {
                    m_ergsWithState.Add(erg);
                    stateBlockIds.Add(stateBlockId);
                }
                // Recorded for every erg so that GetOverrideFlags can index the map with any erg
                // ID.
                m_ErgIdToStateBlockId[erg.Id] = stateBlockId;
            }

            VoidCallbackHandler callbackHandler = new VoidCallbackHandler(StateBlocksCallback);
            ElementResult result = new ElementResult(stateBlockIds, callbackHandler);

            m_dataSourceManager.IncrementClientRefCount(stateBlockIds);

            List<StateBlock> stateBlocks = new List<StateBlock>();

            foreach (ID stateBlockId in stateBlockIds)
            {
                // The association must name an element mapped at initialization. The cast throws
                // if it names something that is not a state block.
                StateBlock stateBlock = (StateBlock)m_idElements[stateBlockId];
                stateBlocks.Add(stateBlock);
                m_dataSourceManager.GetElementData(stateBlock.Id, stateBlock, result);
            }
            // From here StateBlocksCallback, the dirty scan and GetStateBlocks see only the blocks
            // that ergs refer to.
            m_stateBlocks = stateBlocks;
        }

        /// <summary>
        /// Initialize the stateblock to resource dependencies
        /// </summary>
        public void StateBlocksCallback()
        {
            // Gathers every state block's resource dependencies into one request, completed by
            // DependentResourcesCallback. A resource shared by several blocks is listed once per
            // block. When no block has dependencies the completion is called directly, because
            // otherwise m_StateBlocksLoaded would never be set and LoadErgs would wait until
            // shutdown.
            List<ID> resourceIds = new List<ID>();
            
            foreach(StateBlock stateBlock in m_stateBlocks)
            {
                List<ID> dependencies = stateBlock.MyLiaison.GetResourceDependencies(false);

                if(dependencies != null)
                {
                    resourceIds.AddRange(dependencies);
                }
            }

            if (resourceIds.Count > 0)
            {
                // Unknown resource IDs throw in BuildRequestedElementList, before any request is
                // made.
                List<Element> resources = BuildRequestedElementList(resourceIds);

                VoidCallbackHandler callbackHandler = new VoidCallbackHandler(DependentResourcesCallback);
                ElementResult result = new ElementResult(resourceIds, callbackHandler);

                m_dataSourceManager.IncrementClientRefCount(resourceIds);

                foreach (Element resource in resources)
                {
                    m_dataSourceManager.GetElementData(resource.Id, resource, result);
                }
            }
            else
            {
                DependentResourcesCallback();
            }
        }

        /// <summary>
        /// Signal the end of our initialization
        /// </summary>
        public
        void DependentResourcesCallback()
        {
            // Releases the wait in LoadErgs.
            m_StateBlocksLoaded.Set();
        }

        /// <summary>
        /// Turns one call entry into a model element and keeps the stack of open regions up to
        /// date. Draws become ergs and reference calls become markers. A present call closes a
        /// temporary region on top, opens a region declared by the present itself, then opens a
        /// generated region after it. presentEnd unwinds temporary regions and closes one more.
        /// Other calls that the officer marks as region boundaries close the top region, open a new
        /// one and record a render target region.
        /// </summary>
        private
        LogEntry CreateLogEntry_DX(ID id, ushort subType, Stack<Region> openRegions)
        {
            LogEntry item = null;

            // The officer translates the file's call subtype into the call type that picks the
            // branch below.
            CALL_TYPE callType = LiaisonsBase.MisterOfficer.ConvertSubtypeToCallType(subType);
            switch (callType)
            {
                case CALL_TYPE.CALL_TYPE_draw:
                    Erg erg = new Erg(id);
                    
                    m_ergs.Add(erg);
                    // Ergs are mapped to their position in m_ergs, which GetErgIndexById relies
                    // on.
                    AddToMaps(id, m_ergs.Count - 1, erg);
                    
                    item = erg;

                    break;
                case CALL_TYPE.CALL_TYPE_reference:

                    Marker marker = new Marker(id);

                    m_markers.Add(marker);
                    AddToMaps(id, m_markers.Count - 1, marker);

                    item = marker;

                    break;
                case CALL_TYPE.CALL_TYPE_present:

                    // Only a region that the local file manager reports as temporary is closed
                    // here. A declared region on top stays open and the new ones nest inside it.
                    if(openRegions.Count > 0)
                    {
                        Region paramRegion = openRegions.Peek();
                        
                        if (m_localFileManager.IsTemporary(paramRegion.Id))
                        {
                            openRegions.Pop();
                            InitializeRegionErgs(paramRegion);
                        }
                    }

                    // The present call's own ID becomes the region's ID, so this region can be
                    // looked up by the call that declared it.
                    Region declaredRegion = StartARegion(id, openRegions);

                    item = declaredRegion;

                    // Mapped at m_log.Count - 1 for now. FinalizeRegions maps every kept region
                    // again at its m_allRegions position, replacing this entry.
                    AddToMaps(id, m_log.Count - 1, item);

                    // A generated region opens after the declared one, so draws after the present
                    // go into a region of their own.
                    StartARegion(GenerateNewId(), openRegions);

                    break;
                case CALL_TYPE.CALL_TYPE_presentEnd:

                    // Temporary regions above the two bottom entries are closed. The first
                    // non-temporary region stops the unwinding and becomes the region popped
                    // below.
                    while(openRegions.Count > 2)
                    {
                        Region parentRegion = openRegions.Peek();

                        if (!m_localFileManager.IsTemporary(parentRegion.Id))
                        {
                            break;
                        }

                        openRegions.Pop();
                        InitializeRegionErgs(parentRegion);
                    }

                    // The region taken here is closed at the newest erg, like every other closed
                    // region.
                    Region endingRegion = openRegions.Pop();
                    InitializeRegionErgs(endingRegion);

                    item = new LogEntry(id, callType);

                    AddToMaps(id, m_log.Count - 1, item);

                    StartARegion(GenerateNewId(), openRegions);

                    break;
                default:
                    {
                        if(LiaisonsBase.MisterOfficer.IsCallSubtypeARegionBoundary(subType))
                        {
                            // An empty stack means boundaries outnumber opened regions, which the
                            // parse cannot recover from.
                            if (0 == openRegions.Count)
                            {
                                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Unbounded regions detected.");
                            }

                            Region undeclaredRegion = openRegions.Pop();
                            InitializeRegionErgs(undeclaredRegion);

                            StartARegion(GenerateNewId(), openRegions);

                            // Each boundary also ends a render target range, recorded after the
                            // replacement region is open.
                            AddRenderTargetRegion();
                        }

                        item = new LogEntry(id, callType);
                        AddToMaps(id, m_log.Count - 1, item);
                    }
                    break;
            }

            // Every call lands in m_log in file order, whatever branch it took.
            m_log.Add(item);

            // Add throws on a repeated call ID, so a capture cannot list one call twice.
            m_idLogIndices.Add(id, m_log.Count - 1);
            
            return item;
        }

        /// <summary>
        /// Opens a region that begins after the last erg parsed so far. ErgStart temporarily holds
        /// that last erg, or a default ID before any draw, and InitializeRegionErgs later turns it
        /// into the region's real first erg. The region joins m_normalRegions at once, so regions
        /// that end up empty are removed only in FinalizeRegions.
        /// </summary>
        private
        Region StartARegion(ID regionID, Stack<Region> openRegions)
        {
            Region region = new Region(regionID);

            if(m_ergs.Count > 0)
            {
                region.ErgStart = GetLastErgParsed();
            }

            m_normalRegions.Add(region);
            openRegions.Push(region);

            return region;
        }

        /// <summary>
        /// Closes a region at the newest erg. Walking back from the newest erg while IDs compare
        /// above the stored start, it moves ErgStart to each erg and counts it, so erg IDs must
        /// increase in capture order. Example: ergs 10, 20, 30, 40, with the region opened after
        /// 20. At close ErgEnd is 40, the walk takes 40 and 30 and stops at 20, giving 30 to 40
        /// with 2 ergs.
        /// </summary>
        private
        void InitializeRegionErgs(Region region)
        {
            region.ErgCount = 0;
            if(m_ergs.Count > 0)
            {
                ID ergStart = region.ErgStart;
                ID lastErg = GetLastErgParsed();

                // A start equal to the newest erg means no draw happened since the region opened,
                // so the count stays 0.
                if(ergStart != lastErg)
                {
                    region.ErgEnd = lastErg;

                    for(int i = m_ergs.Count - 1; i >= 0; i--)
                    {
                        Erg erg = m_ergs[i];

                        // IDs are compared as unsigned values, so capture order must match
                        // increasing ID order for the walk to stop in the right place.
                        if ((uint)erg.Id <= (uint)ergStart)
                        {
                            break;
                        }

                        region.ErgStart = erg.Id;
                        region.ErgCount++;
                    }
                }
            }
            // An empty region gets default IDs at both ends, which FinalizeRegions then removes
            // because its count is 0.
            if(0 == region.ErgCount)
            {
                region.ErgStart = new ID();
                region.ErgEnd = new ID();
            }
        }

        /// <summary>
        /// Closes every region still open, drops regions without ergs and removes duplicates
        /// covering the same erg range. Of two regions with the same range, the one with the larger
        /// ID is dropped, but only when it is temporary; two non-temporary duplicates are both
        /// kept. Survivors are appended after the render target regions already in m_allRegions,
        /// and every region is then mapped at its final position there.
        /// </summary>
        private
        void FinalizeRegions(Stack<Region> openRegions)
        {
            while(0 != openRegions.Count)
            {
                InitializeRegionErgs(openRegions.Pop());
            }

            // Remove duplicates and regions that do not actually have ergs associated.
            for(int i = m_normalRegions.Count - 1; i >= 0; i--)
            {
                // Counting back from the end keeps RemoveAt from shifting entries that are still
                // to be visited.
                if(0 == m_normalRegions[i].ErgCount)
                {
                    m_normalRegions.RemoveAt(i);
                }
            }

            for(int i = m_normalRegions.Count - 1; i >= 0; i--)
            {
                Region a = m_normalRegions[i];

                for(int j = 0; j < i; j++)
                {
                    Region b = m_normalRegions[j];
                    // Regions count as duplicates when both their first and last ergs match.
                    if((a.ErgStart == b.ErgStart) &&
                        (a.ErgEnd == b.ErgEnd))
                    {
                        // If tied at erg range, a temporary region is removed in favor of the other one.
                        if((uint)a.Id < (uint)b.Id)
                        {
                            if (m_localFileManager.IsTemporary(b.Id))
                            {
                                m_normalRegions.RemoveAt(j);
                                break;
                            }
                        }
                        else
                        {
                            if (m_localFileManager.IsTemporary(a.Id))
                            {
                                m_normalRegions.RemoveAt(i);
                                break;
                            }
                        }
                    }
                }
            }

            // Render target regions added during parsing are already in m_allRegions, so normal
            // regions follow them.
            foreach (Region region in m_normalRegions)
            {
                m_allRegions.Add(region);
            }

            // Remapping all of m_allRegions replaces the provisional positions written while
            // parsing and those of render target regions whose positions were already right.
            for (int i = 0; i < m_allRegions.Count; i++)
            {
                Region region = m_allRegions[i];
                AddToMaps(region.Id, i, region);
            }
        }

        /// <summary>
        /// Records the ergs drawn since the previous render target boundary. The range starts at
        /// the previous render target region's last erg, or at a default ID for the first one, and
        /// ends at the newest erg. InitializeRegionErgs counts the ergs after the start. An empty
        /// range is skipped, so consecutive boundaries with no draws between them add nothing.
        /// </summary>
        private
        void AddRenderTargetRegion()
        {
            ID rtStartErg = new ID();

            if(m_renderTargetRegions.Count != 0)
            {
                Region prevRTRegion = m_renderTargetRegions[m_renderTargetRegions.Count - 1];
                // The previous region's last erg acts as the exclusive start, so consecutive
                // render target regions do not share an erg.
                rtStartErg = prevRTRegion.ErgEnd;
            }

            Region rtRegion = new Region(GenerateNewId());

            rtRegion.ErgStart = rtStartErg;
            rtRegion.ErgEnd = GetLastErgParsed();

            InitializeRegionErgs(rtRegion);

            if(0 != rtRegion.ErgCount)
            {
                m_renderTargetRegions.Add(rtRegion);

                m_allRegions.Add(rtRegion);

                // Mapped at its final position at once, because FinalizeRegions only appends after
                // the regions already present.
                AddToMaps(rtRegion.Id, m_allRegions.Count - 1, rtRegion);
            }
        }

        /// <summary>
        /// The newest erg's ID, or a default ID before the first draw. All region start and end
        /// values are taken from it.
        /// </summary>
        private ID GetLastErgParsed()
        {
            if(0 == m_ergs.Count)
            {
                return new ID();
            }
            
            return m_ergs[m_ergs.Count - 1].Id;
        }

        /// <summary>
        /// Runs when LoadFiles completes m_fileOpenResult. Under m_opening it publishes the metric
        /// list, selects all metrics as the user set, marks the instance initialized, starts the
        /// background threads and finally calls the client. If CleanUp has already signalled
        /// shutdown, it does nothing and the client callback does not run.
        /// </summary>
        private void InitializationComplete()
        {
            lock (m_opening)
            {
                if (m_threadShouldDie.WaitOne(0, false))
                {
                    return;
                }

                if (m_remoteFileManager != null)
                {
                    m_allAvailableMetrics = m_remoteFileManager.GetAvailableMetrics();
                }
                else
                {
                    m_allAvailableMetrics = new List<MetricInfo>(0);
                }

                m_playbackMetricsCount = m_allAvailableMetrics.Count;

                // Largest metric ID by unsigned value. It stays a default ID when no metrics are
                // available.
                ID maxId = new ID();
                foreach (MetricInfo metricInfo in m_allAvailableMetrics)
                {
                    if ((uint)metricInfo.Id > (uint)maxId)
                    {
                        maxId = metricInfo.Id;
                    }
                }
                m_playbackMetricMaximumId = maxId;

                m_metricIds = new List<ID>(m_allAvailableMetrics.Count);
                foreach (MetricInfo metricInfo in m_allAvailableMetrics)
                {
                    m_metricIds.Add(metricInfo.Id);
                }

                // The MetricInfoUser setter below resets the region caches, which are built over
                // m_metricIds, so that list must be set first. After the assignment, the user
                // selection and m_allVisibleMetrics are the same list object.
                m_allVisibleMetrics = new List<MetricInfo>(m_allAvailableMetrics);

                // By default, make all playback metrics the selected ones
                MetricInfoUser = m_allVisibleMetrics;

                // Set before the threads start, because the metric thread's calls to
                // GetRenderTargetRegions and the metric gathering code throw while it is false.
                m_initialized = true;

                if (m_memPerf.Enabled)
                {
                    // Runs only in performance mode and prints its report asynchronously.
                    DumpFrameStatistics();
                }

                PlaybackReady();

                m_InitializationCompleteClientCallback.Invoke();
            }
        }

        /// <summary>
        /// Gathers what FileTooBig needs from the frame info and this process. The file size comes
        /// from the index offset plus one whole megabyte, so 3,145,728 bytes gives 4 MB. Monitor
        /// memory is the first whitespace-separated word of the PhysicalMemory string and stays 0
        /// if that word is not a number. The monitor counts as loopback when its address is a local
        /// name or resolves to a loopback address.
        /// </summary>
        private FrameConnectionInfo GetFrameConnectionInfo()
        {
            FrameConnectionInfo info = new FrameConnectionInfo();

            FrameInfo frameInfo = GetFrameInfo();

            info.b64bitClient = (8 == IntPtr.Size);
            // The target counts as 64-bit when its OS name contains 64.
            info.b64bitMonitor = (0 <= frameInfo.TargetOS.IndexOf("64"));

            long filesize = Int64.Parse(frameInfo.OffsetToIndex);
            info.fileSizeMB = (int)(filesize / (1024 * 1024)) + 1;

            info.clientMB = (int)Win32.GetSystemMemoryInMB();

            info.monitorMB = 0;
            try
            {
                // PhysicalMemory is formatted by GetFrameInfo as a number followed by MB, so
                // Split(null) on whitespace leaves the number first.
                info.monitorMB = int.Parse(frameInfo.PhysicalMemory.Split(null)[0]);
            }
            catch
            {
            }

            info.bLoopback = false;
            string monitorName = MrsCutie.ServerAddress;
            if (monitorName.Equals("127.0.0.1") ||
                monitorName.Equals("localhost") ||
                monitorName.Equals("<This Machine>"))
            {
                info.bLoopback = true;
            }
            else
            {
                try
                {
                    // A DNS lookup also catches aliases of this machine. Any lookup failure leaves
                    // bLoopback false.
                    IPHostEntry entry = Dns.GetHostEntry(monitorName);
                    foreach (IPAddress ip in entry.AddressList)
                    {
                        if (IPAddress.IsLoopback(ip))
                        {
                            info.bLoopback = true;
                            break;
                        }
                    }
                }
                catch
                {
                }
            }

            // The entry count from the file header; Parse throws if the header text is not a
            // number.
            info.entryCount = int.Parse(frameInfo.EntryCount);

            return info;
        }

        /// <summary>
        /// Predicts whether the capture will strain memory; the result leads to a warning, not a
        /// refusal. Less than 1000 MB on either side is always too big, and loopback halves both
        /// memories. Unless both sides are 64-bit, files above 1000 MB are too big and the entry
        /// limit is 250,000 instead of 500,000. Example: both 64-bit with loopback, monitor 8000 MB
        /// and client 16000 MB give 4000 and 8000. A 2500 MB file needs 5000, which exceeds the
        /// monitor's 4000, so it is too big.
        /// </summary>
        private
        bool FileTooBig(FrameConnectionInfo fci)
        {
            // If we don't have 1 GB memory simply, we're not going to bother with the computation...
            if (fci.monitorMB < 1000 || fci.clientMB < 1000)
            {
                return true;
            }

            int effectiveMonitorMemory = fci.monitorMB;
            int effectiveClientMemory = fci.clientMB;
            if (fci.bLoopback)
            {
                // In a loopback situation, split the memory cake in half
                effectiveMonitorMemory /= 2;
                effectiveClientMemory /= 2;
            }

            // These limits are experimentally derived. They balance the
            // 32 vs 64 bitness of both player and monitor, the size of the
            // file and the amount of physical memory on the system.

            // The more entries there are, the more memory is required...
            int maxEntryCount = 250000;

            if (fci.b64bitClient && fci.b64bitMonitor)
            {
                maxEntryCount = 500000;
            }
            else if (fci.fileSizeMB > 1000)
            {
                return true;
            }

            if (fci.entryCount > maxEntryCount)
            {
                return true;
            }

            // Sides that are 64-bit are checked against twice the file size; a 32-bit monitor
            // instead has a flat 325 MB limit below.
            if (fci.b64bitClient && fci.fileSizeMB * 2 > effectiveClientMemory)
            {
                return true;
            }

            if (fci.b64bitMonitor && fci.fileSizeMB * 2 > effectiveMonitorMemory)
            {
                return true;
            }

            if (!fci.b64bitMonitor && fci.fileSizeMB > 325)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Second check, once the ergs are known: more than 6000 ergs, or more than 12000 on a
        /// 64-bit client, triggers the warning. It reads m_ergIds, so it only works after LoadErgs
        /// has built that list.
        /// </summary>
        private
        bool FileTooBigSecondChance(FrameConnectionInfo fci)
        {
            int maxErgs = 6000;
            if (fci.b64bitClient)
            {
                maxErgs = 12000;
            }

            if (m_ergIds.Count > maxErgs)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Starts the three background threads after initialization. DX captures first get a
        /// modified version created on the remote side. Each thread is a background thread, so it
        /// does not keep the process alive, and each is registered so that CleanUp waits for it.
        /// </summary>
        private void PlaybackReady()
        {
            RemoteFileManager_DX remoteFileManager_DX = m_remoteFileManager as RemoteFileManager_DX;

            if (null != remoteFileManager_DX)
            {
                remoteFileManager_DX.CreateModifiedVersion();
            }

            Thread progressUpdateThread = new Thread(ProgressUpdatesThread);
            progressUpdateThread.Name = "Progress Updates";
            progressUpdateThread.IsBackground = true;
            progressUpdateThread.Start();
            m_threadsToDieBeforeExit.Add(progressUpdateThread);

            Thread dirtyLiaisonsNotificationsThread = new Thread(DirtyLiaisonsNotificationsThread);
            dirtyLiaisonsNotificationsThread.Name = "Dirty Liaisons Notifications";
            dirtyLiaisonsNotificationsThread.IsBackground = true;
            dirtyLiaisonsNotificationsThread.Start();
            m_threadsToDieBeforeExit.Add(dirtyLiaisonsNotificationsThread);

            Thread metricGatheringThread = new Thread(MetricGatheringThread);
            metricGatheringThread.Name = "Metric Mistress";
            metricGatheringThread.IsBackground = true;
            metricGatheringThread.Start();
            m_threadsToDieBeforeExit.Add(metricGatheringThread);
        }

        /// <summary>
        /// Batches element edits into override uploads. Every 100 ms it takes the experiment mutex,
        /// moves dirty liaisons into m_dirtyLiaisons and clears their flags. If any were found it
        /// keeps holding the mutex into the next cycle, and uploads happen only in a quiet cycle
        /// with no new dirty liaison and no change in m_modifiedCount. Example: edits at cycles 1
        /// and 2 and none at cycle 3 mean the modified caches are reset and the overrides sent at
        /// cycle 3, when the mutex is released.
        /// </summary>
        private void DirtyLiaisonsNotificationsThread()
        {
            WaitHandle[] watchSets = new WaitHandle[1];
            watchSets[0] = m_threadShouldDie;

            bool bDoingExperiments = false;

            int currentModCount = 0;

            while (true)
            {
                // Loop with a delay to calculate if we have to send some DirtyLiaisons
                int waitResult = WaitHandle.WaitAny(watchSets, s_notificationDelayInMilliseconds, true);
                // A timeout means no shutdown yet. The only other outcome of the wait is shutdown,
                // handled after the loop body.
                if (waitResult == WaitHandle.WaitTimeout)
                {
                    // After a busy cycle the mutex is still held. Taking it again would raise its
                    // recursion count and need two releases, so it is not taken.
                    if (!bDoingExperiments)
                    {
                        m_experimentMutex.WaitOne();
                    }
                    // Cleared here and set again only if this cycle finds a dirty liaison.
                    bDoingExperiments = false;

                    // The element lock keeps AddToMaps and RemoveFromMaps from changing the
                    // dictionary during the scan.
                    lock (m_idElements)
                    {
                        foreach (KeyValuePair<ID, Element> idElement in m_idElements)
                        {
                            if (idElement.Value.Liaison.Dirty)
                            {
                                if (idElement.Value == null)
                                {
                                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Null element.");
                                }
                                if (idElement.Value.Liaison == null)
                                {
                                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Null liaison.");
                                }

                                m_dirtyLiaisons.Add(idElement.Key);
                                bDoingExperiments = true;

                                // Clearing the flag means each edit is picked up once. A later
                                // edit sets it again and extends the quiet wait.
                                idElement.Value.Liaison.Dirty = false;
                            }
                        }
                    }

                    bool bytes = false;
                    bool bBlock = false;

                    // Scans state blocks for any sullied liaison and any nonzero override flags,
                    // stopping early once both are found.
                    lock (m_stateBlocks)
                    {
                        foreach (StateBlock stateBlock in m_stateBlocks)
                        {
                            if (stateBlock.Liaison.HasBeenSullied)
                            {
                                bBlock = true;
                            }

                            if (0 != stateBlock.MyLiaison.GetOverrideFlags())
                            {
                                bytes = true;
                            }

                            if (bBlock && bytes)
                            {
                                break;
                            }
                        }
                    }

                    // Only the switch to no overrides and no sullied block hides the new metric
                    // values and requests callbacks. Turning overrides on just records the new
                    // state.
                    if (m_bOverridesEnabled != bytes)
                    {
                        // If we are turning override statuses off, all we have to do is hide the new metric values.
                        if (bBlock == false && bytes == false)
                        {
                            MrsCutie.HideNewMetricValues();
                            Interlocked.Exchange(ref m_sendCallbacks, 1);
                        }
                        m_bOverridesEnabled = bytes;
                    }

                    // Reads the counter once, so the comparison and the stored value agree even if
                    // SomethingWasModified runs meanwhile.
                    int temp = m_modifiedCount;
                    bool bCountChanged = (temp != currentModCount);
                    currentModCount = temp;

                    // Acts only in a quiet cycle. Caches are reset even when only the counter
                    // moved, so modified metrics are measured again after any recorded
                    // modification.
                    if ((!bDoingExperiments) && (!bCountChanged))
                    {
                        if (m_dirtyLiaisons.Count > 0 || currentModCount != 0)
                        {
                            ResetErgMetricCacheData(VERSION.MODIFIED);
                            ResetRegionMetricCacheData(VERSION.MODIFIED);

                            m_modifiedCount = 0;
                            currentModCount = 0;
                        }

                        // Overrides are sent while the mutex is still held, so experiments,
                        // reverts and destroys of created elements cannot interleave with the
                        // upload.
                        if (m_dirtyLiaisons.Count > 0)
                        {
                            SendOverrides();
                            Interlocked.Exchange(ref m_sendCallbacks, 1);
                        }
                    }

                    // Released only in a quiet cycle. A busy cycle keeps it for the next one.
                    if (!bDoingExperiments)
                    {
                        m_experimentMutex.ReleaseMutex();
                    }

                    // Fires once per raise: the exchange clears the flag atomically. Resetting the
                    // modified pass counts then makes the metric thread collect modified metrics
                    // again.
                    if(Interlocked.CompareExchange(ref m_sendCallbacks, 0, 1) == 1)
                    {
                        lock(m_dirtyCallbacks)
                        {
                            foreach(VoidCallback dirtyCallback in m_dirtyCallbacks)
                            {
                                dirtyCallback();
                            }
                        }
                        ImADirtyDirtyMistress(VERSION.MODIFIED, true, true);
                    }

                    continue;
                }

                // No other possibilities below, time to die
                if (bDoingExperiments)
                {
                    // On shutdown the mutex is released only if a busy cycle left it held, since a
                    // quiet cycle already released it.
                    m_experimentMutex.ReleaseMutex();
                }
                return;
            }
        }

        /// <summary>
        /// Uploads every pending dirty element as MODIFIED data. The IDs are copied first because
        /// the result keeps its own list while m_dirtyLiaisons is cleared at the end. A pending ID
        /// that is no longer in m_idElements throws, which leaves the pending set as it was.
        /// </summary>
        private void SendOverrides()
        {
            SynchronizationCallbackHandler callbackHandler = new SynchronizationCallbackHandler(OverridesSent);
            List<ID> dirtyLiaisons = new List<ID>(m_dirtyLiaisons);
            ElementResult result = new ElementResult(dirtyLiaisons, callbackHandler);

            // Registered for progress before the puts, so the progress bar counts this upload.
            RegisterResultForUpdates(result);

            foreach (ID id in m_dirtyLiaisons)
            {
                Element element;
                bool bValid = m_idElements.TryGetValue(id, out element);
                if (!bValid)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Element identified to override not found.");
                }
                if(bValid)
                {
                    if(element == null)
                    {
                        throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Element identified to override is null.");
                    }
                    if(element != null)
                    {
                        m_dataSourceManager.PutElementData(id, element, result, VERSION.MODIFIED);
                    }
                }
            }
            m_dirtyLiaisons.Clear();
        }

        /// <summary>
        /// Completion handler for SendOverrides. Nothing needs to happen when the upload finishes.
        /// </summary>
        private void OverridesSent()
        {
        }

        /// <summary>
        /// Completion handler for PushExperiment, which likewise needs no action.
        /// </summary>
        private void ExperimentOverridesSent()
        {
        }

        /// <summary>
        /// Asks the DX remote manager for the device value. A GL manager always yields 2, and no
        /// manager or any other manager type throws.
        /// </summary>
        public uint GetDeviceSpecificInfo(uint deviceID)
        {
            RemoteFileManager_DX remoteFileManager_DX = m_remoteFileManager as RemoteFileManager_DX;
            
            if(null == remoteFileManager_DX)
            {
                RemoteFileManager_GL remoteFileManager_GL = m_remoteFileManager as RemoteFileManager_GL;
                if(null != remoteFileManager_GL)
                {
                    return 2;
                }

                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR,
                    "Remote file manager type is unrecognized.");

            }

            uint deviceSpecificInfo = 0;

            if(m_remoteFileManager != null)
            {
                deviceSpecificInfo = remoteFileManager_DX.GetDeviceSpecificInfo(deviceID);
            }

            return deviceSpecificInfo;
        }

        /// <summary>
        /// Inputs for the memory heuristics: bitness of both sides, whether the monitor is this
        /// machine, memory and file size in MB, and the file's entry count.
        /// </summary>
        private struct FrameConnectionInfo
        {
            public bool b64bitClient;
            public bool b64bitMonitor;
            public bool bLoopback;
            public int clientMB;
            public int monitorMB;
            public int fileSizeMB;
            public int entryCount;
        }

        /// <summary>
        /// Refreshes progress until shutdown. The shutdown wait supplies the first 100 ms of each
        /// cycle and the Sleep the second, so shutdown can take one extra sleep to be noticed.
        /// </summary>
        private void ProgressUpdatesThread()
        {
            WaitHandle[] watchSets = new WaitHandle[1];
            watchSets[0] = m_threadShouldDie;

            while (true)
            {
                // Loop with a delay because we do not need this update to be recent at all
                int waitResult = WaitHandle.WaitAny(watchSets, s_progressUpdatesDelayInMilliseconds, true);
                if (waitResult != WaitHandle.WaitTimeout)
                {
                    return;
                }

                Thread.Sleep(s_progressUpdatesDelayInMilliseconds);

                SyncProgressUpdate();
                
            }
        }

        /// <summary>
        /// Keeps, in input order, the IDs that are in the set, or with returnInverse the IDs that
        /// are not; the XOR flips the test. For IDs A, B, C and the set {B}, false gives B and true
        /// gives A and C.
        /// </summary>
        private List<ID> GetListFromHashSet(List<ID> ids, HashSet<ID> hashset, bool returnInverse)
        {
            List<ID> newList = new List<ID>(ids.Count);

            foreach (ID id in ids)
            {
                if (hashset.Contains(id) ^ returnInverse)
                {
                    newList.Add(id);
                }
            }

            return newList;
        }

        /// <summary>
        /// Records an ID's per-kind position and element together under the m_idElements lock. An
        /// existing entry for the ID is overwritten, which is how provisional region positions get
        /// replaced.
        /// </summary>
        private void AddToMaps(ID id, int index, Element element)
        {
            lock (m_idElements)
            {
                m_idIndices[id] = index;
                m_idElements[id] = element;
            }
        }

        /// <summary>
        /// Drops an ID from both maps. The slot in the element list is left to the caller, which
        /// sets it to null.
        /// </summary>
        private void RemoveFromMaps(ID id)
        {
            lock (m_idElements)
            {
                m_idIndices.Remove(id);
                m_idElements.Remove(id);
            }
        }

        /// <summary>
        /// Delegates to the local file manager, so it needs m_localFileManager to be set.
        /// </summary>
        private ID GenerateNewId()
        {
            ID id = m_localFileManager.GenerateNewId();
            return id;
        }

        /// <summary>
        /// Each registered result adds its full size to the running total until SyncProgressUpdate
        /// sees it done.
        /// </summary>
        private void RegisterResultForUpdates(AsyncResult result)
        {
            // Only register the result for updates if it isn't done already, and therefore won't need updates
            if (result.AmountCompleted < result.TotalSize)
            {
                lock (m_progressTotals)
                {
                    m_progressTotals[result] = result.TotalSize;
                    m_progressTotalSum += result.TotalSize;
                }
            }
        }

        /// <summary>
        /// Reports progress over all registered results. Done results move their completed amount
        /// into m_progressFinishedSum and leave the dictionary, while running ones add their
        /// current amount. Example: results of size 100 and 50, the first done at 100 and the
        /// second at 20, report 120 of 150. When no result remains, every sum resets to 0 so the
        /// next batch starts from zero.
        /// </summary>
        private void SyncProgressUpdate()
        {
            uint amountCompleted = 0;
            uint totalSize;
            List<AsyncResult> removeResults;

            lock (m_progressTotals)
            {
                removeResults = new List<AsyncResult>();
                foreach (AsyncResult result in m_progressTotals.Keys)
                {
                    // Read once, so the done check and the amount added refer to the same moment.
                    uint amountCompletedInResult = result.AmountCompleted;
                    if (result.Done)
                    {
                        removeResults.Add(result);
                        m_progressFinishedSum += amountCompletedInResult;
                    }
                    else
                    {
                        amountCompleted += amountCompletedInResult;
                    }
                }

                // It isn't safe to remove the completed results from our progress totals hash while we're still iterating on it,
                // so keep a separate list of results to remove and do that now.
                foreach (AsyncResult result in removeResults)
                {
                    m_progressTotals.Remove(result);
                }

                if (m_progressTotals.Count == 0)
                {
                    m_progressTotals.Clear();
                    m_progressTotalSum = 0;
                    m_progressFinishedSum = 0;
                    amountCompleted = 0;
                }

                totalSize = m_progressTotalSum;
            }

            // The callback runs outside the lock, so a callback that registers results does not
            // deadlock.
            if (m_updateProgressCallback != null)
            {
                uint totalCompleted = m_progressFinishedSum + amountCompleted;
                m_updateProgressCallback(totalCompleted, totalSize);
            }
        }

        /// <summary>
        /// First callback when the local file is opened as the source. With a remote manager, the
        /// remote file is then opened against the local header and RemoteFileOpenedAgainstSource
        /// continues; without one, loading starts at once. A DX remote manager also learns the
        /// local file name before that open.
        /// </summary>
        private void LocalFileOpenedAsSource(IProgress progress, bool present, bool shareWithPlayback)
        {
            m_localFilePresent = present;

            if (m_remoteFileManager != null)
            {
                RemoteFileManager_DX remoteFileManager_DX = m_remoteFileManager as RemoteFileManager_DX;

                if(null != remoteFileManager_DX)
                {
                    remoteFileManager_DX.LocalFileName = m_localfilename;
                }

                m_remoteFileManager.OpenAgainst(progress, m_remotefilename, RemoteFileOpenedAgainstSource, m_localFileManager.GetFileHeader(), shareWithPlayback);
            }
            else
            {
                LoadFiles();
            }
        }

        /// <summary>
        /// First callback when the remote file is the source. The local file is then opened against
        /// the remote header, and LocalFileOpenedAgainstSource continues.
        /// </summary>
        private void RemoteFileOpenedAsSource(IProgress progress, bool present, bool shareWithPlayback)
        {
            m_remoteFilePresent = present;

            m_localFileManager.OpenAgainst(progress, m_localfilename, LocalFileOpenedAgainstSource, m_remoteFileManager.GetFileHeader(), shareWithPlayback);
        }

        /// <summary>
        /// Last step of the chain that started on the remote side: records presence and builds the
        /// frame.
        /// </summary>
        private void LocalFileOpenedAgainstSource(IProgress progress, bool present, bool shareWithPlayback)
        {
            m_localFilePresent = present;

            LoadFiles();
        }

        /// <summary>
        /// Last step of the chain that started on the local side: records presence and builds the
        /// frame.
        /// </summary>
        private void RemoteFileOpenedAgainstSource(IProgress progress, bool present, bool shareWithPlayback)
        {
            m_remoteFilePresent = present;

            LoadFiles();
        }

        /// <summary>
        /// Builds the frame model once both files are known. DX captures need a remote manager and
        /// the file present on both sides with matching file ID and entry count. Size warnings go
        /// through m_warningCallback but do not stop the load. GL captures are parsed from the
        /// local file alone. Completing m_fileOpenResult at the end runs InitializationComplete, so
        /// an exception before that means the client callback never runs.
        /// </summary>
        private void LoadFiles()
        {
            if(null == m_localFileManager)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.NOT_INITIALIZED, "Can not load files when local file manager is null.");
            }

            if (m_localFileManager is LocalFileManager_DX)
            {
                if (m_remoteFileManager == null)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.NOT_INITIALIZED, "Can not load DX files when remote file manager is null.");
                }

                if (false == m_localFilePresent || false == m_remoteFilePresent)
                {
                    // Names the side missing the file, or both sides when neither has it.
                    string noFileOn = m_localFilePresent ? "remote machine" : "local machine";
                    if (m_localFilePresent == m_remoteFilePresent)
                    {
                        noFileOn = "local and remote machines";
                    }
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.FAILED, "File is missing on " + noFileOn, m_remotefilename);
                }

                if (m_localFilePresent && m_remoteFilePresent)
                {
                    FILE_INFO localFileHeader = m_localFileManager.GetFileHeader();
                    FILE_INFO remoteFileHeader = m_remoteFileManager.GetFileHeader();
                    // Both headers must describe the same capture before local and remote entries
                    // are treated as the same elements.
                    if (localFileHeader.file_id != remoteFileHeader.file_id)
                    {
                        throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.INVALID_FILE, "Header mismatch between local and remote file");
                    }
                    if (localFileHeader.entry_count != remoteFileHeader.entry_count)
                    {
                        throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.INVALID_FILE, "Local and Remote file headers have different entry counts.");
                    }

                    FrameConnectionInfo frameConnectionInfo = GetFrameConnectionInfo();

                    bool bFileTooBig = FileTooBig(frameConnectionInfo);
                    if (bFileTooBig)
                    {
                        m_warningCallback();
                    }

                    // The not-present lists are taken before parsing and decide which side each
                    // element's data can come from.
                    List<ID> notPresentLocal = m_localFileManager.GetNotPresentEntryIdList();
                    List<ID> notPresentRemote = m_remoteFileManager.GetNotPresentEntryIdList();

                    long freq, total;
                    m_memPerf.Start(out freq, out total);

                    InitializeFromCapture_DX();

                    m_memPerf.SnapShot("InitializeFromCapture", ref freq, ref total);

                    // Must run after InitializeFromCapture_DX, because it looks up every entry in
                    // m_idElements and throws for any entry that parsing did not map.
                    InitializeLocalityTracking(notPresentLocal, notPresentRemote, m_localFileManager.GetEntryIds());

                    m_memPerf.SnapShot("InitializeLocalityTracking", ref freq, ref total);

                    // Blocks until ergs, their state blocks and the resources those depend on are
                    // loaded, or until shutdown.
                    LoadErgs();

                    m_memPerf.SnapShot("LoadErgs", ref freq, ref total);

                    // The erg-count check runs only when the first check passed, so the client
                    // gets at most one size warning.
                    if (!bFileTooBig && FileTooBigSecondChance(frameConnectionInfo))
                    {
                        m_warningCallback();
                    }
                }
            }
            else // GLES
            {
                InitializeFromCapture_GL(CaptureFileName);
               
                List<ID> entryIds = m_localFileManager.GetEntryIds();

                // A GL capture is read from the local side, so every entry goes into the
                // not-present-locally list and none into the remote one. That makes
                // InitializeLocalityTracking take its second branch.
                List<ID> notPresentLocal = entryIds;
                List<ID> notPresentRemote = new List<ID>();

                InitializeLocalityTracking(notPresentLocal, notPresentRemote, entryIds);

                LoadErgs();
            }

            // Completing the result runs InitializationComplete through its callback handler,
            // before the field is cleared.
            m_fileOpenResult.Complete();
            m_fileOpenResult = null;
        }

        /// <summary>
        /// Tells the data source manager where each element's data lives. Every entry ID must
        /// already be mapped to an element, or this throws. The three fast branches give every
        /// entry the same flags. Only when both sides miss entries is each entry checked, with a
        /// linear search of each not-present list per entry.
        /// </summary>
        private void InitializeLocalityTracking(List<ID> notPresentLocal, List<ID> notPresentRemote, List<ID> entryIds)
        {
            if (notPresentLocal.Count == 0 && notPresentRemote.Count == 0)
            {
                // Everything is present on both sides
                foreach (ID id in entryIds)
                {
                    Element element = null;
                    bool bFound = true;

                    bFound = m_idElements.TryGetValue(id, out element);
                    if (!bFound)
                    {
                        throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Element not found for id.");
                    }

                    m_dataSourceManager.AddLocalityTracking(element, false, true, true);
                }
            }
            else if (notPresentRemote.Count == 0)
            {
                foreach (ID id in entryIds)
                {
                    Element element = null;
                    bool bFound = true;

                    bFound = m_idElements.TryGetValue(id, out element);
                    if (!bFound)
                    {
                        throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Element not found for id.");
                    }

                    m_dataSourceManager.AddLocalityTracking(element, false, false, true);
                }
            }
            else if (notPresentLocal.Count == 0)
            {
                foreach (ID id in entryIds)
                {
                    Element element = null;
                    bool bFound = true;

                    bFound = m_idElements.TryGetValue(id, out element);
                    if (!bFound)
                    {
                        throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Element not found for id.");
                    }

                    m_dataSourceManager.AddLocalityTracking(element, false, true, false);
                }
            }
            else
            {
                // Neither side is complete - decide per entry
                foreach (ID id in entryIds)
                {
                    Element element = null;
                    bool bFound = true;

                    bFound = m_idElements.TryGetValue(id, out element);
                    if (!bFound)
                    {
                        throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Element not found for id.");
                    }

                    // An entry missing locally gets the flags of the all-present-remotely branch,
                    // an entry missing remotely gets those of the all-present-locally branch, and
                    // every other entry the flags for both sides.
                    if (notPresentLocal.Exists(delegate(ID testId) { return testId == id; }))
                    {
                        m_dataSourceManager.AddLocalityTracking(element, false, false, true);
                    }
                    else if (notPresentRemote.Exists(delegate(ID testId) { return testId == id; }))
                    {
                        m_dataSourceManager.AddLocalityTracking(element, false, true, false);
                    }
                    else
                    {
                        m_dataSourceManager.AddLocalityTracking(element, false, true, true);
                    }
                }
            }
        }

        /// <summary>
        /// Returns a copy of the metric IDs limited to the user-selected playback metrics, keeping
        /// their order. IDs from CreateNewMetricId are removed unless the selection contains them.
        /// </summary>
        private List<ID> metricFilter(List<ID> orig)
        {
            List<ID> ret = new List<ID>(orig);
            int i = 0;
            while(i < ret.Count)
            {
                if (m_userSelectedPlaybackIds.Contains(ret[i]))
                {
                    ++i;
                }
                else
                {
                    // Removing without advancing the index means the entry that slides into
                    // position i is tested next.
                    ret.RemoveAt(i);
                }
            }
            return ret;
        }

        /// <summary>
        /// Starts an erg playback over the whole frame for the selected part of the given metrics,
        /// with replies going to ErgMetricsReceived. When none of the metrics are selected nothing
        /// is played back, and a result queued for them waits until a later reply completes it or a
        /// cache reset drops it.
        /// </summary>
        private void GetErgMetrics(List<ID> metrics, VERSION version, List<uint> overrideFlags)
        {
            PlaybackCallbackHandler handler = new PlaybackCallbackHandler(ErgMetricsReceived);

            lock (m_userSelectedMetrics)
            {
                List<ID> subscribed = this.metricFilter(metrics);
                if(subscribed.Count > 0)
                {
                    // The request always covers every erg of the frame, so replies can be added
                    // into the whole-frame cache.
                    MetricValueSet mvs = new MetricValueSet(GetErgIds(), subscribed, version); 
                    MetricsResult result = new MetricsResult(mvs, handler);
                    m_remoteFileManager.GetErgMetrics(result, overrideFlags);
                }
            }
        }

        /// <summary>
        /// Plays back region metrics. Each region is sent with its erg list, and the override flags
        /// cover every erg of the frame for the version. Replies arrive in RegionMetricsReceived.
        /// </summary>
        private void GetRegionMetrics(List<ID> ids, List<ID> metrics, VERSION version)
        {
            PlaybackCallbackHandler handler = new PlaybackCallbackHandler(RegionMetricsReceived);

            lock (m_userSelectedMetrics)
            {
                List<ID> subscribed = this.metricFilter(metrics);
                if(subscribed.Count > 0)
                {
                    MetricValueSet mvs = new MetricValueSet(ids, subscribed, version); 
                    MetricsResult result = new MetricsResult(mvs, handler);
                    Dictionary<ID, List<ID>> ergsInRegions = new Dictionary<ID, List<ID>>();

                    foreach (ID id in ids)
                    {
                        List<ID> ergIds = GetErgIdsInRegion(id);
                        ergsInRegions.Add(id, ergIds);
                    }

                    // Flags are taken for the whole frame, not only the regions asked for, so
                    // playback replays every erg with its current overrides.
                    List<uint> overrideFlags = GetOverrideFlags(version);

                    m_remoteFileManager.GetRegionMetrics(result, ergsInRegions, overrideFlags);
                }
            }
        }

        /// <summary>
        /// Offers the cached value set to each queued result of the same version and keeps in the
        /// list only those still incomplete. Callers pass a copy of the queue, so the real queue is
        /// cleaned separately by ClearDoneResultsFromList.
        /// </summary>
        private void CompleteErgMetricResults(List<MetricsResult> results, MetricValueSet mvs)
        {
            List<MetricsResult> results2 = new List<MetricsResult>();

            foreach (MetricsResult result in results)
            {
                bool complete = false;

                if (mvs.Version == result.Mvs.Version)
                {
                    complete = result.MetricsComplete(mvs, null);
                }

                if (!complete)
                {
                    results2.Add(result);
                }
            }

            results.Clear();
            results.AddRange(results2);
        }

        /// <summary>
        /// Like the erg version, but each result may carry the set of metrics known to be
        /// completable, taken from the parallel list. The two lists must be the same length, and
        /// every result must have the version of the value set.
        /// </summary>
        private void CompleteRegionMetricResults(List<MetricsResult> results, MetricValueSet mvs, List<HashSet<ID>> completableMetricsPerResult)
        {
            if(null != completableMetricsPerResult && results.Count != completableMetricsPerResult.Count)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Mismatched results and metrics completables.");
            }

            List<MetricsResult> results2 = new List<MetricsResult>();

            for(int i = 0; i < results.Count; i++)
            {
                MetricsResult result = results[i];

                if(mvs.Version != result.Mvs.Version)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR,
                        "Versions need to match.");
                }

                bool complete;
                
                if(null != completableMetricsPerResult)
                {
                    complete = result.MetricsComplete(mvs, completableMetricsPerResult[i]);
                }
                else
                {
                    complete = result.MetricsComplete(mvs, null);
                }

                if(!complete)
                {
                    results2.Add(result);
                }
            }

            results.Clear();
            results.AddRange(results2);
        }

        /// <summary>
        /// Handles one erg playback reply. The values are added into the cached set of their
        /// version under its lock and the queue is copied; pending results are then completed
        /// outside the lock, so their callbacks do not run while holding it. Replies whose first
        /// metric is a playback metric count as completed passes. Every reply bumps the erg sync
        /// counter for its version, so subscriptions get notified.
        /// </summary>
        private void ErgMetricsReceived(MetricValueSet mvs)
        {
            List<MetricsResult> completeableResults = null;

            if (mvs.Version == VERSION.ORIGINAL)
            {
                lock (m_originalErgMvsLock)
                {
                    // The cache keeps adding passes, so every later read sees all samples
                    // collected since the last reset.
                    m_originalErgMetricValueSet = CollateMetrics(m_originalErgMetricValueSet, mvs);

                    completeableResults = new List<MetricsResult>(m_queuedErgRequestedOriginalMetricResults);
                }
            }
            else if (mvs.Version == VERSION.MODIFIED)
            {
                lock (m_modifiedErgMvsLock)
                {
                    m_modifiedErgMetricValueSet = CollateMetrics(m_modifiedErgMetricValueSet, mvs);

                    completeableResults = new List<MetricsResult>(m_queuedErgRequestedModifiedMetricResults);
                }
            }
            else
            {
                // Only ORIGINAL and MODIFIED replies are handled. Anything else throws before any
                // state is touched.
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR,
                    "Solvers no longer supported.");
            }

            CompleteErgMetricResults(completeableResults, mvs);

            if (mvs.Version == VERSION.ORIGINAL)
            {
                // Finished results leave the real queue under its lock, after completion ran on
                // the copy.
                ClearDoneResultsFromList(m_queuedErgRequestedOriginalMetricResults, m_originalErgMvsLock);
            }
            else if (mvs.Version == VERSION.MODIFIED)
            {
                ClearDoneResultsFromList(m_queuedErgRequestedModifiedMetricResults, m_modifiedErgMvsLock);
            }

            // Update count for data source queries completed, for progress bars
            if ((uint)mvs.Metrics[0] <= (uint)m_playbackMetricMaximumId)
            {
                if (mvs.Version == VERSION.ORIGINAL)
                {
                    Interlocked.Increment(ref m_mmCountOriginalErgSamplesCompleted);
                }
                else if (mvs.Version == VERSION.MODIFIED)
                {
                    Interlocked.Increment(ref m_mmCountModifiedErgSamplesCompleted);
                }
            }

            // Another chunk of processing is neccessary so that we don't stop re-attempting queries until AFTER we get a query back
            {
                if (mvs.Version == VERSION.ORIGINAL || mvs.Version == VERSION.MODIFIED)
                {
                    // Any change of this counter makes subscriptions of this version notify on the
                    // next service pass; DoNotificationIfNecessary compares for inequality, not
                    // for an exact value.
                    m_mmCurrentVersionErgs[(int)mvs.Version]++;

                    // This call is a safe spot (not in a metric query) for servicing subscriptions.  The side effect
                    // is that we may call up to one subscriber's callback with data not yet requested.
                    ServiceSubscriptions();

                    // Waking the metric thread lets it issue the next query as soon as a playback
                    // reply arrives.
                    if ((uint)mvs.Metrics[0] <= (uint)m_playbackMetricMaximumId)
                    {
                        m_mmWeGotSomeNewMetrics.Set();
                    }
                }
            }
        }

        /// <summary>
        /// Handles one region playback reply. Playback replies mark their regions as retrieved, the
        /// values are added into the version's region cache, and results that can now be served are
        /// picked out under the same lock. Completion, cleanup, pass counting and subscription
        /// notification then follow the erg path. A reply of another version is not stored and
        /// completes nothing.
        /// </summary>
        private void RegionMetricsReceived(MetricValueSet mvs)
        {
            List<MetricsResult> completeableResults = null;
            List<HashSet<ID>> completeableRegionMetricsPerResult = null;

            if (mvs.Version == VERSION.ORIGINAL)
            {
                lock (m_originalRegionMvsLock)
                {
                    ID metric = mvs.Metrics[0];

                    // Only playback metrics mark regions as retrieved, because only those are
                    // filled by playback replies.
                    if ((uint)metric <= (uint)m_playbackMetricMaximumId)
                    {
                        foreach (ID id in mvs.IDs)
                        {
                            m_originalRegionPlaybackMetricsRetrieved.Add(id);
                        }
                    }

                    AppendMetricsToRegionMVS(mvs, m_originalRegionMetricValueSet);
                    // Picked out under the same lock as the append, so the completable sets match
                    // the cache contents.
                    completeableResults = IdentifyCompletableRegionResults(m_queuedRegionRequestedOriginalMetricResults, m_originalRegionPlaybackMetricsRetrieved, out completeableRegionMetricsPerResult);
                }
            }
            else if (mvs.Version == VERSION.MODIFIED)
            {
                lock (m_modifiedRegionMvsLock)
                {
                    ID metric = mvs.Metrics[0];

                    if ((uint)metric <= (uint)m_playbackMetricMaximumId)
                    {
                        foreach (ID id in mvs.IDs)
                        {
                            m_modifiedRegionPlaybackMetricsRetrieved.Add(id);
                        }
                    }

                    AppendMetricsToRegionMVS(mvs, m_modifiedRegionMetricValueSet);
                    completeableResults = IdentifyCompletableRegionResults(m_queuedRegionRequestedModifiedMetricResults, m_modifiedRegionPlaybackMetricsRetrieved, out completeableRegionMetricsPerResult);
                }
            }

            if(null != completeableResults)
            {
                CompleteRegionMetricResults(completeableResults, mvs, completeableRegionMetricsPerResult);
            }

            if (mvs.Version == VERSION.ORIGINAL)
            {
                ClearDoneResultsFromList(m_queuedRegionRequestedOriginalMetricResults, m_originalRegionMvsLock);
            }
            else if (mvs.Version == VERSION.MODIFIED)
            {
                ClearDoneResultsFromList(m_queuedRegionRequestedModifiedMetricResults, m_modifiedRegionMvsLock);
            }

            // Update count for data source queries completed, for progress bars
            if ((uint)mvs.Metrics[0] <= (uint)m_playbackMetricMaximumId)
            {
                if (mvs.Version == VERSION.ORIGINAL)
                {
                    Interlocked.Increment(ref m_mmCountOriginalRegionSamplesCompleted);
                }
                else if (mvs.Version == VERSION.MODIFIED)
                {
                    Interlocked.Increment(ref m_mmCountModifiedRegionSamplesCompleted);
                }
            }

            // Another chunk of processing is neccessary so that we don't stop re-attempting queries until AFTER we get a query back
            if (mvs.Version == VERSION.ORIGINAL || mvs.Version == VERSION.MODIFIED)
            {
                m_mmCurrentVersionRegions[(int)mvs.Version]++;

                // See above case for ergs -- the side effects of this function are known and acceptable.
                ServiceSubscriptions();

                if ((uint)mvs.Metrics[0] <= (uint)m_playbackMetricMaximumId)
                {
                    m_mmWeGotSomeNewMetrics.Set();
                }
            }
        }

        /// <summary>
        /// Finds queued results that the region cache can now serve, and for each the metrics it
        /// can take. A metric slot still without values is completable when it is a playback metric
        /// and every region of the result has been retrieved; metrics above the playback range
        /// never are. Example: a result for regions R1 and R2 with only R1 retrieved gets nothing
        /// yet, and after R2 arrives all its empty playback metrics become completable.
        /// </summary>
        private List<MetricsResult> IdentifyCompletableRegionResults(List<MetricsResult> results, HashSet<ID> retrievedDict, out List<HashSet<ID>> completableMetricsPerResult)
        {
            List<MetricsResult> results2 = new List<MetricsResult>(results.Count);
            completableMetricsPerResult = new List<HashSet<ID>>(results.Count);

            foreach (MetricsResult result in results)
            {
                HashSet<ID> set = new HashSet<ID>();

                if (!result.Done)
                {
                    for (int i = 0; i < result.Mvs.ValueList.Count; i++)
                    {
                        ID metric = result.Mvs.ValueList[i].MetricID;
                        bool complete = true;

                        // Slots that already hold values are skipped, so a metric is handed to a
                        // result only once.
                        if (0 >= result.Mvs.ValueList[i].Values.Count)
                        {
                            if ((uint)metric <= (uint)m_playbackMetricMaximumId)
                            {
                                foreach (ID id in result.Mvs.IDs)
                                {
                                    if (!retrievedDict.Contains(id))
                                    {
                                        complete = false;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                complete = false;
                            }

                            if (complete)
                            {
                                set.Add(metric);
                            }
                        }
                    }

                    // Only results with at least one completable metric are returned, keeping the
                    // two output lists parallel.
                    if (set.Count > 0)
                    {
                        results2.Add(result);
                        completableMetricsPerResult.Add(set);
                    }
                }
            }

            return results2;
        }

        /// <summary>
        /// Adds one erg playback pass into the cache. The cache is created from the first data over
        /// all known metric IDs, and later passes must have the same version and erg count or this
        /// throws. Metrics not in the cache are ignored. An empty metric copies the values in, and
        /// a filled one adds each new value as another sample of the matching erg, so passes giving
        /// 5 and then 6 for an erg leave two samples there.
        /// </summary>
        private MetricValueSet CollateMetrics(MetricValueSet accumulator, MetricValueSet newData)
        {
            if (accumulator == null)
            {
                accumulator = new MetricValueSet(newData.IDs, m_metricIds, newData.Version);
            }
            if (accumulator.Version != newData.Version || accumulator.IDs.Count != newData.IDs.Count)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR,
                    "Data sets must be similar.");
            }

            for (int i = 0; i < newData.Metrics.Count; i++)
            {
                ID metric = newData.Metrics[i];
                int dstMetricIndex = accumulator.Metrics.IndexOf(metric);

                if (dstMetricIndex >= 0)
                {
                    List<MetricValue> dstMetricValue = accumulator.ValueList[dstMetricIndex].Values;
                    List<MetricValue> srcMetricValue = newData.ValueList[i].Values;

                    uint count = (uint)dstMetricValue.Count;
                    if (0 >= count)
                    {
                        dstMetricValue.AddRange(srcMetricValue);
                    }
                    else
                    {
                        // Accumulate the new samples into the existing values
                        for (int x = 0; x < count; x++)
                        {
                            MetricValue dstVal = dstMetricValue[x];
                            MetricValue srcVal = srcMetricValue[x];
                            dstVal.AddSamples(srcVal);
                        }
                    }
                }
            }

            return accumulator;
        }

        /// <summary>
        /// Adds a region reply into the cached region set, which spans every region. Regions and
        /// metrics are matched by ID. The first time a metric gets data, its value list is filled
        /// with one empty value per cached region, so later replies for other regions find their
        /// slot. A reply may not carry more metrics than the cache.
        /// </summary>
        private void AppendMetricsToRegionMVS(MetricValueSet srcMvs, MetricValueSet dstMvs)
        {
            if(srcMvs.Metrics.Count > dstMvs.Metrics.Count)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR,
                    "Metric Ids of src can not exceed those of dst.");
            }

            for (int i = 0; i < srcMvs.IDs.Count; i++)
            {
                ID srcRegion = srcMvs.IDs[i];
                int dstIndex = dstMvs.IDs.IndexOf(srcRegion);

                for (int j = 0; j < srcMvs.Metrics.Count; j++)
                {
                    int index = dstMvs.Metrics.IndexOf(srcMvs.Metrics[j]);

                    if (index >= 0)
                    {
                        if (0 >= dstMvs.ValueList[index].Values.Count)
                        {
                            for (int k = 0; k < dstMvs.IDs.Count; k++)
                            {
                                dstMvs.ValueList[index].Values.Add(new MetricValue());
                            }
                        }

                        // The reply's value for region i is added as samples to the cache slot of
                        // the same region.
                        MetricValue dstValue = dstMvs.ValueList[index].Values[dstIndex];
                        MetricValue srcValue = srcMvs.ValueList[j].Values[i];
                        dstValue.AddSamples(srcValue);
                    }
                }
            }
        }

        /// <summary>
        /// Queues a result for erg metrics of one version and tries to serve it. With forcePlayback
        /// a new playback pass starts and the result completes when a reply arrives. Otherwise a
        /// cached set, if any, is offered right away, and a result it cannot satisfy waits for
        /// later replies. Returns null without a remote manager and throws before initialization.
        /// </summary>
        private MetricsResult GatherErgMetrics(List<ID> ergIds, List<uint> overrideFlags, List<ID> metricIds, MetricCallback callback, VERSION version, bool forcePlayback)
        {
            if (!m_initialized)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "FrameDB must be initialized before gathering metrics.");
            }

            if (m_remoteFileManager == null)
            {
                return null;
            }

            MetricsCallbackHandler callbackHandler = new MetricsCallbackHandler(callback, true);
            MetricValueSet mvs = new MetricValueSet(ergIds, metricIds, version);
            MetricsResult result = new MetricsResult(mvs, callbackHandler);

            List<MetricsResult> completeableResults = new List<MetricsResult>(1);
            completeableResults.Add(result);

            bool bSourceMetricValuesPresent = false;
            MetricValueSet sourceMetrics = null;

            if (version == VERSION.ORIGINAL)
            {
                lock (m_originalErgMvsLock)
                {
                    // Queued before any playback starts, so even a fast reply finds it.
                    m_queuedErgRequestedOriginalMetricResults.Add(result);

                    if (m_originalErgMetricValueSet != null && !forcePlayback)
                    {
                        bSourceMetricValuesPresent = true;
                        sourceMetrics = m_originalErgMetricValueSet;
                    }
                }
            }
            else if (version == VERSION.MODIFIED)
            {
                lock (m_modifiedErgMvsLock)
                {
                    m_queuedErgRequestedModifiedMetricResults.Add(result);

                    if (m_modifiedErgMetricValueSet != null && !forcePlayback)
                    {
                        bSourceMetricValuesPresent = true;
                        sourceMetrics = m_modifiedErgMetricValueSet;
                    }
                }
            }

            if (forcePlayback)
            {
                GetErgMetrics(metricIds, version, overrideFlags);
            }
            else if (bSourceMetricValuesPresent)
            {
                // Metric values present from a previous metric query
                CompleteErgMetricResults(completeableResults, sourceMetrics);
            }

            // A result completed from the cache is removed here, before the caller gets it back.
            if (version == VERSION.ORIGINAL)
            {
                ClearDoneResultsFromList(m_queuedErgRequestedOriginalMetricResults, m_originalErgMvsLock);
            }
            else if (version == VERSION.MODIFIED)
            {
                ClearDoneResultsFromList(m_queuedErgRequestedModifiedMetricResults, m_modifiedErgMvsLock);
            }
            return result;
        }

        /// <summary>
        /// Region results use a callback handler built with false as its second argument; erg
        /// results use true.
        /// </summary>
        private MetricsResult CreateResultForRegionMetricsRequest(List<ID> regionIds, List<ID> metricIds, MetricCallback callback, VERSION version)
        {
            MetricsCallbackHandler callbackHandler = new MetricsCallbackHandler(callback, false);

            MetricValueSet mvs = new MetricValueSet(regionIds, metricIds, version);

            MetricsResult result = new MetricsResult(mvs, callbackHandler);

            return result;
        }

        /// <summary>
        /// Always plays back. The result is queued before the query, so the reply can complete it.
        /// </summary>
        private MetricsResult ForcePlaybackOfRegionMetrics(List<ID> regionIds, List<ID> metricIds, MetricCallback callback, VERSION version)
        {
            MetricsResult result = CreateResultForRegionMetricsRequest(regionIds, metricIds, callback, version);

            // Here, we add our result WITHOUT checking for any existing metric values.
            // This forces the playback to occur, even if we've recorded the metric value before.
            if (version == VERSION.ORIGINAL)
            {
                lock (m_originalRegionMvsLock)
                {
                    m_queuedRegionRequestedOriginalMetricResults.Add(result);
                }
            }
            else if (version == VERSION.MODIFIED)
            {
                lock (m_modifiedRegionMvsLock)
                {
                    m_queuedRegionRequestedModifiedMetricResults.Add(result);
                }
            }

            GetRegionMetrics(regionIds, metricIds, version);

            return result;
        }

        /// <summary>
        /// Serves region metrics from the cache without playback. Completable metrics are found
        /// under the version lock, the result is queued there too, and completion runs outside the
        /// lock against the cached set read under it. A result that cannot be served yet waits for
        /// later region replies.
        /// </summary>
        private MetricsResult GatherRegionMetrics(List<ID> regionIds, List<ID> metricIds, MetricCallback callback, VERSION version)
        {
            if (!m_initialized)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "FrameDB must be initialized before gathering metrics.");
            }

            if (m_remoteFileManager == null)
            {
                return null;
            }

            // Only ORIGINAL and MODIFIED have caches, so any other version is refused here.
            if (version != VERSION.ORIGINAL && version != VERSION.MODIFIED)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Solver metrics should not come through the gather routine.");
            }

            MetricsResult result = CreateResultForRegionMetricsRequest(regionIds, metricIds, callback, version);

            List<MetricsResult> completeableResults = new List<MetricsResult>(1);
            completeableResults.Add(result);

            List<MetricsResult> outResults;
            MetricValueSet oldMvs;
            List<HashSet<ID>> completableMetricsPerResult = null;

            // Interrogate history for what we should have stored so far...
            if (version == VERSION.ORIGINAL)
            {
                lock (m_originalRegionMvsLock)
                {
                    // Looks only at the new result, checked against the regions already retrieved
                    // for this version.
                    outResults = IdentifyCompletableRegionResults(completeableResults, m_originalRegionPlaybackMetricsRetrieved, out completableMetricsPerResult);
                    oldMvs = m_originalRegionMetricValueSet;
                    m_queuedRegionRequestedOriginalMetricResults.Add(result);
                }
            }
            else
            {
                lock (m_modifiedRegionMvsLock)
                {
                    outResults = IdentifyCompletableRegionResults(completeableResults, m_modifiedRegionPlaybackMetricsRetrieved, out completableMetricsPerResult);
                    oldMvs = m_modifiedRegionMetricValueSet;
                    m_queuedRegionRequestedModifiedMetricResults.Add(result);
                }
            }

            if(0 != outResults.Count)
            {
                CompleteRegionMetricResults(outResults, oldMvs, completableMetricsPerResult);
            }

            if (version == VERSION.ORIGINAL)
            {
                ClearDoneResultsFromList(m_queuedRegionRequestedOriginalMetricResults, m_originalRegionMvsLock);
            }
            else
            {
                ClearDoneResultsFromList(m_queuedRegionRequestedModifiedMetricResults, m_modifiedRegionMvsLock);
            }

            return result;
        }

        /// <summary>
        /// Removes done results in place under the given lock. The index advances only when nothing
        /// was removed, so no entry is skipped.
        /// </summary>
        private void ClearDoneResultsFromList(List<MetricsResult> results, object resultsLock)
        {
            lock (resultsLock)
            {
                // Clear results list of results that were completed
                int i = 0;
                while (i < results.Count)
                {
                    MetricsResult r = results[i];
                    if (r.Done)
                    {
                        results.RemoveAt(i);
                    }
                    else
                    {
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// Copies cached erg values into a request. The scan over the cache's erg IDs only moves
        /// forward, so requested ergs must appear in the cache's order. With cache ergs A, B, C, D,
        /// a request for B then D takes positions 1 and 3, while D then B finds D at 3, runs past
        /// the end looking for B and throws. Metrics missing from the cache, or still empty there,
        /// are skipped.
        /// </summary>
        private void FillUpErgMvsFromSourceMvs(MetricValueSet mvs, MetricValueSet sourceMetrics)
        {
            if (sourceMetrics == null)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Can not gather requested metrics when the source metrics are not available.");
            }

            foreach (MetricValues mvv in mvs.ValueList)
            {
                ID metric = mvv.MetricID;

                int indexInSourceMetricList = sourceMetrics.Metrics.IndexOf(metric);
                if (indexInSourceMetricList >= 0)
                {
                    MetricValues sourceMetricValues = sourceMetrics.ValueList[indexInSourceMetricList];

                    if (sourceMetricValues.Values.Count > 0)
                    {
                        int scanSourceIndex = 0;
                        for (int k = 0; k < mvs.IDs.Count; k++)
                        {
                            ID placeId = mvs.IDs[k];
                            while (scanSourceIndex < sourceMetrics.IDs.Count && sourceMetrics.IDs[scanSourceIndex] != placeId)
                            {
                                scanSourceIndex++;
                            }

                            if (scanSourceIndex >= sourceMetrics.IDs.Count)
                            {
                                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Requested metric unavailable.");
                            }

                            MetricValue value = sourceMetricValues.Values[scanSourceIndex++];

                            mvv.AddValue(value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies cached region values into a request by looking up each region's position in the
        /// cache, so the request order does not matter. An empty region list throws, and empty or
        /// missing metrics are skipped.
        /// </summary>
        private void FillUpRegionMvsFromSourceMvs(MetricValueSet mvs, MetricValueSet sourceMetrics)
        {
            if (sourceMetrics == null)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Can not gather requested metrics when the source metrics are not available.");
            }

            foreach (MetricValues mvv in mvs.ValueList)
            {
                ID metric = mvv.MetricID;

                int indexInSourceMetricList = sourceMetrics.Metrics.IndexOf(metric);

                if (indexInSourceMetricList >= 0)
                {
                    MetricValues sourceMetricValues = sourceMetrics.ValueList[indexInSourceMetricList];

                    if (mvs.IDs.Count <= 0)
                    {
                        throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, 
                            "Request for metrics for empty erg list unsupported.");
                    }

                    if (sourceMetricValues.Values.Count > 0)
                    {
                        foreach (ID placeId in mvs.IDs)
                        {
                            int scanSourceIndex = sourceMetrics.IDs.IndexOf(placeId);

                            MetricValue value = sourceMetricValues.Values[scanSourceIndex];

                            mvv.AddValue(value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True only when a remote manager exists.
        /// </summary>
        public bool CanRetrieveRTs
        {
            get
            {
                return m_remoteFileManager != null;
            }
        }

        /// <summary>
        /// Stores the shared probe used for timing and memory snapshots; it is static, so the last
        /// call wins for every instance.
        /// </summary>
        public void SetTiming(MemPerf mp)
        {
            m_memPerf = mp;
        }

        /// <summary>
        /// Returns at once unless the category is enabled. ALL lets every category through;
        /// otherwise any bit shared with the enabled flags passes.
        /// </summary>
        public void DebugSpew(DebugCategory category, string format, params Object[] arg)
        {
            if (m_spewCategory != DebugCategory.ALL)
            {
                if ((m_spewCategory & category) == 0)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Categories accumulate: enabling SURFACE after GEOMETRY leaves both on. The field is
        /// static, so it applies to every instance.
        /// </summary>
        public static void AddDebugSpewCategory(DebugCategory category)
        {
            m_spewCategory |= category;
        }

        /// <summary>
        /// Creates a DX remote manager for the monitor address with the client's shutdown and
        /// timeout handlers. It must come before OpenCaptureFile, which throws without one.
        /// </summary>
        public void Connect(string in_server_ipaddr, VoidCallback in_shutdownHandler, VoidCallback in_timeoutHandler)
        {
            if (in_server_ipaddr == null)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.INVALID_PARAMETER, "Cannot connect to null monitor name.");
            }

            m_remoteFileManager = new Database.IO.RemoteFileManager_DX(in_server_ipaddr, in_shutdownHandler, in_timeoutHandler);
        }

        /// <summary>
        /// Lists playback devices through the GL remote manager type, without needing a connection.
        /// </summary>
        public AndroidDeviceName_cs[] GetActivePlaybackDevices()
        {
            return RemoteFileManager_GL.GetActivePlaybackDevices();
        }

        /// <summary>
        /// Replaces the remote manager with a GL one for the given device.
        /// </summary>
        public void ConnectToActiveDevice(string in_device)
        {
            m_remoteFileManager = new RemoteFileManager_GL(in_device);
        }

        public string GetTargetPlatformInfo()
        {
            if (m_remoteFileManager != null)
            {
                return m_remoteFileManager.GetTargetPlatformInfo();
            }
            return null;
        }

        /// <summary>
        /// Disconnects the remote manager, which stays assigned afterwards.
        /// </summary>
        public void Disconnect()
        {
            if (m_remoteFileManager != null)
            {
                m_remoteFileManager.Disconnect();
            }
        }

        /// <summary>
        /// False without a remote manager; otherwise the manager's own answer.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                return (m_remoteFileManager == null) ? false : m_remoteFileManager.IsConnected;
            }
        }

        /// <summary>
        /// True as soon as either manager exists, which includes right after Connect alone.
        /// </summary>
        public bool IsFileOpen
        {
            get { return (m_localFileManager != null || m_remoteFileManager != null) ? true : false; }
        }

        /// <summary>
        /// Lists capture files on a DX remote. No remote gives an empty array, and a GL remote
        /// throws.
        /// </summary>
        public String[] RemoteFileList()
        {
            if (m_remoteFileManager != null)
            {
                RemoteFileManager_DX remoteFileManager_DX = m_remoteFileManager as RemoteFileManager_DX;

                if(null == remoteFileManager_DX)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR,
                        "No remote files on GL devices.");
                }

                return remoteFileManager_DX.RemoteFileList();
            }

            return new String[0];
        }

        /// <summary>
        /// Same as the full overload with shareWithPlayback set to false.
        /// </summary>
        public ReplyOnlyResult OpenCaptureFile(string in_remotefilename, string in_localfilename, bool openLocalAsSource, VoidCallback initCompleteCallback, VoidCallback warningCallback, IProgress fileTransferProgress)
        {
            return OpenCaptureFile(in_remotefilename, in_localfilename, openLocalAsSource, initCompleteCallback, warningCallback, fileTransferProgress, false);
        }

        /// <remarks>
        /// Please note that the initCompleteCallback passed in will not even be called during this process if this function
        /// returns an exception.  This may be the case for at least two reasons.  One is that the capture file
        /// format in question is not supported, and the second is that the capture file is too big.
        /// </remarks>
        public ReplyOnlyResult OpenCaptureFile(string in_remotefilename, string in_localfilename, bool openLocalAsSource, VoidCallback initCompleteCallback, VoidCallback warningCallback, IProgress fileTransferProgress, bool shareWithPlayback)
        {
            // Starts loading a DX capture and returns the result that LoadFiles completes. One
            // capture per instance, a non-null completion callback, and a DX remote manager from
            // Connect are required. The side opened first decides the callback chain: the local
            // file as source continues in LocalFileOpenedAsSource, the remote file in
            // RemoteFileOpenedAsSource. A ManagedException clears both managers and the pending
            // result, so the caller must call Connect again before retrying.
            if (m_initialized)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Can not load a capture file after FrameDB has already been initialized with one.");
            }

            if (initCompleteCallback == null)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.INVALID_PARAMETER, "Can not pass a null callback to OpenCaptureFile.");
            }

            try
            {
                m_InitializationCompleteClientCallback = initCompleteCallback;
                m_warningCallback = warningCallback;
                ReplyOnlyCallbackHandler replyCallback = new ReplyOnlyCallbackHandler(InitializationComplete);
                // The result's handler is InitializationComplete, so completing it in LoadFiles
                // finishes initialization.
                m_fileOpenResult = new ReplyOnlyResult(replyCallback);

                m_remotefilename = in_remotefilename;
                m_localfilename = in_localfilename;

                LocalFileManager_DX localFileManager_DX = new LocalFileManager_DX();
                m_localFileManager = localFileManager_DX;

                if (m_remoteFileManager == null)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Frame Analyzer does not yet support a null remote file manager - must have valid session.");
                }

                RemoteFileManager_DX remoteFileManager_DX = m_remoteFileManager as RemoteFileManager_DX;

                if(null == remoteFileManager_DX)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Frame Analyzer requires a DX remote file manager to load a DX file.");
                }

                // The local manager learns the remote file sizes before either file is opened.
                localFileManager_DX.AdviseRemoteFileSizes(remoteFileManager_DX.RemoteFileSizes);
                remoteFileManager_DX.IsWorkstationAvailable();

                // Invalidate any frame info information from a previously loaded frame
                s_FrameInfo = null;

                // Set up our data source manager now that we have a local and a remote to work with.
                m_dataSourceManager = new DataSourceManager(m_localFileManager, remoteFileManager_DX);

                // Set up our file transfer progress bar update and cancel callback
                m_localFileManager.SetUpTransferProgressUpdatesAndCancelCallback(m_dataSourceManager.UpdateProgress, m_dataSourceManager.Cancel);

                // Set up our file transfer progress bar update and cancel callback
                m_remoteFileManager.SetUpTransferProgressUpdatesAndCancelCallback(m_dataSourceManager.UpdateProgress, m_dataSourceManager.Cancel);

                // On GEN5 hardware both multipass limits and the stored sample count drop to 4.
                if (GT_HW_FAMILY.HW_FAMILY_GEN5 == m_remoteFileManager.GetDeviceInfo().hwFamily)
                {
                    mmMaximumErgSamples = 4;
                    mmMaximumRegionSamples = 4;
                    m_mmSamplesToStore = 4;
                }

                // Both branches start an asynchronous open whose callback continues the chain, and
                // the header string is recorded for error reports right after.
                if (openLocalAsSource)
                {
                    // NOTE: fileTransferProgress parameter is not null if this call is invoked from
                    // the FileDownloadControl
                    m_localFileManager.Open(fileTransferProgress, in_localfilename, LocalFileOpenedAsSource, false, shareWithPlayback);
                    ErrorReportConfig.Instance.CaptureFileHeader = m_localFileManager.GetFileHeaderString(); 
                }
                else
                {
                    // NOTE: fileTransferProgress parameter is not null if this call is invoked from
                    // the FileDownloadControl
                    m_remoteFileManager.Open(fileTransferProgress, in_remotefilename, RemoteFileOpenedAsSource, false, shareWithPlayback);
                    ErrorReportConfig.Instance.CaptureFileHeader = m_remoteFileManager.GetFileHeaderString(); 
                }
            }
            catch (ManagedException e)
            {
                // Clearing the remote manager here also drops the one Connect created.
                m_remoteFileManager = null;
                m_localFileManager = null;
                m_fileOpenResult = null;
                throw e;
            }

            return m_fileOpenResult;
        }

        /// <summary>
        /// Starts loading a GL capture from a local file only. A remote manager is optional here
        /// and only adjusts the sample counts. The file always opens as the local source with
        /// shareWithPlayback true, and the chain continues in LocalFileOpenedAsSource, which loads
        /// at once when there is no remote manager.
        /// </summary>
        public ReplyOnlyResult OpenCaptureFile_GL(string in_filename, VoidCallback initCompleteCallback, VoidCallback warningCallback, IProgress fileTransferProgress)
        {
            if (m_initialized)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Can not load a capture file after FrameDB has already been initialized with one.");
            }

            if (initCompleteCallback == null)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.INVALID_PARAMETER, "Can not pass a null callback to OpenCaptureFile.");
            }

            try
            {
                m_InitializationCompleteClientCallback = initCompleteCallback;
                m_warningCallback = warningCallback;
                ReplyOnlyCallbackHandler replyCallback = new ReplyOnlyCallbackHandler(InitializationComplete);
                m_fileOpenResult = new ReplyOnlyResult(replyCallback);

                // Path.GetFileName drops the directory part, keeping only the file name.
                m_remotefilename = Path.GetFileName(in_filename);
                m_localfilename = in_filename;

                m_localFileManager = new LocalFileManager_GL();

                // Invalidate any frame info information from a previously loaded frame
                s_FrameInfo = null;

                // Set up our data source manager now that we have a local and a remote to work with.
                m_dataSourceManager = new DataSourceManager(m_localFileManager, m_remoteFileManager); 

                // Set up our file transfer progress bar update and cancel callback
                m_localFileManager.SetUpTransferProgressUpdatesAndCancelCallback(m_dataSourceManager.UpdateProgress, m_dataSourceManager.Cancel);

                if (null != m_remoteFileManager)
                {
                    if (GT_HW_FAMILY.HW_FAMILY_GEN5 == m_remoteFileManager.GetDeviceInfo().hwFamily)
                    {
                        mmMaximumErgSamples = 4;
                        mmMaximumRegionSamples = 4;
                        m_mmSamplesToStore = 4;
                    }
                }

                // Default all post capture file openings to complete file playback
                m_localFileManager.Open(fileTransferProgress, in_filename, LocalFileOpenedAsSource, false, true); 

                ErrorReportConfig.Instance.CaptureFileHeader = m_localFileManager.GetFileHeaderString();
            }
            catch (ManagedException e)
            {
                m_remoteFileManager = null;
                m_localFileManager = null;
                m_fileOpenResult = null;
                throw e;
            }

            return m_fileOpenResult;
        }

        public string CaptureFileName
        {
            get { return m_localfilename; }
        }

        public string ServerAddress
        {
            get
            {
                if (m_remoteFileManager != null)
                {
                    return m_remoteFileManager.ServerAddress;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// True when no remote manager is connected.
        /// </summary>
        public bool IsLocalOnly()
        {
            if (m_remoteFileManager != null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gets the IDs of all of the logs in this frame.  The IDs are guaranteed to be sorted in the order in which
        /// they appear in the frame, from first encountered to last encountered.
        /// </summary>
        /// <param name="callback"> IDs Callback to be invoked once the ordered list of log IDs is determined.  The callback
        /// must not be null.
        /// </param> 
        /// <returns>
        /// The callback will be invoked with the answer before this function returns.  The result that is returned can be used to determine
        /// when the query to the frame has been completed using the IsDone() or  AmountCompleted properties of the Result.
        /// </returns>
        public ElementResult GetLogEntriesIDList(IDsCallback callback)
        {
            if (!m_initialized)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Can not retrieve log entry ID list before FrameDB initialization.");
            }

            IDsCallbackHandler callbackHandler = new IDsCallbackHandler(callback);
            List<ID> ids = GetLogEntryIds();
            ElementResult result = new ElementResult(ids, callbackHandler);

            result.Complete();
            return result;
        }

        /// <summary>
        /// Gets the requested LogEntries in this frame.
        /// </summary>
        /// <param name="logEntryIds">The IDs of the log entries to retrieve.</param>
        /// <param name="callback">
        /// LogEntries Callback to be invoked once the log entries have been retrieved.  The callback
        /// must not be null.
        /// </param> 
        /// <returns>
        /// The result that is returned can be used to determine
        /// when the query to the frame has been completed using the IsDone() or  AmountCompleted properties of the Result.
        /// </returns>
        public ElementResult GetLogEntries(List<ID> logEntryIds, LogEntriesCallback callback)
        {
            // Raises the client reference count on every ID before requesting data; AllDone lowers
            // it again. IDs are checked one at a time as they are requested, and an unknown ID
            // throws at that point.
            if (!m_initialized)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Can not retrieve log entries before FrameDB initialization.");
            }

            LogEntriesCallbackHandler callbackHandler = new LogEntriesCallbackHandler(callback);
            ElementResult result = new ElementResult(logEntryIds, callbackHandler);

            // Registered for progress before the requests, so the progress thread sees the full
            // size from the start.
            RegisterResultForUpdates(result);

            m_dataSourceManager.IncrementClientRefCount(logEntryIds);

            foreach (ID id in logEntryIds)
            {
                LogEntry logEntry = GetLogEntryById(id);
                if(logEntry == null)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "GetLogEntryById returned null.");
                }
                m_dataSourceManager.GetElementData(id, logEntry, result);
            }

            return result;
        }

        /// <summary>
        /// Gets the entire LogEntry list for the current frame. In order by encounter time into the frame.
        /// </summary>
        /// <param name="callback">
        /// LogEntries Callback to be invoked once the log entries have been retrieved.  The callback
        /// must not be null.
        /// </param> 
        /// <returns>
        /// The result that is returned
        /// can be used to check when the query has been completed using the IsDone() or  AmountCompleted 
        /// properties of the Result.
        /// </returns>
        public ElementResult GetLogEntries(LogEntriesCallback callback)
        {
            List<ID> ids = GetLogEntryIds();

            return GetLogEntries(ids, callback);
        }

        /// <summary>
        /// Gets the entire erg list for the current frame. In order by encounter time into the frame.
        /// </summary>
        /// <param name="callback">
        /// IDs Callback to be invoked once the IDs are set.  The callback
        /// must not be null and will be invoked before this function returns.
        /// </param> 
        /// <returns>
        /// The callback being invoked with the answer before this function returns.  The result that is returned
        /// can be use to check when the query has been completed using the IsDone() or  AmountCompleted 
        /// properties of the Result.
        /// </returns>
        public ElementResult GetErgIDList(IDsCallback callback)
        {
            if (!m_initialized)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Can not retrieve erg id list before FrameDB initialization.");
            }

            IDsCallbackHandler callbackHandler = new IDsCallbackHandler(callback);
            List<ID> ids = GetErgIds();

            ElementResult result = new ElementResult(ids, callbackHandler);

            result.Complete();
            return result;
        }

        /// <summary>
        /// Gets the list of ergs in the frame.
        /// </summary>
        /// <returns> 
        /// The list of ergs currently in the frame.
        /// </returns>
        public List<Erg> GetErgs()
        {
            return m_ergs;
        }

        /// <summary>
        /// Gets a list of ergs which have state block associations
        /// </summary>
        /// <returns> 
        /// The list of state block filtered ergs
        /// </returns>
        public List<Erg> GetErgsWithState()
        {
            return m_ergsWithState;
        }
        
        /// <summary>
        /// Gets an erg in the frame by its ID.  The ID <b>must</b> be valid in the frame, or else null will be returned.
        /// </summary>
        /// <param name="id">The ID of the erg to get.</param>
        /// <returns>
        /// The erg that has the given ID, or null if none exists in the frame.
        /// </returns>
        public Erg GetErgById(ID id)
        {
            int index = GetErgIndexById(id);

            if(index < 0)
            {
                return null;
            }

            return m_ergs[index];
        }

        /// <summary>
        /// Gets the index of an erg in the frame by its ID.  The ID <b>must</b> be valid in the frame, or else -1 
        /// will be returned.
        /// </summary>
        /// <param name="id">The ID of the erg to get.</param>
        /// <returns>
        /// The index of the erg that has the given ID, or -1 if none exists in the frame.
        /// </returns>
        public int GetErgIndexById(ID id)
        {
            // Same consistency checks as the other lookups, made against m_ergs. An ID of another
            // kind throws if its index falls inside m_ergs.
            int index;
            bool bFound = m_idIndices.TryGetValue(id, out index);

            if(bFound)
            {
                if(index < 0)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Index lookup returned negative index.");
                }
                if(index >= m_ergs.Count)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Index lookup returned out of bounds index.");
                }
                if(m_ergs[index] == null)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Erg for ID is null.");
                }
                if(m_ergs[index].Id != id)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Erg ID is not equal to requested ID.");
                }

                return index;
            }

            return -1;
        }

        /// <summary>
        /// Gets the IDs of all the regions of the requested type in this frame.
        /// </summary>
        /// <param name="callback">IDs Callback to be invoked once the region IDs have been determined.  The callback
        /// must not be null and will be invoked before this function returns.
        /// </param> 
        /// <param name="regionType">Whether a NORMAL or RENDER_TARGET type of region is desired by the client</param>
        /// <returns>
        /// The callback will be invoked with the answer before this function returns.  The result that is returned can be used to determine
        /// when the query to the frame has been completed using the IsDone() or  AmountCompleted properties of the Result.
        /// </returns>
        public ElementResult GetRegionIDList(IDsCallback callback, REGION_TYPE regionType)
        {
            if (!m_initialized)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Can not retrieve region id list before FrameDB initialization.");
            }

            IDsCallbackHandler callbackHandler = new IDsCallbackHandler(callback);
            // Throws for an unknown region type before any result is created.
            List<ID> ids = GetRegionIds(regionType);
            ElementResult result = new ElementResult(ids, callbackHandler);

            result.Complete();
            return result;
        }

        /// <summary>
        /// Gets only those regions we specified
        /// </summary>
        /// <param name="regionIds">
        /// List of Ids we want regions for.  The order of the regions
        /// are in the order of the Ids handed in here.
        /// </param> 
        /// <param name="callback">Regions Callback to be invoked once the regions are in place.  The callback
        /// must not be null
        /// </param>
        /// <returns>
        /// The result that is returned
        /// can be use to check when the query has been completed using the IsDone() or  AmountCompleted 
        /// properties of the Result.
        /// </returns>
        public ElementResult GetRegions(List<ID> regionIds, RegionsCallback callback)
        {
            // Requests region data in the given order after raising each region's client reference
            // count. An unknown ID throws when it is reached.
            if (!m_initialized)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Can not retrieve regions before FrameDB initialization.");
            }

            RegionsCallbackHandler callbackHandler = new RegionsCallbackHandler(callback);
            ElementResult result = new ElementResult(regionIds, callbackHandler);

            RegisterResultForUpdates(result);
            
            m_dataSourceManager.IncrementClientRefCount(regionIds);
            
            foreach (ID id in regionIds)
            {
                Region region = GetRegionById(id);
                if(region == null)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "GetRegionById returned null.");
                }
                m_dataSourceManager.GetElementData(id, region, result);
            }

            return result;
        }

        /// <summary>
        /// Gets all the regions of the requested type
        /// </summary>
        /// <param name="callback">Regions Callback to be invoked once the regions are in place.  The callback
        /// must not be null
        /// </param>
        /// <param name="regionType">Whether a NORMAL or RENDER_TARGET type of region is desired by the client</param>
        /// <returns>
        /// The result that is returned
        /// can be use to check when the query has been completed using the IsDone() or  AmountCompleted 
        /// properties of the Result.
        /// </returns>
        public ElementResult GetRegions(RegionsCallback callback, REGION_TYPE regionType)
        {
            // Region IDs come in the order of the list for that region type.
            List<ID> ids = GetRegionIds(regionType);

            return GetRegions(ids, callback);
        }

        /// <summary>
        /// This function reveals Frame Analyzer regions that are defined indirectly by render targets being rendered to.
        /// Frame Analyzer regions have no hard wired correlation to render target regions but they are often of
        /// interest to the client.
        /// </summary>
        public List<Region> GetRenderTargetRegions()
        {
            if (!m_initialized)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Can not retrieve render target regions before FrameDB initialization.");
            }

            // A copy, so callers cannot change the stored list.
            List<Region> ret = new List<Region>(m_renderTargetRegions);
            return ret;
        }

        /// <summary>
        /// Creates the dependency calculator on first use and reuses it afterwards. CleanUp stops
        /// it.
        /// </summary>
        public void QueryRenderTargetDependencies(RenderTargetDependenciesCallback callback)
        {
            if(null == m_renderTargetDependencyCalculator)
            {
                m_renderTargetDependencyCalculator = new RenderTargetDependencyCalculator(null);
            }

            m_renderTargetDependencyCalculator.QueryRenderTargetDependencies(callback);
        }

        /// <summary>
        /// Gets the IDs of all the markers in this frame.  The IDs are guaranteed to be in the order in which
        /// they were encountered in the frame, from first encountered to last.
        /// </summary>
        /// <param name="callback">IDs Callback to be invoked once the ordered IDs are determined.  The callback
        /// must not be null and will be invoked before this function returns.
        /// </param> 
        /// <returns>
        /// The callback being invoked with the answer before this function returns.  The result that is returned
        /// can be use to check when the query to the frame has been completed using the IsDone() or  AmountCompleted 
        /// properties of the Result.
        /// </returns>
        public ElementResult GetMarkerIDList(IDsCallback callback)
        {
            if (!m_initialized)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Can not retrieve marker id list before FrameDB initialization.");
            }

            IDsCallbackHandler callbackHandler = new IDsCallbackHandler(callback);
            List<ID> ids = GetMarkerIds();

            ElementResult result = new ElementResult(ids, callbackHandler);

            result.Complete();
            return result;
        }

        /// <summary>
        /// Gets the Marker records associated with the Marker Ids.
        /// </summary>
        /// <param name="markerIds">The IDs of the markers to retrieve.</param>
        /// <param name="callback">Markers Callback to be invoked once the markers have been retrieved.</param>
        public ElementResult GetMarkers(List<ID> markerIds, MarkersCallback callback)
        {
            // Same request pattern as GetRegions: progress registration, reference counting, then
            // one data request per marker.
            if (!m_initialized)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Can not retrieve markers before FrameDB initialization.");
            }

            MarkersCallbackHandler callbackHandler = new MarkersCallbackHandler(callback);
            ElementResult result = new ElementResult(markerIds, callbackHandler);

            RegisterResultForUpdates(result);

            m_dataSourceManager.IncrementClientRefCount(markerIds);

            foreach (ID id in markerIds)
            {
                Marker marker = GetMarkerById(id);
                if(marker == null)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "GetMarkerById returned null.");
                }
                m_dataSourceManager.GetElementData(id, marker, result);
            }

            return result;
        }

        /// <summary>
        /// Gets all the markers for the current frame. In order by encounter time into the frame.
        /// </summary>
        /// <param name="callback">
        /// Markers Callback to be invoked once the markers have been retrieved.  The callback
        /// must not be null.
        /// </param> 
        /// <returns>
        /// The result that is returned
        /// can be used to check when the query has been completed using the IsDone() or  AmountCompleted 
        /// properties of the Result.
        /// </returns>
        public ElementResult GetMarkers(MarkersCallback callback)
        {
            List<ID> ids = GetMarkerIds();

            return GetMarkers(ids, callback);
        }

        /// <summary>
        /// Returns the stored list itself. After ErgsCallback it holds only state blocks that ergs
        /// refer to, one entry per erg with state.
        /// </summary>
        public List<StateBlock> GetStateBlocks()
        {
            return m_stateBlocks;
        }

        /// <summary>
        /// Gets the Resources specified in the Id list
        /// </summary>
        /// <param name="resourceIds">
        /// The Ids of the Resources we want.
        /// </param> 
        /// <param name="callback">
        /// Resources Callback to be invoked once the described resources have been retrieved.  The callback
        /// must not be null.
        /// </param> 
        /// <returns>
        /// The result that is returned
        /// can be use to check when the query has been completed using the IsDone() or  AmountCompleted 
        /// properties of the Result.
        /// </returns>
        public ElementResult GetResources(List<ID> resourceIds, ResourcesCallback callback)
        {
            // Same request pattern as GetRegions, resolving IDs through the resource lookup. Any
            // ID that is not a live resource throws.
            if (!m_initialized)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Can not retrieve resources before FrameDB initialization.");
            }

            ResourcesCallbackHandler callbackHandler = new ResourcesCallbackHandler(callback);
            ElementResult result = new ElementResult(resourceIds, callbackHandler);

            RegisterResultForUpdates(result);

            m_dataSourceManager.IncrementClientRefCount(resourceIds);

            foreach (ID id in resourceIds)
            {
                Resource resource = GetResourceElementByIdButNotNecessarilyTheContents(id);
                if(resource == null)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "GetResourceById returned null.");
                }
                m_dataSourceManager.GetElementData(id, resource, result);
            }

            return result;
        }

        /// <summary>
        /// Gets a Resource object corresponding to the ID.  Its contents are not necessarily loaded.
        /// </summary>
        /// <param name="id"> The ID of the Resource to get.</param>
        /// <returns>The Resource.</returns>
        public Resource GetResourceElementByIdButNotNecessarilyTheContents(ID id)
        {
            // Only entries of m_resources are returned. An ID of another kind, a position outside
            // the list or a destroyed slot gives null.
            int index;

            if(m_idIndices.TryGetValue(id, out index))
            {
                if(0 <= index && index < m_resources.Count)
                {
                    Resource rr = m_resources[index];

                    if(null != rr && rr.Id == id)
                    {
                        return rr;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the Data Block entries specified
        /// </summary>
        /// <param name="dataBlockIds">
        /// The data blocks we want, by id
        /// </param> 
        /// <param name="callback">
        /// DataBlocks Callback to be invoked once the task is completed.  The callback
        /// must not be null.
        /// </param> 
        /// <returns>The result that is returned
        /// can be use to check when the query to the frame has been completed using the IsDone() or  AmountCompleted 
        /// properties of the Result.
        /// </returns>
        public ElementResult GetDataBlocks(List<ID> dataBlockIds, DataBlocksCallback callback)
        {
            if (!m_initialized)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Can not retrieve data blocks before FrameDB initialization.");
            }

            DataBlocksCallbackHandler callbackHandler = new DataBlocksCallbackHandler(callback);
            ElementResult result = new ElementResult(dataBlockIds, callbackHandler);
            RegisterResultForUpdates(result);

            m_dataSourceManager.IncrementClientRefCount(dataBlockIds);

            foreach (ID id in dataBlockIds)
            {
                DataBlock dataBlock = GetDataBlockByIdButNotNecessarilyTheContents(id);
                if(dataBlock == null)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "GetDataBlockById returned null.");
                }
                m_dataSourceManager.GetElementData(id, dataBlock, result);
            }

            return result;
        }

        /// <summary>
        /// Gets a DataBlock object corresponding to the ID.
        /// </summary>
        /// <param name="id"> The ID of the DataBlock to get.</param>
        /// <returns>The DataBlock.</returns>
        public DataBlock GetDataBlockByIdButNotNecessarilyTheContents(ID id)
        {
            // Only entries of m_dataBlocks are returned. Other kinds, positions outside the list
            // and destroyed slots give null.
            int index;

            if(m_idIndices.TryGetValue(id, out index))
            {
                if(0 <= index && index < m_dataBlocks.Count)
                {
                    DataBlock db = m_dataBlocks[index];

                    if(null != db && db.Id == id)
                    {
                        return db;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Retrieves element data synchronously.  This does not provide a means of handling the UI while the data
        /// is being fetched, so it should only be used where the data is needed immediately.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="liaison"></param>
        public void GetSynchronousElementData(ID id, Database.Liaisons.LiaisonsBase liaison)
        {
            // Delegates to the data source manager once initialized. Before that it throws.
            if (!m_initialized)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Can not retrieve data before FrameDB initialization.");
            }
            m_dataSourceManager.GetSynchronousElementData(id, liaison);
        }

        /// <summary>
        /// Counterpart to the reference count raised by each Get call for these IDs.
        /// </summary>
        public void AllDone(List<ID> elementIds)
        {
            m_dataSourceManager.DecrementClientRefCount(elementIds);
        }

        /// <summary>
        /// Checks whether the data source knows the given ID.
        /// </summary>
        /// <param name="id"></param>
        public bool IsThisIdIsReallyInTheSystem(ID id)
        {
            return m_dataSourceManager.IsThisIdIsReallyInTheSystem(id);
        }

        /// <summary>
        /// Subscribers go into m_dirtyCallbacks, which the dirty-liaison thread walks with foreach
        /// under the list's lock. A handler that subscribes or unsubscribes from inside its own
        /// callback therefore changes the list during enumeration, which throws.
        /// </summary>
        public event VoidCallback DirtyLiaisonsNotifications
        {
            add
            {
                RequestDirtyLiaisonsNotifications(value);
            }
            remove
            {
                StopDirtyLiaisonsNotifications(value);
            }
        }

        private void RequestDirtyLiaisonsNotifications(VoidCallback dirtyCallback)
        {
            lock (m_dirtyCallbacks)
            {
                m_dirtyCallbacks.Add(dirtyCallback);
            }
        }

        private void StopDirtyLiaisonsNotifications(VoidCallback dirtyCallback)
        {
            lock (m_dirtyCallbacks)
            {
                m_dirtyCallbacks.Remove(dirtyCallback);
            }
        }

        /// <summary>
        /// Raises the flag that makes the dirty-liaison thread call the dirty callbacks in its next
        /// cycle.
        /// </summary>
        public void DirtyNotificationsNeedToBeSent()
        {
            Interlocked.Exchange(ref m_sendCallbacks, 1);
        }

        public event VoidCallback UserMetricSetChangeNotification
        {
            add
            {
                RequestUserMetricSetChangeNotification(value);
            }
            remove
            {
                StopUserMetricSetChangeNotification(value);
            }
        }

        /// <summary>
        /// Takes the list's lock, which the MetricInfoUser setter also holds while notifying.
        /// </summary>
        public void RequestUserMetricSetChangeNotification(VoidCallback userMetricChangeCallback)
        {
            lock (m_userMetricChangeCallback)
            {
                m_userMetricChangeCallback.Add(userMetricChangeCallback);
            }
        }

        public void StopUserMetricSetChangeNotification(VoidCallback userMetricChangeCallback)
        {
            lock (m_userMetricChangeCallback)
            {
                m_userMetricChangeCallback.Remove(userMetricChangeCallback);
            }
        }

        /// <summary>
        /// This is the complete (unfiltered) list of metrics available at this time for this capture.
        /// This returns a complete list of MetricInfo objects.  These contain such properties as the
        /// metric name and its Id.
        /// </summary>
        public List<MetricInfo> MetricInfoAll
        {
            // Throws before initialization, because the list is built only in
            // InitializationComplete.
            get
            {
                if (!m_initialized)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Can not retrieve metric info list before initialization completes.");
                }

                return m_allVisibleMetrics;
            }
        }

        /// <summary>
        /// This is the list of metrics the user has selected for viewing.
        /// User set changes affect this list.
        /// This returns a complete list of MetricInfo objects.  These contain such properties as the
        ///  metric name and its Id.
        /// </summary>
        public List<MetricInfo> MetricInfoUser
        {
            get
            {
                if (!m_initialized)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Can not retrieve metric info list before initialization completes.");
                }

                return m_userSelectedMetrics;
            }
            // Replaces the user selection and restarts collection when it differs. A change is
            // found when the current selection is empty, the counts differ, or the new list has an
            // item the current one lacks. On a change every subscription is marked for removal,
            // all four caches are reset, the playback ID list is rebuilt, listeners are told and
            // multipass counting restarts for both versions. A null value throws.
            set
            {
                lock (m_userSelectedMetrics)
                {
                    if (value == null)
                    {
                        throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "metric set must not be null");
                    }

                    // An empty current selection always counts as a change, so the first
                    // assignment from InitializationComplete always resets the caches.
                    bool bMetricsHaveChanged = (0 == m_userSelectedMetrics.Count);
                    

                    if (!bMetricsHaveChanged)
                    {
                        bMetricsHaveChanged = !(m_userSelectedMetrics.Count == value.Count);
                        
                    }

                    if (!bMetricsHaveChanged)
                    {
                        foreach (MetricInfo info in value)
                        {
                            if (!m_userSelectedMetrics.Contains(info))
                            {
                                bMetricsHaveChanged = true;
                                break;
                            }
                        }
                    }

                    if (bMetricsHaveChanged)
                    {
                        // Subscriptions are only marked here. ServiceSubscriptions drops them on
                        // its next pass.
                        UnSubscribeToAllMetricNotifications();
                        m_userSelectedMetrics = value;
                        // Reset metric cache data because the set of metrics we want to keep has changed, need to get different ones
                        ResetRegionMetricCacheData(VERSION.ORIGINAL);
                        ResetRegionMetricCacheData(VERSION.MODIFIED);

                        ResetErgMetricCacheData(VERSION.ORIGINAL);
                        ResetErgMetricCacheData(VERSION.MODIFIED);

                        HashSet<ID> set = new HashSet<ID>();
                        foreach (MetricInfo info in m_userSelectedMetrics)
                        {
                            set.Add(info.Id);
                        }
                        // Built through a HashSet, so duplicates collapse and the order follows
                        // the set rather than the selection.
                        m_userSelectedPlaybackIds = new List<ID>(set);

                        lock(m_userMetricChangeCallback)
                        {
                            // Notify external classes that the metric selection has changed
                            foreach(VoidCallback metricChangeCallback in m_userMetricChangeCallback)
                            {
                                metricChangeCallback();
                            }
                        }

                        ImADirtyDirtyMistress(VERSION.ORIGINAL, true, true);
                        ImADirtyDirtyMistress(VERSION.MODIFIED, true, true);
                    }
                }
            }

        }

        /// <summary>
        /// Creates a new user-owned MetricId in the MetricSet.  This routine only creates a place in the metrics area
        /// for users to create synthetic metrics, it does not add those metrics to your metric list.
        /// </summary>
        /// <returns>An unused metric Id.</returns>
        public ID CreateNewMetricId
        {
            // Hands out IDs above every playback metric: with a maximum of 40 the first read
            // returns 41 and the next 42. Such IDs count as non-playback metrics everywhere
            // because they exceed m_playbackMetricMaximumId. Each read uses up an ID.
            get
            {
                // New metrics are numbered after the highest playback metric id.
                return (ID)((uint)m_playbackMetricMaximumId + ++m_newMetrics);
            }
         }

        /// <summary>
        /// Get the timing metric index for the full set of metrics that this CAPTURE has available.
        /// </summary>
        public int TimingMetricIndexAllAvailable
        {
            // Position of the timing metric in m_allAvailableMetrics.
            get
            {
                return TimingMetricIndex(m_allAvailableMetrics);
            }
        }

        public ID TimingMetricID
        {
            get
            {
                // Reads the ID at the position that TimingMetricIndexAllAvailable finds.
                return m_allAvailableMetrics[TimingMetricIndexAllAvailable].Id;
            }
        }

        /// <summary>
        /// Get the timing metric for the subset of metrics that the FrameDB user has selected for display.
        /// </summary>
        public int TimingMetricIndexUserSelected
        {
            get
            {
                return TimingMetricIndex(m_userSelectedMetrics);
            }
        }

        /// <summary>
        /// Picks the timing metric by URI in three tiers: first any of the duration URIs, then the
        /// plain time URI, then the debug fallbacks. A lower tier is used only when nothing
        /// anywhere in the list matches a higher one, and within a tier the first match wins. An
        /// empty list gives -1, and a non-empty list with no match throws.
        /// </summary>
        private int TimingMetricIndex(List<MetricInfo> metricsList)
        {
            if (0 == metricsList.Count)
            {
                return -1;
            }

            for (int i = 0; i < metricsList.Count; i++)
            {
                MetricInfo info = metricsList[i];
                if (info.Uri.Equals("com.intel.gpu.duration") ||
                        info.Uri.Equals("com.intel.gpu.total_time")
                    || info.Uri.Equals("hw.gpu.duration"))
                {
                    return i;
                }
            }

            for (int i = 0; i < metricsList.Count; i++)
            {
                MetricInfo info = metricsList[i];
                if (info.Uri.Equals("com.intel.time"))
                {
                    return i;
                }
            }

            for (int i = 0; i < metricsList.Count; i++)
            {
                MetricInfo info = metricsList[i];
                if (info.Uri.Equals("com.intel.debug.incrementing") || info.Uri.Equals("fake_uri_0"))
                {
                    return i;
                }
            }

            throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.NOT_FOUND, 
                "Could not find the timestamp metric with the expected uri: com.intel.gpu.duration");
        }

        /// <summary>
        /// Searches MetricInfoUser, so the index refers to the user selection, not to all available
        /// metrics.
        /// </summary>
        private int GetShaderTimingMetricIndex(string timingMetricURI)
        {
            for (int i = 0; i < MetricInfoUser.Count; i++)
            {
                MetricInfo info = MetricInfoUser[i];
                if (info.Uri.Equals(timingMetricURI))
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Tries the hardware URI first and falls back to the software one.
        /// </summary>
        private int GetShaderTimingMetricIndex(string hardwareMetricURI, string softwareMetricURI)
        {
            int metricIndex = GetShaderTimingMetricIndex(hardwareMetricURI);
            if (-1 == metricIndex)
            {
                metricIndex = GetShaderTimingMetricIndex(softwareMetricURI);
            }
            return metricIndex;
        }
        
        /// <summary>
        /// Caches the first index found. A stage whose metric is absent returns -1 and searches
        /// again on the next read; for pixel shaders a third URI is tried last.
        /// </summary>
        public int PSTimingMetricIndex
        {
            get
            {
                if (-1 == m_PSTimingMetricIndex)
                {
                    m_PSTimingMetricIndex = GetShaderTimingMetricIndex(
                            "com.intel.gpu.wm_ps_duration", "sw.gpu.wm.ps_duration");

                    // With iGen7 (Gt2) GPU the PS timing will be unavailable outside of proprietary metrics.
                    if (-1 == m_PSTimingMetricIndex)
                    {
                        m_PSTimingMetricIndex = GetShaderTimingMetricIndex("com.intel.gpu.fragment_shader_active_time");
                    }
                }
                return m_PSTimingMetricIndex;
            }
        }

        public int VSTimingMetricIndex
        {
            get
            {
                if (-1 == m_VSTimingMetricIndex)
                {
                    m_VSTimingMetricIndex = GetShaderTimingMetricIndex(
                        "com.intel.gpu.vs_duration", "sw.gpu.vs.vs_duration");

                    // With iGen7 (Gt2) GPU the VS timing will be unavailable outside of proprietary metrics.
                    if (m_VSTimingMetricIndex == -1)
                    {
                        m_VSTimingMetricIndex = GetShaderTimingMetricIndex("com.intel.gpu.vertex_shader_active_time");
                    }
                }
                return m_VSTimingMetricIndex;
            }
        }

        /// <summary>
        /// Hull, domain and compute stages have no third fallback URI.
        /// </summary>
        public int HSTimingMetricIndex
        {
            get
            {
                if (-1 == m_HSTimingMetricIndex)
                {
                    m_HSTimingMetricIndex = GetShaderTimingMetricIndex(
                            "com.intel.gpu.hs_duration", "sw.gpu.hs.hs_duration");
                }
                return m_HSTimingMetricIndex;
            }
        }

        public int DSTimingMetricIndex
        {
            get
            {
                if (-1 == m_DSTimingMetricIndex)
                {
                    m_DSTimingMetricIndex = GetShaderTimingMetricIndex(
                            "com.intel.gpu.ds_duration", "sw.gpu.ds.ds_duration");
                }
                return m_DSTimingMetricIndex;
            }
        }

        public int GSTimingMetricIndex
        {
            get
            {
                if (-1 == m_GSTimingMetricIndex)
                {
                    m_GSTimingMetricIndex = GetShaderTimingMetricIndex(
                            "com.intel.gpu.gs_duration", "sw.gpu.gs.gs_duration");

                    // With iGen7 (Gt2) GPU the GS timing will be unavailable outside of proprietary metrics.
                    if (-1 == m_GSTimingMetricIndex)
                    {
                        m_GSTimingMetricIndex = GetShaderTimingMetricIndex("com.intel.gpu.geometry_shader_active_time");
                    }
                }
                return m_GSTimingMetricIndex;
            }
        }

        public int CSTimingMetricIndex
        {
            get
            {
                if (-1 == m_CSTimingMetricIndex)
                {
                    m_CSTimingMetricIndex = GetShaderTimingMetricIndex(
                            "com.intel.gpu.cs_duration", "sw.gpu.cs.cs_duration");
                }
                return m_CSTimingMetricIndex;
            }
        }

        /// <summary>
        /// Maps a stage to its cached timing index. Any stage not listed gives -1.
        /// </summary>
        public int GetStageTimingMetricIndex(ShaderStage stage)
        {
            int idx = -1;

            switch (stage)
            {
                case ShaderStage.PS:
                    idx = PSTimingMetricIndex;
                    break;
                case ShaderStage.VS:
                    idx = VSTimingMetricIndex;
                    break;
                case ShaderStage.HS:
                    idx = HSTimingMetricIndex;
                    break;
                case ShaderStage.DS:
                    idx = DSTimingMetricIndex;
                    break;
                case ShaderStage.GS:
                    idx = GSTimingMetricIndex;
                    break;
                case ShaderStage.CS:
                    idx = CSTimingMetricIndex;
                    break;
            }
                
            return idx;
        }

        #region Canvas Serializer

        /// <summary>
        /// Asks playback to regenerate render targets into the destination IDs. No ID in RT_IDs may
        /// be zero, and the IDs must pair one to one with Erg_IDs. A mismatch, no remote manager or
        /// empty lists return null. Missing playback overrides are filled with the current flags of
        /// the whole frame for the version, and the returned result carries the request so callers
        /// can check it with IsPutRequestPending.
        /// </summary>
        public ElementResult GetModifiedRenderTargets(RenderTargetRequest RTRequestInfo, List<ID> destRenderTargetIds, VERSION version, DataBlocksCallback completeCallback, DataBlocksCallback incrementalCallback)
        {
            if (!m_initialized)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "FrameDB must be initialized before attempting to GetModifiedRenderTarget.");
            }
            if (incrementalCallback == null || destRenderTargetIds == null)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.INVALID_PARAMETER, "Requested modified render target with null incremental callback or null dest render target ids.");
            }

            foreach (ID id in RTRequestInfo.RT_IDs)
            {

                if (ID.Zero == id)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.INVALID_PARAMETER, "Requested modified render target with id 0.  Perhaps related to lack of full antialiasing support.");
                }
            }

            // The handler reports each render target as it arrives and again when all are done.
            DataBlocksCallbackHandler callbackHandler = new DataBlocksWithIncrementalNotificationCallbackHandler(completeCallback, incrementalCallback);
            ElementResult result = new ElementResult(destRenderTargetIds, callbackHandler);

            RegisterResultForUpdates(result);

            if (RTRequestInfo.RT_IDs.Count == RTRequestInfo.Erg_IDs.Count
                    && m_remoteFileManager != null)
            {
                if (0 == RTRequestInfo.RT_IDs.Count)
                {
                    return null;
                }

                // Use the current override flags unless the request brings its own.
                if (null == RTRequestInfo.PlaybackOverrides)
                {
                    RTRequestInfo.PlaybackOverrides = GetOverrideFlags(m_ergIds, version);
                }

                Request r = m_dataSourceManager.DataSourcePlaybackToGenerateRenderTargets(RTRequestInfo, result, version, destRenderTargetIds);
                result.Request = r;
           }
            else
            {
                return null;
            }

            return result;
        }

        /// <summary>
        /// Tells whether the given request is still pending in the put queue.
        /// </summary>
        /// <param name="r"></param>
        /// <returns>True if the request is still pending.</returns>

        public bool IsPutRequestPending(Request r)
        {
            // Asks the remote manager's put queue whether the request is still waiting.
            return m_dataSourceManager.RemoteFileManager.PutRequests.IsRequestPending(r);
        }

        public int RequestsInPutQueue()
        {
            // Number of requests currently in the remote manager's put queue.
            return m_dataSourceManager.RemoteFileManager.PutRequests.RequestCountInQueue();
        }


        /// <summary>
        /// Flags for every erg of the frame, in m_ergs order.
        /// </summary>
        public List<uint> GetOverrideFlags(VERSION version)
        {
            return GetOverrideFlags(GetErgIds(), version);
        }

        /// <summary>
        /// One flag word per erg, in the order given. ORIGINAL always yields 0 for each erg. Other
        /// versions read the override flags of the erg's state block through the association
        /// ErgsCallback recorded. An erg missing from that association throws, and an association
        /// that names no known element leaves 0.
        /// </summary>
        public List<uint> GetOverrideFlags(List<ID> ergIds, VERSION version)
        {
            List<uint> overrideFlags = new List<uint>();
            foreach (ID erg in ergIds)
            {
                uint currOverrideFlags = 0;

                if (version != VERSION.ORIGINAL)
                {
                    ID stateID = m_ErgIdToStateBlockId[erg];
                    Element stateBlockElement;
                    if (m_idElements.TryGetValue(stateID, out stateBlockElement))
                    {
                        StateBlock sb = (StateBlock)stateBlockElement;
                        currOverrideFlags = sb.MyLiaison.GetOverrideFlags();
                    }
                }

                overrideFlags.Add(currOverrideFlags);
            }
            return overrideFlags;
        }

        #endregion

        /// <summary>
        /// Requests the history of one pixel through the DX remote manager, replaying with the
        /// current overrides of the whole frame for the version. Any other manager throws.
        /// </summary>
        public PixelHistoryResult GetPixelHistory(List<ID> ergIds, ID renderTargetId, VERSION version, uint x, uint y, PixelHistoryCallback callback)
        {
            RemoteFileManager_DX remoteFileManager_DX = m_remoteFileManager as RemoteFileManager_DX;

            if(null == remoteFileManager_DX)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Pixel History only supported for DX.");
            }

            PixelHistoryCallbackHandler callbackHandler = new PixelHistoryCallbackHandler(callback);
            PixelHistoryResult result = new PixelHistoryResult(callbackHandler);
            remoteFileManager_DX.GetPixelHistory(ergIds, GetOverrideFlags(version), renderTargetId, version, x, y, result);
            return result;
        }

        /// <summary>
        /// CheckShaderProfileSupport returns TRUE if the graphics monitor and graphics card combination supports
        /// shader profiling.  FALSE is returned when shader profiling is not supported or when there is no
        /// DX remote file manager.
        /// </summary>
        /// <returns>returns whether the monitor supports Shader Profiling.</returns>
        public bool CheckShaderProfileSupport()
        {
            // False without a DX remote manager; otherwise the manager's own answer.
            RemoteFileManager_DX remoteFileManager_DX = m_remoteFileManager as RemoteFileManager_DX;

            if(null == remoteFileManager_DX)
            {
                return false;
            }

            return remoteFileManager_DX.CheckShaderProfileSupport();
        }

        /// <summary>
        /// CheckIsaSupport returns TRUE if the graphics monitor and graphics card combination supports
        /// monitor based gen assembly.  FALSE is returned when it is not supported or when there is no
        /// DX remote file manager.
        /// </summary>
        /// <returns>returns whether the monitor supports gen assembly.</returns>
        public bool CheckIsaSupport()
        {
            RemoteFileManager_DX remoteFileManager_DX = m_remoteFileManager as RemoteFileManager_DX;

            if(null == remoteFileManager_DX)
            {
                return false;
            }

            return remoteFileManager_DX.CheckIsaSupport();
        }
        
        /// <summary>
        /// Profiles one shader stage of an erg through the DX remote manager, with the current
        /// overrides of the whole frame. The result can cancel the profile through the manager.
        /// </summary>
        public ProfileResult GetShaderProfile(ID erg, List<ID> ergIds, VERSION version, ShaderStage stage, ProfileCallback resultsCallback, UpdateProgressCallback progressCallback)
        {
            RemoteFileManager_DX remoteFileManager_DX = m_remoteFileManager as RemoteFileManager_DX;

            if(null == remoteFileManager_DX)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Shader Profiling only supported for DX.");
            }

            ProfileCallbackHandler callbackHandler = new ProfileCallbackHandler(resultsCallback, progressCallback);
            ProfileResult result = new ProfileResult(callbackHandler, remoteFileManager_DX.CancelShaderProfile);

            remoteFileManager_DX.GetShaderProfile(version, stage, erg, ergIds, GetOverrideFlags(version), result);
            return result;
        }

        public string GetSystemInfoString()
        {
            return m_localFileManager.GetSystemInfoString();
        }

        /// <summary>
        /// Creates an element that is not in the capture file. A new ID is generated, the resource
        /// is appended and mapped at its position, and the data source manager tracks it as a
        /// temporary object of the given subtype and size. The creation lock keeps concurrent
        /// creations from recording the same position.
        /// </summary>
        public Resource CreateNewResource(ushort subtype, uint size, bool forPlayback)
        {
            lock (m_creationLock)
            {
                ID id = GenerateNewId();

                Resource resource = new Resource(id);
                m_resources.Add(resource);

                AddToMaps(id, m_resources.Count - 1, resource);

                m_dataSourceManager.AddLocalityTrackingForTempObject(resource, subtype, ENTRY_TYPE.ENTRY_TYPE_RESOURCE, size, forPlayback);
                return resource;
            }
        }

        /// <summary>
        /// Same steps for a data block, which gets the negation of forPlayback as its second
        /// constructor argument.
        /// </summary>
        public DataBlock CreateNewDataBlock(ushort subtype, uint size, bool forPlayback)
        {
            lock (m_creationLock)
            {
                ID id = GenerateNewId();

                DataBlock dataBlock = new DataBlock(id, forPlayback == false);
                m_dataBlocks.Add(dataBlock);

                AddToMaps(id, m_dataBlocks.Count - 1, dataBlock);

                m_dataSourceManager.AddLocalityTrackingForTempObject(dataBlock, subtype, ENTRY_TYPE.ENTRY_TYPE_DATA_BLOCK, size, forPlayback);

                return dataBlock;
            }
        }

        /// <summary>
        /// Writes a created element's data into the ORIGINAL version. Clearing Dirty first keeps
        /// the dirty-liaison thread from also sending it as a modification.
        /// </summary>
        public void CommitCreatedElement(Element element)
        {
            List<ID> ids = new List<ID>(1);
            ids.Add(element.Id);

            ElementResult result = new ElementResult(ids, new DoNothingElementCallbackHandler());

            // Clear the dirty flag so the element is not sent again as a modification.
            element.Liaison.Dirty = false;

            m_dataSourceManager.PutElementData(element.Id, element, result, VERSION.ORIGINAL);
        }

        /// <summary>
        /// Removes a created resource and every data block it depends on, skipping zero IDs. Slots
        /// are set to null instead of being removed, so positions recorded for other resources stay
        /// valid. The removal runs under the experiment mutex, so it cannot overlap a dirty scan or
        /// an override upload. The data source manager then stops tracking the ID.
        /// </summary>
        public void DestroyCreatedResourceAndDataDependencies(ID id)
        {
            Resource resource = GetResourceElementByIdButNotNecessarilyTheContents(id);
            if(resource == null)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.INVALID_ID, "ID for resource not found.");
            }

            List<ID> dataIds = resource.MyLiaison.GetDataDependencies();

            foreach (ID dataId in dataIds)
            {
                if (dataId != ID.Zero)
                {
                    DestroyCreatedDataBlock(dataId, false);
                }
            }

            int index = 0;

            bool bResults = m_idIndices.TryGetValue(id, out index);
            if (!bResults)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.INVALID_ID, "Could not find resource for id.");
            }

            if (m_resources[index].Id != id)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.INVALID_ID, "Mismatched resource for id.");
            }

            // The lookup above runs outside the mutex; only clearing the slot and the maps is done
            // while holding it.
            m_experimentMutex.WaitOne();
            m_resources[index] = null;
            RemoveFromMaps(id);
            m_experimentMutex.ReleaseMutex();

            m_dataSourceManager.RemoveLocalityTrackingForTempObject(id);
        }

        /// <summary>
        /// Same removal for one created data block. With bDangerous true the experiment mutex is
        /// not taken, leaving that to the caller.
        /// </summary>
        public void DestroyCreatedDataBlock(ID id, bool bDangerous)
        {
            DataBlock dataBlock = GetDataBlockByIdButNotNecessarilyTheContents(id);
            if (dataBlock == null)
            {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.INVALID_ID, "ID for data block not found.");

            }

            int index = 0;

            bool bResults = m_idIndices.TryGetValue(id, out index);
            if(!bResults)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.INVALID_ID, "Could not find data block for id.");
            }

            if(m_dataBlocks[index].Id != id)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.INVALID_ID, "Mismatched data block for id.");
            }

            if (!bDangerous)
            {
                m_experimentMutex.WaitOne();
            }

            m_dataBlocks[index] = null;
            RemoveFromMaps(id);

            if (!bDangerous)
            {
                m_experimentMutex.ReleaseMutex();
            }

            m_dataSourceManager.RemoveLocalityTrackingForTempObject(id);
        }
        
        /// <summary>
        /// Takes the experiment mutex and creates the experimental version on the DX remote. The
        /// mutex stays held until EndExperiments, which must run on the same thread, and the
        /// dirty-liaison thread pauses meanwhile.
        /// </summary>
        public void BeginExperiments()
        {
            RemoteFileManager_DX remoteFileManager_DX = m_remoteFileManager as RemoteFileManager_DX;

            if(null == remoteFileManager_DX)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Experimental version only supported for DX, and hopefully soon to be obsoleted for DX as well.");
            }

            m_experimentMutex.WaitOne();
            remoteFileManager_DX.CreateExperimentalVersion();
        }

        /// <summary>
        /// Deletes the experimental version, then releases the mutex taken by BeginExperiments.
        /// </summary>
        public void EndExperiments()
        {
            RemoteFileManager_DX remoteFileManager_DX = m_remoteFileManager as RemoteFileManager_DX;

            if(null == remoteFileManager_DX)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Experimental version only supported for DX, and hopefully soon to be obsoleted for DX as well.");
            }

            remoteFileManager_DX.DeleteExperimentalVersion();

            m_experimentMutex.ReleaseMutex();
        }
        
        /// <summary>
        /// Uploads the given elements into the EXPERIMENTAL version created by BeginExperiments. An
        /// unknown ID throws when it is reached.
        /// </summary>
        public ElementResult PushExperiment(List<ID> experimentIds)
        {
            SynchronizationCallbackHandler callbackHandler = new SynchronizationCallbackHandler(ExperimentOverridesSent);

            ElementResult result = new ElementResult(experimentIds, callbackHandler);
            RegisterResultForUpdates(result);

            foreach (ID id in experimentIds)
            {
                Element element;
                bool bValid = m_idElements.TryGetValue(id, out element);
                if (!bValid)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Element identified for experiment not found.");
                }
                if(bValid)
                {
                    if(element == null)
                    {
                        throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Element identified for experiment is null.");
                    }
                    if(element != null)
                    {
                        m_dataSourceManager.PutElementData(id, element, result, VERSION.EXPERIMENTAL);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Adds to the multicast delegate. Callbacks run on the progress thread.
        /// </summary>
        public void RegisterUpdateProgressCallback(UpdateProgressCallback callback)
        {
            m_updateProgressCallback += callback;
        }

        /// <summary>
        /// Passed to the remote manager, and ignored without one.
        /// </summary>
        public void SetSimplePixelShaderColorPalette(uint[] colors)
        {
            if (m_remoteFileManager != null)
            {
                m_remoteFileManager.SetPixelShaderColors(colors);
            }
        }

        /// <summary>
        /// Shared by all instances and cleared whenever a capture is opened.
        /// </summary>
        private static FrameInfo s_FrameInfo = null;

        /// <summary>
        /// Refreshes and returns the shared frame info. Header values come from the data source
        /// manager's file header, and IDs are formatted as hex, so 26 becomes 0x1A. System, device
        /// and version info come from the remote manager, or are default values without one. Video
        /// memory is divided by 1024 × 1024, so 536,870,912 bytes reads 512 MB. Clocks are divided
        /// by 1,000,000, so 1,150,000,000 reads 1150 MHz, and a zero value reads &lt;unknown&gt;.
        /// </summary>
        public FrameInfo GetFrameInfo()
        {
            if (s_FrameInfo == null)
            {
                s_FrameInfo = new FrameInfo();
            }

            const string mHzFormatString = "{0} MHz";
            const uint mHz = 1000 * 1000;
            const string fileSizeFormatString = "{0} MB";
            const uint MB = 1024 * 1024;
            const string hexFormatString = "0x{0:X}";

            FILE_INFO fileInfo = m_dataSourceManager.GetFileHeader();

            s_FrameInfo.CapturedVendorId = String.Format(hexFormatString, fileInfo.vendor_id);
            s_FrameInfo.CapturedDeviceId = String.Format(hexFormatString, fileInfo.device_id);
            s_FrameInfo.CapturedRevisionId = String.Format(hexFormatString, fileInfo.revision_id);

            s_FrameInfo.ApiPayloadVersion = fileInfo.api_payload_version.ToString();
            s_FrameInfo.ApiVersion = fileInfo.api_version;
            s_FrameInfo.EntryCount = fileInfo.entry_count.ToString();
            s_FrameInfo.FeatureLevel = fileInfo.api_feature_level;
            s_FrameInfo.FileId = fileInfo.file_id.ToString();
            s_FrameInfo.FileRevision = fileInfo.file_revision.ToString();
            s_FrameInfo.Frame = fileInfo.frame.ToString();
            s_FrameInfo.MagicNumber = fileInfo.magic_number.ToString();
            s_FrameInfo.OffsetToIndex = fileInfo.offset_to_index.ToString();
            s_FrameInfo.ProcessName = fileInfo.process_name;
            s_FrameInfo.SizeOfHeader = fileInfo.size_of_header.ToString();
            s_FrameInfo.TargetId = fileInfo.target_id.ToString();

            GT_SYSTEM_INFO systemInfo = GetSystemInfo();

            switch (systemInfo.processorArchitecture)
            {
                case GT_PROCESSOR_ARCH.PROCESSOR_ARCH_x86:
                    s_FrameInfo.ProcessorArchitecture = "x86";
                    break;
                case GT_PROCESSOR_ARCH.PROCESSOR_ARCH_x86_64:
                    s_FrameInfo.ProcessorArchitecture = "x86 64-bit";
                    break;
                case GT_PROCESSOR_ARCH.PROCESSOR_ARCH_IA64:
                    s_FrameInfo.ProcessorArchitecture = "IA64";
                    break;
                default:
                    s_FrameInfo.ProcessorArchitecture = "Unknown";
                    break;
            }

            s_FrameInfo.TargetOS = systemInfo.osName;
            s_FrameInfo.TargetCores = systemInfo.numProcessors.ToString();
            s_FrameInfo.PhysicalMemory = String.Format(fileSizeFormatString, systemInfo.osPhysicalMemory);
            s_FrameInfo.OSVersion = String.Format("{0}.{1}", systemInfo.osMajorVersion, systemInfo.osMinorVersion);
            s_FrameInfo.OSServicePackVersion = String.Format("{0}.{1}", systemInfo.osServicePackMajorVersion, systemInfo.osServicePackMinorVersion);

            GT_DEVICE_CONFIG deviceConfig;
            try
            {
                // Any failure in the device block is swallowed, leaving the video fields as a
                // previous call set them.
                deviceConfig = GetDeviceInfo();

                s_FrameInfo.VideoVendorId = String.Format(hexFormatString, deviceConfig.vendorId);
                s_FrameInfo.VideoDeviceId = String.Format(hexFormatString, deviceConfig.deviceId);
                s_FrameInfo.VideoRevisionId = String.Format(hexFormatString, deviceConfig.revisionId);

                if (deviceConfig.videoMemory == 0)
                {
                    s_FrameInfo.VideoMemory = "<unknown>";
                }
                else
                {
                    s_FrameInfo.VideoMemory = String.Format(fileSizeFormatString, deviceConfig.videoMemory / MB);
                }

                if (deviceConfig.displayClkFreq == 0)
                {
                    s_FrameInfo.VideoSpeedDisplay = "<unknown>";
                }
                else
                {
                    s_FrameInfo.VideoSpeedDisplay = String.Format(mHzFormatString, deviceConfig.displayClkFreq / mHz);
                }

                if (deviceConfig.coreClkFreq == 0)
                {
                    s_FrameInfo.VideoSpeedRender = "<unknown>";
                }
                else
                {
                    s_FrameInfo.VideoSpeedRender = String.Format(mHzFormatString, deviceConfig.coreClkFreq / mHz);
                }

                if (deviceConfig.samplerClkFreq == 0)
                {
                    s_FrameInfo.VideoSpeedSampler = "<unknown>";
                }
                else
                {
                    s_FrameInfo.VideoSpeedSampler = String.Format(mHzFormatString, deviceConfig.samplerClkFreq / mHz);
                }

                s_FrameInfo.VideoManufacturer = deviceConfig.deviceName;
                s_FrameInfo.DriverVersion = deviceConfig.drvVersion;
                s_FrameInfo.DriverDate = deviceConfig.drvDate;
            }
            catch (Exception)
            {
                // Don't really care what happens during this call, if we fail
                // we'll just leave the values empty
            }

            GT_VERSION_INFO versionInfo = GetVersionInfo();

            s_FrameInfo.ProductVersion = String.Format("{0}.{1}.{2}", versionInfo.major, versionInfo.minor, versionInfo.build);

            return s_FrameInfo;
        }

        /// <summary>
        /// Compiles the source on the target and replaces the shader for the given ergs. Failure
        /// text comes back through error.
        /// </summary>
        public bool BuildShadersOnTargetAndReplaceForErgs(List<ID> ergIds, string source, uint shaderType, out string error)
        {
            return m_remoteFileManager.ReplaceShaders(ergIds, source, shaderType, out error);
        }

        /// <summary>
        /// Drops every modification of elements from the capture, skipping temporary ones. Under
        /// the experiment mutex and the element lock, modified liaisons are invalidated and their
        /// flags cleared. The remote modified version is reset only if something was modified, and
        /// pending overrides are discarded. After the mutex is released the revert handlers run and
        /// dirty callbacks are requested.
        /// </summary>
        public void RevertAllModifications()
        {
            m_experimentMutex.WaitOne();
            List<ID> idsDirtied = new List<ID>();
            lock(m_idElements)
            {
                foreach(ID id in m_idElements.Keys)
                {
                    if (m_localFileManager.IsTemporary(id))
                    {
                        continue;
                    }

                    Element element = m_idElements[id];

                    if(element.Liaison.HasBeenModified)
                    {
                        element.InvalidateModifiedLiaison();

                        element.Liaison.HasBeenModified = false;
                        element.Liaison.HasBeenSullied = false;

                        idsDirtied.Add(id);
                    }
                }
            }

            if(idsDirtied.Count > 0)
            {
                m_remoteFileManager.ResetModifiedVersion();
            }

            // Pending overrides are dropped too, so the dirty-liaison thread has nothing left to
            // upload for the reverted elements.
            m_dirtyLiaisons.Clear();

            m_experimentMutex.ReleaseMutex();
            m_onRevertEvent(this, new EventArgs());
            Interlocked.Exchange(ref m_sendCallbacks, 1);
        }

        private event EventHandler m_onRevertEvent;

        public void RegisterOnRevertHandler(EventHandler handler)
        {
            m_onRevertEvent += handler;
        }

        /// <summary>
        /// Raises the hide event. The dirty-liaison thread calls this when all overrides have been
        /// turned off.
        /// </summary>
        public void HideNewMetricValues()
        {
            m_onHideNewMetricValuesEvent(this, new EventArgs());
        }

        private event EventHandler m_onHideNewMetricValuesEvent;

        public void RegisterHideNewMetricValuesHandler(EventHandler handler)
        {
            m_onHideNewMetricValuesEvent += handler;
        }

        /// <summary>
        /// Counts modifications. The dirty-liaison thread waits while this keeps changing and
        /// resets it once it has reset the modified caches.
        /// </summary>
        public void SomethingWasModified()
        {
            Interlocked.Increment(ref m_modifiedCount);
        }

        /// <summary>
        /// Reads the frame file type from the file itself and reports GL only for type value 2.
        /// </summary>
        public static bool CaptureFileHeaderIsGL(string filename)
        {
            uint fileType = FrameFileManaged.FrameFileInfo.GetFrameFileType(filename);
            if(2 == fileType)
            {
                return true;
            }
                
            return false;
        }

        /// <summary>
        /// Supported only when the file's version equals the version the frame file library
        /// reports.
        /// </summary>
        public static bool GLCaptureFileVersionIsSupported(string filename)
        {
            uint fileType;
            uint fileVersion;
            FrameFileManaged.FrameFileInfo.GetFrameFileTypeWithInfo(filename, out fileType, out fileVersion);

            uint pfVersion = FrameFileManaged.FrameFileInfo.GetFrameFileVersion();

            bool bTheyMatch = (fileVersion == pfVersion);

            return bTheyMatch;
        }


        // capability checking for the UX
        private bool m_GotGraphicsApi;
        private GRAPHICS_API m_GraphicsApi;

        private bool m_GotGraphicsDXVersion;
        private bool m_GotGraphicsDXFeatureLevel;
        
        private GRAPHICS_DX_VERSION m_dxVersion;
        private GRAPHICS_DX_VERSION m_dxFeatureLevel;

        /// <summary>
        /// Maps the frame's API string to DIRECTX or OPENGL on first read and caches the answer.
        /// Any other string throws, and the next read tries again.
        /// </summary>
        public GRAPHICS_API GraphicsApi
        {
            get
            {
                GRAPHICS_API graphicsApi;

                if (m_GotGraphicsApi)
                {
                    graphicsApi = m_GraphicsApi;
                }
                else
                {
                    FrameInfo frameInfo = GetFrameInfo();

                    if (frameInfo.ApiVersion.Equals("DX9EX"))
                    {
                        graphicsApi = GRAPHICS_API.DIRECTX;
                    }
                    else if (frameInfo.ApiVersion.Equals("DX9"))
                    {
                        graphicsApi = GRAPHICS_API.DIRECTX;
                    }
                    else if (frameInfo.ApiVersion.Equals("DX10"))
                    {
                        graphicsApi = GRAPHICS_API.DIRECTX;
                    }
                    else if (frameInfo.ApiVersion.Equals("DX10.1"))
                    {
                        graphicsApi = GRAPHICS_API.DIRECTX;
                    }
                    else if (frameInfo.ApiVersion.Equals("DX11"))
                    {
                        graphicsApi = GRAPHICS_API.DIRECTX;
                    }
                    else if (frameInfo.ApiVersion.Equals("OPENGL"))
                    {
                        graphicsApi = GRAPHICS_API.OPENGL;
                    }
                    else
                    {
                        throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.UNSUPPORTED, "Graphics API not supported.");
                    }

                    m_GraphicsApi = graphicsApi;
                    m_GotGraphicsApi = true;
                }

                return graphicsApi;
            }
        }

        /// <summary>
        /// Maps the API string to a DX version on first read; DX9EX counts as DX9 and DX10.1 as
        /// DX10. The console message appears only if GraphicsApi was read earlier and found OPENGL,
        /// since m_GraphicsApi is set there.
        /// </summary>
        public GRAPHICS_DX_VERSION GraphicsDXVersion
        {
            get
            {
                if (GRAPHICS_API.OPENGL == m_GraphicsApi)
                {
                    Console.WriteLine("What exactly do you think you are doing?");
                }

                GRAPHICS_DX_VERSION version;

                if (m_GotGraphicsDXVersion)
                {
                    version = m_dxVersion;
                }
                else
                {
                    FrameInfo frameInfo = GetFrameInfo();

                    if (frameInfo.ApiVersion.Equals("DX9EX"))
                    {
                        version = GRAPHICS_DX_VERSION.DX9;
                    }
                    else if (frameInfo.ApiVersion.Equals("DX9"))
                    {
                        version = GRAPHICS_DX_VERSION.DX9;
                    }
                    else if (frameInfo.ApiVersion.Equals("DX10"))
                    {
                        version = GRAPHICS_DX_VERSION.DX10;
                    }
                    else if (frameInfo.ApiVersion.Equals("DX10.1"))
                    {
                        version = GRAPHICS_DX_VERSION.DX10;
                    }
                    else if (frameInfo.ApiVersion.Equals("DX11"))
                    {
                        version = GRAPHICS_DX_VERSION.DX11;
                    }
                    else
                    {
                        throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.UNSUPPORTED, "Graphics API not supported.");
                    }

                    m_dxVersion = version;
                    m_GotGraphicsDXVersion = true;
                }

                return version;
            }
        }

        /// <summary>
        /// Maps the feature level string by prefix, with 0 counted as DX9, and caches the answer.
        /// </summary>
        public GRAPHICS_DX_VERSION GraphicsDXFeatureLevel
        {
            get
            {
                if (GRAPHICS_API.OPENGL == m_GraphicsApi)
                {
                    Console.WriteLine("What exactly do you think you are doing?");
                }

                GRAPHICS_DX_VERSION version;

                if (m_GotGraphicsDXFeatureLevel)
                {
                    version = m_dxFeatureLevel;
                }
                else
                {
                    FrameInfo frameInfo = GetFrameInfo();

                    if (frameInfo.FeatureLevel.StartsWith("DX11"))
                    {
                        version = GRAPHICS_DX_VERSION.DX11;
                    }
                    else if (frameInfo.FeatureLevel.StartsWith("DX10"))
                    {
                        version = GRAPHICS_DX_VERSION.DX10;
                    }
                    else if (frameInfo.FeatureLevel.StartsWith("DX9") || frameInfo.FeatureLevel.Equals("0"))
                    {
                        version = GRAPHICS_DX_VERSION.DX9;
                    }
                    else
                    {
                        throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.UNSUPPORTED, "Graphics API feature level not supported.");
                    }

                    m_dxFeatureLevel = version;
                    m_GotGraphicsDXFeatureLevel = true;
                }

                return version;
            }
        }

        /// <summary>
        /// Always reports OGLES1_1.
        /// </summary>
        public GRAPHICS_OGL_VERSION GraphicsOGLVersion
        {
            get
            {
                return GRAPHICS_OGL_VERSION.OGLES1_1;
            }
        }

        /// <summary>
        /// True only with a remote manager that reports a supported device.
        /// </summary>
        public bool IsSupportedDevice()
        {
            return (m_remoteFileManager != null && m_remoteFileManager.IsSupportedDevice());
        }

        /// <summary>
        /// Remote system info, or a default struct without a remote manager.
        /// </summary>
        public GT_SYSTEM_INFO GetSystemInfo()
        {
            if (m_remoteFileManager != null)
            {
                return m_remoteFileManager.GetSystemInfo();
            }
            return new GT_SYSTEM_INFO();
        }


        /// <summary>
        /// Asks a sample state made by the current officer, so a capture must have set the officer.
        /// </summary>
        public bool HasShaders()
        {
            State sampleState = LiaisonsBase.MisterOfficer.SudoMakeMeAState(ID.Zero);
            return sampleState.HasShaders();
        }

        /// <summary>
        /// Asks a sample state from the current officer, like HasShaders.
        /// </summary>
        public bool CanSaveTextureAsDirectDrawSurface()
        {
            State myState = LiaisonsBase.MisterOfficer.SudoMakeMeAState(ID.Zero);
            return myState.CanSaveTextureAsDirectDrawSurface();
        }

        /// <summary>
        /// Performance mode is on when the shared probe is enabled. InitializationComplete then
        /// prints frame statistics.
        /// </summary>
        public bool PerformanceMode()
        {
            return m_memPerf.Enabled;
        }

        /// <summary>
        /// Remote device info, or a default struct without a remote manager.
        /// </summary>
        public GT_DEVICE_CONFIG GetDeviceInfo()
        {
            if (m_remoteFileManager != null)
            {
                return m_remoteFileManager.GetDeviceInfo();
            }
            return new GT_DEVICE_CONFIG();
        }

        /// <summary>
        /// Remote version info, or a default struct without a remote manager.
        /// </summary>
        public GT_VERSION_INFO GetVersionInfo()
        {
            if (m_remoteFileManager != null)
            {
                return m_remoteFileManager.GetVersionInfo();
            }
            return new GT_VERSION_INFO();
        }

        /// <summary>
        /// Returns the capture's system information. The fields are cleared first. When the capture
        /// has a system info data block, it is fetched and this call blocks until
        /// CaptureFileSystemInfoCallback signals. GetDataBlocks throws before initialization.
        /// </summary>
        public Database.Liaisons.CaptureFileSystemInfo GetCaptureFileInfo()
        {
            m_cfsi.CaptureDate = "";
            m_cfsi.SystemInfo = "";

            if (ID.Zero != m_captureFileSystemInfoDataBlockId)
            {
                List<ID> ids = new List<ID>();
                ids.Add(m_captureFileSystemInfoDataBlockId);

                MrsCutie.GetDataBlocks(ids, CaptureFileSystemInfoCallback);
                m_captureFileInfoMRE.WaitOne();
            }

            return m_cfsi;
        }

        /// <summary>
        /// Converts the first received block and releases the waiting GetCaptureFileInfo. An empty
        /// list leaves the cleared fields.
        /// </summary>
        public void CaptureFileSystemInfoCallback(List<DataBlock> dataBlock)
        {
            if (dataBlock.Count > 0)
            {
                DataBlock firstDataBlock = dataBlock[0];
                m_cfsi = firstDataBlock.MyLiaison.ConvertToCaptureFileSystemInfo();
            }
            m_captureFileInfoMRE.Set();
        }

        #region Multipass Data Collector
        // The multipass data collector gathers metric values in the background over several passes for ergs
        // and for regions, for both the original and the modified version.

        // Number of passes for erg metrics.
        public int mmMaximumErgSamples
        {
            // Passes per version for erg metrics; 1 when multipass is off.
            get
            {
                if (!m_mmMultipassEnabled)
                {
                    return 1;
                }

                return m_mmMaximumErgSamples;
            }
            set
            {
                m_mmMaximumErgSamples = value;
            }
        }

        public int mmMaximumRegionSamples
        {
            // Passes per version for each region grouping; 1 when multipass is off.
            get
            {
                if (!m_mmMultipassEnabled)
                {
                    return 1;
                }

                return m_mmMaximumRegionSamples;
            }
            set
            {
                m_mmMaximumRegionSamples = value;
            }
        }

        // Use this parameter if you want to disable multipass data collection for things like deterministic startup (data collection
        // spread out across several passes is not perfectly consistent on every machine and operating system).
        public bool mmMultipassEnabled
        {
            get
            {
                return m_mmMultipassEnabled;
            }

            // Changing the setting restarts the pass counts for both versions and wakes the metric
            // thread.
            set
            {
                m_mmMultipassEnabled = value;

                ImADirtyDirtyMistress(VERSION.ORIGINAL, true, true);
                ImADirtyDirtyMistress(VERSION.MODIFIED, true, true);
            }
        }

        /// <summary>
        /// How many sets of metric values to store.
        /// </summary>
        public int m_mmSamplesToStore = 8;

        /// <summary>
        /// Default pass limits, which GEN5 devices lower to 4 when a capture is opened.
        /// </summary>
        private int m_mmMaximumErgSamples = 12;
        private int m_mmMaximumRegionSamples = 12;

        private bool m_mmMultipassEnabled = true;

        #region Metric Subscription

        /// <summary>
        /// This method allows you to subscribe to a fixed set of erg metric values until further notice.
        /// If you are no longer interested in calling back with the metrics, use the UnSubscribeToMyErgMetricNotifications
        /// method.
        /// </summary>
        /// <param name="metricIds">
        /// the erg metric ids to send to you back when they are updated
        /// </param>
        /// <param name="version">
        /// If the metrics are to be from original data or modified.
        /// </param>
        /// <param name="callback">
        /// Call back when metrics are available for you.
        /// </param>
        public void SubscribeToErgMetricNotifications(List<ID> metricIds, MetricNotification callback, VERSION version)
        {
            // Registers the callback and adds the metrics to the set the multipass thread plays
            // back for ergs, then wakes that thread.
            if (null == metricIds || null == callback)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR,
                    "Must initialize a subscription with metrics and a callback.");
            }

            MetricSubscription subscription = new MetricSubscription(metricIds, callback, version, true);

            SubscribeToMetricNotificationsCommon(subscription, metricIds, m_mmSubscribedErgMetrics);
        }

        /// <summary>
        /// This method allows you to subscribe to a fixed set of region metric values until further notice.
        /// If you are no longer interested in calling back with the metrics, use the UnSubscribeToMyRegionMetricNotifications
        /// method.
        /// </summary>
        /// <param name="metricIds">
        /// the region metric ids to send to you back when they are updated
        /// </param>
        /// <param name="version">
        /// If the metrics are to be from original data or modified.
        /// </param>
        /// <param name="callback">
        /// Call back when metrics are available for you.
        /// </param>
        public void SubscribeToRegionMetricNotifications(List<ID> metricIds, MetricNotification callback, VERSION version)
        {
            // Registers the callback and adds the metrics to the set played back for region
            // groupings, then wakes the metric thread.
            if (null == metricIds || null == callback)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, 
                    "Must initialize a subscription with metrics and a callback.");
            }

            MetricSubscription subscription = new MetricSubscription(metricIds, callback, version, false);

            SubscribeToMetricNotificationsCommon(subscription, metricIds, m_mmSubscribedRegionMetrics);
        }

        /// <summary>
        /// This method allows you to unsubscribe to erg metric values.
        /// </summary>
        /// <param name="callback">
        /// The callback delegate you no longer require notification on
        /// </param>
        /// <param name="version">
        /// The VERSION you no longer require metrics on.   
        /// </param>
        public void UnSubscribeToMyErgMetricNotifications(MetricNotification callback, VERSION version)
        {
            // Marks every matching erg subscription for removal. ServiceSubscriptions drops marked
            // ones on its next pass.
            lock (m_mmMetricSubscriptions)
            {
                foreach(MetricSubscription subscription in m_mmMetricSubscriptions)
                {
                    subscription.OnTrial(callback, version, true);
                }
            }
        }

        /// <summary>
        /// This method allows you to unsubscribe to region metric values.
        /// </summary>
        /// <param name="callback">
        /// The callback delegate you no longer require notification on
        /// </param>
        /// <param name="version">
        /// The VERSION you no longer require metrics on.   
        /// </param>
        public void UnSubscribeToMyRegionMetricNotifications(MetricNotification callback, VERSION version)
        {
            // Marks every matching region subscription for removal, to be dropped on the next
            // service pass.
            lock (m_mmMetricSubscriptions)
            {
                foreach (MetricSubscription subscription in m_mmMetricSubscriptions)
                {
                    subscription.OnTrial(callback, version, false);
                }
            }
        }

        /// <summary>
        /// This method cancels metric subscription for erg and region subscribers.
        /// </summary>
        public void UnSubscribeToAllMetricNotifications()
        {
            // Marks all subscriptions. The MetricInfoUser setter calls this whenever the selection
            // changes.
            lock (m_mmMetricSubscriptions)
            {
                foreach (MetricSubscription subscription in m_mmMetricSubscriptions)
                {
                    subscription.FoundGuilty();
                }
            }
        }

        /// <summary>
        /// One subscriber's callback, with the version and element kind it wants. The last sync
        /// counter value seen decides whether a notification is due, and a removal mark, once set,
        /// is never cleared.
        /// </summary>
        public class MetricSubscription
        {
            private List<ID> m_metricIds;
            private MetricNotification m_notification;
            private VERSION m_version;
            private bool m_ergSubscription;

            private bool m_deathrow;

            private int m_lastSyncVersion;

            public MetricSubscription(List<ID> metricIds, MetricNotification callback, VERSION version, bool ergSubscription)
            {
                m_metricIds = metricIds;
                m_notification = callback;
                m_version = version;
                m_ergSubscription = ergSubscription;
            }

            /// <summary>
            /// Marks this subscription when callback, version and kind all match. An already marked
            /// one stays marked.
            /// </summary>
            public void OnTrial(MetricNotification callback, VERSION version, bool ergSubscription)
            {
                if (!m_deathrow)
                {
                    m_deathrow = ((version == m_version) && (callback == m_notification) && (ergSubscription == m_ergSubscription));
                }
            }

            public bool OnDeathRow
            {
                get
                {
                    return m_deathrow;
                }
            }

            public void FoundGuilty()
            {
                m_deathrow = true;
            }

            public int SyncVersion
            {
                get
                {
                    return m_lastSyncVersion;
                }
                set
                {
                    m_lastSyncVersion = value;
                }
            }

            public bool IsErgSubscription
            {
                get
                {
                    return m_ergSubscription;
                }
            }

            /// <summary>
            /// Notifies once per change of the shared sync counter for its version. A new
            /// subscription starts at 0 while the counters start at 1, so its first check always
            /// notifies.
            /// </summary>
            public void DoNotificationIfNecessary(int[] syncVersion)
            {
                int syncVersionV = syncVersion[(int)m_version];

                if (SyncVersion != syncVersionV)
                {
                    m_notification(m_version);
                    SyncVersion = syncVersionV;
                }
            }
        }

        #endregion

        #region Multipass Clear / Getter


        /// <summary>
        /// This method allows you to clear the erg metric cache.
        /// </summary>
        public void ClearErgMetricCache(VERSION version)
        {
            // Drops the erg cache and its queued results for the version and restarts only the erg
            // pass counts.
            ResetErgMetricCacheData(version);
            ImADirtyDirtyMistress(version, true, false);
        }

        /// <summary>
        /// This method allows you to clear the region metric cache.
        /// </summary>
        public void ClearRegionMetricCache(VERSION version)
        {
            // Drops the region cache for the version and restarts only the region pass counts.
            ResetRegionMetricCacheData(version);
            ImADirtyDirtyMistress(version, false, true);
        }

        /// <summary>
        /// Get the amount of work to do outstanding yet.  This is equal to the requested data collection passes minus
        /// the passes already done for this set of data.
        /// </summary>
        /// <returns> The amount of work still outstanding.</returns>
        public int GetMetricWorkRemaining()
        {
            // Adds up, over both versions, the passes still missing for ergs and regions, each
            // clamped at 0. The erg terms subtract completed passes; the region terms subtract the
            // number of region queries issued.
            int ergPassesPerVersion;
            int regionPassesPerVersion;

            lock (m_userSelectedMetrics)
            {
                ergPassesPerVersion = GetErgPassesPerVersion();
                regionPassesPerVersion = GetRegionPassesPerVersion();

                int remainingOriginalErgs = ergPassesPerVersion - m_mmCountOriginalErgSamplesCompleted;
                if (remainingOriginalErgs < 0)
                {
                    remainingOriginalErgs = 0;
                }

                int remainingModifiedErgs = ergPassesPerVersion - m_mmCountModifiedErgSamplesCompleted;
                if (remainingModifiedErgs < 0)
                {
                    remainingModifiedErgs = 0;
                }

                int remainingOriginalRegions = regionPassesPerVersion - m_mmCountOriginalRegionSamples;
                if (remainingOriginalRegions < 0)
                {
                    remainingOriginalRegions = 0;
                }

                int remainingModifiedRegions = regionPassesPerVersion - m_mmCountModifiedRegionSamples;
                if (remainingModifiedRegions < 0)
                {
                    remainingModifiedRegions = 0;
                }

                int totalRemainingQueries = remainingOriginalErgs + remainingModifiedErgs + remainingOriginalRegions + remainingModifiedRegions;

                return totalRemainingQueries;
            }
        }

        /// <summary>
        /// Get the total amount of work required.  This is twice the number of metric queries for each of ergs and
        /// regions.
        /// </summary>
        /// <returns> metric Query count for ergs and regions, each with both original and modified.</returns>
        public int GetMetricWorkRequired()
        {
            // Twice the per-version work, once per version: with 12 erg passes, 12 region passes
            // and 3 region groupings, 2 × (12 + 36) = 96.
            int ergPassesPerVersion;
            int regionPassesPerVersion;

            lock (m_userSelectedMetrics)
            {
                ergPassesPerVersion = GetErgPassesPerVersion();
                regionPassesPerVersion = GetRegionPassesPerVersion();

                int totalQueries = 2 * (ergPassesPerVersion + regionPassesPerVersion);

                return totalQueries;
            }
        }

        private int GetErgPassesPerVersion()
        {
            lock (m_userSelectedMetrics)
            {
                int ergPassesPerVersion = mmMaximumErgSamples;

                return ergPassesPerVersion;
            }
        }

        /// <summary>
        /// Region work per version is one query per grouping per pass, and 0 until
        /// DetermineRegionGroupings has run.
        /// </summary>
        private int GetRegionPassesPerVersion()
        {
            lock (m_userSelectedMetrics)
            {
                if (null == m_mmRegionGroupings)
                {
                    return 0;
                }

                int regionQueriesNeeded = mmMaximumRegionSamples * m_mmRegionGroupings.Count;

                return regionQueriesNeeded;
            }
        }

        /// <summary>
        /// Enqueues the subscription, then adds each new metric ID while keeping the subscribed
        /// list sorted. IDs already present are not added twice.
        /// </summary>
        private void SubscribeToMetricNotificationsCommon(MetricSubscription subscription, List<ID> metricIds, List<ID> subscribedMetrics)
        {
            lock (m_mmMetricSubscriptions)
            {
                m_mmMetricSubscriptions.Enqueue(subscription);
            }

            lock (subscribedMetrics)
            {
                foreach (ID metricId in metricIds)
                {
                    int index = subscribedMetrics.IndexOf(metricId);
                    if (index < 0)
                    {
                        subscribedMetrics.Add(metricId);
                        subscribedMetrics.Sort();
                    }
                }
            }

            // Wakes the metric thread so that new metrics start collecting without waiting for a
            // reply.
            m_mmSomethingChanged.Set();
        }

        #endregion

        #region Multipass Data Collector Implementation

        /// <summary>
        /// Subscriptions in rotation order. ServiceSubscriptions cycles through the queue and drops
        /// marked entries. The queue object is its own lock.
        /// </summary>
        private Queue<MetricSubscription> m_mmMetricSubscriptions = new Queue<MetricSubscription>();

        /// <summary>
        /// Union of all metrics subscribed for ergs. The multipass thread plays back this list,
        /// locking it while it builds a query.
        /// </summary>
        private List<ID> m_mmSubscribedErgMetrics = new List<ID>();
        /// <summary>
        /// Union of all metrics subscribed for regions, played back per region grouping.
        /// </summary>
        private List<ID> m_mmSubscribedRegionMetrics = new List<ID>();

        /// <summary>
        /// This tells our metric thread to wake up and see if it needs to issue new queries.
        /// </summary>
        private AutoResetEvent m_mmSomethingChanged = new AutoResetEvent(false);

        /// <summary>
        /// This tells our metric thread to wake up and notify subscribers of the metrics
        /// which have just been updated.
        /// </summary>
        private AutoResetEvent m_mmWeGotSomeNewMetrics = new AutoResetEvent(false);

        /// <summary>
        /// Rotating selector for DoSomeMetricQuerying. Its low two bits pick the query kind, and it
        /// starts at -1 so the first pick is 0.
        /// </summary>
        private int m_mmCurrentQueryType = -1;


        private int[] m_mmCurrentVersionErgs = { 1, 1 }; // differs from a new subscription's version so the first notification always happens
        private int[] m_mmCurrentVersionRegions = { 1, 1 }; 

        // Queries issued
        private int m_mmCountOriginalErgSamples;
        /// <summary>
        /// Issued erg queries for the modified version; issued counters are compared against the
        /// pass limits.
        /// </summary>
        private int m_mmCountModifiedErgSamples;
        private int m_mmCountOriginalRegionSamples;
        private int m_mmCountModifiedRegionSamples;

        // Queries completed
        private int m_mmCountOriginalErgSamplesCompleted;
        /// <summary>
        /// Completed erg passes for the modified version; only playback replies raise completed
        /// counters.
        /// </summary>
        private int m_mmCountModifiedErgSamplesCompleted;
        private int m_mmCountOriginalRegionSamplesCompleted;
        private int m_mmCountModifiedRegionSamplesCompleted;


        /// <summary>
        /// Groups of region IDs that are queried together, plus the render target regions as the last group.
        /// </summary>
        private List<List<ID>> m_mmRegionGroupings;

        /// <summary>
        /// This thread monitors requests for erg and region metrics periodically and issues new queries to the DataSourceManager
        /// until the number of samples per erg and region for both modified and original playback is reached.
        /// </summary>
        private void MetricGatheringThread()
        {
            // Computes the region groupings once, then loops: pause 25 ms unless shutdown, issue
            // at most one query, and sleep until new metrics arrive, something changes or shutdown
            // is signalled. Replies set m_mmWeGotSomeNewMetrics, so each reply leads to the next
            // query until every pass limit is reached and only changes wake the thread.
            WaitHandle[] watchSets = new WaitHandle[3];

            watchSets[0] = m_threadShouldDie;
            watchSets[1] = m_mmWeGotSomeNewMetrics;
            watchSets[2] = m_mmSomethingChanged;

            long freq, total;
            m_memPerf.Start(out freq, out total);
            DetermineRegionGroupings();
            m_memPerf.SnapShot("MetricGathering - DetermineRegionGroupings", ref freq, ref total);

            while (true)
            {
                // We need to yield briefly between metric updates
                if (m_threadShouldDie.WaitOne(s_mmMillisecondsMinimumTimeBetweenMetricUpdates, false))
                {
                    return;
                }

                m_memPerf.SnapShot("MetricGathering - WaitOne", ref freq, ref total);
                DoSomeMetricQuerying();
                m_memPerf.SnapShot("MetricGathering - DoSomeMetricQuerying", ref freq, ref total);

                int waitResult = WaitHandle.WaitAny(watchSets);

                m_memPerf.SnapShot("MetricGathering - WaitAny", ref freq, ref total);

                // Index 0 is m_threadShouldDie, so shutdown ends the loop.
                if (waitResult == 0)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Gives every live subscription one chance to be notified. A sentinel enqueued at the end
        /// marks where this pass stops; live subscriptions go back in behind it and marked ones are
        /// dropped. The callback runs outside the queue lock, so a subscriber may subscribe again
        /// from inside it, and such additions land after the sentinel and wait for the next pass.
        /// </summary>
        private void ServiceSubscriptions()
        {
            MetricSubscription sentinel = null;

            lock (m_mmMetricSubscriptions)
            {
                if (0 == m_mmMetricSubscriptions.Count)
                {
                    return;
                }

                // The sentinel marks the end of one pass over the queue
                sentinel = new MetricSubscription(null, null, VERSION.ORIGINAL, true);
               

                m_mmMetricSubscriptions.Enqueue(sentinel);
            }

            while (true)
            {
                MetricSubscription subscription;
                lock (m_mmMetricSubscriptions)
                {
                    subscription = m_mmMetricSubscriptions.Dequeue();
                    if (subscription == sentinel)
                    {
                        break;
                    }

                    // Marked subscriptions are simply not enqueued again, which removes them.
                    if (subscription.OnDeathRow)
                    {
                        continue;
                    }

                    // Still subscribed, so put it back in the queue
                    m_mmMetricSubscriptions.Enqueue(subscription);
                }

                if (subscription.IsErgSubscription)
                {
                    subscription.DoNotificationIfNecessary(m_mmCurrentVersionErgs);
                }
                else
                {
                    subscription.DoNotificationIfNecessary(m_mmCurrentVersionRegions);
                }
            }
        }

        /// <summary>
        /// Tries the four query kinds in rotation and stops after the first that issues a query, so
        /// each call issues at most one. The low two bits of the selector choose: 0 original ergs,
        /// 1 modified ergs, 2 original regions, 3 modified regions. Example: if the last call
        /// stopped at 1 and modified ergs are finished, the next call tries 2 first. Four failed
        /// tries mean nothing is left to do.
        /// </summary>
        private void DoSomeMetricQuerying()
        {
            int count = 0;
            while (count < 4)
            {
                m_mmCurrentQueryType++;

                if ((m_mmCurrentQueryType & 0x2) == 0)
                {
                    if ((m_mmCurrentQueryType & 0x1) == 0)
                    {
                        if (AttemptToHandleErgQuery(ref m_mmCountOriginalErgSamples, VERSION.ORIGINAL))
                        {
                            break;
                        }
                    }
                    else
                    {
                        if (AttemptToHandleErgQuery(ref m_mmCountModifiedErgSamples, VERSION.MODIFIED))
                        {
                            break;
                        }
                    }
                }
                else
                {
                    if ((m_mmCurrentQueryType & 0x1) == 0)
                    {
                        if (AttemptToHandleRegionQuery(ref m_mmCountOriginalRegionSamples, VERSION.ORIGINAL))
                        {
                            break;
                        }
                    }
                    else
                    {
                        if (AttemptToHandleRegionQuery(ref m_mmCountModifiedRegionSamples, VERSION.MODIFIED))
                        {
                            break;
                        }
                    }
                }
                count++;
            }
        }

        /// <summary>
        /// Issues one forced erg playback of the subscribed erg metrics over the whole frame, with
        /// the version's current overrides, unless the pass limit is reached or nothing is
        /// subscribed. Returns true only when a query was issued, after counting it.
        /// </summary>
        private bool AttemptToHandleErgQuery(ref int count, VERSION version)
        {
            lock (m_userSelectedMetrics)
            {
                if (count >= mmMaximumErgSamples)
                {
                    return false;
                }

                if (m_mmSubscribedErgMetrics.Count > 0)
                {
                    
                    lock (m_mmSubscribedErgMetrics)
                    {
                        GatherErgMetrics(GetErgIds(), GetOverrideFlags(version), m_mmSubscribedErgMetrics, GotMetricsThatNeedNoSpecialAttention, version, true);
                    }
                    Interlocked.Increment(ref count);
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Region passes walk the groupings in turn, with the group chosen by remainder: with 3
        /// groupings and a count of 7, the query covers group 1. The limit is the pass limit times
        /// the number of groupings, so each group gets the same number of passes.
        /// </summary>
        private bool AttemptToHandleRegionQuery(ref int count, VERSION version)
        {
            lock (m_userSelectedMetrics)
            {
                if (null != m_mmRegionGroupings)
                {
                    if (count >= mmMaximumRegionSamples * m_mmRegionGroupings.Count)
                    {
                        return false;
                    }

                    if (m_mmSubscribedRegionMetrics.Count > 0)
                    {
                        int groupIndex = count % m_mmRegionGroupings.Count;
                        List<ID> regionIds = m_mmRegionGroupings[groupIndex];

                        lock (m_mmSubscribedRegionMetrics)
                        {
                            ForcePlaybackOfRegionMetrics(regionIds, m_mmSubscribedRegionMetrics, GotMetricsThatNeedNoSpecialAttention, version);
                        }

                        Interlocked.Increment(ref count);
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// This callback is called when we get new metrics from a background query.  Nothing needs to be done here,
        /// since the received metrics are already collated and subscribers notified elsewhere.
        /// </summary>
        /// <param name="metricValueSet"></param>
        private void GotMetricsThatNeedNoSpecialAttention(MetricValueSet metricValueSet)
        {
        }

        /// <summary>
        /// Restarts multipass counting for the chosen kinds of one version, issued and completed
        /// counts alike, and wakes the metric thread. Any version other than ORIGINAL resets the
        /// modified counters.
        /// </summary>
        private void ImADirtyDirtyMistress(VERSION version, bool dirtyErgs, bool dirtyRegions)
        {
            if (version == VERSION.ORIGINAL)
            {
                if (dirtyErgs)
                {
                    m_mmCountOriginalErgSamples = 0;
                    m_mmCountOriginalErgSamplesCompleted = 0;
                }
                if (dirtyRegions)
                {
                    m_mmCountOriginalRegionSamples = 0;
                    m_mmCountOriginalRegionSamplesCompleted = 0;
                }
            }
            else
            {
                if (dirtyErgs)
                {
                    m_mmCountModifiedErgSamples = 0;
                    m_mmCountModifiedErgSamplesCompleted = 0;
                }
                if (dirtyRegions)
                {
                    m_mmCountModifiedRegionSamples = 0;
                    m_mmCountModifiedRegionSamplesCompleted = 0;
                }
            }
            m_mmSomethingChanged.Set();
        }

        /// <summary>
        /// Groups normal regions by nesting depth, so each group is queried together. Regions are
        /// taken from largest to smallest, and each is placed one level below the deepest group
        /// holding a region whose erg ID range contains it, searching from the deepest level up.
        /// Example: F covers ergs 1 to 100, R1 1 to 50, R2 51 to 100, R3 1 to 20. F forms group 0,
        /// R1 and R2 go to group 1, and R3 to group 2 under R1.
        /// </summary>
        private void DetermineRegionGroupings()
        {
            m_mmRegionGroupings = new List<List<ID>>();

            Region[] regions = m_normalRegions.ToArray();
            Array.Sort(regions, new SortRegionsBySize());
            List<List<Region>> regionsPerSize = new List<List<Region>>();

            // Put our widest or biggest region first since that's what we sorted on
            regionsPerSize.Add(new List<Region>(1));
            // The largest region, last after the ascending sort, starts group 0 on its own.
            regionsPerSize[0].Add(regions[regions.Length - 1]);

            for (int i = regions.Length - 2; i >= 0; i--)
            {
                Region ri = regions[i];
                int regionsCount = regionsPerSize.Count;
                bool bPlaced = false;
                while (!bPlaced)
                {
                    int j = regionsCount - 1;
                    
                    foreach (Region rj in regionsPerSize[j])
                    {
                        // Containment is judged on unsigned erg ID values, which relies on IDs
                        // increasing in capture order.
                        if ((uint)ri.ErgStart >= (uint)rj.ErgStart && (uint)ri.ErgEnd <= (uint)rj.ErgEnd)
                        {
                            if (regionsCount > regionsPerSize.Count)
                            {
                                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR,
                                    "Region groupings got confused.");
                            }

                            // A region contained in a member of the deepest group opens a new,
                            // deeper group.
                            if (regionsCount == regionsPerSize.Count)
                            {
                                regionsPerSize.Add(new List<Region>());
                            }

                            regionsPerSize[regionsCount].Add(ri);
                            bPlaced = true;

                            break;
                        }
                    }

                    regionsCount--;
                }
            }

            SortByID sbid = new SortByID();

            foreach (List<Region> regionsList in regionsPerSize)
            {
                List<ID> regionIds = new List<ID>(regionsList.Count);
                foreach (Region region in regionsList)
                {
                    regionIds.Add(region.Id);
                }

                // Each group is ordered by the first erg of its regions through SortByID.
                regionIds.Sort(sbid);

                m_mmRegionGroupings.Add(regionIds);
            }

            // Called after InitializationComplete has set m_initialized, which
            // GetRenderTargetRegions requires.
            List<Region> renderTargetRegions = GetRenderTargetRegions();

            // add the render target regions as the last entry
            List<ID> rtRegionIds = new List<ID>(renderTargetRegions.Count);
            foreach (Region region in renderTargetRegions)
            {
                rtRegionIds.Add(region.Id);
            }
            m_mmRegionGroupings.Add(rtRegionIds);
        }

        #endregion

        #endregion

        /// <summary>
        /// This function returns a MetricsResult for all ergs which is tagged using the version enumeration.
        /// </summary>
        /// <param name="metricIds"></param>
        /// <param name="callback"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        public MetricsResult GetAllErgMetrics(List<ID> metricIds, MetricCallback callback, VERSION version)
        {
            // All ergs of the frame, served from the cache without forcing playback.
            return GetErgMetrics(GetErgIds(), metricIds, callback, version, false);
        }

        /// <summary>
        /// This function returns a MetricsResult which is tagged using the version enumeration.
        /// </summary>
        /// <param name="ergIds"></param>
        /// <param name="metricIds"></param>
        /// <param name="callback"></param>
        /// <param name="version"></param>
        /// <param name="forcePlayback"></param>
        /// <returns></returns>
        public MetricsResult GetErgMetrics(List<ID> ergIds, List<ID> metricIds, MetricCallback callback, VERSION version, bool forcePlayback)
        {
            // Null metric lists are refused. Otherwise the current override flags of the whole
            // frame go with the request, whichever ergs are asked for.
            if (null == metricIds)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.INVALID_PARAMETER, "Invalid to request null metrics.");
            }

            MetricsResult res = GatherErgMetrics(ergIds, GetOverrideFlags(version), metricIds, callback, version, forcePlayback);

            return res;
        }

        /// <summary>
        /// Null metric lists are refused. forcePlayback picks between a new playback and serving
        /// from the region cache.
        /// </summary>
        public MetricsResult GetRegionMetrics(List<ID> regionIds, List<ID> metricIds, MetricCallback callback, VERSION version, bool forcePlayback)
        {
            if (null == metricIds)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.INVALID_PARAMETER, "Invalid to request null metrics.");
            }

            MetricsResult res;

            if(forcePlayback)
            {
                res = ForcePlaybackOfRegionMetrics(regionIds, metricIds, callback, version);
            }
            else
            {
                res = GatherRegionMetrics(regionIds, metricIds, callback, version);
            }

            return res;
        }

        #region Playback implementations

        /// <summary>
        /// Copies cached erg values into a request. For ORIGINAL the cache must exist, or the copy
        /// throws; for MODIFIED a missing cache reports incomplete instead.
        /// </summary>
        internal bool FillUpThoseErgMetricsPlease(MetricValueSet mvs)
        {
            bool complete = true;

            if (mvs.Version == VERSION.ORIGINAL)
            {
                lock (m_originalErgMvsLock)
                {
                    FillUpErgMvsFromSourceMvs(mvs, m_originalErgMetricValueSet);
                }
            }
            else
            {
                lock (m_modifiedErgMvsLock)
                {
                    if (m_modifiedErgMetricValueSet == null)
                    {
                        complete = false;
                    }
                    else
                    {
                        FillUpErgMvsFromSourceMvs(mvs, m_modifiedErgMetricValueSet);
                    }
                }
            }
            return complete;
        }

        /// <summary>
        /// Fills region values only when every requested region has been retrieved for the version.
        /// Otherwise it reports incomplete without copying anything, and any other version throws.
        /// </summary>
        internal bool FillUpThoseRegionMetricsPlease(MetricValueSet mvs)
        {
            bool complete = true;

            if (mvs.Version == VERSION.ORIGINAL)
            {
                lock (m_originalRegionMvsLock)
                {
                    List<ID> listOfRetrievedRegionIds = GetListFromHashSet(mvs.IDs, m_originalRegionPlaybackMetricsRetrieved, false);

                    if (listOfRetrievedRegionIds.Count == mvs.IDs.Count)
                    {
                        FillUpRegionMvsFromSourceMvs(mvs, m_originalRegionMetricValueSet);
                    }
                    else
                    {
                        complete = false;
                    }
                }
            }
            else if (mvs.Version == VERSION.MODIFIED)
            {
                lock (m_modifiedRegionMvsLock)
                {
                    List<ID> listOfRetrievedRegionIds = GetListFromHashSet(mvs.IDs, m_modifiedRegionPlaybackMetricsRetrieved, false);

                    if (listOfRetrievedRegionIds.Count == mvs.IDs.Count)
                    {
                        FillUpRegionMvsFromSourceMvs(mvs, m_modifiedRegionMetricValueSet);
                    }
                    else
                    {
                        complete = false;
                    }
                }
            }
            else
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_ERROR_FRAMEDB, MANAGED_RETURN.SYSTEM_ERROR, "Solvers should not end up here.");
            }

            return complete;
        }

        #endregion

        /// <summary>
        /// Drops a version's erg cache and its queued results. Dropped results are no longer
        /// completed from this queue. Other versions have nothing to reset.
        /// </summary>
        internal void ResetErgMetricCacheData(VERSION version)
        {
            switch (version)
            {
                case VERSION.ORIGINAL:
                    lock (m_originalErgMvsLock)
                    {
                        m_originalErgMetricValueSet = null;
                        m_queuedErgRequestedOriginalMetricResults.Clear();
                    }
                    break;
                case VERSION.MODIFIED:
                    lock (m_modifiedErgMvsLock)
                    {
                        m_modifiedErgMetricValueSet = null;
                        m_queuedErgRequestedModifiedMetricResults.Clear();
                    }
                    break;
                default:
                    // Versions other than the above have no cached data
                    break;
            }
        }

        /// <summary>
        /// Replaces a version's region cache with an empty set over all regions and all metrics,
        /// and forgets which regions were retrieved and which results were queued. m_metricIds must
        /// be set before the first call.
        /// </summary>
        internal void ResetRegionMetricCacheData(VERSION version)
        {
            if (version == VERSION.ORIGINAL)
            {
                lock (m_originalRegionMvsLock)
                {
                    m_originalRegionPlaybackMetricsRetrieved.Clear();
                    m_originalRegionMetricValueSet = new MetricValueSet(GetRegionIds(REGION_TYPE.ALL), m_metricIds, VERSION.ORIGINAL);
                    m_queuedRegionRequestedOriginalMetricResults.Clear();
                }
            }
            else if (version == VERSION.MODIFIED)
            {
                lock (m_modifiedRegionMvsLock)
                {
                    m_modifiedRegionPlaybackMetricsRetrieved.Clear();
                    m_modifiedRegionMetricValueSet = new MetricValueSet(GetRegionIds(REGION_TYPE.ALL), m_metricIds, VERSION.MODIFIED);
                    m_queuedRegionRequestedModifiedMetricResults.Clear();
                }
            }
        }
    }
}
