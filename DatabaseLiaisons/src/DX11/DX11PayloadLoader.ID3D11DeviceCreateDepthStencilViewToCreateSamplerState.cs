/*
 * Converts recorded Direct3D 11 device creation calls, from depth-stencil view through sampler
 * state, between raw byte arrays and typed parameter objects, with one Load and one Encode method
 * per call. Each Load reads fields in a fixed order: parent and object ids stored as 64-bit values
 * and narrowed to 32 bits, the Return value, and then the call arguments. Object handles such as
 * resources, class linkages and output pointers are also 64-bit values narrowed to 32 bits, while
 * each descriptor, array or stride payload is preceded by a boolean saying whether it follows.
 * Each Encode writes the same fields in the same order into a buffer sized by the object's
 * EncodeSize, so a Load and its Encode must always be changed together. Nested descriptors and
 * arrays go through the shared Load, LoadArray, Encode and EncodeArray helpers of the partial
 * class.
 */
using System;
using System.IO;
namespace Database.Liaisons.DX11
{
	public partial class DX11PayloadLoader
	{
		/// <summary>
		/// Decodes a depth-stencil view creation record, using a second reader to peek a value
		/// inside the descriptor before the main reader parses it.
		/// </summary>
		public static ID3D11DEVICE_CREATEDEPTHSTENCILVIEW LoadID3D11DEVICE_CREATEDEPTHSTENCILVIEW(byte[] in_Data)
		{
			// The stream covers the whole input, so reading past its end throws
			// EndOfStreamException rather than returning partial data.
			MemoryStream lStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader lReader = new BinaryReader(lStream);
			ID3D11DEVICE_CREATEDEPTHSTENCILVIEW lParams = new ID3D11DEVICE_CREATEDEPTHSTENCILVIEW();
			// Ids are stored as 64-bit values but kept as 32-bit ones; in the default unchecked
			// context the cast keeps only the low 32 bits, so a stored 0x100000005 becomes 5.
			UInt64 hdr_ParentId = 0;
			Load(ref hdr_ParentId, lReader);
			lParams.ParentId = (UInt32)hdr_ParentId;
			UInt64 hdr_ObjectId = 0;
			Load(ref hdr_ObjectId, lReader);
			// Return is read immediately after ObjectId, matching the position at which the Encode
			// method writes it.
			lParams.ObjectId = (UInt32)hdr_ObjectId;			Load(ref lParams.Return, lReader);
			UInt64 dx_pResource = 0;
			Load(ref dx_pResource, lReader);
			lParams.pResource = (UInt32)dx_pResource;
			// A one-byte flag: true means a descriptor follows in the stream, false means nothing
			// was written and pDesc keeps its default value.
			lParams.bpDescPtr = lReader.ReadBoolean();
			if(lParams.bpDescPtr == true)
			{
				// The peek stream starts at the fixed offset 29, which matches where the
				// descriptor begins only if the 25 bytes of the shown 64-bit ids, pResource and
				// the flag plus the bytes taken by Return add up to 29. Changing any field ahead
				// of the descriptor moves that start and breaks the peek.
				MemoryStream lDescStream = new MemoryStream(in_Data, 29, in_Data.Length - 29);
				BinaryReader lDescReader = new BinaryReader(lDescStream);
				// Skips the descriptor's first 4-byte word so the next read returns its second
				// one. The peek reader is separate, so lReader's position is unaffected.
				lDescReader.ReadUInt32();
				// The peeked word goes in the argument slot where the Encode method passes
				// ViewDimension, letting the descriptor loader select a layout while lReader still
				// reads the full descriptor from its start.
				lParams.pDesc = LoadD3D11_DEPTH_STENCIL_VIEW_DESC(lReader, lDescReader.ReadUInt32());
			}
			// Read after the optional descriptor, so a wrong flag value shifts this handle onto
			// the wrong bytes.
			UInt64 dx_ppDepthStencilView = 0;
			Load(ref dx_ppDepthStencilView, lReader);
			lParams.ppDepthStencilView = (UInt32)dx_ppDepthStencilView;
			return lParams;
		}
		/// <summary>
		/// Writes the depth-stencil view record in exactly the order its Load reads it.
		/// </summary>
		public static Byte[] EncodeID3D11DEVICE_CREATEDEPTHSTENCILVIEW(ID3D11DEVICE_CREATEDEPTHSTENCILVIEW in_pObject)
		{
			// The stream wraps a fixed array, so it cannot grow. Writing more than EncodeSize
			// bytes throws NotSupportedException, and any bytes left unwritten stay zero.
			Byte[] lTmpBuffer = new Byte[(int)in_pObject.EncodeSize];
			MemoryStream lStream = new MemoryStream(lTmpBuffer, 0, lTmpBuffer.Length);
			BinaryWriter lWriter = new BinaryWriter(lStream);
			UInt64 hdr_ParentId = in_pObject.ParentId;
			// The 32-bit ids are widened to 64 bits before writing, which keeps the 8-byte slots
			// that Load expects.
			lWriter.Write(hdr_ParentId);
			UInt64 hdr_ObjectId = in_pObject.ObjectId;
			lWriter.Write(hdr_ObjectId);
			lWriter.Write(in_pObject.Return);
			UInt64 dx_pResource = in_pObject.pResource;
			lWriter.Write(dx_pResource);
			lWriter.Write(in_pObject.bpDescPtr);
			if(in_pObject.bpDescPtr == true)
			{
				// ViewDimension is passed separately as the value the Load side recovers through
				// its peek reader; the descriptor is written only when the flag is true.
				EncodeD3D11_DEPTH_STENCIL_VIEW_DESC(lWriter, in_pObject.pDesc, (UInt32)in_pObject.pDesc.ViewDimension);
			}
			UInt64 dx_ppDepthStencilView = in_pObject.ppDepthStencilView;
			lWriter.Write(dx_ppDepthStencilView);
			// Returns the whole buffer, including any trailing bytes the writes did not reach.
			return lTmpBuffer;
		}
		/// <summary>
		/// Decodes a domain shader creation record whose bytecode array length comes from
		/// BytecodeLength, which is read before the flag.
		/// </summary>
		public static ID3D11DEVICE_CREATEDOMAINSHADER LoadID3D11DEVICE_CREATEDOMAINSHADER(byte[] in_Data)
		{
			UInt32 lArrayLength = 0;
			MemoryStream lStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader lReader = new BinaryReader(lStream);
			ID3D11DEVICE_CREATEDOMAINSHADER lParams = new ID3D11DEVICE_CREATEDOMAINSHADER();
			UInt64 hdr_ParentId = 0;
			Load(ref hdr_ParentId, lReader);
			lParams.ParentId = (UInt32)hdr_ParentId;
			UInt64 hdr_ObjectId = 0;
			Load(ref hdr_ObjectId, lReader);
			lParams.ObjectId = (UInt32)hdr_ObjectId;			Load(ref lParams.Return, lReader);
			// BytecodeLength has to be read before the array, because it alone determines how many
			// bytes LoadArray consumes.
			Load(ref lParams.BytecodeLength, lReader);
			lParams.bpShaderBytecodePtr = lReader.ReadBoolean();
			if(lParams.bpShaderBytecodePtr == true)
			{
				// Dividing by 1 means one element per byte, so a BytecodeLength of 120 yields a
				// 120-element array. The cast keeps only the low 32 bits of the length.
				lArrayLength = ((UInt32)lParams.BytecodeLength / 1);
				// When the flag is set but BytecodeLength is zero, an empty array is allocated;
				// when the flag is false, pShaderBytecode stays unassigned.
				lParams.pShaderBytecode = new Byte[lArrayLength];
				LoadArray(ref lParams.pShaderBytecode, lArrayLength, lReader);
			}
			// The class linkage handle is read whether or not bytecode was present, so it always
			// follows the optional array.
			UInt64 dx_pClassLinkage = 0;
			Load(ref dx_pClassLinkage, lReader);
			lParams.pClassLinkage = (UInt32)dx_pClassLinkage;
			UInt64 dx_ppDomainShader = 0;
			Load(ref dx_ppDomainShader, lReader);
			lParams.ppDomainShader = (UInt32)dx_ppDomainShader;
			return lParams;
		}
		/// <summary>
		/// Mirror of the domain shader Load; the bytecode array is written only when its flag is
		/// true.
		/// </summary>
		public static Byte[] EncodeID3D11DEVICE_CREATEDOMAINSHADER(ID3D11DEVICE_CREATEDOMAINSHADER in_pObject)
		{
			Byte[] lTmpBuffer = new Byte[(int)in_pObject.EncodeSize];
			UInt32 lArrayLength = 0;
			MemoryStream lStream = new MemoryStream(lTmpBuffer, 0, lTmpBuffer.Length);
			BinaryWriter lWriter = new BinaryWriter(lStream);
			UInt64 hdr_ParentId = in_pObject.ParentId;
			lWriter.Write(hdr_ParentId);
			UInt64 hdr_ObjectId = in_pObject.ObjectId;
			lWriter.Write(hdr_ObjectId);
			lWriter.Write(in_pObject.Return);
			lWriter.Write(in_pObject.BytecodeLength);
			lWriter.Write(in_pObject.bpShaderBytecodePtr);
			if(in_pObject.bpShaderBytecodePtr == true)
			{
				// Uses BytecodeLength rather than the array's own length, so the field and the
				// array contents must agree before encoding.
				lArrayLength = ((UInt32)in_pObject.BytecodeLength / 1);
				EncodeArray(lWriter, in_pObject.pShaderBytecode, lArrayLength);
			}
			UInt64 dx_pClassLinkage = in_pObject.pClassLinkage;
			lWriter.Write(dx_pClassLinkage);
			UInt64 dx_ppDomainShader = in_pObject.ppDomainShader;
			lWriter.Write(dx_ppDomainShader);
			return lTmpBuffer;
		}
		/// <summary>
		/// Same layout as the domain shader record, except that the final handle is stored in
		/// ppGeometryShader.
		/// </summary>
		public static ID3D11DEVICE_CREATEGEOMETRYSHADER LoadID3D11DEVICE_CREATEGEOMETRYSHADER(byte[] in_Data)
		{
			UInt32 lArrayLength = 0;
			MemoryStream lStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader lReader = new BinaryReader(lStream);
			ID3D11DEVICE_CREATEGEOMETRYSHADER lParams = new ID3D11DEVICE_CREATEGEOMETRYSHADER();
			UInt64 hdr_ParentId = 0;
			Load(ref hdr_ParentId, lReader);
			lParams.ParentId = (UInt32)hdr_ParentId;
			UInt64 hdr_ObjectId = 0;
			Load(ref hdr_ObjectId, lReader);
			lParams.ObjectId = (UInt32)hdr_ObjectId;			Load(ref lParams.Return, lReader);
			Load(ref lParams.BytecodeLength, lReader);
			lParams.bpShaderBytecodePtr = lReader.ReadBoolean();
			if(lParams.bpShaderBytecodePtr == true)
			{
				lArrayLength = ((UInt32)lParams.BytecodeLength / 1);
				lParams.pShaderBytecode = new Byte[lArrayLength];
				LoadArray(ref lParams.pShaderBytecode, lArrayLength, lReader);
			}
			UInt64 dx_pClassLinkage = 0;
			Load(ref dx_pClassLinkage, lReader);
			lParams.pClassLinkage = (UInt32)dx_pClassLinkage;
			UInt64 dx_ppGeometryShader = 0;
			Load(ref dx_ppGeometryShader, lReader);
			lParams.ppGeometryShader = (UInt32)dx_ppGeometryShader;
			return lParams;
		}
		/// <summary>
		/// Writes the geometry shader record in the same order its Load reads it.
		/// </summary>
		public static Byte[] EncodeID3D11DEVICE_CREATEGEOMETRYSHADER(ID3D11DEVICE_CREATEGEOMETRYSHADER in_pObject)
		{
			Byte[] lTmpBuffer = new Byte[(int)in_pObject.EncodeSize];
			UInt32 lArrayLength = 0;
			MemoryStream lStream = new MemoryStream(lTmpBuffer, 0, lTmpBuffer.Length);
			BinaryWriter lWriter = new BinaryWriter(lStream);
			UInt64 hdr_ParentId = in_pObject.ParentId;
			lWriter.Write(hdr_ParentId);
			UInt64 hdr_ObjectId = in_pObject.ObjectId;
			lWriter.Write(hdr_ObjectId);
			lWriter.Write(in_pObject.Return);
			lWriter.Write(in_pObject.BytecodeLength);
			lWriter.Write(in_pObject.bpShaderBytecodePtr);
			if(in_pObject.bpShaderBytecodePtr == true)
			{
				lArrayLength = ((UInt32)in_pObject.BytecodeLength / 1);
				EncodeArray(lWriter, in_pObject.pShaderBytecode, lArrayLength);
			}
			UInt64 dx_pClassLinkage = in_pObject.pClassLinkage;
			lWriter.Write(dx_pClassLinkage);
			UInt64 dx_ppGeometryShader = in_pObject.ppGeometryShader;
			lWriter.Write(dx_ppGeometryShader);
			return lTmpBuffer;
		}
		/// <summary>
		/// Decodes a geometry shader record with stream output, which adds a declaration array, a
		/// stride value and stream fields after the bytecode.
		/// </summary>
		public static ID3D11DEVICE_CREATEGEOMETRYSHADERWITHSTREAMOUTPUT LoadID3D11DEVICE_CREATEGEOMETRYSHADERWITHSTREAMOUTPUT(byte[] in_Data)
		{
			UInt32 lArrayLength = 0;
			MemoryStream lStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader lReader = new BinaryReader(lStream);
			ID3D11DEVICE_CREATEGEOMETRYSHADERWITHSTREAMOUTPUT lParams = new ID3D11DEVICE_CREATEGEOMETRYSHADERWITHSTREAMOUTPUT();
			UInt64 hdr_ParentId = 0;
			Load(ref hdr_ParentId, lReader);
			lParams.ParentId = (UInt32)hdr_ParentId;
			UInt64 hdr_ObjectId = 0;
			Load(ref hdr_ObjectId, lReader);
			lParams.ObjectId = (UInt32)hdr_ObjectId;			Load(ref lParams.Return, lReader);
			Load(ref lParams.BytecodeLength, lReader);
			lParams.bpShaderBytecodePtr = lReader.ReadBoolean();
			if(lParams.bpShaderBytecodePtr == true)
			{
				// lArrayLength is reused for the declaration array below, so each block sets it
				// before use.
				lArrayLength = ((UInt32)lParams.BytecodeLength / 1);
				lParams.pShaderBytecode = new Byte[lArrayLength];
				LoadArray(ref lParams.pShaderBytecode, lArrayLength, lReader);
			}
			// NumEntries is read before its flag so the declaration count is known when the array
			// is allocated.
			Load(ref lParams.NumEntries, lReader);
			lParams.bpSODeclarationPtr = lReader.ReadBoolean();
			if(lParams.bpSODeclarationPtr == true)
			{
				// Multiplying by EncodeSize and dividing by it again reduces to NumEntries. For
				// example, 3 entries give (EncodeSize × 3) / EncodeSize = 3 elements.
				lArrayLength = ((((D3D11_SO_DECLARATION_ENTRY.EncodeSize) * lParams.NumEntries)/(D3D11_SO_DECLARATION_ENTRY.EncodeSize)));
				lParams.pSODeclaration = new D3D11_SO_DECLARATION_ENTRY[lArrayLength];
				LoadArray(ref lParams.pSODeclaration, lArrayLength, lReader);
			}
			// The stride flag comes after the declaration array and before NumStrides, so the
			// stride payload is read without any count.
			lParams.bpBufferStridesPtr = lReader.ReadBoolean();
			if(lParams.bpBufferStridesPtr == true)
			{
				// Only one value is read for pBufferStrides, however large NumStrides is; the
				// Encode side also writes just one.
				Load(ref lParams.pBufferStrides, lReader);
			}
			// NumStrides and RasterizedStream are always read, whatever the state of the flags
			// that came before them.
			Load(ref lParams.NumStrides, lReader);
			Load(ref lParams.RasterizedStream, lReader);
			UInt64 dx_pClassLinkage = 0;
			Load(ref dx_pClassLinkage, lReader);
			lParams.pClassLinkage = (UInt32)dx_pClassLinkage;
			UInt64 dx_ppGeometryShader = 0;
			Load(ref dx_ppGeometryShader, lReader);
			lParams.ppGeometryShader = (UInt32)dx_ppGeometryShader;
			return lParams;
		}
		/// <summary>
		/// Mirror of the stream-output Load. Its three optional payloads appear in the order
		/// bytecode, declarations, strides.
		/// </summary>
		public static Byte[] EncodeID3D11DEVICE_CREATEGEOMETRYSHADERWITHSTREAMOUTPUT(ID3D11DEVICE_CREATEGEOMETRYSHADERWITHSTREAMOUTPUT in_pObject)
		{
			Byte[] lTmpBuffer = new Byte[(int)in_pObject.EncodeSize];
			UInt32 lArrayLength = 0;
			MemoryStream lStream = new MemoryStream(lTmpBuffer, 0, lTmpBuffer.Length);
			BinaryWriter lWriter = new BinaryWriter(lStream);
			UInt64 hdr_ParentId = in_pObject.ParentId;
			lWriter.Write(hdr_ParentId);
			UInt64 hdr_ObjectId = in_pObject.ObjectId;
			lWriter.Write(hdr_ObjectId);
			lWriter.Write(in_pObject.Return);
			lWriter.Write(in_pObject.BytecodeLength);
			lWriter.Write(in_pObject.bpShaderBytecodePtr);
			if(in_pObject.bpShaderBytecodePtr == true)
			{
				lArrayLength = ((UInt32)in_pObject.BytecodeLength / 1);
				EncodeArray(lWriter, in_pObject.pShaderBytecode, lArrayLength);
			}
			lWriter.Write(in_pObject.NumEntries);
			lWriter.Write(in_pObject.bpSODeclarationPtr);
			if(in_pObject.bpSODeclarationPtr == true)
			{
				// Uses the same count expression as Load, so the number of entries written equals
				// NumEntries, which must not exceed the length of pSODeclaration.
				lArrayLength = ((((D3D11_SO_DECLARATION_ENTRY.EncodeSize) * in_pObject.NumEntries)/(D3D11_SO_DECLARATION_ENTRY.EncodeSize)));
				EncodeArray(lWriter, in_pObject.pSODeclaration, lArrayLength);
			}
			lWriter.Write(in_pObject.bpBufferStridesPtr);
			if(in_pObject.bpBufferStridesPtr == true)
			{
				// Writes a single stride value, which matches the single Load call on the read
				// side.
				lWriter.Write(in_pObject.pBufferStrides);
			}
			lWriter.Write(in_pObject.NumStrides);
			lWriter.Write(in_pObject.RasterizedStream);
			UInt64 dx_pClassLinkage = in_pObject.pClassLinkage;
			lWriter.Write(dx_pClassLinkage);
			UInt64 dx_ppGeometryShader = in_pObject.ppGeometryShader;
			lWriter.Write(dx_ppGeometryShader);
			return lTmpBuffer;
		}
		/// <summary>
		/// Same layout as the domain and geometry shader records, with the final handle stored in
		/// ppHullShader.
		/// </summary>
		public static ID3D11DEVICE_CREATEHULLSHADER LoadID3D11DEVICE_CREATEHULLSHADER(byte[] in_Data)
		{
			UInt32 lArrayLength = 0;
			MemoryStream lStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader lReader = new BinaryReader(lStream);
			ID3D11DEVICE_CREATEHULLSHADER lParams = new ID3D11DEVICE_CREATEHULLSHADER();
			UInt64 hdr_ParentId = 0;
			Load(ref hdr_ParentId, lReader);
			lParams.ParentId = (UInt32)hdr_ParentId;
			UInt64 hdr_ObjectId = 0;
			Load(ref hdr_ObjectId, lReader);
			lParams.ObjectId = (UInt32)hdr_ObjectId;			Load(ref lParams.Return, lReader);
			Load(ref lParams.BytecodeLength, lReader);
			lParams.bpShaderBytecodePtr = lReader.ReadBoolean();
			if(lParams.bpShaderBytecodePtr == true)
			{
				lArrayLength = ((UInt32)lParams.BytecodeLength / 1);
				lParams.pShaderBytecode = new Byte[lArrayLength];
				LoadArray(ref lParams.pShaderBytecode, lArrayLength, lReader);
			}
			UInt64 dx_pClassLinkage = 0;
			Load(ref dx_pClassLinkage, lReader);
			lParams.pClassLinkage = (UInt32)dx_pClassLinkage;
			UInt64 dx_ppHullShader = 0;
			Load(ref dx_ppHullShader, lReader);
			lParams.ppHullShader = (UInt32)dx_ppHullShader;
			return lParams;
		}
		/// <summary>
		/// Writes the hull shader record in the same order its Load reads it.
		/// </summary>
		public static Byte[] EncodeID3D11DEVICE_CREATEHULLSHADER(ID3D11DEVICE_CREATEHULLSHADER in_pObject)
		{
			Byte[] lTmpBuffer = new Byte[(int)in_pObject.EncodeSize];
			UInt32 lArrayLength = 0;
			MemoryStream lStream = new MemoryStream(lTmpBuffer, 0, lTmpBuffer.Length);
			BinaryWriter lWriter = new BinaryWriter(lStream);
			UInt64 hdr_ParentId = in_pObject.ParentId;
			lWriter.Write(hdr_ParentId);
			UInt64 hdr_ObjectId = in_pObject.ObjectId;
			lWriter.Write(hdr_ObjectId);
			lWriter.Write(in_pObject.Return);
			lWriter.Write(in_pObject.BytecodeLength);
			lWriter.Write(in_pObject.bpShaderBytecodePtr);
			if(in_pObject.bpShaderBytecodePtr == true)
			{
				lArrayLength = ((UInt32)in_pObject.BytecodeLength / 1);
				EncodeArray(lWriter, in_pObject.pShaderBytecode, lArrayLength);
			}
			UInt64 dx_pClassLinkage = in_pObject.pClassLinkage;
			lWriter.Write(dx_pClassLinkage);
			UInt64 dx_ppHullShader = in_pObject.ppHullShader;
			lWriter.Write(dx_ppHullShader);
			return lTmpBuffer;
		}
		/// <summary>
		/// Decodes an input layout creation record: an element descriptor array followed by shader
		/// bytecode that carries the input signature.
		/// </summary>
		public static ID3D11DEVICE_CREATEINPUTLAYOUT LoadID3D11DEVICE_CREATEINPUTLAYOUT(byte[] in_Data)
		{
			UInt32 lArrayLength = 0;
			MemoryStream lStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader lReader = new BinaryReader(lStream);
			ID3D11DEVICE_CREATEINPUTLAYOUT lParams = new ID3D11DEVICE_CREATEINPUTLAYOUT();
			UInt64 hdr_ParentId = 0;
			Load(ref hdr_ParentId, lReader);
			lParams.ParentId = (UInt32)hdr_ParentId;
			UInt64 hdr_ObjectId = 0;
			Load(ref hdr_ObjectId, lReader);
			lParams.ObjectId = (UInt32)hdr_ObjectId;			Load(ref lParams.Return, lReader);
			// NumElements sets the size of the element array, so it precedes that array's flag.
			Load(ref lParams.NumElements, lReader);
			lParams.bpInputElementDescsPtr = lReader.ReadBoolean();
			if(lParams.bpInputElementDescsPtr == true)
			{
				// Reduces to NumElements; for example, 4 elements give (EncodeSize × 4) /
				// EncodeSize = 4.
				lArrayLength = ((((D3D11_INPUT_ELEMENT_DESC.EncodeSize) * lParams.NumElements)/(D3D11_INPUT_ELEMENT_DESC.EncodeSize)));
				lParams.pInputElementDescs = new D3D11_INPUT_ELEMENT_DESC[lArrayLength];
				LoadArray(ref lParams.pInputElementDescs, lArrayLength, lReader);
			}
			// BytecodeLength follows the element array here, unlike the shader records where it
			// comes right after Return.
			Load(ref lParams.BytecodeLength, lReader);
			lParams.bpShaderBytecodeWithInputSignaturePtr = lReader.ReadBoolean();
			if(lParams.bpShaderBytecodeWithInputSignaturePtr == true)
			{
				// One byte per element, so the signature bytecode array has exactly BytecodeLength
				// entries.
				lArrayLength = ((UInt32)lParams.BytecodeLength / 1);
				lParams.pShaderBytecodeWithInputSignature = new Byte[lArrayLength];
				LoadArray(ref lParams.pShaderBytecodeWithInputSignature, lArrayLength, lReader);
			}
			UInt64 dx_ppInputLayout = 0;
			Load(ref dx_ppInputLayout, lReader);
			lParams.ppInputLayout = (UInt32)dx_ppInputLayout;
			return lParams;
		}
		/// <summary>
		/// Mirror of the input layout Load, writing the element array first and the signature
		/// bytecode second.
		/// </summary>
		public static Byte[] EncodeID3D11DEVICE_CREATEINPUTLAYOUT(ID3D11DEVICE_CREATEINPUTLAYOUT in_pObject)
		{
			Byte[] lTmpBuffer = new Byte[(int)in_pObject.EncodeSize];
			UInt32 lArrayLength = 0;
			MemoryStream lStream = new MemoryStream(lTmpBuffer, 0, lTmpBuffer.Length);
			BinaryWriter lWriter = new BinaryWriter(lStream);
			UInt64 hdr_ParentId = in_pObject.ParentId;
			lWriter.Write(hdr_ParentId);
			UInt64 hdr_ObjectId = in_pObject.ObjectId;
			lWriter.Write(hdr_ObjectId);
			lWriter.Write(in_pObject.Return);
			lWriter.Write(in_pObject.NumElements);
			lWriter.Write(in_pObject.bpInputElementDescsPtr);
			if(in_pObject.bpInputElementDescsPtr == true)
			{
				lArrayLength = ((((D3D11_INPUT_ELEMENT_DESC.EncodeSize) * in_pObject.NumElements)/(D3D11_INPUT_ELEMENT_DESC.EncodeSize)));
				EncodeArray(lWriter, in_pObject.pInputElementDescs, lArrayLength);
			}
			// Writes the bytecode length even when its array is absent, because Load always reads
			// it.
			lWriter.Write(in_pObject.BytecodeLength);
			lWriter.Write(in_pObject.bpShaderBytecodeWithInputSignaturePtr);
			if(in_pObject.bpShaderBytecodeWithInputSignaturePtr == true)
			{
				lArrayLength = ((UInt32)in_pObject.BytecodeLength / 1);
				EncodeArray(lWriter, in_pObject.pShaderBytecodeWithInputSignature, lArrayLength);
			}
			UInt64 dx_ppInputLayout = in_pObject.ppInputLayout;
			lWriter.Write(dx_ppInputLayout);
			return lTmpBuffer;
		}
		/// <summary>
		/// Same layout as the other shader records, with the final handle stored in ppPixelShader.
		/// </summary>
		public static ID3D11DEVICE_CREATEPIXELSHADER LoadID3D11DEVICE_CREATEPIXELSHADER(byte[] in_Data)
		{
			UInt32 lArrayLength = 0;
			MemoryStream lStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader lReader = new BinaryReader(lStream);
			ID3D11DEVICE_CREATEPIXELSHADER lParams = new ID3D11DEVICE_CREATEPIXELSHADER();
			UInt64 hdr_ParentId = 0;
			Load(ref hdr_ParentId, lReader);
			lParams.ParentId = (UInt32)hdr_ParentId;
			UInt64 hdr_ObjectId = 0;
			Load(ref hdr_ObjectId, lReader);
			lParams.ObjectId = (UInt32)hdr_ObjectId;			Load(ref lParams.Return, lReader);
			Load(ref lParams.BytecodeLength, lReader);
			lParams.bpShaderBytecodePtr = lReader.ReadBoolean();
			if(lParams.bpShaderBytecodePtr == true)
			{
				lArrayLength = ((UInt32)lParams.BytecodeLength / 1);
				lParams.pShaderBytecode = new Byte[lArrayLength];
				LoadArray(ref lParams.pShaderBytecode, lArrayLength, lReader);
			}
			UInt64 dx_pClassLinkage = 0;
			Load(ref dx_pClassLinkage, lReader);
			lParams.pClassLinkage = (UInt32)dx_pClassLinkage;
			UInt64 dx_ppPixelShader = 0;
			Load(ref dx_ppPixelShader, lReader);
			lParams.ppPixelShader = (UInt32)dx_ppPixelShader;
			return lParams;
		}
		/// <summary>
		/// Writes the pixel shader record in the same order its Load reads it.
		/// </summary>
		public static Byte[] EncodeID3D11DEVICE_CREATEPIXELSHADER(ID3D11DEVICE_CREATEPIXELSHADER in_pObject)
		{
			Byte[] lTmpBuffer = new Byte[(int)in_pObject.EncodeSize];
			UInt32 lArrayLength = 0;
			MemoryStream lStream = new MemoryStream(lTmpBuffer, 0, lTmpBuffer.Length);
			BinaryWriter lWriter = new BinaryWriter(lStream);
			UInt64 hdr_ParentId = in_pObject.ParentId;
			lWriter.Write(hdr_ParentId);
			UInt64 hdr_ObjectId = in_pObject.ObjectId;
			lWriter.Write(hdr_ObjectId);
			lWriter.Write(in_pObject.Return);
			lWriter.Write(in_pObject.BytecodeLength);
			lWriter.Write(in_pObject.bpShaderBytecodePtr);
			if(in_pObject.bpShaderBytecodePtr == true)
			{
				lArrayLength = ((UInt32)in_pObject.BytecodeLength / 1);
				EncodeArray(lWriter, in_pObject.pShaderBytecode, lArrayLength);
			}
			UInt64 dx_pClassLinkage = in_pObject.pClassLinkage;
			lWriter.Write(dx_pClassLinkage);
			UInt64 dx_ppPixelShader = in_pObject.ppPixelShader;
			lWriter.Write(dx_ppPixelShader);
			return lTmpBuffer;
		}
		/// <summary>
		/// Decodes a predicate creation record whose optional descriptor uses the query descriptor
		/// layout.
		/// </summary>
		public static ID3D11DEVICE_CREATEPREDICATE LoadID3D11DEVICE_CREATEPREDICATE(byte[] in_Data)
		{
			MemoryStream lStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader lReader = new BinaryReader(lStream);
			ID3D11DEVICE_CREATEPREDICATE lParams = new ID3D11DEVICE_CREATEPREDICATE();
			UInt64 hdr_ParentId = 0;
			Load(ref hdr_ParentId, lReader);
			lParams.ParentId = (UInt32)hdr_ParentId;
			UInt64 hdr_ObjectId = 0;
			Load(ref hdr_ObjectId, lReader);
			lParams.ObjectId = (UInt32)hdr_ObjectId;			Load(ref lParams.Return, lReader);
			lParams.bpPredicateDescPtr = lReader.ReadBoolean();
			if(lParams.bpPredicateDescPtr == true)
			{
				// The predicate descriptor is parsed by the query descriptor loader, so both
				// records share one layout.
				lParams.pPredicateDesc = LoadD3D11_QUERY_DESC(lReader);
			}
			UInt64 dx_ppPredicate = 0;
			Load(ref dx_ppPredicate, lReader);
			lParams.ppPredicate = (UInt32)dx_ppPredicate;
			return lParams;
		}
		/// <summary>
		/// Mirror of the predicate Load, encoding the descriptor with the query descriptor encoder.
		/// </summary>
		public static Byte[] EncodeID3D11DEVICE_CREATEPREDICATE(ID3D11DEVICE_CREATEPREDICATE in_pObject)
		{
			Byte[] lTmpBuffer = new Byte[(int)in_pObject.EncodeSize];
			MemoryStream lStream = new MemoryStream(lTmpBuffer, 0, lTmpBuffer.Length);
			BinaryWriter lWriter = new BinaryWriter(lStream);
			UInt64 hdr_ParentId = in_pObject.ParentId;
			lWriter.Write(hdr_ParentId);
			UInt64 hdr_ObjectId = in_pObject.ObjectId;
			lWriter.Write(hdr_ObjectId);
			lWriter.Write(in_pObject.Return);
			lWriter.Write(in_pObject.bpPredicateDescPtr);
			if(in_pObject.bpPredicateDescPtr == true)
			{
				// Must use the same descriptor encoder that LoadD3D11_QUERY_DESC reads, or the
				// bytes will not round-trip.
				EncodeD3D11_QUERY_DESC(lWriter, in_pObject.pPredicateDesc);
			}
			UInt64 dx_ppPredicate = in_pObject.ppPredicate;
			lWriter.Write(dx_ppPredicate);
			return lTmpBuffer;
		}
		/// <summary>
		/// Decodes a query creation record, which has the same field layout as the predicate
		/// record.
		/// </summary>
		public static ID3D11DEVICE_CREATEQUERY LoadID3D11DEVICE_CREATEQUERY(byte[] in_Data)
		{
			MemoryStream lStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader lReader = new BinaryReader(lStream);
			ID3D11DEVICE_CREATEQUERY lParams = new ID3D11DEVICE_CREATEQUERY();
			UInt64 hdr_ParentId = 0;
			Load(ref hdr_ParentId, lReader);
			lParams.ParentId = (UInt32)hdr_ParentId;
			UInt64 hdr_ObjectId = 0;
			Load(ref hdr_ObjectId, lReader);
			lParams.ObjectId = (UInt32)hdr_ObjectId;			Load(ref lParams.Return, lReader);
			lParams.bpQueryDescPtr = lReader.ReadBoolean();
			if(lParams.bpQueryDescPtr == true)
			{
				// If the flag is false, no descriptor bytes are consumed and ppQuery is read
				// straight after it.
				lParams.pQueryDesc = LoadD3D11_QUERY_DESC(lReader);
			}
			UInt64 dx_ppQuery = 0;
			Load(ref dx_ppQuery, lReader);
			lParams.ppQuery = (UInt32)dx_ppQuery;
			return lParams;
		}
		/// <summary>
		/// Writes the query record in the same order its Load reads it.
		/// </summary>
		public static Byte[] EncodeID3D11DEVICE_CREATEQUERY(ID3D11DEVICE_CREATEQUERY in_pObject)
		{
			Byte[] lTmpBuffer = new Byte[(int)in_pObject.EncodeSize];
			MemoryStream lStream = new MemoryStream(lTmpBuffer, 0, lTmpBuffer.Length);
			BinaryWriter lWriter = new BinaryWriter(lStream);
			UInt64 hdr_ParentId = in_pObject.ParentId;
			lWriter.Write(hdr_ParentId);
			UInt64 hdr_ObjectId = in_pObject.ObjectId;
			lWriter.Write(hdr_ObjectId);
			lWriter.Write(in_pObject.Return);
			lWriter.Write(in_pObject.bpQueryDescPtr);
			if(in_pObject.bpQueryDescPtr == true)
			{
				EncodeD3D11_QUERY_DESC(lWriter, in_pObject.pQueryDesc);
			}
			UInt64 dx_ppQuery = in_pObject.ppQuery;
			lWriter.Write(dx_ppQuery);
			return lTmpBuffer;
		}
		/// <summary>
		/// Decodes a rasterizer state record, which consists of the header fields, an optional
		/// descriptor and the output handle.
		/// </summary>
		public static ID3D11DEVICE_CREATERASTERIZERSTATE LoadID3D11DEVICE_CREATERASTERIZERSTATE(byte[] in_Data)
		{
			MemoryStream lStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader lReader = new BinaryReader(lStream);
			ID3D11DEVICE_CREATERASTERIZERSTATE lParams = new ID3D11DEVICE_CREATERASTERIZERSTATE();
			UInt64 hdr_ParentId = 0;
			Load(ref hdr_ParentId, lReader);
			lParams.ParentId = (UInt32)hdr_ParentId;
			UInt64 hdr_ObjectId = 0;
			Load(ref hdr_ObjectId, lReader);
			lParams.ObjectId = (UInt32)hdr_ObjectId;			Load(ref lParams.Return, lReader);
			lParams.bpRasterizerDescPtr = lReader.ReadBoolean();
			if(lParams.bpRasterizerDescPtr == true)
			{
				// The descriptor loader reads from the shared reader, so its byte count decides
				// where ppRasterizerState starts.
				lParams.pRasterizerDesc = LoadD3D11_RASTERIZER_DESC(lReader);
			}
			UInt64 dx_ppRasterizerState = 0;
			Load(ref dx_ppRasterizerState, lReader);
			lParams.ppRasterizerState = (UInt32)dx_ppRasterizerState;
			return lParams;
		}
		/// <summary>
		/// Mirror of the rasterizer state Load.
		/// </summary>
		public static Byte[] EncodeID3D11DEVICE_CREATERASTERIZERSTATE(ID3D11DEVICE_CREATERASTERIZERSTATE in_pObject)
		{
			Byte[] lTmpBuffer = new Byte[(int)in_pObject.EncodeSize];
			MemoryStream lStream = new MemoryStream(lTmpBuffer, 0, lTmpBuffer.Length);
			BinaryWriter lWriter = new BinaryWriter(lStream);
			UInt64 hdr_ParentId = in_pObject.ParentId;
			lWriter.Write(hdr_ParentId);
			UInt64 hdr_ObjectId = in_pObject.ObjectId;
			lWriter.Write(hdr_ObjectId);
			lWriter.Write(in_pObject.Return);
			lWriter.Write(in_pObject.bpRasterizerDescPtr);
			if(in_pObject.bpRasterizerDescPtr == true)
			{
				EncodeD3D11_RASTERIZER_DESC(lWriter, in_pObject.pRasterizerDesc);
			}
			UInt64 dx_ppRasterizerState = in_pObject.ppRasterizerState;
			lWriter.Write(dx_ppRasterizerState);
			return lTmpBuffer;
		}
		/// <summary>
		/// Decodes a render target view record with the same offset-29 peek that the depth-stencil
		/// view Load uses.
		/// </summary>
		public static ID3D11DEVICE_CREATERENDERTARGETVIEW LoadID3D11DEVICE_CREATERENDERTARGETVIEW(byte[] in_Data)
		{
			MemoryStream lStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader lReader = new BinaryReader(lStream);
			ID3D11DEVICE_CREATERENDERTARGETVIEW lParams = new ID3D11DEVICE_CREATERENDERTARGETVIEW();
			UInt64 hdr_ParentId = 0;
			Load(ref hdr_ParentId, lReader);
			lParams.ParentId = (UInt32)hdr_ParentId;
			UInt64 hdr_ObjectId = 0;
			Load(ref hdr_ObjectId, lReader);
			lParams.ObjectId = (UInt32)hdr_ObjectId;			Load(ref lParams.Return, lReader);
			UInt64 dx_pResource = 0;
			Load(ref dx_pResource, lReader);
			lParams.pResource = (UInt32)dx_pResource;
			lParams.bpDescPtr = lReader.ReadBoolean();
			if(lParams.bpDescPtr == true)
			{
				// As with the depth-stencil view, offset 29 is tied to the sizes of every field
				// written ahead of the descriptor.
				MemoryStream lDescStream = new MemoryStream(in_Data, 29, in_Data.Length - 29);
				BinaryReader lDescReader = new BinaryReader(lDescStream);
				lDescReader.ReadUInt32();
				// The second word after offset 29 is passed where the Encode side passes
				// ViewDimension; lReader still reads the full descriptor.
				lParams.pDesc = LoadD3D11_RENDER_TARGET_VIEW_DESC(lReader, lDescReader.ReadUInt32());
			}
			UInt64 dx_ppRTView = 0;
			Load(ref dx_ppRTView, lReader);
			lParams.ppRTView = (UInt32)dx_ppRTView;
			return lParams;
		}
		/// <summary>
		/// Mirror of the render target view Load, supplying ViewDimension explicitly to the
		/// descriptor encoder.
		/// </summary>
		public static Byte[] EncodeID3D11DEVICE_CREATERENDERTARGETVIEW(ID3D11DEVICE_CREATERENDERTARGETVIEW in_pObject)
		{
			Byte[] lTmpBuffer = new Byte[(int)in_pObject.EncodeSize];
			MemoryStream lStream = new MemoryStream(lTmpBuffer, 0, lTmpBuffer.Length);
			BinaryWriter lWriter = new BinaryWriter(lStream);
			UInt64 hdr_ParentId = in_pObject.ParentId;
			lWriter.Write(hdr_ParentId);
			UInt64 hdr_ObjectId = in_pObject.ObjectId;
			lWriter.Write(hdr_ObjectId);
			lWriter.Write(in_pObject.Return);
			UInt64 dx_pResource = in_pObject.pResource;
			lWriter.Write(dx_pResource);
			lWriter.Write(in_pObject.bpDescPtr);
			if(in_pObject.bpDescPtr == true)
			{
				// ViewDimension is read from pDesc only inside the flag check, so pDesc is needed
				// only when bpDescPtr is true.
				EncodeD3D11_RENDER_TARGET_VIEW_DESC(lWriter, in_pObject.pDesc, (UInt32)in_pObject.pDesc.ViewDimension);
			}
			UInt64 dx_ppRTView = in_pObject.ppRTView;
			lWriter.Write(dx_ppRTView);
			return lTmpBuffer;
		}
		/// <summary>
		/// Decodes a sampler state record, which consists of the header fields, an optional sampler
		/// descriptor and the output handle.
		/// </summary>
		public static ID3D11DEVICE_CREATESAMPLERSTATE LoadID3D11DEVICE_CREATESAMPLERSTATE(byte[] in_Data)
		{
			MemoryStream lStream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader lReader = new BinaryReader(lStream);
			ID3D11DEVICE_CREATESAMPLERSTATE lParams = new ID3D11DEVICE_CREATESAMPLERSTATE();
			UInt64 hdr_ParentId = 0;
			Load(ref hdr_ParentId, lReader);
			lParams.ParentId = (UInt32)hdr_ParentId;
			UInt64 hdr_ObjectId = 0;
			Load(ref hdr_ObjectId, lReader);
			lParams.ObjectId = (UInt32)hdr_ObjectId;			Load(ref lParams.Return, lReader);
			lParams.bpSamplerDescPtr = lReader.ReadBoolean();
			if(lParams.bpSamplerDescPtr == true)
			{
				// Parsed from the shared reader, so a descriptor size that differs from the one
				// EncodeD3D11_SAMPLER_DESC writes would misplace ppSamplerState.
				lParams.pSamplerDesc = LoadD3D11_SAMPLER_DESC(lReader);
			}
			UInt64 dx_ppSamplerState = 0;
			Load(ref dx_ppSamplerState, lReader);
			lParams.ppSamplerState = (UInt32)dx_ppSamplerState;
			return lParams;
		}
		/// <summary>
		/// Mirror of the sampler state Load.
		/// </summary>
		public static Byte[] EncodeID3D11DEVICE_CREATESAMPLERSTATE(ID3D11DEVICE_CREATESAMPLERSTATE in_pObject)
		{
			Byte[] lTmpBuffer = new Byte[(int)in_pObject.EncodeSize];
			MemoryStream lStream = new MemoryStream(lTmpBuffer, 0, lTmpBuffer.Length);
			BinaryWriter lWriter = new BinaryWriter(lStream);
			UInt64 hdr_ParentId = in_pObject.ParentId;
			lWriter.Write(hdr_ParentId);
			UInt64 hdr_ObjectId = in_pObject.ObjectId;
			lWriter.Write(hdr_ObjectId);
			lWriter.Write(in_pObject.Return);
			lWriter.Write(in_pObject.bpSamplerDescPtr);
			if(in_pObject.bpSamplerDescPtr == true)
			{
				EncodeD3D11_SAMPLER_DESC(lWriter, in_pObject.pSamplerDesc);
			}
			UInt64 dx_ppSamplerState = in_pObject.ppSamplerState;
			// The output handle is the last field, so any bytes from here to the end of the
			// EncodeSize buffer stay zero.
			lWriter.Write(dx_ppSamplerState);
			return lTmpBuffer;
		}
	}
}
