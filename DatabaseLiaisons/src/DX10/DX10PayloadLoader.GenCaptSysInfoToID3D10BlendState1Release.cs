using System;
using System.IO;

namespace Database.Liaisons.DX10
{
	/// <summary>
	/// Contains functions for converting captured DX10 data from
	/// OBPs into useful managed objects and vice-versa
	/// </summary>
	public partial class DX10PayloadLoader
	{ 
		#region GenCaptSysInfo
		/// <summary>
		/// Encodes a GenCaptSysInfo structure object
		/// The encoded data can be loaded at anytime using the corresponding Load function
		/// </summary>
		/// <param name="in_pObject">Object to encode</param>
		/// <returns>Encoded object data as an array of bytes</returns>
		public static byte[] EncodeGenCaptSysInfo(GenCaptSysInfo in_pObject)
		{
			// The output buffer has a fixed size taken from EncodeSize. A MemoryStream built over
			// an existing array cannot grow, so if EncodeSize is smaller than the bytes written, a
			// write throws NotSupportedException. If it is larger, the unused tail stays
			// zero-filled and is still returned.
			byte[] OutData = new byte[in_pObject.EncodeSize];
			UInt32 DataSize = 0;
			MemoryStream OutMemory = new MemoryStream(OutData, 0, OutData.Length);
			BinaryWriter OutWriter = new BinaryWriter(OutMemory);
			// The layout is the date length, the date bytes, the info length, then the info bytes.
			// Each length sits directly in front of its own array, so a reader must take the
			// length first to know how many bytes follow.
			OutWriter.Write(in_pObject.CaptureDate_str_length);
			DataSize = in_pObject.CaptureDate_str_length;
			// The array length passed here is the one just written to the stream, not the array's
			// own Length. This keeps the prefix and the payload in agreement.
			EncodeArray(OutWriter, in_pObject.Capture_Date, DataSize);
			OutWriter.Write(in_pObject.Info_str_length);
			DataSize = in_pObject.Info_str_length;
			EncodeArray(OutWriter, in_pObject.Info_string, DataSize);
			return OutData;
		}
		#endregion

		#region GenData
		/// <summary>
		/// Loads GenData from raw encoded data
		/// </summary>
		/// <param name="in_Data">Encoded data</param>
		/// <returns>Managed GenData object</returns>
		public static GenData LoadGenData(byte[] in_Data)
		{ 
			UInt32 DataSize = 0;
			MemoryStream Input = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader InputReader = new BinaryReader(Input);
			GenData pObject = new GenData();
			// The 32-bit length prefix comes first and decides how large an array is allocated. A
			// prefix of 0 yields an empty array and reads no further bytes.
			Load(ref pObject.DataSize, InputReader);
			DataSize = pObject.DataSize;
			// The array is sized from the stored prefix rather than from the bytes left in the
			// input. The prefix must therefore match what EncodeGenData wrote.
			pObject.Data = new byte[DataSize];
			LoadArray(ref pObject.Data, DataSize, InputReader);
			return pObject;
		}
		/// <summary>
		/// Encodes a GenData structure object
		/// The encoded data can be loaded at anytime using the corresponding Load function
		/// </summary>
		/// <param name="in_pObject">Object to encode</param>
		/// <returns>Encoded object data as an array of bytes</returns>
		public static byte[] EncodeGenData(GenData in_pObject)
		{ 
			byte[] OutData = new byte[in_pObject.EncodeSize];
			UInt32 DataSize = 0;
			MemoryStream OutMemory = new MemoryStream(OutData, 0, OutData.Length);
			BinaryWriter OutWriter = new BinaryWriter(OutMemory);
			// This writes the length prefix ahead of the bytes, matching the read order in
			// LoadGenData.
			OutWriter.Write(in_pObject.DataSize);
			DataSize = in_pObject.DataSize;
			EncodeArray(OutWriter, in_pObject.Data, DataSize);
			return OutData;
		}
		#endregion

		#region GenDataDiff
		/// <summary>
		/// Loads GenDataDiff from raw encoded data
		/// </summary>
		/// <param name="in_Data">Encoded data</param>
		/// <returns>Managed GenDataDiff object</returns>
		public static GenDataDiff LoadGenDataDiff(byte[] in_Data)
		{ 
			UInt32 DataSize = 0;
			MemoryStream Input = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader InputReader = new BinaryReader(Input);
			GenDataDiff pObject = new GenDataDiff();
			// Both sizes are read before either array. The layout is two lengths, then the chunk
			// headers, then the data. This differs from GenData, where the length and its bytes
			// are adjacent, so the two formats are not interchangeable.
			Load(ref pObject.ChunkHeadersSize, InputReader);
			Load(ref pObject.DataSize, InputReader);
			// The chunk headers array must be read before the data array because that is the order
			// the encoder writes them. For example, sizes of 4 and 10 put the headers at bytes 8
			// to 11 and the data at bytes 12 to 21.
			DataSize = pObject.ChunkHeadersSize;
			pObject.ChunkHeadersData = new byte[DataSize];
			LoadArray(ref pObject.ChunkHeadersData, DataSize, InputReader);
			DataSize = pObject.DataSize;
			pObject.Data = new byte[DataSize];
			LoadArray(ref pObject.Data, DataSize, InputReader);
			return pObject;
		}
		/// <summary>
		/// Encodes a GenDataDiff structure object
		/// The encoded data can be loaded at anytime using the corresponding Load function
		/// </summary>
		/// <param name="in_pObject">Object to encode</param>
		/// <returns>Encoded object data as an array of bytes</returns>
		public static byte[] EncodeGenDataDiff(GenDataDiff in_pObject)
		{ 
			byte[] OutData = new byte[in_pObject.EncodeSize];
			UInt32 DataSize = 0;
			MemoryStream OutMemory = new MemoryStream(OutData, 0, OutData.Length);
			BinaryWriter OutWriter = new BinaryWriter(OutMemory);
			// These two lengths are written back to back, before any payload, to mirror
			// LoadGenDataDiff. Reordering them on one side only would swap the header and data
			// sizes when loading.
			OutWriter.Write(in_pObject.ChunkHeadersSize);
			OutWriter.Write(in_pObject.DataSize);
			DataSize = in_pObject.ChunkHeadersSize;
			EncodeArray(OutWriter, in_pObject.ChunkHeadersData, DataSize);
			DataSize = in_pObject.DataSize;
			EncodeArray(OutWriter, in_pObject.Data, DataSize);
			return OutData;
		}
		#endregion

