/*
 * Converts call records between byte arrays and typed objects in both directions, with one Load
 * and one Encode method per record type. Each Load wraps the input array in a BinaryReader and
 * fills a new record field by field. Each Encode writes the same fields, in the same order, into a
 * fixed-size array sized by the record's EncodeSize. Every record starts with ParentId and
 * ObjectId, written as 64-bit values, followed by Return and any call-specific fields. Optional
 * nested data sits behind a one-byte presence flag, so a reader and writer for the same type must
 * agree on both field order and flags.
 */
using System;
using System.Linq;
using System.IO;
using System.Text;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        /// <summary>
        /// Reads a GETANNOTATIONBYNAME record from in_Data and returns the populated object; the
        /// byte order must match EncodeID3D10EFFECTBLENDVARIABLE_GETANNOTATIONBYNAME.
        /// </summary>
        public static ID3D10EFFECTBLENDVARIABLE_GETANNOTATIONBYNAME LoadID3D10EFFECTBLENDVARIABLE_GETANNOTATIONBYNAME(Byte[] in_Data)
        {
            // The stream spans the whole input array from offset 0, so reading starts at its first
            // byte.
            MemoryStream msData = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binReader = new BinaryReader(msData);

            // ParentId and ObjectId are read through a ulong temporary because Encode writes them
            // as 8-byte values; in the default unchecked context the cast to UInt32 keeps only the
            // low 32 bits, so an id of 0x1_0000_0005 would load as 5.
            ID3D10EFFECTBLENDVARIABLE_GETANNOTATIONBYNAME p = new ID3D10EFFECTBLENDVARIABLE_GETANNOTATIONBYNAME();
            { ulong TMP = 0; Load(ref TMP, binReader); p.ParentId = (UInt32)TMP; }
{ ulong TMP = 0; Load(ref TMP, binReader); p.ObjectId = (UInt32)TMP; }
// Return is read before Name because Encode writes it first; swapping these two reads would
// misalign every later byte.
Load(ref p.Return, binReader);
// Name is read through the shared string overload, which has to consume the length prefix and
// bytes that Encode writes below.
Load(ref p.Name, binReader, false);
            return p;
        }

        /// <summary>
        /// Serializes a GETANNOTATIONBYNAME record into a new array whose length comes from
        /// EncodeSize rather than from the bytes actually written.
        /// </summary>
        public static Byte[] EncodeID3D10EFFECTBLENDVARIABLE_GETANNOTATIONBYNAME(ID3D10EFFECTBLENDVARIABLE_GETANNOTATIONBYNAME in_pObject)
        {
            // If EncodeSize exceeds the bytes written, the unused tail of the returned array stays
            // zero.
            Byte[] Buffer = new Byte[in_pObject.EncodeSize];

            // A MemoryStream built over an existing array cannot grow, so writing past EncodeSize
            // throws NotSupportedException instead of resizing.
            MemoryStream msData = new MemoryStream(Buffer, 0, Buffer.Length);
            BinaryWriter binWriter = new BinaryWriter(msData);
            {
	// Widening to ulong makes BinaryWriter emit 8 little-endian bytes, which is the width Load
	// reads back before narrowing to UInt32.
	ulong TMP = in_pObject.ParentId;
	binWriter.Write(TMP);
}{
	ulong TMP = in_pObject.ObjectId;
	binWriter.Write(TMP);
}
// The number of bytes written for Return depends on which BinaryWriter.Write overload its declared
// type selects.
binWriter.Write(in_pObject.Return);
// The length prefix is a 4-byte int that counts the ASCII bytes plus one. For example, "Color" is
// written as a prefix of 6 followed by 5 bytes and a zero. Characters outside ASCII are each counted and
// written as a single byte.
binWriter.Write(Encoding.ASCII.GetByteCount(in_pObject.Name)+1);
// Appending "\0" before encoding produces the zero byte that the prefix counted; a null Name would
// already have thrown ArgumentNullException in GetByteCount above.
binWriter.Write(Encoding.ASCII.GetBytes(in_pObject.Name + "\0"));
            // The whole buffer is returned, including any zero padding beyond the written fields.
            return Buffer;
        }

        /// <summary>
        /// Reads a GETBACKINGSTORE record, whose blend description is present only when its flag
        /// byte is set.
        /// </summary>
        public static ID3D10EFFECTBLENDVARIABLE_GETBACKINGSTORE LoadID3D10EFFECTBLENDVARIABLE_GETBACKINGSTORE(Byte[] in_Data)
        {
            MemoryStream msData = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binReader = new BinaryReader(msData);

            ID3D10EFFECTBLENDVARIABLE_GETBACKINGSTORE p = new ID3D10EFFECTBLENDVARIABLE_GETBACKINGSTORE();
            { ulong TMP = 0; Load(ref TMP, binReader); p.ParentId = (UInt32)TMP; }
{ ulong TMP = 0; Load(ref TMP, binReader); p.ObjectId = (UInt32)TMP; }
Load(ref p.Return, binReader);
Load(ref p.Index, binReader);
// ReadBoolean consumes one byte and treats any nonzero value as true; it throws
// EndOfStreamException if the data ends here.
p.bpBlendDescPtr = binReader.ReadBoolean();
if (p.bpBlendDescPtr)
{
// The nested blend description is read from the same reader, so it starts right after the flag
// byte; when the flag is false, pBlendDesc keeps its default value.
p.pBlendDesc = LoadD3D10_BLEND_DESC(binReader);
}
            return p;
        }

        /// <summary>
        /// Writes a GETBACKINGSTORE record in the order Load expects: ids, Return, Index, flag,
        /// then the optional description.
        /// </summary>
        public static Byte[] EncodeID3D10EFFECTBLENDVARIABLE_GETBACKINGSTORE(ID3D10EFFECTBLENDVARIABLE_GETBACKINGSTORE in_pObject)
        {
            Byte[] Buffer = new Byte[in_pObject.EncodeSize];

            MemoryStream msData = new MemoryStream(Buffer, 0, Buffer.Length);
            BinaryWriter binWriter = new BinaryWriter(msData);
            {
	ulong TMP = in_pObject.ParentId;
	binWriter.Write(TMP);
}{
	ulong TMP = in_pObject.ObjectId;
	binWriter.Write(TMP);
}
binWriter.Write(in_pObject.Return);
binWriter.Write(in_pObject.Index);
// Write(bool) emits a single byte, 1 or 0, which pairs with ReadBoolean on the load side.
binWriter.Write(in_pObject.bpBlendDescPtr);
if (in_pObject.bpBlendDescPtr)
{
// The description is written only when the flag is true, so a record with the flag false ends
// after the flag byte.
EncodeD3D10_BLEND_DESC(binWriter, in_pObject.pBlendDesc);
}
            return Buffer;
        }

        /// <summary>
        /// Reads a GETBLENDSTATE record, which has no optional parts and no strings.
        /// </summary>
        public static ID3D10EFFECTBLENDVARIABLE_GETBLENDSTATE LoadID3D10EFFECTBLENDVARIABLE_GETBLENDSTATE(Byte[] in_Data)
        {
            MemoryStream msData = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binReader = new BinaryReader(msData);

            ID3D10EFFECTBLENDVARIABLE_GETBLENDSTATE p = new ID3D10EFFECTBLENDVARIABLE_GETBLENDSTATE();
            { ulong TMP = 0; Load(ref TMP, binReader); p.ParentId = (UInt32)TMP; }
{ ulong TMP = 0; Load(ref TMP, binReader); p.ObjectId = (UInt32)TMP; }
Load(ref p.Return, binReader);
// After Index, ppBlendState is read through a 64-bit temporary in the same way as the ids and is
// narrowed to UInt32.
Load(ref p.Index, binReader);
{ulong TMP=0; Load(ref TMP, binReader); p.ppBlendState = (UInt32)TMP;}
            return p;
        }

        /// <summary>
        /// Serializes a GETBLENDSTATE record in the same field order that its Load reads.
        /// </summary>
        public static Byte[] EncodeID3D10EFFECTBLENDVARIABLE_GETBLENDSTATE(ID3D10EFFECTBLENDVARIABLE_GETBLENDSTATE in_pObject)
        {
            Byte[] Buffer = new Byte[in_pObject.EncodeSize];

            MemoryStream msData = new MemoryStream(Buffer, 0, Buffer.Length);
            BinaryWriter binWriter = new BinaryWriter(msData);
            {
	ulong TMP = in_pObject.ParentId;
	binWriter.Write(TMP);
}{
	ulong TMP = in_pObject.ObjectId;
	binWriter.Write(TMP);
}
binWriter.Write(in_pObject.Return);
// After Index, ppBlendState is widened to ulong so that it occupies 8 bytes, matching the 64-bit
// read in Load.
binWriter.Write(in_pObject.Index);
{ulong TMP = in_pObject.ppBlendState; binWriter.Write(TMP);}
            return Buffer;
        }

        /// <summary>
        /// Reads a GETDESC record, whose variable description follows a presence flag.
        /// </summary>
        public static ID3D10EFFECTBLENDVARIABLE_GETDESC LoadID3D10EFFECTBLENDVARIABLE_GETDESC(Byte[] in_Data)
        {
            MemoryStream msData = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binReader = new BinaryReader(msData);

            ID3D10EFFECTBLENDVARIABLE_GETDESC p = new ID3D10EFFECTBLENDVARIABLE_GETDESC();
            { ulong TMP = 0; Load(ref TMP, binReader); p.ParentId = (UInt32)TMP; }
{ ulong TMP = 0; Load(ref TMP, binReader); p.ObjectId = (UInt32)TMP; }
Load(ref p.Return, binReader);
// The flag decides whether any description bytes follow; if it is false, the record ends here.
p.bpDescPtr = binReader.ReadBoolean();
if (p.bpDescPtr)
{
// The description is decoded straight from the same reader, so its layout must match
// EncodeD3D10_EFFECT_VARIABLE_DESC.
p.pDesc = LoadD3D10_EFFECT_VARIABLE_DESC(binReader);
}
            return p;
        }

        /// <summary>
        /// Serializes a GETDESC record: ids, Return, the flag byte, and then the description when
        /// the flag is set.
        /// </summary>
        public static Byte[] EncodeID3D10EFFECTBLENDVARIABLE_GETDESC(ID3D10EFFECTBLENDVARIABLE_GETDESC in_pObject)
        {
            Byte[] Buffer = new Byte[in_pObject.EncodeSize];

            MemoryStream msData = new MemoryStream(Buffer, 0, Buffer.Length);
            BinaryWriter binWriter = new BinaryWriter(msData);
            {
	ulong TMP = in_pObject.ParentId;
	binWriter.Write(TMP);
}{
	ulong TMP = in_pObject.ObjectId;
	binWriter.Write(TMP);
}
binWriter.Write(in_pObject.Return);
// The flag is written before the description so that Load knows whether to read one.
binWriter.Write(in_pObject.bpDescPtr);
if (in_pObject.bpDescPtr)
{
EncodeD3D10_EFFECT_VARIABLE_DESC(binWriter, in_pObject.pDesc);
}
            return Buffer;
        }

        /// <summary>
        /// Reads a GETELEMENT record made up of the two ids, Return and Index.
        /// </summary>
        public static ID3D10EFFECTBLENDVARIABLE_GETELEMENT LoadID3D10EFFECTBLENDVARIABLE_GETELEMENT(Byte[] in_Data)
        {
            MemoryStream msData = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binReader = new BinaryReader(msData);

            ID3D10EFFECTBLENDVARIABLE_GETELEMENT p = new ID3D10EFFECTBLENDVARIABLE_GETELEMENT();
            { ulong TMP = 0; Load(ref TMP, binReader); p.ParentId = (UInt32)TMP; }
{ ulong TMP = 0; Load(ref TMP, binReader); p.ObjectId = (UInt32)TMP; }
Load(ref p.Return, binReader);
Load(ref p.Index, binReader);
            return p;
        }

        /// <summary>
        /// Serializes a GETELEMENT record; the field order matches
        /// LoadID3D10EFFECTBLENDVARIABLE_GETELEMENT.
        /// </summary>
        public static Byte[] EncodeID3D10EFFECTBLENDVARIABLE_GETELEMENT(ID3D10EFFECTBLENDVARIABLE_GETELEMENT in_pObject)
        {
            Byte[] Buffer = new Byte[in_pObject.EncodeSize];

            MemoryStream msData = new MemoryStream(Buffer, 0, Buffer.Length);
            BinaryWriter binWriter = new BinaryWriter(msData);
            {
	ulong TMP = in_pObject.ParentId;
	binWriter.Write(TMP);
}{
	ulong TMP = in_pObject.ObjectId;
	binWriter.Write(TMP);
}
binWriter.Write(in_pObject.Return);
binWriter.Write(in_pObject.Index);
            return Buffer;
        }

        /// <summary>
        /// Reads a GETMEMBERBYINDEX record; its layout is the same as the GETELEMENT record: ids,
        /// Return, Index.
        /// </summary>
        public static ID3D10EFFECTBLENDVARIABLE_GETMEMBERBYINDEX LoadID3D10EFFECTBLENDVARIABLE_GETMEMBERBYINDEX(Byte[] in_Data)
        {
            MemoryStream msData = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binReader = new BinaryReader(msData);

            ID3D10EFFECTBLENDVARIABLE_GETMEMBERBYINDEX p = new ID3D10EFFECTBLENDVARIABLE_GETMEMBERBYINDEX();
            { ulong TMP = 0; Load(ref TMP, binReader); p.ParentId = (UInt32)TMP; }
{ ulong TMP = 0; Load(ref TMP, binReader); p.ObjectId = (UInt32)TMP; }
Load(ref p.Return, binReader);
Load(ref p.Index, binReader);
            return p;
        }

        /// <summary>
        /// Serializes a GETMEMBERBYINDEX record with the same four fields, in the same order, as
        /// its Load.
        /// </summary>
        public static Byte[] EncodeID3D10EFFECTBLENDVARIABLE_GETMEMBERBYINDEX(ID3D10EFFECTBLENDVARIABLE_GETMEMBERBYINDEX in_pObject)
        {
            Byte[] Buffer = new Byte[in_pObject.EncodeSize];

            MemoryStream msData = new MemoryStream(Buffer, 0, Buffer.Length);
            BinaryWriter binWriter = new BinaryWriter(msData);
            {
	ulong TMP = in_pObject.ParentId;
	binWriter.Write(TMP);
}{
	ulong TMP = in_pObject.ObjectId;
	binWriter.Write(TMP);
}
binWriter.Write(in_pObject.Return);
binWriter.Write(in_pObject.Index);
            return Buffer;
        }

        /// <summary>
        /// Reads a GETMEMBERBYNAME record; it has the same layout as GETANNOTATIONBYNAME, with Name
        /// last.
        /// </summary>
        public static ID3D10EFFECTBLENDVARIABLE_GETMEMBERBYNAME LoadID3D10EFFECTBLENDVARIABLE_GETMEMBERBYNAME(Byte[] in_Data)
        {
            MemoryStream msData = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binReader = new BinaryReader(msData);

            ID3D10EFFECTBLENDVARIABLE_GETMEMBERBYNAME p = new ID3D10EFFECTBLENDVARIABLE_GETMEMBERBYNAME();
            { ulong TMP = 0; Load(ref TMP, binReader); p.ParentId = (UInt32)TMP; }
{ ulong TMP = 0; Load(ref TMP, binReader); p.ObjectId = (UInt32)TMP; }
Load(ref p.Return, binReader);
// Name comes last, so the string reader consumes the final bytes of the record.
Load(ref p.Name, binReader, false);
            return p;
        }

        /// <summary>
        /// Serializes a GETMEMBERBYNAME record; its string field uses the prefix-plus-terminator
        /// layout described below.
        /// </summary>
        public static Byte[] EncodeID3D10EFFECTBLENDVARIABLE_GETMEMBERBYNAME(ID3D10EFFECTBLENDVARIABLE_GETMEMBERBYNAME in_pObject)
        {
            Byte[] Buffer = new Byte[in_pObject.EncodeSize];

            MemoryStream msData = new MemoryStream(Buffer, 0, Buffer.Length);
            BinaryWriter binWriter = new BinaryWriter(msData);
            {
	ulong TMP = in_pObject.ParentId;
	binWriter.Write(TMP);
}{
	ulong TMP = in_pObject.ObjectId;
	binWriter.Write(TMP);
}
binWriter.Write(in_pObject.Return);
// The prefix counts the ASCII bytes plus one. For example, "Pos" is written as a prefix of 4
// followed by 3 bytes and a zero.
binWriter.Write(Encoding.ASCII.GetByteCount(in_pObject.Name)+1);
// The "\0" appended before encoding supplies the terminating zero byte that the prefix counts.
binWriter.Write(Encoding.ASCII.GetBytes(in_pObject.Name + "\0"));
            return Buffer;
        }

        /// <summary>
        /// Reads a GETMEMBERBYSEMANTIC record, whose final field is the Semantic string.
        /// </summary>
        public static ID3D10EFFECTBLENDVARIABLE_GETMEMBERBYSEMANTIC LoadID3D10EFFECTBLENDVARIABLE_GETMEMBERBYSEMANTIC(Byte[] in_Data)
        {
            MemoryStream msData = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binReader = new BinaryReader(msData);

            ID3D10EFFECTBLENDVARIABLE_GETMEMBERBYSEMANTIC p = new ID3D10EFFECTBLENDVARIABLE_GETMEMBERBYSEMANTIC();
            { ulong TMP = 0; Load(ref TMP, binReader); p.ParentId = (UInt32)TMP; }
{ ulong TMP = 0; Load(ref TMP, binReader); p.ObjectId = (UInt32)TMP; }
Load(ref p.Return, binReader);
// Semantic is read with the same string overload and flag as Name in the other by-name records.
Load(ref p.Semantic, binReader, false);
            return p;
        }

        /// <summary>
        /// Serializes a GETMEMBERBYSEMANTIC record; Semantic takes the place that Name holds in the
        /// by-name records.
        /// </summary>
        public static Byte[] EncodeID3D10EFFECTBLENDVARIABLE_GETMEMBERBYSEMANTIC(ID3D10EFFECTBLENDVARIABLE_GETMEMBERBYSEMANTIC in_pObject)
        {
            Byte[] Buffer = new Byte[in_pObject.EncodeSize];

            MemoryStream msData = new MemoryStream(Buffer, 0, Buffer.Length);
            BinaryWriter binWriter = new BinaryWriter(msData);
            {
	ulong TMP = in_pObject.ParentId;
	binWriter.Write(TMP);
}{
	ulong TMP = in_pObject.ObjectId;
	binWriter.Write(TMP);
}
binWriter.Write(in_pObject.Return);
// This uses the same length-prefix layout as Name. For example, "TEXCOORD" is written as a prefix
// of 9 followed by 8 bytes and a zero.
binWriter.Write(Encoding.ASCII.GetByteCount(in_pObject.Semantic)+1);
// A null Semantic would already have thrown in GetByteCount above, before any string bytes were
// written.
binWriter.Write(Encoding.ASCII.GetBytes(in_pObject.Semantic + "\0"));
            return Buffer;
        }

        /// <summary>
        /// Reads a GETPARENTCONSTANTBUFFER record, which holds only the ids and Return.
        /// </summary>
        public static ID3D10EFFECTBLENDVARIABLE_GETPARENTCONSTANTBUFFER LoadID3D10EFFECTBLENDVARIABLE_GETPARENTCONSTANTBUFFER(Byte[] in_Data)
        {
            MemoryStream msData = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binReader = new BinaryReader(msData);

            ID3D10EFFECTBLENDVARIABLE_GETPARENTCONSTANTBUFFER p = new ID3D10EFFECTBLENDVARIABLE_GETPARENTCONSTANTBUFFER();
            { ulong TMP = 0; Load(ref TMP, binReader); p.ParentId = (UInt32)TMP; }
{ ulong TMP = 0; Load(ref TMP, binReader); p.ObjectId = (UInt32)TMP; }
// Return is the last field, so nothing else is read from in_Data.
Load(ref p.Return, binReader);
            return p;
        }

        /// <summary>
        /// Serializes a GETPARENTCONSTANTBUFFER record as the two 8-byte ids followed by Return.
        /// </summary>
        public static Byte[] EncodeID3D10EFFECTBLENDVARIABLE_GETPARENTCONSTANTBUFFER(ID3D10EFFECTBLENDVARIABLE_GETPARENTCONSTANTBUFFER in_pObject)
        {
            Byte[] Buffer = new Byte[in_pObject.EncodeSize];

            MemoryStream msData = new MemoryStream(Buffer, 0, Buffer.Length);
            BinaryWriter binWriter = new BinaryWriter(msData);
            {
	ulong TMP = in_pObject.ParentId;
	binWriter.Write(TMP);
}{
	ulong TMP = in_pObject.ObjectId;
	binWriter.Write(TMP);
}
binWriter.Write(in_pObject.Return);
            return Buffer;
        }

        /// <summary>
        /// Reads a GETRAWVALUE record, whose byte payload is optional and sized from Count and
        /// Offset.
        /// </summary>
        public static ID3D10EFFECTBLENDVARIABLE_GETRAWVALUE LoadID3D10EFFECTBLENDVARIABLE_GETRAWVALUE(Byte[] in_Data)
        {
            // The payload size stays 0 unless the presence flag is set.
            UInt32 pData_size = 0;

            MemoryStream msData = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binReader = new BinaryReader(msData);

            ID3D10EFFECTBLENDVARIABLE_GETRAWVALUE p = new ID3D10EFFECTBLENDVARIABLE_GETRAWVALUE();
            { ulong TMP = 0; Load(ref TMP, binReader); p.ParentId = (UInt32)TMP; }
{ ulong TMP = 0; Load(ref TMP, binReader); p.ObjectId = (UInt32)TMP; }
Load(ref p.Return, binReader);
// Count is read before Offset, matching the order in which Encode writes them.
Load(ref p.Count, binReader);
Load(ref p.Offset, binReader);
// The flag byte decides whether payload bytes follow Offset.
p.bpDataPtr = binReader.ReadBoolean();
if (p.bpDataPtr)
{
// The payload size is Offset plus Count, divided by an element size of 1; for example, Offset 4
// and Count 16 give a 20-byte array.
pData_size = (p.Offset + p.Count) / (1);
p.pData = new Byte[pData_size];

// LoadArray fills the freshly allocated array from the reader, so the bytes must already be
// present in in_Data after the flag.
LoadArray(ref p.pData, pData_size, binReader);
}
            return p;
        }

        /// <summary>
        /// Serializes a GETRAWVALUE record and recomputes the payload size from Offset and Count,
        /// without using pData's own length.
        /// </summary>
        public static Byte[] EncodeID3D10EFFECTBLENDVARIABLE_GETRAWVALUE(ID3D10EFFECTBLENDVARIABLE_GETRAWVALUE in_pObject)
        {
            // The size is needed only when the flag is set and is computed inside that branch.
            UInt32 pData_size = 0;

            Byte[] Buffer = new Byte[in_pObject.EncodeSize];

            MemoryStream msData = new MemoryStream(Buffer, 0, Buffer.Length);
            BinaryWriter binWriter = new BinaryWriter(msData);
            {
	ulong TMP = in_pObject.ParentId;
	binWriter.Write(TMP);
}{
	ulong TMP = in_pObject.ObjectId;
	binWriter.Write(TMP);
}
binWriter.Write(in_pObject.Return);
binWriter.Write(in_pObject.Count);
binWriter.Write(in_pObject.Offset);
binWriter.Write(in_pObject.bpDataPtr);
if (in_pObject.bpDataPtr)
{
// The size formula must match the one in Load, or the reader would consume a different number of
// bytes than were written.
pData_size = (in_pObject.Offset + in_pObject.Count) / (1);
// EncodeArray is given the computed size, so pData is expected to hold at least Offset plus Count
// bytes.
EncodeArray(binWriter, in_pObject.pData, pData_size);
}
            return Buffer;
        }

        /// <summary>
        /// Reads a GETTYPE record made up of the two ids and Return.
        /// </summary>
        public static ID3D10EFFECTBLENDVARIABLE_GETTYPE LoadID3D10EFFECTBLENDVARIABLE_GETTYPE(Byte[] in_Data)
        {
            MemoryStream msData = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binReader = new BinaryReader(msData);

            ID3D10EFFECTBLENDVARIABLE_GETTYPE p = new ID3D10EFFECTBLENDVARIABLE_GETTYPE();
            { ulong TMP = 0; Load(ref TMP, binReader); p.ParentId = (UInt32)TMP; }
{ ulong TMP = 0; Load(ref TMP, binReader); p.ObjectId = (UInt32)TMP; }
Load(ref p.Return, binReader);
            return p;
        }

        /// <summary>
        /// Serializes a GETTYPE record as the two widened ids followed by Return.
        /// </summary>
        public static Byte[] EncodeID3D10EFFECTBLENDVARIABLE_GETTYPE(ID3D10EFFECTBLENDVARIABLE_GETTYPE in_pObject)
        {
            Byte[] Buffer = new Byte[in_pObject.EncodeSize];

            MemoryStream msData = new MemoryStream(Buffer, 0, Buffer.Length);
            BinaryWriter binWriter = new BinaryWriter(msData);
            {
	ulong TMP = in_pObject.ParentId;
	binWriter.Write(TMP);
}{
	ulong TMP = in_pObject.ObjectId;
	binWriter.Write(TMP);
}
binWriter.Write(in_pObject.Return);
            return Buffer;
        }

        /// <summary>
        /// Reads an ISVALID record with the same three-field layout as GETTYPE.
        /// </summary>
        public static ID3D10EFFECTBLENDVARIABLE_ISVALID LoadID3D10EFFECTBLENDVARIABLE_ISVALID(Byte[] in_Data)
        {
            MemoryStream msData = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binReader = new BinaryReader(msData);

            ID3D10EFFECTBLENDVARIABLE_ISVALID p = new ID3D10EFFECTBLENDVARIABLE_ISVALID();
            { ulong TMP = 0; Load(ref TMP, binReader); p.ParentId = (UInt32)TMP; }
{ ulong TMP = 0; Load(ref TMP, binReader); p.ObjectId = (UInt32)TMP; }
Load(ref p.Return, binReader);
            return p;
        }

        /// <summary>
        /// Serializes an ISVALID record; the bytes after Return stay as zero padding if EncodeSize
        /// is larger.
        /// </summary>
        public static Byte[] EncodeID3D10EFFECTBLENDVARIABLE_ISVALID(ID3D10EFFECTBLENDVARIABLE_ISVALID in_pObject)
        {
            Byte[] Buffer = new Byte[in_pObject.EncodeSize];

            MemoryStream msData = new MemoryStream(Buffer, 0, Buffer.Length);
            BinaryWriter binWriter = new BinaryWriter(msData);
            {
	ulong TMP = in_pObject.ParentId;
	binWriter.Write(TMP);
}{
	ulong TMP = in_pObject.ObjectId;
	binWriter.Write(TMP);
}
binWriter.Write(in_pObject.Return);
            return Buffer;
        }

        /// <summary>
        /// Reads a SETRAWVALUE record; its layout is identical to GETRAWVALUE, with the payload
        /// gated by a flag.
        /// </summary>
        public static ID3D10EFFECTBLENDVARIABLE_SETRAWVALUE LoadID3D10EFFECTBLENDVARIABLE_SETRAWVALUE(Byte[] in_Data)
        {
            UInt32 pData_size = 0;

            MemoryStream msData = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binReader = new BinaryReader(msData);

            ID3D10EFFECTBLENDVARIABLE_SETRAWVALUE p = new ID3D10EFFECTBLENDVARIABLE_SETRAWVALUE();
            { ulong TMP = 0; Load(ref TMP, binReader); p.ParentId = (UInt32)TMP; }
{ ulong TMP = 0; Load(ref TMP, binReader); p.ObjectId = (UInt32)TMP; }
Load(ref p.Return, binReader);
Load(ref p.Count, binReader);
Load(ref p.Offset, binReader);
p.bpDataPtr = binReader.ReadBoolean();
if (p.bpDataPtr)
{
// As in GETRAWVALUE, the size is Offset plus Count; for example, Offset 0 and Count 8 give an
// 8-byte array.
pData_size = (p.Offset + p.Count) / (1);
p.pData = new Byte[pData_size];

// The array is allocated just before LoadArray so that it has exactly pData_size slots to fill.
LoadArray(ref p.pData, pData_size, binReader);
}
            return p;
        }

        /// <summary>
        /// Serializes a SETRAWVALUE record using the same size formula as its Load.
        /// </summary>
        public static Byte[] EncodeID3D10EFFECTBLENDVARIABLE_SETRAWVALUE(ID3D10EFFECTBLENDVARIABLE_SETRAWVALUE in_pObject)
        {
            UInt32 pData_size = 0;

            Byte[] Buffer = new Byte[in_pObject.EncodeSize];

            MemoryStream msData = new MemoryStream(Buffer, 0, Buffer.Length);
            BinaryWriter binWriter = new BinaryWriter(msData);
            {
	ulong TMP = in_pObject.ParentId;
	binWriter.Write(TMP);
}{
	ulong TMP = in_pObject.ObjectId;
	binWriter.Write(TMP);
}
binWriter.Write(in_pObject.Return);
binWriter.Write(in_pObject.Count);
binWriter.Write(in_pObject.Offset);
binWriter.Write(in_pObject.bpDataPtr);
if (in_pObject.bpDataPtr)
{
// The payload length is derived here again, not stored in the record, so Load must recompute the
// same value from Offset and Count.
pData_size = (in_pObject.Offset + in_pObject.Count) / (1);
EncodeArray(binWriter, in_pObject.pData, pData_size);
}
            return Buffer;
        }

        /// <summary>
        /// Reads an ASBLEND record, which holds only the two ids and Return.
        /// </summary>
        public static ID3D10EFFECTCONSTANTBUFFER_ASBLEND LoadID3D10EFFECTCONSTANTBUFFER_ASBLEND(Byte[] in_Data)
        {
            MemoryStream msData = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binReader = new BinaryReader(msData);

            ID3D10EFFECTCONSTANTBUFFER_ASBLEND p = new ID3D10EFFECTCONSTANTBUFFER_ASBLEND();
            { ulong TMP = 0; Load(ref TMP, binReader); p.ParentId = (UInt32)TMP; }
{ ulong TMP = 0; Load(ref TMP, binReader); p.ObjectId = (UInt32)TMP; }
Load(ref p.Return, binReader);
            return p;
        }

        /// <summary>
        /// Serializes an ASBLEND record as ParentId, ObjectId and Return.
        /// </summary>
        public static Byte[] EncodeID3D10EFFECTCONSTANTBUFFER_ASBLEND(ID3D10EFFECTCONSTANTBUFFER_ASBLEND in_pObject)
        {
            Byte[] Buffer = new Byte[in_pObject.EncodeSize];

            MemoryStream msData = new MemoryStream(Buffer, 0, Buffer.Length);
            BinaryWriter binWriter = new BinaryWriter(msData);
            {
	ulong TMP = in_pObject.ParentId;
	binWriter.Write(TMP);
}{
	ulong TMP = in_pObject.ObjectId;
	binWriter.Write(TMP);
}
binWriter.Write(in_pObject.Return);
            return Buffer;
        }

        /// <summary>
        /// Reads an ASCONSTANTBUFFER record with the same three-field layout as the other
        /// constant-buffer records.
        /// </summary>
        public static ID3D10EFFECTCONSTANTBUFFER_ASCONSTANTBUFFER LoadID3D10EFFECTCONSTANTBUFFER_ASCONSTANTBUFFER(Byte[] in_Data)
        {
            MemoryStream msData = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binReader = new BinaryReader(msData);

            ID3D10EFFECTCONSTANTBUFFER_ASCONSTANTBUFFER p = new ID3D10EFFECTCONSTANTBUFFER_ASCONSTANTBUFFER();
            { ulong TMP = 0; Load(ref TMP, binReader); p.ParentId = (UInt32)TMP; }
{ ulong TMP = 0; Load(ref TMP, binReader); p.ObjectId = (UInt32)TMP; }
Load(ref p.Return, binReader);
            return p;
        }

        /// <summary>
        /// Serializes an ASCONSTANTBUFFER record in the order its Load reads it.
        /// </summary>
        public static Byte[] EncodeID3D10EFFECTCONSTANTBUFFER_ASCONSTANTBUFFER(ID3D10EFFECTCONSTANTBUFFER_ASCONSTANTBUFFER in_pObject)
        {
            Byte[] Buffer = new Byte[in_pObject.EncodeSize];

            MemoryStream msData = new MemoryStream(Buffer, 0, Buffer.Length);
            BinaryWriter binWriter = new BinaryWriter(msData);
            {
	ulong TMP = in_pObject.ParentId;
	binWriter.Write(TMP);
}{
	ulong TMP = in_pObject.ObjectId;
	binWriter.Write(TMP);
}
binWriter.Write(in_pObject.Return);
            return Buffer;
        }

        /// <summary>
        /// Reads an ASDEPTHSTENCIL record made up of the ids and Return.
        /// </summary>
        public static ID3D10EFFECTCONSTANTBUFFER_ASDEPTHSTENCIL LoadID3D10EFFECTCONSTANTBUFFER_ASDEPTHSTENCIL(Byte[] in_Data)
        {
            MemoryStream msData = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binReader = new BinaryReader(msData);

            ID3D10EFFECTCONSTANTBUFFER_ASDEPTHSTENCIL p = new ID3D10EFFECTCONSTANTBUFFER_ASDEPTHSTENCIL();
            { ulong TMP = 0; Load(ref TMP, binReader); p.ParentId = (UInt32)TMP; }
{ ulong TMP = 0; Load(ref TMP, binReader); p.ObjectId = (UInt32)TMP; }
Load(ref p.Return, binReader);
            return p;
        }

        /// <summary>
        /// Serializes an ASDEPTHSTENCIL record; each id is widened to 8 bytes before it is written.
        /// </summary>
        public static Byte[] EncodeID3D10EFFECTCONSTANTBUFFER_ASDEPTHSTENCIL(ID3D10EFFECTCONSTANTBUFFER_ASDEPTHSTENCIL in_pObject)
        {
            Byte[] Buffer = new Byte[in_pObject.EncodeSize];

            MemoryStream msData = new MemoryStream(Buffer, 0, Buffer.Length);
            BinaryWriter binWriter = new BinaryWriter(msData);
            {
	ulong TMP = in_pObject.ParentId;
	binWriter.Write(TMP);
}{
	ulong TMP = in_pObject.ObjectId;
	binWriter.Write(TMP);
}
binWriter.Write(in_pObject.Return);
            return Buffer;
        }

        /// <summary>
        /// Reads an ASDEPTHSTENCILVIEW record made up of the ids and Return.
        /// </summary>
        public static ID3D10EFFECTCONSTANTBUFFER_ASDEPTHSTENCILVIEW LoadID3D10EFFECTCONSTANTBUFFER_ASDEPTHSTENCILVIEW(Byte[] in_Data)
        {
            MemoryStream msData = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binReader = new BinaryReader(msData);

            ID3D10EFFECTCONSTANTBUFFER_ASDEPTHSTENCILVIEW p = new ID3D10EFFECTCONSTANTBUFFER_ASDEPTHSTENCILVIEW();
            { ulong TMP = 0; Load(ref TMP, binReader); p.ParentId = (UInt32)TMP; }
{ ulong TMP = 0; Load(ref TMP, binReader); p.ObjectId = (UInt32)TMP; }
Load(ref p.Return, binReader);
            return p;
        }

        /// <summary>
        /// Serializes an ASDEPTHSTENCILVIEW record in the same three-field order.
        /// </summary>
        public static Byte[] EncodeID3D10EFFECTCONSTANTBUFFER_ASDEPTHSTENCILVIEW(ID3D10EFFECTCONSTANTBUFFER_ASDEPTHSTENCILVIEW in_pObject)
        {
            Byte[] Buffer = new Byte[in_pObject.EncodeSize];

            MemoryStream msData = new MemoryStream(Buffer, 0, Buffer.Length);
            BinaryWriter binWriter = new BinaryWriter(msData);
            {
	ulong TMP = in_pObject.ParentId;
	binWriter.Write(TMP);
}{
	ulong TMP = in_pObject.ObjectId;
	binWriter.Write(TMP);
}
binWriter.Write(in_pObject.Return);
            return Buffer;
        }

        /// <summary>
        /// Reads an ASMATRIX record; after the ids, only Return is read.
        /// </summary>
        public static ID3D10EFFECTCONSTANTBUFFER_ASMATRIX LoadID3D10EFFECTCONSTANTBUFFER_ASMATRIX(Byte[] in_Data)
        {
            MemoryStream msData = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binReader = new BinaryReader(msData);

            ID3D10EFFECTCONSTANTBUFFER_ASMATRIX p = new ID3D10EFFECTCONSTANTBUFFER_ASMATRIX();
            { ulong TMP = 0; Load(ref TMP, binReader); p.ParentId = (UInt32)TMP; }
{ ulong TMP = 0; Load(ref TMP, binReader); p.ObjectId = (UInt32)TMP; }
Load(ref p.Return, binReader);
            return p;
        }

        /// <summary>
        /// Serializes an ASMATRIX record into a buffer of EncodeSize bytes.
        /// </summary>
        public static Byte[] EncodeID3D10EFFECTCONSTANTBUFFER_ASMATRIX(ID3D10EFFECTCONSTANTBUFFER_ASMATRIX in_pObject)
        {
            Byte[] Buffer = new Byte[in_pObject.EncodeSize];

            MemoryStream msData = new MemoryStream(Buffer, 0, Buffer.Length);
            BinaryWriter binWriter = new BinaryWriter(msData);
            {
	ulong TMP = in_pObject.ParentId;
	binWriter.Write(TMP);
}{
	ulong TMP = in_pObject.ObjectId;
	binWriter.Write(TMP);
}
// Return is the final field, so any remaining bytes in Buffer stay zero.
binWriter.Write(in_pObject.Return);
            return Buffer;
        }
    }
}
