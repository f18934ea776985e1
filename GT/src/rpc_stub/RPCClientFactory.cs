using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GT;

namespace rpc_stub
{
    public partial class RPCClientFactory
    {
        private partial class ThreadData
        {
            private void ReleaseResources()
            {
                sf_Data = null;
                acceptedSocket = null;
            }
        }

        private partial class Session
        {
            private void ReleaseResources()
            {
                InternalAPIs.DisconnectSocket(APISocket);
                InternalAPIs.DisconnectSocket(CallbackSocket);
                InternalAPIs.DeleteCSocket(keepAliveSocket);
            }
        }

        public partial class PlaybackAPIImpl
        {
            /// <summary>
            /// Sent on the API connection of the newest session.
            /// </summary>
            void SetEntryDataBatch(Playback.EntryInfo[] in_entries, byte[] in_data)
            {
                // The newest session is picked under the lock. The lock is let go before the call,
                // so a slow reply does not stop ServerThread from adding sessions.
                m_RPCClientSession.m_SessionHandlerLock.WaitOne();
                Session l_session = m_RPCClientSession.m_Session.Count > 0 ? m_RPCClientSession.m_Session[m_RPCClientSession.m_Session.Count - 1] : null;
                m_RPCClientSession.m_SessionHandlerLock.ReleaseMutex();
                if (null == l_session)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.CLASS_COMM, MANAGED_RETURN.NOT_CONNECTED, "No session has connected");
                }
                // Requests go only to the API connection of the last session, never to older ones.
                l_session.APISocket.Call(RpcOp.SetEntryDataBatch, w => RPCClientSession.PlaybackAPIImpl.WriteBatch(w, in_entries, in_data));
            }
        }

        private RPCClientFactory()
        {
            m_SessionStartEvent = new AutoResetEvent(false);
            m_SessionHandlerLock = new Mutex();
            m_Session = new System.Collections.Generic.List<Session>();
            m_ServerThreadHandle = new System.Collections.Generic.List<Thread>();
            m_callbackTarget = new ManagedRPCCallbackTarget();
            m_killEvent = new AutoResetEvent(false);
            m_ServerResponseTimeout = 10000;
        }

        /// <summary>
        /// Accepts the connections a remote end opens to the port given to Start, one server thread
        /// each, until the listener is closed.
        /// </summary>
        private void FactoryThread()
        {
            s_listenSocket = new TcpListener(IPAddress.Any, m_port);
            s_listenSocket.Start();
            while (0 != m_running)
            {
                ThreadData l_data = new ThreadData();
                try
                {
                    // AcceptTcpClient throws once the listener is stopped, and that exception ends
                    // the loop. Any other accept failure also stops accepting.
                    l_data.acceptedSocket = new RPCClientSocket(s_listenSocket.AcceptTcpClient());
                }
                catch (Exception)
                {
                    break;
                }
                l_data.sf_Data = this;
                Thread l_thread = new Thread(ServerThread);
                // Background threads do not keep the process alive.
                l_thread.IsBackground = true;
                m_SessionHandlerLock.WaitOne();
                // handle_pos is taken under the same lock as the Add, so it is the thread's index
                // in m_ServerThreadHandle.
                l_data.handle_pos = m_ServerThreadHandle.Count;
                m_ServerThreadHandle.Add(l_thread);
                m_SessionHandlerLock.ReleaseMutex();
                l_thread.Start(l_data);
            }
        }

        /// <summary>
        /// Joins an accepted connection to its session by the hello frame of RPCTransport.cs and
        /// answers it: an API connection opens a session, a callback connection starts the callback
        /// target and signals the session start, a keep-alive connection is echoed until it closes.
        /// </summary>
        private void ServerThread(object in_state)
        {
            ThreadData l_data = (ThreadData)in_state;
            RPCClientSocket l_socket = l_data.acceptedSocket;
            // The socket is copied out first because disposing the ThreadData clears
            // acceptedSocket.
            l_data.Dispose();
            try
            {
                BinaryReader hello = l_socket.Receive();
                if (null == hello)
                    return;
                // The hello frame holds the channel (0 API, 1 callback, any other keep-alive),
                // then the session id. The id is ignored for channel 0.
                int channel = hello.ReadInt32();
                int id = hello.ReadInt32();
                m_SessionHandlerLock.WaitOne();
                Session l_session = m_Session.Find(s => s.session_id == id);
                // Each API connection opens a new session with the next id from m_CurSession_id.
                if (0 == channel)
                {
                    l_session = new Session();
                    l_session.session_id = Interlocked.Increment(ref m_CurSession_id);
                    l_session.APISocket = l_socket;
                    m_Session.Add(l_session);
                }
                else if (null != l_session && 1 == channel)
                {
                    l_session.CallbackSocket = l_socket;
                    // The callback target gets whatever keep-alive socket the session holds at
                    // this point.
                    m_callbackTarget.Start(l_socket, l_session.keepAliveSocket, m_killEvent);
                    m_SessionStartEvent.Set();
                }
                else if (null != l_session)
                {
                    l_session.keepAliveSocket = l_socket;
                }
                m_SessionHandlerLock.ReleaseMutex();
                MemoryStream reply = new MemoryStream();
                // The reply is the session id, or -1 when the id named no session. That connection
                // is then closed.
                new BinaryWriter(reply).Write(null == l_session ? -1 : l_session.session_id);
                l_socket.Send(reply);
                if (null == l_session)
                    l_socket.Disconnect();

                if (2 == channel && null != l_session)
                {
                    // Each frame received is answered with an empty frame until the peer closes.
                    while (null != l_socket.Receive())
                    {
                        l_socket.Send(new MemoryStream());
                    }
                    // A keep-alive that ends while the factory runs times the session out. During
                    // shutdown it does not.
                    if (0 != m_running)
                    {
                        TimeOutSession();
                    }
                }
            }
            catch (Exception ex)
            {
                if (null != m_errorHandler)
                {
                    m_errorHandler(ex as ManagedException ?? new ManagedException(ex));
                }
            }
        }

        private void CloseSession(Int32 in_index)
        {
            m_Session[in_index].Dispose();
            m_Session.RemoveAt(in_index);
        }

        private void ReleaseResources()
        {
            // Sessions are timed out only if the factory thread was started.
            if (null != m_factoryThread)
            {
                TimeOutSession();
            }
            m_callbackTarget.Dispose();
        }
    }
}
