/*
 * Converts Direct3D 11 records between byte arrays and payload objects, in pairs of Load and
 * Encode functions. The first two pairs cover rasterizer-state and render-target-view resource
 * records. The remaining pairs cover sampler-state and shader-resource-view method records. Each
 * Load wraps the array in a BinaryReader and fills a new payload field by field, using the shared
 * Load, LoadGUID and description helpers. Each Encode allocates exactly EncodeSize bytes and
 * writes the same fields in the same order with a BinaryWriter. The field order is the whole wire
 * format, so a field added to one side must be added at the same position on the other.
 */
using System.IO;
# pragma warning disable 162,168
namespace Database.Liaisons.DX11
{
    public partial class DX11PayloadLoader
    {
        /**********************************************************/
        /* ID3D11RasterizerState                                  */
        /**********************************************************/
        
        static public ID3D11RasterizerStateRsc LoadID3D11RasterizerStateRsc(byte[] in_Data)
        {
            // The record starts at the first byte of the array with no header, so the reader
            // begins at offset 0 and the first thing it meets is the Pointer field.
            MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(mStream);
            ID3D11RasterizerStateRsc newPayloadP;            
            newPayloadP = new ID3D11RasterizerStateRsc();
                 
            ulong tmpUlongRead;
            // Pointer is passed by ref, so the helper writes straight into the payload's field. It
            // is read first because the encoder writes it first.
            Load(ref newPayloadP.Pointer, reader);
            // C# requires a variable passed by ref to be definitely assigned, so the temporary is
            // zeroed before the helper fills it.
            tmpUlongRead = 0;  
            Load(ref tmpUlongRead, reader);
            // The parent ID travels as 8 bytes but is stored in 32 bits. The unchecked cast keeps
            // only the low half, so a wire value of 0x1_0000_002A becomes 42 without an exception.
            newPayloadP.ParentID = (uint) tmpUlongRead;  
                       
        
            // The description helper shares this reader, so it continues from wherever the parent
            // ID left the stream position. Reading it before the ID would misalign every field.
            newPayloadP.ResDesc = LoadD3D11_RASTERIZER_DESC(reader);
            
            
            return newPayloadP;
        }
        
        /// <summary>
        /// Mirrors LoadID3D11RasterizerStateRsc and writes Pointer, the 8-byte parent ID and the
        /// description in that order.
        /// </summary>
        static public byte[] EncodeID3D11RasterizerStateRsc(ID3D11RasterizerStateRsc in_pObject)
        {
            byte[] ret;
            // A MemoryStream over a fixed array cannot grow. If the fields need more bytes than
            // EncodeSize, a write throws NotSupportedException; if they need fewer, the tail of
            // the buffer stays zero.
            ret = new byte[in_pObject.EncodeSize];        
            
            MemoryStream mStream = new MemoryStream(ret, 0, ret.Length );
            BinaryWriter writer = new BinaryWriter(mStream);
         
            writer.Write(in_pObject.Pointer);
            
            // Widening to ulong makes the parent ID take 8 bytes, which is the width the loader
            // reads before truncating back to 32 bits.
            ulong tmpU64Write= in_pObject.ParentID;            
            writer.Write(tmpU64Write);
                    
        
            // The description goes last, at the same position where LoadD3D11_RASTERIZER_DESC will
            // look for it.
            EncodeD3D11_RASTERIZER_DESC(writer, in_pObject.ResDesc);           
            
            // The whole buffer is returned, including any zero padding left when EncodeSize
            // exceeds what was written.
            return ret; 
        }
        
        
        
    
        /**********************************************************/
        /* ID3D11RenderTargetView                                  */
        /**********************************************************/
        
        static public ID3D11RenderTargetViewRsc LoadID3D11RenderTargetViewRsc(byte[] in_Data)
        {
            // BinaryReader reads little-endian, matching the BinaryWriter used by the encoder
            // below, so the two round-trip on any machine.
            MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(mStream);
            ID3D11RenderTargetViewRsc newPayloadP;            
            newPayloadP = new ID3D11RenderTargetViewRsc();
                 
            ulong tmpUlongRead;
            // The layout is Pointer, ParentID, ResourceID, then a description whose shape depends
            // on its view dimension.
            Load(ref newPayloadP.Pointer, reader);
            tmpUlongRead = 0;  
            Load(ref tmpUlongRead, reader);
            newPayloadP.ParentID = (uint) tmpUlongRead;  
            // The temporary is reset before reuse so that it is definitely assigned and holds no
            // value left from the parent ID.
            tmpUlongRead = 0;  
            Load(ref tmpUlongRead, reader);
            // ResourceID is truncated to 32 bits the same way as ParentID.
            newPayloadP.ResourceID = (uint) tmpUlongRead;  
                       
        
            // A second stream over the same array starts at byte 24, where the description begins.
            // The two IDs take 8 bytes each, so the Pointer must account for the other 8. If the
            // array is shorter than 24 bytes, the count is negative and the constructor throws.
            MemoryStream mStream2 = new MemoryStream(in_Data, 24, in_Data.Length -24 );
            BinaryReader reader2 = new BinaryReader(mStream2);
            // Discards the description's first 32-bit word so that the next read lands on its
            // second word.
            reader2.ReadUInt32();
            
            // The second word is the view dimension, which tells the helper which layout to read.
            // The main reader, still at byte 24, then reads the full description from its start;
            // the peek does not move it. An array shorter than 32 bytes throws
            // EndOfStreamException here.
            newPayloadP.ViewDesc = LoadD3D11_RENDER_TARGET_VIEW_DESC(reader, reader2.ReadUInt32());
            
            
            return newPayloadP;
        }
        
        /// <summary>
        /// Writes the same four parts as the loader, in the loader's order.
        /// </summary>
        static public byte[] EncodeID3D11RenderTargetViewRsc(ID3D11RenderTargetViewRsc in_pObject)
        {
            byte[] ret;
            ret = new byte[in_pObject.EncodeSize];        
            
            MemoryStream mStream = new MemoryStream(ret, 0, ret.Length );
            BinaryWriter writer = new BinaryWriter(mStream);
         
            writer.Write(in_pObject.Pointer);
            
            ulong tmpU64Write= in_pObject.ParentID;            
            writer.Write(tmpU64Write);
                
            tmpU64Write= in_pObject.ResourceID;            
            // ResourceID is widened to 8 bytes like ParentID, keeping the description at offset 24
            // where the loader's peek expects it.
            writer.Write(tmpU64Write);
                    
        
            // The dimension is passed explicitly here, while the loader recovers it from the
            // second word of the description. Both must refer to the same value, or a loaded
            // record picks the wrong layout.
            EncodeD3D11_RENDER_TARGET_VIEW_DESC(writer, in_pObject.ViewDesc, (uint) in_pObject.ViewDesc.ViewDimension);           
            
            return ret; 
        }
        
    
    
    
        /**********************************************************/
        /* ID3D11SamplerState                                  */
        /**********************************************************/
        
