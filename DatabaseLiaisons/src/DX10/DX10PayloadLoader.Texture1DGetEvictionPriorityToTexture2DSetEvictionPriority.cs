/*
 * Converts between raw byte buffers and typed call records named after Direct3D 10 texture
 * interface methods, with one Load and one Encode method for each record type. Each Load wraps the
 * input array in a MemoryStream and BinaryReader and fills a new record field by field. Each
 * Encode allocates a buffer of the record's EncodeSize and writes the same fields in the same
 * order through a BinaryWriter. Every record starts with a 16-byte header: ParentId then ObjectId,
 * each stored as a 64-bit value but held as 32 bits in memory. The Load and Encode methods of a
 * pair must keep identical field order, widths and presence flags, or round-tripping misaligns
 * every later field.
 */
using System;
using System.IO;
namespace Database.Liaisons.DX10
{
    /// <summary>
    /// This class parses a data buffer into its parameters.
    /// </summary>
    public partial class DX10PayloadLoader
    {
        #region Methods

        /// <summary>
        /// Reads a get-eviction-priority record: the two-id header followed by Return, which goes
        /// through the Load overload chosen by that field's declared type.
        /// </summary>
        public static ID3D10TEXTURE1D_GETEVICTIONPRIORITY LoadID3D10TEXTURE1D_GETEVICTIONPRIORITY( byte[] in_Data )
        {
            // Wraps the whole array from offset 0, so the header must be at the very start. A null
            // in_Data throws on .Length before any stream exists. A buffer too short for the
            // header or Return makes the reader throw EndOfStreamException.
            MemoryStream stream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader serializer = new BinaryReader( stream );
            ID3D10TEXTURE1D_GETEVICTIONPRIORITY obj = new ID3D10TEXTURE1D_GETEVICTIONPRIORITY();

            // Each id occupies an 8-byte slot on the wire and is narrowed to 32 bits here. In an
            // unchecked context the cast keeps only the low 32 bits, so a stored 0x1_0000_0005
            // loads as 5.
            UInt64 temp_ParentId = 0;
            Load( ref temp_ParentId, serializer );
            obj.ParentId = (UInt32) temp_ParentId;

            UInt64 temp_ObjectId = 0;
            Load( ref temp_ObjectId, serializer );
            obj.ObjectId = (UInt32) temp_ObjectId;

            // Return must be read after both ids, because the reader is positional and Encode
            // writes it third.
            Load( ref obj.Return, serializer );

            return obj;
        }

        /// <summary>
        /// Mirror of the loader above. It writes the header and then Return into a buffer of
        /// exactly EncodeSize bytes.
        /// </summary>
        public static byte[] EncodeID3D10TEXTURE1D_GETEVICTIONPRIORITY( ID3D10TEXTURE1D_GETEVICTIONPRIORITY in_pObject )
        {
            // The MemoryStream over a caller-supplied array is not expandable. If the fields need
            // more than EncodeSize bytes, Write throws NotSupportedException. If they need fewer,
            // the tail of the returned array stays zero. A null in_pObject throws here, on
            // EncodeSize.
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream( buffer, 0, buffer.Length );
            BinaryWriter serializer = new BinaryWriter( stream );
            // Widening to UInt64 makes the writer emit 8 little-endian bytes per id, matching the
            // 64-bit reads in the loader. For example, ParentId 7 becomes 07 followed by seven
            // zero bytes.
            UInt64 temp_ParentId = in_pObject.ParentId;
            serializer.Write( temp_ParentId );
            UInt64 temp_ObjectId = in_pObject.ObjectId;
            serializer.Write( temp_ObjectId );
            // The writer overload is picked by Return's declared type, and its width must agree
            // with the Load overload used for the same field.
            serializer.Write( in_pObject.Return );

            return buffer;
        }

        /// <summary>
        /// Reads a get-private-data record in this order: header, Return, GUID, pDataSize, pData.
        /// Changing this order without changing the matching Encode breaks decoding of every field
        /// after the change.
        /// </summary>
        public static ID3D10TEXTURE1D_GETPRIVATEDATA LoadID3D10TEXTURE1D_GETPRIVATEDATA( byte[] in_Data )
        {
            MemoryStream stream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader serializer = new BinaryReader( stream );
            ID3D10TEXTURE1D_GETPRIVATEDATA obj = new ID3D10TEXTURE1D_GETPRIVATEDATA();

            UInt64 temp_ParentId = 0;
            Load( ref temp_ParentId, serializer );
            obj.ParentId = (UInt32) temp_ParentId;

            UInt64 temp_ObjectId = 0;
            Load( ref temp_ObjectId, serializer );
            obj.ObjectId = (UInt32) temp_ObjectId;

            Load( ref obj.Return, serializer );
            // The GUID is decoded by the shared LoadGUID helper and sits between Return and the
            // size field, mirroring EncodeGUID on the write side.
            obj.guid = LoadGUID( serializer );
            Load( ref obj.pDataSize, serializer );
            // pDataSize is not passed to this call. How many bytes pData consumes is decided
            // entirely by the Load overload for pData's type.
            Load( ref obj.pData, serializer );

            return obj;
        }

