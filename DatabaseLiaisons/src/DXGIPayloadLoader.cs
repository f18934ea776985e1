/*
 * Converts records of swap-chain method calls to and from flat little-endian byte arrays, with one
 * Load or Encode method per call kind. Each method wraps a byte array in a MemoryStream and reads
 * or writes fields with a BinaryReader or BinaryWriter. Every record starts with ParentId and
 * ObjectId stored as 8-byte values, then Return, then that call's own arguments in a fixed order,
 * and a loader must read them in exactly the order its encoder writes them. Optional pointer
 * arguments are preceded by a one-byte presence flag, and the pointed-to value follows only when
 * the flag is set. Helpers such as Load, LoadGUID and EncodeGUID do the per-type reads and writes.
 */
using System;
using System.IO;

namespace Database.Liaisons
{
namespace DXGI
{
    public partial class DXGIPayloadLoader
    {
        /// <summary>
        /// Writes the header, then a presence flag, then pFullscreen only when that flag is set,
        /// and finally ppTarget widened to 8 bytes. With the flag false the record is header, one
        /// zero byte, then ppTarget, so EncodeSize must count pFullscreen only when it is present.
        /// </summary>
        public static byte[] EncodeIDXGISWAPCHAIN1_GETFULLSCREENSTATE( IDXGISWAPCHAIN1_GETFULLSCREENSTATE in_pObject )
        {
            // this + Fullscreen + pTarget

            byte[] pData = new byte[in_pObject.EncodeSize];
            // The stream is fixed to pData's length and cannot grow, so writing more than
            // EncodeSize bytes throws NotSupportedException. Writing fewer leaves trailing zero
            // bytes in the returned array, so EncodeSize must equal the bytes written below,
            // including the conditional ones.
            MemoryStream Stream = new MemoryStream( pData, 0, pData.Length );
            // BinaryWriter writes little-endian, so a ParentId of 5 written as ulong becomes the
            // eight bytes 05 00 00 00 00 00 00 00.
            BinaryWriter Writer = new BinaryWriter( Stream );

            // Ids are widened to 8 bytes on the wire. The loaders read them into a ulong and cast
            // back to uint, which keeps the low 32 bits.
            Writer.Write( (ulong)in_pObject.ParentId );
            Writer.Write( (ulong)in_pObject.ObjectId );
            Writer.Write( in_pObject.Return );
            // The flag is written as a single byte, 1 when set and 0 otherwise. The matching
            // loader reads it with ReadBoolean to decide whether the next field is present.
            Writer.Write( in_pObject.bpFullscreenPtr );
            // When the flag is false nothing is written for pFullscreen, so ppTarget follows the
            // flag byte directly.
            if( in_pObject.bpFullscreenPtr )
            {
                Writer.Write( in_pObject.pFullscreen );
            }
            // ppTarget is stored as an 8-byte value in the same way as the ids, even though it is
            // cast from a narrower field.
            Writer.Write( (ulong)in_pObject.ppTarget );

            return pData;
        }

        /// <summary>
        /// Rebuilds a GETHWND record by reading back, field for field, what
        /// EncodeIDXGISWAPCHAIN1_GETHWND writes: the two ids, Return, a presence flag and an
        /// optional pHwnd.
        /// </summary>
        public static IDXGISWAPCHAIN1_GETHWND LoadIDXGISWAPCHAIN1_GETHWND( byte[] in_Data )
        {
            // The stream covers the whole input. A record shorter than its fields makes the reader
            // throw EndOfStreamException, so no partly filled object is returned.
            MemoryStream Stream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader Reader = new BinaryReader( Stream );
            IDXGISWAPCHAIN1_GETHWND Obj = new IDXGISWAPCHAIN1_GETHWND();

            // memAddress is a scratch ulong reused for every 8-byte id or pointer field. Each Load
            // overwrites it before its value is cast and stored.
            ulong memAddress = 0;

            Load( ref memAddress, Reader );
            // The cast keeps only the low 32 bits in the default unchecked context, so a stored
            // 0x100000005 would load as 5.
            Obj.ParentId = (uint)memAddress;
            Load( ref memAddress, Reader );
            Obj.ObjectId = (uint)memAddress;
            // The Load overload is picked by the type of Return, and it must consume the same
            // number of bytes the encoder's Writer.Write wrote for that type, or every later field
            // shifts.
            Load( ref Obj.Return, Reader );
            // ReadBoolean consumes one byte and treats any nonzero value as true.
            Obj.bpHwndPtr = Reader.ReadBoolean( );
            // With the flag false, pHwnd keeps its default value and no bytes are consumed for it.
            if( Obj.bpHwndPtr )
            {
                Load( ref Obj.pHwnd, Reader );
            }

            return Obj;
        }

