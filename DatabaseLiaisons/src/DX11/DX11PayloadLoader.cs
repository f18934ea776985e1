/*
 * Converts graphics-API description values to and from a binary stream. Each Load method reads
 * fields in a fixed order from a BinaryReader and returns a filled value, and the matching Encode
 * method writes the same fields in the same order to a BinaryWriter. A value written by an Encode
 * method can only be read back if the Load method reads the same fields with the same widths in
 * the same order. The array helpers loop over the element helpers and, for some element types, add
 * padding bytes after each element. The file also has helpers that copy arrays between 32-bit and
 * 64-bit integers, and a fixed table that maps one 16-bit token to another.
 */
using System;
using System.Text;
using System.IO;

namespace Database.Liaisons.DX11
{
    public partial class DX11PayloadLoader
    {
        #region VARIOUS LOAD FUNCTIONS

        #region LOADERS FOR BASIC DATA TYPES
        /// <summary>
        /// Reads four bytes as an unsigned value, reinterprets it as int and then casts it to the
        /// enum. The cast is unchecked, so 0xFFFFFFFF becomes -1. No range check is done, so a
        /// value with no named member still loads as that number.
        /// </summary>
        public static void Load(ref D3D10_MESSAGE_CATEGORY val, BinaryReader rdr)
        {
            val = (D3D10_MESSAGE_CATEGORY)((int)(rdr.ReadUInt32()));
        }

        /// <summary>
        /// Works the same way as the category overload. The previous content of val is ignored and
        /// overwritten.
        /// </summary>
        public static void Load(ref D3D10_MESSAGE_ID val, BinaryReader rdr)
        {
            val = (D3D10_MESSAGE_ID)((int)(rdr.ReadUInt32()));
        }
        #endregion
        #region LOAD ARRAY

        /// <summary>
        /// val must already be allocated with at least size elements, because this only fills
        /// existing slots. With size 0 nothing is read. If the array is shorter than size,
        /// IndexOutOfRangeException is thrown after the earlier elements have already consumed
        /// stream bytes, so the reader is left in the middle of the data.
        /// </summary>
        public static void LoadArray(ref RECT[] val, UInt32 size, BinaryReader rdr)
        {
            for (UInt32 i = 0; i < size; ++i)
            {
                val[i] = LoadRECT(rdr);
            }
        }

        /// <summary>
        /// Every element is followed by three padding bytes that are read and thrown away. For size
        /// 2, this consumes two encoded structures plus 6 bytes. At end of stream ReadBytes returns
        /// a shorter array instead of throwing, so a truncated gap is not detected here. The layout
        /// must match the EncodeArray overload for this type.
        /// </summary>
        public static void LoadArray(ref D3D11_RENDER_TARGET_BLEND_DESC[] val, UInt32 size, BinaryReader rdr)
        {
            for (UInt32 i = 0; i < size; ++i)
            {
                val[i] = LoadD3D11_RENDER_TARGET_BLEND_DESC(rdr);					// structure
                // Extra bytes for struct alignment
                rdr.ReadBytes(3);
            }
        }

        /// <summary>
        /// Uses the same three-byte gap after each element as the other blend-description overload.
        /// Removing the ReadBytes call would shift every later field by three bytes.
        /// </summary>
        public static void LoadArray(ref D3D11_RENDER_TARGET_BLEND_DESC1[] val, UInt32 size, BinaryReader rdr)
        {
            for (UInt32 i = 0; i < size; ++i)
            {
                val[i] = LoadD3D11_RENDER_TARGET_BLEND_DESC1(rdr);					// structure
                // Extra bytes for struct alignment
                rdr.ReadBytes(3);
            }
        }

        /// <summary>
        /// Viewports are read back to back with no padding between elements.
        /// </summary>
        public static void LoadArray(ref D3D11_VIEWPORT[] val, UInt32 size, BinaryReader rdr)
        {
            for (UInt32 i = 0; i < size; ++i)
            {
                val[i] = LoadD3D11_VIEWPORT(rdr);		// structure;
            }
        }

