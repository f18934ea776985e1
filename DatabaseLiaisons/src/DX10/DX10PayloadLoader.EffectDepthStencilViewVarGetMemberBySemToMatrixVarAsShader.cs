/*
 * Converts records describing calls on depth-stencil-view effect variables and matrix effect
 * variables between byte arrays and objects, with one Load method and one Encode method per record
 * type. Each Load method wraps the input in a MemoryStream and BinaryReader and fills a new record
 * field by field through the shared Load and LoadArray helpers. Each Encode method writes the same
 * fields in the same order with a BinaryWriter into a buffer sized by the record's EncodeSize.
 * Every record starts with ParentId and ObjectId, stored as 64-bit values but held as 32-bit
 * fields, followed by Return and any call arguments. Records with an optional buffer carry a
 * one-byte presence flag, and that buffer's element count is derived from other fields, so both
 * directions must compute it the same way.
 */
#region
using System;
using System.IO;
using System.Text;
#endregion

namespace Database.Liaisons.DX10
{
  public partial class DX10PayloadLoader
  {

    /// <summary>
    /// Reads the two ids, then Return, then Semantic through the three-argument Load overload. That
    /// read must match the layout the Encode method below writes: a 32-bit length that counts the
    /// terminating null, then the ASCII bytes.
    /// </summary>
    public static ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETMEMBERBYSEMANTIC LoadID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETMEMBERBYSEMANTIC(byte[] in_Data)
    {
      // The reader starts at offset zero and is never repositioned, so the order of the Load calls
      // below is the wire order.
      MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
      BinaryReader reader = new BinaryReader(stream);
      ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETMEMBERBYSEMANTIC pObj = new ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETMEMBERBYSEMANTIC();
      // The id is eight bytes wide in the stream but the field holds 32 bits, so it is read into a
      // ulong temporary first.
      ulong TMParentId = 0;
      Load(ref TMParentId, reader);
      // Under C#'s default unchecked context the cast drops the high 32 bits, so a stored id of
      // 0x1_0000_0005 becomes 5.
      pObj.ParentId = (uint)TMParentId;
      ulong TMObjectId = 0;
      Load(ref TMObjectId, reader);
      pObj.ObjectId = (uint)TMObjectId;
      Load(ref pObj.Return, reader);
      Load(ref pObj.Semantic, reader, false);
      return pObj;
    }
    public static byte[] EncodeID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETMEMBERBYSEMANTIC(ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETMEMBERBYSEMANTIC in_pObject)
    {
      // A MemoryStream over a supplied array cannot grow. If EncodeSize is smaller than the bytes
      // written, a Write throws NotSupportedException; if it is larger, the tail of buf stays
      // zero.
      byte[] buf = new byte[in_pObject.EncodeSize];
      MemoryStream ms = new MemoryStream(buf, 0, buf.Length);
      BinaryWriter bw = new BinaryWriter(ms);
      // Widening to ulong mirrors the narrowing in the Load method, so each id takes eight
      // little-endian bytes.
      ulong NP = in_pObject.ParentId;
      bw.Write(NP);
      ulong OID = in_pObject.ObjectId;
      bw.Write(OID);
      bw.Write(in_pObject.Return);
      // The int length prefix counts the null terminator. For Semantic "POS", GetByteCount returns
      // 3, so 4 is written, followed by the bytes P, O, S and 0. A null Semantic makes
      // GetByteCount throw before any string bytes are written.
      bw.Write(Encoding.ASCII.GetByteCount(in_pObject.Semantic) + 1);
      // ASCII encoding turns each character above 127 into a single '?', so the byte count written
      // above still matches these bytes.
      bw.Write(Encoding.ASCII.GetBytes(in_pObject.Semantic + "\0"));

      return buf;
    }

