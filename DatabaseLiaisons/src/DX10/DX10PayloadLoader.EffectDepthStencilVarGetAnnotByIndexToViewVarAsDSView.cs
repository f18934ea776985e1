/*
 * Converts per-call records for depth-stencil effect variables and depth-stencil view variables to
 * and from flat byte arrays, with one static Load and one static Encode method for each record
 * type. Every record begins with the same header: the parent id and then the object id, each eight
 * bytes, followed by Return. Call-specific fields come after the header, such as an index, a name
 * or semantic string, an optional descriptor, or a raw byte range. Loaders wrap the input in a
 * BinaryReader and read each field through the shared DX10PayloadLoader.Load overloads. Encoders
 * fill a fixed array sized by the record's EncodeSize through a BinaryWriter. The format has no
 * field tags, so each loader must read fields in exactly the order its encoder writes them.
 */
using System;
using System.Text;
using System.IO;
using Database;

namespace Database.Liaisons.DX10 {
    public partial class DX10PayloadLoader{
/// <summary>
/// Writes the header and then Index. The layout is the same as the GETELEMENT and GETMEMBERBYINDEX
/// encoders, so these records differ only in their type, not in their bytes.
/// </summary>
public static Byte[]
EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_GETANNOTATIONBYINDEX(
    ID3D10EFFECTDEPTHSTENCILVARIABLE_GETANNOTATIONBYINDEX in_pObject)
{
    // EncodeSize must match the bytes written below. The MemoryStream over this array cannot grow,
    // so writing past its end throws NotSupportedException. Writing less leaves zero bytes at the
    // tail of the returned array.
    Byte[] tmp = new Byte[in_pObject.EncodeSize];
    MemoryStream ms = new MemoryStream(tmp, 0, tmp.Length);

    BinaryWriter bw = new BinaryWriter(ms);
    // Copying the id into a UInt64 fixes its width at eight bytes on the wire, whatever the
    // field's own type is. The loaders depend on this because they always read eight bytes for an
    // id.
    UInt64 objectId = in_pObject.ParentId;
    bw.Write(objectId);

    // ObjectId must follow ParentId. The loaders assign the first id read to ParentId, so swapping
    // these two writes would swap the ids on load.
    objectId = in_pObject.ObjectId;
    bw.Write(objectId);
    bw.Write(in_pObject.Return);
    bw.Write(in_pObject.Index);

    // The whole array is returned, including any trailing bytes that nothing wrote.
    return tmp;
}

/// <summary>
/// Reads the header, then the name in the layout that the GETANNOTATIONBYNAME encoder below
/// produces.
/// </summary>
public static ID3D10EFFECTDEPTHSTENCILVARIABLE_GETANNOTATIONBYNAME
LoadID3D10EFFECTDEPTHSTENCILVARIABLE_GETANNOTATIONBYNAME (Byte[] in_Data) 
{
    MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);

    BinaryReader br = new BinaryReader(ms);
    ID3D10EFFECTDEPTHSTENCILVARIABLE_GETANNOTATIONBYNAME tmp = new ID3D10EFFECTDEPTHSTENCILVARIABLE_GETANNOTATIONBYNAME();
    UInt64 idObject = 0;
    // The reused idObject receives an eight-byte value. In an unchecked context, the cast to
    // UInt32 keeps only the low 32 bits, so a stored id of 0x100000005 loads as 5.
    DX10PayloadLoader.Load(ref idObject, br);
    tmp.ParentId = (UInt32) idObject;

    DX10PayloadLoader.Load(ref idObject, br);
    tmp.ObjectId = (UInt32) idObject;
    DX10PayloadLoader.Load(ref tmp.Return, br);
    // The name comes after Return, matching the encoder's order: a four-byte count that includes
    // the terminator, then the ASCII bytes and a zero byte.
    DX10PayloadLoader.Load(ref tmp.Name, br, false);

