/*
 * Converts recorded Direct3D 11 device-context calls to and from flat byte arrays in little-endian
 * order. The calls covered are the compute-stage binding setters, dispatch and draw calls, and a
 * domain-stage constant-buffer query. Each Encode method fills a fixed array of the record's
 * EncodeSize bytes through a BinaryWriter. The matching Load method walks a BinaryReader over the
 * same bytes in the same field order, so the two must always change together. Identifiers and
 * handles are cast to ulong when written and narrowed with a uint cast on load. Each optional
 * array follows a one-byte presence flag and is written or read only when that flag is true.
 */
using System.IO;

namespace Database.Liaisons.DX11
{
    public partial class DX11PayloadLoader
    {
		// ID3D11DEVICECONTEXT_CSSETCONSTANTBUFFERS

		public static byte[] EncodeID3D11DEVICECONTEXT_CSSETCONSTANTBUFFERS( ID3D11DEVICECONTEXT_CSSETCONSTANTBUFFERS in_pObject )
		{
			// The array length comes from EncodeSize, which must cover every byte written below.
			// The MemoryStream wraps this fixed array and cannot grow, so a size that is too small
			// makes a write throw. Any spare bytes stay zero.
			byte[] data = new byte[ in_pObject.EncodeSize ];
			uint i = 0;

			MemoryStream ms = new MemoryStream( data, 0, data.Length );
			BinaryWriter writer = new BinaryWriter( ms );

			// Identifiers are cast to ulong so each one takes eight bytes. The Load methods in
			// this class read such fields back as 64-bit values and keep only the low 32 bits.
			writer.Write((ulong)in_pObject.ParentId );
			writer.Write((ulong)in_pObject.ObjectId );
			// StartSlot and NumBuffers go through the BinaryWriter overload that matches their
			// field types, so their byte widths follow those types.
			writer.Write( in_pObject.StartSlot );
			writer.Write( in_pObject.NumBuffers );
			// Presence flag, written as a single byte of 1 or 0. It decides whether the handle
			// array follows, so a reader must check it before expecting any handles.
			writer.Write( in_pObject.bppConstantBuffersPtr );

			if( in_pObject.bppConstantBuffersPtr ) {
				// Multiplying by the eight-byte ulong size and then dividing by eight gives
				// NumBuffers back. For example, NumBuffers = 3 gives 24 / 8 = 3 elements, which
				// take 24 bytes once widened.
				i = ( in_pObject.NumBuffers * (uint)sizeof( ulong ) ) / 8;

				// Handles are copied from the 32-bit source array into a 64-bit scratch array, so
				// each goes out as eight bytes. This matches the 64-bit handle entries that the
				// Load methods here read.
				ulong[] long_constantbufferspptr = new ulong[ i ];
				CopyArray32to64( in_pObject.ppConstantBuffers, ref long_constantbufferspptr, i );


				// Writes i elements in order straight after the flag. When the flag is false
				// nothing is written here, and the record ends at the flag byte.
				EncodeArray<ulong>( writer, long_constantbufferspptr, i );
			}

			// The whole backing array is returned, not just the bytes written, so its length
			// always equals EncodeSize.
			return data;
		}
		
		// ID3D11DEVICECONTEXT_CSSETSAMPLERS

		public static ID3D11DEVICECONTEXT_CSSETSAMPLERS LoadID3D11DEVICECONTEXT_CSSETSAMPLERS( byte[] in_Data )
		{
			uint i = 0;
			// Fields are read strictly in the order EncodeID3D11DEVICECONTEXT_CSSETSAMPLERS writes
			// them. If the data ends before the flag, ReadBoolean throws EndOfStreamException.
			MemoryStream ms = new MemoryStream( in_Data, 0, in_Data.Length );
			BinaryReader reader = new BinaryReader( ms );

			ID3D11DEVICECONTEXT_CSSETSAMPLERS item = new ID3D11DEVICECONTEXT_CSSETSAMPLERS();

			ulong long_parentcontextid = 0;
			Load( ref long_parentcontextid, reader );
			// The uint cast keeps only the low 32 bits of the 64-bit wire value. Under default
			// unchecked arithmetic a larger value is truncated rather than rejected.
			item.ParentId = (uint)long_parentcontextid;

			ulong long_objectcontextid = 0;
			Load( ref long_objectcontextid, reader );
			item.ObjectId = (uint)long_objectcontextid;

			Load( ref item.StartSlot, reader );
			Load( ref item.NumSamplers, reader );
			// Any nonzero byte reads as true. The flag comes after NumSamplers, and the array
			// length below depends on that count.
			item.bppSamplersPtr = reader.ReadBoolean();

			if( item.bppSamplersPtr == true ) {
				// Same length rule as the encoder, NumSamplers * 8 / 8. For example, NumSamplers =
				// 2 gives 2 elements, read as 16 bytes.
				i = ( item.NumSamplers * (uint)sizeof( ulong ) ) / 8;


				ulong[] long_samplerspptr = new ulong[ i ];
				// Reads i 64-bit handles into a scratch array before narrowing them, which moves
				// the stream on by 8 * i bytes.
				LoadArray<ulong>( ref long_samplerspptr, i, reader );

				// When the flag is false, ppSamplers is not assigned in this method.
				item.ppSamplers = new uint[ i ];
				// Narrows each 64-bit handle into the 32-bit array held by the record, the reverse
				// of the CopyArray32to64 step in the encoder.
				CopyArray64to32( long_samplerspptr, ref item.ppSamplers, i );
			}

			return item;
		}

