/*
 * Defines the Direct3D 9 capture records as classes, each able to report through EncodeSize the
 * exact byte count its encoding takes. Records fall into four families under PayloadObject: data
 * blocks, resources that point at data blocks by id, API call logs, and the state block. Sizes are
 * built bottom up. Fixed structures carry a constant size, and records add those constants to
 * their 4-byte ids and counts, plus CountedSize for each array that has no count field. Most
 * records size themselves from their count fields rather than their arrays' lengths, so the two
 * must be set together before encoding.
 */
using System;
using System.IO;

/// <summary>
/// Reads and writes the captured Direct3D 9 records. Every record has one Load and one Encode that
/// take the same fields in the same order; the encoder writes into a buffer of the record's
/// EncodeSize, so a size that disagrees with the fields written throws. Arrays without a count
/// field of their own are stored as a 32-bit element count followed by the elements.
/// </summary>
public partial class DX9PayloadLoader : Database.Liaisons.PayloadLoaderBase
{
    #region CLASSES
    /// <summary>
    /// Root of every record. Resource, Data and StateBlock keep this 0 default, so only their
    /// subclasses, and ApiLog with its subclasses, report real sizes.
    /// </summary>
    public class PayloadObject
    {
        public virtual UInt32 EncodeSize { get { return 0; } }
    }
    public class Resource : PayloadObject
    {
    }
    public class Data : PayloadObject
    {
    }
    public class StateBlock : PayloadObject
    {
    }
    #endregion

    #region STRUCTURES
    /// <summary>
    /// The light and material sizes count each of these as four floats, 16 bytes.
    /// </summary>
    public class D3DCOLORVALUE
    {
        public float r;
        public float g;
        public float b;
        public float a;
    }

    /// <summary>
    /// Counted as 12 bytes, three floats, in the light size.
    /// </summary>
    public class D3DVECTOR
    {
        public float x;
        public float y;
        public float z;
    }

    public class D3DLIGHT9
    {
        /// <summary>
        /// 104 = Type 4 + three colours 3*16 + Position and Direction 2*12 + seven floats 7*4, that
        /// is 4 + 48 + 24 + 28.
        /// </summary>
        public const UInt32 EncodeSize = 104;
        public D3DLIGHTTYPE Type;
        public D3DCOLORVALUE Diffuse = new D3DCOLORVALUE();
        public D3DCOLORVALUE Specular = new D3DCOLORVALUE();
        public D3DCOLORVALUE Ambient = new D3DCOLORVALUE();
        public D3DVECTOR Position = new D3DVECTOR();
        public D3DVECTOR Direction = new D3DVECTOR();
        public float Range;
        public float Falloff;
        public float Attenuation0;
        public float Attenuation1;
        public float Attenuation2;
        public float Theta;
        public float Phi;
    }

    public class D3DMATERIAL9
    {
        /// <summary>
        /// 68 = four colours of 16 bytes each plus the 4-byte Power.
        /// </summary>
        public const UInt32 EncodeSize = 68;
        public D3DCOLORVALUE Diffuse = new D3DCOLORVALUE();
        public D3DCOLORVALUE Ambient = new D3DCOLORVALUE();
        public D3DCOLORVALUE Specular = new D3DCOLORVALUE();
        public D3DCOLORVALUE Emissive = new D3DCOLORVALUE();
        public float Power;
    }

    public class D3DVIEWPORT9
    {
        /// <summary>
        /// 24 = six 4-byte fields, the four UInt32 extents and the two floats.
        /// </summary>
        public const UInt32 EncodeSize = 24;
        public UInt32 X;
        public UInt32 Y;
        public UInt32 Width;
        public UInt32 Height;
        public float MinZ;
        public float MaxZ;
    }

    public class RECT
    {
        /// <summary>
        /// 16 = four Int32 edges.
        /// </summary>
        public const UInt32 EncodeSize = 16;
        public Int32 left;
        public Int32 top;
        public Int32 right;
        public Int32 bottom;
    }

    public struct D3DSURFACE_DESC
    {
        /// <summary>
        /// 12 leaves 4 bytes for Format after the two 4-byte dimensions.
        /// </summary>
        public const UInt32 EncodeSize = 12;
        public D3DFORMAT Format;
        public UInt32 Width;
        public UInt32 Height;
    }