    return tmp;
}

public static Byte[]
EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_GETANNOTATIONBYNAME(
    ID3D10EFFECTDEPTHSTENCILVARIABLE_GETANNOTATIONBYNAME in_pObject)
{
    Byte[] tmp = new Byte[in_pObject.EncodeSize];
    MemoryStream ms = new MemoryStream(tmp, 0, tmp.Length);

    BinaryWriter bw = new BinaryWriter(ms);
    UInt64 objectId = in_pObject.ParentId;
    bw.Write(objectId);

    objectId = in_pObject.ObjectId;
    bw.Write(objectId);
    bw.Write(in_pObject.Return);
    // GetByteCount returns an int, so the prefix takes four bytes. The + 1 counts the zero
    // appended on the next line, so an empty name writes 1 followed by a single zero byte. A null
    // Name throws ArgumentNullException here.
    bw.Write(Encoding.ASCII.GetByteCount(in_pObject.Name) + 1);
    // GetByteCount and GetBytes use the same ASCII replacement for characters outside the ASCII
    // range. That keeps the count written above in agreement with the number of bytes written
    // here.
    bw.Write(Encoding.ASCII.GetBytes(in_pObject.Name + "\0"));

    return tmp;
}

/// <summary>
/// Reads the header and Index, then a presence flag. A D3D10_DEPTH_STENCIL_DESC follows only when
/// that flag is true. Otherwise pDepthStencilDesc keeps the value the new record was created with.
/// </summary>
public static ID3D10EFFECTDEPTHSTENCILVARIABLE_GETBACKINGSTORE
LoadID3D10EFFECTDEPTHSTENCILVARIABLE_GETBACKINGSTORE (Byte[] in_Data) 
{
    MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);

    BinaryReader br = new BinaryReader(ms);
    ID3D10EFFECTDEPTHSTENCILVARIABLE_GETBACKINGSTORE tmp = new ID3D10EFFECTDEPTHSTENCILVARIABLE_GETBACKINGSTORE();
    UInt64 idObject = 0;
    DX10PayloadLoader.Load(ref idObject, br);
    tmp.ParentId = (UInt32) idObject;

    DX10PayloadLoader.Load(ref idObject, br);
    tmp.ObjectId = (UInt32) idObject;
    DX10PayloadLoader.Load(ref tmp.Return, br);
    DX10PayloadLoader.Load(ref tmp.Index, br);

    // ReadBoolean consumes exactly one byte and treats any nonzero value as true. The descriptor
    // must be read only after this byte, because that is where the encoder placed it.
    tmp.bpDepthStencilDescPtr = br.ReadBoolean();
    if( tmp.bpDepthStencilDescPtr == true){
            tmp.pDepthStencilDesc = LoadD3D10_DEPTH_STENCIL_DESC (br);
    }

    return tmp;
}

/// <summary>
/// Mirrors the loader above: header, Index, one flag byte, then the descriptor only when the flag
/// is set.
/// </summary>
public static Byte[]
EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_GETBACKINGSTORE(
    ID3D10EFFECTDEPTHSTENCILVARIABLE_GETBACKINGSTORE in_pObject)
{
    Byte[] tmp = new Byte[in_pObject.EncodeSize];
    MemoryStream ms = new MemoryStream(tmp, 0, tmp.Length);

    BinaryWriter bw = new BinaryWriter(ms);
    UInt64 objectId = in_pObject.ParentId;
    bw.Write(objectId);

    objectId = in_pObject.ObjectId;
    bw.Write(objectId);
    bw.Write(in_pObject.Return);
    bw.Write(in_pObject.Index);

    // The flag byte is written even when no descriptor follows, because the loader needs it to
    // tell the two cases apart. A record with the flag set needs an EncodeSize that also covers
    // the descriptor bytes.
    bw.Write(in_pObject.bpDepthStencilDescPtr);
    if( in_pObject.bpDepthStencilDescPtr == true){
            // The descriptor is written through the same writer, so its bytes start immediately
            // after the flag.
            EncodeD3D10_DEPTH_STENCIL_DESC(bw, in_pObject.pDepthStencilDesc);
    }

    return tmp;
}

/// <summary>
/// After the header and Index, the returned state is stored as an object id, not as a structure. It
/// is read as eight bytes and narrowed to 32 bits, the same way as ParentId and ObjectId.
/// </summary>
public static ID3D10EFFECTDEPTHSTENCILVARIABLE_GETDEPTHSTENCILSTATE
LoadID3D10EFFECTDEPTHSTENCILVARIABLE_GETDEPTHSTENCILSTATE (Byte[] in_Data) 
{
    MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);

    BinaryReader br = new BinaryReader(ms);
    ID3D10EFFECTDEPTHSTENCILVARIABLE_GETDEPTHSTENCILSTATE tmp = new ID3D10EFFECTDEPTHSTENCILVARIABLE_GETDEPTHSTENCILSTATE();
    UInt64 idObject = 0;
    DX10PayloadLoader.Load(ref idObject, br);
    tmp.ParentId = (UInt32) idObject;

    DX10PayloadLoader.Load(ref idObject, br);
    tmp.ObjectId = (UInt32) idObject;
    DX10PayloadLoader.Load(ref tmp.Return, br);
    DX10PayloadLoader.Load(ref tmp.Index, br);

    // idObject is reused a third time here. Its earlier values do not matter because each Load
    // call overwrites it before the cast.
    DX10PayloadLoader.Load(ref idObject, br);
    tmp.ppDepthStencilState = (UInt32) idObject;

    return tmp;
}

