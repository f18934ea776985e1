/*
 * Declares delegate signatures for RPC connection, error, shutdown, status and metric
 * notifications, console lines and playback callbacks; each playback callback returns a
 * Playback.PLAYBACK_CALLBACK_RESULT to its caller.
 */
using System;
using System.Linq;
using GT;


namespace rpc_stub
{
    public delegate void RpcConnectionTimeoutHandler();
    public delegate void RpcExceptionHandler(ManagedException in_ErrorCondition);
    public delegate void AppClosedHandler();
    public delegate void RpcErrorHandler(ManagedException in_ErrorCondition);
    /// <summary>
    /// The metric data arrives as a jagged array, so each inner array may have its own length.
    /// </summary>
    public delegate void BufferedMetricsHandler(double[][] in_metricData);
    public delegate void RpcShutdownHandler();
    public delegate void RpcMetricUpdateHandler();
    public delegate void RpcStatusHandler(GT_STATUS in_status);
    public delegate void TaServerAppConsoleHandler(uint in_Pid, String in_Line);

    //
    // Playback from RPC - Start
    //
    public delegate void RpcHotKeyErrorHandler(ManagedException in_Error);
    /// <summary>
    /// Shares its signature with RpcHotKeyErrorHandler, yet is a distinct type, so an instance of
    /// one cannot be passed where the other is expected.
    /// </summary>
    public delegate void RpcInterceptorAsyncErrorHandler(ManagedException in_Error);

    // Playback callbacks
    public delegate void PlaybackErrorHandler(ManagedException in_ErrorCondition);
    public delegate void HotKeyErrorHandler(ManagedException in_Error);
    public delegate void InterceptorAsyncErrorHandler(ManagedException in_Error);

    /// <summary>
    /// Because out_bDone is an out parameter, every handler must assign it before returning
    /// normally.
    /// </summary>
    public delegate Playback.PLAYBACK_CALLBACK_RESULT PlaybackEntryDataHandler(
    uint in_ErgId,
    uint in_EntryId,
    uint in_EntrySize,
    uint in_EntryDataOffset,
    byte[] in_pData,
    out bool out_bDone);

    public delegate Playback.PLAYBACK_CALLBACK_RESULT PlaybackShaderProfileHandler(byte[] in_pData);

    public delegate Playback.PLAYBACK_CALLBACK_RESULT PlaybackMetricHandler(uint in_ErgId, double[] in_MetricList);

    public delegate Playback.PLAYBACK_CALLBACK_RESULT PlaybackPixelHistoryHandler(uint[] in_ErgIdList,
        byte[] in_ColorList,
        uint[] in_CountList,
        byte[] in_RejectList);

    public delegate Playback.PLAYBACK_CALLBACK_RESULT PlaybackProcessedDataHandler(float in_Persentage);

    //
    // Playback from RPC - End
    //

}
