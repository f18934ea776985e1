/*
 * Converts a set of record types (hull-shader and input-assembler getter and setter records, by
 * their names) to and from a flat little-endian byte layout, with one Encode and one Load method
 * per record type. Each Encode allocates exactly EncodeSize bytes, wraps them in a fixed-size
 * MemoryStream and BinaryWriter, and writes fields in a fixed order. Each Load reads that same
 * order back with a BinaryReader into a freshly constructed record. ParentId, ObjectId and single
 * object handles are written as 64-bit values and narrowed to uint on load. Optional members sit
 * behind a one-byte presence flag, and array lengths come from count fields written earlier, so
 * reader and writer must keep identical field order.
 */
using System;
using System.IO;


namespace Database.Liaisons.DX11
{
    public partial class DX11PayloadLoader
    {
        /// <summary>
        /// Writes ParentId, ObjectId, StartSlot and NumBuffers, then three optional arrays, each
        /// behind its own flag and each sized by NumBuffers. For example, NumBuffers 2 with every
        /// flag set yields two handles widened to 64 bits, then two FirstConstant values, then two
        /// NumConstants values.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERS1(ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERS1 in_pObject)
        {
            byte[] result = null;
            uint NumberOfEntries = 0;
            MemoryStream memStream = null;
            BinaryWriter binWriter = null;

            // The buffer is sized by EncodeSize, and a MemoryStream built over a given array
            // cannot grow, so EncodeSize must cover every byte written below. If it is too small,
            // the writer throws NotSupportedException; if it is larger, the unused tail stays
            // zero.
            result = new byte[in_pObject.EncodeSize];
            memStream = new MemoryStream(result, 0, result.Length);
            binWriter = new BinaryWriter(memStream);
            // ParentId is copied into a UInt64 local so the writer emits 8 bytes, the width the
            // Load methods read back for identifiers.
            UInt64 ParentId = in_pObject.ParentId;
            binWriter.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            binWriter.Write(ObjectId);
            binWriter.Write(in_pObject.StartSlot);
            binWriter.Write(in_pObject.NumBuffers);
            // The bool goes out as one byte, and a loader reads it with ReadBoolean before it can
            // know whether array data follows.
            binWriter.Write(in_pObject.bppConstantBuffersPtr);
            if(in_pObject.bppConstantBuffersPtr)
            {
                // The entry count is byte length divided by entry width: NumBuffers * 8 / 8. So
                // NumBuffers 3 gives 24 / 8 = 3 handles.
                NumberOfEntries = (in_pObject.NumBuffers*8)/8;
                UInt64[] ppConstantBuffersTEMP = new UInt64[NumberOfEntries];
                // Handles are held as uint in the record but go on the wire as UInt64, so they are
                // widened into a temporary array first, taking NumberOfEntries elements from
                // ppConstantBuffers.
                CopyArray32to64(in_pObject.ppConstantBuffers, ref ppConstantBuffersTEMP, NumberOfEntries);
                EncodeArray(binWriter, ppConstantBuffersTEMP, NumberOfEntries);
            }
            binWriter.Write(in_pObject.bpFirstConstantPtr);
            if(in_pObject.bpFirstConstantPtr)
            {
                // Plain uint arrays use width 4, so the count again equals NumBuffers, and the
                // array is written without widening.
                NumberOfEntries = (in_pObject.NumBuffers*4)/4;
                EncodeArray(binWriter, in_pObject.pFirstConstant, NumberOfEntries);
            }
            binWriter.Write(in_pObject.bpNumConstantsPtr);
            if(in_pObject.bpNumConstantsPtr)
            {
                NumberOfEntries = (in_pObject.NumBuffers*4)/4;
                EncodeArray(binWriter, in_pObject.pNumConstants, NumberOfEntries);
            }
            // The returned array is the stream's backing buffer, which already holds every byte
            // written above.
            return result;
        }


        /// <summary>
        /// Reverses EncodeID3D11DEVICECONTEXT1_HSGETSAMPLERS field for field. If the input is too
        /// short, the BinaryReader throws EndOfStreamException partway through instead of returning
        /// a partial record.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_HSGETSAMPLERS LoadID3D11DEVICECONTEXT1_HSGETSAMPLERS(byte[] in_Data)
        {
            uint NumberOfEntries = 0;
            MemoryStream memStream = null;
            BinaryReader binReader = null;
            ID3D11DEVICECONTEXT1_HSGETSAMPLERS pObject = new ID3D11DEVICECONTEXT1_HSGETSAMPLERS();

            // The reader walks in_Data from offset 0, and any bytes left after the last field are
            // ignored.
            memStream = new MemoryStream(in_Data, 0, in_Data.Length);
            binReader = new BinaryReader(memStream);

            UInt64 parentValue = 0;
            // Identifiers are stored in 8 bytes but kept as 32 bits, so the cast drops the upper
            // half: a stored 0x100000005 loads as 5.
            Load(ref parentValue, binReader);
            pObject.ParentId = (uint) parentValue;
            UInt64 objectValue = 0;
            Load(ref objectValue, binReader);
            pObject.ObjectId = (uint) objectValue;
            Load(ref pObject.StartSlot, binReader);
            Load(ref pObject.NumSamplers, binReader);
            // Any nonzero byte reads as true. When the flag is false, ppSamplers is not assigned
            // here and keeps whatever the new record held.
            pObject.bppSamplersPtr = binReader.ReadBoolean();
            if(pObject.bppSamplersPtr)
            {
                // NumSamplers was read just above, so it sets how many handle entries follow the
                // flag; for example, 4 * 8 / 8 = 4.
                NumberOfEntries = (pObject.NumSamplers*8)/8;
                UInt64[] ppSamplersTEMP = new UInt64[NumberOfEntries];
                LoadArray(ref ppSamplersTEMP, NumberOfEntries, binReader);
                pObject.ppSamplers = new uint[NumberOfEntries];
                // Each 64-bit handle is narrowed into a uint array allocated to the same count.
                CopyArray64to32(ppSamplersTEMP, ref pObject.ppSamplers, NumberOfEntries);
            }
            return pObject;
        }