public static Byte[]
EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_GETDEPTHSTENCILSTATE(
    ID3D10EFFECTDEPTHSTENCILVARIABLE_GETDEPTHSTENCILSTATE in_pObject)
{
    Byte[] tmp = new Byte[in_pObject.EncodeSize];
    MemoryStream ms = new MemoryStream(tmp, 0, tmp.Length);

    BinaryWriter bw = new BinaryWriter(ms);
    UInt64 objectId = in_pObject.ParentId;
    bw.Write(objectId);

    objectId = in_pObject.ObjectId;
    bw.Write(objectId);
    bw.Write(in_pObject.Return);
    bw.Write(in_pObject.Index);

    // The state id goes through the UInt64 local so that it also occupies eight bytes, matching
    // the eight-byte read in the loader.
    objectId = in_pObject.ppDepthStencilState;
    bw.Write(objectId);

    return tmp;
}

/// <summary>
/// Uses the same flag-then-structure pattern as the backing-store record, but with no Index and a
/// D3D10_EFFECT_VARIABLE_DESC in place of the depth-stencil descriptor.
/// </summary>
public static ID3D10EFFECTDEPTHSTENCILVARIABLE_GETDESC
LoadID3D10EFFECTDEPTHSTENCILVARIABLE_GETDESC (Byte[] in_Data)
{
    MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);

    BinaryReader br = new BinaryReader(ms);
    ID3D10EFFECTDEPTHSTENCILVARIABLE_GETDESC tmp = new ID3D10EFFECTDEPTHSTENCILVARIABLE_GETDESC();
    UInt64 idObject = 0;
    DX10PayloadLoader.Load(ref idObject, br);
    tmp.ParentId = (UInt32) idObject;

    DX10PayloadLoader.Load(ref idObject, br);
    tmp.ObjectId = (UInt32) idObject;
    DX10PayloadLoader.Load(ref tmp.Return, br);

    // This is a one-byte presence flag. Any nonzero byte means a descriptor follows.
    tmp.bpDescPtr = br.ReadBoolean();
    if( tmp.bpDescPtr == true){
            tmp.pDesc = LoadD3D10_EFFECT_VARIABLE_DESC (br);
    }

    return tmp;
}

/// <summary>
/// Writes the header and the flag, then the variable descriptor only when bpDescPtr is true. The
/// loader above relies on exactly this order.
/// </summary>
public static Byte[]
EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_GETDESC(
    ID3D10EFFECTDEPTHSTENCILVARIABLE_GETDESC in_pObject)
{
    Byte[] tmp = new Byte[in_pObject.EncodeSize];
    MemoryStream ms = new MemoryStream(tmp, 0, tmp.Length);

    BinaryWriter bw = new BinaryWriter(ms);
    UInt64 objectId = in_pObject.ParentId;
    bw.Write(objectId);

    objectId = in_pObject.ObjectId;
    bw.Write(objectId);
    bw.Write(in_pObject.Return);

    bw.Write(in_pObject.bpDescPtr);
    if( in_pObject.bpDescPtr == true){
            EncodeD3D10_EFFECT_VARIABLE_DESC(bw, in_pObject.pDesc);
    }

    return tmp;
}

/// <summary>
/// Stores the header followed by Index, the same byte layout that GETMEMBERBYINDEX uses.
/// </summary>
public static ID3D10EFFECTDEPTHSTENCILVARIABLE_GETELEMENT
LoadID3D10EFFECTDEPTHSTENCILVARIABLE_GETELEMENT (Byte[] in_Data) 
{
    MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);

    BinaryReader br = new BinaryReader(ms);
    ID3D10EFFECTDEPTHSTENCILVARIABLE_GETELEMENT tmp = new ID3D10EFFECTDEPTHSTENCILVARIABLE_GETELEMENT();
    UInt64 idObject = 0;
    DX10PayloadLoader.Load(ref idObject, br);
    tmp.ParentId = (UInt32) idObject;
    DX10PayloadLoader.Load(ref idObject, br);
    tmp.ObjectId = (UInt32) idObject;
    DX10PayloadLoader.Load(ref tmp.Return, br);
    DX10PayloadLoader.Load(ref tmp.Index, br);
    return tmp;
}