    /// <summary>
    /// After the ids only Return is read; any bytes left in in_Data after it are ignored rather
    /// than rejected.
    /// </summary>
    public static ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETPARENTCONSTANTBUFFER LoadID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETPARENTCONSTANTBUFFER(byte[] in_Data)
    {
      MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
      BinaryReader reader = new BinaryReader(stream);
      ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETPARENTCONSTANTBUFFER pObj = new ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETPARENTCONSTANTBUFFER();
      ulong TMParentId = 0;
      Load(ref TMParentId, reader);
      pObj.ParentId = (uint)TMParentId;
      ulong TMObjectId = 0;
      Load(ref TMObjectId, reader);
      pObj.ObjectId = (uint)TMObjectId;
      Load(ref pObj.Return, reader);
      return pObj;
    }
    /// <summary>
    /// Writes exactly three fields, so EncodeSize must cover two 8-byte ids plus the encoded size
    /// of Return.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETPARENTCONSTANTBUFFER(ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETPARENTCONSTANTBUFFER in_pObject)
    {
      byte[] buf = new byte[in_pObject.EncodeSize];
      MemoryStream ms = new MemoryStream(buf, 0, buf.Length);
      BinaryWriter bw = new BinaryWriter(ms);
      ulong NP = in_pObject.ParentId;
      bw.Write(NP);
      ulong OID = in_pObject.ObjectId;
      bw.Write(OID);
      bw.Write(in_pObject.Return);

      return buf;
    }

    /// <summary>
    /// Count and Offset come before a one-byte flag that says whether a data buffer follows. When
    /// the flag is false, pData keeps the new record's default and nothing more is read.
    /// </summary>
    public static ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETRAWVALUE LoadID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETRAWVALUE(byte[] in_Data)
    {
      // EncodeElement keeps its initial value of zero unless the flag below is set.
      uint EncodeElement = 0;
      MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
      BinaryReader reader = new BinaryReader(stream);
      ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETRAWVALUE pObj = new ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETRAWVALUE();
      ulong TMParentId = 0;
      Load(ref TMParentId, reader);
      pObj.ParentId = (uint)TMParentId;
      ulong TMObjectId = 0;
      Load(ref TMObjectId, reader);
      pObj.ObjectId = (uint)TMObjectId;
      Load(ref pObj.Return, reader);
      Load(ref pObj.Count, reader);
      Load(ref pObj.Offset, reader);
      // ReadBoolean treats any nonzero byte as true, so the flag test does not require exactly 1.
      pObj.bpDataPtr = reader.ReadBoolean();
      if (pObj.bpDataPtr)
      {
        // The length is Offset plus Count, divided by a one-byte element size. With Offset 8 and
        // Count 16, 24 bytes are read, so the buffer spans from index zero through Offset + Count
        // rather than Count bytes alone.
        EncodeElement = (pObj.Offset + pObj.Count) / 1;
        // A fresh array of exactly that length is allocated, and LoadArray then fills it through
        // its ref parameter.
        pObj.pData = new byte[EncodeElement];
        LoadArray(ref pObj.pData, EncodeElement, reader);
      }
      return pObj;
    }
    /// <summary>
    /// Mirrors the GetRawValue Load method field for field: ids, Return, Count, Offset, flag, then
    /// the optional buffer.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETRAWVALUE(ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETRAWVALUE in_pObject)
    {
      byte[] buf = new byte[in_pObject.EncodeSize];
      uint EncodeElement = 0;
      MemoryStream ms = new MemoryStream(buf, 0, buf.Length);
      BinaryWriter bw = new BinaryWriter(ms);
      ulong NP = in_pObject.ParentId;
      bw.Write(NP);
      ulong OID = in_pObject.ObjectId;
      bw.Write(OID);
      bw.Write(in_pObject.Return);
      bw.Write(in_pObject.Count);
      bw.Write(in_pObject.Offset);
      // The flag is written before the array and decides whether the array follows. This matches
      // the read order in the Load method, and the two must change together.
      bw.Write(in_pObject.bpDataPtr);
      if (in_pObject.bpDataPtr)
      {
        // The count given to EncodeArray is recomputed from Offset and Count, not taken from
        // pData.Length, and must equal the count the Load method derives.
        EncodeElement = (in_pObject.Offset + in_pObject.Count) / 1;
        EncodeArray(bw, in_pObject.pData, EncodeElement);
      }

      return buf;
    }