    public struct D3DVOLUME_DESC
    {
        /// <summary>
        /// 16 = Format plus Width, Height and Depth, 4 bytes each.
        /// </summary>
        public const UInt32 EncodeSize = 16;
        public D3DFORMAT Format;
        public UInt32 Width;
        public UInt32 Height;
        public UInt32 Depth;
    }

    /// <summary>
    /// Has no size constant of its own; IDirect3DIndexBuffer9Rsc counts this Format as 4 of its 8
    /// bytes.
    /// </summary>
    public struct D3DINDEXBUFFER_DESC
    {
        public D3DFORMAT Format;
    }

    public struct D3DVERTEXELEMENT9
    {
        /// <summary>
        /// 8 = two UInt16 fields (2 + 2) plus four single bytes.
        /// </summary>
        public const UInt32 EncodeSize = 8;
        public UInt16 Stream;
        public UInt16 Offset;
        public byte Type;
        public byte Method;
        public byte Usage;
        public byte UsageIndex;
    }
    #endregion

    #region DATA RECORDS
    /// <summary>
    /// A byte block and its size; the records below differ only in what the bytes hold.
    /// </summary>
    public class BlobData : Data
    {
        public UInt32 DataSize;
        public byte[] Data;
        /// <summary>
        /// EncodeSize trusts DataSize, not Data.Length, so setting one without the other changes
        /// the buffer size the encoder gets. For example, DataSize 256 gives 260.
        /// </summary>
        public override UInt32 EncodeSize { get { return 4 + DataSize; } }
    }
    public class GenData : BlobData { }
    public class PrimUpData : BlobData { }
    public class IDirect3DSurface9Data : BlobData { }
    public class IDirect3DVolume9Data : BlobData { }
    public class IDirect3DVertexBuffer9Data : BlobData { }
    public class IDirect3DIndexBuffer9Data : BlobData { }

    public class GenDataDiff : Data
    {
        public UInt32 ChunkHeadersSize;
        public UInt32 DataSize;
        public byte[] ChunkHeadersData;
        public byte[] Data;
        /// <summary>
        /// 8 covers the two size fields. For example, 24 header bytes and 1000 data bytes give
        /// 1032.
        /// </summary>
        public override UInt32 EncodeSize { get { return 8 + ChunkHeadersSize + DataSize; } }
    }

    public class GenCaptSysInfo : Data
    {
        public UInt32 CaptureDate_str_length;
        public byte[] Capture_Date;
        public UInt32 Info_str_length;
        public byte[] Info_string;
        /// <summary>
        /// 8 covers the two length fields, which give the byte lengths of the two byte arrays;
        /// lengths 10 and 40 give 58.
        /// </summary>
        public override UInt32 EncodeSize { get { return 8 + CaptureDate_str_length + Info_str_length; } }
    }

    public class IDirect3DTexture9Data : Data
    {
        /// <summary>
        /// Starts empty rather than null so EncodeSize can be read on a freshly made record.
        /// </summary>
        public UInt32[] SurfIDs = new UInt32[0];
        public override UInt32 EncodeSize { get { return CountedSize(SurfIDs); } }
    }

    public class IDirect3DCubeTexture9Data : Data
    {
        public UInt32[] PosXsurfID = new UInt32[0];
        public UInt32[] NegXsurfID = new UInt32[0];
        public UInt32[] PosYsurfID = new UInt32[0];
        public UInt32[] NegYsurfID = new UInt32[0];
        public UInt32[] PosZsurfID = new UInt32[0];
        public UInt32[] NegZsurfID = new UInt32[0];
        /// <summary>
        /// Each cube face's ids form its own counted array, so the size adds six CountedSize terms.
        /// </summary>
        public override UInt32 EncodeSize
        {
            get { return CountedSize(PosXsurfID) + CountedSize(NegXsurfID) + CountedSize(PosYsurfID) + CountedSize(NegYsurfID) + CountedSize(PosZsurfID) + CountedSize(NegZsurfID); }
        }
    }

    public class IDirect3DVolumeTexture9Data : Data
    {
        public UInt32[] VolumeIDs = new UInt32[0];
        public override UInt32 EncodeSize { get { return CountedSize(VolumeIDs); } }
    }

    public class IDirect3DVertexDeclaration9Data : Data
    {
        public D3DVERTEXELEMENT9[] Data = new D3DVERTEXELEMENT9[0];
        /// <summary>
        /// Here the element count comes from Data.Length itself; 4 bytes are added for it. For
        /// example, 5 elements give 4 + 5*8 = 44.
        /// </summary>
        public override UInt32 EncodeSize { get { return 4 + (UInt32)Data.Length * D3DVERTEXELEMENT9.EncodeSize; } }
    }

