/*
 * Converts payloads for ID3D11DEVICE1 creation entries into typed objects and back. Each Load
 * method wraps a byte array in a BinaryReader and fills the object's fields in one fixed order,
 * and the matching Encode method writes the same fields in the same order into a new array of
 * EncodeSize bytes. Parent, object and handle values travel as eight-byte ulongs but are held as
 * uint, so decoding keeps the low 32 bits and encoding widens them again. An optional pointer
 * argument is preceded by a boolean byte, and its payload appears only when that byte is true.
 * Array lengths come from count fields that precede their arrays, so field order is the wire
 * format in both directions.
 */
using System;
using System.IO;

namespace Database.Liaisons.DX11
{
	public partial class DX11PayloadLoader
	{
		#region ID3D11DEVICE1_CREATEDEFERREDCONTEXT
        /// <summary>
        /// Decodes ParentId, ObjectId, Return, ContextFlags and ppDeferredContext in that order. If
        /// the buffer is shorter than these fields, BinaryReader throws EndOfStreamException; extra
        /// bytes at the end are left unread.
        /// </summary>
        public static ID3D11DEVICE1_CREATEDEFERREDCONTEXT LoadID3D11DEVICE1_CREATEDEFERREDCONTEXT(byte[] in_Data)
        {
            // The stream covers the whole array from offset 0. Every Load call below advances the
            // same position, so moving or removing one call shifts every later field.
            MemoryStream buffer = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(buffer);
            ID3D11DEVICE1_CREATEDEFERREDCONTEXT in_pObject = new ID3D11DEVICE1_CREATEDEFERREDCONTEXT();
            ulong tmp_ParentId = 0;
            // The id is read as eight bytes and the cast to uint keeps only the low 32 bits, so
            // 0x100000005 becomes 5.
            Load(ref tmp_ParentId, reader);
            in_pObject.ParentId = (uint)tmp_ParentId;

            ulong tmp_ObjectId = 0;
            Load(ref tmp_ObjectId, reader);
            in_pObject.ObjectId = (uint)tmp_ObjectId;

			// Return and ContextFlags are read directly into their fields through the Load
			// overload chosen by each field's type, so their byte widths follow those field types.
			Load(ref in_pObject.Return, reader);

			Load(ref in_pObject.ContextFlags, reader);

            // The output handle uses the same eight-byte read and uint narrowing as the ids.
            ulong tmp_ppDeferredContext = 0;
            Load(ref tmp_ppDeferredContext, reader);
            in_pObject.ppDeferredContext = (uint)tmp_ppDeferredContext;

            return in_pObject;
        }

        /// <summary>
        /// Writes the fields in exactly the order LoadID3D11DEVICE1_CREATEDEFERREDCONTEXT reads
        /// them, so decoding the result gives back the same values.
        /// </summary>
        public static byte[] EncodeID3D11DEVICE1_CREATEDEFERREDCONTEXT(ID3D11DEVICE1_CREATEDEFERREDCONTEXT in_pObject)
        {
            // A MemoryStream over a fixed array cannot grow. Writing past EncodeSize throws
            // NotSupportedException, and writing fewer bytes leaves zeros at the end of the
            // returned array.
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream buffer = new MemoryStream(data, 0, data.Length);
            BinaryWriter writer = new BinaryWriter(buffer);

            // Widening to ulong makes the id take eight bytes, matching the eight-byte read in the
            // loader.
            ulong tmp_ParentId = in_pObject.ParentId;
            writer.Write(tmp_ParentId);

            ulong tmp_ObjectId = in_pObject.ObjectId;
            writer.Write(tmp_ObjectId);

			writer.Write(in_pObject.Return);

			writer.Write(in_pObject.ContextFlags);

            // The handle is widened back to eight bytes, the reverse of the loader's narrowing.
            ulong tmp_ppDeferredContext = (ulong)(in_pObject.ppDeferredContext);
            writer.Write(tmp_ppDeferredContext);

            // Returns the backing array rather than the stream, so its length is EncodeSize
            // whatever was written.
            return data;
        }

		#endregion

		#region ID3D11DEVICE1_CREATEDEFERREDCONTEXT1
        /// <summary>
        /// Same field order and the same eight-byte narrowing as the CREATEDEFERREDCONTEXT loader,
        /// applied to the ID3D11DEVICE1_CREATEDEFERREDCONTEXT1 type.
        /// </summary>
        public static ID3D11DEVICE1_CREATEDEFERREDCONTEXT1 LoadID3D11DEVICE1_CREATEDEFERREDCONTEXT1(byte[] in_Data)
        {
            MemoryStream buffer = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(buffer);
            ID3D11DEVICE1_CREATEDEFERREDCONTEXT1 in_pObject = new ID3D11DEVICE1_CREATEDEFERREDCONTEXT1();
            ulong tmp_ParentId = 0;
            Load(ref tmp_ParentId, reader);
            in_pObject.ParentId = (uint)tmp_ParentId;

            ulong tmp_ObjectId = 0;
            Load(ref tmp_ObjectId, reader);
            in_pObject.ObjectId = (uint)tmp_ObjectId;

			Load(ref in_pObject.Return, reader);

			Load(ref in_pObject.ContextFlags, reader);

            ulong tmp_ppDeferredContext = 0;
            Load(ref tmp_ppDeferredContext, reader);
            in_pObject.ppDeferredContext = (uint)tmp_ppDeferredContext;

            return in_pObject;
        }

