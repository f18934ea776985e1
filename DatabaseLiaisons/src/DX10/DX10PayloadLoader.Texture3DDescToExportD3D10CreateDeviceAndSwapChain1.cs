/*
 * Converts Direct3D 10 and DXGI descriptor structures, and recorded call records, to and from a
 * flat binary layout using BinaryReader and BinaryWriter. Each Load method reads fields in exactly
 * the order its Encode counterpart writes them, so any change to one side must be made to the
 * other. Plain structures are read from or written to a stream supplied by the caller, and nested
 * members call the matching helper inline: a mode descriptor includes a rational, a swap-chain
 * descriptor includes a mode and a sample descriptor, and a region header includes a RECT. The
 * EXPORT_ records work on whole byte arrays: loaders wrap the input in a MemoryStream, and
 * encoders fill a buffer sized by EncodeSize. In these records, pointer-like members travel as
 * 64-bit values, optional members follow a one-byte presence flag, and enumerations travel as
 * 32-bit unsigned values.
 */
using System;
using System.Drawing.Imaging;
using System.Text;
using System.IO;
using DBCommon;

namespace Database.Liaisons.DX10
{	
	public partial class DX10PayloadLoader
	{
		/// <summary>
		/// Writes the nine fields in declaration order. Format and Usage are cast to UInt32, which
		/// selects the four-byte Write overload whatever the enum's underlying type, so a reader
		/// must take them back at these same positions with ReadUInt32 casts.
		/// </summary>
		public static void EncodeD3D10_TEXTURE3D_DESC( BinaryWriter wrw, DX10PayloadLoader.D3D10_TEXTURE3D_DESC in_pObject)
		{
		    wrw.Write(in_pObject.Width);
		    wrw.Write(in_pObject.Height);
		    wrw.Write(in_pObject.Depth);
		    wrw.Write(in_pObject.MipLevels);
		    wrw.Write((UInt32)in_pObject.Format);
		    wrw.Write((UInt32)in_pObject.Usage);
		    wrw.Write(in_pObject.BindFlags);
		    wrw.Write(in_pObject.CPUAccessFlags);
		    wrw.Write(in_pObject.MiscFlags);
		}
		
		/// <summary>
		/// Fills a fresh viewport by reading six fields in the order EncodeD3D10_VIEWPORT writes
		/// them. Each Load overload is chosen by the field's type, so its width must match what
		/// BinaryWriter.Write produces for that type.
		/// </summary>
		public static DX10PayloadLoader.D3D10_VIEWPORT LoadD3D10_VIEWPORT( BinaryReader rdr)
		{
		    DX10PayloadLoader.D3D10_VIEWPORT s = new DX10PayloadLoader.D3D10_VIEWPORT();
		    Load( ref s.TopLeftX, rdr);
		    Load( ref s.TopLeftY, rdr);
		    Load( ref s.Width, rdr);
		    Load( ref s.Height, rdr);
		    Load( ref s.MinDepth, rdr);
		    Load( ref s.MaxDepth, rdr);
		    return s;
		}
		
		public static void EncodeD3D10_VIEWPORT( BinaryWriter wrw, DX10PayloadLoader.D3D10_VIEWPORT in_pObject)
		{
		    wrw.Write(in_pObject.TopLeftX);
		    wrw.Write(in_pObject.TopLeftY);
		    wrw.Write(in_pObject.Width);
		    wrw.Write(in_pObject.Height);
		    wrw.Write(in_pObject.MinDepth);
		    wrw.Write(in_pObject.MaxDepth);
		}
		
		/// <summary>
		/// Reads the six numeric fields first and the three enumerations last, mirroring
		/// EncodeD3DX10_IMAGE_INFO. The enums are read as raw UInt32 values and cast, and a C# enum
		/// cast does not validate, so an out-of-range number is kept as it is.
		/// </summary>
		public static DX10PayloadLoader.D3DX10_IMAGE_INFO LoadD3DX10_IMAGE_INFO( BinaryReader rdr)
		{
		    DX10PayloadLoader.D3DX10_IMAGE_INFO s = new DX10PayloadLoader.D3DX10_IMAGE_INFO();
		    Load( ref s.Width, rdr);
		    Load( ref s.Height, rdr);
		    Load( ref s.Depth, rdr);
		    Load( ref s.ArraySize, rdr);
		    Load( ref s.MipLevels, rdr);
		    Load( ref s.MiscFlags, rdr);
		    s.Format = (DX10PayloadLoader.DXGI_FORMAT)rdr.ReadUInt32();
		    s.ResourceDimension = (DX10PayloadLoader.D3D10_RESOURCE_DIMENSION)rdr.ReadUInt32();
		    s.ImageFileFormat = (DX10PayloadLoader.D3DX10_IMAGE_FILE_FORMAT)rdr.ReadUInt32();
		    return s;
		}
		
		/// <summary>
		/// Writes the enumerations last, as UInt32 values, so the layout lines up with the three
		/// ReadUInt32 calls at the end of LoadD3DX10_IMAGE_INFO.
		/// </summary>
		public static void EncodeD3DX10_IMAGE_INFO( BinaryWriter wrw, DX10PayloadLoader.D3DX10_IMAGE_INFO in_pObject)
		{
		    wrw.Write(in_pObject.Width);
		    wrw.Write(in_pObject.Height);
		    wrw.Write(in_pObject.Depth);
		    wrw.Write(in_pObject.ArraySize);
		    wrw.Write(in_pObject.MipLevels);
		    wrw.Write(in_pObject.MiscFlags);
		    wrw.Write((UInt32)in_pObject.Format);
		    wrw.Write((UInt32)in_pObject.ResourceDimension);
		    wrw.Write((UInt32)in_pObject.ImageFileFormat);
		}
		
