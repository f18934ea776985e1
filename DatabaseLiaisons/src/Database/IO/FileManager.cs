/*
 * Runs the open and close life cycle of a capture file, while subclasses do the actual I/O. Open
 * and OpenAgainst check the status, call the subclass's open handler on the caller's thread, then
 * start a background thread. That thread fetches the skeleton, switches to OPENED, builds the
 * request managers and calls the caller's callback. Close hands teardown to another thread, which
 * cancels or waits for the open thread, shuts down the request managers and calls the close
 * handler. Entries live in m_entryMap, and those not yet in memory in a list; UI and request
 * threads use both, so each is locked on itself.
 */
using System;

using System.Threading;
using System.IO;
using System.Collections.Generic;
using System.Drawing.Design;

using Database.Elements;
using GT;

namespace Database.IO
{
    public abstract class FileManager : IFileManager
    {
        /// <summary>
        /// Set by Open and OpenAgainst and handed back to the open callback.
        /// </summary>
        protected IProgress m_progress;
        protected TransferProgressCallback m_TransferProgress;
        protected CancelCallback m_cancelCallback;

        /// <summary>
        /// Within this class CloseThread leaves the status at OPEN_CANCELLED and nothing sets
        /// CLOSED again, so Open accepts both values and Close treats both as already closed.
        /// </summary>
        protected enum STATUS
        {
            CLOSED = 0,
            OPENING = 1,
            OPEN_CANCELLED = 2,
            OPENED = 3
        };

        /// <summary>
        /// CloseThread joins this thread while holding m_lock, aborting it first if the skeleton is
        /// not yet done.
        /// </summary>
        private Thread m_OpenThread;
        protected GetRequestManager m_GetRequests;
        protected PutRequestManager m_PutRequests;

        protected FileManager.STATUS m_Status;

        protected GT.FILE_INFO m_fileHeader;
        protected Dictionary<DBCommon.ID, Entry> m_entryMap;
        protected List<DBCommon.ID> m_entryNotPresentList;     // Keep track of entries which are not present in memory but should be.

        protected bool m_NewFile;
        /// <summary>
        /// m_lock pairs this flag with CloseThread's decision whether to abort m_OpenThread.
        /// </summary>
        protected bool m_bSkeletonDone;
        protected object m_lock = new object();


        public FileManager()
        {
            m_entryMap = new Dictionary<DBCommon.ID, Entry>();
            m_entryNotPresentList = new List<DBCommon.ID>();
            m_Status = STATUS.CLOSED;
            m_NewFile = true;
        }

        /// <summary>
        /// HandleOpenRequest runs synchronously before the status changes, so if it throws, the
        /// manager stays closed and no thread starts. The callback later runs on the open thread,
        /// not the caller's, with m_progress, the skeleton result and shareWithPlayback.
        /// </summary>
        public void Open(IProgress progress, string in_filename, FileManagerOpen.FileOpenedCallback callback, bool overwriteExistingFile, bool shareWithPlayback)
        {
            if (STATUS.CLOSED != m_Status && STATUS.OPEN_CANCELLED != m_Status)
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.ERROR_FATAL, GT.MANAGED_RETURN.FILE_ALREADY_OPEN, String.Format("{0} - File is already open.", in_filename));
            }

            m_progress = progress;
            HandleOpenRequest(in_filename, overwriteExistingFile, shareWithPlayback);
            m_bSkeletonDone = false;
            m_Status = STATUS.OPENING;

            // kick off IOThread to download SKELETON request
            m_OpenThread = new Thread(GetSkeletonThread);