        /// <summary>
        /// Mirror of the loader just above: any change to the field order must be made in both
        /// methods.
        /// </summary>
        public static byte[] EncodeID3D11DEVICE1_CREATEDEFERREDCONTEXT1(ID3D11DEVICE1_CREATEDEFERREDCONTEXT1 in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream buffer = new MemoryStream(data, 0, data.Length);
            BinaryWriter writer = new BinaryWriter(buffer);

            ulong tmp_ParentId = in_pObject.ParentId;
            writer.Write(tmp_ParentId);

            ulong tmp_ObjectId = in_pObject.ObjectId;
            writer.Write(tmp_ObjectId);

			writer.Write(in_pObject.Return);

			writer.Write(in_pObject.ContextFlags);

            ulong tmp_ppDeferredContext = (ulong)(in_pObject.ppDeferredContext);
            writer.Write(tmp_ppDeferredContext);

            return data;
        }

		#endregion

		#region ID3D11DEVICE1_CREATEDEPTHSTENCILSTATE
        /// <summary>
        /// Decodes ParentId, ObjectId and Return, then an optional depth-stencil descriptor behind
        /// a flag byte, and finally the output handle.
        /// </summary>
        public static ID3D11DEVICE1_CREATEDEPTHSTENCILSTATE LoadID3D11DEVICE1_CREATEDEPTHSTENCILSTATE(byte[] in_Data)
        {
            MemoryStream buffer = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(buffer);
            ID3D11DEVICE1_CREATEDEPTHSTENCILSTATE in_pObject = new ID3D11DEVICE1_CREATEDEPTHSTENCILSTATE();
            ulong tmp_ParentId = 0;
            Load(ref tmp_ParentId, reader);
            in_pObject.ParentId = (uint)tmp_ParentId;

            ulong tmp_ObjectId = 0;
            Load(ref tmp_ObjectId, reader);
            in_pObject.ObjectId = (uint)tmp_ObjectId;

			Load(ref in_pObject.Return, reader);

            // ReadBoolean consumes one byte and treats any nonzero value as true. When the flag is
            // false, no descriptor bytes follow and pDepthStencilDesc keeps its default.
            in_pObject.bpDepthStencilDescPtr = reader.ReadBoolean();
            if( in_pObject.bpDepthStencilDescPtr  )
            {
				// LoadD3D11_DEPTH_STENCIL_DESC reads from this same reader, so afterwards the
				// position is just past the descriptor, where the handle read continues.
				in_pObject.pDepthStencilDesc = LoadD3D11_DEPTH_STENCIL_DESC(reader);
			}

            ulong tmp_ppDepthStencilState = 0;
            Load(ref tmp_ppDepthStencilState, reader);
            in_pObject.ppDepthStencilState = (uint)tmp_ppDepthStencilState;

            return in_pObject;
        }

        /// <summary>
        /// Writes the flag, then the descriptor only when the flag is set, then the handle,
        /// mirroring the loader.
        /// </summary>
        public static byte[] EncodeID3D11DEVICE1_CREATEDEPTHSTENCILSTATE(ID3D11DEVICE1_CREATEDEPTHSTENCILSTATE in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream buffer = new MemoryStream(data, 0, data.Length);
            BinaryWriter writer = new BinaryWriter(buffer);

            ulong tmp_ParentId = in_pObject.ParentId;
            writer.Write(tmp_ParentId);

            ulong tmp_ObjectId = in_pObject.ObjectId;
            writer.Write(tmp_ObjectId);

			writer.Write(in_pObject.Return);

            // BinaryWriter writes a bool as one byte (1 or 0), the form ReadBoolean expects.
            writer.Write(in_pObject.bpDepthStencilDescPtr);
            if( in_pObject.bpDepthStencilDescPtr  )
            {
				// Written only under the flag, so a descriptor stored while bpDepthStencilDescPtr
				// is false is left out of the output.
				EncodeD3D11_DEPTH_STENCIL_DESC(writer, in_pObject.pDepthStencilDesc);
			}

            ulong tmp_ppDepthStencilState = (ulong)(in_pObject.ppDepthStencilState);
            writer.Write(tmp_ppDepthStencilState);

            return data;
        }

		#endregion

		#region ID3D11DEVICE1_CREATEDEPTHSTENCILVIEW
        /// <summary>
        /// Decodes a depth-stencil view creation payload, which includes the resource handle. The
        /// optional descriptor's layout depends on a selector value that the loader peeks at before
        /// parsing.
        /// </summary>
        public static ID3D11DEVICE1_CREATEDEPTHSTENCILVIEW LoadID3D11DEVICE1_CREATEDEPTHSTENCILVIEW(byte[] in_Data)
        {
            MemoryStream buffer = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(buffer);
            ID3D11DEVICE1_CREATEDEPTHSTENCILVIEW in_pObject = new ID3D11DEVICE1_CREATEDEPTHSTENCILVIEW();
            ulong tmp_ParentId = 0;
            Load(ref tmp_ParentId, reader);
            in_pObject.ParentId = (uint)tmp_ParentId;

            ulong tmp_ObjectId = 0;
            Load(ref tmp_ObjectId, reader);
            in_pObject.ObjectId = (uint)tmp_ObjectId;

			Load(ref in_pObject.Return, reader);

            // The resource handle is read as eight bytes and narrowed like the ids.
            ulong tmp_pResource = 0;
            Load(ref tmp_pResource, reader);
            in_pObject.pResource = (uint)tmp_pResource;

            in_pObject.bpDescPtr = reader.ReadBoolean();
            if( in_pObject.bpDescPtr  )
            {
				// A second stream over the same bytes, starting at the fixed offset 29, looks
				// ahead without moving the main reader. The offset is valid only while every field
				// read before the descriptor keeps its current width.
				MemoryStream buffer_D3D11_DEPTH_STENCIL_VIEW_DESC = new MemoryStream(in_Data, 29, in_Data.Length - 29);
				BinaryReader reader_D3D11_DEPTH_STENCIL_VIEW_DESC = new BinaryReader(buffer_D3D11_DEPTH_STENCIL_VIEW_DESC);
				// Skips the descriptor's first uint and passes the next one as the selector to
				// LoadD3D11_DEPTH_STENCIL_VIEW_DESC. The main reader still parses the descriptor
				// from its start.
				reader_D3D11_DEPTH_STENCIL_VIEW_DESC.ReadUInt32();
				in_pObject.pDesc = LoadD3D11_DEPTH_STENCIL_VIEW_DESC(reader, reader_D3D11_DEPTH_STENCIL_VIEW_DESC.ReadUInt32());
			}

            // Read from the main reader's position after the descriptor; the look-ahead reader
            // does not move it.
            ulong tmp_ppDepthStencilView = 0;
            Load(ref tmp_ppDepthStencilView, reader);
            in_pObject.ppDepthStencilView = (uint)tmp_ppDepthStencilView;

            return in_pObject;
        }

