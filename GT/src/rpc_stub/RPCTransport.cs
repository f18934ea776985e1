/*
 * Managed socket layer of the RPC client (the native RPCClientSocket, CSocket and InternalAPIs exist only in
 * Module1's mixed-mode code). The loopback playback server stand-in (stubs/PlaybackServer) speaks it too.
 *
 * Wire format, little-endian:
 *   frame   = int32 body length, body
 *   string  = BinaryWriter string (7-bit encoded UTF-8 byte count, the bytes); null goes as ""
 *   array   = int32 count, items (uint32, double or byte)
 * A session makes three TCP connections to the server's port (the caller gives "host:port"). The first frame on
 * each is: int32 channel (0 API, 1 callback, 2 keep-alive), int32 session id (-1 on the API channel), string
 * client name. The server answers each hello with int32 session id (the new one on the API channel), or -1 when it
 * refuses the connection; a channel is attached once its answer has come.
 * API channel: request = int32 RpcOp, its arguments; reply = int32 error class, int32 error code, then the
 *   results when both are 0, else a string message.
 * Callback channel (server to client): int32 RpcCallback, uint32 delegate context key, then
 *   Metric: uint32 erg, double[] values | EntryData: uint32 erg, uint32 entry, uint32 entry size, uint32 offset,
 *   byte[] data | PixelHistory: uint32[] ergs, byte[] colors, uint32[] counts, byte[] rejects |
 *   ShaderProfile: byte[] | Progress: float | Error: int32 class, int32 code, string | Shutdown: nothing more.
 * Keep-alive channel: the client sends an empty frame every second and the server echoes it; no echo within the
 *   session's response timeout, or a closed connection, times the session out.
 */
using System;
using System.IO;
using System.Net.Sockets;
using GT;

namespace rpc_stub
{
    public enum RpcOp
    {
        GT_Version = 1, GT_GetSystemInfo, GT_GetDeviceInfo, GT_IsSupportedDevice, GT_IsWorkstationAvaliable, GetTargetSystemInfo,
        GetCachedFiles, CreateCachedFile, OpenCachedFile, CloseCachedFile, DeleteCachedFile, GetCachedFileChunk, PutCachedFileChunk,
        Open, Close, GetFileInfo, GetEntries, GetEntryData, GetDisplayErgMapInstance, SetEntryDataBatch,
        CreateEntryDataVersion, DeleteEntryDataVersion, CreateTemporaryObject, DeleteTemporaryObjects, GetAvailableMetrics,
        Playback, PlaybackBlock, PlaybackCaptureRenderTarget, PlaybackPixelHistory, PlaybackShaderProfile,
        CheckShaderProfileSupport, CheckIsaSupport, CancelShaderProfileRequest, SetDefaultColors, GetDeviceSpecificInfo,
    }

    public enum RpcCallback { Metric = 1, EntryData, PixelHistory, ShaderProfile, Progress, Error, Shutdown }

    public static class RpcWire
    {
        public static void Write(this BinaryWriter w, uint[] a)
        {
            w.Write(a.Length);
            foreach (uint v in a) w.Write(v);
        }

        public static void Write(this BinaryWriter w, double[] a)
        {
            w.Write(a.Length);
            foreach (double v in a) w.Write(v);
        }

        public static void WriteBytes(this BinaryWriter w, byte[] a)
        {
            w.Write(a.Length);
            w.Write(a);
        }

        public static uint[] ReadUInts(this BinaryReader r)
        {
            uint[] a = new uint[r.ReadInt32()];
            for (int i = 0; i < a.Length; i++) a[i] = r.ReadUInt32();
            return a;
        }

        public static double[] ReadDoubles(this BinaryReader r)
        {
            double[] a = new double[r.ReadInt32()];
            for (int i = 0; i < a.Length; i++) a[i] = r.ReadDouble();
            return a;
        }

        public static byte[] ReadByteArray(this BinaryReader r)
        {
            return r.ReadBytes(r.ReadInt32());
        }

        public static void WriteStr(this BinaryWriter w, string s)
        {
            w.Write(s ?? "");
        }
    }

    /// <summary>
    /// One TCP connection carrying frames.
    /// </summary>
    public class CSocket
    {
        public bool m_connected;
        readonly TcpClient m_client;
        readonly NetworkStream m_stream;
        readonly object m_sendLock = new object();

        public CSocket(TcpClient in_client)
        {
            m_client = in_client;
            m_client.NoDelay = true;
            m_stream = in_client.GetStream();
            m_connected = true;
        }

