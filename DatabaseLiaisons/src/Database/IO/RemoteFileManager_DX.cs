/*
 * Moves trace files and their entry data between this process and a remote playback server over
 * one shared RPC client session, and runs playback jobs on that server. Opening a file either
 * reuses a cached copy on the target whose header matches, or uploads the local file in 1 MB
 * chunks and then opens it; the entries are then loaded into the base class's entry map. Entry
 * data is read and written at most 65535 bytes per call, and each call advances the request's
 * CurrentOffset until it reaches TotalSize. Playback work such as metrics, render targets, pixel
 * history, shader profiles, temporary objects and data versions is wrapped in nested request
 * classes and handed to m_PutRequests through ProcessRequest. The metric, render target and pixel
 * history requests block on an AutoResetEvent until their remote callback sets it. System, device
 * and version info is fetched once and then returned from cached fields.
 */
#region Using Directives
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;

using Database.Liaisons;
using Database.Playback;
using static Database.Playback.Metrics;
using DBCommon;
using GT;
using rpc_stub;

using PLAYBACK_CALLBACK_RESULT = global::Playback.PLAYBACK_CALLBACK_RESULT;
#endregion Using Declarations


namespace Database.IO
{
    public class RemoteFileManager_DX : RemoteFileManagerBase
    {
        /// <summary>
        /// Chunk cap for entry reads and writes: UInt16.MaxValue is 65535 bytes, not 65536. A
        /// 200000-byte entry takes four calls: three of 65535 bytes (196605 in total), then one of
        /// 3395.
        /// </summary>
        private const uint m_MaxChunkSize = UInt16.MaxValue;

        /// <summary>
        /// Path of the local trace that HandleOpenAgainstRequest uploads when the target has no
        /// usable cached copy. It is set only through the LocalFileName setter, so it must be
        /// assigned before an open that may need to upload.
        /// </summary>
        private string m_LocalFileName;

        /// <summary>
        /// Shared RPC session used by every remote call, including those made by the nested request
        /// objects, which get it at construction. Disconnect sets it to null, which IsConnected
        /// reports, and most other methods dereference it without a check.
        /// </summary>
        private RPCClientSession m_session;

        // Since GT cannot be called doing playback, we need to remember what GT reported
        // at the beginning of the session. To preserve performance, we only get the
        // info on Open and have our interface methods return m_retrievedInfo.
        private bool m_queriedGT;
        
        /// <summary>
        /// Becomes true only when GT_IsSupportedDevice returns without throwing. It stays false if
        /// that call throws after the info queries succeeded.
        /// </summary>
        private bool m_isSupportedDevice;

        /// <summary>
        /// Sizes of the cached remote files, keyed by lowercased file name. Rebuilt on each
        /// RemoteFileList call and empty until the first one.
        /// </summary>
        private Dictionary<string, ulong> m_fileSizes = new Dictionary<string, ulong>();
        
        /// <summary>
        /// Cached results of the three info queries in RetrieveInfoThroughGT. The getters return
        /// these after the first successful fetch.
        /// </summary>
        private GT_SYSTEM_INFO m_systemInfo = new GT_SYSTEM_INFO();
        private GT_DEVICE_CONFIG m_deviceInfo = new GT_DEVICE_CONFIG();
        private GT_VERSION_INFO m_versionInfo = new GT_VERSION_INFO();

        /// <summary>
        /// Connects the shared session to in_serverAddress, trying up to four times. Attempts 0, 1
        /// and 2 each fail, sleep 500 ms and retry; a fourth failure sees attempts == 3 and
        /// rethrows. Only after connecting does it register the exception, shutdown and timeout
        /// handlers.
        /// </summary>
        public RemoteFileManager_DX(String in_serverAddress, VoidCallback in_shutdownHandler,
                                    VoidCallback in_timeoutHandler)
        {
            // m_serverAddress is inherited from the base class and is stored before the connection
            // attempts.
            m_serverAddress = in_serverAddress;

            // NOTE: This makes the assumption hardcoded that there is only one c# session. To make this
            // more scalable would require the use of GUID or something else.
            m_session = RPCClientSession.Instance;

            // Counts failed connection attempts; it is compared before it is incremented, which
            // gives four tries and at most three 500 ms sleeps in total.
            int attempts = 0;
            while (true)
            {
                try
                {
                    m_session.Connect(in_serverAddress);
                }
                catch (Exception)
                {
                    if (attempts > 2)
                    {
                        // A bare throw rethrows the last connection exception with its original
                        // stack, so the caller sees the real cause and not a wrapper.
                        throw;
                    }

                    System.Threading.Thread.Sleep(500);
                    ++attempts;
                    continue;
                }

                break;
            }
      
            // From here on, RPC request exceptions go to RPCExceptionHandler and from there to the
            // global catcher.
            m_session.RequestExceptionCallback(RPCExceptionHandler);
            // Null handlers are skipped, so the session gets a shutdown or timeout callback only
            // when the caller supplied one; each is registered through the delegate's Invoke
            // method.
            if( in_shutdownHandler != null )
            {
                m_session.ShutdownCallback(in_shutdownHandler.Invoke);
            }

            if( in_timeoutHandler != null )
            {
                m_session.TimeOutCallback(in_timeoutHandler.Invoke);
            }
        }

        /// <summary>
        /// Forwards exceptions raised by RPC requests to the global catcher. Disconnect unregisters
        /// this handler by passing null before it tears the session down.
        /// </summary>
        public void RPCExceptionHandler( ManagedException ex )
        {
            GlobalExceptionCatcher.Instance.Catch( ex );
        }

        /// <summary>
        /// Builds the put queue that all queued work in this class goes through. HandlePutRequest
        /// is the per-chunk worker and PutRequestComplete the completion hook. It must run before
        /// PutData or any method that calls m_PutRequests.ProcessRequest.
        /// </summary>
        public override void CreateRequestManager()
        {
            m_PutRequests = new PutRequestManager("Put Queue: " + ToString(), m_TransferProgress,
                                                   m_cancelCallback, HandlePutRequest, PutRequestComplete);
        }

