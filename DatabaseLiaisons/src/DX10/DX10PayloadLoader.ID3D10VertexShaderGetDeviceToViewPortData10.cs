using System;
using System.IO;
using System.Text;

namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
		// ------------------------------------
		/// <summary>
		/// Given an Opcode object, encode it into an array of bytes.
		/// </summary>
		// ------------------------------------
        public static byte[] EncodeID3D10VERTEXSHADER_GETDEVICE(ID3D10VERTEXSHADER_GETDEVICE in_pObject)
        {
            // Underlying structure for encoding
            byte[] encodedMemory = new byte[in_pObject.EncodeSize];
            // The buffer is fixed at EncodeSize bytes and the MemoryStream over it cannot grow, so
            // EncodeSize must equal the bytes written below; a smaller value makes a Write throw
            // NotSupportedException, a larger one leaves trailing zero bytes in the block.
            MemoryStream stream = new MemoryStream(encodedMemory, 0, encodedMemory.Length);
            BinaryWriter writer = new BinaryWriter(stream);


                 // Identifiers are held as 32-bit values but written widened to 64 bits, so each
                 // one takes 8 bytes in the block and the loader must read 8 and narrow them back.
                 ulong tmpParentId = in_pObject.ParentId;    
                 writer.Write(tmpParentId);

                 ulong tmpObjectId = in_pObject.ObjectId;    
                 writer.Write(tmpObjectId);

                 ulong tmpppDevice = in_pObject.ppDevice;    
                 writer.Write(tmpppDevice);

 
 
            return encodedMemory;
        }

		// ------------------------------------
		/// <summary>
		/// Given an array of bytes corresponding to an Opcode, decode the Opcode object
		/// This Load() function is robust to change and uses knowledge of the known
		/// member variables to decode the array and load the object.
		/// </summary>
		// ------------------------------------
        public static ID3D10VERTEXSHADER_GETPRIVATEDATA LoadID3D10VERTEXSHADER_GETPRIVATEDATA(byte[] in_Data)
        {
            // The reader walks the block strictly in field order, so this sequence must match
            // EncodeID3D10VERTEXSHADER_GETPRIVATEDATA field for field; a block shorter than the
            // fields read ends in EndOfStreamException.
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D10VERTEXSHADER_GETPRIVATEDATA loadedObject = new ID3D10VERTEXSHADER_GETPRIVATEDATA();
                        ulong tmpParentId=0;
			Load(ref tmpParentId, reader);
			// The stored identifier is 64 bits wide; the unchecked cast keeps only the low 32
			// bits, so a stored value above uint.MaxValue comes back truncated rather than
			// failing.
			loadedObject.ParentId = (uint)tmpParentId;

                        ulong tmpObjectId=0;
			Load(ref tmpObjectId, reader);
			loadedObject.ObjectId = (uint)tmpObjectId;

			// Return sits between the identifiers and the GUID in both directions; moving any of
			// these reads shifts every later field.
			Load(ref loadedObject.Return, reader);

	// Data Type = GUID of kMemberGUID with Encoder Support
	loadedObject.guid = LoadGUID( reader );

			Load(ref loadedObject.pDataSize, reader);

			Load(ref loadedObject.pData, reader);


            return loadedObject;

        }
		// ------------------------------------
		/// <summary>
		/// Given an array of bytes corresponding to an Opcode, encode the Opcode object
		/// This Load() function is has no entry in the manualloader so it is robust to change and uses
		/// knowledge of the known size of the member variables to encode the array and write the object.
		/// </summary>
		// ------------------------------------

        public static byte[] EncodeID3D10VERTEXSHADER_GETPRIVATEDATA(ID3D10VERTEXSHADER_GETPRIVATEDATA in_pObject)
        {
            // Underlying structure for encoding
            byte[] encodedMemory = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(encodedMemory, 0, encodedMemory.Length);
            BinaryWriter writer = new BinaryWriter(stream);


                 // Field order here is ParentId, ObjectId, Return, guid, pDataSize, pData, and
                 // LoadID3D10VERTEXSHADER_GETPRIVATEDATA reads them back in exactly this order.
                 ulong tmpParentId = in_pObject.ParentId;    
                 writer.Write(tmpParentId);

                 ulong tmpObjectId = in_pObject.ObjectId;    
                 writer.Write(tmpObjectId);

                 writer.Write(in_pObject.Return);

		// Data Type = Member of Uniques
		EncodeGUID(writer, in_pObject.guid);

                 writer.Write(in_pObject.pDataSize);

                 writer.Write(in_pObject.pData);

 
 
            return encodedMemory;
        }

		// ------------------------------------
		/// <summary>
		/// Given an array of bytes corresponding to an Opcode, decode the Opcode object
		/// This Load() function is robust to change and uses knowledge of the known
		/// member variables to decode the array and load the object.
		/// </summary>
		// ------------------------------------
        public static ID3D10VERTEXSHADER_QUERYINTERFACE LoadID3D10VERTEXSHADER_QUERYINTERFACE(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D10VERTEXSHADER_QUERYINTERFACE loadedObject = new ID3D10VERTEXSHADER_QUERYINTERFACE();
                        ulong tmpParentId=0;
			Load(ref tmpParentId, reader);
			loadedObject.ParentId = (uint)tmpParentId;

                        ulong tmpObjectId=0;
			Load(ref tmpObjectId, reader);
			loadedObject.ObjectId = (uint)tmpObjectId;

			Load(ref loadedObject.Return, reader);

	// Data Type = GUID of kMemberGUID with Encoder Support
	loadedObject.riid = LoadGUID( reader );


                        // ppvObject is widened to 64 bits on write, so it is read as 8 bytes and
                        // narrowed like the identifiers.
                        ulong tmpppvObject=0;
			Load(ref tmpppvObject, reader);
			loadedObject.ppvObject = (uint)tmpppvObject;


            return loadedObject;

        }
		// ------------------------------------
		/// <summary>
		/// Given an array of bytes corresponding to an Opcode, encode the Opcode object
		/// This Load() function is has no entry in the manualloader so it is robust to change and uses
		/// knowledge of the known size of the member variables to encode the array and write the object.
		/// </summary>
		// ------------------------------------

        public static byte[] EncodeID3D10VERTEXSHADER_QUERYINTERFACE(ID3D10VERTEXSHADER_QUERYINTERFACE in_pObject)
        {
            // Underlying structure for encoding
            byte[] encodedMemory = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(encodedMemory, 0, encodedMemory.Length);
            BinaryWriter writer = new BinaryWriter(stream);


                 ulong tmpParentId = in_pObject.ParentId;    
                 writer.Write(tmpParentId);

                 ulong tmpObjectId = in_pObject.ObjectId;    
                 writer.Write(tmpObjectId);

                 writer.Write(in_pObject.Return);

		// Data Type = Member of Uniques
		EncodeGUID(writer, in_pObject.riid);

                 // Written as 8 bytes to match the 64-bit read in
                 // LoadID3D10VERTEXSHADER_QUERYINTERFACE.
                 ulong tmpppvObject = in_pObject.ppvObject;    
                 writer.Write(tmpppvObject);

 
 
            return encodedMemory;
        }

		// ------------------------------------
		/// <summary>
		/// Given an array of bytes corresponding to an Opcode, decode the Opcode object
		/// This Load() function is robust to change and uses knowledge of the known
		/// member variables to decode the array and load the object.
		/// </summary>
		// ------------------------------------
        public static ID3D10VERTEXSHADER_RELEASE LoadID3D10VERTEXSHADER_RELEASE(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D10VERTEXSHADER_RELEASE loadedObject = new ID3D10VERTEXSHADER_RELEASE();
                        ulong tmpParentId=0;
			Load(ref tmpParentId, reader);
			loadedObject.ParentId = (uint)tmpParentId;

                        ulong tmpObjectId=0;
			Load(ref tmpObjectId, reader);
			loadedObject.ObjectId = (uint)tmpObjectId;

			// This record carries only the two identifiers and Return, 8 + 8 bytes plus the size
			// of Return.
			Load(ref loadedObject.Return, reader);


            return loadedObject;

        }
		// ------------------------------------
		/// <summary>
		/// Given an array of bytes corresponding to an Opcode, encode the Opcode object
		/// This Load() function is has no entry in the manualloader so it is robust to change and uses
		/// knowledge of the known size of the member variables to encode the array and write the object.
		/// </summary>
		// ------------------------------------

        public static byte[] EncodeID3D10VERTEXSHADER_RELEASE(ID3D10VERTEXSHADER_RELEASE in_pObject)
        {
            // Underlying structure for encoding
            byte[] encodedMemory = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(encodedMemory, 0, encodedMemory.Length);
            BinaryWriter writer = new BinaryWriter(stream);


                 ulong tmpParentId = in_pObject.ParentId;    
                 writer.Write(tmpParentId);

                 ulong tmpObjectId = in_pObject.ObjectId;    
                 writer.Write(tmpObjectId);

                 writer.Write(in_pObject.Return);

 
 
            return encodedMemory;
        }

		// ------------------------------------
		/// <summary>
		/// Given an array of bytes corresponding to an Opcode, decode the Opcode object
		/// This Load() function is robust to change and uses knowledge of the known
		/// member variables to decode the array and load the object.
		/// </summary>
		// ------------------------------------
        public static ID3D10VERTEXSHADER_SETPRIVATEDATA LoadID3D10VERTEXSHADER_SETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D10VERTEXSHADER_SETPRIVATEDATA loadedObject = new ID3D10VERTEXSHADER_SETPRIVATEDATA();
                        ulong tmpParentId=0;
			Load(ref tmpParentId, reader);
			loadedObject.ParentId = (uint)tmpParentId;

                        ulong tmpObjectId=0;
			Load(ref tmpObjectId, reader);
			loadedObject.ObjectId = (uint)tmpObjectId;

			Load(ref loadedObject.Return, reader);

	// Data Type = GUID of kMemberGUID with Encoder Support
	loadedObject.guid = LoadGUID( reader );

			// DataSize is stored on its own and is not used to size pData here; both are read with
			// their fixed sizes.
			Load(ref loadedObject.DataSize, reader);

			Load(ref loadedObject.pData, reader);


            return loadedObject;

        }
		// ------------------------------------
		/// <summary>
		/// Given an array of bytes corresponding to an Opcode, encode the Opcode object
		/// This Load() function is has no entry in the manualloader so it is robust to change and uses
		/// knowledge of the known size of the member variables to encode the array and write the object.
		/// </summary>
		// ------------------------------------

        public static byte[] EncodeID3D10VERTEXSHADER_SETPRIVATEDATA(ID3D10VERTEXSHADER_SETPRIVATEDATA in_pObject)
        {
            // Underlying structure for encoding
            byte[] encodedMemory = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(encodedMemory, 0, encodedMemory.Length);
            BinaryWriter writer = new BinaryWriter(stream);


                 ulong tmpParentId = in_pObject.ParentId;    
                 writer.Write(tmpParentId);

                 ulong tmpObjectId = in_pObject.ObjectId;    
                 writer.Write(tmpObjectId);

                 writer.Write(in_pObject.Return);

		// Data Type = Member of Uniques
		EncodeGUID(writer, in_pObject.guid);

                 writer.Write(in_pObject.DataSize);

                 writer.Write(in_pObject.pData);

 
 
            return encodedMemory;
        }

		// ------------------------------------
		/// <summary>
		/// Given an array of bytes corresponding to an Opcode, decode the Opcode object
		/// This Load() function is robust to change and uses knowledge of the known
		/// member variables to decode the array and load the object.
		/// </summary>
		// ------------------------------------
        public static ID3D10VERTEXSHADER_SETPRIVATEDATAINTERFACE LoadID3D10VERTEXSHADER_SETPRIVATEDATAINTERFACE(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D10VERTEXSHADER_SETPRIVATEDATAINTERFACE loadedObject = new ID3D10VERTEXSHADER_SETPRIVATEDATAINTERFACE();
                        ulong tmpParentId=0;
			Load(ref tmpParentId, reader);
			loadedObject.ParentId = (uint)tmpParentId;

                        ulong tmpObjectId=0;
			Load(ref tmpObjectId, reader);
			loadedObject.ObjectId = (uint)tmpObjectId;

			Load(ref loadedObject.Return, reader);

	// Data Type = GUID of kMemberGUID with Encoder Support
	loadedObject.guid = LoadGUID( reader );

			// Unlike SETPRIVATEDATA this record has no size field, so pData follows the GUID
			// directly.
			Load(ref loadedObject.pData, reader);


            return loadedObject;

        }
		// ------------------------------------
		/// <summary>
		/// Given an array of bytes corresponding to an Opcode, encode the Opcode object
		/// This Load() function is has no entry in the manualloader so it is robust to change and uses
		/// knowledge of the known size of the member variables to encode the array and write the object.
		/// </summary>
		// ------------------------------------

        public static byte[] EncodeID3D10VERTEXSHADER_SETPRIVATEDATAINTERFACE(ID3D10VERTEXSHADER_SETPRIVATEDATAINTERFACE in_pObject)
        {
            // Underlying structure for encoding
            byte[] encodedMemory = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(encodedMemory, 0, encodedMemory.Length);
            BinaryWriter writer = new BinaryWriter(stream);


                 ulong tmpParentId = in_pObject.ParentId;    
                 writer.Write(tmpParentId);

                 ulong tmpObjectId = in_pObject.ObjectId;    
                 writer.Write(tmpObjectId);

                 writer.Write(in_pObject.Return);

		// Data Type = Member of Uniques
		EncodeGUID(writer, in_pObject.guid);

                 writer.Write(in_pObject.pData);

 
 
            return encodedMemory;
        }

		// ------------------------------------
		/// <summary>
		/// Given an array of bytes corresponding to an Opcode, decode the Opcode object
		/// This Load() function is robust to change and uses knowledge of the known
		/// member variables to decode the array and load the object.
		/// </summary>
		// ------------------------------------
        public static ID3D10VertexShaderRsc LoadID3D10VertexShaderRsc(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            ID3D10VertexShaderRsc loadedObject = new ID3D10VertexShaderRsc();
// Data Type = ObjectPointer
			Load(ref loadedObject.Pointer, reader);

                        // Pointer comes first and is kept at its own width, while ParentID and the
                        // later IDs are stored as 64 bits and narrowed on read.
                        ulong tmpParentID=0;
			Load(ref tmpParentID, reader);
			loadedObject.ParentID = (uint)tmpParentID;

			Load(ref loadedObject.FXCompilationFlags, reader);

			Load(ref loadedObject.FXModel, reader);


                        ulong tmpEffectID=0;
			Load(ref tmpEffectID, reader);
			loadedObject.EffectID = (uint)tmpEffectID;


                        ulong tmpStreamOutDataID=0;
			Load(ref tmpStreamOutDataID, reader);
			loadedObject.StreamOutDataID = (uint)tmpStreamOutDataID;


                        ulong tmpDataID=0;
			Load(ref tmpDataID, reader);
			loadedObject.DataID = (uint)tmpDataID;


            return loadedObject;

        }
		// ------------------------------------
		/// <summary>
		/// Given an array of bytes corresponding to an Opcode, encode the Opcode object
		/// This Load() function is has no entry in the manualloader so it is robust to change and uses
		/// knowledge of the known size of the member variables to encode the array and write the object.
		/// </summary>
		// ------------------------------------

        public static byte[] EncodeID3D10VertexShaderRsc(ID3D10VertexShaderRsc in_pObject)
        {
            // Underlying structure for encoding
            byte[] encodedMemory = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(encodedMemory, 0, encodedMemory.Length);
            BinaryWriter writer = new BinaryWriter(stream);


                 // Pointer is written at its own width, not widened, and must stay first to match
                 // LoadID3D10VertexShaderRsc.
                 writer.Write(in_pObject.Pointer);

                 ulong tmpParentID = in_pObject.ParentID;    
                 writer.Write(tmpParentID);

                 writer.Write(in_pObject.FXCompilationFlags);

                 writer.Write(in_pObject.FXModel);

                 ulong tmpEffectID = in_pObject.EffectID;    
                 writer.Write(tmpEffectID);

                 ulong tmpStreamOutDataID = in_pObject.StreamOutDataID;    
                 writer.Write(tmpStreamOutDataID);

                 ulong tmpDataID = in_pObject.DataID;    
                 writer.Write(tmpDataID);

 
 
            return encodedMemory;
        }

		// ------------------------------------
		/// <summary>
		/// Given an array of bytes corresponding to an Opcode, decode the Opcode object
		/// This Load() function is robust to change and uses knowledge of the known
		/// member variables to decode the array and load the object.
		/// </summary>
		// ------------------------------------
        public static IGPA_GT_BEGINREGION LoadIGPA_GT_BEGINREGION(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            IGPA_GT_BEGINREGION loadedObject = new IGPA_GT_BEGINREGION();
			// Region records carry no identifiers; the layout is Return, in_color, then the
			// length-prefixed name.
			Load(ref loadedObject.Return, reader);

// Data Type = Member of Uniques
			Load(ref loadedObject.in_color, reader);

			// The extra argument marks in_name as a length-prefixed string, matching the count
			// written by EncodeIGPA_GT_BEGINREGION.
			Load(ref loadedObject.in_name, reader, true);

            return loadedObject;

        }
		// ------------------------------------
		/// <summary>
		/// Given an array of bytes corresponding to an Opcode, encode the Opcode object
		/// This Load() function is has no entry in the manualloader so it is robust to change and uses
		/// knowledge of the known size of the member variables to encode the array and write the object.
		/// </summary>
		// ------------------------------------

        public static byte[] EncodeIGPA_GT_BEGINREGION(IGPA_GT_BEGINREGION in_pObject)
        {
            // Underlying structure for encoding
            byte[] encodedMemory = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(encodedMemory, 0, encodedMemory.Length);
            BinaryWriter writer = new BinaryWriter(stream);


                 writer.Write(in_pObject.Return);


                 // The name must follow the colour directly, since the loader reads the length
                 // prefix right after in_color.
                 writer.Write(in_pObject.in_color);

// Manual Element in_name
writer.Write(    (System.Text.Encoding.Unicode.GetByteCount(in_pObject.in_name) + 2));
writer.Write(    System.Text.Encoding.Unicode.GetBytes(in_pObject.in_name + "\0"));

 
 
            return encodedMemory;
        }

		// ------------------------------------
		/// <summary>
		/// Given an array of bytes corresponding to an Opcode, decode the Opcode object
		/// This Load() function is robust to change and uses knowledge of the known
		/// member variables to decode the array and load the object.
		/// </summary>
		// ------------------------------------
        public static IGPA_GT_ENDREGION LoadIGPA_GT_ENDREGION(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            IGPA_GT_ENDREGION loadedObject = new IGPA_GT_ENDREGION();
			Load(ref loadedObject.Return, reader);

            return loadedObject;

        }
		// ------------------------------------
		/// <summary>
		/// Given an array of bytes corresponding to an Opcode, encode the Opcode object
		/// This Load() function is has no entry in the manualloader so it is robust to change and uses
		/// knowledge of the known size of the member variables to encode the array and write the object.
		/// </summary>
		// ------------------------------------

        public static byte[] EncodeIGPA_GT_ENDREGION(IGPA_GT_ENDREGION in_pObject)
        {
            // Underlying structure for encoding
            byte[] encodedMemory = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(encodedMemory, 0, encodedMemory.Length);
            BinaryWriter writer = new BinaryWriter(stream);


                 writer.Write(in_pObject.Return);

 
 
            return encodedMemory;
        }

		// ------------------------------------
		/// <summary>
		/// Given an array of bytes corresponding to an Opcode, decode the Opcode object
		/// This Load() function is robust to change and uses knowledge of the known
		/// member variables to decode the array and load the object.
		/// </summary>
		// ------------------------------------
        public static IGPA_GT_SETMARKER LoadIGPA_GT_SETMARKER(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);

            IGPA_GT_SETMARKER loadedObject = new IGPA_GT_SETMARKER();
			Load(ref loadedObject.Return, reader);

