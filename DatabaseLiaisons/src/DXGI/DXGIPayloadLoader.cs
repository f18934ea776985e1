/*
 * Reads and writes fixed-layout binary records for DXGI and Win32 style structures through
 * BinaryReader and BinaryWriter. The scalar Load overloads fill fields in place, and the LoadArray
 * and EncodeArray overloads repeat them over fixed-count arrays. Per-structure Load/Encode pairs
 * then walk each structure's fields in a set order, calling each other for nested structures: the
 * swap chain description calls the mode description, which calls the rational reader. The
 * factory-creation methods at the end wrap a byte array in a MemoryStream and run the same readers
 * and writers over it. The records have no tags or length prefixes, so each Load must consume
 * fields in exactly the order and widths its Encode writes them, or every later field shifts.
 */
using System;
using System.IO;
using ThreeD;

namespace Database.Liaisons.DXGI {
  public partial class DXGIPayloadLoader {
    public const int MAX_VALUE_OF_API_TOKENS_DXGI = 16423;
    /// <summary>
    /// Passing by ref lets callers fill struct fields in place. C# overload resolution on the
    /// field's static type picks which Load runs, so changing a field's type changes how many bytes
    /// are consumed. This char version reads as many bytes as the reader's text encoding needs for
    /// one character, so its width is not fixed.
    /// </summary>
    public static void Load(ref char val, System.IO.BinaryReader rdr) {
      val = rdr.ReadChar();
    }

    public static void Load(ref ushort val, System.IO.BinaryReader rdr) {
      val = rdr.ReadUInt16();
    }

    public static void Load(ref byte val, System.IO.BinaryReader rdr) {
      val = rdr.ReadByte();
    }

    public static void Load(ref short val, System.IO.BinaryReader rdr) {
      val = rdr.ReadInt16();
    }

    /// <summary>
    /// BinaryReader reads every numeric type little-endian, so a value written by the
    /// BinaryWriter.Write overload of the same type round-trips byte for byte.
    /// </summary>
    public static void Load(ref int val, System.IO.BinaryReader rdr) {
      val = rdr.ReadInt32();
    }

    public static void Load(ref long val, System.IO.BinaryReader rdr) {
      val = rdr.ReadInt64();
    }

    public static void Load(ref ulong val, System.IO.BinaryReader rdr) {
      val = rdr.ReadUInt64();
    }

    public static void Load(ref uint val, System.IO.BinaryReader rdr) {
      val = rdr.ReadUInt32();
    }

    /// <summary>
    /// Reads a 4-byte IEEE single, the counterpart of BinaryWriter.Write(float).
    /// </summary>
    public static void Load(ref float val, System.IO.BinaryReader rdr) {
      val = rdr.ReadSingle();
    }

    /// <summary>
    /// The caller must allocate val with at least size elements before calling. Elements are filled
    /// in place, so a shorter array throws IndexOutOfRangeException partway through, after earlier
    /// elements were already read from the stream. A size of 0 reads nothing.
    /// </summary>
    public static void LoadArray(ref short[] val,
        UInt32 size,
        System.IO.BinaryReader rdr) {
      for (UInt32 i0 = 0; i0 < size; ++i0) {
        Load(ref val[i0], rdr);

      }
    }

    public static void LoadArray(ref ushort[] val,
        UInt32 size,
        System.IO.BinaryReader rdr) {
      for (UInt32 i0 = 0; i0 < size; ++i0) {
        Load(ref val[i0], rdr);

      }
    }

    /// <summary>
    /// Unlike the other LoadArray overloads, this one replaces val with the array returned by
    /// ReadBytes, discarding any preallocated array. Near end of stream ReadBytes returns fewer
    /// than size bytes instead of throwing, so val.Length can end up smaller than size.
    /// </summary>
    public static void LoadArray(ref byte[] val,
        UInt32 size,
        System.IO.BinaryReader rdr) {
      val = rdr.ReadBytes((int)size); 
    }

    public static void LoadArray(ref int[] val,
        UInt32 size,
        System.IO.BinaryReader rdr) {
      for (UInt32 i0 = 0; i0 < size; ++i0) {
        Load(ref val[i0], rdr);

      }
    }

    public static void LoadArray(ref uint[] val,
        UInt32 size,
        System.IO.BinaryReader rdr) {
      for (UInt32 i0 = 0; i0 < size; ++i0) {
        Load(ref val[i0], rdr);

      }
    }

    public static void LoadArray(ref long[] val,
        UInt32 size,
        System.IO.BinaryReader rdr) {
      for (UInt32 i0 = 0; i0 < size; ++i0) {
        Load(ref val[i0], rdr);

      }
    }

    public static void LoadArray(ref ulong[] val,
        UInt32 size,
        System.IO.BinaryReader rdr) {
      for (UInt32 i0 = 0; i0 < size; ++i0) {
        Load(ref val[i0], rdr);

      }
    }