/// <summary>
/// Writes the header and Index, which the GETELEMENT loader reads back in the same order.
/// </summary>
public static Byte[]
EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_GETELEMENT(
    ID3D10EFFECTDEPTHSTENCILVARIABLE_GETELEMENT in_pObject)
{
    Byte[] tmp = new Byte[in_pObject.EncodeSize];
    MemoryStream ms = new MemoryStream(tmp, 0, tmp.Length);

    BinaryWriter bw = new BinaryWriter(ms);
    UInt64 objectId = in_pObject.ParentId;
    bw.Write(objectId);

    objectId = in_pObject.ObjectId;
    bw.Write(objectId);
    bw.Write(in_pObject.Return);
    bw.Write(in_pObject.Index);

    return tmp;
}

/// <summary>
/// Reads the header and Index. The bytes are indistinguishable from a GETELEMENT record, so the
/// caller must pick the right loader for the record type.
/// </summary>
public static ID3D10EFFECTDEPTHSTENCILVARIABLE_GETMEMBERBYINDEX
LoadID3D10EFFECTDEPTHSTENCILVARIABLE_GETMEMBERBYINDEX (Byte[] in_Data) 
{
    MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);

    BinaryReader br = new BinaryReader(ms);
    ID3D10EFFECTDEPTHSTENCILVARIABLE_GETMEMBERBYINDEX tmp = new ID3D10EFFECTDEPTHSTENCILVARIABLE_GETMEMBERBYINDEX();
    UInt64 idObject = 0;
    DX10PayloadLoader.Load(ref idObject, br);
    tmp.ParentId = (UInt32) idObject;
    DX10PayloadLoader.Load(ref idObject, br);
    tmp.ObjectId = (UInt32) idObject;
    DX10PayloadLoader.Load(ref tmp.Return, br);
    DX10PayloadLoader.Load(ref tmp.Index, br);
    return tmp;
}

/// <summary>
/// Writes the header and Index in the order the GETMEMBERBYINDEX loader reads them.
/// </summary>
public static Byte[]
EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_GETMEMBERBYINDEX(
    ID3D10EFFECTDEPTHSTENCILVARIABLE_GETMEMBERBYINDEX in_pObject)
{
    Byte[] tmp = new Byte[in_pObject.EncodeSize];
    MemoryStream ms = new MemoryStream(tmp, 0, tmp.Length);

    BinaryWriter bw = new BinaryWriter(ms);
    UInt64 objectId = in_pObject.ParentId;
    bw.Write(objectId);

    objectId = in_pObject.ObjectId;
    bw.Write(objectId);
    bw.Write(in_pObject.Return);
    bw.Write(in_pObject.Index);

    return tmp;
}

/// <summary>
/// Uses the same layout as the annotation-by-name record: the header, then a prefixed,
/// zero-terminated ASCII name.
/// </summary>
public static ID3D10EFFECTDEPTHSTENCILVARIABLE_GETMEMBERBYNAME
LoadID3D10EFFECTDEPTHSTENCILVARIABLE_GETMEMBERBYNAME (Byte[] in_Data) 
{
    MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);

    BinaryReader br = new BinaryReader(ms);
    ID3D10EFFECTDEPTHSTENCILVARIABLE_GETMEMBERBYNAME tmp = new ID3D10EFFECTDEPTHSTENCILVARIABLE_GETMEMBERBYNAME();
    UInt64 idObject = 0;
    DX10PayloadLoader.Load(ref idObject, br);
    tmp.ParentId = (UInt32) idObject;
    DX10PayloadLoader.Load(ref idObject, br);
    tmp.ObjectId = (UInt32) idObject;
    DX10PayloadLoader.Load(ref tmp.Return, br);
    // The name is read last because the encoder writes it after Return.
    DX10PayloadLoader.Load(ref tmp.Name, br, false);
    return tmp;
}

/// <summary>
/// Writes the header and then the name with its four-byte count, which includes the terminating
/// zero.
/// </summary>
public static Byte[]
EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_GETMEMBERBYNAME(
    ID3D10EFFECTDEPTHSTENCILVARIABLE_GETMEMBERBYNAME in_pObject)
{
    Byte[] tmp = new Byte[in_pObject.EncodeSize];
    MemoryStream ms = new MemoryStream(tmp, 0, tmp.Length);

    BinaryWriter bw = new BinaryWriter(ms);
    UInt64 objectId = in_pObject.ParentId;
    bw.Write(objectId);

    objectId = in_pObject.ObjectId;
    bw.Write(objectId);
    bw.Write(in_pObject.Return);
    // As in the other name encoders, the + 1 accounts for the zero byte appended on the next line.
    bw.Write(Encoding.ASCII.GetByteCount(in_pObject.Name) + 1);
    bw.Write(Encoding.ASCII.GetBytes(in_pObject.Name + "\0"));

    return tmp;
}

