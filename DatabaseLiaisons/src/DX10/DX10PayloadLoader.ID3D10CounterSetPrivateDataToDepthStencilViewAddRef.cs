/*
 * Converts recorded DX10 call payload objects to and from flat byte arrays. Each Load method wraps
 * the input array in a MemoryStream and BinaryReader, builds a new payload object and fills its
 * fields in a fixed order. The matching Encode method allocates a buffer of the object's
 * EncodeSize and writes the same fields in the same order through a BinaryWriter. Almost every
 * layout starts with ParentId and ObjectId as 8-byte values, and most follow them with Return and
 * then the call-specific fields. The methods are static and share no state; all reading and
 * writing is delegated to the class's Load, LoadGUID, EncodeGUID and descriptor helpers. A reader
 * and its writer stay compatible only while both keep the same field order and widths.
 */
using System.IO;

namespace Database.Liaisons.DX10
{
    // This class handles methods to decode and encode the payload structures
    public partial class DX10PayloadLoader
    {
        #region ByteStreamIO
        /// <summary>
        /// Writes a counter SetPrivateData record in this order: ParentId, ObjectId, Return, guid,
        /// DataSize, pData. Any reader of this layout must take the fields in the same order and
        /// with the same widths, or every field after the first mismatch is read from the wrong
        /// offset.
        /// </summary>
        public static byte[] EncodeID3D10COUNTER_SETPRIVATEDATA( ID3D10COUNTER_SETPRIVATEDATA in_pObject )
        {
            // The MemoryStream is built over a fixed array, so it cannot grow. If the fields need
            // more than EncodeSize bytes, a write throws NotSupportedException. If they need
            // fewer, the unused tail stays zero and is still returned as part of the array.
            byte[] dump = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream bs = new System.IO.MemoryStream( dump, 0, dump.Length );
            System.IO.BinaryWriter binStream = new System.IO.BinaryWriter( bs );

            // Copying the id into a ulong selects the 8-byte Write overload, so the id always
            // takes 8 little-endian bytes. For example, ParentId 3 is written as 03 00 00 00 00 00
            // 00 00.
            ulong ParentId = in_pObject.ParentId;
            binStream.Write( ParentId );

            ulong ObjectId = in_pObject.ObjectId;
            binStream.Write( ObjectId );

            // Return goes through whichever BinaryWriter.Write overload matches its declared type.
            // Its width on the wire therefore follows that type and must match the Load overload
            // the reading side uses.
            binStream.Write( in_pObject.Return );

            // The guid sits between Return and the size field. Its byte form is decided by
            // EncodeGUID and must agree with LoadGUID.
            EncodeGUID( binStream, in_pObject.guid );

            // In this layout DataSize is written before pData.
            binStream.Write( in_pObject.DataSize );

            binStream.Write( in_pObject.pData );
            return dump;
        }

        /// <summary>
        /// Reads the interface variant of counter SetPrivateData: ids, Return, guid, then pData,
        /// with no size field between guid and pData. This is the same order
        /// EncodeID3D10COUNTER_SETPRIVATEDATAINTERFACE writes.
        /// </summary>
        public static ID3D10COUNTER_SETPRIVATEDATAINTERFACE LoadID3D10COUNTER_SETPRIVATEDATAINTERFACE( byte[] in_Data )
        {
            // The stream covers the whole array. A null array fails at in_Data.Length before any
            // stream exists, and an array too short for the layout makes a read throw partway
            // through. Bytes left after the last field are ignored because the position is never
            // checked.
            System.IO.MemoryStream bs = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
            System.IO.BinaryReader binStream = new System.IO.BinaryReader( bs );
            ID3D10COUNTER_SETPRIVATEDATAINTERFACE pObject = new ID3D10COUNTER_SETPRIVATEDATAINTERFACE( );

            // The id is read into a ulong to consume the 8 bytes the encoders write, then cast to
            // uint for storage. Only ids that fit in 32 bits come back unchanged after a round
            // trip.
            ulong ParentId = 0;
            Load( ref ParentId, binStream );
            pObject.ParentId = (uint)ParentId;

            ulong ObjectId = 0;
            Load( ref ObjectId, binStream );
            pObject.ObjectId = (uint)ObjectId;

            // Return is loaded directly into the field by reference, so the Load overload, and
            // with it the number of bytes consumed, is chosen by the field's declared type.
            Load( ref pObject.Return, binStream );

            // The guid is read only after Return, because the encoder writes it at that position.
            pObject.guid = LoadGUID( binStream );

            // pData is the last field read. Nothing follows it in this layout.
            Load( ref pObject.pData, binStream );
            return pObject;
        }

        /// <summary>
        /// Mirrors LoadID3D10COUNTER_SETPRIVATEDATAINTERFACE field for field, with no DataSize
        /// write. A buffer from this method therefore cannot be read with the non-interface
        /// SetPrivateData layout.
        /// </summary>
        public static byte[] EncodeID3D10COUNTER_SETPRIVATEDATAINTERFACE( ID3D10COUNTER_SETPRIVATEDATAINTERFACE in_pObject )
        {
            byte[] dump = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream bs = new System.IO.MemoryStream( dump, 0, dump.Length );
            System.IO.BinaryWriter binStream = new System.IO.BinaryWriter( bs );

            ulong ParentId = in_pObject.ParentId;
            binStream.Write( ParentId );

            ulong ObjectId = in_pObject.ObjectId;
            binStream.Write( ObjectId );

            binStream.Write( in_pObject.Return );

            EncodeGUID( binStream, in_pObject.guid );

            // pData is written immediately after the guid, with no size written before it in this
            // layout.
            binStream.Write( in_pObject.pData );
            return dump;
        }