    public static void LoadArray(ref float[] val,
        UInt32 size,
        System.IO.BinaryReader rdr) {
      for (UInt32 i0 = 0; i0 < size; ++i0) {
        Load(ref val[i0], rdr);

      }
    }

    /// <summary>
    /// Each entry costs three component reads through LoadDXGI_RGB. val must already hold size
    /// slots, since entries are assigned by index.
    /// </summary>
    public static void LoadArray(ref DXGI_RGB[] val,
        UInt32 size,
        System.IO.BinaryReader rdr) {
      for (UInt32 i0 = 0; i0 < size; ++i0) {
        val[i0] = LoadDXGI_RGB(rdr);
      }
    }

    /// <summary>
    /// Writes exactly the first size elements in index order, mirroring LoadArray. val must have at
    /// least size elements, or IndexOutOfRangeException is thrown after the earlier elements were
    /// already written.
    /// </summary>
    public static void EncodeArray(System.IO.BinaryWriter wrw,
        short[] val,
        UInt32 size) {
      for (UInt32 i = 0; i < size; ++i) {
        wrw.Write(val[i]);
      }
    }

    /// <summary>
    /// A size of 0 skips the call entirely. Otherwise val must hold at least size bytes, or the
    /// write throws ArgumentException.
    /// </summary>
    public static void EncodeArray(System.IO.BinaryWriter wrw,
        byte[] val,
        UInt32 size) {
      if(size > 0)    
        wrw.Write(val, 0, (int)size); 
    }

    public static void EncodeArray(System.IO.BinaryWriter wrw,
        ushort[] val,
        UInt32 size) {
      for (UInt32 i = 0; i < size; ++i) {
        wrw.Write(val[i]);
      }
    }

    public static void EncodeArray(System.IO.BinaryWriter wrw,
        int[] val,
        UInt32 size) {
      for (UInt32 i = 0; i < size; ++i) {
        wrw.Write(val[i]);
      }
    }

    public static void EncodeArray(System.IO.BinaryWriter wrw,
        uint[] val,
        UInt32 size) {
      for (UInt32 i = 0; i < size; ++i) {
        wrw.Write(val[i]);
      }
    }

    public static void EncodeArray(System.IO.BinaryWriter wrw,
        long[] val,
        UInt32 size) {
      for (UInt32 i = 0; i < size; ++i) {
        wrw.Write(val[i]);
      }
    }

    public static void EncodeArray(System.IO.BinaryWriter wrw,
        ulong[] val,
        UInt32 size) {
      for (UInt32 i = 0; i < size; ++i) {
        wrw.Write(val[i]);
      }
    }

    public static void EncodeArray(System.IO.BinaryWriter wrw,
        float[] val,
        UInt32 size) {
      for (UInt32 i = 0; i < size; ++i) {
        wrw.Write(val[i]);
      }
    }

    public static void EncodeArray(System.IO.BinaryWriter wrw,
        DXGI_RGB[] val,
        UInt32 size) {
      for (UInt32 i = 0; i < size; ++i) {
        EncodeDXGI_RGB(wrw, val[i]);
      }
    }

    /// <summary>
    /// Components are read in r, g, b, a order. EncodeD3DCOLORVALUE writes the same order, and the
    /// two must change together.
    /// </summary>
    public static D3DCOLORVALUE LoadD3DCOLORVALUE(System.IO.BinaryReader rdr) {
      D3DCOLORVALUE val = new D3DCOLORVALUE();
      Load(ref val.r, rdr);
      Load(ref val.g, rdr);
      Load(ref val.b, rdr);
      Load(ref val.a, rdr);
      return val;
    }

    public static void EncodeD3DCOLORVALUE(System.IO.BinaryWriter wrw,
        D3DCOLORVALUE in_pObject) {
      wrw.Write(in_pObject.r);
      wrw.Write(in_pObject.g);
      wrw.Write(in_pObject.b);
      wrw.Write(in_pObject.a);  
    }

    /// <summary>
    /// Description is a fixed 128-element block with no length prefix, so it always costs 128 short
    /// reads (256 bytes) before VendorId. The remaining fields follow in the order shown and end
    /// with the nested LUID, read as LowPart then HighPart.
    /// </summary>
    public static DXGI_ADAPTER_DESC LoadDXGI_ADAPTER_DESC(System.IO.BinaryReader rdr) {
      UInt32 numsize = 0;
      DXGI_ADAPTER_DESC val = new DXGI_ADAPTER_DESC();
      numsize = 128; 
      if (numsize != 0) {
        val.Description = new short[numsize];
        LoadArray(ref val.Description, numsize, rdr); 
      }
      Load(ref val.VendorId, rdr);
      Load(ref val.DeviceId, rdr);
      Load(ref val.SubSysId, rdr);
      Load(ref val.Revision, rdr);
      Load(ref val.DedicatedVideoMemory, rdr);
      Load(ref val.DedicatedSystemMemory, rdr);
      Load(ref val.SharedSystemMemory, rdr);
      val.AdapterLuid = LoadLUID(rdr);
      return val;
    }