        /// <summary>
        /// Writes the layout that LoadID3D11DEVICECONTEXT1_HSGETSAMPLERS reads: the two ids,
        /// StartSlot, NumSamplers, the flag, and, when flagged, NumSamplers widened handles.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_HSGETSAMPLERS(ID3D11DEVICECONTEXT1_HSGETSAMPLERS in_pObject)
        {
            byte[] result = null;
            uint NumberOfEntries = 0;
            MemoryStream memStream = null;
            BinaryWriter binWriter = null;

            result = new byte[in_pObject.EncodeSize];
            memStream = new MemoryStream(result, 0, result.Length);
            binWriter = new BinaryWriter(memStream);
            UInt64 ParentId = in_pObject.ParentId;
            binWriter.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            binWriter.Write(ObjectId);
            binWriter.Write(in_pObject.StartSlot);
            binWriter.Write(in_pObject.NumSamplers);
            binWriter.Write(in_pObject.bppSamplersPtr);
            if(in_pObject.bppSamplersPtr)
            {
                NumberOfEntries = (in_pObject.NumSamplers*8)/8;
                UInt64[] ppSamplersTEMP = new UInt64[NumberOfEntries];
                // The count passed is NumSamplers rather than the array's own length, so the flag,
                // the count and ppSamplers are expected to agree when the record is built.
                CopyArray32to64(in_pObject.ppSamplers, ref ppSamplersTEMP, NumberOfEntries);
                EncodeArray(binWriter, ppSamplersTEMP, NumberOfEntries);
            }
            return result;
        }


        /// <summary>
        /// Unlike the slot-based records, this one has no StartSlot or leading count. The
        /// class-instance count is itself optional and is read before the array it sizes.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_HSGETSHADER LoadID3D11DEVICECONTEXT1_HSGETSHADER(byte[] in_Data)
        {
            uint NumberOfEntries = 0;
            MemoryStream memStream = null;
            BinaryReader binReader = null;
            ID3D11DEVICECONTEXT1_HSGETSHADER pObject = new ID3D11DEVICECONTEXT1_HSGETSHADER();

            memStream = new MemoryStream(in_Data, 0, in_Data.Length);
            binReader = new BinaryReader(memStream);

            UInt64 parentValue = 0;
            Load(ref parentValue, binReader);
            pObject.ParentId = (uint) parentValue;
            UInt64 objectValue = 0;
            Load(ref objectValue, binReader);
            pObject.ObjectId = (uint) objectValue;
            UInt64 hullShaderValue = 0;
            Load(ref hullShaderValue, binReader);
            // ppHullShader is a single handle with no presence flag, so it is always read; it is
            // stored in 8 bytes and narrowed to uint.
            pObject.ppHullShader = (uint) hullShaderValue;
            pObject.bpNumClassInstancesPtr = binReader.ReadBoolean();
            if(pObject.bpNumClassInstancesPtr)
            {
                // pNumClassInstances is read only when its flag byte was nonzero. It has to come
                // before the array, because it sets the array length below.
                Load(ref pObject.pNumClassInstances, binReader);
            }
            pObject.bppClassInstancesPtr = binReader.ReadBoolean();
            if(pObject.bppClassInstancesPtr)
            {
                // With no count present, the length falls back to 0, so a set array flag with a
                // cleared count flag yields an empty array. With a count of 4, it is 4 * 8 / 8 = 4
                // handles.
                NumberOfEntries = (((pObject.bpNumClassInstancesPtr == true) ? pObject.pNumClassInstances : 0)*8)/8;
                UInt64[] ppClassInstancesTEMP = new UInt64[NumberOfEntries];
                LoadArray(ref ppClassInstancesTEMP, NumberOfEntries, binReader);
                pObject.ppClassInstances = new uint[NumberOfEntries];
                CopyArray64to32(ppClassInstancesTEMP, ref pObject.ppClassInstances, NumberOfEntries);
            }
            return pObject;
        }

        /// <summary>
        /// Mirrors LoadID3D11DEVICECONTEXT1_HSGETSHADER: the optional count is written before the
        /// optional handle array, and the array length is taken from that count only when the
        /// count's flag is set.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_HSGETSHADER(ID3D11DEVICECONTEXT1_HSGETSHADER in_pObject)
        {
            byte[] result = null;
            uint NumberOfEntries = 0;
            MemoryStream memStream = null;
            BinaryWriter binWriter = null;

            result = new byte[in_pObject.EncodeSize];
            memStream = new MemoryStream(result, 0, result.Length);
            binWriter = new BinaryWriter(memStream);
            UInt64 ParentId = in_pObject.ParentId;
            binWriter.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            binWriter.Write(ObjectId);
            UInt64 ppHullShader = in_pObject.ppHullShader;
            binWriter.Write(ppHullShader);
            binWriter.Write(in_pObject.bpNumClassInstancesPtr);
            if(in_pObject.bpNumClassInstancesPtr)
            {
                // The count is written only under its flag, which keeps the loader's conditional
                // read aligned with the bytes that follow.
                binWriter.Write(in_pObject.pNumClassInstances);
            }
            binWriter.Write(in_pObject.bppClassInstancesPtr);
            if(in_pObject.bppClassInstancesPtr)
            {
                // This uses the same fallback as the loader: when bpNumClassInstancesPtr is false,
                // zero handles are copied and written, even if ppClassInstances holds data.
                NumberOfEntries = ((((in_pObject.bpNumClassInstancesPtr == true) ? in_pObject.pNumClassInstances : 0)*8)/8);
                UInt64[] ppClassInstancesTEMP = new UInt64[NumberOfEntries];
                CopyArray32to64(in_pObject.ppClassInstances, ref ppClassInstancesTEMP, NumberOfEntries);
                EncodeArray(binWriter, ppClassInstancesTEMP, NumberOfEntries);
            }
            return result;
        }