    /// <summary>
    /// The fields of a vertex or pixel shader data record, in their stored order.
    /// </summary>
    public class Shader9Data : Data
    {
        public UInt32 SourceCodeSize;
        public byte[] SourceCode;
        public UInt32 ShaderFunctionNameSize;
        public byte[] ShaderFunctionName;
        public UInt32 NumDefs;
        public UInt32[] DefIDs;
        public UInt32 BinaryCodeSize;
        public byte[] BinaryCode;
        /// <summary>
        /// 16 covers the four size and count fields. NumDefs, not DefIDs.Length, sets the id bytes,
        /// so a new record with null arrays still reports 16. Example: source 100, name 5, 2 defs
        /// and binary 64 give 16 + 100 + 5 + 8 + 64 = 193.
        /// </summary>
        public override UInt32 EncodeSize { get { return 16 + SourceCodeSize + ShaderFunctionNameSize + NumDefs * 4 + BinaryCodeSize; } }
    }
    public class IDirect3DVertexShader9Data : Shader9Data { }
    public class IDirect3DPixelShader9Data : Shader9Data { }

    public class ID3DXEffectData : Data
    {
        public UInt32 SourceCodeSize;
        public byte[] SourceCode;
        public UInt32 NumDefs;
        public UInt32[] DefIDs;
        /// <summary>
        /// 8 covers SourceCodeSize and NumDefs. A 500-byte source with 3 defines gives 8 + 500 + 12
        /// = 520.
        /// </summary>
        public override UInt32 EncodeSize { get { return 8 + SourceCodeSize + NumDefs * 4; } }
    }

    public class ShaderDefinesData : Data
    {
        public UInt32 NameSize;
        public byte[] Name;
        public UInt32 DefSize;
        public byte[] Define;
        /// <summary>
        /// 8 covers the two size fields; a 6-byte name with a 10-byte define gives 24.
        /// </summary>
        public override UInt32 EncodeSize { get { return 8 + NameSize + DefSize; } }
    }

    /// <summary>
    /// Each light is its 4-byte index, a 4-byte enabled flag and an encoded D3DLIGHT9.
    /// </summary>
    public class LightData : Data
    {
        /// <summary>
        /// 8 + 104 = 112 bytes per light. Data has to hold NumLights times that; 3 lights make a
        /// record of 4 + 336 = 340.
        /// </summary>
        public const UInt32 RecordSize = 8 + D3DLIGHT9.EncodeSize;
        public UInt32 NumLights;
        public byte[] Data;
        public override UInt32 EncodeSize { get { return 4 + NumLights * RecordSize; } }
    }

    /// <summary>
    /// Each clip plane is its 4-byte index and four floats.
    /// </summary>
    public class ClipPlaneData : Data
    {
        /// <summary>
        /// 20 = the 4-byte index plus four 4-byte floats.
        /// </summary>
        public const UInt32 RecordSize = 20;
        public UInt32 NumClipPlanes;
        public byte[] Data;
        public override UInt32 EncodeSize { get { return 4 + NumClipPlanes * RecordSize; } }
    }

    /// <summary>
    /// Each palette is its 4-byte index and 256 packed colours.
    /// </summary>
    public class PaletteData : Data
    {
        /// <summary>
        /// 1028 = the 4-byte index plus 256 colours of 4 bytes each.
        /// </summary>
        public const UInt32 RecordSize = 1028;
        public UInt32 NumPalettes;
        public byte[] Data;
        public override UInt32 EncodeSize { get { return 4 + NumPalettes * RecordSize; } }
    }

    /// <summary>
    /// Each transform is its 4-byte index and a 4x4 float matrix, row by row.
    /// </summary>
    public class TransformData : Data
    {
        /// <summary>
        /// 68 = the 4-byte index plus 16 floats of 4 bytes; 2 transforms make 4 + 136 = 140.
        /// </summary>
        public const UInt32 RecordSize = 68;
        public UInt32 NumTransforms;
        public byte[] Data;
        public override UInt32 EncodeSize { get { return 4 + NumTransforms * RecordSize; } }
    }

    public class RegisterData : Data
    {
        public UInt32 NumChunks;
        public UInt32[] ChunkIDs;
        /// <summary>
        /// The size follows NumChunks; ChunkIDs stays null until set, so it has to be given
        /// NumChunks entries to match.
        /// </summary>
        public override UInt32 EncodeSize { get { return 4 + NumChunks * 4; } }
    }

