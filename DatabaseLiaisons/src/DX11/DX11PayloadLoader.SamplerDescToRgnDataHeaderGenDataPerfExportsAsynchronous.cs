/*
 * Declares record types nested in DX11PayloadLoader for Direct3D 11 and DXGI structures,
 * performance-marker exports, generic data blobs and ID3D11Asynchronous calls, and gives each an
 * EncodeSize property that adds up the bytes its encoded form takes. Fixed-layout structures
 * compute EncodeSize statically as a sum of primitive widths. Some of them add the static
 * EncodeSize of a nested structure such as DXGI_RATIONAL, RECT, DXGI_SAMPLE_DESC or GUID, so
 * changing one nested size changes every total that includes it. Records whose length varies
 * compute EncodeSize per instance: view descriptions pick one member's size by ViewDimension, blob
 * records add their stored length fields, and export records add the UTF-16 byte count of a name.
 * The API-log records start from a fixed 8-byte header, and none of the properties reads or writes
 * a stream.
 */
using System;
using System.Text;
using System.IO;

namespace Database.Liaisons.DX11
{
    public partial class DX11PayloadLoader
    {
        public partial class D3D11_SAMPLER_DESC
        {
            /// <summary>
            /// Static size of an encoded sampler description, so callers need no instance: seven
            /// 4-byte scalars (28 bytes), a four-element vector of 4-byte values (16) and two more
            /// 4-byte values (8), for 52 bytes in all.
            /// </summary>
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    uint EncodeSize = 0;
                    totalSize += sizeof(UInt32); // D3D11_FILTER
                    totalSize += sizeof(UInt32); // D3D11_TEXTURE_ADDRESS_MODE
                    totalSize += sizeof(UInt32); // D3D11_TEXTURE_ADDRESS_MODE
                    totalSize += sizeof(UInt32); // D3D11_TEXTURE_ADDRESS_MODE
                    totalSize += sizeof(UInt32); // Float_t
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // D3D11_COMPARISON_FUNC
                    // Within this getter the local EncodeSize hides the property of the same name
                    // and holds the width of one vector element; multiplying it by the element
                    // count gives the vector's share, 4 × 4 = 16 bytes.
                    EncodeSize = sizeof(UInt32);
                    totalSize += EncodeSize * 4; // vector_Float_t_
                    totalSize += sizeof(UInt32); // Float_t
                    totalSize += sizeof(UInt32); // Float_t
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// Shader-resource view description with one field per view kind, of which only the member
        /// chosen by ViewDimension counts toward the encoded size.
        /// </summary>
        public class D3D11_SHADER_RESOURCE_VIEW_DESC
        {
            public DXGI_FORMAT Format;
            public D3D_SRV_DIMENSION ViewDimension;
            public D3D11_BUFFER_SRV Buffer;
            public D3D11_TEX1D_SRV Texture1D;
            public D3D11_TEX1D_ARRAY_SRV Texture1DArray;
            public D3D11_TEX2D_SRV Texture2D;
            public D3D11_TEX2D_ARRAY_SRV Texture2DArray;
            public D3D11_TEX2DMS_SRV Texture2DMS;
            public D3D11_TEX2DMS_ARRAY_SRV Texture2DMSArray;
            public D3D11_TEX3D_SRV Texture3D;
            public D3D11_TEXCUBE_SRV TextureCube;
            public D3D11_TEXCUBE_ARRAY_SRV TextureCubeArray;
            public D3D11_BUFFEREX_SRV BufferEx;
            /// <summary>
            /// An instance property, unlike most sizes here, because the result depends on
            /// ViewDimension: two 4-byte header values for Format and ViewDimension plus the size
            /// of exactly one dimension-specific member.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // DXGI_FORMAT
                    totalSize += sizeof(UInt32); // D3D_SRV_DIMENSION
                    // Each case adds one member's static size and breaks, so members are never
                    // summed together. Every texture branch shown in this file adds 16 bytes, so a
                    // TEXTURE2D view totals 4 + 4 + 16 = 24 bytes, as does a TEXTURECUBEARRAY
                    // view.
                    switch ((D3D_SRV_DIMENSION)ViewDimension)
                    {
                        case D3D_SRV_DIMENSION.D3D11_SRV_DIMENSION_BUFFER:
                        // The default label shares the buffer branch, so any ViewDimension value
                        // not listed, including a number outside the enum, is sized as a buffer
                        // view instead of failing or adding nothing.
                        default:
                            totalSize += D3D11_BUFFER_SRV.EncodeSize;
                            break;
                        case D3D_SRV_DIMENSION.D3D11_SRV_DIMENSION_TEXTURE1D:
                            totalSize += D3D11_TEX1D_SRV.EncodeSize;
                            break;
                        case D3D_SRV_DIMENSION.D3D11_SRV_DIMENSION_TEXTURE1DARRAY:
                            totalSize += D3D11_TEX1D_ARRAY_SRV.EncodeSize;
                            break;
                        case D3D_SRV_DIMENSION.D3D11_SRV_DIMENSION_TEXTURE2D:
                            totalSize += D3D11_TEX2D_SRV.EncodeSize;
                            break;
                        case D3D_SRV_DIMENSION.D3D11_SRV_DIMENSION_TEXTURE2DARRAY:
                            totalSize += D3D11_TEX2D_ARRAY_SRV.EncodeSize;
                            break;
                        case D3D_SRV_DIMENSION.D3D11_SRV_DIMENSION_TEXTURE2DMS:
                            totalSize += D3D11_TEX2DMS_SRV.EncodeSize;
                            break;
                        case D3D_SRV_DIMENSION.D3D11_SRV_DIMENSION_TEXTURE2DMSARRAY:
                            totalSize += D3D11_TEX2DMS_ARRAY_SRV.EncodeSize;
                            break;
                        case D3D_SRV_DIMENSION.D3D11_SRV_DIMENSION_TEXTURE3D:
                            totalSize += D3D11_TEX3D_SRV.EncodeSize;
                            break;
                        case D3D_SRV_DIMENSION.D3D11_SRV_DIMENSION_TEXTURECUBE:
                            totalSize += D3D11_TEXCUBE_SRV.EncodeSize;
                            break;
                        case D3D_SRV_DIMENSION.D3D11_SRV_DIMENSION_TEXTURECUBEARRAY:
                            totalSize += D3D11_TEXCUBE_ARRAY_SRV.EncodeSize;
                            break;
                        case D3D_SRV_DIMENSION.D3D11_SRV_DIMENSION_BUFFEREX:
                            totalSize += D3D11_BUFFEREX_SRV.EncodeSize;
                            break;
                    }
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// Stream-output declaration entry; SemanticName is kept as a 64-bit value rather than
        /// text, so the encoded size never depends on a string's length.
        /// </summary>
        public class D3D11_SO_DECLARATION_ENTRY
        {
            public uint Stream;
            public uint Align;
            public UInt64 SemanticName;
            public uint SemanticIndex;
            public byte StartComponent;
            public byte ComponentCount;
            public byte OutputSlot;
            /// <summary>
            /// Adds 4 + 4 + 8 + 4 for the first four slots and then four single-byte slots, for 24
            /// bytes in all, independent of any field values.
            /// </summary>
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt64); // LPCSTR
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(Byte); // uint8_array_4_
                    totalSize += sizeof(Byte); // uint8_array_4_
                    totalSize += sizeof(Byte); // uint8_array_4_
                    totalSize += sizeof(Byte); // uint8_array_4_
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// Subresource data record whose memory address is kept as a 64-bit value, so its encoded
        /// size is the fixed 8 + 4 + 4 = 16 bytes whatever the memory behind that address holds.
        /// </summary>
        public class D3D11_SUBRESOURCE_DATA
        {
            public UInt64 pSysMem;
            public uint SysMemPitch;
            public uint SysMemSlicePitch;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt64); // LPVOID
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// 1D-array depth-stencil view: three 4-byte values, 12 bytes, the same size as every other
        /// depth-stencil view record in this file.
        /// </summary>
        public class D3D11_TEX1D_ARRAY_DSV
        {
            public uint MipSlice;
            public uint FirstArraySlice;
            public uint ArraySize;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// 1D-array render-target view: three 4-byte values, 12 bytes, matching the other
        /// render-target view records here, including the 3D one.
        /// </summary>
        public class D3D11_TEX1D_ARRAY_RTV
        {
            public uint MipSlice;
            public uint FirstArraySlice;
            public uint ArraySize;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// 1D-array shader-resource view: four 4-byte values, 16 bytes, which is the amount every
        /// texture branch of the shader-resource switch adds.
        /// </summary>
        public class D3D11_TEX1D_ARRAY_SRV
        {
            public uint MostDetailedMip;
            public uint MipLevels;
            public uint FirstArraySlice;
            public uint ArraySize;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// 1D-array unordered-access view: three 4-byte values, 12 bytes, the same as each texture
        /// branch of the unordered-access switch.
        /// </summary>
        public class D3D11_TEX1D_ARRAY_UAV
        {
            public uint MipSlice;
            public uint FirstArraySlice;
            public uint ArraySize;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// 1D depth-stencil view holding only MipSlice, yet encoded as 12 bytes like the array
        /// form.
        /// </summary>
        public class D3D11_TEX1D_DSV
        {
            public uint MipSlice;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // UINT
                    // The fixed 8 extra bytes carry no field; they bring the single 4-byte value
                    // up to 4 + 8 = 12, so both 1D depth-stencil layouts take the same space.
                    totalSize += sizeof(UInt32) * 2;
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// 1D render-target view: one 4-byte MipSlice plus a fixed 8 bytes with no field behind
        /// them, 12 bytes in all, the same as the array variant.
        /// </summary>
        public class D3D11_TEX1D_RTV
        {
            public uint MipSlice;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32) * 2;
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// 1D shader-resource view: two 4-byte mip values plus 8 fixed bytes with no field, giving
        /// 16, equal to the 1D-array form, so either 1D branch of the shader-resource switch adds
        /// 16.
        /// </summary>
        public class D3D11_TEX1D_SRV
        {
            public uint MostDetailedMip;
            public uint MipLevels;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32) * 2;
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// 1D unordered-access view: 4 bytes for MipSlice plus 8 fixed bytes, 12 bytes, the same as
        /// every other texture branch of the unordered-access switch.
        /// </summary>
        public class D3D11_TEX1D_UAV
        {
            public uint MipSlice;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32) * 2;
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// Multisampled 2D-array depth-stencil view, counted as three 4-byte slots, 12 bytes,
        /// matching the other depth-stencil view records.
        /// </summary>
        public class D3D11_TEX2DMS_ARRAY_DSV
        {
            public uint FirstArraySlice;
            public uint ArraySize;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// Multisampled 2D-array render-target view, counted as three 4-byte slots, 12 bytes,
        /// matching the other render-target view records.
        /// </summary>
        public class D3D11_TEX2DMS_ARRAY_RTV
        {
            public uint FirstArraySlice;
            public uint ArraySize;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// Multisampled 2D-array shader-resource view: two 4-byte values plus 8 fixed bytes, 16 in
        /// all, the amount each texture branch of the shader-resource switch adds.
        /// </summary>
        public class D3D11_TEX2DMS_ARRAY_SRV
        {
            public uint FirstArraySlice;
            public uint ArraySize;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32) * 2;
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// Multisampled 2D depth-stencil view with a single placeholder field, encoded as 4 + 8 =
        /// 12 bytes so it matches the other depth-stencil records.
        /// </summary>
        public class D3D11_TEX2DMS_DSV
        {
            public uint UnusedField_NothingToDefine;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32) * 2;
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// Multisampled 2D render-target view with a single placeholder field, encoded as 4 + 8 =
        /// 12 bytes like the other render-target records.
        /// </summary>
        public class D3D11_TEX2DMS_RTV
        {
            public uint UnusedField_NothingToDefine;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32) * 2;
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// Multisampled 2D shader-resource view with a single placeholder field.
        /// </summary>
        public class D3D11_TEX2DMS_SRV
        {
            public uint UnusedField_NothingToDefine;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // UINT
                    // Three extra 4-byte words here rather than two, because with one 4-byte field
                    // it takes 4 + 12 to reach the 16 bytes each other texture branch of the
                    // shader-resource switch adds.
                    totalSize += sizeof(UInt32) * 3;
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// 2D-array depth-stencil view: three 4-byte values, 12 bytes, no padding needed.
        /// </summary>
        public class D3D11_TEX2D_ARRAY_DSV
        {
            public uint MipSlice;
            public uint FirstArraySlice;
            public uint ArraySize;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// 2D-array render-target view: three 4-byte values, 12 bytes, no padding needed.
        /// </summary>
        public class D3D11_TEX2D_ARRAY_RTV
        {
            public uint MipSlice;
            public uint FirstArraySlice;
            public uint ArraySize;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// 2D-array shader-resource view: four 4-byte values, 16 bytes, no padding needed to match
        /// the other shader-resource branches.
        /// </summary>
        public class D3D11_TEX2D_ARRAY_SRV
        {
            public uint MostDetailedMip;
            public uint MipLevels;
            public uint FirstArraySlice;
            public uint ArraySize;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// 2D-array unordered-access view: three 4-byte values, 12 bytes, no padding needed.
        /// </summary>
        public class D3D11_TEX2D_ARRAY_UAV
        {
            public uint MipSlice;
            public uint FirstArraySlice;
            public uint ArraySize;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// 2D-array video processor output view: three 4-byte values, 12 bytes. The video view
        /// records are not chosen by any switch in this file and carry no padding, so their sizes
        /// differ: 12 here, 4, 8 and 4 for the three that follow.
        /// </summary>
        public class D3D11_TEX2D_ARRAY_VPOV
        {
            public uint MipSlice;
            public uint FirstArraySlice;
            public uint ArraySize;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// 2D depth-stencil view: 4 bytes for MipSlice plus 8 fixed bytes with no field, 12 bytes
        /// like the 2D-array form.
        /// </summary>
        public class D3D11_TEX2D_DSV
        {
            public uint MipSlice;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32) * 2;
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// 2D render-target view: 4 bytes for MipSlice plus 8 fixed bytes, 12 bytes like the
        /// 2D-array form.
        /// </summary>
        public class D3D11_TEX2D_RTV
        {
            public uint MipSlice;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32) * 2;
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// 2D shader-resource view: two 4-byte mip values plus 8 fixed bytes, 16 bytes, so the
        /// TEXTURE2D branch of the shader-resource switch adds the same as the 2D-array branch.
        /// </summary>
        public class D3D11_TEX2D_SRV
        {
            public uint MostDetailedMip;
            public uint MipLevels;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32) * 2;
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// 2D unordered-access view: 4 bytes for MipSlice plus 8 fixed bytes, 12 bytes like the
        /// other unordered-access branches.
        /// </summary>
        public class D3D11_TEX2D_UAV
        {
            public uint MipSlice;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32) * 2;
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// 2D video decoder output view: one 4-byte value, 4 bytes, with no padding.
        /// </summary>
        public class D3D11_TEX2D_VDOV
        {
            public uint ArraySlice;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // UINT
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// 2D video processor input view: two 4-byte values, 8 bytes, with no padding.
        /// </summary>
        public class D3D11_TEX2D_VPIV
        {
            public uint MipSlice;
            public uint ArraySlice;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// 2D video processor output view: one 4-byte value, 4 bytes, with no padding, unlike the
        /// 12-byte array form.
        /// </summary>
        public class D3D11_TEX2D_VPOV
        {
            public uint MipSlice;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // UINT
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// 3D render-target view: three 4-byte values, 12 bytes, equal to the other render-target
        /// records without any padding.
        /// </summary>
        public class D3D11_TEX3D_RTV
        {
            public uint MipSlice;
            public uint FirstWSlice;
            public uint WSize;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// 3D shader-resource view: two 4-byte mip values plus 8 fixed bytes, 16 bytes, the amount
        /// the TEXTURE3D branch of the shader-resource switch adds.
        /// </summary>
        public class D3D11_TEX3D_SRV
        {
            public uint MostDetailedMip;
            public uint MipLevels;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32) * 2;
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// 3D unordered-access view: three 4-byte values, 12 bytes, the amount the TEXTURE3D branch
        /// of the unordered-access switch adds.
        /// </summary>
        public class D3D11_TEX3D_UAV
        {
            public uint MipSlice;
            public uint FirstWSlice;
            public uint WSize;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// Cube-array shader-resource view: four 4-byte values, 16 bytes, with no padding.
        /// </summary>
        public class D3D11_TEXCUBE_ARRAY_SRV
        {
            public uint MostDetailedMip;
            public uint MipLevels;
            public uint First2DArrayFace;
            public uint NumCubes;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// Cube shader-resource view: two 4-byte mip values plus 8 fixed bytes, 16 bytes, the same
        /// as the cube-array form.
        /// </summary>
        public class D3D11_TEXCUBE_SRV
        {
            public uint MostDetailedMip;
            public uint MipLevels;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32) * 2;
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// 1D texture description: eight 4-byte slots, 32 bytes; the Format and Usage enums are
        /// each counted as 4 bytes.
        /// </summary>
        public class D3D11_TEXTURE1D_DESC
        {
            public uint Width;
            public uint MipLevels;
            public uint ArraySize;
            public DXGI_FORMAT Format;
            public D3D11_USAGE Usage;
            public uint BindFlags;
            public uint CPUAccessFlags;
            public uint MiscFlags;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // DXGI_FORMAT
                    totalSize += sizeof(UInt32); // D3D11_USAGE
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    return totalSize;
                }
            }
        }

