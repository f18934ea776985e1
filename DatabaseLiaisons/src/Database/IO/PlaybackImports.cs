using System;
using System.Runtime.InteropServices;

namespace Database.IO
{
    /// <summary>
    /// Holds the managed C-library interface for interaction with the playbacklibrary. 
    /// </summary>
    public class PlaybackImports
    {
        /// This section is mostly one to one copy of the player GLE static library API.

        public delegate void PLAYERMGR_DEVCHANGED_CALLBACK(IntPtr in_pEnumetratedDevices, uint in_DevicesNumber);
        /// <summary>
        /// The message arrives as a raw pointer and is not marshaled to a string, so the handler
        /// must read it itself. The native side stores this delegate after registration. The
        /// managed instance must therefore stay referenced for as long as it is registered.
        /// Otherwise the garbage collector can reclaim it while native code still calls through the
        /// stale pointer.
        /// </summary>
        public delegate void PLAYERMGR_CALLBACK(PlayerMgrStatus in_status, IntPtr in_message);

        #region playerDevicesMgr API
        /// ****************************************************************************
        /// <summary>
        /// The function creates a new Player object used for devices management (i.e. enumerating active devices and launching a device-player). 
        /// </summary>
        /// <returns>   
        /// An handle to the new Player object.
        /// </returns>
        [DllImport("PlaybackDeviceMgr.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr CreatePlayer();

        /// ****************************************************************************
        /// <summary>
        /// Enumerates the active devices in the system.
        /// When done using the devices array, it must be deleted via the JptsMem_DeleteData function.
        /// </summary>
        /// <param name="in_playerHandle">
        /// Handle to a Player object.
        /// </param>
        /// 
        /// <param name="out_ppEnumetratedDevices">
        /// Pointer to a buffer of Enumerated devices type objects (contains all the information for the player device selection dialog).
        /// </param>
        /// 
        /// <param name="out_pDevicesNumber">
        /// A pointer to a buffer that receives the number of active devices. 
        /// </param>
        /// 
        /// <returns>   
        /// True if the function succeeded, otherwise false.
        /// </returns>
        [DllImport("PlaybackDeviceMgr.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAsAttribute(UnmanagedType.I1)]
        public static extern bool EnumActiveDevices(IntPtr in_playerHandle, out IntPtr out_ppEnumetratedDevices, out uint out_pDevicesNumber);

        /// ****************************************************************************
        /// <summary>
        /// Register a callback function to be called when a change in the active device list occurs. 
        /// </summary>
        /// <param name="in_playerHandle">
        /// Handle to a Player object.
        /// </param>
        /// 
        /// <param name="in_pDevicesChangedCallback">
        /// Pointer to the registered callback function or null to cancel the previously registered callback.
        /// </param>
        /// <returns>   
        /// Nothing.
        /// </returns>
        [DllImport("PlaybackDeviceMgr.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetOnDeviceListChangedCallback(IntPtr in_playerHandle, PLAYERMGR_DEVCHANGED_CALLBACK in_pDevicesChangedCallback);


        /// ****************************************************************************
        /// <summary>
        /// Register a callback function to be called when a change in the player state occurs.
        /// Usefull when Playback\Debug are triggered from external application. 
        /// </summary>
        /// <param name="in_playerHandle">
        /// Handle to a Player object.
        /// </param>
        /// 
        /// <param name="in_pDevicesChangedCallback">
        /// Pointer to the registered callback function or null to cancel the previously registered callback.
        /// </param>
        /// <returns>   
        /// Nothing.
        /// </returns>
        [DllImport("PlaybackDeviceMgr.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetOnPlayerStateChangeCallback(IntPtr in_playerHandle, PLAYERMGR_CALLBACK in_pDevicesChangedCallback);

        /// ****************************************************************************
        /// <summary>
        /// Launches a device player. 
        /// </summary>
        /// <param name="in_playerHandle">
        /// Handle to a Player object.
        /// </param>
        /// 
        /// <param name="in_pDeviceId">
        /// the ID of the enumerated device from EnumeratedDevicesType format.
        /// </param>
        /// 
        /// <returns>   
        /// True if the function succeded, otherwise false.
        /// </returns>
        [DllImport("PlaybackDeviceMgr.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAsAttribute(UnmanagedType.I1)]
        public static extern bool LaunchPlayer(IntPtr in_playerHandle, uint in_pDeviceId);

        /// ****************************************************************************
        /// <summary>
        /// Returns the Player Port this Player object is using.
        /// </summary>
        /// <param name="in_playerHandle">
        /// Handle to a Player object.
        /// </param>
        /// 
        /// <returns>   
        /// The Player Port this Player object is using.
        /// </returns>
        [DllImport("PlaybackDeviceMgr.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr GetPlayerPort(IntPtr in_playerHandle);

        /// ****************************************************************************
        /// <summary>
        /// Deletes the player object handle from memory.
        /// </summary>
        /// <param name="in_playerHandle">
        /// Handle to a Player object.
        /// </param>
        /// 
        /// <returns>
        /// Nothing.
        /// </returns>
        [DllImport("PlaybackDeviceMgr.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ReleasePlayer(IntPtr in_playerHandle);
        #endregion

        #region playbackLibrary API
        /// <summary>
        /// These delegate types are passed to native calls as function pointers. Any instance
        /// handed to Connect or to a playback call must stay referenced until the library can no
        /// longer invoke it. A delegate created inline at the call site can be collected while
        /// native code still holds its pointer. inout_pData is passed untyped, so the handler must
        /// know which structure it points to.
        /// </summary>
        public delegate void PLAYBACK_CALLBACK(IntPtr in_handle, IntPtr inout_pData);
        /// <summary>
        /// The error record is passed by reference, so the handler reads the caller's native memory
        /// directly. The layout of PBError_cs must match the native structure field for field.
        /// </summary>
        public delegate void PLAYBACK_ERROR_CALLBACK(IntPtr in_handle, ref PBError_cs in_pData);
        /// <summary>
        /// The metric results are passed by reference to native memory. Copy any values you need
        /// before returning from the handler.
        /// </summary>
        public delegate void PLAYBACK_RESULT_METRIC_CALLBACK(IntPtr in_handle, ref PBMetricValuesArray_cs in_pData);
        /// <summary>
        /// The capture result is passed by reference. Its layout must match the native capture
        /// result structure, or the fields will be read at the wrong offsets.
        /// </summary>
        public delegate void PLAYBACK_RESULT_RTDATA_CALLBACK(IntPtr in_handle, ref RTCaptureResult_cs in_pData);


        /// <summary>
        /// Connect and validate connection.
        /// </summary>
        /// <param name="in_playbackType">Local/Remote</param>
        /// <param name="in_pTargetAddress">IP + Port</param>
        /// <param name="in_pProgressCallback">Progress callback</param>
        /// <param name="in_pErrorCallback">Error callback</param>
        /// <returns>
        /// Status TRUE on connection established + validated. 
        /// If successful, the playback object handle is returned
        /// via the playback type parameter out_pPlaybackHandle.
        /// Errors are treated by the playback callback with signature PBMsg_cs: <text, error code>.
        /// If the handle is null, and status OK it means playback was already connected. 
        /// </returns>
        [DllImport("GLESPlaybackLibrary.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern GT.MANAGED_RETURN Connect(
            PB_PLAYBACK_TYPE in_playbackType,
            [MarshalAs(UnmanagedType.LPStr)]string in_pTargetAddress,
            PLAYBACK_CALLBACK in_pProgressCallback,
            PLAYBACK_ERROR_CALLBACK in_pErrorCallback,
            out IntPtr out_pPlaybackHandle
            );
        /// Open RSD file and prepare it for further playback 
        [DllImport("GLESPlaybackLibrary.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern GT.MANAGED_RETURN Open(IntPtr in_pPlaybackHandle,
                                              [MarshalAs(UnmanagedType.LPWStr)]string in_pFileName);

        /// <summary>
        /// Fills a list of string descriptors of all available metrics/ergs.
        /// </summary>
        /// <param name="in_pPlaybackHandle">In. Playback handle created with Connect()</param>
        /// <param name="out_ppMetrics">Out. Array of string descriptor</param>
        /// <param name="out_pArraySize">Out. Number of elements in out_ppMetrics</param>
        /// <returns>
        /// Status TRUE on fill successful, Playback in "Loaded" state, and 
        /// out_ppMetrics OK for use and being iterated.
        /// </returns>
        [DllImport("GLESPlaybackLibrary.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern GT.MANAGED_RETURN GetAvailableMetrics(
            IntPtr in_pPlaybackHandle,
            out IntPtr out_ppMetrics,
            out uint out_pArraySize);


        /// <summary>
        /// This takes only the playback handle returned by Connect. It applies to whatever playback
        /// is currently running on that handle.
        /// </summary>
        [DllImport("GLESPlaybackLibrary.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern GT.MANAGED_RETURN CancelPlayback(IntPtr in_pPlaybackHandle);


        //In Rhythm to update a full Frame you will need to call to 
        //PlaybackAll(...) low priority task thread
        [DllImport("GLESPlaybackLibrary.dll", CallingConvention = CallingConvention.Cdecl )]
        public static extern GT.MANAGED_RETURN PlaybackAll(
            IntPtr in_pPlaybackHandle, 
            PBIDsList_cs in_MetricList,
            PLAYBACK_RESULT_METRIC_CALLBACK in_resultsCallback);

        /// <summary>
        /// This replays only the draw-call blocks listed in in_ErgsIDs. Results come back through
        /// in_resultsCallback. That delegate must outlive the call if the library reports results
        /// after it returns.
        /// </summary>
        [DllImport("GLESPlaybackLibrary.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern GT.MANAGED_RETURN PlaybackBlock(
            IntPtr in_pPlaybackHandle, 
            PBErgBlocks_cs in_ErgsIDs, 
            PBIDsList_cs in_MetricList,
            PLAYBACK_RESULT_METRIC_CALLBACK in_resultsCallback);
        //In Rhythm to update ERG/metric that has changed base on user interaction 
        //will need to call into 
        //Tasks process thread
        [DllImport("GLESPlaybackLibrary.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern GT.MANAGED_RETURN PlaybackCaptureRenderTarget(
            IntPtr in_pPlaybackHandle, 
            ref RTCaptureRequest_cs in_pRequest,
            ref ErgsBitmasksArray_cs in_pErgsBitmasks,
            PLAYBACK_RESULT_RTDATA_CALLBACK in_resultsCallback);

        //Render Thread
        [DllImport("GLESPlaybackLibrary.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern GT.MANAGED_RETURN SetHighlighting(IntPtr in_pPlaybackHandle, ref Highlighting_cs in_pHighlightingMode);
        //Render Thread
        [DllImport("GLESPlaybackLibrary.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern GT.MANAGED_RETURN SetBitMasks(IntPtr in_pPlaybackHandle, ref ErgsBitmasksArray_cs in_pErgsBitmasks);

        /// <summary>
        /// in_pValue is an untyped pointer, and its meaning depends on in_Type. The caller must
        /// point it at data of the kind that in_Type expects. That memory must stay valid for as
        /// long as the library reads it. The ergs list here uses PBIDsList, not the PBIDsList_cs
        /// type used by the playback calls. The two types are not interchangeable.
        /// </summary>
        [DllImport("GLESPlaybackLibrary.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern GT.MANAGED_RETURN ChangeState(
            IntPtr in_pPlaybackHandle,
            PBIDsList in_pErgsList,
            PB_STATE_TYPE in_Type,
            IntPtr in_pValue);

        /// <summary>
        /// This takes the same list type and state kind as ChangeState, but no value. Pass the same
        /// in_Type that was used when the state was changed.
        /// </summary>
        [DllImport("GLESPlaybackLibrary.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern GT.MANAGED_RETURN ResetStates(
            IntPtr in_pPlaybackHandle,
            PBIDsList in_pErgsList,
            PB_STATE_TYPE in_Type);

        /// <summary>
        /// The shader array is passed by reference, so its layout must match the native shader
        /// array structure. Any memory it points into must remain valid for the whole call. The
        /// ergs list selects which draw calls receive the replacement shaders.
        /// </summary>
        [DllImport("GLESPlaybackLibrary.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern GT.MANAGED_RETURN ReplaceShaders(
            IntPtr in_pPlaybackHandle,
            PBIDsList_cs in_pErgsList,
            ref PBShadersArray_cs in_pShaders);


        //Clean Close of session, can be reuse to Open new RSD
        [DllImport("GLESPlaybackLibrary.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern GT.MANAGED_RETURN Close(IntPtr in_pPlaybackHandle);


        //Release Handle, after closing
        [DllImport("GLESPlaybackLibrary.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern GT.MANAGED_RETURN Disconnect(IntPtr in_pPlaybackHandle);
        #endregion
    }
}