        /// <summary>
        /// Reads the smallest layout in this group: ParentId, ObjectId and Return only. The same
        /// three-field shape is used by GetFeatureMask, GetPresentPerRenderOpDelay, Release,
        /// Validate and the depth-stencil state and view AddRef/Release records.
        /// </summary>
        public static ID3D10DEBUG_ADDREF LoadID3D10DEBUG_ADDREF( byte[] in_Data )
        {
            System.IO.MemoryStream bs = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
            System.IO.BinaryReader binStream = new System.IO.BinaryReader( bs );
            ID3D10DEBUG_ADDREF pObject = new ID3D10DEBUG_ADDREF( );

            // The ulong-then-cast step is the same as in every loader here. Its 8-byte read must
            // stay paired with the 8-byte ulong write in the encoder.
            ulong ParentId = 0;
            Load( ref ParentId, binStream );
            pObject.ParentId = (uint)ParentId;

            ulong ObjectId = 0;
            Load( ref ObjectId, binStream );
            pObject.ObjectId = (uint)ObjectId;

            Load( ref pObject.Return, binStream );
            return pObject;
        }

        /// <summary>
        /// The payload is 16 bytes for the two ids plus the width of Return. EncodeSize must be at
        /// least this, or the Return write throws on the non-growable stream.
        /// </summary>
        public static byte[] EncodeID3D10DEBUG_ADDREF( ID3D10DEBUG_ADDREF in_pObject )
        {
            byte[] dump = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream bs = new System.IO.MemoryStream( dump, 0, dump.Length );
            System.IO.BinaryWriter binStream = new System.IO.BinaryWriter( bs );

            ulong ParentId = in_pObject.ParentId;
            binStream.Write( ParentId );

            ulong ObjectId = in_pObject.ObjectId;
            binStream.Write( ObjectId );

            // Return is the final field, so any bytes beyond it up to EncodeSize stay zero.
            binStream.Write( in_pObject.Return );
            return dump;
        }

        /// <summary>
        /// In this layout the feature mask travels only as Return. No separate mask field is read
        /// after it.
        /// </summary>
        public static ID3D10DEBUG_GETFEATUREMASK LoadID3D10DEBUG_GETFEATUREMASK( byte[] in_Data )
        {
            System.IO.MemoryStream bs = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
            System.IO.BinaryReader binStream = new System.IO.BinaryReader( bs );
            ID3D10DEBUG_GETFEATUREMASK pObject = new ID3D10DEBUG_GETFEATUREMASK( );

            ulong ParentId = 0;
            Load( ref ParentId, binStream );
            pObject.ParentId = (uint)ParentId;

            ulong ObjectId = 0;
            Load( ref ObjectId, binStream );
            pObject.ObjectId = (uint)ObjectId;

            // Return is the only call-specific value here, so a buffer holding just the two ids
            // ends before this read and throws.
            Load( ref pObject.Return, binStream );
            return pObject;
        }

        /// <summary>
        /// Writes the same three fields LoadID3D10DEBUG_GETFEATUREMASK reads, in the same order.
        /// </summary>
        public static byte[] EncodeID3D10DEBUG_GETFEATUREMASK( ID3D10DEBUG_GETFEATUREMASK in_pObject )
        {
            byte[] dump = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream bs = new System.IO.MemoryStream( dump, 0, dump.Length );
            System.IO.BinaryWriter binStream = new System.IO.BinaryWriter( bs );

            ulong ParentId = in_pObject.ParentId;
            binStream.Write( ParentId );

            ulong ObjectId = in_pObject.ObjectId;
            binStream.Write( ObjectId );

            binStream.Write( in_pObject.Return );
            return dump;
        }

        /// <summary>
        /// The delay appears only as Return in this layout. Unlike the Set variant, no Milliseconds
        /// field follows it.
        /// </summary>
        public static ID3D10DEBUG_GETPRESENTPERRENDEROPDELAY LoadID3D10DEBUG_GETPRESENTPERRENDEROPDELAY( byte[] in_Data )
        {
            System.IO.MemoryStream bs = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
            System.IO.BinaryReader binStream = new System.IO.BinaryReader( bs );
            ID3D10DEBUG_GETPRESENTPERRENDEROPDELAY pObject = new ID3D10DEBUG_GETPRESENTPERRENDEROPDELAY( );

            ulong ParentId = 0;
            Load( ref ParentId, binStream );
            pObject.ParentId = (uint)ParentId;

            ulong ObjectId = 0;
            Load( ref ObjectId, binStream );
            pObject.ObjectId = (uint)ObjectId;

            Load( ref pObject.Return, binStream );
            return pObject;
        }

