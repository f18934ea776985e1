/*
 * Converts records of Direct3D 11 device and device-child calls to and from flat byte arrays, with
 * one Load and one Encode method per record type. Each Load wraps the input in a BinaryReader and
 * fills a new record field by field through the shared Load overloads and LoadGUID. Each Encode
 * writes the same fields in the same order into a buffer of the record's EncodeSize. Every record
 * starts with ParentId and ObjectId, which are written as 8-byte values and narrowed to 32 bits on
 * load, followed by the call's return value and arguments. A pair stays compatible only while both
 * methods keep the same field order and widths.
 */
using System;
using System.Text;
using System.IO;

namespace Database.Liaisons.DX11
{ 
	public partial class DX11PayloadLoader
	{
        /// <summary>
        /// Reads ParentId, ObjectId and then Return, in the order
        /// EncodeID3D11DEVICE1_GETFEATURELEVEL writes them. Return is taken as a raw 4-byte
        /// unsigned value and cast to D3D_FEATURE_LEVEL. An enum cast does not check for a defined
        /// member, so any 32-bit value loads unchanged.
        /// </summary>
        public static ID3D11DEVICE1_GETFEATURELEVEL LoadID3D11DEVICE1_GETFEATURELEVEL(byte[] in_Data)
        {
			// The stream covers the whole input from offset 0. If the array is shorter than the
			// fields read below, BinaryReader throws EndOfStreamException rather than returning a
			// partial record.
			MemoryStream Mem = new MemoryStream(in_Data,0, in_Data.Length);
			BinaryReader Read = new BinaryReader(Mem);
			
			ID3D11DEVICE1_GETFEATURELEVEL rPackage = new ID3D11DEVICE1_GETFEATURELEVEL();
			// The id is read into a 64-bit local and then cast explicitly to UInt32. In the
			// default unchecked context this keeps only the low 32 bits, so a stored 0x1_0000_0002
			// loads as 2.
			ulong _p_ParentId=0; DX11PayloadLoader.Load(ref _p_ParentId, Read);  rPackage.ParentId = (UInt32)_p_ParentId;
			ulong _p_ObjectId=0; DX11PayloadLoader.Load(ref _p_ObjectId, Read);  rPackage.ObjectId = (UInt32)_p_ObjectId;
			// This read is a fixed 4 bytes, matching the (UInt32) cast in the encoder, so the
			// record's layout does not depend on the enum's declared underlying type.
			rPackage.Return = (D3D_FEATURE_LEVEL)Read.ReadUInt32();
			

			return rPackage;
        }


		/// <summary>
		/// The output buffer is exactly EncodeSize bytes, and a MemoryStream built over an existing
		/// array cannot grow. Writing past the end throws NotSupportedException, and writing less
		/// leaves trailing zero bytes. The writes here total 8 + 8 + 4 = 20 bytes.
		/// </summary>
		public static byte[] EncodeID3D11DEVICE1_GETFEATURELEVEL(ID3D11DEVICE1_GETFEATURELEVEL in_pObject)
		{
			byte[] tOutArray = new byte[in_pObject.EncodeSize];
			MemoryStream tMem = new MemoryStream(tOutArray,0, tOutArray.Length);
			BinaryWriter tempBinaryWrite = new BinaryWriter(tMem);
			{ UInt64 tVar = in_pObject.ParentId; tempBinaryWrite.Write(tVar); };
			{ UInt64 tVar = in_pObject.ObjectId; tempBinaryWrite.Write(tVar); };
			// The cast pins Return to 4 bytes on the wire, mirroring ReadUInt32 in the loader.
			tempBinaryWrite.Write((UInt32)in_pObject.Return);
			
			// The writer fills tOutArray directly through the stream, so returning the array
			// returns every byte written, and no copy out of the stream is needed.
			return tOutArray;
		}

        /// <summary>
        /// The record carries no return value, only three ids. The third, ppImmediateContext, is
        /// stored and narrowed like ParentId and ObjectId.
        /// </summary>
        public static ID3D11DEVICE1_GETIMMEDIATECONTEXT LoadID3D11DEVICE1_GETIMMEDIATECONTEXT(byte[] in_Data)
        {
			MemoryStream Mem = new MemoryStream(in_Data,0, in_Data.Length);
			BinaryReader Read = new BinaryReader(Mem);
			
			ID3D11DEVICE1_GETIMMEDIATECONTEXT rPackage = new ID3D11DEVICE1_GETIMMEDIATECONTEXT();
			ulong _p_ParentId=0; DX11PayloadLoader.Load(ref _p_ParentId, Read);  rPackage.ParentId = (UInt32)_p_ParentId;
			ulong _p_ObjectId=0; DX11PayloadLoader.Load(ref _p_ObjectId, Read);  rPackage.ObjectId = (UInt32)_p_ObjectId;
			// The output-pointer slot gets the same 64-bit read and 32-bit cast as the two ids
			// above it, and is recorded as an id rather than as an object.
			ulong _p_ppImmediateContext=0; DX11PayloadLoader.Load(ref _p_ppImmediateContext, Read);  rPackage.ppImmediateContext = (UInt32)_p_ppImmediateContext;
			

			return rPackage;
        }


		/// <summary>
		/// This writes three 8-byte values, 24 bytes in all, in the same order the loader reads
		/// them.
		/// </summary>
		public static byte[] EncodeID3D11DEVICE1_GETIMMEDIATECONTEXT(ID3D11DEVICE1_GETIMMEDIATECONTEXT in_pObject)
		{
			byte[] tOutArray = new byte[in_pObject.EncodeSize];
			MemoryStream tMem = new MemoryStream(tOutArray,0, tOutArray.Length);
			BinaryWriter tempBinaryWrite = new BinaryWriter(tMem);
			{ UInt64 tVar = in_pObject.ParentId; tempBinaryWrite.Write(tVar); };
			{ UInt64 tVar = in_pObject.ObjectId; tempBinaryWrite.Write(tVar); };
			{ UInt64 tVar = in_pObject.ppImmediateContext; tempBinaryWrite.Write(tVar); };
			
			return tOutArray;
		}

