/*
 * Converts records of calls on an effect vector variable between a flat little-endian byte payload
 * and typed objects, with one Load/Encode pair per call type. Each loader wraps its input in a
 * MemoryStream and BinaryReader and reads fields in a fixed order: two 8-byte ids narrowed to
 * UInt32, the Return field, then the call's own arguments. Each encoder writes the same fields in
 * the same order into a buffer sized by the object's EncodeSize. Optional arrays and descriptors
 * follow a one-byte flag. Arrays whose size comes from the record itself are checked by
 * CheckVectorVariableArraySize against the bytes left before allocation.
 */
using System;
using System.Text;
using System.IO;

namespace Database.Liaisons.DX10
{
  public partial class DX10PayloadLoader
  {
    /// <summary>
    /// Rebuilds an AsString record by reading the parent id, the object id and then Return. Bytes
    /// after Return are never read, so trailing data is ignored rather than rejected.
    /// </summary>
    public static ID3D10EFFECTVECTORVARIABLE_ASSTRING LoadID3D10EFFECTVECTORVARIABLE_ASSTRING( byte[] in_Data )
    {
      // The stream covers the whole array, so reading starts at byte 0. A null in_Data fails on
      // the Length access before any stream is created.
      MemoryStream ms = new MemoryStream( in_Data, 0, in_Data.Length );
      BinaryReader br = new BinaryReader( ms );

      ID3D10EFFECTVECTORVARIABLE_ASSTRING pObject = new ID3D10EFFECTVECTORVARIABLE_ASSTRING();

      // Ids are read as 8-byte values but stored through a UInt32 cast. In an unchecked context
      // only the low 32 bits survive, so a stored 0x100000005 comes back as 5.
      UInt64 ParentId_64 = 0;
      Load( ref ParentId_64, br );
      pObject.ParentId = (UInt32)ParentId_64;

      UInt64 ObjectId_64 = 0;
      Load( ref ObjectId_64, br );
      pObject.ObjectId = (UInt32)ObjectId_64;

      {
        // The Load overload is chosen by the declared type of Return. It must consume exactly as
        // many bytes as the encoder's bw.Write for the same field produces, or every later field
        // is read from the wrong offset.
        Load( ref pObject.Return, br );
      }

      return pObject;
    }

    /// <summary>
    /// Writes the fields in the order the matching loader reads them. The returned length is set by
    /// EncodeSize, not by how much is actually written.
    /// </summary>
    public static Byte[] EncodeID3D10EFFECTVECTORVARIABLE_ASSTRING( ID3D10EFFECTVECTORVARIABLE_ASSTRING in_pObject )
    {
      // A MemoryStream over an existing array cannot grow. If EncodeSize is too small, a write
      // throws NotSupportedException; if it is too large, zero bytes remain at the end.
      Byte[] Buffer = new Byte[in_pObject.EncodeSize];

      MemoryStream ms = new MemoryStream( Buffer, 0, Buffer.Length );
      BinaryWriter bw = new BinaryWriter( ms );

      {
        // Assigning to a UInt64 local selects the 8-byte Write overload. This matches the 8-byte
        // read the loader performs for each id.
        UInt64 Value = in_pObject.ParentId;
        bw.Write( Value );
      }
      
      {
        UInt64 Value = in_pObject.ObjectId;
        bw.Write( Value );
      }

      {
        bw.Write( in_pObject.Return );
      }

      // The whole buffer is returned, including any unwritten tail.
      return Buffer;
    }

    /// <summary>
    /// Uses the same three-field layout as the AsString record. The two pairs share no code, so a
    /// layout change has to be made in each Load and Encode separately.
    /// </summary>
    public static ID3D10EFFECTVECTORVARIABLE_ASVECTOR LoadID3D10EFFECTVECTORVARIABLE_ASVECTOR( byte[] in_Data )
    {
      MemoryStream ms = new MemoryStream( in_Data, 0, in_Data.Length );
      BinaryReader br = new BinaryReader( ms );

      ID3D10EFFECTVECTORVARIABLE_ASVECTOR pObject = new ID3D10EFFECTVECTORVARIABLE_ASVECTOR();

      UInt64 ParentId_64 = 0;
      Load( ref ParentId_64, br );
      pObject.ParentId = (UInt32)ParentId_64;

      UInt64 ObjectId_64 = 0;
      Load( ref ObjectId_64, br );
      pObject.ObjectId = (UInt32)ObjectId_64;

      {
        Load( ref pObject.Return, br );
      }

      return pObject;
    }

    /// <summary>
    /// Mirrors the AsVector loader: ids as 8 bytes each, then Return.
    /// </summary>
    public static Byte[] EncodeID3D10EFFECTVECTORVARIABLE_ASVECTOR( ID3D10EFFECTVECTORVARIABLE_ASVECTOR in_pObject )
    {
      Byte[] Buffer = new Byte[in_pObject.EncodeSize];

      MemoryStream ms = new MemoryStream( Buffer, 0, Buffer.Length );
      BinaryWriter bw = new BinaryWriter( ms );

      {
        UInt64 Value = in_pObject.ParentId;
        bw.Write( Value );
      }
      
      {
        UInt64 Value = in_pObject.ObjectId;
        bw.Write( Value );
      }

      {
        bw.Write( in_pObject.Return );
      }

      return Buffer;
    }