/// <summary>
/// Reads the header and then the semantic string, which is encoded the same way as the names in the
/// by-name records.
/// </summary>
public static ID3D10EFFECTDEPTHSTENCILVARIABLE_GETMEMBERBYSEMANTIC
LoadID3D10EFFECTDEPTHSTENCILVARIABLE_GETMEMBERBYSEMANTIC (Byte[] in_Data) 
{
    MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);

    BinaryReader br = new BinaryReader(ms);
    ID3D10EFFECTDEPTHSTENCILVARIABLE_GETMEMBERBYSEMANTIC tmp = new ID3D10EFFECTDEPTHSTENCILVARIABLE_GETMEMBERBYSEMANTIC();
    UInt64 idObject = 0;
    DX10PayloadLoader.Load(ref idObject, br);
    tmp.ParentId = (UInt32) idObject;
    DX10PayloadLoader.Load(ref idObject, br);
    tmp.ObjectId = (UInt32) idObject;
    DX10PayloadLoader.Load(ref tmp.Return, br);
    // The semantic is the last field, following Return just as the encoder writes it.
    DX10PayloadLoader.Load(ref tmp.Semantic, br, false);
    return tmp;
}

/// <summary>
/// Writes the header and then the semantic in the prefixed, zero-terminated form shown by the
/// example below.
/// </summary>
public static Byte[]
EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_GETMEMBERBYSEMANTIC(
    ID3D10EFFECTDEPTHSTENCILVARIABLE_GETMEMBERBYSEMANTIC in_pObject)
{
    Byte[] tmp = new Byte[in_pObject.EncodeSize];
    MemoryStream ms = new MemoryStream(tmp, 0, tmp.Length);

    BinaryWriter bw = new BinaryWriter(ms);
    UInt64 objectId = in_pObject.ParentId;
    bw.Write(objectId);

    objectId = in_pObject.ObjectId;
    bw.Write(objectId);
    bw.Write(in_pObject.Return);
    // The prefix counts one byte more than the ASCII characters. For "POSITION" it
    // writes 9, and then 8 bytes and a zero follow.
    bw.Write(Encoding.ASCII.GetByteCount(in_pObject.Semantic) + 1);
    // Appending "\0" before encoding is what produces the extra byte that the prefix above counts.
    bw.Write(Encoding.ASCII.GetBytes(in_pObject.Semantic + "\0"));

    return tmp;
}

/// <summary>
/// Only the header is stored, because this record carries no call-specific field.
/// </summary>
public static ID3D10EFFECTDEPTHSTENCILVARIABLE_GETPARENTCONSTANTBUFFER
LoadID3D10EFFECTDEPTHSTENCILVARIABLE_GETPARENTCONSTANTBUFFER (Byte[] in_Data) 
{
    MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);

    BinaryReader br = new BinaryReader(ms);
    ID3D10EFFECTDEPTHSTENCILVARIABLE_GETPARENTCONSTANTBUFFER tmp = new ID3D10EFFECTDEPTHSTENCILVARIABLE_GETPARENTCONSTANTBUFFER();
    UInt64 idObject = 0;
    DX10PayloadLoader.Load(ref idObject, br);
    tmp.ParentId = (UInt32) idObject;
    DX10PayloadLoader.Load(ref idObject, br);
    tmp.ObjectId = (UInt32) idObject;
    DX10PayloadLoader.Load(ref tmp.Return, br);
    return tmp;
}

/// <summary>
/// Writes just the two eight-byte ids and Return.
/// </summary>
public static Byte[]
EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_GETPARENTCONSTANTBUFFER(
    ID3D10EFFECTDEPTHSTENCILVARIABLE_GETPARENTCONSTANTBUFFER in_pObject)
{
    Byte[] tmp = new Byte[in_pObject.EncodeSize];
    MemoryStream ms = new MemoryStream(tmp, 0, tmp.Length);

    BinaryWriter bw = new BinaryWriter(ms);
    UInt64 objectId = in_pObject.ParentId;
    bw.Write(objectId);

    objectId = in_pObject.ObjectId;
    bw.Write(objectId);
    bw.Write(in_pObject.Return);
    return tmp;
}