        /// <summary>
        /// The layout is the same as the GETIMMEDIATECONTEXT record: three ids with no return
        /// value. The two pairs are separate code, so a change to one does not carry over to the
        /// other.
        /// </summary>
        public static ID3D11DEVICE1_GETIMMEDIATECONTEXT1 LoadID3D11DEVICE1_GETIMMEDIATECONTEXT1(byte[] in_Data)
        {
			MemoryStream Mem = new MemoryStream(in_Data,0, in_Data.Length);
			BinaryReader Read = new BinaryReader(Mem);
			
			ID3D11DEVICE1_GETIMMEDIATECONTEXT1 rPackage = new ID3D11DEVICE1_GETIMMEDIATECONTEXT1();
			ulong _p_ParentId=0; DX11PayloadLoader.Load(ref _p_ParentId, Read);  rPackage.ParentId = (UInt32)_p_ParentId;
			ulong _p_ObjectId=0; DX11PayloadLoader.Load(ref _p_ObjectId, Read);  rPackage.ObjectId = (UInt32)_p_ObjectId;
			ulong _p_ppImmediateContext=0; DX11PayloadLoader.Load(ref _p_ppImmediateContext, Read);  rPackage.ppImmediateContext = (UInt32)_p_ppImmediateContext;
			

			return rPackage;
        }


		/// <summary>
		/// Same 24-byte layout as EncodeID3D11DEVICE1_GETIMMEDIATECONTEXT. The field order must
		/// stay ParentId, ObjectId, ppImmediateContext.
		/// </summary>
		public static byte[] EncodeID3D11DEVICE1_GETIMMEDIATECONTEXT1(ID3D11DEVICE1_GETIMMEDIATECONTEXT1 in_pObject)
		{
			byte[] tOutArray = new byte[in_pObject.EncodeSize];
			MemoryStream tMem = new MemoryStream(tOutArray,0, tOutArray.Length);
			BinaryWriter tempBinaryWrite = new BinaryWriter(tMem);
			{ UInt64 tVar = in_pObject.ParentId; tempBinaryWrite.Write(tVar); };
			{ UInt64 tVar = in_pObject.ObjectId; tempBinaryWrite.Write(tVar); };
			{ UInt64 tVar = in_pObject.ppImmediateContext; tempBinaryWrite.Write(tVar); };
			
			return tOutArray;
		}

        /// <summary>
        /// After the ids, the fields are Return, the GUID, a presence flag, the optional pDataSize
        /// and pData. The flag decides whether a size field exists at all, so the byte offset of
        /// pData depends on it.
        /// </summary>
        public static ID3D11DEVICE1_GETPRIVATEDATA LoadID3D11DEVICE1_GETPRIVATEDATA(byte[] in_Data)
        {
			MemoryStream Mem = new MemoryStream(in_Data,0, in_Data.Length);
			BinaryReader Read = new BinaryReader(Mem);
			
			ID3D11DEVICE1_GETPRIVATEDATA rPackage = new ID3D11DEVICE1_GETPRIVATEDATA();
			ulong _p_ParentId=0; DX11PayloadLoader.Load(ref _p_ParentId, Read);  rPackage.ParentId = (UInt32)_p_ParentId;
			ulong _p_ObjectId=0; DX11PayloadLoader.Load(ref _p_ObjectId, Read);  rPackage.ObjectId = (UInt32)_p_ObjectId;
			DX11PayloadLoader.Load(ref rPackage.Return, Read);
			rPackage.guid = LoadGUID(Read);
			// ReadBoolean consumes one byte, and any nonzero byte counts as true.
			rPackage.bpDataSizePtr  = Read.ReadBoolean();
			// When the flag is false, no size bytes follow and pDataSize keeps its default value.
			// pData then starts right after the flag byte. For example, with the flag false, pData
			// begins one byte after the GUID.
			if (rPackage.bpDataSizePtr)
			{
				DX11PayloadLoader.Load(ref rPackage.pDataSize, Read);
			}
			// pData is present whether or not the size was recorded.
			DX11PayloadLoader.Load(ref rPackage.pData, Read);
			

			return rPackage;
        }


		/// <summary>
		/// The encoded length varies with bpDataSizePtr, so EncodeSize has to include the pDataSize
		/// field only when the flag is set. Otherwise the fixed buffer overflows or ends in unused
		/// zero bytes.
		/// </summary>
		public static byte[] EncodeID3D11DEVICE1_GETPRIVATEDATA(ID3D11DEVICE1_GETPRIVATEDATA in_pObject)
		{
			byte[] tOutArray = new byte[in_pObject.EncodeSize];
			MemoryStream tMem = new MemoryStream(tOutArray,0, tOutArray.Length);
			BinaryWriter tempBinaryWrite = new BinaryWriter(tMem);
			{ UInt64 tVar = in_pObject.ParentId; tempBinaryWrite.Write(tVar); };
			{ UInt64 tVar = in_pObject.ObjectId; tempBinaryWrite.Write(tVar); };
			tempBinaryWrite.Write(in_pObject.Return);
			EncodeGUID(tempBinaryWrite, in_pObject.guid);
			// BinaryWriter stores a bool as a single byte, 1 or 0, which is what ReadBoolean in
			// the loader expects.
			tempBinaryWrite.Write(in_pObject.bpDataSizePtr);
			// This branch must mirror the loader's branch exactly. Writing pDataSize while the
			// flag is false would shift pData, and the loader would read size bytes as data.
			if (in_pObject.bpDataSizePtr)
			{
				tempBinaryWrite.Write(in_pObject.pDataSize);
			}
			tempBinaryWrite.Write(in_pObject.pData);
			
			return tOutArray;
		}

