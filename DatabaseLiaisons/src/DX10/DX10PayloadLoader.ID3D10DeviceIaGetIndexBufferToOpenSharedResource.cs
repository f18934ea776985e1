/*
 * Converts Direct3D 10 device call records to and from a flat little-endian byte layout, with one
 * static Load and one static Encode method per record type. Each Load method wraps the input array
 * in a BinaryReader and fills a new record field by field. Each Encode method writes the same
 * fields in the same order into a buffer whose size comes from the record's EncodeSize. Object
 * identifiers and interface handles travel as 64-bit values but are held as 32-bit fields in the
 * record. Each optional field or array is preceded by a one-byte presence flag, so a Load method
 * and its Encode method must stay in exact step.
 */
using System;
using System.IO;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {


        /// <summary>
        /// Reads the record in this order: three 8-byte identifiers, a flag byte, a 4-byte format
        /// when that flag is set, a second flag byte, and an offset when the second flag is set.
        /// With both flags set, 24 + 1 + 4 + 1 bytes come before the offset.
        /// </summary>
        public static ID3D10DEVICE_IAGETINDEXBUFFER LoadID3D10DEVICE_IAGETINDEXBUFFER(
            byte[] in_Data
        )
        {
            // The stream covers the whole input array. Reading past its end throws
            // EndOfStreamException, and any bytes left after the last field are ignored.
            MemoryStream Buf = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(Buf);
            ID3D10DEVICE_IAGETINDEXBUFFER Object = new ID3D10DEVICE_IAGETINDEXBUFFER();
            // This one scratch value is reused for every 64-bit field. Each Load call overwrites
            // it before it is narrowed into the record.
            UInt64 value = 0;
            Load(ref value, Reader);
            // The cast keeps only the low 32 bits. For example, a stored 0x100000007 becomes 7.
            Object.ParentId = (UInt32)value;
            Load(ref value, Reader);
            Object.ObjectId = (UInt32)value;
            Load(ref value, Reader);
            Object.pIndexBuffer = (UInt32)value;
            // ReadBoolean consumes one byte and treats any nonzero byte as true. When the flag is
            // false, Format is not read and keeps whatever value the constructor gave it.
            Object.bFormatPtr = Reader.ReadBoolean();
            if( Object.bFormatPtr )
            {
                Object.Format = (DXGI_FORMAT)Reader.ReadUInt32();
            }
            Object.bOffsetPtr = Reader.ReadBoolean();
            if( Object.bOffsetPtr )
            {
                // The Load overload is chosen by the declared type of Offset, so it reads that
                // type's width. EncodeID3D10DEVICE_IAGETINDEXBUFFER writes the same field through
                // the matching Writer.Write overload.
                Load(ref Object.Offset,Reader);
            }
            return Object;
        }
        /// <summary>
        /// Writes the fields in the same order that LoadID3D10DEVICE_IAGETINDEXBUFFER reads them.
        /// Format and Offset are written only when their flags are set.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_IAGETINDEXBUFFER(
            ID3D10DEVICE_IAGETINDEXBUFFER in_pObject
        )
        {
            UInt32 EncBufSize = in_pObject.EncodeSize;
            // A MemoryStream built over a caller-supplied array cannot grow. If EncodeSize is
            // smaller than the bytes written, the write throws NotSupportedException. If it is
            // larger, the extra trailing bytes stay zero.
            byte[] Buf = new byte[EncBufSize];
            MemoryStream MemBuf = new MemoryStream(Buf, 0, Buf.Length);
            BinaryWriter Writer = new BinaryWriter(MemBuf);
            // The 32-bit field is widened to a 64-bit value with a zero upper half. This keeps the
            // 8-byte slot that the loader reads.
            UInt64 ParentId = in_pObject.ParentId;
            Writer.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            Writer.Write(ObjectId);
            UInt64 pIndexBuffer = in_pObject.pIndexBuffer;
            Writer.Write(pIndexBuffer);
            // BinaryWriter writes a bool as a single byte, 1 or 0.
            Writer.Write(in_pObject.bFormatPtr);
            if( in_pObject.bFormatPtr )
            {
                // The enum is written as four bytes so that it matches the ReadUInt32 in the
                // loader.
                Writer.Write((UInt32)in_pObject.Format);
            }
            Writer.Write(in_pObject.bOffsetPtr);
            if( in_pObject.bOffsetPtr )
            {
                Writer.Write(in_pObject.Offset);
            }
            // Returns the whole backing array, so its length is always EncodeSize, however many
            // bytes were actually written.
            return Buf;
        }
        /// <summary>
        /// Reads a fixed 24-byte layout: three 8-byte values, each narrowed to 32 bits. This record
        /// has no optional parts.
        /// </summary>
        public static ID3D10DEVICE_IAGETINPUTLAYOUT LoadID3D10DEVICE_IAGETINPUTLAYOUT(
            byte[] in_Data
        )
        {
            MemoryStream Buf = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(Buf);
            ID3D10DEVICE_IAGETINPUTLAYOUT Object = new ID3D10DEVICE_IAGETINPUTLAYOUT();
            UInt64 value = 0;
            Load(ref value, Reader);
            Object.ParentId = (UInt32)value;
            Load(ref value, Reader);
            Object.ObjectId = (UInt32)value;
            Load(ref value, Reader);
            Object.ppInputLayout = (UInt32)value;
            return Object;
        }
        /// <summary>
        /// Always writes exactly 24 bytes. An EncodeSize below 24 throws, and one above 24 leaves
        /// zero padding at the end.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_IAGETINPUTLAYOUT(
            ID3D10DEVICE_IAGETINPUTLAYOUT in_pObject
        )
        {
            UInt32 EncBufSize = in_pObject.EncodeSize;
            byte[] Buf = new byte[EncBufSize];
            MemoryStream MemBuf = new MemoryStream(Buf, 0, Buf.Length);
            BinaryWriter Writer = new BinaryWriter(MemBuf);
            UInt64 ParentId = in_pObject.ParentId;
            Writer.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            Writer.Write(ObjectId);
            UInt64 ppInputLayout = in_pObject.ppInputLayout;
            Writer.Write(ppInputLayout);
            return Buf;
        }
        /// <summary>
        /// After the two identifiers this record has no handle field. Only the optional topology
        /// follows, behind its flag byte.
        /// </summary>
        public static ID3D10DEVICE_IAGETPRIMITIVETOPOLOGY LoadID3D10DEVICE_IAGETPRIMITIVETOPOLOGY(
            byte[] in_Data
        )
        {
            MemoryStream Buf = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(Buf);
            ID3D10DEVICE_IAGETPRIMITIVETOPOLOGY Object = new ID3D10DEVICE_IAGETPRIMITIVETOPOLOGY();
            UInt64 value = 0;
            Load(ref value, Reader);
            Object.ParentId = (UInt32)value;
            Load(ref value, Reader);
            Object.ObjectId = (UInt32)value;
            Object.bpTopologyPtr = Reader.ReadBoolean();
            if( Object.bpTopologyPtr )
            {
                // The topology is stored as four bytes and cast to the enum without a range check,
                // so an unknown number is kept as is.
                Object.pTopology = (D3D_PRIMITIVE_TOPOLOGY)Reader.ReadUInt32();
            }
            return Object;
        }
        /// <summary>
        /// Writes 16 bytes of identifiers and one flag byte, followed by four topology bytes only
        /// when the flag is set.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_IAGETPRIMITIVETOPOLOGY(
            ID3D10DEVICE_IAGETPRIMITIVETOPOLOGY in_pObject
        )
        {
            UInt32 EncBufSize = in_pObject.EncodeSize;
            byte[] Buf = new byte[EncBufSize];
            MemoryStream MemBuf = new MemoryStream(Buf, 0, Buf.Length);
            BinaryWriter Writer = new BinaryWriter(MemBuf);
            UInt64 ParentId = in_pObject.ParentId;
            Writer.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            Writer.Write(ObjectId);
            Writer.Write(in_pObject.bpTopologyPtr);
            if( in_pObject.bpTopologyPtr )
            {
                Writer.Write((UInt32)in_pObject.pTopology);
            }
            return Buf;
        }
        /// <summary>
        /// StartSlot and NumBuffers must be read before the three optional arrays, because each
        /// array's length is taken from NumBuffers. The arrays then follow in fixed order: handles,
        /// strides, offsets.
        /// </summary>
        public static ID3D10DEVICE_IAGETVERTEXBUFFERS LoadID3D10DEVICE_IAGETVERTEXBUFFERS(
            byte[] in_Data
        )
        {
            UInt32 NumElements = 0;
            MemoryStream Buf = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(Buf);
            ID3D10DEVICE_IAGETVERTEXBUFFERS Object = new ID3D10DEVICE_IAGETVERTEXBUFFERS();
            UInt64 value = 0;
            Load(ref value, Reader);
            Object.ParentId = (UInt32)value;
            Load(ref value, Reader);
            Object.ObjectId = (UInt32)value;
            // Both counts are read through Load overloads chosen by their declared types. The
            // encoder writes them back with the matching Writer.Write overloads.
            Load(ref Object.StartSlot,Reader);
            Load(ref Object.NumBuffers,Reader);
            Object.bppVertexBuffersPtr = Reader.ReadBoolean();
            if( Object.bppVertexBuffersPtr )
            {
                // Multiplying and then dividing by the same size gives NumBuffers back; for
                // example, 3 gives 24 and then 3. The product is computed in UInt32, so in an
                // unchecked context a count above 536870911 wraps before the division.
                NumElements = ( Object.NumBuffers * (UInt32)sizeof(UInt64) ) / (UInt32)sizeof(UInt64);
                // Each handle takes 8 bytes on the wire. The handles are read into a temporary
                // 64-bit array and then narrowed into the 32-bit field by CopyArray64to32.
                UInt64[] TempArray = new UInt64[NumElements];
                LoadArray(ref TempArray, NumElements, Reader);
                Object.ppVertexBuffers = new UInt32[NumElements];
                CopyArray64to32(TempArray, ref Object.ppVertexBuffers, NumElements);
            }
            // Each flag byte sits directly after the previous array. The previous array must
            // therefore be fully consumed before this flag is read, or every later field shifts.
            Object.bpStridesPtr = Reader.ReadBoolean();
            if( Object.bpStridesPtr )
            {
                // Strides are stored as 32-bit values, so they are read straight into the field
                // with no temporary array.
                NumElements = ( Object.NumBuffers * (UInt32)sizeof(UInt32) ) / (UInt32)sizeof(UInt32);
                Object.pStrides = new UInt32[NumElements];
                LoadArray(ref Object.pStrides, NumElements, Reader);
            }
            Object.bpOffsetsPtr = Reader.ReadBoolean();
            if( Object.bpOffsetsPtr )
            {
                NumElements = ( Object.NumBuffers * (UInt32)sizeof(UInt32) ) / (UInt32)sizeof(UInt32);
                Object.pOffsets = new UInt32[NumElements];
                LoadArray(ref Object.pOffsets, NumElements, Reader);
            }
            return Object;
        }
        /// <summary>
        /// Mirrors LoadID3D10DEVICE_IAGETVERTEXBUFFERS. Each array is written only when its flag is
        /// true, and its length is always taken from NumBuffers.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_IAGETVERTEXBUFFERS(
            ID3D10DEVICE_IAGETVERTEXBUFFERS in_pObject
        )
        {
            UInt32 EncBufSize = in_pObject.EncodeSize;
            UInt32 NumElements = 0;
            byte[] Buf = new byte[EncBufSize];
            MemoryStream MemBuf = new MemoryStream(Buf, 0, Buf.Length);
            BinaryWriter Writer = new BinaryWriter(MemBuf);
            UInt64 ParentId = in_pObject.ParentId;
            Writer.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            Writer.Write(ObjectId);
            Writer.Write(in_pObject.StartSlot);
            Writer.Write(in_pObject.NumBuffers);
            Writer.Write(in_pObject.bppVertexBuffersPtr);
            if( in_pObject.bppVertexBuffersPtr )
            {
                NumElements = ( in_pObject.NumBuffers * (UInt32)sizeof(UInt64) ) / (UInt32)sizeof(UInt64);
                UInt64[] TempArray = new UInt64[NumElements];
                // Widens each 32-bit handle to 64 bits so that it fills the 8-byte slot the loader
                // expects.
                CopyArray32to64(in_pObject.ppVertexBuffers, ref TempArray, NumElements);
                EncodeArray(Writer, TempArray, NumElements);
            }
            Writer.Write(in_pObject.bpStridesPtr);
            if( in_pObject.bpStridesPtr )
            {
                // The count is again NumBuffers, not the length of pStrides. The strides and
                // offsets arrays are both expected to hold at least that many entries.
                NumElements = ( in_pObject.NumBuffers * (UInt32)sizeof(UInt32) ) / (UInt32)sizeof(UInt32);
                EncodeArray(Writer, in_pObject.pStrides, NumElements);
            }
            Writer.Write(in_pObject.bpOffsetsPtr);
            if( in_pObject.bpOffsetsPtr )
            {
                NumElements = ( in_pObject.NumBuffers * (UInt32)sizeof(UInt32) ) / (UInt32)sizeof(UInt32);
                EncodeArray(Writer, in_pObject.pOffsets, NumElements);
            }
            return Buf;
        }
        /// <summary>
        /// Unlike the IAGetIndexBuffer record, Format and Offset here are always present and have
        /// no flag bytes. The layout is 24 identifier bytes, a 4-byte format, then the offset.
        /// </summary>
        public static ID3D10DEVICE_IASETINDEXBUFFER LoadID3D10DEVICE_IASETINDEXBUFFER(
            byte[] in_Data
        )
        {
            MemoryStream Buf = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(Buf);
            ID3D10DEVICE_IASETINDEXBUFFER Object = new ID3D10DEVICE_IASETINDEXBUFFER();
            UInt64 value = 0;
            Load(ref value, Reader);
            Object.ParentId = (UInt32)value;
            Load(ref value, Reader);
            Object.ObjectId = (UInt32)value;
            Load(ref value, Reader);
            Object.pIndexBuffer = (UInt32)value;
            // This is read as four bytes with no presence flag.
            Object.Format = (DXGI_FORMAT)Reader.ReadUInt32();
            Load(ref Object.Offset,Reader);
            return Object;
        }
        /// <summary>
        /// Writes 24 identifier bytes, the four-byte format and the offset, in the same order as
        /// the loader.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_IASETINDEXBUFFER(
            ID3D10DEVICE_IASETINDEXBUFFER in_pObject
        )
        {
            UInt32 EncBufSize = in_pObject.EncodeSize;
            byte[] Buf = new byte[EncBufSize];
            MemoryStream MemBuf = new MemoryStream(Buf, 0, Buf.Length);
            BinaryWriter Writer = new BinaryWriter(MemBuf);
            UInt64 ParentId = in_pObject.ParentId;
            Writer.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            Writer.Write(ObjectId);
            UInt64 pIndexBuffer = in_pObject.pIndexBuffer;
            Writer.Write(pIndexBuffer);
            Writer.Write((UInt32)in_pObject.Format);
            Writer.Write(in_pObject.Offset);
            return Buf;
        }
        /// <summary>
        /// Has the same 24-byte layout as the IAGetInputLayout record; only the name of the handle
        /// field differs.
        /// </summary>
        public static ID3D10DEVICE_IASETINPUTLAYOUT LoadID3D10DEVICE_IASETINPUTLAYOUT(
            byte[] in_Data
        )
        {
            MemoryStream Buf = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(Buf);
            ID3D10DEVICE_IASETINPUTLAYOUT Object = new ID3D10DEVICE_IASETINPUTLAYOUT();
            UInt64 value = 0;
            Load(ref value, Reader);
            Object.ParentId = (UInt32)value;
            Load(ref value, Reader);
            Object.ObjectId = (UInt32)value;
            Load(ref value, Reader);
            Object.pInputLayout = (UInt32)value;
            return Object;
        }
        /// <summary>
        /// Writes three widened 64-bit values, which is 24 bytes in total.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_IASETINPUTLAYOUT(
            ID3D10DEVICE_IASETINPUTLAYOUT in_pObject
        )
        {
            UInt32 EncBufSize = in_pObject.EncodeSize;
            byte[] Buf = new byte[EncBufSize];
            MemoryStream MemBuf = new MemoryStream(Buf, 0, Buf.Length);
            BinaryWriter Writer = new BinaryWriter(MemBuf);
            UInt64 ParentId = in_pObject.ParentId;
            Writer.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            Writer.Write(ObjectId);
            UInt64 pInputLayout = in_pObject.pInputLayout;
            Writer.Write(pInputLayout);
            return Buf;
        }
        /// <summary>
        /// The topology is mandatory and comes straight after the two identifiers, so the full
        /// record is 20 bytes.
        /// </summary>
        public static ID3D10DEVICE_IASETPRIMITIVETOPOLOGY LoadID3D10DEVICE_IASETPRIMITIVETOPOLOGY(
            byte[] in_Data
        )
        {
            MemoryStream Buf = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(Buf);
            ID3D10DEVICE_IASETPRIMITIVETOPOLOGY Object = new ID3D10DEVICE_IASETPRIMITIVETOPOLOGY();
            UInt64 value = 0;
            Load(ref value, Reader);
            Object.ParentId = (UInt32)value;
            Load(ref value, Reader);
            Object.ObjectId = (UInt32)value;
            Object.Topology = (D3D_PRIMITIVE_TOPOLOGY)Reader.ReadUInt32();
            return Object;
        }
        /// <summary>
        /// Writes 16 bytes of identifiers and then the four-byte topology.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_IASETPRIMITIVETOPOLOGY(
            ID3D10DEVICE_IASETPRIMITIVETOPOLOGY in_pObject
        )
        {
            UInt32 EncBufSize = in_pObject.EncodeSize;
            byte[] Buf = new byte[EncBufSize];
            MemoryStream MemBuf = new MemoryStream(Buf, 0, Buf.Length);
            BinaryWriter Writer = new BinaryWriter(MemBuf);
            UInt64 ParentId = in_pObject.ParentId;
            Writer.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            Writer.Write(ObjectId);
            Writer.Write((UInt32)in_pObject.Topology);
            return Buf;
        }
        /// <summary>
        /// Uses the same layout and counting rules as LoadID3D10DEVICE_IAGETVERTEXBUFFERS, so any
        /// layout change has to be made in both.
        /// </summary>
        public static ID3D10DEVICE_IASETVERTEXBUFFERS LoadID3D10DEVICE_IASETVERTEXBUFFERS(
            byte[] in_Data
        )
        {
            UInt32 NumElements = 0;
            MemoryStream Buf = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(Buf);
            ID3D10DEVICE_IASETVERTEXBUFFERS Object = new ID3D10DEVICE_IASETVERTEXBUFFERS();
            UInt64 value = 0;
            Load(ref value, Reader);
            Object.ParentId = (UInt32)value;
            Load(ref value, Reader);
            Object.ObjectId = (UInt32)value;
            Load(ref Object.StartSlot,Reader);
            Load(ref Object.NumBuffers,Reader);
            Object.bppVertexBuffersPtr = Reader.ReadBoolean();
            if( Object.bppVertexBuffersPtr )
            {
                // The element count equals NumBuffers. Handles are read as 64-bit values and
                // narrowed into the 32-bit field.
                NumElements = ( Object.NumBuffers * (UInt32)sizeof(UInt64) ) / (UInt32)sizeof(UInt64);
                UInt64[] TempArray = new UInt64[NumElements];
                LoadArray(ref TempArray, NumElements, Reader);
                Object.ppVertexBuffers = new UInt32[NumElements];
                CopyArray64to32(TempArray, ref Object.ppVertexBuffers, NumElements);
            }
            Object.bpStridesPtr = Reader.ReadBoolean();
            if( Object.bpStridesPtr )
            {
                NumElements = ( Object.NumBuffers * (UInt32)sizeof(UInt32) ) / (UInt32)sizeof(UInt32);
                Object.pStrides = new UInt32[NumElements];
                LoadArray(ref Object.pStrides, NumElements, Reader);
            }
            Object.bpOffsetsPtr = Reader.ReadBoolean();
            if( Object.bpOffsetsPtr )
            {
                NumElements = ( Object.NumBuffers * (UInt32)sizeof(UInt32) ) / (UInt32)sizeof(UInt32);
                Object.pOffsets = new UInt32[NumElements];
                LoadArray(ref Object.pOffsets, NumElements, Reader);
            }
            return Object;
        }
        /// <summary>
        /// Mirrors LoadID3D10DEVICE_IASETVERTEXBUFFERS field for field, including the three flag
        /// bytes between the arrays.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_IASETVERTEXBUFFERS(
            ID3D10DEVICE_IASETVERTEXBUFFERS in_pObject
        )
        {
            UInt32 EncBufSize = in_pObject.EncodeSize;
            UInt32 NumElements = 0;
            byte[] Buf = new byte[EncBufSize];
            MemoryStream MemBuf = new MemoryStream(Buf, 0, Buf.Length);
            BinaryWriter Writer = new BinaryWriter(MemBuf);
            UInt64 ParentId = in_pObject.ParentId;
            Writer.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            Writer.Write(ObjectId);
            Writer.Write(in_pObject.StartSlot);
            Writer.Write(in_pObject.NumBuffers);
            Writer.Write(in_pObject.bppVertexBuffersPtr);
            if( in_pObject.bppVertexBuffersPtr )
            {
                NumElements = ( in_pObject.NumBuffers * (UInt32)sizeof(UInt64) ) / (UInt32)sizeof(UInt64);
                UInt64[] TempArray = new UInt64[NumElements];
                // Widens the handles to 64 bits before they are written.
                CopyArray32to64(in_pObject.ppVertexBuffers, ref TempArray, NumElements);
                EncodeArray(Writer, TempArray, NumElements);
            }
            Writer.Write(in_pObject.bpStridesPtr);
            if( in_pObject.bpStridesPtr )
            {
                NumElements = ( in_pObject.NumBuffers * (UInt32)sizeof(UInt32) ) / (UInt32)sizeof(UInt32);
                EncodeArray(Writer, in_pObject.pStrides, NumElements);
            }
            Writer.Write(in_pObject.bpOffsetsPtr);
            if( in_pObject.bpOffsetsPtr )
            {
                NumElements = ( in_pObject.NumBuffers * (UInt32)sizeof(UInt32) ) / (UInt32)sizeof(UInt32);
                EncodeArray(Writer, in_pObject.pOffsets, NumElements);
            }
            return Buf;
        }
        /// <summary>
        /// Reads three 8-byte values, then a flagged blend factor of four Singles (16 bytes), then
        /// a flagged sample mask.
        /// </summary>
        public static ID3D10DEVICE_OMGETBLENDSTATE LoadID3D10DEVICE_OMGETBLENDSTATE(
            byte[] in_Data
        )
        {
            UInt32 NumElements = 0;
            MemoryStream Buf = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(Buf);
            ID3D10DEVICE_OMGETBLENDSTATE Object = new ID3D10DEVICE_OMGETBLENDSTATE();
            UInt64 value = 0;
            Load(ref value, Reader);
            Object.ParentId = (UInt32)value;
            Load(ref value, Reader);
            Object.ObjectId = (UInt32)value;
            Load(ref value, Reader);
            Object.ppBlendState = (UInt32)value;

            Object.bBlendFactorPtr = Reader.ReadBoolean();
            if( Object.bBlendFactorPtr )
            {
				// The count is the constant 4 and does not come from any field in the record.
				NumElements = 4;
                Object.BlendFactor = new Single[NumElements];
                LoadArray(ref Object.BlendFactor, NumElements, Reader);
            }
            Object.bpSampleMaskPtr = Reader.ReadBoolean();
            if( Object.bpSampleMaskPtr )
            {
                // The sample mask is read only when its flag byte is nonzero, and its width comes
                // from the declared type of pSampleMask.
                Load(ref Object.pSampleMask,Reader);
            }
            return Object;
        }
        /// <summary>
        /// Writes the fields in the order LoadID3D10DEVICE_OMGETBLENDSTATE reads them.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_OMGETBLENDSTATE(
            ID3D10DEVICE_OMGETBLENDSTATE in_pObject
        )
        {
            UInt32 EncBufSize = in_pObject.EncodeSize;
            UInt32 NumElements = 0;
            byte[] Buf = new byte[EncBufSize];
            MemoryStream MemBuf = new MemoryStream(Buf, 0, Buf.Length);
            BinaryWriter Writer = new BinaryWriter(MemBuf);
            UInt64 ParentId = in_pObject.ParentId;
            Writer.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            Writer.Write(ObjectId);
            UInt64 ppBlendState = in_pObject.ppBlendState;
            Writer.Write(ppBlendState);
            Writer.Write(in_pObject.bBlendFactorPtr);
            if( in_pObject.bBlendFactorPtr )
            {
				// Exactly four floats are written whatever the length of BlendFactor, which
				// matches the fixed count used by the loader.
				NumElements = 4;
                EncodeArray(Writer, in_pObject.BlendFactor, NumElements);
            }
            Writer.Write(in_pObject.bpSampleMaskPtr);
            if( in_pObject.bpSampleMaskPtr )
            {
                Writer.Write(in_pObject.pSampleMask);
            }
            return Buf;
        }
        /// <summary>
        /// Reads three 8-byte values, then a flag byte, then the stencil reference when that flag
        /// is set.
        /// </summary>
        public static ID3D10DEVICE_OMGETDEPTHSTENCILSTATE LoadID3D10DEVICE_OMGETDEPTHSTENCILSTATE(
            byte[] in_Data
        )
        {
            MemoryStream Buf = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(Buf);
            ID3D10DEVICE_OMGETDEPTHSTENCILSTATE Object = new ID3D10DEVICE_OMGETDEPTHSTENCILSTATE();
            UInt64 value = 0;
            Load(ref value, Reader);
            Object.ParentId = (UInt32)value;
            Load(ref value, Reader);
            Object.ObjectId = (UInt32)value;
            Load(ref value, Reader);
            Object.ppDepthStencilState = (UInt32)value;
            Object.bpStencilRefPtr = Reader.ReadBoolean();
            if( Object.bpStencilRefPtr )
            {
                // The width of the stencil reference comes from the declared type of pStencilRef.
                Load(ref Object.pStencilRef,Reader);
            }
            return Object;
        }
        /// <summary>
        /// Writes three widened 64-bit values and the flag byte, then the stencil reference only
        /// when the flag is true.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_OMGETDEPTHSTENCILSTATE(
            ID3D10DEVICE_OMGETDEPTHSTENCILSTATE in_pObject
        )
        {
            UInt32 EncBufSize = in_pObject.EncodeSize;
            byte[] Buf = new byte[EncBufSize];
            MemoryStream MemBuf = new MemoryStream(Buf, 0, Buf.Length);
            BinaryWriter Writer = new BinaryWriter(MemBuf);
            UInt64 ParentId = in_pObject.ParentId;
            Writer.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            Writer.Write(ObjectId);
            UInt64 ppDepthStencilState = in_pObject.ppDepthStencilState;
            Writer.Write(ppDepthStencilState);
            Writer.Write(in_pObject.bpStencilRefPtr);
            if( in_pObject.bpStencilRefPtr )
            {
                Writer.Write(in_pObject.pStencilRef);
            }
            return Buf;
        }
        /// <summary>
        /// Reads two identifiers, NumViews, an optional array of NumViews view handles, and then a
        /// depth-stencil view handle that has no presence flag.
        /// </summary>
        public static ID3D10DEVICE_OMGETRENDERTARGETS LoadID3D10DEVICE_OMGETRENDERTARGETS(
            byte[] in_Data
        )
        {
            UInt32 NumElements = 0;
            MemoryStream Buf = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(Buf);
            ID3D10DEVICE_OMGETRENDERTARGETS Object = new ID3D10DEVICE_OMGETRENDERTARGETS();
            UInt64 value = 0;
            Load(ref value, Reader);
            Object.ParentId = (UInt32)value;
            Load(ref value, Reader);
            Object.ObjectId = (UInt32)value;
            Load(ref Object.NumViews,Reader);
            Object.bppRenderTargetViewsPtr = Reader.ReadBoolean();
            if( Object.bppRenderTargetViewsPtr )
            {
                // The element count equals NumViews; for example, 2 views give 16 and then 2.
                NumElements = ( Object.NumViews * (UInt32)sizeof(UInt64) ) / (UInt32)sizeof(UInt64);
                UInt64[] TempArray = new UInt64[NumElements];
                LoadArray(ref TempArray, NumElements, Reader);
                Object.ppRenderTargetViews = new UInt32[NumElements];
                CopyArray64to32(TempArray, ref Object.ppRenderTargetViews, NumElements);
            }
            // This value is read whether or not the view array was present, so it always sits
            // directly after the array or directly after the flag byte.
            Load(ref value, Reader);
            Object.ppDepthStencilView = (UInt32)value;
            return Object;
        }
        /// <summary>
        /// Mirrors LoadID3D10DEVICE_OMGETRENDERTARGETS. The depth-stencil handle is written whether
        /// or not the flag is set.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_OMGETRENDERTARGETS(
            ID3D10DEVICE_OMGETRENDERTARGETS in_pObject
        )
        {
            UInt32 EncBufSize = in_pObject.EncodeSize;
            UInt32 NumElements = 0;
            byte[] Buf = new byte[EncBufSize];
            MemoryStream MemBuf = new MemoryStream(Buf, 0, Buf.Length);
            BinaryWriter Writer = new BinaryWriter(MemBuf);
            UInt64 ParentId = in_pObject.ParentId;
            Writer.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            Writer.Write(ObjectId);
            Writer.Write(in_pObject.NumViews);
            Writer.Write(in_pObject.bppRenderTargetViewsPtr);
            if( in_pObject.bppRenderTargetViewsPtr )
            {
                // The count comes from NumViews, and the handles are widened to 64 bits before
                // they are written.
                NumElements = ( in_pObject.NumViews * (UInt32)sizeof(UInt64) ) / (UInt32)sizeof(UInt64);
                UInt64[] TempArray = new UInt64[NumElements];
                CopyArray32to64(in_pObject.ppRenderTargetViews, ref TempArray, NumElements);
                EncodeArray(Writer, TempArray, NumElements);
            }
            UInt64 ppDepthStencilView = in_pObject.ppDepthStencilView;
            Writer.Write(ppDepthStencilView);
            return Buf;
        }
        /// <summary>
        /// The blend factor is optional behind its flag byte, but SampleMask is always present at
        /// the end of the record.
        /// </summary>
        public static ID3D10DEVICE_OMSETBLENDSTATE LoadID3D10DEVICE_OMSETBLENDSTATE(
            byte[] in_Data
        )
        {
            UInt32 NumElements = 0;
            MemoryStream Buf = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(Buf);
            ID3D10DEVICE_OMSETBLENDSTATE Object = new ID3D10DEVICE_OMSETBLENDSTATE();
            UInt64 value = 0;
            Load(ref value, Reader);
            Object.ParentId = (UInt32)value;
            Load(ref value, Reader);
            Object.ObjectId = (UInt32)value;
            Load(ref value, Reader);
            Object.pBlendState = (UInt32)value;

            Object.bBlendFactorPtr = Reader.ReadBoolean();
            if( Object.bBlendFactorPtr )
            {
				// The constant count of four floats matches the fixed count used by
				// EncodeID3D10DEVICE_OMSETBLENDSTATE.
				NumElements = 4;
                Object.BlendFactor = new Single[NumElements];
                LoadArray(ref Object.BlendFactor, NumElements, Reader);
            }
            // This value is read with no flag, so the input has to contain it even when no blend
            // factor was stored.
            Load(ref Object.SampleMask,Reader);
            return Object;
        }
        /// <summary>
        /// Writes the same fields as the loader, with the blend factor optional and the sample mask
        /// always present.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_OMSETBLENDSTATE(
            ID3D10DEVICE_OMSETBLENDSTATE in_pObject
        )
        {
            UInt32 EncBufSize = in_pObject.EncodeSize;
            UInt32 NumElements = 0;
            byte[] Buf = new byte[EncBufSize];
            MemoryStream MemBuf = new MemoryStream(Buf, 0, Buf.Length);
            BinaryWriter Writer = new BinaryWriter(MemBuf);
            UInt64 ParentId = in_pObject.ParentId;
            Writer.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            Writer.Write(ObjectId);
            UInt64 pBlendState = in_pObject.pBlendState;
            Writer.Write(pBlendState);
            Writer.Write(in_pObject.bBlendFactorPtr);
            if( in_pObject.bBlendFactorPtr )
            {
				NumElements = 4;
                EncodeArray(Writer, in_pObject.BlendFactor, NumElements);
            }
            Writer.Write(in_pObject.SampleMask);
            return Buf;
        }
        /// <summary>
        /// Reads a fixed layout of three 8-byte values followed by the stencil reference, with no
        /// optional fields.
        /// </summary>
        public static ID3D10DEVICE_OMSETDEPTHSTENCILSTATE LoadID3D10DEVICE_OMSETDEPTHSTENCILSTATE(
            byte[] in_Data
        )
        {
            MemoryStream Buf = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(Buf);
            ID3D10DEVICE_OMSETDEPTHSTENCILSTATE Object = new ID3D10DEVICE_OMSETDEPTHSTENCILSTATE();
            UInt64 value = 0;
            Load(ref value, Reader);
            Object.ParentId = (UInt32)value;
            Load(ref value, Reader);
            Object.ObjectId = (UInt32)value;
            Load(ref value, Reader);
            Object.pDepthStencilState = (UInt32)value;
            Load(ref Object.StencilRef,Reader);
            return Object;
        }
        /// <summary>
        /// Writes the three widened 64-bit values and then the stencil reference.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_OMSETDEPTHSTENCILSTATE(
            ID3D10DEVICE_OMSETDEPTHSTENCILSTATE in_pObject
        )
        {
            UInt32 EncBufSize = in_pObject.EncodeSize;
            byte[] Buf = new byte[EncBufSize];
            MemoryStream MemBuf = new MemoryStream(Buf, 0, Buf.Length);
            BinaryWriter Writer = new BinaryWriter(MemBuf);
            UInt64 ParentId = in_pObject.ParentId;
            Writer.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            Writer.Write(ObjectId);
            UInt64 pDepthStencilState = in_pObject.pDepthStencilState;
            Writer.Write(pDepthStencilState);
            Writer.Write(in_pObject.StencilRef);
            return Buf;
        }
        /// <summary>
        /// Uses the same layout as the OMGetRenderTargets record: the view handle array is
        /// optional, and the trailing depth-stencil handle is always present.
        /// </summary>
        public static ID3D10DEVICE_OMSETRENDERTARGETS LoadID3D10DEVICE_OMSETRENDERTARGETS(
            byte[] in_Data
        )
        {
            UInt32 NumElements = 0;
            MemoryStream Buf = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(Buf);
            ID3D10DEVICE_OMSETRENDERTARGETS Object = new ID3D10DEVICE_OMSETRENDERTARGETS();
            UInt64 value = 0;
            Load(ref value, Reader);
            Object.ParentId = (UInt32)value;
            Load(ref value, Reader);
            Object.ObjectId = (UInt32)value;
            Load(ref Object.NumViews,Reader);
            Object.bppRenderTargetViewsPtr = Reader.ReadBoolean();
            if( Object.bppRenderTargetViewsPtr )
            {
                // The element count equals NumViews. Handles are read as 64-bit values and then
                // narrowed.
                NumElements = ( Object.NumViews * (UInt32)sizeof(UInt64) ) / (UInt32)sizeof(UInt64);
                UInt64[] TempArray = new UInt64[NumElements];
                LoadArray(ref TempArray, NumElements, Reader);
                Object.ppRenderTargetViews = new UInt32[NumElements];
                CopyArray64to32(TempArray, ref Object.ppRenderTargetViews, NumElements);
            }
            // The trailing handle is read unconditionally, after whatever the flag decided about
            // the array.
            Load(ref value, Reader);
            Object.pDepthStencilView = (UInt32)value;
            return Object;
        }
        /// <summary>
        /// Mirrors LoadID3D10DEVICE_OMSETRENDERTARGETS, including the unconditional trailing
        /// handle.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_OMSETRENDERTARGETS(
            ID3D10DEVICE_OMSETRENDERTARGETS in_pObject
        )
        {
            UInt32 EncBufSize = in_pObject.EncodeSize;
            UInt32 NumElements = 0;
            byte[] Buf = new byte[EncBufSize];
            MemoryStream MemBuf = new MemoryStream(Buf, 0, Buf.Length);
            BinaryWriter Writer = new BinaryWriter(MemBuf);
            UInt64 ParentId = in_pObject.ParentId;
            Writer.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            Writer.Write(ObjectId);
            Writer.Write(in_pObject.NumViews);
            Writer.Write(in_pObject.bppRenderTargetViewsPtr);
            if( in_pObject.bppRenderTargetViewsPtr )
            {
                NumElements = ( in_pObject.NumViews * (UInt32)sizeof(UInt64) ) / (UInt32)sizeof(UInt64);
                UInt64[] TempArray = new UInt64[NumElements];
                CopyArray32to64(in_pObject.ppRenderTargetViews, ref TempArray, NumElements);
                EncodeArray(Writer, TempArray, NumElements);
            }
            UInt64 pDepthStencilView = in_pObject.pDepthStencilView;
            Writer.Write(pDepthStencilView);
            return Buf;
        }
        /// <summary>
        /// Reads two identifiers, the Return and hResource fields at the widths of their declared
        /// types, an interface identifier, and then an 8-byte resource handle narrowed to 32 bits.
        /// </summary>
        public static ID3D10DEVICE_OPENSHAREDRESOURCE LoadID3D10DEVICE_OPENSHAREDRESOURCE(
            byte[] in_Data
        )
        {
            MemoryStream Buf = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(Buf);
            ID3D10DEVICE_OPENSHAREDRESOURCE Object = new ID3D10DEVICE_OPENSHAREDRESOURCE();
            UInt64 value = 0;
            Load(ref value, Reader);
            Object.ParentId = (UInt32)value;
            Load(ref value, Reader);
            Object.ObjectId = (UInt32)value;
            Load(ref Object.Return,Reader);
            Load(ref Object.hResource,Reader);
            // LoadGUID must consume exactly the bytes that EncodeGUID writes. Otherwise the
            // ppResource value that follows is read from the wrong offset.
            Object.ReturnedInterface = LoadGUID(Reader);
            Load(ref value, Reader);
            Object.ppResource = (UInt32)value;
            return Object;
        }
        /// <summary>
        /// Writes the fields in the order LoadID3D10DEVICE_OPENSHAREDRESOURCE reads them, with the
        /// interface identifier delegated to EncodeGUID.
        /// </summary>
        public static byte[] EncodeID3D10DEVICE_OPENSHAREDRESOURCE(
            ID3D10DEVICE_OPENSHAREDRESOURCE in_pObject
        )
        {
            UInt32 EncBufSize = in_pObject.EncodeSize;
            byte[] Buf = new byte[EncBufSize];
            MemoryStream MemBuf = new MemoryStream(Buf, 0, Buf.Length);
            BinaryWriter Writer = new BinaryWriter(MemBuf);
            UInt64 ParentId = in_pObject.ParentId;
            Writer.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            Writer.Write(ObjectId);
            Writer.Write(in_pObject.Return);
            Writer.Write(in_pObject.hResource);
            EncodeGUID(Writer, in_pObject.ReturnedInterface);
            // The handle is widened to 64 bits so that it fills the final 8-byte slot the loader
            // reads.
            UInt64 ppResource = in_pObject.ppResource;
            Writer.Write(ppResource);
            return Buf;
        }
    }
}
