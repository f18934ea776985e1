using System;
using System.Collections.Generic;
using System.Linq;
using Database.Liaisons.DX_Common;
using Xunit;
using DX10 = Database.Liaisons.DX10.DX10PayloadLoader;
using DX11 = Database.Liaisons.DX11.DX11PayloadLoader;
using DXGI = Database.Liaisons.DXGI.DXGIPayloadLoader;

namespace Tests.DatabaseLiaisonsTests
{
    /// <summary>
    /// Each record is encoded and then loaded back by the same loader. The chosen fields, including
    /// nested structs and arrays, must survive.
    /// </summary>
    public class PayloadLoaderTests
    {
        /// <summary>
        /// Fills every uint[] field with 1 to 300, so slot i reads back as i + 1. It also sets
        /// BlendFactor to 0.25, 0.5, 0.75, 1.
        /// </summary>
        static T Slots<T>() where T : new()
        {
            T o = new T();
            foreach (var f in typeof(T).GetFields().Where(f => f.FieldType == typeof(uint[])))
                f.SetValue(o, Enumerable.Range(0, 300).Select(i => (uint)(i + 1)).ToArray());
            typeof(T).GetField("BlendFactor").SetValue(o, new float[] { 0.25f, 0.5f, 0.75f, 1f });
            return o;
        }

        [Fact]
        public void ApiLogRecordsRoundTrip()
        {
            var compile = new DX10.EXPORT_D3D10COMPILESHADER { ParentId = 7, Return = 1, SrcDataLen = 16, bpSrcDataPtr = true, pSrcData = new ulong[] { 11, 12 },
                pFileName = "shader.fx", bpDefinesPtr = true, pDefines = new DX10.D3D_SHADER_MACRO { Name = 3, Definition = 4 }, pInclude = 5, pFunctionName = "main", pProfile = "vs_4_0", Flags = 9, ppShader = 10 };
            var c = (DX10.EXPORT_D3D10COMPILESHADER)DX10.LoadApiLog(DX10.API_TYPE.API_EXPORT_D3D10COMPILESHADER, DX10.EncodeApiLog(DX10.API_TYPE.API_EXPORT_D3D10COMPILESHADER, compile));
            // The strings and flags read back, and 4ul shows that the define's Definition loads as
            // a ulong.
            Assert.Equal(new object[] { "shader.fx", "main", "vs_4_0", 9u, 10u, 4ul }, new object[] { c.pFileName, c.pFunctionName, c.pProfile, c.Flags, c.ppShader, c.pDefines.Definition });
            // pSrcData is written because bpSrcDataPtr is set, and both values must match.
            Assert.Equal(compile.pSrcData, c.pSrcData);

            var dsv = new DX11.ID3D11DEVICE_CREATEDEPTHSTENCILVIEW { ParentId = 1, ObjectId = 2, pResource = 3, bpDescPtr = true, ppDepthStencilView = 4, pDesc = new DX11.D3D11_DEPTH_STENCIL_VIEW_DESC {
                Format = DX11.DXGI_FORMAT.DXGI_FORMAT_D24_UNORM_S8_UINT, ViewDimension = DX11.D3D11_DSV_DIMENSION.D3D11_DSV_DIMENSION_TEXTURE2DARRAY,
                Texture2DArray = new DX11.D3D11_TEX2D_ARRAY_DSV { MipSlice = 1, FirstArraySlice = 2, ArraySize = 6 } } };
            var d = (DX11.ID3D11DEVICE_CREATEDEPTHSTENCILVIEW)DX11.LoadApiLog(DX11.API_TYPE.API_ID3D11DEVICE_CREATEDEPTHSTENCILVIEW, DX11.EncodeApiLog(DX11.API_TYPE.API_ID3D11DEVICE_CREATEDEPTHSTENCILVIEW, dsv));
            // FirstArraySlice 2 and ArraySize 6 come back from the nested Texture2DArray
            // description.
            Assert.Equal(new object[] { DX11.DXGI_FORMAT.DXGI_FORMAT_D24_UNORM_S8_UINT, 2u, 6u, 4u }, new object[] { d.pDesc.Format, d.pDesc.Texture2DArray.FirstArraySlice, d.pDesc.Texture2DArray.ArraySize, d.ppDepthStencilView });

            var samplers = new DX11.ID3D11DEVICECONTEXT_CSSETSAMPLERS { ParentId = 1, ObjectId = 2, StartSlot = 3, NumSamplers = 3, bppSamplersPtr = true, ppSamplers = new uint[] { 21, 22, 23 } };
            var s = (DX11.ID3D11DEVICECONTEXT_CSSETSAMPLERS)DX11.LoadApiLog(DX11.API_TYPE.API_ID3D11DEVICECONTEXT_CSSETSAMPLERS, DX11.EncodeApiLog(DX11.API_TYPE.API_ID3D11DEVICECONTEXT_CSSETSAMPLERS, samplers));
            // All three samplers come back, matching NumSamplers = 3.
            Assert.Equal(samplers.ppSamplers, s.ppSamplers);

            var open = new DX11.ID3D11DEVICE1_OPENSHAREDRESOURCEBYNAME { ParentId = 1, ObjectId = 2, lpName = "Shared", dwDesiredAccess = 0x80000000, ppResource = 5,
                returnedInterface = new DX11.GUID { Data1 = 1, Data2 = 2, Data3 = 3, Data4 = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 } } };
            var o = (DX11.ID3D11DEVICE1_OPENSHAREDRESOURCEBYNAME)DX11.LoadApiLog(DX11.API_TYPE.API_ID3D11DEVICE1_OPENSHAREDRESOURCEBYNAME, DX11.EncodeApiLog(DX11.API_TYPE.API_ID3D11DEVICE1_OPENSHAREDRESOURCEBYNAME, open));
            Assert.Equal(new object[] { "Shared", 0x80000000u, 5u }, new object[] { o.lpName, o.dwDesiredAccess, o.ppResource });
            // All eight GUID bytes in Data4 survive.
            Assert.Equal(open.returnedInterface.Data4, o.returnedInterface.Data4);