    /// <summary>
    /// Index comes after Return, so its position is 16 bytes of ids plus the width of Return.
    /// </summary>
    public static ID3D10EFFECTVECTORVARIABLE_GETANNOTATIONBYINDEX LoadID3D10EFFECTVECTORVARIABLE_GETANNOTATIONBYINDEX( byte[] in_Data )
    {
      MemoryStream ms = new MemoryStream( in_Data, 0, in_Data.Length );
      BinaryReader br = new BinaryReader( ms );

      ID3D10EFFECTVECTORVARIABLE_GETANNOTATIONBYINDEX pObject = new ID3D10EFFECTVECTORVARIABLE_GETANNOTATIONBYINDEX();

      UInt64 ParentId_64 = 0;
      Load( ref ParentId_64, br );
      pObject.ParentId = (UInt32)ParentId_64;

      UInt64 ObjectId_64 = 0;
      Load( ref ObjectId_64, br );
      pObject.ObjectId = (UInt32)ObjectId_64;

      {
        Load( ref pObject.Return, br );
      }

      // Index is read last, matching the encoder, which also writes it last.
      Load( ref pObject.Index, br );

      return pObject;
    }

    /// <summary>
    /// Writes ids, Return and Index, in the order the loader reads them back.
    /// </summary>
    public static Byte[] EncodeID3D10EFFECTVECTORVARIABLE_GETANNOTATIONBYINDEX( ID3D10EFFECTVECTORVARIABLE_GETANNOTATIONBYINDEX in_pObject )
    {
      Byte[] Buffer = new Byte[in_pObject.EncodeSize];

      MemoryStream ms = new MemoryStream( Buffer, 0, Buffer.Length );
      BinaryWriter bw = new BinaryWriter( ms );

      {
        UInt64 Value = in_pObject.ParentId;
        bw.Write( Value );
      }
      
      {
        UInt64 Value = in_pObject.ObjectId;
        bw.Write( Value );
      }

      {
        bw.Write( in_pObject.Return );
      }

      bw.Write( in_pObject.Index );

      return Buffer;
    }

    /// <summary>
    /// The annotation name is the final field and the only variable-length one here.
    /// </summary>
    public static ID3D10EFFECTVECTORVARIABLE_GETANNOTATIONBYNAME LoadID3D10EFFECTVECTORVARIABLE_GETANNOTATIONBYNAME( byte[] in_Data )
    {
      MemoryStream ms = new MemoryStream( in_Data, 0, in_Data.Length );
      BinaryReader br = new BinaryReader( ms );

      ID3D10EFFECTVECTORVARIABLE_GETANNOTATIONBYNAME pObject = new ID3D10EFFECTVECTORVARIABLE_GETANNOTATIONBYNAME();

      UInt64 ParentId_64 = 0;
      Load( ref ParentId_64, br );
      pObject.ParentId = (UInt32)ParentId_64;

      UInt64 ObjectId_64 = 0;
      Load( ref ObjectId_64, br );
      pObject.ObjectId = (UInt32)ObjectId_64;

      {
        Load( ref pObject.Return, br );
      }

      {
        // Reads the string from the position just after Return. The encoder writes it as an Int32
        // length that counts a trailing zero byte, followed by that many ASCII bytes, and this
        // overload has to accept that form.
        Load( ref pObject.Name, br, false );
      }

      return pObject;
    }

    public static Byte[] EncodeID3D10EFFECTVECTORVARIABLE_GETANNOTATIONBYNAME( ID3D10EFFECTVECTORVARIABLE_GETANNOTATIONBYNAME in_pObject )
    {
      Byte[] Buffer = new Byte[in_pObject.EncodeSize];

      MemoryStream ms = new MemoryStream( Buffer, 0, Buffer.Length );
      BinaryWriter bw = new BinaryWriter( ms );

      {
        UInt64 Value = in_pObject.ParentId;
        bw.Write( Value );
      }
      
      {
        UInt64 Value = in_pObject.ObjectId;
        bw.Write( Value );
      }

      {
        bw.Write( in_pObject.Return );
      }

      {
        // The length prefix includes the terminator. For Name "Color", GetByteCount gives 5 and
        // the prefix is 6; the next write emits the five letters and a 0, so the field takes 4 + 6
        // = 10 bytes. A null Name makes GetByteCount throw ArgumentNullException.
        bw.Write( Encoding.ASCII.GetByteCount( in_pObject.Name ) + 1 );
        // Encoding.ASCII turns each character outside 0–127 into a single '?'. The byte count
        // written just before therefore still matches the bytes emitted here.
        bw.Write( Encoding.ASCII.GetBytes( in_pObject.Name + "\0" ) );
      }

      return Buffer;
    }

    /// <summary>
    /// After Return comes a one-byte flag. When it is set, exactly four UInt32 elements follow;
    /// when it is clear, the record ends.
    /// </summary>
    public static ID3D10EFFECTVECTORVARIABLE_GETBOOLVECTOR LoadID3D10EFFECTVECTORVARIABLE_GETBOOLVECTOR( byte[] in_Data )
    {
      UInt32 pDataArraySize = 0;

      MemoryStream ms = new MemoryStream( in_Data, 0, in_Data.Length );
      BinaryReader br = new BinaryReader( ms );

      ID3D10EFFECTVECTORVARIABLE_GETBOOLVECTOR pObject = new ID3D10EFFECTVECTORVARIABLE_GETBOOLVECTOR();

      UInt64 ParentId_64 = 0;
      Load( ref ParentId_64, br );
      pObject.ParentId = (UInt32)ParentId_64;

      UInt64 ObjectId_64 = 0;
      Load( ref ObjectId_64, br );
      pObject.ObjectId = (UInt32)ObjectId_64;

      {
        Load( ref pObject.Return, br );
      }

      // ReadBoolean consumes one byte and treats any nonzero value as true. It throws
      // EndOfStreamException if the input ends first. When the flag is false, pData keeps its
      // default and nothing more is read.
      pObject.bpDataPtr = br.ReadBoolean();
      if( pObject.bpDataPtr )
      {
        // The size is the constant 4, not a value taken from the record. That is why no
        // remaining-space check comes before this allocation.
        pDataArraySize = 4;
        pObject.pData = new UInt32[pDataArraySize];
        LoadArray( ref pObject.pData, pDataArraySize, br );
      }

      return pObject;
    }

