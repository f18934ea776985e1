/*
 * Converts recorded ID3D11DeviceContext1 call records to and from flat byte arrays. Most call
 * types here have a Load method and an Encode method. Load wraps the input in a BinaryReader and
 * fills a new record field by field. Encode fills a buffer of exactly EncodeSize bytes through a
 * BinaryWriter. Every record starts with ParentId and ObjectId stored as 64-bit values. Optional
 * pointer data is preceded by a one-byte presence flag, and handle arrays are widened to 64 bits
 * in the stream. A Load method and its Encode method must visit the same fields in the same order,
 * because nothing in the bytes marks where one field ends and the next begins.
 */
using System;
using System.IO;

namespace Database.Liaisons.DX11
{
    public partial class DX11PayloadLoader
    {
        #region ID3D11DEVICECONTEXT1_DSSETCONSTANTBUFFERS

        /// <summary>
        /// Serializes a DSSetConstantBuffers record: the two ids, StartSlot, NumBuffers, then a
        /// presence flag and, only if it is set, the buffer handles. The output length comes from
        /// EncodeSize rather than from what is written, so that property has to agree with the
        /// bytes produced here.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_DSSETCONSTANTBUFFERS(ID3D11DEVICECONTEXT1_DSSETCONSTANTBUFFERS in_pObject)
        {
            // A MemoryStream over a supplied array cannot grow, so writing past EncodeSize throws
            // NotSupportedException. Writing fewer bytes leaves trailing zero bytes in the
            // returned array.
            byte[] data = new byte[in_pObject.EncodeSize];

            uint count = 0;

            MemoryStream mStream = new MemoryStream(data, 0, data.Length);
            BinaryWriter binStream = new BinaryWriter(mStream);

            // Both ids are widened to 8 bytes each, giving a 16-byte header; the loaders read them
            // back as 64-bit values and cast them down to 32 bits.
            binStream.Write((UInt64)in_pObject.ParentId);
            binStream.Write((UInt64)in_pObject.ObjectId);
            binStream.Write(in_pObject.StartSlot);
            binStream.Write(in_pObject.NumBuffers);
            // The flag is written even when it is false, so a reader can tell whether a handle
            // array follows; when it is false nothing else is written for this field.
            binStream.Write(in_pObject.bppConstantBuffersPtr);
            if (in_pObject.bppConstantBuffersPtr == true)
            {
                // This works out to NumBuffers entries: for NumBuffers = 3, 3 * 8 = 24 and 24 / 8
                // = 3.
                count = ((uint)((in_pObject.NumBuffers * 8)) / 8);
                // The 32-bit handles are copied into a 64-bit staging array so that each takes a
                // 64-bit slot in the stream, which matches the 64-bit reads on the loading side.
                // ppConstantBuffers must hold at least count entries.
                UInt64[] array = new UInt64[count];
                CopyArray32to64(in_pObject.ppConstantBuffers, ref array, count);
                EncodeArray(binStream, array, count);
            }

            return data;
        }

        /// <summary>
        /// Parses a DSSetConstantBuffers1 record in exactly the order
        /// EncodeID3D11DEVICECONTEXT1_DSSETCONSTANTBUFFERS1 writes it. Each of the three optional
        /// arrays has its own flag, and all three are sized from NumBuffers. NumBuffers therefore
        /// has to be read before any flag.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_DSSETCONSTANTBUFFERS1 LoadID3D11DEVICECONTEXT1_DSSETCONSTANTBUFFERS1(byte[] in_Data)
        {
            uint count = 0;

            MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binStream = new BinaryReader(mStream);

            ID3D11DEVICECONTEXT1_DSSETCONSTANTBUFFERS1 pObject = new ID3D11DEVICECONTEXT1_DSSETCONSTANTBUFFERS1();
            UInt64 local_ParentId = 0UL;
            Load(ref local_ParentId, binStream);
            // Only the low 32 bits of the stored 64-bit id survive this cast.
            pObject.ParentId = (UInt32)local_ParentId;

            UInt64 local_ObjectId = 0UL;
            Load(ref local_ObjectId, binStream);
            pObject.ObjectId = (UInt32)local_ObjectId;
            Load(ref pObject.StartSlot, binStream);
            Load(ref pObject.NumBuffers, binStream);
            // ReadBoolean consumes one byte. When it is false, ppConstantBuffers stays as the new
            // object left it and no array bytes are consumed.
            pObject.bppConstantBuffersPtr = binStream.ReadBoolean();
            if (pObject.bppConstantBuffersPtr == true)
            {
                count = ((uint)((pObject.NumBuffers * 8)) / 8);
                UInt64[] array = new UInt64[count];
                // The entries are read as 64-bit values and then narrowed by CopyArray64to32 into
                // a freshly allocated 32-bit array. For NumBuffers = 2 this consumes two 64-bit
                // values.
                LoadArray(ref array, count, binStream);
                pObject.ppConstantBuffers = new UInt32[count];
                CopyArray64to32(array, ref pObject.ppConstantBuffers, count);
            }
            // Unlike the buffer handles, first-constant values are loaded straight into a 32-bit
            // array, with no 64-bit staging.
            pObject.bpFirstConstantPtr = binStream.ReadBoolean();
            if (pObject.bpFirstConstantPtr == true)
            {
                // This uses the same count derivation as above with 4 as the factor: NumBuffers =
                // 2 gives 8 / 4 = 2 entries.
                count = ((uint)((pObject.NumBuffers * 4)) / 4);
                pObject.pFirstConstant = new UInt32[count];
                LoadArray(ref pObject.pFirstConstant, count, binStream);
            }
            // This flag is read only after the first-constant array, if present, has been
            // consumed. Reordering these reads would misalign every later field.
            pObject.bpNumConstantsPtr = binStream.ReadBoolean();
            if (pObject.bpNumConstantsPtr == true)
            {
                count = ((uint)((pObject.NumBuffers * 4)) / 4);
                pObject.pNumConstants = new UInt32[count];
                LoadArray(ref pObject.pNumConstants, count, binStream);
            }

            return pObject;
        }