    /// <summary>
    /// Length registers of RegSize bytes each, from register StartReg on.
    /// </summary>
    public class RegisterChunkData : Data
    {
        public UInt32 StartReg;
        public UInt32 Length;
        public UInt32 RegSize;
        public byte[] Data;
        /// <summary>
        /// 12 covers StartReg, Length and RegSize. For example, 4 registers of 16 bytes give 12 +
        /// 64 = 76.
        /// </summary>
        public override UInt32 EncodeSize { get { return 12 + Length * RegSize; } }
    }
    #endregion

    #region RESOURCE RECORDS
    /// <summary>
    /// A resource whose record holds only the id of its data block.
    /// </summary>
    public class DataRsc : Resource
    {
        public UInt32 DataID;
        /// <summary>
        /// The record is just the 4-byte DataID.
        /// </summary>
        public override UInt32 EncodeSize { get { return 4; } }
    }
    public class IDirect3DTexture9Rsc : DataRsc { }
    public class IDirect3DCubeTexture9Rsc : DataRsc { }
    public class IDirect3DVolumeTexture9Rsc : DataRsc { }
    public class IDirect3DVertexBuffer9Rsc : DataRsc { }
    public class IDirect3DVertexDeclaration9Rsc : DataRsc { }
    public class ID3DXEffectRsc : DataRsc { }

    public class IDirect3DSurface9Rsc : Resource
    {
        public UInt32 ParentID;
        public UInt32 DataID;
        public D3DSURFACE_DESC Description;
        /// <summary>
        /// 8 = ParentID and DataID, plus 12 for the description, 20 in all.
        /// </summary>
        public override UInt32 EncodeSize { get { return 8 + D3DSURFACE_DESC.EncodeSize; } }
    }

    public class IDirect3DSurface9ExRsc : Resource
    {
        public UInt32 DataID;
        public D3DSURFACE_DESC Description;
        /// <summary>
        /// Unlike IDirect3DSurface9Rsc it stores no ParentID, so it is 4 bytes shorter: 16.
        /// </summary>
        public override UInt32 EncodeSize { get { return 4 + D3DSURFACE_DESC.EncodeSize; } }
    }

    public class IDirect3DVolume9Rsc : Resource
    {
        public UInt32 DataID;
        public D3DVOLUME_DESC Description;
        /// <summary>
        /// 4 for DataID plus 16 for the volume description gives 20.
        /// </summary>
        public override UInt32 EncodeSize { get { return 4 + D3DVOLUME_DESC.EncodeSize; } }
    }

    public class IDirect3DIndexBuffer9Rsc : Resource
    {
        public UInt32 DataID;
        public D3DINDEXBUFFER_DESC Description;
        /// <summary>
        /// 8 = DataID plus the 4-byte Format of the description.
        /// </summary>
        public override UInt32 EncodeSize { get { return 8; } }
    }

    public class IDirect3DVertexShader9Rsc : Resource
    {
        public UInt32 DataID;
        public UInt32 EffectID;
        public UInt32 FXCompilationFlags;
        public UInt32 VSModel;
        /// <summary>
        /// 16 = the four UInt32 fields.
        /// </summary>
        public override UInt32 EncodeSize { get { return 16; } }
    }

    public class IDirect3DPixelShader9Rsc : Resource
    {
        public UInt32 DataID;
        public UInt32 EffectID;
        public UInt32 FXCompilationFlags;
        public UInt32 PSModel;
        /// <summary>
        /// Same 16-byte layout as the vertex shader resource, with PSModel in place of VSModel.
        /// </summary>
        public override UInt32 EncodeSize { get { return 16; } }
    }
    #endregion

    #region CALL RECORDS
    /// <summary>
    /// Every call record starts with the ids of its parent and of the object it was called on.
    /// </summary>
    public class ApiLog : PayloadObject
    {
        public UInt32 ParentId;
        public UInt32 ObjectId;
        /// <summary>
        /// 8 = ParentId and ObjectId.
        /// </summary>
        public override UInt32 EncodeSize { get { return 8; } }
    }