        /// <summary>
        /// After Return, the record holds hResource, the GUID of the requested interface, and
        /// ppResource. ppResource is read as 64 bits and kept as a 32-bit id.
        /// </summary>
        public static ID3D11DEVICE1_OPENSHAREDRESOURCE LoadID3D11DEVICE1_OPENSHAREDRESOURCE(byte[] in_Data)
        {
			MemoryStream Mem = new MemoryStream(in_Data,0, in_Data.Length);
			BinaryReader Read = new BinaryReader(Mem);
			
			ID3D11DEVICE1_OPENSHAREDRESOURCE rPackage = new ID3D11DEVICE1_OPENSHAREDRESOURCE();
			ulong _p_ParentId=0; DX11PayloadLoader.Load(ref _p_ParentId, Read);  rPackage.ParentId = (UInt32)_p_ParentId;
			ulong _p_ObjectId=0; DX11PayloadLoader.Load(ref _p_ObjectId, Read);  rPackage.ObjectId = (UInt32)_p_ObjectId;
			DX11PayloadLoader.Load(ref rPackage.Return, Read);
			DX11PayloadLoader.Load(ref rPackage.hResource, Read);
			rPackage.ReturnedInterface = LoadGUID(Read);
			// The output slot is narrowed to UInt32 like the ids, so only its low 32 bits survive
			// a load.
			ulong _p_ppResource=0; DX11PayloadLoader.Load(ref _p_ppResource, Read);  rPackage.ppResource = (UInt32)_p_ppResource;
			

			return rPackage;
        }


		/// <summary>
		/// Return and hResource are written at the width of their field types, and the loader's
		/// Load overloads for those types must consume the same widths. ppResource is widened to 8
		/// bytes.
		/// </summary>
		public static byte[] EncodeID3D11DEVICE1_OPENSHAREDRESOURCE(ID3D11DEVICE1_OPENSHAREDRESOURCE in_pObject)
		{
			byte[] tOutArray = new byte[in_pObject.EncodeSize];
			MemoryStream tMem = new MemoryStream(tOutArray,0, tOutArray.Length);
			BinaryWriter tempBinaryWrite = new BinaryWriter(tMem);
			{ UInt64 tVar = in_pObject.ParentId; tempBinaryWrite.Write(tVar); };
			{ UInt64 tVar = in_pObject.ObjectId; tempBinaryWrite.Write(tVar); };
			tempBinaryWrite.Write(in_pObject.Return);
			tempBinaryWrite.Write(in_pObject.hResource);
			EncodeGUID(tempBinaryWrite, in_pObject.ReturnedInterface);
			{ UInt64 tVar = in_pObject.ppResource; tempBinaryWrite.Write(tVar); };
			
			return tOutArray;
		}

        /// <summary>
        /// The layout is identical to the OPENSHAREDRESOURCE record, but the GUID field is named
        /// returnedInterface, so code copied between the two pairs must use the right field name.
        /// </summary>
        public static ID3D11DEVICE1_OPENSHAREDRESOURCE1 LoadID3D11DEVICE1_OPENSHAREDRESOURCE1(byte[] in_Data)
        {
			MemoryStream Mem = new MemoryStream(in_Data,0, in_Data.Length);
			BinaryReader Read = new BinaryReader(Mem);
			
			ID3D11DEVICE1_OPENSHAREDRESOURCE1 rPackage = new ID3D11DEVICE1_OPENSHAREDRESOURCE1();
			ulong _p_ParentId=0; DX11PayloadLoader.Load(ref _p_ParentId, Read);  rPackage.ParentId = (UInt32)_p_ParentId;
			ulong _p_ObjectId=0; DX11PayloadLoader.Load(ref _p_ObjectId, Read);  rPackage.ObjectId = (UInt32)_p_ObjectId;
			DX11PayloadLoader.Load(ref rPackage.Return, Read);
			DX11PayloadLoader.Load(ref rPackage.hResource, Read);
			rPackage.returnedInterface = LoadGUID(Read);
			ulong _p_ppResource=0; DX11PayloadLoader.Load(ref _p_ppResource, Read);  rPackage.ppResource = (UInt32)_p_ppResource;
			

			return rPackage;
        }


		/// <summary>
		/// Same order as the loader: ids, Return, hResource, GUID, then ppResource as 8 bytes.
		/// </summary>
		public static byte[] EncodeID3D11DEVICE1_OPENSHAREDRESOURCE1(ID3D11DEVICE1_OPENSHAREDRESOURCE1 in_pObject)
		{
			byte[] tOutArray = new byte[in_pObject.EncodeSize];
			MemoryStream tMem = new MemoryStream(tOutArray,0, tOutArray.Length);
			BinaryWriter tempBinaryWrite = new BinaryWriter(tMem);
			{ UInt64 tVar = in_pObject.ParentId; tempBinaryWrite.Write(tVar); };
			{ UInt64 tVar = in_pObject.ObjectId; tempBinaryWrite.Write(tVar); };
			tempBinaryWrite.Write(in_pObject.Return);
			tempBinaryWrite.Write(in_pObject.hResource);
			EncodeGUID(tempBinaryWrite, in_pObject.returnedInterface);
			{ UInt64 tVar = in_pObject.ppResource; tempBinaryWrite.Write(tVar); };
			
			return tOutArray;
		}