        /// <summary>
        /// Connects to "host:port", sends the channel's hello frame and waits up to in_timeout ms
        /// for the server's answer, which io_sessionId receives.
        /// </summary>
        public static TcpClient Open(string in_address, int in_channel, ref int io_sessionId, string in_name, int in_timeout)
        {
            int colon = in_address == null ? -1 : in_address.LastIndexOf(':');
            int port;
            if (colon <= 0 || !int.TryParse(in_address.Substring(colon + 1), out port))
                throw new ManagedException(MANAGED_ERROR_CLASS.CLASS_COMM, MANAGED_RETURN.SERVER_NOT_FOUND, "The server address must be HOST:PORT", in_address);
            TcpClient client = new TcpClient();
            try
            {
                client.Connect(in_address.Substring(0, colon), port);
            }
            catch (SocketException ex)
            {
                client.Close();
                throw new ManagedException(MANAGED_ERROR_CLASS.CLASS_COMM, MANAGED_RETURN.CONNECTION_FAILED, ex.Message, in_address);
            }
            MemoryStream hello = new MemoryStream();
            BinaryWriter w = new BinaryWriter(hello);
            w.Write(in_channel);
            w.Write(io_sessionId);
            w.WriteStr(in_name);
            CSocket socket = new CSocket(client);
            socket.Send(hello);
            socket.ReceiveTimeout = in_timeout;
            BinaryReader answer = socket.Receive();
            io_sessionId = null == answer ? -1 : answer.ReadInt32();
            if (-1 == io_sessionId)
            {
                client.Close();
                throw new ManagedException(MANAGED_ERROR_CLASS.CLASS_COMM, MANAGED_RETURN.CONNECTION_REJECTED, "The server refused the connection", in_address);
            }
            socket.ReceiveTimeout = 0;
            return client;
        }

        public void Send(MemoryStream in_body)
        {
            byte[] frame = new byte[4 + in_body.Length];
            BitConverter.GetBytes((int)in_body.Length).CopyTo(frame, 0);
            Array.Copy(in_body.GetBuffer(), 0, frame, 4, (int)in_body.Length);
            lock (m_sendLock)
            {
                try
                {
                    m_stream.Write(frame, 0, frame.Length);
                }
                catch (Exception ex)
                {
                    m_connected = false;
                    throw new ManagedException(MANAGED_ERROR_CLASS.CLASS_COMM, MANAGED_RETURN.CONNECTION_LOST, ex.Message);
                }
            }
        }

        /// <summary>
        /// The next frame's body, or null once the connection is closed.
        /// </summary>
        public BinaryReader Receive()
        {
            byte[] length = ReadFully(4);
            byte[] body = length == null ? null : ReadFully(BitConverter.ToInt32(length, 0));
            if (body == null)
            {
                m_connected = false;
                return null;
            }
            return new BinaryReader(new MemoryStream(body));
        }

        byte[] ReadFully(int in_count)
        {
            byte[] buffer = new byte[in_count];
            int read = 0;
            try
            {
                while (read < in_count)
                {
                    int n = m_stream.Read(buffer, read, in_count - read);
                    if (n <= 0)
                        return null;
                    read += n;
                }
            }
            catch (IOException)
            {
                return null;
            }
            catch (ObjectDisposedException)
            {
                return null;
            }
            return buffer;
        }

        public int ReceiveTimeout
        {
            set { m_client.ReceiveTimeout = value; }
        }

        public void Disconnect()
        {
            m_connected = false;
            m_client.Close();
        }
    }

    /// <summary>
    /// The callback channel.
    /// </summary>
    public class RPCSocket : CSocket
    {
        public RPCSocket(TcpClient in_client) : base(in_client)
        {
        }
    }

    /// <summary>
    /// The API channel: one call at a time, each waiting for its reply.
    /// </summary>
    public class RPCClientSocket : RPCSocket
    {
        public RPCClientSocket(TcpClient in_client) : base(in_client)
        {
        }

        public BinaryReader Call(RpcOp in_op, Action<BinaryWriter> in_args)
        {
            lock (this)
            {
                if (!m_connected)
                    throw new ManagedException(MANAGED_ERROR_CLASS.CLASS_COMM, MANAGED_RETURN.NOT_CONNECTED, "Not connected to a server");
                MemoryStream body = new MemoryStream();
                BinaryWriter w = new BinaryWriter(body);
                w.Write((int)in_op);
                if (in_args != null)
                    in_args(w);
                Send(body);
                BinaryReader r = Receive();
                if (r == null)
                    throw new ManagedException(MANAGED_ERROR_CLASS.CLASS_COMM, MANAGED_RETURN.CONNECTION_LOST, "The server closed the connection", in_op.ToString());
                int errClass = r.ReadInt32();
                int errCode = r.ReadInt32();
                if (errClass != 0 || errCode != 0)
                    throw new ManagedException(errClass, errCode, r.ReadString(), in_op.ToString(), 0);
                return r;
            }
        }
    }

    static class InternalAPIs
    {
        public static void DisconnectSocket(CSocket in_socket)
        {
            if (in_socket != null)
                in_socket.Disconnect();
        }

        public static void DeleteCSocket(CSocket in_socket)
        {
            DisconnectSocket(in_socket);
        }
    }
}