// Data Type = Member of Uniques
			Load(ref loadedObject.in_color, reader);

			// Same length-prefixed name layout as IGPA_GT_BEGINREGION.
			Load(ref loadedObject.in_name, reader, true);

            return loadedObject;

        }
		// ------------------------------------
		/// <summary>
		/// Given an array of bytes corresponding to an Opcode, encode the Opcode object
		/// This Load() function is has no entry in the manualloader so it is robust to change and uses
		/// knowledge of the known size of the member variables to encode the array and write the object.
		/// </summary>
		// ------------------------------------

        public static byte[] EncodeIGPA_GT_SETMARKER(IGPA_GT_SETMARKER in_pObject)
        {
            // Underlying structure for encoding
            byte[] encodedMemory = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(encodedMemory, 0, encodedMemory.Length);
            BinaryWriter writer = new BinaryWriter(stream);


                 writer.Write(in_pObject.Return);


                 writer.Write(in_pObject.in_color);

// Manual Element in_name
writer.Write(    (System.Text.Encoding.Unicode.GetByteCount(in_pObject.in_name) + 2));
// As with BEGINREGION, the prefix is the UTF-16 byte count plus 2, and the UTF-16 bytes
// and a zero follow.
writer.Write(    System.Text.Encoding.Unicode.GetBytes(in_pObject.in_name + "\0"));

 
 
            return encodedMemory;
        }

		// ------------------------------------
		/// <summary>
		/// Given an array of bytes corresponding to an Opcode, decode the Opcode object
		/// This Load() function is robust to change and uses knowledge of the known
		/// member variables to decode the array and load the object.
		/// </summary>
		// ------------------------------------
        public static ScissorRectData10 LoadScissorRectData10(byte[] in_Data)
        {
		UInt32 Unsigned32 = 0;		
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);
            ScissorRectData10 loadedObject = new ScissorRectData10();

			// NumElems is read first because it sizes the Rects array; a count of zero yields an
			// empty array and no further reads.
			Load(ref loadedObject.NumElems, reader);
	Unsigned32 = loadedObject.NumElems;

	// The array length comes straight from the stored count, so a corrupt count can request a very
	// large allocation before any read fails.
	loadedObject.Rects = new RECT[Unsigned32];
	// Data Type = Member of Uniques
	LoadArray( ref loadedObject.Rects, Unsigned32, reader );


            return loadedObject;

        }
		// ------------------------------------
		/// <summary>
		/// Given an array of bytes corresponding to an Opcode, encode the Opcode object
		/// This Load() function is has no entry in the manualloader so it is robust to change and uses
		/// knowledge of the known size of the member variables to encode the array and write the object.
		/// </summary>
		// ------------------------------------

        public static byte[] EncodeScissorRectData10(ScissorRectData10 in_pObject)
        {
            // Underlying structure for encoding
            byte[] encodedMemory = new byte[in_pObject.EncodeSize];
		UInt32 Unsigned32 = 0;		
            MemoryStream stream = new MemoryStream(encodedMemory, 0, encodedMemory.Length);
            BinaryWriter writer = new BinaryWriter(stream);

                 // NumElems must equal the number of Rects to encode; EncodeArray is given this
                 // count, not the array length.
                 writer.Write(in_pObject.NumElems);
	Unsigned32 = in_pObject.NumElems;
		// Data Type = Member of Uniques
		EncodeArray(writer, in_pObject.Rects, Unsigned32 );


            return encodedMemory;
        }

		// ------------------------------------
		/// <summary>
		/// Given an array of bytes corresponding to an Opcode, decode the Opcode object
		/// This Load() function is robust to change and uses knowledge of the known
		/// member variables to decode the array and load the object.
		/// </summary>
		// ------------------------------------
        public static ShaderDefinesData10 LoadShaderDefinesData10(byte[] in_Data)
        {
		UInt32 Unsigned32 = 0;		
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);
            ShaderDefinesData10 loadedObject = new ShaderDefinesData10();

			// Both sizes precede both arrays, so the layout is NameSize, DefSize, Name bytes,
			// Define bytes; reordering breaks the match with EncodeShaderDefinesData10.
			Load(ref loadedObject.NameSize, reader);

			Load(ref loadedObject.DefSize, reader);
	Unsigned32 = loadedObject.NameSize;

	loadedObject.Name = new byte[Unsigned32];
	LoadArray( ref loadedObject.Name, Unsigned32, reader );

	Unsigned32 = loadedObject.DefSize;

	loadedObject.Define = new byte[Unsigned32];
	LoadArray( ref loadedObject.Define, Unsigned32, reader );


            return loadedObject;

        }
		// ------------------------------------
		/// <summary>
		/// Given an array of bytes corresponding to an Opcode, encode the Opcode object
		/// This Load() function is has no entry in the manualloader so it is robust to change and uses
		/// knowledge of the known size of the member variables to encode the array and write the object.
		/// </summary>
		// ------------------------------------

        public static byte[] EncodeShaderDefinesData10(ShaderDefinesData10 in_pObject)
        {
            // Underlying structure for encoding
            byte[] encodedMemory = new byte[in_pObject.EncodeSize];
		UInt32 Unsigned32 = 0;		
            MemoryStream stream = new MemoryStream(encodedMemory, 0, encodedMemory.Length);
            BinaryWriter writer = new BinaryWriter(stream);

                 // Both lengths are written before either array, matching LoadShaderDefinesData10.
                 writer.Write(in_pObject.NameSize);

                 writer.Write(in_pObject.DefSize);
	Unsigned32 = in_pObject.NameSize;
		// Data Type = Member of Uniques
		EncodeArray(writer, in_pObject.Name, Unsigned32 );
	Unsigned32 = in_pObject.DefSize;
		// Data Type = Member of Uniques
		EncodeArray(writer, in_pObject.Define, Unsigned32 );


            return encodedMemory;
        }

		// ------------------------------------
		/// <summary>
		/// Given an array of bytes corresponding to an Opcode, decode the Opcode object
		/// This Load() function is robust to change and uses knowledge of the known
		/// member variables to decode the array and load the object.
		/// </summary>
		// ------------------------------------
        public static StateBlockD3D10 LoadStateBlockD3D10(byte[] in_Data)
        {
		UInt32 Unsigned32 = 0;		
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);
            StateBlockD3D10 loadedObject = new StateBlockD3D10();

	// The state block uses fixed-length arrays with no stored counts, so every length here must
	// match EncodeStateBlockD3D10 exactly or all later fields shift.
	Unsigned32 = 16;

	loadedObject.DirtyFlags = new UInt32[Unsigned32];
	// Data Type = Member of Uniques
	LoadArray( ref loadedObject.DirtyFlags, Unsigned32, reader );

                        ulong tmpIndexBufferID=0;
			Load(ref tmpIndexBufferID, reader);
			loadedObject.IndexBufferID = (uint)tmpIndexBufferID;


			Load(ref loadedObject.Format, reader);


			Load(ref loadedObject.Offset, reader);

                        ulong tmpInputLayoutID=0;
			Load(ref tmpInputLayoutID, reader);
			loadedObject.InputLayoutID = (uint)tmpInputLayoutID;


			Load(ref loadedObject.PrimitiveTopology, reader);
	Unsigned32 = 16;

	// IDs are stored as 64-bit entries, so the array is read as ulong and then narrowed into the
	// 32-bit field; a 16-entry array takes 128 bytes in the block.
	ulong[] VertexBufferIDs = new ulong[Unsigned32];
			// Must load into a ulong Array then copy to a uint Array
		LoadArray(ref  VertexBufferIDs, Unsigned32, reader);
		loadedObject.VertexBufferIDs = new UInt32[Unsigned32];
		CopyArray64to32(VertexBufferIDs, ref loadedObject.VertexBufferIDs,Unsigned32);

	Unsigned32 = 16;

	loadedObject.VertexBufferStrides = new UInt32[Unsigned32];
	// Data Type = Member of Uniques
	LoadArray( ref loadedObject.VertexBufferStrides, Unsigned32, reader );

	Unsigned32 = 16;

	loadedObject.VertexBufferOffsets = new UInt32[Unsigned32];
	// Data Type = Member of Uniques
	LoadArray( ref loadedObject.VertexBufferOffsets, Unsigned32, reader );

	Unsigned32 = 14;

	ulong[] VertexShaderConstantBuffersIDs = new ulong[Unsigned32];
			// Must load into a ulong Array then copy to a uint Array
		LoadArray(ref  VertexShaderConstantBuffersIDs, Unsigned32, reader);
		loadedObject.VertexShaderConstantBuffersIDs = new UInt32[Unsigned32];
		CopyArray64to32(VertexShaderConstantBuffersIDs, ref loadedObject.VertexShaderConstantBuffersIDs,Unsigned32);

	Unsigned32 = 16;

	ulong[] VertexSamplerStateIDs = new ulong[Unsigned32];
			// Must load into a ulong Array then copy to a uint Array
		LoadArray(ref  VertexSamplerStateIDs, Unsigned32, reader);
		loadedObject.VertexSamplerStateIDs = new UInt32[Unsigned32];
		CopyArray64to32(VertexSamplerStateIDs, ref loadedObject.VertexSamplerStateIDs,Unsigned32);

                        ulong tmpVertexShaderID=0;
			Load(ref tmpVertexShaderID, reader);
			loadedObject.VertexShaderID = (uint)tmpVertexShaderID;

	// Resource view arrays hold 128 entries, 1024 bytes each once widened to 64 bits.
	Unsigned32 = 128;

	ulong[] VertexShaderResourceIDs = new ulong[Unsigned32];
			// Must load into a ulong Array then copy to a uint Array
		LoadArray(ref  VertexShaderResourceIDs, Unsigned32, reader);
		loadedObject.VertexShaderResourceIDs = new UInt32[Unsigned32];
		CopyArray64to32(VertexShaderResourceIDs, ref loadedObject.VertexShaderResourceIDs,Unsigned32);

	Unsigned32 = 14;

	ulong[] GeometryShaderConstantBuffersIDs = new ulong[Unsigned32];
			// Must load into a ulong Array then copy to a uint Array
		LoadArray(ref  GeometryShaderConstantBuffersIDs, Unsigned32, reader);
		loadedObject.GeometryShaderConstantBuffersIDs = new UInt32[Unsigned32];
		CopyArray64to32(GeometryShaderConstantBuffersIDs, ref loadedObject.GeometryShaderConstantBuffersIDs,Unsigned32);

	Unsigned32 = 16;

	ulong[] GeometrySamplerStateIDs = new ulong[Unsigned32];
			// Must load into a ulong Array then copy to a uint Array
		LoadArray(ref  GeometrySamplerStateIDs, Unsigned32, reader);
		loadedObject.GeometrySamplerStateIDs = new UInt32[Unsigned32];
		CopyArray64to32(GeometrySamplerStateIDs, ref loadedObject.GeometrySamplerStateIDs,Unsigned32);

                        ulong tmpGeometryShaderID=0;
			Load(ref tmpGeometryShaderID, reader);
			loadedObject.GeometryShaderID = (uint)tmpGeometryShaderID;

	Unsigned32 = 128;

	ulong[] GeometryShaderResourceIDs = new ulong[Unsigned32];
			// Must load into a ulong Array then copy to a uint Array
		LoadArray(ref  GeometryShaderResourceIDs, Unsigned32, reader);
		loadedObject.GeometryShaderResourceIDs = new UInt32[Unsigned32];
		CopyArray64to32(GeometryShaderResourceIDs, ref loadedObject.GeometryShaderResourceIDs,Unsigned32);

	// Stream-output targets are stored as 4 entries, with 4 matching offsets after them.
	Unsigned32 = 4;

	ulong[] SOTargetIDs = new ulong[Unsigned32];
			// Must load into a ulong Array then copy to a uint Array
		LoadArray(ref  SOTargetIDs, Unsigned32, reader);
		loadedObject.SOTargetIDs = new UInt32[Unsigned32];
		CopyArray64to32(SOTargetIDs, ref loadedObject.SOTargetIDs,Unsigned32);

	Unsigned32 = 4;

	loadedObject.SOTargetOffsets = new UInt32[Unsigned32];
	// Data Type = Member of Uniques
	LoadArray( ref loadedObject.SOTargetOffsets, Unsigned32, reader );

			Load(ref loadedObject.SOPrimitiveCount, reader);

			Load(ref loadedObject.NumSOTargets, reader);

                        ulong tmpScissorRectsID=0;
			Load(ref tmpScissorRectsID, reader);
			loadedObject.ScissorRectsID = (uint)tmpScissorRectsID;

                        ulong tmpRasterizerStateID=0;
			Load(ref tmpRasterizerStateID, reader);
			loadedObject.RasterizerStateID = (uint)tmpRasterizerStateID;

                        ulong tmpViewPortsID=0;
			Load(ref tmpViewPortsID, reader);
			loadedObject.ViewPortsID = (uint)tmpViewPortsID;

	Unsigned32 = 14;

	ulong[] PixelShaderConstantBuffersIDs = new ulong[Unsigned32];
			// Must load into a ulong Array then copy to a uint Array
		LoadArray(ref  PixelShaderConstantBuffersIDs, Unsigned32, reader);
		loadedObject.PixelShaderConstantBuffersIDs = new UInt32[Unsigned32];
		CopyArray64to32(PixelShaderConstantBuffersIDs, ref loadedObject.PixelShaderConstantBuffersIDs,Unsigned32);

	Unsigned32 = 16;

	ulong[] PixelSamplerStateIDs = new ulong[Unsigned32];
			// Must load into a ulong Array then copy to a uint Array
		LoadArray(ref  PixelSamplerStateIDs, Unsigned32, reader);
		loadedObject.PixelSamplerStateIDs = new UInt32[Unsigned32];
		CopyArray64to32(PixelSamplerStateIDs, ref loadedObject.PixelSamplerStateIDs,Unsigned32);

                        ulong tmpPixelShaderID=0;
			Load(ref tmpPixelShaderID, reader);
			loadedObject.PixelShaderID = (uint)tmpPixelShaderID;

	Unsigned32 = 128;

	ulong[] PixelShaderResourceIDs = new ulong[Unsigned32];
			// Must load into a ulong Array then copy to a uint Array
		LoadArray(ref  PixelShaderResourceIDs, Unsigned32, reader);
		loadedObject.PixelShaderResourceIDs = new UInt32[Unsigned32];
		CopyArray64to32(PixelShaderResourceIDs, ref loadedObject.PixelShaderResourceIDs,Unsigned32);

                        ulong tmpBlendStateID=0;
			Load(ref tmpBlendStateID, reader);
			loadedObject.BlendStateID = (uint)tmpBlendStateID;

	Unsigned32 = 4;

	loadedObject.BlendFactor = new float[Unsigned32];
	// Data Type = Member of Uniques
	LoadArray( ref loadedObject.BlendFactor, Unsigned32, reader );

			Load(ref loadedObject.SampleMask, reader);

                        ulong tmpDepthStencilStateID=0;
			Load(ref tmpDepthStencilStateID, reader);
			loadedObject.DepthStencilStateID = (uint)tmpDepthStencilStateID;

			Load(ref loadedObject.StencilRef, reader);
	// Render target views are 8 entries, stored as 64-bit IDs like the other ID arrays.
	Unsigned32 = 8;

	ulong[] RenderTargetViews = new ulong[Unsigned32];
			// Must load into a ulong Array then copy to a uint Array
		LoadArray(ref  RenderTargetViews, Unsigned32, reader);
		loadedObject.RenderTargetViews = new UInt32[Unsigned32];
		CopyArray64to32(RenderTargetViews, ref loadedObject.RenderTargetViews,Unsigned32);

                        ulong tmpDepthStencilViewID=0;
			Load(ref tmpDepthStencilViewID, reader);
			loadedObject.DepthStencilViewID = (uint)tmpDepthStencilViewID;

			Load(ref loadedObject.NumRTViews, reader);

                        ulong tmpPredicationID=0;
			Load(ref tmpPredicationID, reader);
			loadedObject.PredicationID = (uint)tmpPredicationID;

			Load(ref loadedObject.PredicateValue, reader);

			Load(ref loadedObject.ExceptionMode, reader);

			Load(ref loadedObject.ProcessingOptionsFlags, reader);


            return loadedObject;

        }
		// ------------------------------------
		/// <summary>
		/// Given an array of bytes corresponding to an Opcode, encode the Opcode object
		/// This Load() function is has no entry in the manualloader so it is robust to change and uses
		/// knowledge of the known size of the member variables to encode the array and write the object.
		/// </summary>
		// ------------------------------------

        public static byte[] EncodeStateBlockD3D10(StateBlockD3D10 in_pObject)
        {
            // Underlying structure for encoding
            byte[] encodedMemory = new byte[in_pObject.EncodeSize];
		UInt32 Unsigned32 = 0;		
            MemoryStream stream = new MemoryStream(encodedMemory, 0, encodedMemory.Length);
            BinaryWriter writer = new BinaryWriter(stream);

	// Each fixed length below mirrors the one used in LoadStateBlockD3D10; the source arrays must
	// hold at least that many entries.
	Unsigned32 = 16;
		// Data Type = Member of Uniques
		EncodeArray(writer, in_pObject.DirtyFlags, Unsigned32 );

                 ulong tmpIndexBufferID = in_pObject.IndexBufferID;    
                 writer.Write(tmpIndexBufferID);

                 writer.Write(in_pObject.Format);

                 writer.Write(in_pObject.Offset);

                 ulong tmpInputLayoutID = in_pObject.InputLayoutID;    
                 writer.Write(tmpInputLayoutID);

                 writer.Write(in_pObject.PrimitiveTopology);
	Unsigned32 = 16;

	// IDs are widened into a temporary ulong array so each entry takes 8 bytes, as
	// LoadStateBlockD3D10 expects.
	ulong[] VertexBufferIDs = new ulong[Unsigned32];
		CopyArray32to64 (in_pObject.VertexBufferIDs, ref VertexBufferIDs, Unsigned32);
		EncodeArray(writer, VertexBufferIDs, Unsigned32 );
	Unsigned32 = 16;
		// Data Type = Member of Uniques
		EncodeArray(writer, in_pObject.VertexBufferStrides, Unsigned32 );
	Unsigned32 = 16;
		// Data Type = Member of Uniques
		EncodeArray(writer, in_pObject.VertexBufferOffsets, Unsigned32 );
	Unsigned32 = 14;

	ulong[] VertexShaderConstantBuffersIDs = new ulong[Unsigned32];
		CopyArray32to64 (in_pObject.VertexShaderConstantBuffersIDs, ref VertexShaderConstantBuffersIDs, Unsigned32);
		EncodeArray(writer, VertexShaderConstantBuffersIDs, Unsigned32 );
	Unsigned32 = 16;

	ulong[] VertexSamplerStateIDs = new ulong[Unsigned32];
		CopyArray32to64 (in_pObject.VertexSamplerStateIDs, ref VertexSamplerStateIDs, Unsigned32);
		EncodeArray(writer, VertexSamplerStateIDs, Unsigned32 );

                 ulong tmpVertexShaderID = in_pObject.VertexShaderID;    
                 writer.Write(tmpVertexShaderID);
	Unsigned32 = 128;

	ulong[] VertexShaderResourceIDs = new ulong[Unsigned32];
		CopyArray32to64 (in_pObject.VertexShaderResourceIDs, ref VertexShaderResourceIDs, Unsigned32);
		EncodeArray(writer, VertexShaderResourceIDs, Unsigned32 );
	Unsigned32 = 14;

	ulong[] GeometryShaderConstantBuffersIDs = new ulong[Unsigned32];
		CopyArray32to64 (in_pObject.GeometryShaderConstantBuffersIDs, ref GeometryShaderConstantBuffersIDs, Unsigned32);
		EncodeArray(writer, GeometryShaderConstantBuffersIDs, Unsigned32 );
	Unsigned32 = 16;

	ulong[] GeometrySamplerStateIDs = new ulong[Unsigned32];
		CopyArray32to64 (in_pObject.GeometrySamplerStateIDs, ref GeometrySamplerStateIDs, Unsigned32);
		EncodeArray(writer, GeometrySamplerStateIDs, Unsigned32 );

                 ulong tmpGeometryShaderID = in_pObject.GeometryShaderID;    
                 writer.Write(tmpGeometryShaderID);
	Unsigned32 = 128;

	ulong[] GeometryShaderResourceIDs = new ulong[Unsigned32];
		CopyArray32to64 (in_pObject.GeometryShaderResourceIDs, ref GeometryShaderResourceIDs, Unsigned32);
		EncodeArray(writer, GeometryShaderResourceIDs, Unsigned32 );
	Unsigned32 = 4;

	ulong[] SOTargetIDs = new ulong[Unsigned32];
		CopyArray32to64 (in_pObject.SOTargetIDs, ref SOTargetIDs, Unsigned32);
		EncodeArray(writer, SOTargetIDs, Unsigned32 );
	Unsigned32 = 4;
		// Data Type = Member of Uniques
		EncodeArray(writer, in_pObject.SOTargetOffsets, Unsigned32 );

                 // SOPrimitiveCount and NumSOTargets sit between the SO arrays and the scissor ID
                 // in both directions.
                 writer.Write(in_pObject.SOPrimitiveCount);

                 writer.Write(in_pObject.NumSOTargets);

                 ulong tmpScissorRectsID = in_pObject.ScissorRectsID;    
                 writer.Write(tmpScissorRectsID);

                 ulong tmpRasterizerStateID = in_pObject.RasterizerStateID;    
                 writer.Write(tmpRasterizerStateID);

                 ulong tmpViewPortsID = in_pObject.ViewPortsID;    
                 writer.Write(tmpViewPortsID);
	Unsigned32 = 14;

	ulong[] PixelShaderConstantBuffersIDs = new ulong[Unsigned32];
		CopyArray32to64 (in_pObject.PixelShaderConstantBuffersIDs, ref PixelShaderConstantBuffersIDs, Unsigned32);
		EncodeArray(writer, PixelShaderConstantBuffersIDs, Unsigned32 );
	Unsigned32 = 16;

	ulong[] PixelSamplerStateIDs = new ulong[Unsigned32];
		CopyArray32to64 (in_pObject.PixelSamplerStateIDs, ref PixelSamplerStateIDs, Unsigned32);
		EncodeArray(writer, PixelSamplerStateIDs, Unsigned32 );

                 ulong tmpPixelShaderID = in_pObject.PixelShaderID;    
                 writer.Write(tmpPixelShaderID);
	Unsigned32 = 128;

	ulong[] PixelShaderResourceIDs = new ulong[Unsigned32];
		CopyArray32to64 (in_pObject.PixelShaderResourceIDs, ref PixelShaderResourceIDs, Unsigned32);
		EncodeArray(writer, PixelShaderResourceIDs, Unsigned32 );

                 ulong tmpBlendStateID = in_pObject.BlendStateID;    
                 writer.Write(tmpBlendStateID);
	Unsigned32 = 4;
		// Data Type = Member of Uniques
		EncodeArray(writer, in_pObject.BlendFactor, Unsigned32 );

                 writer.Write(in_pObject.SampleMask);

                 ulong tmpDepthStencilStateID = in_pObject.DepthStencilStateID;    
                 writer.Write(tmpDepthStencilStateID);

                 writer.Write(in_pObject.StencilRef);
	Unsigned32 = 8;

	ulong[] RenderTargetViews = new ulong[Unsigned32];
		CopyArray32to64 (in_pObject.RenderTargetViews, ref RenderTargetViews, Unsigned32);
		EncodeArray(writer, RenderTargetViews, Unsigned32 );

                 ulong tmpDepthStencilViewID = in_pObject.DepthStencilViewID;    
                 writer.Write(tmpDepthStencilViewID);

                 writer.Write(in_pObject.NumRTViews);

                 ulong tmpPredicationID = in_pObject.PredicationID;    
                 writer.Write(tmpPredicationID);

                 writer.Write(in_pObject.PredicateValue);

                 writer.Write(in_pObject.ExceptionMode);

                 writer.Write(in_pObject.ProcessingOptionsFlags);

 
 
            return encodedMemory;
        }

		// ------------------------------------
		/// <summary>
		/// Given an array of bytes corresponding to an Opcode, decode the Opcode object
		/// This Load() function is robust to change and uses knowledge of the known
		/// member variables to decode the array and load the object.
		/// </summary>
		// ------------------------------------
        public static StreamOutputDeclData10 LoadStreamOutputDeclData10(byte[] in_Data)
        {
		UInt32 Unsigned32 = 0;		
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);
            StreamOutputDeclData10 loadedObject = new StreamOutputDeclData10();

			// NumElems sizes SODeclaration and is read first; OutputStreamStride follows the
			// array, so it is only reached after all entries are read.
			Load(ref loadedObject.NumElems, reader);
	Unsigned32 = loadedObject.NumElems;

	loadedObject.SODeclaration = new D3D10_SO_DECLARATION_ENTRY[Unsigned32];
	// Data Type = Member of Uniques
	LoadArray( ref loadedObject.SODeclaration, Unsigned32, reader );

			Load(ref loadedObject.OutputStreamStride, reader);


            return loadedObject;

        }
		// ------------------------------------
		/// <summary>
		/// Given an array of bytes corresponding to an Opcode, encode the Opcode object
		/// This Load() function is has no entry in the manualloader so it is robust to change and uses
		/// knowledge of the known size of the member variables to encode the array and write the object.
		/// </summary>
		// ------------------------------------

        public static byte[] EncodeStreamOutputDeclData10(StreamOutputDeclData10 in_pObject)
        {
            // Underlying structure for encoding
            byte[] encodedMemory = new byte[in_pObject.EncodeSize];
		UInt32 Unsigned32 = 0;		
            MemoryStream stream = new MemoryStream(encodedMemory, 0, encodedMemory.Length);
            BinaryWriter writer = new BinaryWriter(stream);

                 // NumElems must equal the declaration count because the loader allocates and
                 // reads exactly that many entries before OutputStreamStride.
                 writer.Write(in_pObject.NumElems);
	Unsigned32 = in_pObject.NumElems;
		// Data Type = Member of Uniques
		EncodeArray(writer, in_pObject.SODeclaration, Unsigned32 );

                 writer.Write(in_pObject.OutputStreamStride);

 
 
            return encodedMemory;
        }

		// ------------------------------------
		/// <summary>
		/// Given an array of bytes corresponding to an Opcode, decode the Opcode object
		/// This Load() function is robust to change and uses knowledge of the known
		/// member variables to decode the array and load the object.
		/// </summary>
		// ------------------------------------
        public static ViewPortData10 LoadViewPortData10(byte[] in_Data)
        {
		UInt32 Unsigned32 = 0;		
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(stream);
            ViewPortData10 loadedObject = new ViewPortData10();

			// The stored count sizes the ViewPorts array; zero gives an empty array.
			Load(ref loadedObject.NumElems, reader);
	Unsigned32 = loadedObject.NumElems;

	loadedObject.ViewPorts = new D3D10_VIEWPORT[Unsigned32];
	// Data Type = Member of Uniques
	LoadArray( ref loadedObject.ViewPorts, Unsigned32, reader );


            return loadedObject;

        }
		// ------------------------------------
		/// <summary>
		/// Given an array of bytes corresponding to an Opcode, encode the Opcode object
		/// This Load() function is has no entry in the manualloader so it is robust to change and uses
		/// knowledge of the known size of the member variables to encode the array and write the object.
		/// </summary>
		// ------------------------------------

        public static byte[] EncodeViewPortData10(ViewPortData10 in_pObject)
        {
            // Underlying structure for encoding
            byte[] encodedMemory = new byte[in_pObject.EncodeSize];
		UInt32 Unsigned32 = 0;		
            MemoryStream stream = new MemoryStream(encodedMemory, 0, encodedMemory.Length);
            BinaryWriter writer = new BinaryWriter(stream);

                 // NumElems is written ahead of the array and must match the number of viewports
                 // passed to EncodeArray.
                 writer.Write(in_pObject.NumElems);
	Unsigned32 = in_pObject.NumElems;
		// Data Type = Member of Uniques
		EncodeArray(writer, in_pObject.ViewPorts, Unsigned32 );

 
 
            return encodedMemory;
        }

    }

}
