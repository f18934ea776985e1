/*
 * Converts recorded call and resource entries for pixel shaders, predicates and queries between
 * in-memory record objects and flat byte arrays. Each Load method wraps the given array in a
 * MemoryStream and BinaryReader, then fills a new record field by field. Its Encode partner
 * allocates an array of the record's EncodeSize and writes the same fields, in the same order,
 * with a BinaryWriter. The two sides share no state and agree only through field order and width,
 * so a change to one side must be made to the other. Call records begin with ParentId and
 * ObjectId, which are held as uint but stored as 8-byte values; resource records begin with
 * Pointer and ParentID, and optional parts are preceded by a one-byte presence flag.
 */
using System;
using System.IO;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        /// <summary>
        /// Reads a get-private-data call record in the order ParentId, ObjectId, Return, GUID,
        /// pDataSize, pData. This order must match EncodeID3D10PIXELSHADER_GETPRIVATEDATA exactly,
        /// because nothing in the bytes marks where one field ends.
        /// </summary>
        public static ID3D10PIXELSHADER_GETPRIVATEDATA LoadID3D10PIXELSHADER_GETPRIVATEDATA(byte[] in_Data)
        {
            // The stream covers the whole of in_Data, so reading starts at byte 0, and any bytes
            // left after the last field are never looked at.
            MemoryStream buffer = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(buffer);
			ID3D10PIXELSHADER_GETPRIVATEDATA Object = new ID3D10PIXELSHADER_GETPRIVATEDATA();
            // IDs are 8 bytes wide in the payload but kept as uint, so the cast drops the upper 32
            // bits: with overflow checking off, a stored 0x1_0000_0005 loads as 5.
            ulong ParentId = 0;Load(ref ParentId, reader);Object.ParentId = (uint)ParentId;
            ulong ObjectId = 0;Load(ref ObjectId, reader);Object.ObjectId = (uint)ObjectId;
			Load(ref Object.Return, reader);
			// The GUID goes through the shared LoadGUID helper, so its byte layout is whatever
			// EncodeGUID writes on the encoding side.
			Object.guid = LoadGUID(reader);
			Load(ref Object.pDataSize, reader);
			Load(ref Object.pData, reader);
			return Object;
        }

        /// <summary>
        /// Serialises the record into a buffer sized by EncodeSize. A MemoryStream over a supplied
        /// array cannot grow, so if EncodeSize is smaller than the bytes written, a write throws
        /// NotSupportedException; if it is larger, the unused tail stays zero.
        /// </summary>
        public static byte[] EncodeID3D10PIXELSHADER_GETPRIVATEDATA(ID3D10PIXELSHADER_GETPRIVATEDATA in_pObject)
        {
            byte[] Ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(Ret, 0, Ret.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            // Widening the uint to ulong fills the top bytes with zeros, so ParentId 7 is written
            // little-endian as 07 followed by seven zero bytes, which matches the 8-byte read in
            // the Load method.
            ulong ParentId = in_pObject.ParentId; writer.Write(ParentId);
            ulong ObjectId = in_pObject.ObjectId; writer.Write(ObjectId);
			// writer.Write chooses its overload from Return's declared type, and that sets how
			// many bytes this field takes; it must agree with the Load overload used for the same
			// field.
			writer.Write(in_pObject.Return);
			EncodeGUID(writer, in_pObject.guid);
			writer.Write(in_pObject.pDataSize);
			writer.Write(in_pObject.pData);
            return Ret;
        }

        /// <summary>
        /// QueryInterface record: after the IDs and Return come riid and then ppvObject, which is
        /// stored as 8 bytes and narrowed to uint, like the IDs.
        /// </summary>
        public static ID3D10PIXELSHADER_QUERYINTERFACE LoadID3D10PIXELSHADER_QUERYINTERFACE(byte[] in_Data)
        {
            MemoryStream buffer = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(buffer);
			ID3D10PIXELSHADER_QUERYINTERFACE Object = new ID3D10PIXELSHADER_QUERYINTERFACE();
            ulong ParentId = 0;Load(ref ParentId, reader);Object.ParentId = (uint)ParentId;
            ulong ObjectId = 0;Load(ref ObjectId, reader);Object.ObjectId = (uint)ObjectId;
			Load(ref Object.Return, reader);
			Object.riid = LoadGUID(reader);
			// As with the IDs, only the low 32 bits of the stored ppvObject are kept in the
			// record.
			ulong ppvObject = 0;Load(ref ppvObject, reader);Object.ppvObject = (uint)ppvObject;
			return Object;
        }

        public static byte[] EncodeID3D10PIXELSHADER_QUERYINTERFACE(ID3D10PIXELSHADER_QUERYINTERFACE in_pObject)
        {
            byte[] Ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(Ret, 0, Ret.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong ParentId = in_pObject.ParentId; writer.Write(ParentId);
            ulong ObjectId = in_pObject.ObjectId; writer.Write(ObjectId);
			writer.Write(in_pObject.Return);
			EncodeGUID(writer, in_pObject.riid);
			// Writing ppvObject through a ulong local keeps it 8 bytes wide. Writing the uint
			// field directly would emit 4 bytes and shift every later byte out of line with what
			// the Load method reads.
			ulong ppvObject = in_pObject.ppvObject; writer.Write(ppvObject);
            return Ret;
        }

        /// <summary>
        /// Release records hold only the two IDs and Return, so the payload is 16 bytes of IDs
        /// followed by Return.
        /// </summary>
        public static ID3D10PIXELSHADER_RELEASE LoadID3D10PIXELSHADER_RELEASE(byte[] in_Data)
        {
            MemoryStream buffer = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(buffer);
			ID3D10PIXELSHADER_RELEASE Object = new ID3D10PIXELSHADER_RELEASE();
            ulong ParentId = 0;Load(ref ParentId, reader);Object.ParentId = (uint)ParentId;
            ulong ObjectId = 0;Load(ref ObjectId, reader);Object.ObjectId = (uint)ObjectId;
			Load(ref Object.Return, reader);
			return Object;
        }

        public static byte[] EncodeID3D10PIXELSHADER_RELEASE(ID3D10PIXELSHADER_RELEASE in_pObject)
        {
            byte[] Ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(Ret, 0, Ret.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong ParentId = in_pObject.ParentId; writer.Write(ParentId);
            ulong ObjectId = in_pObject.ObjectId; writer.Write(ObjectId);
			writer.Write(in_pObject.Return);
            return Ret;
        }

        /// <summary>
        /// Set-private-data has the same layout as the get form, with the size field named DataSize
        /// instead of pDataSize: GUID, then size, then data.
        /// </summary>
        public static ID3D10PIXELSHADER_SETPRIVATEDATA LoadID3D10PIXELSHADER_SETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream buffer = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(buffer);
			ID3D10PIXELSHADER_SETPRIVATEDATA Object = new ID3D10PIXELSHADER_SETPRIVATEDATA();
            ulong ParentId = 0;Load(ref ParentId, reader);Object.ParentId = (uint)ParentId;
            ulong ObjectId = 0;Load(ref ObjectId, reader);Object.ObjectId = (uint)ObjectId;
			Load(ref Object.Return, reader);
			Object.guid = LoadGUID(reader);
			Load(ref Object.DataSize, reader);
			Load(ref Object.pData, reader);
			return Object;
        }

        /// <summary>
        /// Field order GUID, DataSize, pData must stay in step with
        /// LoadID3D10PIXELSHADER_SETPRIVATEDATA.
        /// </summary>
        public static byte[] EncodeID3D10PIXELSHADER_SETPRIVATEDATA(ID3D10PIXELSHADER_SETPRIVATEDATA in_pObject)
        {
            byte[] Ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(Ret, 0, Ret.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong ParentId = in_pObject.ParentId; writer.Write(ParentId);
            ulong ObjectId = in_pObject.ObjectId; writer.Write(ObjectId);
			writer.Write(in_pObject.Return);
			EncodeGUID(writer, in_pObject.guid);
			writer.Write(in_pObject.DataSize);
			writer.Write(in_pObject.pData);
            return Ret;
        }

        /// <summary>
        /// The interface variant has no size field, so pData follows the GUID directly.
        /// </summary>
        public static ID3D10PIXELSHADER_SETPRIVATEDATAINTERFACE LoadID3D10PIXELSHADER_SETPRIVATEDATAINTERFACE(byte[] in_Data)
        {
            MemoryStream buffer = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(buffer);
			ID3D10PIXELSHADER_SETPRIVATEDATAINTERFACE Object = new ID3D10PIXELSHADER_SETPRIVATEDATAINTERFACE();
            ulong ParentId = 0;Load(ref ParentId, reader);Object.ParentId = (uint)ParentId;
            ulong ObjectId = 0;Load(ref ObjectId, reader);Object.ObjectId = (uint)ObjectId;
			Load(ref Object.Return, reader);
			Object.guid = LoadGUID(reader);
			Load(ref Object.pData, reader);
			return Object;
        }

        /// <summary>
        /// Mirrors the Load method: IDs, Return, GUID, pData, with no size written between GUID and
        /// data.
        /// </summary>
        public static byte[] EncodeID3D10PIXELSHADER_SETPRIVATEDATAINTERFACE(ID3D10PIXELSHADER_SETPRIVATEDATAINTERFACE in_pObject)
        {
            byte[] Ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(Ret, 0, Ret.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong ParentId = in_pObject.ParentId; writer.Write(ParentId);
            ulong ObjectId = in_pObject.ObjectId; writer.Write(ObjectId);
			writer.Write(in_pObject.Return);
			EncodeGUID(writer, in_pObject.guid);
			writer.Write(in_pObject.pData);
            return Ret;
        }

        /// <summary>
        /// AddRef record: IDs then Return, the same layout as the release records.
        /// </summary>
        public static ID3D10PREDICATE_ADDREF LoadID3D10PREDICATE_ADDREF(byte[] in_Data)
        {
            MemoryStream buffer = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(buffer);
			ID3D10PREDICATE_ADDREF Object = new ID3D10PREDICATE_ADDREF();
            ulong ParentId = 0;Load(ref ParentId, reader);Object.ParentId = (uint)ParentId;
            ulong ObjectId = 0;Load(ref ObjectId, reader);Object.ObjectId = (uint)ObjectId;
			Load(ref Object.Return, reader);
			return Object;
        }

        public static byte[] EncodeID3D10PREDICATE_ADDREF(ID3D10PREDICATE_ADDREF in_pObject)
        {
            byte[] Ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(Ret, 0, Ret.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong ParentId = in_pObject.ParentId; writer.Write(ParentId);
            ulong ObjectId = in_pObject.ObjectId; writer.Write(ObjectId);
			writer.Write(in_pObject.Return);
            return Ret;
        }

        /// <summary>
        /// Begin records have no Return, so a well-formed payload is exactly 16 bytes: ParentId (8)
        /// plus ObjectId (8).
        /// </summary>
        public static ID3D10PREDICATE_BEGIN LoadID3D10PREDICATE_BEGIN(byte[] in_Data)
        {
            MemoryStream buffer = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(buffer);
			ID3D10PREDICATE_BEGIN Object = new ID3D10PREDICATE_BEGIN();
            ulong ParentId = 0;Load(ref ParentId, reader);Object.ParentId = (uint)ParentId;
            ulong ObjectId = 0;Load(ref ObjectId, reader);Object.ObjectId = (uint)ObjectId;
			return Object;
        }

        /// <summary>
        /// Only the two IDs are written, so any EncodeSize above 16 leaves trailing zero bytes in
        /// the returned array.
        /// </summary>
        public static byte[] EncodeID3D10PREDICATE_BEGIN(ID3D10PREDICATE_BEGIN in_pObject)
        {
            byte[] Ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(Ret, 0, Ret.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong ParentId = in_pObject.ParentId; writer.Write(ParentId);
            ulong ObjectId = in_pObject.ObjectId; writer.Write(ObjectId);
            return Ret;
        }

        /// <summary>
        /// End records have the same two-ID layout as Begin, with no Return.
        /// </summary>
        public static ID3D10PREDICATE_END LoadID3D10PREDICATE_END(byte[] in_Data)
        {
            MemoryStream buffer = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(buffer);
			ID3D10PREDICATE_END Object = new ID3D10PREDICATE_END();
            ulong ParentId = 0;Load(ref ParentId, reader);Object.ParentId = (uint)ParentId;
            ulong ObjectId = 0;Load(ref ObjectId, reader);Object.ObjectId = (uint)ObjectId;
			return Object;
        }

        public static byte[] EncodeID3D10PREDICATE_END(ID3D10PREDICATE_END in_pObject)
        {
            byte[] Ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(Ret, 0, Ret.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong ParentId = in_pObject.ParentId; writer.Write(ParentId);
            ulong ObjectId = in_pObject.ObjectId; writer.Write(ObjectId);
			return Ret;
        }

        /// <summary>
        /// Predicate GetData: a leading flag records whether the call had a data pointer, and pData
        /// is stored only in that case. DataSize and GetDataFlags follow in both cases.
        /// </summary>
        public static ID3D10PREDICATE_GETDATA LoadID3D10PREDICATE_GETDATA(byte[] in_Data)
        {
            MemoryStream buffer = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(buffer);
			ID3D10PREDICATE_GETDATA Object = new ID3D10PREDICATE_GETDATA();
            ulong ParentId = 0;Load(ref ParentId, reader);Object.ParentId = (uint)ParentId;
            ulong ObjectId = 0;Load(ref ObjectId, reader);Object.ObjectId = (uint)ObjectId;
			Load(ref Object.Return, reader);
			// ReadBoolean consumes one byte and treats any non-zero value as true. The flag
			// decides whether the next bytes are read as pData or as DataSize, so a wrong flag
			// puts every later field out of line.
			Object.bpDataPtr = reader.ReadBoolean();
			// When the flag is false, pData is not read and keeps whatever value the new record
			// was constructed with.
			if (Object.bpDataPtr)
			{
				Load(ref Object.pData, reader);
			}
			Load(ref Object.DataSize, reader);
			Load(ref Object.GetDataFlags, reader);
			return Object;
        }

        public static byte[] EncodeID3D10PREDICATE_GETDATA(ID3D10PREDICATE_GETDATA in_pObject)
        {
            byte[] Ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(Ret, 0, Ret.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong ParentId = in_pObject.ParentId; writer.Write(ParentId);
            ulong ObjectId = in_pObject.ObjectId; writer.Write(ObjectId);
			writer.Write(in_pObject.Return);
			// The flag is written as a single byte, 1 or 0, ahead of pData, so the reader knows
			// whether pData is present before reaching it.
			writer.Write(in_pObject.bpDataPtr);
			if (in_pObject.bpDataPtr)
			{
				writer.Write(in_pObject.pData);
			}
			// DataSize and GetDataFlags are written after the optional block whether or not pData
			// was written, which matches the unconditional reads in the Load method.
			writer.Write(in_pObject.DataSize);
			writer.Write(in_pObject.GetDataFlags);
            return Ret;
        }

        /// <summary>
        /// GetDataSize records carry only the IDs and Return.
        /// </summary>
        public static ID3D10PREDICATE_GETDATASIZE LoadID3D10PREDICATE_GETDATASIZE(byte[] in_Data)
        {
            MemoryStream buffer = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(buffer);
			ID3D10PREDICATE_GETDATASIZE Object = new ID3D10PREDICATE_GETDATASIZE();
            ulong ParentId = 0;Load(ref ParentId, reader);Object.ParentId = (uint)ParentId;
            ulong ObjectId = 0;Load(ref ObjectId, reader);Object.ObjectId = (uint)ObjectId;
			Load(ref Object.Return, reader);
			return Object;
        }

        public static byte[] EncodeID3D10PREDICATE_GETDATASIZE(ID3D10PREDICATE_GETDATASIZE in_pObject)
        {
            byte[] Ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(Ret, 0, Ret.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong ParentId = in_pObject.ParentId; writer.Write(ParentId);
            ulong ObjectId = in_pObject.ObjectId; writer.Write(ObjectId);
			writer.Write(in_pObject.Return);
            return Ret;
        }

        /// <summary>
        /// GetDesc records store no Return. The optional description follows a one-byte presence
        /// flag.
        /// </summary>
        public static ID3D10PREDICATE_GETDESC LoadID3D10PREDICATE_GETDESC(byte[] in_Data)
        {
            MemoryStream buffer = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(buffer);
			ID3D10PREDICATE_GETDESC Object = new ID3D10PREDICATE_GETDESC();
            ulong ParentId = 0;Load(ref ParentId, reader);Object.ParentId = (uint)ParentId;
            ulong ObjectId = 0;Load(ref ObjectId, reader);Object.ObjectId = (uint)ObjectId;
			Object.bpDescPtr = reader.ReadBoolean();
			if (Object.bpDescPtr)
			{
				// The descriptor is decoded by the same query-descriptor loader the predicate
				// resource record uses, so both record kinds share one descriptor format.
				Object.pDesc = LoadD3D10_QUERY_DESC(reader);
			}
			return Object;
        }

        public static byte[] EncodeID3D10PREDICATE_GETDESC(ID3D10PREDICATE_GETDESC in_pObject)
        {
            byte[] Ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(Ret, 0, Ret.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong ParentId = in_pObject.ParentId; writer.Write(ParentId);
            ulong ObjectId = in_pObject.ObjectId; writer.Write(ObjectId);
			writer.Write(in_pObject.bpDescPtr);
			if (in_pObject.bpDescPtr)
			{
				// Written only when bpDescPtr is true. With the flag false, the encoded record
				// ends right after the flag byte, at 8 + 8 + 1 = 17 bytes.
				EncodeD3D10_QUERY_DESC(writer, in_pObject.pDesc);
			}
            return Ret;
        }

        /// <summary>
        /// GetDevice records have no Return, and ppDevice is an 8-byte value narrowed to uint, the
        /// same way the IDs are.
        /// </summary>
        public static ID3D10PREDICATE_GETDEVICE LoadID3D10PREDICATE_GETDEVICE(byte[] in_Data)
        {
            MemoryStream buffer = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(buffer);
			ID3D10PREDICATE_GETDEVICE Object = new ID3D10PREDICATE_GETDEVICE();
            ulong ParentId = 0;Load(ref ParentId, reader);Object.ParentId = (uint)ParentId;
            ulong ObjectId = 0;Load(ref ObjectId, reader);Object.ObjectId = (uint)ObjectId;
			ulong ppDevice = 0;Load(ref ppDevice, reader);Object.ppDevice = (uint)ppDevice;
			return Object;
        }

        public static byte[] EncodeID3D10PREDICATE_GETDEVICE(ID3D10PREDICATE_GETDEVICE in_pObject)
        {
            byte[] Ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(Ret, 0, Ret.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong ParentId = in_pObject.ParentId; writer.Write(ParentId);
            ulong ObjectId = in_pObject.ObjectId; writer.Write(ObjectId);
			// ppDevice is widened back to 8 bytes so its width matches the read in
			// LoadID3D10PREDICATE_GETDEVICE.
			ulong ppDevice = in_pObject.ppDevice; writer.Write(ppDevice);
            return Ret;
        }

        /// <summary>
        /// Predicate get-private-data uses the same layout as the pixel shader form: IDs, Return,
        /// GUID, pDataSize, pData.
        /// </summary>
        public static ID3D10PREDICATE_GETPRIVATEDATA LoadID3D10PREDICATE_GETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream buffer = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(buffer);
			ID3D10PREDICATE_GETPRIVATEDATA Object = new ID3D10PREDICATE_GETPRIVATEDATA();
            ulong ParentId = 0;Load(ref ParentId, reader);Object.ParentId = (uint)ParentId;
            ulong ObjectId = 0;Load(ref ObjectId, reader);Object.ObjectId = (uint)ObjectId;
			Load(ref Object.Return, reader);
			Object.guid = LoadGUID(reader);
			Load(ref Object.pDataSize, reader);
			Load(ref Object.pData, reader);
			return Object;
        }

        public static byte[] EncodeID3D10PREDICATE_GETPRIVATEDATA(ID3D10PREDICATE_GETPRIVATEDATA in_pObject)
        {
            byte[] Ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(Ret, 0, Ret.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong ParentId = in_pObject.ParentId; writer.Write(ParentId);
            ulong ObjectId = in_pObject.ObjectId; writer.Write(ObjectId);
			writer.Write(in_pObject.Return);
			EncodeGUID(writer, in_pObject.guid);
			writer.Write(in_pObject.pDataSize);
			writer.Write(in_pObject.pData);
            return Ret;
        }

        /// <summary>
        /// Predicate QueryInterface uses the same layout as the pixel shader form, including the
        /// 8-byte ppvObject.
        /// </summary>
        public static ID3D10PREDICATE_QUERYINTERFACE LoadID3D10PREDICATE_QUERYINTERFACE(byte[] in_Data)
        {
            MemoryStream buffer = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(buffer);
			ID3D10PREDICATE_QUERYINTERFACE Object = new ID3D10PREDICATE_QUERYINTERFACE();
            ulong ParentId = 0;Load(ref ParentId, reader);Object.ParentId = (uint)ParentId;
            ulong ObjectId = 0;Load(ref ObjectId, reader);Object.ObjectId = (uint)ObjectId;
			Load(ref Object.Return, reader);
			Object.riid = LoadGUID(reader);
			ulong ppvObject = 0;Load(ref ppvObject, reader);Object.ppvObject = (uint)ppvObject;
			return Object;
        }

        public static byte[] EncodeID3D10PREDICATE_QUERYINTERFACE(ID3D10PREDICATE_QUERYINTERFACE in_pObject)
        {
            byte[] Ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(Ret, 0, Ret.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong ParentId = in_pObject.ParentId; writer.Write(ParentId);
            ulong ObjectId = in_pObject.ObjectId; writer.Write(ObjectId);
			writer.Write(in_pObject.Return);
			EncodeGUID(writer, in_pObject.riid);
			ulong ppvObject = in_pObject.ppvObject; writer.Write(ppvObject);
            return Ret;
        }

        /// <summary>
        /// Predicate Release record: IDs then Return.
        /// </summary>
        public static ID3D10PREDICATE_RELEASE LoadID3D10PREDICATE_RELEASE(byte[] in_Data)
        {
            MemoryStream buffer = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(buffer);
			ID3D10PREDICATE_RELEASE Object = new ID3D10PREDICATE_RELEASE();
            ulong ParentId = 0;Load(ref ParentId, reader);Object.ParentId = (uint)ParentId;
            ulong ObjectId = 0;Load(ref ObjectId, reader);Object.ObjectId = (uint)ObjectId;
			Load(ref Object.Return, reader);
			return Object;
        }

        public static byte[] EncodeID3D10PREDICATE_RELEASE(ID3D10PREDICATE_RELEASE in_pObject)
        {
            byte[] Ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(Ret, 0, Ret.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong ParentId = in_pObject.ParentId; writer.Write(ParentId);
            ulong ObjectId = in_pObject.ObjectId; writer.Write(ObjectId);
			writer.Write(in_pObject.Return);
            return Ret;
        }

        /// <summary>
        /// Predicate set-private-data uses the order IDs, Return, GUID, DataSize, pData.
        /// </summary>
        public static ID3D10PREDICATE_SETPRIVATEDATA LoadID3D10PREDICATE_SETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream buffer = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(buffer);
			ID3D10PREDICATE_SETPRIVATEDATA Object = new ID3D10PREDICATE_SETPRIVATEDATA();
            ulong ParentId = 0;Load(ref ParentId, reader);Object.ParentId = (uint)ParentId;
            ulong ObjectId = 0;Load(ref ObjectId, reader);Object.ObjectId = (uint)ObjectId;
			Load(ref Object.Return, reader);
			Object.guid = LoadGUID(reader);
			Load(ref Object.DataSize, reader);
			Load(ref Object.pData, reader);
			return Object;
        }

        public static byte[] EncodeID3D10PREDICATE_SETPRIVATEDATA(ID3D10PREDICATE_SETPRIVATEDATA in_pObject)
        {
            byte[] Ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(Ret, 0, Ret.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong ParentId = in_pObject.ParentId; writer.Write(ParentId);
            ulong ObjectId = in_pObject.ObjectId; writer.Write(ObjectId);
			writer.Write(in_pObject.Return);
			EncodeGUID(writer, in_pObject.guid);
			writer.Write(in_pObject.DataSize);
			writer.Write(in_pObject.pData);
            return Ret;
        }

        /// <summary>
        /// Like the pixel shader interface variant, this record has no size field between the GUID
        /// and pData.
        /// </summary>
        public static ID3D10PREDICATE_SETPRIVATEDATAINTERFACE LoadID3D10PREDICATE_SETPRIVATEDATAINTERFACE(byte[] in_Data)
        {
            MemoryStream buffer = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(buffer);
			ID3D10PREDICATE_SETPRIVATEDATAINTERFACE Object = new ID3D10PREDICATE_SETPRIVATEDATAINTERFACE();
            ulong ParentId = 0;Load(ref ParentId, reader);Object.ParentId = (uint)ParentId;
            ulong ObjectId = 0;Load(ref ObjectId, reader);Object.ObjectId = (uint)ObjectId;
			Load(ref Object.Return, reader);
			Object.guid = LoadGUID(reader);
			Load(ref Object.pData, reader);
			return Object;
        }

        public static byte[] EncodeID3D10PREDICATE_SETPRIVATEDATAINTERFACE(ID3D10PREDICATE_SETPRIVATEDATAINTERFACE in_pObject)
        {
            byte[] Ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(Ret, 0, Ret.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong ParentId = in_pObject.ParentId; writer.Write(ParentId);
            ulong ObjectId = in_pObject.ObjectId; writer.Write(ObjectId);
			writer.Write(in_pObject.Return);
			EncodeGUID(writer, in_pObject.guid);
			writer.Write(in_pObject.pData);
            return Ret;
        }

        /// <summary>
        /// Pixel shader resource record. Unlike the call records, it begins with Pointer, then
        /// ParentID, the effect compilation flags and model, and then three 8-byte indices.
        /// </summary>
        public static ID3D10PixelShaderRsc LoadID3D10PixelShaderRsc(byte[] in_Data)
        {
            MemoryStream buffer = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(buffer);
			ID3D10PixelShaderRsc Rsc = new ID3D10PixelShaderRsc();
			// Pointer is read with the Load overload for its declared type, so its width follows
			// that type and not the 8-byte handling used for the IDs.
			Load(ref Rsc.Pointer, reader);
            ulong ParentID = 0;Load(ref ParentID, reader);Rsc.ParentID = (uint)ParentID;
			Load(ref Rsc.FXCompilationFlags, reader);
			Load(ref Rsc.FXModel, reader);
            // The local names differ from the fields they fill: EffectIndex goes to EffectID,
            // pOutputStreamDataIndex to StreamOutDataID, and fullDataIndex to DataID. Only their
            // position in the stream links them to the encoder.
            ulong EffectIndex = 0; Load(ref EffectIndex, reader); Rsc.EffectID = (uint)EffectIndex;
            ulong pOutputStreamDataIndex = 0;Load(ref pOutputStreamDataIndex, reader);Rsc.StreamOutDataID = (uint)pOutputStreamDataIndex;
            ulong fullDataIndex = 0; Load(ref fullDataIndex, reader); Rsc.DataID = (uint)fullDataIndex;
			return Rsc;
        }

        public static byte[] EncodeID3D10PixelShaderRsc(ID3D10PixelShaderRsc in_pObject)
        {
            byte[] Ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(Ret, 0, Ret.Length);
            BinaryWriter writer = new BinaryWriter(stream);
			// Pointer is written first, and ParentID second, which is the reverse of the call
			// records, where the IDs come first.
			writer.Write(in_pObject.Pointer);
            ulong ParentID = in_pObject.ParentID; writer.Write(ParentID);
			writer.Write(in_pObject.FXCompilationFlags);
			writer.Write(in_pObject.FXModel);
            // These three writes must stay in the order EffectID, StreamOutDataID, DataID to match
            // the reads in LoadID3D10PixelShaderRsc.
            ulong EffectIndex = in_pObject.EffectID; writer.Write(EffectIndex);
            ulong pOutputStreamDataIndex = in_pObject.StreamOutDataID; writer.Write(pOutputStreamDataIndex);
            ulong fullDataIndex = in_pObject.DataID; writer.Write(fullDataIndex);
            return Ret;
        }

        /// <summary>
        /// Predicate resource record: Pointer, ParentID, and then a query descriptor.
        /// </summary>
        public static ID3D10PredicateRsc LoadID3D10PredicateRsc(byte[] in_Data)
        {
            MemoryStream buffer = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(buffer);
			ID3D10PredicateRsc Rsc = new ID3D10PredicateRsc();
			Load(ref Rsc.Pointer, reader);
            ulong ParentID = 0;Load(ref ParentID, reader);Rsc.ParentID = (uint)ParentID;
			Rsc.QueryDesc = LoadD3D10_QUERY_DESC(reader);
			return Rsc;
        }

        public static byte[] EncodeID3D10PredicateRsc(ID3D10PredicateRsc in_pObject)
        {
            byte[] Ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(Ret, 0, Ret.Length);
            BinaryWriter writer = new BinaryWriter(stream);
			writer.Write(in_pObject.Pointer);
            ulong ParentID = in_pObject.ParentID; writer.Write(ParentID);
			// The descriptor is written with the same helper the GetDesc call record uses, so its
			// bytes are laid out the same way in both record kinds.
			EncodeD3D10_QUERY_DESC(writer, in_pObject.QueryDesc);
            return Ret;
        }

        /// <summary>
        /// Query AddRef record, laid out like the predicate one: IDs followed by Return.
        /// </summary>
        public static ID3D10QUERY_ADDREF LoadID3D10QUERY_ADDREF(byte[] in_Data)
        {
            MemoryStream buffer = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(buffer);
			ID3D10QUERY_ADDREF Object = new ID3D10QUERY_ADDREF();
            ulong ParentId = 0;Load(ref ParentId, reader);Object.ParentId = (uint)ParentId;
            ulong ObjectId = 0;Load(ref ObjectId, reader);Object.ObjectId = (uint)ObjectId;
			Load(ref Object.Return, reader);
			return Object;
        }

        public static byte[] EncodeID3D10QUERY_ADDREF(ID3D10QUERY_ADDREF in_pObject)
        {
            byte[] Ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(Ret, 0, Ret.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong ParentId = in_pObject.ParentId; writer.Write(ParentId);
            ulong ObjectId = in_pObject.ObjectId; writer.Write(ObjectId);
			writer.Write(in_pObject.Return);
            return Ret;
        }

        /// <summary>
        /// Query Begin, like predicate Begin, holds only the two IDs.
        /// </summary>
        public static ID3D10QUERY_BEGIN LoadID3D10QUERY_BEGIN(byte[] in_Data)
        {
            MemoryStream buffer = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(buffer);
			ID3D10QUERY_BEGIN Object = new ID3D10QUERY_BEGIN();
            ulong ParentId = 0;Load(ref ParentId, reader);Object.ParentId = (uint)ParentId;
            ulong ObjectId = 0;Load(ref ObjectId, reader);Object.ObjectId = (uint)ObjectId;
			return Object;
        }

        /// <summary>
        /// Mirrors the Load method: 16 bytes of IDs and nothing else, so with a larger EncodeSize
        /// the remaining bytes stay zero.
        /// </summary>
        public static byte[] EncodeID3D10QUERY_BEGIN(ID3D10QUERY_BEGIN in_pObject)
        {
            byte[] Ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(Ret, 0, Ret.Length);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong ParentId = in_pObject.ParentId; writer.Write(ParentId);
            ulong ObjectId = in_pObject.ObjectId; writer.Write(ObjectId);
            return Ret;
        }   
    }
}