    /// <summary>
    /// Same id-then-Return layout as the other records without arguments, so it is three reads and
    /// no branching.
    /// </summary>
    public static ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETTYPE LoadID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETTYPE(byte[] in_Data)
    {
      MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
      BinaryReader reader = new BinaryReader(stream);
      ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETTYPE pObj = new ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETTYPE();
      ulong TMParentId = 0;
      Load(ref TMParentId, reader);
      pObj.ParentId = (uint)TMParentId;
      ulong TMObjectId = 0;
      Load(ref TMObjectId, reader);
      pObj.ObjectId = (uint)TMObjectId;
      Load(ref pObj.Return, reader);
      return pObj;
    }
    /// <summary>
    /// Writes ParentId, ObjectId and Return in the order the GetType Load method reads them.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETTYPE(ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETTYPE in_pObject)
    {
      byte[] buf = new byte[in_pObject.EncodeSize];
      MemoryStream ms = new MemoryStream(buf, 0, buf.Length);
      BinaryWriter bw = new BinaryWriter(ms);
      ulong NP = in_pObject.ParentId;
      bw.Write(NP);
      ulong OID = in_pObject.ObjectId;
      bw.Write(OID);
      bw.Write(in_pObject.Return);

      return buf;
    }

    /// <summary>
    /// Reads the shared three-field layout. An input shorter than two ids plus Return makes
    /// BinaryReader throw EndOfStreamException partway through.
    /// </summary>
    public static ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ISVALID LoadID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ISVALID(byte[] in_Data)
    {
      MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
      BinaryReader reader = new BinaryReader(stream);
      ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ISVALID pObj = new ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ISVALID();
      ulong TMParentId = 0;
      Load(ref TMParentId, reader);
      pObj.ParentId = (uint)TMParentId;
      ulong TMObjectId = 0;
      Load(ref TMObjectId, reader);
      pObj.ObjectId = (uint)TMObjectId;
      Load(ref pObj.Return, reader);
      return pObj;
    }
    /// <summary>
    /// Counterpart of the IsValid Load method, with the same three fields in the same order.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ISVALID(ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ISVALID in_pObject)
    {
      byte[] buf = new byte[in_pObject.EncodeSize];
      MemoryStream ms = new MemoryStream(buf, 0, buf.Length);
      BinaryWriter bw = new BinaryWriter(ms);
      ulong NP = in_pObject.ParentId;
      bw.Write(NP);
      ulong OID = in_pObject.ObjectId;
      bw.Write(OID);
      bw.Write(in_pObject.Return);

      return buf;
    }

    /// <summary>
    /// Adds pResource after Return. It is read as a 64-bit value and narrowed to 32 bits, the same
    /// way as the ids.
    /// </summary>
    public static ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_SETDEPTHSTENCIL LoadID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_SETDEPTHSTENCIL(byte[] in_Data)
    {
      MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
      BinaryReader reader = new BinaryReader(stream);
      ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_SETDEPTHSTENCIL pObj = new ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_SETDEPTHSTENCIL();
      ulong TMParentId = 0;
      Load(ref TMParentId, reader);
      pObj.ParentId = (uint)TMParentId;
      ulong TMObjectId = 0;
      Load(ref TMObjectId, reader);
      pObj.ObjectId = (uint)TMObjectId;
      Load(ref pObj.Return, reader);
      // The temporary is needed because pResource is held as 32 bits while the stream stores it as
      // eight bytes.
      ulong TMpResource = 0;
      Load(ref TMpResource, reader);
      pObj.pResource = (uint)TMpResource;
      return pObj;
    }
    public static byte[] EncodeID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_SETDEPTHSTENCIL(ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_SETDEPTHSTENCIL in_pObject)
    {
      byte[] buf = new byte[in_pObject.EncodeSize];
      MemoryStream ms = new MemoryStream(buf, 0, buf.Length);
      BinaryWriter bw = new BinaryWriter(ms);
      ulong NP = in_pObject.ParentId;
      bw.Write(NP);
      ulong OID = in_pObject.ObjectId;
      bw.Write(OID);
      bw.Write(in_pObject.Return);
      // Widened back to 64 bits so the eight-byte read in the Load method finds the value in the
      // same place.
      ulong NpResource = in_pObject.pResource;
      bw.Write(NpResource);

      return buf;
    }

