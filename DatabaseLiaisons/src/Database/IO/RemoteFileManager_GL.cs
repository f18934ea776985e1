/*
 * Connects the frame database to a playback player running on an attached Android device through
 * the native PlaybackImports layer. It turns metric, render-target, shader-replacement, highlight
 * and override requests into native playback calls. All instances share one static player handle
 * and one static device-name array. The constructor creates the player if needed, finds the chosen
 * device by name, launches the player there, reads the player's port and connects, storing the
 * playback handle that every later call uses. Requests are queued through m_PutRequests as Request
 * subclasses; their InvokeRequest marshals managed lists into unmanaged memory, calls native code
 * and, for asynchronous results, blocks on an AutoResetEvent until a native callback signals
 * completion.
 */
using DBCommon;
using GT;
using static Database.Playback.Metrics;
using Database.Liaisons;
using Database.Elements;
using static Database.FrameDB;
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Threading;
using System.Collections.Generic;

namespace Database.IO
{
    /// <summary>
    /// Playback-backed file manager for one device. The device name is kept as m_serverAddress, and
    /// DeviceListChangedCallback compares against it to detect a disconnect.
    /// </summary>
    public class RemoteFileManager_GL : RemoteFileManagerBase
    {
        /// <summary>
        /// Native connection handle filled by PlaybackImports.Connect. Zero means not connected,
        /// which IsConnected, HandleCloseRequest and Disconnect rely on. Each request object copies
        /// this value when it is created.
        /// </summary>
        private IntPtr m_playbackHandle;

        // GL_ES specific members
        private PlaybackImports.PLAYBACK_CALLBACK m_progressCallback;
        /// <summary>
        /// The delegates are kept in fields so they stay reachable, and are not garbage collected,
        /// while this instance is reachable and native code may still call them.
        /// </summary>
        private PlaybackImports.PLAYBACK_ERROR_CALLBACK m_errorCallback;
        private PlaybackImports.PLAYERMGR_DEVCHANGED_CALLBACK m_deviceListChangedCallback;
        private PlaybackImports.PLAYERMGR_CALLBACK m_playerStateChangedCallback;
        /// <summary>
        /// Shared by all instances. MarshalAndroidDeviceNames replaces the whole array and
        /// Disconnect resets it to null. Null together with a zero s_playerHandle means no player
        /// exists yet.
        /// </summary>
        private static AndroidDeviceName_cs[] s_androidDeviceNames;
        /// <summary>
        /// One player shared by all instances. GetActivePlaybackDevices creates it on first use and
        /// Disconnect releases it.
        /// </summary>
        private static IntPtr s_playerHandle;
        /// <summary>
        /// Records which override set was last queued to playback. It starts at ORIGINAL, the
        /// enum's first value, so the first original-version metric request sends no overrides.
        /// </summary>
        private OVERRIDE_SETS m_lastOverridesSetOnPlayback;

        /// <summary>
        /// Guards reading and replacing s_androidDeviceNames. C# locks are reentrant, so the
        /// constructor can hold this lock while EnumActiveDeviceNames enters it again inside
        /// MarshalAndroidDeviceNames.
        /// </summary>
        private static Object s_DeviceNamesLock = new object();

        //Store the last PBError of any PlaybackImports call so we can relay the information
        //if it is needed in the future.
        private PBError_cs m_error;

        #region Construction, Initialization

        /// <summary>
        /// The order of steps matters. The player must exist before callbacks are registered on it
        /// and before devices are enumerated. Launch must succeed before the port can be read, and
        /// the port is needed to connect. Every failure is reported by throwing a ManagedException.
        /// </summary>
        public RemoteFileManager_GL(String in_device)
        {
            // Android and MIC playback manipulation
            if (s_playerHandle == IntPtr.Zero) // Player on device is not running
            {
                // Creates the shared player and fills s_androidDeviceNames. The return value is
                // not needed here because the static field is read further down.
                GetActivePlaybackDevices();
            }

            // This check runs after GetActivePlaybackDevices, so the shared player already exists
            // even when it throws.
            if (in_device == null || in_device == "") // We need a device name
            {
                // No Android device available
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FILE_MANAGER,
                                              GT.MANAGED_RETURN.INVALID_PARAMETER,
                                              "Invalid device name.");
            }
            // Stored so that DeviceListChangedCallback and the error messages can refer to this
            // device by name.
            m_serverAddress = in_device;

            // Playback functions expect callbacks for progress and error reporting.
            // They are created once per connection.
            m_progressCallback = new PlaybackImports.PLAYBACK_CALLBACK(ProgressCallback);
            m_errorCallback = new PlaybackImports.PLAYBACK_ERROR_CALLBACK(ErrorCallback);

            // This callback will be invoked asynchronously by the player when it detects a change in the enumerated devices.
            m_deviceListChangedCallback = new PlaybackImports.PLAYERMGR_DEVCHANGED_CALLBACK(DeviceListChangedCallback);
            m_playerStateChangedCallback = new PlaybackImports.PLAYERMGR_CALLBACK(PlayerStateChangedCallback);
            // Both registrations target the shared s_playerHandle, so they depend on the player
            // created above.
            PlaybackImports.SetOnDeviceListChangedCallback(s_playerHandle, m_deviceListChangedCallback);
            PlaybackImports.SetOnPlayerStateChangeCallback(s_playerHandle, m_playerStateChangedCallback);

            //Find the index in API


            uint deviceIndex = 0;
            // LaunchPlayer receives the array position, so the index only has meaning against the
            // list that was just enumerated under the lock.
            bool foundDevice = false;

            AndroidDeviceName_cs androidDeviceName;

            // Enumerating again here refreshes the list even when GetActivePlaybackDevices
            // returned a cached array. Holding the lock keeps a device-list callback from swapping
            // the array in the middle of the search.
            lock (s_DeviceNamesLock)
            {
                //update the device names and check that this device is attached
                EnumActiveDeviceNames();

                //Loop through the attached devices and find the one that the user has chosen.            
                for (; deviceIndex < s_androidDeviceNames.Length; deviceIndex++)
                {
                    androidDeviceName = s_androidDeviceNames[deviceIndex];
                    // Exact, case-sensitive match, and the first match wins. For example, names
                    // [A, B] and in_device "B" stop the loop with deviceIndex 1.
                    if (androidDeviceName.DeviceName == in_device) //This is our device
                    {
                        foundDevice = true;
                        break;
                    }
                }
            }