		/// <summary>
		/// Layout: ParentId and ObjectId at eight bytes each, then StartSlot, NumSamplers and the
		/// one-byte flag, then NumSamplers eight-byte handles when the flag is true.
		/// LoadID3D11DEVICECONTEXT_CSSETSAMPLERS expects exactly this order.
		/// </summary>
		public static byte[] EncodeID3D11DEVICECONTEXT_CSSETSAMPLERS( ID3D11DEVICECONTEXT_CSSETSAMPLERS in_pObject )
		{
			byte[] data = new byte[ in_pObject.EncodeSize ];
			uint i = 0;

			MemoryStream ms = new MemoryStream( data, 0, data.Length );
			BinaryWriter writer = new BinaryWriter( ms );

			writer.Write((ulong)in_pObject.ParentId );
			writer.Write((ulong)in_pObject.ObjectId );
			writer.Write( in_pObject.StartSlot );
			writer.Write( in_pObject.NumSamplers );
			writer.Write( in_pObject.bppSamplersPtr );

			if( in_pObject.bppSamplersPtr ) {
				i = ( in_pObject.NumSamplers * (uint)sizeof( ulong ) ) / 8;

				ulong[] long_samplerspptr = new ulong[ i ];
				// Widening copy, so the handles take the eight-byte slots the loader reads.
				CopyArray32to64( in_pObject.ppSamplers, ref long_samplerspptr, i );


				EncodeArray<ulong>( writer, long_samplerspptr, i );
			}

			return data;
		}
		
		// ID3D11DEVICECONTEXT_CSSETSHADER

		public static ID3D11DEVICECONTEXT_CSSETSHADER LoadID3D11DEVICECONTEXT_CSSETSHADER( byte[] in_Data )
		{
			uint i = 0;
			MemoryStream ms = new MemoryStream( in_Data, 0, in_Data.Length );
			BinaryReader reader = new BinaryReader( ms );

			// This record has no start slot. A shader handle sits between ObjectId and the
			// class-instance count instead.
			ID3D11DEVICECONTEXT_CSSETSHADER item = new ID3D11DEVICECONTEXT_CSSETSHADER();

			ulong long_parentcontextid = 0;
			Load( ref long_parentcontextid, reader );
			item.ParentId = (uint)long_parentcontextid;

			ulong long_objectcontextid = 0;
			Load( ref long_objectcontextid, reader );
			item.ObjectId = (uint)long_objectcontextid;

			// The shader handle is stored as a 64-bit value, like the identifiers, and narrowed
			// the same way.
			ulong long_pcomputeshader = 0;
			Load( ref long_pcomputeshader, reader );
			item.pComputeShader = (uint)long_pcomputeshader;

			Load( ref item.NumClassInstances, reader );
			// When this flag is false, no handle bytes follow and ppClassInstances is not assigned
			// here.
			item.bppClassInstancesPtr = reader.ReadBoolean();

			if( item.bppClassInstancesPtr == true ) {
				// For example, NumClassInstances = 4 gives (4 * 8) / 8 = 4 handles, which take 32
				// bytes on the wire.
				i = ( item.NumClassInstances * (uint)sizeof( ulong ) ) / 8;


				ulong[] long_classinstancespptr = new ulong[ i ];
				LoadArray<ulong>( ref long_classinstancespptr, i, reader );

				item.ppClassInstances = new uint[ i ];
				// Narrowing copy into the record's 32-bit class-instance array.
				CopyArray64to32( long_classinstancespptr, ref item.ppClassInstances, i );
			}

			return item;
		}

		/// <summary>
		/// Layout mirrors LoadID3D11DEVICECONTEXT_CSSETSHADER: two identifiers, the shader handle
		/// widened to eight bytes, NumClassInstances, the flag, then the optional widened handle
		/// array.
		/// </summary>
		public static byte[] EncodeID3D11DEVICECONTEXT_CSSETSHADER( ID3D11DEVICECONTEXT_CSSETSHADER in_pObject )
		{
			byte[] data = new byte[ in_pObject.EncodeSize ];
			uint i = 0;

			MemoryStream ms = new MemoryStream( data, 0, data.Length );
			BinaryWriter writer = new BinaryWriter( ms );

			writer.Write((ulong)in_pObject.ParentId );
			writer.Write((ulong)in_pObject.ObjectId );
			// Cast to ulong so the shader handle keeps the eight-byte slot the loader reads.
			writer.Write((ulong)in_pObject.pComputeShader );
			writer.Write( in_pObject.NumClassInstances );
			writer.Write( in_pObject.bppClassInstancesPtr );

			if( in_pObject.bppClassInstancesPtr ) {
				i = ( in_pObject.NumClassInstances * (uint)sizeof( ulong ) ) / 8;

				ulong[] long_classinstancespptr = new ulong[ i ];
				CopyArray32to64( in_pObject.ppClassInstances, ref long_classinstancespptr, i );


				EncodeArray<ulong>( writer, long_classinstancespptr, i );
			}

			return data;
		}
		