        /// <summary>
        /// Mirror of the depth-stencil view loader.
        /// </summary>
        public static byte[] EncodeID3D11DEVICE1_CREATEDEPTHSTENCILVIEW(ID3D11DEVICE1_CREATEDEPTHSTENCILVIEW in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream buffer = new MemoryStream(data, 0, data.Length);
            BinaryWriter writer = new BinaryWriter(buffer);

            ulong tmp_ParentId = in_pObject.ParentId;
            writer.Write(tmp_ParentId);

            ulong tmp_ObjectId = in_pObject.ObjectId;
            writer.Write(tmp_ObjectId);

			writer.Write(in_pObject.Return);

            ulong tmp_pResource = (ulong)(in_pObject.pResource);
            writer.Write(tmp_pResource);

            writer.Write(in_pObject.bpDescPtr);
            if( in_pObject.bpDescPtr  )
            {
				// The selector is taken from pDesc.ViewDimension, the value the loader peeks at,
				// so encoding and decoding choose the same layout branch.
				EncodeD3D11_DEPTH_STENCIL_VIEW_DESC(writer, in_pObject.pDesc, (uint)in_pObject.pDesc.ViewDimension);
			}

            ulong tmp_ppDepthStencilView = (ulong)(in_pObject.ppDepthStencilView);
            writer.Write(tmp_ppDepthStencilView);

            return data;
        }

		#endregion

		#region ID3D11DEVICE1_CREATEDEVICECONTEXTSTATE
        /// <summary>
        /// Decodes context-state creation: Flags, a feature-level count, an optional feature-level
        /// array, SDKVersion, an interface GUID, an optional chosen level and the output handle.
        /// </summary>
        public static ID3D11DEVICE1_CREATEDEVICECONTEXTSTATE LoadID3D11DEVICE1_CREATEDEVICECONTEXTSTATE(byte[] in_Data)
        {
            // tmp_size is assigned only inside the flagged branch, where it sizes the
            // feature-level array.
            uint tmp_size;
            MemoryStream buffer = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(buffer);
            ID3D11DEVICE1_CREATEDEVICECONTEXTSTATE in_pObject = new ID3D11DEVICE1_CREATEDEVICECONTEXTSTATE();
            ulong tmp_ParentId = 0;
            Load(ref tmp_ParentId, reader);
            in_pObject.ParentId = (uint)tmp_ParentId;

            ulong tmp_ObjectId = 0;
            Load(ref tmp_ObjectId, reader);
            in_pObject.ObjectId = (uint)tmp_ObjectId;

			Load(ref in_pObject.Return, reader);

			Load(ref in_pObject.Flags, reader);

			Load(ref in_pObject.FeatureLevels, reader);

            in_pObject.bpFeatureLevelsPtr = reader.ReadBoolean();
            if( in_pObject.bpFeatureLevelsPtr  )
            {
				// The multiply and divide by 4 cancel, so the count equals FeatureLevels; with 3
				// levels, a three-element array is allocated and LoadArray reads three entries.
				tmp_size = in_pObject.FeatureLevels * 4 / 4;
				in_pObject.pFeatureLevels = new D3D_FEATURE_LEVEL[tmp_size];
				LoadArray(ref in_pObject.pFeatureLevels, tmp_size, reader);
			}

			Load(ref in_pObject.SDKVersion, reader);

			// The GUID sits between SDKVersion and the chosen-level flag. Its width is set by
			// LoadGUID and must match what EncodeGUID writes.
			in_pObject.EmulatedInterface = LoadGUID(reader);

            in_pObject.bpChosenFeatureLevelPtr = reader.ReadBoolean();
            if( in_pObject.bpChosenFeatureLevelPtr  )
            {
				// The chosen level is read as a raw uint and cast to the enum. A C# enum cast
				// keeps values that match no named member.
				in_pObject.pChosenFeatureLevel = (D3D_FEATURE_LEVEL)reader.ReadUInt32();
			}

            // The output handle is read only after every optional block, so each flag must have
            // been honoured for it to line up.
            ulong tmp_ppContextState = 0;
            Load(ref tmp_ppContextState, reader);
            in_pObject.ppContextState = (uint)tmp_ppContextState;

            return in_pObject;
        }