        /// <summary>
        /// Mirror of the GETHWND loader: the header, then the flag, then pHwnd only when the flag
        /// is set.
        /// </summary>
        public static byte[] EncodeIDXGISWAPCHAIN1_GETHWND( IDXGISWAPCHAIN1_GETHWND in_pObject )
        {
            // this + pHwnd

            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream Stream = new MemoryStream( pData, 0, pData.Length );
            BinaryWriter Writer = new BinaryWriter( Stream );

            Writer.Write( (ulong)in_pObject.ParentId );
            Writer.Write( (ulong)in_pObject.ObjectId );
            Writer.Write( in_pObject.Return );
            Writer.Write( in_pObject.bpHwndPtr );
            if( in_pObject.bpHwndPtr )
            {
                Writer.Write( in_pObject.pHwnd );
            }

            return pData;
        }

        /// <summary>
        /// Same layout as the GETHWND loader, with pLastPresentCount as the single optional field
        /// behind its flag.
        /// </summary>
        public static IDXGISWAPCHAIN1_GETLASTPRESENTCOUNT LoadIDXGISWAPCHAIN1_GETLASTPRESENTCOUNT( byte[] in_Data )
        {
            MemoryStream Stream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader Reader = new BinaryReader( Stream );
            IDXGISWAPCHAIN1_GETLASTPRESENTCOUNT Obj = new IDXGISWAPCHAIN1_GETLASTPRESENTCOUNT();

            ulong memAddress = 0;

            Load( ref memAddress, Reader );
            Obj.ParentId = (uint)memAddress;
            Load( ref memAddress, Reader );
            Obj.ObjectId = (uint)memAddress;
            Load( ref Obj.Return, Reader );
            Obj.bpLastPresentCountPtr = Reader.ReadBoolean( );
            // When the flag is false, pLastPresentCount stays at its default and the stream ends
            // after the flag byte.
            if( Obj.bpLastPresentCountPtr )
            {
                Load( ref Obj.pLastPresentCount, Reader );
            }

            return Obj;
        }

        /// <summary>
        /// Writes the header, the flag, and pLastPresentCount only when the flag is set, matching
        /// the loader above.
        /// </summary>
        public static byte[] EncodeIDXGISWAPCHAIN1_GETLASTPRESENTCOUNT( IDXGISWAPCHAIN1_GETLASTPRESENTCOUNT in_pObject )
        {
            // this + pLastPresentCount

            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream Stream = new MemoryStream( pData, 0, pData.Length );
            BinaryWriter Writer = new BinaryWriter( Stream );

            Writer.Write( (ulong)in_pObject.ParentId );
            Writer.Write( (ulong)in_pObject.ObjectId );
            Writer.Write( in_pObject.Return );
            Writer.Write( in_pObject.bpLastPresentCountPtr );
            if( in_pObject.bpLastPresentCountPtr )
            {
                Writer.Write( in_pObject.pLastPresentCount );
            }

            return pData;
        }

        /// <summary>
        /// Reads the header, the riid GUID, and then ppParent as an 8-byte value. No presence flag
        /// is used here, so ppParent is always read.
        /// </summary>
        public static IDXGISWAPCHAIN1_GETPARENT LoadIDXGISWAPCHAIN1_GETPARENT( byte[] in_Data )
        {
            MemoryStream Stream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader Reader = new BinaryReader( Stream );
            IDXGISWAPCHAIN1_GETPARENT Obj = new IDXGISWAPCHAIN1_GETPARENT();

            ulong memAddress = 0;

            Load( ref memAddress, Reader );
            Obj.ParentId = (uint)memAddress;
            Load( ref memAddress, Reader );
            Obj.ObjectId = (uint)memAddress;
            Load( ref Obj.Return, Reader );
            // LoadGUID must consume exactly the bytes EncodeGUID writes, or ppParent would be read
            // from the wrong offset.
            Obj.riid = LoadGUID( Reader );
            // The scratch value is reused here for the pointer field after the GUID.
            Load( ref memAddress, Reader );
            Obj.ppParent = (uint)memAddress;

            return Obj;
        }

        /// <summary>
        /// Writes the header, the riid GUID through EncodeGUID, and then ppParent as 8 bytes, in
        /// the order the loader reads them.
        /// </summary>
        public static byte[] EncodeIDXGISWAPCHAIN1_GETPARENT( IDXGISWAPCHAIN1_GETPARENT in_pObject )
        {
            // this + ppParent

            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream Stream = new MemoryStream( pData, 0, pData.Length );
            BinaryWriter Writer = new BinaryWriter( Stream );

            Writer.Write( (ulong)in_pObject.ParentId );
            Writer.Write( (ulong)in_pObject.ObjectId );
            Writer.Write( in_pObject.Return );
            EncodeGUID( Writer, in_pObject.riid );
            Writer.Write( (ulong)in_pObject.ppParent );

            return pData;
        }