		#region ID3D10ASYNCHRONOUS_ADDREF
		/// <summary>
		/// Loads ID3D10ASYNCHRONOUS_ADDREF from raw encoded data
		/// </summary>
		/// <param name="in_Data">Encoded data</param>
		/// <returns>Managed ID3D10ASYNCHRONOUS_ADDREF object</returns>
		public static ID3D10ASYNCHRONOUS_ADDREF LoadID3D10ASYNCHRONOUS_ADDREF(byte[] in_Data)
		{ 
			MemoryStream Input = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader InputReader = new BinaryReader(Input);
			ID3D10ASYNCHRONOUS_ADDREF pObject = new ID3D10ASYNCHRONOUS_ADDREF();
			// Each ID is stored on disk as an 8-byte UInt64 and narrowed to UInt32 here. Only the
			// low 32 bits survive. For example, a stored value of 0x1_0000_0005 loads as 5.
			UInt64 OutLoc1 = 0;
			Load(ref OutLoc1, InputReader);
			// The unchecked cast drops the upper bits instead of throwing. This holds because a C#
			// project does not enable checked arithmetic by default.
			pObject.ParentId = (UInt32) OutLoc1;
			UInt64 OutLoc2 = 0;
			Load(ref OutLoc2, InputReader);
			pObject.ObjectId = (UInt32) OutLoc2;
			// Return follows the two 8-byte IDs, so it starts at byte offset 16 of the payload.
			Load(ref pObject.Return, InputReader);
			return pObject;
		}
		/// <summary>
		/// Encodes a ID3D10ASYNCHRONOUS_ADDREF structure object
		/// The encoded data can be loaded at anytime using the corresponding Load function
		/// </summary>
		/// <param name="in_pObject">Object to encode</param>
		/// <returns>Encoded object data as an array of bytes</returns>
		public static byte[] EncodeID3D10ASYNCHRONOUS_ADDREF(ID3D10ASYNCHRONOUS_ADDREF in_pObject)
		{ 
			byte[] OutData = new byte[in_pObject.EncodeSize];
			MemoryStream OutMemory = new MemoryStream(OutData, 0, OutData.Length);
			BinaryWriter OutWriter = new BinaryWriter(OutMemory);
			// The 32-bit IDs are widened to 64 bits before writing, so each one takes 8 bytes. The
			// loaders read them back as UInt64 and narrow them. A value written here always
			// round-trips unchanged because it came from a UInt32.
			UInt64 OutLoc1 = in_pObject.ParentId;
			OutWriter.Write(OutLoc1);
			UInt64 OutLoc2 = in_pObject.ObjectId;
			OutWriter.Write(OutLoc2);
			OutWriter.Write(in_pObject.Return);
			return OutData;
		}
		#endregion

		#region ID3D10ASYNCHRONOUS_BEGIN
		/// <summary>
		/// Loads ID3D10ASYNCHRONOUS_BEGIN from raw encoded data
		/// </summary>
		/// <param name="in_Data">Encoded data</param>
		/// <returns>Managed ID3D10ASYNCHRONOUS_BEGIN object</returns>
		public static ID3D10ASYNCHRONOUS_BEGIN LoadID3D10ASYNCHRONOUS_BEGIN(byte[] in_Data)
		{ 
			MemoryStream Input = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader InputReader = new BinaryReader(Input);
			ID3D10ASYNCHRONOUS_BEGIN pObject = new ID3D10ASYNCHRONOUS_BEGIN();
			// This record holds only the two IDs, with no return value. Its payload is exactly 16
			// bytes when EncodeSize matches.
			UInt64 OutLoc1 = 0;
			Load(ref OutLoc1, InputReader);
			pObject.ParentId = (UInt32) OutLoc1;
			UInt64 OutLoc2 = 0;
			Load(ref OutLoc2, InputReader);
			pObject.ObjectId = (UInt32) OutLoc2;
			return pObject;
		}
		/// <summary>
		/// Encodes a ID3D10ASYNCHRONOUS_BEGIN structure object
		/// The encoded data can be loaded at anytime using the corresponding Load function
		/// </summary>
		/// <param name="in_pObject">Object to encode</param>
		/// <returns>Encoded object data as an array of bytes</returns>
		public static byte[] EncodeID3D10ASYNCHRONOUS_BEGIN(ID3D10ASYNCHRONOUS_BEGIN in_pObject)
		{ 
			byte[] OutData = new byte[in_pObject.EncodeSize];
			MemoryStream OutMemory = new MemoryStream(OutData, 0, OutData.Length);
			BinaryWriter OutWriter = new BinaryWriter(OutMemory);
			// The layout is ParentId then ObjectId, each 8 bytes, and nothing else.
			UInt64 OutLoc1 = in_pObject.ParentId;
			OutWriter.Write(OutLoc1);
			UInt64 OutLoc2 = in_pObject.ObjectId;
			OutWriter.Write(OutLoc2);
			return OutData;
		}
		#endregion

		#region ID3D10ASYNCHRONOUS_END
		/// <summary>
		/// Loads ID3D10ASYNCHRONOUS_END from raw encoded data
		/// </summary>
		/// <param name="in_Data">Encoded data</param>
		/// <returns>Managed ID3D10ASYNCHRONOUS_END object</returns>
		public static ID3D10ASYNCHRONOUS_END LoadID3D10ASYNCHRONOUS_END(byte[] in_Data)
		{ 
			MemoryStream Input = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader InputReader = new BinaryReader(Input);
			ID3D10ASYNCHRONOUS_END pObject = new ID3D10ASYNCHRONOUS_END();
			// This has the same 16-byte layout as ID3D10ASYNCHRONOUS_BEGIN: two widened IDs and no
			// return value.
			UInt64 OutLoc1 = 0;
			Load(ref OutLoc1, InputReader);
			pObject.ParentId = (UInt32) OutLoc1;
			UInt64 OutLoc2 = 0;
			Load(ref OutLoc2, InputReader);
			pObject.ObjectId = (UInt32) OutLoc2;
			return pObject;
		}
		/// <summary>
		/// Encodes a ID3D10ASYNCHRONOUS_END structure object
		/// The encoded data can be loaded at anytime using the corresponding Load function
		/// </summary>
		/// <param name="in_pObject">Object to encode</param>
		/// <returns>Encoded object data as an array of bytes</returns>
		public static byte[] EncodeID3D10ASYNCHRONOUS_END(ID3D10ASYNCHRONOUS_END in_pObject)
		{ 
			byte[] OutData = new byte[in_pObject.EncodeSize];
			MemoryStream OutMemory = new MemoryStream(OutData, 0, OutData.Length);
			BinaryWriter OutWriter = new BinaryWriter(OutMemory);
			UInt64 OutLoc1 = in_pObject.ParentId;
			OutWriter.Write(OutLoc1);
			UInt64 OutLoc2 = in_pObject.ObjectId;
			OutWriter.Write(OutLoc2);
			return OutData;
		}
		#endregion