        /// <summary>
        /// Writes the same five fields as the loader above, in the same order, after the header.
        /// </summary>
        public static byte[] EncodeID3D10TEXTURE1D_GETPRIVATEDATA( ID3D10TEXTURE1D_GETPRIVATEDATA in_pObject )
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream( buffer, 0, buffer.Length );
            BinaryWriter serializer = new BinaryWriter( stream );
            UInt64 temp_ParentId = in_pObject.ParentId;
            serializer.Write( temp_ParentId );
            UInt64 temp_ObjectId = in_pObject.ObjectId;
            serializer.Write( temp_ObjectId );
            serializer.Write( in_pObject.Return );
            // EncodeGUID must stay paired with LoadGUID so both sides agree on the GUID's byte
            // layout.
            EncodeGUID( serializer, in_pObject.guid );
            serializer.Write( in_pObject.pDataSize );
            // The BinaryWriter overload is selected by pData's declared type. The preceding
            // pDataSize value does not limit what is written here.
            serializer.Write( in_pObject.pData );

            return buffer;
        }

        /// <summary>
        /// Reads a get-type record whose result is optional. A one-byte presence flag follows the
        /// header, and the dimension value appears only when that flag is set.
        /// </summary>
        public static ID3D10TEXTURE1D_GETTYPE LoadID3D10TEXTURE1D_GETTYPE( byte[] in_Data )
        {
            MemoryStream stream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader serializer = new BinaryReader( stream );
            ID3D10TEXTURE1D_GETTYPE obj = new ID3D10TEXTURE1D_GETTYPE();

            UInt64 temp_ParentId = 0;
            Load( ref temp_ParentId, serializer );
            obj.ParentId = (UInt32) temp_ParentId;

            UInt64 temp_ObjectId = 0;
            Load( ref temp_ObjectId, serializer );
            obj.ObjectId = (UInt32) temp_ObjectId;

            // ReadBoolean consumes one byte and treats any nonzero byte as true.
            obj.brTypePtr = serializer.ReadBoolean( );
            // When the flag is false, no further bytes are read and rType keeps its default value.
            if( obj.brTypePtr )
            {
                // The 4-byte value is cast to the enum without a range check. An unknown number
                // loads as an undefined enum value rather than failing.
                obj.rType = (D3D10_RESOURCE_DIMENSION) serializer.ReadUInt32( );
            }

            return obj;
        }

        /// <summary>
        /// Writes the header, the presence flag and, only when the flag is set, the dimension value
        /// as 4 bytes.
        /// </summary>
        public static byte[] EncodeID3D10TEXTURE1D_GETTYPE( ID3D10TEXTURE1D_GETTYPE in_pObject )
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream( buffer, 0, buffer.Length );
            BinaryWriter serializer = new BinaryWriter( stream );
            UInt64 temp_ParentId = in_pObject.ParentId;
            serializer.Write( temp_ParentId );
            UInt64 temp_ObjectId = in_pObject.ObjectId;
            serializer.Write( temp_ObjectId );
            // The flag is written as one byte and must precede the optional value, because the
            // loader decides from it whether to read anything more.
            serializer.Write( in_pObject.brTypePtr );
            if( in_pObject.brTypePtr )
            {
                // Casting to uint fixes the width at 4 bytes, matching the loader's ReadUInt32.
                // The record therefore ends 17 bytes in when the flag is false and 21 bytes in
                // when it is true.
                serializer.Write( (uint) in_pObject.rType );
            }