    /// <summary>
    /// Same header as the raw-value records, but the optional payload is an array of ulong entries
    /// rather than bytes.
    /// </summary>
    public static ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_SETDEPTHSTENCILARRAY LoadID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_SETDEPTHSTENCILARRAY(byte[] in_Data)
    {
      uint EncodeElement = 0;
      MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
      BinaryReader reader = new BinaryReader(stream);
      ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_SETDEPTHSTENCILARRAY pObj = new ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_SETDEPTHSTENCILARRAY();
      ulong TMParentId = 0;
      Load(ref TMParentId, reader);
      pObj.ParentId = (uint)TMParentId;
      ulong TMObjectId = 0;
      Load(ref TMObjectId, reader);
      pObj.ObjectId = (uint)TMObjectId;
      Load(ref pObj.Return, reader);
      Load(ref pObj.Count, reader);
      Load(ref pObj.Offset, reader);
      // The flag byte decides whether ppResources is read at all. When false, ppResources keeps
      // the new record's default.
      pObj.bppResourcesPtr = reader.ReadBoolean();
      if (pObj.bppResourcesPtr)
      {
        // The entry count is 4 * Count / 8 with integer division, and Offset plays no part. Count
        // 6 gives 24 / 8 = 3 entries, and Count 7 gives 28 / 8 = 3 as well.
        EncodeElement = 4 * pObj.Count / 8;
        // The array is sized to exactly that derived count before LoadArray fills it.
        pObj.ppResources = new ulong[EncodeElement];
        LoadArray(ref pObj.ppResources, EncodeElement, reader);
      }
      return pObj;
    }
    /// <summary>
    /// Writes the same fields as the SetDepthStencilArray Load method, in the same order.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_SETDEPTHSTENCILARRAY(ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_SETDEPTHSTENCILARRAY in_pObject)
    {
      byte[] buf = new byte[in_pObject.EncodeSize];
      uint EncodeElement = 0;
      MemoryStream ms = new MemoryStream(buf, 0, buf.Length);
      BinaryWriter bw = new BinaryWriter(ms);
      ulong NP = in_pObject.ParentId;
      bw.Write(NP);
      ulong OID = in_pObject.ObjectId;
      bw.Write(OID);
      bw.Write(in_pObject.Return);
      bw.Write(in_pObject.Count);
      bw.Write(in_pObject.Offset);
      bw.Write(in_pObject.bppResourcesPtr);
      if (in_pObject.bppResourcesPtr)
      {
        // Must use the same formula as the Load method, since this method writes no separate array
        // length.
        EncodeElement = 4 * in_pObject.Count / 8;
        EncodeArray(bw, in_pObject.ppResources, EncodeElement);
      }

      return buf;
    }

    /// <summary>
    /// Byte-for-byte the same layout as the GetRawValue record: ids, Return, Count, Offset, flag,
    /// then an optional byte buffer.
    /// </summary>
    public static ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_SETRAWVALUE LoadID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_SETRAWVALUE(byte[] in_Data)
    {
      uint EncodeElement = 0;
      MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
      BinaryReader reader = new BinaryReader(stream);
      ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_SETRAWVALUE pObj = new ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_SETRAWVALUE();
      ulong TMParentId = 0;
      Load(ref TMParentId, reader);
      pObj.ParentId = (uint)TMParentId;
      ulong TMObjectId = 0;
      Load(ref TMObjectId, reader);
      pObj.ObjectId = (uint)TMObjectId;
      Load(ref pObj.Return, reader);
      Load(ref pObj.Count, reader);
      Load(ref pObj.Offset, reader);
      pObj.bpDataPtr = reader.ReadBoolean();
      if (pObj.bpDataPtr)
      {
        // With Offset 0 and Count 12, this gives a 12-byte buffer; with Offset 4 and Count 12, it
        // gives 16.
        EncodeElement = (pObj.Offset + pObj.Count) / 1;
        pObj.pData = new byte[EncodeElement];
        LoadArray(ref pObj.pData, EncodeElement, reader);
      }
      return pObj;
    }
    /// <summary>
    /// Counterpart of the SetRawValue Load method; the flag and buffer order must match it.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_SETRAWVALUE(ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_SETRAWVALUE in_pObject)
    {
      byte[] buf = new byte[in_pObject.EncodeSize];
      uint EncodeElement = 0;
      MemoryStream ms = new MemoryStream(buf, 0, buf.Length);
      BinaryWriter bw = new BinaryWriter(ms);
      ulong NP = in_pObject.ParentId;
      bw.Write(NP);
      ulong OID = in_pObject.ObjectId;
      bw.Write(OID);
      bw.Write(in_pObject.Return);
      bw.Write(in_pObject.Count);
      bw.Write(in_pObject.Offset);
      bw.Write(in_pObject.bpDataPtr);
      if (in_pObject.bpDataPtr)
      {
        // Derived from Offset and Count, exactly as in the Load method, so the two sides agree on
        // how many bytes follow the flag.
        EncodeElement = (in_pObject.Offset + in_pObject.Count) / 1;
        EncodeArray(bw, in_pObject.pData, EncodeElement);
      }

      return buf;
    }