/// <summary>
/// Reads Count and Offset, then an optional data block whose length is derived from both values.
/// </summary>
public static ID3D10EFFECTDEPTHSTENCILVARIABLE_GETRAWVALUE
LoadID3D10EFFECTDEPTHSTENCILVARIABLE_GETRAWVALUE (Byte[] in_Data) 
{
    // uBufferSize stays 0 unless the data flag is set, in which case it is recomputed below.
    UInt32 uBufferSize = 0;
    MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);

    BinaryReader br = new BinaryReader(ms);
    ID3D10EFFECTDEPTHSTENCILVARIABLE_GETRAWVALUE tmp = new ID3D10EFFECTDEPTHSTENCILVARIABLE_GETRAWVALUE();
    UInt64 idObject = 0;
    DX10PayloadLoader.Load(ref idObject, br);
    tmp.ParentId = (UInt32) idObject;

    DX10PayloadLoader.Load(ref idObject, br);
    tmp.ObjectId = (UInt32) idObject;
    DX10PayloadLoader.Load(ref tmp.Return, br);
    // Count comes before Offset on the wire, in the same order the encoder writes them.
    DX10PayloadLoader.Load(ref tmp.Count, br);
    DX10PayloadLoader.Load(ref tmp.Offset, br);

    tmp.bpDataPtr = br.ReadBoolean();
    if( tmp.bpDataPtr == true){
            // The buffer spans Offset plus Count bytes, not just Count, and dividing by 1 leaves
            // the sum unchanged. For example, Offset 4 and Count 12 allocate and read 16 bytes.
            uBufferSize = (tmp.Offset + tmp.Count) / 1;
            // pData is allocated at the computed size before LoadArray fills it through the ref
            // parameter.
            tmp.pData = new Byte[uBufferSize];
            DX10PayloadLoader.LoadArray(ref tmp.pData, uBufferSize, br);
    }

    return tmp;
}

/// <summary>
/// Writes the header, Count, Offset, the data flag, and then the data only when the flag is set.
/// </summary>
public static Byte[]
EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_GETRAWVALUE(
    ID3D10EFFECTDEPTHSTENCILVARIABLE_GETRAWVALUE in_pObject)
{
    Byte[] tmp = new Byte[in_pObject.EncodeSize];
    UInt32 uBufferSize = 0;
    MemoryStream ms = new MemoryStream(tmp, 0, tmp.Length);

    BinaryWriter bw = new BinaryWriter(ms);
    UInt64 objectId = in_pObject.ParentId;
    bw.Write(objectId);

    objectId = in_pObject.ObjectId;
    bw.Write(objectId);
    bw.Write(in_pObject.Return);
    // Count and Offset go out in the same order the loader reads them, because both feed its
    // buffer length.
    bw.Write(in_pObject.Count);
    bw.Write(in_pObject.Offset);

    bw.Write(in_pObject.bpDataPtr);
    if( in_pObject.bpDataPtr == true){
            // This uses the same Offset plus Count length as the loader. If the two computations
            // disagreed, the loader would read a different number of bytes than were written.
            uBufferSize = (in_pObject.Offset + in_pObject.Count) / 1;
            DX10PayloadLoader.EncodeArray(bw, in_pObject.pData, uBufferSize);
    }

    return tmp;
}

/// <summary>
/// Only the header is stored for this record.
/// </summary>
public static ID3D10EFFECTDEPTHSTENCILVARIABLE_GETTYPE
LoadID3D10EFFECTDEPTHSTENCILVARIABLE_GETTYPE (Byte[] in_Data) 
{
    MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);

    BinaryReader br = new BinaryReader(ms);
    ID3D10EFFECTDEPTHSTENCILVARIABLE_GETTYPE tmp = new ID3D10EFFECTDEPTHSTENCILVARIABLE_GETTYPE();
    UInt64 idObject = 0;
    DX10PayloadLoader.Load(ref idObject, br);
    tmp.ParentId = (UInt32) idObject;
    DX10PayloadLoader.Load(ref idObject, br);
    tmp.ObjectId = (UInt32) idObject;
    DX10PayloadLoader.Load(ref tmp.Return, br);
    return tmp;
}

/// <summary>
/// Writes just the header. EncodeSize needs to cover only the ids and Return.
/// </summary>
public static Byte[]
EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_GETTYPE(
    ID3D10EFFECTDEPTHSTENCILVARIABLE_GETTYPE in_pObject)
{
    Byte[] tmp = new Byte[in_pObject.EncodeSize];
    MemoryStream ms = new MemoryStream(tmp, 0, tmp.Length);

    BinaryWriter bw = new BinaryWriter(ms);
    UInt64 objectId = in_pObject.ParentId;
    bw.Write(objectId);

    objectId = in_pObject.ObjectId;
    bw.Write(objectId);
    bw.Write(in_pObject.Return);
    return tmp;
}