        /// <summary>
        /// Produces the three-field layout (ids and Return) that
        /// LoadID3D10DEBUG_GETPRESENTPERRENDEROPDELAY expects.
        /// </summary>
        public static byte[] EncodeID3D10DEBUG_GETPRESENTPERRENDEROPDELAY( ID3D10DEBUG_GETPRESENTPERRENDEROPDELAY in_pObject )
        {
            byte[] dump = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream bs = new System.IO.MemoryStream( dump, 0, dump.Length );
            System.IO.BinaryWriter binStream = new System.IO.BinaryWriter( bs );

            ulong ParentId = in_pObject.ParentId;
            binStream.Write( ParentId );

            ulong ObjectId = in_pObject.ObjectId;
            binStream.Write( ObjectId );

            binStream.Write( in_pObject.Return );
            return dump;
        }

        /// <summary>
        /// Extends the three-field layout with a swap-chain slot after Return.
        /// </summary>
        public static ID3D10DEBUG_GETSWAPCHAIN LoadID3D10DEBUG_GETSWAPCHAIN( byte[] in_Data )
        {
            System.IO.MemoryStream bs = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
            System.IO.BinaryReader binStream = new System.IO.BinaryReader( bs );
            ID3D10DEBUG_GETSWAPCHAIN pObject = new ID3D10DEBUG_GETSWAPCHAIN( );

            ulong ParentId = 0;
            Load( ref ParentId, binStream );
            pObject.ParentId = (uint)ParentId;

            ulong ObjectId = 0;
            Load( ref ObjectId, binStream );
            pObject.ObjectId = (uint)ObjectId;

            Load( ref pObject.Return, binStream );
            // The swap-chain value gets the same 8-byte read and uint cast as the ids. With the
            // header, it accounts for 24 bytes plus the width of Return.
            ulong ppSwapChain = 0;
            Load( ref ppSwapChain, binStream );
            pObject.ppSwapChain = (uint)ppSwapChain;

            return pObject;
        }

        public static byte[] EncodeID3D10DEBUG_GETSWAPCHAIN( ID3D10DEBUG_GETSWAPCHAIN in_pObject )
        {
            byte[] dump = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream bs = new System.IO.MemoryStream( dump, 0, dump.Length );
            System.IO.BinaryWriter binStream = new System.IO.BinaryWriter( bs );

            ulong ParentId = in_pObject.ParentId;
            binStream.Write( ParentId );

            ulong ObjectId = in_pObject.ObjectId;
            binStream.Write( ObjectId );

            binStream.Write( in_pObject.Return );
            // Widened to ulong so it takes the 8-byte slot that LoadID3D10DEBUG_GETSWAPCHAIN reads
            // back and narrows to uint.
            ulong ppSwapChain = in_pObject.ppSwapChain;
            binStream.Write( ppSwapChain );

            return dump;
        }

        /// <summary>
        /// Reads a QueryInterface record: ids, Return, the requested interface guid, then the
        /// output slot.
        /// </summary>
        public static ID3D10DEBUG_QUERYINTERFACE LoadID3D10DEBUG_QUERYINTERFACE( byte[] in_Data )
        {
            System.IO.MemoryStream bs = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
            System.IO.BinaryReader binStream = new System.IO.BinaryReader( bs );
            ID3D10DEBUG_QUERYINTERFACE pObject = new ID3D10DEBUG_QUERYINTERFACE( );

            ulong ParentId = 0;
            Load( ref ParentId, binStream );
            pObject.ParentId = (uint)ParentId;

            ulong ObjectId = 0;
            Load( ref ObjectId, binStream );
            pObject.ObjectId = (uint)ObjectId;

            Load( ref pObject.Return, binStream );

            // riid must be read between Return and ppvObject. Moving it would shift ppvObject onto
            // guid bytes.
            pObject.riid = LoadGUID( binStream );

            // The output slot is an 8-byte value narrowed to uint, like the ids.
            ulong ppvObject = 0;
            Load( ref ppvObject, binStream );
            pObject.ppvObject = (uint)ppvObject;

            return pObject;
        }

        /// <summary>
        /// Writes the same order LoadID3D10DEBUG_QUERYINTERFACE reads. The depth-stencil-state
        /// QueryInterface pair uses the identical layout.
        /// </summary>
        public static byte[] EncodeID3D10DEBUG_QUERYINTERFACE( ID3D10DEBUG_QUERYINTERFACE in_pObject )
        {
            byte[] dump = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream bs = new System.IO.MemoryStream( dump, 0, dump.Length );
            System.IO.BinaryWriter binStream = new System.IO.BinaryWriter( bs );

            ulong ParentId = in_pObject.ParentId;
            binStream.Write( ParentId );

            ulong ObjectId = in_pObject.ObjectId;
            binStream.Write( ObjectId );

            binStream.Write( in_pObject.Return );

            EncodeGUID( binStream, in_pObject.riid );

            // Widened to 8 bytes to match the ulong read in the loader.
            ulong ppvObject = in_pObject.ppvObject;
            binStream.Write( ppvObject );

            return dump;
        }