        /// <summary>
        /// 2D texture description: nine 4-byte slots plus the nested sample description, 36 + 8 =
        /// 44 bytes.
        /// </summary>
        public class D3D11_TEXTURE2D_DESC
        {
            public uint Width;
            public uint Height;
            public uint MipLevels;
            public uint ArraySize;
            public DXGI_FORMAT Format;
            public DXGI_SAMPLE_DESC SampleDesc;
            public D3D11_USAGE Usage;
            public uint BindFlags;
            public uint CPUAccessFlags;
            public uint MiscFlags;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // DXGI_FORMAT
                    // The nested size sits between Format and Usage, where SampleDesc is in the
                    // field list, and comes from DXGI_SAMPLE_DESC.EncodeSize, so changing that
                    // property changes this total as well.
                    totalSize += DXGI_SAMPLE_DESC.EncodeSize;
                    totalSize += sizeof(UInt32); // D3D11_USAGE
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    return totalSize;
                }
            }
        }

        /// <summary>
        /// 3D texture description: nine 4-byte slots including the two enums, 36 bytes, with no
        /// nested structure.
        /// </summary>
        public class D3D11_TEXTURE3D_DESC
        {
            public uint Width;
            public uint Height;
            public uint Depth;
            public uint MipLevels;
            public DXGI_FORMAT Format;
            public D3D11_USAGE Usage;
            public uint BindFlags;
            public uint CPUAccessFlags;
            public uint MiscFlags;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // DXGI_FORMAT
                    totalSize += sizeof(UInt32); // D3D11_USAGE
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    return totalSize;
                }
            }
        }

