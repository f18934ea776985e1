/*
 * Runs one client session over three TCP channels and maps each API method onto a request-reply
 * call. Connect closes any old session and opens the API channel first, whose answer gives the
 * session id. It then opens the callback and keep-alive channels under that id, and only after
 * that starts the callback target and the keep-alive thread. Disconnect undoes this by signalling
 * m_killEvent, stopping the callback target, closing the sockets and joining the thread. Every API
 * method goes through the static Call, which sends an RpcOp with its arguments and returns a
 * reader placed at the results, so each method must read fields in the exact order the server
 * writes them.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using GT;

namespace rpc_stub
{
    public partial class RPCClientSession
    {
        /// <summary>
        /// Starts with no session (id -1) and a 10000 ms server timeout, used both as each
        /// channel's handshake wait and as the keep-alive echo wait.
        /// </summary>
        RPCClientSession()
        {
            m_session_id = -1;
            m_callbackTarget = new ManagedRPCCallbackTarget();
            m_killEvent = new AutoResetEvent(false);
            m_ServerResponseTimeout = 10000;
        }

        /// <summary>
        /// Opens the API, callback and keep-alive connections to the server at "host:port";
        /// a session already open is closed first.
        /// </summary>
        public void Connect(string in_address)
        {
            // Disconnect first closes any earlier session, so Connect can be called again on the
            // same object.
            Disconnect();
            string name = GetApplicationName();
            int timeout = (int)m_ServerResponseTimeout;
            // The API hello sends -1 and gets the new session id back through ref; the callback
            // and keep-alive hellos then send that id, so the order of the three Open calls
            // matters.
            int id = -1;
            RPCClientSocket api = new RPCClientSocket(CSocket.Open(in_address, 0, ref id, name, timeout));
            RPCClientSocket callback = null;
            try
            {
                callback = new RPCClientSocket(CSocket.Open(in_address, 1, ref id, name, timeout));
                m_pKeepAliveSocket = new CSocket(CSocket.Open(in_address, 2, ref id, name, timeout));
                // The session fields are set only after all three channels have opened, so a
                // failed handshake leaves them as Disconnect left them.
                m_pApiSocket = api;
                m_pCallbackSocket = callback;
                m_session_id = id;
            }
            catch
            {
                // Only the channels already opened are closed here, and then the original
                // exception is rethrown.
                api.Disconnect();
                if (null != callback)
                {
                    callback.Disconnect();
                }
                throw;
            }
            // Disconnect left the kill event signalled; clearing it here keeps the new keep-alive
            // loop and callback target from stopping at once.
            m_killEvent.Reset();
            m_callbackTarget.Start(m_pCallbackSocket, m_pKeepAliveSocket, m_killEvent);
            m_keepAliveThread = new Thread(KeepAliveThread);
            m_keepAliveThread.Name = "RPC Keep-Alive";
            m_keepAliveThread.IsBackground = true;
            m_keepAliveThread.Start();
        }

        public void Disconnect()
        {
            // The kill event is set before the sockets close, so the keep-alive thread reads the
            // failed receive that follows as a shutdown rather than a timeout.
            m_killEvent.Set();
            m_callbackTarget.Stop();
            InternalAPIs.DisconnectSocket(m_pApiSocket);
            InternalAPIs.DisconnectSocket(m_pCallbackSocket);
            InternalAPIs.DeleteCSocket(m_pKeepAliveSocket);
            Thread l_thread = m_keepAliveThread;
            m_keepAliveThread = null;
            // Skipping the join when Disconnect runs on the keep-alive thread itself keeps that
            // thread from waiting on its own end.
            if (null != l_thread && l_thread != Thread.CurrentThread)
            {
                l_thread.Join();
            }
            m_session_id = -1;
        }

        /// <summary>
        /// Pings the server every second; a missing echo times the session out.
        /// </summary>
        void KeepAliveThread()
        {
            // The loop works on a local copy of the socket, so it keeps using the socket it
            // started with.
            CSocket l_socket = m_pKeepAliveSocket;
            l_socket.ReceiveTimeout = (int)m_ServerResponseTimeout;
            // WaitOne returns true once the kill event is set, which ends the loop; otherwise it
            // times out after 1000 ms and one empty frame is sent. Receive gives null when the
            // connection closes or no echo arrives within the receive timeout, since the timed-out
            // read is caught as an IOException.
            while (!m_killEvent.WaitOne(1000))
            {
                bool alive;
                try
                {
                    l_socket.Send(new MemoryStream());
                    alive = null != l_socket.Receive();
                }
                catch (ManagedException)
                {
                    alive = false;
                }
                if (!alive)
                {
                    // A failure seen while the kill event is set comes from Disconnect, so only a
                    // failure without it times the session out. Clearing m_keepAliveThread first
                    // means a Disconnect reached from TimeOutSession on this thread finds no
                    // thread to join.
                    if (!m_killEvent.WaitOne(0))
                    {
                        m_keepAliveThread = null;
                        TimeOutSession();
                    }
                    return;
                }
            }
        }

        public void GetTargetSystemInfo(ref String out_info)
        {
            // The reply body is a single string.
            out_info = Call(RpcOp.GetTargetSystemInfo, null).ReadString();
        }

        void ReleaseResources()
        {
            // Disconnect runs first so the callback target is stopped before it is disposed.
            Disconnect();
            m_callbackTarget.Dispose();
        }

        static BinaryReader Call(RpcOp in_op, Action<BinaryWriter> in_args)
        {
            // Reads the API socket of the static m_session, so calls from every impl class go to
            // that one session.
            RPCClientSocket l_socket = m_session.m_pApiSocket;
            if (null == l_socket)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.CLASS_COMM, MANAGED_RETURN.NOT_CONNECTED, "Not connected to a server");
            }
            // RPCClientSocket.Call lets one caller through at a time, throws a ManagedException
            // for a non-zero error class or code, and returns the reader positioned just past
            // them.
            return l_socket.Call(in_op, in_args);
        }

        public partial class CoreServicesAPIImpl
        {
            public void GT_Version(ref GT_VERSION_INFO out_info)
            {
                // Three uint32 fields, read in the server's write order: major, minor, build.
                BinaryReader r = Call(RpcOp.GT_Version, null);
                out_info.major = r.ReadUInt32();
                out_info.minor = r.ReadUInt32();
                out_info.build = r.ReadUInt32();
            }

            public void GT_GetSystemInfo(ref GT_SYSTEM_INFO out_info)
            {
                // The architecture arrives as an int32 and is cast to the enum; memory is a
                // uint64, and the two names come last as strings.
                BinaryReader r = Call(RpcOp.GT_GetSystemInfo, null);
                out_info.processorArchitecture = (GT_PROCESSOR_ARCH)r.ReadInt32();
                out_info.numProcessors = r.ReadUInt32();
                out_info.osPhysicalMemory = r.ReadUInt64();
                out_info.osMajorVersion = r.ReadUInt32();
                out_info.osMinorVersion = r.ReadUInt32();
                out_info.osServicePackMajorVersion = r.ReadUInt32();
                out_info.osServicePackMinorVersion = r.ReadUInt32();
                out_info.osName = r.ReadString();
                out_info.computerName = r.ReadString();
            }

            public void GT_GetDeviceInfo(ref GT_DEVICE_CONFIG out_info)
            {
                // The ids come first, then memory and the three clocks as uint64, the family as
                // int32, and last three strings.
                BinaryReader r = Call(RpcOp.GT_GetDeviceInfo, null);
                out_info.vendorId = r.ReadUInt32();
                out_info.deviceId = r.ReadUInt32();
                out_info.revisionId = r.ReadUInt32();
                out_info.videoMemory = r.ReadUInt64();
                out_info.displayClkFreq = r.ReadUInt64();
                out_info.coreClkFreq = r.ReadUInt64();
                out_info.samplerClkFreq = r.ReadUInt64();
                out_info.hwFamily = (GT_HW_FAMILY)r.ReadInt32();
                out_info.deviceName = r.ReadString();
                out_info.drvVersion = r.ReadString();
                out_info.drvDate = r.ReadString();
            }

            /// <summary>
            /// Throws when the target's device is not supported.
            /// </summary>
            public void GT_IsSupportedDevice()
            {
                Call(RpcOp.GT_IsSupportedDevice, null);
            }

            public void GT_IsWorkstationAvaliable()
            {
                // As with GT_IsSupportedDevice, only the error check counts; the reply carries no
                // results.
                Call(RpcOp.GT_IsWorkstationAvaliable, null);
            }
        }

        public partial class CacheManagerAPIImpl
        {
            public void GetCachedFiles(out CacheManager.CachedFile[] out_files)
            {
                BinaryReader r = Call(RpcOp.GetCachedFiles, null);
                // An int32 count comes first, then a name and a uint64 size for each file; a count
                // of 0 gives an empty array.
                out_files = new CacheManager.CachedFile[r.ReadInt32()];
                for (int i = 0; i < out_files.Length; i++)
                {
                    out_files[i].Name = r.ReadString();
                    out_files[i].Size = r.ReadUInt64();
                }
            }

            public void CreateCachedFile(String in_name)
            {
                // WriteStr sends a null name as an empty string.
                Call(RpcOp.CreateCachedFile, w => w.WriteStr(in_name));
            }

            public void OpenCachedFile(String in_name)
            {
                Call(RpcOp.OpenCachedFile, w => w.WriteStr(in_name));
            }

            public void CloseCachedFile()
            {
                Call(RpcOp.CloseCachedFile, null);
            }

            public void DeleteCachedFile(String in_name)
            {
                Call(RpcOp.DeleteCachedFile, w => w.WriteStr(in_name));
            }

            /// <summary>
            /// Fills the whole buffer from the open cached file, starting at in_offset.
            /// </summary>
            public void GetCachedFileChunk(UInt64 in_offset, ref byte[] io_buffer)
            {
                int length = io_buffer.Length;
                // Asks for exactly the buffer's length, then copies at most that many bytes. If
                // the server sends fewer, say 1000 into a 4096-byte buffer, only the first 1000
                // bytes change.
                byte[] data = Call(RpcOp.GetCachedFileChunk, w => { w.Write(in_offset); w.Write(length); }).ReadByteArray();
                Array.Copy(data, io_buffer, Math.Min(data.Length, io_buffer.Length));
            }

            public void PutCachedFileChunk(UInt64 in_offset, byte[] in_data)
            {
                // The offset goes first, then the data as an int32 length followed by the bytes.
                Call(RpcOp.PutCachedFileChunk, w => { w.Write(in_offset); w.WriteBytes(in_data); });
            }
        }
    }
}