        /// <summary>
        /// Same shape as the sampler records, with NumViews as the count for the optional view
        /// handles.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_HSGETSHADERRESOURCES LoadID3D11DEVICECONTEXT1_HSGETSHADERRESOURCES(byte[] in_Data)
        {
            uint NumberOfEntries = 0;
            MemoryStream memStream = null;
            BinaryReader binReader = null;
            ID3D11DEVICECONTEXT1_HSGETSHADERRESOURCES pObject = new ID3D11DEVICECONTEXT1_HSGETSHADERRESOURCES();

            memStream = new MemoryStream(in_Data, 0, in_Data.Length);
            binReader = new BinaryReader(memStream);

            UInt64 parentValue = 0;
            Load(ref parentValue, binReader);
            pObject.ParentId = (uint) parentValue;
            UInt64 objectValue = 0;
            Load(ref objectValue, binReader);
            pObject.ObjectId = (uint) objectValue;
            Load(ref pObject.StartSlot, binReader);
            Load(ref pObject.NumViews, binReader);
            pObject.bppShaderResourceViewsPtr = binReader.ReadBoolean();
            if(pObject.bppShaderResourceViewsPtr)
            {
                // NumViews is read before the flag, so NumViews 5 gives 5 * 8 / 8 = 5 entries to
                // read after the flag byte.
                NumberOfEntries = (pObject.NumViews*8)/8;
                UInt64[] ppShaderResourceViewsTEMP = new UInt64[NumberOfEntries];
                LoadArray(ref ppShaderResourceViewsTEMP, NumberOfEntries, binReader);
                pObject.ppShaderResourceViews = new uint[NumberOfEntries];
                CopyArray64to32(ppShaderResourceViewsTEMP, ref pObject.ppShaderResourceViews, NumberOfEntries);
            }
            return pObject;
        }

        /// <summary>
        /// Writes the ids, StartSlot, NumViews and the flag, then, when the flag is set, NumViews
        /// view handles widened to UInt64.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_HSGETSHADERRESOURCES(ID3D11DEVICECONTEXT1_HSGETSHADERRESOURCES in_pObject)
        {
            byte[] result = null;
            uint NumberOfEntries = 0;
            MemoryStream memStream = null;
            BinaryWriter binWriter = null;

            result = new byte[in_pObject.EncodeSize];
            memStream = new MemoryStream(result, 0, result.Length);
            binWriter = new BinaryWriter(memStream);
            UInt64 ParentId = in_pObject.ParentId;
            binWriter.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            binWriter.Write(ObjectId);
            binWriter.Write(in_pObject.StartSlot);
            binWriter.Write(in_pObject.NumViews);
            binWriter.Write(in_pObject.bppShaderResourceViewsPtr);
            if(in_pObject.bppShaderResourceViewsPtr)
            {
                NumberOfEntries = (in_pObject.NumViews*8)/8;
                UInt64[] ppShaderResourceViewsTEMP = new UInt64[NumberOfEntries];
                // The copy count is NumViews, so ppShaderResourceViews is expected to have that
                // many entries whenever its flag is set.
                CopyArray32to64(in_pObject.ppShaderResourceViews, ref ppShaderResourceViewsTEMP, NumberOfEntries);
                EncodeArray(binWriter, ppShaderResourceViewsTEMP, NumberOfEntries);
            }
            return result;
        }


        /// <summary>
        /// Reads the layout written by EncodeID3D11DEVICECONTEXT1_HSSETCONSTANTBUFFERS. The handle
        /// array is the only optional part, and its length is NumBuffers.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_HSSETCONSTANTBUFFERS LoadID3D11DEVICECONTEXT1_HSSETCONSTANTBUFFERS(byte[] in_Data)
        {
            uint NumberOfEntries = 0;
            MemoryStream memStream = null;
            BinaryReader binReader = null;
            ID3D11DEVICECONTEXT1_HSSETCONSTANTBUFFERS pObject = new ID3D11DEVICECONTEXT1_HSSETCONSTANTBUFFERS();

            memStream = new MemoryStream(in_Data, 0, in_Data.Length);
            binReader = new BinaryReader(memStream);

            UInt64 parentValue = 0;
            Load(ref parentValue, binReader);
            pObject.ParentId = (uint) parentValue;
            UInt64 objectValue = 0;
            Load(ref objectValue, binReader);
            pObject.ObjectId = (uint) objectValue;
            Load(ref pObject.StartSlot, binReader);
            Load(ref pObject.NumBuffers, binReader);
            pObject.bppConstantBuffersPtr = binReader.ReadBoolean();
            if(pObject.bppConstantBuffersPtr)
            {
                NumberOfEntries = (pObject.NumBuffers*8)/8;
                UInt64[] ppConstantBuffersTEMP = new UInt64[NumberOfEntries];
                // The 64-bit entries land in a temporary array first because the record stores
                // handles as uint; the narrowing copy follows.
                LoadArray(ref ppConstantBuffersTEMP, NumberOfEntries, binReader);
                pObject.ppConstantBuffers = new uint[NumberOfEntries];
                CopyArray64to32(ppConstantBuffersTEMP, ref pObject.ppConstantBuffers, NumberOfEntries);
            }
            return pObject;
        }