    /// <summary>
    /// Writes the flag, then four elements from pData only when the flag is true. This must match
    /// the loader's fixed count.
    /// </summary>
    public static Byte[] EncodeID3D10EFFECTVECTORVARIABLE_GETBOOLVECTOR( ID3D10EFFECTVECTORVARIABLE_GETBOOLVECTOR in_pObject )
    {
      Byte[] Buffer = new Byte[in_pObject.EncodeSize];
      UInt32 pDataArraySize = 0;

      MemoryStream ms = new MemoryStream( Buffer, 0, Buffer.Length );
      BinaryWriter bw = new BinaryWriter( ms );

      {
        UInt64 Value = in_pObject.ParentId;
        bw.Write( Value );
      }
      
      {
        UInt64 Value = in_pObject.ObjectId;
        bw.Write( Value );
      }

      {
        bw.Write( in_pObject.Return );
      }

      // The flag is written in both cases, so the loader can tell whether data follows.
      bw.Write( in_pObject.bpDataPtr );

      if( in_pObject.bpDataPtr )
      {
        pDataArraySize = 4;
        // Exactly four elements are requested here, whatever pData's own length is.
        EncodeArray( bw, in_pObject.pData, pDataArraySize );
      }

      return Buffer;
    }

    /// <summary>
    /// After Return come Count, Offset and the flag, then an optional UInt32 array whose length
    /// depends on Count.
    /// </summary>
    public static ID3D10EFFECTVECTORVARIABLE_GETBOOLVECTORARRAY LoadID3D10EFFECTVECTORVARIABLE_GETBOOLVECTORARRAY( byte[] in_Data )
    {
      UInt32 pDataArraySize = 0;

      MemoryStream ms = new MemoryStream( in_Data, 0, in_Data.Length );
      BinaryReader br = new BinaryReader( ms );

      ID3D10EFFECTVECTORVARIABLE_GETBOOLVECTORARRAY pObject = new ID3D10EFFECTVECTORVARIABLE_GETBOOLVECTORARRAY();

      UInt64 ParentId_64 = 0;
      Load( ref ParentId_64, br );
      pObject.ParentId = (UInt32)ParentId_64;

      UInt64 ObjectId_64 = 0;
      Load( ref ObjectId_64, br );
      pObject.ObjectId = (UInt32)ObjectId_64;

      {
        Load( ref pObject.Return, br );
      }

      // Count is read before Offset, the same order the encoder writes them. Offset is carried
      // through but takes no part in the array size.
      Load( ref pObject.Count, br );
      Load( ref pObject.Offset, br );
      pObject.bpDataPtr = br.ReadBoolean();
      if( pObject.bpDataPtr )
      {
        // Count * 4 * 4 / 4 reduces to Count * 4 elements, so Count = 3 gives 12. Widening to
        // UInt64 first keeps the product from wrapping. The check rejects any size larger than the
        // bytes left in the stream, which bounds the allocation by the input length.
        pDataArraySize = CheckVectorVariableArraySize( (UInt64)pObject.Count * 4 * 4 / 4, ms );
        pObject.pData = new UInt32[pDataArraySize];
        LoadArray( ref pObject.pData, pDataArraySize, br );
      }

      return pObject;
    }

    /// <summary>
    /// Writes Count, Offset, the flag and, when the flag is set, Count * 4 elements. These are the
    /// fields the loader expects, in its order.
    /// </summary>
    public static Byte[] EncodeID3D10EFFECTVECTORVARIABLE_GETBOOLVECTORARRAY( ID3D10EFFECTVECTORVARIABLE_GETBOOLVECTORARRAY in_pObject )
    {
      Byte[] Buffer = new Byte[in_pObject.EncodeSize];
      UInt32 pDataArraySize = 0;

      MemoryStream ms = new MemoryStream( Buffer, 0, Buffer.Length );
      BinaryWriter bw = new BinaryWriter( ms );

      {
        UInt64 Value = in_pObject.ParentId;
        bw.Write( Value );
      }
      
      {
        UInt64 Value = in_pObject.ObjectId;
        bw.Write( Value );
      }

      {
        bw.Write( in_pObject.Return );
      }

      bw.Write( in_pObject.Count );
      bw.Write( in_pObject.Offset );
      bw.Write( in_pObject.bpDataPtr );

      if( in_pObject.bpDataPtr )
      {
        // Uses the same formula as the loader, but evaluated in the type of Count. The element
        // count written must equal what the loader derives from the same Count, or the reload
        // reads a different length.
        pDataArraySize = in_pObject.Count * 4 * 4 / 4;
        EncodeArray( bw, in_pObject.pData, pDataArraySize );
      }

      return Buffer;
    }