            return buffer;
        }

        /// <summary>
        /// Reads a map record in this order: header, Return, Subresource, MapType, MapFlags, then
        /// an 8-byte ppData slot.
        /// </summary>
        public static ID3D10TEXTURE1D_MAP LoadID3D10TEXTURE1D_MAP( byte[] in_Data )
        {
            MemoryStream stream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader serializer = new BinaryReader( stream );
            ID3D10TEXTURE1D_MAP obj = new ID3D10TEXTURE1D_MAP();

            UInt64 temp_ParentId = 0;
            Load( ref temp_ParentId, serializer );
            obj.ParentId = (UInt32) temp_ParentId;

            UInt64 temp_ObjectId = 0;
            Load( ref temp_ObjectId, serializer );
            obj.ObjectId = (UInt32) temp_ObjectId;

            Load( ref obj.Return, serializer );
            Load( ref obj.Subresource, serializer );
            // MapType travels as a raw 32-bit number and is cast to the enum with no validation.
            obj.MapType = (D3D10_MAP) serializer.ReadUInt32( );
            Load( ref obj.MapFlags, serializer );
            // ppData is treated like the ids: an 8-byte slot on the wire, narrowed to 32 bits in
            // the record, so its upper half is not kept.
            UInt64 temp_ppData = 0;
            Load( ref temp_ppData, serializer );
            obj.ppData = (UInt32) temp_ppData;

            return obj;
        }

        /// <summary>
        /// Mirror of the map loader. Every field width here must match its read above, including
        /// the 4-byte enum and the 8-byte ppData slot.
        /// </summary>
        public static byte[] EncodeID3D10TEXTURE1D_MAP( ID3D10TEXTURE1D_MAP in_pObject )
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream( buffer, 0, buffer.Length );
            BinaryWriter serializer = new BinaryWriter( stream );
            UInt64 temp_ParentId = in_pObject.ParentId;
            serializer.Write( temp_ParentId );
            UInt64 temp_ObjectId = in_pObject.ObjectId;
            serializer.Write( temp_ObjectId );
            serializer.Write( in_pObject.Return );
            serializer.Write( in_pObject.Subresource );
            // The explicit uint cast fixes the enum's width at 4 bytes, regardless of the enum's
            // underlying type.
            serializer.Write( (uint) in_pObject.MapType );
            serializer.Write( in_pObject.MapFlags );
            // Widened back to 8 bytes so the slot has the size the loader expects. For example,
            // ppData 0x20 is written as 20 followed by seven zero bytes.
            UInt64 temp_ppData = in_pObject.ppData;
            serializer.Write( temp_ppData );

            return buffer;
        }

        /// <summary>
        /// Reads a query-interface record: header, Return, the requested interface GUID, then an
        /// 8-byte ppvObject slot narrowed to 32 bits.
        /// </summary>
        public static ID3D10TEXTURE1D_QUERYINTERFACE LoadID3D10TEXTURE1D_QUERYINTERFACE( byte[] in_Data )
        {
            MemoryStream stream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader serializer = new BinaryReader( stream );
            ID3D10TEXTURE1D_QUERYINTERFACE obj = new ID3D10TEXTURE1D_QUERYINTERFACE();

            UInt64 temp_ParentId = 0;
            Load( ref temp_ParentId, serializer );
            obj.ParentId = (UInt32) temp_ParentId;

            UInt64 temp_ObjectId = 0;
            Load( ref temp_ObjectId, serializer );
            obj.ObjectId = (UInt32) temp_ObjectId;

            Load( ref obj.Return, serializer );
            // riid uses the same GUID helper as the private-data records, so any change to
            // LoadGUID affects all of them at once.
            obj.riid = LoadGUID( serializer );
            UInt64 temp_ppvObject = 0;
            Load( ref temp_ppvObject, serializer );
            obj.ppvObject = (UInt32) temp_ppvObject;

            return obj;
        }

        /// <summary>
        /// Writes header, Return, riid and the widened ppvObject slot, in the order the loader
        /// above reads them.
        /// </summary>
        public static byte[] EncodeID3D10TEXTURE1D_QUERYINTERFACE( ID3D10TEXTURE1D_QUERYINTERFACE in_pObject )
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream( buffer, 0, buffer.Length );
            BinaryWriter serializer = new BinaryWriter( stream );
            UInt64 temp_ParentId = in_pObject.ParentId;
            serializer.Write( temp_ParentId );
            UInt64 temp_ObjectId = in_pObject.ObjectId;
            serializer.Write( temp_ObjectId );
            serializer.Write( in_pObject.Return );
            EncodeGUID( serializer, in_pObject.riid );
            UInt64 temp_ppvObject = in_pObject.ppvObject;
            serializer.Write( temp_ppvObject );

            return buffer;
        }

        /// <summary>
        /// A release record has the same layout as get-eviction-priority: the header followed only
        /// by Return.
        /// </summary>
        public static ID3D10TEXTURE1D_RELEASE LoadID3D10TEXTURE1D_RELEASE( byte[] in_Data )
        {
            MemoryStream stream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader serializer = new BinaryReader( stream );
            ID3D10TEXTURE1D_RELEASE obj = new ID3D10TEXTURE1D_RELEASE();

            UInt64 temp_ParentId = 0;
            Load( ref temp_ParentId, serializer );
            obj.ParentId = (UInt32) temp_ParentId;

            UInt64 temp_ObjectId = 0;
            Load( ref temp_ObjectId, serializer );
            obj.ObjectId = (UInt32) temp_ObjectId;

            Load( ref obj.Return, serializer );

            return obj;
        }

        /// <summary>
        /// Writes the header and Return. The writer overload for Return must match the loader's
        /// width.
        /// </summary>
        public static byte[] EncodeID3D10TEXTURE1D_RELEASE( ID3D10TEXTURE1D_RELEASE in_pObject )
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream( buffer, 0, buffer.Length );
            BinaryWriter serializer = new BinaryWriter( stream );
            UInt64 temp_ParentId = in_pObject.ParentId;
            serializer.Write( temp_ParentId );
            UInt64 temp_ObjectId = in_pObject.ObjectId;
            serializer.Write( temp_ObjectId );
            serializer.Write( in_pObject.Return );

            return buffer;
        }

        /// <summary>
        /// A set-eviction-priority record has no Return field. EvictionPriority follows the header
        /// directly.
        /// </summary>
        public static ID3D10TEXTURE1D_SETEVICTIONPRIORITY LoadID3D10TEXTURE1D_SETEVICTIONPRIORITY( byte[] in_Data )
        {
            MemoryStream stream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader serializer = new BinaryReader( stream );
            ID3D10TEXTURE1D_SETEVICTIONPRIORITY obj = new ID3D10TEXTURE1D_SETEVICTIONPRIORITY();

            UInt64 temp_ParentId = 0;
            Load( ref temp_ParentId, serializer );
            obj.ParentId = (UInt32) temp_ParentId;

            UInt64 temp_ObjectId = 0;
            Load( ref temp_ObjectId, serializer );
            obj.ObjectId = (UInt32) temp_ObjectId;

            Load( ref obj.EvictionPriority, serializer );

            return obj;
        }

        /// <summary>
        /// Writes the header and then EvictionPriority, which is the final field of this record.
        /// </summary>
        public static byte[] EncodeID3D10TEXTURE1D_SETEVICTIONPRIORITY( ID3D10TEXTURE1D_SETEVICTIONPRIORITY in_pObject )
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream( buffer, 0, buffer.Length );
            BinaryWriter serializer = new BinaryWriter( stream );
            UInt64 temp_ParentId = in_pObject.ParentId;
            serializer.Write( temp_ParentId );
            UInt64 temp_ObjectId = in_pObject.ObjectId;
            serializer.Write( temp_ObjectId );
            serializer.Write( in_pObject.EvictionPriority );

            return buffer;
        }

        /// <summary>
        /// Same layout as get-private-data, except the size field is DataSize. It is still read
        /// before pData and is not passed to the pData read.
        /// </summary>
        public static ID3D10TEXTURE1D_SETPRIVATEDATA LoadID3D10TEXTURE1D_SETPRIVATEDATA( byte[] in_Data )
        {
            MemoryStream stream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader serializer = new BinaryReader( stream );
            ID3D10TEXTURE1D_SETPRIVATEDATA obj = new ID3D10TEXTURE1D_SETPRIVATEDATA();

            UInt64 temp_ParentId = 0;
            Load( ref temp_ParentId, serializer );
            obj.ParentId = (UInt32) temp_ParentId;

            UInt64 temp_ObjectId = 0;
            Load( ref temp_ObjectId, serializer );
            obj.ObjectId = (UInt32) temp_ObjectId;

            Load( ref obj.Return, serializer );
            obj.guid = LoadGUID( serializer );
            Load( ref obj.DataSize, serializer );
            Load( ref obj.pData, serializer );

            return obj;
        }

        /// <summary>
        /// Writes header, Return, GUID, DataSize and pData, mirroring the loader above.
        /// </summary>
        public static byte[] EncodeID3D10TEXTURE1D_SETPRIVATEDATA( ID3D10TEXTURE1D_SETPRIVATEDATA in_pObject )
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream( buffer, 0, buffer.Length );
            BinaryWriter serializer = new BinaryWriter( stream );
            UInt64 temp_ParentId = in_pObject.ParentId;
            serializer.Write( temp_ParentId );
            UInt64 temp_ObjectId = in_pObject.ObjectId;
            serializer.Write( temp_ObjectId );
            serializer.Write( in_pObject.Return );
            EncodeGUID( serializer, in_pObject.guid );
            serializer.Write( in_pObject.DataSize );
            serializer.Write( in_pObject.pData );

            return buffer;
        }

        /// <summary>
        /// This record has no size field. pData follows the GUID immediately, so its extent is
        /// decided solely by the Load overload for its type.
        /// </summary>
        public static ID3D10TEXTURE1D_SETPRIVATEDATAINTERFACE LoadID3D10TEXTURE1D_SETPRIVATEDATAINTERFACE( byte[] in_Data )
        {
            MemoryStream stream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader serializer = new BinaryReader( stream );
            ID3D10TEXTURE1D_SETPRIVATEDATAINTERFACE obj = new ID3D10TEXTURE1D_SETPRIVATEDATAINTERFACE();

            UInt64 temp_ParentId = 0;
            Load( ref temp_ParentId, serializer );
            obj.ParentId = (UInt32) temp_ParentId;

            UInt64 temp_ObjectId = 0;
            Load( ref temp_ObjectId, serializer );
            obj.ObjectId = (UInt32) temp_ObjectId;

            Load( ref obj.Return, serializer );
            obj.guid = LoadGUID( serializer );
            Load( ref obj.pData, serializer );

            return obj;
        }

        /// <summary>
        /// Writes header, Return, GUID and pData, with nothing between the GUID and the data.
        /// </summary>
        public static byte[] EncodeID3D10TEXTURE1D_SETPRIVATEDATAINTERFACE( ID3D10TEXTURE1D_SETPRIVATEDATAINTERFACE in_pObject )
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream( buffer, 0, buffer.Length );
            BinaryWriter serializer = new BinaryWriter( stream );
            UInt64 temp_ParentId = in_pObject.ParentId;
            serializer.Write( temp_ParentId );
            UInt64 temp_ObjectId = in_pObject.ObjectId;
            serializer.Write( temp_ObjectId );
            serializer.Write( in_pObject.Return );
            EncodeGUID( serializer, in_pObject.guid );
            serializer.Write( in_pObject.pData );

            return buffer;
        }

        /// <summary>
        /// An unmap record carries only Subresource after the header.
        /// </summary>
        public static ID3D10TEXTURE1D_UNMAP LoadID3D10TEXTURE1D_UNMAP( byte[] in_Data )
        {
            MemoryStream stream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader serializer = new BinaryReader( stream );
            ID3D10TEXTURE1D_UNMAP obj = new ID3D10TEXTURE1D_UNMAP();

            UInt64 temp_ParentId = 0;
            Load( ref temp_ParentId, serializer );
            obj.ParentId = (UInt32) temp_ParentId;

            UInt64 temp_ObjectId = 0;
            Load( ref temp_ObjectId, serializer );
            obj.ObjectId = (UInt32) temp_ObjectId;

            Load( ref obj.Subresource, serializer );

            return obj;
        }

        /// <summary>
        /// Writes the header and Subresource. EncodeSize is expected to cover exactly these fields.
        /// </summary>
        public static byte[] EncodeID3D10TEXTURE1D_UNMAP( ID3D10TEXTURE1D_UNMAP in_pObject )
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream( buffer, 0, buffer.Length );
            BinaryWriter serializer = new BinaryWriter( stream );
            UInt64 temp_ParentId = in_pObject.ParentId;
            serializer.Write( temp_ParentId );
            UInt64 temp_ObjectId = in_pObject.ObjectId;
            serializer.Write( temp_ObjectId );
            serializer.Write( in_pObject.Subresource );

            return buffer;
        }

        /// <summary>
        /// First of the 2D record loaders. Its layout matches the 1D release record: the header
        /// followed by Return.
        /// </summary>
        public static ID3D10TEXTURE2D_ADDREF LoadID3D10TEXTURE2D_ADDREF( byte[] in_Data )
        {
            MemoryStream stream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader serializer = new BinaryReader( stream );
            ID3D10TEXTURE2D_ADDREF obj = new ID3D10TEXTURE2D_ADDREF();

            UInt64 temp_ParentId = 0;
            Load( ref temp_ParentId, serializer );
            obj.ParentId = (UInt32) temp_ParentId;

            UInt64 temp_ObjectId = 0;
            Load( ref temp_ObjectId, serializer );
            obj.ObjectId = (UInt32) temp_ObjectId;

            Load( ref obj.Return, serializer );

            return obj;
        }

        /// <summary>
        /// Writes the header and Return for the 2D add-ref record.
        /// </summary>
        public static byte[] EncodeID3D10TEXTURE2D_ADDREF( ID3D10TEXTURE2D_ADDREF in_pObject )
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream( buffer, 0, buffer.Length );
            BinaryWriter serializer = new BinaryWriter( stream );
            UInt64 temp_ParentId = in_pObject.ParentId;
            serializer.Write( temp_ParentId );
            UInt64 temp_ObjectId = in_pObject.ObjectId;
            serializer.Write( temp_ObjectId );
            serializer.Write( in_pObject.Return );

            return buffer;
        }

        /// <summary>
        /// Reads a get-description record in which the descriptor is optional, guarded by a
        /// one-byte presence flag in the same way as the get-type records.
        /// </summary>
        public static ID3D10TEXTURE2D_GETDESC LoadID3D10TEXTURE2D_GETDESC( byte[] in_Data )
        {
            MemoryStream stream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader serializer = new BinaryReader( stream );
            ID3D10TEXTURE2D_GETDESC obj = new ID3D10TEXTURE2D_GETDESC();

            UInt64 temp_ParentId = 0;
            Load( ref temp_ParentId, serializer );
            obj.ParentId = (UInt32) temp_ParentId;

            UInt64 temp_ObjectId = 0;
            Load( ref temp_ObjectId, serializer );
            obj.ObjectId = (UInt32) temp_ObjectId;

            obj.bpDescPtr = serializer.ReadBoolean( );
            // Only when the flag is set does the shared LoadD3D10_TEXTURE2D_DESC helper consume
            // the descriptor's bytes. Otherwise pDesc keeps its default value and the stream ends
            // after the flag.
            if( obj.bpDescPtr )
            {
                obj.pDesc = LoadD3D10_TEXTURE2D_DESC( serializer );
            }

            return obj;
        }

        /// <summary>
        /// Writes the header and flag, then the descriptor only when the flag is set.
        /// </summary>
        public static byte[] EncodeID3D10TEXTURE2D_GETDESC( ID3D10TEXTURE2D_GETDESC in_pObject )
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream( buffer, 0, buffer.Length );
            BinaryWriter serializer = new BinaryWriter( stream );
            UInt64 temp_ParentId = in_pObject.ParentId;
            serializer.Write( temp_ParentId );
            UInt64 temp_ObjectId = in_pObject.ObjectId;
            serializer.Write( temp_ObjectId );
            serializer.Write( in_pObject.bpDescPtr );
            // The flag written just above and this branch must stay in step with the loader, or it
            // will either skip a descriptor that was written or read past the buffer end.
            if( in_pObject.bpDescPtr )
            {
                EncodeD3D10_TEXTURE2D_DESC( serializer, in_pObject.pDesc );
            }

            return buffer;
        }

        /// <summary>
        /// A get-device record has no Return field. After the header comes one 8-byte ppDevice
        /// slot, narrowed to 32 bits like the ids.
        /// </summary>
        public static ID3D10TEXTURE2D_GETDEVICE LoadID3D10TEXTURE2D_GETDEVICE( byte[] in_Data )
        {
            MemoryStream stream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader serializer = new BinaryReader( stream );
            ID3D10TEXTURE2D_GETDEVICE obj = new ID3D10TEXTURE2D_GETDEVICE();

            UInt64 temp_ParentId = 0;
            Load( ref temp_ParentId, serializer );
            obj.ParentId = (UInt32) temp_ParentId;

            UInt64 temp_ObjectId = 0;
            Load( ref temp_ObjectId, serializer );
            obj.ObjectId = (UInt32) temp_ObjectId;

            UInt64 temp_ppDevice = 0;
            Load( ref temp_ppDevice, serializer );
            obj.ppDevice = (UInt32) temp_ppDevice;

            return obj;
        }

        /// <summary>
        /// Writes the header and the ppDevice slot widened to 8 bytes.
        /// </summary>
        public static byte[] EncodeID3D10TEXTURE2D_GETDEVICE( ID3D10TEXTURE2D_GETDEVICE in_pObject )
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream( buffer, 0, buffer.Length );
            BinaryWriter serializer = new BinaryWriter( stream );
            UInt64 temp_ParentId = in_pObject.ParentId;
            serializer.Write( temp_ParentId );
            UInt64 temp_ObjectId = in_pObject.ObjectId;
            serializer.Write( temp_ObjectId );
            UInt64 temp_ppDevice = in_pObject.ppDevice;
            serializer.Write( temp_ppDevice );

            return buffer;
        }

        /// <summary>
        /// Same layout as the 1D get-eviction-priority record: the header followed by Return.
        /// </summary>
        public static ID3D10TEXTURE2D_GETEVICTIONPRIORITY LoadID3D10TEXTURE2D_GETEVICTIONPRIORITY( byte[] in_Data )
        {
            MemoryStream stream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader serializer = new BinaryReader( stream );
            ID3D10TEXTURE2D_GETEVICTIONPRIORITY obj = new ID3D10TEXTURE2D_GETEVICTIONPRIORITY();

            UInt64 temp_ParentId = 0;
            Load( ref temp_ParentId, serializer );
            obj.ParentId = (UInt32) temp_ParentId;

            UInt64 temp_ObjectId = 0;
            Load( ref temp_ObjectId, serializer );
            obj.ObjectId = (UInt32) temp_ObjectId;

            Load( ref obj.Return, serializer );

            return obj;
        }

        /// <summary>
        /// Writes the header and then Return.
        /// </summary>
        public static byte[] EncodeID3D10TEXTURE2D_GETEVICTIONPRIORITY( ID3D10TEXTURE2D_GETEVICTIONPRIORITY in_pObject )
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream( buffer, 0, buffer.Length );
            BinaryWriter serializer = new BinaryWriter( stream );
            UInt64 temp_ParentId = in_pObject.ParentId;
            serializer.Write( temp_ParentId );
            UInt64 temp_ObjectId = in_pObject.ObjectId;
            serializer.Write( temp_ObjectId );
            serializer.Write( in_pObject.Return );

            return buffer;
        }

        /// <summary>
        /// Same field order as the 1D get-private-data loader: header, Return, GUID, pDataSize,
        /// pData.
        /// </summary>
        public static ID3D10TEXTURE2D_GETPRIVATEDATA LoadID3D10TEXTURE2D_GETPRIVATEDATA( byte[] in_Data )
        {
            MemoryStream stream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader serializer = new BinaryReader( stream );
            ID3D10TEXTURE2D_GETPRIVATEDATA obj = new ID3D10TEXTURE2D_GETPRIVATEDATA();

            UInt64 temp_ParentId = 0;
            Load( ref temp_ParentId, serializer );
            obj.ParentId = (UInt32) temp_ParentId;

            UInt64 temp_ObjectId = 0;
            Load( ref temp_ObjectId, serializer );
            obj.ObjectId = (UInt32) temp_ObjectId;

            Load( ref obj.Return, serializer );
            obj.guid = LoadGUID( serializer );
            Load( ref obj.pDataSize, serializer );
            Load( ref obj.pData, serializer );

            return obj;
        }

        /// <summary>
        /// Writes the five fields after the header in the loader's order, with the GUID going
        /// through EncodeGUID.
        /// </summary>
        public static byte[] EncodeID3D10TEXTURE2D_GETPRIVATEDATA( ID3D10TEXTURE2D_GETPRIVATEDATA in_pObject )
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream( buffer, 0, buffer.Length );
            BinaryWriter serializer = new BinaryWriter( stream );
            UInt64 temp_ParentId = in_pObject.ParentId;
            serializer.Write( temp_ParentId );
            UInt64 temp_ObjectId = in_pObject.ObjectId;
            serializer.Write( temp_ObjectId );
            serializer.Write( in_pObject.Return );
            EncodeGUID( serializer, in_pObject.guid );
            serializer.Write( in_pObject.pDataSize );
            serializer.Write( in_pObject.pData );

            return buffer;
        }

        /// <summary>
        /// Reads the 2D get-type record using the same presence-flag scheme as the 1D version.
        /// rType is read only when the flag byte is nonzero.
        /// </summary>
        public static ID3D10TEXTURE2D_GETTYPE LoadID3D10TEXTURE2D_GETTYPE( byte[] in_Data )
        {
            MemoryStream stream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader serializer = new BinaryReader( stream );
            ID3D10TEXTURE2D_GETTYPE obj = new ID3D10TEXTURE2D_GETTYPE();

            UInt64 temp_ParentId = 0;
            Load( ref temp_ParentId, serializer );
            obj.ParentId = (UInt32) temp_ParentId;

            UInt64 temp_ObjectId = 0;
            Load( ref temp_ObjectId, serializer );
            obj.ObjectId = (UInt32) temp_ObjectId;

            obj.brTypePtr = serializer.ReadBoolean( );
            if( obj.brTypePtr )
            {
                obj.rType = (D3D10_RESOURCE_DIMENSION) serializer.ReadUInt32( );
            }

            return obj;
        }

        /// <summary>
        /// Writes the flag and, when it is set, the 4-byte dimension value, matching the loader
        /// above.
        /// </summary>
        public static byte[] EncodeID3D10TEXTURE2D_GETTYPE( ID3D10TEXTURE2D_GETTYPE in_pObject )
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream( buffer, 0, buffer.Length );
            BinaryWriter serializer = new BinaryWriter( stream );
            UInt64 temp_ParentId = in_pObject.ParentId;
            serializer.Write( temp_ParentId );
            UInt64 temp_ObjectId = in_pObject.ObjectId;
            serializer.Write( temp_ObjectId );
            serializer.Write( in_pObject.brTypePtr );
            if( in_pObject.brTypePtr )
            {
                serializer.Write( (uint) in_pObject.rType );
            }

            return buffer;
        }

        /// <summary>
        /// Follows the 1D map layout, except the final 8-byte slot fills pMappedTex2D instead of
        /// ppData.
        /// </summary>
        public static ID3D10TEXTURE2D_MAP LoadID3D10TEXTURE2D_MAP( byte[] in_Data )
        {
            MemoryStream stream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader serializer = new BinaryReader( stream );
            ID3D10TEXTURE2D_MAP obj = new ID3D10TEXTURE2D_MAP();

            UInt64 temp_ParentId = 0;
            Load( ref temp_ParentId, serializer );
            obj.ParentId = (UInt32) temp_ParentId;

            UInt64 temp_ObjectId = 0;
            Load( ref temp_ObjectId, serializer );
            obj.ObjectId = (UInt32) temp_ObjectId;

            Load( ref obj.Return, serializer );
            Load( ref obj.Subresource, serializer );
            obj.MapType = (D3D10_MAP) serializer.ReadUInt32( );
            Load( ref obj.MapFlags, serializer );
            // The last slot is read as 64 bits and narrowed to 32, so only its low half reaches
            // pMappedTex2D.
            UInt64 temp_pMappedTex2D = 0;
            Load( ref temp_pMappedTex2D, serializer );
            obj.pMappedTex2D = (UInt32) temp_pMappedTex2D;

            return obj;
        }

        /// <summary>
        /// Writes the 2D map fields in the loader's order, ending with the 8-byte pMappedTex2D
        /// slot.
        /// </summary>
        public static byte[] EncodeID3D10TEXTURE2D_MAP( ID3D10TEXTURE2D_MAP in_pObject )
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream( buffer, 0, buffer.Length );
            BinaryWriter serializer = new BinaryWriter( stream );
            UInt64 temp_ParentId = in_pObject.ParentId;
            serializer.Write( temp_ParentId );
            UInt64 temp_ObjectId = in_pObject.ObjectId;
            serializer.Write( temp_ObjectId );
            serializer.Write( in_pObject.Return );
            serializer.Write( in_pObject.Subresource );
            serializer.Write( (uint) in_pObject.MapType );
            serializer.Write( in_pObject.MapFlags );
            // Widening back to UInt64 keeps the slot 8 bytes wide. For example, 0x10 becomes 10
            // followed by seven zero bytes.
            UInt64 temp_pMappedTex2D = in_pObject.pMappedTex2D;
            serializer.Write( temp_pMappedTex2D );

            return buffer;
        }

        /// <summary>
        /// Same layout as the 1D query-interface record: header, Return, riid, then the narrowed
        /// ppvObject slot.
        /// </summary>
        public static ID3D10TEXTURE2D_QUERYINTERFACE LoadID3D10TEXTURE2D_QUERYINTERFACE( byte[] in_Data )
        {
            MemoryStream stream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader serializer = new BinaryReader( stream );
            ID3D10TEXTURE2D_QUERYINTERFACE obj = new ID3D10TEXTURE2D_QUERYINTERFACE();

            UInt64 temp_ParentId = 0;
            Load( ref temp_ParentId, serializer );
            obj.ParentId = (UInt32) temp_ParentId;

            UInt64 temp_ObjectId = 0;
            Load( ref temp_ObjectId, serializer );
            obj.ObjectId = (UInt32) temp_ObjectId;

            Load( ref obj.Return, serializer );
            obj.riid = LoadGUID( serializer );
            UInt64 temp_ppvObject = 0;
            Load( ref temp_ppvObject, serializer );
            obj.ppvObject = (UInt32) temp_ppvObject;

            return obj;
        }

        /// <summary>
        /// Writes header, Return, riid and the widened ppvObject slot.
        /// </summary>
        public static byte[] EncodeID3D10TEXTURE2D_QUERYINTERFACE( ID3D10TEXTURE2D_QUERYINTERFACE in_pObject )
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream( buffer, 0, buffer.Length );
            BinaryWriter serializer = new BinaryWriter( stream );
            UInt64 temp_ParentId = in_pObject.ParentId;
            serializer.Write( temp_ParentId );
            UInt64 temp_ObjectId = in_pObject.ObjectId;
            serializer.Write( temp_ObjectId );
            serializer.Write( in_pObject.Return );
            EncodeGUID( serializer, in_pObject.riid );
            UInt64 temp_ppvObject = in_pObject.ppvObject;
            serializer.Write( temp_ppvObject );

            return buffer;
        }

        /// <summary>
        /// The 2D release record is the header followed by Return.
        /// </summary>
        public static ID3D10TEXTURE2D_RELEASE LoadID3D10TEXTURE2D_RELEASE( byte[] in_Data )
        {
            MemoryStream stream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader serializer = new BinaryReader( stream );
            ID3D10TEXTURE2D_RELEASE obj = new ID3D10TEXTURE2D_RELEASE();

            UInt64 temp_ParentId = 0;
            Load( ref temp_ParentId, serializer );
            obj.ParentId = (UInt32) temp_ParentId;

            UInt64 temp_ObjectId = 0;
            Load( ref temp_ObjectId, serializer );
            obj.ObjectId = (UInt32) temp_ObjectId;

            Load( ref obj.Return, serializer );

            return obj;
        }

        /// <summary>
        /// Writes the header and Return for the 2D release record.
        /// </summary>
        public static byte[] EncodeID3D10TEXTURE2D_RELEASE( ID3D10TEXTURE2D_RELEASE in_pObject )
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream( buffer, 0, buffer.Length );
            BinaryWriter serializer = new BinaryWriter( stream );
            UInt64 temp_ParentId = in_pObject.ParentId;
            serializer.Write( temp_ParentId );
            UInt64 temp_ObjectId = in_pObject.ObjectId;
            serializer.Write( temp_ObjectId );
            serializer.Write( in_pObject.Return );

            return buffer;
        }

        /// <summary>
        /// As in the 1D version, no Return field is present. EvictionPriority follows the header
        /// directly.
        /// </summary>
        public static ID3D10TEXTURE2D_SETEVICTIONPRIORITY LoadID3D10TEXTURE2D_SETEVICTIONPRIORITY( byte[] in_Data )
        {
            MemoryStream stream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader serializer = new BinaryReader( stream );
            ID3D10TEXTURE2D_SETEVICTIONPRIORITY obj = new ID3D10TEXTURE2D_SETEVICTIONPRIORITY();

            UInt64 temp_ParentId = 0;
            Load( ref temp_ParentId, serializer );
            obj.ParentId = (UInt32) temp_ParentId;

            UInt64 temp_ObjectId = 0;
            Load( ref temp_ObjectId, serializer );
            obj.ObjectId = (UInt32) temp_ObjectId;

            Load( ref obj.EvictionPriority, serializer );

            return obj;
        }

        /// <summary>
        /// Writes the header and EvictionPriority. The record ends there, so EncodeSize should
        /// equal the header plus that field's width.
        /// </summary>
        public static byte[] EncodeID3D10TEXTURE2D_SETEVICTIONPRIORITY( ID3D10TEXTURE2D_SETEVICTIONPRIORITY in_pObject )
        {
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream( buffer, 0, buffer.Length );
            BinaryWriter serializer = new BinaryWriter( stream );
            UInt64 temp_ParentId = in_pObject.ParentId;
            serializer.Write( temp_ParentId );
            UInt64 temp_ObjectId = in_pObject.ObjectId;
            serializer.Write( temp_ObjectId );
            serializer.Write( in_pObject.EvictionPriority );

            return buffer;
        }


        #endregion
    }
}