        /// <summary>
        /// The leading fields match the constant-buffer records ending in 1, but only the handle
        /// array follows NumBuffers here, so the two layouts cannot be read with each other's
        /// loader.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_HSSETCONSTANTBUFFERS(ID3D11DEVICECONTEXT1_HSSETCONSTANTBUFFERS in_pObject)
        {
            byte[] result = null;
            uint NumberOfEntries = 0;
            MemoryStream memStream = null;
            BinaryWriter binWriter = null;

            result = new byte[in_pObject.EncodeSize];
            memStream = new MemoryStream(result, 0, result.Length);
            binWriter = new BinaryWriter(memStream);
            UInt64 ParentId = in_pObject.ParentId;
            binWriter.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            binWriter.Write(ObjectId);
            binWriter.Write(in_pObject.StartSlot);
            binWriter.Write(in_pObject.NumBuffers);
            binWriter.Write(in_pObject.bppConstantBuffersPtr);
            if(in_pObject.bppConstantBuffersPtr)
            {
                NumberOfEntries = (in_pObject.NumBuffers*8)/8;
                UInt64[] ppConstantBuffersTEMP = new UInt64[NumberOfEntries];
                CopyArray32to64(in_pObject.ppConstantBuffers, ref ppConstantBuffersTEMP, NumberOfEntries);
                EncodeArray(binWriter, ppConstantBuffersTEMP, NumberOfEntries);
            }
            return result;
        }


        /// <summary>
        /// Reads three optional arrays in a fixed order: handles, first-constant values, then
        /// constant counts. Each sits behind its own flag byte and is sized by NumBuffers. A
        /// missing earlier array does not change the length of a later one.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_HSSETCONSTANTBUFFERS1 LoadID3D11DEVICECONTEXT1_HSSETCONSTANTBUFFERS1(byte[] in_Data)
        {
            uint NumberOfEntries = 0;
            MemoryStream memStream = null;
            BinaryReader binReader = null;
            ID3D11DEVICECONTEXT1_HSSETCONSTANTBUFFERS1 pObject = new ID3D11DEVICECONTEXT1_HSSETCONSTANTBUFFERS1();

            memStream = new MemoryStream(in_Data, 0, in_Data.Length);
            binReader = new BinaryReader(memStream);

            UInt64 parentValue = 0;
            Load(ref parentValue, binReader);
            pObject.ParentId = (uint) parentValue;
            UInt64 objectValue = 0;
            Load(ref objectValue, binReader);
            pObject.ObjectId = (uint) objectValue;
            Load(ref pObject.StartSlot, binReader);
            Load(ref pObject.NumBuffers, binReader);
            pObject.bppConstantBuffersPtr = binReader.ReadBoolean();
            if(pObject.bppConstantBuffersPtr)
            {
                NumberOfEntries = (pObject.NumBuffers*8)/8;
                UInt64[] ppConstantBuffersTEMP = new UInt64[NumberOfEntries];
                LoadArray(ref ppConstantBuffersTEMP, NumberOfEntries, binReader);
                pObject.ppConstantBuffers = new uint[NumberOfEntries];
                CopyArray64to32(ppConstantBuffersTEMP, ref pObject.ppConstantBuffers, NumberOfEntries);
            }
            pObject.bpFirstConstantPtr = binReader.ReadBoolean();
            if(pObject.bpFirstConstantPtr)
            {
                // Width 4 applies here because FirstConstant values are plain uints. The array is
                // allocated before LoadArray fills it by reference.
                NumberOfEntries = (pObject.NumBuffers*4)/4;
                pObject.pFirstConstant = new uint[NumberOfEntries];
                LoadArray(ref pObject.pFirstConstant, NumberOfEntries, binReader);
            }
            // Each flag is read only after the previous array's data, so where a flag sits in the
            // stream depends on which earlier arrays were present.
            pObject.bpNumConstantsPtr = binReader.ReadBoolean();
            if(pObject.bpNumConstantsPtr)
            {
                NumberOfEntries = (pObject.NumBuffers*4)/4;
                pObject.pNumConstants = new uint[NumberOfEntries];
                LoadArray(ref pObject.pNumConstants, NumberOfEntries, binReader);
            }
            return pObject;
        }

        /// <summary>
        /// Byte-for-byte counterpart of LoadID3D11DEVICECONTEXT1_HSSETCONSTANTBUFFERS1, and the
        /// same field order as EncodeID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERS1.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_HSSETCONSTANTBUFFERS1(ID3D11DEVICECONTEXT1_HSSETCONSTANTBUFFERS1 in_pObject)
        {
            byte[] result = null;
            uint NumberOfEntries = 0;
            MemoryStream memStream = null;
            BinaryWriter binWriter = null;

            result = new byte[in_pObject.EncodeSize];
            memStream = new MemoryStream(result, 0, result.Length);
            binWriter = new BinaryWriter(memStream);
            UInt64 ParentId = in_pObject.ParentId;
            binWriter.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            binWriter.Write(ObjectId);
            binWriter.Write(in_pObject.StartSlot);
            binWriter.Write(in_pObject.NumBuffers);
            binWriter.Write(in_pObject.bppConstantBuffersPtr);
            if(in_pObject.bppConstantBuffersPtr)
            {
                // Handles are widened to 64 bits, while the two arrays after them are written as
                // uints, so one record mixes both entry widths.
                NumberOfEntries = (in_pObject.NumBuffers*8)/8;
                UInt64[] ppConstantBuffersTEMP = new UInt64[NumberOfEntries];
                CopyArray32to64(in_pObject.ppConstantBuffers, ref ppConstantBuffersTEMP, NumberOfEntries);
                EncodeArray(binWriter, ppConstantBuffersTEMP, NumberOfEntries);
            }
            binWriter.Write(in_pObject.bpFirstConstantPtr);
            if(in_pObject.bpFirstConstantPtr)
            {
                // pFirstConstant is written directly as uints with no widening, taking NumBuffers
                // entries from it.
                NumberOfEntries = (in_pObject.NumBuffers*4)/4;
                EncodeArray(binWriter, in_pObject.pFirstConstant, NumberOfEntries);
            }
            binWriter.Write(in_pObject.bpNumConstantsPtr);
            if(in_pObject.bpNumConstantsPtr)
            {
                NumberOfEntries = (in_pObject.NumBuffers*4)/4;
                EncodeArray(binWriter, in_pObject.pNumConstants, NumberOfEntries);
            }
            return result;
        }


