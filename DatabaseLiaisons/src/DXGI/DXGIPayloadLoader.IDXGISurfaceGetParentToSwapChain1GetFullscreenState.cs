/*
 * Converts between byte arrays and objects whose types are named after DXGI surface and swap-chain
 * methods. Each object carries a parent id, an object id, a return value and a set of parameter
 * fields that differs per type. Each Load method reads a fixed sequence of fields from a
 * BinaryReader over the input array. Its matching Encode method writes the same sequence, in the
 * same order, into a buffer sized by the object's EncodeSize. Optional parameters are preceded by
 * a one-byte presence flag. Any change to one side of a pair must be made to the other, or buffers
 * will decode at shifted offsets.
 */
using System;
using System.IO;
using System.Windows;



namespace Database.Liaisons.DXGI
{
    public partial class DXGIPayloadLoader
    {
        /// <summary>
        /// Rebuilds the object by reading from offset zero, in the order
        /// EncodeIDXGISURFACE_GETPARENT writes. Nothing checks the length, so a buffer that is too
        /// short makes BinaryReader throw EndOfStreamException partway through. Bytes after the
        /// last field are silently ignored.
        /// </summary>
        public static IDXGISURFACE_GETPARENT LoadIDXGISURFACE_GETPARENT(byte[] in_Data)
        {
            // The stream reads the caller's array in place. A null in_Data fails at in_Data.Length
            // with a NullReferenceException before any stream exists.
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            IDXGISURFACE_GETPARENT pObject = new IDXGISURFACE_GETPARENT();
            {
				// Ids occupy 8 bytes on the wire but are stored as uint. In an unchecked context
				// the cast keeps only the low 32 bits, so a wire value of 0x1_0000_0005 becomes 5.
				ulong uiTemp = 0; Load(ref uiTemp, reader); pObject.ParentId = (uint)uiTemp;
				ulong uiTemp1 = 0; Load(ref uiTemp1, reader); pObject.ObjectId = (uint)uiTemp1;
				// Which Load overload runs depends on the declared type of Return. Its byte width
				// must equal what BinaryWriter.Write emits for that type in the encoder.
				Load(ref pObject.Return, reader);
				// The GUID's byte layout is whatever LoadGUID and EncodeGUID agree on. Both sides
				// of every pair in this file go through these two helpers.
				pObject.riid = LoadGUID(reader);
				// ppParent is kept as a number, narrowed from 8 bytes to 32 bits in the same way
				// as the ids.
				ulong uiTemp7 = 0; Load(ref uiTemp7, reader); pObject.ppParent = (uint)uiTemp7;
            }

            return pObject;
        }


		
	    /// <summary>
	    /// Allocates exactly EncodeSize bytes. A MemoryStream over a fixed array cannot grow, so if
	    /// EncodeSize is smaller than the fields written, the writer throws NotSupportedException.
	    /// If it is larger, the unused tail stays zero and is still returned.
	    /// </summary>
	    public static byte[] EncodeIDXGISURFACE_GETPARENT( IDXGISURFACE_GETPARENT in_pObject )
        {
            byte[] Data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter writer = new BinaryWriter(ms);

            // Widening to ulong makes each id take 8 little-endian bytes, matching the 64-bit read
            // in the loader. For example, ParentId 5 is written as 05 00 00 00 00 00 00 00.
            ulong uiParentId = in_pObject.ParentId; writer.Write(uiParentId);
			ulong uiObjectId = in_pObject.ObjectId; writer.Write(uiObjectId);
			writer.Write(in_pObject.Return);
			EncodeGUID(writer, in_pObject.riid);
			ulong uippParent = in_pObject.ppParent; writer.Write(uippParent);

            // Returns the whole allocated array, not just the prefix the writer reached.
            return Data;
        }

        
        /// <summary>
        /// The layout is the common header, a GUID, then two independently optional fields. Each
        /// optional field has its own presence byte.
        /// </summary>
        public static IDXGISURFACE_GETPRIVATEDATA LoadIDXGISURFACE_GETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            IDXGISURFACE_GETPRIVATEDATA pObject = new IDXGISURFACE_GETPRIVATEDATA();
            {
				ulong uiTemp = 0; Load(ref uiTemp, reader); pObject.ParentId = (uint)uiTemp;
				ulong uiTemp1 = 0; Load(ref uiTemp1, reader); pObject.ObjectId = (uint)uiTemp1;
				Load(ref pObject.Return, reader);
				// Each flag is read before its value, and the value is read only when the flag is
				// true. When a flag is false, that field keeps whatever the freshly constructed
				// object held, and the next read starts one byte later.
				pObject.Name = LoadGUID(reader);	pObject.bpDataSizePtr = reader.ReadBoolean(); if (pObject.bpDataSizePtr) { Load(ref pObject.pDataSize, reader); }	pObject.bpDataPtr = reader.ReadBoolean(); if (pObject.bpDataPtr) { Load(ref pObject.pData, reader); }
            }

