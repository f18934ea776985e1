using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Database;
using Database.Elements;
using Database.IO;
using Database.Liaisons;
using Database.Liaisons.OpenGL;
using Database.Liaisons.OpenGL.Structures;
using DBCommon;
using Region = Database.Elements.Region;
using FrameElementsManaged;
using FrameFileManaged;
using GT;
using ProgressDial;
using Xunit;
using static Tests.FrameElementsManagedTests.GLCaptureTests;

namespace Tests.DatabaseLiaisonsTests
{
    /// <summary>
    /// Tests of FrameDB over an OpenGL capture built in the constructor, with one clear call and
    /// two draws. xUnit makes a new instance per test, so each test gets a fresh temporary file,
    /// and Dispose deletes it.
    /// </summary>
    public class FrameDBTests : IDisposable
    {
        const string Shader = "void main() { gl_FragColor = vec4(1.0); }";
        /// <summary>
        /// These are 2 × 2 texels at four bytes a pixel. Pixel (0,0) is opaque red and pixel (1,1)
        /// is 10, 20, 30 with alpha 128, as SavesATextureAsPNG checks.
        /// </summary>
        static readonly byte[] Texels = { 255, 0, 0, 255, 0, 255, 0, 255, 0, 0, 255, 255, 10, 20, 30, 128 };
        /// <summary>
        /// Three positions of three floats each, which gives the 12-byte vertex stride that
        /// LoadsTheGeometryOfADraw expects.
        /// </summary>
        static readonly float[] Vertices = { 0, 0, 0, 1, 0, 0, 0, 1, 0 };
        readonly string m_path = Path.GetTempFileName();

        public FrameDBTests()
        {
            using (var w = new BinaryWriter(File.Create(m_path)))
            {
                w.Write(Encoding.ASCII.GetBytes("GLFC"));
                U(w, 2, FrameFileInfo.GetFrameFileVersion(), 1 << 2, 40);
                Str(w, "GPU: test");
                Rec(w, 1, b => { U(b, 1, 0, 0, 0); Str(b, ""); Str(b, "glClear"); Str(b, ""); });
                Rec(w, 1, b => { U(b, 2, 1, 1, 1); Str(b, "GL_TRIANGLES"); Str(b, "glDrawArrays"); Str(b, "count = 3"); });
                Rec(w, 1, b => { U(b, 3, 1, 1, 1); Str(b, "GL_TRIANGLES"); Str(b, "glDrawElements"); Str(b, "count = 3"); });
                // The texels go under 10 and the two bytes 0, 200 under 11. The Medic test patches
                // the second into the first at offset 4.
                Rec(w, 2, b => { U(b, 10, 5); b.Write(Texels); });
                Rec(w, 2, b => { U(b, 11, 5); b.Write(new byte[] { 0, 200 }); });
                Rec(w, 2, b => { U(b, 12, 7); b.Write(Encoding.UTF8.GetBytes(Shader)); });
                Rec(w, 2, b => { U(b, 13, 3); foreach (float f in Vertices) b.Write(f); });
                // Index data 2, 1, 0. Only the glDrawElements draw (erg 3) names it in its state
                // below.
                Rec(w, 2, b => { U(b, 14, 4); foreach (ushort i in new ushort[] { 2, 1, 0 }) b.Write(i); });
                Rec(w, 4, b => U(b, 20, 1, 1, 10, 0x0DE1, 0, 2, 2, 0x1908, 0x1401));
                Rec(w, 4, b => U(b, 21, 1, 1, 11, 0x0DE1, 0, 2, 1, 0x1909, 0x1401));
                Rec(w, 5, b => U(b, 30, 2, 0x8B30, 1, 12));
                Rec(w, 6, b => U(b, 40, 3, uint.MaxValue));
                // Ergs 2 and 3 are the two draws. The glClear call gives no erg.
                foreach (uint erg in new uint[] { 2, 3 })
                {
                    Rec(w, 3, b =>
                    {
                        // Erg 2 samples texture 20 and erg 3 samples texture 21. Both name 40,
                        // which LoadsTheFinalRenderTarget expects as the final render target.
                        U(b, erg, 40, 1, erg == 2 ? 20u : 21u, 0, 0x0DE1, 1, 30, 1, 0, 3, 0x1406, 0, 12, 0, 13);
                        // Only erg 3 names index data 14; erg 2 passes 0.
                        U(b, erg == 3 ? 14u : 0, 2, 3, 2);
                        // Blend is on for erg 2 and off for erg 3. The source factor reads back as
                        // GL_SRC_ALPHA for erg 2 and GL_ONE for erg 3, so the two states must
                        // differ.
                        U(b, GL_STATE_KEY.GL_BLEND.value, 0, 2, 1, erg == 2 ? 1u : 0u);
                        U(b, GL_STATE_KEY.GL_BLEND_SRC_RGB.value, 0, 0, 1, erg == 2 ? 0x302u : 1u);
                    });
                }
            }
        }

