/*
 * Converts call and resource records to and from flat little-endian byte arrays, using one
 * Load/Encode pair per record type, for records named after Direct3D 11 geometry shader, hull
 * shader and input layout calls. Each Load wraps the input array in a BinaryReader and fills a new
 * record field by field. Each Encode allocates exactly EncodeSize bytes, writes the same fields in
 * the same order through a BinaryWriter, and returns the array. The pairs only round-trip because
 * the field order in Load matches Encode, so a field added or moved on one side must be mirrored
 * on the other. The 32-bit ids travel as 8-byte values, and the loaders narrow them back to 32
 * bits.
 */
using System;

using System.IO;

namespace Database.Liaisons.DX11
{
    /// <summary>
    /// Helper class for achieving serialization of DX11 FramePayload classes
    /// </summary>
    public partial class DX11PayloadLoader
    {
        /// <summary>
        /// Rebuilds a get-device record from its encoded bytes by reading three 8-byte values in
        /// order: ParentId, ObjectId, then ppDevice. Reading starts at offset 0, and any bytes
        /// after the 24th are ignored.
        /// </summary>
        public static ID3D11GEOMETRYSHADER_GETDEVICE LoadID3D11GEOMETRYSHADER_GETDEVICE(byte[] in_Data)
        {
            // The stream spans the whole array from offset 0. A null in_Data fails here on
            // in_Data.Length, before any stream is built.
            MemoryStream MS = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(MS);

            ID3D11GEOMETRYSHADER_GETDEVICE Container = new ID3D11GEOMETRYSHADER_GETDEVICE();

            // Each id is read as a 64-bit value because the encoder widens every UInt32 id to
            // UInt64, so each one occupies 8 bytes in the buffer.
            UInt64 TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            // The cast keeps only the low 32 bits. For example, a stored 0x0000000100000005 loads
            // as 5, so values written by the matching encoder, which never exceed UInt32.MaxValue,
            // come back unchanged.
            Container.ParentId = (UInt32)TmpULInt64;

            TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ObjectId = (UInt32)TmpULInt64;
            // This record carries no Return field, so ppDevice follows ObjectId directly at offset
            // 16. That differs from most other records here, where Return sits between the ids and
            // the remaining fields.
            TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ppDevice = (UInt32)TmpULInt64;

            return Container;
        }

        /// <summary>
        /// Serializes a get-device record as three 8-byte values, ParentId, ObjectId and ppDevice,
        /// in the order its loader reads them back.
        /// </summary>
        public static byte[] EncodeID3D11GEOMETRYSHADER_GETDEVICE(ID3D11GEOMETRYSHADER_GETDEVICE in_pObject)
        {
            // The buffer size comes from the record's own EncodeSize rather than from the fields
            // written below. A MemoryStream built over a fixed array cannot grow. If EncodeSize is
            // below the 24 bytes written, the writer throws NotSupportedException. If it is above,
            // the extra trailing bytes stay zero.
            Byte[] Data = new Byte[(int)in_pObject.EncodeSize];
            MemoryStream MS = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter Writer = new BinaryWriter(MS);

            {
                // Widening to UInt64 before Write selects the 8-byte overload, which keeps the
                // layout at 8 bytes per id to match the loader's 64-bit reads. The braces only
                // scope the temporary so the name can be reused.
                UInt64 ExtendedType = in_pObject.ParentId;
                Writer.Write(ExtendedType);
            }
            {
                UInt64 ExtendedType = in_pObject.ObjectId;
                Writer.Write(ExtendedType);
            }
            {
                UInt64 ExtendedType = in_pObject.ppDevice;
                Writer.Write(ExtendedType);
            }

            // The whole array is returned, including any unwritten tail left by a generous
            // EncodeSize, not just the bytes the writer reached.
            return Data;
        }


        /// <summary>
        /// Rebuilds a get-private-data record. The layout is two 8-byte ids, then Return, then a
        /// GUID, then a one-byte flag, then pDataSize only when that flag is set, and finally
        /// pData.
        /// </summary>
        public static ID3D11GEOMETRYSHADER_GETPRIVATEDATA LoadID3D11GEOMETRYSHADER_GETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream MS = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(MS);

            ID3D11GEOMETRYSHADER_GETPRIVATEDATA Container = new ID3D11GEOMETRYSHADER_GETPRIVATEDATA();

            UInt64 TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ParentId = (UInt32)TmpULInt64;

            TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ObjectId = (UInt32)TmpULInt64;
            // Return is filled directly through a ref to the record's field, with no narrowing
            // step like the ids.
            Load(ref Container.Return, Reader);
            // LoadGUID advances the same reader, so it must be called exactly here for the
            // following fields to line up.
            Container.guid = LoadGUID(Reader);
            // The flag occupies one byte. ReadBoolean treats any nonzero byte as true and throws
            // EndOfStreamException if the buffer is already exhausted.
            Container.bpDataSizePtr = Reader.ReadBoolean();
            // pDataSize is present in the bytes only when the flag is true. When it is false, the
            // field keeps its default and the next bytes belong to pData, so reading it
            // unconditionally would shift pData.
            if (Container.bpDataSizePtr)
            {
                Load(ref Container.pDataSize, Reader);
            }
            // pData is always present and always read last, whether or not the size field was
            // included.
            Load(ref Container.pData, Reader);

            return Container;
        }

        /// <summary>
        /// Serializes a get-private-data record, writing pDataSize only when bpDataSizePtr is true.
        /// The byte length therefore depends on the flag, and EncodeSize has to account for that or
        /// the fixed-size stream will either overflow or leave a zero tail.
        /// </summary>
        public static byte[] EncodeID3D11GEOMETRYSHADER_GETPRIVATEDATA(ID3D11GEOMETRYSHADER_GETPRIVATEDATA in_pObject)
        {
            Byte[] Data = new Byte[(int)in_pObject.EncodeSize];
            MemoryStream MS = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter Writer = new BinaryWriter(MS);

            {
                UInt64 ExtendedType = in_pObject.ParentId;
                Writer.Write(ExtendedType);
            }
            {
                UInt64 ExtendedType = in_pObject.ObjectId;
                Writer.Write(ExtendedType);
            }
            Writer.Write(in_pObject.Return);
            EncodeGUID(Writer, in_pObject.guid);
            // The flag is written before the optional field so the loader can decide, on reading
            // it, whether pDataSize follows.
            Writer.Write(in_pObject.bpDataSizePtr);
            if (in_pObject.bpDataSizePtr)
            {
                Writer.Write(in_pObject.pDataSize);
            }
            // pData goes last, matching the loader's final read.
            Writer.Write(in_pObject.pData);

            return Data;
        }


        /// <summary>
        /// Rebuilds a query-interface record in this order: two 8-byte ids, Return, the riid GUID,
        /// then ppvObject as another 8-byte value narrowed to 32 bits.
        /// </summary>
        public static ID3D11GEOMETRYSHADER_QUERYINTERFACE LoadID3D11GEOMETRYSHADER_QUERYINTERFACE(byte[] in_Data)
        {
            MemoryStream MS = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(MS);

            ID3D11GEOMETRYSHADER_QUERYINTERFACE Container = new ID3D11GEOMETRYSHADER_QUERYINTERFACE();

            UInt64 TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ParentId = (UInt32)TmpULInt64;

            TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ObjectId = (UInt32)TmpULInt64;
            Load(ref Container.Return, Reader);
            // The GUID sits between Return and ppvObject, so the 8-byte read below starts right
            // after however many bytes LoadGUID consumes.
            Container.riid = LoadGUID(Reader);
            TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            // Narrowed like the ids. A stored value above UInt32.MaxValue would lose its high 32
            // bits.
            Container.ppvObject = (UInt32)TmpULInt64;

            return Container;
        }

        /// <summary>
        /// Serializes a query-interface record in the loader's order: ParentId, ObjectId, Return,
        /// riid, then ppvObject widened to 8 bytes.
        /// </summary>
        public static byte[] EncodeID3D11GEOMETRYSHADER_QUERYINTERFACE(ID3D11GEOMETRYSHADER_QUERYINTERFACE in_pObject)
        {
            Byte[] Data = new Byte[(int)in_pObject.EncodeSize];
            MemoryStream MS = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter Writer = new BinaryWriter(MS);

            {
                UInt64 ExtendedType = in_pObject.ParentId;
                Writer.Write(ExtendedType);
            }
            {
                UInt64 ExtendedType = in_pObject.ObjectId;
                Writer.Write(ExtendedType);
            }
            Writer.Write(in_pObject.Return);
            // EncodeGUID is the write-side partner of LoadGUID, and both must produce and consume
            // the same number of bytes for ppvObject to be read from the right offset.
            EncodeGUID(Writer, in_pObject.riid);
            {
                UInt64 ExtendedType = in_pObject.ppvObject;
                Writer.Write(ExtendedType);
            }

            return Data;
        }


        /// <summary>
        /// Rebuilds a release record, which has the shortest layout here: two 8-byte ids followed
        /// by Return.
        /// </summary>
        public static ID3D11GEOMETRYSHADER_RELEASE LoadID3D11GEOMETRYSHADER_RELEASE(byte[] in_Data)
        {
            MemoryStream MS = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(MS);

            ID3D11GEOMETRYSHADER_RELEASE Container = new ID3D11GEOMETRYSHADER_RELEASE();

            UInt64 TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ParentId = (UInt32)TmpULInt64;

            TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ObjectId = (UInt32)TmpULInt64;
            Load(ref Container.Return, Reader);

            return Container;
        }