        /// <summary>
        /// Unordered-access view description with one field per view kind; as with the
        /// shader-resource description, only the member chosen by ViewDimension is counted.
        /// </summary>
        public class D3D11_UNORDERED_ACCESS_VIEW_DESC
        {
            public DXGI_FORMAT Format;
            public D3D11_UAV_DIMENSION ViewDimension;
            public D3D11_BUFFER_UAV Buffer;
            public D3D11_TEX1D_UAV Texture1D;
            public D3D11_TEX1D_ARRAY_UAV Texture1DArray;
            public D3D11_TEX2D_UAV Texture2D;
            public D3D11_TEX2D_ARRAY_UAV Texture2DArray;
            public D3D11_TEX3D_UAV Texture3D;
            /// <summary>
            /// Instance property: 8 bytes for Format and ViewDimension plus one member's static
            /// size, so a TEXTURE3D view gives 8 + 12 = 20, and so does every other texture branch
            /// shown.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // DXGI_FORMAT
                    totalSize += sizeof(UInt32); // D3D11_UAV_DIMENSION
                    switch ((D3D11_UAV_DIMENSION)ViewDimension)
                    {
                        case D3D11_UAV_DIMENSION.D3D11_UAV_DIMENSION_BUFFER:
                        // The default label shares the buffer branch, so an unlisted ViewDimension
                        // value is sized as a buffer view.
                        default:
                            totalSize += D3D11_BUFFER_UAV.EncodeSize;
                            break;
                        case D3D11_UAV_DIMENSION.D3D11_UAV_DIMENSION_TEXTURE1D:
                            totalSize += D3D11_TEX1D_UAV.EncodeSize;
                            break;
                        case D3D11_UAV_DIMENSION.D3D11_UAV_DIMENSION_TEXTURE1DARRAY:
                            totalSize += D3D11_TEX1D_ARRAY_UAV.EncodeSize;
                            break;
                        case D3D11_UAV_DIMENSION.D3D11_UAV_DIMENSION_TEXTURE2D:
                            totalSize += D3D11_TEX2D_UAV.EncodeSize;
                            break;
                        case D3D11_UAV_DIMENSION.D3D11_UAV_DIMENSION_TEXTURE2DARRAY:
                            totalSize += D3D11_TEX2D_ARRAY_UAV.EncodeSize;
                            break;
                        case D3D11_UAV_DIMENSION.D3D11_UAV_DIMENSION_TEXTURE3D:
                            totalSize += D3D11_TEX3D_UAV.EncodeSize;
                            break;
                    }
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// RGBA video color: four 4-byte floats, 16 bytes.
        /// </summary>
        public class D3D11_VIDEO_COLOR_RGBA
        {
            public float R;
            public float G;
            public float B;
            public float A;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(float); // FLOAT
                    totalSize += sizeof(float); // FLOAT
                    totalSize += sizeof(float); // FLOAT
                    totalSize += sizeof(float); // FLOAT
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// YCbCrA video color: four 4-byte floats, 16 bytes, the same layout size as the RGBA form.
        /// </summary>
        public class D3D11_VIDEO_COLOR_YCbCrA
        {
            public float Y;
            public float Cb;
            public float Cr;
            public float A;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(float); // FLOAT
                    totalSize += sizeof(float); // FLOAT
                    totalSize += sizeof(float); // FLOAT
                    totalSize += sizeof(float); // FLOAT
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// Viewport: six 4-byte floats, 24 bytes.
        /// </summary>
        public class D3D11_VIEWPORT
        {
            public float TopLeftX;
            public float TopLeftY;
            public float Width;
            public float Height;
            public float MinDepth;
            public float MaxDepth;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(float); // FLOAT
                    totalSize += sizeof(float); // FLOAT
                    totalSize += sizeof(float); // FLOAT
                    totalSize += sizeof(float); // FLOAT
                    totalSize += sizeof(float); // FLOAT
                    totalSize += sizeof(float); // FLOAT
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// Display mode description: two 4-byte dimensions, the nested refresh-rate rational and
        /// three 4-byte enums, 8 + 8 + 12 = 28 bytes.
        /// </summary>
        public class DXGI_MODE_DESC
        {
            public uint Width;
            public uint Height;
            public DXGI_RATIONAL RefreshRate;
            public DXGI_FORMAT Format;
            public DXGI_MODE_SCANLINE_ORDER ScanlineOrdering;
            public DXGI_MODE_SCALING Scaling;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += DXGI_RATIONAL.EncodeSize;
                    totalSize += sizeof(UInt32); // DXGI_FORMAT
                    totalSize += sizeof(UInt32); // DXGI_MODE_SCANLINE_ORDER
                    totalSize += sizeof(UInt32); // DXGI_MODE_SCALING
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// Numerator/denominator pair, 8 bytes; DXGI_MODE_DESC adds this size for its RefreshRate.
        /// </summary>
        public class DXGI_RATIONAL
        {
            public uint Numerator;
            public uint Denominator;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// RGB triple of 4-byte floats, 12 bytes.
        /// </summary>
        public class DXGI_RGB
        {
            public float Red;
            public float Green;
            public float Blue;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(float); // FLOAT
                    totalSize += sizeof(float); // FLOAT
                    totalSize += sizeof(float); // FLOAT
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// Sample count and quality pair, 8 bytes; DXGI_MODE_DESC does not use it, but
        /// D3D11_TEXTURE2D_DESC adds this size for its SampleDesc.
        /// </summary>
        public class DXGI_SAMPLE_DESC
        {
            public uint Count;
            public uint Quality;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // UINT
                    totalSize += sizeof(UInt32); // UINT
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// 16-byte identifier: 4 + 2 + 2 for the leading integers and 8 bytes for Data4.
        /// </summary>
        public class GUID
        {
            public uint Data1;
            public UInt16 Data2;
            public UInt16 Data3;
            public byte[] Data4;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    uint EncodeSize = 0;
                    totalSize += sizeof(UInt32); // IFC_REF
                    totalSize += sizeof(UInt16); // uint16
                    totalSize += sizeof(UInt16); // uint16
                    // The local EncodeSize is the width of one Data4 element; times 8 it makes
                    // Data4 always count as 8 bytes, whatever the array's actual length and even
                    // when it is null.
                    EncodeSize = sizeof(Byte);
                    totalSize += EncodeSize * 8; // uint8_array_8_
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// Locally unique identifier: an unsigned low part and a signed high part, 4 + 4 = 8 bytes.
        /// </summary>
        public class LUID
        {
            public uint LowPart;
            public Int32 HighPart;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // DWORD
                    totalSize += sizeof(Int32); // LONG
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// Rectangle of four signed 4-byte edges, 16 bytes; RGNDATAHEADER adds this size for
        /// rcBound.
        /// </summary>
        public class RECT
        {
            public Int32 left;
            public Int32 top;
            public Int32 right;
            public Int32 bottom;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(Int32); // LONG
                    totalSize += sizeof(Int32); // LONG
                    totalSize += sizeof(Int32); // LONG
                    totalSize += sizeof(Int32); // LONG
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// Region data header: four 4-byte counts plus the nested bounding RECT, 16 + 16 = 32
        /// bytes.
        /// </summary>
        public class RGNDATAHEADER
        {
            public uint dwSize;
            public uint iType;
            public uint nCount;
            public uint nRgnSize;
            public RECT rcBound;
            public static uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += sizeof(UInt32); // DWORD
                    totalSize += sizeof(UInt32); // DWORD
                    totalSize += sizeof(UInt32); // DWORD
                    totalSize += sizeof(UInt32); // DWORD
                    totalSize += RECT.EncodeSize;
                    return totalSize;
                }
            }
        }