        /// <summary>
        /// Reads two independent optional fields, each behind its own flag, so four layouts are
        /// possible. With both flags false the record is header, Name GUID, a zero byte and a
        /// second zero byte.
        /// </summary>
        public static IDXGISWAPCHAIN1_GETPRIVATEDATA LoadIDXGISWAPCHAIN1_GETPRIVATEDATA( byte[] in_Data )
        {
            MemoryStream Stream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader Reader = new BinaryReader( Stream );
            IDXGISWAPCHAIN1_GETPRIVATEDATA Obj = new IDXGISWAPCHAIN1_GETPRIVATEDATA();

            ulong memAddress = 0;

            Load( ref memAddress, Reader );
            Obj.ParentId = (uint)memAddress;
            Load( ref memAddress, Reader );
            Obj.ObjectId = (uint)memAddress;
            Load( ref Obj.Return, Reader );
            // The Name GUID sits between Return and the first flag in every layout.
            Obj.Name = LoadGUID( Reader );
            Obj.bpDataSizePtr = Reader.ReadBoolean( );
            if( Obj.bpDataSizePtr )
            {
                Load( ref Obj.pDataSize, Reader );
            }
            // The second flag is read only after pDataSize has been consumed when present. Reading
            // it earlier would take a byte of pDataSize as the flag.
            Obj.bpDataPtr = Reader.ReadBoolean( );
            if( Obj.bpDataPtr )
            {
                Load( ref Obj.pData, Reader );
            }

            return Obj;
        }

        /// <summary>
        /// Writes the header, the Name GUID, then each flag followed by its value only when that
        /// flag is set. EncodeSize must count only the values whose flags are true.
        /// </summary>
        public static byte[] EncodeIDXGISWAPCHAIN1_GETPRIVATEDATA( IDXGISWAPCHAIN1_GETPRIVATEDATA in_pObject )
        {
            // this + pDataSize + pData

            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream Stream = new MemoryStream( pData, 0, pData.Length );
            BinaryWriter Writer = new BinaryWriter( Stream );

            Writer.Write( (ulong)in_pObject.ParentId );
            Writer.Write( (ulong)in_pObject.ObjectId );
            Writer.Write( in_pObject.Return );
            EncodeGUID( Writer, in_pObject.Name );
            Writer.Write( in_pObject.bpDataSizePtr );
            if( in_pObject.bpDataSizePtr )
            {
                Writer.Write( in_pObject.pDataSize );
            }
            // The pData flag always follows pDataSize, or follows the first flag directly when
            // pDataSize was skipped.
            Writer.Write( in_pObject.bpDataPtr );
            if( in_pObject.bpDataPtr )
            {
                Writer.Write( in_pObject.pData );
            }

            return pData;
        }

        /// <summary>
        /// Reads the header and then ppRestrictToOutput as an 8-byte value truncated to uint, with
        /// no presence flag.
        /// </summary>
        public static IDXGISWAPCHAIN1_GETRESTRICTTOOUTPUT LoadIDXGISWAPCHAIN1_GETRESTRICTTOOUTPUT( byte[] in_Data )
        {
            MemoryStream Stream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader Reader = new BinaryReader( Stream );
            IDXGISWAPCHAIN1_GETRESTRICTTOOUTPUT Obj = new IDXGISWAPCHAIN1_GETRESTRICTTOOUTPUT();

            ulong memAddress = 0;

            Load( ref memAddress, Reader );
            Obj.ParentId = (uint)memAddress;
            Load( ref memAddress, Reader );
            Obj.ObjectId = (uint)memAddress;
            Load( ref Obj.Return, Reader );
            Load( ref memAddress, Reader );
            Obj.ppRestrictToOutput = (uint)memAddress;

            return Obj;
        }

        /// <summary>
        /// Writes the header and then ppRestrictToOutput widened to 8 bytes.
        /// </summary>
        public static byte[] EncodeIDXGISWAPCHAIN1_GETRESTRICTTOOUTPUT( IDXGISWAPCHAIN1_GETRESTRICTTOOUTPUT in_pObject )
        {
            // this + ppRestrictToOutput

            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream Stream = new MemoryStream( pData, 0, pData.Length );
            BinaryWriter Writer = new BinaryWriter( Stream );

            Writer.Write( (ulong)in_pObject.ParentId );
            Writer.Write( (ulong)in_pObject.ObjectId );
            Writer.Write( in_pObject.Return );
            Writer.Write( (ulong)in_pObject.ppRestrictToOutput );

            return pData;
        }

