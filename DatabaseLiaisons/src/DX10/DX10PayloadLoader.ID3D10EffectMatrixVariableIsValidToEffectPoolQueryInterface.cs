/*
 * Converts recorded effect-call records to and from flat byte buffers, with one Load/Encode pair
 * per record type for matrix-variable setters, effect-pass queries and effect-pool calls. Each
 * record starts with the same header: ParentId and ObjectId, each written as an 8-byte ulong, then
 * Return, then that record's own fields in a fixed order. Each Encode method fills a buffer whose
 * length comes from the record's EncodeSize, and each Load method must read fields in exactly the
 * order its Encode partner writes them, or every later field is misread. Optional pointer data
 * follows a one-byte flag and is present only when the flag is true. Where an array is involved,
 * both sides derive its element count from fields written earlier, so those fields must come
 * before the array.
 */
namespace Database.Liaisons.DX10
{
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Text;

    public partial class DX10PayloadLoader
    {
        /// <summary>
        /// Writes only the common header and Return. The MemoryStream wraps the fixed EncodeSize
        /// buffer and cannot grow, so EncodeSize must cover at least the 16 header bytes plus
        /// Return, or the write throws NotSupportedException. Any bytes past the last write stay
        /// zero in the returned array.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTMATRIXVARIABLE_ISVALID(ID3D10EFFECTMATRIXVARIABLE_ISVALID in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            // Widening to ulong makes the header slot 8 bytes whatever the field's own width is,
            // and BinaryWriter stores it little-endian; the Load methods read it back as a ulong
            // and then narrow it.
            ulong objArg0 = in_pObject.ParentId;
            writer.Write(objArg0);
            ulong objArg1 = in_pObject.ObjectId;
            writer.Write(objArg1);
            writer.Write(in_pObject.Return);
            return buffer;
        }

        /// <summary>
        /// Reads the header and Return, then a presence flag, and only when the flag is set
        /// allocates pData and fills it. When the flag is false, pData keeps whatever the new
        /// record holds and no further bytes are read.
        /// </summary>
        public static ID3D10EFFECTMATRIXVARIABLE_SETMATRIX LoadID3D10EFFECTMATRIXVARIABLE_SETMATRIX(byte[] in_Data)
        {
            uint arraySize = 0;
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10EFFECTMATRIXVARIABLE_SETMATRIX result = new ID3D10EFFECTMATRIXVARIABLE_SETMATRIX();
            ulong parentValue = 0L;
            Load(ref parentValue, reader);
            // The cast keeps only the low 32 bits of the 8-byte value, so a stored id of
            // 0x100000005 would load as 5, while any value below 2^32 round-trips unchanged.
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0L;
            Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            Load(ref result.Return, reader);
            // ReadBoolean consumes exactly one byte. If in_Data ends before this point,
            // BinaryReader throws EndOfStreamException, and no partial record is returned.
            result.bpDataPtr = reader.ReadBoolean();
            if (result.bpDataPtr)
            {
                // A single matrix is a fixed 16 floats (0x10), so no count field precedes the
                // data. The encoder uses the same constant, and the two must stay in step for the
                // buffer to be read back correctly.
                arraySize = 0x10;
                result.pData = new float[arraySize];
                LoadArray(ref result.pData, arraySize, reader);
            }
            return result;
        }