    /// <summary>
    /// This and each matrix-variable record below use the three-field layout: two ids stored as
    /// eight bytes each and narrowed to 32 bits, then Return.
    /// </summary>
    public static ID3D10EFFECTMATRIXVARIABLE_ASBLEND LoadID3D10EFFECTMATRIXVARIABLE_ASBLEND(byte[] in_Data)
    {
      MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
      BinaryReader reader = new BinaryReader(stream);
      ID3D10EFFECTMATRIXVARIABLE_ASBLEND pObj = new ID3D10EFFECTMATRIXVARIABLE_ASBLEND();
      ulong TMParentId = 0;
      Load(ref TMParentId, reader);
      pObj.ParentId = (uint)TMParentId;
      ulong TMObjectId = 0;
      Load(ref TMObjectId, reader);
      pObj.ObjectId = (uint)TMObjectId;
      Load(ref pObj.Return, reader);
      return pObj;
    }
    /// <summary>
    /// BinaryWriter writes little-endian, which matches what BinaryReader expects in the paired
    /// Load method.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTMATRIXVARIABLE_ASBLEND(ID3D10EFFECTMATRIXVARIABLE_ASBLEND in_pObject)
    {
      byte[] buf = new byte[in_pObject.EncodeSize];
      MemoryStream ms = new MemoryStream(buf, 0, buf.Length);
      BinaryWriter bw = new BinaryWriter(ms);
      ulong NP = in_pObject.ParentId;
      bw.Write(NP);
      ulong OID = in_pObject.ObjectId;
      bw.Write(OID);
      bw.Write(in_pObject.Return);

      return buf;
    }

    /// <summary>
    /// Reads only the two ids and Return; no arguments follow for this record.
    /// </summary>
    public static ID3D10EFFECTMATRIXVARIABLE_ASCONSTANTBUFFER LoadID3D10EFFECTMATRIXVARIABLE_ASCONSTANTBUFFER(byte[] in_Data)
    {
      MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
      BinaryReader reader = new BinaryReader(stream);
      ID3D10EFFECTMATRIXVARIABLE_ASCONSTANTBUFFER pObj = new ID3D10EFFECTMATRIXVARIABLE_ASCONSTANTBUFFER();
      ulong TMParentId = 0;
      Load(ref TMParentId, reader);
      pObj.ParentId = (uint)TMParentId;
      ulong TMObjectId = 0;
      Load(ref TMObjectId, reader);
      pObj.ObjectId = (uint)TMObjectId;
      Load(ref pObj.Return, reader);
      return pObj;
    }
    /// <summary>
    /// EncodeSize must be at least 16 bytes for the ids plus whatever Return occupies, or a Write
    /// throws.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTMATRIXVARIABLE_ASCONSTANTBUFFER(ID3D10EFFECTMATRIXVARIABLE_ASCONSTANTBUFFER in_pObject)
    {
      byte[] buf = new byte[in_pObject.EncodeSize];
      MemoryStream ms = new MemoryStream(buf, 0, buf.Length);
      BinaryWriter bw = new BinaryWriter(ms);
      ulong NP = in_pObject.ParentId;
      bw.Write(NP);
      ulong OID = in_pObject.ObjectId;
      bw.Write(OID);
      bw.Write(in_pObject.Return);

      return buf;
    }

