/*
 * Converts call records for depth-stencil views and devices to and from byte arrays, one Load and
 * one Encode method per record type, each working through its own MemoryStream and BinaryReader or
 * BinaryWriter. Every record starts with ParentId and ObjectId, each written as an 8-byte ulong
 * and narrowed back to uint on load, followed by that record's own fields in a fixed order.
 * Optional values are preceded by a boolean presence flag, and the value follows only when the
 * flag is true. Each Load must read fields in exactly the order its Encode writes them, because
 * nothing in the stream marks where one field ends. Field-level work is handed to shared helpers
 * of the partial class (Load, LoadArray, EncodeArray, LoadGUID, EncodeGUID and the struct
 * encoders).
 */
using System;
using System.IO;
namespace Database.Liaisons.DX10 {
    public partial class DX10PayloadLoader {



        /// <summary>
        /// Writes ParentId, ObjectId and Return in that order, so ParentId fills bytes 0 to 7 and
        /// ObjectId fills bytes 8 to 15. Return follows from byte 16 at whatever width its declared
        /// type has.
        /// </summary>
        public static Byte[] EncodeID3D10DEPTHSTENCILVIEW_ADDREF( ID3D10DEPTHSTENCILVIEW_ADDREF in_pObject )
        {
            // The buffer length comes from the record's EncodeSize, and the MemoryStream over that
            // array cannot grow. If EncodeSize is smaller than the bytes written, the write throws
            // NotSupportedException. If it is larger, the spare bytes at the end stay zero.
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            MemoryStream memWriter = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(memWriter);
            // The uint id is widened to ulong so it always takes 8 bytes. Every later field
            // therefore starts at a fixed offset, and the loaders read the same 8-byte values
            // back.
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.Return);
            return buffer;
        }