        /// <summary>
        /// Each entry is followed by exactly one padding byte. ReadByte throws EndOfStreamException
        /// at end of stream, so unlike the three-byte gap above, a missing pad byte fails here.
        /// </summary>
        public static void LoadArray(ref D3D11_SO_DECLARATION_ENTRY[] val, UInt32 size, BinaryReader rdr)
        {
            for (UInt32 i = 0; i < size; ++i)
            {
                val[i] = LoadD3D11_SO_DECLARATION_ENTRY(rdr);		// structure;
                // Extra bytes for struct alignment
                rdr.ReadByte();
            }
        }

        /// <summary>
        /// No padding. Any nested data in an element is read entirely by the element loader before
        /// the next element starts.
        /// </summary>
        public static void LoadArray(ref D3D11_INPUT_ELEMENT_DESC[] val, UInt32 size, BinaryReader rdr)
        {
            for (UInt32 i = 0; i < size; ++i)
            {
                val[i] = LoadD3D11_INPUT_ELEMENT_DESC(rdr);					// structure
            }
        }

        /// <summary>
        /// Elements are read back to back. How far each element extends in the stream depends only
        /// on LoadD3D11_SUBRESOURCE_DATA.
        /// </summary>
        public static void LoadArray(ref D3D11_SUBRESOURCE_DATA[] val, UInt32 size, BinaryReader rdr)
        {
            for (UInt32 i = 0; i < size; ++i)
            {
                val[i] = LoadD3D11_SUBRESOURCE_DATA(rdr);					// structure
            }
        }

        /// <summary>
        /// Each feature level is a signed 32-bit value cast straight to the enum. This mirrors the
        /// (int) write in the matching EncodeArray overload.
        /// </summary>
        public static void LoadArray(ref D3D_FEATURE_LEVEL[] val, UInt32 size, BinaryReader rdr)
        {
            for (UInt32 i = 0; i < size; ++i)
            {
                val[i] = (D3D_FEATURE_LEVEL)rdr.ReadInt32();
            }
        }
        /// <summary>
        /// The EncodeArray overloads mirror LoadArray element for element. Exactly size elements
        /// are written, so val must hold at least that many or the loop throws partway through and
        /// leaves a partial record in the writer.
        /// </summary>
        public static void EncodeArray(BinaryWriter wrw, RECT[] val, UInt32 size)
        {
            for (UInt32 i = 0; i < size; ++i)
            {
                EncodeRECT(wrw, val[i]);
            }
        }

        public static void EncodeArray(BinaryWriter wrw, D3D11_RENDER_TARGET_BLEND_DESC[] val, UInt32 size)
        {
            // One shared three-byte zero buffer is written after each element. It fills the gap
            // that LoadArray skips. Its content is never interpreted on load, only its length
            // matters.
            byte[] bytes = { 0, 0, 0 };

            for (UInt32 i = 0; i < size; ++i)
            {
                EncodeD3D11_RENDER_TARGET_BLEND_DESC(wrw, val[i]);
                wrw.Write(bytes);
            }
        }

        /// <summary>
        /// Same three-byte gap as the other blend-description encoder, to match the DESC1 LoadArray
        /// overload.
        /// </summary>
        public static void EncodeArray(BinaryWriter wrw, D3D11_RENDER_TARGET_BLEND_DESC1[] val, UInt32 size)
        {
            byte[] bytes = { 0, 0, 0 };

            for (UInt32 i = 0; i < size; ++i)
            {
                EncodeD3D11_RENDER_TARGET_BLEND_DESC1(wrw, val[i]);
                wrw.Write(bytes);
            }
        }

        /// <summary>
        /// Viewports are written with no gap, matching the load side.
        /// </summary>
        public static void EncodeArray(BinaryWriter wrw, D3D11_VIEWPORT[] val, UInt32 size)
        {
            for (UInt32 i = 0; i < size; ++i)
            {
                EncodeD3D11_VIEWPORT(wrw, val[i]);
            }
        }

        public static void EncodeArray(BinaryWriter wrw, D3D11_SO_DECLARATION_ENTRY[] val, UInt32 size)
        {
            // A byte variable selects the Write(byte) overload, which emits exactly one byte and
            // pairs with the single ReadByte in the loader.
            byte bytes = 0;

            for (UInt32 i = 0; i < size; ++i)
            {
                EncodeD3D11_SO_DECLARATION_ENTRY(wrw, val[i]);
                wrw.Write(bytes);
            }
        }