        /// <summary>
        /// Mirror of the context-state loader, writing each flag before its optional payload.
        /// </summary>
        public static byte[] EncodeID3D11DEVICE1_CREATEDEVICECONTEXTSTATE(ID3D11DEVICE1_CREATEDEVICECONTEXTSTATE in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            uint tmp_size = 0;
            MemoryStream buffer = new MemoryStream(data, 0, data.Length);
            BinaryWriter writer = new BinaryWriter(buffer);

            ulong tmp_ParentId = in_pObject.ParentId;
            writer.Write(tmp_ParentId);

            ulong tmp_ObjectId = in_pObject.ObjectId;
            writer.Write(tmp_ObjectId);

			writer.Write(in_pObject.Return);

			writer.Write(in_pObject.Flags);

			writer.Write(in_pObject.FeatureLevels);

            writer.Write(in_pObject.bpFeatureLevelsPtr);
            if( in_pObject.bpFeatureLevelsPtr  )
            {
				// The count is taken from FeatureLevels, not from pFeatureLevels.Length, so
				// FeatureLevels decides how many elements EncodeArray is asked to write.
				tmp_size = in_pObject.FeatureLevels * 4 / 4;
				EncodeArray(writer, in_pObject.pFeatureLevels, tmp_size);
			}

			writer.Write(in_pObject.SDKVersion);

			// EncodeGUID writes the interface id at the same position where LoadGUID reads it
			// back.
			EncodeGUID(writer, in_pObject.EmulatedInterface);

            writer.Write(in_pObject.bpChosenFeatureLevelPtr);
            if( in_pObject.bpChosenFeatureLevelPtr  )
            {
				// Written as a uint to match the ReadUInt32 in the loader.
				writer.Write((uint)in_pObject.pChosenFeatureLevel);
			}

            ulong tmp_ppContextState = (ulong)(in_pObject.ppContextState);
            writer.Write(tmp_ppContextState);

            return data;
        }

		#endregion

		#region ID3D11DEVICE1_CREATEDOMAINSHADER
        /// <summary>
        /// Decodes a shader creation payload: bytecode length, optional bytecode, class linkage
        /// handle and output shader handle.
        /// </summary>
        public static ID3D11DEVICE1_CREATEDOMAINSHADER LoadID3D11DEVICE1_CREATEDOMAINSHADER(byte[] in_Data)
        {
            uint tmp_size;
            MemoryStream buffer = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(buffer);
            ID3D11DEVICE1_CREATEDOMAINSHADER in_pObject = new ID3D11DEVICE1_CREATEDOMAINSHADER();
            ulong tmp_ParentId = 0;
            Load(ref tmp_ParentId, reader);
            in_pObject.ParentId = (uint)tmp_ParentId;

            ulong tmp_ObjectId = 0;
            Load(ref tmp_ObjectId, reader);
            in_pObject.ObjectId = (uint)tmp_ObjectId;

			Load(ref in_pObject.Return, reader);

			Load(ref in_pObject.BytecodeLength, reader);

            in_pObject.bpShaderBytecodePtr = reader.ReadBoolean();
            if( in_pObject.bpShaderBytecodePtr  )
            {
				// Dividing by 1 leaves the byte count unchanged, so a BytecodeLength of 256 gives
				// a 256-byte array. The cast gives the count the uint type used for the array
				// size.
				tmp_size = (uint)in_pObject.BytecodeLength / 1;
				in_pObject.pShaderBytecode = new byte[tmp_size];
				// LoadArray fills the array from the shared reader, so the class linkage handle is
				// read from the byte just after the bytecode.
				LoadArray(ref in_pObject.pShaderBytecode, tmp_size, reader);
			}

            // The class linkage handle is read as eight bytes and narrowed to uint like the other
            // handles.
            ulong tmp_pClassLinkage = 0;
            Load(ref tmp_pClassLinkage, reader);
            in_pObject.pClassLinkage = (uint)tmp_pClassLinkage;

            ulong tmp_ppDomainShader = 0;
            Load(ref tmp_ppDomainShader, reader);
            in_pObject.ppDomainShader = (uint)tmp_ppDomainShader;

            return in_pObject;
        }

        /// <summary>
        /// Mirror of the domain shader loader.
        /// </summary>
        public static byte[] EncodeID3D11DEVICE1_CREATEDOMAINSHADER(ID3D11DEVICE1_CREATEDOMAINSHADER in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            uint tmp_size = 0;
            MemoryStream buffer = new MemoryStream(data, 0, data.Length);
            BinaryWriter writer = new BinaryWriter(buffer);

            ulong tmp_ParentId = in_pObject.ParentId;
            writer.Write(tmp_ParentId);

            ulong tmp_ObjectId = in_pObject.ObjectId;
            writer.Write(tmp_ObjectId);

			writer.Write(in_pObject.Return);

			writer.Write(in_pObject.BytecodeLength);

            writer.Write(in_pObject.bpShaderBytecodePtr);
            if( in_pObject.bpShaderBytecodePtr  )
            {
				// The count comes from BytecodeLength rather than from pShaderBytecode.Length, so
				// the length field decides how many bytes are written.
				tmp_size = (uint)in_pObject.BytecodeLength / 1;
				EncodeArray(writer, in_pObject.pShaderBytecode, tmp_size);
			}

            ulong tmp_pClassLinkage = (ulong)(in_pObject.pClassLinkage);
            writer.Write(tmp_pClassLinkage);

            ulong tmp_ppDomainShader = (ulong)(in_pObject.ppDomainShader);
            writer.Write(tmp_ppDomainShader);

            return data;
        }

		#endregion