        /// <summary>
        /// Reads the two ids and a presence flag. When the flag is set, it looks ahead in the same
        /// array with a second reader to get a value that the description loader needs as a
        /// parameter.
        /// </summary>
        public static ID3D10DEPTHSTENCILVIEW_GETDESC LoadID3D10DEPTHSTENCILVIEW_GETDESC( Byte[] in_Data )
        {
            MemoryStream memReader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memReader);
            ID3D10DEPTHSTENCILVIEW_GETDESC returned = new ID3D10DEPTHSTENCILVIEW_GETDESC();
            ulong tempLoad_ParentId = 0;
            Load(ref tempLoad_ParentId, reader);
            // The cast to uint drops the upper 32 bits. Ids produced by the encoders here were
            // widened from uint, so for those the upper half is zero and nothing is lost.
            returned.ParentId = (uint)tempLoad_ParentId;
            ulong tempLoad_ObjectId = 0;
            Load(ref tempLoad_ObjectId, reader);
            returned.ObjectId = (uint)tempLoad_ObjectId;
            // When the ids are 8 bytes each, this flag sits at byte 16. That is the same position
            // the encoder's Write(bool) puts it in, taking one byte.
            returned.bpDescPtr = reader.ReadBoolean();
            if(returned.bpDescPtr)
            {
                // The look-ahead reader starts at offset 17, right after the flag: 8 bytes of
                // ParentId, plus 8 bytes of ObjectId, plus 1 byte of flag. It reads from its own
                // stream, so the main reader's position is not moved.
                MemoryStream memReader_pDesc = new MemoryStream(in_Data, 17, in_Data.Length - 17);
                BinaryReader reader_pDesc = new BinaryReader(memReader_pDesc);
                // The first 4 bytes after the flag (offsets 17 to 20) are read only to step the
                // look-ahead reader past them. The value passed on next comes from offsets 21 to
                // 24.
                Int32 pDescLength = (Int32)reader_pDesc.ReadUInt32();
                // The main reader is still at offset 17, so the description loader reads the whole
                // structure from there. The peeked uint is only an argument, in the same position
                // where the encoder passes the view's ViewDimension.
                returned.pDesc = LoadD3D10_DEPTH_STENCIL_VIEW_DESC(reader, reader_pDesc.ReadUInt32());
            }
            return returned;
        }

        /// <summary>
        /// Mirrors the loader: two 8-byte ids, then the presence flag, then the description only
        /// when the flag is true.
        /// </summary>
        public static Byte[] EncodeID3D10DEPTHSTENCILVIEW_GETDESC( ID3D10DEPTHSTENCILVIEW_GETDESC in_pObject )
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            MemoryStream memWriter = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(memWriter);
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.bpDescPtr);
            if (in_pObject.bpDescPtr)
                EncodeD3D10_DEPTH_STENCIL_VIEW_DESC(writer, in_pObject.pDesc, (uint)(int)(in_pObject.pDesc).ViewDimension); 
            return buffer;
        }

        /// <summary>
        /// Reads the two ids followed by ppDevice. ppDevice is handled like an id: stored as an
        /// 8-byte value and narrowed to uint here.
        /// </summary>
        public static ID3D10DEPTHSTENCILVIEW_GETDEVICE LoadID3D10DEPTHSTENCILVIEW_GETDEVICE( Byte[] in_Data )
        {
            MemoryStream memReader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memReader);
            ID3D10DEPTHSTENCILVIEW_GETDEVICE returned = new ID3D10DEPTHSTENCILVIEW_GETDEVICE();
            ulong tempLoad_ParentId = 0;
            Load(ref tempLoad_ParentId, reader);
            returned.ParentId = (uint)tempLoad_ParentId;
            ulong tempLoad_ObjectId = 0;
            Load(ref tempLoad_ObjectId, reader);
            returned.ObjectId = (uint)tempLoad_ObjectId;
            // ppDevice goes through the same ulong temporary as the ids, because Load fills a
            // ulong. Assigning that ulong straight to a uint field would not compile without the
            // cast.
            ulong tempLoad_ppDevice = 0;
            Load(ref tempLoad_ppDevice, reader);
            returned.ppDevice = (uint)tempLoad_ppDevice;
            return returned;
        }

        /// <summary>
        /// Writes the ids and ppDevice as three 8-byte values. When EncodeSize matches, the record
        /// is 24 bytes long.
        /// </summary>
        public static Byte[] EncodeID3D10DEPTHSTENCILVIEW_GETDEVICE( ID3D10DEPTHSTENCILVIEW_GETDEVICE in_pObject )
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            MemoryStream memWriter = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(memWriter);
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write((ulong)in_pObject.ppDevice);
            return buffer;
        }

        /// <summary>
        /// Reads the ids, then Return, the GUID, pDataSize and pData, in the order its encoder
        /// writes them.
        /// </summary>
        public static ID3D10DEPTHSTENCILVIEW_GETPRIVATEDATA LoadID3D10DEPTHSTENCILVIEW_GETPRIVATEDATA( Byte[] in_Data )
        {
            MemoryStream memReader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memReader);
            ID3D10DEPTHSTENCILVIEW_GETPRIVATEDATA returned = new ID3D10DEPTHSTENCILVIEW_GETPRIVATEDATA();
            ulong tempLoad_ParentId = 0;
            Load(ref tempLoad_ParentId, reader);
            returned.ParentId = (uint)tempLoad_ParentId;
            ulong tempLoad_ObjectId = 0;
            Load(ref tempLoad_ObjectId, reader);
            returned.ObjectId = (uint)tempLoad_ObjectId;
            Load(ref returned.Return, reader);
            // The GUID sits between Return and the size field. LoadGUID must use this same reader
            // so that it advances the shared position for the reads that follow.
            returned.guid = LoadGUID(reader);
            Load(ref returned.pDataSize, reader);
            // pDataSize is read first but is not used to size pData here. pData goes through
            // whichever Load overload matches its field type.
            Load(ref returned.pData, reader);
            return returned;
        }

        /// <summary>
        /// Writes the fields in the loader's order: ids, Return, GUID through EncodeGUID,
        /// pDataSize, then pData.
        /// </summary>
        public static Byte[] EncodeID3D10DEPTHSTENCILVIEW_GETPRIVATEDATA( ID3D10DEPTHSTENCILVIEW_GETPRIVATEDATA in_pObject )
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            MemoryStream memWriter = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(memWriter);
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.Return);
            EncodeGUID(writer, in_pObject.guid);
            writer.Write(in_pObject.pDataSize);
            writer.Write(in_pObject.pData);
            return buffer;
        }

        /// <summary>
        /// Same layout as the device query above, with ppResource as the third 8-byte value,
        /// narrowed to uint on load.
        /// </summary>
        public static ID3D10DEPTHSTENCILVIEW_GETRESOURCE LoadID3D10DEPTHSTENCILVIEW_GETRESOURCE( Byte[] in_Data )
        {
            MemoryStream memReader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memReader);
            ID3D10DEPTHSTENCILVIEW_GETRESOURCE returned = new ID3D10DEPTHSTENCILVIEW_GETRESOURCE();
            ulong tempLoad_ParentId = 0;
            Load(ref tempLoad_ParentId, reader);
            returned.ParentId = (uint)tempLoad_ParentId;
            ulong tempLoad_ObjectId = 0;
            Load(ref tempLoad_ObjectId, reader);
            returned.ObjectId = (uint)tempLoad_ObjectId;
            ulong tempLoad_ppResource = 0;
            Load(ref tempLoad_ppResource, reader);
            returned.ppResource = (uint)tempLoad_ppResource;
            return returned;
        }

        /// <summary>
        /// Three 8-byte values: ParentId, ObjectId and ppResource.
        /// </summary>
        public static Byte[] EncodeID3D10DEPTHSTENCILVIEW_GETRESOURCE( ID3D10DEPTHSTENCILVIEW_GETRESOURCE in_pObject )
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            MemoryStream memWriter = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(memWriter);
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write((ulong)in_pObject.ppResource);
            return buffer;
        }

        /// <summary>
        /// Reads the ids, Return, the requested interface GUID, and then ppvObject as an 8-byte
        /// value narrowed to uint.
        /// </summary>
        public static ID3D10DEPTHSTENCILVIEW_QUERYINTERFACE LoadID3D10DEPTHSTENCILVIEW_QUERYINTERFACE( Byte[] in_Data )
        {
            MemoryStream memReader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memReader);
            ID3D10DEPTHSTENCILVIEW_QUERYINTERFACE returned = new ID3D10DEPTHSTENCILVIEW_QUERYINTERFACE();
            ulong tempLoad_ParentId = 0;
            Load(ref tempLoad_ParentId, reader);
            returned.ParentId = (uint)tempLoad_ParentId;
            ulong tempLoad_ObjectId = 0;
            Load(ref tempLoad_ObjectId, reader);
            returned.ObjectId = (uint)tempLoad_ObjectId;
            Load(ref returned.Return, reader);
            // riid must be read before ppvObject, because the encoder writes the GUID between
            // Return and the pointer value.
            returned.riid = LoadGUID(reader);
            ulong tempLoad_ppvObject = 0;
            Load(ref tempLoad_ppvObject, reader);
            returned.ppvObject = (uint)tempLoad_ppvObject;
            return returned;
        }

        /// <summary>
        /// Mirrors the loader. ppvObject is widened to ulong just as the ids are.
        /// </summary>
        public static Byte[] EncodeID3D10DEPTHSTENCILVIEW_QUERYINTERFACE( ID3D10DEPTHSTENCILVIEW_QUERYINTERFACE in_pObject )
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            MemoryStream memWriter = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(memWriter);
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.Return);
            EncodeGUID(writer, in_pObject.riid);
            writer.Write((ulong)in_pObject.ppvObject);
            return buffer;
        }

        /// <summary>
        /// Only the ids and Return, the same layout as the add-reference records.
        /// </summary>
        public static ID3D10DEPTHSTENCILVIEW_RELEASE LoadID3D10DEPTHSTENCILVIEW_RELEASE( Byte[] in_Data )
        {
            MemoryStream memReader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memReader);
            ID3D10DEPTHSTENCILVIEW_RELEASE returned = new ID3D10DEPTHSTENCILVIEW_RELEASE();
            ulong tempLoad_ParentId = 0;
            Load(ref tempLoad_ParentId, reader);
            returned.ParentId = (uint)tempLoad_ParentId;
            ulong tempLoad_ObjectId = 0;
            Load(ref tempLoad_ObjectId, reader);
            returned.ObjectId = (uint)tempLoad_ObjectId;
            Load(ref returned.Return, reader);
            return returned;
        }

        /// <summary>
        /// Writes ParentId, ObjectId, Return.
        /// </summary>
        public static Byte[] EncodeID3D10DEPTHSTENCILVIEW_RELEASE( ID3D10DEPTHSTENCILVIEW_RELEASE in_pObject )
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            MemoryStream memWriter = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(memWriter);
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.Return);
            return buffer;
        }

        /// <summary>
        /// Same layout as the private-data query, except that the size field here is DataSize
        /// rather than pDataSize.
        /// </summary>
        public static ID3D10DEPTHSTENCILVIEW_SETPRIVATEDATA LoadID3D10DEPTHSTENCILVIEW_SETPRIVATEDATA( Byte[] in_Data )
        {
            MemoryStream memReader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memReader);
            ID3D10DEPTHSTENCILVIEW_SETPRIVATEDATA returned = new ID3D10DEPTHSTENCILVIEW_SETPRIVATEDATA();
            ulong tempLoad_ParentId = 0;
            Load(ref tempLoad_ParentId, reader);
            returned.ParentId = (uint)tempLoad_ParentId;
            ulong tempLoad_ObjectId = 0;
            Load(ref tempLoad_ObjectId, reader);
            returned.ObjectId = (uint)tempLoad_ObjectId;
            Load(ref returned.Return, reader);
            returned.guid = LoadGUID(reader);
            Load(ref returned.DataSize, reader);
            Load(ref returned.pData, reader);
            return returned;
        }

        /// <summary>
        /// Writes ids, Return, GUID, DataSize, pData, in the order the loader expects.
        /// </summary>
        public static Byte[] EncodeID3D10DEPTHSTENCILVIEW_SETPRIVATEDATA( ID3D10DEPTHSTENCILVIEW_SETPRIVATEDATA in_pObject )
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            MemoryStream memWriter = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(memWriter);
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.Return);
            EncodeGUID(writer, in_pObject.guid);
            writer.Write(in_pObject.DataSize);
            writer.Write(in_pObject.pData);
            return buffer;
        }

        /// <summary>
        /// Like the private-data setter but without a size field: the GUID is followed directly by
        /// pData.
        /// </summary>
        public static ID3D10DEPTHSTENCILVIEW_SETPRIVATEDATAINTERFACE LoadID3D10DEPTHSTENCILVIEW_SETPRIVATEDATAINTERFACE( Byte[] in_Data )
        {
            MemoryStream memReader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memReader);
            ID3D10DEPTHSTENCILVIEW_SETPRIVATEDATAINTERFACE returned = new ID3D10DEPTHSTENCILVIEW_SETPRIVATEDATAINTERFACE();
            ulong tempLoad_ParentId = 0;
            Load(ref tempLoad_ParentId, reader);
            returned.ParentId = (uint)tempLoad_ParentId;
            ulong tempLoad_ObjectId = 0;
            Load(ref tempLoad_ObjectId, reader);
            returned.ObjectId = (uint)tempLoad_ObjectId;
            Load(ref returned.Return, reader);
            returned.guid = LoadGUID(reader);
            Load(ref returned.pData, reader);
            return returned;
        }

        /// <summary>
        /// Writes ids, Return, GUID, then pData, with no size written in between.
        /// </summary>
        public static Byte[] EncodeID3D10DEPTHSTENCILVIEW_SETPRIVATEDATAINTERFACE( ID3D10DEPTHSTENCILVIEW_SETPRIVATEDATAINTERFACE in_pObject )
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            MemoryStream memWriter = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(memWriter);
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.Return);
            EncodeGUID(writer, in_pObject.guid);
            writer.Write(in_pObject.pData);
            return buffer;
        }

        /// <summary>
        /// Reads the two ids and Return. This matches the layout the add-reference encoders write.
        /// </summary>
        public static ID3D10DEVICE1_ADDREF LoadID3D10DEVICE1_ADDREF( Byte[] in_Data )
        {
            MemoryStream memReader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memReader);
            ID3D10DEVICE1_ADDREF returned = new ID3D10DEVICE1_ADDREF();
            ulong tempLoad_ParentId = 0;
            Load(ref tempLoad_ParentId, reader);
            returned.ParentId = (uint)tempLoad_ParentId;
            ulong tempLoad_ObjectId = 0;
            Load(ref tempLoad_ObjectId, reader);
            returned.ObjectId = (uint)tempLoad_ObjectId;
            Load(ref returned.Return, reader);
            return returned;
        }

        /// <summary>
        /// Writes ParentId, ObjectId, Return.
        /// </summary>
        public static Byte[] EncodeID3D10DEVICE1_ADDREF( ID3D10DEVICE1_ADDREF in_pObject )
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            MemoryStream memWriter = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(memWriter);
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.Return);
            return buffer;
        }

        /// <summary>
        /// Reads a chain of optional fields, each behind its own boolean flag. Three of them are
        /// character arrays whose element count is taken from a length field read just before them.
        /// The flag/value pairs must be read in exactly the encoder's order, because a skipped flag
        /// would shift every later read.
        /// </summary>
        public static ID3D10DEVICE1_CHECKCOUNTER LoadID3D10DEVICE1_CHECKCOUNTER( Byte[] in_Data )
        {
            // One scratch counter is reused for all three character arrays. It is set again right
            // before each array, so an earlier value never carries over.
            UInt32 length = 0;
            MemoryStream memReader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memReader);
            ID3D10DEVICE1_CHECKCOUNTER returned = new ID3D10DEVICE1_CHECKCOUNTER();
            ulong tempLoad_ParentId = 0;
            Load(ref tempLoad_ParentId, reader);
            returned.ParentId = (uint)tempLoad_ParentId;
            ulong tempLoad_ObjectId = 0;
            Load(ref tempLoad_ObjectId, reader);
            returned.ObjectId = (uint)tempLoad_ObjectId;
            Load(ref returned.Return, reader);
            // A false flag leaves pDesc at its default and reads nothing more for it. The next
            // byte is then the type flag.
            returned.bpDescPtr = reader.ReadBoolean();
            if(returned.bpDescPtr)
            {
                returned.pDesc = LoadD3D10_COUNTER_DESC(reader );
            }
            returned.bpTypePtr = reader.ReadBoolean();
            if(returned.bpTypePtr)
            {
                // The counter type is stored as a 4-byte unsigned value and cast through int into
                // the enum. This matches the encoder's cast through int to uint.
                returned.pType = (D3D10_COUNTER_TYPE)(int)reader.ReadUInt32();
            }
            returned.bpActiveCountersPtr = reader.ReadBoolean();
            if(returned.bpActiveCountersPtr)
            {
                Load(ref returned.pActiveCounters, reader);
            }
            returned.bpNameLengthPtr = reader.ReadBoolean();
            if(returned.bpNameLengthPtr)
            {
                Load(ref returned.pNameLength, reader);
            }
            returned.bszNamePtr = reader.ReadBoolean();
            if(returned.bszNamePtr)
            {
                // The name's element count comes from pNameLength only when its own flag was set.
                // For example, a set flag with pNameLength 12 allocates 12 chars, while a clear
                // flag gives a zero-length array. pNameLength must therefore be read before this
                // point.
                length = (returned.bpNameLengthPtr ? returned.pNameLength : 0);
                returned.szName = new Char[length];
                LoadArray(ref returned.szName, length, reader);
            }
            returned.bpUnitsLengthPtr = reader.ReadBoolean();
            if(returned.bpUnitsLengthPtr)
            {
                Load(ref returned.pUnitsLength, reader);
            }
            returned.bszUnitsPtr = reader.ReadBoolean();
            if(returned.bszUnitsPtr)
            {
                // Same rule for units. The count is pUnitsLength when bpUnitsLengthPtr is true,
                // otherwise 0.
                length = (returned.bpUnitsLengthPtr ? returned.pUnitsLength : 0);
                returned.szUnits = new Char[length];
                LoadArray(ref returned.szUnits, length, reader);
            }
            returned.bpDescriptionLengthPtr = reader.ReadBoolean();
            if(returned.bpDescriptionLengthPtr)
            {
                Load(ref returned.pDescriptionLength, reader);
            }
            returned.bszDescriptionPtr = reader.ReadBoolean();
            if(returned.bszDescriptionPtr)
            {
                // Same rule for the description. The count is pDescriptionLength when its flag is
                // set, otherwise 0.
                length = (returned.bpDescriptionLengthPtr ? returned.pDescriptionLength : 0);
                returned.szDescription = new Char[length];
                LoadArray(ref returned.szDescription, length, reader);
            }
            return returned;
        }

        /// <summary>
        /// Writes each flag and then, only when it is true, the value it guards. The order is the
        /// same as the loader's, so the loader can rebuild the record field by field.
        /// </summary>
        public static Byte[] EncodeID3D10DEVICE1_CHECKCOUNTER( ID3D10DEVICE1_CHECKCOUNTER in_pObject )
        {
            UInt32 length = 0;
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            MemoryStream memWriter = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(memWriter);
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.bpDescPtr);
            if (in_pObject.bpDescPtr)
                EncodeD3D10_COUNTER_DESC(writer, in_pObject.pDesc); 
            writer.Write(in_pObject.bpTypePtr);
            if (in_pObject.bpTypePtr)
                writer.Write((uint)(int)in_pObject.pType);
            writer.Write(in_pObject.bpActiveCountersPtr);
            if (in_pObject.bpActiveCountersPtr)
                writer.Write(in_pObject.pActiveCounters); 
            writer.Write(in_pObject.bpNameLengthPtr);
            if (in_pObject.bpNameLengthPtr)
                writer.Write(in_pObject.pNameLength); 
            writer.Write(in_pObject.bszNamePtr); 
            if (in_pObject.bszNamePtr)
            {
                // The count passed to EncodeArray comes from pNameLength, not from szName.Length.
                // The loader derives its count by the same rule, so the two sides agree without
                // the count being written again.
                length = (in_pObject.bpNameLengthPtr ? in_pObject.pNameLength : 0); 
                EncodeArray(writer, in_pObject.szName, length);
            }
            writer.Write(in_pObject.bpUnitsLengthPtr);
            if (in_pObject.bpUnitsLengthPtr)
                writer.Write(in_pObject.pUnitsLength); 
            writer.Write(in_pObject.bszUnitsPtr); 
            if (in_pObject.bszUnitsPtr)
            {
                length = (in_pObject.bpUnitsLengthPtr ? in_pObject.pUnitsLength : 0); 
                // The units count is chosen by the same rule as the name count.
                EncodeArray(writer, in_pObject.szUnits, length);
            }
            writer.Write(in_pObject.bpDescriptionLengthPtr);
            if (in_pObject.bpDescriptionLengthPtr)
                writer.Write(in_pObject.pDescriptionLength); 
            writer.Write(in_pObject.bszDescriptionPtr); 
            if (in_pObject.bszDescriptionPtr)
            {
                length = (in_pObject.bpDescriptionLengthPtr ? in_pObject.pDescriptionLength : 0); 
                // The description count is chosen by the same rule.
                EncodeArray(writer, in_pObject.szDescription, length);
            }
            return buffer;
        }

        /// <summary>
        /// Reads the two ids and an optional counter-info structure. There is no return value in
        /// this record.
        /// </summary>
        public static ID3D10DEVICE1_CHECKCOUNTERINFO LoadID3D10DEVICE1_CHECKCOUNTERINFO( Byte[] in_Data )
        {
            MemoryStream memReader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memReader);
            ID3D10DEVICE1_CHECKCOUNTERINFO returned = new ID3D10DEVICE1_CHECKCOUNTERINFO();
            ulong tempLoad_ParentId = 0;
            Load(ref tempLoad_ParentId, reader);
            returned.ParentId = (uint)tempLoad_ParentId;
            ulong tempLoad_ObjectId = 0;
            Load(ref tempLoad_ObjectId, reader);
            returned.ObjectId = (uint)tempLoad_ObjectId;
            returned.bpCounterInfoPtr = reader.ReadBoolean();
            if(returned.bpCounterInfoPtr)
            {
                returned.pCounterInfo = LoadD3D10_COUNTER_INFO(reader );
            }
            return returned;
        }

        /// <summary>
        /// Writes the ids and the flag, then the structure only when the flag is set.
        /// </summary>
        public static Byte[] EncodeID3D10DEVICE1_CHECKCOUNTERINFO( ID3D10DEVICE1_CHECKCOUNTERINFO in_pObject )
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            MemoryStream memWriter = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(memWriter);
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.bpCounterInfoPtr);
            if (in_pObject.bpCounterInfoPtr)
                EncodeD3D10_COUNTER_INFO(writer, in_pObject.pCounterInfo); 
            return buffer;
        }

        /// <summary>
        /// Reads the ids, Return, the format as a 4-byte value, then the optional support value
        /// behind its flag.
        /// </summary>
        public static ID3D10DEVICE1_CHECKFORMATSUPPORT LoadID3D10DEVICE1_CHECKFORMATSUPPORT( Byte[] in_Data )
        {
            MemoryStream memReader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memReader);
            ID3D10DEVICE1_CHECKFORMATSUPPORT returned = new ID3D10DEVICE1_CHECKFORMATSUPPORT();
            ulong tempLoad_ParentId = 0;
            Load(ref tempLoad_ParentId, reader);
            returned.ParentId = (uint)tempLoad_ParentId;
            ulong tempLoad_ObjectId = 0;
            Load(ref tempLoad_ObjectId, reader);
            returned.ObjectId = (uint)tempLoad_ObjectId;
            Load(ref returned.Return, reader);
            // The format is read with ReadUInt32 and cast to DXGI_FORMAT. The encoder casts the
            // enum to uint, so both sides use 4 bytes.
            returned.Format = (DXGI_FORMAT)reader.ReadUInt32();
            returned.bpFormatSupportPtr = reader.ReadBoolean();
            if(returned.bpFormatSupportPtr)
            {
                Load(ref returned.pFormatSupport, reader);
            }
            return returned;
        }

        /// <summary>
        /// Mirrors the loader. pFormatSupport is written only when its flag is true.
        /// </summary>
        public static Byte[] EncodeID3D10DEVICE1_CHECKFORMATSUPPORT( ID3D10DEVICE1_CHECKFORMATSUPPORT in_pObject )
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            MemoryStream memWriter = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(memWriter);
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.Return);
            writer.Write((uint)in_pObject.Format);
            writer.Write(in_pObject.bpFormatSupportPtr);
            if (in_pObject.bpFormatSupportPtr)
                writer.Write(in_pObject.pFormatSupport);
            return buffer;
        }

        /// <summary>
        /// Reads the ids, Return, format and SampleCount, then the optional quality-level count
        /// behind its flag.
        /// </summary>
        public static ID3D10DEVICE1_CHECKMULTISAMPLEQUALITYLEVELS LoadID3D10DEVICE1_CHECKMULTISAMPLEQUALITYLEVELS( Byte[] in_Data )
        {
            MemoryStream memReader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memReader);
            ID3D10DEVICE1_CHECKMULTISAMPLEQUALITYLEVELS returned = new ID3D10DEVICE1_CHECKMULTISAMPLEQUALITYLEVELS();
            ulong tempLoad_ParentId = 0;
            Load(ref tempLoad_ParentId, reader);
            returned.ParentId = (uint)tempLoad_ParentId;
            ulong tempLoad_ObjectId = 0;
            Load(ref tempLoad_ObjectId, reader);
            returned.ObjectId = (uint)tempLoad_ObjectId;
            Load(ref returned.Return, reader);
            returned.Format = (DXGI_FORMAT)reader.ReadUInt32();
            Load(ref returned.SampleCount, reader);
            returned.bpNumQualityLevelsPtr = reader.ReadBoolean();
            if(returned.bpNumQualityLevelsPtr)
            {
                Load(ref returned.pNumQualityLevels, reader);
            }
            return returned;
        }

        /// <summary>
        /// Writes the fields in the loader's order. The format is written as a uint, and
        /// SampleCount comes before the flag.
        /// </summary>
        public static Byte[] EncodeID3D10DEVICE1_CHECKMULTISAMPLEQUALITYLEVELS( ID3D10DEVICE1_CHECKMULTISAMPLEQUALITYLEVELS in_pObject )
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            MemoryStream memWriter = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(memWriter);
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.Return);
            writer.Write((uint)in_pObject.Format);
            writer.Write(in_pObject.SampleCount);
            writer.Write(in_pObject.bpNumQualityLevelsPtr);
            if (in_pObject.bpNumQualityLevelsPtr)
                writer.Write(in_pObject.pNumQualityLevels);
            return buffer;
        }

        /// <summary>
        /// Reads the two ids and the view reference, each as an 8-byte value narrowed to uint, then
        /// ClearFlags, Depth and Stencil. This record has no Return field.
        /// </summary>
        public static ID3D10DEVICE1_CLEARDEPTHSTENCILVIEW LoadID3D10DEVICE1_CLEARDEPTHSTENCILVIEW( Byte[] in_Data )
        {
            MemoryStream memReader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memReader);
            ID3D10DEVICE1_CLEARDEPTHSTENCILVIEW returned = new ID3D10DEVICE1_CLEARDEPTHSTENCILVIEW();
            ulong tempLoad_ParentId = 0;
            Load(ref tempLoad_ParentId, reader);
            returned.ParentId = (uint)tempLoad_ParentId;
            ulong tempLoad_ObjectId = 0;
            Load(ref tempLoad_ObjectId, reader);
            returned.ObjectId = (uint)tempLoad_ObjectId;
            ulong tempLoad_pDepthStencilView = 0;
            Load(ref tempLoad_pDepthStencilView, reader);
            returned.pDepthStencilView = (uint)tempLoad_pDepthStencilView;
            // These three values are read in the encoder's order, each through the Load overload
            // for its field type.
            Load(ref returned.ClearFlags, reader);
            Load(ref returned.Depth, reader);
            Load(ref returned.Stencil, reader);
            return returned;
        }

        /// <summary>
        /// Writes the three ids as 8-byte values, then ClearFlags, Depth and Stencil.
        /// </summary>
        public static Byte[] EncodeID3D10DEVICE1_CLEARDEPTHSTENCILVIEW( ID3D10DEVICE1_CLEARDEPTHSTENCILVIEW in_pObject )
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            MemoryStream memWriter = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(memWriter);
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write((ulong)in_pObject.pDepthStencilView);
            writer.Write(in_pObject.ClearFlags);
            writer.Write(in_pObject.Depth);
            writer.Write(in_pObject.Stencil);
            return buffer;
        }

        /// <summary>
        /// Reads the two ids, the render-target view reference, and an optional colour array behind
        /// a flag.
        /// </summary>
        public static ID3D10DEVICE1_CLEARRENDERTARGETVIEW LoadID3D10DEVICE1_CLEARRENDERTARGETVIEW( Byte[] in_Data )
        {
            UInt32 length = 0;
            MemoryStream memReader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memReader);
            ID3D10DEVICE1_CLEARRENDERTARGETVIEW returned = new ID3D10DEVICE1_CLEARRENDERTARGETVIEW();
            ulong tempLoad_ParentId = 0;
            Load(ref tempLoad_ParentId, reader);
            returned.ParentId = (uint)tempLoad_ParentId;
            ulong tempLoad_ObjectId = 0;
            Load(ref tempLoad_ObjectId, reader);
            returned.ObjectId = (uint)tempLoad_ObjectId;
            ulong tempLoad_pRenderTargetView = 0;
            Load(ref tempLoad_pRenderTargetView, reader);
            returned.pRenderTargetView = (uint)tempLoad_pRenderTargetView;
            returned.bColorRGBAPtr = reader.ReadBoolean();
            if(returned.bColorRGBAPtr)
            {
                // The colour always has four Single elements when present. Its count is fixed here
                // rather than read from the stream, so the encoder must also write four.
                length = 4;
                returned.ColorRGBA = new Single[length];
                LoadArray(ref returned.ColorRGBA, length, reader);
            }
            return returned;
        }

        /// <summary>
        /// Writes the ids, the view reference and the flag, then four colour elements when the flag
        /// is set.
        /// </summary>
        public static Byte[] EncodeID3D10DEVICE1_CLEARRENDERTARGETVIEW( ID3D10DEVICE1_CLEARRENDERTARGETVIEW in_pObject )
        {
            UInt32 length = 0;
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            MemoryStream memWriter = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(memWriter);
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write((ulong)in_pObject.pRenderTargetView);
            writer.Write(in_pObject.bColorRGBAPtr);
            if (in_pObject.bColorRGBAPtr)
            {
                // The same fixed count of 4 as the loader, taken from this constant and not from
                // ColorRGBA.Length.
                length = 4; 
                EncodeArray(writer, in_pObject.ColorRGBA, length);
            }
            return buffer;
        }

        /// <summary>
        /// This record carries only ParentId and ObjectId, so loading stops after the two narrowed
        /// ids.
        /// </summary>
        public static ID3D10DEVICE1_CLEARSTATE LoadID3D10DEVICE1_CLEARSTATE( Byte[] in_Data )
        {
            MemoryStream memReader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memReader);
            ID3D10DEVICE1_CLEARSTATE returned = new ID3D10DEVICE1_CLEARSTATE();
            ulong tempLoad_ParentId = 0;
            Load(ref tempLoad_ParentId, reader);
            returned.ParentId = (uint)tempLoad_ParentId;
            ulong tempLoad_ObjectId = 0;
            Load(ref tempLoad_ObjectId, reader);
            returned.ObjectId = (uint)tempLoad_ObjectId;
            return returned;
        }

    }        
}
