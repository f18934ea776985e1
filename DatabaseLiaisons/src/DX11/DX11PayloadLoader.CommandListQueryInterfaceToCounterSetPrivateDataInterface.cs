/*
 * Converts call records for command lists, compute shaders and counters between raw byte arrays
 * and the nested payload types, with one Load and one Encode method per record kind. Each Load
 * wraps the array in a MemoryStream and BinaryReader, creates a new record and fills it field by
 * field. Each Encode allocates exactly EncodeSize bytes and writes the same fields in the same
 * order with a BinaryWriter. Every record starts with ParentId and ObjectId, stored as 8-byte
 * values but held as uint. A Load and Encode pair must stay in step, because only the byte order
 * ties a field to its position.
 */
namespace Database.Liaisons.DX11
{
    using System.IO;
    public partial class DX11PayloadLoader
    {
		/// <summary>
		/// Rebuilds a QueryInterface record from bytes laid out as ParentId (8 bytes), ObjectId (8
		/// bytes), Return, the riid GUID, then ppvObject (8 bytes). The reader only moves forward,
		/// so fields must be read in exactly the order EncodeID3D11COMMANDLIST_QUERYINTERFACE
		/// writes them.
		/// </summary>
		public static DX11PayloadLoader.ID3D11COMMANDLIST_QUERYINTERFACE LoadID3D11COMMANDLIST_QUERYINTERFACE(byte[] in_Data)
		{
			// The stream spans the whole array from offset 0, so the first byte read is the first
			// byte of the record and nothing before it is skipped.
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader in_Reader = new BinaryReader(in_File);
			DX11PayloadLoader.ID3D11COMMANDLIST_QUERYINTERFACE _lIID3D11COMMANDLIST_QUERYINTERFACE = new DX11PayloadLoader.ID3D11COMMANDLIST_QUERYINTERFACE();
			// The id is read into a ulong because Encode writes it as 8 bytes. The cast to uint
			// keeps only the low 32 bits in the default unchecked context, so a stored 0x100000005
			// loads as 5.
			ulong _lParentId = 0uL;
			DX11PayloadLoader.Load(ref _lParentId, in_Reader);
			_lIID3D11COMMANDLIST_QUERYINTERFACE.ParentId = (uint)_lParentId;
			ulong _lObjectId = 0uL;
			DX11PayloadLoader.Load(ref _lObjectId, in_Reader);
			_lIID3D11COMMANDLIST_QUERYINTERFACE.ObjectId = (uint)_lObjectId;
			// Return is loaded by reference straight into the record field. The Load overload, and
			// so the number of bytes consumed, follows from the field's declared type, which must
			// match what Encode writes at this position.
			DX11PayloadLoader.Load(ref _lIID3D11COMMANDLIST_QUERYINTERFACE.Return, in_Reader);
			// riid sits right after Return, so any change to how Return is sized shifts the
			// position the GUID is read from.
			_lIID3D11COMMANDLIST_QUERYINTERFACE.riid = DX11PayloadLoader.LoadGUID(in_Reader);
			// ppvObject travels like the ids: 8 bytes on the wire, narrowed to uint in the record,
			// so only its low 32 bits survive a load.
			ulong _lppvObject = 0uL;
			DX11PayloadLoader.Load(ref _lppvObject, in_Reader);
			_lIID3D11COMMANDLIST_QUERYINTERFACE.ppvObject = (uint)_lppvObject;
			return _lIID3D11COMMANDLIST_QUERYINTERFACE;
		}
		/// <summary>
		/// Serialises a QueryInterface record into a fresh array sized by EncodeSize, writing the
		/// fields in the order LoadID3D11COMMANDLIST_QUERYINTERFACE reads them.
		/// </summary>
		public static byte[] EncodeID3D11COMMANDLIST_QUERYINTERFACE(DX11PayloadLoader.ID3D11COMMANDLIST_QUERYINTERFACE in_pObject)
		{
			// A MemoryStream over a caller-sized array cannot grow. If the writes need more than
			// EncodeSize bytes, BinaryWriter throws NotSupportedException; if they need fewer, the
			// trailing bytes of the returned array stay zero.
			byte[] in_Data = new byte[in_pObject.EncodeSize];
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryWriter in_Writer = new BinaryWriter(in_File);
			// Widening the uint id to ulong makes BinaryWriter emit 8 little-endian bytes with the
			// upper four zero. For example, ParentId 7 becomes 07 00 00 00 00 00 00 00, the form
			// the loader expects.
			ulong _lParentId = in_pObject.ParentId;
			in_Writer.Write(_lParentId);
			ulong _lObjectId = in_pObject.ObjectId;
			in_Writer.Write(_lObjectId);
			in_Writer.Write(in_pObject.Return);
			// EncodeGUID must write the GUID in the same form LoadGUID reads it, or ppvObject and
			// everything after it lands at the wrong offset.
			DX11PayloadLoader.EncodeGUID(in_Writer, in_pObject.riid);
			ulong _lppvObject = in_pObject.ppvObject;
			in_Writer.Write(_lppvObject);
			// The backing array itself is returned, so its length is EncodeSize however many bytes
			// were actually written.
			return in_Data;
		}
		/// <summary>
		/// A RELEASE record holds only ParentId, ObjectId and Return. The AddRef and GetDataSize
		/// records further down share this three-field shape and differ only in result type.
		/// </summary>
		public static DX11PayloadLoader.ID3D11COMMANDLIST_RELEASE LoadID3D11COMMANDLIST_RELEASE(byte[] in_Data)
		{
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader in_Reader = new BinaryReader(in_File);
			DX11PayloadLoader.ID3D11COMMANDLIST_RELEASE _lID3D11COMMANDLIST_RELEASE = new DX11PayloadLoader.ID3D11COMMANDLIST_RELEASE();
			ulong _lParentId = 0uL;
			DX11PayloadLoader.Load(ref _lParentId, in_Reader);
			_lID3D11COMMANDLIST_RELEASE.ParentId = (uint)_lParentId;
			ulong _lObjectId = 0uL;
			DX11PayloadLoader.Load(ref _lObjectId, in_Reader);
			_lID3D11COMMANDLIST_RELEASE.ObjectId = (uint)_lObjectId;
			// Return is the last field, so any bytes after it in in_Data are left unread.
			DX11PayloadLoader.Load(ref _lID3D11COMMANDLIST_RELEASE.Return, in_Reader);
			return _lID3D11COMMANDLIST_RELEASE;
		}
		/// <summary>
		/// Writes the two ids as 8 bytes each, then Return in the form chosen by its type;
		/// EncodeSize must cover all three.
		/// </summary>
		public static byte[] EncodeID3D11COMMANDLIST_RELEASE(DX11PayloadLoader.ID3D11COMMANDLIST_RELEASE in_pObject)
		{
			byte[] in_Data = new byte[in_pObject.EncodeSize];
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryWriter in_Writer = new BinaryWriter(in_File);
			ulong _lParentId = in_pObject.ParentId;
			in_Writer.Write(_lParentId);
			ulong _lObjectId = in_pObject.ObjectId;
			in_Writer.Write(_lObjectId);
			in_Writer.Write(in_pObject.Return);
			return in_Data;
		}
		/// <summary>
		/// After the shared header and Return, a SETPRIVATEDATA record continues with guid,
		/// DataSize and pData, in that order.
		/// </summary>
		public static DX11PayloadLoader.ID3D11COMMANDLIST_SETPRIVATEDATA LoadID3D11COMMANDLIST_SETPRIVATEDATA(byte[] in_Data)
		{
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader in_Reader = new BinaryReader(in_File);
			DX11PayloadLoader.ID3D11COMMANDLIST_SETPRIVATEDATA _lID3D11COMMANDLIST_SETPRIVATEDATA = new DX11PayloadLoader.ID3D11COMMANDLIST_SETPRIVATEDATA();
			ulong _lParentId = 0uL;
			DX11PayloadLoader.Load(ref _lParentId, in_Reader);
			_lID3D11COMMANDLIST_SETPRIVATEDATA.ParentId = (uint)_lParentId;
			ulong _lObjectId = 0uL;
			DX11PayloadLoader.Load(ref _lObjectId, in_Reader);
			_lID3D11COMMANDLIST_SETPRIVATEDATA.ObjectId = (uint)_lObjectId;
			DX11PayloadLoader.Load(ref _lID3D11COMMANDLIST_SETPRIVATEDATA.Return, in_Reader);
			_lID3D11COMMANDLIST_SETPRIVATEDATA.guid = DX11PayloadLoader.LoadGUID(in_Reader);
			// DataSize is read as a plain field before pData. The loader does not use it to decide
			// how many bytes pData takes; that depends only on the Load overload picked by pData's
			// type.
			DX11PayloadLoader.Load(ref _lID3D11COMMANDLIST_SETPRIVATEDATA.DataSize, in_Reader);
			DX11PayloadLoader.Load(ref _lID3D11COMMANDLIST_SETPRIVATEDATA.pData, in_Reader);
			return _lID3D11COMMANDLIST_SETPRIVATEDATA;
		}
		/// <summary>
		/// Mirrors the SETPRIVATEDATA loader field for field: ids, Return, guid, DataSize, pData.
		/// </summary>
		public static byte[] EncodeID3D11COMMANDLIST_SETPRIVATEDATA(DX11PayloadLoader.ID3D11COMMANDLIST_SETPRIVATEDATA in_pObject)
		{
			byte[] in_Data = new byte[in_pObject.EncodeSize];
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryWriter in_Writer = new BinaryWriter(in_File);
			ulong _lParentId = in_pObject.ParentId;
			in_Writer.Write(_lParentId);
			ulong _lObjectId = in_pObject.ObjectId;
			in_Writer.Write(_lObjectId);
			in_Writer.Write(in_pObject.Return);
			DX11PayloadLoader.EncodeGUID(in_Writer, in_pObject.guid);
			// DataSize and pData are written exactly as held; nothing here checks that DataSize
			// agrees with pData.
			in_Writer.Write(in_pObject.DataSize);
			in_Writer.Write(in_pObject.pData);
			return in_Data;
		}
		/// <summary>
		/// SETPRIVATEDATAINTERFACE matches SETPRIVATEDATA except that it has no DataSize, so pData
		/// follows the guid directly. Reading one kind's bytes with the other kind's loader would
		/// misread everything after the guid.
		/// </summary>
		public static DX11PayloadLoader.ID3D11COMMANDLIST_SETPRIVATEDATAINTERFACE LoadID3D11COMMANDLIST_SETPRIVATEDATAINTERFACE(byte[] in_Data)
		{
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader in_Reader = new BinaryReader(in_File);
			DX11PayloadLoader.ID3D11COMMANDLIST_SETPRIVATEDATAINTERFACE _lID3D11COMMANDLIST_SETPRIVATEDATAINTERFACE = new DX11PayloadLoader.ID3D11COMMANDLIST_SETPRIVATEDATAINTERFACE();
			ulong _lParentId = 0uL;
			DX11PayloadLoader.Load(ref _lParentId, in_Reader);
			_lID3D11COMMANDLIST_SETPRIVATEDATAINTERFACE.ParentId = (uint)_lParentId;
			ulong _lObjectId = 0uL;
			DX11PayloadLoader.Load(ref _lObjectId, in_Reader);
			_lID3D11COMMANDLIST_SETPRIVATEDATAINTERFACE.ObjectId = (uint)_lObjectId;
			DX11PayloadLoader.Load(ref _lID3D11COMMANDLIST_SETPRIVATEDATAINTERFACE.Return, in_Reader);
			_lID3D11COMMANDLIST_SETPRIVATEDATAINTERFACE.guid = DX11PayloadLoader.LoadGUID(in_Reader);
			DX11PayloadLoader.Load(ref _lID3D11COMMANDLIST_SETPRIVATEDATAINTERFACE.pData, in_Reader);
			return _lID3D11COMMANDLIST_SETPRIVATEDATAINTERFACE;
		}
		/// <summary>
		/// Writes ids, Return, guid and pData with no size field between guid and pData, matching
		/// LoadID3D11COMMANDLIST_SETPRIVATEDATAINTERFACE.
		/// </summary>
		public static byte[] EncodeID3D11COMMANDLIST_SETPRIVATEDATAINTERFACE(DX11PayloadLoader.ID3D11COMMANDLIST_SETPRIVATEDATAINTERFACE in_pObject)
		{
			byte[] in_Data = new byte[in_pObject.EncodeSize];
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryWriter in_Writer = new BinaryWriter(in_File);
			ulong _lParentId = in_pObject.ParentId;
			in_Writer.Write(_lParentId);
			ulong _lObjectId = in_pObject.ObjectId;
			in_Writer.Write(_lObjectId);
			in_Writer.Write(in_pObject.Return);
			DX11PayloadLoader.EncodeGUID(in_Writer, in_pObject.guid);
			in_Writer.Write(in_pObject.pData);
			return in_Data;
		}
		/// <summary>
		/// Same layout as the command-list RELEASE record: two 8-byte ids followed by Return.
		/// </summary>
		public static DX11PayloadLoader.ID3D11COMPUTESHADER_ADDREF LoadID3D11COMPUTESHADER_ADDREF(byte[] in_Data)
		{
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader in_Reader = new BinaryReader(in_File);
			DX11PayloadLoader.ID3D11COMPUTESHADER_ADDREF _lID3D11COMPUTESHADER_ADDREF = new DX11PayloadLoader.ID3D11COMPUTESHADER_ADDREF();
			ulong _lParentId = 0uL;
			DX11PayloadLoader.Load(ref _lParentId, in_Reader);
			_lID3D11COMPUTESHADER_ADDREF.ParentId = (uint)_lParentId;
			ulong _lObjectId = 0uL;
			DX11PayloadLoader.Load(ref _lObjectId, in_Reader);
			_lID3D11COMPUTESHADER_ADDREF.ObjectId = (uint)_lObjectId;
			DX11PayloadLoader.Load(ref _lID3D11COMPUTESHADER_ADDREF.Return, in_Reader);
			return _lID3D11COMPUTESHADER_ADDREF;
		}
		/// <summary>
		/// Writes the AddRef header and Return; the byte layout is identical to the RELEASE
		/// encoders, so only the method chosen tells the kinds apart.
		/// </summary>
		public static byte[] EncodeID3D11COMPUTESHADER_ADDREF(DX11PayloadLoader.ID3D11COMPUTESHADER_ADDREF in_pObject)
		{
			byte[] in_Data = new byte[in_pObject.EncodeSize];
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryWriter in_Writer = new BinaryWriter(in_File);
			ulong _lParentId = in_pObject.ParentId;
			in_Writer.Write(_lParentId);
			ulong _lObjectId = in_pObject.ObjectId;
			in_Writer.Write(_lObjectId);
			in_Writer.Write(in_pObject.Return);
			return in_Data;
		}
		/// <summary>
		/// GETDEVICE has no Return field. After the two ids comes ppDevice, also stored as 8 bytes
		/// and narrowed to uint, so the record is three 8-byte values.
		/// </summary>
		public static DX11PayloadLoader.ID3D11COMPUTESHADER_GETDEVICE LoadID3D11COMPUTESHADER_GETDEVICE(byte[] in_Data)
		{
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader in_Reader = new BinaryReader(in_File);
			DX11PayloadLoader.ID3D11COMPUTESHADER_GETDEVICE _lID3D11COMPUTESHADER_GETDEVICE = new DX11PayloadLoader.ID3D11COMPUTESHADER_GETDEVICE();
			ulong _lParentId = 0uL;
			DX11PayloadLoader.Load(ref _lParentId, in_Reader);
			_lID3D11COMPUTESHADER_GETDEVICE.ParentId = (uint)_lParentId;
			ulong _lObjectId = 0uL;
			DX11PayloadLoader.Load(ref _lObjectId, in_Reader);
			_lID3D11COMPUTESHADER_GETDEVICE.ObjectId = (uint)_lObjectId;
			ulong _lppDevice = 0uL;
			DX11PayloadLoader.Load(ref _lppDevice, in_Reader);
			_lID3D11COMPUTESHADER_GETDEVICE.ppDevice = (uint)_lppDevice;
			return _lID3D11COMPUTESHADER_GETDEVICE;
		}
		/// <summary>
		/// Three 8-byte writes make 24 bytes in all, so EncodeSize for this kind must be at least
		/// 24 or the third write throws.
		/// </summary>
		public static byte[] EncodeID3D11COMPUTESHADER_GETDEVICE(DX11PayloadLoader.ID3D11COMPUTESHADER_GETDEVICE in_pObject)
		{
			byte[] in_Data = new byte[in_pObject.EncodeSize];
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryWriter in_Writer = new BinaryWriter(in_File);
			ulong _lParentId = in_pObject.ParentId;
			in_Writer.Write(_lParentId);
			ulong _lObjectId = in_pObject.ObjectId;
			in_Writer.Write(_lObjectId);
			ulong _lppDevice = in_pObject.ppDevice;
			in_Writer.Write(_lppDevice);
			return in_Data;
		}
		/// <summary>
		/// GETPRIVATEDATA carries an optional pDataSize. A one-byte flag comes after the guid, and
		/// pDataSize is present in the bytes only when that flag is set.
		/// </summary>
		public static DX11PayloadLoader.ID3D11COMPUTESHADER_GETPRIVATEDATA LoadID3D11COMPUTESHADER_GETPRIVATEDATA(byte[] in_Data)
		{
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader in_Reader = new BinaryReader(in_File);
			DX11PayloadLoader.ID3D11COMPUTESHADER_GETPRIVATEDATA _lID3D11COMPUTESHADER_GETPRIVATEDATA = new DX11PayloadLoader.ID3D11COMPUTESHADER_GETPRIVATEDATA();
			ulong _lParentId = 0uL;
			DX11PayloadLoader.Load(ref _lParentId, in_Reader);
			_lID3D11COMPUTESHADER_GETPRIVATEDATA.ParentId = (uint)_lParentId;
			ulong _lObjectId = 0uL;
			DX11PayloadLoader.Load(ref _lObjectId, in_Reader);
			_lID3D11COMPUTESHADER_GETPRIVATEDATA.ObjectId = (uint)_lObjectId;
			DX11PayloadLoader.Load(ref _lID3D11COMPUTESHADER_GETPRIVATEDATA.Return, in_Reader);
			_lID3D11COMPUTESHADER_GETPRIVATEDATA.guid = DX11PayloadLoader.LoadGUID(in_Reader);
			// ReadBoolean consumes one byte and treats any nonzero value as true. Reading past the
			// end of the array throws EndOfStreamException.
			_lID3D11COMPUTESHADER_GETPRIVATEDATA.bpDataSizePtr = in_Reader.ReadBoolean();
			// When the flag is false, pDataSize keeps whatever value it had after construction and
			// no bytes are consumed for it, so pData is read from the byte right after the flag.
			if (_lID3D11COMPUTESHADER_GETPRIVATEDATA.bpDataSizePtr)
			{
				DX11PayloadLoader.Load(ref _lID3D11COMPUTESHADER_GETPRIVATEDATA.pDataSize, in_Reader);
			}
			DX11PayloadLoader.Load(ref _lID3D11COMPUTESHADER_GETPRIVATEDATA.pData, in_Reader);
			return _lID3D11COMPUTESHADER_GETPRIVATEDATA;
		}
		/// <summary>
		/// Mirrors the loader, including the flag that decides whether pDataSize is written.
		/// </summary>
		public static byte[] EncodeID3D11COMPUTESHADER_GETPRIVATEDATA(DX11PayloadLoader.ID3D11COMPUTESHADER_GETPRIVATEDATA in_pObject)
		{
			byte[] in_Data = new byte[in_pObject.EncodeSize];
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryWriter in_Writer = new BinaryWriter(in_File);
			ulong _lParentId = in_pObject.ParentId;
			in_Writer.Write(_lParentId);
			ulong _lObjectId = in_pObject.ObjectId;
			in_Writer.Write(_lObjectId);
			in_Writer.Write(in_pObject.Return);
			DX11PayloadLoader.EncodeGUID(in_Writer, in_pObject.guid);
			// The flag is written as a single byte, 1 or 0, before pDataSize so the loader can
			// tell whether to read it. With the flag false, pDataSize is not written, so any value
			// it holds is lost on a round trip.
			in_Writer.Write(in_pObject.bpDataSizePtr);
			if (in_pObject.bpDataSizePtr)
			{
				in_Writer.Write(in_pObject.pDataSize);
			}
			// pData is written whether or not pDataSize was, so the loader's unconditional read of
			// pData stays aligned.
			in_Writer.Write(in_pObject.pData);
			return in_Data;
		}
		/// <summary>
		/// Same layout as the command-list QueryInterface record: two 8-byte ids, Return, riid,
		/// then ppvObject as 8 bytes narrowed to uint.
		/// </summary>
		public static DX11PayloadLoader.ID3D11COMPUTESHADER_QUERYINTERFACE LoadID3D11COMPUTESHADER_QUERYINTERFACE(byte[] in_Data)
		{
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader in_Reader = new BinaryReader(in_File);
			DX11PayloadLoader.ID3D11COMPUTESHADER_QUERYINTERFACE _lID3D11COMPUTESHADER_QUERYINTERFACE = new DX11PayloadLoader.ID3D11COMPUTESHADER_QUERYINTERFACE();
			ulong _lParentId = 0uL;
			DX11PayloadLoader.Load(ref _lParentId, in_Reader);
			_lID3D11COMPUTESHADER_QUERYINTERFACE.ParentId = (uint)_lParentId;
			ulong _lObjectId = 0uL;
			DX11PayloadLoader.Load(ref _lObjectId, in_Reader);
			_lID3D11COMPUTESHADER_QUERYINTERFACE.ObjectId = (uint)_lObjectId;
			DX11PayloadLoader.Load(ref _lID3D11COMPUTESHADER_QUERYINTERFACE.Return, in_Reader);
			_lID3D11COMPUTESHADER_QUERYINTERFACE.riid = DX11PayloadLoader.LoadGUID(in_Reader);
			ulong _lppvObject = 0uL;
			DX11PayloadLoader.Load(ref _lppvObject, in_Reader);
			_lID3D11COMPUTESHADER_QUERYINTERFACE.ppvObject = (uint)_lppvObject;
			return _lID3D11COMPUTESHADER_QUERYINTERFACE;
		}
		/// <summary>
		/// Writes the compute-shader QueryInterface fields in the order its loader reads them;
		/// ppvObject is widened back to 8 bytes.
		/// </summary>
		public static byte[] EncodeID3D11COMPUTESHADER_QUERYINTERFACE(DX11PayloadLoader.ID3D11COMPUTESHADER_QUERYINTERFACE in_pObject)
		{
			byte[] in_Data = new byte[in_pObject.EncodeSize];
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryWriter in_Writer = new BinaryWriter(in_File);
			ulong _lParentId = in_pObject.ParentId;
			in_Writer.Write(_lParentId);
			ulong _lObjectId = in_pObject.ObjectId;
			in_Writer.Write(_lObjectId);
			in_Writer.Write(in_pObject.Return);
			DX11PayloadLoader.EncodeGUID(in_Writer, in_pObject.riid);
			ulong _lppvObject = in_pObject.ppvObject;
			in_Writer.Write(_lppvObject);
			return in_Data;
		}
		/// <summary>
		/// Header plus Return only, like the other RELEASE records.
		/// </summary>
		public static DX11PayloadLoader.ID3D11COMPUTESHADER_RELEASE LoadID3D11COMPUTESHADER_RELEASE(byte[] in_Data)
		{
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader in_Reader = new BinaryReader(in_File);
			DX11PayloadLoader.ID3D11COMPUTESHADER_RELEASE _lID3D11COMPUTESHADER_RELEASE = new DX11PayloadLoader.ID3D11COMPUTESHADER_RELEASE();
			ulong _lParentId = 0uL;
			DX11PayloadLoader.Load(ref _lParentId, in_Reader);
			_lID3D11COMPUTESHADER_RELEASE.ParentId = (uint)_lParentId;
			ulong _lObjectId = 0uL;
			DX11PayloadLoader.Load(ref _lObjectId, in_Reader);
			_lID3D11COMPUTESHADER_RELEASE.ObjectId = (uint)_lObjectId;
			DX11PayloadLoader.Load(ref _lID3D11COMPUTESHADER_RELEASE.Return, in_Reader);
			return _lID3D11COMPUTESHADER_RELEASE;
		}
		/// <summary>
		/// Writes the 16-byte id header followed by Return.
		/// </summary>
		public static byte[] EncodeID3D11COMPUTESHADER_RELEASE(DX11PayloadLoader.ID3D11COMPUTESHADER_RELEASE in_pObject)
		{
			byte[] in_Data = new byte[in_pObject.EncodeSize];
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryWriter in_Writer = new BinaryWriter(in_File);
			ulong _lParentId = in_pObject.ParentId;
			in_Writer.Write(_lParentId);
			ulong _lObjectId = in_pObject.ObjectId;
			in_Writer.Write(_lObjectId);
			in_Writer.Write(in_pObject.Return);
			return in_Data;
		}
		/// <summary>
		/// guid, DataSize and pData follow Return here exactly as in the command-list
		/// SETPRIVATEDATA record.
		/// </summary>
		public static DX11PayloadLoader.ID3D11COMPUTESHADER_SETPRIVATEDATA LoadID3D11COMPUTESHADER_SETPRIVATEDATA(byte[] in_Data)
		{
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader in_Reader = new BinaryReader(in_File);
			DX11PayloadLoader.ID3D11COMPUTESHADER_SETPRIVATEDATA _lID3D11COMPUTESHADER_SETPRIVATEDATA = new DX11PayloadLoader.ID3D11COMPUTESHADER_SETPRIVATEDATA();
			ulong _lParentId = 0uL;
			DX11PayloadLoader.Load(ref _lParentId, in_Reader);
			_lID3D11COMPUTESHADER_SETPRIVATEDATA.ParentId = (uint)_lParentId;
			ulong _lObjectId = 0uL;
			DX11PayloadLoader.Load(ref _lObjectId, in_Reader);
			_lID3D11COMPUTESHADER_SETPRIVATEDATA.ObjectId = (uint)_lObjectId;
			DX11PayloadLoader.Load(ref _lID3D11COMPUTESHADER_SETPRIVATEDATA.Return, in_Reader);
			_lID3D11COMPUTESHADER_SETPRIVATEDATA.guid = DX11PayloadLoader.LoadGUID(in_Reader);
			DX11PayloadLoader.Load(ref _lID3D11COMPUTESHADER_SETPRIVATEDATA.DataSize, in_Reader);
			DX11PayloadLoader.Load(ref _lID3D11COMPUTESHADER_SETPRIVATEDATA.pData, in_Reader);
			return _lID3D11COMPUTESHADER_SETPRIVATEDATA;
		}
		/// <summary>
		/// Writes DataSize as held, before pData, with no check against pData.
		/// </summary>
		public static byte[] EncodeID3D11COMPUTESHADER_SETPRIVATEDATA(DX11PayloadLoader.ID3D11COMPUTESHADER_SETPRIVATEDATA in_pObject)
		{
			byte[] in_Data = new byte[in_pObject.EncodeSize];
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryWriter in_Writer = new BinaryWriter(in_File);
			ulong _lParentId = in_pObject.ParentId;
			in_Writer.Write(_lParentId);
			ulong _lObjectId = in_pObject.ObjectId;
			in_Writer.Write(_lObjectId);
			in_Writer.Write(in_pObject.Return);
			DX11PayloadLoader.EncodeGUID(in_Writer, in_pObject.guid);
			in_Writer.Write(in_pObject.DataSize);
			in_Writer.Write(in_pObject.pData);
			return in_Data;
		}
		/// <summary>
		/// No DataSize field: pData follows the guid directly, as in the command-list
		/// SETPRIVATEDATAINTERFACE record.
		/// </summary>
		public static DX11PayloadLoader.ID3D11COMPUTESHADER_SETPRIVATEDATAINTERFACE LoadID3D11COMPUTESHADER_SETPRIVATEDATAINTERFACE(byte[] in_Data)
		{
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader in_Reader = new BinaryReader(in_File);
			DX11PayloadLoader.ID3D11COMPUTESHADER_SETPRIVATEDATAINTERFACE _lID3D11COMPUTESHADER_SETPRIVATEDATAINTERFACE = new DX11PayloadLoader.ID3D11COMPUTESHADER_SETPRIVATEDATAINTERFACE();
			ulong _lParentId = 0uL;
			DX11PayloadLoader.Load(ref _lParentId, in_Reader);
			_lID3D11COMPUTESHADER_SETPRIVATEDATAINTERFACE.ParentId = (uint)_lParentId;
			ulong _lObjectId = 0uL;
			DX11PayloadLoader.Load(ref _lObjectId, in_Reader);
			_lID3D11COMPUTESHADER_SETPRIVATEDATAINTERFACE.ObjectId = (uint)_lObjectId;
			DX11PayloadLoader.Load(ref _lID3D11COMPUTESHADER_SETPRIVATEDATAINTERFACE.Return, in_Reader);
			_lID3D11COMPUTESHADER_SETPRIVATEDATAINTERFACE.guid = DX11PayloadLoader.LoadGUID(in_Reader);
			DX11PayloadLoader.Load(ref _lID3D11COMPUTESHADER_SETPRIVATEDATAINTERFACE.pData, in_Reader);
			return _lID3D11COMPUTESHADER_SETPRIVATEDATAINTERFACE;
		}
		/// <summary>
		/// Field order must match LoadID3D11COMPUTESHADER_SETPRIVATEDATAINTERFACE: ids, Return,
		/// guid, pData.
		/// </summary>
		public static byte[] EncodeID3D11COMPUTESHADER_SETPRIVATEDATAINTERFACE(DX11PayloadLoader.ID3D11COMPUTESHADER_SETPRIVATEDATAINTERFACE in_pObject)
		{
			byte[] in_Data = new byte[in_pObject.EncodeSize];
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryWriter in_Writer = new BinaryWriter(in_File);
			ulong _lParentId = in_pObject.ParentId;
			in_Writer.Write(_lParentId);
			ulong _lObjectId = in_pObject.ObjectId;
			in_Writer.Write(_lObjectId);
			in_Writer.Write(in_pObject.Return);
			DX11PayloadLoader.EncodeGUID(in_Writer, in_pObject.guid);
			in_Writer.Write(in_pObject.pData);
			return in_Data;
		}
		/// <summary>
		/// Counter AddRef record: two 8-byte ids then Return.
		/// </summary>
		public static DX11PayloadLoader.ID3D11COUNTER_ADDREF LoadID3D11COUNTER_ADDREF(byte[] in_Data)
		{
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader in_Reader = new BinaryReader(in_File);
			DX11PayloadLoader.ID3D11COUNTER_ADDREF _lID3D11COUNTER_ADDREF = new DX11PayloadLoader.ID3D11COUNTER_ADDREF();
			ulong _lParentId = 0uL;
			DX11PayloadLoader.Load(ref _lParentId, in_Reader);
			_lID3D11COUNTER_ADDREF.ParentId = (uint)_lParentId;
			ulong _lObjectId = 0uL;
			DX11PayloadLoader.Load(ref _lObjectId, in_Reader);
			_lID3D11COUNTER_ADDREF.ObjectId = (uint)_lObjectId;
			DX11PayloadLoader.Load(ref _lID3D11COUNTER_ADDREF.Return, in_Reader);
			return _lID3D11COUNTER_ADDREF;
		}
		/// <summary>
		/// Writes the counter AddRef header and Return.
		/// </summary>
		public static byte[] EncodeID3D11COUNTER_ADDREF(DX11PayloadLoader.ID3D11COUNTER_ADDREF in_pObject)
		{
			byte[] in_Data = new byte[in_pObject.EncodeSize];
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryWriter in_Writer = new BinaryWriter(in_File);
			ulong _lParentId = in_pObject.ParentId;
			in_Writer.Write(_lParentId);
			ulong _lObjectId = in_pObject.ObjectId;
			in_Writer.Write(_lObjectId);
			in_Writer.Write(in_pObject.Return);
			return in_Data;
		}
		/// <summary>
		/// Holds only the two ids and Return, so it has the same shape as the AddRef and RELEASE
		/// records.
		/// </summary>
		public static DX11PayloadLoader.ID3D11COUNTER_GETDATASIZE LoadID3D11COUNTER_GETDATASIZE(byte[] in_Data)
		{
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader in_Reader = new BinaryReader(in_File);
			DX11PayloadLoader.ID3D11COUNTER_GETDATASIZE _lID3D11COUNTER_GETDATASIZE = new DX11PayloadLoader.ID3D11COUNTER_GETDATASIZE();
			ulong _lParentId = 0uL;
			DX11PayloadLoader.Load(ref _lParentId, in_Reader);
			_lID3D11COUNTER_GETDATASIZE.ParentId = (uint)_lParentId;
			ulong _lObjectId = 0uL;
			DX11PayloadLoader.Load(ref _lObjectId, in_Reader);
			_lID3D11COUNTER_GETDATASIZE.ObjectId = (uint)_lObjectId;
			DX11PayloadLoader.Load(ref _lID3D11COUNTER_GETDATASIZE.Return, in_Reader);
			return _lID3D11COUNTER_GETDATASIZE;
		}
		/// <summary>
		/// Writes the 16-byte id header and Return for a GETDATASIZE record.
		/// </summary>
		public static byte[] EncodeID3D11COUNTER_GETDATASIZE(DX11PayloadLoader.ID3D11COUNTER_GETDATASIZE in_pObject)
		{
			byte[] in_Data = new byte[in_pObject.EncodeSize];
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryWriter in_Writer = new BinaryWriter(in_File);
			ulong _lParentId = in_pObject.ParentId;
			in_Writer.Write(_lParentId);
			ulong _lObjectId = in_pObject.ObjectId;
			in_Writer.Write(_lObjectId);
			in_Writer.Write(in_pObject.Return);
			return in_Data;
		}
		/// <summary>
		/// GETDESC has no Return field. After the ids comes a one-byte flag, and a
		/// D3D11_COUNTER_DESC follows only when that flag is true.
		/// </summary>
		public static DX11PayloadLoader.ID3D11COUNTER_GETDESC LoadID3D11COUNTER_GETDESC(byte[] in_Data)
		{
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader in_Reader = new BinaryReader(in_File);
			DX11PayloadLoader.ID3D11COUNTER_GETDESC _lID3D11COUNTER_GETDESC = new DX11PayloadLoader.ID3D11COUNTER_GETDESC();
			ulong _lParentId = 0uL;
			DX11PayloadLoader.Load(ref _lParentId, in_Reader);
			_lID3D11COUNTER_GETDESC.ParentId = (uint)_lParentId;
			ulong _lObjectId = 0uL;
			DX11PayloadLoader.Load(ref _lObjectId, in_Reader);
			_lID3D11COUNTER_GETDESC.ObjectId = (uint)_lObjectId;
			_lID3D11COUNTER_GETDESC.bpDescPtr = in_Reader.ReadBoolean();
			// When the flag is false, the record ends right after it and pDesc keeps whatever
			// value it had after construction.
			if (_lID3D11COUNTER_GETDESC.bpDescPtr)
			{
				// LoadD3D11_COUNTER_DESC consumes the description's bytes from the same reader, so
				// it leaves the position at the end of the record.
				_lID3D11COUNTER_GETDESC.pDesc = DX11PayloadLoader.LoadD3D11_COUNTER_DESC(in_Reader);
			}
			return _lID3D11COUNTER_GETDESC;
		}
		/// <summary>
		/// Writes the ids, the presence flag and, only when the flag is set, the description.
		/// </summary>
		public static byte[] EncodeID3D11COUNTER_GETDESC(DX11PayloadLoader.ID3D11COUNTER_GETDESC in_pObject)
		{
			byte[] in_Data = new byte[in_pObject.EncodeSize];
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryWriter in_Writer = new BinaryWriter(in_File);
			ulong _lParentId = in_pObject.ParentId;
			in_Writer.Write(_lParentId);
			ulong _lObjectId = in_pObject.ObjectId;
			in_Writer.Write(_lObjectId);
			in_Writer.Write(in_pObject.bpDescPtr);
			if (in_pObject.bpDescPtr)
			{
				// EncodeD3D11_COUNTER_DESC writes through the same BinaryWriter and must produce
				// the layout LoadD3D11_COUNTER_DESC reads. EncodeSize must include the
				// description's bytes whenever bpDescPtr is true.
				DX11PayloadLoader.EncodeD3D11_COUNTER_DESC(in_Writer, in_pObject.pDesc);
			}
			return in_Data;
		}
		/// <summary>
		/// Counter GETDEVICE record: two ids and ppDevice, each 8 bytes on the wire, with no
		/// Return.
		/// </summary>
		public static DX11PayloadLoader.ID3D11COUNTER_GETDEVICE LoadID3D11COUNTER_GETDEVICE(byte[] in_Data)
		{
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader in_Reader = new BinaryReader(in_File);
			DX11PayloadLoader.ID3D11COUNTER_GETDEVICE _lID3D11COUNTER_GETDEVICE = new DX11PayloadLoader.ID3D11COUNTER_GETDEVICE();
			ulong _lParentId = 0uL;
			DX11PayloadLoader.Load(ref _lParentId, in_Reader);
			_lID3D11COUNTER_GETDEVICE.ParentId = (uint)_lParentId;
			ulong _lObjectId = 0uL;
			DX11PayloadLoader.Load(ref _lObjectId, in_Reader);
			_lID3D11COUNTER_GETDEVICE.ObjectId = (uint)_lObjectId;
			ulong _lppDevice = 0uL;
			DX11PayloadLoader.Load(ref _lppDevice, in_Reader);
			_lID3D11COUNTER_GETDEVICE.ppDevice = (uint)_lppDevice;
			return _lID3D11COUNTER_GETDEVICE;
		}
		/// <summary>
		/// Three 8-byte writes, 24 bytes in all, matching LoadID3D11COUNTER_GETDEVICE.
		/// </summary>
		public static byte[] EncodeID3D11COUNTER_GETDEVICE(DX11PayloadLoader.ID3D11COUNTER_GETDEVICE in_pObject)
		{
			byte[] in_Data = new byte[in_pObject.EncodeSize];
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryWriter in_Writer = new BinaryWriter(in_File);
			ulong _lParentId = in_pObject.ParentId;
			in_Writer.Write(_lParentId);
			ulong _lObjectId = in_pObject.ObjectId;
			in_Writer.Write(_lObjectId);
			ulong _lppDevice = in_pObject.ppDevice;
			in_Writer.Write(_lppDevice);
			return in_Data;
		}
		/// <summary>
		/// Same optional-size layout as the compute-shader GETPRIVATEDATA record: ids, Return,
		/// guid, flag, an optional pDataSize, then pData.
		/// </summary>
		public static DX11PayloadLoader.ID3D11COUNTER_GETPRIVATEDATA LoadID3D11COUNTER_GETPRIVATEDATA(byte[] in_Data)
		{
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader in_Reader = new BinaryReader(in_File);
			DX11PayloadLoader.ID3D11COUNTER_GETPRIVATEDATA _lID3D11COUNTER_GETPRIVATEDATA = new DX11PayloadLoader.ID3D11COUNTER_GETPRIVATEDATA();
			ulong _lParentId = 0uL;
			DX11PayloadLoader.Load(ref _lParentId, in_Reader);
			_lID3D11COUNTER_GETPRIVATEDATA.ParentId = (uint)_lParentId;
			ulong _lObjectId = 0uL;
			DX11PayloadLoader.Load(ref _lObjectId, in_Reader);
			_lID3D11COUNTER_GETPRIVATEDATA.ObjectId = (uint)_lObjectId;
			DX11PayloadLoader.Load(ref _lID3D11COUNTER_GETPRIVATEDATA.Return, in_Reader);
			_lID3D11COUNTER_GETPRIVATEDATA.guid = DX11PayloadLoader.LoadGUID(in_Reader);
			// The flag byte decides whether the next value is pDataSize or pData. A wrong flag
			// shifts every later read.
			_lID3D11COUNTER_GETPRIVATEDATA.bpDataSizePtr = in_Reader.ReadBoolean();
			if (_lID3D11COUNTER_GETPRIVATEDATA.bpDataSizePtr)
			{
				DX11PayloadLoader.Load(ref _lID3D11COUNTER_GETPRIVATEDATA.pDataSize, in_Reader);
			}
			DX11PayloadLoader.Load(ref _lID3D11COUNTER_GETPRIVATEDATA.pData, in_Reader);
			return _lID3D11COUNTER_GETPRIVATEDATA;
		}
		/// <summary>
		/// Writes the counter GETPRIVATEDATA fields with the flag guarding pDataSize, as the loader
		/// expects.
		/// </summary>
		public static byte[] EncodeID3D11COUNTER_GETPRIVATEDATA(DX11PayloadLoader.ID3D11COUNTER_GETPRIVATEDATA in_pObject)
		{
			byte[] in_Data = new byte[in_pObject.EncodeSize];
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryWriter in_Writer = new BinaryWriter(in_File);
			ulong _lParentId = in_pObject.ParentId;
			in_Writer.Write(_lParentId);
			ulong _lObjectId = in_pObject.ObjectId;
			in_Writer.Write(_lObjectId);
			in_Writer.Write(in_pObject.Return);
			DX11PayloadLoader.EncodeGUID(in_Writer, in_pObject.guid);
			// When bpDataSizePtr is false, the record is shorter by the size of pDataSize, and
			// EncodeSize must reflect that or the array ends with unused zero bytes.
			in_Writer.Write(in_pObject.bpDataSizePtr);
			if (in_pObject.bpDataSizePtr)
			{
				in_Writer.Write(in_pObject.pDataSize);
			}
			in_Writer.Write(in_pObject.pData);
			return in_Data;
		}
		/// <summary>
		/// Counter QueryInterface record: ids, Return, riid, then ppvObject stored as 8 bytes and
		/// narrowed to uint.
		/// </summary>
		public static DX11PayloadLoader.ID3D11COUNTER_QUERYINTERFACE LoadID3D11COUNTER_QUERYINTERFACE(byte[] in_Data)
		{
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader in_Reader = new BinaryReader(in_File);
			DX11PayloadLoader.ID3D11COUNTER_QUERYINTERFACE _lID3D11COUNTER_QUERYINTERFACE = new DX11PayloadLoader.ID3D11COUNTER_QUERYINTERFACE();
			ulong _lParentId = 0uL;
			DX11PayloadLoader.Load(ref _lParentId, in_Reader);
			_lID3D11COUNTER_QUERYINTERFACE.ParentId = (uint)_lParentId;
			ulong _lObjectId = 0uL;
			DX11PayloadLoader.Load(ref _lObjectId, in_Reader);
			_lID3D11COUNTER_QUERYINTERFACE.ObjectId = (uint)_lObjectId;
			DX11PayloadLoader.Load(ref _lID3D11COUNTER_QUERYINTERFACE.Return, in_Reader);
			_lID3D11COUNTER_QUERYINTERFACE.riid = DX11PayloadLoader.LoadGUID(in_Reader);
			ulong _lppvObject = 0uL;
			DX11PayloadLoader.Load(ref _lppvObject, in_Reader);
			_lID3D11COUNTER_QUERYINTERFACE.ppvObject = (uint)_lppvObject;
			return _lID3D11COUNTER_QUERYINTERFACE;
		}
		/// <summary>
		/// Writes the counter QueryInterface fields; ppvObject is widened to ulong so it takes 8
		/// bytes like the ids.
		/// </summary>
		public static byte[] EncodeID3D11COUNTER_QUERYINTERFACE(DX11PayloadLoader.ID3D11COUNTER_QUERYINTERFACE in_pObject)
		{
			byte[] in_Data = new byte[in_pObject.EncodeSize];
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryWriter in_Writer = new BinaryWriter(in_File);
			ulong _lParentId = in_pObject.ParentId;
			in_Writer.Write(_lParentId);
			ulong _lObjectId = in_pObject.ObjectId;
			in_Writer.Write(_lObjectId);
			in_Writer.Write(in_pObject.Return);
			DX11PayloadLoader.EncodeGUID(in_Writer, in_pObject.riid);
			ulong _lppvObject = in_pObject.ppvObject;
			in_Writer.Write(_lppvObject);
			return in_Data;
		}
		/// <summary>
		/// Counter RELEASE record: two ids and Return, nothing after.
		/// </summary>
		public static DX11PayloadLoader.ID3D11COUNTER_RELEASE LoadID3D11COUNTER_RELEASE(byte[] in_Data)
		{
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader in_Reader = new BinaryReader(in_File);
			DX11PayloadLoader.ID3D11COUNTER_RELEASE _lID3D11COUNTER_RELEASE = new DX11PayloadLoader.ID3D11COUNTER_RELEASE();
			ulong _lParentId = 0uL;
			DX11PayloadLoader.Load(ref _lParentId, in_Reader);
			_lID3D11COUNTER_RELEASE.ParentId = (uint)_lParentId;
			ulong _lObjectId = 0uL;
			DX11PayloadLoader.Load(ref _lObjectId, in_Reader);
			_lID3D11COUNTER_RELEASE.ObjectId = (uint)_lObjectId;
			DX11PayloadLoader.Load(ref _lID3D11COUNTER_RELEASE.Return, in_Reader);
			return _lID3D11COUNTER_RELEASE;
		}
		/// <summary>
		/// Writes the 16-byte id header followed by Return.
		/// </summary>
		public static byte[] EncodeID3D11COUNTER_RELEASE(DX11PayloadLoader.ID3D11COUNTER_RELEASE in_pObject)
		{
			byte[] in_Data = new byte[in_pObject.EncodeSize];
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryWriter in_Writer = new BinaryWriter(in_File);
			ulong _lParentId = in_pObject.ParentId;
			in_Writer.Write(_lParentId);
			ulong _lObjectId = in_pObject.ObjectId;
			in_Writer.Write(_lObjectId);
			in_Writer.Write(in_pObject.Return);
			return in_Data;
		}
		/// <summary>
		/// After Return come guid, DataSize and pData, read in that order as in the other
		/// SETPRIVATEDATA loaders.
		/// </summary>
		public static DX11PayloadLoader.ID3D11COUNTER_SETPRIVATEDATA LoadID3D11COUNTER_SETPRIVATEDATA(byte[] in_Data)
		{
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader in_Reader = new BinaryReader(in_File);
			DX11PayloadLoader.ID3D11COUNTER_SETPRIVATEDATA _lID3D11COUNTER_SETPRIVATEDATA = new DX11PayloadLoader.ID3D11COUNTER_SETPRIVATEDATA();
			ulong _lParentId = 0uL;
			DX11PayloadLoader.Load(ref _lParentId, in_Reader);
			_lID3D11COUNTER_SETPRIVATEDATA.ParentId = (uint)_lParentId;
			ulong _lObjectId = 0uL;
			DX11PayloadLoader.Load(ref _lObjectId, in_Reader);
			_lID3D11COUNTER_SETPRIVATEDATA.ObjectId = (uint)_lObjectId;
			DX11PayloadLoader.Load(ref _lID3D11COUNTER_SETPRIVATEDATA.Return, in_Reader);
			_lID3D11COUNTER_SETPRIVATEDATA.guid = DX11PayloadLoader.LoadGUID(in_Reader);
			DX11PayloadLoader.Load(ref _lID3D11COUNTER_SETPRIVATEDATA.DataSize, in_Reader);
			DX11PayloadLoader.Load(ref _lID3D11COUNTER_SETPRIVATEDATA.pData, in_Reader);
			return _lID3D11COUNTER_SETPRIVATEDATA;
		}
		/// <summary>
		/// Writes DataSize ahead of pData to keep the order LoadID3D11COUNTER_SETPRIVATEDATA reads.
		/// </summary>
		public static byte[] EncodeID3D11COUNTER_SETPRIVATEDATA(DX11PayloadLoader.ID3D11COUNTER_SETPRIVATEDATA in_pObject)
		{
			byte[] in_Data = new byte[in_pObject.EncodeSize];
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryWriter in_Writer = new BinaryWriter(in_File);
			ulong _lParentId = in_pObject.ParentId;
			in_Writer.Write(_lParentId);
			ulong _lObjectId = in_pObject.ObjectId;
			in_Writer.Write(_lObjectId);
			in_Writer.Write(in_pObject.Return);
			DX11PayloadLoader.EncodeGUID(in_Writer, in_pObject.guid);
			in_Writer.Write(in_pObject.DataSize);
			in_Writer.Write(in_pObject.pData);
			return in_Data;
		}
		/// <summary>
		/// No DataSize field: pData follows the guid directly, unlike the counter SETPRIVATEDATA
		/// record.
		/// </summary>
		public static DX11PayloadLoader.ID3D11COUNTER_SETPRIVATEDATAINTERFACE LoadID3D11COUNTER_SETPRIVATEDATAINTERFACE(byte[] in_Data)
		{
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader in_Reader = new BinaryReader(in_File);
			DX11PayloadLoader.ID3D11COUNTER_SETPRIVATEDATAINTERFACE _lID3D11COUNTER_SETPRIVATEDATAINTERFACE = new DX11PayloadLoader.ID3D11COUNTER_SETPRIVATEDATAINTERFACE();
			ulong _lParentId = 0uL;
			DX11PayloadLoader.Load(ref _lParentId, in_Reader);
			_lID3D11COUNTER_SETPRIVATEDATAINTERFACE.ParentId = (uint)_lParentId;
			ulong _lObjectId = 0uL;
			DX11PayloadLoader.Load(ref _lObjectId, in_Reader);
			_lID3D11COUNTER_SETPRIVATEDATAINTERFACE.ObjectId = (uint)_lObjectId;
			DX11PayloadLoader.Load(ref _lID3D11COUNTER_SETPRIVATEDATAINTERFACE.Return, in_Reader);
			_lID3D11COUNTER_SETPRIVATEDATAINTERFACE.guid = DX11PayloadLoader.LoadGUID(in_Reader);
			DX11PayloadLoader.Load(ref _lID3D11COUNTER_SETPRIVATEDATAINTERFACE.pData, in_Reader);
			return _lID3D11COUNTER_SETPRIVATEDATAINTERFACE;
		}
		/// <summary>
		/// Writes ids, Return, guid and pData; this is the last kind handled here and follows the
		/// same fixed-buffer rule, so EncodeSize must match these writes exactly.
		/// </summary>
		public static byte[] EncodeID3D11COUNTER_SETPRIVATEDATAINTERFACE(DX11PayloadLoader.ID3D11COUNTER_SETPRIVATEDATAINTERFACE in_pObject)
		{
			byte[] in_Data = new byte[in_pObject.EncodeSize];
			MemoryStream in_File = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryWriter in_Writer = new BinaryWriter(in_File);
			ulong _lParentId = in_pObject.ParentId;
			in_Writer.Write(_lParentId);
			ulong _lObjectId = in_pObject.ObjectId;
			in_Writer.Write(_lObjectId);
			in_Writer.Write(in_pObject.Return);
			DX11PayloadLoader.EncodeGUID(in_Writer, in_pObject.guid);
			in_Writer.Write(in_pObject.pData);
			return in_Data;
		}
	}
}
