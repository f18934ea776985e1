/*
 * Converts recorded device-context calls between byte arrays and in-memory records, with one Load
 * and one Encode method per record type. Each Load wraps the input in a MemoryStream and
 * BinaryReader and fills a new record field by field. Each Encode allocates exactly EncodeSize
 * bytes and writes the same fields, in the same order, through a BinaryWriter. Identifiers and
 * handles are stored as 64-bit values and narrowed to 32-bit fields on load. Optional data sits
 * behind a one-byte presence flag, and array lengths come from count fields written earlier, so
 * each Load and Encode pair must keep field order, widths and flag placement identical.
 */
using System;
using System.IO;


namespace Database.Liaisons.DX11
{
	public partial class DX11PayloadLoader
	{
		//--------------------------------------------------------------------
	

		public static ID3D11DEVICECONTEXT_SETPRIVATEDATA LoadID3D11DEVICECONTEXT_SETPRIVATEDATA(byte[] in_Data)
		{
			// The stream spans all of in_Data, and a null array fails here at Length. Reading
			// stops after the last field, so any trailing bytes in the input are ignored.
			MemoryStream	MS		= new MemoryStream(in_Data,0,in_Data.Length);
			BinaryReader	BR		= new BinaryReader(MS);
			ID3D11DEVICECONTEXT_SETPRIVATEDATA in_pObject		= new ID3D11DEVICECONTEXT_SETPRIVATEDATA();

			// Temp is a 64-bit scratch value reused for every identifier. The stream holds 8 bytes
			// per id, and each one is narrowed to its 32-bit field right after it is read.
			UInt64	Temp = 0;

			// Every record in this class starts with ParentId and then ObjectId. The (uint) cast
			// keeps 32 bits, so an id written from a uint reads back unchanged: 42, stored as 8
			// bytes, returns 42.
			Load(ref Temp,(BR));in_pObject.ParentId = (uint)Temp;
			Load(ref Temp,(BR));in_pObject.ObjectId = (uint)Temp;
			// The Load overload is chosen by each field's declared type, and that type also fixes
			// how many bytes the field consumes from the stream.
			Load(ref in_pObject.Return,(BR));
			// The GUID sits between Return and DataSize and must stay there to match where
			// EncodeGUID writes it in the encoder.
			in_pObject.guid = LoadGUID(BR);
			Load(ref in_pObject.DataSize,(BR));
			Load(ref in_pObject.pData,(BR));
			return in_pObject;
		}

	

		//--------------------------------------------------------------------
		
		public static byte[] EncodeID3D11DEVICECONTEXT_SETPRIVATEDATA(ID3D11DEVICECONTEXT_SETPRIVATEDATA in_pObject)
		{
			// The buffer is exactly EncodeSize bytes, and a MemoryStream built over an existing
			// array cannot grow. Writing past that size throws NotSupportedException, and writing
			// fewer bytes leaves the tail as zeros.
			byte[]			Data	= new byte[in_pObject.EncodeSize];
			MemoryStream	MS		= new MemoryStream(Data,0,Data.Length);
			BinaryWriter	BW		= new BinaryWriter(MS);

			// Temp widens each 32-bit id to 8 bytes, matching the 64-bit reads in the loader.
			UInt64	Temp;

			Temp = in_pObject.ParentId;BW.Write(Temp);
			Temp = in_pObject.ObjectId;BW.Write(Temp);
			// The write order must mirror LoadID3D11DEVICECONTEXT_SETPRIVATEDATA field for field,
			// because the format carries no tags or lengths for these scalars.
			BW.Write(in_pObject.Return);
			EncodeGUID(BW,in_pObject.guid);
			BW.Write(in_pObject.DataSize);
			BW.Write(in_pObject.pData);
			return Data;
		}

	

		//--------------------------------------------------------------------
	

		public static ID3D11DEVICECONTEXT_SETPRIVATEDATAINTERFACE LoadID3D11DEVICECONTEXT_SETPRIVATEDATAINTERFACE(byte[] in_Data)
		{
			// This record has the same layout as SETPRIVATEDATA except that it has no DataSize
			// field, so pData follows the GUID directly.
			MemoryStream	MS		= new MemoryStream(in_Data,0,in_Data.Length);
			BinaryReader	BR		= new BinaryReader(MS);
			ID3D11DEVICECONTEXT_SETPRIVATEDATAINTERFACE in_pObject		= new ID3D11DEVICECONTEXT_SETPRIVATEDATAINTERFACE();

			UInt64	Temp = 0;

			Load(ref Temp,(BR));in_pObject.ParentId = (uint)Temp;
			Load(ref Temp,(BR));in_pObject.ObjectId = (uint)Temp;
			Load(ref in_pObject.Return,(BR));
			in_pObject.guid = LoadGUID(BR);
			Load(ref in_pObject.pData,(BR));
			return in_pObject;
		}

	

		//--------------------------------------------------------------------
		