    /// <summary>
    /// Description must have at least 128 elements. A shorter array throws inside EncodeArray,
    /// leaving a partly written record in the stream.
    /// </summary>
    public static void EncodeDXGI_ADAPTER_DESC(System.IO.BinaryWriter wrw,
        DXGI_ADAPTER_DESC in_pObject) {
      UInt32 numsize = 0;
      numsize = 128;
      if (numsize != 0) { 
        EncodeArray(wrw, in_pObject.Description, numsize); 
      }
      wrw.Write(in_pObject.VendorId);
      wrw.Write(in_pObject.DeviceId);
      wrw.Write(in_pObject.SubSysId);
      wrw.Write(in_pObject.Revision);
      wrw.Write(in_pObject.DedicatedVideoMemory);
      wrw.Write(in_pObject.DedicatedSystemMemory);
      wrw.Write(in_pObject.SharedSystemMemory);
      EncodeLUID(wrw, in_pObject.AdapterLuid); 
    }

    /// <summary>
    /// Same layout as LoadDXGI_ADAPTER_DESC with Flags appended after the LUID. A record written by
    /// EncodeDXGI_ADAPTER_DESC is therefore one field shorter than this method reads.
    /// </summary>
    public static DXGI_ADAPTER_DESC1 LoadDXGI_ADAPTER_DESC1(System.IO.BinaryReader rdr) {
      UInt32 numsize = 0;
      DXGI_ADAPTER_DESC1 val = new DXGI_ADAPTER_DESC1();
      numsize = 128; 
      if (numsize != 0) {
        val.Description = new short[numsize];
        LoadArray(ref val.Description, numsize, rdr); 
      }
      Load(ref val.VendorId, rdr);
      Load(ref val.DeviceId, rdr);
      Load(ref val.SubSysId, rdr);
      Load(ref val.Revision, rdr);
      Load(ref val.DedicatedVideoMemory, rdr);
      Load(ref val.DedicatedSystemMemory, rdr);
      Load(ref val.SharedSystemMemory, rdr);
      val.AdapterLuid = LoadLUID(rdr);
      Load(ref val.Flags, rdr);
      return val;
    }

    public static void EncodeDXGI_ADAPTER_DESC1(System.IO.BinaryWriter wrw,
        DXGI_ADAPTER_DESC1 in_pObject) {
      UInt32 numsize = 0;
      numsize = 128;
      if (numsize != 0) { 
        EncodeArray(wrw, in_pObject.Description, numsize); 
      }
      wrw.Write(in_pObject.VendorId);
      wrw.Write(in_pObject.DeviceId);
      wrw.Write(in_pObject.SubSysId);
      wrw.Write(in_pObject.Revision);
      wrw.Write(in_pObject.DedicatedVideoMemory);
      wrw.Write(in_pObject.DedicatedSystemMemory);
      wrw.Write(in_pObject.SharedSystemMemory);
      EncodeLUID(wrw, in_pObject.AdapterLuid);
      wrw.Write(in_pObject.Flags); 
    }

    /// <summary>
    /// The five fields are read in declaration order, each with the width of its field type,
    /// matching the write order in EncodeDXGI_FRAME_STATISTICS.
    /// </summary>
    public static DXGI_FRAME_STATISTICS LoadDXGI_FRAME_STATISTICS(System.IO.BinaryReader rdr) {
      DXGI_FRAME_STATISTICS val = new DXGI_FRAME_STATISTICS();
      Load(ref val.PresentCount, rdr);
      Load(ref val.PresentRefreshCount, rdr);
      Load(ref val.SyncRefreshCount, rdr);
      Load(ref val.SyncQPCTime, rdr);
      Load(ref val.SyncGPUTime, rdr);
      return val;
    }

    public static void EncodeDXGI_FRAME_STATISTICS(System.IO.BinaryWriter wrw,
        DXGI_FRAME_STATISTICS in_pObject) {
      wrw.Write(in_pObject.PresentCount);
      wrw.Write(in_pObject.PresentRefreshCount);
      wrw.Write(in_pObject.SyncRefreshCount);
      wrw.Write(in_pObject.SyncQPCTime);
      wrw.Write(in_pObject.SyncGPUTime);  
    }