        /// <summary>
        /// No padding. The element encoder alone decides how many bytes each element takes.
        /// </summary>
        public static void EncodeArray(BinaryWriter wrw, D3D11_INPUT_ELEMENT_DESC[] val, UInt32 size)
        {
            for (UInt32 i = 0; i < size; ++i)
            {
                EncodeD3D11_INPUT_ELEMENT_DESC(wrw, val[i]);
            }
        }

        /// <summary>
        /// Written back to back, in the order LoadD3D11_SUBRESOURCE_DATA expects them.
        /// </summary>
        public static void EncodeArray(BinaryWriter wrw, D3D11_SUBRESOURCE_DATA[] val, UInt32 size)
        {
            for (UInt32 i = 0; i < size; ++i)
            {
                EncodeD3D11_SUBRESOURCE_DATA(wrw, val[i]);
            }
        }

        public static void EncodeArray(BinaryWriter wrw, D3D_FEATURE_LEVEL[] val, UInt32 size)
        {
            for (UInt32 i = 0; i < size; ++i)
            {
                // Casting to int selects Write(int), which always emits four little-endian bytes
                // whatever the enum's underlying type is.
                wrw.Write((int)val[i]);
            }
        }

        #endregion
        #endregion
        #region CONVERT ARRAYS BETWEEN 32 AND 64 BIT

        /// <summary>
        /// The explicit cast is unchecked, so only the low 32 bits survive. For example,
        /// 0x100000005 becomes 5. Dst must already hold size elements, and only its elements are
        /// assigned.
        /// </summary>
        public static void CopyArray64to32(UInt64[] Src, ref UInt32[] Dst, UInt32 size)
        {
            for (UInt32 i = 0; i < size; ++i)
            {
                Dst[i] = (UInt32)Src[i];
            }
        }


        /// <summary>
        /// Widening from 32 to 64 bits is implicit and loses nothing. Src and Dst must both have at
        /// least size elements.
        /// </summary>
        public static void CopyArray32to64(UInt32[] Src, ref UInt64[] Dst, UInt32 size)
        {
            for (UInt32 i = 0; i < size; ++i)
            {
                Dst[i] = Src[i];
            }
        }
        #endregion