        public void Dispose()
        {
            // The shared FrameDB is disposed only when Open ran. Some tests never create one, or
            // create one that is never opened.
            if (m_open)
                FrameDB.MrsCutie.Dispose();
            File.Delete(m_path);
        }

        bool m_open;

        // The host's part, as examples/FrameCapture does it.
        void Open(string path)
        {
            // Every test replaces the static instance, so nothing from an earlier test is reused.
            FrameDB.MrsCutie = new FrameDB();
            FrameDB.MrsCutie.SetTiming(new MemPerf());
            Form parent = new Form();
            parent.CreateControl();
            ManualResetEvent ready = new ManualResetEvent(false);
            FrameDB.MrsCutie.OpenCaptureFile_GL(path, () => ready.Set(), null, new ProgressDialog(parent));
            // This is set before waiting, so Dispose still closes the database if the wait below
            // fails.
            m_open = true;
            // Messages are pumped for at most 500 × 20 ms = 10 s while the file loads. WaitOne(0)
            // then fails the test if the ready callback never came.
            for (int i = 0; i < 500 && !ready.WaitOne(20); i++)
                Application.DoEvents();
            Assert.True(ready.WaitOne(0));
        }

        /// <summary>
        /// Turns a callback-style request into a blocking call that fails after 10 s. The result is
        /// stored before the event is set, so the caller sees it.
        /// </summary>
        static T Wait<T>(Action<Action<T>> ask)
        {
            T result = default(T);
            ManualResetEvent done = new ManualResetEvent(false);
            ask(value => { result = value; done.Set(); });
            Assert.True(done.WaitOne(10000));
            return result;
        }

        /// <summary>
        /// Finds the GL state block the erg refers to. First throws if no block has that id.
        /// </summary>
        static GLState StateOf(Erg erg)
        {
            ID id = erg.MyLiaison.GetStateBlockAssociation();
            return (GLState)FrameDB.MrsCutie.GetStateBlocks().First(block => block.Id == id).MyLiaison;
        }

        [Fact]
        public void OpensAGLCapture()
        {
            Open(m_path);
            Assert.True(FrameDB.MrsCutie.IsFileOpen);
            Assert.Equal(GRAPHICS_API.OPENGL, FrameDB.MrsCutie.GraphicsApi);
        }

        [Fact]
        public void ListsCallsDrawsAndRegions()
        {
            Open(m_path);
            var calls = Wait<List<Database.Elements.LogEntry>>(cb => FrameDB.MrsCutie.GetLogEntries(new LogEntriesCallback(cb)));
            // There are three log entries but only two ergs: the clear is listed as a call, not as
            // a draw.
            Assert.Equal(new[] { "glClear", "glDrawArrays", "glDrawElements" }, calls.Select(c => c.MyLiaison.GetCall(false)));
            Assert.Equal(new uint[] { 2, 3 }, FrameDB.MrsCutie.GetErgs().Select(e => e.Id.value));
            // Erg 3 draws three indices as GL_TRIANGLES, which is one primitive.
            Assert.Equal(1u, FrameDB.MrsCutie.GetErgs()[1].MyLiaison.GetPrimitiveCount());
            Region region = Wait<List<Region>>(cb => FrameDB.MrsCutie.GetRegions(new RegionsCallback(cb), REGION_TYPE.ALL)).Single();
            // One region spans both draws: ergs 2 to 3, two ergs.
            Assert.Equal(new object[] { 2u, 3u, 2 }, new object[] { region.ErgStart.value, region.ErgEnd.value, region.ErgCount });
        }

        [Fact]
        public void TheStateAtTwoDrawsDiffersAsWritten()
        {
            Open(m_path);
            GLBlend_State[] blend = FrameDB.MrsCutie.GetErgs().Select(e => StateOf(e).GetComponents().OfType<GLBlend_State>().Single()).ToArray();
            Assert.True(blend[0].BlendEnabled);
            Assert.False(blend[1].BlendEnabled);
            Assert.Equal("GL_SRC_ALPHA", blend[0].BlendFuncSrcRGB.ToString());
            Assert.Equal("GL_ONE", blend[1].BlendFuncSrcRGB.ToString());
        }