    /// <summary>
    /// The wrapped draw, clear, copy and lock calls first hold the id of the state block they ran under.
    /// </summary>
    public class ErgLog : ApiLog
    {
        public UInt32 StateblockId;
        /// <summary>
        /// 12 = the two ApiLog ids plus StateblockId.
        /// </summary>
        public override UInt32 EncodeSize { get { return 12; } }
    }
    public class IDIRECT3DDEVICE9_COLORFILL : ErgLog { }
    public class IDIRECT3DDEVICE9EX_COMPOSERECTS : ErgLog { }
    /// <summary>
    /// Derives from ApiLog, not ErgLog, so its record has no state-block id and takes 8 bytes,
    /// unlike IDIRECT3DDEVICE9_COLORFILL.
    /// </summary>
    public class IDIRECT3DDEVICE9EX_COLORFILL : ApiLog { }
    public class IDIRECT3DDEVICE9_BEGINSCENE : ErgLog { }
    public class IDIRECT3DDEVICE9EX_BEGINSCENE : ErgLog { }
    public class IDIRECT3DCUBETEXTURE9_LOCKRECT : ErgLog { }
    public class IDIRECT3DDEVICE9_DRAWRECTPATCH : ErgLog { }
    public class IDIRECT3DDEVICE9EX_DRAWRECTPATCH : ErgLog { }
    public class IDIRECT3DDEVICE9_DRAWTRIPATCH : ErgLog { }
    public class IDIRECT3DDEVICE9EX_DRAWTRIPATCH : ErgLog { }
    public class IDIRECT3DDEVICE9_PROCESSVERTICES : ErgLog { }
    public class IDIRECT3DDEVICE9EX_PROCESSVERTICES : ErgLog { }
    public class IDIRECT3DSURFACE9_LOCKRECT : ErgLog { }
    public class IDIRECT3DTEXTURE9_LOCKRECT : ErgLog { }
    public class IDIRECT3DDEVICE9_UPDATETEXTURE : ErgLog { }
    public class IDIRECT3DDEVICE9EX_UPDATETEXTURE : ErgLog { }
    public class IDIRECT3DVOLUME9_LOCKBOX : ErgLog { }
    public class IDIRECT3DVOLUMETEXTURE9_LOCKBOX : ErgLog { }
    /// <summary>
    /// From here to the stream-frequency calls, each record keeps only the two ApiLog ids, 8 bytes.
    /// </summary>
    public class IGPA_GT_ENDREGION : ApiLog { }
    public class EXPORT_D3DPERF_SETMARKER : ApiLog { }
    public class EXPORT_D3DPERF_BEGINEVENT : ApiLog { }
    public class EXPORT_D3DPERF_ENDEVENT : ApiLog { }
    public class IDIRECT3DDEVICE9_PRESENT : ApiLog { }
    public class IDIRECT3DDEVICE9_RESET : ApiLog { }
    public class IDIRECT3DDEVICE9_SETSTREAMSOURCEFREQ : ApiLog { }
    public class IDIRECT3DDEVICE9EX_PRESENT : ApiLog { }
    public class IDIRECT3DDEVICE9EX_PRESENTEX : ApiLog { }
    public class IDIRECT3DDEVICE9EX_RESET : ApiLog { }
    public class IDIRECT3DDEVICE9EX_RESETEX : ApiLog { }
    public class IDIRECT3DDEVICE9EX_SETSTREAMSOURCEFREQ : ApiLog { }

    public class ClearLog : ErgLog
    {
        public UInt32 Flags;
        public UInt32 Color;
        /// <summary>
        /// 20 = 12 from ErgLog plus Flags and Color.
        /// </summary>
        public override UInt32 EncodeSize { get { return 20; } }
    }
    public class IDIRECT3DDEVICE9_CLEAR : ClearLog { }
    public class IDIRECT3DDEVICE9EX_CLEAR : ClearLog { }

    public class DrawPrimitiveLog : ErgLog
    {
        public D3DPRIMITIVETYPE PrimitiveType;
        public UInt32 StartVertex;
        public UInt32 PrimitiveCount;
        /// <summary>
        /// 24 = 12 from ErgLog plus three 4-byte fields, the primitive type among them.
        /// </summary>
        public override UInt32 EncodeSize { get { return 24; } }
    }
    public class IDIRECT3DDEVICE9_DRAWPRIMITIVE : DrawPrimitiveLog { }
    public class IDIRECT3DDEVICE9EX_DRAWPRIMITIVE : DrawPrimitiveLog { }