		// ID3D11DEVICECONTEXT_CSSETSHADERRESOURCES

		public static ID3D11DEVICECONTEXT_CSSETSHADERRESOURCES LoadID3D11DEVICECONTEXT_CSSETSHADERRESOURCES( byte[] in_Data )
		{
			uint i = 0;
			MemoryStream ms = new MemoryStream( in_Data, 0, in_Data.Length );
			BinaryReader reader = new BinaryReader( ms );

			ID3D11DEVICECONTEXT_CSSETSHADERRESOURCES item = new ID3D11DEVICECONTEXT_CSSETSHADERRESOURCES();

			ulong long_parentcontextid = 0;
			Load( ref long_parentcontextid, reader );
			item.ParentId = (uint)long_parentcontextid;

			ulong long_objectcontextid = 0;
			Load( ref long_objectcontextid, reader );
			item.ObjectId = (uint)long_objectcontextid;

			Load( ref item.StartSlot, reader );
			// NumViews sets the length of the optional view-handle array read below.
			Load( ref item.NumViews, reader );
			item.bppShaderResourceViewsPtr = reader.ReadBoolean();

			if( item.bppShaderResourceViewsPtr == true ) {
				// For example, NumViews = 5 gives 40 / 8 = 5 handles, read as 40 bytes.
				i = ( item.NumViews * (uint)sizeof( ulong ) ) / 8;


				ulong[] long_shaderresourceviewspptr = new ulong[ i ];
				LoadArray<ulong>( ref long_shaderresourceviewspptr, i, reader );

				item.ppShaderResourceViews = new uint[ i ];
				// Narrows the 64-bit handles into the record's 32-bit view array.
				CopyArray64to32( long_shaderresourceviewspptr, ref item.ppShaderResourceViews, i );
			}

			return item;
		}

		/// <summary>
		/// Same shape as the constant-buffer encoder: identifiers, StartSlot, NumViews, the flag,
		/// then the optional eight-byte view handles.
		/// </summary>
		public static byte[] EncodeID3D11DEVICECONTEXT_CSSETSHADERRESOURCES( ID3D11DEVICECONTEXT_CSSETSHADERRESOURCES in_pObject )
		{
			byte[] data = new byte[ in_pObject.EncodeSize ];
			uint i = 0;

			MemoryStream ms = new MemoryStream( data, 0, data.Length );
			BinaryWriter writer = new BinaryWriter( ms );

			writer.Write((ulong)in_pObject.ParentId );
			writer.Write((ulong)in_pObject.ObjectId );
			writer.Write( in_pObject.StartSlot );
			writer.Write( in_pObject.NumViews );
			writer.Write( in_pObject.bppShaderResourceViewsPtr );

			if( in_pObject.bppShaderResourceViewsPtr ) {
				i = ( in_pObject.NumViews * (uint)sizeof( ulong ) ) / 8;

				ulong[] long_shaderresourceviewspptr = new ulong[ i ];
				// Widening copy, so each view handle takes eight bytes, as the loader reads them.
				CopyArray32to64( in_pObject.ppShaderResourceViews, ref long_shaderresourceviewspptr, i );


				EncodeArray<ulong>( writer, long_shaderresourceviewspptr, i );
			}

			return data;
		}
		
		// ID3D11DEVICECONTEXT_CSSETUNORDEREDACCESSVIEWS

		public static ID3D11DEVICECONTEXT_CSSETUNORDEREDACCESSVIEWS LoadID3D11DEVICECONTEXT_CSSETUNORDEREDACCESSVIEWS( byte[] in_Data )
		{
			uint i = 0;
			MemoryStream ms = new MemoryStream( in_Data, 0, in_Data.Length );
			BinaryReader reader = new BinaryReader( ms );

			ID3D11DEVICECONTEXT_CSSETUNORDEREDACCESSVIEWS item = new ID3D11DEVICECONTEXT_CSSETUNORDEREDACCESSVIEWS();

			ulong long_parentcontextid = 0;
			Load( ref long_parentcontextid, reader );
			item.ParentId = (uint)long_parentcontextid;

			ulong long_objectcontextid = 0;
			Load( ref long_objectcontextid, reader );
			item.ObjectId = (uint)long_objectcontextid;

			Load( ref item.StartSlot, reader );
			Load( ref item.NumUAVs, reader );
			// This is only the first of two flags. Any view handles come between it and the second
			// flag.
			item.bppUnorderedAccessViewsPtr = reader.ReadBoolean();

			if( item.bppUnorderedAccessViewsPtr == true ) {
				// For example, NumUAVs = 3 gives 24 / 8 = 3 view handles.
				i = ( item.NumUAVs * (uint)sizeof( ulong ) ) / 8;


				ulong[] long_unorderedaccessviewspptr = new ulong[ i ];
				LoadArray<ulong>( ref long_unorderedaccessviewspptr, i, reader );

				item.ppUnorderedAccessViews = new uint[ i ];
				CopyArray64to32( long_unorderedaccessviewspptr, ref item.ppUnorderedAccessViews, i );
			}
			// The second flag is read whether or not the first was set. Its byte therefore lies
			// right after the view handles when they are present, and right after the first flag
			// otherwise.
			item.bpUAVInitialCountsPtr = reader.ReadBoolean();

			if( item.bpUAVInitialCountsPtr == true ) {
				// Initial counts are 32-bit values read straight into the record with no widening
				// step. (NumUAVs * 4) / 4 gives NumUAVs, so 3 UAVs give 3 counts, 12 bytes in all.
				i = ( item.NumUAVs * (uint)sizeof( int ) ) / 4;

				item.pUAVInitialCounts = new uint[ i ];
				LoadArray<uint>( ref item.pUAVInitialCounts, i, reader );
			}

			return item;
		}