    /// <summary>
    /// Scale and Offset each take one RGB triple before the curve, and the curve is always 1025
    /// entries. Every record therefore holds 1027 triples, that is 3081 component reads.
    /// </summary>
    public static DXGI_GAMMA_CONTROL LoadDXGI_GAMMA_CONTROL(System.IO.BinaryReader rdr) {
      UInt32 numsize = 0;
      DXGI_GAMMA_CONTROL val = new DXGI_GAMMA_CONTROL();
      val.Scale = LoadDXGI_RGB(rdr);
      val.Offset = LoadDXGI_RGB(rdr);
      numsize = 1025; 
      if (numsize != 0) {
        val.GammaCurve = new DXGI_RGB[numsize];
        LoadArray(ref val.GammaCurve, numsize, rdr); 
      }
      return val;
    }

    /// <summary>
    /// GammaCurve must hold at least 1025 entries; only the first 1025 are written.
    /// </summary>
    public static void EncodeDXGI_GAMMA_CONTROL(System.IO.BinaryWriter wrw,
        DXGI_GAMMA_CONTROL in_pObject) {
      UInt32 numsize = 0;
      EncodeDXGI_RGB(wrw, in_pObject.Scale);
      EncodeDXGI_RGB(wrw, in_pObject.Offset);
      numsize = 1025;
      if (numsize != 0) { 
        EncodeArray(wrw, in_pObject.GammaCurve, numsize); 
      }
    }

    /// <summary>
    /// NumGammaControlPoints is read but not used to size the array. ControlPointPositions always
    /// gets 1025 floats (4100 bytes) whatever that count says, so positions past the stated count
    /// are still read and stored.
    /// </summary>
    public static DXGI_GAMMA_CONTROL_CAPABILITIES LoadDXGI_GAMMA_CONTROL_CAPABILITIES(System.IO.BinaryReader rdr) {
      UInt32 numsize = 0;
      DXGI_GAMMA_CONTROL_CAPABILITIES val = new DXGI_GAMMA_CONTROL_CAPABILITIES();
      Load(ref val.ScaleAndOffsetSupported, rdr);
      Load(ref val.MaxConvertedValue, rdr);
      Load(ref val.MinConvertedValue, rdr);
      Load(ref val.NumGammaControlPoints, rdr);
      numsize = 1025; 
      if (numsize != 0) {
        val.ControlPointPositions = new float[numsize];
        LoadArray(ref val.ControlPointPositions, numsize, rdr); 
      }
      return val;
    }

    public static void EncodeDXGI_GAMMA_CONTROL_CAPABILITIES(System.IO.BinaryWriter wrw,
        DXGI_GAMMA_CONTROL_CAPABILITIES in_pObject) {
      UInt32 numsize = 0;
      wrw.Write(in_pObject.ScaleAndOffsetSupported);
      wrw.Write(in_pObject.MaxConvertedValue);
      wrw.Write(in_pObject.MinConvertedValue);
      wrw.Write(in_pObject.NumGammaControlPoints);
      numsize = 1025;
      if (numsize != 0) { 
        EncodeArray(wrw, in_pObject.ControlPointPositions, numsize); 
      }
    }

    /// <summary>
    /// Pitch, Align and pBits are read in that order. pBits is loaded as a plain number of its
    /// field's width, like every other field.
    /// </summary>
    public static DXGI_MAPPED_RECT LoadDXGI_MAPPED_RECT(System.IO.BinaryReader rdr) {
      DXGI_MAPPED_RECT val = new DXGI_MAPPED_RECT();
      Load(ref val.Pitch, rdr);
      Load(ref val.Align, rdr);
      Load(ref val.pBits, rdr);
      return val;
    }

    public static void EncodeDXGI_MAPPED_RECT(System.IO.BinaryWriter wrw,
        DXGI_MAPPED_RECT in_pObject) {
      wrw.Write(in_pObject.Pitch);
      wrw.Write(in_pObject.Align);
      wrw.Write(in_pObject.pBits);  
    }

    /// <summary>
    /// Each enum is read as a raw 32-bit unsigned value and cast without a range check. A number
    /// with no named member still loads as that number.
    /// </summary>
    public static DXGI_MODE_DESC LoadDXGI_MODE_DESC(System.IO.BinaryReader rdr) {
      DXGI_MODE_DESC val = new DXGI_MODE_DESC();
      Load(ref val.Width, rdr);
      Load(ref val.Height, rdr);
      val.RefreshRate = LoadDXGI_RATIONAL(rdr);
      val.Format = (DXGI_FORMAT)rdr.ReadUInt32();
      val.ScanlineOrdering = (DXGI_MODE_SCANLINE_ORDER)rdr.ReadUInt32();
      val.Scaling = (DXGI_MODE_SCALING)rdr.ReadUInt32();
      return val;
    }

    /// <summary>
    /// The UInt32 casts fix each enum at 4 bytes on the wire, whatever the enum's underlying type,
    /// matching the ReadUInt32 calls in the loader.
    /// </summary>
    public static void EncodeDXGI_MODE_DESC(System.IO.BinaryWriter wrw,
        DXGI_MODE_DESC in_pObject) {
      wrw.Write(in_pObject.Width);
      wrw.Write(in_pObject.Height);
      EncodeDXGI_RATIONAL(wrw, in_pObject.RefreshRate);
      wrw.Write((UInt32)in_pObject.Format);
      wrw.Write((UInt32)in_pObject.ScanlineOrdering);
      wrw.Write((UInt32)in_pObject.Scaling);  
    }