            var priv = new DXGI.IDXGIOUTPUT_SETPRIVATEDATA { ParentId = 1, ObjectId = 2, Return = 3, DataSize = 4, bpDataPtr = true, pData = 5,
                Name = new DXGI.GUID { Data1 = 9, Data2 = 8, Data3 = 7, Data4 = new byte[] { 8, 7, 6, 5, 4, 3, 2, 1 } } };
            var p = (DXGI.IDXGIOUTPUT_SETPRIVATEDATA)DXGI.LoadApiLog(DXGI.API_TYPE.API_IDXGIOUTPUT_SETPRIVATEDATA, DXGI.EncodeApiLog(DXGI.API_TYPE.API_IDXGIOUTPUT_SETPRIVATEDATA, priv));
            Assert.Equal(new object[] { 9u, 4u, 5u }, new object[] { p.Name.Data1, p.DataSize, p.pData });
        }

        [Fact]
        public void ResourcesRoundTrip()
        {
            var buffer = new DX10.ID3D10BufferRsc { Pointer = 0x123456789, ParentID = 2, DataID = 3,
                Desc = new DX10.D3D10_BUFFER_DESC { ByteWidth = 256, Usage = DX10.D3D10_USAGE.D3D10_USAGE_DYNAMIC, BindFlags = 1, CPUAccessFlags = 0x10000 } };
            var b = (DX10.ID3D10BufferRsc)DX10.LoadResource(DX10.RESINFO_TYPE.RESINFO_ID3D10BUFFER, DX10.EncodeResource(DX10.RESINFO_TYPE.RESINFO_ID3D10BUFFER, buffer));
            // The pointer is above 32 bits, so a field cut to 32 bits would fail here.
            Assert.Equal(new object[] { 0x123456789ul, 256u, DX10.D3D10_USAGE.D3D10_USAGE_DYNAMIC, 0x10000u, 3u }, new object[] { b.Pointer, b.Desc.ByteWidth, b.Desc.Usage, b.Desc.CPUAccessFlags, b.DataID });

            var rtv = new DX11.ID3D11RenderTargetViewRsc { Pointer = 1, ParentID = 2, ResourceID = 3, ViewDesc = new DX11.D3D11_RENDER_TARGET_VIEW_DESC {
                Format = DX11.DXGI_FORMAT.DXGI_FORMAT_R8G8B8A8_UNORM, ViewDimension = DX11.D3D11_RTV_DIMENSION.D3D11_RTV_DIMENSION_TEXTURE2DARRAY,
                Texture2DArray = new DX11.D3D11_TEX2D_ARRAY_RTV { MipSlice = 2, FirstArraySlice = 1, ArraySize = 4 } } };
            var r = (DX11.ID3D11RenderTargetViewRsc)DX11.LoadResource(DX11.RESINFO_TYPE.RESINFO_ID3D11RENDERTARGETVIEW, DX11.EncodeResource(DX11.RESINFO_TYPE.RESINFO_ID3D11RENDERTARGETVIEW, rtv));
            Assert.Equal(new object[] { 3u, DX11.DXGI_FORMAT.DXGI_FORMAT_R8G8B8A8_UNORM, 2u, 4u }, new object[] { r.ResourceID, r.ViewDesc.Format, r.ViewDesc.Texture2DArray.MipSlice, r.ViewDesc.Texture2DArray.ArraySize });

            var chain = new DXGI.IDXGISwapChainRsc { Pointer = 1, ParentID = 2, Desc = new DXGI.DXGI_SWAP_CHAIN_DESC { BufferCount = 2, OutputWindow = 0x1000, Windowed = 1,
                SwapEffect = DXGI.DXGI_SWAP_EFFECT.DXGI_SWAP_EFFECT_SEQUENTIAL, SampleDesc = new DXGI.DXGI_SAMPLE_DESC { Count = 4 },
                BufferDesc = new DXGI.DXGI_MODE_DESC { Width = 1280, Height = 720, RefreshRate = new DXGI.DXGI_RATIONAL { Numerator = 60, Denominator = 1 }, Format = DXGI.DXGI_FORMAT.DXGI_FORMAT_R8G8B8A8_UNORM } } };
            var c = (DXGI.IDXGISwapChainRsc)DXGI.LoadResource(DXGI.RESINFO_TYPE.RESINFO_IDXGISWAPCHAIN, DXGI.EncodeResource(DXGI.RESINFO_TYPE.RESINFO_IDXGISWAPCHAIN, chain));
            Assert.Equal(new object[] { 720u, 60u, 4u, 0x1000ul, DXGI.DXGI_SWAP_EFFECT.DXGI_SWAP_EFFECT_SEQUENTIAL },
                new object[] { c.Desc.BufferDesc.Height, c.Desc.BufferDesc.RefreshRate.Numerator, c.Desc.SampleDesc.Count, c.Desc.OutputWindow, c.Desc.SwapEffect });
        }