        /// <summary>
        /// This is the only loader here that reads a string. lpName goes through the three-argument
        /// Load overload and must consume the length-prefixed UTF-16 form that the encoder below
        /// writes.
        /// </summary>
        public static ID3D11DEVICE1_OPENSHAREDRESOURCEBYNAME LoadID3D11DEVICE1_OPENSHAREDRESOURCEBYNAME(byte[] in_Data)
        {
			MemoryStream Mem = new MemoryStream(in_Data,0, in_Data.Length);
			BinaryReader Read = new BinaryReader(Mem);
			
			ID3D11DEVICE1_OPENSHAREDRESOURCEBYNAME rPackage = new ID3D11DEVICE1_OPENSHAREDRESOURCEBYNAME();
			ulong _p_ParentId=0; DX11PayloadLoader.Load(ref _p_ParentId, Read);  rPackage.ParentId = (UInt32)_p_ParentId;
			ulong _p_ObjectId=0; DX11PayloadLoader.Load(ref _p_ObjectId, Read);  rPackage.ObjectId = (UInt32)_p_ObjectId;
			DX11PayloadLoader.Load(ref rPackage.Return, Read);
			// The string read sits between Return and dwDesiredAccess. Any change in how many
			// bytes it consumes moves every later field.
			DX11PayloadLoader.Load(ref rPackage.lpName, Read, true);
			DX11PayloadLoader.Load(ref rPackage.dwDesiredAccess, Read);
			rPackage.returnedInterface = LoadGUID(Read);
			ulong _p_ppResource=0; DX11PayloadLoader.Load(ref _p_ppResource, Read);  rPackage.ppResource = (UInt32)_p_ppResource;
			

			return rPackage;
        }


		/// <summary>
		/// The only variable-length field is lpName, so EncodeSize must include its 4-byte prefix
		/// plus the name's UTF-16 byte count plus 2 for the terminator.
		/// </summary>
		public static byte[] EncodeID3D11DEVICE1_OPENSHAREDRESOURCEBYNAME(ID3D11DEVICE1_OPENSHAREDRESOURCEBYNAME in_pObject)
		{
			byte[] tOutArray = new byte[in_pObject.EncodeSize];
			MemoryStream tMem = new MemoryStream(tOutArray,0, tOutArray.Length);
			BinaryWriter tempBinaryWrite = new BinaryWriter(tMem);
			{ UInt64 tVar = in_pObject.ParentId; tempBinaryWrite.Write(tVar); };
			{ UInt64 tVar = in_pObject.ObjectId; tempBinaryWrite.Write(tVar); };
			tempBinaryWrite.Write(in_pObject.Return);
			// The prefix is an int and so takes 4 bytes. It counts the UTF-16 bytes of the name
			// plus 2 for the terminating null character. For the name "ab", GetByteCount gives 4
			// and the prefix is 6. A null lpName makes GetByteCount throw ArgumentNullException.
			tempBinaryWrite.Write(System.Text.Encoding.Unicode.GetByteCount(in_pObject.lpName)+2);
			// The bytes written here match the prefix: "ab" plus "\0" encodes to 6 bytes, the
			// 2-byte terminator included.
			tempBinaryWrite.Write(System.Text.Encoding.Unicode.GetBytes(in_pObject.lpName + "\0"));
			tempBinaryWrite.Write(in_pObject.dwDesiredAccess);
			EncodeGUID(tempBinaryWrite, in_pObject.returnedInterface);
			{ UInt64 tVar = in_pObject.ppResource; tempBinaryWrite.Write(tVar); };
			
			return tOutArray;
		}

        /// <summary>
        /// The fields are the ids, Return, the requested interface GUID riid, and ppvObject, which
        /// is narrowed to a 32-bit id.
        /// </summary>
        public static ID3D11DEVICE1_QUERYINTERFACE LoadID3D11DEVICE1_QUERYINTERFACE(byte[] in_Data)
        {
			MemoryStream Mem = new MemoryStream(in_Data,0, in_Data.Length);
			BinaryReader Read = new BinaryReader(Mem);
			
			ID3D11DEVICE1_QUERYINTERFACE rPackage = new ID3D11DEVICE1_QUERYINTERFACE();
			ulong _p_ParentId=0; DX11PayloadLoader.Load(ref _p_ParentId, Read);  rPackage.ParentId = (UInt32)_p_ParentId;
			ulong _p_ObjectId=0; DX11PayloadLoader.Load(ref _p_ObjectId, Read);  rPackage.ObjectId = (UInt32)_p_ObjectId;
			DX11PayloadLoader.Load(ref rPackage.Return, Read);
			rPackage.riid = LoadGUID(Read);
			ulong _p_ppvObject=0; DX11PayloadLoader.Load(ref _p_ppvObject, Read);  rPackage.ppvObject = (UInt32)_p_ppvObject;
			

			return rPackage;
        }


		/// <summary>
		/// Writes ids, Return, riid and ppvObject, with ppvObject widened back to 8 bytes.
		/// </summary>
		public static byte[] EncodeID3D11DEVICE1_QUERYINTERFACE(ID3D11DEVICE1_QUERYINTERFACE in_pObject)
		{
			byte[] tOutArray = new byte[in_pObject.EncodeSize];
			MemoryStream tMem = new MemoryStream(tOutArray,0, tOutArray.Length);
			BinaryWriter tempBinaryWrite = new BinaryWriter(tMem);
			{ UInt64 tVar = in_pObject.ParentId; tempBinaryWrite.Write(tVar); };
			{ UInt64 tVar = in_pObject.ObjectId; tempBinaryWrite.Write(tVar); };
			tempBinaryWrite.Write(in_pObject.Return);
			EncodeGUID(tempBinaryWrite, in_pObject.riid);
			{ UInt64 tVar = in_pObject.ppvObject; tempBinaryWrite.Write(tVar); };
			
			return tOutArray;
		}