    /// <summary>
    /// Position comes first, as x then y, followed by Visible.
    /// </summary>
    public static DXGI_OUTDUPL_POINTER_POSITION LoadDXGI_OUTDUPL_POINTER_POSITION(System.IO.BinaryReader rdr) {
      DXGI_OUTDUPL_POINTER_POSITION val = new DXGI_OUTDUPL_POINTER_POSITION();
      val.Position = LoadPOINT(rdr);
      Load(ref val.Visible, rdr);
      return val;
    }

    public static void EncodeDXGI_OUTDUPL_POINTER_POSITION(System.IO.BinaryWriter wrw,
        DXGI_OUTDUPL_POINTER_POSITION in_pObject) {
      EncodePOINT(wrw, in_pObject.Position);
      wrw.Write(in_pObject.Visible);  
    }

    /// <summary>
    /// DeviceName is a fixed 32 elements (64 bytes). Then come the RECT (left, top, right, bottom),
    /// the attached flag, Rotation as a 4-byte value, and finally Monitor.
    /// </summary>
    public static DXGI_OUTPUT_DESC LoadDXGI_OUTPUT_DESC(System.IO.BinaryReader rdr) {
      UInt32 numsize = 0;
      DXGI_OUTPUT_DESC val = new DXGI_OUTPUT_DESC();
      numsize = 32; 
      if (numsize != 0) {
        val.DeviceName = new short[numsize];
        LoadArray(ref val.DeviceName, numsize, rdr); 
      }
      val.DesktopCoordinates = LoadRECT(rdr);
      Load(ref val.AttachedToDesktop, rdr);
      val.Rotation = (DXGI_MODE_ROTATION)rdr.ReadUInt32();
      Load(ref val.Monitor, rdr);
      return val;
    }

    /// <summary>
    /// DeviceName must have at least 32 elements, or the write throws partway through the record.
    /// </summary>
    public static void EncodeDXGI_OUTPUT_DESC(System.IO.BinaryWriter wrw,
        DXGI_OUTPUT_DESC in_pObject) {
      UInt32 numsize = 0;
      numsize = 32;
      if (numsize != 0) { 
        EncodeArray(wrw, in_pObject.DeviceName, numsize); 
      }
      EncodeRECT(wrw, in_pObject.DesktopCoordinates);
      wrw.Write(in_pObject.AttachedToDesktop);
      wrw.Write((UInt32)in_pObject.Rotation);
      wrw.Write(in_pObject.Monitor); 
    }

    /// <summary>
    /// Numerator and Denominator are read as stored. A zero denominator loads unchanged, since
    /// nothing here divides by it.
    /// </summary>
    public static DXGI_RATIONAL LoadDXGI_RATIONAL(System.IO.BinaryReader rdr) {
      DXGI_RATIONAL val = new DXGI_RATIONAL();
      Load(ref val.Numerator, rdr);
      Load(ref val.Denominator, rdr);
      return val;
    }

    public static void EncodeDXGI_RATIONAL(System.IO.BinaryWriter wrw,
        DXGI_RATIONAL in_pObject) {
      wrw.Write(in_pObject.Numerator);
      wrw.Write(in_pObject.Denominator);  
    }

    /// <summary>
    /// Components are read in Red, Green, Blue order. The gamma loaders rely on this through
    /// LoadArray, so changing it changes every curve entry.
    /// </summary>
    public static DXGI_RGB LoadDXGI_RGB(System.IO.BinaryReader rdr) {
      DXGI_RGB val = new DXGI_RGB();
      Load(ref val.Red, rdr);
      Load(ref val.Green, rdr);
      Load(ref val.Blue, rdr);
      return val;
    }

    public static void EncodeDXGI_RGB(System.IO.BinaryWriter wrw,
        DXGI_RGB in_pObject) {
      wrw.Write(in_pObject.Red);
      wrw.Write(in_pObject.Green);
      wrw.Write(in_pObject.Blue);  
    }

    public static DXGI_SAMPLE_DESC LoadDXGI_SAMPLE_DESC(System.IO.BinaryReader rdr) {
      DXGI_SAMPLE_DESC val = new DXGI_SAMPLE_DESC();
      Load(ref val.Count, rdr);
      Load(ref val.Quality, rdr);
      return val;
    }

    public static void EncodeDXGI_SAMPLE_DESC(System.IO.BinaryWriter wrw,
        DXGI_SAMPLE_DESC in_pObject) {
      wrw.Write(in_pObject.Count);
      wrw.Write(in_pObject.Quality);  
    }