		/// <summary>
		/// Usage sits between MipLevels and BindFlags, and Format comes after MiscFlags. Moving
		/// either cast read to another position would shift every later field, including the
		/// trailing Filter, MipFilter and pSrcInfo.
		/// </summary>
		public static DX10PayloadLoader.D3DX10_IMAGE_LOAD_INFO LoadD3DX10_IMAGE_LOAD_INFO( BinaryReader rdr)
		{
		    DX10PayloadLoader.D3DX10_IMAGE_LOAD_INFO s = new DX10PayloadLoader.D3DX10_IMAGE_LOAD_INFO();
		    Load( ref s.Width, rdr);
		    Load( ref s.Height, rdr);
		    Load( ref s.Depth, rdr);
		    Load( ref s.FirstMipLevel, rdr);
		    Load( ref s.MipLevels, rdr);
		    s.Usage = (DX10PayloadLoader.D3D10_USAGE)rdr.ReadUInt32();
		    Load( ref s.BindFlags, rdr);
		    Load( ref s.CpuAccessFlags, rdr);
		    Load( ref s.MiscFlags, rdr);
		    s.Format = (DX10PayloadLoader.DXGI_FORMAT)rdr.ReadUInt32();
		    Load( ref s.Filter, rdr);
		    Load( ref s.MipFilter, rdr);
		    Load( ref s.pSrcInfo, rdr);
		    return s;
		}
		
		/// <summary>
		/// Mirrors LoadD3DX10_IMAGE_LOAD_INFO field for field. pSrcInfo is written with the
		/// overload for its declared type, and the loader reads it back with the matching Load
		/// overload.
		/// </summary>
		public static void EncodeD3DX10_IMAGE_LOAD_INFO( BinaryWriter wrw, DX10PayloadLoader.D3DX10_IMAGE_LOAD_INFO in_pObject)
		{
		    wrw.Write(in_pObject.Width);
		    wrw.Write(in_pObject.Height);
		    wrw.Write(in_pObject.Depth);
		    wrw.Write(in_pObject.FirstMipLevel);
		    wrw.Write(in_pObject.MipLevels);
		    wrw.Write((UInt32)in_pObject.Usage);
		    wrw.Write(in_pObject.BindFlags);
		    wrw.Write(in_pObject.CpuAccessFlags);
		    wrw.Write(in_pObject.MiscFlags);
		    wrw.Write((UInt32)in_pObject.Format);
		    wrw.Write(in_pObject.Filter);
		    wrw.Write(in_pObject.MipFilter);
		    wrw.Write(in_pObject.pSrcInfo);
		}
		
		/// <summary>
		/// The refresh rate is a nested record, so LoadDXGI_RATIONAL consumes its Numerator and
		/// Denominator inline between Height and Format. The three enumerations follow as 32-bit
		/// values.
		/// </summary>
		public static DX10PayloadLoader.DXGI_MODE_DESC LoadDXGI_MODE_DESC( BinaryReader rdr)
		{
		    DX10PayloadLoader.DXGI_MODE_DESC s = new DX10PayloadLoader.DXGI_MODE_DESC();
		    Load( ref s.Width, rdr);
		    Load( ref s.Height, rdr);
		    s.RefreshRate = LoadDXGI_RATIONAL( rdr);
		    s.Format = (DX10PayloadLoader.DXGI_FORMAT)rdr.ReadUInt32();
		    s.ScanlineOrdering = (DX10PayloadLoader.DXGI_MODE_SCANLINE_ORDER)rdr.ReadUInt32();
		    s.Scaling = (DX10PayloadLoader.DXGI_MODE_SCALING)rdr.ReadUInt32();
		    return s;
		}
		
		/// <summary>
		/// Writes the rational between Height and Format through EncodeDXGI_RATIONAL, so the mode
		/// layout stays identical wherever a DXGI_MODE_DESC is embedded.
		/// </summary>
		public static void EncodeDXGI_MODE_DESC( BinaryWriter wrw, DX10PayloadLoader.DXGI_MODE_DESC in_pObject)
		{
		    wrw.Write(in_pObject.Width);
		    wrw.Write(in_pObject.Height);
		    EncodeDXGI_RATIONAL( wrw, in_pObject.RefreshRate);
		    wrw.Write((UInt32)in_pObject.Format);
		    wrw.Write((UInt32)in_pObject.ScanlineOrdering);
		    wrw.Write((UInt32)in_pObject.Scaling);
		}

		/// <summary>
		/// Reads the numerator before the denominator; LoadDXGI_MODE_DESC relies on this helper to
		/// consume exactly these two fields.
		/// </summary>
		public static DX10PayloadLoader.DXGI_RATIONAL LoadDXGI_RATIONAL( BinaryReader rdr)
		{
		    DX10PayloadLoader.DXGI_RATIONAL s = new DX10PayloadLoader.DXGI_RATIONAL();
		    Load( ref s.Numerator, rdr);
		    Load( ref s.Denominator, rdr);
		    return s;
		}
		
		public static void EncodeDXGI_RATIONAL( BinaryWriter wrw, DX10PayloadLoader.DXGI_RATIONAL in_pObject)
		{
		    wrw.Write(in_pObject.Numerator);
		    wrw.Write(in_pObject.Denominator);
		}
		
		/// <summary>
		/// Reads the red, green and blue channels in that order, matching EncodeDXGI_RGB.
		/// </summary>
		public static DX10PayloadLoader.DXGI_RGB LoadDXGI_RGB( BinaryReader rdr)
		{
		    DX10PayloadLoader.DXGI_RGB s = new DX10PayloadLoader.DXGI_RGB();
		    Load( ref s.Red, rdr);
		    Load( ref s.Green, rdr);
		    Load( ref s.Blue, rdr);
		    return s;
		}
		
		public static void EncodeDXGI_RGB( BinaryWriter wrw, DX10PayloadLoader.DXGI_RGB in_pObject)
		{
		    wrw.Write(in_pObject.Red);
		    wrw.Write(in_pObject.Green);
		    wrw.Write(in_pObject.Blue);
		}
		
