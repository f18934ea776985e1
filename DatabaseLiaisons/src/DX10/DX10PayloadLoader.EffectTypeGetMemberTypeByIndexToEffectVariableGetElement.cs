/*
 * Turns byte arrays into call-record objects and back again, with one Load method and usually one
 * matching Encode method per record type. Every record starts with the same header: ParentId and
 * ObjectId, each stored as an 8-byte unsigned value, then Return. Some records add one more field:
 * an Index, an ASCII string with a length prefix and a zero terminator, or an optional description
 * block behind a one-byte flag. Each Load must read fields in exactly the order its Encode writes
 * them, because nothing in the byte stream marks where a field begins. Each encoder writes into a
 * fixed buffer whose length the object's own EncodeSize decides.
 */
namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
		/// <summary>
		/// Rebuilds the record from bytes by reading the header and then Index, in the same order
		/// that EncodeID3D10EFFECTTYPE_GETMEMBERTYPEBYINDEX writes them.
		/// </summary>
		public static ID3D10EFFECTTYPE_GETMEMBERTYPEBYINDEX LoadID3D10EFFECTTYPE_GETMEMBERTYPEBYINDEX( byte[] in_Data )
		{
			// The MemoryStream reads straight from the caller's array without copying it; a null
			// in_Data throws at in_Data.Length before any stream is made.
			var stream = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
			var reader = new System.IO.BinaryReader( stream );
			var pToReturn = new ID3D10EFFECTTYPE_GETMEMBERTYPEBYINDEX();

			// The ids travel as 8-byte values on the wire but live in uint fields, so each one is
			// first read into this ulong scratch value.
			ulong temp = 0;
			
			Load( ref temp, reader );
			// The explicit cast keeps only the low 32 bits in an unchecked context. A wire value
			// of 0x1_0000_0002 would come back as ParentId 2.
			pToReturn.ParentId = (uint)temp;
			// temp is cleared before it is used again, so the ObjectId read starts from the same
			// zero state as the ParentId read.
			temp = 0;
			Load( ref temp, reader );
			pToReturn.ObjectId = (uint)temp;
			// Return comes before Index because the encoder writes Return third; swapping these
			// two reads would put the bytes of one field into the other.
			Load( ref pToReturn.Return, reader );
			Load( ref pToReturn.Index, reader );

			return pToReturn;
		}
		
		
		/// <summary>
		/// Writes the header and then Index into a buffer of exactly EncodeSize bytes, using the
		/// order that LoadID3D10EFFECTTYPE_GETMEMBERTYPEBYINDEX expects.
		/// </summary>
		public static byte[] EncodeID3D10EFFECTTYPE_GETMEMBERTYPEBYINDEX( ID3D10EFFECTTYPE_GETMEMBERTYPEBYINDEX in_pObject )
		{
			// The MemoryStream over this array cannot grow. If EncodeSize is smaller than the
			// bytes written, a write throws NotSupportedException. If it is larger, the extra
			// bytes stay zero and are still returned.
			var buffer = new byte[in_pObject.EncodeSize];
			var stream = new System.IO.MemoryStream( buffer, 0, buffer.Length );
			var writer = new System.IO.BinaryWriter( stream );

			// Widening to ulong makes BinaryWriter emit 8 little-endian bytes. ParentId 5 becomes
			// 05 00 00 00 00 00 00 00, so the header always takes 16 bytes before Return.
			var parentId = (ulong)in_pObject.ParentId;
			writer.Write( parentId );
			var objectId = (ulong)in_pObject.ObjectId;
			writer.Write( objectId );
			// Which BinaryWriter.Write overload runs, and so how many bytes Return takes, depends
			// on the declared type of Return; the Load overload must read that same width.
			writer.Write( in_pObject.Return );
			writer.Write( in_pObject.Index );

			// The whole backing array is returned rather than just the written part, so callers
			// always get exactly EncodeSize bytes.
			return buffer;
		}
		
		
		/// <summary>
		/// Same header as the index variant, but the last field is a string, so the record's length
		/// depends on Name.
		/// </summary>
		public static ID3D10EFFECTTYPE_GETMEMBERTYPEBYNAME LoadID3D10EFFECTTYPE_GETMEMBERTYPEBYNAME( byte[] in_Data )
		{
			var stream = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
			var reader = new System.IO.BinaryReader( stream );
			var pToReturn = new ID3D10EFFECTTYPE_GETMEMBERTYPEBYNAME();

			ulong temp = 0;
			
			Load( ref temp, reader );
			pToReturn.ParentId = (uint)temp;
			temp = 0;
			Load( ref temp, reader );
			pToReturn.ObjectId = (uint)temp;
			Load( ref pToReturn.Return, reader );
			// To round-trip, this read must consume exactly what the encoder writes: a 4-byte
			// count, then that many ASCII bytes, where the count includes the trailing zero.
			Load( ref pToReturn.Name, reader, false );

			return pToReturn;
		}
		
		
		public static byte[] EncodeID3D10EFFECTTYPE_GETMEMBERTYPEBYNAME( ID3D10EFFECTTYPE_GETMEMBERTYPEBYNAME in_pObject )
		{
			var buffer = new byte[in_pObject.EncodeSize];
			var stream = new System.IO.MemoryStream( buffer, 0, buffer.Length );
			var writer = new System.IO.BinaryWriter( stream );

			var parentId = (ulong)in_pObject.ParentId;
			writer.Write( parentId );
			var objectId = (ulong)in_pObject.ObjectId;
			writer.Write( objectId );
			writer.Write( in_pObject.Return );
			// The count is an int, so it takes 4 bytes, and it includes the terminator. Name "ab"
			// gives GetByteCount 2, plus 1, so the count written is 3.
			writer.Write( System.Text.Encoding.ASCII.GetByteCount( in_pObject.Name ) + 1 );
			// BinaryWriter.Write(byte[]) writes the raw bytes with no prefix of its own, which is
			// why the count is written separately above. Encoding.ASCII turns any character
			// outside ASCII into '?'. For "ab" this line writes 61 62 00, so the string section is
			// 4 + 3 = 7 bytes.
			writer.Write( System.Text.Encoding.ASCII.GetBytes( in_pObject.Name + "\0" ) );

			return buffer;
		}
		
		
		/// <summary>
		/// Mirrors the by-name loader, with Semantic in place of Name and the same header and
		/// string layout.
		/// </summary>
		public static ID3D10EFFECTTYPE_GETMEMBERTYPEBYSEMANTIC LoadID3D10EFFECTTYPE_GETMEMBERTYPEBYSEMANTIC( byte[] in_Data )
		{
			var stream = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
			var reader = new System.IO.BinaryReader( stream );
			var pToReturn = new ID3D10EFFECTTYPE_GETMEMBERTYPEBYSEMANTIC();

			ulong temp = 0;
			
			Load( ref temp, reader );
			pToReturn.ParentId = (uint)temp;
			temp = 0;
			Load( ref temp, reader );
			pToReturn.ObjectId = (uint)temp;
			Load( ref pToReturn.Return, reader );
			// This read must match the count-plus-terminated-bytes form that the semantic encoder
			// below writes.
			Load( ref pToReturn.Semantic, reader, false );

			return pToReturn;
		}
		
		
		public static byte[] EncodeID3D10EFFECTTYPE_GETMEMBERTYPEBYSEMANTIC( ID3D10EFFECTTYPE_GETMEMBERTYPEBYSEMANTIC in_pObject )
		{
			var buffer = new byte[in_pObject.EncodeSize];
			var stream = new System.IO.MemoryStream( buffer, 0, buffer.Length );
			var writer = new System.IO.BinaryWriter( stream );

			var parentId = (ulong)in_pObject.ParentId;
			writer.Write( parentId );
			var objectId = (ulong)in_pObject.ObjectId;
			writer.Write( objectId );
			writer.Write( in_pObject.Return );
			// A null Semantic makes GetByteCount throw ArgumentNullException before any string
			// bytes are written. An empty Semantic writes a count of 1 and a single zero byte.
			writer.Write( System.Text.Encoding.ASCII.GetByteCount( in_pObject.Semantic ) + 1 );
			writer.Write( System.Text.Encoding.ASCII.GetBytes( in_pObject.Semantic + "\0" ) );

			return buffer;
		}
		
		
		/// <summary>
		/// This record has only the header and no further field, so the stream should end right
		/// after Return.
		/// </summary>
		public static ID3D10EFFECTTYPE_ISVALID LoadID3D10EFFECTTYPE_ISVALID( byte[] in_Data )
		{
			var stream = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
			var reader = new System.IO.BinaryReader( stream );
			var pToReturn = new ID3D10EFFECTTYPE_ISVALID();

			ulong temp = 0;
			
			Load( ref temp, reader );
			pToReturn.ParentId = (uint)temp;
			temp = 0;
			Load( ref temp, reader );
			pToReturn.ObjectId = (uint)temp;
			Load( ref pToReturn.Return, reader );

			return pToReturn;
		}
		
		
		/// <summary>
		/// The encoded length is 16 header bytes plus the width of Return, and EncodeSize has to
		/// equal that for the buffer to be filled exactly.
		/// </summary>
		public static byte[] EncodeID3D10EFFECTTYPE_ISVALID( ID3D10EFFECTTYPE_ISVALID in_pObject )
		{
			var buffer = new byte[in_pObject.EncodeSize];
			var stream = new System.IO.MemoryStream( buffer, 0, buffer.Length );
			var writer = new System.IO.BinaryWriter( stream );

			var parentId = (ulong)in_pObject.ParentId;
			writer.Write( parentId );
			var objectId = (ulong)in_pObject.ObjectId;
			writer.Write( objectId );
			writer.Write( in_pObject.Return );

			return buffer;
		}
		
		
		/// <summary>
		/// The loader and encoder pairs from here through the vector pair use the same header-only
		/// layout as the validity record; only the object type is different.
		/// </summary>
		public static ID3D10EFFECTVARIABLE_ASBLEND LoadID3D10EFFECTVARIABLE_ASBLEND( byte[] in_Data )
		{
			var stream = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
			var reader = new System.IO.BinaryReader( stream );
			var pToReturn = new ID3D10EFFECTVARIABLE_ASBLEND();

			ulong temp = 0;
			
			Load( ref temp, reader );
			pToReturn.ParentId = (uint)temp;
			temp = 0;
			Load( ref temp, reader );
			pToReturn.ObjectId = (uint)temp;
			// Return is the last field read; any bytes left in in_Data after it are ignored.
			Load( ref pToReturn.Return, reader );

			return pToReturn;
		}
		
		
		/// <summary>
		/// Writes the same 16-byte id header and Return as the validity encoder, in the order the
		/// matching loader reads them.
		/// </summary>
		public static byte[] EncodeID3D10EFFECTVARIABLE_ASBLEND( ID3D10EFFECTVARIABLE_ASBLEND in_pObject )
		{
			var buffer = new byte[in_pObject.EncodeSize];
			var stream = new System.IO.MemoryStream( buffer, 0, buffer.Length );
			var writer = new System.IO.BinaryWriter( stream );

			var parentId = (ulong)in_pObject.ParentId;
			writer.Write( parentId );
			var objectId = (ulong)in_pObject.ObjectId;
			writer.Write( objectId );
			writer.Write( in_pObject.Return );

			return buffer;
		}
		
		
		/// <summary>
		/// Same header-only decoding; the ids are still read through the ulong scratch value and
		/// narrowed to uint.
		/// </summary>
		public static ID3D10EFFECTVARIABLE_ASCONSTANTBUFFER LoadID3D10EFFECTVARIABLE_ASCONSTANTBUFFER( byte[] in_Data )
		{
			var stream = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
			var reader = new System.IO.BinaryReader( stream );
			var pToReturn = new ID3D10EFFECTVARIABLE_ASCONSTANTBUFFER();

			ulong temp = 0;
			
			Load( ref temp, reader );
			pToReturn.ParentId = (uint)temp;
			temp = 0;
			Load( ref temp, reader );
			pToReturn.ObjectId = (uint)temp;
			Load( ref pToReturn.Return, reader );

			return pToReturn;
		}
		
		
		/// <summary>
		/// EncodeSize has to cover 16 header bytes plus Return, or the write of Return runs past
		/// the fixed buffer and throws.
		/// </summary>
		public static byte[] EncodeID3D10EFFECTVARIABLE_ASCONSTANTBUFFER( ID3D10EFFECTVARIABLE_ASCONSTANTBUFFER in_pObject )
		{
			var buffer = new byte[in_pObject.EncodeSize];
			var stream = new System.IO.MemoryStream( buffer, 0, buffer.Length );
			var writer = new System.IO.BinaryWriter( stream );

			var parentId = (ulong)in_pObject.ParentId;
			writer.Write( parentId );
			var objectId = (ulong)in_pObject.ObjectId;
			writer.Write( objectId );
			writer.Write( in_pObject.Return );

			return buffer;
		}
		
		
		/// <summary>
		/// Header-only loader; the read order ParentId, ObjectId, Return is the only thing tying it
		/// to its encoder.
		/// </summary>
		public static ID3D10EFFECTVARIABLE_ASDEPTHSTENCIL LoadID3D10EFFECTVARIABLE_ASDEPTHSTENCIL( byte[] in_Data )
		{
			var stream = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
			var reader = new System.IO.BinaryReader( stream );
			var pToReturn = new ID3D10EFFECTVARIABLE_ASDEPTHSTENCIL();

			ulong temp = 0;
			
			Load( ref temp, reader );
			pToReturn.ParentId = (uint)temp;
			temp = 0;
			Load( ref temp, reader );
			pToReturn.ObjectId = (uint)temp;
			Load( ref pToReturn.Return, reader );

			return pToReturn;
		}
		
		
		public static byte[] EncodeID3D10EFFECTVARIABLE_ASDEPTHSTENCIL( ID3D10EFFECTVARIABLE_ASDEPTHSTENCIL in_pObject )
		{
			var buffer = new byte[in_pObject.EncodeSize];
			var stream = new System.IO.MemoryStream( buffer, 0, buffer.Length );
			var writer = new System.IO.BinaryWriter( stream );

			var parentId = (ulong)in_pObject.ParentId;
			writer.Write( parentId );
			var objectId = (ulong)in_pObject.ObjectId;
			writer.Write( objectId );
			writer.Write( in_pObject.Return );

			return buffer;
		}
		
		
		/// <summary>
		/// Header-only loader, field for field the same as the depth-stencil one just above.
		/// </summary>
		public static ID3D10EFFECTVARIABLE_ASDEPTHSTENCILVIEW LoadID3D10EFFECTVARIABLE_ASDEPTHSTENCILVIEW( byte[] in_Data )
		{
			var stream = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
			var reader = new System.IO.BinaryReader( stream );
			var pToReturn = new ID3D10EFFECTVARIABLE_ASDEPTHSTENCILVIEW();

			ulong temp = 0;
			
			Load( ref temp, reader );
			pToReturn.ParentId = (uint)temp;
			temp = 0;
			Load( ref temp, reader );
			pToReturn.ObjectId = (uint)temp;
			Load( ref pToReturn.Return, reader );

			return pToReturn;
		}
		
		
		public static byte[] EncodeID3D10EFFECTVARIABLE_ASDEPTHSTENCILVIEW( ID3D10EFFECTVARIABLE_ASDEPTHSTENCILVIEW in_pObject )
		{
			var buffer = new byte[in_pObject.EncodeSize];
			var stream = new System.IO.MemoryStream( buffer, 0, buffer.Length );
			var writer = new System.IO.BinaryWriter( stream );

			var parentId = (ulong)in_pObject.ParentId;
			writer.Write( parentId );
			var objectId = (ulong)in_pObject.ObjectId;
			writer.Write( objectId );
			writer.Write( in_pObject.Return );

			return buffer;
		}
		
		
		/// <summary>
		/// Header-only loader; Return is filled by the Load overload chosen by that field's
		/// declared type.
		/// </summary>
		public static ID3D10EFFECTVARIABLE_ASMATRIX LoadID3D10EFFECTVARIABLE_ASMATRIX( byte[] in_Data )
		{
			var stream = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
			var reader = new System.IO.BinaryReader( stream );
			var pToReturn = new ID3D10EFFECTVARIABLE_ASMATRIX();

			ulong temp = 0;
			
			Load( ref temp, reader );
			pToReturn.ParentId = (uint)temp;
			temp = 0;
			Load( ref temp, reader );
			pToReturn.ObjectId = (uint)temp;
			Load( ref pToReturn.Return, reader );

			return pToReturn;
		}
		
		
		public static byte[] EncodeID3D10EFFECTVARIABLE_ASMATRIX( ID3D10EFFECTVARIABLE_ASMATRIX in_pObject )
		{
			var buffer = new byte[in_pObject.EncodeSize];
			var stream = new System.IO.MemoryStream( buffer, 0, buffer.Length );
			var writer = new System.IO.BinaryWriter( stream );

			var parentId = (ulong)in_pObject.ParentId;
			writer.Write( parentId );
			var objectId = (ulong)in_pObject.ObjectId;
			writer.Write( objectId );
			writer.Write( in_pObject.Return );

			return buffer;
		}
		
		
		/// <summary>
		/// Header-only loader with the same narrowing of 8-byte ids to uint.
		/// </summary>
		public static ID3D10EFFECTVARIABLE_ASRASTERIZER LoadID3D10EFFECTVARIABLE_ASRASTERIZER( byte[] in_Data )
		{
			var stream = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
			var reader = new System.IO.BinaryReader( stream );
			var pToReturn = new ID3D10EFFECTVARIABLE_ASRASTERIZER();

			ulong temp = 0;
			
			Load( ref temp, reader );
			pToReturn.ParentId = (uint)temp;
			temp = 0;
			Load( ref temp, reader );
			pToReturn.ObjectId = (uint)temp;
			Load( ref pToReturn.Return, reader );

			return pToReturn;
		}
		
		
		public static byte[] EncodeID3D10EFFECTVARIABLE_ASRASTERIZER( ID3D10EFFECTVARIABLE_ASRASTERIZER in_pObject )
		{
			var buffer = new byte[in_pObject.EncodeSize];
			var stream = new System.IO.MemoryStream( buffer, 0, buffer.Length );
			var writer = new System.IO.BinaryWriter( stream );

			var parentId = (ulong)in_pObject.ParentId;
			writer.Write( parentId );
			var objectId = (ulong)in_pObject.ObjectId;
			writer.Write( objectId );
			writer.Write( in_pObject.Return );

			return buffer;
		}
		
		
		/// <summary>
		/// Header-only loader; a ParentId or ObjectId over the uint range loses its high bits here.
		/// </summary>
		public static ID3D10EFFECTVARIABLE_ASRENDERTARGETVIEW LoadID3D10EFFECTVARIABLE_ASRENDERTARGETVIEW( byte[] in_Data )
		{
			var stream = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
			var reader = new System.IO.BinaryReader( stream );
			var pToReturn = new ID3D10EFFECTVARIABLE_ASRENDERTARGETVIEW();

			ulong temp = 0;
			
			Load( ref temp, reader );
			pToReturn.ParentId = (uint)temp;
			temp = 0;
			Load( ref temp, reader );
			pToReturn.ObjectId = (uint)temp;
			Load( ref pToReturn.Return, reader );

			return pToReturn;
		}
		
		
		public static byte[] EncodeID3D10EFFECTVARIABLE_ASRENDERTARGETVIEW( ID3D10EFFECTVARIABLE_ASRENDERTARGETVIEW in_pObject )
		{
			var buffer = new byte[in_pObject.EncodeSize];
			var stream = new System.IO.MemoryStream( buffer, 0, buffer.Length );
			var writer = new System.IO.BinaryWriter( stream );

			var parentId = (ulong)in_pObject.ParentId;
			writer.Write( parentId );
			var objectId = (ulong)in_pObject.ObjectId;
			writer.Write( objectId );
			writer.Write( in_pObject.Return );

			return buffer;
		}
		
		
		/// <summary>
		/// Header-only loader, mirroring EncodeID3D10EFFECTVARIABLE_ASSAMPLER below.
		/// </summary>
		public static ID3D10EFFECTVARIABLE_ASSAMPLER LoadID3D10EFFECTVARIABLE_ASSAMPLER( byte[] in_Data )
		{
			var stream = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
			var reader = new System.IO.BinaryReader( stream );
			var pToReturn = new ID3D10EFFECTVARIABLE_ASSAMPLER();

			ulong temp = 0;
			
			Load( ref temp, reader );
			pToReturn.ParentId = (uint)temp;
			temp = 0;
			Load( ref temp, reader );
			pToReturn.ObjectId = (uint)temp;
			Load( ref pToReturn.Return, reader );

			return pToReturn;
		}
		
		
		public static byte[] EncodeID3D10EFFECTVARIABLE_ASSAMPLER( ID3D10EFFECTVARIABLE_ASSAMPLER in_pObject )
		{
			var buffer = new byte[in_pObject.EncodeSize];
			var stream = new System.IO.MemoryStream( buffer, 0, buffer.Length );
			var writer = new System.IO.BinaryWriter( stream );

			var parentId = (ulong)in_pObject.ParentId;
			writer.Write( parentId );
			var objectId = (ulong)in_pObject.ObjectId;
			writer.Write( objectId );
			writer.Write( in_pObject.Return );

			return buffer;
		}
		
		
		/// <summary>
		/// Header-only loader; the stream position after Return is not checked against the array
		/// length.
		/// </summary>
		public static ID3D10EFFECTVARIABLE_ASSCALAR LoadID3D10EFFECTVARIABLE_ASSCALAR( byte[] in_Data )
		{
			var stream = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
			var reader = new System.IO.BinaryReader( stream );
			var pToReturn = new ID3D10EFFECTVARIABLE_ASSCALAR();

			ulong temp = 0;
			
			Load( ref temp, reader );
			pToReturn.ParentId = (uint)temp;
			temp = 0;
			Load( ref temp, reader );
			pToReturn.ObjectId = (uint)temp;
			Load( ref pToReturn.Return, reader );

			return pToReturn;
		}
		
		
		public static byte[] EncodeID3D10EFFECTVARIABLE_ASSCALAR( ID3D10EFFECTVARIABLE_ASSCALAR in_pObject )
		{
			var buffer = new byte[in_pObject.EncodeSize];
			var stream = new System.IO.MemoryStream( buffer, 0, buffer.Length );
			var writer = new System.IO.BinaryWriter( stream );

			var parentId = (ulong)in_pObject.ParentId;
			writer.Write( parentId );
			var objectId = (ulong)in_pObject.ObjectId;
			writer.Write( objectId );
			writer.Write( in_pObject.Return );

			return buffer;
		}
		
		
		/// <summary>
		/// Header-only loader, same three fields in the same order.
		/// </summary>
		public static ID3D10EFFECTVARIABLE_ASSHADER LoadID3D10EFFECTVARIABLE_ASSHADER( byte[] in_Data )
		{
			var stream = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
			var reader = new System.IO.BinaryReader( stream );
			var pToReturn = new ID3D10EFFECTVARIABLE_ASSHADER();

			ulong temp = 0;
			
			Load( ref temp, reader );
			pToReturn.ParentId = (uint)temp;
			temp = 0;
			Load( ref temp, reader );
			pToReturn.ObjectId = (uint)temp;
			Load( ref pToReturn.Return, reader );

			return pToReturn;
		}
		
		
		public static byte[] EncodeID3D10EFFECTVARIABLE_ASSHADER( ID3D10EFFECTVARIABLE_ASSHADER in_pObject )
		{
			var buffer = new byte[in_pObject.EncodeSize];
			var stream = new System.IO.MemoryStream( buffer, 0, buffer.Length );
			var writer = new System.IO.BinaryWriter( stream );

			var parentId = (ulong)in_pObject.ParentId;
			writer.Write( parentId );
			var objectId = (ulong)in_pObject.ObjectId;
			writer.Write( objectId );
			writer.Write( in_pObject.Return );

			return buffer;
		}
		
		
		/// <summary>
		/// Header-only loader for the shader-resource record.
		/// </summary>
		public static ID3D10EFFECTVARIABLE_ASSHADERRESOURCE LoadID3D10EFFECTVARIABLE_ASSHADERRESOURCE( byte[] in_Data )
		{
			var stream = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
			var reader = new System.IO.BinaryReader( stream );
			var pToReturn = new ID3D10EFFECTVARIABLE_ASSHADERRESOURCE();

			ulong temp = 0;
			
			Load( ref temp, reader );
			pToReturn.ParentId = (uint)temp;
			temp = 0;
			Load( ref temp, reader );
			pToReturn.ObjectId = (uint)temp;
			Load( ref pToReturn.Return, reader );

			return pToReturn;
		}
		
		
		public static byte[] EncodeID3D10EFFECTVARIABLE_ASSHADERRESOURCE( ID3D10EFFECTVARIABLE_ASSHADERRESOURCE in_pObject )
		{
			var buffer = new byte[in_pObject.EncodeSize];
			var stream = new System.IO.MemoryStream( buffer, 0, buffer.Length );
			var writer = new System.IO.BinaryWriter( stream );

			var parentId = (ulong)in_pObject.ParentId;
			writer.Write( parentId );
			var objectId = (ulong)in_pObject.ObjectId;
			writer.Write( objectId );
			writer.Write( in_pObject.Return );

			return buffer;
		}
		
		
		/// <summary>
		/// Despite the name, no string is read here: the layout is header-only, the same as the
		/// other conversion records.
		/// </summary>
		public static ID3D10EFFECTVARIABLE_ASSTRING LoadID3D10EFFECTVARIABLE_ASSTRING( byte[] in_Data )
		{
			var stream = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
			var reader = new System.IO.BinaryReader( stream );
			var pToReturn = new ID3D10EFFECTVARIABLE_ASSTRING();

			ulong temp = 0;
			
			Load( ref temp, reader );
			pToReturn.ParentId = (uint)temp;
			temp = 0;
			Load( ref temp, reader );
			pToReturn.ObjectId = (uint)temp;
			Load( ref pToReturn.Return, reader );

			return pToReturn;
		}
		
		
		public static byte[] EncodeID3D10EFFECTVARIABLE_ASSTRING( ID3D10EFFECTVARIABLE_ASSTRING in_pObject )
		{
			var buffer = new byte[in_pObject.EncodeSize];
			var stream = new System.IO.MemoryStream( buffer, 0, buffer.Length );
			var writer = new System.IO.BinaryWriter( stream );

			var parentId = (ulong)in_pObject.ParentId;
			writer.Write( parentId );
			var objectId = (ulong)in_pObject.ObjectId;
			writer.Write( objectId );
			writer.Write( in_pObject.Return );

			return buffer;
		}
		
		
		/// <summary>
		/// Last of the header-only pairs; same three fields as every other loader in this group.
		/// </summary>
		public static ID3D10EFFECTVARIABLE_ASVECTOR LoadID3D10EFFECTVARIABLE_ASVECTOR( byte[] in_Data )
		{
			var stream = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
			var reader = new System.IO.BinaryReader( stream );
			var pToReturn = new ID3D10EFFECTVARIABLE_ASVECTOR();

			ulong temp = 0;
			
			Load( ref temp, reader );
			pToReturn.ParentId = (uint)temp;
			temp = 0;
			Load( ref temp, reader );
			pToReturn.ObjectId = (uint)temp;
			Load( ref pToReturn.Return, reader );

			return pToReturn;
		}
		
		
		/// <summary>
		/// Writes the 16-byte id header and Return into an EncodeSize-length buffer, like the other
		/// header-only encoders.
		/// </summary>
		public static byte[] EncodeID3D10EFFECTVARIABLE_ASVECTOR( ID3D10EFFECTVARIABLE_ASVECTOR in_pObject )
		{
			var buffer = new byte[in_pObject.EncodeSize];
			var stream = new System.IO.MemoryStream( buffer, 0, buffer.Length );
			var writer = new System.IO.BinaryWriter( stream );

			var parentId = (ulong)in_pObject.ParentId;
			writer.Write( parentId );
			var objectId = (ulong)in_pObject.ObjectId;
			writer.Write( objectId );
			writer.Write( in_pObject.Return );

			return buffer;
		}
		
		
		/// <summary>
		/// Same byte layout as the member-type by-index record: the header, then Index read with
		/// the Load overload for Index's type.
		/// </summary>
		public static ID3D10EFFECTVARIABLE_GETANNOTATIONBYINDEX LoadID3D10EFFECTVARIABLE_GETANNOTATIONBYINDEX( byte[] in_Data )
		{
			var stream = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
			var reader = new System.IO.BinaryReader( stream );
			var pToReturn = new ID3D10EFFECTVARIABLE_GETANNOTATIONBYINDEX();

			ulong temp = 0;
			
			Load( ref temp, reader );
			pToReturn.ParentId = (uint)temp;
			temp = 0;
			Load( ref temp, reader );
			pToReturn.ObjectId = (uint)temp;
			Load( ref pToReturn.Return, reader );
			Load( ref pToReturn.Index, reader );

			return pToReturn;
		}
		
		
		/// <summary>
		/// The header and then Index, matching LoadID3D10EFFECTVARIABLE_GETANNOTATIONBYINDEX field
		/// for field.
		/// </summary>
		public static byte[] EncodeID3D10EFFECTVARIABLE_GETANNOTATIONBYINDEX( ID3D10EFFECTVARIABLE_GETANNOTATIONBYINDEX in_pObject )
		{
			var buffer = new byte[in_pObject.EncodeSize];
			var stream = new System.IO.MemoryStream( buffer, 0, buffer.Length );
			var writer = new System.IO.BinaryWriter( stream );

			var parentId = (ulong)in_pObject.ParentId;
			writer.Write( parentId );
			var objectId = (ulong)in_pObject.ObjectId;
			writer.Write( objectId );
			writer.Write( in_pObject.Return );
			writer.Write( in_pObject.Index );

			return buffer;
		}
		
		
		/// <summary>
		/// Same header-plus-string layout as the member-type by-name record.
		/// </summary>
		public static ID3D10EFFECTVARIABLE_GETANNOTATIONBYNAME LoadID3D10EFFECTVARIABLE_GETANNOTATIONBYNAME( byte[] in_Data )
		{
			var stream = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
			var reader = new System.IO.BinaryReader( stream );
			var pToReturn = new ID3D10EFFECTVARIABLE_GETANNOTATIONBYNAME();

			ulong temp = 0;
			
			Load( ref temp, reader );
			pToReturn.ParentId = (uint)temp;
			temp = 0;
			Load( ref temp, reader );
			pToReturn.ObjectId = (uint)temp;
			Load( ref pToReturn.Return, reader );
			// Must consume the 4-byte count and the zero-terminated ASCII bytes written by the
			// matching encoder.
			Load( ref pToReturn.Name, reader, false );

			return pToReturn;
		}
		
		
		public static byte[] EncodeID3D10EFFECTVARIABLE_GETANNOTATIONBYNAME( ID3D10EFFECTVARIABLE_GETANNOTATIONBYNAME in_pObject )
		{
			var buffer = new byte[in_pObject.EncodeSize];
			var stream = new System.IO.MemoryStream( buffer, 0, buffer.Length );
			var writer = new System.IO.BinaryWriter( stream );

			var parentId = (ulong)in_pObject.ParentId;
			writer.Write( parentId );
			var objectId = (ulong)in_pObject.ObjectId;
			writer.Write( objectId );
			writer.Write( in_pObject.Return );
			// As with the other string encoders, Name "x" gives a count of 2 followed by 78 00,
			// adding 4 + 2 = 6 bytes to the record.
			writer.Write( System.Text.Encoding.ASCII.GetByteCount( in_pObject.Name ) + 1 );
			writer.Write( System.Text.Encoding.ASCII.GetBytes( in_pObject.Name + "\0" ) );

			return buffer;
		}
		
		
		/// <summary>
		/// After the header comes a presence flag, and then the description block only when that
		/// flag is true.
		/// </summary>
		public static ID3D10EFFECTVARIABLE_GETDESC LoadID3D10EFFECTVARIABLE_GETDESC( byte[] in_Data )
		{
			var stream = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
			var reader = new System.IO.BinaryReader( stream );
			var pToReturn = new ID3D10EFFECTVARIABLE_GETDESC();

			ulong temp = 0;
			
			Load( ref temp, reader );
			pToReturn.ParentId = (uint)temp;
			temp = 0;
			Load( ref temp, reader );
			pToReturn.ObjectId = (uint)temp;
			Load( ref pToReturn.Return, reader );
			// BinaryReader reads the flag as one byte, where any nonzero value means true; if the
			// array ends after Return, this throws EndOfStreamException.
			pToReturn.bpDescPtr = reader.ReadBoolean();
			// When the flag is false, pDesc is left at its default and no more bytes are read.
			if (pToReturn.bpDescPtr) 
			{
				// The description loader gets the same reader, so it continues from the byte right
				// after the flag; its read order has to match EncodeD3D10_EFFECT_VARIABLE_DESC.
				pToReturn.pDesc = LoadD3D10_EFFECT_VARIABLE_DESC( reader );
			}

			return pToReturn;
		}
		
		
		public static byte[] EncodeID3D10EFFECTVARIABLE_GETDESC( ID3D10EFFECTVARIABLE_GETDESC in_pObject )
		{
			var buffer = new byte[in_pObject.EncodeSize];
			var stream = new System.IO.MemoryStream( buffer, 0, buffer.Length );
			var writer = new System.IO.BinaryWriter( stream );

			var parentId = (ulong)in_pObject.ParentId;
			writer.Write( parentId );
			var objectId = (ulong)in_pObject.ObjectId;
			writer.Write( objectId );
			writer.Write( in_pObject.Return );
			// The flag is written as one byte before the body, so the loader can tell from it
			// whether a description follows.
			writer.Write( in_pObject.bpDescPtr );
			if ( in_pObject.bpDescPtr )
			{
				// The description is written through the same writer, just after the flag.
				// EncodeSize must include its bytes when the flag is set, or the fixed buffer
				// overflows and the write throws.
				EncodeD3D10_EFFECT_VARIABLE_DESC( writer, in_pObject.pDesc );
			}

			return buffer;
		}
		
		
		/// <summary>
		/// Uses the same layout as the by-index records: the 16-byte id header, then Return, then
		/// Index.
		/// </summary>
		public static ID3D10EFFECTVARIABLE_GETELEMENT LoadID3D10EFFECTVARIABLE_GETELEMENT( byte[] in_Data )
		{
			var stream = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
			var reader = new System.IO.BinaryReader( stream );
			var pToReturn = new ID3D10EFFECTVARIABLE_GETELEMENT();

			ulong temp = 0;
			
			Load( ref temp, reader );
			pToReturn.ParentId = (uint)temp;
			temp = 0;
			Load( ref temp, reader );
			pToReturn.ObjectId = (uint)temp;
			Load( ref pToReturn.Return, reader );
			// Index is the last field; it takes as many bytes as the Load overload for its
			// declared type reads.
			Load( ref pToReturn.Index, reader );

			return pToReturn;
		}
		
		
	}
}
