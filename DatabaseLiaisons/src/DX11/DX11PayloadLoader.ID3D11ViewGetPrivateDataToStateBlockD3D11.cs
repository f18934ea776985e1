/*
 * Converts records between byte payloads and objects, one LoadX and one EncodeX per record type.
 * Each LoadX reads fields in a fixed order from a BinaryReader over the input bytes. Each EncodeX
 * writes the same fields in the same order into a buffer of EncodeSize bytes. IDs travel as 64-bit
 * values but are held in 32-bit fields, so loaders narrow them and encoders widen them back.
 * Optional or variable parts are framed by a flag or count written before the data it governs. The
 * state-block loader walks a long fixed layout of per-stage slot arrays, narrowing 64-bit ID
 * arrays through temporaries.
 */
using System;
using System.Text;
using System.IO;

namespace Database.Liaisons.DX11
{
    public partial class DX11PayloadLoader
    {
        /// <summary>
        /// Reads, in order, the parent ID, object ID, Return, a GUID, a one-byte presence flag,
        /// pDataSize only when that flag is set, and then pData. EncodeID3D11VIEW_GETPRIVATEDATA
        /// writes this exact sequence, so any change to one side must be made to the other. If the
        /// buffer ends before the last field, the reads throw EndOfStreamException and no object is
        /// returned.
        /// </summary>
        public static ID3D11VIEW_GETPRIVATEDATA LoadID3D11VIEW_GETPRIVATEDATA(Byte[] in_Data)
        {
            // Reading starts at byte 0 of in_Data. Nothing checks the final position, so bytes
            // left over after pData are ignored. A null in_Data throws a NullReferenceException at
            // in_Data.Length, before any stream exists.
            MemoryStream Packet = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(Packet);

            ID3D11VIEW_GETPRIVATEDATA pObject = new ID3D11VIEW_GETPRIVATEDATA();
            // Each ID occupies 8 bytes in the payload but only a uint in the object, so the cast
            // keeps the low 32 bits. For example, a stored 0x0000000100000007 becomes ObjectId 7.
            UInt64 u64 = 0;
            DX11PayloadLoader.Load(ref u64, reader);
            pObject.ParentId = (uint)u64;
            u64 = 0;
            DX11PayloadLoader.Load(ref u64, reader);
            pObject.ObjectId = (uint)u64;
            DX11PayloadLoader.Load(ref pObject.Return, reader);
            pObject.guid = DX11PayloadLoader.LoadGUID(reader);
            // ReadBoolean consumes one byte, and any nonzero byte means true. When the flag is
            // false, no size bytes are present and pDataSize keeps its default. The next bytes
            // then belong to pData.
            pObject.bpDataSizePtr = reader.ReadBoolean();
            if (pObject.bpDataSizePtr)
            {
                DX11PayloadLoader.Load(ref pObject.pDataSize, reader);
            }
            // pData is read whether or not the size was present, so its position shifts by the
            // width of pDataSize depending on the flag.
            DX11PayloadLoader.Load(ref pObject.pData, reader);
            return pObject;
        }

        /// <summary>
        /// The output array has a fixed length, and a MemoryStream over it cannot grow. If
        /// EncodeSize is smaller than the bytes written, a write throws NotSupportedException. If
        /// it is larger, the array is returned with zero bytes left at its end.
        /// </summary>
        public static Byte[] EncodeID3D11VIEW_GETPRIVATEDATA(ID3D11VIEW_GETPRIVATEDATA in_pObject)
        {
            Byte[] Out = new Byte[in_pObject.EncodeSize];
            MemoryStream Packet = new MemoryStream(Out, 0, Out.Length);
            BinaryWriter writer = new BinaryWriter(Packet);

            // Copying through a UInt64 makes Write pick the 8-byte overload, matching the 64-bit
            // read in the loader. Writing the uint field directly would emit 4 bytes and shift
            // every field after it.
            UInt64 u64 = in_pObject.ParentId;
            writer.Write(u64);
            u64 = in_pObject.ObjectId;
            writer.Write(u64);
            // The Write overload, and so the byte width, is chosen by the declared type of Return.
            // It must stay the same width that the matching Load reads.
            writer.Write(in_pObject.Return);
            DX11PayloadLoader.EncodeGUID(writer, in_pObject.guid);
            // Write(bool) emits a single 0 or 1 byte, which ReadBoolean reads back. The same flag
            // gates pDataSize on both sides. EncodeSize for a record without the size must
            // therefore be smaller by the width of pDataSize.
            writer.Write(in_pObject.bpDataSizePtr);
            if (in_pObject.bpDataSizePtr)
            {
                writer.Write(in_pObject.pDataSize);
            }
            writer.Write(in_pObject.pData);
            return Out;
        }

        /// <summary>
        /// Reads three consecutive 64-bit values: parent ID, object ID and ppResource. Each is
        /// narrowed to 32 bits. There is no Return, GUID or flag in this layout.
        /// </summary>
        public static ID3D11VIEW_GETRESOURCE LoadID3D11VIEW_GETRESOURCE(Byte[] in_Data)
        {
            MemoryStream Packet = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(Packet);

            ID3D11VIEW_GETRESOURCE pObject = new ID3D11VIEW_GETRESOURCE();
            UInt64 u64 = 0;
            DX11PayloadLoader.Load(ref u64, reader);
            pObject.ParentId = (uint)u64;
            u64 = 0;
            DX11PayloadLoader.Load(ref u64, reader);
            pObject.ObjectId = (uint)u64;
            u64 = 0;
            DX11PayloadLoader.Load(ref u64, reader);
            // ppResource is kept as a 32-bit number, like the IDs, so the same low-32-bit
            // narrowing applies to it.
            pObject.ppResource = (uint)u64;
            return pObject;
        }

