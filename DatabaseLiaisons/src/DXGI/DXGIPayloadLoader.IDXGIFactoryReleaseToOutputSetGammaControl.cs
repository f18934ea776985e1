using System;
using System.IO;

namespace Database.Liaisons.DXGI
{
	public partial class DXGIPayloadLoader
	{

		/// <summary>
		/// Builds the payload for a factory Release record as ParentId, then ObjectId, then Return.
		/// LoadIDXGIOUTPUT_RELEASE and LoadIDXGIOUTPUT_ADDREF read this same layout.
		/// </summary>
		public static byte[] EncodeIDXGIFACTORY_RELEASE(IDXGIFACTORY_RELEASE in_pObject)
		{
			// The array is sized once from EncodeSize and never grows. If EncodeSize is smaller
			// than the bytes written, a write throws. If it is larger, the extra bytes stay zero
			// and go into the payload.
			byte[] ReturnBuffer = new byte[in_pObject.EncodeSize];
			// A MemoryStream over a caller-supplied array cannot expand, so EncodeSize must equal
			// the exact sum of the writes below.
			MemoryStream MemStream = new MemoryStream(ReturnBuffer, 0, ReturnBuffer.Length );
			BinaryWriter EncodeWriter = new BinaryWriter(MemStream);
			// write the ParentId of type uint as a ulong
			EncodeWriter.Write( (ulong)in_pObject.ParentId );
			// write the ObjectId of type uint as a ulong
			EncodeWriter.Write( (ulong)in_pObject.ObjectId );
			// write the Return value
			EncodeWriter.Write( in_pObject.Return );

			// The writer is not flushed before return. This works because BinaryWriter writes
			// straight into the MemoryStream, which writes into ReturnBuffer.
			return ReturnBuffer;
		}
		/// <summary>
		/// Reads a factory SetPrivateData record in the order EncodeIDXGIFACTORY_SETPRIVATEDATA
		/// writes it: ids, Return, Name, DataSize, presence byte, then pData only if present. The
		/// read order must match the write order field for field, or every later field is read from
		/// the wrong offset.
		/// </summary>
		public static IDXGIFACTORY_SETPRIVATEDATA LoadIDXGIFACTORY_SETPRIVATEDATA(byte[] in_Data)
		{
			// setup to read the buffer
			MemoryStream MemStream = new MemoryStream(in_Data, 0, in_Data.Length);
			// A payload shorter than the layout expects makes BinaryReader throw
			// EndOfStreamException. Any bytes left after the last field are ignored.
			BinaryReader DecodeReader = new BinaryReader(MemStream);
			IDXGIFACTORY_SETPRIVATEDATA ReturnStruct = new IDXGIFACTORY_SETPRIVATEDATA();
			// the ParentId is stored as a ulong and kept as a uint
			ulong TempParentId = 0;
			// Each id takes 8 bytes on disk even though it is kept as a uint. The first 16 bytes
			// of every payload are therefore the two ids.
			Load(ref TempParentId, DecodeReader);
			// The cast drops the high 32 bits. An id written from a uint always fits, so a round
			// trip returns the same value. A stored value above uint.MaxValue would come back
			// truncated.
			ReturnStruct.ParentId = (uint)TempParentId;
			// the ObjectId is stored as a ulong and kept as a uint
			ulong TempObjectId = 0;
			Load(ref TempObjectId, DecodeReader);
			ReturnStruct.ObjectId = (uint)TempObjectId;
			// read the Return value
			Load(ref ReturnStruct.Return, DecodeReader);
			// the Name is a GUID
			ReturnStruct.Name = LoadGUID(DecodeReader);
			// data size
			Load(ref ReturnStruct.DataSize, DecodeReader);
			// bpDataPtr is a boolean
			ReturnStruct.bpDataPtr = Convert.ToBoolean(DecodeReader.ReadByte());
			// if there is a pointer 
			if( ReturnStruct.bpDataPtr )
			{
				// pData is read only when the presence byte is nonzero. If the byte is zero, the
				// field keeps its default value and no bytes are consumed for it.
				Load(ref ReturnStruct.pData, DecodeReader);
			}

			return ReturnStruct;
		}
		/// <summary>
		/// Writes a SetPrivateData payload. The bool is written by BinaryWriter as a single byte, 1
		/// or 0, and the loader reads it back with ReadByte.
		/// </summary>
		public static byte[] EncodeIDXGIFACTORY_SETPRIVATEDATA(IDXGIFACTORY_SETPRIVATEDATA in_pObject)
		{
			// EncodeSize must count the pData bytes only when bpDataPtr is true. Otherwise the
			// buffer is too small when the flag is set, or carries trailing zeros when it is not.
			byte[] ReturnBuffer = new byte[in_pObject.EncodeSize];
			MemoryStream MemStream = new MemoryStream(ReturnBuffer, 0, ReturnBuffer.Length );
			BinaryWriter EncodeWriter = new BinaryWriter(MemStream);
			// write the ParentId of type uint as a ulong
			EncodeWriter.Write( (ulong)in_pObject.ParentId );
			// write the ObjectId of type uint as a ulong
			EncodeWriter.Write( (ulong)in_pObject.ObjectId );
			// write the Return value
			EncodeWriter.Write( in_pObject.Return );
			// the Name is a GUID
			EncodeGUID(EncodeWriter, in_pObject.Name);
			// write the DataSize
			EncodeWriter.Write( in_pObject.DataSize );
			// bpDataPtr is a boolean
			EncodeWriter.Write( in_pObject.bpDataPtr );
			// if bpDataPtr, write pData
			if( in_pObject.bpDataPtr )
				EncodeWriter.Write( in_pObject.pData );

			return ReturnBuffer;
		}