            return pObject;
        }


		
	    /// <summary>
	    /// Writes the header, the GUID, and then the two flag-and-value groups in the same order
	    /// LoadIDXGISURFACE_GETPRIVATEDATA reads them.
	    /// </summary>
	    public static byte[] EncodeIDXGISURFACE_GETPRIVATEDATA( IDXGISURFACE_GETPRIVATEDATA in_pObject )
        {
            byte[] Data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter writer = new BinaryWriter(ms);

            ulong uiParentId = in_pObject.ParentId; writer.Write(uiParentId);
			ulong uiObjectId = in_pObject.ObjectId; writer.Write(uiObjectId);
			writer.Write(in_pObject.Return);
			EncodeGUID(writer, in_pObject.Name);
			// BinaryWriter writes a bool as a single byte, 1 or 0. With both flags false, the tail
			// after the GUID is just 00 00. A value whose flag is false is not written, even if
			// the field holds something, so it does not survive a round trip.
			writer.Write(in_pObject.bpDataSizePtr); if (in_pObject.bpDataSizePtr) { writer.Write(in_pObject.pDataSize); } writer.Write(in_pObject.bpDataPtr); if (in_pObject.bpDataPtr) { writer.Write(in_pObject.pData); }

            return Data;
        }

        
        /// <summary>
        /// The locked-rectangle structure is optional and MapFlags is mandatory. MapFlags therefore
        /// sits at a different offset depending on the presence byte.
        /// </summary>
        public static IDXGISURFACE_MAP LoadIDXGISURFACE_MAP(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            IDXGISURFACE_MAP pObject = new IDXGISURFACE_MAP();
            {
				ulong uiTemp = 0; Load(ref uiTemp, reader); pObject.ParentId = (uint)uiTemp;
				ulong uiTemp1 = 0; Load(ref uiTemp1, reader); pObject.ObjectId = (uint)uiTemp1;
				Load(ref pObject.Return, reader);
				// The structure is decoded by LoadDXGI_MAPPED_RECT only when the flag is true.
				// MapFlags is read right after, whether or not the structure was present.
				pObject.bpLockedRectPtr = reader.ReadBoolean(); if (pObject.bpLockedRectPtr) { pObject.pLockedRect = LoadDXGI_MAPPED_RECT(reader); }	Load(ref pObject.MapFlags, reader);
            }

            return pObject;
        }


		
	    /// <summary>
	    /// Mirrors LoadIDXGISURFACE_MAP field for field. EncodeSize must account for the rectangle
	    /// only when bpLockedRectPtr is set, or the fixed buffer will either overflow or carry
	    /// extra zero bytes.
	    /// </summary>
	    public static byte[] EncodeIDXGISURFACE_MAP( IDXGISURFACE_MAP in_pObject )
        {
            byte[] Data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter writer = new BinaryWriter(ms);

            ulong uiParentId = in_pObject.ParentId; writer.Write(uiParentId);
			ulong uiObjectId = in_pObject.ObjectId; writer.Write(uiObjectId);
			writer.Write(in_pObject.Return);
			// MapFlags is written after the optional block in both cases, keeping the same
			// relative order the loader expects.
			writer.Write(in_pObject.bpLockedRectPtr); if (in_pObject.bpLockedRectPtr) { EncodeDXGI_MAPPED_RECT(writer, in_pObject.pLockedRect); }	writer.Write(in_pObject.MapFlags);

            return Data;
        }

        
        /// <summary>
        /// This layout is the same shape as GETPARENT: the header, a GUID, then one pointer-sized
        /// value narrowed to uint.
        /// </summary>
        public static IDXGISURFACE_QUERYINTERFACE LoadIDXGISURFACE_QUERYINTERFACE(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            IDXGISURFACE_QUERYINTERFACE pObject = new IDXGISURFACE_QUERYINTERFACE();
            {
				ulong uiTemp = 0; Load(ref uiTemp, reader); pObject.ParentId = (uint)uiTemp;
				ulong uiTemp1 = 0; Load(ref uiTemp1, reader); pObject.ObjectId = (uint)uiTemp1;
				Load(ref pObject.Return, reader);
				pObject.riid = LoadGUID(reader);
				// ppvObject comes from 8 wire bytes and is narrowed to 32 bits like the ids.
				ulong uiTemp7 = 0; Load(ref uiTemp7, reader); pObject.ppvObject = (uint)uiTemp7;
            }

            return pObject;
        }


		
	    /// <summary>
	    /// Writes the header, the GUID, and then ppvObject widened back to 8 bytes, matching
	    /// LoadIDXGISURFACE_QUERYINTERFACE.
	    /// </summary>
	    public static byte[] EncodeIDXGISURFACE_QUERYINTERFACE( IDXGISURFACE_QUERYINTERFACE in_pObject )
        {
            byte[] Data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter writer = new BinaryWriter(ms);

            ulong uiParentId = in_pObject.ParentId; writer.Write(uiParentId);
			ulong uiObjectId = in_pObject.ObjectId; writer.Write(uiObjectId);
			writer.Write(in_pObject.Return);
			EncodeGUID(writer, in_pObject.riid);
			ulong uippvObject = in_pObject.ppvObject; writer.Write(uippvObject);

            return Data;
        }

        
        /// <summary>
        /// Only the header is present: two 8-byte ids followed by Return. Any trailing bytes in
        /// in_Data are ignored.
        /// </summary>
        public static IDXGISURFACE_RELEASE LoadIDXGISURFACE_RELEASE(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            IDXGISURFACE_RELEASE pObject = new IDXGISURFACE_RELEASE();
            {
				ulong uiTemp = 0; Load(ref uiTemp, reader); pObject.ParentId = (uint)uiTemp;
				ulong uiTemp1 = 0; Load(ref uiTemp1, reader); pObject.ObjectId = (uint)uiTemp1;
				Load(ref pObject.Return, reader);
            }

            return pObject;
        }


		
	    /// <summary>
	    /// Writes only the header fields, so EncodeSize must equal 16 bytes plus the width of
	    /// Return.
	    /// </summary>
	    public static byte[] EncodeIDXGISURFACE_RELEASE( IDXGISURFACE_RELEASE in_pObject )
        {
            byte[] Data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter writer = new BinaryWriter(ms);

            ulong uiParentId = in_pObject.ParentId; writer.Write(uiParentId);
			ulong uiObjectId = in_pObject.ObjectId; writer.Write(uiObjectId);
			writer.Write(in_pObject.Return);

            return Data;
        }

        
        /// <summary>
        /// DataSize is always present, but pData is optional. That makes this layout differ from
        /// GETPRIVATEDATA, where the size field has its own presence flag.
        /// </summary>
        public static IDXGISURFACE_SETPRIVATEDATA LoadIDXGISURFACE_SETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            IDXGISURFACE_SETPRIVATEDATA pObject = new IDXGISURFACE_SETPRIVATEDATA();
            {
				ulong uiTemp = 0; Load(ref uiTemp, reader); pObject.ParentId = (uint)uiTemp;
				ulong uiTemp1 = 0; Load(ref uiTemp1, reader); pObject.ObjectId = (uint)uiTemp1;
				Load(ref pObject.Return, reader);
				// The order is GUID, DataSize, flag, and then pData only if the flag is true.
				// Nothing compares DataSize with the contents of pData.
				pObject.Name = LoadGUID(reader);	Load(ref pObject.DataSize, reader);	pObject.bpDataPtr = reader.ReadBoolean(); if (pObject.bpDataPtr) { Load(ref pObject.pData, reader); }
            }

