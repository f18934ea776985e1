/*
 * Converts recorded Direct3D 10 device-call records between byte payloads and typed objects, with
 * one Load method and one Encode method for each call type. Each Load wraps the input array in a
 * stream and reads fields in a fixed order. Each Encode writes the same fields in the same order
 * into a buffer sized by the object's EncodeSize. Object ids and interface handles are 64-bit on
 * the wire but held as uint in memory. Optional data sits behind a one-byte presence flag, and
 * handle lists are 64-bit arrays whose length comes from a count field read earlier.
 */
namespace Database.Liaisons.DX10
{
    using System.IO;

    public partial class DX10PayloadLoader
    {
        /// <summary>
        /// Reads the stateblock, parent and object ids, then the four draw parameters, in exactly
        /// the order that EncodeID3D10DEVICE_DRAWINSTANCED writes them. Reordering either side
        /// shifts every later field.
        /// </summary>
        public static ID3D10DEVICE_DRAWINSTANCED LoadID3D10DEVICE_DRAWINSTANCED(byte[] in_Data)
        {
            // The stream reads the caller's array directly, with no copy. A null in_Data throws at
            // in_Data.Length before any stream exists.
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10DEVICE_DRAWINSTANCED result = new ID3D10DEVICE_DRAWINSTANCED();
            // Ids are read into a ulong first because the encoder writes each one as 8 bytes.
            // Reading straight into the uint field would consume only part of it and misalign
            // everything after.
            ulong stateblockValue = 0;
            Load(ref stateblockValue, reader);
            // The narrowing cast keeps only the low 32 bits in an unchecked context. For example,
            // a stored 0x1_0000_0005 becomes 5.
            result.StateblockId = (uint) stateblockValue;
            ulong parentValue = 0;
            Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0;
            Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            // These four are read straight into the result fields. The Load overload picked by
            // each field's type must consume the same byte count as the matching writer.Write call
            // in the encoder.
            Load(ref result.VertexCountPerInstance, reader);
            Load(ref result.InstanceCount, reader);
            Load(ref result.StartVertexLocation, reader);
            Load(ref result.StartInstanceLocation, reader);
            return result;
        }

        /// <summary>
        /// Produces the byte form that LoadID3D10DEVICE_DRAWINSTANCED reads back: three 8-byte ids
        /// followed by the four draw parameters.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_DRAWINSTANCED(ID3D10DEVICE_DRAWINSTANCED in_pObject)
        {
            // The MemoryStream over this array cannot grow, so writing more bytes than EncodeSize
            // throws NotSupportedException. Writing fewer leaves the rest of the buffer as zero
            // bytes.
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            // Widening to ulong selects the 8-byte Write overload, which the loader expects for
            // every id.
            ulong stateblockId = in_pObject.StateblockId;
            writer.Write(stateblockId);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.VertexCountPerInstance);
            writer.Write(in_pObject.InstanceCount);
            writer.Write(in_pObject.StartVertexLocation);
            writer.Write(in_pObject.StartInstanceLocation);
            // The stream is backed by buffer itself, so the written bytes are already in the array
            // returned here and no copy is needed.
            return buffer;
        }

        /// <summary>
        /// The FLUSH payload holds only the parent and object ids, 8 bytes each, 16 bytes in all.
        /// </summary>
        public static ID3D10DEVICE_FLUSH LoadID3D10DEVICE_FLUSH(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10DEVICE_FLUSH result = new ID3D10DEVICE_FLUSH();
            ulong parentValue = 0;
            Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0;
            Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            return result;
        }