        [Fact]
        public void ReadsAShadersSource()
        {
            Open(m_path);
            ID shader = StateOf(FrameDB.MrsCutie.GetErgs()[0]).GetShaders().Single();
            ShaderLoader loader = Wait<ShaderLoader>(cb => LiaisonsBase.MisterOfficer.SudoLoadMeAShader(shader, 0, (l, stage) => cb(l)));
            Assert.Equal(Shader, loader.ShaderData.SourceCode);
        }

        [Fact]
        public void SavesATextureAsPNG()
        {
            Open(m_path);
            Erg erg = FrameDB.MrsCutie.GetErgs()[0];
            ID texture = StateOf(erg).GetTextureIds().Single();
            TextureLoader loader = Wait<TextureLoader>(cb => LiaisonsBase.MisterOfficer.SudoLoadMeATexture(erg.Id, texture, new TextureLoaderCallback(cb)));
            string png = m_path + ".png";
            // Going through a PNG file checks that the bitmap survives encoding with its alpha.
            loader.Surfaces[0][0].Bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            using (var bmp = new Bitmap(png))
            {
                // Color.FromArgb takes alpha first.
                Assert.Equal(Color.FromArgb(255, 255, 0, 0).ToArgb(), bmp.GetPixel(0, 0).ToArgb());
                Assert.Equal(Color.FromArgb(128, 10, 20, 30).ToArgb(), bmp.GetPixel(1, 1).ToArgb());
            }
            File.Delete(png);
        }

        [Fact]
        public void LoadsTheGeometryOfADraw()
        {
            Open(m_path);
            Erg erg = FrameDB.MrsCutie.GetErgs()[1];
            var info = new GeometryLoadingInfo { ergId = erg.Id, positionIndex = 0 };
            GeometryLoader loader = Wait<GeometryLoader>(cb => LiaisonsBase.MisterOfficer.SudoLoadMeGeometry(info, new GeometryLoaderCallback(cb)));
            // Nine four-byte floats read from the position offset must equal the written vertices.
            Assert.Equal(Vertices, Enumerable.Range(0, 9).Select(i => BitConverter.ToSingle(loader.VertexData, (int)loader.PositionOffset + 4 * i)));
            Assert.Equal(12u, loader.VertexStride);
            Assert.Equal(new[] { 2, 1, 0 }, loader.IndexData);
        }

        [Fact]
        public void AFileThatIsNotAGLCaptureIsRefused()
        {
            File.WriteAllText(m_path, "not a frame capture");
            FrameDB.MrsCutie = new FrameDB();
            var ex = Assert.Throws<ManagedException>(() => FrameDB.MrsCutie.OpenCaptureFile_GL(m_path, () => { }, null, null));
            // A file with a bad header is reported under FILE_NOT_FOUND with this message.
            Assert.Equal(MANAGED_RETURN.FILE_NOT_FOUND, ex.GetErrCodeType());
            Assert.StartsWith("Selected local file does not have a valid header", ex.GetMsg());
        }

        // A GL call that says the first call locks buffer 50 with data 11 at offset 4.
        class Locking : GLLogEntry
        {
            public Locking(FrameFile ff, ID id) : base(ff, id, 0) { }

            /// <summary>
            /// Every entry other than element id 1 returns false, so only one call reports a lock.
            /// </summary>
            public override bool IsBufferLockCall(out ID bufferId, out ID dataBlockId, out uint offset, out int size)
            {
                bufferId = 50;
                dataBlockId = 11;
                offset = 4;
                size = 2;
                return m_elementId == 1u;
            }
        }

        // GL data that patches with its whole bytes, as DX data does.
        class Patching : GLData
        {
            readonly StateBlockMgrGL m_sbm;

            public Patching(FrameFile ff, StateBlockMgrGL sbm, ID id) : base(ff, sbm, id) { m_sbm = sbm; }

            /// <summary>
            /// Returns a single piece at offset 0 that carries all the bytes of this element's
            /// data.
            /// </summary>
            public override List<PatchPiece> ConvertToPatches()
            {
                byte[] bytes;
                m_sbm.GetTextureImageData(m_elementId, out bytes);
                return new List<PatchPiece> { new PatchPiece(bytes, 0) };
            }
        }