        /// <summary>
        /// Class-instance record derived from Data that carries two byte blocks, each preceded by a
        /// 4-byte length.
        /// </summary>
        public class ClassInstance11: Data
        {
            public uint ShaderClassNameSize;
            public byte[] ShaderClassName;
            public uint ShaderClassTypeNameSize;
            public byte[] ShaderClassTypeName;
            /// <summary>
            /// Adds 4 + ShaderClassNameSize + 4 + ShaderClassTypeNameSize, using the stored size
            /// fields rather than the arrays' lengths, so the fields must be set to match. Sizes 10
            /// and 6 give 24; both zero give 8.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    uint EncodeSize = 0;
                    totalSize += sizeof(UInt32);
                    EncodeSize = ShaderClassNameSize;
                    totalSize += EncodeSize;
                    totalSize += sizeof(UInt32);
                    EncodeSize = ShaderClassTypeNameSize;
                    totalSize += EncodeSize;
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// Generic blob record derived from Data: a 4-byte length followed by that many bytes.
        /// </summary>
        public class GenData: Data
        {
            public uint DataSize;
            public byte[] Data;
            /// <summary>
            /// Returns 4 + DataSize, taken from the field rather than Data.Length; DataSize 100
            /// gives 104, and DataSize 0 gives 4 without touching Data.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    uint EncodeSize = 0;
                    totalSize += sizeof(UInt32);
                    EncodeSize = DataSize;
                    totalSize += EncodeSize;
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// Difference blob derived from Data, with two 4-byte lengths and two byte blocks whose
        /// sizes come from those lengths.
        /// </summary>
        public class GenDataDiff:Data
        {
            public uint ChunkHeadersSize;
            public uint DataSize;
            public byte[] ChunkHeadersData;
            public byte[] Data;
            /// <summary>
            /// Both 4-byte lengths are counted first, then ChunkHeadersSize and DataSize bytes, so
            /// lengths 16 and 64 give 8 + 16 + 64 = 88; the arrays themselves are never inspected.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    uint EncodeSize = 0;
                    totalSize += sizeof(UInt32);
                    totalSize += sizeof(UInt32);
                    EncodeSize = ChunkHeadersSize;
                    totalSize += EncodeSize;
                    EncodeSize = DataSize;
                    totalSize += EncodeSize;
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// Logged begin-event export carrying a signed return value, a color and a wide-character
        /// name.
        /// </summary>
        public class EXPORT_D3DPERF_BEGINEVENT: ApiLog
        {
            public uint ParentId;
            public int Return;
            public uint col;
            public string wszName;
            /// <summary>
            /// 8-byte header, 4 for Return, 4 for col, a fixed 6 bytes and the name's UTF-16 bytes;
            /// ParentId adds nothing. For the name "Draw" that is 8 + 4 + 4 + 6 + 8 = 30.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += (uint)(8); // API Wrapper packet header
                    totalSize += sizeof(Int32);
                    totalSize += sizeof(UInt32);
                    // Encoding.Unicode counts two bytes per UTF-16 code unit with no byte-order
                    // mark or terminator, so a character outside the basic plane counts 4. A null
                    // wszName makes GetByteCount throw ArgumentNullException, so the name must be
                    // set before the size is read.
                    totalSize += (uint)(6 + System.Text.Encoding.Unicode.GetByteCount(wszName));