		public static byte[] EncodeID3D11DEVICECONTEXT_SETPRIVATEDATAINTERFACE(ID3D11DEVICECONTEXT_SETPRIVATEDATAINTERFACE in_pObject)
		{
			byte[]			Data	= new byte[in_pObject.EncodeSize];
			MemoryStream	MS		= new MemoryStream(Data,0,Data.Length);
			BinaryWriter	BW		= new BinaryWriter(MS);

			UInt64	Temp;

			Temp = in_pObject.ParentId;BW.Write(Temp);
			Temp = in_pObject.ObjectId;BW.Write(Temp);
			BW.Write(in_pObject.Return);
			EncodeGUID(BW,in_pObject.guid);
			// No size precedes pData here, so the loader reads it using only its declared type.
			BW.Write(in_pObject.pData);
			return Data;
		}

	

		//--------------------------------------------------------------------
	

		public static ID3D11DEVICECONTEXT_SETRESOURCEMINLOD LoadID3D11DEVICECONTEXT_SETRESOURCEMINLOD(byte[] in_Data)
		{
			MemoryStream	MS		= new MemoryStream(in_Data,0,in_Data.Length);
			BinaryReader	BR		= new BinaryReader(MS);
			ID3D11DEVICECONTEXT_SETRESOURCEMINLOD in_pObject		= new ID3D11DEVICECONTEXT_SETRESOURCEMINLOD();

			UInt64	Temp = 0;

			Load(ref Temp,(BR));in_pObject.ParentId = (uint)Temp;
			Load(ref Temp,(BR));in_pObject.ObjectId = (uint)Temp;
			// pResource is a handle stored, like the ids, as 8 bytes and narrowed to 32 bits.
			// MinLOD follows it at the width of its declared type.
			Load(ref Temp,(BR));in_pObject.pResource = (uint)Temp;
			Load(ref in_pObject.MinLOD,(BR));
			return in_pObject;
		}

	

		//--------------------------------------------------------------------
		
		public static byte[] EncodeID3D11DEVICECONTEXT_SETRESOURCEMINLOD(ID3D11DEVICECONTEXT_SETRESOURCEMINLOD in_pObject)
		{
			byte[]			Data	= new byte[in_pObject.EncodeSize];
			MemoryStream	MS		= new MemoryStream(Data,0,Data.Length);
			BinaryWriter	BW		= new BinaryWriter(MS);

			UInt64	Temp;

			// Three 8-byte values (parent, object and resource) come first, so MinLOD starts at
			// byte 24 of the buffer.
			Temp = in_pObject.ParentId;BW.Write(Temp);
			Temp = in_pObject.ObjectId;BW.Write(Temp);
			Temp = in_pObject.pResource;BW.Write(Temp);
			BW.Write(in_pObject.MinLOD);
			return Data;
		}

	

		//--------------------------------------------------------------------
	

		public static ID3D11DEVICECONTEXT_SOGETTARGETS LoadID3D11DEVICECONTEXT_SOGETTARGETS(byte[] in_Data)
		{
			uint	Count;
			MemoryStream	MS		= new MemoryStream(in_Data,0,in_Data.Length);
			BinaryReader	BR		= new BinaryReader(MS);
			ID3D11DEVICECONTEXT_SOGETTARGETS in_pObject		= new ID3D11DEVICECONTEXT_SOGETTARGETS();

			UInt64	Temp = 0;

			Load(ref Temp,(BR));in_pObject.ParentId = (uint)Temp;
			Load(ref Temp,(BR));in_pObject.ObjectId = (uint)Temp;
			// NumBuffers is read before the flag because it sets how many handles follow the flag.
			Load(ref in_pObject.NumBuffers,(BR));
			// ReadBoolean consumes one byte and treats any nonzero byte as true. If the data ends
			// first, it throws EndOfStreamException.
			in_pObject.bppSOTargetsPtr = BR.ReadBoolean();
			if(in_pObject.bppSOTargetsPtr == true)
			{
				// Multiplying by the 8-byte handle width and dividing back gives the element
				// count: NumBuffers 3 gives 24 / 8 = 3 handles. When the flag is false, no handle
				// bytes are in the stream and ppSOTargets keeps its default.
				Count = (in_pObject.NumBuffers*8)/8;
				UInt64[] Temp64 = new UInt64[Count];
				// Handles are stored as 8-byte values, so they are read into a 64-bit array first
				// and then copied down into the 32-bit field array.
				LoadArray(ref Temp64,Count,(BR));
				in_pObject.ppSOTargets = new uint[Count];
				CopyArray64to32(Temp64, ref in_pObject.ppSOTargets, Count);
			}
			return in_pObject;
		}

	

		//--------------------------------------------------------------------
		