        /// <summary>
        /// A fixed lookup from one 16-bit token to another. Each listed input returns its paired
        /// value, so 49 gives 12492 and 596 gives 12819. Any unlisted input, including 0, returns
        /// 0, so a 0 result cannot tell an unlisted token apart from a token that maps to 0.
        /// </summary>
        public static UInt16 RemapErgToken(UInt16 inApiEntryType)
        {
            UInt16 ApiEntryType = inApiEntryType;
            switch (ApiEntryType)
            {
                case 49:
                    return 12492;
                case 50:
                    return 12489;
                case 578:
                    return 12549;
                case 51:
                    return 12490;
                case 52:
                    return 12491;
                case 62:
                    return 12486;
                case 63:
                    return 12488;
                case 64:
                    return 12485;
                case 53:
                    return 12480;
                case 54:
                    return 12481;
                case 55:
                    return 12452;
                case 57:
                    return 12451;
                case 56:
                    return 12477;
                case 58:
                    return 12459;
                case 60:
                    return 12460;
                case 59:
                    return 12478;
                case 61:
                    return 12479;
                case 580:
                    return 12550;
                case 581:
                    return 12493;
                case 582:
                    return 12453;
                case 66:
                    return 12496;
                case 583:
                    return 12487;
                case 65:
                    return 12497;
                case 584:
                    return 12469;
                case 577:
                    return 12466;
                case 579:
                    return 12467;
                case 585:
                    return 12446;
                case 586:
                    return 12501;
                case 587:
                    return 12505;
                case 588:
                    return 12461;
                case 589:
                    return 12455;
                case 590:
                    return 12510;
                case 591:
                    return 12814;
                case 592:
                    return 12815;
                case 593:
                    return 12816;
                case 594:
                    return 12817;
                case 595:
                    return 12818;
                case 596:
                    return 12819;

                // Any input not listed above, such as 100, ends here.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// The two fields are read in order by the Load overloads that match their types. The
        /// encoder below writes them in the same order.
        /// </summary>
        public static D3D10_BUFFER_RTV LoadD3D10_BUFFER_RTV(BinaryReader rdr)
        {
            D3D10_BUFFER_RTV tp = new D3D10_BUFFER_RTV();
            Load(ref tp.FirstElement, rdr);		// 32-bit
            Load(ref tp.NumElements, rdr);		// 32-bit
            return tp;
        }
        /// <summary>
        /// BinaryWriter.Write picks its overload from each field's type. That width must equal what
        /// the corresponding Load overload reads, or the loaded fields will shift.
        /// </summary>
        public static void EncodeD3D10_BUFFER_RTV(BinaryWriter wrw, D3D10_BUFFER_RTV in_pObject)
        {
            wrw.Write(in_pObject.FirstElement);
            wrw.Write(in_pObject.NumElements);

        }
        /// <summary>
        /// Same two-field layout as the render-target buffer view, read in the same order.
        /// </summary>
        public static D3D10_BUFFER_SRV LoadD3D10_BUFFER_SRV(BinaryReader rdr)
        {
            D3D10_BUFFER_SRV tp = new D3D10_BUFFER_SRV();
            Load(ref tp.FirstElement, rdr);		// 32-bit
            Load(ref tp.NumElements, rdr);		// 32-bit
            return tp;
        }
        public static void EncodeD3D10_BUFFER_SRV(BinaryWriter wrw, D3D10_BUFFER_SRV in_pObject)
        {
            wrw.Write(in_pObject.FirstElement);
            wrw.Write(in_pObject.NumElements);

        }
        /// <summary>
        /// Four enum values of four bytes each, 16 bytes in total. The order fail, depth-fail,
        /// pass, func must stay the same in the encoder.
        /// </summary>
        public static D3D10_DEPTH_STENCILOP_DESC LoadD3D10_DEPTH_STENCILOP_DESC(BinaryReader rdr)
        {
            D3D10_DEPTH_STENCILOP_DESC tp = new D3D10_DEPTH_STENCILOP_DESC();
            tp.StencilFailOp = (D3D10_STENCIL_OP)rdr.ReadUInt32();		// 32-bit
            tp.StencilDepthFailOp = (D3D10_STENCIL_OP)rdr.ReadUInt32();		// 32-bit
            tp.StencilPassOp = (D3D10_STENCIL_OP)rdr.ReadUInt32();		// 32-bit
            tp.StencilFunc = (D3D10_COMPARISON_FUNC)rdr.ReadUInt32();		// 32-bit
            return tp;
        }
        public static void EncodeD3D10_DEPTH_STENCILOP_DESC(BinaryWriter wrw, D3D10_DEPTH_STENCILOP_DESC in_pObject)
        {
            // Casting each enum to UInt32 forces a four-byte write that matches the ReadUInt32
            // calls in the loader.
            wrw.Write((UInt32)in_pObject.StencilFailOp);
            wrw.Write((UInt32)in_pObject.StencilDepthFailOp);
            wrw.Write((UInt32)in_pObject.StencilPassOp);
            wrw.Write((UInt32)in_pObject.StencilFunc);

        }
        /// <summary>
        /// Three fields in the order mip slice, first slice, count. The same order is used by the
        /// other non-multisample array view loaders.
        /// </summary>
        public static D3D10_TEX1D_ARRAY_DSV LoadD3D10_TEX1D_ARRAY_DSV(BinaryReader rdr)
        {
            D3D10_TEX1D_ARRAY_DSV tp = new D3D10_TEX1D_ARRAY_DSV();
            Load(ref tp.MipSlice, rdr);		// 32-bit
            Load(ref tp.FirstArraySlice, rdr);		// 32-bit
            Load(ref tp.ArraySize, rdr);		// 32-bit
            return tp;
        }
        public static void EncodeD3D10_TEX1D_ARRAY_DSV(BinaryWriter wrw, D3D10_TEX1D_ARRAY_DSV in_pObject)
        {
            wrw.Write(in_pObject.MipSlice);
            wrw.Write(in_pObject.FirstArraySlice);
            wrw.Write(in_pObject.ArraySize);

        }
        /// <summary>
        /// Same three-field layout as the depth-stencil array view.
        /// </summary>
        public static D3D10_TEX1D_ARRAY_RTV LoadD3D10_TEX1D_ARRAY_RTV(BinaryReader rdr)
        {
            D3D10_TEX1D_ARRAY_RTV tp = new D3D10_TEX1D_ARRAY_RTV();
            Load(ref tp.MipSlice, rdr);		// 32-bit
            Load(ref tp.FirstArraySlice, rdr);		// 32-bit
            Load(ref tp.ArraySize, rdr);		// 32-bit
            return tp;
        }
        public static void EncodeD3D10_TEX1D_ARRAY_RTV(BinaryWriter wrw, D3D10_TEX1D_ARRAY_RTV in_pObject)
        {
            wrw.Write(in_pObject.MipSlice);
            wrw.Write(in_pObject.FirstArraySlice);
            wrw.Write(in_pObject.ArraySize);

        }
        /// <summary>
        /// Shader-resource array views start with the mip range and then the slice range, four
        /// fields in total.
        /// </summary>
        public static D3D10_TEX1D_ARRAY_SRV LoadD3D10_TEX1D_ARRAY_SRV(BinaryReader rdr)
        {
            D3D10_TEX1D_ARRAY_SRV tp = new D3D10_TEX1D_ARRAY_SRV();
            Load(ref tp.MostDetailedMip, rdr);		// 32-bit
            Load(ref tp.MipLevels, rdr);		// 32-bit
            Load(ref tp.FirstArraySlice, rdr);		// 32-bit
            Load(ref tp.ArraySize, rdr);		// 32-bit
            return tp;
        }
        /// <summary>
        /// Writes the mip range before the slice range, mirroring the loader.
        /// </summary>
        public static void EncodeD3D10_TEX1D_ARRAY_SRV(BinaryWriter wrw, D3D10_TEX1D_ARRAY_SRV in_pObject)
        {
            wrw.Write(in_pObject.MostDetailedMip);
            wrw.Write(in_pObject.MipLevels);
            wrw.Write(in_pObject.FirstArraySlice);
            wrw.Write(in_pObject.ArraySize);

        }
        /// <summary>
        /// Only one field is transferred for this view.
        /// </summary>
        public static D3D10_TEX1D_DSV LoadD3D10_TEX1D_DSV(BinaryReader rdr)
        {
            D3D10_TEX1D_DSV tp = new D3D10_TEX1D_DSV();
            Load(ref tp.MipSlice, rdr);		// 32-bit
            return tp;
        }
        public static void EncodeD3D10_TEX1D_DSV(BinaryWriter wrw, D3D10_TEX1D_DSV in_pObject)
        {
            wrw.Write(in_pObject.MipSlice);

        }
        /// <summary>
        /// A single field, as in the depth-stencil one-dimensional view.
        /// </summary>
        public static D3D10_TEX1D_RTV LoadD3D10_TEX1D_RTV(BinaryReader rdr)
        {
            D3D10_TEX1D_RTV tp = new D3D10_TEX1D_RTV();
            Load(ref tp.MipSlice, rdr);		// 32-bit
            return tp;
        }
        public static void EncodeD3D10_TEX1D_RTV(BinaryWriter wrw, D3D10_TEX1D_RTV in_pObject)
        {
            wrw.Write(in_pObject.MipSlice);

        }
        /// <summary>
        /// Two fields: the most detailed mip, then the mip count.
        /// </summary>
        public static D3D10_TEX1D_SRV LoadD3D10_TEX1D_SRV(BinaryReader rdr)
        {
            D3D10_TEX1D_SRV tp = new D3D10_TEX1D_SRV();
            Load(ref tp.MostDetailedMip, rdr);		// 32-bit
            Load(ref tp.MipLevels, rdr);		// 32-bit
            return tp;
        }
        public static void EncodeD3D10_TEX1D_SRV(BinaryWriter wrw, D3D10_TEX1D_SRV in_pObject)
        {
            wrw.Write(in_pObject.MostDetailedMip);
            wrw.Write(in_pObject.MipLevels);

        }
        /// <summary>
        /// Multisample array views have no mip field, only the slice range.
        /// </summary>
        public static D3D10_TEX2DMS_ARRAY_DSV LoadD3D10_TEX2DMS_ARRAY_DSV(BinaryReader rdr)
        {
            D3D10_TEX2DMS_ARRAY_DSV tp = new D3D10_TEX2DMS_ARRAY_DSV();
            Load(ref tp.FirstArraySlice, rdr);		// 32-bit
            Load(ref tp.ArraySize, rdr);		// 32-bit
            return tp;
        }
        public static void EncodeD3D10_TEX2DMS_ARRAY_DSV(BinaryWriter wrw, D3D10_TEX2DMS_ARRAY_DSV in_pObject)
        {
            wrw.Write(in_pObject.FirstArraySlice);
            wrw.Write(in_pObject.ArraySize);

        }
        /// <summary>
        /// The same two-field slice range as the multisample depth-stencil array view.
        /// </summary>
        public static D3D10_TEX2DMS_ARRAY_RTV LoadD3D10_TEX2DMS_ARRAY_RTV(BinaryReader rdr)
        {
            D3D10_TEX2DMS_ARRAY_RTV tp = new D3D10_TEX2DMS_ARRAY_RTV();
            Load(ref tp.FirstArraySlice, rdr);		// 32-bit
            Load(ref tp.ArraySize, rdr);		// 32-bit
            return tp;
        }
        public static void EncodeD3D10_TEX2DMS_ARRAY_RTV(BinaryWriter wrw, D3D10_TEX2DMS_ARRAY_RTV in_pObject)
        {
            wrw.Write(in_pObject.FirstArraySlice);
            wrw.Write(in_pObject.ArraySize);

        }
        /// <summary>
        /// Two fields, slice range only, matching its encoder.
        /// </summary>
        public static D3D10_TEX2DMS_ARRAY_SRV LoadD3D10_TEX2DMS_ARRAY_SRV(BinaryReader rdr)
        {
            D3D10_TEX2DMS_ARRAY_SRV tp = new D3D10_TEX2DMS_ARRAY_SRV();
            Load(ref tp.FirstArraySlice, rdr);		// 32-bit
            Load(ref tp.ArraySize, rdr);		// 32-bit
            return tp;
        }
        public static void EncodeD3D10_TEX2DMS_ARRAY_SRV(BinaryWriter wrw, D3D10_TEX2DMS_ARRAY_SRV in_pObject)
        {
            wrw.Write(in_pObject.FirstArraySlice);
            wrw.Write(in_pObject.ArraySize);

        }
        /// <summary>
        /// The field is still read even though its name marks it unused, so the stream position
        /// stays in step with the encoder, which writes it too.
        /// </summary>
        public static D3D10_TEX2DMS_DSV LoadD3D10_TEX2DMS_DSV(BinaryReader rdr)
        {
            D3D10_TEX2DMS_DSV tp = new D3D10_TEX2DMS_DSV();
            Load(ref tp.UnusedField_NothingToDefine, rdr);		// 32-bit
            return tp;
        }
        public static void EncodeD3D10_TEX2DMS_DSV(BinaryWriter wrw, D3D10_TEX2DMS_DSV in_pObject)
        {
            wrw.Write(in_pObject.UnusedField_NothingToDefine);

        }
        /// <summary>
        /// Keeps the placeholder field for the same alignment reason as the depth-stencil variant.
        /// </summary>
        public static D3D10_TEX2DMS_RTV LoadD3D10_TEX2DMS_RTV(BinaryReader rdr)
        {
            D3D10_TEX2DMS_RTV tp = new D3D10_TEX2DMS_RTV();
            Load(ref tp.UnusedField_NothingToDefine, rdr);		// 32-bit
            return tp;
        }
        public static void EncodeD3D10_TEX2DMS_RTV(BinaryWriter wrw, D3D10_TEX2DMS_RTV in_pObject)
        {
            wrw.Write(in_pObject.UnusedField_NothingToDefine);

        }
        /// <summary>
        /// Reads the placeholder so the byte count matches the encoder.
        /// </summary>
        public static D3D10_TEX2DMS_SRV LoadD3D10_TEX2DMS_SRV(BinaryReader rdr)
        {
            D3D10_TEX2DMS_SRV tp = new D3D10_TEX2DMS_SRV();
            Load(ref tp.UnusedField_NothingToDefine, rdr);		// 32-bit
            return tp;
        }
        public static void EncodeD3D10_TEX2DMS_SRV(BinaryWriter wrw, D3D10_TEX2DMS_SRV in_pObject)
        {
            wrw.Write(in_pObject.UnusedField_NothingToDefine);

        }
        /// <summary>
        /// Three fields in the order mip slice, first slice, count.
        /// </summary>
        public static D3D10_TEX2D_ARRAY_DSV LoadD3D10_TEX2D_ARRAY_DSV(BinaryReader rdr)
        {
            D3D10_TEX2D_ARRAY_DSV tp = new D3D10_TEX2D_ARRAY_DSV();
            Load(ref tp.MipSlice, rdr);		// 32-bit
            Load(ref tp.FirstArraySlice, rdr);		// 32-bit
            Load(ref tp.ArraySize, rdr);		// 32-bit
            return tp;
        }
        public static void EncodeD3D10_TEX2D_ARRAY_DSV(BinaryWriter wrw, D3D10_TEX2D_ARRAY_DSV in_pObject)
        {
            wrw.Write(in_pObject.MipSlice);
            wrw.Write(in_pObject.FirstArraySlice);
            wrw.Write(in_pObject.ArraySize);

        }
        /// <summary>
        /// Same field order as the two-dimensional depth-stencil array view.
        /// </summary>
        public static D3D10_TEX2D_ARRAY_RTV LoadD3D10_TEX2D_ARRAY_RTV(BinaryReader rdr)
        {
            D3D10_TEX2D_ARRAY_RTV tp = new D3D10_TEX2D_ARRAY_RTV();
            Load(ref tp.MipSlice, rdr);		// 32-bit
            Load(ref tp.FirstArraySlice, rdr);		// 32-bit
            Load(ref tp.ArraySize, rdr);		// 32-bit
            return tp;
        }
        public static void EncodeD3D10_TEX2D_ARRAY_RTV(BinaryWriter wrw, D3D10_TEX2D_ARRAY_RTV in_pObject)
        {
            wrw.Write(in_pObject.MipSlice);
            wrw.Write(in_pObject.FirstArraySlice);
            wrw.Write(in_pObject.ArraySize);

        }
        /// <summary>
        /// Mip range first, then slice range, the same order as the one-dimensional shader-resource
        /// array view.
        /// </summary>
        public static D3D10_TEX2D_ARRAY_SRV LoadD3D10_TEX2D_ARRAY_SRV(BinaryReader rdr)
        {
            D3D10_TEX2D_ARRAY_SRV tp = new D3D10_TEX2D_ARRAY_SRV();
            Load(ref tp.MostDetailedMip, rdr);		// 32-bit
            Load(ref tp.MipLevels, rdr);		// 32-bit
            Load(ref tp.FirstArraySlice, rdr);		// 32-bit
            Load(ref tp.ArraySize, rdr);		// 32-bit
            return tp;
        }
        public static void EncodeD3D10_TEX2D_ARRAY_SRV(BinaryWriter wrw, D3D10_TEX2D_ARRAY_SRV in_pObject)
        {
            wrw.Write(in_pObject.MostDetailedMip);
            wrw.Write(in_pObject.MipLevels);
            wrw.Write(in_pObject.FirstArraySlice);
            wrw.Write(in_pObject.ArraySize);

        }
        /// <summary>
        /// A single mip slice field.
        /// </summary>
        public static D3D10_TEX2D_DSV LoadD3D10_TEX2D_DSV(BinaryReader rdr)
        {
            D3D10_TEX2D_DSV tp = new D3D10_TEX2D_DSV();
            Load(ref tp.MipSlice, rdr);		// 32-bit
            return tp;
        }
        public static void EncodeD3D10_TEX2D_DSV(BinaryWriter wrw, D3D10_TEX2D_DSV in_pObject)
        {
            wrw.Write(in_pObject.MipSlice);

        }
        /// <summary>
        /// A single mip slice field, paired with the encoder below.
        /// </summary>
        public static D3D10_TEX2D_RTV LoadD3D10_TEX2D_RTV(BinaryReader rdr)
        {
            D3D10_TEX2D_RTV tp = new D3D10_TEX2D_RTV();
            Load(ref tp.MipSlice, rdr);		// 32-bit
            return tp;
        }
        public static void EncodeD3D10_TEX2D_RTV(BinaryWriter wrw, D3D10_TEX2D_RTV in_pObject)
        {
            wrw.Write(in_pObject.MipSlice);

        }
        /// <summary>
        /// Two fields: the most detailed mip, then the mip count.
        /// </summary>
        public static D3D10_TEX2D_SRV LoadD3D10_TEX2D_SRV(BinaryReader rdr)
        {
            D3D10_TEX2D_SRV tp = new D3D10_TEX2D_SRV();
            Load(ref tp.MostDetailedMip, rdr);		// 32-bit
            Load(ref tp.MipLevels, rdr);		// 32-bit
            return tp;
        }
        public static void EncodeD3D10_TEX2D_SRV(BinaryWriter wrw, D3D10_TEX2D_SRV in_pObject)
        {
            wrw.Write(in_pObject.MostDetailedMip);
            wrw.Write(in_pObject.MipLevels);

        }
        /// <summary>
        /// Three-dimensional targets use a depth range in place of an array slice range: mip slice,
        /// first depth slice, depth count.
        /// </summary>
        public static D3D10_TEX3D_RTV LoadD3D10_TEX3D_RTV(BinaryReader rdr)
        {
            D3D10_TEX3D_RTV tp = new D3D10_TEX3D_RTV();
            Load(ref tp.MipSlice, rdr);		// 32-bit
            Load(ref tp.FirstWSlice, rdr);		// 32-bit
            Load(ref tp.WSize, rdr);		// 32-bit
            return tp;
        }
        public static void EncodeD3D10_TEX3D_RTV(BinaryWriter wrw, D3D10_TEX3D_RTV in_pObject)
        {
            wrw.Write(in_pObject.MipSlice);
            wrw.Write(in_pObject.FirstWSlice);
            wrw.Write(in_pObject.WSize);

        }
        /// <summary>
        /// Two fields, with the same layout as the other shader-resource views that have no slice
        /// range.
        /// </summary>
        public static D3D10_TEX3D_SRV LoadD3D10_TEX3D_SRV(BinaryReader rdr)
        {
            D3D10_TEX3D_SRV tp = new D3D10_TEX3D_SRV();
            Load(ref tp.MostDetailedMip, rdr);		// 32-bit
            Load(ref tp.MipLevels, rdr);		// 32-bit
            return tp;
        }
        public static void EncodeD3D10_TEX3D_SRV(BinaryWriter wrw, D3D10_TEX3D_SRV in_pObject)
        {
            wrw.Write(in_pObject.MostDetailedMip);
            wrw.Write(in_pObject.MipLevels);

        }
        /// <summary>
        /// The cube view has the same two-field mip range layout.
        /// </summary>
        public static D3D10_TEXCUBE_SRV LoadD3D10_TEXCUBE_SRV(BinaryReader rdr)
        {
            D3D10_TEXCUBE_SRV tp = new D3D10_TEXCUBE_SRV();
            Load(ref tp.MostDetailedMip, rdr);		// 32-bit
            Load(ref tp.MipLevels, rdr);		// 32-bit
            return tp;
        }
        public static void EncodeD3D10_TEXCUBE_SRV(BinaryWriter wrw, D3D10_TEXCUBE_SRV in_pObject)
        {
            wrw.Write(in_pObject.MostDetailedMip);
            wrw.Write(in_pObject.MipLevels);

        }
        /// <summary>
        /// The nested structure loaders run first and consume their own bytes, so the read order is
        /// OMAC, then GUID, then the two 32-bit fields. Reordering these calls would misread every
        /// following field.
        /// </summary>
        public static D3D11_AUTHENTICATED_CONFIGURE_INPUT LoadD3D11_AUTHENTICATED_CONFIGURE_INPUT(BinaryReader rdr)
        {
            D3D11_AUTHENTICATED_CONFIGURE_INPUT tp = new D3D11_AUTHENTICATED_CONFIGURE_INPUT();
            tp.omac = LoadD3D11_OMAC(rdr);		// structure

            tp.ConfigureType = LoadGUID(rdr);		// structure
            Load(ref tp.hChannel, rdr);		// 32-bit
            Load(ref tp.SequenceNumber, rdr);		// 32-bit
            return tp;
        }
        /// <summary>
        /// The fully qualified parameter type is the same BinaryWriter used elsewhere. The write
        /// order must match the loader exactly.
        /// </summary>
        public static void EncodeD3D11_AUTHENTICATED_CONFIGURE_INPUT(System.IO.BinaryWriter wrw, D3D11_AUTHENTICATED_CONFIGURE_INPUT in_pObject)
        {
            EncodeD3D11_OMAC(wrw, in_pObject.omac);		// structure

            EncodeGUID(wrw, in_pObject.ConfigureType);		// structure
            wrw.Write(in_pObject.hChannel);
            wrw.Write(in_pObject.SequenceNumber);

        }
    }
}
