/*
 * Declares, nested in DX10PayloadLoader, size records for cast-style calls named after rasterizer
 * effect-variable methods. Each has the same three fields and a fixed EncodeSize of 24 bytes: 8
 * for each uint id and 8 for the UInt64 Return. No size depends on field values, so it is the same
 * before or after the fields are set.
 */
using System;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        /// <summary>
        /// Blend-cast record; its EncodeSize is always 8 + 8 + 8 = 24 bytes.
        /// </summary>
        public class ID3D10EFFECTRASTERIZERVARIABLE_ASBLEND : ApiLog
        {
            /// <summary>
            /// Counted as 8 bytes in EncodeSize although the field is a uint.
            /// </summary>
            public uint ParentId;
            public uint ObjectId;
            /// <summary>
            /// A 64-bit return, so it counts 8 bytes rather than 4.
            /// </summary>
            public UInt64 Return; // USE  006
            public uint EncodeSize
            {
                get
                {
                    // Field sizes are summed in declaration order without reading any field.
                    uint e = 0;
                    e += 8; // ParentId
                    e += 8; // ObjectId
                    e += 8; // Return
                    return e;
                }
            }
        }

        /// <summary>
        /// Same fixed 24-byte layout as the blend-cast record.
        /// </summary>
        public class ID3D10EFFECTRASTERIZERVARIABLE_ASCONSTANTBUFFER : ApiLog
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
        /// Fixed 24 bytes: two ids and a 64-bit return.
        /// </summary>
        public class ID3D10EFFECTRASTERIZERVARIABLE_ASDEPTHSTENCIL : ApiLog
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
        /// Fixed 24-byte layout.
        /// </summary>
        public class ID3D10EFFECTRASTERIZERVARIABLE_ASDEPTHSTENCILVIEW : ApiLog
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
        /// Fixed 24 bytes, the same as the matrix-variable cast records.
        /// </summary>
        public class ID3D10EFFECTRASTERIZERVARIABLE_ASMATRIX : ApiLog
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
        /// Fixed 24-byte layout.
        /// </summary>
        public class ID3D10EFFECTRASTERIZERVARIABLE_ASRASTERIZER : ApiLog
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
        /// Fixed 24-byte layout.
        /// </summary>
        public class ID3D10EFFECTRASTERIZERVARIABLE_ASRENDERTARGETVIEW : ApiLog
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
        /// Fixed 24-byte layout.
        /// </summary>
        public class ID3D10EFFECTRASTERIZERVARIABLE_ASSAMPLER : ApiLog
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
        /// Fixed 24 bytes; the returned value is counted as one 64-bit slot.
        /// </summary>
        public class ID3D10EFFECTRASTERIZERVARIABLE_ASSCALAR : ApiLog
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

    } // class
} // namespace