    /// <summary>
    /// After Return comes a flag and, when it is set, a nested variable descriptor.
    /// </summary>
    public static ID3D10EFFECTVECTORVARIABLE_GETDESC LoadID3D10EFFECTVECTORVARIABLE_GETDESC( byte[] in_Data )
    {
      MemoryStream ms = new MemoryStream( in_Data, 0, in_Data.Length );
      BinaryReader br = new BinaryReader( ms );

      ID3D10EFFECTVECTORVARIABLE_GETDESC pObject = new ID3D10EFFECTVECTORVARIABLE_GETDESC();

      UInt64 ParentId_64 = 0;
      Load( ref ParentId_64, br );
      pObject.ParentId = (UInt32)ParentId_64;

      UInt64 ObjectId_64 = 0;
      Load( ref ObjectId_64, br );
      pObject.ObjectId = (UInt32)ObjectId_64;

      {
        Load( ref pObject.Return, br );
      }

      pObject.bpDescPtr = br.ReadBoolean();
      if( pObject.bpDescPtr )
      {
        // The descriptor loader reads from the same reader, so this method's position advances
        // past the descriptor. Anything placed after it would be read from wherever that loader
        // stops.
        pObject.pDesc = LoadD3D10_EFFECT_VARIABLE_DESC( br );
      }

      return pObject;
    }

    /// <summary>
    /// Writes ids, Return, the flag and the descriptor when it is present.
    /// </summary>
    public static Byte[] EncodeID3D10EFFECTVECTORVARIABLE_GETDESC( ID3D10EFFECTVECTORVARIABLE_GETDESC in_pObject )
    {
      Byte[] Buffer = new Byte[in_pObject.EncodeSize];

      MemoryStream ms = new MemoryStream( Buffer, 0, Buffer.Length );
      BinaryWriter bw = new BinaryWriter( ms );

      {
        UInt64 Value = in_pObject.ParentId;
        bw.Write( Value );
      }
      
      {
        UInt64 Value = in_pObject.ObjectId;
        bw.Write( Value );
      }

      {
        bw.Write( in_pObject.Return );
      }

      bw.Write( in_pObject.bpDescPtr );

      if( in_pObject.bpDescPtr )
      {
        // The descriptor goes into the same writer and buffer, so EncodeSize must count its bytes
        // whenever the flag is set.
        EncodeD3D10_EFFECT_VARIABLE_DESC( bw, in_pObject.pDesc );
      }

      return Buffer;
    }

    /// <summary>
    /// Uses the same layout as GetAnnotationByIndex: ids, Return, Index.
    /// </summary>
    public static ID3D10EFFECTVECTORVARIABLE_GETELEMENT LoadID3D10EFFECTVECTORVARIABLE_GETELEMENT( byte[] in_Data )
    {
      MemoryStream ms = new MemoryStream( in_Data, 0, in_Data.Length );
      BinaryReader br = new BinaryReader( ms );

      ID3D10EFFECTVECTORVARIABLE_GETELEMENT pObject = new ID3D10EFFECTVECTORVARIABLE_GETELEMENT();

      UInt64 ParentId_64 = 0;
      Load( ref ParentId_64, br );
      pObject.ParentId = (UInt32)ParentId_64;

      UInt64 ObjectId_64 = 0;
      Load( ref ObjectId_64, br );
      pObject.ObjectId = (UInt32)ObjectId_64;

      {
        Load( ref pObject.Return, br );
      }

      Load( ref pObject.Index, br );

      return pObject;
    }

    /// <summary>
    /// Writes the element record in the loader's order, with Index last.
    /// </summary>
    public static Byte[] EncodeID3D10EFFECTVECTORVARIABLE_GETELEMENT( ID3D10EFFECTVECTORVARIABLE_GETELEMENT in_pObject )
    {
      Byte[] Buffer = new Byte[in_pObject.EncodeSize];

      MemoryStream ms = new MemoryStream( Buffer, 0, Buffer.Length );
      BinaryWriter bw = new BinaryWriter( ms );

      {
        UInt64 Value = in_pObject.ParentId;
        bw.Write( Value );
      }
      
      {
        UInt64 Value = in_pObject.ObjectId;
        bw.Write( Value );
      }

      {
        bw.Write( in_pObject.Return );
      }

      bw.Write( in_pObject.Index );

      return Buffer;
    }

    /// <summary>
    /// Matches the bool vector layout but with Single elements: a flag, then four floats when it is
    /// set.
    /// </summary>
    public static ID3D10EFFECTVECTORVARIABLE_GETFLOATVECTOR LoadID3D10EFFECTVECTORVARIABLE_GETFLOATVECTOR( byte[] in_Data )
    {
      UInt32 pDataArraySize = 0;

      MemoryStream ms = new MemoryStream( in_Data, 0, in_Data.Length );
      BinaryReader br = new BinaryReader( ms );

      ID3D10EFFECTVECTORVARIABLE_GETFLOATVECTOR pObject = new ID3D10EFFECTVECTORVARIABLE_GETFLOATVECTOR();

      UInt64 ParentId_64 = 0;
      Load( ref ParentId_64, br );
      pObject.ParentId = (UInt32)ParentId_64;

      UInt64 ObjectId_64 = 0;
      Load( ref ObjectId_64, br );
      pObject.ObjectId = (UInt32)ObjectId_64;

      {
        Load( ref pObject.Return, br );
      }

      pObject.bpDataPtr = br.ReadBoolean();
      if( pObject.bpDataPtr )
      {
        pDataArraySize = 4;
        // Four Single elements take 16 bytes of payload after the flag.
        pObject.pData = new Single[pDataArraySize];
        LoadArray( ref pObject.pData, pDataArraySize, br );
      }

      return pObject;
    }

