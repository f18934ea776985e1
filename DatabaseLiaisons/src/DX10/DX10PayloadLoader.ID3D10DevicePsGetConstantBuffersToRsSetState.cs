/*
 * Converts recorded ID3D10DEVICE calls to and from a flat byte layout: the pixel-shader get/set
 * calls, QueryInterface, Release, ResolveSubresource and the rasterizer calls. Most record types
 * have one Load and one matching Encode. Each Load wraps the input bytes in a MemoryStream and
 * BinaryReader, reads the fields in a fixed order and returns a new record. Each Encode allocates
 * exactly the record's EncodeSize bytes and writes the same fields in the same order, so a change
 * to either side must be made to both. Every record starts with ParentId and ObjectId stored as
 * 64-bit values but held as 32-bit. Object references inside records follow the same rule: widened
 * when written, truncated when read. Optional data sits behind a one-byte boolean written just
 * before it, and the reader checks that flag to decide whether the following bytes exist.
 */
using System.IO;

namespace Database.Liaisons.DX10
{
	//-----------------------------------------------------------------------------
	// ID3D10DEVICE
	//-----------------------------------------------------------------------------
	
	public partial class DX10PayloadLoader
	{
		/// <summary>
		/// Reads ParentId, ObjectId, StartSlot and NumBuffers, then a presence flag. Only when the
		/// flag is true does an array of NumBuffers 64-bit references follow; each is truncated to
		/// 32 bits into ppConstantBuffers. When the flag is false, ppConstantBuffers keeps the
		/// value a new record starts with. If the input ends before the flag byte, ReadBoolean
		/// throws EndOfStreamException instead of returning a partial record.
		/// </summary>
		public static ID3D10DEVICE_PSGETCONSTANTBUFFERS LoadID3D10DEVICE_PSGETCONSTANTBUFFERS (byte[] in_Data)
		{
				uint ArraySize = 0;
				MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
				BinaryReader dataStream = new BinaryReader(ms);

				ID3D10DEVICE_PSGETCONSTANTBUFFERS p_Temp = new ID3D10DEVICE_PSGETCONSTANTBUFFERS();

				{
				ulong icTemp = 0;
				// Identifiers take 8 bytes in the data, but the cast keeps only the low 32 bits. A
				// stored value above uint.MaxValue therefore comes back as its lower half.
				Load(ref icTemp, dataStream);
				p_Temp.ParentId = (uint) icTemp;
				ulong jcTempObject = 0;
				Load(ref jcTempObject, dataStream);
				p_Temp.ObjectId = (uint) jcTempObject;
				}
				// StartSlot and NumBuffers are read unconditionally and must stay in this
				// position, because the offsets of the flag byte and the array depend on them.
				Load(ref p_Temp.StartSlot, dataStream);
				Load(ref p_Temp.NumBuffers, dataStream);
				p_Temp.bppConstantBuffersPtr = dataStream.ReadBoolean ();

			if (p_Temp.bppConstantBuffersPtr)
			{
				// Multiplying by 8 and dividing by 8 leaves the count unchanged for counts below
				// 2^29. For example, NumBuffers 3 gives 24 / 8 = 3 elements, so ArraySize is an
				// element count, not a byte length.
				ArraySize = ((p_Temp.NumBuffers * 8)/8);
				ulong [] p_ppConstantBuffers = new ulong[ArraySize];
				// The array is read at 64-bit width and only then narrowed, mirroring Encode,
				// which widens before writing. If reader and writer disagreed on width, every
				// later byte would be misread.
				LoadArray(ref p_ppConstantBuffers, ArraySize, dataStream);
				p_Temp.ppConstantBuffers = new uint[ArraySize];
				CopyArray64to32(p_ppConstantBuffers, ref p_Temp.ppConstantBuffers, ArraySize);
			}

			return p_Temp;
		}
	
