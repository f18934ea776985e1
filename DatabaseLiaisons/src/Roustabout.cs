/*
 * Collects, while it is being constructed, the render target views, depth-stencil buffer and
 * viewport that apply to a list of desired ergs, and then plays back those targets on request as
 * SurfaceBitmaps. The constructor queries FrameDB.MrsCutie in a fixed order: frame summary, ergs
 * with state and their state blocks, then bindings taken from the first desired erg that has a
 * state block, or else from replaying SET_RENDER_TARGET log entries. Asynchronous FrameDB calls
 * are made blocking by waiting on the shared m_resetEvent, which each callback sets. Each public
 * Get...Buffer method combines override flags, builds a RenderTargetRequest, waits for the
 * modified render targets, converts the returned data blocks, hands their ids to Cleanup and
 * returns a hash of the request. Subclasses supply API-specific flag handling, data block ids and
 * cleanup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Drawing;
using DBCommon;
using Database.Elements;
using Database.IO;
using GT;

namespace Database.Liaisons
{
    /// <summary>
    /// A Roustabout is concerned with rendering/modifying render targets.
    /// GetColorBuffers, GetDepthBuffer, GetStencilBuffer and GetOverdrawBuffer are what perform playbacks.
    /// </summary>
    public abstract class Roustabout
    {
        // Erg ids from which the viz requests were made; these ERG(s) are associated with ErgsWithState
        protected List<ID> m_desiredErgIDs;
        /// <summary>
        /// Position of the first desired erg in the frame's full erg list, found in
        /// GetFrameSummary; GetCombinedOverrideFlags uses it as the offset that lines displayFlags
        /// up with per-erg override flags, so with a value of 5, displayFlags[0] is merged into
        /// flags[5].
        /// </summary>
        protected int m_frameIndexOfFirstErgInRT;

        
        /// <summary>
        /// Number of ergs in the whole frame, set by GetFrameSummary.
        /// </summary>
        protected int m_totalErgsInFrame;        

        // Depth-stencil ID associated with render target(s)
        protected ID m_depthStencilBufferID;
        /// <summary>
        /// Set by GotDepthStencilResource; the depth and stencil conversions read it to interpret
        /// returned data, so it must be set before either is requested.
        /// </summary>
        protected Elements.Resource m_depthStencilBufferResource;

        // Render target resources associated with the render target(s)
        protected List<Elements.Resource> m_renderTargetResources;
        /// <summary>
        /// Set at the end of ResourcesCallback to the same list object as m_renderTargetResources,
        /// not a copy, and exposed through RenderTargetViewResources.
        /// </summary>
        private List<Elements.Resource> m_renderTargetViewResources;

        /// <summary>
        /// These four lists are parallel: ResourcesCallback appends one entry to each for every
        /// data-backed render target, so index i in each describes the same erg and target pair.
        /// </summary>
        protected List<ID> m_ergIdList;             // Erg ids from which the viz requests were made
        protected List<ID> m_renderTargetIdList;    // Render target resources ids (id to data block) associated with the erg ids
        protected List<ID> m_depthStencilIdList;    // Depth-stencil ids associated (currently all of these are only one element) with render target(s)
        protected List<bool> m_ergRTFlagList;       // Flags that determine how to interpret erg-render target pair
        // 1:the render target has been modified by the erg so we should use post-erg data
        // 0:we're calling IASetRenderTargets() and the shown render target hasn't been modified by the erg yet so we should use pre-erg data

        // these are the Render Target VIEWS
        protected List<ID> m_renderTargetViewIdList;    // ALL va.colorrt0 - va.colorrt7

        /// <summary>
        /// Ids of ergs that have state, in the order GetErgsWithState returned them;
        /// ProcessStateBlocks pairs them by index with the state blocks.
        /// </summary>
        protected List<ID> m_ergIdsWithState;
        /// <summary>
        /// Taken from the chosen state block; its Width and Height set the scaled size of depth and
        /// stencil requests and their conversion.
        /// </summary>
        protected Viewport m_viewport;
        protected bool m_bInit;
        
        /// <summary>
        /// Parallel lists for depth and stencil playback, created empty here; GetDepthBufferUtil
        /// and GetStencilBufferUtil put them in the request, using the render target list as the
        /// view list too.
        /// </summary>
        protected List<ID> m_dsRenderTargetIdList       = new List<ID>();
        protected List<bool> m_dsErgRTFlagList          = new List<bool>();
        protected List<ID> m_dsDepthStencilIdList       = new List<ID>();
        protected List<ID> m_dsErgIdList                = new List<ID>();

        /// <summary>
        /// Shared event that turns FrameDB callbacks into blocking calls: each request is followed
        /// by WaitOne and its callback calls Set. As it resets automatically, one Set releases one
        /// wait, so requests that use it run one at a time.
        /// </summary>
        protected AutoResetEvent m_resetEvent = new AutoResetEvent(false);

        /// <summary>
        /// Filled by ProcessStateBlocks; Dictionary.Add throws if the same erg id is added twice.
        /// </summary>
        protected Dictionary<ID, StateBlock> m_ergIdToStateBlock = new Dictionary<ID, StateBlock>();

        /// <summary>
        /// Keyed by data block id and read by CloneDataBlocks; an id missing from either dictionary
        /// makes the lookup there throw KeyNotFoundException.
        /// </summary>
        protected Dictionary<ID, ushort> m_dbSubType = new Dictionary<ID, ushort>();
        protected Dictionary<ID, uint> m_dbInitializationBufferSize = new Dictionary<ID, uint>();
        /// <summary>
        /// Lock taken by CloneDataBlocks while it reads the two data block dictionaries.
        /// </summary>
        protected object m_dictionaryLock = new object();

        /// <summary>
        /// Each subclass reports this; this class does not read it.
        /// </summary>
        public abstract bool StencillingSupported
        {
            get;
        }

        /// <summary>
        /// Called by the color and overdraw paths on the combined flag list before the request is
        /// built; that same list object becomes PlaybackOverrides, so edits made here reach the
        /// request.
        /// </summary>
        protected abstract
            void HandleGraphicsApiSpecifics(List<uint> flags);
        
        /// <summary>
        /// Called by the depth and stencil paths before the m_ds lists are read into the request,
        /// so changes it makes to those lists are sent.
        /// </summary>
        protected abstract
            void HandleDepthStencilSpecifics(List<uint> flags);

        /// <summary>
        /// Given the request's RT_IDs, returns the data block ids passed with the request to
        /// GetModifiedRenderTargets; the other three id getters follow the same pattern.
        /// </summary>
        protected abstract
            List<ID> GetColorBufferIds(List<ID> renderTargetIdList);

        protected abstract
            List<ID> GetOverdrawBufferIds(List<ID> renderTargetIdList);

        protected abstract
            List<ID> GetDepthBufferIds(List<ID> renderTargetIdList);
        
        protected abstract
            List<ID> GetStencilBufferIds(List<ID> renderTargetIdList);

        /// <summary>
        /// Receives the ids of data blocks that a conversion has finished with.
        /// </summary>
        protected abstract
            void Cleanup(List<ID> elementsToReclaim);

        /// <summary>
        /// Invoked from GotDepthStencilResource after m_depthStencilBufferResource is set and
        /// before the waiting constructor resumes.
        /// </summary>
        protected abstract
            void ProcessDepthStencilResource();

        /// <summary>
        /// Invoked at the end of ResourcesCallback, after render targets without data backing have
        /// been removed and before the event is set.
        /// </summary>
        protected abstract
            void HandleZeroColorBuffers();

        /// <summary>
        /// Initialize runs inside the base constructor, so all blocking queries happen during
        /// construction and the abstract ProcessDepthStencilResource and HandleZeroColorBuffers run
        /// before a derived constructor's body has run.
        /// </summary>
        protected Roustabout(List<ID> desiredErgIDs)
        {
            // ergBlock is the erg for which we want to replicate the state and draw its render target
            m_desiredErgIDs = desiredErgIDs;
            this.Initialize();
        }

        /// <summary>
        /// The order matters: GetFrameSummary needs m_desiredErgIDs[0], and m_ergIdsWithState must
        /// be built before ProcessStateBlocks indexes into it.
        /// </summary>
        private void Initialize()
        {
            // Reads m_desiredErgIDs[0], so an empty desired list throws here.
            GetFrameSummary();

            List<Erg> ergsWithState = FrameDB.MrsCutie.GetErgsWithState();

            m_ergIdsWithState = new List<ID>(ergsWithState.Count);
            foreach (Erg erg in ergsWithState)
            {
                m_ergIdsWithState.Add(erg.Id);
            }

            {
                // State blocks are taken to be in the same order as the ergs with state, since
                // ProcessStateBlocks pairs them by index.
                List<StateBlock> stateBlocks = FrameDB.MrsCutie.GetStateBlocks();
                ProcessStateBlocks(stateBlocks);
            }
        }

        /// <summary>
        /// Pairs the i-th state block with the i-th erg id with state, so ergs [A, B] and blocks
        /// [s0, s1] give A to s0 and B to s1; then GetStateBlockStuff picks the bindings.
        /// </summary>
        protected void ProcessStateBlocks(List<StateBlock> stateBlocks)
        {
            for (int i = 0; i < stateBlocks.Count; i++)
            {
                ID ergId = m_ergIdsWithState[i];
                StateBlock stateBlock = stateBlocks[i];

                m_ergIdToStateBlock.Add(ergId, stateBlock);
            }

            GetStateBlockStuff();
        }
        
        /// <summary>
        /// Chooses where bindings come from: the state block of the first desired erg, in list
        /// order, that has one, or else a replay of the log before the first desired erg. It then
        /// fetches the depth-stencil resource and the render target view resources, blocking on
        /// each.
        /// </summary>
        protected void GetStateBlockStuff()
        {
            StateBlock stateBlock = null;
            foreach (ID id1 in m_desiredErgIDs)
            {
                // TryGetValue sets stateBlock to null on a miss, so after the loop it is non-null
                // only when a hit ended the loop.
                if (m_ergIdToStateBlock.TryGetValue(id1, out stateBlock))
                {
                    break;
                }
            }

            if (stateBlock != null) // this ergID stateblock exists for the add call for the erg having a StateBlock
            {
                m_renderTargetViewIdList = stateBlock.MyLiaison.GetRenderTargetIds();
                
                ID depthStencilBufferId = stateBlock.MyLiaison.GetDepthStencilBufferId();
                m_depthStencilBufferID = depthStencilBufferId;

                m_viewport = stateBlock.MyLiaison.GetViewport();
            }

            else if (m_desiredErgIDs.Count > 0)
            {
                //
                // this bit of code essentially grabs the render target and depthStencil that were bound before
                // erg in the viewed range corresponding to the user's erg selection.
                //
                FindSetRenderTargetCalls(m_desiredErgIDs[0], out m_renderTargetViewIdList, out m_depthStencilBufferID);
            }

            // An id of zero means no depth-stencil is bound, so no fetch is made and
            // m_depthStencilBufferResource stays unset.
            if (m_depthStencilBufferID != (ID)0)
            {
                List<ID> ids = new List<ID>();
                ids.Add(m_depthStencilBufferID);
                // GotDepthStencilResource sets m_resetEvent, which releases the wait on the next
                // line.
                FrameDB.MrsCutie.GetResources(ids, GotDepthStencilResource);
                m_resetEvent.WaitOne();
            }

            if (m_renderTargetViewIdList != null && m_renderTargetViewIdList.Count > 0)
            {
                // A copy is passed because ResourcesCallback removes entries from
                // m_renderTargetViewIdList, and the list given to GetResources should not change
                // underneath it.
                FrameDB.MrsCutie.GetResources(new List<ID>(m_renderTargetViewIdList), this.ResourcesCallback);
                m_resetEvent.WaitOne();
            }
        }  // GetStateBlockStuff

        /// <summary>
        /// Rebuilds bindings by fetching the ids of all log entries, keeping those before
        /// upToThisErg, fetching those entries and applying each SET_RENDER_TARGET in log order, so
        /// a later call can overwrite an earlier binding. It then drops a depth-stencil with no
        /// resource element and zero render target ids.
        /// </summary>
        private void FindSetRenderTargetCalls(ID upToThisErg, out List<ID> renderTargets, out ID depthStencil)
        {
            // Results if no SET_RENDER_TARGET call is found: no render targets and no
            // depth-stencil.
            renderTargets = null;
            depthStencil = (ID)0;

            //
            // grab all erg apilogentries/followers up until and including upToThisErg
            //
            List<ID> apiLogEntries = new List<ID>();
            // Stores the id list and releases the WaitOne that follows the request.
            IDsCallback OnIdsReceived = 
                (List<ID> ids) =>
                {
                    apiLogEntries = ids;
                    m_resetEvent.Set();
                };

            FrameDB.MrsCutie.GetLogEntriesIDList(OnIdsReceived);
            m_resetEvent.WaitOne();
            // BinarySearch relies on the ids coming sorted in ascending order.
            int logEntryIndex = apiLogEntries.BinarySearch(upToThisErg);
            // Removes from the found index to the end, the erg itself included; ids [10, 20, 30,
            // 40] with upToThisErg 30 at index 2 leave [10, 20].
            apiLogEntries.RemoveRange(logEntryIndex, apiLogEntries.Count - logEntryIndex);

            // and retrieve them
            List<Elements.LogEntry> logEntries = new List<Elements.LogEntry>();
            LogEntriesCallback OnLogEntriesReceived =
                (List<Elements.LogEntry> entries) =>
                {
                    logEntries = entries;
                    m_resetEvent.Set();
                };

            FrameDB.MrsCutie.GetLogEntries(apiLogEntries, OnLogEntriesReceived);
            m_resetEvent.WaitOne();

            //
            // if there's a SET_RENDER_TARGET call, extract render targets in bound set and depthstencil
            //
            foreach (Elements.LogEntry logEntry in logEntries)
            {
                if (logEntry.MyLiaison.GetCallSubType() == CALL_SUB_TYPE.SET_RENDER_TARGET)
                {
                    // renderTargets and depthStencil are passed by ref, so each call updates the
                    // bindings built so far.
                    logEntry.MyLiaison.UpdateRenderTargetsBindings(logEntry, ref renderTargets, ref depthStencil);
                }
            }

            //
            // verify depthstencil resource is valid
            //
            if (depthStencil != (ID)0)
            {
                // If no resource element exists for the id, the depth-stencil is treated as
                // unbound, so GetStateBlockStuff skips the fetch.
                Elements.Resource resource = FrameDB.MrsCutie.GetResourceElementByIdButNotNecessarilyTheContents(depthStencil);
                if (resource == null) depthStencil = (ID)0;

            }

            //
            // clean up render target bindings
            //
            if (renderTargets != null)
            {
                // Drops unbound slots, so the list holds only bound targets and NumColorBuffers
                // counts only those.
                renderTargets.RemoveAll( id => (id.value == 0) );
            }
        }

        /// <summary>
        /// Uses BinarySearch, so the frame's erg ids must be in ascending order; with ids [3, 7, 9]
        /// and a first desired erg of 7, the index is 1 and the total is 3.
        /// </summary>
        private void GetFrameSummary()
        {
            List<ID> ids = FrameDB.MrsCutie.GetErgs().Select(erg => erg.Id).ToList();
            m_frameIndexOfFirstErgInRT = ids.BinarySearch(m_desiredErgIDs[0]);
            m_totalErgsInFrame = ids.Count;
        }


        private void GotDepthStencilResource(List<Elements.Resource> depthBufferResources)
        {
            // Only one id was requested, so the first returned resource is the depth-stencil.
            m_depthStencilBufferResource = depthBufferResources[0];   
            ProcessDepthStencilResource();          
            m_resetEvent.Set();
        }

        // Handles return data / resource info from playback engine for colors, executes inherited
        // executes inherited defined methods which cannot be defined in here.
        private void ResourcesCallback(List<Elements.Resource> renderTargetResources)
        {
            // Works on a copy so that removals below leave the argument list, which the loop
            // walks, untouched.
            m_renderTargetResources = new List<Elements.Resource>(renderTargetResources);
            
            // Every kept target is tagged with the last desired erg id.
            ID ergId = m_desiredErgIDs[m_desiredErgIDs.Count - 1];

            // The parallel lists are rebuilt from scratch each time this callback runs.
            m_renderTargetIdList                = new List<ID>();
            m_ergRTFlagList                     = new List<bool>();
            m_depthStencilIdList                = new List<ID>();
            m_ergIdList                         = new List<ID>();
            
            for (int i = 0; i < renderTargetResources.Count; i++)
            {
                List<ID> resourceDataDependencies = renderTargetResources[i].MyLiaison.GetDataDependencies();
                if (resourceDataDependencies.Count > 0)
                {
                    // The first data dependency is taken as the id of the render target behind
                    // this view.
                    ID datadependRTViewOrRatherRenderTargetId = resourceDataDependencies[0];

                    // A positive id means the target has data: it is recorded with flag false,
                    // meaning pre-erg data, and with the single depth-stencil id.
                    if (datadependRTViewOrRatherRenderTargetId.value > 0)
                    {
                        m_renderTargetIdList.Add(datadependRTViewOrRatherRenderTargetId);
                        m_ergRTFlagList.Add(false);
                        m_depthStencilIdList.Add(m_depthStencilBufferID);
                        m_ergIdList.Add(ergId);
                    }
                    else
                    {
                        // no data backing; either a dynamic/staging resource, or a view to one associated with a render target view
                        // if it's a render target view, we want to PLAY IT SAFE and avoid rendering it.
                        Elements.Resource returnedResource = renderTargetResources[i];
                        // The index is looked up in the shrinking copy because earlier removals
                        // shift positions; removing at the same index from both lists keeps
                        // resources and view ids aligned, so with [r0, r1, r2] and r1 removed, r2
                        // moves to index 1 in both.
                        int indexOfSpuriousRT = m_renderTargetResources.IndexOf(returnedResource);
                        m_renderTargetResources.RemoveAt(indexOfSpuriousRT);
                        m_renderTargetViewIdList.RemoveAt(indexOfSpuriousRT);
                    }
                }
                else
                {
                    // A resource with no data dependencies at all aborts the callback with this
                    // exception.
                    throw new ManagedException(MANAGED_ERROR_CLASS.SCRIPTING, MANAGED_RETURN.CANT_COMPLY, "Resource with no render target.");                    
                }
            }
            // Shares the list object, so RenderTargetViewResources shows the filtered resources.
            m_renderTargetViewResources = m_renderTargetResources;
            HandleZeroColorBuffers();  
            m_resetEvent.Set();
        }

        #region PublicMethods

        #region WrapperIDs

        /// <summary>
        /// Gets the id list for the render target resource.
        /// </summary>
        public List<ID> ColorBufferIds
        {
            // The view id list after filtering; it can be null when no bindings were found.
            get{return m_renderTargetViewIdList;}            
        }

        public ID DepthStencilBufferID
        {
            get{return m_depthStencilBufferID;}
        }

        public List<ID> ErgIds
        {
            get { return m_desiredErgIDs;}
        }
        #endregion WrapperIDs

        #region Resources

        /// <summary>
        /// Retrieves the render target resources
        /// </summary>
        public List<Elements.Resource> RenderTargetViewResources
        {
            get{return m_renderTargetViewResources;}
        }

        #endregion Resources

        #region Buffers

        #region Color

        /// <summary>
        /// The user must call this on demand to determine how many color buffers 'could' be drawn
        /// due to this object's targeted erg.
        /// </summary>
        /// <returns>The number of color buffers for the targeted erg.</returns>
        public uint NumColorBuffers
        {
            // Zero when no view list exists or FrameDB.MrsCutie.CanRetrieveRTs is false; otherwise
            // the count of view ids left after filtering.
            get
            {
                uint numColorBuffers = 0;
                if ((this.m_renderTargetViewIdList != null) && FrameDB.MrsCutie.CanRetrieveRTs)
                {
                    numColorBuffers = (uint) this.m_renderTargetViewIdList.Count;
                }

                return numColorBuffers;
            }
        }

        /// <summary>
        /// The user may call this multiple times on an instance. The user should call NumColorBuffers 
        /// to determine how many color buffers there are.
        /// </summary>
        /// <returns>When given a valid request, SurfaceBitmaps of each color buffer that was bound to the 
        /// graphics pipeline.</returns>
        public List<SurfaceBitmap> GetColorBuffers(VERSION version, uint[] displayFlags, out int requestHash)
        {          
            // A bufferFlags of 0 adds no bit to each erg's flags, and no clear bit is set.
            List<uint> combinedOverrideFlags = GetCombinedOverrideFlags(version, displayFlags, 0, false);
            return this.GetColorBuffersUtil( version, combinedOverrideFlags, out requestHash );
        }

        #endregion Color

        #region Depth

        /// <summary>
        /// The user may call this multiple times on an instance.
        /// </summary>
        /// <returns>When given a valid request, a SurfaceBitmap of the depth buffer that was bound to the 
        /// graphics pipeline.</returns>
        public SurfaceBitmap GetDepthBuffer(VERSION version, uint[] displayFlags, out int requestHash)
        {
            // Bit 4096 is ORed into every erg's flags; the stencil path uses the same value.
            List<uint> combinedOverrideFlags = GetCombinedOverrideFlags(version, displayFlags, 4096u, false);
            return this.GetDepthBufferUtil(version, combinedOverrideFlags, out requestHash);
        }
        #endregion Depth

        #region Stencil
        /// <summary>
        /// The user may call this multiple times on an instance.
        /// </summary>
        /// <returns>When given a valid request, a SurfaceBitmap of the stencil buffer that was bound to the 
        /// graphics pipeline.</returns>
        public SurfaceBitmap GetStencilBuffer(VERSION version, uint[] displayFlags, out int requestHash)
        {
            List<uint> combinedOverrideFlags = GetCombinedOverrideFlags(version, displayFlags, 4096u, false);
            return this.GetStencilBufferUtil(version, combinedOverrideFlags, out requestHash);
        }

        #endregion Stencil

        #region Overdraw
        public SurfaceBitmap GetOverdrawBuffer(VERSION version, uint[] displayFlags, out int requestHash)
        {          
            // Overdraw ORs 64 into every erg's flags and passes true, so bit 128 is also set on
            // the first erg's entry.
            List<uint> combinedOverrideFlags = GetCombinedOverrideFlags(version, displayFlags, 64u, true);
            // don't want the simple shader flag in this case since calling function wants overdraw RT results... we manually debug shader (by hacking shader bytecode) on the regular RT itself in this case
            combinedOverrideFlags = UndoSimpleShaderFlag(combinedOverrideFlags);
            return this.GetOverdrawBufferUtil(version, combinedOverrideFlags, out requestHash);
        }

        /// <summary>
        /// Clears bit 16 in every entry of the list in place and returns the same list object.
        /// </summary>
        private static List<uint> UndoSimpleShaderFlag(List<uint> flags)
        {
            for (int i = 0; i < flags.Count; i++)
            {
                flags[i] = flags[i] & ~16u;
            }
            return flags;
        }

        #endregion Overdraw

        #region Utilities

        // takes the array of 0s and 1s and puts 1s in correct index plus the global 'other 
        protected List<uint> GetCombinedOverrideFlags(VERSION version, uint[] displayFlags, uint bufferFlags, bool clearBeforeFirstErgInRT) 
        {
            List<uint> flags = FrameDB.MrsCutie.GetOverrideFlags(version);
            
            if (displayFlags != null)
            {
                for (int i = 0; i < displayFlags.Length; i++)
                {
                    flags[i + this.m_frameIndexOfFirstErgInRT] = flags[i + this.m_frameIndexOfFirstErgInRT] | displayFlags[i];                    
                }
            }

            for (int i = 0; i < flags.Count; i++)
            {
                flags[i] = flags[i] | bufferFlags;
            }
            if (clearBeforeFirstErgInRT) { flags[this.m_frameIndexOfFirstErgInRT] = flags[this.m_frameIndexOfFirstErgInRT] | 128u; }
            
            return flags;
        }

        /// <summary>
        /// Feeds the version, the target type, each id list and the override flags into a
        /// StreamingHash in fixed order, so requests with equal contents give equal hashes;
        /// Grayscale, ErgRT_Flags and the scaled size are not included.
        /// </summary>
        private static int GeneratePlaybackRequestHash(RenderTargetRequest request, VERSION version)
        {
            StreamingHash hash = new StreamingHash();
            hash.AddData((int)version);
            hash.AddData((int)request.renderTargetType);

            foreach (ID id in request.Erg_IDs)
            {
                hash.AddData((int)id.value);
            }
            foreach (ID id in request.RT_IDs)
            {
                hash.AddData((int)id.value);
            }
            foreach (ID id in request.RT_View_IDs)
            {
                hash.AddData((int)id.value);
            }
            foreach (ID id in request.DepthStencil_IDs)
            {
                hash.AddData((int)id.value);
            }
            foreach (uint flag in request.PlaybackOverrides)
            {
                hash.AddData((int)flag);
            }
            int returnValue = hash.GetCurrentHash();
            return returnValue;
        }

        /// <summary>
        /// Empty callback passed as the last argument of GetModifiedRenderTargets; whatever data
        /// blocks it receives are ignored.
        /// </summary>
        protected void IgnoreMe(List<DataBlock> dataBlocks)
        {
        }

        /// Creates a new data block with the same sub type and initialization buffer size for each given id.
        protected List<ID> CloneDataBlocks(List<ID> dataBlockIdList)
        {
            lock (this.m_dictionaryLock)
            {
                if (dataBlockIdList == null)
                    return null;


                List<ID> clonedDataBlocksIds = new List<ID>();

                foreach (ID id in dataBlockIdList)
                {
                    ushort subType = this.m_dbSubType[id];
                    uint initBufferSize = this.m_dbInitializationBufferSize[id];
                    DataBlock db = FrameDB.MrsCutie.CreateNewDataBlock(subType, initBufferSize, false);

                    clonedDataBlocksIds.Add(db.Id);
                }
                return clonedDataBlocksIds;
            }
        }

        /// <summary>
        /// The flag list is adjusted by the subclass first, then sent with the parallel lists built
        /// in ResourcesCallback. The wait uses a local event rather than m_resetEvent, and the hash
        /// is taken from the request as it was sent.
        /// </summary>
        protected List<SurfaceBitmap> GetColorBuffersUtil( VERSION version, List<uint> flags, out int requestHash )
        {
            List<SurfaceBitmap> colorBuffers = new List<SurfaceBitmap>();
            HandleGraphicsApiSpecifics(flags);            

            var renderTargetRequest = new RenderTargetRequest
            {
                Erg_IDs = m_ergIdList,
                RT_IDs = m_renderTargetIdList,
                RT_View_IDs = m_renderTargetViewIdList,
                DepthStencil_IDs = m_depthStencilIdList,
                ErgRT_Flags = m_ergRTFlagList,
                Grayscale = false,
                PlaybackOverrides = flags,
                renderTargetType = RENDER_TARGET_TYPE.COLOR
            };

            List<ID> dataBlockIds = GetColorBufferIds(renderTargetRequest.RT_IDs);

            DataBlocksCallback OnDataBlocksReceived = null;
            using(AutoResetEvent working = new AutoResetEvent(false))
            {
                // OnDataBlocksReceived is null here, so the ?? expression simply assigns the
                // lambda and passes it.
                FrameDB.MrsCutie.GetModifiedRenderTargets(renderTargetRequest,
                                                          dataBlockIds,
                                                          version,
                                                          OnDataBlocksReceived ??
                                                          (OnDataBlocksReceived = (List<DataBlock> datablocks)=>
                                                                                   {
                                                                                        colorBuffers = this.ConvertDataToColorBuffers(datablocks);
                                                                                        working.Set();
                                                                                   }),
                                                          this.IgnoreMe);


                // Blocks until the callback has converted the data blocks and set the local event.
                working.WaitOne();
            }

            List<SurfaceBitmap> returnvalue = colorBuffers;
            colorBuffers = null;
            requestHash = GeneratePlaybackRequestHash(renderTargetRequest, version);
            return returnvalue;
        }

        /// <summary>
        /// The i-th data block is converted with the i-th render target resource, so there must be
        /// no more blocks than resources; all block ids then go to Cleanup.
        /// </summary>
        private List<SurfaceBitmap> ConvertDataToColorBuffers(List<DataBlock> dataBlocks)
        {
            List<SurfaceBitmap> colorBuffers    = new List<SurfaceBitmap>();
            List<ID> toReclaim                  = new List<ID>();

            for (int i = 0; i < dataBlocks.Count; i++)
            {
                DataBlock db = dataBlocks[i];
                SurfaceBitmap sb = db.MyLiaison.ConvertToBitmap(m_renderTargetResources[i].MyLiaison, false, false);
                colorBuffers.Add(sb);
                toReclaim.Add(dataBlocks[i].Id);
            }
            this.Cleanup(toReclaim);
            return colorBuffers;
        }

        /// <summary>
        /// Uses only the first entry of each per-target list, so at least one data-backed render
        /// target must exist, while the whole depth-stencil list is sent; the result is grayscale.
        /// </summary>
        private SurfaceBitmap GetOverdrawBufferUtil(VERSION version, List<uint> flags, out int requestHash)
        {
            SurfaceBitmap overdrawBuffer = null;
            
            HandleGraphicsApiSpecifics(flags);
            var renderTargetRequest = new RenderTargetRequest
            {
                Erg_IDs = new List<ID> { m_ergIdList[0] },
                RT_IDs = new List<ID> { m_renderTargetIdList[0] },
                RT_View_IDs = new List<ID> { m_renderTargetViewIdList[0] },
                DepthStencil_IDs        = m_depthStencilIdList,
                ErgRT_Flags = new List<bool> { m_ergRTFlagList[0] },
                Grayscale=true,
                PlaybackOverrides = flags,
                renderTargetType = RENDER_TARGET_TYPE.OVERDRAW,
            };
            
            List<ID> dataBlockIds = GetOverdrawBufferIds(renderTargetRequest.RT_IDs);
            

            DataBlocksCallback OnDataBlocksReceived = null;
            using (AutoResetEvent working = new AutoResetEvent(false))
            {
                FrameDB.MrsCutie.GetModifiedRenderTargets(renderTargetRequest,
                                                          dataBlockIds,
                                                          version,
                                                          OnDataBlocksReceived ??
                                                          (OnDataBlocksReceived = (List<DataBlock> datablocks) =>
                                                                                   {
                                                                                        overdrawBuffer = this.ConvertDataToOverdrawBuffer(datablocks);
                                                                                        working.Set();
                                                                                   }),
                                                          this.IgnoreMe);


                working.WaitOne();
            }

            SurfaceBitmap returnvalue = overdrawBuffer;
            overdrawBuffer = null;
            requestHash = GeneratePlaybackRequestHash(renderTargetRequest, version);

            return returnvalue;
        }

        /// <summary>
        /// Only the first data block is converted, with the first render target resource and the
        /// overdraw argument true; every returned block is still reclaimed.
        /// </summary>
        private SurfaceBitmap ConvertDataToOverdrawBuffer(List<DataBlock> datablocks)
        {
            List<ID> toReclaim = new List<ID>();
            DataBlock db = datablocks[0];

            SurfaceBitmap overdrawBuffer = db.MyLiaison.ConvertToBitmap(m_renderTargetResources[0].MyLiaison, true, false);
            foreach (DataBlock datablock in datablocks)
            {
                toReclaim.Add(datablock.Id);
            }
            this.Cleanup(toReclaim);

            return overdrawBuffer;
        }

        /// <summary>
        /// HandleDepthStencilSpecifics runs before the m_ds lists are read, the render target list
        /// doubles as the view list, and the output is scaled to the viewport size.
        /// </summary>
        private SurfaceBitmap GetDepthBufferUtil(VERSION version, List<uint> flags, out int requestHash)
        {
            SurfaceBitmap depthBuffer = null;
                       
            HandleDepthStencilSpecifics(flags);           

            var renderTargetRequest = new RenderTargetRequest
            {
                Erg_IDs = m_dsErgIdList,
                RT_IDs = m_dsRenderTargetIdList,
                RT_View_IDs = m_dsRenderTargetIdList,
                DepthStencil_IDs        = m_dsDepthStencilIdList,
                ErgRT_Flags = m_dsErgRTFlagList,
                Grayscale=true,
                PlaybackOverrides = flags,
                renderTargetType = RENDER_TARGET_TYPE.DEPTH,
                ScaledSizeX = this.m_viewport.Width,
                ScaledSizeY = this.m_viewport.Height,
            };
            
            List<ID> dataBlockIds = GetDepthBufferIds(renderTargetRequest.RT_IDs);
            
            DataBlocksCallback OnDataBlocksReceived = null;
            using (AutoResetEvent working = new AutoResetEvent(false))
            {
                FrameDB.MrsCutie.GetModifiedRenderTargets(renderTargetRequest,
                                                          dataBlockIds,
                                                          version,
                                                          OnDataBlocksReceived ??
                                                          (OnDataBlocksReceived = (List<DataBlock> datablocks) =>
                                                                                   {
                                                                                        depthBuffer = this.ConvertDataToDepthBuffer(datablocks);
                                                                                        working.Set();
                                                                                   }),
                                                          this.IgnoreMe);


                working.WaitOne();
            }

            SurfaceBitmap returnvalue = depthBuffer;
            depthBuffer = null;
            requestHash = GeneratePlaybackRequestHash(renderTargetRequest, version);

            return returnvalue;
        }
        /// <summary>
        /// Converts the first data block with the depth-stencil resource at viewport size, so a
        /// depth-stencil must have been found at construction; the bitmap is then converted by
        /// ConvertToCounterFormat(true).
        /// </summary>
        private SurfaceBitmap ConvertDataToDepthBuffer(List<DataBlock> datablocks)
        {
            List<ID> toReclaim = new List<ID>();
            DataBlock db = datablocks[0];

            SurfaceBitmap depthBuffer = db.MyLiaison.ConvertToDepthStencilBitmap(m_depthStencilBufferResource.MyLiaison, this.m_viewport.Width, this.m_viewport.Height);
            depthBuffer.ConvertToCounterFormat(true);

            foreach (DataBlock datablock in datablocks)
            {
                toReclaim.Add(datablock.Id);
            }
            this.Cleanup(toReclaim);
            return depthBuffer;
        }

        /// <summary>
        /// Follows the depth path step for step, differing only in the STENCIL target type and in
        /// the conversion used.
        /// </summary>
        private SurfaceBitmap GetStencilBufferUtil(VERSION version, List<uint> flags, out int requestHash)
        {
            SurfaceBitmap stencilBuffer = null;
            
            HandleDepthStencilSpecifics(flags);

            var renderTargetRequest = new RenderTargetRequest
            {
                Erg_IDs = m_dsErgIdList,
                RT_IDs = m_dsRenderTargetIdList,
                RT_View_IDs = m_dsRenderTargetIdList,
                DepthStencil_IDs        = m_dsDepthStencilIdList,
                ErgRT_Flags = m_dsErgRTFlagList,
                Grayscale = true,
                PlaybackOverrides = flags,
                renderTargetType = RENDER_TARGET_TYPE.STENCIL,
                ScaledSizeX = this.m_viewport.Width,
                ScaledSizeY = this.m_viewport.Height,
            };
            
            List<ID> dataBlockIds = GetStencilBufferIds(renderTargetRequest.RT_IDs);

            DataBlocksCallback OnDataBlocksReceived = null;
            using (AutoResetEvent working = new AutoResetEvent(false))
            {
                FrameDB.MrsCutie.GetModifiedRenderTargets(renderTargetRequest,
                                                          dataBlockIds,
                                                          version,
                                                          OnDataBlocksReceived ??
                                                          (OnDataBlocksReceived = (List<DataBlock> datablocks) =>
                                                                                   {
                                                                                        stencilBuffer = this.ConvertDataToStencilBuffer(datablocks);
                                                                                        working.Set();
                                                                                   }),
                                                          this.IgnoreMe);


                working.WaitOne();
            }

            SurfaceBitmap returnvalue = stencilBuffer;
            stencilBuffer = null;
            requestHash = GeneratePlaybackRequestHash(renderTargetRequest, version);

            return returnvalue;
        }
        /// <summary>
        /// Same conversion as for depth, followed by ConvertAsStencil instead of the counter-format
        /// conversion.
        /// </summary>
        private SurfaceBitmap ConvertDataToStencilBuffer(List<DataBlock> datablocks)
        {
            List<ID> toReclaim = new List<ID>();
            DataBlock db = datablocks[0];
            SurfaceBitmap depthStencilBuffer = db.MyLiaison.ConvertToDepthStencilBitmap(m_depthStencilBufferResource.MyLiaison, this.m_viewport.Width, this.m_viewport.Height);

            depthStencilBuffer.ConvertAsStencil();
            foreach (DataBlock datablock in datablocks)
            {
                toReclaim.Add(datablock.Id);
            }
            this.Cleanup(toReclaim);
            
            return depthStencilBuffer;
        }
        #endregion Utilities

        #endregion Buffers

        #endregion PublicMethods

        /// <summary>
        /// Order-sensitive hash over a stream of ints: a four-slot state with fixed starting values
        /// is mixed two bits at a time, and the slots are summed on request.
        /// </summary>
        private class StreamingHash
        {
            /// <summary>
            /// Two bits per pass give four state slots and a mask of 3.
            /// </summary>
            private const int s_bitsPerPass = 2;
            private const int s_stateLength = (1 << s_bitsPerPass);
            private const int s_mask = s_stateLength - 1;
            private int[] m_state = new int[s_stateLength] { -1418520305,
                                                              482376529,
                                                             -2015482038,
                                                              966854646 };

            public StreamingHash()
            {
            }

            public void AddData(int value)
            {
                for (int shifty = 0; (value != 0) || (shifty == 0); value = (int)((uint)value >> s_bitsPerPass), shifty++)
                {
                    // Reads the value two bits at a time from the low end, and each pair picks
                    // which state slot to mix. The loop runs at least once so that zero still
                    // changes the state. The shift is done on the unsigned value, so zeros fill
                    // from the top and a negative value also reaches zero.
                    int nibble = value & s_mask;
                    // Three consecutive slots, wrapping past the end, start at the pair's value; a
                    // pair value of 3 gives slots 3, 0 and 1.
                    int i1 = nibble;
                    int i2 = (nibble + 1) & s_mask;
                    int i3 = (nibble + 2) & s_mask;

                    int a = m_state[i2] ^ m_state[i1];
                    // AND with 22 keeps only bits 2, 4 and 16, so the shift is one of 0, 2, 4, 6,
                    // 16, 18, 20 or 22.
                    int shift = m_state[i3] & 22;
                    // Rotates the XOR of two slots left by the shift into slot i2; C# takes an int
                    // shift count mod 32, so with a shift of 0 the right shift is by 0 and the
                    // result is a + a.
                    m_state[i2] = (a << shift) + (int)((uint)a >> (32 - shift));
                }
            }

            public int GetCurrentHash()
            {
                // The slots are summed with ordinary int wraparound.
                int value = 0;

                for (int i = 0; i < s_stateLength; i++)
	            {
		            value += m_state[i];
	            }

                // A sum of zero is reported as -1, so the hash is never zero.
                if (value == 0)
                    return -1;
                return value;
            }
        }
    }//eoc Roustabout
}//eon Database.Liaisons