		/// <summary>
		/// Layout: identifiers, StartSlot and NumUAVs, then the view flag and optional eight-byte
		/// handles, then the initial-count flag and optional four-byte counts. Both arrays take
		/// NumUAVs as their length.
		/// </summary>
		public static byte[] EncodeID3D11DEVICECONTEXT_CSSETUNORDEREDACCESSVIEWS( ID3D11DEVICECONTEXT_CSSETUNORDEREDACCESSVIEWS in_pObject )
		{
			byte[] data = new byte[ in_pObject.EncodeSize ];
			uint i = 0;

			MemoryStream ms = new MemoryStream( data, 0, data.Length );
			BinaryWriter writer = new BinaryWriter( ms );

			writer.Write((ulong)in_pObject.ParentId );
			writer.Write((ulong)in_pObject.ObjectId );
			writer.Write( in_pObject.StartSlot );
			writer.Write( in_pObject.NumUAVs );
			writer.Write( in_pObject.bppUnorderedAccessViewsPtr );

			if( in_pObject.bppUnorderedAccessViewsPtr ) {
				i = ( in_pObject.NumUAVs * (uint)sizeof( ulong ) ) / 8;

				ulong[] long_unorderedaccessviewspptr = new ulong[ i ];
				CopyArray32to64( in_pObject.ppUnorderedAccessViews, ref long_unorderedaccessviewspptr, i );


				EncodeArray<ulong>( writer, long_unorderedaccessviewspptr, i );
			}
			// Written whatever the first flag was, after the optional handle block, to match the
			// loader's second ReadBoolean.
			writer.Write( in_pObject.bpUAVInitialCountsPtr );

			if( in_pObject.bpUAVInitialCountsPtr ) {
				// sizeof(uint) is 4, so i equals NumUAVs.
				i = ( in_pObject.NumUAVs * (uint)sizeof( uint ) ) / 4;


				// The counts are passed as they are stored, with no widening, as the four-byte
				// values the loader reads back.
				EncodeArray<uint>( writer, in_pObject.pUAVInitialCounts, i );
			}

			return data;
		}
		
		// ID3D11DEVICECONTEXT_DISPATCH

		public static ID3D11DEVICECONTEXT_DISPATCH LoadID3D11DEVICECONTEXT_DISPATCH( byte[] in_Data )
		{
			// Dispatch and draw records start with a StateblockId ahead of ParentId and ObjectId,
			// unlike the binding records above. A reader must therefore know the record type
			// before parsing.
			MemoryStream ms = new MemoryStream( in_Data, 0, in_Data.Length );
			BinaryReader reader = new BinaryReader( ms );

			ID3D11DEVICECONTEXT_DISPATCH item = new ID3D11DEVICECONTEXT_DISPATCH();

			ulong long_stateblockid = 0;
			Load( ref long_stateblockid, reader );
			// Keeps the low 32 bits of the eight-byte state-block identifier.
			item.StateblockId = (uint)long_stateblockid;

			ulong long_parentcontextid = 0;
			Load( ref long_parentcontextid, reader );
			item.ParentId = (uint)long_parentcontextid;

			ulong long_objectcontextid = 0;
			Load( ref long_objectcontextid, reader );
			item.ObjectId = (uint)long_objectcontextid;

			// The three thread-group counts follow in X, Y, Z order with no flags or arrays, so
			// this record has a fixed layout.
			Load( ref item.ThreadGroupCountX, reader );
			Load( ref item.ThreadGroupCountY, reader );
			Load( ref item.ThreadGroupCountZ, reader );

			return item;
		}

		public static byte[] EncodeID3D11DEVICECONTEXT_DISPATCH( ID3D11DEVICECONTEXT_DISPATCH in_pObject )
		{
			byte[] data = new byte[ in_pObject.EncodeSize ];

			MemoryStream ms = new MemoryStream( data, 0, data.Length );
			BinaryWriter writer = new BinaryWriter( ms );

			// StateblockId goes first on the wire and is widened to eight bytes, like the other
			// identifiers.
			writer.Write((ulong)in_pObject.StateblockId );
			writer.Write((ulong)in_pObject.ParentId );
			writer.Write((ulong)in_pObject.ObjectId );
			writer.Write( in_pObject.ThreadGroupCountX );
			writer.Write( in_pObject.ThreadGroupCountY );
			writer.Write( in_pObject.ThreadGroupCountZ );

			return data;
		}
		