        /// <summary>
        /// Serializes a release record as ParentId and ObjectId widened to 8 bytes each, then
        /// Return.
        /// </summary>
        public static byte[] EncodeID3D11GEOMETRYSHADER_RELEASE(ID3D11GEOMETRYSHADER_RELEASE in_pObject)
        {
            Byte[] Data = new Byte[(int)in_pObject.EncodeSize];
            MemoryStream MS = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter Writer = new BinaryWriter(MS);

            {
                UInt64 ExtendedType = in_pObject.ParentId;
                Writer.Write(ExtendedType);
            }
            {
                UInt64 ExtendedType = in_pObject.ObjectId;
                Writer.Write(ExtendedType);
            }
            Writer.Write(in_pObject.Return);

            return Data;
        }


        /// <summary>
        /// Rebuilds a set-private-data record: two ids, Return, GUID, DataSize, then pData. Unlike
        /// the get-private-data layout, there is no flag byte and the size field is always present.
        /// </summary>
        public static ID3D11GEOMETRYSHADER_SETPRIVATEDATA LoadID3D11GEOMETRYSHADER_SETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream MS = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(MS);

            ID3D11GEOMETRYSHADER_SETPRIVATEDATA Container = new ID3D11GEOMETRYSHADER_SETPRIVATEDATA();

            UInt64 TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ParentId = (UInt32)TmpULInt64;

            TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ObjectId = (UInt32)TmpULInt64;
            Load(ref Container.Return, Reader);
            Container.guid = LoadGUID(Reader);
            // DataSize is read unconditionally, so the encoder must always write it, even when it
            // is zero.
            Load(ref Container.DataSize, Reader);
            Load(ref Container.pData, Reader);

