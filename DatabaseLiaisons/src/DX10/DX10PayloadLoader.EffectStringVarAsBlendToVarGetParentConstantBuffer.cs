/*
 * Holds nested record classes of DX10PayloadLoader, one per logged call on an effect string
 * variable, effect technique, effect type or effect variable, each carrying the parent and object
 * ids, the returned value and any call arguments. Every class that declares EncodeSize works out
 * the record's byte length by adding a fixed width per field, in declaration order, from a running
 * total that starts at zero. Ids count 8 bytes each, and Return counts 8 when declared ulong and 4
 * when declared uint. A string adds 5 bytes plus its ASCII byte count. An argument behind a
 * Boolean pointer flag adds one byte for the flag, plus its payload only when the flag is true.
 * Each size depends only on the instance's own fields, and no class touches another's state.
 */
using System;
using System.Text;

namespace Database.Liaisons.DX10
{


    public partial class DX10PayloadLoader
    {
        #region ID3D10EFFECTSTRINGVARIABLE
        #region Structs
        #endregion

        #region Logs
        public partial class ID3D10EFFECTSTRINGVARIABLE_ASBLEND : ApiLog
        {
            /// <summary>
            /// Sums to a fixed 24 bytes, for two 8-byte ids and an 8-byte return value. It reads no
            /// instance state, so every instance of this record reports the same size.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8; // ParentId
                    uSize += 8; // ObjectId
                    uSize += 8; // Return
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Record for a call that takes no arguments and returns a 64-bit value. EncodeSize below
        /// is always 8 + 8 + 8 = 24.
        /// </summary>
        public class ID3D10EFFECTSTRINGVARIABLE_ASCONSTANTBUFFER : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;

