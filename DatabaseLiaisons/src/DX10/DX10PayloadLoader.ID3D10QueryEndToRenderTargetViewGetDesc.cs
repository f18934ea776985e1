/*
 * Converts recorded call payloads for D3D10 query, rasterizer-state and render-target-view methods
 * between byte arrays and typed payload objects, with a Load and an Encode method for each payload
 * type. Every layout starts with ParentId and ObjectId, each written as 8 bytes and cut back to 32
 * bits on read, followed by the call's own fields in a fixed order. Nothing in the bytes marks
 * where a field ends, so each Load must read its fields in exactly the order and width its Encode
 * writes them. Optional pointer fields sit behind a one-byte presence flag and appear only when it
 * is true. The render-target-view descriptor is the one case where the loader peeks ahead in the
 * buffer to find the view dimension before decoding.
 */
using System;
using System.IO;
using Database.Liaisons;
using Database.Liaisons.DX10;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        /// <summary>
        /// The payload holds only the two ids, so the buffer needs to hold just the 16 bytes that
        /// EncodeID3D10QUERY_END writes.
        /// </summary>
        public static ID3D10QUERY_END LoadID3D10QUERY_END(byte[] in_Data)
        {
            // The stream reads directly over in_Data from offset 0; a null in_Data throws here
            // when Length is read.
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader bReader = new BinaryReader(input);

            // Fields that are not read below keep the default values the constructor gives them.
            ID3D10QUERY_END pPayload = new ID3D10QUERY_END(); 

        	// Ids travel as 64-bit values but the payload keeps 32 bits, so the cast drops the
        	// high half: a stored 0x100000007 loads as 7.
        	UInt64 value = 0;
		    Load(ref value, bReader);
		    pPayload.ParentId = (UInt32)value;

		    UInt64 value1 = 0;
		    Load(ref value1, bReader);
		    pPayload.ObjectId = (UInt32)value1;
            return pPayload;		
        }
        /// <summary>
        /// The MemoryStream is built over a caller-supplied array, so it cannot grow. An EncodeSize
        /// below the 16 bytes written here makes Write throw NotSupportedException, and a larger
        /// one leaves trailing zero bytes in the result.
        /// </summary>
        public static byte[] EncodeID3D10QUERY_END(ID3D10QUERY_END in_pObject)
        {
	    
    	    byte[] ret = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(ret, 0, ret.Length);

            BinaryWriter bWriter = new BinaryWriter(output);
            // Widening to UInt64 gives each id a fixed 8 bytes with a zero upper half, which is
            // the width the Load methods consume before the next field.
            bWriter.Write((UInt64)in_pObject.ParentId);
            bWriter.Write((UInt64)in_pObject.ObjectId);        

            // The writer filled ret in place through the stream, so the array itself is the
            // encoded result and no copy is taken.
            return ret;
        }
        /// <summary>
        /// Read order is the ids, Return, a presence flag, pData only when the flag is true, then
        /// DataSize and GetDataFlags; this must mirror EncodeID3D10QUERY_GETDATA exactly.
        /// </summary>
        public static ID3D10QUERY_GETDATA LoadID3D10QUERY_GETDATA(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader bReader = new BinaryReader(input);

            ID3D10QUERY_GETDATA pPayload = new ID3D10QUERY_GETDATA(); 

        	UInt64 value = 0;
		    Load(ref value, bReader);
		    pPayload.ParentId = (UInt32)value;

		    UInt64 value1 = 0;
		    Load(ref value1, bReader);
		    pPayload.ObjectId = (UInt32)value1;

            // The Load overload is picked by the declared type of Return, so changing that type
            // changes how many bytes it consumes and shifts every later field.
            Load(ref pPayload.Return, bReader);

            // ReadBoolean consumes one byte and treats any nonzero value as true. When it is
            // false, pData keeps its default and the next byte already belongs to DataSize.
            pPayload.bpDataPtr = bReader.ReadBoolean();
            if(pPayload.bpDataPtr)
		        Load(ref pPayload.pData, bReader);

            // DataSize follows the optional pData, so its offset depends on the flag; with no
            // pData it starts right after the flag byte.
            Load(ref pPayload.DataSize, bReader);

            Load(ref pPayload.GetDataFlags, bReader);

            return pPayload;		
        }
        /// <summary>
        /// Writes the same sequence the loader reads; EncodeSize must count pData only when
        /// bpDataPtr is true, or the fixed buffer is too small or leaves zero padding.
        /// </summary>
        public static byte[] EncodeID3D10QUERY_GETDATA(ID3D10QUERY_GETDATA in_pObject)
        {
	    
    	    byte[] ret = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(ret, 0, ret.Length);

            BinaryWriter bWriter = new BinaryWriter(output);
            bWriter.Write((UInt64)in_pObject.ParentId);
            bWriter.Write((UInt64)in_pObject.ObjectId);        

		    bWriter.Write(in_pObject.Return); 
	
            // BinaryWriter stores the bool as a single 0 or 1 byte, matching the ReadBoolean in
            // LoadID3D10QUERY_GETDATA.
            bWriter.Write(in_pObject.bpDataPtr);

            // pData is ignored unless the flag is set, so a stale value there is never encoded.
            if (in_pObject.bpDataPtr)
	        	bWriter.Write(in_pObject.pData); 

		    bWriter.Write(in_pObject.DataSize); 

		    bWriter.Write(in_pObject.GetDataFlags); 

            return ret;
        }
        /// <summary>
        /// Layout is the two ids followed by Return, the same as the RELEASE and ADDREF payloads in
        /// this class.
        /// </summary>
        public static ID3D10QUERY_GETDATASIZE LoadID3D10QUERY_GETDATASIZE(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader bReader = new BinaryReader(input);

            ID3D10QUERY_GETDATASIZE pPayload = new ID3D10QUERY_GETDATASIZE(); 

        	UInt64 value = 0;
		    Load(ref value, bReader);
		    pPayload.ParentId = (UInt32)value;

		    UInt64 value1 = 0;
		    Load(ref value1, bReader);
		    pPayload.ObjectId = (UInt32)value1;

            Load(ref pPayload.Return, bReader);

            return pPayload;		
        }
        public static byte[] EncodeID3D10QUERY_GETDATASIZE(ID3D10QUERY_GETDATASIZE in_pObject)
        {
	    
    	    // With only three fields, EncodeSize must be 16 plus the width BinaryWriter uses for
    	    // Return's type.
    	    byte[] ret = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(ret, 0, ret.Length);

            BinaryWriter bWriter = new BinaryWriter(output);
            bWriter.Write((UInt64)in_pObject.ParentId);
            bWriter.Write((UInt64)in_pObject.ObjectId);        

		    bWriter.Write(in_pObject.Return); 

            return ret;
        }
        /// <summary>
        /// The descriptor is optional behind a flag; when present, LoadD3D10_QUERY_DESC continues
        /// on the same reader, starting at the byte after the flag.
        /// </summary>
        public static ID3D10QUERY_GETDESC LoadID3D10QUERY_GETDESC(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader bReader = new BinaryReader(input);

            ID3D10QUERY_GETDESC pPayload = new ID3D10QUERY_GETDESC(); 

        	UInt64 value = 0;
		    Load(ref value, bReader);
		    pPayload.ParentId = (UInt32)value;

		    UInt64 value1 = 0;
		    Load(ref value1, bReader);
		    pPayload.ObjectId = (UInt32)value1;

            // When the flag is false, pDesc is left at its default and no descriptor bytes are
            // expected.
            pPayload.bpDescPtr = bReader.ReadBoolean();
            if(pPayload.bpDescPtr)
		        pPayload.pDesc = LoadD3D10_QUERY_DESC(bReader);

            return pPayload;		
        }
        /// <summary>
        /// The descriptor encoder gets the same writer, so its bytes follow the flag directly,
        /// matching the loader's shared reader.
        /// </summary>
        public static byte[] EncodeID3D10QUERY_GETDESC(ID3D10QUERY_GETDESC in_pObject)
        {
	    
    	    byte[] ret = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(ret, 0, ret.Length);

            BinaryWriter bWriter = new BinaryWriter(output);
            bWriter.Write((UInt64)in_pObject.ParentId);
            bWriter.Write((UInt64)in_pObject.ObjectId);        

            bWriter.Write(in_pObject.bpDescPtr);

            if (in_pObject.bpDescPtr)
        		EncodeD3D10_QUERY_DESC(bWriter, in_pObject.pDesc);

            return ret;
        }
        /// <summary>
        /// ppDevice is carried like an id, as 8 bytes in the buffer truncated to 32 bits in the
        /// payload.
        /// </summary>
        public static ID3D10QUERY_GETDEVICE LoadID3D10QUERY_GETDEVICE(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader bReader = new BinaryReader(input);

            ID3D10QUERY_GETDEVICE pPayload = new ID3D10QUERY_GETDEVICE(); 

        	UInt64 value = 0;
		    Load(ref value, bReader);
		    pPayload.ParentId = (UInt32)value;

		    UInt64 value1 = 0;
		    Load(ref value1, bReader);
		    pPayload.ObjectId = (UInt32)value1;

		    // Same widen-and-truncate handling as the ids: upper 32 bits of the stored value are
		    // discarded.
		    UInt64 value2 = 0;
		    Load(ref value2, bReader);
		    pPayload.ppDevice = (UInt32)value2;

            return pPayload;		
        }
        public static byte[] EncodeID3D10QUERY_GETDEVICE(ID3D10QUERY_GETDEVICE in_pObject)
        {
	    
    	    byte[] ret = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(ret, 0, ret.Length);

            BinaryWriter bWriter = new BinaryWriter(output);
            bWriter.Write((UInt64)in_pObject.ParentId);
            bWriter.Write((UInt64)in_pObject.ObjectId);        

            // ppDevice goes out as 8 bytes to match the UInt64 read in LoadID3D10QUERY_GETDEVICE.
            bWriter.Write((UInt64)in_pObject.ppDevice);        

            return ret;
        }
        /// <summary>
        /// Order is the ids, Return, guid, pDataSize, then pData. Unlike GETDATA there is no
        /// presence flag, so every field is always read.
        /// </summary>
        public static ID3D10QUERY_GETPRIVATEDATA LoadID3D10QUERY_GETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader bReader = new BinaryReader(input);

            ID3D10QUERY_GETPRIVATEDATA pPayload = new ID3D10QUERY_GETPRIVATEDATA(); 

        	UInt64 value = 0;
		    Load(ref value, bReader);
		    pPayload.ParentId = (UInt32)value;

		    UInt64 value1 = 0;
		    Load(ref value1, bReader);
		    pPayload.ObjectId = (UInt32)value1;

            Load(ref pPayload.Return, bReader);

            // Fields after the guid are found purely by position, so LoadGUID must consume exactly
            // the bytes EncodeGUID writes.
            pPayload.guid = LoadGUID(bReader);

            Load(ref pPayload.pDataSize, bReader);

            Load(ref pPayload.pData, bReader);

            return pPayload;		
        }
        /// <summary>
        /// Must write Return, guid, pDataSize and pData in that order to line up with
        /// LoadID3D10QUERY_GETPRIVATEDATA.
        /// </summary>
        public static byte[] EncodeID3D10QUERY_GETPRIVATEDATA(ID3D10QUERY_GETPRIVATEDATA in_pObject)
        {
	    
    	    byte[] ret = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(ret, 0, ret.Length);

            BinaryWriter bWriter = new BinaryWriter(output);
            bWriter.Write((UInt64)in_pObject.ParentId);
            bWriter.Write((UInt64)in_pObject.ObjectId);        

		    bWriter.Write(in_pObject.Return); 

	        // EncodeGUID shares the writer, so the guid bytes land between Return and pDataSize.
	        EncodeGUID(bWriter, in_pObject.guid);

		    bWriter.Write(in_pObject.pDataSize); 

		    bWriter.Write(in_pObject.pData); 

            return ret;
        }
        /// <summary>
        /// Order is the ids, Return, riid, then ppvObject, which, like the ids, is stored as 8
        /// bytes and truncated to 32 bits on load.
        /// </summary>
        public static ID3D10QUERY_QUERYINTERFACE LoadID3D10QUERY_QUERYINTERFACE(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader bReader = new BinaryReader(input);

            ID3D10QUERY_QUERYINTERFACE pPayload = new ID3D10QUERY_QUERYINTERFACE(); 

        	UInt64 value = 0;
		    Load(ref value, bReader);
		    pPayload.ParentId = (UInt32)value;

		    UInt64 value1 = 0;
		    Load(ref value1, bReader);
		    pPayload.ObjectId = (UInt32)value1;

            Load(ref pPayload.Return, bReader);

            // riid is read before ppvObject; swapping them would misread both, since both are
            // positional.
            pPayload.riid = LoadGUID(bReader);

            UInt64 value2 = 0;
            Load(ref value2, bReader);
            pPayload.ppvObject = (UInt32)value2; // We're storing the address of the pointer to the COM object.

            return pPayload;		
        }
        public static byte[] EncodeID3D10QUERY_QUERYINTERFACE(ID3D10QUERY_QUERYINTERFACE in_pObject)
        {
	    
    	    byte[] ret = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(ret, 0, ret.Length);

            BinaryWriter bWriter = new BinaryWriter(output);
            bWriter.Write((UInt64)in_pObject.ParentId);
            bWriter.Write((UInt64)in_pObject.ObjectId);        

		    bWriter.Write(in_pObject.Return); 

	        EncodeGUID(bWriter, in_pObject.riid);

            // ppvObject is widened to 8 bytes so the loader's UInt64 read stays aligned.
            bWriter.Write((UInt64)in_pObject.ppvObject);        

            return ret;
        }
        /// <summary>
        /// Same three-field layout as GETDATASIZE: the ids and Return.
        /// </summary>
        public static ID3D10QUERY_RELEASE LoadID3D10QUERY_RELEASE(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader bReader = new BinaryReader(input);

            ID3D10QUERY_RELEASE pPayload = new ID3D10QUERY_RELEASE(); 

        	UInt64 value = 0;
		    Load(ref value, bReader);
		    pPayload.ParentId = (UInt32)value;

		    UInt64 value1 = 0;
		    Load(ref value1, bReader);
		    pPayload.ObjectId = (UInt32)value1;

            Load(ref pPayload.Return, bReader);

            return pPayload;		
        }
        public static byte[] EncodeID3D10QUERY_RELEASE(ID3D10QUERY_RELEASE in_pObject)
        {
	    
    	    byte[] ret = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(ret, 0, ret.Length);

            BinaryWriter bWriter = new BinaryWriter(output);
            bWriter.Write((UInt64)in_pObject.ParentId);
            bWriter.Write((UInt64)in_pObject.ObjectId);        

		    bWriter.Write(in_pObject.Return); 

            return ret;
        }
        /// <summary>
        /// Same sequence as GETPRIVATEDATA, with the size field named DataSize instead of
        /// pDataSize.
        /// </summary>
        public static ID3D10QUERY_SETPRIVATEDATA LoadID3D10QUERY_SETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader bReader = new BinaryReader(input);

            ID3D10QUERY_SETPRIVATEDATA pPayload = new ID3D10QUERY_SETPRIVATEDATA(); 

        	UInt64 value = 0;
		    Load(ref value, bReader);
		    pPayload.ParentId = (UInt32)value;

		    UInt64 value1 = 0;
		    Load(ref value1, bReader);
		    pPayload.ObjectId = (UInt32)value1;

            Load(ref pPayload.Return, bReader);

            pPayload.guid = LoadGUID(bReader);

            Load(ref pPayload.DataSize, bReader);

            // pData is always present here; there is no flag guarding it.
            Load(ref pPayload.pData, bReader);

            return pPayload;		
        }
        public static byte[] EncodeID3D10QUERY_SETPRIVATEDATA(ID3D10QUERY_SETPRIVATEDATA in_pObject)
        {
	    
    	    byte[] ret = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(ret, 0, ret.Length);

            BinaryWriter bWriter = new BinaryWriter(output);
            bWriter.Write((UInt64)in_pObject.ParentId);
            bWriter.Write((UInt64)in_pObject.ObjectId);        

		    bWriter.Write(in_pObject.Return); 

	        EncodeGUID(bWriter, in_pObject.guid);

		    bWriter.Write(in_pObject.DataSize); 

		    bWriter.Write(in_pObject.pData); 

            return ret;
        }
        /// <summary>
        /// No size field: pData follows the guid directly.
        /// </summary>
        public static ID3D10QUERY_SETPRIVATEDATAINTERFACE LoadID3D10QUERY_SETPRIVATEDATAINTERFACE(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader bReader = new BinaryReader(input);

            ID3D10QUERY_SETPRIVATEDATAINTERFACE pPayload = new ID3D10QUERY_SETPRIVATEDATAINTERFACE(); 

        	UInt64 value = 0;
		    Load(ref value, bReader);
		    pPayload.ParentId = (UInt32)value;

		    UInt64 value1 = 0;
		    Load(ref value1, bReader);
		    pPayload.ObjectId = (UInt32)value1;

            Load(ref pPayload.Return, bReader);

            pPayload.guid = LoadGUID(bReader);

            Load(ref pPayload.pData, bReader);

            return pPayload;		
        }
        public static byte[] EncodeID3D10QUERY_SETPRIVATEDATAINTERFACE(ID3D10QUERY_SETPRIVATEDATAINTERFACE in_pObject)
        {
	    
    	    byte[] ret = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(ret, 0, ret.Length);

            BinaryWriter bWriter = new BinaryWriter(output);
            bWriter.Write((UInt64)in_pObject.ParentId);
            bWriter.Write((UInt64)in_pObject.ObjectId);        

		    bWriter.Write(in_pObject.Return); 

	        EncodeGUID(bWriter, in_pObject.guid);

            // The BinaryWriter overload for pData's type sets its width, and the matching Load
            // overload in the loader must consume the same number of bytes.
            bWriter.Write(in_pObject.pData);        

            return ret;
        }
        /// <summary>
        /// Ids plus Return, identical in shape to LoadID3D10QUERY_RELEASE.
        /// </summary>
        public static ID3D10RASTERIZERSTATE_ADDREF LoadID3D10RASTERIZERSTATE_ADDREF(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader bReader = new BinaryReader(input);

            ID3D10RASTERIZERSTATE_ADDREF pPayload = new ID3D10RASTERIZERSTATE_ADDREF(); 

        	UInt64 value = 0;
		    Load(ref value, bReader);
		    pPayload.ParentId = (UInt32)value;

		    UInt64 value1 = 0;
		    Load(ref value1, bReader);
		    pPayload.ObjectId = (UInt32)value1;

            Load(ref pPayload.Return, bReader);

            return pPayload;		
        }
        public static byte[] EncodeID3D10RASTERIZERSTATE_ADDREF(ID3D10RASTERIZERSTATE_ADDREF in_pObject)
        {
	    
    	    byte[] ret = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(ret, 0, ret.Length);

            BinaryWriter bWriter = new BinaryWriter(output);
            bWriter.Write((UInt64)in_pObject.ParentId);
            bWriter.Write((UInt64)in_pObject.ObjectId);        

		    bWriter.Write(in_pObject.Return); 

            return ret;
        }
        /// <summary>
        /// The rasterizer descriptor is optional behind a one-byte flag and is decoded on the
        /// shared reader when present.
        /// </summary>
        public static ID3D10RASTERIZERSTATE_GETDESC LoadID3D10RASTERIZERSTATE_GETDESC(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader bReader = new BinaryReader(input);

            ID3D10RASTERIZERSTATE_GETDESC pPayload = new ID3D10RASTERIZERSTATE_GETDESC(); 

        	UInt64 value = 0;
		    Load(ref value, bReader);
		    pPayload.ParentId = (UInt32)value;

		    UInt64 value1 = 0;
		    Load(ref value1, bReader);
		    pPayload.ObjectId = (UInt32)value1;

            // A false flag leaves pDesc at its default.
            pPayload.bpDescPtr = bReader.ReadBoolean();
            if(pPayload.bpDescPtr)
		        pPayload.pDesc = LoadD3D10_RASTERIZER_DESC(bReader);

            return pPayload;		
        }
        public static byte[] EncodeID3D10RASTERIZERSTATE_GETDESC(ID3D10RASTERIZERSTATE_GETDESC in_pObject)
        {
	    
    	    byte[] ret = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(ret, 0, ret.Length);

            BinaryWriter bWriter = new BinaryWriter(output);
            bWriter.Write((UInt64)in_pObject.ParentId);
            bWriter.Write((UInt64)in_pObject.ObjectId);        

            bWriter.Write(in_pObject.bpDescPtr);

            // pDesc is passed to the encoder only when the flag is set, mirroring the conditional
            // read.
            if (in_pObject.bpDescPtr)
        		EncodeD3D10_RASTERIZER_DESC(bWriter, in_pObject.pDesc);

            return ret;
        }
        /// <summary>
        /// ppDevice follows the ids as an 8-byte value, cut to 32 bits like the ids.
        /// </summary>
        public static ID3D10RASTERIZERSTATE_GETDEVICE LoadID3D10RASTERIZERSTATE_GETDEVICE(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader bReader = new BinaryReader(input);

            ID3D10RASTERIZERSTATE_GETDEVICE pPayload = new ID3D10RASTERIZERSTATE_GETDEVICE(); 

        	UInt64 value = 0;
		    Load(ref value, bReader);
		    pPayload.ParentId = (UInt32)value;

		    UInt64 value1 = 0;
		    Load(ref value1, bReader);
		    pPayload.ObjectId = (UInt32)value1;

		    UInt64 value2 = 0;
		    Load(ref value2, bReader);
		    pPayload.ppDevice = (UInt32)value2;

            return pPayload;		
        }
        /// <summary>
        /// Writes exactly 24 bytes: two ids and ppDevice, 8 bytes each.
        /// </summary>
        public static byte[] EncodeID3D10RASTERIZERSTATE_GETDEVICE(ID3D10RASTERIZERSTATE_GETDEVICE in_pObject)
        {
	    
    	    byte[] ret = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(ret, 0, ret.Length);

            BinaryWriter bWriter = new BinaryWriter(output);
            bWriter.Write((UInt64)in_pObject.ParentId);
            bWriter.Write((UInt64)in_pObject.ObjectId);        

            bWriter.Write((UInt64)in_pObject.ppDevice);        

            return ret;
        }
        /// <summary>
        /// Same field order as the query GETPRIVATEDATA payload: ids, Return, guid, pDataSize,
        /// pData.
        /// </summary>
        public static ID3D10RASTERIZERSTATE_GETPRIVATEDATA LoadID3D10RASTERIZERSTATE_GETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader bReader = new BinaryReader(input);

            ID3D10RASTERIZERSTATE_GETPRIVATEDATA pPayload = new ID3D10RASTERIZERSTATE_GETPRIVATEDATA(); 

        	UInt64 value = 0;
		    Load(ref value, bReader);
		    pPayload.ParentId = (UInt32)value;

		    UInt64 value1 = 0;
		    Load(ref value1, bReader);
		    pPayload.ObjectId = (UInt32)value1;

            Load(ref pPayload.Return, bReader);

            pPayload.guid = LoadGUID(bReader);

            Load(ref pPayload.pDataSize, bReader);

            Load(ref pPayload.pData, bReader);

            return pPayload;		
        }
        /// <summary>
        /// Order must match LoadID3D10RASTERIZERSTATE_GETPRIVATEDATA, since every field is
        /// positional.
        /// </summary>
        public static byte[] EncodeID3D10RASTERIZERSTATE_GETPRIVATEDATA(ID3D10RASTERIZERSTATE_GETPRIVATEDATA in_pObject)
        {
	    
    	    byte[] ret = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(ret, 0, ret.Length);

            BinaryWriter bWriter = new BinaryWriter(output);
            bWriter.Write((UInt64)in_pObject.ParentId);
            bWriter.Write((UInt64)in_pObject.ObjectId);        

		    bWriter.Write(in_pObject.Return); 

	        EncodeGUID(bWriter, in_pObject.guid);

		    bWriter.Write(in_pObject.pDataSize); 

		    bWriter.Write(in_pObject.pData); 

            return ret;
        }
        /// <summary>
        /// ids, Return, riid, then ppvObject as an 8-byte value truncated to 32 bits.
        /// </summary>
        public static ID3D10RASTERIZERSTATE_QUERYINTERFACE LoadID3D10RASTERIZERSTATE_QUERYINTERFACE(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader bReader = new BinaryReader(input);

            ID3D10RASTERIZERSTATE_QUERYINTERFACE pPayload = new ID3D10RASTERIZERSTATE_QUERYINTERFACE(); 

        	UInt64 value = 0;
		    Load(ref value, bReader);
		    pPayload.ParentId = (UInt32)value;

		    UInt64 value1 = 0;
		    Load(ref value1, bReader);
		    pPayload.ObjectId = (UInt32)value1;

            Load(ref pPayload.Return, bReader);

            pPayload.riid = LoadGUID(bReader);

            UInt64 value2 = 0;
            Load(ref value2, bReader);
            pPayload.ppvObject = (UInt32)value2; // We're storing the address of the pointer to the COM object.

            return pPayload;		
        }
        public static byte[] EncodeID3D10RASTERIZERSTATE_QUERYINTERFACE(ID3D10RASTERIZERSTATE_QUERYINTERFACE in_pObject)
        {
	    
    	    byte[] ret = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(ret, 0, ret.Length);

            BinaryWriter bWriter = new BinaryWriter(output);
            bWriter.Write((UInt64)in_pObject.ParentId);
            bWriter.Write((UInt64)in_pObject.ObjectId);        

		    bWriter.Write(in_pObject.Return); 

	        EncodeGUID(bWriter, in_pObject.riid);

            // Widened to 8 bytes to match the UInt64 read in the loader.
            bWriter.Write((UInt64)in_pObject.ppvObject);        

            return ret;
        }
        /// <summary>
        /// Ids plus Return only.
        /// </summary>
        public static ID3D10RASTERIZERSTATE_RELEASE LoadID3D10RASTERIZERSTATE_RELEASE(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader bReader = new BinaryReader(input);

            ID3D10RASTERIZERSTATE_RELEASE pPayload = new ID3D10RASTERIZERSTATE_RELEASE(); 

        	UInt64 value = 0;
		    Load(ref value, bReader);
		    pPayload.ParentId = (UInt32)value;

		    UInt64 value1 = 0;
		    Load(ref value1, bReader);
		    pPayload.ObjectId = (UInt32)value1;

            Load(ref pPayload.Return, bReader);

            return pPayload;		
        }
        public static byte[] EncodeID3D10RASTERIZERSTATE_RELEASE(ID3D10RASTERIZERSTATE_RELEASE in_pObject)
        {
	    
    	    byte[] ret = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(ret, 0, ret.Length);

            BinaryWriter bWriter = new BinaryWriter(output);
            bWriter.Write((UInt64)in_pObject.ParentId);
            bWriter.Write((UInt64)in_pObject.ObjectId);        

		    bWriter.Write(in_pObject.Return); 

            return ret;
        }
        /// <summary>
        /// ids, Return, guid, DataSize, then pData, with no presence flag.
        /// </summary>
        public static ID3D10RASTERIZERSTATE_SETPRIVATEDATA LoadID3D10RASTERIZERSTATE_SETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader bReader = new BinaryReader(input);

            ID3D10RASTERIZERSTATE_SETPRIVATEDATA pPayload = new ID3D10RASTERIZERSTATE_SETPRIVATEDATA(); 

        	UInt64 value = 0;
		    Load(ref value, bReader);
		    pPayload.ParentId = (UInt32)value;

		    UInt64 value1 = 0;
		    Load(ref value1, bReader);
		    pPayload.ObjectId = (UInt32)value1;

            Load(ref pPayload.Return, bReader);

            pPayload.guid = LoadGUID(bReader);

            Load(ref pPayload.DataSize, bReader);

            Load(ref pPayload.pData, bReader);

            return pPayload;		
        }
        public static byte[] EncodeID3D10RASTERIZERSTATE_SETPRIVATEDATA(ID3D10RASTERIZERSTATE_SETPRIVATEDATA in_pObject)
        {
	    
    	    byte[] ret = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(ret, 0, ret.Length);

            BinaryWriter bWriter = new BinaryWriter(output);
            bWriter.Write((UInt64)in_pObject.ParentId);
            bWriter.Write((UInt64)in_pObject.ObjectId);        

		    bWriter.Write(in_pObject.Return); 

	        EncodeGUID(bWriter, in_pObject.guid);

		    bWriter.Write(in_pObject.DataSize); 

		    bWriter.Write(in_pObject.pData); 

            return ret;
        }
        /// <summary>
        /// ids, Return, guid, then pData; there is no size field before pData.
        /// </summary>
        public static ID3D10RASTERIZERSTATE_SETPRIVATEDATAINTERFACE LoadID3D10RASTERIZERSTATE_SETPRIVATEDATAINTERFACE(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader bReader = new BinaryReader(input);

            ID3D10RASTERIZERSTATE_SETPRIVATEDATAINTERFACE pPayload = new ID3D10RASTERIZERSTATE_SETPRIVATEDATAINTERFACE(); 

        	UInt64 value = 0;
		    Load(ref value, bReader);
		    pPayload.ParentId = (UInt32)value;

		    UInt64 value1 = 0;
		    Load(ref value1, bReader);
		    pPayload.ObjectId = (UInt32)value1;

            Load(ref pPayload.Return, bReader);

            pPayload.guid = LoadGUID(bReader);

            Load(ref pPayload.pData, bReader);

            return pPayload;		
        }
        public static byte[] EncodeID3D10RASTERIZERSTATE_SETPRIVATEDATAINTERFACE(ID3D10RASTERIZERSTATE_SETPRIVATEDATAINTERFACE in_pObject)
        {
	    
    	    byte[] ret = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(ret, 0, ret.Length);

            BinaryWriter bWriter = new BinaryWriter(output);
            bWriter.Write((UInt64)in_pObject.ParentId);
            bWriter.Write((UInt64)in_pObject.ObjectId);        

		    bWriter.Write(in_pObject.Return); 

	        EncodeGUID(bWriter, in_pObject.guid);

            // pData's width is fixed by its type, with no size field in this layout.
            bWriter.Write(in_pObject.pData);        

            return ret;
        }
        /// <summary>
        /// Ids plus Return, the same shape as the other ADDREF and RELEASE payloads.
        /// </summary>
        public static ID3D10RENDERTARGETVIEW_ADDREF LoadID3D10RENDERTARGETVIEW_ADDREF(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader bReader = new BinaryReader(input);

            ID3D10RENDERTARGETVIEW_ADDREF pPayload = new ID3D10RENDERTARGETVIEW_ADDREF(); 

        	UInt64 value = 0;
		    Load(ref value, bReader);
		    pPayload.ParentId = (UInt32)value;

		    UInt64 value1 = 0;
		    Load(ref value1, bReader);
		    pPayload.ObjectId = (UInt32)value1;

            Load(ref pPayload.Return, bReader);

            return pPayload;		
        }
        public static byte[] EncodeID3D10RENDERTARGETVIEW_ADDREF(ID3D10RENDERTARGETVIEW_ADDREF in_pObject)
        {
	    
    	    byte[] ret = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(ret, 0, ret.Length);

            BinaryWriter bWriter = new BinaryWriter(output);
            bWriter.Write((UInt64)in_pObject.ParentId);
            bWriter.Write((UInt64)in_pObject.ObjectId);        

		    bWriter.Write(in_pObject.Return); 

            return ret;
        }
        /// <summary>
        /// LoadD3D10_RENDER_TARGET_VIEW_DESC needs the view dimension as an argument, so the loader
        /// reads it ahead of decoding the descriptor.
        /// </summary>
        public static ID3D10RENDERTARGETVIEW_GETDESC LoadID3D10RENDERTARGETVIEW_GETDESC(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader bReader = new BinaryReader(input);

            ID3D10RENDERTARGETVIEW_GETDESC pPayload = new ID3D10RENDERTARGETVIEW_GETDESC(); 

        	UInt64 value = 0;
		    Load(ref value, bReader);
		    pPayload.ParentId = (UInt32)value;

		    UInt64 value1 = 0;
		    Load(ref value1, bReader);
		    pPayload.ObjectId = (UInt32)value1;

            pPayload.bpDescPtr = bReader.ReadBoolean();
            // With the flag set, a second stream opens at byte 17, past the 8-byte ParentId,
            // 8-byte ObjectId and 1-byte flag the encoder writes, so it sees the descriptor's
            // start without moving bReader.
            if(pPayload.bpDescPtr) {
                //need to get ViewDimension
                MemoryStream viewDimensionStream = new MemoryStream(in_Data, 1 + 16, in_Data.Length - (1 + 16));
                BinaryReader viewDimensionReader = new BinaryReader(viewDimensionStream);
                // The first UInt32 of the descriptor is skipped, and the second, bytes 21 to 24 of
                // in_Data, is taken as the view dimension. For a 40-byte buffer the peek stream
                // covers bytes 17 to 39. A flagged buffer shorter than 25 bytes makes these reads
                // throw EndOfStreamException.
                viewDimensionReader.ReadUInt32();

		        // bReader is still at byte 17 because the peek used its own stream, so the
		        // descriptor decoder starts at the descriptor's first byte.
		        pPayload.pDesc = LoadD3D10_RENDER_TARGET_VIEW_DESC(bReader, viewDimensionReader.ReadUInt32());
            }

            return pPayload;		
        }
        /// <summary>
        /// ViewDimension is passed separately to EncodeD3D10_RENDER_TARGET_VIEW_DESC, mirroring the
        /// extra argument the loader gives LoadD3D10_RENDER_TARGET_VIEW_DESC.
        /// </summary>
        public static byte[] EncodeID3D10RENDERTARGETVIEW_GETDESC(ID3D10RENDERTARGETVIEW_GETDESC in_pObject)
        {
    	    byte[] ret = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(ret, 0, ret.Length);

            BinaryWriter bWriter = new BinaryWriter(output);
            bWriter.Write((UInt64)in_pObject.ParentId);
            bWriter.Write((UInt64)in_pObject.ObjectId);        

            bWriter.Write(in_pObject.bpDescPtr);

            // pDesc is read only when the flag is set, so an unset descriptor with the flag
            // cleared is never touched.
            if (in_pObject.bpDescPtr)
            {
				//encode with view dimension
				EncodeD3D10_RENDER_TARGET_VIEW_DESC(bWriter, in_pObject.pDesc, (uint)in_pObject.pDesc.ViewDimension);
			}
            // Any space EncodeSize reserves beyond the bytes written stays zero in the returned
            // array.
            return ret;
        }
    }
}