		public static byte[] EncodeID3D11DEVICECONTEXT_SOGETTARGETS(ID3D11DEVICECONTEXT_SOGETTARGETS in_pObject)
		{
			uint	Count = 0;
			byte[]			Data	= new byte[in_pObject.EncodeSize];
			MemoryStream	MS		= new MemoryStream(Data,0,Data.Length);
			BinaryWriter	BW		= new BinaryWriter(MS);

			UInt64	Temp;

			Temp = in_pObject.ParentId;BW.Write(Temp);
			Temp = in_pObject.ObjectId;BW.Write(Temp);
			BW.Write(in_pObject.NumBuffers);
			// The flag is written even when it is false, so the loader always finds it at this
			// position.
			BW.Write(in_pObject.bppSOTargetsPtr);
			if(in_pObject.bppSOTargetsPtr == true)
			{
				// This count must equal what the loader derives from the same NumBuffers, or the
				// two sides would disagree on how many 8-byte entries follow.
				Count = in_pObject.NumBuffers * 8 / 8;
				UInt64[] Temp64 = new UInt64[Count];
				// The 32-bit handles are widened into a temporary 64-bit array so that each entry
				// takes 8 bytes in the stream.
				CopyArray32to64(in_pObject.ppSOTargets,ref Temp64, Count);
				EncodeArray(BW, Temp64,Count);
			}
			return Data;
		}

	

		//--------------------------------------------------------------------
	

		public static ID3D11DEVICECONTEXT_SOSETTARGETS LoadID3D11DEVICECONTEXT_SOSETTARGETS(byte[] in_Data)
		{
			uint	Count;
			MemoryStream	MS		= new MemoryStream(in_Data,0,in_Data.Length);
			BinaryReader	BR		= new BinaryReader(MS);
			ID3D11DEVICECONTEXT_SOSETTARGETS in_pObject		= new ID3D11DEVICECONTEXT_SOSETTARGETS();

			UInt64	Temp = 0;

			Load(ref Temp,(BR));in_pObject.ParentId = (uint)Temp;
			Load(ref Temp,(BR));in_pObject.ObjectId = (uint)Temp;
			Load(ref in_pObject.NumBuffers,(BR));
			// Targets and offsets have separate presence flags. The offsets flag is read only
			// after any target handles, so its position depends on the first flag. With NumBuffers
			// 2 and targets present, the order is flag, 16 bytes of handles, then the offsets
			// flag.
			in_pObject.bppSOTargetsPtr = BR.ReadBoolean();
			if(in_pObject.bppSOTargetsPtr == true)
			{
				Count = (in_pObject.NumBuffers*8)/8;
				UInt64[] Temp64 = new UInt64[Count];
				LoadArray(ref Temp64,Count,(BR));
				in_pObject.ppSOTargets = new uint[Count];
				CopyArray64to32(Temp64, ref in_pObject.ppSOTargets, Count);
			}
			in_pObject.bpOffsetsPtr = BR.ReadBoolean();
			if(in_pObject.bpOffsetsPtr == true)
			{
				// Offsets are plain 32-bit values stored at their own width, so they load directly
				// into pOffsets without the 64-bit step. NumBuffers 2 gives 8 / 4 = 2 entries.
				Count = (in_pObject.NumBuffers*4)/4;
				in_pObject.pOffsets = new uint[Count];
				LoadArray(ref in_pObject.pOffsets,Count,(BR));
			}
			return in_pObject;
		}

	

		//--------------------------------------------------------------------
		
		public static byte[] EncodeID3D11DEVICECONTEXT_SOSETTARGETS(ID3D11DEVICECONTEXT_SOSETTARGETS in_pObject)
		{
			uint	Count = 0;
			byte[]			Data	= new byte[in_pObject.EncodeSize];
			MemoryStream	MS		= new MemoryStream(Data,0,Data.Length);
			BinaryWriter	BW		= new BinaryWriter(MS);

			UInt64	Temp;

			Temp = in_pObject.ParentId;BW.Write(Temp);
			Temp = in_pObject.ObjectId;BW.Write(Temp);
			BW.Write(in_pObject.NumBuffers);
			BW.Write(in_pObject.bppSOTargetsPtr);
			if(in_pObject.bppSOTargetsPtr == true)
			{
				Count = in_pObject.NumBuffers * 8 / 8;
				UInt64[] Temp64 = new UInt64[Count];
				CopyArray32to64(in_pObject.ppSOTargets,ref Temp64, Count);
				EncodeArray(BW, Temp64,Count);
			}
			// The offsets flag is written after the target handles to match the loader's order.
			BW.Write(in_pObject.bpOffsetsPtr);
			if(in_pObject.bpOffsetsPtr == true)
			{
				// Offsets are written from pOffsets as they are, without widening, and NumBuffers
				// is their count here too.
				Count = in_pObject.NumBuffers * 4 / 4;
				EncodeArray(BW, in_pObject.pOffsets,Count);
			}
			return Data;
		}

	

		//--------------------------------------------------------------------
	

