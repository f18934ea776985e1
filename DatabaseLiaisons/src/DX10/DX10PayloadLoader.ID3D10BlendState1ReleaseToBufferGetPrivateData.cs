/*
 * Converts each record type in this part of DX10PayloadLoader to and from a byte array. Each Load
 * method wraps the input in a MemoryStream and BinaryReader, fills a new object field by field and
 * returns it. Each Encode method allocates exactly EncodeSize bytes, wraps them in a fixed-size
 * MemoryStream and writes the same fields in the same order. Every layout starts with ParentId
 * then ObjectId, each carried in a 64-bit slot, and most continue with Return. Optional payloads
 * sit behind a one-byte boolean flag that the reader checks before reading further, and nothing in
 * the bytes marks field boundaries, so each Load/Encode pair must change together.
 */
using System;
using System.IO;

namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{

		/// <summary>
		/// Writes the shortest layout used here: the two identifier slots followed by Return, with
		/// nothing after.
		/// </summary>
		public static byte[] EncodeID3D10BLENDSTATE1_RELEASE(ID3D10BLENDSTATE1_RELEASE in_pObject)
		{
			// The size comes from EncodeSize, not from the writes below. A MemoryStream over an
			// existing array cannot grow, so if the fields need more than EncodeSize bytes a write
			// throws NotSupportedException. If they need fewer, the tail stays zero and is still
			// returned.
			byte[] pData = new byte[in_pObject.EncodeSize];

			

			MemoryStream ms = new MemoryStream(pData, 0, pData.Length); 
			BinaryWriter bw = new BinaryWriter(ms);

			// Widening ParentId and ObjectId into this UInt64 makes each occupy eight bytes. That
			// matches the Load methods, which read each identifier into a UInt64 before narrowing
			// it.
			UInt64 iVal;

			iVal = in_pObject.ParentId;
			bw.Write(iVal);
			iVal = in_pObject.ObjectId;
			bw.Write(iVal);
			// Return is written with whichever BinaryWriter overload its declared type selects,
			// and Load reads it back with the overload for that same type. Changing the field's
			// type therefore shifts every later byte on both sides.
			bw.Write(in_pObject.Return);
		
			

			// The whole EncodeSize array is returned, including any unwritten zero tail.
			return pData;
		}

		/// <summary>
		/// Reads the layout written by EncodeID3D10BLENDSTATE1_SETPRIVATEDATA: ids, Return, guid,
		/// DataSize, then a flag that decides whether pData follows.
		/// </summary>
		public static ID3D10BLENDSTATE1_SETPRIVATEDATA LoadID3D10BLENDSTATE1_SETPRIVATEDATA(byte[] in_Data)
		{
			// A null in_Data fails on the Length access with NullReferenceException before any
			// stream exists.
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length); 
			BinaryReader br = new BinaryReader(ms);
			ID3D10BLENDSTATE1_SETPRIVATEDATA newObj = new ID3D10BLENDSTATE1_SETPRIVATEDATA();

			UInt64 iVal = 0;

			
			
			// Outside a checked context the cast keeps only the low 32 bits of the slot. For
			// example, a stored 4294967301 (2^32 + 5) loads as ParentId 5.
			Load(ref iVal, br);
			newObj.ParentId = (UInt32)iVal;
			
			
			
			// iVal is reused for the second slot, and the previous value is simply overwritten.
			Load(ref iVal, br);
			newObj.ObjectId = (UInt32)iVal;
			
			
			
			
			Load(ref newObj.Return, br);
			// The guid comes straight after Return, with no flag, so every record of this type
			// carries one.
			newObj.guid = LoadGUID(br);
			
			// DataSize is read unconditionally, before the flag, so it is present even when no
			// pData bytes follow.
			Load(ref newObj.DataSize, br);
			// ReadBoolean consumes one byte and treats any non-zero value as true. At the end of
			// the data it throws EndOfStreamException.
			newObj.bpDataPtr = br.ReadBoolean();
			// When the flag is false, pData keeps its default value and reading stops here, which
			// mirrors the encoder writing no payload in that case.
			if(newObj.bpDataPtr)
			{
				Load(ref newObj.pData, br);
			}
			
			
			
			return newObj;
		}

		public static byte[] EncodeID3D10BLENDSTATE1_SETPRIVATEDATA(ID3D10BLENDSTATE1_SETPRIVATEDATA in_pObject)
		{
			
			byte[] pData = new byte[in_pObject.EncodeSize];

			
			

			MemoryStream ms = new MemoryStream(pData, 0, pData.Length); 
			BinaryWriter bw = new BinaryWriter(ms);

			UInt64 iVal;

			iVal = in_pObject.ParentId;
			bw.Write(iVal);
			iVal = in_pObject.ObjectId;
			bw.Write(iVal);
			bw.Write(in_pObject.Return);
			// EncodeGUID writes into the same BinaryWriter, so the guid bytes land between Return
			// and DataSize, as LoadGUID expects.
			EncodeGUID(bw,in_pObject.guid);
			bw.Write(in_pObject.DataSize);
			// BinaryWriter stores the bool as a single byte. The loader reads that byte first and
			// only then decides whether to read pData.
			bw.Write(in_pObject.bpDataPtr);
			if(in_pObject.bpDataPtr)
			{
				bw.Write(in_pObject.pData);
			}
		
			

			return pData;
			
			
			
		}

		/// <summary>
		/// In this variant pData is not an optional payload but a single value carried in a 64-bit
		/// slot, like the identifiers.
		/// </summary>
		public static ID3D10BLENDSTATE1_SETPRIVATEDATAINTERFACE LoadID3D10BLENDSTATE1_SETPRIVATEDATAINTERFACE(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length); 
			BinaryReader br = new BinaryReader(ms);
			ID3D10BLENDSTATE1_SETPRIVATEDATAINTERFACE newObj = new ID3D10BLENDSTATE1_SETPRIVATEDATAINTERFACE();

			UInt64 iVal = 0;

			
			
			Load(ref iVal, br);
			newObj.ParentId = (UInt32)iVal;
			
			
			
			Load(ref iVal, br);
			newObj.ObjectId = (UInt32)iVal;
			
			
			
			
			Load(ref newObj.Return, br);
			newObj.guid = LoadGUID(br);
			
			// pData is narrowed to UInt32 just as ParentId and ObjectId are, so only its low 32
			// bits survive.
			Load(ref iVal, br);
			newObj.pData = (UInt32)iVal;
			
			
			
			
			
			return newObj;
		}

		public static byte[] EncodeID3D10BLENDSTATE1_SETPRIVATEDATAINTERFACE(ID3D10BLENDSTATE1_SETPRIVATEDATAINTERFACE in_pObject)
		{
			
			byte[] pData = new byte[in_pObject.EncodeSize];

			
			

			MemoryStream ms = new MemoryStream(pData, 0, pData.Length); 
			BinaryWriter bw = new BinaryWriter(ms);

			UInt64 iVal;

			iVal = in_pObject.ParentId;
			bw.Write(iVal);
			iVal = in_pObject.ObjectId;
			bw.Write(iVal);
			bw.Write(in_pObject.Return);
			EncodeGUID(bw,in_pObject.guid);
			// pData is widened back to UInt64 so the slot keeps the eight-byte width that the
			// loader reads.
			iVal = in_pObject.pData;
			bw.Write(iVal);
		
			

			return pData;
			
			
			
		}

		/// <summary>
		/// Reads only the two identifiers and Return. The same three-field shape is shared by the
		/// RELEASE, ADDREF, GETBUFFERPOINTER, GETBUFFERSIZE and GETEVICTIONPRIORITY loaders in this
		/// file.
		/// </summary>
		public static ID3D10BLENDSTATE_ADDREF LoadID3D10BLENDSTATE_ADDREF(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length); 
			BinaryReader br = new BinaryReader(ms);
			ID3D10BLENDSTATE_ADDREF newObj = new ID3D10BLENDSTATE_ADDREF();

			UInt64 iVal = 0;

			
			
			Load(ref iVal, br);
			newObj.ParentId = (UInt32)iVal;
			
			
			
			Load(ref iVal, br);
			newObj.ObjectId = (UInt32)iVal;
			
			
			
			
			Load(ref newObj.Return, br);
			
			
			
			return newObj;
		}

		/// <summary>
		/// Writes the three-field layout read by LoadID3D10BLENDSTATE_ADDREF, in that same order.
		/// </summary>
		public static byte[] EncodeID3D10BLENDSTATE_ADDREF(ID3D10BLENDSTATE_ADDREF in_pObject)
		{
			
			byte[] pData = new byte[in_pObject.EncodeSize];

			
			

			MemoryStream ms = new MemoryStream(pData, 0, pData.Length); 
			BinaryWriter bw = new BinaryWriter(ms);

			UInt64 iVal;

			iVal = in_pObject.ParentId;
			bw.Write(iVal);
			iVal = in_pObject.ObjectId;
			bw.Write(iVal);
			bw.Write(in_pObject.Return);
		
			

			return pData;
			
			
			
		}

		/// <summary>
		/// This layout has no Return: the presence flag comes directly after ObjectId.
		/// </summary>
		public static ID3D10BLENDSTATE_GETDESC LoadID3D10BLENDSTATE_GETDESC(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length); 
			BinaryReader br = new BinaryReader(ms);
			ID3D10BLENDSTATE_GETDESC newObj = new ID3D10BLENDSTATE_GETDESC();

			UInt64 iVal = 0;

			
			
			Load(ref iVal, br);
			newObj.ParentId = (UInt32)iVal;
			
			
			
			Load(ref iVal, br);
			newObj.ObjectId = (UInt32)iVal;
			
			
			
			
			// If this flag is false, pDesc is left at its default and no description bytes are
			// consumed.
			newObj.bpDescPtr = br.ReadBoolean();
			if(newObj.bpDescPtr)
			{
				// LoadD3D10_BLEND_DESC continues on the same reader, so it must consume exactly
				// the bytes EncodeD3D10_BLEND_DESC wrote.
				newObj.pDesc = LoadD3D10_BLEND_DESC(br);
			}
			
			
			
			return newObj;
		}

		/// <summary>
		/// Writes the flag-gated description with no Return field, matching
		/// LoadID3D10BLENDSTATE_GETDESC.
		/// </summary>
		public static byte[] EncodeID3D10BLENDSTATE_GETDESC(ID3D10BLENDSTATE_GETDESC in_pObject)
		{
			
			byte[] pData = new byte[in_pObject.EncodeSize];

			
			

			MemoryStream ms = new MemoryStream(pData, 0, pData.Length); 
			BinaryWriter bw = new BinaryWriter(ms);

			UInt64 iVal;

			iVal = in_pObject.ParentId;
			bw.Write(iVal);
			iVal = in_pObject.ObjectId;
			bw.Write(iVal);
			
			bw.Write(in_pObject.bpDescPtr);
			if(in_pObject.bpDescPtr)
			{
				// The description is written only when the flag is true, so a false flag yields a
				// record of the two slots plus one flag byte.
				EncodeD3D10_BLEND_DESC(bw,in_pObject.pDesc);
			}
		
			

			return pData;
			
			
			
		}

		/// <summary>
		/// Like GETDESC, this layout carries no Return. After the identifiers comes a single
		/// ppDevice slot.
		/// </summary>
		public static ID3D10BLENDSTATE_GETDEVICE LoadID3D10BLENDSTATE_GETDEVICE(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length); 
			BinaryReader br = new BinaryReader(ms);
			ID3D10BLENDSTATE_GETDEVICE newObj = new ID3D10BLENDSTATE_GETDEVICE();

			UInt64 iVal = 0;

			
			
			Load(ref iVal, br);
			newObj.ParentId = (UInt32)iVal;
			
			
			
			Load(ref iVal, br);
			newObj.ObjectId = (UInt32)iVal;
			
			
			
			
			// ppDevice goes through the same 64-bit slot and UInt32 narrowing as the identifiers.
			Load(ref iVal, br);
			newObj.ppDevice = (UInt32)iVal;
			
			
			
			return newObj;
		}

		public static byte[] EncodeID3D10BLENDSTATE_GETDEVICE(ID3D10BLENDSTATE_GETDEVICE in_pObject)
		{
			
			byte[] pData = new byte[in_pObject.EncodeSize];

			
			

			MemoryStream ms = new MemoryStream(pData, 0, pData.Length); 
			BinaryWriter bw = new BinaryWriter(ms);

			UInt64 iVal;

			iVal = in_pObject.ParentId;
			bw.Write(iVal);
			iVal = in_pObject.ObjectId;
			bw.Write(iVal);
			
			// ppDevice is widened into the shared UInt64 so its slot is eight bytes, matching the
			// loader.
			iVal = in_pObject.ppDevice;
			bw.Write(iVal);
		
			

			return pData;
			
			
			
		}

		/// <summary>
		/// Unlike the flag-gated SETPRIVATEDATA loader above, this one reads pDataSize and pData
		/// unconditionally after the guid.
		/// </summary>
		public static ID3D10BLENDSTATE_GETPRIVATEDATA LoadID3D10BLENDSTATE_GETPRIVATEDATA(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length); 
			BinaryReader br = new BinaryReader(ms);
			ID3D10BLENDSTATE_GETPRIVATEDATA newObj = new ID3D10BLENDSTATE_GETPRIVATEDATA();

			UInt64 iVal = 0;

			
			
			Load(ref iVal, br);
			newObj.ParentId = (UInt32)iVal;
			
			
			
			Load(ref iVal, br);
			newObj.ObjectId = (UInt32)iVal;
			
			
			
			
			Load(ref newObj.Return, br);
			newObj.guid = LoadGUID(br);
			
			// pDataSize is read with the overload for its own type, not through the 64-bit iVal
			// slot.
			Load(ref newObj.pDataSize, br);
			Load(ref newObj.pData, br);
			
			
			
			return newObj;
		}

		public static byte[] EncodeID3D10BLENDSTATE_GETPRIVATEDATA(ID3D10BLENDSTATE_GETPRIVATEDATA in_pObject)
		{
			
			byte[] pData = new byte[in_pObject.EncodeSize];

			
			

			MemoryStream ms = new MemoryStream(pData, 0, pData.Length); 
			BinaryWriter bw = new BinaryWriter(ms);

			UInt64 iVal;

			iVal = in_pObject.ParentId;
			bw.Write(iVal);
			iVal = in_pObject.ObjectId;
			bw.Write(iVal);
			bw.Write(in_pObject.Return);
			EncodeGUID(bw,in_pObject.guid);
			// pDataSize and pData are always written here; no flag byte separates them.
			bw.Write(in_pObject.pDataSize);
			bw.Write(in_pObject.pData);
		
			

			return pData;
			
			
			
		}

		/// <summary>
		/// The interface identifier is read into riid, and the output pointer becomes a narrowed
		/// 64-bit slot in ppvObject.
		/// </summary>
		public static ID3D10BLENDSTATE_QUERYINTERFACE LoadID3D10BLENDSTATE_QUERYINTERFACE(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length); 
			BinaryReader br = new BinaryReader(ms);
			ID3D10BLENDSTATE_QUERYINTERFACE newObj = new ID3D10BLENDSTATE_QUERYINTERFACE();

			UInt64 iVal = 0;

			
			
			Load(ref iVal, br);
			newObj.ParentId = (UInt32)iVal;
			
			
			
			Load(ref iVal, br);
			newObj.ObjectId = (UInt32)iVal;
			
			
			
			
			Load(ref newObj.Return, br);
			// LoadGUID advances the same reader, so riid has to sit exactly between Return and the
			// ppvObject slot.
			newObj.riid = LoadGUID(br);
			
			Load(ref iVal, br);
			newObj.ppvObject = (UInt32)iVal;
			
			
			
			
			return newObj;
		}

		public static byte[] EncodeID3D10BLENDSTATE_QUERYINTERFACE(ID3D10BLENDSTATE_QUERYINTERFACE in_pObject)
		{
			
			byte[] pData = new byte[in_pObject.EncodeSize];

			
			

			MemoryStream ms = new MemoryStream(pData, 0, pData.Length); 
			BinaryWriter bw = new BinaryWriter(ms);

			UInt64 iVal;

			iVal = in_pObject.ParentId;
			bw.Write(iVal);
			iVal = in_pObject.ObjectId;
			bw.Write(iVal);
			bw.Write(in_pObject.Return);
			EncodeGUID(bw,in_pObject.riid);
			// ppvObject is widened to UInt64 so the loader's 64-bit read and UInt32 narrowing line
			// up.
			iVal = in_pObject.ppvObject;
			bw.Write(iVal);
		
			

			return pData;
			
			
			
		}

		/// <summary>
		/// Same three-field shape as the ADDREF loader: two identifiers and Return.
		/// </summary>
		public static ID3D10BLENDSTATE_RELEASE LoadID3D10BLENDSTATE_RELEASE(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length); 
			BinaryReader br = new BinaryReader(ms);
			ID3D10BLENDSTATE_RELEASE newObj = new ID3D10BLENDSTATE_RELEASE();

			UInt64 iVal = 0;

			
			
			Load(ref iVal, br);
			newObj.ParentId = (UInt32)iVal;
			
			
			
			Load(ref iVal, br);
			newObj.ObjectId = (UInt32)iVal;
			
			
			
			
			Load(ref newObj.Return, br);
			
			
			
			return newObj;
		}

		/// <summary>
		/// Writes the two identifier slots and Return and nothing else.
		/// </summary>
		public static byte[] EncodeID3D10BLENDSTATE_RELEASE(ID3D10BLENDSTATE_RELEASE in_pObject)
		{
			
			byte[] pData = new byte[in_pObject.EncodeSize];

			
			

			MemoryStream ms = new MemoryStream(pData, 0, pData.Length); 
			BinaryWriter bw = new BinaryWriter(ms);

			UInt64 iVal;

			iVal = in_pObject.ParentId;
			bw.Write(iVal);
			iVal = in_pObject.ObjectId;
			bw.Write(iVal);
			bw.Write(in_pObject.Return);
		
			

			return pData;
			
			
			
		}

		/// <summary>
		/// Unlike the BLENDSTATE1 variant, no presence flag precedes pData here; DataSize and pData
		/// are both read every time.
		/// </summary>
		public static ID3D10BLENDSTATE_SETPRIVATEDATA LoadID3D10BLENDSTATE_SETPRIVATEDATA(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length); 
			BinaryReader br = new BinaryReader(ms);
			ID3D10BLENDSTATE_SETPRIVATEDATA newObj = new ID3D10BLENDSTATE_SETPRIVATEDATA();

			UInt64 iVal = 0;

			
			
			Load(ref iVal, br);
			newObj.ParentId = (UInt32)iVal;
			
			
			
			Load(ref iVal, br);
			newObj.ObjectId = (UInt32)iVal;
			
			
			
			
			Load(ref newObj.Return, br);
			newObj.guid = LoadGUID(br);
			
			// DataSize and pData are read back to back, in the order
			// EncodeID3D10BLENDSTATE_SETPRIVATEDATA writes them.
			Load(ref newObj.DataSize, br);
			Load(ref newObj.pData, br);
			
			
			
			return newObj;
		}

		public static byte[] EncodeID3D10BLENDSTATE_SETPRIVATEDATA(ID3D10BLENDSTATE_SETPRIVATEDATA in_pObject)
		{
			
			byte[] pData = new byte[in_pObject.EncodeSize];

			
			

			MemoryStream ms = new MemoryStream(pData, 0, pData.Length); 
			BinaryWriter bw = new BinaryWriter(ms);

			UInt64 iVal;

			iVal = in_pObject.ParentId;
			bw.Write(iVal);
			iVal = in_pObject.ObjectId;
			bw.Write(iVal);
			bw.Write(in_pObject.Return);
			EncodeGUID(bw,in_pObject.guid);
			// Both fields are written without a flag byte, so the loader must not expect one.
			bw.Write(in_pObject.DataSize);
			bw.Write(in_pObject.pData);
		
			

			return pData;
			
			
			
		}

		/// <summary>
		/// Here pData is read with the overload for its own type, unlike the BLENDSTATE1 variant,
		/// which reads it through the 64-bit slot and narrows it.
		/// </summary>
		public static ID3D10BLENDSTATE_SETPRIVATEDATAINTERFACE LoadID3D10BLENDSTATE_SETPRIVATEDATAINTERFACE(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length); 
			BinaryReader br = new BinaryReader(ms);
			ID3D10BLENDSTATE_SETPRIVATEDATAINTERFACE newObj = new ID3D10BLENDSTATE_SETPRIVATEDATAINTERFACE();

			UInt64 iVal = 0;

			
			
			Load(ref iVal, br);
			newObj.ParentId = (UInt32)iVal;
			
			
			
			Load(ref iVal, br);
			newObj.ObjectId = (UInt32)iVal;
			
			
			
			
			Load(ref newObj.Return, br);
			newObj.guid = LoadGUID(br);
			
			// pData is the last field, so a layout change here affects only the tail of the
			// record.
			Load(ref newObj.pData, br);
			
			
			
			return newObj;
		}

		public static byte[] EncodeID3D10BLENDSTATE_SETPRIVATEDATAINTERFACE(ID3D10BLENDSTATE_SETPRIVATEDATAINTERFACE in_pObject)
		{
			
			byte[] pData = new byte[in_pObject.EncodeSize];

			
			

			MemoryStream ms = new MemoryStream(pData, 0, pData.Length); 
			BinaryWriter bw = new BinaryWriter(ms);

			UInt64 iVal;

			iVal = in_pObject.ParentId;
			bw.Write(iVal);
			iVal = in_pObject.ObjectId;
			bw.Write(iVal);
			bw.Write(in_pObject.Return);
			EncodeGUID(bw,in_pObject.guid);
			// pData is written directly with its own type's overload, with no widening into iVal.
			bw.Write(in_pObject.pData);
		
			

			return pData;
			
			
			
		}

		/// <summary>
		/// The shortest layout again: two identifiers and Return.
		/// </summary>
		public static ID3D10BLOB_ADDREF LoadID3D10BLOB_ADDREF(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length); 
			BinaryReader br = new BinaryReader(ms);
			ID3D10BLOB_ADDREF newObj = new ID3D10BLOB_ADDREF();

			UInt64 iVal = 0;

			
			
			Load(ref iVal, br);
			newObj.ParentId = (UInt32)iVal;
			
			
			
			Load(ref iVal, br);
			newObj.ObjectId = (UInt32)iVal;
			
			
			
			
			Load(ref newObj.Return, br);
			
			
			
			return newObj;
		}

		/// <summary>
		/// Writes the two identifier slots followed by Return.
		/// </summary>
		public static byte[] EncodeID3D10BLOB_ADDREF(ID3D10BLOB_ADDREF in_pObject)
		{
			
			byte[] pData = new byte[in_pObject.EncodeSize];

			
			

			MemoryStream ms = new MemoryStream(pData, 0, pData.Length); 
			BinaryWriter bw = new BinaryWriter(ms);

			UInt64 iVal;

			iVal = in_pObject.ParentId;
			bw.Write(iVal);
			iVal = in_pObject.ObjectId;
			bw.Write(iVal);
			bw.Write(in_pObject.Return);
		
			

			return pData;
			
			
			
		}

		/// <summary>
		/// Only Return follows the identifiers.
		/// </summary>
		public static ID3D10BLOB_GETBUFFERPOINTER LoadID3D10BLOB_GETBUFFERPOINTER(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length); 
			BinaryReader br = new BinaryReader(ms);
			ID3D10BLOB_GETBUFFERPOINTER newObj = new ID3D10BLOB_GETBUFFERPOINTER();

			UInt64 iVal = 0;

			
			
			Load(ref iVal, br);
			newObj.ParentId = (UInt32)iVal;
			
			
			
			Load(ref iVal, br);
			newObj.ObjectId = (UInt32)iVal;
			
			
			
			
			Load(ref newObj.Return, br);
			
			

			return newObj;
		}

		/// <summary>
		/// Produces two eight-byte identifier slots and then Return.
		/// </summary>
		public static byte[] EncodeID3D10BLOB_GETBUFFERPOINTER(ID3D10BLOB_GETBUFFERPOINTER in_pObject)
		{
			
			byte[] pData = new byte[in_pObject.EncodeSize];

			
			
			

			MemoryStream ms = new MemoryStream(pData, 0, pData.Length); 
			BinaryWriter bw = new BinaryWriter(ms);

			UInt64 iVal;

			iVal = in_pObject.ParentId;
			bw.Write(iVal);
			iVal = in_pObject.ObjectId;
			bw.Write(iVal);
			bw.Write(in_pObject.Return);
		

			return pData;
			
			
			
		}

		/// <summary>
		/// Reads the identifiers and Return, in the same order as its encoder.
		/// </summary>
		public static ID3D10BLOB_GETBUFFERSIZE LoadID3D10BLOB_GETBUFFERSIZE(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length); 
			BinaryReader br = new BinaryReader(ms);
			ID3D10BLOB_GETBUFFERSIZE newObj = new ID3D10BLOB_GETBUFFERSIZE();

			UInt64 iVal = 0;

			
			
			Load(ref iVal, br);
			newObj.ParentId = (UInt32)iVal;
			
			
			
			Load(ref iVal, br);
			newObj.ObjectId = (UInt32)iVal;
			
			
			
			
			Load(ref newObj.Return, br);
			
			
			
			return newObj;
		}

		/// <summary>
		/// Writes the same three fields that LoadID3D10BLOB_GETBUFFERSIZE reads.
		/// </summary>
		public static byte[] EncodeID3D10BLOB_GETBUFFERSIZE(ID3D10BLOB_GETBUFFERSIZE in_pObject)
		{
			
			byte[] pData = new byte[in_pObject.EncodeSize];

			
			

			MemoryStream ms = new MemoryStream(pData, 0, pData.Length); 
			BinaryWriter bw = new BinaryWriter(ms);

			UInt64 iVal;

			iVal = in_pObject.ParentId;
			bw.Write(iVal);
			iVal = in_pObject.ObjectId;
			bw.Write(iVal);
			bw.Write(in_pObject.Return);
		
			

			return pData;
			
			
			
		}

		/// <summary>
		/// Reads an interface identifier into iid, then a flag that decides whether ppv follows.
		/// </summary>
		public static ID3D10BLOB_QUERYINTERFACE LoadID3D10BLOB_QUERYINTERFACE(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length); 
			BinaryReader br = new BinaryReader(ms);
			ID3D10BLOB_QUERYINTERFACE newObj = new ID3D10BLOB_QUERYINTERFACE();

			UInt64 iVal = 0;

			
			
			Load(ref iVal, br);
			newObj.ParentId = (UInt32)iVal;
			
			
			
			Load(ref iVal, br);
			newObj.ObjectId = (UInt32)iVal;
			
			
			
			
			Load(ref newObj.Return, br);
			newObj.iid = LoadGUID(br);
			
			// The one-byte flag sits directly after iid. If it is false, ppv keeps its default and
			// nothing more is read.
			newObj.bppvPtr = br.ReadBoolean();
			if(newObj.bppvPtr)
			{
				Load(ref newObj.ppv, br);
			}
			
			
			
			
			return newObj;
		}

		public static byte[] EncodeID3D10BLOB_QUERYINTERFACE(ID3D10BLOB_QUERYINTERFACE in_pObject)
		{
			
			byte[] pData = new byte[in_pObject.EncodeSize];

			
			

			MemoryStream ms = new MemoryStream(pData, 0, pData.Length); 
			BinaryWriter bw = new BinaryWriter(ms);

			UInt64 iVal;

			iVal = in_pObject.ParentId;
			bw.Write(iVal);
			iVal = in_pObject.ObjectId;
			bw.Write(iVal);
			bw.Write(in_pObject.Return);
			EncodeGUID(bw,in_pObject.iid);
			// The flag is written before ppv, and ppv only when it is true, so the record's length
			// depends on the flag.
			bw.Write(in_pObject.bppvPtr);
			if(in_pObject.bppvPtr)
			{
				bw.Write(in_pObject.ppv);
			}
		
			

			return pData;
			
			
			
		}

		/// <summary>
		/// Two identifiers and Return, and nothing more.
		/// </summary>
		public static ID3D10BLOB_RELEASE LoadID3D10BLOB_RELEASE(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length); 
			BinaryReader br = new BinaryReader(ms);
			ID3D10BLOB_RELEASE newObj = new ID3D10BLOB_RELEASE();

			UInt64 iVal = 0;

			
			
			Load(ref iVal, br);
			newObj.ParentId = (UInt32)iVal;
			
			
			
			Load(ref iVal, br);
			newObj.ObjectId = (UInt32)iVal;
			
			
			
			
			Load(ref newObj.Return, br);
			
			
			
			return newObj;
		}

		/// <summary>
		/// Writes the identifiers widened to UInt64, then Return.
		/// </summary>
		public static byte[] EncodeID3D10BLOB_RELEASE(ID3D10BLOB_RELEASE in_pObject)
		{
			
			byte[] pData = new byte[in_pObject.EncodeSize];

			
			

			MemoryStream ms = new MemoryStream(pData, 0, pData.Length); 
			BinaryWriter bw = new BinaryWriter(ms);

			UInt64 iVal;

			iVal = in_pObject.ParentId;
			bw.Write(iVal);
			iVal = in_pObject.ObjectId;
			bw.Write(iVal);
			bw.Write(in_pObject.Return);
		
			

			return pData;
			
			
			
		}

		/// <summary>
		/// Reads the identifiers and Return.
		/// </summary>
		public static ID3D10BUFFER_ADDREF LoadID3D10BUFFER_ADDREF(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length); 
			BinaryReader br = new BinaryReader(ms);
			ID3D10BUFFER_ADDREF newObj = new ID3D10BUFFER_ADDREF();

			UInt64 iVal = 0;

			
			
			Load(ref iVal, br);
			newObj.ParentId = (UInt32)iVal;
			
			
			
			Load(ref iVal, br);
			newObj.ObjectId = (UInt32)iVal;
			
			
			
			
			Load(ref newObj.Return, br);
			
			
			
			return newObj;
		}

		/// <summary>
		/// Writes the same three fields, in the same order.
		/// </summary>
		public static byte[] EncodeID3D10BUFFER_ADDREF(ID3D10BUFFER_ADDREF in_pObject)
		{
			
			byte[] pData = new byte[in_pObject.EncodeSize];

			
			

			MemoryStream ms = new MemoryStream(pData, 0, pData.Length); 
			BinaryWriter bw = new BinaryWriter(ms);

			UInt64 iVal;

			iVal = in_pObject.ParentId;
			bw.Write(iVal);
			iVal = in_pObject.ObjectId;
			bw.Write(iVal);
			bw.Write(in_pObject.Return);
		
			

			return pData;
			
			
			
		}

		/// <summary>
		/// No Return here: the description flag follows ObjectId directly, just as in the
		/// blend-state GETDESC layout.
		/// </summary>
		public static ID3D10BUFFER_GETDESC LoadID3D10BUFFER_GETDESC(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length); 
			BinaryReader br = new BinaryReader(ms);
			ID3D10BUFFER_GETDESC newObj = new ID3D10BUFFER_GETDESC();

			UInt64 iVal = 0;

			
			
			Load(ref iVal, br);
			newObj.ParentId = (UInt32)iVal;
			
			
			
			Load(ref iVal, br);
			newObj.ObjectId = (UInt32)iVal;
			
			
			
			
			newObj.bpDescPtr = br.ReadBoolean();
			if(newObj.bpDescPtr)
			{
				// LoadD3D10_BUFFER_DESC reads from the same reader, so its byte count must match
				// what EncodeD3D10_BUFFER_DESC writes.
				newObj.pDesc = LoadD3D10_BUFFER_DESC(br);
			}
			
			
			
			return newObj;
		}

		public static byte[] EncodeID3D10BUFFER_GETDESC(ID3D10BUFFER_GETDESC in_pObject)
		{
			
			byte[] pData = new byte[in_pObject.EncodeSize];

			
			

			MemoryStream ms = new MemoryStream(pData, 0, pData.Length); 
			BinaryWriter bw = new BinaryWriter(ms);

			UInt64 iVal;

			iVal = in_pObject.ParentId;
			bw.Write(iVal);
			iVal = in_pObject.ObjectId;
			bw.Write(iVal);
			
			// The flag byte always goes out, and the description only when the flag is true.
			bw.Write(in_pObject.bpDescPtr);
			if(in_pObject.bpDescPtr)
			{
				EncodeD3D10_BUFFER_DESC(bw,in_pObject.pDesc);
			}
		
			

			return pData;
			
			
			
		}

		/// <summary>
		/// Reads the identifiers and then a ppDevice slot, with no Return.
		/// </summary>
		public static ID3D10BUFFER_GETDEVICE LoadID3D10BUFFER_GETDEVICE(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length); 
			BinaryReader br = new BinaryReader(ms);
			ID3D10BUFFER_GETDEVICE newObj = new ID3D10BUFFER_GETDEVICE();

			UInt64 iVal = 0;

			
			
			Load(ref iVal, br);
			newObj.ParentId = (UInt32)iVal;
			
			
			
			Load(ref iVal, br);
			newObj.ObjectId = (UInt32)iVal;
			
			
			
			
			// The ppDevice slot is narrowed to its low 32 bits.
			Load(ref iVal, br);
			newObj.ppDevice = (UInt32)iVal;
			
			
			
			return newObj;
		}

		public static byte[] EncodeID3D10BUFFER_GETDEVICE(ID3D10BUFFER_GETDEVICE in_pObject)
		{
			
			byte[] pData = new byte[in_pObject.EncodeSize];

			
			

			MemoryStream ms = new MemoryStream(pData, 0, pData.Length); 
			BinaryWriter bw = new BinaryWriter(ms);

			UInt64 iVal;

			iVal = in_pObject.ParentId;
			bw.Write(iVal);
			iVal = in_pObject.ObjectId;
			bw.Write(iVal);
			
			// ppDevice is widened so its slot stays eight bytes.
			iVal = in_pObject.ppDevice;
			bw.Write(iVal);
		
			

			return pData;
			
			
			
		}

		/// <summary>
		/// Reads the identifiers and Return only.
		/// </summary>
		public static ID3D10BUFFER_GETEVICTIONPRIORITY LoadID3D10BUFFER_GETEVICTIONPRIORITY(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length); 
			BinaryReader br = new BinaryReader(ms);
			ID3D10BUFFER_GETEVICTIONPRIORITY newObj = new ID3D10BUFFER_GETEVICTIONPRIORITY();

			UInt64 iVal = 0;

			
			
			Load(ref iVal, br);
			newObj.ParentId = (UInt32)iVal;
			
			
			
			Load(ref iVal, br);
			newObj.ObjectId = (UInt32)iVal;
			
			
			
			
			Load(ref newObj.Return, br);
			
			
			
			return newObj;
		}

		/// <summary>
		/// Writes the identifiers and Return, in the order its loader reads them.
		/// </summary>
		public static byte[] EncodeID3D10BUFFER_GETEVICTIONPRIORITY(ID3D10BUFFER_GETEVICTIONPRIORITY in_pObject)
		{
			
			byte[] pData = new byte[in_pObject.EncodeSize];

			
			

			MemoryStream ms = new MemoryStream(pData, 0, pData.Length); 
			BinaryWriter bw = new BinaryWriter(ms);

			UInt64 iVal;

			iVal = in_pObject.ParentId;
			bw.Write(iVal);
			iVal = in_pObject.ObjectId;
			bw.Write(iVal);
			bw.Write(in_pObject.Return);
		
			

			return pData;
			
			
			
		}

		/// <summary>
		/// After Return and the guid, pDataSize and pData are read every time, with no flag.
		/// </summary>
		public static ID3D10BUFFER_GETPRIVATEDATA LoadID3D10BUFFER_GETPRIVATEDATA(byte[] in_Data)
		{
			MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length); 
			BinaryReader br = new BinaryReader(ms);
			ID3D10BUFFER_GETPRIVATEDATA newObj = new ID3D10BUFFER_GETPRIVATEDATA();

			UInt64 iVal = 0;

			
			
			Load(ref iVal, br);
			newObj.ParentId = (UInt32)iVal;
			
			
			
			Load(ref iVal, br);
			newObj.ObjectId = (UInt32)iVal;
			
			
			
			
			Load(ref newObj.Return, br);
			newObj.guid = LoadGUID(br);
			
			// pDataSize comes before pData here too, matching the encoder's write order.
			Load(ref newObj.pDataSize, br);
			Load(ref newObj.pData, br);
			
			
			
			return newObj;
		}

		public static byte[] EncodeID3D10BUFFER_GETPRIVATEDATA(ID3D10BUFFER_GETPRIVATEDATA in_pObject)
		{
			
			byte[] pData = new byte[in_pObject.EncodeSize];

			
			

			MemoryStream ms = new MemoryStream(pData, 0, pData.Length); 
			BinaryWriter bw = new BinaryWriter(ms);

			UInt64 iVal;

			iVal = in_pObject.ParentId;
			bw.Write(iVal);
			iVal = in_pObject.ObjectId;
			bw.Write(iVal);
			bw.Write(in_pObject.Return);
			EncodeGUID(bw,in_pObject.guid);
			// No flag byte is written, so pDataSize and pData are present in every encoded record
			// of this type.
			bw.Write(in_pObject.pDataSize);
			bw.Write(in_pObject.pData);
		
			

			return pData;
			
			
			
		}

	}
}