        /***************************************/
        /*  ID3D11SamplerState_AddRef      */
        /***************************************/
        static public ID3D11SAMPLERSTATE_ADDREF LoadID3D11SAMPLERSTATE_ADDREF(byte[] in_Data)
        {
        // Method records like this one carry no Pointer field, so ParentId starts at byte 0.
        MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
        BinaryReader reader = new BinaryReader(mStream);
        ulong tmpUlongRead;
        ID3D11SAMPLERSTATE_ADDREF newPayloadP;        
        
        
       
        newPayloadP = new ID3D11SAMPLERSTATE_ADDREF();
        
        
        
        
        
        
        // Zeroed first because a ref argument must be definitely assigned.
        tmpUlongRead = 0; 
        
        
         Load(ref tmpUlongRead, reader);
        // ParentId keeps only the low 32 bits of the 8-byte wire value.
        newPayloadP.ParentId =(uint) tmpUlongRead;  
        
        
        tmpUlongRead = 0; 
        
        
         Load(ref tmpUlongRead, reader);
        // ObjectId follows ParentId directly, at byte 8.
        newPayloadP.ObjectId =(uint) tmpUlongRead;  
        
        
            
         // Return is read last, at byte 16. Its width is set by the Load overload for the field's
         // declared type, and the encoder's Write overload must use the same width.
         Load(ref newPayloadP.Return, reader);
        
         
        
        
        
        
        return newPayloadP;
        }
        
        /// <summary>
        /// Writes ParentId, ObjectId and Return in the loader's order.
        /// </summary>
        static public byte[] EncodeID3D11SAMPLERSTATE_ADDREF(ID3D11SAMPLERSTATE_ADDREF in_pObject)
        {
        byte[] ret;
        
        ID3D11SAMPLERSTATE_ADDREF obj = (ID3D11SAMPLERSTATE_ADDREF) in_pObject;
        ulong tmpULongWrite;    
        
        
        // EncodeSize must equal 16 bytes for the two IDs plus the width of Return, or the tail is
        // zero-padded or a write throws.
        ret = new byte[obj.EncodeSize];        
        
        MemoryStream mStream = new MemoryStream(ret, 0, ret.Length );
        BinaryWriter writer = new BinaryWriter(mStream);
         
                
          // The ID is widened to ulong so that it takes 8 bytes, which is what the loader reads.
          tmpULongWrite =obj.ParentId  ;             
         writer.Write(tmpULongWrite);
       
           
 
                
          tmpULongWrite =obj.ObjectId  ;             
         writer.Write(tmpULongWrite);
       
           
 
           
         // The BinaryWriter overload is chosen by the compile-time type of Return and must write
         // as many bytes as Load reads back.
         writer.Write(obj.Return);
        
         
        
    
        return ret;
        }
        
        
    
        /***************************************/
        /*  ID3D11SamplerState_GetDesc      */
        /***************************************/
        static public ID3D11SAMPLERSTATE_GETDESC LoadID3D11SAMPLERSTATE_GETDESC(byte[] in_Data)
        {
        // Layout: ParentId, ObjectId, a one-byte presence flag, then a sampler description only
        // when the flag is set.
        MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
        BinaryReader reader = new BinaryReader(mStream);
        ulong tmpUlongRead;
        ID3D11SAMPLERSTATE_GETDESC newPayloadP;        
        
        
       
        newPayloadP = new ID3D11SAMPLERSTATE_GETDESC();
        
        
        
        
        
        
        tmpUlongRead = 0; 
        
        
         Load(ref tmpUlongRead, reader);
        newPayloadP.ParentId =(uint) tmpUlongRead;  
        
        
        tmpUlongRead = 0; 
        
        
         Load(ref tmpUlongRead, reader);
        // ObjectId ends at byte 16, where the presence flag sits.
        newPayloadP.ObjectId =(uint) tmpUlongRead;  
        
        
            
         // ReadBoolean consumes one byte and treats any nonzero value as true. The flag decides
         // whether any bytes follow.
         newPayloadP.bpDescPtr = reader.ReadBoolean();
        
         
        // When the flag is false, nothing more is read and pDesc keeps its default. A record of 17
        // bytes is then complete.
        if(newPayloadP.bpDescPtr){
            // The sampler description has a single layout, so unlike the view descriptions no
            // dimension is peeked before reading it.
            newPayloadP.pDesc = LoadD3D11_SAMPLER_DESC(reader);  
        }        
        
        
        return newPayloadP;
        }
        
        /// <summary>
        /// Mirrors the loader, including the conditional description.
        /// </summary>
        static public byte[] EncodeID3D11SAMPLERSTATE_GETDESC(ID3D11SAMPLERSTATE_GETDESC in_pObject)
        {
        byte[] ret;
        
        ID3D11SAMPLERSTATE_GETDESC obj = (ID3D11SAMPLERSTATE_GETDESC) in_pObject;
        ulong tmpULongWrite;    
        
        
        // EncodeSize has to reflect the flag: 17 bytes without a description, and more with one.
        ret = new byte[obj.EncodeSize];        
        
        MemoryStream mStream = new MemoryStream(ret, 0, ret.Length );
        BinaryWriter writer = new BinaryWriter(mStream);
         
                
          tmpULongWrite =obj.ParentId  ;             
         writer.Write(tmpULongWrite);
       
           
 
                
          tmpULongWrite =obj.ObjectId  ;             
         writer.Write(tmpULongWrite);
       
           
 
           
         // Write(bool) emits one byte, 1 or 0, which the loader's ReadBoolean reads back.
         writer.Write(obj.bpDescPtr);
         
        if(obj.bpDescPtr){    
            // The description is written only when the flag is set, matching the loader's branch.
            // Writing it with the flag cleared would leave bytes the loader never reads.
            EncodeD3D11_SAMPLER_DESC(writer,obj.pDesc);  
        }          
        
        
        
    
        return ret;
        }
        
        
    
        /***************************************/
        /*  ID3D11SamplerState_GetDevice      */
        /***************************************/
        static public ID3D11SAMPLERSTATE_GETDEVICE LoadID3D11SAMPLERSTATE_GETDEVICE(byte[] in_Data)
        {
        // Layout: three 8-byte values, ParentId, ObjectId and ppDevice, for 24 bytes in all, with
        // no return field.
        MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
        BinaryReader reader = new BinaryReader(mStream);
        ulong tmpUlongRead;
        ID3D11SAMPLERSTATE_GETDEVICE newPayloadP;        
        
        
       
        newPayloadP = new ID3D11SAMPLERSTATE_GETDEVICE();
        
        
        
        
        
        
        tmpUlongRead = 0; 
        
        
         Load(ref tmpUlongRead, reader);
        newPayloadP.ParentId =(uint) tmpUlongRead;  
        
        
        // Reset so that the ref argument is assigned and the next read starts from a clean value.
        tmpUlongRead = 0; 
        
        
         Load(ref tmpUlongRead, reader);
        newPayloadP.ObjectId =(uint) tmpUlongRead;  
        
        
        tmpUlongRead = 0; 
        
        
         Load(ref tmpUlongRead, reader);
        // ppDevice is read like the IDs, as 8 bytes, and keeps only its low 32 bits.
        newPayloadP.ppDevice =(uint) tmpUlongRead;  
        
         
        
        
        
        
        
        return newPayloadP;
        }
        