		#region ID3D11DEVICE1_CREATEGEOMETRYSHADER
        /// <summary>
        /// Uses the same layout as the domain shader payload; only the output handle's field,
        /// ppGeometryShader, differs.
        /// </summary>
        public static ID3D11DEVICE1_CREATEGEOMETRYSHADER LoadID3D11DEVICE1_CREATEGEOMETRYSHADER(byte[] in_Data)
        {
            uint tmp_size;
            MemoryStream buffer = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(buffer);
            ID3D11DEVICE1_CREATEGEOMETRYSHADER in_pObject = new ID3D11DEVICE1_CREATEGEOMETRYSHADER();
            ulong tmp_ParentId = 0;
            Load(ref tmp_ParentId, reader);
            in_pObject.ParentId = (uint)tmp_ParentId;

            ulong tmp_ObjectId = 0;
            Load(ref tmp_ObjectId, reader);
            in_pObject.ObjectId = (uint)tmp_ObjectId;

			Load(ref in_pObject.Return, reader);

			Load(ref in_pObject.BytecodeLength, reader);

            in_pObject.bpShaderBytecodePtr = reader.ReadBoolean();
            if( in_pObject.bpShaderBytecodePtr  )
            {
				// One element per byte, so the array length equals BytecodeLength.
				tmp_size = (uint)in_pObject.BytecodeLength / 1;
				in_pObject.pShaderBytecode = new byte[tmp_size];
				LoadArray(ref in_pObject.pShaderBytecode, tmp_size, reader);
			}

            ulong tmp_pClassLinkage = 0;
            Load(ref tmp_pClassLinkage, reader);
            in_pObject.pClassLinkage = (uint)tmp_pClassLinkage;

            ulong tmp_ppGeometryShader = 0;
            Load(ref tmp_ppGeometryShader, reader);
            in_pObject.ppGeometryShader = (uint)tmp_ppGeometryShader;

            return in_pObject;
        }

        /// <summary>
        /// Mirror of the geometry shader loader.
        /// </summary>
        public static byte[] EncodeID3D11DEVICE1_CREATEGEOMETRYSHADER(ID3D11DEVICE1_CREATEGEOMETRYSHADER in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            uint tmp_size = 0;
            MemoryStream buffer = new MemoryStream(data, 0, data.Length);
            BinaryWriter writer = new BinaryWriter(buffer);

            ulong tmp_ParentId = in_pObject.ParentId;
            writer.Write(tmp_ParentId);

            ulong tmp_ObjectId = in_pObject.ObjectId;
            writer.Write(tmp_ObjectId);

			writer.Write(in_pObject.Return);

			writer.Write(in_pObject.BytecodeLength);

            writer.Write(in_pObject.bpShaderBytecodePtr);
            if( in_pObject.bpShaderBytecodePtr  )
            {
				tmp_size = (uint)in_pObject.BytecodeLength / 1;
				EncodeArray(writer, in_pObject.pShaderBytecode, tmp_size);
			}

            ulong tmp_pClassLinkage = (ulong)(in_pObject.pClassLinkage);
            writer.Write(tmp_pClassLinkage);

            ulong tmp_ppGeometryShader = (ulong)(in_pObject.ppGeometryShader);
            writer.Write(tmp_ppGeometryShader);

            return data;
        }

		#endregion

		#region ID3D11DEVICE1_CREATEGEOMETRYSHADERWITHSTREAMOUTPUT
        /// <summary>
        /// Decodes the longest layout in this class. Its fields are bytecode, a stream-output
        /// declaration array sized by NumEntries, an optional strides value, NumStrides,
        /// RasterizedStream, the class linkage handle and the output handle, in that order.
        /// </summary>
        public static ID3D11DEVICE1_CREATEGEOMETRYSHADERWITHSTREAMOUTPUT LoadID3D11DEVICE1_CREATEGEOMETRYSHADERWITHSTREAMOUTPUT(byte[] in_Data)
        {
            uint tmp_size;
            MemoryStream buffer = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(buffer);
            ID3D11DEVICE1_CREATEGEOMETRYSHADERWITHSTREAMOUTPUT in_pObject = new ID3D11DEVICE1_CREATEGEOMETRYSHADERWITHSTREAMOUTPUT();
            ulong tmp_ParentId = 0;
            Load(ref tmp_ParentId, reader);
            in_pObject.ParentId = (uint)tmp_ParentId;

            ulong tmp_ObjectId = 0;
            Load(ref tmp_ObjectId, reader);
            in_pObject.ObjectId = (uint)tmp_ObjectId;

			Load(ref in_pObject.Return, reader);

			Load(ref in_pObject.BytecodeLength, reader);

            in_pObject.bpShaderBytecodePtr = reader.ReadBoolean();
            if( in_pObject.bpShaderBytecodePtr  )
            {
				tmp_size = (uint)in_pObject.BytecodeLength / 1;
				in_pObject.pShaderBytecode = new byte[tmp_size];
				LoadArray(ref in_pObject.pShaderBytecode, tmp_size, reader);
			}

			// NumEntries is read before the declaration flag because it sizes the array that
			// follows.
			Load(ref in_pObject.NumEntries, reader);

            in_pObject.bpSODeclarationPtr = reader.ReadBoolean();
            if( in_pObject.bpSODeclarationPtr  )
            {
				// The EncodeSize factors cancel, leaving NumEntries; with 4 entries, a
				// four-element array is allocated and LoadArray reads four encoded
				// D3D11_SO_DECLARATION_ENTRY values.
				tmp_size = D3D11_SO_DECLARATION_ENTRY.EncodeSize * in_pObject.NumEntries / D3D11_SO_DECLARATION_ENTRY.EncodeSize;
				in_pObject.pSODeclaration = new D3D11_SO_DECLARATION_ENTRY[tmp_size];
				LoadArray(ref in_pObject.pSODeclaration, tmp_size, reader);
			}

            // When this flag is set, pBufferStrides is filled by a single Load call, before
            // NumStrides is read.
            in_pObject.bpBufferStridesPtr = reader.ReadBoolean();
            if( in_pObject.bpBufferStridesPtr  )
            {
				Load(ref in_pObject.pBufferStrides, reader);
			}

			// NumStrides and RasterizedStream come after the strides value, so neither decides how
			// many bytes are read before them.
			Load(ref in_pObject.NumStrides, reader);

			Load(ref in_pObject.RasterizedStream, reader);

            // The class linkage handle is read as eight bytes and narrowed to uint like the other
            // handles.
            ulong tmp_pClassLinkage = 0;
            Load(ref tmp_pClassLinkage, reader);
            in_pObject.pClassLinkage = (uint)tmp_pClassLinkage;

            ulong tmp_ppGeometryShader = 0;
            Load(ref tmp_ppGeometryShader, reader);
            in_pObject.ppGeometryShader = (uint)tmp_ppGeometryShader;

            return in_pObject;
        }