    public class DrawIndexedPrimitiveLog : ErgLog
    {
        public D3DPRIMITIVETYPE PrimitiveType;
        public Int32 BaseVertexIndex;
        public UInt32 startIndex;
        public UInt32 primCount;
        /// <summary>
        /// 28 = 12 plus four 4-byte fields; BaseVertexIndex is the one signed field.
        /// </summary>
        public override UInt32 EncodeSize { get { return 28; } }
    }
    public class IDIRECT3DDEVICE9_DRAWINDEXEDPRIMITIVE : DrawIndexedPrimitiveLog { }
    public class IDIRECT3DDEVICE9EX_DRAWINDEXEDPRIMITIVE : DrawIndexedPrimitiveLog { }

    /// <summary>
    /// The user-pointer draws hold the ids of the data records their vertices (and indices) were saved in.
    /// </summary>
    public class DrawPrimitiveUPLog : ErgLog
    {
        public D3DPRIMITIVETYPE PrimitiveType;
        public UInt32 PrimitiveCount;
        public UInt32 pVertexStreamZeroData;
        public UInt32 VertexStreamZeroStride;
        /// <summary>
        /// 28 = 12 plus PrimitiveType, PrimitiveCount, the vertex data id and the stride.
        /// </summary>
        public override UInt32 EncodeSize { get { return 28; } }
    }
    public class IDIRECT3DDEVICE9_DRAWPRIMITIVEUP : DrawPrimitiveUPLog { }
    public class IDIRECT3DDEVICE9EX_DRAWPRIMITIVEUP : DrawPrimitiveUPLog { }

    public class DrawIndexedPrimitiveUPLog : ErgLog
    {
        public D3DPRIMITIVETYPE PrimitiveType;
        public UInt32 MinVertexIndex;
        public UInt32 NumVertices;
        public UInt32 PrimitiveCount;
        public UInt32 pIndexData;
        public D3DFORMAT IndexDataFormat;
        public UInt32 pVertexStreamZeroData;
        public UInt32 VertexStreamZeroStride;
        /// <summary>
        /// 44 = 12 from ErgLog plus eight 4-byte fields, the index format among them.
        /// </summary>
        public override UInt32 EncodeSize { get { return 44; } }
    }
    public class IDIRECT3DDEVICE9_DRAWINDEXEDPRIMITIVEUP : DrawIndexedPrimitiveUPLog { }
    public class IDIRECT3DDEVICE9EX_DRAWINDEXEDPRIMITIVEUP : DrawIndexedPrimitiveUPLog { }

    public class StretchRectLog : ErgLog
    {
        public UInt32 pSourceSurface;
        public UInt32 pDestSurface;
        /// <summary>
        /// 20 = 12 plus the two surface ids.
        /// </summary>
        public override UInt32 EncodeSize { get { return 20; } }
    }
    public class IDIRECT3DDEVICE9_STRETCHRECT : StretchRectLog { }
    public class IDIRECT3DDEVICE9EX_STRETCHRECT : StretchRectLog { }

    public class UpdateSurfaceLog : ErgLog
    {
        public UInt32 pSourceSurface;
        public UInt32 pDestinationSurface;
        /// <summary>
        /// Same 20-byte layout as StretchRectLog.
        /// </summary>
        public override UInt32 EncodeSize { get { return 20; } }
    }
    public class IDIRECT3DDEVICE9_UPDATESURFACE : UpdateSurfaceLog { }
    public class IDIRECT3DDEVICE9EX_UPDATESURFACE : UpdateSurfaceLog { }

    /// <summary>
    /// A buffer lock: the locked range and the id of the data record the locked bytes were saved in.
    /// </summary>
    public class LockLog : ErgLog
    {
        public UInt32 OffsetToLock;
        public UInt32 SizeToLock;
        public UInt32 ppbData;
        /// <summary>
        /// 24 = 12 plus offset, size and the data id.
        /// </summary>
        public override UInt32 EncodeSize { get { return 24; } }
    }
    public class IDIRECT3DVERTEXBUFFER9_LOCK : LockLog { }
    public class IDIRECT3DINDEXBUFFER9_LOCK : LockLog { }

    public class SetRenderTargetLog : ApiLog
    {
        public UInt32 RenderTargetIndex;
        public UInt32 pRenderTarget;
        /// <summary>
        /// An ApiLog, so there is no state-block id: 8 + 8 = 16.
        /// </summary>
        public override UInt32 EncodeSize { get { return 16; } }
    }
    public class IDIRECT3DDEVICE9_SETRENDERTARGET : SetRenderTargetLog { }
    public class IDIRECT3DDEVICE9EX_SETRENDERTARGET : SetRenderTargetLog { }

