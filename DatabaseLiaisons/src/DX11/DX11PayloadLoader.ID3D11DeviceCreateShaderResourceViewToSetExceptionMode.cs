/*
 * Decodes and encodes the binary payloads of recorded Direct3D 11 device calls, turning byte
 * arrays into typed call records and back. Every Load method wraps its input in a MemoryStream and
 * BinaryReader and reads fields in a fixed order: parent id, object id, usually a return value,
 * then the call's arguments. The matching Encode method writes the same fields in the same order
 * into a buffer sized by the record's EncodeSize. Optional pointer arguments are preceded by a
 * boolean flag, and their data follows only when the flag is true. Array lengths are derived from
 * fields read earlier, such as MipLevels or BytecodeLength, so those fields must come first on
 * both sides.
 */
namespace Database.Liaisons.DX11
{
	public partial class DX11PayloadLoader
	{
		/// <summary>
		/// Reads the header ids and return value, then the resource id, then an optional view
		/// descriptor, then the created view's id. Nothing in the stream marks field boundaries, so
		/// this order must match EncodeID3D11DEVICE_CREATESHADERRESOURCEVIEW exactly. A payload
		/// that is too short makes a BinaryReader read throw EndOfStreamException.
		/// </summary>
		public static DX11PayloadLoader.ID3D11DEVICE_CREATESHADERRESOURCEVIEW LoadID3D11DEVICE_CREATESHADERRESOURCEVIEW(byte[] in_Data)
		{
			System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
			System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
			DX11PayloadLoader.ID3D11DEVICE_CREATESHADERRESOURCEVIEW result = new DX11PayloadLoader.ID3D11DEVICE_CREATESHADERRESOURCEVIEW();
			ulong parentId = 0;
			DX11PayloadLoader.Load(ref parentId, reader);
			// Ids travel as 8-byte values but are stored as uint, so only the low 32 bits survive.
			// For example, 0x1_0000_0005 loads as 5.
			result.ParentId = (uint)parentId;
			ulong objectId = 0;
			DX11PayloadLoader.Load(ref objectId, reader);
			result.ObjectId = (uint)objectId;
			DX11PayloadLoader.Load(ref result.Return, reader);
			ulong resourceId = 0;
			DX11PayloadLoader.Load(ref resourceId, reader);
			result.pResource = (uint)resourceId;
			// This is a one-byte presence flag. When it is false, pDesc keeps its default value
			// and no descriptor bytes are consumed.
			result.bpDescPtr = reader.ReadBoolean();
			if (result.bpDescPtr)
			{
				// A second stream starts at the fixed 29-byte offset so that two uints can be
				// peeked without moving the main reader. The first uint is skipped and the second
				// is passed on. If the width of any field written before the descriptor changes,
				// this peek reads different bytes.
				System.IO.MemoryStream descStream = new System.IO.MemoryStream(in_Data, 29, in_Data.Length - 29);
				System.IO.BinaryReader descReader = new System.IO.BinaryReader(descStream);
				descReader.ReadUInt32();
				// The descriptor is read from the main reader, which sits right after the flag.
				// The peeked uint goes in the same argument slot where the encoder passes
				// ViewDimension.
				result.pDesc = DX11PayloadLoader.LoadD3D11_SHADER_RESOURCE_VIEW_DESC(reader, descReader.ReadUInt32());
			}
			// The view id is read only after the descriptor. The descriptor loader must therefore
			// consume exactly the bytes the encoder wrote, or this id is misread.
			ulong viewId = 0;
			DX11PayloadLoader.Load(ref viewId, reader);
			result.ppSRView = (uint)viewId;
			return result;
		}
		/// <summary>
		/// Mirrors LoadID3D11DEVICE_CREATESHADERRESOURCEVIEW field by field. Its output must
		/// round-trip through that loader.
		/// </summary>
		public static byte[] EncodeID3D11DEVICE_CREATESHADERRESOURCEVIEW(DX11PayloadLoader.ID3D11DEVICE_CREATESHADERRESOURCEVIEW in_pObject)
		{
			// The buffer is sized up front from EncodeSize, and a MemoryStream over a fixed array
			// cannot grow. Writing more than EncodeSize bytes throws NotSupportedException, and
			// any unused tail stays zero.
			byte[] array = new byte[(long)((ulong)in_pObject.EncodeSize)];
			System.IO.MemoryStream stream = new System.IO.MemoryStream(array, 0, array.Length);
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
			// Each uint id is widened to ulong so that it occupies the 8 bytes the loader reads.
			ulong parentId = in_pObject.ParentId;
			writer.Write(parentId);
			ulong objectId = in_pObject.ObjectId;
			writer.Write(objectId);
			writer.Write(in_pObject.Return);
			ulong resourceId = in_pObject.pResource;
			writer.Write(resourceId);
			writer.Write(in_pObject.bpDescPtr);
			if (in_pObject.bpDescPtr)
			{
				// The view dimension is passed as a separate argument. The loader recovers the
				// same value by peeking ahead in the payload.
				DX11PayloadLoader.EncodeD3D11_SHADER_RESOURCE_VIEW_DESC(writer, in_pObject.pDesc, (uint)in_pObject.pDesc.ViewDimension);
			}
			ulong viewId = in_pObject.ppSRView;
			writer.Write(viewId);
			return array;
		}
		/// <summary>
		/// Reads the header, an optional 1D texture descriptor, and optional initial data with one
		/// entry per mip level, then the created texture's id.
		/// </summary>
		public static DX11PayloadLoader.ID3D11DEVICE_CREATETEXTURE1D LoadID3D11DEVICE_CREATETEXTURE1D(byte[] in_Data)
		{
			uint elementCount = 0;
			System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
			System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
			DX11PayloadLoader.ID3D11DEVICE_CREATETEXTURE1D result = new DX11PayloadLoader.ID3D11DEVICE_CREATETEXTURE1D();
			ulong parentId = 0;
			DX11PayloadLoader.Load(ref parentId, reader);
			result.ParentId = (uint)parentId;
			ulong objectId = 0;
			DX11PayloadLoader.Load(ref objectId, reader);
			result.ObjectId = (uint)objectId;
			DX11PayloadLoader.Load(ref result.Return, reader);
			// The descriptor flag is read before the initial-data flag. The mip count needed for
			// the array only exists once the descriptor has been read.
			result.bpDescPtr = reader.ReadBoolean();
			if (result.bpDescPtr)
			{
				result.pDesc = DX11PayloadLoader.LoadD3D11_TEXTURE1D_DESC(reader);
			}
			result.bpInitialDataPtr = reader.ReadBoolean();
			if (result.bpInitialDataPtr)
			{
				// The element count comes from the descriptor's MipLevels. If no descriptor was
				// recorded, the count is 0, so a true initial-data flag still yields an empty
				// array and no bytes are read.
				uint n = (uint)((!result.bpDescPtr) ? ((uint)0) : result.pDesc.MipLevels);
				// Multiplying by EncodeSize and dividing by it again gives n back. For example,
				// MipLevels 4 gives 4 * size / size = 4 elements.
				elementCount = (uint)((n * DX11PayloadLoader.D3D11_SUBRESOURCE_DATA.EncodeSize) / DX11PayloadLoader.D3D11_SUBRESOURCE_DATA.EncodeSize);
				// The array is allocated at the derived length before LoadArray fills it through
				// the ref parameter.
				result.pInitialData = new DX11PayloadLoader.D3D11_SUBRESOURCE_DATA[(long)((ulong)elementCount)];
				DX11PayloadLoader.LoadArray(ref result.pInitialData, (uint)elementCount, reader);
			}
			// The texture id follows the optional blocks, so those blocks must be sized exactly
			// for this read to line up.
			ulong textureId = 0;
			DX11PayloadLoader.Load(ref textureId, reader);
			result.ppTexture1D = (uint)textureId;
			return result;
		}
		/// <summary>
		/// Writes the same sequence LoadID3D11DEVICE_CREATETEXTURE1D reads: header, descriptor flag
		/// and descriptor, initial-data flag and array, then the texture id.
		/// </summary>
		public static byte[] EncodeID3D11DEVICE_CREATETEXTURE1D(DX11PayloadLoader.ID3D11DEVICE_CREATETEXTURE1D in_pObject)
		{
			byte[] array = new byte[(long)((ulong)in_pObject.EncodeSize)];
			uint elementCount = 0;
			System.IO.MemoryStream stream = new System.IO.MemoryStream(array, 0, array.Length);
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
			ulong parentId = in_pObject.ParentId;
			writer.Write(parentId);
			ulong objectId = in_pObject.ObjectId;
			writer.Write(objectId);
			writer.Write(in_pObject.Return);
			writer.Write(in_pObject.bpDescPtr);
			if (in_pObject.bpDescPtr)
			{
				DX11PayloadLoader.EncodeD3D11_TEXTURE1D_DESC(writer, in_pObject.pDesc);
			}
			// The initial-data flag is written even when there is no descriptor, because the
			// loader always reads it.
			writer.Write(in_pObject.bpInitialDataPtr);
			if (in_pObject.bpInitialDataPtr)
			{
				// The element count is derived exactly as the loader derives it. The number of
				// entries written therefore matches the number read, for example 4 mip levels
				// giving 4 entries.
				uint n = (uint)((!in_pObject.bpDescPtr) ? ((uint)0) : in_pObject.pDesc.MipLevels);
				elementCount = (uint)((n * DX11PayloadLoader.D3D11_SUBRESOURCE_DATA.EncodeSize) / DX11PayloadLoader.D3D11_SUBRESOURCE_DATA.EncodeSize);
				DX11PayloadLoader.EncodeArray(writer, in_pObject.pInitialData, (uint)elementCount);
			}
			ulong textureId = in_pObject.ppTexture1D;
			writer.Write(textureId);
			return array;
		}
		/// <summary>
		/// Same layout as the 1D texture loader, with a 2D descriptor. The initial-data count again
		/// comes from MipLevels, or 0 without a descriptor.
		/// </summary>
		public static DX11PayloadLoader.ID3D11DEVICE_CREATETEXTURE2D LoadID3D11DEVICE_CREATETEXTURE2D(byte[] in_Data)
		{
			uint elementCount = 0;
			System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
			System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
			DX11PayloadLoader.ID3D11DEVICE_CREATETEXTURE2D result = new DX11PayloadLoader.ID3D11DEVICE_CREATETEXTURE2D();
			ulong parentId = 0;
			DX11PayloadLoader.Load(ref parentId, reader);
			result.ParentId = (uint)parentId;
			ulong objectId = 0;
			DX11PayloadLoader.Load(ref objectId, reader);
			result.ObjectId = (uint)objectId;
			DX11PayloadLoader.Load(ref result.Return, reader);
			result.bpDescPtr = reader.ReadBoolean();
			if (result.bpDescPtr)
			{
				result.pDesc = DX11PayloadLoader.LoadD3D11_TEXTURE2D_DESC(reader);
			}
			result.bpInitialDataPtr = reader.ReadBoolean();
			if (result.bpInitialDataPtr)
			{
				// For example, a 2D descriptor with MipLevels 1 gives a single initial-data entry.
				uint n = (uint)((!result.bpDescPtr) ? ((uint)0) : result.pDesc.MipLevels);
				elementCount = (uint)((n * DX11PayloadLoader.D3D11_SUBRESOURCE_DATA.EncodeSize) / DX11PayloadLoader.D3D11_SUBRESOURCE_DATA.EncodeSize);
				result.pInitialData = new DX11PayloadLoader.D3D11_SUBRESOURCE_DATA[(long)((ulong)elementCount)];
				DX11PayloadLoader.LoadArray(ref result.pInitialData, (uint)elementCount, reader);
			}
			ulong textureId = 0;
			DX11PayloadLoader.Load(ref textureId, reader);
			result.ppTexture2D = (uint)textureId;
			return result;
		}
		/// <summary>
		/// Mirrors LoadID3D11DEVICE_CREATETEXTURE2D. The descriptor must be written before the
		/// initial data, because its MipLevels sets the array count.
		/// </summary>
		public static byte[] EncodeID3D11DEVICE_CREATETEXTURE2D(DX11PayloadLoader.ID3D11DEVICE_CREATETEXTURE2D in_pObject)
		{
			byte[] array = new byte[(long)((ulong)in_pObject.EncodeSize)];
			uint elementCount = 0;
			System.IO.MemoryStream stream = new System.IO.MemoryStream(array, 0, array.Length);
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
			ulong parentId = in_pObject.ParentId;
			writer.Write(parentId);
			ulong objectId = in_pObject.ObjectId;
			writer.Write(objectId);
			writer.Write(in_pObject.Return);
			writer.Write(in_pObject.bpDescPtr);
			if (in_pObject.bpDescPtr)
			{
				DX11PayloadLoader.EncodeD3D11_TEXTURE2D_DESC(writer, in_pObject.pDesc);
			}
			writer.Write(in_pObject.bpInitialDataPtr);
			if (in_pObject.bpInitialDataPtr)
			{
				uint n = (uint)((!in_pObject.bpDescPtr) ? ((uint)0) : in_pObject.pDesc.MipLevels);
				elementCount = (uint)((n * DX11PayloadLoader.D3D11_SUBRESOURCE_DATA.EncodeSize) / DX11PayloadLoader.D3D11_SUBRESOURCE_DATA.EncodeSize);
				DX11PayloadLoader.EncodeArray(writer, in_pObject.pInitialData, (uint)elementCount);
			}
			ulong textureId = in_pObject.ppTexture2D;
			writer.Write(textureId);
			return array;
		}
		/// <summary>
		/// Same layout as the 1D and 2D loaders, with a 3D descriptor. The initial-data array has
		/// MipLevels entries, or none when no descriptor was recorded.
		/// </summary>
		public static DX11PayloadLoader.ID3D11DEVICE_CREATETEXTURE3D LoadID3D11DEVICE_CREATETEXTURE3D(byte[] in_Data)
		{
			uint elementCount = 0;
			System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
			System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
			DX11PayloadLoader.ID3D11DEVICE_CREATETEXTURE3D result = new DX11PayloadLoader.ID3D11DEVICE_CREATETEXTURE3D();
			ulong parentId = 0;
			DX11PayloadLoader.Load(ref parentId, reader);
			result.ParentId = (uint)parentId;
			ulong objectId = 0;
			DX11PayloadLoader.Load(ref objectId, reader);
			result.ObjectId = (uint)objectId;
			DX11PayloadLoader.Load(ref result.Return, reader);
			result.bpDescPtr = reader.ReadBoolean();
			if (result.bpDescPtr)
			{
				result.pDesc = DX11PayloadLoader.LoadD3D11_TEXTURE3D_DESC(reader);
			}
			result.bpInitialDataPtr = reader.ReadBoolean();
			if (result.bpInitialDataPtr)
			{
				// If the descriptor flag is false, n is 0 and LoadArray is asked for zero
				// elements.
				uint n = (uint)((!result.bpDescPtr) ? ((uint)0) : result.pDesc.MipLevels);
				elementCount = (uint)((n * DX11PayloadLoader.D3D11_SUBRESOURCE_DATA.EncodeSize) / DX11PayloadLoader.D3D11_SUBRESOURCE_DATA.EncodeSize);
				result.pInitialData = new DX11PayloadLoader.D3D11_SUBRESOURCE_DATA[(long)((ulong)elementCount)];
				DX11PayloadLoader.LoadArray(ref result.pInitialData, (uint)elementCount, reader);
			}
			ulong textureId = 0;
			DX11PayloadLoader.Load(ref textureId, reader);
			result.ppTexture3D = (uint)textureId;
			return result;
		}
		/// <summary>
		/// Mirrors LoadID3D11DEVICE_CREATETEXTURE3D field for field, with the count derived the
		/// same way.
		/// </summary>
		public static byte[] EncodeID3D11DEVICE_CREATETEXTURE3D(DX11PayloadLoader.ID3D11DEVICE_CREATETEXTURE3D in_pObject)
		{
			byte[] array = new byte[(long)((ulong)in_pObject.EncodeSize)];
			uint elementCount = 0;
			System.IO.MemoryStream stream = new System.IO.MemoryStream(array, 0, array.Length);
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
			ulong parentId = in_pObject.ParentId;
			writer.Write(parentId);
			ulong objectId = in_pObject.ObjectId;
			writer.Write(objectId);
			writer.Write(in_pObject.Return);
			writer.Write(in_pObject.bpDescPtr);
			if (in_pObject.bpDescPtr)
			{
				DX11PayloadLoader.EncodeD3D11_TEXTURE3D_DESC(writer, in_pObject.pDesc);
			}
			writer.Write(in_pObject.bpInitialDataPtr);
			if (in_pObject.bpInitialDataPtr)
			{
				uint n = (uint)((!in_pObject.bpDescPtr) ? ((uint)0) : in_pObject.pDesc.MipLevels);
				elementCount = (uint)((n * DX11PayloadLoader.D3D11_SUBRESOURCE_DATA.EncodeSize) / DX11PayloadLoader.D3D11_SUBRESOURCE_DATA.EncodeSize);
				DX11PayloadLoader.EncodeArray(writer, in_pObject.pInitialData, (uint)elementCount);
			}
			ulong textureId = in_pObject.ppTexture3D;
			writer.Write(textureId);
			return array;
		}
		/// <summary>
		/// Same layout as the shader-resource-view loader: header, resource id, optional
		/// descriptor, then the created view's id.
		/// </summary>
		public static DX11PayloadLoader.ID3D11DEVICE_CREATEUNORDEREDACCESSVIEW LoadID3D11DEVICE_CREATEUNORDEREDACCESSVIEW(byte[] in_Data)
		{
			System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
			System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
			DX11PayloadLoader.ID3D11DEVICE_CREATEUNORDEREDACCESSVIEW result = new DX11PayloadLoader.ID3D11DEVICE_CREATEUNORDEREDACCESSVIEW();
			ulong parentId = 0;
			DX11PayloadLoader.Load(ref parentId, reader);
			result.ParentId = (uint)parentId;
			ulong objectId = 0;
			DX11PayloadLoader.Load(ref objectId, reader);
			result.ObjectId = (uint)objectId;
			DX11PayloadLoader.Load(ref result.Return, reader);
			ulong resourceId = 0;
			DX11PayloadLoader.Load(ref resourceId, reader);
			result.pResource = (uint)resourceId;
			result.bpDescPtr = reader.ReadBoolean();
			if (result.bpDescPtr)
			{
				// Peeks two uints from the fixed 29-byte offset through a separate stream, leaving
				// the main reader at the descriptor. The first uint is discarded and the second is
				// handed to the descriptor loader.
				System.IO.MemoryStream descStream = new System.IO.MemoryStream(in_Data, 29, in_Data.Length - 29);
				System.IO.BinaryReader descReader = new System.IO.BinaryReader(descStream);
				descReader.ReadUInt32();
				// The peeked value takes the argument slot where
				// EncodeID3D11DEVICE_CREATEUNORDEREDACCESSVIEW passes ViewDimension.
				result.pDesc = DX11PayloadLoader.LoadD3D11_UNORDERED_ACCESS_VIEW_DESC(reader, descReader.ReadUInt32());
			}
			ulong viewId = 0;
			DX11PayloadLoader.Load(ref viewId, reader);
			result.ppUAView = (uint)viewId;
			return result;
		}
		/// <summary>
		/// Mirrors LoadID3D11DEVICE_CREATEUNORDEREDACCESSVIEW, passing the descriptor's
		/// ViewDimension explicitly to the descriptor encoder.
		/// </summary>
		public static byte[] EncodeID3D11DEVICE_CREATEUNORDEREDACCESSVIEW(DX11PayloadLoader.ID3D11DEVICE_CREATEUNORDEREDACCESSVIEW in_pObject)
		{
			byte[] array = new byte[(long)((ulong)in_pObject.EncodeSize)];
			System.IO.MemoryStream stream = new System.IO.MemoryStream(array, 0, array.Length);
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
			ulong parentId = in_pObject.ParentId;
			writer.Write(parentId);
			ulong objectId = in_pObject.ObjectId;
			writer.Write(objectId);
			writer.Write(in_pObject.Return);
			ulong resourceId = in_pObject.pResource;
			writer.Write(resourceId);
			writer.Write(in_pObject.bpDescPtr);
			if (in_pObject.bpDescPtr)
			{
				DX11PayloadLoader.EncodeD3D11_UNORDERED_ACCESS_VIEW_DESC(writer, in_pObject.pDesc, (uint)in_pObject.pDesc.ViewDimension);
			}
			ulong viewId = in_pObject.ppUAView;
			writer.Write(viewId);
			return array;
		}
		/// <summary>
		/// Reads the header, the bytecode length, optional bytecode bytes, the class linkage id and
		/// the created shader's id, in that order.
		/// </summary>
		public static DX11PayloadLoader.ID3D11DEVICE_CREATEVERTEXSHADER LoadID3D11DEVICE_CREATEVERTEXSHADER(byte[] in_Data)
		{
			uint elementCount = 0;
			System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
			System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
			DX11PayloadLoader.ID3D11DEVICE_CREATEVERTEXSHADER result = new DX11PayloadLoader.ID3D11DEVICE_CREATEVERTEXSHADER();
			ulong parentId = 0;
			DX11PayloadLoader.Load(ref parentId, reader);
			result.ParentId = (uint)parentId;
			ulong objectId = 0;
			DX11PayloadLoader.Load(ref objectId, reader);
			result.ObjectId = (uint)objectId;
			DX11PayloadLoader.Load(ref result.Return, reader);
			// The length is read before the flag and is present whether or not bytecode follows.
			// It sets how many bytes are read below.
			DX11PayloadLoader.Load(ref result.BytecodeLength, reader);
			result.bpShaderBytecodePtr = reader.ReadBoolean();
			if (result.bpShaderBytecodePtr)
			{
				uint n = (uint)result.BytecodeLength;
				// Dividing by 1 keeps the count equal to the length, since each element is one
				// byte. For example, a length of 1024 reads 1024 bytes. The uint cast keeps only
				// the low 32 bits of the length.
				elementCount = (uint)(n / 1);
				result.pShaderBytecode = new byte[(long)((ulong)elementCount)];
				DX11PayloadLoader.LoadArray(ref result.pShaderBytecode, (uint)elementCount, reader);
			}
			// The class linkage id is always present, even when the bytecode block was absent.
			ulong classLinkageId = 0;
			DX11PayloadLoader.Load(ref classLinkageId, reader);
			result.pClassLinkage = (uint)classLinkageId;
			ulong shaderId = 0;
			DX11PayloadLoader.Load(ref shaderId, reader);
			result.ppVertexShader = (uint)shaderId;
			return result;
		}
		/// <summary>
		/// Mirrors LoadID3D11DEVICE_CREATEVERTEXSHADER. BytecodeLength is written unconditionally,
		/// and the bytecode array only when the flag is set.
		/// </summary>
		public static byte[] EncodeID3D11DEVICE_CREATEVERTEXSHADER(DX11PayloadLoader.ID3D11DEVICE_CREATEVERTEXSHADER in_pObject)
		{
			byte[] array = new byte[(long)((ulong)in_pObject.EncodeSize)];
			uint elementCount = 0;
			System.IO.MemoryStream stream = new System.IO.MemoryStream(array, 0, array.Length);
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
			ulong parentId = in_pObject.ParentId;
			writer.Write(parentId);
			ulong objectId = in_pObject.ObjectId;
			writer.Write(objectId);
			writer.Write(in_pObject.Return);
			writer.Write(in_pObject.BytecodeLength);
			writer.Write(in_pObject.bpShaderBytecodePtr);
			if (in_pObject.bpShaderBytecodePtr)
			{
				// The byte count comes from BytecodeLength, not from the array itself. The two
				// must agree for the loader to stay aligned.
				uint n = (uint)in_pObject.BytecodeLength;
				elementCount = (uint)(n / 1);
				DX11PayloadLoader.EncodeArray(writer, in_pObject.pShaderBytecode, (uint)elementCount);
			}
			ulong classLinkageId = in_pObject.pClassLinkage;
			writer.Write(classLinkageId);
			ulong shaderId = in_pObject.ppVertexShader;
			writer.Write(shaderId);
			return array;
		}
		/// <summary>
		/// The payload holds only the header ids and the return value, with no arguments.
		/// </summary>
		public static DX11PayloadLoader.ID3D11DEVICE_GETCREATIONFLAGS LoadID3D11DEVICE_GETCREATIONFLAGS(byte[] in_Data)
		{
			System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
			System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
			DX11PayloadLoader.ID3D11DEVICE_GETCREATIONFLAGS result = new DX11PayloadLoader.ID3D11DEVICE_GETCREATIONFLAGS();
			ulong parentId = 0;
			DX11PayloadLoader.Load(ref parentId, reader);
			result.ParentId = (uint)parentId;
			ulong objectId = 0;
			DX11PayloadLoader.Load(ref objectId, reader);
			result.ObjectId = (uint)objectId;
			DX11PayloadLoader.Load(ref result.Return, reader);
			return result;
		}
		/// <summary>
		/// Writes the header ids and return value, matching LoadID3D11DEVICE_GETCREATIONFLAGS.
		/// </summary>
		public static byte[] EncodeID3D11DEVICE_GETCREATIONFLAGS(DX11PayloadLoader.ID3D11DEVICE_GETCREATIONFLAGS in_pObject)
		{
			byte[] array = new byte[(long)((ulong)in_pObject.EncodeSize)];
			System.IO.MemoryStream stream = new System.IO.MemoryStream(array, 0, array.Length);
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
			ulong parentId = in_pObject.ParentId;
			writer.Write(parentId);
			ulong objectId = in_pObject.ObjectId;
			writer.Write(objectId);
			writer.Write(in_pObject.Return);
			return array;
		}
		/// <summary>
		/// Same header-plus-return layout as LoadID3D11DEVICE_GETCREATIONFLAGS.
		/// </summary>
		public static DX11PayloadLoader.ID3D11DEVICE_GETDEVICEREMOVEDREASON LoadID3D11DEVICE_GETDEVICEREMOVEDREASON(byte[] in_Data)
		{
			System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
			System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
			DX11PayloadLoader.ID3D11DEVICE_GETDEVICEREMOVEDREASON result = new DX11PayloadLoader.ID3D11DEVICE_GETDEVICEREMOVEDREASON();
			ulong parentId = 0;
			DX11PayloadLoader.Load(ref parentId, reader);
			result.ParentId = (uint)parentId;
			ulong objectId = 0;
			DX11PayloadLoader.Load(ref objectId, reader);
			result.ObjectId = (uint)objectId;
			DX11PayloadLoader.Load(ref result.Return, reader);
			return result;
		}
		public static byte[] EncodeID3D11DEVICE_GETDEVICEREMOVEDREASON(DX11PayloadLoader.ID3D11DEVICE_GETDEVICEREMOVEDREASON in_pObject)
		{
			byte[] array = new byte[(long)((ulong)in_pObject.EncodeSize)];
			System.IO.MemoryStream stream = new System.IO.MemoryStream(array, 0, array.Length);
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
			ulong parentId = in_pObject.ParentId;
			writer.Write(parentId);
			ulong objectId = in_pObject.ObjectId;
			writer.Write(objectId);
			writer.Write(in_pObject.Return);
			return array;
		}
		/// <summary>
		/// Same header-plus-return layout, with no arguments.
		/// </summary>
		public static DX11PayloadLoader.ID3D11DEVICE_GETEXCEPTIONMODE LoadID3D11DEVICE_GETEXCEPTIONMODE(byte[] in_Data)
		{
			System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
			System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
			DX11PayloadLoader.ID3D11DEVICE_GETEXCEPTIONMODE result = new DX11PayloadLoader.ID3D11DEVICE_GETEXCEPTIONMODE();
			ulong parentId = 0;
			DX11PayloadLoader.Load(ref parentId, reader);
			result.ParentId = (uint)parentId;
			ulong objectId = 0;
			DX11PayloadLoader.Load(ref objectId, reader);
			result.ObjectId = (uint)objectId;
			DX11PayloadLoader.Load(ref result.Return, reader);
			return result;
		}
		public static byte[] EncodeID3D11DEVICE_GETEXCEPTIONMODE(DX11PayloadLoader.ID3D11DEVICE_GETEXCEPTIONMODE in_pObject)
		{
			byte[] array = new byte[(long)((ulong)in_pObject.EncodeSize)];
			System.IO.MemoryStream stream = new System.IO.MemoryStream(array, 0, array.Length);
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
			ulong parentId = in_pObject.ParentId;
			writer.Write(parentId);
			ulong objectId = in_pObject.ObjectId;
			writer.Write(objectId);
			writer.Write(in_pObject.Return);
			return array;
		}
		/// <summary>
		/// Unlike the other loaders, the return value is read as a raw 4-byte uint and cast to
		/// D3D_FEATURE_LEVEL. Any value is accepted, even one not named in the enum.
		/// </summary>
		public static DX11PayloadLoader.ID3D11DEVICE_GETFEATURELEVEL LoadID3D11DEVICE_GETFEATURELEVEL(byte[] in_Data)
		{
			System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
			System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
			DX11PayloadLoader.ID3D11DEVICE_GETFEATURELEVEL result = new DX11PayloadLoader.ID3D11DEVICE_GETFEATURELEVEL();
			ulong parentId = 0;
			DX11PayloadLoader.Load(ref parentId, reader);
			result.ParentId = (uint)parentId;
			ulong objectId = 0;
			DX11PayloadLoader.Load(ref objectId, reader);
			result.ObjectId = (uint)objectId;
			result.Return = (DX11PayloadLoader.D3D_FEATURE_LEVEL)reader.ReadUInt32();
			return result;
		}
		public static byte[] EncodeID3D11DEVICE_GETFEATURELEVEL(DX11PayloadLoader.ID3D11DEVICE_GETFEATURELEVEL in_pObject)
		{
			byte[] array = new byte[(long)((ulong)in_pObject.EncodeSize)];
			System.IO.MemoryStream stream = new System.IO.MemoryStream(array, 0, array.Length);
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
			ulong parentId = in_pObject.ParentId;
			writer.Write(parentId);
			ulong objectId = in_pObject.ObjectId;
			writer.Write(objectId);
			// The enum is written back as a 4-byte uint, which keeps it symmetric with the raw
			// read in the loader.
			writer.Write((uint)in_pObject.Return);
			return array;
		}
		/// <summary>
		/// This record has no return-value field. The immediate context id follows the object id
		/// directly.
		/// </summary>
		public static DX11PayloadLoader.ID3D11DEVICE_GETIMMEDIATECONTEXT LoadID3D11DEVICE_GETIMMEDIATECONTEXT(byte[] in_Data)
		{
			System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
			System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
			DX11PayloadLoader.ID3D11DEVICE_GETIMMEDIATECONTEXT result = new DX11PayloadLoader.ID3D11DEVICE_GETIMMEDIATECONTEXT();
			ulong parentId = 0;
			DX11PayloadLoader.Load(ref parentId, reader);
			result.ParentId = (uint)parentId;
			ulong objectId = 0;
			DX11PayloadLoader.Load(ref objectId, reader);
			result.ObjectId = (uint)objectId;
			ulong contextId = 0;
			DX11PayloadLoader.Load(ref contextId, reader);
			result.ppImmediateContext = (uint)contextId;
			return result;
		}
		/// <summary>
		/// Writes three 8-byte ids and nothing else, matching LoadID3D11DEVICE_GETIMMEDIATECONTEXT.
		/// </summary>
		public static byte[] EncodeID3D11DEVICE_GETIMMEDIATECONTEXT(DX11PayloadLoader.ID3D11DEVICE_GETIMMEDIATECONTEXT in_pObject)
		{
			byte[] array = new byte[(long)((ulong)in_pObject.EncodeSize)];
			System.IO.MemoryStream stream = new System.IO.MemoryStream(array, 0, array.Length);
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
			ulong parentId = in_pObject.ParentId;
			writer.Write(parentId);
			ulong objectId = in_pObject.ObjectId;
			writer.Write(objectId);
			ulong contextId = in_pObject.ppImmediateContext;
			writer.Write(contextId);
			return array;
		}
		public static DX11PayloadLoader.ID3D11DEVICE_GETPRIVATEDATA LoadID3D11DEVICE_GETPRIVATEDATA(byte[] in_Data)
		{
			System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
			System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
			DX11PayloadLoader.ID3D11DEVICE_GETPRIVATEDATA result = new DX11PayloadLoader.ID3D11DEVICE_GETPRIVATEDATA();
			ulong parentId = 0;
			DX11PayloadLoader.Load(ref parentId, reader);
			result.ParentId = (uint)parentId;
			ulong objectId = 0;
			DX11PayloadLoader.Load(ref objectId, reader);
			result.ObjectId = (uint)objectId;
			DX11PayloadLoader.Load(ref result.Return, reader);
			// The GUID is read after the return value and before the size flag.
			result.guid = DX11PayloadLoader.LoadGUID(reader);
			result.bpDataSizePtr = reader.ReadBoolean();
			// pDataSize is present only when its flag is set. pData is read unconditionally
			// afterward, so the flag does not guard it.
			if (result.bpDataSizePtr)
			{
				DX11PayloadLoader.Load(ref result.pDataSize, reader);
			}
			DX11PayloadLoader.Load(ref result.pData, reader);
			return result;
		}
		/// <summary>
		/// Mirrors LoadID3D11DEVICE_GETPRIVATEDATA. The size is written only under its flag, and
		/// pData always.
		/// </summary>
		public static byte[] EncodeID3D11DEVICE_GETPRIVATEDATA(DX11PayloadLoader.ID3D11DEVICE_GETPRIVATEDATA in_pObject)
		{
			byte[] array = new byte[(long)((ulong)in_pObject.EncodeSize)];
			System.IO.MemoryStream stream = new System.IO.MemoryStream(array, 0, array.Length);
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
			ulong parentId = in_pObject.ParentId;
			writer.Write(parentId);
			ulong objectId = in_pObject.ObjectId;
			writer.Write(objectId);
			writer.Write(in_pObject.Return);
			DX11PayloadLoader.EncodeGUID(writer, in_pObject.guid);
			writer.Write(in_pObject.bpDataSizePtr);
			if (in_pObject.bpDataSizePtr)
			{
				writer.Write(in_pObject.pDataSize);
			}
			writer.Write(in_pObject.pData);
			return array;
		}
		/// <summary>
		/// Reads the header, the shared resource handle, the requested interface GUID and the
		/// opened resource's id.
		/// </summary>
		public static DX11PayloadLoader.ID3D11DEVICE_OPENSHAREDRESOURCE LoadID3D11DEVICE_OPENSHAREDRESOURCE(byte[] in_Data)
		{
			System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
			System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
			DX11PayloadLoader.ID3D11DEVICE_OPENSHAREDRESOURCE result = new DX11PayloadLoader.ID3D11DEVICE_OPENSHAREDRESOURCE();
			ulong parentId = 0;
			DX11PayloadLoader.Load(ref parentId, reader);
			result.ParentId = (uint)parentId;
			ulong objectId = 0;
			DX11PayloadLoader.Load(ref objectId, reader);
			result.ObjectId = (uint)objectId;
			DX11PayloadLoader.Load(ref result.Return, reader);
			// The handle sits between the return value and the GUID. Its width is set by the Load
			// overload chosen for its type, and the encoder's Write must use the same width.
			DX11PayloadLoader.Load(ref result.hResource, reader);
			result.ReturnedInterface = DX11PayloadLoader.LoadGUID(reader);
			ulong resourceId = 0;
			DX11PayloadLoader.Load(ref resourceId, reader);
			result.ppResource = (uint)resourceId;
			return result;
		}
		public static byte[] EncodeID3D11DEVICE_OPENSHAREDRESOURCE(DX11PayloadLoader.ID3D11DEVICE_OPENSHAREDRESOURCE in_pObject)
		{
			byte[] array = new byte[(long)((ulong)in_pObject.EncodeSize)];
			System.IO.MemoryStream stream = new System.IO.MemoryStream(array, 0, array.Length);
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
			ulong parentId = in_pObject.ParentId;
			writer.Write(parentId);
			ulong objectId = in_pObject.ObjectId;
			writer.Write(objectId);
			writer.Write(in_pObject.Return);
			writer.Write(in_pObject.hResource);
			DX11PayloadLoader.EncodeGUID(writer, in_pObject.ReturnedInterface);
			ulong resourceId = in_pObject.ppResource;
			writer.Write(resourceId);
			return array;
		}
		/// <summary>
		/// Reads the header, the requested interface GUID and the id of the object that was
		/// returned.
		/// </summary>
		public static DX11PayloadLoader.ID3D11DEVICE_QUERYINTERFACE LoadID3D11DEVICE_QUERYINTERFACE(byte[] in_Data)
		{
			System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
			System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
			DX11PayloadLoader.ID3D11DEVICE_QUERYINTERFACE result = new DX11PayloadLoader.ID3D11DEVICE_QUERYINTERFACE();
			ulong parentId = 0;
			DX11PayloadLoader.Load(ref parentId, reader);
			result.ParentId = (uint)parentId;
			ulong objectId = 0;
			DX11PayloadLoader.Load(ref objectId, reader);
			result.ObjectId = (uint)objectId;
			DX11PayloadLoader.Load(ref result.Return, reader);
			result.riid = DX11PayloadLoader.LoadGUID(reader);
			ulong interfaceId = 0;
			DX11PayloadLoader.Load(ref interfaceId, reader);
			result.ppvObject = (uint)interfaceId;
			return result;
		}
		/// <summary>
		/// Mirrors LoadID3D11DEVICE_QUERYINTERFACE, writing the GUID before the 8-byte object id.
		/// </summary>
		public static byte[] EncodeID3D11DEVICE_QUERYINTERFACE(DX11PayloadLoader.ID3D11DEVICE_QUERYINTERFACE in_pObject)
		{
			byte[] array = new byte[(long)((ulong)in_pObject.EncodeSize)];
			System.IO.MemoryStream stream = new System.IO.MemoryStream(array, 0, array.Length);
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
			ulong parentId = in_pObject.ParentId;
			writer.Write(parentId);
			ulong objectId = in_pObject.ObjectId;
			writer.Write(objectId);
			writer.Write(in_pObject.Return);
			DX11PayloadLoader.EncodeGUID(writer, in_pObject.riid);
			ulong interfaceId = in_pObject.ppvObject;
			writer.Write(interfaceId);
			return array;
		}
		/// <summary>
		/// The payload holds only the header ids and the return value.
		/// </summary>
		public static DX11PayloadLoader.ID3D11DEVICE_RELEASE LoadID3D11DEVICE_RELEASE(byte[] in_Data)
		{
			System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
			System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
			DX11PayloadLoader.ID3D11DEVICE_RELEASE result = new DX11PayloadLoader.ID3D11DEVICE_RELEASE();
			ulong parentId = 0;
			DX11PayloadLoader.Load(ref parentId, reader);
			result.ParentId = (uint)parentId;
			ulong objectId = 0;
			DX11PayloadLoader.Load(ref objectId, reader);
			result.ObjectId = (uint)objectId;
			DX11PayloadLoader.Load(ref result.Return, reader);
			return result;
		}
		public static byte[] EncodeID3D11DEVICE_RELEASE(DX11PayloadLoader.ID3D11DEVICE_RELEASE in_pObject)
		{
			byte[] array = new byte[(long)((ulong)in_pObject.EncodeSize)];
			System.IO.MemoryStream stream = new System.IO.MemoryStream(array, 0, array.Length);
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
			ulong parentId = in_pObject.ParentId;
			writer.Write(parentId);
			ulong objectId = in_pObject.ObjectId;
			writer.Write(objectId);
			writer.Write(in_pObject.Return);
			return array;
		}
		/// <summary>
		/// Reads the header and return value, then the flags argument.
		/// </summary>
		public static DX11PayloadLoader.ID3D11DEVICE_SETEXCEPTIONMODE LoadID3D11DEVICE_SETEXCEPTIONMODE(byte[] in_Data)
		{
			System.IO.MemoryStream stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
			System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
			DX11PayloadLoader.ID3D11DEVICE_SETEXCEPTIONMODE result = new DX11PayloadLoader.ID3D11DEVICE_SETEXCEPTIONMODE();
			ulong parentId = 0;
			DX11PayloadLoader.Load(ref parentId, reader);
			result.ParentId = (uint)parentId;
			ulong objectId = 0;
			DX11PayloadLoader.Load(ref objectId, reader);
			result.ObjectId = (uint)objectId;
			DX11PayloadLoader.Load(ref result.Return, reader);
			// RaiseFlags comes after Return, so the return value is read before the argument here,
			// as in the other records.
			DX11PayloadLoader.Load(ref result.RaiseFlags, reader);
			return result;
		}
    }
}