                    return totalSize;
                }
            }

        }

        /// <summary>
        /// Logged end-event export: 8-byte header plus a 4-byte signed return, 12 bytes; ParentId
        /// is not counted.
        /// </summary>
        public class EXPORT_D3DPERF_ENDEVENT: ApiLog
        {
            public uint ParentId;
            public int Return;
            public uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += (uint)(8); // API Wrapper packet header
                    totalSize += sizeof(Int32);
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// Logged status query: 8-byte header plus a 4-byte return, 12 bytes.
        /// </summary>
        public class EXPORT_D3DPERF_GETSTATUS: ApiLog
        {
            public uint ParentId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += (uint)(8); // API Wrapper packet header
                    totalSize += sizeof(UInt32);
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// Logged repeat-frame query: 8-byte header plus a 4-byte return, 12 bytes.
        /// </summary>
        public class EXPORT_D3DPERF_QUERYREPEATFRAME: ApiLog
        {
            public uint ParentId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += (uint)(8); // API Wrapper packet header
                    totalSize += sizeof(UInt32);
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// Logged marker export: like the begin event but without a return slot, so "Draw" gives 8
        /// + 4 + 6 + 8 = 26 bytes.
        /// </summary>
        public class EXPORT_D3DPERF_SETMARKER: ApiLog
        {
            public uint ParentId;
            public uint col;
            public string wszName;
            public uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += (uint)(8); // API Wrapper packet header
                    totalSize += sizeof(UInt32);
                    // The same UTF-16 count and fixed 6 bytes as the begin event; wszName must not
                    // be null here either.
                    totalSize += (uint)(6 + System.Text.Encoding.Unicode.GetByteCount(wszName));

