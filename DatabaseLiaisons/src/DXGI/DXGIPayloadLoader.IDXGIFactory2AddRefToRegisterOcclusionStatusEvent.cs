/*
 * Turns byte arrays into call-record objects for a set of IDXGIFACTORY2 calls, and turns those
 * records back into byte arrays. Each Load method reads fields from the array in a fixed order:
 * two identifiers stored as 64-bit values and narrowed to 32 bits, then the Return value, then the
 * arguments for that call. Each Encode method writes the same fields in the same order into a
 * buffer of exactly EncodeSize bytes, widening the identifiers back to 64 bits. Optional arguments
 * are stored as a one-byte presence flag, followed by the value only when the flag is true. A Load
 * and Encode pair must agree field for field, because the stream has no tags and a single extra or
 * missing field shifts every later read.
 */
using System;
using System.IO;

namespace Database.Liaisons.DXGI
{
    public partial class DXGIPayloadLoader
    {
        /// <summary>
        /// Builds an ADDREF record from the shortest layout in this class: ParentId, ObjectId, then
        /// Return. If in_Data is null, the in_Data.Length access throws NullReferenceException
        /// before any reading starts.
        /// </summary>
        public static IDXGIFACTORY2_ADDREF LoadIDXGIFACTORY2_ADDREF(byte[] in_Data) 
        {
            // The stream covers the whole array from offset 0. Each Load call below advances the
            // shared reader position, so fields are consumed strictly in the order they appear.
            MemoryStream pBufferStream = new MemoryStream ( in_Data, 0, in_Data.Length ) ;            
            BinaryReader pReader       = new BinaryReader ( pBufferStream ) ;
        
            // Any field the layout does not cover keeps the default value it gets from this
            // constructor.
            IDXGIFACTORY2_ADDREF pResult = new IDXGIFACTORY2_ADDREF () ;

            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ParentId = (UInt32) data1; } ;
            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ObjectId = (UInt32) data1; } ;

            // The Load overload is chosen by the declared type of Return, so its byte width must
            // match what the Write call in the Encode method emits.
            Load ( ref pResult.Return, pReader ) ;

            