        /// <summary>
        /// Makes the target's cached copy match the local trace, then leaves it open for playback.
        /// It first tries to open the cached copy. A matching copy is reused; a missing one is
        /// uploaded; a corrupt or mismatched one is uploaded again only if the user agrees,
        /// otherwise a _Cancel error code is thrown. sourceFileHeader is the local header used for
        /// the comparison and becomes m_fileHeader after an upload.
        /// </summary>
        public override void HandleOpenAgainstRequest(string in_filename, GT.FILE_INFO sourceFileHeader, bool shareWithPlayback)
        {
            FileInfo info = new FileInfo( in_filename );
            // Assumed present until Open fails with the file-open error code; the corrupt-cache
            // branch also clears it after deleting the copy.
            bool fExistsOnTarget = true;

            // Starts true and is cleared only when the cached header matches or the upload
            // completes; it decides whether the upload block runs.
            m_NewFile = true;
            try
            {
                // Query if the target already has that trace loaded
                if (shareWithPlayback)
                {
                    // With sharing, the full local path (directory, a backslash, then the name) is
                    // passed, for example C:\traces\a.trc; otherwise only the bare name a.trc,
                    // which is also the name used for the cache entry.
                    m_session.PlaybackAPI.Open( info.DirectoryName +@"\" +info.Name, ErrorHandler );
                }
                else
                {
                    m_session.PlaybackAPI.Open( info.Name, ErrorHandler );
                }
            }
            catch( ManagedException ex )
            {
                // Three error codes are handled here: file-open error means not cached, invalid
                // chunk size means a corrupt cache entry, and sharing violation is rewrapped.
                // Every other ManagedException is rethrown unchanged.
                if( ex.GetErrCodeType() == MANAGED_RETURN.GTERR_FILE_OPEN_ERROR )
                {
                    // file doesn't exist on target
                    fExistsOnTarget = false;
                }
                else if( ex.GetErrCodeType() == MANAGED_RETURN.GTERR_INVALID_CHUNK_SIZE)
                {
                    // An invalid chunk size on open is treated as a damaged cache entry, and the
                    // user is asked whether to replace it.
                    ManagedException exNew = new ManagedException( MANAGED_ERROR_CLASS.GT_ERROR_CLASS_MANAGED,
                                                MANAGED_RETURN.GTERR_QUESTION_FILE_CACHE_INVALID,
                                                "File already exists in remote cache and invalid", in_filename);
                    // A false return from ShowYesNoError means the user declined. The question
                    // code is then swapped for its _Cancel twin, so callers can tell a user
                    // decline apart from an actual failure.
                    if( !GlobalExceptionCatcher.Instance.ShowYesNoError(exNew) )
                    {
                        // Convert to an exception we can really throw.
                        exNew = new ManagedException( MANAGED_ERROR_CLASS.GT_ERROR_CLASS_MANAGED,
                                                            MANAGED_RETURN.GTERR_QUESTION_FILE_CACHE_INVALID_Cancel,
                                                            "File already exists in remote cache and invalid", in_filename);
                        throw exNew;
                    }
                    // So in this case we want to delete the cache and re-transfer.
                    m_session.PlaybackAPI.Close();
                    // The damaged entry is closed and deleted, so CreateCachedFile in the upload
                    // block starts a fresh entry under the same name.
                    m_session.CacheManagerAPI.DeleteCachedFile( info.Name );
                    fExistsOnTarget = false;
                }
                else if (ex.GetErrCodeType() == MANAGED_RETURN.GTERR_SHARING_VIOLATION)
                {
                    // Same error code, but with a message that tells the user the file may be held
                    // by another application.
                    throw new ManagedException(MANAGED_ERROR_CLASS.GT_ERROR_CLASS_MANAGED,
                                               MANAGED_RETURN.GTERR_SHARING_VIOLATION,
                                               "File open failed.  Possibly still in use.",
                                               in_filename + " - File may be in use by another application.  Try restarting monitor.");
                }
                else
                {
                    throw;
                }
            }

            // Runs only when the remote open succeeded, so GetFileInfo reads the header of the
            // cached copy.
            if( fExistsOnTarget )
            {
                // See if it's newly created
                m_fileHeader = new FILE_INFO(); // Clear out contents to reuse struct
                // The struct is reset before being filled through ref, so no field from an earlier
                // file survives if the call leaves fields untouched.
                m_session.PlaybackAPI.GetFileInfo( ref m_fileHeader );

                // Only file_id and entry_count are compared. A cached copy that differs from the
                // local trace in other header fields still counts as matching and is reused.
                if( ( m_fileHeader.file_id != sourceFileHeader.file_id ) ||
                    ( m_fileHeader.entry_count != sourceFileHeader.entry_count ))
                {
                    ManagedException ex = new ManagedException( MANAGED_ERROR_CLASS.GT_ERROR_CLASS_MANAGED,
                                                MANAGED_RETURN.GTERR_QUESTION_FILE_CACHE_INVALID,
                                                "File already exists in remote cache and doesn't match", in_filename);
                    if( !GlobalExceptionCatcher.Instance.ShowYesNoError(ex) )
                    {
                        // Convert to an exception we can really throw.
                        ex = new ManagedException( MANAGED_ERROR_CLASS.GT_ERROR_CLASS_MANAGED,
                                                            MANAGED_RETURN.GTERR_QUESTION_FILE_CACHE_INVALID_Cancel,
                                                            "File already exists in remote cache and doesn't match", in_filename);
                        throw ex;
                    }

                    // So in this case we want to close the playback handle and delete the cache
                    m_session.PlaybackAPI.Close();
                    // The playback handle is closed first, then the entry is deleted. m_NewFile is
                    // still true, so the upload block below recreates the entry.
                    m_session.CacheManagerAPI.DeleteCachedFile(info.Name);
                }
                else
                {
                    // Cached file appears to be correct... so don't transfer it.
                    m_NewFile = false;
                }
            }


            // Upload path: create the cache entry, stream the local file in 1 MB chunks with
            // progress and cancel checks, close the entry, then open it for playback.
            if( m_NewFile )
            {
                try
                {
                    // Local alias of the session used for the cache calls in the transfer loop.
                    RPCClientSession session = m_session;
                    // Create a new entry
                    session.CacheManagerAPI.CreateCachedFile( info.Name );

                    // Then we have to iterate over the binary file we have locally and map to the remote instance
                    FileStream stream = File.Open( m_LocalFileName, FileMode.Open, FileAccess.Read, FileShare.Read );

                    // Send up in chunks of 1MB
                    Byte[] data = new Byte[1024*1024];

                    // Example for a 2.5 MB file of 2621440 bytes: fullReads is 2, so two full 1 MB
                    // chunks are sent at offsets 0 and 1048576. The tail of 524288 bytes then goes
                    // at offset 2097152, and the progress range is 0 to 2.
                    UInt64 length = (UInt64)stream.Length;
                    m_progress.Show();
                    m_progress.SetMainText( "Transferring " + info.Name + " to remote cache." );
                    UInt64 offset = 0; 
                    // Read 1MB chunks
                    int fullReads = (int)(length / (1024*1024));
                    m_progress.SetRange(0, fullReads);
                    
                    // Start time for the remaining-time estimate shown in the progress dialog.
                    DateTime startDateTime = System.DateTime.Now;
                    // Read in MB chunks into memory to reduce memory footprint for larger files.

                    for (int iter = 0; iter < fullReads; ++iter)
                    {
                        // Cancel is checked both before and after each send, so a cancel during a
                        // send stops the loop before the next chunk is read.
                        stream.Read(data, 0, data.Length);

                        if (m_progress.Canceled())
                        {
                            break;
                        }

                        // Each chunk is written at its byte offset in the remote entry; offset
                        // advances only after a successful send.
                        session.CacheManagerAPI.PutCachedFileChunk( offset, data );

                        if (m_progress.Canceled())
                        {
                            break;
                        }
                        offset += 1024*1024;
                        // Remaining time = remaining bytes / (bytes sent / elapsed ms). Example:
                        // in a 10 MB file, 1 MB sent in 2000 ms gives 524.288 bytes/ms. The
                        // remaining 9437184 bytes then take 18000 ms, shown as 18 seconds after
                        // integer division by 1000.
                        TimeSpan deltaTime = System.DateTime.Now - startDateTime;// if we cycle after a number of iterations
                        float nBytesPerMillisecond = offset/(float)deltaTime.TotalMilliseconds;
                        float nMillsecondsRemaining = (length - offset)/nBytesPerMillisecond;
                        m_progress.SetStatusText(String.Format("Time remaining: {0} seconds.", (int)nMillsecondsRemaining/1000));
                        
                        m_progress.Increment(iter);
                    }

                    // The tail is resized to length minus offset. When the length is an exact
                    // multiple of 1 MB, the tail is zero bytes and an empty chunk is still sent at
                    // the end offset.
                    if( !m_progress.Canceled() )
                    {
                        // Last read of <1MB chunk
                        Array.Resize(ref data, (int)(length-offset));
                        stream.Read(data, 0, data.Length);
                        if (!m_progress.Canceled())
                        {
                            session.CacheManagerAPI.PutCachedFileChunk(offset, data);
                            m_progress.Increment(fullReads);
                        }
                    }

                    // Lets tell the other end that we're done writing the file
                    session.CacheManagerAPI.CloseCachedFile();
                    // The cache entry is closed before the stream, on both the completed and the
                    // cancelled path.
                    stream.Close();

                    m_progress.Hide();

                    // After a cancel, the partial entry is closed and deleted, and a
                    // CANCEL_FILE_TRANSFER error is thrown. The catch below passes it through
                    // unchanged, because it is in the managed class.
                    if( m_progress.Canceled() )
                    {
                        // remote file state no longer valid.
                        m_session.PlaybackAPI.Close();
                        // We'll need to start clean.
                        m_session.CacheManagerAPI.DeleteCachedFile( info.Name );

                        // Throw a different exception type to signal we shouldn't be trying to open this file
                        throw new ManagedException(MANAGED_ERROR_CLASS.GT_ERROR_CLASS_MANAGED,
                                                    MANAGED_RETURN.GTERR_CANCEL_FILE_TRANSFER,
                                                    "User canceled file transfer.");
                    }

                    // Now playback can open the file
                    m_session.PlaybackAPI.Open( info.Name, ErrorHandler );
                    // The uploaded copy was built from the local file, so the local header is
                    // taken as the remote header, with no GetFileInfo round trip.
                    m_fileHeader = sourceFileHeader;
                    m_NewFile = false;
                }
                catch(ManagedException ex)
                {
                    // Managed-class exceptions, including the cancel code and any _Cancel code,
                    // pass through. Any other ManagedException is taken to be an RPC failure and
                    // is replaced with the PUT_CACHED_FILE_CHUNK code.
                    if( ex.GetErrClassType() == MANAGED_ERROR_CLASS.GT_ERROR_CLASS_MANAGED )
                    {
                        throw ex;
                    }
                    else // Assume RPC
                    {
                        throw new ManagedException( MANAGED_ERROR_CLASS.GT_ERROR_CLASS_MANAGED,
                                                    MANAGED_RETURN.GTERR_RPC_PUT_CACHED_FILE_CHUNK,
                                                    "" );
                    }
                }
                catch
                {
                    // Non-managed exceptions, such as file I/O errors while reading the local
                    // trace, are reported with the same PUT_CACHED_FILE_CHUNK code and an empty
                    // message.
                    throw new ManagedException( MANAGED_ERROR_CLASS.GT_ERROR_CLASS_MANAGED,
                                                MANAGED_RETURN.GTERR_RPC_PUT_CACHED_FILE_CHUNK,
                                                "" );
                }
            }
        }

        /// <summary>
        /// Opens a file that is already on the target, with no header comparison or upload. It can
        /// delete the cached copy first. It then loads the header and runs the device/driver and
        /// graphics-API checks, which are skipped if either open call throws.
        /// </summary>
        public override void HandleOpenRequest( String in_filename, Boolean overwriteExistingFile, Boolean shareWithPlayback )
        {
            // initial development flag
            if (in_filename == null)
            {
                // A null name turns into the fixed name developer_test, and the deletion below is
                // forced.
                overwriteExistingFile = true;
                in_filename = "developer_test";
            }

            FileInfo info = new FileInfo( in_filename );

            // If required, erase the remote file so that we don't have to worry
            // about conflicts whenever transferring new frames.
            if (overwriteExistingFile)
            {
                try
                {
                    // Deleting the cached entry before opening means later frame transfers write
                    // into a fresh entry; any exception from the delete is swallowed.
                    m_session.CacheManagerAPI.DeleteCachedFile(info.Name);
                }
                catch
                {
                    // Ignore failures (currently there are no supported failures)
                    // This is just here because we will get at least one exception
                    // building core.exe with DBG pointed at release build binaries.
                }
            }

            if (shareWithPlayback)
            {
                // Same path rule as in HandleOpenAgainstRequest: the full local path when shared
                // with playback, otherwise the bare file name.
                m_session.PlaybackAPI.Open( info.DirectoryName + @"\" + info.Name, ErrorHandler );
            }
            else
            {
                m_session.PlaybackAPI.Open( info.Name, ErrorHandler );
            }

            // The header struct is reset and then filled from the target, so m_fileHeader
            // describes the file just opened.
            m_fileHeader = new FILE_INFO();
            m_session.PlaybackAPI.GetFileInfo( ref m_fileHeader );

            CheckForMatchingDeviceAndDriver();
            CheckIfGraphicsApiSupported();
        }

        /// <summary>
        /// Adds one Entry per remote playback entry to the base entry map. It returns true if the
        /// open was cancelled partway, otherwise true only when the map ended up non-empty; in that
        /// case m_NewFile is false.
        /// </summary>
        public override bool HandleGetSkeletonRequest()
        {
            // Let's retrieve all entries and submit to database
            foreach( global::Playback.Entry entry in m_session.PlaybackAPI.GetEntries() )
            {
                // Checked before each entry, so a cancel leaves the map holding only the entries
                // added so far and returns true right away.
                if (m_Status == FileManager.STATUS.OPEN_CANCELLED)
                {
                    return true;
                }
                // The remote entry's id, type, subtype, size and present flag are copied into a
                // local Entry.
                AddEntry(new Entry(entry.Id, entry.Type, entry.Subtype, entry.Size, entry.Present));
            }

            // Counts the whole m_entryMap, not just the entries added in this call; with zero
            // entries the file counts as new and the method returns false.
            m_NewFile = ( 0 == m_entryMap.Count );
            return !m_NewFile;
        }
        
        /// <summary>
        /// Closes the remote playback handle and swallows any exception, so a failed close never
        /// blocks the rest of the close sequence.
        /// </summary>
        public override void HandleCloseRequest()
        {
            try
            {
                // Close the playback file
                m_session.PlaybackAPI.Close();
            }
            catch( Exception )
            {
                // We don't really care, we're just tryign to close it to release the
                // file handle ASAP.
            }
        }

        /// <summary>
        /// Reads the next chunk of one entry into request.Data and returns true once the entry is
        /// complete. Example with TotalSize 100000: the first call reads 65535 bytes and returns
        /// false; the second reads 34465 bytes, reaches 100000 and returns true.
        /// </summary>
        public override bool HandleGetRequest(ElementRequest request)
        {
            // Currently we only need to execute a single get request since we
            // can transfer it in 64KB
            UInt32 chunkSize = m_MaxChunkSize;
            // Clamps the chunk to the bytes still unread so the last call never asks past
            // TotalSize.
            if( chunkSize > request.TotalSize - request.CurrentOffset )
            {
                chunkSize = request.TotalSize - request.CurrentOffset;
            }

            // The receive buffer is sized to this chunk and filled by the remote call through ref.
            Byte[] data = new Byte[chunkSize];
            try
            {
				// Entries of type DISPLAY_ERG_MAP are fetched through GetDisplayErgMapInstance;
				// all other types go through GetEntryData. The lookup needs request.Id to be in
				// m_entryMap; a missing key throws inside this try and ends up as GET_ENTRY.
				if (m_entryMap[request.Id].Type != ENTRY_TYPE.DISPLAY_ERG_MAP)
				{
					m_session.PlaybackAPI.GetEntryData( (UInt32)request.Id, request.CurrentOffset, ref data );
				}
				else
				{
					m_session.PlaybackAPI.GetDisplayErgMapInstance( (UInt32)request.Id, request.CurrentOffset, ref data );
				}
            }
            catch
            {
                // Any failure, RPC or lookup, is reported with the GET_ENTRY code and an empty
                // message.
                throw new ManagedException( MANAGED_ERROR_CLASS.GT_ERROR_CLASS_MANAGED,
                                            MANAGED_RETURN.GTERR_RPC_GET_ENTRY,
                                            "" );
            }

            // Copies the chunk to its place in request.Data, which must be at least TotalSize
            // bytes long.
            Array.ConstrainedCopy(data, 0, request.Data, (int)request.CurrentOffset, (int)chunkSize);
            request.CurrentOffset += chunkSize;

            return ( request.CurrentOffset == request.TotalSize );
        }

        /// <summary>
        /// Sends the next piece of one entry's data and returns true once CurrentOffset reaches
        /// TotalSize. A payload of up to 65535 bytes that has not started goes in one call, with no
        /// copy. Example: TotalSize 65535 takes the single-call path, while 65536 takes the chunked
        /// path and sends 65535 bytes, then 1.
        /// </summary>
        public override bool HandlePutRequest(ElementRequest request)
        {
            // The fast path needs both conditions; a request already partly sent always continues
            // through the chunked branch.
            if( 0 == request.CurrentOffset &&
                request.TotalSize <= m_MaxChunkSize )
            {
                try
                {
                    // The payload can be returned with a single chunk, so just send it
                    m_session.PlaybackAPI.SetEntryData( (UInt32)request.Id, (UInt32)request.Version, 0, request.Data );
                }
                catch
                {
                    throw new ManagedException( MANAGED_ERROR_CLASS.GT_ERROR_CLASS_MANAGED,
                                                MANAGED_RETURN.GTERR_RPC_SET_ENTRY,
                                                "" );
                }               
                
                // Marks the whole payload as sent so the return value is true.
                request.CurrentOffset = request.TotalSize;
            }
            else
            {
                // Chunk size is clamped as in HandleGetRequest, and the slice at CurrentOffset is
                // copied into its own array before the send.
                UInt32 chunkSize = m_MaxChunkSize;
                if( chunkSize > request.TotalSize - request.CurrentOffset )
                {
                    chunkSize = request.TotalSize - request.CurrentOffset;
                }

                Byte[] data = new Byte[chunkSize];
                Array.ConstrainedCopy(request.Data, (int)request.CurrentOffset, data, 0, (int)chunkSize);
                try
                {
                    // The current offset tells the target where this slice belongs within the
                    // entry and version.
                    m_session.PlaybackAPI.SetEntryData( (UInt32)request.Id, (UInt32)request.Version, request.CurrentOffset, data);
                }
                catch
                {
                    throw new ManagedException( MANAGED_ERROR_CLASS.GT_ERROR_CLASS_MANAGED,
                                                MANAGED_RETURN.GTERR_RPC_SET_ENTRY,
                                                "" );
                }

                request.CurrentOffset += chunkSize;
            }

            return ( request.CurrentOffset == request.TotalSize);
        }

        /// <summary>
        /// Write-only; there is no getter, and the value is used only by the upload in
        /// HandleOpenAgainstRequest.
        /// </summary>
        public string LocalFileName
        {
            set {m_LocalFileName = value;}
        }

        /// <summary>
        /// Queues a full replacement of one entry's data on the put queue. It requires the file to
        /// be OPENED and the liaison's buffer to be exactly the entry's size, and throws
        /// FILE_NOT_IN_CACHE when either check fails. The chunked sending itself happens in
        /// HandlePutRequest, the worker given to the put manager in CreateRequestManager.
        /// </summary>
        public override void PutData(ID id, Liaisons.LiaisonsBase liaison, RequestManager.DataSentCallback callback, VERSION version, ElementResult result)
        {
            if (STATUS.OPENED != m_Status)
            {
                throw new ManagedException(
                    MANAGED_ERROR_CLASS.GT_ERROR_CLASS_MANAGED,
                    MANAGED_RETURN.GTERR_FILE_NOT_IN_CACHE, "File not open");
            }
            byte[] data = liaison.ToBuffer();
            // A partial or oversized buffer is refused, so HandlePutRequest only ever writes whole
            // entries.
            if (data.Length != GetEntryDataSize(id))
            {
                throw new ManagedException(
                    MANAGED_ERROR_CLASS.GT_ERROR_CLASS_MANAGED,
                    MANAGED_RETURN.GTERR_FILE_NOT_IN_CACHE,
                    "Inconsistency between supplied data length and actual entry size when attempting to PutData.");
            }
            m_PutRequests.ProcessRequest(id, ref data, GetEntryDataSize(id), callback, version, result);
        }

        /// <summary>
        /// Returns an empty string when disconnected; otherwise the session fills retVal through
        /// ref.
        /// </summary>
        public override string GetTargetPlatformInfo()
        {
            string retVal = "";
            if( m_session != null )
            {
                m_session.GetTargetSystemInfo(ref retVal);
            }
            return retVal;
        }

        /// <summary>
        /// Detaches the exception handler before disconnecting, then drops the session. IsConnected
        /// becomes false, and further Disconnect calls do nothing.
        /// </summary>
        public override void Disconnect()
        {
            if (m_session != null)
            {
                m_session.RequestExceptionCallback(null);
                m_session.Disconnect();
                m_session = null;
            }
        }

        #region ShaderReplacement
        /// <summary>
        /// Throws NOT_YET_IMPLEMENTED on every call, so it never returns and error is never
        /// assigned.
        /// </summary>
        public override Boolean ReplaceShaders( List<ID> ergIds, String source, uint shaderType, out String error )
		{
            throw new ManagedException( MANAGED_ERROR_CLASS.GT_ERROR_CLASS_MANAGED,
					MANAGED_RETURN.GTERR_NOT_YET_IMPLEMENTED, "Shader compilation on target not supported for DX.");
		}
		#endregion

        /// <summary>
        /// True from construction until Disconnect sets the session to null; it says nothing about
        /// whether the remote end is still reachable.
        /// </summary>
        public override Boolean IsConnected
        {
            get
            {
                return (m_session != null);
            }
        }

		/// <summary>
		/// Lists the target's cached files and refreshes m_fileSizes in the same pass. The returned
		/// names keep their case, while the dictionary keys are lowercased. Two cached names that
		/// differ only in case map to one key, and Dictionary.Add throws ArgumentException on the
		/// second.
		/// </summary>
		public String[] RemoteFileList()
        {
			// The empty array is only an initial value; GetCachedFiles replaces it through out.
			CacheManager.CachedFile[] fileList = new CacheManager.CachedFile[0];
			m_session.CacheManagerAPI.GetCachedFiles(out fileList);

			m_fileSizes.Clear();
            String[] fileNames = new String[fileList.Length];
            for (int i = 0; i < fileNames.Length; ++i)
			{
				fileNames[i] = fileList[i].Name;
				m_fileSizes.Add(fileList[i].Name.ToLower(), fileList[i].Size);
			}
			return fileNames;
		}

		/// <summary>
		/// Returns the live dictionary, not a copy, so its contents change on the next
		/// RemoteFileList call.
		/// </summary>
		public Dictionary<string, ulong> RemoteFileSizes
        {
			get { return m_fileSizes; }
		}

		/// <summary>
		/// Returns nothing; only an exception from the remote call reaches the caller.
		/// </summary>
		public void IsWorkstationAvailable()
        {
			m_session.CoreServicesAPI.GT_IsWorkstationAvaliable();
		}

        /// <summary>
        /// Fills the three cached info structs and sets m_queriedGT before the support check. If
        /// one of the first three calls throws, m_queriedGT stays false and the next getter tries
        /// again. If only the support check throws, m_queriedGT is true, m_isSupportedDevice stays
        /// false, and no getter retries.
        /// </summary>
        public void RetrieveInfoThroughGT()
        {
            try
            {
                m_session.CoreServicesAPI.GT_GetSystemInfo(ref m_systemInfo);
                m_session.CoreServicesAPI.GT_GetDeviceInfo(ref m_deviceInfo);
                m_session.CoreServicesAPI.GT_Version(ref m_versionInfo);
                m_queriedGT = true;

                // Reaching the next line means the call did not throw, and that alone is what sets
                // m_isSupportedDevice.
                m_session.CoreServicesAPI.GT_IsSupportedDevice(); // To triger error.  Do not comment in.  Relax: it should not throw an error.
                m_isSupportedDevice = true;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Fetches lazily: the first call may run the remote queries and throw; later calls return
        /// the cached struct.
        /// </summary>
        public override GT_DEVICE_CONFIG GetDeviceInfo()
        {
            if( !m_queriedGT )
            {
               RetrieveInfoThroughGT();
            }

            return m_deviceInfo;
        }
        
		public override GT_VERSION_INFO GetVersionInfo()
        {
            if( !m_queriedGT )
            {
               RetrieveInfoThroughGT();
            }

            return m_versionInfo;
        }

		/// <summary>
		/// The first call can throw from the support check; after that it returns the cached flag
		/// without asking the target again.
		/// </summary>
		public override Boolean IsSupportedDevice()
        {
			if (!m_queriedGT)
			{
				RetrieveInfoThroughGT();
			}

			return m_isSupportedDevice;
		}
        
		public override GT_SYSTEM_INFO GetSystemInfo()
        {
            if( !m_queriedGT )
            {
               RetrieveInfoThroughGT();
            }

            return m_systemInfo;
        }

        /// <summary>
        /// Each of these version methods builds a request holding the session and queues it, so the
        /// data-version change runs in queue order with the other queued work.
        /// </summary>
        public void CreateExperimentalVersion()
        {
            CreateExperimentalVersionRequest request = new CreateExperimentalVersionRequest(m_session);
            m_PutRequests.ProcessRequest(request);
        }

        public void DeleteExperimentalVersion()
        {
            DeleteExperimentalVersionRequest request = new DeleteExperimentalVersionRequest(m_session);
            m_PutRequests.ProcessRequest(request);
        }

        public void CreateModifiedVersion()
        {
            CreateModifiedVersionRequest request = new CreateModifiedVersionRequest(m_session);
            m_PutRequests.ProcessRequest(request);
        }

        public override void ResetModifiedVersion()
        {
            ResetModifiedVersionRequest request = new ResetModifiedVersionRequest(m_session);
            m_PutRequests.ProcessRequest(request);
        }

        public override void SetPixelShaderColors(UInt32[] colors)
        {
            SetPixelShaderColorsRequest request = new SetPixelShaderColorsRequest(m_session, colors);
            m_PutRequests.ProcessRequest(request);
        }

        /// <summary>
        /// The entry is added to the local map before the remote create is queued, so the local map
        /// already lists it while the request is still waiting in the queue.
        /// </summary>
        public void CreateTemporaryObject(ID in_id, ENTRY_TYPE in_type, ushort in_subtype, uint in_size)
        {
            AddEntry(new Entry(in_id, in_type, in_subtype, in_size, false, true));
            CreateTemporaryObjectRequest request = new CreateTemporaryObjectRequest(m_session, in_id, in_type,
                                                                                    in_subtype, in_size);
            m_PutRequests.ProcessRequest(request);
        }

        /// <summary>
        /// The IDs leave the local map first; deletedCallback runs for each ID only after the
        /// remote delete succeeds.
        /// </summary>
        public void DeleteTemporaryObjects(ID[] in_ids, RequestManager.DataSentCallback deletedCallback)
        {
            RemoveEntry(in_ids);
            DeleteTemporaryObjectRequest request = new DeleteTemporaryObjectRequest(m_session, in_ids, deletedCallback);
            m_PutRequests.ProcessRequest(request);
        }


        #region Playback API Handling
        /// <summary>
        /// Base for every queued playback operation. It holds the session, the data version sent to
        /// the target, and the wait event that blocking subclasses store in InvokeRequest and their
        /// callbacks set. VersionAsUint casts the version for the RPC calls.
        /// </summary>
        abstract class PlaybackRequest : Request
        {
            protected RPCClientSession m_session;
            protected VERSION m_version;

            protected System.Threading.AutoResetEvent m_waitEvent;

            public PlaybackRequest(RPCClientSession session, VERSION version)
            {
                m_session = session;
                m_version = version;
            }

            public override VERSION Version
            {
                get { return m_version;  }
            }

            protected UInt32 VersionAsUint
            {
                get
                {
                    return (UInt32)Version;
                }
            }
        }

        /// <summary>
        /// Plays back a list of ergs and collects one set of metric values per erg through
        /// MetricHandler. InvokeRequest blocks until the callback has run once for each ID in
        /// m_result.Mvs.IDs.
        /// </summary>
        class ErgMetricPlaybackRequest : PlaybackRequest
        {
            /// <summary>
            /// Number of MetricHandler calls so far. InvokeRequest requires it to be 0, so a given
            /// request can start its playback only once.
            /// </summary>
            protected int m_ErgIndex;
            protected MetricsResult m_result;
            protected List<UInt32> m_overrideFlags;

            public ErgMetricPlaybackRequest(RPCClientSession session, MetricsResult result, List<UInt32> overrideFlags)
                : base(session, result.Mvs.Version)
            {
                m_result = result;
                m_overrideFlags = overrideFlags;   
            }

            /// <summary>
            /// ORIGINAL results are never invalidated by an override, while MODIFIED and
            /// EXPERIMENTAL always are. Any other version is invalidated when its numeric value is
            /// even: a value of 4 gives true and 5 gives false.
            /// </summary>
            public override bool InvalidatedByOverrideRequest(ID overrideId)
            {
                switch (m_version)
                {
                    case VERSION.ORIGINAL:
                        return false;
                    case VERSION.MODIFIED:
                        return true;
                    case VERSION.EXPERIMENTAL:
                        return true;
                    default:
                        if((int)m_version % 2 == 0)
                            return true;
                        else
                            return false;
                }
            }

            public override bool InvokeRequest(System.Threading.AutoResetEvent waitEvent)
            {
                // IDs and metric selectors are flattened to uint arrays for the RPC call.
                uint[] ids = ID.ToArray(m_result.Mvs.IDs);
                uint[] metrics = ID.ToArray(m_result.Mvs.Metrics);
                if (m_ErgIndex != 0)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.GT_ERROR_CLASS_MANAGED,
                                               MANAGED_RETURN.GTERR_INVALID_RESULT,
                                               "Playback request invocation should always precede erg index incrementation.");
                }

                // Stored before the remote call, because MetricHandler sets this event and may run
                // before WaitOne is reached.
                m_waitEvent = waitEvent;

                try
                {
                    // Each erg's metric values arrive through MetricHandler; errors go to
                    // ErrorHandler, which forwards them to the global catcher.
                    m_session.PlaybackAPI.Playback(ids, m_overrideFlags.ToArray(), VersionAsUint, metrics,
                                                   MetricHandler,
                                                   ErrorHandler);
                }
                catch
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.GT_ERROR_CLASS_MANAGED,
                                                    MANAGED_RETURN.GTERR_RPC_PLAYBACK_METRIC,
                                                    "");
                }

                // Waits with no timeout until MetricHandler signals that the last erg's values
                // have arrived.
                m_waitEvent.WaitOne();

                return true;
            }

            /// <summary>
            /// Cancels the shared result and returns true.
            /// </summary>
            public override bool Cancel()
            {
                m_result.Cancel();
                return true;
            }

            public override VERSION Version
            {
                get{return m_result.Mvs.Version;}
            }

            /// <summary>
            /// Runs once per erg. The i-th value in in_MetricList goes to the i-th MetricValues in
            /// the result, with negatives clamped to 0: [3.5, -1.0] stores 3.5 and 0. After
            /// IDs.Count calls the result is completed and the event set. An exception, such as a
            /// list shorter than ValueList, returns PLAYBACK_ERROR before m_ErgIndex advances.
            /// </summary>
            protected PLAYBACK_CALLBACK_RESULT MetricHandler(UInt32 in_ErgId,
                                                           Double[] in_MetricList)
            {
                try
                {
                    int i = 0;
                    foreach (MetricValues value in m_result.Mvs.ValueList)
                    {
                        double metricToUse = in_MetricList[i];
                        if (metricToUse < 0)
                        {
                            metricToUse = 0;
                        }
                        value.AddValue(metricToUse);
                        ++i;
                    }
                    // The erg is marked done before the counter moves, so the result already lists
                    // it when Complete runs on the last call.
                    m_result.MarkErgIdAsComplete(in_ErgId);
                    ++m_ErgIndex;
                    if (m_ErgIndex == m_result.Mvs.IDs.Count)
                    {
                        m_result.Complete();
                        m_waitEvent.Set();
                    }
                }
                catch
                {
                    return PLAYBACK_CALLBACK_RESULT.PLAYBACK_ERROR;
                }
                return PLAYBACK_CALLBACK_RESULT.PLAYBACK_OK;
            }

            protected PLAYBACK_CALLBACK_RESULT DataHandler(UInt32 in_ErgId,
                                                           UInt32 in_EntryId,
                                                           UInt32 in_EntrySize,
                                                           UInt32 in_EntryDataOffset,
                                                           byte[] in_Data)
            {
                 throw new ManagedException(MANAGED_ERROR_CLASS.GT_ERROR_CLASS_MANAGED,
                                                MANAGED_RETURN.GTERR_INVALID_RESULT,
                                                "There should be no data callback handled for Metric requests.");
            }

            /// <summary>
            /// Forwards the error to the global catcher and does not touch the wait event.
            /// </summary>
            protected void ErrorHandler(ManagedException in_ErrorCondition)
            {
                GlobalExceptionCatcher.Instance.Catch(in_ErrorCondition);
            }
        }