    /// <summary>
    /// The same three reads as the other matrix-variable records, in the same order.
    /// </summary>
    public static ID3D10EFFECTMATRIXVARIABLE_ASDEPTHSTENCIL LoadID3D10EFFECTMATRIXVARIABLE_ASDEPTHSTENCIL(byte[] in_Data)
    {
      MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
      BinaryReader reader = new BinaryReader(stream);
      ID3D10EFFECTMATRIXVARIABLE_ASDEPTHSTENCIL pObj = new ID3D10EFFECTMATRIXVARIABLE_ASDEPTHSTENCIL();
      ulong TMParentId = 0;
      Load(ref TMParentId, reader);
      pObj.ParentId = (uint)TMParentId;
      ulong TMObjectId = 0;
      Load(ref TMObjectId, reader);
      pObj.ObjectId = (uint)TMObjectId;
      Load(ref pObj.Return, reader);
      return pObj;
    }
    /// <summary>
    /// Writes the ids widened to ulong and then Return, matching the AsDepthStencil Load method.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTMATRIXVARIABLE_ASDEPTHSTENCIL(ID3D10EFFECTMATRIXVARIABLE_ASDEPTHSTENCIL in_pObject)
    {
      byte[] buf = new byte[in_pObject.EncodeSize];
      MemoryStream ms = new MemoryStream(buf, 0, buf.Length);
      BinaryWriter bw = new BinaryWriter(ms);
      ulong NP = in_pObject.ParentId;
      bw.Write(NP);
      ulong OID = in_pObject.ObjectId;
      bw.Write(OID);
      bw.Write(in_pObject.Return);

      return buf;
    }

    /// <summary>
    /// Narrowing each id to uint means an id needing more than 32 bits does not survive a Load
    /// followed by an Encode.
    /// </summary>
    public static ID3D10EFFECTMATRIXVARIABLE_ASDEPTHSTENCILVIEW LoadID3D10EFFECTMATRIXVARIABLE_ASDEPTHSTENCILVIEW(byte[] in_Data)
    {
      MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
      BinaryReader reader = new BinaryReader(stream);
      ID3D10EFFECTMATRIXVARIABLE_ASDEPTHSTENCILVIEW pObj = new ID3D10EFFECTMATRIXVARIABLE_ASDEPTHSTENCILVIEW();
      ulong TMParentId = 0;
      Load(ref TMParentId, reader);
      pObj.ParentId = (uint)TMParentId;
      ulong TMObjectId = 0;
      Load(ref TMObjectId, reader);
      pObj.ObjectId = (uint)TMObjectId;
      Load(ref pObj.Return, reader);
      return pObj;
    }
    /// <summary>
    /// Counterpart of the AsDepthStencilView Load method, with the same three fields in the same
    /// order.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTMATRIXVARIABLE_ASDEPTHSTENCILVIEW(ID3D10EFFECTMATRIXVARIABLE_ASDEPTHSTENCILVIEW in_pObject)
    {
      byte[] buf = new byte[in_pObject.EncodeSize];
      MemoryStream ms = new MemoryStream(buf, 0, buf.Length);
      BinaryWriter bw = new BinaryWriter(ms);
      ulong NP = in_pObject.ParentId;
      bw.Write(NP);
      ulong OID = in_pObject.ObjectId;
      bw.Write(OID);
      bw.Write(in_pObject.Return);

      return buf;
    }

    /// <summary>
    /// Shared id-then-Return layout; the Load overload chosen for Return depends on that field's
    /// declared type.
    /// </summary>
    public static ID3D10EFFECTMATRIXVARIABLE_ASMATRIX LoadID3D10EFFECTMATRIXVARIABLE_ASMATRIX(byte[] in_Data)
    {
      MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
      BinaryReader reader = new BinaryReader(stream);
      ID3D10EFFECTMATRIXVARIABLE_ASMATRIX pObj = new ID3D10EFFECTMATRIXVARIABLE_ASMATRIX();
      ulong TMParentId = 0;
      Load(ref TMParentId, reader);
      pObj.ParentId = (uint)TMParentId;
      ulong TMObjectId = 0;
      Load(ref TMObjectId, reader);
      pObj.ObjectId = (uint)TMObjectId;
      Load(ref pObj.Return, reader);
      return pObj;
    }
    /// <summary>
    /// Writes exactly the three fields the AsMatrix Load method reads.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTMATRIXVARIABLE_ASMATRIX(ID3D10EFFECTMATRIXVARIABLE_ASMATRIX in_pObject)
    {
      byte[] buf = new byte[in_pObject.EncodeSize];
      MemoryStream ms = new MemoryStream(buf, 0, buf.Length);
      BinaryWriter bw = new BinaryWriter(ms);
      ulong NP = in_pObject.ParentId;
      bw.Write(NP);
      ulong OID = in_pObject.ObjectId;
      bw.Write(OID);
      bw.Write(in_pObject.Return);

      return buf;
    }

