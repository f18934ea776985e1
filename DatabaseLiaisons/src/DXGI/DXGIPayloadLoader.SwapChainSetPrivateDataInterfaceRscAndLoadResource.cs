/*
 * Serializes and deserializes swap-chain payloads as flat binary records, which BinaryWriter
 * writes in little-endian order. Each encoder sizes a fixed buffer from the object's EncodeSize
 * and writes its fields in a set order. LoadIDXGISwapChainRsc reads fields in the same order that
 * EncodeIDXGISwapChainRsc writes them, so the two must change together. LoadResource chooses a
 * loader by resource subtype.
 */
using System;
using System.IO;




namespace Database.Liaisons.DXGI
{
    public partial class DXGIPayloadLoader
    {

        #region Payload Decoding

        public static byte[] EncodeIDXGISWAPCHAIN_SETPRIVATEDATAINTERFACE
            (IDXGISWAPCHAIN_SETPRIVATEDATAINTERFACE in_pObject)
        {
            // The stream wraps this fixed-size array, so writing past EncodeSize throws instead of
            // growing the buffer; EncodeSize must cover every field written below.
            byte[] o_pData = new byte[in_pObject.EncodeSize];
            MemoryStream o_Stream = new MemoryStream(o_pData, 0, o_pData.Length);
            BinaryWriter o_Writer = new BinaryWriter(o_Stream);

            UInt64 value;

            value = in_pObject.ParentId;
            o_Writer.Write(value);

            value = in_pObject.ObjectId;
            o_Writer.Write(value);

            o_Writer.Write(in_pObject.Return);

            EncodeGUID(o_Writer, in_pObject.Name);

            value = in_pObject.pUnknown;
            o_Writer.Write(value);

            return o_pData;
        }

        public static IDXGISwapChainRsc LoadIDXGISwapChainRsc(byte[] in_Data)
        {
            MemoryStream o_Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader o_Reader = new BinaryReader(o_Stream);

            IDXGISwapChainRsc o_IDXGISwapChainRsc = new IDXGISwapChainRsc();

            Load(ref o_IDXGISwapChainRsc.Pointer, o_Reader);

            // ParentID takes eight bytes in the record and is narrowed to uint here, which matches
            // the widening to UInt64 in EncodeIDXGISwapChainRsc.
            UInt64 value = 0;
            Load(ref value, o_Reader);
            o_IDXGISwapChainRsc.ParentID = (uint)value;

            o_IDXGISwapChainRsc.Desc = LoadDXGI_SWAP_CHAIN_DESC(o_Reader);

            return o_IDXGISwapChainRsc;
        }

        public static byte[] EncodeIDXGISwapChainRsc(IDXGISwapChainRsc in_pObject)
        {
            byte[] o_pData = new byte[in_pObject.EncodeSize];
            MemoryStream o_Stream = new MemoryStream(o_pData, 0, o_pData.Length);
            BinaryWriter o_Writer = new BinaryWriter(o_Stream);

            o_Writer.Write(in_pObject.Pointer);

            UInt64 value = in_pObject.ParentID;
            o_Writer.Write(value);

            EncodeDXGI_SWAP_CHAIN_DESC(o_Writer, in_pObject.Desc);

            return o_pData;
        }

        public static Resource LoadResource(RESINFO_TYPE in_SubType, byte[] in_data)
        {
            RESINFO_TYPE subtype = in_SubType;
            switch (subtype)
            {
                // Only the swap-chain subtype is handled; any other subtype falls through and
                // returns null, so callers must check the result.
                case RESINFO_TYPE.RESINFO_IDXGISWAPCHAIN:
                    return LoadIDXGISwapChainRsc(in_data);

                default:
                    break;
            }
            return null;
        }

        #endregion Payload Decoding
    }
}
