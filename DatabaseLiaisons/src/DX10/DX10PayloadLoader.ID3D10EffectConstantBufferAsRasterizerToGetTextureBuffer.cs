/*
 * Converts records of calls on an effect constant buffer object to and from byte arrays, one Load
 * and one Encode method per call kind, with the Load for the texture buffer call at the end
 * standing alone. Each Load wraps the array in a reader and reads the parent id, the object id,
 * the Return value and then any call-specific arguments. Each Encode writes the same fields in the
 * same order into an array sized by EncodeSize. All methods are static and share no state. Because
 * nothing is tagged in the byte form, every Encode must keep the exact field order and widths its
 * Load expects.
 */
using System;
using System.Linq;
using System.Text;
using System.CodeDom.Compiler;
using System.Resources;
using System.IO;
using ThreeD.Graphics;

using FrameMemoryObjectID = System.UInt32;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
/// <summary>
/// Decodes a record that holds only the two ids and Return. The stream covers the whole array from
/// offset zero, and nothing checks whether bytes are left over after Return.
/// </summary>
public static ID3D10EFFECTCONSTANTBUFFER_ASRASTERIZER LoadID3D10EFFECTCONSTANTBUFFER_ASRASTERIZER(byte[] in_Data)
{
	MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
	BinaryReader reader = new BinaryReader(ms);
	ID3D10EFFECTCONSTANTBUFFER_ASRASTERIZER ret = new ID3D10EFFECTCONSTANTBUFFER_ASRASTERIZER();
	// Ids are stored as 64-bit values but held as the 32-bit FrameMemoryObjectID, so each is read
	// into a ulong first and then cast down.
	ulong lclparentid = 0;
	Load(ref lclparentid, reader);
	// In the default unchecked context the cast keeps only the low 32 bits, so a stored
	// 0x100000005 becomes 5.
	ret.ParentId = (FrameMemoryObjectID)lclparentid;
	ulong lclobjectid = 0;
	Load(ref lclobjectid, reader);
	ret.ObjectId = (FrameMemoryObjectID)lclobjectid;
	// Return is the last field here. The Load overload is picked by the field's type and must read
	// exactly as many bytes as the matching Write overload in the encoder produces.
	Load(ref ret.Return, reader);
	return ret;
}
///<summary>
///ASynchronous Use Only
///</summary>
public static byte[] EncodeID3D10EFFECTCONSTANTBUFFER_ASRASTERIZER(ID3D10EFFECTCONSTANTBUFFER_ASRASTERIZER in_pObject)
{
	// The MemoryStream wraps this array and cannot grow. If more than EncodeSize bytes are
	// written, the write throws NotSupportedException. If fewer are written, the unused tail of
	// the returned array stays zero.
	byte[] ret = new byte[in_pObject.EncodeSize];
	MemoryStream ms = new MemoryStream(ret, 0, ret.Length);
	BinaryWriter stream = new BinaryWriter(ms);
	// Widening uint to ulong loses nothing, so the upper four bytes are zero. BinaryWriter writes
	// little-endian, so ParentId 7 becomes 07 followed by seven zero bytes.
	ulong lclparentid = (ulong)in_pObject.ParentId;
	stream.Write(lclparentid);
	ulong lclobjectid = (ulong)in_pObject.ObjectId;
	stream.Write(lclobjectid);
	
	
	// The stream writes straight into ret, so returning ret gives the encoded bytes. The writer
	// and stream are not disposed, which is harmless for memory-backed streams.
	stream.Write(in_pObject.Return);
	return ret;
}
/// <summary>
/// Same three-field layout as the rasterizer record: 8-byte parent id, 8-byte object id, then
/// Return.
/// </summary>
public static ID3D10EFFECTCONSTANTBUFFER_ASRENDERTARGETVIEW LoadID3D10EFFECTCONSTANTBUFFER_ASRENDERTARGETVIEW(byte[] in_Data)
{
	MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
	BinaryReader reader = new BinaryReader(ms);
	ID3D10EFFECTCONSTANTBUFFER_ASRENDERTARGETVIEW ret = new ID3D10EFFECTCONSTANTBUFFER_ASRENDERTARGETVIEW();
	ulong lclparentid = 0;
	Load(ref lclparentid, reader);
	ret.ParentId = (FrameMemoryObjectID)lclparentid;
	ulong lclobjectid = 0;
	Load(ref lclobjectid, reader);
	ret.ObjectId = (FrameMemoryObjectID)lclobjectid;
	Load(ref ret.Return, reader);
	return ret;
}
///<summary>
///ASynchronous Use Only
///</summary>
public static byte[] EncodeID3D10EFFECTCONSTANTBUFFER_ASRENDERTARGETVIEW(ID3D10EFFECTCONSTANTBUFFER_ASRENDERTARGETVIEW in_pObject)
{
	// Needs EncodeSize to be at least 16 bytes plus the size of Return, or the fixed-size stream
	// throws.
	byte[] ret = new byte[in_pObject.EncodeSize];
	MemoryStream ms = new MemoryStream(ret, 0, ret.Length);
	BinaryWriter stream = new BinaryWriter(ms);
	ulong lclparentid = (ulong)in_pObject.ParentId;
	stream.Write(lclparentid);
	ulong lclobjectid = (ulong)in_pObject.ObjectId;
	stream.Write(lclobjectid);
	
	
	stream.Write(in_pObject.Return);
	return ret;
}
/// <summary>
/// Reads the sampler record in the shared order of parent id, object id and Return, with no further
/// arguments.
/// </summary>
public static ID3D10EFFECTCONSTANTBUFFER_ASSAMPLER LoadID3D10EFFECTCONSTANTBUFFER_ASSAMPLER(byte[] in_Data)
{
	MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
	BinaryReader reader = new BinaryReader(ms);
	ID3D10EFFECTCONSTANTBUFFER_ASSAMPLER ret = new ID3D10EFFECTCONSTANTBUFFER_ASSAMPLER();
	ulong lclparentid = 0;
	Load(ref lclparentid, reader);
	ret.ParentId = (FrameMemoryObjectID)lclparentid;
	ulong lclobjectid = 0;
	Load(ref lclobjectid, reader);
	ret.ObjectId = (FrameMemoryObjectID)lclobjectid;
	Load(ref ret.Return, reader);
	return ret;
}
///<summary>
///ASynchronous Use Only
///</summary>
public static byte[] EncodeID3D10EFFECTCONSTANTBUFFER_ASSAMPLER(ID3D10EFFECTCONSTANTBUFFER_ASSAMPLER in_pObject)
{
	// Writes the fields in the order its loader reads them. Reordering any write here breaks
	// decoding of stored records.
	byte[] ret = new byte[in_pObject.EncodeSize];
	MemoryStream ms = new MemoryStream(ret, 0, ret.Length);
	BinaryWriter stream = new BinaryWriter(ms);
	ulong lclparentid = (ulong)in_pObject.ParentId;
	stream.Write(lclparentid);
	ulong lclobjectid = (ulong)in_pObject.ObjectId;
	stream.Write(lclobjectid);
	
	
	stream.Write(in_pObject.Return);
	return ret;
}
/// <summary>
/// Scalar variant of the same id and Return layout. The two id reads must come before Return.
/// </summary>
public static ID3D10EFFECTCONSTANTBUFFER_ASSCALAR LoadID3D10EFFECTCONSTANTBUFFER_ASSCALAR(byte[] in_Data)
{
	MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
	BinaryReader reader = new BinaryReader(ms);
	ID3D10EFFECTCONSTANTBUFFER_ASSCALAR ret = new ID3D10EFFECTCONSTANTBUFFER_ASSCALAR();
	ulong lclparentid = 0;
	Load(ref lclparentid, reader);
	ret.ParentId = (FrameMemoryObjectID)lclparentid;
	ulong lclobjectid = 0;
	Load(ref lclobjectid, reader);
	ret.ObjectId = (FrameMemoryObjectID)lclobjectid;
	Load(ref ret.Return, reader);
	return ret;
}
///<summary>
///ASynchronous Use Only
///</summary>
public static byte[] EncodeID3D10EFFECTCONSTANTBUFFER_ASSCALAR(ID3D10EFFECTCONSTANTBUFFER_ASSCALAR in_pObject)
{
	// The object's ids are 32-bit, yet 64 bits are written for each so that the loader's ulong
	// reads line up.
	byte[] ret = new byte[in_pObject.EncodeSize];
	MemoryStream ms = new MemoryStream(ret, 0, ret.Length);
	BinaryWriter stream = new BinaryWriter(ms);
	ulong lclparentid = (ulong)in_pObject.ParentId;
	stream.Write(lclparentid);
	ulong lclobjectid = (ulong)in_pObject.ObjectId;
	stream.Write(lclobjectid);
	
	
	stream.Write(in_pObject.Return);
	return ret;
}
/// <summary>
/// Shader variant: the layout is identical to the other As records, so only the concrete type
/// differs.
/// </summary>
public static ID3D10EFFECTCONSTANTBUFFER_ASSHADER LoadID3D10EFFECTCONSTANTBUFFER_ASSHADER(byte[] in_Data)
{
	MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
	BinaryReader reader = new BinaryReader(ms);
	ID3D10EFFECTCONSTANTBUFFER_ASSHADER ret = new ID3D10EFFECTCONSTANTBUFFER_ASSHADER();
	ulong lclparentid = 0;
	Load(ref lclparentid, reader);
	ret.ParentId = (FrameMemoryObjectID)lclparentid;
	ulong lclobjectid = 0;
	Load(ref lclobjectid, reader);
	ret.ObjectId = (FrameMemoryObjectID)lclobjectid;
	Load(ref ret.Return, reader);
	return ret;
}
///<summary>
///ASynchronous Use Only
///</summary>
public static byte[] EncodeID3D10EFFECTCONSTANTBUFFER_ASSHADER(ID3D10EFFECTCONSTANTBUFFER_ASSHADER in_pObject)
{
	// Encodes the shader record, whose 16 id bytes always start the array.
	byte[] ret = new byte[in_pObject.EncodeSize];
	MemoryStream ms = new MemoryStream(ret, 0, ret.Length);
	BinaryWriter stream = new BinaryWriter(ms);
	ulong lclparentid = (ulong)in_pObject.ParentId;
	stream.Write(lclparentid);
	ulong lclobjectid = (ulong)in_pObject.ObjectId;
	stream.Write(lclobjectid);
	
	
	stream.Write(in_pObject.Return);
	return ret;
}
/// <summary>
/// Shader resource variant with the same three fields.
/// </summary>
public static ID3D10EFFECTCONSTANTBUFFER_ASSHADERRESOURCE LoadID3D10EFFECTCONSTANTBUFFER_ASSHADERRESOURCE(byte[] in_Data)
{
	MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
	BinaryReader reader = new BinaryReader(ms);
	ID3D10EFFECTCONSTANTBUFFER_ASSHADERRESOURCE ret = new ID3D10EFFECTCONSTANTBUFFER_ASSHADERRESOURCE();
	ulong lclparentid = 0;
	Load(ref lclparentid, reader);
	ret.ParentId = (FrameMemoryObjectID)lclparentid;
	ulong lclobjectid = 0;
	Load(ref lclobjectid, reader);
	ret.ObjectId = (FrameMemoryObjectID)lclobjectid;
	Load(ref ret.Return, reader);
	return ret;
}
///<summary>
///ASynchronous Use Only
///</summary>
public static byte[] EncodeID3D10EFFECTCONSTANTBUFFER_ASSHADERRESOURCE(ID3D10EFFECTCONSTANTBUFFER_ASSHADERRESOURCE in_pObject)
{
	// EncodeSize of the object decides the array length. Any bytes it covers beyond Return stay
	// zero.
	byte[] ret = new byte[in_pObject.EncodeSize];
	MemoryStream ms = new MemoryStream(ret, 0, ret.Length);
	BinaryWriter stream = new BinaryWriter(ms);
	ulong lclparentid = (ulong)in_pObject.ParentId;
	stream.Write(lclparentid);
	ulong lclobjectid = (ulong)in_pObject.ObjectId;
	stream.Write(lclobjectid);
	
	
	stream.Write(in_pObject.Return);
	return ret;
}
/// <summary>
/// String variant: despite the name, only the ids and Return are read here and no string data
/// follows.
/// </summary>
public static ID3D10EFFECTCONSTANTBUFFER_ASSTRING LoadID3D10EFFECTCONSTANTBUFFER_ASSTRING(byte[] in_Data)
{
	MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
	BinaryReader reader = new BinaryReader(ms);
	ID3D10EFFECTCONSTANTBUFFER_ASSTRING ret = new ID3D10EFFECTCONSTANTBUFFER_ASSTRING();
	ulong lclparentid = 0;
	Load(ref lclparentid, reader);
	ret.ParentId = (FrameMemoryObjectID)lclparentid;
	ulong lclobjectid = 0;
	Load(ref lclobjectid, reader);
	ret.ObjectId = (FrameMemoryObjectID)lclobjectid;
	Load(ref ret.Return, reader);
	return ret;
}
///<summary>
///ASynchronous Use Only
///</summary>
public static byte[] EncodeID3D10EFFECTCONSTANTBUFFER_ASSTRING(ID3D10EFFECTCONSTANTBUFFER_ASSTRING in_pObject)
{
	// Encodes the string record with the same id and Return layout, with no text written.
	byte[] ret = new byte[in_pObject.EncodeSize];
	MemoryStream ms = new MemoryStream(ret, 0, ret.Length);
	BinaryWriter stream = new BinaryWriter(ms);
	ulong lclparentid = (ulong)in_pObject.ParentId;
	stream.Write(lclparentid);
	ulong lclobjectid = (ulong)in_pObject.ObjectId;
	stream.Write(lclobjectid);
	
	
	stream.Write(in_pObject.Return);
	return ret;
}
/// <summary>
/// Vector variant with the shared three-field layout.
/// </summary>
public static ID3D10EFFECTCONSTANTBUFFER_ASVECTOR LoadID3D10EFFECTCONSTANTBUFFER_ASVECTOR(byte[] in_Data)
{
	MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
	BinaryReader reader = new BinaryReader(ms);
	ID3D10EFFECTCONSTANTBUFFER_ASVECTOR ret = new ID3D10EFFECTCONSTANTBUFFER_ASVECTOR();
	ulong lclparentid = 0;
	Load(ref lclparentid, reader);
	ret.ParentId = (FrameMemoryObjectID)lclparentid;
	ulong lclobjectid = 0;
	Load(ref lclobjectid, reader);
	ret.ObjectId = (FrameMemoryObjectID)lclobjectid;
	Load(ref ret.Return, reader);
	return ret;
}
///<summary>
///ASynchronous Use Only
///</summary>
public static byte[] EncodeID3D10EFFECTCONSTANTBUFFER_ASVECTOR(ID3D10EFFECTCONSTANTBUFFER_ASVECTOR in_pObject)
{
	// Encodes the vector record in the order ParentId, ObjectId, Return.
	byte[] ret = new byte[in_pObject.EncodeSize];
	MemoryStream ms = new MemoryStream(ret, 0, ret.Length);
	BinaryWriter stream = new BinaryWriter(ms);
	ulong lclparentid = (ulong)in_pObject.ParentId;
	stream.Write(lclparentid);
	ulong lclobjectid = (ulong)in_pObject.ObjectId;
	stream.Write(lclobjectid);
	
	
	stream.Write(in_pObject.Return);
	return ret;
}
/// <summary>
/// Adds one argument, Index, after the common fields.
/// </summary>
public static ID3D10EFFECTCONSTANTBUFFER_GETANNOTATIONBYINDEX LoadID3D10EFFECTCONSTANTBUFFER_GETANNOTATIONBYINDEX(byte[] in_Data)
{
	MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
	BinaryReader reader = new BinaryReader(ms);
	ID3D10EFFECTCONSTANTBUFFER_GETANNOTATIONBYINDEX ret = new ID3D10EFFECTCONSTANTBUFFER_GETANNOTATIONBYINDEX();
	ulong lclparentid = 0;
	Load(ref lclparentid, reader);
	ret.ParentId = (FrameMemoryObjectID)lclparentid;
	ulong lclobjectid = 0;
	Load(ref lclobjectid, reader);
	ret.ObjectId = (FrameMemoryObjectID)lclobjectid;
	Load(ref ret.Return, reader);
	
	// Index comes after Return, matching the encoder, which writes Index last. Swapping either
	// side would misassign the bytes.
	Load(ref ret.Index, reader);
	return ret;
}
///<summary>
///ASynchronous Use Only
///</summary>
public static byte[] EncodeID3D10EFFECTCONSTANTBUFFER_GETANNOTATIONBYINDEX(ID3D10EFFECTCONSTANTBUFFER_GETANNOTATIONBYINDEX in_pObject)
{
	// Output layout: parent id, object id, Return, Index.
	byte[] ret = new byte[in_pObject.EncodeSize];
	MemoryStream ms = new MemoryStream(ret, 0, ret.Length);
	BinaryWriter stream = new BinaryWriter(ms);
	ulong lclparentid = (ulong)in_pObject.ParentId;
	stream.Write(lclparentid);
	ulong lclobjectid = (ulong)in_pObject.ObjectId;
	stream.Write(lclobjectid);
	
	
	stream.Write(in_pObject.Return);
	stream.Write(in_pObject.Index);
	return ret;
}
/// <summary>
/// Adds the Name argument after Return.
/// </summary>
public static ID3D10EFFECTCONSTANTBUFFER_GETANNOTATIONBYNAME LoadID3D10EFFECTCONSTANTBUFFER_GETANNOTATIONBYNAME(byte[] in_Data)
{
	MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
	BinaryReader reader = new BinaryReader(ms);
	ID3D10EFFECTCONSTANTBUFFER_GETANNOTATIONBYNAME ret = new ID3D10EFFECTCONSTANTBUFFER_GETANNOTATIONBYNAME();
	ulong lclparentid = 0;
	Load(ref lclparentid, reader);
	ret.ParentId = (FrameMemoryObjectID)lclparentid;
	ulong lclobjectid = 0;
	Load(ref lclobjectid, reader);
	ret.ObjectId = (FrameMemoryObjectID)lclobjectid;
	Load(ref ret.Return, reader);
	
	// Name is read through a helper that takes an extra false flag. What it consumes must match
	// the length-prefixed, zero-terminated ASCII form the encoder writes.
	Load(ref ret.Name, reader, false);
	return ret;
}
///<summary>
///ASynchronous Use Only
///</summary>
public static byte[] EncodeID3D10EFFECTCONSTANTBUFFER_GETANNOTATIONBYNAME(ID3D10EFFECTCONSTANTBUFFER_GETANNOTATIONBYNAME in_pObject)
{
	// The variable-length Name makes the record size depend on the text, so EncodeSize must
	// include the 4-byte prefix plus the text length plus one.
	byte[] ret = new byte[in_pObject.EncodeSize];
	MemoryStream ms = new MemoryStream(ret, 0, ret.Length);
	BinaryWriter stream = new BinaryWriter(ms);
	ulong lclparentid = (ulong)in_pObject.ParentId;
	stream.Write(lclparentid);
	ulong lclobjectid = (ulong)in_pObject.ObjectId;
	stream.Write(lclobjectid);
	
	
	stream.Write(in_pObject.Return);
	// The stored length counts one more byte than the ASCII text, and the text bytes and a zero are
	// written here. Non-ASCII characters are replaced by
	// the encoder, and GetByteCount throws on a null Name.
	int u0 = System.Text.Encoding.ASCII.GetByteCount(in_pObject.Name) + 1;
	stream.Write(u0);
	stream.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.Name + "\0"));
	return ret;
}
/// <summary>
/// Adds the ppConstantBuffer argument, stored as an object id.
/// </summary>
public static ID3D10EFFECTCONSTANTBUFFER_GETCONSTANTBUFFER LoadID3D10EFFECTCONSTANTBUFFER_GETCONSTANTBUFFER(byte[] in_Data)
{
	MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
	BinaryReader reader = new BinaryReader(ms);
	ID3D10EFFECTCONSTANTBUFFER_GETCONSTANTBUFFER ret = new ID3D10EFFECTCONSTANTBUFFER_GETCONSTANTBUFFER();
	ulong lclparentid = 0;
	Load(ref lclparentid, reader);
	ret.ParentId = (FrameMemoryObjectID)lclparentid;
	ulong lclobjectid = 0;
	Load(ref lclobjectid, reader);
	ret.ObjectId = (FrameMemoryObjectID)lclobjectid;
	Load(ref ret.Return, reader);
	
	
	// ppConstantBuffer is treated like the parent and object ids: read as 64 bits, then narrowed
	// to 32 by the cast.
	ulong lclppConstantBuffer = 0;
	Load(ref lclppConstantBuffer, reader);
	ret.ppConstantBuffer = (FrameMemoryObjectID)lclppConstantBuffer;
	return ret;
}
///<summary>
///ASynchronous Use Only
///</summary>
public static byte[] EncodeID3D10EFFECTCONSTANTBUFFER_GETCONSTANTBUFFER(ID3D10EFFECTCONSTANTBUFFER_GETCONSTANTBUFFER in_pObject)
{
	byte[] ret = new byte[in_pObject.EncodeSize];
	MemoryStream ms = new MemoryStream(ret, 0, ret.Length);
	BinaryWriter stream = new BinaryWriter(ms);
	ulong lclparentid = (ulong)in_pObject.ParentId;
	stream.Write(lclparentid);
	ulong lclobjectid = (ulong)in_pObject.ObjectId;
	stream.Write(lclobjectid);
	
	
	stream.Write(in_pObject.Return);
	
	
	// Widened back to 64 bits so that it occupies the 8 bytes the loader reads.
	ulong lclppConstantBuffer = (ulong)in_pObject.ppConstantBuffer;
	stream.Write(lclppConstantBuffer);
	return ret;
}
/// <summary>
/// Adds an optional description guarded by a presence flag.
/// </summary>
public static ID3D10EFFECTCONSTANTBUFFER_GETDESC LoadID3D10EFFECTCONSTANTBUFFER_GETDESC(byte[] in_Data)
{
	MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
	BinaryReader reader = new BinaryReader(ms);
	ID3D10EFFECTCONSTANTBUFFER_GETDESC ret = new ID3D10EFFECTCONSTANTBUFFER_GETDESC();
	ulong lclparentid = 0;
	Load(ref lclparentid, reader);
	ret.ParentId = (FrameMemoryObjectID)lclparentid;
	ulong lclobjectid = 0;
	Load(ref lclobjectid, reader);
	ret.ObjectId = (FrameMemoryObjectID)lclobjectid;
	Load(ref ret.Return, reader);
	
	// The flag is one byte, and any nonzero value reads as true. When it is false, no description
	// bytes are read and pDesc keeps whatever the constructor gave it.
	ret.bpDescPtr = reader.ReadBoolean();
	if(ret.bpDescPtr) {
	// The description is decoded from the same reader, continuing directly after the flag byte.
	ret.pDesc = LoadD3D10_EFFECT_VARIABLE_DESC(reader);
	}
	return ret;
}
///<summary>
///ASynchronous Use Only
///</summary>
public static byte[] EncodeID3D10EFFECTCONSTANTBUFFER_GETDESC(ID3D10EFFECTCONSTANTBUFFER_GETDESC in_pObject)
{
	byte[] ret = new byte[in_pObject.EncodeSize];
	MemoryStream ms = new MemoryStream(ret, 0, ret.Length);
	BinaryWriter stream = new BinaryWriter(ms);
	ulong lclparentid = (ulong)in_pObject.ParentId;
	stream.Write(lclparentid);
	ulong lclobjectid = (ulong)in_pObject.ObjectId;
	stream.Write(lclobjectid);
	
	
	stream.Write(in_pObject.Return);
	
	// The flag is written before the description so that the loader knows whether to read it.
	stream.Write(in_pObject.bpDescPtr);
	if(in_pObject.bpDescPtr) {
	// The nested encoder writes into the same stream after the flag. When the flag is set,
	// EncodeSize has to cover these bytes or the fixed-size stream throws.
	EncodeD3D10_EFFECT_VARIABLE_DESC(stream,in_pObject.pDesc);
	}
	return ret;
}
/// <summary>
/// Element lookup record: the common fields followed by Index.
/// </summary>
public static ID3D10EFFECTCONSTANTBUFFER_GETELEMENT LoadID3D10EFFECTCONSTANTBUFFER_GETELEMENT(byte[] in_Data)
{
	MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
	BinaryReader reader = new BinaryReader(ms);
	ID3D10EFFECTCONSTANTBUFFER_GETELEMENT ret = new ID3D10EFFECTCONSTANTBUFFER_GETELEMENT();
	ulong lclparentid = 0;
	Load(ref lclparentid, reader);
	ret.ParentId = (FrameMemoryObjectID)lclparentid;
	ulong lclobjectid = 0;
	Load(ref lclobjectid, reader);
	ret.ObjectId = (FrameMemoryObjectID)lclobjectid;
	Load(ref ret.Return, reader);
	
	// Index follows Return, in the same position the encoder uses.
	Load(ref ret.Index, reader);
	return ret;
}
///<summary>
///ASynchronous Use Only
///</summary>
public static byte[] EncodeID3D10EFFECTCONSTANTBUFFER_GETELEMENT(ID3D10EFFECTCONSTANTBUFFER_GETELEMENT in_pObject)
{
	// Writes Index immediately after Return.
	byte[] ret = new byte[in_pObject.EncodeSize];
	MemoryStream ms = new MemoryStream(ret, 0, ret.Length);
	BinaryWriter stream = new BinaryWriter(ms);
	ulong lclparentid = (ulong)in_pObject.ParentId;
	stream.Write(lclparentid);
	ulong lclobjectid = (ulong)in_pObject.ObjectId;
	stream.Write(lclobjectid);
	
	
	stream.Write(in_pObject.Return);
	stream.Write(in_pObject.Index);
	return ret;
}
/// <summary>
/// Member-by-index record, with the same layout as the element record.
/// </summary>
public static ID3D10EFFECTCONSTANTBUFFER_GETMEMBERBYINDEX LoadID3D10EFFECTCONSTANTBUFFER_GETMEMBERBYINDEX(byte[] in_Data)
{
	MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
	BinaryReader reader = new BinaryReader(ms);
	ID3D10EFFECTCONSTANTBUFFER_GETMEMBERBYINDEX ret = new ID3D10EFFECTCONSTANTBUFFER_GETMEMBERBYINDEX();
	ulong lclparentid = 0;
	Load(ref lclparentid, reader);
	ret.ParentId = (FrameMemoryObjectID)lclparentid;
	ulong lclobjectid = 0;
	Load(ref lclobjectid, reader);
	ret.ObjectId = (FrameMemoryObjectID)lclobjectid;
	Load(ref ret.Return, reader);
	
	// Reads the trailing Index argument.
	Load(ref ret.Index, reader);
	return ret;
}
///<summary>
///ASynchronous Use Only
///</summary>
public static byte[] EncodeID3D10EFFECTCONSTANTBUFFER_GETMEMBERBYINDEX(ID3D10EFFECTCONSTANTBUFFER_GETMEMBERBYINDEX in_pObject)
{
	// The last write is Index, so its width closes the record.
	byte[] ret = new byte[in_pObject.EncodeSize];
	MemoryStream ms = new MemoryStream(ret, 0, ret.Length);
	BinaryWriter stream = new BinaryWriter(ms);
	ulong lclparentid = (ulong)in_pObject.ParentId;
	stream.Write(lclparentid);
	ulong lclobjectid = (ulong)in_pObject.ObjectId;
	stream.Write(lclobjectid);
	
	
	stream.Write(in_pObject.Return);
	stream.Write(in_pObject.Index);
	return ret;
}
/// <summary>
/// Member-by-name record: the common fields followed by Name.
/// </summary>
public static ID3D10EFFECTCONSTANTBUFFER_GETMEMBERBYNAME LoadID3D10EFFECTCONSTANTBUFFER_GETMEMBERBYNAME(byte[] in_Data)
{
	MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
	BinaryReader reader = new BinaryReader(ms);
	ID3D10EFFECTCONSTANTBUFFER_GETMEMBERBYNAME ret = new ID3D10EFFECTCONSTANTBUFFER_GETMEMBERBYNAME();
	ulong lclparentid = 0;
	Load(ref lclparentid, reader);
	ret.ParentId = (FrameMemoryObjectID)lclparentid;
	ulong lclobjectid = 0;
	Load(ref lclobjectid, reader);
	ret.ObjectId = (FrameMemoryObjectID)lclobjectid;
	Load(ref ret.Return, reader);
	
	// Reads the name in the form the encoder writes: an int length, then the ASCII bytes and a
	// zero.
	Load(ref ret.Name, reader, false);
	return ret;
}
///<summary>
///ASynchronous Use Only
///</summary>
public static byte[] EncodeID3D10EFFECTCONSTANTBUFFER_GETMEMBERBYNAME(ID3D10EFFECTCONSTANTBUFFER_GETMEMBERBYNAME in_pObject)
{
	byte[] ret = new byte[in_pObject.EncodeSize];
	MemoryStream ms = new MemoryStream(ret, 0, ret.Length);
	BinaryWriter stream = new BinaryWriter(ms);
	ulong lclparentid = (ulong)in_pObject.ParentId;
	stream.Write(lclparentid);
	ulong lclobjectid = (ulong)in_pObject.ObjectId;
	stream.Write(lclobjectid);
	
	
	stream.Write(in_pObject.Return);
	// The length prefix is the ASCII byte count plus one for the trailing zero written after
	// the text. A member name "abc" is stored as the int 4 followed by three bytes and a zero.
	int u0 = System.Text.Encoding.ASCII.GetByteCount(in_pObject.Name) + 1;
	stream.Write(u0);
	stream.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.Name + "\0"));
	return ret;
}
/// <summary>
/// Member-by-semantic record: the common fields followed by Semantic.
/// </summary>
public static ID3D10EFFECTCONSTANTBUFFER_GETMEMBERBYSEMANTIC LoadID3D10EFFECTCONSTANTBUFFER_GETMEMBERBYSEMANTIC(byte[] in_Data)
{
	MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
	BinaryReader reader = new BinaryReader(ms);
	ID3D10EFFECTCONSTANTBUFFER_GETMEMBERBYSEMANTIC ret = new ID3D10EFFECTCONSTANTBUFFER_GETMEMBERBYSEMANTIC();
	ulong lclparentid = 0;
	Load(ref lclparentid, reader);
	ret.ParentId = (FrameMemoryObjectID)lclparentid;
	ulong lclobjectid = 0;
	Load(ref lclobjectid, reader);
	ret.ObjectId = (FrameMemoryObjectID)lclobjectid;
	Load(ref ret.Return, reader);
	
	// Semantic uses the same string helper and flag as Name in the other by-name records.
	Load(ref ret.Semantic, reader, false);
	return ret;
}
///<summary>
///ASynchronous Use Only
///</summary>
public static byte[] EncodeID3D10EFFECTCONSTANTBUFFER_GETMEMBERBYSEMANTIC(ID3D10EFFECTCONSTANTBUFFER_GETMEMBERBYSEMANTIC in_pObject)
{
	byte[] ret = new byte[in_pObject.EncodeSize];
	MemoryStream ms = new MemoryStream(ret, 0, ret.Length);
	BinaryWriter stream = new BinaryWriter(ms);
	ulong lclparentid = (ulong)in_pObject.ParentId;
	stream.Write(lclparentid);
	ulong lclobjectid = (ulong)in_pObject.ObjectId;
	stream.Write(lclobjectid);
	
	
	stream.Write(in_pObject.Return);
	// A semantic "POSITION" gives the int 9 here, then eight ASCII bytes and a zero, 13 bytes in
	// all after Return. A null Semantic makes GetByteCount throw before anything is written.
	int u0 = System.Text.Encoding.ASCII.GetByteCount(in_pObject.Semantic) + 1;
	stream.Write(u0);
	stream.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.Semantic + "\0"));
	return ret;
}
/// <summary>
/// Parent constant buffer record: only the ids and Return, with no extra arguments.
/// </summary>
public static ID3D10EFFECTCONSTANTBUFFER_GETPARENTCONSTANTBUFFER LoadID3D10EFFECTCONSTANTBUFFER_GETPARENTCONSTANTBUFFER(byte[] in_Data)
{
	MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
	BinaryReader reader = new BinaryReader(ms);
	ID3D10EFFECTCONSTANTBUFFER_GETPARENTCONSTANTBUFFER ret = new ID3D10EFFECTCONSTANTBUFFER_GETPARENTCONSTANTBUFFER();
	ulong lclparentid = 0;
	Load(ref lclparentid, reader);
	ret.ParentId = (FrameMemoryObjectID)lclparentid;
	ulong lclobjectid = 0;
	Load(ref lclobjectid, reader);
	ret.ObjectId = (FrameMemoryObjectID)lclobjectid;
	Load(ref ret.Return, reader);
	return ret;
}
///<summary>
///ASynchronous Use Only
///</summary>
public static byte[] EncodeID3D10EFFECTCONSTANTBUFFER_GETPARENTCONSTANTBUFFER(ID3D10EFFECTCONSTANTBUFFER_GETPARENTCONSTANTBUFFER in_pObject)
{
	// Encodes the three shared fields.
	byte[] ret = new byte[in_pObject.EncodeSize];
	MemoryStream ms = new MemoryStream(ret, 0, ret.Length);
	BinaryWriter stream = new BinaryWriter(ms);
	ulong lclparentid = (ulong)in_pObject.ParentId;
	stream.Write(lclparentid);
	ulong lclobjectid = (ulong)in_pObject.ObjectId;
	stream.Write(lclobjectid);
	
	
	stream.Write(in_pObject.Return);
	return ret;
}
/// <summary>
/// Raw value record: Count, Offset and an optional byte array whose length depends on both.
/// </summary>
public static ID3D10EFFECTCONSTANTBUFFER_GETRAWVALUE LoadID3D10EFFECTCONSTANTBUFFER_GETRAWVALUE(byte[] in_Data)
{
	// Stays zero when no data follows, because it is set only inside the presence branch.
	uint lclpDataAlloc = 0;
	MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
	BinaryReader reader = new BinaryReader(ms);
	ID3D10EFFECTCONSTANTBUFFER_GETRAWVALUE ret = new ID3D10EFFECTCONSTANTBUFFER_GETRAWVALUE();
	ulong lclparentid = 0;
	Load(ref lclparentid, reader);
	ret.ParentId = (FrameMemoryObjectID)lclparentid;
	ulong lclobjectid = 0;
	Load(ref lclobjectid, reader);
	ret.ObjectId = (FrameMemoryObjectID)lclobjectid;
	Load(ref ret.Return, reader);
	
	// Count is read before Offset, the same order the encoder uses.
	Load(ref ret.Count, reader);
	Load(ref ret.Offset, reader);
	// A one-byte flag says whether data bytes follow. When it is false, pData is not allocated and
	// nothing more is read.
	ret.bpDataPtr = reader.ReadBoolean();
	if(ret.bpDataPtr) {
	// The array length is Offset plus Count. For example, Offset 16 and Count 32 give 48 bytes.
	// The division by one leaves the sum unchanged, and the result is cast to uint.
	lclpDataAlloc = (uint)((ret.Offset + ret.Count) / 1);
	ret.pData = new byte[lclpDataAlloc];
	
	// Fills the whole new array from the reader, so the encoded form must carry exactly Offset
	// plus Count bytes.
	LoadArray(ref ret.pData, (uint)(lclpDataAlloc), reader);
	}
	return ret;
}
///<summary>
///ASynchronous Use Only
///</summary>
public static byte[] EncodeID3D10EFFECTCONSTANTBUFFER_GETRAWVALUE(ID3D10EFFECTCONSTANTBUFFER_GETRAWVALUE in_pObject)
{
	byte[] ret = new byte[in_pObject.EncodeSize];
	// Only used inside the presence branch, where it gets the same length formula as the loader.
	uint lclpDataAlloc = 0;
	MemoryStream ms = new MemoryStream(ret, 0, ret.Length);
	BinaryWriter stream = new BinaryWriter(ms);
	ulong lclparentid = (ulong)in_pObject.ParentId;
	stream.Write(lclparentid);
	ulong lclobjectid = (ulong)in_pObject.ObjectId;
	stream.Write(lclobjectid);
	
	
	stream.Write(in_pObject.Return);
	
	// Count and then Offset, matching the read order.
	stream.Write(in_pObject.Count);
	stream.Write(in_pObject.Offset);
	stream.Write(in_pObject.bpDataPtr);
	if(in_pObject.bpDataPtr) {
	// Computed exactly as in the loader so that both sides agree on how many bytes the array
	// occupies. A different formula here would shift every following byte.
	lclpDataAlloc = (uint)((in_pObject.Offset + in_pObject.Count) / 1);
	// The length is fixed by Count and Offset, not by pData's own length, and EncodeSize must
	// leave room for these bytes.
	EncodeArray(stream,in_pObject.pData,(uint)(lclpDataAlloc));
	}
	return ret;
}
/// <summary>
/// Texture buffer record: the common fields followed by ppTextureBuffer.
/// </summary>
public static ID3D10EFFECTCONSTANTBUFFER_GETTEXTUREBUFFER LoadID3D10EFFECTCONSTANTBUFFER_GETTEXTUREBUFFER(byte[] in_Data)
{
	MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
	BinaryReader reader = new BinaryReader(ms);
	ID3D10EFFECTCONSTANTBUFFER_GETTEXTUREBUFFER ret = new ID3D10EFFECTCONSTANTBUFFER_GETTEXTUREBUFFER();
	ulong lclparentid = 0;
	Load(ref lclparentid, reader);
	ret.ParentId = (FrameMemoryObjectID)lclparentid;
	ulong lclobjectid = 0;
	Load(ref lclobjectid, reader);
	ret.ObjectId = (FrameMemoryObjectID)lclobjectid;
	Load(ref ret.Return, reader);
	
	
	// ppTextureBuffer is another object id. It is read as 64 bits and narrowed to the 32-bit id
	// type, which keeps only the low half.
	ulong lclppTextureBuffer = 0;
	Load(ref lclppTextureBuffer, reader);
	ret.ppTextureBuffer = (FrameMemoryObjectID)lclppTextureBuffer;
	return ret;
}
    }
}