        /// <summary>
        /// A Release record holds only the two ids and Return, with no arguments.
        /// </summary>
        public static ID3D11DEVICE1_RELEASE LoadID3D11DEVICE1_RELEASE(byte[] in_Data)
        {
			MemoryStream Mem = new MemoryStream(in_Data,0, in_Data.Length);
			BinaryReader Read = new BinaryReader(Mem);
			
			ID3D11DEVICE1_RELEASE rPackage = new ID3D11DEVICE1_RELEASE();
			ulong _p_ParentId=0; DX11PayloadLoader.Load(ref _p_ParentId, Read);  rPackage.ParentId = (UInt32)_p_ParentId;
			ulong _p_ObjectId=0; DX11PayloadLoader.Load(ref _p_ObjectId, Read);  rPackage.ObjectId = (UInt32)_p_ObjectId;
			DX11PayloadLoader.Load(ref rPackage.Return, Read);
			

			return rPackage;
        }


		/// <summary>
		/// The layout is ids then Return. The same shape is used by both AddRef and Release records
		/// for device children.
		/// </summary>
		public static byte[] EncodeID3D11DEVICE1_RELEASE(ID3D11DEVICE1_RELEASE in_pObject)
		{
			byte[] tOutArray = new byte[in_pObject.EncodeSize];
			MemoryStream tMem = new MemoryStream(tOutArray,0, tOutArray.Length);
			BinaryWriter tempBinaryWrite = new BinaryWriter(tMem);
			{ UInt64 tVar = in_pObject.ParentId; tempBinaryWrite.Write(tVar); };
			{ UInt64 tVar = in_pObject.ObjectId; tempBinaryWrite.Write(tVar); };
			tempBinaryWrite.Write(in_pObject.Return);
			
			return tOutArray;
		}

        /// <summary>
        /// Return comes before RaiseFlags, the same order as in the encoder.
        /// </summary>
        public static ID3D11DEVICE1_SETEXCEPTIONMODE LoadID3D11DEVICE1_SETEXCEPTIONMODE(byte[] in_Data)
        {
			MemoryStream Mem = new MemoryStream(in_Data,0, in_Data.Length);
			BinaryReader Read = new BinaryReader(Mem);
			
			ID3D11DEVICE1_SETEXCEPTIONMODE rPackage = new ID3D11DEVICE1_SETEXCEPTIONMODE();
			ulong _p_ParentId=0; DX11PayloadLoader.Load(ref _p_ParentId, Read);  rPackage.ParentId = (UInt32)_p_ParentId;
			ulong _p_ObjectId=0; DX11PayloadLoader.Load(ref _p_ObjectId, Read);  rPackage.ObjectId = (UInt32)_p_ObjectId;
			DX11PayloadLoader.Load(ref rPackage.Return, Read);
			DX11PayloadLoader.Load(ref rPackage.RaiseFlags, Read);
			

			return rPackage;
        }


		/// <summary>
		/// RaiseFlags is written at its field type's width and must match the loader's Load
		/// overload for that type.
		/// </summary>
		public static byte[] EncodeID3D11DEVICE1_SETEXCEPTIONMODE(ID3D11DEVICE1_SETEXCEPTIONMODE in_pObject)
		{
			byte[] tOutArray = new byte[in_pObject.EncodeSize];
			MemoryStream tMem = new MemoryStream(tOutArray,0, tOutArray.Length);
			BinaryWriter tempBinaryWrite = new BinaryWriter(tMem);
			{ UInt64 tVar = in_pObject.ParentId; tempBinaryWrite.Write(tVar); };
			{ UInt64 tVar = in_pObject.ObjectId; tempBinaryWrite.Write(tVar); };
			tempBinaryWrite.Write(in_pObject.Return);
			tempBinaryWrite.Write(in_pObject.RaiseFlags);
			
			return tOutArray;
		}

        /// <summary>
        /// Unlike GetPrivateData, DataSize here is always present, with no presence flag, so the
        /// layout is fixed apart from whatever pData's own Load overload consumes.
        /// </summary>
        public static ID3D11DEVICE1_SETPRIVATEDATA LoadID3D11DEVICE1_SETPRIVATEDATA(byte[] in_Data)
        {
			MemoryStream Mem = new MemoryStream(in_Data,0, in_Data.Length);
			BinaryReader Read = new BinaryReader(Mem);
			
			ID3D11DEVICE1_SETPRIVATEDATA rPackage = new ID3D11DEVICE1_SETPRIVATEDATA();
			ulong _p_ParentId=0; DX11PayloadLoader.Load(ref _p_ParentId, Read);  rPackage.ParentId = (UInt32)_p_ParentId;
			ulong _p_ObjectId=0; DX11PayloadLoader.Load(ref _p_ObjectId, Read);  rPackage.ObjectId = (UInt32)_p_ObjectId;
			DX11PayloadLoader.Load(ref rPackage.Return, Read);
			rPackage.guid = LoadGUID(Read);
			DX11PayloadLoader.Load(ref rPackage.DataSize, Read);
			DX11PayloadLoader.Load(ref rPackage.pData, Read);
			

			return rPackage;
        }


		/// <summary>
		/// Writes ids, Return, GUID, DataSize and pData, with no conditional fields.
		/// </summary>
		public static byte[] EncodeID3D11DEVICE1_SETPRIVATEDATA(ID3D11DEVICE1_SETPRIVATEDATA in_pObject)
		{
			byte[] tOutArray = new byte[in_pObject.EncodeSize];
			MemoryStream tMem = new MemoryStream(tOutArray,0, tOutArray.Length);
			BinaryWriter tempBinaryWrite = new BinaryWriter(tMem);
			{ UInt64 tVar = in_pObject.ParentId; tempBinaryWrite.Write(tVar); };
			{ UInt64 tVar = in_pObject.ObjectId; tempBinaryWrite.Write(tVar); };
			tempBinaryWrite.Write(in_pObject.Return);
			EncodeGUID(tempBinaryWrite, in_pObject.guid);
			tempBinaryWrite.Write(in_pObject.DataSize);
			tempBinaryWrite.Write(in_pObject.pData);
			
			return tOutArray;
		}

