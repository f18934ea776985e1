/*
 * Converts recorded info-queue call records between their in-memory objects and a flat byte
 * layout. Each Load method reads a byte array back into a new record, and each Encode method
 * writes a record into a fresh array whose size is the record's EncodeSize. Every record starts
 * with ParentId and ObjectId, each written as a 64-bit value. Most records follow those with
 * Return, and some then add call arguments: an enum as a 32-bit value, an enable flag, a GUID, or
 * filter data behind one-byte presence flags. Each Load must read fields in exactly the order its
 * Encode writes them, and loading narrows both ids back to uint.
 */
using System;

using System.IO;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
	    //--------------------------------------------------------
	    // Method: EncodeID3D10INFOQUEUE_GETNUMSTOREDMESSAGES
	    //--------------------------------------------------------
	    public static byte[] EncodeID3D10INFOQUEUE_GETNUMSTOREDMESSAGES(ID3D10INFOQUEUE_GETNUMSTOREDMESSAGES in_pObject)
	    {
		    // The buffer is exactly EncodeSize bytes, and a MemoryStream built over an existing
		    // array cannot grow. A write past the end throws NotSupportedException instead of
		    // resizing. If EncodeSize is larger than the fields written, the extra tail bytes stay
		    // zero.
		    byte[] Buffer = new byte[in_pObject.EncodeSize];
		    MemoryStream MemoryStreamObject = new MemoryStream(Buffer, 0, Buffer.Length);
		    BinaryWriter BinaryWriterObject = new BinaryWriter(MemoryStreamObject);

            // ParentId goes out through a 64-bit local, so it always takes 8 bytes whatever the
            // field's own width. With ObjectId that gives the 16-byte prefix that each Load method
            // here reads back into a UInt64 local.
            ulong Value = in_pObject.ParentId;
            BinaryWriterObject.Write(Value);

            Value = in_pObject.ObjectId;
            BinaryWriterObject.Write(Value);

		    // Return is written with the BinaryWriter overload that matches its type. The Load
		    // side reads it with Load(ref Return), so both must agree on its width, or every field
		    // after it would be read from the wrong offset.
		    BinaryWriterObject.Write(in_pObject.Return);

		    // Returns the whole EncodeSize array rather than only the bytes written, so any
		    // unwritten tail goes with it.
		    return Buffer;
	    }
	    //--------------------------------------------------------
	    // Method: LoadID3D10INFOQUEUE_GETNUMSTOREDMESSAGESALLOWEDBYRETRIEVALFILTER
	    //--------------------------------------------------------
	    public static ID3D10INFOQUEUE_GETNUMSTOREDMESSAGESALLOWEDBYRETRIEVALFILTER LoadID3D10INFOQUEUE_GETNUMSTOREDMESSAGESALLOWEDBYRETRIEVALFILTER(byte[] in_Data)
	    {
		    // The reader walks in_Data from offset 0 in the same order the Encode method writes:
		    // two 64-bit ids, then Return. Nothing else is stored for this call, and any bytes
		    // after Return are never read.
		    MemoryStream	MemoryStreamObject	= new MemoryStream(in_Data, 0, in_Data.Length);
		    BinaryReader	BinaryReaderObject	= new BinaryReader(MemoryStreamObject);
    		
		    ID3D10INFOQUEUE_GETNUMSTOREDMESSAGESALLOWEDBYRETRIEVALFILTER ID3D10ObjectData	= new ID3D10INFOQUEUE_GETNUMSTOREDMESSAGESALLOWEDBYRETRIEVALFILTER();
		    // D3DObject is reused as scratch space for both ids. Each (uint) cast keeps only the
		    // low 32 bits, so a stored id of 0x100000005 loads as 5.
		    UInt64 D3DObject = 0;
		    Load(ref D3DObject, BinaryReaderObject);
		    ID3D10ObjectData.ParentId		= (uint)D3DObject;
		    Load(ref D3DObject, BinaryReaderObject);
		    ID3D10ObjectData.ObjectId		= (uint)D3DObject;
		    // Return is loaded straight into the record's field by reference, so no scratch value
		    // or cast is involved for it.
		    Load(ref ID3D10ObjectData.Return,	BinaryReaderObject);
    		
		    return ID3D10ObjectData;
	    }
	    //--------------------------------------------------------
	    // Method: EncodeID3D10INFOQUEUE_GETNUMSTOREDMESSAGESALLOWEDBYRETRIEVALFILTER
	    //--------------------------------------------------------
	    public static byte[] EncodeID3D10INFOQUEUE_GETNUMSTOREDMESSAGESALLOWEDBYRETRIEVALFILTER(ID3D10INFOQUEUE_GETNUMSTOREDMESSAGESALLOWEDBYRETRIEVALFILTER in_pObject)
	    {
		    // The layout is the same as the other Return-only records: 8 bytes ParentId, 8 bytes
		    // ObjectId, then Return.
		    byte[] Buffer = new byte[in_pObject.EncodeSize];
		    MemoryStream MemoryStreamObject = new MemoryStream(Buffer, 0, Buffer.Length);
		    BinaryWriter BinaryWriterObject = new BinaryWriter(MemoryStreamObject);

            // UInt64 and ulong name the same type, so this prefix is byte-for-byte the same as in
            // the method above.
            UInt64 D3DObject = in_pObject.ParentId;
            BinaryWriterObject.Write(D3DObject);

            D3DObject = in_pObject.ObjectId;
            BinaryWriterObject.Write(D3DObject);

		    BinaryWriterObject.Write(in_pObject.Return);

		    return Buffer;
	    }
	    //--------------------------------------------------------
	    // Method: LoadID3D10INFOQUEUE_GETRETRIEVALFILTER
	    //--------------------------------------------------------
	    public static ID3D10INFOQUEUE_GETRETRIEVALFILTER LoadID3D10INFOQUEUE_GETRETRIEVALFILTER(byte[] in_Data)
	    {
		    // Index becomes the number of filter elements to read. It is only computed when
		    // bpFilterPtr is true, and stays 0 otherwise.
		    uint Index = 0;

		    MemoryStream	MemoryStreamObject	= new MemoryStream(in_Data, 0, in_Data.Length);
		    BinaryReader	BinaryReaderObject	= new BinaryReader(MemoryStreamObject);
    		
		    ID3D10INFOQUEUE_GETRETRIEVALFILTER ID3D10ObjectData	= new ID3D10INFOQUEUE_GETRETRIEVALFILTER();
		    UInt64 D3DObject = 0;
		    Load(ref D3DObject, BinaryReaderObject);
		    ID3D10ObjectData.ParentId		= (uint)D3DObject;
		    Load(ref D3DObject, BinaryReaderObject);
		    ID3D10ObjectData.ObjectId		= (uint)D3DObject;
		    Load(ref ID3D10ObjectData.Return,	BinaryReaderObject);

            // Each optional field is preceded by a one-byte presence flag, read with ReadBoolean.
            // The value follows only when the flag is true. A false flag leaves pFilterByteLength
            // at its default and consumes no further bytes. If the data ends here, ReadBoolean
            // throws EndOfStreamException.
            ID3D10ObjectData.bpFilterByteLengthPtr = BinaryReaderObject.ReadBoolean();
            if (ID3D10ObjectData.bpFilterByteLengthPtr) Load(ref ID3D10ObjectData.pFilterByteLength, BinaryReaderObject);

            // The array's presence flag comes after the optional length, and it is checked on its
            // own. If only bpFilterPtr is set, the length term below is 0 and no elements are
            // read.
            ID3D10ObjectData.bpFilterPtr = BinaryReaderObject.ReadBoolean();
            if (ID3D10ObjectData.bpFilterPtr)
            {
                // The cast covers the whole conditional, and only then is the result divided by
                // the element EncodeSize. So with a stored length the count comes back to
                // pFilterByteLength itself: a value of 3 gives 3 × EncodeSize / EncodeSize = 3.
                // Without a stored length the numerator is 0 and the count is 0.
                Index = (uint)(ID3D10ObjectData.bpFilterByteLengthPtr ? ID3D10ObjectData.pFilterByteLength * D3D10_INFO_QUEUE_FILTER.EncodeSize : 0) / D3D10_INFO_QUEUE_FILTER.EncodeSize;

                // A new array of exactly Index elements is created before LoadArray fills it. When
                // Index is 0 the record still gets a non-null, empty array, and LoadArray is asked
                // for zero elements.
                ID3D10ObjectData.pFilter = new D3D10_INFO_QUEUE_FILTER[Index];
                LoadArray(ref ID3D10ObjectData.pFilter, Index, BinaryReaderObject);
            }

		    return ID3D10ObjectData;
	    }
	    //--------------------------------------------------------
	    // Method: EncodeID3D10INFOQUEUE_GETRETRIEVALFILTER
	    //--------------------------------------------------------
	    public static byte[] EncodeID3D10INFOQUEUE_GETRETRIEVALFILTER(ID3D10INFOQUEUE_GETRETRIEVALFILTER in_pObject)
	    {
		    // The buffer must have room for the optional length and all Index filter elements
		    // whenever their flags are set. Otherwise the fixed-size stream throws partway
		    // through.
		    byte[]			Buffer = new byte[in_pObject.EncodeSize];
            uint Index = 0;
		    MemoryStream	MemoryStreamObject = new MemoryStream(Buffer, 0, Buffer.Length);
		    BinaryWriter	BinaryWriterObject = new BinaryWriter(MemoryStreamObject);

            // Uses the same 16-byte id prefix as every other Encode method in the class.
            UInt64 D3DObject = in_pObject.ParentId;
            BinaryWriterObject.Write(D3DObject);

            D3DObject = in_pObject.ObjectId;
            BinaryWriterObject.Write(D3DObject);

		    BinaryWriterObject.Write(in_pObject.Return);

            // The order is: flag, optional length, flag, optional array. This is the order
            // LoadID3D10INFOQUEUE_GETRETRIEVALFILTER consumes them in, so any change must be made
            // on both sides.
            BinaryWriterObject.Write(in_pObject.bpFilterByteLengthPtr);
            // The length is written only under its flag. With the flag false, the next byte in the
            // stream is the array's presence flag.
            if (in_pObject.bpFilterByteLengthPtr) BinaryWriterObject.Write(in_pObject.pFilterByteLength);

            BinaryWriterObject.Write(in_pObject.bpFilterPtr);
            if (in_pObject.bpFilterPtr)
            {
                // This is the same count formula as on the Load side, so both directions agree on
                // how many elements follow. EncodeArray receives this count next to pFilter, so
                // the count, not pFilter's own length, is what the caller passes as the number to
                // write.
                Index = (uint)(in_pObject.bpFilterByteLengthPtr ? in_pObject.pFilterByteLength * D3D10_INFO_QUEUE_FILTER.EncodeSize : 0) / D3D10_INFO_QUEUE_FILTER.EncodeSize;

                EncodeArray(BinaryWriterObject, in_pObject.pFilter, Index);
            }

		    return Buffer;
	    }
	    //--------------------------------------------------------
	    // Method: LoadID3D10INFOQUEUE_GETRETRIEVALFILTERSTACKSIZE
	    //--------------------------------------------------------
	    public static ID3D10INFOQUEUE_GETRETRIEVALFILTERSTACKSIZE LoadID3D10INFOQUEUE_GETRETRIEVALFILTERSTACKSIZE(byte[] in_Data)
	    {
		    // This stack-size record holds only the id prefix and Return. Reading stops after
		    // Return, and trailing bytes in in_Data are ignored.
		    MemoryStream	MemoryStreamObject	= new MemoryStream(in_Data, 0, in_Data.Length);
		    BinaryReader	BinaryReaderObject	= new BinaryReader(MemoryStreamObject);
    		
		    ID3D10INFOQUEUE_GETRETRIEVALFILTERSTACKSIZE ID3D10ObjectData	= new ID3D10INFOQUEUE_GETRETRIEVALFILTERSTACKSIZE();
		    UInt64 D3DObject = 0;
		    Load(ref D3DObject, BinaryReaderObject);
		    ID3D10ObjectData.ParentId		= (uint)D3DObject;
		    Load(ref D3DObject, BinaryReaderObject);
		    ID3D10ObjectData.ObjectId		= (uint)D3DObject;
		    // Return is the last field. There are no presence flags or arguments in this layout.
		    Load(ref ID3D10ObjectData.Return,	BinaryReaderObject);
    		
		    return ID3D10ObjectData;
	    }
	    //--------------------------------------------------------
	    // Method: EncodeID3D10INFOQUEUE_GETRETRIEVALFILTERSTACKSIZE
	    //--------------------------------------------------------
	    public static byte[] EncodeID3D10INFOQUEUE_GETRETRIEVALFILTERSTACKSIZE(ID3D10INFOQUEUE_GETRETRIEVALFILTERSTACKSIZE in_pObject)
	    {
		    // Encoding mirrors the Load above: 16 id bytes, then Return, with nothing after it.
		    byte[] Buffer = new byte[in_pObject.EncodeSize];
		    MemoryStream MemoryStreamObject = new MemoryStream(Buffer, 0, Buffer.Length);
		    BinaryWriter BinaryWriterObject = new BinaryWriter(MemoryStreamObject);

            UInt64 D3DObject = in_pObject.ParentId;
            BinaryWriterObject.Write(D3DObject);

            D3DObject = in_pObject.ObjectId;
            BinaryWriterObject.Write(D3DObject);

		    BinaryWriterObject.Write(in_pObject.Return);

		    return Buffer;
	    }
	    //--------------------------------------------------------
	    // Method: LoadID3D10INFOQUEUE_GETSTORAGEFILTER
	    //--------------------------------------------------------
	    public static ID3D10INFOQUEUE_GETSTORAGEFILTER LoadID3D10INFOQUEUE_GETSTORAGEFILTER(byte[] in_Data)
	    {
		    // The storage-filter layout matches the retrieval-filter one exactly, so Index plays
		    // the same role: the element count, left at 0 without an array.
		    uint Index = 0;

		    MemoryStream	MemoryStreamObject	= new MemoryStream(in_Data, 0, in_Data.Length);
		    BinaryReader	BinaryReaderObject	= new BinaryReader(MemoryStreamObject);
    		
		    ID3D10INFOQUEUE_GETSTORAGEFILTER ID3D10ObjectData	= new ID3D10INFOQUEUE_GETSTORAGEFILTER();
		    UInt64 D3DObject = 0;
		    // Same id prefix: two 64-bit reads narrowed to uint.
		    Load(ref D3DObject, BinaryReaderObject);
		    ID3D10ObjectData.ParentId		= (uint)D3DObject;
		    Load(ref D3DObject, BinaryReaderObject);
		    ID3D10ObjectData.ObjectId		= (uint)D3DObject;
		    Load(ref ID3D10ObjectData.Return,	BinaryReaderObject);

            // This is the one-byte flag guarding the optional length. A true flag means the length
            // value follows immediately.
            ID3D10ObjectData.bpFilterByteLengthPtr = BinaryReaderObject.ReadBoolean();
            if (ID3D10ObjectData.bpFilterByteLengthPtr) Load(ref ID3D10ObjectData.pFilterByteLength, BinaryReaderObject);

            // This is the second flag, for the filter array. It is read whether or not the length
            // was present, so both flag bytes are always in the payload.
            ID3D10ObjectData.bpFilterPtr = BinaryReaderObject.ReadBoolean();
            if (ID3D10ObjectData.bpFilterPtr)
            {
                // The count arithmetic is the same as in the retrieval-filter Load. For example, a
                // stored length of 2 yields 2, and a missing length yields 0, giving an empty
                // array.
                Index = (uint)(ID3D10ObjectData.bpFilterByteLengthPtr ? ID3D10ObjectData.pFilterByteLength * D3D10_INFO_QUEUE_FILTER.EncodeSize : 0) / D3D10_INFO_QUEUE_FILTER.EncodeSize;

                // The array is sized from Index before loading, so LoadArray never sees an
                // unallocated target when the flag is set.
                ID3D10ObjectData.pFilter = new D3D10_INFO_QUEUE_FILTER[Index];
                LoadArray(ref ID3D10ObjectData.pFilter, Index, BinaryReaderObject);
            }

		    return ID3D10ObjectData;
	    }
	    //--------------------------------------------------------
	    // Method: EncodeID3D10INFOQUEUE_GETSTORAGEFILTER
	    //--------------------------------------------------------
	    public static byte[] EncodeID3D10INFOQUEUE_GETSTORAGEFILTER(ID3D10INFOQUEUE_GETSTORAGEFILTER in_pObject)
	    {
		    // Same size rule as the retrieval-filter encoder: EncodeSize must already account for
		    // the flagged length and the elements.
		    byte[]			Buffer = new byte[in_pObject.EncodeSize];
            uint Index = 0;
		    MemoryStream	MemoryStreamObject = new MemoryStream(Buffer, 0, Buffer.Length);
		    BinaryWriter	BinaryWriterObject = new BinaryWriter(MemoryStreamObject);

            UInt64 D3DObject = in_pObject.ParentId;
            BinaryWriterObject.Write(D3DObject);

            D3DObject = in_pObject.ObjectId;
            BinaryWriterObject.Write(D3DObject);

		    BinaryWriterObject.Write(in_pObject.Return);

            // The flag byte is written even when it is false, because the Load side always reads a
            // flag here.
            BinaryWriterObject.Write(in_pObject.bpFilterByteLengthPtr);
            if (in_pObject.bpFilterByteLengthPtr) BinaryWriterObject.Write(in_pObject.pFilterByteLength);

            // The array flag always follows the length section, whether the length was written or
            // not.
            BinaryWriterObject.Write(in_pObject.bpFilterPtr);
            if (in_pObject.bpFilterPtr)
            {
                // Computed exactly as in LoadID3D10INFOQUEUE_GETSTORAGEFILTER, so the element
                // count written matches the count that will be read back.
                Index = (uint)(in_pObject.bpFilterByteLengthPtr ? in_pObject.pFilterByteLength * D3D10_INFO_QUEUE_FILTER.EncodeSize : 0) / D3D10_INFO_QUEUE_FILTER.EncodeSize;

                EncodeArray(BinaryWriterObject, in_pObject.pFilter, Index);
            }

		    return Buffer;
	    }
	    //--------------------------------------------------------
	    // Method: LoadID3D10INFOQUEUE_GETSTORAGEFILTERSTACKSIZE
	    //--------------------------------------------------------
	    public static ID3D10INFOQUEUE_GETSTORAGEFILTERSTACKSIZE LoadID3D10INFOQUEUE_GETSTORAGEFILTERSTACKSIZE(byte[] in_Data)
	    {
		    // Same shape as the retrieval stack-size record: two ids, then Return, and the rest of
		    // in_Data is ignored.
		    MemoryStream	MemoryStreamObject	= new MemoryStream(in_Data, 0, in_Data.Length);
		    BinaryReader	BinaryReaderObject	= new BinaryReader(MemoryStreamObject);
    		
		    ID3D10INFOQUEUE_GETSTORAGEFILTERSTACKSIZE ID3D10ObjectData	= new ID3D10INFOQUEUE_GETSTORAGEFILTERSTACKSIZE();
		    UInt64 D3DObject = 0;
		    Load(ref D3DObject, BinaryReaderObject);
		    ID3D10ObjectData.ParentId		= (uint)D3DObject;
		    Load(ref D3DObject, BinaryReaderObject);
		    ID3D10ObjectData.ObjectId		= (uint)D3DObject;
		    Load(ref ID3D10ObjectData.Return,	BinaryReaderObject);
    		
		    return ID3D10ObjectData;
	    }
	    //--------------------------------------------------------
	    // Method: EncodeID3D10INFOQUEUE_GETSTORAGEFILTERSTACKSIZE
	    //--------------------------------------------------------
	    public static byte[] EncodeID3D10INFOQUEUE_GETSTORAGEFILTERSTACKSIZE(ID3D10INFOQUEUE_GETSTORAGEFILTERSTACKSIZE in_pObject)
	    {
		    // Writes the 16-byte prefix plus Return, matching the Load above.
		    byte[] Buffer = new byte[in_pObject.EncodeSize];
		    MemoryStream MemoryStreamObject = new MemoryStream(Buffer, 0, Buffer.Length);
		    BinaryWriter BinaryWriterObject = new BinaryWriter(MemoryStreamObject);

            UInt64 D3DObject = in_pObject.ParentId;
            BinaryWriterObject.Write(D3DObject);

            D3DObject = in_pObject.ObjectId;
            BinaryWriterObject.Write(D3DObject);

		    BinaryWriterObject.Write(in_pObject.Return);

		    return Buffer;
	    }
	    //--------------------------------------------------------
	    // Method: LoadID3D10INFOQUEUE_POPRETRIEVALFILTER
	    //--------------------------------------------------------
	    public static ID3D10INFOQUEUE_POPRETRIEVALFILTER LoadID3D10INFOQUEUE_POPRETRIEVALFILTER(byte[] in_Data)
	    {
		    // Pop records carry no Return field. Load stops right after the two ids, so the
		    // meaningful payload is 16 bytes.
		    MemoryStream	MemoryStreamObject	= new MemoryStream(in_Data, 0, in_Data.Length);
		    BinaryReader	BinaryReaderObject	= new BinaryReader(MemoryStreamObject);
    		
		    ID3D10INFOQUEUE_POPRETRIEVALFILTER ID3D10ObjectData	= new ID3D10INFOQUEUE_POPRETRIEVALFILTER();
		    UInt64 D3DObject = 0;
		    Load(ref D3DObject, BinaryReaderObject);
		    ID3D10ObjectData.ParentId		= (uint)D3DObject;
		    Load(ref D3DObject, BinaryReaderObject);
		    // Unlike most records in this class, nothing follows ObjectId. Reading Return here
		    // would run past the end of a 16-byte payload.
		    ID3D10ObjectData.ObjectId		= (uint)D3DObject;
    		
		    return ID3D10ObjectData;
	    }
	    //--------------------------------------------------------
	    // Method: EncodeID3D10INFOQUEUE_POPRETRIEVALFILTER
	    //--------------------------------------------------------
	    public static byte[] EncodeID3D10INFOQUEUE_POPRETRIEVALFILTER(ID3D10INFOQUEUE_POPRETRIEVALFILTER in_pObject)
	    {
		    // Only the two ids are written. Any part of EncodeSize beyond those 16 bytes stays
		    // zero.
		    byte[] Buffer = new byte[in_pObject.EncodeSize];
		    MemoryStream MemoryStreamObject = new MemoryStream(Buffer, 0, Buffer.Length);
		    BinaryWriter BinaryWriterObject = new BinaryWriter(MemoryStreamObject);

            UInt64 D3DObject = in_pObject.ParentId;
            BinaryWriterObject.Write(D3DObject);

            D3DObject = in_pObject.ObjectId;
            BinaryWriterObject.Write(D3DObject);

		    return Buffer;
	    }
	    //--------------------------------------------------------
	    // Method: LoadID3D10INFOQUEUE_POPSTORAGEFILTER
	    //--------------------------------------------------------
	    public static ID3D10INFOQUEUE_POPSTORAGEFILTER LoadID3D10INFOQUEUE_POPSTORAGEFILTER(byte[] in_Data)
	    {
		    // The storage pop layout is the same as the retrieval pop: ids only, with no Return.
		    MemoryStream	MemoryStreamObject	= new MemoryStream(in_Data, 0, in_Data.Length);
		    BinaryReader	BinaryReaderObject	= new BinaryReader(MemoryStreamObject);
    		
		    ID3D10INFOQUEUE_POPSTORAGEFILTER ID3D10ObjectData	= new ID3D10INFOQUEUE_POPSTORAGEFILTER();
		    UInt64 D3DObject = 0;
		    Load(ref D3DObject, BinaryReaderObject);
		    ID3D10ObjectData.ParentId		= (uint)D3DObject;
		    Load(ref D3DObject, BinaryReaderObject);
		    ID3D10ObjectData.ObjectId		= (uint)D3DObject;
    		
		    return ID3D10ObjectData;
	    }
	    //--------------------------------------------------------
	    // Method: EncodeID3D10INFOQUEUE_POPSTORAGEFILTER
	    //--------------------------------------------------------
	    public static byte[] EncodeID3D10INFOQUEUE_POPSTORAGEFILTER(ID3D10INFOQUEUE_POPSTORAGEFILTER in_pObject)
	    {
		    // Mirrors the Load above by writing just the two 64-bit ids.
		    byte[] Buffer = new byte[in_pObject.EncodeSize];
		    MemoryStream MemoryStreamObject = new MemoryStream(Buffer, 0, Buffer.Length);
		    BinaryWriter BinaryWriterObject = new BinaryWriter(MemoryStreamObject);

            UInt64 D3DObject = in_pObject.ParentId;
            BinaryWriterObject.Write(D3DObject);

            D3DObject = in_pObject.ObjectId;
            BinaryWriterObject.Write(D3DObject);

		    return Buffer;
	    }
	    //--------------------------------------------------------
	    // Method: LoadID3D10INFOQUEUE_PUSHCOPYOFRETRIEVALFILTER
	    //--------------------------------------------------------
	    public static ID3D10INFOQUEUE_PUSHCOPYOFRETRIEVALFILTER LoadID3D10INFOQUEUE_PUSHCOPYOFRETRIEVALFILTER(byte[] in_Data)
	    {
		    // Push-copy records are ids plus Return. The filter contents themselves are not part
		    // of this payload.
		    MemoryStream	MemoryStreamObject	= new MemoryStream(in_Data, 0, in_Data.Length);
		    BinaryReader	BinaryReaderObject	= new BinaryReader(MemoryStreamObject);
    		
		    ID3D10INFOQUEUE_PUSHCOPYOFRETRIEVALFILTER ID3D10ObjectData	= new ID3D10INFOQUEUE_PUSHCOPYOFRETRIEVALFILTER();
		    UInt64 D3DObject = 0;
		    Load(ref D3DObject, BinaryReaderObject);
		    ID3D10ObjectData.ParentId		= (uint)D3DObject;
		    Load(ref D3DObject, BinaryReaderObject);
		    ID3D10ObjectData.ObjectId		= (uint)D3DObject;
		    Load(ref ID3D10ObjectData.Return,	BinaryReaderObject);
    		
		    return ID3D10ObjectData;
	    }
	    //--------------------------------------------------------
	    // Method: EncodeID3D10INFOQUEUE_PUSHCOPYOFRETRIEVALFILTER
	    //--------------------------------------------------------
	    public static byte[] EncodeID3D10INFOQUEUE_PUSHCOPYOFRETRIEVALFILTER(ID3D10INFOQUEUE_PUSHCOPYOFRETRIEVALFILTER in_pObject)
	    {
		    // Writes ids then Return, in the order the Load above reads them.
		    byte[] Buffer = new byte[in_pObject.EncodeSize];
		    MemoryStream MemoryStreamObject = new MemoryStream(Buffer, 0, Buffer.Length);
		    BinaryWriter BinaryWriterObject = new BinaryWriter(MemoryStreamObject);

            UInt64 D3DObject = in_pObject.ParentId;
            BinaryWriterObject.Write(D3DObject);

            D3DObject = in_pObject.ObjectId;
            BinaryWriterObject.Write(D3DObject);

		    BinaryWriterObject.Write(in_pObject.Return);

		    return Buffer;
	    }
	    //--------------------------------------------------------
	    // Method: LoadID3D10INFOQUEUE_PUSHCOPYOFSTORAGEFILTER
	    //--------------------------------------------------------
	    public static ID3D10INFOQUEUE_PUSHCOPYOFSTORAGEFILTER LoadID3D10INFOQUEUE_PUSHCOPYOFSTORAGEFILTER(byte[] in_Data)
	    {
		    // Same layout as the retrieval push-copy record: ids, then Return.
		    MemoryStream	MemoryStreamObject	= new MemoryStream(in_Data, 0, in_Data.Length);
		    BinaryReader	BinaryReaderObject	= new BinaryReader(MemoryStreamObject);
    		
		    ID3D10INFOQUEUE_PUSHCOPYOFSTORAGEFILTER ID3D10ObjectData	= new ID3D10INFOQUEUE_PUSHCOPYOFSTORAGEFILTER();
		    UInt64 D3DObject = 0;
		    Load(ref D3DObject, BinaryReaderObject);
		    ID3D10ObjectData.ParentId		= (uint)D3DObject;
		    Load(ref D3DObject, BinaryReaderObject);
		    ID3D10ObjectData.ObjectId		= (uint)D3DObject;
		    Load(ref ID3D10ObjectData.Return,	BinaryReaderObject);
    		
		    return ID3D10ObjectData;
	    }
	    //--------------------------------------------------------
	    // Method: EncodeID3D10INFOQUEUE_PUSHCOPYOFSTORAGEFILTER
	    //--------------------------------------------------------
	    public static byte[] EncodeID3D10INFOQUEUE_PUSHCOPYOFSTORAGEFILTER(ID3D10INFOQUEUE_PUSHCOPYOFSTORAGEFILTER in_pObject)
	    {
		    // Encoding is identical in shape to the retrieval push-copy encoder.
		    byte[] Buffer = new byte[in_pObject.EncodeSize];
		    MemoryStream MemoryStreamObject = new MemoryStream(Buffer, 0, Buffer.Length);
		    BinaryWriter BinaryWriterObject = new BinaryWriter(MemoryStreamObject);

            UInt64 D3DObject = in_pObject.ParentId;
            BinaryWriterObject.Write(D3DObject);

            D3DObject = in_pObject.ObjectId;
            BinaryWriterObject.Write(D3DObject);

		    BinaryWriterObject.Write(in_pObject.Return);

		    return Buffer;
	    }
	    //--------------------------------------------------------
	    // Method: LoadID3D10INFOQUEUE_PUSHEMPTYRETRIEVALFILTER
	    //--------------------------------------------------------
	    public static ID3D10INFOQUEUE_PUSHEMPTYRETRIEVALFILTER LoadID3D10INFOQUEUE_PUSHEMPTYRETRIEVALFILTER(byte[] in_Data)
	    {
		    // Push-empty records also store only ids and Return. There are no filter fields to
		    // read.
		    MemoryStream	MemoryStreamObject	= new MemoryStream(in_Data, 0, in_Data.Length);
		    BinaryReader	BinaryReaderObject	= new BinaryReader(MemoryStreamObject);
    		
		    ID3D10INFOQUEUE_PUSHEMPTYRETRIEVALFILTER ID3D10ObjectData	= new ID3D10INFOQUEUE_PUSHEMPTYRETRIEVALFILTER();
		    UInt64 D3DObject = 0;
		    Load(ref D3DObject, BinaryReaderObject);
		    ID3D10ObjectData.ParentId		= (uint)D3DObject;
		    Load(ref D3DObject, BinaryReaderObject);
		    ID3D10ObjectData.ObjectId		= (uint)D3DObject;
		    Load(ref ID3D10ObjectData.Return,	BinaryReaderObject);
    		
		    return ID3D10ObjectData;
	    }
	    //--------------------------------------------------------
	    // Method: EncodeID3D10INFOQUEUE_PUSHEMPTYRETRIEVALFILTER
	    //--------------------------------------------------------
	    public static byte[] EncodeID3D10INFOQUEUE_PUSHEMPTYRETRIEVALFILTER(ID3D10INFOQUEUE_PUSHEMPTYRETRIEVALFILTER in_pObject)
	    {
		    // Writes the 16 id bytes followed by Return.
		    byte[] Buffer = new byte[in_pObject.EncodeSize];
		    MemoryStream MemoryStreamObject = new MemoryStream(Buffer, 0, Buffer.Length);
		    BinaryWriter BinaryWriterObject = new BinaryWriter(MemoryStreamObject);

            UInt64 D3DObject = in_pObject.ParentId;
            BinaryWriterObject.Write(D3DObject);

            D3DObject = in_pObject.ObjectId;
            BinaryWriterObject.Write(D3DObject);

		    BinaryWriterObject.Write(in_pObject.Return);

		    return Buffer;
	    }
	    //--------------------------------------------------------
	    // Method: LoadID3D10INFOQUEUE_PUSHEMPTYSTORAGEFILTER
	    //--------------------------------------------------------
	    public static ID3D10INFOQUEUE_PUSHEMPTYSTORAGEFILTER LoadID3D10INFOQUEUE_PUSHEMPTYSTORAGEFILTER(byte[] in_Data)
	    {
		    // Same ids-plus-Return layout as the retrieval push-empty record.
		    MemoryStream	MemoryStreamObject	= new MemoryStream(in_Data, 0, in_Data.Length);
		    BinaryReader	BinaryReaderObject	= new BinaryReader(MemoryStreamObject);
    		
		    ID3D10INFOQUEUE_PUSHEMPTYSTORAGEFILTER ID3D10ObjectData	= new ID3D10INFOQUEUE_PUSHEMPTYSTORAGEFILTER();
		    UInt64 D3DObject = 0;
		    Load(ref D3DObject, BinaryReaderObject);
		    ID3D10ObjectData.ParentId		= (uint)D3DObject;
		    Load(ref D3DObject, BinaryReaderObject);
		    ID3D10ObjectData.ObjectId		= (uint)D3DObject;
		    Load(ref ID3D10ObjectData.Return,	BinaryReaderObject);
    		
		    return ID3D10ObjectData;
	    }
	    //--------------------------------------------------------
	    // Method: EncodeID3D10INFOQUEUE_PUSHEMPTYSTORAGEFILTER
	    //--------------------------------------------------------
	    public static byte[] EncodeID3D10INFOQUEUE_PUSHEMPTYSTORAGEFILTER(ID3D10INFOQUEUE_PUSHEMPTYSTORAGEFILTER in_pObject)
	    {
		    // Mirrors LoadID3D10INFOQUEUE_PUSHEMPTYSTORAGEFILTER field for field.
		    byte[] Buffer = new byte[in_pObject.EncodeSize];
		    MemoryStream MemoryStreamObject = new MemoryStream(Buffer, 0, Buffer.Length);
		    BinaryWriter BinaryWriterObject = new BinaryWriter(MemoryStreamObject);

            UInt64 D3DObject = in_pObject.ParentId;
            BinaryWriterObject.Write(D3DObject);

            D3DObject = in_pObject.ObjectId;
            BinaryWriterObject.Write(D3DObject);

		    BinaryWriterObject.Write(in_pObject.Return);

		    return Buffer;
	    }
	    //--------------------------------------------------------
	    // Method: LoadID3D10INFOQUEUE_PUSHRETRIEVALFILTER
	    //--------------------------------------------------------
	    public static ID3D10INFOQUEUE_PUSHRETRIEVALFILTER LoadID3D10INFOQUEUE_PUSHRETRIEVALFILTER(byte[] in_Data)
	    {
		    // Push records carry one filter structure rather than an array, so there is no length
		    // field and no count calculation.
		    MemoryStream	MemoryStreamObject	= new MemoryStream(in_Data, 0, in_Data.Length);
		    BinaryReader	BinaryReaderObject	= new BinaryReader(MemoryStreamObject);
    		
		    ID3D10INFOQUEUE_PUSHRETRIEVALFILTER ID3D10ObjectData	= new ID3D10INFOQUEUE_PUSHRETRIEVALFILTER();
		    UInt64 D3DObject = 0;
		    Load(ref D3DObject, BinaryReaderObject);
		    ID3D10ObjectData.ParentId		= (uint)D3DObject;
		    Load(ref D3DObject, BinaryReaderObject);
		    ID3D10ObjectData.ObjectId		= (uint)D3DObject;
		    Load(ref ID3D10ObjectData.Return,	BinaryReaderObject);

            // One presence byte precedes the filter. When it is false, pFilter keeps whatever
            // default the new record gave it, and no more bytes are consumed.
            ID3D10ObjectData.bpFilterPtr = BinaryReaderObject.ReadBoolean();
            // LoadD3D10_INFO_QUEUE_FILTER reads from the same BinaryReader, so it continues at the
            // byte right after the flag.
            if (ID3D10ObjectData.bpFilterPtr) ID3D10ObjectData.pFilter = LoadD3D10_INFO_QUEUE_FILTER(BinaryReaderObject);
    		
		    return ID3D10ObjectData;
	    }
	    //--------------------------------------------------------
	    // Method: EncodeID3D10INFOQUEUE_PUSHRETRIEVALFILTER
	    //--------------------------------------------------------
	    public static byte[] EncodeID3D10INFOQUEUE_PUSHRETRIEVALFILTER(ID3D10INFOQUEUE_PUSHRETRIEVALFILTER in_pObject)
	    {
		    // EncodeSize must include the filter structure whenever bpFilterPtr is true.
		    byte[] Buffer = new byte[in_pObject.EncodeSize];
		    MemoryStream MemoryStreamObject = new MemoryStream(Buffer, 0, Buffer.Length);
		    BinaryWriter BinaryWriterObject = new BinaryWriter(MemoryStreamObject);

            UInt64 D3DObject = in_pObject.ParentId;
            BinaryWriterObject.Write(D3DObject);

            D3DObject = in_pObject.ObjectId;
            BinaryWriterObject.Write(D3DObject);

		    BinaryWriterObject.Write(in_pObject.Return);

            // The flag is always written. The structure follows only when it is true, matching the
            // single ReadBoolean on the Load side.
            BinaryWriterObject.Write(in_pObject.bpFilterPtr);
            // The filter is written through the same BinaryWriter, directly after the flag byte.
            if (in_pObject.bpFilterPtr) EncodeD3D10_INFO_QUEUE_FILTER(BinaryWriterObject, in_pObject.pFilter);

		    return Buffer;
	    }
	    //--------------------------------------------------------
	    // Method: LoadID3D10INFOQUEUE_PUSHSTORAGEFILTER
	    //--------------------------------------------------------
	    public static ID3D10INFOQUEUE_PUSHSTORAGEFILTER LoadID3D10INFOQUEUE_PUSHSTORAGEFILTER(byte[] in_Data)
	    {
		    MemoryStream	MemoryStreamObject	= new MemoryStream(in_Data, 0, in_Data.Length);
		    BinaryReader	BinaryReaderObject	= new BinaryReader(MemoryStreamObject);
    		
		    ID3D10INFOQUEUE_PUSHSTORAGEFILTER ID3D10ObjectData	= new ID3D10INFOQUEUE_PUSHSTORAGEFILTER();
		    UInt64 D3DObject = 0;
		    Load(ref D3DObject, BinaryReaderObject);
		    ID3D10ObjectData.ParentId		= (uint)D3DObject;
		    Load(ref D3DObject, BinaryReaderObject);
		    ID3D10ObjectData.ObjectId		= (uint)D3DObject;
		    Load(ref ID3D10ObjectData.Return,	BinaryReaderObject);

            ID3D10ObjectData.bpFilterPtr = BinaryReaderObject.ReadBoolean();
            // Same single-filter handling as the retrieval push record: flag, then an optional
            // structure read in place.
            if (ID3D10ObjectData.bpFilterPtr) ID3D10ObjectData.pFilter = LoadD3D10_INFO_QUEUE_FILTER(BinaryReaderObject);
    		
		    return ID3D10ObjectData;
	    }
	    //--------------------------------------------------------
	    // Method: EncodeID3D10INFOQUEUE_PUSHSTORAGEFILTER
	    //--------------------------------------------------------
	    public static byte[] EncodeID3D10INFOQUEUE_PUSHSTORAGEFILTER(ID3D10INFOQUEUE_PUSHSTORAGEFILTER in_pObject)
	    {
		    // Layout: ids, Return, flag, then the filter only if the flag is set.
		    byte[] Buffer = new byte[in_pObject.EncodeSize];
		    MemoryStream MemoryStreamObject = new MemoryStream(Buffer, 0, Buffer.Length);
		    BinaryWriter BinaryWriterObject = new BinaryWriter(MemoryStreamObject);

            UInt64 D3DObject = in_pObject.ParentId;
            BinaryWriterObject.Write(D3DObject);

            D3DObject = in_pObject.ObjectId;
            BinaryWriterObject.Write(D3DObject);

		    BinaryWriterObject.Write(in_pObject.Return);

            BinaryWriterObject.Write(in_pObject.bpFilterPtr);
            // Writing the filter only under the flag keeps the byte count in step with
            // LoadID3D10INFOQUEUE_PUSHSTORAGEFILTER.
            if (in_pObject.bpFilterPtr) EncodeD3D10_INFO_QUEUE_FILTER(BinaryWriterObject, in_pObject.pFilter);

		    return Buffer;
	    }
	    //--------------------------------------------------------
	    // Method: LoadID3D10INFOQUEUE_QUERYINTERFACE
	    //--------------------------------------------------------
	    public static ID3D10INFOQUEUE_QUERYINTERFACE LoadID3D10INFOQUEUE_QUERYINTERFACE(byte[] in_Data)
	    {
		    MemoryStream	MemoryStreamObject	= new MemoryStream(in_Data, 0, in_Data.Length);
		    BinaryReader	BinaryReaderObject	= new BinaryReader(MemoryStreamObject);
    		
		    ID3D10INFOQUEUE_QUERYINTERFACE ID3D10ObjectData	= new ID3D10INFOQUEUE_QUERYINTERFACE();
		    UInt64 D3DObject = 0;
		    Load(ref D3DObject, BinaryReaderObject);
		    ID3D10ObjectData.ParentId		= (uint)D3DObject;
		    Load(ref D3DObject, BinaryReaderObject);
		    ID3D10ObjectData.ObjectId		= (uint)D3DObject;
		    Load(ref ID3D10ObjectData.Return,	BinaryReaderObject);
            // riid is read as a GUID immediately after Return and before ppvObject, matching the
            // write order in the encoder.
            ID3D10ObjectData.riid = LoadGUID(BinaryReaderObject);
		    // ppvObject is stored like the ids: a 64-bit value narrowed to uint on load, so only
		    // its low 32 bits are kept.
		    Load(ref D3DObject, BinaryReaderObject);
		    ID3D10ObjectData.ppvObject		= (uint)D3DObject;
    		
		    return ID3D10ObjectData;
	    }
	    //--------------------------------------------------------
	    // Method: EncodeID3D10INFOQUEUE_QUERYINTERFACE
	    //--------------------------------------------------------
	    public static byte[] EncodeID3D10INFOQUEUE_QUERYINTERFACE(ID3D10INFOQUEUE_QUERYINTERFACE in_pObject)
	    {
		    byte[] Buffer = new byte[in_pObject.EncodeSize];
		    MemoryStream MemoryStreamObject = new MemoryStream(Buffer, 0, Buffer.Length);
		    BinaryWriter BinaryWriterObject = new BinaryWriter(MemoryStreamObject);

            UInt64 D3DObject = in_pObject.ParentId;
            BinaryWriterObject.Write(D3DObject);

            D3DObject = in_pObject.ObjectId;
            BinaryWriterObject.Write(D3DObject);

		    BinaryWriterObject.Write(in_pObject.Return);
            // Order: Return, then the GUID, then ppvObject widened to 64 bits. The Load above
            // reads them in that order.
            EncodeGUID(BinaryWriterObject, in_pObject.riid);
            // Reuses the 64-bit local so ppvObject occupies 8 bytes, the width the Load side reads
            // into D3DObject.
            D3DObject = in_pObject.ppvObject;
            BinaryWriterObject.Write(D3DObject);

		    return Buffer;
	    }
	    //--------------------------------------------------------
	    // Method: LoadID3D10INFOQUEUE_RELEASE
	    //--------------------------------------------------------
	    public static ID3D10INFOQUEUE_RELEASE LoadID3D10INFOQUEUE_RELEASE(byte[] in_Data)
	    {
		    // Release records are ids plus Return, with no arguments.
		    MemoryStream	MemoryStreamObject	= new MemoryStream(in_Data, 0, in_Data.Length);
		    BinaryReader	BinaryReaderObject	= new BinaryReader(MemoryStreamObject);
    		
		    ID3D10INFOQUEUE_RELEASE ID3D10ObjectData	= new ID3D10INFOQUEUE_RELEASE();
		    UInt64 D3DObject = 0;
		    Load(ref D3DObject, BinaryReaderObject);
		    ID3D10ObjectData.ParentId		= (uint)D3DObject;
		    Load(ref D3DObject, BinaryReaderObject);
		    ID3D10ObjectData.ObjectId		= (uint)D3DObject;
		    Load(ref ID3D10ObjectData.Return,	BinaryReaderObject);
    		
		    return ID3D10ObjectData;
	    }
	    //--------------------------------------------------------
	    // Method: EncodeID3D10INFOQUEUE_RELEASE
	    //--------------------------------------------------------
	    public static byte[] EncodeID3D10INFOQUEUE_RELEASE(ID3D10INFOQUEUE_RELEASE in_pObject)
	    {
		    // Writes the same three fields the Load above reads.
		    byte[] Buffer = new byte[in_pObject.EncodeSize];
		    MemoryStream MemoryStreamObject = new MemoryStream(Buffer, 0, Buffer.Length);
		    BinaryWriter BinaryWriterObject = new BinaryWriter(MemoryStreamObject);

            UInt64 D3DObject = in_pObject.ParentId;
            BinaryWriterObject.Write(D3DObject);

            D3DObject = in_pObject.ObjectId;
            BinaryWriterObject.Write(D3DObject);

		    BinaryWriterObject.Write(in_pObject.Return);

		    return Buffer;
	    }
	    //--------------------------------------------------------
	    // Method: LoadID3D10INFOQUEUE_SETBREAKONCATEGORY
	    //--------------------------------------------------------
	    public static ID3D10INFOQUEUE_SETBREAKONCATEGORY LoadID3D10INFOQUEUE_SETBREAKONCATEGORY(byte[] in_Data)
	    {
		    MemoryStream	MemoryStreamObject	= new MemoryStream(in_Data, 0, in_Data.Length);
		    BinaryReader	BinaryReaderObject	= new BinaryReader(MemoryStreamObject);
    		
		    ID3D10INFOQUEUE_SETBREAKONCATEGORY ID3D10ObjectData	= new ID3D10INFOQUEUE_SETBREAKONCATEGORY();
		    UInt64 D3DObject = 0;
		    Load(ref D3DObject, BinaryReaderObject);
		    ID3D10ObjectData.ParentId		= (uint)D3DObject;
		    Load(ref D3DObject, BinaryReaderObject);
		    ID3D10ObjectData.ObjectId		= (uint)D3DObject;
		    Load(ref ID3D10ObjectData.Return,	BinaryReaderObject);

            // Category is read as a 32-bit unsigned value and cast to the enum. A C# enum cast
            // does not check the value, so numbers with no named member are kept as-is.
            ID3D10ObjectData.Category = (D3D10_MESSAGE_CATEGORY)BinaryReaderObject.ReadUInt32();
            // bEnable is loaded by reference after Category. Its width must match the
            // Write(bEnable) overload used when encoding.
            Load(ref ID3D10ObjectData.bEnable, BinaryReaderObject);
    		
		    return ID3D10ObjectData;
	    }
	    //--------------------------------------------------------
	    // Method: EncodeID3D10INFOQUEUE_SETBREAKONCATEGORY
	    //--------------------------------------------------------
	    public static byte[] EncodeID3D10INFOQUEUE_SETBREAKONCATEGORY(ID3D10INFOQUEUE_SETBREAKONCATEGORY in_pObject)
	    {
		    byte[] Buffer = new byte[in_pObject.EncodeSize];
		    MemoryStream MemoryStreamObject = new MemoryStream(Buffer, 0, Buffer.Length);
		    BinaryWriter BinaryWriterObject = new BinaryWriter(MemoryStreamObject);

            UInt64 D3DObject = in_pObject.ParentId;
            BinaryWriterObject.Write(D3DObject);

            D3DObject = in_pObject.ObjectId;
            BinaryWriterObject.Write(D3DObject);

		    BinaryWriterObject.Write(in_pObject.Return);

            // The cast to uint fixes Category at 4 bytes, the width ReadUInt32 expects on the Load
            // side.
            BinaryWriterObject.Write((uint)in_pObject.Category);
            // bEnable is written last, so it is the final field the Load side reads.
            BinaryWriterObject.Write(in_pObject.bEnable);

		    return Buffer;
	    }
	    //--------------------------------------------------------
	    // Method: LoadID3D10INFOQUEUE_SETBREAKONID
	    //--------------------------------------------------------
	    public static ID3D10INFOQUEUE_SETBREAKONID LoadID3D10INFOQUEUE_SETBREAKONID(byte[] in_Data)
	    {
		    MemoryStream	MemoryStreamObject	= new MemoryStream(in_Data, 0, in_Data.Length);
		    BinaryReader	BinaryReaderObject	= new BinaryReader(MemoryStreamObject);
    		
		    ID3D10INFOQUEUE_SETBREAKONID ID3D10ObjectData	= new ID3D10INFOQUEUE_SETBREAKONID();
		    UInt64 D3DObject = 0;
		    Load(ref D3DObject, BinaryReaderObject);
		    ID3D10ObjectData.ParentId		= (uint)D3DObject;
		    Load(ref D3DObject, BinaryReaderObject);
		    ID3D10ObjectData.ObjectId		= (uint)D3DObject;
		    Load(ref ID3D10ObjectData.Return,	BinaryReaderObject);

            // The message ID is handled like Category: 4 bytes read as UInt32, then cast to the
            // enum without any range check.
            ID3D10ObjectData.ID = (D3D10_MESSAGE_ID)BinaryReaderObject.ReadUInt32();
            Load(ref ID3D10ObjectData.bEnable, BinaryReaderObject);
    		
		    return ID3D10ObjectData;
	    }
	    //--------------------------------------------------------
	    // Method: EncodeID3D10INFOQUEUE_SETBREAKONID
	    //--------------------------------------------------------
	    public static byte[] EncodeID3D10INFOQUEUE_SETBREAKONID(ID3D10INFOQUEUE_SETBREAKONID in_pObject)
	    {
		    byte[] Buffer = new byte[in_pObject.EncodeSize];
		    MemoryStream MemoryStreamObject = new MemoryStream(Buffer, 0, Buffer.Length);
		    BinaryWriter BinaryWriterObject = new BinaryWriter(MemoryStreamObject);

            UInt64 D3DObject = in_pObject.ParentId;
            BinaryWriterObject.Write(D3DObject);

            D3DObject = in_pObject.ObjectId;
            BinaryWriterObject.Write(D3DObject);

		    BinaryWriterObject.Write(in_pObject.Return);

            // Written as uint so it takes exactly 4 bytes, matching ReadUInt32 in
            // LoadID3D10INFOQUEUE_SETBREAKONID.
            BinaryWriterObject.Write((uint)in_pObject.ID);
            BinaryWriterObject.Write(in_pObject.bEnable);

		    return Buffer;
	    }
	    //--------------------------------------------------------
	    // Method: LoadID3D10INFOQUEUE_SETBREAKONSEVERITY
	    //--------------------------------------------------------
	    public static ID3D10INFOQUEUE_SETBREAKONSEVERITY LoadID3D10INFOQUEUE_SETBREAKONSEVERITY(byte[] in_Data)
	    {
		    MemoryStream	MemoryStreamObject	= new MemoryStream(in_Data, 0, in_Data.Length);
		    BinaryReader	BinaryReaderObject	= new BinaryReader(MemoryStreamObject);
    		
		    ID3D10INFOQUEUE_SETBREAKONSEVERITY ID3D10ObjectData	= new ID3D10INFOQUEUE_SETBREAKONSEVERITY();
		    UInt64 D3DObject = 0;
		    Load(ref D3DObject, BinaryReaderObject);
		    ID3D10ObjectData.ParentId		= (uint)D3DObject;
		    Load(ref D3DObject, BinaryReaderObject);
		    ID3D10ObjectData.ObjectId		= (uint)D3DObject;
		    Load(ref ID3D10ObjectData.Return,	BinaryReaderObject);

            // Severity follows the same 4-byte enum pattern as Category and ID, read right after
            // Return and before bEnable.
            ID3D10ObjectData.Severity = (D3D10_MESSAGE_SEVERITY)BinaryReaderObject.ReadUInt32();
            // bEnable is the final field, read with the same Load overload the other break-on
            // records use.
            Load(ref ID3D10ObjectData.bEnable, BinaryReaderObject);

		    return ID3D10ObjectData;
	    }
    }
}
