using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Database;
using Database.Elements;
using DBCommon;
using GT;
using ProgressDial;
using Xunit;

namespace Tests.DatabaseLiaisonsTests
{
    public class RemoteCaptureTests : IDisposable
    {
        readonly string m_folder = Path.Combine(Path.GetTempPath(), "dx-cache-" + Guid.NewGuid().ToString("N"));
        readonly string m_local = Path.Combine(Path.GetTempPath(), "dx-local-" + Guid.NewGuid().ToString("N"));
        readonly PlaybackServer.Server m_server;

        public RemoteCaptureTests()
        {
            Directory.CreateDirectory(m_local);
            m_server = new PlaybackServer.Server(0, m_folder);
            m_server.Start();
        }

        public void Dispose()
        {
            FrameDB.MrsCutie.Dispose();
            m_server.Stop();
            Directory.Delete(m_folder, true);
            Directory.Delete(m_local, true);
        }

        // The host's part, as examples/FrameCapture's remote mode does it.
        void Open(Action<string, GT_DEVICE_CONFIG> write)
        {
            FrameDB.MrsCutie = new FrameDB();
            FrameDB.MrsCutie.SetTiming(new MemPerf());
            FrameDB.MrsCutie.Connect("127.0.0.1:" + m_server.Port, null, null);
            write(Path.Combine(m_folder, "frame.gpa_frame"), FrameDB.MrsCutie.GetDeviceInfo());
            Assert.Contains("frame.gpa_frame", FrameDB.MrsCutie.RemoteFileList());
            Form parent = new Form();
            Assert.NotEqual(IntPtr.Zero, parent.Handle);
            ManualResetEvent ready = new ManualResetEvent(false);
            FrameDB.MrsCutie.OpenCaptureFile("frame.gpa_frame", Path.Combine(m_local, "frame.gpa_frame"), false, () => ready.Set(), null, new ProgressDialog(parent));
            for (int i = 0; i < 500 && !ready.WaitOne(20); i++)
                Application.DoEvents();
            Assert.True(ready.WaitOne(0));
        }

        static T Wait<T>(Action<Action<T>> ask)
        {
            T result = default(T);
            ManualResetEvent done = new ManualResetEvent(false);
            ask(value => { result = value; done.Set(); });
            Assert.True(done.WaitOne(10000));
            return result;
        }

        [Fact]
        public void DX11CaptureIsCopiedIntoTheLocalCacheAndItsCallsListed()
        {
            Open(DXCaptureWriter.WriteDX11);
            Assert.Equal(File.ReadAllBytes(Path.Combine(m_folder, "frame.gpa_frame")), File.ReadAllBytes(Path.Combine(m_local, "frame.gpa_frame")));
            var calls = Wait<List<Database.Elements.LogEntry>>(cb => FrameDB.MrsCutie.GetLogEntries(new LogEntriesCallback(cb)));
            Assert.Equal(new[] { "ID3D11DEVICECONTEXT_PSSETSHADER", "Draw" }, calls.Select(c => c.MyLiaison.GetCall(true)));
            Assert.Equal(3u, FrameDB.MrsCutie.GetErgs().Single().MyLiaison.GetPrimitiveCount());
        }
    }
}
