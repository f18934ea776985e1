using System;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {

        /// <summary>
        /// AddRef record: a fixed 20 bytes, because Return is a 4-byte uint.
        /// </summary>
        public class ID3D10EFFECTPOOL_ADDREF : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return; // USE  005
            public uint EncodeSize
            {
                get
                {
                    uint e = 0;
                    e += 8; // ParentId
                    e += 8; // ObjectId
                    e += 4; // Return
                    return e;
                }
            }
        }

        /// <summary>
        /// AsEffect record: 24 bytes, since Return here takes 8 bytes.
        /// </summary>
        public class ID3D10EFFECTPOOL_ASEFFECT : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public UInt64 Return; // USE  006
            public uint EncodeSize
            {
                get
                {
                    uint e = 0;
                    e += 8; // ParentId
                    e += 8; // ObjectId
                    e += 8; // Return
                    return e;
                }
            }
        }

        /// <summary>
        /// 21 bytes plus GUID.EncodeSize, plus 8 more bytes when the ppv flag is set.
        /// </summary>
        public class ID3D10EFFECTPOOL_QUERYINTERFACE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return; // USE  005
            public GUID iid;

            // For Ppv we don't really know what it should point to and the function
            // will not be called. Therefore it doesn't matter
            public Boolean bppvPtr;
            public UInt64 ppv;

            public uint EncodeSize
            {
                get
                {
                    uint e = 0;
                    e += 8; // ParentId
                    e += 8; // ObjectId
                    e += 4; // Return
                    e += (uint)GUID.EncodeSize;
                    e += 1; // If ppv non-null
                    // Only the pointer value is stored, never the object it refers to, so the
                    // payload is always exactly 8 bytes.
                    if (bppvPtr)
                    {
                        // Here we assume the function was not called correctly
                        e += 8; // Just encode one 64-bit / 8 byte ppv pointer
                    }
                    return e;
                }
            }
        }

        /// <summary>
        /// Release record: a fixed 20 bytes, laid out like AddRef.
        /// </summary>
        public class ID3D10EFFECTPOOL_RELEASE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return; // USE  005
            public uint EncodeSize
            {
                get
                {
                    uint e = 0;
                    e += 8; // ParentId
                    e += 8; // ObjectId
                    e += 4; // Return
                    return e;
                }
            }
        }

    } // class DX10PayloadLoader
} // namespace