    /// <summary>
    /// Three sequential reads with no branches; a truncated input throws EndOfStreamException.
    /// </summary>
    public static ID3D10EFFECTMATRIXVARIABLE_ASRASTERIZER LoadID3D10EFFECTMATRIXVARIABLE_ASRASTERIZER(byte[] in_Data)
    {
      MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
      BinaryReader reader = new BinaryReader(stream);
      ID3D10EFFECTMATRIXVARIABLE_ASRASTERIZER pObj = new ID3D10EFFECTMATRIXVARIABLE_ASRASTERIZER();
      ulong TMParentId = 0;
      Load(ref TMParentId, reader);
      pObj.ParentId = (uint)TMParentId;
      ulong TMObjectId = 0;
      Load(ref TMObjectId, reader);
      pObj.ObjectId = (uint)TMObjectId;
      Load(ref pObj.Return, reader);
      return pObj;
    }
    /// <summary>
    /// If EncodeSize exceeds the written fields, the trailing bytes of buf are returned as zeros.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTMATRIXVARIABLE_ASRASTERIZER(ID3D10EFFECTMATRIXVARIABLE_ASRASTERIZER in_pObject)
    {
      byte[] buf = new byte[in_pObject.EncodeSize];
      MemoryStream ms = new MemoryStream(buf, 0, buf.Length);
      BinaryWriter bw = new BinaryWriter(ms);
      ulong NP = in_pObject.ParentId;
      bw.Write(NP);
      ulong OID = in_pObject.ObjectId;
      bw.Write(OID);
      bw.Write(in_pObject.Return);

      return buf;
    }

    /// <summary>
    /// Reads the two ids and then Return, like the other matrix-variable records.
    /// </summary>
    public static ID3D10EFFECTMATRIXVARIABLE_ASRENDERTARGETVIEW LoadID3D10EFFECTMATRIXVARIABLE_ASRENDERTARGETVIEW(byte[] in_Data)
    {
      MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
      BinaryReader reader = new BinaryReader(stream);
      ID3D10EFFECTMATRIXVARIABLE_ASRENDERTARGETVIEW pObj = new ID3D10EFFECTMATRIXVARIABLE_ASRENDERTARGETVIEW();
      ulong TMParentId = 0;
      Load(ref TMParentId, reader);
      pObj.ParentId = (uint)TMParentId;
      ulong TMObjectId = 0;
      Load(ref TMObjectId, reader);
      pObj.ObjectId = (uint)TMObjectId;
      Load(ref pObj.Return, reader);
      return pObj;
    }
    /// <summary>
    /// Widens both ids back to eight bytes before writing Return.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTMATRIXVARIABLE_ASRENDERTARGETVIEW(ID3D10EFFECTMATRIXVARIABLE_ASRENDERTARGETVIEW in_pObject)
    {
      byte[] buf = new byte[in_pObject.EncodeSize];
      MemoryStream ms = new MemoryStream(buf, 0, buf.Length);
      BinaryWriter bw = new BinaryWriter(ms);
      ulong NP = in_pObject.ParentId;
      bw.Write(NP);
      ulong OID = in_pObject.ObjectId;
      bw.Write(OID);
      bw.Write(in_pObject.Return);

      return buf;
    }

