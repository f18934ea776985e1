/*
 * Converts recorded device-context call records between in-memory objects and a flat little-endian
 * byte layout, with one Load and one Encode method per record type. Each Load wraps the input
 * array in a MemoryStream and BinaryReader, reads fields in a fixed order and returns a new
 * object. The matching Encode writes the same fields in the same order into a buffer sized by the
 * object's EncodeSize. ParentId, ObjectId and similar identifier fields and arrays take 64 bits
 * each in the data but 32 bits in memory, so loading narrows them and encoding widens them back.
 * Optional fields follow a one-byte flag, and each array's length comes from a count field handled
 * earlier in the same record, so changing the field order on one side breaks the other.
 */
using System;
using System.IO;

namespace Database.Liaisons.DX11
{
    public partial class DX11PayloadLoader
    {
        /// <summary>
        /// Reads a GETPRIVATEDATA record in this order: two 64-bit identifiers, Return, guid, then
        /// a flag byte, then pDataSize only when the flag is set, then pData. Return, pDataSize and
        /// pData are read through the Load overload chosen for each field's declared type, so their
        /// byte widths must match what the Encode method writes for the same types.
        /// </summary>
        public static ID3D11DEVICECONTEXT_GETPRIVATEDATA LoadID3D11DEVICECONTEXT_GETPRIVATEDATA(Byte[] in_Data)
        {
            // The stream only reads from the caller's array. Bytes after the last field are
            // ignored. If the data runs out during a direct reader call such as ReadBoolean,
            // EndOfStreamException is thrown.
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);
            ID3D11DEVICECONTEXT_GETPRIVATEDATA obj = new ID3D11DEVICECONTEXT_GETPRIVATEDATA();

            // Each identifier is read as 64 bits and then cast to UInt32, which keeps only the low
            // 32 bits; for example, a stored 0x100000005 loads as 5.
            UInt64 uiTemp__01 = 0;
            Load(ref uiTemp__01, reader);
            obj.ParentId = (UInt32)uiTemp__01;
            UInt64 uiTemp__02 = 0;
            Load(ref uiTemp__02, reader);
            obj.ObjectId = (UInt32)uiTemp__02;
            Load(ref obj.Return, reader);
            obj.guid = LoadGUID(reader);
            // The flag takes one byte, where zero means false and any other value means true. When
            // it is false, pDataSize is absent from the data and keeps its default value, and the
            // next bytes belong to pData.
            obj.bpDataSizePtr = reader.ReadBoolean();
            if (obj.bpDataSizePtr)
            {
                Load(ref obj.pDataSize, reader);
            }
            // pData is always read and comes after the optional size, so its offset moves by the
            // width of pDataSize depending on the flag.
            Load(ref obj.pData, reader);

            return (obj);
        }

        /// <summary>
        /// Writes fields in exactly the order LoadID3D11DEVICECONTEXT_GETPRIVATEDATA reads them.
        /// The buffer length comes from EncodeSize, not from the bytes actually written, so
        /// EncodeSize must cover every field, including pDataSize when its flag is set.
        /// </summary>
        public static Byte[] EncodeID3D11DEVICECONTEXT_GETPRIVATEDATA(ID3D11DEVICECONTEXT_GETPRIVATEDATA in_pObject)
        {
            // A MemoryStream over a fixed array cannot grow, so a write past its end throws
            // NotSupportedException. Any bytes left unwritten at the end of the buffer stay zero
            // in the returned array.
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            // Widening to UInt64 before writing makes BinaryWriter emit eight bytes, matching the
            // 64-bit read in the loader. Writing the UInt32 directly would emit only four bytes
            // and shift every later field.
            UInt64 uiTemp__01 = in_pObject.ParentId;
            writer.Write(uiTemp__01);
            UInt64 uiTemp__02 = in_pObject.ObjectId;
            writer.Write(uiTemp__02);
            writer.Write(in_pObject.Return);
            EncodeGUID(writer, in_pObject.guid);
            // The flag is written even when pDataSize is left out, because the loader needs it to
            // decide whether to read pDataSize.
            writer.Write(in_pObject.bpDataSizePtr);
            if (in_pObject.bpDataSizePtr)
            {
                writer.Write(in_pObject.pDataSize);
            }
            writer.Write(in_pObject.pData);
            return (buffer);
        }

        /// <summary>
        /// Reads a GETRESOURCEMINLOD record: the two identifiers, Return, then pResource. Like the
        /// identifiers, pResource is stored as 64 bits and cut to its low 32 bits.
        /// </summary>
        public static ID3D11DEVICECONTEXT_GETRESOURCEMINLOD LoadID3D11DEVICECONTEXT_GETRESOURCEMINLOD(Byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);
            ID3D11DEVICECONTEXT_GETRESOURCEMINLOD obj = new ID3D11DEVICECONTEXT_GETRESOURCEMINLOD();

            UInt64 uiTemp__01 = 0;
            Load(ref uiTemp__01, reader);
            obj.ParentId = (UInt32)uiTemp__01;
            UInt64 uiTemp__02 = 0;
            Load(ref uiTemp__02, reader);
            obj.ObjectId = (UInt32)uiTemp__02;
            // Return comes between the identifiers and pResource, so the Encode method must write
            // Return with the same width for pResource to be found at the right offset.
            Load(ref obj.Return, reader);
            UInt64 uiTemp__03 = 0;
            Load(ref uiTemp__03, reader);
            obj.pResource = (UInt32)uiTemp__03;

