/*
 * Stand-in for the software update server. It serves, over HTTP on 127.0.0.1 only, the files of
 * one folder: the version files SoftwareUpdate reads (<latest_version major= minor= build=
 * location=>text</latest_version>) and the driver lists (<driver_info>...). The registry value
 * SoftwareUpdateUrl (under HKLM\SOFTWARE\GPA) points the programs at it, e.g.
 * http://127.0.0.1:8765/monitor.xml.
 * Usage: mono UpdateServer.exe PORT FOLDER   (runs until killed)
 */
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace UpdateServer
{
    public class Server
    {
        private readonly HttpListener m_listener = new HttpListener();
        private readonly string m_folder;

        public Server(int in_port, string in_folder)
        {
            m_folder = Path.GetFullPath(in_folder);
            m_listener.Prefixes.Add("http://127.0.0.1:" + in_port + "/");
        }

        public void Start()
        {
            m_listener.Start();
            Thread thread = new Thread(Serve) { IsBackground = true, Name = "UpdateServer" };
            thread.Start();
        }

        public void Stop()
        {
            m_listener.Close();
        }

        private void Serve()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = m_listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string name = Path.GetFileName(context.Request.Url.AbsolutePath);
                string path = Path.Combine(m_folder, name);
                HttpListenerResponse response = context.Response;
                if (name.Length != 0 && File.Exists(path))
                {
                    byte[] data = File.ReadAllBytes(path);
                    response.ContentType = "text/xml; charset=utf-8";
                    response.ContentLength64 = data.Length;
                    response.OutputStream.Write(data, 0, data.Length);
                }
                else
                {
                    response.StatusCode = 404;
                }
                response.Close();
            }
        }

        public static void Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: UpdateServer PORT FOLDER");
                Environment.Exit(2);
            }
            Server server = new Server(int.Parse(args[0]), args[1]);
            server.Start();
            Console.WriteLine("serving " + args[1] + " on http://127.0.0.1:" + args[0] + "/");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