    /// <summary>
    /// Writes the flag and, when it is set, four Single values from pData.
    /// </summary>
    public static Byte[] EncodeID3D10EFFECTVECTORVARIABLE_GETFLOATVECTOR( ID3D10EFFECTVECTORVARIABLE_GETFLOATVECTOR in_pObject )
    {
      Byte[] Buffer = new Byte[in_pObject.EncodeSize];
      UInt32 pDataArraySize = 0;

      MemoryStream ms = new MemoryStream( Buffer, 0, Buffer.Length );
      BinaryWriter bw = new BinaryWriter( ms );

      {
        UInt64 Value = in_pObject.ParentId;
        bw.Write( Value );
      }
      
      {
        UInt64 Value = in_pObject.ObjectId;
        bw.Write( Value );
      }

      {
        bw.Write( in_pObject.Return );
      }

      bw.Write( in_pObject.bpDataPtr );

      if( in_pObject.bpDataPtr )
      {
        pDataArraySize = 4;
        EncodeArray( bw, in_pObject.pData, pDataArraySize );
      }

      return Buffer;
    }

    /// <summary>
    /// Matches the bool vector-array layout but with Single elements sized from Count.
    /// </summary>
    public static ID3D10EFFECTVECTORVARIABLE_GETFLOATVECTORARRAY LoadID3D10EFFECTVECTORVARIABLE_GETFLOATVECTORARRAY( byte[] in_Data )
    {
      UInt32 pDataArraySize = 0;

      MemoryStream ms = new MemoryStream( in_Data, 0, in_Data.Length );
      BinaryReader br = new BinaryReader( ms );

      ID3D10EFFECTVECTORVARIABLE_GETFLOATVECTORARRAY pObject = new ID3D10EFFECTVECTORVARIABLE_GETFLOATVECTORARRAY();

      UInt64 ParentId_64 = 0;
      Load( ref ParentId_64, br );
      pObject.ParentId = (UInt32)ParentId_64;

      UInt64 ObjectId_64 = 0;
      Load( ref ObjectId_64, br );
      pObject.ObjectId = (UInt32)ObjectId_64;

      {
        Load( ref pObject.Return, br );
      }

      Load( ref pObject.Count, br );
      Load( ref pObject.Offset, br );
      pObject.bpDataPtr = br.ReadBoolean();
      if( pObject.bpDataPtr )
      {
        // With Count = 2, the size is 8 elements. If only 7 bytes are left, the check throws
        // EndOfStreamException before any allocation.
        pDataArraySize = CheckVectorVariableArraySize( (UInt64)pObject.Count * 4 * 4 / 4, ms );
        pObject.pData = new Single[pDataArraySize];
        LoadArray( ref pObject.pData, pDataArraySize, br );
      }

      return pObject;
    }

    /// <summary>
    /// Writes Count, Offset and the flag, then Count * 4 floats when the flag is set.
    /// </summary>
    public static Byte[] EncodeID3D10EFFECTVECTORVARIABLE_GETFLOATVECTORARRAY( ID3D10EFFECTVECTORVARIABLE_GETFLOATVECTORARRAY in_pObject )
    {
      Byte[] Buffer = new Byte[in_pObject.EncodeSize];
      UInt32 pDataArraySize = 0;

      MemoryStream ms = new MemoryStream( Buffer, 0, Buffer.Length );
      BinaryWriter bw = new BinaryWriter( ms );

      {
        UInt64 Value = in_pObject.ParentId;
        bw.Write( Value );
      }
      
      {
        UInt64 Value = in_pObject.ObjectId;
        bw.Write( Value );
      }

      {
        bw.Write( in_pObject.Return );
      }

      bw.Write( in_pObject.Count );
      bw.Write( in_pObject.Offset );
      bw.Write( in_pObject.bpDataPtr );

      if( in_pObject.bpDataPtr )
      {
        pDataArraySize = in_pObject.Count * 4 * 4 / 4;
        EncodeArray( bw, in_pObject.pData, pDataArraySize );
      }

      return Buffer;
    }

    /// <summary>
    /// Int32 form of the fixed four-element vector record.
    /// </summary>
    public static ID3D10EFFECTVECTORVARIABLE_GETINTVECTOR LoadID3D10EFFECTVECTORVARIABLE_GETINTVECTOR( byte[] in_Data )
    {
      UInt32 pDataArraySize = 0;

      MemoryStream ms = new MemoryStream( in_Data, 0, in_Data.Length );
      BinaryReader br = new BinaryReader( ms );

      ID3D10EFFECTVECTORVARIABLE_GETINTVECTOR pObject = new ID3D10EFFECTVECTORVARIABLE_GETINTVECTOR();

      UInt64 ParentId_64 = 0;
      Load( ref ParentId_64, br );
      pObject.ParentId = (UInt32)ParentId_64;

      UInt64 ObjectId_64 = 0;
      Load( ref ObjectId_64, br );
      pObject.ObjectId = (UInt32)ObjectId_64;

      {
        Load( ref pObject.Return, br );
      }

      pObject.bpDataPtr = br.ReadBoolean();
      if( pObject.bpDataPtr )
      {
        pDataArraySize = 4;
        // The element type is Int32 here, so LoadArray fills signed values, unlike the UInt32 bool
        // form.
        pObject.pData = new Int32[pDataArraySize];
        LoadArray( ref pObject.pData, pDataArraySize, br );
      }

      return pObject;
    }

