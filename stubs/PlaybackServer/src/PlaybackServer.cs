/*
 * Stand-in for the playback server of the target machine, on 127.0.0.1 only. It speaks the RPC wire format of
 * GT/src/rpc_stub/RPCTransport.cs (API, callback and keep-alive connections on one port).
 * - Core services describe this machine (processors, memory, OS, the first display device under /sys/class/drm).
 * - The file cache is real: the files of the folder given on the command line are listed, created, read and
 *   written in chunks, and deleted.
 * - A capture in the cache is really opened (FILE_INFO header, the 24-byte entry index at offset_to_index) and
 *   its entries and entry data are served; data versions are kept in memory as the client creates, writes and
 *   deletes them.
 * - Playback itself is a renderer on a GPU and is not rebuilt: metrics, render targets, pixel history and shader
 *   profiles are plain answers of the right shape, computed from the request and the capture's entries.
 * With a third argument, the file-server stand-in (FileServer.cs) serves the same folder on that port.
 * Usage: mono PlaybackServer.exe PORT FOLDER [FILE_SERVER_PORT]   (runs until killed)
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using GT;
using rpc_stub;

namespace PlaybackServer
{
    public class Server
    {
        readonly TcpListener m_listener;
        readonly string m_folder;
        readonly Dictionary<int, Session> m_sessions = new Dictionary<int, Session>();
        readonly List<CSocket> m_sockets = new List<CSocket>();
        int m_nextSessionId = 1;

        public Server(int in_port, string in_folder)
        {
            m_folder = Path.GetFullPath(in_folder);
            m_listener = new TcpListener(IPAddress.Loopback, in_port);
        }

        public int Port
        {
            get { return ((IPEndPoint)m_listener.LocalEndpoint).Port; }
        }

        public string Folder
        {
            get { return m_folder; }
        }

        public static int Main(string[] args)
        {
            if (args.Length != 2 && args.Length != 3)
            {
                Console.Error.WriteLine("Usage: PlaybackServer.exe PORT FOLDER [FILE_SERVER_PORT]");
                return 2;
            }
            Server server = new Server(int.Parse(args[0]), args[1]);
            server.Start();
            Console.WriteLine("Playback server on 127.0.0.1:" + server.Port + ", cache " + server.Folder);
            if (args.Length == 3)
            {
                FileServer files = new FileServer(int.Parse(args[2]), args[1]);
                files.Start();
                Console.WriteLine("File server on 127.0.0.1:" + files.Port);
            }
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        public void Start()
        {
            Directory.CreateDirectory(m_folder);
            m_listener.Start();
            Thread thread = new Thread(Accept) { IsBackground = true, Name = "PlaybackServer" };
            thread.Start();
        }

        /// <summary>
        /// Tells every client that the server shuts down, then closes all connections.
        /// </summary>
        public void Stop()
        {
            m_listener.Stop();
            lock (m_sessions)
            {
                foreach (Session session in m_sessions.Values)
                {
                    if (session.Callback != null)
                        session.SendCallback(RpcCallback.Shutdown, 0, w => { });
                }
                foreach (CSocket socket in m_sockets)
                    socket.Disconnect();
            }
        }

        void Accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = m_listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        void Serve(TcpClient in_client)
        {
            CSocket socket = new CSocket(in_client);
            lock (m_sessions)
                m_sockets.Add(socket);
            BinaryReader hello = socket.Receive();
            if (hello == null)
                return;
            int channel = hello.ReadInt32();
            int sessionId = hello.ReadInt32();
            Session session;
            lock (m_sessions)
            {
                if (channel == 0)
                {
                    sessionId = m_nextSessionId++;
                    m_sessions[sessionId] = new Session(m_folder);
                }
                if (!m_sessions.TryGetValue(sessionId, out session))
                {
                    socket.Send(Body(w => w.Write(-1)));
                    socket.Disconnect();
                    return;
                }
                if (channel == 1)
                    session.Callback = socket;
            }
            socket.Send(Body(w => w.Write(sessionId)));
            if (channel == 0)
            {
                ServeApi(socket, session);
                lock (m_sessions)
                    m_sessions.Remove(sessionId);
                session.Close();
            }
            else
            {
                BinaryReader r;
                while ((r = socket.Receive()) != null)
                {
                    if (channel == 2)
                        socket.Send(new MemoryStream());
                }
            }
        }

        void ServeApi(CSocket in_socket, Session in_session)
        {
            BinaryReader r;
            while ((r = in_socket.Receive()) != null)
            {
                RpcOp op = (RpcOp)r.ReadInt32();
                List<Action> callbacks = new List<Action>();
                MemoryStream reply;
                try
                {
                    reply = Body(w => { w.Write(0); w.Write(0); in_session.Handle(op, r, w, callbacks); });
                }
                catch (Exception ex)
                {
                    ManagedException me = ex as ManagedException ?? new ManagedException(ex);
                    int errClass = me.GetErrClass() == 0 && me.GetErrCode() == 0 ? (int)MANAGED_ERROR_CLASS.CLASS_SERVER : me.GetErrClass();
                    reply = Body(w => { w.Write(errClass); w.Write(me.GetErrCode()); w.WriteStr(me.GetMsg()); });
                    callbacks.Clear();
                }
                try
                {
                    in_socket.Send(reply);
                    foreach (Action callback in callbacks)
                        callback();
                }
                catch (ManagedException)
                {
                    return;
                }
            }
        }

        internal static MemoryStream Body(Action<BinaryWriter> in_write)
        {
            MemoryStream body = new MemoryStream();
            in_write(new BinaryWriter(body));
            return body;
        }
    }
}
