using System;
using System.IO;
using System.Windows.Forms;

namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
		/// <summary>
		/// Load an ID3D10DEVICE1_GSSETSHADERRESOURCES class
		/// </summary>
		/// <returns>Returns an ID3D10DEVICE1_GSSETSHADERRESOURCES class containing the structure that was loaded</returns>
		public static ID3D10DEVICE1_GSSETSHADERRESOURCES LoadID3D10DEVICE1_GSSETSHADERRESOURCES(byte [] in_Data)
		{
			// Holds the number of 64-bit view handles to read. It is only set when the handle
			// array is flagged as present.
			uint ulElementCount = 0;

			//////////////////////////////////////////////////////////////////////////
			// Create a structure to hold the definition
            ID3D10DEVICE1_GSSETSHADERRESOURCES l_pObject = new ID3D10DEVICE1_GSSETSHADERRESOURCES();

			//////////////////////////////////////////////////////////////////////////
            // Create a memory stream and a file reader
            MemoryStream  mem = new MemoryStream(in_Data, 0, in_Data.Length);
            // The reader walks in_Data strictly in field order. Every later read depends on the
            // earlier ones having consumed exactly the bytes the encoder wrote. If the data runs
            // short, BinaryReader throws EndOfStreamException.
            BinaryReader file = new BinaryReader((System.IO.Stream)mem);

			//////////////////////////////////////////////////////////////////////////
			// Load the parent id
			ulong ulPlaceholder = 0;
			// The parent id is stored as 8 bytes. Only the low 32 bits are kept, so a stored
			// 0x100000005 loads as 5.
			Load(ref ulPlaceholder, file);
			// The cast drops the high 32 bits without any overflow check, because the code is not
			// in a checked context.
			l_pObject.ParentId = (uint)ulPlaceholder;

			//////////////////////////////////////////////////////////////////////////
			// Load the object id
			ulPlaceholder = 0;
			// The object id uses the same 8-byte slot as the parent id and is narrowed the same
			// way.
			Load(ref ulPlaceholder, file);
			l_pObject.ObjectId = (uint)ulPlaceholder;

			//////////////////////////////////////////////////////////////////////////
			// Load in the structure
            Load(ref l_pObject.StartSlot, file);
            // NumViews must be read before the flag and the array, because it sets how many
            // handles follow.
            Load(ref l_pObject.NumViews, file);
            // This is a one-byte presence flag. When it is false, no handle bytes follow and
            // ppShaderResourceViews stays unassigned.
            l_pObject.bppShaderResourceViewsPtr =  file.ReadBoolean();
            if (l_pObject.bppShaderResourceViewsPtr )
            {
                // The factors cancel, so the count equals NumViews. For example, NumViews = 3
                // reads 3 handles, which is 24 bytes.
                ulElementCount = l_pObject.NumViews * 8 / 8;

				// Create a temporary array for the loading
                ulong[] TEMP = new ulong[ulElementCount];
				// Each handle occupies 8 bytes on the wire, whatever the size of the field that
				// receives it.
				LoadArray(ref TEMP, ulElementCount, file);
				
				// Copy the elements to a 32-bit compatible array
				// Create a local 32-bit array
                l_pObject.ppShaderResourceViews  = new uint[ulElementCount];
                // Narrows each 64-bit handle into the 32-bit array. The array was sized to the
                // same count just above.
                CopyArray64to32(TEMP, ref l_pObject.ppShaderResourceViews , ulElementCount);
            }

			//////////////////////////////////////////////////////////////////////////
			// Return the structure
			return l_pObject;
		}

		/// <summary>
		/// Encode a ID3D10DEVICE1_GSSETSHADERRESOURCES class to a byte array
		/// </summary>
		public static byte[] EncodeID3D10DEVICE1_GSSETSHADERRESOURCES(ID3D10DEVICE1_GSSETSHADERRESOURCES in_pObject)
		{
			// Must match the count the loader derives, or the record cannot be read back.
			uint ulElementCount = 0;
			//////////////////////////////////////////////////////////////////////////

			byte[] l_Data = new byte[in_pObject.EncodeSize];

			//////////////////////////////////////////////////////////////////////////
			// Create a memory stream and a file writer
			MemoryStream  mem = new MemoryStream(l_Data , 0,l_Data .Length);
			// The stream wraps a fixed buffer of EncodeSize bytes. A MemoryStream over a supplied
			// array cannot grow, so writing past EncodeSize throws, and any bytes left unwritten
			// stay zero.
			BinaryWriter file = new BinaryWriter((System.IO.Stream)mem);

			//////////////////////////////////////////////////////////////////////////
			// Save the parent id
			ulong ulPlaceholder = in_pObject.ParentId;
			// The 32-bit id is widened to 8 bytes so the layout matches the 64-bit slot the loader
			// reads.
			file.Write(ulPlaceholder);

			//////////////////////////////////////////////////////////////////////////
			// Save the object id
			ulPlaceholder = in_pObject.ObjectId;
			// The object id is widened to 8 bytes in the same way as the parent id.
			file.Write(ulPlaceholder);

			//////////////////////////////////////////////////////////////////////////
			// Save the structure
			file.Write(in_pObject.StartSlot);
			// NumViews is written before the flag and handles, in the same order the loader reads
			// them back.
			file.Write(in_pObject.NumViews);
            // BinaryWriter writes a bool as a single byte, matching ReadBoolean in the loader.
            file.Write(in_pObject.bppShaderResourceViewsPtr );
            if (in_pObject.bppShaderResourceViewsPtr )
            {
                // For example, NumViews = 3 gives 3 handles and 24 bytes of payload.
                ulElementCount = in_pObject.NumViews * 8 / 8;

				//////////////////////////////////////////////////////////////////////////
				// Copy the elements to a 64-bit array
                ulong[] TEMP = new ulong[ulElementCount];
				// Create a local 64-bit array
				CopyArray32to64(in_pObject.ppShaderResourceViews , ref TEMP, ulElementCount);
				// The handles are written as 64-bit values, so the encoded size grows by 8 bytes
				// for each view.
				EncodeArray(file, TEMP, ulElementCount);
			}

			// The full EncodeSize buffer is returned even if fewer bytes were written.
			return l_Data;
		}


		/// <summary>
		/// Load an ID3D10DEVICE1_IAGETINDEXBUFFER class
		/// </summary>
		/// <returns>Returns an ID3D10DEVICE1_IAGETINDEXBUFFER class containing the structure that was loaded</returns>
		public static ID3D10DEVICE1_IAGETINDEXBUFFER LoadID3D10DEVICE1_IAGETINDEXBUFFER(byte [] in_Data)
		{
			//////////////////////////////////////////////////////////////////////////
			// Create a structure to hold the definition
			ID3D10DEVICE1_IAGETINDEXBUFFER l_pObject = new ID3D10DEVICE1_IAGETINDEXBUFFER();

			//////////////////////////////////////////////////////////////////////////
			// Create a memory stream and a file reader
            MemoryStream mem = new MemoryStream(in_Data, 0, in_Data.Length);
            // The layout is parent id, object id, a 64-bit index buffer handle, and then two
            // optional fields, each preceded by a flag byte.
            BinaryReader file = new BinaryReader((System.IO.Stream)mem);

			//////////////////////////////////////////////////////////////////////////
			// Load the parent id
			ulong ulPlaceholder = 0;
			Load(ref ulPlaceholder, file);
			l_pObject.ParentId = (uint)ulPlaceholder;

			//////////////////////////////////////////////////////////////////////////
			// Load the object id
			ulPlaceholder = 0;
			Load(ref ulPlaceholder, file);
			l_pObject.ObjectId = (uint)ulPlaceholder;

			//////////////////////////////////////////////////////////////////////////
			// Load pIndexBuffer (64-bit)
			ulPlaceholder = 0;
			// The index buffer handle is stored in 8 bytes, and only its low 32 bits are kept.
			Load(ref ulPlaceholder, file);
			// Truncate to a 32-bit address
			l_pObject.pIndexBuffer = (uint)ulPlaceholder;

			///////////////////////////////////////////////////////////////////////////
            // Load Format (Boolean Pointer)
            l_pObject.bFormatPtr = file.ReadBoolean();
            // Format is present only when the flag byte is nonzero. Otherwise it keeps its default
            // value.
            if (l_pObject.bFormatPtr)
            {
                // Format is stored as 4 bytes, not as the width of the enum's underlying type.
                uint TEMP = file.ReadUInt32();
                // The cast does not check that the value is a defined DXGI_FORMAT member. Unknown
                // numbers pass through unchanged.
                l_pObject.Format = (DX10PayloadLoader.DXGI_FORMAT)((ulong)TEMP);
            }
 
			///////////////////////////////////////////////////////////////////////////
            // Load Offset (Boolean Pointer)
            l_pObject.bOffsetPtr = file.ReadBoolean();
            // When the flag is false, no offset bytes follow and Offset keeps its default.
            if (l_pObject.bOffsetPtr)
                Load(ref l_pObject.Offset, file);
            
			//////////////////////////////////////////////////////////////////////////
			// Return the structure
			return l_pObject;
		}

		/// <summary>
		/// Encode a ID3D10DEVICE1_IAGETINDEXBUFFER class to a byte array
		/// </summary>
		public static byte[] EncodeID3D10DEVICE1_IAGETINDEXBUFFER(ID3D10DEVICE1_IAGETINDEXBUFFER in_pObject)
		{
			//////////////////////////////////////////////////////////////////////////

			byte[] l_Data = new byte[in_pObject.EncodeSize];

			//////////////////////////////////////////////////////////////////////////
			// Create a memory stream and a file writer
            MemoryStream mem = new MemoryStream(l_Data, 0, l_Data.Length);
            // The write order must mirror LoadID3D10DEVICE1_IAGETINDEXBUFFER field for field.
            BinaryWriter file = new BinaryWriter((System.IO.Stream)mem);

			//////////////////////////////////////////////////////////////////////////
			// Save the parent id
			ulong ulPlaceholder = in_pObject.ParentId;
			file.Write(ulPlaceholder);

			//////////////////////////////////////////////////////////////////////////
			// Save the object id
			ulPlaceholder = in_pObject.ObjectId;
			file.Write(ulPlaceholder);

			//////////////////////////////////////////////////////////////////////////
			// Save pIndexBuffer (64-bit)
			ulPlaceholder = in_pObject.pIndexBuffer;
			// The index buffer handle is widened to 8 bytes.
			file.Write(ulPlaceholder);

			///////////////////////////////////////////////////////////////////////////
			// Save Format (Boolean Pointer)
            if (in_pObject.bFormatPtr)
            {
                // The flag byte is written in both branches. Only the 4-byte Format value depends
                // on it.
                file.Write(in_pObject.bFormatPtr);
                // The enum is narrowed to 4 bytes to match the ReadUInt32 in the loader.
                uint TEMP = (uint)in_pObject.Format;
                file.Write(TEMP);
            }
            else
                file.Write(in_pObject.bFormatPtr);

			///////////////////////////////////////////////////////////////////////////
			// Save Offset (Boolean Pointer)
            if (in_pObject.bOffsetPtr)
            {
                // The flag must come before the value, because the loader decides from the flag
                // whether to read Offset.
                file.Write(in_pObject.bOffsetPtr);
                // Offset is written only after its flag, and it is never present without one.
                file.Write(in_pObject.Offset);
            }
            else
                file.Write(in_pObject.bOffsetPtr);

			// The buffer is exactly EncodeSize bytes long.
			return l_Data;
		}



		/// <summary>
		/// Load an ID3D10DEVICE1_IAGETINPUTLAYOUT class
		/// </summary>
		/// <returns>Returns an ID3D10DEVICE1_IAGETINPUTLAYOUT class containing the structure that was loaded</returns>
		public static ID3D10DEVICE1_IAGETINPUTLAYOUT LoadID3D10DEVICE1_IAGETINPUTLAYOUT(byte [] in_Data)
		{
			//////////////////////////////////////////////////////////////////////////
			// Create a structure to hold the definition
			ID3D10DEVICE1_IAGETINPUTLAYOUT l_pObject = new ID3D10DEVICE1_IAGETINPUTLAYOUT();

			//////////////////////////////////////////////////////////////////////////
			// Create a memory stream and a file reader
            MemoryStream mem = new MemoryStream(in_Data, 0, in_Data.Length);
            // This record is three 8-byte values: the parent id, the object id and the input
            // layout handle.
            BinaryReader file = new BinaryReader((System.IO.Stream)mem);

			//////////////////////////////////////////////////////////////////////////
			// Load the parent id
			ulong ulPlaceholder = 0;
			Load(ref ulPlaceholder, file);
			l_pObject.ParentId = (uint)ulPlaceholder;

			//////////////////////////////////////////////////////////////////////////
			// Load the object id
			ulPlaceholder = 0;
			Load(ref ulPlaceholder, file);
			l_pObject.ObjectId = (uint)ulPlaceholder;

			//////////////////////////////////////////////////////////////////////////
			// Load ppInputLayout (64-bit)
			ulPlaceholder = 0;
			// The input layout handle is read as 8 bytes and narrowed to its low 32 bits.
			Load(ref ulPlaceholder, file);
			// Truncate to a 32-bit address
			l_pObject.ppInputLayout = (uint)ulPlaceholder;

			//////////////////////////////////////////////////////////////////////////
			// Return the structure
			return l_pObject;
		}

		/// <summary>
		/// Encode a ID3D10DEVICE1_IAGETINPUTLAYOUT class to a byte array
		/// </summary>
		public static byte[] EncodeID3D10DEVICE1_IAGETINPUTLAYOUT(ID3D10DEVICE1_IAGETINPUTLAYOUT in_pObject)
		{
			//////////////////////////////////////////////////////////////////////////

			byte[] l_Data = new byte[in_pObject.EncodeSize];

			//////////////////////////////////////////////////////////////////////////
			// Create a memory stream and a file writer
            MemoryStream mem = new MemoryStream(l_Data, 0, l_Data.Length);
            // The write order must match LoadID3D10DEVICE1_IAGETINPUTLAYOUT.
            BinaryWriter file = new BinaryWriter((System.IO.Stream)mem);

			//////////////////////////////////////////////////////////////////////////
			// Save the parent id
			ulong ulPlaceholder = in_pObject.ParentId;
			file.Write(ulPlaceholder);

			//////////////////////////////////////////////////////////////////////////
			// Save the object id
			ulPlaceholder = in_pObject.ObjectId;
			file.Write(ulPlaceholder);

			//////////////////////////////////////////////////////////////////////////
			// Save ppInputLayout (64-bit)
			ulPlaceholder = in_pObject.ppInputLayout;
			// The layout handle is widened back to the 8-byte slot.
			file.Write(ulPlaceholder);

			// With no optional fields, the record is always 24 bytes of payload.
			return l_Data;
		}

		/// <summary>
		/// Load an ID3D10DEVICE1_IAGETPRIMITIVETOPOLOGY class
		/// </summary>
		/// <returns>Returns an ID3D10DEVICE1_IAGETPRIMITIVETOPOLOGY class containing the structure that was loaded</returns>
		public static ID3D10DEVICE1_IAGETPRIMITIVETOPOLOGY LoadID3D10DEVICE1_IAGETPRIMITIVETOPOLOGY(byte [] in_Data)
		{
			//////////////////////////////////////////////////////////////////////////
			// Create a structure to hold the definition
			ID3D10DEVICE1_IAGETPRIMITIVETOPOLOGY l_pObject = new ID3D10DEVICE1_IAGETPRIMITIVETOPOLOGY();

			//////////////////////////////////////////////////////////////////////////
			// Create a memory stream and a file reader
            MemoryStream mem = new MemoryStream(in_Data, 0, in_Data.Length);
            // After the two ids there is a flag byte, followed by a 4-byte topology only when the
            // flag is set.
            BinaryReader file = new BinaryReader((System.IO.Stream)mem);

			//////////////////////////////////////////////////////////////////////////
			// Load the parent id
			ulong ulPlaceholder = 0;
			Load(ref ulPlaceholder, file);
			l_pObject.ParentId = (uint)ulPlaceholder;

			//////////////////////////////////////////////////////////////////////////
			// Load the object id
			ulPlaceholder = 0;
			Load(ref ulPlaceholder, file);
			l_pObject.ObjectId = (uint)ulPlaceholder;

			//////////////////////////////////////////////////////////////////////////
			// Load Topology (Boolean Pointer)
            l_pObject.bpTopologyPtr = file.ReadBoolean();
            // When the flag is false, pTopology keeps its default value.
            if (l_pObject.bpTopologyPtr)
            {
                // Topology is stored as 4 bytes.
                uint TEMP = file.ReadUInt32();
                // The value is not checked against the defined D3D_PRIMITIVE_TOPOLOGY members.
                l_pObject.pTopology = (DX10PayloadLoader.D3D_PRIMITIVE_TOPOLOGY)TEMP;
            }

			//////////////////////////////////////////////////////////////////////////
			// Return the structure
			return l_pObject;
		}

		/// <summary>
		/// Encode a ID3D10DEVICE1_IAGETPRIMITIVETOPOLOGY class to a byte array
		/// </summary>
		public static byte[] EncodeID3D10DEVICE1_IAGETPRIMITIVETOPOLOGY(ID3D10DEVICE1_IAGETPRIMITIVETOPOLOGY in_pObject)
		{
			//////////////////////////////////////////////////////////////////////////

			byte[] l_Data = new byte[in_pObject.EncodeSize];

			//////////////////////////////////////////////////////////////////////////
			// Create a memory stream and a file writer
            MemoryStream mem = new MemoryStream(l_Data, 0, l_Data.Length);
            // The write order must match LoadID3D10DEVICE1_IAGETPRIMITIVETOPOLOGY.
            BinaryWriter file = new BinaryWriter((System.IO.Stream)mem);

			//////////////////////////////////////////////////////////////////////////
			// Save the parent id
			ulong ulPlaceholder = in_pObject.ParentId;
			file.Write(ulPlaceholder);

			//////////////////////////////////////////////////////////////////////////
			// Save the object id
			ulPlaceholder = in_pObject.ObjectId;
			file.Write(ulPlaceholder);

			///////////////////////////////////////////////////////////////////////////
			// Save Topology (Boolean Pointer)
            if (in_pObject.bpTopologyPtr)
            {
                // The flag byte is written in both branches, and only the 4-byte value is
                // conditional.
                file.Write(in_pObject.bpTopologyPtr);
                // The enum is narrowed to 4 bytes to match the loader's ReadUInt32.
                uint TEMP = (uint)in_pObject.pTopology;
                file.Write(TEMP);
            }
            else
                file.Write(in_pObject.bpTopologyPtr);

			// The returned buffer is exactly EncodeSize bytes long.
			return l_Data;
		}


		/// <summary>
		/// Load an ID3D10DEVICE1_IAGETVERTEXBUFFERS class
		/// </summary>
		/// <returns>Returns an ID3D10DEVICE1_IAGETVERTEXBUFFERS class containing the structure that was loaded</returns>
		public static ID3D10DEVICE1_IAGETVERTEXBUFFERS LoadID3D10DEVICE1_IAGETVERTEXBUFFERS(byte [] in_Data)
		{
			// This count is reused for the buffers, strides and offsets arrays, and each use
			// recomputes it from NumBuffers.
			uint ulElementCount = 0;

			//////////////////////////////////////////////////////////////////////////
			// Create a structure to hold the definition
            ID3D10DEVICE1_IAGETVERTEXBUFFERS l_pObject = new ID3D10DEVICE1_IAGETVERTEXBUFFERS();

			//////////////////////////////////////////////////////////////////////////
            // Create a memory stream and a file reader
            MemoryStream mem = new MemoryStream(in_Data, 0, in_Data.Length);
            // The layout is the ids, StartSlot, NumBuffers, and then three flagged arrays that all
            // hold NumBuffers elements.
            BinaryReader file = new BinaryReader((System.IO.Stream)mem);

			//////////////////////////////////////////////////////////////////////////
			// Load the parent id
			ulong ulPlaceholder = 0;
			// Stored as 8 bytes, and only the low 32 bits are kept.
			Load(ref ulPlaceholder, file);
			l_pObject.ParentId = (uint)ulPlaceholder;

			//////////////////////////////////////////////////////////////////////////
			// Load the object id
			ulPlaceholder = 0;
			// The object id is stored as 8 bytes and narrowed the same way.
			Load(ref ulPlaceholder, file);
			l_pObject.ObjectId = (uint)ulPlaceholder;

			//////////////////////////////////////////////////////////////////////////
			// Load in the structure
            Load(ref l_pObject.StartSlot, file);
            // NumBuffers sizes all three optional arrays, so it must be read before them.
            Load(ref l_pObject.NumBuffers, file);
            // When this flag is false, no handle bytes follow, but the stride and offset flags are
            // still read.
            l_pObject.bppVertexBuffersPtr =  file.ReadBoolean();
            if (l_pObject.bppVertexBuffersPtr )
            {
                // The count equals NumBuffers. For example, 2 buffers read 2 handles, which is 16
                // bytes.
                ulElementCount = l_pObject.NumBuffers * 8 / 8;

				// Create a temporary array for the loading
                ulong[] TEMP = new ulong[ulElementCount];
				// The vertex buffer handles are 8 bytes each on the wire.
				LoadArray(ref TEMP, ulElementCount, file);
				
				// Copy the elements to a 32-bit compatible array
				// Create a local 32-bit array
                l_pObject.ppVertexBuffers  = new uint[ulElementCount];
                // Narrows each handle to 32 bits and keeps only the low half.
                CopyArray64to32(TEMP, ref l_pObject.ppVertexBuffers , ulElementCount);
            }

			///////////////////////////////////////////////////////////////////////////
			// Load pStrides (Boolean Pointer)
            l_pObject.bpStridesPtr =  file.ReadBoolean();
            // Strides are present only when this flag is set. Each stride is 4 bytes.
            if (l_pObject.bpStridesPtr )
            {
                // For example, NumBuffers = 2 gives 2 strides, which is 8 bytes.
                ulElementCount = l_pObject.NumBuffers * 4 / 4;
                l_pObject.pStrides  = new uint [ulElementCount];
                // LoadArray fills the freshly sized array from the stream.
                LoadArray(ref l_pObject.pStrides , ulElementCount, file);
            }

			///////////////////////////////////////////////////////////////////////////
			// Load pOffsets (Boolean Pointer)
            l_pObject.bpOffsetsPtr =  file.ReadBoolean();
            // Offsets follow the strides and are also flagged, with 4 bytes each.
            if (l_pObject.bpOffsetsPtr )
            {
                // The count equals NumBuffers. For example, 2 buffers give 8 bytes of offsets.
                ulElementCount = l_pObject.NumBuffers * 4 / 4;
                l_pObject.pOffsets  = new uint [ulElementCount];
                // Offsets are the last field of the record.
                LoadArray(ref l_pObject.pOffsets , ulElementCount, file);
            }

			//////////////////////////////////////////////////////////////////////////
			// Return the structure
			return l_pObject;
		}

		/// <summary>
		/// Encode a ID3D10DEVICE1_IAGETVERTEXBUFFERS class to a byte array
		/// </summary>
		public static byte[] EncodeID3D10DEVICE1_IAGETVERTEXBUFFERS(ID3D10DEVICE1_IAGETVERTEXBUFFERS in_pObject)
		{
			// The same count is recomputed for each of the three arrays.
			uint ulElementCount = 0;
			//////////////////////////////////////////////////////////////////////////

			byte[] l_Data = new byte[in_pObject.EncodeSize];

			//////////////////////////////////////////////////////////////////////////
			// Create a memory stream and a file writer
			MemoryStream  mem = new MemoryStream(l_Data , 0,l_Data .Length);
			// The write order must match LoadID3D10DEVICE1_IAGETVERTEXBUFFERS exactly.
			BinaryWriter file = new BinaryWriter((System.IO.Stream)mem);

			//////////////////////////////////////////////////////////////////////////
			// Save the parent id
			ulong ulPlaceholder = in_pObject.ParentId;
			// The parent id is widened to 8 bytes.
			file.Write(ulPlaceholder);

			//////////////////////////////////////////////////////////////////////////
			// Save the object id
			ulPlaceholder = in_pObject.ObjectId;
			// The object id is widened to 8 bytes.
			file.Write(ulPlaceholder);

			//////////////////////////////////////////////////////////////////////////
			// Save the structure
			file.Write(in_pObject.StartSlot);
			// NumBuffers is written before the arrays it sizes.
			file.Write(in_pObject.NumBuffers);
            // The flag byte is always written, even when no handles follow.
            file.Write(in_pObject.bppVertexBuffersPtr );
            if (in_pObject.bppVertexBuffersPtr )
            {
                // For example, NumBuffers = 2 gives 2 handles, which is 16 bytes.
                ulElementCount = in_pObject.NumBuffers * 8 / 8;

				//////////////////////////////////////////////////////////////////////////
				// Copy the elements to a 64-bit array
                ulong[] TEMP = new ulong[ulElementCount];
				// Create a local 64-bit array
				CopyArray32to64(in_pObject.ppVertexBuffers , ref TEMP, ulElementCount);
				// The handles are written in their 64-bit form.
				EncodeArray(file, TEMP, ulElementCount);
			}

			///////////////////////////////////////////////////////////////////////////
			// Save pStrides (Boolean Pointer)
            file.Write(in_pObject.bpStridesPtr );
            // Strides are written only when flagged, as NumBuffers values of 4 bytes each.
            if (in_pObject.bpStridesPtr )
            {
                // The count equals NumBuffers.
                ulElementCount = in_pObject.NumBuffers * 4 / 4;
                // pStrides must hold at least NumBuffers entries when the flag is set.
                EncodeArray(file, in_pObject.pStrides , ulElementCount);
            }

			///////////////////////////////////////////////////////////////////////////
			// Save pOffsets (Boolean Pointer)
            file.Write(in_pObject.bpOffsetsPtr );
            // Offsets are written only when flagged, as NumBuffers values of 4 bytes each.
            if (in_pObject.bpOffsetsPtr )
            {
                // The count equals NumBuffers.
                ulElementCount = in_pObject.NumBuffers * 4 / 4;
                // pOffsets must hold at least NumBuffers entries when the flag is set.
                EncodeArray(file, in_pObject.pOffsets , ulElementCount);
            }

			// The returned buffer is EncodeSize bytes long.
			return l_Data;
		}


		/// <summary>
		/// Load an ID3D10DEVICE1_IASETINDEXBUFFER class
		/// </summary>
		/// <returns>Returns an ID3D10DEVICE1_IASETINDEXBUFFER class containing the structure that was loaded</returns>
		public static ID3D10DEVICE1_IASETINDEXBUFFER LoadID3D10DEVICE1_IASETINDEXBUFFER(byte [] in_Data)
		{
			//////////////////////////////////////////////////////////////////////////
			// Create a structure to hold the definition
            ID3D10DEVICE1_IASETINDEXBUFFER l_pObject = new ID3D10DEVICE1_IASETINDEXBUFFER();

			//////////////////////////////////////////////////////////////////////////
			// Create a memory stream and a file reader
            MemoryStream mem = new MemoryStream(in_Data, 0, in_Data.Length);
            // The layout is the ids, an 8-byte handle, a 4-byte format and an offset. None of
            // these fields is optional here.
            BinaryReader file = new BinaryReader((System.IO.Stream)mem);

			//////////////////////////////////////////////////////////////////////////
			// Load the parent id
			ulong ulPlaceholder = 0;
			Load(ref ulPlaceholder, file);
			l_pObject.ParentId = (uint)ulPlaceholder;

			//////////////////////////////////////////////////////////////////////////
			// Load the object id
			ulPlaceholder = 0;
			Load(ref ulPlaceholder, file);
			l_pObject.ObjectId = (uint)ulPlaceholder;

			//////////////////////////////////////////////////////////////////////////
			// Load pIndexBuffer (64-bit)
			ulPlaceholder = 0;
			// The index buffer handle is 8 bytes, narrowed to 32 bits.
			Load(ref ulPlaceholder, file);
			// Truncate to a 32-bit address
			l_pObject.pIndexBuffer = (uint)ulPlaceholder;

			//////////////////////////////////////////////////////////////////////////
			// Load in the structure
			uint TEMP = file.ReadUInt32() ;
			// Format is read as 4 bytes and cast without any range check.
			l_pObject.Format = (DX10PayloadLoader.DXGI_FORMAT)((ulong)TEMP);
			// Offset directly follows Format, with no flag byte in front of it.
			Load(ref l_pObject.Offset, file);
			
			//////////////////////////////////////////////////////////////////////////
			// Return the structure
			return l_pObject;
		}

		/// <summary>
		/// Encode a ID3D10DEVICE1_IASETINDEXBUFFER class to a byte array
		/// </summary>
		public static byte[] EncodeID3D10DEVICE1_IASETINDEXBUFFER(ID3D10DEVICE1_IASETINDEXBUFFER in_pObject)
		{
			//////////////////////////////////////////////////////////////////////////

			byte[] l_Data = new byte[in_pObject.EncodeSize];

			//////////////////////////////////////////////////////////////////////////
			// Create a memory stream and a file writer
			MemoryStream mem = new MemoryStream(l_Data, 0, l_Data.Length);
            // The write order must match LoadID3D10DEVICE1_IASETINDEXBUFFER.
            BinaryWriter file = new BinaryWriter((System.IO.Stream)mem);

			//////////////////////////////////////////////////////////////////////////
			// Save the parent id
			ulong ulPlaceholder = in_pObject.ParentId;
			file.Write(ulPlaceholder);

			//////////////////////////////////////////////////////////////////////////
			// Save the object id
			ulPlaceholder = in_pObject.ObjectId;
			file.Write(ulPlaceholder);

			//////////////////////////////////////////////////////////////////////////
			// Save pIndexBuffer (64-bit)
			ulPlaceholder = in_pObject.pIndexBuffer;
			// The handle is widened to 8 bytes.
			file.Write(ulPlaceholder);

			//////////////////////////////////////////////////////////////////////////
			// Save the structure
			uint TEMP = (uint)in_pObject.Format;
			// Format is written as 4 bytes.
			file.Write(TEMP);
			// Offset is always written, because this record has no presence flags.
			file.Write(in_pObject.Offset);
			
			// The returned buffer is EncodeSize bytes long.
			return l_Data;
		}


		/// <summary>
		/// Load an ID3D10DEVICE1_IASETINPUTLAYOUT class
		/// </summary>
		/// <returns>Returns an ID3D10DEVICE1_IASETINPUTLAYOUT class containing the structure that was loaded</returns>
		public static ID3D10DEVICE1_IASETINPUTLAYOUT LoadID3D10DEVICE1_IASETINPUTLAYOUT(byte [] in_Data)
		{
			//////////////////////////////////////////////////////////////////////////
			// Create a structure to hold the definition
            ID3D10DEVICE1_IASETINPUTLAYOUT l_pObject = new ID3D10DEVICE1_IASETINPUTLAYOUT();

			//////////////////////////////////////////////////////////////////////////
			// Create a memory stream and a file reader
            MemoryStream mem = new MemoryStream(in_Data, 0, in_Data.Length);
            // This record is three 8-byte values: the parent id, the object id and the input
            // layout handle.
            BinaryReader file = new BinaryReader((System.IO.Stream)mem);

			//////////////////////////////////////////////////////////////////////////
			// Load the parent id
			ulong ulPlaceholder = 0;
			Load(ref ulPlaceholder, file);
			l_pObject.ParentId = (uint)ulPlaceholder;

			//////////////////////////////////////////////////////////////////////////
			// Load the object id
			ulPlaceholder = 0;
			Load(ref ulPlaceholder, file);
			l_pObject.ObjectId = (uint)ulPlaceholder;

			//////////////////////////////////////////////////////////////////////////
			// Load pInputLayout (64-bit)
			ulPlaceholder = 0;
			// The handle is read as 8 bytes and only the low 32 bits are kept.
			Load(ref ulPlaceholder, file);
			// Truncate to a 32-bit address
			l_pObject.pInputLayout = (uint)ulPlaceholder;

			//////////////////////////////////////////////////////////////////////////
			// Return the structure
			return l_pObject;
		}

		/// <summary>
		/// Encode a ID3D10DEVICE1_IASETINPUTLAYOUT class to a byte array
		/// </summary>
		public static byte[] EncodeID3D10DEVICE1_IASETINPUTLAYOUT(ID3D10DEVICE1_IASETINPUTLAYOUT in_pObject)
		{
			//////////////////////////////////////////////////////////////////////////

			byte[] l_Data = new byte[in_pObject.EncodeSize];

			//////////////////////////////////////////////////////////////////////////
			// Create a memory stream and a file writer
            MemoryStream mem = new MemoryStream(l_Data, 0, l_Data.Length);
            // The write order must match LoadID3D10DEVICE1_IASETINPUTLAYOUT.
            BinaryWriter file = new BinaryWriter((System.IO.Stream)mem);

			//////////////////////////////////////////////////////////////////////////
			// Save the parent id
			ulong ulPlaceholder = in_pObject.ParentId;
			file.Write(ulPlaceholder);

			//////////////////////////////////////////////////////////////////////////
			// Save the object id
			ulPlaceholder = in_pObject.ObjectId;
			file.Write(ulPlaceholder);

			//////////////////////////////////////////////////////////////////////////
			// Save pInputLayout (64-bit)
			ulPlaceholder = in_pObject.pInputLayout;
			// The layout handle is widened to 8 bytes.
			file.Write(ulPlaceholder);

			// The record is always 24 bytes of payload.
			return l_Data;
		}

		/// <summary>
		/// Load an ID3D10DEVICE1_IASETPRIMITIVETOPOLOGY class
		/// </summary>
		/// <returns>Returns an ID3D10DEVICE1_IASETPRIMITIVETOPOLOGY class containing the structure that was loaded</returns>
		public static ID3D10DEVICE1_IASETPRIMITIVETOPOLOGY LoadID3D10DEVICE1_IASETPRIMITIVETOPOLOGY(byte [] in_Data)
		{
			//////////////////////////////////////////////////////////////////////////
			// Create a structure to hold the definition
            ID3D10DEVICE1_IASETPRIMITIVETOPOLOGY l_pObject = new ID3D10DEVICE1_IASETPRIMITIVETOPOLOGY();

			//////////////////////////////////////////////////////////////////////////
			// Create a memory stream and a file reader
            MemoryStream mem = new MemoryStream(in_Data, 0, in_Data.Length);
            // After the two ids there is a single 4-byte topology, with no flag.
            BinaryReader file = new BinaryReader((System.IO.Stream)mem);

			//////////////////////////////////////////////////////////////////////////
			// Load the parent id
			ulong ulPlaceholder = 0;
			Load(ref ulPlaceholder, file);
			l_pObject.ParentId = (uint)ulPlaceholder;

			//////////////////////////////////////////////////////////////////////////
			// Load the object id
			ulPlaceholder = 0;
			Load(ref ulPlaceholder, file);
			l_pObject.ObjectId = (uint)ulPlaceholder;

			//////////////////////////////////////////////////////////////////////////
			// Load in the structure
			uint TEMP = file.ReadUInt32() ;
			// The value is not checked against the defined topology members.
			l_pObject.Topology = (DX10PayloadLoader.D3D_PRIMITIVE_TOPOLOGY)((ulong)TEMP);
			
			//////////////////////////////////////////////////////////////////////////
			// Return the structure
			return l_pObject;
		}

		/// <summary>
		/// Encode a ID3D10DEVICE1_IASETPRIMITIVETOPOLOGY class to a byte array
		/// </summary>
		public static byte[] EncodeID3D10DEVICE1_IASETPRIMITIVETOPOLOGY(ID3D10DEVICE1_IASETPRIMITIVETOPOLOGY in_pObject)
		{
			//////////////////////////////////////////////////////////////////////////

			byte[] l_Data = new byte[in_pObject.EncodeSize];

			//////////////////////////////////////////////////////////////////////////
			// Create a memory stream and a file writer
            MemoryStream mem = new MemoryStream(l_Data, 0, l_Data.Length);
            // The write order must match LoadID3D10DEVICE1_IASETPRIMITIVETOPOLOGY.
            BinaryWriter file = new BinaryWriter((System.IO.Stream)mem);

			//////////////////////////////////////////////////////////////////////////
			// Save the parent id
			ulong ulPlaceholder = in_pObject.ParentId;
			file.Write(ulPlaceholder);

			//////////////////////////////////////////////////////////////////////////
			// Save the object id
			ulPlaceholder = in_pObject.ObjectId;
			file.Write(ulPlaceholder);

			//////////////////////////////////////////////////////////////////////////
			// Save the structure
			uint TEMP = (uint)in_pObject.Topology;
			// Topology is written as 4 bytes.
			file.Write(TEMP);

			// The returned buffer is EncodeSize bytes long.
			return l_Data;
		}


		/// <summary>
		/// Load an ID3D10DEVICE1_IASETVERTEXBUFFERS class
		/// </summary>
		/// <returns>Returns an ID3D10DEVICE1_IASETVERTEXBUFFERS class containing the structure that was loaded</returns>
		public static ID3D10DEVICE1_IASETVERTEXBUFFERS LoadID3D10DEVICE1_IASETVERTEXBUFFERS(byte [] in_Data)
		{
			// This count is reused for the three arrays, and each is sized by NumBuffers.
			uint ulElementCount = 0;

			//////////////////////////////////////////////////////////////////////////
			// Create a structure to hold the definition
            ID3D10DEVICE1_IASETVERTEXBUFFERS l_pObject = new ID3D10DEVICE1_IASETVERTEXBUFFERS();

			//////////////////////////////////////////////////////////////////////////
            // Create a memory stream and a file reader
            MemoryStream mem = new MemoryStream(in_Data, 0, in_Data.Length);
            // The layout matches the IAGETVERTEXBUFFERS record field for field.
            BinaryReader file = new BinaryReader((System.IO.Stream)mem);

			//////////////////////////////////////////////////////////////////////////
			// Load the parent id
			ulong ulPlaceholder = 0;
			// Stored as 8 bytes, and only the low 32 bits are kept.
			Load(ref ulPlaceholder, file);
			l_pObject.ParentId = (uint)ulPlaceholder;

			//////////////////////////////////////////////////////////////////////////
			// Load the object id
			ulPlaceholder = 0;
			// The object id is stored as 8 bytes and narrowed the same way.
			Load(ref ulPlaceholder, file);
			l_pObject.ObjectId = (uint)ulPlaceholder;

			//////////////////////////////////////////////////////////////////////////
			// Load in the structure
            Load(ref l_pObject.StartSlot, file);
            // NumBuffers must be read before the three arrays it sizes.
            Load(ref l_pObject.NumBuffers, file);
            // When this flag is false, the handle array is skipped and stays unassigned.
            l_pObject.bppVertexBuffersPtr =  file.ReadBoolean();
            if (l_pObject.bppVertexBuffersPtr )
            {
                // The count equals NumBuffers. For example, 4 buffers read 32 bytes of handles.
                ulElementCount = l_pObject.NumBuffers * 8 / 8;

				// Create a temporary array for the loading
                ulong[] TEMP = new ulong[ulElementCount];
				// Each handle is 8 bytes on the wire.
				LoadArray(ref TEMP, ulElementCount, file);
				
				// Copy the elements to a 32-bit compatible array
				// Create a local 32-bit array
                l_pObject.ppVertexBuffers  = new uint[ulElementCount];
                // Each handle is narrowed to its low 32 bits.
                CopyArray64to32(TEMP, ref l_pObject.ppVertexBuffers , ulElementCount);
            }

			///////////////////////////////////////////////////////////////////////////
			// Load pStrides (Boolean Pointer)
            l_pObject.bpStridesPtr =  file.ReadBoolean();
            // Strides are present only when flagged, with 4 bytes each.
            if (l_pObject.bpStridesPtr )
            {
                // The count equals NumBuffers.
                ulElementCount = l_pObject.NumBuffers * 4 / 4;
                l_pObject.pStrides  = new uint [ulElementCount];
                // The stride array is filled in stream order.
                LoadArray(ref l_pObject.pStrides , ulElementCount, file);
            }

			///////////////////////////////////////////////////////////////////////////
			// Load pOffsets (Boolean Pointer)
            l_pObject.bpOffsetsPtr =  file.ReadBoolean();
            // Offsets are present only when flagged, with 4 bytes each.
            if (l_pObject.bpOffsetsPtr )
            {
                // The count equals NumBuffers.
                ulElementCount = l_pObject.NumBuffers * 4 / 4;
                l_pObject.pOffsets  = new uint [ulElementCount];
                // Offsets end the record.
                LoadArray(ref l_pObject.pOffsets , ulElementCount, file);
            }

			//////////////////////////////////////////////////////////////////////////
			// Return the structure
			return l_pObject;
		}

		/// <summary>
		/// Encode a ID3D10DEVICE1_IASETVERTEXBUFFERS class to a byte array
		/// </summary>
		public static byte[] EncodeID3D10DEVICE1_IASETVERTEXBUFFERS(ID3D10DEVICE1_IASETVERTEXBUFFERS in_pObject)
		{
			// The same count is recomputed for each array.
			uint ulElementCount = 0;
			//////////////////////////////////////////////////////////////////////////

			byte[] l_Data = new byte[in_pObject.EncodeSize];

			//////////////////////////////////////////////////////////////////////////
			// Create a memory stream and a file writer
			MemoryStream  mem = new MemoryStream(l_Data , 0,l_Data .Length);
			// The write order must match LoadID3D10DEVICE1_IASETVERTEXBUFFERS.
			BinaryWriter file = new BinaryWriter((System.IO.Stream)mem);

			//////////////////////////////////////////////////////////////////////////
			// Save the parent id
			ulong ulPlaceholder = in_pObject.ParentId;
			// The parent id is widened to 8 bytes.
			file.Write(ulPlaceholder);

			//////////////////////////////////////////////////////////////////////////
			// Save the object id
			ulPlaceholder = in_pObject.ObjectId;
			// The object id is widened to 8 bytes.
			file.Write(ulPlaceholder);

			//////////////////////////////////////////////////////////////////////////
			// Save the structure
			file.Write(in_pObject.StartSlot);
			// NumBuffers is written before the arrays it sizes.
			file.Write(in_pObject.NumBuffers);
            // The flag byte is always written.
            file.Write(in_pObject.bppVertexBuffersPtr );
            if (in_pObject.bppVertexBuffersPtr )
            {
                // For example, 4 buffers give 32 bytes of handles.
                ulElementCount = in_pObject.NumBuffers * 8 / 8;

				//////////////////////////////////////////////////////////////////////////
				// Copy the elements to a 64-bit array
                ulong[] TEMP = new ulong[ulElementCount];
				// Create a local 64-bit array
				CopyArray32to64(in_pObject.ppVertexBuffers , ref TEMP, ulElementCount);
				// The handles are written as 64-bit values.
				EncodeArray(file, TEMP, ulElementCount);
			}

			///////////////////////////////////////////////////////////////////////////
			// Save pStrides (Boolean Pointer)
            file.Write(in_pObject.bpStridesPtr );
            // Strides are written only when flagged.
            if (in_pObject.bpStridesPtr )
            {
                // The count equals NumBuffers.
                ulElementCount = in_pObject.NumBuffers * 4 / 4;
                // pStrides must hold at least NumBuffers entries when the flag is set.
                EncodeArray(file, in_pObject.pStrides , ulElementCount);
            }

			///////////////////////////////////////////////////////////////////////////
			// Save pOffsets (Boolean Pointer)
            file.Write(in_pObject.bpOffsetsPtr );
            // Offsets are written only when flagged.
            if (in_pObject.bpOffsetsPtr )
            {
                // The count equals NumBuffers.
                ulElementCount = in_pObject.NumBuffers * 4 / 4;
                // pOffsets must hold at least NumBuffers entries when the flag is set.
                EncodeArray(file, in_pObject.pOffsets , ulElementCount);
            }

			// The returned buffer is EncodeSize bytes long.
			return l_Data;
		}


		/// <summary>
		/// Load an ID3D10DEVICE1_OMGETBLENDSTATE class
		/// </summary>
		/// <returns>Returns an ID3D10DEVICE1_OMGETBLENDSTATE class containing the structure that was loaded</returns>
		public static ID3D10DEVICE1_OMGETBLENDSTATE LoadID3D10DEVICE1_OMGETBLENDSTATE(byte [] in_Data)
		{
			// The count is fixed at 4 for the blend factor, regardless of any other field.
			uint ulElementCount = 0;

			//////////////////////////////////////////////////////////////////////////
			// Create a structure to hold the definition
            ID3D10DEVICE1_OMGETBLENDSTATE l_pObject = new ID3D10DEVICE1_OMGETBLENDSTATE();

			//////////////////////////////////////////////////////////////////////////
            // Create a memory stream and a file reader
            MemoryStream mem = new MemoryStream(in_Data, 0, in_Data.Length);
            // The layout is the ids, an 8-byte blend state handle, a flagged set of 4 floats, and
            // a flagged sample mask.
            BinaryReader file = new BinaryReader((System.IO.Stream)mem);

			//////////////////////////////////////////////////////////////////////////
			// Load the parent id
			ulong ulPlaceholder = 0;
			// Stored as 8 bytes, and only the low 32 bits are kept.
			Load(ref ulPlaceholder, file);
			l_pObject.ParentId = (uint)ulPlaceholder;

			//////////////////////////////////////////////////////////////////////////
			// Load the object id
			ulPlaceholder = 0;
			// The object id is stored as 8 bytes and narrowed the same way.
			Load(ref ulPlaceholder, file);
			l_pObject.ObjectId = (uint)ulPlaceholder;

			//////////////////////////////////////////////////////////////////////////
			// Load ppBlendState (64-bit)
			ulPlaceholder = 0;
			// The blend state handle is 8 bytes, narrowed to 32 bits.
			Load(ref ulPlaceholder, file);
			// Truncate to a 32-bit address
			l_pObject.ppBlendState = (uint)ulPlaceholder;

			//////////////////////////////////////////////////////////////////////////
			// Load BlendFactor (Boolean Pointer)
            l_pObject.bBlendFactorPtr =  file.ReadBoolean();
            // When the flag is false, no float bytes follow and BlendFactor stays unassigned.
            if (l_pObject.bBlendFactorPtr )
            {
                // The blend factor always holds 4 floats, one per RGBA channel, which is 16 bytes.
                ulElementCount = 4;
                l_pObject.BlendFactor  = new float[ulElementCount];
                // The four floats are read in order.
                LoadArray(ref l_pObject.BlendFactor , ulElementCount, file);
            }

			///////////////////////////////////////////////////////////////////////////
			// Load pSampleMask (Boolean Pointer)
            l_pObject.bpSampleMaskPtr =  file.ReadBoolean();
            // The sample mask follows only when its flag byte is nonzero.
            if (l_pObject.bpSampleMaskPtr )
                Load(ref l_pObject.pSampleMask, file);

			//////////////////////////////////////////////////////////////////////////
			// Return the structure
			return l_pObject;
		}

		/// <summary>
		/// Encode a ID3D10DEVICE1_OMGETBLENDSTATE class to a byte array
		/// </summary>
		public static byte[] EncodeID3D10DEVICE1_OMGETBLENDSTATE(ID3D10DEVICE1_OMGETBLENDSTATE in_pObject)
		{
			// The count is fixed at 4 for the blend factor.
			uint ulElementCount = 0;
			//////////////////////////////////////////////////////////////////////////

			byte[] l_Data = new byte[in_pObject.EncodeSize];

			//////////////////////////////////////////////////////////////////////////
			// Create a memory stream and a file writer
			MemoryStream  mem = new MemoryStream(l_Data , 0,l_Data .Length);
			// The write order must match LoadID3D10DEVICE1_OMGETBLENDSTATE.
			BinaryWriter file = new BinaryWriter((System.IO.Stream)mem);

			//////////////////////////////////////////////////////////////////////////
			// Save the parent id
			ulong ulPlaceholder = in_pObject.ParentId;
			// The parent id is widened to 8 bytes.
			file.Write(ulPlaceholder);

			//////////////////////////////////////////////////////////////////////////
			// Save the object id
			ulPlaceholder = in_pObject.ObjectId;
			// The object id is widened to 8 bytes.
			file.Write(ulPlaceholder);

			//////////////////////////////////////////////////////////////////////////
			// Save ppBlendState (64-bit)
			ulPlaceholder = in_pObject.ppBlendState;
			// The blend state handle is widened to 8 bytes.
			file.Write(ulPlaceholder);

			///////////////////////////////////////////////////////////////////////////
			// Save BlendFactor (Boolean Pointer)
            file.Write(in_pObject.bBlendFactorPtr );
            // Exactly 4 floats are written when flagged, and BlendFactor must hold at least 4
            // entries.
            if (in_pObject.bBlendFactorPtr )
            {
                // This is the fixed RGBA count.
                ulElementCount = 4;
                // The four floats are written in order, 16 bytes in total.
                EncodeArray(file, in_pObject.BlendFactor , ulElementCount);
            }

			///////////////////////////////////////////////////////////////////////////
			// Save pSampleMask (Boolean Pointer)
            file.Write(in_pObject.bpSampleMaskPtr );
            // The mask is written only after its flag.
            if (in_pObject.bpSampleMaskPtr )
                file.Write(in_pObject.pSampleMask);

			// The returned buffer is EncodeSize bytes long.
			return l_Data;
		}


		/// <summary>
		/// Load an ID3D10DEVICE1_OMGETDEPTHSTENCILSTATE class
		/// </summary>
		/// <returns>Returns an ID3D10DEVICE1_OMGETDEPTHSTENCILSTATE class containing the structure that was loaded</returns>
		public static ID3D10DEVICE1_OMGETDEPTHSTENCILSTATE LoadID3D10DEVICE1_OMGETDEPTHSTENCILSTATE(byte [] in_Data)
		{
			//////////////////////////////////////////////////////////////////////////
			// Create a structure to hold the definition
            ID3D10DEVICE1_OMGETDEPTHSTENCILSTATE l_pObject = new ID3D10DEVICE1_OMGETDEPTHSTENCILSTATE();

			//////////////////////////////////////////////////////////////////////////
			// Create a memory stream and a file reader
            MemoryStream mem = new MemoryStream(in_Data, 0, in_Data.Length);
            // The layout is the ids, an 8-byte depth-stencil handle, and a flagged stencil
            // reference.
            BinaryReader file = new BinaryReader((System.IO.Stream)mem);

			//////////////////////////////////////////////////////////////////////////
			// Load the parent id
			ulong ulPlaceholder = 0;
			// Stored as 8 bytes, and only the low 32 bits are kept.
			Load(ref ulPlaceholder, file);
			l_pObject.ParentId = (uint)ulPlaceholder;

			//////////////////////////////////////////////////////////////////////////
			// Load the object id
			ulPlaceholder = 0;
			// The object id is stored as 8 bytes and narrowed the same way.
			Load(ref ulPlaceholder, file);
			l_pObject.ObjectId = (uint)ulPlaceholder;

			//////////////////////////////////////////////////////////////////////////
			// Load ppDepthStencilState (64-bit)
			ulPlaceholder = 0;
			// The depth-stencil handle is 8 bytes, narrowed to 32 bits.
			Load(ref ulPlaceholder, file);
			// Truncate to a 32-bit address
			l_pObject.ppDepthStencilState = (uint)ulPlaceholder;

			//////////////////////////////////////////////////////////////////////////
			// Load StencilRef (Boolean Pointer)
            l_pObject.bpStencilRefPtr =  file.ReadBoolean();
            // The stencil reference follows only when its flag is set. Otherwise it keeps its
            // default.
            if (l_pObject.bpStencilRefPtr )
                Load(ref l_pObject.pStencilRef, file);

			//////////////////////////////////////////////////////////////////////////
			// Return the structure
			return l_pObject;
		}

		/// <summary>
		/// Encode a ID3D10DEVICE1_OMGETDEPTHSTENCILSTATE class to a byte array
		/// </summary>
		public static byte[] EncodeID3D10DEVICE1_OMGETDEPTHSTENCILSTATE(ID3D10DEVICE1_OMGETDEPTHSTENCILSTATE in_pObject)
		{
			//////////////////////////////////////////////////////////////////////////

			byte[] l_Data = new byte[in_pObject.EncodeSize];

			//////////////////////////////////////////////////////////////////////////
			// Create a memory stream and a file writer
            MemoryStream mem = new MemoryStream(l_Data, 0, l_Data.Length);
            // The write order must match LoadID3D10DEVICE1_OMGETDEPTHSTENCILSTATE.
            BinaryWriter file = new BinaryWriter((System.IO.Stream)mem);

			//////////////////////////////////////////////////////////////////////////
			// Save the parent id
			ulong ulPlaceholder = in_pObject.ParentId;
			// The parent id is widened to 8 bytes.
			file.Write(ulPlaceholder);

			//////////////////////////////////////////////////////////////////////////
			// Save the object id
			ulPlaceholder = in_pObject.ObjectId;
			// The object id is widened to 8 bytes.
			file.Write(ulPlaceholder);

			//////////////////////////////////////////////////////////////////////////
			// Save ppDepthStencilState (64-bit)
			ulPlaceholder = in_pObject.ppDepthStencilState;
			// The depth-stencil handle is widened to 8 bytes.
			file.Write(ulPlaceholder);

			///////////////////////////////////////////////////////////////////////////
			// Save StencilRef (Boolean Pointer)
            file.Write(in_pObject.bpStencilRefPtr );
            // The value is written only after its flag.
            if (in_pObject.bpStencilRefPtr )
                file.Write(in_pObject.pStencilRef);

			// The returned buffer is EncodeSize bytes long.
			return l_Data;
		}


		/// <summary>
		/// Load an ID3D10DEVICE1_OMGETRENDERTARGETS class
		/// </summary>
		/// <returns>Returns an ID3D10DEVICE1_OMGETRENDERTARGETS class containing the structure that was loaded</returns>
		public static ID3D10DEVICE1_OMGETRENDERTARGETS LoadID3D10DEVICE1_OMGETRENDERTARGETS(byte [] in_Data)
		{
			// Holds the number of render target handles, taken from NumViews.
			uint ulElementCount = 0;

			//////////////////////////////////////////////////////////////////////////
			// Create a structure to hold the definition
            ID3D10DEVICE1_OMGETRENDERTARGETS l_pObject = new ID3D10DEVICE1_OMGETRENDERTARGETS();

			//////////////////////////////////////////////////////////////////////////
            // Create a memory stream and a file reader
            MemoryStream mem = new MemoryStream(in_Data, 0, in_Data.Length);
            // The layout is the ids, NumViews, a flagged handle array, and then an unflagged
            // 8-byte depth-stencil view handle.
            BinaryReader file = new BinaryReader((System.IO.Stream)mem);

			//////////////////////////////////////////////////////////////////////////
			// Load the parent id
			ulong ulPlaceholder = 0;
			// Stored as 8 bytes, and only the low 32 bits are kept.
			Load(ref ulPlaceholder, file);
			l_pObject.ParentId = (uint)ulPlaceholder;

			//////////////////////////////////////////////////////////////////////////
			// Load the object id
			ulPlaceholder = 0;
			// The object id is stored as 8 bytes and narrowed the same way.
			Load(ref ulPlaceholder, file);
			l_pObject.ObjectId = (uint)ulPlaceholder;

			//////////////////////////////////////////////////////////////////////////
			// Load in the structure
            Load(ref l_pObject.NumViews, file);
            // Even when this flag is false, the depth-stencil handle still follows.
            l_pObject.bppRenderTargetViewsPtr =  file.ReadBoolean();
            if (l_pObject.bppRenderTargetViewsPtr )
            {
                // The count equals NumViews. For example, 2 views read 16 bytes.
                ulElementCount = l_pObject.NumViews * 8 / 8;

				// Create a temporary array for the loading
                ulong[] TEMP = new ulong[ulElementCount];
				// The render target handles are 8 bytes each.
				LoadArray(ref TEMP, ulElementCount, file);
				
				// Copy the elements to a 32-bit compatible array
				// Create a local 32-bit array
                l_pObject.ppRenderTargetViews  = new uint[ulElementCount];
                // Each handle is narrowed to its low 32 bits.
                CopyArray64to32(TEMP, ref l_pObject.ppRenderTargetViews , ulElementCount);
            }

			// The depth-stencil view handle is always present, after any render target handles.
			ulPlaceholder = 0;
			// The handle is read as 8 bytes and only the low 32 bits are kept.
			Load(ref ulPlaceholder, file);
			// Truncate to a 32-bit address
			l_pObject.ppDepthStencilView = (uint)ulPlaceholder;

			//////////////////////////////////////////////////////////////////////////
			// Return the structure
			return l_pObject;
		}

		/// <summary>
		/// Encode a ID3D10DEVICE1_OMGETRENDERTARGETS class to a byte array
		/// </summary>
		public static byte[] EncodeID3D10DEVICE1_OMGETRENDERTARGETS(ID3D10DEVICE1_OMGETRENDERTARGETS in_pObject)
		{
			// Holds the number of render target handles, taken from NumViews.
			uint ulElementCount = 0;
			//////////////////////////////////////////////////////////////////////////

			byte[] l_Data = new byte[in_pObject.EncodeSize];

			//////////////////////////////////////////////////////////////////////////
			// Create a memory stream and a file writer
			MemoryStream  mem = new MemoryStream(l_Data , 0,l_Data .Length);
			// The write order must match LoadID3D10DEVICE1_OMGETRENDERTARGETS.
			BinaryWriter file = new BinaryWriter((System.IO.Stream)mem);

			//////////////////////////////////////////////////////////////////////////
			// Save the parent id
			ulong ulPlaceholder = in_pObject.ParentId;
			// The parent id is widened to 8 bytes.
			file.Write(ulPlaceholder);

			//////////////////////////////////////////////////////////////////////////
			// Save the object id
			ulPlaceholder = in_pObject.ObjectId;
			// The object id is widened to 8 bytes.
			file.Write(ulPlaceholder);

			//////////////////////////////////////////////////////////////////////////
			// Save the structure
			file.Write(in_pObject.NumViews);
            // The flag byte is always written.
            file.Write(in_pObject.bppRenderTargetViewsPtr );
            if (in_pObject.bppRenderTargetViewsPtr )
            {
                // For example, 2 views give 16 bytes of handles.
                ulElementCount = in_pObject.NumViews * 8 / 8;

				//////////////////////////////////////////////////////////////////////////
				// Copy the elements to a 64-bit array
                ulong[] TEMP = new ulong[ulElementCount];
				// Create a local 64-bit array
				CopyArray32to64(in_pObject.ppRenderTargetViews , ref TEMP, ulElementCount);
				// The handles are written as 64-bit values.
				EncodeArray(file, TEMP, ulElementCount);
			}

			// The depth-stencil view handle is written last and unconditionally.
			ulPlaceholder = in_pObject.ppDepthStencilView;
			// The handle is widened to 8 bytes.
			file.Write(ulPlaceholder);

			// The returned buffer is EncodeSize bytes long.
			return l_Data;
		}


		/// <summary>
		/// Load an ID3D10DEVICE1_OMSETBLENDSTATE class
		/// </summary>
		/// <returns>Returns an ID3D10DEVICE1_OMSETBLENDSTATE class containing the structure that was loaded</returns>
		public static ID3D10DEVICE1_OMSETBLENDSTATE LoadID3D10DEVICE1_OMSETBLENDSTATE(byte [] in_Data)
		{
			// The count is fixed at 4 for the blend factor.
			uint ulElementCount = 0;

			//////////////////////////////////////////////////////////////////////////
			// Create a structure to hold the definition
            ID3D10DEVICE1_OMSETBLENDSTATE l_pObject = new ID3D10DEVICE1_OMSETBLENDSTATE();

			//////////////////////////////////////////////////////////////////////////
            // Create a memory stream and a file reader
            MemoryStream mem = new MemoryStream(in_Data, 0, in_Data.Length);
            // The layout is the ids, an 8-byte blend state handle, a flagged set of 4 floats, and
            // an unflagged sample mask.
            BinaryReader file = new BinaryReader((System.IO.Stream)mem);

			//////////////////////////////////////////////////////////////////////////
			// Load the parent id
			ulong ulPlaceholder = 0;
			// Stored as 8 bytes, and only the low 32 bits are kept.
			Load(ref ulPlaceholder, file);
			l_pObject.ParentId = (uint)ulPlaceholder;

			//////////////////////////////////////////////////////////////////////////
			// Load the object id
			ulPlaceholder = 0;
			// The object id is stored as 8 bytes and narrowed the same way.
			Load(ref ulPlaceholder, file);
			l_pObject.ObjectId = (uint)ulPlaceholder;

			//////////////////////////////////////////////////////////////////////////
			// Load pBlendState (64-bit)
			ulPlaceholder = 0;
			// The blend state handle is 8 bytes, narrowed to 32 bits.
			Load(ref ulPlaceholder, file);
			// Truncate to a 32-bit address
			l_pObject.pBlendState = (uint)ulPlaceholder;

			//////////////////////////////////////////////////////////////////////////
			// Load BlendFactor (Boolean Pointer)
            l_pObject.bBlendFactorPtr =  file.ReadBoolean();
            // When the flag is false, the floats are skipped and the sample mask is read next.
            if (l_pObject.bBlendFactorPtr )
            {
                // The blend factor always holds 4 floats.
                ulElementCount = 4;
                l_pObject.BlendFactor  = new float[ulElementCount];
                // The four floats are read in order, 16 bytes in total.
                LoadArray(ref l_pObject.BlendFactor , ulElementCount, file);
            }

			// The sample mask is always present in this record, unlike the flagged mask in
			// OMGETBLENDSTATE.
			Load(ref l_pObject.SampleMask, file);

			//////////////////////////////////////////////////////////////////////////
			// Return the structure
			return l_pObject;
		}

		/// <summary>
		/// Encode a ID3D10DEVICE1_OMSETBLENDSTATE class to a byte array
		/// </summary>
		public static byte[] EncodeID3D10DEVICE1_OMSETBLENDSTATE(ID3D10DEVICE1_OMSETBLENDSTATE in_pObject)
		{
			// The count is fixed at 4 for the blend factor.
			uint ulElementCount = 0;
			//////////////////////////////////////////////////////////////////////////

			byte[] l_Data = new byte[in_pObject.EncodeSize];

			//////////////////////////////////////////////////////////////////////////
			// Create a memory stream and a file writer
			MemoryStream  mem = new MemoryStream(l_Data , 0,l_Data .Length);
			// The write order must match LoadID3D10DEVICE1_OMSETBLENDSTATE.
			BinaryWriter file = new BinaryWriter((System.IO.Stream)mem);

			//////////////////////////////////////////////////////////////////////////
			// Save the parent id
			ulong ulPlaceholder = in_pObject.ParentId;
			// The parent id is widened to 8 bytes.
			file.Write(ulPlaceholder);

			//////////////////////////////////////////////////////////////////////////
			// Save the object id
			ulPlaceholder = in_pObject.ObjectId;
			// The object id is widened to 8 bytes.
			file.Write(ulPlaceholder);

			//////////////////////////////////////////////////////////////////////////
			// Save pBlendState (64-bit)
			ulPlaceholder = in_pObject.pBlendState;
			// The blend state handle is widened to 8 bytes.
			file.Write(ulPlaceholder);

			///////////////////////////////////////////////////////////////////////////
			// Save BlendFactor (Boolean Pointer)
            file.Write(in_pObject.bBlendFactorPtr );
            // BlendFactor must hold at least 4 entries when the flag is set.
            if (in_pObject.bBlendFactorPtr )
            {
                // This is the fixed RGBA count.
                ulElementCount = 4;
                // The four floats are written, 16 bytes in total.
                EncodeArray(file, in_pObject.BlendFactor , ulElementCount);
            }

			// The sample mask is written unconditionally, with no flag byte.
			file.Write(in_pObject.SampleMask);

			// The returned buffer is EncodeSize bytes long.
			return l_Data;
		}


		/// <summary>
		/// Load an ID3D10DEVICE1_OMSETDEPTHSTENCILSTATE class
		/// </summary>
		/// <returns>Returns an ID3D10DEVICE1_OMSETDEPTHSTENCILSTATE class containing the structure that was loaded</returns>
		public static ID3D10DEVICE1_OMSETDEPTHSTENCILSTATE LoadID3D10DEVICE1_OMSETDEPTHSTENCILSTATE(byte [] in_Data)
		{
			//////////////////////////////////////////////////////////////////////////
			// Create a structure to hold the definition
            ID3D10DEVICE1_OMSETDEPTHSTENCILSTATE l_pObject = new ID3D10DEVICE1_OMSETDEPTHSTENCILSTATE();

			//////////////////////////////////////////////////////////////////////////
			// Create a memory stream and a file reader
            MemoryStream mem = new MemoryStream(in_Data, 0, in_Data.Length);
            // The layout is the ids, an 8-byte depth-stencil handle, and an unflagged stencil
            // reference.
            BinaryReader file = new BinaryReader((System.IO.Stream)mem);

			//////////////////////////////////////////////////////////////////////////
			// Load the parent id
			ulong ulPlaceholder = 0;
			// Stored as 8 bytes, and only the low 32 bits are kept.
			Load(ref ulPlaceholder, file);
			l_pObject.ParentId = (uint)ulPlaceholder;

			//////////////////////////////////////////////////////////////////////////
			// Load the object id
			ulPlaceholder = 0;
			// The object id is stored as 8 bytes and narrowed the same way.
			Load(ref ulPlaceholder, file);
			l_pObject.ObjectId = (uint)ulPlaceholder;

			//////////////////////////////////////////////////////////////////////////
			// Load pDepthStencilState (64-bit)
			ulPlaceholder = 0;
			// The handle is read as 8 bytes and narrowed to 32 bits.
			Load(ref ulPlaceholder, file);
			// Truncate to a 32-bit address
			l_pObject.pDepthStencilState = (uint)ulPlaceholder;

			// The stencil reference is always present here, with no flag byte.
			Load(ref l_pObject.StencilRef, file);

			//////////////////////////////////////////////////////////////////////////
			// Return the structure
			return l_pObject;
		}

		/// <summary>
		/// Encode a ID3D10DEVICE1_OMSETDEPTHSTENCILSTATE class to a byte array
		/// </summary>
		public static byte[] EncodeID3D10DEVICE1_OMSETDEPTHSTENCILSTATE(ID3D10DEVICE1_OMSETDEPTHSTENCILSTATE in_pObject)
		{
			//////////////////////////////////////////////////////////////////////////

			byte[] l_Data = new byte[in_pObject.EncodeSize];

			//////////////////////////////////////////////////////////////////////////
			// Create a memory stream and a file writer
            MemoryStream mem = new MemoryStream(l_Data, 0, l_Data.Length);
            // The write order must match LoadID3D10DEVICE1_OMSETDEPTHSTENCILSTATE.
            BinaryWriter file = new BinaryWriter((System.IO.Stream)mem);

			//////////////////////////////////////////////////////////////////////////
			// Save the parent id
			ulong ulPlaceholder = in_pObject.ParentId;
			// The parent id is widened to 8 bytes.
			file.Write(ulPlaceholder);

			//////////////////////////////////////////////////////////////////////////
			// Save the object id
			ulPlaceholder = in_pObject.ObjectId;
			// The object id is widened to 8 bytes.
			file.Write(ulPlaceholder);

			//////////////////////////////////////////////////////////////////////////
			// Save pDepthStencilState (64-bit)
			ulPlaceholder = in_pObject.pDepthStencilState;
			// The depth-stencil handle is widened to 8 bytes.
			file.Write(ulPlaceholder);

			// The stencil reference is written unconditionally.
			file.Write(in_pObject.StencilRef);

			// The returned buffer is EncodeSize bytes long.
			return l_Data;
		}



		/// <summary>
		/// Load an ID3D10DEVICE1_OMSETRENDERTARGETS class
		/// </summary>
		/// <returns>Returns an ID3D10DEVICE1_OMSETRENDERTARGETS class containing the structure that was loaded</returns>
		public static ID3D10DEVICE1_OMSETRENDERTARGETS LoadID3D10DEVICE1_OMSETRENDERTARGETS(byte [] in_Data)
		{
			// Holds the number of render target handles, taken from NumViews.
			uint ulElementCount = 0;

			//////////////////////////////////////////////////////////////////////////
			// Create a structure to hold the definition
            ID3D10DEVICE1_OMSETRENDERTARGETS l_pObject = new ID3D10DEVICE1_OMSETRENDERTARGETS();

			//////////////////////////////////////////////////////////////////////////
            // Create a memory stream and a file reader
            MemoryStream mem = new MemoryStream(in_Data, 0, in_Data.Length);
            // The layout matches OMGETRENDERTARGETS: the ids, NumViews, a flagged handle array,
            // and then the depth-stencil view handle.
            BinaryReader file = new BinaryReader((System.IO.Stream)mem);

			//////////////////////////////////////////////////////////////////////////
			// Load the parent id
			ulong ulPlaceholder = 0;
			// Stored as 8 bytes, and only the low 32 bits are kept.
			Load(ref ulPlaceholder, file);
			l_pObject.ParentId = (uint)ulPlaceholder;

			//////////////////////////////////////////////////////////////////////////
			// Load the object id
			ulPlaceholder = 0;
			// The object id is stored as 8 bytes and narrowed the same way.
			Load(ref ulPlaceholder, file);
			l_pObject.ObjectId = (uint)ulPlaceholder;

			//////////////////////////////////////////////////////////////////////////
			// Load in the structure
            Load(ref l_pObject.NumViews, file);
            // Even when this flag is false, the depth-stencil view handle is still read
            // afterwards.
            l_pObject.bppRenderTargetViewsPtr =  file.ReadBoolean();
            if (l_pObject.bppRenderTargetViewsPtr )
            {
                // The count equals NumViews. For example, 3 views read 24 bytes.
                ulElementCount = l_pObject.NumViews * 8 / 8;

				// Create a temporary array for the loading
                ulong[] TEMP = new ulong[ulElementCount];
				// The render target handles are 8 bytes each.
				LoadArray(ref TEMP, ulElementCount, file);
				
				// Copy the elements to a 32-bit compatible array
				// Create a local 32-bit array
                l_pObject.ppRenderTargetViews  = new uint[ulElementCount];
                // Each handle is narrowed to its low 32 bits.
                CopyArray64to32(TEMP, ref l_pObject.ppRenderTargetViews , ulElementCount);
            }

			// The depth-stencil view handle always ends the record.
			ulPlaceholder = 0;
			// The handle is read as 8 bytes and only the low 32 bits are kept.
			Load(ref ulPlaceholder, file);
			// Truncate to a 32-bit address
			l_pObject.pDepthStencilView = (uint)ulPlaceholder;

			//////////////////////////////////////////////////////////////////////////
			// Return the structure
			return l_pObject;
		}
	}
}