        /// <summary>
        /// Writes exactly three UInt64 values, so this record is 24 bytes long. An EncodeSize of 24
        /// fills the output with no padding.
        /// </summary>
        public static Byte[] EncodeID3D11VIEW_GETRESOURCE(ID3D11VIEW_GETRESOURCE in_pObject)
        {
            Byte[] Out = new Byte[in_pObject.EncodeSize];
            MemoryStream Packet = new MemoryStream(Out, 0, Out.Length);
            BinaryWriter writer = new BinaryWriter(Packet);

            UInt64 u64 = in_pObject.ParentId;
            writer.Write(u64);
            u64 = in_pObject.ObjectId;
            writer.Write(u64);
            u64 = in_pObject.ppResource;
            writer.Write(u64);
            return Out;
        }

        /// <summary>
        /// Layout is parent ID, object ID, Return, the riid GUID, and finally ppvObject as a 64-bit
        /// value narrowed like the IDs.
        /// </summary>
        public static ID3D11VIEW_QUERYINTERFACE LoadID3D11VIEW_QUERYINTERFACE(Byte[] in_Data)
        {
            MemoryStream Packet = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(Packet);

            ID3D11VIEW_QUERYINTERFACE pObject = new ID3D11VIEW_QUERYINTERFACE();
            UInt64 u64 = 0;
            DX11PayloadLoader.Load(ref u64, reader);
            pObject.ParentId = (uint)u64;
            u64 = 0;
            DX11PayloadLoader.Load(ref u64, reader);
            pObject.ObjectId = (uint)u64;
            DX11PayloadLoader.Load(ref pObject.Return, reader);
            // The GUID's byte layout is set by LoadGUID here and by EncodeGUID in the encoder.
            // Those two helpers must agree, or every field after the GUID is misread.
            pObject.riid = DX11PayloadLoader.LoadGUID(reader);
            u64 = 0;
            DX11PayloadLoader.Load(ref u64, reader);
            pObject.ppvObject = (uint)u64;
            return pObject;
        }

        /// <summary>
        /// Mirrors LoadID3D11VIEW_QUERYINTERFACE field for field. ppvObject is widened back to 64
        /// bits as the last field.
        /// </summary>
        public static Byte[] EncodeID3D11VIEW_QUERYINTERFACE(ID3D11VIEW_QUERYINTERFACE in_pObject)
        {
            Byte[] Out = new Byte[in_pObject.EncodeSize];
            MemoryStream Packet = new MemoryStream(Out, 0, Out.Length);
            BinaryWriter writer = new BinaryWriter(Packet);

            UInt64 u64 = in_pObject.ParentId;
            writer.Write(u64);
            u64 = in_pObject.ObjectId;
            writer.Write(u64);
            writer.Write(in_pObject.Return);
            DX11PayloadLoader.EncodeGUID(writer, in_pObject.riid);
            u64 = in_pObject.ppvObject;
            writer.Write(u64);
            return Out;
        }

        /// <summary>
        /// The shortest of the view call layouts here: the two IDs followed by Return, with nothing
        /// after them.
        /// </summary>
        public static ID3D11VIEW_RELEASE LoadID3D11VIEW_RELEASE(Byte[] in_Data)
        {
            MemoryStream Packet = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(Packet);

            ID3D11VIEW_RELEASE pObject = new ID3D11VIEW_RELEASE();
            UInt64 u64 = 0;
            DX11PayloadLoader.Load(ref u64, reader);
            pObject.ParentId = (uint)u64;
            u64 = 0;
            DX11PayloadLoader.Load(ref u64, reader);
            pObject.ObjectId = (uint)u64;
            DX11PayloadLoader.Load(ref pObject.Return, reader);
            return pObject;
        }

        /// <summary>
        /// Writes 16 bytes of IDs plus the width of Return. EncodeSize has to equal that sum for
        /// the output to carry no trailing zero bytes.
        /// </summary>
        public static Byte[] EncodeID3D11VIEW_RELEASE(ID3D11VIEW_RELEASE in_pObject)
        {
            Byte[] Out = new Byte[in_pObject.EncodeSize];
            MemoryStream Packet = new MemoryStream(Out, 0, Out.Length);
            BinaryWriter writer = new BinaryWriter(Packet);

            UInt64 u64 = in_pObject.ParentId;
            writer.Write(u64);
            u64 = in_pObject.ObjectId;
            writer.Write(u64);
            writer.Write(in_pObject.Return);
            return Out;
        }

        /// <summary>
        /// Same header as the get-private-data record. Here DataSize is always present, with no
        /// presence byte in front of it, so the two layouts cannot be read with each other's
        /// loader.
        /// </summary>
        public static ID3D11VIEW_SETPRIVATEDATA LoadID3D11VIEW_SETPRIVATEDATA(Byte[] in_Data)
        {
            MemoryStream Packet = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(Packet);

            ID3D11VIEW_SETPRIVATEDATA pObject = new ID3D11VIEW_SETPRIVATEDATA();
            UInt64 u64 = 0;
            DX11PayloadLoader.Load(ref u64, reader);
            pObject.ParentId = (uint)u64;
            u64 = 0;
            DX11PayloadLoader.Load(ref u64, reader);
            pObject.ObjectId = (uint)u64;
            DX11PayloadLoader.Load(ref pObject.Return, reader);
            pObject.guid = DX11PayloadLoader.LoadGUID(reader);
            // DataSize sits between the GUID and pData unconditionally. A zero DataSize still
            // occupies its bytes in the payload.
            DX11PayloadLoader.Load(ref pObject.DataSize, reader);
            DX11PayloadLoader.Load(ref pObject.pData, reader);
            return pObject;
        }

