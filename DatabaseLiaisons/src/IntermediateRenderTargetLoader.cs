/*
 * Replays a capture to rebuild intermediate render targets for a set of erg/render-target-view
 * pairs and passes each one to a caller's callback as a bitmap. PlaybackToGenerateRenderTargets
 * stores the request, creates one empty data block per wanted target and starts
 * GetModifiedRenderTargets. RenderTargetLoaderDatablocksReceived then converts each block as it
 * arrives, and RenderTargetLoaderPlaybackComplete sends a final empty callback and destroys the
 * received blocks. All three share the stored request, the index maps and the ready callback under
 * m_lock. A request whose ErgRT_Flags is null reuses the settings of the last request that had
 * flags.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using DBCommon;
using Database.Elements;
using GT;
using Database.IO;

namespace Database.Liaisons
{
    public abstract class IntermediateRenderTargetLoader : Loader
    {
        IntermediateRenderTargetLoaderCallback m_renderTargetLoadCompleteCallback;
        /// <summary>
        /// Non-null while a request is in flight, and only one request can hold it at a time.
        /// PlaybackToGenerateRenderTargets polls it outside the lock while waiting, which is why it
        /// is volatile.
        /// </summary>
        volatile RenderTargetReadyCallback m_renderTargetReadyCallback = null;
        protected VERSION m_version;
        /// <summary>
        /// Settings of the last request that carried ErgRT_Flags. Its lists are copies, so the
        /// caller may change its own lists afterwards.
        /// </summary>
        RenderTargetRequest m_RenderTargetRequestInfo;
        /// <summary>
        /// Ids of the original render-target data blocks that may be requested; asking for any
        /// other id throws.
        /// </summary>
        protected HashSet<ID> m_DataBlockIdOfRTID = new HashSet<ID>();
        /// <summary>
        /// Subtype and initial buffer size of each original block, used to create an empty block of
        /// the same kind for playback to fill.
        /// </summary>
        protected Dictionary<ID /*dataBlockId*/, ushort> m_dbSubType = new Dictionary<ID, ushort>();
        protected Dictionary<ID /*dataBlockId*/, uint> m_dbInitializationBufferSize = new Dictionary<ID, uint>();
        protected Dictionary<ID /*RT ID*/, Elements.Resource> m_ResourceOfRTID = new Dictionary<ID, Elements.Resource>();

        /// <summary>
        /// Ids of received blocks, in arrival order, waiting to be destroyed by
        /// RenderTargetLoaderPlaybackComplete.
        /// </summary>
        Queue<ID> m_clonesToClean = new System.Collections.Generic.Queue<ID>();
        /// <summary>
        /// Maps each newly created block id to its slot in the stored request. Entries are removed
        /// on arrival, so unknown or repeated blocks are ignored.
        /// </summary>
        Dictionary<ID, int> m_dataBlockIdToIndexIntoRequesteds = new Dictionary<ID, int>();
        /// <summary>
        /// Maps an (erg, view) pair to its slot in the stored request, so a later request listing
        /// any subset of the pairs finds the right slot.
        /// </summary>
        Dictionary<ErgRTPair, int> m_ergIdRtIdToIndexIntoRequesteds = new Dictionary<ErgRTPair, int>();
        /// <summary>
        /// Records, for each created block, whether it is delivered scaled; it is read when the
        /// block arrives.
        /// </summary>
        Dictionary<ID, bool> m_dataBlockIdToIndexIntoScaled = new Dictionary<ID, bool>();

        /// <summary>
        /// Only checks that the two lists have the same length and throws on a mismatch; neither
        /// list is kept here.
        /// </summary>
        public IntermediateRenderTargetLoader(
            List<ID> RTIds, List<Elements.Resource> RTResources, VERSION version,
            IntermediateRenderTargetLoaderCallback loadCompleteCallback
        ) : base(0) {
            m_renderTargetLoadCompleteCallback = loadCompleteCallback;
            m_version = version;
            if (RTIds.Count != RTResources.Count) {
                throw new ManagedException(MANAGED_ERROR_CLASS.DB_RENDER_TARGETS, MANAGED_RETURN.INVALID_INPUT_OBJECT, "Invalid params - mismatched RTId & RTResource lists");
            }
        }

        /// <summary>
        /// Ends the current request. When asked, it sends the callback a terminal call with zero
        /// ids and a null bitmap, then clears the callback so a new request can start.
        /// </summary>
        private void ResetRenderTargetCallback(bool bMakeTheCall) {
            if (null != m_renderTargetReadyCallback) {
                if (bMakeTheCall) {
                    m_renderTargetReadyCallback(this, 0, 0, 0, null, null, false);
                }
                m_renderTargetReadyCallback = null;
            }
        }

        /// <summary>
        /// Cancels the running operation unless it belongs to currentTimestamp, so repeating the
        /// same request id leaves it running; -1 cancels any request whose id is not -1. If the
        /// operation is already cancelled, only the pending callback is flushed.
        /// </summary>
        public void CancelPlayback(long currentTimestamp){
            lock (m_lock) {
                if (null != m_currentOperation) {
                    if (Cancelled) // Already cancelled, but probably need to flush callback
                    {
                        ResetRenderTargetCallback(true);
                        ResetCurrentOperation();
                    }
                    else if (currentTimestamp != m_RenderTargetRequestInfo.requestID)
                    {
                        m_currentOperation.Cancel();
                        ResetRenderTargetCallback(true);
                        ResetCurrentOperation();
                    }
                }
            }
        }

        public void PlaybackToGenerateRenderTargets(RenderTargetRequest renderTargetRequestInfo, RenderTargetReadyCallback renderTargetReadyCallback)
        {
            bool reloadIfNeeded = false;
            int waitCount = 0;
            // The loop runs until one pass has either started playback or given up waiting for the
            // previous request to end.
            while (!reloadIfNeeded)
            {
                if (m_renderTargetReadyCallback != null)
                {
                    // Another request still owns the callback, so it is cancelled and polled every
                    // 100 ms.
                    CancelPlayback(-1);
                    Thread.Sleep(100);

                    // waitCount reaches 1001 on the 1002nd pass, so after about 100 seconds the
                    // loop ends without starting this request.
                    if (waitCount++ > 1000)
                    {
                        reloadIfNeeded = true;
                        waitCount = 0;
                    }
                }
                else
                {
                    lock (m_lock)
                    {
                        // The callback may have been set between the unlocked check and taking the
                        // lock; continue releases the lock and waits again.
                        if (m_renderTargetReadyCallback != null) { continue; }
                        reloadIfNeeded = true;

                        List<ID> DataBlockIds = new List<ID>(renderTargetRequestInfo.RT_IDs.Count);
                        m_renderTargetReadyCallback = renderTargetReadyCallback;

                        // A request with flags replaces the stored one. Any different running
                        // request is cancelled, and the lists are deep-copied so later follow-up
                        // requests can index them.
                        if (renderTargetRequestInfo.ErgRT_Flags != null)
                        {
                            CancelPlayback(renderTargetRequestInfo.requestID);
                            m_RenderTargetRequestInfo.RT_IDs = new List<ID>(renderTargetRequestInfo.RT_IDs);
                            m_RenderTargetRequestInfo.RT_View_IDs = new List<ID>(renderTargetRequestInfo.RT_View_IDs);
                            m_RenderTargetRequestInfo.DepthStencil_IDs = new List<ID>(renderTargetRequestInfo.DepthStencil_IDs);
                            m_RenderTargetRequestInfo.renderTargetType = renderTargetRequestInfo.renderTargetType;
                            m_RenderTargetRequestInfo.Erg_IDs = new List<ID>(renderTargetRequestInfo.Erg_IDs);
                            m_RenderTargetRequestInfo.ErgRT_Flags = new List<bool>(renderTargetRequestInfo.ErgRT_Flags);
                            m_RenderTargetRequestInfo.ScaledSizeX = renderTargetRequestInfo.ScaledSizeX;
                            m_RenderTargetRequestInfo.ScaledSizeY = renderTargetRequestInfo.ScaledSizeY;
                            m_RenderTargetRequestInfo.Grayscale = renderTargetRequestInfo.Grayscale;
                            m_RenderTargetRequestInfo.requestID = renderTargetRequestInfo.requestID;

                            m_dataBlockIdToIndexIntoRequesteds.Clear();
                            m_ergIdRtIdToIndexIntoRequesteds.Clear();

                            // Erg_IDs and RT_View_IDs must be the same length; slot i pairs their
                            // i-th entries.
                            for (int i = 0; i < m_RenderTargetRequestInfo.Erg_IDs.Count; ++i)
                            {
                                ID erg_ID = m_RenderTargetRequestInfo.Erg_IDs[i];
                                ID rt_ID = m_RenderTargetRequestInfo.RT_View_IDs[i];
                                ErgRTPair ergRTPair = new ErgRTPair((uint)erg_ID, (uint)rt_ID);
                                m_ergIdRtIdToIndexIntoRequesteds[ergRTPair] = i;
                            }
                        }

                        m_RenderTargetRequestInfo.requestSubID = renderTargetRequestInfo.requestSubID;

                        // A follow-up request without flags. If every stored flag is already
                        // false, there is nothing scaled left to fetch, so the callback gets its
                        // terminal call and the method returns.
                        if (renderTargetRequestInfo.ErgRT_Flags == null)
                        {
                            bool allFalse = true;
                            foreach (bool flag in m_RenderTargetRequestInfo.ErgRT_Flags)
                            {
                                if (flag)
                                {
                                    allFalse = false;
                                    break;
                                }
                            }
                            if (allFalse)
                            {
                                ResetRenderTargetCallback(true);
                                break;  // leave the while loop
                            }
                        }

                        for (int i = 0; i < renderTargetRequestInfo.Erg_IDs.Count; ++i)
                        {
                            ID erg_ID = renderTargetRequestInfo.Erg_IDs[i];
                            ID rt_ID = renderTargetRequestInfo.RT_View_IDs[i];
                            ErgRTPair ergRTPair = new ErgRTPair((uint)erg_ID, (uint)rt_ID);
                            // The dictionary indexer throws if the pair was not part of the stored
                            // request.
                            int index = m_ergIdRtIdToIndexIntoRequesteds[ergRTPair];

                            ID RTdataBlockId = m_RenderTargetRequestInfo.RT_IDs[index];
                            if (!m_DataBlockIdOfRTID.Contains(RTdataBlockId))
                            {
                                throw new ManagedException(MANAGED_ERROR_CLASS.DB_RENDER_TARGETS, MANAGED_RETURN.KEY_NOT_FOUND, "Could not find datablock to correspond with render target ID");
                            }

                            if (renderTargetRequestInfo.ErgRT_Flags == null)
                            {
                                m_RenderTargetRequestInfo.ErgRT_Flags[index] = false;
                            }

                            ushort dbSubType = m_dbSubType[RTdataBlockId];
                            uint initializationBufferSize = m_dbInitializationBufferSize[RTdataBlockId];
                            // Playback writes into a fresh block of the original's subtype and
                            // size, so the original block is not overwritten.
                            DataBlock rtDataBlock = FrameDB.MrsCutie.CreateNewDataBlock(dbSubType, initializationBufferSize, false);

                            m_dataBlockIdToIndexIntoRequesteds.Add(rtDataBlock.Id, index);
                            m_dataBlockIdToIndexIntoScaled.Add(rtDataBlock.Id, m_RenderTargetRequestInfo.ErgRT_Flags[index]);
                            DataBlockIds.Add(rtDataBlock.Id);
                        }

                        if (renderTargetRequestInfo.ErgRT_Flags != null)
                        {
                            m_currentOperation = FrameDB.MrsCutie.GetModifiedRenderTargets(m_RenderTargetRequestInfo, DataBlockIds, m_version,
                                RenderTargetLoaderPlaybackComplete, RenderTargetLoaderDatablocksReceived);
                        }
                        else
                        {
                            // The follow-up keeps the stored settings but uses the caller's id
                            // lists, and all flags are false.
                            RenderTargetRequest request = m_RenderTargetRequestInfo;
                            request.RT_IDs = renderTargetRequestInfo.RT_IDs;
                            request.RT_View_IDs = renderTargetRequestInfo.RT_View_IDs;
                            request.DepthStencil_IDs = renderTargetRequestInfo.DepthStencil_IDs;
                            request.Erg_IDs = renderTargetRequestInfo.Erg_IDs;
                            request.ErgRT_Flags = new List<bool>(renderTargetRequestInfo.Erg_IDs.Count);

                            foreach (ID id in renderTargetRequestInfo.Erg_IDs)
                            {
                                request.ErgRT_Flags.Add(false);
                            }

                            m_currentOperation = FrameDB.MrsCutie.GetModifiedRenderTargets(request, DataBlockIds, m_version, RenderTargetLoaderPlaybackComplete, RenderTargetLoaderDatablocksReceived);
                        }
                    }
                }
            }
        }

		/// <summary>
		/// Forwards completion to the callback given at construction.
		/// </summary>
		protected override void HandleAnnounceCompletion()
		{
            m_renderTargetLoadCompleteCallback(this);
		}

        /// <summary>
        /// Runs when playback ends. It sends the terminal callback only if the operation was not
        /// cancelled; a cancelled one was already flushed by CancelPlayback.
        /// </summary>
        private void RenderTargetLoaderPlaybackComplete(List<DataBlock> dataBlocks)
        {
            List<ID> clonesToCleanNow = new List<ID>();

            lock (m_lock){
                if (null != m_currentOperation)
                {
                    if (!m_currentOperation.IsCancelled())
                    {
                        ResetRenderTargetCallback(true);
                    }
                    else
                    {
                        ResetRenderTargetCallback(false);
                    }
                    ResetCurrentOperation();
                }
                else
                {
                    ResetRenderTargetCallback(false);
                }

                // Ids are compared as ordered values: with a queue of 5, 7, 9 and a last block id
                // of 7, blocks 5 and 7 are destroyed and 9 stays queued. dataBlocks must not be
                // empty while the queue has entries.
                while (m_clonesToClean.Count > 0)
                {
                    if (m_clonesToClean.Peek() <= dataBlocks[dataBlocks.Count - 1].Id)
                    {
                        ID newId = m_clonesToClean.Dequeue();
                        clonesToCleanNow.Add(newId);
                        continue;
                    }
                    break;
                }
            }

            // these cannot be acquired while holding the loader lock
            // also, this is a memory-leak work-around
            foreach (ID id in clonesToCleanNow)
            {
                FrameDB.MrsCutie.DestroyCreatedDataBlock(id, true);
            }
        }

        /// <summary>
        /// Called once per finished block during playback. It converts the block to a bitmap and
        /// hands it to the ready callback.
        /// </summary>
        private void RenderTargetLoaderDatablocksReceived(List<DataBlock> dataBlocks)
        {
            if (dataBlocks.Count != 1)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.DB_RENDER_TARGETS, MANAGED_RETURN.INVALID_INPUT_OBJECT, "Incremental Arrival notifications should only include one item.");
            }

            DataBlock rtDataBlock = dataBlocks[0];
            if (rtDataBlock == null)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.DB_RENDER_TARGETS, MANAGED_RETURN.INVALID_INPUT_OBJECT, "Incremental Arrival notification data block should not be null.");
            }

            ID RTdataBlockId = 0;
            ID erg_ID = 0;
            ID rt_ID = 0;
            SurfaceBitmap surfaceBitmap = null;
            string dimensions = null;
            bool scaled = false;
            RenderTargetReadyCallback callback = null;

            lock (m_lock)
            {
                int index;
                bool success = m_dataBlockIdToIndexIntoRequesteds.TryGetValue(rtDataBlock.Id, out index);
                if (success)
                {
                    m_dataBlockIdToIndexIntoRequesteds.Remove(rtDataBlock.Id);

                    RTdataBlockId = m_RenderTargetRequestInfo.RT_IDs[index];
                    rt_ID = m_RenderTargetRequestInfo.RT_View_IDs[index];
                    erg_ID = m_RenderTargetRequestInfo.Erg_IDs[index];

                    Elements.Resource textureResource;
                    if (!m_ResourceOfRTID.TryGetValue(RTdataBlockId, out textureResource) || null == textureResource)
                    {
                        throw new ManagedException(MANAGED_ERROR_CLASS.DB_RENDER_TARGETS, MANAGED_RETURN.KEY_NOT_FOUND, "LoadRTCallback unable to find RTId");
                    }

                    scaled = m_dataBlockIdToIndexIntoScaled[rtDataBlock.Id];
                    m_dataBlockIdToIndexIntoRequesteds.Remove(rtDataBlock.Id);

                    bool depth = (RENDER_TARGET_TYPE.DEPTH == m_RenderTargetRequestInfo.renderTargetType);
                    // A scaled block is converted with grayscale turned off for overdraw and given
                    // the requested display size. An unscaled block is converted as is and
                    // released with AllDone straight away.
                    if (scaled)
                    {
                        bool useGrayscale = m_RenderTargetRequestInfo.Grayscale;
                        if (RENDER_TARGET_TYPE.OVERDRAW == m_RenderTargetRequestInfo.renderTargetType)
                            useGrayscale = false;

                        surfaceBitmap = rtDataBlock.MyLiaison.ConvertToBitmap(textureResource.MyLiaison, useGrayscale, depth);
                        surfaceBitmap.OverrideDimensions(m_RenderTargetRequestInfo.ScaledSizeX, m_RenderTargetRequestInfo.ScaledSizeY);
                    }
                    else
                    {
                        surfaceBitmap = rtDataBlock.MyLiaison.ConvertToBitmap(textureResource.MyLiaison, m_RenderTargetRequestInfo.Grayscale, depth);
                        FrameDB.MrsCutie.AllDone(new List<ID>() { rtDataBlock.Id });
                    }

                    // Builds a string such as "256x128x1" from dimensions 256, 128 and 1.
                    int[] surfaceDimensions = textureResource.MyLiaison.GetSurfaceDimensions();
                    dimensions = string.Format("{0}", surfaceDimensions[0]);
                    for (int i = 1; i < surfaceDimensions.Length; ++i)
                    {
                        dimensions += string.Format("x{0}", surfaceDimensions[i]);
                    }

                    // The callback is copied under the lock and called after it is released, so
                    // the callback does not run while m_lock is held.
                    if (null != m_renderTargetReadyCallback)
                    {
                        callback = m_renderTargetReadyCallback;
                    }

                    // Queued so that RenderTargetLoaderPlaybackComplete destroys the block once
                    // playback has passed its id.
                    m_clonesToClean.Enqueue(rtDataBlock.Id);
                }
            }

            if (callback != null)
            {
                callback(this, RTdataBlockId, rt_ID, erg_ID, surfaceBitmap, dimensions, scaled);
            }
        }

        /// <summary>
        /// Dictionary key for an (erg, view) pair. Default struct equality compares both fields, so
        /// pairs with equal values match.
        /// </summary>
        struct ErgRTPair
        {
            uint m_erg;
            uint m_rt;

            public ErgRTPair(uint e, uint r)
            {
                m_erg = e;
                m_rt = r;
            }

            public uint rt {
                get { return m_rt; }
            }

            public uint erg {
                get { return m_erg; }
            }
        }
    }
};