		// ID3D11DEVICECONTEXT_DISPATCHINDIRECT

		public static ID3D11DEVICECONTEXT_DISPATCHINDIRECT LoadID3D11DEVICECONTEXT_DISPATCHINDIRECT( byte[] in_Data )
		{
			MemoryStream ms = new MemoryStream( in_Data, 0, in_Data.Length );
			BinaryReader reader = new BinaryReader( ms );

			ID3D11DEVICECONTEXT_DISPATCHINDIRECT item = new ID3D11DEVICECONTEXT_DISPATCHINDIRECT();

			ulong long_stateblockid = 0;
			Load( ref long_stateblockid, reader );
			item.StateblockId = (uint)long_stateblockid;

			ulong long_parentcontextid = 0;
			Load( ref long_parentcontextid, reader );
			item.ParentId = (uint)long_parentcontextid;

			ulong long_objectcontextid = 0;
			Load( ref long_objectcontextid, reader );
			item.ObjectId = (uint)long_objectcontextid;

			// The argument-buffer handle takes an eight-byte slot and is narrowed like the
			// identifiers.
			ulong long_pbufferforargs = 0;
			Load( ref long_pbufferforargs, reader );
			item.pBufferForArgs = (uint)long_pbufferforargs;

			// The byte offset is read last, in the width of its field type.
			Load( ref item.AlignedByteOffsetForArgs, reader );

			return item;
		}

		public static byte[] EncodeID3D11DEVICECONTEXT_DISPATCHINDIRECT( ID3D11DEVICECONTEXT_DISPATCHINDIRECT in_pObject )
		{
			byte[] data = new byte[ in_pObject.EncodeSize ];

			MemoryStream ms = new MemoryStream( data, 0, data.Length );
			BinaryWriter writer = new BinaryWriter( ms );

			writer.Write((ulong)in_pObject.StateblockId );
			writer.Write((ulong)in_pObject.ParentId );
			writer.Write((ulong)in_pObject.ObjectId );
			// Widened to keep the eight-byte slot that LoadID3D11DEVICECONTEXT_DISPATCHINDIRECT
			// reads for the buffer handle.
			writer.Write((ulong)in_pObject.pBufferForArgs );
			writer.Write( in_pObject.AlignedByteOffsetForArgs );

			return data;
		}
		
		// ID3D11DEVICECONTEXT_DRAW

		public static ID3D11DEVICECONTEXT_DRAW LoadID3D11DEVICECONTEXT_DRAW( byte[] in_Data )
		{
			MemoryStream ms = new MemoryStream( in_Data, 0, in_Data.Length );
			BinaryReader reader = new BinaryReader( ms );

			ID3D11DEVICECONTEXT_DRAW item = new ID3D11DEVICECONTEXT_DRAW();

			ulong long_stateblockid = 0;
			Load( ref long_stateblockid, reader );
			item.StateblockId = (uint)long_stateblockid;

			ulong long_parentcontextid = 0;
			Load( ref long_parentcontextid, reader );
			item.ParentId = (uint)long_parentcontextid;

			ulong long_objectcontextid = 0;
			Load( ref long_objectcontextid, reader );
			item.ObjectId = (uint)long_objectcontextid;

			// Fields are read by position, with no tags. Reordering these reads without changing
			// the encoder would mismatch values without any error.
			Load( ref item.VertexCount, reader );
			Load( ref item.StartVertexLocation, reader );

			return item;
		}

		public static byte[] EncodeID3D11DEVICECONTEXT_DRAW( ID3D11DEVICECONTEXT_DRAW in_pObject )
		{
			byte[] data = new byte[ in_pObject.EncodeSize ];

			MemoryStream ms = new MemoryStream( data, 0, data.Length );
			BinaryWriter writer = new BinaryWriter( ms );

			writer.Write((ulong)in_pObject.StateblockId );
			writer.Write((ulong)in_pObject.ParentId );
			writer.Write((ulong)in_pObject.ObjectId );
			writer.Write( in_pObject.VertexCount );
			writer.Write( in_pObject.StartVertexLocation );

			return data;
		}
		
		// ID3D11DEVICECONTEXT_DRAWAUTO

		public static ID3D11DEVICECONTEXT_DRAWAUTO LoadID3D11DEVICECONTEXT_DRAWAUTO( byte[] in_Data )
		{
			MemoryStream ms = new MemoryStream( in_Data, 0, in_Data.Length );
			BinaryReader reader = new BinaryReader( ms );

			ID3D11DEVICECONTEXT_DRAWAUTO item = new ID3D11DEVICECONTEXT_DRAWAUTO();

			ulong long_stateblockid = 0;
			Load( ref long_stateblockid, reader );
			item.StateblockId = (uint)long_stateblockid;

			ulong long_parentcontextid = 0;
			Load( ref long_parentcontextid, reader );
			item.ParentId = (uint)long_parentcontextid;

			ulong long_objectcontextid = 0;
			Load( ref long_objectcontextid, reader );
			item.ObjectId = (uint)long_objectcontextid;

			// Nothing beyond the three identifiers is stored for this call.
			return item;
		}