        /// <summary>
        /// A Release record carries only the ids and Return.
        /// </summary>
        public static ID3D10DEBUG_RELEASE LoadID3D10DEBUG_RELEASE( byte[] in_Data )
        {
            System.IO.MemoryStream bs = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
            System.IO.BinaryReader binStream = new System.IO.BinaryReader( bs );
            ID3D10DEBUG_RELEASE pObject = new ID3D10DEBUG_RELEASE( );

            ulong ParentId = 0;
            Load( ref ParentId, binStream );
            pObject.ParentId = (uint)ParentId;

            ulong ObjectId = 0;
            Load( ref ObjectId, binStream );
            pObject.ObjectId = (uint)ObjectId;

            Load( ref pObject.Return, binStream );
            return pObject;
        }

        /// <summary>
        /// The three-field encoding, identical in shape to the AddRef record.
        /// </summary>
        public static byte[] EncodeID3D10DEBUG_RELEASE( ID3D10DEBUG_RELEASE in_pObject )
        {
            byte[] dump = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream bs = new System.IO.MemoryStream( dump, 0, dump.Length );
            System.IO.BinaryWriter binStream = new System.IO.BinaryWriter( bs );

            ulong ParentId = in_pObject.ParentId;
            binStream.Write( ParentId );

            ulong ObjectId = in_pObject.ObjectId;
            binStream.Write( ObjectId );

            binStream.Write( in_pObject.Return );
            return dump;
        }

        /// <summary>
        /// Reads a SetFeatureMask record. Return comes before Mask even though Mask is the call's
        /// input, because that is the order the encoder writes.
        /// </summary>
        public static ID3D10DEBUG_SETFEATUREMASK LoadID3D10DEBUG_SETFEATUREMASK( byte[] in_Data )
        {
            System.IO.MemoryStream bs = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
            System.IO.BinaryReader binStream = new System.IO.BinaryReader( bs );
            ID3D10DEBUG_SETFEATUREMASK pObject = new ID3D10DEBUG_SETFEATUREMASK( );

            ulong ParentId = 0;
            Load( ref ParentId, binStream );
            pObject.ParentId = (uint)ParentId;

            ulong ObjectId = 0;
            Load( ref ObjectId, binStream );
            pObject.ObjectId = (uint)ObjectId;

            Load( ref pObject.Return, binStream );

            // Mask is read with the overload for its declared type and must match the width
            // written by the Mask write below.
            Load( ref pObject.Mask, binStream );
            return pObject;
        }

        public static byte[] EncodeID3D10DEBUG_SETFEATUREMASK( ID3D10DEBUG_SETFEATUREMASK in_pObject )
        {
            byte[] dump = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream bs = new System.IO.MemoryStream( dump, 0, dump.Length );
            System.IO.BinaryWriter binStream = new System.IO.BinaryWriter( bs );

            ulong ParentId = in_pObject.ParentId;
            binStream.Write( ParentId );

            ulong ObjectId = in_pObject.ObjectId;
            binStream.Write( ObjectId );

            binStream.Write( in_pObject.Return );

            // Mask is the last field written. EncodeSize must cover the ids, Return and Mask
            // together.
            binStream.Write( in_pObject.Mask );
            return dump;
        }

        /// <summary>
        /// Reads a SetPresentPerRenderOpDelay record: ids, Return, then Milliseconds.
        /// </summary>
        public static ID3D10DEBUG_SETPRESENTPERRENDEROPDELAY LoadID3D10DEBUG_SETPRESENTPERRENDEROPDELAY( byte[] in_Data )
        {
            System.IO.MemoryStream bs = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
            System.IO.BinaryReader binStream = new System.IO.BinaryReader( bs );
            ID3D10DEBUG_SETPRESENTPERRENDEROPDELAY pObject = new ID3D10DEBUG_SETPRESENTPERRENDEROPDELAY( );

            ulong ParentId = 0;
            Load( ref ParentId, binStream );
            pObject.ParentId = (uint)ParentId;

            ulong ObjectId = 0;
            Load( ref ObjectId, binStream );
            pObject.ObjectId = (uint)ObjectId;

            Load( ref pObject.Return, binStream );

            // Milliseconds is last, so a buffer that ends after Return throws here.
            Load( ref pObject.Milliseconds, binStream );
            return pObject;
        }

        public static byte[] EncodeID3D10DEBUG_SETPRESENTPERRENDEROPDELAY( ID3D10DEBUG_SETPRESENTPERRENDEROPDELAY in_pObject )
        {
            byte[] dump = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream bs = new System.IO.MemoryStream( dump, 0, dump.Length );
            System.IO.BinaryWriter binStream = new System.IO.BinaryWriter( bs );

            ulong ParentId = in_pObject.ParentId;
            binStream.Write( ParentId );

            ulong ObjectId = in_pObject.ObjectId;
            binStream.Write( ObjectId );

            binStream.Write( in_pObject.Return );

            // Milliseconds is written after Return, in the position the loader expects.
            binStream.Write( in_pObject.Milliseconds );
            return dump;
        }

