/*
 * Converts recorded shader-variable call records between their object form and a flat byte layout,
 * with one Load and one Encode method per call kind. Every layout starts with ParentId and
 * ObjectId, each written as an 8-byte value, then Return, then any call-specific fields. Load
 * reads the same fields in the same order, so the two methods of a pair must change together.
 * Encoders write into a buffer sized by the record's EncodeSize, so that value must cover every
 * field written. Records that carry an array write a boolean presence flag and, only when it is
 * set, hand an element count derived from Count or Offset to EncodeArray or LoadArray.
 */
using System.IO;
using System;
using Database;

namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{


		//
		// ID3D10EFFECTSHADERRESOURCEVARIABLE_GETRESOURCEARRAY
		//
		public static byte [] EncodeID3D10EFFECTSHADERRESOURCEVARIABLE_GETRESOURCEARRAY( ID3D10EFFECTSHADERRESOURCEVARIABLE_GETRESOURCEARRAY in_pObject )
		{
			// The buffer length is fixed by EncodeSize, and a MemoryStream built over an existing
			// array cannot grow. If the fields need more bytes than EncodeSize, a write throws
			// NotSupportedException. If they need fewer, the unused tail stays zero and is still
			// part of the returned array.
			byte [] databuffer = new byte[in_pObject.EncodeSize];
			uint nSizeCounter = 0;
			MemoryStream writestream = new MemoryStream( databuffer, 0, databuffer.Length );
			BinaryWriter writer = new BinaryWriter( writestream );

			{ulong tmpvar = in_pObject.ParentId;
			// Ids are widened to 8 bytes, so their size on the wire does not depend on the width
			// of the id field. The loaders read them back as 8 bytes and cast to uint.
			writer.Write( tmpvar ); }
			{ulong tmpvar = in_pObject.ObjectId;
			writer.Write( tmpvar ); }
			writer.Write( in_pObject.Return );
			// Count and Offset are written before the presence flag, because a reader needs Count
			// to know how many array elements follow the flag.
			writer.Write( in_pObject.Count );
			writer.Write( in_pObject.Offset );
			// BinaryWriter writes a bool as one byte, 1 for true and 0 for false. The matching
			// reader reads it back with ReadBoolean at this same position.
			writer.Write( in_pObject.bppResourcesPtr );
			if( in_pObject.bppResourcesPtr )
			{
				// The element count is Count halved with integer division. Count 6 gives 4*6/8 =
				// 3, Count 3 gives 12/8 = 1, and Count 1 gives 0, so an odd Count rounds down.
				nSizeCounter = 4 * in_pObject.Count / 8;
				// The count itself is not written to the stream. A reader has to recompute it from
				// Count with this same formula to know how many elements follow the flag.
				EncodeArray(  writer, in_pObject.ppResources, nSizeCounter );
			}



			return databuffer;
		}
		
		/// <summary>
		/// Reads the three common fields in encode order: two 8-byte ids, then Return. The overload
		/// chosen for Return's type decides how many bytes it takes. Bytes after Return are
		/// ignored, so input longer than the layout is accepted.
		/// </summary>
		public static ID3D10EFFECTSHADERRESOURCEVARIABLE_GETTYPE LoadID3D10EFFECTSHADERRESOURCEVARIABLE_GETTYPE( byte [] in_Data )
		{			
			// Load Raw Data
			MemoryStream readstream = new MemoryStream( in_Data , 0 , in_Data.Length );
			BinaryReader reader = new BinaryReader( readstream );
			ID3D10EFFECTSHADERRESOURCEVARIABLE_GETTYPE tmpObject = new ID3D10EFFECTSHADERRESOURCEVARIABLE_GETTYPE();

			{ulong tmpULONG = 0;
			Load( ref tmpULONG , reader );
			// The 8-byte id is narrowed by a cast to uint. In the default unchecked context only
			// its low 32 bits survive, so an encoded 0x100000005 loads as 5.
			tmpObject.ParentId = (uint)tmpULONG;}
			{ulong tmpULONG = 0;
			Load( ref tmpULONG , reader );
			tmpObject.ObjectId = (uint)tmpULONG;}
			Load( ref tmpObject.Return , reader );

			return tmpObject;
		}

		/// <summary>
		/// Produces the layout that LoadID3D10EFFECTSHADERRESOURCEVARIABLE_GETTYPE reads: 8-byte
		/// ParentId, 8-byte ObjectId, then Return. EncodeSize therefore has to be at least 16 bytes
		/// plus the width of Return.
		/// </summary>
		public static byte [] EncodeID3D10EFFECTSHADERRESOURCEVARIABLE_GETTYPE( ID3D10EFFECTSHADERRESOURCEVARIABLE_GETTYPE in_pObject )
		{
			byte [] databuffer = new byte[in_pObject.EncodeSize];
			MemoryStream writestream = new MemoryStream( databuffer, 0, databuffer.Length );
			BinaryWriter writer = new BinaryWriter( writestream );

			{ulong tmpvar = in_pObject.ParentId;
			writer.Write( tmpvar ); }
			{ulong tmpvar = in_pObject.ObjectId;
			writer.Write( tmpvar ); }
			writer.Write( in_pObject.Return );




			return databuffer;
		}
		
		//
		// ID3D10EFFECTSHADERRESOURCEVARIABLE_ISVALID
		//
		
		public static ID3D10EFFECTSHADERRESOURCEVARIABLE_ISVALID LoadID3D10EFFECTSHADERRESOURCEVARIABLE_ISVALID( byte [] in_Data )
		{			
			// Load Raw Data
			MemoryStream readstream = new MemoryStream( in_Data , 0 , in_Data.Length );
			BinaryReader reader = new BinaryReader( readstream );
			// Fields that the layout does not carry keep whatever values the constructor gives
			// them, since only the ids and Return are assigned below.
			ID3D10EFFECTSHADERRESOURCEVARIABLE_ISVALID tmpObject = new ID3D10EFFECTSHADERRESOURCEVARIABLE_ISVALID();

			{ulong tmpULONG = 0;
			Load( ref tmpULONG , reader );
			tmpObject.ParentId = (uint)tmpULONG;}
			{ulong tmpULONG = 0;
			Load( ref tmpULONG , reader );
			tmpObject.ObjectId = (uint)tmpULONG;}
			Load( ref tmpObject.Return , reader );

			return tmpObject;
		}
		
		/// <summary>
		/// Writes exactly the fields that LoadID3D10EFFECTSHADERRESOURCEVARIABLE_ISVALID reads, in
		/// the same order. Adding a field here without adding it there would shift nothing, because
		/// the loader stops after Return and ignores the rest.
		/// </summary>
		public static byte [] EncodeID3D10EFFECTSHADERRESOURCEVARIABLE_ISVALID( ID3D10EFFECTSHADERRESOURCEVARIABLE_ISVALID in_pObject )
		{
			byte [] databuffer = new byte[in_pObject.EncodeSize];
			MemoryStream writestream = new MemoryStream( databuffer, 0, databuffer.Length );
			BinaryWriter writer = new BinaryWriter( writestream );

			{ulong tmpvar = in_pObject.ParentId;
			writer.Write( tmpvar ); }
			{ulong tmpvar = in_pObject.ObjectId;
			writer.Write( tmpvar ); }
			writer.Write( in_pObject.Return );

			return databuffer;
		}
		
		//
		// ID3D10EFFECTSHADERRESOURCEVARIABLE_SETRAWVALUE
		//
		
		public static ID3D10EFFECTSHADERRESOURCEVARIABLE_SETRAWVALUE LoadID3D10EFFECTSHADERRESOURCEVARIABLE_SETRAWVALUE( byte [] in_Data )
		{			
			// Stays zero when the flag is false and no data block follows.
			uint nSizeCounter = 0;
			// Load Raw Data
			MemoryStream readstream = new MemoryStream( in_Data , 0 , in_Data.Length );
			BinaryReader reader = new BinaryReader( readstream );
			ID3D10EFFECTSHADERRESOURCEVARIABLE_SETRAWVALUE tmpObject = new ID3D10EFFECTSHADERRESOURCEVARIABLE_SETRAWVALUE();

			{ulong tmpULONG = 0;
			Load( ref tmpULONG , reader );
			tmpObject.ParentId = (uint)tmpULONG;}
			{ulong tmpULONG = 0;
			Load( ref tmpULONG , reader );
			tmpObject.ObjectId = (uint)tmpULONG;}
			Load( ref tmpObject.Return , reader );
			Load( ref tmpObject.Count , reader );
			Load( ref tmpObject.Offset , reader );
			// Only a true flag is followed by data bytes. When the flag is false, pData is left as
			// the constructor set it.
			tmpObject.bpDataPtr = reader.ReadBoolean() ;
			if( tmpObject.bpDataPtr )
			{
				// The byte count is Offset plus Count, not Count alone. Offset 16 and Count 8 give
				// 24 bytes, and Offset 0 with Count 0 gives an empty block even when the flag is
				// true. Dividing by 1 leaves the sum unchanged.
				nSizeCounter = (tmpObject.Offset + tmpObject.Count) / 1;
				// The array is allocated at exactly the computed length before LoadArray fills it,
				// so its Length matches the count the encoder used.
				tmpObject.pData = new byte[nSizeCounter];
				LoadArray( ref tmpObject.pData , nSizeCounter , reader );
			}



			return tmpObject;
		}

		/// <summary>
		/// Layout: two 8-byte ids, Return, Count, Offset, a one-byte flag, and then, only if the
		/// flag is set, Offset + Count bytes of pData. This is the order
		/// LoadID3D10EFFECTSHADERRESOURCEVARIABLE_SETRAWVALUE reads.
		/// </summary>
		public static byte [] EncodeID3D10EFFECTSHADERRESOURCEVARIABLE_SETRAWVALUE( ID3D10EFFECTSHADERRESOURCEVARIABLE_SETRAWVALUE in_pObject )
		{
			byte [] databuffer = new byte[in_pObject.EncodeSize];
			uint nSizeCounter = 0;
			MemoryStream writestream = new MemoryStream( databuffer, 0, databuffer.Length );
			BinaryWriter writer = new BinaryWriter( writestream );

			{ulong tmpvar = in_pObject.ParentId;
			writer.Write( tmpvar ); }
			{ulong tmpvar = in_pObject.ObjectId;
			writer.Write( tmpvar ); }
			writer.Write( in_pObject.Return );
			writer.Write( in_pObject.Count );
			writer.Write( in_pObject.Offset );
			writer.Write( in_pObject.bpDataPtr );
			if( in_pObject.bpDataPtr )
			{
				// Must match the loader's formula exactly. With Offset 4 and Count 12, both sides
				// use 16 bytes, so the loader reads 16 data bytes after the flag.
				nSizeCounter = (in_pObject.Offset + in_pObject.Count) / 1;
				EncodeArray(  writer, in_pObject.pData, nSizeCounter );
			}



			return databuffer;
		}
		
		//
		// ID3D10EFFECTSHADERRESOURCEVARIABLE_SETRESOURCE
		//
		
		public static ID3D10EFFECTSHADERRESOURCEVARIABLE_SETRESOURCE LoadID3D10EFFECTSHADERRESOURCEVARIABLE_SETRESOURCE( byte [] in_Data )
		{			
			// Load Raw Data
			MemoryStream readstream = new MemoryStream( in_Data , 0 , in_Data.Length );
			BinaryReader reader = new BinaryReader( readstream );
			ID3D10EFFECTSHADERRESOURCEVARIABLE_SETRESOURCE tmpObject = new ID3D10EFFECTSHADERRESOURCEVARIABLE_SETRESOURCE();

			{ulong tmpULONG = 0;
			Load( ref tmpULONG , reader );
			tmpObject.ParentId = (uint)tmpULONG;}
			{ulong tmpULONG = 0;
			Load( ref tmpULONG , reader );
			tmpObject.ObjectId = (uint)tmpULONG;}
			Load( ref tmpObject.Return , reader );
			{ulong tmpULONG = 0;
			Load( ref tmpULONG , reader );
			// pResource is handled like the ids: read as 8 bytes to match the encoder's ulong
			// write, then narrowed to uint.
			tmpObject.pResource = (uint)tmpULONG;}

			return tmpObject;
		}

		/// <summary>
		/// Same prefix as the other records, followed by pResource widened to 8 bytes, so this
		/// layout is 8 bytes longer than one that ends at Return.
		/// </summary>
		public static byte [] EncodeID3D10EFFECTSHADERRESOURCEVARIABLE_SETRESOURCE( ID3D10EFFECTSHADERRESOURCEVARIABLE_SETRESOURCE in_pObject )
		{
			byte [] databuffer = new byte[in_pObject.EncodeSize];
			MemoryStream writestream = new MemoryStream( databuffer, 0, databuffer.Length );
			BinaryWriter writer = new BinaryWriter( writestream );

			{ulong tmpvar = in_pObject.ParentId;
			writer.Write( tmpvar ); }
			{ulong tmpvar = in_pObject.ObjectId;
			writer.Write( tmpvar ); }
			writer.Write( in_pObject.Return );
			{ulong tmpvar = in_pObject.pResource;
			// Widening to ulong keeps this field at 8 bytes on the wire, which matches the 8-byte
			// read in the loader.
			writer.Write( tmpvar ); }
			return databuffer;
		}
		
		//
		// ID3D10EFFECTSHADERRESOURCEVARIABLE_SETRESOURCEARRAY
		//
		
		public static ID3D10EFFECTSHADERRESOURCEVARIABLE_SETRESOURCEARRAY LoadID3D10EFFECTSHADERRESOURCEVARIABLE_SETRESOURCEARRAY( byte [] in_Data )
		{			
			uint nSizeCounter = 0;
			// Load Raw Data
			MemoryStream readstream = new MemoryStream( in_Data , 0 , in_Data.Length );
			BinaryReader reader = new BinaryReader( readstream );
			ID3D10EFFECTSHADERRESOURCEVARIABLE_SETRESOURCEARRAY tmpObject = new ID3D10EFFECTSHADERRESOURCEVARIABLE_SETRESOURCEARRAY();

			{ulong tmpULONG = 0;
			Load( ref tmpULONG , reader );
			tmpObject.ParentId = (uint)tmpULONG;}
			{ulong tmpULONG = 0;
			Load( ref tmpULONG , reader );
			tmpObject.ObjectId = (uint)tmpULONG;}
			Load( ref tmpObject.Return , reader );
			Load( ref tmpObject.Count , reader );
			Load( ref tmpObject.Offset , reader );
			// The flag sits after Count and Offset, so Count is already loaded when the element
			// count is computed below.
			tmpObject.bppResourcesPtr = reader.ReadBoolean() ;
			if( tmpObject.bppResourcesPtr )
			{
				// Same halving rule as the encoder: Count 4 gives 2 elements, and Count 0 gives an
				// empty array even though the flag may be true.
				nSizeCounter = 4 * tmpObject.Count / 8;
				// The array is allocated at the computed length before LoadArray fills it, and
				// LoadArray receives the same count.
				tmpObject.ppResources = new ulong[nSizeCounter];
				LoadArray( ref tmpObject.ppResources , nSizeCounter , reader );
			}



			return tmpObject;
		}

		/// <summary>
		/// Mirrors LoadID3D10EFFECTSHADERRESOURCEVARIABLE_SETRESOURCEARRAY field for field. The
		/// array count is not stored, so both methods rely on the shared 4 * Count / 8 rule.
		/// </summary>
		public static byte [] EncodeID3D10EFFECTSHADERRESOURCEVARIABLE_SETRESOURCEARRAY( ID3D10EFFECTSHADERRESOURCEVARIABLE_SETRESOURCEARRAY in_pObject )
		{
			byte [] databuffer = new byte[in_pObject.EncodeSize];
			uint nSizeCounter = 0;
			MemoryStream writestream = new MemoryStream( databuffer, 0, databuffer.Length );
			BinaryWriter writer = new BinaryWriter( writestream );

			{ulong tmpvar = in_pObject.ParentId;
			writer.Write( tmpvar ); }
			{ulong tmpvar = in_pObject.ObjectId;
			writer.Write( tmpvar ); }
			writer.Write( in_pObject.Return );
			writer.Write( in_pObject.Count );
			writer.Write( in_pObject.Offset );
			writer.Write( in_pObject.bppResourcesPtr );
			if( in_pObject.bppResourcesPtr )
			{
				// Keep this expression identical to the one in the loader. Changing either one
				// alone shifts every byte the loader reads after the flag.
				nSizeCounter = 4 * in_pObject.Count / 8;
				EncodeArray(  writer, in_pObject.ppResources, nSizeCounter );
			}



			return databuffer;
		}
		
		//
		// ID3D10EFFECTSHADERVARIABLE_ASBLEND
		//
		
		public static ID3D10EFFECTSHADERVARIABLE_ASBLEND LoadID3D10EFFECTSHADERVARIABLE_ASBLEND( byte [] in_Data )
		{			
			// Load Raw Data
			MemoryStream readstream = new MemoryStream( in_Data , 0 , in_Data.Length );
			BinaryReader reader = new BinaryReader( readstream );
			// Like the other As* records below, this one carries only the two ids and Return. No
			// call-specific fields follow.
			ID3D10EFFECTSHADERVARIABLE_ASBLEND tmpObject = new ID3D10EFFECTSHADERVARIABLE_ASBLEND();

			{ulong tmpULONG = 0;
			Load( ref tmpULONG , reader );
			tmpObject.ParentId = (uint)tmpULONG;}
			{ulong tmpULONG = 0;
			Load( ref tmpULONG , reader );
			tmpObject.ObjectId = (uint)tmpULONG;}
			Load( ref tmpObject.Return , reader );

			return tmpObject;
		}
		
		/// <summary>
		/// Writes ParentId, ObjectId and Return in the order the ASBLEND loader reads them, and
		/// nothing else.
		/// </summary>
		public static byte [] EncodeID3D10EFFECTSHADERVARIABLE_ASBLEND( ID3D10EFFECTSHADERVARIABLE_ASBLEND in_pObject )
		{
			byte [] databuffer = new byte[in_pObject.EncodeSize];
			MemoryStream writestream = new MemoryStream( databuffer, 0, databuffer.Length );
			BinaryWriter writer = new BinaryWriter( writestream );

			{ulong tmpvar = in_pObject.ParentId;
			writer.Write( tmpvar ); }
			{ulong tmpvar = in_pObject.ObjectId;
			writer.Write( tmpvar ); }
			writer.Write( in_pObject.Return );

			return databuffer;
		}
		
		//
		// ID3D10EFFECTSHADERVARIABLE_ASCONSTANTBUFFER
		//
		
		public static ID3D10EFFECTSHADERVARIABLE_ASCONSTANTBUFFER LoadID3D10EFFECTSHADERVARIABLE_ASCONSTANTBUFFER( byte [] in_Data )
		{			
			// Load Raw Data
			MemoryStream readstream = new MemoryStream( in_Data , 0 , in_Data.Length );
			BinaryReader reader = new BinaryReader( readstream );
			ID3D10EFFECTSHADERVARIABLE_ASCONSTANTBUFFER tmpObject = new ID3D10EFFECTSHADERVARIABLE_ASCONSTANTBUFFER();

			{ulong tmpULONG = 0;
			Load( ref tmpULONG , reader );
			tmpObject.ParentId = (uint)tmpULONG;}
			{ulong tmpULONG = 0;
			Load( ref tmpULONG , reader );
			tmpObject.ObjectId = (uint)tmpULONG;}
			Load( ref tmpObject.Return , reader );

			return tmpObject;
		}
		
		public static byte [] EncodeID3D10EFFECTSHADERVARIABLE_ASCONSTANTBUFFER( ID3D10EFFECTSHADERVARIABLE_ASCONSTANTBUFFER in_pObject )
		{
			byte [] databuffer = new byte[in_pObject.EncodeSize];
			// A MemoryStream built over an existing array writes into that array in place, so
			// databuffer itself holds the encoded bytes when it is returned.
			MemoryStream writestream = new MemoryStream( databuffer, 0, databuffer.Length );
			BinaryWriter writer = new BinaryWriter( writestream );

			{ulong tmpvar = in_pObject.ParentId;
			writer.Write( tmpvar ); }
			{ulong tmpvar = in_pObject.ObjectId;
			writer.Write( tmpvar ); }
			writer.Write( in_pObject.Return );

			return databuffer;
		}
		
		//
		// ID3D10EFFECTSHADERVARIABLE_ASDEPTHSTENCIL
		//
		
		public static ID3D10EFFECTSHADERVARIABLE_ASDEPTHSTENCIL LoadID3D10EFFECTSHADERVARIABLE_ASDEPTHSTENCIL( byte [] in_Data )
		{			
			// Load Raw Data
			MemoryStream readstream = new MemoryStream( in_Data , 0 , in_Data.Length );
			// The MemoryStream wraps in_Data without copying it and starts at index 0, so decoding
			// begins at the first byte of the array.
			BinaryReader reader = new BinaryReader( readstream );
			ID3D10EFFECTSHADERVARIABLE_ASDEPTHSTENCIL tmpObject = new ID3D10EFFECTSHADERVARIABLE_ASDEPTHSTENCIL();

			{ulong tmpULONG = 0;
			Load( ref tmpULONG , reader );
			tmpObject.ParentId = (uint)tmpULONG;}
			{ulong tmpULONG = 0;
			Load( ref tmpULONG , reader );
			tmpObject.ObjectId = (uint)tmpULONG;}
			Load( ref tmpObject.Return , reader );

			return tmpObject;
		}
		
		public static byte [] EncodeID3D10EFFECTSHADERVARIABLE_ASDEPTHSTENCIL( ID3D10EFFECTSHADERVARIABLE_ASDEPTHSTENCIL in_pObject )
		{
			byte [] databuffer = new byte[in_pObject.EncodeSize];
			MemoryStream writestream = new MemoryStream( databuffer, 0, databuffer.Length );
			BinaryWriter writer = new BinaryWriter( writestream );

			{ulong tmpvar = in_pObject.ParentId;
			writer.Write( tmpvar ); }
			{ulong tmpvar = in_pObject.ObjectId;
			writer.Write( tmpvar ); }
			writer.Write( in_pObject.Return );

			return databuffer;
		}
		
		//
		// ID3D10EFFECTSHADERVARIABLE_ASDEPTHSTENCILVIEW
		//
		
		public static ID3D10EFFECTSHADERVARIABLE_ASDEPTHSTENCILVIEW LoadID3D10EFFECTSHADERVARIABLE_ASDEPTHSTENCILVIEW( byte [] in_Data )
		{			
			// Load Raw Data
			MemoryStream readstream = new MemoryStream( in_Data , 0 , in_Data.Length );
			BinaryReader reader = new BinaryReader( readstream );
			ID3D10EFFECTSHADERVARIABLE_ASDEPTHSTENCILVIEW tmpObject = new ID3D10EFFECTSHADERVARIABLE_ASDEPTHSTENCILVIEW();

			{ulong tmpULONG = 0;
			Load( ref tmpULONG , reader );
			tmpObject.ParentId = (uint)tmpULONG;}
			{ulong tmpULONG = 0;
			Load( ref tmpULONG , reader );
			tmpObject.ObjectId = (uint)tmpULONG;}
			Load( ref tmpObject.Return , reader );

			return tmpObject;
		}
		
		/// <summary>
		/// BinaryWriter hands each primitive straight to the MemoryStream, so databuffer holds
		/// every written byte without a Flush before it is returned.
		/// </summary>
		public static byte [] EncodeID3D10EFFECTSHADERVARIABLE_ASDEPTHSTENCILVIEW( ID3D10EFFECTSHADERVARIABLE_ASDEPTHSTENCILVIEW in_pObject )
		{
			byte [] databuffer = new byte[in_pObject.EncodeSize];
			MemoryStream writestream = new MemoryStream( databuffer, 0, databuffer.Length );
			BinaryWriter writer = new BinaryWriter( writestream );

			{ulong tmpvar = in_pObject.ParentId;
			writer.Write( tmpvar ); }
			{ulong tmpvar = in_pObject.ObjectId;
			writer.Write( tmpvar ); }
			writer.Write( in_pObject.Return );

			return databuffer;
		}
		
		//
		// ID3D10EFFECTSHADERVARIABLE_ASMATRIX
		//
		
		public static ID3D10EFFECTSHADERVARIABLE_ASMATRIX LoadID3D10EFFECTSHADERVARIABLE_ASMATRIX( byte [] in_Data )
		{			
			// Load Raw Data
			MemoryStream readstream = new MemoryStream( in_Data , 0 , in_Data.Length );
			BinaryReader reader = new BinaryReader( readstream );
			ID3D10EFFECTSHADERVARIABLE_ASMATRIX tmpObject = new ID3D10EFFECTSHADERVARIABLE_ASMATRIX();

			{ulong tmpULONG = 0;
			Load( ref tmpULONG , reader );
			// ParentId is read before ObjectId. Both are 8 bytes, so swapping these two blocks
			// would silently swap the ids rather than fail.
			tmpObject.ParentId = (uint)tmpULONG;}
			{ulong tmpULONG = 0;
			Load( ref tmpULONG , reader );
			tmpObject.ObjectId = (uint)tmpULONG;}
			Load( ref tmpObject.Return , reader );

			return tmpObject;
		}
		
		/// <summary>
		/// Must keep the same field order as LoadID3D10EFFECTSHADERVARIABLE_ASMATRIX: ParentId,
		/// then ObjectId, then Return.
		/// </summary>
		public static byte [] EncodeID3D10EFFECTSHADERVARIABLE_ASMATRIX( ID3D10EFFECTSHADERVARIABLE_ASMATRIX in_pObject )
		{
			byte [] databuffer = new byte[in_pObject.EncodeSize];
			MemoryStream writestream = new MemoryStream( databuffer, 0, databuffer.Length );
			BinaryWriter writer = new BinaryWriter( writestream );

			{ulong tmpvar = in_pObject.ParentId;
			writer.Write( tmpvar ); }
			{ulong tmpvar = in_pObject.ObjectId;
			writer.Write( tmpvar ); }
			writer.Write( in_pObject.Return );

			return databuffer;
		}
		
		//
		// ID3D10EFFECTSHADERVARIABLE_ASRASTERIZER
		//
		
		public static ID3D10EFFECTSHADERVARIABLE_ASRASTERIZER LoadID3D10EFFECTSHADERVARIABLE_ASRASTERIZER( byte [] in_Data )
		{			
			// Load Raw Data
			MemoryStream readstream = new MemoryStream( in_Data , 0 , in_Data.Length );
			BinaryReader reader = new BinaryReader( readstream );
			ID3D10EFFECTSHADERVARIABLE_ASRASTERIZER tmpObject = new ID3D10EFFECTSHADERVARIABLE_ASRASTERIZER();

			{ulong tmpULONG = 0;
			Load( ref tmpULONG , reader );
			tmpObject.ParentId = (uint)tmpULONG;}
			{ulong tmpULONG = 0;
			Load( ref tmpULONG , reader );
			tmpObject.ObjectId = (uint)tmpULONG;}
			// Return is the last field read. Nothing checks whether the stream has bytes left over
			// afterward.
			Load( ref tmpObject.Return , reader );

			return tmpObject;
		}
		
		public static byte [] EncodeID3D10EFFECTSHADERVARIABLE_ASRASTERIZER( ID3D10EFFECTSHADERVARIABLE_ASRASTERIZER in_pObject )
		{
			byte [] databuffer = new byte[in_pObject.EncodeSize];
			MemoryStream writestream = new MemoryStream( databuffer, 0, databuffer.Length );
			BinaryWriter writer = new BinaryWriter( writestream );

			{ulong tmpvar = in_pObject.ParentId;
			writer.Write( tmpvar ); }
			{ulong tmpvar = in_pObject.ObjectId;
			writer.Write( tmpvar ); }
			writer.Write( in_pObject.Return );

			return databuffer;
		}
		
		//
		// ID3D10EFFECTSHADERVARIABLE_ASRENDERTARGETVIEW
		//
		
		public static ID3D10EFFECTSHADERVARIABLE_ASRENDERTARGETVIEW LoadID3D10EFFECTSHADERVARIABLE_ASRENDERTARGETVIEW( byte [] in_Data )
		{			
			// Load Raw Data
			MemoryStream readstream = new MemoryStream( in_Data , 0 , in_Data.Length );
			BinaryReader reader = new BinaryReader( readstream );
			ID3D10EFFECTSHADERVARIABLE_ASRENDERTARGETVIEW tmpObject = new ID3D10EFFECTSHADERVARIABLE_ASRENDERTARGETVIEW();

			{ulong tmpULONG = 0;
			Load( ref tmpULONG , reader );
			tmpObject.ParentId = (uint)tmpULONG;}
			{ulong tmpULONG = 0;
			Load( ref tmpULONG , reader );
			tmpObject.ObjectId = (uint)tmpULONG;}
			Load( ref tmpObject.Return , reader );

			return tmpObject;
		}
		
		public static byte [] EncodeID3D10EFFECTSHADERVARIABLE_ASRENDERTARGETVIEW( ID3D10EFFECTSHADERVARIABLE_ASRENDERTARGETVIEW in_pObject )
		{
			byte [] databuffer = new byte[in_pObject.EncodeSize];
			MemoryStream writestream = new MemoryStream( databuffer, 0, databuffer.Length );
			BinaryWriter writer = new BinaryWriter( writestream );

			{ulong tmpvar = in_pObject.ParentId;
			// The ids are written first and Return last, mirroring the order in the matching
			// loader.
			writer.Write( tmpvar ); }
			{ulong tmpvar = in_pObject.ObjectId;
			writer.Write( tmpvar ); }
			writer.Write( in_pObject.Return );

			return databuffer;
		}
		
		//
		// ID3D10EFFECTSHADERVARIABLE_ASSAMPLER
		//
		
		public static ID3D10EFFECTSHADERVARIABLE_ASSAMPLER LoadID3D10EFFECTSHADERVARIABLE_ASSAMPLER( byte [] in_Data )
		{			
			// Load Raw Data
			MemoryStream readstream = new MemoryStream( in_Data , 0 , in_Data.Length );
			BinaryReader reader = new BinaryReader( readstream );
			// Only ParentId, ObjectId and Return are assigned. Any other member of the record
			// keeps its constructed default.
			ID3D10EFFECTSHADERVARIABLE_ASSAMPLER tmpObject = new ID3D10EFFECTSHADERVARIABLE_ASSAMPLER();

			{ulong tmpULONG = 0;
			Load( ref tmpULONG , reader );
			tmpObject.ParentId = (uint)tmpULONG;}
			{ulong tmpULONG = 0;
			Load( ref tmpULONG , reader );
			tmpObject.ObjectId = (uint)tmpULONG;}
			Load( ref tmpObject.Return , reader );

			return tmpObject;
		}
		
		public static byte [] EncodeID3D10EFFECTSHADERVARIABLE_ASSAMPLER( ID3D10EFFECTSHADERVARIABLE_ASSAMPLER in_pObject )
		{
			byte [] databuffer = new byte[in_pObject.EncodeSize];
			MemoryStream writestream = new MemoryStream( databuffer, 0, databuffer.Length );
			BinaryWriter writer = new BinaryWriter( writestream );

			{ulong tmpvar = in_pObject.ParentId;
			writer.Write( tmpvar ); }
			{ulong tmpvar = in_pObject.ObjectId;
			writer.Write( tmpvar ); }
			writer.Write( in_pObject.Return );

			return databuffer;
		}
		
		//
		// ID3D10EFFECTSHADERVARIABLE_ASSCALAR
		//
		
		public static ID3D10EFFECTSHADERVARIABLE_ASSCALAR LoadID3D10EFFECTSHADERVARIABLE_ASSCALAR( byte [] in_Data )
		{			
			// Load Raw Data
			MemoryStream readstream = new MemoryStream( in_Data , 0 , in_Data.Length );
			BinaryReader reader = new BinaryReader( readstream );
			ID3D10EFFECTSHADERVARIABLE_ASSCALAR tmpObject = new ID3D10EFFECTSHADERVARIABLE_ASSCALAR();

			{ulong tmpULONG = 0;
			Load( ref tmpULONG , reader );
			tmpObject.ParentId = (uint)tmpULONG;}
			{ulong tmpULONG = 0;
			Load( ref tmpULONG , reader );
			tmpObject.ObjectId = (uint)tmpULONG;}
			Load( ref tmpObject.Return , reader );

			return tmpObject;
		}
		
		/// <summary>
		/// EncodeSize must be at least 16 bytes plus the width of Return for these three writes to
		/// fit the fixed buffer.
		/// </summary>
		public static byte [] EncodeID3D10EFFECTSHADERVARIABLE_ASSCALAR( ID3D10EFFECTSHADERVARIABLE_ASSCALAR in_pObject )
		{
			byte [] databuffer = new byte[in_pObject.EncodeSize];
			MemoryStream writestream = new MemoryStream( databuffer, 0, databuffer.Length );
			BinaryWriter writer = new BinaryWriter( writestream );

			{ulong tmpvar = in_pObject.ParentId;
			writer.Write( tmpvar ); }
			{ulong tmpvar = in_pObject.ObjectId;
			writer.Write( tmpvar ); }
			writer.Write( in_pObject.Return );

			return databuffer;
		}
		
		//
		// ID3D10EFFECTSHADERVARIABLE_ASSHADER
		//
		
		public static ID3D10EFFECTSHADERVARIABLE_ASSHADER LoadID3D10EFFECTSHADERVARIABLE_ASSHADER( byte [] in_Data )
		{			
			// Load Raw Data
			MemoryStream readstream = new MemoryStream( in_Data , 0 , in_Data.Length );
			// A null in_Data fails on the preceding line's in_Data.Length with a
			// NullReferenceException. An empty array builds a reader with nothing to read.
			BinaryReader reader = new BinaryReader( readstream );
			ID3D10EFFECTSHADERVARIABLE_ASSHADER tmpObject = new ID3D10EFFECTSHADERVARIABLE_ASSHADER();

			{ulong tmpULONG = 0;
			Load( ref tmpULONG , reader );
			tmpObject.ParentId = (uint)tmpULONG;}
			{ulong tmpULONG = 0;
			Load( ref tmpULONG , reader );
			tmpObject.ObjectId = (uint)tmpULONG;}
			Load( ref tmpObject.Return , reader );

			return tmpObject;
		}
		
		public static byte [] EncodeID3D10EFFECTSHADERVARIABLE_ASSHADER( ID3D10EFFECTSHADERVARIABLE_ASSHADER in_pObject )
		{
			byte [] databuffer = new byte[in_pObject.EncodeSize];
			MemoryStream writestream = new MemoryStream( databuffer, 0, databuffer.Length );
			BinaryWriter writer = new BinaryWriter( writestream );

			{ulong tmpvar = in_pObject.ParentId;
			writer.Write( tmpvar ); }
			{ulong tmpvar = in_pObject.ObjectId;
			writer.Write( tmpvar ); }
			writer.Write( in_pObject.Return );

			return databuffer;
		}
		
		//
		// ID3D10EFFECTSHADERVARIABLE_ASSHADERRESOURCE
		//
		
		public static ID3D10EFFECTSHADERVARIABLE_ASSHADERRESOURCE LoadID3D10EFFECTSHADERVARIABLE_ASSHADERRESOURCE( byte [] in_Data )
		{			
			// Load Raw Data
			MemoryStream readstream = new MemoryStream( in_Data , 0 , in_Data.Length );
			BinaryReader reader = new BinaryReader( readstream );
			ID3D10EFFECTSHADERVARIABLE_ASSHADERRESOURCE tmpObject = new ID3D10EFFECTSHADERVARIABLE_ASSHADERRESOURCE();

			{ulong tmpULONG = 0;
			Load( ref tmpULONG , reader );
			tmpObject.ParentId = (uint)tmpULONG;}
			{ulong tmpULONG = 0;
			Load( ref tmpULONG , reader );
			tmpObject.ObjectId = (uint)tmpULONG;}
			Load( ref tmpObject.Return , reader );

			return tmpObject;
		}
		
		public static byte [] EncodeID3D10EFFECTSHADERVARIABLE_ASSHADERRESOURCE( ID3D10EFFECTSHADERVARIABLE_ASSHADERRESOURCE in_pObject )
		{
			// A null in_pObject fails here with a NullReferenceException on EncodeSize, before any
			// stream is created.
			byte [] databuffer = new byte[in_pObject.EncodeSize];
			MemoryStream writestream = new MemoryStream( databuffer, 0, databuffer.Length );
			BinaryWriter writer = new BinaryWriter( writestream );

			{ulong tmpvar = in_pObject.ParentId;
			writer.Write( tmpvar ); }
			{ulong tmpvar = in_pObject.ObjectId;
			writer.Write( tmpvar ); }
			writer.Write( in_pObject.Return );

			return databuffer;
		}
		
		//
		// ID3D10EFFECTSHADERVARIABLE_ASSTRING
		//
		
		public static ID3D10EFFECTSHADERVARIABLE_ASSTRING LoadID3D10EFFECTSHADERVARIABLE_ASSTRING( byte [] in_Data )
		{			
			// Load Raw Data
			MemoryStream readstream = new MemoryStream( in_Data , 0 , in_Data.Length );
			BinaryReader reader = new BinaryReader( readstream );
			ID3D10EFFECTSHADERVARIABLE_ASSTRING tmpObject = new ID3D10EFFECTSHADERVARIABLE_ASSTRING();

			{ulong tmpULONG = 0;
			Load( ref tmpULONG , reader );
			tmpObject.ParentId = (uint)tmpULONG;}
			{ulong tmpULONG = 0;
			Load( ref tmpULONG , reader );
			tmpObject.ObjectId = (uint)tmpULONG;}
			// Return is loaded through the Load overload that matches its declared type, so its
			// width on the wire follows that type, as with the encoder's Write call.
			Load( ref tmpObject.Return , reader );

			return tmpObject;
		}
		
		public static byte [] EncodeID3D10EFFECTSHADERVARIABLE_ASSTRING( ID3D10EFFECTSHADERVARIABLE_ASSTRING in_pObject )
		{
			byte [] databuffer = new byte[in_pObject.EncodeSize];
			MemoryStream writestream = new MemoryStream( databuffer, 0, databuffer.Length );
			BinaryWriter writer = new BinaryWriter( writestream );

			{ulong tmpvar = in_pObject.ParentId;
			writer.Write( tmpvar ); }
			{ulong tmpvar = in_pObject.ObjectId;
			writer.Write( tmpvar ); }
			writer.Write( in_pObject.Return );

			return databuffer;
		}
		
		//
		// ID3D10EFFECTSHADERVARIABLE_ASVECTOR
		//
		
		public static ID3D10EFFECTSHADERVARIABLE_ASVECTOR LoadID3D10EFFECTSHADERVARIABLE_ASVECTOR( byte [] in_Data )
		{			
			// Load Raw Data
			MemoryStream readstream = new MemoryStream( in_Data , 0 , in_Data.Length );
			BinaryReader reader = new BinaryReader( readstream );
			ID3D10EFFECTSHADERVARIABLE_ASVECTOR tmpObject = new ID3D10EFFECTSHADERVARIABLE_ASVECTOR();

			{ulong tmpULONG = 0;
			Load( ref tmpULONG , reader );
			tmpObject.ParentId = (uint)tmpULONG;}
			{ulong tmpULONG = 0;
			Load( ref tmpULONG , reader );
			tmpObject.ObjectId = (uint)tmpULONG;}
			Load( ref tmpObject.Return , reader );

			return tmpObject;
		}
		
		/// <summary>
		/// Same three-field layout as the other As* encoders. Only the record type differs, so a
		/// change to the shared prefix has to be applied to every pair.
		/// </summary>
		public static byte [] EncodeID3D10EFFECTSHADERVARIABLE_ASVECTOR( ID3D10EFFECTSHADERVARIABLE_ASVECTOR in_pObject )
		{
			byte [] databuffer = new byte[in_pObject.EncodeSize];
			MemoryStream writestream = new MemoryStream( databuffer, 0, databuffer.Length );
			BinaryWriter writer = new BinaryWriter( writestream );

			{ulong tmpvar = in_pObject.ParentId;
			writer.Write( tmpvar ); }
			{ulong tmpvar = in_pObject.ObjectId;
			writer.Write( tmpvar ); }
			writer.Write( in_pObject.Return );

			return databuffer;
		}
		
		//
		// ID3D10EFFECTSHADERVARIABLE_GETANNOTATIONBYINDEX
		//
		
		public static ID3D10EFFECTSHADERVARIABLE_GETANNOTATIONBYINDEX LoadID3D10EFFECTSHADERVARIABLE_GETANNOTATIONBYINDEX( byte [] in_Data )
		{			
			// Load Raw Data
			MemoryStream readstream = new MemoryStream( in_Data , 0 , in_Data.Length );
			BinaryReader reader = new BinaryReader( readstream );
			ID3D10EFFECTSHADERVARIABLE_GETANNOTATIONBYINDEX tmpObject = new ID3D10EFFECTSHADERVARIABLE_GETANNOTATIONBYINDEX();

			{ulong tmpULONG = 0;
			Load( ref tmpULONG , reader );
			tmpObject.ParentId = (uint)tmpULONG;}
			{ulong tmpULONG = 0;
			Load( ref tmpULONG , reader );
			tmpObject.ObjectId = (uint)tmpULONG;}
			Load( ref tmpObject.Return , reader );
			// Index follows Return directly. An encoder for this record has to write Index right
			// after Return for the loader to find it.
			Load( ref tmpObject.Index , reader );

			return tmpObject;
		}

	} // End Class DX10PayloadLoader


} // End Namespace DX10
