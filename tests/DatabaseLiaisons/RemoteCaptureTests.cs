/*
 * Runs a playback server on loopback over a fresh temporary cache folder for each test, writes
 * DirectX captures into that folder, opens them through FrameDB.MrsCutie as a remote capture and
 * checks what the database, loaders and devices report. Each test calls Open with a writer that
 * builds the capture file in the server's folder; Open connects, checks that the file is listed
 * remotely, then opens it with a copy into a local folder and pumps window messages until the
 * completion callback fires. Asynchronous queries go through Wait, which turns a callback into a
 * blocking return with a ten-second limit. xUnit builds a new instance for each test, so the
 * constructor and Dispose give every test its own server, folders and FrameDB.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Database;
using Database.Elements;
using Database.Liaisons;
using DBCommon;
using GT;
using ProgressDial;
using Xunit;
using DX10 = Database.Liaisons.DX10.DX10PayloadLoader;
using DX11 = Database.Liaisons.DX11.DX11PayloadLoader;

namespace Tests.DatabaseLiaisonsTests
{
    public class RemoteCaptureTests : IDisposable
    {
        /// <summary>
        /// Both folder names carry a new GUID in "N" form, so repeated or parallel runs never share
        /// a cache or a local copy.
        /// </summary>
        readonly string m_folder = Path.Combine(Path.GetTempPath(), "dx-cache-" + Guid.NewGuid().ToString("N"));
        readonly string m_local = Path.Combine(Path.GetTempPath(), "dx-local-" + Guid.NewGuid().ToString("N"));
        readonly PlaybackServer.Server m_server;

        public RemoteCaptureTests()
        {
            // Only the local folder is created here; the server's Start creates its own cache
            // folder, which Dispose relies on when it deletes it.
            Directory.CreateDirectory(m_local);
            // Port 0 lets the system choose a free port; Port reads the chosen one back from the
            // listener's endpoint once Start has run.
            m_server = new PlaybackServer.Server(0, m_folder);
            m_server.Start();
        }

        public void Dispose()
        {
            // FrameDB.MrsCutie is a static shared by every test, so it is disposed first; the
            // server's Stop then sends Shutdown to sessions with a callback connection and
            // disconnects every socket, and both folders are deleted recursively last.
            FrameDB.MrsCutie.Dispose();
            m_server.Stop();
            Directory.Delete(m_folder, true);
            Directory.Delete(m_local, true);
        }

        // The host's part, as examples/FrameCapture's remote mode does it.
        void Open(Action<string, GT_DEVICE_CONFIG> write)
        {
            // A new FrameDB replaces the static one on every Open, so no state carries over from
            // an earlier test.
            FrameDB.MrsCutie = new FrameDB();
            FrameDB.MrsCutie.SetTiming(new MemPerf());
            FrameDB.MrsCutie.Connect("127.0.0.1:" + m_server.Port, null, null);
            // The writer gets a path inside the server's cache folder and the device configuration
            // the connected server reports, and passes that configuration into the capture it
            // writes.
            write(Path.Combine(m_folder, "frame.gpa_frame"), FrameDB.MrsCutie.GetDeviceInfo());
            // The file was written straight to disk, so this checks that the server's file listing
            // sees it.
            Assert.Contains("frame.gpa_frame", FrameDB.MrsCutie.RemoteFileList());
            Form parent = new Form();
            // Reading Handle creates the window, giving the progress dialog a parent with a real
            // handle.
            Assert.NotEqual(IntPtr.Zero, parent.Handle);
            ManualResetEvent ready = new ManualResetEvent(false);
            FrameDB.MrsCutie.OpenCaptureFile("frame.gpa_frame", Path.Combine(m_local, "frame.gpa_frame"), false, () => ready.Set(), null, new ProgressDialog(parent));
            // Up to 500 waits of 20 ms, about ten seconds, with Application.DoEvents between them
            // so window messages keep being processed while the open runs.
            for (int i = 0; i < 500 && !ready.WaitOne(20); i++)
                Application.DoEvents();
            // WaitOne(0) only re-checks the event; it fails when all 500 rounds ran out before the
            // callback.
            Assert.True(ready.WaitOne(0));
        }

        /// <summary>
        /// Bridges a callback API to a return value: ask receives a callback that stores the value
        /// and sets the event, and the test fails if it has not fired within 10000 ms.
        /// </summary>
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
            // The local copy must match the server's file byte for byte.
            Assert.Equal(File.ReadAllBytes(Path.Combine(m_folder, "frame.gpa_frame")), File.ReadAllBytes(Path.Combine(m_local, "frame.gpa_frame")));
            var calls = Wait<List<Database.Elements.LogEntry>>(cb => FrameDB.MrsCutie.GetLogEntries(new LogEntriesCallback(cb)));
            // GetCall(true) gives each log entry's call name; the capture from WriteDX11 lists a
            // pixel-shader set and then one Draw.
            Assert.Equal(new[] { "ID3D11DEVICECONTEXT_PSSETSHADER", "Draw" }, calls.Select(c => c.MyLiaison.GetCall(true)));
            // Exactly one erg, the Draw, whose primitive count is 3.
            Assert.Equal(3u, FrameDB.MrsCutie.GetErgs().Single().MyLiaison.GetPrimitiveCount());
        }
    
        [Fact]
        public void DX11DrawStateTextureShaderAndBufferAreBrowsed()
        {
            Open(DXCaptureWriter.WriteDX11);
            Erg draw = FrameDB.MrsCutie.GetErgs().Single();
            ID stateBlockId = draw.MyLiaison.GetStateBlockAssociation();
            // The erg holds only the state block's ID, so the block is found among all state
            // blocks by that ID.
            Database.Liaisons.State state = FrameDB.MrsCutie.GetStateBlocks().Single(b => b.Id == stateBlockId).MyLiaison;
            Assert.NotEmpty(state.GetComponents());
            Assert.Equal(4u, state.GetPrimitiveTopology());

            TextureLoader texture = Wait<TextureLoader>(cb => LiaisonsBase.MisterOfficer.SudoLoadMeATexture(ID.Zero, state.GetTextureIds().Single(), new TextureLoaderCallback(cb)));
            Bitmap bitmap = texture.Surfaces[0][0].Bitmap;
            Assert.Equal(new Size(4, 4), bitmap.Size);
            // The DX9 tests expect the same pixel with red and blue swapped.
            Assert.Equal(Color.FromArgb(28, 16, 20, 24), bitmap.GetPixel(1, 0));

            ShaderLoader shader = Wait<ShaderLoader>(cb => LiaisonsBase.MisterOfficer.SudoLoadMeAShader(state.GetPixelShader(), 4, (loader, stage) => cb(loader)));
            Assert.Equal("float4 main() : SV_Target { return 1; }", shader.ShaderData.SourceCode);
            // The profile name is expected in BinaryCode, as in the text that
            // ShaderBytecode.Compile keeps as bytecode: profile, entry point, then the source.
            Assert.Contains("ps_5_0", shader.ShaderData.BinaryCode);

            // The cast to the shared DX_Common.State gives access to the vertex buffer IDs; the
            // first slot is read.
            ID bufferId = ((Database.Liaisons.DX_Common.State)state).GetVertexBufferIDs()[0];
            var buffer = Wait<List<Database.Elements.Resource>>(cb => FrameDB.MrsCutie.GetResources(new List<ID> { bufferId }, new ResourcesCallback(cb))).Single();
            var data = Wait<List<DataBlock>>(cb => FrameDB.MrsCutie.GetDataBlocks(buffer.MyLiaison.GetDataDependencies(), new DataBlocksCallback(cb))).Single();
            // Resource, then its data dependencies, then the payload bytes; the float at byte
            // offset 12, the fourth float, must be 1.
            Assert.Equal(1f, BitConverter.ToSingle(((Database.Liaisons.DX11.DX11PayloadLoader.GenData)((Database.Liaisons.DX11.Data)data.MyLiaison).GetPayloadData()).Data, 12));
        }

        // A Draw of 3 vertices, with an empty DX11 state block or none.
        static void AddDX11Draw(DXCaptureWriter w, bool withState)
        {
            // Every public uint[] field of the state block gets a 300-entry array and BlendFactor
            // four floats before the block is encoded.
            DX11.StateBlockD3D11 state = new DX11.StateBlockD3D11();
            foreach (var field in typeof(DX11.StateBlockD3D11).GetFields().Where(f => f.FieldType == typeof(uint[])))
                field.SetValue(state, new uint[300]);
            state.BlendFactor = new float[4];
            // Without a state block, StateblockId is 0.
            uint block = withState ? w.Add(ENTRY_TYPE.STATE_BLOCK, (ushort)DX11.STATEBLOCK_TYPE.STATEBLOCK_DX11, DX11.EncodeStateBlock(DX11.STATEBLOCK_TYPE.STATEBLOCK_DX11, state)) : 0;
            w.Add(ENTRY_TYPE.API_CALL, (ushort)DX11.API_TYPE.API_IGPA_DX11_DRAW, DX11.EncodeApiLog(DX11.API_TYPE.API_ID3D11DEVICECONTEXT_DRAW, new DX11.ID3D11DEVICECONTEXT_DRAW { StateblockId = block, VertexCount = 3 }));
        }

        [Fact]
        public void DX11BufferViewIsCreatedWithItsElementCount()
        {
            uint view = 0;
            Open((path, device) =>
            {
                DXCaptureWriter w = new DXCaptureWriter("DX11", 6, device);
                // A 32-byte buffer with BindFlags 8 and an R32_FLOAT shader resource view over it,
                // FirstElement 2 and NumElements 6.
                uint data = w.Add(ENTRY_TYPE.DATA_RESOURCE, (ushort)DX11.DATA_TYPE.DATA_GENDATA, DX11.EncodeData(DX11.DATA_TYPE.DATA_GENDATA, new DX11.GenData { DataSize = 32, Data = new byte[32] }));
                uint buffer = w.Add(ENTRY_TYPE.RESOURCE, (ushort)DX11.RESINFO_TYPE.RESINFO_ID3D11BUFFER, DX11.EncodeResource(DX11.RESINFO_TYPE.RESINFO_ID3D11BUFFER, new DX11.ID3D11BufferRsc { DataID = data,
                    Desc = new DX11.D3D11_BUFFER_DESC { ByteWidth = 32, BindFlags = 8 } }));
                view = w.Add(ENTRY_TYPE.RESOURCE, (ushort)DX11.RESINFO_TYPE.RESINFO_ID3D11SHADERRESOURCEVIEW, DX11.EncodeResource(DX11.RESINFO_TYPE.RESINFO_ID3D11SHADERRESOURCEVIEW, new DX11.ID3D11ShaderResourceViewRsc { ResourceID = buffer,
                    ViewDesc = new DX11.D3D11_SHADER_RESOURCE_VIEW_DESC { Format = DX11.DXGI_FORMAT.DXGI_FORMAT_R32_FLOAT, ViewDimension = DX11.D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_BUFFER, Buffer = new DX11.D3D11_BUFFER_SRV { FirstElement = 2, NumElements = 6 } } }));
                AddDX11Draw(w, true);
                w.Save(path);
            });

            TextureLoader loader = Wait<TextureLoader>(cb => LiaisonsBase.MisterOfficer.SudoLoadMeATexture(ID.Zero, view, new TextureLoaderCallback(cb)));
            // The device is built with IntPtr.Zero as its handle; the view is bound to pixel stage
            // slot 0 and read back from the immediate context.
            ThreeD.ThreeDDevice device = new ThreeD.ThreeDDevice(new ThreeD.RenderingOptions(), IntPtr.Zero);
            loader.CreateTexture(device).BindToPipeline(ThreeD.PipelineStage.Pixel, 0);
            // The bound view must report 6 elements, the NumElements of the view description.
            Assert.Equal(6, device.Device.ImmediateContext.PixelShader.GetShaderResources(0, 1)[0].Description.ElementCount);
        }

        [Fact]
        public void DX11FinalRenderTargetOfAStateWithoutRenderTargetsIsNone()
        {
            Open(DXCaptureWriter.WriteDX11);
            // The WriteDX11 capture binds no render target, so the loader comes back without a
            // resource.
            FinalRenderTargetLoader loader = Wait<FinalRenderTargetLoader>(cb => LiaisonsBase.MisterOfficer.SudoLoadMeTheFinalRenderTarget(new FinalRenderTargetLoaderCallback(cb)));
            Assert.Null(loader.RenderTargetResource);
        }

        [Fact]
        public void DX11DrawWithoutStateKeepsTheDepthStencilBoundBeforeIt()
        {
            uint view = 0;
            Open((path, device) =>
            {
                DXCaptureWriter w = new DXCaptureWriter("DX11", 6, device);
                // Entry order: depth-stencil view, a Draw with a state block, an
                // OMSetRenderTargets with no render target views and that depth-stencil view, then
                // a Draw with no state block.
                view = w.Add(ENTRY_TYPE.RESOURCE, (ushort)DX11.RESINFO_TYPE.RESINFO_ID3D11DEPTHSTENCILVIEW, DX11.EncodeResource(DX11.RESINFO_TYPE.RESINFO_ID3D11DEPTHSTENCILVIEW, new DX11.ID3D11DepthStencilViewRsc {
                    ViewDesc = new DX11.D3D11_DEPTH_STENCIL_VIEW_DESC { Format = DX11.DXGI_FORMAT.DXGI_FORMAT_D24_UNORM_S8_UINT, ViewDimension = DX11.D3D11_DSV_DIMENSION.D3D11_DSV_DIMENSION_TEXTURE2D, Texture2D = new DX11.D3D11_TEX2D_DSV() } }));
                AddDX11Draw(w, true);
                w.Add(ENTRY_TYPE.API_CALL, (ushort)DX11.API_TYPE.API_ID3D11DEVICECONTEXT_OMSETRENDERTARGETS, DX11.EncodeApiLog(DX11.API_TYPE.API_ID3D11DEVICECONTEXT_OMSETRENDERTARGETS,
                    new DX11.ID3D11DEVICECONTEXT_OMSETRENDERTARGETS { ppRenderTargetViews = new uint[0], pDepthStencilView = view }));
                AddDX11Draw(w, false);
                w.Save(path);
            });

            // The last erg is the Draw without a state block; it must still report the
            // depth-stencil view set by the call just before it.
            Roustabout roustabout = LiaisonsBase.MisterOfficer.SudoRoustMe(new List<ID> { FrameDB.MrsCutie.GetErgs().Last().Id });
            Assert.Equal(view, roustabout.DepthStencilBufferID.value);
            // The view's format, D24_UNORM_S8_UINT, has a stencil part, so stencilling must be
            // reported as supported.
            Assert.True(roustabout.StencillingSupported);
        }

        [Fact]
        public void DX9CaptureIsOpenedAndItsDrawStateTextureShaderAndBufferBrowsed()
        {
            Open(DXCaptureWriter.WriteDX9);
            Erg draw = FrameDB.MrsCutie.GetErgs().Single();
            Assert.Equal(new[] { "DrawPrimitive" }, Wait<List<Database.Elements.LogEntry>>(cb => FrameDB.MrsCutie.GetLogEntries(new LogEntriesCallback(cb))).Select(c => c.MyLiaison.GetCall(true)));
            // A single triangle-list DrawPrimitive gives one primitive.
            Assert.Equal(1u, draw.MyLiaison.GetPrimitiveCount());
            ID stateBlockId = draw.MyLiaison.GetStateBlockAssociation();
            // Unlike the DX11 test, the state is cast right away, since its vertex buffer IDs are
            // read later.
            var state = (Database.Liaisons.DX_Common.State)FrameDB.MrsCutie.GetStateBlocks().Single(b => b.Id == stateBlockId).MyLiaison;
            Assert.NotEmpty(state.GetComponents());

            TextureLoader texture = Wait<TextureLoader>(cb => LiaisonsBase.MisterOfficer.SudoLoadMeATexture(ID.Zero, state.GetTextureIds().Single(), new TextureLoaderCallback(cb)));
            Assert.Equal(Color.FromArgb(28, 24, 20, 16), texture.Surfaces[0][0].Bitmap.GetPixel(1, 0));

            ShaderLoader shader = Wait<ShaderLoader>(cb => LiaisonsBase.MisterOfficer.SudoLoadMeAShader(state.GetPixelShader(), 1, (loader, stage) => cb(loader)));
            Assert.Equal("float4 main() : COLOR { return 1; }", shader.ShaderData.SourceCode);
            Assert.Contains("ps_3_0", shader.ShaderData.BinaryCode);

            var buffer = Wait<List<Database.Elements.Resource>>(cb => FrameDB.MrsCutie.GetResources(new List<ID> { state.GetVertexBufferIDs()[0] }, new ResourcesCallback(cb))).Single();
            var data = Wait<List<DataBlock>>(cb => FrameDB.MrsCutie.GetDataBlocks(buffer.MyLiaison.GetDataDependencies(), new DataBlocksCallback(cb))).Single();
            Assert.Equal(1f, BitConverter.ToSingle(((DX9PayloadLoader.BlobData)((Database.Liaisons.DX9.Data)data.MyLiaison).GetPayloadData()).Data, 12));
        }

        [Fact]
        public void DX9TextureWithASurfaceWithoutDataKeepsEachSurfaceInItsSlot()
        {
            uint texture = 0;
            Open((path, device) =>
            {
                DXCaptureWriter w = new DXCaptureWriter("DX9", 13, device);
                // 64 bytes whose byte i is i*4, enough for a 4x4 A8R8G8B8 surface.
                uint data = w.Add(ENTRY_TYPE.DATA_RESOURCE, (ushort)DX9PayloadLoader.DATA_TYPE.DATA_IDIRECT3DSURFACE9, DX9PayloadLoader.EncodeData(DX9PayloadLoader.DATA_TYPE.DATA_IDIRECT3DSURFACE9,
                    new DX9PayloadLoader.IDirect3DSurface9Data { DataSize = 64, Data = Enumerable.Range(0, 64).Select(i => (byte)(i * 4)).ToArray() }));
                // Two surface resources: the first has DataID 0, no data, and the second points at
                // the 64 bytes.
                uint[] surfaces = new uint[] { 0, data }.Select(id => w.Add(ENTRY_TYPE.RESOURCE, (ushort)DX9PayloadLoader.RESINFO_TYPE.RESINFO_IDIRECT3DSURFACE9, DX9PayloadLoader.EncodeResource(DX9PayloadLoader.RESINFO_TYPE.RESINFO_IDIRECT3DSURFACE9,
                    new DX9PayloadLoader.IDirect3DSurface9Rsc { DataID = id, Description = new DX9PayloadLoader.D3DSURFACE_DESC { Format = DX9PayloadLoader.D3DFORMAT.D3DFMT_A8R8G8B8, Width = 4, Height = 4 } }))).ToArray();
                uint list = w.Add(ENTRY_TYPE.DATA_RESOURCE, (ushort)DX9PayloadLoader.DATA_TYPE.DATA_IDIRECT3DTEXTURE9, DX9PayloadLoader.EncodeData(DX9PayloadLoader.DATA_TYPE.DATA_IDIRECT3DTEXTURE9, new DX9PayloadLoader.IDirect3DTexture9Data { SurfIDs = surfaces }));
                texture = w.Add(ENTRY_TYPE.RESOURCE, (ushort)DX9PayloadLoader.RESINFO_TYPE.RESINFO_IDIRECT3DTEXTURE9, DX9PayloadLoader.EncodeResource(DX9PayloadLoader.RESINFO_TYPE.RESINFO_IDIRECT3DTEXTURE9, new DX9PayloadLoader.IDirect3DTexture9Rsc { DataID = list }));
                // A 4x4 viewport with MaxZ 1 and an empty material.
                uint block = w.Add(ENTRY_TYPE.STATE_BLOCK, (ushort)DX9PayloadLoader.STATEBLOCK_TYPE.STATEBLOCK_DX9, DX9PayloadLoader.EncodeStateBlock(DX9PayloadLoader.STATEBLOCK_TYPE.STATEBLOCK_DX9,
                    new DX9PayloadLoader.StateBlockD3D9 { Viewport = new DX9PayloadLoader.D3DVIEWPORT9 { Width = 4, Height = 4, MaxZ = 1 }, Material = new DX9PayloadLoader.D3DMATERIAL9() }));
                w.Add(ENTRY_TYPE.API_CALL, (ushort)DX9PayloadLoader.API_TYPE.API_IGPA_DRAWPRIM, DX9PayloadLoader.EncodeApiLog(DX9PayloadLoader.API_TYPE.API_IGPA_DRAWPRIM,
                    new DX9PayloadLoader.IDIRECT3DDEVICE9_DRAWPRIMITIVE { StateblockId = block, PrimitiveType = DX9PayloadLoader.D3DPRIMITIVETYPE.D3DPT_TRIANGLELIST, PrimitiveCount = 1 }));
                w.Save(path);
            });

            TextureLoader loader = Wait<TextureLoader>(cb => LiaisonsBase.MisterOfficer.SudoLoadMeATexture(ID.Zero, texture, new TextureLoaderCallback(cb)));
            // The surface with data must stay in slot 1 rather than move into slot 0. Pixel (1, 0)
            // starts at byte 4, holding 16, 20, 24, 28; read as blue, green, red, alpha this gives
            // ARGB (28, 24, 20, 16).
            Assert.Equal(Color.FromArgb(28, 24, 20, 16), loader.Surfaces[0][1].Bitmap.GetPixel(1, 0));
        }
        [Fact]
        public void DX10BufferViewHasTheViewsElementCount()
        {
            uint view = 0;
            Open((path, device) =>
            {
                // The DX10 capture has one buffer view and a Draw of 3 vertices, with no state
                // block.
                DXCaptureWriter w = new DXCaptureWriter("DX10", 10, device);
                uint data = w.Add(ENTRY_TYPE.DATA_RESOURCE, (ushort)DX10.DATA_TYPE.DATA_GENDATA, DX10.EncodeData(DX10.DATA_TYPE.DATA_GENDATA, new DX10.GenData { DataSize = 16, Data = new byte[16] }));
                // A 16-byte buffer with BindFlags 8, viewed as R32_UINT from element 1 with
                // NumElements 3.
                uint buffer = w.Add(ENTRY_TYPE.RESOURCE, (ushort)DX10.RESINFO_TYPE.RESINFO_ID3D10BUFFER, DX10.EncodeResource(DX10.RESINFO_TYPE.RESINFO_ID3D10BUFFER, new DX10.ID3D10BufferRsc { DataID = data,
                    Desc = new DX10.D3D10_BUFFER_DESC { ByteWidth = 16, BindFlags = 8 } }));
                view = w.Add(ENTRY_TYPE.RESOURCE, (ushort)DX10.RESINFO_TYPE.RESINFO_ID3D10SHADERRESOURCEVIEW, DX10.EncodeResource(DX10.RESINFO_TYPE.RESINFO_ID3D10SHADERRESOURCEVIEW, new DX10.ID3D10ShaderResourceViewRsc { ResourceID = buffer,
                    ViewDesc = new DX10.D3D10_SHADER_RESOURCE_VIEW_DESC { Format = DX10.DXGI_FORMAT.DXGI_FORMAT_R32_UINT, ViewDimension = DX10.D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_BUFFER, Buffer = new DX10.D3D10_BUFFER_SRV { FirstElement = 1, NumElements = 3 } } }));
                w.Add(ENTRY_TYPE.API_CALL, (ushort)DX10.API_TYPE.API_ID3D10DEVICE_DRAW, DX10.EncodeApiLog(DX10.API_TYPE.API_ID3D10DEVICE_DRAW, new DX10.ID3D10DEVICE_DRAW { VertexCount = 3 }));
                w.Save(path);
            });

            TextureLoader loader = Wait<TextureLoader>(cb => LiaisonsBase.MisterOfficer.SudoLoadMeATexture(ID.Zero, view, new TextureLoaderCallback(cb)));
            ThreeD.ThreeDDevice device = new ThreeD.ThreeDDevice(new ThreeD.RenderingOptions(), IntPtr.Zero);
            loader.CreateTexture(device).BindToPipeline(ThreeD.PipelineStage.Pixel, 0);
            // The bound view must report 3 elements, the NumElements of the view description.
            Assert.Equal(3, device.Device.ImmediateContext.PixelShader.GetShaderResources(0, 1)[0].Description.ElementCount);
        }
    }
}
