/*
 * Declares, nested in DX10PayloadLoader, size records for logged calls named after effect-pass
 * methods. Each EncodeSize adds 8 + 8 for the ids, 4 or 8 for Return and any fixed arguments. A
 * descriptor or mask struct is counted after a 1-byte presence flag, and only when that flag is
 * true. Strings add 5 plus their ASCII byte count.
 */
using System;
using System.Linq;
using System.Text;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {

        /// <summary>
        /// Fixed 24 bytes: ids, a 4-byte Return and 4-byte Flags.
        /// </summary>
        public class ID3D10EFFECTPASS_APPLY : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return; // USE  005
            public uint Flags; // USE 005

            public uint EncodeSize
            {
                get
                {
                    uint e = 0;
                    e += 8; // ParentId
                    e += 8; // ObjectId
                    e += 4; // Return
                    e += 4; // Flags
                    return e;
                }
            } // EncodeSize
        } // ID3D10EFFECTPASS_APPLY

        /// <summary>
        /// 21 bytes, plus the mask struct's size when bpStateBlockMaskPtr is true.
        /// </summary>
        public class ID3D10EFFECTPASS_COMPUTESTATEBLOCKMASK : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return; // USE  005
            public Boolean bpStateBlockMaskPtr;
            public D3D10_STATE_BLOCK_MASK pStateBlockMask;
            public uint EncodeSize
            {
                get
                {
                    uint e = 0;
                    e += 8; // ParentId
                    e += 8; // ObjectId
                    e += 4; // Return
                    e += 1; // bpStateBlockMask Ptr
                    if (bpStateBlockMaskPtr)
                    {
                        // Read through the type, so pStateBlockMask is not consulted and may be
                        // unset.
                        e += D3D10_STATE_BLOCK_MASK.EncodeSize;
                    }
                    return e;
                }
            } // EncodeSize
        } // ID3D10EFFECTPASS_COMPUTESTATEBLOCKMASK

        /// <summary>
        /// Fixed 28 bytes: ids, a 64-bit return and a 4-byte Index.
        /// </summary>
        public class ID3D10EFFECTPASS_GETANNOTATIONBYINDEX : ApiLog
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

        public class ID3D10EFFECTPASS_GETANNOTATIONBYNAME : ApiLog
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
                    // Name must be non-null or GetByteCount throws ArgumentNullException; for
                    // example, "P0" gives 24 + 5 + 2 = 31 bytes.
                    e += (uint)(5 + Encoding.ASCII.GetByteCount(Name)); // Note, +1 for length, +4 for NULL-termination
                    return e;
                }
            }
        }

        /// <summary>
        /// 21 bytes, plus a pass descriptor's size when bpDescPtr is true.
        /// </summary>
        public class ID3D10EFFECTPASS_GETDESC : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return; // USE  005

            // Input from user
            public Boolean bpDescPtr;
            public D3D10_PASS_DESC pDesc;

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
                        // D3D10_PASS_DESC exposes EncodeSize on an instance, so a fresh one is
                        // built to read it. This keeps the size independent of whether pDesc was
                        // filled.
                        D3D10_PASS_DESC tmp1 = new D3D10_PASS_DESC();
                        e += tmp1.EncodeSize;
                    }
                    return e;
                }
            }
        } // ID3D10EFFECTPASS_GETDESC

        /// <summary>
        /// 21 bytes, plus the shader descriptor's size, read through the type, when bpDescPtr is
        /// true.
        /// </summary>
        public class ID3D10EFFECTPASS_GETGEOMETRYSHADERDESC : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return; // USE  005
            public Boolean bpDescPtr;
            public D3D10_PASS_SHADER_DESC pDesc;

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
                        e += D3D10_PASS_SHADER_DESC.EncodeSize;
                    }
                    return e;
                }
            } // EncodeSize
        } // ID3D10EFFECTPASS_GETGEOMETRYSHADERDESC

        /// <summary>
        /// Same sizing as the geometry-shader descriptor record.
        /// </summary>
        public class ID3D10EFFECTPASS_GETPIXELSHADERDESC : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return; // USE  005
            public Boolean bpDescPtr;
            public D3D10_PASS_SHADER_DESC pDesc;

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
                        e += D3D10_PASS_SHADER_DESC.EncodeSize;
                    }
                    return e;
                }
            } // EncodeSize
        } // ID3D10EFFECTPASS_GETPIXELSHADERDESC

        /// <summary>
        /// Same sizing as the geometry- and pixel-shader descriptor records.
        /// </summary>
        public class ID3D10EFFECTPASS_GETVERTEXSHADERDESC : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return; // USE  005
            public Boolean bpDescPtr;
            public D3D10_PASS_SHADER_DESC pDesc;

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
                        e += D3D10_PASS_SHADER_DESC.EncodeSize;
                    }
                    return e;
                }
            } // EncodeSize
        } // ID3D10EFFECTPASS_GETVERTEXSHADERDESC

        /// <summary>
        /// Only the ids and a 4-byte return: 20 bytes.
        /// </summary>
        public class ID3D10EFFECTPASS_ISVALID : ApiLog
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
        } // ID3D10EFFECTPASS_ISVALID

    } // class DX10PayloadLoader

} // namespace