        /// <summary>
        /// Reads a SetSwapChain record. It has the same shape as GetSwapChain, but the slot after
        /// Return is stored in pSwapChain.
        /// </summary>
        public static ID3D10DEBUG_SETSWAPCHAIN LoadID3D10DEBUG_SETSWAPCHAIN( byte[] in_Data )
        {
            System.IO.MemoryStream bs = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
            System.IO.BinaryReader binStream = new System.IO.BinaryReader( bs );
            ID3D10DEBUG_SETSWAPCHAIN pObject = new ID3D10DEBUG_SETSWAPCHAIN( );

            ulong ParentId = 0;
            Load( ref ParentId, binStream );
            pObject.ParentId = (uint)ParentId;

            ulong ObjectId = 0;
            Load( ref ObjectId, binStream );
            pObject.ObjectId = (uint)ObjectId;

            Load( ref pObject.Return, binStream );
            // The swap-chain value is read as 8 bytes and kept as its low 32-bit value through the
            // uint cast.
            ulong pSwapChain = 0;
            Load( ref pSwapChain, binStream );
            pObject.pSwapChain = (uint)pSwapChain;

            return pObject;
        }

        public static byte[] EncodeID3D10DEBUG_SETSWAPCHAIN( ID3D10DEBUG_SETSWAPCHAIN in_pObject )
        {
            byte[] dump = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream bs = new System.IO.MemoryStream( dump, 0, dump.Length );
            System.IO.BinaryWriter binStream = new System.IO.BinaryWriter( bs );

            ulong ParentId = in_pObject.ParentId;
            binStream.Write( ParentId );

            ulong ObjectId = in_pObject.ObjectId;
            binStream.Write( ObjectId );

            binStream.Write( in_pObject.Return );
            // Widened to ulong so exactly 8 bytes are written, matching the loader's read.
            ulong pSwapChain = in_pObject.pSwapChain;
            binStream.Write( pSwapChain );

            return dump;
        }

        /// <summary>
        /// A Validate record has only the ids and Return.
        /// </summary>
        public static ID3D10DEBUG_VALIDATE LoadID3D10DEBUG_VALIDATE( byte[] in_Data )
        {
            System.IO.MemoryStream bs = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
            System.IO.BinaryReader binStream = new System.IO.BinaryReader( bs );
            ID3D10DEBUG_VALIDATE pObject = new ID3D10DEBUG_VALIDATE( );

            ulong ParentId = 0;
            Load( ref ParentId, binStream );
            pObject.ParentId = (uint)ParentId;

            ulong ObjectId = 0;
            Load( ref ObjectId, binStream );
            pObject.ObjectId = (uint)ObjectId;

            Load( ref pObject.Return, binStream );
            return pObject;
        }

        /// <summary>
        /// Writes the three-field Validate layout.
        /// </summary>
        public static byte[] EncodeID3D10DEBUG_VALIDATE( ID3D10DEBUG_VALIDATE in_pObject )
        {
            byte[] dump = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream bs = new System.IO.MemoryStream( dump, 0, dump.Length );
            System.IO.BinaryWriter binStream = new System.IO.BinaryWriter( bs );

            ulong ParentId = in_pObject.ParentId;
            binStream.Write( ParentId );

            ulong ObjectId = in_pObject.ObjectId;
            binStream.Write( ObjectId );

            binStream.Write( in_pObject.Return );
            return dump;
        }

        /// <summary>
        /// A depth-stencil state AddRef record has the same three-field shape as the debug AddRef.
        /// </summary>
        public static ID3D10DEPTHSTENCILSTATE_ADDREF LoadID3D10DEPTHSTENCILSTATE_ADDREF( byte[] in_Data )
        {
            System.IO.MemoryStream bs = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
            System.IO.BinaryReader binStream = new System.IO.BinaryReader( bs );
            ID3D10DEPTHSTENCILSTATE_ADDREF pObject = new ID3D10DEPTHSTENCILSTATE_ADDREF( );

            ulong ParentId = 0;
            Load( ref ParentId, binStream );
            pObject.ParentId = (uint)ParentId;

            ulong ObjectId = 0;
            Load( ref ObjectId, binStream );
            pObject.ObjectId = (uint)ObjectId;

            Load( ref pObject.Return, binStream );
            return pObject;
        }

        /// <summary>
        /// The three-field encoding. The order is ParentId, ObjectId, Return.
        /// </summary>
        public static byte[] EncodeID3D10DEPTHSTENCILSTATE_ADDREF( ID3D10DEPTHSTENCILSTATE_ADDREF in_pObject )
        {
            byte[] dump = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream bs = new System.IO.MemoryStream( dump, 0, dump.Length );
            System.IO.BinaryWriter binStream = new System.IO.BinaryWriter( bs );

            ulong ParentId = in_pObject.ParentId;
            binStream.Write( ParentId );

            ulong ObjectId = in_pObject.ObjectId;
            binStream.Write( ObjectId );

            binStream.Write( in_pObject.Return );
            return dump;
        }