        /// <summary>
        /// Mirror of the stream-output geometry shader loader; keep the field order identical to
        /// it.
        /// </summary>
        public static byte[] EncodeID3D11DEVICE1_CREATEGEOMETRYSHADERWITHSTREAMOUTPUT(ID3D11DEVICE1_CREATEGEOMETRYSHADERWITHSTREAMOUTPUT in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            uint tmp_size = 0;
            MemoryStream buffer = new MemoryStream(data, 0, data.Length);
            BinaryWriter writer = new BinaryWriter(buffer);

            ulong tmp_ParentId = in_pObject.ParentId;
            writer.Write(tmp_ParentId);

            ulong tmp_ObjectId = in_pObject.ObjectId;
            writer.Write(tmp_ObjectId);

			writer.Write(in_pObject.Return);

			writer.Write(in_pObject.BytecodeLength);

            writer.Write(in_pObject.bpShaderBytecodePtr);
            if( in_pObject.bpShaderBytecodePtr  )
            {
				tmp_size = (uint)in_pObject.BytecodeLength / 1;
				EncodeArray(writer, in_pObject.pShaderBytecode, tmp_size);
			}

			writer.Write(in_pObject.NumEntries);

            writer.Write(in_pObject.bpSODeclarationPtr);
            if( in_pObject.bpSODeclarationPtr  )
            {
				// The same cancelling product gives NumEntries, which decides how many declaration
				// entries are written.
				tmp_size = D3D11_SO_DECLARATION_ENTRY.EncodeSize * in_pObject.NumEntries / D3D11_SO_DECLARATION_ENTRY.EncodeSize;
				EncodeArray(writer, in_pObject.pSODeclaration, tmp_size);
			}

            writer.Write(in_pObject.bpBufferStridesPtr);
            if( in_pObject.bpBufferStridesPtr  )
            {
				// Writes pBufferStrides with the overload for its field type, matching the single
				// Load call in the loader.
				writer.Write(in_pObject.pBufferStrides);
			}

			writer.Write(in_pObject.NumStrides);

			writer.Write(in_pObject.RasterizedStream);

            ulong tmp_pClassLinkage = (ulong)(in_pObject.pClassLinkage);
            writer.Write(tmp_pClassLinkage);

            ulong tmp_ppGeometryShader = (ulong)(in_pObject.ppGeometryShader);
            writer.Write(tmp_ppGeometryShader);

            return data;
        }

		#endregion

		#region ID3D11DEVICE1_CREATEHULLSHADER
        /// <summary>
        /// Same layout as the domain and geometry shader payloads, with the output handle going to
        /// ppHullShader.
        /// </summary>
        public static ID3D11DEVICE1_CREATEHULLSHADER LoadID3D11DEVICE1_CREATEHULLSHADER(byte[] in_Data)
        {
            uint tmp_size;
            MemoryStream buffer = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(buffer);
            ID3D11DEVICE1_CREATEHULLSHADER in_pObject = new ID3D11DEVICE1_CREATEHULLSHADER();
            ulong tmp_ParentId = 0;
            Load(ref tmp_ParentId, reader);
            in_pObject.ParentId = (uint)tmp_ParentId;

            ulong tmp_ObjectId = 0;
            Load(ref tmp_ObjectId, reader);
            in_pObject.ObjectId = (uint)tmp_ObjectId;

			Load(ref in_pObject.Return, reader);

			Load(ref in_pObject.BytecodeLength, reader);

            in_pObject.bpShaderBytecodePtr = reader.ReadBoolean();
            if( in_pObject.bpShaderBytecodePtr  )
            {
				tmp_size = (uint)in_pObject.BytecodeLength / 1;
				in_pObject.pShaderBytecode = new byte[tmp_size];
				LoadArray(ref in_pObject.pShaderBytecode, tmp_size, reader);
			}

            ulong tmp_pClassLinkage = 0;
            Load(ref tmp_pClassLinkage, reader);
            in_pObject.pClassLinkage = (uint)tmp_pClassLinkage;

            ulong tmp_ppHullShader = 0;
            Load(ref tmp_ppHullShader, reader);
            in_pObject.ppHullShader = (uint)tmp_ppHullShader;

            return in_pObject;
        }