        /// <summary>
        /// Writes the three values as 8 bytes each, so EncodeSize is expected to be 24.
        /// </summary>
        static public byte[] EncodeID3D11SAMPLERSTATE_GETDEVICE(ID3D11SAMPLERSTATE_GETDEVICE in_pObject)
        {
        byte[] ret;
        
        ID3D11SAMPLERSTATE_GETDEVICE obj = (ID3D11SAMPLERSTATE_GETDEVICE) in_pObject;
        ulong tmpULongWrite;    
        
        
        ret = new byte[obj.EncodeSize];        
        
        MemoryStream mStream = new MemoryStream(ret, 0, ret.Length );
        BinaryWriter writer = new BinaryWriter(mStream);
         
                
          tmpULongWrite =obj.ParentId  ;             
         writer.Write(tmpULongWrite);
       
           
 
                
          tmpULongWrite =obj.ObjectId  ;             
         writer.Write(tmpULongWrite);
       
           
 
                
          // ppDevice is widened back to 8 bytes, matching the loader's read width.
          tmpULongWrite =obj.ppDevice  ;             
         writer.Write(tmpULongWrite);
       
           
 
        
        
        
        
    
        return ret;
        }
        
        
    
        /***************************************/
        /*  ID3D11SamplerState_GetPrivateData      */
        /***************************************/
        static public ID3D11SAMPLERSTATE_GETPRIVATEDATA LoadID3D11SAMPLERSTATE_GETPRIVATEDATA(byte[] in_Data)
        {
        // Layout: ParentId, ObjectId, Return, a GUID, a flag byte, an optional pDataSize, then
        // pData.
        MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
        BinaryReader reader = new BinaryReader(mStream);
        ulong tmpUlongRead;
        ID3D11SAMPLERSTATE_GETPRIVATEDATA newPayloadP;        
        
        
       
        newPayloadP = new ID3D11SAMPLERSTATE_GETPRIVATEDATA();
        
        
        
        
        
        
        tmpUlongRead = 0; 
        
        
         Load(ref tmpUlongRead, reader);
        newPayloadP.ParentId =(uint) tmpUlongRead;  
        
        
        tmpUlongRead = 0; 
        
        
         Load(ref tmpUlongRead, reader);
        newPayloadP.ObjectId =(uint) tmpUlongRead;  
        
        
            
         // Return comes before the GUID here, so the GUID's offset depends on the width of Return.
         Load(ref newPayloadP.Return, reader);
        
         
        
        
        // LoadGUID continues from the current position, right after Return.
        newPayloadP.guid = LoadGUID(reader);         
        // The flag records whether pDataSize is present in the record.
        newPayloadP.bpDataSizePtr = reader.ReadBoolean();
        
         
        // With the flag false, pDataSize keeps its default and the byte after the flag is already
        // the start of pData.
        if(newPayloadP.bpDataSizePtr){
                
         Load(ref newPayloadP.pDataSize, reader);
        
         
        }
            
         // pData is read whatever the flag says, so it is always the last field.
         Load(ref newPayloadP.pData, reader);
        
         
        
    
        return newPayloadP;
        }
        
        /// <summary>
        /// Mirrors the loader, writing pDataSize only when the flag is set.
        /// </summary>
        static public byte[] EncodeID3D11SAMPLERSTATE_GETPRIVATEDATA(ID3D11SAMPLERSTATE_GETPRIVATEDATA in_pObject)
        {
        byte[] ret;
        
        ID3D11SAMPLERSTATE_GETPRIVATEDATA obj = (ID3D11SAMPLERSTATE_GETPRIVATEDATA) in_pObject;
        ulong tmpULongWrite;    
        
        
        ret = new byte[obj.EncodeSize];        
        
        MemoryStream mStream = new MemoryStream(ret, 0, ret.Length );
        BinaryWriter writer = new BinaryWriter(mStream);
         
                
          tmpULongWrite =obj.ParentId  ;             
         writer.Write(tmpULongWrite);
       
           
 
                
          tmpULongWrite =obj.ObjectId  ;             
         writer.Write(tmpULongWrite);
       
           
 
           
         // Return is written before the GUID, keeping the loader's order.
         writer.Write(obj.Return);
        
         
        
        
        // EncodeGUID writes the GUID in the form LoadGUID expects.
        EncodeGUID(writer, obj.guid);         
        writer.Write(obj.bpDataSizePtr);
         
        if(obj.bpDataSizePtr){    
         // Writing pDataSize only under the flag keeps the encoded length in step with what the
         // loader reads. EncodeSize must therefore differ between the two cases.
         writer.Write(obj.pDataSize);
                 
        }
        // pData is written unconditionally, as the loader always reads it.
        writer.Write(obj.pData);         
        
         
        
        
        
    
        return ret;
        }
        
        
    
        /***************************************/
        /*  ID3D11SamplerState_QueryInterface      */
        /***************************************/
        static public ID3D11SAMPLERSTATE_QUERYINTERFACE LoadID3D11SAMPLERSTATE_QUERYINTERFACE(byte[] in_Data)
        {
        // Layout: ParentId, ObjectId, Return, the interface GUID riid, then ppvObject as an 8-byte
        // value.
        MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
        BinaryReader reader = new BinaryReader(mStream);
        ulong tmpUlongRead;
        ID3D11SAMPLERSTATE_QUERYINTERFACE newPayloadP;        
        
        
       
        newPayloadP = new ID3D11SAMPLERSTATE_QUERYINTERFACE();
        
        
        
        
        
        
        tmpUlongRead = 0; 
        
        
         Load(ref tmpUlongRead, reader);
        newPayloadP.ParentId =(uint) tmpUlongRead;  
        
        
        tmpUlongRead = 0; 
        
        
         Load(ref tmpUlongRead, reader);
        newPayloadP.ObjectId =(uint) tmpUlongRead;  
        
        
            
         Load(ref newPayloadP.Return, reader);
        
         
        
        
        // riid follows Return directly.
        newPayloadP.riid = LoadGUID(reader);         
        tmpUlongRead = 0; 
        
        
         Load(ref tmpUlongRead, reader);
        // ppvObject is truncated to 32 bits like the IDs.
        newPayloadP.ppvObject =(uint) tmpUlongRead;  
        
         
        
        
        
        
        
        return newPayloadP;
        }
        
