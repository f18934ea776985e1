/*
 * Declares, nested in DX10PayloadLoader, one record per logged call named after a matrix
 * effect-variable method, each holding the call's ids, its return value and its arguments. Each
 * record's EncodeSize computes how many bytes its encoded form takes, from field values alone.
 * Every size starts with 8 + 8 for the two ids, then adds 8 for a UInt64 Return or 4 for a uint
 * one, then the fixed arguments. Variable data follows a 1-byte presence flag and is counted only
 * when that flag is true, and strings add 5 plus their ASCII length. Set Count, flags and strings
 * before reading EncodeSize, since the result depends on them.
 */
using System;
using System.Text;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {

        /// <summary>
        /// Record for the blend-cast call; it holds only the two ids and a 64-bit return, so
        /// EncodeSize is a constant 8 + 8 + 8 = 24 bytes.
        /// </summary>
        public class ID3D10EFFECTMATRIXVARIABLE_ASBLEND : ApiLog
        {
            /// <summary>
            /// Counted as 8 bytes in EncodeSize although the field is a uint, so the encoded slot
            /// is wider than the field.
            /// </summary>
            public uint ParentId;
            public uint ObjectId;
            /// <summary>
            /// A 64-bit return counts 8 bytes; records in this file whose Return is a uint count 4
            /// instead.
            /// </summary>
            public UInt64 Return; // USE  006
            public uint EncodeSize
            {
                get
                {
                    // Field sizes are added in declaration order; no field value is read, so the
                    // result is always 24.
                    uint e = 0;
                    e += 8; // ParentId
                    e += 8; // ObjectId
                    e += 8; // Return
                    return e;
                }
            }
        }

        /// <summary>
        /// Same three fields and the same fixed 24-byte size as the blend-cast record.
        /// </summary>
        public class ID3D10EFFECTMATRIXVARIABLE_ASCONSTANTBUFFER : ApiLog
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
        public class ID3D10EFFECTMATRIXVARIABLE_ASDEPTHSTENCIL : ApiLog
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
        /// Fixed 24-byte layout, like the other cast records.
        /// </summary>
        public class ID3D10EFFECTMATRIXVARIABLE_ASDEPTHSTENCILVIEW : ApiLog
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
        /// Fixed 24 bytes; nothing in EncodeSize depends on field values.
        /// </summary>
        public class ID3D10EFFECTMATRIXVARIABLE_ASMATRIX : ApiLog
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
        public class ID3D10EFFECTMATRIXVARIABLE_ASRASTERIZER : ApiLog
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
        public class ID3D10EFFECTMATRIXVARIABLE_ASRENDERTARGETVIEW : ApiLog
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
        public class ID3D10EFFECTMATRIXVARIABLE_ASSAMPLER : ApiLog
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
        public class ID3D10EFFECTMATRIXVARIABLE_ASSCALAR : ApiLog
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
        public class ID3D10EFFECTMATRIXVARIABLE_ASSHADER : ApiLog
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
        public class ID3D10EFFECTMATRIXVARIABLE_ASSHADERRESOURCE : ApiLog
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
        /// Fixed 24 bytes; the returned value is counted as a 64-bit slot, not as string text.
        /// </summary>
        public class ID3D10EFFECTMATRIXVARIABLE_ASSTRING : ApiLog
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
        /// Fixed 24-byte layout, the last of the cast records.
        /// </summary>
        public class ID3D10EFFECTMATRIXVARIABLE_ASVECTOR : ApiLog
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
        /// Adds a 4-byte Index to the 24-byte base, so the size is a constant 8 + 8 + 8 + 4 = 28
        /// bytes.
        /// </summary>
        public class ID3D10EFFECTMATRIXVARIABLE_GETANNOTATIONBYINDEX : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public UInt64 Return; // USE  006
            public uint Index; // USE 004
            public uint EncodeSize
            {
                get
                {
                    uint e = 0;
                    e += 8; // ParentId
                    e += 8; // ObjectId
                    e += 8; // Return
                    e += 4; // Index
                    return e;
                }
            }
        }

        /// <summary>
        /// The size depends on Name's length; for example, Name "World" gives 24 + 5 + 5 = 34
        /// bytes.
        /// </summary>
        public class ID3D10EFFECTMATRIXVARIABLE_GETANNOTATIONBYNAME : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public UInt64 Return; // USE  006
            public string Name;
            public uint EncodeSize
            {
                get
                {
                    uint e = 0;
                    e += 8; // ParentId
                    e += 8; // ObjectId
                    e += 8; // Return
                    // Encoding.ASCII counts one byte per character, including characters outside
                    // ASCII. A null Name makes GetByteCount throw ArgumentNullException, so Name
                    // must be set before EncodeSize is read.
                    e += (uint)(5 + Encoding.ASCII.GetByteCount(Name)); // Note, +1 for length, +4 for NULL-termination
                    return e;
                }
            }
        }

        /// <summary>
        /// Uses a 4-byte Return and a 1-byte presence flag, giving 21 bytes; the descriptor's size
        /// is added only when bpDescPtr is true.
        /// </summary>
        public class ID3D10EFFECTMATRIXVARIABLE_GETDESC : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return; // USE  005
            /// <summary>
            /// True when the call supplied a descriptor; it decides whether the descriptor size is
            /// counted.
            /// </summary>
            public Boolean bpDescPtr;
            public DX10PayloadLoader.D3D10_EFFECT_VARIABLE_DESC pDesc;
            public uint EncodeSize
            {
                get
                {
                    uint e = 0;
                    e += 8; // ParentId
                    e += 8; // ObjectId
                    e += 4; // Return
                    e += 1; // bpDesc Ptr
                    if (bpDescPtr)
                    {
                        // EncodeSize is read through the type, so it is a static member: pDesc
                        // itself is not consulted and may be null.
                        e += D3D10_EFFECT_VARIABLE_DESC.EncodeSize;
                    }
                    return e;
                }
            }
        }

        /// <summary>
        /// Same layout as the by-index annotation record: a fixed 28 bytes.
        /// </summary>
        public class ID3D10EFFECTMATRIXVARIABLE_GETELEMENT : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public UInt64 Return; // USE  006
            public uint Index; // USE 004
            public uint EncodeSize
            {
                get
                {
                    uint e = 0;
                    e += 8; // ParentId
                    e += 8; // ObjectId
                    e += 8; // Return
                    e += 4; // Index
                    return e;
                }
            }
        }

        /// <summary>
        /// One 4x4 float matrix: 8 + 8 + 4 + 1 = 21 bytes without data, and 21 + 16 * 4 = 85 bytes
        /// with it.
        /// </summary>
        public class ID3D10EFFECTMATRIXVARIABLE_GETMATRIX : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return; // USE 005
            public Boolean bpDataPtr;
            /// <summary>
            /// EncodeSize counts 16 floats whenever bpDataPtr is true, whatever this array's
            /// length.
            /// </summary>
            public float[] pData;
            public uint EncodeSize
            {
                get
                {
                    uint e = 0;
                    uint dataSize = 0;
                    e += 8; // ParentId
                    e += 8; // ObjectId
                    e += 4; // Return
                    e += 1; // If pData non-null
                    if (bpDataPtr)
                    {
                        dataSize = 16; // Matrix Size
                        e += dataSize * 4; // Sizeof per each entry
                    }
                    return e;
                }
            }
        } // ID3D10EFFECTMATRIXVARIABLE_GETMATRIX

        /// <summary>
        /// Array form: Count and Offset raise the header to 29 bytes, and each matrix adds 64 bytes
        /// when data is present.
        /// </summary>
        public class ID3D10EFFECTMATRIXVARIABLE_GETMATRIXARRAY : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return; // USE  005
            public uint Count; // USE 002
            public uint Offset; // USE 003
            public Boolean bpDataPtr;
            public float[] pData;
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
                    e += 1; // If pData non-null
                    if (bpDataPtr)
                    {
                        // The * 4 and / 4 cancel, leaving 16 floats per matrix. For example, Count
                        // 3 gives 48 floats, so 48 * 4 = 192 bytes, for a total of 29 + 192 = 221.
                        // Offset does not enter the data size.
                        dataSize = (16 * Count * 4) / 4; // Matrix Size * 4 byte per single element / float is 4-bytes
                        e += dataSize * 4; // Sizeof per each entry
                    }
                    return e;
                }
            }
        } // ID3D10EFFECTMATRIXVARIABLE_GETMATRIXARRAY

        /// <summary>
        /// Transposed single matrix, with the same 21- or 85-byte sizes as the plain GetMatrix
        /// record.
        /// </summary>
        public class ID3D10EFFECTMATRIXVARIABLE_GETMATRIXTRANSPOSE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return; // USE  005
            public Boolean bpDataPtr;
            public float[] pData;
            public uint EncodeSize
            {
                get
                {
                    uint e = 0;
                    uint dataSize = 0;
                    e += 8; // ParentId
                    e += 8; // ObjectId
                    e += 4; // Return
                    e += 1; // If pData non-null
                    if (bpDataPtr)
                    {
                        dataSize = 16; // Matrix Size
                        e += dataSize * 4; // Sizeof per each entry
                    }
                    return e;
                }
            }
        } // ID3D10EFFECTMATRIXVARIABLE_GETMATRIXTRANSPOSE

        /// <summary>
        /// Same sizing as the matrix-array record: 29 bytes, plus 64 per matrix when bpDataPtr is
        /// true.
        /// </summary>
        public class ID3D10EFFECTMATRIXVARIABLE_GETMATRIXTRANSPOSEARRAY : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return; // USE  005
            public uint Count; // USE 002
            public uint Offset; // USE 003
            public Boolean bpDataPtr;
            public float[] pData;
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
                    e += 1; // If pData non-null
                    if(bpDataPtr)
                    {
                        // With Count 0 and data present nothing is added, giving 29 bytes, the
                        // same as when bpDataPtr is false.
                        dataSize = (16 * Count * 4) / 4; // Matrix Size * 4 byte per single element / float is 4-bytes
                        e += dataSize * 4; // Sizeof per each entry
                    }
                    return e;
                }
            }
        } // ID3D10EFFECTMATRIXVARIABLE_GETMATRIXTRANSPOSEARRAY

        /// <summary>
        /// Fixed 28 bytes: the ids, a 64-bit return and a 4-byte Index.
        /// </summary>
        public class ID3D10EFFECTMATRIXVARIABLE_GETMEMBERBYINDEX : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public UInt64 Return; // USE  006
            public uint Index; // USE 004
            public uint EncodeSize
            {
                get
                {
                    uint e = 0;
                    e += 8; // ParentId
                    e += 8; // ObjectId
                    e += 8; // Return
                    e += 4; // Index
                    return e;
                }
            }
        }

        /// <summary>
        /// Sized like the by-name annotation record; Name must be non-null or GetByteCount throws.
        /// </summary>
        public class ID3D10EFFECTMATRIXVARIABLE_GETMEMBERBYNAME : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public UInt64 Return; // USE  006
            public string Name;

            public uint EncodeSize
            {
                get
                {
                    uint e = 0;
                    e += 8; // ParentId
                    e += 8; // ObjectId
                    e += 8; // Return
                    e += (uint)(5 + Encoding.ASCII.GetByteCount(Name)); // Note, +1 for length, +4 for NULL-termination
                    return e;
                }

            } // EncodeSize
        }

        /// <summary>
        /// Semantic is sized as 5 plus its ASCII length; for example, "POSITION" gives 24 + 5 + 8 =
        /// 37 bytes.
        /// </summary>
        public class ID3D10EFFECTMATRIXVARIABLE_GETMEMBERBYSEMANTIC : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public UInt64 Return; // USE  006
            public string Semantic;

            public uint EncodeSize
            {
                get
                {
                    uint e = 0;
                    e += 8; // ParentId
                    e += 8; // ObjectId
                    e += 8; // Return
                    e += (uint)(5 + Encoding.ASCII.GetByteCount(Semantic)); // Note, +1 for length, +4 for NULL-termination
                    return e;
                }

            } // EncodeSize
        }

        /// <summary>
        /// Fixed 24-byte layout: ids and a 64-bit return.
        /// </summary>
        public class ID3D10EFFECTMATRIXVARIABLE_GETPARENTCONSTANTBUFFER : ApiLog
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

            } // EncodeSize
        }

        /// <summary>
        /// Raw byte read: a 29-byte header, plus ByteOffset + ByteCount bytes when bpDataPtr is
        /// true.
        /// </summary>
        public class ID3D10EFFECTMATRIXVARIABLE_GETRAWVALUE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return; // USE  005
            /// <summary>
            /// Counted as 4 bytes in the header and also added into the data size below.
            /// </summary>
            public uint ByteCount; // USE 002
            public uint ByteOffset; // USE 003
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
                        // The data size adds the offset to the count. For example, ByteOffset 16
                        // and ByteCount 32 give 48 bytes, for a total of 29 + 48 = 77. Dividing by
                        // 1 leaves the sum unchanged.
                        dataSize = (ByteOffset + ByteCount) / 1;  // 1 bytes per each data entry being set
                        e += dataSize; // Size to store each entry
                    }
                    return e;
                }
            }

        } // ID3D10EFFECTMATRIXVARIABLE_GETRAWVALUE 

        /// <summary>
        /// Fixed 24 bytes; the type is returned as a 64-bit slot.
        /// </summary>
        public class ID3D10EFFECTMATRIXVARIABLE_GETTYPE : ApiLog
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

            } // EncodeSize
        } // ID3D10EFFECTMATRIXVARIABLE_GETTYPE

        /// <summary>
        /// Only the ids and a 4-byte return: 20 bytes.
        /// </summary>
        public class ID3D10EFFECTMATRIXVARIABLE_ISVALID : ApiLog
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
            } // EncodeSize
        }

        /// <summary>
        /// Same sizes as GetMatrix: 21 bytes, or 85 with the 16 floats.
        /// </summary>
        public class ID3D10EFFECTMATRIXVARIABLE_SETMATRIX : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return; // USE  005
            public Boolean bpDataPtr;
            public float[] pData;
            public uint EncodeSize
            {
                get
                {
                    uint e = 0;
                    uint dataSize = 0;
                    e += 8; // ParentId
                    e += 8; // ObjectId
                    e += 4; // Return
                    e += 1; // If pData non-null
                    if (bpDataPtr)
                    {
                        dataSize = 16; // Matrix Size
                        e += dataSize * 4; // Sizeof per each entry
                    }
                    return e;
                }
            }
        } // ID3D10EFFECTMATRIXVARIABLE_SETMATRIX

        /// <summary>
        /// Same sizing as GetMatrixArray; Offset is counted in the header but not in the data size.
        /// </summary>
        public class ID3D10EFFECTMATRIXVARIABLE_SETMATRIXARRAY : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return; // USE  005
            public uint Count; // USE 002
            public uint Offset; // USE 003
            public Boolean bpDataPtr;
            public float[] pData;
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
                    e += 1; // If pData non-null
                    if (bpDataPtr)
                    {
                        // For example, Count 1 gives 16 floats, or 64 bytes, for a total of 29 +
                        // 64 = 93.
                        dataSize = (16 * Count * 4) / 4; // Matrix Size * 4 byte per single element / float is 4-bytes
                        e += dataSize * 4; // Sizeof per each entry
                    }
                    return e;
                }
            }
        } // ID3D10EFFECTMATRIXVARIABLE_SETMATRIXARRAY

        /// <summary>
        /// Either 21 or 85 bytes, as for SetMatrix; transposition does not change the size.
        /// </summary>
        public class ID3D10EFFECTMATRIXVARIABLE_SETMATRIXTRANSPOSE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return; // USE  005
            public Boolean bpDataPtr;
            public float[] pData;
            public uint EncodeSize
            {
                get
                {
                    uint e = 0;
                    uint dataSize = 0;
                    e += 8; // ParentId
                    e += 8; // ObjectId
                    e += 4; // Return
                    e += 1; // If pData non-null
                    if (bpDataPtr)
                    {
                        dataSize = 16; // Matrix Size
                        e += dataSize * 4; // Sizeof per each entry
                    }
                    return e;
                }
            }
        } // ID3D10EFFECTMATRIXVARIABLE_SETMATRIXTRANSPOSE

        /// <summary>
        /// 29 bytes, plus 64 per matrix when bpDataPtr is true, matching the non-transposed array
        /// record.
        /// </summary>
        public class ID3D10EFFECTMATRIXVARIABLE_SETMATRIXTRANSPOSEARRAY : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return; // USE  005
            public uint Count; // USE 002
            public uint Offset; // USE 003
            public Boolean bpDataPtr;
            public float[] pData;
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
                    e += 1; // If pData non-null
                    if (bpDataPtr)
                    {
                        dataSize = (16 * Count * 4) / 4; // Matrix Size * 4 byte per single element / float is 4-bytes
                        e += dataSize * 4; // Sizeof per each entry
                    }
                    return e;
                }
            }
        } // ID3D10EFFECTMATRIXVARIABLE_SETMATRIXTRANSPOSEARRAY

        /// <summary>
        /// Same layout as GetRawValue; the data counted is ByteOffset + ByteCount bytes.
        /// </summary>
        public class ID3D10EFFECTMATRIXVARIABLE_SETRAWVALUE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return; // USE  005
            public uint ByteCount; // USE 002
            public uint ByteOffset; // USE 003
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
                        // With both values at 0 and the flag set, nothing is added and only the
                        // 29-byte header remains.
                        dataSize = (ByteOffset + ByteCount) / 1;  // 1 bytes per each data entry being set
                        e += dataSize; // Size to store each entry
                    }
                    return e;
                }
            }

        } // ID3D10EFFECTMATRIXVARIABLE_SETRAWVALUE 

    } // class DX10PayloadLoader
} // namespace