                    return totalSize;
                }
            }

        }

        /// <summary>
        /// Logged options export: 8-byte header plus the 4-byte dwOptions, 12 bytes.
        /// </summary>
        public class EXPORT_D3DPERF_SETOPTIONS: ApiLog
        {
            public uint ParentId;
            public uint dwOptions;
            public uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += (uint)(8); // API Wrapper packet header
                    totalSize += sizeof(UInt32);
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// Logged region export with the same layout as the marker: header, 4-byte col, fixed 6
        /// bytes and the UTF-16 name, with a null name throwing from GetByteCount.
        /// </summary>
        public class EXPORT_D3DPERF_SETREGION: ApiLog
        {
            public uint ParentId;
            public uint col;
            public string wszName;
            public uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += (uint)(8); // API Wrapper packet header
                    totalSize += sizeof(UInt32);
                    totalSize += (uint)(6 + System.Text.Encoding.Unicode.GetByteCount(wszName));

                    return totalSize;
                }
            }

        }

        /// <summary>
        /// Capture system-info record derived from Data: two byte blocks, each with a 4-byte length
        /// before it.
        /// </summary>
        public class GenCaptSysInfo: Data
        {
            public uint CaptureDate_str_length;
            public byte[] Capture_Date;
            public uint Info_str_length;
            public byte[] Info_string;
            /// <summary>
            /// Adds 4 + CaptureDate_str_length + 4 + Info_str_length from the stored lengths, not
            /// the arrays, so lengths 20 and 50 give 78.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    uint EncodeSize = 0;
                    totalSize += sizeof(UInt32);
                    EncodeSize = CaptureDate_str_length;
                    totalSize += EncodeSize;
                    totalSize += sizeof(UInt32);
                    EncodeSize = Info_str_length;
                    totalSize += EncodeSize;
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// Logged AddRef call: after the 8-byte header it counts an 8-byte slot and a 4-byte slot,
        /// 20 bytes; ParentId adds nothing.
        /// </summary>
        public class ID3D11ASYNCHRONOUS_ADDREF: ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += (uint)(8); // API Wrapper packet header
                    totalSize += sizeof(UInt64);
                    totalSize += sizeof(UInt32);
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// Logged GetDataSize call with the same 8 + 8 + 4 = 20-byte layout as AddRef.
        /// </summary>
        public class ID3D11ASYNCHRONOUS_GETDATASIZE: ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += (uint)(8); // API Wrapper packet header
                    totalSize += sizeof(UInt64);
                    totalSize += sizeof(UInt32);
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// Logged GetDevice call: header plus two 8-byte slots, 24 bytes, with no return slot.
        /// </summary>
        public class ID3D11ASYNCHRONOUS_GETDEVICE: ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint ppDevice;
            public uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += (uint)(8); // API Wrapper packet header
                    totalSize += sizeof(UInt64);
                    totalSize += sizeof(UInt64);
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// Logged GetPrivateData call whose size depends on whether the data-size pointer was
        /// present.
        /// </summary>
        public class ID3D11ASYNCHRONOUS_GETPRIVATEDATA: ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID guid;
            public bool bpDataSizePtr;
            public uint pDataSize;
            public UInt64 pData;
            /// <summary>
            /// Header 8, an 8-byte slot, 4 for the return, 16 for the GUID, a 1-byte flag and an
            /// 8-byte data slot give 45 bytes; with bpDataSizePtr set, the optional 4-byte size
            /// makes it 49.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += (uint)(8); // API Wrapper packet header
                    totalSize += sizeof(UInt64);
                    totalSize += sizeof(UInt32);
                    totalSize += GUID.EncodeSize;
                    // The one-byte flag slot comes before the optional size, so the pDataSize
                    // bytes are counted only when bpDataSizePtr is true.
                    totalSize += sizeof(byte);
                    if (bpDataSizePtr)
                    {
                        totalSize += sizeof(UInt32);
                    }
                    totalSize += sizeof(UInt64);
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// Logged QueryInterface call: header 8, an 8-byte slot, 4 for the return, 16 for the
        /// interface GUID and an 8-byte output slot, 44 bytes.
        /// </summary>
        public class ID3D11ASYNCHRONOUS_QUERYINTERFACE: ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID riid;
            public uint ppvObject;
            public uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += (uint)(8); // API Wrapper packet header
                    totalSize += sizeof(UInt64);
                    totalSize += sizeof(UInt32);
                    totalSize += GUID.EncodeSize;
                    totalSize += sizeof(UInt64);
                    return totalSize;
                }
            }

        }

        /// <summary>
        /// Logged Release call with the same 8 + 8 + 4 = 20-byte layout as AddRef and GetDataSize.
        /// </summary>
        public class ID3D11ASYNCHRONOUS_RELEASE: ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint totalSize = 0;
                    totalSize += (uint)(8); // API Wrapper packet header
                    totalSize += sizeof(UInt64);
                    totalSize += sizeof(UInt32);
                    return totalSize;
                }
            }

        }

    }
}
