/*
 * Converts device-context call records (hull-shader and input-assembler calls) to and from flat
 * byte arrays. Each Encode method allocates a buffer of the record's EncodeSize and writes the
 * fields in a fixed order through a little-endian BinaryWriter. The matching Load method reads
 * them back in the same order. Object ids and handle fields are widened to 64 bits on write and
 * narrowed to 32 bits with a cast on read. Each optional pointer argument is preceded by a
 * one-byte boolean flag, and its value or array follows only when the flag is true. Loader and
 * encoder for a record must stay in step: any change to field order or width on one side breaks
 * the other.
 */
using System.IO;

namespace Database.Liaisons.DX11 {
	public partial class DX11PayloadLoader {

		/// <summary>
		/// Writes the two ids and the hull-shader handle as 8-byte values, then two flagged
		/// optional parts: the class-instance count, then the class-instance handle array.
		/// </summary>
		public static byte[] EncodeID3D11DEVICECONTEXT_HSGETSHADER(ID3D11DEVICECONTEXT_HSGETSHADER in_pObject) {
			// EncodeSize must equal the bytes actually written: any bytes left unwritten stay
			// zero, and a larger write fails.
			byte[] ret = new byte[in_pObject.EncodeSize];
			uint count = 0;
			// A MemoryStream wrapped around an existing array cannot grow, so writing past
			// ret.Length throws NotSupportedException rather than reallocating.
			MemoryStream InMemoryStore = new MemoryStream(ret, 0, ret.Length);
			BinaryWriter OutStream = new BinaryWriter(InMemoryStore);
			// The 32-bit ids are written as 8-byte values; every Load method reads 8 bytes back
			// and truncates, so the two sides agree on a 16-byte header.
			OutStream.Write((ulong)in_pObject.ParentId);
			OutStream.Write((ulong)in_pObject.ObjectId);
			OutStream.Write((ulong)in_pObject.ppHullShader);
			// The flag byte always precedes the optional value, so a reader can tell whether the
			// count follows.
			OutStream.Write(in_pObject.bpNumClassInstancesPtr);
			if (in_pObject.bpNumClassInstancesPtr) {
				OutStream.Write(in_pObject.pNumClassInstances);
			}
			OutStream.Write(in_pObject.bppClassInstancesPtr);
			if (in_pObject.bppClassInstancesPtr) {
				// The array length comes from the optional count only when that count was itself
				// present; otherwise it is 0. For example, with bpNumClassInstancesPtr false and
				// bppClassInstancesPtr true, the flag byte is written with zero elements after it.
				// With a count of 3, (3*8)/8 gives 3 elements.
				count = ((in_pObject.bpNumClassInstancesPtr ? in_pObject.pNumClassInstances : 0) * (uint)8) / 8;
				ulong[] in_ppClassInstances = new ulong[count];
				// Fills the 64-bit scratch array from the 32-bit handle array, so handles go out
				// at the same width as the ids above.
				CopyArray32to64(in_pObject.ppClassInstances, ref in_ppClassInstances, count);
				EncodeArray(OutStream, (ulong[])in_ppClassInstances, count);
			}
			// Returns the backing array itself; the writer and stream are only views over it.
			return ret;
		}
		/// <summary>
		/// Reads the header, StartSlot and NumViews, then the optional view-handle array, in the
		/// order the matching Encode method writes them.
		/// </summary>
		public static ID3D11DEVICECONTEXT_HSGETSHADERRESOURCES LoadID3D11DEVICECONTEXT_HSGETSHADERRESOURCES(byte[] in_Data) {
			uint count = 0;
			MemoryStream InMemoryStore = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader InStream = new BinaryReader(InMemoryStore);
			ID3D11DEVICECONTEXT_HSGETSHADERRESOURCES ret = new ID3D11DEVICECONTEXT_HSGETSHADERRESOURCES();
			{ ulong tmp = 0; Load(ref tmp, InStream); ret.ParentId = (uint)tmp; }
			{ ulong tmp = 0; Load(ref tmp, InStream); ret.ObjectId = (uint)tmp; }
			// The shared Load helper reads these fields at the width of their declared type. That
			// width must match what OutStream.Write uses for the same field in the encoder.
			Load(ref ret.StartSlot, InStream);
			Load(ref ret.NumViews, InStream);
			// ReadBoolean consumes the single flag byte written by BinaryWriter.Write(bool); the
			// array is read only when it is true.
			ret.bppShaderResourceViewsPtr = InStream.ReadBoolean();
			if (ret.bppShaderResourceViewsPtr) {
				// For any NumViews below 2^29, (NumViews*8)/8 equals NumViews itself, e.g. 4 views
				// gives 4 entries.
				count = (ret.NumViews * (uint)8) / 8;
				ulong[] in_ppShaderResourceViews = new ulong[count];
				// The entries are stored as 64-bit values, so they are read into a ulong array
				// first. They are then copied into a freshly sized uint array.
				LoadArray(ref in_ppShaderResourceViews, count, InStream);
			ret.ppShaderResourceViews = new uint[count];
			CopyArray64to32(in_ppShaderResourceViews, ref ret.ppShaderResourceViews, count);
				
			}
			// When the flag is false, ppShaderResourceViews is not assigned by this method.
			return ret;
		}
		/// <summary>
		/// Mirror of the loader above: header, StartSlot, NumViews, flag, and then the widened
		/// handle array only when the flag is set.
		/// </summary>
		public static byte[] EncodeID3D11DEVICECONTEXT_HSGETSHADERRESOURCES(ID3D11DEVICECONTEXT_HSGETSHADERRESOURCES in_pObject) {
			byte[] ret = new byte[in_pObject.EncodeSize];
			uint count = 0;
			MemoryStream InMemoryStore = new MemoryStream(ret, 0, ret.Length);
			BinaryWriter OutStream = new BinaryWriter(InMemoryStore);
			OutStream.Write((ulong)in_pObject.ParentId);
			OutStream.Write((ulong)in_pObject.ObjectId);
			OutStream.Write(in_pObject.StartSlot);
			OutStream.Write(in_pObject.NumViews);
			OutStream.Write(in_pObject.bppShaderResourceViewsPtr);
			if (in_pObject.bppShaderResourceViewsPtr) {
				// The count is taken from NumViews, not from the array's own length, so the array
				// must hold at least NumViews entries when the flag is set.
				count = (in_pObject.NumViews * (uint)8) / 8;
				ulong[] in_ppShaderResourceViews = new ulong[count];
				CopyArray32to64(in_pObject.ppShaderResourceViews, ref in_ppShaderResourceViews, count);
				EncodeArray(OutStream, (ulong[])in_ppShaderResourceViews, count);
			}
			return ret;
		}
		/// <summary>
		/// Same layout as the shader-resource loader, with NumBuffers sizing the constant-buffer
		/// handle array.
		/// </summary>
		public static ID3D11DEVICECONTEXT_HSSETCONSTANTBUFFERS LoadID3D11DEVICECONTEXT_HSSETCONSTANTBUFFERS(byte[] in_Data) {
			uint count = 0;
			MemoryStream InMemoryStore = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader InStream = new BinaryReader(InMemoryStore);
			ID3D11DEVICECONTEXT_HSSETCONSTANTBUFFERS ret = new ID3D11DEVICECONTEXT_HSSETCONSTANTBUFFERS();
			{ ulong tmp = 0; Load(ref tmp, InStream); ret.ParentId = (uint)tmp; }
			{ ulong tmp = 0; Load(ref tmp, InStream); ret.ObjectId = (uint)tmp; }
			Load(ref ret.StartSlot, InStream);
			Load(ref ret.NumBuffers, InStream);
			ret.bppConstantBuffersPtr = InStream.ReadBoolean();
			if (ret.bppConstantBuffersPtr) {
				count = (ret.NumBuffers * (uint)8) / 8;
				ulong[] in_ppConstantBuffers = new ulong[count];
				LoadArray(ref in_ppConstantBuffers, count, InStream);
			ret.ppConstantBuffers = new uint[count];
			CopyArray64to32(in_ppConstantBuffers, ref ret.ppConstantBuffers, count);
				
			}
			return ret;
		}
		/// <summary>
		/// Writes the constant-buffer record. The handle array is widened to 64 bits and its length
		/// is driven by NumBuffers.
		/// </summary>
		public static byte[] EncodeID3D11DEVICECONTEXT_HSSETCONSTANTBUFFERS(ID3D11DEVICECONTEXT_HSSETCONSTANTBUFFERS in_pObject) {
			byte[] ret = new byte[in_pObject.EncodeSize];
			uint count = 0;
			MemoryStream InMemoryStore = new MemoryStream(ret, 0, ret.Length);
			BinaryWriter OutStream = new BinaryWriter(InMemoryStore);
			OutStream.Write((ulong)in_pObject.ParentId);
			OutStream.Write((ulong)in_pObject.ObjectId);
			OutStream.Write(in_pObject.StartSlot);
			OutStream.Write(in_pObject.NumBuffers);
			OutStream.Write(in_pObject.bppConstantBuffersPtr);
			if (in_pObject.bppConstantBuffersPtr) {
				count = (in_pObject.NumBuffers * (uint)8) / 8;
				ulong[] in_ppConstantBuffers = new ulong[count];
				CopyArray32to64(in_pObject.ppConstantBuffers, ref in_ppConstantBuffers, count);
				EncodeArray(OutStream, (ulong[])in_ppConstantBuffers, count);
			}
			return ret;
		}
		/// <summary>
		/// Same layout again, with NumSamplers sizing the sampler handle array.
		/// </summary>
		public static ID3D11DEVICECONTEXT_HSSETSAMPLERS LoadID3D11DEVICECONTEXT_HSSETSAMPLERS(byte[] in_Data) {
			uint count = 0;
			MemoryStream InMemoryStore = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader InStream = new BinaryReader(InMemoryStore);
			ID3D11DEVICECONTEXT_HSSETSAMPLERS ret = new ID3D11DEVICECONTEXT_HSSETSAMPLERS();
			{ ulong tmp = 0; Load(ref tmp, InStream); ret.ParentId = (uint)tmp; }
			{ ulong tmp = 0; Load(ref tmp, InStream); ret.ObjectId = (uint)tmp; }
			Load(ref ret.StartSlot, InStream);
			Load(ref ret.NumSamplers, InStream);
			ret.bppSamplersPtr = InStream.ReadBoolean();
			if (ret.bppSamplersPtr) {
				count = (ret.NumSamplers * (uint)8) / 8;
				ulong[] in_ppSamplers = new ulong[count];
				LoadArray(ref in_ppSamplers, count, InStream);
			ret.ppSamplers = new uint[count];
			CopyArray64to32(in_ppSamplers, ref ret.ppSamplers, count);
				
			}
			return ret;
		}
		/// <summary>
		/// Writes the sampler record; the loader directly above reads it back field for field.
		/// </summary>
		public static byte[] EncodeID3D11DEVICECONTEXT_HSSETSAMPLERS(ID3D11DEVICECONTEXT_HSSETSAMPLERS in_pObject) {
			byte[] ret = new byte[in_pObject.EncodeSize];
			uint count = 0;
			MemoryStream InMemoryStore = new MemoryStream(ret, 0, ret.Length);
			BinaryWriter OutStream = new BinaryWriter(InMemoryStore);
			OutStream.Write((ulong)in_pObject.ParentId);
			OutStream.Write((ulong)in_pObject.ObjectId);
			OutStream.Write(in_pObject.StartSlot);
			OutStream.Write(in_pObject.NumSamplers);
			OutStream.Write(in_pObject.bppSamplersPtr);
			if (in_pObject.bppSamplersPtr) {
				count = (in_pObject.NumSamplers * (uint)8) / 8;
				ulong[] in_ppSamplers = new ulong[count];
				CopyArray32to64(in_pObject.ppSamplers, ref in_ppSamplers, count);
				EncodeArray(OutStream, (ulong[])in_ppSamplers, count);
			}
			return ret;
		}
		/// <summary>
		/// Unlike the getter form, the hull-shader handle here is followed by a plain
		/// NumClassInstances with no flag. The count is always present, and it sizes the optional
		/// class-instance array.
		/// </summary>
		public static ID3D11DEVICECONTEXT_HSSETSHADER LoadID3D11DEVICECONTEXT_HSSETSHADER(byte[] in_Data) {
			uint count = 0;
			MemoryStream InMemoryStore = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader InStream = new BinaryReader(InMemoryStore);
			ID3D11DEVICECONTEXT_HSSETSHADER ret = new ID3D11DEVICECONTEXT_HSSETSHADER();
			{ ulong tmp = 0; Load(ref tmp, InStream); ret.ParentId = (uint)tmp; }
			{ ulong tmp = 0; Load(ref tmp, InStream); ret.ObjectId = (uint)tmp; }
			{ ulong tmp = 0; Load(ref tmp, InStream); ret.pHullShader = (uint)tmp; }
			// NumClassInstances is read unconditionally, matching the encoder, which writes it
			// without a preceding flag.
			Load(ref ret.NumClassInstances, InStream);
			ret.bppClassInstancesPtr = InStream.ReadBoolean();
			if (ret.bppClassInstancesPtr) {
				count = (ret.NumClassInstances * (uint)8) / 8;
				ulong[] in_ppClassInstances = new ulong[count];
				LoadArray(ref in_ppClassInstances, count, InStream);
			ret.ppClassInstances = new uint[count];
			CopyArray64to32(in_ppClassInstances, ref ret.ppClassInstances, count);
				
			}
			return ret;
		}
		/// <summary>
		/// Writes the set-shader record: header, widened shader handle, count, flag, then the
		/// class-instance array only when the flag is true.
		/// </summary>
		public static byte[] EncodeID3D11DEVICECONTEXT_HSSETSHADER(ID3D11DEVICECONTEXT_HSSETSHADER in_pObject) {
			byte[] ret = new byte[in_pObject.EncodeSize];
			uint count = 0;
			MemoryStream InMemoryStore = new MemoryStream(ret, 0, ret.Length);
			BinaryWriter OutStream = new BinaryWriter(InMemoryStore);
			OutStream.Write((ulong)in_pObject.ParentId);
			OutStream.Write((ulong)in_pObject.ObjectId);
			// The shader handle is widened to 8 bytes exactly like the ids; the loader truncates
			// it back to 32 bits.
			OutStream.Write((ulong)in_pObject.pHullShader);
			OutStream.Write(in_pObject.NumClassInstances);
			OutStream.Write(in_pObject.bppClassInstancesPtr);
			if (in_pObject.bppClassInstancesPtr) {
				count = (in_pObject.NumClassInstances * (uint)8) / 8;
				ulong[] in_ppClassInstances = new ulong[count];
				CopyArray32to64(in_pObject.ppClassInstances, ref in_ppClassInstances, count);
				EncodeArray(OutStream, (ulong[])in_ppClassInstances, count);
			}
			return ret;
		}
		/// <summary>
		/// Same layout as the get-shader-resources loader; both records share field names and
		/// order.
		/// </summary>
		public static ID3D11DEVICECONTEXT_HSSETSHADERRESOURCES LoadID3D11DEVICECONTEXT_HSSETSHADERRESOURCES(byte[] in_Data) {
			uint count = 0;
			MemoryStream InMemoryStore = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader InStream = new BinaryReader(InMemoryStore);
			ID3D11DEVICECONTEXT_HSSETSHADERRESOURCES ret = new ID3D11DEVICECONTEXT_HSSETSHADERRESOURCES();
			{ ulong tmp = 0; Load(ref tmp, InStream); ret.ParentId = (uint)tmp; }
			{ ulong tmp = 0; Load(ref tmp, InStream); ret.ObjectId = (uint)tmp; }
			Load(ref ret.StartSlot, InStream);
			Load(ref ret.NumViews, InStream);
			ret.bppShaderResourceViewsPtr = InStream.ReadBoolean();
			if (ret.bppShaderResourceViewsPtr) {
				count = (ret.NumViews * (uint)8) / 8;
				ulong[] in_ppShaderResourceViews = new ulong[count];
				LoadArray(ref in_ppShaderResourceViews, count, InStream);
			ret.ppShaderResourceViews = new uint[count];
			CopyArray64to32(in_ppShaderResourceViews, ref ret.ppShaderResourceViews, count);
				
			}
			return ret;
		}
		/// <summary>
		/// Writes the set-shader-resources record in the order its loader expects.
		/// </summary>
		public static byte[] EncodeID3D11DEVICECONTEXT_HSSETSHADERRESOURCES(ID3D11DEVICECONTEXT_HSSETSHADERRESOURCES in_pObject) {
			byte[] ret = new byte[in_pObject.EncodeSize];
			uint count = 0;
			MemoryStream InMemoryStore = new MemoryStream(ret, 0, ret.Length);
			BinaryWriter OutStream = new BinaryWriter(InMemoryStore);
			OutStream.Write((ulong)in_pObject.ParentId);
			OutStream.Write((ulong)in_pObject.ObjectId);
			OutStream.Write(in_pObject.StartSlot);
			OutStream.Write(in_pObject.NumViews);
			OutStream.Write(in_pObject.bppShaderResourceViewsPtr);
			if (in_pObject.bppShaderResourceViewsPtr) {
				count = (in_pObject.NumViews * (uint)8) / 8;
				ulong[] in_ppShaderResourceViews = new ulong[count];
				CopyArray32to64(in_pObject.ppShaderResourceViews, ref in_ppShaderResourceViews, count);
				EncodeArray(OutStream, (ulong[])in_ppShaderResourceViews, count);
			}
			return ret;
		}
		/// <summary>
		/// Reads the index-buffer getter record: header, an unflagged index-buffer handle, then two
		/// independently flagged optional outputs.
		/// </summary>
		public static ID3D11DEVICECONTEXT_IAGETINDEXBUFFER LoadID3D11DEVICECONTEXT_IAGETINDEXBUFFER(byte[] in_Data) {
			MemoryStream InMemoryStore = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader InStream = new BinaryReader(InMemoryStore);
			ID3D11DEVICECONTEXT_IAGETINDEXBUFFER ret = new ID3D11DEVICECONTEXT_IAGETINDEXBUFFER();
			{ ulong tmp = 0; Load(ref tmp, InStream); ret.ParentId = (uint)tmp; }
			{ ulong tmp = 0; Load(ref tmp, InStream); ret.ObjectId = (uint)tmp; }
			{ ulong tmp = 0; Load(ref tmp, InStream); ret.pIndexBuffer = (uint)tmp; }
			// Format and Offset each carry their own flag, so either may be present without the
			// other.
			ret.bFormatPtr = InStream.ReadBoolean();
			if (ret.bFormatPtr) {
				// The format enum is stored as a 4-byte unsigned value and cast back on read.
				ret.Format = (DXGI_FORMAT)InStream.ReadUInt32();
			}
			// This flag is read only after the optional Format, so its position shifts by 4 bytes
			// depending on bFormatPtr.
			ret.bOffsetPtr = InStream.ReadBoolean();
			if (ret.bOffsetPtr) {
				Load(ref ret.Offset, InStream);
			}
			return ret;
		}
		/// <summary>
		/// Writes the same sequence as the loader: header, 8-byte handle, then each optional value
		/// preceded by its flag byte.
		/// </summary>
		public static byte[] EncodeID3D11DEVICECONTEXT_IAGETINDEXBUFFER(ID3D11DEVICECONTEXT_IAGETINDEXBUFFER in_pObject) {
			byte[] ret = new byte[in_pObject.EncodeSize];
			MemoryStream InMemoryStore = new MemoryStream(ret, 0, ret.Length);
			BinaryWriter OutStream = new BinaryWriter(InMemoryStore);
			OutStream.Write((ulong)in_pObject.ParentId);
			OutStream.Write((ulong)in_pObject.ObjectId);
			OutStream.Write((ulong)in_pObject.pIndexBuffer);
			OutStream.Write(in_pObject.bFormatPtr);
			if (in_pObject.bFormatPtr) {
				// The enum is cast to uint so it always occupies 4 bytes, matching ReadUInt32 in
				// the loader.
				OutStream.Write((uint)in_pObject.Format);
			}
			OutStream.Write(in_pObject.bOffsetPtr);
			if (in_pObject.bOffsetPtr) {
				OutStream.Write(in_pObject.Offset);
			}
			return ret;
		}
		/// <summary>
		/// Reads exactly three 8-byte values: parent id, object id and the layout handle, each
		/// truncated to 32 bits.
		/// </summary>
		public static ID3D11DEVICECONTEXT_IAGETINPUTLAYOUT LoadID3D11DEVICECONTEXT_IAGETINPUTLAYOUT(byte[] in_Data) {
			MemoryStream InMemoryStore = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader InStream = new BinaryReader(InMemoryStore);
			ID3D11DEVICECONTEXT_IAGETINPUTLAYOUT ret = new ID3D11DEVICECONTEXT_IAGETINPUTLAYOUT();
			{ ulong tmp = 0; Load(ref tmp, InStream); ret.ParentId = (uint)tmp; }
			{ ulong tmp = 0; Load(ref tmp, InStream); ret.ObjectId = (uint)tmp; }
			{ ulong tmp = 0; Load(ref tmp, InStream); ret.ppInputLayout = (uint)tmp; }
			return ret;
		}
		/// <summary>
		/// The output is 24 bytes when EncodeSize is 24: three 8-byte writes with no flags.
		/// </summary>
		public static byte[] EncodeID3D11DEVICECONTEXT_IAGETINPUTLAYOUT(ID3D11DEVICECONTEXT_IAGETINPUTLAYOUT in_pObject) {
			byte[] ret = new byte[in_pObject.EncodeSize];
			MemoryStream InMemoryStore = new MemoryStream(ret, 0, ret.Length);
			BinaryWriter OutStream = new BinaryWriter(InMemoryStore);
			OutStream.Write((ulong)in_pObject.ParentId);
			OutStream.Write((ulong)in_pObject.ObjectId);
			OutStream.Write((ulong)in_pObject.ppInputLayout);
			return ret;
		}
		/// <summary>
		/// Reads the header, then the topology only when its flag byte is true.
		/// </summary>
		public static ID3D11DEVICECONTEXT_IAGETPRIMITIVETOPOLOGY LoadID3D11DEVICECONTEXT_IAGETPRIMITIVETOPOLOGY(byte[] in_Data) {
			MemoryStream InMemoryStore = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader InStream = new BinaryReader(InMemoryStore);
			ID3D11DEVICECONTEXT_IAGETPRIMITIVETOPOLOGY ret = new ID3D11DEVICECONTEXT_IAGETPRIMITIVETOPOLOGY();
			{ ulong tmp = 0; Load(ref tmp, InStream); ret.ParentId = (uint)tmp; }
			{ ulong tmp = 0; Load(ref tmp, InStream); ret.ObjectId = (uint)tmp; }
			ret.bpTopologyPtr = InStream.ReadBoolean();
			if (ret.bpTopologyPtr) {
				// The topology is stored as a 4-byte unsigned value and converted back to the
				// enum.
				ret.pTopology = (D3D_PRIMITIVE_TOPOLOGY)InStream.ReadUInt32();
			}
			return ret;
		}
		/// <summary>
		/// Writes 17 bytes when the flag is false (header plus flag) and 21 bytes when it is true.
		/// </summary>
		public static byte[] EncodeID3D11DEVICECONTEXT_IAGETPRIMITIVETOPOLOGY(ID3D11DEVICECONTEXT_IAGETPRIMITIVETOPOLOGY in_pObject) {
			byte[] ret = new byte[in_pObject.EncodeSize];
			MemoryStream InMemoryStore = new MemoryStream(ret, 0, ret.Length);
			BinaryWriter OutStream = new BinaryWriter(InMemoryStore);
			OutStream.Write((ulong)in_pObject.ParentId);
			OutStream.Write((ulong)in_pObject.ObjectId);
			OutStream.Write(in_pObject.bpTopologyPtr);
			if (in_pObject.bpTopologyPtr) {
				OutStream.Write((uint)in_pObject.pTopology);
			}
			return ret;
		}
		/// <summary>
		/// Reads StartSlot and NumBuffers, then three independently flagged arrays, each NumBuffers
		/// long: buffer handles, strides and offsets.
		/// </summary>
		public static ID3D11DEVICECONTEXT_IAGETVERTEXBUFFERS LoadID3D11DEVICECONTEXT_IAGETVERTEXBUFFERS(byte[] in_Data) {
			uint count = 0;
			MemoryStream InMemoryStore = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader InStream = new BinaryReader(InMemoryStore);
			ID3D11DEVICECONTEXT_IAGETVERTEXBUFFERS ret = new ID3D11DEVICECONTEXT_IAGETVERTEXBUFFERS();
			{ ulong tmp = 0; Load(ref tmp, InStream); ret.ParentId = (uint)tmp; }
			{ ulong tmp = 0; Load(ref tmp, InStream); ret.ObjectId = (uint)tmp; }
			Load(ref ret.StartSlot, InStream);
			Load(ref ret.NumBuffers, InStream);
			// The buffer handles are stored at 64-bit width and narrowed to uint after reading, as
			// in the other handle arrays.
			ret.bppVertexBuffersPtr = InStream.ReadBoolean();
			if (ret.bppVertexBuffersPtr) {
				count = (ret.NumBuffers * (uint)8) / 8;
				ulong[] in_ppVertexBuffers = new ulong[count];
				LoadArray(ref in_ppVertexBuffers, count, InStream);
			ret.ppVertexBuffers = new uint[count];
			CopyArray64to32(in_ppVertexBuffers, ref ret.ppVertexBuffers, count);
				
			}
			// The strides and offsets are plain 32-bit arrays, read straight into uint arrays with
			// no widening step.
			ret.bpStridesPtr = InStream.ReadBoolean();
			if (ret.bpStridesPtr) {
				// The count is recomputed from NumBuffers for every block, so each array has the
				// same length, e.g. 2 buffers gives 2 handles, 2 strides and 2 offsets.
				count = (ret.NumBuffers * (uint)4) / 4;
				ret.pStrides = new uint[count];
				LoadArray(ref ret.pStrides, count, InStream);
			}
			// Each flag is read only after the preceding block, so a false flag earlier simply
			// moves this byte forward.
			ret.bpOffsetsPtr = InStream.ReadBoolean();
			if (ret.bpOffsetsPtr) {
				count = (ret.NumBuffers * (uint)4) / 4;
				ret.pOffsets = new uint[count];
				LoadArray(ref ret.pOffsets, count, InStream);
			}
			return ret;
		}
		/// <summary>
		/// Writes the vertex-buffer getter record: header, StartSlot, NumBuffers, then handles,
		/// strides and offsets, each guarded by its own flag.
		/// </summary>
		public static byte[] EncodeID3D11DEVICECONTEXT_IAGETVERTEXBUFFERS(ID3D11DEVICECONTEXT_IAGETVERTEXBUFFERS in_pObject) {
			byte[] ret = new byte[in_pObject.EncodeSize];
			uint count = 0;
			MemoryStream InMemoryStore = new MemoryStream(ret, 0, ret.Length);
			BinaryWriter OutStream = new BinaryWriter(InMemoryStore);
			OutStream.Write((ulong)in_pObject.ParentId);
			OutStream.Write((ulong)in_pObject.ObjectId);
			OutStream.Write(in_pObject.StartSlot);
			OutStream.Write(in_pObject.NumBuffers);
			OutStream.Write(in_pObject.bppVertexBuffersPtr);
			if (in_pObject.bppVertexBuffersPtr) {
				count = (in_pObject.NumBuffers * (uint)8) / 8;
				ulong[] in_ppVertexBuffers = new ulong[count];
				CopyArray32to64(in_pObject.ppVertexBuffers, ref in_ppVertexBuffers, count);
				EncodeArray(OutStream, (ulong[])in_ppVertexBuffers, count);
			}
			// Unlike the handles above, strides are passed to EncodeArray as uint directly, with
			// no 64-bit copy.
			OutStream.Write(in_pObject.bpStridesPtr);
			if (in_pObject.bpStridesPtr) {
				count = (in_pObject.NumBuffers * (uint)4) / 4;
				// The length written is NumBuffers, not pStrides.Length, so pStrides must hold at
				// least NumBuffers entries when its flag is set.
				EncodeArray(OutStream, (uint[])in_pObject.pStrides, count);
			}
			OutStream.Write(in_pObject.bpOffsetsPtr);
			if (in_pObject.bpOffsetsPtr) {
				count = (in_pObject.NumBuffers * (uint)4) / 4;
				EncodeArray(OutStream, (uint[])in_pObject.pOffsets, count);
			}
			return ret;
		}
		/// <summary>
		/// Reads the set-index-buffer record: header, handle, format and offset, all unconditional
		/// since no field is flagged.
		/// </summary>
		public static ID3D11DEVICECONTEXT_IASETINDEXBUFFER LoadID3D11DEVICECONTEXT_IASETINDEXBUFFER(byte[] in_Data) {
			MemoryStream InMemoryStore = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader InStream = new BinaryReader(InMemoryStore);
			ID3D11DEVICECONTEXT_IASETINDEXBUFFER ret = new ID3D11DEVICECONTEXT_IASETINDEXBUFFER();
			{ ulong tmp = 0; Load(ref tmp, InStream); ret.ParentId = (uint)tmp; }
			{ ulong tmp = 0; Load(ref tmp, InStream); ret.ObjectId = (uint)tmp; }
			{ ulong tmp = 0; Load(ref tmp, InStream); ret.pIndexBuffer = (uint)tmp; }
			// The format is read as a 4-byte unsigned value, matching the (uint) cast in the
			// encoder.
			ret.Format = (DXGI_FORMAT)InStream.ReadUInt32();
			Load(ref ret.Offset, InStream);
			return ret;
		}
		/// <summary>
		/// Writes header, 8-byte handle, 4-byte format and Offset in that fixed order, with no
		/// flags.
		/// </summary>
		public static byte[] EncodeID3D11DEVICECONTEXT_IASETINDEXBUFFER(ID3D11DEVICECONTEXT_IASETINDEXBUFFER in_pObject) {
			byte[] ret = new byte[in_pObject.EncodeSize];
			MemoryStream InMemoryStore = new MemoryStream(ret, 0, ret.Length);
			BinaryWriter OutStream = new BinaryWriter(InMemoryStore);
			OutStream.Write((ulong)in_pObject.ParentId);
			OutStream.Write((ulong)in_pObject.ObjectId);
			OutStream.Write((ulong)in_pObject.pIndexBuffer);
			OutStream.Write((uint)in_pObject.Format);
			OutStream.Write(in_pObject.Offset);
			return ret;
		}
		/// <summary>
		/// Reads three 8-byte values and narrows each to 32 bits; the layout handle takes the third
		/// slot.
		/// </summary>
		public static ID3D11DEVICECONTEXT_IASETINPUTLAYOUT LoadID3D11DEVICECONTEXT_IASETINPUTLAYOUT(byte[] in_Data) {
			MemoryStream InMemoryStore = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader InStream = new BinaryReader(InMemoryStore);
			ID3D11DEVICECONTEXT_IASETINPUTLAYOUT ret = new ID3D11DEVICECONTEXT_IASETINPUTLAYOUT();
			{ ulong tmp = 0; Load(ref tmp, InStream); ret.ParentId = (uint)tmp; }
			{ ulong tmp = 0; Load(ref tmp, InStream); ret.ObjectId = (uint)tmp; }
			{ ulong tmp = 0; Load(ref tmp, InStream); ret.pInputLayout = (uint)tmp; }
			return ret;
		}
		/// <summary>
		/// Produces the same 24-byte shape as the input-layout getter record, with pInputLayout in
		/// the third slot.
		/// </summary>
		public static byte[] EncodeID3D11DEVICECONTEXT_IASETINPUTLAYOUT(ID3D11DEVICECONTEXT_IASETINPUTLAYOUT in_pObject) {
			byte[] ret = new byte[in_pObject.EncodeSize];
			MemoryStream InMemoryStore = new MemoryStream(ret, 0, ret.Length);
			BinaryWriter OutStream = new BinaryWriter(InMemoryStore);
			OutStream.Write((ulong)in_pObject.ParentId);
			OutStream.Write((ulong)in_pObject.ObjectId);
			OutStream.Write((ulong)in_pObject.pInputLayout);
			return ret;
		}
		/// <summary>
		/// Reads the header and an unconditional 4-byte topology value.
		/// </summary>
		public static ID3D11DEVICECONTEXT_IASETPRIMITIVETOPOLOGY LoadID3D11DEVICECONTEXT_IASETPRIMITIVETOPOLOGY(byte[] in_Data) {
			MemoryStream InMemoryStore = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader InStream = new BinaryReader(InMemoryStore);
			ID3D11DEVICECONTEXT_IASETPRIMITIVETOPOLOGY ret = new ID3D11DEVICECONTEXT_IASETPRIMITIVETOPOLOGY();
			{ ulong tmp = 0; Load(ref tmp, InStream); ret.ParentId = (uint)tmp; }
			{ ulong tmp = 0; Load(ref tmp, InStream); ret.ObjectId = (uint)tmp; }
			// No flag precedes this value, unlike the getter form, so it is always read.
			ret.Topology = (D3D_PRIMITIVE_TOPOLOGY)InStream.ReadUInt32();
			return ret;
		}
		/// <summary>
		/// The output is 20 bytes when EncodeSize is 20: two 8-byte ids plus a 4-byte topology.
		/// </summary>
		public static byte[] EncodeID3D11DEVICECONTEXT_IASETPRIMITIVETOPOLOGY(ID3D11DEVICECONTEXT_IASETPRIMITIVETOPOLOGY in_pObject) {
			byte[] ret = new byte[in_pObject.EncodeSize];
			MemoryStream InMemoryStore = new MemoryStream(ret, 0, ret.Length);
			BinaryWriter OutStream = new BinaryWriter(InMemoryStore);
			OutStream.Write((ulong)in_pObject.ParentId);
			OutStream.Write((ulong)in_pObject.ObjectId);
			OutStream.Write((uint)in_pObject.Topology);
			return ret;
		}
		/// <summary>
		/// Same field order and flag scheme as the vertex-buffer getter loader, so both records
		/// share one byte layout.
		/// </summary>
		public static ID3D11DEVICECONTEXT_IASETVERTEXBUFFERS LoadID3D11DEVICECONTEXT_IASETVERTEXBUFFERS(byte[] in_Data) {
			uint count = 0;
			MemoryStream InMemoryStore = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader InStream = new BinaryReader(InMemoryStore);
			ID3D11DEVICECONTEXT_IASETVERTEXBUFFERS ret = new ID3D11DEVICECONTEXT_IASETVERTEXBUFFERS();
			{ ulong tmp = 0; Load(ref tmp, InStream); ret.ParentId = (uint)tmp; }
			{ ulong tmp = 0; Load(ref tmp, InStream); ret.ObjectId = (uint)tmp; }
			Load(ref ret.StartSlot, InStream);
			Load(ref ret.NumBuffers, InStream);
			ret.bppVertexBuffersPtr = InStream.ReadBoolean();
			if (ret.bppVertexBuffersPtr) {
				// For NumBuffers 3, count is (3*8)/8 = 3 handles; the strides and offsets blocks
				// below recompute the same 3.
				count = (ret.NumBuffers * (uint)8) / 8;
				ulong[] in_ppVertexBuffers = new ulong[count];
				LoadArray(ref in_ppVertexBuffers, count, InStream);
			ret.ppVertexBuffers = new uint[count];
			CopyArray64to32(in_ppVertexBuffers, ref ret.ppVertexBuffers, count);
				
			}
			// Strides are read directly into ret.pStrides at 32-bit width.
			ret.bpStridesPtr = InStream.ReadBoolean();
			if (ret.bpStridesPtr) {
				count = (ret.NumBuffers * (uint)4) / 4;
				ret.pStrides = new uint[count];
				LoadArray(ref ret.pStrides, count, InStream);
			}
			ret.bpOffsetsPtr = InStream.ReadBoolean();
			if (ret.bpOffsetsPtr) {
				count = (ret.NumBuffers * (uint)4) / 4;
				ret.pOffsets = new uint[count];
				LoadArray(ref ret.pOffsets, count, InStream);
			}
			return ret;
		}
		/// <summary>
		/// Writes the set-vertex-buffers record in the order its loader above expects.
		/// </summary>
		public static byte[] EncodeID3D11DEVICECONTEXT_IASETVERTEXBUFFERS(ID3D11DEVICECONTEXT_IASETVERTEXBUFFERS in_pObject) {
			byte[] ret = new byte[in_pObject.EncodeSize];
			uint count = 0;
			MemoryStream InMemoryStore = new MemoryStream(ret, 0, ret.Length);
			BinaryWriter OutStream = new BinaryWriter(InMemoryStore);
			OutStream.Write((ulong)in_pObject.ParentId);
			OutStream.Write((ulong)in_pObject.ObjectId);
			OutStream.Write(in_pObject.StartSlot);
			OutStream.Write(in_pObject.NumBuffers);
			OutStream.Write(in_pObject.bppVertexBuffersPtr);
			if (in_pObject.bppVertexBuffersPtr) {
				count = (in_pObject.NumBuffers * (uint)8) / 8;
				ulong[] in_ppVertexBuffers = new ulong[count];
				CopyArray32to64(in_pObject.ppVertexBuffers, ref in_ppVertexBuffers, count);
				EncodeArray(OutStream, (ulong[])in_ppVertexBuffers, count);
			}
			// Strides and offsets are written only when their flags are set, each with NumBuffers
			// elements.
			OutStream.Write(in_pObject.bpStridesPtr);
			if (in_pObject.bpStridesPtr) {
				count = (in_pObject.NumBuffers * (uint)4) / 4;
				EncodeArray(OutStream, (uint[])in_pObject.pStrides, count);
			}
			OutStream.Write(in_pObject.bpOffsetsPtr);
			if (in_pObject.bpOffsetsPtr) {
				count = (in_pObject.NumBuffers * (uint)4) / 4;
				EncodeArray(OutStream, (uint[])in_pObject.pOffsets, count);
			}
			// All three optional blocks contribute nothing but their flag byte when the flag is
			// false.
			return ret;
		}
	}
}