        /// <summary>
        /// Writes the DSSetConstantBuffers1 layout that
        /// LoadID3D11DEVICECONTEXT1_DSSETCONSTANTBUFFERS1 reads. Each array is written only when
        /// its flag is true, and always with NumBuffers entries, so any present array must have at
        /// least that many elements.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_DSSETCONSTANTBUFFERS1(ID3D11DEVICECONTEXT1_DSSETCONSTANTBUFFERS1 in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];

            uint count = 0;

            MemoryStream mStream = new MemoryStream(data, 0, data.Length);
            BinaryWriter binStream = new BinaryWriter(mStream);

            binStream.Write((UInt64)in_pObject.ParentId);
            binStream.Write((UInt64)in_pObject.ObjectId);
            binStream.Write(in_pObject.StartSlot);
            binStream.Write(in_pObject.NumBuffers);
            binStream.Write(in_pObject.bppConstantBuffersPtr);
            if (in_pObject.bppConstantBuffersPtr == true)
            {
                count = ((uint)((in_pObject.NumBuffers * 8)) / 8);
                UInt64[] array = new UInt64[count];
                // Buffer handles are widened to 64 bits here, but the two constant arrays below
                // are written as they are.
                CopyArray32to64(in_pObject.ppConstantBuffers, ref array, count);
                EncodeArray(binStream, array, count);
            }
            // pFirstConstant goes out as 32-bit values with no widening, which matches the direct
            // 32-bit load in the reader.
            binStream.Write(in_pObject.bpFirstConstantPtr);
            if (in_pObject.bpFirstConstantPtr == true)
            {
                count = ((uint)((in_pObject.NumBuffers * 4)) / 4);
                EncodeArray(binStream, in_pObject.pFirstConstant, count);
            }
            // The position of this flag in the stream shifts depending on whether pFirstConstant
            // was written before it.
            binStream.Write(in_pObject.bpNumConstantsPtr);
            if (in_pObject.bpNumConstantsPtr == true)
            {
                count = ((uint)((in_pObject.NumBuffers * 4)) / 4);
                EncodeArray(binStream, in_pObject.pNumConstants, count);
            }

            return data;
        }
        #endregion

        #region ID3D11DEVICECONTEXT1_DSSETSAMPLERS

        /// <summary>
        /// Parses a DSSetSamplers record. It has the same layout as the constant-buffer record:
        /// ids, StartSlot, NumSamplers, a flag, and an optional list of handles stored as 64-bit
        /// values and narrowed to 32 bits.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_DSSETSAMPLERS LoadID3D11DEVICECONTEXT1_DSSETSAMPLERS(byte[] in_Data)
        {
            uint count = 0;

            MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binStream = new BinaryReader(mStream);

            ID3D11DEVICECONTEXT1_DSSETSAMPLERS pObject = new ID3D11DEVICECONTEXT1_DSSETSAMPLERS();
            UInt64 local_ParentId = 0UL;
            Load(ref local_ParentId, binStream);
            pObject.ParentId = (UInt32)local_ParentId;

            UInt64 local_ObjectId = 0UL;
            Load(ref local_ObjectId, binStream);
            pObject.ObjectId = (UInt32)local_ObjectId;
            Load(ref pObject.StartSlot, binStream);
            Load(ref pObject.NumSamplers, binStream);
            pObject.bppSamplersPtr = binStream.ReadBoolean();
            if (pObject.bppSamplersPtr == true)
            {
                // This yields NumSamplers entries: 4 samplers give 32 / 8 = 4.
                count = ((uint)((pObject.NumSamplers * 8)) / 8);
                UInt64[] array = new UInt64[count];
                LoadArray(ref array, count, binStream);
                pObject.ppSamplers = new UInt32[count];
                CopyArray64to32(array, ref pObject.ppSamplers, count);
            }

            return pObject;
        }