        [Fact]
        public void DataBlocksRoundTrip()
        {
            var so = new DX10.StreamOutputDeclData10 { NumElems = 2, OutputStreamStride = 32, SODeclaration = new[] {
                new DX10.D3D10_SO_DECLARATION_ENTRY { SemanticName = 1, SemanticIndex = 0, StartComponent = 0, ComponentCount = 4, OutputSlot = 0 },
                new DX10.D3D10_SO_DECLARATION_ENTRY { SemanticName = 2, SemanticIndex = 1, StartComponent = 1, ComponentCount = 3, OutputSlot = 1 } } };
            var s = (DX10.StreamOutputDeclData10)DX10.LoadData(DX10.DATA_TYPE.DATA_STREAMOUTPUTDECL10, DX10.EncodeData(DX10.DATA_TYPE.DATA_STREAMOUTPUTDECL10, so));
            // Checks the second declaration entry, so both entries of NumElems = 2 must be
            // written.
            Assert.Equal(new object[] { 2ul, (byte)3, (byte)1, 32u }, new object[] { s.SODeclaration[1].SemanticName, s.SODeclaration[1].ComponentCount, s.SODeclaration[1].OutputSlot, s.OutputStreamStride });

            var vp = new DX11.ViewPortData11 { NumElems = 2, ViewPorts = new[] {
                new DX11.D3D11_VIEWPORT { Width = 640, Height = 480, MaxDepth = 1 }, new DX11.D3D11_VIEWPORT { TopLeftX = 640, Width = 320, Height = 240, MinDepth = 0.5f, MaxDepth = 1 } } };
            var v = (DX11.ViewPortData11)DX11.LoadData(DX11.DATA_TYPE.DATA_VIEWPORT11, DX11.EncodeData(DX11.DATA_TYPE.DATA_VIEWPORT11, vp));
            // The same holds for the second viewport, including its fractional MinDepth.
            Assert.Equal(new[] { 640f, 320f, 240f, 0.5f }, new[] { v.ViewPorts[1].TopLeftX, v.ViewPorts[1].Width, v.ViewPorts[1].Height, v.ViewPorts[1].MinDepth });

            // NameSize and DefSize equal the array lengths, and each array ends in a zero byte.
            var defs = new DX11.ShaderDefinesData11 { NameSize = 4, DefSize = 2, Name = new byte[] { 0x46, 0x4F, 0x4F, 0 }, Define = new byte[] { 0x31, 0 } };
            var f = (DX11.ShaderDefinesData11)DX11.LoadData(DX11.DATA_TYPE.DATA_SHADERDEF11, DX11.EncodeData(DX11.DATA_TYPE.DATA_SHADERDEF11, defs));
            Assert.Equal(defs.Name.Concat(defs.Define), f.Name.Concat(f.Define));
        }

