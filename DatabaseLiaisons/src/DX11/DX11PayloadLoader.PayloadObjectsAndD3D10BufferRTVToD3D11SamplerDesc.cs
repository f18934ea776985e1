/*
 * Serializes captured Direct3D payload objects: it routes Data and StateBlock objects to a
 * per-type encoder chosen by a subtype tag, and it declares managed mirrors of D3D10 and D3D11
 * descriptor structures. Each mirror exposes an EncodeSize that gives the byte count of its
 * encoded form, built by adding the width of each field in declaration order. Enum and bool fields
 * are counted as 4-byte values, handle and pointer-like fields as 8 bytes, and Byte fields as 1
 * byte, with explicit padding only where a size getter adds it. Composite sizes are built from
 * other EncodeSize values: nested descriptors add their own size, fixed arrays multiply a count by
 * the element size, and view descriptors add only the union member that their ViewDimension
 * selects.
 */
using System;

using Microsoft.Win32;

namespace Database.Liaisons.DX11
{
    public partial class DX11PayloadLoader
    {
        #region METHODS
        #region Encode

        /// <summary>
        /// Picks the encoder from in_SubType alone and casts in_pObject to the matching concrete
        /// type, so the tag and the runtime type must agree. If they do not, the cast throws
        /// InvalidCastException before any encoder runs. For example, DATA_TYPE.DATA_VIEWPORT11
        /// with a ScissorRectData11 object throws rather than encoding. The returned array comes
        /// straight from the chosen encoder.
        /// </summary>
        public static Byte[] EncodeData(DATA_TYPE in_SubType, Data in_pObject)
        {
            switch (in_SubType)
            {
                // Each case pairs one DATA_TYPE value with one encoder and one cast; adding a new
                // data kind means adding both here, or the default branch below silently yields
                // null.
                case DATA_TYPE.DATA_CLASSINSTANCE11:
                    return EncodeClassInstance11((ClassInstance11)in_pObject);
                case DATA_TYPE.DATA_CAPTSYSINFO:
                    return EncodeGenCaptSysInfo((GenCaptSysInfo)in_pObject);
                case DATA_TYPE.DATA_GENDATA:
                    return EncodeGenData((GenData)in_pObject);
                case DATA_TYPE.DATA_GENDATA_DIFF:
                    return EncodeGenDataDiff((GenDataDiff)in_pObject);
                case DATA_TYPE.DATA_ID3D11EFFECT:
                    return EncodeID3D11EffectData((ID3D11EffectData)in_pObject);
                case DATA_TYPE.DATA_ID3D11INPUTLAYOUT:
                    return EncodeID3D11InputLayoutData((ID3D11InputLayoutData)in_pObject);
                case DATA_TYPE.DATA_ID3D11SHADER:
                    return EncodeID3D11ShaderData((ID3D11ShaderData)in_pObject);
                case DATA_TYPE.DATA_SCISSORRECT11:
                    return EncodeScissorRectData11((ScissorRectData11)in_pObject);
                case DATA_TYPE.DATA_SHADERDEF11:
                    return EncodeShaderDefinesData11((ShaderDefinesData11)in_pObject);
                case DATA_TYPE.DATA_STREAMOUTPUTDECL11:
                    return EncodeStreamOutputDeclData11((StreamOutputDeclData11)in_pObject);
                case DATA_TYPE.DATA_VIEWPORT11:
                    return EncodeViewPortData11((ViewPortData11)in_pObject);
                // A subtype with no case returns null rather than throwing, so callers must check
                // for null before using the result as encoded bytes.
                default:
                    return null;
            }
        }
        /// <summary>
        /// Same dispatch pattern as EncodeData but for state blocks; the switch has a single case,
        /// so only STATEBLOCK_DX11 objects cast to StateBlockD3D11 produce bytes.
        /// </summary>
        public static Byte[] EncodeStateBlock(STATEBLOCK_TYPE in_SubType, StateBlock in_pObject)
        {
            switch (in_SubType)
            {
                case STATEBLOCK_TYPE.STATEBLOCK_DX11:
                    return EncodeStateBlockD3D11((StateBlockD3D11)in_pObject);
                // Every other STATEBLOCK_TYPE value falls here and yields null instead of an
                // exception.
                default:
                    return null;
            }

        }
   
        #endregion

        #endregion

        #region TYPES

        #region ENUMS
        #endregion