        /// <summary>
        /// Reads the header and then pRotation, stored as a 4-byte unsigned integer.
        /// </summary>
        public static IDXGISWAPCHAIN1_GETROTATION LoadIDXGISWAPCHAIN1_GETROTATION( byte[] in_Data )
        {
            MemoryStream Stream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader Reader = new BinaryReader( Stream );
            IDXGISWAPCHAIN1_GETROTATION Obj = new IDXGISWAPCHAIN1_GETROTATION();

            ulong memAddress = 0;

            Load( ref memAddress, Reader );
            Obj.ParentId = (uint)memAddress;
            Load( ref memAddress, Reader );
            Obj.ObjectId = (uint)memAddress;
            Load( ref Obj.Return, Reader );
            // The enum cast does no validation, so any 32-bit value is accepted. For example, the
            // bytes 02 00 00 00 load as rotation value 2.
            Obj.pRotation = (DXGI_MODE_ROTATION)Reader.ReadUInt32( );

            return Obj;
        }

        /// <summary>
        /// Writes the header and then pRotation as a 4-byte unsigned integer.
        /// </summary>
        public static byte[] EncodeIDXGISWAPCHAIN1_GETROTATION( IDXGISWAPCHAIN1_GETROTATION in_pObject )
        {
            // this + pRotation

            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream Stream = new MemoryStream( pData, 0, pData.Length );
            BinaryWriter Writer = new BinaryWriter( Stream );

            Writer.Write( (ulong)in_pObject.ParentId );
            Writer.Write( (ulong)in_pObject.ObjectId );
            Writer.Write( in_pObject.Return );
            // The enum is written through an explicit uint cast so it takes exactly the 4 bytes
            // the loader's ReadUInt32 expects.
            Writer.Write( (uint)in_pObject.pRotation );

            return pData;
        }

        /// <summary>
        /// The record holds only the header: the two ids and Return.
        /// </summary>
        public static IDXGISWAPCHAIN1_ISTEMPORARYMONOSUPPORTED LoadIDXGISWAPCHAIN1_ISTEMPORARYMONOSUPPORTED( byte[] in_Data )
        {
            MemoryStream Stream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader Reader = new BinaryReader( Stream );
            IDXGISWAPCHAIN1_ISTEMPORARYMONOSUPPORTED Obj = new IDXGISWAPCHAIN1_ISTEMPORARYMONOSUPPORTED();

            ulong memAddress = 0;

            Load( ref memAddress, Reader );
            Obj.ParentId = (uint)memAddress;
            Load( ref memAddress, Reader );
            Obj.ObjectId = (uint)memAddress;
            Load( ref Obj.Return, Reader );

            return Obj;
        }

        /// <summary>
        /// Header-only encoder, so EncodeSize must cover just the two 8-byte ids and Return.
        /// </summary>
        public static byte[] EncodeIDXGISWAPCHAIN1_ISTEMPORARYMONOSUPPORTED( IDXGISWAPCHAIN1_ISTEMPORARYMONOSUPPORTED in_pObject )
        {
            // this

            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream Stream = new MemoryStream( pData, 0, pData.Length );
            BinaryWriter Writer = new BinaryWriter( Stream );

            Writer.Write( (ulong)in_pObject.ParentId );
            Writer.Write( (ulong)in_pObject.ObjectId );
            Writer.Write( in_pObject.Return );

            return pData;
        }

        /// <summary>
        /// Reads the header followed by SyncInterval and then Flags. There are no pointer fields,
        /// so the layout is the same for every record.
        /// </summary>
        public static IDXGISWAPCHAIN1_PRESENT LoadIDXGISWAPCHAIN1_PRESENT( byte[] in_Data )
        {
            MemoryStream Stream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader Reader = new BinaryReader( Stream );
            IDXGISWAPCHAIN1_PRESENT Obj = new IDXGISWAPCHAIN1_PRESENT();

            ulong memAddress = 0;

            Load( ref memAddress, Reader );
            Obj.ParentId = (uint)memAddress;
            Load( ref memAddress, Reader );
            Obj.ObjectId = (uint)memAddress;
            Load( ref Obj.Return, Reader );
            Load( ref Obj.SyncInterval, Reader );
            Load( ref Obj.Flags, Reader );

            return Obj;
        }

