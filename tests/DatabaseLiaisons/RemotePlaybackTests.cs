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
using Database.Liaisons;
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
        /// <summary>
        /// Each test instance gets its own server folder and local folder, so a file left by one
        /// test is never seen by another.
        /// </summary>
        readonly string m_folder = Path.Combine(Path.GetTempPath(), "pb-cache-" + Guid.NewGuid().ToString("N"));
        readonly string m_local = Path.Combine(Path.GetTempPath(), "pb-local-" + Guid.NewGuid().ToString("N"));
        readonly PlaybackServer.Server m_server;

        public RemotePlaybackTests()
        {
            Directory.CreateDirectory(m_local);
            // Port 0 is passed here. Connections use m_server.Port, so no fixed port number
            // appears in the tests.
            m_server = new PlaybackServer.Server(0, m_folder);
            m_server.Start();
        }

        public void Dispose()
        {
            // Every test puts a new FrameDB in the static MrsCutie. It is disposed here, before
            // the server stops and before the folders it used are deleted.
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
            // The capture is written into the server folder after connecting and before
            // RemoteFileList, so that listing can include it.
            DXCaptureWriter.WriteDX11(Path.Combine(m_folder, "frame.gpa_frame"), FrameDB.MrsCutie.GetDeviceInfo());
            FrameDB.MrsCutie.RemoteFileList();
            Form parent = new Form();
            // Reading Handle creates the window, so ProgressDialog gets a parent that already has
            // a handle.
            Assert.NotEqual(IntPtr.Zero, parent.Handle);
            ManualResetEvent ready = new ManualResetEvent(false);
            FrameDB.MrsCutie.OpenCaptureFile("frame.gpa_frame", Path.Combine(m_local, "frame.gpa_frame"), false, () => ready.Set(), () => { }, new ProgressDialog(parent));
            // Windows messages are pumped while waiting, for up to 500 waits of 20 ms (about 10
            // s).
            for (int i = 0; i < 500 && !ready.WaitOne(20); i++)
                Application.DoEvents();
            // This fails if the loop ran out of time rather than the ready callback firing.
            Assert.True(ready.WaitOne(0));
            return FrameDB.MrsCutie.GetErgs().Single();
        }

        /// <summary>
        /// Polls up to 500 times, 20 ms apart (about 10 s), then asserts once more so a timeout
        /// fails the test.
        /// </summary>
        static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 500 && !condition(); i++)
                Thread.Sleep(20);
            Assert.True(condition());
        }

        /// <summary>
        /// Reads size bytes from offset 0 of the entry on the server. Callers pass the local
        /// buffer's length so the two compare byte for byte.
        /// </summary>
        static byte[] ServerData(ID id, int size)
        {
            byte[] data = new byte[size];
            RPCClientSession.Instance.PlaybackAPI.GetEntryData(id, 0, ref data);
            return data;
        }

        [Fact]
        public void AnEntryChangedAndRevertedMakesAndDropsAModifiedVersionOnTheServer()
        {
            Open();
            StateBlock block = FrameDB.MrsCutie.GetStateBlocks().Single();
            byte[] original = block.Liaison.ToBuffer();
            FrameDB.MrsCutie.RegisterOnRevertHandler((s, e) => { });

            block.MyLiaison.SetShaderAtPipelineStage(ID.Zero, 4);
            byte[] changed = block.Liaison.ToBuffer();
            Assert.NotEqual(original, changed);
            // The server copy is updated asynchronously, so it is polled rather than read once.
            WaitFor(() => ServerData(block.Id, original.Length).SequenceEqual(changed));

            FrameDB.MrsCutie.RevertAllModifications();
            WaitFor(() => ServerData(block.Id, original.Length).SequenceEqual(original));
        }

        [Fact]
        public void AnExperimentIsPushedAndItsMetricValuesArriveOnTheCallbackThread()
        {
            Erg draw = Open();
            StateBlock block = FrameDB.MrsCutie.GetStateBlocks().Single();
            List<string> names = FrameDB.MrsCutie.MetricInfoAll.Select(m => m.Name).ToList();
            // The comparison is ordered, and the value indexes below rely on this order.
            Assert.Equal(new[] { "entry_size", "erg_id", "version" }, names);

            // Modification and push happen between BeginExperiments and EndExperiments.
            FrameDB.MrsCutie.BeginExperiments();
            block.MyLiaison.SetShaderAtPipelineStage(ID.Zero, 4);
            ElementResult pushed = FrameDB.MrsCutie.PushExperiment(new List<ID> { block.Id });
            WaitFor(() => pushed.Done);
            Assert.Equal(block.Liaison.ToBuffer(), ServerData(block.Id, block.Liaison.ToBuffer().Length));

            MetricValueSet values = null;
            int callbackThread = 0;
            var received = new ManualResetEvent(false);
            FrameDB.MrsCutie.GetErgMetrics(new List<ID> { draw.Id }, FrameDB.MrsCutie.MetricInfoAll.Select(m => m.Id).ToList(), mvs =>
            {
                values = mvs;
                callbackThread = Thread.CurrentThread.ManagedThreadId;
                received.Set();
            }, VERSION.ORIGINAL, true);
            Assert.True(received.WaitOne(10000));
            FrameDB.MrsCutie.EndExperiments();
            // The metric callback must not run on the test thread.
            Assert.NotEqual(Thread.CurrentThread.ManagedThreadId, callbackThread);
            Assert.True(values.ValueList[0].Values[0].value > 0);
            // After entry_size come erg_id (the draw's id) and version (0 for VERSION.ORIGINAL).
            Assert.Equal(new double[] { draw.Id, 0 }, values.ValueList.Skip(1).Select(v => v.Values[0].value));
        }

        [Fact]
        public void PixelHistoryAndShaderProfileRequestsAreAnswered()
        {
            Erg draw = Open();
            var ergs = new List<ID> { draw.Id };
            ID texture = FrameDB.MrsCutie.GetStateBlocks().Single().MyLiaison.GetTextureIds().Single();
            List<uint> counts = null;
            List<byte> colors = null;
            PixelHistoryResult history = FrameDB.MrsCutie.GetPixelHistory(ergs, texture, VERSION.ORIGINAL, 1, 2, (e, c, n, r) => { colors = c; counts = n; });
            WaitFor(() => history.Done);
            Assert.Equal(new uint[] { 1 }, counts);
            Assert.Equal(4, colors.Count);

            Assert.True(FrameDB.MrsCutie.CheckShaderProfileSupport());
            ShaderProfile profile = null;
            uint progress = 0;
            // Integer percentage, so progress reaches 100 only when done equals total. For
            // example, 3 of 4 gives 75.
            FrameDB.MrsCutie.GetShaderProfile(draw.Id, ergs, VERSION.ORIGINAL, ShaderStage.PS, p => profile = p, (done, total) => progress = done * 100 / total);
            WaitFor(() => profile != null);
            Assert.Equal(100u, progress);
            Assert.True(profile.ILLineTimingInfo[0].numSamples > 0);
        }

        /// <summary>
        /// The port is released on Stop, so nothing listens on it, although another process could
        /// take it before Connect.
        /// </summary>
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