		#region ID3D10ASYNCHRONOUS_GETDATA
		/// <summary>
		/// Loads ID3D10ASYNCHRONOUS_GETDATA from raw encoded data
		/// </summary>
		/// <param name="in_Data">Encoded data</param>
		/// <returns>Managed ID3D10ASYNCHRONOUS_GETDATA object</returns>
		public static ID3D10ASYNCHRONOUS_GETDATA LoadID3D10ASYNCHRONOUS_GETDATA(byte[] in_Data)
		{ 
			MemoryStream Input = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader InputReader = new BinaryReader(Input);
			ID3D10ASYNCHRONOUS_GETDATA pObject = new ID3D10ASYNCHRONOUS_GETDATA();
			UInt64 OutLoc1 = 0;
			Load(ref OutLoc1, InputReader);
			pObject.ParentId = (UInt32) OutLoc1;
			UInt64 OutLoc2 = 0;
			Load(ref OutLoc2, InputReader);
			pObject.ObjectId = (UInt32) OutLoc2;
			Load(ref pObject.Return, InputReader);
			// Load bpDataPtr;
			pObject.bpDataPtr = InputReader.ReadBoolean();
			// Check for Read pointer
			if(pObject.bpDataPtr)
			{ 
				Load(ref pObject.pData, InputReader);
			} 
			// DataSize and GetDataFlags are always present, whatever the flag says. They follow
			// the optional field, so their offset shifts depending on whether pData was written.
			Load(ref pObject.DataSize, InputReader);
			Load(ref pObject.GetDataFlags, InputReader);
			return pObject;
		}
		/// <summary>
		/// Encodes a ID3D10ASYNCHRONOUS_GETDATA structure object
		/// The encoded data can be loaded at anytime using the corresponding Load function
		/// </summary>
		/// <param name="in_pObject">Object to encode</param>
		/// <returns>Encoded object data as an array of bytes</returns>
		public static byte[] EncodeID3D10ASYNCHRONOUS_GETDATA(ID3D10ASYNCHRONOUS_GETDATA in_pObject)
		{ 
			byte[] OutData = new byte[in_pObject.EncodeSize];
			MemoryStream OutMemory = new MemoryStream(OutData, 0, OutData.Length);
			BinaryWriter OutWriter = new BinaryWriter(OutMemory);
			UInt64 OutLoc1 = in_pObject.ParentId;
			OutWriter.Write(OutLoc1);
			UInt64 OutLoc2 = in_pObject.ObjectId;
			OutWriter.Write(OutLoc2);
			OutWriter.Write(in_pObject.Return);
			// The flag must be written even when it is false. The loader always reads it before
			// deciding whether pData follows.
			OutWriter.Write(in_pObject.bpDataPtr);
			// The optional field is written only under the same flag the loader tests. Writing it
			// unconditionally would misalign DataSize and GetDataFlags on load.
			if(in_pObject.bpDataPtr)
			{ 
				OutWriter.Write(in_pObject.pData);
			} 
			OutWriter.Write(in_pObject.DataSize);
			OutWriter.Write(in_pObject.GetDataFlags);
			return OutData;
		}
		#endregion

		#region ID3D10ASYNCHRONOUS_GETDATASIZE
		/// <summary>
		/// Loads ID3D10ASYNCHRONOUS_GETDATASIZE from raw encoded data
		/// </summary>
		/// <param name="in_Data">Encoded data</param>
		/// <returns>Managed ID3D10ASYNCHRONOUS_GETDATASIZE object</returns>
		public static ID3D10ASYNCHRONOUS_GETDATASIZE LoadID3D10ASYNCHRONOUS_GETDATASIZE(byte[] in_Data)
		{ 
			MemoryStream Input = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader InputReader = new BinaryReader(Input);
			ID3D10ASYNCHRONOUS_GETDATASIZE pObject = new ID3D10ASYNCHRONOUS_GETDATASIZE();
			UInt64 OutLoc1 = 0;
			Load(ref OutLoc1, InputReader);
			pObject.ParentId = (UInt32) OutLoc1;
			UInt64 OutLoc2 = 0;
			Load(ref OutLoc2, InputReader);
			pObject.ObjectId = (UInt32) OutLoc2;
			Load(ref pObject.Return, InputReader);
			return pObject;
		}
		/// <summary>
		/// Encodes a ID3D10ASYNCHRONOUS_GETDATASIZE structure object
		/// The encoded data can be loaded at anytime using the corresponding Load function
		/// </summary>
		/// <param name="in_pObject">Object to encode</param>
		/// <returns>Encoded object data as an array of bytes</returns>
		public static byte[] EncodeID3D10ASYNCHRONOUS_GETDATASIZE(ID3D10ASYNCHRONOUS_GETDATASIZE in_pObject)
		{ 
			byte[] OutData = new byte[in_pObject.EncodeSize];
			MemoryStream OutMemory = new MemoryStream(OutData, 0, OutData.Length);
			BinaryWriter OutWriter = new BinaryWriter(OutMemory);
			UInt64 OutLoc1 = in_pObject.ParentId;
			OutWriter.Write(OutLoc1);
			UInt64 OutLoc2 = in_pObject.ObjectId;
			OutWriter.Write(OutLoc2);
			OutWriter.Write(in_pObject.Return);
			return OutData;
		}
		#endregion