        /// <summary>
        /// Same layout as the HSGETSAMPLERS record: the ids, StartSlot, NumSamplers, a flag, then
        /// NumSamplers handles.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_HSSETSAMPLERS LoadID3D11DEVICECONTEXT1_HSSETSAMPLERS(byte[] in_Data)
        {
            uint NumberOfEntries = 0;
            MemoryStream memStream = null;
            BinaryReader binReader = null;
            ID3D11DEVICECONTEXT1_HSSETSAMPLERS pObject = new ID3D11DEVICECONTEXT1_HSSETSAMPLERS();

            memStream = new MemoryStream(in_Data, 0, in_Data.Length);
            binReader = new BinaryReader(memStream);

            UInt64 parentValue = 0;
            Load(ref parentValue, binReader);
            pObject.ParentId = (uint) parentValue;
            UInt64 objectValue = 0;
            Load(ref objectValue, binReader);
            pObject.ObjectId = (uint) objectValue;
            Load(ref pObject.StartSlot, binReader);
            Load(ref pObject.NumSamplers, binReader);
            pObject.bppSamplersPtr = binReader.ReadBoolean();
            if(pObject.bppSamplersPtr)
            {
                NumberOfEntries = (pObject.NumSamplers*8)/8;
                UInt64[] ppSamplersTEMP = new UInt64[NumberOfEntries];
                // LoadArray fills the 64-bit temporary by reference, and the record's uint array
                // is created only afterwards for the narrowing copy.
                LoadArray(ref ppSamplersTEMP, NumberOfEntries, binReader);
                pObject.ppSamplers = new uint[NumberOfEntries];
                CopyArray64to32(ppSamplersTEMP, ref pObject.ppSamplers, NumberOfEntries);
            }
            return pObject;
        }

        /// <summary>
        /// Writes the layout LoadID3D11DEVICECONTEXT1_HSSETSAMPLERS expects. With the flag cleared,
        /// nothing is written after the flag byte.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_HSSETSAMPLERS(ID3D11DEVICECONTEXT1_HSSETSAMPLERS in_pObject)
        {
            byte[] result = null;
            uint NumberOfEntries = 0;
            MemoryStream memStream = null;
            BinaryWriter binWriter = null;

            result = new byte[in_pObject.EncodeSize];
            memStream = new MemoryStream(result, 0, result.Length);
            binWriter = new BinaryWriter(memStream);
            UInt64 ParentId = in_pObject.ParentId;
            binWriter.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            binWriter.Write(ObjectId);
            binWriter.Write(in_pObject.StartSlot);
            binWriter.Write(in_pObject.NumSamplers);
            binWriter.Write(in_pObject.bppSamplersPtr);
            if(in_pObject.bppSamplersPtr)
            {
                NumberOfEntries = (in_pObject.NumSamplers*8)/8;
                UInt64[] ppSamplersTEMP = new UInt64[NumberOfEntries];
                CopyArray32to64(in_pObject.ppSamplers, ref ppSamplersTEMP, NumberOfEntries);
                EncodeArray(binWriter, ppSamplersTEMP, NumberOfEntries);
            }
            return result;
        }


        /// <summary>
        /// Here the class-instance count is a required field read right after the shader handle,
        /// unlike the HSGETSHADER record, where the count is optional and flagged.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_HSSETSHADER LoadID3D11DEVICECONTEXT1_HSSETSHADER(byte[] in_Data)
        {
            uint NumberOfEntries = 0;
            MemoryStream memStream = null;
            BinaryReader binReader = null;
            ID3D11DEVICECONTEXT1_HSSETSHADER pObject = new ID3D11DEVICECONTEXT1_HSSETSHADER();

            memStream = new MemoryStream(in_Data, 0, in_Data.Length);
            binReader = new BinaryReader(memStream);

            UInt64 parentValue = 0;
            Load(ref parentValue, binReader);
            pObject.ParentId = (uint) parentValue;
            UInt64 objectValue = 0;
            Load(ref objectValue, binReader);
            pObject.ObjectId = (uint) objectValue;
            UInt64 hullShaderValue = 0;
            Load(ref hullShaderValue, binReader);
            // pHullShader is stored in 8 bytes and truncated to its low 32 bits.
            pObject.pHullShader = (uint) hullShaderValue;
            // NumClassInstances is read unconditionally, so it is present even when no handle
            // array follows.
            Load(ref pObject.NumClassInstances, binReader);
            pObject.bppClassInstancesPtr = binReader.ReadBoolean();
            if(pObject.bppClassInstancesPtr)
            {
                // NumClassInstances 2 gives 2 * 8 / 8 = 2 entries to read.
                NumberOfEntries = (pObject.NumClassInstances*8)/8;
                UInt64[] ppClassInstancesTEMP = new UInt64[NumberOfEntries];
                LoadArray(ref ppClassInstancesTEMP, NumberOfEntries, binReader);
                pObject.ppClassInstances = new uint[NumberOfEntries];
                CopyArray64to32(ppClassInstancesTEMP, ref pObject.ppClassInstances, NumberOfEntries);
            }
            return pObject;
        }