    public class SetDepthStencilSurfaceLog : ApiLog
    {
        public UInt32 pNewZStencil;
        /// <summary>
        /// 12 = 8 plus the one surface id.
        /// </summary>
        public override UInt32 EncodeSize { get { return 12; } }
    }
    public class IDIRECT3DDEVICE9_SETDEPTHSTENCILSURFACE : SetDepthStencilSurfaceLog { }
    public class IDIRECT3DDEVICE9EX_SETDEPTHSTENCILSURFACE : SetDepthStencilSurfaceLog { }

    public class GetBackBufferLog : ApiLog
    {
        public UInt32 ppBackBuffer;
        /// <summary>
        /// 12 = 8 plus the back-buffer id; the device and swap-chain variants below all share it.
        /// </summary>
        public override UInt32 EncodeSize { get { return 12; } }
    }
    public class IDIRECT3DDEVICE9_GETBACKBUFFER : GetBackBufferLog { }
    public class IDIRECT3DDEVICE9EX_GETBACKBUFFER : GetBackBufferLog { }
    public class IDIRECT3DSWAPCHAIN9_GETBACKBUFFER : GetBackBufferLog { }
    public class IDIRECT3DSWAPCHAIN9EX_GETBACKBUFFER : GetBackBufferLog { }

    /// <summary>
    /// The state calls: which state (a sampler, render or texture-stage state) and its raw 32-bit value.
    /// </summary>
    public class SetSamplerStateLog : ApiLog
    {
        public D3DSAMPLERSTATETYPE Type;
        public UInt32 Value;
        /// <summary>
        /// 16 = 8 plus the 4-byte state type and the value.
        /// </summary>
        public override UInt32 EncodeSize { get { return 16; } }
    }
    public class IDIRECT3DDEVICE9_SETSAMPLERSTATE : SetSamplerStateLog { }
    public class IDIRECT3DDEVICE9EX_SETSAMPLERSTATE : SetSamplerStateLog { }

    public class GetSamplerStateLog : ApiLog
    {
        public D3DSAMPLERSTATETYPE Type;
        public UInt32 pValue;
        /// <summary>
        /// The Get variants keep the 16-byte layout, with pValue in place of Value.
        /// </summary>
        public override UInt32 EncodeSize { get { return 16; } }
    }
    public class IDIRECT3DDEVICE9_GETSAMPLERSTATE : GetSamplerStateLog { }
    public class IDIRECT3DDEVICE9EX_GETSAMPLERSTATE : GetSamplerStateLog { }

    public class SetRenderStateLog : ApiLog
    {
        public DX9_RENDER_STATE State;
        public UInt32 Value;
        /// <summary>
        /// 16 = 8 plus the render state and its value; the texture-stage pairs below use the same
        /// layout.
        /// </summary>
        public override UInt32 EncodeSize { get { return 16; } }
    }
    public class IDIRECT3DDEVICE9_SETRENDERSTATE : SetRenderStateLog { }
    public class IDIRECT3DDEVICE9EX_SETRENDERSTATE : SetRenderStateLog { }

    public class GetRenderStateLog : ApiLog
    {
        public DX9_RENDER_STATE State;
        public UInt32 pValue;
        public override UInt32 EncodeSize { get { return 16; } }
    }
    public class IDIRECT3DDEVICE9_GETRENDERSTATE : GetRenderStateLog { }
    public class IDIRECT3DDEVICE9EX_GETRENDERSTATE : GetRenderStateLog { }

    public class SetTextureStageStateLog : ApiLog
    {
        public D3DTEXTURESTAGESTATETYPE Type;
        public UInt32 Value;
        public override UInt32 EncodeSize { get { return 16; } }
    }
    public class IDIRECT3DDEVICE9_SETTEXTURESTAGESTATE : SetTextureStageStateLog { }
    public class IDIRECT3DDEVICE9EX_SETTEXTURESTAGESTATE : SetTextureStageStateLog { }

    public class GetTextureStageStateLog : ApiLog
    {
        public D3DTEXTURESTAGESTATETYPE Type;
        public UInt32 pValue;
        public override UInt32 EncodeSize { get { return 16; } }
    }
    public class IDIRECT3DDEVICE9_GETTEXTURESTAGESTATE : GetTextureStageStateLog { }
    public class IDIRECT3DDEVICE9EX_GETTEXTURESTAGESTATE : GetTextureStageStateLog { }