        /// <summary>
        /// A GetDesc record has no Return field. After the ids comes a one-byte presence flag, and
        /// the descriptor follows only when that flag is set.
        /// </summary>
        public static ID3D10DEPTHSTENCILSTATE_GETDESC LoadID3D10DEPTHSTENCILSTATE_GETDESC( byte[] in_Data )
        {
            System.IO.MemoryStream bs = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
            System.IO.BinaryReader binStream = new System.IO.BinaryReader( bs );
            ID3D10DEPTHSTENCILSTATE_GETDESC pObject = new ID3D10DEPTHSTENCILSTATE_GETDESC( );

            ulong ParentId = 0;
            Load( ref ParentId, binStream );
            pObject.ParentId = (uint)ParentId;

            ulong ObjectId = 0;
            Load( ref ObjectId, binStream );
            pObject.ObjectId = (uint)ObjectId;

            // ReadBoolean consumes one byte and treats any nonzero byte as true. The flag must be
            // read before the descriptor because it decides whether the descriptor exists at all.
            pObject.bpDescPtr = binStream.ReadBoolean( );
            // When the flag is false, no descriptor bytes are read and pDesc keeps the value the
            // new object was constructed with.
            if ( pObject.bpDescPtr )
            {
                pObject.pDesc = LoadD3D10_DEPTH_STENCIL_DESC( binStream );
            }
            return pObject;
        }

        /// <summary>
        /// Writes ids, the presence flag and, only when the flag is set, the descriptor. With the
        /// flag false the payload is exactly 17 bytes: 8 + 8 + 1.
        /// </summary>
        public static byte[] EncodeID3D10DEPTHSTENCILSTATE_GETDESC( ID3D10DEPTHSTENCILSTATE_GETDESC in_pObject )
        {
            byte[] dump = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream bs = new System.IO.MemoryStream( dump, 0, dump.Length );
            System.IO.BinaryWriter binStream = new System.IO.BinaryWriter( bs );

            ulong ParentId = in_pObject.ParentId;
            binStream.Write( ParentId );

            ulong ObjectId = in_pObject.ObjectId;
            binStream.Write( ObjectId );

            // Write(bool) emits one byte, 1 or 0. Whatever pDesc holds is skipped when bpDescPtr
            // is false, so the flag alone decides what reaches the buffer.
            binStream.Write( in_pObject.bpDescPtr );
            if ( in_pObject.bpDescPtr )
            {
                // The descriptor's byte form comes from EncodeD3D10_DEPTH_STENCIL_DESC and must
                // match LoadD3D10_DEPTH_STENCIL_DESC on the reading side.
                EncodeD3D10_DEPTH_STENCIL_DESC( binStream, in_pObject.pDesc );
            }
            return dump;
        }

        /// <summary>
        /// A GetDevice record has no Return field. The layout is the two ids followed by the device
        /// slot, each 8 bytes.
        /// </summary>
        public static ID3D10DEPTHSTENCILSTATE_GETDEVICE LoadID3D10DEPTHSTENCILSTATE_GETDEVICE( byte[] in_Data )
        {
            System.IO.MemoryStream bs = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
            System.IO.BinaryReader binStream = new System.IO.BinaryReader( bs );
            ID3D10DEPTHSTENCILSTATE_GETDEVICE pObject = new ID3D10DEPTHSTENCILSTATE_GETDEVICE( );

            ulong ParentId = 0;
            Load( ref ParentId, binStream );
            pObject.ParentId = (uint)ParentId;

            ulong ObjectId = 0;
            Load( ref ObjectId, binStream );
            pObject.ObjectId = (uint)ObjectId;

            // The device slot is read as 8 bytes and narrowed to uint, like the ids.
            ulong ppDevice = 0;
            Load( ref ppDevice, binStream );
            pObject.ppDevice = (uint)ppDevice;

            return pObject;
        }

        /// <summary>
        /// Every write here is an explicit ulong, so the payload is exactly 24 bytes: three 8-byte
        /// values.
        /// </summary>
        public static byte[] EncodeID3D10DEPTHSTENCILSTATE_GETDEVICE( ID3D10DEPTHSTENCILSTATE_GETDEVICE in_pObject )
        {
            byte[] dump = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream bs = new System.IO.MemoryStream( dump, 0, dump.Length );
            System.IO.BinaryWriter binStream = new System.IO.BinaryWriter( bs );

            ulong ParentId = in_pObject.ParentId;
            binStream.Write( ParentId );

            ulong ObjectId = in_pObject.ObjectId;
            binStream.Write( ObjectId );

            ulong ppDevice = in_pObject.ppDevice;
            binStream.Write( ppDevice );

            return dump;
        }

        /// <summary>
        /// Reads a GetPrivateData record: ids, Return, guid, pDataSize, then pData. The size field
        /// here is pDataSize rather than DataSize.
        /// </summary>
        public static ID3D10DEPTHSTENCILSTATE_GETPRIVATEDATA LoadID3D10DEPTHSTENCILSTATE_GETPRIVATEDATA( byte[] in_Data )
        {
            System.IO.MemoryStream bs = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
            System.IO.BinaryReader binStream = new System.IO.BinaryReader( bs );
            ID3D10DEPTHSTENCILSTATE_GETPRIVATEDATA pObject = new ID3D10DEPTHSTENCILSTATE_GETPRIVATEDATA( );

            ulong ParentId = 0;
            Load( ref ParentId, binStream );
            pObject.ParentId = (uint)ParentId;

            ulong ObjectId = 0;
            Load( ref ObjectId, binStream );
            pObject.ObjectId = (uint)ObjectId;

            Load( ref pObject.Return, binStream );

            pObject.guid = LoadGUID( binStream );

            // pDataSize is read before pData, in the order the encoder writes them.
            Load( ref pObject.pDataSize, binStream );

            Load( ref pObject.pData, binStream );
            return pObject;
        }

