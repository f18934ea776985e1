/*
 * Round-trips DX9 data, resource, state-block and API-call records through DX9PayloadLoader's
 * Encode* and Load* pairs and compares the decoded object with the original, field by field, using
 * AssertSameFields. The sample records give their fields distinct, non-default values where they
 * can, so a field that is dropped, reordered or read with the wrong size changes the decoded
 * result. DataKinds and ResourceKinds hold one sample per enum member, and the tests assert that
 * coverage, so a new DATA_TYPE or RESINFO_TYPE member fails until a sample is added. The last
 * checks pass unknown type values, which must give null rather than a record.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;
using static DX9PayloadLoader;

namespace Tests.DatabaseLiaisonsTests
{
    public class DX9PayloadLoaderTests
    {
        /// <summary>
        /// Returns n bytes counting up from 1, for example B(4) is {1, 2, 3, 4} and B(0) is empty;
        /// the values differ from zero-filled buffers, so reading the wrong span shows up.
        /// </summary>
        static byte[] B(uint n) { return Enumerable.Range(1, (int)n).Select(i => (byte)i).ToArray(); }

        /// <summary>
        /// Compares two objects structurally by recursing over arrays element by element and over
        /// public instance fields of other types; properties and non-public fields are not
        /// compared. The expected side must not be null at the top level, since its GetType is
        /// called first.
        /// </summary>
        static void AssertSameFields(object expected, object actual)
        {
            // Exact type equality is required, so a loader that returns a different record class
            // fails here even when the fields match.
            Assert.Equal(expected.GetType(), actual.GetType());
            // Arrays compare by length and then per element, which also covers jagged arrays and
            // arrays of structs through recursion.
            Array array = expected as Array;
            if (array != null)
            {
                Assert.Equal(array.Length, ((Array)actual).Length);
                for (int i = 0; i < array.Length; i++)
                    AssertSameFields(array.GetValue(i), ((Array)actual).GetValue(i));
            }
            else if (expected.GetType().IsPrimitive || expected.GetType().IsEnum || expected is string)
                Assert.Equal(expected, actual);
            else
                foreach (FieldInfo f in expected.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    // A null expected field is checked here rather than passed down, because the
                    // recursive call begins with GetType on the expected value.
                    if (f.GetValue(expected) == null)
                        Assert.Null(f.GetValue(actual));
                    else
                        AssertSameFields(f.GetValue(expected), f.GetValue(actual));
                }
        }

        /// <summary>
        /// A spot light whose fields hold distinct values, used both inside the LightData blob and
        /// as the expected result of decoding that blob on its own.
        /// </summary>
        static readonly D3DLIGHT9 Light = new D3DLIGHT9 { Type = D3DLIGHTTYPE.D3DLIGHT_SPOT, Diffuse = new D3DCOLORVALUE { r = 1, g = 0.5f, b = 0.25f, a = 1 },
            Position = new D3DVECTOR { x = 1, y = 2, z = 3 }, Direction = new D3DVECTOR { z = -1 }, Range = 100, Falloff = 1, Attenuation1 = 0.5f, Theta = 0.3f, Phi = 0.6f };

        /// <summary>
        /// Builds one sample for each DATA_TYPE member. Size fields always agree with their arrays,
        /// for example DataSize = 5 with B(5), and RegisterChunkData has Length 3 times RegSize 16
        /// = 48 bytes of Data. Other samples cover empty arrays (a zero-length shader name, an
        /// empty cube face list) and lists of different lengths per cube face, so per-list counts
        /// must be stored separately.
        /// </summary>
        static Dictionary<DATA_TYPE, Data> DataKinds()
        {
            // The light blob is two 32-bit ints, 3 and 1, followed by one encoded D3DLIGHT9, so
            // the encoded light starts at byte 8 of the blob.
            var light = new MemoryStream();
            var writer = new BinaryWriter(light);
            writer.Write(3);
            writer.Write(1);
            EncodeD3DLIGHT9(writer, Light);
            // The shader samples use different lengths for source, name, define list and binary
            // code, so swapping two length fields changes the decoded arrays.
            var vs = new IDirect3DVertexShader9Data { SourceCodeSize = 4, SourceCode = B(4), ShaderFunctionNameSize = 2, ShaderFunctionName = B(2), NumDefs = 2, DefIDs = new uint[] { 7, 8 }, BinaryCodeSize = 8, BinaryCode = B(8) };
            var ps = new IDirect3DPixelShader9Data { SourceCodeSize = 1, SourceCode = B(1), ShaderFunctionNameSize = 0, ShaderFunctionName = B(0), NumDefs = 1, DefIDs = new uint[] { 9 }, BinaryCodeSize = 4, BinaryCode = B(4) };
            return new Dictionary<DATA_TYPE, Data>
            {
                { DATA_TYPE.DATA_GENDATA, new GenData { DataSize = 5, Data = B(5) } },
                { DATA_TYPE.DATA_GENDATA_DIFF, new GenDataDiff { ChunkHeadersSize = 8, DataSize = 3, ChunkHeadersData = B(8), Data = B(3) } },
                { DATA_TYPE.DATA_CAPTSYSINFO, new GenCaptSysInfo { CaptureDate_str_length = 4, Capture_Date = B(4), Info_str_length = 6, Info_string = B(6) } },
                { DATA_TYPE.DATA_PRIMUP, new PrimUpData { DataSize = 2, Data = B(2) } },
                { DATA_TYPE.DATA_IDIRECT3DTEXTURE9, new IDirect3DTexture9Data { SurfIDs = new uint[] { 11, 12, 13 } } },
                { DATA_TYPE.DATA_IDIRECT3DCUBETEXTURE9, new IDirect3DCubeTexture9Data { PosXsurfID = new uint[] { 1 }, NegXsurfID = new uint[] { 2, 3 }, PosYsurfID = new uint[] { 4 },
                    NegYsurfID = new uint[0], PosZsurfID = new uint[] { 5 }, NegZsurfID = new uint[] { 6, 7, 8 } } },
                { DATA_TYPE.DATA_IDIRECT3DVOLUMETEXTURE9, new IDirect3DVolumeTexture9Data { VolumeIDs = new uint[] { 21, 22 } } },
                { DATA_TYPE.DATA_IDIRECT3DSURFACE9, new IDirect3DSurface9Data { DataSize = 16, Data = B(16) } },
                { DATA_TYPE.DATA_IDIRECT3DVOLUME9, new IDirect3DVolume9Data { DataSize = 8, Data = B(8) } },
                { DATA_TYPE.DATA_IDIRECT3DVERTEXBUFFER9, new IDirect3DVertexBuffer9Data { DataSize = 12, Data = B(12) } },
                { DATA_TYPE.DATA_IDIRECT3DINDEXBUFFER9, new IDirect3DIndexBuffer9Data { DataSize = 6, Data = B(6) } },
                { DATA_TYPE.DATA_IDIRECT3DVERTEXDECLARATION9, new IDirect3DVertexDeclaration9Data { Data = new[] {
                    new D3DVERTEXELEMENT9 { Stream = 1, Offset = 12, Type = (byte)D3DDECLTYPE.D3DDECLTYPE_FLOAT3, Usage = 3, UsageIndex = 1 },
                    new D3DVERTEXELEMENT9 { Stream = 0xFF, Type = (byte)D3DDECLTYPE.D3DDECLTYPE_UNUSED } } } },
                { DATA_TYPE.DATA_ID3DXEFFECT, new ID3DXEffectData { SourceCodeSize = 3, SourceCode = B(3), NumDefs = 2, DefIDs = new uint[] { 4, 5 } } },
                { DATA_TYPE.DATA_IDIRECT3DVERTEXSHADER9, vs },
                { DATA_TYPE.DATA_IDIRECT3DPIXELSHADER9, ps },
                { DATA_TYPE.DATA_SHADERDEF, new ShaderDefinesData { NameSize = 3, Name = B(3), DefSize = 1, Define = B(1) } },
                { DATA_TYPE.DATA_LIGHTS, new LightData { NumLights = 1, Data = light.ToArray() } },
                { DATA_TYPE.DATA_CLIPPLANES, new ClipPlaneData { NumClipPlanes = 1, Data = B(ClipPlaneData.RecordSize) } },
                { DATA_TYPE.DATA_PALETTES, new PaletteData { NumPalettes = 1, Data = B(PaletteData.RecordSize) } },
                { DATA_TYPE.DATA_TRANSFORMS, new TransformData { NumTransforms = 2, Data = B(2 * TransformData.RecordSize) } },
                { DATA_TYPE.DATA_REGISTERS, new RegisterData { NumChunks = 2, ChunkIDs = new uint[] { 31, 32 } } },
                { DATA_TYPE.DATA_REGISTERCHUNK, new RegisterChunkData { StartReg = 4, Length = 3, RegSize = 16, Data = B(48) } },
            };
        }

        /// <summary>
        /// Builds one sample for each RESINFO_TYPE member, with different ids in DataID, ParentID
        /// and EffectID and non-default descriptions, so a swapped or skipped field is visible
        /// after decoding.
        /// </summary>
        static Dictionary<RESINFO_TYPE, Resource> ResourceKinds()
        {
            return new Dictionary<RESINFO_TYPE, Resource>
            {
                { RESINFO_TYPE.RESINFO_IDIRECT3DSURFACE9, new IDirect3DSurface9Rsc { ParentID = 4, DataID = 5,
                    Description = new D3DSURFACE_DESC { Format = D3DFORMAT.D3DFMT_D24S8, Width = 640, Height = 480 } } },
                { RESINFO_TYPE.RESINFO_IDIRECT3DSURFACE9EX, new IDirect3DSurface9ExRsc { DataID = 6,
                    Description = new D3DSURFACE_DESC { Format = D3DFORMAT.D3DFMT_DXT5, Width = 256, Height = 128 } } },
                { RESINFO_TYPE.RESINFO_IDIRECT3DTEXTURE9, new IDirect3DTexture9Rsc { DataID = 7 } },
                { RESINFO_TYPE.RESINFO_IDIRECT3DCUBETEXTURE9, new IDirect3DCubeTexture9Rsc { DataID = 8 } },
                { RESINFO_TYPE.RESINFO_IDIRECT3DVOLUMETEXTURE9, new IDirect3DVolumeTexture9Rsc { DataID = 9 } },
                { RESINFO_TYPE.RESINFO_IDIRECT3DVOLUME9, new IDirect3DVolume9Rsc { DataID = 10,
                    Description = new D3DVOLUME_DESC { Format = D3DFORMAT.D3DFMT_A16B16G16R16F, Width = 32, Height = 16, Depth = 8 } } },
                { RESINFO_TYPE.RESINFO_IDIRECT3DVERTEXBUFFER9, new IDirect3DVertexBuffer9Rsc { DataID = 11 } },
                { RESINFO_TYPE.RESINFO_IDIRECT3DINDEXBUFFER9, new IDirect3DIndexBuffer9Rsc { DataID = 12, Description = new D3DINDEXBUFFER_DESC { Format = D3DFORMAT.D3DFMT_INDEX16 } } },
                { RESINFO_TYPE.RESINFO_IDIRECT3DVERTEXDECLARATION9, new IDirect3DVertexDeclaration9Rsc { DataID = 13 } },
                { RESINFO_TYPE.RESINFO_ID3DXEFFECT, new ID3DXEffectRsc { DataID = 14 } },
                { RESINFO_TYPE.RESINFO_IDIRECT3DVERTEXSHADER9, new IDirect3DVertexShader9Rsc { DataID = 15, EffectID = 16, FXCompilationFlags = 0x800, VSModel = 3 } },
                { RESINFO_TYPE.RESINFO_IDIRECT3DPIXELSHADER9, new IDirect3DPixelShader9Rsc { DataID = 17, EffectID = 18, FXCompilationFlags = 0x1000, PSModel = 2 } },
            };
        }

        [Fact]
        public void DataRecordsRoundTrip()
        {
            var kinds = DataKinds();
            // Both key sequences are sorted before comparison, so this fails if any DATA_TYPE
            // member has no sample.
            Assert.Equal(Enum.GetValues(typeof(DATA_TYPE)).Cast<DATA_TYPE>().OrderBy(k => k), kinds.Keys.OrderBy(k => k));
            // Each sample is encoded, decoded under the same type and compared field by field with
            // the original.
            foreach (var kind in kinds)
                AssertSameFields(kind.Value, LoadData(kind.Key, EncodeData(kind.Key, kind.Value)));

            // The LightData is decoded again to read its Data bytes, and the light inside them is
            // decoded on its own, skipping the 8 bytes of the two leading ints and reading exactly
            // D3DLIGHT9.EncodeSize bytes.
            var lights = (LightData)LoadData(DATA_TYPE.DATA_LIGHTS, EncodeData(DATA_TYPE.DATA_LIGHTS, kinds[DATA_TYPE.DATA_LIGHTS]));
            AssertSameFields(Light, LoadD3DLIGHT9(new BinaryReader(new MemoryStream(lights.Data, 8, (int)D3DLIGHT9.EncodeSize))));
        }

        [Fact]
        public void ResourceRecordsRoundTrip()
        {
            var kinds = ResourceKinds();
            // As with data records, sorting both sides makes this fail when any RESINFO_TYPE
            // member has no sample.
            Assert.Equal(Enum.GetValues(typeof(RESINFO_TYPE)).Cast<RESINFO_TYPE>().OrderBy(k => k), kinds.Keys.OrderBy(k => k));
            foreach (var kind in kinds)
                AssertSameFields(kind.Value, LoadResource(kind.Key, EncodeResource(kind.Key, kind.Value)));
        }

        /// <summary>
        /// Fills a DX9 state block with distinct values and checks that encoding then decoding
        /// gives them back, while a field left null stays null.
        /// </summary>
        [Fact]
        public void StateBlockRoundTrips()
        {
            var block = new StateBlockD3D9();
            // n gives each uint field and each element of each uint[] field its own value starting
            // at 1; the uint[] arrays are read from the new block, so the constructor must already
            // allocate them.
            uint n = 1;
            // Only fields of type uint and uint[] are filled by this loop; jagged arrays, structs
            // and other field types keep their defaults unless set below.
            foreach (FieldInfo f in typeof(StateBlockD3D9).GetFields())
            {
                if (f.FieldType == typeof(uint))
                    f.SetValue(block, n++);
                else if (f.FieldType == typeof(uint[]))
                    foreach (int i in Enumerable.Range(0, ((uint[])f.GetValue(block)).Length))
                        ((uint[])f.GetValue(block))[i] = n++;
            }
            // SamplerStates is a jagged array that the loop skips, so one element is set by hand;
            // this needs at least 21 rows with at least 9 entries in row 20.
            block.SamplerStates[20][8] = 5;
            // Viewport and Material are struct-like fields the loop does not touch; giving them
            // non-default values makes their round trip meaningful.
            block.Viewport = new D3DVIEWPORT9 { X = 1, Y = 2, Width = 800, Height = 600, MinZ = 0.25f, MaxZ = 1 };
            block.Material = new D3DMATERIAL9 { Power = 8, Diffuse = new D3DCOLORVALUE { r = 0.5f, a = 1 } };
            var loaded = (StateBlockD3D9)LoadStateBlock(STATEBLOCK_TYPE.STATEBLOCK_DX9, EncodeStateBlock(STATEBLOCK_TYPE.STATEBLOCK_DX9, block));
            AssertSameFields(block, loaded);
            // ScissorRect is never assigned here, and the decoded block must keep it null.
            Assert.Null(loaded.ScissorRect);
        }

        /// <summary>
        /// Builds each listed API call class, gives every public field a distinct value, and checks
        /// the encode and decode round trip; it then checks that every API_TYPE loads from a zeroed
        /// buffer and that an unlisted value gives null.
        /// </summary>
        [Fact]
        public void CallRecordsRoundTrip()
        {
            // Maps each API_TYPE tested here to the class that EncodeApiLog and LoadApiLog are
            // expected to use for it.
            var kinds = new Dictionary<API_TYPE, Type>
            {
                { API_TYPE.API_IGPA_CLEAR, typeof(IDIRECT3DDEVICE9_CLEAR) },
                { API_TYPE.API_IGPA_CLEAR_EX, typeof(IDIRECT3DDEVICE9EX_CLEAR) },
                { API_TYPE.API_IGPA_COLORFILL, typeof(IDIRECT3DDEVICE9_COLORFILL) },
                { API_TYPE.API_IGPA_COMPOSERECTS_EX, typeof(IDIRECT3DDEVICE9EX_COMPOSERECTS) },
                { API_TYPE.API_IGPA_DRAWINDPRIM, typeof(IDIRECT3DDEVICE9_DRAWINDEXEDPRIMITIVE) },
                { API_TYPE.API_IGPA_DRAWINDPRIM_EX, typeof(IDIRECT3DDEVICE9EX_DRAWINDEXEDPRIMITIVE) },
                { API_TYPE.API_IGPA_DRAWINDPRIMUP, typeof(IDIRECT3DDEVICE9_DRAWINDEXEDPRIMITIVEUP) },
                { API_TYPE.API_IGPA_DRAWINDPRIMUP_EX, typeof(IDIRECT3DDEVICE9EX_DRAWINDEXEDPRIMITIVEUP) },
                { API_TYPE.API_IGPA_DRAWPRIM, typeof(IDIRECT3DDEVICE9_DRAWPRIMITIVE) },
                { API_TYPE.API_IGPA_DRAWPRIM_EX, typeof(IDIRECT3DDEVICE9EX_DRAWPRIMITIVE) },
                { API_TYPE.API_IGPA_DRAWPRIMUP, typeof(IDIRECT3DDEVICE9_DRAWPRIMITIVEUP) },
                { API_TYPE.API_IGPA_DRAWPRIMUP_EX, typeof(IDIRECT3DDEVICE9EX_DRAWPRIMITIVEUP) },
                { API_TYPE.API_IGPA_IBLOCK, typeof(IDIRECT3DINDEXBUFFER9_LOCK) },
                { API_TYPE.API_IGPA_VBLOCK, typeof(IDIRECT3DVERTEXBUFFER9_LOCK) },
                { API_TYPE.API_IGPA_STRETCHRECT, typeof(IDIRECT3DDEVICE9_STRETCHRECT) },
                { API_TYPE.API_IGPA_STRETCHRECT_EX, typeof(IDIRECT3DDEVICE9EX_STRETCHRECT) },
                { API_TYPE.API_IGPA_UPDATESURFACE, typeof(IDIRECT3DDEVICE9_UPDATESURFACE) },
                { API_TYPE.API_IGPA_UPDATESURFACE_EX, typeof(IDIRECT3DDEVICE9EX_UPDATESURFACE) },
                { API_TYPE.API_IGPA_GT_SETMARKER, typeof(IGPA_GT_SETMARKER) },
                { API_TYPE.API_IGPA_GT_BEGINREGION, typeof(IGPA_GT_BEGINREGION) },
                { API_TYPE.API_IDIRECT3DDEVICE9EX_COLORFILL, typeof(IDIRECT3DDEVICE9EX_COLORFILL) },
                { API_TYPE.API_IDIRECT3DSWAPCHAIN9_GETBACKBUFFER, typeof(IDIRECT3DSWAPCHAIN9_GETBACKBUFFER) },
                { API_TYPE.API_IDIRECT3DSWAPCHAIN9EX_GETBACKBUFFER, typeof(IDIRECT3DSWAPCHAIN9EX_GETBACKBUFFER) },
                { API_TYPE.API_IDIRECT3DDEVICE9_GETBACKBUFFER, typeof(IDIRECT3DDEVICE9_GETBACKBUFFER) },
                { API_TYPE.API_IDIRECT3DDEVICE9_SETDEPTHSTENCILSURFACE, typeof(IDIRECT3DDEVICE9_SETDEPTHSTENCILSURFACE) },
                { API_TYPE.API_IDIRECT3DDEVICE9_SETRENDERTARGET, typeof(IDIRECT3DDEVICE9_SETRENDERTARGET) },
                { API_TYPE.API_IDIRECT3DDEVICE9_GETRENDERSTATE, typeof(IDIRECT3DDEVICE9_GETRENDERSTATE) },
                { API_TYPE.API_IDIRECT3DDEVICE9_GETSAMPLERSTATE, typeof(IDIRECT3DDEVICE9_GETSAMPLERSTATE) },
                { API_TYPE.API_IDIRECT3DDEVICE9_GETTEXTURESTAGESTATE, typeof(IDIRECT3DDEVICE9_GETTEXTURESTAGESTATE) },
                { API_TYPE.API_IDIRECT3DDEVICE9_SETRENDERSTATE, typeof(IDIRECT3DDEVICE9_SETRENDERSTATE) },
                { API_TYPE.API_IDIRECT3DDEVICE9_SETSAMPLERSTATE, typeof(IDIRECT3DDEVICE9_SETSAMPLERSTATE) },
                { API_TYPE.API_IDIRECT3DDEVICE9_SETTEXTURESTAGESTATE, typeof(IDIRECT3DDEVICE9_SETTEXTURESTAGESTATE) },
                { API_TYPE.API_IDIRECT3DDEVICE9EX_GETBACKBUFFER, typeof(IDIRECT3DDEVICE9EX_GETBACKBUFFER) },
                { API_TYPE.API_IDIRECT3DDEVICE9EX_SETDEPTHSTENCILSURFACE, typeof(IDIRECT3DDEVICE9EX_SETDEPTHSTENCILSURFACE) },
                { API_TYPE.API_IDIRECT3DDEVICE9EX_SETRENDERTARGET, typeof(IDIRECT3DDEVICE9EX_SETRENDERTARGET) },
                { API_TYPE.API_IDIRECT3DDEVICE9EX_GETRENDERSTATE, typeof(IDIRECT3DDEVICE9EX_GETRENDERSTATE) },
                { API_TYPE.API_IDIRECT3DDEVICE9EX_GETSAMPLERSTATE, typeof(IDIRECT3DDEVICE9EX_GETSAMPLERSTATE) },
                { API_TYPE.API_IDIRECT3DDEVICE9EX_GETTEXTURESTAGESTATE, typeof(IDIRECT3DDEVICE9EX_GETTEXTURESTAGESTATE) },
                { API_TYPE.API_IDIRECT3DDEVICE9EX_SETRENDERSTATE, typeof(IDIRECT3DDEVICE9EX_SETRENDERSTATE) },
                { API_TYPE.API_IDIRECT3DDEVICE9EX_SETSAMPLERSTATE, typeof(IDIRECT3DDEVICE9EX_SETSAMPLERSTATE) },
                { API_TYPE.API_IDIRECT3DDEVICE9EX_SETTEXTURESTAGESTATE, typeof(IDIRECT3DDEVICE9EX_SETTEXTURESTAGESTATE) },
            };
            // The counter is shared by all calls, so values keep rising across kinds and no two
            // fields anywhere get the same number.
            int n = 1;
            foreach (var kind in kinds)
            {
                var call = (ApiLog)Activator.CreateInstance(kind.Value);
                // Strings get a text that includes a non-ASCII character, enums get the counter
                // through Enum.ToObject even when no member has that value, and every other field
                // goes through Convert.ChangeType. That last branch throws for types that are not
                // IConvertible, such as arrays, or when the counter does not fit the field type,
                // so the listed classes may hold only such fields.
                foreach (FieldInfo f in kind.Value.GetFields())
                    f.SetValue(call, f.FieldType == typeof(string) ? "Région " + n++ : f.FieldType.IsEnum ? Enum.ToObject(f.FieldType, n++) : Convert.ChangeType(n++, f.FieldType));
                AssertSameFields(call, LoadApiLog(kind.Key, EncodeApiLog(kind.Key, call)));
            }
            // Each API_TYPE member must decode from 64 zero bytes to a non-null record, so the
            // loader needs a case for every member and no record may need more than 64 bytes.
            foreach (API_TYPE kind in Enum.GetValues(typeof(API_TYPE)))
                Assert.NotNull(LoadApiLog(kind, new byte[64]));
            // An API type value that the loader does not handle gives null instead of a record or
            // an exception.
            Assert.Null(LoadApiLog((API_TYPE)999, new byte[12]));
        }

        /// <summary>
        /// Both directions of the data codec must give null for a DATA_TYPE value they do not
        /// handle.
        /// </summary>
        [Fact]
        public void UnknownDataTypeGivesNoPayload()
        {
            // The payload is non-empty, so the null comes from the unhandled type and not from too
            // little input.
            Assert.Null(LoadData((DATA_TYPE)999, new byte[] { 4, 0, 0, 0, 1, 2, 3, 4 }));
            // Encoding also gives null for such a type, even when the record itself is a valid
            // GenData.
            Assert.Null(EncodeData((DATA_TYPE)999, new GenData { DataSize = 1, Data = B(1) }));
        }
    }
}