        /// <summary>
        /// Field order matches LoadID3D11VIEW_SETPRIVATEDATA: IDs, Return, GUID, DataSize, pData.
        /// </summary>
        public static Byte[] EncodeID3D11VIEW_SETPRIVATEDATA(ID3D11VIEW_SETPRIVATEDATA in_pObject)
        {
            Byte[] Out = new Byte[in_pObject.EncodeSize];
            MemoryStream Packet = new MemoryStream(Out, 0, Out.Length);
            BinaryWriter writer = new BinaryWriter(Packet);

            UInt64 u64 = in_pObject.ParentId;
            writer.Write(u64);
            u64 = in_pObject.ObjectId;
            writer.Write(u64);
            writer.Write(in_pObject.Return);
            DX11PayloadLoader.EncodeGUID(writer, in_pObject.guid);
            writer.Write(in_pObject.DataSize);
            writer.Write(in_pObject.pData);
            return Out;
        }

        /// <summary>
        /// No size field exists in this layout, so pData begins immediately after the GUID.
        /// </summary>
        public static ID3D11VIEW_SETPRIVATEDATAINTERFACE LoadID3D11VIEW_SETPRIVATEDATAINTERFACE(Byte[] in_Data)
        {
            MemoryStream Packet = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(Packet);

            ID3D11VIEW_SETPRIVATEDATAINTERFACE pObject = new ID3D11VIEW_SETPRIVATEDATAINTERFACE();
            UInt64 u64 = 0;
            DX11PayloadLoader.Load(ref u64, reader);
            pObject.ParentId = (uint)u64;
            u64 = 0;
            DX11PayloadLoader.Load(ref u64, reader);
            pObject.ObjectId = (uint)u64;
            DX11PayloadLoader.Load(ref pObject.Return, reader);
            pObject.guid = DX11PayloadLoader.LoadGUID(reader);
            DX11PayloadLoader.Load(ref pObject.pData, reader);
            return pObject;
        }

        /// <summary>
        /// Writes the same sequence the loader reads, ending with pData directly after the GUID.
        /// </summary>
        public static Byte[] EncodeID3D11VIEW_SETPRIVATEDATAINTERFACE(ID3D11VIEW_SETPRIVATEDATAINTERFACE in_pObject)
        {
            Byte[] Out = new Byte[in_pObject.EncodeSize];
            MemoryStream Packet = new MemoryStream(Out, 0, Out.Length);
            BinaryWriter writer = new BinaryWriter(Packet);

            UInt64 u64 = in_pObject.ParentId;
            writer.Write(u64);
            u64 = in_pObject.ObjectId;
            writer.Write(u64);
            writer.Write(in_pObject.Return);
            DX11PayloadLoader.EncodeGUID(writer, in_pObject.guid);
            writer.Write(in_pObject.pData);
            return Out;
        }

        /// <summary>
        /// Pointer is the first field and is read at the width of its own type, not through the
        /// 64-bit ID temporary. ParentID and the four trailing IDs are each 8 bytes narrowed to 32
        /// bits.
        /// </summary>
        public static ID3D11VertexShaderRsc LoadID3D11VertexShaderRsc(Byte[] in_Data)
        {
            MemoryStream Packet = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(Packet);

            ID3D11VertexShaderRsc pObject = new ID3D11VertexShaderRsc();
            DX11PayloadLoader.Load(ref pObject.Pointer, reader);
            UInt64 u64 = 0;
            DX11PayloadLoader.Load(ref u64, reader);
            pObject.ParentID = (uint)u64;
            // The compilation flags and the model are read directly at their field types, between
            // ParentID and EffectID.
            DX11PayloadLoader.Load(ref pObject.FXCompilationFlags, reader);
            DX11PayloadLoader.Load(ref pObject.FXModel, reader);
            u64 = 0;
            DX11PayloadLoader.Load(ref u64, reader);
            pObject.EffectID = (uint)u64;
            u64 = 0;
            DX11PayloadLoader.Load(ref u64, reader);
            pObject.ClassLinkageID = (uint)u64;
            u64 = 0;
            DX11PayloadLoader.Load(ref u64, reader);
            pObject.StreamOutDataID = (uint)u64;
            u64 = 0;
            DX11PayloadLoader.Load(ref u64, reader);
            pObject.DataID = (uint)u64;
            return pObject;
        }

        /// <summary>
        /// Pointer, FXCompilationFlags and FXModel are written at their own types. ParentID,
        /// EffectID, ClassLinkageID, StreamOutDataID and DataID are each widened to 8 bytes, in the
        /// loader's order.
        /// </summary>
        public static Byte[] EncodeID3D11VertexShaderRsc(ID3D11VertexShaderRsc in_pObject)
        {
            Byte[] Out = new Byte[in_pObject.EncodeSize];
            MemoryStream Packet = new MemoryStream(Out, 0, Out.Length);
            BinaryWriter writer = new BinaryWriter(Packet);

            writer.Write(in_pObject.Pointer);
            UInt64 u64 = in_pObject.ParentID;
            writer.Write(u64);
            writer.Write(in_pObject.FXCompilationFlags);
            writer.Write(in_pObject.FXModel);
            u64 = in_pObject.EffectID;
            writer.Write(u64);
            u64 = in_pObject.ClassLinkageID;
            writer.Write(u64);
            u64 = in_pObject.StreamOutDataID;
            writer.Write(u64);
            u64 = in_pObject.DataID;
            writer.Write(u64);
            return Out;
        }

        /// <summary>
        /// Reads Return, then in_color, then in_name through the string overload of Load with a
        /// third argument of true. The encoder below writes that name as a 4-byte length followed
        /// by UTF-16 bytes and a terminator.
        /// </summary>
        public static IGPA_GT_BEGINREGION LoadIGPA_GT_BEGINREGION(Byte[] in_Data)
        {
            MemoryStream Packet = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(Packet);

            IGPA_GT_BEGINREGION pObject = new IGPA_GT_BEGINREGION();
            DX11PayloadLoader.Load(ref pObject.Return, reader);
            DX11PayloadLoader.Load(ref pObject.in_color, reader);
            DX11PayloadLoader.Load(ref pObject.in_name, reader, true);
            return pObject;
        }