/// <summary>
/// Reads the header and nothing else, like the GETTYPE record.
/// </summary>
public static ID3D10EFFECTDEPTHSTENCILVARIABLE_ISVALID
LoadID3D10EFFECTDEPTHSTENCILVARIABLE_ISVALID (Byte[] in_Data) 
{
    MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);

    BinaryReader br = new BinaryReader(ms);
    ID3D10EFFECTDEPTHSTENCILVARIABLE_ISVALID tmp = new ID3D10EFFECTDEPTHSTENCILVARIABLE_ISVALID();
    UInt64 idObject = 0;
    DX10PayloadLoader.Load(ref idObject, br);
    tmp.ParentId = (UInt32) idObject;
    DX10PayloadLoader.Load(ref idObject, br);
    tmp.ObjectId = (UInt32) idObject;
    DX10PayloadLoader.Load(ref tmp.Return, br);
    return tmp;
}

/// <summary>
/// Writes the header alone.
/// </summary>
public static Byte[]
EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_ISVALID(
    ID3D10EFFECTDEPTHSTENCILVARIABLE_ISVALID in_pObject)
{
    Byte[] tmp = new Byte[in_pObject.EncodeSize];
    MemoryStream ms = new MemoryStream(tmp, 0, tmp.Length);

    BinaryWriter bw = new BinaryWriter(ms);
    UInt64 objectId = in_pObject.ParentId;
    bw.Write(objectId);

    objectId = in_pObject.ObjectId;
    bw.Write(objectId);
    bw.Write(in_pObject.Return);
    return tmp;
}

/// <summary>
/// Uses the same layout and buffer-length rule as the GETRAWVALUE record: Count, Offset, a flag,
/// then Offset plus Count bytes of data.
/// </summary>
public static ID3D10EFFECTDEPTHSTENCILVARIABLE_SETRAWVALUE
LoadID3D10EFFECTDEPTHSTENCILVARIABLE_SETRAWVALUE (Byte[] in_Data) 
{
    UInt32 uBufferSize = 0;
    MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);

    BinaryReader br = new BinaryReader(ms);
    ID3D10EFFECTDEPTHSTENCILVARIABLE_SETRAWVALUE tmp = new ID3D10EFFECTDEPTHSTENCILVARIABLE_SETRAWVALUE();
    UInt64 idObject = 0;
    DX10PayloadLoader.Load(ref idObject, br);
    tmp.ParentId = (UInt32) idObject;

    DX10PayloadLoader.Load(ref idObject, br);
    tmp.ObjectId = (UInt32) idObject;
    DX10PayloadLoader.Load(ref tmp.Return, br);
    DX10PayloadLoader.Load(ref tmp.Count, br);
    DX10PayloadLoader.Load(ref tmp.Offset, br);

    tmp.bpDataPtr = br.ReadBoolean();
    if( tmp.bpDataPtr == true){
            // With Offset 0 and Count 8, this allocates and reads 8 bytes. The array always begins
            // at position zero of the value, not at Offset.
            uBufferSize = (tmp.Offset + tmp.Count) / 1;
            tmp.pData = new Byte[uBufferSize];
            DX10PayloadLoader.LoadArray(ref tmp.pData, uBufferSize, br);
    }

    return tmp;
}

/// <summary>
/// Mirrors the loader above. The data length here must stay equal to the one the loader computes.
/// </summary>
public static Byte[]
EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_SETRAWVALUE(
    ID3D10EFFECTDEPTHSTENCILVARIABLE_SETRAWVALUE in_pObject)
{
    Byte[] tmp = new Byte[in_pObject.EncodeSize];
    UInt32 uBufferSize = 0;
    MemoryStream ms = new MemoryStream(tmp, 0, tmp.Length);

    BinaryWriter bw = new BinaryWriter(ms);
    UInt64 objectId = in_pObject.ParentId;
    bw.Write(objectId);

    objectId = in_pObject.ObjectId;
    bw.Write(objectId);
    bw.Write(in_pObject.Return);
    bw.Write(in_pObject.Count);
    bw.Write(in_pObject.Offset);

    bw.Write(in_pObject.bpDataPtr);
    if( in_pObject.bpDataPtr == true){
            // Uses the same Offset plus Count length as the loader, so each side handles the same
            // number of data bytes.
            uBufferSize = (in_pObject.Offset + in_pObject.Count) / 1;
            DX10PayloadLoader.EncodeArray(bw, in_pObject.pData, uBufferSize);
    }

    return tmp;
}

