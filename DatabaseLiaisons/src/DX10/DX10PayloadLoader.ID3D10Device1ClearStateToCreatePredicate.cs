using System.IO;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        # region | D3D10_DEVICE1 encoding methods
        # region |---->
        /// <summary>
        /// Writes only the parent and object ids, 16 bytes in all. No loader for this call appears
        /// in this file.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE1_CLEARSTATE(ID3D10DEVICE1_CLEARSTATE in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            // The stream wraps the fixed-size buffer and cannot grow. If the fields written exceed
            // EncodeSize, Write throws NotSupportedException. If EncodeSize is larger, the unused
            // tail of the returned array stays zero.
            MemoryStream memWriter = new MemoryStream(data, 0, data.Length);
            BinaryWriter writer = new BinaryWriter(memWriter);


            // The ids are held as uint but widened to ulong, so they take 8 bytes each. Every
            // encoder in this file therefore starts with the parent id at bytes 0 to 7 and the
            // object id at bytes 8 to 15.
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);

            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);

            return data;
        }

        /// <summary>
        /// Reads parent id, object id, destination handle and source handle in the order
        /// EncodeID3D10DEVICE1_COPYRESOURCE writes them. Each value is read as a ulong and narrowed
        /// to uint.
        /// </summary>
        public static ID3D10DEVICE1_COPYRESOURCE LoadID3D10DEVICE1_COPYRESOURCE(byte[] in_Data)
        {
            MemoryStream memReader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memReader);
            ID3D10DEVICE1_COPYRESOURCE ret_val = new ID3D10DEVICE1_COPYRESOURCE();

            ulong parentId = 0;
            Load(ref parentId, reader);
            // The unchecked (uint) cast keeps only the low 32 bits. For example, a stored
            // 0x1_0000_0005 comes back as 5. Values written from uint fields are never above
            // uint.MaxValue, so they round-trip unchanged.
            ret_val.ParentId = (uint)parentId;

            ulong objectId = 0;
            Load(ref objectId, reader);
            ret_val.ObjectId = (uint)objectId;

            ulong dstResourceValue = 0;
            Load(ref dstResourceValue, reader);
            ret_val.pDstResource = (uint)dstResourceValue;

            ulong srcResourceValue = 0;
            Load(ref srcResourceValue, reader);
            ret_val.pSrcResource = (uint)srcResourceValue;

            return ret_val;
        }


        /// <summary>
        /// Layout is four 8-byte values: parent id, object id, pDstResource, pSrcResource, so the
        /// record needs 32 bytes.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE1_COPYRESOURCE(ID3D10DEVICE1_COPYRESOURCE in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream memWriter = new MemoryStream(data, 0, data.Length);
            BinaryWriter writer = new BinaryWriter(memWriter);


            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);

            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);

            // Resource handles are widened to 64 bits like the ids, so they line up with the ulong
            // reads in the loader.
            ulong dstResourceValue = in_pObject.pDstResource;
            writer.Write(dstResourceValue);

            ulong srcResourceValue = in_pObject.pSrcResource;
            writer.Write(srcResourceValue);

            return data;
        }

        /// <summary>
        /// Field order: ids, destination handle, DstSubresource, DstX, DstY, DstZ, source handle,
        /// SrcSubresource, then an optional source box. The scalar fields are loaded straight into
        /// the result through ref.
        /// </summary>
        public static ID3D10DEVICE1_COPYSUBRESOURCEREGION LoadID3D10DEVICE1_COPYSUBRESOURCEREGION(byte[] in_Data)
        {
            MemoryStream memReader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memReader);
            ID3D10DEVICE1_COPYSUBRESOURCEREGION ret_val = new ID3D10DEVICE1_COPYSUBRESOURCEREGION();

            ulong parentId = 0;
            Load(ref parentId, reader);
            ret_val.ParentId = (uint)parentId;

            ulong objectId = 0;
            Load(ref objectId, reader);
            ret_val.ObjectId = (uint)objectId;

            ulong dstResourceValue = 0;
            Load(ref dstResourceValue, reader);
            ret_val.pDstResource = (uint)dstResourceValue;

            // DstSubresource and the coordinates use the Load overloads for their own field types,
            // not the ulong path used for handles, so their width follows the field type.
            Load(ref ret_val.DstSubresource, reader);

            Load(ref ret_val.DstX, reader);

            Load(ref ret_val.DstY, reader);

            Load(ref ret_val.DstZ, reader);

            ulong srcResourceValue = 0;
            Load(ref srcResourceValue, reader);
            ret_val.pSrcResource = (uint)srcResourceValue;

            Load(ref ret_val.SrcSubresource, reader);


            // The flag is one byte, matching BinaryWriter.Write(bool) in the encoder. When it is
            // false, no box bytes follow and pSrcBox keeps its default value.
            ret_val.bpSrcBoxPtr = reader.ReadBoolean();
            if (ret_val.bpSrcBoxPtr)
            {
                ret_val.pSrcBox = LoadD3D10_BOX(reader);
            }

            return ret_val;
        }


        /// <summary>
        /// Writes the same sequence that LoadID3D10DEVICE1_COPYSUBRESOURCEREGION reads.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE1_COPYSUBRESOURCEREGION(ID3D10DEVICE1_COPYSUBRESOURCEREGION in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream memWriter = new MemoryStream(data, 0, data.Length);
            BinaryWriter writer = new BinaryWriter(memWriter);


            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);

            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);

            ulong dstResourceValue = in_pObject.pDstResource;
            writer.Write(dstResourceValue);

            writer.Write(in_pObject.DstSubresource);

            writer.Write(in_pObject.DstX);

            writer.Write(in_pObject.DstY);

            writer.Write(in_pObject.DstZ);

            ulong srcResourceValue = in_pObject.pSrcResource;
            writer.Write(srcResourceValue);

            writer.Write(in_pObject.SrcSubresource);


            // The flag is written even when false, so the reader knows whether a D3D10_BOX
            // follows. Writing the box without the flag would shift every later read.
            writer.Write(in_pObject.bpSrcBoxPtr);

            if (in_pObject.bpSrcBoxPtr)
            {
                // The box is written by the shared helper into this same writer, so its bytes land
                // immediately after the flag.
                EncodeD3D10_BOX(writer, in_pObject.pSrcBox);
            }

            return data;
        }

        /// <summary>
        /// Layout: ids, Return, optional blend descriptor, then the created blend-state handle.
        /// </summary>
        public static ID3D10DEVICE1_CREATEBLENDSTATE LoadID3D10DEVICE1_CREATEBLENDSTATE(byte[] in_Data)
        {
            MemoryStream memReader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memReader);
            ID3D10DEVICE1_CREATEBLENDSTATE ret_val = new ID3D10DEVICE1_CREATEBLENDSTATE();

            ulong parentId = 0;
            Load(ref parentId, reader);
            ret_val.ParentId = (uint)parentId;

            ulong objectId = 0;
            Load(ref objectId, reader);
            ret_val.ObjectId = (uint)objectId;

            // Return is read right after the ids and before any argument data, as the encoder
            // writes it.
            Load(ref ret_val.Return, reader);


            ret_val.bpBlendStateDescPtr = reader.ReadBoolean();
            if (ret_val.bpBlendStateDescPtr)
            {
                ret_val.pBlendStateDesc = LoadD3D10_BLEND_DESC(reader);
            }

            // The output handle comes after the optional descriptor. Its byte offset therefore
            // depends on whether the descriptor flag was set.
            ulong blendStateValue = 0;
            Load(ref blendStateValue, reader);
            ret_val.ppBlendState = (uint)blendStateValue;

            return ret_val;
        }


        /// <summary>
        /// Mirror of LoadID3D10DEVICE1_CREATEBLENDSTATE, writing ids, Return, flag, optional
        /// D3D10_BLEND_DESC and the handle.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE1_CREATEBLENDSTATE(ID3D10DEVICE1_CREATEBLENDSTATE in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream memWriter = new MemoryStream(data, 0, data.Length);
            BinaryWriter writer = new BinaryWriter(memWriter);


            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);

            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);

            writer.Write(in_pObject.Return);


            writer.Write(in_pObject.bpBlendStateDescPtr);

            if (in_pObject.bpBlendStateDescPtr)
            {
                EncodeD3D10_BLEND_DESC(writer, in_pObject.pBlendStateDesc);
            }

            ulong blendStateValue = in_pObject.ppBlendState;
            writer.Write(blendStateValue);

            return data;
        }

        /// <summary>
        /// Same layout as CREATEBLENDSTATE except that the descriptor is decoded by
        /// LoadD3D10_BLEND_DESC1. Swapping the two helpers would misread the descriptor and
        /// everything after it.
        /// </summary>
        public static ID3D10DEVICE1_CREATEBLENDSTATE1 LoadID3D10DEVICE1_CREATEBLENDSTATE1(byte[] in_Data)
        {
            MemoryStream memReader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memReader);
            ID3D10DEVICE1_CREATEBLENDSTATE1 ret_val = new ID3D10DEVICE1_CREATEBLENDSTATE1();

            ulong parentId = 0;
            Load(ref parentId, reader);
            ret_val.ParentId = (uint)parentId;

            ulong objectId = 0;
            Load(ref objectId, reader);
            ret_val.ObjectId = (uint)objectId;

            Load(ref ret_val.Return, reader);


            ret_val.bpBlendStateDescPtr = reader.ReadBoolean();
            if (ret_val.bpBlendStateDescPtr)
            {
                ret_val.pBlendStateDesc = LoadD3D10_BLEND_DESC1(reader);
            }

            ulong blendStateValue = 0;
            Load(ref blendStateValue, reader);
            ret_val.ppBlendState = (uint)blendStateValue;

            return ret_val;
        }


        /// <summary>
        /// Mirror of LoadID3D10DEVICE1_CREATEBLENDSTATE1, using EncodeD3D10_BLEND_DESC1 for the
        /// descriptor.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE1_CREATEBLENDSTATE1(ID3D10DEVICE1_CREATEBLENDSTATE1 in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream memWriter = new MemoryStream(data, 0, data.Length);
            BinaryWriter writer = new BinaryWriter(memWriter);


            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);

            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);

            writer.Write(in_pObject.Return);


            writer.Write(in_pObject.bpBlendStateDescPtr);

            if (in_pObject.bpBlendStateDescPtr)
            {
                EncodeD3D10_BLEND_DESC1(writer, in_pObject.pBlendStateDesc);
            }

            ulong blendStateValue = in_pObject.ppBlendState;
            writer.Write(blendStateValue);

            return data;
        }

        /// <summary>
        /// Layout: ids, Return, optional buffer descriptor, optional initial data, buffer handle.
        /// Each optional block has its own flag, so any of the four present/absent combinations can
        /// be read.
        /// </summary>
        public static ID3D10DEVICE1_CREATEBUFFER LoadID3D10DEVICE1_CREATEBUFFER(byte[] in_Data)
        {
            MemoryStream memReader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memReader);
            ID3D10DEVICE1_CREATEBUFFER ret_val = new ID3D10DEVICE1_CREATEBUFFER();

            ulong parentId = 0;
            Load(ref parentId, reader);
            ret_val.ParentId = (uint)parentId;

            ulong objectId = 0;
            Load(ref objectId, reader);
            ret_val.ObjectId = (uint)objectId;

            Load(ref ret_val.Return, reader);


            ret_val.bpDescPtr = reader.ReadBoolean();
            if (ret_val.bpDescPtr)
            {
                ret_val.pDesc = LoadD3D10_BUFFER_DESC(reader);
            }

            // The second flag is read only after the descriptor block, if any, has been consumed.
            // With no descriptor but with initial data, the bytes are flag false, flag true, then
            // the subresource data.
            ret_val.bpInitialDataPtr = reader.ReadBoolean();
            if (ret_val.bpInitialDataPtr)
            {
                ret_val.pInitialData = LoadD3D10_SUBRESOURCE_DATA(reader);
            }

            ulong bufferValue = 0;
            Load(ref bufferValue, reader);
            ret_val.ppBuffer = (uint)bufferValue;

            return ret_val;
        }


        /// <summary>
        /// Mirror of LoadID3D10DEVICE1_CREATEBUFFER. The two flag-and-payload blocks must keep this
        /// order.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE1_CREATEBUFFER(ID3D10DEVICE1_CREATEBUFFER in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream memWriter = new MemoryStream(data, 0, data.Length);
            BinaryWriter writer = new BinaryWriter(memWriter);


            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);

            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);

            writer.Write(in_pObject.Return);


            writer.Write(in_pObject.bpDescPtr);

            if (in_pObject.bpDescPtr)
            {
                EncodeD3D10_BUFFER_DESC(writer, in_pObject.pDesc);
            }

            writer.Write(in_pObject.bpInitialDataPtr);

            if (in_pObject.bpInitialDataPtr)
            {
                EncodeD3D10_SUBRESOURCE_DATA(writer, in_pObject.pInitialData);
            }

            ulong bufferValue = in_pObject.ppBuffer;
            writer.Write(bufferValue);

            return data;
        }

        /// <summary>
        /// Layout: ids, Return, optional D3D10_COUNTER_DESC behind a flag, then the counter handle.
        /// </summary>
        public static ID3D10DEVICE1_CREATECOUNTER LoadID3D10DEVICE1_CREATECOUNTER(byte[] in_Data)
        {
            MemoryStream memReader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memReader);
            ID3D10DEVICE1_CREATECOUNTER ret_val = new ID3D10DEVICE1_CREATECOUNTER();

            ulong parentId = 0;
            Load(ref parentId, reader);
            ret_val.ParentId = (uint)parentId;

            ulong objectId = 0;
            Load(ref objectId, reader);
            ret_val.ObjectId = (uint)objectId;

            Load(ref ret_val.Return, reader);


            ret_val.bpCounterDescPtr = reader.ReadBoolean();
            if (ret_val.bpCounterDescPtr)
            {
                ret_val.pCounterDesc = LoadD3D10_COUNTER_DESC(reader);
            }

            ulong counterValue = 0;
            Load(ref counterValue, reader);
            ret_val.ppCounter = (uint)counterValue;

            return ret_val;
        }


        /// <summary>
        /// Mirror of LoadID3D10DEVICE1_CREATECOUNTER.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE1_CREATECOUNTER(ID3D10DEVICE1_CREATECOUNTER in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream memWriter = new MemoryStream(data, 0, data.Length);
            BinaryWriter writer = new BinaryWriter(memWriter);


            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);

            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);

            writer.Write(in_pObject.Return);


            writer.Write(in_pObject.bpCounterDescPtr);

            if (in_pObject.bpCounterDescPtr)
            {
                EncodeD3D10_COUNTER_DESC(writer, in_pObject.pCounterDesc);
            }

            ulong counterValue = in_pObject.ppCounter;
            writer.Write(counterValue);

            return data;
        }

        /// <summary>
        /// Layout: ids, Return, optional D3D10_DEPTH_STENCIL_DESC behind a flag, then the
        /// depth-stencil-state handle.
        /// </summary>
        public static ID3D10DEVICE1_CREATEDEPTHSTENCILSTATE LoadID3D10DEVICE1_CREATEDEPTHSTENCILSTATE(byte[] in_Data)
        {
            MemoryStream memReader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memReader);
            ID3D10DEVICE1_CREATEDEPTHSTENCILSTATE ret_val = new ID3D10DEVICE1_CREATEDEPTHSTENCILSTATE();

            ulong parentId = 0;
            Load(ref parentId, reader);
            ret_val.ParentId = (uint)parentId;

            ulong objectId = 0;
            Load(ref objectId, reader);
            ret_val.ObjectId = (uint)objectId;

            Load(ref ret_val.Return, reader);


            ret_val.bpDepthStencilDescPtr = reader.ReadBoolean();
            if (ret_val.bpDepthStencilDescPtr)
            {
                ret_val.pDepthStencilDesc = LoadD3D10_DEPTH_STENCIL_DESC(reader);
            }

            ulong depthStencilStateValue = 0;
            Load(ref depthStencilStateValue, reader);
            ret_val.ppDepthStencilState = (uint)depthStencilStateValue;

            return ret_val;
        }


        /// <summary>
        /// Mirror of LoadID3D10DEVICE1_CREATEDEPTHSTENCILSTATE.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE1_CREATEDEPTHSTENCILSTATE(ID3D10DEVICE1_CREATEDEPTHSTENCILSTATE in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream memWriter = new MemoryStream(data, 0, data.Length);
            BinaryWriter writer = new BinaryWriter(memWriter);


            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);

            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);

            writer.Write(in_pObject.Return);


            writer.Write(in_pObject.bpDepthStencilDescPtr);

            if (in_pObject.bpDepthStencilDescPtr)
            {
                EncodeD3D10_DEPTH_STENCIL_DESC(writer, in_pObject.pDepthStencilDesc);
            }

            ulong depthStencilStateValue = in_pObject.ppDepthStencilState;
            writer.Write(depthStencilStateValue);

            return data;
        }

        /// <summary>
        /// Layout: ids, Return, resource handle, optional view descriptor, view handle. The
        /// descriptor holds a union, so decoding it needs its ViewDimension value before the
        /// descriptor itself is read.
        /// </summary>
        public static ID3D10DEVICE1_CREATEDEPTHSTENCILVIEW LoadID3D10DEVICE1_CREATEDEPTHSTENCILVIEW(byte[] in_Data)
        {
            MemoryStream memReader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memReader);
            ID3D10DEVICE1_CREATEDEPTHSTENCILVIEW ret_val = new ID3D10DEVICE1_CREATEDEPTHSTENCILVIEW();

            ulong parentId = 0;
            Load(ref parentId, reader);
            ret_val.ParentId = (uint)parentId;

            ulong objectId = 0;
            Load(ref objectId, reader);
            ret_val.ObjectId = (uint)objectId;

            Load(ref ret_val.Return, reader);


            // The resource handle precedes the descriptor flag here, unlike the state-creation
            // records where the flag follows Return directly.
            ulong resourceValue = 0;
            Load(ref resourceValue, reader);
            ret_val.pResource = (uint)resourceValue;

            ret_val.bpDescPtr = reader.ReadBoolean();
            if (ret_val.bpDescPtr)
            {
                // Opens a second reader over the same bytes, positioned where the descriptor
                // begins. The offset 29 equals the bytes written before it when Return takes four
                // bytes: 8 + 8 + 4 + 8 + 1. Adding or resizing any earlier field moves the
                // descriptor, and this constant would then point at the wrong bytes.
                MemoryStream ms = new MemoryStream(in_Data, 29, in_Data.Length - 29);
                BinaryReader tr = new BinaryReader(ms);
                tr.ReadUInt32(); // Just to increment the delta pointer to the data that contains the ViewDimension enum info.

                // tr only peeks. The main reader is still at the start of the descriptor, so the
                // helper consumes the whole descriptor from reader and uses the peeked dimension
                // to choose which union member to decode.
                ret_val.pDesc = LoadD3D10_DEPTH_STENCIL_VIEW_DESC(reader, tr.ReadUInt32());
            }

            ulong depthStencilViewValue = 0;
            Load(ref depthStencilViewValue, reader);
            ret_val.ppDepthStencilView = (uint)depthStencilViewValue;

            return ret_val;
        }

        /// <summary>
        /// Mirror of LoadID3D10DEVICE1_CREATEDEPTHSTENCILVIEW. The descriptor helper receives the
        /// view dimension taken from the descriptor itself rather than a separate field.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE1_CREATEDEPTHSTENCILVIEW(ID3D10DEVICE1_CREATEDEPTHSTENCILVIEW in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream memWriter = new MemoryStream(data, 0, data.Length);
            BinaryWriter writer = new BinaryWriter(memWriter);


            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);

            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);

            writer.Write(in_pObject.Return);


            // Must stay between Return and the flag, because the loader's fixed offset 29 assumes
            // exactly this prefix.
            ulong resourceValue = in_pObject.pResource;
            writer.Write(resourceValue);

            writer.Write(in_pObject.bpDescPtr);
            if (in_pObject.bpDescPtr)
            {
                // This ensures that the EncodeD3D10_DEPTH_STENCIL_VIEW_DESC() pulls the encoding from the correct side of the "ViewDimension" union.
                EncodeD3D10_DEPTH_STENCIL_VIEW_DESC(writer, in_pObject.pDesc, (uint)in_pObject.pDesc.ViewDimension);
            }

            ulong depthStencilViewValue = in_pObject.ppDepthStencilView;
            writer.Write(depthStencilViewValue);

            return data;
        }

        /// <summary>
        /// Layout: ids, Return, BytecodeLength, optional shader bytes, geometry-shader handle. The
        /// length comes before the bytes so the reader knows how many to take.
        /// </summary>
        public static ID3D10DEVICE1_CREATEGEOMETRYSHADER LoadID3D10DEVICE1_CREATEGEOMETRYSHADER(byte[] in_Data)
        {
            // byteCount stays 0 and pShaderBytecode stays unset when the flag is false. In that
            // case BytecodeLength is still read but no bytes are consumed for it.
            uint byteCount = 0;
            MemoryStream memReader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memReader);
            ID3D10DEVICE1_CREATEGEOMETRYSHADER ret_val = new ID3D10DEVICE1_CREATEGEOMETRYSHADER();

            ulong parentId = 0;
            Load(ref parentId, reader);
            ret_val.ParentId = (uint)parentId;

            ulong objectId = 0;
            Load(ref objectId, reader);
            ret_val.ObjectId = (uint)objectId;

            Load(ref ret_val.Return, reader);


            Load(ref ret_val.BytecodeLength, reader);


            ret_val.bpShaderBytecodePtr = reader.ReadBoolean();
            if (ret_val.bpShaderBytecodePtr)
            {
                // Dividing by 1 leaves the count unchanged, since each element is a single byte. A
                // BytecodeLength of 1024 allocates and reads 1024 bytes. The array is sized before
                // LoadArray fills it.
                byteCount = (uint)ret_val.BytecodeLength / 1;
                ret_val.pShaderBytecode = new byte[byteCount];
                LoadArray(ref ret_val.pShaderBytecode, byteCount, reader);
            }

            ulong geometryShaderValue = 0;
            Load(ref geometryShaderValue, reader);
            ret_val.ppGeometryShader = (uint)geometryShaderValue;

            return ret_val;
        }


        /// <summary>
        /// Mirror of LoadID3D10DEVICE1_CREATEGEOMETRYSHADER.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE1_CREATEGEOMETRYSHADER(ID3D10DEVICE1_CREATEGEOMETRYSHADER in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            uint byteCount = 0;
            MemoryStream memWriter = new MemoryStream(data, 0, data.Length);
            BinaryWriter writer = new BinaryWriter(memWriter);


            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);

            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);

            writer.Write(in_pObject.Return);


            writer.Write(in_pObject.BytecodeLength);


            writer.Write(in_pObject.bpShaderBytecodePtr);

            if (in_pObject.bpShaderBytecodePtr)
            {
                // The count comes from BytecodeLength, not from pShaderBytecode.Length. The two
                // must agree, or the loader will read a different number of bytes than were
                // written.
                byteCount = (uint)in_pObject.BytecodeLength / 1;
                EncodeArray(writer, in_pObject.pShaderBytecode, byteCount);
            }

            ulong geometryShaderValue = in_pObject.ppGeometryShader;
            writer.Write(geometryShaderValue);

            return data;
        }

        /// <summary>
        /// Layout: ids, Return, BytecodeLength, optional bytecode, NumEntries, optional
        /// stream-output declarations, OutputStreamStride, handle. elementCount is reused for both
        /// arrays.
        /// </summary>
        public static ID3D10DEVICE1_CREATEGEOMETRYSHADERWITHSTREAMOUTPUT LoadID3D10DEVICE1_CREATEGEOMETRYSHADERWITHSTREAMOUTPUT(byte[] in_Data)
        {
            uint elementCount = 0;
            MemoryStream memReader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memReader);
            ID3D10DEVICE1_CREATEGEOMETRYSHADERWITHSTREAMOUTPUT ret_val = new ID3D10DEVICE1_CREATEGEOMETRYSHADERWITHSTREAMOUTPUT();

            ulong parentId = 0;
            Load(ref parentId, reader);
            ret_val.ParentId = (uint)parentId;

            ulong objectId = 0;
            Load(ref objectId, reader);
            ret_val.ObjectId = (uint)objectId;

            Load(ref ret_val.Return, reader);


            Load(ref ret_val.BytecodeLength, reader);


            ret_val.bpShaderBytecodePtr = reader.ReadBoolean();
            if (ret_val.bpShaderBytecodePtr)
            {
                elementCount = (uint)ret_val.BytecodeLength / 1;
                ret_val.pShaderBytecode = new byte[elementCount];
                LoadArray(ref ret_val.pShaderBytecode, elementCount, reader);
            }

            // NumEntries is read even when the bytecode flag is false, because the encoder always
            // writes it.
            Load(ref ret_val.NumEntries, reader);


            ret_val.bpSODeclarationPtr = reader.ReadBoolean();
            if (ret_val.bpSODeclarationPtr)
            {
                // Multiplying and then dividing by EncodeSize yields NumEntries. For example, with
                // an EncodeSize of 20 and 3 entries, 60 / 20 gives 3 declarations to read.
                elementCount = D3D10_SO_DECLARATION_ENTRY.EncodeSize * ret_val.NumEntries / D3D10_SO_DECLARATION_ENTRY.EncodeSize;
                ret_val.pSODeclaration = new D3D10_SO_DECLARATION_ENTRY[elementCount];
                LoadArray(ref ret_val.pSODeclaration, elementCount, reader);
            }

            // The stride follows the declaration block, so it is read only after any entries have
            // been consumed.
            Load(ref ret_val.OutputStreamStride, reader);

            ulong geometryShaderValue = 0;
            Load(ref geometryShaderValue, reader);
            ret_val.ppGeometryShader = (uint)geometryShaderValue;

            return ret_val;
        }


        /// <summary>
        /// Mirror of LoadID3D10DEVICE1_CREATEGEOMETRYSHADERWITHSTREAMOUTPUT. Each count is written
        /// before its flag and array.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE1_CREATEGEOMETRYSHADERWITHSTREAMOUTPUT(ID3D10DEVICE1_CREATEGEOMETRYSHADERWITHSTREAMOUTPUT in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            uint elementCount = 0;
            MemoryStream memWriter = new MemoryStream(data, 0, data.Length);
            BinaryWriter writer = new BinaryWriter(memWriter);


            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);

            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);

            writer.Write(in_pObject.Return);


            writer.Write(in_pObject.BytecodeLength);


            writer.Write(in_pObject.bpShaderBytecodePtr);

            if (in_pObject.bpShaderBytecodePtr)
            {
                elementCount = (uint)in_pObject.BytecodeLength / 1;
                EncodeArray(writer, in_pObject.pShaderBytecode, elementCount);
            }

            writer.Write(in_pObject.NumEntries);


            writer.Write(in_pObject.bpSODeclarationPtr);

            if (in_pObject.bpSODeclarationPtr)
            {
                // As in the loader, this evaluates to NumEntries, so exactly NumEntries
                // declarations are written regardless of pSODeclaration.Length.
                elementCount = D3D10_SO_DECLARATION_ENTRY.EncodeSize * in_pObject.NumEntries / D3D10_SO_DECLARATION_ENTRY.EncodeSize;
                EncodeArray(writer, in_pObject.pSODeclaration, elementCount);
            }

            writer.Write(in_pObject.OutputStreamStride);

            ulong geometryShaderValue = in_pObject.ppGeometryShader;
            writer.Write(geometryShaderValue);

            return data;
        }

        /// <summary>
        /// Layout: ids, Return, NumElements, optional input-element descriptors, BytecodeLength,
        /// optional bytecode with input signature, input-layout handle. Each count precedes its
        /// array.
        /// </summary>
        public static ID3D10DEVICE1_CREATEINPUTLAYOUT LoadID3D10DEVICE1_CREATEINPUTLAYOUT(byte[] in_Data)
        {
            uint elementCount = 0;
            MemoryStream memReader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memReader);
            ID3D10DEVICE1_CREATEINPUTLAYOUT ret_val = new ID3D10DEVICE1_CREATEINPUTLAYOUT();

            ulong parentId = 0;
            Load(ref parentId, reader);
            ret_val.ParentId = (uint)parentId;

            ulong objectId = 0;
            Load(ref objectId, reader);
            ret_val.ObjectId = (uint)objectId;

            Load(ref ret_val.Return, reader);


            Load(ref ret_val.NumElements, reader);


            ret_val.bpInputElementDescsPtr = reader.ReadBoolean();
            if (ret_val.bpInputElementDescsPtr)
            {
                // Evaluates to NumElements. Four elements produce four D3D10_INPUT_ELEMENT_DESC
                // reads through LoadArray.
                elementCount = D3D10_INPUT_ELEMENT_DESC.EncodeSize * ret_val.NumElements / D3D10_INPUT_ELEMENT_DESC.EncodeSize;
                ret_val.pInputElementDescs = new D3D10_INPUT_ELEMENT_DESC[elementCount];
                LoadArray(ref ret_val.pInputElementDescs, elementCount, reader);
            }

            Load(ref ret_val.BytecodeLength, reader);


            ret_val.bpShaderBytecodeWithInputSignaturePtr = reader.ReadBoolean();
            if (ret_val.bpShaderBytecodeWithInputSignaturePtr)
            {
                // Reuses elementCount for the byte array. After the descriptors are loaded it is
                // overwritten with BytecodeLength.
                elementCount = (uint)ret_val.BytecodeLength / 1;
                ret_val.pShaderBytecodeWithInputSignature = new byte[elementCount];
                LoadArray(ref ret_val.pShaderBytecodeWithInputSignature, elementCount, reader);
            }

            ulong inputLayoutValue = 0;
            Load(ref inputLayoutValue, reader);
            ret_val.ppInputLayout = (uint)inputLayoutValue;

            return ret_val;
        }


        /// <summary>
        /// Mirror of LoadID3D10DEVICE1_CREATEINPUTLAYOUT.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE1_CREATEINPUTLAYOUT(ID3D10DEVICE1_CREATEINPUTLAYOUT in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            uint elementCount = 0;
            MemoryStream memWriter = new MemoryStream(data, 0, data.Length);
            BinaryWriter writer = new BinaryWriter(memWriter);


            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);

            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);

            writer.Write(in_pObject.Return);


            writer.Write(in_pObject.NumElements);


            writer.Write(in_pObject.bpInputElementDescsPtr);

            if (in_pObject.bpInputElementDescsPtr)
            {
                // Array lengths are taken from NumElements and BytecodeLength, so those fields
                // must match the arrays they describe.
                elementCount = D3D10_INPUT_ELEMENT_DESC.EncodeSize * in_pObject.NumElements / D3D10_INPUT_ELEMENT_DESC.EncodeSize;
                EncodeArray(writer, in_pObject.pInputElementDescs, elementCount);
            }

            writer.Write(in_pObject.BytecodeLength);


            writer.Write(in_pObject.bpShaderBytecodeWithInputSignaturePtr);

            if (in_pObject.bpShaderBytecodeWithInputSignaturePtr)
            {
                elementCount = (uint)in_pObject.BytecodeLength / 1;
                EncodeArray(writer, in_pObject.pShaderBytecodeWithInputSignature, elementCount);
            }

            ulong inputLayoutValue = in_pObject.ppInputLayout;
            writer.Write(inputLayoutValue);

            return data;
        }

        /// <summary>
        /// Same layout as CREATEGEOMETRYSHADER, ending with the pixel-shader handle instead of the
        /// geometry-shader handle.
        /// </summary>
        public static ID3D10DEVICE1_CREATEPIXELSHADER LoadID3D10DEVICE1_CREATEPIXELSHADER(byte[] in_Data)
        {
            uint byteCount = 0;
            MemoryStream memReader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memReader);
            ID3D10DEVICE1_CREATEPIXELSHADER ret_val = new ID3D10DEVICE1_CREATEPIXELSHADER();

            ulong parentId = 0;
            Load(ref parentId, reader);
            ret_val.ParentId = (uint)parentId;

            ulong objectId = 0;
            Load(ref objectId, reader);
            ret_val.ObjectId = (uint)objectId;

            Load(ref ret_val.Return, reader);


            Load(ref ret_val.BytecodeLength, reader);


            ret_val.bpShaderBytecodePtr = reader.ReadBoolean();
            if (ret_val.bpShaderBytecodePtr)
            {
                // Equal to BytecodeLength. Zero gives an empty array, with no bytes read.
                byteCount = (uint)ret_val.BytecodeLength / 1;
                ret_val.pShaderBytecode = new byte[byteCount];
                LoadArray(ref ret_val.pShaderBytecode, byteCount, reader);
            }

            ulong pixelShaderValue = 0;
            Load(ref pixelShaderValue, reader);
            ret_val.ppPixelShader = (uint)pixelShaderValue;

            return ret_val;
        }


        /// <summary>
        /// Mirror of LoadID3D10DEVICE1_CREATEPIXELSHADER.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE1_CREATEPIXELSHADER(ID3D10DEVICE1_CREATEPIXELSHADER in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            uint byteCount = 0;
            MemoryStream memWriter = new MemoryStream(data, 0, data.Length);
            BinaryWriter writer = new BinaryWriter(memWriter);


            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);

            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);

            writer.Write(in_pObject.Return);


            writer.Write(in_pObject.BytecodeLength);


            writer.Write(in_pObject.bpShaderBytecodePtr);

            if (in_pObject.bpShaderBytecodePtr)
            {
                byteCount = (uint)in_pObject.BytecodeLength / 1;
                EncodeArray(writer, in_pObject.pShaderBytecode, byteCount);
            }

            ulong pixelShaderValue = in_pObject.ppPixelShader;
            writer.Write(pixelShaderValue);

            return data;
        }

        /// <summary>
        /// Layout: ids, Return, optional predicate descriptor behind a flag, predicate handle. The
        /// descriptor is decoded with the D3D10_QUERY_DESC helper.
        /// </summary>
        public static ID3D10DEVICE1_CREATEPREDICATE LoadID3D10DEVICE1_CREATEPREDICATE(byte[] in_Data)
        {
            MemoryStream memReader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memReader);
            ID3D10DEVICE1_CREATEPREDICATE ret_val = new ID3D10DEVICE1_CREATEPREDICATE();

            ulong parentId = 0;
            Load(ref parentId, reader);
            ret_val.ParentId = (uint)parentId;

            ulong objectId = 0;
            Load(ref objectId, reader);
            ret_val.ObjectId = (uint)objectId;

            Load(ref ret_val.Return, reader);


            ret_val.bpPredicateDescPtr = reader.ReadBoolean();
            if (ret_val.bpPredicateDescPtr)
            {
                ret_val.pPredicateDesc = LoadD3D10_QUERY_DESC(reader);
            }

            ulong predicateValue = 0;
            Load(ref predicateValue, reader);
            ret_val.ppPredicate = (uint)predicateValue;

            return ret_val;
        }


        /// <summary>
        /// Mirror of LoadID3D10DEVICE1_CREATEPREDICATE, encoding the descriptor with
        /// EncodeD3D10_QUERY_DESC.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE1_CREATEPREDICATE(ID3D10DEVICE1_CREATEPREDICATE in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream memWriter = new MemoryStream(data, 0, data.Length);
            BinaryWriter writer = new BinaryWriter(memWriter);


            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);

            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);

            writer.Write(in_pObject.Return);


            writer.Write(in_pObject.bpPredicateDescPtr);

            if (in_pObject.bpPredicateDescPtr)
            {
                EncodeD3D10_QUERY_DESC(writer, in_pObject.pPredicateDesc);
            }

            // The predicate handle is the last field. Any bytes left after it, up to EncodeSize,
            // remain zero.
            ulong predicateValue = in_pObject.ppPredicate;
            writer.Write(predicateValue);

            return data;
        }
        #endregion
        #endregion
    }
}