		/// <summary>
		/// Reads Count before Quality; LoadDXGI_SWAP_CHAIN_DESC calls this directly after the mode
		/// descriptor.
		/// </summary>
		public static DX10PayloadLoader.DXGI_SAMPLE_DESC LoadDXGI_SAMPLE_DESC( BinaryReader rdr)
		{
		    DX10PayloadLoader.DXGI_SAMPLE_DESC s = new DX10PayloadLoader.DXGI_SAMPLE_DESC();
		    Load( ref s.Count, rdr);
		    Load( ref s.Quality, rdr);
		    return s;
		}
		
		public static void EncodeDXGI_SAMPLE_DESC( BinaryWriter wrw, DX10PayloadLoader.DXGI_SAMPLE_DESC in_pObject)
		{
		    wrw.Write(in_pObject.Count);
		    wrw.Write(in_pObject.Quality);
		}
		
		/// <summary>
		/// Reads the nested mode and sample descriptors first, then the scalar fields. Align and
		/// Align2 are part of the layout and must be consumed in place. SwapEffect, the only
		/// enumeration here, is read as UInt32 between Windowed and Flags.
		/// </summary>
		public static DX10PayloadLoader.DXGI_SWAP_CHAIN_DESC LoadDXGI_SWAP_CHAIN_DESC( BinaryReader rdr)
		{
		    DX10PayloadLoader.DXGI_SWAP_CHAIN_DESC s = new DX10PayloadLoader.DXGI_SWAP_CHAIN_DESC();
		    s.BufferDesc = LoadDXGI_MODE_DESC( rdr);
		    s.SampleDesc = LoadDXGI_SAMPLE_DESC( rdr);
		    Load( ref s.BufferUsage, rdr);
		    Load( ref s.BufferCount, rdr);
		    Load( ref s.Align, rdr);
		    Load( ref s.OutputWindow, rdr);
		    Load( ref s.Windowed, rdr);
		    s.SwapEffect = (DX10PayloadLoader.DXGI_SWAP_EFFECT)rdr.ReadUInt32();
		    Load( ref s.Flags, rdr);
		    Load( ref s.Align2, rdr);
		    return s;
		}
		
		/// <summary>
		/// Writes the nested descriptors through their own encoders before the scalar fields,
		/// keeping this layout in step with LoadDXGI_SWAP_CHAIN_DESC.
		/// </summary>
		public static void EncodeDXGI_SWAP_CHAIN_DESC( BinaryWriter wrw, DX10PayloadLoader.DXGI_SWAP_CHAIN_DESC in_pObject)
		{
		    EncodeDXGI_MODE_DESC( wrw, in_pObject.BufferDesc);
		    EncodeDXGI_SAMPLE_DESC( wrw, in_pObject.SampleDesc);
		    wrw.Write(in_pObject.BufferUsage);
		    wrw.Write(in_pObject.BufferCount);
		    wrw.Write(in_pObject.Align);
		    wrw.Write(in_pObject.OutputWindow);
		    wrw.Write(in_pObject.Windowed);
		    wrw.Write((UInt32)in_pObject.SwapEffect);
		    wrw.Write(in_pObject.Flags);
		    wrw.Write(in_pObject.Align2);
		}
		
		/// <summary>
		/// Data1 to Data3 come from their typed Load overloads. Data4 is then given a fresh array
		/// with a constant count of 8, so the branch always runs and every GUID consumes the three
		/// fields plus eight bytes.
		/// </summary>
		public static DX10PayloadLoader.GUID LoadGUID( BinaryReader rdr)
		{
		    UInt32 GUIDCount = 0;
		    DX10PayloadLoader.GUID s = new DX10PayloadLoader.GUID();
		    Load( ref s.Data1, rdr);
		    Load( ref s.Data2, rdr);
		    Load( ref s.Data3, rdr);
		    GUIDCount = 8;
		    if ( GUIDCount > 0)
		    {
		        s.Data4 = new byte[GUIDCount];
		        LoadArray( ref s.Data4, GUIDCount, rdr);
		    }
		    return s;
		}
		
		/// <summary>
		/// Also uses a constant count of 8 for Data4, so the bytes written match what LoadGUID
		/// consumes.
		/// </summary>
		public static void EncodeGUID( BinaryWriter wrw, DX10PayloadLoader.GUID in_pObject)
		{
		    UInt32 GUIDCount = 0;
		    wrw.Write(in_pObject.Data1);
		    wrw.Write(in_pObject.Data2);
		    wrw.Write(in_pObject.Data3);
		    GUIDCount = 8;
		    if ( GUIDCount > 0)
		    {
		        EncodeArray( wrw, in_pObject.Data4, GUIDCount);
		    }
		}
		
		/// <summary>
		/// Reads LowPart before HighPart, the same order EncodeLUID writes them.
		/// </summary>
		public static DX10PayloadLoader.LUID LoadLUID( BinaryReader rdr)
		{
		    DX10PayloadLoader.LUID s = new DX10PayloadLoader.LUID();
		    Load( ref s.LowPart, rdr);
		    Load( ref s.HighPart, rdr);
		    return s;
		}
		
		public static void EncodeLUID( BinaryWriter wrw, DX10PayloadLoader.LUID in_pObject)
		{
		    wrw.Write(in_pObject.LowPart);
		    wrw.Write(in_pObject.HighPart);
		}
		
		/// <summary>
		/// Reads the edges in the order left, top, right, bottom. LoadRGNDATAHEADER reuses this, so
		/// changing the order changes the region-header layout too.
		/// </summary>
		public static DX10PayloadLoader.RECT LoadRECT( BinaryReader rdr)
		{
		    DX10PayloadLoader.RECT s = new DX10PayloadLoader.RECT();
		    Load( ref s.left, rdr);
		    Load( ref s.top, rdr);
		    Load( ref s.right, rdr);
		    Load( ref s.bottom, rdr);
		    return s;
		}
		
		public static void EncodeRECT( BinaryWriter wrw, DX10PayloadLoader.RECT in_pObject)
		{
		    wrw.Write(in_pObject.left);
		    wrw.Write(in_pObject.top);
		    wrw.Write(in_pObject.right);
		    wrw.Write(in_pObject.bottom);
		}
		