            m_OpenThread.Name = "FileManager Open";
            // A background thread, so an open still in progress does not keep the process alive at
            // exit.
            m_OpenThread.IsBackground = true;
            FileManagerOpen foc = new FileManagerOpen(in_filename, callback, shareWithPlayback);
            m_OpenThread.Start(foc);
        }

        /// <summary>
        /// Same sequence as Open, but the subclass opens the file against another file's header,
        /// and there is no overwrite flag.
        /// </summary>
        public void OpenAgainst(IProgress progress, string in_filename, FileManagerOpen.FileOpenedCallback callback, GT.FILE_INFO otherFileHeader, bool shareWithPlayback)
        {
            if (STATUS.CLOSED != m_Status && STATUS.OPEN_CANCELLED != m_Status)
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.ERROR_FATAL, GT.MANAGED_RETURN.FILE_ALREADY_OPEN, String.Format("{0} - File is already open.", in_filename));
            }

            m_progress = progress;
            HandleOpenAgainstRequest(in_filename, otherFileHeader, shareWithPlayback);
            m_bSkeletonDone = false;
            m_Status = STATUS.OPENING;

            // kick off IOThread to download SKELETON request
            m_OpenThread = new Thread(GetSkeletonThread);

            m_OpenThread.Name = "FileManager OpenAgainst";
            m_OpenThread.IsBackground = true;
            FileManagerOpen foc = new FileManagerOpen(in_filename, callback, shareWithPlayback);
            m_OpenThread.Start(foc);
        }

        /// <summary>
        /// If Close ran while the skeleton was loading, the status is already OPEN_CANCELLED and
        /// this returns without building request managers or calling back. A false result from
        /// HandleGetSkeletonRequest still moves the status to OPENED; only the callback's success
        /// flag reports it.
        /// </summary>
        public void GetSkeletonThread(object threadContext)
        {
            FileManagerOpen foc = (FileManagerOpen)threadContext;
            bool success;
            try
            {
                success = HandleGetSkeletonRequest();
                if (STATUS.OPEN_CANCELLED == m_Status)
                {
                    return;
                }
                m_Status = STATUS.OPENED;

                // making the distinction here for what it means to be OPENED
                // from now on, when we do a close then we should clean up our
                // managed request objects (they will be recreated if we open
                // for the second time)
                CreateRequestManager();
                foc.Callback(m_progress, success, foc.ShareWithPlayback);

                // Set after the callback under m_lock, the same lock CloseThread holds when it
                // reads this flag before aborting.
                lock (m_lock)
                {
                    m_bSkeletonDone = true;
                }
            }
            catch (GT.ManagedException ge)
            {
                //if m_Status is STATUS.OPEN_CANCELLED, we are in the middle of closing, so we should just return
                if (STATUS.OPEN_CANCELLED == m_Status)
                {
                    return;
                }
                else
                {
                    // Outside a close, errors go to the global catcher instead of escaping the
                    // thread, and no callback is made.
                    GlobalExceptionCatcher.Instance.Catch(ge);
                }
            }

            return;
        }
        /// <summary>
        /// Returns at once when already closed. With a callback, teardown runs in the background
        /// and the callback fires from the close thread. With null, the caller blocks on Join until
        /// teardown finishes.
        /// </summary>
        public void Close(FileManagerClose.FileClosedCallback callback)
        {
            if (STATUS.CLOSED == m_Status || STATUS.OPEN_CANCELLED == m_Status)
            {
                return;
            }

            FileManagerClose foc = new FileManagerClose(callback);

            Thread closeThread = new Thread(CloseThread);
            closeThread.Name = "CloseThread";
            closeThread.IsBackground = true;
            closeThread.Start(foc);

            if (null == callback)
            {
                closeThread.Join();
            }
        }

        public void CloseThread(object threadContext)
        {
            FileManagerClose foc = threadContext as FileManagerClose;

            try
            {
                // Set first so GetSkeletonThread, whether it returns from the skeleton request or
                // throws, sees the cancel and exits without calling back.
                m_Status = STATUS.OPEN_CANCELLED;

                lock (m_lock)
                {
                    if (m_OpenThread != null)
                    {
                        if (!m_bSkeletonDone)   // Abort it only if we are calling Close within GetSkeleton.
                            m_OpenThread.Abort();
                        // Join waits whether or not the thread was aborted; if it has already
                        // finished, Join returns at once.
                        m_OpenThread.Join();
                    }
                }

                //Shutdown all the request threads
                if (m_GetRequests != null)
                {
                    m_GetRequests.Shutdown();
                }

                if (m_PutRequests != null)
                {
                    m_PutRequests.Shutdown();
                }

                // Cleared so a second Close skips the shutdowns above, until a new open runs
                // CreateRequestManager again.
                m_GetRequests = null;
                m_PutRequests = null;

                // The subclass's close handler runs only after both request managers have been
                // shut down.
                HandleCloseRequest();

                if (foc != null)
                {
                    foc.ClosedCallback();
                }
            }
            catch (GT.ManagedException ge)
            {
                GlobalExceptionCatcher.Instance.Catch(ge);
            }
        }

        public void SetUpTransferProgressUpdatesAndCancelCallback(TransferProgressCallback progressCallback, CancelCallback cancelCallback)
        {
            m_TransferProgress = progressCallback;
            m_cancelCallback = cancelCallback;
        }

        /// <summary>
        /// Also allowed in OPEN_CANCELLED, so the header stays readable after Close; CLOSED and
        /// OPENING throw.
        /// </summary>
        public GT.FILE_INFO GetFileHeader()
        {
            if (m_Status != STATUS.OPENED && m_Status != STATUS.OPEN_CANCELLED)
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.ERROR_FATAL, GT.MANAGED_RETURN.INVALID_PARAMETERS, "File not open");
            }

            return m_fileHeader;
        }

        /// <summary>
        /// Has no status check, so before any open it formats whatever m_fileHeader holds. Writes
        /// one field per line and disposes the writer after taking the text.
        /// </summary>
        public String GetFileHeaderString()
        {
            StringWriter s = new StringWriter();

            s.WriteLine("magic_number: {0}", m_fileHeader.magic_number);
            s.WriteLine("size_of_header: {0}", m_fileHeader.size_of_header);
            s.WriteLine("file_revision: {0}", m_fileHeader.file_revision);
            s.WriteLine("entry_count: {0}", m_fileHeader.entry_count);
            s.WriteLine("target_id: {0}", m_fileHeader.target_id);
            s.WriteLine("file_id: {0}", m_fileHeader.file_id);
            s.WriteLine("frame: {0}", m_fileHeader.frame);
            s.WriteLine("vendor_id: {0}", m_fileHeader.vendor_id);
            s.WriteLine("device_id: {0}", m_fileHeader.device_id);
            s.WriteLine("revision_id: {0}", m_fileHeader.revision_id);
            s.WriteLine("api_version: {0}", m_fileHeader.api_version);
            s.WriteLine("driver_version: {0}", m_fileHeader.driver_version);
            s.WriteLine("sdk_version: {0}", m_fileHeader.sdk_version);
            s.WriteLine("process_name: {0}", m_fileHeader.process_name);
            s.WriteLine("offset_to_index: {0}", m_fileHeader.offset_to_index);
            s.WriteLine("api_payload_version: {0}", m_fileHeader.api_payload_version);
            s.WriteLine("offset_to_ShortEntries: {0}", m_fileHeader.offset_to_ShortEntries);
            s.WriteLine("size_of_ShortEntries: {0}", m_fileHeader.size_of_ShortEntries);
            s.WriteLine("number_of_ShortEntries: {0}", m_fileHeader.number_of_ShortEntries);

            String result = s.ToString();
            s.Dispose();
            return result;
        }

        /// <summary>
        /// Only allowed while OPENED; OPEN_CANCELLED throws here, unlike GetFileHeader.
        /// </summary>
        public List<DBCommon.ID> GetNotPresentEntryIdList()
        {
            if (m_Status != STATUS.OPENED)
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.ERROR_FATAL, GT.MANAGED_RETURN.INVALID_PARAMETERS, "File not open");
            }

            List<DBCommon.ID> entryNotPresentList;
            //need this to protect m_entryNotPresent list since we are accessing it from the UI and Put Request IO thread
            lock (m_entryNotPresentList)
            {
                // Send a copy of it back so no-one can modify FileManager's internal copy.
                entryNotPresentList = new List<DBCommon.ID>(m_entryNotPresentList);
            }

            return entryNotPresentList;
        }

        /// <summary>
        /// Throws KeyNotFoundException when id has no entry; subclasses may override.
        /// </summary>
        public virtual UInt32 GetEntryDataSize(DBCommon.ID id)
        {
            if (m_Status != STATUS.OPENED)
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.ERROR_FATAL, GT.MANAGED_RETURN.INVALID_PARAMETERS, "File not open");
            }

            return m_entryMap[id].Size;
        }

        protected virtual void AllEntriesPresentAfterPutRequestsCompleted()
        {
        }

        /// <summary>
        /// Called for each finished put request. The removal and the empty test happen under the
        /// list's lock, so the hook sees a consistent count. Example: with [A, B], A completing
        /// leaves [B]; B completing leaves [] and the hook fires. It fires whenever the list is
        /// empty after the removal, even if the id was not in it.
        /// </summary>
        protected virtual void PutRequestComplete(PutRequest request)
        {
            bool lockAcquired = false;
            try
            {
                // The ref-flag overload lets finally release the lock only if it was actually
                // taken.
                Monitor.Enter(m_entryNotPresentList, ref lockAcquired);

                m_entryNotPresentList.Remove(request.Id);

                if (m_entryNotPresentList.Count == 0)
                {
                    AllEntriesPresentAfterPutRequestsCompleted();
                }
            }
            finally
            {
                if (lockAcquired)
                    Monitor.Exit(m_entryNotPresentList);
            }
        }

        public PutRequestManager PutRequests
        {
            get { return this.m_PutRequests; }
        }

        protected enum DEVICE_TYPE
        {
            TYPE_UNKNOWN,
            TYPE_CTGELK
        }
        /// <summary>
        /// The low four bits of the device id are masked off before matching, so 0x2e12 and 0x2e1f
        /// both hit the 0x2e10 case. Any other vendor gives TYPE_UNKNOWN.
        /// </summary>
        private DEVICE_TYPE GetDeviceType(UInt32 vendorId, UInt32 deviceId)
        {
            //AMD = 0x1002
            //NVidia = 0x10de
            //Intel = 0x8086
            switch (vendorId)
            {
                case 0x8086: //Intel
                    switch ((deviceId & 0xfff0))
                    {
                        //Various Cantiga Devices
                        case 0x2A40:
                        case 0x2e00:
                        case 0x2e10:
                        case 0x2e20:
                        case 0x2e30:
                        case 0x2e40:
                            return DEVICE_TYPE.TYPE_CTGELK;
                        default:
                            return DEVICE_TYPE.TYPE_UNKNOWN;
                    }
                case 0x1002: //AMD
                    return DEVICE_TYPE.TYPE_UNKNOWN;

                case 0x10DE: //NVIDIA
                    return DEVICE_TYPE.TYPE_UNKNOWN;

                default:
                    return DEVICE_TYPE.TYPE_UNKNOWN;
            }
        }

        /// <summary>
        /// Compares the capture file's device with the playback device, then the driver version,
        /// warning through a yes/no prompt. Declining throws the warning exception; accepting
        /// carries on.
        /// </summary>
        protected void CheckForMatchingDeviceAndDriver()
        {
            if (FrameDB.MrsCutie.PerformanceMode())
            {
                return;
            }

            GT_DEVICE_CONFIG deviceConfig = FrameDB.MrsCutie.GetDeviceInfo();

            //Check Device Family Type
            DEVICE_TYPE capture_family = GetDeviceType(m_fileHeader.vendor_id, m_fileHeader.device_id);
            DEVICE_TYPE playback_family = GetDeviceType(deviceConfig.vendorId, deviceConfig.deviceId);
            // Warns when the families differ, or when both are unknown and both vendor and device
            // ids differ. Example: both unknown, same vendor, different device gives no device
            // warning, so the driver check runs. Accepting a device warning returns without
            // checking the driver.
            if (capture_family != playback_family
                || (capture_family == DEVICE_TYPE.TYPE_UNKNOWN && playback_family == DEVICE_TYPE.TYPE_UNKNOWN && m_fileHeader.device_id != deviceConfig.deviceId && m_fileHeader.vendor_id != deviceConfig.vendorId))
            {
                List<string> deviceMismatches = new List<string>();
                // Ids are shown as vendor:device in lowercase hex, file first and playback second;
                // vendor 0x1 with device 0x2a gives 0x1:0x2a.
                deviceMismatches.Add(String.Format("0x{0:x}:0x{1:x}", m_fileHeader.vendor_id, m_fileHeader.device_id));
                deviceMismatches.Add(String.Format("0x{0:x}:0x{1:x}", deviceConfig.vendorId, deviceConfig.deviceId));
                GT.ManagedException deviceMismatchException = new GT.ManagedException(GT.MANAGED_ERROR_CLASS.ERROR_WARNING, GT.MANAGED_RETURN.DEVICE_ID_MISMATCH, "The Device ID of file does not match the device id of the GPU", deviceMismatches);
                if (!GlobalExceptionCatcher.Instance.ShowYesNoError(deviceMismatchException))
                {
                    throw deviceMismatchException;
                }
                return;
            }

            //Check Driver Version
            if (!m_fileHeader.driver_version.Equals(deviceConfig.drvVersion))
            {
                List<string> driverMismatches = new List<string>();
                driverMismatches.Add(m_fileHeader.driver_version);
                driverMismatches.Add(deviceConfig.drvVersion);
                GT.ManagedException exception = new GT.ManagedException(GT.MANAGED_ERROR_CLASS.ERROR_WARNING, GT.MANAGED_RETURN.DRIVER_MISMATCH, "The driver of the capture file does not match the currently installed driver of the playback machine", driverMismatches);
                if (!GlobalExceptionCatcher.Instance.ShowYesNoError(exception))
                {
                    throw exception;
                }
            }
        }

        /// <summary>
        /// Treats OS version 5.1 as XP.
        /// </summary>
        private bool IsWindowsXP(Version version)
        {
            return (5 == version.Major && 1 == version.Minor);
        }

        /// <summary>
        /// True for major version 6 with minor version 2 or above.
        /// </summary>
        private bool IsWindows8(UInt32 versionMajor, UInt32 versionMinor)
        {
            return (6 == versionMajor && 2 <= versionMinor);
        }
        /// <summary>
        /// On XP, rejects any capture whose api_version is not exactly DX9; other systems accept
        /// every API here.
        /// </summary>
        protected void CheckIfGraphicsApiSupported()
        {
            if (IsWindowsXP(Environment.OSVersion.Version) && !m_fileHeader.api_version.Equals("DX9"))
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.ERROR_FATAL, GT.MANAGED_RETURN.INVALID_GRAPHICS_API, "The capture file is for DX10 or later.  Windows XP supports DX9 capture files only.");
            }
        }

        protected void OpenILShaderMaps()
        {
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a duplicate id, and the entry is then not
        /// added to the not-present list. The two locks are taken one after the other and never
        /// nested, so their order cannot deadlock.
        /// </summary>
        protected void AddEntry(Entry entry)
        {
            bool lockAcquired = false;
            try
            {
                Monitor.Enter(m_entryMap, ref lockAcquired);

                m_entryMap.Add(entry.Id, entry);
            }
            finally
            {
                if (lockAcquired)
                    Monitor.Exit(m_entryMap);
            }

            // Ids of entries not yet in memory stay listed until PutRequestComplete or RemoveEntry
            // removes them.
            if (!entry.Present)
            {
                lockAcquired = false;
                try
                {
                    Monitor.Enter(m_entryNotPresentList, ref lockAcquired);

                    m_entryNotPresentList.Add(entry.Id);
                }
                finally
                {
                    if (lockAcquired)
                        Monitor.Exit(m_entryNotPresentList);
                }
            }
        }

        /// <summary>
        /// Removes each id from both collections under their own locks; ids missing from either are
        /// skipped without error.
        /// </summary>
        protected void RemoveEntry(DBCommon.ID[] EntryIds)
        {
            foreach (DBCommon.ID id in EntryIds)
            {
                bool lockAcquired = false;
                try
                {
                    Monitor.Enter(m_entryMap, ref lockAcquired);

                    m_entryMap.Remove(id);
                }
                finally
                {
                    if (lockAcquired)
                        Monitor.Exit(m_entryMap);
                }

                lockAcquired = false;
                try
                {
                    Monitor.Enter(m_entryNotPresentList, ref lockAcquired);
                    if (m_entryNotPresentList.Contains(id))
                    {
                        m_entryNotPresentList.Remove(id);
                    }
                }
                finally
                {
                    if (lockAcquired)
                        Monitor.Exit(m_entryNotPresentList);
                }
            }
        }

        /// <summary>
        /// m_PutRequests is null before the first open completes and after Close, so this call
        /// needs the file to be OPENED.
        /// </summary>
        protected bool IsPutRequestPending()
        {
            return this.m_PutRequests.IsRequestPending();
        }

        /// <summary>
        /// Runs on the caller's thread inside Open, before the status becomes OPENING.
        /// </summary>
        public abstract void HandleOpenRequest(String in_filename, bool overwriteExistingFile, bool shareWithPlayback);
        public abstract void HandleOpenAgainstRequest(String in_filename, GT.FILE_INFO otherFileHeader, bool shareWithPlayback);
        /// <summary>
        /// Runs on m_OpenThread; its return value becomes the callback's success flag.
        /// </summary>
        public abstract bool HandleGetSkeletonRequest();
        /// <summary>
        /// Called by CloseThread after the request managers are shut down.
        /// </summary>
        public abstract void HandleCloseRequest();

        public abstract bool HandleGetRequest(ElementRequest request);
        public abstract bool HandlePutRequest(ElementRequest request);

        /// <summary>
        /// Called once per completed open, after the status becomes OPENED and before the open
        /// callback.
        /// </summary>
        public abstract void CreateRequestManager();
    }
}