            return Container;
        }

        /// <summary>
        /// Serializes a set-private-data record, always writing DataSize before pData to match the
        /// loader.
        /// </summary>
        public static byte[] EncodeID3D11GEOMETRYSHADER_SETPRIVATEDATA(ID3D11GEOMETRYSHADER_SETPRIVATEDATA in_pObject)
        {
            Byte[] Data = new Byte[(int)in_pObject.EncodeSize];
            MemoryStream MS = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter Writer = new BinaryWriter(MS);

            {
                UInt64 ExtendedType = in_pObject.ParentId;
                Writer.Write(ExtendedType);
            }
            {
                UInt64 ExtendedType = in_pObject.ObjectId;
                Writer.Write(ExtendedType);
            }
            Writer.Write(in_pObject.Return);
            EncodeGUID(Writer, in_pObject.guid);
            Writer.Write(in_pObject.DataSize);
            Writer.Write(in_pObject.pData);

            return Data;
        }


        /// <summary>
        /// Rebuilds a set-private-data-interface record: two ids, Return, GUID, then pData. There
        /// is no size field of any kind, so pData follows the GUID directly.
        /// </summary>
        public static ID3D11GEOMETRYSHADER_SETPRIVATEDATAINTERFACE LoadID3D11GEOMETRYSHADER_SETPRIVATEDATAINTERFACE(byte[] in_Data)
        {
            MemoryStream MS = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(MS);

            ID3D11GEOMETRYSHADER_SETPRIVATEDATAINTERFACE Container = new ID3D11GEOMETRYSHADER_SETPRIVATEDATAINTERFACE();

            UInt64 TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ParentId = (UInt32)TmpULInt64;

            TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ObjectId = (UInt32)TmpULInt64;
            Load(ref Container.Return, Reader);
            Container.guid = LoadGUID(Reader);
            Load(ref Container.pData, Reader);

            return Container;
        }

        /// <summary>
        /// Serializes a set-private-data-interface record in the loader's order, with pData
        /// immediately after the GUID.
        /// </summary>
        public static byte[] EncodeID3D11GEOMETRYSHADER_SETPRIVATEDATAINTERFACE(ID3D11GEOMETRYSHADER_SETPRIVATEDATAINTERFACE in_pObject)
        {
            Byte[] Data = new Byte[(int)in_pObject.EncodeSize];
            MemoryStream MS = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter Writer = new BinaryWriter(MS);

            {
                UInt64 ExtendedType = in_pObject.ParentId;
                Writer.Write(ExtendedType);
            }
            {
                UInt64 ExtendedType = in_pObject.ObjectId;
                Writer.Write(ExtendedType);
            }
            Writer.Write(in_pObject.Return);
            EncodeGUID(Writer, in_pObject.guid);
            Writer.Write(in_pObject.pData);

            return Data;
        }
        
        /// <summary>
        /// Rebuilds a geometry-shader resource record. Its layout differs from the call records:
        /// Pointer comes first, then ParentID, FXCompilationFlags, FXModel, and four more ids
        /// (EffectID, ClassLinkageID, StreamOutDataID, DataID). Each id is read as 8 bytes and
        /// narrowed to 32 bits.
        /// </summary>
        public static ID3D11GeometryShaderRsc LoadID3D11GeometryShaderRsc(byte[] in_Data)
        {
            MemoryStream MS = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(MS);

            ID3D11GeometryShaderRsc Container = new ID3D11GeometryShaderRsc();

            // Pointer is loaded straight into its field before any id, so it occupies the first
            // bytes of the buffer. Its width is whatever the Load overload for its type reads.
            Load(ref Container.Pointer, Reader);
            UInt64 TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ParentID = (UInt32)TmpULInt64;

            // The flags and model are read in their stored types between ParentID and the
            // remaining ids. Swapping these two reads would misplace every later field.
            Load(ref Container.FXCompilationFlags, Reader);
            Load(ref Container.FXModel, Reader);
            TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            // The same 8-byte-then-narrow pattern repeats for EffectID, ClassLinkageID,
            // StreamOutDataID and DataID, in that fixed order.
            Container.EffectID = (UInt32)TmpULInt64;

            TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ClassLinkageID = (UInt32)TmpULInt64;

            TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.StreamOutDataID = (UInt32)TmpULInt64;

            TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.DataID = (UInt32)TmpULInt64;

            return Container;
        }

        /// <summary>
        /// Serializes a geometry-shader resource record, writing Pointer first and widening each of
        /// the five ids to 8 bytes, in exactly the loader's order.
        /// </summary>
        public static byte[] EncodeID3D11GeometryShaderRsc(ID3D11GeometryShaderRsc in_pObject)
        {
            Byte[] Data = new Byte[(int)in_pObject.EncodeSize];
            MemoryStream MS = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter Writer = new BinaryWriter(MS);

            // Pointer is written with the overload for its own type, not widened, which matches
            // the loader's direct Load into the field.
            Writer.Write(in_pObject.Pointer);
            {
                UInt64 ExtendedType = in_pObject.ParentID;
                Writer.Write(ExtendedType);
            }
            // FXCompilationFlags and FXModel are written between ParentID and EffectID to keep the
            // layout aligned with LoadID3D11GeometryShaderRsc.
            Writer.Write(in_pObject.FXCompilationFlags);
            Writer.Write(in_pObject.FXModel);
            {
                UInt64 ExtendedType = in_pObject.EffectID;
                Writer.Write(ExtendedType);
            }
            {
                UInt64 ExtendedType = in_pObject.ClassLinkageID;
                Writer.Write(ExtendedType);
            }
            {
                UInt64 ExtendedType = in_pObject.StreamOutDataID;
                Writer.Write(ExtendedType);
            }
            {
                UInt64 ExtendedType = in_pObject.DataID;
                Writer.Write(ExtendedType);
            }

            return Data;
        }


        /// <summary>
        /// Rebuilds a hull-shader add-ref record. The layout is the same as the release records:
        /// two 8-byte ids narrowed to 32 bits, then Return.
        /// </summary>
        public static ID3D11HULLSHADER_ADDREF LoadID3D11HULLSHADER_ADDREF(byte[] in_Data)
        {
            MemoryStream MS = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(MS);

            ID3D11HULLSHADER_ADDREF Container = new ID3D11HULLSHADER_ADDREF();

            UInt64 TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ParentId = (UInt32)TmpULInt64;

            TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ObjectId = (UInt32)TmpULInt64;
            Load(ref Container.Return, Reader);

            return Container;
        }

        /// <summary>
        /// Serializes a hull-shader add-ref record as two widened ids followed by Return.
        /// </summary>
        public static byte[] EncodeID3D11HULLSHADER_ADDREF(ID3D11HULLSHADER_ADDREF in_pObject)
        {
            Byte[] Data = new Byte[(int)in_pObject.EncodeSize];
            MemoryStream MS = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter Writer = new BinaryWriter(MS);

            {
                UInt64 ExtendedType = in_pObject.ParentId;
                Writer.Write(ExtendedType);
            }
            {
                UInt64 ExtendedType = in_pObject.ObjectId;
                Writer.Write(ExtendedType);
            }
            Writer.Write(in_pObject.Return);

            return Data;
        }


        /// <summary>
        /// Rebuilds a hull-shader get-device record with the same three-value, 24-byte layout as
        /// the geometry-shader version, which has no Return field.
        /// </summary>
        public static ID3D11HULLSHADER_GETDEVICE LoadID3D11HULLSHADER_GETDEVICE(byte[] in_Data)
        {
            MemoryStream MS = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(MS);

            ID3D11HULLSHADER_GETDEVICE Container = new ID3D11HULLSHADER_GETDEVICE();

            UInt64 TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ParentId = (UInt32)TmpULInt64;

            TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ObjectId = (UInt32)TmpULInt64;
            TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ppDevice = (UInt32)TmpULInt64;

            return Container;
        }

        /// <summary>
        /// Serializes a hull-shader get-device record as ParentId, ObjectId and ppDevice, each
        /// widened to 8 bytes.
        /// </summary>
        public static byte[] EncodeID3D11HULLSHADER_GETDEVICE(ID3D11HULLSHADER_GETDEVICE in_pObject)
        {
            Byte[] Data = new Byte[(int)in_pObject.EncodeSize];
            MemoryStream MS = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter Writer = new BinaryWriter(MS);

            {
                UInt64 ExtendedType = in_pObject.ParentId;
                Writer.Write(ExtendedType);
            }
            {
                UInt64 ExtendedType = in_pObject.ObjectId;
                Writer.Write(ExtendedType);
            }
            {
                UInt64 ExtendedType = in_pObject.ppDevice;
                Writer.Write(ExtendedType);
            }

            return Data;
        }


        /// <summary>
        /// Rebuilds a hull-shader get-private-data record. A one-byte flag decides whether
        /// pDataSize is present before pData.
        /// </summary>
        public static ID3D11HULLSHADER_GETPRIVATEDATA LoadID3D11HULLSHADER_GETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream MS = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(MS);

            ID3D11HULLSHADER_GETPRIVATEDATA Container = new ID3D11HULLSHADER_GETPRIVATEDATA();

            UInt64 TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ParentId = (UInt32)TmpULInt64;

            TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ObjectId = (UInt32)TmpULInt64;
            Load(ref Container.Return, Reader);
            Container.guid = LoadGUID(Reader);
            Container.bpDataSizePtr = Reader.ReadBoolean();
            // When the flag is false, pDataSize is skipped and keeps its default, and the next
            // bytes are read as pData.
            if (Container.bpDataSizePtr)
            {
                Load(ref Container.pDataSize, Reader);
            }
            Load(ref Container.pData, Reader);

            return Container;
        }

        /// <summary>
        /// Serializes a hull-shader get-private-data record. pDataSize is written only under the
        /// flag, so the output length varies and depends on EncodeSize matching.
        /// </summary>
        public static byte[] EncodeID3D11HULLSHADER_GETPRIVATEDATA(ID3D11HULLSHADER_GETPRIVATEDATA in_pObject)
        {
            Byte[] Data = new Byte[(int)in_pObject.EncodeSize];
            MemoryStream MS = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter Writer = new BinaryWriter(MS);

            {
                UInt64 ExtendedType = in_pObject.ParentId;
                Writer.Write(ExtendedType);
            }
            {
                UInt64 ExtendedType = in_pObject.ObjectId;
                Writer.Write(ExtendedType);
            }
            Writer.Write(in_pObject.Return);
            EncodeGUID(Writer, in_pObject.guid);
            Writer.Write(in_pObject.bpDataSizePtr);
            if (in_pObject.bpDataSizePtr)
            {
                Writer.Write(in_pObject.pDataSize);
            }
            Writer.Write(in_pObject.pData);

            return Data;
        }


        /// <summary>
        /// Rebuilds a hull-shader query-interface record: two ids, Return, riid GUID, then
        /// ppvObject narrowed from 8 bytes.
        /// </summary>
        public static ID3D11HULLSHADER_QUERYINTERFACE LoadID3D11HULLSHADER_QUERYINTERFACE(byte[] in_Data)
        {
            MemoryStream MS = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(MS);

            ID3D11HULLSHADER_QUERYINTERFACE Container = new ID3D11HULLSHADER_QUERYINTERFACE();

            UInt64 TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ParentId = (UInt32)TmpULInt64;

            TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ObjectId = (UInt32)TmpULInt64;
            Load(ref Container.Return, Reader);
            Container.riid = LoadGUID(Reader);
            TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ppvObject = (UInt32)TmpULInt64;

            return Container;
        }

        /// <summary>
        /// Serializes a hull-shader query-interface record in the loader's order, widening
        /// ppvObject to 8 bytes after the GUID.
        /// </summary>
        public static byte[] EncodeID3D11HULLSHADER_QUERYINTERFACE(ID3D11HULLSHADER_QUERYINTERFACE in_pObject)
        {
            Byte[] Data = new Byte[(int)in_pObject.EncodeSize];
            MemoryStream MS = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter Writer = new BinaryWriter(MS);

            {
                UInt64 ExtendedType = in_pObject.ParentId;
                Writer.Write(ExtendedType);
            }
            {
                UInt64 ExtendedType = in_pObject.ObjectId;
                Writer.Write(ExtendedType);
            }
            Writer.Write(in_pObject.Return);
            EncodeGUID(Writer, in_pObject.riid);
            {
                UInt64 ExtendedType = in_pObject.ppvObject;
                Writer.Write(ExtendedType);
            }

            return Data;
        }


        /// <summary>
        /// Rebuilds a hull-shader release record from two 8-byte ids followed by Return.
        /// </summary>
        public static ID3D11HULLSHADER_RELEASE LoadID3D11HULLSHADER_RELEASE(byte[] in_Data)
        {
            MemoryStream MS = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(MS);

            ID3D11HULLSHADER_RELEASE Container = new ID3D11HULLSHADER_RELEASE();

            UInt64 TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ParentId = (UInt32)TmpULInt64;

            TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ObjectId = (UInt32)TmpULInt64;
            Load(ref Container.Return, Reader);

            return Container;
        }

        /// <summary>
        /// Serializes a hull-shader release record as two widened ids, then Return.
        /// </summary>
        public static byte[] EncodeID3D11HULLSHADER_RELEASE(ID3D11HULLSHADER_RELEASE in_pObject)
        {
            Byte[] Data = new Byte[(int)in_pObject.EncodeSize];
            MemoryStream MS = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter Writer = new BinaryWriter(MS);

            {
                UInt64 ExtendedType = in_pObject.ParentId;
                Writer.Write(ExtendedType);
            }
            {
                UInt64 ExtendedType = in_pObject.ObjectId;
                Writer.Write(ExtendedType);
            }
            Writer.Write(in_pObject.Return);

            return Data;
        }


        /// <summary>
        /// Rebuilds a hull-shader set-private-data record, where DataSize is always present between
        /// the GUID and pData.
        /// </summary>
        public static ID3D11HULLSHADER_SETPRIVATEDATA LoadID3D11HULLSHADER_SETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream MS = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(MS);

            ID3D11HULLSHADER_SETPRIVATEDATA Container = new ID3D11HULLSHADER_SETPRIVATEDATA();

            UInt64 TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ParentId = (UInt32)TmpULInt64;

            TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ObjectId = (UInt32)TmpULInt64;
            Load(ref Container.Return, Reader);
            Container.guid = LoadGUID(Reader);
            Load(ref Container.DataSize, Reader);
            Load(ref Container.pData, Reader);

            return Container;
        }

        /// <summary>
        /// Serializes a hull-shader set-private-data record, always writing DataSize before pData.
        /// </summary>
        public static byte[] EncodeID3D11HULLSHADER_SETPRIVATEDATA(ID3D11HULLSHADER_SETPRIVATEDATA in_pObject)
        {
            Byte[] Data = new Byte[(int)in_pObject.EncodeSize];
            MemoryStream MS = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter Writer = new BinaryWriter(MS);

            {
                UInt64 ExtendedType = in_pObject.ParentId;
                Writer.Write(ExtendedType);
            }
            {
                UInt64 ExtendedType = in_pObject.ObjectId;
                Writer.Write(ExtendedType);
            }
            Writer.Write(in_pObject.Return);
            EncodeGUID(Writer, in_pObject.guid);
            Writer.Write(in_pObject.DataSize);
            Writer.Write(in_pObject.pData);

            return Data;
        }


        /// <summary>
        /// Rebuilds a hull-shader set-private-data-interface record, where pData follows the GUID
        /// with no size field.
        /// </summary>
        public static ID3D11HULLSHADER_SETPRIVATEDATAINTERFACE LoadID3D11HULLSHADER_SETPRIVATEDATAINTERFACE(byte[] in_Data)
        {
            MemoryStream MS = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(MS);

            ID3D11HULLSHADER_SETPRIVATEDATAINTERFACE Container = new ID3D11HULLSHADER_SETPRIVATEDATAINTERFACE();

            UInt64 TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ParentId = (UInt32)TmpULInt64;

            TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ObjectId = (UInt32)TmpULInt64;
            Load(ref Container.Return, Reader);
            Container.guid = LoadGUID(Reader);
            Load(ref Container.pData, Reader);

            return Container;
        }

        /// <summary>
        /// Serializes a hull-shader set-private-data-interface record in the loader's order.
        /// </summary>
        public static byte[] EncodeID3D11HULLSHADER_SETPRIVATEDATAINTERFACE(ID3D11HULLSHADER_SETPRIVATEDATAINTERFACE in_pObject)
        {
            Byte[] Data = new Byte[(int)in_pObject.EncodeSize];
            MemoryStream MS = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter Writer = new BinaryWriter(MS);

            {
                UInt64 ExtendedType = in_pObject.ParentId;
                Writer.Write(ExtendedType);
            }
            {
                UInt64 ExtendedType = in_pObject.ObjectId;
                Writer.Write(ExtendedType);
            }
            Writer.Write(in_pObject.Return);
            EncodeGUID(Writer, in_pObject.guid);
            Writer.Write(in_pObject.pData);

            return Data;
        }
        
        /// <summary>
        /// Rebuilds a hull-shader resource record with the same field order as the geometry-shader
        /// resource: Pointer, ParentID, flags, model, then four 8-byte ids narrowed to 32 bits.
        /// </summary>
        public static ID3D11HullShaderRsc LoadID3D11HullShaderRsc(byte[] in_Data)
        {
            MemoryStream MS = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(MS);

            ID3D11HullShaderRsc Container = new ID3D11HullShaderRsc();

            // Pointer leads the buffer here too, so every later offset depends on the width its
            // Load overload consumes.
            Load(ref Container.Pointer, Reader);
            UInt64 TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ParentID = (UInt32)TmpULInt64;

            Load(ref Container.FXCompilationFlags, Reader);
            Load(ref Container.FXModel, Reader);
            TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.EffectID = (UInt32)TmpULInt64;

            TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ClassLinkageID = (UInt32)TmpULInt64;

            TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.StreamOutDataID = (UInt32)TmpULInt64;

            TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.DataID = (UInt32)TmpULInt64;

            return Container;
        }

        /// <summary>
        /// Serializes a hull-shader resource record, keeping Pointer first and widening each id to
        /// 8 bytes so LoadID3D11HullShaderRsc reads the fields back at matching offsets.
        /// </summary>
        public static byte[] EncodeID3D11HullShaderRsc(ID3D11HullShaderRsc in_pObject)
        {
            Byte[] Data = new Byte[(int)in_pObject.EncodeSize];
            MemoryStream MS = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter Writer = new BinaryWriter(MS);

            Writer.Write(in_pObject.Pointer);
            {
                UInt64 ExtendedType = in_pObject.ParentID;
                Writer.Write(ExtendedType);
            }
            Writer.Write(in_pObject.FXCompilationFlags);
            Writer.Write(in_pObject.FXModel);
            {
                UInt64 ExtendedType = in_pObject.EffectID;
                Writer.Write(ExtendedType);
            }
            {
                UInt64 ExtendedType = in_pObject.ClassLinkageID;
                Writer.Write(ExtendedType);
            }
            {
                UInt64 ExtendedType = in_pObject.StreamOutDataID;
                Writer.Write(ExtendedType);
            }
            {
                UInt64 ExtendedType = in_pObject.DataID;
                Writer.Write(ExtendedType);
            }

            return Data;
        }


        /// <summary>
        /// Rebuilds an input-layout add-ref record from two 8-byte ids and Return, the same layout
        /// as the other add-ref and release records.
        /// </summary>
        public static ID3D11INPUTLAYOUT_ADDREF LoadID3D11INPUTLAYOUT_ADDREF(byte[] in_Data)
        {
            MemoryStream MS = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(MS);

            ID3D11INPUTLAYOUT_ADDREF Container = new ID3D11INPUTLAYOUT_ADDREF();

            UInt64 TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ParentId = (UInt32)TmpULInt64;

            TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ObjectId = (UInt32)TmpULInt64;
            Load(ref Container.Return, Reader);

            return Container;
        }

        /// <summary>
        /// Serializes an input-layout add-ref record as two widened ids followed by Return.
        /// </summary>
        public static byte[] EncodeID3D11INPUTLAYOUT_ADDREF(ID3D11INPUTLAYOUT_ADDREF in_pObject)
        {
            Byte[] Data = new Byte[(int)in_pObject.EncodeSize];
            MemoryStream MS = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter Writer = new BinaryWriter(MS);

            {
                UInt64 ExtendedType = in_pObject.ParentId;
                Writer.Write(ExtendedType);
            }
            {
                UInt64 ExtendedType = in_pObject.ObjectId;
                Writer.Write(ExtendedType);
            }
            Writer.Write(in_pObject.Return);

            return Data;
        }


        /// <summary>
        /// Rebuilds an input-layout get-device record from three consecutive 8-byte values with no
        /// Return field. For example, 24 bytes yield ParentId from offset 0, ObjectId from offset
        /// 8, and ppDevice from offset 16.
        /// </summary>
        public static ID3D11INPUTLAYOUT_GETDEVICE LoadID3D11INPUTLAYOUT_GETDEVICE(byte[] in_Data)
        {
            MemoryStream MS = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(MS);

            ID3D11INPUTLAYOUT_GETDEVICE Container = new ID3D11INPUTLAYOUT_GETDEVICE();

            UInt64 TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ParentId = (UInt32)TmpULInt64;

            TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ObjectId = (UInt32)TmpULInt64;
            TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ppDevice = (UInt32)TmpULInt64;

            return Container;
        }

        /// <summary>
        /// Serializes an input-layout get-device record as three 8-byte values, so an EncodeSize of
        /// 24 fills the buffer exactly.
        /// </summary>
        public static byte[] EncodeID3D11INPUTLAYOUT_GETDEVICE(ID3D11INPUTLAYOUT_GETDEVICE in_pObject)
        {
            Byte[] Data = new Byte[(int)in_pObject.EncodeSize];
            MemoryStream MS = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter Writer = new BinaryWriter(MS);

            {
                UInt64 ExtendedType = in_pObject.ParentId;
                Writer.Write(ExtendedType);
            }
            {
                UInt64 ExtendedType = in_pObject.ObjectId;
                Writer.Write(ExtendedType);
            }
            {
                UInt64 ExtendedType = in_pObject.ppDevice;
                Writer.Write(ExtendedType);
            }

            return Data;
        }


        /// <summary>
        /// Rebuilds an input-layout get-private-data record, reading the flag byte before deciding
        /// whether pDataSize precedes pData.
        /// </summary>
        public static ID3D11INPUTLAYOUT_GETPRIVATEDATA LoadID3D11INPUTLAYOUT_GETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream MS = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(MS);

            ID3D11INPUTLAYOUT_GETPRIVATEDATA Container = new ID3D11INPUTLAYOUT_GETPRIVATEDATA();

            UInt64 TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ParentId = (UInt32)TmpULInt64;

            TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ObjectId = (UInt32)TmpULInt64;
            Load(ref Container.Return, Reader);
            Container.guid = LoadGUID(Reader);
            Container.bpDataSizePtr = Reader.ReadBoolean();
            // A set flag means four things follow in turn: ids, Return, GUID, flag, then size
            // before pData. A clear flag puts pData right after the flag byte.
            if (Container.bpDataSizePtr)
            {
                Load(ref Container.pDataSize, Reader);
            }
            Load(ref Container.pData, Reader);

            return Container;
        }

        /// <summary>
        /// Serializes an input-layout get-private-data record, emitting pDataSize only when
        /// bpDataSizePtr is true, mirroring the loader's conditional read.
        /// </summary>
        public static byte[] EncodeID3D11INPUTLAYOUT_GETPRIVATEDATA(ID3D11INPUTLAYOUT_GETPRIVATEDATA in_pObject)
        {
            Byte[] Data = new Byte[(int)in_pObject.EncodeSize];
            MemoryStream MS = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter Writer = new BinaryWriter(MS);

            {
                UInt64 ExtendedType = in_pObject.ParentId;
                Writer.Write(ExtendedType);
            }
            {
                UInt64 ExtendedType = in_pObject.ObjectId;
                Writer.Write(ExtendedType);
            }
            Writer.Write(in_pObject.Return);
            EncodeGUID(Writer, in_pObject.guid);
            Writer.Write(in_pObject.bpDataSizePtr);
            if (in_pObject.bpDataSizePtr)
            {
                Writer.Write(in_pObject.pDataSize);
            }
            Writer.Write(in_pObject.pData);

            return Data;
        }


        /// <summary>
        /// Rebuilds an input-layout query-interface record: two ids, Return, riid, then ppvObject
        /// read as 8 bytes and narrowed to 32 bits.
        /// </summary>
        public static ID3D11INPUTLAYOUT_QUERYINTERFACE LoadID3D11INPUTLAYOUT_QUERYINTERFACE(byte[] in_Data)
        {
            MemoryStream MS = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(MS);

            ID3D11INPUTLAYOUT_QUERYINTERFACE Container = new ID3D11INPUTLAYOUT_QUERYINTERFACE();

            UInt64 TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ParentId = (UInt32)TmpULInt64;

            TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ObjectId = (UInt32)TmpULInt64;
            Load(ref Container.Return, Reader);
            Container.riid = LoadGUID(Reader);
            TmpULInt64 = 0;
            Load(ref TmpULInt64, Reader);
            Container.ppvObject = (UInt32)TmpULInt64;

            return Container;
        }

        /// <summary>
        /// Serializes an input-layout query-interface record in the same order its loader reads,
        /// with ppvObject widened to 8 bytes after the GUID.
        /// </summary>
        public static byte[] EncodeID3D11INPUTLAYOUT_QUERYINTERFACE(ID3D11INPUTLAYOUT_QUERYINTERFACE in_pObject)
        {
            Byte[] Data = new Byte[(int)in_pObject.EncodeSize];
            MemoryStream MS = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter Writer = new BinaryWriter(MS);

            {
                UInt64 ExtendedType = in_pObject.ParentId;
                Writer.Write(ExtendedType);
            }
            {
                UInt64 ExtendedType = in_pObject.ObjectId;
                Writer.Write(ExtendedType);
            }
            Writer.Write(in_pObject.Return);
            EncodeGUID(Writer, in_pObject.riid);
            {
                UInt64 ExtendedType = in_pObject.ppvObject;
                Writer.Write(ExtendedType);
            }

            return Data;
        }
    }
}