		public static byte[] EncodeID3D11DEVICECONTEXT_DRAWAUTO( ID3D11DEVICECONTEXT_DRAWAUTO in_pObject )
		{
			byte[] data = new byte[ in_pObject.EncodeSize ];

			MemoryStream ms = new MemoryStream( data, 0, data.Length );
			BinaryWriter writer = new BinaryWriter( ms );

			writer.Write((ulong)in_pObject.StateblockId );
			writer.Write((ulong)in_pObject.ParentId );
			// Three eight-byte values make 24 bytes of written data for this record.
			writer.Write((ulong)in_pObject.ObjectId );

			return data;
		}
		
		// ID3D11DEVICECONTEXT_DRAWINDEXED

		public static ID3D11DEVICECONTEXT_DRAWINDEXED LoadID3D11DEVICECONTEXT_DRAWINDEXED( byte[] in_Data )
		{
			MemoryStream ms = new MemoryStream( in_Data, 0, in_Data.Length );
			BinaryReader reader = new BinaryReader( ms );

			ID3D11DEVICECONTEXT_DRAWINDEXED item = new ID3D11DEVICECONTEXT_DRAWINDEXED();

			ulong long_stateblockid = 0;
			Load( ref long_stateblockid, reader );
			item.StateblockId = (uint)long_stateblockid;

			ulong long_parentcontextid = 0;
			Load( ref long_parentcontextid, reader );
			item.ParentId = (uint)long_parentcontextid;

			ulong long_objectcontextid = 0;
			Load( ref long_objectcontextid, reader );
			item.ObjectId = (uint)long_objectcontextid;

			// IndexCount, StartIndexLocation and BaseVertexLocation are read in the order the
			// encoder writes them.
			Load( ref item.IndexCount, reader );
			Load( ref item.StartIndexLocation, reader );
			Load( ref item.BaseVertexLocation, reader );

			return item;
		}

		public static byte[] EncodeID3D11DEVICECONTEXT_DRAWINDEXED( ID3D11DEVICECONTEXT_DRAWINDEXED in_pObject )
		{
			byte[] data = new byte[ in_pObject.EncodeSize ];

			MemoryStream ms = new MemoryStream( data, 0, data.Length );
			BinaryWriter writer = new BinaryWriter( ms );

			writer.Write((ulong)in_pObject.StateblockId );
			writer.Write((ulong)in_pObject.ParentId );
			writer.Write((ulong)in_pObject.ObjectId );
			writer.Write( in_pObject.IndexCount );
			writer.Write( in_pObject.StartIndexLocation );
			writer.Write( in_pObject.BaseVertexLocation );

			return data;
		}
		
		// ID3D11DEVICECONTEXT_DRAWINDEXEDINSTANCED

		public static ID3D11DEVICECONTEXT_DRAWINDEXEDINSTANCED LoadID3D11DEVICECONTEXT_DRAWINDEXEDINSTANCED( byte[] in_Data )
		{
			MemoryStream ms = new MemoryStream( in_Data, 0, in_Data.Length );
			BinaryReader reader = new BinaryReader( ms );

			ID3D11DEVICECONTEXT_DRAWINDEXEDINSTANCED item = new ID3D11DEVICECONTEXT_DRAWINDEXEDINSTANCED();

			ulong long_stateblockid = 0;
			Load( ref long_stateblockid, reader );
			item.StateblockId = (uint)long_stateblockid;

			ulong long_parentcontextid = 0;
			Load( ref long_parentcontextid, reader );
			item.ParentId = (uint)long_parentcontextid;

			ulong long_objectcontextid = 0;
			Load( ref long_objectcontextid, reader );
			item.ObjectId = (uint)long_objectcontextid;

			// Five draw parameters follow the identifiers in a fixed order, with no optional
			// parts.
			Load( ref item.IndexCountPerInstance, reader );
			Load( ref item.InstanceCount, reader );
			Load( ref item.StartIndexLocation, reader );
			Load( ref item.BaseVertexLocation, reader );
			Load( ref item.StartInstanceLocation, reader );

			return item;
		}

		public static byte[] EncodeID3D11DEVICECONTEXT_DRAWINDEXEDINSTANCED( ID3D11DEVICECONTEXT_DRAWINDEXEDINSTANCED in_pObject )
		{
			byte[] data = new byte[ in_pObject.EncodeSize ];

			MemoryStream ms = new MemoryStream( data, 0, data.Length );
			BinaryWriter writer = new BinaryWriter( ms );

			writer.Write((ulong)in_pObject.StateblockId );
			writer.Write((ulong)in_pObject.ParentId );
			writer.Write((ulong)in_pObject.ObjectId );
			// Must stay in the same order as the five reads in
			// LoadID3D11DEVICECONTEXT_DRAWINDEXEDINSTANCED.
			writer.Write( in_pObject.IndexCountPerInstance );
			writer.Write( in_pObject.InstanceCount );
			writer.Write( in_pObject.StartIndexLocation );
			writer.Write( in_pObject.BaseVertexLocation );
			writer.Write( in_pObject.StartInstanceLocation );

			return data;
		}
		