        /// <summary>
        /// Writes SyncInterval before Flags, the order the loader reads them in.
        /// </summary>
        public static byte[] EncodeIDXGISWAPCHAIN1_PRESENT( IDXGISWAPCHAIN1_PRESENT in_pObject )
        {
            // this

            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream Stream = new MemoryStream( pData, 0, pData.Length );
            BinaryWriter Writer = new BinaryWriter( Stream );

            Writer.Write( (ulong)in_pObject.ParentId );
            Writer.Write( (ulong)in_pObject.ObjectId );
            Writer.Write( in_pObject.Return );
            Writer.Write( in_pObject.SyncInterval );
            Writer.Write( in_pObject.Flags );

            return pData;
        }

        /// <summary>
        /// Like PRESENT, with PresentFlags in place of Flags, plus pPresentParameters read
        /// unconditionally at the end.
        /// </summary>
        public static IDXGISWAPCHAIN1_PRESENT1 LoadIDXGISWAPCHAIN1_PRESENT1( byte[] in_Data )
        {
            MemoryStream Stream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader Reader = new BinaryReader( Stream );
            IDXGISWAPCHAIN1_PRESENT1 Obj = new IDXGISWAPCHAIN1_PRESENT1();

            ulong memAddress = 0;

            Load( ref memAddress, Reader );
            Obj.ParentId = (uint)memAddress;
            Load( ref memAddress, Reader );
            Obj.ObjectId = (uint)memAddress;
            Load( ref Obj.Return, Reader );
            Load( ref Obj.SyncInterval, Reader );
            Load( ref Obj.PresentFlags, Reader );
	        // pPresentParameters has no presence flag, so its bytes are always expected after
	        // PresentFlags.
	        Load( ref Obj.pPresentParameters, Reader );

            return Obj;
        }

        /// <summary>
        /// Writes the header, SyncInterval, PresentFlags and pPresentParameters in the order the
        /// loader reads them.
        /// </summary>
        public static byte[] EncodeIDXGISWAPCHAIN1_PRESENT1( IDXGISWAPCHAIN1_PRESENT1 in_pObject )
        {
            // this + pPresentParameters

            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream Stream = new MemoryStream( pData, 0, pData.Length );
            BinaryWriter Writer = new BinaryWriter( Stream );

            Writer.Write( (ulong)in_pObject.ParentId );
            Writer.Write( (ulong)in_pObject.ObjectId );
            Writer.Write( in_pObject.Return );
            Writer.Write( in_pObject.SyncInterval );
            Writer.Write( in_pObject.PresentFlags );
            // Written without a flag, which matches the loader's unconditional read.
            Writer.Write( in_pObject.pPresentParameters );

            return pData;
        }

        /// <summary>
        /// Uses the same layout as GETPARENT: the header, the riid GUID, and an 8-byte pointer
        /// value truncated to uint into ppvObject.
        /// </summary>
        public static IDXGISWAPCHAIN1_QUERYINTERFACE LoadIDXGISWAPCHAIN1_QUERYINTERFACE( byte[] in_Data )
        {
            MemoryStream Stream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader Reader = new BinaryReader( Stream );
            IDXGISWAPCHAIN1_QUERYINTERFACE Obj = new IDXGISWAPCHAIN1_QUERYINTERFACE();

            ulong memAddress = 0;

            Load( ref memAddress, Reader );
            Obj.ParentId = (uint)memAddress;
            Load( ref memAddress, Reader );
            Obj.ObjectId = (uint)memAddress;
            Load( ref Obj.Return, Reader );
            Obj.riid = LoadGUID( Reader );
            Load( ref memAddress, Reader );
            Obj.ppvObject = (uint)memAddress;

            return Obj;
        }

        /// <summary>
        /// Writes the header, the riid GUID, and then ppvObject widened to 8 bytes.
        /// </summary>
        public static byte[] EncodeIDXGISWAPCHAIN1_QUERYINTERFACE( IDXGISWAPCHAIN1_QUERYINTERFACE in_pObject )
        {
            // this + ppvObject

            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream Stream = new MemoryStream( pData, 0, pData.Length );
            BinaryWriter Writer = new BinaryWriter( Stream );

            Writer.Write( (ulong)in_pObject.ParentId );
            Writer.Write( (ulong)in_pObject.ObjectId );
            Writer.Write( in_pObject.Return );
            EncodeGUID( Writer, in_pObject.riid );
            Writer.Write( (ulong)in_pObject.ppvObject );

            return pData;
        }

        /// <summary>
        /// Header-only record, carrying just the two ids and the call's Return value.
        /// </summary>
        public static IDXGISWAPCHAIN1_RELEASE LoadIDXGISWAPCHAIN1_RELEASE( byte[] in_Data )
        {
            MemoryStream Stream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader Reader = new BinaryReader( Stream );
            IDXGISWAPCHAIN1_RELEASE Obj = new IDXGISWAPCHAIN1_RELEASE();

            ulong memAddress = 0;

            Load( ref memAddress, Reader );
            Obj.ParentId = (uint)memAddress;
            Load( ref memAddress, Reader );
            Obj.ObjectId = (uint)memAddress;
            Load( ref Obj.Return, Reader );

            return Obj;
        }