        /// <summary>
        /// Writes GetPrivateData fields in the same order the loader reads them: ids, Return, guid,
        /// pDataSize, pData.
        /// </summary>
        public static byte[] EncodeID3D10DEPTHSTENCILSTATE_GETPRIVATEDATA( ID3D10DEPTHSTENCILSTATE_GETPRIVATEDATA in_pObject )
        {
            byte[] dump = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream bs = new System.IO.MemoryStream( dump, 0, dump.Length );
            System.IO.BinaryWriter binStream = new System.IO.BinaryWriter( bs );

            ulong ParentId = in_pObject.ParentId;
            binStream.Write( ParentId );

            ulong ObjectId = in_pObject.ObjectId;
            binStream.Write( ObjectId );

            binStream.Write( in_pObject.Return );

            EncodeGUID( binStream, in_pObject.guid );

            // pDataSize precedes pData on the wire. EncodeSize must cover both, or the pData write
            // throws on the non-growable stream.
            binStream.Write( in_pObject.pDataSize );

            binStream.Write( in_pObject.pData );
            return dump;
        }

        /// <summary>
        /// Reads a depth-stencil state QueryInterface record, laid out the same as the debug
        /// QueryInterface: ids, Return, riid, ppvObject.
        /// </summary>
        public static ID3D10DEPTHSTENCILSTATE_QUERYINTERFACE LoadID3D10DEPTHSTENCILSTATE_QUERYINTERFACE( byte[] in_Data )
        {
            System.IO.MemoryStream bs = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
            System.IO.BinaryReader binStream = new System.IO.BinaryReader( bs );
            ID3D10DEPTHSTENCILSTATE_QUERYINTERFACE pObject = new ID3D10DEPTHSTENCILSTATE_QUERYINTERFACE( );

            ulong ParentId = 0;
            Load( ref ParentId, binStream );
            pObject.ParentId = (uint)ParentId;

            ulong ObjectId = 0;
            Load( ref ObjectId, binStream );
            pObject.ObjectId = (uint)ObjectId;

            Load( ref pObject.Return, binStream );

            pObject.riid = LoadGUID( binStream );

            // The output slot is an 8-byte read narrowed to uint.
            ulong ppvObject = 0;
            Load( ref ppvObject, binStream );
            pObject.ppvObject = (uint)ppvObject;

            return pObject;
        }

        /// <summary>
        /// Mirrors the loader's order, with riid between Return and the 8-byte ppvObject.
        /// </summary>
        public static byte[] EncodeID3D10DEPTHSTENCILSTATE_QUERYINTERFACE( ID3D10DEPTHSTENCILSTATE_QUERYINTERFACE in_pObject )
        {
            byte[] dump = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream bs = new System.IO.MemoryStream( dump, 0, dump.Length );
            System.IO.BinaryWriter binStream = new System.IO.BinaryWriter( bs );

            ulong ParentId = in_pObject.ParentId;
            binStream.Write( ParentId );

            ulong ObjectId = in_pObject.ObjectId;
            binStream.Write( ObjectId );

            binStream.Write( in_pObject.Return );

            EncodeGUID( binStream, in_pObject.riid );

            ulong ppvObject = in_pObject.ppvObject;
            binStream.Write( ppvObject );

            return dump;
        }

        /// <summary>
        /// A depth-stencil state Release record has only the ids and Return.
        /// </summary>
        public static ID3D10DEPTHSTENCILSTATE_RELEASE LoadID3D10DEPTHSTENCILSTATE_RELEASE( byte[] in_Data )
        {
            System.IO.MemoryStream bs = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
            System.IO.BinaryReader binStream = new System.IO.BinaryReader( bs );
            ID3D10DEPTHSTENCILSTATE_RELEASE pObject = new ID3D10DEPTHSTENCILSTATE_RELEASE( );

            ulong ParentId = 0;
            Load( ref ParentId, binStream );
            pObject.ParentId = (uint)ParentId;

            ulong ObjectId = 0;
            Load( ref ObjectId, binStream );
            pObject.ObjectId = (uint)ObjectId;

            Load( ref pObject.Return, binStream );
            return pObject;
        }

        /// <summary>
        /// The three-field encoding for Release.
        /// </summary>
        public static byte[] EncodeID3D10DEPTHSTENCILSTATE_RELEASE( ID3D10DEPTHSTENCILSTATE_RELEASE in_pObject )
        {
            byte[] dump = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream bs = new System.IO.MemoryStream( dump, 0, dump.Length );
            System.IO.BinaryWriter binStream = new System.IO.BinaryWriter( bs );

            ulong ParentId = in_pObject.ParentId;
            binStream.Write( ParentId );

            ulong ObjectId = in_pObject.ObjectId;
            binStream.Write( ObjectId );

            binStream.Write( in_pObject.Return );
            return dump;
        }