		public static ID3D11DEVICECONTEXT_UNMAP LoadID3D11DEVICECONTEXT_UNMAP(byte[] in_Data)
		{
			MemoryStream	MS		= new MemoryStream(in_Data,0,in_Data.Length);
			BinaryReader	BR		= new BinaryReader(MS);
			ID3D11DEVICECONTEXT_UNMAP in_pObject		= new ID3D11DEVICECONTEXT_UNMAP();

			UInt64	Temp = 0;

			Load(ref Temp,(BR));in_pObject.ParentId = (uint)Temp;
			Load(ref Temp,(BR));in_pObject.ObjectId = (uint)Temp;
			// The resource handle takes 8 bytes in the stream and is narrowed to 32 bits.
			// Subresource follows at its declared width.
			Load(ref Temp,(BR));in_pObject.pResource = (uint)Temp;
			Load(ref in_pObject.Subresource,(BR));
			return in_pObject;
		}

	

		//--------------------------------------------------------------------
		
		public static byte[] EncodeID3D11DEVICECONTEXT_UNMAP(ID3D11DEVICECONTEXT_UNMAP in_pObject)
		{
			byte[]			Data	= new byte[in_pObject.EncodeSize];
			MemoryStream	MS		= new MemoryStream(Data,0,Data.Length);
			BinaryWriter	BW		= new BinaryWriter(MS);

			UInt64	Temp;

			Temp = in_pObject.ParentId;BW.Write(Temp);
			Temp = in_pObject.ObjectId;BW.Write(Temp);
			Temp = in_pObject.pResource;BW.Write(Temp);
			BW.Write(in_pObject.Subresource);
			return Data;
		}

	

		//--------------------------------------------------------------------
	

		public static ID3D11DEVICECONTEXT_UPDATESUBRESOURCE LoadID3D11DEVICECONTEXT_UPDATESUBRESOURCE(byte[] in_Data)
		{
			MemoryStream	MS		= new MemoryStream(in_Data,0,in_Data.Length);
			BinaryReader	BR		= new BinaryReader(MS);
			ID3D11DEVICECONTEXT_UPDATESUBRESOURCE in_pObject		= new ID3D11DEVICECONTEXT_UPDATESUBRESOURCE();

			UInt64	Temp = 0;

			Load(ref Temp,(BR));in_pObject.ParentId = (uint)Temp;
			Load(ref Temp,(BR));in_pObject.ObjectId = (uint)Temp;
			Load(ref Temp,(BR));in_pObject.pDstResource = (uint)Temp;
			Load(ref in_pObject.DstSubresource,(BR));
			// When this flag is false, no box bytes follow and pDstBox keeps its default value.
			in_pObject.bpDstBoxPtr = BR.ReadBoolean();
			if(in_pObject.bpDstBoxPtr == true)
			{
				in_pObject.pDstBox = LoadD3D11_BOX(BR);
			}
			// pSrcData is an 8-byte value narrowed to 32 bits, like the handles, and no source
			// content bytes are read here. The two pitches follow at their declared widths.
			Load(ref Temp,(BR));in_pObject.pSrcData = (uint)Temp;
			Load(ref in_pObject.SrcRowPitch,(BR));
			Load(ref in_pObject.SrcDepthPitch,(BR));
			return in_pObject;
		}

	

		//--------------------------------------------------------------------
		
		public static byte[] EncodeID3D11DEVICECONTEXT_UPDATESUBRESOURCE(ID3D11DEVICECONTEXT_UPDATESUBRESOURCE in_pObject)
		{
			byte[]			Data	= new byte[in_pObject.EncodeSize];
			MemoryStream	MS		= new MemoryStream(Data,0,Data.Length);
			BinaryWriter	BW		= new BinaryWriter(MS);

			UInt64	Temp;

			Temp = in_pObject.ParentId;BW.Write(Temp);
			Temp = in_pObject.ObjectId;BW.Write(Temp);
			Temp = in_pObject.pDstResource;BW.Write(Temp);
			BW.Write(in_pObject.DstSubresource);
			BW.Write(in_pObject.bpDstBoxPtr);
			// The box is written only when flagged, so the record's length differs with this flag.
			if(in_pObject.bpDstBoxPtr == true)
			{
				EncodeD3D11_BOX(BW, in_pObject.pDstBox);
			}
			// pSrcData is widened to 8 bytes and written after the optional box, matching the
			// loader's order.
			Temp = in_pObject.pSrcData;BW.Write(Temp);
			BW.Write(in_pObject.SrcRowPitch);
			BW.Write(in_pObject.SrcDepthPitch);
			return Data;
		}

	

		//--------------------------------------------------------------------
	