    /// <summary>
    /// The record is just Handle, read as a plain number with the width of its field type.
    /// </summary>
    public static DXGI_SHARED_RESOURCE LoadDXGI_SHARED_RESOURCE(System.IO.BinaryReader rdr) {
      DXGI_SHARED_RESOURCE val = new DXGI_SHARED_RESOURCE();
      Load(ref val.Handle, rdr);
      return val;
    }

    public static void EncodeDXGI_SHARED_RESOURCE(System.IO.BinaryWriter wrw,
        DXGI_SHARED_RESOURCE in_pObject) {
      wrw.Write(in_pObject.Handle);   
    }

    /// <summary>
    /// Format sits between Height and SampleDesc; SampleDesc is then read as Count followed by
    /// Quality.
    /// </summary>
    public static DXGI_SURFACE_DESC LoadDXGI_SURFACE_DESC(System.IO.BinaryReader rdr) {
      DXGI_SURFACE_DESC val = new DXGI_SURFACE_DESC();
      Load(ref val.Width, rdr);
      Load(ref val.Height, rdr);
      val.Format = (DXGI_FORMAT)rdr.ReadUInt32();
      val.SampleDesc = LoadDXGI_SAMPLE_DESC(rdr);
      return val;
    }

    public static void EncodeDXGI_SURFACE_DESC(System.IO.BinaryWriter wrw,
        DXGI_SURFACE_DESC in_pObject) {
      wrw.Write(in_pObject.Width);
      wrw.Write(in_pObject.Height);
      wrw.Write((UInt32)in_pObject.Format);
      EncodeDXGI_SAMPLE_DESC(wrw, in_pObject.SampleDesc);   
    }

    /// <summary>
    /// Stereo lies between Format and SampleDesc, and the three trailing enums each take 4 bytes.
    /// The write order in EncodeDXGI_SWAP_CHAIN_DESC1 must stay identical.
    /// </summary>
    public static DXGI_SWAP_CHAIN_DESC1 LoadDXGI_SWAP_CHAIN_DESC1(System.IO.BinaryReader rdr) {
      DXGI_SWAP_CHAIN_DESC1 val = new DXGI_SWAP_CHAIN_DESC1();
      Load(ref val.Width, rdr);
      Load(ref val.Height, rdr);
      val.Format = (DXGI_FORMAT)rdr.ReadUInt32();
      Load(ref val.Stereo, rdr);
      val.SampleDesc = LoadDXGI_SAMPLE_DESC(rdr);
      Load(ref val.BufferUsage, rdr);
      Load(ref val.BufferCount, rdr);
      val.Scaling = (DXGI_SCALING)rdr.ReadUInt32();
      val.SwapEffect = (DXGI_SWAP_EFFECT)rdr.ReadUInt32();
      val.AlphaMode = (DXGI_ALPHA_MODE)rdr.ReadUInt32();
      Load(ref val.Flags, rdr);
      return val;
    }

    public static void EncodeDXGI_SWAP_CHAIN_DESC1(System.IO.BinaryWriter wrw,
        DXGI_SWAP_CHAIN_DESC1 in_pObject) {
      wrw.Write(in_pObject.Width);
      wrw.Write(in_pObject.Height);
      wrw.Write((UInt32)in_pObject.Format);
      wrw.Write(in_pObject.Stereo);
      EncodeDXGI_SAMPLE_DESC(wrw, in_pObject.SampleDesc);
      wrw.Write(in_pObject.BufferUsage);
      wrw.Write(in_pObject.BufferCount);
      wrw.Write((UInt32)in_pObject.Scaling);
      wrw.Write((UInt32)in_pObject.SwapEffect);
      wrw.Write((UInt32)in_pObject.AlphaMode);
      wrw.Write(in_pObject.Flags);  
    }

    /// <summary>
    /// BufferDesc is read first as a full mode description: width, height, the rational refresh
    /// rate and three 4-byte enums, before SampleDesc. Align and Align2 are read and written as
    /// ordinary fields, so they occupy bytes at exactly these positions in the record.
    /// </summary>
    public static DXGI_SWAP_CHAIN_DESC LoadDXGI_SWAP_CHAIN_DESC(System.IO.BinaryReader rdr) {
      DXGI_SWAP_CHAIN_DESC val = new DXGI_SWAP_CHAIN_DESC();
      val.BufferDesc = LoadDXGI_MODE_DESC(rdr);
      val.SampleDesc = LoadDXGI_SAMPLE_DESC(rdr);
      Load(ref val.BufferUsage, rdr);
      Load(ref val.BufferCount, rdr);
      Load(ref val.Align, rdr);
      Load(ref val.OutputWindow, rdr);
      Load(ref val.Windowed, rdr);
      val.SwapEffect = (DXGI_SWAP_EFFECT)rdr.ReadUInt32();
      Load(ref val.Flags, rdr);
      Load(ref val.Align2, rdr);
      return val;
    }

