/*
 * Converts recorded device-context call records between byte arrays and typed objects, with one
 * Load/Encode pair per call type plus one further loader at the end. Each loader wraps the input
 * in a MemoryStream and BinaryReader and fills a new object field by field. Each encoder allocates
 * exactly EncodeSize bytes and writes the same fields, in the same order, with a BinaryWriter.
 * Object handles travel as 64-bit values but are held as uint. Optional data sits behind a
 * one-byte presence flag, and array lengths come from count fields read earlier, so the field
 * order inside each pair must stay identical.
 */
using System.IO;

namespace Database.Liaisons.DX11
{
    public partial class DX11PayloadLoader
    {
        /// <summary>
        /// Reads three 64-bit values in the order the matching encoder writes them: ParentId,
        /// ObjectId, then pAsync. Each value is narrowed to uint, so in the default unchecked
        /// context only its low 32 bits survive.
        /// </summary>
        public static ID3D11DEVICECONTEXT_BEGIN LoadID3D11DEVICECONTEXT_BEGIN(byte[] in_Data)
        {
            // The stream spans the whole input array, and reading starts at offset 0. Bytes past
            // the last field this method reads are never consumed.
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);

            var reObject = new ID3D11DEVICECONTEXT_BEGIN();
            {
                // Each handle goes through a ulong temporary because the record holds it in 64
                // bits while the object field is uint.
                ulong temp = 0;
                Load(ref temp, br);
                reObject.ParentId = (uint)temp;
            }
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.ObjectId = (uint)temp;
            }
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.pAsync = (uint)temp;
            }
            return reObject;
        }

        /// <summary>
        /// Writes three ulongs of 8 bytes each, so EncodeSize must be at least 24, and any extra
        /// bytes stay zero. A MemoryStream over a fixed array cannot grow, so if EncodeSize is too
        /// small, a Write throws NotSupportedException.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_BEGIN(ID3D11DEVICECONTEXT_BEGIN in_pObject)
        {
            byte[] odata = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(odata, 0, odata.Length);
            BinaryWriter bw = new BinaryWriter(ms);

            {
                // Widening uint to ulong zero-fills the top 32 bits. A ParentId of 5 is therefore
                // written as the 8-byte little-endian value 5, which matches the 64-bit read in
                // the loader.
                ulong temp = in_pObject.ParentId;
                bw.Write(temp);
            }
            {
                ulong temp = in_pObject.ObjectId;
                bw.Write(temp);
            }
            {
                ulong temp = in_pObject.pAsync;
                bw.Write(temp);
            }

            return odata;
        }

        /// <summary>
        /// Three handles come first, then ClearFlags, Depth and Stencil are read through the typed
        /// Load overloads chosen by those fields' declared types.
        /// </summary>
        public static ID3D11DEVICECONTEXT_CLEARDEPTHSTENCILVIEW LoadID3D11DEVICECONTEXT_CLEARDEPTHSTENCILVIEW(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);

            var reObject = new ID3D11DEVICECONTEXT_CLEARDEPTHSTENCILVIEW();
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.ParentId = (uint)temp;
            }
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.ObjectId = (uint)temp;
            }
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.pDepthStencilView = (uint)temp;
            }
            // These fields are loaded straight into the object by reference, with no temporary,
            // because the encoder writes them in their own types rather than widening them.
            Load(ref reObject.ClearFlags, br);
            Load(ref reObject.Depth, br);
            Load(ref reObject.Stencil, br);
            return reObject;
        }

        /// <summary>
        /// The three widened handles take 24 bytes. The rest of the layout depends on the declared
        /// types of ClearFlags, Depth and Stencil, and EncodeSize has to cover them as well.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_CLEARDEPTHSTENCILVIEW(ID3D11DEVICECONTEXT_CLEARDEPTHSTENCILVIEW in_pObject)
        {
            byte[] odata = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(odata, 0, odata.Length);
            BinaryWriter bw = new BinaryWriter(ms);

            {
                ulong temp = in_pObject.ParentId;
                bw.Write(temp);
            }
            {
                ulong temp = in_pObject.ObjectId;
                bw.Write(temp);
            }
            {
                ulong temp = in_pObject.pDepthStencilView;
                bw.Write(temp);
            }
            bw.Write(in_pObject.ClearFlags);
            bw.Write(in_pObject.Depth);
            bw.Write(in_pObject.Stencil);

            return odata;
        }

        /// <summary>
        /// After the handles, a presence flag says whether a four-element float colour follows.
        /// When the flag is false nothing more is read and ColorRGBA is not assigned here.
        /// </summary>
        public static ID3D11DEVICECONTEXT_CLEARRENDERTARGETVIEW LoadID3D11DEVICECONTEXT_CLEARRENDERTARGETVIEW(byte[] in_Data)
        {
            uint length = 0;
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);

            var reObject = new ID3D11DEVICECONTEXT_CLEARRENDERTARGETVIEW();
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.ParentId = (uint)temp;
            }
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.ObjectId = (uint)temp;
            }
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.pRenderTargetView = (uint)temp;
            }
            // ReadBoolean consumes one byte, and any nonzero byte reads as true.
            reObject.bColorRGBAPtr = br.ReadBoolean();
            if (reObject.bColorRGBAPtr)
            {
                // The length is the constant 4 rather than a value read from the data, so the
                // loader and encoder must use the same constant.
                length = 4;
                reObject.ColorRGBA = new float[length];
                LoadArray(ref reObject.ColorRGBA, length, br);
            }

            return reObject;
        }

        /// <summary>
        /// When the flag is set, this writes 24 handle bytes, 1 flag byte, and then four floats
        /// through EncodeArray. When the flag is cleared, only 25 bytes are written. EncodeSize
        /// must cover whichever case applies.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_CLEARRENDERTARGETVIEW(ID3D11DEVICECONTEXT_CLEARRENDERTARGETVIEW in_pObject)
        {
            byte[] odata = new byte[in_pObject.EncodeSize];
            uint length = 0;
            MemoryStream ms = new MemoryStream(odata, 0, odata.Length);
            BinaryWriter bw = new BinaryWriter(ms);

            {
                ulong temp = in_pObject.ParentId;
                bw.Write(temp);
            }
            {
                ulong temp = in_pObject.ObjectId;
                bw.Write(temp);
            }
            {
                ulong temp = in_pObject.pRenderTargetView;
                bw.Write(temp);
            }
            // BinaryWriter writes a bool as a single byte, 1 or 0. The loader reads this byte with
            // ReadBoolean before deciding whether the array follows.
            bw.Write(in_pObject.bColorRGBAPtr);
            if (in_pObject.bColorRGBAPtr)
            {
                length = 4;
                // The element count passed here is the same constant 4 that the loader allocates,
                // which keeps the two sides aligned.
                EncodeArray(bw, in_pObject.ColorRGBA, length);
            }

            return odata;
        }

        /// <summary>
        /// Carries only the two handles, 16 bytes on the wire, each read as a 64-bit value and
        /// narrowed to uint.
        /// </summary>
        public static ID3D11DEVICECONTEXT_CLEARSTATE LoadID3D11DEVICECONTEXT_CLEARSTATE(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);

            var reObject = new ID3D11DEVICECONTEXT_CLEARSTATE();
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.ParentId = (uint)temp;
            }
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.ObjectId = (uint)temp;
            }
            return reObject;
        }

        /// <summary>
        /// Writes ParentId then ObjectId as ulongs, so EncodeSize must be at least 16.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_CLEARSTATE(ID3D11DEVICECONTEXT_CLEARSTATE in_pObject)
        {
            byte[] odata = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(odata, 0, odata.Length);
            BinaryWriter bw = new BinaryWriter(ms);

            {
                ulong temp = in_pObject.ParentId;
                bw.Write(temp);
            }
            {
                ulong temp = in_pObject.ObjectId;
                bw.Write(temp);
            }

            return odata;
        }

        /// <summary>
        /// Has the same shape as the render-target clear: three handles, a presence flag, then four
        /// floats in Values when the flag is true.
        /// </summary>
        public static ID3D11DEVICECONTEXT_CLEARUNORDEREDACCESSVIEWFLOAT LoadID3D11DEVICECONTEXT_CLEARUNORDEREDACCESSVIEWFLOAT(byte[] in_Data)
        {
            uint length = 0;
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);

            var reObject = new ID3D11DEVICECONTEXT_CLEARUNORDEREDACCESSVIEWFLOAT();
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.ParentId = (uint)temp;
            }
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.ObjectId = (uint)temp;
            }
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.pUnorderedAccessView = (uint)temp;
            }
            // The flag must be read before the optional array, because it alone decides whether
            // the next bytes belong to Values.
            reObject.bValuesPtr = br.ReadBoolean();
            if (reObject.bValuesPtr)
            {
                length = 4;
                reObject.Values = new float[length];
                LoadArray(ref reObject.Values, length, br);
            }

            return reObject;
        }

        /// <summary>
        /// When bValuesPtr is false, Values is never read, so only the flag byte follows the
        /// handles. When it is true, four elements go to EncodeArray.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_CLEARUNORDEREDACCESSVIEWFLOAT(ID3D11DEVICECONTEXT_CLEARUNORDEREDACCESSVIEWFLOAT in_pObject)
        {
            byte[] odata = new byte[in_pObject.EncodeSize];
            uint length = 0;
            MemoryStream ms = new MemoryStream(odata, 0, odata.Length);
            BinaryWriter bw = new BinaryWriter(ms);

            {
                ulong temp = in_pObject.ParentId;
                bw.Write(temp);
            }
            {
                ulong temp = in_pObject.ObjectId;
                bw.Write(temp);
            }
            {
                ulong temp = in_pObject.pUnorderedAccessView;
                bw.Write(temp);
            }
            bw.Write(in_pObject.bValuesPtr);
            if (in_pObject.bValuesPtr)
            {
                length = 4;
                EncodeArray(bw, in_pObject.Values, length);
            }

            return odata;
        }

        /// <summary>
        /// Uses the same field sequence as the float variant, except that Values is read as four
        /// uints. A record must therefore be decoded with the loader for its own call type.
        /// </summary>
        public static ID3D11DEVICECONTEXT_CLEARUNORDEREDACCESSVIEWUINT LoadID3D11DEVICECONTEXT_CLEARUNORDEREDACCESSVIEWUINT(byte[] in_Data)
        {
            uint length = 0;
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);

            var reObject = new ID3D11DEVICECONTEXT_CLEARUNORDEREDACCESSVIEWUINT();
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.ParentId = (uint)temp;
            }
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.ObjectId = (uint)temp;
            }
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.pUnorderedAccessView = (uint)temp;
            }
            reObject.bValuesPtr = br.ReadBoolean();
            if (reObject.bValuesPtr)
            {
                length = 4;
                reObject.Values = new uint[length];
                LoadArray(ref reObject.Values, length, br);
            }

            return reObject;
        }

        /// <summary>
        /// Writes the handles, the flag and, when the flag is set, four uint values, in the order
        /// the uint loader reads them.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_CLEARUNORDEREDACCESSVIEWUINT(ID3D11DEVICECONTEXT_CLEARUNORDEREDACCESSVIEWUINT in_pObject)
        {
            byte[] odata = new byte[in_pObject.EncodeSize];
            uint length = 0;
            MemoryStream ms = new MemoryStream(odata, 0, odata.Length);
            BinaryWriter bw = new BinaryWriter(ms);

            {
                ulong temp = in_pObject.ParentId;
                bw.Write(temp);
            }
            {
                ulong temp = in_pObject.ObjectId;
                bw.Write(temp);
            }
            {
                ulong temp = in_pObject.pUnorderedAccessView;
                bw.Write(temp);
            }
            bw.Write(in_pObject.bValuesPtr);
            if (in_pObject.bValuesPtr)
            {
                length = 4;
                EncodeArray(bw, in_pObject.Values, length);
            }

            return odata;
        }

        /// <summary>
        /// Reads four handles in a row: ParentId, ObjectId, pDstResource, pSrcResource. Destination
        /// comes before source on both sides, so swapping them in only one method would silently
        /// exchange the two resources.
        /// </summary>
        public static ID3D11DEVICECONTEXT_COPYRESOURCE LoadID3D11DEVICECONTEXT_COPYRESOURCE(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);

            var reObject = new ID3D11DEVICECONTEXT_COPYRESOURCE();
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.ParentId = (uint)temp;
            }
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.ObjectId = (uint)temp;
            }
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.pDstResource = (uint)temp;
            }
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.pSrcResource = (uint)temp;
            }
            return reObject;
        }

        /// <summary>
        /// Writes four widened handles, 32 bytes in all, in the same destination-then-source order
        /// the loader expects.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_COPYRESOURCE(ID3D11DEVICECONTEXT_COPYRESOURCE in_pObject)
        {
            byte[] odata = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(odata, 0, odata.Length);
            BinaryWriter bw = new BinaryWriter(ms);

            {
                ulong temp = in_pObject.ParentId;
                bw.Write(temp);
            }
            {
                ulong temp = in_pObject.ObjectId;
                bw.Write(temp);
            }
            {
                ulong temp = in_pObject.pDstResource;
                bw.Write(temp);
            }
            {
                ulong temp = in_pObject.pSrcResource;
                bw.Write(temp);
            }

            return odata;
        }

        /// <summary>
        /// DstAlignedByteOffset sits between the two handles, so its typed Load falls between
        /// pDstBuffer and pSrcView. The encoder writes it at the same position.
        /// </summary>
        public static ID3D11DEVICECONTEXT_COPYSTRUCTURECOUNT LoadID3D11DEVICECONTEXT_COPYSTRUCTURECOUNT(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);

            var reObject = new ID3D11DEVICECONTEXT_COPYSTRUCTURECOUNT();
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.ParentId = (uint)temp;
            }
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.ObjectId = (uint)temp;
            }
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.pDstBuffer = (uint)temp;
            }
            Load(ref reObject.DstAlignedByteOffset, br);
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.pSrcView = (uint)temp;
            }
            return reObject;
        }

        /// <summary>
        /// The layout is 24 bytes of handles, then DstAlignedByteOffset in its declared width, then
        /// pSrcView as a final ulong.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_COPYSTRUCTURECOUNT(ID3D11DEVICECONTEXT_COPYSTRUCTURECOUNT in_pObject)
        {
            byte[] odata = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(odata, 0, odata.Length);
            BinaryWriter bw = new BinaryWriter(ms);

            {
                ulong temp = in_pObject.ParentId;
                bw.Write(temp);
            }
            {
                ulong temp = in_pObject.ObjectId;
                bw.Write(temp);
            }
            {
                ulong temp = in_pObject.pDstBuffer;
                bw.Write(temp);
            }
            bw.Write(in_pObject.DstAlignedByteOffset);
            {
                ulong temp = in_pObject.pSrcView;
                bw.Write(temp);
            }

            return odata;
        }

        /// <summary>
        /// Reads the destination handle, its subresource index and the X, Y, Z offsets. It then
        /// reads the source handle and subresource, and finally an optional box behind a presence
        /// flag.
        /// </summary>
        public static ID3D11DEVICECONTEXT_COPYSUBRESOURCEREGION LoadID3D11DEVICECONTEXT_COPYSUBRESOURCEREGION(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);

            var reObject = new ID3D11DEVICECONTEXT_COPYSUBRESOURCEREGION();
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.ParentId = (uint)temp;
            }
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.ObjectId = (uint)temp;
            }
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.pDstResource = (uint)temp;
            }
            Load(ref reObject.DstSubresource, br);
            Load(ref reObject.DstX, br);
            Load(ref reObject.DstY, br);
            Load(ref reObject.DstZ, br);
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.pSrcResource = (uint)temp;
            }
            Load(ref reObject.SrcSubresource, br);
            // LoadD3D11_BOX reads from the same reader, continuing where SrcSubresource ended.
            // When the flag is false, pSrcBox is not assigned here.
            reObject.bpSrcBoxPtr = br.ReadBoolean();
            if (reObject.bpSrcBoxPtr)
            {
                reObject.pSrcBox = LoadD3D11_BOX(br);
            }
            return reObject;
        }

        /// <summary>
        /// Writes the fields in the loader's order. The source box comes last and is written only
        /// when bpSrcBoxPtr is true.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_COPYSUBRESOURCEREGION(ID3D11DEVICECONTEXT_COPYSUBRESOURCEREGION in_pObject)
        {
            byte[] odata = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(odata, 0, odata.Length);
            BinaryWriter bw = new BinaryWriter(ms);

            {
                ulong temp = in_pObject.ParentId;
                bw.Write(temp);
            }
            {
                ulong temp = in_pObject.ObjectId;
                bw.Write(temp);
            }
            {
                ulong temp = in_pObject.pDstResource;
                bw.Write(temp);
            }
            bw.Write(in_pObject.DstSubresource);
            bw.Write(in_pObject.DstX);
            bw.Write(in_pObject.DstY);
            bw.Write(in_pObject.DstZ);
            {
                ulong temp = in_pObject.pSrcResource;
                bw.Write(temp);
            }
            bw.Write(in_pObject.SrcSubresource);
            // The flag is written before the box so the loader knows whether to read it. When the
            // flag is false, pSrcBox is not read at all.
            bw.Write(in_pObject.bpSrcBoxPtr);
            if (in_pObject.bpSrcBoxPtr)
            {
                EncodeD3D11_BOX(bw, in_pObject.pSrcBox);
            }

            return odata;
        }

        /// <summary>
        /// StartSlot and NumBuffers are read before the flag. When bppConstantBuffersPtr is true,
        /// NumBuffers then sets how many 64-bit handles follow.
        /// </summary>
        public static ID3D11DEVICECONTEXT_CSGETCONSTANTBUFFERS LoadID3D11DEVICECONTEXT_CSGETCONSTANTBUFFERS(byte[] in_Data)
        {
            uint length = 0;
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);

            var reObject = new ID3D11DEVICECONTEXT_CSGETCONSTANTBUFFERS();
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.ParentId = (uint)temp;
            }
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.ObjectId = (uint)temp;
            }
            Load(ref reObject.StartSlot, br);
            Load(ref reObject.NumBuffers, br);
            reObject.bppConstantBuffersPtr = br.ReadBoolean();
            if (reObject.bppConstantBuffersPtr)
            {
                // (NumBuffers * 8) / 8 works out to NumBuffers: for 3 buffers, 24 / 8 gives 3
                // entries. A count of zero yields empty arrays even when the flag is true.
                length = ((reObject.NumBuffers * 8) / 8);
                // Handles are read into a ulong array first and then copied into the uint array on
                // the object, matching the 64-bit width the encoder writes.
                ulong[] temp_ppConstantBuffers = new ulong[length];
                LoadArray(ref temp_ppConstantBuffers, length, br);
                reObject.ppConstantBuffers = new uint[length];
                CopyArray64to32(temp_ppConstantBuffers, ref reObject.ppConstantBuffers, length);
            }

            return reObject;
        }

        /// <summary>
        /// Mirrors the loader. The count comes from the object's own NumBuffers, and the uint
        /// handles in ppConstantBuffers are widened into a temporary ulong array before being
        /// written.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_CSGETCONSTANTBUFFERS(ID3D11DEVICECONTEXT_CSGETCONSTANTBUFFERS in_pObject)
        {
            byte[] odata = new byte[in_pObject.EncodeSize];
            uint length = 0;
            MemoryStream ms = new MemoryStream(odata, 0, odata.Length);
            BinaryWriter bw = new BinaryWriter(ms);

            {
                ulong temp = in_pObject.ParentId;
                bw.Write(temp);
            }
            {
                ulong temp = in_pObject.ObjectId;
                bw.Write(temp);
            }
            bw.Write(in_pObject.StartSlot);
            bw.Write(in_pObject.NumBuffers);
            bw.Write(in_pObject.bppConstantBuffersPtr);
            if (in_pObject.bppConstantBuffersPtr)
            {
                // The length is recomputed from NumBuffers rather than taken from
                // ppConstantBuffers.Length, so both sides derive the same count from the same
                // field.
                length = ((in_pObject.NumBuffers * 8) / 8);
                ulong[] temp_ppConstantBuffers = new ulong[length];
                CopyArray32to64(in_pObject.ppConstantBuffers, ref temp_ppConstantBuffers, length);
                EncodeArray(bw, temp_ppConstantBuffers, length);
            }

            return odata;
        }

        /// <summary>
        /// Uses the same scheme as the constant-buffer getter, except that NumSamplers sets the
        /// handle count for ppSamplers.
        /// </summary>
        public static ID3D11DEVICECONTEXT_CSGETSAMPLERS LoadID3D11DEVICECONTEXT_CSGETSAMPLERS(byte[] in_Data)
        {
            uint length = 0;
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);

            var reObject = new ID3D11DEVICECONTEXT_CSGETSAMPLERS();
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.ParentId = (uint)temp;
            }
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.ObjectId = (uint)temp;
            }
            Load(ref reObject.StartSlot, br);
            Load(ref reObject.NumSamplers, br);
            reObject.bppSamplersPtr = br.ReadBoolean();
            if (reObject.bppSamplersPtr)
            {
                // For a NumSamplers of 16, (16 * 8) / 8 gives 16 handles.
                length = ((reObject.NumSamplers * 8) / 8);
                ulong[] temp_ppSamplers = new ulong[length];
                LoadArray(ref temp_ppSamplers, length, br);
                reObject.ppSamplers = new uint[length];
                CopyArray64to32(temp_ppSamplers, ref reObject.ppSamplers, length);
            }

            return reObject;
        }

        /// <summary>
        /// Writes StartSlot, NumSamplers and the flag, then, when the flag is set, the sampler
        /// handles widened to 64 bits.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_CSGETSAMPLERS(ID3D11DEVICECONTEXT_CSGETSAMPLERS in_pObject)
        {
            byte[] odata = new byte[in_pObject.EncodeSize];
            uint length = 0;
            MemoryStream ms = new MemoryStream(odata, 0, odata.Length);
            BinaryWriter bw = new BinaryWriter(ms);

            {
                ulong temp = in_pObject.ParentId;
                bw.Write(temp);
            }
            {
                ulong temp = in_pObject.ObjectId;
                bw.Write(temp);
            }
            bw.Write(in_pObject.StartSlot);
            bw.Write(in_pObject.NumSamplers);
            bw.Write(in_pObject.bppSamplersPtr);
            if (in_pObject.bppSamplersPtr)
            {
                // The count passed to CopyArray32to64 and EncodeArray comes from NumSamplers, not
                // from the length of ppSamplers.
                length = ((in_pObject.NumSamplers * 8) / 8);
                ulong[] temp_ppSamplers = new ulong[length];
                CopyArray32to64(in_pObject.ppSamplers, ref temp_ppSamplers, length);
                EncodeArray(bw, temp_ppSamplers, length);
            }

            return odata;
        }

        /// <summary>
        /// Has two optional parts: a class-instance count behind one flag and a handle array behind
        /// a second flag. The array's length depends on the first part, so the count must be read
        /// first.
        /// </summary>
        public static ID3D11DEVICECONTEXT_CSGETSHADER LoadID3D11DEVICECONTEXT_CSGETSHADER(byte[] in_Data)
        {
            uint length = 0;
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);

            var reObject = new ID3D11DEVICECONTEXT_CSGETSHADER();
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.ParentId = (uint)temp;
            }
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.ObjectId = (uint)temp;
            }
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.ppComputeShader = (uint)temp;
            }
            reObject.bpNumClassInstancesPtr = br.ReadBoolean();
            if (reObject.bpNumClassInstancesPtr)
            {
                // pNumClassInstances is read only when its flag is set. Otherwise it keeps
                // whatever value the new object started with.
                Load(ref reObject.pNumClassInstances, br);
            }
            reObject.bppClassInstancesPtr = br.ReadBoolean();
            if (reObject.bppClassInstancesPtr)
            {
                // If the count flag is false, the length is 0, so the handle array is empty even
                // when its own flag is set. With a count of 2, the expression gives (2 * 8) / 8 =
                // 2 handles.
                length = ((((reObject.bpNumClassInstancesPtr == false) ? 0 : (reObject.pNumClassInstances * 8))) / 8);
                ulong[] temp_ppClassInstances = new ulong[length];
                LoadArray(ref temp_ppClassInstances, length, br);
                reObject.ppClassInstances = new uint[length];
                CopyArray64to32(temp_ppClassInstances, ref reObject.ppClassInstances, length);
            }

            return reObject;
        }

        /// <summary>
        /// Writes the shader handle, the optional count, and then the optional handle array, using
        /// the same two-flag layout the loader reads.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_CSGETSHADER(ID3D11DEVICECONTEXT_CSGETSHADER in_pObject)
        {
            byte[] odata = new byte[in_pObject.EncodeSize];
            uint length = 0;
            MemoryStream ms = new MemoryStream(odata, 0, odata.Length);
            BinaryWriter bw = new BinaryWriter(ms);

            {
                ulong temp = in_pObject.ParentId;
                bw.Write(temp);
            }
            {
                ulong temp = in_pObject.ObjectId;
                bw.Write(temp);
            }
            {
                ulong temp = in_pObject.ppComputeShader;
                bw.Write(temp);
            }
            // Both flags are written even when they are false, so every record carries two flag
            // bytes after the three handles.
            bw.Write(in_pObject.bpNumClassInstancesPtr);
            if (in_pObject.bpNumClassInstancesPtr)
            {
                bw.Write(in_pObject.pNumClassInstances);
            }
            bw.Write(in_pObject.bppClassInstancesPtr);
            if (in_pObject.bppClassInstancesPtr)
            {
                // Applies the same rule as the loader, written with ! instead of == false. Both
                // must give the same count, or the loader reads a different number of handles than
                // were written.
                length = ((((!in_pObject.bpNumClassInstancesPtr) ? 0 : (in_pObject.pNumClassInstances * 8))) / 8);
                ulong[] temp_ppClassInstances = new ulong[length];
                CopyArray32to64(in_pObject.ppClassInstances, ref temp_ppClassInstances, length);
                EncodeArray(bw, temp_ppClassInstances, length);
            }

            return odata;
        }

        /// <summary>
        /// NumViews sets how many view handles follow the presence flag.
        /// </summary>
        public static ID3D11DEVICECONTEXT_CSGETSHADERRESOURCES LoadID3D11DEVICECONTEXT_CSGETSHADERRESOURCES(byte[] in_Data)
        {
            uint length = 0;
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);

            var reObject = new ID3D11DEVICECONTEXT_CSGETSHADERRESOURCES();
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.ParentId = (uint)temp;
            }
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.ObjectId = (uint)temp;
            }
            Load(ref reObject.StartSlot, br);
            Load(ref reObject.NumViews, br);
            reObject.bppShaderResourceViewsPtr = br.ReadBoolean();
            if (reObject.bppShaderResourceViewsPtr)
            {
                // With a NumViews of 4, (4 * 8) / 8 gives 4 handles.
                length = ((reObject.NumViews * 8) / 8);
                ulong[] temp_ppShaderResourceViews = new ulong[length];
                LoadArray(ref temp_ppShaderResourceViews, length, br);
                reObject.ppShaderResourceViews = new uint[length];
                CopyArray64to32(temp_ppShaderResourceViews, ref reObject.ppShaderResourceViews, length);
            }

            return reObject;
        }

        /// <summary>
        /// Writes StartSlot, NumViews and the flag, then, when the flag is set, the widened view
        /// handles.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_CSGETSHADERRESOURCES(ID3D11DEVICECONTEXT_CSGETSHADERRESOURCES in_pObject)
        {
            byte[] odata = new byte[in_pObject.EncodeSize];
            uint length = 0;
            MemoryStream ms = new MemoryStream(odata, 0, odata.Length);
            BinaryWriter bw = new BinaryWriter(ms);

            {
                ulong temp = in_pObject.ParentId;
                bw.Write(temp);
            }
            {
                ulong temp = in_pObject.ObjectId;
                bw.Write(temp);
            }
            bw.Write(in_pObject.StartSlot);
            bw.Write(in_pObject.NumViews);
            bw.Write(in_pObject.bppShaderResourceViewsPtr);
            if (in_pObject.bppShaderResourceViewsPtr)
            {
                length = ((in_pObject.NumViews * 8) / 8);
                ulong[] temp_ppShaderResourceViews = new ulong[length];
                CopyArray32to64(in_pObject.ppShaderResourceViews, ref temp_ppShaderResourceViews, length);
                EncodeArray(bw, temp_ppShaderResourceViews, length);
            }

            return odata;
        }

        /// <summary>
        /// NumUAVs sets how many unordered-access-view handles follow the presence flag.
        /// </summary>
        public static ID3D11DEVICECONTEXT_CSGETUNORDEREDACCESSVIEWS LoadID3D11DEVICECONTEXT_CSGETUNORDEREDACCESSVIEWS(byte[] in_Data)
        {
            uint length = 0;
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);

            var reObject = new ID3D11DEVICECONTEXT_CSGETUNORDEREDACCESSVIEWS();
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.ParentId = (uint)temp;
            }
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.ObjectId = (uint)temp;
            }
            Load(ref reObject.StartSlot, br);
            Load(ref reObject.NumUAVs, br);
            reObject.bppUnorderedAccessViewsPtr = br.ReadBoolean();
            if (reObject.bppUnorderedAccessViewsPtr)
            {
                // With a NumUAVs of 1, the expression yields a single handle.
                length = ((reObject.NumUAVs * 8) / 8);
                ulong[] temp_ppUnorderedAccessViews = new ulong[length];
                LoadArray(ref temp_ppUnorderedAccessViews, length, br);
                reObject.ppUnorderedAccessViews = new uint[length];
                CopyArray64to32(temp_ppUnorderedAccessViews, ref reObject.ppUnorderedAccessViews, length);
            }

            return reObject;
        }

        /// <summary>
        /// Widens each uint handle in ppUnorderedAccessViews into the temporary ulong array before
        /// writing, so the loader can read 64-bit values.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT_CSGETUNORDEREDACCESSVIEWS(ID3D11DEVICECONTEXT_CSGETUNORDEREDACCESSVIEWS in_pObject)
        {
            byte[] odata = new byte[in_pObject.EncodeSize];
            uint length = 0;
            MemoryStream ms = new MemoryStream(odata, 0, odata.Length);
            BinaryWriter bw = new BinaryWriter(ms);

            {
                ulong temp = in_pObject.ParentId;
                bw.Write(temp);
            }
            {
                ulong temp = in_pObject.ObjectId;
                bw.Write(temp);
            }
            bw.Write(in_pObject.StartSlot);
            bw.Write(in_pObject.NumUAVs);
            bw.Write(in_pObject.bppUnorderedAccessViewsPtr);
            if (in_pObject.bppUnorderedAccessViewsPtr)
            {
                length = ((in_pObject.NumUAVs * 8) / 8);
                ulong[] temp_ppUnorderedAccessViews = new ulong[length];
                CopyArray32to64(in_pObject.ppUnorderedAccessViews, ref temp_ppUnorderedAccessViews, length);
                EncodeArray(bw, temp_ppUnorderedAccessViews, length);
            }

            return odata;
        }

        /// <summary>
        /// Uses the same layout as the constant-buffer getter: two handles, StartSlot, NumBuffers,
        /// a presence flag, then NumBuffers 64-bit handles narrowed to uint.
        /// </summary>
        public static ID3D11DEVICECONTEXT_CSSETCONSTANTBUFFERS LoadID3D11DEVICECONTEXT_CSSETCONSTANTBUFFERS(byte[] in_Data)
        {
            uint length = 0;
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);

            var reObject = new ID3D11DEVICECONTEXT_CSSETCONSTANTBUFFERS();
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.ParentId = (uint)temp;
            }
            {
                ulong temp = 0;
                Load(ref temp, br);
                reObject.ObjectId = (uint)temp;
            }
            Load(ref reObject.StartSlot, br);
            Load(ref reObject.NumBuffers, br);
            reObject.bppConstantBuffersPtr = br.ReadBoolean();
            if (reObject.bppConstantBuffersPtr)
            {
                // For a NumBuffers of 2, (2 * 8) / 8 gives 2 handles. The result stays equal to
                // NumBuffers for any count.
                length = ((reObject.NumBuffers * 8) / 8);
                ulong[] temp_ppConstantBuffers = new ulong[length];
                LoadArray(ref temp_ppConstantBuffers, length, br);
                reObject.ppConstantBuffers = new uint[length];
                CopyArray64to32(temp_ppConstantBuffers, ref reObject.ppConstantBuffers, length);
            }

            return reObject;
        }
    }
}