		#region ID3D10ASYNCHRONOUS_GETDEVICE
		/// <summary>
		/// Loads ID3D10ASYNCHRONOUS_GETDEVICE from raw encoded data
		/// </summary>
		/// <param name="in_Data">Encoded data</param>
		/// <returns>Managed ID3D10ASYNCHRONOUS_GETDEVICE object</returns>
		public static ID3D10ASYNCHRONOUS_GETDEVICE LoadID3D10ASYNCHRONOUS_GETDEVICE(byte[] in_Data)
		{ 
			MemoryStream Input = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader InputReader = new BinaryReader(Input);
			ID3D10ASYNCHRONOUS_GETDEVICE pObject = new ID3D10ASYNCHRONOUS_GETDEVICE();
			UInt64 OutLoc1 = 0;
			Load(ref OutLoc1, InputReader);
			pObject.ParentId = (UInt32) OutLoc1;
			UInt64 OutLoc2 = 0;
			Load(ref OutLoc2, InputReader);
			pObject.ObjectId = (UInt32) OutLoc2;
			// The device pointer is stored like the IDs: 8 bytes on disk, narrowed to UInt32 in
			// memory.
			UInt64 OutLoc4 = 0;
			Load(ref OutLoc4, InputReader);
			pObject.ppDevice = (UInt32) OutLoc4;
			return pObject;
		}
		/// <summary>
		/// Encodes a ID3D10ASYNCHRONOUS_GETDEVICE structure object
		/// The encoded data can be loaded at anytime using the corresponding Load function
		/// </summary>
		/// <param name="in_pObject">Object to encode</param>
		/// <returns>Encoded object data as an array of bytes</returns>
		public static byte[] EncodeID3D10ASYNCHRONOUS_GETDEVICE(ID3D10ASYNCHRONOUS_GETDEVICE in_pObject)
		{ 
			byte[] OutData = new byte[in_pObject.EncodeSize];
			MemoryStream OutMemory = new MemoryStream(OutData, 0, OutData.Length);
			BinaryWriter OutWriter = new BinaryWriter(OutMemory);
			UInt64 OutLoc1 = in_pObject.ParentId;
			OutWriter.Write(OutLoc1);
			UInt64 OutLoc2 = in_pObject.ObjectId;
			OutWriter.Write(OutLoc2);
			// ppDevice is widened to 8 bytes so it occupies the same width the loader reads.
			UInt64 OutLoc4 = in_pObject.ppDevice;
			OutWriter.Write(OutLoc4);
			return OutData;
		}
		#endregion

		#region ID3D10ASYNCHRONOUS_GETPRIVATEDATA
		/// <summary>
		/// Loads ID3D10ASYNCHRONOUS_GETPRIVATEDATA from raw encoded data
		/// </summary>
		/// <param name="in_Data">Encoded data</param>
		/// <returns>Managed ID3D10ASYNCHRONOUS_GETPRIVATEDATA object</returns>
		public static ID3D10ASYNCHRONOUS_GETPRIVATEDATA LoadID3D10ASYNCHRONOUS_GETPRIVATEDATA(byte[] in_Data)
		{ 
			MemoryStream Input = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader InputReader = new BinaryReader(Input);
			ID3D10ASYNCHRONOUS_GETPRIVATEDATA pObject = new ID3D10ASYNCHRONOUS_GETPRIVATEDATA();
			UInt64 OutLoc1 = 0;
			Load(ref OutLoc1, InputReader);
			pObject.ParentId = (UInt32) OutLoc1;
			UInt64 OutLoc2 = 0;
			Load(ref OutLoc2, InputReader);
			pObject.ObjectId = (UInt32) OutLoc2;
			Load(ref pObject.Return, InputReader);
			// The GUID is read through the shared helper between Return and the data fields. Its
			// encoded width is whatever EncodeGUID writes, and the two must stay matched.
			pObject.guid = LoadGUID(InputReader);
			// In this record, pDataSize and pData are always present with no presence flags. This
			// differs from ID3D10BLENDSTATE1_GETPRIVATEDATA, where each field is guarded by a
			// flag.
			Load(ref pObject.pDataSize, InputReader);
			Load(ref pObject.pData, InputReader);
			return pObject;
		}
		/// <summary>
		/// Encodes a ID3D10ASYNCHRONOUS_GETPRIVATEDATA structure object
		/// The encoded data can be loaded at anytime using the corresponding Load function
		/// </summary>
		/// <param name="in_pObject">Object to encode</param>
		/// <returns>Encoded object data as an array of bytes</returns>
		public static byte[] EncodeID3D10ASYNCHRONOUS_GETPRIVATEDATA(ID3D10ASYNCHRONOUS_GETPRIVATEDATA in_pObject)
		{ 
			byte[] OutData = new byte[in_pObject.EncodeSize];
			MemoryStream OutMemory = new MemoryStream(OutData, 0, OutData.Length);
			BinaryWriter OutWriter = new BinaryWriter(OutMemory);
			UInt64 OutLoc1 = in_pObject.ParentId;
			OutWriter.Write(OutLoc1);
			UInt64 OutLoc2 = in_pObject.ObjectId;
			OutWriter.Write(OutLoc2);
			OutWriter.Write(in_pObject.Return);
			// The GUID is written in the same position the loader expects: after Return and before
			// pDataSize.
			EncodeGUID(OutWriter, in_pObject.guid);
			OutWriter.Write(in_pObject.pDataSize);
			OutWriter.Write(in_pObject.pData);
			return OutData;
		}
		#endregion

		#region ID3D10ASYNCHRONOUS_QUERYINTERFACE
		/// <summary>
		/// Loads ID3D10ASYNCHRONOUS_QUERYINTERFACE from raw encoded data
		/// </summary>
		/// <param name="in_Data">Encoded data</param>
		/// <returns>Managed ID3D10ASYNCHRONOUS_QUERYINTERFACE object</returns>
		public static ID3D10ASYNCHRONOUS_QUERYINTERFACE LoadID3D10ASYNCHRONOUS_QUERYINTERFACE(byte[] in_Data)
		{ 
			MemoryStream Input = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader InputReader = new BinaryReader(Input);
			ID3D10ASYNCHRONOUS_QUERYINTERFACE pObject = new ID3D10ASYNCHRONOUS_QUERYINTERFACE();
			UInt64 OutLoc1 = 0;
			Load(ref OutLoc1, InputReader);
			pObject.ParentId = (UInt32) OutLoc1;
			UInt64 OutLoc2 = 0;
			Load(ref OutLoc2, InputReader);
			pObject.ObjectId = (UInt32) OutLoc2;
			Load(ref pObject.Return, InputReader);
			pObject.riid = LoadGUID(InputReader);
			// ppvObject follows the interface GUID and uses the 8-byte-on-disk, 32-bit-in-memory
			// convention.
			UInt64 OutLoc5 = 0;
			Load(ref OutLoc5, InputReader);
			pObject.ppvObject = (UInt32) OutLoc5;
			return pObject;
		}
		/// <summary>
		/// Encodes a ID3D10ASYNCHRONOUS_QUERYINTERFACE structure object
		/// The encoded data can be loaded at anytime using the corresponding Load function
		/// </summary>
		/// <param name="in_pObject">Object to encode</param>
		/// <returns>Encoded object data as an array of bytes</returns>
		public static byte[] EncodeID3D10ASYNCHRONOUS_QUERYINTERFACE(ID3D10ASYNCHRONOUS_QUERYINTERFACE in_pObject)
		{ 
			byte[] OutData = new byte[in_pObject.EncodeSize];
			MemoryStream OutMemory = new MemoryStream(OutData, 0, OutData.Length);
			BinaryWriter OutWriter = new BinaryWriter(OutMemory);
			UInt64 OutLoc1 = in_pObject.ParentId;
			OutWriter.Write(OutLoc1);
			UInt64 OutLoc2 = in_pObject.ObjectId;
			OutWriter.Write(OutLoc2);
			OutWriter.Write(in_pObject.Return);
			EncodeGUID(OutWriter, in_pObject.riid);
			// The interface pointer is widened to 8 bytes to match the loader's UInt64 read.
			UInt64 OutLoc5 = in_pObject.ppvObject;
			OutWriter.Write(OutLoc5);
			return OutData;
		}
		#endregion

