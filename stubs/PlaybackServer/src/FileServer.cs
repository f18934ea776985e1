/*
 * Stand-in for the target machine's file server, on 127.0.0.1 only, speaking the protocol of
 * GT/src/FileTransferProtocol/FileClientAPI.cs. It really lists, reads, writes, seeks and deletes files and
 * folders under its root folder. Previews come from a renderer and are not rebuilt: the reply has no image.
 * Started by PlaybackServer.exe when a third argument gives its port.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using FileClientAPI;

namespace PlaybackServer
{
    public class FileServer
    {
        readonly TcpListener m_listener;
        readonly string m_root;

        public FileServer(int in_port, string in_root)
        {
            m_root = Path.GetFullPath(in_root);
            m_listener = new TcpListener(IPAddress.Loopback, in_port);
        }

        public int Port
        {
            get { return ((IPEndPoint)m_listener.LocalEndpoint).Port; }
        }

        public void Start()
        {
            Directory.CreateDirectory(m_root);
            m_listener.Start();
            new Thread(Accept) { IsBackground = true, Name = "FileServer" }.Start();
        }

        public void Stop()
        {
            m_listener.Stop();
        }

        void Accept()
        {
            while (true)
            {
                Socket s;
                try
                {
                    s = m_listener.AcceptSocket();
                }
                catch (Exception)
                {
                    return;
                }
                new Thread(() => Serve(s)) { IsBackground = true }.Start();
            }
        }

        void Serve(Socket s)
        {
            FileStream file = null;
            try
            {
                FileServer_Request header = new FileServer_Request();
                header.ReadBuff(ref s);
                new FileServer_Request((int)RESPONSE_CODES.RESPONSE_CODE_OK, header.m_RequestID, false).SendBuff(ref s);
                while (true)
                {
                    FileServer_Request r = new FileServer_Request();
                    r.ReadBuff(ref s);
                    FileServer_Request reply = new FileServer_Request((int)RESPONSE_CODES.RESPONSE_CODE_OK, r.m_RequestID, false);
                    try
                    {
                        Handle(r, reply, ref file);
                    }
                    catch (Exception ex)
                    {
                        reply = new FileServer_Request((int)RESPONSE_CODES.RESPONSE_CODE_ERROR, r.m_RequestID, false);
                        FileServer_Request.Push(ref reply, ex.Message);
                    }
                    reply.SendBuff(ref s);
                }
            }
            catch (Exception)
            {
                s.Close();
                if (file != null)
                    file.Close();
            }
        }

        string Local(ref FileServer_Request r)
        {
            string path = "";
            FileServer_Request.Get(ref r, ref path);
            string[] parts = path.Replace('\\', '/').Split('/').Where(p => p != "" && p != "." && !p.EndsWith(":")).ToArray();
            if (parts.Contains(".."))
                throw new Exception("Path outside the server's folder: " + path);
            return Path.Combine(m_root, string.Join("/", parts));
        }

        void Handle(FileServer_Request r, FileServer_Request reply, ref FileStream file)
        {
            switch ((FILE_MONITOR_RQ_CODES)r.m_RequestCode)
            {
                case FILE_MONITOR_RQ_CODES.FILE_MONITOR_RQ_GET_DIR_ITEMS:
                case FILE_MONITOR_RQ_CODES.FILE_MONITOR_RQ_GET_FOLDER_SUBITEMS:
                    DirectoryInfo folder = new DirectoryInfo(Local(ref r));
                    FileSystemInfo[] items = r.m_RequestCode == (int)FILE_MONITOR_RQ_CODES.FILE_MONITOR_RQ_GET_DIR_ITEMS
                        ? folder.GetFileSystemInfos() : folder.GetFiles();
                    FileServer_Request.Push(ref reply, items.Length);
                    foreach (FileSystemInfo item in items)
                    {
                        FileServer_Request.Push(ref reply, (uint)item.Attributes);
                        FileServer_Request.Push(ref reply, item is FileInfo ? ((FileInfo)item).Length : 0L);
                        FileServer_Request.Push(ref reply, item.CreationTime.ToFileTime());
                        FileServer_Request.Push(ref reply, item.Name);
                    }
                    break;
                case FILE_MONITOR_RQ_CODES.FILE_MONITOR_RQ_OPEN_FILE_TO_READ:
                    Close(ref file);
                    file = new FileStream(Local(ref r), FileMode.Open, FileAccess.Read);
                    FileServer_Request.Push(ref reply, file.Length);
                    break;
                case FILE_MONITOR_RQ_CODES.FILE_MONITOR_RQ_OPEN_FILE_TO_WRITE:
                    Close(ref file);
                    string path = Local(ref r);
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    file = new FileStream(path, FileMode.Create, FileAccess.Write);
                    break;
                case FILE_MONITOR_RQ_CODES.FILE_MONITOR_RQ_READ_BINARY_FROM_FILE:
                    int count = 0;
                    FileServer_Request.Get(ref r, ref count);
                    byte[] data = new byte[count];
                    int read = 0, n;
                    while (read < count && (n = Open(file).Read(data, read, count - read)) > 0)
                        read += n;
                    reply.AddData(data.Take(read).ToArray());
                    break;
                case FILE_MONITOR_RQ_CODES.FILE_MONITOR_RQ_WRITE_BINARY_TO_FILE:
                    Open(file).Write(r.GetData(), 0, r.GetData().Length);
                    break;
                case FILE_MONITOR_RQ_CODES.FILE_MONITOR_RQ_SEEK_READ_FILE:
                    long position = 0;
                    FileServer_Request.Get(ref r, ref position);
                    Open(file).Seek(position, SeekOrigin.Begin);
                    break;
                case FILE_MONITOR_RQ_CODES.FILE_MONITOR_RQ_CLOSE_FILE:
                    Close(ref file);
                    break;
                case FILE_MONITOR_RQ_CODES.FILE_MONITOR_RQ_DELETE_FILE:
                    string victim = Local(ref r);
                    if (!File.Exists(victim))
                        throw new Exception("No such file: " + Path.GetFileName(victim));
                    File.Delete(victim);
                    break;
                case FILE_MONITOR_RQ_CODES.FILE_MONITOR_RQ_DELETE_FOLDER:
                    Directory.Delete(Local(ref r), true);
                    break;
                case FILE_MONITOR_RQ_CODES.FILE_MONITOR_RQ_GET_FRAME_PREVIEW:
                case FILE_MONITOR_RQ_CODES.FILE_MONITOR_RQ_GET_TRACE_PREVIEW:
                case FILE_MONITOR_RQ_CODES.FILE_MONITOR_RQ_GET_TRACE_FOLDER_PREVIEW:
                    Local(ref r);
                    break;
                default:
                    throw new Exception("Unknown request " + r.m_RequestCode);
            }
        }

        static FileStream Open(FileStream in_file)
        {
            if (in_file == null)
                throw new Exception("No file is open");
            return in_file;
        }

        static void Close(ref FileStream io_file)
        {
            if (io_file != null)
                io_file.Close();
            io_file = null;
        }
    }
}
