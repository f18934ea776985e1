/*
 * Converts records of effect variable and vector variable calls between objects and flat
 * little-endian byte arrays. Each Encode method fills a buffer sized by the object's EncodeSize,
 * and each Load method rebuilds an object of the same type from such a buffer. Every record starts
 * with ParentId and ObjectId, each stored as an eight-byte unsigned integer, followed by Return
 * and then any fields specific to that call. A Load method must read fields in exactly the order
 * its Encode counterpart writes them, because the stream carries no tags, only a length prefix for
 * strings and a presence flag for raw data. Raw value records end with a boolean flag and, when it
 * is set, a byte block of Offset plus Count bytes; name and semantic records end with a
 * length-prefixed, NUL-terminated ASCII string.
 */
using System;
using System.IO;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using ThreeD;
 
namespace Database.Liaisons.DX10
{
public partial class DX10PayloadLoader
{
        /// <summary>
        /// Writes ParentId, ObjectId, Return and Index, in that order, into a new array of exactly
        /// EncodeSize bytes and returns that array. The MemoryStream wraps the array at a fixed
        /// size and cannot grow. If EncodeSize is smaller than the bytes written, the write throws
        /// NotSupportedException. If it is larger, the unused tail of the array stays zero.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTVARIABLE_GETELEMENT( ID3D10EFFECTVARIABLE_GETELEMENT in_pObject )
        {
            // EncodeSize alone decides the record length; nothing here trims the array to the
            // bytes actually written.
            byte[] arrayEncoded = new byte[ in_pObject.EncodeSize ];
            MemoryStream pMemStream = new MemoryStream( arrayEncoded, 0, arrayEncoded.Length );
            BinaryWriter streamEncoded = new BinaryWriter( pMemStream );
            // The id is widened to ulong, so it always takes eight bytes on the wire, and the Load
            // methods read it back as ulong before narrowing it.
            streamEncoded.Write( (ulong)in_pObject.ParentId ); 
            streamEncoded.Write( (ulong)in_pObject.ObjectId ); 
            // The BinaryWriter overload is picked from the declared type of Return, so the width
            // of this field on the wire follows that type.
            streamEncoded.Write( in_pObject.Return ); 
            // Index comes last, so its width sets where the record ends within EncodeSize.
            streamEncoded.Write( in_pObject.Index ); 
            // BinaryWriter hands each write straight to the MemoryStream, which stores it in
            // arrayEncoded, so the returned array is complete without a flush or dispose.
            return arrayEncoded;
        }
        /// <summary>
        /// Rebuilds a member-by-index record from the layout its encoder writes: two eight-byte
        /// ids, then Return, then Index. A null in_Data fails at in_Data.Length before any stream
        /// is created. Each field is read from the reader's current position, so moving or removing
        /// one call shifts every field after it.
        /// </summary>
        public static ID3D10EFFECTVARIABLE_GETMEMBERBYINDEX LoadID3D10EFFECTVARIABLE_GETMEMBERBYINDEX( byte[] in_Data )
        {
            // The stream reads in_Data in place, starting at offset zero; the reader's position
            // advances with every field read below.
            MemoryStream pMemStream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader streamDecode = new BinaryReader( pMemStream );
            ID3D10EFFECTVARIABLE_GETMEMBERBYINDEX pObject = new ID3D10EFFECTVARIABLE_GETMEMBERBYINDEX();
            {
                // Temp is scoped to this block so the same name can be reused for ObjectId below
                // without a clash.
                ulong Temp = 0;
                Load(ref Temp, streamDecode);
                // The cast keeps only the low 32 bits of the eight-byte value: 0x100000005 on the
                // wire becomes 5, and no error is raised.
                pObject.ParentId = (uint)Temp;
            }
            {
                ulong Temp = 0;
                Load(ref Temp, streamDecode);
                // Same widening and narrowing as ParentId, so ObjectId also occupies eight bytes
                // in the buffer.
                pObject.ObjectId = (uint)Temp;
            }
            // Return and Index are passed by reference to the Load overload that matches each
            // field's type, which fills the field in place.
            Load(ref pObject.Return, streamDecode);
            Load(ref pObject.Index, streamDecode);
            return pObject;
        }
        /// <summary>
        /// Writes the same four fields, in the same order and widths, as the GETELEMENT encoder;
        /// LoadID3D10EFFECTVARIABLE_GETMEMBERBYINDEX reads this layout back.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTVARIABLE_GETMEMBERBYINDEX( ID3D10EFFECTVARIABLE_GETMEMBERBYINDEX in_pObject )
        {
            byte[] arrayEncoded = new byte[ in_pObject.EncodeSize ];
            MemoryStream pMemStream = new MemoryStream( arrayEncoded, 0, arrayEncoded.Length );
            BinaryWriter streamEncoded = new BinaryWriter( pMemStream );
            streamEncoded.Write( (ulong)in_pObject.ParentId ); 
            streamEncoded.Write( (ulong)in_pObject.ObjectId ); 
            streamEncoded.Write( in_pObject.Return ); 
            // Index is the last field, so EncodeSize must cover both ids, Return and Index.
            streamEncoded.Write( in_pObject.Index ); 
            return arrayEncoded;
        }
        /// <summary>
        /// Rebuilds a member-by-name record: the two ids and Return as in the other records, then
        /// the Name string written by the matching encoder as a four-byte length followed by ASCII
        /// bytes that include a trailing NUL.
        /// </summary>
        public static ID3D10EFFECTVARIABLE_GETMEMBERBYNAME LoadID3D10EFFECTVARIABLE_GETMEMBERBYNAME( byte[] in_Data )
        {
            MemoryStream pMemStream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader streamDecode = new BinaryReader( pMemStream );
            ID3D10EFFECTVARIABLE_GETMEMBERBYNAME pObject = new ID3D10EFFECTVARIABLE_GETMEMBERBYNAME();
            {
                ulong Temp = 0;
                // Ids are read before Return because the encoder writes them first; the order here
                // must match it field for field.
                Load(ref Temp, streamDecode);
                pObject.ParentId = (uint)Temp;
            }
            {
                ulong Temp = 0;
                Load(ref Temp, streamDecode);
                pObject.ObjectId = (uint)Temp;
            }
            Load(ref pObject.Return, streamDecode);
            // Name is the last field of this record, so any bytes left after it in in_Data are
            // never read.
            Load(ref pObject.Name, streamDecode, false);
            return pObject;
        }
        /// <summary>
        /// Writes the ids and Return, then Name as a length-prefixed, NUL-terminated ASCII string.
        /// EncodeSize must cover 16 bytes of ids, the width of Return, the four-byte prefix and the
        /// string bytes, otherwise the fixed-size stream throws on the last write.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTVARIABLE_GETMEMBERBYNAME( ID3D10EFFECTVARIABLE_GETMEMBERBYNAME in_pObject )
        {
            byte[] arrayEncoded = new byte[ in_pObject.EncodeSize ];
            MemoryStream pMemStream = new MemoryStream( arrayEncoded, 0, arrayEncoded.Length );
            BinaryWriter streamEncoded = new BinaryWriter( pMemStream );
            streamEncoded.Write( (ulong)in_pObject.ParentId ); 
            streamEncoded.Write( (ulong)in_pObject.ObjectId ); 
            streamEncoded.Write( in_pObject.Return ); 
            // The prefix counts the terminating NUL: for Name "World", ASCII gives 5 bytes, so 6
            // is written as a four-byte int. ASCII maps each character to one byte, turning
            // non-ASCII characters into '?', so the count matches the bytes written next. A null
            // Name throws ArgumentNullException here.
            streamEncoded.Write(Encoding.ASCII.GetByteCount(in_pObject.Name) + 1);
            // Appending "\0" before encoding makes the written text exactly one byte longer than
            // GetByteCount(Name), which is why the prefix above adds 1.
            streamEncoded.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.Name + "\0"));
            return arrayEncoded;
        }
        /// <summary>
        /// Rebuilds a member-by-semantic record; its layout matches the by-name record, with
        /// Semantic taking the place of Name after the ids and Return.
        /// </summary>
        public static ID3D10EFFECTVARIABLE_GETMEMBERBYSEMANTIC LoadID3D10EFFECTVARIABLE_GETMEMBERBYSEMANTIC( byte[] in_Data )
        {
            MemoryStream pMemStream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader streamDecode = new BinaryReader( pMemStream );
            ID3D10EFFECTVARIABLE_GETMEMBERBYSEMANTIC pObject = new ID3D10EFFECTVARIABLE_GETMEMBERBYSEMANTIC();
            {
                ulong Temp = 0;
                // The eight-byte id is read into a ulong first because the field itself holds only
                // 32 bits.
                Load(ref Temp, streamDecode);
                pObject.ParentId = (uint)Temp;
            }
            {
                ulong Temp = 0;
                Load(ref Temp, streamDecode);
                pObject.ObjectId = (uint)Temp;
            }
            Load(ref pObject.Return, streamDecode);
            // Semantic is read last, from the length prefix and NUL-terminated bytes written by
            // the encoder below.
            Load(ref pObject.Semantic, streamDecode, false);
            return pObject;
        }
        /// <summary>
        /// Writes the ids and Return, then Semantic as a length-prefixed, NUL-terminated ASCII
        /// string, using the same rules as the by-name encoder.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTVARIABLE_GETMEMBERBYSEMANTIC( ID3D10EFFECTVARIABLE_GETMEMBERBYSEMANTIC in_pObject )
        {
            byte[] arrayEncoded = new byte[ in_pObject.EncodeSize ];
            MemoryStream pMemStream = new MemoryStream( arrayEncoded, 0, arrayEncoded.Length );
            BinaryWriter streamEncoded = new BinaryWriter( pMemStream );
            streamEncoded.Write( (ulong)in_pObject.ParentId ); 
            streamEncoded.Write( (ulong)in_pObject.ObjectId ); 
            streamEncoded.Write( in_pObject.Return ); 
            // For Semantic "POSITION", ASCII gives 8 bytes, so the prefix is 9 to account for the
            // NUL added on the next line; a null Semantic throws here.
            streamEncoded.Write(Encoding.ASCII.GetByteCount(in_pObject.Semantic) + 1);
            // The terminator is part of the counted bytes, so a reader that trusts the prefix also
            // consumes the NUL.
            streamEncoded.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.Semantic + "\0"));
            return arrayEncoded;
        }
        /// <summary>
        /// Rebuilds a record that carries only the common header: ParentId, ObjectId and Return.
        /// </summary>
        public static ID3D10EFFECTVARIABLE_GETPARENTCONSTANTBUFFER LoadID3D10EFFECTVARIABLE_GETPARENTCONSTANTBUFFER( byte[] in_Data )
        {
            MemoryStream pMemStream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader streamDecode = new BinaryReader( pMemStream );
            ID3D10EFFECTVARIABLE_GETPARENTCONSTANTBUFFER pObject = new ID3D10EFFECTVARIABLE_GETPARENTCONSTANTBUFFER();
            {
                ulong Temp = 0;
                Load(ref Temp, streamDecode);
                // The narrowing cast drops the upper 32 bits of the stored id without any check.
                pObject.ParentId = (uint)Temp;
            }
            {
                ulong Temp = 0;
                Load(ref Temp, streamDecode);
                pObject.ObjectId = (uint)Temp;
            }
            // Return is the last field; any bytes in in_Data after it are ignored.
            Load(ref pObject.Return, streamDecode);
            return pObject;
        }
        /// <summary>
        /// Writes only the common header. EncodeSize must be at least 16 plus the width of Return,
        /// or the final write throws.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTVARIABLE_GETPARENTCONSTANTBUFFER( ID3D10EFFECTVARIABLE_GETPARENTCONSTANTBUFFER in_pObject )
        {
            byte[] arrayEncoded = new byte[ in_pObject.EncodeSize ];
            MemoryStream pMemStream = new MemoryStream( arrayEncoded, 0, arrayEncoded.Length );
            BinaryWriter streamEncoded = new BinaryWriter( pMemStream );
            streamEncoded.Write( (ulong)in_pObject.ParentId ); 
            streamEncoded.Write( (ulong)in_pObject.ObjectId ); 
            streamEncoded.Write( in_pObject.Return ); 
            return arrayEncoded;
        }
        /// <summary>
        /// Rebuilds a raw-value read record: the header, Count and Offset, then a one-byte presence
        /// flag. A data block follows only when that flag is set. When the flag is false, pData
        /// keeps whatever value the new object was given at construction.
        /// </summary>
        public static ID3D10EFFECTVARIABLE_GETRAWVALUE LoadID3D10EFFECTVARIABLE_GETRAWVALUE( byte[] in_Data )
        {
            // Holds the length of the data block, which can only be worked out after Offset and
            // Count have been read.
            UInt32 Temp_pData = 0;
            MemoryStream pMemStream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader streamDecode = new BinaryReader( pMemStream );
            ID3D10EFFECTVARIABLE_GETRAWVALUE pObject = new ID3D10EFFECTVARIABLE_GETRAWVALUE();
            {
                ulong Temp = 0;
                Load(ref Temp, streamDecode);
                pObject.ParentId = (uint)Temp;
            }
            {
                ulong Temp = 0;
                Load(ref Temp, streamDecode);
                pObject.ObjectId = (uint)Temp;
            }
            Load(ref pObject.Return, streamDecode);
            // Count and Offset must be read before the flag and before the block, because the
            // block length depends on both.
            Load(ref pObject.Count, streamDecode);
            Load(ref pObject.Offset, streamDecode);
            // ReadBoolean consumes one byte and treats any nonzero byte as true; it throws
            // EndOfStreamException if in_Data ends before the flag.
            pObject.bpDataPtr = streamDecode.ReadBoolean();
            if ( pObject.bpDataPtr )
            {
                // The block length is Offset plus Count; sizeof(byte) is 1, so the division
                // changes nothing. With Offset 4 and Count 12, the array gets 16 bytes, not 12.
                Temp_pData = ( pObject.Offset + ( pObject.Count )) / sizeof( byte );
                // pData is given its final length here, before LoadArray receives it by reference
                // together with the element count.
                pObject.pData = new byte[ Temp_pData ];
                LoadArray(ref pObject.pData, Temp_pData, streamDecode);
            }
            return pObject;
        }
        /// <summary>
        /// Writes the header, Count, Offset and the presence flag, then the data block when the
        /// flag is set. The length rule for the block matches the loader, so a round trip keeps the
        /// same Offset plus Count bytes.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTVARIABLE_GETRAWVALUE( ID3D10EFFECTVARIABLE_GETRAWVALUE in_pObject )
        {
            byte[] arrayEncoded = new byte[ in_pObject.EncodeSize ];
            UInt32 Temp_pData = 0;
            MemoryStream pMemStream = new MemoryStream( arrayEncoded, 0, arrayEncoded.Length );
            BinaryWriter streamEncoded = new BinaryWriter( pMemStream );
            streamEncoded.Write( (ulong)in_pObject.ParentId ); 
            streamEncoded.Write( (ulong)in_pObject.ObjectId ); 
            streamEncoded.Write( in_pObject.Return ); 
            streamEncoded.Write( in_pObject.Count ); 
            streamEncoded.Write( in_pObject.Offset ); 
            // BinaryWriter stores the bool as a single byte, 1 or 0, which is what ReadBoolean in
            // the loader expects.
            streamEncoded.Write( in_pObject.bpDataPtr ); 
            if ( in_pObject.bpDataPtr )
            {
                // Same length as the loader computes; EncodeSize has to leave room for these bytes
                // after the flag, or the fixed-size stream throws when they are written.
                Temp_pData = ( in_pObject.Offset + ( in_pObject.Count )) / sizeof( byte );
                // When bpDataPtr is false, nothing follows the flag, and pData is not touched.
                EncodeArray( streamEncoded, in_pObject.pData, Temp_pData); 
            }
            return arrayEncoded;
        }
        /// <summary>
        /// Rebuilds a type-query record that holds only the common header of two ids and Return.
        /// </summary>
        public static ID3D10EFFECTVARIABLE_GETTYPE LoadID3D10EFFECTVARIABLE_GETTYPE( byte[] in_Data )
        {
            MemoryStream pMemStream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader streamDecode = new BinaryReader( pMemStream );
            ID3D10EFFECTVARIABLE_GETTYPE pObject = new ID3D10EFFECTVARIABLE_GETTYPE();
            {
                ulong Temp = 0;
                Load(ref Temp, streamDecode);
                pObject.ParentId = (uint)Temp;
            }
            {
                ulong Temp = 0;
                Load(ref Temp, streamDecode);
                pObject.ObjectId = (uint)Temp;
            }
            // Only the header is read, so EncodeSize on the writing side is 16 plus the width of
            // Return.
            Load(ref pObject.Return, streamDecode);
            return pObject;
        }
        /// <summary>
        /// Writes the common header; the layout matches LoadID3D10EFFECTVARIABLE_GETTYPE.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTVARIABLE_GETTYPE( ID3D10EFFECTVARIABLE_GETTYPE in_pObject )
        {
            byte[] arrayEncoded = new byte[ in_pObject.EncodeSize ];
            MemoryStream pMemStream = new MemoryStream( arrayEncoded, 0, arrayEncoded.Length );
            BinaryWriter streamEncoded = new BinaryWriter( pMemStream );
            streamEncoded.Write( (ulong)in_pObject.ParentId ); 
            streamEncoded.Write( (ulong)in_pObject.ObjectId ); 
            streamEncoded.Write( in_pObject.Return ); 
            return arrayEncoded;
        }
        /// <summary>
        /// Rebuilds a validity-check record made of the two ids and Return.
        /// </summary>
        public static ID3D10EFFECTVARIABLE_ISVALID LoadID3D10EFFECTVARIABLE_ISVALID( byte[] in_Data )
        {
            MemoryStream pMemStream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader streamDecode = new BinaryReader( pMemStream );
            ID3D10EFFECTVARIABLE_ISVALID pObject = new ID3D10EFFECTVARIABLE_ISVALID();
            {
                ulong Temp = 0;
                Load(ref Temp, streamDecode);
                pObject.ParentId = (uint)Temp;
            }
            {
                ulong Temp = 0;
                Load(ref Temp, streamDecode);
                pObject.ObjectId = (uint)Temp;
            }
            // Return is read with the same overload that matches its field type, mirroring the
            // Write overload chosen in the encoder.
            Load(ref pObject.Return, streamDecode);
            return pObject;
        }
        /// <summary>
        /// Writes the two ids as ulong and then Return, in the order the loader above expects.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTVARIABLE_ISVALID( ID3D10EFFECTVARIABLE_ISVALID in_pObject )
        {
            byte[] arrayEncoded = new byte[ in_pObject.EncodeSize ];
            MemoryStream pMemStream = new MemoryStream( arrayEncoded, 0, arrayEncoded.Length );
            BinaryWriter streamEncoded = new BinaryWriter( pMemStream );
            streamEncoded.Write( (ulong)in_pObject.ParentId ); 
            streamEncoded.Write( (ulong)in_pObject.ObjectId ); 
            streamEncoded.Write( in_pObject.Return ); 
            return arrayEncoded;
        }
        /// <summary>
        /// Rebuilds a raw-value write record. Its layout is the same as the raw-value read record:
        /// ids, Return, Count, Offset and a flag, followed by Offset plus Count bytes only when the
        /// flag is set.
        /// </summary>
        public static ID3D10EFFECTVARIABLE_SETRAWVALUE LoadID3D10EFFECTVARIABLE_SETRAWVALUE( byte[] in_Data )
        {
            UInt32 Temp_pData = 0;
            MemoryStream pMemStream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader streamDecode = new BinaryReader( pMemStream );
            ID3D10EFFECTVARIABLE_SETRAWVALUE pObject = new ID3D10EFFECTVARIABLE_SETRAWVALUE();
            {
                ulong Temp = 0;
                Load(ref Temp, streamDecode);
                pObject.ParentId = (uint)Temp;
            }
            {
                ulong Temp = 0;
                Load(ref Temp, streamDecode);
                pObject.ObjectId = (uint)Temp;
            }
            Load(ref pObject.Return, streamDecode);
            Load(ref pObject.Count, streamDecode);
            Load(ref pObject.Offset, streamDecode);
            // A zero byte here means no block follows, and the method returns right after the
            // flag.
            pObject.bpDataPtr = streamDecode.ReadBoolean();
            if ( pObject.bpDataPtr )
            {
                // Offset is added to Count, so the array spans Offset plus Count bytes; Offset 0
                // and Count 8 gives 8 bytes.
                Temp_pData = ( pObject.Offset + ( pObject.Count )) / sizeof( byte );
                pObject.pData = new byte[ Temp_pData ];
                // The block is read last; the stream position after it is the end of the record.
                LoadArray(ref pObject.pData, Temp_pData, streamDecode);
            }
            return pObject;
        }
        /// <summary>
        /// Writes a raw-value write record with the same field order as the read-side encoder, so
        /// both record kinds share one loader shape.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTVARIABLE_SETRAWVALUE( ID3D10EFFECTVARIABLE_SETRAWVALUE in_pObject )
        {
            byte[] arrayEncoded = new byte[ in_pObject.EncodeSize ];
            UInt32 Temp_pData = 0;
            MemoryStream pMemStream = new MemoryStream( arrayEncoded, 0, arrayEncoded.Length );
            BinaryWriter streamEncoded = new BinaryWriter( pMemStream );
            streamEncoded.Write( (ulong)in_pObject.ParentId ); 
            streamEncoded.Write( (ulong)in_pObject.ObjectId ); 
            streamEncoded.Write( in_pObject.Return ); 
            streamEncoded.Write( in_pObject.Count ); 
            streamEncoded.Write( in_pObject.Offset ); 
            // The flag goes out before the block so the loader can decide whether to read the
            // block at all.
            streamEncoded.Write( in_pObject.bpDataPtr ); 
            if ( in_pObject.bpDataPtr )
            {
                // Recomputed from the object's own Offset and Count, so those fields have to
                // describe the length pData is meant to carry.
                Temp_pData = ( in_pObject.Offset + ( in_pObject.Count )) / sizeof( byte );
                EncodeArray( streamEncoded, in_pObject.pData, Temp_pData); 
            }
            return arrayEncoded;
        }
        /// <summary>
        /// Rebuilds a vector variable record that carries only ParentId, ObjectId and Return, using
        /// the same two-id header as the effect variable records above.
        /// </summary>
        public static ID3D10EFFECTVECTORVARIABLE_ASBLEND LoadID3D10EFFECTVECTORVARIABLE_ASBLEND( byte[] in_Data )
        {
            MemoryStream pMemStream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader streamDecode = new BinaryReader( pMemStream );
            ID3D10EFFECTVECTORVARIABLE_ASBLEND pObject = new ID3D10EFFECTVECTORVARIABLE_ASBLEND();
            {
                ulong Temp = 0;
                Load(ref Temp, streamDecode);
                pObject.ParentId = (uint)Temp;
            }
            {
                ulong Temp = 0;
                Load(ref Temp, streamDecode);
                pObject.ObjectId = (uint)Temp;
            }
            // No call-specific fields follow Return in this record.
            Load(ref pObject.Return, streamDecode);
            return pObject;
        }
        /// <summary>
        /// Writes the common header for this vector variable record;
        /// LoadID3D10EFFECTVECTORVARIABLE_ASBLEND reads it back in the same order.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTVECTORVARIABLE_ASBLEND( ID3D10EFFECTVECTORVARIABLE_ASBLEND in_pObject )
        {
            byte[] arrayEncoded = new byte[ in_pObject.EncodeSize ];
            MemoryStream pMemStream = new MemoryStream( arrayEncoded, 0, arrayEncoded.Length );
            BinaryWriter streamEncoded = new BinaryWriter( pMemStream );
            streamEncoded.Write( (ulong)in_pObject.ParentId ); 
            streamEncoded.Write( (ulong)in_pObject.ObjectId ); 
            streamEncoded.Write( in_pObject.Return ); 
            return arrayEncoded;
        }
        /// <summary>
        /// Rebuilds a header-only vector variable record; the bytes are laid out the same way as in
        /// the other As records.
        /// </summary>
        public static ID3D10EFFECTVECTORVARIABLE_ASCONSTANTBUFFER LoadID3D10EFFECTVECTORVARIABLE_ASCONSTANTBUFFER( byte[] in_Data )
        {
            MemoryStream pMemStream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader streamDecode = new BinaryReader( pMemStream );
            ID3D10EFFECTVECTORVARIABLE_ASCONSTANTBUFFER pObject = new ID3D10EFFECTVECTORVARIABLE_ASCONSTANTBUFFER();
            {
                ulong Temp = 0;
                Load(ref Temp, streamDecode);
                pObject.ParentId = (uint)Temp;
            }
            {
                ulong Temp = 0;
                Load(ref Temp, streamDecode);
                pObject.ObjectId = (uint)Temp;
            }
            // Return is the whole payload beyond the two ids.
            Load(ref pObject.Return, streamDecode);
            return pObject;
        }
        /// <summary>
        /// Writes two eight-byte ids and Return into the fixed EncodeSize buffer.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTVECTORVARIABLE_ASCONSTANTBUFFER( ID3D10EFFECTVECTORVARIABLE_ASCONSTANTBUFFER in_pObject )
        {
            byte[] arrayEncoded = new byte[ in_pObject.EncodeSize ];
            MemoryStream pMemStream = new MemoryStream( arrayEncoded, 0, arrayEncoded.Length );
            BinaryWriter streamEncoded = new BinaryWriter( pMemStream );
            streamEncoded.Write( (ulong)in_pObject.ParentId ); 
            streamEncoded.Write( (ulong)in_pObject.ObjectId ); 
            streamEncoded.Write( in_pObject.Return ); 
            return arrayEncoded;
        }
        /// <summary>
        /// Rebuilds a header-only record; reading the ids as ulong and narrowing them keeps this
        /// loader in step with the eight-byte ids its encoder writes.
        /// </summary>
        public static ID3D10EFFECTVECTORVARIABLE_ASDEPTHSTENCIL LoadID3D10EFFECTVECTORVARIABLE_ASDEPTHSTENCIL( byte[] in_Data )
        {
            MemoryStream pMemStream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader streamDecode = new BinaryReader( pMemStream );
            ID3D10EFFECTVECTORVARIABLE_ASDEPTHSTENCIL pObject = new ID3D10EFFECTVECTORVARIABLE_ASDEPTHSTENCIL();
            {
                ulong Temp = 0;
                Load(ref Temp, streamDecode);
                pObject.ParentId = (uint)Temp;
            }
            {
                ulong Temp = 0;
                Load(ref Temp, streamDecode);
                pObject.ObjectId = (uint)Temp;
            }
            Load(ref pObject.Return, streamDecode);
            return pObject;
        }
        /// <summary>
        /// Writes the header for this record; a larger EncodeSize leaves zero bytes after Return.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTVECTORVARIABLE_ASDEPTHSTENCIL( ID3D10EFFECTVECTORVARIABLE_ASDEPTHSTENCIL in_pObject )
        {
            byte[] arrayEncoded = new byte[ in_pObject.EncodeSize ];
            MemoryStream pMemStream = new MemoryStream( arrayEncoded, 0, arrayEncoded.Length );
            BinaryWriter streamEncoded = new BinaryWriter( pMemStream );
            streamEncoded.Write( (ulong)in_pObject.ParentId ); 
            streamEncoded.Write( (ulong)in_pObject.ObjectId ); 
            streamEncoded.Write( in_pObject.Return ); 
            return arrayEncoded;
        }
        /// <summary>
        /// Rebuilds a header-only record, reading two ids and then Return.
        /// </summary>
        public static ID3D10EFFECTVECTORVARIABLE_ASDEPTHSTENCILVIEW LoadID3D10EFFECTVECTORVARIABLE_ASDEPTHSTENCILVIEW( byte[] in_Data )
        {
            MemoryStream pMemStream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader streamDecode = new BinaryReader( pMemStream );
            ID3D10EFFECTVECTORVARIABLE_ASDEPTHSTENCILVIEW pObject = new ID3D10EFFECTVECTORVARIABLE_ASDEPTHSTENCILVIEW();
            {
                ulong Temp = 0;
                Load(ref Temp, streamDecode);
                pObject.ParentId = (uint)Temp;
            }
            {
                ulong Temp = 0;
                Load(ref Temp, streamDecode);
                pObject.ObjectId = (uint)Temp;
            }
            Load(ref pObject.Return, streamDecode);
            return pObject;
        }
        /// <summary>
        /// Writes the two ids and Return, matching the read order of the loader above.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTVECTORVARIABLE_ASDEPTHSTENCILVIEW( ID3D10EFFECTVECTORVARIABLE_ASDEPTHSTENCILVIEW in_pObject )
        {
            byte[] arrayEncoded = new byte[ in_pObject.EncodeSize ];
            MemoryStream pMemStream = new MemoryStream( arrayEncoded, 0, arrayEncoded.Length );
            BinaryWriter streamEncoded = new BinaryWriter( pMemStream );
            streamEncoded.Write( (ulong)in_pObject.ParentId ); 
            streamEncoded.Write( (ulong)in_pObject.ObjectId ); 
            streamEncoded.Write( in_pObject.Return ); 
            return arrayEncoded;
        }
        /// <summary>
        /// Rebuilds a header-only record; ids above 32 bits lose their upper half when narrowed.
        /// </summary>
        public static ID3D10EFFECTVECTORVARIABLE_ASMATRIX LoadID3D10EFFECTVECTORVARIABLE_ASMATRIX( byte[] in_Data )
        {
            MemoryStream pMemStream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader streamDecode = new BinaryReader( pMemStream );
            ID3D10EFFECTVECTORVARIABLE_ASMATRIX pObject = new ID3D10EFFECTVECTORVARIABLE_ASMATRIX();
            {
                ulong Temp = 0;
                Load(ref Temp, streamDecode);
                pObject.ParentId = (uint)Temp;
            }
            {
                ulong Temp = 0;
                Load(ref Temp, streamDecode);
                pObject.ObjectId = (uint)Temp;
            }
            Load(ref pObject.Return, streamDecode);
            return pObject;
        }
        /// <summary>
        /// Writes the header for this record in the shared id, id, Return order.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTVECTORVARIABLE_ASMATRIX( ID3D10EFFECTVECTORVARIABLE_ASMATRIX in_pObject )
        {
            byte[] arrayEncoded = new byte[ in_pObject.EncodeSize ];
            MemoryStream pMemStream = new MemoryStream( arrayEncoded, 0, arrayEncoded.Length );
            BinaryWriter streamEncoded = new BinaryWriter( pMemStream );
            streamEncoded.Write( (ulong)in_pObject.ParentId ); 
            streamEncoded.Write( (ulong)in_pObject.ObjectId ); 
            streamEncoded.Write( in_pObject.Return ); 
            return arrayEncoded;
        }
        /// <summary>
        /// Rebuilds a header-only record from in_Data, starting at its first byte.
        /// </summary>
        public static ID3D10EFFECTVECTORVARIABLE_ASRASTERIZER LoadID3D10EFFECTVECTORVARIABLE_ASRASTERIZER( byte[] in_Data )
        {
            MemoryStream pMemStream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader streamDecode = new BinaryReader( pMemStream );
            ID3D10EFFECTVECTORVARIABLE_ASRASTERIZER pObject = new ID3D10EFFECTVECTORVARIABLE_ASRASTERIZER();
            {
                ulong Temp = 0;
                Load(ref Temp, streamDecode);
                pObject.ParentId = (uint)Temp;
            }
            {
                ulong Temp = 0;
                Load(ref Temp, streamDecode);
                pObject.ObjectId = (uint)Temp;
            }
            Load(ref pObject.Return, streamDecode);
            return pObject;
        }
        /// <summary>
        /// Writes the common header; EncodeSize must be at least 16 plus the width of Return.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTVECTORVARIABLE_ASRASTERIZER( ID3D10EFFECTVECTORVARIABLE_ASRASTERIZER in_pObject )
        {
            byte[] arrayEncoded = new byte[ in_pObject.EncodeSize ];
            MemoryStream pMemStream = new MemoryStream( arrayEncoded, 0, arrayEncoded.Length );
            BinaryWriter streamEncoded = new BinaryWriter( pMemStream );
            streamEncoded.Write( (ulong)in_pObject.ParentId ); 
            streamEncoded.Write( (ulong)in_pObject.ObjectId ); 
            streamEncoded.Write( in_pObject.Return ); 
            return arrayEncoded;
        }
        /// <summary>
        /// Rebuilds a header-only record, using the same three reads as every As loader here.
        /// </summary>
        public static ID3D10EFFECTVECTORVARIABLE_ASRENDERTARGETVIEW LoadID3D10EFFECTVECTORVARIABLE_ASRENDERTARGETVIEW( byte[] in_Data )
        {
            MemoryStream pMemStream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader streamDecode = new BinaryReader( pMemStream );
            ID3D10EFFECTVECTORVARIABLE_ASRENDERTARGETVIEW pObject = new ID3D10EFFECTVECTORVARIABLE_ASRENDERTARGETVIEW();
            {
                ulong Temp = 0;
                Load(ref Temp, streamDecode);
                pObject.ParentId = (uint)Temp;
            }
            {
                ulong Temp = 0;
                Load(ref Temp, streamDecode);
                pObject.ObjectId = (uint)Temp;
            }
            Load(ref pObject.Return, streamDecode);
            return pObject;
        }
        /// <summary>
        /// Writes the header fields; the result is read back by
        /// LoadID3D10EFFECTVECTORVARIABLE_ASRENDERTARGETVIEW.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTVECTORVARIABLE_ASRENDERTARGETVIEW( ID3D10EFFECTVECTORVARIABLE_ASRENDERTARGETVIEW in_pObject )
        {
            byte[] arrayEncoded = new byte[ in_pObject.EncodeSize ];
            MemoryStream pMemStream = new MemoryStream( arrayEncoded, 0, arrayEncoded.Length );
            BinaryWriter streamEncoded = new BinaryWriter( pMemStream );
            streamEncoded.Write( (ulong)in_pObject.ParentId ); 
            streamEncoded.Write( (ulong)in_pObject.ObjectId ); 
            streamEncoded.Write( in_pObject.Return ); 
            return arrayEncoded;
        }
        /// <summary>
        /// Rebuilds a header-only record; a null in_Data fails at in_Data.Length.
        /// </summary>
        public static ID3D10EFFECTVECTORVARIABLE_ASSAMPLER LoadID3D10EFFECTVECTORVARIABLE_ASSAMPLER( byte[] in_Data )
        {
            MemoryStream pMemStream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader streamDecode = new BinaryReader( pMemStream );
            ID3D10EFFECTVECTORVARIABLE_ASSAMPLER pObject = new ID3D10EFFECTVECTORVARIABLE_ASSAMPLER();
            {
                ulong Temp = 0;
                Load(ref Temp, streamDecode);
                pObject.ParentId = (uint)Temp;
            }
            {
                ulong Temp = 0;
                Load(ref Temp, streamDecode);
                pObject.ObjectId = (uint)Temp;
            }
            Load(ref pObject.Return, streamDecode);
            return pObject;
        }
        /// <summary>
        /// Writes two ids widened to ulong, then Return.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTVECTORVARIABLE_ASSAMPLER( ID3D10EFFECTVECTORVARIABLE_ASSAMPLER in_pObject )
        {
            byte[] arrayEncoded = new byte[ in_pObject.EncodeSize ];
            MemoryStream pMemStream = new MemoryStream( arrayEncoded, 0, arrayEncoded.Length );
            BinaryWriter streamEncoded = new BinaryWriter( pMemStream );
            streamEncoded.Write( (ulong)in_pObject.ParentId ); 
            streamEncoded.Write( (ulong)in_pObject.ObjectId ); 
            streamEncoded.Write( in_pObject.Return ); 
            return arrayEncoded;
        }
        /// <summary>
        /// Rebuilds a header-only record holding the ids and Return.
        /// </summary>
        public static ID3D10EFFECTVECTORVARIABLE_ASSCALAR LoadID3D10EFFECTVECTORVARIABLE_ASSCALAR( byte[] in_Data )
        {
            MemoryStream pMemStream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader streamDecode = new BinaryReader( pMemStream );
            ID3D10EFFECTVECTORVARIABLE_ASSCALAR pObject = new ID3D10EFFECTVECTORVARIABLE_ASSCALAR();
            {
                ulong Temp = 0;
                Load(ref Temp, streamDecode);
                pObject.ParentId = (uint)Temp;
            }
            {
                ulong Temp = 0;
                Load(ref Temp, streamDecode);
                pObject.ObjectId = (uint)Temp;
            }
            Load(ref pObject.Return, streamDecode);
            return pObject;
        }
        /// <summary>
        /// Writes the shared header layout for this record.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTVECTORVARIABLE_ASSCALAR( ID3D10EFFECTVECTORVARIABLE_ASSCALAR in_pObject )
        {
            byte[] arrayEncoded = new byte[ in_pObject.EncodeSize ];
            MemoryStream pMemStream = new MemoryStream( arrayEncoded, 0, arrayEncoded.Length );
            BinaryWriter streamEncoded = new BinaryWriter( pMemStream );
            streamEncoded.Write( (ulong)in_pObject.ParentId ); 
            streamEncoded.Write( (ulong)in_pObject.ObjectId ); 
            streamEncoded.Write( in_pObject.Return ); 
            return arrayEncoded;
        }
        /// <summary>
        /// Rebuilds a header-only record; the field order must stay id, id, Return to match the
        /// encoder.
        /// </summary>
        public static ID3D10EFFECTVECTORVARIABLE_ASSHADER LoadID3D10EFFECTVECTORVARIABLE_ASSHADER( byte[] in_Data )
        {
            MemoryStream pMemStream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader streamDecode = new BinaryReader( pMemStream );
            ID3D10EFFECTVECTORVARIABLE_ASSHADER pObject = new ID3D10EFFECTVECTORVARIABLE_ASSHADER();
            {
                ulong Temp = 0;
                Load(ref Temp, streamDecode);
                pObject.ParentId = (uint)Temp;
            }
            {
                ulong Temp = 0;
                Load(ref Temp, streamDecode);
                pObject.ObjectId = (uint)Temp;
            }
            Load(ref pObject.Return, streamDecode);
            return pObject;
        }
        /// <summary>
        /// Writes the header for this record into a buffer the caller receives as is, including any
        /// unused zero tail.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTVECTORVARIABLE_ASSHADER( ID3D10EFFECTVECTORVARIABLE_ASSHADER in_pObject )
        {
            byte[] arrayEncoded = new byte[ in_pObject.EncodeSize ];
            MemoryStream pMemStream = new MemoryStream( arrayEncoded, 0, arrayEncoded.Length );
            BinaryWriter streamEncoded = new BinaryWriter( pMemStream );
            streamEncoded.Write( (ulong)in_pObject.ParentId ); 
            streamEncoded.Write( (ulong)in_pObject.ObjectId ); 
            streamEncoded.Write( in_pObject.Return ); 
            return arrayEncoded;
        }
        /// <summary>
        /// Rebuilds the last header-only record of this group, reading the two ids and Return.
        /// </summary>
        public static ID3D10EFFECTVECTORVARIABLE_ASSHADERRESOURCE LoadID3D10EFFECTVECTORVARIABLE_ASSHADERRESOURCE( byte[] in_Data )
        {
            MemoryStream pMemStream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader streamDecode = new BinaryReader( pMemStream );
            ID3D10EFFECTVECTORVARIABLE_ASSHADERRESOURCE pObject = new ID3D10EFFECTVECTORVARIABLE_ASSHADERRESOURCE();
            {
                ulong Temp = 0;
                Load(ref Temp, streamDecode);
                pObject.ParentId = (uint)Temp;
            }
            {
                ulong Temp = 0;
                Load(ref Temp, streamDecode);
                pObject.ObjectId = (uint)Temp;
            }
            Load(ref pObject.Return, streamDecode);
            return pObject;
        }
        /// <summary>
        /// Writes the two ids and Return, ending the group of header-only vector variable encoders.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTVECTORVARIABLE_ASSHADERRESOURCE( ID3D10EFFECTVECTORVARIABLE_ASSHADERRESOURCE in_pObject )
        {
            byte[] arrayEncoded = new byte[ in_pObject.EncodeSize ];
            MemoryStream pMemStream = new MemoryStream( arrayEncoded, 0, arrayEncoded.Length );
            BinaryWriter streamEncoded = new BinaryWriter( pMemStream );
            streamEncoded.Write( (ulong)in_pObject.ParentId ); 
            streamEncoded.Write( (ulong)in_pObject.ObjectId ); 
            streamEncoded.Write( in_pObject.Return ); 
            return arrayEncoded;
        }
}

}
