/*
 * Converts Direct3D 10 call and resource records between byte arrays and typed objects, with one
 * Load/Encode pair per record type. Each Load wraps the input in a MemoryStream and BinaryReader
 * and reads fields strictly in sequence. The matching Encode writes the same fields in the same
 * order into an array sized by the object's EncodeSize, so the two methods of a pair must always
 * change together. Records with capitalised names start with ParentId then ObjectId, while the Rsc
 * records start with Pointer then ParentID. GUIDs and nested descriptors go through shared helpers
 * that use the same reader or writer, and optional values are preceded by a one-byte presence
 * flag.
 */
using System.IO;


namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
		/// <summary>
		/// Reads ParentId, ObjectId, a presence flag and, only when the flag is set, rType. Any
		/// bytes after the last field are left unread and ignored, because nothing checks the
		/// stream position before returning.
		/// </summary>
		public static ID3D10BUFFER_GETTYPE LoadID3D10BUFFER_GETTYPE(byte[] in_Data)
		{
			// A null in_Data throws when in_Data.Length is evaluated. An empty array still builds
			// a stream, but its first read fails.
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(ms);
			ID3D10BUFFER_GETTYPE data = new ID3D10BUFFER_GETTYPE();
			// Ids go through a 64-bit temporary because the encoder writes them as ulong, taking
			// eight bytes each. Loading must consume the same width so that later fields line up.
			ulong temp_ParentId = 0;
			Load(ref temp_ParentId, reader);
			// In the default unchecked context the cast keeps only the low 32 bits, so a stored
			// 0x100000002 becomes 2 and raises no exception.
			data.ParentId = (uint)temp_ParentId;
			ulong temp_ObjectId = 0;
			Load(ref temp_ObjectId, reader);
			data.ObjectId = (uint)temp_ObjectId;
			// ReadBoolean consumes exactly one byte and treats any nonzero value as true. It
			// throws EndOfStreamException if the data ends here.
			data.brTypePtr = reader.ReadBoolean();
			// When the flag is false, rType is neither read nor assigned, so it keeps the value
			// the new object starts with. The next byte, if any, stays unconsumed.
			if(data.brTypePtr)
			{
				// The dimension is stored as a raw 32-bit unsigned value and cast straight to the
				// enum. A number with no named member therefore loads as that bare numeric enum
				// value.
				data.rType = (D3D10_RESOURCE_DIMENSION)reader.ReadUInt32();
			}
			return data;
		}
		
		/// <summary>
		/// Writes the sequence the loader expects: 8 bytes of ParentId, 8 of ObjectId, 1 flag byte
		/// and, when the flag is true, 4 bytes of rType. That totals 21 bytes with the flag set and
		/// 17 without.
		/// </summary>
		public static byte[] EncodeID3D10BUFFER_GETTYPE(ID3D10BUFFER_GETTYPE in_pObject)
		{
			// The stream over a caller-supplied array cannot grow, so writing more than EncodeSize
			// bytes throws NotSupportedException. Any bytes past the last write stay zero in the
			// returned array.
			byte[] returnData = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(returnData, 0, returnData.Length);
			// Primitive writes pass through the stream straight into returnData, so returning the
			// array after the last write yields the whole encoding.
			BinaryWriter writer = new BinaryWriter(ms);
			// Widening the uint id to ulong selects the eight-byte Write overload, which matches
			// the width the loader reads back before narrowing.
			ulong temp_ParentId = in_pObject.ParentId;
			writer.Write(temp_ParentId);
			ulong temp_ObjectId = in_pObject.ObjectId;
			writer.Write(temp_ObjectId);
			// BinaryWriter stores true as byte 1 and false as byte 0. rType follows only for true,
			// mirroring the branch in the loader.
			writer.Write(in_pObject.brTypePtr);
			if(in_pObject.brTypePtr)
			{
				writer.Write((uint)in_pObject.rType);
			}
			return returnData;
		}
		
		/// <summary>
		/// Reads ParentId, ObjectId, Return, MapType, MapFlags and ppData in a fixed order with no
		/// optional parts. Each field's offset depends on the widths of all the fields before it.
		/// </summary>
		public static ID3D10BUFFER_MAP LoadID3D10BUFFER_MAP(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(ms);
			ID3D10BUFFER_MAP data = new ID3D10BUFFER_MAP();
			ulong temp_ParentId = 0;
			Load(ref temp_ParentId, reader);
			data.ParentId = (uint)temp_ParentId;
			ulong temp_ObjectId = 0;
			Load(ref temp_ObjectId, reader);
			data.ObjectId = (uint)temp_ObjectId;
			Load(ref data.Return, reader);
			// MapType is read as a 32-bit unsigned value and cast to D3D10_MAP, matching the
			// (uint) cast in EncodeID3D10BUFFER_MAP.
			data.MapType = (D3D10_MAP)reader.ReadUInt32();
			Load(ref data.MapFlags, reader);
			// ppData is stored as eight bytes and kept as its low 32 bits, in the same way as the
			// ids.
			ulong temp_ppData = 0;
			Load(ref temp_ppData, reader);
			data.ppData = (uint)temp_ppData;
			return data;
		}
		
		/// <summary>
		/// Write order here must stay identical to LoadID3D10BUFFER_MAP. Swapping two writes would
		/// shift every later field when the bytes are loaded back.
		/// </summary>
		public static byte[] EncodeID3D10BUFFER_MAP(ID3D10BUFFER_MAP in_pObject)
		{
			byte[] returnData = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(returnData, 0, returnData.Length);
			BinaryWriter writer = new BinaryWriter(ms);
			ulong temp_ParentId = in_pObject.ParentId;
			writer.Write(temp_ParentId);
			ulong temp_ObjectId = in_pObject.ObjectId;
			writer.Write(temp_ObjectId);
			// Return and MapFlags use whichever Write overload their declared types select, so
			// their width on the wire follows those types. That width must agree with the Load
			// overload the loader uses for them.
			writer.Write(in_pObject.Return);
			writer.Write((uint)in_pObject.MapType);
			writer.Write(in_pObject.MapFlags);
			ulong temp_ppData = in_pObject.ppData;
			writer.Write(temp_ppData);
			return returnData;
		}
		
		/// <summary>
		/// Reads ParentId, ObjectId, Return, the interface GUID and then ppvObject. LoadGUID must
		/// consume exactly the bytes EncodeGUID writes, otherwise ppvObject is read from the wrong
		/// offset.
		/// </summary>
		public static ID3D10BUFFER_QUERYINTERFACE LoadID3D10BUFFER_QUERYINTERFACE(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(ms);
			ID3D10BUFFER_QUERYINTERFACE data = new ID3D10BUFFER_QUERYINTERFACE();
			ulong temp_ParentId = 0;
			Load(ref temp_ParentId, reader);
			data.ParentId = (uint)temp_ParentId;
			ulong temp_ObjectId = 0;
			Load(ref temp_ObjectId, reader);
			data.ObjectId = (uint)temp_ObjectId;
			Load(ref data.Return, reader);
			// LoadGUID advances the shared reader, so the ppvObject read below starts where the
			// GUID ended.
			data.riid = LoadGUID(reader);
			// ppvObject travels as eight bytes and is narrowed to its low 32 bits on load.
			ulong temp_ppvObject = 0;
			Load(ref temp_ppvObject, reader);
			data.ppvObject = (uint)temp_ppvObject;
			return data;
		}
		
		/// <summary>
		/// Mirrors LoadID3D10BUFFER_QUERYINTERFACE. EncodeGUID shares this writer, so its bytes
		/// land between Return and ppvObject.
		/// </summary>
		public static byte[] EncodeID3D10BUFFER_QUERYINTERFACE(ID3D10BUFFER_QUERYINTERFACE in_pObject)
		{
			byte[] returnData = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(returnData, 0, returnData.Length);
			BinaryWriter writer = new BinaryWriter(ms);
			ulong temp_ParentId = in_pObject.ParentId;
			writer.Write(temp_ParentId);
			ulong temp_ObjectId = in_pObject.ObjectId;
			writer.Write(temp_ObjectId);
			writer.Write(in_pObject.Return);
			EncodeGUID(writer, in_pObject.riid);
			ulong temp_ppvObject = in_pObject.ppvObject;
			writer.Write(temp_ppvObject);
			return returnData;
		}
		
		/// <summary>
		/// Holds only ParentId, ObjectId and Return, with Return as the final read.
		/// </summary>
		public static ID3D10BUFFER_RELEASE LoadID3D10BUFFER_RELEASE(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(ms);
			ID3D10BUFFER_RELEASE data = new ID3D10BUFFER_RELEASE();
			ulong temp_ParentId = 0;
			Load(ref temp_ParentId, reader);
			data.ParentId = (uint)temp_ParentId;
			ulong temp_ObjectId = 0;
			Load(ref temp_ObjectId, reader);
			data.ObjectId = (uint)temp_ObjectId;
			Load(ref data.Return, reader);
			return data;
		}
		
		/// <summary>
		/// Writes two ulong ids followed by Return in its declared width, in the order the loader
		/// reads them.
		/// </summary>
		public static byte[] EncodeID3D10BUFFER_RELEASE(ID3D10BUFFER_RELEASE in_pObject)
		{
			byte[] returnData = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(returnData, 0, returnData.Length);
			BinaryWriter writer = new BinaryWriter(ms);
			ulong temp_ParentId = in_pObject.ParentId;
			writer.Write(temp_ParentId);
			ulong temp_ObjectId = in_pObject.ObjectId;
			writer.Write(temp_ObjectId);
			writer.Write(in_pObject.Return);
			return returnData;
		}
		
		/// <summary>
		/// This record has no Return field, so EvictionPriority follows ObjectId directly.
		/// </summary>
		public static ID3D10BUFFER_SETEVICTIONPRIORITY LoadID3D10BUFFER_SETEVICTIONPRIORITY(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(ms);
			ID3D10BUFFER_SETEVICTIONPRIORITY data = new ID3D10BUFFER_SETEVICTIONPRIORITY();
			ulong temp_ParentId = 0;
			Load(ref temp_ParentId, reader);
			data.ParentId = (uint)temp_ParentId;
			ulong temp_ObjectId = 0;
			Load(ref temp_ObjectId, reader);
			data.ObjectId = (uint)temp_ObjectId;
			Load(ref data.EvictionPriority, reader);
			return data;
		}
		
		/// <summary>
		/// Writes ParentId and ObjectId as eight bytes each, then EvictionPriority in the width of
		/// its declared type.
		/// </summary>
		public static byte[] EncodeID3D10BUFFER_SETEVICTIONPRIORITY(ID3D10BUFFER_SETEVICTIONPRIORITY in_pObject)
		{
			byte[] returnData = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(returnData, 0, returnData.Length);
			BinaryWriter writer = new BinaryWriter(ms);
			ulong temp_ParentId = in_pObject.ParentId;
			writer.Write(temp_ParentId);
			ulong temp_ObjectId = in_pObject.ObjectId;
			writer.Write(temp_ObjectId);
			writer.Write(in_pObject.EvictionPriority);
			return returnData;
		}
		
		/// <summary>
		/// After the GUID come DataSize and pData as two separate reads. DataSize does not decide
		/// how much pData consumes; the Load overload for pData's type does.
		/// </summary>
		public static ID3D10BUFFER_SETPRIVATEDATA LoadID3D10BUFFER_SETPRIVATEDATA(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(ms);
			ID3D10BUFFER_SETPRIVATEDATA data = new ID3D10BUFFER_SETPRIVATEDATA();
			ulong temp_ParentId = 0;
			Load(ref temp_ParentId, reader);
			data.ParentId = (uint)temp_ParentId;
			ulong temp_ObjectId = 0;
			Load(ref temp_ObjectId, reader);
			data.ObjectId = (uint)temp_ObjectId;
			Load(ref data.Return, reader);
			data.guid = LoadGUID(reader);
			Load(ref data.DataSize, reader);
			Load(ref data.pData, reader);
			return data;
		}
		
		/// <summary>
		/// pData is written with a single Write call chosen by its declared type, right after
		/// DataSize, matching the loader's order.
		/// </summary>
		public static byte[] EncodeID3D10BUFFER_SETPRIVATEDATA(ID3D10BUFFER_SETPRIVATEDATA in_pObject)
		{
			byte[] returnData = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(returnData, 0, returnData.Length);
			BinaryWriter writer = new BinaryWriter(ms);
			ulong temp_ParentId = in_pObject.ParentId;
			writer.Write(temp_ParentId);
			ulong temp_ObjectId = in_pObject.ObjectId;
			writer.Write(temp_ObjectId);
			writer.Write(in_pObject.Return);
			EncodeGUID(writer, in_pObject.guid);
			writer.Write(in_pObject.DataSize);
			writer.Write(in_pObject.pData);
			return returnData;
		}
		
		/// <summary>
		/// Same layout as the SETPRIVATEDATA record, except that no DataSize sits between the GUID
		/// and pData.
		/// </summary>
		public static ID3D10BUFFER_SETPRIVATEDATAINTERFACE LoadID3D10BUFFER_SETPRIVATEDATAINTERFACE(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(ms);
			ID3D10BUFFER_SETPRIVATEDATAINTERFACE data = new ID3D10BUFFER_SETPRIVATEDATAINTERFACE();
			ulong temp_ParentId = 0;
			Load(ref temp_ParentId, reader);
			data.ParentId = (uint)temp_ParentId;
			ulong temp_ObjectId = 0;
			Load(ref temp_ObjectId, reader);
			data.ObjectId = (uint)temp_ObjectId;
			Load(ref data.Return, reader);
			data.guid = LoadGUID(reader);
			Load(ref data.pData, reader);
			return data;
		}
		
		/// <summary>
		/// Writes ids, Return, GUID and pData with nothing between the GUID and pData, as the
		/// matching loader expects.
		/// </summary>
		public static byte[] EncodeID3D10BUFFER_SETPRIVATEDATAINTERFACE(ID3D10BUFFER_SETPRIVATEDATAINTERFACE in_pObject)
		{
			byte[] returnData = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(returnData, 0, returnData.Length);
			BinaryWriter writer = new BinaryWriter(ms);
			ulong temp_ParentId = in_pObject.ParentId;
			writer.Write(temp_ParentId);
			ulong temp_ObjectId = in_pObject.ObjectId;
			writer.Write(temp_ObjectId);
			writer.Write(in_pObject.Return);
			EncodeGUID(writer, in_pObject.guid);
			writer.Write(in_pObject.pData);
			return returnData;
		}
		
		/// <summary>
		/// Only the two ids are stored, and any further bytes in in_Data are ignored.
		/// </summary>
		public static ID3D10BUFFER_UNMAP LoadID3D10BUFFER_UNMAP(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(ms);
			ID3D10BUFFER_UNMAP data = new ID3D10BUFFER_UNMAP();
			ulong temp_ParentId = 0;
			Load(ref temp_ParentId, reader);
			data.ParentId = (uint)temp_ParentId;
			ulong temp_ObjectId = 0;
			Load(ref temp_ObjectId, reader);
			data.ObjectId = (uint)temp_ObjectId;
			return data;
		}
		
		/// <summary>
		/// Always emits sixteen bytes: ParentId then ObjectId, each widened to ulong.
		/// </summary>
		public static byte[] EncodeID3D10BUFFER_UNMAP(ID3D10BUFFER_UNMAP in_pObject)
		{
			byte[] returnData = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(returnData, 0, returnData.Length);
			BinaryWriter writer = new BinaryWriter(ms);
			ulong temp_ParentId = in_pObject.ParentId;
			writer.Write(temp_ParentId);
			ulong temp_ObjectId = in_pObject.ObjectId;
			writer.Write(temp_ObjectId);
			return returnData;
		}
		
		/// <summary>
		/// Resource records begin with Pointer instead of ParentId and carry no ObjectId. The blend
		/// descriptor is decoded by LoadD3D10_BLEND_DESC1 from the same reader, starting right
		/// after ParentID.
		/// </summary>
		public static ID3D10BlendState1Rsc LoadID3D10BlendState1Rsc(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(ms);
			ID3D10BlendState1Rsc data = new ID3D10BlendState1Rsc();
			// Pointer is loaded straight into its field, without the ulong temporary and narrowing
			// applied to ParentID.
			Load(ref data.Pointer, reader);
			ulong temp_ParentID = 0;
			Load(ref temp_ParentID, reader);
			data.ParentID = (uint)temp_ParentID;
			data.ResDesc = LoadD3D10_BLEND_DESC1(reader);
			return data;
		}
		
		/// <summary>
		/// Writes Pointer, then ParentID widened to ulong, then the descriptor through
		/// EncodeD3D10_BLEND_DESC1 on the same writer, in the loader's order.
		/// </summary>
		public static byte[] EncodeID3D10BlendState1Rsc(ID3D10BlendState1Rsc in_pObject)
		{
			byte[] returnData = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(returnData, 0, returnData.Length);
			BinaryWriter writer = new BinaryWriter(ms);
			writer.Write(in_pObject.Pointer);
			ulong temp_ParentID = in_pObject.ParentID;
			writer.Write(temp_ParentID);
			EncodeD3D10_BLEND_DESC1(writer, in_pObject.ResDesc);
			return returnData;
		}
		
		/// <summary>
		/// Same shape as the BlendState1 record, but the descriptor is decoded with
		/// LoadD3D10_BLEND_DESC.
		/// </summary>
		public static ID3D10BlendStateRsc LoadID3D10BlendStateRsc(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(ms);
			ID3D10BlendStateRsc data = new ID3D10BlendStateRsc();
			Load(ref data.Pointer, reader);
			ulong temp_ParentID = 0;
			Load(ref temp_ParentID, reader);
			data.ParentID = (uint)temp_ParentID;
			data.ResDesc = LoadD3D10_BLEND_DESC(reader);
			return data;
		}
		
		/// <summary>
		/// Writes Pointer, ParentID as ulong, then the descriptor through EncodeD3D10_BLEND_DESC.
		/// </summary>
		public static byte[] EncodeID3D10BlendStateRsc(ID3D10BlendStateRsc in_pObject)
		{
			byte[] returnData = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(returnData, 0, returnData.Length);
			BinaryWriter writer = new BinaryWriter(ms);
			writer.Write(in_pObject.Pointer);
			ulong temp_ParentID = in_pObject.ParentID;
			writer.Write(temp_ParentID);
			EncodeD3D10_BLEND_DESC(writer, in_pObject.ResDesc);
			return returnData;
		}
		
		/// <summary>
		/// Reads Pointer, ParentID, the buffer descriptor and DataID. DataID follows the
		/// descriptor, so it is found only if LoadD3D10_BUFFER_DESC consumes exactly what
		/// EncodeD3D10_BUFFER_DESC wrote.
		/// </summary>
		public static ID3D10BufferRsc LoadID3D10BufferRsc(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(ms);
			ID3D10BufferRsc data = new ID3D10BufferRsc();
			Load(ref data.Pointer, reader);
			ulong temp_ParentID = 0;
			Load(ref temp_ParentID, reader);
			data.ParentID = (uint)temp_ParentID;
			data.Desc = LoadD3D10_BUFFER_DESC(reader);
			// DataID is another id stored as ulong and narrowed to 32 bits on load.
			ulong temp_DataID = 0;
			Load(ref temp_DataID, reader);
			data.DataID = (uint)temp_DataID;
			return data;
		}
		
		/// <summary>
		/// Writes Pointer, ParentID, descriptor and DataID, widening both ids to ulong so they
		/// match the loader's eight-byte reads.
		/// </summary>
		public static byte[] EncodeID3D10BufferRsc(ID3D10BufferRsc in_pObject)
		{
			byte[] returnData = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(returnData, 0, returnData.Length);
			BinaryWriter writer = new BinaryWriter(ms);
			writer.Write(in_pObject.Pointer);
			ulong temp_ParentID = in_pObject.ParentID;
			writer.Write(temp_ParentID);
			EncodeD3D10_BUFFER_DESC(writer, in_pObject.Desc);
			ulong temp_DataID = in_pObject.DataID;
			writer.Write(temp_DataID);
			return returnData;
		}
		
		/// <summary>
		/// Same layout as the RELEASE records: ParentId, ObjectId, Return.
		/// </summary>
		public static ID3D10COUNTER_ADDREF LoadID3D10COUNTER_ADDREF(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(ms);
			ID3D10COUNTER_ADDREF data = new ID3D10COUNTER_ADDREF();
			ulong temp_ParentId = 0;
			Load(ref temp_ParentId, reader);
			data.ParentId = (uint)temp_ParentId;
			ulong temp_ObjectId = 0;
			Load(ref temp_ObjectId, reader);
			data.ObjectId = (uint)temp_ObjectId;
			Load(ref data.Return, reader);
			return data;
		}
		
		public static byte[] EncodeID3D10COUNTER_ADDREF(ID3D10COUNTER_ADDREF in_pObject)
		{
			byte[] returnData = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(returnData, 0, returnData.Length);
			BinaryWriter writer = new BinaryWriter(ms);
			ulong temp_ParentId = in_pObject.ParentId;
			writer.Write(temp_ParentId);
			ulong temp_ObjectId = in_pObject.ObjectId;
			writer.Write(temp_ObjectId);
			writer.Write(in_pObject.Return);
			return returnData;
		}
		
		/// <summary>
		/// Holds only the two ids. The END loader reads the same bytes and differs only in the type
		/// it returns.
		/// </summary>
		public static ID3D10COUNTER_BEGIN LoadID3D10COUNTER_BEGIN(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(ms);
			ID3D10COUNTER_BEGIN data = new ID3D10COUNTER_BEGIN();
			ulong temp_ParentId = 0;
			Load(ref temp_ParentId, reader);
			data.ParentId = (uint)temp_ParentId;
			ulong temp_ObjectId = 0;
			Load(ref temp_ObjectId, reader);
			data.ObjectId = (uint)temp_ObjectId;
			return data;
		}
		
		/// <summary>
		/// Emits sixteen bytes: ParentId then ObjectId as ulong.
		/// </summary>
		public static byte[] EncodeID3D10COUNTER_BEGIN(ID3D10COUNTER_BEGIN in_pObject)
		{
			byte[] returnData = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(returnData, 0, returnData.Length);
			BinaryWriter writer = new BinaryWriter(ms);
			ulong temp_ParentId = in_pObject.ParentId;
			writer.Write(temp_ParentId);
			ulong temp_ObjectId = in_pObject.ObjectId;
			writer.Write(temp_ObjectId);
			return returnData;
		}
		
		/// <summary>
		/// Reads the same sixteen-byte id pair as the BEGIN record.
		/// </summary>
		public static ID3D10COUNTER_END LoadID3D10COUNTER_END(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(ms);
			ID3D10COUNTER_END data = new ID3D10COUNTER_END();
			ulong temp_ParentId = 0;
			Load(ref temp_ParentId, reader);
			data.ParentId = (uint)temp_ParentId;
			ulong temp_ObjectId = 0;
			Load(ref temp_ObjectId, reader);
			data.ObjectId = (uint)temp_ObjectId;
			return data;
		}
		
		public static byte[] EncodeID3D10COUNTER_END(ID3D10COUNTER_END in_pObject)
		{
			byte[] returnData = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(returnData, 0, returnData.Length);
			BinaryWriter writer = new BinaryWriter(ms);
			ulong temp_ParentId = in_pObject.ParentId;
			writer.Write(temp_ParentId);
			ulong temp_ObjectId = in_pObject.ObjectId;
			writer.Write(temp_ObjectId);
			return returnData;
		}
		
		/// <summary>
		/// pData is present only when the flag byte is nonzero. DataSize and GetDataFlags are read
		/// in both cases, so with the flag clear they start immediately after the flag byte.
		/// </summary>
		public static ID3D10COUNTER_GETDATA LoadID3D10COUNTER_GETDATA(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(ms);
			ID3D10COUNTER_GETDATA data = new ID3D10COUNTER_GETDATA();
			ulong temp_ParentId = 0;
			Load(ref temp_ParentId, reader);
			data.ParentId = (uint)temp_ParentId;
			ulong temp_ObjectId = 0;
			Load(ref temp_ObjectId, reader);
			data.ObjectId = (uint)temp_ObjectId;
			Load(ref data.Return, reader);
			data.bpDataPtr = reader.ReadBoolean();
			// Without this guard, a record written with the flag clear would have DataSize bytes
			// misread as pData.
			if(data.bpDataPtr)
			{
				Load(ref data.pData, reader);
			}
			// These two reads happen whatever the flag says. Moving them inside the branch would
			// leave them unread for records whose flag is clear.
			Load(ref data.DataSize, reader);
			Load(ref data.GetDataFlags, reader);
			return data;
		}
		
		/// <summary>
		/// Writes the flag byte, then pData only for a true flag, then DataSize and GetDataFlags
		/// unconditionally. This is exactly the layout LoadID3D10COUNTER_GETDATA expects.
		/// </summary>
		public static byte[] EncodeID3D10COUNTER_GETDATA(ID3D10COUNTER_GETDATA in_pObject)
		{
			byte[] returnData = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(returnData, 0, returnData.Length);
			BinaryWriter writer = new BinaryWriter(ms);
			ulong temp_ParentId = in_pObject.ParentId;
			writer.Write(temp_ParentId);
			ulong temp_ObjectId = in_pObject.ObjectId;
			writer.Write(temp_ObjectId);
			writer.Write(in_pObject.Return);
			writer.Write(in_pObject.bpDataPtr);
			if(in_pObject.bpDataPtr)
			{
				writer.Write(in_pObject.pData);
			}
			writer.Write(in_pObject.DataSize);
			writer.Write(in_pObject.GetDataFlags);
			return returnData;
		}
		
		/// <summary>
		/// Same three-field layout as the RELEASE records: ParentId, ObjectId, Return.
		/// </summary>
		public static ID3D10COUNTER_GETDATASIZE LoadID3D10COUNTER_GETDATASIZE(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(ms);
			ID3D10COUNTER_GETDATASIZE data = new ID3D10COUNTER_GETDATASIZE();
			ulong temp_ParentId = 0;
			Load(ref temp_ParentId, reader);
			data.ParentId = (uint)temp_ParentId;
			ulong temp_ObjectId = 0;
			Load(ref temp_ObjectId, reader);
			data.ObjectId = (uint)temp_ObjectId;
			Load(ref data.Return, reader);
			return data;
		}
		
		public static byte[] EncodeID3D10COUNTER_GETDATASIZE(ID3D10COUNTER_GETDATASIZE in_pObject)
		{
			byte[] returnData = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(returnData, 0, returnData.Length);
			BinaryWriter writer = new BinaryWriter(ms);
			ulong temp_ParentId = in_pObject.ParentId;
			writer.Write(temp_ParentId);
			ulong temp_ObjectId = in_pObject.ObjectId;
			writer.Write(temp_ObjectId);
			writer.Write(in_pObject.Return);
			return returnData;
		}
		
		/// <summary>
		/// There is no Return field here. The descriptor follows the presence flag and is decoded
		/// only when the flag is nonzero; otherwise pDesc keeps its initial value.
		/// </summary>
		public static ID3D10COUNTER_GETDESC LoadID3D10COUNTER_GETDESC(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(ms);
			ID3D10COUNTER_GETDESC data = new ID3D10COUNTER_GETDESC();
			ulong temp_ParentId = 0;
			Load(ref temp_ParentId, reader);
			data.ParentId = (uint)temp_ParentId;
			ulong temp_ObjectId = 0;
			Load(ref temp_ObjectId, reader);
			data.ObjectId = (uint)temp_ObjectId;
			data.bpDescPtr = reader.ReadBoolean();
			if(data.bpDescPtr)
			{
				data.pDesc = LoadD3D10_COUNTER_DESC(reader);
			}
			return data;
		}
		
		/// <summary>
		/// Writes the flag, and the descriptor only when the flag is true, so a false flag ends the
		/// record after seventeen bytes.
		/// </summary>
		public static byte[] EncodeID3D10COUNTER_GETDESC(ID3D10COUNTER_GETDESC in_pObject)
		{
			byte[] returnData = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(returnData, 0, returnData.Length);
			BinaryWriter writer = new BinaryWriter(ms);
			ulong temp_ParentId = in_pObject.ParentId;
			writer.Write(temp_ParentId);
			ulong temp_ObjectId = in_pObject.ObjectId;
			writer.Write(temp_ObjectId);
			writer.Write(in_pObject.bpDescPtr);
			if(in_pObject.bpDescPtr)
			{
				EncodeD3D10_COUNTER_DESC(writer, in_pObject.pDesc);
			}
			return returnData;
		}
		
		/// <summary>
		/// Reads three values that the encoder writes as ulong: ParentId, ObjectId and ppDevice.
		/// Each is narrowed to uint.
		/// </summary>
		public static ID3D10COUNTER_GETDEVICE LoadID3D10COUNTER_GETDEVICE(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(ms);
			ID3D10COUNTER_GETDEVICE data = new ID3D10COUNTER_GETDEVICE();
			ulong temp_ParentId = 0;
			Load(ref temp_ParentId, reader);
			data.ParentId = (uint)temp_ParentId;
			ulong temp_ObjectId = 0;
			Load(ref temp_ObjectId, reader);
			data.ObjectId = (uint)temp_ObjectId;
			ulong temp_ppDevice = 0;
			Load(ref temp_ppDevice, reader);
			data.ppDevice = (uint)temp_ppDevice;
			return data;
		}
		
		/// <summary>
		/// Always emits 24 bytes, three ulong values in loader order.
		/// </summary>
		public static byte[] EncodeID3D10COUNTER_GETDEVICE(ID3D10COUNTER_GETDEVICE in_pObject)
		{
			byte[] returnData = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(returnData, 0, returnData.Length);
			BinaryWriter writer = new BinaryWriter(ms);
			ulong temp_ParentId = in_pObject.ParentId;
			writer.Write(temp_ParentId);
			ulong temp_ObjectId = in_pObject.ObjectId;
			writer.Write(temp_ObjectId);
			ulong temp_ppDevice = in_pObject.ppDevice;
			writer.Write(temp_ppDevice);
			return returnData;
		}
		
		/// <summary>
		/// Reads ids, Return, GUID, pDataSize and then pData. pDataSize is a plain field read
		/// before pData and is not consulted while reading it.
		/// </summary>
		public static ID3D10COUNTER_GETPRIVATEDATA LoadID3D10COUNTER_GETPRIVATEDATA(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(ms);
			ID3D10COUNTER_GETPRIVATEDATA data = new ID3D10COUNTER_GETPRIVATEDATA();
			ulong temp_ParentId = 0;
			Load(ref temp_ParentId, reader);
			data.ParentId = (uint)temp_ParentId;
			ulong temp_ObjectId = 0;
			Load(ref temp_ObjectId, reader);
			data.ObjectId = (uint)temp_ObjectId;
			Load(ref data.Return, reader);
			data.guid = LoadGUID(reader);
			Load(ref data.pDataSize, reader);
			Load(ref data.pData, reader);
			return data;
		}
		
		/// <summary>
		/// Writes the fields in the loader's order, with the GUID through EncodeGUID on this
		/// writer, placed between Return and pDataSize.
		/// </summary>
		public static byte[] EncodeID3D10COUNTER_GETPRIVATEDATA(ID3D10COUNTER_GETPRIVATEDATA in_pObject)
		{
			byte[] returnData = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(returnData, 0, returnData.Length);
			BinaryWriter writer = new BinaryWriter(ms);
			ulong temp_ParentId = in_pObject.ParentId;
			writer.Write(temp_ParentId);
			ulong temp_ObjectId = in_pObject.ObjectId;
			writer.Write(temp_ObjectId);
			writer.Write(in_pObject.Return);
			EncodeGUID(writer, in_pObject.guid);
			writer.Write(in_pObject.pDataSize);
			writer.Write(in_pObject.pData);
			return returnData;
		}
		
		/// <summary>
		/// Same layout as the buffer QUERYINTERFACE record, decoded into the counter record type.
		/// </summary>
		public static ID3D10COUNTER_QUERYINTERFACE LoadID3D10COUNTER_QUERYINTERFACE(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(ms);
			ID3D10COUNTER_QUERYINTERFACE data = new ID3D10COUNTER_QUERYINTERFACE();
			ulong temp_ParentId = 0;
			Load(ref temp_ParentId, reader);
			data.ParentId = (uint)temp_ParentId;
			ulong temp_ObjectId = 0;
			Load(ref temp_ObjectId, reader);
			data.ObjectId = (uint)temp_ObjectId;
			Load(ref data.Return, reader);
			data.riid = LoadGUID(reader);
			ulong temp_ppvObject = 0;
			Load(ref temp_ppvObject, reader);
			data.ppvObject = (uint)temp_ppvObject;
			return data;
		}
		
		/// <summary>
		/// Mirrors the counter QUERYINTERFACE loader: ids, Return, GUID, then ppvObject widened to
		/// ulong.
		/// </summary>
		public static byte[] EncodeID3D10COUNTER_QUERYINTERFACE(ID3D10COUNTER_QUERYINTERFACE in_pObject)
		{
			byte[] returnData = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(returnData, 0, returnData.Length);
			BinaryWriter writer = new BinaryWriter(ms);
			ulong temp_ParentId = in_pObject.ParentId;
			writer.Write(temp_ParentId);
			ulong temp_ObjectId = in_pObject.ObjectId;
			writer.Write(temp_ObjectId);
			writer.Write(in_pObject.Return);
			EncodeGUID(writer, in_pObject.riid);
			ulong temp_ppvObject = in_pObject.ppvObject;
			writer.Write(temp_ppvObject);
			return returnData;
		}
		
		/// <summary>
		/// ParentId, ObjectId and Return, read in that order.
		/// </summary>
		public static ID3D10COUNTER_RELEASE LoadID3D10COUNTER_RELEASE(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(ms);
			ID3D10COUNTER_RELEASE data = new ID3D10COUNTER_RELEASE();
			ulong temp_ParentId = 0;
			Load(ref temp_ParentId, reader);
			data.ParentId = (uint)temp_ParentId;
			ulong temp_ObjectId = 0;
			Load(ref temp_ObjectId, reader);
			data.ObjectId = (uint)temp_ObjectId;
			Load(ref data.Return, reader);
			return data;
		}
		
		/// <summary>
		/// Writes two ulong ids, then Return.
		/// </summary>
		public static byte[] EncodeID3D10COUNTER_RELEASE(ID3D10COUNTER_RELEASE in_pObject)
		{
			byte[] returnData = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(returnData, 0, returnData.Length);
			BinaryWriter writer = new BinaryWriter(ms);
			ulong temp_ParentId = in_pObject.ParentId;
			writer.Write(temp_ParentId);
			ulong temp_ObjectId = in_pObject.ObjectId;
			writer.Write(temp_ObjectId);
			writer.Write(in_pObject.Return);
			return returnData;
		}
		
		/// <summary>
		/// Same layout as the buffer SETPRIVATEDATA record: ids, Return, GUID, DataSize, then
		/// pData.
		/// </summary>
		public static ID3D10COUNTER_SETPRIVATEDATA LoadID3D10COUNTER_SETPRIVATEDATA(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(ms);
			ID3D10COUNTER_SETPRIVATEDATA data = new ID3D10COUNTER_SETPRIVATEDATA();
			ulong temp_ParentId = 0;
			Load(ref temp_ParentId, reader);
			data.ParentId = (uint)temp_ParentId;
			ulong temp_ObjectId = 0;
			Load(ref temp_ObjectId, reader);
			data.ObjectId = (uint)temp_ObjectId;
			Load(ref data.Return, reader);
			data.guid = LoadGUID(reader);
			Load(ref data.DataSize, reader);
			Load(ref data.pData, reader);
			return data;
		}
	}
}
