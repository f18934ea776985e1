/*
 * Tracks each element ID's load state and client reference count, and brokers asynchronous reads
 * (gets), render-target playback reads and writes (puts) through a local and a remote file
 * manager. Each request registers its ElementResult in a waiter keyed by ID. The file-manager
 * callbacks (DataReceived, RenderTargetDataReceived, DataSent) fill the element through its
 * SourceInfo, ask the waiter which results are now finished, and mark those results complete
 * outside the lock. One lock object guards the locality map, the waiter maps and the pending
 * buffers. A thread started by the constructor unloads entries whose client count fell to zero,
 * until Exit stops it and makes later callbacks return at once.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Database.Liaisons;
using Database.IO;
using Database.Elements;
using GT;
using FrameFileManaged;
using DBCommon;

namespace Database
{
    /// <summary>
    /// Instances are created only inside this assembly, since the constructor is internal, and each
    /// one starts its own unloader thread.
    /// </summary>
    public class DataSourceManager
    {
        private const int RT_OFFSET = 0;

        /// <summary>
        /// Timeout for each wait in UnloaderThread, so unload passes run at most once every 3000
        /// ms, that is every three seconds.
        /// </summary>
        private const int s_notificationDelayInMilliseconds = 3000;
        /// <summary>
        /// Guards m_localityList, the three waiter maps and m_pendingBuffers. Monitor locks are
        /// re-entrant, so nested takes by the same thread do not block, as when GetElementData
        /// calls GetDataLoaded and MakeGetRequest.
        /// </summary>
        private object m_lock;
        private Dictionary<ID, SourceInfo> m_localityList;
        /// <summary>
        /// Locked on itself rather than on m_lock. UnloaderThread holds this set's lock and then
        /// takes m_lock inside Unload, so DecrementClientRefCount releases m_lock before it locks
        /// the set; holding both the other way round could deadlock.
        /// </summary>
        private HashSet<SourceInfo> m_unloadables;
        /// <summary>
        /// Keyed by the render-target ID chosen in DataSourcePlaybackToGenerateRenderTargets. One
        /// waiter per ID gathers every overlapping request for that target.
        /// </summary>
        private Dictionary<ID, RenderTargetWaiter> m_renderTargetWaiters = new Dictionary<ID, RenderTargetWaiter>();
        /// <summary>
        /// One GetWaiter per element ID for plain asynchronous reads; later reads of the same ID
        /// add their results to the existing waiter.
        /// </summary>
        private Dictionary<ID, GetWaiter> m_getWaiters = new Dictionary<ID, GetWaiter>();
        /// <summary>
        /// One PutWaiter per element ID; each write adds a result that is released in arrival
        /// order, one per DataSent callback.
        /// </summary>
        private Dictionary<ID, PutWaiter> m_putWaiters = new Dictionary<ID, PutWaiter>();
        private IO.LocalFileManagerBase m_localFileManager;
        private IO.RemoteFileManagerBase m_remoteFileManager;
        /// <summary>
        /// Buffers held per ID. GetDataLoaded decodes one into its element if present, and DataSent
        /// drops the entry for its ID.
        /// </summary>
        private Dictionary<ID, byte[]> m_pendingBuffers;
        /// <summary>
        /// Set by DataSent after dropping a pending buffer, so the unloader runs its collection
        /// pass even when no entry is queued for unloading.
        /// </summary>
        private bool m_dereferencedPendingBuffers;
        /// <summary>
        /// Signalled only by Exit; it is the unloader thread's only way out of its loop.
        /// </summary>
        private ManualResetEvent m_threadShouldDie = new ManualResetEvent(false);
        /// <summary>
        /// Checked at the start of each callback, so replies that arrive after Exit are ignored.
        /// </summary>
        private bool m_exiting;

        /// <summary>
        /// The unloader thread is a foreground thread by default, so it keeps the process alive
        /// until Exit signals m_threadShouldDie.
        /// </summary>
        internal DataSourceManager( IO.LocalFileManagerBase localFileManager, IO.RemoteFileManagerBase remoteFileManager )
        {
            m_lock = new object();

            m_localFileManager = localFileManager;
            m_remoteFileManager = remoteFileManager;
            m_localityList = new Dictionary<ID, SourceInfo>();
            m_unloadables = new HashSet<SourceInfo>();
            m_pendingBuffers = new Dictionary<ID, byte[]>();
            m_dereferencedPendingBuffers = false;
            Thread unloaderThread = new Thread( UnloaderThread );
            unloaderThread.Name = "Unloader Thread";
            unloaderThread.Start();
        }

        /// <summary>
        /// Registers an element with its subtype read from the local file manager and a client
        /// count of zero. Dictionary.Add throws if the ID is already tracked.
        /// </summary>
        public void AddLocalityTracking( Element element, bool loaded, bool presentLocal, bool presentRemote )
        {
            ushort subtype = m_localFileManager.GetEntrySubtype( element.Id );
            SourceInfo sourceInfo = new SourceInfo( element, subtype, loaded, presentLocal, presentRemote, true );

            lock( m_lock )
            {
                m_localityList.Add( element.Id, sourceInfo );
            }
        }
        /// <summary>
        /// A temporary entry starts loaded and local, with one client reference taken. It is
        /// therefore queued for unloading only after a matching DecrementClientRefCount brings the
        /// count to zero.
        /// </summary>
        public void AddLocalityTrackingForTempObject( Element element, ushort subtype, ENTRY_TYPE type, uint size, bool forPlayback )
        {
            SourceInfo sourceInfo = new SourceInfo( element, subtype, true, true, false, forPlayback );
            sourceInfo.IncrementClientRefCount();

            lock( m_lock )
            {
                m_localityList.Add( element.Id, sourceInfo );
            }
            // Only the DirectX remote manager can create the remote copy; any other remote manager
            // raises an error here.
            if( forPlayback )
            {
                RemoteFileManager_DX rfm = m_remoteFileManager as RemoteFileManager_DX;
                if( rfm != null )
                {
                    rfm.CreateTemporaryObject( element.Id, type, subtype, size );
                }
                else
                {
                    throw new ManagedException( MANAGED_ERROR_CLASS.REMOTE_MANAGER, MANAGED_RETURN.INVALID_ARGUMENT, "Temporary objects are not used in GL playback." );
                }
            }
        }
        /// <summary>
        /// Playback entries leave the locality list only when the remote side reports the deletion
        /// through TempObjectDeleted; other entries are removed at once. Entries added by
        /// AddLocalityTracking carry ForPlayback = true, so they take the remote path too.
        /// </summary>
        public void RemoveLocalityTrackingForTempObject( ID id )
        {
            SourceInfo sourceInfo;
            if( !m_localityList.TryGetValue( id, out sourceInfo ) )
            {
                throw new ManagedException( MANAGED_ERROR_CLASS.REMOTE_MANAGER, MANAGED_RETURN.DB_ENTRY_NOT_FOUND, "locality list missing requested sourceinfo." );
            }
            if ( sourceInfo == null )
            {
                throw new ManagedException( MANAGED_ERROR_CLASS.REMOTE_MANAGER, MANAGED_RETURN.INVALID_ARGUMENT, "locality list has null sourceinfo." );
            }

            if( sourceInfo.ForPlayback )
            {
                RemoteFileManager_DX rfm = m_remoteFileManager as RemoteFileManager_DX;
                if( rfm != null )
                {
                    // DeleteTemporaryObjects takes an array, so the single ID is wrapped in a
                    // one-element list and converted.
                    List<ID> resourceIDlist = new List<ID>( 1 );
                    resourceIDlist.Add( id );
                    rfm.DeleteTemporaryObjects( resourceIDlist.ToArray(), TempObjectDeleted );
                }
                else
                {
                    throw new ManagedException( MANAGED_ERROR_CLASS.REMOTE_MANAGER, MANAGED_RETURN.INVALID_ARGUMENT, "Temporary objects are not used in GL playback." );
                }
            }
            else
            {
                lock( m_lock )
                {
                    m_localityList.Remove( id );
                }
            }
        }

        /// <summary>
        /// Deletion callback from the remote manager; it finishes the removal started by
        /// RemoveLocalityTrackingForTempObject.
        /// </summary>
        private void TempObjectDeleted( ID id )
        {
            if( m_exiting )
            {
                return;
            }

            lock( m_lock )
            {
                m_localityList.Remove( id );
            }
        }

        /// <summary>
        /// Returns true in three cases: when the ID is not tracked, when it is already loaded, or
        /// when a pending buffer exists. In the last case the buffer is decoded into the element
        /// first, so this check can change state.
        /// </summary>
        public bool GetDataLoaded( ID id )
        {
            lock( m_lock )
            {
                // Get the source information
                SourceInfo sourceInfo;
                bool found = m_localityList.TryGetValue( id, out sourceInfo );
                if( !found )
                {
                    // No locality and will not be checked in at this time
                    return true;
                }

                // Is the data loaded?
                if( sourceInfo.Loaded )
                {
                    return true;
                }

                // Is there a pending data checkout?
                byte[] buffer = null;
                found = m_pendingBuffers.TryGetValue( id, out buffer );
                if( found )
                {
                    // Decoding with setAsLoaded true sets Loaded, so the next call returns at the
                    // Loaded check. The buffer stays in m_pendingBuffers until DataSent removes
                    // it.
                    sourceInfo.BufferToElement( buffer, sourceInfo.ElementaPorFavor.Liaison, true );
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// The ID must be tracked, but the size itself comes from the local file manager's
        /// directory, not from the SourceInfo.
        /// </summary>
        public uint GetElementSize( ID id )
        {
            lock( m_lock )
            {
                // Get the source information
                SourceInfo sourceInfo;
                bool found = m_localityList.TryGetValue( id, out sourceInfo );
                if( !found )
                {
                    throw new ManagedException( MANAGED_ERROR_CLASS.REMOTE_MANAGER, MANAGED_RETURN.INVALID_ARGUMENT, "Can not locate source info for ID." );
                }
                return m_localFileManager.GetEntryDataSize( id );
            }
        }

        /// <summary>
        /// IDs that are not tracked are skipped silently.
        /// </summary>
        public void IncrementClientRefCount( List<ID> ids )
        {
            lock( m_lock )
            {
                foreach( ID id in ids )
                {
                    SourceInfo sourceInfo;
                    bool found = m_localityList.TryGetValue( id, out sourceInfo );
                    if( found )
                    {
                        sourceInfo.IncrementClientRefCount();
                    }
                }
            }
        }

        /// <summary>
        /// IDs whose count reaches zero are queued for the unloader. If any count is already zero,
        /// DecrementClientRefCount throws in the middle of the loop. Earlier IDs in the list stay
        /// decremented, and none of them are queued, because queuing happens only after the loop.
        /// </summary>
        public void DecrementClientRefCount( List<ID> ids )
        {
            List<SourceInfo> unloadList = new List<SourceInfo>( ids.Count );
            lock( m_lock )
            {
                foreach( ID id in ids )
                {
                    SourceInfo sourceInfo;
                    bool found = m_localityList.TryGetValue( id, out sourceInfo );
                    if( found )
                    {
                        sourceInfo.DecrementClientRefCount();
                        if( sourceInfo.ClientRefCount == 0 )
                        {
                            unloadList.Add( sourceInfo );
                        }
                    }
                }
            }

            lock( m_unloadables )
            {
                foreach( SourceInfo unloadable in unloadList )
                {
                    if( !m_unloadables.Contains( unloadable ) )
                    {
                        m_unloadables.Add( unloadable );
                    }
                }
            }
        }
        /// <summary>
        /// For each index i, chooses the ID to wait on: DepthStencil_IDs[i] for depth or stencil
        /// targets, RT_IDs[i] under DirectX 9, and RT_View_IDs[i] otherwise. It pairs that ID with
        /// Erg_IDs[i] and DestRTIDs[i]. Every list indexed by i must therefore hold at least
        /// RT_IDs.Count entries, or indexing throws.
        /// </summary>
        public Request DataSourcePlaybackToGenerateRenderTargets(
            RenderTargetRequest RTRequestInfo, 
            ElementResult result,
            VERSION version, 
            List<ID> DestRTIDs )
        {
            lock( m_lock )
            {
                for (int i = 0; i < RTRequestInfo.RT_IDs.Count; i++)
                {
                    ID disambiguatedRTid;
                    if (RENDER_TARGET_TYPE.DEPTH == RTRequestInfo.renderTargetType || RENDER_TARGET_TYPE.STENCIL == RTRequestInfo.renderTargetType)
                    {
                        disambiguatedRTid = RTRequestInfo.DepthStencil_IDs[i];
                    }
                    else
                    {
                        if (GRAPHICS_API.DIRECTX == FrameDB.MrsCutie.GraphicsApi && GRAPHICS_DX_VERSION.DX9 == FrameDB.MrsCutie.GraphicsDXVersion)
                        {
                            disambiguatedRTid = RTRequestInfo.RT_IDs[i];
                        }
                        else
                        {
                            disambiguatedRTid = RTRequestInfo.RT_View_IDs[i];
                        }
                    }
                    // A zero DestRTIDs[i] makes CreateOrRetrieveGetWaiterToAddResult register a
                    // plain GetWaiter in m_getWaiters rather than a RenderTargetWaiter.
                    CreateOrRetrieveGetWaiterToAddResult( disambiguatedRTid, RTRequestInfo.Erg_IDs[i], DestRTIDs[i], result, RTRequestInfo.requestID, RTRequestInfo.requestSubID );
                }

                // The file manager remembers the ERG IDs are associated with a Get Request and keeps track of the render targets associated with them.
                Request req = m_remoteFileManager.PlaybackGenerateRenderTargets( RTRequestInfo, version, RenderTargetDataReceived, result );
                return req;
            }
        }

        /// <summary>
        /// Called with m_lock held. A nonzero DstRTId adds a parallel entry to the
        /// RenderTargetWaiter keyed by id; a zero DstRTId adds to a GetWaiter. For example, two
        /// requests for render target 7 with Ergs 11 and 12 give one waiter whose Erg list is [11,
        /// 12].
        /// </summary>
        private GetWaiter CreateOrRetrieveGetWaiterToAddResult( ID id, ID ErgId, ID DstRTId, ElementResult result, long reqID, long reqSubID  )
        {
            GetWaiter waiter;

            if( (ID)0 != DstRTId )
            {
                RenderTargetWaiter rteWaiter;

                if( m_renderTargetWaiters.TryGetValue( id, out rteWaiter ) )
                {
                    rteWaiter.AddResult( result, ErgId, DstRTId, reqID, reqSubID );
                }
                else
                {
                    rteWaiter = new RenderTargetWaiter( id, result, ErgId, DstRTId, reqID, reqSubID  );
                    m_renderTargetWaiters.Add( id, rteWaiter );
                }
                waiter = rteWaiter;
            }
            else if( m_getWaiters.TryGetValue( id, out waiter ) )
            {
                waiter.AddResult( result );
            }
            else
            {
                // A new waiter will be instantiated and then the get request will be called.
                waiter = new GetWaiter( id, result );
                m_getWaiters.Add( id, waiter );
            }
            return waiter;
        }

        /// <summary>
        /// Reads the data synchronously while holding m_lock and decodes it into the caller's
        /// liaison. Loaded is left unchanged because setAsLoaded is false. The read happens before
        /// the tracking check, so an untracked ID is still read before the exception.
        /// </summary>
        public void GetSynchronousElementData( ID id, LiaisonsBase liaison )
        {
            byte[] buffer;
            lock ( m_lock )
            {
                buffer = MakeSynchronousGetRequest( id );

                SourceInfo sourceInfo;
                bool found = m_localityList.TryGetValue( id, out sourceInfo );
                if ( found )
                {
                    sourceInfo.BufferToElement( buffer, liaison, false );
                }
                else
                {
                    //since we are getting a synchronous request, we did not add the source info earlier
                    //we could get it from the directory, but unless we actually need it, not doing it is faster
                    throw new ManagedException( MANAGED_ERROR_CLASS.REMOTE_MANAGER, MANAGED_RETURN.MEMBERSHIP_CONDITION_BROKEN, "Could not get the source info" );
                }
            }
        }

        /// <summary>
        /// Data that is already available completes the result at once; otherwise an asynchronous
        /// get is started. MarkIdAsComplete runs after the lock is released, so the result's
        /// handlers never run under m_lock.
        /// </summary>
        public void GetElementData( ID id, Element element, ElementResult result )
        {
            bool comeback_and_mark_id_complete = false;
            lock( m_lock )
            {
                if( GetDataLoaded( id ) )
                {
                    comeback_and_mark_id_complete = true;
                }
                else
                {
                    MakeGetRequest( id, element, result );
                }
            }
            if( comeback_and_mark_id_complete )
            {
                result.MarkIdAsComplete( id );
            }
        }

        private byte[] MakeSynchronousGetRequest( ID id )
        {
            return m_localFileManager.GetSynchronousData( id );
        }

        /// <summary>
        /// Each call issues its own GetData, even when an existing waiter already holds results for
        /// this ID.
        /// </summary>
        private void MakeGetRequest( ID id, Element element, ElementResult result )
        {
            lock( m_lock )
            {
                // Passing the element ID as its own Erg ID, with a zero destination, selects a
                // plain GetWaiter.
                CreateOrRetrieveGetWaiterToAddResult( id, id, 0, result, 0, 0 );

                // Go get the buffer
                SourceInfo sourceInfo;
                bool found = m_localityList.TryGetValue( id, out sourceInfo );

                if( !found )
                {
                    throw new ManagedException( MANAGED_ERROR_CLASS.REMOTE_MANAGER, MANAGED_RETURN.INVALID_ARGUMENT, "SourceInfo not found for GetRequest ID." );
                }

                // DataReceived is the completion callback and looks the waiter up again by this
                // ID.
                m_localFileManager.GetData( id, DataReceived );
            }
        }

        /// <summary>
        /// Decodes the buffer into the element's own liaison and marks it loaded. A GetWaiter then
        /// hands over all its results at once, so the waiter is removed and every queued result is
        /// completed outside the lock.
        /// </summary>
        void DataReceived( ID id, byte[] buffer )
        {
            if( m_exiting )
            {
                return;
            }

            GetWaiter waiter;
            List<ElementResult> readyToComplete;
            lock( m_lock )
            {
                // Get the source information
                SourceInfo sourceInfo;
                bool sourceFound = m_localityList.TryGetValue( id, out sourceInfo );
                bool waiterFound = m_getWaiters.TryGetValue( id, out waiter );
                if( !sourceFound )
                {
                    throw new ManagedException( MANAGED_ERROR_CLASS.REMOTE_MANAGER, MANAGED_RETURN.INVALID_ARGUMENT, "Data received for ID but no SourceInfo was found in the map." );
                }
                if( !waiterFound )
                {
                    throw new ManagedException( MANAGED_ERROR_CLASS.REMOTE_MANAGER, MANAGED_RETURN.INVALID_ARGUMENT, "Data received for ID but no GetWaiter was found in the map." );
                }

                sourceInfo.BufferToElement( buffer, sourceInfo.ElementaPorFavor.Liaison, true );

                bool waitingRequestTerminado = waiter.RequestTerminado( out readyToComplete );
                if( waitingRequestTerminado )
                {
                    m_getWaiters.Remove( id );
                }
                else
                {
                    throw new ManagedException( MANAGED_ERROR_CLASS.REMOTE_MANAGER, MANAGED_RETURN.INVALID_ARGUMENT, "All waiting results should have been dismissed for this id." );
                }
            }

            foreach( ElementResult result in readyToComplete )
            {
                result.MarkIdAsComplete( id );
            }
        }

        /// <summary>
        /// RTid picks the waiter, and ErgId picks the entry inside it. The data is decoded into the
        /// destination element, not into the render target itself.
        /// </summary>
        void RenderTargetDataReceived( ID RTid, ID ErgId, byte[] buffer )
        {
            if( m_exiting )
            {
                return;
            }

            RenderTargetWaiter waiter;
            List<ElementResult> readyToComplete;
            ID destid;
            lock( m_lock )
            {
                // Get the source information
                SourceInfo sourceInfo;
                bool waiterFound = m_renderTargetWaiters.TryGetValue( RTid, out waiter );
              
                if( !waiterFound )
                {
                    throw new ManagedException( MANAGED_ERROR_CLASS.REMOTE_MANAGER, MANAGED_RETURN.INVALID_ARGUMENT, "Data received for ID but no GetWaiter was found in the map." );
                }
               
                // GetDestRT also records the matching index that RequestTerminado consumes. Both
                // calls must therefore stay in this order under the same lock.
                destid = waiter.GetDestRT( ErgId );

                if( (ID)0 == destid )
                {
                    throw new ManagedException( MANAGED_ERROR_CLASS.REMOTE_MANAGER, MANAGED_RETURN.INVALID_ARGUMENT, "A RenderTarget GetWaiter must be associated with get request(s) only." );
                }

                // The SourceInfo looked up is the destination's, so the destination must be
                // tracked in the locality list.
                bool sourceFound = m_localityList.TryGetValue( destid, out sourceInfo );
                if ( !sourceFound )
                {
                    throw new ManagedException( MANAGED_ERROR_CLASS.REMOTE_MANAGER, MANAGED_RETURN.INVALID_ARGUMENT, "Data received for ID but no SourceInfo was found in the map." );
                }

                sourceInfo.BufferToElement( buffer, sourceInfo.ElementaPorFavor.Liaison, true );
                // Each arrival releases only the queued result matching its Erg, with its Erg and
                // destination entries. The waiter stays registered until as many arrivals as queued results
                // have come in.
                bool waitingRequestTerminado = waiter.RequestTerminado( out readyToComplete );
                if( waitingRequestTerminado )
                {
                    m_renderTargetWaiters.Remove(RTid);
                }
            }

            foreach( ElementResult result in readyToComplete )
            {
                // Exit can occur while completions are delivered, and any remaining results are
                // then left uncompleted.
                if( m_exiting )
                {
                    return;
                }
                result.MarkIdAsComplete( destid );
            }
        }

        /// <summary>
        /// Modified versions require the entry to be loaded and referenced by at least one client.
        /// Every accepted put adds its result to the ID's PutWaiter and issues a PutData with
        /// DataSent as its callback. For example, two puts on one ID give two DataSent calls: the
        /// first completes the first result, and the second completes the other and removes the
        /// waiter.
        /// </summary>
        public void PutElementData( ID id, Element element, ElementResult result, VERSION version )
        {
            lock( m_lock )
            {
                // Go put the buffer
                SourceInfo sourceInfo;
                bool found = m_localityList.TryGetValue( id, out sourceInfo );

                if( !found )
                {
                    throw new ManagedException( MANAGED_ERROR_CLASS.REMOTE_MANAGER, MANAGED_RETURN.INVALID_ARGUMENT, "SourceInfo not found for PutElementData ID." );
                }

                if( version != VERSION.ORIGINAL )
                {
                    if( !sourceInfo.Loaded )
                    {
                        throw new ManagedException( MANAGED_ERROR_CLASS.REMOTE_MANAGER, MANAGED_RETURN.INVALID_ARGUMENT, "Element must be loaded to MakePutRequest with modified version." );
                    }
                    if( sourceInfo.ClientRefCount == 0 )
                    {
                        throw new ManagedException( MANAGED_ERROR_CLASS.REMOTE_MANAGER, MANAGED_RETURN.INVALID_ARGUMENT, "SourceInfo must have ClientRefCount > 0 to MakePutRequest with modified version." );
                    }
                }

                // Entries that are not loaded are refused for any version, including ORIGINAL.
                if ( sourceInfo.Loaded )
                {
                    PutWaiter waiter;
                    bool waiterFound = m_putWaiters.TryGetValue( id, out waiter );
                    if( !waiterFound )
                    {
                        waiter = new PutWaiter( id, result );
                        m_putWaiters.Add( id, waiter );
                    }
                    else
                    {
                        waiter.AddResult( result );
                    }
                    m_remoteFileManager.PutData(id, element.Liaison, DataSent, version, result);
                }
                else
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.REMOTE_MANAGER, MANAGED_RETURN.INVALID_ARGUMENT, "Data must be loaded in order for overrides to work");
                }
            }
        }

        /// <summary>
        /// Completes the oldest pending put for the ID, drops its pending buffer and flags the
        /// unloader to run a collection pass.
        /// </summary>
        void DataSent( ID id )
        {
            if( m_exiting )
            {
                return;
            }

            PutWaiter waiter;
            List<ElementResult> readyToComplete;
            lock( m_lock )
            {
                // Get the source information
                bool waiterFound = m_putWaiters.TryGetValue( id, out waiter );
                if( !waiterFound )
                {
                    throw new ManagedException( MANAGED_ERROR_CLASS.REMOTE_MANAGER, MANAGED_RETURN.INVALID_ARGUMENT, "PutWaiter not found for given Id in DataSent callback function." );
                }

                bool waitingRequestTerminado = waiter.RequestTerminado( out readyToComplete );
                if( waitingRequestTerminado )
                {
                    m_putWaiters.Remove( id );
                }
                m_pendingBuffers.Remove( id );
                m_dereferencedPendingBuffers = true;
            }

            foreach( ElementResult result in readyToComplete )
            {
                result.MarkIdAsComplete( id );
            }
        }

        /// <summary>
        /// Called by UpdateProgress and Cancel with m_lock held. Gets look first in the
        /// render-target map and then in the plain get map; puts use the put map. A missing waiter
        /// throws.
        /// </summary>
        private Waiter GetWaiterForId( ID id, bool isGetRequest )
        {        
            Waiter waiter;
            // Get the waiter information
            bool waiterFound;
            if( isGetRequest )
            {
                if( m_renderTargetWaiters.ContainsKey( id ) )
                {
                    RenderTargetWaiter btWaiter;
                    waiterFound = m_renderTargetWaiters.TryGetValue( id, out btWaiter );
                    waiter = btWaiter;
                }
                else
                {
                    GetWaiter getWaiter;
                    waiterFound = m_getWaiters.TryGetValue( id, out getWaiter );
                    waiter = getWaiter;
                }
            }
            else
            {
                PutWaiter putWaiter;
                waiterFound = m_putWaiters.TryGetValue( id, out putWaiter );
                waiter = putWaiter;
            }

            if( !waiterFound )
            {
                throw new ManagedException( MANAGED_ERROR_CLASS.REMOTE_MANAGER, MANAGED_RETURN.INVALID_ARGUMENT, "Waiter not found for given Id." );
            }

            return waiter;
        }

        /// <summary>
        /// Forwards the progress value to every result queued on the ID's waiter; a missing waiter
        /// throws from GetWaiterForId.
        /// </summary>
        public void UpdateProgress( ID id, uint completed, bool isGetRequest )
        {
            if( m_exiting )
            {
                return;
            }
            Waiter waiter;
            lock( m_lock )
            {
                waiter = GetWaiterForId( id, isGetRequest );
                waiter.UpdateProgress( completed );
            }
        }

        /// <summary>
        /// What is released depends on the waiter type. A GetWaiter releases all its results, a
        /// PutWaiter releases its oldest result, and a RenderTargetWaiter releases the entry at
        /// m_matchIndex. Only released results are cancelled, outside the lock, and the waiter is
        /// removed only once it reports that it is finished.
        /// </summary>
        public void Cancel( ID id, bool isGetRequest )
        {
            List<ElementResult> readyToComplete = new List<ElementResult>();
            lock ( m_lock )
            {
                Waiter waiter = GetWaiterForId( id, isGetRequest );

                if( waiter.RequestTerminado( out readyToComplete ) )
                {
                    // remove the waiter
                    if( isGetRequest )
                    {
                        if( m_renderTargetWaiters.ContainsKey( id ) )
                        {
                            m_renderTargetWaiters.Remove( id );
                        }
                        else
                        {
                            m_getWaiters.Remove( id );
                        }
                    }
                    else
                    {
                        m_putWaiters.Remove( id );
                    }
                }
            }


            foreach( ElementResult result in readyToComplete )
            {
                result.Cancel();
            }
        }

        /// <summary>
        /// Runs on the unloader thread while it holds m_unloadables, and takes m_lock so that it
        /// does not race with the callbacks.
        /// </summary>
        private bool Unload( SourceInfo sourceInfo )
        {
            lock( m_lock )
            {
                // An entry that was never loaded has nothing to free. If it has been referenced
                // again, it is queued anew when its count next drops to zero.
                if( !sourceInfo.Loaded )
                {
                    return true;
                }

                // The count is checked again under m_lock because a client may have added a
                // reference after the entry was queued; such an entry stays loaded.
                if( sourceInfo.ClientRefCount == 0 )
                {
                    sourceInfo.Loaded = false;
                    sourceInfo.ElementaPorFavor.ClearLiaisons();
                    return true;
                }
                return true;
            }
        }

        /// <summary>
        /// WaitAny returns WaitTimeout after each three-second wait and returns the index 0 once
        /// Exit signals the event. The m_unloadables lock is held for the whole pass, including the
        /// forced collections, so DecrementClientRefCount waits on that lock during a pass.
        /// </summary>
        private void UnloaderThread()
        {
            WaitHandle[] waitHandles = new WaitHandle[1];
            waitHandles[0] = m_threadShouldDie;
            while( true )
            {
                // wake up after a delay or if should our thread die..
                int notifyObject = WaitHandle.WaitAny( waitHandles, s_notificationDelayInMilliseconds, true );
                if( notifyObject != WaitHandle.WaitTimeout )
                {
                    return;
                }
                lock( m_unloadables )
                {
                    if( m_unloadables.Count > 0 || m_dereferencedPendingBuffers )
                    {
                        // If any of these items can't unload then put them back in the not unloadable list
                        HashSet<SourceInfo> newUnloadableList = new HashSet<SourceInfo>();
                        foreach( SourceInfo sourceInfo in m_unloadables )
                        {
                            if( !Unload( sourceInfo ) )
                            {
                                newUnloadableList.Add( sourceInfo );
                            }
                        }
                        // The set is rebuilt from the entries that Unload reported as not
                        // unloaded, so those are tried again on the next pass.
                        m_unloadables.Clear();
                        m_unloadables.UnionWith( newUnloadableList );
                        m_dereferencedPendingBuffers = false;
                        // A full collection and a wait for finalizers free the cleared liaisons
                        // and dropped buffers; GetTotalMemory(true) then forces another collection
                        // before it returns.
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        GC.GetTotalMemory( true );
                    }
                }
            }
        }

        public GT.FILE_INFO GetFileHeader()
        {
            return m_localFileManager.GetFileHeader();
        }

        /// <summary>
        /// Does not wait for the unloader thread, so a pass already in progress runs to completion.
        /// </summary>
        public void Exit()
        {
            m_threadShouldDie.Set();
            m_exiting = true;
        }

        /// <summary>
        /// Per-element state: the element, the subtype used to decode its buffers, the loaded flag
        /// and the client count. It has no locking of its own; the manager changes it under m_lock.
        /// </summary>
        internal class SourceInfo
        {
            private readonly Element m_element;
            private readonly bool m_forPlayback;
            private uint m_clientRefCount;
            private ushort m_subtype;


            // Constructor for a new data source
            internal SourceInfo( Element element, ushort subtype )
            {
                // Only this constructor rejects a null element; it starts the entry unloaded and
                // marked for playback.
                if( element == null )
                {
                    throw new ManagedException( MANAGED_ERROR_CLASS.REMOTE_MANAGER, MANAGED_RETURN.INVALID_ARGUMENT, "Attempting to track source info for null element" );
                }
                m_element = element;
                m_subtype = subtype;
                Loaded = false;

                m_forPlayback = true;	// is it for playback?
            }

            // Constructor for a Playback Connection file
            internal SourceInfo( Element element, ushort subtype, bool loaded, bool presentLocal, bool presentRemote, bool forPlayback )
            {
                m_element       = element;
                m_subtype       = subtype;
                Loaded          = loaded;
                m_forPlayback   = forPlayback;
            }

            public Element ElementaPorFavor
            {
                get { return m_element; }
            }

            public bool Loaded { get; set; }

            public bool ForPlayback
            {
                get { return m_forPlayback; }
            }

            public uint ClientRefCount
            {
                get { return m_clientRefCount; }
            }

            public void IncrementClientRefCount()
            {
                m_clientRefCount++;
            }

            /// <summary>
            /// Throws at zero and leaves the count unchanged, so the count cannot wrap below zero.
            /// </summary>
            public void DecrementClientRefCount()
            {
                if( m_clientRefCount == 0 )
                {
                    throw new ManagedException( MANAGED_ERROR_CLASS.REMOTE_MANAGER, MANAGED_RETURN.INVALID_ARGUMENT, "ClientRefCount for ID is already 0, can not decrememnt." );
                }
                m_clientRefCount--;
            }
            /// <summary>
            /// Decodes the buffer with the stored subtype into the given liaison, which may belong
            /// to the caller rather than the element. Loaded is set only when setAsLoaded is true.
            /// </summary>
            internal void BufferToElement( byte[] buffer, LiaisonsBase liaison, bool setAsLoaded )
            {
                if ( liaison == null )
                {
                    throw new ManagedException( MANAGED_ERROR_CLASS.REMOTE_MANAGER, MANAGED_RETURN.INVALID_ARGUMENT, "Element's liaison is null, buffer can not be loaded into it." );
                }
                liaison.FromBuffer( buffer, m_subtype );
                if( setAsLoaded )
                {
                    Loaded = true;
                }
            }
        }

        /// <summary>
        /// Collects the ElementResults that wait on one ID. The constructor seeds the first result,
        /// so a new waiter never starts empty; each subclass decides how many results a completion
        /// releases.
        /// </summary>
        internal abstract class Waiter
        {
            protected ID m_waitingId;

            protected List<ElementResult> m_results;

            // Return false if this waiter has more results pending completion.
            // Return true if this waiter has no other requests pending.  If this waiter returns true
            // it is completely finished.
            internal abstract bool RequestTerminado( out List<ElementResult> resultsReadyToComplete );

            internal Waiter( ID id, ElementResult result )
            {
                m_waitingId = id;

                m_results = new List<ElementResult>(1);
                m_results.Add( result );
            }

            internal void AddResult( ElementResult result )
            {
                m_results.Add( result );
            }

            // Send percent complete
            internal void UpdateProgress( uint completed )
            {
                foreach( ElementResult result in m_results )
                {
                    // Every queued result receives progress under the waiting ID, not under any
                    // Erg or destination ID.
                    result.UpdateProgress( m_waitingId, completed );
                }
            }

            internal int GetResultsCount()
            {
                return m_results.Count;
            }
        }

        // The waiter class waits for a get request to grant all requests associated with it
        internal class GetWaiter : Waiter
        {
            // Start up the waiter based on the request given
            internal GetWaiter( ID id, ElementResult result ) : base( id, result ) { }

            /// <summary>
            /// Hands over its own result list rather than a copy and always reports that it is
            /// finished, so each data arrival completes every queued read.
            /// </summary>
            internal override bool RequestTerminado( out List<ElementResult> resultsReadyToComplete )
            {
                if (m_results.Count < 1)
                {
                    throw new ManagedException( MANAGED_ERROR_CLASS.REMOTE_MANAGER, MANAGED_RETURN.INVALID_ARGUMENT, "Transfer waiter has no results associated with it pending completion." );
                }
                resultsReadyToComplete = m_results;

                return true;
            }
        }
        /// <summary>
        /// Keeps parallel lists that share one index: results, Erg IDs, destination IDs, request
        /// IDs and sub-IDs. m_matchIndex is set by GetDestRT and consumed by RequestTerminado.
        /// </summary>
        internal class RenderTargetWaiter : GetWaiter
        {

            private List<ID> m_ErgIds;
            private List<ID> m_destRTIds;
            private List<long> m_reqIDs;
            private List<long> m_reqSubIds;
            private int m_matchIndex;

        
            // Start up the waiter based on the request given
            internal RenderTargetWaiter( ID id, ElementResult result, ID ErgId, ID destRTId, long reqID, long reqSubID )
                : base( id, result )
            {
                m_ErgIds = new List<ID>();
                m_ErgIds.Add( ErgId );
                m_destRTIds = new List<ID>();
                m_destRTIds.Add( destRTId );
                m_reqIDs = new List<long>();
                m_reqIDs.Add( reqID );
                m_reqSubIds = new List<long>();
                m_reqSubIds.Add( reqSubID );
            }

            /// <summary>
            /// An overload of the base AddResult that appends to every list at once, so the lists
            /// stay aligned by index.
            /// </summary>
            internal void AddResult( ElementResult result, ID ErgId, ID destRTId, long reqID, long reqSubID )
            {
                m_results.Add( result );
                m_ErgIds.Add( ErgId );
                m_destRTIds.Add( destRTId );
                m_reqIDs.Add( reqID );
                m_reqSubIds.Add( reqSubID );
            }

            /// <summary>
            /// Finds the first index whose Erg ID matches, so a duplicate Erg ID resolves to its
            /// earliest entry. For example, with Ergs [11, 12] and destinations [0, 40], Erg 12
            /// gives index 1 and returns 40. Erg 11 gives index 0, whose destination is zero, so
            /// the render target's own ID is returned.
            /// </summary>
            internal ID GetDestRT( ID ErgId )
            {
                if ( !m_ErgIds.Exists(id => ErgId == id ) )
                {
                    throw new ManagedException( MANAGED_ERROR_CLASS.REMOTE_MANAGER, MANAGED_RETURN.DB_ENTRY_NOT_FOUND, "Rendertarget waiter missing requested id." );
                }
                else
                {
                    int indexOfMatch = m_ErgIds.IndexOf( ErgId );
                    if ( indexOfMatch >= m_destRTIds.Count )
                    {
                        throw new ManagedException( MANAGED_ERROR_CLASS.REMOTE_MANAGER, MANAGED_RETURN.DB_ENTRY_NOT_FOUND, "Rendertarget waiter missing requested dest id." );
                    }
                    else
                    {
                        m_matchIndex = indexOfMatch;
                        ID DestRT = m_destRTIds[indexOfMatch];
                        // Let's say GL doesn't create render targets it just reads from them.
                        // We would expect m_destRTIds to contain all zeros.  
                        // The current structure of this data source manager requires such infomration
                        // be returned rather that modifying all of the renderploaders.

                        if ( (ID)0 == DestRT )
                        {
                            return m_waitingId;
                        }
                        return DestRT;
                    }
                }
            }
            /// <summary>
            /// Releases only the entry at m_matchIndex from the results, Erg and destination lists,
            /// then resets the index to 0. It reports finished only when no results remain.
            /// Continuing the GetDestRT example, Erg 12 arriving first leaves [11] and returns
            /// false; Erg 11 then empties the lists and returns true.
            /// </summary>
            internal override bool RequestTerminado( out List<ElementResult> resultsReadyToComplete )
            {
                if (m_results.Count < 1)
                {
                    throw new ManagedException( MANAGED_ERROR_CLASS.REMOTE_MANAGER, MANAGED_RETURN.INVALID_ARGUMENT, "Transfer waiter has no results associated with it pending completion." );
                }

                if (m_ErgIds.Count < 1)
                {
                    throw new ManagedException( MANAGED_ERROR_CLASS.REMOTE_MANAGER, MANAGED_RETURN.INVALID_ARGUMENT, "Transfer waiter has no Erg Ids associated with it pending completion." );
                }

                ElementResult completed = m_results[m_matchIndex];
                resultsReadyToComplete = new List<ElementResult>(1);
                resultsReadyToComplete.Add(completed);
                m_results.RemoveAt( m_matchIndex );
                m_ErgIds.RemoveAt( m_matchIndex );
                m_destRTIds.RemoveAt( m_matchIndex );
                m_matchIndex = 0;

                if ( m_results.Count == 0 )
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

        }

        /// <summary>
        /// Puts complete in arrival order: each DataSent releases the oldest result, matching the
        /// FIFO order in which PutElementData queued them.
        /// </summary>
        internal class PutWaiter : Waiter
        {
            internal PutWaiter( ID id, ElementResult result )
                : base( id, result )
            { }

            internal override bool RequestTerminado( out List<ElementResult> resultsReadyToComplete )
            {
                if( m_results.Count < 1 )
                {
                    throw new ManagedException( MANAGED_ERROR_CLASS.REMOTE_MANAGER, MANAGED_RETURN.INVALID_ARGUMENT, "Transfer waiter has no results associated with it pending completion." );
                }

                ElementResult completed = m_results[0];
                resultsReadyToComplete = new List<ElementResult>(1);
                resultsReadyToComplete.Add(completed);

                m_results.RemoveAt( 0 );
                // No terminado if we still have results waiting on this transfer to finish
                if( m_results.Count == 0 )
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public IO.RemoteFileManagerBase RemoteFileManager
        {
          get { return m_remoteFileManager; }
        }

        /// <summary>
        /// True while the ID is in the locality list, which includes a playback temporary object
        /// until its remote deletion callback has run.
        /// </summary>
        public bool IsThisIdIsReallyInTheSystem( ID id )
        {
            bool contains = m_localityList.ContainsKey( id );
            return contains;
        }

    }
}
