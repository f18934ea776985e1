using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Database;
using Database.Elements;
using Database.IO;
using Database.Playback;
using DBCommon;
using GT;
using ProgressDial;
using Xunit;
using static Tests.FrameElementsManagedTests.GLCaptureTests;

namespace Tests.DatabaseLiaisonsTests
{
    // The GLES device path: FrameDB on the player of the device stand-ins (stubs/native/PlaybackDeviceMgr.c).
    public class GlesDeviceTests : IDisposable
    {
        /// <summary>
        /// The name the tests look the device up by. An unknown name throws GLES_DEVICE_NOT_FOUND.
        /// </summary>
        const string Device = "Loopback GLES device";
        readonly string m_path = Path.GetTempFileName();

        public GlesDeviceTests()
        {
            WriteCapture(m_path);
            // The device folder is taken from this variable, which is process-wide. It is pointed
            // at the capture's folder before FrameDB is made.
            Environment.SetEnvironmentVariable("GLES_DEVICE_FOLDER", Path.GetDirectoryName(m_path));
            FrameDB.MrsCutie = new FrameDB();
            FrameDB.MrsCutie.SetTiming(new MemPerf());
        }

        public void Dispose()
        {
            FrameDB.MrsCutie.Dispose();
            File.Delete(m_path);
        }

        void ConnectAndOpen()
        {
            FrameDB.MrsCutie.ConnectToActiveDevice(Device);
            Form parent = new Form();
            parent.CreateControl();
            ManualResetEvent ready = new ManualResetEvent(false);
            FrameDB.MrsCutie.OpenCaptureFile_GL(m_path, () => ready.Set(), null, new ProgressDialog(parent));
            // At most 500 × 20 ms = 10 s of message pumping while the capture opens.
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

        /// <summary>
        /// Gives one array per metric, with one value per erg or region in the order asked.
        /// </summary>
        static double[][] Values(MetricValueSet mvs)
        {
            return mvs.ValueList.Select(v => v.Values.Select(x => x.value).ToArray()).ToArray();
        }

        [Fact]
        public void ListsTheDevice()
        {
            Assert.Equal(Device, FrameDB.MrsCutie.GetActivePlaybackDevices().Single().DeviceName);
        }

        [Fact]
        public void ConnectsAndOpensACaptureOnTheDevice()
        {
            ConnectAndOpen();
            Assert.True(FrameDB.MrsCutie.IsConnected);
            Assert.Equal(Device, FrameDB.MrsCutie.ServerAddress);
            Assert.Equal(new[] { "Primitive Count", "Draw Count" }, FrameDB.MrsCutie.MetricInfoAll.Select(m => m.Name));
            FrameDB.MrsCutie.Disconnect();
            Assert.False(FrameDB.MrsCutie.IsConnected);
        }

        [Fact]
        public void PlaysBackTheDrawsMetrics()
        {
            ConnectAndOpen();
            var mvs = Wait<MetricValueSet>(cb => FrameDB.MrsCutie.GetErgMetrics(new List<ID> { 2, 3 }, new List<ID> { 1, 2 }, new MetricCallback(cb), VERSION.ORIGINAL, true));
            // Ergs 2 and 3 have 2 and 1 primitives, and one draw each.
            Assert.Equal(new[] { new double[] { 2, 1 }, new double[] { 1, 1 } }, Values(mvs));
        }

        [Fact]
        public void PlaysBackARegionsMetrics()
        {
            ConnectAndOpen();
            List<ID> regions = Wait<List<ID>>(cb => FrameDB.MrsCutie.GetRegionIDList(new IDsCallback(cb), REGION_TYPE.ALL));
            var mvs = Wait<MetricValueSet>(cb => FrameDB.MrsCutie.GetRegionMetrics(regions, new List<ID> { 1, 2 }, new MetricCallback(cb), VERSION.ORIGINAL, true));
            // The single region sums its draws: 2 + 1 = 3 primitives and 1 + 1 = 2 draws.
            Assert.Equal(new[] { new double[] { 3 }, new double[] { 2 } }, Values(mvs));
        }

        [Fact]
        public void CapturesTheRenderTargetOfADraw()
        {
            ConnectAndOpen();
            // 16 bytes hold the 2 × 2 target at four bytes a pixel.
            DataBlock block = FrameDB.MrsCutie.CreateNewDataBlock(0, 16, false);
            var request = new RenderTargetRequest { Erg_IDs = new List<ID> { 3 }, RT_IDs = new List<ID> { 40 }, RT_View_IDs = new List<ID> { 40 }, DepthStencil_IDs = new List<ID> { 0 }, ErgRT_Flags = new List<bool> { true }, ScaledSizeX = 2, ScaledSizeY = 2 };
            var blocks = Wait<List<DataBlock>>(cb => FrameDB.MrsCutie.GetModifiedRenderTargets(request, new List<ID> { block.Id }, VERSION.ORIGINAL, new DataBlocksCallback(cb), b => { }));
            // Texture 20's resource is what the block is converted into a bitmap with.
            var texture = Wait<List<Database.Elements.Resource>>(cb => FrameDB.MrsCutie.GetResources(new List<ID> { 20 }, new ResourcesCallback(cb))).Single().MyLiaison;
            Bitmap bmp = blocks.Single().MyLiaison.ConvertToBitmap(texture, false, false).Bitmap;
            Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), bmp.GetPixel(0, 0).ToArgb());
            Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), bmp.GetPixel(1, 1).ToArgb());
        }

        [Fact]
        public void ReplacingAShaderReportsThePlayersError()
        {
            ConnectAndOpen();
            string error;
            // Fails when the player has no compiler. The player's message comes back through
            // error.
            Assert.False(FrameDB.MrsCutie.BuildShadersOnTargetAndReplaceForErgs(new List<ID> { 2 }, "void main() {}", 0x8B30, out error));
            Assert.StartsWith("No GLES shader compiler", error);
        }

        [Fact]
        public void AnUnknownDeviceIsNotFound()
        {
            var ex = Assert.Throws<ManagedException>(() => FrameDB.MrsCutie.ConnectToActiveDevice("no such device"));
            Assert.Equal(MANAGED_RETURN.GLES_DEVICE_NOT_FOUND, ex.GetErrCodeType());
        }
    }
}