    /// <summary>
    /// Writes the flag and, when it is set, four Int32 values.
    /// </summary>
    public static Byte[] EncodeID3D10EFFECTVECTORVARIABLE_GETINTVECTOR( ID3D10EFFECTVECTORVARIABLE_GETINTVECTOR in_pObject )
    {
      Byte[] Buffer = new Byte[in_pObject.EncodeSize];
      UInt32 pDataArraySize = 0;

      MemoryStream ms = new MemoryStream( Buffer, 0, Buffer.Length );
      BinaryWriter bw = new BinaryWriter( ms );

      {
        UInt64 Value = in_pObject.ParentId;
        bw.Write( Value );
      }
      
      {
        UInt64 Value = in_pObject.ObjectId;
        bw.Write( Value );
      }

      {
        bw.Write( in_pObject.Return );
      }

      bw.Write( in_pObject.bpDataPtr );

      if( in_pObject.bpDataPtr )
      {
        pDataArraySize = 4;
        EncodeArray( bw, in_pObject.pData, pDataArraySize );
      }

      return Buffer;
    }

    /// <summary>
    /// Int32 form of the Count-sized vector-array record, with Count and Offset before the flag.
    /// </summary>
    public static ID3D10EFFECTVECTORVARIABLE_GETINTVECTORARRAY LoadID3D10EFFECTVECTORVARIABLE_GETINTVECTORARRAY( byte[] in_Data )
    {
      UInt32 pDataArraySize = 0;

      MemoryStream ms = new MemoryStream( in_Data, 0, in_Data.Length );
      BinaryReader br = new BinaryReader( ms );

      ID3D10EFFECTVECTORVARIABLE_GETINTVECTORARRAY pObject = new ID3D10EFFECTVECTORVARIABLE_GETINTVECTORARRAY();

      UInt64 ParentId_64 = 0;
      Load( ref ParentId_64, br );
      pObject.ParentId = (UInt32)ParentId_64;

      UInt64 ObjectId_64 = 0;
      Load( ref ObjectId_64, br );
      pObject.ObjectId = (UInt32)ObjectId_64;

      {
        Load( ref pObject.Return, br );
      }

      Load( ref pObject.Count, br );
      Load( ref pObject.Offset, br );
      pObject.bpDataPtr = br.ReadBoolean();
      if( pObject.bpDataPtr )
      {
        // The same Count * 4 bound and remaining-space check as the bool and float array loaders.
        pDataArraySize = CheckVectorVariableArraySize( (UInt64)pObject.Count * 4 * 4 / 4, ms );
        pObject.pData = new Int32[pDataArraySize];
        LoadArray( ref pObject.pData, pDataArraySize, br );
      }

      return pObject;
    }

    /// <summary>
    /// Writes Count, Offset, the flag and Count * 4 Int32 elements when the flag is set.
    /// </summary>
    public static Byte[] EncodeID3D10EFFECTVECTORVARIABLE_GETINTVECTORARRAY( ID3D10EFFECTVECTORVARIABLE_GETINTVECTORARRAY in_pObject )
    {
      Byte[] Buffer = new Byte[in_pObject.EncodeSize];
      UInt32 pDataArraySize = 0;

      MemoryStream ms = new MemoryStream( Buffer, 0, Buffer.Length );
      BinaryWriter bw = new BinaryWriter( ms );

      {
        UInt64 Value = in_pObject.ParentId;
        bw.Write( Value );
      }
      
      {
        UInt64 Value = in_pObject.ObjectId;
        bw.Write( Value );
      }

      {
        bw.Write( in_pObject.Return );
      }

      bw.Write( in_pObject.Count );
      bw.Write( in_pObject.Offset );
      bw.Write( in_pObject.bpDataPtr );

      if( in_pObject.bpDataPtr )
      {
        pDataArraySize = in_pObject.Count * 4 * 4 / 4;
        EncodeArray( bw, in_pObject.pData, pDataArraySize );
      }

      return Buffer;
    }

    /// <summary>
    /// Same layout as the other index-based records: ids, Return, then Index.
    /// </summary>
    public static ID3D10EFFECTVECTORVARIABLE_GETMEMBERBYINDEX LoadID3D10EFFECTVECTORVARIABLE_GETMEMBERBYINDEX( byte[] in_Data )
    {
      MemoryStream ms = new MemoryStream( in_Data, 0, in_Data.Length );
      BinaryReader br = new BinaryReader( ms );

      ID3D10EFFECTVECTORVARIABLE_GETMEMBERBYINDEX pObject = new ID3D10EFFECTVECTORVARIABLE_GETMEMBERBYINDEX();

      UInt64 ParentId_64 = 0;
      Load( ref ParentId_64, br );
      pObject.ParentId = (UInt32)ParentId_64;

      UInt64 ObjectId_64 = 0;
      Load( ref ObjectId_64, br );
      pObject.ObjectId = (UInt32)ObjectId_64;

      {
        Load( ref pObject.Return, br );
      }

      Load( ref pObject.Index, br );

      return pObject;
    }

    /// <summary>
    /// Writes the member index after Return, matching the loader.
    /// </summary>
    public static Byte[] EncodeID3D10EFFECTVECTORVARIABLE_GETMEMBERBYINDEX( ID3D10EFFECTVECTORVARIABLE_GETMEMBERBYINDEX in_pObject )
    {
      Byte[] Buffer = new Byte[in_pObject.EncodeSize];

      MemoryStream ms = new MemoryStream( Buffer, 0, Buffer.Length );
      BinaryWriter bw = new BinaryWriter( ms );

      {
        UInt64 Value = in_pObject.ParentId;
        bw.Write( Value );
      }
      
      {
        UInt64 Value = in_pObject.ObjectId;
        bw.Write( Value );
      }

      {
        bw.Write( in_pObject.Return );
      }

      bw.Write( in_pObject.Index );

      return Buffer;
    }