        /// <summary>
        /// Reads a SetPrivateData record with a DataSize field between guid and pData. This is the
        /// same order as the counter SetPrivateData encoder.
        /// </summary>
        public static ID3D10DEPTHSTENCILSTATE_SETPRIVATEDATA LoadID3D10DEPTHSTENCILSTATE_SETPRIVATEDATA( byte[] in_Data )
        {
            System.IO.MemoryStream bs = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
            System.IO.BinaryReader binStream = new System.IO.BinaryReader( bs );
            ID3D10DEPTHSTENCILSTATE_SETPRIVATEDATA pObject = new ID3D10DEPTHSTENCILSTATE_SETPRIVATEDATA( );

            ulong ParentId = 0;
            Load( ref ParentId, binStream );
            pObject.ParentId = (uint)ParentId;

            ulong ObjectId = 0;
            Load( ref ObjectId, binStream );
            pObject.ObjectId = (uint)ObjectId;

            Load( ref pObject.Return, binStream );

            pObject.guid = LoadGUID( binStream );

            // DataSize must be read before pData to stay aligned with the encoder's write order.
            Load( ref pObject.DataSize, binStream );

            Load( ref pObject.pData, binStream );
            return pObject;
        }

        /// <summary>
        /// Writes ids, Return, guid, DataSize and pData in the order
        /// LoadID3D10DEPTHSTENCILSTATE_SETPRIVATEDATA reads them.
        /// </summary>
        public static byte[] EncodeID3D10DEPTHSTENCILSTATE_SETPRIVATEDATA( ID3D10DEPTHSTENCILSTATE_SETPRIVATEDATA in_pObject )
        {
            byte[] dump = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream bs = new System.IO.MemoryStream( dump, 0, dump.Length );
            System.IO.BinaryWriter binStream = new System.IO.BinaryWriter( bs );

            ulong ParentId = in_pObject.ParentId;
            binStream.Write( ParentId );

            ulong ObjectId = in_pObject.ObjectId;
            binStream.Write( ObjectId );

            binStream.Write( in_pObject.Return );

            EncodeGUID( binStream, in_pObject.guid );

            binStream.Write( in_pObject.DataSize );

            binStream.Write( in_pObject.pData );
            return dump;
        }

        /// <summary>
        /// The interface variant of SetPrivateData has no size field. pData follows the guid
        /// directly.
        /// </summary>
        public static ID3D10DEPTHSTENCILSTATE_SETPRIVATEDATAINTERFACE LoadID3D10DEPTHSTENCILSTATE_SETPRIVATEDATAINTERFACE( byte[] in_Data )
        {
            System.IO.MemoryStream bs = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
            System.IO.BinaryReader binStream = new System.IO.BinaryReader( bs );
            ID3D10DEPTHSTENCILSTATE_SETPRIVATEDATAINTERFACE pObject = new ID3D10DEPTHSTENCILSTATE_SETPRIVATEDATAINTERFACE( );

            ulong ParentId = 0;
            Load( ref ParentId, binStream );
            pObject.ParentId = (uint)ParentId;

            ulong ObjectId = 0;
            Load( ref ObjectId, binStream );
            pObject.ObjectId = (uint)ObjectId;

            Load( ref pObject.Return, binStream );

            pObject.guid = LoadGUID( binStream );

            // pData is read straight after the guid, so this layout cannot be read with the
            // DataSize-bearing SetPrivateData loader.
            Load( ref pObject.pData, binStream );
            return pObject;
        }

        /// <summary>
        /// Writes ids, Return, guid and pData, with no size field, mirroring the interface loader
        /// above.
        /// </summary>
        public static byte[] EncodeID3D10DEPTHSTENCILSTATE_SETPRIVATEDATAINTERFACE( ID3D10DEPTHSTENCILSTATE_SETPRIVATEDATAINTERFACE in_pObject )
        {
            byte[] dump = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream bs = new System.IO.MemoryStream( dump, 0, dump.Length );
            System.IO.BinaryWriter binStream = new System.IO.BinaryWriter( bs );

            ulong ParentId = in_pObject.ParentId;
            binStream.Write( ParentId );

            ulong ObjectId = in_pObject.ObjectId;
            binStream.Write( ObjectId );

            binStream.Write( in_pObject.Return );

            EncodeGUID( binStream, in_pObject.guid );

            binStream.Write( in_pObject.pData );
            return dump;
        }

        /// <summary>
        /// A depth-stencil view AddRef record has the three-field shape: ParentId, ObjectId and
        /// Return.
        /// </summary>
        public static ID3D10DEPTHSTENCILVIEW_ADDREF LoadID3D10DEPTHSTENCILVIEW_ADDREF( byte[] in_Data )
        {
            System.IO.MemoryStream bs = new System.IO.MemoryStream( in_Data, 0, in_Data.Length );
            System.IO.BinaryReader binStream = new System.IO.BinaryReader( bs );
            ID3D10DEPTHSTENCILVIEW_ADDREF pObject = new ID3D10DEPTHSTENCILVIEW_ADDREF( );

            ulong ParentId = 0;
            Load( ref ParentId, binStream );
            pObject.ParentId = (uint)ParentId;

            ulong ObjectId = 0;
            Load( ref ObjectId, binStream );
            pObject.ObjectId = (uint)ObjectId;

            // Return is the last field read. Any bytes after it in in_Data are left unread.
            Load( ref pObject.Return, binStream );
            return pObject;
        }
        #endregion ByteStreamIO
    }
}