		#region ID3D10ASYNCHRONOUS_RELEASE
		/// <summary>
		/// Loads ID3D10ASYNCHRONOUS_RELEASE from raw encoded data
		/// </summary>
		/// <param name="in_Data">Encoded data</param>
		/// <returns>Managed ID3D10ASYNCHRONOUS_RELEASE object</returns>
		public static ID3D10ASYNCHRONOUS_RELEASE LoadID3D10ASYNCHRONOUS_RELEASE(byte[] in_Data)
		{ 
			MemoryStream Input = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader InputReader = new BinaryReader(Input);
			ID3D10ASYNCHRONOUS_RELEASE pObject = new ID3D10ASYNCHRONOUS_RELEASE();
			UInt64 OutLoc1 = 0;
			Load(ref OutLoc1, InputReader);
			pObject.ParentId = (UInt32) OutLoc1;
			UInt64 OutLoc2 = 0;
			Load(ref OutLoc2, InputReader);
			pObject.ObjectId = (UInt32) OutLoc2;
			Load(ref pObject.Return, InputReader);
			return pObject;
		}
		/// <summary>
		/// Encodes a ID3D10ASYNCHRONOUS_RELEASE structure object
		/// The encoded data can be loaded at anytime using the corresponding Load function
		/// </summary>
		/// <param name="in_pObject">Object to encode</param>
		/// <returns>Encoded object data as an array of bytes</returns>
		public static byte[] EncodeID3D10ASYNCHRONOUS_RELEASE(ID3D10ASYNCHRONOUS_RELEASE in_pObject)
		{ 
			byte[] OutData = new byte[in_pObject.EncodeSize];
			MemoryStream OutMemory = new MemoryStream(OutData, 0, OutData.Length);
			BinaryWriter OutWriter = new BinaryWriter(OutMemory);
			UInt64 OutLoc1 = in_pObject.ParentId;
			OutWriter.Write(OutLoc1);
			UInt64 OutLoc2 = in_pObject.ObjectId;
			OutWriter.Write(OutLoc2);
			OutWriter.Write(in_pObject.Return);
			return OutData;
		}
		#endregion

		#region ID3D10ASYNCHRONOUS_SETPRIVATEDATA
		/// <summary>
		/// Loads ID3D10ASYNCHRONOUS_SETPRIVATEDATA from raw encoded data
		/// </summary>
		/// <param name="in_Data">Encoded data</param>
		/// <returns>Managed ID3D10ASYNCHRONOUS_SETPRIVATEDATA object</returns>
		public static ID3D10ASYNCHRONOUS_SETPRIVATEDATA LoadID3D10ASYNCHRONOUS_SETPRIVATEDATA(byte[] in_Data)
		{ 
			MemoryStream Input = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader InputReader = new BinaryReader(Input);
			ID3D10ASYNCHRONOUS_SETPRIVATEDATA pObject = new ID3D10ASYNCHRONOUS_SETPRIVATEDATA();
			UInt64 OutLoc1 = 0;
			Load(ref OutLoc1, InputReader);
			pObject.ParentId = (UInt32) OutLoc1;
			UInt64 OutLoc2 = 0;
			Load(ref OutLoc2, InputReader);
			pObject.ObjectId = (UInt32) OutLoc2;
			Load(ref pObject.Return, InputReader);
			// The order is guid, DataSize, then pData. DataSize here is a plain field, not a
			// length prefix for an array.
			pObject.guid = LoadGUID(InputReader);
			Load(ref pObject.DataSize, InputReader);
			Load(ref pObject.pData, InputReader);
			return pObject;
		}
		/// <summary>
		/// Encodes a ID3D10ASYNCHRONOUS_SETPRIVATEDATA structure object
		/// The encoded data can be loaded at anytime using the corresponding Load function
		/// </summary>
		/// <param name="in_pObject">Object to encode</param>
		/// <returns>Encoded object data as an array of bytes</returns>
		public static byte[] EncodeID3D10ASYNCHRONOUS_SETPRIVATEDATA(ID3D10ASYNCHRONOUS_SETPRIVATEDATA in_pObject)
		{ 
			byte[] OutData = new byte[in_pObject.EncodeSize];
			MemoryStream OutMemory = new MemoryStream(OutData, 0, OutData.Length);
			BinaryWriter OutWriter = new BinaryWriter(OutMemory);
			UInt64 OutLoc1 = in_pObject.ParentId;
			OutWriter.Write(OutLoc1);
			UInt64 OutLoc2 = in_pObject.ObjectId;
			OutWriter.Write(OutLoc2);
			OutWriter.Write(in_pObject.Return);
			EncodeGUID(OutWriter, in_pObject.guid);
			OutWriter.Write(in_pObject.DataSize);
			OutWriter.Write(in_pObject.pData);
			return OutData;
		}
		#endregion