        /// <summary>
        /// Writes the ids, the shader handle widened to 64 bits, and NumClassInstances
        /// unconditionally, then the flag and, if it is set, NumClassInstances widened handles.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_HSSETSHADER(ID3D11DEVICECONTEXT1_HSSETSHADER in_pObject)
        {
            byte[] result = null;
            uint NumberOfEntries = 0;
            MemoryStream memStream = null;
            BinaryWriter binWriter = null;

            result = new byte[in_pObject.EncodeSize];
            memStream = new MemoryStream(result, 0, result.Length);
            binWriter = new BinaryWriter(memStream);
            UInt64 ParentId = in_pObject.ParentId;
            binWriter.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            binWriter.Write(ObjectId);
            UInt64 pHullShader = in_pObject.pHullShader;
            binWriter.Write(pHullShader);
            binWriter.Write(in_pObject.NumClassInstances);
            binWriter.Write(in_pObject.bppClassInstancesPtr);
            if(in_pObject.bppClassInstancesPtr)
            {
                NumberOfEntries = (in_pObject.NumClassInstances*8)/8;
                UInt64[] ppClassInstancesTEMP = new UInt64[NumberOfEntries];
                CopyArray32to64(in_pObject.ppClassInstances, ref ppClassInstancesTEMP, NumberOfEntries);
                EncodeArray(binWriter, ppClassInstancesTEMP, NumberOfEntries);
            }
            return result;
        }


        /// <summary>
        /// Identical layout to the HSGETSHADERRESOURCES record; only the record type that is filled
        /// differs.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_HSSETSHADERRESOURCES LoadID3D11DEVICECONTEXT1_HSSETSHADERRESOURCES(byte[] in_Data)
        {
            uint NumberOfEntries = 0;
            MemoryStream memStream = null;
            BinaryReader binReader = null;
            ID3D11DEVICECONTEXT1_HSSETSHADERRESOURCES pObject = new ID3D11DEVICECONTEXT1_HSSETSHADERRESOURCES();

            memStream = new MemoryStream(in_Data, 0, in_Data.Length);
            binReader = new BinaryReader(memStream);

            UInt64 parentValue = 0;
            Load(ref parentValue, binReader);
            pObject.ParentId = (uint) parentValue;
            UInt64 objectValue = 0;
            Load(ref objectValue, binReader);
            pObject.ObjectId = (uint) objectValue;
            Load(ref pObject.StartSlot, binReader);
            Load(ref pObject.NumViews, binReader);
            pObject.bppShaderResourceViewsPtr = binReader.ReadBoolean();
            if(pObject.bppShaderResourceViewsPtr)
            {
                NumberOfEntries = (pObject.NumViews*8)/8;
                UInt64[] ppShaderResourceViewsTEMP = new UInt64[NumberOfEntries];
                LoadArray(ref ppShaderResourceViewsTEMP, NumberOfEntries, binReader);
                pObject.ppShaderResourceViews = new uint[NumberOfEntries];
                CopyArray64to32(ppShaderResourceViewsTEMP, ref pObject.ppShaderResourceViews, NumberOfEntries);
            }
            return pObject;
        }

        /// <summary>
        /// Writes the ids, StartSlot, NumViews and the flag, then, when flagged, NumViews handles
        /// widened to UInt64, matching LoadID3D11DEVICECONTEXT1_HSSETSHADERRESOURCES.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_HSSETSHADERRESOURCES(ID3D11DEVICECONTEXT1_HSSETSHADERRESOURCES in_pObject)
        {
            byte[] result = null;
            uint NumberOfEntries = 0;
            MemoryStream memStream = null;
            BinaryWriter binWriter = null;

            result = new byte[in_pObject.EncodeSize];
            memStream = new MemoryStream(result, 0, result.Length);
            binWriter = new BinaryWriter(memStream);
            UInt64 ParentId = in_pObject.ParentId;
            binWriter.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            binWriter.Write(ObjectId);
            binWriter.Write(in_pObject.StartSlot);
            binWriter.Write(in_pObject.NumViews);
            binWriter.Write(in_pObject.bppShaderResourceViewsPtr);
            if(in_pObject.bppShaderResourceViewsPtr)
            {
                NumberOfEntries = (in_pObject.NumViews*8)/8;
                UInt64[] ppShaderResourceViewsTEMP = new UInt64[NumberOfEntries];
                CopyArray32to64(in_pObject.ppShaderResourceViews, ref ppShaderResourceViewsTEMP, NumberOfEntries);
                EncodeArray(binWriter, ppShaderResourceViewsTEMP, NumberOfEntries);
            }
            return result;
        }


        /// <summary>
        /// Reads the index-buffer handle unconditionally, then two independent optional scalars,
        /// each behind its own flag byte.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_IAGETINDEXBUFFER LoadID3D11DEVICECONTEXT1_IAGETINDEXBUFFER(byte[] in_Data)
        {
            MemoryStream memStream = null;
            BinaryReader binReader = null;
            ID3D11DEVICECONTEXT1_IAGETINDEXBUFFER pObject = new ID3D11DEVICECONTEXT1_IAGETINDEXBUFFER();

            memStream = new MemoryStream(in_Data, 0, in_Data.Length);
            binReader = new BinaryReader(memStream);

            UInt64 parentValue = 0;
            Load(ref parentValue, binReader);
            pObject.ParentId = (uint) parentValue;
            UInt64 objectValue = 0;
            Load(ref objectValue, binReader);
            pObject.ObjectId = (uint) objectValue;
            UInt64 indexBufferValue = 0;
            Load(ref indexBufferValue, binReader);
            // The handle is read as 8 bytes and keeps only its low 32 bits.
            pObject.pIndexBuffer = (uint) indexBufferValue;
            pObject.bFormatPtr = binReader.ReadBoolean();
            if(pObject.bFormatPtr)
            {
                // Format is stored as a 4-byte unsigned value and cast back to the DXGI_FORMAT
                // enum. The cast accepts any 32-bit value, including ones that match no named
                // member.
                pObject.Format = ((DX11PayloadLoader.DXGI_FORMAT) (binReader.ReadUInt32()));
            }
            pObject.bOffsetPtr = binReader.ReadBoolean();
            if(pObject.bOffsetPtr)
            {
                // Offset is read only when flagged; otherwise it keeps the value the new record
                // started with.
                Load(ref pObject.Offset, binReader);
            }
            return pObject;
        }