		public static ID3D11DEVICECONTEXT_VSGETCONSTANTBUFFERS LoadID3D11DEVICECONTEXT_VSGETCONSTANTBUFFERS(byte[] in_Data)
		{
			uint	Count;
			MemoryStream	MS		= new MemoryStream(in_Data,0,in_Data.Length);
			BinaryReader	BR		= new BinaryReader(MS);
			ID3D11DEVICECONTEXT_VSGETCONSTANTBUFFERS in_pObject		= new ID3D11DEVICECONTEXT_VSGETCONSTANTBUFFERS();

			UInt64	Temp = 0;

			Load(ref Temp,(BR));in_pObject.ParentId = (uint)Temp;
			Load(ref Temp,(BR));in_pObject.ObjectId = (uint)Temp;
			// StartSlot comes before the count, and only NumBuffers drives the array length.
			Load(ref in_pObject.StartSlot,(BR));
			Load(ref in_pObject.NumBuffers,(BR));
			in_pObject.bppConstantBuffersPtr = BR.ReadBoolean();
			if(in_pObject.bppConstantBuffersPtr == true)
			{
				// This uses the same 8-byte handle rule as the stream-output targets: NumBuffers 5
				// reads 40 bytes as 5 handles.
				Count = (in_pObject.NumBuffers*8)/8;
				UInt64[] Temp64 = new UInt64[Count];
				LoadArray(ref Temp64,Count,(BR));
				in_pObject.ppConstantBuffers = new uint[Count];
				CopyArray64to32(Temp64, ref in_pObject.ppConstantBuffers, Count);
			}
			return in_pObject;
		}

	

		//--------------------------------------------------------------------
		
		public static byte[] EncodeID3D11DEVICECONTEXT_VSGETCONSTANTBUFFERS(ID3D11DEVICECONTEXT_VSGETCONSTANTBUFFERS in_pObject)
		{
			uint	Count = 0;
			byte[]			Data	= new byte[in_pObject.EncodeSize];
			MemoryStream	MS		= new MemoryStream(Data,0,Data.Length);
			BinaryWriter	BW		= new BinaryWriter(MS);

			UInt64	Temp;

			Temp = in_pObject.ParentId;BW.Write(Temp);
			Temp = in_pObject.ObjectId;BW.Write(Temp);
			// The layout matches the loader: ids, StartSlot, NumBuffers, the flag, then the
			// optional 8-byte handles.
			BW.Write(in_pObject.StartSlot);
			BW.Write(in_pObject.NumBuffers);
			BW.Write(in_pObject.bppConstantBuffersPtr);
			if(in_pObject.bppConstantBuffersPtr == true)
			{
				Count = in_pObject.NumBuffers * 8 / 8;
				UInt64[] Temp64 = new UInt64[Count];
				CopyArray32to64(in_pObject.ppConstantBuffers,ref Temp64, Count);
				EncodeArray(BW, Temp64,Count);
			}
			return Data;
		}

	

		//--------------------------------------------------------------------
	

		public static ID3D11DEVICECONTEXT_VSGETSAMPLERS LoadID3D11DEVICECONTEXT_VSGETSAMPLERS(byte[] in_Data)
		{
			uint	Count;
			MemoryStream	MS		= new MemoryStream(in_Data,0,in_Data.Length);
			BinaryReader	BR		= new BinaryReader(MS);
			ID3D11DEVICECONTEXT_VSGETSAMPLERS in_pObject		= new ID3D11DEVICECONTEXT_VSGETSAMPLERS();

			UInt64	Temp = 0;

			Load(ref Temp,(BR));in_pObject.ParentId = (uint)Temp;
			Load(ref Temp,(BR));in_pObject.ObjectId = (uint)Temp;
			Load(ref in_pObject.StartSlot,(BR));
			Load(ref in_pObject.NumSamplers,(BR));
			in_pObject.bppSamplersPtr = BR.ReadBoolean();
			if(in_pObject.bppSamplersPtr == true)
			{
				// NumSamplers, not StartSlot, sets the count. NumSamplers 4 reads 32 bytes as 4
				// sampler handles.
				Count = (in_pObject.NumSamplers*8)/8;
				UInt64[] Temp64 = new UInt64[Count];
				LoadArray(ref Temp64,Count,(BR));
				in_pObject.ppSamplers = new uint[Count];
				CopyArray64to32(Temp64, ref in_pObject.ppSamplers, Count);
			}
			return in_pObject;
		}

	

		//--------------------------------------------------------------------
		
		public static byte[] EncodeID3D11DEVICECONTEXT_VSGETSAMPLERS(ID3D11DEVICECONTEXT_VSGETSAMPLERS in_pObject)
		{
			uint	Count = 0;
			byte[]			Data	= new byte[in_pObject.EncodeSize];
			MemoryStream	MS		= new MemoryStream(Data,0,Data.Length);
			BinaryWriter	BW		= new BinaryWriter(MS);

			UInt64	Temp;

			Temp = in_pObject.ParentId;BW.Write(Temp);
			Temp = in_pObject.ObjectId;BW.Write(Temp);
			BW.Write(in_pObject.StartSlot);
			BW.Write(in_pObject.NumSamplers);
			BW.Write(in_pObject.bppSamplersPtr);
			if(in_pObject.bppSamplersPtr == true)
			{
				// The count is derived exactly as in the loader, so both sides agree on the number
				// of 8-byte entries.
				Count = in_pObject.NumSamplers * 8 / 8;
				UInt64[] Temp64 = new UInt64[Count];
				CopyArray32to64(in_pObject.ppSamplers,ref Temp64, Count);
				EncodeArray(BW, Temp64,Count);
			}
			return Data;
		}

	