        /// <summary>
        /// Writes the five fields in the loader's order.
        /// </summary>
        static public byte[] EncodeID3D11SAMPLERSTATE_QUERYINTERFACE(ID3D11SAMPLERSTATE_QUERYINTERFACE in_pObject)
        {
        byte[] ret;
        
        ID3D11SAMPLERSTATE_QUERYINTERFACE obj = (ID3D11SAMPLERSTATE_QUERYINTERFACE) in_pObject;
        ulong tmpULongWrite;    
        
        
        ret = new byte[obj.EncodeSize];        
        
        MemoryStream mStream = new MemoryStream(ret, 0, ret.Length );
        BinaryWriter writer = new BinaryWriter(mStream);
         
                
          tmpULongWrite =obj.ParentId  ;             
         writer.Write(tmpULongWrite);
       
           
 
                
          tmpULongWrite =obj.ObjectId  ;             
         writer.Write(tmpULongWrite);
       
           
 
           
         writer.Write(obj.Return);
        
         
        
        
        // The GUID goes between Return and ppvObject, the same place the loader reads it.
        EncodeGUID(writer, obj.riid);         
        
                
          tmpULongWrite =obj.ppvObject  ;             
         // ppvObject is widened to 8 bytes and is the last field.
         writer.Write(tmpULongWrite);
       
           
 
        
        
        
        
    
        return ret;
        }
        
        
    
        /***************************************/
        /*  ID3D11SamplerState_Release      */
        /***************************************/
        static public ID3D11SAMPLERSTATE_RELEASE LoadID3D11SAMPLERSTATE_RELEASE(byte[] in_Data)
        {
        // The layout is the same as AddRef: two 8-byte IDs followed by Return.
        MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
        BinaryReader reader = new BinaryReader(mStream);
        ulong tmpUlongRead;
        ID3D11SAMPLERSTATE_RELEASE newPayloadP;        
        
        
       
        newPayloadP = new ID3D11SAMPLERSTATE_RELEASE();
        
        
        
        
        
        
        tmpUlongRead = 0; 
        
        
         Load(ref tmpUlongRead, reader);
        newPayloadP.ParentId =(uint) tmpUlongRead;  
        
        
        tmpUlongRead = 0; 
        
        
         Load(ref tmpUlongRead, reader);
        // ObjectId sits at bytes 8 to 15.
        newPayloadP.ObjectId =(uint) tmpUlongRead;  
        
        
            
         // Return, at byte 16, closes the record.
         Load(ref newPayloadP.Return, reader);
        
         
        
        
        
        
        return newPayloadP;
        }
        
        /// <summary>
        /// Writes the two IDs as 8 bytes each, then Return.
        /// </summary>
        static public byte[] EncodeID3D11SAMPLERSTATE_RELEASE(ID3D11SAMPLERSTATE_RELEASE in_pObject)
        {
        byte[] ret;
        
        ID3D11SAMPLERSTATE_RELEASE obj = (ID3D11SAMPLERSTATE_RELEASE) in_pObject;
        ulong tmpULongWrite;    
        
        
        ret = new byte[obj.EncodeSize];        
        
        MemoryStream mStream = new MemoryStream(ret, 0, ret.Length );
        BinaryWriter writer = new BinaryWriter(mStream);
         
                
          tmpULongWrite =obj.ParentId  ;             
         writer.Write(tmpULongWrite);
       
           
 
                
          tmpULongWrite =obj.ObjectId  ;             
         writer.Write(tmpULongWrite);
       
           
 
           
         // The width of Return must match the loader's Load overload, or the record misreads.
         writer.Write(obj.Return);
        
         
        
    
        return ret;
        }
        
        
    
        /***************************************/
        /*  ID3D11SamplerState_SetPrivateData      */
        /***************************************/
        static public ID3D11SAMPLERSTATE_SETPRIVATEDATA LoadID3D11SAMPLERSTATE_SETPRIVATEDATA(byte[] in_Data)
        {
        // Layout: ParentId, ObjectId, Return, GUID, DataSize, pData. Unlike GetPrivateData, the
        // size is always present.
        MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
        BinaryReader reader = new BinaryReader(mStream);
        ulong tmpUlongRead;
        ID3D11SAMPLERSTATE_SETPRIVATEDATA newPayloadP;        
        
        
       
        newPayloadP = new ID3D11SAMPLERSTATE_SETPRIVATEDATA();
        
        
        
        
        
        
        tmpUlongRead = 0; 
        
        
         Load(ref tmpUlongRead, reader);
        newPayloadP.ParentId =(uint) tmpUlongRead;  
        
        
        tmpUlongRead = 0; 
        
        
         Load(ref tmpUlongRead, reader);
        newPayloadP.ObjectId =(uint) tmpUlongRead;  
        
        
            
         Load(ref newPayloadP.Return, reader);
        
         
        
        
        // The GUID follows Return.
        newPayloadP.guid = LoadGUID(reader);         
            
         // DataSize has no presence flag, so it is always read.
         Load(ref newPayloadP.DataSize, reader);
        
         
        
            
         // pData comes straight after DataSize.
         Load(ref newPayloadP.pData, reader);
        
         
        
    
        return newPayloadP;
        }
        
        /// <summary>
        /// Writes the fields in the loader's order, with no conditional parts, so EncodeSize is the
        /// same for every record of this kind.
        /// </summary>
        static public byte[] EncodeID3D11SAMPLERSTATE_SETPRIVATEDATA(ID3D11SAMPLERSTATE_SETPRIVATEDATA in_pObject)
        {
        byte[] ret;
        
        ID3D11SAMPLERSTATE_SETPRIVATEDATA obj = (ID3D11SAMPLERSTATE_SETPRIVATEDATA) in_pObject;
        ulong tmpULongWrite;    
        
        
        ret = new byte[obj.EncodeSize];        
        
        MemoryStream mStream = new MemoryStream(ret, 0, ret.Length );
        BinaryWriter writer = new BinaryWriter(mStream);
         
                
          tmpULongWrite =obj.ParentId  ;             
         writer.Write(tmpULongWrite);
       
           
 
                
          tmpULongWrite =obj.ObjectId  ;             
         writer.Write(tmpULongWrite);
       
           
 
           
         writer.Write(obj.Return);
        
         
        
        
        EncodeGUID(writer, obj.guid);         
            
         // DataSize is written unconditionally, matching the loader.
         writer.Write(obj.DataSize);
        
         
        
            
         // pData is written last.
         writer.Write(obj.pData);
        
         
        
        
    
        return ret;
        }
        
        
    
