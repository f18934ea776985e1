/*
 * Manages the managed side of the RPC callback channel. Start launches a background receiver
 * thread. Reusable per-sample metric buffers move between the active m_samples array and a spare
 * pool, so PreAllocateSampleBuffers must supply enough buffers before ResizeActiveSamples grows
 * the active set. RegisterDelegateContext hands out integer keys for groups of playback delegates
 * under a mutex. The other callbacks are single-slot delegates that callers set directly.
 */
using System;
using GT;
using SymbolRez;
using System.Reflection.Emit;
using System.Collections.Generic;
using System.Threading;

namespace rpc_stub
{
    partial class ManagedRPCCallbackTarget : IDisposable
    {
        /// <summary>
        /// Active sample buffers, one double[] per sample, each m_numMetricsPerSample wide; arrays
        /// move between here and the pool rather than being reallocated.
        /// </summary>
        private double[][] m_samples;
        /// <summary>
        /// Spare buffers of the current width, drawn from and returned to by ResizeActiveSamples.
        /// </summary>
        private Stack<double[]> m_sampleBufferPool;

        private Thread m_thread;
        private AutoResetEvent m_killEvent;
        private AutoResetEvent m_keepAliveKillEvent;
        private RPCSocket m_socket;
        private CSocket m_keepAliveSocket;
        private BufferedMetricsHandler m_metricsHandler;
        /// <summary>
        /// Width of every buffer; it only grows, and growing discards all existing buffers.
        /// </summary>
        private UInt32 m_numMetricsPerSample;

        private Mutex m_handlerMutex;

        private Mutex m_playbackDelegateMutex;
        /// <summary>
        /// One registered group of playback callbacks, matched as a whole by reference identity in
        /// RegisterDelegateContext.
        /// </summary>
        private struct PlaybackDelegateSet
{
            public PlaybackMetricHandler metricHandler;
            public PlaybackEntryDataHandler entryDataHandler;
            public PlaybackPixelHistoryHandler pixelHistoryHandler;
            public PlaybackShaderProfileHandler shaderProfileHandler;
            public PlaybackProcessedDataHandler shaderProfilerProcessedHandler;
            public PlaybackErrorHandler errorHandler;
        }
        /// <summary>
        /// Maps each key returned by RegisterDelegateContext to its delegate set;
        /// RegisterDelegateContext only reads and writes it under m_playbackDelegateMutex.
        /// </summary>
        readonly Dictionary<uint, PlaybackDelegateSet> m_playbackDelegateContexts;
        uint m_nextPlaybackDelegateKey;

        InterceptorAsyncErrorHandler m_InterceptorAsyncErr;
        RpcExceptionHandler m_exceptionHandler;
        RpcShutdownHandler m_shutdownHandler;
        AppClosedHandler m_targetAppShutdown;
        TaServerAppConsoleHandler m_AppConsoleHandler;
        InterceptorAsyncErrorHandler m_targetInterceptorAsyncError;
        RpcInterceptorAsyncErrorHandler m_interceptorAsyncErrorHandler;
        HotKeyErrorHandler m_HotKeyError;
        RpcHotKeyErrorHandler m_HotKeyErrorHandler;
        RpcConnectionTimeoutHandler m_timeOutHandler;
        RpcMetricUpdateHandler m_metricUpdateHandler;
        RpcStatusHandler m_StatusHandler;
        /// <summary>
        /// Sets the active buffer count to in_numSamples without allocating. Shrinking pushes the
        /// tail buffers back onto the pool, and growing pops pool buffers into the new slots.
        /// Example: going from 5 to 3 pushes indices 3 and 4, and going from 3 to 5 pops two. The
        /// pool must hold enough spares, because Stack.Pop throws InvalidOperationException when it
        /// is empty.
        /// </summary>
        private void ResizeActiveSamples(UInt32 in_numSamples)
        {
            UInt32 i;

            double[][] l_samples = m_samples;

            int nCount = l_samples.Length;
            if (in_numSamples < nCount)
            {
                // Buffers are returned before truncating; otherwise Array.Resize would drop the
                // only references to them.
                for (UInt32 s = (UInt32)in_numSamples; s < l_samples.Length; s++)
                    m_sampleBufferPool.Push(l_samples[s]);

                Array.Resize<double[]>(ref m_samples, (Int32)in_numSamples);
            }
            else if (in_numSamples > nCount)
            {
                UInt32 v = (UInt32)nCount;
                // Resize first so the new slots exist, as nulls, before they are filled from the
                // pool.
                Array.Resize<double[]>(ref m_samples, (Int32)in_numSamples);

                for (i = v; i < in_numSamples; ++i)
                    m_samples[i] = m_sampleBufferPool.Pop();
            }
        }