            // If the loop runs to the end, deviceIndex equals the array length, so this check
            // stops an out-of-range index from reaching LaunchPlayer.
            if (!foundDevice)
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FILE_MANAGER,
                                              GT.MANAGED_RETURN.GLES_DEVICE_NOT_FOUND,
                                              "Device " + in_device + " not found."); ;
            }

            // Starts the player on the device at the matched position. A false return means it did
            // not start there.
            if (!PlaybackImports.LaunchPlayer(s_playerHandle, deviceIndex))
            {
                //The player did not launch on the device
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.PLAYBACK,
                                              GT.MANAGED_RETURN.GLES_COLLECTOR_POD_UNAVAILABLE,
                                              "Failed to launch the GPA player on the device.  Check that the device is unlocked and the screen is active.");
            }

            //Find the port of the agent.
            IntPtr playerPort = PlaybackImports.GetPlayerPort(s_playerHandle);
            String in_agent = null;
            // GetPlayerPort returns a pointer to an unmanaged ANSI string. A zero pointer leaves
            // in_agent null, and the next check rejects it.
            if (playerPort != IntPtr.Zero)
            {
                in_agent = Marshal.PtrToStringAnsi(playerPort);
            }

            // Null and empty port strings are both rejected, because Connect needs an agent
            // address.
            if ((in_agent == null) || (in_agent.Length == 0))
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.PLAYBACK,
                                              GT.MANAGED_RETURN.GLES_COLLECTOR_POD_UNAVAILABLE,
                                              "GPA Player did not return a valid port.  Check your device configuration.");
            }

            //Establish a connection to the agent.
            GT.MANAGED_RETURN ret = PlaybackImports.Connect(PB_PLAYBACK_TYPE.LOCAL_GLES_WRAP,
                                                            in_agent,
                                                            m_progressCallback, m_errorCallback,
                                                            out m_playbackHandle);
            // The connection uses the LOCAL_GLES_WRAP type with the port string as the agent, and
            // binds the progress and error callbacks to it. On success m_playbackHandle holds the
            // handle used by every request.
            if (ret != GT.MANAGED_RETURN.OKAY)
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.PLAYBACK,
                                              GT.MANAGED_RETURN.GLES_COLLECTOR_POD_UNAVAILABLE,
                                              "Connect returned an error: " + ret.ToString() + ".  Please ensure that your device is on and active.");
            }
        }

        #endregion // Construction, Initialization

        #region PRIVATE SDK IMPLEMENTATION
        /// <summary>
        /// Returns a static array of all attached devices
        /// </summary>
        public static AndroidDeviceName_cs[] GetActivePlaybackDevices()
        {
            // When both fields are set, a player already exists and the cached array is returned
            // without enumerating again. The list therefore reflects the last enumeration or
            // device-list callback, not necessarily the current device state.
            if (s_playerHandle != IntPtr.Zero && s_androidDeviceNames != null)
            {
                return s_androidDeviceNames;
            }

            // Exactly one field set is an inconsistent state. It is treated as an internal error
            // instead of creating a second player.
            if (s_playerHandle != IntPtr.Zero || s_androidDeviceNames != null)
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FILE_MANAGER,
                                              GT.MANAGED_RETURN.INTERNAL_ERROR,
                                              "Player Handle and device names should both be non null.");
            }

            // Setup our player
            s_playerHandle = PlaybackImports.CreatePlayer();
            // A zero handle means creation failed. s_playerHandle stays zero, so a later call will
            // try to create the player again.
            if (s_playerHandle == System.IntPtr.Zero)
            {
                //The player could not be created, should be an internal error
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.PLAYBACK,
                                              GT.MANAGED_RETURN.GLES_COLLECTOR_POD_UNAVAILABLE,
                                              "Failed to create GPA player on the device.");
            }

            // Fills s_androidDeviceNames for the new player before returning it.
            EnumActiveDeviceNames();
            return s_androidDeviceNames;
        }

        /// <summary>
        /// Update list of attached device names, and set the s_androidDeviceNames static variable.
        ///
        /// Requires non-null s_playerHandle.
        /// </summary>
        private static void EnumActiveDeviceNames()
        {
            IntPtr deviceNames = IntPtr.Zero;
            uint numDeviceNames;

            //get the active devices
            bool enumeratedDevices = PlaybackImports.EnumActiveDevices(s_playerHandle, out deviceNames, out numDeviceNames);
            if (!enumeratedDevices)
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.PLAYBACK,
                                              GT.MANAGED_RETURN.GLES_COLLECTOR_POD_UNAVAILABLE,
                                              "EnumActiveDevices returned unsuccessfully.");
            }

            // The static array is replaced even when the count is zero.
            MarshalAndroidDeviceNames(deviceNames, numDeviceNames);
        }

        /// <summary>
        /// Rebuilds s_androidDeviceNames from a contiguous unmanaged block by reading one structure
        /// at a time and advancing by its marshaled size. For example, three names of size S are
        /// read at offsets 0, S and 2S. A count of zero yields an empty array, not null. The
        /// unmanaged block is only read here and never freed.
        /// </summary>
        private static void MarshalAndroidDeviceNames(IntPtr androidDeviceNames, uint numAndroidDeviceNames)
        {
            int androidDeviceNameSize;
            int i;
            lock (s_DeviceNamesLock)
            {
                //convert the unmanaged list into a managed array
                androidDeviceNameSize = Marshal.SizeOf(typeof(AndroidDeviceName_cs));
                s_androidDeviceNames = new AndroidDeviceName_cs[numAndroidDeviceNames];
                for (i = 0; i < numAndroidDeviceNames; i++)
                {
                    s_androidDeviceNames[i] = (AndroidDeviceName_cs)Marshal.PtrToStructure(androidDeviceNames, typeof(AndroidDeviceName_cs));
                    androidDeviceNames = IntPtr.Add(androidDeviceNames, androidDeviceNameSize);
                }
            }
        }

        /// <summary>
        /// Called by the player when its device list changes. It replaces the shared array, then
        /// throws GLES_DEVICE_NOT_FOUND with a restart message if this instance's device name is no
        /// longer listed.
        /// </summary>
        private void DeviceListChangedCallback(IntPtr in_pEnumeratedDevices, uint in_DevicesNumber)
        {
            MarshalAndroidDeviceNames(in_pEnumeratedDevices, in_DevicesNumber);

            bool found = false;
            foreach (AndroidDeviceName_cs device in s_androidDeviceNames)
            {
                if (device.DeviceName == m_serverAddress)
                {
                    found = true;
                    break;
                }
            }

            if (!found)
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FILE_MANAGER,
                                              GT.MANAGED_RETURN.GLES_DEVICE_NOT_FOUND,
                                              "Device " + m_serverAddress + " has been disconnected.\n\n" +
                                              "Connect your device and click OK to restart Frame Analyzer.");
            }
        }

        /// <summary>
        /// Only PLAYER_MANAGER_STATUS_ERROR is acted on. Every other status is ignored, and
        /// in_message is never read.
        /// </summary>
        private void PlayerStateChangedCallback(PlayerMgrStatus in_status, IntPtr in_message)
        {
            if(in_status == PlayerMgrStatus.PLAYER_MANAGER_STATUS_ERROR)
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FILE_MANAGER,
                                              GT.MANAGED_RETURN.GLES_DEVICE_NOT_FOUND,
                                              "There was an error with playback on device " + m_serverAddress + " " +
                                              "which requires you to restart your session.\n\n" +
                                              "Make sure GPA is no longer running on your device and click OK " +
                                              "to restart Frame Analyzer.");
            }
        }

        /// <summary>
        /// Progress reports are accepted and discarded.
        /// </summary>
        private void ProgressCallback(IntPtr in_handle, IntPtr inout_pData) { }
        /// <summary>
        /// Keeps a copy of the most recent native error so ReplaceShaders can return its
        /// Description. Each new error overwrites the previous one.
        /// </summary>
        private void ErrorCallback(IntPtr in_handle, ref PBError_cs in_pData)
        {
            m_error = in_pData;
        }

        #endregion //PRIVATE SDK IMPLEMENTATION

        /// <summary>
        /// Opens in_filename on the connected playback; sourceFileHeader and shareWithPlayback are
        /// not used. Any non-OKAY result becomes an OPENFLAGS_INVALID exception that carries the
        /// native code in its text.
        /// </summary>
        public override void HandleOpenAgainstRequest(string in_filename, GT.FILE_INFO sourceFileHeader, bool shareWithPlayback)
        {
            GT.MANAGED_RETURN rc = PlaybackImports.Open(m_playbackHandle, in_filename);

            if (GT.MANAGED_RETURN.OKAY != rc)
            {
                // Can not open file
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FILE,
                                              GT.MANAGED_RETURN.OPENFLAGS_INVALID,
                                              "Open returned an error: " + rc.ToString());
            }
        }

        /// <summary>
        /// Reports success without requesting any data.
        /// </summary>
        public override bool HandleGetSkeletonRequest()
        {
            return true;
        }

        /// <summary>
        /// Asks playback for its supported metrics and converts each native record into a
        /// MetricInfo. A native failure throws INTERNAL_ERROR.
        /// </summary>
        public override List<MetricInfo> GetAvailableMetrics()
        {
            List<MetricInfo> metrics = new List<MetricInfo>();

            uint metricsCount = 128; //Unlikely to have more than 128, but just in case.
            IntPtr metricsPtr = IntPtr.Zero;
            //First call gives us an array
            GT.MANAGED_RETURN rc = PlaybackImports.GetAvailableMetrics(m_playbackHandle, out metricsPtr, out metricsCount);
            if (GT.MANAGED_RETURN.OKAY != rc)
            {
                // Can not GetAvailableMetrics
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FILE_MANAGER,
                                              GT.MANAGED_RETURN.INTERNAL_ERROR,
                                              "GetAvailableMetrics returned an error: " + rc.ToString());
            }

            // Record i is read at offset i times structSize, and its fields are passed to
            // MetricInfo in the same order, with Id cast to ID. A count of zero returns an empty
            // list.
            int structSize = Marshal.SizeOf(typeof(GT_METRIC_SUPPORT_EX_cs));
            GT_METRIC_SUPPORT_EX_cs[] metricsArray = new GT_METRIC_SUPPORT_EX_cs[metricsCount];
            for (int i = 0; i < metricsCount; i++)
            {
                metricsArray[i] = (GT_METRIC_SUPPORT_EX_cs)Marshal.PtrToStructure(metricsPtr, typeof(GT_METRIC_SUPPORT_EX_cs));
                metricsPtr = IntPtr.Add(metricsPtr, structSize);
                metrics.Add(new MetricInfo((ID)metricsArray[i].Id, metricsArray[i].Uri, metricsArray[i].Name, metricsArray[i].Description,
                                           metricsArray[i].Units, metricsArray[i].MetricGroup, metricsArray[i].Category, metricsArray[i].Type));
            }
            return metrics;
        }

        /// <summary>
        /// Base for every request queued by this class. It holds the playback handle captured at
        /// creation, plus the event the queue passes to InvokeRequest for subclasses whose results
        /// arrive on a native callback.
        /// </summary>
        private abstract class GLESPlaybackRequest : Request
        {
            protected IntPtr m_playbackHandle;
            protected AutoResetEvent m_waitEvent; //Used to signal end of request in case where we pass a request to unmanaged code.

            public GLESPlaybackRequest(IntPtr playbackHandle)
            {
                m_playbackHandle = playbackHandle;
            }
        }

        /// <summary>
        /// Per-erg metric request. It sends the ids in m_result.Mvs.Metrics to PlaybackAll and lets
        /// MetricHandler fill m_result from the callback. m_overrideFlags is stored here, but
        /// overrides are actually sent by the separate request from SendOverridesIfStale.
        /// </summary>
        private class GLESErgMetricPlaybackRequest : GLESPlaybackRequest
        {
            protected MetricsResult m_result;
            protected List<uint> m_overrideFlags;
            /// <summary>
            /// Unmanaged id buffer from CreateMarshalableMetricIds. It is reset to zero after it is
            /// freed, so a second cleanup does nothing.
            /// </summary>
            protected IntPtr m_metricIds;
            /// <summary>
            /// Kept in a field so the delegate stays reachable while playback may still call it.
            /// </summary>
            protected PlaybackImports.PLAYBACK_RESULT_METRIC_CALLBACK m_metricCallback;

            public GLESErgMetricPlaybackRequest(IntPtr playbackHandle, MetricsResult result, List<uint> overrideFlags) : base(playbackHandle)
            {
                m_result = result;
                m_overrideFlags = overrideFlags;
                m_metricCallback = new PlaybackImports.PLAYBACK_RESULT_METRIC_CALLBACK(MetricHandler);
            }

            /// <summary>
            /// Results for the original version do not depend on overrides, so an override change
            /// leaves them valid; modified results are invalidated. EXPERIMENTAL or any other
            /// version throws.
            /// </summary>
            public override bool InvalidatedByOverrideRequest(ID overrideId)
            {
                switch (m_result.Mvs.Version)
                {
                    case VERSION.ORIGINAL:
                        return false;
                    case VERSION.MODIFIED:
                        return true;
                    case VERSION.EXPERIMENTAL:
                    default:
                        throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FILE_MANAGER,
                                                      GT.MANAGED_RETURN.INTERNAL_ERROR,
                                                      "GLES does not support versions other than modified.");
                }
            }

            /// <summary>
            /// Blocks the queue's thread until MetricHandler sets m_waitEvent, so the request is
            /// not reported finished before its data has arrived. The event is stored first because
            /// the callback uses it.
            /// </summary>
            public override bool InvokeRequest(AutoResetEvent waitEvent)
            {
                m_waitEvent = waitEvent;
                // Allocates the unmanaged id list and records it in m_metricIds for later freeing.
                PBIDsList_cs metricIds = CreateMarshalableMetricIds();
                GT.MANAGED_RETURN rc = PlaybackImports.PlaybackAll(m_playbackHandle, metricIds, m_metricCallback);
                if (GT.MANAGED_RETURN.OKAY != rc)
                {
                    // Can not request metrics
                    throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FILE_MANAGER,
                                                  GT.MANAGED_RETURN.INTERNAL_ERROR,
                                                  "PlaybackAll returned an error: " + rc.ToString());
                }
                // Make sure we wait to return until data comes back so we don't proceed with a finished-but-not-actually-completed request.
                m_waitEvent.WaitOne();
                return true;
            }

            /// <summary>
            /// Marks the result cancelled and frees the id buffer. The zero check in
            /// CleanUnmanagedMemory makes this harmless if MetricHandler already freed it.
            /// </summary>
            public override bool Cancel()
            {
                m_result.Cancel();
                CleanUnmanagedMemory();
                return true;
            }

            /// <summary>
            /// Reports the version of the requested data, which InvalidatedByOverrideRequest also
            /// switches on.
            /// </summary>
            public override VERSION Version { get { return m_result.Mvs.Version; } }

            /// <summary>
            /// Builds a PBIDsList_cs whose IDsArray is a new block of 4-byte values, one per
            /// metric, in the order of m_result.Mvs.Metrics. For example, metrics [5, 9] give
            /// IDsNumber 2 and a block holding 5 then 9. The pointer is copied to m_metricIds so it
            /// can be freed later.
            /// </summary>
            protected PBIDsList_cs CreateMarshalableMetricIds()
            {
                PBIDsList_cs unmanagedMetricIds = new PBIDsList_cs();
                unmanagedMetricIds.IDsNumber = (uint)m_result.Mvs.Metrics.Count;
                unmanagedMetricIds.IDsArray = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(uint)) * m_result.Mvs.Metrics.Count);
                m_metricIds = (IntPtr)unmanagedMetricIds.IDsArray;
                IntPtr walk = unmanagedMetricIds.IDsArray;
                foreach (ID metricId in m_result.Mvs.Metrics)
                {
                    // Each id is written as a 32-bit value, and walk then advances by the size of
                    // a uint.
                    Marshal.WriteInt32(walk, (int)metricId.value);
                    walk = IntPtr.Add(walk, Marshal.SizeOf(typeof(uint)));
                }

                return unmanagedMetricIds;
            }

            /// <summary>
            /// Locking on m_result means the callback's cleanup and a concurrent Cancel free the
            /// buffer at most once between them.
            /// </summary>
            protected virtual void CleanUnmanagedMemory()
            {
                lock (m_result)
                {
                    // Clean unmanaged memory
                    if (m_metricIds != IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(m_metricIds);
                        m_metricIds = IntPtr.Zero;
                    }
                }
            }

            /// <summary>
            /// Shared native callback for the per-erg and region requests. It checks the handle,
            /// checks for one row per requested id and one column per requested metric, then copies
            /// ErgsNumber × SubscribedMetricsNum doubles laid out row by row.
            /// </summary>
            protected void MetricHandler(IntPtr in_handle, ref PBMetricValuesArray_cs in_pData)
            {
                if (in_handle != m_playbackHandle)
                {
                    throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FILE_MANAGER,
                                                  GT.MANAGED_RETURN.INTERNAL_ERROR,
                                                  "Unexpected playback handle returned.");
                }
                if (in_pData.ErgsNumber != m_result.Mvs.IDs.Count)
                {
                    throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FILE_MANAGER,
                                                  GT.MANAGED_RETURN.INTERNAL_ERROR,
                                                  "Playback returned metrics for unexpected number of ergs.");
                }
                if (in_pData.SubscribedMetricsNum != m_result.Mvs.Metrics.Count)
                {
                    throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FILE_MANAGER,
                                                  GT.MANAGED_RETURN.INTERNAL_ERROR,
                                                  "Playback returned unexpected number of metrics.");
                }

                // A mismatch in either count has already thrown, so the array size matches what
                // m_result expects.
                double[] metricValues = new double[in_pData.ErgsNumber * in_pData.SubscribedMetricsNum];
                Marshal.Copy(in_pData.OutputValues, metricValues, 0, (int)(in_pData.ErgsNumber * in_pData.SubscribedMetricsNum));

                for (int i = 0; i < in_pData.ErgsNumber; i++) //iterating over draw calls
                {
                    for (int j = 0; j < in_pData.SubscribedMetricsNum; j++) //iterating over queries
                    {
                        // Row i is an erg (or a region) and column j is a metric. For example,
                        // with 3 metrics, erg 1 metric 2 sits at index 1*3+2 = 5. Negative values
                        // are clamped to 0.
                        double value= metricValues[i * in_pData.SubscribedMetricsNum + j];
                        if (value < 0)
                        {
                            value = 0;
                        }
                        // Values are appended, so ValueList[j] receives metric j's values in id
                        // order. An erg is marked complete only after its whole row has been
                        // added.
                        m_result.Mvs.ValueList[j].AddValue(value);
                    }
                    m_result.MarkErgIdAsComplete(m_result.Mvs.IDs[i]);
                }

                // Clean unmanaged memory
                CleanUnmanagedMemory();
                m_result.Complete();
                m_waitEvent.Set();
            }

        }

        /// <summary>
        /// Region variant. Each id in m_result.Mvs.IDs is a region looked up in m_ergMap, and
        /// playback is asked for metrics over the range from the region's first erg id to its last.
        /// Results come back through the inherited MetricHandler, one row per region.
        /// </summary>
        private class GLESRegionMetricPlaybackRequest : GLESErgMetricPlaybackRequest
        {
            private Dictionary<ID, List<ID>> m_ergMap;
            /// <summary>
            /// Unmanaged begin and end arrays, freed together with m_metricIds in the override of
            /// CleanUnmanagedMemory.
            /// </summary>
            private IntPtr m_beginErgsIds;
            private IntPtr m_endErgsIds;

            public GLESRegionMetricPlaybackRequest(IntPtr playbackHandle, MetricsResult result, Dictionary<ID, List<ID>> ergMap, List<uint> overrideFlags) : base(playbackHandle, result, overrideFlags)
            {
                m_ergMap = ergMap;
            }

            /// <summary>
            /// Builds two parallel unmanaged arrays of begin and end erg ids, one entry per region,
            /// then calls PlaybackBlock and waits. For a region mapped to ergs [12, 13, 17], the
            /// entry is begin 12 and end 17. Only the endpoints are sent, so the order of each erg
            /// list decides the range.
            /// </summary>
            public override bool InvokeRequest(AutoResetEvent waitEvent)
            {
                m_waitEvent = waitEvent;
                int ergsNumber = m_result.Mvs.IDs.Count;

                PBErgBlocks_cs blocks = new PBErgBlocks_cs();
                blocks.BlocksNumber = (uint)ergsNumber;
                blocks.BeginErgsIds = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(uint)) * ergsNumber);
                blocks.EndErgsIds = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(uint)) * ergsNumber);
                m_beginErgsIds = blocks.BeginErgsIds;
                m_endErgsIds = blocks.EndErgsIds;

                //Convert F server ERG lists to playback server expected range starting and ending ids.
                int[] beginIds = new int[ergsNumber];
                int[] endIds = new int[ergsNumber];
                for (int i = 0; i < ergsNumber; i++) //iterating over all of the regions
                {
                    ID regionId = m_result.Mvs.IDs[i];
                    // Indexing the dictionary throws KeyNotFoundException if a region id is
                    // missing from ergMap.
                    List<ID> ergList = m_ergMap[regionId];

                    //Tell playback for each region what the range of ergIds they need to sum is.
                    if (ergList.Count == 0)
                    {
                        throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FILE_MANAGER,
                                                      GT.MANAGED_RETURN.INTERNAL_ERROR,
                                                      "Region containing zero ergs can not be handled.");
                    }
                    beginIds[i] = (int)ergList[0].value;
                    endIds[i] = (int)ergList[ergList.Count - 1].value;
                }
                // The ids are copied as 32-bit ints into buffers sized by uint, which has the same
                // width.
                Marshal.Copy(beginIds, 0, blocks.BeginErgsIds, ergsNumber);
                Marshal.Copy(endIds, 0, blocks.EndErgsIds, ergsNumber);

                PBIDsList_cs metricIds = CreateMarshalableMetricIds();
                GT.MANAGED_RETURN rc = PlaybackImports.PlaybackBlock(m_playbackHandle, blocks, metricIds, m_metricCallback);
                if (GT.MANAGED_RETURN.OKAY != rc)
                {
                    // Can not request metrics
                    throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FILE_MANAGER,
                                                  GT.MANAGED_RETURN.INTERNAL_ERROR,
                                                  "PlaybackBlock returned an error: " + rc.ToString());
                }
                // Make sure we actually wait until we have our data, so we don't resolve as done with a bogus set of data.
                m_waitEvent.WaitOne();
                return true;
            }
            /// <summary>
            /// Also frees the begin and end buffers, but only when m_metricIds is non-zero, so all
            /// three are released together and only once.
            /// </summary>
            protected override void CleanUnmanagedMemory()
            {
                lock (m_result)
                {
                    // Clean unmanaged memory
                    if (m_metricIds != IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(m_metricIds);
                        Marshal.FreeHGlobal(m_beginErgsIds);
                        Marshal.FreeHGlobal(m_endErgsIds);
                        m_metricIds = IntPtr.Zero;
                    }
                }
            }

        }
        /// <summary>
        /// An empty id list completes at once without touching playback. Otherwise, under the
        /// m_PutRequests lock, any needed override request is queued ahead of the metric request,
        /// so playback runs with the overrides that match the requested version.
        /// </summary>
        public override void GetErgMetrics(MetricsResult result, List<uint> overrideFlags)
        {
            if (result.Mvs.IDs.Count == 0)
            {
                result.Complete();
                return;
            }

            lock (m_PutRequests)
            {
                // Ensure that any overrides have been sent
                SendOverridesIfStale(result.Mvs.Version);

                GLESErgMetricPlaybackRequest metricRequest = new GLESErgMetricPlaybackRequest(m_playbackHandle, result, overrideFlags);
                m_PutRequests.ProcessRequest(metricRequest);
            }
        }

        /// <summary>
        /// Same flow as GetErgMetrics, but it queues a region request that carries ergMap for the
        /// range lookup.
        /// </summary>
        public override void GetRegionMetrics(MetricsResult result, Dictionary<ID, List<ID>> ergMap, List<uint> overrideFlags)
        {
            if (result.Mvs.IDs.Count == 0)
            {
                result.Complete();
                return;
            }

            lock (m_PutRequests)
            {
                // Ensure that any overrides have been sent
                SendOverridesIfStale(result.Mvs.Version);

                GLESRegionMetricPlaybackRequest metricRequest = new GLESRegionMetricPlaybackRequest(m_playbackHandle, result, ergMap, overrideFlags);
                m_PutRequests.ProcessRequest(metricRequest);
            }
        }

        /// <summary>
        /// For ORIGINAL, all-zero flags, one per erg from MrsCutie.GetErgs(), are sent only when
        /// the last set was not ORIGINAL. For MODIFIED, MrsCutie's current modified flags are
        /// resent on every call. Other versions queue nothing. The tracker is updated before each
        /// request is queued.
        /// </summary>
        private void SendOverridesIfStale(VERSION version)
        {
            if (version == VERSION.ORIGINAL)
            {
                if (m_lastOverridesSetOnPlayback != OVERRIDE_SETS.ORIGINAL)
                {
                    // Set to "no overrides"
                    uint[] noFlags = new uint[MrsCutie.GetErgs().Count];
                    GLESSendOverridesRequest sendOverridesRequest = new GLESSendOverridesRequest(m_playbackHandle, new List<uint>(noFlags));
                    m_lastOverridesSetOnPlayback = OVERRIDE_SETS.ORIGINAL;
                    m_PutRequests.ProcessRequest(sendOverridesRequest);
                }
            }
            else if (version == VERSION.MODIFIED)
            {
                // Set to modified overrides
                List<uint> overrideFlags = MrsCutie.GetOverrideFlags(VERSION.MODIFIED);
                GLESSendOverridesRequest sendOverridesRequest = new GLESSendOverridesRequest(m_playbackHandle, overrideFlags);
                m_lastOverridesSetOnPlayback = OVERRIDE_SETS.MODIFIED;
                m_PutRequests.ProcessRequest(sendOverridesRequest);
            }
        }

        /// <summary>
        /// VISUALIZATION is recorded by PlaybackGenerateRenderTargets, so the next original-version
        /// metric request sends zero flags again.
        /// </summary>
        private enum OVERRIDE_SETS
        {
            ORIGINAL,
            MODIFIED,
            VISUALIZATION
        }

        /// <summary>
        /// Nothing to reset for this playback.
        /// </summary>
        public override void ResetModifiedVersion() { }

        /// <summary>
        /// Render-target capture. It sends per-target capture entries (erg flag, erg id, target id)
        /// and the override bit masks, then waits until RenderTargetHandler has received one image
        /// per target.
        /// </summary>
        private class GLESRenderTargetPlaybackRequest : GLESPlaybackRequest
        {
            private List<ID> m_ResourceIds;
            private List<ID> m_ErgIds;
            private List<uint> m_Flags;
            private uint m_sizeX;
            private uint m_sizeY;
            private List<uint> m_overrideFlags;
            private RequestManager.RenderTargetDataReceivedCallback m_ReceivedCallback;
            private CancelCallback m_cancelCallback;
            private ElementResult m_result;
            private VERSION m_version;
            private uint m_rtsReceived = 0;
            private PlaybackImports.PLAYBACK_RESULT_RTDATA_CALLBACK m_rtDataCallback;

            public GLESRenderTargetPlaybackRequest(IntPtr playbackHandle, RenderTargetRequest RTRequestInfo, VERSION version, RequestManager.RenderTargetDataReceivedCallback ReceivedCallback, CancelCallback cancelCallback, ElementResult result) : base(playbackHandle)
            {
                // All fields, including the callback delegate, are set only when RT_IDs and
                // Erg_IDs have the same count.
                if (RTRequestInfo.RT_IDs.Count == RTRequestInfo.Erg_IDs.Count)
                {
                    m_ResourceIds = RTRequestInfo.RT_View_IDs;
                    m_ErgIds = RTRequestInfo.Erg_IDs;
                    m_sizeX = RTRequestInfo.ScaledSizeX;
                    m_sizeY = RTRequestInfo.ScaledSizeY;
                    m_version = version;

                    // Each boolean becomes 1 or 0, so [true, false] gives [1, 0]. Value i becomes
                    // capture entry i's ErgBitMask.
                    m_Flags = new List<uint>(RTRequestInfo.ErgRT_Flags.Count);
                    foreach (bool b in RTRequestInfo.ErgRT_Flags)
                    {
                        if (b)
                        {
                            m_Flags.Add(1);
                        }
                        else
                        {
                            m_Flags.Add(0);
                        }
                    }

                    m_overrideFlags = RTRequestInfo.PlaybackOverrides;
                    m_ReceivedCallback = ReceivedCallback;
                    m_cancelCallback = cancelCallback;
                    m_result = result;
                    m_rtDataCallback = new PlaybackImports.PLAYBACK_RESULT_RTDATA_CALLBACK(RenderTargetHandler);
                }
            }

            /// <summary>
            /// Same rule as the metric request, keyed on the version passed in at construction.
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
                    default:
                        throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FILE_MANAGER,
                                                      GT.MANAGED_RETURN.INTERNAL_ERROR,
                                                      "GLES does not support versions other than modified.");
                }

            }
            public override VERSION Version { get { return m_version; } }

            /// <summary>
            /// Allocates the capture array and the bit-mask array, sets the masks, starts the
            /// capture with both, and frees them only after the last image sets m_waitEvent. The
            /// override count must equal the number of ergs from MrsCutie, because mask i is paired
            /// with ergs[i].
            /// </summary>
            public override bool InvokeRequest(AutoResetEvent waitEvent)
            {
                m_waitEvent = waitEvent;

                RTCaptureRequest_cs capRequest = new RTCaptureRequest_cs();
                capRequest.RequestsNumber = (uint)m_ResourceIds.Count;
                capRequest.RTRequests = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(RTCaptureInfo_cs)) * m_ResourceIds.Count);
                capRequest.CompressedSize_X = m_sizeX;
                capRequest.CompressedSize_Y = m_sizeY;
                RTCaptureInfo_cs info = new RTCaptureInfo_cs();

                IntPtr walk = capRequest.RTRequests;
                // Entry i pairs m_Flags[i], m_ErgIds[i] and m_ResourceIds[i], so the three lists
                // are indexed in step.
                for (int i = 0; i < capRequest.RequestsNumber; i++)
                {
                    info.ErgBitMask = m_Flags[i];
                    info.ErgId = (uint)m_ErgIds[i];
                    info.RTId = (uint)m_ResourceIds[i];

                    // The false argument means the memory, fresh from AllocHGlobal, holds no
                    // earlier structure to release.
                    Marshal.StructureToPtr(info, walk, false);
                    walk = walk + Marshal.SizeOf(typeof(RTCaptureInfo_cs));
                }

                List<Erg> ergs = MrsCutie.GetErgs();
                if (ergs.Count != m_overrideFlags.Count)
                {
                    throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FILE_MANAGER,
                                                  GT.MANAGED_RETURN.INTERNAL_ERROR,
                                                  "Unexpected number of override flags.");
                }

                ErgsBitmasksArray_cs overrideFlags = new ErgsBitmasksArray_cs();
                overrideFlags.BitMasksNumber = (uint)m_overrideFlags.Count;
                overrideFlags.BitMasks = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(ErgBitmask_cs)) * m_overrideFlags.Count);

                ErgBitmask_cs bitmask = new ErgBitmask_cs();
                walk = overrideFlags.BitMasks;
                for (int i = 0; i < overrideFlags.BitMasksNumber; i++)
                {
                    bitmask.ErdId = (uint)ergs[i].Id;
                    bitmask.BitMask = m_overrideFlags[i];

                    Marshal.StructureToPtr(bitmask, walk, false);
                    walk = walk + Marshal.SizeOf(typeof(ErgBitmask_cs));
                }


                // The bit masks are set on playback here and are also passed to the capture call
                // below.
                GT.MANAGED_RETURN rc = PlaybackImports.SetBitMasks(m_playbackHandle, ref overrideFlags);
                if (GT.MANAGED_RETURN.OKAY != rc)
                {
                    // Can not request metrics
                    throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FILE_MANAGER,
                                                  GT.MANAGED_RETURN.INTERNAL_ERROR,
                                                  "PlaybackBlock returned an error: " + rc.ToString());
                }

                rc = PlaybackImports.PlaybackCaptureRenderTarget(m_playbackHandle, ref capRequest, ref overrideFlags, m_rtDataCallback);
                if (GT.MANAGED_RETURN.OKAY != rc)
                {
                    // Can not request metrics
                    throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FILE_MANAGER,
                                                  GT.MANAGED_RETURN.INTERNAL_ERROR,
                                                  "PlaybackBlock returned an error: " + rc.ToString());
                }

                // Both unmanaged buffers stay allocated until every image has arrived, since
                // native code may still read them.
                m_waitEvent.WaitOne();
                Marshal.FreeHGlobal(capRequest.RTRequests);
                Marshal.FreeHGlobal(overrideFlags.BitMasks);
                return true;
            }

            /// <summary>
            /// Called once per captured target. If at least 20 bytes arrived, the first 20 are
            /// dropped and the rest is passed on; for example, 1044 bytes become a 1024-byte image.
            /// Once the number of calls equals the number of resource ids, the waiting
            /// InvokeRequest is released.
            /// </summary>
            private void RenderTargetHandler(IntPtr in_handle, ref RTCaptureResult_cs in_pData)
            {
                int dataSize = (int)in_pData.ReturnedDataSize;
                int colorTextHeaderSize = 0;
                // Adjust header for display.
                if (dataSize >= 20)
                {
                    colorTextHeaderSize = 20;
                }

                int imageSize = (dataSize - colorTextHeaderSize);
                Byte[] unmanagedImage = new byte[imageSize];
                Marshal.Copy(IntPtr.Add(in_pData.Data, colorTextHeaderSize), unmanagedImage, 0, imageSize);
                m_ReceivedCallback((ID)in_pData.RTRequest.RTId, (ID)in_pData.RTRequest.ErgId, unmanagedImage);
                m_rtsReceived++;
                // The equality test makes the event fire exactly when the count reaches the total.
                if (m_rtsReceived == m_ResourceIds.Count)
                {
                    m_waitEvent.Set();
                }
            }
        }

        /// <summary>
        /// Under the m_PutRequests lock, it always queues the visualization's overrides ahead of
        /// the capture request and records VISUALIZATION, so a later metric request resends its own
        /// overrides. The queued capture request is returned to the caller.
        /// </summary>
        public override Request PlaybackGenerateRenderTargets(RenderTargetRequest RTRequestInfo, VERSION version, RequestManager.RenderTargetDataReceivedCallback callback, ElementResult result)
        {
            GLESRenderTargetPlaybackRequest gRequest;
            lock (m_PutRequests)
            {
                GLESSendOverridesRequest overridesRequest = new GLESSendOverridesRequest(m_playbackHandle, RTRequestInfo.PlaybackOverrides);
                m_lastOverridesSetOnPlayback = OVERRIDE_SETS.VISUALIZATION;
                m_PutRequests.ProcessRequest(overridesRequest);

                // The queue's CancelPutCallback becomes the request's cancel callback.
                gRequest = new GLESRenderTargetPlaybackRequest(m_playbackHandle, RTRequestInfo, version, callback, m_PutRequests.CancelPutCallback, result);
                m_PutRequests.ProcessRequest(gRequest);
            }

            return gRequest;
        }

        public override String GetTargetPlatformInfo()
        {
            return "Not Available";
        }

        /// <summary>
        /// Closes the open file if connected, then disconnects. Disconnect also releases the shared
        /// static player, so every instance loses it. A failed close throws before Disconnect runs.
        /// </summary>
        public override void HandleCloseRequest()
        {
            // Close data if it is open
            if (m_playbackHandle != IntPtr.Zero)
            {
                GT.MANAGED_RETURN rc = PlaybackImports.Close(m_playbackHandle);
                if (GT.MANAGED_RETURN.OKAY != rc)
                {
                    // There was a critical error closing.
                    throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FILE_MANAGER,
                                                  GT.MANAGED_RETURN.INTERNAL_ERROR,
                                                  "Close returned an error: " + rc.ToString());
                }
            }

            Disconnect();

            // Make sure we don't still refer to the old handle.
            m_playbackHandle = IntPtr.Zero;
        }

        /// <summary>
        /// Tears down in order: the connection, then the shared player, then the cached device
        /// names, so the next GetActivePlaybackDevices creates a fresh player. A failed native
        /// disconnect throws before the player is released.
        /// </summary>
        public override void Disconnect()
        {
            // Disconnect if we have not yet disconnected
            if (m_playbackHandle != IntPtr.Zero)
            {
                // Non-blocking. Will flush all pending requests before really disconnecting.
                GT.MANAGED_RETURN rc = PlaybackImports.Disconnect(m_playbackHandle);
                if (GT.MANAGED_RETURN.OKAY != rc)
                {
                    // There was an error cleaning up.
                    throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FILE_MANAGER,
                                                  GT.MANAGED_RETURN.INTERNAL_ERROR,
                                                  "Disconnect returned an error: " + rc.ToString());
                }

                m_playbackHandle = IntPtr.Zero;
            }

            // release player connection
            if (s_playerHandle != IntPtr.Zero)
            {
                PlaybackImports.ReleasePlayer(s_playerHandle);
                s_playerHandle = IntPtr.Zero;
            }
            s_androidDeviceNames = null;
        }

        /// <summary>
        /// True only while a playback handle is held.
        /// </summary>
        public override bool IsConnected { get { return (IntPtr.Zero != m_playbackHandle); } }

        public override bool IsSupportedDevice() { return IsConnected; }

        /// <summary>
        /// This manager accepts no element data and always throws INVALID_OPERATION.
        /// </summary>
        public override bool HandlePutRequest(ElementRequest request)
        {
            throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FILE_MANAGER,
                                          GT.MANAGED_RETURN.INVALID_OPERATION,
                                          "GL playback takes no element data.");
        }

        /// <summary>
        /// Returns a default-constructed structure without querying the device; the two methods
        /// below do the same.
        /// </summary>
        public override GT_DEVICE_CONFIG GetDeviceInfo()
        {
            GT_DEVICE_CONFIG dummyReturn = new GT_DEVICE_CONFIG();

            return dummyReturn;
        }

        public override GT_VERSION_INFO GetVersionInfo()
        {
            GT_VERSION_INFO dummyReturn = new GT_VERSION_INFO();

            return dummyReturn;
        }

        public override GT_SYSTEM_INFO GetSystemInfo()
        {
            GT_SYSTEM_INFO dummyReturn = new GT_SYSTEM_INFO();

            return dummyReturn;
        }

        /// <summary>
        /// Only checks that the file is open; nothing is sent.
        /// </summary>
        public override void PutData(ID id, LiaisonsBase liaison, RequestManager.DataSentCallback callback, VERSION version, ElementResult result)
        {
            if (m_Status != STATUS.OPENED)
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FILE_MANAGER,
                                              GT.MANAGED_RETURN.INVALID_OPERATION,
                                              "File not open");
            }
        }

        /// <summary>
        /// Mutable box shared between ReplaceShaders and its request, so the queue's thread can
        /// hand back the native return code.
        /// </summary>
        private class ResultHolder
        {
            public GT.MANAGED_RETURN result;
        }

        /// <summary>
        /// Replaces one shader, built from m_source, for the given erg ids. It runs synchronously:
        /// the native result is stored, every unmanaged buffer is freed, and only then is
        /// m_doneEvent set for the waiting ReplaceShaders.
        /// </summary>
        private class GLESReplaceShadersRequest : GLESPlaybackRequest
        {
            private List<ID> m_ergIds;
            private String m_source;
            private uint m_shaderType;
            private ResultHolder m_result;
            private AutoResetEvent m_doneEvent;

            public GLESReplaceShadersRequest(IntPtr playbackHandle, List<ID> ergIds, String source, uint shaderType, ResultHolder result, AutoResetEvent doneEvent) : base(playbackHandle)
            {
                m_ergIds = ergIds;
                m_source = source;
                m_shaderType = shaderType;
                m_result = result;
                m_doneEvent = doneEvent;
            }

            public override bool InvokeRequest(AutoResetEvent waitEvent)
            {
                PBIDsList_cs ids = new PBIDsList_cs();
                ids.IDsNumber = (uint)m_ergIds.Count;
                ids.IDsArray = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(uint)) * m_ergIds.Count);
                IntPtr walk = ids.IDsArray;
                foreach (ID ergId in m_ergIds)
                {
                    Marshal.WriteInt32(walk, (int)ergId.value);
                    walk = IntPtr.Add(walk, Marshal.SizeOf(typeof(uint)));
                }

                PBShadersArray_cs shadersArray = new PBShadersArray_cs();

                // One shader per request; the loop below is written for numShaders entries.
                uint numShaders = 1;

                shadersArray.ShadersNumber = numShaders;
                shadersArray.Shaders = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(PBShader_cs)) * (int)numShaders);

                IntPtr pinnedShaders = shadersArray.Shaders;
                PBShader_cs shader = new PBShader_cs();
                List<IntPtr> pinnedShaderCodes = new List<IntPtr>((int)numShaders);
                for (int i = 0; i < numShaders; i++)
                {
                    shader.ShaderType = m_shaderType;
                    // The buffer holds the ASCII bytes plus a terminating zero. For example, a
                    // 10-character source gets 11 bytes, with byte 10 set to 0. Encoding.ASCII
                    // turns non-ASCII characters into '?', so there is still one byte per char.
                    int sourceLen = m_source.Length + 1;
                    shader.ShaderCodeSize = (uint)sourceLen;
                    shader.Code = Marshal.AllocHGlobal(sourceLen);
                    // Each code buffer is recorded so it can be freed after the native call.
                    pinnedShaderCodes.Add(shader.Code);
                    byte[] arr = Encoding.ASCII.GetBytes(m_source);
                    Marshal.Copy(arr, 0, shader.Code, arr.GetLength(0));
                    Marshal.WriteByte(shader.Code + sourceLen - 1, (byte)0x00);

                    Marshal.StructureToPtr(shader, pinnedShaders, false);
                    pinnedShaders = IntPtr.Add(pinnedShaders, Marshal.SizeOf(typeof(PBShader_cs)));
                }

                // The return code goes into the shared holder, which ReplaceShaders reads after
                // the event fires.
                m_result.result = PlaybackImports.ReplaceShaders(m_playbackHandle, ids, ref shadersArray);
                Marshal.FreeHGlobal(shadersArray.Shaders);
                Marshal.FreeHGlobal(ids.IDsArray);
                for (int i = 0; i < pinnedShaderCodes.Count; i++)
                {
                    Marshal.FreeHGlobal(pinnedShaderCodes[i]);
                }

                m_doneEvent.Set();
                return true;
            }

            public override VERSION Version { get { return VERSION.MODIFIED; } }
        }

        /// <summary>
        /// Queues the request and blocks until it has run. On failure the error returned is
        /// m_error.Description, taken from the last error delivered to ErrorCallback; on success
        /// error stays empty.
        /// </summary>
        public override bool ReplaceShaders(List<ID> ergIds, String source, uint shaderType, out String error)
        {
            AutoResetEvent callbackEvent = new AutoResetEvent(false);
            error = "";
            ResultHolder rh = new ResultHolder();
            GLESReplaceShadersRequest gRequest = new GLESReplaceShadersRequest(m_playbackHandle, ergIds, source, shaderType, rh, callbackEvent);
            m_PutRequests.ProcessRequest(gRequest);
            callbackEvent.WaitOne();
            if(rh.result != GT.MANAGED_RETURN.OKAY)
            {
                error = m_error.Description;
                return false;
            }
            return true;
        }

        private class GLESSetPixelShaderColorsRequest : GLESPlaybackRequest
        {
            uint m_color;
            /// <summary>
            /// Only the first color is used. A null or empty array throws.
            /// </summary>
            public GLESSetPixelShaderColorsRequest(IntPtr playbackHandle, uint[] colors) : base(playbackHandle)
            {
                if(colors == null || colors.Length < 1)
                {
                    throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FILE_MANAGER,
                                                  GT.MANAGED_RETURN.INTERNAL_ERROR,
                                                  "Attempted to set highlighting color with empty or null array.");
                }
                m_color = colors[0];
            }

            public override bool InvokeRequest(AutoResetEvent waitEvent)
            {
                Highlighting_cs heighlightColor = new Highlighting_cs();
                heighlightColor.Color = m_color;
                // No completion event is set, so the caller is not held until playback applies the
                // color.
                PlaybackImports.SetHighlighting(m_playbackHandle, ref heighlightColor);
                return true;
            }

            public override VERSION Version { get { return VERSION.MODIFIED; } }
        }

        /// <summary>
        /// Sends one bit mask per flag, paired by position with the ergs from MrsCutie.GetErgs(),
        /// so the flag list cannot be longer than the erg list. A native failure throws before the
        /// mask buffer is freed.
        /// </summary>
        private class GLESSendOverridesRequest : GLESPlaybackRequest
        {
            private List<uint> m_overrideFlags;

            public GLESSendOverridesRequest(IntPtr playbackHandle, List<uint> overrideFlags) : base(playbackHandle)
            {
                m_overrideFlags = overrideFlags;
            }

            public override bool InvokeRequest(AutoResetEvent waitEvent)
            {
                ErgsBitmasksArray_cs overrideFlags = new ErgsBitmasksArray_cs();
                overrideFlags.BitMasksNumber = (uint)m_overrideFlags.Count;
                overrideFlags.BitMasks = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(ErgBitmask_cs)) * m_overrideFlags.Count);

                ErgBitmask_cs bitmask = new ErgBitmask_cs();
                IntPtr walk = overrideFlags.BitMasks;

                List<Erg> ergs = MrsCutie.GetErgs();

                for (int i = 0; i < overrideFlags.BitMasksNumber; i++)
                {
                    bitmask.ErdId = (uint)ergs[i].Id;
                    bitmask.BitMask = m_overrideFlags[i];

                    Marshal.StructureToPtr(bitmask, walk, false);
                    walk = walk + Marshal.SizeOf(typeof(ErgBitmask_cs));
                }

                GT.MANAGED_RETURN rc = PlaybackImports.SetBitMasks(m_playbackHandle, ref overrideFlags);
                if (GT.MANAGED_RETURN.OKAY != rc)
                {
                    // Can not request metrics
                    throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FILE_MANAGER,
                                                  GT.MANAGED_RETURN.INTERNAL_ERROR,
                                                  "PlaybackBlock returned an error: " + rc.ToString());
                }

                Marshal.FreeHGlobal(overrideFlags.BitMasks);
                return true;
            }

            /// <summary>
            /// Reported as MODIFIED whichever set of flags is sent.
            /// </summary>
            public override VERSION Version { get { return VERSION.MODIFIED; } }
        }
        /// <summary>
        /// Queued without waiting; the color takes effect when the queue runs the request.
        /// </summary>
        public override void SetPixelShaderColors(uint[] colors)
        {
            GLESSetPixelShaderColorsRequest gRequest = new GLESSetPixelShaderColorsRequest(m_playbackHandle, colors);
            m_PutRequests.ProcessRequest(gRequest);
        }
    }

}