        /// <summary>
        /// There is no size field: pData follows the GUID directly.
        /// </summary>
        public static ID3D11DEVICE1_SETPRIVATEDATAINTERFACE LoadID3D11DEVICE1_SETPRIVATEDATAINTERFACE(byte[] in_Data)
        {
			MemoryStream Mem = new MemoryStream(in_Data,0, in_Data.Length);
			BinaryReader Read = new BinaryReader(Mem);
			
			ID3D11DEVICE1_SETPRIVATEDATAINTERFACE rPackage = new ID3D11DEVICE1_SETPRIVATEDATAINTERFACE();
			ulong _p_ParentId=0; DX11PayloadLoader.Load(ref _p_ParentId, Read);  rPackage.ParentId = (UInt32)_p_ParentId;
			ulong _p_ObjectId=0; DX11PayloadLoader.Load(ref _p_ObjectId, Read);  rPackage.ObjectId = (UInt32)_p_ObjectId;
			DX11PayloadLoader.Load(ref rPackage.Return, Read);
			rPackage.guid = LoadGUID(Read);
			DX11PayloadLoader.Load(ref rPackage.pData, Read);
			

			return rPackage;
        }


		/// <summary>
		/// The layout is ids, Return, GUID and pData, the same as SETPRIVATEDATA without DataSize.
		/// </summary>
		public static byte[] EncodeID3D11DEVICE1_SETPRIVATEDATAINTERFACE(ID3D11DEVICE1_SETPRIVATEDATAINTERFACE in_pObject)
		{
			byte[] tOutArray = new byte[in_pObject.EncodeSize];
			MemoryStream tMem = new MemoryStream(tOutArray,0, tOutArray.Length);
			BinaryWriter tempBinaryWrite = new BinaryWriter(tMem);
			{ UInt64 tVar = in_pObject.ParentId; tempBinaryWrite.Write(tVar); };
			{ UInt64 tVar = in_pObject.ObjectId; tempBinaryWrite.Write(tVar); };
			tempBinaryWrite.Write(in_pObject.Return);
			EncodeGUID(tempBinaryWrite, in_pObject.guid);
			tempBinaryWrite.Write(in_pObject.pData);
			
			return tOutArray;
		}

        /// <summary>
        /// The layout is identical to the device Release record: ids followed by Return.
        /// </summary>
        public static ID3D11DEVICECHILD_ADDREF LoadID3D11DEVICECHILD_ADDREF(byte[] in_Data)
        {
			MemoryStream Mem = new MemoryStream(in_Data,0, in_Data.Length);
			BinaryReader Read = new BinaryReader(Mem);
			
			ID3D11DEVICECHILD_ADDREF rPackage = new ID3D11DEVICECHILD_ADDREF();
			ulong _p_ParentId=0; DX11PayloadLoader.Load(ref _p_ParentId, Read);  rPackage.ParentId = (UInt32)_p_ParentId;
			ulong _p_ObjectId=0; DX11PayloadLoader.Load(ref _p_ObjectId, Read);  rPackage.ObjectId = (UInt32)_p_ObjectId;
			DX11PayloadLoader.Load(ref rPackage.Return, Read);
			

			return rPackage;
        }


		/// <summary>
		/// Writes 16 bytes of ids followed by Return.
		/// </summary>
		public static byte[] EncodeID3D11DEVICECHILD_ADDREF(ID3D11DEVICECHILD_ADDREF in_pObject)
		{
			byte[] tOutArray = new byte[in_pObject.EncodeSize];
			MemoryStream tMem = new MemoryStream(tOutArray,0, tOutArray.Length);
			BinaryWriter tempBinaryWrite = new BinaryWriter(tMem);
			{ UInt64 tVar = in_pObject.ParentId; tempBinaryWrite.Write(tVar); };
			{ UInt64 tVar = in_pObject.ObjectId; tempBinaryWrite.Write(tVar); };
			tempBinaryWrite.Write(in_pObject.Return);
			
			return tOutArray;
		}

        /// <summary>
        /// Unlike QueryInterface, this record has no Return field. ppDevice comes straight after
        /// the ids and is narrowed to 32 bits.
        /// </summary>
        public static ID3D11DEVICECHILD_GETDEVICE LoadID3D11DEVICECHILD_GETDEVICE(byte[] in_Data)
        {
			MemoryStream Mem = new MemoryStream(in_Data,0, in_Data.Length);
			BinaryReader Read = new BinaryReader(Mem);
			
			ID3D11DEVICECHILD_GETDEVICE rPackage = new ID3D11DEVICECHILD_GETDEVICE();
			ulong _p_ParentId=0; DX11PayloadLoader.Load(ref _p_ParentId, Read);  rPackage.ParentId = (UInt32)_p_ParentId;
			ulong _p_ObjectId=0; DX11PayloadLoader.Load(ref _p_ObjectId, Read);  rPackage.ObjectId = (UInt32)_p_ObjectId;
			ulong _p_ppDevice=0; DX11PayloadLoader.Load(ref _p_ppDevice, Read);  rPackage.ppDevice = (UInt32)_p_ppDevice;
			

			return rPackage;
        }


		/// <summary>
		/// Three 8-byte values, 24 bytes in all, and no return value.
		/// </summary>
		public static byte[] EncodeID3D11DEVICECHILD_GETDEVICE(ID3D11DEVICECHILD_GETDEVICE in_pObject)
		{
			byte[] tOutArray = new byte[in_pObject.EncodeSize];
			MemoryStream tMem = new MemoryStream(tOutArray,0, tOutArray.Length);
			BinaryWriter tempBinaryWrite = new BinaryWriter(tMem);
			{ UInt64 tVar = in_pObject.ParentId; tempBinaryWrite.Write(tVar); };
			{ UInt64 tVar = in_pObject.ObjectId; tempBinaryWrite.Write(tVar); };
			{ UInt64 tVar = in_pObject.ppDevice; tempBinaryWrite.Write(tVar); };
			
			return tOutArray;
		}

