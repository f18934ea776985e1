using System;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {

        public partial class ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_SETDEPTHSTENCILARRAY : ApiLog
        {

            /// <summary>
            /// Encoded size of this record: 29 fixed bytes, plus the resource block only when the
            /// array pointer was captured.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint e = 0;
                    uint resSize = 0;
                    e += 8; // ParentId
                    e += 8; // ObjectId
                    e += 4; // Return
                    e += 4; // Count
                    e += 4; // Offset
                    e += 1; // Boolean for if resources array is populated
                    if (bppResourcesPtr)
                    {
                        // Integer division rounds down. For Count 16 this gives 8, so 64 bytes are
                        // added below, for a total of 93.
                        resSize = (4 * Count / 8); // Size to store a boolean per each resource being set (1 bit per slot)
                        e += resSize * 8; // Size to store pointers per each resource being set (64 bit codepath)
                    }
                    return e;
                }
            } // EncodedSize
        } // class ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_SETDEPTHSTENCILARRAY

        /// <summary>
        /// Raw-value write record: 29 fixed bytes, then Offset plus Count data bytes when pData was
        /// captured.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_SETRAWVALUE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint Count; // USE 002
            public uint Offset; // USE 003
            public Boolean bpDataPtr;
            public byte[] pData;

            public uint EncodeSize
            {
                get
                {
                    uint e = 0;
                    uint dataSize = 0;
                    e += 8; // ParentId
                    e += 8; // ObjectId
                    e += 4; // Return
                    e += 4; // Count
                    e += 4; // Offset
                    e += 1; // Boolean for if resources array is populated
                    if (bpDataPtr)
                    {
                        // Offset is counted into the length, so Offset 16 and Count 32 add 48
                        // bytes.
                        dataSize = (Offset + Count) / 1;  // 1 bytes per each data entry being set
                        e += dataSize; // Size to store each entry
                    }
                    return e;
                }
            }

        } // ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_SETRAWVALUE

    } // class 
} // namespace