    /// <summary>
    /// No arguments after Return, so the whole record is the two ids and one return value.
    /// </summary>
    public static ID3D10EFFECTMATRIXVARIABLE_ASSAMPLER LoadID3D10EFFECTMATRIXVARIABLE_ASSAMPLER(byte[] in_Data)
    {
      MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
      BinaryReader reader = new BinaryReader(stream);
      ID3D10EFFECTMATRIXVARIABLE_ASSAMPLER pObj = new ID3D10EFFECTMATRIXVARIABLE_ASSAMPLER();
      ulong TMParentId = 0;
      Load(ref TMParentId, reader);
      pObj.ParentId = (uint)TMParentId;
      ulong TMObjectId = 0;
      Load(ref TMObjectId, reader);
      pObj.ObjectId = (uint)TMObjectId;
      Load(ref pObj.Return, reader);
      return pObj;
    }
    /// <summary>
    /// Counterpart of the AsSampler Load method; the write order must match its read order.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTMATRIXVARIABLE_ASSAMPLER(ID3D10EFFECTMATRIXVARIABLE_ASSAMPLER in_pObject)
    {
      byte[] buf = new byte[in_pObject.EncodeSize];
      MemoryStream ms = new MemoryStream(buf, 0, buf.Length);
      BinaryWriter bw = new BinaryWriter(ms);
      ulong NP = in_pObject.ParentId;
      bw.Write(NP);
      ulong OID = in_pObject.ObjectId;
      bw.Write(OID);
      bw.Write(in_pObject.Return);

      return buf;
    }

    /// <summary>
    /// Same three-field layout; any extra bytes after Return are not read.
    /// </summary>
    public static ID3D10EFFECTMATRIXVARIABLE_ASSCALAR LoadID3D10EFFECTMATRIXVARIABLE_ASSCALAR(byte[] in_Data)
    {
      MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
      BinaryReader reader = new BinaryReader(stream);
      ID3D10EFFECTMATRIXVARIABLE_ASSCALAR pObj = new ID3D10EFFECTMATRIXVARIABLE_ASSCALAR();
      ulong TMParentId = 0;
      Load(ref TMParentId, reader);
      pObj.ParentId = (uint)TMParentId;
      ulong TMObjectId = 0;
      Load(ref TMObjectId, reader);
      pObj.ObjectId = (uint)TMObjectId;
      Load(ref pObj.Return, reader);
      return pObj;
    }
    /// <summary>
    /// Writes ParentId, ObjectId and Return into the fixed EncodeSize buffer.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTMATRIXVARIABLE_ASSCALAR(ID3D10EFFECTMATRIXVARIABLE_ASSCALAR in_pObject)
    {
      byte[] buf = new byte[in_pObject.EncodeSize];
      MemoryStream ms = new MemoryStream(buf, 0, buf.Length);
      BinaryWriter bw = new BinaryWriter(ms);
      ulong NP = in_pObject.ParentId;
      bw.Write(NP);
      ulong OID = in_pObject.ObjectId;
      bw.Write(OID);
      bw.Write(in_pObject.Return);

      return buf;
    }

    /// <summary>
    /// Last record here; it follows the same three-read pattern as the other matrix-variable
    /// records.
    /// </summary>
    public static ID3D10EFFECTMATRIXVARIABLE_ASSHADER LoadID3D10EFFECTMATRIXVARIABLE_ASSHADER(byte[] in_Data)
    {
      MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
      BinaryReader reader = new BinaryReader(stream);
      ID3D10EFFECTMATRIXVARIABLE_ASSHADER pObj = new ID3D10EFFECTMATRIXVARIABLE_ASSHADER();
      ulong TMParentId = 0;
      Load(ref TMParentId, reader);
      pObj.ParentId = (uint)TMParentId;
      ulong TMObjectId = 0;
      Load(ref TMObjectId, reader);
      pObj.ObjectId = (uint)TMObjectId;
      Load(ref pObj.Return, reader);
      return pObj;
    }
    /// <summary>
    /// Counterpart of the AsShader Load method, writing the two ids as ulong and then Return.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTMATRIXVARIABLE_ASSHADER(ID3D10EFFECTMATRIXVARIABLE_ASSHADER in_pObject)
    {
      byte[] buf = new byte[in_pObject.EncodeSize];
      MemoryStream ms = new MemoryStream(buf, 0, buf.Length);
      BinaryWriter bw = new BinaryWriter(ms);
      ulong NP = in_pObject.ParentId;
      bw.Write(NP);
      ulong OID = in_pObject.ObjectId;
      bw.Write(OID);
      bw.Write(in_pObject.Return);

      return buf;
    }
  }
}