        /// <summary>
        /// Writes just the two ids and Return, so EncodeSize must match that header size.
        /// </summary>
        public static byte[] EncodeIDXGISWAPCHAIN1_RELEASE( IDXGISWAPCHAIN1_RELEASE in_pObject )
        {
            // this

            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream Stream = new MemoryStream( pData, 0, pData.Length );
            BinaryWriter Writer = new BinaryWriter( Stream );

            Writer.Write( (ulong)in_pObject.ParentId );
            Writer.Write( (ulong)in_pObject.ObjectId );
            Writer.Write( in_pObject.Return );
            
            return pData;
        }
        
        /// <summary>
        /// After the header, reads BufferCount, Width, Height, NewFormat and SwapChainFlags in that
        /// order. The encoder below writes them in the same order.
        /// </summary>
        public static IDXGISWAPCHAIN1_RESIZEBUFFERS LoadIDXGISWAPCHAIN1_RESIZEBUFFERS( byte[] in_Data )
        {
            MemoryStream Stream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader Reader = new BinaryReader( Stream );
            IDXGISWAPCHAIN1_RESIZEBUFFERS Obj = new IDXGISWAPCHAIN1_RESIZEBUFFERS();

            ulong memAddress = 0;

            Load( ref memAddress, Reader );
            Obj.ParentId = (uint)memAddress;
            Load( ref memAddress, Reader );
            Obj.ObjectId = (uint)memAddress;
            Load( ref Obj.Return, Reader );
            Load( ref Obj.BufferCount, Reader );
            Load( ref Obj.Width, Reader );
            Load( ref Obj.Height, Reader );
            // The format is stored as a 4-byte unsigned integer and cast without range checks.
            Obj.NewFormat = (DXGI_FORMAT)Reader.ReadUInt32( );
            Load( ref Obj.SwapChainFlags, Reader );

            return Obj;
        }

        /// <summary>
        /// Writes the five arguments after the header, with NewFormat narrowed to a 4-byte uint.
        /// </summary>
        public static byte[] EncodeIDXGISWAPCHAIN1_RESIZEBUFFERS( IDXGISWAPCHAIN1_RESIZEBUFFERS in_pObject )
        {
            // this

            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream Stream = new MemoryStream( pData, 0, pData.Length );
            BinaryWriter Writer = new BinaryWriter( Stream );

            Writer.Write( (ulong)in_pObject.ParentId );
            Writer.Write( (ulong)in_pObject.ObjectId );
            Writer.Write( in_pObject.Return );
            Writer.Write( in_pObject.BufferCount );
            Writer.Write( in_pObject.Width );
            Writer.Write( in_pObject.Height );
            Writer.Write( (uint)in_pObject.NewFormat );
            Writer.Write( in_pObject.SwapChainFlags );
            
            return pData;
        }

        /// <summary>
        /// Reads the header, then a flag, then a mode description through LoadDXGI_MODE_DESC only
        /// when the flag is set. When the flag is false, pNewTargetParameters keeps its default
        /// value.
        /// </summary>
        public static IDXGISWAPCHAIN1_RESIZETARGET LoadIDXGISWAPCHAIN1_RESIZETARGET( byte[] in_Data )
        {
            MemoryStream Stream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader Reader = new BinaryReader( Stream );
            IDXGISWAPCHAIN1_RESIZETARGET Obj = new IDXGISWAPCHAIN1_RESIZETARGET();

            ulong memAddress = 0;

            Load( ref memAddress, Reader );
            Obj.ParentId = (uint)memAddress;
            Load( ref memAddress, Reader );
            Obj.ObjectId = (uint)memAddress;
            Load( ref Obj.Return, Reader );
            Obj.bpNewTargetParametersPtr = Reader.ReadBoolean( );
            if( Obj.bpNewTargetParametersPtr )
            {
                Obj.pNewTargetParameters = LoadDXGI_MODE_DESC( Reader );
            }

            return Obj;
        }

