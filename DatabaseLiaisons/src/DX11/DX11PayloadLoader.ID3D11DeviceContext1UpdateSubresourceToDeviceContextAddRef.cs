using System;
using System.IO;

namespace Database.Liaisons.DX11
{
    /// <summary>
    /// The interface class of all DX11 Payload Class Loaders
    /// </summary>
    public partial class DX11PayloadLoader {
        /// <summary>
        /// Walk the obejct graph and encode the 'pSrcData' and 'pDstBox' objects along with it into a byte[]
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_UPDATESUBRESOURCE(ID3D11DEVICECONTEXT1_UPDATESUBRESOURCE in_pObject)
        {
            // The buffer is sized from EncodeSize, and a MemoryStream over a fixed array cannot
            // grow. Writing more bytes than EncodeSize throws NotSupportedException. Writing fewer
            // leaves trailing zero bytes in the payload.
            byte[] encodedObject = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(encodedObject, 0, encodedObject.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            // uint32 ParentId;
            UInt64 ParentId = in_pObject.ParentId;
            // Every handle and ID is widened to eight bytes here, so the layout stays the same
            // whatever width the in-memory field has. BinaryWriter writes little-endian, and the
            // loaders rely on the same byte order.
            writer.Write(ParentId);
            // uint32 ObjectId;
            UInt64 ObjectId = in_pObject.ObjectId;
            writer.Write(ObjectId);
            // uint32 pDstResource;
            UInt64 pDstResource = in_pObject.pDstResource;
            // Field order in this method must match the order in the loader exactly. The format
            // has no tags or lengths, so swapping two writes shifts every later field.
            writer.Write(pDstResource);
            // uint32 DstSubresource;
            writer.Write(in_pObject.DstSubresource);
            // bool bpDstBoxPtr;
            writer.Write(in_pObject.bpDstBoxPtr);
            // optional D3D11_BOX* pDstBox;
            if (in_pObject.bpDstBoxPtr)
            {
                // The box is written only when the flag before it is true. The loader reads that
                // flag first and decides from it whether any box bytes follow, so the flag must
                // always come before the box.
                EncodeD3D11_BOX(writer, in_pObject.pDstBox);
            }
            // ulong object ptr
            UInt64 pSrcData = in_pObject.pSrcData;
            // pSrcData is stored as an eight-byte value, not the data it points to. Only the
            // handle travels in the payload.
            writer.Write(pSrcData);
            // uint32 SrcRowPitch;
            writer.Write(in_pObject.SrcRowPitch);
            // uint32 SrcDepthPitch;
            writer.Write(in_pObject.SrcDepthPitch);

            return encodedObject;
        }

        /// <summary>
        /// Walk the stream and load the 'pSrcData' and 'pDstBox' object pointers back into an object, the object ID is the same as the in_pObject stream
        /// </summary>
        public static ID3D11DEVICECONTEXT1_UPDATESUBRESOURCE1 LoadID3D11DEVICECONTEXT1_UPDATESUBRESOURCE1(byte[] in_Data)
        {
            // The reader wraps the whole payload. It reads front to back in the same order the
            // matching Encode method wrote. A payload shorter than that order expects raises
            // EndOfStreamException partway through.
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D11DEVICECONTEXT1_UPDATESUBRESOURCE1 pObject = new ID3D11DEVICECONTEXT1_UPDATESUBRESOURCE1();
            
            // uint32 ParentId;
            UInt64 n_ParentId = 0;
            Load(ref n_ParentId, reader);
            // Casting to uint keeps only the low 32 bits of the stored value. The cast is
            // unchecked by default, so a value above 0xFFFFFFFF loses its high bits silently. For
            // example, 0x1_0000_0005 becomes 5.
            pObject.ParentId = (uint)n_ParentId;
            // uint32 ObjectId;
            UInt64 n_ObjectId = 0;
            Load(ref n_ObjectId, reader);
            pObject.ObjectId = (uint)n_ObjectId;
            // uint32 pDstResource;
            UInt64 n_pDstResource = 0;
            Load(ref n_pDstResource, reader);
            pObject.pDstResource = (uint)n_pDstResource;
            // uint32 DstSubresource;
            Load(ref pObject.DstSubresource, reader);
            // bool bpDstBoxPtr;
            pObject.bpDstBoxPtr = reader.ReadBoolean();
            // optional D3D11_BOX* pDstBox;
            if (pObject.bpDstBoxPtr)
            {
                // The box is present in the stream only when the flag is true. When the flag is
                // false, pDstBox stays at its default value.
                pObject.pDstBox = LoadD3D11_BOX(reader);
            }
            // uint32 pSrcData;
            UInt64 n_pSrcData = 0;
            Load(ref n_pSrcData, reader);
            pObject.pSrcData = (uint)n_pSrcData;
            // uint32 SrcRowPitch;
            Load(ref pObject.SrcRowPitch, reader);
            // uint32 SrcDepthPitch;
            Load(ref pObject.SrcDepthPitch, reader);
            // uint32 CopyFlags;
            Load(ref pObject.CopyFlags, reader);

            return pObject;
        }

        /// <summary>
        /// Walk the obejct graph and encode the 'pSrcData' and 'pDstBox' objects along with it into a byte[]
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_UPDATESUBRESOURCE1(ID3D11DEVICECONTEXT1_UPDATESUBRESOURCE1 in_pObject)
        {
            // Same layout as the loader above. Any change to one method must be made to the other
            // in the same position.
            byte[] encodedObject = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(encodedObject, 0, encodedObject.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            // uint32 ParentId;
            UInt64 ParentId = in_pObject.ParentId;
            writer.Write(ParentId);
            // uint32 ObjectId;
            UInt64 ObjectId = in_pObject.ObjectId;
            writer.Write(ObjectId);
            // uint32 pDstResource;
            UInt64 pDstResource = in_pObject.pDstResource;
            writer.Write(pDstResource);
            // uint32 DstSubresource;
            writer.Write(in_pObject.DstSubresource);
            // bool bpDstBoxPtr;
            writer.Write(in_pObject.bpDstBoxPtr);
            // optional D3D11_BOX* pDstBox;
            if (in_pObject.bpDstBoxPtr)
            {
                EncodeD3D11_BOX(writer, in_pObject.pDstBox);
            }
            // ulong pSrcData
            UInt64 pSrcData = in_pObject.pSrcData;
            writer.Write(pSrcData);
            // uint32 SrcRowPitch;
            writer.Write(in_pObject.SrcRowPitch);
            // uint32 SrcDepthPitch;
            writer.Write(in_pObject.SrcDepthPitch);
            // uint32 CopyFlags;
            writer.Write(in_pObject.CopyFlags);

            return encodedObject;
        }

        /// <summary>
        /// Walk the stream and load the 'ppConstantBuffers' object pointer back into an object, the object ID is the same as the in_pObject stream
        /// </summary>
        public static ID3D11DEVICECONTEXT1_VSGETCONSTANTBUFFERS LoadID3D11DEVICECONTEXT1_VSGETCONSTANTBUFFERS(byte[] in_Data)
        {
            // count is reused for each optional array in turn. Each block sets it again before
            // using it.
            uint count = 0;
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D11DEVICECONTEXT1_VSGETCONSTANTBUFFERS pObject = new ID3D11DEVICECONTEXT1_VSGETCONSTANTBUFFERS();

            // uint64 ParentId;
            UInt64 n_ParentId = 0;
            Load(ref n_ParentId, reader);
            pObject.ParentId = (uint)n_ParentId;
            // uint64 ObjectId;
            UInt64 n_ObjectId = 0;
            Load(ref n_ObjectId, reader);
            pObject.ObjectId = (uint)n_ObjectId;
            // uint32 StartSlot;
            Load(ref pObject.StartSlot, reader);
            // uint32 NumBuffers;
            Load(ref pObject.NumBuffers, reader);
            // bool bpConstantBuffersPtr;
            pObject.bppConstantBuffersPtr = reader.ReadBoolean();
            if (pObject.bppConstantBuffersPtr)
            {
                // 64-bit arrays converted to 32
                count = pObject.NumBuffers * 8 / 8;
                // The expression reduces to NumBuffers. For example, NumBuffers = 3 gives 24 / 8 =
                // 3 entries, which take 24 bytes on disk at eight bytes each. The array length
                // comes from NumBuffers read earlier, so NumBuffers must be loaded before this
                // block.
                UInt64[] temp_ppConstantBuffers = new UInt64[count];
                // Each entry is read as eight bytes and then narrowed into a uint array of the
                // same length. High bits above 32 are dropped by CopyArray64to32's narrowing.
                LoadArray(ref temp_ppConstantBuffers, count, reader);
                pObject.ppConstantBuffers = new uint[count];
                // When the flag is false, ppConstantBuffers is never assigned and keeps its
                // default.
                CopyArray64to32(temp_ppConstantBuffers, ref pObject.ppConstantBuffers, count);
                
            }

            return pObject;
        }

        /// <summary>
        /// Walk the obejct graph and encode the 'ppConstantBuffers' array along with it into a byte[]
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_VSGETCONSTANTBUFFERS(ID3D11DEVICECONTEXT1_VSGETCONSTANTBUFFERS in_pObject)
        {
            // The payload starts with 8 + 8 bytes of IDs, then 4 + 4 bytes for StartSlot and
            // NumBuffers, then one flag byte. That is 25 bytes before any array. EncodeSize must
            // cover this header plus 8 × NumBuffers when the flag is set.
            byte[] encodedObject = new byte[in_pObject.EncodeSize];
            uint count = 0;
            MemoryStream stream = new MemoryStream(encodedObject, 0, encodedObject.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            // uint64 ParentId;
            UInt64 ParentId = in_pObject.ParentId;
            writer.Write(ParentId);
            // uint64 ObjectId;
            UInt64 ObjectId = in_pObject.ObjectId;
            writer.Write(ObjectId);
            // uint32 StartSlot;
            writer.Write(in_pObject.StartSlot);
            // uint32 NumBuffers;
            writer.Write(in_pObject.NumBuffers);
            // bool bpConstantBuffersPtr;
            writer.Write(in_pObject.bppConstantBuffersPtr);
            // ID3D11Buffer*const* ppConstantBuffers;
            if (in_pObject.bppConstantBuffersPtr)
            {
                // 64-bit arrays converted to 32
                count = in_pObject.NumBuffers * 8 / 8;
                UInt64[] temp_ppConstantBuffers = new UInt64[count];
                // The 32-bit handles are widened into a temporary 64-bit array so each one takes
                // eight bytes on disk. The array must hold at least NumBuffers entries for the
                // copy to fill count slots.
                CopyArray32to64(in_pObject.ppConstantBuffers, ref temp_ppConstantBuffers, count);
                // Exactly count entries are written. The loader derives the same count from
                // NumBuffers, so NumBuffers and the array length must agree.
                EncodeArray(writer, temp_ppConstantBuffers, count);
            }

            return encodedObject;
        }


        /// <summary>
        /// Walk the stream and load the 'ppConstantBuffers' object pointer back into an object, the object ID is the same as the in_pObject stream
        /// </summary>
        public static ID3D11DEVICECONTEXT1_VSGETCONSTANTBUFFERS1 LoadID3D11DEVICECONTEXT1_VSGETCONSTANTBUFFERS1(byte[] in_Data)
        {
            uint count = 0;
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D11DEVICECONTEXT1_VSGETCONSTANTBUFFERS1 pObject = new ID3D11DEVICECONTEXT1_VSGETCONSTANTBUFFERS1();

            // uint64 ParentId;
            UInt64 n_ParentId = 0;
            Load(ref n_ParentId, reader);
            pObject.ParentId = (uint)n_ParentId;
            // uint64 ObjectId;
            UInt64 n_ObjectId = 0;
            Load(ref n_ObjectId, reader);
            pObject.ObjectId = (uint)n_ObjectId;
            // uint32 StartSlot;
            Load(ref pObject.StartSlot, reader);
            // uint32 NumBuffers;
            Load(ref pObject.NumBuffers, reader);
            // bool bpConstantBuffersPtr;
            pObject.bppConstantBuffersPtr = reader.ReadBoolean();
            if (pObject.bppConstantBuffersPtr)
            {
                // 64-bit arrays converted to 32
                count = pObject.NumBuffers * 8 / 8;
                // Same handle layout as the VSGETCONSTANTBUFFERS loader. The two optional uint
                // arrays follow it.
                UInt64[] temp_ppConstantBuffers = new UInt64[count];
                LoadArray(ref temp_ppConstantBuffers, count, reader);
                pObject.ppConstantBuffers = new uint[count];
                CopyArray64to32(temp_ppConstantBuffers, ref pObject.ppConstantBuffers, count);
            }
            // bool bpFirstConstantPtr;
            pObject.bpFirstConstantPtr = reader.ReadBoolean();
            if (pObject.bpFirstConstantPtr)
            {
                // UINT*
                count = pObject.NumBuffers * 4 / 4;
                // pFirstConstant holds four-byte uints, not handles, so it is read directly
                // without widening. NumBuffers = 3 gives 3 entries of 12 bytes.
                pObject.pFirstConstant = new uint[count];
                LoadArray(ref pObject.pFirstConstant, count, reader);
            }
            // bool pNumConstantsPtr;
            pObject.bpNumConstantsPtr = reader.ReadBoolean();
            if (pObject.bpNumConstantsPtr)
            {
                // UINT*
                count = pObject.NumBuffers * 4 / 4;
                // pNumConstants is sized from NumBuffers as well, so all three arrays share one
                // length.
                pObject.pNumConstants = new uint[count];
                LoadArray(ref pObject.pNumConstants, count, reader);
            }

            return pObject;
        }

        /// <summary>
        /// Walk the obejct graph and encode the 'ppConstantBuffers' array along with it into a byte[]
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_VSGETCONSTANTBUFFERS1(ID3D11DEVICECONTEXT1_VSGETCONSTANTBUFFERS1 in_pObject)
        {
            // EncodeSize must cover the 25-byte header, three flag bytes in total, 8 × NumBuffers
            // for the buffers, and 4 × NumBuffers for each of the two uint arrays that is present.
            // With NumBuffers = 2 and all flags set, that is 25 + 2 + 16 + 8 + 8 = 59 bytes.
            byte[] encodedObject = new byte[in_pObject.EncodeSize];
            uint count = 0;
            MemoryStream stream = new MemoryStream(encodedObject, 0, encodedObject.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            // uint64 ParentId;
            UInt64 ParentId = in_pObject.ParentId;
            writer.Write(ParentId);
            // uint64 ObjectId;
            UInt64 ObjectId = in_pObject.ObjectId;
            writer.Write(ObjectId);
            // uint32 StartSlot;
            writer.Write(in_pObject.StartSlot);
            // uint32 NumBuffers;
            writer.Write(in_pObject.NumBuffers);
            // bool bpConstantBuffersPtr;
            writer.Write(in_pObject.bppConstantBuffersPtr);
            // ID3D11Buffer*const* ppConstantBuffers;
            if (in_pObject.bppConstantBuffersPtr)
            {
                // 64-bit arrays converted to 32
                count = in_pObject.NumBuffers * 8 / 8;
                UInt64[] temp_ppConstantBuffers = new UInt64[count];
                CopyArray32to64(in_pObject.ppConstantBuffers, ref temp_ppConstantBuffers, count);
                EncodeArray(writer, temp_ppConstantBuffers, count);
            }
            // bool bpFirstConstantPtr;
            writer.Write(in_pObject.bpFirstConstantPtr);
            // optional: UINT*
            if (in_pObject.bpFirstConstantPtr)
            {
                count = in_pObject.NumBuffers * 4 / 4;
                // The uint arrays are written at four bytes per entry, unlike the eight-byte
                // handle array above. The loader reads them at that same width.
                EncodeArray(writer, in_pObject.pFirstConstant, count);
            }
            // bool pNumConstantsPtr;
            writer.Write(in_pObject.bpNumConstantsPtr);
            // optional: UINT*
            if (in_pObject.bpNumConstantsPtr)
            {
                count = in_pObject.NumBuffers * 4 / 4;
                // Written only when its flag is true, matching the loader's conditional read.
                EncodeArray(writer, in_pObject.pNumConstants, count);
            }

            return encodedObject;
        }

        /// <summary>
        /// Walk the stream and load the 'ppSamplers' object pointers back into an object, the object ID is the same as the in_pObject stream
        /// </summary>
        public static ID3D11DEVICECONTEXT1_VSGETSAMPLERS LoadID3D11DEVICECONTEXT1_VSGETSAMPLERS(byte[] in_Data)
        {
            uint count = 0;
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D11DEVICECONTEXT1_VSGETSAMPLERS pObject = new ID3D11DEVICECONTEXT1_VSGETSAMPLERS();

            // uint32 ParentId;
            UInt64 n_ParentId = 0;
            Load(ref n_ParentId, reader);
            pObject.ParentId = (uint)n_ParentId;
            // uint32 ObjectId;
            UInt64 n_ObjectId = 0;
            Load(ref n_ObjectId, reader);
            pObject.ObjectId = (uint)n_ObjectId;
            // uint32 StartSlot;
            Load(ref pObject.StartSlot, reader);
            // uint32 NumSamplers;
            Load(ref pObject.NumSamplers, reader);
            // bool bppSamplersPtr;
            pObject.bppSamplersPtr = reader.ReadBoolean();
            // Sampler handles follow the same rule as the buffer handles: eight bytes each on
            // disk, with NumSamplers entries.
            if (pObject.bppSamplersPtr)
            {
                // 64-bit converted to 32-bit
                count = pObject.NumSamplers * 8 / 8;
                UInt64[] temp_ppSamplers = new UInt64[count];
                LoadArray(ref temp_ppSamplers, count, reader);
                pObject.ppSamplers = new uint[count];
                CopyArray64to32(temp_ppSamplers, ref pObject.ppSamplers, count);
                
            }

            return pObject;
        }

        /// <summary>
        /// Walk the obejct graph and encode the 'ppSamplers' array along with it into a byte[]
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_VSGETSAMPLERS(ID3D11DEVICECONTEXT1_VSGETSAMPLERS in_pObject)
        {
            // EncodeSize must be at least 25 bytes, plus 8 × NumSamplers when the flag is set.
            byte[] encodedObject = new byte[in_pObject.EncodeSize];
            uint count = 0;
            MemoryStream stream = new MemoryStream(encodedObject, 0, encodedObject.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            // uint32 ParentId;
            UInt64 ParentId = in_pObject.ParentId;
            writer.Write(ParentId);
            // uint32 ObjectId;
            UInt64 ObjectId = in_pObject.ObjectId;
            writer.Write(ObjectId);
            // uint32 StartSlot;
            writer.Write(in_pObject.StartSlot);
            // uint32 NumSamplers;
            writer.Write(in_pObject.NumSamplers);
            // bool bppSamplersPtr;
            writer.Write(in_pObject.bppSamplersPtr);
            // ID3D11SAMPLERSTATE*const* ppSamplers;
            if (in_pObject.bppSamplersPtr)
            {
                // 64-bit converted to 32-bit
                count = in_pObject.NumSamplers * 8 / 8;
                UInt64[] temp_ppSamplers = new UInt64[count];
                CopyArray32to64(in_pObject.ppSamplers, ref temp_ppSamplers, count);
                EncodeArray(writer, temp_ppSamplers, count);
            }

            return encodedObject;
        }

        /// <summary>
        /// Walk the stream and load the 'ppVertexShader', optional 'ppClassInstances' object pointers back into an object, the object ID is the same as the in_pObject stream
        /// </summary>
        public static ID3D11DEVICECONTEXT1_VSGETSHADER LoadID3D11DEVICECONTEXT1_VSGETSHADER(byte[] in_Data)
        {
            uint count = 0;
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D11DEVICECONTEXT1_VSGETSHADER pObject = new ID3D11DEVICECONTEXT1_VSGETSHADER();

            // uint32 ParentId;
            UInt64 n_ParentId = 0;
            Load(ref n_ParentId, reader);
            pObject.ParentId = (uint)n_ParentId;
            // uint32 ObjectId;
            UInt64 n_ObjectId = 0;
            Load(ref n_ObjectId, reader);
            pObject.ObjectId = (uint)n_ObjectId;
            // ID3D11VertexShader** ppVertexShader;
            UInt64 n_ppVertexShader = 0;
            // ppVertexShader is stored as a single eight-byte handle and always written, with no
            // flag guarding it.
            Load(ref n_ppVertexShader, reader);
            pObject.ppVertexShader = (uint)n_ppVertexShader;
            // bool bpNumClassInstancesPtr;
            pObject.bpNumClassInstancesPtr = reader.ReadBoolean();
            if (pObject.bpNumClassInstancesPtr)
            {
                // UINT*
                Load(ref pObject.pNumClassInstances, reader);
            }
            // bool bppClassInstancesPtr;
            pObject.bppClassInstancesPtr = reader.ReadBoolean();
            if (pObject.bppClassInstancesPtr)
            {
                // 64-bit converted to 32-bit
                count = (pObject.bpNumClassInstancesPtr ? pObject.pNumClassInstances * 8 : 0) / 8;
                // The array length comes from pNumClassInstances, not a separate field. If
                // bpNumClassInstancesPtr is false, count is zero and no entries are read, even
                // when bppClassInstancesPtr is true. With pNumClassInstances = 4 and both flags
                // set, 32 bytes follow.
                UInt64[] temp_ppClassInstances = new UInt64[count];
                LoadArray(ref temp_ppClassInstances, count, reader);
                pObject.ppClassInstances = new uint[count];
                CopyArray64to32(temp_ppClassInstances, ref pObject.ppClassInstances, count);
                
            }

            return pObject;
        }

        /// <summary>
        /// Walk the obejct graph and encode the 'ppVertexShader', optional 'ppClassInstances' arrays along with it into a byte[]
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_VSGETSHADER(ID3D11DEVICECONTEXT1_VSGETSHADER in_pObject)
        {
            // The layout is 16 bytes of IDs, an eight-byte shader handle, a flag byte, an optional
            // four-byte count, another flag byte, then 8 × count bytes of instances.
            byte[] encodedObject = new byte[in_pObject.EncodeSize];
            uint count = 0;
            MemoryStream stream = new MemoryStream(encodedObject, 0, encodedObject.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            // uint32 ParentId;
            UInt64 ParentId = in_pObject.ParentId;
            writer.Write(ParentId);
            // uint32 ObjectId;
            UInt64 ObjectId = in_pObject.ObjectId;
            writer.Write(ObjectId);
            // ID3D11VertexShader** ppVertexShader;
            UInt64 ppVertexShader = in_pObject.ppVertexShader;
            writer.Write(ppVertexShader);
            // bool bpNumClassInstancesPtr;
            writer.Write(in_pObject.bpNumClassInstancesPtr);
            // UINT*
            if (in_pObject.bpNumClassInstancesPtr)
            {
                // The count is written before the instance flag and array, because the loader
                // needs it first to size the array.
                writer.Write(in_pObject.pNumClassInstances);
            }
            // bool bppClassInstancesPtr;
            writer.Write(in_pObject.bppClassInstancesPtr);
            // // ID3D11ClassInstance
            if (in_pObject.bppClassInstancesPtr)
            {
                // 64-bit converted to 32-bit
                count = (in_pObject.bpNumClassInstancesPtr ? in_pObject.pNumClassInstances * 8 : 0) / 8;
                // Same length rule as the loader: zero entries when the count flag is false. The
                // encoder and loader must stay in step on this, or the loader misreads everything
                // after.
                UInt64[] temp_ppClassInstances = new UInt64[count];
                CopyArray32to64(in_pObject.ppClassInstances, ref temp_ppClassInstances, count);
                EncodeArray(writer, temp_ppClassInstances, count);
            }

            return encodedObject;
        }

        /// <summary>
        /// Walk the stream and load the 'ppShaderResourceViews' object pointer back into an object, the object ID is the same as the in_pObject stream
        /// </summary>
        public static ID3D11DEVICECONTEXT1_VSGETSHADERRESOURCES LoadID3D11DEVICECONTEXT1_VSGETSHADERRESOURCES(byte[] in_Data)
        {
            uint count = 0;
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D11DEVICECONTEXT1_VSGETSHADERRESOURCES pObject = new ID3D11DEVICECONTEXT1_VSGETSHADERRESOURCES();

            // uint32 ParentId;
            UInt64 n_ParentId = 0;
            Load(ref n_ParentId, reader);
            pObject.ParentId = (uint)n_ParentId;
            // uint32 ObjectId;
            UInt64 n_ObjectId = 0;
            Load(ref n_ObjectId, reader);
            pObject.ObjectId = (uint)n_ObjectId;
            // uint32 StartSlot;
            Load(ref pObject.StartSlot, reader);
            // uint32 NumViews;
            Load(ref pObject.NumViews, reader);
            // bool bppShaderResourceViewsPtr;
            pObject.bppShaderResourceViewsPtr = reader.ReadBoolean();
            if (pObject.bppShaderResourceViewsPtr)
            {
                // 64-bit converted to 32-bit
                count = pObject.NumViews * 8 / 8;
                UInt64[] temp_ppShaderResourceViews = new UInt64[count];
                LoadArray(ref temp_ppShaderResourceViews, count, reader);
                pObject.ppShaderResourceViews = new uint[count];
                CopyArray64to32(temp_ppShaderResourceViews, ref pObject.ppShaderResourceViews, count);
                
            }

            return pObject;
        }

        /// <summary>
        /// Walk the obejct graph and encode the 'ppShaderResourceViews' array along with it into a byte[]
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_VSGETSHADERRESOURCES(ID3D11DEVICECONTEXT1_VSGETSHADERRESOURCES in_pObject)
        {
            byte[] encodedObject = new byte[in_pObject.EncodeSize];
            uint count = 0;
            MemoryStream stream = new MemoryStream(encodedObject, 0, encodedObject.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            // uint32 ParentId;
            UInt64 ParentId = in_pObject.ParentId;
            writer.Write(ParentId);
            // uint32 ObjectId;
            UInt64 ObjectId = in_pObject.ObjectId;
            writer.Write(ObjectId);
            // uint32 StartSlot;
            writer.Write(in_pObject.StartSlot);
            // uint32 NumViews;
            writer.Write(in_pObject.NumViews);
            // bool bppShaderResourceViewsPtr;
            writer.Write(in_pObject.bppShaderResourceViewsPtr);
            // ID3D11SHADERRESOURCEVIEW*const* ppShaderResourceViews;
            if (in_pObject.bppShaderResourceViewsPtr)
            {
                // 64-bit converted to 32-bit
                count = in_pObject.NumViews * 8 / 8;
                UInt64[] temp_ppShaderResourceViews = new UInt64[count];
                CopyArray32to64(in_pObject.ppShaderResourceViews, ref temp_ppShaderResourceViews, count);
                EncodeArray(writer, temp_ppShaderResourceViews, count);
            }

            return encodedObject;
        }

        /// <summary>
        /// Walk the stream and load the 'ppConstantBuffers' object pointer back into an object, the object ID is the same as the in_pObject stream
        /// </summary>
        public static ID3D11DEVICECONTEXT1_VSSETCONSTANTBUFFERS LoadID3D11DEVICECONTEXT1_VSSETCONSTANTBUFFERS(byte[] in_Data)
        {
            uint count = 0;
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D11DEVICECONTEXT1_VSSETCONSTANTBUFFERS pObject = new ID3D11DEVICECONTEXT1_VSSETCONSTANTBUFFERS();

            // uint64 ParentId;
            UInt64 n_ParentId = 0;
            Load(ref n_ParentId, reader);
            pObject.ParentId = (uint)n_ParentId;
            // uint64 ObjectId;
            UInt64 n_ObjectId = 0;
            Load(ref n_ObjectId, reader);
            pObject.ObjectId = (uint)n_ObjectId;
            // uint32 StartSlot;
            Load(ref pObject.StartSlot, reader);
            // uint32 NumBuffers;
            Load(ref pObject.NumBuffers, reader);
            // bool bppConstantBuffersPtr;
            pObject.bppConstantBuffersPtr = reader.ReadBoolean();
            if (pObject.bppConstantBuffersPtr)
            {
                // 64-bit arrays converted to 32
                count = pObject.NumBuffers * 8 / 8;
                UInt64[] temp_ppConstantBuffers = new UInt64[count];
                LoadArray(ref temp_ppConstantBuffers, count, reader);
                pObject.ppConstantBuffers = new uint[count];
                CopyArray64to32(temp_ppConstantBuffers, ref pObject.ppConstantBuffers, count);
                
            }

            return pObject;
        }

        /// <summary>
        /// Walk the obejct graph and encode the 'ppConstantBuffers' array along with it into a byte[]
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_VSSETCONSTANTBUFFERS(ID3D11DEVICECONTEXT1_VSSETCONSTANTBUFFERS in_pObject)
        {
            byte[] encodedObject = new byte[in_pObject.EncodeSize];
            uint count = 0;
            MemoryStream stream = new MemoryStream(encodedObject, 0, encodedObject.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            // uint64 ParentId;
            UInt64 ParentId = in_pObject.ParentId;
            writer.Write(ParentId);
            // uint64 ObjectId;
            UInt64 ObjectId = in_pObject.ObjectId;
            writer.Write(ObjectId);
            // uint32 StartSlot;
            writer.Write(in_pObject.StartSlot);
            // uint32 NumBuffers;
            writer.Write(in_pObject.NumBuffers);
            // bool bppConstantBuffersPtr;
            writer.Write(in_pObject.bppConstantBuffersPtr);
            // ID3D11Buffer*const* ppConstantBuffers;
            if (in_pObject.bppConstantBuffersPtr)
            {
                // 64-bit arrays converted to 32
                count = in_pObject.NumBuffers * 8 / 8;
                UInt64[] temp_ppConstantBuffers = new UInt64[count];
                CopyArray32to64(in_pObject.ppConstantBuffers, ref temp_ppConstantBuffers, count);
                EncodeArray(writer, temp_ppConstantBuffers, count);
            }

            return encodedObject;
        }

        /// <summary>
        /// Walk the stream and load the 'ppConstantBuffers' object pointer back into an object, the object ID is the same as the in_pObject stream
        /// </summary>
        public static ID3D11DEVICECONTEXT1_VSSETCONSTANTBUFFERS1 LoadID3D11DEVICECONTEXT1_VSSETCONSTANTBUFFERS1(byte[] in_Data)
        {
            uint count = 0;
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D11DEVICECONTEXT1_VSSETCONSTANTBUFFERS1 pObject = new ID3D11DEVICECONTEXT1_VSSETCONSTANTBUFFERS1();

            // uint64 ParentId;
            UInt64 n_ParentId = 0;
            Load(ref n_ParentId, reader);
            pObject.ParentId = (uint)n_ParentId;
            // uint64 ObjectId;
            UInt64 n_ObjectId = 0;
            Load(ref n_ObjectId, reader);
            pObject.ObjectId = (uint)n_ObjectId;
            // uint32 StartSlot;
            Load(ref pObject.StartSlot, reader);
            // uint32 NumBuffers;
            Load(ref pObject.NumBuffers, reader);
            // bool bppConstantBuffersPtr;
            pObject.bppConstantBuffersPtr = reader.ReadBoolean();
            if (pObject.bppConstantBuffersPtr)
            {
                // 64-bit arrays converted to 32
                count = pObject.NumBuffers * 8 / 8;
                UInt64[] temp_ppConstantBuffers = new UInt64[count];
                LoadArray(ref temp_ppConstantBuffers, count, reader);
                pObject.ppConstantBuffers = new uint[count];
                CopyArray64to32(temp_ppConstantBuffers, ref pObject.ppConstantBuffers, count);
            }
            // bool bpFirstConstantPtr;
            pObject.bpFirstConstantPtr = reader.ReadBoolean();
            if (pObject.bpFirstConstantPtr)
            {
                // UINT*
                count = pObject.NumBuffers * 4 / 4;
                pObject.pFirstConstant = new uint[count];
                LoadArray(ref pObject.pFirstConstant, count, reader);
            }
            // bool pNumConstantsPtr;
            pObject.bpNumConstantsPtr = reader.ReadBoolean();
            if (pObject.bpNumConstantsPtr)
            {
                // UINT*
                count = pObject.NumBuffers * 4 / 4;
                pObject.pNumConstants = new uint[count];
                LoadArray(ref pObject.pNumConstants, count, reader);
            }

            return pObject;
        }

        /// <summary>
        /// Walk the obejct graph and encode the 'ppConstantBuffers' array along with it into a byte[]
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_VSSETCONSTANTBUFFERS1(ID3D11DEVICECONTEXT1_VSSETCONSTANTBUFFERS1 in_pObject)
        {
            byte[] encodedObject = new byte[in_pObject.EncodeSize];
            uint count = 0;
            MemoryStream stream = new MemoryStream(encodedObject, 0, encodedObject.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            // uint64 ParentId;
            UInt64 ParentId = in_pObject.ParentId;
            writer.Write(ParentId);
            // uint64 ObjectId;
            UInt64 ObjectId = in_pObject.ObjectId;
            writer.Write(ObjectId);
            // uint32 StartSlot;
            writer.Write(in_pObject.StartSlot);
            // uint32 NumBuffers;
            writer.Write(in_pObject.NumBuffers);
            // bool bppConstantBuffersPtr;
            writer.Write(in_pObject.bppConstantBuffersPtr);
            // ID3D11Buffer*const* ppConstantBuffers;
            if (in_pObject.bppConstantBuffersPtr)
            {
                // 64-bit arrays converted to 32
                count = in_pObject.NumBuffers * 8 / 8;
                UInt64[] temp_ppConstantBuffers = new UInt64[count];
                CopyArray32to64(in_pObject.ppConstantBuffers, ref temp_ppConstantBuffers, count);
                EncodeArray(writer, temp_ppConstantBuffers, count);
            }
            // bool bpFirstConstantPtr;
            writer.Write(in_pObject.bpFirstConstantPtr);
            // optional: UINT*
            if (in_pObject.bpFirstConstantPtr)
            {
                count = in_pObject.NumBuffers * 4 / 4;
                EncodeArray(writer, in_pObject.pFirstConstant, count);
            }
            // bool pNumConstantsPtr;
            writer.Write(in_pObject.bpNumConstantsPtr);
            // optional: UINT*
            if (in_pObject.bpNumConstantsPtr)
            {
                count = in_pObject.NumBuffers * 4 / 4;
                EncodeArray(writer, in_pObject.pNumConstants, count);
            }

            return encodedObject;
        }

        /// <summary>
        /// Walk the stream and load the 'ppSamplers' object pointers back into an object, the object ID is the same as the in_pObject stream
        /// </summary>
        public static ID3D11DEVICECONTEXT1_VSSETSAMPLERS LoadID3D11DEVICECONTEXT1_VSSETSAMPLERS(byte[] in_Data)
        {
            uint count = 0;
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D11DEVICECONTEXT1_VSSETSAMPLERS pObject = new ID3D11DEVICECONTEXT1_VSSETSAMPLERS();

            // uint32 ParentId;
            UInt64 n_ParentId = 0;
            Load(ref n_ParentId, reader);
            pObject.ParentId = (uint)n_ParentId;
            // uint32 ObjectId;
            UInt64 n_ObjectId = 0;
            Load(ref n_ObjectId, reader);
            pObject.ObjectId = (uint)n_ObjectId;
            // uint32 StartSlot;
            Load(ref pObject.StartSlot, reader);
            // uint32 NumSamplers;
            Load(ref pObject.NumSamplers, reader);
            // bool bppSamplersPtr;
            pObject.bppSamplersPtr = reader.ReadBoolean();
            if (pObject.bppSamplersPtr)
            {
                // 64-bit converted to 32-bit
                count = pObject.NumSamplers * 8 / 8;
                UInt64[] temp_ppSamplers = new UInt64[count];
                LoadArray(ref temp_ppSamplers, count, reader);
                pObject.ppSamplers = new uint[count];
                CopyArray64to32(temp_ppSamplers, ref pObject.ppSamplers, count);
                
            }

            return pObject;
        }

        /// <summary>
        /// Walk the obejct graph and encode the 'ppSamplers' array along with it into a byte[]
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_VSSETSAMPLERS(ID3D11DEVICECONTEXT1_VSSETSAMPLERS in_pObject)
        {
            byte[] encodedObject = new byte[in_pObject.EncodeSize];
            uint count = 0;
            MemoryStream stream = new MemoryStream(encodedObject, 0, encodedObject.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            // uint32 ParentId;
            UInt64 ParentId = in_pObject.ParentId;
            writer.Write(ParentId);
            // uint32 ObjectId;
            UInt64 ObjectId = in_pObject.ObjectId;
            writer.Write(ObjectId);
            // uint32 StartSlot;
            writer.Write(in_pObject.StartSlot);
            // uint32 NumSamplers;
            writer.Write(in_pObject.NumSamplers);
            // bool bppSamplersPtr;
            writer.Write(in_pObject.bppSamplersPtr);
            // ID3D11SAMPLERSTATE*const* ppSamplers;
            if (in_pObject.bppSamplersPtr)
            {
                // 64-bit converted to 32-bit
                count = in_pObject.NumSamplers * 8 / 8;
                UInt64[] temp_ppSamplers = new UInt64[count];
                CopyArray32to64(in_pObject.ppSamplers, ref temp_ppSamplers, count);
                EncodeArray(writer, temp_ppSamplers, count);
            }

            return encodedObject;
        }

        /// <summary>
        /// Walk the stream and load the 'pVertexShader', optional 'ppClassInstances' object pointers back into an object, the object ID is the same as the in_pObject stream
        /// </summary>
        public static ID3D11DEVICECONTEXT1_VSSETSHADER LoadID3D11DEVICECONTEXT1_VSSETSHADER(byte[] in_Data)
        {
            uint count = 0;
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D11DEVICECONTEXT1_VSSETSHADER pObject = new ID3D11DEVICECONTEXT1_VSSETSHADER();

            // uint32 ParentId;
            UInt64 n_ParentId = 0;
            Load(ref n_ParentId, reader);
            pObject.ParentId = (uint)n_ParentId;
            // uint32 ObjectId;
            UInt64 n_ObjectId = 0;
            Load(ref n_ObjectId, reader);
            pObject.ObjectId = (uint)n_ObjectId;
            // ID3D11VertexShader* pVertexShader;
            UInt64 n_pVertexShader = 0;
            Load(ref n_pVertexShader, reader);
            // pVertexShader is a single handle and always present. NumClassInstances follows
            // unconditionally, unlike the Get variant where the count is optional.
            pObject.pVertexShader = (uint)n_pVertexShader;
            // uint32 NumClassInstances;
            Load(ref pObject.NumClassInstances, reader);
            // bool bppClassInstancesPtr;
            pObject.bppClassInstancesPtr = reader.ReadBoolean();
            if (pObject.bppClassInstancesPtr)
            {
                // 64-bit converted to 32-bit
                count = pObject.NumClassInstances * 8 / 8;
                // The instance array is sized from NumClassInstances. Zero instances with the flag
                // set reads no entries.
                UInt64[] temp_ppClassInstances = new UInt64[count];
                LoadArray(ref temp_ppClassInstances, count, reader);
                pObject.ppClassInstances = new uint[count];
                CopyArray64to32(temp_ppClassInstances, ref pObject.ppClassInstances, count);
                
            }

            return pObject;
        }

        /// <summary>
        /// Walk the obejct graph and encode the 'pVertexShader', optional 'ppClassInstances' arrays along with it into a byte[]
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_VSSETSHADER(ID3D11DEVICECONTEXT1_VSSETSHADER in_pObject)
        {
            // EncodeSize must cover 16 + 8 + 4 + 1 = 29 bytes, plus 8 × NumClassInstances when the
            // flag is set.
            byte[] encodedObject = new byte[in_pObject.EncodeSize];
            uint count = 0;
            MemoryStream stream = new MemoryStream(encodedObject, 0, encodedObject.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            // uint32 ParentId;
            UInt64 ParentId = in_pObject.ParentId;
            writer.Write(ParentId);
            // uint32 ObjectId;
            UInt64 ObjectId = in_pObject.ObjectId;
            writer.Write(ObjectId);
            // ID3D11VertexShader* pVertexShader;
            UInt64 pVertexShader = in_pObject.pVertexShader;
            writer.Write(pVertexShader);
            // uint32 NumClassInstances;
            writer.Write(in_pObject.NumClassInstances);
            // bool bppClassInstancesPtr;
            writer.Write(in_pObject.bppClassInstancesPtr);
            // // ID3D11ClassInstance
            if (in_pObject.bppClassInstancesPtr)
            {
                // 64-bit converted to 32-bit
                count = in_pObject.NumClassInstances * 8 / 8;
                UInt64[] temp_ppClassInstances = new UInt64[count];
                CopyArray32to64(in_pObject.ppClassInstances, ref temp_ppClassInstances, count);
                EncodeArray(writer, temp_ppClassInstances, count);
            }

            return encodedObject;
        }

        /// <summary>
        /// Walk the stream and load the 'ppShaderResourceViews' object pointer back into an object, the object ID is the same as the in_pObject stream
        /// </summary>
        public static ID3D11DEVICECONTEXT1_VSSETSHADERRESOURCES LoadID3D11DEVICECONTEXT1_VSSETSHADERRESOURCES(byte[] in_Data)
        {
            uint count = 0;
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D11DEVICECONTEXT1_VSSETSHADERRESOURCES pObject = new ID3D11DEVICECONTEXT1_VSSETSHADERRESOURCES();

            // uint32 ParentId;
            UInt64 n_ParentId = 0;
            Load(ref n_ParentId, reader);
            pObject.ParentId = (uint)n_ParentId;
            // uint32 ObjectId;
            UInt64 n_ObjectId = 0;
            Load(ref n_ObjectId, reader);
            pObject.ObjectId = (uint)n_ObjectId;
            // uint32 StartSlot;
            Load(ref pObject.StartSlot, reader);
            // uint32 NumViews;
            Load(ref pObject.NumViews, reader);
            // bool bppShaderResourceViewsPtr;
            pObject.bppShaderResourceViewsPtr = reader.ReadBoolean();
            if (pObject.bppShaderResourceViewsPtr)
            {
                // 64-bit converted to 32-bit
                count = pObject.NumViews * 8 / 8;
                // View handles are stored at eight bytes each, with NumViews entries. NumViews = 5
                // gives 40 bytes after the flag byte.
                UInt64[] temp_ppShaderResourceViews = new UInt64[count];
                LoadArray(ref temp_ppShaderResourceViews, count, reader);
                pObject.ppShaderResourceViews = new uint[count];
                CopyArray64to32(temp_ppShaderResourceViews, ref pObject.ppShaderResourceViews, count);
                
            }

            return pObject;
        }

        /// <summary>
        /// Walk the obejct graph and encode the 'ppShaderResourceViews' array along with it into a byte[]
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_VSSETSHADERRESOURCES(ID3D11DEVICECONTEXT1_VSSETSHADERRESOURCES in_pObject)
        {
            // EncodeSize must be at least 25 bytes, plus 8 × NumViews when the flag is set.
            byte[] encodedObject = new byte[in_pObject.EncodeSize];
            uint count = 0;
            MemoryStream stream = new MemoryStream(encodedObject, 0, encodedObject.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            // uint32 ParentId;
            UInt64 ParentId = in_pObject.ParentId;
            writer.Write(ParentId);
            // uint32 ObjectId;
            UInt64 ObjectId = in_pObject.ObjectId;
            writer.Write(ObjectId);
            // uint32 StartSlot;
            writer.Write(in_pObject.StartSlot);
            // uint32 NumViews;
            writer.Write(in_pObject.NumViews);
            // bool bppShaderResourceViewsPtr;
            writer.Write(in_pObject.bppShaderResourceViewsPtr);
            // ID3D11SHADERRESOURCEVIEW*const* ppShaderResourceViews;
            if (in_pObject.bppShaderResourceViewsPtr)
            {
                // 64-bit converted to 32-bit
                count = in_pObject.NumViews * 8 / 8;
                UInt64[] temp_ppShaderResourceViews = new UInt64[count];
                CopyArray32to64(in_pObject.ppShaderResourceViews, ref temp_ppShaderResourceViews, count);
                EncodeArray(writer, temp_ppShaderResourceViews, count);
            }

            return encodedObject;
        }

        /// <summary>
        /// Walk the stream and load the 'Return' object pointer back into an object, the object ID is the same as the in_pObject stream
        /// </summary>
        public static ID3D11DEVICECONTEXT_ADDREF LoadID3D11DEVICECONTEXT_ADDREF(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D11DEVICECONTEXT_ADDREF pObject = new ID3D11DEVICECONTEXT_ADDREF();
            // uint32 ParentId;
            UInt64 n_ParentId = 0;
            Load(ref n_ParentId, reader);
            pObject.ParentId = (uint)n_ParentId;
            // uint32 ObjectId;
            UInt64 n_ObjectId = 0;
            Load(ref n_ObjectId, reader);
            pObject.ObjectId = (uint)n_ObjectId;
            // uint32 Return;
            Load(ref pObject.Return, reader);
            return pObject;
        }

        /// <summary>
        /// Walk the obejct graph and encode the 'Return' obejcts along with it into a byte[]
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_ADDREF(ID3D11DEVICECONTEXT_ADDREF in_pObject)
        {
            // This payload has no flags or arrays, so EncodeSize is fixed: 16 bytes of IDs plus
            // the width of Return.
            byte[] encodedObject = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(encodedObject, 0, encodedObject.Length);
            BinaryWriter writer = new BinaryWriter(stream);

            // uint32 ParentId;
            UInt64 ParentId = in_pObject.ParentId;
            writer.Write(ParentId);
            // uint32 ObjectId;
            UInt64 ObjectId = in_pObject.ObjectId;
            writer.Write(ObjectId);
            // uint32 Return;
            writer.Write(in_pObject.Return);
            return encodedObject;
        }
    }
}