        #region CLASSES
        /// <summary>
        /// Common base for the payload categories below; it carries no data, only an overridable
        /// encoded-size property.
        /// </summary>
        public class PayloadObject
        {
            /// <summary>
            /// The base reports 0 bytes, so any derived type that does not override EncodeSize also
            /// reports 0. Unlike the static EncodeSize on the descriptor classes below, this one is
            /// an instance member and can be called through a PayloadObject reference.
            /// </summary>
            public virtual UInt32 EncodeSize { get { return 0; } }
        }
        /// <summary>
        /// Adds nothing to PayloadObject; its EncodeSize is the base 0 unless a derived type
        /// overrides it.
        /// </summary>
        public class Resource : PayloadObject
        {
        }
        /// <summary>
        /// Adds nothing to PayloadObject; its EncodeSize is the base 0 unless a derived type
        /// overrides it.
        /// </summary>
        public class ApiLog : PayloadObject
        {
        }
        /// <summary>
        /// Static type of the object passed to EncodeData; the concrete subclass needed there is
        /// chosen by the DATA_TYPE tag, not by this class.
        /// </summary>
        public class Data : PayloadObject
        {
        }
        /// <summary>
        /// Static type of the object passed to EncodeStateBlock, which casts it to StateBlockD3D11
        /// for the single handled subtype.
        /// </summary>
        public class StateBlock : PayloadObject
        {
        }
        #endregion