    /// <summary>
    /// The member name is read last, using the same length-prefixed, zero-terminated form as
    /// annotation names.
    /// </summary>
    public static ID3D10EFFECTVECTORVARIABLE_GETMEMBERBYNAME LoadID3D10EFFECTVECTORVARIABLE_GETMEMBERBYNAME( byte[] in_Data )
    {
      MemoryStream ms = new MemoryStream( in_Data, 0, in_Data.Length );
      BinaryReader br = new BinaryReader( ms );

      ID3D10EFFECTVECTORVARIABLE_GETMEMBERBYNAME pObject = new ID3D10EFFECTVECTORVARIABLE_GETMEMBERBYNAME();

      UInt64 ParentId_64 = 0;
      Load( ref ParentId_64, br );
      pObject.ParentId = (UInt32)ParentId_64;

      UInt64 ObjectId_64 = 0;
      Load( ref ObjectId_64, br );
      pObject.ObjectId = (UInt32)ObjectId_64;

      {
        Load( ref pObject.Return, br );
      }

      {
        Load( ref pObject.Name, br, false );
      }

      return pObject;
    }

    /// <summary>
    /// Writes ids and Return, then the member name with its length prefix.
    /// </summary>
    public static Byte[] EncodeID3D10EFFECTVECTORVARIABLE_GETMEMBERBYNAME( ID3D10EFFECTVECTORVARIABLE_GETMEMBERBYNAME in_pObject )
    {
      Byte[] Buffer = new Byte[in_pObject.EncodeSize];

      MemoryStream ms = new MemoryStream( Buffer, 0, Buffer.Length );
      BinaryWriter bw = new BinaryWriter( ms );

      {
        UInt64 Value = in_pObject.ParentId;
        bw.Write( Value );
      }
      
      {
        UInt64 Value = in_pObject.ObjectId;
        bw.Write( Value );
      }

      {
        bw.Write( in_pObject.Return );
      }

      {
        // Name "Pos" yields a prefix of 4 and then the bytes for 'P', 'o', 's' and 0.
        bw.Write( Encoding.ASCII.GetByteCount( in_pObject.Name ) + 1 );
        bw.Write( Encoding.ASCII.GetBytes( in_pObject.Name + "\0" ) );
      }

      return Buffer;
    }

    /// <summary>
    /// Same layout as GetMemberByName, but the string field is Semantic.
    /// </summary>
    public static ID3D10EFFECTVECTORVARIABLE_GETMEMBERBYSEMANTIC LoadID3D10EFFECTVECTORVARIABLE_GETMEMBERBYSEMANTIC( byte[] in_Data )
    {
      MemoryStream ms = new MemoryStream( in_Data, 0, in_Data.Length );
      BinaryReader br = new BinaryReader( ms );

      ID3D10EFFECTVECTORVARIABLE_GETMEMBERBYSEMANTIC pObject = new ID3D10EFFECTVECTORVARIABLE_GETMEMBERBYSEMANTIC();

      UInt64 ParentId_64 = 0;
      Load( ref ParentId_64, br );
      pObject.ParentId = (UInt32)ParentId_64;

      UInt64 ObjectId_64 = 0;
      Load( ref ObjectId_64, br );
      pObject.ObjectId = (UInt32)ObjectId_64;

      {
        Load( ref pObject.Return, br );
      }

      {
        Load( ref pObject.Semantic, br, false );
      }

      return pObject;
    }

    /// <summary>
    /// Writes ids, Return and the Semantic string in length-prefixed, zero-terminated form.
    /// </summary>
    public static Byte[] EncodeID3D10EFFECTVECTORVARIABLE_GETMEMBERBYSEMANTIC( ID3D10EFFECTVECTORVARIABLE_GETMEMBERBYSEMANTIC in_pObject )
    {
      Byte[] Buffer = new Byte[in_pObject.EncodeSize];

      MemoryStream ms = new MemoryStream( Buffer, 0, Buffer.Length );
      BinaryWriter bw = new BinaryWriter( ms );

      {
        UInt64 Value = in_pObject.ParentId;
        bw.Write( Value );
      }
      
      {
        UInt64 Value = in_pObject.ObjectId;
        bw.Write( Value );
      }

      {
        bw.Write( in_pObject.Return );
      }

      {
        // An empty Semantic still produces a prefix of 1 followed by a single zero byte, 5 bytes
        // in all.
        bw.Write( Encoding.ASCII.GetByteCount( in_pObject.Semantic ) + 1 );
        bw.Write( Encoding.ASCII.GetBytes( in_pObject.Semantic + "\0" ) );
      }

      return Buffer;
    }

    /// <summary>
    /// Carries only the ids and Return; no call arguments follow.
    /// </summary>
    public static ID3D10EFFECTVECTORVARIABLE_GETPARENTCONSTANTBUFFER LoadID3D10EFFECTVECTORVARIABLE_GETPARENTCONSTANTBUFFER( byte[] in_Data )
    {
      MemoryStream ms = new MemoryStream( in_Data, 0, in_Data.Length );
      BinaryReader br = new BinaryReader( ms );

      ID3D10EFFECTVECTORVARIABLE_GETPARENTCONSTANTBUFFER pObject = new ID3D10EFFECTVECTORVARIABLE_GETPARENTCONSTANTBUFFER();

      UInt64 ParentId_64 = 0;
      Load( ref ParentId_64, br );
      pObject.ParentId = (UInt32)ParentId_64;

      UInt64 ObjectId_64 = 0;
      Load( ref ObjectId_64, br );
      pObject.ObjectId = (UInt32)ObjectId_64;

      {
        Load( ref pObject.Return, br );
      }

      return pObject;
    }