        /// <summary>
        /// Both mutexes are closed only on the Dispose() path, where i is true.
        /// </summary>
        protected virtual void Dispose(Boolean i)
        {
            if (i)
            {
                m_handlerMutex.Close();
                m_playbackDelegateMutex.Close();
            }
        }

        /// <summary>
        /// Each Request* setter keeps a single handler: a later call replaces the earlier one, and
        /// null clears it.
        /// </summary>
        public void RequestExceptionCallbacks(RpcExceptionHandler in_handler)
        {
            m_exceptionHandler = in_handler;
        }

        public void RequestShutdownCallbacks(RpcShutdownHandler in_handler)
        {
            m_shutdownHandler = in_handler;
        }

        public void RequestTimeOutCallback(RpcConnectionTimeoutHandler in_handler)
        {
            m_timeOutHandler = in_handler;
        }
        
        public void RequestInterceptorAsyncErrorCallback(RpcInterceptorAsyncErrorHandler in_handler)
        {
            m_interceptorAsyncErrorHandler = in_handler;
        }

        public void HotKeyErrorCallback(RpcHotKeyErrorHandler in_handler)
        {
            m_HotKeyErrorHandler = in_handler;
        }

        /// <summary>
        /// Ensures that pool plus active array hold at least in_numSamplesPerCallback buffers of
        /// in_numMetricsPerSample doubles, then grows the active array to that count. A wider
        /// request first discards every buffer, so no short buffer survives. Example: with width 4,
        /// pool 2, active 3 and a request for 8, three new buffers are pushed (pool 5), and active
        /// grows to 8 by popping all 5. If pool plus active already reach the request, nothing
        /// changes.
        /// </summary>
        public void PreAllocateSampleBuffers(UInt32 in_numSamplesPerCallback, UInt32 in_numMetricsPerSample)
        {
            if (in_numMetricsPerSample > m_numMetricsPerSample)
            {
                m_numMetricsPerSample = in_numMetricsPerSample;

                m_sampleBufferPool.Clear();

                Array.Resize<double[]>(ref m_samples, 0);
            }

            if ((m_sampleBufferPool.Count + m_samples.Length) < in_numSamplesPerCallback)
            {
                // Number of buffers still missing; the guard makes zero or a negative count add
                // none.
                Int32 numNewBuffers = ((Int32)in_numSamplesPerCallback) - m_sampleBufferPool.Count - m_samples.Length;
                if (numNewBuffers > 0)
                {
                    do
                    {
                        m_sampleBufferPool.Push(new double[(Int32)m_numMetricsPerSample]);
                    } while (--numNewBuffers > 0);
                }

                int nCount = m_samples.Length;
                if (in_numSamplesPerCallback < nCount)
                {
                    for (UInt32 s = (UInt32)in_numSamplesPerCallback; s < m_samples.Length; s++)
                        m_sampleBufferPool.Push(m_samples[s]);

                    Array.Resize<double[]>(ref m_samples, (Int32)in_numSamplesPerCallback);
                }
                else if (in_numSamplesPerCallback > nCount)
                {
                    UInt32 v = (UInt32)nCount;
                    Array.Resize<double[]>(ref m_samples, (Int32)in_numSamplesPerCallback);

                    for (UInt32 i = v; i < in_numSamplesPerCallback; ++i)
                        m_samples[i] = m_sampleBufferPool.Pop();
                }
            }
        }

        public BufferedMetricsHandler MetricsHandler
        {
            get { return m_metricsHandler;}
            set { m_metricsHandler=value;}
        }

        public AppClosedHandler TargetAppShutdownHandler
        {
            get { return m_targetAppShutdown; }
            set { m_targetAppShutdown = value; }
        }
        public RpcMetricUpdateHandler MetricUpdateHandler
        {
            get { return m_metricUpdateHandler; }
            set { m_metricUpdateHandler = value; }
        }
        public RpcStatusHandler StatusHandler
        {
            get { return m_StatusHandler; }
            set { m_StatusHandler = value; }
        }
        public InterceptorAsyncErrorHandler TargetInterceptorAsyncError
        {
            get { return m_targetInterceptorAsyncError; }
            set { m_targetInterceptorAsyncError = value; }
        }

        public HotKeyErrorHandler HotKeyError
        {
            get { return m_HotKeyError; }
            set { m_HotKeyError = value; }
        }

        public TaServerAppConsoleHandler AppConsoleHandler
        {
            get { return m_AppConsoleHandler; }
            set { m_AppConsoleHandler = value; }
        }