        #region STRUCTURES
        /// <summary>
        /// Two 32-bit fields, so the encoded form is 4 + 4 = 8 bytes.
        /// </summary>
        public class D3D10_BUFFER_RTV
        {
            #region PARAMETERS
            public UInt32 FirstElement;
            public UInt32 NumElements;
            #endregion
            #region Statics
            /// <summary>
            /// Static because the size depends only on field types, not on field values, so it can
            /// be read without an instance. Every D3D10 descriptor in this group follows the same
            /// rule: 4 bytes per UInt32 field.
            /// </summary>
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    return l_Size;
                }
            }
            #endregion
        }
        /// <summary>
        /// Same layout as D3D10_BUFFER_RTV: two UInt32 fields, 8 bytes.
        /// </summary>
        public class D3D10_BUFFER_SRV
        {
            #region PARAMETERS
            public UInt32 FirstElement;
            public UInt32 NumElements;
            #endregion
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    return l_Size;
                }
            }
            #endregion
        }
        /// <summary>
        /// The three stencil operations and the comparison function are enums, each counted as 4
        /// bytes below, for 16 bytes in all.
        /// </summary>
        public class D3D10_DEPTH_STENCILOP_DESC
        {
            #region PARAMETERS
            public D3D10_STENCIL_OP StencilFailOp;
            public D3D10_STENCIL_OP StencilDepthFailOp;
            public D3D10_STENCIL_OP StencilPassOp;
            public D3D10_COMPARISON_FUNC StencilFunc;
            #endregion
            #region Statics
            /// <summary>
            /// Enum fields are sized as sizeof(UInt32), so the encoding assumes 32-bit enum values;
            /// changing an enum's underlying type would not change this total.
            /// </summary>
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    return l_Size;
                }
            }
            #endregion
        }
        /// <summary>
        /// Three UInt32 fields: 3 × 4 = 12 bytes.
        /// </summary>
        public class D3D10_TEX1D_ARRAY_DSV
        {
            #region PARAMETERS
            public UInt32 MipSlice;
            public UInt32 FirstArraySlice;
            public UInt32 ArraySize;
            #endregion
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    return l_Size;
                }
            }
            #endregion
        }
        /// <summary>
        /// Same shape as D3D10_TEX1D_ARRAY_DSV: 12 bytes.
        /// </summary>
        public class D3D10_TEX1D_ARRAY_RTV
        {
            #region PARAMETERS
            public UInt32 MipSlice;
            public UInt32 FirstArraySlice;
            public UInt32 ArraySize;
            #endregion
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    return l_Size;
                }
            }
            #endregion
        }
        /// <summary>
        /// Four UInt32 fields: 4 × 4 = 16 bytes.
        /// </summary>
        public class D3D10_TEX1D_ARRAY_SRV
        {
            #region PARAMETERS
            public UInt32 MostDetailedMip;
            public UInt32 MipLevels;
            public UInt32 FirstArraySlice;
            public UInt32 ArraySize;
            #endregion
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    return l_Size;
                }
            }
            #endregion
        }
        /// <summary>
        /// A single UInt32 mip slice, 4 bytes.
        /// </summary>
        public class D3D10_TEX1D_DSV
        {
            #region PARAMETERS
            public UInt32 MipSlice;
            #endregion
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += sizeof(UInt32);
                    return l_Size;
                }
            }
            #endregion
        }
        /// <summary>
        /// A single UInt32 mip slice, 4 bytes.
        /// </summary>
        public class D3D10_TEX1D_RTV
        {
            #region PARAMETERS
            public UInt32 MipSlice;
            #endregion
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += sizeof(UInt32);
                    return l_Size;
                }
            }
            #endregion
        }
        /// <summary>
        /// Two UInt32 fields: 8 bytes.
        /// </summary>
        public class D3D10_TEX1D_SRV
        {
            #region PARAMETERS
            public UInt32 MostDetailedMip;
            public UInt32 MipLevels;
            #endregion
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    return l_Size;
                }
            }
            #endregion
        }
        /// <summary>
        /// Two UInt32 fields: 8 bytes.
        /// </summary>
        public class D3D10_TEX2DMS_ARRAY_DSV
        {
            #region PARAMETERS
            public UInt32 FirstArraySlice;
            public UInt32 ArraySize;
            #endregion
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    return l_Size;
                }
            }
            #endregion

        }
        /// <summary>
        /// Two UInt32 fields: 8 bytes.
        /// </summary>
        public class D3D10_TEX2DMS_ARRAY_RTV
        {
            #region PARAMETERS
            public UInt32 FirstArraySlice;
            public UInt32 ArraySize;
            #endregion
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    return l_Size;
                }
            }
            #endregion
        }
        /// <summary>
        /// Two UInt32 fields: 8 bytes.
        /// </summary>
        public class D3D10_TEX2DMS_ARRAY_SRV
        {
            #region PARAMETERS
            public UInt32 FirstArraySlice;
            public UInt32 ArraySize;
            #endregion
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    return l_Size;
                }
            }
            #endregion
        }
        /// <summary>
        /// Holds only a placeholder field, so the encoded form is 4 bytes rather than 0.
        /// </summary>
        public class D3D10_TEX2DMS_DSV
        {
            #region PARAMETERS
            /// <summary>
            /// Holds no data of its own but gives the view a fixed 4-byte slot in the encoding.
            /// </summary>
            public UInt32 UnusedField_NothingToDefine;
            #endregion
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += sizeof(UInt32);
                    return l_Size;
                }
            }
            #endregion
        }
        /// <summary>
        /// Placeholder-only, like D3D10_TEX2DMS_DSV: 4 bytes.
        /// </summary>
        public class D3D10_TEX2DMS_RTV
        {
            #region PARAMETERS
            public UInt32 UnusedField_NothingToDefine;
            #endregion
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += sizeof(UInt32);
                    return l_Size;
                }
            }
            #endregion
        }
        /// <summary>
        /// Placeholder-only, like D3D10_TEX2DMS_DSV: 4 bytes.
        /// </summary>
        public class D3D10_TEX2DMS_SRV
        {
            #region PARAMETERS
            public UInt32 UnusedField_NothingToDefine;
            #endregion
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += sizeof(UInt32);
                    return l_Size;
                }
            }
            #endregion
        }
        /// <summary>
        /// Three UInt32 fields: 12 bytes.
        /// </summary>
        public class D3D10_TEX2D_ARRAY_DSV
        {
            #region PARAMETERS
            public UInt32 MipSlice;
            public UInt32 FirstArraySlice;
            public UInt32 ArraySize;
            #endregion
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    return l_Size;
                }
            }
            #endregion
        }
        /// <summary>
        /// Three UInt32 fields: 12 bytes.
        /// </summary>
        public class D3D10_TEX2D_ARRAY_RTV
        {
            #region PARAMETERS
            public UInt32 MipSlice;
            public UInt32 FirstArraySlice;
            public UInt32 ArraySize;
            #endregion
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    return l_Size;
                }
            }
            #endregion
            }
        /// <summary>
        /// Four UInt32 fields: 16 bytes.
        /// </summary>
        public class D3D10_TEX2D_ARRAY_SRV
        {
            #region PARAMETERS
            public UInt32 MostDetailedMip;
            public UInt32 MipLevels;
            public UInt32 FirstArraySlice;
            public UInt32 ArraySize;
            #endregion
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    return l_Size;
                }
            }
            #endregion
        }
        /// <summary>
        /// One UInt32 field: 4 bytes.
        /// </summary>
        public class D3D10_TEX2D_DSV
        {
            #region PARAMETERS
            public UInt32 MipSlice;
            #endregion
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += sizeof(UInt32);
                    return l_Size;
                }
            }
            #endregion
        }
        /// <summary>
        /// One UInt32 field: 4 bytes.
        /// </summary>
        public class D3D10_TEX2D_RTV
        {
            #region PARAMETERS
            public UInt32 MipSlice;
            #endregion
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += sizeof(UInt32);
                    return l_Size;
                }
            }
            #endregion
        }
        /// <summary>
        /// Two UInt32 fields: 8 bytes.
        /// </summary>
        public class D3D10_TEX2D_SRV
        {
            #region PARAMETERS
            public UInt32 MostDetailedMip;
            public UInt32 MipLevels;
            #endregion
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    return l_Size;
                }
            }
            #endregion
        }
        /// <summary>
        /// Three UInt32 fields, the mip slice plus a W-slice range: 12 bytes.
        /// </summary>
        public class D3D10_TEX3D_RTV
        {
            #region PARAMETERS
            public UInt32 MipSlice;
            public UInt32 FirstWSlice;
            public UInt32 WSize;
            #endregion
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    return l_Size;
                }
            }
            #endregion
        }
        /// <summary>
        /// Two UInt32 fields: 8 bytes.
        /// </summary>
        public class D3D10_TEX3D_SRV
        {
            #region PARAMETERS
            public UInt32 MostDetailedMip;
            public UInt32 MipLevels;
            #endregion
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    return l_Size;
                }
            }
            #endregion
        }

        /// <summary>
        /// Two UInt32 fields: 8 bytes.
        /// </summary>
        public class D3D10_TEXCUBE_SRV
        {
            #region PARAMETERS
            public UInt32 MostDetailedMip;
            public UInt32 MipLevels;
            #endregion
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    return l_Size;
                }
            }
            #endregion
        }

        /// <summary>
        /// The size is the OMAC block (16 bytes), plus GUID.EncodeSize, plus 8 for the 64-bit
        /// channel handle, plus 4 for the sequence number, added in that field order.
        /// </summary>
        public class D3D11_AUTHENTICATED_CONFIGURE_INPUT
        {
            #region PARAMETERS
            public D3D11_OMAC omac;
            public GUID ConfigureType;
            /// <summary>
            /// The channel handle is held as UInt64, so it takes 8 bytes whatever the pointer width
            /// of the process that reads or writes it.
            /// </summary>
            public UInt64 hChannel;
            public UInt32 SequenceNumber;
            #endregion
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    // Reuses D3D11_OMAC.EncodeSize (16) rather than a literal, so the total
                    // follows any change to that class.
                    l_Size += D3D11_OMAC.EncodeSize;
                    l_Size += GUID.EncodeSize;
                    l_Size += sizeof(UInt64);
                    l_Size += sizeof(UInt32);

                    return l_Size;
                }
            }
            #endregion
        }

        /// <summary>
        /// Like the configure input but without the OMAC block: GUID.EncodeSize + 8 + 4 bytes.
        /// </summary>
        public class D3D11_AUTHENTICATED_QUERY_INPUT
        {
            #region PARAMETERS
            public GUID QueryType;
            public UInt64 hChannel;
            public UInt32 SequenceNumber;
            #endregion
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += GUID.EncodeSize;
                    l_Size += sizeof(UInt64);
                    l_Size += sizeof(UInt32);

                    return l_Size;
                }
            }
            #endregion
        }

        /// <summary>
        /// Like the configure input plus a trailing 4-byte return code: 16 + GUID.EncodeSize + 8 +
        /// 4 + 4 bytes.
        /// </summary>
        public class D3D11_AUTHENTICATED_QUERY_OUTPUT
        {
            #region PARAMETERS
            public D3D11_OMAC omac;
            public GUID QueryType;
            public UInt64 hChannel;
            public UInt32 SequenceNumber;
            public UInt32 ReturnCode;
            #endregion
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += D3D11_OMAC.EncodeSize;
                    l_Size += GUID.EncodeSize;
                    l_Size += sizeof(UInt64);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);

                    return l_Size;
                }
            }
            #endregion
        }

        /// <summary>
        /// Two bools, each encoded as 4 bytes, followed by a fixed run of eight render-target blend
        /// descriptors.
        /// </summary>
        public class D3D11_BLEND_DESC
        {
            public bool AlphaToCoverageEnable;
            public bool IndependentBlendEnable;
            /// <summary>
            /// The size getter always counts eight elements, whatever this array's actual length.
            /// </summary>
            public D3D11_RENDER_TARGET_BLEND_DESC[] RenderTarget;
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
           
                    UInt32 l_Size = 0;
                    UInt32 l_Len = 0;
                    l_Size += sizeof(Int32);
                    l_Size += sizeof(Int32);
                    // The element count is fixed at 8 and is not read from RenderTarget, so the
                    // size is the same for every instance.
                    l_Len = 8;
                    // With each element at 32 bytes, the total is 4 + 4 + 8 × 32 = 264 bytes.
                    l_Size += l_Len * D3D11_RENDER_TARGET_BLEND_DESC.EncodeSize;
                    return l_Size;
                }
            }
            #endregion
        }
        /// <summary>
        /// Same shape as D3D11_BLEND_DESC but with the larger D3D11_RENDER_TARGET_BLEND_DESC1
        /// elements.
        /// </summary>
        public class D3D11_BLEND_DESC1
        {
            public bool AlphaToCoverageEnable;
            public bool IndependentBlendEnable;
            public D3D11_RENDER_TARGET_BLEND_DESC1[] RenderTarget;
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {

                    UInt32 l_Size = 0;
                    UInt32 l_Len = 0;
                    l_Size += sizeof(Int32);
                    l_Size += sizeof(Int32);
                    // Fixed at eight elements, as in D3D11_BLEND_DESC.
                    l_Len = 8;
                    // With each element at 40 bytes, the total is 4 + 4 + 8 × 40 = 328 bytes.
                    l_Size += l_Len * D3D11_RENDER_TARGET_BLEND_DESC1.EncodeSize;
                    return l_Size;
                }
            }
            #endregion
        }

        /// <summary>
        /// Six UInt32 coordinates giving the start and end on each of three axes: 6 × 4 = 24 bytes.
        /// </summary>
        public class D3D11_BOX
        {
            public UInt32 left;
            public UInt32 top;
            public UInt32 front;
            public UInt32 right;
            public UInt32 bottom;
            public UInt32 back;
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size;
                    l_Size = 0;
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    return l_Size;
                }
            }
            #endregion
        }
        public class D3D11_BUFFEREX_SRV
        {
            public UInt32 FirstElement;
            public UInt32 NumElements;
            public UInt32 Flags;
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size;
                    l_Size = 0;
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    return l_Size;
                }
            }
            #endregion
        }
        /// <summary>
        /// Six 32-bit fields with Usage counted as a 4-byte enum: 24 bytes.
        /// </summary>
        public class D3D11_BUFFER_DESC
        {
            public UInt32 ByteWidth;
            public D3D11_USAGE Usage;
            public UInt32 BindFlags;
            public UInt32 CPUAccessFlags;
            public UInt32 MiscFlags;
            public UInt32 StructureByteStride;
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    return l_Size;
                }
            }
            #endregion
        }
        public class D3D11_BUFFER_RTV
        {
            public UInt32 FirstElement;
            public UInt32 NumElements;
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    return l_Size;
                }
            }
            #endregion
        }
        public class D3D11_BUFFER_SRV
        {
            public UInt32 FirstElement;
            public UInt32 NumElements;
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    return l_Size;
                }
            }
            #endregion
        }
        /// <summary>
        /// Three UInt32 fields: 12 bytes.
        /// </summary>
        public class D3D11_BUFFER_UAV
        {
            public UInt32 FirstElement;
            public UInt32 NumElements;
            public UInt32 Flags;
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    return l_Size;
                }
            }
            #endregion
        }
        /// <summary>
        /// Eight UInt32 fields: 8 × 4 = 32 bytes.
        /// </summary>
        public class D3D11_CLASS_INSTANCE_DESC
        {
            public UInt32 InstanceId;
            public UInt32 InstanceIndex;
            public UInt32 TypeId;
            public UInt32 ConstantBuffer;
            public UInt32 BaseConstantBufferOffset;
            public UInt32 BaseTexture;
            public UInt32 BaseSampler;
            /// <summary>
            /// Created is held as UInt32, so it takes 4 bytes like the other fields instead of 1
            /// byte for a bool.
            /// </summary>
            public UInt32 Created;
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    return l_Size;
                }
            }
            #endregion
        }
        /// <summary>
        /// An enum counted as 4 bytes plus a UInt32: 8 bytes.
        /// </summary>
        public class D3D11_COUNTER_DESC
        {
            public D3D11_COUNTER Counter;
            public UInt32 MiscFlags;
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size;
                    l_Size = 0;
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    return l_Size;
                }
            }
            #endregion
        }
        public class D3D11_COUNTER_INFO
        {
            public D3D11_COUNTER LastDeviceDependentCounter;
            public UInt32 NumSimultaneousCounters;
            public Byte NumDetectableParallelUnits;
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size;
                    l_Size = 0;
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(byte);
                    return l_Size;
                }
            }
            #endregion
        }
        /// <summary>
        /// Four enum fields, each counted as sizeof(Int32), for 16 bytes; this is the nested type
        /// used twice by D3D11_DEPTH_STENCIL_DESC.
        /// </summary>
        public class D3D11_DEPTH_STENCILOP_DESC
        {
            public D3D11_STENCIL_OP StencilFailOp;
            public D3D11_STENCIL_OP StencilDepthFailOp;
            public D3D11_STENCIL_OP StencilPassOp;
            public D3D11_COMPARISON_FUNC StencilFunc;
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += sizeof(Int32);
                    l_Size += sizeof(Int32);
                    l_Size += sizeof(Int32);
                    l_Size += sizeof(Int32);
                    return l_Size;
                }
            }
            #endregion
        }
        /// <summary>
        /// Mixes 4-byte fields with two single-byte masks and two nested stencil-op descriptors, so
        /// the size getter adds explicit padding to keep the total a multiple of 4.
        /// </summary>
        public class D3D11_DEPTH_STENCIL_DESC
        {
            /// <summary>
            /// The two bools and two enums are each counted as 4 bytes in the size below.
            /// </summary>
            public bool DepthEnable;
            public D3D11_DEPTH_WRITE_MASK DepthWriteMask;
            public D3D11_COMPARISON_FUNC DepthFunc;
            public bool StencilEnable;
            public Byte StencilReadMask;
            public Byte StencilWriteMask;
            public D3D11_DEPTH_STENCILOP_DESC FrontFace;
            public D3D11_DEPTH_STENCILOP_DESC BackFace;
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(Byte);
                    l_Size += sizeof(Byte);
                    l_Size += D3D11_DEPTH_STENCILOP_DESC.EncodeSize;
                    l_Size += D3D11_DEPTH_STENCILOP_DESC.EncodeSize;
                    // Sum: four 4-byte fields (16) + two bytes (2) + two 16-byte stencil-op
                    // descriptors (32) = 50, and these 2 bytes bring it to 52, a multiple of 4.
                    l_Size += 2; // To cope with byte to 32 bits alignment issues and align at 4 bytes
                    return l_Size;
                }
            }
            #endregion
        }
        /// <summary>
        /// Unlike the fixed-size descriptors, the encoded size depends on which union member
        /// ViewDimension selects, so only one of the six nested view fields counts toward it.
        /// </summary>
        public class D3D11_DEPTH_STENCIL_VIEW_DESC
        {
            public DXGI_FORMAT Format;
            public D3D11_DSV_DIMENSION ViewDimension;
            public UInt32 Flags;
            public D3D11_TEX1D_DSV Texture1D;
            public D3D11_TEX1D_ARRAY_DSV Texture1DArray;
            public D3D11_TEX2D_DSV Texture2D;
            public D3D11_TEX2D_ARRAY_DSV Texture2DArray;
            public D3D11_TEX2DMS_DSV Texture2DMS;
            public D3D11_TEX2DMS_ARRAY_DSV Texture2DMSArray;
            #region Statics
            /// <summary>
            /// An instance property, not static like the others, because it reads ViewDimension.
            /// The first 12 bytes are Format, ViewDimension and Flags at 4 bytes each.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);

                    // Adds the size of only the member matching ViewDimension; for example,
                    // D3D11_DSV_DIMENSION_TEXTURE2D gives 12 + D3D11_TEX2D_DSV.EncodeSize.
                    switch (ViewDimension)
                    {
                        case D3D11_DSV_DIMENSION.D3D11_DSV_DIMENSION_TEXTURE1D:
                            l_Size += DX11PayloadLoader.D3D11_TEX1D_DSV.EncodeSize;
                            break;
                        case D3D11_DSV_DIMENSION.D3D11_DSV_DIMENSION_TEXTURE1DARRAY:
                            l_Size += DX11PayloadLoader.D3D11_TEX1D_ARRAY_DSV.EncodeSize;
                            break;
                        case D3D11_DSV_DIMENSION.D3D11_DSV_DIMENSION_TEXTURE2D:
                            l_Size += DX11PayloadLoader.D3D11_TEX2D_DSV.EncodeSize;
                            break;
                        case D3D11_DSV_DIMENSION.D3D11_DSV_DIMENSION_TEXTURE2DARRAY:
                            l_Size += DX11PayloadLoader.D3D11_TEX2D_ARRAY_DSV.EncodeSize;
                            break;
                        case D3D11_DSV_DIMENSION.D3D11_DSV_DIMENSION_TEXTURE2DMS:
                            l_Size += DX11PayloadLoader.D3D11_TEX2DMS_DSV.EncodeSize;
                            break;
                        case D3D11_DSV_DIMENSION.D3D11_DSV_DIMENSION_TEXTURE2DMSARRAY:
                            l_Size += DX11PayloadLoader.D3D11_TEX2DMS_ARRAY_DSV.EncodeSize;
                            break;
                    }
                    // A ViewDimension with no matching case adds nothing, leaving only the 12-byte
                    // header.
                    return l_Size;
                }
            }
            #endregion
        }
        /// <summary>
        /// Three UInt32 counts: 12 bytes.
        /// </summary>
        public class D3D11_ENCRYPTED_BLOCK_INFO
        {
            public UInt32 NumEncryptedBytesAtBeginning;
            public UInt32 NumBytesInSkipPattern;
            public UInt32 NumBytesInEncryptPattern;
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    return l_Size;
                }
            }
            #endregion
        }
        /// <summary>
        /// Holds three count/pointer pairs. Each pair is a 4-byte count, a 4-byte alignment field
        /// and an 8-byte pointer value, for 3 × 16 = 48 bytes.
        /// </summary>
        public class D3D11_INFO_QUEUE_FILTER_DESC
        {
            public UInt32 NumCategories;
            /// <summary>
            /// Pads the preceding 32-bit count so the 64-bit pointer value after it starts on an
            /// 8-byte offset; Align2 and Align3 do the same for the later pairs.
            /// </summary>
            public UInt32 Align;
            /// <summary>
            /// The list pointer is held as a UInt64 value, so its width is 8 bytes on both 32-bit
            /// and 64-bit captures.
            /// </summary>
            public UInt64 pCategoryList;
            public UInt32 NumSeverities;
            public UInt32 Align2;
            public UInt64 pSeverityList;
            public UInt32 NumIDs;
            public UInt32 Align3;
            public UInt64 pIDList;
               #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size;
                    l_Size = 0;
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt64);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt64);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt64);
                    return l_Size;
                }
            }
            #endregion
        }
        /// <summary>
        /// One 8-byte pointer-like field followed by six 4-byte fields: 8 + 6 × 4 = 32 bytes.
        /// </summary>
        public class D3D11_INPUT_ELEMENT_DESC
        {
            /// <summary>
            /// The semantic name is held as a UInt64 value rather than a string, so the encoded
            /// element has a fixed size whatever the name.
            /// </summary>
            public UInt64 SemanticName;
            public UInt32 SemanticIndex;
            public DXGI_FORMAT Format;
            public UInt32 InputSlot;
            public UInt32 AlignedByteOffset;
            public D3D11_INPUT_CLASSIFICATION InputSlotClass;
            public UInt32 InstanceDataStepRate;
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += sizeof(UInt64);
                    l_Size += sizeof(UInt32);
                    // Format is a DXGI_FORMAT enum, counted here as a 4-byte signed value.
                    l_Size += sizeof(Int32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    return l_Size;
                }
            }
            #endregion
        }
        /// <summary>
        /// A fixed 16-byte block; other descriptors embed it through D3D11_OMAC.EncodeSize.
        /// </summary>
        public class D3D11_OMAC
        {
            /// <summary>
            /// The size getter always counts 16 bytes, whatever this array's actual length.
            /// </summary>
            public Byte[] Omac;
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    UInt32 l_Len = 0;
                    // The length is a constant, so every instance reports 16 bytes.
                    l_Len = 16;
                    l_Size += l_Len;
                    return l_Size;
                }
            }
            #endregion

        }
        /// <summary>
        /// An enum counted as 4 bytes plus a UInt32: 8 bytes.
        /// </summary>
        public class D3D11_QUERY_DESC
        {
            public D3D11_QUERY Query;
            public UInt32 MiscFlags;
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size;
                    l_Size = 0;
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    return l_Size;
                }
            }
            #endregion
        }
        /// <summary>
        /// Ten fields, each encoded as 4 bytes, including the two floats and the four bools: 40
        /// bytes.
        /// </summary>
        public class D3D11_RASTERIZER_DESC
        {
            public D3D11_FILL_MODE FillMode;
            public D3D11_CULL_MODE CullMode;
            public UInt32 FrontCounterClockwise;
            public Int32 DepthBias;
            public float DepthBiasClamp;
            public float SlopeScaledDepthBias;
            /// <summary>
            /// The bools below are each counted as sizeof(UInt32) in the size getter, not as 1
            /// byte.
            /// </summary>
            public bool DepthClipEnable;
            public bool ScissorEnable;
            public bool MultisampleEnable;
            public bool AntialiasedLineEnable;
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(Int32);
                    l_Size += sizeof(float);
                    l_Size += sizeof(float);
                    // These four UInt32 widths stand for DepthClipEnable, ScissorEnable,
                    // MultisampleEnable and AntialiasedLineEnable.
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    return l_Size;
                }
            }
            #endregion
        }
        /// <summary>
        /// D3D11_RASTERIZER_DESC plus a trailing ForcedSampleCount: 11 × 4 = 44 bytes.
        /// </summary>
        public class D3D11_RASTERIZER_DESC1
        {
            public D3D11_FILL_MODE FillMode;
            public D3D11_CULL_MODE CullMode;
            public UInt32 FrontCounterClockwise;
            public Int32 DepthBias;
            public float DepthBiasClamp;
            public float SlopeScaledDepthBias;
            public bool DepthClipEnable;
            public bool ScissorEnable;
            public bool MultisampleEnable;
            public bool AntialiasedLineEnable;
            public UInt32 ForcedSampleCount;
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(Int32);
                    l_Size += sizeof(float);
                    l_Size += sizeof(float);
                    // The four bools are counted with sizeof(Int32) here; the width is the same 4
                    // bytes as the UInt32 used in D3D11_RASTERIZER_DESC.
                    l_Size += sizeof(Int32);
                    l_Size += sizeof(Int32);
                    l_Size += sizeof(Int32);
                    l_Size += sizeof(Int32);
                    l_Size += sizeof(UInt32);
                    return l_Size;
                }
            }
            #endregion
        }
        /// <summary>
        /// Seven 4-byte fields (the bool and six enums), then a single-byte write mask and 3
        /// padding bytes: 28 + 1 + 3 = 32 bytes.
        /// </summary>
        public class D3D11_RENDER_TARGET_BLEND_DESC
        {
            public bool BlendEnable;
            public D3D11_BLEND SrcBlend;
            public D3D11_BLEND DestBlend;
            public D3D11_BLEND_OP BlendOp;
            public D3D11_BLEND SrcBlendAlpha;
            public D3D11_BLEND DestBlendAlpha;
            public D3D11_BLEND_OP BlendOpAlpha;
            public Byte RenderTargetWriteMask;
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(Byte);
                    // Without these 3 bytes the element would be 29 bytes, and D3D11_BLEND_DESC,
                    // which multiplies this size by 8, would end up 24 bytes shorter.
                    l_Size += 3;   // To be align at a 4 bytes boundary
                    return l_Size;
                }
            }
            #endregion
        }
        /// <summary>
        /// Adds LogicOpEnable and LogicOp to D3D11_RENDER_TARGET_BLEND_DESC: nine 4-byte fields + 1
        /// byte + 3 padding = 40 bytes.
        /// </summary>
        public class D3D11_RENDER_TARGET_BLEND_DESC1
        {
            public bool BlendEnable;
            public bool LogicOpEnable;
            public D3D11_BLEND SrcBlend;
            public D3D11_BLEND DestBlend;
            public D3D11_BLEND_OP BlendOp;
            public D3D11_BLEND SrcBlendAlpha;
            public D3D11_BLEND DestBlendAlpha;
            public D3D11_BLEND_OP BlendOpAlpha;
            public D3D11_LOGIC_OP LogicOp;
            public Byte RenderTargetWriteMask;
            #region Statics
            public static UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(Byte);
                    // Keeps each element at 40 bytes, so the eight elements in D3D11_BLEND_DESC1
                    // stay 4-byte aligned.
                    l_Size += 3;   // To be align at a 4 bytes boundary
                    return l_Size;
                }
            }
            #endregion
        }
        /// <summary>
        /// Like the depth-stencil view descriptor, the encoded size is an 8-byte header (Format and
        /// ViewDimension) plus the one union member ViewDimension selects.
        /// </summary>
        public class D3D11_RENDER_TARGET_VIEW_DESC
        {
            public DXGI_FORMAT Format;
            public D3D11_RTV_DIMENSION ViewDimension;
            public D3D11_BUFFER_RTV Buffer;
            public D3D11_TEX1D_RTV Texture1D;
            public D3D11_TEX1D_ARRAY_RTV Texture1DArray;
            public D3D11_TEX2D_RTV Texture2D;
            public D3D11_TEX2D_ARRAY_RTV Texture2DArray;
            public D3D11_TEX2DMS_RTV Texture2DMS;
            public D3D11_TEX2DMS_ARRAY_RTV Texture2DMSArray;
            public D3D11_TEX3D_RTV Texture3D;
            #region Statics
            /// <summary>
            /// An instance property because it reads ViewDimension; two instances of this class can
            /// report different sizes.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 l_Size = 0;
                    l_Size += sizeof(UInt32);
                    l_Size += sizeof(UInt32);
                    // For example, D3D11_RTV_DIMENSION_TEXTURE3D gives 8 +
                    // D3D11_TEX3D_RTV.EncodeSize, and a dimension with no case leaves only the
                    // 8-byte header.
                    switch (ViewDimension)
                    {
                        case D3D11_RTV_DIMENSION.D3D11_RTV_DIMENSION_BUFFER:
                            l_Size += DX11PayloadLoader.D3D11_BUFFER_RTV.EncodeSize;
                            break;
                        case D3D11_RTV_DIMENSION.D3D11_RTV_DIMENSION_TEXTURE1D:
                            l_Size += DX11PayloadLoader.D3D11_TEX1D_RTV.EncodeSize;
                            break;
                        case D3D11_RTV_DIMENSION.D3D11_RTV_DIMENSION_TEXTURE1DARRAY:
                            l_Size += DX11PayloadLoader.D3D11_TEX1D_ARRAY_RTV.EncodeSize;
                            break;
                        case D3D11_RTV_DIMENSION.D3D11_RTV_DIMENSION_TEXTURE2D:
                            l_Size += DX11PayloadLoader.D3D11_TEX2D_RTV.EncodeSize;
                            break;
                        case D3D11_RTV_DIMENSION.D3D11_RTV_DIMENSION_TEXTURE2DARRAY:
                            l_Size += DX11PayloadLoader.D3D11_TEX2D_ARRAY_RTV.EncodeSize;
                            break;
                        case D3D11_RTV_DIMENSION.D3D11_RTV_DIMENSION_TEXTURE2DMS:
                            l_Size += DX11PayloadLoader.D3D11_TEX2DMS_RTV.EncodeSize;
                            break;
                        case D3D11_RTV_DIMENSION.D3D11_RTV_DIMENSION_TEXTURE2DMSARRAY:
                            l_Size += DX11PayloadLoader.D3D11_TEX2DMS_ARRAY_RTV.EncodeSize;
                            break;
                        case D3D11_RTV_DIMENSION.D3D11_RTV_DIMENSION_TEXTURE3D:
                            l_Size += DX11PayloadLoader.D3D11_TEX3D_RTV.EncodeSize;
                            break;
                    }
                    return l_Size;
                }
            }
            #endregion
        }
        public partial class D3D11_SAMPLER_DESC
        {
            /// <summary>
            /// This partial class declares only data here and gives no EncodeSize in this part.
            /// </summary>
            public D3D11_FILTER Filter;
            public D3D11_TEXTURE_ADDRESS_MODE AddressU;
            public D3D11_TEXTURE_ADDRESS_MODE AddressV;
            public D3D11_TEXTURE_ADDRESS_MODE AddressW;
            public float MipLODBias;
            public UInt32 MaxAnisotropy;
            public D3D11_COMPARISON_FUNC ComparisonFunc;
            /// <summary>
            /// A float array, so nothing in this declaration fixes its length.
            /// </summary>
            public float[] BorderColor;
            public float MinLOD;
            public float MaxLOD;
        }
    }
        #endregion

        #endregion
}