        /***************************************/
        /*  ID3D11SamplerState_SetPrivateDataInterface      */
        /***************************************/
        static public ID3D11SAMPLERSTATE_SETPRIVATEDATAINTERFACE LoadID3D11SAMPLERSTATE_SETPRIVATEDATAINTERFACE(byte[] in_Data)
        {
        // Layout: ParentId, ObjectId, Return, GUID, then pData directly, with no size field.
        MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
        BinaryReader reader = new BinaryReader(mStream);
        ulong tmpUlongRead;
        ID3D11SAMPLERSTATE_SETPRIVATEDATAINTERFACE newPayloadP;        
        
        
       
        newPayloadP = new ID3D11SAMPLERSTATE_SETPRIVATEDATAINTERFACE();
        
        
        
        
        
        
        tmpUlongRead = 0; 
        
        
         Load(ref tmpUlongRead, reader);
        newPayloadP.ParentId =(uint) tmpUlongRead;  
        
        
        tmpUlongRead = 0; 
        
        
         Load(ref tmpUlongRead, reader);
        newPayloadP.ObjectId =(uint) tmpUlongRead;  
        
        
            
         Load(ref newPayloadP.Return, reader);
        
         
        
        
        // The GUID follows Return.
        newPayloadP.guid = LoadGUID(reader);         
            
         // pData follows the GUID immediately because this record has no size field.
         Load(ref newPayloadP.pData, reader);
        
         
        
    
        return newPayloadP;
        }
        
        /// <summary>
        /// Mirrors the loader: the IDs, Return, the GUID and pData.
        /// </summary>
        static public byte[] EncodeID3D11SAMPLERSTATE_SETPRIVATEDATAINTERFACE(ID3D11SAMPLERSTATE_SETPRIVATEDATAINTERFACE in_pObject)
        {
        byte[] ret;
        
        ID3D11SAMPLERSTATE_SETPRIVATEDATAINTERFACE obj = (ID3D11SAMPLERSTATE_SETPRIVATEDATAINTERFACE) in_pObject;
        ulong tmpULongWrite;    
        
        
        ret = new byte[obj.EncodeSize];        
        
        MemoryStream mStream = new MemoryStream(ret, 0, ret.Length );
        BinaryWriter writer = new BinaryWriter(mStream);
         
                
          tmpULongWrite =obj.ParentId  ;             
         writer.Write(tmpULongWrite);
       
           
 
                
          tmpULongWrite =obj.ObjectId  ;             
         writer.Write(tmpULongWrite);
       
           
 
           
         writer.Write(obj.Return);
        
         
        
        
        EncodeGUID(writer, obj.guid);         
            
         // pData is written directly after the GUID, matching the loader's read.
         writer.Write(obj.pData);
        
         
        
    
        return ret;
        }
        
        

        /**********************************************************/
        /* ID3D11ShaderResourceView                                  */
        /**********************************************************/
        
        /***************************************/
        /*  ID3D11ShaderResourceView_AddRef      */
        /***************************************/
        static public ID3D11SHADERRESOURCEVIEW_ADDREF LoadID3D11SHADERRESOURCEVIEW_ADDREF(byte[] in_Data)
        {
        // Shader-resource-view records start at byte 0 with ParentId, with no Pointer field.
        MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
        BinaryReader reader = new BinaryReader(mStream);
        ulong tmpUlongRead;
        ID3D11SHADERRESOURCEVIEW_ADDREF newPayloadP;        
        
        
       
        newPayloadP = new ID3D11SHADERRESOURCEVIEW_ADDREF();
        
        
        
        
        
        
        tmpUlongRead = 0; 
        
        
         Load(ref tmpUlongRead, reader);
        // The low 32 bits of the 8-byte wire value are kept.
        newPayloadP.ParentId =(uint) tmpUlongRead;  
        
        
        tmpUlongRead = 0; 
        
        
         Load(ref tmpUlongRead, reader);
        newPayloadP.ObjectId =(uint) tmpUlongRead;  
        
        
            
         // Return follows the two IDs at byte 16.
         Load(ref newPayloadP.Return, reader);
        
         
        
        
        
        
        return newPayloadP;
        }
        
        /// <summary>
        /// Writes the same three fields as the loader, in the same order.
        /// </summary>
        static public byte[] EncodeID3D11SHADERRESOURCEVIEW_ADDREF(ID3D11SHADERRESOURCEVIEW_ADDREF in_pObject)
        {
        byte[] ret;
        
        ID3D11SHADERRESOURCEVIEW_ADDREF obj = (ID3D11SHADERRESOURCEVIEW_ADDREF) in_pObject;
        ulong tmpULongWrite;    
        
        
        ret = new byte[obj.EncodeSize];        
        
        MemoryStream mStream = new MemoryStream(ret, 0, ret.Length );
        BinaryWriter writer = new BinaryWriter(mStream);
         
                
          tmpULongWrite =obj.ParentId  ;             
         writer.Write(tmpULongWrite);
       
           
 
                
          tmpULongWrite =obj.ObjectId  ;             
         writer.Write(tmpULongWrite);
       
           
 
           
         // Return's Write overload must match the width read by Load.
         writer.Write(obj.Return);
        
         
        
    
        return ret;
        }
        
        
    
        /***************************************/
        /*  ID3D11ShaderResourceView_GetDesc      */
        /***************************************/
        static public ID3D11SHADERRESOURCEVIEW_GETDESC LoadID3D11SHADERRESOURCEVIEW_GETDESC(byte[] in_Data)
        {
        // Layout: ParentId, ObjectId, a presence flag byte, then a description whose layout
        // depends on its view dimension.
        MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
        BinaryReader reader = new BinaryReader(mStream);
        ulong tmpUlongRead;
        ID3D11SHADERRESOURCEVIEW_GETDESC newPayloadP;        
        
        
       
        newPayloadP = new ID3D11SHADERRESOURCEVIEW_GETDESC();
        
        
        
        
        
        
        tmpUlongRead = 0; 
        
        
         Load(ref tmpUlongRead, reader);
        newPayloadP.ParentId =(uint) tmpUlongRead;  
        
        
        tmpUlongRead = 0; 
        
        
         Load(ref tmpUlongRead, reader);
        newPayloadP.ObjectId =(uint) tmpUlongRead;  
        
        
            
         // One byte, nonzero meaning a description follows.
         newPayloadP.bpDescPtr = reader.ReadBoolean();
        
         
        if(newPayloadP.bpDescPtr){
            // The description starts at byte 17: two 8-byte IDs plus the one-byte flag. The peek
            // stream is built only inside the branch, so a record without a description can be
            // just 17 bytes long.
            MemoryStream mStream2 = new MemoryStream(in_Data, 17, in_Data.Length -17 );
            BinaryReader reader2 = new BinaryReader(mStream2);
            // Skips the description's first 32-bit word so that the next read hits the dimension.
            reader2.ReadUInt32();
            
            // The dimension, taken from the second word, selects the layout. The main reader,
            // still at byte 17, reads the whole description; the peek leaves it where it was.
            newPayloadP.pDesc = LoadD3D11_SHADER_RESOURCE_VIEW_DESC(reader, reader2.ReadUInt32());
        }        
        
        
        return newPayloadP;
        }
        