        /// <summary>
        /// Writes the flag and, when it is set, the mode description through EncodeDXGI_MODE_DESC.
        /// That helper must write exactly what LoadDXGI_MODE_DESC reads.
        /// </summary>
        public static byte[] EncodeIDXGISWAPCHAIN1_RESIZETARGET( IDXGISWAPCHAIN1_RESIZETARGET in_pObject )
        {
            // this + pNewTargetParameters

            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream Stream = new MemoryStream( pData, 0, pData.Length );
            BinaryWriter Writer = new BinaryWriter( Stream );

            Writer.Write( (ulong)in_pObject.ParentId );
            Writer.Write( (ulong)in_pObject.ObjectId );
            Writer.Write( in_pObject.Return );
            Writer.Write( in_pObject.bpNewTargetParametersPtr );
            if( in_pObject.bpNewTargetParametersPtr )
            {
                EncodeDXGI_MODE_DESC( Writer, in_pObject.pNewTargetParameters );
            }

            return pData;
        }

        /// <summary>
        /// Reads the header and then the color through LoadD3DCOLORVALUE. The color is always
        /// present, with no flag.
        /// </summary>
        public static IDXGISWAPCHAIN1_SETBACKGROUNDCOLOR LoadIDXGISWAPCHAIN1_SETBACKGROUNDCOLOR( byte[] in_Data )
        {
            MemoryStream Stream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader Reader = new BinaryReader( Stream );
            IDXGISWAPCHAIN1_SETBACKGROUNDCOLOR Obj = new IDXGISWAPCHAIN1_SETBACKGROUNDCOLOR();

            ulong memAddress = 0;

            Load( ref memAddress, Reader );
            Obj.ParentId = (uint)memAddress;
            Load( ref memAddress, Reader );
            Obj.ObjectId = (uint)memAddress;
            Load( ref Obj.Return, Reader );
            Obj.pColor = LoadD3DCOLORVALUE( Reader );

            return Obj;
        }

        /// <summary>
        /// Writes the color through EncodeD3DCOLORVALUE right after the header.
        /// </summary>
        public static byte[] EncodeIDXGISWAPCHAIN1_SETBACKGROUNDCOLOR( IDXGISWAPCHAIN1_SETBACKGROUNDCOLOR in_pObject )
        {
            // this

            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream Stream = new MemoryStream( pData, 0, pData.Length );
            BinaryWriter Writer = new BinaryWriter( Stream );

            Writer.Write( (ulong)in_pObject.ParentId );
            Writer.Write( (ulong)in_pObject.ObjectId );
            Writer.Write( in_pObject.Return );
            EncodeD3DCOLORVALUE( Writer, in_pObject.pColor );

            return pData;
        }

        /// <summary>
        /// Reads the header, then Fullscreen, then pTarget as an 8-byte value truncated to uint.
        /// Unlike the GETFULLSCREENSTATE encoder, this layout has no presence flag.
        /// </summary>
        public static IDXGISWAPCHAIN1_SETFULLSCREENSTATE LoadIDXGISWAPCHAIN1_SETFULLSCREENSTATE( byte[] in_Data )
        {
            MemoryStream Stream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader Reader = new BinaryReader( Stream );
            IDXGISWAPCHAIN1_SETFULLSCREENSTATE Obj = new IDXGISWAPCHAIN1_SETFULLSCREENSTATE();

            ulong memAddress = 0;

            Load( ref memAddress, Reader );
            Obj.ParentId = (uint)memAddress;
            Load( ref memAddress, Reader );
            Obj.ObjectId = (uint)memAddress;
            Load( ref Obj.Return, Reader );
            Load( ref Obj.Fullscreen, Reader );
            Load( ref memAddress, Reader );
            Obj.pTarget = (uint)memAddress;

            return Obj;
        }

        /// <summary>
        /// Writes the header, Fullscreen, and pTarget widened to 8 bytes, with no flags.
        /// </summary>
        public static byte[] EncodeIDXGISWAPCHAIN1_SETFULLSCREENSTATE( IDXGISWAPCHAIN1_SETFULLSCREENSTATE in_pObject )
        {
            // this + Fullscreen + pTarget

            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream Stream = new MemoryStream( pData, 0, pData.Length );
            BinaryWriter Writer = new BinaryWriter( Stream );

            Writer.Write( (ulong)in_pObject.ParentId );
            Writer.Write( (ulong)in_pObject.ObjectId );
            Writer.Write( in_pObject.Return );
            Writer.Write( in_pObject.Fullscreen );
            Writer.Write( (ulong)in_pObject.pTarget );

            return pData;
        }