            return (obj);
        }

        /// <summary>
        /// Mirrors the loader above. There are no flags or arrays, so the output is always three
        /// 64-bit values plus whatever Return's type writes.
        /// </summary>
        public static Byte[] EncodeID3D11DEVICECONTEXT_GETRESOURCEMINLOD(ID3D11DEVICECONTEXT_GETRESOURCEMINLOD in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            UInt64 uiTemp__01 = in_pObject.ParentId;
            writer.Write(uiTemp__01);
            UInt64 uiTemp__02 = in_pObject.ObjectId;
            writer.Write(uiTemp__02);
            writer.Write(in_pObject.Return);
            // pResource is widened back to 64 bits for the same reason as the identifiers.
            UInt64 uiTemp__03 = in_pObject.pResource;
            writer.Write(uiTemp__03);
            return (buffer);
        }

        /// <summary>
        /// Reads a GETTYPE record made of the two 64-bit identifiers followed by a four-byte enum
        /// value.
        /// </summary>
        public static ID3D11DEVICECONTEXT_GETTYPE LoadID3D11DEVICECONTEXT_GETTYPE(Byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);
            ID3D11DEVICECONTEXT_GETTYPE obj = new ID3D11DEVICECONTEXT_GETTYPE();

            UInt64 uiTemp__01 = 0;
            Load(ref uiTemp__01, reader);
            obj.ParentId = (UInt32)uiTemp__01;
            UInt64 uiTemp__02 = 0;
            Load(ref uiTemp__02, reader);
            obj.ObjectId = (UInt32)uiTemp__02;
            // The enum is stored as a raw 32-bit number. The cast accepts any value, so a stored
            // number that matches no named member of D3D11_DEVICE_CONTEXT_TYPE still loads without
            // an error.
            obj.Return = (D3D11_DEVICE_CONTEXT_TYPE)reader.ReadUInt32();

            return (obj);
        }

        /// <summary>
        /// Mirrors the loader. The fields take 8 + 8 + 4 = 20 bytes, and any part of the EncodeSize
        /// buffer beyond that stays zero.
        /// </summary>
        public static Byte[] EncodeID3D11DEVICECONTEXT_GETTYPE(ID3D11DEVICECONTEXT_GETTYPE in_pObject)
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            UInt64 uiTemp__01 = in_pObject.ParentId;
            writer.Write(uiTemp__01);
            UInt64 uiTemp__02 = in_pObject.ObjectId;
            writer.Write(uiTemp__02);
            // Casting to UInt32 selects the four-byte Write overload, so the loader's ReadUInt32
            // reads back exactly what was written here.
            writer.Write((UInt32)in_pObject.Return);
            return (buffer);
        }

        /// <summary>
        /// Reads a GSGETCONSTANTBUFFERS record: the identifiers, StartSlot, NumBuffers, then a flag
        /// and, when the flag is set, NumBuffers entries. Each entry is stored as 64 bits and
        /// narrowed into a UInt32 array. When the flag is clear, no entries are read and
        /// ppConstantBuffers is not assigned here.
        /// </summary>
        public static ID3D11DEVICECONTEXT_GSGETCONSTANTBUFFERS LoadID3D11DEVICECONTEXT_GSGETCONSTANTBUFFERS(Byte[] in_Data)
        {
            UInt32 uiNumToDecode = 0;
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);
            ID3D11DEVICECONTEXT_GSGETCONSTANTBUFFERS obj = new ID3D11DEVICECONTEXT_GSGETCONSTANTBUFFERS();

            UInt64 uiTemp__01 = 0;
            Load(ref uiTemp__01, reader);
            obj.ParentId = (UInt32)uiTemp__01;
            UInt64 uiTemp__02 = 0;
            Load(ref uiTemp__02, reader);
            obj.ObjectId = (UInt32)uiTemp__02;
            Load(ref obj.StartSlot, reader);
            Load(ref obj.NumBuffers, reader);
            obj.bppConstantBuffersPtr = reader.ReadBoolean();
            if (obj.bppConstantBuffersPtr)
            {
                // The element count comes from NumBuffers, read just above, so StartSlot and
                // NumBuffers must come before the flag. Multiplying by 8 and dividing by 8 gives
                // back NumBuffers for ordinary counts; for example, 3 buffers gives 24 / 8 = 3
                // elements, which occupy 24 bytes.
                uiNumToDecode = (obj.NumBuffers*8)/8;
                UInt64[] ppConstantBuffers__temp__03 = new UInt64[uiNumToDecode];
                // LoadArray fills the 64-bit temporary array first. CopyArray64to32 then narrows
                // each entry into the UInt32 array, which is allocated with the same length.
                LoadArray(ref ppConstantBuffers__temp__03, uiNumToDecode, reader);
                obj.ppConstantBuffers = new UInt32[uiNumToDecode];
                CopyArray64to32(ppConstantBuffers__temp__03, ref obj.ppConstantBuffers, uiNumToDecode);
            }

            return (obj);
        }

        /// <summary>
        /// Encodes the record in the loader's order. The array is written only when its flag is
        /// set, and its length is taken from NumBuffers rather than from ppConstantBuffers, so the
        /// two must agree for the output to load back the same.
        /// </summary>
        public static Byte[] EncodeID3D11DEVICECONTEXT_GSGETCONSTANTBUFFERS(ID3D11DEVICECONTEXT_GSGETCONSTANTBUFFERS in_pObject)
        {
            UInt32 count = 0;
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            UInt64 uiTemp__01 = in_pObject.ParentId;
            writer.Write(uiTemp__01);
            UInt64 uiTemp__02 = in_pObject.ObjectId;
            writer.Write(uiTemp__02);
            writer.Write(in_pObject.StartSlot);
            writer.Write(in_pObject.NumBuffers);
            writer.Write(in_pObject.bppConstantBuffersPtr);
            if (in_pObject.bppConstantBuffersPtr)
            {
                count = (in_pObject.NumBuffers*8)/8;
                UInt64[] ppConstantBuffers__temp__03 = new UInt64[count];
                // Each UInt32 entry is widened into a 64-bit temporary so that EncodeArray writes
                // eight bytes per element, which is the layout LoadArray expects.
                CopyArray32to64(in_pObject.ppConstantBuffers, ref ppConstantBuffers__temp__03, count);
                EncodeArray(writer, ppConstantBuffers__temp__03, count);
            }
            return (buffer);
        }

        /// <summary>
        /// Reads a GSGETSAMPLERS record, which uses the same layout as the constant-buffer records
        /// with NumSamplers as the count for ppSamplers. For example, NumSamplers = 2 with the flag
        /// set reads two 64-bit entries, 16 bytes, after the flag byte.
        /// </summary>
        public static ID3D11DEVICECONTEXT_GSGETSAMPLERS LoadID3D11DEVICECONTEXT_GSGETSAMPLERS(Byte[] in_Data)
        {
            UInt32 uiNumToDecode = 0;
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);
            ID3D11DEVICECONTEXT_GSGETSAMPLERS obj = new ID3D11DEVICECONTEXT_GSGETSAMPLERS();

            UInt64 uiTemp__01 = 0;
            Load(ref uiTemp__01, reader);
            obj.ParentId = (UInt32)uiTemp__01;
            UInt64 uiTemp__02 = 0;
            Load(ref uiTemp__02, reader);
            obj.ObjectId = (UInt32)uiTemp__02;
            Load(ref obj.StartSlot, reader);
            Load(ref obj.NumSamplers, reader);
            obj.bppSamplersPtr = reader.ReadBoolean();
            if (obj.bppSamplersPtr)
            {
                // When the flag is set and NumSamplers is 0, both arrays are allocated empty and
                // no bytes are read.
                uiNumToDecode = (obj.NumSamplers*8)/8;
                UInt64[] ppSamplers__temp__03 = new UInt64[uiNumToDecode];
                LoadArray(ref ppSamplers__temp__03, uiNumToDecode, reader);
                obj.ppSamplers = new UInt32[uiNumToDecode];
                CopyArray64to32(ppSamplers__temp__03, ref obj.ppSamplers, uiNumToDecode);
            }

            return (obj);
        }

        /// <summary>
        /// Encodes the sampler record. ppSamplers is written only when bppSamplersPtr is true, and
        /// then it is written with exactly NumSamplers entries.
        /// </summary>
        public static Byte[] EncodeID3D11DEVICECONTEXT_GSGETSAMPLERS(ID3D11DEVICECONTEXT_GSGETSAMPLERS in_pObject)
        {
            UInt32 count = 0;
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            UInt64 uiTemp__01 = in_pObject.ParentId;
            writer.Write(uiTemp__01);
            UInt64 uiTemp__02 = in_pObject.ObjectId;
            writer.Write(uiTemp__02);
            writer.Write(in_pObject.StartSlot);
            writer.Write(in_pObject.NumSamplers);
            writer.Write(in_pObject.bppSamplersPtr);
            if (in_pObject.bppSamplersPtr)
            {
                count = (in_pObject.NumSamplers*8)/8;
                UInt64[] ppSamplers__temp__03 = new UInt64[count];
                CopyArray32to64(in_pObject.ppSamplers, ref ppSamplers__temp__03, count);
                EncodeArray(writer, ppSamplers__temp__03, count);
            }
            return (buffer);
        }

        /// <summary>
        /// Reads a GSGETSHADER record, which has two separate flags. ppGeometryShader is always
        /// present and is a 64-bit value narrowed to 32 bits. pNumClassInstances follows only when
        /// its own flag is set, and the class-instance array follows only when the second flag is
        /// set.
        /// </summary>
        public static ID3D11DEVICECONTEXT_GSGETSHADER LoadID3D11DEVICECONTEXT_GSGETSHADER(Byte[] in_Data)
        {
            UInt32 uiNumToDecode = 0;
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);
            ID3D11DEVICECONTEXT_GSGETSHADER obj = new ID3D11DEVICECONTEXT_GSGETSHADER();

            UInt64 uiTemp__01 = 0;
            Load(ref uiTemp__01, reader);
            obj.ParentId = (UInt32)uiTemp__01;
            UInt64 uiTemp__02 = 0;
            Load(ref uiTemp__02, reader);
            obj.ObjectId = (UInt32)uiTemp__02;
            UInt64 uiTemp__03 = 0;
            Load(ref uiTemp__03, reader);
            obj.ppGeometryShader = (UInt32)uiTemp__03;
            obj.bpNumClassInstancesPtr = reader.ReadBoolean();
            if (obj.bpNumClassInstancesPtr)
            {
                Load(ref obj.pNumClassInstances, reader);
            }
            // This second flag byte comes after the optional count, so its offset depends on the
            // first flag: it moves forward by the width of pNumClassInstances when that count is
            // present.
            obj.bppClassInstancesPtr = reader.ReadBoolean();
            if (obj.bppClassInstancesPtr)
            {
                // The array length depends on both flags. If bpNumClassInstancesPtr is false, the
                // count is 0 and no entries are read, even when bppClassInstancesPtr is true,
                // which leaves an empty array. With both flags set and pNumClassInstances = 4, the
                // expression gives 32 / 8 = 4 entries.
                uiNumToDecode = ((!obj.bpNumClassInstancesPtr ? 0 : obj.pNumClassInstances*8))/8;
                UInt64[] ppClassInstances__temp__04 = new UInt64[uiNumToDecode];
                LoadArray(ref ppClassInstances__temp__04, uiNumToDecode, reader);
                obj.ppClassInstances = new UInt32[uiNumToDecode];
                CopyArray64to32(ppClassInstances__temp__04, ref obj.ppClassInstances, uiNumToDecode);
            }

            return (obj);
        }

        /// <summary>
        /// Mirrors the loader. The count flag and count are written before the array flag because
        /// the array length is computed from them, in the same way as on the read side.
        /// </summary>
        public static Byte[] EncodeID3D11DEVICECONTEXT_GSGETSHADER(ID3D11DEVICECONTEXT_GSGETSHADER in_pObject)
        {
            UInt32 count = 0;
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            UInt64 uiTemp__01 = in_pObject.ParentId;
            writer.Write(uiTemp__01);
            UInt64 uiTemp__02 = in_pObject.ObjectId;
            writer.Write(uiTemp__02);
            UInt64 uiTemp__03 = in_pObject.ppGeometryShader;
            writer.Write(uiTemp__03);
            writer.Write(in_pObject.bpNumClassInstancesPtr);
            if (in_pObject.bpNumClassInstancesPtr)
            {
                writer.Write(in_pObject.pNumClassInstances);
            }
            writer.Write(in_pObject.bppClassInstancesPtr);
            if (in_pObject.bppClassInstancesPtr)
            {
                // Uses the same count rule as the loader: without the count flag no entries are
                // written, and the loader reads none. Both sides must use the same expression, or
                // the bytes that follow will be misaligned.
                count = ((!in_pObject.bpNumClassInstancesPtr ? 0 : in_pObject.pNumClassInstances*8))/8;
                UInt64[] ppClassInstances__temp__04 = new UInt64[count];
                CopyArray32to64(in_pObject.ppClassInstances, ref ppClassInstances__temp__04, count);
                EncodeArray(writer, ppClassInstances__temp__04, count);
            }
            return (buffer);
        }

        /// <summary>
        /// Reads a GSGETSHADERRESOURCES record, using NumViews as the number of 64-bit view entries
        /// that follow bppShaderResourceViewsPtr.
        /// </summary>
        public static ID3D11DEVICECONTEXT_GSGETSHADERRESOURCES LoadID3D11DEVICECONTEXT_GSGETSHADERRESOURCES(Byte[] in_Data)
        {
            UInt32 uiNumToDecode = 0;
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);
            ID3D11DEVICECONTEXT_GSGETSHADERRESOURCES obj = new ID3D11DEVICECONTEXT_GSGETSHADERRESOURCES();

            UInt64 uiTemp__01 = 0;
            Load(ref uiTemp__01, reader);
            obj.ParentId = (UInt32)uiTemp__01;
            UInt64 uiTemp__02 = 0;
            Load(ref uiTemp__02, reader);
            obj.ObjectId = (UInt32)uiTemp__02;
            Load(ref obj.StartSlot, reader);
            Load(ref obj.NumViews, reader);
            obj.bppShaderResourceViewsPtr = reader.ReadBoolean();
            if (obj.bppShaderResourceViewsPtr)
            {
                // With NumViews = 5 and the flag set, 40 bytes are read into five entries. With
                // the flag clear, NumViews is still loaded but no view entries follow.
                uiNumToDecode = (obj.NumViews*8)/8;
                UInt64[] ppShaderResourceViews__temp__03 = new UInt64[uiNumToDecode];
                LoadArray(ref ppShaderResourceViews__temp__03, uiNumToDecode, reader);
                obj.ppShaderResourceViews = new UInt32[uiNumToDecode];
                CopyArray64to32(ppShaderResourceViews__temp__03, ref obj.ppShaderResourceViews, uiNumToDecode);
            }

            return (obj);
        }

        /// <summary>
        /// Encodes the shader-resource record. NumViews is always written, while the view entries
        /// are written only behind their flag.
        /// </summary>
        public static Byte[] EncodeID3D11DEVICECONTEXT_GSGETSHADERRESOURCES(ID3D11DEVICECONTEXT_GSGETSHADERRESOURCES in_pObject)
        {
            UInt32 count = 0;
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            UInt64 uiTemp__01 = in_pObject.ParentId;
            writer.Write(uiTemp__01);
            UInt64 uiTemp__02 = in_pObject.ObjectId;
            writer.Write(uiTemp__02);
            writer.Write(in_pObject.StartSlot);
            writer.Write(in_pObject.NumViews);
            writer.Write(in_pObject.bppShaderResourceViewsPtr);
            if (in_pObject.bppShaderResourceViewsPtr)
            {
                count = (in_pObject.NumViews*8)/8;
                UInt64[] ppShaderResourceViews__temp__03 = new UInt64[count];
                CopyArray32to64(in_pObject.ppShaderResourceViews, ref ppShaderResourceViews__temp__03, count);
                EncodeArray(writer, ppShaderResourceViews__temp__03, count);
            }
            return (buffer);
        }

        /// <summary>
        /// Reads a GSSETCONSTANTBUFFERS record. Its byte layout matches the GSGETCONSTANTBUFFERS
        /// record, and only the result type differs; the two method pairs are separate, so a layout
        /// change in one does not carry over to the other.
        /// </summary>
        public static ID3D11DEVICECONTEXT_GSSETCONSTANTBUFFERS LoadID3D11DEVICECONTEXT_GSSETCONSTANTBUFFERS(Byte[] in_Data)
        {
            UInt32 uiNumToDecode = 0;
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);
            ID3D11DEVICECONTEXT_GSSETCONSTANTBUFFERS obj = new ID3D11DEVICECONTEXT_GSSETCONSTANTBUFFERS();

            UInt64 uiTemp__01 = 0;
            Load(ref uiTemp__01, reader);
            obj.ParentId = (UInt32)uiTemp__01;
            UInt64 uiTemp__02 = 0;
            Load(ref uiTemp__02, reader);
            obj.ObjectId = (UInt32)uiTemp__02;
            Load(ref obj.StartSlot, reader);
            Load(ref obj.NumBuffers, reader);
            obj.bppConstantBuffersPtr = reader.ReadBoolean();
            if (obj.bppConstantBuffersPtr)
            {
                // The count comes from NumBuffers, as in the GET form, and is applied only when
                // the flag byte just read is nonzero.
                uiNumToDecode = (obj.NumBuffers*8)/8;
                UInt64[] ppConstantBuffers__temp__03 = new UInt64[uiNumToDecode];
                LoadArray(ref ppConstantBuffers__temp__03, uiNumToDecode, reader);
                obj.ppConstantBuffers = new UInt32[uiNumToDecode];
                CopyArray64to32(ppConstantBuffers__temp__03, ref obj.ppConstantBuffers, uiNumToDecode);
            }

            return (obj);
        }

        /// <summary>
        /// Writes the set-constant-buffers record in the loader's order, widening each buffer entry
        /// to 64 bits only when the flag is set.
        /// </summary>
        public static Byte[] EncodeID3D11DEVICECONTEXT_GSSETCONSTANTBUFFERS(ID3D11DEVICECONTEXT_GSSETCONSTANTBUFFERS in_pObject)
        {
            UInt32 count = 0;
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            UInt64 uiTemp__01 = in_pObject.ParentId;
            writer.Write(uiTemp__01);
            UInt64 uiTemp__02 = in_pObject.ObjectId;
            writer.Write(uiTemp__02);
            writer.Write(in_pObject.StartSlot);
            writer.Write(in_pObject.NumBuffers);
            writer.Write(in_pObject.bppConstantBuffersPtr);
            if (in_pObject.bppConstantBuffersPtr)
            {
                count = (in_pObject.NumBuffers*8)/8;
                UInt64[] ppConstantBuffers__temp__03 = new UInt64[count];
                CopyArray32to64(in_pObject.ppConstantBuffers, ref ppConstantBuffers__temp__03, count);
                EncodeArray(writer, ppConstantBuffers__temp__03, count);
            }
            return (buffer);
        }

        /// <summary>
        /// Reads a GSSETSAMPLERS record: identifiers, StartSlot, NumSamplers, a flag, and optional
        /// 64-bit sampler entries narrowed to 32 bits.
        /// </summary>
        public static ID3D11DEVICECONTEXT_GSSETSAMPLERS LoadID3D11DEVICECONTEXT_GSSETSAMPLERS(Byte[] in_Data)
        {
            UInt32 uiNumToDecode = 0;
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);
            ID3D11DEVICECONTEXT_GSSETSAMPLERS obj = new ID3D11DEVICECONTEXT_GSSETSAMPLERS();

            UInt64 uiTemp__01 = 0;
            Load(ref uiTemp__01, reader);
            obj.ParentId = (UInt32)uiTemp__01;
            UInt64 uiTemp__02 = 0;
            Load(ref uiTemp__02, reader);
            obj.ObjectId = (UInt32)uiTemp__02;
            Load(ref obj.StartSlot, reader);
            Load(ref obj.NumSamplers, reader);
            obj.bppSamplersPtr = reader.ReadBoolean();
            if (obj.bppSamplersPtr)
            {
                uiNumToDecode = (obj.NumSamplers*8)/8;
                UInt64[] ppSamplers__temp__03 = new UInt64[uiNumToDecode];
                LoadArray(ref ppSamplers__temp__03, uiNumToDecode, reader);
                obj.ppSamplers = new UInt32[uiNumToDecode];
                CopyArray64to32(ppSamplers__temp__03, ref obj.ppSamplers, uiNumToDecode);
            }

            return (obj);
        }

        /// <summary>
        /// Encodes the set-samplers record. NumSamplers controls how many entries are written,
        /// regardless of the actual length of ppSamplers.
        /// </summary>
        public static Byte[] EncodeID3D11DEVICECONTEXT_GSSETSAMPLERS(ID3D11DEVICECONTEXT_GSSETSAMPLERS in_pObject)
        {
            UInt32 count = 0;
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            UInt64 uiTemp__01 = in_pObject.ParentId;
            writer.Write(uiTemp__01);
            UInt64 uiTemp__02 = in_pObject.ObjectId;
            writer.Write(uiTemp__02);
            writer.Write(in_pObject.StartSlot);
            writer.Write(in_pObject.NumSamplers);
            writer.Write(in_pObject.bppSamplersPtr);
            if (in_pObject.bppSamplersPtr)
            {
                count = (in_pObject.NumSamplers*8)/8;
                UInt64[] ppSamplers__temp__03 = new UInt64[count];
                CopyArray32to64(in_pObject.ppSamplers, ref ppSamplers__temp__03, count);
                EncodeArray(writer, ppSamplers__temp__03, count);
            }
            return (buffer);
        }

        /// <summary>
        /// Reads a GSSETSHADER record. Unlike the GET form, the instance count is a plain
        /// NumClassInstances field that is always present, so no count flag comes before it and the
        /// array length depends only on bppClassInstancesPtr.
        /// </summary>
        public static ID3D11DEVICECONTEXT_GSSETSHADER LoadID3D11DEVICECONTEXT_GSSETSHADER(Byte[] in_Data)
        {
            UInt32 uiNumToDecode = 0;
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);
            ID3D11DEVICECONTEXT_GSSETSHADER obj = new ID3D11DEVICECONTEXT_GSSETSHADER();

            UInt64 uiTemp__01 = 0;
            Load(ref uiTemp__01, reader);
            obj.ParentId = (UInt32)uiTemp__01;
            UInt64 uiTemp__02 = 0;
            Load(ref uiTemp__02, reader);
            obj.ObjectId = (UInt32)uiTemp__02;
            UInt64 uiTemp__03 = 0;
            Load(ref uiTemp__03, reader);
            obj.pShader = (UInt32)uiTemp__03;
            Load(ref obj.NumClassInstances, reader);
            obj.bppClassInstancesPtr = reader.ReadBoolean();
            if (obj.bppClassInstancesPtr)
            {
                // With NumClassInstances = 2 and the flag set, two 64-bit entries are read. With
                // the flag clear, NumClassInstances is still loaded but no entries follow.
                uiNumToDecode = (obj.NumClassInstances*8)/8;
                UInt64[] ppClassInstances__temp__04 = new UInt64[uiNumToDecode];
                LoadArray(ref ppClassInstances__temp__04, uiNumToDecode, reader);
                obj.ppClassInstances = new UInt32[uiNumToDecode];
                CopyArray64to32(ppClassInstances__temp__04, ref obj.ppClassInstances, uiNumToDecode);
            }

            return (obj);
        }

        /// <summary>
        /// Writes pShader widened to 64 bits, then NumClassInstances every time, then the flag and,
        /// when the flag is set, the widened instance entries.
        /// </summary>
        public static Byte[] EncodeID3D11DEVICECONTEXT_GSSETSHADER(ID3D11DEVICECONTEXT_GSSETSHADER in_pObject)
        {
            UInt32 count = 0;
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            UInt64 uiTemp__01 = in_pObject.ParentId;
            writer.Write(uiTemp__01);
            UInt64 uiTemp__02 = in_pObject.ObjectId;
            writer.Write(uiTemp__02);
            UInt64 uiTemp__03 = in_pObject.pShader;
            writer.Write(uiTemp__03);
            writer.Write(in_pObject.NumClassInstances);
            writer.Write(in_pObject.bppClassInstancesPtr);
            if (in_pObject.bppClassInstancesPtr)
            {
                count = (in_pObject.NumClassInstances*8)/8;
                UInt64[] ppClassInstances__temp__04 = new UInt64[count];
                CopyArray32to64(in_pObject.ppClassInstances, ref ppClassInstances__temp__04, count);
                EncodeArray(writer, ppClassInstances__temp__04, count);
            }
            return (buffer);
        }

        /// <summary>
        /// Reads a GSSETSHADERRESOURCES record, which has the same layout as the GET form: NumViews
        /// sets how many 64-bit entries follow a set flag.
        /// </summary>
        public static ID3D11DEVICECONTEXT_GSSETSHADERRESOURCES LoadID3D11DEVICECONTEXT_GSSETSHADERRESOURCES(Byte[] in_Data)
        {
            UInt32 uiNumToDecode = 0;
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);
            ID3D11DEVICECONTEXT_GSSETSHADERRESOURCES obj = new ID3D11DEVICECONTEXT_GSSETSHADERRESOURCES();

            UInt64 uiTemp__01 = 0;
            Load(ref uiTemp__01, reader);
            obj.ParentId = (UInt32)uiTemp__01;
            UInt64 uiTemp__02 = 0;
            Load(ref uiTemp__02, reader);
            obj.ObjectId = (UInt32)uiTemp__02;
            Load(ref obj.StartSlot, reader);
            Load(ref obj.NumViews, reader);
            obj.bppShaderResourceViewsPtr = reader.ReadBoolean();
            if (obj.bppShaderResourceViewsPtr)
            {
                uiNumToDecode = (obj.NumViews*8)/8;
                UInt64[] ppShaderResourceViews__temp__03 = new UInt64[uiNumToDecode];
                LoadArray(ref ppShaderResourceViews__temp__03, uiNumToDecode, reader);
                obj.ppShaderResourceViews = new UInt32[uiNumToDecode];
                CopyArray64to32(ppShaderResourceViews__temp__03, ref obj.ppShaderResourceViews, uiNumToDecode);
            }

            return (obj);
        }

        /// <summary>
        /// Encodes the set-shader-resources record. EncodeSize must include NumViews times eight
        /// bytes when the flag is set.
        /// </summary>
        public static Byte[] EncodeID3D11DEVICECONTEXT_GSSETSHADERRESOURCES(ID3D11DEVICECONTEXT_GSSETSHADERRESOURCES in_pObject)
        {
            UInt32 count = 0;
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            UInt64 uiTemp__01 = in_pObject.ParentId;
            writer.Write(uiTemp__01);
            UInt64 uiTemp__02 = in_pObject.ObjectId;
            writer.Write(uiTemp__02);
            writer.Write(in_pObject.StartSlot);
            writer.Write(in_pObject.NumViews);
            writer.Write(in_pObject.bppShaderResourceViewsPtr);
            if (in_pObject.bppShaderResourceViewsPtr)
            {
                count = (in_pObject.NumViews*8)/8;
                UInt64[] ppShaderResourceViews__temp__03 = new UInt64[count];
                CopyArray32to64(in_pObject.ppShaderResourceViews, ref ppShaderResourceViews__temp__03, count);
                EncodeArray(writer, ppShaderResourceViews__temp__03, count);
            }
            return (buffer);
        }

        /// <summary>
        /// Reads an HSGETCONSTANTBUFFERS record, which has the same layout as the geometry-stage
        /// constant-buffer records: NumBuffers sets the number of 64-bit entries after a set flag.
        /// </summary>
        public static ID3D11DEVICECONTEXT_HSGETCONSTANTBUFFERS LoadID3D11DEVICECONTEXT_HSGETCONSTANTBUFFERS(Byte[] in_Data)
        {
            UInt32 uiNumToDecode = 0;
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);
            ID3D11DEVICECONTEXT_HSGETCONSTANTBUFFERS obj = new ID3D11DEVICECONTEXT_HSGETCONSTANTBUFFERS();

            UInt64 uiTemp__01 = 0;
            Load(ref uiTemp__01, reader);
            obj.ParentId = (UInt32)uiTemp__01;
            UInt64 uiTemp__02 = 0;
            Load(ref uiTemp__02, reader);
            obj.ObjectId = (UInt32)uiTemp__02;
            Load(ref obj.StartSlot, reader);
            Load(ref obj.NumBuffers, reader);
            obj.bppConstantBuffersPtr = reader.ReadBoolean();
            if (obj.bppConstantBuffersPtr)
            {
                uiNumToDecode = (obj.NumBuffers*8)/8;
                UInt64[] ppConstantBuffers__temp__03 = new UInt64[uiNumToDecode];
                LoadArray(ref ppConstantBuffers__temp__03, uiNumToDecode, reader);
                obj.ppConstantBuffers = new UInt32[uiNumToDecode];
                CopyArray64to32(ppConstantBuffers__temp__03, ref obj.ppConstantBuffers, uiNumToDecode);
            }

            return (obj);
        }

        /// <summary>
        /// Encodes the record in the same order the loader reads it. Each entry is widened to 64
        /// bits before EncodeArray writes it.
        /// </summary>
        public static Byte[] EncodeID3D11DEVICECONTEXT_HSGETCONSTANTBUFFERS(ID3D11DEVICECONTEXT_HSGETCONSTANTBUFFERS in_pObject)
        {
            UInt32 count = 0;
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            UInt64 uiTemp__01 = in_pObject.ParentId;
            writer.Write(uiTemp__01);
            UInt64 uiTemp__02 = in_pObject.ObjectId;
            writer.Write(uiTemp__02);
            writer.Write(in_pObject.StartSlot);
            writer.Write(in_pObject.NumBuffers);
            writer.Write(in_pObject.bppConstantBuffersPtr);
            if (in_pObject.bppConstantBuffersPtr)
            {
                count = (in_pObject.NumBuffers*8)/8;
                UInt64[] ppConstantBuffers__temp__03 = new UInt64[count];
                CopyArray32to64(in_pObject.ppConstantBuffers, ref ppConstantBuffers__temp__03, count);
                EncodeArray(writer, ppConstantBuffers__temp__03, count);
            }
            return (buffer);
        }

        /// <summary>
        /// Reads an HSGETSAMPLERS record: identifiers, StartSlot, NumSamplers, then a flag and,
        /// when the flag is set, NumSamplers entries narrowed from 64 to 32 bits.
        /// </summary>
        public static ID3D11DEVICECONTEXT_HSGETSAMPLERS LoadID3D11DEVICECONTEXT_HSGETSAMPLERS(Byte[] in_Data)
        {
            UInt32 uiNumToDecode = 0;
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);
            ID3D11DEVICECONTEXT_HSGETSAMPLERS obj = new ID3D11DEVICECONTEXT_HSGETSAMPLERS();

            UInt64 uiTemp__01 = 0;
            Load(ref uiTemp__01, reader);
            obj.ParentId = (UInt32)uiTemp__01;
            UInt64 uiTemp__02 = 0;
            Load(ref uiTemp__02, reader);
            obj.ObjectId = (UInt32)uiTemp__02;
            Load(ref obj.StartSlot, reader);
            Load(ref obj.NumSamplers, reader);
            obj.bppSamplersPtr = reader.ReadBoolean();
            if (obj.bppSamplersPtr)
            {
                uiNumToDecode = (obj.NumSamplers*8)/8;
                UInt64[] ppSamplers__temp__03 = new UInt64[uiNumToDecode];
                LoadArray(ref ppSamplers__temp__03, uiNumToDecode, reader);
                obj.ppSamplers = new UInt32[uiNumToDecode];
                CopyArray64to32(ppSamplers__temp__03, ref obj.ppSamplers, uiNumToDecode);
            }

            return (obj);
        }

        /// <summary>
        /// Encodes the sampler record. The flag byte is always written, and the entries are written
        /// only when the flag is true.
        /// </summary>
        public static Byte[] EncodeID3D11DEVICECONTEXT_HSGETSAMPLERS(ID3D11DEVICECONTEXT_HSGETSAMPLERS in_pObject)
        {
            UInt32 count = 0;
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            UInt64 uiTemp__01 = in_pObject.ParentId;
            writer.Write(uiTemp__01);
            UInt64 uiTemp__02 = in_pObject.ObjectId;
            writer.Write(uiTemp__02);
            writer.Write(in_pObject.StartSlot);
            writer.Write(in_pObject.NumSamplers);
            writer.Write(in_pObject.bppSamplersPtr);
            if (in_pObject.bppSamplersPtr)
            {
                count = (in_pObject.NumSamplers*8)/8;
                UInt64[] ppSamplers__temp__03 = new UInt64[count];
                CopyArray32to64(in_pObject.ppSamplers, ref ppSamplers__temp__03, count);
                EncodeArray(writer, ppSamplers__temp__03, count);
            }
            return (buffer);
        }

        /// <summary>
        /// Reads an HSGETSHADER record, which has the same layout as GSGETSHADER with ppHullShader
        /// in place of ppGeometryShader. It has two flags, and the instance count comes from
        /// pNumClassInstances only when that count's flag is set.
        /// </summary>
        public static ID3D11DEVICECONTEXT_HSGETSHADER LoadID3D11DEVICECONTEXT_HSGETSHADER(Byte[] in_Data)
        {
            UInt32 uiNumToDecode = 0;
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);
            ID3D11DEVICECONTEXT_HSGETSHADER obj = new ID3D11DEVICECONTEXT_HSGETSHADER();

            UInt64 uiTemp__01 = 0;
            Load(ref uiTemp__01, reader);
            obj.ParentId = (UInt32)uiTemp__01;
            UInt64 uiTemp__02 = 0;
            Load(ref uiTemp__02, reader);
            obj.ObjectId = (UInt32)uiTemp__02;
            UInt64 uiTemp__03 = 0;
            Load(ref uiTemp__03, reader);
            obj.ppHullShader = (UInt32)uiTemp__03;
            obj.bpNumClassInstancesPtr = reader.ReadBoolean();
            if (obj.bpNumClassInstancesPtr)
            {
                Load(ref obj.pNumClassInstances, reader);
            }
            obj.bppClassInstancesPtr = reader.ReadBoolean();
            if (obj.bppClassInstancesPtr)
            {
                // With the count flag set and pNumClassInstances = 0, the array flag can still be
                // true, and the result is a zero-length ppClassInstances. With the count flag
                // clear, the count is also 0 whatever pNumClassInstances holds.
                uiNumToDecode = ((!obj.bpNumClassInstancesPtr ? 0 : obj.pNumClassInstances*8))/8;
                UInt64[] ppClassInstances__temp__04 = new UInt64[uiNumToDecode];
                LoadArray(ref ppClassInstances__temp__04, uiNumToDecode, reader);
                obj.ppClassInstances = new UInt32[uiNumToDecode];
                CopyArray64to32(ppClassInstances__temp__04, ref obj.ppClassInstances, uiNumToDecode);
            }

            return (obj);
        }
    }
}