        [Fact]
        public void StencilOfArraySliceShowsThatSlice()
        {
            var desc = new DX10.D3D10_TEXTURE2D_DESC { Width = 2, Height = 2, MipLevels = 1, ArraySize = 3, Format = DX10.DXGI_FORMAT.DXGI_FORMAT_D32_FLOAT_S8X24_UINT };
            // 3 slices × 4 texels × 8 bytes. The stencil sits at byte 4 of each texel.
            byte[] data = new byte[3 * 4 * 8];
            for (int p = 0; p < 12; p++)
                data[p * 8 + 4] = (byte)(50 * (p / 4 + 1));
            var type = typeof(DX10).Assembly.GetType("Database.Liaisons.DX10.DX10SurfaceBitmap");
            // Created by name through reflection, with the arguments 1u and 0u after the data.
            var surface = (Database.Liaisons.SurfaceBitmap)Activator.CreateInstance(type, desc, data, 1u, 0u);
            surface.ConvertAsStencil();
            // 100 occurs only in slice 1, so this shows slice 1 was read.
            Assert.Equal(100, surface.Bitmap.GetPixel(1, 1).R);
        }

        [Fact]
        public void StateBlocksRoundTrip()
        {
            var dx10 = Slots<DX10.StateBlockD3D10>();
            dx10.RasterizerStateID = 41;
            dx10.PredicateValue = 1;
            var a = (DX10.StateBlockD3D10)DX10.LoadStateBlock(DX10.STATEBLOCK_TYPE.STATEBLOCK_DX10, DX10.EncodeStateBlock(DX10.STATEBLOCK_TYPE.STATEBLOCK_DX10, dx10));
            // From Slots, slot index 2 reads 3 and BlendFactor[1] reads 0.5.
            Assert.Equal(new object[] { 41u, 1u, 3u, 0.5f }, new object[] { a.RasterizerStateID, a.PredicateValue, a.PixelShaderResourceIDs[2], a.BlendFactor[1] });

            var dx11 = Slots<DX11.StateBlockD3D11>();
            dx11.ComputeShaderID = 77;
            dx11.ProcessingOptionsFlags = 5;
            var b = (DX11.StateBlockD3D11)DX11.LoadStateBlock(DX11.STATEBLOCK_TYPE.STATEBLOCK_DX11, DX11.EncodeStateBlock(DX11.STATEBLOCK_TYPE.STATEBLOCK_DX11, dx11));
            // Index 7 reads 8 and BlendFactor[2] reads 0.75.
            Assert.Equal(new object[] { 77u, 5u, 8u, 0.75f }, new object[] { b.ComputeShaderID, b.ProcessingOptionsFlags, b.ComputeShaderUnorderedAccessViewIDs[7], b.BlendFactor[2] });
        }

        [Fact]
        public void PixelConverterReadsRGBAIntegersHalfZeroAndSnormMaximum()
        {
            // UINT channels come out as the raw integers.
            Assert.Equal(new float[] { 1, 2, 3, 4 }, new PixelConverterDX(DXGI.DXGI_FORMAT.DXGI_FORMAT_R8G8B8A8_UINT).Convert(new List<byte> { 1, 2, 3, 4 }, 1)[0].channels);
            // Half-float zero bits give 0.
            Assert.Equal(0f, new PixelConverterDX(DXGI.DXGI_FORMAT.DXGI_FORMAT_R16_FLOAT).Convert(new List<byte> { 0, 0 }, 1)[0].channels[0]);
            // SNORM 127 is the top of the range: 127 / 127 = 1.
            Assert.Equal(1f, new PixelConverterDX(DXGI.DXGI_FORMAT.DXGI_FORMAT_R8G8B8A8_SNORM).Convert(new List<byte> { 127, 0, 0, 0 }, 1)[0].channels[0]);
        }
    }
}