    public static void EncodeDXGI_SWAP_CHAIN_DESC(System.IO.BinaryWriter wrw,
        DXGI_SWAP_CHAIN_DESC in_pObject) {
      EncodeDXGI_MODE_DESC(wrw, in_pObject.BufferDesc);
      EncodeDXGI_SAMPLE_DESC(wrw, in_pObject.SampleDesc);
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
    /// RefreshRate is read as numerator then denominator, followed by two 4-byte enums and then
    /// Windowed.
    /// </summary>
    public static DXGI_SWAP_CHAIN_FULLSCREEN_DESC LoadDXGI_SWAP_CHAIN_FULLSCREEN_DESC(System.IO.BinaryReader rdr) {
      DXGI_SWAP_CHAIN_FULLSCREEN_DESC val = new DXGI_SWAP_CHAIN_FULLSCREEN_DESC();
      val.RefreshRate = LoadDXGI_RATIONAL(rdr);
      val.ScanlineOrdering = (DXGI_MODE_SCANLINE_ORDER)rdr.ReadUInt32();
      val.Scaling = (DXGI_MODE_SCALING)rdr.ReadUInt32();
      Load(ref val.Windowed, rdr);
      return val;
    }

    public static void EncodeDXGI_SWAP_CHAIN_FULLSCREEN_DESC(System.IO.BinaryWriter wrw,
        DXGI_SWAP_CHAIN_FULLSCREEN_DESC in_pObject) {
      EncodeDXGI_RATIONAL(wrw, in_pObject.RefreshRate);
      wrw.Write((UInt32)in_pObject.ScanlineOrdering);
      wrw.Write((UInt32)in_pObject.Scaling);
      wrw.Write(in_pObject.Windowed);  
    }

    /// <summary>
    /// Data4 always requests 8 bytes through the byte LoadArray. At end of stream that can yield a
    /// shorter array instead of an exception.
    /// </summary>
    public static GUID LoadGUID(System.IO.BinaryReader rdr) {
      UInt32 numsize = 0;
      GUID val = new GUID();
      Load(ref val.Data1, rdr);
      Load(ref val.Data2, rdr);
      Load(ref val.Data3, rdr);
      numsize = 8; 
      if (numsize != 0) {
        val.Data4 = new byte[numsize];
        LoadArray(ref val.Data4, numsize, rdr); 
      }
      return val;
    }

    /// <summary>
    /// Data4 must have at least 8 bytes. Only the first 8 are written, so extra bytes in a longer
    /// array are dropped.
    /// </summary>
    public static void EncodeGUID(System.IO.BinaryWriter wrw,
        GUID in_pObject) {
      UInt32 numsize = 0;
      wrw.Write(in_pObject.Data1);
      wrw.Write(in_pObject.Data2);
      wrw.Write(in_pObject.Data3);
      numsize = 8;
      if (numsize > 0) { 
        EncodeArray(wrw, in_pObject.Data4, numsize); 
      }
    }

    /// <summary>
    /// LowPart is read before HighPart; EncodeLUID keeps the same order.
    /// </summary>
    public static LUID LoadLUID(System.IO.BinaryReader rdr) {
      LUID val = new LUID();
      Load(ref val.LowPart, rdr);
      Load(ref val.HighPart, rdr);
      return val;
    }

    public static void EncodeLUID(System.IO.BinaryWriter wrw,
        LUID in_pObject) {
      wrw.Write(in_pObject.LowPart);
      wrw.Write(in_pObject.HighPart);  
    }

    public static POINT LoadPOINT(System.IO.BinaryReader rdr) {
      POINT val = new POINT();
      Load(ref val.x, rdr);
      Load(ref val.y, rdr);
      return val;
    }

    public static void EncodePOINT(System.IO.BinaryWriter wrw,
        POINT in_pObject) {
      wrw.Write(in_pObject.x);
      wrw.Write(in_pObject.y);  
    }

    /// <summary>
    /// Fields are read in left, top, right, bottom order. Nothing checks that right is at least
    /// left or bottom at least top.
    /// </summary>
    public static RECT LoadRECT(System.IO.BinaryReader rdr) {
      RECT val = new RECT();
      Load(ref val.left, rdr);
      Load(ref val.top, rdr);
      Load(ref val.right, rdr);
      Load(ref val.bottom, rdr);
      return val;
    }

    public static void EncodeRECT(System.IO.BinaryWriter wrw,
        RECT in_pObject) {
      wrw.Write(in_pObject.left);
      wrw.Write(in_pObject.top);
      wrw.Write(in_pObject.right);
      wrw.Write(in_pObject.bottom);
    }

    /// <summary>
    /// nCount and nRgnSize are read only as header values. This method reads no region rectangles
    /// after rcBound.
    /// </summary>
    public static RGNDATAHEADER LoadRGNDATAHEADER(System.IO.BinaryReader rdr) {
      RGNDATAHEADER val = new RGNDATAHEADER();
      Load(ref val.dwSize, rdr);
      Load(ref val.iType, rdr);
      Load(ref val.nCount, rdr);
      Load(ref val.nRgnSize, rdr);
      val.rcBound = LoadRECT(rdr);
      return val;
    }

    public static void EncodeRGNDATAHEADER(System.IO.BinaryWriter wrw,
        RGNDATAHEADER in_pObject) {
      wrw.Write(in_pObject.dwSize);
      wrw.Write(in_pObject.iType);
      wrw.Write(in_pObject.nCount);
      wrw.Write(in_pObject.nRgnSize);
      EncodeRECT(wrw, in_pObject.rcBound);
    }

    /// <summary>
    /// Parses one whole record from a byte array, with ParentId and ppFactory each stored as 8-byte
    /// values. A short array throws EndOfStreamException partway through, and bytes left after
    /// ppFactory are ignored.
    /// </summary>
    public static EXPORT_CREATEDXGIFACTORY LoadEXPORT_CREATEDXGIFACTORY(
        byte[] in_Data  ) {
      MemoryStream in_stream = new MemoryStream(in_Data, 0, in_Data.Length);
      BinaryReader in_rdr = new BinaryReader(in_stream);
      EXPORT_CREATEDXGIFACTORY val = new EXPORT_CREATEDXGIFACTORY();

      // Load for data struct: ParentId
      ulong dummy_ParentId = 0;
      Load(ref dummy_ParentId, in_rdr);
      // Narrowing in the default unchecked context keeps only the low 32 bits. For example,
      // 0x100000007 becomes 7.
      val.ParentId = (UInt32)(dummy_ParentId);

      Load(ref val.Return, in_rdr);
      val.riid = LoadGUID(in_rdr);
      // Load for data struct: ppFactory
      ulong dummy_ppFactory = 0;
      Load(ref dummy_ppFactory, in_rdr);
      // Same narrowing as ParentId: only the low 32 bits of the 8-byte value survive.
      val.ppFactory = (UInt32)(dummy_ppFactory);

      return val;
    }

    public static byte[] EncodeEXPORT_CREATEDXGIFACTORY(
        EXPORT_CREATEDXGIFACTORY in_pObject) {
      // The buffer size comes from EncodeSize, and a MemoryStream over a fixed array cannot grow.
      // If the fields need more bytes than that, a write throws NotSupportedException. If they
      // need fewer, the trailing bytes stay zero and are returned with the record.
      byte[] in_Data = new byte[in_pObject.EncodeSize];
      MemoryStream in_stream = new MemoryStream(in_Data, 0, in_Data.Length);
      BinaryWriter in_rdr = new BinaryWriter(in_stream);
      // Widening to ulong gives the 8-byte slot the loader expects, with the upper four bytes
      // zero.
      ulong temp_ParentId = in_pObject.ParentId;
      in_rdr.Write(temp_ParentId);
      
      in_rdr.Write(in_pObject.Return);
      EncodeGUID(in_rdr, in_pObject.riid);
      // Widened to 8 bytes for the same reason as ParentId.
      ulong temp_ppFactory = in_pObject.ppFactory;
      in_rdr.Write(temp_ppFactory);
      
      return in_Data;
    }

    /// <summary>
    /// Reads exactly the same layout as LoadEXPORT_CREATEDXGIFACTORY: 8-byte ParentId, Return,
    /// GUID, 8-byte ppFactory. A byte array written for either record can be parsed by either
    /// method.
    /// </summary>
    public static EXPORT_CREATEDXGIFACTORY1 LoadEXPORT_CREATEDXGIFACTORY1(
        byte[] in_Data  ) {
      MemoryStream in_stream = new MemoryStream(in_Data, 0, in_Data.Length);
      BinaryReader in_rdr = new BinaryReader(in_stream);
      EXPORT_CREATEDXGIFACTORY1 val = new EXPORT_CREATEDXGIFACTORY1();

      // Load for data struct: ParentId
      ulong dummy_ParentId = 0;
      Load(ref dummy_ParentId, in_rdr);
      // As in the other factory loader, only the low 32 bits of the 8-byte value are kept.
      val.ParentId = (UInt32)(dummy_ParentId);

      Load(ref val.Return, in_rdr);
      val.riid = LoadGUID(in_rdr);
      // Load for data struct: ppFactory
      ulong dummy_ppFactory = 0;
      Load(ref dummy_ppFactory, in_rdr);
      // Narrowed the same way. Bytes left after this field are ignored, and a short array throws
      // before reaching it.
      val.ppFactory = (UInt32)(dummy_ppFactory);

      return val;
    }
  }
} //Database.Liaisons.DXGI