            return pResult ;
        }

        /// <summary>
        /// With ParentId 1 and ObjectId 7, bytes 0 to 7 hold 1 and bytes 8 to 15 hold 7, both
        /// little-endian as BinaryWriter writes them. Return starts at byte 16.
        /// </summary>
        public static byte [] EncodeIDXGIFACTORY2_ADDREF ( IDXGIFACTORY2_ADDREF in_pObject ) 
        {
            // The array is sized from EncodeSize, and a MemoryStream built over a fixed array
            // cannot grow. If the writes need more than EncodeSize bytes, Write throws
            // NotSupportedException. If they need fewer, the trailing bytes stay zero and are
            // still returned.
            byte [] data = new byte [in_pObject.EncodeSize] ;
            MemoryStream pBufferStream = new MemoryStream ( data, 0, data.Length ) ;            
            BinaryWriter pWriter       = new BinaryWriter ( pBufferStream ) ;
    
            { UInt64 localData = in_pObject.ParentId; pWriter.Write ( localData ) ; } ;
            { UInt64 localData = in_pObject.ObjectId; pWriter.Write ( localData ) ; } ;

            // The Write overload is chosen by the type of Return and must produce exactly the
            // bytes that Load at the matching position consumes.
            pWriter.Write ( in_pObject.Return ) ;

            

            // The whole buffer is returned, not just the written part. Callers therefore see
            // EncodeSize bytes even if the writes stopped short.
            return data ;
        }
        

        /// <summary>
        /// The layout is the common header followed by Module and then ppAdapter, with ppAdapter
        /// narrowed from a 64-bit slot like the identifiers.
        /// </summary>
        public static IDXGIFACTORY2_CREATESOFTWAREADAPTER LoadIDXGIFACTORY2_CREATESOFTWAREADAPTER(byte[] in_Data) 
        {
            MemoryStream pBufferStream = new MemoryStream ( in_Data, 0, in_Data.Length ) ;            
            BinaryReader pReader       = new BinaryReader ( pBufferStream ) ;
        
            IDXGIFACTORY2_CREATESOFTWAREADAPTER pResult = new IDXGIFACTORY2_CREATESOFTWAREADAPTER () ;

            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ParentId = (UInt32) data1; } ;
            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ObjectId = (UInt32) data1; } ;

            Load ( ref pResult.Return, pReader ) ;

            // Module is read before ppAdapter to mirror the Encode order. Swapping the two would
            // put Module's bytes into the 64-bit ppAdapter slot.
            Load ( ref pResult.Module, pReader ) ;
            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ppAdapter = (UInt32) data1; } ;
           

            return pResult ;
        }

        /// <summary>
        /// The writes mirror LoadIDXGIFACTORY2_CREATESOFTWAREADAPTER: header, Module, then
        /// ppAdapter widened to eight bytes.
        /// </summary>
        public static byte [] EncodeIDXGIFACTORY2_CREATESOFTWAREADAPTER ( IDXGIFACTORY2_CREATESOFTWAREADAPTER in_pObject ) 
        {
            byte [] data = new byte [in_pObject.EncodeSize] ;
            MemoryStream pBufferStream = new MemoryStream ( data, 0, data.Length ) ;            
            BinaryWriter pWriter       = new BinaryWriter ( pBufferStream ) ;
    
            { UInt64 localData = in_pObject.ParentId; pWriter.Write ( localData ) ; } ;
            { UInt64 localData = in_pObject.ObjectId; pWriter.Write ( localData ) ; } ;

            pWriter.Write ( in_pObject.Return ) ;

            // This must stay between Return and ppAdapter, because the matching Load reads Module
            // at exactly this point.
            pWriter.Write ( in_pObject.Module ) ;
            { UInt64 localData = in_pObject.ppAdapter; pWriter.Write ( localData ) ; } ;
            
            return data ;
        }
        

        /// <summary>
        /// Reads the header, pDevice, a presence flag with an optional descriptor, and then
        /// ppSwapChain. Where ppSwapChain sits in the stream depends on whether the descriptor was
        /// present.
        /// </summary>
        public static IDXGIFACTORY2_CREATESWAPCHAIN LoadIDXGIFACTORY2_CREATESWAPCHAIN(byte[] in_Data) 
        {
            MemoryStream pBufferStream = new MemoryStream ( in_Data, 0, in_Data.Length ) ;            
            BinaryReader pReader       = new BinaryReader ( pBufferStream ) ;
        
            IDXGIFACTORY2_CREATESWAPCHAIN pResult = new IDXGIFACTORY2_CREATESWAPCHAIN () ;

            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ParentId = (UInt32) data1; } ;
            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ObjectId = (UInt32) data1; } ;

            Load ( ref pResult.Return, pReader ) ;

            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.pDevice = (UInt32) data1; } ;
            // ReadBoolean consumes one byte and treats any nonzero value as true. If the stream is
            // already exhausted here, BinaryReader throws EndOfStreamException.
            pResult.bpDescPtr = pReader.ReadBoolean () ;
            // When the flag is false no descriptor bytes follow, so pDesc keeps its default and
            // ppSwapChain is read from the very next byte.
            if ( pResult.bpDescPtr )
            {
                // The descriptor loader shares the same reader, so its fields are consumed in
                // place and the position advances past them before ppSwapChain is read.
                pResult.pDesc = LoadDXGI_SWAP_CHAIN_DESC ( pReader ) ;
            }
            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ppSwapChain = (UInt32) data1; } ;
            

            return pResult ;
        }

        /// <summary>
        /// With bpDescPtr false the bytes are: 16 for the identifiers, Return, 8 for pDevice, 1
        /// flag byte, and 8 for ppSwapChain. A true flag inserts the encoded descriptor before
        /// ppSwapChain, and EncodeSize has to cover it.
        /// </summary>
        public static byte [] EncodeIDXGIFACTORY2_CREATESWAPCHAIN ( IDXGIFACTORY2_CREATESWAPCHAIN in_pObject ) 
        {
            byte [] data = new byte [in_pObject.EncodeSize] ;
            MemoryStream pBufferStream = new MemoryStream ( data, 0, data.Length ) ;            
            BinaryWriter pWriter       = new BinaryWriter ( pBufferStream ) ;
    
            { UInt64 localData = in_pObject.ParentId; pWriter.Write ( localData ) ; } ;
            { UInt64 localData = in_pObject.ObjectId; pWriter.Write ( localData ) ; } ;

            pWriter.Write ( in_pObject.Return ) ;

            { UInt64 localData = in_pObject.pDevice; pWriter.Write ( localData ) ; } ;
            // The flag is always written, even when false, so the reader can tell whether
            // descriptor bytes follow.
            pWriter.Write ( in_pObject.bpDescPtr ) ;
            if ( in_pObject.bpDescPtr )
            {
                // This writes into the same writer, so the descriptor bytes land directly after
                // the flag byte, which is the order the Load method expects.
                EncodeDXGI_SWAP_CHAIN_DESC ( pWriter, in_pObject.pDesc ) ;
            }
            { UInt64 localData = in_pObject.ppSwapChain; pWriter.Write ( localData ) ; } ;
            
            return data ;
        }
        

        /// <summary>
        /// Same shape as the swap-chain record plus pRestrictToOutput. After the optional
        /// descriptor, pRestrictToOutput and then ppSwapChain are each read from a 64-bit slot.
        /// </summary>
        public static IDXGIFACTORY2_CREATESWAPCHAINFORCOMPOSITION LoadIDXGIFACTORY2_CREATESWAPCHAINFORCOMPOSITION(byte[] in_Data) 
        {
            MemoryStream pBufferStream = new MemoryStream ( in_Data, 0, in_Data.Length ) ;            
            BinaryReader pReader       = new BinaryReader ( pBufferStream ) ;
        
            IDXGIFACTORY2_CREATESWAPCHAINFORCOMPOSITION pResult = new IDXGIFACTORY2_CREATESWAPCHAINFORCOMPOSITION () ;

            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ParentId = (UInt32) data1; } ;
            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ObjectId = (UInt32) data1; } ;

            Load ( ref pResult.Return, pReader ) ;

            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.pDevice = (UInt32) data1; } ;
            pResult.bpDescPtr = pReader.ReadBoolean () ;
            // A false flag skips the descriptor entirely. pRestrictToOutput then begins right
            // after the flag byte.
            if ( pResult.bpDescPtr )
            {
                // The loader used here must match the one used at the same position in
                // EncodeIDXGIFACTORY2_CREATESWAPCHAINFORCOMPOSITION, or the remaining fields
                // misalign.
                pResult.pDesc = LoadDXGI_ADAPTER_DESC1 ( pReader ) ;
            }
            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.pRestrictToOutput = (UInt32) data1; } ;
            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ppSwapChain = (UInt32) data1; } ;
            

            return pResult ;
        }

        /// <summary>
        /// The write order is header, pDevice, flag, optional descriptor, pRestrictToOutput,
        /// ppSwapChain, and it must keep matching the Load method step for step.
        /// </summary>
        public static byte [] EncodeIDXGIFACTORY2_CREATESWAPCHAINFORCOMPOSITION ( IDXGIFACTORY2_CREATESWAPCHAINFORCOMPOSITION in_pObject ) 
        {
            byte [] data = new byte [in_pObject.EncodeSize] ;
            MemoryStream pBufferStream = new MemoryStream ( data, 0, data.Length ) ;            
            BinaryWriter pWriter       = new BinaryWriter ( pBufferStream ) ;
    
            { UInt64 localData = in_pObject.ParentId; pWriter.Write ( localData ) ; } ;
            { UInt64 localData = in_pObject.ObjectId; pWriter.Write ( localData ) ; } ;

            pWriter.Write ( in_pObject.Return ) ;

            { UInt64 localData = in_pObject.pDevice; pWriter.Write ( localData ) ; } ;
            pWriter.Write ( in_pObject.bpDescPtr ) ;
            if ( in_pObject.bpDescPtr )
            {
                // This is written only when bpDescPtr is true, matching the conditional read in
                // the Load method.
                EncodeDXGI_ADAPTER_DESC1 ( pWriter, in_pObject.pDesc ) ;
            }
            { UInt64 localData = in_pObject.pRestrictToOutput; pWriter.Write ( localData ) ; } ;
            { UInt64 localData = in_pObject.ppSwapChain; pWriter.Write ( localData ) ; } ;
            
            return data ;
        }
        

        /// <summary>
        /// This layout differs from the composition record only by pWindow, which is read between
        /// pDevice and the descriptor flag.
        /// </summary>
        public static IDXGIFACTORY2_CREATESWAPCHAINFORCOREWINDOW LoadIDXGIFACTORY2_CREATESWAPCHAINFORCOREWINDOW(byte[] in_Data) 
        {
            MemoryStream pBufferStream = new MemoryStream ( in_Data, 0, in_Data.Length ) ;            
            BinaryReader pReader       = new BinaryReader ( pBufferStream ) ;
        
            IDXGIFACTORY2_CREATESWAPCHAINFORCOREWINDOW pResult = new IDXGIFACTORY2_CREATESWAPCHAINFORCOREWINDOW () ;

            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ParentId = (UInt32) data1; } ;
            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ObjectId = (UInt32) data1; } ;

            // Return comes before every call-specific argument in each record here, so header
            // parsing is the same for all of them.
            Load ( ref pResult.Return, pReader ) ;

            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.pDevice = (UInt32) data1; } ;
            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.pWindow = (UInt32) data1; } ;
            pResult.bpDescPtr = pReader.ReadBoolean () ;
            if ( pResult.bpDescPtr )
            {
                pResult.pDesc = LoadDXGI_ADAPTER_DESC1 ( pReader ) ;
            }
            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.pRestrictToOutput = (UInt32) data1; } ;
            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ppSwapChain = (UInt32) data1; } ;
            

            return pResult ;
        }

        /// <summary>
        /// pWindow is widened and written right after pDevice. Moving it would shift the descriptor
        /// flag by eight bytes for every reader.
        /// </summary>
        public static byte [] EncodeIDXGIFACTORY2_CREATESWAPCHAINFORCOREWINDOW ( IDXGIFACTORY2_CREATESWAPCHAINFORCOREWINDOW in_pObject ) 
        {
            byte [] data = new byte [in_pObject.EncodeSize] ;
            MemoryStream pBufferStream = new MemoryStream ( data, 0, data.Length ) ;            
            BinaryWriter pWriter       = new BinaryWriter ( pBufferStream ) ;
    
            { UInt64 localData = in_pObject.ParentId; pWriter.Write ( localData ) ; } ;
            { UInt64 localData = in_pObject.ObjectId; pWriter.Write ( localData ) ; } ;

            pWriter.Write ( in_pObject.Return ) ;

            { UInt64 localData = in_pObject.pDevice; pWriter.Write ( localData ) ; } ;
            { UInt64 localData = in_pObject.pWindow; pWriter.Write ( localData ) ; } ;
            pWriter.Write ( in_pObject.bpDescPtr ) ;
            if ( in_pObject.bpDescPtr )
            {
                EncodeDXGI_ADAPTER_DESC1 ( pWriter, in_pObject.pDesc ) ;
            }
            { UInt64 localData = in_pObject.pRestrictToOutput; pWriter.Write ( localData ) ; } ;
            { UInt64 localData = in_pObject.ppSwapChain; pWriter.Write ( localData ) ; } ;
            
            return data ;
        }
        

        /// <summary>
        /// This record carries two independent optional blocks, the descriptor and the fullscreen
        /// descriptor, so there are four possible byte layouts. Each flag is read only after the
        /// previous block has been fully consumed.
        /// </summary>
        public static IDXGIFACTORY2_CREATESWAPCHAINFORHWND LoadIDXGIFACTORY2_CREATESWAPCHAINFORHWND(byte[] in_Data) 
        {
            MemoryStream pBufferStream = new MemoryStream ( in_Data, 0, in_Data.Length ) ;            
            BinaryReader pReader       = new BinaryReader ( pBufferStream ) ;
        
            IDXGIFACTORY2_CREATESWAPCHAINFORHWND pResult = new IDXGIFACTORY2_CREATESWAPCHAINFORHWND () ;

            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ParentId = (UInt32) data1; } ;
            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ObjectId = (UInt32) data1; } ;

            Load ( ref pResult.Return, pReader ) ;

            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.pDevice = (UInt32) data1; } ;
            // hHwnd goes through the Load overload for its own field type rather than the 64-bit
            // narrowing pattern, so its width is whatever that overload reads.
            Load ( ref pResult.hHwnd, pReader ) ;
            pResult.bpDescPtr = pReader.ReadBoolean () ;
            if ( pResult.bpDescPtr )
            {
                pResult.pDesc = LoadDXGI_ADAPTER_DESC1 ( pReader ) ;
            }
            // The second flag is read only after the first optional block has been fully consumed.
            // With the first flag false, this byte comes directly after the first flag byte.
            pResult.bpFullscreenDescPtr = pReader.ReadBoolean () ;
            if ( pResult.bpFullscreenDescPtr )
            {
                // The fullscreen descriptor is present only when its own flag is true, independent
                // of bpDescPtr. For example, false then true means one flag byte, another flag
                // byte, then the fullscreen descriptor.
                pResult.pFullscreenDesc = LoadDXGI_SWAP_CHAIN_FULLSCREEN_DESC ( pReader ) ;
            }
            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.pRestrictToOutput = (UInt32) data1; } ;
            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ppSwapChain = (UInt32) data1; } ;
            

            return pResult ;
        }

        /// <summary>
        /// The writes mirror LoadIDXGIFACTORY2_CREATESWAPCHAINFORHWND exactly, including the two
        /// separate flag bytes, each followed by its optional block.
        /// </summary>
        public static byte [] EncodeIDXGIFACTORY2_CREATESWAPCHAINFORHWND ( IDXGIFACTORY2_CREATESWAPCHAINFORHWND in_pObject ) 
        {
            byte [] data = new byte [in_pObject.EncodeSize] ;
            MemoryStream pBufferStream = new MemoryStream ( data, 0, data.Length ) ;            
            BinaryWriter pWriter       = new BinaryWriter ( pBufferStream ) ;
    
            { UInt64 localData = in_pObject.ParentId; pWriter.Write ( localData ) ; } ;
            { UInt64 localData = in_pObject.ObjectId; pWriter.Write ( localData ) ; } ;

            pWriter.Write ( in_pObject.Return ) ;

            { UInt64 localData = in_pObject.pDevice; pWriter.Write ( localData ) ; } ;
            // This must use the same overload width as the Load at the matching position, because
            // a mismatch shifts both presence flags.
            pWriter.Write ( in_pObject.hHwnd ) ;
            pWriter.Write ( in_pObject.bpDescPtr ) ;
            if ( in_pObject.bpDescPtr )
            {
                EncodeDXGI_ADAPTER_DESC1 ( pWriter, in_pObject.pDesc ) ;
            }
            // This flag is written unconditionally, even when the first block was skipped, so the
            // reader always finds it at a predictable point.
            pWriter.Write ( in_pObject.bpFullscreenDescPtr ) ;
            if ( in_pObject.bpFullscreenDescPtr )
            {
                EncodeDXGI_SWAP_CHAIN_FULLSCREEN_DESC ( pWriter, in_pObject.pFullscreenDesc ) ;
            }
            { UInt64 localData = in_pObject.pRestrictToOutput; pWriter.Write ( localData ) ; } ;
            { UInt64 localData = in_pObject.ppSwapChain; pWriter.Write ( localData ) ; } ;
            
            return data ;
        }
        

        /// <summary>
        /// Reads the header, then Adapter through its own overload, then ppAdapter narrowed from 64
        /// bits. ENUMADAPTERS1 below uses the identical layout for a separate record type.
        /// </summary>
        public static IDXGIFACTORY2_ENUMADAPTERS LoadIDXGIFACTORY2_ENUMADAPTERS(byte[] in_Data) 
        {
            MemoryStream pBufferStream = new MemoryStream ( in_Data, 0, in_Data.Length ) ;            
            BinaryReader pReader       = new BinaryReader ( pBufferStream ) ;
        
            IDXGIFACTORY2_ENUMADAPTERS pResult = new IDXGIFACTORY2_ENUMADAPTERS () ;

            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ParentId = (UInt32) data1; } ;
            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ObjectId = (UInt32) data1; } ;

            Load ( ref pResult.Return, pReader ) ;

            // Adapter uses the overload for its field type, so its width follows that type and not
            // the 64-bit slot used for ppAdapter.
            Load ( ref pResult.Adapter, pReader ) ;
            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ppAdapter = (UInt32) data1; } ;
           

            return pResult ;
        }

        /// <summary>
        /// The writes are the header, Adapter, and ppAdapter widened to eight bytes, with no
        /// optional fields, so EncodeSize is fixed for this record.
        /// </summary>
        public static byte [] EncodeIDXGIFACTORY2_ENUMADAPTERS ( IDXGIFACTORY2_ENUMADAPTERS in_pObject ) 
        {
            byte [] data = new byte [in_pObject.EncodeSize] ;
            MemoryStream pBufferStream = new MemoryStream ( data, 0, data.Length ) ;            
            BinaryWriter pWriter       = new BinaryWriter ( pBufferStream ) ;
    
            { UInt64 localData = in_pObject.ParentId; pWriter.Write ( localData ) ; } ;
            { UInt64 localData = in_pObject.ObjectId; pWriter.Write ( localData ) ; } ;

            pWriter.Write ( in_pObject.Return ) ;

            pWriter.Write ( in_pObject.Adapter ) ;
            { UInt64 localData = in_pObject.ppAdapter; pWriter.Write ( localData ) ; } ;
            
            return data ;
        }
        

        /// <summary>
        /// Same byte layout as LoadIDXGIFACTORY2_ENUMADAPTERS. Only the record type produced is
        /// different.
        /// </summary>
        public static IDXGIFACTORY2_ENUMADAPTERS1 LoadIDXGIFACTORY2_ENUMADAPTERS1(byte[] in_Data) 
        {
            MemoryStream pBufferStream = new MemoryStream ( in_Data, 0, in_Data.Length ) ;            
            BinaryReader pReader       = new BinaryReader ( pBufferStream ) ;
        
            IDXGIFACTORY2_ENUMADAPTERS1 pResult = new IDXGIFACTORY2_ENUMADAPTERS1 () ;

            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ParentId = (UInt32) data1; } ;
            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ObjectId = (UInt32) data1; } ;

            Load ( ref pResult.Return, pReader ) ;

            Load ( ref pResult.Adapter, pReader ) ;
            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ppAdapter = (UInt32) data1; } ;
           

            return pResult ;
        }

        /// <summary>
        /// This mirrors EncodeIDXGIFACTORY2_ENUMADAPTERS byte for byte. A change to one layout does
        /// not carry over to the other automatically.
        /// </summary>
        public static byte [] EncodeIDXGIFACTORY2_ENUMADAPTERS1 ( IDXGIFACTORY2_ENUMADAPTERS1 in_pObject ) 
        {
            byte [] data = new byte [in_pObject.EncodeSize] ;
            MemoryStream pBufferStream = new MemoryStream ( data, 0, data.Length ) ;            
            BinaryWriter pWriter       = new BinaryWriter ( pBufferStream ) ;
    
            { UInt64 localData = in_pObject.ParentId; pWriter.Write ( localData ) ; } ;
            { UInt64 localData = in_pObject.ObjectId; pWriter.Write ( localData ) ; } ;

            pWriter.Write ( in_pObject.Return ) ;

            pWriter.Write ( in_pObject.Adapter ) ;
            { UInt64 localData = in_pObject.ppAdapter; pWriter.Write ( localData ) ; } ;
            
            return data ;
        }
        

        /// <summary>
        /// Reads the header, an interface identifier through LoadGUID, and then ppParent from a
        /// 64-bit slot.
        /// </summary>
        public static IDXGIFACTORY2_GETPARENT LoadIDXGIFACTORY2_GETPARENT(byte[] in_Data) 
        {
            MemoryStream pBufferStream = new MemoryStream ( in_Data, 0, in_Data.Length ) ;            
            BinaryReader pReader       = new BinaryReader ( pBufferStream ) ;
        
            IDXGIFACTORY2_GETPARENT pResult = new IDXGIFACTORY2_GETPARENT () ;

            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ParentId = (UInt32) data1; } ;
            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ObjectId = (UInt32) data1; } ;

            Load ( ref pResult.Return, pReader ) ;

            // LoadGUID reads from the shared reader, so ppParent starts wherever the GUID bytes
            // end. Both sides must agree on the GUID's encoded width.
            pResult.riid = LoadGUID ( pReader ) ;

            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ppParent = (UInt32) data1; } ;
            

            return pResult ;
        }

        /// <summary>
        /// The GUID is written through EncodeGUID on the same writer, so its bytes sit between
        /// Return and ppParent, as LoadIDXGIFACTORY2_GETPARENT expects.
        /// </summary>
        public static byte [] EncodeIDXGIFACTORY2_GETPARENT ( IDXGIFACTORY2_GETPARENT in_pObject ) 
        {
            byte [] data = new byte [in_pObject.EncodeSize] ;
            MemoryStream pBufferStream = new MemoryStream ( data, 0, data.Length ) ;            
            BinaryWriter pWriter       = new BinaryWriter ( pBufferStream ) ;
    
            { UInt64 localData = in_pObject.ParentId; pWriter.Write ( localData ) ; } ;
            { UInt64 localData = in_pObject.ObjectId; pWriter.Write ( localData ) ; } ;

            pWriter.Write ( in_pObject.Return ) ;

            EncodeGUID ( pWriter, in_pObject.riid ) ;
            { UInt64 localData = in_pObject.ppParent; pWriter.Write ( localData ) ; } ;
            
            return data ;
        }
        

        /// <summary>
        /// Reads the header, the Name GUID, and two optional values, pDataSize and pData. Each
        /// optional value has its own flag, so either can be absent independently.
        /// </summary>
        public static IDXGIFACTORY2_GETPRIVATEDATA LoadIDXGIFACTORY2_GETPRIVATEDATA(byte[] in_Data) 
        {
            MemoryStream pBufferStream = new MemoryStream ( in_Data, 0, in_Data.Length ) ;            
            BinaryReader pReader       = new BinaryReader ( pBufferStream ) ;
        
            IDXGIFACTORY2_GETPRIVATEDATA pResult = new IDXGIFACTORY2_GETPRIVATEDATA () ;

            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ParentId = (UInt32) data1; } ;
            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ObjectId = (UInt32) data1; } ;

            Load ( ref pResult.Return, pReader ) ;

            pResult.Name = LoadGUID ( pReader ) ;
            // If this flag is false, pDataSize keeps its default and the next byte read is the
            // flag for pData.
            pResult.bpDataSizePtr = pReader.ReadBoolean () ;
            if ( pResult.bpDataSizePtr )
            {
                Load ( ref pResult.pDataSize, pReader ) ;
            }
            pResult.bpDataPtr = pReader.ReadBoolean () ;
            if ( pResult.bpDataPtr )
            {
                // pData is read through the overload for its field type. Its width must match the
                // Write at the matching position in the Encode method.
                Load ( ref pResult.pData, pReader ) ;
            }
            

            return pResult ;
        }

        /// <summary>
        /// Layout: header, Name GUID, then a flag with optional pDataSize and a flag with optional
        /// pData. With both flags false, only two flag bytes follow the GUID.
        /// </summary>
        public static byte [] EncodeIDXGIFACTORY2_GETPRIVATEDATA ( IDXGIFACTORY2_GETPRIVATEDATA in_pObject ) 
        {
            byte [] data = new byte [in_pObject.EncodeSize] ;
            MemoryStream pBufferStream = new MemoryStream ( data, 0, data.Length ) ;            
            BinaryWriter pWriter       = new BinaryWriter ( pBufferStream ) ;
    
            { UInt64 localData = in_pObject.ParentId; pWriter.Write ( localData ) ; } ;
            { UInt64 localData = in_pObject.ObjectId; pWriter.Write ( localData ) ; } ;

            pWriter.Write ( in_pObject.Return ) ;

            EncodeGUID ( pWriter, in_pObject.Name ) ;
            pWriter.Write ( in_pObject.bpDataSizePtr ) ;
            if ( in_pObject.bpDataSizePtr )
            {
                // pDataSize is written only when its flag is true, matching the conditional read
                // in LoadIDXGIFACTORY2_GETPRIVATEDATA.
                pWriter.Write ( in_pObject.pDataSize ) ;
            }
            pWriter.Write ( in_pObject.bpDataPtr ) ;
            if ( in_pObject.bpDataPtr )
            {
                // The Write overload is chosen by the type of pData, so it must stay in step with
                // the Load overload used for the same field.
                pWriter.Write ( in_pObject.pData ) ;
            }
            
            return data ;
        }
        

        /// <summary>
        /// Reads the header, hResource through its own overload, then a presence flag and an
        /// optional LUID read with LoadLUID.
        /// </summary>
        public static IDXGIFACTORY2_GETSHAREDRESOURCEADAPTERLUID LoadIDXGIFACTORY2_GETSHAREDRESOURCEADAPTERLUID(byte[] in_Data) 
        {
            MemoryStream pBufferStream = new MemoryStream ( in_Data, 0, in_Data.Length ) ;            
            BinaryReader pReader       = new BinaryReader ( pBufferStream ) ;
        
            IDXGIFACTORY2_GETSHAREDRESOURCEADAPTERLUID pResult = new IDXGIFACTORY2_GETSHAREDRESOURCEADAPTERLUID () ;

            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ParentId = (UInt32) data1; } ;
            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ObjectId = (UInt32) data1; } ;

            Load ( ref pResult.Return, pReader ) ;

            Load ( ref pResult.hResource, pReader ) ;
            pResult.bpLUIDPtr = pReader.ReadBoolean () ;
            // When the flag is false no LUID bytes follow, pLUID keeps its default, and the record
            // ends here.
            if ( pResult.bpLUIDPtr )
            {
                pResult.pLUID = LoadLUID ( pReader ) ;
            }
            

            return pResult ;
        }

        /// <summary>
        /// The writes mirror the Load method: header, hResource, flag, and EncodeLUID only when the
        /// flag is true.
        /// </summary>
        public static byte [] EncodeIDXGIFACTORY2_GETSHAREDRESOURCEADAPTERLUID ( IDXGIFACTORY2_GETSHAREDRESOURCEADAPTERLUID in_pObject ) 
        {
            byte [] data = new byte [in_pObject.EncodeSize] ;
            MemoryStream pBufferStream = new MemoryStream ( data, 0, data.Length ) ;            
            BinaryWriter pWriter       = new BinaryWriter ( pBufferStream ) ;
    
            { UInt64 localData = in_pObject.ParentId; pWriter.Write ( localData ) ; } ;
            { UInt64 localData = in_pObject.ObjectId; pWriter.Write ( localData ) ; } ;

            pWriter.Write ( in_pObject.Return ) ;

            pWriter.Write ( in_pObject.hResource ) ;
            pWriter.Write ( in_pObject.bpLUIDPtr ) ;
            if ( in_pObject.bpLUIDPtr )
            {
                EncodeLUID ( pWriter, in_pObject.pLUID ) ;
            }
            
            return data ;
        }
        

        /// <summary>
        /// After the header, the only field is an optional window handle behind a one-byte presence
        /// flag.
        /// </summary>
        public static IDXGIFACTORY2_GETWINDOWASSOCIATION LoadIDXGIFACTORY2_GETWINDOWASSOCIATION(byte[] in_Data) 
        {
            MemoryStream pBufferStream = new MemoryStream ( in_Data, 0, in_Data.Length ) ;            
            BinaryReader pReader       = new BinaryReader ( pBufferStream ) ;
        
            IDXGIFACTORY2_GETWINDOWASSOCIATION pResult = new IDXGIFACTORY2_GETWINDOWASSOCIATION () ;

            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ParentId = (UInt32) data1; } ;
            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ObjectId = (UInt32) data1; } ;

            Load ( ref pResult.Return, pReader ) ;

            pResult.bpWindowHandlePtr = pReader.ReadBoolean () ;
            if ( pResult.bpWindowHandlePtr )
            {
                // pWindowHandle is read only when the flag is true, so a record with the flag
                // false ends right after that byte.
                Load ( ref pResult.pWindowHandle, pReader ) ;
            }
            

            return pResult ;
        }

        /// <summary>
        /// The encoded record is the header, one flag byte, and the handle only when the flag is
        /// true. EncodeSize must reflect which case applies.
        /// </summary>
        public static byte [] EncodeIDXGIFACTORY2_GETWINDOWASSOCIATION ( IDXGIFACTORY2_GETWINDOWASSOCIATION in_pObject ) 
        {
            byte [] data = new byte [in_pObject.EncodeSize] ;
            MemoryStream pBufferStream = new MemoryStream ( data, 0, data.Length ) ;            
            BinaryWriter pWriter       = new BinaryWriter ( pBufferStream ) ;
    
            { UInt64 localData = in_pObject.ParentId; pWriter.Write ( localData ) ; } ;
            { UInt64 localData = in_pObject.ObjectId; pWriter.Write ( localData ) ; } ;

            pWriter.Write ( in_pObject.Return ) ;

            pWriter.Write ( in_pObject.bpWindowHandlePtr ) ;
            if ( in_pObject.bpWindowHandlePtr )
            {
                pWriter.Write ( in_pObject.pWindowHandle ) ;
            }
            
            return data ;
        }
        

        /// <summary>
        /// This record holds only the common header, ParentId, ObjectId and Return, and has no
        /// call-specific arguments.
        /// </summary>
        public static IDXGIFACTORY2_ISCURRENT LoadIDXGIFACTORY2_ISCURRENT(byte[] in_Data) 
        {
            MemoryStream pBufferStream = new MemoryStream ( in_Data, 0, in_Data.Length ) ;            
            BinaryReader pReader       = new BinaryReader ( pBufferStream ) ;
        
            IDXGIFACTORY2_ISCURRENT pResult = new IDXGIFACTORY2_ISCURRENT () ;

            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ParentId = (UInt32) data1; } ;
            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ObjectId = (UInt32) data1; } ;

            Load ( ref pResult.Return, pReader ) ;

            

            return pResult ;
        }

        /// <summary>
        /// Only the header is written, so EncodeSize for this record is 16 bytes plus the width of
        /// Return.
        /// </summary>
        public static byte [] EncodeIDXGIFACTORY2_ISCURRENT ( IDXGIFACTORY2_ISCURRENT in_pObject ) 
        {
            byte [] data = new byte [in_pObject.EncodeSize] ;
            MemoryStream pBufferStream = new MemoryStream ( data, 0, data.Length ) ;            
            BinaryWriter pWriter       = new BinaryWriter ( pBufferStream ) ;
    
            { UInt64 localData = in_pObject.ParentId; pWriter.Write ( localData ) ; } ;
            { UInt64 localData = in_pObject.ObjectId; pWriter.Write ( localData ) ; } ;

            pWriter.Write ( in_pObject.Return ) ;

            

            return data ;
        }
        

        /// <summary>
        /// Like ISCURRENT, this record consists of the header alone.
        /// </summary>
        public static IDXGIFACTORY2_ISWINDOWEDSTEREOENABLED LoadIDXGIFACTORY2_ISWINDOWEDSTEREOENABLED(byte[] in_Data) 
        {
            MemoryStream pBufferStream = new MemoryStream ( in_Data, 0, in_Data.Length ) ;            
            BinaryReader pReader       = new BinaryReader ( pBufferStream ) ;
        
            IDXGIFACTORY2_ISWINDOWEDSTEREOENABLED pResult = new IDXGIFACTORY2_ISWINDOWEDSTEREOENABLED () ;

            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ParentId = (UInt32) data1; } ;
            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ObjectId = (UInt32) data1; } ;

            Load ( ref pResult.Return, pReader ) ;

            

            return pResult ;
        }

        public static byte [] EncodeIDXGIFACTORY2_ISWINDOWEDSTEREOENABLED ( IDXGIFACTORY2_ISWINDOWEDSTEREOENABLED in_pObject ) 
        {
            byte [] data = new byte [in_pObject.EncodeSize] ;
            MemoryStream pBufferStream = new MemoryStream ( data, 0, data.Length ) ;            
            BinaryWriter pWriter       = new BinaryWriter ( pBufferStream ) ;
    
            { UInt64 localData = in_pObject.ParentId; pWriter.Write ( localData ) ; } ;
            { UInt64 localData = in_pObject.ObjectId; pWriter.Write ( localData ) ; } ;

            pWriter.Write ( in_pObject.Return ) ;

            

            return data ;
        }
        

        /// <summary>
        /// Reads the header followed by WindowHandle and Flags. Both are required fields with no
        /// presence flags.
        /// </summary>
        public static IDXGIFACTORY2_MAKEWINDOWASSOCIATION LoadIDXGIFACTORY2_MAKEWINDOWASSOCIATION(byte[] in_Data) 
        {
            MemoryStream pBufferStream = new MemoryStream ( in_Data, 0, in_Data.Length ) ;            
            BinaryReader pReader       = new BinaryReader ( pBufferStream ) ;
        
            IDXGIFACTORY2_MAKEWINDOWASSOCIATION pResult = new IDXGIFACTORY2_MAKEWINDOWASSOCIATION () ;

            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ParentId = (UInt32) data1; } ;
            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ObjectId = (UInt32) data1; } ;

            Load ( ref pResult.Return, pReader ) ;

            // WindowHandle has to be read before Flags, matching the write order in
            // EncodeIDXGIFACTORY2_MAKEWINDOWASSOCIATION.
            Load ( ref pResult.WindowHandle, pReader ) ;
            Load ( ref pResult.Flags, pReader ) ;
           

            return pResult ;
        }

        /// <summary>
        /// Writes the header, then WindowHandle, then Flags, each through the overload for its
        /// field type, with no optional parts.
        /// </summary>
        public static byte [] EncodeIDXGIFACTORY2_MAKEWINDOWASSOCIATION ( IDXGIFACTORY2_MAKEWINDOWASSOCIATION in_pObject ) 
        {
            byte [] data = new byte [in_pObject.EncodeSize] ;
            MemoryStream pBufferStream = new MemoryStream ( data, 0, data.Length ) ;            
            BinaryWriter pWriter       = new BinaryWriter ( pBufferStream ) ;
    
            { UInt64 localData = in_pObject.ParentId; pWriter.Write ( localData ) ; } ;
            { UInt64 localData = in_pObject.ObjectId; pWriter.Write ( localData ) ; } ;

            pWriter.Write ( in_pObject.Return ) ;

            pWriter.Write ( in_pObject.WindowHandle ) ;
            pWriter.Write ( in_pObject.Flags ) ;
            
            return data ;
        }
        

        /// <summary>
        /// Same structure as GETPARENT: the header, a GUID, then ppvObject narrowed from a 64-bit
        /// slot.
        /// </summary>
        public static IDXGIFACTORY2_QUERYINTERFACE LoadIDXGIFACTORY2_QUERYINTERFACE(byte[] in_Data) 
        {
            MemoryStream pBufferStream = new MemoryStream ( in_Data, 0, in_Data.Length ) ;            
            BinaryReader pReader       = new BinaryReader ( pBufferStream ) ;
        
            IDXGIFACTORY2_QUERYINTERFACE pResult = new IDXGIFACTORY2_QUERYINTERFACE () ;

            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ParentId = (UInt32) data1; } ;
            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ObjectId = (UInt32) data1; } ;

            Load ( ref pResult.Return, pReader ) ;

            // The GUID sits between Return and ppvObject. If its encoded width changed, ppvObject
            // would read the wrong bytes.
            pResult.riid = LoadGUID ( pReader ) ;

            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ppvObject = (UInt32) data1; } ;
            

            return pResult ;
        }

        /// <summary>
        /// This mirrors LoadIDXGIFACTORY2_QUERYINTERFACE: header, GUID through EncodeGUID, then
        /// ppvObject widened to eight bytes.
        /// </summary>
        public static byte [] EncodeIDXGIFACTORY2_QUERYINTERFACE ( IDXGIFACTORY2_QUERYINTERFACE in_pObject ) 
        {
            byte [] data = new byte [in_pObject.EncodeSize] ;
            MemoryStream pBufferStream = new MemoryStream ( data, 0, data.Length ) ;            
            BinaryWriter pWriter       = new BinaryWriter ( pBufferStream ) ;
    
            { UInt64 localData = in_pObject.ParentId; pWriter.Write ( localData ) ; } ;
            { UInt64 localData = in_pObject.ObjectId; pWriter.Write ( localData ) ; } ;

            pWriter.Write ( in_pObject.Return ) ;

            EncodeGUID ( pWriter, in_pObject.riid ) ;
            { UInt64 localData = in_pObject.ppvObject; pWriter.Write ( localData ) ; } ;
            
            return data ;
        }
        

        /// <summary>
        /// Reads the header, hEvent through its own overload, then a presence flag followed by
        /// pdwCookie only when the flag is true.
        /// </summary>
        public static IDXGIFACTORY2_REGISTEROCCLUSIONSTATUSEVENT LoadIDXGIFACTORY2_REGISTEROCCLUSIONSTATUSEVENT(byte[] in_Data) 
        {
            MemoryStream pBufferStream = new MemoryStream ( in_Data, 0, in_Data.Length ) ;            
            BinaryReader pReader       = new BinaryReader ( pBufferStream ) ;
        
            IDXGIFACTORY2_REGISTEROCCLUSIONSTATUSEVENT pResult = new IDXGIFACTORY2_REGISTEROCCLUSIONSTATUSEVENT () ;

            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ParentId = (UInt32) data1; } ;
            { UInt64 data1 = 0; Load ( ref data1, pReader ) ; pResult.ObjectId = (UInt32) data1; } ;

            Load ( ref pResult.Return, pReader ) ;

            Load ( ref pResult.hEvent, pReader ) ;
            // ReadBoolean consumes exactly one byte here. A false value leaves pdwCookie at its
            // default and ends the record.
            pResult.bpdwCookiePtr = pReader.ReadBoolean () ;
            if ( pResult.bpdwCookiePtr )
            {
                Load ( ref pResult.pdwCookie, pReader ) ;
            }
            

            return pResult ;
        }
    }
}