		#region ID3D10ASYNCHRONOUS_SETPRIVATEDATAINTERFACE
		/// <summary>
		/// Loads ID3D10ASYNCHRONOUS_SETPRIVATEDATAINTERFACE from raw encoded data
		/// </summary>
		/// <param name="in_Data">Encoded data</param>
		/// <returns>Managed ID3D10ASYNCHRONOUS_SETPRIVATEDATAINTERFACE object</returns>
		public static ID3D10ASYNCHRONOUS_SETPRIVATEDATAINTERFACE LoadID3D10ASYNCHRONOUS_SETPRIVATEDATAINTERFACE(byte[] in_Data)
		{ 
			MemoryStream Input = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader InputReader = new BinaryReader(Input);
			ID3D10ASYNCHRONOUS_SETPRIVATEDATAINTERFACE pObject = new ID3D10ASYNCHRONOUS_SETPRIVATEDATAINTERFACE();
			UInt64 OutLoc1 = 0;
			Load(ref OutLoc1, InputReader);
			pObject.ParentId = (UInt32) OutLoc1;
			UInt64 OutLoc2 = 0;
			Load(ref OutLoc2, InputReader);
			pObject.ObjectId = (UInt32) OutLoc2;
			Load(ref pObject.Return, InputReader);
			// This variant has no size field. pData follows the GUID immediately.
			pObject.guid = LoadGUID(InputReader);
			Load(ref pObject.pData, InputReader);
			return pObject;
		}
		/// <summary>
		/// Encodes a ID3D10ASYNCHRONOUS_SETPRIVATEDATAINTERFACE structure object
		/// The encoded data can be loaded at anytime using the corresponding Load function
		/// </summary>
		/// <param name="in_pObject">Object to encode</param>
		/// <returns>Encoded object data as an array of bytes</returns>
		public static byte[] EncodeID3D10ASYNCHRONOUS_SETPRIVATEDATAINTERFACE(ID3D10ASYNCHRONOUS_SETPRIVATEDATAINTERFACE in_pObject)
		{ 
			byte[] OutData = new byte[in_pObject.EncodeSize];
			MemoryStream OutMemory = new MemoryStream(OutData, 0, OutData.Length);
			BinaryWriter OutWriter = new BinaryWriter(OutMemory);
			UInt64 OutLoc1 = in_pObject.ParentId;
			OutWriter.Write(OutLoc1);
			UInt64 OutLoc2 = in_pObject.ObjectId;
			OutWriter.Write(OutLoc2);
			OutWriter.Write(in_pObject.Return);
			EncodeGUID(OutWriter, in_pObject.guid);
			OutWriter.Write(in_pObject.pData);
			return OutData;
		}
		#endregion

		#region ID3D10BLENDSTATE1_ADDREF
		/// <summary>
		/// Loads ID3D10BLENDSTATE1_ADDREF from raw encoded data
		/// </summary>
		/// <param name="in_Data">Encoded data</param>
		/// <returns>Managed ID3D10BLENDSTATE1_ADDREF object</returns>
		public static ID3D10BLENDSTATE1_ADDREF LoadID3D10BLENDSTATE1_ADDREF(byte[] in_Data)
		{ 
			MemoryStream Input = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader InputReader = new BinaryReader(Input);
			ID3D10BLENDSTATE1_ADDREF pObject = new ID3D10BLENDSTATE1_ADDREF();
			UInt64 OutLoc1 = 0;
			Load(ref OutLoc1, InputReader);
			pObject.ParentId = (UInt32) OutLoc1;
			UInt64 OutLoc2 = 0;
			Load(ref OutLoc2, InputReader);
			pObject.ObjectId = (UInt32) OutLoc2;
			Load(ref pObject.Return, InputReader);
			return pObject;
		}
		/// <summary>
		/// Encodes a ID3D10BLENDSTATE1_ADDREF structure object
		/// The encoded data can be loaded at anytime using the corresponding Load function
		/// </summary>
		/// <param name="in_pObject">Object to encode</param>
		/// <returns>Encoded object data as an array of bytes</returns>
		public static byte[] EncodeID3D10BLENDSTATE1_ADDREF(ID3D10BLENDSTATE1_ADDREF in_pObject)
		{ 
			byte[] OutData = new byte[in_pObject.EncodeSize];
			MemoryStream OutMemory = new MemoryStream(OutData, 0, OutData.Length);
			BinaryWriter OutWriter = new BinaryWriter(OutMemory);
			UInt64 OutLoc1 = in_pObject.ParentId;
			OutWriter.Write(OutLoc1);
			UInt64 OutLoc2 = in_pObject.ObjectId;
			OutWriter.Write(OutLoc2);
			OutWriter.Write(in_pObject.Return);
			return OutData;
		}
		#endregion

		#region ID3D10BLENDSTATE1_GETDESC
		/// <summary>
		/// Loads ID3D10BLENDSTATE1_GETDESC from raw encoded data
		/// </summary>
		/// <param name="in_Data">Encoded data</param>
		/// <returns>Managed ID3D10BLENDSTATE1_GETDESC object</returns>
		public static ID3D10BLENDSTATE1_GETDESC LoadID3D10BLENDSTATE1_GETDESC(byte[] in_Data)
		{ 
			MemoryStream Input = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader InputReader = new BinaryReader(Input);
			ID3D10BLENDSTATE1_GETDESC pObject = new ID3D10BLENDSTATE1_GETDESC();
			UInt64 OutLoc1 = 0;
			Load(ref OutLoc1, InputReader);
			pObject.ParentId = (UInt32) OutLoc1;
			UInt64 OutLoc2 = 0;
			Load(ref OutLoc2, InputReader);
			pObject.ObjectId = (UInt32) OutLoc2;
			// Load bpDescPtr;
			pObject.bpDescPtr = InputReader.ReadBoolean();
			// Check for Read pointer
			if(pObject.bpDescPtr)
			{ 
				// The description is decoded by a shared struct loader. Its byte count is whatever
				// EncodeD3D10_BLEND_DESC produces.
				pObject.pDesc = LoadD3D10_BLEND_DESC(InputReader);
			} 
			return pObject;
		}
		/// <summary>
		/// Encodes a ID3D10BLENDSTATE1_GETDESC structure object
		/// The encoded data can be loaded at anytime using the corresponding Load function
		/// </summary>
		/// <param name="in_pObject">Object to encode</param>
		/// <returns>Encoded object data as an array of bytes</returns>
		public static byte[] EncodeID3D10BLENDSTATE1_GETDESC(ID3D10BLENDSTATE1_GETDESC in_pObject)
		{ 
			byte[] OutData = new byte[in_pObject.EncodeSize];
			MemoryStream OutMemory = new MemoryStream(OutData, 0, OutData.Length);
			BinaryWriter OutWriter = new BinaryWriter(OutMemory);
			UInt64 OutLoc1 = in_pObject.ParentId;
			OutWriter.Write(OutLoc1);
			UInt64 OutLoc2 = in_pObject.ObjectId;
			OutWriter.Write(OutLoc2);
			// The flag is always written so the loader can tell whether a description follows.
			OutWriter.Write(in_pObject.bpDescPtr);
			if(in_pObject.bpDescPtr)
			{ 
				// The description is written only when flagged, mirroring
				// LoadID3D10BLENDSTATE1_GETDESC.
				EncodeD3D10_BLEND_DESC(OutWriter, in_pObject.pDesc);
			} 
			return OutData;
		}
		#endregion