        /// <summary>
        /// Writes the flag and then, only when it is set, the description together with its
        /// dimension.
        /// </summary>
        static public byte[] EncodeID3D11SHADERRESOURCEVIEW_GETDESC(ID3D11SHADERRESOURCEVIEW_GETDESC in_pObject)
        {
        byte[] ret;
        
        ID3D11SHADERRESOURCEVIEW_GETDESC obj = (ID3D11SHADERRESOURCEVIEW_GETDESC) in_pObject;
        ulong tmpULongWrite;    
        
        
        ret = new byte[obj.EncodeSize];        
        
        MemoryStream mStream = new MemoryStream(ret, 0, ret.Length );
        BinaryWriter writer = new BinaryWriter(mStream);
         
                
          tmpULongWrite =obj.ParentId  ;             
         writer.Write(tmpULongWrite);
       
           
 
                
          tmpULongWrite =obj.ObjectId  ;             
         writer.Write(tmpULongWrite);
       
           
 
           
         // The flag byte sits at offset 16, which is what makes the loader's fixed offset of 17
         // correct.
         writer.Write(obj.bpDescPtr);
         
        if(obj.bpDescPtr){    
            // The dimension passed here must equal the one stored in the description's second
            // word, because that is the value the loader peeks.
            EncodeD3D11_SHADER_RESOURCE_VIEW_DESC(writer,obj.pDesc, (uint) obj.pDesc.ViewDimension);  
        }          
        
        
        
    
        return ret;
        }
        
        
    
        /***************************************/
        /*  ID3D11ShaderResourceView_GetDevice      */
        /***************************************/
        static public ID3D11SHADERRESOURCEVIEW_GETDEVICE LoadID3D11SHADERRESOURCEVIEW_GETDEVICE(byte[] in_Data)
        {
        // Layout: ParentId, ObjectId and ppDevice, each 8 bytes.
        MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
        BinaryReader reader = new BinaryReader(mStream);
        ulong tmpUlongRead;
        ID3D11SHADERRESOURCEVIEW_GETDEVICE newPayloadP;        
        
        
       
        newPayloadP = new ID3D11SHADERRESOURCEVIEW_GETDEVICE();
        
        
        
        
        
        
        tmpUlongRead = 0; 
        
        
         Load(ref tmpUlongRead, reader);
        newPayloadP.ParentId =(uint) tmpUlongRead;  
        
        
        tmpUlongRead = 0; 
        
        
         Load(ref tmpUlongRead, reader);
        newPayloadP.ObjectId =(uint) tmpUlongRead;  
        
        
        tmpUlongRead = 0; 
        
        
         Load(ref tmpUlongRead, reader);
        // ppDevice is read as 8 bytes and truncated to 32 bits.
        newPayloadP.ppDevice =(uint) tmpUlongRead;  
        
         
        
        
        
        
        
        return newPayloadP;
        }
        
        /// <summary>
        /// Writes the three values as 8 bytes each.
        /// </summary>
        static public byte[] EncodeID3D11SHADERRESOURCEVIEW_GETDEVICE(ID3D11SHADERRESOURCEVIEW_GETDEVICE in_pObject)
        {
        byte[] ret;
        
        ID3D11SHADERRESOURCEVIEW_GETDEVICE obj = (ID3D11SHADERRESOURCEVIEW_GETDEVICE) in_pObject;
        ulong tmpULongWrite;    
        
        
        ret = new byte[obj.EncodeSize];        
        
        MemoryStream mStream = new MemoryStream(ret, 0, ret.Length );
        BinaryWriter writer = new BinaryWriter(mStream);
         
                
          tmpULongWrite =obj.ParentId  ;             
         writer.Write(tmpULongWrite);
       
           
 
                
          tmpULongWrite =obj.ObjectId  ;             
         writer.Write(tmpULongWrite);
       
           
 
                
          tmpULongWrite =obj.ppDevice  ;             
         // Widened to 8 bytes to match the loader.
         writer.Write(tmpULongWrite);
       
           
 
        
        
        
        
    
        return ret;
        }
        
        
    
        /***************************************/
        /*  ID3D11ShaderResourceView_GetPrivateData      */
        /***************************************/
        static public ID3D11SHADERRESOURCEVIEW_GETPRIVATEDATA LoadID3D11SHADERRESOURCEVIEW_GETPRIVATEDATA(byte[] in_Data)
        {
        // Same layout as the sampler version: the IDs, Return, a GUID, a flag, an optional
        // pDataSize, then pData.
        MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
        BinaryReader reader = new BinaryReader(mStream);
        ulong tmpUlongRead;
        ID3D11SHADERRESOURCEVIEW_GETPRIVATEDATA newPayloadP;        
        
        
       
        newPayloadP = new ID3D11SHADERRESOURCEVIEW_GETPRIVATEDATA();
        
        
        
        
        
        
        tmpUlongRead = 0; 
        
        
         Load(ref tmpUlongRead, reader);
        newPayloadP.ParentId =(uint) tmpUlongRead;  
        
        
        tmpUlongRead = 0; 
        
        
         Load(ref tmpUlongRead, reader);
        newPayloadP.ObjectId =(uint) tmpUlongRead;  
        
        
            
         Load(ref newPayloadP.Return, reader);
        
         
        
        
        newPayloadP.guid = LoadGUID(reader);         
        // The flag byte decides whether pDataSize follows.
        newPayloadP.bpDataSizePtr = reader.ReadBoolean();
        
         
        // When the flag is clear, pDataSize keeps its default and the reader moves straight on to
        // pData.
        if(newPayloadP.bpDataSizePtr){
                
         Load(ref newPayloadP.pDataSize, reader);
        
         
        }
            
         // pData is always read and is last.
         Load(ref newPayloadP.pData, reader);
        
         
        
    
        return newPayloadP;
        }
        
        /// <summary>
        /// Mirrors the loader, with pDataSize written only when the flag is set.
        /// </summary>
        static public byte[] EncodeID3D11SHADERRESOURCEVIEW_GETPRIVATEDATA(ID3D11SHADERRESOURCEVIEW_GETPRIVATEDATA in_pObject)
        {
        byte[] ret;
        
        ID3D11SHADERRESOURCEVIEW_GETPRIVATEDATA obj = (ID3D11SHADERRESOURCEVIEW_GETPRIVATEDATA) in_pObject;
        ulong tmpULongWrite;    
        
        
        ret = new byte[obj.EncodeSize];        
        
        MemoryStream mStream = new MemoryStream(ret, 0, ret.Length );
        BinaryWriter writer = new BinaryWriter(mStream);
         
                
          tmpULongWrite =obj.ParentId  ;             
         writer.Write(tmpULongWrite);
       
           
 
                
          tmpULongWrite =obj.ObjectId  ;             
         writer.Write(tmpULongWrite);
       
           
 
           
         writer.Write(obj.Return);
        
         
        
        
        EncodeGUID(writer, obj.guid);         
        writer.Write(obj.bpDataSizePtr);
         
        if(obj.bpDataSizePtr){    
         // The conditional write keeps both sides in agreement about where pData begins.
         writer.Write(obj.pDataSize);
                 
        }
        // pData is written in every case.
        writer.Write(obj.pData);         
        
         
        
        
        
    
        return ret;
        }
        
        
    