        public static Byte[] EncodeIGPA_GT_BEGINREGION(IGPA_GT_BEGINREGION in_pObject)
        {
            Byte[] Out = new Byte[in_pObject.EncodeSize];
            MemoryStream Packet = new MemoryStream(Out, 0, Out.Length);
            BinaryWriter writer = new BinaryWriter(Packet);

            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.in_color);
            // The length prefix is a 4-byte int equal to the UTF-16 byte count plus 2 for the
            // terminator. "Frame" gives 10 bytes, so the prefix is 12 and 12 bytes follow. An
            // empty name gives a prefix of 2 and two zero bytes. A null name makes GetByteCount
            // throw ArgumentNullException.
            writer.Write(Encoding.Unicode.GetByteCount(in_pObject.in_name) + 2);
            writer.Write(Encoding.Unicode.GetBytes(in_pObject.in_name + "\0"));
            return Out;
        }

        /// <summary>
        /// The payload carries only Return. Nothing after it is read.
        /// </summary>
        public static IGPA_GT_ENDREGION LoadIGPA_GT_ENDREGION(Byte[] in_Data)
        {
            MemoryStream Packet = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(Packet);

            IGPA_GT_ENDREGION pObject = new IGPA_GT_ENDREGION();
            DX11PayloadLoader.Load(ref pObject.Return, reader);
            return pObject;
        }

        /// <summary>
        /// Writes only Return, so EncodeSize should equal that field's width.
        /// </summary>
        public static Byte[] EncodeIGPA_GT_ENDREGION(IGPA_GT_ENDREGION in_pObject)
        {
            Byte[] Out = new Byte[in_pObject.EncodeSize];
            MemoryStream Packet = new MemoryStream(Out, 0, Out.Length);
            BinaryWriter writer = new BinaryWriter(Packet);

            writer.Write(in_pObject.Return);
            return Out;
        }

        /// <summary>
        /// Same layout as the begin-region record: Return, in_color, then the length-prefixed,
        /// zero-terminated UTF-16 name.
        /// </summary>
        public static IGPA_GT_SETMARKER LoadIGPA_GT_SETMARKER(Byte[] in_Data)
        {
            MemoryStream Packet = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(Packet);

            IGPA_GT_SETMARKER pObject = new IGPA_GT_SETMARKER();
            DX11PayloadLoader.Load(ref pObject.Return, reader);
            DX11PayloadLoader.Load(ref pObject.in_color, reader);
            DX11PayloadLoader.Load(ref pObject.in_name, reader, true);
            return pObject;
        }