        /// <summary>
        /// Mirror of the hull shader loader.
        /// </summary>
        public static byte[] EncodeID3D11DEVICE1_CREATEHULLSHADER(ID3D11DEVICE1_CREATEHULLSHADER in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            uint tmp_size = 0;
            MemoryStream buffer = new MemoryStream(data, 0, data.Length);
            BinaryWriter writer = new BinaryWriter(buffer);

            ulong tmp_ParentId = in_pObject.ParentId;
            writer.Write(tmp_ParentId);

            ulong tmp_ObjectId = in_pObject.ObjectId;
            writer.Write(tmp_ObjectId);

			writer.Write(in_pObject.Return);

			writer.Write(in_pObject.BytecodeLength);

            writer.Write(in_pObject.bpShaderBytecodePtr);
            if( in_pObject.bpShaderBytecodePtr  )
            {
				tmp_size = (uint)in_pObject.BytecodeLength / 1;
				EncodeArray(writer, in_pObject.pShaderBytecode, tmp_size);
			}

            ulong tmp_pClassLinkage = (ulong)(in_pObject.pClassLinkage);
            writer.Write(tmp_pClassLinkage);

            ulong tmp_ppHullShader = (ulong)(in_pObject.ppHullShader);
            writer.Write(tmp_ppHullShader);

            return data;
        }

		#endregion

		#region ID3D11DEVICE1_CREATEINPUTLAYOUT
        /// <summary>
        /// Decodes input layout creation: an element count, optional element descriptors, a
        /// bytecode length, optional bytecode carrying the input signature, and the output handle.
        /// </summary>
        public static ID3D11DEVICE1_CREATEINPUTLAYOUT LoadID3D11DEVICE1_CREATEINPUTLAYOUT(byte[] in_Data)
        {
            uint tmp_size;
            MemoryStream buffer = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(buffer);
            ID3D11DEVICE1_CREATEINPUTLAYOUT in_pObject = new ID3D11DEVICE1_CREATEINPUTLAYOUT();
            ulong tmp_ParentId = 0;
            Load(ref tmp_ParentId, reader);
            in_pObject.ParentId = (uint)tmp_ParentId;

            ulong tmp_ObjectId = 0;
            Load(ref tmp_ObjectId, reader);
            in_pObject.ObjectId = (uint)tmp_ObjectId;

			Load(ref in_pObject.Return, reader);

			Load(ref in_pObject.NumElements, reader);

            in_pObject.bpInputElementDescsPtr = reader.ReadBoolean();
            if( in_pObject.bpInputElementDescsPtr  )
            {
				// This reduces to NumElements; a NumElements of 2 gives a two-element descriptor
				// array read by LoadArray.
				tmp_size = D3D11_INPUT_ELEMENT_DESC.EncodeSize * in_pObject.NumElements / D3D11_INPUT_ELEMENT_DESC.EncodeSize;
				in_pObject.pInputElementDescs = new D3D11_INPUT_ELEMENT_DESC[tmp_size];
				LoadArray(ref in_pObject.pInputElementDescs, tmp_size, reader);
			}

			// BytecodeLength sits between the two arrays, so it is read only after the descriptor
			// array has been consumed.
			Load(ref in_pObject.BytecodeLength, reader);

            in_pObject.bpShaderBytecodeWithInputSignaturePtr = reader.ReadBoolean();
            if( in_pObject.bpShaderBytecodeWithInputSignaturePtr  )
            {
				// The bytecode array is sized by BytecodeLength alone, one byte per unit.
				tmp_size = (uint)in_pObject.BytecodeLength / 1;
				in_pObject.pShaderBytecodeWithInputSignature = new byte[tmp_size];
				LoadArray(ref in_pObject.pShaderBytecodeWithInputSignature, tmp_size, reader);
			}

            ulong tmp_ppInputLayout = 0;
            Load(ref tmp_ppInputLayout, reader);
            in_pObject.ppInputLayout = (uint)tmp_ppInputLayout;

            return in_pObject;
        }

        /// <summary>
        /// Mirror of the input layout loader, writing each count before its flag and array.
        /// </summary>
        public static byte[] EncodeID3D11DEVICE1_CREATEINPUTLAYOUT(ID3D11DEVICE1_CREATEINPUTLAYOUT in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            uint tmp_size = 0;
            MemoryStream buffer = new MemoryStream(data, 0, data.Length);
            BinaryWriter writer = new BinaryWriter(buffer);

            ulong tmp_ParentId = in_pObject.ParentId;
            writer.Write(tmp_ParentId);

            ulong tmp_ObjectId = in_pObject.ObjectId;
            writer.Write(tmp_ObjectId);

			writer.Write(in_pObject.Return);

			writer.Write(in_pObject.NumElements);

            writer.Write(in_pObject.bpInputElementDescsPtr);
            if( in_pObject.bpInputElementDescsPtr  )
            {
				// The count comes from NumElements, not from the array's Length.
				tmp_size = D3D11_INPUT_ELEMENT_DESC.EncodeSize * in_pObject.NumElements / D3D11_INPUT_ELEMENT_DESC.EncodeSize;
				EncodeArray(writer, in_pObject.pInputElementDescs, tmp_size);
			}

			writer.Write(in_pObject.BytecodeLength);

            writer.Write(in_pObject.bpShaderBytecodeWithInputSignaturePtr);
            if( in_pObject.bpShaderBytecodeWithInputSignaturePtr  )
            {
				tmp_size = (uint)in_pObject.BytecodeLength / 1;
				// Writes BytecodeLength bytes of the signature bytecode, matching the loader's
				// array size.
				EncodeArray(writer, in_pObject.pShaderBytecodeWithInputSignature, tmp_size);
			}

            ulong tmp_ppInputLayout = (ulong)(in_pObject.ppInputLayout);
            writer.Write(tmp_ppInputLayout);

            return data;
        }

		#endregion