        /// <summary>
        /// Mirror of LoadID3D10EFFECTMATRIXVARIABLE_SETMATRIX: header, Return, flag, then 16 floats
        /// only when the flag is true. Adding or moving a field here needs the same change in the
        /// loader and in EncodeSize.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTMATRIXVARIABLE_SETMATRIX(ID3D10EFFECTMATRIXVARIABLE_SETMATRIX in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            uint arraySize = 0;
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong objArg0 = in_pObject.ParentId;
            writer.Write(objArg0);
            ulong objArg1 = in_pObject.ObjectId;
            writer.Write(objArg1);
            writer.Write(in_pObject.Return);
            // The flag is written even when it is false, as a single byte, so the reader can
            // always tell whether matrix data follows.
            writer.Write(in_pObject.bpDataPtr);
            if (in_pObject.bpDataPtr)
            {
                arraySize = 0x10;
                EncodeArray(writer, in_pObject.pData, arraySize);
            }
            return buffer;
        }

        /// <summary>
        /// Count and Offset are read before the flag because the array length depends on Count.
        /// Offset is stored on the record but plays no part in sizing the array.
        /// </summary>
        public static ID3D10EFFECTMATRIXVARIABLE_SETMATRIXARRAY LoadID3D10EFFECTMATRIXVARIABLE_SETMATRIXARRAY(byte[] in_Data)
        {
            uint arraySize = 0;
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10EFFECTMATRIXVARIABLE_SETMATRIXARRAY result = new ID3D10EFFECTMATRIXVARIABLE_SETMATRIXARRAY();
            ulong parentValue = 0L;
            Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0L;
            Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            Load(ref result.Return, reader);
            Load(ref result.Count, reader);
            Load(ref result.Offset, reader);
            result.bpDataPtr = reader.ReadBoolean();
            if (result.bpDataPtr)
            {
                // Sixteen floats per matrix times Count, with the *4 and /4 cancelling. For
                // example, Count = 3 gives 16*3*4/4 = 48 floats. Count = 0 allocates an empty
                // array and asks LoadArray for zero elements.
                arraySize = (((0x10 * result.Count) * 4) / 4);
                result.pData = new float[arraySize];
                LoadArray(ref result.pData, arraySize, reader);
            }
            return result;
        }

        /// <summary>
        /// Writes Count and Offset ahead of the data so the loader can compute the same element
        /// count before it reaches pData.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTMATRIXVARIABLE_SETMATRIXARRAY(ID3D10EFFECTMATRIXVARIABLE_SETMATRIXARRAY in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            uint arraySize = 0;
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong objArg0 = in_pObject.ParentId;
            writer.Write(objArg0);
            ulong objArg1 = in_pObject.ObjectId;
            writer.Write(objArg1);
            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.Count);
            writer.Write(in_pObject.Offset);
            writer.Write(in_pObject.bpDataPtr);
            if (in_pObject.bpDataPtr)
            {
                // Uses the loader's formula, so only 16*Count elements are handed to EncodeArray
                // whatever pData's own length is. Count = 2 sends 32 floats.
                arraySize = (((0x10 * in_pObject.Count) * 4) / 4);
                EncodeArray(writer, in_pObject.pData, arraySize);
            }
            return buffer;
        }

        /// <summary>
        /// Same byte layout as the plain SetMatrix loader (header, Return, flag, then 16 floats
        /// when flagged). Only the record type tells the transposed form apart.
        /// </summary>
        public static ID3D10EFFECTMATRIXVARIABLE_SETMATRIXTRANSPOSE LoadID3D10EFFECTMATRIXVARIABLE_SETMATRIXTRANSPOSE(byte[] in_Data)
        {
            uint arraySize = 0;
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10EFFECTMATRIXVARIABLE_SETMATRIXTRANSPOSE result = new ID3D10EFFECTMATRIXVARIABLE_SETMATRIXTRANSPOSE();
            ulong parentValue = 0L;
            Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0L;
            Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            Load(ref result.Return, reader);
            result.bpDataPtr = reader.ReadBoolean();
            if (result.bpDataPtr)
            {
                arraySize = 0x10;
                result.pData = new float[arraySize];
                LoadArray(ref result.pData, arraySize, reader);
            }
            return result;
        }

        /// <summary>
        /// Layout identical to EncodeID3D10EFFECTMATRIXVARIABLE_SETMATRIX, with the fixed 16-float
        /// payload written only when bpDataPtr is true.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTMATRIXVARIABLE_SETMATRIXTRANSPOSE(ID3D10EFFECTMATRIXVARIABLE_SETMATRIXTRANSPOSE in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            uint arraySize = 0;
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong objArg0 = in_pObject.ParentId;
            writer.Write(objArg0);
            ulong objArg1 = in_pObject.ObjectId;
            writer.Write(objArg1);
            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.bpDataPtr);
            if (in_pObject.bpDataPtr)
            {
                arraySize = 0x10;
                EncodeArray(writer, in_pObject.pData, arraySize);
            }
            return buffer;
        }

        /// <summary>
        /// Same layout and sizing as the SetMatrixArray loader: Count and Offset first, then the
        /// flag, then 16*Count floats when flagged.
        /// </summary>
        public static ID3D10EFFECTMATRIXVARIABLE_SETMATRIXTRANSPOSEARRAY LoadID3D10EFFECTMATRIXVARIABLE_SETMATRIXTRANSPOSEARRAY(byte[] in_Data)
        {
            uint arraySize = 0;
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10EFFECTMATRIXVARIABLE_SETMATRIXTRANSPOSEARRAY result = new ID3D10EFFECTMATRIXVARIABLE_SETMATRIXTRANSPOSEARRAY();
            ulong parentValue = 0L;
            Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0L;
            Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            Load(ref result.Return, reader);
            Load(ref result.Count, reader);
            Load(ref result.Offset, reader);
            result.bpDataPtr = reader.ReadBoolean();
            if (result.bpDataPtr)
            {
                // Same formula as the non-transposed array loader. Count = 1 reads a single
                // 16-float block.
                arraySize = (((0x10 * result.Count) * 4) / 4);
                result.pData = new float[arraySize];
                LoadArray(ref result.pData, arraySize, reader);
            }
            return result;
        }

        /// <summary>
        /// Must write Count before the data, in the same order as its loader, because the loader
        /// needs Count to size pData.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTMATRIXVARIABLE_SETMATRIXTRANSPOSEARRAY(ID3D10EFFECTMATRIXVARIABLE_SETMATRIXTRANSPOSEARRAY in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            uint arraySize = 0;
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong objArg0 = in_pObject.ParentId;
            writer.Write(objArg0);
            ulong objArg1 = in_pObject.ObjectId;
            writer.Write(objArg1);
            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.Count);
            writer.Write(in_pObject.Offset);
            writer.Write(in_pObject.bpDataPtr);
            if (in_pObject.bpDataPtr)
            {
                arraySize = (((0x10 * in_pObject.Count) * 4) / 4);
                EncodeArray(writer, in_pObject.pData, arraySize);
            }
            return buffer;
        }

        /// <summary>
        /// Carries raw bytes rather than floats. The byte array spans from the start of the data up
        /// to ByteOffset + ByteCount, so the offset region travels along with the counted bytes.
        /// </summary>
        public static ID3D10EFFECTMATRIXVARIABLE_SETRAWVALUE LoadID3D10EFFECTMATRIXVARIABLE_SETRAWVALUE(byte[] in_Data)
        {
            uint arraySize = 0;
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10EFFECTMATRIXVARIABLE_SETRAWVALUE result = new ID3D10EFFECTMATRIXVARIABLE_SETRAWVALUE();
            ulong parentValue = 0L;
            Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0L;
            Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            Load(ref result.Return, reader);
            Load(ref result.ByteCount, reader);
            Load(ref result.ByteOffset, reader);
            result.bpDataPtr = reader.ReadBoolean();
            if (result.bpDataPtr)
            {
                // Dividing by 1 (the size of a byte) leaves the sum unchanged. For example,
                // ByteOffset 4 and ByteCount 8 give a 12-byte array. Both fields are read just
                // above, so they are known before allocation.
                arraySize = (result.ByteOffset + result.ByteCount) / 1;
                result.pData = new byte[arraySize];
                LoadArray(ref result.pData, arraySize, reader);
            }
            return result;
        }

        /// <summary>
        /// Writes ByteCount and ByteOffset before the flag so the loader can size pData with the
        /// same sum before reading it.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTMATRIXVARIABLE_SETRAWVALUE(ID3D10EFFECTMATRIXVARIABLE_SETRAWVALUE in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            uint arraySize = 0;
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong objArg0 = in_pObject.ParentId;
            writer.Write(objArg0);
            ulong objArg1 = in_pObject.ObjectId;
            writer.Write(objArg1);
            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.ByteCount);
            writer.Write(in_pObject.ByteOffset);
            writer.Write(in_pObject.bpDataPtr);
            if (in_pObject.bpDataPtr)
            {
                // Matches the loader's length exactly. ByteOffset 0 with ByteCount 16 sends 16
                // bytes, and both zero sends none.
                arraySize = (in_pObject.ByteOffset + in_pObject.ByteCount) / 1;
                EncodeArray(writer, in_pObject.pData, arraySize);
            }
            return buffer;
        }

        /// <summary>
        /// No optional data: the header, Return and Flags are always present, so the record has a
        /// fixed length once the widths of Return and Flags are known.
        /// </summary>
        public static ID3D10EFFECTPASS_APPLY LoadID3D10EFFECTPASS_APPLY(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10EFFECTPASS_APPLY result = new ID3D10EFFECTPASS_APPLY();
            ulong parentValue = 0L;
            Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0L;
            Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            Load(ref result.Return, reader);
            Load(ref result.Flags, reader);
            return result;
        }

        /// <summary>
        /// Field order here (header, Return, Flags) is the order the Apply loader reads them in.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTPASS_APPLY(ID3D10EFFECTPASS_APPLY in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong objArg0 = in_pObject.ParentId;
            writer.Write(objArg0);
            ulong objArg1 = in_pObject.ObjectId;
            writer.Write(objArg1);
            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.Flags);
            return buffer;
        }

        /// <summary>
        /// The mask is a nested structure decoded by LoadD3D10_STATE_BLOCK_MASK from the same
        /// reader. Its bytes follow the flag directly, and it consumes however many bytes that
        /// helper reads.
        /// </summary>
        public static ID3D10EFFECTPASS_COMPUTESTATEBLOCKMASK LoadID3D10EFFECTPASS_COMPUTESTATEBLOCKMASK(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10EFFECTPASS_COMPUTESTATEBLOCKMASK result = new ID3D10EFFECTPASS_COMPUTESTATEBLOCKMASK();
            ulong parentValue = 0L;
            Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0L;
            Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            Load(ref result.Return, reader);
            result.bpStateBlockMaskPtr = reader.ReadBoolean();
            if (result.bpStateBlockMaskPtr)
            {
                result.pStateBlockMask = LoadD3D10_STATE_BLOCK_MASK(reader);
            }
            return result;
        }

        /// <summary>
        /// Delegates the mask body to EncodeD3D10_STATE_BLOCK_MASK on the same writer, so the
        /// nested bytes land right after the flag, where the loader expects them.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTPASS_COMPUTESTATEBLOCKMASK(ID3D10EFFECTPASS_COMPUTESTATEBLOCKMASK in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong objArg0 = in_pObject.ParentId;
            writer.Write(objArg0);
            ulong objArg1 = in_pObject.ObjectId;
            writer.Write(objArg1);
            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.bpStateBlockMaskPtr);
            if (in_pObject.bpStateBlockMaskPtr)
            {
                EncodeD3D10_STATE_BLOCK_MASK(writer, in_pObject.pStateBlockMask);
            }
            return buffer;
        }

        /// <summary>
        /// Fixed-length record: the header, Return and the annotation Index, with no flags or
        /// arrays.
        /// </summary>
        public static ID3D10EFFECTPASS_GETANNOTATIONBYINDEX LoadID3D10EFFECTPASS_GETANNOTATIONBYINDEX(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10EFFECTPASS_GETANNOTATIONBYINDEX result = new ID3D10EFFECTPASS_GETANNOTATIONBYINDEX();
            ulong parentValue = 0L;
            Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0L;
            Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            Load(ref result.Return, reader);
            Load(ref result.Index, reader);
            return result;
        }

        /// <summary>
        /// Writes Index last, matching its position in the loader.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTPASS_GETANNOTATIONBYINDEX(ID3D10EFFECTPASS_GETANNOTATIONBYINDEX in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong objArg0 = in_pObject.ParentId;
            writer.Write(objArg0);
            ulong objArg1 = in_pObject.ObjectId;
            writer.Write(objArg1);
            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.Index);
            return buffer;
        }

        /// <summary>
        /// Name is read by a Load overload that takes an extra false argument. The encoder writes
        /// an int length that includes the terminating zero, then the ASCII bytes and that zero, so
        /// this read has to consume both parts.
        /// </summary>
        public static ID3D10EFFECTPASS_GETANNOTATIONBYNAME LoadID3D10EFFECTPASS_GETANNOTATIONBYNAME(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10EFFECTPASS_GETANNOTATIONBYNAME result = new ID3D10EFFECTPASS_GETANNOTATIONBYNAME();
            ulong parentValue = 0L;
            Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0L;
            Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            Load(ref result.Return, reader);
            Load(ref result.Name, reader, false);
            return result;
        }

        public static byte[] EncodeID3D10EFFECTPASS_GETANNOTATIONBYNAME(ID3D10EFFECTPASS_GETANNOTATIONBYNAME in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong objArg0 = in_pObject.ParentId;
            writer.Write(objArg0);
            ulong objArg1 = in_pObject.ObjectId;
            writer.Write(objArg1);
            writer.Write(in_pObject.Return);
            // The length prefix counts the trailing zero byte: Name "abc" writes 4, then the bytes
            // 'a', 'b', 'c', 0. Encoding.ASCII maps each character to exactly one byte, turning
            // non-ASCII characters into '?', so the count and the bytes written next always agree.
            // A null Name makes GetByteCount throw after the header is already in the buffer.
            writer.Write((int) (Encoding.ASCII.GetByteCount(in_pObject.Name) + 1));
            // Appending the terminator before encoding puts it in the same GetBytes call, so the
            // bytes written match the length just written.
            writer.Write(Encoding.ASCII.GetBytes(in_pObject.Name + "\0"));
            return buffer;
        }

        /// <summary>
        /// The pass description is decoded by LoadD3D10_PASS_DESC only when bpDescPtr is true.
        /// Otherwise nothing after the flag is read, and pDesc keeps the new record's value.
        /// </summary>
        public static ID3D10EFFECTPASS_GETDESC LoadID3D10EFFECTPASS_GETDESC(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10EFFECTPASS_GETDESC result = new ID3D10EFFECTPASS_GETDESC();
            ulong parentValue = 0L;
            Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0L;
            Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            Load(ref result.Return, reader);
            result.bpDescPtr = reader.ReadBoolean();
            if (result.bpDescPtr)
            {
                result.pDesc = LoadD3D10_PASS_DESC(reader);
            }
            return result;
        }

        /// <summary>
        /// Hands the description to EncodeD3D10_PASS_DESC on the same writer only when flagged, so
        /// EncodeSize must include the nested bytes in that case.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTPASS_GETDESC(ID3D10EFFECTPASS_GETDESC in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong objArg0 = in_pObject.ParentId;
            writer.Write(objArg0);
            ulong objArg1 = in_pObject.ObjectId;
            writer.Write(objArg1);
            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.bpDescPtr);
            if (in_pObject.bpDescPtr)
            {
                EncodeD3D10_PASS_DESC(writer, in_pObject.pDesc);
            }
            return buffer;
        }

        /// <summary>
        /// Geometry, pixel and vertex shader description records all share
        /// LoadD3D10_PASS_SHADER_DESC, so their byte layouts are the same and only the record type
        /// distinguishes them.
        /// </summary>
        public static ID3D10EFFECTPASS_GETGEOMETRYSHADERDESC LoadID3D10EFFECTPASS_GETGEOMETRYSHADERDESC(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10EFFECTPASS_GETGEOMETRYSHADERDESC result = new ID3D10EFFECTPASS_GETGEOMETRYSHADERDESC();
            ulong parentValue = 0L;
            Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0L;
            Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            Load(ref result.Return, reader);
            result.bpDescPtr = reader.ReadBoolean();
            if (result.bpDescPtr)
            {
                result.pDesc = LoadD3D10_PASS_SHADER_DESC(reader);
            }
            return result;
        }

        /// <summary>
        /// Same layout as the pixel and vertex shader description encoders: header, Return, flag,
        /// then the nested description when flagged.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTPASS_GETGEOMETRYSHADERDESC(ID3D10EFFECTPASS_GETGEOMETRYSHADERDESC in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong objArg0 = in_pObject.ParentId;
            writer.Write(objArg0);
            ulong objArg1 = in_pObject.ObjectId;
            writer.Write(objArg1);
            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.bpDescPtr);
            if (in_pObject.bpDescPtr)
            {
                EncodeD3D10_PASS_SHADER_DESC(writer, in_pObject.pDesc);
            }
            return buffer;
        }

        /// <summary>
        /// Identical in byte layout to the geometry shader description loader. The nested
        /// description is read only when bpDescPtr is true.
        /// </summary>
        public static ID3D10EFFECTPASS_GETPIXELSHADERDESC LoadID3D10EFFECTPASS_GETPIXELSHADERDESC(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10EFFECTPASS_GETPIXELSHADERDESC result = new ID3D10EFFECTPASS_GETPIXELSHADERDESC();
            ulong parentValue = 0L;
            Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0L;
            Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            Load(ref result.Return, reader);
            result.bpDescPtr = reader.ReadBoolean();
            if (result.bpDescPtr)
            {
                result.pDesc = LoadD3D10_PASS_SHADER_DESC(reader);
            }
            return result;
        }

        /// <summary>
        /// The nested shader description follows the flag directly, via
        /// EncodeD3D10_PASS_SHADER_DESC.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTPASS_GETPIXELSHADERDESC(ID3D10EFFECTPASS_GETPIXELSHADERDESC in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong objArg0 = in_pObject.ParentId;
            writer.Write(objArg0);
            ulong objArg1 = in_pObject.ObjectId;
            writer.Write(objArg1);
            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.bpDescPtr);
            if (in_pObject.bpDescPtr)
            {
                EncodeD3D10_PASS_SHADER_DESC(writer, in_pObject.pDesc);
            }
            return buffer;
        }

        /// <summary>
        /// Same decoding path as the other pass shader description loaders, ending after the
        /// optional nested description.
        /// </summary>
        public static ID3D10EFFECTPASS_GETVERTEXSHADERDESC LoadID3D10EFFECTPASS_GETVERTEXSHADERDESC(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10EFFECTPASS_GETVERTEXSHADERDESC result = new ID3D10EFFECTPASS_GETVERTEXSHADERDESC();
            ulong parentValue = 0L;
            Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0L;
            Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            Load(ref result.Return, reader);
            result.bpDescPtr = reader.ReadBoolean();
            if (result.bpDescPtr)
            {
                result.pDesc = LoadD3D10_PASS_SHADER_DESC(reader);
            }
            return result;
        }

        /// <summary>
        /// Writes the optional vertex shader description through the shared shader-description
        /// encoder.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTPASS_GETVERTEXSHADERDESC(ID3D10EFFECTPASS_GETVERTEXSHADERDESC in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong objArg0 = in_pObject.ParentId;
            writer.Write(objArg0);
            ulong objArg1 = in_pObject.ObjectId;
            writer.Write(objArg1);
            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.bpDescPtr);
            if (in_pObject.bpDescPtr)
            {
                EncodeD3D10_PASS_SHADER_DESC(writer, in_pObject.pDesc);
            }
            return buffer;
        }

        /// <summary>
        /// Carries only the header and Return, with no argument fields.
        /// </summary>
        public static ID3D10EFFECTPASS_ISVALID LoadID3D10EFFECTPASS_ISVALID(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10EFFECTPASS_ISVALID result = new ID3D10EFFECTPASS_ISVALID();
            ulong parentValue = 0L;
            Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0L;
            Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            Load(ref result.Return, reader);
            return result;
        }

        /// <summary>
        /// The smallest layout in this class: two 8-byte ids followed by Return.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTPASS_ISVALID(ID3D10EFFECTPASS_ISVALID in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong objArg0 = in_pObject.ParentId;
            writer.Write(objArg0);
            ulong objArg1 = in_pObject.ObjectId;
            writer.Write(objArg1);
            writer.Write(in_pObject.Return);
            return buffer;
        }

        /// <summary>
        /// Like the IsValid records, only the header and Return travel, with no argument fields.
        /// </summary>
        public static ID3D10EFFECTPOOL_ADDREF LoadID3D10EFFECTPOOL_ADDREF(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10EFFECTPOOL_ADDREF result = new ID3D10EFFECTPOOL_ADDREF();
            ulong parentValue = 0L;
            Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0L;
            Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            Load(ref result.Return, reader);
            return result;
        }

        /// <summary>
        /// Same bytes as the IsValid encoder, so only the record type distinguishes the call.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTPOOL_ADDREF(ID3D10EFFECTPOOL_ADDREF in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong objArg0 = in_pObject.ParentId;
            writer.Write(objArg0);
            ulong objArg1 = in_pObject.ObjectId;
            writer.Write(objArg1);
            writer.Write(in_pObject.Return);
            return buffer;
        }

        /// <summary>
        /// Header and Return only. No separate object reference is read beyond the two ids.
        /// </summary>
        public static ID3D10EFFECTPOOL_ASEFFECT LoadID3D10EFFECTPOOL_ASEFFECT(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10EFFECTPOOL_ASEFFECT result = new ID3D10EFFECTPOOL_ASEFFECT();
            ulong parentValue = 0L;
            Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0L;
            Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            Load(ref result.Return, reader);
            return result;
        }

        /// <summary>
        /// Writes just the header and Return, matching the AsEffect loader.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTPOOL_ASEFFECT(ID3D10EFFECTPOOL_ASEFFECT in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong objArg0 = in_pObject.ParentId;
            writer.Write(objArg0);
            ulong objArg1 = in_pObject.ObjectId;
            writer.Write(objArg1);
            writer.Write(in_pObject.Return);
            return buffer;
        }

        /// <summary>
        /// iid is always read through LoadGUID, before the ppv flag. ppv itself is read only when
        /// bppvPtr is true, so the flag must come after the GUID.
        /// </summary>
        public static ID3D10EFFECTPOOL_QUERYINTERFACE LoadID3D10EFFECTPOOL_QUERYINTERFACE(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10EFFECTPOOL_QUERYINTERFACE result = new ID3D10EFFECTPOOL_QUERYINTERFACE();
            ulong parentValue = 0L;
            Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0L;
            Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            Load(ref result.Return, reader);
            result.iid = LoadGUID(reader);
            result.bppvPtr = reader.ReadBoolean();
            if (result.bppvPtr)
            {
                Load(ref result.ppv, reader);
            }
            return result;
        }

        /// <summary>
        /// Writes the GUID unconditionally through EncodeGUID, then the flag, then ppv only when
        /// the flag is set. This mirrors the loader's read order.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTPOOL_QUERYINTERFACE(ID3D10EFFECTPOOL_QUERYINTERFACE in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong objArg0 = in_pObject.ParentId;
            writer.Write(objArg0);
            ulong objArg1 = in_pObject.ObjectId;
            writer.Write(objArg1);
            writer.Write(in_pObject.Return);
            EncodeGUID(writer, in_pObject.iid);
            writer.Write(in_pObject.bppvPtr);
            if (in_pObject.bppvPtr)
            {
                // Uses whichever BinaryWriter.Write overload matches ppv's declared type, so its
                // width on the wire follows that type and must agree with the Load overload used
                // to read it back.
                writer.Write(in_pObject.ppv);
            }
            return buffer;
        }
    }
}