		public static byte [] EncodeID3D10DEVICE_PSGETCONSTANTBUFFERS (ID3D10DEVICE_PSGETCONSTANTBUFFERS in_pObject)
		{
			uint ArraySize = 0;
			// The buffer is sized from EncodeSize up front and wrapped in a fixed-size
			// MemoryStream. Writes beyond that size throw NotSupportedException, and bytes never
			// written stay zero. The whole buffer is returned, not just the written part.
			byte [] p_Buffer = new byte [in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(p_Buffer, 0, p_Buffer.Length);
			BinaryWriter dataStream = new BinaryWriter(ms);

			{
			ulong p_ParentId = in_pObject.ParentId;
			// BinaryWriter writes each ulong as 8 little-endian bytes, the width the loader reads
			// back before truncating to 32 bits.
			dataStream.Write (p_ParentId);
			ulong p_ObjectId = in_pObject.ObjectId;
			dataStream.Write (p_ObjectId);
			}
			dataStream.Write (in_pObject.StartSlot);
			dataStream.Write (in_pObject.NumBuffers);

			// The flag is written as a single byte, 1 or 0, and must come before the array,
			// because the loader reads it to decide whether the array bytes are present.
			dataStream.Write (in_pObject.bppConstantBuffersPtr);

			if (in_pObject.bppConstantBuffersPtr)
			{
				ArraySize = ((in_pObject.NumBuffers * 8)/8);
				ulong [] p_ppConstantBuffers = new ulong[ArraySize];
				// ArraySize equals NumBuffers and is the count given to both the widening copy and
				// EncodeArray. NumBuffers, not the length of ppConstantBuffers, therefore decides
				// how many entries are written.
				CopyArray32to64(in_pObject.ppConstantBuffers, ref p_ppConstantBuffers, ArraySize);
				EncodeArray(dataStream, p_ppConstantBuffers, ArraySize);
			}

			return p_Buffer;
		}

		/// <summary>
		/// Same layout as the constant-buffer records, with NumSamplers as the count and ppSamplers
		/// as the optional array. The order is: two 64-bit identifiers, StartSlot, NumSamplers, a
		/// flag byte, then NumSamplers 64-bit references when the flag is set.
		/// </summary>
		public static ID3D10DEVICE_PSGETSAMPLERS LoadID3D10DEVICE_PSGETSAMPLERS (byte[] in_Data)
		{
				uint ArraySize = 0;
				MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
				BinaryReader dataStream = new BinaryReader(ms);

				ID3D10DEVICE_PSGETSAMPLERS p_Temp = new ID3D10DEVICE_PSGETSAMPLERS();

				{
				ulong icTemp = 0;
				Load(ref icTemp, dataStream);
				p_Temp.ParentId = (uint) icTemp;
				ulong jcTempObject = 0;
				Load(ref jcTempObject, dataStream);
				p_Temp.ObjectId = (uint) jcTempObject;
				}
				Load(ref p_Temp.StartSlot, dataStream);
				Load(ref p_Temp.NumSamplers, dataStream);
				p_Temp.bppSamplersPtr = dataStream.ReadBoolean ();

			if (p_Temp.bppSamplersPtr)
			{
				// With NumSamplers 0 and the flag set, ArraySize is 0, and ppSamplers becomes an
				// empty array rather than staying unset.
				ArraySize = ((p_Temp.NumSamplers * 8)/8);
				ulong [] p_ppSamplers = new ulong[ArraySize];
				LoadArray(ref p_ppSamplers, ArraySize, dataStream);
				p_Temp.ppSamplers = new uint[ArraySize];
				CopyArray64to32(p_ppSamplers, ref p_Temp.ppSamplers, ArraySize);
			}

			return p_Temp;
		}
	
		/// <summary>
		/// Writes the PSGETSAMPLERS fields in the exact order LoadID3D10DEVICE_PSGETSAMPLERS reads
		/// them. When bppSamplersPtr is set, EncodeSize has to include the array bytes, or the
		/// fixed stream throws on the extra writes.
		/// </summary>
		public static byte [] EncodeID3D10DEVICE_PSGETSAMPLERS (ID3D10DEVICE_PSGETSAMPLERS in_pObject)
		{
			uint ArraySize = 0;
			byte [] p_Buffer = new byte [in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(p_Buffer, 0, p_Buffer.Length);
			BinaryWriter dataStream = new BinaryWriter(ms);

			{
			ulong p_ParentId = in_pObject.ParentId;
			dataStream.Write (p_ParentId);
			ulong p_ObjectId = in_pObject.ObjectId;
			dataStream.Write (p_ObjectId);
			}
			dataStream.Write (in_pObject.StartSlot);
			dataStream.Write (in_pObject.NumSamplers);

			dataStream.Write (in_pObject.bppSamplersPtr);

			if (in_pObject.bppSamplersPtr)
			{
				ArraySize = ((in_pObject.NumSamplers * 8)/8);
				ulong [] p_ppSamplers = new ulong[ArraySize];
				CopyArray32to64(in_pObject.ppSamplers, ref p_ppSamplers, ArraySize);
				EncodeArray(dataStream, p_ppSamplers, ArraySize);
			}

			return p_Buffer;
		}

		/// <summary>
		/// This record has no count or flag. After the two identifiers comes a single 64-bit
		/// reference, truncated into ppPixelShader, so the payload is three 64-bit values.
		/// </summary>
		public static ID3D10DEVICE_PSGETSHADER LoadID3D10DEVICE_PSGETSHADER (byte[] in_Data)
		{
				MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
				BinaryReader dataStream = new BinaryReader(ms);

				ID3D10DEVICE_PSGETSHADER p_Temp = new ID3D10DEVICE_PSGETSHADER();

				{
				ulong icTemp = 0;
				Load(ref icTemp, dataStream);
				p_Temp.ParentId = (uint) icTemp;
				ulong jcTempObject = 0;
				Load(ref jcTempObject, dataStream);
				p_Temp.ObjectId = (uint) jcTempObject;
				}
				{
				ulong ipTemp0 = 0;
				Load(ref ipTemp0, dataStream);
				p_Temp.ppPixelShader = (uint) ipTemp0;
				}

			return p_Temp;
		}
	
		/// <summary>
		/// Widens ppPixelShader back to 64 bits so the layout matches the loader. The braces only
		/// limit the scope of the temporaries.
		/// </summary>
		public static byte [] EncodeID3D10DEVICE_PSGETSHADER (ID3D10DEVICE_PSGETSHADER in_pObject)
		{
			byte [] p_Buffer = new byte [in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(p_Buffer, 0, p_Buffer.Length);
			BinaryWriter dataStream = new BinaryWriter(ms);

			{
			ulong p_ParentId = in_pObject.ParentId;
			dataStream.Write (p_ParentId);
			ulong p_ObjectId = in_pObject.ObjectId;
			dataStream.Write (p_ObjectId);
			}
			{
			ulong p_ppPixelShader = in_pObject.ppPixelShader;
			dataStream.Write (p_ppPixelShader);
			}

			return p_Buffer;
		}

		/// <summary>
		/// NumViews sets the array length here. For example, NumViews 2 with the flag set reads two
		/// 64-bit entries, 16 bytes right after the flag byte, into ppShaderResourceViews.
		/// </summary>
		public static ID3D10DEVICE_PSGETSHADERRESOURCES LoadID3D10DEVICE_PSGETSHADERRESOURCES (byte[] in_Data)
		{
				uint ArraySize = 0;
				MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
				BinaryReader dataStream = new BinaryReader(ms);

				ID3D10DEVICE_PSGETSHADERRESOURCES p_Temp = new ID3D10DEVICE_PSGETSHADERRESOURCES();

				{
				ulong icTemp = 0;
				Load(ref icTemp, dataStream);
				p_Temp.ParentId = (uint) icTemp;
				ulong jcTempObject = 0;
				Load(ref jcTempObject, dataStream);
				p_Temp.ObjectId = (uint) jcTempObject;
				}
				Load(ref p_Temp.StartSlot, dataStream);
				Load(ref p_Temp.NumViews, dataStream);
				p_Temp.bppShaderResourceViewsPtr = dataStream.ReadBoolean ();

			if (p_Temp.bppShaderResourceViewsPtr)
			{
				ArraySize = ((p_Temp.NumViews * 8)/8);
				ulong [] p_ppShaderResourceViews = new ulong[ArraySize];
				LoadArray(ref p_ppShaderResourceViews, ArraySize, dataStream);
				p_Temp.ppShaderResourceViews = new uint[ArraySize];
				CopyArray64to32(p_ppShaderResourceViews, ref p_Temp.ppShaderResourceViews, ArraySize);
			}

			return p_Temp;
		}
	
		/// <summary>
		/// Mirror of the shader-resource loader: identifiers, StartSlot, NumViews, the flag byte,
		/// then NumViews widened entries only when bppShaderResourceViewsPtr is true.
		/// </summary>
		public static byte [] EncodeID3D10DEVICE_PSGETSHADERRESOURCES (ID3D10DEVICE_PSGETSHADERRESOURCES in_pObject)
		{
			uint ArraySize = 0;
			byte [] p_Buffer = new byte [in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(p_Buffer, 0, p_Buffer.Length);
			BinaryWriter dataStream = new BinaryWriter(ms);

			{
			ulong p_ParentId = in_pObject.ParentId;
			dataStream.Write (p_ParentId);
			ulong p_ObjectId = in_pObject.ObjectId;
			dataStream.Write (p_ObjectId);
			}
			dataStream.Write (in_pObject.StartSlot);
			dataStream.Write (in_pObject.NumViews);

			dataStream.Write (in_pObject.bppShaderResourceViewsPtr);

			if (in_pObject.bppShaderResourceViewsPtr)
			{
				ArraySize = ((in_pObject.NumViews * 8)/8);
				ulong [] p_ppShaderResourceViews = new ulong[ArraySize];
				CopyArray32to64(in_pObject.ppShaderResourceViews, ref p_ppShaderResourceViews, ArraySize);
				EncodeArray(dataStream, p_ppShaderResourceViews, ArraySize);
			}

			return p_Buffer;
		}

		/// <summary>
		/// The set records use the same byte layout as their get counterparts, so this body differs
		/// from LoadID3D10DEVICE_PSGETCONSTANTBUFFERS only in the record type it fills.
		/// </summary>
		public static ID3D10DEVICE_PSSETCONSTANTBUFFERS LoadID3D10DEVICE_PSSETCONSTANTBUFFERS (byte[] in_Data)
		{
				uint ArraySize = 0;
				MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
				BinaryReader dataStream = new BinaryReader(ms);

				ID3D10DEVICE_PSSETCONSTANTBUFFERS p_Temp = new ID3D10DEVICE_PSSETCONSTANTBUFFERS();

				{
				ulong icTemp = 0;
				Load(ref icTemp, dataStream);
				p_Temp.ParentId = (uint) icTemp;
				ulong jcTempObject = 0;
				Load(ref jcTempObject, dataStream);
				p_Temp.ObjectId = (uint) jcTempObject;
				}
				Load(ref p_Temp.StartSlot, dataStream);
				Load(ref p_Temp.NumBuffers, dataStream);
				p_Temp.bppConstantBuffersPtr = dataStream.ReadBoolean ();

			// When the flag byte is 0, no array bytes follow and reading stops after the flag.
			if (p_Temp.bppConstantBuffersPtr)
			{
				ArraySize = ((p_Temp.NumBuffers * 8)/8);
				ulong [] p_ppConstantBuffers = new ulong[ArraySize];
				LoadArray(ref p_ppConstantBuffers, ArraySize, dataStream);
				p_Temp.ppConstantBuffers = new uint[ArraySize];
				CopyArray64to32(p_ppConstantBuffers, ref p_Temp.ppConstantBuffers, ArraySize);
			}

			return p_Temp;
		}
	
		/// <summary>
		/// Writes identifiers, StartSlot, NumBuffers and the flag, then the widened buffer
		/// references only if the flag is set, matching LoadID3D10DEVICE_PSSETCONSTANTBUFFERS byte
		/// for byte.
		/// </summary>
		public static byte [] EncodeID3D10DEVICE_PSSETCONSTANTBUFFERS (ID3D10DEVICE_PSSETCONSTANTBUFFERS in_pObject)
		{
			uint ArraySize = 0;
			byte [] p_Buffer = new byte [in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(p_Buffer, 0, p_Buffer.Length);
			BinaryWriter dataStream = new BinaryWriter(ms);

			{
			ulong p_ParentId = in_pObject.ParentId;
			dataStream.Write (p_ParentId);
			ulong p_ObjectId = in_pObject.ObjectId;
			dataStream.Write (p_ObjectId);
			}
			dataStream.Write (in_pObject.StartSlot);
			dataStream.Write (in_pObject.NumBuffers);

			dataStream.Write (in_pObject.bppConstantBuffersPtr);

			if (in_pObject.bppConstantBuffersPtr)
			{
				ArraySize = ((in_pObject.NumBuffers * 8)/8);
				ulong [] p_ppConstantBuffers = new ulong[ArraySize];
				CopyArray32to64(in_pObject.ppConstantBuffers, ref p_ppConstantBuffers, ArraySize);
				EncodeArray(dataStream, p_ppConstantBuffers, ArraySize);
			}

			return p_Buffer;
		}

		/// <summary>
		/// Same field order and optional sampler array as the PSGETSAMPLERS loader; only the record
		/// type differs.
		/// </summary>
		public static ID3D10DEVICE_PSSETSAMPLERS LoadID3D10DEVICE_PSSETSAMPLERS (byte[] in_Data)
		{
				uint ArraySize = 0;
				MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
				BinaryReader dataStream = new BinaryReader(ms);

				ID3D10DEVICE_PSSETSAMPLERS p_Temp = new ID3D10DEVICE_PSSETSAMPLERS();

				{
				ulong icTemp = 0;
				Load(ref icTemp, dataStream);
				p_Temp.ParentId = (uint) icTemp;
				ulong jcTempObject = 0;
				Load(ref jcTempObject, dataStream);
				p_Temp.ObjectId = (uint) jcTempObject;
				}
				Load(ref p_Temp.StartSlot, dataStream);
				Load(ref p_Temp.NumSamplers, dataStream);
				p_Temp.bppSamplersPtr = dataStream.ReadBoolean ();

			if (p_Temp.bppSamplersPtr)
			{
				// For example, NumSamplers 4 gives 32 / 8 = 4, so four 64-bit entries are read and
				// narrowed into ppSamplers.
				ArraySize = ((p_Temp.NumSamplers * 8)/8);
				ulong [] p_ppSamplers = new ulong[ArraySize];
				LoadArray(ref p_ppSamplers, ArraySize, dataStream);
				p_Temp.ppSamplers = new uint[ArraySize];
				CopyArray64to32(p_ppSamplers, ref p_Temp.ppSamplers, ArraySize);
			}

			return p_Temp;
		}
	
		/// <summary>
		/// Encode side of the sampler set record. The flag byte is written whether or not the array
		/// follows, so the loader can always read it.
		/// </summary>
		public static byte [] EncodeID3D10DEVICE_PSSETSAMPLERS (ID3D10DEVICE_PSSETSAMPLERS in_pObject)
		{
			uint ArraySize = 0;
			byte [] p_Buffer = new byte [in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(p_Buffer, 0, p_Buffer.Length);
			BinaryWriter dataStream = new BinaryWriter(ms);

			{
			ulong p_ParentId = in_pObject.ParentId;
			dataStream.Write (p_ParentId);
			ulong p_ObjectId = in_pObject.ObjectId;
			dataStream.Write (p_ObjectId);
			}
			dataStream.Write (in_pObject.StartSlot);
			dataStream.Write (in_pObject.NumSamplers);

			dataStream.Write (in_pObject.bppSamplersPtr);

			if (in_pObject.bppSamplersPtr)
			{
				ArraySize = ((in_pObject.NumSamplers * 8)/8);
				ulong [] p_ppSamplers = new ulong[ArraySize];
				CopyArray32to64(in_pObject.ppSamplers, ref p_ppSamplers, ArraySize);
				EncodeArray(dataStream, p_ppSamplers, ArraySize);
			}

			return p_Buffer;
		}

		/// <summary>
		/// Reads the pixel-shader reference into pPixelShader after the identifiers. Like
		/// PSGETSHADER, this is a single 64-bit value with no flag.
		/// </summary>
		public static ID3D10DEVICE_PSSETSHADER LoadID3D10DEVICE_PSSETSHADER (byte[] in_Data)
		{
				MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
				BinaryReader dataStream = new BinaryReader(ms);

				ID3D10DEVICE_PSSETSHADER p_Temp = new ID3D10DEVICE_PSSETSHADER();

				{
				ulong icTemp = 0;
				Load(ref icTemp, dataStream);
				p_Temp.ParentId = (uint) icTemp;
				ulong jcTempObject = 0;
				Load(ref jcTempObject, dataStream);
				p_Temp.ObjectId = (uint) jcTempObject;
				}
				{
				ulong ioTemp0 = 0;
				Load(ref ioTemp0, dataStream);
				p_Temp.pPixelShader = (uint) ioTemp0;
				}

			return p_Temp;
		}
	
		public static byte [] EncodeID3D10DEVICE_PSSETSHADER (ID3D10DEVICE_PSSETSHADER in_pObject)
		{
			byte [] p_Buffer = new byte [in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(p_Buffer, 0, p_Buffer.Length);
			BinaryWriter dataStream = new BinaryWriter(ms);

			{
			ulong p_ParentId = in_pObject.ParentId;
			dataStream.Write (p_ParentId);
			ulong p_ObjectId = in_pObject.ObjectId;
			dataStream.Write (p_ObjectId);
			}
			{
			// Widening to 64 bits keeps this reference the same width as the identifiers, which is
			// what the loader expects.
			ulong p_pPixelShader = in_pObject.pPixelShader;
			dataStream.Write (p_pPixelShader);
			}

			return p_Buffer;
		}

		/// <summary>
		/// Identical layout to the shader-resource get record: a count, a flag byte and an optional
		/// array of NumViews 64-bit references.
		/// </summary>
		public static ID3D10DEVICE_PSSETSHADERRESOURCES LoadID3D10DEVICE_PSSETSHADERRESOURCES (byte[] in_Data)
		{
				uint ArraySize = 0;
				MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
				BinaryReader dataStream = new BinaryReader(ms);

				ID3D10DEVICE_PSSETSHADERRESOURCES p_Temp = new ID3D10DEVICE_PSSETSHADERRESOURCES();

				{
				ulong icTemp = 0;
				Load(ref icTemp, dataStream);
				p_Temp.ParentId = (uint) icTemp;
				ulong jcTempObject = 0;
				Load(ref jcTempObject, dataStream);
				p_Temp.ObjectId = (uint) jcTempObject;
				}
				Load(ref p_Temp.StartSlot, dataStream);
				Load(ref p_Temp.NumViews, dataStream);
				p_Temp.bppShaderResourceViewsPtr = dataStream.ReadBoolean ();

			if (p_Temp.bppShaderResourceViewsPtr)
			{
				ArraySize = ((p_Temp.NumViews * 8)/8);
				ulong [] p_ppShaderResourceViews = new ulong[ArraySize];
				LoadArray(ref p_ppShaderResourceViews, ArraySize, dataStream);
				p_Temp.ppShaderResourceViews = new uint[ArraySize];
				CopyArray64to32(p_ppShaderResourceViews, ref p_Temp.ppShaderResourceViews, ArraySize);
			}

			return p_Temp;
		}
	
		/// <summary>
		/// Writes the same sequence LoadID3D10DEVICE_PSSETSHADERRESOURCES reads. The count is
		/// written before the flag even when no array follows.
		/// </summary>
		public static byte [] EncodeID3D10DEVICE_PSSETSHADERRESOURCES (ID3D10DEVICE_PSSETSHADERRESOURCES in_pObject)
		{
			uint ArraySize = 0;
			byte [] p_Buffer = new byte [in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(p_Buffer, 0, p_Buffer.Length);
			BinaryWriter dataStream = new BinaryWriter(ms);

			{
			ulong p_ParentId = in_pObject.ParentId;
			dataStream.Write (p_ParentId);
			ulong p_ObjectId = in_pObject.ObjectId;
			dataStream.Write (p_ObjectId);
			}
			dataStream.Write (in_pObject.StartSlot);
			dataStream.Write (in_pObject.NumViews);

			dataStream.Write (in_pObject.bppShaderResourceViewsPtr);

			if (in_pObject.bppShaderResourceViewsPtr)
			{
				ArraySize = ((in_pObject.NumViews * 8)/8);
				ulong [] p_ppShaderResourceViews = new ulong[ArraySize];
				CopyArray32to64(in_pObject.ppShaderResourceViews, ref p_ppShaderResourceViews, ArraySize);
				EncodeArray(dataStream, p_ppShaderResourceViews, ArraySize);
			}

			return p_Buffer;
		}

		/// <summary>
		/// Between the identifiers and the final reference come Return and riid. riid goes through
		/// LoadGUID, whose byte count must match EncodeGUID for ppvObject to be read from the right
		/// offset.
		/// </summary>
		public static ID3D10DEVICE_QUERYINTERFACE LoadID3D10DEVICE_QUERYINTERFACE (byte[] in_Data)
		{
				MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
				BinaryReader dataStream = new BinaryReader(ms);

				ID3D10DEVICE_QUERYINTERFACE p_Temp = new ID3D10DEVICE_QUERYINTERFACE();

				{
				ulong icTemp = 0;
				Load(ref icTemp, dataStream);
				p_Temp.ParentId = (uint) icTemp;
				ulong jcTempObject = 0;
				Load(ref jcTempObject, dataStream);
				p_Temp.ObjectId = (uint) jcTempObject;
				}
				// Return is read before riid, in the same slot Encode writes it, so these two
				// lines cannot be swapped independently of the encoder.
				Load(ref p_Temp.Return, dataStream);
				p_Temp.riid = LoadGUID(dataStream);
				{
				ulong xrTemp0 = 0;
				Load(ref xrTemp0, dataStream);
				p_Temp.ppvObject = (uint) xrTemp0;
				}

			return p_Temp;
		}
	
		public static byte [] EncodeID3D10DEVICE_QUERYINTERFACE (ID3D10DEVICE_QUERYINTERFACE in_pObject)
		{
			byte [] p_Buffer = new byte [in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(p_Buffer, 0, p_Buffer.Length);
			BinaryWriter dataStream = new BinaryWriter(ms);

			{
			ulong p_ParentId = in_pObject.ParentId;
			dataStream.Write (p_ParentId);
			ulong p_ObjectId = in_pObject.ObjectId;
			dataStream.Write (p_ObjectId);
			}
			dataStream.Write (in_pObject.Return);
			// EncodeGUID and LoadGUID form a pair; the GUID is the only field here that does not
			// go through a plain BinaryWriter.Write call.
			EncodeGUID(dataStream, in_pObject.riid);
			{
			ulong p_ppvObject = in_pObject.ppvObject;
			dataStream.Write (p_ppvObject);
			}

			return p_Buffer;
		}

		/// <summary>
		/// The shortest record in this set: the two identifiers followed by Return.
		/// </summary>
		public static ID3D10DEVICE_RELEASE LoadID3D10DEVICE_RELEASE (byte[] in_Data)
		{
				MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
				BinaryReader dataStream = new BinaryReader(ms);

				ID3D10DEVICE_RELEASE p_Temp = new ID3D10DEVICE_RELEASE();

				{
				ulong icTemp = 0;
				Load(ref icTemp, dataStream);
				p_Temp.ParentId = (uint) icTemp;
				ulong jcTempObject = 0;
				Load(ref jcTempObject, dataStream);
				p_Temp.ObjectId = (uint) jcTempObject;
				}
				Load(ref p_Temp.Return, dataStream);

			return p_Temp;
		}
	
		public static byte [] EncodeID3D10DEVICE_RELEASE (ID3D10DEVICE_RELEASE in_pObject)
		{
			byte [] p_Buffer = new byte [in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(p_Buffer, 0, p_Buffer.Length);
			BinaryWriter dataStream = new BinaryWriter(ms);

			{
			ulong p_ParentId = in_pObject.ParentId;
			dataStream.Write (p_ParentId);
			ulong p_ObjectId = in_pObject.ObjectId;
			dataStream.Write (p_ObjectId);
			}
			dataStream.Write (in_pObject.Return);

			return p_Buffer;
		}

		/// <summary>
		/// Reads references and subresource indices alternately, destination before source, then
		/// Format as a 32-bit unsigned value.
		/// </summary>
		public static ID3D10DEVICE_RESOLVESUBRESOURCE LoadID3D10DEVICE_RESOLVESUBRESOURCE (byte[] in_Data)
		{
				MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
				BinaryReader dataStream = new BinaryReader(ms);

				ID3D10DEVICE_RESOLVESUBRESOURCE p_Temp = new ID3D10DEVICE_RESOLVESUBRESOURCE();

				{
				ulong icTemp = 0;
				Load(ref icTemp, dataStream);
				p_Temp.ParentId = (uint) icTemp;
				ulong jcTempObject = 0;
				Load(ref jcTempObject, dataStream);
				p_Temp.ObjectId = (uint) jcTempObject;
				}
				{
				ulong bmTemp0 = 0;
				Load(ref bmTemp0, dataStream);
				p_Temp.pDstResource = (uint) bmTemp0;
				}
				Load(ref p_Temp.DstSubresource, dataStream);
				{
				ulong iRTemp0 = 0;
				Load(ref iRTemp0, dataStream);
				p_Temp.pSrcResource = (uint) iRTemp0;
				}
				Load(ref p_Temp.SrcSubresource, dataStream);
				// The cast to DXGI_FORMAT does not check the value, so any 32-bit number loads,
				// including ones with no named member.
				p_Temp.Format = (DXGI_FORMAT) (dataStream.ReadUInt32 ());

			return p_Temp;
		}
	
		public static byte [] EncodeID3D10DEVICE_RESOLVESUBRESOURCE (ID3D10DEVICE_RESOLVESUBRESOURCE in_pObject)
		{
			byte [] p_Buffer = new byte [in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(p_Buffer, 0, p_Buffer.Length);
			BinaryWriter dataStream = new BinaryWriter(ms);

			{
			ulong p_ParentId = in_pObject.ParentId;
			dataStream.Write (p_ParentId);
			ulong p_ObjectId = in_pObject.ObjectId;
			dataStream.Write (p_ObjectId);
			}
			{
			ulong p_pDstResource = in_pObject.pDstResource;
			dataStream.Write (p_pDstResource);
			}
			dataStream.Write (in_pObject.DstSubresource);
			{
			ulong p_pSrcResource = in_pObject.pSrcResource;
			dataStream.Write (p_pSrcResource);
			}
			dataStream.Write (in_pObject.SrcSubresource);
			// Format is written as 4 bytes, matching the ReadUInt32 in the loader.
			dataStream.Write ((uint) (in_pObject.Format));

			return p_Buffer;
		}

		/// <summary>
		/// Both the count and the array are optional, each behind its own flag byte. NumRects is
		/// read only when bNumRectsPtr is true, and the array length comes from NumRects only in
		/// that case; otherwise it is zero.
		/// </summary>
		public static ID3D10DEVICE_RSGETSCISSORRECTS LoadID3D10DEVICE_RSGETSCISSORRECTS (byte[] in_Data)
		{
				uint ArraySize = 0;
				MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
				BinaryReader dataStream = new BinaryReader(ms);

				ID3D10DEVICE_RSGETSCISSORRECTS p_Temp = new ID3D10DEVICE_RSGETSCISSORRECTS();

				{
				ulong icTemp = 0;
				Load(ref icTemp, dataStream);
				p_Temp.ParentId = (uint) icTemp;
				ulong jcTempObject = 0;
				Load(ref jcTempObject, dataStream);
				p_Temp.ObjectId = (uint) jcTempObject;
				}
				p_Temp.bNumRectsPtr = dataStream.ReadBoolean ();

			if (p_Temp.bNumRectsPtr)
			{
				Load(ref p_Temp.NumRects, dataStream);
			}
				p_Temp.bpRectsPtr = dataStream.ReadBoolean ();

			if (p_Temp.bpRectsPtr)
			{
				// Example: bNumRectsPtr true and NumRects 2 give 2 * RECT.EncodeSize /
				// RECT.EncodeSize = 2 RECT elements. bNumRectsPtr false with bpRectsPtr true gives
				// 0, which creates an empty pRects array.
				ArraySize = ((p_Temp.bNumRectsPtr ? p_Temp.NumRects * RECT.EncodeSize : 0)/RECT.EncodeSize);
				p_Temp.pRects = new RECT [ArraySize];
				LoadArray(ref p_Temp.pRects, ArraySize, dataStream);

			}

			return p_Temp;
		}
	
		/// <summary>
		/// The count is written only when bNumRectsPtr is set, so a cleared flag drops NumRects
		/// from the bytes. The same flag makes the array count zero even when bpRectsPtr is true.
		/// </summary>
		public static byte [] EncodeID3D10DEVICE_RSGETSCISSORRECTS (ID3D10DEVICE_RSGETSCISSORRECTS in_pObject)
		{
			uint ArraySize = 0;
			byte [] p_Buffer = new byte [in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(p_Buffer, 0, p_Buffer.Length);
			BinaryWriter dataStream = new BinaryWriter(ms);

			{
			ulong p_ParentId = in_pObject.ParentId;
			dataStream.Write (p_ParentId);
			ulong p_ObjectId = in_pObject.ObjectId;
			dataStream.Write (p_ObjectId);
			}
			dataStream.Write (in_pObject.bNumRectsPtr);

			if (in_pObject.bNumRectsPtr)
			{
				dataStream.Write (in_pObject.NumRects);
			}
			dataStream.Write (in_pObject.bpRectsPtr);

			if (in_pObject.bpRectsPtr)
			{
				ArraySize = ((in_pObject.bNumRectsPtr ? in_pObject.NumRects * RECT.EncodeSize : 0)/RECT.EncodeSize);
				// Unlike the reference arrays above, there is no 32-to-64 conversion here; RECT
				// elements go straight to EncodeArray.
				EncodeArray(dataStream, in_pObject.pRects, ArraySize);
			}

			return p_Buffer;
		}

		/// <summary>
		/// Reads the rasterizer-state reference into ppRasterizerState: three 64-bit values in all,
		/// each truncated to 32 bits.
		/// </summary>
		public static ID3D10DEVICE_RSGETSTATE LoadID3D10DEVICE_RSGETSTATE (byte[] in_Data)
		{
				MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
				BinaryReader dataStream = new BinaryReader(ms);

				ID3D10DEVICE_RSGETSTATE p_Temp = new ID3D10DEVICE_RSGETSTATE();

				{
				ulong icTemp = 0;
				Load(ref icTemp, dataStream);
				p_Temp.ParentId = (uint) icTemp;
				ulong jcTempObject = 0;
				Load(ref jcTempObject, dataStream);
				p_Temp.ObjectId = (uint) jcTempObject;
				}
				{
				ulong ihTemp0 = 0;
				Load(ref ihTemp0, dataStream);
				p_Temp.ppRasterizerState = (uint) ihTemp0;
				}

			return p_Temp;
		}
	
		public static byte [] EncodeID3D10DEVICE_RSGETSTATE (ID3D10DEVICE_RSGETSTATE in_pObject)
		{
			byte [] p_Buffer = new byte [in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(p_Buffer, 0, p_Buffer.Length);
			BinaryWriter dataStream = new BinaryWriter(ms);

			{
			ulong p_ParentId = in_pObject.ParentId;
			dataStream.Write (p_ParentId);
			ulong p_ObjectId = in_pObject.ObjectId;
			dataStream.Write (p_ObjectId);
			}
			{
			ulong p_ppRasterizerState = in_pObject.ppRasterizerState;
			dataStream.Write (p_ppRasterizerState);
			}

			return p_Buffer;
		}

		/// <summary>
		/// Same scheme as the scissor-rect get record: an optional NumViewports behind
		/// bNumViewportsPtr, then an optional D3D10_VIEWPORT array behind bpViewportsPtr.
		/// </summary>
		public static ID3D10DEVICE_RSGETVIEWPORTS LoadID3D10DEVICE_RSGETVIEWPORTS (byte[] in_Data)
		{
				uint ArraySize = 0;
				MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
				BinaryReader dataStream = new BinaryReader(ms);

				ID3D10DEVICE_RSGETVIEWPORTS p_Temp = new ID3D10DEVICE_RSGETVIEWPORTS();

				{
				ulong icTemp = 0;
				Load(ref icTemp, dataStream);
				p_Temp.ParentId = (uint) icTemp;
				ulong jcTempObject = 0;
				Load(ref jcTempObject, dataStream);
				p_Temp.ObjectId = (uint) jcTempObject;
				}
				p_Temp.bNumViewportsPtr = dataStream.ReadBoolean ();

			if (p_Temp.bNumViewportsPtr)
			{
				Load(ref p_Temp.NumViewports, dataStream);
			}
				p_Temp.bpViewportsPtr = dataStream.ReadBoolean ();

			if (p_Temp.bpViewportsPtr)
			{
				// With bNumViewportsPtr true and NumViewports 3, this yields 3 viewports. Without
				// the count flag it yields 0, regardless of bpViewportsPtr.
				ArraySize = ((p_Temp.bNumViewportsPtr ? p_Temp.NumViewports * D3D10_VIEWPORT.EncodeSize : 0)/D3D10_VIEWPORT.EncodeSize);
				p_Temp.pViewports = new D3D10_VIEWPORT [ArraySize];
				LoadArray(ref p_Temp.pViewports, ArraySize, dataStream);

			}

			return p_Temp;
		}
	
		/// <summary>
		/// Writes each flag byte before the value it guards, in the order the viewport loader reads
		/// them.
		/// </summary>
		public static byte [] EncodeID3D10DEVICE_RSGETVIEWPORTS (ID3D10DEVICE_RSGETVIEWPORTS in_pObject)
		{
			uint ArraySize = 0;
			byte [] p_Buffer = new byte [in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(p_Buffer, 0, p_Buffer.Length);
			BinaryWriter dataStream = new BinaryWriter(ms);

			{
			ulong p_ParentId = in_pObject.ParentId;
			dataStream.Write (p_ParentId);
			ulong p_ObjectId = in_pObject.ObjectId;
			dataStream.Write (p_ObjectId);
			}
			dataStream.Write (in_pObject.bNumViewportsPtr);

			if (in_pObject.bNumViewportsPtr)
			{
				dataStream.Write (in_pObject.NumViewports);
			}
			dataStream.Write (in_pObject.bpViewportsPtr);

			if (in_pObject.bpViewportsPtr)
			{
				ArraySize = ((in_pObject.bNumViewportsPtr ? in_pObject.NumViewports * D3D10_VIEWPORT.EncodeSize : 0)/D3D10_VIEWPORT.EncodeSize);
				EncodeArray(dataStream, in_pObject.pViewports, ArraySize);
			}

			return p_Buffer;
		}

		/// <summary>
		/// Here the count is mandatory and written before the flag, so only the array is optional.
		/// ArraySize is simply NumRects; for example, 4 reads 4 RECT elements.
		/// </summary>
		public static ID3D10DEVICE_RSSETSCISSORRECTS LoadID3D10DEVICE_RSSETSCISSORRECTS (byte[] in_Data)
		{
				uint ArraySize = 0;
				MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
				BinaryReader dataStream = new BinaryReader(ms);

				ID3D10DEVICE_RSSETSCISSORRECTS p_Temp = new ID3D10DEVICE_RSSETSCISSORRECTS();

				{
				ulong icTemp = 0;
				Load(ref icTemp, dataStream);
				p_Temp.ParentId = (uint) icTemp;
				ulong jcTempObject = 0;
				Load(ref jcTempObject, dataStream);
				p_Temp.ObjectId = (uint) jcTempObject;
				}
				Load(ref p_Temp.NumRects, dataStream);
				p_Temp.bpRectsPtr = dataStream.ReadBoolean ();

			if (p_Temp.bpRectsPtr)
			{
				ArraySize = ((p_Temp.NumRects * RECT.EncodeSize)/RECT.EncodeSize);
				p_Temp.pRects = new RECT [ArraySize];
				LoadArray(ref p_Temp.pRects, ArraySize, dataStream);

			}

			return p_Temp;
		}
	
		/// <summary>
		/// Writes NumRects unconditionally, then the flag, then NumRects RECTs only when bpRectsPtr
		/// is true.
		/// </summary>
		public static byte [] EncodeID3D10DEVICE_RSSETSCISSORRECTS (ID3D10DEVICE_RSSETSCISSORRECTS in_pObject)
		{
			uint ArraySize = 0;
			byte [] p_Buffer = new byte [in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(p_Buffer, 0, p_Buffer.Length);
			BinaryWriter dataStream = new BinaryWriter(ms);

			{
			ulong p_ParentId = in_pObject.ParentId;
			dataStream.Write (p_ParentId);
			ulong p_ObjectId = in_pObject.ObjectId;
			dataStream.Write (p_ObjectId);
			}
			dataStream.Write (in_pObject.NumRects);
			dataStream.Write (in_pObject.bpRectsPtr);

			if (in_pObject.bpRectsPtr)
			{
				ArraySize = ((in_pObject.NumRects * RECT.EncodeSize)/RECT.EncodeSize);
				EncodeArray(dataStream, in_pObject.pRects, ArraySize);
			}

			return p_Buffer;
		}

		/// <summary>
		/// Reads the rasterizer-state reference into pRasterizerState after the identifiers, using
		/// the same three 64-bit values as RSGETSTATE.
		/// </summary>
		public static ID3D10DEVICE_RSSETSTATE LoadID3D10DEVICE_RSSETSTATE (byte[] in_Data)
		{
				MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
				BinaryReader dataStream = new BinaryReader(ms);

				ID3D10DEVICE_RSSETSTATE p_Temp = new ID3D10DEVICE_RSSETSTATE();

				{
				ulong icTemp = 0;
				Load(ref icTemp, dataStream);
				p_Temp.ParentId = (uint) icTemp;
				ulong jcTempObject = 0;
				Load(ref jcTempObject, dataStream);
				p_Temp.ObjectId = (uint) jcTempObject;
				}
				{
				ulong ieTemp0 = 0;
				Load(ref ieTemp0, dataStream);
				p_Temp.pRasterizerState = (uint) ieTemp0;
				}

			return p_Temp;
		}
	}
} // namespace Database.Liaisons.DX10