		//--------------------------------------------------------------------
	

		public static ID3D11DEVICECONTEXT_VSGETSHADER LoadID3D11DEVICECONTEXT_VSGETSHADER(byte[] in_Data)
		{
			uint	Count;
			MemoryStream	MS		= new MemoryStream(in_Data,0,in_Data.Length);
			BinaryReader	BR		= new BinaryReader(MS);
			ID3D11DEVICECONTEXT_VSGETSHADER in_pObject		= new ID3D11DEVICECONTEXT_VSGETSHADER();

			UInt64	Temp = 0;

			Load(ref Temp,(BR));in_pObject.ParentId = (uint)Temp;
			Load(ref Temp,(BR));in_pObject.ObjectId = (uint)Temp;
			Load(ref Temp,(BR));in_pObject.ppVertexShader = (uint)Temp;
			// The class-instance count is itself optional. When its flag is false,
			// pNumClassInstances is not read and keeps its default.
			in_pObject.bpNumClassInstancesPtr = BR.ReadBoolean();
			if(in_pObject.bpNumClassInstancesPtr == true)
			{
				Load(ref in_pObject.pNumClassInstances,(BR));
			}
			in_pObject.bppClassInstancesPtr = BR.ReadBoolean();
			if(in_pObject.bppClassInstancesPtr == true)
			{
				// The array length comes from pNumClassInstances only when that count was present.
				// Otherwise Count is 0, so even with the array flag set no handle bytes are read
				// and ppClassInstances becomes an empty array. A present count of 2 gives 16 / 8 =
				// 2 handles.
				Count = (in_pObject.bpNumClassInstancesPtr == false?(uint)0:in_pObject.pNumClassInstances*8)/8;
				UInt64[] Temp64 = new UInt64[Count];
				LoadArray(ref Temp64,Count,(BR));
				in_pObject.ppClassInstances = new uint[Count];
				CopyArray64to32(Temp64, ref in_pObject.ppClassInstances, Count);
			}
			return in_pObject;
		}

	

		//--------------------------------------------------------------------
		
		public static byte[] EncodeID3D11DEVICECONTEXT_VSGETSHADER(ID3D11DEVICECONTEXT_VSGETSHADER in_pObject)
		{
			uint	Count = 0;
			byte[]			Data	= new byte[in_pObject.EncodeSize];
			MemoryStream	MS		= new MemoryStream(Data,0,Data.Length);
			BinaryWriter	BW		= new BinaryWriter(MS);

			UInt64	Temp;

			Temp = in_pObject.ParentId;BW.Write(Temp);
			Temp = in_pObject.ObjectId;BW.Write(Temp);
			// ppVertexShader is written as an 8-byte value ahead of the two optional parts.
			Temp = in_pObject.ppVertexShader;BW.Write(Temp);
			BW.Write(in_pObject.bpNumClassInstancesPtr);
			if(in_pObject.bpNumClassInstancesPtr == true)
			{
				BW.Write(in_pObject.pNumClassInstances);
			}
			BW.Write(in_pObject.bppClassInstancesPtr);
			if(in_pObject.bppClassInstancesPtr == true)
			{
				// This uses the same rule as the loader, so a missing count means zero entries are
				// written even when the array flag is set.
				Count = (in_pObject.bpNumClassInstancesPtr == false?(uint)0:in_pObject.pNumClassInstances*8) / 8;
				UInt64[] Temp64 = new UInt64[Count];
				CopyArray32to64(in_pObject.ppClassInstances,ref Temp64, Count);
				EncodeArray(BW, Temp64,Count);
			}
			return Data;
		}

	

		//--------------------------------------------------------------------
	

		public static ID3D11DEVICECONTEXT_VSGETSHADERRESOURCES LoadID3D11DEVICECONTEXT_VSGETSHADERRESOURCES(byte[] in_Data)
		{
			uint	Count;
			MemoryStream	MS		= new MemoryStream(in_Data,0,in_Data.Length);
			BinaryReader	BR		= new BinaryReader(MS);
			ID3D11DEVICECONTEXT_VSGETSHADERRESOURCES in_pObject		= new ID3D11DEVICECONTEXT_VSGETSHADERRESOURCES();

			UInt64	Temp = 0;

			Load(ref Temp,(BR));in_pObject.ParentId = (uint)Temp;
			Load(ref Temp,(BR));in_pObject.ObjectId = (uint)Temp;
			Load(ref in_pObject.StartSlot,(BR));
			Load(ref in_pObject.NumViews,(BR));
			in_pObject.bppShaderResourceViewsPtr = BR.ReadBoolean();
			if(in_pObject.bppShaderResourceViewsPtr == true)
			{
				// NumViews sets the count of view handles. With NumViews 3, 24 bytes are read and
				// narrowed into three 32-bit entries.
				Count = (in_pObject.NumViews*8)/8;
				UInt64[] Temp64 = new UInt64[Count];
				LoadArray(ref Temp64,Count,(BR));
				in_pObject.ppShaderResourceViews = new uint[Count];
				CopyArray64to32(Temp64, ref in_pObject.ppShaderResourceViews, Count);
			}
			return in_pObject;
		}

	