		#region ID3D10BLENDSTATE1_GETDESC1
		/// <summary>
		/// Loads ID3D10BLENDSTATE1_GETDESC1 from raw encoded data
		/// </summary>
		/// <param name="in_Data">Encoded data</param>
		/// <returns>Managed ID3D10BLENDSTATE1_GETDESC1 object</returns>
		public static ID3D10BLENDSTATE1_GETDESC1 LoadID3D10BLENDSTATE1_GETDESC1(byte[] in_Data)
		{ 
			MemoryStream Input = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader InputReader = new BinaryReader(Input);
			ID3D10BLENDSTATE1_GETDESC1 pObject = new ID3D10BLENDSTATE1_GETDESC1();
			UInt64 OutLoc1 = 0;
			Load(ref OutLoc1, InputReader);
			pObject.ParentId = (UInt32) OutLoc1;
			UInt64 OutLoc2 = 0;
			Load(ref OutLoc2, InputReader);
			pObject.ObjectId = (UInt32) OutLoc2;
			// Load bpDescPtr;
			pObject.bpDescPtr = InputReader.ReadBoolean();
			// Check for Read pointer
			if(pObject.bpDescPtr)
			{ 
				// This uses the DESC1 struct loader rather than the DESC one. The two are not
				// interchangeable, because the encoder writes the DESC1 form.
				pObject.pDesc = LoadD3D10_BLEND_DESC1(InputReader);
			} 
			return pObject;
		}
		/// <summary>
		/// Encodes a ID3D10BLENDSTATE1_GETDESC1 structure object
		/// The encoded data can be loaded at anytime using the corresponding Load function
		/// </summary>
		/// <param name="in_pObject">Object to encode</param>
		/// <returns>Encoded object data as an array of bytes</returns>
		public static byte[] EncodeID3D10BLENDSTATE1_GETDESC1(ID3D10BLENDSTATE1_GETDESC1 in_pObject)
		{ 
			byte[] OutData = new byte[in_pObject.EncodeSize];
			MemoryStream OutMemory = new MemoryStream(OutData, 0, OutData.Length);
			BinaryWriter OutWriter = new BinaryWriter(OutMemory);
			UInt64 OutLoc1 = in_pObject.ParentId;
			OutWriter.Write(OutLoc1);
			UInt64 OutLoc2 = in_pObject.ObjectId;
			OutWriter.Write(OutLoc2);
			OutWriter.Write(in_pObject.bpDescPtr);
			if(in_pObject.bpDescPtr)
			{ 
				// The DESC1 encoder is used here to match LoadD3D10_BLEND_DESC1 on the read side.
				EncodeD3D10_BLEND_DESC1(OutWriter, in_pObject.pDesc);
			} 
			return OutData;
		}
		#endregion

		#region ID3D10BLENDSTATE1_GETDEVICE
		/// <summary>
		/// Loads ID3D10BLENDSTATE1_GETDEVICE from raw encoded data
		/// </summary>
		/// <param name="in_Data">Encoded data</param>
		/// <returns>Managed ID3D10BLENDSTATE1_GETDEVICE object</returns>
		public static ID3D10BLENDSTATE1_GETDEVICE LoadID3D10BLENDSTATE1_GETDEVICE(byte[] in_Data)
		{ 
			MemoryStream Input = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader InputReader = new BinaryReader(Input);
			ID3D10BLENDSTATE1_GETDEVICE pObject = new ID3D10BLENDSTATE1_GETDEVICE();
			UInt64 OutLoc1 = 0;
			Load(ref OutLoc1, InputReader);
			pObject.ParentId = (UInt32) OutLoc1;
			UInt64 OutLoc2 = 0;
			Load(ref OutLoc2, InputReader);
			pObject.ObjectId = (UInt32) OutLoc2;
			UInt64 OutLoc4 = 0;
			Load(ref OutLoc4, InputReader);
			pObject.ppDevice = (UInt32) OutLoc4;
			return pObject;
		}
		/// <summary>
		/// Encodes a ID3D10BLENDSTATE1_GETDEVICE structure object
		/// The encoded data can be loaded at anytime using the corresponding Load function
		/// </summary>
		/// <param name="in_pObject">Object to encode</param>
		/// <returns>Encoded object data as an array of bytes</returns>
		public static byte[] EncodeID3D10BLENDSTATE1_GETDEVICE(ID3D10BLENDSTATE1_GETDEVICE in_pObject)
		{ 
			byte[] OutData = new byte[in_pObject.EncodeSize];
			MemoryStream OutMemory = new MemoryStream(OutData, 0, OutData.Length);
			BinaryWriter OutWriter = new BinaryWriter(OutMemory);
			UInt64 OutLoc1 = in_pObject.ParentId;
			OutWriter.Write(OutLoc1);
			UInt64 OutLoc2 = in_pObject.ObjectId;
			OutWriter.Write(OutLoc2);
			UInt64 OutLoc4 = in_pObject.ppDevice;
			OutWriter.Write(OutLoc4);
			return OutData;
		}
		#endregion