		#region ID3D11DEVICE1_CREATEPIXELSHADER
        /// <summary>
        /// Same layout as the other shader payloads, with the output handle going to ppPixelShader.
        /// </summary>
        public static ID3D11DEVICE1_CREATEPIXELSHADER LoadID3D11DEVICE1_CREATEPIXELSHADER(byte[] in_Data)
        {
            uint tmp_size;
            MemoryStream buffer = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(buffer);
            ID3D11DEVICE1_CREATEPIXELSHADER in_pObject = new ID3D11DEVICE1_CREATEPIXELSHADER();
            ulong tmp_ParentId = 0;
            Load(ref tmp_ParentId, reader);
            in_pObject.ParentId = (uint)tmp_ParentId;

            ulong tmp_ObjectId = 0;
            Load(ref tmp_ObjectId, reader);
            in_pObject.ObjectId = (uint)tmp_ObjectId;

			Load(ref in_pObject.Return, reader);

			Load(ref in_pObject.BytecodeLength, reader);

            in_pObject.bpShaderBytecodePtr = reader.ReadBoolean();
            if( in_pObject.bpShaderBytecodePtr  )
            {
				tmp_size = (uint)in_pObject.BytecodeLength / 1;
				in_pObject.pShaderBytecode = new byte[tmp_size];
				LoadArray(ref in_pObject.pShaderBytecode, tmp_size, reader);
			}

            ulong tmp_pClassLinkage = 0;
            Load(ref tmp_pClassLinkage, reader);
            in_pObject.pClassLinkage = (uint)tmp_pClassLinkage;

            ulong tmp_ppPixelShader = 0;
            Load(ref tmp_ppPixelShader, reader);
            in_pObject.ppPixelShader = (uint)tmp_ppPixelShader;

            return in_pObject;
        }

        /// <summary>
        /// Mirror of the pixel shader loader.
        /// </summary>
        public static byte[] EncodeID3D11DEVICE1_CREATEPIXELSHADER(ID3D11DEVICE1_CREATEPIXELSHADER in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            uint tmp_size = 0;
            MemoryStream buffer = new MemoryStream(data, 0, data.Length);
            BinaryWriter writer = new BinaryWriter(buffer);

            ulong tmp_ParentId = in_pObject.ParentId;
            writer.Write(tmp_ParentId);

            ulong tmp_ObjectId = in_pObject.ObjectId;
            writer.Write(tmp_ObjectId);

			writer.Write(in_pObject.Return);

			writer.Write(in_pObject.BytecodeLength);

            writer.Write(in_pObject.bpShaderBytecodePtr);
            if( in_pObject.bpShaderBytecodePtr  )
            {
				tmp_size = (uint)in_pObject.BytecodeLength / 1;
				EncodeArray(writer, in_pObject.pShaderBytecode, tmp_size);
			}

            ulong tmp_pClassLinkage = (ulong)(in_pObject.pClassLinkage);
            writer.Write(tmp_pClassLinkage);

            ulong tmp_ppPixelShader = (ulong)(in_pObject.ppPixelShader);
            writer.Write(tmp_ppPixelShader);

            return data;
        }

		#endregion

		#region ID3D11DEVICE1_CREATEPREDICATE
        /// <summary>
        /// Decodes predicate creation: an optional query descriptor, read by LoadD3D11_QUERY_DESC
        /// on the shared reader, followed by the output handle.
        /// </summary>
        public static ID3D11DEVICE1_CREATEPREDICATE LoadID3D11DEVICE1_CREATEPREDICATE(byte[] in_Data)
        {
            MemoryStream buffer = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(buffer);
            ID3D11DEVICE1_CREATEPREDICATE in_pObject = new ID3D11DEVICE1_CREATEPREDICATE();
            ulong tmp_ParentId = 0;
            Load(ref tmp_ParentId, reader);
            in_pObject.ParentId = (uint)tmp_ParentId;

            ulong tmp_ObjectId = 0;
            Load(ref tmp_ObjectId, reader);
            in_pObject.ObjectId = (uint)tmp_ObjectId;

			Load(ref in_pObject.Return, reader);

            in_pObject.bpPredicateDescPtr = reader.ReadBoolean();
            // When the flag byte is zero, no descriptor bytes follow and pPredicateDesc keeps its
            // default value.
            if( in_pObject.bpPredicateDescPtr  )
            {
				in_pObject.pPredicateDesc = LoadD3D11_QUERY_DESC(reader);
			}

            // Read right after the descriptor, or right after the flag when the flag is false.
            ulong tmp_ppPredicate = 0;
            Load(ref tmp_ppPredicate, reader);
            in_pObject.ppPredicate = (uint)tmp_ppPredicate;

            return in_pObject;
        }

        /// <summary>
        /// Mirror of the predicate loader.
        /// </summary>
        public static byte[] EncodeID3D11DEVICE1_CREATEPREDICATE(ID3D11DEVICE1_CREATEPREDICATE in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream buffer = new MemoryStream(data, 0, data.Length);
            BinaryWriter writer = new BinaryWriter(buffer);

            ulong tmp_ParentId = in_pObject.ParentId;
            writer.Write(tmp_ParentId);

            ulong tmp_ObjectId = in_pObject.ObjectId;
            writer.Write(tmp_ObjectId);

			writer.Write(in_pObject.Return);

            writer.Write(in_pObject.bpPredicateDescPtr);
            if( in_pObject.bpPredicateDescPtr  )
            {
				// EncodeD3D11_QUERY_DESC has to write exactly the bytes LoadD3D11_QUERY_DESC
				// reads, so that the ppPredicate value that follows lands where the loader expects
				// it.
				EncodeD3D11_QUERY_DESC(writer, in_pObject.pPredicateDesc);
			}

            ulong tmp_ppPredicate = (ulong)(in_pObject.ppPredicate);
            writer.Write(tmp_ppPredicate);

            return data;
        }

		#endregion

	}
}