        /// <summary>
        /// Writes exactly 16 bytes, so the object's EncodeSize must be at least 16 or the second
        /// write throws.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_FLUSH(ID3D10DEVICE_FLUSH in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            return buffer;
        }

        /// <summary>
        /// After the two ids comes a third 8-byte value, the shader resource view handle, read and
        /// narrowed the same way as the ids.
        /// </summary>
        public static ID3D10DEVICE_GENERATEMIPS LoadID3D10DEVICE_GENERATEMIPS(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10DEVICE_GENERATEMIPS result = new ID3D10DEVICE_GENERATEMIPS();
            ulong parentValue = 0;
            Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0;
            Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            ulong pShaderResourceViewValue = 0;
            Load(ref pShaderResourceViewValue, reader);
            // Same truncation rule as the ids: only the low 32 bits of the stored handle are kept.
            result.pShaderResourceView = (uint) pShaderResourceViewValue;
            return result;
        }

        /// <summary>
        /// The handle is widened back to 8 bytes so that the loader's 64-bit read lines up.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_GENERATEMIPS(ID3D10DEVICE_GENERATEMIPS in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            ulong pShaderResourceView = in_pObject.pShaderResourceView;
            writer.Write(pShaderResourceView);
            return buffer;
        }

        /// <summary>
        /// Layout is the two ids followed by Return. The Load overload is chosen from Return's
        /// declared type, so it must match the Write overload used at encode time.
        /// </summary>
        public static ID3D10DEVICE_GETCREATIONFLAGS LoadID3D10DEVICE_GETCREATIONFLAGS(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10DEVICE_GETCREATIONFLAGS result = new ID3D10DEVICE_GETCREATIONFLAGS();
            ulong parentValue = 0;
            Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0;
            Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            // Return is read last. Any trailing bytes in in_Data beyond it are ignored.
            Load(ref result.Return, reader);
            return result;
        }

        /// <summary>
        /// Mirror of the loader: ids first as 8 bytes each, then Return in its own type's width.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_GETCREATIONFLAGS(ID3D10DEVICE_GETCREATIONFLAGS in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.Return);
            return buffer;
        }

        /// <summary>
        /// Same layout as GETCREATIONFLAGS, with two 8-byte ids then Return, so both loaders read
        /// identically.
        /// </summary>
        public static ID3D10DEVICE_GETDEVICEREMOVEDREASON LoadID3D10DEVICE_GETDEVICEREMOVEDREASON(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10DEVICE_GETDEVICEREMOVEDREASON result = new ID3D10DEVICE_GETDEVICEREMOVEDREASON();
            ulong parentValue = 0;
            Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0;
            Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            Load(ref result.Return, reader);
            return result;
        }

        /// <summary>
        /// Field order must stay parentId, objectId, Return to match
        /// LoadID3D10DEVICE_GETDEVICEREMOVEDREASON.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_GETDEVICEREMOVEDREASON(ID3D10DEVICE_GETDEVICEREMOVEDREASON in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.Return);
            return buffer;
        }

        /// <summary>
        /// Same three-field layout as the other Return-only calls above.
        /// </summary>
        public static ID3D10DEVICE_GETEXCEPTIONMODE LoadID3D10DEVICE_GETEXCEPTIONMODE(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10DEVICE_GETEXCEPTIONMODE result = new ID3D10DEVICE_GETEXCEPTIONMODE();
            ulong parentValue = 0;
            Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0;
            Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            Load(ref result.Return, reader);
            return result;
        }

        /// <summary>
        /// Same three-field layout as the other Return-only encoders above; the order must match
        /// LoadID3D10DEVICE_GETEXCEPTIONMODE.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_GETEXCEPTIONMODE(ID3D10DEVICE_GETEXCEPTIONMODE in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.Return);
            return buffer;
        }

        /// <summary>
        /// Layout is the two ids, an 8-byte predicate handle, a one-byte presence flag, and then
        /// pPredicateValue only when the flag is set.
        /// </summary>
        public static ID3D10DEVICE_GETPREDICATION LoadID3D10DEVICE_GETPREDICATION(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10DEVICE_GETPREDICATION result = new ID3D10DEVICE_GETPREDICATION();
            ulong parentValue = 0;
            Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0;
            Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            ulong ppPredicateValue = 0;
            Load(ref ppPredicateValue, reader);
            result.ppPredicate = (uint) ppPredicateValue;
            // ReadBoolean consumes one byte and treats any nonzero value as true. It throws
            // EndOfStreamException if the data ends before this byte.
            result.bpPredicateValuePtr = reader.ReadBoolean();
            // When the flag is false, pPredicateValue is not read and keeps whatever value the new
            // object already holds.
            if (result.bpPredicateValuePtr)
            {
                Load(ref result.pPredicateValue, reader);
            }
            return result;
        }

        /// <summary>
        /// The output length depends on bpPredicateValuePtr. EncodeSize has to account for whether
        /// pPredicateValue is present.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_GETPREDICATION(ID3D10DEVICE_GETPREDICATION in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            ulong ppPredicate = in_pObject.ppPredicate;
            writer.Write(ppPredicate);
            // Write(bool) emits a single byte, 1 or 0, which the loader's ReadBoolean reads back.
            writer.Write(in_pObject.bpPredicateValuePtr);
            // pPredicateValue is written only when the flag is true, mirroring the conditional
            // read in the loader.
            if (in_pObject.bpPredicateValuePtr)
            {
                writer.Write(in_pObject.pPredicateValue);
            }
            return buffer;
        }

        /// <summary>
        /// Layout is the ids, Return, a GUID read by LoadGUID, then pDataSize and pData. Each
        /// helper must consume exactly what its encode-side counterpart writes.
        /// </summary>
        public static ID3D10DEVICE_GETPRIVATEDATA LoadID3D10DEVICE_GETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10DEVICE_GETPRIVATEDATA result = new ID3D10DEVICE_GETPRIVATEDATA();
            ulong parentValue = 0;
            Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0;
            Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            Load(ref result.Return, reader);
            // The GUID sits between Return and pDataSize. If LoadGUID reads a different byte count
            // than EncodeGUID writes, pDataSize and pData are misread.
            result.guid = LoadGUID(reader);
            Load(ref result.pDataSize, reader);
            Load(ref result.pData, reader);
            return result;
        }

        /// <summary>
        /// Writes fields in the loader's order: ids, Return, GUID, pDataSize, pData.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_GETPRIVATEDATA(ID3D10DEVICE_GETPRIVATEDATA in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.Return);
            // EncodeGUID writes into the same writer, so its bytes land at the current position
            // between Return and pDataSize.
            EncodeGUID(writer, in_pObject.guid);
            writer.Write(in_pObject.pDataSize);
            writer.Write(in_pObject.pData);
            return buffer;
        }

        /// <summary>
        /// Width and height are each optional, and each has its own presence flag directly in front
        /// of it.
        /// </summary>
        public static ID3D10DEVICE_GETTEXTFILTERSIZE LoadID3D10DEVICE_GETTEXTFILTERSIZE(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10DEVICE_GETTEXTFILTERSIZE result = new ID3D10DEVICE_GETTEXTFILTERSIZE();
            ulong parentValue = 0;
            Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0;
            Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            // Example: with width present and height absent, the bytes after the ids are a flag 1,
            // the width, then a flag 0, with nothing after that.
            result.bpWidthPtr = reader.ReadBoolean();
            if (result.bpWidthPtr)
            {
                Load(ref result.pWidth, reader);
            }
            // The position of this second flag depends on the first. It follows the width only
            // when bpWidthPtr was true; otherwise it comes directly after the first flag.
            result.bpHeightPtr = reader.ReadBoolean();
            if (result.bpHeightPtr)
            {
                Load(ref result.pHeight, reader);
            }
            return result;
        }

        /// <summary>
        /// Emits flag-value pairs in the same order the loader reads them. A value is skipped
        /// entirely when its flag is false.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_GETTEXTFILTERSIZE(ID3D10DEVICE_GETTEXTFILTERSIZE in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            // Each flag is one byte and sits immediately before the value it guards.
            writer.Write(in_pObject.bpWidthPtr);
            if (in_pObject.bpWidthPtr)
            {
                writer.Write(in_pObject.pWidth);
            }
            // The height flag is always written, even when width was absent, because the loader
            // always reads it.
            writer.Write(in_pObject.bpHeightPtr);
            if (in_pObject.bpHeightPtr)
            {
                writer.Write(in_pObject.pHeight);
            }
            return buffer;
        }

        /// <summary>
        /// Reads StartSlot and NumBuffers, then a presence flag. Only when the flag is set does it
        /// read NumBuffers handles of 8 bytes each and narrow them into ppConstantBuffers.
        /// </summary>
        public static ID3D10DEVICE_GSGETCONSTANTBUFFERS LoadID3D10DEVICE_GSGETCONSTANTBUFFERS(byte[] in_Data)
        {
            uint elementCount;
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10DEVICE_GSGETCONSTANTBUFFERS result = new ID3D10DEVICE_GSGETCONSTANTBUFFERS();
            ulong parentValue = 0;
            Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0;
            Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            Load(ref result.StartSlot, reader);
            Load(ref result.NumBuffers, reader);
            result.bppConstantBuffersPtr = reader.ReadBoolean();
            if (result.bppConstantBuffersPtr)
            {
                // The count is computed in uint arithmetic. NumBuffers 3 gives 24/8 = 3. In an
                // unchecked context the multiply wraps once NumBuffers is 2^29 or more; for
                // example, 536870913 gives 8/8 = 1.
                elementCount = (result.NumBuffers * 8) / 8;
                // The temporary array is sized from the count alone, before any of its data is
                // read.
                ulong[] anArray = new ulong[elementCount];
                // Reads elementCount consecutive 8-byte values. A count larger than the remaining data
                // ends the stream early.
                LoadArray(ref anArray, elementCount, reader);
                // ppConstantBuffers is assigned only in this branch. With the flag false, the
                // field is not set here.
                result.ppConstantBuffers = new uint[elementCount];
                // CopyArray64to32 carries each 64-bit handle into the uint array. This is where
                // handles are narrowed, like the single ids.
                CopyArray64to32(anArray, ref result.ppConstantBuffers, elementCount);
            }
            return result;
        }

        /// <summary>
        /// Writes StartSlot, NumBuffers and the flag, then, if the flag is set, the handles widened
        /// to 64-bit. This is the layout LoadID3D10DEVICE_GSGETCONSTANTBUFFERS expects.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_GSGETCONSTANTBUFFERS(ID3D10DEVICE_GSGETCONSTANTBUFFERS in_pObject)
        {
            uint elementCount;
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.StartSlot);
            writer.Write(in_pObject.NumBuffers);
            writer.Write(in_pObject.bppConstantBuffersPtr);
            if (in_pObject.bppConstantBuffersPtr)
            {
                // Uses the same formula as the loader, so the number of handles written equals the
                // number the loader will read for the same NumBuffers.
                elementCount = (in_pObject.NumBuffers * 8) / 8;
                ulong[] array = new ulong[elementCount];
                // Widens the uint handles into 8-byte slots. ppConstantBuffers must hold at least
                // elementCount entries when the flag is set.
                CopyArray32to64(in_pObject.ppConstantBuffers, ref array, elementCount);
                // EncodeArray writes elementCount values. Their byte total must fit within
                // EncodeSize together with the fixed fields before them.
                EncodeArray(writer, array, elementCount);
            }
            return buffer;
        }

        /// <summary>
        /// Same shape as the constant-buffer loader, but the count field is NumSamplers and the
        /// handles go into ppSamplers.
        /// </summary>
        public static ID3D10DEVICE_GSGETSAMPLERS LoadID3D10DEVICE_GSGETSAMPLERS(byte[] in_Data)
        {
            uint elementCount;
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10DEVICE_GSGETSAMPLERS result = new ID3D10DEVICE_GSGETSAMPLERS();
            ulong parentValue = 0;
            Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0;
            Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            Load(ref result.StartSlot, reader);
            Load(ref result.NumSamplers, reader);
            result.bppSamplersPtr = reader.ReadBoolean();
            if (result.bppSamplersPtr)
            {
                // Same count formula, same example: NumSamplers 4 gives 32/8 = 4 handles to read.
                elementCount = (result.NumSamplers * 8) / 8;
                ulong[] anArray = new ulong[elementCount];
                LoadArray(ref anArray, elementCount, reader);
                // ppSamplers is created only when the flag is set, with exactly elementCount
                // entries.
                result.ppSamplers = new uint[elementCount];
                CopyArray64to32(anArray, ref result.ppSamplers, elementCount);
            }
            return result;
        }

        /// <summary>
        /// Mirror of LoadID3D10DEVICE_GSGETSAMPLERS: fixed fields, then the flag, then the optional
        /// 64-bit handle list.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_GSGETSAMPLERS(ID3D10DEVICE_GSGETSAMPLERS in_pObject)
        {
            uint elementCount;
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.StartSlot);
            writer.Write(in_pObject.NumSamplers);
            writer.Write(in_pObject.bppSamplersPtr);
            if (in_pObject.bppSamplersPtr)
            {
                // Must match the loader's count. CopyArray32to64 reads elementCount entries from
                // ppSamplers, so the in-memory array needs at least NumSamplers elements when the
                // flag is set.
                elementCount = (in_pObject.NumSamplers * 8) / 8;
                ulong[] array = new ulong[elementCount];
                CopyArray32to64(in_pObject.ppSamplers, ref array, elementCount);
                EncodeArray(writer, array, elementCount);
            }
            return buffer;
        }

        /// <summary>
        /// The payload is the two ids plus one 8-byte geometry shader handle, each narrowed to
        /// uint.
        /// </summary>
        public static ID3D10DEVICE_GSGETSHADER LoadID3D10DEVICE_GSGETSHADER(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10DEVICE_GSGETSHADER result = new ID3D10DEVICE_GSGETSHADER();
            ulong parentValue = 0;
            Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0;
            Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            ulong ppGeometryShaderValue = 0;
            Load(ref ppGeometryShaderValue, reader);
            result.ppGeometryShader = (uint) ppGeometryShaderValue;
            return result;
        }

        /// <summary>
        /// Writes three 8-byte values in the order the GSGETSHADER loader reads them.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_GSGETSHADER(ID3D10DEVICE_GSGETSHADER in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            ulong ppGeometryShader = in_pObject.ppGeometryShader;
            writer.Write(ppGeometryShader);
            return buffer;
        }

        /// <summary>
        /// Same pattern as the other list loaders, with NumViews as the count and
        /// ppShaderResourceViews as the destination.
        /// </summary>
        public static ID3D10DEVICE_GSGETSHADERRESOURCES LoadID3D10DEVICE_GSGETSHADERRESOURCES(byte[] in_Data)
        {
            uint elementCount;
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10DEVICE_GSGETSHADERRESOURCES result = new ID3D10DEVICE_GSGETSHADERRESOURCES();
            ulong parentValue = 0;
            Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0;
            Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            Load(ref result.StartSlot, reader);
            Load(ref result.NumViews, reader);
            result.bppShaderResourceViewsPtr = reader.ReadBoolean();
            if (result.bppShaderResourceViewsPtr)
            {
                // NumViews 2 gives 16/8 = 2 handles. The same unchecked wrap applies once NumViews
                // reaches 2^29.
                elementCount = (result.NumViews * 8) / 8;
                ulong[] anArray = new ulong[elementCount];
                LoadArray(ref anArray, elementCount, reader);
                result.ppShaderResourceViews = new uint[elementCount];
                // Each stored 64-bit view handle is narrowed to 32 bits as it is copied.
                CopyArray64to32(anArray, ref result.ppShaderResourceViews, elementCount);
            }
            return result;
        }

        /// <summary>
        /// Mirror of LoadID3D10DEVICE_GSGETSHADERRESOURCES. The count, flag and handle order must
        /// match it.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_GSGETSHADERRESOURCES(ID3D10DEVICE_GSGETSHADERRESOURCES in_pObject)
        {
            uint elementCount;
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.StartSlot);
            writer.Write(in_pObject.NumViews);
            writer.Write(in_pObject.bppShaderResourceViewsPtr);
            if (in_pObject.bppShaderResourceViewsPtr)
            {
                // Must equal the loader's count for the same NumViews, or the loader reads past or
                // short of the written handles.
                elementCount = (in_pObject.NumViews * 8) / 8;
                ulong[] array = new ulong[elementCount];
                CopyArray32to64(in_pObject.ppShaderResourceViews, ref array, elementCount);
                EncodeArray(writer, array, elementCount);
            }
            return buffer;
        }

        /// <summary>
        /// Uses the same byte layout as the GSGETCONSTANTBUFFERS payload, so the set and get
        /// records for constant buffers parse identically.
        /// </summary>
        public static ID3D10DEVICE_GSSETCONSTANTBUFFERS LoadID3D10DEVICE_GSSETCONSTANTBUFFERS(byte[] in_Data)
        {
            uint elementCount;
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10DEVICE_GSSETCONSTANTBUFFERS result = new ID3D10DEVICE_GSSETCONSTANTBUFFERS();
            ulong parentValue = 0;
            Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0;
            Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            Load(ref result.StartSlot, reader);
            Load(ref result.NumBuffers, reader);
            result.bppConstantBuffersPtr = reader.ReadBoolean();
            if (result.bppConstantBuffersPtr)
            {
                // NumBuffers drives how many 8-byte handles follow the flag, using the same
                // formula as the loader.
                elementCount = (result.NumBuffers * 8) / 8;
                ulong[] anArray = new ulong[elementCount];
                LoadArray(ref anArray, elementCount, reader);
                result.ppConstantBuffers = new uint[elementCount];
                CopyArray64to32(anArray, ref result.ppConstantBuffers, elementCount);
            }
            return result;
        }

        /// <summary>
        /// Same output layout as EncodeID3D10DEVICE_GSGETCONSTANTBUFFERS, with the handle list
        /// present only when the flag is true.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_GSSETCONSTANTBUFFERS(ID3D10DEVICE_GSSETCONSTANTBUFFERS in_pObject)
        {
            uint elementCount;
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.StartSlot);
            writer.Write(in_pObject.NumBuffers);
            writer.Write(in_pObject.bppConstantBuffersPtr);
            if (in_pObject.bppConstantBuffersPtr)
            {
                // The count must agree with LoadID3D10DEVICE_GSSETCONSTANTBUFFERS for
                // round-tripping to hold.
                elementCount = (in_pObject.NumBuffers * 8) / 8;
                ulong[] array = new ulong[elementCount];
                CopyArray32to64(in_pObject.ppConstantBuffers, ref array, elementCount);
                EncodeArray(writer, array, elementCount);
            }
            return buffer;
        }

        /// <summary>
        /// Same layout as the GSGETSAMPLERS payload: StartSlot, NumSamplers, flag, then the
        /// optional 64-bit handle list.
        /// </summary>
        public static ID3D10DEVICE_GSSETSAMPLERS LoadID3D10DEVICE_GSSETSAMPLERS(byte[] in_Data)
        {
            uint elementCount;
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10DEVICE_GSSETSAMPLERS result = new ID3D10DEVICE_GSSETSAMPLERS();
            ulong parentValue = 0;
            Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0;
            Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            Load(ref result.StartSlot, reader);
            Load(ref result.NumSamplers, reader);
            result.bppSamplersPtr = reader.ReadBoolean();
            if (result.bppSamplersPtr)
            {
                // NumSamplers 0 gives an empty array. The flag can still be true, and then no
                // handle bytes follow it.
                elementCount = (result.NumSamplers * 8) / 8;
                ulong[] anArray = new ulong[elementCount];
                LoadArray(ref anArray, elementCount, reader);
                result.ppSamplers = new uint[elementCount];
                CopyArray64to32(anArray, ref result.ppSamplers, elementCount);
            }
            return result;
        }

        /// <summary>
        /// Mirror of LoadID3D10DEVICE_GSSETSAMPLERS. ppSamplers needs at least NumSamplers entries
        /// when the flag is set.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_GSSETSAMPLERS(ID3D10DEVICE_GSSETSAMPLERS in_pObject)
        {
            uint elementCount;
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.StartSlot);
            writer.Write(in_pObject.NumSamplers);
            writer.Write(in_pObject.bppSamplersPtr);
            if (in_pObject.bppSamplersPtr)
            {
                // Same count formula as the loader, keeping the written and read handle counts
                // equal.
                elementCount = (in_pObject.NumSamplers * 8) / 8;
                ulong[] array = new ulong[elementCount];
                CopyArray32to64(in_pObject.ppSamplers, ref array, elementCount);
                EncodeArray(writer, array, elementCount);
            }
            return buffer;
        }

        /// <summary>
        /// The payload is the two ids and one 8-byte shader handle, read in that order and narrowed
        /// to uint.
        /// </summary>
        public static ID3D10DEVICE_GSSETSHADER LoadID3D10DEVICE_GSSETSHADER(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10DEVICE_GSSETSHADER result = new ID3D10DEVICE_GSSETSHADER();
            ulong parentValue = 0;
            Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0;
            Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            ulong pShaderValue = 0;
            Load(ref pShaderValue, reader);
            result.pShader = (uint) pShaderValue;
            return result;
        }

        /// <summary>
        /// Writes the ids and pShader as three 8-byte values, matching
        /// LoadID3D10DEVICE_GSSETSHADER.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_GSSETSHADER(ID3D10DEVICE_GSSETSHADER in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            ulong pShader = in_pObject.pShader;
            writer.Write(pShader);
            return buffer;
        }

        /// <summary>
        /// Same layout as the GSGETSHADERRESOURCES payload: StartSlot, NumViews, flag, then
        /// NumViews handles of 8 bytes each.
        /// </summary>
        public static ID3D10DEVICE_GSSETSHADERRESOURCES LoadID3D10DEVICE_GSSETSHADERRESOURCES(byte[] in_Data)
        {
            uint elementCount;
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            ID3D10DEVICE_GSSETSHADERRESOURCES result = new ID3D10DEVICE_GSSETSHADERRESOURCES();
            ulong parentValue = 0;
            Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0;
            Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            Load(ref result.StartSlot, reader);
            Load(ref result.NumViews, reader);
            result.bppShaderResourceViewsPtr = reader.ReadBoolean();
            if (result.bppShaderResourceViewsPtr)
            {
                // The count comes from NumViews read two steps earlier, so that field must precede
                // the flag in the data.
                elementCount = (result.NumViews * 8) / 8;
                ulong[] anArray = new ulong[elementCount];
                LoadArray(ref anArray, elementCount, reader);
                result.ppShaderResourceViews = new uint[elementCount];
                CopyArray64to32(anArray, ref result.ppShaderResourceViews, elementCount);
            }
            return result;
        }

        /// <summary>
        /// Mirror of LoadID3D10DEVICE_GSSETSHADERRESOURCES. Its output length varies with the flag
        /// and with NumViews.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_GSSETSHADERRESOURCES(ID3D10DEVICE_GSSETSHADERRESOURCES in_pObject)
        {
            uint elementCount;
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.StartSlot);
            writer.Write(in_pObject.NumViews);
            writer.Write(in_pObject.bppShaderResourceViewsPtr);
            if (in_pObject.bppShaderResourceViewsPtr)
            {
                // Same formula as the loader. With the flag set, ppShaderResourceViews must hold
                // at least this many entries for CopyArray32to64.
                elementCount = (in_pObject.NumViews * 8) / 8;
                ulong[] array = new ulong[elementCount];
                CopyArray32to64(in_pObject.ppShaderResourceViews, ref array, elementCount);
                EncodeArray(writer, array, elementCount);
            }
            return buffer;
        }
    }
}