        [Fact]
        public void MedicAppliesTheLocksLoggedBeforeTheDraw()
        {
            Open(m_path);
            var ff = new FrameFile(m_path);
            var sbm = new StateBlockMgrGL(m_path, ff);
            // Elements keep their liaison in a private field. Setting that field through
            // reflection swaps in the test liaisons.
            var liaison = typeof(Element).GetField("m_liaison", BindingFlags.NonPublic | BindingFlags.Instance);
            // The first log entry becomes a Locking entry with element id 1, so it is the one that
            // reports the lock.
            liaison.SetValue(Wait<List<Database.Elements.LogEntry>>(cb => FrameDB.MrsCutie.GetLogEntries(new LogEntriesCallback(cb)))[0], new Locking(ff, 1));
            foreach (ID id in new ID[] { 10, 11 })
                liaison.SetValue(FrameDB.MrsCutie.GetDataBlockByIdButNotNecessarilyTheContents(id), new Patching(ff, sbm, id));
            // The buffer comes back as data 10's texels with bytes 4 and 5 replaced by data 11's 0
            // and 200.
            byte[] patched = Wait<byte[]>(cb => new Medic(3, 10, 50, 0, -1, (m, buffer, p) => cb(buffer), null));
            byte[] expected = (byte[])Texels.Clone();
            expected[4] = 0;
            expected[5] = 200;
            Assert.Equal(expected, patched);
        }

        [Fact]
        public void TheRequestQueueCompletesInOrderAndResumesAPartialRequest()
        {
            var done = new List<uint>();
            var allDone = new ManualResetEvent(false);
            var manager = new GetRequestManager("test", null, null, r =>
            {
                // Each call fills one byte, id × 10 + offset, and reports done only when the
                // offset reaches the total size. So request 1, of size 3, needs three calls.
                r.Data[r.CurrentOffset] = (byte)(r.Id.value * 10 + r.CurrentOffset);
                return ++r.CurrentOffset == r.TotalSize;
            });
            // The list is locked because the callbacks add to it outside the test's own flow.
            manager.ProcessRequest(1, 3, (id, data) => { lock (done) done.AddRange(data.Select(b => (uint)b)); });
            manager.ProcessRequest(2, 1, (id, data) => { lock (done) done.AddRange(data.Select(b => (uint)b)); allDone.Set(); });
            Assert.True(allDone.WaitOne(5000));
            // The order 10, 11, 12, then 20 shows request 1 was resumed until complete before
            // request 2 ran.
            Assert.Equal(new uint[] { 10, 11, 12, 20 }, done);
            // Waits until the queue reports nothing pending before shutting it down.
            Assert.True(SpinWait.SpinUntil(() => !manager.IsRequestPending(), 5000));
            manager.Shutdown();
        }

        [Fact]
        public void TheRequestQueueGoesOnPastAnUnsupportedRequest()
        {
            var received = new ManualResetEvent(false);
            var manager = new GetRequestManager("test", null, null, r =>
            {
                // Request 1 throws UNSUPPORTED. The test passes only if request 2 is still served.
                if (r.Id.value == 1)
                    throw new ManagedException(MANAGED_ERROR_CLASS.IO, MANAGED_RETURN.UNSUPPORTED, "unsupported");
                return true;
            });
            manager.ProcessRequest(1, 1, (id, data) => { });
            manager.ProcessRequest(2, 1, (id, data) => received.Set());
            Assert.True(received.WaitOne(5000));
            manager.Shutdown();
        }

        [Fact]
        public void ACaptureOpensAgainAfterItIsClosed()
        {
            var manager = new LocalFileManager_GL();
            // Opens and closes the same file twice; the second open must succeed after Close.
            for (int i = 0; i < 2; i++)
            {
                var opened = new ManualResetEvent(false);
                manager.Open(null, m_path, (p, loaded, share) => opened.Set(), false, false);
                Assert.True(opened.WaitOne(5000));
                manager.Close(null);
            }
        }

        [Fact]
        public void LoadsTheFinalRenderTarget()
        {
            Open(m_path);
            FinalRenderTargetLoader loader = Wait<FinalRenderTargetLoader>(cb => LiaisonsBase.MisterOfficer.SudoLoadMeTheFinalRenderTarget(new FinalRenderTargetLoaderCallback(cb)));
            Assert.Equal(40u, loader.RenderTargetResource.Id.value);
        }
    }
}