    /// <summary>
    /// Writes the two 8-byte ids and then Return, and nothing more.
    /// </summary>
    public static Byte[] EncodeID3D10EFFECTVECTORVARIABLE_GETPARENTCONSTANTBUFFER( ID3D10EFFECTVECTORVARIABLE_GETPARENTCONSTANTBUFFER in_pObject )
    {
      Byte[] Buffer = new Byte[in_pObject.EncodeSize];

      MemoryStream ms = new MemoryStream( Buffer, 0, Buffer.Length );
      BinaryWriter bw = new BinaryWriter( ms );

      {
        UInt64 Value = in_pObject.ParentId;
        bw.Write( Value );
      }
      
      {
        UInt64 Value = in_pObject.ObjectId;
        bw.Write( Value );
      }

      {
        bw.Write( in_pObject.Return );
      }

      return Buffer;
    }

    /// <summary>
    /// After Return come ByteCount, then ByteOffset, then the flag, then an optional byte array.
    /// </summary>
    public static ID3D10EFFECTVECTORVARIABLE_GETRAWVALUE LoadID3D10EFFECTVECTORVARIABLE_GETRAWVALUE( byte[] in_Data )
    {
      // [NOTE] pDataArraySize = param_ByteOffset (offset in bytes) + param_ByteCount (size in bytes)

      UInt32 pDataArraySize = 0;
      MemoryStream ms = new MemoryStream( in_Data, 0, in_Data.Length );
      BinaryReader br = new BinaryReader( ms );

      ID3D10EFFECTVECTORVARIABLE_GETRAWVALUE pObject = new ID3D10EFFECTVECTORVARIABLE_GETRAWVALUE();

      UInt64 ParentId_64 = 0;
      Load( ref ParentId_64, br );
      pObject.ParentId = (UInt32)ParentId_64;

      UInt64 ObjectId_64 = 0;
      Load( ref ObjectId_64, br );
      pObject.ObjectId = (UInt32)ObjectId_64;

      {
        Load( ref pObject.Return, br );
      }

      Load( ref pObject.ByteCount, br );
      Load( ref pObject.ByteOffset, br );
      pObject.bpDataPtr = br.ReadBoolean();
      if( pObject.bpDataPtr )
      {
        // The sum is formed in UInt64, so ByteOffset 8 and ByteCount 16 give 24 bytes and large
        // operands cannot wrap. The total is then bounded by the bytes left in the stream.
        pDataArraySize = CheckVectorVariableArraySize( (UInt64)pObject.ByteOffset + pObject.ByteCount, ms );
        // Dividing by 1 leaves the count unchanged because each element is a single byte.
        pObject.pData = new Byte[pDataArraySize / 1];
        LoadArray( ref pObject.pData, pDataArraySize, br );
      }

      return pObject;
    }

    /// <summary>
    /// Writes ids, Return, ByteCount, ByteOffset, the flag and, when it is set, ByteOffset +
    /// ByteCount bytes.
    /// </summary>
    public static Byte[] EncodeID3D10EFFECTVECTORVARIABLE_GETRAWVALUE( ID3D10EFFECTVECTORVARIABLE_GETRAWVALUE in_pObject )
    {
      // [NOTE] pDataArraySize = param_ByteOffset (offset in bytes) + param_ByteCount (size in bytes)

      Byte[] Buffer = new Byte[in_pObject.EncodeSize];
      UInt32 pDataArraySize = 0;

      MemoryStream ms = new MemoryStream( Buffer, 0, Buffer.Length );
      BinaryWriter bw = new BinaryWriter( ms );

      {
        UInt64 Value = in_pObject.ParentId;
        bw.Write( Value );
      }
      
      {
        UInt64 Value = in_pObject.ObjectId;
        bw.Write( Value );
      }

      {
        bw.Write( in_pObject.Return );
      }

      // ByteCount goes before ByteOffset, matching the loader. Swapping them would keep the array
      // size but exchange the two values on reload.
      bw.Write( in_pObject.ByteCount );
      bw.Write( in_pObject.ByteOffset );
      bw.Write( in_pObject.bpDataPtr );

      if( in_pObject.bpDataPtr )
      {
        // The array length covers the offset region plus the counted bytes, so ByteOffset 4 and
        // ByteCount 12 write 16 bytes from pData.
        pDataArraySize = in_pObject.ByteOffset + in_pObject.ByteCount;
        EncodeArray( bw, in_pObject.pData, pDataArraySize );
      }

      return Buffer;
    }

    /// <summary>
    /// A shared bound for loaders whose array size comes from the record. It compares the requested
    /// size with Length - Position and throws EndOfStreamException when the size is larger; an
    /// equal size passes. The stream wraps a byte array, so the remaining length is below 2^31 and
    /// any size that passes fits in UInt32.
    /// </summary>
    private static UInt32 CheckVectorVariableArraySize( UInt64 in_Size, MemoryStream in_Stream )
    {
      // This compares the requested element count with remaining bytes. A size exactly equal to
      // the bytes left is accepted.
      if( in_Size > (UInt64)( in_Stream.Length - in_Stream.Position ) )
      {
        throw new EndOfStreamException();
      }
      // The narrowing cast only happens after the comparison, so it never drops high bits.
      return (UInt32)in_Size;
    }

  }
}