        /// <summary>
        /// Same conditional layout as the device GetPrivateData record: pDataSize exists only when
        /// the flag byte is nonzero.
        /// </summary>
        public static ID3D11DEVICECHILD_GETPRIVATEDATA LoadID3D11DEVICECHILD_GETPRIVATEDATA(byte[] in_Data)
        {
			MemoryStream Mem = new MemoryStream(in_Data,0, in_Data.Length);
			BinaryReader Read = new BinaryReader(Mem);
			
			ID3D11DEVICECHILD_GETPRIVATEDATA rPackage = new ID3D11DEVICECHILD_GETPRIVATEDATA();
			ulong _p_ParentId=0; DX11PayloadLoader.Load(ref _p_ParentId, Read);  rPackage.ParentId = (UInt32)_p_ParentId;
			ulong _p_ObjectId=0; DX11PayloadLoader.Load(ref _p_ObjectId, Read);  rPackage.ObjectId = (UInt32)_p_ObjectId;
			DX11PayloadLoader.Load(ref rPackage.Return, Read);
			rPackage.guid = LoadGUID(Read);
			rPackage.bpDataSizePtr  = Read.ReadBoolean();
			// When the flag is false, the next bytes belong to pData and pDataSize is left unset.
			if (rPackage.bpDataSizePtr)
			{
				DX11PayloadLoader.Load(ref rPackage.pDataSize, Read);
			}
			DX11PayloadLoader.Load(ref rPackage.pData, Read);
			

			return rPackage;
        }


		/// <summary>
		/// The encoded length depends on bpDataSizePtr, as in the device variant.
		/// </summary>
		public static byte[] EncodeID3D11DEVICECHILD_GETPRIVATEDATA(ID3D11DEVICECHILD_GETPRIVATEDATA in_pObject)
		{
			byte[] tOutArray = new byte[in_pObject.EncodeSize];
			MemoryStream tMem = new MemoryStream(tOutArray,0, tOutArray.Length);
			BinaryWriter tempBinaryWrite = new BinaryWriter(tMem);
			{ UInt64 tVar = in_pObject.ParentId; tempBinaryWrite.Write(tVar); };
			{ UInt64 tVar = in_pObject.ObjectId; tempBinaryWrite.Write(tVar); };
			tempBinaryWrite.Write(in_pObject.Return);
			EncodeGUID(tempBinaryWrite, in_pObject.guid);
			tempBinaryWrite.Write(in_pObject.bpDataSizePtr);
			// Must match the loader's condition at the same position, or pData will be misaligned
			// on load.
			if (in_pObject.bpDataSizePtr)
			{
				tempBinaryWrite.Write(in_pObject.pDataSize);
			}
			tempBinaryWrite.Write(in_pObject.pData);
			
			return tOutArray;
		}

        /// <summary>
        /// ids, Return, riid, then ppvObject as a narrowed id.
        /// </summary>
        public static ID3D11DEVICECHILD_QUERYINTERFACE LoadID3D11DEVICECHILD_QUERYINTERFACE(byte[] in_Data)
        {
			MemoryStream Mem = new MemoryStream(in_Data,0, in_Data.Length);
			BinaryReader Read = new BinaryReader(Mem);
			
			ID3D11DEVICECHILD_QUERYINTERFACE rPackage = new ID3D11DEVICECHILD_QUERYINTERFACE();
			ulong _p_ParentId=0; DX11PayloadLoader.Load(ref _p_ParentId, Read);  rPackage.ParentId = (UInt32)_p_ParentId;
			ulong _p_ObjectId=0; DX11PayloadLoader.Load(ref _p_ObjectId, Read);  rPackage.ObjectId = (UInt32)_p_ObjectId;
			DX11PayloadLoader.Load(ref rPackage.Return, Read);
			rPackage.riid = LoadGUID(Read);
			ulong _p_ppvObject=0; DX11PayloadLoader.Load(ref _p_ppvObject, Read);  rPackage.ppvObject = (UInt32)_p_ppvObject;
			

			return rPackage;
        }


		/// <summary>
		/// Widens ppvObject back to 8 bytes to mirror the loader's 64-bit read.
		/// </summary>
		public static byte[] EncodeID3D11DEVICECHILD_QUERYINTERFACE(ID3D11DEVICECHILD_QUERYINTERFACE in_pObject)
		{
			byte[] tOutArray = new byte[in_pObject.EncodeSize];
			MemoryStream tMem = new MemoryStream(tOutArray,0, tOutArray.Length);
			BinaryWriter tempBinaryWrite = new BinaryWriter(tMem);
			{ UInt64 tVar = in_pObject.ParentId; tempBinaryWrite.Write(tVar); };
			{ UInt64 tVar = in_pObject.ObjectId; tempBinaryWrite.Write(tVar); };
			tempBinaryWrite.Write(in_pObject.Return);
			EncodeGUID(tempBinaryWrite, in_pObject.riid);
			{ UInt64 tVar = in_pObject.ppvObject; tempBinaryWrite.Write(tVar); };
			
			return tOutArray;
		}

        /// <summary>
        /// ids and Return only.
        /// </summary>
        public static ID3D11DEVICECHILD_RELEASE LoadID3D11DEVICECHILD_RELEASE(byte[] in_Data)
        {
			MemoryStream Mem = new MemoryStream(in_Data,0, in_Data.Length);
			BinaryReader Read = new BinaryReader(Mem);
			
			ID3D11DEVICECHILD_RELEASE rPackage = new ID3D11DEVICECHILD_RELEASE();
			ulong _p_ParentId=0; DX11PayloadLoader.Load(ref _p_ParentId, Read);  rPackage.ParentId = (UInt32)_p_ParentId;
			ulong _p_ObjectId=0; DX11PayloadLoader.Load(ref _p_ObjectId, Read);  rPackage.ObjectId = (UInt32)_p_ObjectId;
			DX11PayloadLoader.Load(ref rPackage.Return, Read);
			

			return rPackage;
        }


