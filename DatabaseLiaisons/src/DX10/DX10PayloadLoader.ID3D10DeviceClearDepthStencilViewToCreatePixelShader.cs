/*
 * Converts recorded Direct3D 10 device call records to and from flat byte payloads, with one
 * static Load and Encode pair per call type. Each Load wraps the payload in a MemoryStream and
 * BinaryReader, then fills a new record field by field. Each Encode allocates exactly the record's
 * EncodeSize bytes and writes the same fields in the same order with a BinaryWriter. Every record
 * begins with ParentId and ObjectId written as eight-byte values, and interface references are
 * also written as eight bytes, though loading keeps only their low 32 bits. Optional pointed-to
 * data is preceded by a one-byte boolean flag, and arrays take their length from a count field
 * stored earlier, so each Load must read in exactly the order its Encode writes.
 */
using System;
using System.IO;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {

        #region ID3D10DEVICE_CLEARDEPTHSTENCILVIEW

            /// <param name="in_pObject">ID3D10DEVICE_CLEARDEPTHSTENCILVIEW object to Encode</param>
            /// <returns>byte[] containing encoded ID3D10DEVICE_CLEARDEPTHSTENCILVIEW</returns>
            public static Byte[] EncodeID3D10DEVICE_CLEARDEPTHSTENCILVIEW(ID3D10DEVICE_CLEARDEPTHSTENCILVIEW in_pObject)
            {
                // The buffer length comes from the record's EncodeSize, and the MemoryStream wraps
                // this array at a fixed size. Writing past that length throws
                // NotSupportedException, and writing less leaves the remaining bytes as zeros. A
                // null in_pObject fails here before anything is written.
                Byte[] Data = new Byte[(int)(in_pObject.EncodeSize)];
                MemoryStream msEncodeBuf = new MemoryStream(Data, 0, Data.Length);
                BinaryWriter bwEncodeBuf = new BinaryWriter(msEncodeBuf);

                // Each identifier passes through this UInt64 so that BinaryWriter picks its
                // eight-byte overload, giving every id and reference a fixed eight-byte slot that
                // the loaders read back eight bytes at a time.
                UInt64 llTmp = 0;

                llTmp = in_pObject.ParentId;
                bwEncodeBuf.Write(llTmp);

                llTmp = in_pObject.ObjectId;
                bwEncodeBuf.Write(llTmp);

                // The view reference takes the same eight-byte form as the two ids, so the first
                // 24 bytes of this payload are always three eight-byte values.
                llTmp = in_pObject.pDepthStencilView;
                bwEncodeBuf.Write(llTmp);

                // ClearFlags, Depth and Stencil are written with the Write overloads chosen by
                // their declared types, so their widths follow those types. Any reader of this
                // payload must take them with the same widths and in this order.
                bwEncodeBuf.Write(in_pObject.ClearFlags);

                bwEncodeBuf.Write(in_pObject.Depth);

                bwEncodeBuf.Write(in_pObject.Stencil);

                // The whole buffer is returned, including any zero tail left when EncodeSize is
                // larger than the bytes actually written.
                return Data;
            }

        #endregion // ID3D10DEVICE_CLEARDEPTHSTENCILVIEW

        #region ID3D10DEVICE_CLEARRENDERTARGETVIEW

            /// <param name="in_Data">Payload Data</param>
            /// <returns>ID3D10DEVICE_CLEARRENDERTARGETVIEW object</returns>
            public static ID3D10DEVICE_CLEARRENDERTARGETVIEW LoadID3D10DEVICE_CLEARRENDERTARGETVIEW(Byte[] in_Data)
            {
                UInt32 uiArraySize;

                // The stream spans the entire input array from offset zero, so parsing starts at
                // the first byte. A null in_Data fails at in_Data.Length before any reader is
                // created.
                MemoryStream msPayloadStream = new MemoryStream(in_Data, 0, in_Data.Length);
                BinaryReader brPayloadStream = new BinaryReader(msPayloadStream);

                ID3D10DEVICE_CLEARRENDERTARGETVIEW pTmp = new ID3D10DEVICE_CLEARRENDERTARGETVIEW();

                UInt64 llTmp = 0;
                // The identifier occupies eight bytes in the payload, but the cast keeps only the
                // low 32 bits. For example, a stored 4294967301 (2^32 + 5) becomes 5.
                Load(ref llTmp, brPayloadStream);
                pTmp.ParentId = (UInt32)llTmp;

                // llTmp is cleared before each reuse, so the ref argument never starts out holding
                // the previous field's identifier.
                llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                pTmp.ObjectId = (UInt32)llTmp;

                llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                pTmp.pRenderTargetView = (UInt32)llTmp;

                // This one-byte flag records whether a color array was present. ReadBoolean throws
                // EndOfStreamException if the payload ends before it.
                pTmp.bColorRGBAPtr = brPayloadStream.ReadBoolean();
                if (pTmp.bColorRGBAPtr)
                {
                    // The color length is fixed at four, so no count is stored in the payload.
                    // When the flag is false, no floats follow and ColorRGBA keeps its default
                    // value.
                    uiArraySize = 4;
                    pTmp.ColorRGBA = new float[uiArraySize];
                    LoadArray(ref pTmp.ColorRGBA, uiArraySize, brPayloadStream);
                }

                return pTmp;
            }


            /// <param name="in_pObject">ID3D10DEVICE_CLEARRENDERTARGETVIEW object to Encode</param>
            /// <returns>byte[] containing encoded ID3D10DEVICE_CLEARRENDERTARGETVIEW</returns>
            public static Byte[] EncodeID3D10DEVICE_CLEARRENDERTARGETVIEW(ID3D10DEVICE_CLEARRENDERTARGETVIEW in_pObject)
            {
                // The same fixed-size buffer rule applies: EncodeSize must account for the 16
                // color bytes only when the flag is true, or the array write overflows the buffer.
                Byte[] Data = new Byte[(int)(in_pObject.EncodeSize)];
                UInt32 uiArraySize = 0;

                MemoryStream msEncodeBuf = new MemoryStream(Data, 0, Data.Length);
                BinaryWriter bwEncodeBuf = new BinaryWriter(msEncodeBuf);

                UInt64 llTmp = 0;

                llTmp = in_pObject.ParentId;
                bwEncodeBuf.Write(llTmp);

                llTmp = in_pObject.ObjectId;
                bwEncodeBuf.Write(llTmp);

                llTmp = in_pObject.pRenderTargetView;
                bwEncodeBuf.Write(llTmp);

                // The flag goes out before the array so the loader can decide whether four floats
                // follow. The flag and the array must stay adjacent and in this order.
                bwEncodeBuf.Write(in_pObject.bColorRGBAPtr);
                if (in_pObject.bColorRGBAPtr)
                {
                    // The count of four is passed explicitly, matching the fixed count the loader
                    // allocates and reads.
                    uiArraySize = 4;
                    EncodeArray(bwEncodeBuf, in_pObject.ColorRGBA, uiArraySize);
                }

                return Data;
            }

        #endregion // ID3D10DEVICE_CLEARRENDERTARGETVIEW

        #region ID3D10DEVICE_CLEARSTATE

            /// <param name="in_Data">Payload Data</param>
            /// <returns>ID3D10DEVICE_CLEARSTATE object</returns>
            public static ID3D10DEVICE_CLEARSTATE LoadID3D10DEVICE_CLEARSTATE(Byte[] in_Data)
            {

                // The payload holds only the two identifiers. Bytes beyond them are never read, so
                // a longer payload still loads without error.
                MemoryStream msPayloadStream = new MemoryStream(in_Data, 0, in_Data.Length);
                BinaryReader brPayloadStream = new BinaryReader(msPayloadStream);

                ID3D10DEVICE_CLEARSTATE pTmp = new ID3D10DEVICE_CLEARSTATE();

                UInt64 llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                pTmp.ParentId = (UInt32)llTmp;

                llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                pTmp.ObjectId = (UInt32)llTmp;

                return pTmp;
            }

            /// <param name="in_pObject">ID3D10DEVICE_CLEARSTATE object to Encode</param>
            /// <returns>byte[] containing encoded ID3D10DEVICE_CLEARSTATE</returns>
            public static Byte[] EncodeID3D10DEVICE_CLEARSTATE(ID3D10DEVICE_CLEARSTATE in_pObject)
            {
                // This record writes 16 bytes of content. An EncodeSize above 16 leaves zero
                // padding at the end, and one below 16 makes the second write throw
                // NotSupportedException.
                Byte[] Data = new Byte[(int)(in_pObject.EncodeSize)];

                MemoryStream msEncodeBuf = new MemoryStream(Data, 0, Data.Length);
                BinaryWriter bwEncodeBuf = new BinaryWriter(msEncodeBuf);

                UInt64 llTmp = 0;

                llTmp = in_pObject.ParentId;
                bwEncodeBuf.Write(llTmp);

                llTmp = in_pObject.ObjectId;
                bwEncodeBuf.Write(llTmp);

                return Data;
            }

        #endregion // ID3D10DEVICE_CLEARSTATE

        #region ID3D10DEVICE_COPYRESOURCE

            /// <param name="in_Data">Payload Data</param>
            /// <returns>ID3D10DEVICE_COPYRESOURCE object</returns>
            public static ID3D10DEVICE_COPYRESOURCE LoadID3D10DEVICE_COPYRESOURCE(Byte[] in_Data)
            {

                MemoryStream msPayloadStream = new MemoryStream(in_Data, 0, in_Data.Length);
                BinaryReader brPayloadStream = new BinaryReader(msPayloadStream);

                ID3D10DEVICE_COPYRESOURCE pTmp = new ID3D10DEVICE_COPYRESOURCE();

                UInt64 llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                pTmp.ParentId = (UInt32)llTmp;

                llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                pTmp.ObjectId = (UInt32)llTmp;

                // The destination reference is stored before the source reference. Swapping these
                // two reads would silently exchange the resources without raising any error.
                llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                pTmp.pDstResource = (UInt32)llTmp;

                llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                pTmp.pSrcResource = (UInt32)llTmp;

                return pTmp;
            }

            /// <param name="in_pObject">ID3D10DEVICE_COPYRESOURCE object to Encode</param>
            /// <returns>byte[] containing encoded ID3D10DEVICE_COPYRESOURCE</returns>
            public static Byte[] EncodeID3D10DEVICE_COPYRESOURCE(ID3D10DEVICE_COPYRESOURCE in_pObject)
            {
                Byte[] Data = new Byte[(int)(in_pObject.EncodeSize)];

                MemoryStream msEncodeBuf = new MemoryStream(Data, 0, Data.Length);
                BinaryWriter bwEncodeBuf = new BinaryWriter(msEncodeBuf);

                UInt64 llTmp = 0;

                llTmp = in_pObject.ParentId;
                bwEncodeBuf.Write(llTmp);

                llTmp = in_pObject.ObjectId;
                bwEncodeBuf.Write(llTmp);

                // The destination is written first and the source second, which is the order the
                // loader expects.
                llTmp = in_pObject.pDstResource;
                bwEncodeBuf.Write(llTmp);

                llTmp = in_pObject.pSrcResource;
                bwEncodeBuf.Write(llTmp);

                return Data;
            }

        #endregion // ID3D10DEVICE_COPYRESOURCE

        #region ID3D10DEVICE_COPYSUBRESOURCEREGION

            /// <param name="in_Data">Payload Data</param>
            /// <returns>ID3D10DEVICE_COPYSUBRESOURCEREGION object</returns>
            public static ID3D10DEVICE_COPYSUBRESOURCEREGION LoadID3D10DEVICE_COPYSUBRESOURCEREGION(Byte[] in_Data)
            {

                MemoryStream msPayloadStream = new MemoryStream(in_Data, 0, in_Data.Length);
                BinaryReader brPayloadStream = new BinaryReader(msPayloadStream);

                ID3D10DEVICE_COPYSUBRESOURCEREGION pTmp = new ID3D10DEVICE_COPYSUBRESOURCEREGION();

                UInt64 llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                pTmp.ParentId = (UInt32)llTmp;

                llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                pTmp.ObjectId = (UInt32)llTmp;

                llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                pTmp.pDstResource = (UInt32)llTmp;

                // These four values are loaded straight into the record through Load overloads
                // chosen by their declared types, with no UInt64 intermediate. They therefore keep
                // their natural width instead of taking eight bytes each.
                Load(ref pTmp.DstSubresource, brPayloadStream);

                Load(ref pTmp.DstX, brPayloadStream);

                Load(ref pTmp.DstY, brPayloadStream);

                Load(ref pTmp.DstZ, brPayloadStream);

                // The source reference comes after the destination coordinates, not next to the
                // destination reference, so the field order does not pair the two resources
                // together.
                llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                pTmp.pSrcResource = (UInt32)llTmp;

                Load(ref pTmp.SrcSubresource, brPayloadStream);

                // When this flag is false, no box bytes follow and pSrcBox keeps its default
                // value. When it is true, LoadD3D10_BOX consumes the box fields from the same
                // reader and advances its position past them.
                pTmp.bpSrcBoxPtr = brPayloadStream.ReadBoolean();
                if (pTmp.bpSrcBoxPtr)
                {
                    pTmp.pSrcBox = LoadD3D10_BOX(brPayloadStream);
                }

                return pTmp;
            }

            /// <param name="in_pObject">ID3D10DEVICE_COPYSUBRESOURCEREGION object to Encode</param>
            /// <returns>byte[] containing encoded ID3D10DEVICE_COPYSUBRESOURCEREGION</returns>
            public static Byte[] EncodeID3D10DEVICE_COPYSUBRESOURCEREGION(ID3D10DEVICE_COPYSUBRESOURCEREGION in_pObject)
            {
                Byte[] Data = new Byte[(int)(in_pObject.EncodeSize)];

                MemoryStream msEncodeBuf = new MemoryStream(Data, 0, Data.Length);
                BinaryWriter bwEncodeBuf = new BinaryWriter(msEncodeBuf);

                UInt64 llTmp = 0;

                llTmp = in_pObject.ParentId;
                bwEncodeBuf.Write(llTmp);

                llTmp = in_pObject.ObjectId;
                bwEncodeBuf.Write(llTmp);

                llTmp = in_pObject.pDstResource;
                bwEncodeBuf.Write(llTmp);

                // Subresource and coordinates are written at their native widths to match the
                // direct, untagged Load calls in the loader.
                bwEncodeBuf.Write(in_pObject.DstSubresource);

                bwEncodeBuf.Write(in_pObject.DstX);

                bwEncodeBuf.Write(in_pObject.DstY);

                bwEncodeBuf.Write(in_pObject.DstZ);

                llTmp = in_pObject.pSrcResource;
                bwEncodeBuf.Write(llTmp);

                bwEncodeBuf.Write(in_pObject.SrcSubresource);

                // The box is written only when the flag is true. EncodeSize must include the box
                // bytes in exactly that case, otherwise EncodeD3D10_BOX runs past the fixed buffer
                // and throws.
                bwEncodeBuf.Write(in_pObject.bpSrcBoxPtr);
                if (in_pObject.bpSrcBoxPtr)
                {
                    EncodeD3D10_BOX(bwEncodeBuf, in_pObject.pSrcBox);
                }

                return Data;
            }

        #endregion // ID3D10DEVICE_COPYSUBRESOURCEREGION

        #region ID3D10DEVICE_CREATEBLENDSTATE

            /// <param name="in_Data">Payload Data</param>
            /// <returns>ID3D10DEVICE_CREATEBLENDSTATE object</returns>
            public static ID3D10DEVICE_CREATEBLENDSTATE LoadID3D10DEVICE_CREATEBLENDSTATE(Byte[] in_Data)
            {

                MemoryStream msPayloadStream = new MemoryStream(in_Data, 0, in_Data.Length);
                BinaryReader brPayloadStream = new BinaryReader(msPayloadStream);

                ID3D10DEVICE_CREATEBLENDSTATE pTmp = new ID3D10DEVICE_CREATEBLENDSTATE();

                UInt64 llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                pTmp.ParentId = (UInt32)llTmp;

                llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                pTmp.ObjectId = (UInt32)llTmp;

                // Return, the recorded result of the call, sits right after the two identifiers.
                // It takes this position in every create record handled here.
                Load(ref pTmp.Return, brPayloadStream);

                // The descriptor is present only when this flag byte is true. Otherwise the next
                // bytes are already the ppBlendState reference.
                pTmp.bpBlendStateDescPtr = brPayloadStream.ReadBoolean();
                if (pTmp.bpBlendStateDescPtr)
                {
                    pTmp.pBlendStateDesc = LoadD3D10_BLEND_DESC(brPayloadStream);
                }

                // The output reference is the last field and is read after any descriptor bytes,
                // so a descriptor of the wrong length shifts this value.
                llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                pTmp.ppBlendState = (UInt32)llTmp;

                return pTmp;
            }

            /// <param name="in_pObject">ID3D10DEVICE_CREATEBLENDSTATE object to Encode</param>
            /// <returns>byte[] containing encoded ID3D10DEVICE_CREATEBLENDSTATE</returns>
            public static Byte[] EncodeID3D10DEVICE_CREATEBLENDSTATE(ID3D10DEVICE_CREATEBLENDSTATE in_pObject)
            {
                Byte[] Data = new Byte[(int)(in_pObject.EncodeSize)];

                MemoryStream msEncodeBuf = new MemoryStream(Data, 0, Data.Length);
                BinaryWriter bwEncodeBuf = new BinaryWriter(msEncodeBuf);

                UInt64 llTmp = 0;

                llTmp = in_pObject.ParentId;
                bwEncodeBuf.Write(llTmp);

                llTmp = in_pObject.ObjectId;
                bwEncodeBuf.Write(llTmp);

                // Return is written before the flag and descriptor, mirroring the loader's read
                // order.
                bwEncodeBuf.Write(in_pObject.Return);

                bwEncodeBuf.Write(in_pObject.bpBlendStateDescPtr);
                if (in_pObject.bpBlendStateDescPtr)
                {
                    // The descriptor encoder writes into the same BinaryWriter, so its bytes land
                    // directly after the flag and count toward EncodeSize.
                    EncodeD3D10_BLEND_DESC(bwEncodeBuf, in_pObject.pBlendStateDesc);
                }

                // The output reference is written last, after the optional descriptor, giving it
                // the same eight-byte form as the identifiers.
                llTmp = in_pObject.ppBlendState;
                bwEncodeBuf.Write(llTmp);

                return Data;
            }

        #endregion // ID3D10DEVICE_CREATEBLENDSTATE

        #region ID3D10DEVICE_CREATEBUFFER

            /// <param name="in_Data">Payload Data</param>
            /// <returns>ID3D10DEVICE_CREATEBUFFER object</returns>
            public static ID3D10DEVICE_CREATEBUFFER LoadID3D10DEVICE_CREATEBUFFER(Byte[] in_Data)
            {

                MemoryStream msPayloadStream = new MemoryStream(in_Data, 0, in_Data.Length);
                BinaryReader brPayloadStream = new BinaryReader(msPayloadStream);

                ID3D10DEVICE_CREATEBUFFER pTmp = new ID3D10DEVICE_CREATEBUFFER();

                UInt64 llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                pTmp.ParentId = (UInt32)llTmp;

                llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                pTmp.ObjectId = (UInt32)llTmp;

                Load(ref pTmp.Return, brPayloadStream);

                // Two independent optional parts follow, each with its own flag. The flag for the
                // initial data is read only after the descriptor, if any, has been consumed. For
                // example, with both flags false the bytes after Return are 0, 0 and then the
                // eight-byte ppBuffer value.
                pTmp.bpDescPtr = brPayloadStream.ReadBoolean();
                if (pTmp.bpDescPtr)
                {
                    pTmp.pDesc = LoadD3D10_BUFFER_DESC(brPayloadStream);
                }

                pTmp.bpInitialDataPtr = brPayloadStream.ReadBoolean();
                if (pTmp.bpInitialDataPtr)
                {
                    pTmp.pInitialData = LoadD3D10_SUBRESOURCE_DATA(brPayloadStream);
                }

                // The buffer reference follows both optional parts, so its offset depends on which
                // of them were present.
                llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                pTmp.ppBuffer = (UInt32)llTmp;

                return pTmp;
            }

            /// <param name="in_pObject">ID3D10DEVICE_CREATEBUFFER object to Encode</param>
            /// <returns>byte[] containing encoded ID3D10DEVICE_CREATEBUFFER</returns>
            public static Byte[] EncodeID3D10DEVICE_CREATEBUFFER(ID3D10DEVICE_CREATEBUFFER in_pObject)
            {
                Byte[] Data = new Byte[(int)(in_pObject.EncodeSize)];

                MemoryStream msEncodeBuf = new MemoryStream(Data, 0, Data.Length);
                BinaryWriter bwEncodeBuf = new BinaryWriter(msEncodeBuf);

                UInt64 llTmp = 0;

                llTmp = in_pObject.ParentId;
                bwEncodeBuf.Write(llTmp);

                llTmp = in_pObject.ObjectId;
                bwEncodeBuf.Write(llTmp);

                bwEncodeBuf.Write(in_pObject.Return);

                bwEncodeBuf.Write(in_pObject.bpDescPtr);
                if (in_pObject.bpDescPtr)
                {
                    EncodeD3D10_BUFFER_DESC(bwEncodeBuf, in_pObject.pDesc);
                }

                // The second flag is written only after the descriptor bytes, keeping the flag,
                // data, flag, data sequence the loader expects.
                bwEncodeBuf.Write(in_pObject.bpInitialDataPtr);
                if (in_pObject.bpInitialDataPtr)
                {
                    EncodeD3D10_SUBRESOURCE_DATA(bwEncodeBuf, in_pObject.pInitialData);
                }

                llTmp = in_pObject.ppBuffer;
                bwEncodeBuf.Write(llTmp);

                return Data;
            }

        #endregion // ID3D10DEVICE_CREATEBUFFER

        #region ID3D10DEVICE_CREATECOUNTER

            /// <param name="in_Data">Payload Data</param>
            /// <returns>ID3D10DEVICE_CREATECOUNTER object</returns>
            public static ID3D10DEVICE_CREATECOUNTER LoadID3D10DEVICE_CREATECOUNTER(Byte[] in_Data)
            {

                MemoryStream msPayloadStream = new MemoryStream(in_Data, 0, in_Data.Length);
                BinaryReader brPayloadStream = new BinaryReader(msPayloadStream);

                ID3D10DEVICE_CREATECOUNTER pTmp = new ID3D10DEVICE_CREATECOUNTER();

                UInt64 llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                pTmp.ParentId = (UInt32)llTmp;

                llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                pTmp.ObjectId = (UInt32)llTmp;

                Load(ref pTmp.Return, brPayloadStream);

                // The counter descriptor follows the flag only when the flag is true.
                pTmp.bpCounterDescPtr = brPayloadStream.ReadBoolean();
                if (pTmp.bpCounterDescPtr)
                {
                    pTmp.pCounterDesc = LoadD3D10_COUNTER_DESC(brPayloadStream);
                }

                // The counter reference comes after the optional descriptor, so its position
                // shifts by the descriptor's encoded size.
                llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                pTmp.ppCounter = (UInt32)llTmp;

                return pTmp;
            }

            /// <param name="in_pObject">ID3D10DEVICE_CREATECOUNTER object to Encode</param>
            /// <returns>byte[] containing encoded ID3D10DEVICE_CREATECOUNTER</returns>
            public static Byte[] EncodeID3D10DEVICE_CREATECOUNTER(ID3D10DEVICE_CREATECOUNTER in_pObject)
            {
                Byte[] Data = new Byte[(int)(in_pObject.EncodeSize)];

                MemoryStream msEncodeBuf = new MemoryStream(Data, 0, Data.Length);
                BinaryWriter bwEncodeBuf = new BinaryWriter(msEncodeBuf);

                UInt64 llTmp = 0;

                llTmp = in_pObject.ParentId;
                bwEncodeBuf.Write(llTmp);

                llTmp = in_pObject.ObjectId;
                bwEncodeBuf.Write(llTmp);

                bwEncodeBuf.Write(in_pObject.Return);

                // Flag then descriptor, then the counter reference, mirroring the loader field for
                // field.
                bwEncodeBuf.Write(in_pObject.bpCounterDescPtr);
                if (in_pObject.bpCounterDescPtr)
                {
                    EncodeD3D10_COUNTER_DESC(bwEncodeBuf, in_pObject.pCounterDesc);
                }

                llTmp = in_pObject.ppCounter;
                bwEncodeBuf.Write(llTmp);

                return Data;
            }

        #endregion // ID3D10DEVICE_CREATECOUNTER

        #region ID3D10DEVICE_CREATEDEPTHSTENCILSTATE

            /// <param name="in_Data">Payload Data</param>
            /// <returns>ID3D10DEVICE_CREATEDEPTHSTENCILSTATE object</returns>
            public static ID3D10DEVICE_CREATEDEPTHSTENCILSTATE LoadID3D10DEVICE_CREATEDEPTHSTENCILSTATE(Byte[] in_Data)
            {

                MemoryStream msPayloadStream = new MemoryStream(in_Data, 0, in_Data.Length);
                BinaryReader brPayloadStream = new BinaryReader(msPayloadStream);

                ID3D10DEVICE_CREATEDEPTHSTENCILSTATE pTmp = new ID3D10DEVICE_CREATEDEPTHSTENCILSTATE();

                UInt64 llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                pTmp.ParentId = (UInt32)llTmp;

                llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                pTmp.ObjectId = (UInt32)llTmp;

                Load(ref pTmp.Return, brPayloadStream);

                // The depth-stencil descriptor is read only when this flag byte is true. Otherwise
                // pDepthStencilDesc keeps its default value.
                pTmp.bpDepthStencilDescPtr = brPayloadStream.ReadBoolean();
                if (pTmp.bpDepthStencilDescPtr)
                {
                    pTmp.pDepthStencilDesc = LoadD3D10_DEPTH_STENCIL_DESC(brPayloadStream);
                }

                llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                pTmp.ppDepthStencilState = (UInt32)llTmp;

                return pTmp;
            }

            /// <param name="in_pObject">ID3D10DEVICE_CREATEDEPTHSTENCILSTATE object to Encode</param>
            /// <returns>byte[] containing encoded ID3D10DEVICE_CREATEDEPTHSTENCILSTATE</returns>
            public static Byte[] EncodeID3D10DEVICE_CREATEDEPTHSTENCILSTATE(ID3D10DEVICE_CREATEDEPTHSTENCILSTATE in_pObject)
            {
                Byte[] Data = new Byte[(int)(in_pObject.EncodeSize)];

                MemoryStream msEncodeBuf = new MemoryStream(Data, 0, Data.Length);
                BinaryWriter bwEncodeBuf = new BinaryWriter(msEncodeBuf);

                UInt64 llTmp = 0;

                llTmp = in_pObject.ParentId;
                bwEncodeBuf.Write(llTmp);

                llTmp = in_pObject.ObjectId;
                bwEncodeBuf.Write(llTmp);

                bwEncodeBuf.Write(in_pObject.Return);

                // The flag, the optional descriptor and the output reference follow the same order
                // as the loader's reads.
                bwEncodeBuf.Write(in_pObject.bpDepthStencilDescPtr);
                if (in_pObject.bpDepthStencilDescPtr)
                {
                    EncodeD3D10_DEPTH_STENCIL_DESC(bwEncodeBuf, in_pObject.pDepthStencilDesc);
                }

                llTmp = in_pObject.ppDepthStencilState;
                bwEncodeBuf.Write(llTmp);

                return Data;
            }

        #endregion // ID3D10DEVICE_CREATEDEPTHSTENCILSTATE

        #region ID3D10DEVICE_CREATEDEPTHSTENCILVIEW

            /// <param name="in_Data">Payload Data</param>
            /// <returns>ID3D10DEVICE_CREATEDEPTHSTENCILVIEW object</returns>
            public static ID3D10DEVICE_CREATEDEPTHSTENCILVIEW LoadID3D10DEVICE_CREATEDEPTHSTENCILVIEW(Byte[] in_Data)
            {

                MemoryStream msPayloadStream = new MemoryStream(in_Data, 0, in_Data.Length);
                BinaryReader brPayloadStream = new BinaryReader(msPayloadStream);

                ID3D10DEVICE_CREATEDEPTHSTENCILVIEW pTmp = new ID3D10DEVICE_CREATEDEPTHSTENCILVIEW();

                UInt64 llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                pTmp.ParentId = (UInt32)llTmp;

                llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                pTmp.ObjectId = (UInt32)llTmp;

                Load(ref pTmp.Return, brPayloadStream);

                // In this record pResource comes before the descriptor flag, unlike the other
                // create records, where the optional struct directly follows Return.
                llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                pTmp.pResource = (UInt32)llTmp;

                pTmp.bpDescPtr = brPayloadStream.ReadBoolean();
                if (pTmp.bpDescPtr)
                {
                    // A second reader over the same array peeks ahead without moving
                    // brPayloadStream. The start offset 29 equals the bytes read before the
                    // descriptor if Return is four bytes wide: 8 (ParentId) + 8 (ObjectId) + 4
                    // (Return) + 8 (pResource) + 1 (flag).
                    MemoryStream msPayloadStreamTmp = new MemoryStream(in_Data, 29, in_Data.Length - 29);
                    BinaryReader brPayloadStreamTmp = new BinaryReader(msPayloadStreamTmp);

                    // The descriptor's first UInt32 is read only to step past it; its value is not
                    // used.
                    UInt32 uiUnused = brPayloadStreamTmp.ReadUInt32();
                    
                    // The second UInt32 of the descriptor is passed to
                    // LoadD3D10_DEPTH_STENCIL_VIEW_DESC as a selector, in the same place where the
                    // encoder passes ViewDimension. The descriptor itself is read from the main
                    // reader, which still sits at the descriptor's first byte.
                    pTmp.pDesc = LoadD3D10_DEPTH_STENCIL_VIEW_DESC(brPayloadStream, brPayloadStreamTmp.ReadUInt32());
                }

                // The output reference follows whatever bytes the descriptor loader consumed for
                // the selected layout.
                llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                pTmp.ppDepthStencilView = (UInt32)llTmp;

                return pTmp;
            }

            /// <param name="in_pObject">ID3D10DEVICE_CREATEDEPTHSTENCILVIEW object to Encode</param>
            /// <returns>byte[] containing encoded ID3D10DEVICE_CREATEDEPTHSTENCILVIEW</returns>
            public static Byte[] EncodeID3D10DEVICE_CREATEDEPTHSTENCILVIEW(ID3D10DEVICE_CREATEDEPTHSTENCILVIEW in_pObject)
            {
                Byte[] Data = new Byte[(int)(in_pObject.EncodeSize)];

                MemoryStream msEncodeBuf = new MemoryStream(Data, 0, Data.Length);
                BinaryWriter bwEncodeBuf = new BinaryWriter(msEncodeBuf);

                UInt64 llTmp = 0;

                llTmp = in_pObject.ParentId;
                bwEncodeBuf.Write(llTmp);

                llTmp = in_pObject.ObjectId;
                bwEncodeBuf.Write(llTmp);

                bwEncodeBuf.Write(in_pObject.Return);

                llTmp = in_pObject.pResource;
                bwEncodeBuf.Write(llTmp);

                bwEncodeBuf.Write(in_pObject.bpDescPtr);
                if (in_pObject.bpDescPtr)
                {
                    // The descriptor's ViewDimension, cast to UInt32, goes to the descriptor
                    // encoder as a separate argument. The loader has no record to read it from, so
                    // it recovers the matching value by peeking into the payload.
                    EncodeD3D10_DEPTH_STENCIL_VIEW_DESC(bwEncodeBuf, in_pObject.pDesc, (UInt32)in_pObject.pDesc.ViewDimension);
                }

                // The output reference is written last, after the variable-length descriptor.
                llTmp = in_pObject.ppDepthStencilView;
                bwEncodeBuf.Write(llTmp);

                return Data;
            }

        #endregion // ID3D10DEVICE_CREATEDEPTHSTENCILVIEW

        #region ID3D10DEVICE_CREATEGEOMETRYSHADER

            /// <param name="in_Data">Payload Data</param>
            /// <returns>ID3D10DEVICE_CREATEGEOMETRYSHADER object</returns>
            public static ID3D10DEVICE_CREATEGEOMETRYSHADER LoadID3D10DEVICE_CREATEGEOMETRYSHADER(Byte[] in_Data)
            {
                UInt32 uiArraySize;

                MemoryStream msPayloadStream = new MemoryStream(in_Data, 0, in_Data.Length);
                BinaryReader brPayloadStream = new BinaryReader(msPayloadStream);

                ID3D10DEVICE_CREATEGEOMETRYSHADER pTmp = new ID3D10DEVICE_CREATEGEOMETRYSHADER();

                UInt64 llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                pTmp.ParentId = (UInt32)llTmp;

                llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                pTmp.ObjectId = (UInt32)llTmp;

                Load(ref pTmp.Return, brPayloadStream);

                // BytecodeLength is read before the flag because it fixes how many bytecode bytes
                // follow.
                Load(ref pTmp.BytecodeLength, brPayloadStream);

                pTmp.bpShaderBytecodePtr = brPayloadStream.ReadBoolean();
                if (pTmp.bpShaderBytecodePtr)
                {
                    // Dividing by one leaves the count unchanged, since each element is a single
                    // byte. A BytecodeLength of 1024 allocates a 1024-byte array and reads 1024
                    // bytes into it.
                    uiArraySize = (UInt32)(pTmp.BytecodeLength / 1);
                    pTmp.pShaderBytecode = new byte[uiArraySize];
                    LoadArray(ref pTmp.pShaderBytecode, uiArraySize, brPayloadStream);
                }

                // The output reference comes after the bytecode, so its offset depends on
                // BytecodeLength whenever the flag is true.
                llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                pTmp.ppGeometryShader = (UInt32)llTmp;

                return pTmp;
            }

            /// <param name="in_pObject">ID3D10DEVICE_CREATEGEOMETRYSHADER object to Encode</param>
            /// <returns>byte[] containing encoded ID3D10DEVICE_CREATEGEOMETRYSHADER</returns>
            public static Byte[] EncodeID3D10DEVICE_CREATEGEOMETRYSHADER(ID3D10DEVICE_CREATEGEOMETRYSHADER in_pObject)
            {
                Byte[] Data = new Byte[(int)(in_pObject.EncodeSize)];
                UInt32 uiArraySize = 0;

                MemoryStream msEncodeBuf = new MemoryStream(Data, 0, Data.Length);
                BinaryWriter bwEncodeBuf = new BinaryWriter(msEncodeBuf);

                UInt64 llTmp = 0;

                llTmp = in_pObject.ParentId;
                bwEncodeBuf.Write(llTmp);

                llTmp = in_pObject.ObjectId;
                bwEncodeBuf.Write(llTmp);

                bwEncodeBuf.Write(in_pObject.Return);

                // The length is written even when no bytecode follows, so the loader always reads
                // it at this position.
                bwEncodeBuf.Write(in_pObject.BytecodeLength);

                bwEncodeBuf.Write(in_pObject.bpShaderBytecodePtr);
                if (in_pObject.bpShaderBytecodePtr)
                {
                    // The element count is taken from BytecodeLength, not from the array itself,
                    // which matches how the loader sizes its array.
                    uiArraySize = (UInt32)(in_pObject.BytecodeLength / 1);
                    EncodeArray(bwEncodeBuf, in_pObject.pShaderBytecode, uiArraySize);
                }

                llTmp = in_pObject.ppGeometryShader;
                bwEncodeBuf.Write(llTmp);

                return Data;
            }

        #endregion // ID3D10DEVICE_CREATEGEOMETRYSHADER

        #region ID3D10DEVICE_CREATEGEOMETRYSHADERWITHSTREAMOUTPUT

            /// <param name="in_Data">Payload Data</param>
            /// <returns>ID3D10DEVICE_CREATEGEOMETRYSHADERWITHSTREAMOUTPUT object</returns>
            public static ID3D10DEVICE_CREATEGEOMETRYSHADERWITHSTREAMOUTPUT LoadID3D10DEVICE_CREATEGEOMETRYSHADERWITHSTREAMOUTPUT(Byte[] in_Data)
            {
                UInt32 uiArraySize;

                MemoryStream msPayloadStream = new MemoryStream(in_Data, 0, in_Data.Length);
                BinaryReader brPayloadStream = new BinaryReader(msPayloadStream);

                ID3D10DEVICE_CREATEGEOMETRYSHADERWITHSTREAMOUTPUT pTmp = new ID3D10DEVICE_CREATEGEOMETRYSHADERWITHSTREAMOUTPUT();

                UInt64 llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                pTmp.ParentId = (UInt32)llTmp;

                llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                pTmp.ObjectId = (UInt32)llTmp;

                Load(ref pTmp.Return, brPayloadStream);

                Load(ref pTmp.BytecodeLength, brPayloadStream);

                pTmp.bpShaderBytecodePtr = brPayloadStream.ReadBoolean();
                if (pTmp.bpShaderBytecodePtr)
                {
                    uiArraySize = (UInt32)(pTmp.BytecodeLength / 1);
                    pTmp.pShaderBytecode = new byte[uiArraySize];
                    LoadArray(ref pTmp.pShaderBytecode, uiArraySize, brPayloadStream);
                }

                // NumEntries precedes the declaration flag for the same reason BytecodeLength
                // precedes the bytecode: it sets how many entries follow.
                Load(ref pTmp.NumEntries, brPayloadStream);

                pTmp.bpSODeclarationPtr = brPayloadStream.ReadBoolean();
                if (pTmp.bpSODeclarationPtr)
                {
                    // Multiplying by the entry's EncodeSize and dividing by it again gives
                    // NumEntries itself. For example, 3 entries give 3 × EncodeSize / EncodeSize =
                    // 3, so the array holds three elements that LoadArray fills in order.
                    uiArraySize = (D3D10_SO_DECLARATION_ENTRY.EncodeSize * pTmp.NumEntries) / D3D10_SO_DECLARATION_ENTRY.EncodeSize;
                    pTmp.pSODeclaration = new D3D10_SO_DECLARATION_ENTRY[uiArraySize];
                    LoadArray(ref pTmp.pSODeclaration, uiArraySize, brPayloadStream);
                }

                // OutputStreamStride comes after the declaration array, so its offset depends on
                // both BytecodeLength and NumEntries.
                Load(ref pTmp.OutputStreamStride, brPayloadStream);

                llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                // The geometry shader reference is the final field of this record.
                pTmp.ppGeometryShader = (UInt32)llTmp;

                return pTmp;
            }

            /// <param name="in_pObject">ID3D10DEVICE_CREATEGEOMETRYSHADERWITHSTREAMOUTPUT object to Encode</param>
            /// <returns>byte[] containing encoded ID3D10DEVICE_CREATEGEOMETRYSHADERWITHSTREAMOUTPUT</returns>
            public static Byte[] EncodeID3D10DEVICE_CREATEGEOMETRYSHADERWITHSTREAMOUTPUT(ID3D10DEVICE_CREATEGEOMETRYSHADERWITHSTREAMOUTPUT in_pObject)
            {
                Byte[] Data = new Byte[(int)(in_pObject.EncodeSize)];
                UInt32 uiArraySize = 0;

                MemoryStream msEncodeBuf = new MemoryStream(Data, 0, Data.Length);
                BinaryWriter bwEncodeBuf = new BinaryWriter(msEncodeBuf);

                UInt64 llTmp = 0;

                llTmp = in_pObject.ParentId;
                bwEncodeBuf.Write(llTmp);

                llTmp = in_pObject.ObjectId;
                bwEncodeBuf.Write(llTmp);

                bwEncodeBuf.Write(in_pObject.Return);

                bwEncodeBuf.Write(in_pObject.BytecodeLength);

                bwEncodeBuf.Write(in_pObject.bpShaderBytecodePtr);
                if (in_pObject.bpShaderBytecodePtr)
                {
                    uiArraySize = (UInt32)(in_pObject.BytecodeLength / 1);
                    EncodeArray(bwEncodeBuf, in_pObject.pShaderBytecode, uiArraySize);
                }

                // The entry count is written whether or not the declaration array follows,
                // matching the unconditional read in the loader.
                bwEncodeBuf.Write(in_pObject.NumEntries);

                bwEncodeBuf.Write(in_pObject.bpSODeclarationPtr);
                if (in_pObject.bpSODeclarationPtr)
                {
                    // The same multiply-then-divide reduces to NumEntries, so the writer emits as
                    // many entries as the loader will read.
                    uiArraySize = (D3D10_SO_DECLARATION_ENTRY.EncodeSize * in_pObject.NumEntries) / D3D10_SO_DECLARATION_ENTRY.EncodeSize;
                    EncodeArray(bwEncodeBuf, in_pObject.pSODeclaration, uiArraySize);
                }

                // The stride is written after the declarations and before the output reference,
                // matching the loader.
                bwEncodeBuf.Write(in_pObject.OutputStreamStride);

                llTmp = in_pObject.ppGeometryShader;
                bwEncodeBuf.Write(llTmp);

                return Data;
            }

        #endregion // ID3D10DEVICE_CREATEGEOMETRYSHADERWITHSTREAMOUTPUT

        #region ID3D10DEVICE_CREATEINPUTLAYOUT

            /// <param name="in_Data">Payload Data</param>
            /// <returns>ID3D10DEVICE_CREATEINPUTLAYOUT object</returns>
            public static ID3D10DEVICE_CREATEINPUTLAYOUT LoadID3D10DEVICE_CREATEINPUTLAYOUT(Byte[] in_Data)
            {
                UInt32 uiArraySize;

                MemoryStream msPayloadStream = new MemoryStream(in_Data, 0, in_Data.Length);
                BinaryReader brPayloadStream = new BinaryReader(msPayloadStream);

                ID3D10DEVICE_CREATEINPUTLAYOUT pTmp = new ID3D10DEVICE_CREATEINPUTLAYOUT();

                UInt64 llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                pTmp.ParentId = (UInt32)llTmp;

                llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                pTmp.ObjectId = (UInt32)llTmp;

                Load(ref pTmp.Return, brPayloadStream);

                // In this record the element descriptions and their count come before
                // BytecodeLength and the bytecode, the reverse of the geometry shader records,
                // where the bytecode comes first.
                Load(ref pTmp.NumElements, brPayloadStream);

                pTmp.bpInputElementDescsPtr = brPayloadStream.ReadBoolean();
                if (pTmp.bpInputElementDescsPtr)
                {
                    // This reduces to NumElements. For example, 5 elements give 5 × EncodeSize /
                    // EncodeSize = 5 descriptions to read.
                    uiArraySize = (D3D10_INPUT_ELEMENT_DESC.EncodeSize * pTmp.NumElements) / D3D10_INPUT_ELEMENT_DESC.EncodeSize;
                    pTmp.pInputElementDescs = new D3D10_INPUT_ELEMENT_DESC[uiArraySize];
                    LoadArray(ref pTmp.pInputElementDescs, uiArraySize, brPayloadStream);
                }

                Load(ref pTmp.BytecodeLength, brPayloadStream);

                pTmp.bpShaderBytecodeWithInputSignaturePtr = brPayloadStream.ReadBoolean();
                if (pTmp.bpShaderBytecodeWithInputSignaturePtr)
                {
                    // The bytecode array size equals BytecodeLength because each element is one
                    // byte.
                    uiArraySize = (UInt32)(pTmp.BytecodeLength / 1);
                    pTmp.pShaderBytecodeWithInputSignature = new byte[uiArraySize];
                    LoadArray(ref pTmp.pShaderBytecodeWithInputSignature, uiArraySize, brPayloadStream);
                }

                llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                // The layout reference is read last, after both variable-length parts.
                pTmp.ppInputLayout = (UInt32)llTmp;

                return pTmp;
            }

            /// <param name="in_pObject">ID3D10DEVICE_CREATEINPUTLAYOUT object to Encode</param>
            /// <returns>byte[] containing encoded ID3D10DEVICE_CREATEINPUTLAYOUT</returns>
            public static Byte[] EncodeID3D10DEVICE_CREATEINPUTLAYOUT(ID3D10DEVICE_CREATEINPUTLAYOUT in_pObject)
            {
                Byte[] Data = new Byte[(int)(in_pObject.EncodeSize)];
                UInt32 uiArraySize = 0;

                MemoryStream msEncodeBuf = new MemoryStream(Data, 0, Data.Length);
                BinaryWriter bwEncodeBuf = new BinaryWriter(msEncodeBuf);

                UInt64 llTmp = 0;

                llTmp = in_pObject.ParentId;
                bwEncodeBuf.Write(llTmp);

                llTmp = in_pObject.ObjectId;
                bwEncodeBuf.Write(llTmp);

                bwEncodeBuf.Write(in_pObject.Return);

                // The count is written before its flag and array so the loader can size the array
                // before reading it.
                bwEncodeBuf.Write(in_pObject.NumElements);

                bwEncodeBuf.Write(in_pObject.bpInputElementDescsPtr);
                if (in_pObject.bpInputElementDescsPtr)
                {
                    uiArraySize = (D3D10_INPUT_ELEMENT_DESC.EncodeSize * in_pObject.NumElements) / D3D10_INPUT_ELEMENT_DESC.EncodeSize;
                    EncodeArray(bwEncodeBuf, in_pObject.pInputElementDescs, uiArraySize);
                }

                bwEncodeBuf.Write(in_pObject.BytecodeLength);

                // The bytecode flag is written only after the element descriptions, matching the
                // loader's order.
                bwEncodeBuf.Write(in_pObject.bpShaderBytecodeWithInputSignaturePtr);
                if (in_pObject.bpShaderBytecodeWithInputSignaturePtr)
                {
                    uiArraySize = (UInt32)(in_pObject.BytecodeLength / 1);
                    EncodeArray(bwEncodeBuf, in_pObject.pShaderBytecodeWithInputSignature, uiArraySize);
                }

                llTmp = in_pObject.ppInputLayout;
                bwEncodeBuf.Write(llTmp);

                return Data;
            }

        #endregion // ID3D10DEVICE_CREATEINPUTLAYOUT

        #region ID3D10DEVICE_CREATEPIXELSHADER

            /// <param name="in_Data">Payload Data</param>
            /// <returns>ID3D10DEVICE_CREATEPIXELSHADER object</returns>
            public static ID3D10DEVICE_CREATEPIXELSHADER LoadID3D10DEVICE_CREATEPIXELSHADER(Byte[] in_Data)
            {
                UInt32 uiArraySize;

                MemoryStream msPayloadStream = new MemoryStream(in_Data, 0, in_Data.Length);
                BinaryReader brPayloadStream = new BinaryReader(msPayloadStream);

                ID3D10DEVICE_CREATEPIXELSHADER pTmp = new ID3D10DEVICE_CREATEPIXELSHADER();

                UInt64 llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                pTmp.ParentId = (UInt32)llTmp;

                llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                pTmp.ObjectId = (UInt32)llTmp;

                Load(ref pTmp.Return, brPayloadStream);

                // The pixel shader record has the same layout as the plain geometry shader record;
                // only the name of the final output field differs.
                Load(ref pTmp.BytecodeLength, brPayloadStream);

                pTmp.bpShaderBytecodePtr = brPayloadStream.ReadBoolean();
                if (pTmp.bpShaderBytecodePtr)
                {
                    // As in the other shader records, BytecodeLength directly gives the byte
                    // count. A length of 0 with the flag set yields an empty array.
                    uiArraySize = (UInt32)(pTmp.BytecodeLength / 1);
                    pTmp.pShaderBytecode = new byte[uiArraySize];
                    LoadArray(ref pTmp.pShaderBytecode, uiArraySize, brPayloadStream);
                }

                // The pixel shader reference follows the optional bytecode.
                llTmp = 0;
                Load(ref llTmp, brPayloadStream);
                pTmp.ppPixelShader = (UInt32)llTmp;

                return pTmp;
            }

            /// <param name="in_pObject">ID3D10DEVICE_CREATEPIXELSHADER object to Encode</param>
            /// <returns>byte[] containing encoded ID3D10DEVICE_CREATEPIXELSHADER</returns>
            public static Byte[] EncodeID3D10DEVICE_CREATEPIXELSHADER(ID3D10DEVICE_CREATEPIXELSHADER in_pObject)
            {
                Byte[] Data = new Byte[(int)(in_pObject.EncodeSize)];
                UInt32 uiArraySize = 0;

                MemoryStream msEncodeBuf = new MemoryStream(Data, 0, Data.Length);
                BinaryWriter bwEncodeBuf = new BinaryWriter(msEncodeBuf);

                UInt64 llTmp = 0;

                llTmp = in_pObject.ParentId;
                bwEncodeBuf.Write(llTmp);

                llTmp = in_pObject.ObjectId;
                bwEncodeBuf.Write(llTmp);

                bwEncodeBuf.Write(in_pObject.Return);

                // Length, flag and optional bytecode are written in the order
                // LoadID3D10DEVICE_CREATEPIXELSHADER reads them.
                bwEncodeBuf.Write(in_pObject.BytecodeLength);

                bwEncodeBuf.Write(in_pObject.bpShaderBytecodePtr);
                if (in_pObject.bpShaderBytecodePtr)
                {
                    uiArraySize = (UInt32)(in_pObject.BytecodeLength / 1);
                    // The count passed to EncodeArray comes from BytecodeLength, so it must agree
                    // with the bytecode actually stored, or the loader will read a different
                    // number of bytes.
                    EncodeArray(bwEncodeBuf, in_pObject.pShaderBytecode, uiArraySize);
                }

                // The output reference closes the payload.
                llTmp = in_pObject.ppPixelShader;
                bwEncodeBuf.Write(llTmp);

                return Data;
            }

        #endregion // ID3D10DEVICE_CREATEPIXELSHADER
    }
}