		//--------------------------------------------------------------------
		
		public static byte[] EncodeID3D11DEVICECONTEXT_VSGETSHADERRESOURCES(ID3D11DEVICECONTEXT_VSGETSHADERRESOURCES in_pObject)
		{
			uint	Count = 0;
			byte[]			Data	= new byte[in_pObject.EncodeSize];
			MemoryStream	MS		= new MemoryStream(Data,0,Data.Length);
			BinaryWriter	BW		= new BinaryWriter(MS);

			UInt64	Temp;

			Temp = in_pObject.ParentId;BW.Write(Temp);
			Temp = in_pObject.ObjectId;BW.Write(Temp);
			BW.Write(in_pObject.StartSlot);
			BW.Write(in_pObject.NumViews);
			BW.Write(in_pObject.bppShaderResourceViewsPtr);
			if(in_pObject.bppShaderResourceViewsPtr == true)
			{
				// This mirrors the loader's count, so the entries written match what
				// LoadID3D11DEVICECONTEXT_VSGETSHADERRESOURCES will read.
				Count = in_pObject.NumViews * 8 / 8;
				UInt64[] Temp64 = new UInt64[Count];
				CopyArray32to64(in_pObject.ppShaderResourceViews,ref Temp64, Count);
				EncodeArray(BW, Temp64,Count);
			}
			return Data;
		}

	

		//--------------------------------------------------------------------
	

		public static ID3D11DEVICECONTEXT_VSSETCONSTANTBUFFERS LoadID3D11DEVICECONTEXT_VSSETCONSTANTBUFFERS(byte[] in_Data)
		{
			uint	Count;
			MemoryStream	MS		= new MemoryStream(in_Data,0,in_Data.Length);
			BinaryReader	BR		= new BinaryReader(MS);
			ID3D11DEVICECONTEXT_VSSETCONSTANTBUFFERS in_pObject		= new ID3D11DEVICECONTEXT_VSSETCONSTANTBUFFERS();

			UInt64	Temp = 0;

			Load(ref Temp,(BR));in_pObject.ParentId = (uint)Temp;
			Load(ref Temp,(BR));in_pObject.ObjectId = (uint)Temp;
			Load(ref in_pObject.StartSlot,(BR));
			Load(ref in_pObject.NumBuffers,(BR));
			in_pObject.bppConstantBuffersPtr = BR.ReadBoolean();
			if(in_pObject.bppConstantBuffersPtr == true)
			{
				// The set variant keeps the same layout as the get variant, so the two records
				// decode identically field for field.
				Count = (in_pObject.NumBuffers*8)/8;
				UInt64[] Temp64 = new UInt64[Count];
				LoadArray(ref Temp64,Count,(BR));
				in_pObject.ppConstantBuffers = new uint[Count];
				CopyArray64to32(Temp64, ref in_pObject.ppConstantBuffers, Count);
			}
			return in_pObject;
		}

	

		//--------------------------------------------------------------------
		
		public static byte[] EncodeID3D11DEVICECONTEXT_VSSETCONSTANTBUFFERS(ID3D11DEVICECONTEXT_VSSETCONSTANTBUFFERS in_pObject)
		{
			uint	Count = 0;
			byte[]			Data	= new byte[in_pObject.EncodeSize];
			MemoryStream	MS		= new MemoryStream(Data,0,Data.Length);
			BinaryWriter	BW		= new BinaryWriter(MS);

			UInt64	Temp;

			Temp = in_pObject.ParentId;BW.Write(Temp);
			Temp = in_pObject.ObjectId;BW.Write(Temp);
			BW.Write(in_pObject.StartSlot);
			BW.Write(in_pObject.NumBuffers);
			BW.Write(in_pObject.bppConstantBuffersPtr);
			if(in_pObject.bppConstantBuffersPtr == true)
			{
				Count = in_pObject.NumBuffers * 8 / 8;
				UInt64[] Temp64 = new UInt64[Count];
				CopyArray32to64(in_pObject.ppConstantBuffers,ref Temp64, Count);
				EncodeArray(BW, Temp64,Count);
			}
			return Data;
		}

	

		//--------------------------------------------------------------------
	