		/// <summary>
		/// Same 16-byte id prefix followed by Return as every other record here.
		/// </summary>
		public static byte[] EncodeID3D11DEVICECHILD_RELEASE(ID3D11DEVICECHILD_RELEASE in_pObject)
		{
			byte[] tOutArray = new byte[in_pObject.EncodeSize];
			MemoryStream tMem = new MemoryStream(tOutArray,0, tOutArray.Length);
			BinaryWriter tempBinaryWrite = new BinaryWriter(tMem);
			{ UInt64 tVar = in_pObject.ParentId; tempBinaryWrite.Write(tVar); };
			{ UInt64 tVar = in_pObject.ObjectId; tempBinaryWrite.Write(tVar); };
			tempBinaryWrite.Write(in_pObject.Return);
			
			return tOutArray;
		}

        /// <summary>
        /// DataSize is unconditional here, unlike the GetPrivateData layout.
        /// </summary>
        public static ID3D11DEVICECHILD_SETPRIVATEDATA LoadID3D11DEVICECHILD_SETPRIVATEDATA(byte[] in_Data)
        {
			MemoryStream Mem = new MemoryStream(in_Data,0, in_Data.Length);
			BinaryReader Read = new BinaryReader(Mem);
			
			ID3D11DEVICECHILD_SETPRIVATEDATA rPackage = new ID3D11DEVICECHILD_SETPRIVATEDATA();
			ulong _p_ParentId=0; DX11PayloadLoader.Load(ref _p_ParentId, Read);  rPackage.ParentId = (UInt32)_p_ParentId;
			ulong _p_ObjectId=0; DX11PayloadLoader.Load(ref _p_ObjectId, Read);  rPackage.ObjectId = (UInt32)_p_ObjectId;
			DX11PayloadLoader.Load(ref rPackage.Return, Read);
			rPackage.guid = LoadGUID(Read);
			// DataSize is read before pData, matching the encoder's order.
			DX11PayloadLoader.Load(ref rPackage.DataSize, Read);
			DX11PayloadLoader.Load(ref rPackage.pData, Read);
			

			return rPackage;
        }


		/// <summary>
		/// Field order must stay ids, Return, GUID, DataSize, pData.
		/// </summary>
		public static byte[] EncodeID3D11DEVICECHILD_SETPRIVATEDATA(ID3D11DEVICECHILD_SETPRIVATEDATA in_pObject)
		{
			byte[] tOutArray = new byte[in_pObject.EncodeSize];
			MemoryStream tMem = new MemoryStream(tOutArray,0, tOutArray.Length);
			BinaryWriter tempBinaryWrite = new BinaryWriter(tMem);
			{ UInt64 tVar = in_pObject.ParentId; tempBinaryWrite.Write(tVar); };
			{ UInt64 tVar = in_pObject.ObjectId; tempBinaryWrite.Write(tVar); };
			tempBinaryWrite.Write(in_pObject.Return);
			EncodeGUID(tempBinaryWrite, in_pObject.guid);
			tempBinaryWrite.Write(in_pObject.DataSize);
			tempBinaryWrite.Write(in_pObject.pData);
			
			return tOutArray;
		}

        /// <summary>
        /// pData follows the GUID with no size field in between.
        /// </summary>
        public static ID3D11DEVICECHILD_SETPRIVATEDATAINTERFACE LoadID3D11DEVICECHILD_SETPRIVATEDATAINTERFACE(byte[] in_Data)
        {
			MemoryStream Mem = new MemoryStream(in_Data,0, in_Data.Length);
			BinaryReader Read = new BinaryReader(Mem);
			
			ID3D11DEVICECHILD_SETPRIVATEDATAINTERFACE rPackage = new ID3D11DEVICECHILD_SETPRIVATEDATAINTERFACE();
			ulong _p_ParentId=0; DX11PayloadLoader.Load(ref _p_ParentId, Read);  rPackage.ParentId = (UInt32)_p_ParentId;
			ulong _p_ObjectId=0; DX11PayloadLoader.Load(ref _p_ObjectId, Read);  rPackage.ObjectId = (UInt32)_p_ObjectId;
			DX11PayloadLoader.Load(ref rPackage.Return, Read);
			rPackage.guid = LoadGUID(Read);
			DX11PayloadLoader.Load(ref rPackage.pData, Read);
			

			return rPackage;
        }


		/// <summary>
		/// Writes ids, Return, GUID, then pData. EncodeSize must cover exactly these bytes, since
		/// the buffer cannot grow.
		/// </summary>
		public static byte[] EncodeID3D11DEVICECHILD_SETPRIVATEDATAINTERFACE(ID3D11DEVICECHILD_SETPRIVATEDATAINTERFACE in_pObject)
		{
			byte[] tOutArray = new byte[in_pObject.EncodeSize];
			MemoryStream tMem = new MemoryStream(tOutArray,0, tOutArray.Length);
			BinaryWriter tempBinaryWrite = new BinaryWriter(tMem);
			{ UInt64 tVar = in_pObject.ParentId; tempBinaryWrite.Write(tVar); };
			{ UInt64 tVar = in_pObject.ObjectId; tempBinaryWrite.Write(tVar); };
			tempBinaryWrite.Write(in_pObject.Return);
			EncodeGUID(tempBinaryWrite, in_pObject.guid);
			// pData is the last field. Any bytes of the buffer left after it remain zero.
			tempBinaryWrite.Write(in_pObject.pData);
			
			return tOutArray;
		}
	}
}