		/// <summary>
		/// Reads the four header scalars first and the bounding RECT last, through LoadRECT, so a
		/// region header and a standalone RECT share one layout.
		/// </summary>
		public static DX10PayloadLoader.RGNDATAHEADER LoadRGNDATAHEADER( BinaryReader rdr)
		{
		    DX10PayloadLoader.RGNDATAHEADER s = new DX10PayloadLoader.RGNDATAHEADER();
		    Load( ref s.dwSize, rdr);
		    Load( ref s.iType, rdr);
		    Load( ref s.nCount, rdr);
		    Load( ref s.nRgnSize, rdr);
		    s.rcBound = LoadRECT( rdr);
		    return s;
		}
		
		public static void EncodeRGNDATAHEADER( BinaryWriter wrw, DX10PayloadLoader.RGNDATAHEADER in_pObject)
		{
		    wrw.Write(in_pObject.dwSize);
		    wrw.Write(in_pObject.iType);
		    wrw.Write(in_pObject.nCount);
		    wrw.Write(in_pObject.nRgnSize);
		    EncodeRECT( wrw, in_pObject.rcBound);
		}
		
		/// <summary>
		/// Decodes a recorded effect-compile call from a whole byte array. Pointer-like members are
		/// read as UInt64 and narrowed to UInt32, so only the low 32 bits survive: for example,
		/// 0x100000004 becomes 4. The data buffer and the defines are read only when their flag
		/// byte is true.
		/// </summary>
		public static DX10PayloadLoader.EXPORT_D3D10COMPILEEFFECTFROMMEMORY LoadEXPORT_D3D10COMPILEEFFECTFROMMEMORY( byte[ ] in_Data)
		{
		    uint ArrayMax = 0;
		
		    DX10PayloadLoader.EXPORT_D3D10COMPILEEFFECTFROMMEMORY s = new DX10PayloadLoader.EXPORT_D3D10COMPILEEFFECTFROMMEMORY();
		
		    // The stream spans the entire input. A ReadBoolean or ReadUInt32 that runs past its
		    // end raises EndOfStreamException from BinaryReader.
		    MemoryStream mem_stream = new MemoryStream( in_Data, 0, in_Data.Length);
		    BinaryReader rdr = new BinaryReader(mem_stream);
		
		    {
		        UInt64 TempPointer = 0;
		        Load( ref TempPointer, rdr);
		        s.ParentId = (UInt32)TempPointer;
		    }
		    Load( ref s.Return, rdr);
		    Load( ref s.DataLength, rdr);
		    s.bpDataPtr = rdr.ReadBoolean();
		    if (s.bpDataPtr == true)
		    {
		        // The elements are bytes, so the count equals DataLength: a DataLength of 12 reads
		        // 12 bytes. The array is sized from the length read earlier, which is why
		        // DataLength precedes the flag in the layout.
		        ArrayMax = (uint)((s.DataLength) / 1);
		        s.pData = new byte[ArrayMax];
		        LoadArray( ref s.pData, ArrayMax, rdr);
		    }
		    Load( ref s.pSrcFileName, rdr, false);
		    s.bpDefinesPtr = rdr.ReadBoolean();
		    // Defines are a single nested record read by LoadD3D_SHADER_MACRO, and only when the
		    // flag is true. Otherwise pDefines keeps its default and no bytes are consumed.
		    if (s.bpDefinesPtr == true)
		    {
		        s.pDefines = LoadD3D_SHADER_MACRO( rdr);
		    }
		    {
		        // In this record pInclude is handled as a 64-bit pointer value. The compile-shader
		        // record instead loads it with its declared type, so the two layouts differ at
		        // this field.
		        UInt64 TempPointer = 0;
		        Load( ref TempPointer, rdr);
		        s.pInclude = (UInt32)TempPointer;
		    }
		    Load( ref s.HLSLFlags, rdr);
		    Load( ref s.FXFlags, rdr);
		    {
		        UInt64 TempPointer = 0;
		        Load( ref TempPointer, rdr);
		        s.ppCompiledEffect = (UInt32)TempPointer;
		    }
		    {
		        UInt64 TempPointer = 0;
		        Load( ref TempPointer, rdr);
		        s.ppErrors = (UInt32)TempPointer;
		    }
		    return s;
		}
		