		/// <summary>
		/// The interface pointer is stored as an 8-byte value after the 16-byte Name and read back
		/// into a uint.
		/// </summary>
		public static IDXGIFACTORY_SETPRIVATEDATAINTERFACE LoadIDXGIFACTORY_SETPRIVATEDATAINTERFACE(byte[] in_Data)
		{
			// setup to read the buffer
			MemoryStream MemStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader DecodeReader = new BinaryReader(MemStream);
			IDXGIFACTORY_SETPRIVATEDATAINTERFACE ReturnStruct = new IDXGIFACTORY_SETPRIVATEDATAINTERFACE();
			// the ParentId is stored as a ulong and kept as a uint
			ulong TempParentId = 0;
			Load(ref TempParentId, DecodeReader);
			ReturnStruct.ParentId = (uint)TempParentId;
			// the ObjectId is stored as a ulong and kept as a uint
			ulong TempObjectId = 0;
			Load(ref TempObjectId, DecodeReader);
			ReturnStruct.ObjectId = (uint)TempObjectId;
			// read the Return value
			Load(ref ReturnStruct.Return, DecodeReader);
			// the Name is a GUID
			ReturnStruct.Name = LoadGUID(DecodeReader);
			// object pointer
			ulong TemppUnknown = 0;
			Load(ref TemppUnknown, DecodeReader);
			// Truncating to uint keeps round trips exact for values that came from a uint field,
			// as the encoder's field does.
			ReturnStruct.pUnknown = (uint)TemppUnknown;

			return ReturnStruct;
		}
		/// <summary>
		/// Field order must stay ids, Return, Name, pointer, matching
		/// LoadIDXGIFACTORY_SETPRIVATEDATAINTERFACE.
		/// </summary>
		public static byte[] EncodeIDXGIFACTORY_SETPRIVATEDATAINTERFACE(IDXGIFACTORY_SETPRIVATEDATAINTERFACE in_pObject)
		{
			byte[] ReturnBuffer = new byte[in_pObject.EncodeSize];
			MemoryStream MemStream = new MemoryStream(ReturnBuffer, 0, ReturnBuffer.Length );
			BinaryWriter EncodeWriter = new BinaryWriter(MemStream);
			// write the ParentId of type uint as a ulong
			EncodeWriter.Write( (ulong)in_pObject.ParentId );
			// write the ObjectId of type uint as a ulong
			EncodeWriter.Write( (ulong)in_pObject.ObjectId );
			// write the Return value
			EncodeWriter.Write( in_pObject.Return );
			// the Name is a GUID
			EncodeGUID(EncodeWriter, in_pObject.Name);
			// write the object pointer as a ulong
			EncodeWriter.Write( (ulong)in_pObject.pUnknown );

			return ReturnBuffer;
		}
		/// <summary>
		/// An AddRef record carries only the two ids and Return, so its payload is 16 bytes of ids
		/// followed by the Return value.
		/// </summary>
		public static IDXGIOUTPUT_ADDREF LoadIDXGIOUTPUT_ADDREF(byte[] in_Data)
		{
			// setup to read the buffer
			MemoryStream MemStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader DecodeReader = new BinaryReader(MemStream);
			IDXGIOUTPUT_ADDREF ReturnStruct = new IDXGIOUTPUT_ADDREF();
			// the ParentId is stored as a ulong and kept as a uint
			ulong TempParentId = 0;
			Load(ref TempParentId, DecodeReader);
			ReturnStruct.ParentId = (uint)TempParentId;
			// the ObjectId is stored as a ulong and kept as a uint
			ulong TempObjectId = 0;
			Load(ref TempObjectId, DecodeReader);
			ReturnStruct.ObjectId = (uint)TempObjectId;
			// read the Return value
			Load(ref ReturnStruct.Return, DecodeReader);

			return ReturnStruct;
		}
		public static byte[] EncodeIDXGIOUTPUT_ADDREF(IDXGIOUTPUT_ADDREF in_pObject)
		{
			byte[] ReturnBuffer = new byte[in_pObject.EncodeSize];
			MemoryStream MemStream = new MemoryStream(ReturnBuffer, 0, ReturnBuffer.Length );
			BinaryWriter EncodeWriter = new BinaryWriter(MemStream);
			// write the ParentId of type uint as a ulong
			EncodeWriter.Write( (ulong)in_pObject.ParentId );
			// write the ObjectId of type uint as a ulong
			EncodeWriter.Write( (ulong)in_pObject.ObjectId );
			// write the Return value
			EncodeWriter.Write( in_pObject.Return );

			return ReturnBuffer;
		}
		/// <summary>
		/// Each of the two optional mode descriptions is preceded by its own presence byte. The
		/// pointer value comes last and is always present.
		/// </summary>
		public static IDXGIOUTPUT_FINDCLOSESTMATCHINGMODE LoadIDXGIOUTPUT_FINDCLOSESTMATCHINGMODE(byte[] in_Data)
		{
			// setup to read the buffer
			MemoryStream MemStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader DecodeReader = new BinaryReader(MemStream);
			IDXGIOUTPUT_FINDCLOSESTMATCHINGMODE ReturnStruct = new IDXGIOUTPUT_FINDCLOSESTMATCHINGMODE();
			// the ParentId is stored as a ulong and kept as a uint
			ulong TempParentId = 0;
			Load(ref TempParentId, DecodeReader);
			ReturnStruct.ParentId = (uint)TempParentId;
			// the ObjectId is stored as a ulong and kept as a uint
			ulong TempObjectId = 0;
			Load(ref TempObjectId, DecodeReader);
			ReturnStruct.ObjectId = (uint)TempObjectId;
			// read the Return value
			Load(ref ReturnStruct.Return, DecodeReader);
			// bpModeToMatchPtr is a boolean
			ReturnStruct.bpModeToMatchPtr = Convert.ToBoolean(DecodeReader.ReadByte());
			// if there is a pointer 
			if( ReturnStruct.bpModeToMatchPtr )
			{
				// Only when the flag is set does LoadDXGI_MODE_DESC consume bytes. Reading it
				// unconditionally would shift bpClosestMatchPtr onto descriptor data.
				ReturnStruct.pModeToMatch = LoadDXGI_MODE_DESC(DecodeReader);
			}
			// bpClosestMatchPtr is a boolean
			ReturnStruct.bpClosestMatchPtr = Convert.ToBoolean(DecodeReader.ReadByte());
			// if there is a pointer 
			if( ReturnStruct.bpClosestMatchPtr )
			{
				ReturnStruct.pClosestMatch = LoadDXGI_MODE_DESC(DecodeReader);
			}
			// object pointer
			ulong TemppConcernedDevice = 0;
			Load(ref TemppConcernedDevice, DecodeReader);
			// This is always read, even when both descriptions are absent, because the encoder
			// always writes it.
			ReturnStruct.pConcernedDevice = (uint)TemppConcernedDevice;

			return ReturnStruct;
		}
		/// <summary>
		/// The layout is ids, Return, flag, optional descriptor, flag, optional descriptor, then an
		/// 8-byte pointer. EncodeSize must include each descriptor only when its flag is true.
		/// </summary>
		public static byte[] EncodeIDXGIOUTPUT_FINDCLOSESTMATCHINGMODE(IDXGIOUTPUT_FINDCLOSESTMATCHINGMODE in_pObject)
		{
			byte[] ReturnBuffer = new byte[in_pObject.EncodeSize];
			MemoryStream MemStream = new MemoryStream(ReturnBuffer, 0, ReturnBuffer.Length );
			BinaryWriter EncodeWriter = new BinaryWriter(MemStream);
			// write the ParentId of type uint as a ulong
			EncodeWriter.Write( (ulong)in_pObject.ParentId );
			// write the ObjectId of type uint as a ulong
			EncodeWriter.Write( (ulong)in_pObject.ObjectId );
			// write the Return value
			EncodeWriter.Write( in_pObject.Return );
			// bpModeToMatchPtr is a boolean
			EncodeWriter.Write( in_pObject.bpModeToMatchPtr );
			// if bpModeToMatchPtr, encode the struct
			if( in_pObject.bpModeToMatchPtr )
			{
				EncodeDXGI_MODE_DESC(EncodeWriter, in_pObject.pModeToMatch);
			}
			// bpClosestMatchPtr is a boolean
			EncodeWriter.Write( in_pObject.bpClosestMatchPtr );
			// if bpClosestMatchPtr, encode the struct
			if( in_pObject.bpClosestMatchPtr )
			{
				EncodeDXGI_MODE_DESC(EncodeWriter, in_pObject.pClosestMatch);
			}
			// write the pConcernedDevice as a ulong
			EncodeWriter.Write( (ulong)in_pObject.pConcernedDevice );

			return ReturnBuffer;
		}
		/// <summary>
		/// A GetDesc record has one optional output description behind a single presence byte.
		/// </summary>
		public static IDXGIOUTPUT_GETDESC LoadIDXGIOUTPUT_GETDESC(byte[] in_Data)
		{
			// setup to read the buffer
			MemoryStream MemStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader DecodeReader = new BinaryReader(MemStream);
			IDXGIOUTPUT_GETDESC ReturnStruct = new IDXGIOUTPUT_GETDESC();
			// the ParentId is stored as a ulong and kept as a uint
			ulong TempParentId = 0;
			Load(ref TempParentId, DecodeReader);
			ReturnStruct.ParentId = (uint)TempParentId;
			// the ObjectId is stored as a ulong and kept as a uint
			ulong TempObjectId = 0;
			Load(ref TempObjectId, DecodeReader);
			ReturnStruct.ObjectId = (uint)TempObjectId;
			// read the Return value
			Load(ref ReturnStruct.Return, DecodeReader);
			// bpDescPtr is a boolean
			ReturnStruct.bpDescPtr = Convert.ToBoolean(DecodeReader.ReadByte());
			// if there is a pointer 
			if( ReturnStruct.bpDescPtr )
			{
				ReturnStruct.pDesc = LoadDXGI_OUTPUT_DESC(DecodeReader);
			}

			return ReturnStruct;
		}
		public static byte[] EncodeIDXGIOUTPUT_GETDESC(IDXGIOUTPUT_GETDESC in_pObject)
		{
			// When bpDescPtr is false the payload ends right after the flag byte, so EncodeSize
			// must not count the description.
			byte[] ReturnBuffer = new byte[in_pObject.EncodeSize];
			MemoryStream MemStream = new MemoryStream(ReturnBuffer, 0, ReturnBuffer.Length );
			BinaryWriter EncodeWriter = new BinaryWriter(MemStream);
			// write the ParentId of type uint as a ulong
			EncodeWriter.Write( (ulong)in_pObject.ParentId );
			// write the ObjectId of type uint as a ulong
			EncodeWriter.Write( (ulong)in_pObject.ObjectId );
			// write the Return value
			EncodeWriter.Write( in_pObject.Return );
			// bpDescPtr is a boolean
			EncodeWriter.Write( in_pObject.bpDescPtr );
			// if bpDescPtr, encode the struct
			if( in_pObject.bpDescPtr )
			{
				EncodeDXGI_OUTPUT_DESC(EncodeWriter, in_pObject.pDesc);
			}

			return ReturnBuffer;
		}
		/// <summary>
		/// EnumFormat sits between Return and Flags as exactly 4 bytes. It must be read with
		/// ReadUInt32 to match the encoder's uint cast.
		/// </summary>
		public static IDXGIOUTPUT_GETDISPLAYMODELIST LoadIDXGIOUTPUT_GETDISPLAYMODELIST(byte[] in_Data)
		{
			// setup to read the buffer
			MemoryStream MemStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader DecodeReader = new BinaryReader(MemStream);
			IDXGIOUTPUT_GETDISPLAYMODELIST ReturnStruct = new IDXGIOUTPUT_GETDISPLAYMODELIST();
			// the ParentId is stored as a ulong and kept as a uint
			ulong TempParentId = 0;
			Load(ref TempParentId, DecodeReader);
			ReturnStruct.ParentId = (uint)TempParentId;
			// the ObjectId is stored as a ulong and kept as a uint
			ulong TempObjectId = 0;
			Load(ref TempObjectId, DecodeReader);
			ReturnStruct.ObjectId = (uint)TempObjectId;
			// read the Return value
			Load(ref ReturnStruct.Return, DecodeReader);
			// the EnumFormat is stored as a uint
			ReturnStruct.EnumFormat = (DXGI_FORMAT)DecodeReader.ReadUInt32();
			// read the Flags
			Load(ref ReturnStruct.Flags, DecodeReader);
			// bpNumModesPtr is a boolean
			ReturnStruct.bpNumModesPtr = Convert.ToBoolean(DecodeReader.ReadByte());
			// if there is a pointer 
			if( ReturnStruct.bpNumModesPtr )
			{
				// pNumModes is read with the same Load overload that matches the type written by
				// the encoder. Changing its type on one side only breaks the layout.
				Load(ref ReturnStruct.pNumModes, DecodeReader);
			}
			// bpDescPtr is a boolean
			ReturnStruct.bpDescPtr = Convert.ToBoolean(DecodeReader.ReadByte());
			// if there is a pointer 
			if( ReturnStruct.bpDescPtr )
			{
				// Only a single mode description is stored here, not a list.
				ReturnStruct.pDesc = LoadDXGI_MODE_DESC(DecodeReader);
			}

			return ReturnStruct;
		}
		/// <summary>
		/// The layout is ids, Return, 4-byte format, Flags, optional pNumModes, then an optional
		/// single mode description. Each optional field has its own flag byte in front.
		/// </summary>
		public static byte[] EncodeIDXGIOUTPUT_GETDISPLAYMODELIST(IDXGIOUTPUT_GETDISPLAYMODELIST in_pObject)
		{
			byte[] ReturnBuffer = new byte[in_pObject.EncodeSize];
			MemoryStream MemStream = new MemoryStream(ReturnBuffer, 0, ReturnBuffer.Length );
			BinaryWriter EncodeWriter = new BinaryWriter(MemStream);
			// write the ParentId of type uint as a ulong
			EncodeWriter.Write( (ulong)in_pObject.ParentId );
			// write the ObjectId of type uint as a ulong
			EncodeWriter.Write( (ulong)in_pObject.ObjectId );
			// write the Return value
			EncodeWriter.Write( in_pObject.Return );
			// EnumFormat is written as a uint which is 32bits
			EncodeWriter.Write( (uint)in_pObject.EnumFormat );
			// write the Flags
			EncodeWriter.Write( in_pObject.Flags );
			// bpNumModesPtr is a boolean
			EncodeWriter.Write( in_pObject.bpNumModesPtr );
			// if bpNumModesPtr, write pNumModes
			if( in_pObject.bpNumModesPtr )
				EncodeWriter.Write( in_pObject.pNumModes );
			// bpDescPtr is a boolean
			EncodeWriter.Write( in_pObject.bpDescPtr );
			// if bpDescPtr, encode the struct
			if( in_pObject.bpDescPtr )
			{
				EncodeDXGI_MODE_DESC(EncodeWriter, in_pObject.pDesc);
			}

			return ReturnBuffer;
		}
		/// <summary>
		/// A GetDisplaySurfaceData record stores only the destination pointer after Return, with no
		/// surface contents.
		/// </summary>
		public static IDXGIOUTPUT_GETDISPLAYSURFACEDATA LoadIDXGIOUTPUT_GETDISPLAYSURFACEDATA(byte[] in_Data)
		{
			// setup to read the buffer
			MemoryStream MemStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader DecodeReader = new BinaryReader(MemStream);
			IDXGIOUTPUT_GETDISPLAYSURFACEDATA ReturnStruct = new IDXGIOUTPUT_GETDISPLAYSURFACEDATA();
			// the ParentId is stored as a ulong and kept as a uint
			ulong TempParentId = 0;
			Load(ref TempParentId, DecodeReader);
			ReturnStruct.ParentId = (uint)TempParentId;
			// the ObjectId is stored as a ulong and kept as a uint
			ulong TempObjectId = 0;
			Load(ref TempObjectId, DecodeReader);
			ReturnStruct.ObjectId = (uint)TempObjectId;
			// read the Return value
			Load(ref ReturnStruct.Return, DecodeReader);
			// object pointer
			ulong TemppDestination = 0;
			Load(ref TemppDestination, DecodeReader);
			ReturnStruct.pDestination = (uint)TemppDestination;

			return ReturnStruct;
		}
		/// <summary>
		/// The layout is three 8-byte-wide slots around Return: ParentId, ObjectId, Return,
		/// pDestination.
		/// </summary>
		public static byte[] EncodeIDXGIOUTPUT_GETDISPLAYSURFACEDATA(IDXGIOUTPUT_GETDISPLAYSURFACEDATA in_pObject)
		{
			byte[] ReturnBuffer = new byte[in_pObject.EncodeSize];
			MemoryStream MemStream = new MemoryStream(ReturnBuffer, 0, ReturnBuffer.Length );
			BinaryWriter EncodeWriter = new BinaryWriter(MemStream);
			// write the ParentId of type uint as a ulong
			EncodeWriter.Write( (ulong)in_pObject.ParentId );
			// write the ObjectId of type uint as a ulong
			EncodeWriter.Write( (ulong)in_pObject.ObjectId );
			// write the Return value
			EncodeWriter.Write( in_pObject.Return );
			// write the pDestination as a ulong
			EncodeWriter.Write( (ulong)in_pObject.pDestination );

			return ReturnBuffer;
		}
		/// <summary>
		/// Frame statistics are present only when the flag byte is nonzero.
		/// </summary>
		public static IDXGIOUTPUT_GETFRAMESTATISTICS LoadIDXGIOUTPUT_GETFRAMESTATISTICS(byte[] in_Data)
		{
			// setup to read the buffer
			MemoryStream MemStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader DecodeReader = new BinaryReader(MemStream);
			IDXGIOUTPUT_GETFRAMESTATISTICS ReturnStruct = new IDXGIOUTPUT_GETFRAMESTATISTICS();
			// the ParentId is stored as a ulong and kept as a uint
			ulong TempParentId = 0;
			Load(ref TempParentId, DecodeReader);
			ReturnStruct.ParentId = (uint)TempParentId;
			// the ObjectId is stored as a ulong and kept as a uint
			ulong TempObjectId = 0;
			Load(ref TempObjectId, DecodeReader);
			ReturnStruct.ObjectId = (uint)TempObjectId;
			// read the Return value
			Load(ref ReturnStruct.Return, DecodeReader);
			// bpStatsPtr is a boolean
			ReturnStruct.bpStatsPtr = Convert.ToBoolean(DecodeReader.ReadByte());
			// if there is a pointer 
			if( ReturnStruct.bpStatsPtr )
			{
				ReturnStruct.pStats = LoadDXGI_FRAME_STATISTICS(DecodeReader);
			}

			return ReturnStruct;
		}
		/// <summary>
		/// EncodeSize must include the statistics block only when bpStatsPtr is true.
		/// </summary>
		public static byte[] EncodeIDXGIOUTPUT_GETFRAMESTATISTICS(IDXGIOUTPUT_GETFRAMESTATISTICS in_pObject)
		{
			byte[] ReturnBuffer = new byte[in_pObject.EncodeSize];
			MemoryStream MemStream = new MemoryStream(ReturnBuffer, 0, ReturnBuffer.Length );
			BinaryWriter EncodeWriter = new BinaryWriter(MemStream);
			// write the ParentId of type uint as a ulong
			EncodeWriter.Write( (ulong)in_pObject.ParentId );
			// write the ObjectId of type uint as a ulong
			EncodeWriter.Write( (ulong)in_pObject.ObjectId );
			// write the Return value
			EncodeWriter.Write( in_pObject.Return );
			// bpStatsPtr is a boolean
			EncodeWriter.Write( in_pObject.bpStatsPtr );
			// if bpStatsPtr, encode the struct
			if( in_pObject.bpStatsPtr )
			{
				EncodeDXGI_FRAME_STATISTICS(EncodeWriter, in_pObject.pStats);
			}

			return ReturnBuffer;
		}
		/// <summary>
		/// Shares its payload layout with the SetGammaControl loader: ids, Return, flag, optional
		/// gamma control.
		/// </summary>
		public static IDXGIOUTPUT_GETGAMMACONTROL LoadIDXGIOUTPUT_GETGAMMACONTROL(byte[] in_Data)
		{
			// setup to read the buffer
			MemoryStream MemStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader DecodeReader = new BinaryReader(MemStream);
			IDXGIOUTPUT_GETGAMMACONTROL ReturnStruct = new IDXGIOUTPUT_GETGAMMACONTROL();
			// the ParentId is stored as a ulong and kept as a uint
			ulong TempParentId = 0;
			Load(ref TempParentId, DecodeReader);
			ReturnStruct.ParentId = (uint)TempParentId;
			// the ObjectId is stored as a ulong and kept as a uint
			ulong TempObjectId = 0;
			Load(ref TempObjectId, DecodeReader);
			ReturnStruct.ObjectId = (uint)TempObjectId;
			// read the Return value
			Load(ref ReturnStruct.Return, DecodeReader);
			// bpArrayPtr is a boolean
			ReturnStruct.bpArrayPtr = Convert.ToBoolean(DecodeReader.ReadByte());
			// if there is a pointer 
			if( ReturnStruct.bpArrayPtr )
			{
				ReturnStruct.pArray = LoadDXGI_GAMMA_CONTROL(DecodeReader);
			}

			return ReturnStruct;
		}
		/// <summary>
		/// This must stay in step with EncodeIDXGIOUTPUT_SETGAMMACONTROL if records of either kind
		/// are read by the other's loader.
		/// </summary>
		public static byte[] EncodeIDXGIOUTPUT_GETGAMMACONTROL(IDXGIOUTPUT_GETGAMMACONTROL in_pObject)
		{
			byte[] ReturnBuffer = new byte[in_pObject.EncodeSize];
			MemoryStream MemStream = new MemoryStream(ReturnBuffer, 0, ReturnBuffer.Length );
			BinaryWriter EncodeWriter = new BinaryWriter(MemStream);
			// write the ParentId of type uint as a ulong
			EncodeWriter.Write( (ulong)in_pObject.ParentId );
			// write the ObjectId of type uint as a ulong
			EncodeWriter.Write( (ulong)in_pObject.ObjectId );
			// write the Return value
			EncodeWriter.Write( in_pObject.Return );
			// bpArrayPtr is a boolean
			EncodeWriter.Write( in_pObject.bpArrayPtr );
			// if bpArrayPtr, encode the struct
			if( in_pObject.bpArrayPtr )
			{
				EncodeDXGI_GAMMA_CONTROL(EncodeWriter, in_pObject.pArray);
			}

			return ReturnBuffer;
		}
		/// <summary>
		/// Gamma capabilities follow a single presence byte. No bytes follow when the byte is zero.
		/// </summary>
		public static IDXGIOUTPUT_GETGAMMACONTROLCAPABILITIES LoadIDXGIOUTPUT_GETGAMMACONTROLCAPABILITIES(byte[] in_Data)
		{
			// setup to read the buffer
			MemoryStream MemStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader DecodeReader = new BinaryReader(MemStream);
			IDXGIOUTPUT_GETGAMMACONTROLCAPABILITIES ReturnStruct = new IDXGIOUTPUT_GETGAMMACONTROLCAPABILITIES();
			// the ParentId is stored as a ulong and kept as a uint
			ulong TempParentId = 0;
			Load(ref TempParentId, DecodeReader);
			ReturnStruct.ParentId = (uint)TempParentId;
			// the ObjectId is stored as a ulong and kept as a uint
			ulong TempObjectId = 0;
			Load(ref TempObjectId, DecodeReader);
			ReturnStruct.ObjectId = (uint)TempObjectId;
			// read the Return value
			Load(ref ReturnStruct.Return, DecodeReader);
			// bpGammaCapsPtr is a boolean
			ReturnStruct.bpGammaCapsPtr = Convert.ToBoolean(DecodeReader.ReadByte());
			// if there is a pointer 
			if( ReturnStruct.bpGammaCapsPtr )
			{
				ReturnStruct.pGammaCaps = LoadDXGI_GAMMA_CONTROL_CAPABILITIES(DecodeReader);
			}

			return ReturnStruct;
		}
		/// <summary>
		/// EncodeSize must include the capabilities block only when bpGammaCapsPtr is true.
		/// </summary>
		public static byte[] EncodeIDXGIOUTPUT_GETGAMMACONTROLCAPABILITIES(IDXGIOUTPUT_GETGAMMACONTROLCAPABILITIES in_pObject)
		{
			byte[] ReturnBuffer = new byte[in_pObject.EncodeSize];
			MemoryStream MemStream = new MemoryStream(ReturnBuffer, 0, ReturnBuffer.Length );
			BinaryWriter EncodeWriter = new BinaryWriter(MemStream);
			// write the ParentId of type uint as a ulong
			EncodeWriter.Write( (ulong)in_pObject.ParentId );
			// write the ObjectId of type uint as a ulong
			EncodeWriter.Write( (ulong)in_pObject.ObjectId );
			// write the Return value
			EncodeWriter.Write( in_pObject.Return );
			// bpGammaCapsPtr is a boolean
			EncodeWriter.Write( in_pObject.bpGammaCapsPtr );
			// if bpGammaCapsPtr, encode the struct
			if( in_pObject.bpGammaCapsPtr )
			{
				EncodeDXGI_GAMMA_CONTROL_CAPABILITIES(EncodeWriter, in_pObject.pGammaCaps);
			}

			return ReturnBuffer;
		}
		/// <summary>
		/// riid takes 16 bytes before the 8-byte parent pointer slot.
		/// </summary>
		public static IDXGIOUTPUT_GETPARENT LoadIDXGIOUTPUT_GETPARENT(byte[] in_Data)
		{
			// setup to read the buffer
			MemoryStream MemStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader DecodeReader = new BinaryReader(MemStream);
			IDXGIOUTPUT_GETPARENT ReturnStruct = new IDXGIOUTPUT_GETPARENT();
			// the ParentId is stored as a ulong and kept as a uint
			ulong TempParentId = 0;
			Load(ref TempParentId, DecodeReader);
			ReturnStruct.ParentId = (uint)TempParentId;
			// the ObjectId is stored as a ulong and kept as a uint
			ulong TempObjectId = 0;
			Load(ref TempObjectId, DecodeReader);
			ReturnStruct.ObjectId = (uint)TempObjectId;
			// read the Return value
			Load(ref ReturnStruct.Return, DecodeReader);
			// the riid is a GUID
			ReturnStruct.riid = LoadGUID(DecodeReader);
			// object pointer
			ulong TemppParent = 0;
			Load(ref TemppParent, DecodeReader);
			// The stored pointer is truncated to 32 bits on load. A value written from the uint
			// field returns unchanged.
			ReturnStruct.ppParent = (uint)TemppParent;

			return ReturnStruct;
		}
		/// <summary>
		/// Field order must stay ids, Return, riid, pointer, matching
		/// LoadIDXGIOUTPUT_GETPRIVATEDATA's neighbour LoadIDXGIOUTPUT_GETPARENT.
		/// </summary>
		public static byte[] EncodeIDXGIOUTPUT_GETPARENT(IDXGIOUTPUT_GETPARENT in_pObject)
		{
			byte[] ReturnBuffer = new byte[in_pObject.EncodeSize];
			MemoryStream MemStream = new MemoryStream(ReturnBuffer, 0, ReturnBuffer.Length );
			BinaryWriter EncodeWriter = new BinaryWriter(MemStream);
			// write the ParentId of type uint as a ulong
			EncodeWriter.Write( (ulong)in_pObject.ParentId );
			// write the ObjectId of type uint as a ulong
			EncodeWriter.Write( (ulong)in_pObject.ObjectId );
			// write the Return value
			EncodeWriter.Write( in_pObject.Return );
			// the riid is a GUID
			EncodeGUID(EncodeWriter, in_pObject.riid);
			// write the object pointer as a ulong
			EncodeWriter.Write( (ulong)in_pObject.ppParent );

			return ReturnBuffer;
		}
		/// <summary>
		/// Two independent optional fields each carry their own presence byte. pDataSize can
		/// therefore be stored without pData, and the reverse.
		/// </summary>
		public static IDXGIOUTPUT_GETPRIVATEDATA LoadIDXGIOUTPUT_GETPRIVATEDATA(byte[] in_Data)
		{
			// setup to read the buffer
			MemoryStream MemStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader DecodeReader = new BinaryReader(MemStream);
			IDXGIOUTPUT_GETPRIVATEDATA ReturnStruct = new IDXGIOUTPUT_GETPRIVATEDATA();
			// the ParentId is stored as a ulong and kept as a uint
			ulong TempParentId = 0;
			Load(ref TempParentId, DecodeReader);
			ReturnStruct.ParentId = (uint)TempParentId;
			// the ObjectId is stored as a ulong and kept as a uint
			ulong TempObjectId = 0;
			Load(ref TempObjectId, DecodeReader);
			ReturnStruct.ObjectId = (uint)TempObjectId;
			// read the Return value
			Load(ref ReturnStruct.Return, DecodeReader);
			// the Name is a GUID
			ReturnStruct.Name = LoadGUID(DecodeReader);
			// bpDataSizePtr is a boolean
			ReturnStruct.bpDataSizePtr = Convert.ToBoolean(DecodeReader.ReadByte());
			// if there is a pointer 
			if( ReturnStruct.bpDataSizePtr )
			{
				// The size is read only when its flag is set. The next flag byte follows directly
				// after it.
				Load(ref ReturnStruct.pDataSize, DecodeReader);
			}
			// bpDataPtr is a boolean
			ReturnStruct.bpDataPtr = Convert.ToBoolean(DecodeReader.ReadByte());
			// if there is a pointer 
			if( ReturnStruct.bpDataPtr )
			{
				Load(ref ReturnStruct.pData, DecodeReader);
			}

			return ReturnStruct;
		}
		/// <summary>
		/// EncodeSize must add the pDataSize and pData widths only for the flags that are true.
		/// With both flags false, the payload ends after two zero bytes.
		/// </summary>
		public static byte[] EncodeIDXGIOUTPUT_GETPRIVATEDATA(IDXGIOUTPUT_GETPRIVATEDATA in_pObject)
		{
			byte[] ReturnBuffer = new byte[in_pObject.EncodeSize];
			MemoryStream MemStream = new MemoryStream(ReturnBuffer, 0, ReturnBuffer.Length );
			BinaryWriter EncodeWriter = new BinaryWriter(MemStream);
			// write the ParentId of type uint as a ulong
			EncodeWriter.Write( (ulong)in_pObject.ParentId );
			// write the ObjectId of type uint as a ulong
			EncodeWriter.Write( (ulong)in_pObject.ObjectId );
			// write the Return value
			EncodeWriter.Write( in_pObject.Return );
			// the Name is a GUID
			EncodeGUID(EncodeWriter, in_pObject.Name);
			// bpDataSizePtr is a boolean
			EncodeWriter.Write( in_pObject.bpDataSizePtr );
			// if bpDataSizePtr, write pDataSize
			if( in_pObject.bpDataSizePtr )
				EncodeWriter.Write( in_pObject.pDataSize );
			// bpDataPtr is a boolean
			EncodeWriter.Write( in_pObject.bpDataPtr );
			// if bpDataPtr, write pData
			if( in_pObject.bpDataPtr )
				EncodeWriter.Write( in_pObject.pData );

			return ReturnBuffer;
		}
		/// <summary>
		/// Same layout as GetParent: ids, Return, 16-byte riid, 8-byte pointer slot.
		/// </summary>
		public static IDXGIOUTPUT_QUERYINTERFACE LoadIDXGIOUTPUT_QUERYINTERFACE(byte[] in_Data)
		{
			// setup to read the buffer
			MemoryStream MemStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader DecodeReader = new BinaryReader(MemStream);
			IDXGIOUTPUT_QUERYINTERFACE ReturnStruct = new IDXGIOUTPUT_QUERYINTERFACE();
			// the ParentId is stored as a ulong and kept as a uint
			ulong TempParentId = 0;
			Load(ref TempParentId, DecodeReader);
			ReturnStruct.ParentId = (uint)TempParentId;
			// the ObjectId is stored as a ulong and kept as a uint
			ulong TempObjectId = 0;
			Load(ref TempObjectId, DecodeReader);
			ReturnStruct.ObjectId = (uint)TempObjectId;
			// read the Return value
			Load(ref ReturnStruct.Return, DecodeReader);
			// the riid is a GUID
			ReturnStruct.riid = LoadGUID(DecodeReader);
			// object pointer
			ulong TemppvObject = 0;
			Load(ref TemppvObject, DecodeReader);
			ReturnStruct.ppvObject = (uint)TemppvObject;

			return ReturnStruct;
		}
		public static byte[] EncodeIDXGIOUTPUT_QUERYINTERFACE(IDXGIOUTPUT_QUERYINTERFACE in_pObject)
		{
			byte[] ReturnBuffer = new byte[in_pObject.EncodeSize];
			MemoryStream MemStream = new MemoryStream(ReturnBuffer, 0, ReturnBuffer.Length );
			BinaryWriter EncodeWriter = new BinaryWriter(MemStream);
			// write the ParentId of type uint as a ulong
			EncodeWriter.Write( (ulong)in_pObject.ParentId );
			// write the ObjectId of type uint as a ulong
			EncodeWriter.Write( (ulong)in_pObject.ObjectId );
			// write the Return value
			EncodeWriter.Write( in_pObject.Return );
			// the riid is a GUID
			EncodeGUID(EncodeWriter, in_pObject.riid);
			// write the object pointer as a ulong
			EncodeWriter.Write( (ulong)in_pObject.ppvObject );

			return ReturnBuffer;
		}
		/// <summary>
		/// Same payload layout as AddRef: two ids, then Return.
		/// </summary>
		public static IDXGIOUTPUT_RELEASE LoadIDXGIOUTPUT_RELEASE(byte[] in_Data)
		{
			// setup to read the buffer
			MemoryStream MemStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader DecodeReader = new BinaryReader(MemStream);
			IDXGIOUTPUT_RELEASE ReturnStruct = new IDXGIOUTPUT_RELEASE();
			// the ParentId is stored as a ulong and kept as a uint
			ulong TempParentId = 0;
			Load(ref TempParentId, DecodeReader);
			ReturnStruct.ParentId = (uint)TempParentId;
			// the ObjectId is stored as a ulong and kept as a uint
			ulong TempObjectId = 0;
			Load(ref TempObjectId, DecodeReader);
			ReturnStruct.ObjectId = (uint)TempObjectId;
			// read the Return value
			Load(ref ReturnStruct.Return, DecodeReader);

			return ReturnStruct;
		}
		public static byte[] EncodeIDXGIOUTPUT_RELEASE(IDXGIOUTPUT_RELEASE in_pObject)
		{
			byte[] ReturnBuffer = new byte[in_pObject.EncodeSize];
			MemoryStream MemStream = new MemoryStream(ReturnBuffer, 0, ReturnBuffer.Length );
			BinaryWriter EncodeWriter = new BinaryWriter(MemStream);
			// write the ParentId of type uint as a ulong
			EncodeWriter.Write( (ulong)in_pObject.ParentId );
			// write the ObjectId of type uint as a ulong
			EncodeWriter.Write( (ulong)in_pObject.ObjectId );
			// write the Return value
			EncodeWriter.Write( in_pObject.Return );

			return ReturnBuffer;
		}
		/// <summary>
		/// A ReleaseOwnership record has no Return field. The payload is exactly the two 8-byte
		/// ids, 16 bytes in all.
		/// </summary>
		public static IDXGIOUTPUT_RELEASEOWNERSHIP LoadIDXGIOUTPUT_RELEASEOWNERSHIP(byte[] in_Data)
		{
			// setup to read the buffer
			MemoryStream MemStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader DecodeReader = new BinaryReader(MemStream);
			IDXGIOUTPUT_RELEASEOWNERSHIP ReturnStruct = new IDXGIOUTPUT_RELEASEOWNERSHIP();
			// the ParentId is stored as a ulong and kept as a uint
			ulong TempParentId = 0;
			Load(ref TempParentId, DecodeReader);
			ReturnStruct.ParentId = (uint)TempParentId;
			// the ObjectId is stored as a ulong and kept as a uint
			ulong TempObjectId = 0;
			Load(ref TempObjectId, DecodeReader);
			ReturnStruct.ObjectId = (uint)TempObjectId;

			return ReturnStruct;
		}
		/// <summary>
		/// Only the ids are written, so EncodeSize must be 16. Adding a Return here requires the
		/// same change in the loader.
		/// </summary>
		public static byte[] EncodeIDXGIOUTPUT_RELEASEOWNERSHIP(IDXGIOUTPUT_RELEASEOWNERSHIP in_pObject)
		{
			byte[] ReturnBuffer = new byte[in_pObject.EncodeSize];
			MemoryStream MemStream = new MemoryStream(ReturnBuffer, 0, ReturnBuffer.Length );
			BinaryWriter EncodeWriter = new BinaryWriter(MemStream);
			// write the ParentId of type uint as a ulong
			EncodeWriter.Write( (ulong)in_pObject.ParentId );
			// write the ObjectId of type uint as a ulong
			EncodeWriter.Write( (ulong)in_pObject.ObjectId );

			return ReturnBuffer;
		}
		/// <summary>
		/// The scanout surface is kept as a pointer value only, stored as an 8-byte slot after
		/// Return.
		/// </summary>
		public static IDXGIOUTPUT_SETDISPLAYSURFACE LoadIDXGIOUTPUT_SETDISPLAYSURFACE(byte[] in_Data)
		{
			// setup to read the buffer
			MemoryStream MemStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader DecodeReader = new BinaryReader(MemStream);
			IDXGIOUTPUT_SETDISPLAYSURFACE ReturnStruct = new IDXGIOUTPUT_SETDISPLAYSURFACE();
			// the ParentId is stored as a ulong and kept as a uint
			ulong TempParentId = 0;
			Load(ref TempParentId, DecodeReader);
			ReturnStruct.ParentId = (uint)TempParentId;
			// the ObjectId is stored as a ulong and kept as a uint
			ulong TempObjectId = 0;
			Load(ref TempObjectId, DecodeReader);
			ReturnStruct.ObjectId = (uint)TempObjectId;
			// read the Return value
			Load(ref ReturnStruct.Return, DecodeReader);
			// object pointer
			ulong TemppScanoutSurface = 0;
			Load(ref TemppScanoutSurface, DecodeReader);
			ReturnStruct.pScanoutSurface = (uint)TemppScanoutSurface;

			return ReturnStruct;
		}
		/// <summary>
		/// Field order must stay ids, Return, pointer, matching LoadIDXGIOUTPUT_SETDISPLAYSURFACE.
		/// </summary>
		public static byte[] EncodeIDXGIOUTPUT_SETDISPLAYSURFACE(IDXGIOUTPUT_SETDISPLAYSURFACE in_pObject)
		{
			byte[] ReturnBuffer = new byte[in_pObject.EncodeSize];
			MemoryStream MemStream = new MemoryStream(ReturnBuffer, 0, ReturnBuffer.Length );
			BinaryWriter EncodeWriter = new BinaryWriter(MemStream);
			// write the ParentId of type uint as a ulong
			EncodeWriter.Write( (ulong)in_pObject.ParentId );
			// write the ObjectId of type uint as a ulong
			EncodeWriter.Write( (ulong)in_pObject.ObjectId );
			// write the Return value
			EncodeWriter.Write( in_pObject.Return );
			// write pScanoutSurface as a ulong
			EncodeWriter.Write( (ulong)in_pObject.pScanoutSurface );

			return ReturnBuffer;
		}
		/// <summary>
		/// The layout is identical to GetGammaControl: ids, Return, presence byte, then the gamma
		/// control only if present.
		/// </summary>
		public static IDXGIOUTPUT_SETGAMMACONTROL LoadIDXGIOUTPUT_SETGAMMACONTROL(byte[] in_Data)
		{
			// setup to read the buffer
			MemoryStream MemStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader DecodeReader = new BinaryReader(MemStream);
			IDXGIOUTPUT_SETGAMMACONTROL ReturnStruct = new IDXGIOUTPUT_SETGAMMACONTROL();
			// the ParentId is stored as a ulong and kept as a uint
			ulong TempParentId = 0;
			Load(ref TempParentId, DecodeReader);
			ReturnStruct.ParentId = (uint)TempParentId;
			// the ObjectId is stored as a ulong and kept as a uint
			ulong TempObjectId = 0;
			Load(ref TempObjectId, DecodeReader);
			ReturnStruct.ObjectId = (uint)TempObjectId;
			// read the Return value
			Load(ref ReturnStruct.Return, DecodeReader);
			// bpArrayPtr is a boolean
			ReturnStruct.bpArrayPtr = Convert.ToBoolean(DecodeReader.ReadByte());
			// if there is a pointer 
			if( ReturnStruct.bpArrayPtr )
			{
				ReturnStruct.pArray = LoadDXGI_GAMMA_CONTROL(DecodeReader);
			}

			return ReturnStruct;
		}
		/// <summary>
		/// EncodeSize must include the gamma control block only when bpArrayPtr is true.
		/// </summary>
		public static byte[] EncodeIDXGIOUTPUT_SETGAMMACONTROL(IDXGIOUTPUT_SETGAMMACONTROL in_pObject)
		{
			byte[] ReturnBuffer = new byte[in_pObject.EncodeSize];
			MemoryStream MemStream = new MemoryStream(ReturnBuffer, 0, ReturnBuffer.Length );
			BinaryWriter EncodeWriter = new BinaryWriter(MemStream);
			// write the ParentId of type uint as a ulong
			EncodeWriter.Write( (ulong)in_pObject.ParentId );
			// write the ObjectId of type uint as a ulong
			EncodeWriter.Write( (ulong)in_pObject.ObjectId );
			// write the Return value
			EncodeWriter.Write( in_pObject.Return );
			// bpArrayPtr is a boolean
			EncodeWriter.Write( in_pObject.bpArrayPtr );
			// if bpArrayPtr, encode the struct
			if( in_pObject.bpArrayPtr )
			{
				EncodeDXGI_GAMMA_CONTROL(EncodeWriter, in_pObject.pArray);
			}

			return ReturnBuffer;
		}
	}
}