        /// <summary>
        /// Region variant: each ID in m_result.Mvs.IDs is a region that ergMap resolves to its erg
        /// list. Only the first and last erg of each region are sent as block bounds, and
        /// MetricHandler counts one callback per region. Example: a region mapped to [10, 11, 12]
        /// sends start 10 and end 12.
        /// </summary>
        class RegionMetricPlaybackRequest : ErgMetricPlaybackRequest
        {
            private Dictionary<ID, List<ID>> m_ergMap;

            public RegionMetricPlaybackRequest(RPCClientSession session, MetricsResult result,
                                               Dictionary<ID, List<ID>> ergMap, List<UInt32> overrideFlags)
                : base(session, result, overrideFlags)
            {
                m_ergMap = ergMap;
            }

            public override bool InvokeRequest(System.Threading.AutoResetEvent waitEvent)
            {
                uint[] metrics = ID.ToArray(m_result.Mvs.Metrics);
                if (m_ErgIndex != 0)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.GT_ERROR_CLASS_MANAGED,
                                               MANAGED_RETURN.GTERR_INVALID_RESULT,
                                               "Playback request invocation should always precede erg index incrementation.");
                }

                List<ID> startErgIds = new List<ID>(m_result.Mvs.IDs.Count);
                List<ID> endErgIds = new List<ID>(m_result.Mvs.IDs.Count);
                foreach (ID regionId in m_result.Mvs.IDs)
                {
                    // The lookup runs outside the try, so a region missing from ergMap throws
                    // KeyNotFoundException unwrapped, and an empty list throws INVALID_RESULT,
                    // both before any remote call.
                    List<ID> ids = m_ergMap[regionId];
                    if (ids.Count == 0)
                    {
                        throw new ManagedException(MANAGED_ERROR_CLASS.GT_ERROR_CLASS_MANAGED,
                                                   MANAGED_RETURN.GTERR_INVALID_RESULT,
                                                   "Region containing zero ergs can not be handled.");
                    }

                    startErgIds.Add(ids[0]);
                    endErgIds.Add(ids[ids.Count - 1]);
                }