        /// <summary>
        /// Reads the header, the Name GUID, DataSize, and then a flag that guards pData. DataSize
        /// is read whether or not pData follows.
        /// </summary>
        public static IDXGISWAPCHAIN1_SETPRIVATEDATA LoadIDXGISWAPCHAIN1_SETPRIVATEDATA( byte[] in_Data )
        {
            MemoryStream Stream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader Reader = new BinaryReader( Stream );
            IDXGISWAPCHAIN1_SETPRIVATEDATA Obj = new IDXGISWAPCHAIN1_SETPRIVATEDATA();

            ulong memAddress = 0;

            Load( ref memAddress, Reader );
            Obj.ParentId = (uint)memAddress;
            Load( ref memAddress, Reader );
            Obj.ObjectId = (uint)memAddress;
            Load( ref Obj.Return, Reader );
            Obj.Name = LoadGUID( Reader );
            // DataSize precedes the flag in every layout. The code does not tie its value to
            // whether pData is present.
            Load( ref Obj.DataSize, Reader );
            Obj.bpDataPtr = Reader.ReadBoolean( );
            if( Obj.bpDataPtr )
            {
                Load( ref Obj.pData, Reader );
            }

            return Obj;
        }
        
        /// <summary>
        /// Writes the header, the Name GUID, DataSize, the flag, and pData only when the flag is
        /// set.
        /// </summary>
        public static byte[] EncodeIDXGISWAPCHAIN1_SETPRIVATEDATA( IDXGISWAPCHAIN1_SETPRIVATEDATA in_pObject )
        {
            // this + pData

            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream Stream = new MemoryStream( pData, 0, pData.Length );
            BinaryWriter Writer = new BinaryWriter( Stream );

            Writer.Write( (ulong)in_pObject.ParentId );
            Writer.Write( (ulong)in_pObject.ObjectId );
            Writer.Write( in_pObject.Return );
            EncodeGUID( Writer, in_pObject.Name );
            Writer.Write( in_pObject.DataSize );
            Writer.Write( in_pObject.bpDataPtr );
            if( in_pObject.bpDataPtr )
            {
                Writer.Write( in_pObject.pData );
            }

            return pData;
        }

        /// <summary>
        /// Reads the header, the Name GUID, and pUnknown as an 8-byte value truncated to uint, with
        /// no flag.
        /// </summary>
        public static IDXGISWAPCHAIN1_SETPRIVATEDATAINTERFACE LoadIDXGISWAPCHAIN1_SETPRIVATEDATAINTERFACE( byte[] in_Data )
        {
            MemoryStream Stream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader Reader = new BinaryReader( Stream );
            IDXGISWAPCHAIN1_SETPRIVATEDATAINTERFACE Obj = new IDXGISWAPCHAIN1_SETPRIVATEDATAINTERFACE();

            ulong memAddress = 0;

            Load( ref memAddress, Reader );
            Obj.ParentId = (uint)memAddress;
            Load( ref memAddress, Reader );
            Obj.ObjectId = (uint)memAddress;
            Load( ref Obj.Return, Reader );
            Obj.Name = LoadGUID( Reader );
            Load( ref memAddress, Reader );
            Obj.pUnknown = (uint)memAddress;

            return Obj;
        }

        /// <summary>
        /// Writes the header, the Name GUID through EncodeGUID, and pUnknown widened to 8 bytes.
        /// </summary>
        public static byte[] EncodeIDXGISWAPCHAIN1_SETPRIVATEDATAINTERFACE( IDXGISWAPCHAIN1_SETPRIVATEDATAINTERFACE in_pObject )
        {
            // this + pUnknown

            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream Stream = new MemoryStream( pData, 0, pData.Length );
            BinaryWriter Writer = new BinaryWriter( Stream );

            Writer.Write( (ulong)in_pObject.ParentId );
            Writer.Write( (ulong)in_pObject.ObjectId );
            Writer.Write( in_pObject.Return );
            EncodeGUID( Writer, in_pObject.Name );
            Writer.Write( (ulong)in_pObject.pUnknown );

            return pData;
        }

        /// <summary>
        /// Reads the header and then Rotation as a 4-byte unsigned integer, using the same layout
        /// as the GETROTATION record.
        /// </summary>
        public static IDXGISWAPCHAIN1_SETROTATION LoadIDXGISWAPCHAIN1_SETROTATION( byte[] in_Data )
        {
            MemoryStream Stream = new MemoryStream( in_Data, 0, in_Data.Length );
            BinaryReader Reader = new BinaryReader( Stream );
            IDXGISWAPCHAIN1_SETROTATION Obj = new IDXGISWAPCHAIN1_SETROTATION();

            ulong memAddress = 0;

            Load( ref memAddress, Reader );
            Obj.ParentId = (uint)memAddress;
            Load( ref memAddress, Reader );
            Obj.ObjectId = (uint)memAddress;
            Load( ref Obj.Return, Reader );
            // As with pRotation, any 32-bit value is accepted by the cast without checking it
            // against defined enum members.
            Obj.Rotation = (DXGI_MODE_ROTATION)Reader.ReadUInt32( );

            return Obj;
        }
    }
}
}