/// <summary>
/// These conversions on the depth-stencil view variable store only the header, and the same holds
/// for the records that follow.
/// </summary>
public static ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASBLEND
LoadID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASBLEND (Byte[] in_Data) 
{
    MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);

    BinaryReader br = new BinaryReader(ms);
    ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASBLEND tmp = new ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASBLEND();
    UInt64 idObject = 0;
    DX10PayloadLoader.Load(ref idObject, br);
    tmp.ParentId = (UInt32) idObject;
    DX10PayloadLoader.Load(ref idObject, br);
    tmp.ObjectId = (UInt32) idObject;
    DX10PayloadLoader.Load(ref tmp.Return, br);
    return tmp;
}

/// <summary>
/// Writes only the two ids and Return.
/// </summary>
public static Byte[]
EncodeID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASBLEND(
    ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASBLEND in_pObject)
{
    Byte[] tmp = new Byte[in_pObject.EncodeSize];
    MemoryStream ms = new MemoryStream(tmp, 0, tmp.Length);

    BinaryWriter bw = new BinaryWriter(ms);
    UInt64 objectId = in_pObject.ParentId;
    bw.Write(objectId);

    objectId = in_pObject.ObjectId;
    bw.Write(objectId);
    bw.Write(in_pObject.Return);
    return tmp;
}

/// <summary>
/// Reads only the header. The layout is identical to the ASBLEND record.
/// </summary>
public static ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASCONSTANTBUFFER
LoadID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASCONSTANTBUFFER (Byte[] in_Data) 
{
    MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);

    BinaryReader br = new BinaryReader(ms);
    ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASCONSTANTBUFFER tmp = new ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASCONSTANTBUFFER();
    UInt64 idObject = 0;
    DX10PayloadLoader.Load(ref idObject, br);
    tmp.ParentId = (UInt32) idObject;
    DX10PayloadLoader.Load(ref idObject, br);
    tmp.ObjectId = (UInt32) idObject;
    DX10PayloadLoader.Load(ref tmp.Return, br);
    return tmp;
}

/// <summary>
/// Writes just the header, like the other conversion encoders.
/// </summary>
public static Byte[]
EncodeID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASCONSTANTBUFFER(
    ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASCONSTANTBUFFER in_pObject)
{
    Byte[] tmp = new Byte[in_pObject.EncodeSize];
    MemoryStream ms = new MemoryStream(tmp, 0, tmp.Length);

    BinaryWriter bw = new BinaryWriter(ms);
    UInt64 objectId = in_pObject.ParentId;
    bw.Write(objectId);

    objectId = in_pObject.ObjectId;
    bw.Write(objectId);
    bw.Write(in_pObject.Return);
    return tmp;
}

/// <summary>
/// Reads only the header, in the same order as the neighbouring conversion records.
/// </summary>
public static ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASDEPTHSTENCIL
LoadID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASDEPTHSTENCIL (Byte[] in_Data) 
{
    MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);

    BinaryReader br = new BinaryReader(ms);
    ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASDEPTHSTENCIL tmp = new ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASDEPTHSTENCIL();
    UInt64 idObject = 0;
    DX10PayloadLoader.Load(ref idObject, br);
    tmp.ParentId = (UInt32) idObject;
    DX10PayloadLoader.Load(ref idObject, br);
    tmp.ObjectId = (UInt32) idObject;
    DX10PayloadLoader.Load(ref tmp.Return, br);
    return tmp;
}

/// <summary>
/// Writes the parent id, the object id and Return, and nothing more.
/// </summary>
public static Byte[]
EncodeID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASDEPTHSTENCIL(
    ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASDEPTHSTENCIL in_pObject)
{
    Byte[] tmp = new Byte[in_pObject.EncodeSize];
    MemoryStream ms = new MemoryStream(tmp, 0, tmp.Length);

    BinaryWriter bw = new BinaryWriter(ms);
    UInt64 objectId = in_pObject.ParentId;
    bw.Write(objectId);

    objectId = in_pObject.ObjectId;
    bw.Write(objectId);
    bw.Write(in_pObject.Return);
    return tmp;
}

/// <summary>
/// Reads only the header, matching the layout shared by the other conversion records in this file.
/// </summary>
public static ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASDEPTHSTENCILVIEW
LoadID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASDEPTHSTENCILVIEW (Byte[] in_Data) 
{
    MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);

    BinaryReader br = new BinaryReader(ms);
    ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASDEPTHSTENCILVIEW tmp = new ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASDEPTHSTENCILVIEW();
    UInt64 idObject = 0;
    DX10PayloadLoader.Load(ref idObject, br);
    tmp.ParentId = (UInt32) idObject;
    DX10PayloadLoader.Load(ref idObject, br);
    tmp.ObjectId = (UInt32) idObject;
    DX10PayloadLoader.Load(ref tmp.Return, br);
    return tmp;
}

}
}