        /// <summary>
        /// Mirrors LoadID3D11DEVICECONTEXT1_DSSETSAMPLERS field for field. When the flag is set,
        /// ppSamplers must hold at least NumSamplers entries.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_DSSETSAMPLERS(ID3D11DEVICECONTEXT1_DSSETSAMPLERS in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];

            uint count = 0;

            MemoryStream mStream = new MemoryStream(data, 0, data.Length);
            BinaryWriter binStream = new BinaryWriter(mStream);

            binStream.Write((UInt64)in_pObject.ParentId);
            binStream.Write((UInt64)in_pObject.ObjectId);
            binStream.Write(in_pObject.StartSlot);
            binStream.Write(in_pObject.NumSamplers);
            binStream.Write(in_pObject.bppSamplersPtr);
            if (in_pObject.bppSamplersPtr == true)
            {
                count = ((uint)((in_pObject.NumSamplers * 8)) / 8);
                UInt64[] array = new UInt64[count];
                CopyArray32to64(in_pObject.ppSamplers, ref array, count);
                EncodeArray(binStream, array, count);
            }

            return data;
        }
        #endregion

        #region ID3D11DEVICECONTEXT1_DSSETSHADER

        /// <summary>
        /// Parses a DSSetShader record. Unlike the slot-based records, the third field is a single
        /// shader handle stored as a 64-bit value. It is followed by the class-instance count and
        /// an optional list of class-instance handles.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_DSSETSHADER LoadID3D11DEVICECONTEXT1_DSSETSHADER(byte[] in_Data)
        {
            uint count = 0;

            MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binStream = new BinaryReader(mStream);

            ID3D11DEVICECONTEXT1_DSSETSHADER pObject = new ID3D11DEVICECONTEXT1_DSSETSHADER();
            UInt64 local_ParentId = 0UL;
            Load(ref local_ParentId, binStream);
            pObject.ParentId = (UInt32)local_ParentId;

            UInt64 local_ObjectId = 0UL;
            Load(ref local_ObjectId, binStream);
            pObject.ObjectId = (UInt32)local_ObjectId;
            UInt64 local_pDomainShader = 0UL;
            Load(ref local_pDomainShader, binStream);
            // The 64-bit stored handle is cut down to 32 bits; any upper bits are dropped.
            pObject.pDomainShader = (UInt32)local_pDomainShader;
            Load(ref pObject.NumClassInstances, binStream);
            pObject.bppClassInstancesPtr = binStream.ReadBoolean();
            if (pObject.bppClassInstancesPtr == true)
            {
                // The count equals NumClassInstances, for example 2 * 8 / 8 = 2.
                count = ((uint)((pObject.NumClassInstances * 8)) / 8);
                UInt64[] array = new UInt64[count];
                LoadArray(ref array, count, binStream);
                pObject.ppClassInstances = new UInt32[count];
                CopyArray64to32(array, ref pObject.ppClassInstances, count);
            }

            return pObject;
        }

        /// <summary>
        /// Writes the DSSetShader layout in the order LoadID3D11DEVICECONTEXT1_DSSETSHADER reads
        /// it.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_DSSETSHADER(ID3D11DEVICECONTEXT1_DSSETSHADER in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];

            uint count = 0;

            MemoryStream mStream = new MemoryStream(data, 0, data.Length);
            BinaryWriter binStream = new BinaryWriter(mStream);

            binStream.Write((UInt64)in_pObject.ParentId);
            binStream.Write((UInt64)in_pObject.ObjectId);
            // The shader handle is widened to 8 bytes because the loader reads a 64-bit value at
            // this position.
            binStream.Write((UInt64)in_pObject.pDomainShader);
            binStream.Write(in_pObject.NumClassInstances);
            binStream.Write(in_pObject.bppClassInstancesPtr);
            if (in_pObject.bppClassInstancesPtr == true)
            {
                count = ((uint)((in_pObject.NumClassInstances * 8)) / 8);
                UInt64[] array = new UInt64[count];
                CopyArray32to64(in_pObject.ppClassInstances, ref array, count);
                EncodeArray(binStream, array, count);
            }

            return data;
        }
        #endregion

        #region ID3D11DEVICECONTEXT1_DSSETSHADERRESOURCES

        /// <summary>
        /// Parses a DSSetShaderResources record: ids, StartSlot, NumViews, a flag, and, when the
        /// flag is set, NumViews view handles read as 64-bit values and narrowed.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_DSSETSHADERRESOURCES LoadID3D11DEVICECONTEXT1_DSSETSHADERRESOURCES(byte[] in_Data)
        {
            uint count = 0;

            MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binStream = new BinaryReader(mStream);

            ID3D11DEVICECONTEXT1_DSSETSHADERRESOURCES pObject = new ID3D11DEVICECONTEXT1_DSSETSHADERRESOURCES();
            UInt64 local_ParentId = 0UL;
            Load(ref local_ParentId, binStream);
            pObject.ParentId = (UInt32)local_ParentId;

            UInt64 local_ObjectId = 0UL;
            Load(ref local_ObjectId, binStream);
            pObject.ObjectId = (UInt32)local_ObjectId;
            Load(ref pObject.StartSlot, binStream);
            Load(ref pObject.NumViews, binStream);
            pObject.bppShaderResourceViewsPtr = binStream.ReadBoolean();
            if (pObject.bppShaderResourceViewsPtr == true)
            {
                // NumViews = 5 gives 40 / 8 = 5 entries.
                count = ((uint)((pObject.NumViews * 8)) / 8);
                UInt64[] array = new UInt64[count];
                LoadArray(ref array, count, binStream);
                pObject.ppShaderResourceViews = new UInt32[count];
                CopyArray64to32(array, ref pObject.ppShaderResourceViews, count);
            }

            return pObject;
        }

        /// <summary>
        /// Mirrors the shader-resources loader. ppShaderResourceViews must hold at least NumViews
        /// entries when the flag is set.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_DSSETSHADERRESOURCES(ID3D11DEVICECONTEXT1_DSSETSHADERRESOURCES in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];

            uint count = 0;

            MemoryStream mStream = new MemoryStream(data, 0, data.Length);
            BinaryWriter binStream = new BinaryWriter(mStream);

            binStream.Write((UInt64)in_pObject.ParentId);
            binStream.Write((UInt64)in_pObject.ObjectId);
            binStream.Write(in_pObject.StartSlot);
            binStream.Write(in_pObject.NumViews);
            binStream.Write(in_pObject.bppShaderResourceViewsPtr);
            if (in_pObject.bppShaderResourceViewsPtr == true)
            {
                // This count matches the one the loader derives, so both sides move over the same
                // number of 64-bit slots.
                count = ((uint)((in_pObject.NumViews * 8)) / 8);
                UInt64[] array = new UInt64[count];
                CopyArray32to64(in_pObject.ppShaderResourceViews, ref array, count);
                EncodeArray(binStream, array, count);
            }

            return data;
        }
        #endregion

        #region ID3D11DEVICECONTEXT1_END

        /// <summary>
        /// Parses an End record: three 64-bit fields with no optional parts. No count variable is
        /// needed, and the record has a fixed length.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_END LoadID3D11DEVICECONTEXT1_END(byte[] in_Data)
        {

            MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binStream = new BinaryReader(mStream);

            ID3D11DEVICECONTEXT1_END pObject = new ID3D11DEVICECONTEXT1_END();
            UInt64 local_ParentId = 0UL;
            Load(ref local_ParentId, binStream);
            pObject.ParentId = (UInt32)local_ParentId;

            UInt64 local_ObjectId = 0UL;
            Load(ref local_ObjectId, binStream);
            pObject.ObjectId = (UInt32)local_ObjectId;
            UInt64 local_pAsync = 0UL;
            Load(ref local_pAsync, binStream);
            // The async-object handle keeps only its low 32 bits.
            pObject.pAsync = (UInt32)local_pAsync;

            return pObject;
        }

        /// <summary>
        /// Writes ids and pAsync as three 8-byte values, 24 bytes in all; any extra EncodeSize
        /// bytes remain zero.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_END(ID3D11DEVICECONTEXT1_END in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];


            MemoryStream mStream = new MemoryStream(data, 0, data.Length);
            BinaryWriter binStream = new BinaryWriter(mStream);

            binStream.Write((UInt64)in_pObject.ParentId);
            binStream.Write((UInt64)in_pObject.ObjectId);
            // The handle is widened to match the 64-bit read in LoadID3D11DEVICECONTEXT1_END.
            binStream.Write((UInt64)in_pObject.pAsync);

            return data;
        }
        #endregion

        #region ID3D11DEVICECONTEXT1_EXECUTECOMMANDLIST

        /// <summary>
        /// Parses an ExecuteCommandList record. The command-list handle is stored as 64 bits and
        /// comes before RestoreContextState, which is read with the Load overload for its field
        /// type.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_EXECUTECOMMANDLIST LoadID3D11DEVICECONTEXT1_EXECUTECOMMANDLIST(byte[] in_Data)
        {

            MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binStream = new BinaryReader(mStream);

            ID3D11DEVICECONTEXT1_EXECUTECOMMANDLIST pObject = new ID3D11DEVICECONTEXT1_EXECUTECOMMANDLIST();
            UInt64 local_ParentId = 0UL;
            Load(ref local_ParentId, binStream);
            pObject.ParentId = (UInt32)local_ParentId;

            UInt64 local_ObjectId = 0UL;
            Load(ref local_ObjectId, binStream);
            pObject.ObjectId = (UInt32)local_ObjectId;
            UInt64 local_pCommandList = 0UL;
            Load(ref local_pCommandList, binStream);
            pObject.pCommandList = (UInt32)local_pCommandList;
            // This is read after pCommandList because the encoder writes it there.
            Load(ref pObject.RestoreContextState, binStream);

            return pObject;
        }

        /// <summary>
        /// Writes ids, the widened command-list handle, then RestoreContextState, in the loader's
        /// order.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_EXECUTECOMMANDLIST(ID3D11DEVICECONTEXT1_EXECUTECOMMANDLIST in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];


            MemoryStream mStream = new MemoryStream(data, 0, data.Length);
            BinaryWriter binStream = new BinaryWriter(mStream);

            binStream.Write((UInt64)in_pObject.ParentId);
            binStream.Write((UInt64)in_pObject.ObjectId);
            binStream.Write((UInt64)in_pObject.pCommandList);
            // The BinaryWriter overload is chosen by the field's type, and the matching Load
            // overload must read the same number of bytes.
            binStream.Write(in_pObject.RestoreContextState);

            return data;
        }
        #endregion

        #region ID3D11DEVICECONTEXT1_FINISHCOMMANDLIST

        /// <summary>
        /// Parses a FinishCommandList record: ids, Return, RestoreDeferredContextState, and last
        /// the output command-list handle stored as 64 bits.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_FINISHCOMMANDLIST LoadID3D11DEVICECONTEXT1_FINISHCOMMANDLIST(byte[] in_Data)
        {

            MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binStream = new BinaryReader(mStream);

            ID3D11DEVICECONTEXT1_FINISHCOMMANDLIST pObject = new ID3D11DEVICECONTEXT1_FINISHCOMMANDLIST();
            UInt64 local_ParentId = 0UL;
            Load(ref local_ParentId, binStream);
            pObject.ParentId = (UInt32)local_ParentId;

            UInt64 local_ObjectId = 0UL;
            Load(ref local_ObjectId, binStream);
            pObject.ObjectId = (UInt32)local_ObjectId;
            Load(ref pObject.Return, binStream);
            Load(ref pObject.RestoreDeferredContextState, binStream);
            UInt64 local_ppCommandList = 0UL;
            Load(ref local_ppCommandList, binStream);
            // The 64-bit stored handle is narrowed to 32 bits.
            pObject.ppCommandList = (UInt32)local_ppCommandList;

            return pObject;
        }

        /// <summary>
        /// Writes the fields in the same sequence LoadID3D11DEVICECONTEXT1_FINISHCOMMANDLIST reads
        /// them.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_FINISHCOMMANDLIST(ID3D11DEVICECONTEXT1_FINISHCOMMANDLIST in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];


            MemoryStream mStream = new MemoryStream(data, 0, data.Length);
            BinaryWriter binStream = new BinaryWriter(mStream);

            binStream.Write((UInt64)in_pObject.ParentId);
            binStream.Write((UInt64)in_pObject.ObjectId);
            binStream.Write(in_pObject.Return);
            binStream.Write(in_pObject.RestoreDeferredContextState);
            // The handle comes last and is widened to 8 bytes.
            binStream.Write((UInt64)in_pObject.ppCommandList);

            return data;
        }
        #endregion

        #region ID3D11DEVICECONTEXT1_FLUSH

        /// <summary>
        /// Parses a Flush record, which carries only the two ids, so exactly 16 bytes are read.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_FLUSH LoadID3D11DEVICECONTEXT1_FLUSH(byte[] in_Data)
        {

            MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binStream = new BinaryReader(mStream);

            ID3D11DEVICECONTEXT1_FLUSH pObject = new ID3D11DEVICECONTEXT1_FLUSH();
            UInt64 local_ParentId = 0UL;
            Load(ref local_ParentId, binStream);
            pObject.ParentId = (UInt32)local_ParentId;

            UInt64 local_ObjectId = 0UL;
            Load(ref local_ObjectId, binStream);
            pObject.ObjectId = (UInt32)local_ObjectId;

            return pObject;
        }

        /// <summary>
        /// Writes the 16-byte id header and nothing else.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_FLUSH(ID3D11DEVICECONTEXT1_FLUSH in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];


            MemoryStream mStream = new MemoryStream(data, 0, data.Length);
            BinaryWriter binStream = new BinaryWriter(mStream);

            binStream.Write((UInt64)in_pObject.ParentId);
            binStream.Write((UInt64)in_pObject.ObjectId);

            return data;
        }
        #endregion

        #region ID3D11DEVICECONTEXT1_GENERATEMIPS

        /// <summary>
        /// Parses a GenerateMips record: ids followed by one shader-resource-view handle stored as
        /// 64 bits.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_GENERATEMIPS LoadID3D11DEVICECONTEXT1_GENERATEMIPS(byte[] in_Data)
        {

            MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binStream = new BinaryReader(mStream);

            ID3D11DEVICECONTEXT1_GENERATEMIPS pObject = new ID3D11DEVICECONTEXT1_GENERATEMIPS();
            UInt64 local_ParentId = 0UL;
            Load(ref local_ParentId, binStream);
            pObject.ParentId = (UInt32)local_ParentId;

            UInt64 local_ObjectId = 0UL;
            Load(ref local_ObjectId, binStream);
            pObject.ObjectId = (UInt32)local_ObjectId;
            UInt64 local_pShaderResourceView = 0UL;
            Load(ref local_pShaderResourceView, binStream);
            pObject.pShaderResourceView = (UInt32)local_pShaderResourceView;

            return pObject;
        }

        /// <summary>
        /// Writes the ids and the widened view handle as three 8-byte values.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_GENERATEMIPS(ID3D11DEVICECONTEXT1_GENERATEMIPS in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];


            MemoryStream mStream = new MemoryStream(data, 0, data.Length);
            BinaryWriter binStream = new BinaryWriter(mStream);

            binStream.Write((UInt64)in_pObject.ParentId);
            binStream.Write((UInt64)in_pObject.ObjectId);
            binStream.Write((UInt64)in_pObject.pShaderResourceView);

            return data;
        }
        #endregion

        #region ID3D11DEVICECONTEXT1_GETCONTEXTFLAGS

        /// <summary>
        /// Parses a GetContextFlags record: the ids followed by the Return value.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_GETCONTEXTFLAGS LoadID3D11DEVICECONTEXT1_GETCONTEXTFLAGS(byte[] in_Data)
        {

            MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binStream = new BinaryReader(mStream);

            ID3D11DEVICECONTEXT1_GETCONTEXTFLAGS pObject = new ID3D11DEVICECONTEXT1_GETCONTEXTFLAGS();
            UInt64 local_ParentId = 0UL;
            Load(ref local_ParentId, binStream);
            pObject.ParentId = (UInt32)local_ParentId;

            UInt64 local_ObjectId = 0UL;
            Load(ref local_ObjectId, binStream);
            pObject.ObjectId = (UInt32)local_ObjectId;
            Load(ref pObject.Return, binStream);

            return pObject;
        }

        /// <summary>
        /// Writes the ids, then Return with the writer overload for its field type.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_GETCONTEXTFLAGS(ID3D11DEVICECONTEXT1_GETCONTEXTFLAGS in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];


            MemoryStream mStream = new MemoryStream(data, 0, data.Length);
            BinaryWriter binStream = new BinaryWriter(mStream);

            binStream.Write((UInt64)in_pObject.ParentId);
            binStream.Write((UInt64)in_pObject.ObjectId);
            binStream.Write(in_pObject.Return);

            return data;
        }
        #endregion

        #region ID3D11DEVICECONTEXT1_GETDATA

        /// <summary>
        /// Parses a GetData record. pData is present only when its flag is set, but DataSize and
        /// GetDataFlags always follow. Their offsets therefore shift by the size of pData whenever
        /// the flag is true.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_GETDATA LoadID3D11DEVICECONTEXT1_GETDATA(byte[] in_Data)
        {

            MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binStream = new BinaryReader(mStream);

            ID3D11DEVICECONTEXT1_GETDATA pObject = new ID3D11DEVICECONTEXT1_GETDATA();
            UInt64 local_ParentId = 0UL;
            Load(ref local_ParentId, binStream);
            pObject.ParentId = (UInt32)local_ParentId;

            UInt64 local_ObjectId = 0UL;
            Load(ref local_ObjectId, binStream);
            pObject.ObjectId = (UInt32)local_ObjectId;
            Load(ref pObject.Return, binStream);
            UInt64 local_pAsync = 0UL;
            Load(ref local_pAsync, binStream);
            pObject.pAsync = (UInt32)local_pAsync;
            pObject.bpDataPtr = binStream.ReadBoolean();
            if (pObject.bpDataPtr == true)
            {
                // When the flag is false, pData keeps the default from the new object and no bytes
                // are consumed here.
                Load(ref pObject.pData, binStream);
            }
            Load(ref pObject.DataSize, binStream);
            Load(ref pObject.GetDataFlags, binStream);

            return pObject;
        }

        /// <summary>
        /// Writes the GetData layout: Return, widened pAsync, flag, optional pData, then DataSize
        /// and GetDataFlags unconditionally.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_GETDATA(ID3D11DEVICECONTEXT1_GETDATA in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];


            MemoryStream mStream = new MemoryStream(data, 0, data.Length);
            BinaryWriter binStream = new BinaryWriter(mStream);

            binStream.Write((UInt64)in_pObject.ParentId);
            binStream.Write((UInt64)in_pObject.ObjectId);
            binStream.Write(in_pObject.Return);
            binStream.Write((UInt64)in_pObject.pAsync);
            binStream.Write(in_pObject.bpDataPtr);
            if (in_pObject.bpDataPtr == true)
            {
                // This is written only when the flag is set, matching the conditional read in the
                // loader.
                binStream.Write(in_pObject.pData);
            }
            binStream.Write(in_pObject.DataSize);
            binStream.Write(in_pObject.GetDataFlags);

            return data;
        }
        #endregion

        #region ID3D11DEVICECONTEXT1_GETDEVICE

        /// <summary>
        /// Parses a GetDevice record: ids and one device handle, each stored as 64 bits.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_GETDEVICE LoadID3D11DEVICECONTEXT1_GETDEVICE(byte[] in_Data)
        {

            MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binStream = new BinaryReader(mStream);

            ID3D11DEVICECONTEXT1_GETDEVICE pObject = new ID3D11DEVICECONTEXT1_GETDEVICE();
            UInt64 local_ParentId = 0UL;
            Load(ref local_ParentId, binStream);
            pObject.ParentId = (UInt32)local_ParentId;

            UInt64 local_ObjectId = 0UL;
            Load(ref local_ObjectId, binStream);
            pObject.ObjectId = (UInt32)local_ObjectId;
            UInt64 local_ppDevice = 0UL;
            Load(ref local_ppDevice, binStream);
            pObject.ppDevice = (UInt32)local_ppDevice;

            return pObject;
        }

        /// <summary>
        /// Writes three 8-byte values: the ids and the widened device handle.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_GETDEVICE(ID3D11DEVICECONTEXT1_GETDEVICE in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];


            MemoryStream mStream = new MemoryStream(data, 0, data.Length);
            BinaryWriter binStream = new BinaryWriter(mStream);

            binStream.Write((UInt64)in_pObject.ParentId);
            binStream.Write((UInt64)in_pObject.ObjectId);
            binStream.Write((UInt64)in_pObject.ppDevice);

            return data;
        }
        #endregion

        #region ID3D11DEVICECONTEXT1_GETPREDICATION

        /// <summary>
        /// Parses a GetPredication record. The predicate handle is always present; the predicate
        /// value follows only when its flag is set.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_GETPREDICATION LoadID3D11DEVICECONTEXT1_GETPREDICATION(byte[] in_Data)
        {

            MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binStream = new BinaryReader(mStream);

            ID3D11DEVICECONTEXT1_GETPREDICATION pObject = new ID3D11DEVICECONTEXT1_GETPREDICATION();
            UInt64 local_ParentId = 0UL;
            Load(ref local_ParentId, binStream);
            pObject.ParentId = (UInt32)local_ParentId;

            UInt64 local_ObjectId = 0UL;
            Load(ref local_ObjectId, binStream);
            pObject.ObjectId = (UInt32)local_ObjectId;
            UInt64 local_ppPredicate = 0UL;
            Load(ref local_ppPredicate, binStream);
            pObject.ppPredicate = (UInt32)local_ppPredicate;
            pObject.bpPredicateValuePtr = binStream.ReadBoolean();
            if (pObject.bpPredicateValuePtr == true)
            {
                Load(ref pObject.pPredicateValue, binStream);
            }

            return pObject;
        }

        /// <summary>
        /// Writes the predicate handle unconditionally, then the flag, and then the value only if
        /// the flag is true.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_GETPREDICATION(ID3D11DEVICECONTEXT1_GETPREDICATION in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];


            MemoryStream mStream = new MemoryStream(data, 0, data.Length);
            BinaryWriter binStream = new BinaryWriter(mStream);

            binStream.Write((UInt64)in_pObject.ParentId);
            binStream.Write((UInt64)in_pObject.ObjectId);
            binStream.Write((UInt64)in_pObject.ppPredicate);
            binStream.Write(in_pObject.bpPredicateValuePtr);
            if (in_pObject.bpPredicateValuePtr == true)
            {
                binStream.Write(in_pObject.pPredicateValue);
            }

            return data;
        }
        #endregion

        #region ID3D11DEVICECONTEXT1_GETPRIVATEDATA

        /// <summary>
        /// Parses a GetPrivateData record: ids, Return, a GUID through LoadGUID, an optional
        /// pDataSize guarded by its flag, and then pData.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_GETPRIVATEDATA LoadID3D11DEVICECONTEXT1_GETPRIVATEDATA(byte[] in_Data)
        {

            MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binStream = new BinaryReader(mStream);

            ID3D11DEVICECONTEXT1_GETPRIVATEDATA pObject = new ID3D11DEVICECONTEXT1_GETPRIVATEDATA();
            UInt64 local_ParentId = 0UL;
            Load(ref local_ParentId, binStream);
            pObject.ParentId = (UInt32)local_ParentId;

            UInt64 local_ObjectId = 0UL;
            Load(ref local_ObjectId, binStream);
            pObject.ObjectId = (UInt32)local_ObjectId;
            Load(ref pObject.Return, binStream);
            pObject.guid = LoadGUID(binStream);
            pObject.bpDataSizePtr = binStream.ReadBoolean();
            if (pObject.bpDataSizePtr == true)
            {
                Load(ref pObject.pDataSize, binStream);
            }
            // pData is read whether or not bpDataSizePtr was set, because the encoder always
            // writes it.
            Load(ref pObject.pData, binStream);

            return pObject;
        }

        /// <summary>
        /// Writes the GetPrivateData layout. The GUID goes through EncodeGUID, so its byte form
        /// must match what LoadGUID expects.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_GETPRIVATEDATA(ID3D11DEVICECONTEXT1_GETPRIVATEDATA in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];


            MemoryStream mStream = new MemoryStream(data, 0, data.Length);
            BinaryWriter binStream = new BinaryWriter(mStream);

            binStream.Write((UInt64)in_pObject.ParentId);
            binStream.Write((UInt64)in_pObject.ObjectId);
            binStream.Write(in_pObject.Return);
            EncodeGUID(binStream, in_pObject.guid);
            binStream.Write(in_pObject.bpDataSizePtr);
            if (in_pObject.bpDataSizePtr == true)
            {
                binStream.Write(in_pObject.pDataSize);
            }
            // This is written regardless of bpDataSizePtr, which keeps the stream aligned with the
            // unconditional read in the loader.
            binStream.Write(in_pObject.pData);

            return data;
        }
        #endregion

        #region ID3D11DEVICECONTEXT1_GETRESOURCEMINLOD

        /// <summary>
        /// Parses a GetResourceMinLOD record. Return comes before the 64-bit resource handle.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_GETRESOURCEMINLOD LoadID3D11DEVICECONTEXT1_GETRESOURCEMINLOD(byte[] in_Data)
        {

            MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binStream = new BinaryReader(mStream);

            ID3D11DEVICECONTEXT1_GETRESOURCEMINLOD pObject = new ID3D11DEVICECONTEXT1_GETRESOURCEMINLOD();
            UInt64 local_ParentId = 0UL;
            Load(ref local_ParentId, binStream);
            pObject.ParentId = (UInt32)local_ParentId;

            UInt64 local_ObjectId = 0UL;
            Load(ref local_ObjectId, binStream);
            pObject.ObjectId = (UInt32)local_ObjectId;
            Load(ref pObject.Return, binStream);
            UInt64 local_pResource = 0UL;
            Load(ref local_pResource, binStream);
            pObject.pResource = (UInt32)local_pResource;

            return pObject;
        }

        /// <summary>
        /// Writes Return first, then the widened resource handle, matching the loader's order.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_GETRESOURCEMINLOD(ID3D11DEVICECONTEXT1_GETRESOURCEMINLOD in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];


            MemoryStream mStream = new MemoryStream(data, 0, data.Length);
            BinaryWriter binStream = new BinaryWriter(mStream);

            binStream.Write((UInt64)in_pObject.ParentId);
            binStream.Write((UInt64)in_pObject.ObjectId);
            binStream.Write(in_pObject.Return);
            binStream.Write((UInt64)in_pObject.pResource);

            return data;
        }
        #endregion

        #region ID3D11DEVICECONTEXT1_GETTYPE

        /// <summary>
        /// Parses a GetType record, whose Return is an enum stored as a 32-bit unsigned value.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_GETTYPE LoadID3D11DEVICECONTEXT1_GETTYPE(byte[] in_Data)
        {

            MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader binStream = new BinaryReader(mStream);

            ID3D11DEVICECONTEXT1_GETTYPE pObject = new ID3D11DEVICECONTEXT1_GETTYPE();
            UInt64 local_ParentId = 0UL;
            Load(ref local_ParentId, binStream);
            pObject.ParentId = (UInt32)local_ParentId;

            UInt64 local_ObjectId = 0UL;
            Load(ref local_ObjectId, binStream);
            pObject.ObjectId = (UInt32)local_ObjectId;
            // Casting an integer to an enum never throws in C#, so an unlisted stored value still
            // loads as a D3D11_DEVICE_CONTEXT_TYPE value.
            pObject.Return = (D3D11_DEVICE_CONTEXT_TYPE)binStream.ReadUInt32();

            return pObject;
        }

        /// <summary>
        /// Writes the ids and the enum as a 32-bit value, so the record is 20 bytes of data.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_GETTYPE(ID3D11DEVICECONTEXT1_GETTYPE in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];


            MemoryStream mStream = new MemoryStream(data, 0, data.Length);
            BinaryWriter binStream = new BinaryWriter(mStream);

            binStream.Write((UInt64)in_pObject.ParentId);
            binStream.Write((UInt64)in_pObject.ObjectId);
            // The explicit UInt32 cast fixes the width at 4 bytes, matching ReadUInt32 in the
            // loader.
            binStream.Write((UInt32)in_pObject.Return);

            return data;
        }
        #endregion
    }
}
