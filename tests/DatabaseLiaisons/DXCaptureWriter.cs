/*
 * Builds small Direct3D capture files for tests. A DXCaptureWriter keeps the encoded entry bytes
 * and their index entries in memory: each Add appends one payload, gives it the next id and
 * records its file offset, and Save writes the header with the final entry count and index offset,
 * then the payloads, then the index. All Add calls must come before Save, since Save computes the
 * count and index offset from what has been added so far. WriteDX11 and WriteDX9 each build one
 * small frame and add every data entry before the resource that names it by its returned id, and
 * the state block before the draw call that refers to it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Database;
using GT;
using DX11 = Database.Liaisons.DX11.DX11PayloadLoader;
using DX9 = global::DX9PayloadLoader;

namespace Tests.DatabaseLiaisonsTests
{
    /// <summary>
    /// Writes a Direct3D capture in the layout LocalFileManager_DX reads: the packed FILE_INFO header, the entry
    /// data after it, then the 24-byte index (Entry.ConvertToByteArray) at offset_to_index. Entry ids run from 1
    /// in the order entries are added; their data comes from the payload loaders' Encode* calls.
    /// </summary>
    public class DXCaptureWriter
    {
        /// <summary>
        /// Index entries in id order; Save writes them in this order as the file's index.
        /// </summary>
        readonly List<Entry> m_entries = new List<Entry>();
        /// <summary>
        /// Concatenated payloads in the order they were added; offsets in m_entries point into this
        /// stream, shifted by the header size.
        /// </summary>
        readonly MemoryStream m_data = new MemoryStream();
        /// <summary>
        /// Header struct, mostly filled by the constructor; entry_count and offset_to_index are set
        /// only by Save.
        /// </summary>
        FILE_INFO m_header;

        public DXCaptureWriter(string in_api, uint in_payloadVersion, GT_DEVICE_CONFIG in_device)
        {
            m_header.magic_number = 0x41504749;
            // The header size is the marshalled size of FILE_INFO, so it matches the byte array
            // Save builds and the base that Add uses for offsets.
            m_header.size_of_header = (uint)Marshal.SizeOf(typeof(FILE_INFO));
            m_header.file_revision = Utility.GetCaptureFileRevision();
            // A new Guid is used for each writer, so two files written from the same content still
            // have different file ids.
            m_header.file_id = Guid.NewGuid();
            m_header.api_version = in_api;
            m_header.api_payload_version = in_payloadVersion;
            m_header.vendor_id = in_device.vendorId;
            m_header.device_id = in_device.deviceId;
            m_header.driver_version = in_device.drvVersion;
            m_header.process_name = "DXCaptureWriter";
        }

        /// <summary>
        /// Appends one payload and returns its id, which later payloads use to refer to it.
        /// </summary>
        public uint Add(ENTRY_TYPE in_type, ushort in_subtype, byte[] in_data)
        {
            // Ids start at 1 and follow insertion order: the first Add gets id 1, the third gets
            // id 3.
            Entry entry = new Entry((uint)m_entries.Count + 1, in_type, in_subtype, (uint)in_data.Length, true);
            // The offset is taken before the write, so it is the file position where this payload
            // starts. For example, with header size H, a 64-byte first payload sits at H and the
            // next one at H + 64.
            entry.Offset = m_header.size_of_header + (ulong)m_data.Length;
            m_data.Write(in_data, 0, in_data.Length);
            m_entries.Add(entry);
            return entry.Id.value;
        }

        public void Save(string in_path)
        {
            // The count and index offset are computed here, so later Add calls would leave an
            // already written file out of date.
            m_header.entry_count = (uint)m_entries.Count;
            // The index follows directly after the last payload, at header size plus the total
            // payload length.
            m_header.offset_to_index = m_header.size_of_header + (ulong)m_data.Length;
            byte[] header = new byte[m_header.size_of_header];
            // The header byte array is pinned so that Marshal.StructureToPtr can copy the struct
            // into it through a stable address; the handle is freed before the array is written
            // out.
            GCHandle pin = GCHandle.Alloc(header, GCHandleType.Pinned);
            Marshal.StructureToPtr(m_header, pin.AddrOfPinnedObject(), false);
            pin.Free();
            using (FileStream file = File.Create(in_path))
            {
                file.Write(header, 0, header.Length);
                // MemoryStream.WriteTo writes the whole buffer whatever the stream's position is,
                // so the payloads follow the header unchanged.
                m_data.WriteTo(file);
                foreach (Entry entry in m_entries)
                    file.Write(entry.ConvertToByteArray(), 0, 24);
            }
        }

        /// <summary>
        /// A DX11 frame: a 4x4 RGBA texture behind a shader-resource view, a ps_5_0 pixel shader (a DXBC container: RDEF with its target, OSGN, SHDR), a vertex buffer, the
        /// state block that binds them, a PSSetShader call and one Draw of 3 vertices.
        /// </summary>
        public static void WriteDX11(string in_path, GT_DEVICE_CONFIG in_device)
        {
            // The texture's 64 texels are 4 by 4 pixels at 4 bytes each, with values 0, 4, 8 up to
            // 252.
            DXCaptureWriter w = new DXCaptureWriter("DX11", 6, in_device);
            byte[] texels = Enumerable.Range(0, 64).Select(i => (byte)(i * 4)).ToArray();
            // The texel data entry is added first, because the texture resource below stores its
            // id in DataID.
            uint texData = w.Add(ENTRY_TYPE.DATA_RESOURCE, (ushort)DX11.DATA_TYPE.DATA_GENDATA, DX11.EncodeData(DX11.DATA_TYPE.DATA_GENDATA, new DX11.GenData { DataSize = 64, Data = texels }));
            uint texture = w.Add(ENTRY_TYPE.RESOURCE, (ushort)DX11.RESINFO_TYPE.RESINFO_ID3D11TEXTURE2D, DX11.EncodeResource(DX11.RESINFO_TYPE.RESINFO_ID3D11TEXTURE2D, new DX11.ID3D11Texture2DRsc { DataID = texData,
                Desc = new DX11.D3D11_TEXTURE2D_DESC { Width = 4, Height = 4, MipLevels = 1, ArraySize = 1, Format = DX11.DXGI_FORMAT.DXGI_FORMAT_R8G8B8A8_UNORM, SampleDesc = new DX11.DXGI_SAMPLE_DESC { Count = 1 }, BindFlags = 8 } }));
            // The view refers to the texture resource by id and describes the same 4 by 4 format
            // with one mip level.
            uint view = w.Add(ENTRY_TYPE.RESOURCE, (ushort)DX11.RESINFO_TYPE.RESINFO_ID3D11SHADERRESOURCEVIEW, DX11.EncodeResource(DX11.RESINFO_TYPE.RESINFO_ID3D11SHADERRESOURCEVIEW, new DX11.ID3D11ShaderResourceViewRsc { ResourceID = texture,
                ViewDesc = new DX11.D3D11_SHADER_RESOURCE_VIEW_DESC { Format = DX11.DXGI_FORMAT.DXGI_FORMAT_R8G8B8A8_UNORM, ViewDimension = DX11.D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE2D, Texture2D = new DX11.D3D11_TEX2D_SRV { MipLevels = 1 } } }));
            byte[] source = System.Text.Encoding.ASCII.GetBytes("float4 main() : SV_Target { return 1; }"), name = System.Text.Encoding.ASCII.GetBytes("main");
            // The 28 words are turned into 112 bytes in host byte order by BitConverter and stored
            // as the shader's binary code.
            byte[] code = new uint[] { 0x43425844, 0, 0, 0, 0, 1, 112, 3, 44, 80, 96, 0x46454452, 28, 0, 0, 0, 0, 0xFFFF0500, 0, 0, 0x4E47534F, 8, 0, 8, 0x52444853, 8, 0x50, 2 }.SelectMany(BitConverter.GetBytes).ToArray();
            // All three size fields are taken from the arrays they describe, and DefIDs is an
            // empty array rather than null.
            uint shaderData = w.Add(ENTRY_TYPE.DATA_RESOURCE, (ushort)DX11.DATA_TYPE.DATA_ID3D11SHADER, DX11.EncodeData(DX11.DATA_TYPE.DATA_ID3D11SHADER, new DX11.ID3D11ShaderData {
                BinaryCodeSize = (uint)code.Length, BinaryCode = code, SourceCodeSize = (uint)source.Length, SourceCode = source, ShaderFunctionNameSize = (uint)name.Length, ShaderFunctionName = name, DefIDs = new uint[0] }));
            uint shader = w.Add(ENTRY_TYPE.RESOURCE, (ushort)DX11.RESINFO_TYPE.RESINFO_ID3D11PIXELSHADER, DX11.EncodeResource(DX11.RESINFO_TYPE.RESINFO_ID3D11PIXELSHADER, new DX11.ID3D11PixelShaderRsc { DataID = shaderData }));
            // Nine floats give three vertices of three floats each, 36 bytes in total, which
            // matches the stride of 12 set below.
            byte[] vertices = new float[] { 0, 0, 0, 1, 0, 0, 0, 1, 0 }.SelectMany(BitConverter.GetBytes).ToArray();
            uint bufferData = w.Add(ENTRY_TYPE.DATA_RESOURCE, (ushort)DX11.DATA_TYPE.DATA_GENDATA, DX11.EncodeData(DX11.DATA_TYPE.DATA_GENDATA, new DX11.GenData { DataSize = (uint)vertices.Length, Data = vertices }));
            uint buffer = w.Add(ENTRY_TYPE.RESOURCE, (ushort)DX11.RESINFO_TYPE.RESINFO_ID3D11BUFFER, DX11.EncodeResource(DX11.RESINFO_TYPE.RESINFO_ID3D11BUFFER, new DX11.ID3D11BufferRsc { DataID = bufferData,
                Desc = new DX11.D3D11_BUFFER_DESC { ByteWidth = (uint)vertices.Length, BindFlags = 1 } }));
            DX11.StateBlockD3D11 state = new DX11.StateBlockD3D11();
            // Every uint[] field of the state block is replaced by a 300-element array, so the
            // slot indexing below has arrays to write into.
            foreach (var field in typeof(DX11.StateBlockD3D11).GetFields().Where(f => f.FieldType == typeof(uint[])))
                field.SetValue(state, new uint[300]);
            state.BlendFactor = new float[4];
            state.PrimitiveTopology = 4;
            state.PixelShaderID = shader;
            state.PixelShaderResourceIDs[0] = view;
            state.VertexBufferIDs[0] = buffer;
            state.VertexBufferStrides[0] = 12;
            // The state block is added after every resource it names, and its id is kept for the
            // draw call.
            uint block = w.Add(ENTRY_TYPE.STATE_BLOCK, (ushort)DX11.STATEBLOCK_TYPE.STATEBLOCK_DX11, DX11.EncodeStateBlock(DX11.STATEBLOCK_TYPE.STATEBLOCK_DX11, state));
            // The PSSetShader call refers to the pixel shader resource by id and passes an empty
            // class-instance list.
            w.Add(ENTRY_TYPE.API_CALL, (ushort)DX11.API_TYPE.API_ID3D11DEVICECONTEXT_PSSETSHADER, DX11.EncodeApiLog(DX11.API_TYPE.API_ID3D11DEVICECONTEXT_PSSETSHADER, new DX11.ID3D11DEVICECONTEXT_PSSETSHADER { pPixelShader = shader, ppClassInstances = new uint[0] }));
            // The draw names the state block added above through StateblockId and draws 3
            // vertices.
            w.Add(ENTRY_TYPE.API_CALL, (ushort)DX11.API_TYPE.API_IGPA_DX11_DRAW, DX11.EncodeApiLog(DX11.API_TYPE.API_ID3D11DEVICECONTEXT_DRAW, new DX11.ID3D11DEVICECONTEXT_DRAW { StateblockId = block, VertexCount = 3 }));
            w.Save(in_path);
        }

        /// <summary>
        /// A DX9 frame: a 4x4 A8R8G8B8 texture (its surface list and the surface with its texels), a ps_3_0 pixel
        /// shader, a vertex buffer, the state block that binds them and one DrawPrimitive of one triangle.
        /// </summary>
        public static void WriteDX9(string in_path, GT_DEVICE_CONFIG in_device)
        {
            // Same steps as WriteDX11 with DX9 records, but the texture goes through a surface:
            // texels, then the surface resource, then a texture data entry listing the surface id,
            // then the texture resource.
            DXCaptureWriter w = new DXCaptureWriter("DX9", 13, in_device);
            byte[] texels = Enumerable.Range(0, 64).Select(i => (byte)(i * 4)).ToArray();
            uint surfaceData = w.Add(ENTRY_TYPE.DATA_RESOURCE, (ushort)DX9.DATA_TYPE.DATA_IDIRECT3DSURFACE9, DX9.EncodeData(DX9.DATA_TYPE.DATA_IDIRECT3DSURFACE9, new DX9.IDirect3DSurface9Data { DataSize = 64, Data = texels }));
            uint surface = w.Add(ENTRY_TYPE.RESOURCE, (ushort)DX9.RESINFO_TYPE.RESINFO_IDIRECT3DSURFACE9, DX9.EncodeResource(DX9.RESINFO_TYPE.RESINFO_IDIRECT3DSURFACE9, new DX9.IDirect3DSurface9Rsc { DataID = surfaceData,
                Description = new DX9.D3DSURFACE_DESC { Format = DX9.D3DFORMAT.D3DFMT_A8R8G8B8, Width = 4, Height = 4 } }));
            // The texture data is only a list of surface ids, here the single 4 by 4 surface added
            // just above.
            uint surfaces = w.Add(ENTRY_TYPE.DATA_RESOURCE, (ushort)DX9.DATA_TYPE.DATA_IDIRECT3DTEXTURE9, DX9.EncodeData(DX9.DATA_TYPE.DATA_IDIRECT3DTEXTURE9, new DX9.IDirect3DTexture9Data { SurfIDs = new uint[] { surface } }));
            uint texture = w.Add(ENTRY_TYPE.RESOURCE, (ushort)DX9.RESINFO_TYPE.RESINFO_IDIRECT3DTEXTURE9, DX9.EncodeResource(DX9.RESINFO_TYPE.RESINFO_IDIRECT3DTEXTURE9, new DX9.IDirect3DTexture9Rsc { DataID = surfaces }));
            byte[] source = System.Text.Encoding.ASCII.GetBytes("float4 main() : COLOR { return 1; }"), name = System.Text.Encoding.ASCII.GetBytes("main");
            // The five words become 20 bytes of binary code in host byte order via BitConverter.
            byte[] code = new uint[] { 0xFFFF0300, 0x02000001, 0x800F0800, 0xA0E40000, 0x0000FFFF }.SelectMany(BitConverter.GetBytes).ToArray();
            uint shaderData = w.Add(ENTRY_TYPE.DATA_RESOURCE, (ushort)DX9.DATA_TYPE.DATA_IDIRECT3DPIXELSHADER9, DX9.EncodeData(DX9.DATA_TYPE.DATA_IDIRECT3DPIXELSHADER9, new DX9.IDirect3DPixelShader9Data {
                BinaryCodeSize = (uint)code.Length, BinaryCode = code, SourceCodeSize = (uint)source.Length, SourceCode = source, ShaderFunctionNameSize = (uint)name.Length, ShaderFunctionName = name, DefIDs = new uint[0] }));
            uint shader = w.Add(ENTRY_TYPE.RESOURCE, (ushort)DX9.RESINFO_TYPE.RESINFO_IDIRECT3DPIXELSHADER9, DX9.EncodeResource(DX9.RESINFO_TYPE.RESINFO_IDIRECT3DPIXELSHADER9, new DX9.IDirect3DPixelShader9Rsc { DataID = shaderData, PSModel = 3 }));
            byte[] vertices = new float[] { 0, 0, 0, 1, 0, 0, 0, 1, 0 }.SelectMany(BitConverter.GetBytes).ToArray();
            uint bufferData = w.Add(ENTRY_TYPE.DATA_RESOURCE, (ushort)DX9.DATA_TYPE.DATA_IDIRECT3DVERTEXBUFFER9, DX9.EncodeData(DX9.DATA_TYPE.DATA_IDIRECT3DVERTEXBUFFER9, new DX9.IDirect3DVertexBuffer9Data { DataSize = (uint)vertices.Length, Data = vertices }));
            uint buffer = w.Add(ENTRY_TYPE.RESOURCE, (ushort)DX9.RESINFO_TYPE.RESINFO_IDIRECT3DVERTEXBUFFER9, DX9.EncodeResource(DX9.RESINFO_TYPE.RESINFO_IDIRECT3DVERTEXBUFFER9, new DX9.IDirect3DVertexBuffer9Rsc { DataID = bufferData }));
            // Viewport and Material are set so the state block has values for them; PSID refers to
            // the pixel shader resource added above.
            DX9.StateBlockD3D9 state = new DX9.StateBlockD3D9 { PSID = shader, Viewport = new DX9.D3DVIEWPORT9 { Width = 4, Height = 4, MaxZ = 1 }, Material = new DX9.D3DMATERIAL9() };
            // The slot arrays are not allocated here, so this relies on the StateBlockD3D9
            // constructor having created them.
            state.TextureIDs[0] = texture;
            state.VertBufIDs[0] = buffer;
            // A stride of 12 bytes is one vertex of three 4-byte floats.
            state.Strides[0] = 12;
            uint block = w.Add(ENTRY_TYPE.STATE_BLOCK, (ushort)DX9.STATEBLOCK_TYPE.STATEBLOCK_DX9, DX9.EncodeStateBlock(DX9.STATEBLOCK_TYPE.STATEBLOCK_DX9, state));
            // One triangle-list primitive uses the three vertices in the buffer; StateblockId ties
            // the draw to the state block added just before.
            w.Add(ENTRY_TYPE.API_CALL, (ushort)DX9.API_TYPE.API_IGPA_DRAWPRIM, DX9.EncodeApiLog(DX9.API_TYPE.API_IGPA_DRAWPRIM, new DX9.IDIRECT3DDEVICE9_DRAWPRIMITIVE { StateblockId = block,
                PrimitiveType = DX9.D3DPRIMITIVETYPE.D3DPT_TRIANGLELIST, PrimitiveCount = 1 }));
            w.Save(in_path);
        }
    }
}