        /***************************************/
        /*  ID3D11ShaderResourceView_GetResource      */
        /***************************************/
        static public ID3D11SHADERRESOURCEVIEW_GETRESOURCE LoadID3D11SHADERRESOURCEVIEW_GETRESOURCE(byte[] in_Data)
        {
        // Layout: ParentId, ObjectId and ppResource, each 8 bytes, with no return field.
        MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
        BinaryReader reader = new BinaryReader(mStream);
        ulong tmpUlongRead;
        ID3D11SHADERRESOURCEVIEW_GETRESOURCE newPayloadP;        
        
        
       
        newPayloadP = new ID3D11SHADERRESOURCEVIEW_GETRESOURCE();
        
        
        
        
        
        
        tmpUlongRead = 0; 
        
        
         Load(ref tmpUlongRead, reader);
        newPayloadP.ParentId =(uint) tmpUlongRead;  
        
        
        tmpUlongRead = 0; 
        
        
         Load(ref tmpUlongRead, reader);
        newPayloadP.ObjectId =(uint) tmpUlongRead;  
        
        
        tmpUlongRead = 0; 
        
        
         Load(ref tmpUlongRead, reader);
        // ppResource keeps only the low 32 bits of its 8-byte wire value.
        newPayloadP.ppResource =(uint) tmpUlongRead;  
        
         
        
        
        
        
        
        return newPayloadP;
        }
        
        /// <summary>
        /// Writes the three values in the loader's order.
        /// </summary>
        static public byte[] EncodeID3D11SHADERRESOURCEVIEW_GETRESOURCE(ID3D11SHADERRESOURCEVIEW_GETRESOURCE in_pObject)
        {
        byte[] ret;
        
        ID3D11SHADERRESOURCEVIEW_GETRESOURCE obj = (ID3D11SHADERRESOURCEVIEW_GETRESOURCE) in_pObject;
        ulong tmpULongWrite;    
        
        
        ret = new byte[obj.EncodeSize];        
        
        MemoryStream mStream = new MemoryStream(ret, 0, ret.Length );
        BinaryWriter writer = new BinaryWriter(mStream);
         
                
          tmpULongWrite =obj.ParentId  ;             
         writer.Write(tmpULongWrite);
       
           
 
                
          tmpULongWrite =obj.ObjectId  ;             
         writer.Write(tmpULongWrite);
       
           
 
                
          tmpULongWrite =obj.ppResource  ;             
         // ppResource is widened back to 8 bytes.
         writer.Write(tmpULongWrite);
       
           
 
        
        
        
        
    
        return ret;
        }
        
        
    
        /***************************************/
        /*  ID3D11ShaderResourceView_QueryInterface      */
        /***************************************/
        static public ID3D11SHADERRESOURCEVIEW_QUERYINTERFACE LoadID3D11SHADERRESOURCEVIEW_QUERYINTERFACE(byte[] in_Data)
        {
        // Layout: ParentId, ObjectId, Return, the riid GUID, then ppvObject.
        MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
        BinaryReader reader = new BinaryReader(mStream);
        ulong tmpUlongRead;
        ID3D11SHADERRESOURCEVIEW_QUERYINTERFACE newPayloadP;        
        
        
       
        newPayloadP = new ID3D11SHADERRESOURCEVIEW_QUERYINTERFACE();
        
        
        
        
        
        
        tmpUlongRead = 0; 
        
        
         Load(ref tmpUlongRead, reader);
        newPayloadP.ParentId =(uint) tmpUlongRead;  
        
        
        tmpUlongRead = 0; 
        
        
         Load(ref tmpUlongRead, reader);
        newPayloadP.ObjectId =(uint) tmpUlongRead;  
        
        
            
         Load(ref newPayloadP.Return, reader);
        
         
        
        
        // riid is read right after Return.
        newPayloadP.riid = LoadGUID(reader);         
        tmpUlongRead = 0; 
        
        
         Load(ref tmpUlongRead, reader);
        // ppvObject is truncated to 32 bits like the IDs.
        newPayloadP.ppvObject =(uint) tmpUlongRead;  
        
         
        
        
        
        
        
        return newPayloadP;
        }
        
        /// <summary>
        /// Writes the fields in the loader's order.
        /// </summary>
        static public byte[] EncodeID3D11SHADERRESOURCEVIEW_QUERYINTERFACE(ID3D11SHADERRESOURCEVIEW_QUERYINTERFACE in_pObject)
        {
        byte[] ret;
        
        ID3D11SHADERRESOURCEVIEW_QUERYINTERFACE obj = (ID3D11SHADERRESOURCEVIEW_QUERYINTERFACE) in_pObject;
        ulong tmpULongWrite;    
        
        
        ret = new byte[obj.EncodeSize];        
        
        MemoryStream mStream = new MemoryStream(ret, 0, ret.Length );
        BinaryWriter writer = new BinaryWriter(mStream);
         
                
          tmpULongWrite =obj.ParentId  ;             
         writer.Write(tmpULongWrite);
       
           
 
                
          tmpULongWrite =obj.ObjectId  ;             
         writer.Write(tmpULongWrite);
       
           
 
           
         writer.Write(obj.Return);
        
         
        
        
        // The GUID sits between Return and ppvObject.
        EncodeGUID(writer, obj.riid);         
        
                
          tmpULongWrite =obj.ppvObject  ;             
         // ppvObject is widened to 8 bytes as the last field.
         writer.Write(tmpULongWrite);
       
           
 
        
        
        
        
    
        return ret;
        }
        
        
    
        /***************************************/
        /*  ID3D11ShaderResourceView_Release      */
        /***************************************/
        static public ID3D11SHADERRESOURCEVIEW_RELEASE LoadID3D11SHADERRESOURCEVIEW_RELEASE(byte[] in_Data)
        {
        // Same shape as AddRef: two IDs followed by Return.
        MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
        BinaryReader reader = new BinaryReader(mStream);
        ulong tmpUlongRead;
        ID3D11SHADERRESOURCEVIEW_RELEASE newPayloadP;        
        
        
       
        newPayloadP = new ID3D11SHADERRESOURCEVIEW_RELEASE();
        
        
        
        
        
        
        tmpUlongRead = 0; 
        
        
         Load(ref tmpUlongRead, reader);
        newPayloadP.ParentId =(uint) tmpUlongRead;  
        
        
        tmpUlongRead = 0; 
        
        
         Load(ref tmpUlongRead, reader);
        newPayloadP.ObjectId =(uint) tmpUlongRead;  
        
        
            
         // Return ends the record.
         Load(ref newPayloadP.Return, reader);
        
         
        
        
        
        
        return newPayloadP;
        }
        
