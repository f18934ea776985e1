/*
 * Computes how many bytes each logged call on D3D10 effect constant-buffer, depth-stencil and
 * depth-stencil-view variables takes in the encoded payload. Each nested class derives from ApiLog
 * and holds the fields of one call. Its read-only EncodeSize getter starts from zero and adds a
 * fixed width for each field in declaration order. Boolean pointer flags add one byte, and the
 * data they guard is counted only when the flag is true, so the result depends on the field values
 * at the moment of the read. Strings add five bytes plus their ASCII byte count, and nested
 * descriptors add their own type's EncodeSize; no getter changes any state, so reads can happen in
 * any order once the fields are set.
 */
using System;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        public partial class ID3D10EFFECTCONSTANTBUFFER_SETRAWVALUE : ApiLog
        {
            /// <summary>
            /// Size of one SETRAWVALUE record: 29 fixed bytes (8 + 8 + 4 + 4 + 4 + 1), plus Offset
            /// + Count bytes of raw data when bpDataPtr is set. For example, Offset 16 and Count 32
            /// with the flag set give 29 + 48 = 77. With the flag clear the result is 29 whatever
            /// Offset and Count hold.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    // Running total; every field adds its width to it in the order the fields are
                    // encoded.
                    UInt32 size = 0;
                    // Holds the guarded data length; it stays 0 and is never added when bpDataPtr
                    // is false.
                    UInt32 temp = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 4;
                    //Count
                    size += 4;
                    //Offset
                    size += 4;
                    //bpDataPtr
                    size += 1;
                    //pData no conversion
                    if (bpDataPtr)
                    {
                        // The counted length covers Offset plus Count, not Count alone, and
                        // dividing by one leaves the sum unchanged. Both are UInt32, so in C#'s
                        // default unchecked context a sum above UInt32.MaxValue wraps around to a
                        // small value.
                        temp = (Offset + Count)/ 1;
                        size += temp;
                    }
                    // The result is a fresh computation on each read, so changing Offset, Count or
                    // the flag after a read changes the next result.
                    return size;
                }
            }
        }
        /// <summary>
        /// Record for a call that passes a texture-buffer handle. It has no optional parts, so
        /// EncodeSize is the constant 28 bytes and reads no field.
        /// </summary>
        public class ID3D10EFFECTCONSTANTBUFFER_SETTEXTUREBUFFER : ApiLog
        {
            /// <summary>
            /// The widths in EncodeSize are constants of the encoded layout and do not come from
            /// the C# field types: this field is a UInt32 but is counted as eight bytes.
            /// </summary>
            public UInt32 ParentId;
            public UInt32 ObjectId;
            /// <summary>
            /// Return is a UInt32 here and is counted as four bytes, unlike the UInt64 Return of
            /// the As* records below, which counts eight.
            /// </summary>
            public UInt32 Return;
            /// <summary>
            /// The handle is stored as a plain number; EncodeSize counts eight bytes for it
            /// whatever its value.
            /// </summary>
            public UInt32 pTextureBuffer;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 4;
                    //pTextureBuffer no change
                    size += 8;
                    // Always 8 + 8 + 4 + 8 = 28.
                    return size;
                }
            }
        }
        /// <summary>
        /// Record for a call whose inputs are just the two ids and whose result is a 64-bit Return.
        /// The size is the constant 24 bytes.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVARIABLE_ASBLEND : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            /// <summary>
            /// A UInt64 Return is counted as eight bytes; records whose Return is a UInt32 count
            /// four instead.
            /// </summary>
            public UInt64 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    // Always 8 + 8 + 8 = 24; no field value is read.
                    return size;
                }
            }
        }
        /// <summary>
        /// Same 24-byte layout as the record above: ParentId, ObjectId and a 64-bit Return.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVARIABLE_ASCONSTANTBUFFER : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    // Constant 24, independent of the field values.
                    return size;
                }
            }

        }
        /// <summary>
        /// Identical layout to the other As* records here; only the class identity differs.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVARIABLE_ASDEPTHSTENCIL : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    // Returns 24 on every read.
                    return size;
                }
            }
        }
        /// <summary>
        /// Two ids and a 64-bit Return, giving a constant size.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVARIABLE_ASDEPTHSTENCILVIEW : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    // 8 + 8 + 8 = 24.
                    return size;
                }
            }
        }
        /// <summary>
        /// Fixed-size record with no strings, arrays or optional parts.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVARIABLE_ASMATRIX : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    // Always 24 bytes.
                    return size;
                }
            }
        }
        /// <summary>
        /// Same three fields and the same constant size as the other As* records.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVARIABLE_ASRASTERIZER : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    // Returns 24; nothing in the getter depends on instance state.
                    return size;
                }
            }
        }
        /// <summary>
        /// Record with two ids and a 64-bit Return.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVARIABLE_ASRENDERTARGETVIEW : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    // Constant 24 bytes.
                    return size;
                }
            }
        }
        /// <summary>
        /// Fixed 24-byte record like its As* siblings.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVARIABLE_ASSAMPLER : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    // 8 + 8 + 8 = 24 on every read.
                    return size;
                }
            }
        }
        /// <summary>
        /// Same layout: ParentId, ObjectId and a UInt64 Return.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVARIABLE_ASSCALAR : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    // Always 24.
                    return size;
                }
            }
        }
        /// <summary>
        /// Two ids plus a 64-bit Return; no variable part.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVARIABLE_ASSHADER : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    // Constant 24 bytes.
                    return size;
                }
            }
        }
        /// <summary>
        /// Fixed-size record matching the other As* classes.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVARIABLE_ASSHADERRESOURCE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    // Returns 24 regardless of field values.
                    return size;
                }
            }
        }
        /// <summary>
        /// Same three-field layout with a constant size.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVARIABLE_ASSTRING : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    // 24 bytes on every read.
                    return size;
                }
            }
        }
        /// <summary>
        /// Last of the As* records for this variable kind; the layout is the same as the others.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVARIABLE_ASVECTOR : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    // Always 24.
                    return size;
                }
            }
        }
        /// <summary>
        /// Adds a four-byte Index to the 24-byte id-and-return layout, for a constant 28 bytes.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVARIABLE_GETANNOTATIONBYINDEX : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 Index;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    //Index
                    size += 4;
                    // 8 + 8 + 8 + 4 = 28.
                    return size;
                }
            }
        }
        /// <summary>
        /// Size varies with Name: 24 fixed bytes plus 5 plus the ASCII byte count of the string.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVARIABLE_GETANNOTATIONBYNAME : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            /// <summary>
            /// Must be non-null when EncodeSize is read, because Encoding.ASCII.GetByteCount throws
            /// ArgumentNullException for a null string.
            /// </summary>
            public String Name;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    //Name
                    size += (UInt32)(5 + System.Text.Encoding.ASCII.GetByteCount(Name));
                    // For example, Name "Depth" gives 24 + 5 + 5 = 34, and an empty Name gives 29.
                    // For plain ASCII text the byte count equals the string length.
                    return size;
                }
            }
        }
        /// <summary>
        /// Fixed 25 bytes (8 + 8 + 4 + 4 + 1) plus the depth-stencil descriptor's encoded size when
        /// bpDepthStencilDescPtr is true.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVARIABLE_GETBACKINGSTORE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            /// <summary>
            /// Four-byte Return, unlike the eight-byte Return of the object-returning records.
            /// </summary>
            public UInt32 Return;
            public UInt32 Index;
            /// <summary>
            /// Decides whether the descriptor's bytes are counted at all; when it is false,
            /// pDepthStencilDesc is ignored.
            /// </summary>
            public Boolean bpDepthStencilDescPtr;
            public D3D10_DEPTH_STENCIL_DESC pDepthStencilDesc;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 4;
                    //Index
                    size += 4;
                    size += 1;//bpDepthStencilDescPtr
                    //pDepthStencilDesc
                    if (bpDepthStencilDescPtr)
                    {
                        // Uses the descriptor type's static EncodeSize, so the value held in
                        // pDepthStencilDesc is never read and every present descriptor counts the
                        // same.
                        size += D3D10_DEPTH_STENCIL_DESC.EncodeSize;
                    }
                    // With the flag clear the result is exactly 25.
                    return size;
                }
            }
        }
        /// <summary>
        /// Constant 32 bytes: two ids, a four-byte Return, a four-byte Index and an eight-byte
        /// output handle.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVARIABLE_GETDEPTHSTENCILSTATE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 Index;
            /// <summary>
            /// Stored as a UInt32 but counted as eight bytes, following the getter's layout
            /// constants.
            /// </summary>
            public UInt32 ppDepthStencilState;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 4;
                    //Index
                    size += 4;
                    //ppDepthStencilState
                    size += 8;
                    // 8 + 8 + 4 + 4 + 8 = 32.
                    return size;
                }
            }
        }
        /// <summary>
        /// Fixed 21 bytes (8 + 8 + 4 + 1) plus the effect variable descriptor's size when bpDescPtr
        /// is set.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVARIABLE_GETDESC : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            /// <summary>
            /// Only this flag controls whether pDesc contributes; pDesc itself is not inspected.
            /// </summary>
            public Boolean bpDescPtr;
            public D3D10_EFFECT_VARIABLE_DESC pDesc;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 4;
                    //bpDescPtr
                    size += 1;
                    //pDesc
                    if (bpDescPtr)
                    {
                        // Adds the static per-type size of the descriptor, so every present
                        // descriptor counts the same.
                        size += D3D10_EFFECT_VARIABLE_DESC.EncodeSize;
                    }
                    // 21 when the flag is clear.
                    return size;
                }
            }
        }
        /// <summary>
        /// Two ids, a 64-bit Return and a four-byte Index: a constant 28 bytes.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVARIABLE_GETELEMENT : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 Index;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    //Index
                    size += 4;
                    // Always 28.
                    return size;
                }
            }
        }                
        /// <summary>
        /// Same 28-byte layout as the GetElement record.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVARIABLE_GETMEMBERBYINDEX : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 Index;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    //Index
                    size += 4;
                    // 8 + 8 + 8 + 4 = 28.
                    return size;
                }
            }
        }
        /// <summary>
        /// 24 fixed bytes plus 5 plus the ASCII byte count of Name; a null Name makes the getter
        /// throw.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVARIABLE_GETMEMBERBYNAME : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public String Name;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    //Name
                    size += (UInt32)(5 + System.Text.Encoding.ASCII.GetByteCount(Name));
                    // For example, Name "Stencil" gives 24 + 5 + 7 = 36.
                    return size;
                }
            }
        }
        /// <summary>
        /// Like the by-name lookup, but the string counted is Semantic.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVARIABLE_GETMEMBERBYSEMANTIC : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            /// <summary>
            /// Must be set before EncodeSize is read; a null value throws inside GetByteCount.
            /// </summary>
            public String Semantic;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    //Semantic
                    size += (UInt32)(5 + System.Text.Encoding.ASCII.GetByteCount(Semantic));
                    // For example, Semantic "SV" gives 24 + 5 + 2 = 31.
                    return size;
                }
            }
        }
        /// <summary>
        /// Two ids and a 64-bit Return, 24 bytes.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVARIABLE_GETPARENTCONSTANTBUFFER : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    // Constant 24.
                    return size;
                }
            }
        }
        /// <summary>
        /// Same size rule as SETRAWVALUE: 29 fixed bytes plus Offset + Count when bpDataPtr is
        /// true.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVARIABLE_GETRAWVALUE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 Count;
            public UInt32 Offset;
            public Boolean bpDataPtr;
            /// <summary>
            /// The length of pData is never consulted; the counted data size comes only from Offset
            /// and Count.
            /// </summary>
            public byte[] pData;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    UInt32 temp = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 4;
                    //Count
                    size += 4;
                    //Offset
                    size += 4;
                    //bpDataPtr
                    size += 1;
                    //pData no conversion
                    if (bpDataPtr)
                    {
                        // For example, Offset 0 and Count 64 add 64, so the total is 93. The
                        // UInt32 sum wraps if it exceeds the type's range.
                        temp = (Offset + Count)/ 1;
                        size += temp;
                    }
                    // 29 when bpDataPtr is false.
                    return size;
                }
            }
        }
        /// <summary>
        /// Fixed 24-byte record.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVARIABLE_GETTYPE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    // Always 8 + 8 + 8 = 24.
                    return size;
                }
            }

        }
        /// <summary>
        /// Two ids and a four-byte Return, for a constant 20 bytes.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVARIABLE_ISVALID : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 4;
                    // 8 + 8 + 4 = 20.
                    return size;
                }
            }

        }
        /// <summary>
        /// Raw-value record with the same layout and size rule as the GetRawValue record above.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVARIABLE_SETRAWVALUE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 Count;
            public UInt32 Offset;
            public Boolean bpDataPtr;
            /// <summary>
            /// Not read by EncodeSize; only the flag, Offset and Count decide the data size.
            /// </summary>
            public byte[] pData;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    UInt32 temp = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 4;
                    //Count
                    size += 4;
                    //Offset
                    size += 4;
                    //bpDataPtr
                    size += 1;
                    //pData no conversion
                    if (bpDataPtr)
                    {
                        // For example, Offset 4 and Count 12 add 16, giving 45 in total.
                        temp = (Offset + Count)/ 1;
                        size += temp;
                    }
                    // Returns 29 plus the data length, or just 29 when the flag is clear.
                    return size;
                }
            }

        }
        /// <summary>
        /// The depth-stencil-view records start here; the As* ones share the 24-byte id-and-return
        /// layout.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASBLEND : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    // Constant 24.
                    return size;
                }
            }

        }
        /// <summary>
        /// Same fixed layout: two ids and a 64-bit Return.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASCONSTANTBUFFER : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    // Always 24 bytes.
                    return size;
                }
            }

        }
        /// <summary>
        /// Fixed 24-byte record with no optional data.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASDEPTHSTENCIL : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    // 8 + 8 + 8 = 24.
                    return size;
                }
            }
        }
        /// <summary>
        /// Two ids plus a UInt64 Return.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASDEPTHSTENCILVIEW : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    // Returns 24 regardless of state.
                    return size;
                }
            }
        }
        /// <summary>
        /// Same three fields and the same constant size.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASMATRIX : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    // Always 24.
                    return size;
                }
            }
        }
        /// <summary>
        /// Fixed-size record like the other As* classes.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASRASTERIZER : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    // 24 bytes.
                    return size;
                }
            }
        }
        /// <summary>
        /// Two ids and a 64-bit Return.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASRENDERTARGETVIEW : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    // Constant 24.
                    return size;
                }
            }
        }
        /// <summary>
        /// Same 24-byte layout.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASSAMPLER : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    // 8 + 8 + 8 = 24.
                    return size;
                }
            }
        }
        /// <summary>
        /// Fixed record with three fields.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASSCALAR : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    // Always 24.
                    return size;
                }
            }
        }
        /// <summary>
        /// Two ids and a 64-bit Return; no variable part.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASSHADER : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    // Returns 24.
                    return size;
                }
            }
        }
        /// <summary>
        /// Same layout as the other As* records.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASSHADERRESOURCE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    // Constant 24 bytes.
                    return size;
                }
            }
        }
        /// <summary>
        /// Fixed 24-byte record.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASSTRING : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    // 24 on every read.
                    return size;
                }
            }
        }
        /// <summary>
        /// Last As* record for views; same layout.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASVECTOR : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    // Always 24.
                    return size;
                }
            }

        }
        /// <summary>
        /// Adds a four-byte Index to the 24-byte base, for a constant 28.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETANNOTATIONBYINDEX : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 Index;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    //Index
                    size += 4;
                    // 8 + 8 + 8 + 4 = 28.
                    return size;
                }
            }
        }
        /// <summary>
        /// 24 fixed bytes plus 5 plus the ASCII byte count of Name.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETANNOTATIONBYNAME : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            /// <summary>
            /// Must not be null when EncodeSize is read, or GetByteCount throws.
            /// </summary>
            public String Name;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    //Name
                    size += (UInt32)(5 + System.Text.Encoding.ASCII.GetByteCount(Name));
                    // For example, Name "View" gives 24 + 5 + 4 = 33.
                    return size;
                }
            }
        }
        /// <summary>
        /// Constant 28 bytes: two ids, a four-byte Return and an eight-byte resource handle.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETDEPTHSTENCIL : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            /// <summary>
            /// Held as a UInt32 but counted as eight bytes by the getter.
            /// </summary>
            public UInt32 ppResource;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 4;
                    //ppResource
                    size += 8;
                    // 8 + 8 + 4 + 8 = 28.
                    return size;
                }

            }
        }
        /// <summary>
        /// Fixed 29 bytes (8 + 8 + 4 + 4 + 4 + 1) plus, when bppResourcesPtr is true, a resource
        /// part derived from Count alone.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETDEPTHSTENCILARRAY : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            /// <summary>
            /// The only input to the variable part; Offset is counted as four bytes but does not
            /// affect the resource part.
            /// </summary>
            public UInt32 Count;
            public UInt32 Offset;
            public Boolean bppResourcesPtr;
            /// <summary>
            /// The array's length is not read; the size comes from Count.
            /// </summary>
            public UInt64[] ppResources;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    UInt32 temp = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 4;
                    //Count
                    size += 4;
                    //Offset
                    size += 4;
                    //bppResourcesPtr
                    size += 1;

                    if (bppResourcesPtr)
                    {
                        // 4 * Count is divided by 8 with integer truncation and multiplied back by
                        // 8 below. For example, Count 3 gives 12 / 8 = 1, so 8 bytes and a total
                        // of 37; Count 4 gives 16 and a total of 45; Count 0 adds nothing.
                        temp = (4 * Count) / 8;
                        // The result of this step is always a multiple of eight. 4 * Count wraps
                        // in unchecked UInt32 arithmetic once Count reaches 2^30.
                        size += (temp * 8);
                    }
                    // 29 when the flag is clear.
                    return size;
                }

            }
        }
        /// <summary>
        /// 21 fixed bytes plus the effect variable descriptor's static size when bpDescPtr is true.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETDESC : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public Boolean bpDescPtr;
            public D3D10_EFFECT_VARIABLE_DESC pDesc;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 4;
                    //bpDescPtr
                    size += 1;
                    //pDesc
                    if (bpDescPtr)
                    {
                        // The static per-type size, so the contents of pDesc do not matter.
                        size += D3D10_EFFECT_VARIABLE_DESC.EncodeSize;
                    }
                    // Returns 21 when bpDescPtr is false.
                    return size;
                }
            }
        }
        /// <summary>
        /// Two ids, a 64-bit Return and an Index, 28 bytes.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETELEMENT : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 Index;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    //Index
                    size += 4;
                    // Constant 28.
                    return size;
                }
            }
        }
        /// <summary>
        /// Same 28-byte layout as GetElement.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETMEMBERBYINDEX : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 Index;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    //Index
                    size += 4;
                    // 8 + 8 + 8 + 4 = 28.
                    return size;
                }
            }
        }
        /// <summary>
        /// 24 fixed bytes plus 5 plus the ASCII byte count of Name; a null Name throws.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETMEMBERBYNAME : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public String Name;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    //Name
                    size += (UInt32)(5 + System.Text.Encoding.ASCII.GetByteCount(Name));
                    // For example, an empty Name gives 29.
                    return size;
                }
            }
        }
        /// <summary>
        /// 24 fixed bytes plus 5 plus the ASCII byte count of Semantic.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETMEMBERBYSEMANTIC : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public String Semantic;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    //Semantic
                    size += (UInt32)(5 + System.Text.Encoding.ASCII.GetByteCount(Semantic));
                    // For example, Semantic "POS" gives 24 + 5 + 3 = 32.
                    return size;
                }
            }
        }
        /// <summary>
        /// Two ids and a 64-bit Return, 24 bytes.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETPARENTCONSTANTBUFFER : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    // Always 24.
                    return size;
                }
            }

        }
        /// <summary>
        /// Same rule as the other raw-value records: 29 fixed bytes plus Offset + Count when
        /// bpDataPtr is set.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETRAWVALUE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 Count;
            public UInt32 Offset;
            public Boolean bpDataPtr;
            public byte[] pData;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    UInt32 temp = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 4;
                    //Count
                    size += 4;
                    //Offset
                    size += 4;
                    //bpDataPtr
                    size += 1;
                    //pData no conversion
                    if (bpDataPtr)
                    {
                        // For example, Offset 8 and Count 8 add 16, giving 45; the UInt32 sum
                        // wraps on overflow.
                        temp = (Offset + Count)/ 1;
                        size += temp;
                    }
                    // 29 when the flag is clear.
                    return size;
                }
            }
        }
        /// <summary>
        /// Fixed 24-byte record.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETTYPE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 8;
                    // 8 + 8 + 8 = 24.
                    return size;
                }
            }


        }
        /// <summary>
        /// Two ids and a four-byte Return, 20 bytes.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ISVALID : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 4;
                    // Constant 20.
                    return size;
                }
            }

        }
        /// <summary>
        /// Constant 28 bytes: two ids, a four-byte Return and an eight-byte resource handle.
        /// </summary>
        public class ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_SETDEPTHSTENCIL : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            /// <summary>
            /// Stored as a UInt32 but counted as eight bytes.
            /// </summary>
            public UInt32 pResource;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    //ParentId
                    size += 8;
                    //ObjectId
                    size += 8;
                    //Return
                    size += 4;
                    //pResource
                    size += 8;
                    // 8 + 8 + 4 + 8 = 28.
                    return size;
                }
            }
        }
        public partial class ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_SETDEPTHSTENCILARRAY : ApiLog
        {
            /// <summary>
            /// Same field set as the GETDEPTHSTENCILARRAY record above, with ids, a four-byte
            /// Return, Count, Offset and a flag-guarded resource array.
            /// </summary>
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 Count;
            public UInt32 Offset;
            /// <summary>
            /// In the matching GET record, the flag with this name decides whether any resource
            /// bytes are counted.
            /// </summary>
            public Boolean bppResourcesPtr;
            /// <summary>
            /// The elements are 64-bit values; in the matching GET record the size of this part
            /// comes from Count, not from the array length.
            /// </summary>
            public UInt64[] ppResources;
        }

    }
}