            return pObject;
        }


		
	    /// <summary>
	    /// Follows the same order as LoadIDXGISURFACE_SETPRIVATEDATA, with DataSize written
	    /// unconditionally before the pData flag.
	    /// </summary>
	    public static byte[] EncodeIDXGISURFACE_SETPRIVATEDATA( IDXGISURFACE_SETPRIVATEDATA in_pObject )
        {
            byte[] Data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter writer = new BinaryWriter(ms);

            ulong uiParentId = in_pObject.ParentId; writer.Write(uiParentId);
			ulong uiObjectId = in_pObject.ObjectId; writer.Write(uiObjectId);
			writer.Write(in_pObject.Return);
			EncodeGUID(writer, in_pObject.Name);
			// When bpDataPtr is false, only the flag byte follows DataSize and pData is dropped.
			writer.Write(in_pObject.DataSize);	writer.Write(in_pObject.bpDataPtr); if (in_pObject.bpDataPtr) { writer.Write(in_pObject.pData); }

            return Data;
        }

        
        /// <summary>
        /// The layout is the header, the GUID in Name, and then pUnknown as an 8-byte value stored
        /// as uint.
        /// </summary>
        public static IDXGISURFACE_SETPRIVATEDATAINTERFACE LoadIDXGISURFACE_SETPRIVATEDATAINTERFACE(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            IDXGISURFACE_SETPRIVATEDATAINTERFACE pObject = new IDXGISURFACE_SETPRIVATEDATAINTERFACE();
            {
				ulong uiTemp = 0; Load(ref uiTemp, reader); pObject.ParentId = (uint)uiTemp;
				ulong uiTemp1 = 0; Load(ref uiTemp1, reader); pObject.ObjectId = (uint)uiTemp1;
				Load(ref pObject.Return, reader);
				pObject.Name = LoadGUID(reader);
				ulong uiTemp8 = 0; Load(ref uiTemp8, reader); pObject.pUnknown = (uint)uiTemp8;
            }

            return pObject;
        }


		
	    /// <summary>
	    /// Writes pUnknown widened to ulong, so it takes 8 bytes, mirroring the narrowing read in
	    /// the loader.
	    /// </summary>
	    public static byte[] EncodeIDXGISURFACE_SETPRIVATEDATAINTERFACE( IDXGISURFACE_SETPRIVATEDATAINTERFACE in_pObject )
        {
            byte[] Data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter writer = new BinaryWriter(ms);

            ulong uiParentId = in_pObject.ParentId; writer.Write(uiParentId);
			ulong uiObjectId = in_pObject.ObjectId; writer.Write(uiObjectId);
			writer.Write(in_pObject.Return);
			EncodeGUID(writer, in_pObject.Name);
			ulong uipUnknown = in_pObject.pUnknown; writer.Write(uipUnknown);

            return Data;
        }

        
        /// <summary>
        /// Uses the same header-only layout as RELEASE and ADDREF. A buffer from any of these three
        /// decodes equally well as another, so the caller must already know which type the bytes
        /// belong to.
        /// </summary>
        public static IDXGISURFACE_UNMAP LoadIDXGISURFACE_UNMAP(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            IDXGISURFACE_UNMAP pObject = new IDXGISURFACE_UNMAP();
            {
				ulong uiTemp = 0; Load(ref uiTemp, reader); pObject.ParentId = (uint)uiTemp;
				ulong uiTemp1 = 0; Load(ref uiTemp1, reader); pObject.ObjectId = (uint)uiTemp1;
				Load(ref pObject.Return, reader);
            }

            return pObject;
        }


		
	    /// <summary>
	    /// Writes the two ids and Return, in the same sequence as every other encoder in this file.
	    /// </summary>
	    public static byte[] EncodeIDXGISURFACE_UNMAP( IDXGISURFACE_UNMAP in_pObject )
        {
            byte[] Data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter writer = new BinaryWriter(ms);

            ulong uiParentId = in_pObject.ParentId; writer.Write(uiParentId);
			ulong uiObjectId = in_pObject.ObjectId; writer.Write(uiObjectId);
			writer.Write(in_pObject.Return);

            return Data;
        }

        
        /// <summary>
        /// Reads only the header: ParentId, ObjectId and Return.
        /// </summary>
        public static IDXGISWAPCHAIN1_ADDREF LoadIDXGISWAPCHAIN1_ADDREF(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            IDXGISWAPCHAIN1_ADDREF pObject = new IDXGISWAPCHAIN1_ADDREF();
            {
				ulong uiTemp = 0; Load(ref uiTemp, reader); pObject.ParentId = (uint)uiTemp;
				ulong uiTemp1 = 0; Load(ref uiTemp1, reader); pObject.ObjectId = (uint)uiTemp1;
				Load(ref pObject.Return, reader);
            }

            return pObject;
        }


		
	    /// <summary>
	    /// Uses the same bytes and order as the RELEASE and UNMAP encoders.
	    /// </summary>
	    public static byte[] EncodeIDXGISWAPCHAIN1_ADDREF( IDXGISWAPCHAIN1_ADDREF in_pObject )
        {
            byte[] Data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter writer = new BinaryWriter(ms);

            ulong uiParentId = in_pObject.ParentId; writer.Write(uiParentId);
			ulong uiObjectId = in_pObject.ObjectId; writer.Write(uiObjectId);
			writer.Write(in_pObject.Return);

            return Data;
        }

        
        /// <summary>
        /// pColor is read unconditionally by LoadD3DCOLORVALUE. No presence byte comes first, so
        /// the structure is always expected in the buffer.
        /// </summary>
        public static IDXGISWAPCHAIN1_GETBACKGROUNDCOLOR LoadIDXGISWAPCHAIN1_GETBACKGROUNDCOLOR(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            IDXGISWAPCHAIN1_GETBACKGROUNDCOLOR pObject = new IDXGISWAPCHAIN1_GETBACKGROUNDCOLOR();
            {
				ulong uiTemp = 0; Load(ref uiTemp, reader); pObject.ParentId = (uint)uiTemp;
				ulong uiTemp1 = 0; Load(ref uiTemp1, reader); pObject.ObjectId = (uint)uiTemp1;
				Load(ref pObject.Return, reader);
				pObject.pColor = LoadD3DCOLORVALUE(reader);
            }

            return pObject;
        }


		
	    /// <summary>
	    /// The color structure is always written, so EncodeSize must always include its full width.
	    /// </summary>
	    public static byte[] EncodeIDXGISWAPCHAIN1_GETBACKGROUNDCOLOR( IDXGISWAPCHAIN1_GETBACKGROUNDCOLOR in_pObject )
        {
            byte[] Data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter writer = new BinaryWriter(ms);

            ulong uiParentId = in_pObject.ParentId; writer.Write(uiParentId);
			ulong uiObjectId = in_pObject.ObjectId; writer.Write(uiObjectId);
			writer.Write(in_pObject.Return);
			EncodeD3DCOLORVALUE(writer, in_pObject.pColor);

            return Data;
        }

        
        /// <summary>
        /// An extra Buffer field sits between Return and the GUID, so riid starts later than it
        /// does in QUERYINTERFACE-style layouts.
        /// </summary>
        public static IDXGISWAPCHAIN1_GETBUFFER LoadIDXGISWAPCHAIN1_GETBUFFER(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            IDXGISWAPCHAIN1_GETBUFFER pObject = new IDXGISWAPCHAIN1_GETBUFFER();
            {
				ulong uiTemp = 0; Load(ref uiTemp, reader); pObject.ParentId = (uint)uiTemp;
				ulong uiTemp1 = 0; Load(ref uiTemp1, reader); pObject.ObjectId = (uint)uiTemp1;
				Load(ref pObject.Return, reader);
				Load(ref pObject.Buffer, reader);
				pObject.riid = LoadGUID(reader);
				// ppSurface is the last field, an 8-byte wire value narrowed to uint.
				ulong uiTemp8 = 0; Load(ref uiTemp8, reader); pObject.ppSurface = (uint)uiTemp8;
            }

            return pObject;
        }


		
	    /// <summary>
	    /// Writes Buffer with the BinaryWriter overload for its declared type. The loader's
	    /// Load(ref Buffer) must consume the same number of bytes.
	    /// </summary>
	    public static byte[] EncodeIDXGISWAPCHAIN1_GETBUFFER( IDXGISWAPCHAIN1_GETBUFFER in_pObject )
        {
            byte[] Data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter writer = new BinaryWriter(ms);

            ulong uiParentId = in_pObject.ParentId; writer.Write(uiParentId);
			ulong uiObjectId = in_pObject.ObjectId; writer.Write(uiObjectId);
			writer.Write(in_pObject.Return);
			writer.Write(in_pObject.Buffer);
			EncodeGUID(writer, in_pObject.riid);
			ulong uippSurface = in_pObject.ppSurface; writer.Write(uippSurface);

            return Data;
        }

        
        /// <summary>
        /// This layout has no GUID: the header is followed directly by ppOutput, stored as 8 bytes.
        /// </summary>
        public static IDXGISWAPCHAIN1_GETCONTAININGOUTPUT LoadIDXGISWAPCHAIN1_GETCONTAININGOUTPUT(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            IDXGISWAPCHAIN1_GETCONTAININGOUTPUT pObject = new IDXGISWAPCHAIN1_GETCONTAININGOUTPUT();
            {
				ulong uiTemp = 0; Load(ref uiTemp, reader); pObject.ParentId = (uint)uiTemp;
				ulong uiTemp1 = 0; Load(ref uiTemp1, reader); pObject.ObjectId = (uint)uiTemp1;
				Load(ref pObject.Return, reader);
				ulong uiTemp7 = 0; Load(ref uiTemp7, reader); pObject.ppOutput = (uint)uiTemp7;
            }

            return pObject;
        }


		
	    /// <summary>
	    /// Writes the header and then ppOutput widened to ulong, matching the loader's order.
	    /// </summary>
	    public static byte[] EncodeIDXGISWAPCHAIN1_GETCONTAININGOUTPUT( IDXGISWAPCHAIN1_GETCONTAININGOUTPUT in_pObject )
        {
            byte[] Data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter writer = new BinaryWriter(ms);

            ulong uiParentId = in_pObject.ParentId; writer.Write(uiParentId);
			ulong uiObjectId = in_pObject.ObjectId; writer.Write(uiObjectId);
			writer.Write(in_pObject.Return);
			ulong uippOutput = in_pObject.ppOutput; writer.Write(uippOutput);

            return Data;
        }

        
        /// <summary>
        /// The GUID field here is refiid rather than riid. Otherwise this matches the GETDEVICE
        /// layout: header, GUID, then an 8-byte value narrowed to uint.
        /// </summary>
        public static IDXGISWAPCHAIN1_GETCOREWINDOW LoadIDXGISWAPCHAIN1_GETCOREWINDOW(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            IDXGISWAPCHAIN1_GETCOREWINDOW pObject = new IDXGISWAPCHAIN1_GETCOREWINDOW();
            {
				ulong uiTemp = 0; Load(ref uiTemp, reader); pObject.ParentId = (uint)uiTemp;
				ulong uiTemp1 = 0; Load(ref uiTemp1, reader); pObject.ObjectId = (uint)uiTemp1;
				Load(ref pObject.Return, reader);
				pObject.refiid = LoadGUID(reader);
				ulong uiTemp8 = 0; Load(ref uiTemp8, reader); pObject.ppUnk = (uint)uiTemp8;
            }

            return pObject;
        }


		
	    /// <summary>
	    /// Writes refiid through EncodeGUID and then ppUnk as 8 bytes.
	    /// </summary>
	    public static byte[] EncodeIDXGISWAPCHAIN1_GETCOREWINDOW( IDXGISWAPCHAIN1_GETCOREWINDOW in_pObject )
        {
            byte[] Data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter writer = new BinaryWriter(ms);

            ulong uiParentId = in_pObject.ParentId; writer.Write(uiParentId);
			ulong uiObjectId = in_pObject.ObjectId; writer.Write(uiObjectId);
			writer.Write(in_pObject.Return);
			EncodeGUID(writer, in_pObject.refiid);
			ulong uippUnk = in_pObject.ppUnk; writer.Write(uippUnk);

            return Data;
        }

        
        /// <summary>
        /// pDesc is optional, guarded by bpDescPtr. When the flag is false, the buffer ends right
        /// after the flag byte.
        /// </summary>
        public static IDXGISWAPCHAIN1_GETDESC LoadIDXGISWAPCHAIN1_GETDESC(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            IDXGISWAPCHAIN1_GETDESC pObject = new IDXGISWAPCHAIN1_GETDESC();
            {
				ulong uiTemp = 0; Load(ref uiTemp, reader); pObject.ParentId = (uint)uiTemp;
				ulong uiTemp1 = 0; Load(ref uiTemp1, reader); pObject.ObjectId = (uint)uiTemp1;
				Load(ref pObject.Return, reader);
				pObject.bpDescPtr = reader.ReadBoolean(); if (pObject.bpDescPtr) { pObject.pDesc = LoadDXGI_SWAP_CHAIN_DESC(reader); }
            }

            return pObject;
        }


		
	    public static byte[] EncodeIDXGISWAPCHAIN1_GETDESC( IDXGISWAPCHAIN1_GETDESC in_pObject )
        {
            byte[] Data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter writer = new BinaryWriter(ms);

            ulong uiParentId = in_pObject.ParentId; writer.Write(uiParentId);
			ulong uiObjectId = in_pObject.ObjectId; writer.Write(uiObjectId);
			writer.Write(in_pObject.Return);
			// The description structure is written only when bpDescPtr is true, so EncodeSize has
			// to vary with that flag.
			writer.Write(in_pObject.bpDescPtr); if (in_pObject.bpDescPtr) { EncodeDXGI_SWAP_CHAIN_DESC(writer, in_pObject.pDesc); }

            return Data;
        }

        
        /// <summary>
        /// Unlike GETDESC, there is no presence byte, and LoadDXGI_SWAP_CHAIN_DESC1 always runs. A
        /// buffer written with a flag byte first would therefore decode one byte out of step.
        /// </summary>
        public static IDXGISWAPCHAIN1_GETDESC1 LoadIDXGISWAPCHAIN1_GETDESC1(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            IDXGISWAPCHAIN1_GETDESC1 pObject = new IDXGISWAPCHAIN1_GETDESC1();
            {
				ulong uiTemp = 0; Load(ref uiTemp, reader); pObject.ParentId = (uint)uiTemp;
				ulong uiTemp1 = 0; Load(ref uiTemp1, reader); pObject.ObjectId = (uint)uiTemp1;
				Load(ref pObject.Return, reader);
				pObject.pDesc = LoadDXGI_SWAP_CHAIN_DESC1(reader);
            }

            return pObject;
        }


		
	    /// <summary>
	    /// Always writes the full DXGI_SWAP_CHAIN_DESC1 structure after the header.
	    /// </summary>
	    public static byte[] EncodeIDXGISWAPCHAIN1_GETDESC1( IDXGISWAPCHAIN1_GETDESC1 in_pObject )
        {
            byte[] Data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter writer = new BinaryWriter(ms);

            ulong uiParentId = in_pObject.ParentId; writer.Write(uiParentId);
			ulong uiObjectId = in_pObject.ObjectId; writer.Write(uiObjectId);
			writer.Write(in_pObject.Return);
			EncodeDXGI_SWAP_CHAIN_DESC1(writer, in_pObject.pDesc);

            return Data;
        }

        
        /// <summary>
        /// The layout is the header, riid, and then ppDevice as an 8-byte value narrowed to 32
        /// bits.
        /// </summary>
        public static IDXGISWAPCHAIN1_GETDEVICE LoadIDXGISWAPCHAIN1_GETDEVICE(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            IDXGISWAPCHAIN1_GETDEVICE pObject = new IDXGISWAPCHAIN1_GETDEVICE();
            {
				ulong uiTemp = 0; Load(ref uiTemp, reader); pObject.ParentId = (uint)uiTemp;
				ulong uiTemp1 = 0; Load(ref uiTemp1, reader); pObject.ObjectId = (uint)uiTemp1;
				Load(ref pObject.Return, reader);
				pObject.riid = LoadGUID(reader);
				ulong uiTemp8 = 0; Load(ref uiTemp8, reader); pObject.ppDevice = (uint)uiTemp8;
            }

            return pObject;
        }


		
	    /// <summary>
	    /// Mirrors LoadIDXGISWAPCHAIN1_GETDEVICE, widening ppDevice back to 8 bytes.
	    /// </summary>
	    public static byte[] EncodeIDXGISWAPCHAIN1_GETDEVICE( IDXGISWAPCHAIN1_GETDEVICE in_pObject )
        {
            byte[] Data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter writer = new BinaryWriter(ms);

            ulong uiParentId = in_pObject.ParentId; writer.Write(uiParentId);
			ulong uiObjectId = in_pObject.ObjectId; writer.Write(uiObjectId);
			writer.Write(in_pObject.Return);
			EncodeGUID(writer, in_pObject.riid);
			ulong uippDevice = in_pObject.ppDevice; writer.Write(uippDevice);

            return Data;
        }

        
        /// <summary>
        /// pStats is optional and decoded by LoadDXGI_FRAME_STATISTICS only when the preceding flag
        /// byte is true.
        /// </summary>
        public static IDXGISWAPCHAIN1_GETFRAMESTATISTICS LoadIDXGISWAPCHAIN1_GETFRAMESTATISTICS(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            IDXGISWAPCHAIN1_GETFRAMESTATISTICS pObject = new IDXGISWAPCHAIN1_GETFRAMESTATISTICS();
            {
				ulong uiTemp = 0; Load(ref uiTemp, reader); pObject.ParentId = (uint)uiTemp;
				ulong uiTemp1 = 0; Load(ref uiTemp1, reader); pObject.ObjectId = (uint)uiTemp1;
				Load(ref pObject.Return, reader);
				pObject.bpStatsPtr = reader.ReadBoolean(); if (pObject.bpStatsPtr) { pObject.pStats = LoadDXGI_FRAME_STATISTICS(reader); }
            }

            return pObject;
        }


		
	    /// <summary>
	    /// The statistics structure is written only when bpStatsPtr is set. When it is not, the
	    /// payload ends with a single 00 byte.
	    /// </summary>
	    public static byte[] EncodeIDXGISWAPCHAIN1_GETFRAMESTATISTICS( IDXGISWAPCHAIN1_GETFRAMESTATISTICS in_pObject )
        {
            byte[] Data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter writer = new BinaryWriter(ms);

            ulong uiParentId = in_pObject.ParentId; writer.Write(uiParentId);
			ulong uiObjectId = in_pObject.ObjectId; writer.Write(uiObjectId);
			writer.Write(in_pObject.Return);
			writer.Write(in_pObject.bpStatsPtr); if (in_pObject.bpStatsPtr) { EncodeDXGI_FRAME_STATISTICS(writer, in_pObject.pStats); }

            return Data;
        }

        
        /// <summary>
        /// pDesc is read unconditionally with LoadDXGI_SWAP_CHAIN_FULLSCREEN_DESC, with no presence
        /// byte.
        /// </summary>
        public static IDXGISWAPCHAIN1_GETFULLSCREENDESC LoadIDXGISWAPCHAIN1_GETFULLSCREENDESC(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            IDXGISWAPCHAIN1_GETFULLSCREENDESC pObject = new IDXGISWAPCHAIN1_GETFULLSCREENDESC();
            {
				ulong uiTemp = 0; Load(ref uiTemp, reader); pObject.ParentId = (uint)uiTemp;
				ulong uiTemp1 = 0; Load(ref uiTemp1, reader); pObject.ObjectId = (uint)uiTemp1;
				Load(ref pObject.Return, reader);
				pObject.pDesc = LoadDXGI_SWAP_CHAIN_FULLSCREEN_DESC(reader);
            }

            return pObject;
        }


		
	    /// <summary>
	    /// Always writes the fullscreen description after Return, matching the unconditional read
	    /// in the loader.
	    /// </summary>
	    public static byte[] EncodeIDXGISWAPCHAIN1_GETFULLSCREENDESC( IDXGISWAPCHAIN1_GETFULLSCREENDESC in_pObject )
        {
            byte[] Data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter writer = new BinaryWriter(ms);

            ulong uiParentId = in_pObject.ParentId; writer.Write(uiParentId);
			ulong uiObjectId = in_pObject.ObjectId; writer.Write(uiObjectId);
			writer.Write(in_pObject.Return);
			EncodeDXGI_SWAP_CHAIN_FULLSCREEN_DESC(writer, in_pObject.pDesc);

            return Data;
        }

        
        /// <summary>
        /// Reads an optional pFullscreen value followed by a mandatory ppTarget. The position of
        /// ppTarget depends on the flag.
        /// </summary>
        public static IDXGISWAPCHAIN1_GETFULLSCREENSTATE LoadIDXGISWAPCHAIN1_GETFULLSCREENSTATE(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            IDXGISWAPCHAIN1_GETFULLSCREENSTATE pObject = new IDXGISWAPCHAIN1_GETFULLSCREENSTATE();
            {
				ulong uiTemp = 0; Load(ref uiTemp, reader); pObject.ParentId = (uint)uiTemp;
				ulong uiTemp1 = 0; Load(ref uiTemp1, reader); pObject.ObjectId = (uint)uiTemp1;
				Load(ref pObject.Return, reader);
				// pFullscreen is loaded only when its flag is true. ppTarget is always read next,
				// as 8 bytes narrowed to uint. With the flag false, ppTarget starts one byte after
				// the end of Return.
				pObject.bpFullscreenPtr = reader.ReadBoolean(); if (pObject.bpFullscreenPtr) { Load(ref pObject.pFullscreen, reader); }	ulong uiTemp7 = 0; Load(ref uiTemp7, reader); pObject.ppTarget = (uint)uiTemp7;
            }

            return pObject;
        }
	}
}