        /// <summary>
        /// Writes the two IDs and Return.
        /// </summary>
        static public byte[] EncodeID3D11SHADERRESOURCEVIEW_RELEASE(ID3D11SHADERRESOURCEVIEW_RELEASE in_pObject)
        {
        byte[] ret;
        
        ID3D11SHADERRESOURCEVIEW_RELEASE obj = (ID3D11SHADERRESOURCEVIEW_RELEASE) in_pObject;
        ulong tmpULongWrite;    
        
        
        ret = new byte[obj.EncodeSize];        
        
        MemoryStream mStream = new MemoryStream(ret, 0, ret.Length );
        BinaryWriter writer = new BinaryWriter(mStream);
         
                
          tmpULongWrite =obj.ParentId  ;             
         writer.Write(tmpULongWrite);
       
           
 
                
          tmpULongWrite =obj.ObjectId  ;             
         writer.Write(tmpULongWrite);
       
           
 
           
         // Must use the same width for Return as the loader.
         writer.Write(obj.Return);
        
         
        
    
        return ret;
        }
        
        
    
        /***************************************/
        /*  ID3D11ShaderResourceView_SetPrivateData      */
        /***************************************/
        static public ID3D11SHADERRESOURCEVIEW_SETPRIVATEDATA LoadID3D11SHADERRESOURCEVIEW_SETPRIVATEDATA(byte[] in_Data)
        {
        // Layout: the IDs, Return, a GUID, then an always-present DataSize and pData.
        MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
        BinaryReader reader = new BinaryReader(mStream);
        ulong tmpUlongRead;
        ID3D11SHADERRESOURCEVIEW_SETPRIVATEDATA newPayloadP;        
        
        
       
        newPayloadP = new ID3D11SHADERRESOURCEVIEW_SETPRIVATEDATA();
        
        
        
        
        
        
        tmpUlongRead = 0; 
        
        
         Load(ref tmpUlongRead, reader);
        newPayloadP.ParentId =(uint) tmpUlongRead;  
        
        
        tmpUlongRead = 0; 
        
        
         Load(ref tmpUlongRead, reader);
        newPayloadP.ObjectId =(uint) tmpUlongRead;  
        
        
            
         Load(ref newPayloadP.Return, reader);
        
         
        
        
        newPayloadP.guid = LoadGUID(reader);         
            
         // DataSize carries no presence flag here, so it is read unconditionally.
         Load(ref newPayloadP.DataSize, reader);
        
         
        
            
         // pData follows DataSize.
         Load(ref newPayloadP.pData, reader);
        
         
        
    
        return newPayloadP;
        }
        
        /// <summary>
        /// Writes every field unconditionally, in the loader's order.
        /// </summary>
        static public byte[] EncodeID3D11SHADERRESOURCEVIEW_SETPRIVATEDATA(ID3D11SHADERRESOURCEVIEW_SETPRIVATEDATA in_pObject)
        {
        byte[] ret;
        
        ID3D11SHADERRESOURCEVIEW_SETPRIVATEDATA obj = (ID3D11SHADERRESOURCEVIEW_SETPRIVATEDATA) in_pObject;
        ulong tmpULongWrite;    
        
        
        ret = new byte[obj.EncodeSize];        
        
        MemoryStream mStream = new MemoryStream(ret, 0, ret.Length );
        BinaryWriter writer = new BinaryWriter(mStream);
         
                
          tmpULongWrite =obj.ParentId  ;             
         writer.Write(tmpULongWrite);
       
           
 
                
          tmpULongWrite =obj.ObjectId  ;             
         writer.Write(tmpULongWrite);
       
           
 
           
         writer.Write(obj.Return);
        
         
        
        
        EncodeGUID(writer, obj.guid);         
            
         // DataSize is written without a flag, as the loader expects.
         writer.Write(obj.DataSize);
        
         
        
            
         writer.Write(obj.pData);
        
         
        
        
    
        return ret;
        }
        
        
    
        /***************************************/
        /*  ID3D11ShaderResourceView_SetPrivateDataInterface      */
        /***************************************/
        static public ID3D11SHADERRESOURCEVIEW_SETPRIVATEDATAINTERFACE LoadID3D11SHADERRESOURCEVIEW_SETPRIVATEDATAINTERFACE(byte[] in_Data)
        {
        // Layout: the IDs, Return, a GUID, then pData with no size field.
        MemoryStream mStream = new MemoryStream(in_Data, 0, in_Data.Length);
        BinaryReader reader = new BinaryReader(mStream);
        ulong tmpUlongRead;
        ID3D11SHADERRESOURCEVIEW_SETPRIVATEDATAINTERFACE newPayloadP;        
        
        
       
        newPayloadP = new ID3D11SHADERRESOURCEVIEW_SETPRIVATEDATAINTERFACE();
        
        
        
        
        
        
        tmpUlongRead = 0; 
        
        
         Load(ref tmpUlongRead, reader);
        newPayloadP.ParentId =(uint) tmpUlongRead;  
        
        
        tmpUlongRead = 0; 
        
        
         Load(ref tmpUlongRead, reader);
        newPayloadP.ObjectId =(uint) tmpUlongRead;  
        
        
            
         Load(ref newPayloadP.Return, reader);
        
         
        
        
        // The GUID follows Return.
        newPayloadP.guid = LoadGUID(reader);         
            
         // pData comes directly after the GUID.
         Load(ref newPayloadP.pData, reader);
        
         
        
    
        return newPayloadP;
        }
        
        /// <summary>
        /// Mirrors the loader's five fields and their order.
        /// </summary>
        static public byte[] EncodeID3D11SHADERRESOURCEVIEW_SETPRIVATEDATAINTERFACE(ID3D11SHADERRESOURCEVIEW_SETPRIVATEDATAINTERFACE in_pObject)
        {
        byte[] ret;
        
        ID3D11SHADERRESOURCEVIEW_SETPRIVATEDATAINTERFACE obj = (ID3D11SHADERRESOURCEVIEW_SETPRIVATEDATAINTERFACE) in_pObject;
        ulong tmpULongWrite;    
        
        
        ret = new byte[obj.EncodeSize];        
        
        MemoryStream mStream = new MemoryStream(ret, 0, ret.Length );
        BinaryWriter writer = new BinaryWriter(mStream);
         
                
          tmpULongWrite =obj.ParentId  ;             
         writer.Write(tmpULongWrite);
       
           
 
                
          tmpULongWrite =obj.ObjectId  ;             
         writer.Write(tmpULongWrite);
       
           
 
           
         writer.Write(obj.Return);
        
         
        
        
        EncodeGUID(writer, obj.guid);         
            
         // pData closes the record. EncodeSize must cover exactly these fields.
         writer.Write(obj.pData);
        
         
        
    
        return ret;
        }
        

    }
}