        /// <summary>
        /// Encodes exactly like EncodeIGPA_GT_BEGINREGION, including the name framing.
        /// </summary>
        public static Byte[] EncodeIGPA_GT_SETMARKER(IGPA_GT_SETMARKER in_pObject)
        {
            Byte[] Out = new Byte[in_pObject.EncodeSize];
            MemoryStream Packet = new MemoryStream(Out, 0, Out.Length);
            BinaryWriter writer = new BinaryWriter(Packet);

            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.in_color);
            // The length prefix counts 2 bytes beyond the encoded name, the same rule as the
            // begin-region encoder. A name "Draw" writes a prefix of 10 followed by 8 bytes and a zero, and a
            // null name throws before anything is written.
            writer.Write(Encoding.Unicode.GetByteCount(in_pObject.in_name) + 2);
            writer.Write(Encoding.Unicode.GetBytes(in_pObject.in_name + "\0"));
            return Out;
        }

        /// <summary>
        /// A count-prefixed array. NumElems comes first, then that many RECT entries read by
        /// LoadArray.
        /// </summary>
        public static ScissorRectData11 LoadScissorRectData11(Byte[] in_Data)
        {
            UInt32 NumElems = 0;
            MemoryStream Packet = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(Packet);

            ScissorRectData11 pObject = new ScissorRectData11();
            // The count read here both sizes the allocation and bounds LoadArray. A count of 0
            // gives an empty Rects array. A very large count allocates that many elements before
            // any of them are read.
            DX11PayloadLoader.Load(ref pObject.NumElems, reader);
            NumElems = pObject.NumElems;
            pObject.Rects = new RECT[NumElems];
            DX11PayloadLoader.LoadArray(ref pObject.Rects, NumElems, reader);
            return pObject;
        }

        /// <summary>
        /// The writer emits NumElems and then NumElems rects, the same two parts the loader
        /// expects.
        /// </summary>
        public static Byte[] EncodeScissorRectData11(ScissorRectData11 in_pObject)
        {
            Byte[] Out = new Byte[in_pObject.EncodeSize];
            UInt32 NumElems = 0;
            MemoryStream Packet = new MemoryStream(Out, 0, Out.Length);
            BinaryWriter writer = new BinaryWriter(Packet);

            writer.Write(in_pObject.NumElems);
            // The element count comes from the NumElems field, not from Rects.Length. The loader
            // allocates exactly NumElems rects, so keeping the two equal makes a round trip
            // reproduce the object.
            NumElems = in_pObject.NumElems;
            DX11PayloadLoader.EncodeArray(writer, in_pObject.Rects, NumElems);
            return Out;
        }

        /// <summary>
        /// Both sizes come first, then the Name bytes, then the Define bytes. For example, NameSize
        /// 4 and DefSize 2 mean 4 name bytes followed by 2 define bytes after the two size fields.
        /// </summary>
        public static ShaderDefinesData11 LoadShaderDefinesData11(Byte[] in_Data)
        {
            UInt32 NumElems = 0;
            MemoryStream Packet = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(Packet);

            ShaderDefinesData11 pObject = new ShaderDefinesData11();
            // DefSize is read before any Name bytes, so Name starts right after DefSize rather
            // than right after NameSize. Reading Name first would take DefSize's bytes as name
            // data.
            DX11PayloadLoader.Load(ref pObject.NameSize, reader);
            DX11PayloadLoader.Load(ref pObject.DefSize, reader);
            NumElems = pObject.NameSize;
            pObject.Name = new Byte[NumElems];
            DX11PayloadLoader.LoadArray(ref pObject.Name, NumElems, reader);
            // NumElems is reused for the second array, so Define is sized from DefSize only. It
            // does not depend on how many Name bytes were read.
            NumElems = pObject.DefSize;
            pObject.Define = new Byte[NumElems];
            DX11PayloadLoader.LoadArray(ref pObject.Define, NumElems, reader);
            return pObject;
        }

        /// <summary>
        /// Writes NameSize, DefSize, Name and Define in the loader's order, with each array's count
        /// taken from its size field.
        /// </summary>
        public static Byte[] EncodeShaderDefinesData11(ShaderDefinesData11 in_pObject)
        {
            Byte[] Out = new Byte[in_pObject.EncodeSize];
            UInt32 NumElems = 0;
            MemoryStream Packet = new MemoryStream(Out, 0, Out.Length);
            BinaryWriter writer = new BinaryWriter(Packet);

            writer.Write(in_pObject.NameSize);
            writer.Write(in_pObject.DefSize);
            NumElems = in_pObject.NameSize;
            DX11PayloadLoader.EncodeArray(writer, in_pObject.Name, NumElems);
            NumElems = in_pObject.DefSize;
            DX11PayloadLoader.EncodeArray(writer, in_pObject.Define, NumElems);
            return Out;
        }

        /// <summary>
        /// Reads a fixed-size layout with no counts in the payload. Every array length is a
        /// constant set just before its allocation. Each shader stage contributes the same group:
        /// constant-buffer IDs, 16 sampler IDs, the shader ID, 128 resource IDs, 256 class-instance
        /// IDs and a class-instance count. Other pipeline state sits between the stage groups in a
        /// fixed order.
        /// </summary>
        public static StateBlockD3D11 LoadStateBlockD3D11(Byte[] in_Data)
        {
            UInt32 NumElems = 0;
            MemoryStream Packet = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(Packet);

            StateBlockD3D11 pObject = new StateBlockD3D11();
            // DirtyFlags always has 32 entries. Its length comes from this constant, not from the
            // payload.
            NumElems = 32;
            pObject.DirtyFlags = new UInt32[NumElems];
            DX11PayloadLoader.LoadArray(ref pObject.DirtyFlags, NumElems, reader);
            UInt64 u64 = 0;
            // The index buffer ID is 8 bytes in the payload, narrowed to 32 bits like every other
            // single ID in this block.
            DX11PayloadLoader.Load(ref u64, reader);
            pObject.IndexBufferID = (uint)u64;
            DX11PayloadLoader.Load(ref pObject.Format, reader);
            DX11PayloadLoader.Load(ref pObject.Offset, reader);
            u64 = 0;
            DX11PayloadLoader.Load(ref u64, reader);
            pObject.InputLayoutID = (uint)u64;
            DX11PayloadLoader.Load(ref pObject.PrimitiveTopology, reader);
            // NumElems is set again before every array even when the value repeats. Each array's
            // length therefore depends only on the assignment directly above it.
            NumElems = 32;
            // ID arrays are read as UInt64 into a temporary, then CopyArray64to32 fills a freshly
            // allocated UInt32 array of the same length. The temporary is dropped after the copy.
            UInt64[] VertexBufferIDs = new UInt64[NumElems];
            DX11PayloadLoader.LoadArray(ref VertexBufferIDs, NumElems, reader);
            pObject.VertexBufferIDs = new UInt32[NumElems];
            DX11PayloadLoader.CopyArray64to32(VertexBufferIDs, ref pObject.VertexBufferIDs, NumElems);
            NumElems = 32;
            // Strides and offsets are plain 32-bit values rather than IDs, so they load straight
            // into their UInt32 arrays with no temporary or narrowing.
            pObject.VertexBufferStrides = new UInt32[NumElems];
            DX11PayloadLoader.LoadArray(ref pObject.VertexBufferStrides, NumElems, reader);
            NumElems = 32;
            pObject.VertexBufferOffsets = new UInt32[NumElems];
            DX11PayloadLoader.LoadArray(ref pObject.VertexBufferOffsets, NumElems, reader);
            // The vertex-shader group starts here. Its constant-buffer slot count is the class
            // constant named here, not a value from the payload. The hull, domain, geometry, pixel
            // and compute groups below use the same shape and sizes.
            NumElems = D3D11_COMMONSHADER_CONSTANT_BUFFER_API_SLOT_COUNT;
            UInt64[] VertexShaderConstantBuffersIDs = new UInt64[NumElems];
            DX11PayloadLoader.LoadArray(ref VertexShaderConstantBuffersIDs, NumElems, reader);
            pObject.VertexShaderConstantBuffersIDs = new UInt32[NumElems];
            DX11PayloadLoader.CopyArray64to32(VertexShaderConstantBuffersIDs, ref pObject.VertexShaderConstantBuffersIDs, NumElems);
            NumElems = 16;
            UInt64[] VertexShaderSamplerStateIDs = new UInt64[NumElems];
            DX11PayloadLoader.LoadArray(ref VertexShaderSamplerStateIDs, NumElems, reader);
            pObject.VertexShaderSamplerStateIDs = new UInt32[NumElems];
            DX11PayloadLoader.CopyArray64to32(VertexShaderSamplerStateIDs, ref pObject.VertexShaderSamplerStateIDs, NumElems);
            u64 = 0;
            DX11PayloadLoader.Load(ref u64, reader);
            pObject.VertexShaderID = (uint)u64;
            NumElems = 128;
            UInt64[] VertexShaderResourceIDs = new UInt64[NumElems];
            DX11PayloadLoader.LoadArray(ref VertexShaderResourceIDs, NumElems, reader);
            pObject.VertexShaderResourceIDs = new UInt32[NumElems];
            DX11PayloadLoader.CopyArray64to32(VertexShaderResourceIDs, ref pObject.VertexShaderResourceIDs, NumElems);
            NumElems = 256;
            UInt64[] VertexShaderClassInstanceIDs = new UInt64[NumElems];
            DX11PayloadLoader.LoadArray(ref VertexShaderClassInstanceIDs, NumElems, reader);
            pObject.VertexShaderClassInstanceIDs = new UInt32[NumElems];
            DX11PayloadLoader.CopyArray64to32(VertexShaderClassInstanceIDs, ref pObject.VertexShaderClassInstanceIDs, NumElems);
            // The class-instance count is a separate scalar read after the 256-entry array. The
            // loader reads all 256 entries regardless of this count.
            DX11PayloadLoader.Load(ref pObject.VertexShaderNumClassInstances, reader);
            // The hull-shader group has the same shape as the vertex-shader group and follows it
            // directly.
            NumElems = D3D11_COMMONSHADER_CONSTANT_BUFFER_API_SLOT_COUNT;
            UInt64[] HullShaderConstantBuffersIDs = new UInt64[NumElems];
            DX11PayloadLoader.LoadArray(ref HullShaderConstantBuffersIDs, NumElems, reader);
            pObject.HullShaderConstantBuffersIDs = new UInt32[NumElems];
            DX11PayloadLoader.CopyArray64to32(HullShaderConstantBuffersIDs, ref pObject.HullShaderConstantBuffersIDs, NumElems);
            NumElems = 16;
            UInt64[] HullShaderSamplerStateIDs = new UInt64[NumElems];
            DX11PayloadLoader.LoadArray(ref HullShaderSamplerStateIDs, NumElems, reader);
            pObject.HullShaderSamplerStateIDs = new UInt32[NumElems];
            DX11PayloadLoader.CopyArray64to32(HullShaderSamplerStateIDs, ref pObject.HullShaderSamplerStateIDs, NumElems);
            u64 = 0;
            DX11PayloadLoader.Load(ref u64, reader);
            pObject.HullShaderID = (uint)u64;
            NumElems = 128;
            UInt64[] HullShaderResourceIDs = new UInt64[NumElems];
            DX11PayloadLoader.LoadArray(ref HullShaderResourceIDs, NumElems, reader);
            pObject.HullShaderResourceIDs = new UInt32[NumElems];
            DX11PayloadLoader.CopyArray64to32(HullShaderResourceIDs, ref pObject.HullShaderResourceIDs, NumElems);
            NumElems = 256;
            UInt64[] HullShaderClassInstanceIDs = new UInt64[NumElems];
            DX11PayloadLoader.LoadArray(ref HullShaderClassInstanceIDs, NumElems, reader);
            pObject.HullShaderClassInstanceIDs = new UInt32[NumElems];
            DX11PayloadLoader.CopyArray64to32(HullShaderClassInstanceIDs, ref pObject.HullShaderClassInstanceIDs, NumElems);
            DX11PayloadLoader.Load(ref pObject.HullShaderNumClassInstances, reader);
            // The domain-shader group, again the same shape, read right after the hull-shader
            // count.
            NumElems = D3D11_COMMONSHADER_CONSTANT_BUFFER_API_SLOT_COUNT;
            UInt64[] DomainShaderConstantBuffersIDs = new UInt64[NumElems];
            DX11PayloadLoader.LoadArray(ref DomainShaderConstantBuffersIDs, NumElems, reader);
            pObject.DomainShaderConstantBuffersIDs = new UInt32[NumElems];
            DX11PayloadLoader.CopyArray64to32(DomainShaderConstantBuffersIDs, ref pObject.DomainShaderConstantBuffersIDs, NumElems);
            NumElems = 16;
            UInt64[] DomainShaderSamplerStateIDs = new UInt64[NumElems];
            DX11PayloadLoader.LoadArray(ref DomainShaderSamplerStateIDs, NumElems, reader);
            pObject.DomainShaderSamplerStateIDs = new UInt32[NumElems];
            DX11PayloadLoader.CopyArray64to32(DomainShaderSamplerStateIDs, ref pObject.DomainShaderSamplerStateIDs, NumElems);
            u64 = 0;
            DX11PayloadLoader.Load(ref u64, reader);
            pObject.DomainShaderID = (uint)u64;
            NumElems = 128;
            UInt64[] DomainShaderResourceIDs = new UInt64[NumElems];
            DX11PayloadLoader.LoadArray(ref DomainShaderResourceIDs, NumElems, reader);
            pObject.DomainShaderResourceIDs = new UInt32[NumElems];
            DX11PayloadLoader.CopyArray64to32(DomainShaderResourceIDs, ref pObject.DomainShaderResourceIDs, NumElems);
            NumElems = 256;
            UInt64[] DomainShaderClassInstanceIDs = new UInt64[NumElems];
            DX11PayloadLoader.LoadArray(ref DomainShaderClassInstanceIDs, NumElems, reader);
            pObject.DomainShaderClassInstanceIDs = new UInt32[NumElems];
            DX11PayloadLoader.CopyArray64to32(DomainShaderClassInstanceIDs, ref pObject.DomainShaderClassInstanceIDs, NumElems);
            DX11PayloadLoader.Load(ref pObject.DomainShaderNumClassInstances, reader);
            // The geometry-shader group. Unlike the earlier stages, it is followed by
            // stream-output state rather than by the next stage.
            NumElems = D3D11_COMMONSHADER_CONSTANT_BUFFER_API_SLOT_COUNT;
            UInt64[] GeometryShaderConstantBuffersIDs = new UInt64[NumElems];
            DX11PayloadLoader.LoadArray(ref GeometryShaderConstantBuffersIDs, NumElems, reader);
            pObject.GeometryShaderConstantBuffersIDs = new UInt32[NumElems];
            DX11PayloadLoader.CopyArray64to32(GeometryShaderConstantBuffersIDs, ref pObject.GeometryShaderConstantBuffersIDs, NumElems);
            NumElems = 16;
            UInt64[] GeometryShaderSamplerStateIDs = new UInt64[NumElems];
            DX11PayloadLoader.LoadArray(ref GeometryShaderSamplerStateIDs, NumElems, reader);
            pObject.GeometryShaderSamplerStateIDs = new UInt32[NumElems];
            DX11PayloadLoader.CopyArray64to32(GeometryShaderSamplerStateIDs, ref pObject.GeometryShaderSamplerStateIDs, NumElems);
            u64 = 0;
            DX11PayloadLoader.Load(ref u64, reader);
            pObject.GeometryShaderID = (uint)u64;
            NumElems = 128;
            UInt64[] GeometryShaderResourceIDs = new UInt64[NumElems];
            DX11PayloadLoader.LoadArray(ref GeometryShaderResourceIDs, NumElems, reader);
            pObject.GeometryShaderResourceIDs = new UInt32[NumElems];
            DX11PayloadLoader.CopyArray64to32(GeometryShaderResourceIDs, ref pObject.GeometryShaderResourceIDs, NumElems);
            NumElems = 256;
            UInt64[] GeometryShaderClassInstanceIDs = new UInt64[NumElems];
            DX11PayloadLoader.LoadArray(ref GeometryShaderClassInstanceIDs, NumElems, reader);
            pObject.GeometryShaderClassInstanceIDs = new UInt32[NumElems];
            DX11PayloadLoader.CopyArray64to32(GeometryShaderClassInstanceIDs, ref pObject.GeometryShaderClassInstanceIDs, NumElems);
            DX11PayloadLoader.Load(ref pObject.GeometryShaderNumClassInstances, reader);
            // Stream-output state: 4 target IDs narrowed through a temporary, then 4 offsets and 4
            // primitive counts read as plain UInt32, then NumSOTargets.
            NumElems = 4;
            UInt64[] SOTargetIDs = new UInt64[NumElems];
            DX11PayloadLoader.LoadArray(ref SOTargetIDs, NumElems, reader);
            pObject.SOTargetIDs = new UInt32[NumElems];
            DX11PayloadLoader.CopyArray64to32(SOTargetIDs, ref pObject.SOTargetIDs, NumElems);
            NumElems = 4;
            pObject.SOTargetOffsets = new UInt32[NumElems];
            DX11PayloadLoader.LoadArray(ref pObject.SOTargetOffsets, NumElems, reader);
            NumElems = 4;
            pObject.SOPrimitiveCount = new UInt32[NumElems];
            DX11PayloadLoader.LoadArray(ref pObject.SOPrimitiveCount, NumElems, reader);
            DX11PayloadLoader.Load(ref pObject.NumSOTargets, reader);
            // Scissor rects, rasterizer state and viewports appear here only as single 64-bit IDs
            // narrowed to 32 bits. No rect or viewport data is inline in this block.
            u64 = 0;
            DX11PayloadLoader.Load(ref u64, reader);
            pObject.ScissorRectsID = (uint)u64;
            u64 = 0;
            DX11PayloadLoader.Load(ref u64, reader);
            pObject.RasterizerStateID = (uint)u64;
            u64 = 0;
            DX11PayloadLoader.Load(ref u64, reader);
            pObject.ViewPortsID = (uint)u64;
            // The pixel-shader group comes after the rasterizer IDs, not next to the other stage
            // groups. Moving it would shift every later field.
            NumElems = D3D11_COMMONSHADER_CONSTANT_BUFFER_API_SLOT_COUNT;
            UInt64[] PixelShaderConstantBuffersIDs = new UInt64[NumElems];
            DX11PayloadLoader.LoadArray(ref PixelShaderConstantBuffersIDs, NumElems, reader);
            pObject.PixelShaderConstantBuffersIDs = new UInt32[NumElems];
            DX11PayloadLoader.CopyArray64to32(PixelShaderConstantBuffersIDs, ref pObject.PixelShaderConstantBuffersIDs, NumElems);
            NumElems = 16;
            UInt64[] PixelShaderSamplerStateIDs = new UInt64[NumElems];
            DX11PayloadLoader.LoadArray(ref PixelShaderSamplerStateIDs, NumElems, reader);
            pObject.PixelShaderSamplerStateIDs = new UInt32[NumElems];
            DX11PayloadLoader.CopyArray64to32(PixelShaderSamplerStateIDs, ref pObject.PixelShaderSamplerStateIDs, NumElems);
            u64 = 0;
            DX11PayloadLoader.Load(ref u64, reader);
            pObject.PixelShaderID = (uint)u64;
            NumElems = 128;
            UInt64[] PixelShaderResourceIDs = new UInt64[NumElems];
            DX11PayloadLoader.LoadArray(ref PixelShaderResourceIDs, NumElems, reader);
            pObject.PixelShaderResourceIDs = new UInt32[NumElems];
            DX11PayloadLoader.CopyArray64to32(PixelShaderResourceIDs, ref pObject.PixelShaderResourceIDs, NumElems);
            NumElems = 256;
            UInt64[] PixelShaderClassInstanceIDs = new UInt64[NumElems];
            DX11PayloadLoader.LoadArray(ref PixelShaderClassInstanceIDs, NumElems, reader);
            pObject.PixelShaderClassInstanceIDs = new UInt32[NumElems];
            DX11PayloadLoader.CopyArray64to32(PixelShaderClassInstanceIDs, ref pObject.PixelShaderClassInstanceIDs, NumElems);
            DX11PayloadLoader.Load(ref pObject.PixelShaderNumClassInstances, reader);
            u64 = 0;
            DX11PayloadLoader.Load(ref u64, reader);
            pObject.BlendStateID = (uint)u64;
            // BlendFactor is 4 floats read as floats, with no ID narrowing. It sits between the
            // blend state ID and SampleMask.
            NumElems = 4;
            pObject.BlendFactor = new float[NumElems];
            DX11PayloadLoader.LoadArray(ref pObject.BlendFactor, NumElems, reader);
            DX11PayloadLoader.Load(ref pObject.SampleMask, reader);
            u64 = 0;
            DX11PayloadLoader.Load(ref u64, reader);
            pObject.DepthStencilStateID = (uint)u64;
            DX11PayloadLoader.Load(ref pObject.StencilRef, reader);
            // The 8 render-target and UAV view IDs are narrowed like the other ID arrays.
            // UAVStartSlot, the depth-stencil view ID, 8 UAV initial counts and NumRTViews follow
            // in that order.
            NumElems = 8;
            UInt64[] RenderTargetandUAVViewsIDs = new UInt64[NumElems];
            DX11PayloadLoader.LoadArray(ref RenderTargetandUAVViewsIDs, NumElems, reader);
            pObject.RenderTargetandUAVViewsIDs = new UInt32[NumElems];
            DX11PayloadLoader.CopyArray64to32(RenderTargetandUAVViewsIDs, ref pObject.RenderTargetandUAVViewsIDs, NumElems);
            DX11PayloadLoader.Load(ref pObject.UAVStartSlot, reader);
            u64 = 0;
            DX11PayloadLoader.Load(ref u64, reader);
            pObject.DepthStencilViewID = (uint)u64;
            NumElems = 8;
            pObject.UAVInitialCounts = new UInt32[NumElems];
            DX11PayloadLoader.LoadArray(ref pObject.UAVInitialCounts, NumElems, reader);
            DX11PayloadLoader.Load(ref pObject.NumRTViews, reader);
            // The compute-shader group has the usual per-stage fields, followed by NumUAVs,
            // StartSlot, 8 UAV IDs and 8 initial counts.
            NumElems = D3D11_COMMONSHADER_CONSTANT_BUFFER_API_SLOT_COUNT;
            UInt64[] ComputeShaderConstantBuffersIDs = new UInt64[NumElems];
            DX11PayloadLoader.LoadArray(ref ComputeShaderConstantBuffersIDs, NumElems, reader);
            pObject.ComputeShaderConstantBuffersIDs = new UInt32[NumElems];
            DX11PayloadLoader.CopyArray64to32(ComputeShaderConstantBuffersIDs, ref pObject.ComputeShaderConstantBuffersIDs, NumElems);
            NumElems = 16;
            UInt64[] ComputeShaderSamplerStateIDs = new UInt64[NumElems];
            DX11PayloadLoader.LoadArray(ref ComputeShaderSamplerStateIDs, NumElems, reader);
            pObject.ComputeShaderSamplerStateIDs = new UInt32[NumElems];
            DX11PayloadLoader.CopyArray64to32(ComputeShaderSamplerStateIDs, ref pObject.ComputeShaderSamplerStateIDs, NumElems);
            u64 = 0;
            DX11PayloadLoader.Load(ref u64, reader);
            pObject.ComputeShaderID = (uint)u64;
            NumElems = 128;
            UInt64[] ComputeShaderResourceIDs = new UInt64[NumElems];
            DX11PayloadLoader.LoadArray(ref ComputeShaderResourceIDs, NumElems, reader);
            pObject.ComputeShaderResourceIDs = new UInt32[NumElems];
            DX11PayloadLoader.CopyArray64to32(ComputeShaderResourceIDs, ref pObject.ComputeShaderResourceIDs, NumElems);
            NumElems = 256;
            UInt64[] ComputeShaderClassInstanceIDs = new UInt64[NumElems];
            DX11PayloadLoader.LoadArray(ref ComputeShaderClassInstanceIDs, NumElems, reader);
            pObject.ComputeShaderClassInstanceIDs = new UInt32[NumElems];
            DX11PayloadLoader.CopyArray64to32(ComputeShaderClassInstanceIDs, ref pObject.ComputeShaderClassInstanceIDs, NumElems);
            DX11PayloadLoader.Load(ref pObject.ComputeShaderNumClassInstances, reader);
            DX11PayloadLoader.Load(ref pObject.ComputeShaderNumUAVs, reader);
            DX11PayloadLoader.Load(ref pObject.ComputeShaderStartSlot, reader);
            NumElems = 8;
            UInt64[] ComputeShaderUnorderedAccessViewIDs = new UInt64[NumElems];
            DX11PayloadLoader.LoadArray(ref ComputeShaderUnorderedAccessViewIDs, NumElems, reader);
            pObject.ComputeShaderUnorderedAccessViewIDs = new UInt32[NumElems];
            DX11PayloadLoader.CopyArray64to32(ComputeShaderUnorderedAccessViewIDs, ref pObject.ComputeShaderUnorderedAccessViewIDs, NumElems);
            NumElems = 8;
            pObject.ComputeShaderpUAVInitialCount = new UInt32[NumElems];
            DX11PayloadLoader.LoadArray(ref pObject.ComputeShaderpUAVInitialCount, NumElems, reader);
            // The predication ID, PredicateValue and ProcessingOptionsFlags end the layout.
            // Nothing checks that the reader reached the end of in_Data, so extra trailing bytes
            // go unnoticed.
            u64 = 0;
            DX11PayloadLoader.Load(ref u64, reader);
            pObject.PredicationID = (uint)u64;
            DX11PayloadLoader.Load(ref pObject.PredicateValue, reader);
            DX11PayloadLoader.Load(ref pObject.ProcessingOptionsFlags, reader);
            return pObject;
        }
    }
}