            /// <summary>
            /// A field added to this class needs its width added here as well, or EncodeSize will
            /// not count it.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Same layout as the constant-buffer record: two ids and a ulong Return, so EncodeSize is
        /// a constant 24 bytes.
        /// </summary>
        public class ID3D10EFFECTSTRINGVARIABLE_ASDEPTHSTENCIL : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    return uSize;
                }
            }
        }

        /// <summary>
        /// No arguments and a ulong Return, so the size is 24 bytes no matter what values the
        /// fields hold.
        /// </summary>
        public class ID3D10EFFECTSTRINGVARIABLE_ASDEPTHSTENCILVIEW : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Constant 24-byte record: ParentId and ObjectId count 8 each, and the ulong Return counts
        /// 8.
        /// </summary>
        public class ID3D10EFFECTSTRINGVARIABLE_ASMATRIX : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Same three fields as the other no-argument records, and the same fixed EncodeSize of 24.
        /// </summary>
        public class ID3D10EFFECTSTRINGVARIABLE_ASRASTERIZER : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Fixed 24-byte record. No field here is optional and none has a variable length.
        /// </summary>
        public class ID3D10EFFECTSTRINGVARIABLE_ASRENDERTARGETVIEW : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Two ids and a 64-bit return. EncodeSize never varies and is always 24.
        /// </summary>
        public class ID3D10EFFECTSTRINGVARIABLE_ASSAMPLER : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    return uSize;
                }
            }
        }

        /// <summary>
        /// No-argument record whose EncodeSize is the constant 8 + 8 + 8 = 24.
        /// </summary>
        public class ID3D10EFFECTSTRINGVARIABLE_ASSCALAR : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Same fixed 24-byte layout, with nothing conditional in the size.
        /// </summary>
        public class ID3D10EFFECTSTRINGVARIABLE_ASSHADER : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Two ids and a ulong Return, so EncodeSize is always 24 bytes.
        /// </summary>
        public class ID3D10EFFECTSTRINGVARIABLE_ASSHADERRESOURCE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Constant 24-byte record, like every other no-argument record in this file whose Return
        /// is a ulong.
        /// </summary>
        public class ID3D10EFFECTSTRINGVARIABLE_ASSTRING : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Fixed 24-byte record. Its size does not depend on the Return value.
        /// </summary>
        public class ID3D10EFFECTSTRINGVARIABLE_ASVECTOR : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Adds a 4-byte Index to the 24-byte base, so EncodeSize is always 28, whatever index was
        /// passed.
        /// </summary>
        public class ID3D10EFFECTSTRINGVARIABLE_GETANNOTATIONBYINDEX : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;
            public uint Index;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    uSize += 4;  // Index
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Record whose size grows with the length of the Name argument.
        /// </summary>
        public class ID3D10EFFECTSTRINGVARIABLE_GETANNOTATIONBYNAME : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;
            public string Name;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    // The width is 5 bytes plus the ASCII byte count. ASCII encoding yields one
                    // byte per char, with non-ASCII chars becoming '?', so the count equals
                    // Name.Length; for example, Name = "Color" gives 5 + 5 = 10, making EncodeSize
                    // 34. An empty Name still adds 5, and a null Name makes GetByteCount throw
                    // ArgumentNullException.
                    uSize += (uint)(5 + System.Text.Encoding.ASCII.GetByteCount(Name));  // Name
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Record with a uint Return (4 bytes) and an optional description struct guarded by a
        /// one-byte flag.
        /// </summary>
        public class ID3D10EFFECTSTRINGVARIABLE_GETDESC : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            /// <summary>
            /// Alone decides whether the description's width is counted. EncodeSize never inspects
            /// the pDesc value itself.
            /// </summary>
            public Boolean bpDescPtr;
            public D3D10_EFFECT_VARIABLE_DESC pDesc;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 4;  // Return
                    uSize += 1;  // bpDescPtr Ptr
                    // With the flag false, the total is 8 + 8 + 4 + 1 = 21. With it true, the
                    // static EncodeSize of D3D10_EFFECT_VARIABLE_DESC is added on top.
                    if (bpDescPtr)
                    {
                        uSize += D3D10_EFFECT_VARIABLE_DESC.EncodeSize; // pDesc
                    }

                    return uSize;
                }
            }
        }

        /// <summary>
        /// Element lookup record: 24-byte base plus a 4-byte Index, so always 28.
        /// </summary>
        public class ID3D10EFFECTSTRINGVARIABLE_GETELEMENT : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;
            public uint Index;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    uSize += 4;  // Index
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Same 28-byte layout as the element record: two ids, a ulong Return and a uint Index.
        /// </summary>
        public class ID3D10EFFECTSTRINGVARIABLE_GETMEMBERBYINDEX : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;
            public uint Index;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    uSize += 4;  // Index
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Name-keyed record. Its size is 24 + 5 + the ASCII length of Name, so "Pos" gives 24 + 8
        /// = 32.
        /// </summary>
        public class ID3D10EFFECTSTRINGVARIABLE_GETMEMBERBYNAME : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;
            public string Name;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    // Same rule as the annotation-by-name record: a null Name throws from
                    // GetByteCount, and an empty one counts 5.
                    uSize += (uint)(5 + System.Text.Encoding.ASCII.GetByteCount(Name));  // Name
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Semantic-keyed record, sized like the name-keyed ones but from the Semantic string.
        /// </summary>
        public class ID3D10EFFECTSTRINGVARIABLE_GETMEMBERBYSEMANTIC : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;
            public string Semantic;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    // Semantic = "TEXCOORD" gives 5 + 8 = 13, so EncodeSize is 37. A null Semantic
                    // throws ArgumentNullException here.
                    uSize += (uint)(5 + System.Text.Encoding.ASCII.GetByteCount(Semantic));  // Semantic
                    return uSize;
                }
            }
        }

        /// <summary>
        /// No-argument record with a ulong Return, so EncodeSize is a constant 24.
        /// </summary>
        public class ID3D10EFFECTSTRINGVARIABLE_GETPARENTCONSTANTBUFFER : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Raw-value read record, holding a range given by Count and Offset and an optional byte
        /// buffer behind a flag.
        /// </summary>
        public class ID3D10EFFECTSTRINGVARIABLE_GETRAWVALUE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint Count;
            public uint Offset;
            public Boolean bpDataPtr;
            public Byte[] pData;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    // Stays 0 when bpDataPtr is false, so EncodeSize is then 8 + 8 + 4 + 4 + 4 + 1
                    // = 29.
                    uint pDataSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 4;  // Return
                    uSize += 4;  // Count
                    uSize += 4;  // Offset
                    uSize += 1;  // bpDataPtr Ptr
                    if (bpDataPtr)
                    {
                        // Dividing by 1 leaves Offset + Count unchanged, so the data area spans
                        // everything up to the end of the requested range, not just Count bytes.
                        // For example, Offset 4 and Count 16 give 20, so EncodeSize = 29 + 20 =
                        // 49. pData's own length is never consulted. The uint sum wraps on
                        // overflow in the default unchecked context.
                        pDataSize = (Offset + Count) / 1;
                        uSize += pDataSize; // pData
                    }

                    return uSize;
                }
            }
        }

        /// <summary>
        /// Record with a uint Return and an optional 4-byte ppString value behind a flag.
        /// </summary>
        public class ID3D10EFFECTSTRINGVARIABLE_GETSTRING : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public Boolean bppStringPtr;
            public uint ppString;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 4;  // Return
                    uSize += 1;  // bppStringPtr Ptr
                    if (bppStringPtr)
                    {
                        // Fixed 4 bytes whatever ppString holds, so EncodeSize is 21 without the
                        // flag and 25 with it.
                        uSize += 4; // ppString
                    }

                    return uSize;
                }
            }
        }

        /// <summary>
        /// String-array record: a Count/Offset range and an optional array of 64-bit entries behind
        /// a flag.
        /// </summary>
        public class ID3D10EFFECTSTRINGVARIABLE_GETSTRINGARRAY : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint Count;
            public uint Offset;
            public Boolean bppStringsPtr;
            public UInt64[] ppStrings;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    // Left at 0 when the flag is false, giving a base of 29 bytes.
                    uint ppStringsSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 4;  // Return
                    uSize += 4;  // Count
                    uSize += 4;  // Offset
                    uSize += 1;  // bppStringsPtr Ptr
                    if (bppStringsPtr)
                    {
                        // Integer division halves Count, rounding down, before the next line
                        // multiplies by 8. Count 4 gives 2 slots and 16 bytes (total 45), Count 3
                        // gives 1 slot and 8 bytes (total 37), and Count 1 gives 0. Offset and the
                        // actual length of ppStrings play no part. For very large Count, Count * 4
                        // wraps in unchecked arithmetic.
                        ppStringsSize = Count * 4 / 8;
                        uSize += ppStringsSize * 8; // ppStrings
                    }

                    return uSize;
                }
            }
        }

        /// <summary>
        /// No-argument record with a ulong Return, so EncodeSize is always 24.
        /// </summary>
        public class ID3D10EFFECTSTRINGVARIABLE_GETTYPE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Return here is a uint, so the size is 8 + 8 + 4 = 20 rather than the 24 of the
        /// ulong-returning records.
        /// </summary>
        public class ID3D10EFFECTSTRINGVARIABLE_ISVALID : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 4;  // Return
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Raw-value write record. It is sized exactly like the raw-value read record above.
        /// </summary>
        public class ID3D10EFFECTSTRINGVARIABLE_SETRAWVALUE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint Count;
            public uint Offset;
            public Boolean bpDataPtr;
            public Byte[] pData;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    // Stays 0 unless bpDataPtr is set, so a record without data is 29 bytes.
                    uint pDataSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 4;  // Return
                    uSize += 4;  // Count
                    uSize += 4;  // Offset
                    uSize += 1;  // bpDataPtr Ptr
                    if (bpDataPtr)
                    {
                        // Counts Offset + Count bytes of data, e.g. Offset 0 and Count 12 give 12
                        // and a total of 41. pData.Length is not checked against this figure.
                        pDataSize = (Offset + Count) / 1;
                        uSize += pDataSize; // pData
                    }

                    return uSize;
                }
            }
        }
        #endregion
        #endregion
        #region ID3D10EFFECTTECHNIQUE
        #region Structs
        #endregion

        #region Logs
        /// <summary>
        /// Technique record with a uint Return and an optional state block mask behind a one-byte
        /// flag.
        /// </summary>
        public class ID3D10EFFECTTECHNIQUE_COMPUTESTATEBLOCKMASK : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            /// <summary>
            /// Only this flag, not the mask's contents, decides whether the mask's width is added.
            /// </summary>
            public Boolean bpStateBlockMaskPtr;
            public D3D10_STATE_BLOCK_MASK pStateBlockMask;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 4;  // Return
                    uSize += 1;  // bpStateBlockMaskPtr Ptr
                    // The total is 21 when the flag is false, else 21 plus the static EncodeSize
                    // of D3D10_STATE_BLOCK_MASK.
                    if (bpStateBlockMaskPtr)
                    {
                        uSize += D3D10_STATE_BLOCK_MASK.EncodeSize; // pStateBlockMask
                    }

                    return uSize;
                }
            }
        }

        /// <summary>
        /// Technique annotation-by-index record: a 24-byte base plus a 4-byte Index, always 28.
        /// </summary>
        public class ID3D10EFFECTTECHNIQUE_GETANNOTATIONBYINDEX : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;
            public uint Index;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    uSize += 4;  // Index
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Technique annotation-by-name record, sized 24 + 5 + the ASCII length of Name.
        /// </summary>
        public class ID3D10EFFECTTECHNIQUE_GETANNOTATIONBYNAME : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;
            public string Name;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    // For example, Name = "Desc" gives 9, so EncodeSize is 33. A null Name throws
                    // from GetByteCount.
                    uSize += (uint)(5 + System.Text.Encoding.ASCII.GetByteCount(Name));  // Name
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Technique description record: 21 bytes, plus the D3D10_TECHNIQUE_DESC size when
        /// bpDescPtr is true.
        /// </summary>
        public class ID3D10EFFECTTECHNIQUE_GETDESC : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public Boolean bpDescPtr;
            public D3D10_TECHNIQUE_DESC pDesc;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 4;  // Return
                    uSize += 1;  // bpDescPtr Ptr
                    if (bpDescPtr)
                    {
                        // Uses the struct type's static size, so any value in pDesc adds the same
                        // number of bytes.
                        uSize += D3D10_TECHNIQUE_DESC.EncodeSize; // pDesc
                    }

                    return uSize;
                }
            }
        }

        /// <summary>
        /// Pass-by-index record, constant 28 bytes: two ids, a ulong Return and a uint Index.
        /// </summary>
        public class ID3D10EFFECTTECHNIQUE_GETPASSBYINDEX : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;
            public uint Index;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    uSize += 4;  // Index
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Pass-by-name record. A name such as "P0" gives 24 + 5 + 2 = 31 bytes.
        /// </summary>
        public class ID3D10EFFECTTECHNIQUE_GETPASSBYNAME : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;
            public string Name;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    // Throws ArgumentNullException if Name is null.
                    uSize += (uint)(5 + System.Text.Encoding.ASCII.GetByteCount(Name));  // Name
                    return uSize;
                }
            }
        }

        /// <summary>
        /// uint Return, so the size is a constant 20.
        /// </summary>
        public class ID3D10EFFECTTECHNIQUE_ISVALID : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 4;  // Return
                    return uSize;
                }
            }
        }
        #endregion
        #endregion
        #region ID3D10EFFECTTYPE
        #region Structs
        #endregion

        #region Logs
        /// <summary>
        /// Effect type description record: 21 bytes, growing by the D3D10_EFFECT_TYPE_DESC size
        /// when bpDescPtr is true.
        /// </summary>
        public class ID3D10EFFECTTYPE_GETDESC : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public Boolean bpDescPtr;
            public D3D10_EFFECT_TYPE_DESC pDesc;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 4;  // Return
                    uSize += 1;  // bpDescPtr Ptr
                    if (bpDescPtr)
                    {
                        // Added only under the flag. pDesc's contents never affect the sum.
                        uSize += D3D10_EFFECT_TYPE_DESC.EncodeSize; // pDesc
                    }

                    return uSize;
                }
            }
        }

        /// <summary>
        /// Member name lookup by index, a constant 28 bytes.
        /// </summary>
        public class ID3D10EFFECTTYPE_GETMEMBERNAME : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;
            public uint Index;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    uSize += 4;  // Index
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Member semantic lookup by index, with the same fixed 28-byte layout.
        /// </summary>
        public class ID3D10EFFECTTYPE_GETMEMBERSEMANTIC : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;
            public uint Index;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    uSize += 4;  // Index
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Member type lookup by index, also a constant 28 bytes.
        /// </summary>
        public class ID3D10EFFECTTYPE_GETMEMBERTYPEBYINDEX : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;
            public uint Index;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    uSize += 4;  // Index
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Member type lookup by name. The size is 29 + the ASCII length of Name, e.g. "uv" gives
        /// 31.
        /// </summary>
        public class ID3D10EFFECTTYPE_GETMEMBERTYPEBYNAME : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;
            public string Name;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    // A null Name throws here, and an empty Name adds just the 5 fixed bytes.
                    uSize += (uint)(5 + System.Text.Encoding.ASCII.GetByteCount(Name));  // Name
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Member type lookup by semantic, sized 29 + the ASCII length of Semantic.
        /// </summary>
        public class ID3D10EFFECTTYPE_GETMEMBERTYPEBYSEMANTIC : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;
            public string Semantic;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    // Semantic = "COLOR0" gives 5 + 6 = 11, so EncodeSize is 35.
                    uSize += (uint)(5 + System.Text.Encoding.ASCII.GetByteCount(Semantic));  // Semantic
                    return uSize;
                }
            }
        }

        /// <summary>
        /// uint Return, so EncodeSize is always 20.
        /// </summary>
        public class ID3D10EFFECTTYPE_ISVALID : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 4;  // Return
                    return uSize;
                }
            }
        }
        #endregion
        #endregion
        #region ID3D10EFFECTVARIABLE
        #region Structs
        #endregion

        #region Logs
        /// <summary>
        /// Generic effect variable record with no arguments and a ulong Return, so a constant 24
        /// bytes.
        /// </summary>
        public class ID3D10EFFECTVARIABLE_ASBLEND : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Fixed 24 bytes, from two ids and a 64-bit return.
        /// </summary>
        public class ID3D10EFFECTVARIABLE_ASCONSTANTBUFFER : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Constant 24-byte record with no variable-length field.
        /// </summary>
        public class ID3D10EFFECTVARIABLE_ASDEPTHSTENCIL : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Same fixed 24-byte layout as the other no-argument variable records.
        /// </summary>
        public class ID3D10EFFECTVARIABLE_ASDEPTHSTENCILVIEW : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Two ids and a ulong Return, so EncodeSize is always 24.
        /// </summary>
        public class ID3D10EFFECTVARIABLE_ASMATRIX : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Constant 24 bytes. None of the field values change the size.
        /// </summary>
        public class ID3D10EFFECTVARIABLE_ASRASTERIZER : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Fixed 24-byte record.
        /// </summary>
        public class ID3D10EFFECTVARIABLE_ASRENDERTARGETVIEW : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    return uSize;
                }
            }
        }

        /// <summary>
        /// No arguments, so EncodeSize is always 8 + 8 + 8 = 24.
        /// </summary>
        public class ID3D10EFFECTVARIABLE_ASSAMPLER : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Constant 24-byte record.
        /// </summary>
        public class ID3D10EFFECTVARIABLE_ASSCALAR : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Fixed 24 bytes, from two ids and a 64-bit return.
        /// </summary>
        public class ID3D10EFFECTVARIABLE_ASSHADER : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Constant 24 bytes, sized like the matching string-variable record.
        /// </summary>
        public class ID3D10EFFECTVARIABLE_ASSHADERRESOURCE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Fixed 24-byte record with a ulong Return.
        /// </summary>
        public class ID3D10EFFECTVARIABLE_ASSTRING : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Constant 24 bytes. Nothing here is conditional.
        /// </summary>
        public class ID3D10EFFECTVARIABLE_ASVECTOR : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Annotation-by-index record: 24 bytes plus a 4-byte Index, always 28.
        /// </summary>
        public class ID3D10EFFECTVARIABLE_GETANNOTATIONBYINDEX : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;
            public uint Index;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    uSize += 4;  // Index
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Annotation-by-name record sized 29 + the ASCII length of Name. A null Name throws
        /// ArgumentNullException.
        /// </summary>
        public class ID3D10EFFECTVARIABLE_GETANNOTATIONBYNAME : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;
            public string Name;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    // Name = "Scale" gives 5 + 5 = 10, so EncodeSize is 34.
                    uSize += (uint)(5 + System.Text.Encoding.ASCII.GetByteCount(Name));  // Name
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Description record: 21 bytes, plus the D3D10_EFFECT_VARIABLE_DESC size when bpDescPtr is
        /// true.
        /// </summary>
        public class ID3D10EFFECTVARIABLE_GETDESC : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public Boolean bpDescPtr;
            public D3D10_EFFECT_VARIABLE_DESC pDesc;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 4;  // Return
                    uSize += 1;  // bpDescPtr Ptr
                    // The flag alone decides the size. The pDesc value is never read.
                    if (bpDescPtr)
                    {
                        uSize += D3D10_EFFECT_VARIABLE_DESC.EncodeSize; // pDesc
                    }

                    return uSize;
                }
            }
        }

        /// <summary>
        /// Element-by-index record, a constant 28 bytes.
        /// </summary>
        public class ID3D10EFFECTVARIABLE_GETELEMENT : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;
            public uint Index;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    uSize += 4;  // Index
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Member-by-index record, a constant 28 bytes.
        /// </summary>
        public class ID3D10EFFECTVARIABLE_GETMEMBERBYINDEX : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;
            public uint Index;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    uSize += 4;  // Index
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Member-by-name record, sized 29 + the ASCII length of Name.
        /// </summary>
        public class ID3D10EFFECTVARIABLE_GETMEMBERBYNAME : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;
            public string Name;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    // A null Name makes GetByteCount throw, and an empty Name still contributes 5
                    // bytes.
                    uSize += (uint)(5 + System.Text.Encoding.ASCII.GetByteCount(Name));  // Name
                    return uSize;
                }
            }
        }

        /// <summary>
        /// Member-by-semantic record, sized 29 + the ASCII length of Semantic.
        /// </summary>
        public class ID3D10EFFECTVARIABLE_GETMEMBERBYSEMANTIC : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;
            public string Semantic;

            public uint EncodeSize
            {
                get
                {
                    uint uSize = 0;
                    uSize += 8;  // ParentId
                    uSize += 8;  // ObjectId
                    uSize += 8;  // Return
                    // Semantic = "NORMAL" gives 11, so EncodeSize is 35. A null Semantic throws
                    // here.
                    uSize += (uint)(5 + System.Text.Encoding.ASCII.GetByteCount(Semantic));  // Semantic
                    return uSize;
                }
            }
        }

        public partial class ID3D10EFFECTVARIABLE_GETPARENTCONSTANTBUFFER : ApiLog
        {
            /// <summary>
            /// Fields of a call that takes no arguments: the parent and object ids and a 64-bit
            /// return value, the same set as the other no-argument records.
            /// </summary>
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;
        }
        #endregion
        #endregion
    }
}
