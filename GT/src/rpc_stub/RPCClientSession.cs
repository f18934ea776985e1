/*
 * Client side of an RPC connection, kept as one static session created when the type is
 * initialized and reached through Instance. The session holds an API socket, a callback socket, a
 * keep-alive socket and a callback target; the connection properties and the handler-registration
 * methods read the static session rather than the current object. TimeOutSession tears the sockets
 * down and raises the client's timeout handler on a pool thread. The nested API classes are
 * singletons too, and PlaybackAPIImpl queues entry data until 1 MiB has built up before sending it
 * in one batch.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.IO;
using System.Diagnostics;
using System.Security.Principal;
using GT;

namespace rpc_stub
{
    /// <summary>
    /// This class represents the client for RPC infrastructure
    /// </summary>
    public partial class RPCClientSession : IDisposable
    {
        /// <summary>
        /// Method to attempt to get the nice application name, otherwise return what a guess for what it should be
        /// </summary>
        string GetApplicationName()
        {
            // A module file whose name matches one of the four cases below is replaced by its
            // display name; any other name is returned unchanged, without its extension.
            string appName = Path.GetFileNameWithoutExtension(Process.GetCurrentProcess().MainModule.FileName);
            if (appName == "PlatformAnalyzer")
                appName = "Intel® GPA Platform Analyzer";
            else if (appName == "SystemAnalyzer")
                appName = "Intel® GPA System Analyzer";
            else if (appName == "FrameCapture")
                appName = "Intel® GPA Frame Capture";
            else if (appName == "FrameAnalyzer")
                appName = "Intel® GPA Frame Analyzer";
            return appName;
        }

        /// <summary>
        /// Callback provided for when the server connection will soon time out
        /// </summary>
        unsafe void TimeOutSession()
        {
            try
            {
                // If any step throws, the remaining steps, including resetting the session id and
                // queuing the timeout notice, are skipped and the exception goes to the error
                // callback instead; a ManagedException is passed as is, anything else is wrapped
                // first.
                m_session.m_callbackTarget.Stop();

                InternalAPIs.DisconnectSocket(m_session.m_pApiSocket);
                InternalAPIs.DisconnectSocket(m_session.m_pCallbackSocket);
                InternalAPIs.DeleteCSocket(m_session.m_pKeepAliveSocket);
                m_session.m_session_id = -1;

                //now kick off a thread to call the client's timeout event:
                ThreadPool.QueueUserWorkItem(ManagedRPCCallbackTarget.TimeOutProc, m_callbackTarget);
            }
            catch (ManagedException ex)
            {
                m_session.m_callbackTarget.SendErrorCallback(ex);
            }
            catch (System.Exception ex)
            {
                ManagedException gtEx = new ManagedException(ex);
                m_session.m_callbackTarget.SendErrorCallback(gtEx);
            }
        }

        /// <summary>
        /// Method to return the single instance of the C# singleton
        /// </summary>
        public static RPCClientSession Instance
        {
            get
            {
                return m_session;
            }
        }

        /// <summary>
        /// API socket connected?
        /// </summary>
        public bool IsConnected
        {
            get
            {
                // True only when the socket exists and its m_connected flag is set; a null socket
                // reads as not connected.
                return RPCClientSession.m_session.m_pApiSocket != null && RPCClientSession.m_session.m_pApiSocket.m_connected;
            }
        }

        /// <summary>
        /// Callback socket connected?
        /// </summary>
        public bool IsCallbackConnected
        {
            get
            {
                return RPCClientSession.m_session.m_pCallbackSocket != null && RPCClientSession.m_session.m_pCallbackSocket.m_connected;
            }
        }

        /// <summary>
        /// Request callbacks for RPC exceptions
        /// </summary>
        public void RequestExceptionCallback(RpcExceptionHandler in_handler)
        {
            // Each registration method forwards its handler to the static session's callback
            // target.
            m_session.m_callbackTarget.RequestExceptionCallbacks(in_handler);
        }

        /// <summary>
        /// Request callbacks for RPC shutdown
        /// </summary>
        public void ShutdownCallback(RpcShutdownHandler in_handler)
        {
            m_session.m_callbackTarget.RequestShutdownCallbacks(in_handler);
        }

        /// <summary>
        /// Request callbacks for interceptor async errors
        /// </summary>
        public void InterceptorAsyncErrorCallbacks(RpcInterceptorAsyncErrorHandler in_handler)
        {
            m_session.m_callbackTarget.RequestInterceptorAsyncErrorCallback(in_handler);
        }

        /// <summary>
        /// Request callbacks for hot key exceptions
        /// </summary>
        public void HotKeyErrorCallbacks(RpcHotKeyErrorHandler in_handler)
        {
            m_session.m_callbackTarget.HotKeyErrorCallback(in_handler);
        }

        /// <summary>
        /// Request callbacks for connection timeouts
        /// </summary>
        public void TimeOutCallback(RpcConnectionTimeoutHandler in_handler)
        {
            m_session.m_callbackTarget.RequestTimeOutCallback(in_handler);
        }

        /// <summary>
        /// Core Services specific APIs
        /// </summary>
        public CoreServicesAPIImpl CoreServicesAPI
        {
            get
            {
                // Each API property returns the nested class's static instance, created when that
                // class is initialized, so repeated reads give the same object.
                return RPCClientSession.CoreServicesAPIImpl.Instance;
            }
        }

        /// <summary>
        /// Cache Manager specific APIs
        /// </summary>
        public CacheManagerAPIImpl CacheManagerAPI
        {
            get
            {
                return RPCClientSession.CacheManagerAPIImpl.Instance;
            }
        }

        /// <summary>
        /// Playback specific APIs
        /// </summary>
        public PlaybackAPIImpl PlaybackAPI
        {
            get
            {
                return RPCClientSession.PlaybackAPIImpl.Instance;
            }
        }

        /// <summary>
        /// TaServer specific APIs
        /// </summary>
        public TaServerAPIImpl TaServerAPI
        {
            get
            {
                return RPCClientSession.TaServerAPIImpl.Instance;
            }
        }

        public partial class CoreServicesAPIImpl
        {
            CoreServicesAPIImpl()
            {
                m_numMetricsPerSample = 0;
            }
            

            static public CoreServicesAPIImpl Instance
            {
                get
                {
                    return m_instance;
                }
            }

            static CoreServicesAPIImpl m_instance = new CoreServicesAPIImpl();
            UInt32 m_numMetricsPerSample;
            static Int32 m_defaultMaxHardwareMultiplexingRatio = 2;
        }

        public partial class CacheManagerAPIImpl
        {
            CacheManagerAPIImpl()
            {
            }

            static public CacheManagerAPIImpl Instance
            {
                get
                {
                    return m_instance;
                }
            }

            static CacheManagerAPIImpl m_instance = new CacheManagerAPIImpl();
        }

        public partial class PlaybackAPIImpl
        {
            PlaybackAPIImpl()
            {
                m_setEntryDataBatch = new List<Playback.EntryInfo>();
                m_setEntryDataBatchInputBuffers = new List<byte[]>();
                m_setEntryDataBatchOutputBuffer = new byte[0];
                m_setEntryDataBatchTotalLength = 0;
            }

            /// <summary>
            /// Concatenates the queued buffers into one output buffer and sends them with their
            /// entries in a single SetEntryDataBatch call. With queued entries of 3 and 5 bytes the
            /// buffer is resized to 8, the first copied at offset 0 and the second at 3. An empty
            /// queue sends nothing, and the output buffer is reused between flushes, resized each
            /// time.
            /// </summary>
            private void FlushSetEntryDataBatch()
            {
                if (m_setEntryDataBatch.Count > 0)
                {
                    UInt32 length = 0;

                    Array.Resize(ref m_setEntryDataBatchOutputBuffer, m_setEntryDataBatchTotalLength);

                    for (int i = 0; i < m_setEntryDataBatch.Count; i++)
                    {
                        Debug.Assert(m_setEntryDataBatchInputBuffers[i].Length >= m_setEntryDataBatch[i].size);

                        Array.Copy(m_setEntryDataBatchInputBuffers[i], 0, m_setEntryDataBatchOutputBuffer, length, m_setEntryDataBatch[i].size);
                        length += m_setEntryDataBatch[i].size;
                    }

                    // The queues are cleared only after the send returns; if it throws, the
                    // entries stay queued and go out again with the next flush.
                    SetEntryDataBatch(m_setEntryDataBatch.ToArray(), m_setEntryDataBatchOutputBuffer);

                    m_setEntryDataBatch.Clear();
                    m_setEntryDataBatchInputBuffers.Clear();
                    m_setEntryDataBatchTotalLength = 0;
                }
            }


            public static PlaybackAPIImpl Instance
            {
                get
                {
                    return m_instance;
                }
            }

            /// <summary>
            /// Queues the data instead of sending it; it is sent once the queued total reaches the
            /// batch limit, or before the next playback call.
            /// </summary>
            public void SetEntryData(UInt32 in_Id, UInt32 in_Version, UInt32 in_offset, byte[] in_data)
            {
                // The caller's array itself is queued, not a copy, so it must stay unchanged until
                // the batch is flushed; a null array throws at Length before anything is queued.
                Playback.EntryInfo entryInfo = new Playback.EntryInfo();
                entryInfo.id = in_Id;
                entryInfo.version = in_Version;
                entryInfo.offset = in_offset;
                entryInfo.size = (UInt32)in_data.Length;

                m_setEntryDataBatch.Add(entryInfo);
                m_setEntryDataBatchInputBuffers.Add(in_data);

                m_setEntryDataBatchTotalLength += (int)entryInfo.size;

                // Reaching the limit flushes everything queued, not just the overflow: a single 2
                // MiB entry is sent at once, and 0.6 MiB followed by 0.5 MiB are sent together on
                // the second call.
                if (m_setEntryDataBatchTotalLength >= MAX_SETENTRYDATABATCH_LENGTH)
                {
                    FlushSetEntryDataBatch();
                }
            }

            static PlaybackAPIImpl m_instance = new PlaybackAPIImpl();
            /// <summary>
            /// Flush threshold in bytes, 1,048,576.
            /// </summary>
            static int MAX_SETENTRYDATABATCH_LENGTH = 1024 * 1024;
            int m_setEntryDataBatchTotalLength;
            byte[] m_setEntryDataBatchOutputBuffer;
            List<byte[]> m_setEntryDataBatchInputBuffers;
            List<Playback.EntryInfo> m_setEntryDataBatch;
        }
        
        public class TaServerAPIImpl
        {
            TaServerAPIImpl()
            {
            }

            static public TaServerAPIImpl Instance
            {
                get
                {
                    return m_instance;
                }
            }

            static TaServerAPIImpl m_instance = new TaServerAPIImpl();
        }

        /// <summary>
        /// Set to -1 by TimeOutSession once the sockets are torn down.
        /// </summary>
        int m_session_id;
        RPCClientSocket m_pApiSocket;
        RPCClientSocket m_pCallbackSocket;
        CSocket m_pKeepAliveSocket;
        ManagedRPCCallbackTarget m_callbackTarget;
        Thread m_keepAliveThread;
        AutoResetEvent m_killEvent;

        uint m_ServerResponseTimeout;

        /// <summary>
        /// Created during type initialization; Instance and the connection properties all read it.
        /// </summary>
        static readonly RPCClientSession m_session = new RPCClientSession();

        /// <summary>
        /// Resources are released only on an explicit Dispose; with disposing false nothing
        /// happens.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseResources();
            }
        }

        /// <summary>
        /// Calls Dispose(true), so ReleaseResources runs on every explicit Dispose call, including
        /// repeated ones.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
