/*
 * Converts the ID3D10EFFECTSHADERVARIABLE_* records of the partial DX10PayloadLoader class to and
 * from byte arrays. Each LoadX reads in_Data through a BinaryReader into a new record. Each
 * EncodeX writes a record through a BinaryWriter into an array sized by the record's EncodeSize.
 * Every layout opens with ParentId and ObjectId as 8-byte values, then Return, then the
 * call-specific fields in a fixed order. Optional descriptors and buffers follow a one-byte
 * presence flag, and strings follow a 4-byte length that counts a trailing zero byte. No tags mark
 * the fields, so each Load must read exactly the field order its matching Encode writes.
 */
namespace Database.Liaisons.DX10 {
using System;
using System.IO;
using System.Text;
using Database;
public partial class DX10PayloadLoader {
    /// <summary>
    /// Writes the annotation-by-index record as ParentId, ObjectId, Return, then Index. The array
    /// length comes from EncodeSize rather than from what is written, so EncodeSize has to equal
    /// the total of these field sizes.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTSHADERVARIABLE_GETANNOTATIONBYINDEX(DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETANNOTATIONBYINDEX in_pObject) {
        // The MemoryStream wraps this array at a fixed capacity. Writing past EncodeSize throws
        // NotSupportedException instead of growing the array, and writing less leaves zero bytes
        // at the end of the result.
        byte[] targetData = new byte[in_pObject.EncodeSize];
        System.IO.MemoryStream memStream = new System.IO.MemoryStream(targetData, 0, targetData.Length);
        System.IO.BinaryWriter outStream = new System.IO.BinaryWriter(memStream);
        // Both ids are widened to ulong so each takes 8 bytes on the wire. For example, an id of 7
        // is written in BinaryWriter's little-endian order as 07 followed by seven 00 bytes.
        unchecked {
            ulong ptrVal;
            ptrVal = in_pObject.ParentId;
            outStream.Write(ptrVal);
            ptrVal = in_pObject.ObjectId;
            outStream.Write(ptrVal);
        }
        // Return and Index follow the ids in this order, and the loader for this record has to
        // read them back in the same order.
        outStream.Write(in_pObject.Return);
        outStream.Write(in_pObject.Index);
        return targetData;
    }
    /// <summary>
    /// Reads the annotation-by-name record in the order its encoder writes it: ParentId, ObjectId,
    /// Return, then Name. All fields are consumed in sequence from the start of in_Data.
    /// </summary>
    public static DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETANNOTATIONBYNAME LoadID3D10EFFECTSHADERVARIABLE_GETANNOTATIONBYNAME(byte[] in_Data) {
        System.IO.MemoryStream targetMemStream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
        System.IO.BinaryReader inStream = new System.IO.BinaryReader(targetMemStream);
        DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETANNOTATIONBYNAME outVal = new DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETANNOTATIONBYNAME();
        // Each id is read as a 64-bit value into this scratch variable and then narrowed. The cast
        // keeps only the low 32 bits, so 0x0000000100000005 would load as 5.
        ulong ptrVal = 0;
        DX10PayloadLoader.Load(ref ptrVal, inStream);
        // unchecked makes the narrowing cast drop the high bits even when the project compiles in
        // checked mode, where an out-of-range value would otherwise throw OverflowException.
        unchecked {
            outVal.ParentId = ((uint)(ptrVal));
        }
        // The scratch value is set back to zero before it is reused for ObjectId, matching its
        // state before the first read.
        ptrVal = 0;
        DX10PayloadLoader.Load(ref ptrVal, inStream);
        unchecked {
            outVal.ObjectId = ((uint)(ptrVal));
        }
        DX10PayloadLoader.Load(ref outVal.Return, inStream);
        // Name is read back from the length-prefixed, zero-terminated ASCII form that the encoder
        // writes. The trailing false is simply passed to the string overload of Load.
        DX10PayloadLoader.Load(ref outVal.Name, inStream, false);
        return outVal;
    }
    /// <summary>
    /// Writes the by-name record. EncodeSize has to cover 16 bytes of ids, the Return field, a
    /// 4-byte length, and the name bytes plus one terminator byte.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTSHADERVARIABLE_GETANNOTATIONBYNAME(DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETANNOTATIONBYNAME in_pObject) {
        byte[] targetData = new byte[in_pObject.EncodeSize];
        System.IO.MemoryStream memStream = new System.IO.MemoryStream(targetData, 0, targetData.Length);
        System.IO.BinaryWriter outStream = new System.IO.BinaryWriter(memStream);
        unchecked {
            ulong ptrVal;
            ptrVal = in_pObject.ParentId;
            outStream.Write(ptrVal);
            ptrVal = in_pObject.ObjectId;
            outStream.Write(ptrVal);
        }
        outStream.Write(in_pObject.Return);
        // The prefix is the ASCII byte count plus one for the terminator, written as a 4-byte int;
        // a Name of "Tint" writes 5. A null Name makes GetByteCount throw ArgumentNullException at
        // this point, after Return has already been written.
        outStream.Write((System.Text.Encoding.ASCII.GetByteCount(in_pObject.Name) + 1));
        // Appending "\0" before encoding puts the terminator among the written bytes, so "Tint"
        // yields 54 69 6E 74 00, five bytes matching the prefix. GetByteCount and GetBytes use the
        // same encoding, so characters that ASCII replaces with '?' are counted the same way in
        // both.
        outStream.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.Name + "\0"));
        return targetData;
    }
    /// <summary>
    /// Reads the variable-descriptor record: the common header, then a presence flag, then a
    /// D3D10_EFFECT_VARIABLE_DESC only when the flag is true. The shared descriptor loader parses
    /// that descriptor starting at the current stream position.
    /// </summary>
    public static DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETDESC LoadID3D10EFFECTSHADERVARIABLE_GETDESC(byte[] in_Data) {
        System.IO.MemoryStream targetMemStream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
        System.IO.BinaryReader inStream = new System.IO.BinaryReader(targetMemStream);
        DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETDESC outVal = new DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETDESC();
        ulong ptrVal = 0;
        DX10PayloadLoader.Load(ref ptrVal, inStream);
        unchecked {
            outVal.ParentId = ((uint)(ptrVal));
        }
        ptrVal = 0;
        DX10PayloadLoader.Load(ref ptrVal, inStream);
        unchecked {
            outVal.ObjectId = ((uint)(ptrVal));
        }
        DX10PayloadLoader.Load(ref outVal.Return, inStream);
        // ReadBoolean consumes one byte and treats any nonzero value as true. When the flag is
        // false, no descriptor bytes follow and pDesc keeps whatever value the freshly constructed
        // record gave it.
        outVal.bpDescPtr = inStream.ReadBoolean();
        if (outVal.bpDescPtr) {
            outVal.pDesc = DX10PayloadLoader.LoadD3D10_EFFECT_VARIABLE_DESC(inStream);
        }
        return outVal;
    }
    /// <summary>
    /// Mirrors the loader: the flag byte is always written, and the descriptor is appended only
    /// when bpDescPtr is set. EncodeSize therefore has to include the descriptor bytes only in that
    /// case.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTSHADERVARIABLE_GETDESC(DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETDESC in_pObject) {
        byte[] targetData = new byte[in_pObject.EncodeSize];
        System.IO.MemoryStream memStream = new System.IO.MemoryStream(targetData, 0, targetData.Length);
        System.IO.BinaryWriter outStream = new System.IO.BinaryWriter(memStream);
        unchecked {
            ulong ptrVal;
            ptrVal = in_pObject.ParentId;
            outStream.Write(ptrVal);
            ptrVal = in_pObject.ObjectId;
            outStream.Write(ptrVal);
        }
        outStream.Write(in_pObject.Return);
        // Write(bool) emits a single byte, 1 or 0, which is exactly what ReadBoolean in the loader
        // consumes.
        outStream.Write(in_pObject.bpDescPtr);
        if (in_pObject.bpDescPtr) {
            // The helper writes straight into outStream, continuing from the position just after
            // the flag byte.
            DX10PayloadLoader.EncodeD3D10_EFFECT_VARIABLE_DESC(outStream, in_pObject.pDesc);
        }
        return targetData;
    }
    /// <summary>
    /// Reads the element record: the header, Return, then Index. The bytes are laid out the same
    /// way as the other by-index records.
    /// </summary>
    public static DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETELEMENT LoadID3D10EFFECTSHADERVARIABLE_GETELEMENT(byte[] in_Data) {
        System.IO.MemoryStream targetMemStream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
        System.IO.BinaryReader inStream = new System.IO.BinaryReader(targetMemStream);
        DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETELEMENT outVal = new DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETELEMENT();
        ulong ptrVal = 0;
        DX10PayloadLoader.Load(ref ptrVal, inStream);
        unchecked {
            outVal.ParentId = ((uint)(ptrVal));
        }
        ptrVal = 0;
        DX10PayloadLoader.Load(ref ptrVal, inStream);
        unchecked {
            outVal.ObjectId = ((uint)(ptrVal));
        }
        DX10PayloadLoader.Load(ref outVal.Return, inStream);
        // Index is the last field read, so any bytes after it in in_Data are ignored.
        DX10PayloadLoader.Load(ref outVal.Index, inStream);
        return outVal;
    }
    /// <summary>
    /// Writes the same four fields in the same order that LoadID3D10EFFECTSHADERVARIABLE_GETELEMENT
    /// reads them.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTSHADERVARIABLE_GETELEMENT(DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETELEMENT in_pObject) {
        byte[] targetData = new byte[in_pObject.EncodeSize];
        System.IO.MemoryStream memStream = new System.IO.MemoryStream(targetData, 0, targetData.Length);
        System.IO.BinaryWriter outStream = new System.IO.BinaryWriter(memStream);
        unchecked {
            ulong ptrVal;
            ptrVal = in_pObject.ParentId;
            outStream.Write(ptrVal);
            ptrVal = in_pObject.ObjectId;
            outStream.Write(ptrVal);
        }
        outStream.Write(in_pObject.Return);
        outStream.Write(in_pObject.Index);
        return targetData;
    }
    /// <summary>
    /// Reads the geometry-shader record. ppGS travels like the ids: it is 8 bytes on the wire and
    /// narrowed to its low 32 bits on load.
    /// </summary>
    public static DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETGEOMETRYSHADER LoadID3D10EFFECTSHADERVARIABLE_GETGEOMETRYSHADER(byte[] in_Data) {
        System.IO.MemoryStream targetMemStream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
        System.IO.BinaryReader inStream = new System.IO.BinaryReader(targetMemStream);
        DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETGEOMETRYSHADER outVal = new DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETGEOMETRYSHADER();
        ulong ptrVal = 0;
        DX10PayloadLoader.Load(ref ptrVal, inStream);
        unchecked {
            outVal.ParentId = ((uint)(ptrVal));
        }
        ptrVal = 0;
        DX10PayloadLoader.Load(ref ptrVal, inStream);
        unchecked {
            outVal.ObjectId = ((uint)(ptrVal));
        }
        DX10PayloadLoader.Load(ref outVal.Return, inStream);
        DX10PayloadLoader.Load(ref outVal.ShaderIndex, inStream);
        // The scratch value is reset and reused for the third 64-bit field, after ShaderIndex.
        ptrVal = 0;
        DX10PayloadLoader.Load(ref ptrVal, inStream);
        unchecked {
            outVal.ppGS = ((uint)(ptrVal));
        }
        return outVal;
    }
    /// <summary>
    /// Writes ShaderIndex between Return and ppGS, and widens ppGS to 8 bytes just like the ids.
    /// This matches the three 64-bit reads in the loader.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTSHADERVARIABLE_GETGEOMETRYSHADER(DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETGEOMETRYSHADER in_pObject) {
        byte[] targetData = new byte[in_pObject.EncodeSize];
        System.IO.MemoryStream memStream = new System.IO.MemoryStream(targetData, 0, targetData.Length);
        System.IO.BinaryWriter outStream = new System.IO.BinaryWriter(memStream);
        unchecked {
            ulong ptrVal;
            ptrVal = in_pObject.ParentId;
            outStream.Write(ptrVal);
            ptrVal = in_pObject.ObjectId;
            outStream.Write(ptrVal);
        }
        outStream.Write(in_pObject.Return);
        outStream.Write(in_pObject.ShaderIndex);
        // A second unchecked block declares its own ptrVal, because the first one is scoped to the
        // earlier block.
        unchecked {
            ulong ptrVal;
            ptrVal = in_pObject.ppGS;
            outStream.Write(ptrVal);
        }
        return targetData;
    }
    /// <summary>
    /// Reads the input-signature element record: the header, ShaderIndex, Element, then a
    /// flag-guarded D3D10_SIGNATURE_PARAMETER_DESC. The output-signature element record below uses
    /// the same byte layout.
    /// </summary>
    public static DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETINPUTSIGNATUREELEMENTDESC LoadID3D10EFFECTSHADERVARIABLE_GETINPUTSIGNATUREELEMENTDESC(byte[] in_Data) {
        System.IO.MemoryStream targetMemStream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
        System.IO.BinaryReader inStream = new System.IO.BinaryReader(targetMemStream);
        DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETINPUTSIGNATUREELEMENTDESC outVal = new DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETINPUTSIGNATUREELEMENTDESC();
        ulong ptrVal = 0;
        DX10PayloadLoader.Load(ref ptrVal, inStream);
        unchecked {
            outVal.ParentId = ((uint)(ptrVal));
        }
        ptrVal = 0;
        DX10PayloadLoader.Load(ref ptrVal, inStream);
        unchecked {
            outVal.ObjectId = ((uint)(ptrVal));
        }
        DX10PayloadLoader.Load(ref outVal.Return, inStream);
        DX10PayloadLoader.Load(ref outVal.ShaderIndex, inStream);
        DX10PayloadLoader.Load(ref outVal.Element, inStream);
        // The signature descriptor is read only when the flag is true; otherwise parsing ends
        // right after the flag byte.
        outVal.bpDescPtr = inStream.ReadBoolean();
        if (outVal.bpDescPtr) {
            outVal.pDesc = DX10PayloadLoader.LoadD3D10_SIGNATURE_PARAMETER_DESC(inStream);
        }
        return outVal;
    }
    /// <summary>
    /// ShaderIndex and Element are written before the flag, in the order the loader reads them.
    /// Because neither field carries a tag, swapping them here would misassign both values on load.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTSHADERVARIABLE_GETINPUTSIGNATUREELEMENTDESC(DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETINPUTSIGNATUREELEMENTDESC in_pObject) {
        byte[] targetData = new byte[in_pObject.EncodeSize];
        System.IO.MemoryStream memStream = new System.IO.MemoryStream(targetData, 0, targetData.Length);
        System.IO.BinaryWriter outStream = new System.IO.BinaryWriter(memStream);
        unchecked {
            ulong ptrVal;
            ptrVal = in_pObject.ParentId;
            outStream.Write(ptrVal);
            ptrVal = in_pObject.ObjectId;
            outStream.Write(ptrVal);
        }
        outStream.Write(in_pObject.Return);
        outStream.Write(in_pObject.ShaderIndex);
        outStream.Write(in_pObject.Element);
        outStream.Write(in_pObject.bpDescPtr);
        if (in_pObject.bpDescPtr) {
            DX10PayloadLoader.EncodeD3D10_SIGNATURE_PARAMETER_DESC(outStream, in_pObject.pDesc);
        }
        return targetData;
    }
    /// <summary>
    /// Reads the member-by-index record: the header, Return, then Index. In bytes it is identical
    /// to the element and annotation-by-index records, so the bytes alone carry nothing to tell
    /// these records apart.
    /// </summary>
    public static DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETMEMBERBYINDEX LoadID3D10EFFECTSHADERVARIABLE_GETMEMBERBYINDEX(byte[] in_Data) {
        System.IO.MemoryStream targetMemStream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
        System.IO.BinaryReader inStream = new System.IO.BinaryReader(targetMemStream);
        DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETMEMBERBYINDEX outVal = new DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETMEMBERBYINDEX();
        ulong ptrVal = 0;
        DX10PayloadLoader.Load(ref ptrVal, inStream);
        unchecked {
            outVal.ParentId = ((uint)(ptrVal));
        }
        ptrVal = 0;
        DX10PayloadLoader.Load(ref ptrVal, inStream);
        unchecked {
            outVal.ObjectId = ((uint)(ptrVal));
        }
        DX10PayloadLoader.Load(ref outVal.Return, inStream);
        DX10PayloadLoader.Load(ref outVal.Index, inStream);
        return outVal;
    }
    /// <summary>
    /// Writes ids, Return and Index, matching the three-field read of the loader above.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTSHADERVARIABLE_GETMEMBERBYINDEX(DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETMEMBERBYINDEX in_pObject) {
        byte[] targetData = new byte[in_pObject.EncodeSize];
        System.IO.MemoryStream memStream = new System.IO.MemoryStream(targetData, 0, targetData.Length);
        System.IO.BinaryWriter outStream = new System.IO.BinaryWriter(memStream);
        unchecked {
            ulong ptrVal;
            ptrVal = in_pObject.ParentId;
            outStream.Write(ptrVal);
            ptrVal = in_pObject.ObjectId;
            outStream.Write(ptrVal);
        }
        outStream.Write(in_pObject.Return);
        outStream.Write(in_pObject.Index);
        return targetData;
    }
    /// <summary>
    /// Reads the member-by-name record, handling the string exactly as the annotation-by-name
    /// loader does.
    /// </summary>
    public static DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETMEMBERBYNAME LoadID3D10EFFECTSHADERVARIABLE_GETMEMBERBYNAME(byte[] in_Data) {
        System.IO.MemoryStream targetMemStream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
        System.IO.BinaryReader inStream = new System.IO.BinaryReader(targetMemStream);
        DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETMEMBERBYNAME outVal = new DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETMEMBERBYNAME();
        ulong ptrVal = 0;
        DX10PayloadLoader.Load(ref ptrVal, inStream);
        unchecked {
            outVal.ParentId = ((uint)(ptrVal));
        }
        ptrVal = 0;
        DX10PayloadLoader.Load(ref ptrVal, inStream);
        unchecked {
            outVal.ObjectId = ((uint)(ptrVal));
        }
        DX10PayloadLoader.Load(ref outVal.Return, inStream);
        DX10PayloadLoader.Load(ref outVal.Name, inStream, false);
        return outVal;
    }
    /// <summary>
    /// The layout matches the annotation-by-name encoder: header, Return, 4-byte length, then
    /// zero-terminated ASCII bytes.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTSHADERVARIABLE_GETMEMBERBYNAME(DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETMEMBERBYNAME in_pObject) {
        byte[] targetData = new byte[in_pObject.EncodeSize];
        System.IO.MemoryStream memStream = new System.IO.MemoryStream(targetData, 0, targetData.Length);
        System.IO.BinaryWriter outStream = new System.IO.BinaryWriter(memStream);
        unchecked {
            ulong ptrVal;
            ptrVal = in_pObject.ParentId;
            outStream.Write(ptrVal);
            ptrVal = in_pObject.ObjectId;
            outStream.Write(ptrVal);
        }
        outStream.Write(in_pObject.Return);
        // An empty Name writes a count of 1 and then a single zero byte, so the field is never
        // zero-length on the wire.
        outStream.Write((System.Text.Encoding.ASCII.GetByteCount(in_pObject.Name) + 1));
        outStream.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.Name + "\0"));
        return targetData;
    }
    /// <summary>
    /// Reads the member-by-semantic record. The string field is Semantic rather than Name, but the
    /// wire format is the same.
    /// </summary>
    public static DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETMEMBERBYSEMANTIC LoadID3D10EFFECTSHADERVARIABLE_GETMEMBERBYSEMANTIC(byte[] in_Data) {
        System.IO.MemoryStream targetMemStream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
        System.IO.BinaryReader inStream = new System.IO.BinaryReader(targetMemStream);
        DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETMEMBERBYSEMANTIC outVal = new DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETMEMBERBYSEMANTIC();
        ulong ptrVal = 0;
        DX10PayloadLoader.Load(ref ptrVal, inStream);
        unchecked {
            outVal.ParentId = ((uint)(ptrVal));
        }
        ptrVal = 0;
        DX10PayloadLoader.Load(ref ptrVal, inStream);
        unchecked {
            outVal.ObjectId = ((uint)(ptrVal));
        }
        DX10PayloadLoader.Load(ref outVal.Return, inStream);
        DX10PayloadLoader.Load(ref outVal.Semantic, inStream, false);
        return outVal;
    }
    /// <summary>
    /// Writes Semantic with the same length-prefix-plus-terminator rule as the name encoders.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTSHADERVARIABLE_GETMEMBERBYSEMANTIC(DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETMEMBERBYSEMANTIC in_pObject) {
        byte[] targetData = new byte[in_pObject.EncodeSize];
        System.IO.MemoryStream memStream = new System.IO.MemoryStream(targetData, 0, targetData.Length);
        System.IO.BinaryWriter outStream = new System.IO.BinaryWriter(memStream);
        unchecked {
            ulong ptrVal;
            ptrVal = in_pObject.ParentId;
            outStream.Write(ptrVal);
            ptrVal = in_pObject.ObjectId;
            outStream.Write(ptrVal);
        }
        outStream.Write(in_pObject.Return);
        // For example, a Semantic of "POSITION" writes a count of 9, then eight ASCII bytes and a
        // zero byte.
        outStream.Write((System.Text.Encoding.ASCII.GetByteCount(in_pObject.Semantic) + 1));
        outStream.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.Semantic + "\0"));
        return targetData;
    }
    /// <summary>
    /// Reads the output-signature element record in the same field order and with the same flag
    /// rule as the input-signature loader.
    /// </summary>
    public static DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETOUTPUTSIGNATUREELEMENTDESC LoadID3D10EFFECTSHADERVARIABLE_GETOUTPUTSIGNATUREELEMENTDESC(byte[] in_Data) {
        System.IO.MemoryStream targetMemStream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
        System.IO.BinaryReader inStream = new System.IO.BinaryReader(targetMemStream);
        DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETOUTPUTSIGNATUREELEMENTDESC outVal = new DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETOUTPUTSIGNATUREELEMENTDESC();
        ulong ptrVal = 0;
        DX10PayloadLoader.Load(ref ptrVal, inStream);
        unchecked {
            outVal.ParentId = ((uint)(ptrVal));
        }
        ptrVal = 0;
        DX10PayloadLoader.Load(ref ptrVal, inStream);
        unchecked {
            outVal.ObjectId = ((uint)(ptrVal));
        }
        DX10PayloadLoader.Load(ref outVal.Return, inStream);
        DX10PayloadLoader.Load(ref outVal.ShaderIndex, inStream);
        DX10PayloadLoader.Load(ref outVal.Element, inStream);
        outVal.bpDescPtr = inStream.ReadBoolean();
        if (outVal.bpDescPtr) {
            outVal.pDesc = DX10PayloadLoader.LoadD3D10_SIGNATURE_PARAMETER_DESC(inStream);
        }
        return outVal;
    }
    /// <summary>
    /// Writes the output-signature record. As in the loader, EncodeSize includes the descriptor
    /// only when bpDescPtr is true.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTSHADERVARIABLE_GETOUTPUTSIGNATUREELEMENTDESC(DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETOUTPUTSIGNATUREELEMENTDESC in_pObject) {
        byte[] targetData = new byte[in_pObject.EncodeSize];
        System.IO.MemoryStream memStream = new System.IO.MemoryStream(targetData, 0, targetData.Length);
        System.IO.BinaryWriter outStream = new System.IO.BinaryWriter(memStream);
        unchecked {
            ulong ptrVal;
            ptrVal = in_pObject.ParentId;
            outStream.Write(ptrVal);
            ptrVal = in_pObject.ObjectId;
            outStream.Write(ptrVal);
        }
        outStream.Write(in_pObject.Return);
        outStream.Write(in_pObject.ShaderIndex);
        outStream.Write(in_pObject.Element);
        outStream.Write(in_pObject.bpDescPtr);
        if (in_pObject.bpDescPtr) {
            DX10PayloadLoader.EncodeD3D10_SIGNATURE_PARAMETER_DESC(outStream, in_pObject.pDesc);
        }
        return targetData;
    }
    /// <summary>
    /// Reads the parent-constant-buffer record, which carries only the two ids and Return.
    /// </summary>
    public static DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETPARENTCONSTANTBUFFER LoadID3D10EFFECTSHADERVARIABLE_GETPARENTCONSTANTBUFFER(byte[] in_Data) {
        System.IO.MemoryStream targetMemStream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
        System.IO.BinaryReader inStream = new System.IO.BinaryReader(targetMemStream);
        DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETPARENTCONSTANTBUFFER outVal = new DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETPARENTCONSTANTBUFFER();
        ulong ptrVal = 0;
        DX10PayloadLoader.Load(ref ptrVal, inStream);
        unchecked {
            outVal.ParentId = ((uint)(ptrVal));
        }
        ptrVal = 0;
        DX10PayloadLoader.Load(ref ptrVal, inStream);
        unchecked {
            outVal.ObjectId = ((uint)(ptrVal));
        }
        DX10PayloadLoader.Load(ref outVal.Return, inStream);
        return outVal;
    }
    /// <summary>
    /// Writes only the ids and Return; any EncodeSize beyond those bytes shows up as trailing
    /// zeros.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTSHADERVARIABLE_GETPARENTCONSTANTBUFFER(DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETPARENTCONSTANTBUFFER in_pObject) {
        byte[] targetData = new byte[in_pObject.EncodeSize];
        System.IO.MemoryStream memStream = new System.IO.MemoryStream(targetData, 0, targetData.Length);
        System.IO.BinaryWriter outStream = new System.IO.BinaryWriter(memStream);
        unchecked {
            ulong ptrVal;
            ptrVal = in_pObject.ParentId;
            outStream.Write(ptrVal);
            ptrVal = in_pObject.ObjectId;
            outStream.Write(ptrVal);
        }
        outStream.Write(in_pObject.Return);
        return targetData;
    }
    /// <summary>
    /// Reads the pixel-shader record: the header, ShaderIndex, then ppPS as a third 64-bit value
    /// narrowed to 32 bits.
    /// </summary>
    public static DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETPIXELSHADER LoadID3D10EFFECTSHADERVARIABLE_GETPIXELSHADER(byte[] in_Data) {
        System.IO.MemoryStream targetMemStream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
        System.IO.BinaryReader inStream = new System.IO.BinaryReader(targetMemStream);
        DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETPIXELSHADER outVal = new DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETPIXELSHADER();
        ulong ptrVal = 0;
        DX10PayloadLoader.Load(ref ptrVal, inStream);
        unchecked {
            outVal.ParentId = ((uint)(ptrVal));
        }
        ptrVal = 0;
        DX10PayloadLoader.Load(ref ptrVal, inStream);
        unchecked {
            outVal.ObjectId = ((uint)(ptrVal));
        }
        DX10PayloadLoader.Load(ref outVal.Return, inStream);
        DX10PayloadLoader.Load(ref outVal.ShaderIndex, inStream);
        ptrVal = 0;
        DX10PayloadLoader.Load(ref ptrVal, inStream);
        unchecked {
            outVal.ppPS = ((uint)(ptrVal));
        }
        return outVal;
    }
    /// <summary>
    /// Writes ppPS widened to 8 bytes after ShaderIndex, matching the loader's read order.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTSHADERVARIABLE_GETPIXELSHADER(DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETPIXELSHADER in_pObject) {
        byte[] targetData = new byte[in_pObject.EncodeSize];
        System.IO.MemoryStream memStream = new System.IO.MemoryStream(targetData, 0, targetData.Length);
        System.IO.BinaryWriter outStream = new System.IO.BinaryWriter(memStream);
        unchecked {
            ulong ptrVal;
            ptrVal = in_pObject.ParentId;
            outStream.Write(ptrVal);
            ptrVal = in_pObject.ObjectId;
            outStream.Write(ptrVal);
        }
        outStream.Write(in_pObject.Return);
        outStream.Write(in_pObject.ShaderIndex);
        unchecked {
            ulong ptrVal;
            ptrVal = in_pObject.ppPS;
            outStream.Write(ptrVal);
        }
        return targetData;
    }
    /// <summary>
    /// Reads the get-raw-value record: the header, Count, Offset, a presence flag, then (when the
    /// flag is set) a byte buffer. The buffer's length is Offset plus Count, not Count alone.
    /// </summary>
    public static DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETRAWVALUE LoadID3D10EFFECTSHADERVARIABLE_GETRAWVALUE(byte[] in_Data) {
        // fldSize stays 0 and pData is left unallocated when the flag is false.
        uint fldSize = 0;
        System.IO.MemoryStream targetMemStream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
        System.IO.BinaryReader inStream = new System.IO.BinaryReader(targetMemStream);
        DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETRAWVALUE outVal = new DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETRAWVALUE();
        ulong ptrVal = 0;
        DX10PayloadLoader.Load(ref ptrVal, inStream);
        unchecked {
            outVal.ParentId = ((uint)(ptrVal));
        }
        ptrVal = 0;
        DX10PayloadLoader.Load(ref ptrVal, inStream);
        unchecked {
            outVal.ObjectId = ((uint)(ptrVal));
        }
        DX10PayloadLoader.Load(ref outVal.Return, inStream);
        DX10PayloadLoader.Load(ref outVal.Count, inStream);
        DX10PayloadLoader.Load(ref outVal.Offset, inStream);
        outVal.bpDataPtr = inStream.ReadBoolean();
        if (outVal.bpDataPtr) {
            // Dividing by 1 leaves the sum unchanged, so the byte length is Offset + Count. With
            // Offset 16 and Count 8, 24 bytes are read.
            fldSize = ((outVal.Offset + outVal.Count) / 1);
            // The array is allocated at full size first, and LoadArray then fills it using the
            // same count.
            outVal.pData = new byte[((long)(fldSize))];
            DX10PayloadLoader.LoadArray(ref outVal.pData, fldSize, inStream);
        }
        return outVal;
    }
    /// <summary>
    /// Writes the get-raw-value record. EncodeArray receives Offset + Count as its count, the same
    /// figure the loader uses to size pData, so both sides agree on the buffer length.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTSHADERVARIABLE_GETRAWVALUE(DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETRAWVALUE in_pObject) {
        byte[] targetData = new byte[in_pObject.EncodeSize];
        uint fldSize = 0;
        System.IO.MemoryStream memStream = new System.IO.MemoryStream(targetData, 0, targetData.Length);
        System.IO.BinaryWriter outStream = new System.IO.BinaryWriter(memStream);
        unchecked {
            ulong ptrVal;
            ptrVal = in_pObject.ParentId;
            outStream.Write(ptrVal);
            ptrVal = in_pObject.ObjectId;
            outStream.Write(ptrVal);
        }
        outStream.Write(in_pObject.Return);
        outStream.Write(in_pObject.Count);
        outStream.Write(in_pObject.Offset);
        outStream.Write(in_pObject.bpDataPtr);
        if (in_pObject.bpDataPtr) {
            // The count is recomputed from the record's own Offset and Count rather than from
            // pData.Length. This means the length on the wire is fixed by those two fields.
            fldSize = ((in_pObject.Offset + in_pObject.Count) / 1);
            DX10PayloadLoader.EncodeArray(outStream, in_pObject.pData, fldSize);
        }
        return targetData;
    }
    /// <summary>
    /// Reads the shader-descriptor record: the header, ShaderIndex, a flag, then a
    /// D3D10_EFFECT_SHADER_DESC only when the flag is true.
    /// </summary>
    public static DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETSHADERDESC LoadID3D10EFFECTSHADERVARIABLE_GETSHADERDESC(byte[] in_Data) {
        System.IO.MemoryStream targetMemStream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
        System.IO.BinaryReader inStream = new System.IO.BinaryReader(targetMemStream);
        DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETSHADERDESC outVal = new DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETSHADERDESC();
        ulong ptrVal = 0;
        DX10PayloadLoader.Load(ref ptrVal, inStream);
        unchecked {
            outVal.ParentId = ((uint)(ptrVal));
        }
        ptrVal = 0;
        DX10PayloadLoader.Load(ref ptrVal, inStream);
        unchecked {
            outVal.ObjectId = ((uint)(ptrVal));
        }
        DX10PayloadLoader.Load(ref outVal.Return, inStream);
        DX10PayloadLoader.Load(ref outVal.ShaderIndex, inStream);
        outVal.bpDescPtr = inStream.ReadBoolean();
        if (outVal.bpDescPtr) {
            outVal.pDesc = DX10PayloadLoader.LoadD3D10_EFFECT_SHADER_DESC(inStream);
        }
        return outVal;
    }
    /// <summary>
    /// Writes ShaderIndex and the flag, then appends the shader descriptor only when bpDescPtr is
    /// set, in the same order as the loader.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTSHADERVARIABLE_GETSHADERDESC(DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETSHADERDESC in_pObject) {
        byte[] targetData = new byte[in_pObject.EncodeSize];
        System.IO.MemoryStream memStream = new System.IO.MemoryStream(targetData, 0, targetData.Length);
        System.IO.BinaryWriter outStream = new System.IO.BinaryWriter(memStream);
        unchecked {
            ulong ptrVal;
            ptrVal = in_pObject.ParentId;
            outStream.Write(ptrVal);
            ptrVal = in_pObject.ObjectId;
            outStream.Write(ptrVal);
        }
        outStream.Write(in_pObject.Return);
        outStream.Write(in_pObject.ShaderIndex);
        outStream.Write(in_pObject.bpDescPtr);
        if (in_pObject.bpDescPtr) {
            DX10PayloadLoader.EncodeD3D10_EFFECT_SHADER_DESC(outStream, in_pObject.pDesc);
        }
        return targetData;
    }
    /// <summary>
    /// Reads the get-type record, which holds only the two ids and Return.
    /// </summary>
    public static DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETTYPE LoadID3D10EFFECTSHADERVARIABLE_GETTYPE(byte[] in_Data) {
        System.IO.MemoryStream targetMemStream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
        System.IO.BinaryReader inStream = new System.IO.BinaryReader(targetMemStream);
        DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETTYPE outVal = new DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETTYPE();
        ulong ptrVal = 0;
        DX10PayloadLoader.Load(ref ptrVal, inStream);
        unchecked {
            outVal.ParentId = ((uint)(ptrVal));
        }
        ptrVal = 0;
        DX10PayloadLoader.Load(ref ptrVal, inStream);
        unchecked {
            outVal.ObjectId = ((uint)(ptrVal));
        }
        DX10PayloadLoader.Load(ref outVal.Return, inStream);
        return outVal;
    }
    /// <summary>
    /// Writes the ids and Return, the same three fields the get-type loader reads.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTSHADERVARIABLE_GETTYPE(DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETTYPE in_pObject) {
        byte[] targetData = new byte[in_pObject.EncodeSize];
        System.IO.MemoryStream memStream = new System.IO.MemoryStream(targetData, 0, targetData.Length);
        System.IO.BinaryWriter outStream = new System.IO.BinaryWriter(memStream);
        unchecked {
            ulong ptrVal;
            ptrVal = in_pObject.ParentId;
            outStream.Write(ptrVal);
            ptrVal = in_pObject.ObjectId;
            outStream.Write(ptrVal);
        }
        outStream.Write(in_pObject.Return);
        return targetData;
    }
    /// <summary>
    /// Reads the vertex-shader record: the header, ShaderIndex, then ppVS as a 64-bit value
    /// narrowed to 32 bits.
    /// </summary>
    public static DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETVERTEXSHADER LoadID3D10EFFECTSHADERVARIABLE_GETVERTEXSHADER(byte[] in_Data) {
        System.IO.MemoryStream targetMemStream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
        System.IO.BinaryReader inStream = new System.IO.BinaryReader(targetMemStream);
        DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETVERTEXSHADER outVal = new DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETVERTEXSHADER();
        ulong ptrVal = 0;
        DX10PayloadLoader.Load(ref ptrVal, inStream);
        unchecked {
            outVal.ParentId = ((uint)(ptrVal));
        }
        ptrVal = 0;
        DX10PayloadLoader.Load(ref ptrVal, inStream);
        unchecked {
            outVal.ObjectId = ((uint)(ptrVal));
        }
        DX10PayloadLoader.Load(ref outVal.Return, inStream);
        DX10PayloadLoader.Load(ref outVal.ShaderIndex, inStream);
        ptrVal = 0;
        DX10PayloadLoader.Load(ref ptrVal, inStream);
        unchecked {
            outVal.ppVS = ((uint)(ptrVal));
        }
        return outVal;
    }
    /// <summary>
    /// Writes ppVS widened to 8 bytes after ShaderIndex, matching the vertex-shader loader.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTSHADERVARIABLE_GETVERTEXSHADER(DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_GETVERTEXSHADER in_pObject) {
        byte[] targetData = new byte[in_pObject.EncodeSize];
        System.IO.MemoryStream memStream = new System.IO.MemoryStream(targetData, 0, targetData.Length);
        System.IO.BinaryWriter outStream = new System.IO.BinaryWriter(memStream);
        unchecked {
            ulong ptrVal;
            ptrVal = in_pObject.ParentId;
            outStream.Write(ptrVal);
            ptrVal = in_pObject.ObjectId;
            outStream.Write(ptrVal);
        }
        outStream.Write(in_pObject.Return);
        outStream.Write(in_pObject.ShaderIndex);
        unchecked {
            ulong ptrVal;
            ptrVal = in_pObject.ppVS;
            outStream.Write(ptrVal);
        }
        return targetData;
    }
    /// <summary>
    /// Reads the is-valid record, which holds only the ids and Return.
    /// </summary>
    public static DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_ISVALID LoadID3D10EFFECTSHADERVARIABLE_ISVALID(byte[] in_Data) {
        System.IO.MemoryStream targetMemStream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
        System.IO.BinaryReader inStream = new System.IO.BinaryReader(targetMemStream);
        DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_ISVALID outVal = new DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_ISVALID();
        ulong ptrVal = 0;
        DX10PayloadLoader.Load(ref ptrVal, inStream);
        unchecked {
            outVal.ParentId = ((uint)(ptrVal));
        }
        ptrVal = 0;
        DX10PayloadLoader.Load(ref ptrVal, inStream);
        unchecked {
            outVal.ObjectId = ((uint)(ptrVal));
        }
        DX10PayloadLoader.Load(ref outVal.Return, inStream);
        return outVal;
    }
    /// <summary>
    /// Writes the ids and Return for the is-valid record.
    /// </summary>
    public static byte[] EncodeID3D10EFFECTSHADERVARIABLE_ISVALID(DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_ISVALID in_pObject) {
        byte[] targetData = new byte[in_pObject.EncodeSize];
        System.IO.MemoryStream memStream = new System.IO.MemoryStream(targetData, 0, targetData.Length);
        System.IO.BinaryWriter outStream = new System.IO.BinaryWriter(memStream);
        unchecked {
            ulong ptrVal;
            ptrVal = in_pObject.ParentId;
            outStream.Write(ptrVal);
            ptrVal = in_pObject.ObjectId;
            outStream.Write(ptrVal);
        }
        outStream.Write(in_pObject.Return);
        return targetData;
    }
    /// <summary>
    /// Reads the set-raw-value record with the same layout and buffer sizing as the get-raw-value
    /// loader: when the flag is set, Offset + Count bytes follow it.
    /// </summary>
    public static DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_SETRAWVALUE LoadID3D10EFFECTSHADERVARIABLE_SETRAWVALUE(byte[] in_Data) {
        uint fldSize = 0;
        System.IO.MemoryStream targetMemStream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
        System.IO.BinaryReader inStream = new System.IO.BinaryReader(targetMemStream);
        DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_SETRAWVALUE outVal = new DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_SETRAWVALUE();
        ulong ptrVal = 0;
        DX10PayloadLoader.Load(ref ptrVal, inStream);
        unchecked {
            outVal.ParentId = ((uint)(ptrVal));
        }
        ptrVal = 0;
        DX10PayloadLoader.Load(ref ptrVal, inStream);
        unchecked {
            outVal.ObjectId = ((uint)(ptrVal));
        }
        DX10PayloadLoader.Load(ref outVal.Return, inStream);
        DX10PayloadLoader.Load(ref outVal.Count, inStream);
        DX10PayloadLoader.Load(ref outVal.Offset, inStream);
        outVal.bpDataPtr = inStream.ReadBoolean();
        if (outVal.bpDataPtr) {
            // For example, with Offset 0 and Count 12, exactly 12 bytes are read into pData.
            fldSize = ((outVal.Offset + outVal.Count) / 1);
            outVal.pData = new byte[((long)(fldSize))];
            DX10PayloadLoader.LoadArray(ref outVal.pData, fldSize, inStream);
        }
        return outVal;
    }
}
}