    /// <summary>
    /// A marker or region start: its colour and name, the name second as the log entry reads it. The name
    /// is stored as a 32-bit byte count and its UTF-16 text with the terminator.
    /// </summary>
    public class MarkerLog : ApiLog
    {
        public UInt32 in_color;
        public string in_name = "";
        /// <summary>
        /// 16 = 8 from ApiLog + in_color + the 4-byte byte count. The name "ab" with its terminator
        /// is 3 UTF-16 units, 6 bytes, giving 22. An empty name gives 18, and a null name
        /// concatenated with the terminator is "\0", so it also gives 18.
        /// </summary>
        public override UInt32 EncodeSize { get { return 16 + (UInt32)System.Text.Encoding.Unicode.GetByteCount(in_name + "\0"); } }
    }
    public class IGPA_GT_BEGINREGION : MarkerLog { }
    public class IGPA_GT_SETMARKER : MarkerLog { }
    #endregion

    #region STATE BLOCK
    /// <summary>
    /// A new block holds the Direct3D 9 counts: 103 render states, 21 samplers of 13 sampler
    /// states, 21 texture slots, 4 render targets and 16 vertex streams. The viewport, scissor
    /// rectangle and material are optional; null means the capture had none.
    /// </summary>
    public class StateBlockD3D9 : StateBlock
    {
        /// <summary>
        /// One raw value per render state.
        /// </summary>
        public UInt32[] RStates = new UInt32[103];
        /// <summary>
        /// A jagged array; the constructor fills every slot with its own 13-entry array.
        /// </summary>
        public UInt32[][] SamplerStates = new UInt32[21][];
        public UInt32[] TextureIDs = new UInt32[21];
        public UInt32 VSID;
        public UInt32 PSID;
        public UInt32 ProcessingOptionsFlags;
        public UInt32 VSRegFID;
        public UInt32 VSRegIID;
        public UInt32 VSRegBID;
        public UInt32 PSRegFID;
        public UInt32 PSRegIID;
        public UInt32 PSRegBID;
        public UInt32 Transforms;
        public UInt32 PalettesID;
        public UInt32 ClipPlanesID;
        public UInt32 LightsID;
        public UInt32[] RTargetIDs = new UInt32[4];
        public UInt32 ZSResID;
        public UInt32 VertexDeclID;
        public UInt32[] VertBufIDs = new UInt32[16];
        public UInt32[] Strides = new UInt32[16];
        public UInt32[] VertBufOffsets = new UInt32[16];
        public UInt32[] Freqs = new UInt32[16];
        public UInt32 IndBufID;
        public D3DVIEWPORT9 Viewport;
        public RECT ScissorRect;
        public D3DMATERIAL9 Material;

        /// <summary>
        /// Allocates each sampler slot up front so the foreach in EncodeSize meets no null stage on
        /// a new block.
        /// </summary>
        public StateBlockD3D9()
        {
            for (int i = 0; i < SamplerStates.Length; i++)
            {
                SamplerStates[i] = new UInt32[13];
            }
        }

        public override UInt32 EncodeSize
        {
            get
            {
                // Starts from a fixed 4 bytes before any arrays are added.
                UInt32 totalSize = 4;
                foreach (UInt32[] stage in SamplerStates)
                {
                    // Each of the 21 sampler stages is counted as its own array, so changing an
                    // inner array's length changes the size.
                    totalSize += CountedSize(stage);
                }
                totalSize += CountedSize(RStates) + CountedSize(TextureIDs) + CountedSize(RTargetIDs) + CountedSize(VertBufIDs)
                    + CountedSize(Strides) + CountedSize(VertBufOffsets) + CountedSize(Freqs);
                // 16 * 4 covers the sixteen single UInt32 fields, from VSID through IndBufID,
                // Transforms and ZSResID included.
                totalSize += 16 * 4;
                // Each optional group is a presence byte, then the group when present.
                totalSize += 3 + (Viewport != null ? D3DVIEWPORT9.EncodeSize : 0) + (ScissorRect != null ? RECT.EncodeSize : 0)
                    + (Material != null ? D3DMATERIAL9.EncodeSize : 0);
                // With no optional group the tail is 3 bytes; with all three present it is 3 + 24
                // + 16 + 68 = 111.
                return totalSize;
            }
        }
    }
    #endregion
}