		/// <summary>
		/// Allocates exactly EncodeSize bytes behind a MemoryStream that cannot grow. If EncodeSize
		/// is smaller than the encoded length, a write throws NotSupportedException. If it is
		/// larger, the returned array keeps trailing zero bytes, because its length is EncodeSize
		/// rather than the number of bytes written.
		/// </summary>
		public static byte[ ] EncodeEXPORT_D3D10COMPILEEFFECTFROMMEMORY( DX10PayloadLoader.EXPORT_D3D10COMPILEEFFECTFROMMEMORY in_pObject)
		{
		    uint ArrayMax = 0;
		
		    byte[ ] out_pData = new byte[in_pObject.EncodeSize];
		    MemoryStream mem_stream = new MemoryStream(out_pData, 0, out_pData.Length);
		    BinaryWriter wrw = new BinaryWriter(mem_stream);
		
		    {
		        // ParentId is widened to UInt64 so it fills the eight bytes the loader reads
		        // before narrowing it back.
		        UInt64 TempPtr = in_pObject.ParentId;
		        wrw.Write(TempPtr);
		    }
		    wrw.Write(in_pObject.Return);
		    wrw.Write(in_pObject.DataLength);
		    // The one-byte presence flag precedes the optional payload because the loader reads
		    // the flag first to decide whether to consume that payload.
		    wrw.Write(in_pObject.bpDataPtr);
		    if (in_pObject.bpDataPtr == true)
		    {
		        // Uses the same count rule as the loader, one byte per element, so DataLength
		        // elements are written.
		        ArrayMax = (uint)((in_pObject.DataLength) / 1);
		        EncodeArray( wrw, in_pObject.pData, ArrayMax);
		    }
		    // The length prefix counts one byte more than the ASCII characters. This
		    // is the layout the loader's three-argument Load is expected to consume, so the prefix
		    // and the body must change together.
		    wrw.Write(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pSrcFileName) + 1);
		    // Appending "\0" before encoding makes the body exactly as long as the prefix above.
		    // That prefix is a four-byte int because GetByteCount returns int. For example, "a.fx"
		    // gives a prefix of 5 followed by five bytes, the last of them zero.
		    wrw.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.pSrcFileName + "\0"));
		    wrw.Write(in_pObject.bpDefinesPtr);
		    if (in_pObject.bpDefinesPtr == true)
		    {
		        EncodeD3D_SHADER_MACRO( wrw, in_pObject.pDefines);
		    }
		    {
		        // Widened to 64 bits like the other pointer members, matching the UInt64 read in
		        // the loader.
		        UInt64 TempPtr = in_pObject.pInclude;
		        wrw.Write(TempPtr);
		    }
		    wrw.Write(in_pObject.HLSLFlags);
		    wrw.Write(in_pObject.FXFlags);
		    {
		        UInt64 TempPtr = in_pObject.ppCompiledEffect;
		        wrw.Write(TempPtr);
		    }
		    {
		        UInt64 TempPtr = in_pObject.ppErrors;
		        wrw.Write(TempPtr);
		    }
		    return out_pData;
		}
		
		/// <summary>
		/// Decodes a recorded shader-compile call. Here ppErrorMsgs sits before the source-data
		/// flag, and pInclude is a plain typed field, so this layout differs from the
		/// effect-compile record even though many field names are shared.
		/// </summary>
		public static DX10PayloadLoader.EXPORT_D3D10COMPILESHADER LoadEXPORT_D3D10COMPILESHADER( byte[ ] in_Data)
		{
		    uint ArrayMax = 0;
		
		    DX10PayloadLoader.EXPORT_D3D10COMPILESHADER s = new DX10PayloadLoader.EXPORT_D3D10COMPILESHADER();
		
		    MemoryStream mem_stream = new MemoryStream( in_Data, 0, in_Data.Length);
		    BinaryReader rdr = new BinaryReader(mem_stream);
		
		    {
		        UInt64 TempPointer = 0;
		        Load( ref TempPointer, rdr);
		        s.ParentId = (UInt32)TempPointer;
		    }
		    Load( ref s.Return, rdr);
		    Load( ref s.SrcDataLen, rdr);
		    {
		        UInt64 TempPointer = 0;
		        Load( ref TempPointer, rdr);
		        s.ppErrorMsgs = (UInt32)TempPointer;
		    }
		    s.bpSrcDataPtr = rdr.ReadBoolean();
		    if (s.bpSrcDataPtr == true)
		    {
		        // Source data is held as UInt64 elements, so the count is SrcDataLen divided by 8
		        // with integer division. A SrcDataLen of 20 yields 2 elements, or 16 bytes, and
		        // the remaining 4 bytes are neither read here nor written by the encoder.
		        ArrayMax = (uint)((s.SrcDataLen) / 8);
		        s.pSrcData = new UInt64[ArrayMax];
		        LoadArray( ref s.pSrcData, ArrayMax, rdr);
		    }
		    Load( ref s.pFileName, rdr, false);
		    s.bpDefinesPtr = rdr.ReadBoolean();
		    if (s.bpDefinesPtr == true)
		    {
		        s.pDefines = LoadD3D_SHADER_MACRO( rdr);
		    }
		    // pInclude is read with its declared type's overload rather than as a 64-bit pointer,
		    // matching the plain Write in EncodeEXPORT_D3D10COMPILESHADER.
		    Load( ref s.pInclude, rdr);
		    // The function name and profile follow pInclude, each in the same length-prefixed,
		    // zero-terminated form as pFileName.
		    Load( ref s.pFunctionName, rdr, false);
		    Load( ref s.pProfile, rdr, false);
		    Load( ref s.Flags, rdr);
		    {
		        UInt64 TempPointer = 0;
		        Load( ref TempPointer, rdr);
		        s.ppShader = (UInt32)TempPointer;
		    }
		    return s;
		}
		
		/// <summary>
		/// Follows the same EncodeSize rule as the other record encoders: the buffer must be at
		/// least as large as the bytes written, and any excess is returned as trailing zeros.
		/// </summary>
		public static byte[ ] EncodeEXPORT_D3D10COMPILESHADER( DX10PayloadLoader.EXPORT_D3D10COMPILESHADER in_pObject)
		{
		    uint ArrayMax = 0;
		
		    byte[ ] out_pData = new byte[in_pObject.EncodeSize];
		    MemoryStream mem_stream = new MemoryStream(out_pData, 0, out_pData.Length);
		    BinaryWriter wrw = new BinaryWriter(mem_stream);
		
		    {
		        UInt64 TempPtr = in_pObject.ParentId;
		        wrw.Write(TempPtr);
		    }
		    wrw.Write(in_pObject.Return);
		    wrw.Write(in_pObject.SrcDataLen);
		    {
		        UInt64 TempPtr = in_pObject.ppErrorMsgs;
		        wrw.Write(TempPtr);
		    }
		    wrw.Write(in_pObject.bpSrcDataPtr);
		    if (in_pObject.bpSrcDataPtr == true)
		    {
		        // Repeats the loader's divide-by-8 rule, so the encoder writes the same number of
		        // elements the loader will read back.
		        ArrayMax = (uint)((in_pObject.SrcDataLen) / 8);
		        EncodeArray( wrw, in_pObject.pSrcData, ArrayMax);
		    }
		    // Each string is written as an int prefix equal to its ASCII byte count plus one,
		    // followed by the bytes and a terminating zero.
		    wrw.Write(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pFileName) + 1);
		    wrw.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.pFileName + "\0"));
		    wrw.Write(in_pObject.bpDefinesPtr);
		    if (in_pObject.bpDefinesPtr == true)
		    {
		        EncodeD3D_SHADER_MACRO( wrw, in_pObject.pDefines);
		    }
		    // Written with its declared type rather than widened to UInt64, unlike the pointer
		    // members around it.
		    wrw.Write(in_pObject.pInclude);
		    wrw.Write(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pFunctionName) + 1);
		    wrw.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.pFunctionName + "\0"));
		    wrw.Write(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pProfile) + 1);
		    wrw.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.pProfile + "\0"));
		    wrw.Write(in_pObject.Flags);
		    {
		        UInt64 TempPtr = in_pObject.ppShader;
		        wrw.Write(TempPtr);
		    }
		    return out_pData;
		}
		
		/// <summary>
		/// A blob record holds ParentId, Return and NumBytes, followed by an optional buffer of
		/// UInt32 elements guarded by a flag byte.
		/// </summary>
		public static DX10PayloadLoader.EXPORT_D3D10CREATEBLOB LoadEXPORT_D3D10CREATEBLOB( byte[ ] in_Data)
		{
		    uint ArrayMax = 0;
		
		    DX10PayloadLoader.EXPORT_D3D10CREATEBLOB s = new DX10PayloadLoader.EXPORT_D3D10CREATEBLOB();
		
		    MemoryStream mem_stream = new MemoryStream( in_Data, 0, in_Data.Length);
		    BinaryReader rdr = new BinaryReader(mem_stream);
		
		    {
		        UInt64 TempPointer = 0;
		        Load( ref TempPointer, rdr);
		        s.ParentId = (UInt32)TempPointer;
		    }
		    Load( ref s.Return, rdr);
		    Load( ref s.NumBytes, rdr);
		    s.bppBufferPtr = rdr.ReadBoolean();
		    if (s.bppBufferPtr == true)
		    {
		        // NumBytes counts bytes, but each element is four bytes. A NumBytes of 10 gives 2
		        // elements, and the last 2 bytes are dropped by the integer division.
		        ArrayMax = (uint)((s.NumBytes) / 4);
		        s.ppBuffer = new UInt32[ArrayMax];
		        LoadArray( ref s.ppBuffer, ArrayMax, rdr);
		    }
		    return s;
		}
		
		public static byte[ ] EncodeEXPORT_D3D10CREATEBLOB( DX10PayloadLoader.EXPORT_D3D10CREATEBLOB in_pObject)
		{
		    uint ArrayMax = 0;
		
		    // The output buffer's length is fixed by EncodeSize, so that value must already
		    // account for the flag and for NumBytes divided by 4 elements.
		    byte[ ] out_pData = new byte[in_pObject.EncodeSize];
		    MemoryStream mem_stream = new MemoryStream(out_pData, 0, out_pData.Length);
		    BinaryWriter wrw = new BinaryWriter(mem_stream);
		
		    {
		        UInt64 TempPtr = in_pObject.ParentId;
		        wrw.Write(TempPtr);
		    }
		    wrw.Write(in_pObject.Return);
		    wrw.Write(in_pObject.NumBytes);
		    wrw.Write(in_pObject.bppBufferPtr);
		    if (in_pObject.bppBufferPtr == true)
		    {
		        // Divides by 4 exactly as the loader does, so both sides agree on the element
		        // count.
		        ArrayMax = (uint)((in_pObject.NumBytes) / 4);
		        EncodeArray( wrw, in_pObject.ppBuffer, ArrayMax);
		    }
		    return out_pData;
		}
		
		/// <summary>
		/// This record has no optional or variable-length members, so its layout is fixed: an
		/// eight-byte ParentId, Return, an eight-byte pAdapter, a four-byte DriverType, then
		/// Software, Flags and SDKVersion in their declared types, and finally an eight-byte
		/// ppDevice.
		/// </summary>
		public static DX10PayloadLoader.EXPORT_D3D10CREATEDEVICE LoadEXPORT_D3D10CREATEDEVICE( byte[ ] in_Data)
		{
		    DX10PayloadLoader.EXPORT_D3D10CREATEDEVICE s = new DX10PayloadLoader.EXPORT_D3D10CREATEDEVICE();
		
		    MemoryStream mem_stream = new MemoryStream( in_Data, 0, in_Data.Length);
		    BinaryReader rdr = new BinaryReader(mem_stream);
		
		    {
		        UInt64 TempPointer = 0;
		        Load( ref TempPointer, rdr);
		        s.ParentId = (UInt32)TempPointer;
		    }
		    Load( ref s.Return, rdr);
		    {
		        UInt64 TempPointer = 0;
		        Load( ref TempPointer, rdr);
		        s.pAdapter = (UInt32)TempPointer;
		    }
		    // DriverType is read as UInt32 between pAdapter and Software, matching its position in
		    // the encoder.
		    s.DriverType = (DX10PayloadLoader.D3D10_DRIVER_TYPE)rdr.ReadUInt32();
		    Load( ref s.Software, rdr);
		    Load( ref s.Flags, rdr);
		    Load( ref s.SDKVersion, rdr);
		    {
		        UInt64 TempPointer = 0;
		        Load( ref TempPointer, rdr);
		        s.ppDevice = (UInt32)TempPointer;
		    }
		    return s;
		}
		
		/// <summary>
		/// Writes pAdapter and ppDevice widened to UInt64 around the typed scalar fields, in the
		/// order LoadEXPORT_D3D10CREATEDEVICE expects.
		/// </summary>
		public static byte[ ] EncodeEXPORT_D3D10CREATEDEVICE( DX10PayloadLoader.EXPORT_D3D10CREATEDEVICE in_pObject)
		{
		    byte[ ] out_pData = new byte[in_pObject.EncodeSize];
		    MemoryStream mem_stream = new MemoryStream(out_pData, 0, out_pData.Length);
		    BinaryWriter wrw = new BinaryWriter(mem_stream);
		
		    {
		        UInt64 TempPtr = in_pObject.ParentId;
		        wrw.Write(TempPtr);
		    }
		    wrw.Write(in_pObject.Return);
		    {
		        UInt64 TempPtr = in_pObject.pAdapter;
		        wrw.Write(TempPtr);
		    }
		    wrw.Write((UInt32)in_pObject.DriverType);
		    wrw.Write(in_pObject.Software);
		    wrw.Write(in_pObject.Flags);
		    wrw.Write(in_pObject.SDKVersion);
		    {
		        UInt64 TempPtr = in_pObject.ppDevice;
		        wrw.Write(TempPtr);
		    }
		    return out_pData;
		}
		
		/// <summary>
		/// Matches the CREATEDEVICE layout except that HardwareLevel, a 32-bit enum, sits between
		/// Flags and SDKVersion. Decoding one record with the other's loader misaligns every field
		/// after Flags.
		/// </summary>
		public static DX10PayloadLoader.EXPORT_D3D10CREATEDEVICE1 LoadEXPORT_D3D10CREATEDEVICE1( byte[ ] in_Data)
		{
		    DX10PayloadLoader.EXPORT_D3D10CREATEDEVICE1 s = new DX10PayloadLoader.EXPORT_D3D10CREATEDEVICE1();
		
		    MemoryStream mem_stream = new MemoryStream( in_Data, 0, in_Data.Length);
		    BinaryReader rdr = new BinaryReader(mem_stream);
		
		    {
		        UInt64 TempPointer = 0;
		        Load( ref TempPointer, rdr);
		        s.ParentId = (UInt32)TempPointer;
		    }
		    Load( ref s.Return, rdr);
		    {
		        UInt64 TempPointer = 0;
		        Load( ref TempPointer, rdr);
		        s.pAdapter = (UInt32)TempPointer;
		    }
		    s.DriverType = (DX10PayloadLoader.D3D10_DRIVER_TYPE)rdr.ReadUInt32();
		    Load( ref s.Software, rdr);
		    Load( ref s.Flags, rdr);
		    s.HardwareLevel = (DX10PayloadLoader.D3D10_FEATURE_LEVEL1)rdr.ReadUInt32();
		    Load( ref s.SDKVersion, rdr);
		    {
		        UInt64 TempPointer = 0;
		        Load( ref TempPointer, rdr);
		        s.ppDevice = (UInt32)TempPointer;
		    }
		    return s;
		}
		
		/// <summary>
		/// Writes HardwareLevel as UInt32 at the same place the loader reads it, after Flags and
		/// before SDKVersion.
		/// </summary>
		public static byte[ ] EncodeEXPORT_D3D10CREATEDEVICE1( DX10PayloadLoader.EXPORT_D3D10CREATEDEVICE1 in_pObject)
		{
		    byte[ ] out_pData = new byte[in_pObject.EncodeSize];
		    MemoryStream mem_stream = new MemoryStream(out_pData, 0, out_pData.Length);
		    BinaryWriter wrw = new BinaryWriter(mem_stream);
		
		    {
		        UInt64 TempPtr = in_pObject.ParentId;
		        wrw.Write(TempPtr);
		    }
		    wrw.Write(in_pObject.Return);
		    {
		        UInt64 TempPtr = in_pObject.pAdapter;
		        wrw.Write(TempPtr);
		    }
		    wrw.Write((UInt32)in_pObject.DriverType);
		    wrw.Write(in_pObject.Software);
		    wrw.Write(in_pObject.Flags);
		    wrw.Write((UInt32)in_pObject.HardwareLevel);
		    wrw.Write(in_pObject.SDKVersion);
		    {
		        UInt64 TempPtr = in_pObject.ppDevice;
		        wrw.Write(TempPtr);
		    }
		    return out_pData;
		}
		
		/// <summary>
		/// Extends the device record with an optional swap-chain descriptor after SDKVersion,
		/// followed by ppSwapChain and ppDevice as 64-bit pointer values.
		/// </summary>
		public static DX10PayloadLoader.EXPORT_D3D10CREATEDEVICEANDSWAPCHAIN LoadEXPORT_D3D10CREATEDEVICEANDSWAPCHAIN( byte[ ] in_Data)
		{
		    DX10PayloadLoader.EXPORT_D3D10CREATEDEVICEANDSWAPCHAIN s = new DX10PayloadLoader.EXPORT_D3D10CREATEDEVICEANDSWAPCHAIN();
		
		    MemoryStream mem_stream = new MemoryStream( in_Data, 0, in_Data.Length);
		    BinaryReader rdr = new BinaryReader(mem_stream);
		
		    {
		        UInt64 TempPointer = 0;
		        Load( ref TempPointer, rdr);
		        s.ParentId = (UInt32)TempPointer;
		    }
		    Load( ref s.Return, rdr);
		    {
		        UInt64 TempPointer = 0;
		        Load( ref TempPointer, rdr);
		        s.pAdapter = (UInt32)TempPointer;
		    }
		    s.DriverType = (DX10PayloadLoader.D3D10_DRIVER_TYPE)rdr.ReadUInt32();
		    Load( ref s.Software, rdr);
		    Load( ref s.Flags, rdr);
		    Load( ref s.SDKVersion, rdr);
		    // When the flag is false, pSwapChainDesc stays at its default and nothing more is
		    // consumed, so ppSwapChain is read from the bytes directly after the flag.
		    s.bpSwapChainDescPtr = rdr.ReadBoolean();
		    if (s.bpSwapChainDescPtr == true)
		    {
		        s.pSwapChainDesc = LoadDXGI_SWAP_CHAIN_DESC( rdr);
		    }
		    {
		        UInt64 TempPointer = 0;
		        Load( ref TempPointer, rdr);
		        s.ppSwapChain = (UInt32)TempPointer;
		    }
		    {
		        UInt64 TempPointer = 0;
		        Load( ref TempPointer, rdr);
		        s.ppDevice = (UInt32)TempPointer;
		    }
		    return s;
		}
		
		/// <summary>
		/// Writes the swap-chain descriptor only when the flag is true, so EncodeSize must cover
		/// the descriptor's bytes only in that case.
		/// </summary>
		public static byte[ ] EncodeEXPORT_D3D10CREATEDEVICEANDSWAPCHAIN( DX10PayloadLoader.EXPORT_D3D10CREATEDEVICEANDSWAPCHAIN in_pObject)
		{
		    byte[ ] out_pData = new byte[in_pObject.EncodeSize];
		    MemoryStream mem_stream = new MemoryStream(out_pData, 0, out_pData.Length);
		    BinaryWriter wrw = new BinaryWriter(mem_stream);
		
		    {
		        UInt64 TempPtr = in_pObject.ParentId;
		        wrw.Write(TempPtr);
		    }
		    wrw.Write(in_pObject.Return);
		    {
		        UInt64 TempPtr = in_pObject.pAdapter;
		        wrw.Write(TempPtr);
		    }
		    wrw.Write((UInt32)in_pObject.DriverType);
		    wrw.Write(in_pObject.Software);
		    wrw.Write(in_pObject.Flags);
		    wrw.Write(in_pObject.SDKVersion);
		    wrw.Write(in_pObject.bpSwapChainDescPtr);
		    if (in_pObject.bpSwapChainDescPtr == true)
		    {
		        EncodeDXGI_SWAP_CHAIN_DESC( wrw, in_pObject.pSwapChainDesc);
		    }
		    {
		        UInt64 TempPtr = in_pObject.ppSwapChain;
		        wrw.Write(TempPtr);
		    }
		    {
		        UInt64 TempPtr = in_pObject.ppDevice;
		        wrw.Write(TempPtr);
		    }
		    return out_pData;
		}
		
		/// <summary>
		/// Combines the HardwareLevel field of CREATEDEVICE1 with the optional swap-chain
		/// descriptor. HardwareLevel comes before SDKVersion, and the descriptor flag comes after
		/// it.
		/// </summary>
		public static DX10PayloadLoader.EXPORT_D3D10CREATEDEVICEANDSWAPCHAIN1 LoadEXPORT_D3D10CREATEDEVICEANDSWAPCHAIN1( byte[ ] in_Data)
		{
		    DX10PayloadLoader.EXPORT_D3D10CREATEDEVICEANDSWAPCHAIN1 s = new DX10PayloadLoader.EXPORT_D3D10CREATEDEVICEANDSWAPCHAIN1();
		
		    MemoryStream mem_stream = new MemoryStream( in_Data, 0, in_Data.Length);
		    BinaryReader rdr = new BinaryReader(mem_stream);
		
		    {
		        UInt64 TempPointer = 0;
		        Load( ref TempPointer, rdr);
		        s.ParentId = (UInt32)TempPointer;
		    }
		    Load( ref s.Return, rdr);
		    {
		        UInt64 TempPointer = 0;
		        Load( ref TempPointer, rdr);
		        s.pAdapter = (UInt32)TempPointer;
		    }
		    s.DriverType = (DX10PayloadLoader.D3D10_DRIVER_TYPE)rdr.ReadUInt32();
		    Load( ref s.Software, rdr);
		    Load( ref s.Flags, rdr);
		    s.HardwareLevel = (DX10PayloadLoader.D3D10_FEATURE_LEVEL1)rdr.ReadUInt32();
		    Load( ref s.SDKVersion, rdr);
		    // The flag is read only after SDKVersion; if it is true, the full nested descriptor is
		    // consumed before the two trailing pointer values.
		    s.bpSwapChainDescPtr = rdr.ReadBoolean();
		    if (s.bpSwapChainDescPtr == true)
		    {
		        s.pSwapChainDesc = LoadDXGI_SWAP_CHAIN_DESC( rdr);
		    }
		    {
		        UInt64 TempPointer = 0;
		        Load( ref TempPointer, rdr);
		        s.ppSwapChain = (UInt32)TempPointer;
		    }
		    {
		        UInt64 TempPointer = 0;
		        Load( ref TempPointer, rdr);
		        s.ppDevice = (UInt32)TempPointer;
		    }
		    return s;
		}
		
		/// <summary>
		/// Mirrors LoadEXPORT_D3D10CREATEDEVICEANDSWAPCHAIN1, including HardwareLevel as UInt32 and
		/// the flagged descriptor.
		/// </summary>
		public static byte[ ] EncodeEXPORT_D3D10CREATEDEVICEANDSWAPCHAIN1( DX10PayloadLoader.EXPORT_D3D10CREATEDEVICEANDSWAPCHAIN1 in_pObject)
		{
		    byte[ ] out_pData = new byte[in_pObject.EncodeSize];
		    MemoryStream mem_stream = new MemoryStream(out_pData, 0, out_pData.Length);
		    BinaryWriter wrw = new BinaryWriter(mem_stream);
		
		    {
		        UInt64 TempPtr = in_pObject.ParentId;
		        wrw.Write(TempPtr);
		    }
		    wrw.Write(in_pObject.Return);
		    {
		        UInt64 TempPtr = in_pObject.pAdapter;
		        wrw.Write(TempPtr);
		    }
		    wrw.Write((UInt32)in_pObject.DriverType);
		    wrw.Write(in_pObject.Software);
		    wrw.Write(in_pObject.Flags);
		    wrw.Write((UInt32)in_pObject.HardwareLevel);
		    wrw.Write(in_pObject.SDKVersion);
		    wrw.Write(in_pObject.bpSwapChainDescPtr);
		    // The descriptor bytes are written only when the flag just written is true, keeping
		    // the encoder and loader in step.
		    if (in_pObject.bpSwapChainDescPtr == true)
		    {
		        EncodeDXGI_SWAP_CHAIN_DESC( wrw, in_pObject.pSwapChainDesc);
		    }
		    {
		        UInt64 TempPtr = in_pObject.ppSwapChain;
		        wrw.Write(TempPtr);
		    }
		    {
		        UInt64 TempPtr = in_pObject.ppDevice;
		        wrw.Write(TempPtr);
		    }
		    return out_pData;
		}
	}
}