        /// <summary>
        /// Returns the key for this exact combination of six delegates. An existing key is reused
        /// only when every delegate matches by reference, with two nulls counting as a match.
        /// Example: registering set A yields key k, registering A again returns k, and a different
        /// set B gets the next key. Equal but distinct delegate objects do not match.
        /// </summary>
        public UInt32 RegisterDelegateContext(PlaybackMetricHandler metricHandler,
                                                     PlaybackEntryDataHandler entryDataHandler,
                                                     PlaybackPixelHistoryHandler pixelHistoryHandler,
                                                     PlaybackShaderProfileHandler shaderProfileHandler,
                                                     PlaybackProcessedDataHandler shaderProfilerProcessedHandler,
                                                     PlaybackErrorHandler errorHandler)
        {
            // The dictionary and key counter are only touched while this mutex is held.
            m_playbackDelegateMutex.WaitOne();

            uint key = 0;
            bool found = false;

            // See if the delegate context we want already exists in our dictionary. If it does, we can just reuse
            // that slot (and its associated key). If it doesn't, we'll insert it into the dictionary under a new key.
            foreach (var pair in m_playbackDelegateContexts)
            {
                if (object.ReferenceEquals(pair.Value.metricHandler, metricHandler)
                    && object.ReferenceEquals(pair.Value.entryDataHandler, entryDataHandler)
                    && object.ReferenceEquals(pair.Value.pixelHistoryHandler, pixelHistoryHandler)
                    && object.ReferenceEquals(pair.Value.shaderProfileHandler, shaderProfileHandler)
                    && object.ReferenceEquals(pair.Value.shaderProfilerProcessedHandler, shaderProfilerProcessedHandler)
                    && object.ReferenceEquals(pair.Value.errorHandler, errorHandler))
                {
                    key = pair.Key;
                    found = true;
                    break;
                }
            }

            if (!found)
            {
                PlaybackDelegateSet value = new PlaybackDelegateSet();
                value.metricHandler = metricHandler;
                value.entryDataHandler = entryDataHandler;
                value.pixelHistoryHandler = pixelHistoryHandler;
                value.shaderProfileHandler = shaderProfileHandler;
                value.shaderProfilerProcessedHandler = shaderProfilerProcessedHandler;
                value.errorHandler = errorHandler;

                // Post-increment: the set is stored under the current counter value, and the
                // counter then moves on.
                key = m_nextPlaybackDelegateKey++;

                m_playbackDelegateContexts[key] = value;
            }

            m_playbackDelegateMutex.ReleaseMutex();

            return key;
        }

        /// <summary>
        /// Starts the receiver thread once and throws if m_thread is already set. The sockets and
        /// keep-alive kill event are stored before the thread starts, so RxThread finds them in
        /// place.
        /// </summary>
        public void Start(RPCSocket in_socket, CSocket in_keepAliveSocket,
                                  AutoResetEvent in_keepAliveKillEvent)
        {
            if (null != m_thread)
            {
                throw new ManagedException(7, 38, "ManagedRPCCallbackTarget::Start called, but "
                    + "buffering was already started.", "rpc_stub\\ManagedRPCCallbackTarget.cpp", 153);
            }

            m_socket = in_socket;
            m_keepAliveSocket = in_keepAliveSocket;
            m_keepAliveKillEvent = in_keepAliveKillEvent;
            // Clears any kill signal left over from an earlier run before the new thread starts.
            m_killEvent.Reset();

            Thread l_thread = new Thread(new ThreadStart(this.RxThread));
            m_thread = l_thread;
            l_thread.Name = "RPC Receiver";
            m_thread.IsBackground = true;
            m_thread.Start();
        }

        /// <summary>
        /// Does nothing when no exception handler is registered.
        /// </summary>
        public void SendErrorCallback(ManagedException in_Error)
        {
            if (null != m_exceptionHandler)
            {
                m_exceptionHandler(in_Error);
            }
        }

        /// <summary>
        /// Matches WaitCallback, so it can be queued on the thread pool with this instance as
        /// state. TargetAppShutdownHandler must be set, or invoking the null delegate throws
        /// NullReferenceException.
        /// </summary>
        public static void AppShutdownProc(object stateInfo)
        {
            ManagedRPCCallbackTarget l_me = (ManagedRPCCallbackTarget)stateInfo;
            l_me.m_targetAppShutdown();
        }
        /// <summary>
        /// Same pattern for MetricUpdateHandler, which must likewise be non-null.
        /// </summary>
        public static void MetricUpdateProc(object stateInfo)
        {
            ManagedRPCCallbackTarget l_me = (ManagedRPCCallbackTarget)stateInfo;
            l_me.m_metricUpdateHandler();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    };
} // rpc_stub
