using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Database;
using Database.Elements;
using Database.Playback;
using DBCommon;
using GT;
using ProgressDial;
using rpc_stub;
using Xunit;

namespace Tests.DatabaseLiaisonsTests
{
    public class RemotePlaybackTests : IDisposable
    {
        readonly string m_folder = Path.Combine(Path.GetTempPath(), "pb-cache-" + Guid.NewGuid().ToString("N"));
        readonly string m_local = Path.Combine(Path.GetTempPath(), "pb-local-" + Guid.NewGuid().ToString("N"));
        readonly PlaybackServer.Server m_server;

        public RemotePlaybackTests()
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
        Erg Open()
        {
            FrameDB.MrsCutie = new FrameDB();
            FrameDB.MrsCutie.SetTiming(new MemPerf());
            FrameDB.MrsCutie.Connect("127.0.0.1:" + m_server.Port, null, null);
            DXCaptureWriter.WriteDX11(Path.Combine(m_folder, "frame.gpa_frame"), FrameDB.MrsCutie.GetDeviceInfo());
            FrameDB.MrsCutie.RemoteFileList();
            Form parent = new Form();
            Assert.NotEqual(IntPtr.Zero, parent.Handle);
            ManualResetEvent ready = new ManualResetEvent(false);
            FrameDB.MrsCutie.OpenCaptureFile("frame.gpa_frame", Path.Combine(m_local, "frame.gpa_frame"), false, () => ready.Set(), () => { }, new ProgressDialog(parent));
            for (int i = 0; i < 500 && !ready.WaitOne(20); i++)
                Application.DoEvents();
            Assert.True(ready.WaitOne(0));
            return FrameDB.MrsCutie.GetErgs().Single();
        }

        static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 500 && !condition(); i++)
                Thread.Sleep(20);
            Assert.True(condition());
        }

        static byte[] ServerData(ID id, int size)
        {
            byte[] data = new byte[size];
            RPCClientSession.Instance.PlaybackAPI.GetEntryData(id, 0, ref data);
            return data;
        }

        [Fact]
        public void AnEntryChangedAndRevertedMakesAndDropsAModifiedVersionOnTheServer()
        {
            Erg draw = Open();
            StateBlock block = FrameDB.MrsCutie.GetStateBlocks().Single();
            byte[] original = block.Liaison.ToBuffer();
            var reverted = new ManualResetEvent(false);
            FrameDB.MrsCutie.RegisterOnRevertHandler((s, e) => reverted.Set());

            block.MyLiaison.SetShaderAtPipelineStage(ID.Zero, 4);
            byte[] changed = block.Liaison.ToBuffer();
            Assert.NotEqual(original, changed);
            WaitFor(() => ServerData(block.Id, original.Length).SequenceEqual(changed));

            FrameDB.MrsCutie.RevertAllModifications();
            Assert.True(reverted.WaitOne(0));
            WaitFor(() => ServerData(block.Id, original.Length).SequenceEqual(original));
        }

        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void AServerThatIsNotRunningGivesTheConnectionError()
        {
            FrameDB.MrsCutie = new FrameDB();
            var ex = Assert.Throws<ManagedException>(() => FrameDB.MrsCutie.Connect("127.0.0.1:" + FreePort(), null, null));
            Assert.Equal(MANAGED_RETURN.CONNECTION_FAILED, ex.GetErrCodeType());
            Assert.False(FrameDB.MrsCutie.IsConnected);
        }
    }
}
