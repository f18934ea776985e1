/*
 * Converts recorded device-context calls between record objects and a flat, little-endian byte
 * layout. Each record type has a Load method, which reads a byte array into a new record, and an
 * Encode method, which writes a record into a newly allocated array. Every layout starts with
 * ParentId and ObjectId. Each is stored as a 64-bit value and narrowed to uint on load, and the
 * call's own fields follow in a fixed order. Object handles are also widened to 64 bits on write
 * and truncated on read, and each optional array or structure is preceded by a one-byte presence
 * flag. Load and Encode for the same record must list fields in the same order, because nothing in
 * the stream marks where one field ends and the next begins.
 */
using Database.Liaisons.DX11;
using Database.Liaisons;
using Database;

namespace Database.Liaisons.DX11
{
    public partial class DX11PayloadLoader
    {
        /// <summary>
        /// Reads the two 64-bit identifiers and then Return, using the shared Load overload for
        /// Return's declared type. Reading starts at offset 0 of in_Data, and any bytes after the
        /// last field are ignored.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_ADDREF LoadID3D11DEVICECONTEXT1_ADDREF(byte[] in_Data)
        {
            // The stream wraps in_Data without copying it, so the reader sees the caller's array
            // as it is. A null in_Data fails here, on the Length access, before any record is
            // created.
            System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
            ID3D11DEVICECONTEXT1_ADDREF ret = new ID3D11DEVICECONTEXT1_ADDREF();
            // uTemp64 is scratch space reused for every 64-bit field. Each Load overwrites it
            // before the narrowing cast, so no value carries over from one field to the next.
            ulong uTemp64 = 0;
            // The cast to uint keeps only the low 32 bits in the default unchecked context. For
            // example, a stored 0x1_0000_0007 yields ParentId 7.
            Load(ref uTemp64, reader); ret.ParentId = (uint)uTemp64;
            Load(ref uTemp64, reader); ret.ObjectId = (uint)uTemp64;
            Load(ref ret.Return, reader);
            return ret;
        }
        /// <summary>
        /// Writes fields in the same order that LoadID3D11DEVICECONTEXT1_ADDREF reads them, so
        /// encoding and then loading gives back the same identifiers and Return.
        /// </summary>
        public static byte[] EncodeID3D11DEVICECONTEXT1_ADDREF(ID3D11DEVICECONTEXT1_ADDREF in_pObject)
        {
            // EncodeSize fixes the output length. A MemoryStream over a supplied array cannot
            // grow, so writing past its end throws NotSupportedException, while any bytes left
            // unwritten stay zero.
            byte[] data = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream stream = new System.IO.MemoryStream(data, 0, data.Length);
            // Identifiers are widened to ulong before writing so that each takes 8 bytes, matching
            // the 64-bit reads on load. A uint round-trips unchanged: ObjectId 42 is written as 2A
            // 00 00 00 00 00 00 00.
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
            { ulong uTemp64 = in_pObject.ParentId; writer.Write(uTemp64); }
            { ulong uTemp64 = in_pObject.ObjectId; writer.Write(uTemp64); }
            writer.Write(in_pObject.Return);
            // Only the filled array is returned; the writer and stream exist just to fill it.
            return data;
        }
        /// <summary>
        /// Uses the common header followed by the pAsync handle as a third 64-bit field, which is
        /// narrowed to uint like the identifiers.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_BEGIN LoadID3D11DEVICECONTEXT1_BEGIN(byte[] in_Data)
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
            ID3D11DEVICECONTEXT1_BEGIN ret = new ID3D11DEVICECONTEXT1_BEGIN();
            ulong uTemp64 = 0;
            Load(ref uTemp64, reader); ret.ParentId = (uint)uTemp64;
            Load(ref uTemp64, reader); ret.ObjectId = (uint)uTemp64;
            Load(ref uTemp64, reader); ret.pAsync = (uint)uTemp64;
            return ret;
        }
        public static byte[] EncodeID3D11DEVICECONTEXT1_BEGIN(ID3D11DEVICECONTEXT1_BEGIN in_pObject)
        {
            // The three widened values put 24 bytes of field data at the start. If EncodeSize is
            // larger, the remaining bytes stay zero.
            byte[] data = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream stream = new System.IO.MemoryStream(data, 0, data.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
            { ulong uTemp64 = in_pObject.ParentId; writer.Write(uTemp64); }
            { ulong uTemp64 = in_pObject.ObjectId; writer.Write(uTemp64); }
            { ulong uTemp64 = in_pObject.pAsync; writer.Write(uTemp64); }
            return data;
        }
        /// <summary>
        /// After the header and the view handle come ClearFlags, Depth and Stencil. These are read
        /// by the Load overloads for their declared types, so their widths on the wire come from
        /// those types rather than from a fixed 8 bytes.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_CLEARDEPTHSTENCILVIEW LoadID3D11DEVICECONTEXT1_CLEARDEPTHSTENCILVIEW(byte[] in_Data)
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
            ID3D11DEVICECONTEXT1_CLEARDEPTHSTENCILVIEW ret = new ID3D11DEVICECONTEXT1_CLEARDEPTHSTENCILVIEW();
            ulong uTemp64 = 0;
            Load(ref uTemp64, reader); ret.ParentId = (uint)uTemp64;
            Load(ref uTemp64, reader); ret.ObjectId = (uint)uTemp64;
            Load(ref uTemp64, reader); ret.pDepthStencilView = (uint)uTemp64;
            // These three fields load straight into the record rather than through uTemp64,
            // because they are stored in their own types, not widened.
            Load(ref ret.ClearFlags, reader);
            Load(ref ret.Depth, reader);
            Load(ref ret.Stencil, reader);
            return ret;
        }
        public static byte[] EncodeID3D11DEVICECONTEXT1_CLEARDEPTHSTENCILVIEW(ID3D11DEVICECONTEXT1_CLEARDEPTHSTENCILVIEW in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream stream = new System.IO.MemoryStream(data, 0, data.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
            { ulong uTemp64 = in_pObject.ParentId; writer.Write(uTemp64); }
            { ulong uTemp64 = in_pObject.ObjectId; writer.Write(uTemp64); }
            { ulong uTemp64 = in_pObject.pDepthStencilView; writer.Write(uTemp64); }
            // Each is written with its declared type, matching the direct reads on the load side.
            writer.Write(in_pObject.ClearFlags);
            writer.Write(in_pObject.Depth);
            writer.Write(in_pObject.Stencil);
            return data;
        }
        /// <summary>
        /// The clear color is optional. A one-byte flag after the view handle says whether four
        /// floats follow. When the flag is false, ColorRGBA is left unassigned and nothing more is
        /// read.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_CLEARRENDERTARGETVIEW LoadID3D11DEVICECONTEXT1_CLEARRENDERTARGETVIEW(byte[] in_Data)
        {
            // uTempArrayLength stays 0 unless an optional array is present. Its only use is as the
            // element count passed to LoadArray.
            uint uTempArrayLength = 0;
            System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
            ID3D11DEVICECONTEXT1_CLEARRENDERTARGETVIEW ret = new ID3D11DEVICECONTEXT1_CLEARRENDERTARGETVIEW();
            ulong uTemp64 = 0;
            Load(ref uTemp64, reader); ret.ParentId = (uint)uTemp64;
            Load(ref uTemp64, reader); ret.ObjectId = (uint)uTemp64;
            Load(ref uTemp64, reader); ret.pRenderTargetView = (uint)uTemp64;
            // ReadBoolean consumes one byte and treats any nonzero value as true. If the data ends
            // here, it throws EndOfStreamException.
            ret.bColorRGBAPtr = reader.ReadBoolean();
            if ( ret.bColorRGBAPtr )
            {
                 // The color count is fixed at 4 rather than taken from the data, so no other
                 // field affects how many floats are read.
                 uTempArrayLength = 4;
                 // A fresh array of that size is allocated before LoadArray fills it through the
                 // ref parameter.
                 ret.ColorRGBA = new float[ uTempArrayLength ];
                 LoadArray(ref ret.ColorRGBA, uTempArrayLength, reader );
            }
            return ret;
        }
        public static byte[] EncodeID3D11DEVICECONTEXT1_CLEARRENDERTARGETVIEW(ID3D11DEVICECONTEXT1_CLEARRENDERTARGETVIEW in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            uint uTempArrayLength = 0;
            System.IO.MemoryStream stream = new System.IO.MemoryStream(data, 0, data.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
            { ulong uTemp64 = in_pObject.ParentId; writer.Write(uTemp64); }
            { ulong uTemp64 = in_pObject.ObjectId; writer.Write(uTemp64); }
            { ulong uTemp64 = in_pObject.pRenderTargetView; writer.Write(uTemp64); }
            // The flag goes out as a single byte before the color, mirroring the read order.
            writer.Write(in_pObject.bColorRGBAPtr);
            if ( in_pObject.bColorRGBAPtr )
            {
                uTempArrayLength = 4;
                // Only the flag decides whether the color is written. A ColorRGBA array that is
                // present while the flag is false is not encoded.
                EncodeArray(writer, in_pObject.ColorRGBA, uTempArrayLength );
            }
            return data;
        }
        /// <summary>
        /// Carries only the two identifiers, so its layout is 16 bytes: ParentId then ObjectId, 8
        /// bytes each.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_CLEARSTATE LoadID3D11DEVICECONTEXT1_CLEARSTATE(byte[] in_Data)
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
            ID3D11DEVICECONTEXT1_CLEARSTATE ret = new ID3D11DEVICECONTEXT1_CLEARSTATE();
            ulong uTemp64 = 0;
            Load(ref uTemp64, reader); ret.ParentId = (uint)uTemp64;
            Load(ref uTemp64, reader); ret.ObjectId = (uint)uTemp64;
            return ret;
        }
        public static byte[] EncodeID3D11DEVICECONTEXT1_CLEARSTATE(ID3D11DEVICECONTEXT1_CLEARSTATE in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream stream = new System.IO.MemoryStream(data, 0, data.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
            { ulong uTemp64 = in_pObject.ParentId; writer.Write(uTemp64); }
            { ulong uTemp64 = in_pObject.ObjectId; writer.Write(uTemp64); }
            return data;
        }
        /// <summary>
        /// Has the same shape as the render-target clear: the view handle, a one-byte flag, then
        /// four floats only when the flag is set.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_CLEARUNORDEREDACCESSVIEWFLOAT LoadID3D11DEVICECONTEXT1_CLEARUNORDEREDACCESSVIEWFLOAT(byte[] in_Data)
        {
            uint uTempArrayLength = 0;
            System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
            ID3D11DEVICECONTEXT1_CLEARUNORDEREDACCESSVIEWFLOAT ret = new ID3D11DEVICECONTEXT1_CLEARUNORDEREDACCESSVIEWFLOAT();
            ulong uTemp64 = 0;
            Load(ref uTemp64, reader); ret.ParentId = (uint)uTemp64;
            Load(ref uTemp64, reader); ret.ObjectId = (uint)uTemp64;
            Load(ref uTemp64, reader); ret.pUnorderedAccessView = (uint)uTemp64;
            ret.bValuesPtr = reader.ReadBoolean();
            if ( ret.bValuesPtr )
            {
                 uTempArrayLength = 4;
                 ret.Values = new float[ uTempArrayLength ];
                 // When bValuesPtr is false, Values is not assigned, so a caller must check the
                 // flag before using the array.
                 LoadArray(ref ret.Values, uTempArrayLength, reader );
            }
            return ret;
        }
        public static byte[] EncodeID3D11DEVICECONTEXT1_CLEARUNORDEREDACCESSVIEWFLOAT(ID3D11DEVICECONTEXT1_CLEARUNORDEREDACCESSVIEWFLOAT in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            uint uTempArrayLength = 0;
            System.IO.MemoryStream stream = new System.IO.MemoryStream(data, 0, data.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
            { ulong uTemp64 = in_pObject.ParentId; writer.Write(uTemp64); }
            { ulong uTemp64 = in_pObject.ObjectId; writer.Write(uTemp64); }
            { ulong uTemp64 = in_pObject.pUnorderedAccessView; writer.Write(uTemp64); }
            // The flag precedes the values so the loader knows whether to read four elements after
            // it.
            writer.Write(in_pObject.bValuesPtr);
            if ( in_pObject.bValuesPtr )
            {
                uTempArrayLength = 4;
                EncodeArray(writer, in_pObject.Values, uTempArrayLength );
            }
            return data;
        }
        /// <summary>
        /// Matches the float variant except that the four optional values are uint.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_CLEARUNORDEREDACCESSVIEWUINT LoadID3D11DEVICECONTEXT1_CLEARUNORDEREDACCESSVIEWUINT(byte[] in_Data)
        {
            uint uTempArrayLength = 0;
            System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
            ID3D11DEVICECONTEXT1_CLEARUNORDEREDACCESSVIEWUINT ret = new ID3D11DEVICECONTEXT1_CLEARUNORDEREDACCESSVIEWUINT();
            ulong uTemp64 = 0;
            Load(ref uTemp64, reader); ret.ParentId = (uint)uTemp64;
            Load(ref uTemp64, reader); ret.ObjectId = (uint)uTemp64;
            Load(ref uTemp64, reader); ret.pUnorderedAccessView = (uint)uTemp64;
            ret.bValuesPtr = reader.ReadBoolean();
            if ( ret.bValuesPtr )
            {
                 uTempArrayLength = 4;
                 // The elements are uint here instead of float, but the count is still fixed at 4.
                 ret.Values = new uint[ uTempArrayLength ];
                 LoadArray(ref ret.Values, uTempArrayLength, reader );
            }
            return ret;
        }
        public static byte[] EncodeID3D11DEVICECONTEXT1_CLEARUNORDEREDACCESSVIEWUINT(ID3D11DEVICECONTEXT1_CLEARUNORDEREDACCESSVIEWUINT in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            uint uTempArrayLength = 0;
            System.IO.MemoryStream stream = new System.IO.MemoryStream(data, 0, data.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
            { ulong uTemp64 = in_pObject.ParentId; writer.Write(uTemp64); }
            { ulong uTemp64 = in_pObject.ObjectId; writer.Write(uTemp64); }
            { ulong uTemp64 = in_pObject.pUnorderedAccessView; writer.Write(uTemp64); }
            writer.Write(in_pObject.bValuesPtr);
            if ( in_pObject.bValuesPtr )
            {
                uTempArrayLength = 4;
                // As in the float variant, the four elements are written only when bValuesPtr is
                // set.
                EncodeArray(writer, in_pObject.Values, uTempArrayLength );
            }
            return data;
        }
        /// <summary>
        /// Has two optional blocks: a fixed four-float color, and a rectangle list whose length
        /// comes from NumRects. NumRects sits between them and is present even when no rectangles
        /// follow, so a record with bpRectPtr false can still carry a nonzero count.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_CLEARVIEW LoadID3D11DEVICECONTEXT1_CLEARVIEW(byte[] in_Data)
        {
            uint uTempArrayLength = 0;
            System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
            ID3D11DEVICECONTEXT1_CLEARVIEW ret = new ID3D11DEVICECONTEXT1_CLEARVIEW();
            ulong uTemp64 = 0;
            Load(ref uTemp64, reader); ret.ParentId = (uint)uTemp64;
            Load(ref uTemp64, reader); ret.ObjectId = (uint)uTemp64;
            Load(ref uTemp64, reader); ret.pView = (uint)uTemp64;
            ret.bColorPtr = reader.ReadBoolean();
            if ( ret.bColorPtr )
            {
                 uTempArrayLength = 4;
                 ret.Color = new float[ uTempArrayLength ];
                 LoadArray(ref ret.Color, uTempArrayLength, reader );
            }
            // NumRects has to be read before bpRectPtr because it sizes the rectangle array below.
            // Its position also depends on whether the color was present.
            Load(ref ret.NumRects, reader);
            ret.bpRectPtr = reader.ReadBoolean();
            if ( ret.bpRectPtr )
            {
                 // The multiply and divide by RECT.EncodeSize leave the element count. For
                 // example, NumRects = 3 with RECT.EncodeSize s gives 3 * s / s = 3 rectangles.
                 uTempArrayLength = ret.NumRects * RECT.EncodeSize / RECT.EncodeSize;
                 ret.pRect = new RECT[ uTempArrayLength ];
                 // LoadArray reads that many RECTs from the current position, so the rectangles
                 // occupy the bytes right after their flag.
                 LoadArray(ref ret.pRect, uTempArrayLength, reader );
            }
            return ret;
        }
        public static byte[] EncodeID3D11DEVICECONTEXT1_CLEARVIEW(ID3D11DEVICECONTEXT1_CLEARVIEW in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            uint uTempArrayLength = 0;
            System.IO.MemoryStream stream = new System.IO.MemoryStream(data, 0, data.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
            { ulong uTemp64 = in_pObject.ParentId; writer.Write(uTemp64); }
            { ulong uTemp64 = in_pObject.ObjectId; writer.Write(uTemp64); }
            { ulong uTemp64 = in_pObject.pView; writer.Write(uTemp64); }
            writer.Write(in_pObject.bColorPtr);
            if ( in_pObject.bColorPtr )
            {
                uTempArrayLength = 4;
                EncodeArray(writer, in_pObject.Color, uTempArrayLength );
            }
            // NumRects is written unconditionally and before its flag, matching the load order.
            writer.Write(in_pObject.NumRects);
            writer.Write(in_pObject.bpRectPtr);
            if ( in_pObject.bpRectPtr )
            {
                // The count is derived the same way as on load. When the flag is set, pRect needs
                // at least NumRects elements for EncodeArray to write.
                uTempArrayLength = in_pObject.NumRects * RECT.EncodeSize / RECT.EncodeSize;
                EncodeArray(writer, in_pObject.pRect, uTempArrayLength );
            }
            return data;
        }
        /// <summary>
        /// The destination handle comes before the source handle. Both are plain 8-byte values, so
        /// the order on each side is the only thing that tells them apart.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_COPYRESOURCE LoadID3D11DEVICECONTEXT1_COPYRESOURCE(byte[] in_Data)
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
            ID3D11DEVICECONTEXT1_COPYRESOURCE ret = new ID3D11DEVICECONTEXT1_COPYRESOURCE();
            ulong uTemp64 = 0;
            Load(ref uTemp64, reader); ret.ParentId = (uint)uTemp64;
            Load(ref uTemp64, reader); ret.ObjectId = (uint)uTemp64;
            Load(ref uTemp64, reader); ret.pDstResource = (uint)uTemp64;
            Load(ref uTemp64, reader); ret.pSrcResource = (uint)uTemp64;
            return ret;
        }
        public static byte[] EncodeID3D11DEVICECONTEXT1_COPYRESOURCE(ID3D11DEVICECONTEXT1_COPYRESOURCE in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream stream = new System.IO.MemoryStream(data, 0, data.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
            { ulong uTemp64 = in_pObject.ParentId; writer.Write(uTemp64); }
            { ulong uTemp64 = in_pObject.ObjectId; writer.Write(uTemp64); }
            { ulong uTemp64 = in_pObject.pDstResource; writer.Write(uTemp64); }
            { ulong uTemp64 = in_pObject.pSrcResource; writer.Write(uTemp64); }
            return data;
        }
        /// <summary>
        /// DstAlignedByteOffset sits between the two handles. It is read with its own overload
        /// instead of through uTemp64, and pSrcView follows it.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_COPYSTRUCTURECOUNT LoadID3D11DEVICECONTEXT1_COPYSTRUCTURECOUNT(byte[] in_Data)
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
            ID3D11DEVICECONTEXT1_COPYSTRUCTURECOUNT ret = new ID3D11DEVICECONTEXT1_COPYSTRUCTURECOUNT();
            ulong uTemp64 = 0;
            Load(ref uTemp64, reader); ret.ParentId = (uint)uTemp64;
            Load(ref uTemp64, reader); ret.ObjectId = (uint)uTemp64;
            Load(ref uTemp64, reader); ret.pDstBuffer = (uint)uTemp64;
            Load(ref ret.DstAlignedByteOffset, reader);
            Load(ref uTemp64, reader); ret.pSrcView = (uint)uTemp64;
            return ret;
        }
        public static byte[] EncodeID3D11DEVICECONTEXT1_COPYSTRUCTURECOUNT(ID3D11DEVICECONTEXT1_COPYSTRUCTURECOUNT in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream stream = new System.IO.MemoryStream(data, 0, data.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
            { ulong uTemp64 = in_pObject.ParentId; writer.Write(uTemp64); }
            { ulong uTemp64 = in_pObject.ObjectId; writer.Write(uTemp64); }
            { ulong uTemp64 = in_pObject.pDstBuffer; writer.Write(uTemp64); }
            // The offset is written with its declared type, between the two widened handles,
            // exactly where the loader expects it.
            writer.Write(in_pObject.DstAlignedByteOffset);
            { ulong uTemp64 = in_pObject.pSrcView; writer.Write(uTemp64); }
            return data;
        }
        /// <summary>
        /// Reads the destination handle, subresource and X/Y/Z position, then the source handle and
        /// subresource, then an optional box. When bpSrcBoxPtr is false, pSrcBox is not assigned
        /// and no box bytes are consumed.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_COPYSUBRESOURCEREGION LoadID3D11DEVICECONTEXT1_COPYSUBRESOURCEREGION(byte[] in_Data)
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
            ID3D11DEVICECONTEXT1_COPYSUBRESOURCEREGION ret = new ID3D11DEVICECONTEXT1_COPYSUBRESOURCEREGION();
            ulong uTemp64 = 0;
            Load(ref uTemp64, reader); ret.ParentId = (uint)uTemp64;
            Load(ref uTemp64, reader); ret.ObjectId = (uint)uTemp64;
            Load(ref uTemp64, reader); ret.pDstResource = (uint)uTemp64;
            Load(ref ret.DstSubresource, reader);
            Load(ref ret.DstX, reader);
            Load(ref ret.DstY, reader);
            Load(ref ret.DstZ, reader);
            // The source handle comes after the destination coordinates rather than next to
            // pDstResource, so it gets the same 64-bit narrowing at a later offset.
            Load(ref uTemp64, reader); ret.pSrcResource = (uint)uTemp64;
            Load(ref ret.SrcSubresource, reader);
            ret.bpSrcBoxPtr = reader.ReadBoolean();
            if ( ret.bpSrcBoxPtr )
            {
                // LoadD3D11_BOX reads from the same reader, so the box fields come directly after
                // the flag byte.
                ret.pSrcBox = LoadD3D11_BOX(reader);
            }
            return ret;
        }
        public static byte[] EncodeID3D11DEVICECONTEXT1_COPYSUBRESOURCEREGION(ID3D11DEVICECONTEXT1_COPYSUBRESOURCEREGION in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream stream = new System.IO.MemoryStream(data, 0, data.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
            { ulong uTemp64 = in_pObject.ParentId; writer.Write(uTemp64); }
            { ulong uTemp64 = in_pObject.ObjectId; writer.Write(uTemp64); }
            { ulong uTemp64 = in_pObject.pDstResource; writer.Write(uTemp64); }
            writer.Write(in_pObject.DstSubresource);
            writer.Write(in_pObject.DstX);
            writer.Write(in_pObject.DstY);
            writer.Write(in_pObject.DstZ);
            { ulong uTemp64 = in_pObject.pSrcResource; writer.Write(uTemp64); }
            writer.Write(in_pObject.SrcSubresource);
            writer.Write(in_pObject.bpSrcBoxPtr);
            if ( in_pObject.bpSrcBoxPtr )
            {
                // EncodeD3D11_BOX writes into the same writer, so the box bytes follow the flag
                // directly, as the loader expects.
                EncodeD3D11_BOX(writer, in_pObject.pSrcBox);
            }
            return data;
        }
        /// <summary>
        /// Uses the COPYSUBRESOURCEREGION layout with CopyFlags appended after the optional box.
        /// Because the box is optional, CopyFlags has no fixed offset: it follows the flag directly
        /// when bpSrcBoxPtr is false, and follows the box bytes when it is true.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_COPYSUBRESOURCEREGION1 LoadID3D11DEVICECONTEXT1_COPYSUBRESOURCEREGION1(byte[] in_Data)
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
            ID3D11DEVICECONTEXT1_COPYSUBRESOURCEREGION1 ret = new ID3D11DEVICECONTEXT1_COPYSUBRESOURCEREGION1();
            ulong uTemp64 = 0;
            Load(ref uTemp64, reader); ret.ParentId = (uint)uTemp64;
            Load(ref uTemp64, reader); ret.ObjectId = (uint)uTemp64;
            Load(ref uTemp64, reader); ret.pDstResource = (uint)uTemp64;
            Load(ref ret.DstSubresource, reader);
            Load(ref ret.DstX, reader);
            Load(ref ret.DstY, reader);
            Load(ref ret.DstZ, reader);
            Load(ref uTemp64, reader); ret.pSrcResource = (uint)uTemp64;
            Load(ref ret.SrcSubresource, reader);
            ret.bpSrcBoxPtr = reader.ReadBoolean();
            if ( ret.bpSrcBoxPtr )
            {
                ret.pSrcBox = LoadD3D11_BOX(reader);
            }
            // CopyFlags must be read after the box branch. Reading it earlier would take box bytes
            // as flags whenever a box is present.
            Load(ref ret.CopyFlags, reader);
            return ret;
        }
        public static byte[] EncodeID3D11DEVICECONTEXT1_COPYSUBRESOURCEREGION1(ID3D11DEVICECONTEXT1_COPYSUBRESOURCEREGION1 in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream stream = new System.IO.MemoryStream(data, 0, data.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
            { ulong uTemp64 = in_pObject.ParentId; writer.Write(uTemp64); }
            { ulong uTemp64 = in_pObject.ObjectId; writer.Write(uTemp64); }
            { ulong uTemp64 = in_pObject.pDstResource; writer.Write(uTemp64); }
            writer.Write(in_pObject.DstSubresource);
            writer.Write(in_pObject.DstX);
            writer.Write(in_pObject.DstY);
            writer.Write(in_pObject.DstZ);
            { ulong uTemp64 = in_pObject.pSrcResource; writer.Write(uTemp64); }
            writer.Write(in_pObject.SrcSubresource);
            writer.Write(in_pObject.bpSrcBoxPtr);
            if ( in_pObject.bpSrcBoxPtr )
            {
                EncodeD3D11_BOX(writer, in_pObject.pSrcBox);
            }
            // CopyFlags is written last, after the optional box, to match the load order.
            writer.Write(in_pObject.CopyFlags);
            return data;
        }
        /// <summary>
        /// Buffer handles are 64-bit on the wire but uint in the record. Loading therefore reads
        /// NumBuffers ulongs into a temporary array and narrows them with CopyArray64to32.
        /// StartSlot and NumBuffers are read directly with their own types.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_CSGETCONSTANTBUFFERS LoadID3D11DEVICECONTEXT1_CSGETCONSTANTBUFFERS(byte[] in_Data)
        {
            uint uTempArrayLength = 0;
            System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
            ID3D11DEVICECONTEXT1_CSGETCONSTANTBUFFERS ret = new ID3D11DEVICECONTEXT1_CSGETCONSTANTBUFFERS();
            ulong uTemp64 = 0;
            Load(ref uTemp64, reader); ret.ParentId = (uint)uTemp64;
            Load(ref uTemp64, reader); ret.ObjectId = (uint)uTemp64;
            Load(ref ret.StartSlot, reader);
            Load(ref ret.NumBuffers, reader);
            ret.bppConstantBuffersPtr = reader.ReadBoolean();
            if ( ret.bppConstantBuffersPtr )
            {
                 // 8 is the width of each stored handle, and dividing by it again leaves the
                 // element count. For example, NumBuffers = 2 gives 2 * 8 / 8 = 2 handles, which
                 // is 16 bytes of handle data.
                 uTempArrayLength = ret.NumBuffers * 8 / 8;
                 { ulong[] uTempArray64 = new ulong[uTempArrayLength]; LoadArray(ref uTempArray64, uTempArrayLength, reader); ret.ppConstantBuffers = new uint[uTempArrayLength]; CopyArray64to32(uTempArray64, ref ret.ppConstantBuffers, uTempArrayLength); }
            }
            return ret;
        }
        public static byte[] EncodeID3D11DEVICECONTEXT1_CSGETCONSTANTBUFFERS(ID3D11DEVICECONTEXT1_CSGETCONSTANTBUFFERS in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            uint uTempArrayLength = 0;
            System.IO.MemoryStream stream = new System.IO.MemoryStream(data, 0, data.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
            { ulong uTemp64 = in_pObject.ParentId; writer.Write(uTemp64); }
            { ulong uTemp64 = in_pObject.ObjectId; writer.Write(uTemp64); }
            // StartSlot and NumBuffers use their declared types. NumBuffers is written even when
            // the handle flag is false.
            writer.Write(in_pObject.StartSlot);
            writer.Write(in_pObject.NumBuffers);
            writer.Write(in_pObject.bppConstantBuffersPtr);
            if ( in_pObject.bppConstantBuffersPtr )
            {
                // The uint handles are widened into a temporary ulong array with CopyArray32to64
                // before writing, so each handle takes the 8 bytes the loader reads.
                uTempArrayLength = in_pObject.NumBuffers * 8 / 8;
                { ulong[] uTempArray64 = new ulong[uTempArrayLength]; CopyArray32to64(in_pObject.ppConstantBuffers, ref uTempArray64, uTempArrayLength ); EncodeArray(writer, uTempArray64, uTempArrayLength); }
            }
            return data;
        }
        /// <summary>
        /// Extends the constant-buffer query with two more optional uint arrays, pFirstConstant and
        /// pNumConstants. Each has its own flag and is sized by NumBuffers. The three
        /// flag-and-array pairs follow one another, so each later flag's position depends on which
        /// earlier arrays were present.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_CSGETCONSTANTBUFFERS1 LoadID3D11DEVICECONTEXT1_CSGETCONSTANTBUFFERS1(byte[] in_Data)
        {
            uint uTempArrayLength = 0;
            System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
            ID3D11DEVICECONTEXT1_CSGETCONSTANTBUFFERS1 ret = new ID3D11DEVICECONTEXT1_CSGETCONSTANTBUFFERS1();
            ulong uTemp64 = 0;
            Load(ref uTemp64, reader); ret.ParentId = (uint)uTemp64;
            Load(ref uTemp64, reader); ret.ObjectId = (uint)uTemp64;
            Load(ref ret.StartSlot, reader);
            Load(ref ret.NumBuffers, reader);
            ret.bppConstantBuffersPtr = reader.ReadBoolean();
            if ( ret.bppConstantBuffersPtr )
            {
                 uTempArrayLength = ret.NumBuffers * 8 / 8;
                 { ulong[] uTempArray64 = new ulong[uTempArrayLength]; LoadArray(ref uTempArray64, uTempArrayLength, reader); ret.ppConstantBuffers = new uint[uTempArrayLength]; CopyArray64to32(uTempArray64, ref ret.ppConstantBuffers, uTempArrayLength); }
            }
            // This flag is read only after the handle array, if there is one, has been consumed,
            // which is why the three blocks must stay in this order.
            ret.bpFirstConstantPtr = reader.ReadBoolean();
            if ( ret.bpFirstConstantPtr )
            {
                 // 4 is the width of each uint entry and cancels like the 8 above. For example,
                 // NumBuffers = 3 reads 3 first-constant values.
                 uTempArrayLength = ret.NumBuffers * 4 / 4;
                 ret.pFirstConstant = new uint[ uTempArrayLength ];
                 LoadArray(ref ret.pFirstConstant, uTempArrayLength, reader );
            }
            ret.bpNumConstantsPtr = reader.ReadBoolean();
            if ( ret.bpNumConstantsPtr )
            {
                 // pNumConstants is sized by NumBuffers as well, so all three arrays share one
                 // count even though each has its own flag.
                 uTempArrayLength = ret.NumBuffers * 4 / 4;
                 ret.pNumConstants = new uint[ uTempArrayLength ];
                 LoadArray(ref ret.pNumConstants, uTempArrayLength, reader );
            }
            return ret;
        }
        public static byte[] EncodeID3D11DEVICECONTEXT1_CSGETCONSTANTBUFFERS1(ID3D11DEVICECONTEXT1_CSGETCONSTANTBUFFERS1 in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            uint uTempArrayLength = 0;
            System.IO.MemoryStream stream = new System.IO.MemoryStream(data, 0, data.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
            { ulong uTemp64 = in_pObject.ParentId; writer.Write(uTemp64); }
            { ulong uTemp64 = in_pObject.ObjectId; writer.Write(uTemp64); }
            writer.Write(in_pObject.StartSlot);
            writer.Write(in_pObject.NumBuffers);
            writer.Write(in_pObject.bppConstantBuffersPtr);
            if ( in_pObject.bppConstantBuffersPtr )
            {
                // Handles are widened exactly as in the single-array variant, so both record types
                // store their handle arrays in the same 8-byte-per-entry form.
                uTempArrayLength = in_pObject.NumBuffers * 8 / 8;
                { ulong[] uTempArray64 = new ulong[uTempArrayLength]; CopyArray32to64(in_pObject.ppConstantBuffers, ref uTempArray64, uTempArrayLength ); EncodeArray(writer, uTempArray64, uTempArrayLength); }
            }
            writer.Write(in_pObject.bpFirstConstantPtr);
            if ( in_pObject.bpFirstConstantPtr )
            {
                // pFirstConstant and pNumConstants are written as uint arrays without widening,
                // matching the direct loads.
                uTempArrayLength = in_pObject.NumBuffers * 4 / 4;
                EncodeArray(writer, in_pObject.pFirstConstant, uTempArrayLength );
            }
            writer.Write(in_pObject.bpNumConstantsPtr);
            if ( in_pObject.bpNumConstantsPtr )
            {
                uTempArrayLength = in_pObject.NumBuffers * 4 / 4;
                EncodeArray(writer, in_pObject.pNumConstants, uTempArrayLength );
            }
            return data;
        }
        /// <summary>
        /// Sampler handles follow the same pattern as the constant buffers, 64-bit on the wire and
        /// uint in memory, with NumSamplers as the count. When bppSamplersPtr is false, ppSamplers
        /// is not assigned.
        /// </summary>
        public static ID3D11DEVICECONTEXT1_CSGETSAMPLERS LoadID3D11DEVICECONTEXT1_CSGETSAMPLERS(byte[] in_Data)
        {
            uint uTempArrayLength = 0;
            System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
            ID3D11DEVICECONTEXT1_CSGETSAMPLERS ret = new ID3D11DEVICECONTEXT1_CSGETSAMPLERS();
            ulong uTemp64 = 0;
            Load(ref uTemp64, reader); ret.ParentId = (uint)uTemp64;
            Load(ref uTemp64, reader); ret.ObjectId = (uint)uTemp64;
            Load(ref ret.StartSlot, reader);
            Load(ref ret.NumSamplers, reader);
            ret.bppSamplersPtr = reader.ReadBoolean();
            if ( ret.bppSamplersPtr )
            {
                 // For example, NumSamplers = 4 reads four 8-byte handles into a temporary ulong
                 // array, then narrows each one to uint in ppSamplers.
                 uTempArrayLength = ret.NumSamplers * 8 / 8;
                 { ulong[] uTempArray64 = new ulong[uTempArrayLength]; LoadArray(ref uTempArray64, uTempArrayLength, reader); ret.ppSamplers = new uint[uTempArrayLength]; CopyArray64to32(uTempArray64, ref ret.ppSamplers, uTempArrayLength); }
            }
            return ret;
        }
    }
}
