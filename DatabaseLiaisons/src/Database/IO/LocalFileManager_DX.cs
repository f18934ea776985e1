/*
 * Keeps a local copy of a capture file and serves element data from it. The file holds a
 * marshalled header at offset 0, element data, and an index of 24-byte records at the header's
 * offset_to_index. HandleOpenAgainstRequest checks the cached copy against the source header and
 * the sizes given to AdviseRemoteFileSizes, and redownloads it over RPC in 1 MiB chunks when they
 * differ. HandleOpenRequest validates an existing file, and HandleGetSkeletonRequest loads its
 * index into m_OffsetMap and the entry map. Reads seek to recorded offsets under a lock on m_fs,
 * while puts append at m_CurrentDataWritePos and set m_dirty, so that CompleteFile rewrites the
 * header and then the index after the last data.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using DBCommon;
using GT;

namespace Database.IO
{
    public class LocalFileManager_DX : LocalFileManagerBase
    {
        /// <summary>
        /// Every index record has exactly this size. HandleGetSkeletonRequest reads the records
        /// back to back from offset_to_index, and CompleteFile writes them the same way.
        /// </summary>
        private const int ENTRY_SIZE_IN_BYTES = 24;

        /// <summary>
        /// Remote file sizes keyed by lowercased file name without directory.
        /// HandleOpenAgainstRequest looks names up here, so AdviseRemoteFileSizes must be called
        /// before it.
        /// </summary>
        private Dictionary<string, ulong> m_remoteFileSizeLUT;
        /// <summary>
        /// Highest ID handed out so far. It is seeded from the largest ID in the loaded index and
        /// advanced atomically by GenerateNewId.
        /// </summary>
        private int m_lastAssignedId;

        /// <summary>
        /// File offset of each element's data. It is filled from the index on load and overwritten
        /// by HandlePutRequest whenever an element is written.
        /// </summary>
        private Dictionary<ID, ulong> m_OffsetMap;
        /// <summary>
        /// Position for the next appended data. It starts just past the header for a new file, or
        /// where the old index began when an incomplete file is reopened for writing.
        /// </summary>
        private ulong m_CurrentDataWritePos;
        private FileStream m_fs;
        /// <summary>
        /// CompleteFile does nothing while this is false. Puts and new-file setup set it, and
        /// CompleteFile clears it after rewriting header and index.
        /// </summary>
        private bool m_dirty;
        /// <summary>
        /// Revision this build writes into new headers; HandleOpenRequest rejects any file whose
        /// header revision differs.
        /// </summary>
        private uint m_fileRevision;

        public
        LocalFileManager_DX()
        {
            m_dirty = false;
            m_OffsetMap = new Dictionary<ID, ulong>();
            m_CurrentDataWritePos = 0;
            m_fileRevision = Utility.GetCaptureFileRevision();
        }

        /// <summary>
        /// Makes sure the local cache file matches the capture described by sourceFileHeader. A
        /// local copy is kept only if its header has the same file_id and entry_count and, unless
        /// shareWithPlayback is set, its length equals the advised remote size. Otherwise the user
        /// is asked before it is deleted and downloaded again.
        /// </summary>
        public override void
        HandleOpenAgainstRequest( string in_filename, FILE_INFO sourceFileHeader, bool shareWithPlayback )
        {
            string strippedFileName;
            // Strips the directory, accepting a backslash or the platform separator:
            // "cache\frame1.cap" gives "frame1.cap". A separator at index 0 counts as no
            // directory, so the whole string is kept.
            int idx = in_filename.LastIndexOfAny( new char[] { '\\', Path.DirectorySeparatorChar } );
            if ( idx > 0 )
                strippedFileName = in_filename.Substring( idx + 1 );
            else
                strippedFileName = in_filename;

            if ( File.Exists( in_filename ) )
            {
                try
                {
                    m_fs = File.Open( in_filename, FileMode.Open, FileAccess.Read, FileShare.Read );
                }
                catch
                {
                    throw new ManagedException( MANAGED_ERROR_CLASS.IO, MANAGED_RETURN.FILE_OPEN_FAILED,
                        "File Open Failed.\nPlease make sure it is not in use by another process.\nAlso note that files in the playback cache can not be opened locally.",
                        in_filename );
                }

                if ( ReadFileHeader( ) )
                {
                    UInt64 remoteSize = 0;
                    // A file the server does not list is rejected unless it is shared with
                    // playback. In that case remoteSize stays 0 for the length check below.
                    if ( !m_remoteFileSizeLUT.TryGetValue( strippedFileName.ToLower( ), out remoteSize ) &&
                         !shareWithPlayback )
                    {
                        throw new ManagedException( MANAGED_ERROR_CLASS.IO,
                             MANAGED_RETURN.FILE_OPEN_FILE_DOES_NOT_EXIST,
                            "Invalid capture file.  It is either missing from the server or was rejected for versioning reasons.",
                            in_filename );
                    }

                    // A different file_id or entry_count means the cached copy belongs to another
                    // capture, so it is redownloaded whatever its length.
                    if ( m_fileHeader.file_id != sourceFileHeader.file_id ||
                        m_fileHeader.entry_count != sourceFileHeader.entry_count )
                    {
                        m_NewFile = true;
                    }
                    else if ( m_fs.Length != (long)remoteSize )
                    {
                        // A length mismatch forces a redownload only when the file is not shared
                        // with playback. A shared file is kept even when its length differs from
                        // the listed size, or when it is unlisted and compared against 0.
                        if ( !shareWithPlayback )
                        {
                            m_NewFile = true;
                        }
                        else
                        {
                            m_NewFile = false;
                        }
                    }
                    else
                        m_NewFile = false;
                }
                else
                {
                    m_NewFile = true;
                }
            }

            if ( m_NewFile == true )
            {
                // The open local copy must be closed before File.Delete. If the user answers no to
                // the prompt, the open ends with FILE_OPEN_USER_ABORTED_REDOWNLOAD and the file is
                // left in place.
                if ( null != m_fs )
                {
                    m_fs.Close( );

                    #region EncoreExceptionHandling
                    ManagedException ex = new ManagedException(MANAGED_ERROR_CLASS.IO, MANAGED_RETURN.FILE_OPEN_WRONG_SIZE, "File already exists in local cache and doesn't match", in_filename);
                    if (!GlobalExceptionCatcher.Instance.ShowYesNoError(ex))
                    {
                        ex = new ManagedException(MANAGED_ERROR_CLASS.IO, MANAGED_RETURN.FILE_OPEN_USER_ABORTED_REDOWNLOAD, "File already exists in local cache and doesn't match", in_filename);
                        throw ex;
                    }
                    #endregion

                    File.Delete( in_filename );
                }

                // check the remote file size and transfer over.
                try
                {
                    rpc_stub.RPCClientSession session = rpc_stub.RPCClientSession.Instance;

                    // Opens the file on the server; the GetCachedFileChunk calls below read from
                    // it until CloseCachedFile.
                    session.CacheManagerAPI.OpenCachedFile( strippedFileName );

                    FileStream localFile = File.Open( in_filename, FileMode.Create );

                    const ulong BUFFERSIZE = 1024 * 1024;
                    byte[] localBuffer = new byte[BUFFERSIZE];
                    // Looked up with the same lowercased stripped name used as the key in the
                    // check above.
                    ulong remoteFileSize = m_remoteFileSizeLUT[strippedFileName.ToLower( )];

                    m_progress.Show( );
                    m_progress.SetMainText( "Transferring " + strippedFileName + " to local cache." );

                    ulong transferredSoFar = 0;
                    // Counts whole 1 MiB chunks only; the remainder is fetched after the loop. A
                    // 2,621,440-byte file gives 2 iterations and a final 524,288-byte chunk.
                    int numIterations = (int)( remoteFileSize / BUFFERSIZE );
                    m_progress.SetRange( 0, numIterations );

                    bool transferAborted = false;
                    DateTime startTime = DateTime.Now;

                    for ( int i = 0; i < numIterations; i++ )
                    {
                        // get chunk
                        session.CacheManagerAPI.GetCachedFileChunk( transferredSoFar, ref localBuffer );

                        // Cancellation is checked both before and after the write, so a cancel
                        // stops the loop before transferredSoFar counts the current chunk.
                        if ( m_progress.Canceled( ) == true )
                        {
                            transferAborted = true;
                            break;
                        }

                        // write chunk
                        localFile.Write( localBuffer, 0, localBuffer.Length );
                        
                        if ( m_progress.Canceled( ) == true )
                        {
                            transferAborted = true;
                            break;
                        }

                        transferredSoFar += BUFFERSIZE;

                        TimeSpan timePassed = DateTime.Now - startTime;
                        float passedMilliseconds = (float)timePassed.TotalMilliseconds;
                        // Throughput is in bytes per millisecond, so the figure below is
                        // milliseconds and is divided by 1000 for display. For example, 4 MiB done
                        // in 2000 ms with 6 MiB left gives about 2097 bytes/ms, 3000 ms, and "3
                        // seconds".
                        float bytesPerMillisecond = (float)transferredSoFar / passedMilliseconds;

                        float secondsRemaining = (float)( remoteFileSize - transferredSoFar ) / bytesPerMillisecond;

                        m_progress.SetStatusText(String.Format("Time remaining: {0} seconds.", (int)(secondsRemaining / 1000.0)));

                        m_progress.Increment( i );
                    }

                    if ( !transferAborted && !m_progress.Canceled( ) )
                    {
                        // Resizes the buffer to exactly the leftover byte count so the last write
                        // adds no padding. When the size is an exact multiple of 1 MiB, the buffer
                        // becomes zero-length.
                        Array.Resize<byte>( ref localBuffer, (int)( remoteFileSize - transferredSoFar ) );
                        session.CacheManagerAPI.GetCachedFileChunk( transferredSoFar, ref localBuffer );
                        if ( !m_progress.Canceled( ) )
                        {
                            localFile.Write( localBuffer, 0, localBuffer.Length );
                            m_progress.Increment( numIterations );
                        }
                    }

                    session.CacheManagerAPI.CloseCachedFile( );
                    localFile.Close( );

                    // The file is deleted only after both the remote and local handles are closed
                    // above.
                    if ( m_progress.Canceled() )
                    {
                        // if the user cancels the file transfer, destroy the partially downloaded file 
                        //   so that it does not taint future file open attempts.
                        File.Delete( in_filename );
                    }

                    m_progress.Hide();

                    if ( m_progress.Canceled() )
                    {
                        throw new ManagedException( MANAGED_ERROR_CLASS.IO, MANAGED_RETURN.FILE_CACHE_REDOWNLOAD_CANCELLED,
                            "User canceled file transfer." );
                    }

                    // Reopens the downloaded copy read-only and reloads m_fileHeader from it.
                    m_fs = File.Open( in_filename, FileMode.Open, FileAccess.Read, FileShare.Read );
                    ReadFileHeader();

                    m_NewFile = false; // need this after the previous if so that we do not reinitialize our file.
                }
                catch ( ManagedException ex )
                {
                    // Only a cancellation keeps its own code; any other ManagedException raised
                    // during the transfer becomes a generic open failure with empty text.
                    if ( ex.GetErrCodeType() == MANAGED_RETURN.FILE_CACHE_REDOWNLOAD_CANCELLED )
                        throw ex;
                    else
                        throw new ManagedException( MANAGED_ERROR_CLASS.IO, MANAGED_RETURN.FILE_OPEN_GENERIC_FAILURE, "" );
                }
            }
        }

        /// <summary>
        /// Keeps the caller's dictionary itself, not a copy. Keys must be lowercased file names
        /// without directory for the lookups to match.
        /// </summary>
        public void
        AdviseRemoteFileSizes( Dictionary<string, UInt64> remoteFileSizeLUT )
        {
            m_remoteFileSizeLUT = remoteFileSizeLUT;
        }

        /// <summary>
        /// With overwriteExistingFile, deletes any file at the path and, if m_NewFile is set,
        /// creates a new one with a fresh header. Otherwise it opens an existing capture read-only
        /// and checks it in order: magic number, file revision, API name and payload version, then
        /// device and driver, API support, and IL shader maps.
        /// </summary>
        public override void
        HandleOpenRequest( string in_filename, bool overwriteExistingFile, bool shareWithPlayback )
        {
            if ( overwriteExistingFile == true )
            {
                if ( System.IO.File.Exists( in_filename ) )
                    System.IO.File.Delete( in_filename );

                // InitializeNewFile throws unless m_NewFile is set, so the file is created here
                // only when a new file was flagged.
                if ( m_NewFile )
                    InitializeNewFile( in_filename, true );
            }
            else
            {
                // An existing source capture is read as it is, never reinitialized, so the
                // new-file flag is cleared first.
                m_NewFile = false;
                if ( !System.IO.File.Exists( in_filename ) )
                {
                    throw new ManagedException(
                        MANAGED_ERROR_CLASS.CAPTURE,
                        MANAGED_RETURN.FILE_OPEN_CAPTURE_INVALID,
                        "Can not use file that does not exist as source capture file."
                        );
                }
                try
                {
                    m_fs = System.IO.File.Open( in_filename, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read );
                }
                catch
                {
                    throw new ManagedException( MANAGED_ERROR_CLASS.IO, MANAGED_RETURN.FILE_OPEN_FAILED,
                        "File Open Failed.\nPlease make sure it is not in use by another process.\nAlso note that files in the playback cache can not be opened locally.",
                        in_filename );
                }
                if ( !ReadFileHeader( ) )
                {
                    m_fs.Close( );
                    throw new ManagedException( MANAGED_ERROR_CLASS.CAPTURE, MANAGED_RETURN.FILE_OPEN_CAPTURE_INVALID,
                        "Selected local file does not have a valid header and can not be used as the source capture file.", in_filename );
                }

                if ( m_fileHeader.file_revision != m_fileRevision )
                {
                    throw new ManagedException( MANAGED_ERROR_CLASS.IO, MANAGED_RETURN.FILE_OPEN_FAILED, "File revision is not supported.", 
                        Path.GetFileName(in_filename)+" - File revision not supported.  Please recapture frame." );
                }

                else
                {
                    // The officer serves only to check the payload version for the header's API.
                    // DX9EX uses the DX9 officer and DX10.1 uses the DX10 one.
                    Liaisons.Officer m_officer;

                    if ( m_fileHeader.api_version == "DX9" || m_fileHeader.api_version == "DX9EX" )
                        m_officer = new Liaisons.DX9.Officer( );
                    else if ( m_fileHeader.api_version == "DX10" || m_fileHeader.api_version == "DX10.1" )
                        m_officer = new Liaisons.DX10.Officer( );
                    else if ( m_fileHeader.api_version == "DX11" )
                        m_officer = new Liaisons.DX11.Officer( );
                    else
                    {
                        throw new ManagedException( MANAGED_ERROR_CLASS.IO, MANAGED_RETURN.FILE_OPEN_FAILED,
                            "Unsupported Graphics API in capture file", Path.GetFileName( in_filename )+" - File API is not supported." );
                    }

                    if ( !m_officer.IsValidPayloadVersion( m_fileHeader.api_payload_version ) )
                    {
                        throw new ManagedException( MANAGED_ERROR_CLASS.IO, MANAGED_RETURN.FILE_OPEN_FAILED,
                        "File api payload version is not supported.",
                        Path.GetFileName( in_filename ) + " - File API payload version is not supported.  Please recapture frame."  );
                    }
                }

                CheckForMatchingDeviceAndDriver( );
                CheckIfGraphicsApiSupported( );
                OpenILShaderMaps( );
            }
        }


        /// <summary>
        /// Creates or truncates the file and marks it dirty, so CompleteFile later writes header
        /// and index. Element data starts right after the marshalled header size. With
        /// initializeHeader, the magic number, current revision, a new GUID and the header size are
        /// set; other header fields keep their values.
        /// </summary>
        private void
        InitializeNewFile( string in_filename, bool initializeHeader )
        {
            if ( !m_NewFile )
            {
                throw new ManagedException(
                    MANAGED_ERROR_CLASS.IO,
                    MANAGED_RETURN.INTERNAL_INVALID_STATE,
                    "Attempting to initialize new file but did not detect creation of that file." );
            }

            m_dirty = true;
            m_CurrentDataWritePos = (UInt64)Marshal.SizeOf( typeof( FILE_INFO ) );

            m_fs = File.Open( in_filename, FileMode.Create );

            if ( initializeHeader )
            {
                m_fileHeader.magic_number = MakeID( 'I', 'G', 'P', 'A' );
                m_fileHeader.file_revision = m_fileRevision;

                m_fileHeader.file_id = System.Guid.NewGuid( );

                m_fileHeader.size_of_header = (UInt32)Marshal.SizeOf( typeof( FILE_INFO ) );
            }
        }

        /// <summary>
        /// Returns false for a new file, which has no index to read, and true otherwise, including
        /// a load cancelled part way. Each record goes into m_OffsetMap and the entry map, and the
        /// largest ID is tracked so that GenerateNewId continues past it.
        /// </summary>
        public override bool
        HandleGetSkeletonRequest( )
        {
            bool allElementsPresent = true;
            if ( m_NewFile == true )
                return false;

            m_fs.Seek( (long)m_fileHeader.offset_to_index, SeekOrigin.Begin );

            for ( UInt32 i = 0; i < m_fileHeader.entry_count; i++ )
            {
                // A cancel returns early with only the entries read so far, and m_lastAssignedId
                // is not updated.
                if ( m_Status == STATUS.OPEN_CANCELLED )
                    return true;

                byte[] entryBytes = new byte[ENTRY_SIZE_IN_BYTES];

                m_fs.Read( entryBytes, 0, ENTRY_SIZE_IN_BYTES );

                Entry entry = new Entry( entryBytes );
                // An ID of 0 is treated as corrupt index data.
                if ( entry.Id.value == 0 )
                    throw new ManagedException( MANAGED_ERROR_CLASS.CAPTURE, MANAGED_RETURN.FILE_OPEN_CAPTURE_INVALID, "File contains invalid entry data.",
                        Path.GetFileName(m_fs.Name) );

                // Dictionary.Add throws on a repeated ID, so an index with duplicate IDs fails to
                // load.
                m_OffsetMap.Add( entry.Id, entry.Offset );

                AddEntry( entry );
                if ( entry.Id.value > m_lastPermanentId.value )
                    m_lastPermanentId = entry.Id;

                if ( entry.Present == false )
                    allElementsPresent = false;
            }

            m_lastAssignedId = (int)m_lastPermanentId.value;

            // When any element lacks its data, the file is reopened read-write so that
            // HandlePutRequest can append the missing data.
            if ( allElementsPresent == false )
            {
                m_fs.Close( );

                m_fs = File.Open( m_fs.Name, FileMode.Open, FileAccess.ReadWrite );

                // Puts append where the loaded index began; CompleteFile rewrites the index after them.
                m_CurrentDataWritePos = m_fileHeader.offset_to_index;
            }

            return true;
        }

        /// <summary>
        /// Writes the header first, with offset_to_index set to the append position and entry_count
        /// to the number of entries. It then writes one record per entry at that position, so the
        /// index always follows the last appended data. Each record takes its offset from
        /// m_OffsetMap and is marked not present if its ID is in m_entryNotPresentList.
        /// </summary>
        void
        CompleteFile( )
        {
            if ( m_dirty == false )
                return;

            m_fileHeader.offset_to_index = m_CurrentDataWritePos;
            m_fileHeader.entry_count = (UInt32)m_entryMap.Count;
            WriteFileHeader( );

            m_fs.Seek( (long)m_fileHeader.offset_to_index, SeekOrigin.Begin );

            foreach ( KeyValuePair<ID, Entry> kvp in m_entryMap )
            {
                kvp.Value.Offset = m_OffsetMap[kvp.Key];
                kvp.Value.Present = !m_entryNotPresentList.Contains( kvp.Key );

                byte[] entryBytes = kvp.Value.ConvertToByteArray( );

                m_fs.Write( entryBytes, 0, ENTRY_SIZE_IN_BYTES );
            }

            m_dirty = false;
        }

        /// <summary>
        /// Writes any pending header and index before closing. Afterwards m_fs and m_entryMap are
        /// null, so the manager must be opened again before further use.
        /// </summary>
        public override void
        HandleCloseRequest( )
        {
            CompleteFile( );

            m_fs.Close( );
            m_fs = null;

            m_entryMap.Clear( );
            m_entryMap = null;
        }

        /// <summary>
        /// The seek and the read happen under one lock on the stream, so concurrent requests cannot
        /// interleave them. Returns the count actually read, which can be less than totalSize near
        /// the end of the file.
        /// </summary>
        UInt32
        ReadData( ID id, byte[] data, UInt32 totalSize )
        {
            UInt32 bytesRead = 0;
            lock ( m_fs )
            {
                m_fs.Seek( (long)m_OffsetMap[id], SeekOrigin.Begin );
                bytesRead = (UInt32)m_fs.Read( data, 0, (int)totalSize );
            }

            return bytesRead;
        }

        public override bool
        HandleSynchronousGetRequest( ElementInfo elementInfo )
        {
            // Succeeds only if the whole element was read; CurrentOffset records how far the read
            // got either way.
            UInt32 bytesRead = ReadData( elementInfo.Id, elementInfo.Data, elementInfo.TotalSize );

            elementInfo.CurrentOffset = bytesRead;
            return ( elementInfo.TotalSize == bytesRead );
        }

        public override bool
        HandleGetRequest( ElementRequest request )
        {
            UInt32 bytesRead = ReadData( request.Id, request.Data, request.TotalSize );

            request.CurrentOffset = bytesRead;
            return ( request.TotalSize == bytesRead );
        }

        /// <summary>
        /// Appends the data at the current write position and records that position as the
        /// element's offset. A rewritten element leaves its old bytes in place, and the index
        /// points at the newest copy. The position advances by TotalSize, while Data.Length bytes
        /// are written.
        /// </summary>
        public override bool
        HandlePutRequest( ElementRequest request )
        {
            lock ( m_fs )
            {
                m_dirty = true;

                m_OffsetMap[request.Id] = m_CurrentDataWritePos;
                m_fs.Seek( (long)m_CurrentDataWritePos, SeekOrigin.Begin );
                m_fs.Write( request.Data, 0, request.Data.GetLength( 0 ) );

                request.CurrentOffset = request.TotalSize;

                m_CurrentDataWritePos += (UInt64)request.TotalSize;
            }

            return true;
        }

        /// <summary>
        /// Once all missing elements are written, header and index are rewritten at once. This
        /// clears m_dirty, so a later close writes nothing more unless further puts arrive.
        /// </summary>
        protected override void
        AllEntriesPresentAfterPutRequestsCompleted( )
        {
            CompleteFile( );
        }

        /// <summary>
        /// Returns the IDs in the entry map's enumeration order; callable only while status is
        /// OPENED.
        /// </summary>
        public override List<ID>
        GetEntryIds( )
        {
            if ( STATUS.OPENED != m_Status )
                throw new ManagedException( MANAGED_ERROR_CLASS.IO, MANAGED_RETURN.FILE_NOT_OPEN, "File not open" );


            List<ID> ids = new List<ID>( );
            foreach ( KeyValuePair<ID, Entry> kvp in m_entryMap )
            {
                ids.Add( kvp.Key );
            }

            return ids;
        }

        public override List<ID>
        GetEntryIds( ENTRY_TYPE type )
        {
            if ( STATUS.OPENED != m_Status )
                throw new ManagedException( MANAGED_ERROR_CLASS.IO, MANAGED_RETURN.FILE_NOT_OPEN, "File not open" );

            
            List<ID> ids = new List<ID>( );
            foreach ( KeyValuePair<ID, Entry> kvp in m_entryMap )
            {
                if ( kvp.Value.Type == type )
                    ids.Add( kvp.Key );
            }

            return ids;
        }

        public override UInt16
        GetEntrySubtype( ID id )
        {
            if ( STATUS.OPENED != m_Status )
                throw new ManagedException( MANAGED_ERROR_CLASS.IO, MANAGED_RETURN.FILE_NOT_OPEN, "File not open" );

            // The dictionary indexer throws KeyNotFoundException for an ID that is not in the
            // index.
            return m_entryMap[id].Subtype;
        }

        /// <summary>
        /// Reads an element's full data on the calling thread. It refuses IDs marked not present
        /// and throws unless every byte of the element is read.
        /// </summary>
        public override byte[]
        GetSynchronousData( ID id )
        {
            if ( STATUS.OPENED != m_Status )
                throw new ManagedException( MANAGED_ERROR_CLASS.IO, MANAGED_RETURN.FILE_NOT_OPEN, "File not open" );

            lock ( m_entryNotPresentList )
            {
                if ( m_entryNotPresentList.Contains( id ) )
                    throw new ManagedException( MANAGED_ERROR_CLASS.IO, MANAGED_RETURN.INTERNAL_INVALID_STATE,
                        "Can't request data because it isn't present for ID" );
            }

            UInt32 numBytes = GetEntryDataSize( id );

            byte[] data = new byte[numBytes];

            ElementInfo info = new ElementInfo( id, numBytes, ref data );


            if ( false == HandleSynchronousGetRequest( info ) )
                throw new ManagedException( MANAGED_ERROR_CLASS.IO, MANAGED_RETURN.FILE_READ_FAILED, "Could not get all the data" );

            return data;
        }

        /// <summary>
        /// Refuses IDs marked not present, then passes the read to m_GetRequests with the size from
        /// GetEntryDataSize; the data arrives through callback.
        /// </summary>
        public override void
        GetData( ID id, RequestManager.DataReceivedCallback callback )
        {
            if ( STATUS.OPENED != m_Status )
                throw new ManagedException( MANAGED_ERROR_CLASS.IO, MANAGED_RETURN.FILE_NOT_OPEN, "File not open" );

            lock ( m_entryNotPresentList )
            {
                if ( m_entryNotPresentList.Contains( id ) )
                    throw new ManagedException( MANAGED_ERROR_CLASS.IO, MANAGED_RETURN.INTERNAL_INVALID_STATE,
                        "Can't request data because it isn't present for ID" );
            }

            UInt32 bytesToGet = GetEntryDataSize( id );

            m_GetRequests.ProcessRequest( id, bytesToGet, callback );
        }

        public override ID
        GenerateNewId( )
        {
            ID ret = new ID();

            // Atomic, so concurrent callers get distinct IDs. After loading an index whose largest
            // ID is 57, the first call returns 58.
            ret.value = (uint)System.Threading.Interlocked.Increment( ref m_lastAssignedId );

            return ret;
        }

        /* 
         * All machines that operate on the file format must convert ASCII strings into
         * 4-byte values the same way.  Since we are guaranteed little-endian, this one
         * method will suffice.
         */
        protected UInt32 MakeID( char a, char b, char c, char d )
        {
            // ('I','G','P','A') gives 0x41504749, with 'A' (0x41) in the top byte and 'I' (0x49)
            // in the lowest, so the bytes on disk run I, G, P, A.
            return ( (uint)d << 24 ) | ( (uint)c << 16 ) | ( (uint)b << 8 ) | ( (uint)a );
        }

        /// <summary>
        /// Reads the header bytes from offset 0 and pins the buffer so that Marshal.PtrToStructure
        /// can copy from it into m_fileHeader. Returns false only on a wrong magic number, and
        /// m_fileHeader is overwritten even then.
        /// </summary>
        bool
        ReadFileHeader( )
        {
            int numBytes = Marshal.SizeOf( typeof( FILE_INFO ) );

            byte[] bytes = new byte[numBytes];

            m_fs.Seek( 0, SeekOrigin.Begin );
            m_fs.Read( bytes, 0, numBytes );

            GCHandle handle = GCHandle.Alloc( bytes, GCHandleType.Pinned );
            m_fileHeader = (FILE_INFO)Marshal.PtrToStructure( handle.AddrOfPinnedObject( ), typeof( FILE_INFO ) );
            handle.Free( );

            if ( m_fileHeader.magic_number != MakeID( 'I', 'G', 'P', 'A' ) )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Inverse of ReadFileHeader: marshals m_fileHeader into a pinned buffer and writes it at
        /// offset 0, leaving the stream just past the header.
        /// </summary>
        void
        WriteFileHeader( )
        {
            int numBytes = Marshal.SizeOf( typeof( FILE_INFO ) );
            byte[] bytes = new byte[numBytes];

            GCHandle handle = GCHandle.Alloc( bytes, GCHandleType.Pinned );
            Marshal.StructureToPtr( m_fileHeader, handle.AddrOfPinnedObject( ), false );
            handle.Free( );

            m_fs.Seek( 0, SeekOrigin.Begin );
            m_fs.Write( bytes, 0, numBytes );
        }

        /// <summary>
        /// Always returns the same fixed text.
        /// </summary>
        public override string GetSystemInfoString()
        {
            return "Not supported";
        }
    }
}