        /// <summary>
        /// Writes the ids and pIndexBuffer as 64-bit values, then Format and Offset, each behind
        /// its own flag, in the order the loader reads them.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_IAGETINDEXBUFFER(ID3D11DEVICECONTEXT1_IAGETINDEXBUFFER in_pObject)
        {
            byte[] result = null;
            MemoryStream memStream = null;
            BinaryWriter binWriter = null;

            result = new byte[in_pObject.EncodeSize];
            memStream = new MemoryStream(result, 0, result.Length);
            binWriter = new BinaryWriter(memStream);
            UInt64 ParentId = in_pObject.ParentId;
            binWriter.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            binWriter.Write(ObjectId);
            UInt64 pIndexBuffer = in_pObject.pIndexBuffer;
            binWriter.Write(pIndexBuffer);
            binWriter.Write(in_pObject.bFormatPtr);
            if(in_pObject.bFormatPtr)
            {
                // The enum is cast to uint so exactly 4 bytes are written, the width ReadUInt32
                // reads in the loader.
                binWriter.Write(((uint) (in_pObject.Format)));
            }
            binWriter.Write(in_pObject.bOffsetPtr);
            if(in_pObject.bOffsetPtr)
            {
                binWriter.Write(in_pObject.Offset);
            }
            return result;
        }


        /// <summary>
        /// Has no optional parts: reads three 64-bit values (parent id, object id and the
        /// input-layout handle) and narrows each to uint.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_IAGETINPUTLAYOUT LoadID3D11DEVICECONTEXT1_IAGETINPUTLAYOUT(byte[] in_Data)
        {
            MemoryStream memStream = null;
            BinaryReader binReader = null;
            ID3D11DEVICECONTEXT1_IAGETINPUTLAYOUT pObject = new ID3D11DEVICECONTEXT1_IAGETINPUTLAYOUT();

            memStream = new MemoryStream(in_Data, 0, in_Data.Length);
            binReader = new BinaryReader(memStream);

            UInt64 parentValue = 0;
            Load(ref parentValue, binReader);
            pObject.ParentId = (uint) parentValue;
            UInt64 objectValue = 0;
            Load(ref objectValue, binReader);
            pObject.ObjectId = (uint) objectValue;
            UInt64 inputLayoutValue = 0;
            Load(ref inputLayoutValue, binReader);
            pObject.ppInputLayout = (uint) inputLayoutValue;
            return pObject;
        }

        /// <summary>
        /// Writes exactly three UInt64 values, 24 bytes in all; any room EncodeSize leaves beyond
        /// that stays zero.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_IAGETINPUTLAYOUT(ID3D11DEVICECONTEXT1_IAGETINPUTLAYOUT in_pObject)
        {
            byte[] result = null;
            MemoryStream memStream = null;
            BinaryWriter binWriter = null;

            result = new byte[in_pObject.EncodeSize];
            memStream = new MemoryStream(result, 0, result.Length);
            binWriter = new BinaryWriter(memStream);
            UInt64 ParentId = in_pObject.ParentId;
            binWriter.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            binWriter.Write(ObjectId);
            UInt64 ppInputLayout = in_pObject.ppInputLayout;
            binWriter.Write(ppInputLayout);
            return result;
        }


        /// <summary>
        /// Reads the two ids, then a flag that decides whether a 4-byte topology value follows.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_IAGETPRIMITIVETOPOLOGY LoadID3D11DEVICECONTEXT1_IAGETPRIMITIVETOPOLOGY(byte[] in_Data)
        {
            MemoryStream memStream = null;
            BinaryReader binReader = null;
            ID3D11DEVICECONTEXT1_IAGETPRIMITIVETOPOLOGY pObject = new ID3D11DEVICECONTEXT1_IAGETPRIMITIVETOPOLOGY();

            memStream = new MemoryStream(in_Data, 0, in_Data.Length);
            binReader = new BinaryReader(memStream);

            UInt64 parentValue = 0;
            Load(ref parentValue, binReader);
            pObject.ParentId = (uint) parentValue;
            UInt64 objectValue = 0;
            Load(ref objectValue, binReader);
            pObject.ObjectId = (uint) objectValue;
            pObject.bpTopologyPtr = binReader.ReadBoolean();
            if(pObject.bpTopologyPtr)
            {
                // The 4-byte value is reinterpreted as int before the enum cast, so a stored
                // 0xFFFFFFFF becomes -1 rather than causing an error.
                pObject.pTopology = ((DX11PayloadLoader.D3D_PRIMITIVE_TOPOLOGY) (((int) (binReader.ReadUInt32()))));
            }
            return pObject;
        }