		public static ID3D11DEVICECONTEXT_VSSETSAMPLERS LoadID3D11DEVICECONTEXT_VSSETSAMPLERS(byte[] in_Data)
		{
			uint	Count;
			MemoryStream	MS		= new MemoryStream(in_Data,0,in_Data.Length);
			BinaryReader	BR		= new BinaryReader(MS);
			ID3D11DEVICECONTEXT_VSSETSAMPLERS in_pObject		= new ID3D11DEVICECONTEXT_VSSETSAMPLERS();

			UInt64	Temp = 0;

			Load(ref Temp,(BR));in_pObject.ParentId = (uint)Temp;
			Load(ref Temp,(BR));in_pObject.ObjectId = (uint)Temp;
			Load(ref in_pObject.StartSlot,(BR));
			Load(ref in_pObject.NumSamplers,(BR));
			in_pObject.bppSamplersPtr = BR.ReadBoolean();
			if(in_pObject.bppSamplersPtr == true)
			{
				// As in the get variant, NumSamplers alone determines how many 8-byte handles
				// follow the flag.
				Count = (in_pObject.NumSamplers*8)/8;
				UInt64[] Temp64 = new UInt64[Count];
				LoadArray(ref Temp64,Count,(BR));
				in_pObject.ppSamplers = new uint[Count];
				CopyArray64to32(Temp64, ref in_pObject.ppSamplers, Count);
			}
			return in_pObject;
		}

	

		//--------------------------------------------------------------------
		
		public static byte[] EncodeID3D11DEVICECONTEXT_VSSETSAMPLERS(ID3D11DEVICECONTEXT_VSSETSAMPLERS in_pObject)
		{
			uint	Count = 0;
			byte[]			Data	= new byte[in_pObject.EncodeSize];
			MemoryStream	MS		= new MemoryStream(Data,0,Data.Length);
			BinaryWriter	BW		= new BinaryWriter(MS);

			UInt64	Temp;

			Temp = in_pObject.ParentId;BW.Write(Temp);
			Temp = in_pObject.ObjectId;BW.Write(Temp);
			BW.Write(in_pObject.StartSlot);
			BW.Write(in_pObject.NumSamplers);
			BW.Write(in_pObject.bppSamplersPtr);
			if(in_pObject.bppSamplersPtr == true)
			{
				Count = in_pObject.NumSamplers * 8 / 8;
				UInt64[] Temp64 = new UInt64[Count];
				CopyArray32to64(in_pObject.ppSamplers,ref Temp64, Count);
				EncodeArray(BW, Temp64,Count);
			}
			return Data;
		}

	

		//--------------------------------------------------------------------
	

		public static ID3D11DEVICECONTEXT_VSSETSHADER LoadID3D11DEVICECONTEXT_VSSETSHADER(byte[] in_Data)
		{
			uint	Count;
			MemoryStream	MS		= new MemoryStream(in_Data,0,in_Data.Length);
			BinaryReader	BR		= new BinaryReader(MS);
			ID3D11DEVICECONTEXT_VSSETSHADER in_pObject		= new ID3D11DEVICECONTEXT_VSSETSHADER();

			UInt64	Temp = 0;

			Load(ref Temp,(BR));in_pObject.ParentId = (uint)Temp;
			Load(ref Temp,(BR));in_pObject.ObjectId = (uint)Temp;
			Load(ref Temp,(BR));in_pObject.pVertexShader = (uint)Temp;
			// Unlike the get variant, NumClassInstances is always present here and is read before
			// the flag, so the array length needs no extra check.
			Load(ref in_pObject.NumClassInstances,(BR));
			in_pObject.bppClassInstancesPtr = BR.ReadBoolean();
			if(in_pObject.bppClassInstancesPtr == true)
			{
				Count = (in_pObject.NumClassInstances*8)/8;
				UInt64[] Temp64 = new UInt64[Count];
				LoadArray(ref Temp64,Count,(BR));
				in_pObject.ppClassInstances = new uint[Count];
				CopyArray64to32(Temp64, ref in_pObject.ppClassInstances, Count);
			}
			return in_pObject;
		}

	

		//--------------------------------------------------------------------
		
		public static byte[] EncodeID3D11DEVICECONTEXT_VSSETSHADER(ID3D11DEVICECONTEXT_VSSETSHADER in_pObject)
		{
			uint	Count = 0;
			byte[]			Data	= new byte[in_pObject.EncodeSize];
			MemoryStream	MS		= new MemoryStream(Data,0,Data.Length);
			BinaryWriter	BW		= new BinaryWriter(MS);

			UInt64	Temp;

			Temp = in_pObject.ParentId;BW.Write(Temp);
			Temp = in_pObject.ObjectId;BW.Write(Temp);
			Temp = in_pObject.pVertexShader;BW.Write(Temp);
			BW.Write(in_pObject.NumClassInstances);
			BW.Write(in_pObject.bppClassInstancesPtr);
			if(in_pObject.bppClassInstancesPtr == true)
			{
				// The count comes straight from NumClassInstances, matching the loader's
				// derivation for this record.
				Count = in_pObject.NumClassInstances * 8 / 8;
				UInt64[] Temp64 = new UInt64[Count];
				CopyArray32to64(in_pObject.ppClassInstances,ref Temp64, Count);
				EncodeArray(BW, Temp64,Count);
			}
			return Data;
		}

	
	}
}