                uint[] startIds = ID.ToArray(startErgIds);
                uint[] endIds = ID.ToArray(endErgIds);

                m_waitEvent = waitEvent;

                try
                {
                    // One shader-check flag per region; the loop sets every flag to 0, which the
                    // inline note marks as evaluate everything.
                    uint[] shaderCheck = new uint[startIds.GetLength(0)];
                    for (uint i = 0; i < shaderCheck.GetLength(0); i++)
                    {
                        shaderCheck[i] = 0; // evaluate everything.
                    }

                    m_session.PlaybackAPI.PlaybackBlock(startIds, endIds,
                                                        m_overrideFlags.ToArray(), shaderCheck,
                                                        VersionAsUint, metrics,
                                                        MetricHandler,
                                                        ErrorHandler);
                }
                catch
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.GT_ERROR_CLASS_MANAGED,
                                               MANAGED_RETURN.GTERR_RPC_PLAYBACK_METRIC,
                                               "");
                }

                m_waitEvent.WaitOne();

                return true;
            }
        }
  
        /// <summary>
        /// Captures render target contents for a list of ergs. Each entry's data arrives in pieces
        /// that RenderTargetDataHandler assembles into one buffer. Every finished buffer goes to
        /// the received callback, and the wait ends when the entry for the last erg in m_ErgIds is
        /// complete.
        /// </summary>
        class RenderTargetPlaybackRequest : PlaybackRequest
        {
            private List<ID> m_ResourceIds;
            private List<ID> m_ErgIds;
            private List<uint> m_Flags;
            private UInt32 m_sizeX;
            private UInt32 m_sizeY;
            private List<UInt32> m_overrideFlags;
            private RequestManager.RenderTargetDataReceivedCallback m_ReceivedCallback;
            private CancelCallback m_cancelCallback;
            private ElementResult m_result;
            private uint m_size;
            private Byte[] m_data;

            public RenderTargetPlaybackRequest(RPCClientSession session,
                                             RenderTargetRequest RTRequestInfo,
                                             VERSION version,
                                             RequestManager.RenderTargetDataReceivedCallback ReceivedCallback,
                                             CancelCallback cancelCallback,
                                             ElementResult result )
                : base(session, version)
            {
                // Fields are filled only when RT_IDs and Erg_IDs have equal counts; otherwise
                // everything except the session and version is left unset.
                if (RTRequestInfo.RT_IDs.Count == RTRequestInfo.Erg_IDs.Count)
                {
                    // Depth and stencil use DepthStencil_IDs; a DirectX DX9 trace, as reported by
                    // FrameDB.MrsCutie, uses RT_IDs; every other case uses RT_View_IDs.
                    if ((RENDER_TARGET_TYPE.DEPTH == RTRequestInfo.renderTargetType) ||
                        (RENDER_TARGET_TYPE.STENCIL == RTRequestInfo.renderTargetType))
                    {
                        m_ResourceIds = RTRequestInfo.DepthStencil_IDs;
                    }
                    else if (FrameDB.MrsCutie.GraphicsApi == GRAPHICS_API.DIRECTX && 
                        FrameDB.MrsCutie.GraphicsDXVersion == GRAPHICS_DX_VERSION.DX9)
                    {
                        m_ResourceIds = RTRequestInfo.RT_IDs;
                    } 
                    else
                    {
                        m_ResourceIds = RTRequestInfo.RT_View_IDs;
                    }

                    m_ErgIds = RTRequestInfo.Erg_IDs;
                    m_sizeX = RTRequestInfo.ScaledSizeX;
                    m_sizeY = RTRequestInfo.ScaledSizeY;
                    // Per-erg booleans become 1 or 0. For stencil, 0x02 is ORed in afterwards, so
                    // [true, false] becomes [3, 2].
                    m_Flags = new List<uint>(RTRequestInfo.ErgRT_Flags.Count);
                    foreach (bool RTflag in RTRequestInfo.ErgRT_Flags)
                    {
                        if (RTflag)
                        {
                            m_Flags.Add(1);
                        }
                        else
                        {
                            m_Flags.Add(0);
                        }
                    }

                    if (RENDER_TARGET_TYPE.STENCIL == RTRequestInfo.renderTargetType)
                    {
                        // make sure we say it is a stencil buffer
                        for (int i = 0; i < m_Flags.Count; i++)
                        {
                            // if we are looking at stencil, we need to update the flags
                            m_Flags[i] |= 0x02;
                        }
                    }

                    m_version = version;
                    m_overrideFlags = RTRequestInfo.PlaybackOverrides;
                    m_ReceivedCallback = ReceivedCallback;
                    m_cancelCallback = cancelCallback;
                    m_result = result;
                }
            }

            /// <summary>
            /// Only ORIGINAL captures survive an override request; every other version is reported
            /// invalidated.
            /// </summary>
            public override bool InvalidatedByOverrideRequest(ID overrideId)
            {
                switch( m_version )
                {
                    case VERSION.ORIGINAL:
                        return false;
                    case VERSION.MODIFIED:
                    case VERSION.EXPERIMENTAL:
                    default:
                        return true;
                }
            }

            public override bool InvokeRequest(System.Threading.AutoResetEvent waitEvent)
            {
                uint[] ergIds = ID.ToArray(m_ErgIds);
                uint[] resourceIds = ID.ToArray(m_ResourceIds);

                uint[] flags = m_Flags.ToArray();

                // Stored before the RPC call so RenderTargetDataHandler can set it as soon as the
                // final entry completes.
                m_waitEvent = waitEvent;

                try
                {
                    // Data pieces go to RenderTargetDataHandler. Errors go to
                    // RenderTargetErrorHandler, which rethrows them.
                    m_session.PlaybackAPI.PlaybackCaptureRenderTarget(
                                                VersionAsUint,
                                                resourceIds,
                                                ergIds, 
                                                m_sizeX, m_sizeY,
                                                flags,
                                                m_overrideFlags.ToArray(),
                                                RenderTargetDataHandler,
                                                RenderTargetErrorHandler);
                }
                catch
                {
                    throw new ManagedException( MANAGED_ERROR_CLASS.GT_ERROR_CLASS_MANAGED,
                                                MANAGED_RETURN.GTERR_RPC_RENDER_TARGET,
                                                "");
                }

                // Blocks with no timeout until the last erg's entry has been fully assembled.
                m_waitEvent.WaitOne();

                return true;
            }

            /// <summary>
            /// Reports each resource ID as cancelled through the put manager's cancel callback and
            /// returns false, unlike the other requests' Cancel methods.
            /// </summary>
            public override bool Cancel()
            {
                for (int iter = 0; iter < m_ResourceIds.Count; ++iter)
                {
                    m_cancelCallback(m_ResourceIds[iter], true);
                }
                
                return false;
            }

            /// <summary>
            /// Only reports whether the result is already cancelled; it changes nothing.
            /// </summary>
            public override bool JustCancel()
            {
                return m_result.IsCancelled();
            }

            private PLAYBACK_CALLBACK_RESULT MetricHandler(UInt32 in_ErgId, Double[] in_MetricList)
            {
                return PLAYBACK_CALLBACK_RESULT.PLAYBACK_OK;
            }

            /// <summary>
            /// Builds one entry at a time. A piece at offset 0 allocates a buffer of
            /// in_RTEntrySize; each piece is copied to its offset and m_size grows by its length.
            /// Example with a 100000-byte entry: pieces of 65535 at offset 0 and 34465 at offset
            /// 65535 reach 100000, so the buffer is handed on and the state resets. Only
            /// ManagedException is caught, and the return value is PLAYBACK_OK on every path that
            /// returns.
            /// </summary>
            private PLAYBACK_CALLBACK_RESULT RenderTargetDataHandler(UInt32 in_ErgId,
                                                                     UInt32 in_RTEntryId,
                                                                     UInt32 in_RTEntrySize,
                                                                     UInt32 in_RTEntryDataOffset,
                                                                     byte[] in_Data,
                                                                     out bool out_bDone)
            {
                out_bDone = false;
                try
                {
                    if (0 == in_RTEntryDataOffset)
                    {
                        // A second offset-0 piece before the previous entry finished is an error;
                        // it is sent to the global catcher, and the unfinished buffer is kept.
                        if (m_data != null)
                        {
                            throw new ManagedException(MANAGED_ERROR_CLASS.GT_ERROR_CLASS_MANAGED,
                                                       MANAGED_RETURN.GTERR_INVALID_RESULT,
                                                       "Should only receive one offset == 0 in DataHandler.");
                        }

                        m_data = new Byte[in_RTEntrySize];
                    }

                    Array.ConstrainedCopy(in_Data, 0, m_data, (int)in_RTEntryDataOffset, in_Data.Length);
                    m_size += (uint)in_Data.Length;

                    // Completion is judged by the byte count alone, so pieces must not overlap or
                    // repeat.
                    if (m_size == in_RTEntrySize)
                    {
                        out_bDone = true;
                        m_ReceivedCallback(in_RTEntryId, in_ErgId, m_data);
                        
                        // not very efficient....
                        m_data = null;
                        m_size = 0;

                        // Indicates we got the final render target
                        if (in_ErgId == m_ErgIds[m_ErgIds.Count - 1])
                        {
                            // Only a finished entry whose erg ID equals the last one in m_ErgIds
                            // releases the wait in InvokeRequest.
                            m_waitEvent.Set();
                        }
                    }
                }
                catch(ManagedException ex)
                {
                    GlobalExceptionCatcher.Instance.Catch(ex);
                }

                return PLAYBACK_CALLBACK_RESULT.PLAYBACK_OK;
            }

            /// <summary>
            /// Rethrows the reported error from within the callback instead of recording it.
            /// </summary>
            private static void RenderTargetErrorHandler(ManagedException in_ErrorCondition)
            {
                // Pass this exception up to the handler inside the other thread.
                throw in_ErrorCondition;
            }
        }

        /// <summary>
        /// Fetches the history of one pixel (m_coordX, m_coordY) on one render target across a list
        /// of ergs. A single PixelHistoryHandler call delivers all results, completes the result
        /// and releases the wait in InvokeRequest.
        /// </summary>
        class PixelHistoryPlaybackRequest : PlaybackRequest
        {
            private List<ID> m_Ergs;
            private List<uint> m_overrideFlags;
            private ID m_RenderTargetId;
            private uint m_coordX;
            private uint m_coordY;
            private CancelCallback m_cancelCallback;
            private PixelHistoryResult m_result;

            public PixelHistoryPlaybackRequest(RPCClientSession session,
                                             List<ID> ergIds,
                                             List<UInt32> overrideFlags,
                                             ID renderTargetId,
                                             VERSION version,
                                             UInt32 coordX,
                                             UInt32 coordY,
                                             CancelCallback cancelCallback,
                                             PixelHistoryResult result)
                : base(session, version)
            {
                m_Ergs = ergIds;
                m_overrideFlags = overrideFlags;
                m_RenderTargetId = renderTargetId;
                m_version = version;
                m_coordX = coordX;
                m_coordY = coordY;
                m_cancelCallback = cancelCallback;
                m_result = result;
            }

            /// <summary>
            /// Same rule as render targets: only ORIGINAL is kept across an override.
            /// </summary>
            public override bool InvalidatedByOverrideRequest(ID overrideId)
            {
                switch (m_version)
                {
                    case VERSION.ORIGINAL:
                        return false;
                    case VERSION.MODIFIED:
                    case VERSION.EXPERIMENTAL:
                    default:
                        return true;
                }
            }

            public override bool InvokeRequest(System.Threading.AutoResetEvent waitEvent)
            {
                uint[] ergIds = ID.ToArray(m_Ergs);

                // Stored before the remote call because PixelHistoryHandler sets it.
                m_waitEvent = waitEvent;

                try
                {
                    m_session.PlaybackAPI.PlaybackPixelHistory(
                                                VersionAsUint,
                                                ergIds,
                                                m_overrideFlags.ToArray(),
                                                m_RenderTargetId,
                                                m_coordX,
                                                m_coordY,
                                                PixelHistoryHandler,
                                                ErrorHandler);
                }
                catch
                {
                    throw new ManagedException( MANAGED_ERROR_CLASS.GT_ERROR_CLASS_MANAGED,
                                                MANAGED_RETURN.GTERR_RPC_RENDER_TARGET,
                                                "");
                }

                // Blocks with no timeout until PixelHistoryHandler runs.
                m_waitEvent.WaitOne();

                return true;
            }
            
            /// <summary>
            /// Cancels the pixel-history result and returns true.
            /// </summary>
            public override bool Cancel()
            {
			    m_result.Cancel();
                return true;
            }

            public override bool JustCancel()
            {
                return m_result.IsCancelled();
            }

            /// <summary>
            /// Copies the arrays into lists. in_HitCounts and in_RejectionMasks are read at the
            /// same indexes as in_ErgIds, so they must be at least as long; three ergs read three
            /// hit counts and three masks. in_Colors is copied whole, whatever its length.
            /// </summary>
            private PLAYBACK_CALLBACK_RESULT PixelHistoryHandler(UInt32[] in_ErgIds,
                                                                 byte[] in_Colors,
                                                                 UInt32[] in_HitCounts,
                                                                 byte[] in_RejectionMasks)
            {
                int ergCount = in_ErgIds.Length;
                List<ID> receivedErgs = new List<ID>(ergCount);
                List<uint> hitCounts = new List<uint>(ergCount);
                List<byte> rejectionMasks = new List<byte>(ergCount);
                for (int iter = 0; iter < ergCount; ++iter)
                {
                    receivedErgs.Add(in_ErgIds[iter]);
                    hitCounts.Add(in_HitCounts[iter]);
                    rejectionMasks.Add(in_RejectionMasks[iter]);
                }

                List<byte> colors = new List<byte>(in_Colors.Length);
                for (int iter = 0; iter < in_Colors.Length; ++iter)
                {
                    colors.Add(in_Colors[iter]);
                }

			    // Results are handed over, then Complete, then the event is set, so the waiting
			    // thread resumes only after the result is final.
			    m_result.WeGotSomeResults(receivedErgs, colors,	hitCounts, rejectionMasks);
                m_result.Complete();
                m_waitEvent.Set();

                return PLAYBACK_CALLBACK_RESULT.PLAYBACK_OK;
            }

            /// <summary>
            /// Rethrows the reported error to whoever invoked the callback.
            /// </summary>
            private void ErrorHandler(ManagedException in_ErrorCondition)
            {
                throw in_ErrorCondition;
            }
        }

        /// <summary>
        /// Creates one temporary object on the target under the MODIFIED version. It returns as
        /// soon as the RPC returns and never uses the wait event; a failure becomes
        /// CREATE_EDITABLE_OBJECT.
        /// </summary>
        class CreateTemporaryObjectRequest : PlaybackRequest
        {
            private ID m_id;
            private ENTRY_TYPE m_type;
            private ushort m_subtype;
            private uint m_size;

            public CreateTemporaryObjectRequest(RPCClientSession session, ID in_id, ENTRY_TYPE in_type,
                ushort in_subtype, uint in_size)
                : base(session, VERSION.MODIFIED)
            {
                this.m_id = in_id;
                this.m_type = in_type;
                this.m_subtype = in_subtype;
                this.m_size = in_size;
            }

            public override bool InvokeRequest( System.Threading.AutoResetEvent waitEvent )
            {
                try
                {
                    m_session.PlaybackAPI.CreateTemporaryObject(m_type, m_subtype, m_id, m_size);
                }
                catch
                {
                    throw new ManagedException( MANAGED_ERROR_CLASS.GT_ERROR_CLASS_MANAGED,
                                                MANAGED_RETURN.GTERR_RPC_CREATE_EDITABLE_OBJECT,
                                                "");
                }

                return true;
            }
        }

        /// <summary>
        /// Deletes a batch of temporary objects on the target. deletedCallback runs once per ID, in
        /// array order, only if the remote delete succeeded; on failure none run and
        /// DELETE_EDITABLE_OBJECTS is thrown.
        /// </summary>
        class DeleteTemporaryObjectRequest : PlaybackRequest
        {
            private ID[] m_ids;
            private RequestManager.DataSentCallback m_deletedCallback;

            public DeleteTemporaryObjectRequest(RPCClientSession session, ID[] in_ids, RequestManager.DataSentCallback deletedCallback)
                : base(session, VERSION.MODIFIED)
            {
                this.m_ids = in_ids;
                this.m_deletedCallback = deletedCallback;
            }

            public override bool InvokeRequest(System.Threading.AutoResetEvent waitEvent)
            {
                try
                {
                    m_session.PlaybackAPI.DeleteTemporaryObjects(ID.ToArray(m_ids));
                }
                catch
                {
                    throw new ManagedException( MANAGED_ERROR_CLASS.GT_ERROR_CLASS_MANAGED,
                                                MANAGED_RETURN.GTERR_RPC_DELETE_EDITABLE_OBJECTS,
                                                "");
                }

                foreach (ID id in m_ids)
                {
                    m_deletedCallback(id);
                }
                return true;
            }
        }

        /// <summary>
        /// Calls CreateEntryDataVersion with 1 and 2; the modified request below uses 0 and 1. The
        /// call returns without waiting.
        /// </summary>
        class CreateExperimentalVersionRequest : PlaybackRequest
        {
            public CreateExperimentalVersionRequest(RPCClientSession session )
                : base(session, VERSION.EXPERIMENTAL )
            {
            }

            public override bool InvokeRequest(System.Threading.AutoResetEvent waitEvent)
            {
                try
                {
                    m_session.PlaybackAPI.CreateEntryDataVersion( 1, 2);
                }
                catch
                {
                    throw new ManagedException( MANAGED_ERROR_CLASS.GT_ERROR_CLASS_MANAGED,
                                                MANAGED_RETURN.GTERR_RPC_CREATE_EDITABLE_OBJECTS,
                                                "");
                }

                return true;
            }
        }

        /// <summary>
        /// Deletes data version 2, the second argument of the experimental create above, and
        /// reports failure as DELETE_EDITABLE_OBJECTS.
        /// </summary>
        class DeleteExperimentalVersionRequest : PlaybackRequest
        {
            public DeleteExperimentalVersionRequest(RPCClientSession session )
                : base(session, VERSION.EXPERIMENTAL )
            {
            }

            public override bool InvokeRequest(System.Threading.AutoResetEvent waitEvent)
            {
                try
                {
                    m_session.PlaybackAPI.DeleteEntryDataVersion( 2);
                }
                catch
                {
                    throw new ManagedException( MANAGED_ERROR_CLASS.GT_ERROR_CLASS_MANAGED,
                                                MANAGED_RETURN.GTERR_RPC_DELETE_EDITABLE_OBJECTS,
                                                "");
                }

                return true;
            }
        }

        /// <summary>
        /// Calls CreateEntryDataVersion with 0 and 1; a failure becomes CREATE_EDITABLE_OBJECTS.
        /// </summary>
        class CreateModifiedVersionRequest : PlaybackRequest
        {
            public CreateModifiedVersionRequest(RPCClientSession session)
                : base(session, VERSION.MODIFIED)
            {
            }

            public override bool InvokeRequest(System.Threading.AutoResetEvent waitEvent)
            {
                try
                {
                    m_session.PlaybackAPI.CreateEntryDataVersion(0, 1);
                }
                catch
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.GT_ERROR_CLASS_MANAGED,
                                                MANAGED_RETURN.GTERR_RPC_CREATE_EDITABLE_OBJECTS,
                                                "");
                }

                return true;
            }
        }

        /// <summary>
        /// Deletes version 1 and then creates it again from 0, in that order. If the delete throws,
        /// the create is skipped, and the error is reported with the CREATE_EDITABLE_OBJECTS code.
        /// </summary>
        class ResetModifiedVersionRequest : PlaybackRequest
        {
            public ResetModifiedVersionRequest(RPCClientSession session)
                : base(session, VERSION.MODIFIED)
            {
            }

            public override bool InvokeRequest(System.Threading.AutoResetEvent waitEvent)
            {
                try
                {
                    m_session.PlaybackAPI.DeleteEntryDataVersion(1);
                    m_session.PlaybackAPI.CreateEntryDataVersion(0, 1);
                }
                catch
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.GT_ERROR_CLASS_MANAGED,
                                                MANAGED_RETURN.GTERR_RPC_CREATE_EDITABLE_OBJECTS,
                                                "");
                }

                return true;
            }
        }

        class SetPixelShaderColorsRequest : PlaybackRequest
        {
            private UInt32[] m_colors;

            // NOTE:   Since we need to send an 8 element array, we will assume that this will truncate orange and white since those are lower end.

            public SetPixelShaderColorsRequest(RPCClientSession session, UInt32[] colors)
                : base(session, VERSION.MODIFIED)
            {
                // The target takes exactly eight colors. Extra inputs are dropped and missing ones
                // are 0: five colors give three trailing zeros, and ten colors lose the last two.
                // A null colors array throws here in the constructor.
                m_colors = new UInt32[8];
                for (int iter = 0; iter < 8; ++iter )
                {
                    if (iter < colors.Length)
                    {
                        m_colors[iter] = colors[iter];
                    }
                    else
                    {
                        m_colors[iter] = 0;
                    }
                }
            }

            public override bool InvokeRequest(System.Threading.AutoResetEvent waitEvent)
            {
                try
                {
                    // A failure is reported with the SET_ENTRY code, the same one used for entry
                    // writes.
                    m_session.PlaybackAPI.SetDefaultColors(m_colors);
                }
                catch
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.GT_ERROR_CLASS_MANAGED,
                                                MANAGED_RETURN.GTERR_RPC_SET_ENTRY,
                                                "");
                }

                return true;
            }
        }
        #endregion // Playback API Handling

        #region Metrics API Handling
        /// <summary>
        /// Keeps only metrics marked Public and drops the two frequency URIs tested below. Each
        /// kept metric is copied field by field into a MetricInfo, in the order the target returned
        /// it.
        /// </summary>
        public override List<MetricInfo> GetAvailableMetrics()
        {
            GT_METRIC_SUPPORT_EX[] metrics = m_session.PlaybackAPI.GetAvailableMetrics();
            List<MetricInfo> mList = new List<MetricInfo>();
            MetricInfo mInfo;
            foreach (GT_METRIC_SUPPORT_EX m in metrics)
            {
                // Don't add Shader Frequency metrics to Frame Monitor as it is a duplicate of backend_frequency
                if( m.Public && !m.Uri.Equals( "com.intel.gpu.backend_frequency" ) && !m.Uri.Equals("com.intel.gpu.frequency") )
                {
                    mInfo = new MetricInfo( m.Id, m.Uri, m.Name, m.Description, m.Units, m.MetricGroup, m.Category, m.Type );
                    mList.Add( mInfo );
                }
            }
            return mList;
        }

        /// <summary>
        /// With no erg IDs the result completes at once and nothing is queued; otherwise the
        /// request is queued and the result completes in MetricHandler.
        /// </summary>
        public override void GetErgMetrics(MetricsResult result, List<UInt32> overrideFlags)
        {
            // bail out early if we don't have any work due to filter conditions.
            if (result.Mvs.IDs.Count == 0)
            {
                result.Complete();
                return;
            }

            ErgMetricPlaybackRequest request = new ErgMetricPlaybackRequest(
                                                                    m_session,
                                                                    result,
                                                                    overrideFlags);

            m_PutRequests.ProcessRequest(request);
        }

        /// <summary>
        /// Same early completion as GetErgMetrics. Every region ID must also be a key of ergMap
        /// with at least one erg, or the queued request throws when it runs.
        /// </summary>
        public override void GetRegionMetrics(MetricsResult result, Dictionary<ID, List<ID>> ergMap,
                                              List<UInt32> overrideFlags)
        {
            // bail out early if we don't have any work due to filter conditions.
            if (result.Mvs.IDs.Count == 0)
            {
                result.Complete();
                return; ;
            }

            RegionMetricPlaybackRequest request = new RegionMetricPlaybackRequest(m_session, 
                                                                                  result, ergMap,
                                                                                  overrideFlags);
            m_PutRequests.ProcessRequest(request);
        }
        #endregion

        #region Render Target API Handling
        /// <summary>
        /// Queues the capture and returns the request object itself, so the caller can hold on to
        /// it. Cancels are reported through the put manager's CancelPutCallback.
        /// </summary>
        public override Request PlaybackGenerateRenderTargets(RenderTargetRequest RTRequestInfo, VERSION version,
                                                              RequestManager.RenderTargetDataReceivedCallback callback,
                                                              ElementResult result)
        {
            RenderTargetPlaybackRequest request = new RenderTargetPlaybackRequest(m_session, RTRequestInfo, version,
                                                                                  callback, m_PutRequests.CancelPutCallback,
                                                                                  result);

            m_PutRequests.ProcessRequest(request);
            return request;
        }
        #endregion

        #region Pixel History API Handling
        /// <summary>
        /// With no ergs the result completes at once; otherwise one pixel-history request is
        /// queued.
        /// </summary>
        public void GetPixelHistory(List<ID> ergPlaybackIds,
                                    List<uint> overrideFlags,
                                    ID renderTargetId,
                                    VERSION version,
                                    uint coordX, uint coordY,
                                    PixelHistoryResult result)
        {
            // bail out early if we don't have any work due to filter conditions.
            if (ergPlaybackIds.Count == 0)
            {
                result.Complete();
                return;
            }

            PixelHistoryPlaybackRequest request = new PixelHistoryPlaybackRequest(m_session,
                                                                                  ergPlaybackIds,
                                                                                  overrideFlags,
                                                                                  renderTargetId,
                                                                                  version,
                                                                                  coordX, coordY,
                                                                                  m_PutRequests.CancelPutCallback,
                                                                                  result);
            m_PutRequests.ProcessRequest(request);
        }
        #endregion

        #region Shader Profile API handling
        /// <summary>
        /// Both support checks go straight to the target without using the put queue.
        /// </summary>
        public Boolean CheckShaderProfileSupport()
        {
            return m_session.PlaybackAPI.CheckShaderProfileSupport();
        }

        public Boolean CheckIsaSupport()
        {
            return m_session.PlaybackAPI.CheckIsaSupport();
        }

        /// <summary>
        /// Checks ISA support anew on each call and passes the answer to the request, which turns
        /// it into mode flags. Stages with no profile mapping are sent as ProfileStage.None.
        /// </summary>
        public void GetShaderProfile(VERSION version, ShaderStage stage, ID erg, List<ID> ergIds,
                                     List<uint> overrideFlags,
                                     ProfileResult result)
        {
            ProfileStage psStage = ConvertShaderStageToProfileStage(stage);
            Boolean bIsaSupport = m_session.PlaybackAPI.CheckIsaSupport();

            ProfilePlaybackRequest request = new ProfilePlaybackRequest(m_session,
                                                                        version,
                                                                        psStage,
                                                                        erg,
                                                                        ergIds,
                                                                        overrideFlags,
                                                                        bIsaSupport,
                                                                        result);

            m_PutRequests.ProcessRequest(request);
        }

        /// <summary>
        /// Goes straight to the target without the put queue, so it can reach a profile already
        /// running even while other requests are queued.
        /// </summary>
        public void CancelShaderProfile()
        {
            m_session.PlaybackAPI.CancelShaderProfileRequest();
        }

        /// <summary>
        /// Maps the six listed shader stages one to one; any other stage gives ProfileStage.None.
        /// </summary>
        private static ProfileStage ConvertShaderStageToProfileStage(ShaderStage stage)
        {
            ProfileStage retVal = ProfileStage.None;

            switch (stage)
            {
                case ShaderStage.VS:
                    { retVal = ProfileStage.VertexShader;} break;
                case ShaderStage.PS:
                    { retVal = ProfileStage.PixelShader;} break;
                case ShaderStage.HS:
                    {retVal = ProfileStage.HullShader;} break;
                case ShaderStage.DS:
                    {retVal = ProfileStage.DomainShader;} break;
                case ShaderStage.GS:
                    {retVal = ProfileStage.GeometryShader;} break;
                case ShaderStage.CS:
                    {retVal = ProfileStage.ComputeShader;} break;
                default:
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Reads four bytes from the target and turns them into a uint with BitConverter, in the
        /// host's byte order.
        /// </summary>
        public uint GetDeviceSpecificInfo(uint deviceID)
        {
            byte[] info = new byte[4];
            m_session.PlaybackAPI.GetDeviceSpecificInfo(deviceID, ref info);
            return BitConverter.ToUInt32(info, 0);
        }

        /// <summary>
        /// Runs a shader profile on the target. The base is built with MODIFIED, but the
        /// constructor then stores the caller's version, which is what InvokeRequest and Version
        /// report. InvokeRequest returns as soon as the RPC call returns and never waits; results
        /// come through ProfileHandler and progress through ProgressHandler.
        /// </summary>
        class ProfilePlaybackRequest : PlaybackRequest
        {
            /// <summary>
            /// Mode flag bits: 0x04 alone without ISA support, and 0x0C (0x04 | 0x08) with it.
            /// </summary>
            private const UInt32 SHADER_PROFILER_RETURN_IL_CODE_TEXT = 0x04;
            private const UInt32 SHADER_PROFILER_RETURN_GEN_ASM_CODE_TEXT = 0x08;

            protected int m_ErgIndex;
            protected ProfileResult m_result;
            protected UInt32 m_erg;
            protected List<ID>	m_ergIDs;
            protected List<UInt32> m_overrideFlags;
            protected ProfileStage m_stage;
            protected UInt32 m_spModeFlags;

            public ProfilePlaybackRequest(RPCClientSession session,
                                          VERSION version,
                                          ProfileStage stage,
                                          UInt32 erg,
                                          List<ID> ergs,
                                          List<UInt32> overrideFlags,
                                          Boolean bGetIsa,
                                          ProfileResult result)
                : base(session, VERSION.MODIFIED)
            {
                m_result = result;
                m_erg = erg;
                m_ergIDs = ergs;
                m_overrideFlags = overrideFlags;
                m_version = version;
                m_stage = stage;

                if (bGetIsa)
                {
                    m_spModeFlags = SHADER_PROFILER_RETURN_GEN_ASM_CODE_TEXT | SHADER_PROFILER_RETURN_IL_CODE_TEXT;
                }
                else
                {
                    m_spModeFlags = SHADER_PROFILER_RETURN_IL_CODE_TEXT;
                }
            }

            /// <summary>
            /// Every override invalidates a profile, whatever its version.
            /// </summary>
            public override bool InvalidatedByOverrideRequest(ID overrideId)
            {
                return true;
            }

            public override bool InvokeRequest(System.Threading.AutoResetEvent waitEvent)
            {
                UInt32 target_erg = m_erg;
                UInt32[] erg_ids = ID.ToArray(m_ergIDs);
                UInt32 version = (UInt32)m_version;
                UInt32 stage2 = (UInt32)m_stage;

                // The same one-start guard as the metric requests; nothing in this class
                // increments m_ErgIndex, so the check always passes.
                if (m_ErgIndex != 0)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.GT_ERROR_CLASS_MANAGED,
                                               MANAGED_RETURN.GTERR_INVALID_RESULT,
                                               "Playback request invocation should always precede erg index incrementation.");
                }

                try
                {
                    m_session.PlaybackAPI.PlaybackShaderProfile(
                        version,
                        stage2,
                        target_erg,
                        erg_ids,
                        m_overrideFlags.ToArray(),
                        ProfileHandler,
                        ProgressHandler,
                        ErrorHandler,
                        m_spModeFlags);
                }
                catch
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.GT_ERROR_CLASS_MANAGED,
                                                    MANAGED_RETURN.GTERR_RPC_PLAYBACK_METRIC,
                                                    "");
                }

                return true;
            }

            public override bool Cancel()
            {
                m_result.Cancel();
                return true;
            }

            public override VERSION Version
            {
                get { return m_version; }
            }

            /// <summary>
            /// Reads a 4-byte Int32 at pos and advances pos by 4; from pos 0 it reads bytes 0 to 3
            /// and leaves pos at 4.
            /// </summary>
            private int ExtractIntFromBuffer(byte[] in_pData, ref int pos)
            {
                int returnValue = System.BitConverter.ToInt32(in_pData, pos);
                pos += 4;
                return returnValue;
            }

            /// <summary>
            /// Parses one flat buffer in four sections, each led by an Int32 count. The IL and
            /// gen-asm timing sections hold (line, samples, cmdBufferIdx) triples. The IL code
            /// blocks hold line, name length, UTF-8 name, code length and UTF-8 code; gen-asm
            /// blocks share that layout but carry binary code. Example: an IL count of 2 uses 4 +
            /// 2*12 = 28 bytes before the gen-asm count. A truncated or malformed buffer throws,
            /// which returns PLAYBACK_ERROR without completing the result.
            /// </summary>
            protected PLAYBACK_CALLBACK_RESULT ProfileHandler(byte[] in_pData)
            {
                try
                {
                    ShaderProfile profile = new ShaderProfile();

                    // parse data
                    int offset = 0;
                    int count = ExtractIntFromBuffer(in_pData, ref offset);
                    for (int i = 0; i < count; i++)
                    {
                        int line = ExtractIntFromBuffer(in_pData, ref offset);
                        int samples = ExtractIntFromBuffer(in_pData, ref offset);
                        int cmdBufferIdx = ExtractIntFromBuffer(in_pData, ref offset);
                        // Assigning by index means a repeated line number keeps only its last
                        // timing entry.
                        profile.ILLineTimingInfo[line] = new ShaderProfilerTimeData(samples, cmdBufferIdx);

                    }

                    int genAsmCount = ExtractIntFromBuffer(in_pData, ref offset);
                    for (int i = 0; i < genAsmCount; i++)
                    {
                        int line = ExtractIntFromBuffer(in_pData, ref offset);
                        int samples = ExtractIntFromBuffer(in_pData, ref offset);
                        int cmdBufferIdx = ExtractIntFromBuffer(in_pData, ref offset);
                        profile.GenAsmLineTimingInfo[line] = new ShaderProfilerTimeData(samples, cmdBufferIdx);
                    }

                    int blockCount = ExtractIntFromBuffer(in_pData, ref offset);
                    for (int i = 0; i < blockCount; i++)
                    {
                        ShaderCodeBlock block = new ShaderCodeBlock();
                        int lineNumber = ExtractIntFromBuffer(in_pData, ref offset);
                        int nameLength = ExtractIntFromBuffer(in_pData, ref offset);
                        block.Name = System.Text.Encoding.UTF8.GetString(in_pData, offset, nameLength);
                        offset += nameLength;
                        int codeLength = ExtractIntFromBuffer(in_pData, ref offset);
                        block.Code = System.Text.Encoding.UTF8.GetString(in_pData, offset, codeLength);
                        offset += codeLength;
                        profile.ILCodeBlocks.Add(lineNumber, block);
                    }

                    int blockCount2 = ExtractIntFromBuffer(in_pData, ref offset);
                    for (int i = 0; i < blockCount2; i++)
                    {
                        ShaderCodeBlock block = new ShaderCodeBlock();
                        int lineNumber = ExtractIntFromBuffer(in_pData, ref offset);
                        int nameLength = ExtractIntFromBuffer(in_pData, ref offset);
                        block.Name = System.Text.Encoding.UTF8.GetString(in_pData, offset, nameLength);
                        offset += nameLength;
                        int codeLength = ExtractIntFromBuffer(in_pData, ref offset);
                        // The disassembler path is read from settings once per block. If it does
                        // not point at an existing file, the block is skipped and not stored, but
                        // offset still moves past its code.
                        string exeName = Utility.ReadSettingString("IsaAsmExe", "");
                        if (File.Exists(exeName))
                        {
                            // dump data into temporary file
                            string tempInName = Path.GetTempFileName();
                            string tempOutName = Path.GetTempFileName();
                            using (FileStream file = new FileStream(tempInName, FileMode.OpenOrCreate, FileAccess.Write))
                            {
                                file.Write(in_pData, offset, codeLength);
                                file.Close();
                            }

                            // run disassembly process
                            using (System.Diagnostics.Process p = new System.Diagnostics.Process())
                            {
                                p.StartInfo.FileName = exeName;
                                p.StartInfo.Arguments = string.Format("-disassemble \"{0}\" \"{1}\"", tempInName, tempOutName);
                                p.StartInfo.UseShellExecute = false;
                                p.StartInfo.RedirectStandardOutput = true;
                                p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                                p.Start();
                                p.WaitForExit();
                            }

                            // load file and delete
                            File.Delete(tempInName);
                            block.Code = System.IO.File.ReadAllText(tempOutName, System.Text.Encoding.UTF8);
                            File.Delete(tempOutName);

                            // store data
                            profile.GenASMCodeBlocks.Add(lineNumber, block);
                        }
                        // Moves past the code bytes whether or not the block was disassembled, so
                        // later blocks still parse from the correct offset.
                        offset += codeLength;
                    }

                    // The whole profile is handed over and the result completed in the same
                    // callback, so one callback carries the full profile.
                    m_result.WeGotSomeResults(profile);
                    m_result.Complete();
                }
                catch
                {
                    return PLAYBACK_CALLBACK_RESULT.PLAYBACK_ERROR;
                }

                return PLAYBACK_CALLBACK_RESULT.PLAYBACK_OK;
            }

            /// <summary>
            /// Forwards the target's progress value unchanged to the result and always returns
            /// PLAYBACK_OK.
            /// </summary>
            protected PLAYBACK_CALLBACK_RESULT ProgressHandler(float pct)
            {
                m_result.ProgressUpdated(pct);
                return PLAYBACK_CALLBACK_RESULT.PLAYBACK_OK;
            }
        
            protected PLAYBACK_CALLBACK_RESULT DataHandler(UInt32 in_ErgId,
                                                           UInt32 in_EntryId,
                                                           UInt32 in_EntrySize,
                                                           UInt32 in_EntryDataOffset,
                                                           byte[] in_Data)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.GT_ERROR_CLASS_MANAGED,
                                               MANAGED_RETURN.GTERR_INVALID_RESULT,
                                               "There should be no data callback handled for profile requests.");
            }

            /// <summary>
            /// Sends profile errors to the global catcher; nothing in this class completes the
            /// result on this path.
            /// </summary>
            protected void ErrorHandler(ManagedException in_ErrorCondition)
            {
                GlobalExceptionCatcher.Instance.Catch( in_ErrorCondition );
            }
        }
        #endregion

        // PointerCallbacks
        private delegate void RequestCompleteCallback();
    }
}