        /// <summary>
        /// Writes the two ids and the topology flag; when the flag is set, the topology follows as
        /// 4 bytes.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_IAGETPRIMITIVETOPOLOGY(ID3D11DEVICECONTEXT1_IAGETPRIMITIVETOPOLOGY in_pObject)
        {
            byte[] result = null;
            MemoryStream memStream = null;
            BinaryWriter binWriter = null;

            result = new byte[in_pObject.EncodeSize];
            memStream = new MemoryStream(result, 0, result.Length);
            binWriter = new BinaryWriter(memStream);
            UInt64 ParentId = in_pObject.ParentId;
            binWriter.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            binWriter.Write(ObjectId);
            binWriter.Write(in_pObject.bpTopologyPtr);
            if(in_pObject.bpTopologyPtr)
            {
                // The cast through uint fixes the width at 4 bytes, matching ReadUInt32 on the
                // load side.
                binWriter.Write(((uint) (in_pObject.pTopology)));
            }
            return result;
        }


        /// <summary>
        /// Reads StartSlot and NumBuffers, then up to three arrays of length NumBuffers, in this
        /// order and each behind a flag: buffer handles stored in 64 bits and narrowed to uint,
        /// strides, and offsets.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_IAGETVERTEXBUFFERS LoadID3D11DEVICECONTEXT1_IAGETVERTEXBUFFERS(byte[] in_Data)
        {
            uint NumberOfEntries = 0;
            MemoryStream memStream = null;
            BinaryReader binReader = null;
            ID3D11DEVICECONTEXT1_IAGETVERTEXBUFFERS pObject = new ID3D11DEVICECONTEXT1_IAGETVERTEXBUFFERS();

            memStream = new MemoryStream(in_Data, 0, in_Data.Length);
            binReader = new BinaryReader(memStream);

            UInt64 parentValue = 0;
            Load(ref parentValue, binReader);
            pObject.ParentId = (uint) parentValue;
            UInt64 objectValue = 0;
            Load(ref objectValue, binReader);
            pObject.ObjectId = (uint) objectValue;
            Load(ref pObject.StartSlot, binReader);
            Load(ref pObject.NumBuffers, binReader);
            pObject.bppVertexBuffersPtr = binReader.ReadBoolean();
            if(pObject.bppVertexBuffersPtr)
            {
                NumberOfEntries = (pObject.NumBuffers*8)/8;
                UInt64[] ppVertexBuffersTEMP = new UInt64[NumberOfEntries];
                LoadArray(ref ppVertexBuffersTEMP, NumberOfEntries, binReader);
                pObject.ppVertexBuffers = new uint[NumberOfEntries];
                CopyArray64to32(ppVertexBuffersTEMP, ref pObject.ppVertexBuffers, NumberOfEntries);
            }
            pObject.bpStridesPtr = binReader.ReadBoolean();
            if(pObject.bpStridesPtr)
            {
                // Strides are 4-byte values, so NumBuffers 3 gives 3 * 4 / 4 = 3 entries, read
                // straight into a uint array.
                NumberOfEntries = (pObject.NumBuffers*4)/4;
                pObject.pStrides = new uint[NumberOfEntries];
                LoadArray(ref pObject.pStrides, NumberOfEntries, binReader);
            }
            pObject.bpOffsetsPtr = binReader.ReadBoolean();
            if(pObject.bpOffsetsPtr)
            {
                // Offsets use the same count as strides, so all three arrays of one record share
                // the length NumBuffers.
                NumberOfEntries = (pObject.NumBuffers*4)/4;
                pObject.pOffsets = new uint[NumberOfEntries];
                LoadArray(ref pObject.pOffsets, NumberOfEntries, binReader);
            }
            return pObject;
        }

        /// <summary>
        /// Writes the layout LoadID3D11DEVICECONTEXT1_IAGETVERTEXBUFFERS reads. With NumBuffers 2
        /// and all flags set, the bytes after NumBuffers are: flag, two widened handles, flag, two
        /// strides, flag, two offsets.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_IAGETVERTEXBUFFERS(ID3D11DEVICECONTEXT1_IAGETVERTEXBUFFERS in_pObject)
        {
            byte[] result = null;
            uint NumberOfEntries = 0;
            MemoryStream memStream = null;
            BinaryWriter binWriter = null;

            result = new byte[in_pObject.EncodeSize];
            memStream = new MemoryStream(result, 0, result.Length);
            binWriter = new BinaryWriter(memStream);
            UInt64 ParentId = in_pObject.ParentId;
            binWriter.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            binWriter.Write(ObjectId);
            binWriter.Write(in_pObject.StartSlot);
            binWriter.Write(in_pObject.NumBuffers);
            binWriter.Write(in_pObject.bppVertexBuffersPtr);
            if(in_pObject.bppVertexBuffersPtr)
            {
                NumberOfEntries = (in_pObject.NumBuffers*8)/8;
                UInt64[] ppVertexBuffersTEMP = new UInt64[NumberOfEntries];
                // Buffer handles are widened to UInt64 so each entry has the 8-byte width the
                // loader narrows back.
                CopyArray32to64(in_pObject.ppVertexBuffers, ref ppVertexBuffersTEMP, NumberOfEntries);
                EncodeArray(binWriter, ppVertexBuffersTEMP, NumberOfEntries);
            }
            binWriter.Write(in_pObject.bpStridesPtr);
            if(in_pObject.bpStridesPtr)
            {
                NumberOfEntries = (in_pObject.NumBuffers*4)/4;
                EncodeArray(binWriter, in_pObject.pStrides, NumberOfEntries);
            }
            binWriter.Write(in_pObject.bpOffsetsPtr);
            if(in_pObject.bpOffsetsPtr)
            {
                NumberOfEntries = (in_pObject.NumBuffers*4)/4;
                // pOffsets goes last, and NumBuffers values are taken from it as uints.
                EncodeArray(binWriter, in_pObject.pOffsets, NumberOfEntries);
            }
            return result;
        }
    }
}