		// ID3D11DEVICECONTEXT_DRAWINDEXEDINSTANCEDINDIRECT

		public static ID3D11DEVICECONTEXT_DRAWINDEXEDINSTANCEDINDIRECT LoadID3D11DEVICECONTEXT_DRAWINDEXEDINSTANCEDINDIRECT( byte[] in_Data )
		{
			MemoryStream ms = new MemoryStream( in_Data, 0, in_Data.Length );
			BinaryReader reader = new BinaryReader( ms );

			ID3D11DEVICECONTEXT_DRAWINDEXEDINSTANCEDINDIRECT item = new ID3D11DEVICECONTEXT_DRAWINDEXEDINSTANCEDINDIRECT();

			ulong long_stateblockid = 0;
			Load( ref long_stateblockid, reader );
			item.StateblockId = (uint)long_stateblockid;

			ulong long_parentcontextid = 0;
			Load( ref long_parentcontextid, reader );
			item.ParentId = (uint)long_parentcontextid;

			ulong long_objectcontextid = 0;
			Load( ref long_objectcontextid, reader );
			item.ObjectId = (uint)long_objectcontextid;

			// Same layout as the other indirect records: a widened buffer handle followed by the
			// offset.
			ulong long_pbufferforargs = 0;
			Load( ref long_pbufferforargs, reader );
			item.pBufferForArgs = (uint)long_pbufferforargs;

			Load( ref item.AlignedByteOffsetForArgs, reader );

			return item;
		}

		public static byte[] EncodeID3D11DEVICECONTEXT_DRAWINDEXEDINSTANCEDINDIRECT( ID3D11DEVICECONTEXT_DRAWINDEXEDINSTANCEDINDIRECT in_pObject )
		{
			byte[] data = new byte[ in_pObject.EncodeSize ];

			MemoryStream ms = new MemoryStream( data, 0, data.Length );
			BinaryWriter writer = new BinaryWriter( ms );

			writer.Write((ulong)in_pObject.StateblockId );
			writer.Write((ulong)in_pObject.ParentId );
			writer.Write((ulong)in_pObject.ObjectId );
			// The buffer handle is widened to eight bytes before the offset.
			writer.Write((ulong)in_pObject.pBufferForArgs );
			writer.Write( in_pObject.AlignedByteOffsetForArgs );

			return data;
		}
		
		// ID3D11DEVICECONTEXT_DRAWINSTANCED

		public static ID3D11DEVICECONTEXT_DRAWINSTANCED LoadID3D11DEVICECONTEXT_DRAWINSTANCED( byte[] in_Data )
		{
			MemoryStream ms = new MemoryStream( in_Data, 0, in_Data.Length );
			BinaryReader reader = new BinaryReader( ms );

			ID3D11DEVICECONTEXT_DRAWINSTANCED item = new ID3D11DEVICECONTEXT_DRAWINSTANCED();

			ulong long_stateblockid = 0;
			Load( ref long_stateblockid, reader );
			item.StateblockId = (uint)long_stateblockid;

			ulong long_parentcontextid = 0;
			Load( ref long_parentcontextid, reader );
			item.ParentId = (uint)long_parentcontextid;

			ulong long_objectcontextid = 0;
			Load( ref long_objectcontextid, reader );
			item.ObjectId = (uint)long_objectcontextid;

			// Four instanced-draw parameters, read in the encoder's order.
			Load( ref item.VertexCountPerInstance, reader );
			Load( ref item.InstanceCount, reader );
			Load( ref item.StartVertexLocation, reader );
			Load( ref item.StartInstanceLocation, reader );

			return item;
		}

		public static byte[] EncodeID3D11DEVICECONTEXT_DRAWINSTANCED( ID3D11DEVICECONTEXT_DRAWINSTANCED in_pObject )
		{
			byte[] data = new byte[ in_pObject.EncodeSize ];

			MemoryStream ms = new MemoryStream( data, 0, data.Length );
			BinaryWriter writer = new BinaryWriter( ms );

			writer.Write((ulong)in_pObject.StateblockId );
			writer.Write((ulong)in_pObject.ParentId );
			writer.Write((ulong)in_pObject.ObjectId );
			writer.Write( in_pObject.VertexCountPerInstance );
			writer.Write( in_pObject.InstanceCount );
			writer.Write( in_pObject.StartVertexLocation );
			writer.Write( in_pObject.StartInstanceLocation );

			return data;
		}
		
		// ID3D11DEVICECONTEXT_DRAWINSTANCEDINDIRECT