		#region ID3D10BLENDSTATE1_GETPRIVATEDATA
		/// <summary>
		/// Loads ID3D10BLENDSTATE1_GETPRIVATEDATA from raw encoded data
		/// </summary>
		/// <param name="in_Data">Encoded data</param>
		/// <returns>Managed ID3D10BLENDSTATE1_GETPRIVATEDATA object</returns>
		public static ID3D10BLENDSTATE1_GETPRIVATEDATA LoadID3D10BLENDSTATE1_GETPRIVATEDATA(byte[] in_Data)
		{ 
			MemoryStream Input = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader InputReader = new BinaryReader(Input);
			ID3D10BLENDSTATE1_GETPRIVATEDATA pObject = new ID3D10BLENDSTATE1_GETPRIVATEDATA();
			UInt64 OutLoc1 = 0;
			Load(ref OutLoc1, InputReader);
			pObject.ParentId = (UInt32) OutLoc1;
			UInt64 OutLoc2 = 0;
			Load(ref OutLoc2, InputReader);
			pObject.ObjectId = (UInt32) OutLoc2;
			Load(ref pObject.Return, InputReader);
			pObject.guid = LoadGUID(InputReader);
			// Load bpDataSizePtr;
			pObject.bpDataSizePtr = InputReader.ReadBoolean();
			// Check for Read pointer
			if(pObject.bpDataSizePtr)
			{ 
				// pDataSize is read only when its flag is set. Otherwise the next byte read is the
				// bpDataPtr flag.
				Load(ref pObject.pDataSize, InputReader);
			} 
			// Load bpDataPtr;
			pObject.bpDataPtr = InputReader.ReadBoolean();
			// Check for Read pointer
			if(pObject.bpDataPtr)
			{ 
				Load(ref pObject.pData, InputReader);
			} 
			return pObject;
		}
		/// <summary>
		/// Encodes a ID3D10BLENDSTATE1_GETPRIVATEDATA structure object
		/// The encoded data can be loaded at anytime using the corresponding Load function
		/// </summary>
		/// <param name="in_pObject">Object to encode</param>
		/// <returns>Encoded object data as an array of bytes</returns>
		public static byte[] EncodeID3D10BLENDSTATE1_GETPRIVATEDATA(ID3D10BLENDSTATE1_GETPRIVATEDATA in_pObject)
		{ 
			byte[] OutData = new byte[in_pObject.EncodeSize];
			MemoryStream OutMemory = new MemoryStream(OutData, 0, OutData.Length);
			BinaryWriter OutWriter = new BinaryWriter(OutMemory);
			UInt64 OutLoc1 = in_pObject.ParentId;
			OutWriter.Write(OutLoc1);
			UInt64 OutLoc2 = in_pObject.ObjectId;
			OutWriter.Write(OutLoc2);
			OutWriter.Write(in_pObject.Return);
			EncodeGUID(OutWriter, in_pObject.guid);
			// Both flags are written in the same interleaved order the loader reads: each flag
			// immediately followed by its optional value.
			OutWriter.Write(in_pObject.bpDataSizePtr);
			if(in_pObject.bpDataSizePtr)
			{ 
				OutWriter.Write(in_pObject.pDataSize);
			} 
			OutWriter.Write(in_pObject.bpDataPtr);
			if(in_pObject.bpDataPtr)
			{ 
				OutWriter.Write(in_pObject.pData);
			} 
			return OutData;
		}
		#endregion

		#region ID3D10BLENDSTATE1_QUERYINTERFACE
		/// <summary>
		/// Loads ID3D10BLENDSTATE1_QUERYINTERFACE from raw encoded data
		/// </summary>
		/// <param name="in_Data">Encoded data</param>
		/// <returns>Managed ID3D10BLENDSTATE1_QUERYINTERFACE object</returns>
		public static ID3D10BLENDSTATE1_QUERYINTERFACE LoadID3D10BLENDSTATE1_QUERYINTERFACE(byte[] in_Data)
		{ 
			MemoryStream Input = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader InputReader = new BinaryReader(Input);
			ID3D10BLENDSTATE1_QUERYINTERFACE pObject = new ID3D10BLENDSTATE1_QUERYINTERFACE();
			UInt64 OutLoc1 = 0;
			Load(ref OutLoc1, InputReader);
			pObject.ParentId = (UInt32) OutLoc1;
			UInt64 OutLoc2 = 0;
			Load(ref OutLoc2, InputReader);
			pObject.ObjectId = (UInt32) OutLoc2;
			Load(ref pObject.Return, InputReader);
			pObject.riid = LoadGUID(InputReader);
			UInt64 OutLoc5 = 0;
			Load(ref OutLoc5, InputReader);
			pObject.ppvObject = (UInt32) OutLoc5;
			return pObject;
		}
		/// <summary>
		/// Encodes a ID3D10BLENDSTATE1_QUERYINTERFACE structure object
		/// The encoded data can be loaded at anytime using the corresponding Load function
		/// </summary>
		/// <param name="in_pObject">Object to encode</param>
		/// <returns>Encoded object data as an array of bytes</returns>
		public static byte[] EncodeID3D10BLENDSTATE1_QUERYINTERFACE(ID3D10BLENDSTATE1_QUERYINTERFACE in_pObject)
		{ 
			byte[] OutData = new byte[in_pObject.EncodeSize];
			MemoryStream OutMemory = new MemoryStream(OutData, 0, OutData.Length);
			BinaryWriter OutWriter = new BinaryWriter(OutMemory);
			UInt64 OutLoc1 = in_pObject.ParentId;
			OutWriter.Write(OutLoc1);
			UInt64 OutLoc2 = in_pObject.ObjectId;
			OutWriter.Write(OutLoc2);
			OutWriter.Write(in_pObject.Return);
			EncodeGUID(OutWriter, in_pObject.riid);
			UInt64 OutLoc5 = in_pObject.ppvObject;
			OutWriter.Write(OutLoc5);
			return OutData;
		}
		#endregion

		#region ID3D10BLENDSTATE1_RELEASE
		/// <summary>
		/// Loads ID3D10BLENDSTATE1_RELEASE from raw encoded data
		/// </summary>
		/// <param name="in_Data">Encoded data</param>
		/// <returns>Managed ID3D10BLENDSTATE1_RELEASE object</returns>
		public static ID3D10BLENDSTATE1_RELEASE LoadID3D10BLENDSTATE1_RELEASE(byte[] in_Data)
		{ 
			MemoryStream Input = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader InputReader = new BinaryReader(Input);
			ID3D10BLENDSTATE1_RELEASE pObject = new ID3D10BLENDSTATE1_RELEASE();
			UInt64 OutLoc1 = 0;
			Load(ref OutLoc1, InputReader);
			pObject.ParentId = (UInt32) OutLoc1;
			UInt64 OutLoc2 = 0;
			Load(ref OutLoc2, InputReader);
			pObject.ObjectId = (UInt32) OutLoc2;
			Load(ref pObject.Return, InputReader);
			return pObject;
		}
		#endregion
	}
}
