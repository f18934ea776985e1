/*
 * Runs the client-side RPC factory as a process-wide singleton. Start records the port and
 * launches a background FactoryThread. Sessions are held in m_Session and torn down under
 * m_SessionHandlerLock, and callback registrations are forwarded to the ManagedRPCCallbackTarget.
 * TimeOutSession reverses Start and clears m_factoryThread, so Start can then run again.
 * PlaybackAPIImpl queues SetEntryData calls and sends them as one batch once about a megabyte has
 * built up.
 */
using System;
using GT;
using System.Collections.Generic;
using System.Threading;

namespace rpc_stub
{
	public partial class RPCClientFactory : IDisposable
	{
		private partial class ThreadData : IDisposable
        {
            /// <summary>
            /// Per-connection state: the owning factory, the accepted socket, and handle_pos, which
            /// stays 0 because the constructor leaves it unset.
            /// </summary>
            public RPCClientFactory sf_Data;
		    public RPCClientSocket acceptedSocket;
		    public Int32 handle_pos;

		    public ThreadData()
		    {
		         sf_Data = null;
		         acceptedSocket = null;
		    }
            /// <summary>
            /// Cleanup runs through ReleaseResources only on the explicit Dispose path; Session and
            /// the factory follow the same pattern.
            /// </summary>
            protected virtual void Dispose(Boolean i)
            {
                if (i) 
                {
                    this.ReleaseResources();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

		}; // ThreadData

		private partial class Session : IDisposable
		{
            public Int32 session_id;
            public RPCClientSocket keepAliveSocket;
            public RPCClientSocket APISocket;
            public RPCClientSocket CallbackSocket;
            public Boolean error_info;

            public Session()
            {
                session_id = -1;
                keepAliveSocket = null;
                APISocket = null;
                CallbackSocket = null;
                error_info = false;
            }

            protected virtual void Dispose(Boolean i)
            {
                if (i) 
                {
                    this.ReleaseResources();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

		}; // Session

		// RPCClientFactory
		// Creator for RPC client transactions for calling on the RPC server
		// 
		// This class creates a server listening on the specified port for incoming
		// RPC messages.  This server is run in a separate thread and will control
		// RPC client session transactions.

        private static readonly RPCClientFactory m_RPCClientSession = new RPCClientFactory();

        public static RPCClientFactory Instance
        {
            get { return m_RPCClientSession; }
        }

        /// <summary>
        /// Atomically sets the static running flag to 1 and records the port before the thread
        /// exists, so the thread sees both. The flag is set even when the call then throws because
        /// a factory thread is already running.
        /// </summary>
        public void Start(UInt16 in_port)
        {
            System.Threading.Interlocked.Exchange(ref RPCClientFactory.m_running, 1);

            m_port = in_port;

            if (m_factoryThread == null)
            {
                Thread l_factoryThread = new Thread(new ThreadStart(this.FactoryThread));

                m_factoryThread = l_factoryThread;
                l_factoryThread.Name = "FactoryThread";
                m_factoryThread.IsBackground = true;
                m_factoryThread.Start();
            }
            else
            {
                throw new ManagedException(7, 80, "FactoryThread already started!", "rpc_stub\\rpc_core.cpp", 108);                
            }
        }

        public void RequestErrorCallbacks(RpcErrorHandler in_handler)
        {
            m_errorHandler = in_handler;
        }

        /// <summary>
        /// Waits up to in_timeout milliseconds and returns true if the event was signalled. As an
        /// AutoResetEvent, one signal satisfies only one wait; Timeout.Infinite (-1) waits forever.
        /// </summary>
        public Boolean ReturnSessionStartState(Int32 in_timeout)
        {
            return m_SessionStartEvent.WaitOne(in_timeout, false);
        }

        /// <summary>
        /// Shuts down in a fixed order under m_SessionHandlerLock: running flag off, callback
        /// target stopped, sessions closed, timeout proc queued, listener stopped. The factory
        /// thread is then joined outside the lock.
        /// </summary>
        private void TimeOutSession()
        {
            ManagedException l_ManagedException = null;
            Exception l_Exception = null;

            // Cleared atomically before any socket is closed.
            Interlocked.Exchange(ref RPCClientFactory.m_running, 0);

            m_SessionHandlerLock.WaitOne();

	        try
	        {
                // ok, there could be an issue were the DASM thread
                // is sitting in a send or recv call, the remote end
                // closes the socket, and our local thread will sit there
                // (or AV if we don't take out the socket first)
                if (RPCClientFactory.Instance.m_callbackTarget != null)
                    RPCClientFactory.Instance.m_callbackTarget.Stop();

                // Walks from the last index down to 0, so the remaining indices stay valid if
                // CloseSession removes entries.
                for (Int32 i = m_RPCClientSession.m_Session.Count-1; i >= 0; --i)
                {
                    this.CloseSession(i);
                }

                // The callback target is passed as the state object; the proc runs later on a pool
                // thread, which does not hold this mutex.
                ThreadPool.QueueUserWorkItem(ManagedRPCCallbackTarget.TimeOutProc, m_callbackTarget);
                if (s_listenSocket != null)
			        s_listenSocket.Stop();

                /*
                First, we need close the socket. If the FactoryThread is blocked on calling accept function, 
                then closing socket will cause failure of the accept function, and hence releasing the dead thread.
                */

                m_SessionHandlerLock.ReleaseMutex();
	        }
	        catch (ManagedException e2)
	        {
                // Each catch releases the mutex before reporting, so the error callback runs
                // without the session lock held.
                l_ManagedException = e2;            
                m_SessionHandlerLock.ReleaseMutex();

                if (RPCClientFactory.Instance.m_callbackTarget != null)
                    RPCClientFactory.Instance.m_callbackTarget.SendErrorCallback(l_ManagedException); // Reporting back to Frame Analyzer.
	        }
	        catch (Exception e3)
	        {
                // Any other exception is wrapped, so the callback in this method always receives a
                // ManagedException.
                l_Exception = e3;
			    m_SessionHandlerLock.ReleaseMutex();

                // Convert the exception to a ManagedException for proper reporting up through the callback.
                ManagedException newExc = new ManagedException(l_Exception);

                if (RPCClientFactory.Instance.m_callbackTarget != null)
                    RPCClientFactory.Instance.m_callbackTarget.SendErrorCallback(newExc); // Reporting back to Frame Analyzer.
	        }

            // Wait last because it can block for a long time.
            Thread l_factoryThread = m_factoryThread;
            if (null != l_factoryThread)
            {
                // Join waits for FactoryThread to exit; clearing the field afterwards lets Start
                // create a new thread.
                l_factoryThread.Join();
                m_factoryThread = null;
            }

            m_port = 0;
        }

        /// <summary>
        /// These forwarders require m_callbackTarget to be set; when it is null, each call throws
        /// NullReferenceException.
        /// </summary>
        public void RequestExceptionCallback(RpcExceptionHandler in_handler)
        {
            m_RPCClientSession.m_callbackTarget.RequestExceptionCallbacks(in_handler);
        }

        public void ShutdownCallback(RpcShutdownHandler in_handler)
        {
            m_RPCClientSession.m_callbackTarget.RequestShutdownCallbacks(in_handler);
        }
        public void InterceptorAsyncErrorCallbacks(RpcInterceptorAsyncErrorHandler in_handler)
        {
            m_RPCClientSession.m_callbackTarget.RequestInterceptorAsyncErrorCallback(in_handler);
        }

        public void HotKeyErrorCallbacks(RpcHotKeyErrorHandler in_handler)
        {
            m_RPCClientSession.m_callbackTarget.HotKeyErrorCallback(in_handler);
        }
        public void TimeOutCallback(RpcConnectionTimeoutHandler in_handler)
        {
            m_RPCClientSession.m_callbackTarget.RequestTimeOutCallback(in_handler);
        }

        /// <summary>
        /// Each API property returns the same nested singleton on every call.
        /// </summary>
        public CoreServicesAPIImpl CoreServicesAPI
        {
            get
            {
                return CoreServicesAPIImpl.Instance;
            }
        }

        public CacheManagerAPIImpl CacheManagerAPI
        {
            get
            {
                return CacheManagerAPIImpl.Instance;
            }
        }

        public PlaybackAPIImpl PlaybackAPI
        {
            get
            {
                return PlaybackAPIImpl.Instance;
            }
        }

        public TaServerAPIImpl TaServerAPI
        {
            get
            {
                return TaServerAPIImpl.Instance;
            }
        }

        protected virtual void Dispose(Boolean i)
        {
            if (i)
            {
                this.ReleaseResources();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private AutoResetEvent m_SessionStartEvent;
        /// <summary>
        /// Static 0/1 flag written with Interlocked.Exchange and shared by all factory instances.
        /// </summary>
        private static Int32 m_running;
        private UInt32 m_ServerResponseTimeout;
        private UInt16 m_port;
        private Thread m_factoryThread;
        private static System.Net.Sockets.TcpListener s_listenSocket;
        private Int32 m_session_id;
        private static Int32 m_CurSession_id;
        /// <summary>
        /// Held for the whole teardown in TimeOutSession and released on every path there,
        /// including both catches.
        /// </summary>
        private Mutex m_SessionHandlerLock;
        private readonly List<Session> m_Session;
        private readonly List<Thread> m_ServerThreadHandle;
        private ManagedRPCCallbackTarget m_callbackTarget;
        private RpcErrorHandler m_errorHandler;
        private Thread m_keepAliveThread;
        private AutoResetEvent m_killEvent;

        public class CoreServicesAPIImpl
        {
            private static readonly CoreServicesAPIImpl m_instance;

            UInt32 m_numMetricsPerSample;
            private CoreServicesAPIImpl()
            {
                m_numMetricsPerSample = 0;
            }

            public static CoreServicesAPIImpl Instance
            {
                get { return m_instance; }
            }

            /// <summary>
            /// Sets the default ratio of 2 before creating the instance, which is why m_instance is
            /// assigned here rather than at its declaration.
            /// </summary>
            static CoreServicesAPIImpl()
            {
                m_defaultMaxHardwareMultiplexingRatio = 2;

                m_instance = new CoreServicesAPIImpl();
            }

            static Int32 m_defaultMaxHardwareMultiplexingRatio;
        };

        public class CacheManagerAPIImpl
        {
            private static readonly CacheManagerAPIImpl m_instance = new CacheManagerAPIImpl();

            private CacheManagerAPIImpl()
            {
            }

            public static CacheManagerAPIImpl Instance
            {
                get { return m_instance; }
            }
        };

        public partial class PlaybackAPIImpl
        {
            private static readonly PlaybackAPIImpl m_instance;
            /// <summary>
            /// Flush threshold: 1,048,576 bytes of queued entry data.
            /// </summary>
            static Int32 MAX_SETENTRYDATABATCH_LENGTH = (1024 * 1024);
            private PlaybackAPIImpl()
            {
                m_setEntryDataBatch = new List<Playback.EntryInfo>();
                m_setEntryDataBatchInputBuffers = new List<byte[]>();
                m_setEntryDataBatchOutputBuffer = new byte[0];

                m_setEntryDataBatchTotalLength = 0;
            }

            static PlaybackAPIImpl()
            {
                m_instance = new PlaybackAPIImpl();
            }

            int m_setEntryDataBatchTotalLength;
            byte[] m_setEntryDataBatchOutputBuffer;
            List<byte[]> m_setEntryDataBatchInputBuffers;
            List<Playback.EntryInfo> m_setEntryDataBatch;
            /// <summary>
            /// Copies all queued entry data, in queue order, into one contiguous buffer and sends
            /// it with the matching EntryInfo array, then empties the queue. Example: queued sizes
            /// 600000 and 500000 are copied to offsets 0 and 600000 of a 1,100,000-byte buffer. An
            /// empty queue sends nothing.
            /// </summary>
            void FlushSetEntryDataBatch()
            {
                if (m_setEntryDataBatch.Count > 0)
                {
                    uint batchBufferOffset = 0;

                    // Array.Resize reallocates only when the total differs from the current
                    // length, so equal-sized batches reuse the buffer.
                    Array.Resize<byte>(ref m_setEntryDataBatchOutputBuffer, m_setEntryDataBatchTotalLength);

                    for (int i = 0; i < m_setEntryDataBatch.Count; ++i)
                    {
                        Playback.EntryInfo info = m_setEntryDataBatch[i];

                        Array.Copy(m_setEntryDataBatchInputBuffers[i], 0, m_setEntryDataBatchOutputBuffer, batchBufferOffset, info.size);
                        batchBufferOffset += m_setEntryDataBatch[i].size;
                    }

                    // ToArray copies the list, so clearing it afterwards does not change what was
                    // sent.
                    SetEntryDataBatch(m_setEntryDataBatch.ToArray(), m_setEntryDataBatchOutputBuffer);

                    m_setEntryDataBatch.Clear();
                    m_setEntryDataBatchInputBuffers.Clear();
                    m_setEntryDataBatchTotalLength = 0;
                }
            }

            public static PlaybackAPIImpl Instance
            {
                get { return m_instance; }
            }

            /// <summary>
            /// Queues one entry update instead of sending it right away. in_data is kept by
            /// reference, so changing that array before the flush changes what is sent. A null
            /// in_data throws at .Length.
            /// </summary>
            public void SetEntryData(UInt32 in_Id, UInt32 in_Version, UInt32 in_offset, Byte[] in_data)
            {
                Playback.EntryInfo info = new Playback.EntryInfo();

                info.id = in_Id;
                info.offset = in_offset;
                info.version = in_Version;
                info.size = (uint)in_data.Length;

                m_setEntryDataBatch.Add(info);
                m_setEntryDataBatchInputBuffers.Add(in_data);

                int newLength = (int)info.size + m_setEntryDataBatchTotalLength;
                m_setEntryDataBatchTotalLength = newLength;

                // Example: 600000 then 500000 bytes reach 1,100,000 and flush. Totals below the
                // threshold stay queued.
                if (newLength >= MAX_SETENTRYDATABATCH_LENGTH)
                {
                    FlushSetEntryDataBatch();
                }
            }
        };

        /// <summary>
        /// Eager singleton with a private constructor, like CacheManagerAPIImpl.
        /// </summary>
        public class TaServerAPIImpl
        {
            private static readonly TaServerAPIImpl m_instance = new TaServerAPIImpl();

            private TaServerAPIImpl()
            {
            }

            public static TaServerAPIImpl Instance
            {
                get { return m_instance; }
            }
        };
	}; // RPCClientFactory
} // rpc_stub