		public static ID3D11DEVICECONTEXT_DRAWINSTANCEDINDIRECT LoadID3D11DEVICECONTEXT_DRAWINSTANCEDINDIRECT( byte[] in_Data )
		{
			MemoryStream ms = new MemoryStream( in_Data, 0, in_Data.Length );
			BinaryReader reader = new BinaryReader( ms );

			ID3D11DEVICECONTEXT_DRAWINSTANCEDINDIRECT item = new ID3D11DEVICECONTEXT_DRAWINSTANCEDINDIRECT();

			ulong long_stateblockid = 0;
			Load( ref long_stateblockid, reader );
			item.StateblockId = (uint)long_stateblockid;

			ulong long_parentcontextid = 0;
			Load( ref long_parentcontextid, reader );
			item.ParentId = (uint)long_parentcontextid;

			ulong long_objectcontextid = 0;
			Load( ref long_objectcontextid, reader );
			item.ObjectId = (uint)long_objectcontextid;

			// The argument-buffer handle is narrowed from its eight-byte slot.
			ulong long_pbufferforargs = 0;
			Load( ref long_pbufferforargs, reader );
			item.pBufferForArgs = (uint)long_pbufferforargs;

			Load( ref item.AlignedByteOffsetForArgs, reader );

			return item;
		}

		public static byte[] EncodeID3D11DEVICECONTEXT_DRAWINSTANCEDINDIRECT( ID3D11DEVICECONTEXT_DRAWINSTANCEDINDIRECT in_pObject )
		{
			byte[] data = new byte[ in_pObject.EncodeSize ];

			MemoryStream ms = new MemoryStream( data, 0, data.Length );
			BinaryWriter writer = new BinaryWriter( ms );

			writer.Write((ulong)in_pObject.StateblockId );
			writer.Write((ulong)in_pObject.ParentId );
			writer.Write((ulong)in_pObject.ObjectId );
			// Widened to match the loader's 64-bit read of the buffer handle.
			writer.Write((ulong)in_pObject.pBufferForArgs );
			writer.Write( in_pObject.AlignedByteOffsetForArgs );

			return data;
		}
		
		// ID3D11DEVICECONTEXT_DSGETCONSTANTBUFFERS

		public static ID3D11DEVICECONTEXT_DSGETCONSTANTBUFFERS LoadID3D11DEVICECONTEXT_DSGETCONSTANTBUFFERS( byte[] in_Data )
		{
			uint i = 0;
			MemoryStream ms = new MemoryStream( in_Data, 0, in_Data.Length );
			BinaryReader reader = new BinaryReader( ms );

			ID3D11DEVICECONTEXT_DSGETCONSTANTBUFFERS item = new ID3D11DEVICECONTEXT_DSGETCONSTANTBUFFERS();

			ulong long_parentcontextid = 0;
			Load( ref long_parentcontextid, reader );
			item.ParentId = (uint)long_parentcontextid;

			ulong long_objectcontextid = 0;
			Load( ref long_objectcontextid, reader );
			item.ObjectId = (uint)long_objectcontextid;

			Load( ref item.StartSlot, reader );
			Load( ref item.NumBuffers, reader );
			// Read after NumBuffers, because the handle array below is sized from that count.
			item.bppConstantBuffersPtr = reader.ReadBoolean();

			if( item.bppConstantBuffersPtr == true ) {
				// For example, NumBuffers = 2 gives 16 / 8 = 2 handles.
				i = ( item.NumBuffers * (uint)sizeof( ulong ) ) / 8;


				ulong[] long_constantbufferspptr = new ulong[ i ];
				LoadArray<ulong>( ref long_constantbufferspptr, i, reader );

				item.ppConstantBuffers = new uint[ i ];
				// Narrows the handles into the record's 32-bit array. This array stays unassigned
				// here when the flag is false.
				CopyArray64to32( long_constantbufferspptr, ref item.ppConstantBuffers, i );
			}

			return item;
		}

		/// <summary>
		/// Same layout as the compute-stage constant-buffer encoder at the top of this class, with
		/// no state-block identifier.
		/// </summary>
		public static byte[] EncodeID3D11DEVICECONTEXT_DSGETCONSTANTBUFFERS( ID3D11DEVICECONTEXT_DSGETCONSTANTBUFFERS in_pObject )
		{
			byte[] data = new byte[ in_pObject.EncodeSize ];
			uint i = 0;

			MemoryStream ms = new MemoryStream( data, 0, data.Length );
			BinaryWriter writer = new BinaryWriter( ms );

			writer.Write((ulong)in_pObject.ParentId );
			writer.Write((ulong)in_pObject.ObjectId );
			writer.Write( in_pObject.StartSlot );
			writer.Write( in_pObject.NumBuffers );
			writer.Write( in_pObject.bppConstantBuffersPtr );

			if( in_pObject.bppConstantBuffersPtr ) {
				i = ( in_pObject.NumBuffers * (uint)sizeof( ulong ) ) / 8;

				ulong[] long_constantbufferspptr = new ulong[ i ];
				// Widening copy, so each buffer handle is written as eight bytes.
				CopyArray32to64( in_pObject.ppConstantBuffers, ref long_constantbufferspptr, i );


				EncodeArray<ulong>( writer, long_constantbufferspptr, i );
			}

			return data;
		}
		
    }
}
