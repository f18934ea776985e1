/*
 * Converts between byte buffers and record objects in both directions. Each Load method wraps the
 * caller's array in a MemoryStream and BinaryReader, creates a fresh record and fills it field by
 * field. Each matching Encode method allocates exactly EncodeSize bytes and writes the same
 * fields, in the same order, with a BinaryWriter. Most records open with ParentId and ObjectId,
 * which are stored as 8-byte values but held as uint, so decoding narrows them and encoding widens
 * them. Optional parts sit behind a one-byte boolean flag, arrays follow their count, and GUIDs go
 * through the shared LoadGUID and EncodeGUID helpers.
 */
using System.IO;
using Database.Liaisons.DX11;

namespace Database.Liaisons.DX11
{
    public partial class DX11PayloadLoader
    {
        #region ID3D11InputLayout_Release
        /// <summary>
        /// Decodes ParentId, ObjectId, then Return, and stops there, so bytes left in in_Data after
        /// Return are ignored. A null in_Data throws on in_Data.Length before any stream is built.
        /// </summary>
        public static ID3D11INPUTLAYOUT_RELEASE LoadID3D11INPUTLAYOUT_RELEASE(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            ID3D11INPUTLAYOUT_RELEASE Output = new ID3D11INPUTLAYOUT_RELEASE();
    	    // The identifier is read into a ulong and only then cast, because the encoded form
    	    // gives it 8 bytes while the record holds a uint. In the default unchecked context a
    	    // stored 4294967301 narrows to 5.
    	    ulong cParentID = 0;
	        Load(ref cParentID, reader);
	        Output.ParentId = (uint)cParentID;
            ulong cObjectID = 0;
	        Load(ref cObjectID, reader);
	        Output.ObjectId = (uint)cObjectID;
	        // Return is read last. It must stay last to line up with
	        // EncodeID3D11INPUTLAYOUT_RELEASE, which writes it after the two 8-byte identifiers.
	        Load(ref Output.Return, reader);

            return Output;
        }

        /// <summary>
        /// Writes the same three fields as the loader. ParentId occupies offsets 0–7, ObjectId
        /// 8–15, and Return starts at 16.
        /// </summary>
        public static byte[] EncodeID3D11INPUTLAYOUT_RELEASE(ID3D11INPUTLAYOUT_RELEASE in_pObject)
        {
            // The stream over a fixed array cannot grow. If EncodeSize is smaller than the bytes
            // written, the overflowing write throws NotSupportedException. If it is larger, the
            // returned buffer ends in unused zero bytes.
            uint dataSize = in_pObject.EncodeSize;
            byte[] out_Buffer = new byte[dataSize];

            MemoryStream ms = new MemoryStream(out_Buffer, 0, out_Buffer.Length);
            BinaryWriter reader = new BinaryWriter(ms);

            // Widening to ulong selects the 8-byte Write overload, which writes little-endian. A
            // ParentId of 7 becomes 07 followed by seven zero bytes, matching the ulong the loader
            // reads back.
            ulong cParentID = in_pObject.ParentId;
            reader.Write(cParentID);
            ulong cObjectID = in_pObject.ObjectId;
            reader.Write(cObjectID);
            reader.Write(in_pObject.Return);
            return out_Buffer;
        }
        #endregion

        #region ID3D11InputLayout_SetPrivateData
        /// <summary>
        /// Decodes the shared ParentId/ObjectId/Return header, then a GUID, then DataSize, then
        /// pData, in exactly the order EncodeID3D11INPUTLAYOUT_SETPRIVATEDATA writes them.
        /// </summary>
        public static ID3D11INPUTLAYOUT_SETPRIVATEDATA LoadID3D11INPUTLAYOUT_SETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            ID3D11INPUTLAYOUT_SETPRIVATEDATA Output = new ID3D11INPUTLAYOUT_SETPRIVATEDATA();
    	    ulong cParentID = 0;
	        Load(ref cParentID, reader);
	        Output.ParentId = (uint)cParentID;
            ulong cObjectID = 0;
	        Load(ref cObjectID, reader);
	        Output.ObjectId = (uint)cObjectID;
	        Load(ref Output.Return, reader);

            // The GUID sits between Return and DataSize. LoadGUID must consume as many bytes as
            // EncodeGUID produces, or every later field shifts.
            Output.guid = LoadGUID(reader);

	        // DataSize is read as a field of its own and is not used here to size pData. pData is
	        // read by the Load overload for its own type.
	        Load(ref Output.DataSize, reader);

	        Load(ref Output.pData, reader);

            return Output;
        }

        /// <summary>
        /// Mirrors the loader field for field. Changing the order of any write here without
        /// changing the loader breaks round trips.
        /// </summary>
        public static byte[] EncodeID3D11INPUTLAYOUT_SETPRIVATEDATA(ID3D11INPUTLAYOUT_SETPRIVATEDATA in_pObject)
        {
            uint dataSize = in_pObject.EncodeSize;
            byte[] out_Buffer = new byte[dataSize];

            MemoryStream ms = new MemoryStream(out_Buffer, 0, out_Buffer.Length);
            BinaryWriter reader = new BinaryWriter(ms);

            ulong cParentID = in_pObject.ParentId;
            reader.Write(cParentID);
            ulong cObjectID = in_pObject.ObjectId;
            reader.Write(cObjectID);
            reader.Write(in_pObject.Return);
            EncodeGUID(reader, in_pObject.guid);
            // DataSize is written before pData, which is where the loader expects it.
            reader.Write(in_pObject.DataSize);
            reader.Write(in_pObject.pData);
            return out_Buffer;
        }
        #endregion

        #region ID3D11InputLayout_SetPrivateDataInterface
        /// <summary>
        /// Same layout as the SetPrivateData record minus DataSize: pData follows the GUID
        /// directly.
        /// </summary>
        public static ID3D11INPUTLAYOUT_SETPRIVATEDATAINTERFACE LoadID3D11INPUTLAYOUT_SETPRIVATEDATAINTERFACE(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            ID3D11INPUTLAYOUT_SETPRIVATEDATAINTERFACE Output = new ID3D11INPUTLAYOUT_SETPRIVATEDATAINTERFACE();
    	    ulong cParentID = 0;
	        Load(ref cParentID, reader);
	        Output.ParentId = (uint)cParentID;
            ulong cObjectID = 0;
	        Load(ref cObjectID, reader);
	        Output.ObjectId = (uint)cObjectID;
	        Load(ref Output.Return, reader);

            Output.guid = LoadGUID(reader);

	        // With no size field in between, pData starts immediately after the GUID's bytes.
	        Load(ref Output.pData, reader);

            return Output;
        }

        /// <summary>
        /// Mirrors the loader. Adding a size write here, as the SetPrivateData encoder has, would
        /// misalign the decoder.
        /// </summary>
        public static byte[] EncodeID3D11INPUTLAYOUT_SETPRIVATEDATAINTERFACE(ID3D11INPUTLAYOUT_SETPRIVATEDATAINTERFACE in_pObject)
        {
            uint dataSize = in_pObject.EncodeSize;
            byte[] out_Buffer = new byte[dataSize];

            MemoryStream ms = new MemoryStream(out_Buffer, 0, out_Buffer.Length);
            BinaryWriter reader = new BinaryWriter(ms);

            ulong cParentID = in_pObject.ParentId;
            reader.Write(cParentID);
            ulong cObjectID = in_pObject.ObjectId;
            reader.Write(cObjectID);
            reader.Write(in_pObject.Return);
            EncodeGUID(reader, in_pObject.guid);
            reader.Write(in_pObject.pData);
            return out_Buffer;
        }
        #endregion

        #region ID3D11InputLayoutData
        /// <summary>
        /// Decodes two count-prefixed arrays in sequence: NumElem followed by that many
        /// D3D11_INPUT_ELEMENT_DESC entries, then InputSignatureSize followed by that many bytes.
        /// </summary>
        public static ID3D11InputLayoutData LoadID3D11InputLayoutData(byte[] in_Data)
        {
            // dataSize is reused as the entry count for each array in turn. It does not hold a
            // byte total for the record.
            uint dataSize = 0;
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            ID3D11InputLayoutData Output = new ID3D11InputLayoutData();
    	    Load(ref Output.NumElem, reader);
            dataSize = Output.NumElem;
    	    // The array is allocated from the count just read, before LoadArray fills it. NumElem
    	    // 3 gives three slots and NumElem 0 an empty array. The allocation happens before any
    	    // element is read, so its size comes straight from the input.
    	    Output.Elements = new DX11PayloadLoader.D3D11_INPUT_ELEMENT_DESC[dataSize];
    	    LoadArray(ref Output.Elements, dataSize, reader);
    	    // The signature's count is read only after every element. Its position therefore
    	    // depends on how many bytes the element entries took.
    	    Load(ref Output.InputSignatureSize, reader);
            dataSize = Output.InputSignatureSize;
    	    // The signature length is a count of bytes. For example, InputSignatureSize 128
    	    // allocates 128 bytes here.
    	    Output.InputSignature = new byte[dataSize];
    	    LoadArray(ref Output.InputSignature, dataSize, reader);

            return Output;
        }

        /// <summary>
        /// Writes each count before its array. The count field, not the array's Length, is passed
        /// to EncodeArray, so NumElem and InputSignatureSize must describe the arrays they precede
        /// for the loader to read them back.
        /// </summary>
        public static byte[] EncodeID3D11InputLayoutData(ID3D11InputLayoutData in_pObject)
        {
            uint dataSize = in_pObject.EncodeSize;
            byte[] out_Buffer = new byte[dataSize];
            // arrSize carries one array's count at a time, mirroring how the loader reuses
            // dataSize.
            uint arrSize = 0;

            MemoryStream ms = new MemoryStream(out_Buffer, 0, out_Buffer.Length);
            BinaryWriter reader = new BinaryWriter(ms);

            reader.Write(in_pObject.NumElem);
            arrSize = in_pObject.NumElem;
            EncodeArray(reader, in_pObject.Elements, arrSize);
            reader.Write(in_pObject.InputSignatureSize);
            arrSize = in_pObject.InputSignatureSize;
            EncodeArray(reader, in_pObject.InputSignature, arrSize);
            return out_Buffer;
        }
        #endregion

        #region ID3D11InputLayoutRsc
        /// <summary>
        /// Uses a different layout from the call records: Pointer comes first, then ParentID and
        /// DataID, with no ObjectId and no Return.
        /// </summary>
        public static ID3D11InputLayoutRsc LoadID3D11InputLayoutRsc(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            ID3D11InputLayoutRsc Output = new ID3D11InputLayoutRsc();

	        // Pointer is read before the identifiers by the overload for its type. Moving it
	        // changes the offset of everything after it.
	        Load(ref Output.Pointer, reader);
    	    ulong cParentID = 0;
	        Load(ref cParentID, reader);
	        Output.ParentID = (uint)cParentID;
            // DataID follows the same rule as ParentID: 8 bytes in the encoded form, narrowed to
            // uint in the record.
            ulong cDataID = 0;
	        Load(ref cDataID, reader);
	        Output.DataID = (uint)cDataID;

            return Output;
        }

        /// <summary>
        /// Writes Pointer, then ParentID and DataID each widened to 8 bytes, matching the loader's
        /// order.
        /// </summary>
        public static byte[] EncodeID3D11InputLayoutRsc(ID3D11InputLayoutRsc in_pObject)
        {
            uint dataSize = in_pObject.EncodeSize;
            byte[] out_Buffer = new byte[dataSize];

            MemoryStream ms = new MemoryStream(out_Buffer, 0, out_Buffer.Length);
            BinaryWriter reader = new BinaryWriter(ms);

            reader.Write(in_pObject.Pointer);
            ulong cParentID = in_pObject.ParentID;
            reader.Write(cParentID);
            ulong cDataID = in_pObject.DataID;
            reader.Write(cDataID);
            return out_Buffer;
        }
        #endregion

        #region ID3D11PixelShader_AddRef
        /// <summary>
        /// Decodes the three-field layout ParentId, ObjectId, Return, identical to the input-layout
        /// release record.
        /// </summary>
        public static ID3D11PIXELSHADER_ADDREF LoadID3D11PIXELSHADER_ADDREF(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            ID3D11PIXELSHADER_ADDREF Output = new ID3D11PIXELSHADER_ADDREF();
    	    ulong cParentID = 0;
	        Load(ref cParentID, reader);
	        Output.ParentId = (uint)cParentID;
            ulong cObjectID = 0;
	        Load(ref cObjectID, reader);
	        Output.ObjectId = (uint)cObjectID;
	        Load(ref Output.Return, reader);

            return Output;
        }

        /// <summary>
        /// With two 8-byte identifiers written first, Return begins at offset 16 of the returned
        /// buffer.
        /// </summary>
        public static byte[] EncodeID3D11PIXELSHADER_ADDREF(ID3D11PIXELSHADER_ADDREF in_pObject)
        {
            uint dataSize = in_pObject.EncodeSize;
            byte[] out_Buffer = new byte[dataSize];

            MemoryStream ms = new MemoryStream(out_Buffer, 0, out_Buffer.Length);
            BinaryWriter reader = new BinaryWriter(ms);

            ulong cParentID = in_pObject.ParentId;
            reader.Write(cParentID);
            ulong cObjectID = in_pObject.ObjectId;
            reader.Write(cObjectID);
            reader.Write(in_pObject.Return);
            return out_Buffer;
        }
        #endregion

        #region ID3D11PixelShader_GetDevice
        /// <summary>
        /// Has no Return field. After the two identifiers comes ppDevice, also stored in 8 bytes
        /// and narrowed to uint.
        /// </summary>
        public static ID3D11PIXELSHADER_GETDEVICE LoadID3D11PIXELSHADER_GETDEVICE(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            ID3D11PIXELSHADER_GETDEVICE Output = new ID3D11PIXELSHADER_GETDEVICE();
    	    ulong cParentID = 0;
	        Load(ref cParentID, reader);
	        Output.ParentId = (uint)cParentID;
            ulong cObjectID = 0;
	        Load(ref cObjectID, reader);
	        Output.ObjectId = (uint)cObjectID;
            // ppDevice is narrowed like the identifiers. A stored 4294967296 becomes 0 in the
            // record.
            ulong cppDevice = 0;
	        Load(ref cppDevice, reader);
	        Output.ppDevice = (uint)cppDevice;

            return Output;
        }

        /// <summary>
        /// Writes three 8-byte values, 24 bytes in all. Any EncodeSize above 24 leaves trailing
        /// zeros, and any below throws partway through.
        /// </summary>
        public static byte[] EncodeID3D11PIXELSHADER_GETDEVICE(ID3D11PIXELSHADER_GETDEVICE in_pObject)
        {
            uint dataSize = in_pObject.EncodeSize;
            byte[] out_Buffer = new byte[dataSize];

            MemoryStream ms = new MemoryStream(out_Buffer, 0, out_Buffer.Length);
            BinaryWriter reader = new BinaryWriter(ms);

            ulong cParentID = in_pObject.ParentId;
            reader.Write(cParentID);
            ulong cObjectID = in_pObject.ObjectId;
            reader.Write(cObjectID);
            ulong cppDevice = in_pObject.ppDevice;
            reader.Write(cppDevice);
            return out_Buffer;
        }
        #endregion

        #region ID3D11PixelShader_GetPrivateData
        /// <summary>
        /// Decodes the header, a GUID, a one-byte flag, pDataSize only when the flag is set, and
        /// then pData whether or not the flag is set.
        /// </summary>
        public static ID3D11PIXELSHADER_GETPRIVATEDATA LoadID3D11PIXELSHADER_GETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            ID3D11PIXELSHADER_GETPRIVATEDATA Output = new ID3D11PIXELSHADER_GETPRIVATEDATA();
    	    ulong cParentID = 0;
	        Load(ref cParentID, reader);
	        Output.ParentId = (uint)cParentID;
            ulong cObjectID = 0;
	        Load(ref cObjectID, reader);
	        Output.ObjectId = (uint)cObjectID;
	        Load(ref Output.Return, reader);

            Output.guid = LoadGUID(reader);

	        // ReadBoolean consumes one byte and treats any nonzero value as true. If the buffer
	        // ends here, it throws EndOfStreamException.
	        Output.bpDataSizePtr = reader.ReadBoolean();
	        // When the flag is false, pDataSize is skipped and keeps the value the new object gave
	        // it, and pData begins right after the flag byte.
	        if(Output.bpDataSizePtr)
	        {
	        	Load(ref Output.pDataSize, reader);
	        }

	        Load(ref Output.pData, reader);

            return Output;
        }

        /// <summary>
        /// Mirrors the loader, including the conditional size. EncodeSize must allow for pDataSize
        /// only when bpDataSizePtr is true.
        /// </summary>
        public static byte[] EncodeID3D11PIXELSHADER_GETPRIVATEDATA(ID3D11PIXELSHADER_GETPRIVATEDATA in_pObject)
        {
            uint dataSize = in_pObject.EncodeSize;
            byte[] out_Buffer = new byte[dataSize];

            MemoryStream ms = new MemoryStream(out_Buffer, 0, out_Buffer.Length);
            BinaryWriter reader = new BinaryWriter(ms);

            ulong cParentID = in_pObject.ParentId;
            reader.Write(cParentID);
            ulong cObjectID = in_pObject.ObjectId;
            reader.Write(cObjectID);
            reader.Write(in_pObject.Return);
            EncodeGUID(reader, in_pObject.guid);
            // Write(bool) emits a single byte, 1 or 0, which is the form ReadBoolean decodes.
            reader.Write(in_pObject.bpDataSizePtr);
            // The size is written under the same flag the loader tests. With the flag false the
            // encoding is shorter by pDataSize's width.
            if(in_pObject.bpDataSizePtr)
            {
                reader.Write(in_pObject.pDataSize);
            }
            reader.Write(in_pObject.pData);
            return out_Buffer;
        }
        #endregion

        #region ID3D11PixelShader_QueryInterface
        /// <summary>
        /// Decodes the header, then riid as a GUID, then ppvObject, which is stored in 8 bytes and
        /// held as uint.
        /// </summary>
        public static ID3D11PIXELSHADER_QUERYINTERFACE LoadID3D11PIXELSHADER_QUERYINTERFACE(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            ID3D11PIXELSHADER_QUERYINTERFACE Output = new ID3D11PIXELSHADER_QUERYINTERFACE();
    	    ulong cParentID = 0;
	        Load(ref cParentID, reader);
	        Output.ParentId = (uint)cParentID;
            ulong cObjectID = 0;
	        Load(ref cObjectID, reader);
	        Output.ObjectId = (uint)cObjectID;
	        Load(ref Output.Return, reader);

            // riid comes between Return and ppvObject. Both sides must keep it there for ppvObject
            // to land at the right offset.
            Output.riid = LoadGUID(reader);

            ulong cppvObject = 0;
	        Load(ref cppvObject, reader);
	        Output.ppvObject = (uint)cppvObject;

            return Output;
        }

        /// <summary>
        /// Writes the loader's fields in the same order.
        /// </summary>
        public static byte[] EncodeID3D11PIXELSHADER_QUERYINTERFACE(ID3D11PIXELSHADER_QUERYINTERFACE in_pObject)
        {
            uint dataSize = in_pObject.EncodeSize;
            byte[] out_Buffer = new byte[dataSize];

            MemoryStream ms = new MemoryStream(out_Buffer, 0, out_Buffer.Length);
            BinaryWriter reader = new BinaryWriter(ms);

            ulong cParentID = in_pObject.ParentId;
            reader.Write(cParentID);
            ulong cObjectID = in_pObject.ObjectId;
            reader.Write(cObjectID);
            reader.Write(in_pObject.Return);
            EncodeGUID(reader, in_pObject.riid);
            // ppvObject is widened back to ulong so it takes the 8 bytes the loader reads.
            ulong cppvObject = in_pObject.ppvObject;
            reader.Write(cppvObject);
            return out_Buffer;
        }
        #endregion

        #region ID3D11PixelShader_Release
        /// <summary>
        /// Uses the same byte layout as LoadID3D11PIXELSHADER_ADDREF. Only the record type differs,
        /// and nothing in the bytes tells the two apart.
        /// </summary>
        public static ID3D11PIXELSHADER_RELEASE LoadID3D11PIXELSHADER_RELEASE(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            ID3D11PIXELSHADER_RELEASE Output = new ID3D11PIXELSHADER_RELEASE();
    	    ulong cParentID = 0;
	        Load(ref cParentID, reader);
	        Output.ParentId = (uint)cParentID;
            ulong cObjectID = 0;
	        Load(ref cObjectID, reader);
	        Output.ObjectId = (uint)cObjectID;
	        Load(ref Output.Return, reader);

            return Output;
        }

        /// <summary>
        /// Writes ParentId and ObjectId as 8 bytes each, then Return from offset 16.
        /// </summary>
        public static byte[] EncodeID3D11PIXELSHADER_RELEASE(ID3D11PIXELSHADER_RELEASE in_pObject)
        {
            uint dataSize = in_pObject.EncodeSize;
            byte[] out_Buffer = new byte[dataSize];

            MemoryStream ms = new MemoryStream(out_Buffer, 0, out_Buffer.Length);
            BinaryWriter reader = new BinaryWriter(ms);

            ulong cParentID = in_pObject.ParentId;
            reader.Write(cParentID);
            ulong cObjectID = in_pObject.ObjectId;
            reader.Write(cObjectID);
            reader.Write(in_pObject.Return);
            return out_Buffer;
        }
        #endregion

        #region ID3D11PixelShader_SetPrivateData
        /// <summary>
        /// Follows the input-layout SetPrivateData layout: header, GUID, DataSize, pData.
        /// </summary>
        public static ID3D11PIXELSHADER_SETPRIVATEDATA LoadID3D11PIXELSHADER_SETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            ID3D11PIXELSHADER_SETPRIVATEDATA Output = new ID3D11PIXELSHADER_SETPRIVATEDATA();
    	    ulong cParentID = 0;
	        Load(ref cParentID, reader);
	        Output.ParentId = (uint)cParentID;
            ulong cObjectID = 0;
	        Load(ref cObjectID, reader);
	        Output.ObjectId = (uint)cObjectID;
	        Load(ref Output.Return, reader);

            Output.guid = LoadGUID(reader);

	        // DataSize sits between the GUID and pData. It is read independently and does not size
	        // pData here.
	        Load(ref Output.DataSize, reader);

	        Load(ref Output.pData, reader);

            return Output;
        }

        /// <summary>
        /// Mirrors the loader. The GUID write must match LoadGUID's byte count.
        /// </summary>
        public static byte[] EncodeID3D11PIXELSHADER_SETPRIVATEDATA(ID3D11PIXELSHADER_SETPRIVATEDATA in_pObject)
        {
            uint dataSize = in_pObject.EncodeSize;
            byte[] out_Buffer = new byte[dataSize];

            MemoryStream ms = new MemoryStream(out_Buffer, 0, out_Buffer.Length);
            BinaryWriter reader = new BinaryWriter(ms);

            ulong cParentID = in_pObject.ParentId;
            reader.Write(cParentID);
            ulong cObjectID = in_pObject.ObjectId;
            reader.Write(cObjectID);
            reader.Write(in_pObject.Return);
            EncodeGUID(reader, in_pObject.guid);
            // DataSize goes out before pData, the order the loader expects.
            reader.Write(in_pObject.DataSize);
            reader.Write(in_pObject.pData);
            return out_Buffer;
        }
        #endregion

        #region ID3D11PixelShader_SetPrivateDataInterface
        /// <summary>
        /// Decodes the header, a GUID and pData, with no DataSize between them.
        /// </summary>
        public static ID3D11PIXELSHADER_SETPRIVATEDATAINTERFACE LoadID3D11PIXELSHADER_SETPRIVATEDATAINTERFACE(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            ID3D11PIXELSHADER_SETPRIVATEDATAINTERFACE Output = new ID3D11PIXELSHADER_SETPRIVATEDATAINTERFACE();
    	    ulong cParentID = 0;
	        Load(ref cParentID, reader);
	        Output.ParentId = (uint)cParentID;
            ulong cObjectID = 0;
	        Load(ref cObjectID, reader);
	        Output.ObjectId = (uint)cObjectID;
	        Load(ref Output.Return, reader);

            Output.guid = LoadGUID(reader);

	        // pData is read directly after the GUID.
	        Load(ref Output.pData, reader);

            return Output;
        }

        /// <summary>
        /// Mirrors the loader without a size field. Adding one here would shift pData for the
        /// loader.
        /// </summary>
        public static byte[] EncodeID3D11PIXELSHADER_SETPRIVATEDATAINTERFACE(ID3D11PIXELSHADER_SETPRIVATEDATAINTERFACE in_pObject)
        {
            uint dataSize = in_pObject.EncodeSize;
            byte[] out_Buffer = new byte[dataSize];

            MemoryStream ms = new MemoryStream(out_Buffer, 0, out_Buffer.Length);
            BinaryWriter reader = new BinaryWriter(ms);

            ulong cParentID = in_pObject.ParentId;
            reader.Write(cParentID);
            ulong cObjectID = in_pObject.ObjectId;
            reader.Write(cObjectID);
            reader.Write(in_pObject.Return);
            EncodeGUID(reader, in_pObject.guid);
            reader.Write(in_pObject.pData);
            return out_Buffer;
        }
        #endregion

        #region ID3D11Predicate_AddRef
        /// <summary>
        /// Decodes the three-field ParentId, ObjectId, Return layout shared by the AddRef and
        /// Release records.
        /// </summary>
        public static ID3D11PREDICATE_ADDREF LoadID3D11PREDICATE_ADDREF(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            ID3D11PREDICATE_ADDREF Output = new ID3D11PREDICATE_ADDREF();
    	    ulong cParentID = 0;
	        Load(ref cParentID, reader);
	        Output.ParentId = (uint)cParentID;
            ulong cObjectID = 0;
	        Load(ref cObjectID, reader);
	        Output.ObjectId = (uint)cObjectID;
	        Load(ref Output.Return, reader);

            return Output;
        }

        /// <summary>
        /// Writes the two widened identifiers and then Return at offset 16.
        /// </summary>
        public static byte[] EncodeID3D11PREDICATE_ADDREF(ID3D11PREDICATE_ADDREF in_pObject)
        {
            uint dataSize = in_pObject.EncodeSize;
            byte[] out_Buffer = new byte[dataSize];

            MemoryStream ms = new MemoryStream(out_Buffer, 0, out_Buffer.Length);
            BinaryWriter reader = new BinaryWriter(ms);

            ulong cParentID = in_pObject.ParentId;
            reader.Write(cParentID);
            ulong cObjectID = in_pObject.ObjectId;
            reader.Write(cObjectID);
            reader.Write(in_pObject.Return);
            return out_Buffer;
        }
        #endregion

        #region ID3D11Predicate_GetDataSize
        /// <summary>
        /// Decodes only ParentId, ObjectId and Return. No separate size field is read.
        /// </summary>
        public static ID3D11PREDICATE_GETDATASIZE LoadID3D11PREDICATE_GETDATASIZE(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            ID3D11PREDICATE_GETDATASIZE Output = new ID3D11PREDICATE_GETDATASIZE();
    	    ulong cParentID = 0;
	        Load(ref cParentID, reader);
	        Output.ParentId = (uint)cParentID;
            ulong cObjectID = 0;
	        Load(ref cObjectID, reader);
	        Output.ObjectId = (uint)cObjectID;
	        Load(ref Output.Return, reader);

            return Output;
        }

        /// <summary>
        /// Mirrors the loader's three fields. Return starts after 16 bytes of identifiers.
        /// </summary>
        public static byte[] EncodeID3D11PREDICATE_GETDATASIZE(ID3D11PREDICATE_GETDATASIZE in_pObject)
        {
            uint dataSize = in_pObject.EncodeSize;
            byte[] out_Buffer = new byte[dataSize];

            MemoryStream ms = new MemoryStream(out_Buffer, 0, out_Buffer.Length);
            BinaryWriter reader = new BinaryWriter(ms);

            ulong cParentID = in_pObject.ParentId;
            reader.Write(cParentID);
            ulong cObjectID = in_pObject.ObjectId;
            reader.Write(cObjectID);
            reader.Write(in_pObject.Return);
            return out_Buffer;
        }
        #endregion

        #region ID3D11Predicate_GetDesc
        /// <summary>
        /// Has no Return field. After the identifiers comes a one-byte flag, and a D3D11_QUERY_DESC
        /// follows only when that flag is set.
        /// </summary>
        public static ID3D11PREDICATE_GETDESC LoadID3D11PREDICATE_GETDESC(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            ID3D11PREDICATE_GETDESC Output = new ID3D11PREDICATE_GETDESC();
    	    ulong cParentID = 0;
	        Load(ref cParentID, reader);
	        Output.ParentId = (uint)cParentID;
            ulong cObjectID = 0;
	        Load(ref cObjectID, reader);
	        Output.ObjectId = (uint)cObjectID;
	        // With the flag false nothing more is read, and pDesc keeps the value the new object
	        // gave it.
	        Output.bpDescPtr = reader.ReadBoolean();
	        if(Output.bpDescPtr)
	        {
	        	// LoadD3D11_QUERY_DESC reads from the same reader, so it continues at offset 17,
	        	// right after the flag byte.
	        	Output.pDesc = LoadD3D11_QUERY_DESC(reader);
	        }

            return Output;
        }

        /// <summary>
        /// Mirrors the loader. EncodeSize must include the description's bytes only when bpDescPtr
        /// is true.
        /// </summary>
        public static byte[] EncodeID3D11PREDICATE_GETDESC(ID3D11PREDICATE_GETDESC in_pObject)
        {
            uint dataSize = in_pObject.EncodeSize;
            byte[] out_Buffer = new byte[dataSize];

            MemoryStream ms = new MemoryStream(out_Buffer, 0, out_Buffer.Length);
            BinaryWriter reader = new BinaryWriter(ms);

            ulong cParentID = in_pObject.ParentId;
            reader.Write(cParentID);
            ulong cObjectID = in_pObject.ObjectId;
            reader.Write(cObjectID);
            // The flag byte is written in both cases, because the loader reads it before deciding
            // whether a description follows.
            reader.Write(in_pObject.bpDescPtr);
            if(in_pObject.bpDescPtr)
            {
                // EncodeD3D11_QUERY_DESC writes into the same stream, continuing directly after
                // the flag byte.
                EncodeD3D11_QUERY_DESC(reader, in_pObject.pDesc);
            }
            return out_Buffer;
        }
        #endregion

        #region ID3D11Predicate_GetDevice
        /// <summary>
        /// Decodes the two identifiers and ppDevice, each stored in 8 bytes and narrowed to uint.
        /// There is no Return field.
        /// </summary>
        public static ID3D11PREDICATE_GETDEVICE LoadID3D11PREDICATE_GETDEVICE(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            ID3D11PREDICATE_GETDEVICE Output = new ID3D11PREDICATE_GETDEVICE();
    	    ulong cParentID = 0;
	        Load(ref cParentID, reader);
	        Output.ParentId = (uint)cParentID;
            ulong cObjectID = 0;
	        Load(ref cObjectID, reader);
	        Output.ObjectId = (uint)cObjectID;
            // A ppDevice above 4294967295 loses its upper 32 bits in the cast.
            ulong cppDevice = 0;
	        Load(ref cppDevice, reader);
	        Output.ppDevice = (uint)cppDevice;

            return Output;
        }

        /// <summary>
        /// Writes exactly three 8-byte values, 24 bytes, in the loader's order.
        /// </summary>
        public static byte[] EncodeID3D11PREDICATE_GETDEVICE(ID3D11PREDICATE_GETDEVICE in_pObject)
        {
            uint dataSize = in_pObject.EncodeSize;
            byte[] out_Buffer = new byte[dataSize];

            MemoryStream ms = new MemoryStream(out_Buffer, 0, out_Buffer.Length);
            BinaryWriter reader = new BinaryWriter(ms);

            ulong cParentID = in_pObject.ParentId;
            reader.Write(cParentID);
            ulong cObjectID = in_pObject.ObjectId;
            reader.Write(cObjectID);
            ulong cppDevice = in_pObject.ppDevice;
            reader.Write(cppDevice);
            return out_Buffer;
        }
        #endregion

        #region ID3D11Predicate_GetPrivateData
        /// <summary>
        /// Decodes the header, a GUID, the bpDataSizePtr flag, an optional pDataSize, then pData.
        /// </summary>
        public static ID3D11PREDICATE_GETPRIVATEDATA LoadID3D11PREDICATE_GETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            ID3D11PREDICATE_GETPRIVATEDATA Output = new ID3D11PREDICATE_GETPRIVATEDATA();
    	    ulong cParentID = 0;
	        Load(ref cParentID, reader);
	        Output.ParentId = (uint)cParentID;
            ulong cObjectID = 0;
	        Load(ref cObjectID, reader);
	        Output.ObjectId = (uint)cObjectID;
	        Load(ref Output.Return, reader);

            Output.guid = LoadGUID(reader);

	        // The flag decides whether pDataSize is present in the bytes at all, not just whether
	        // its value matters.
	        Output.bpDataSizePtr = reader.ReadBoolean();
	        if(Output.bpDataSizePtr)
	        {
	        	Load(ref Output.pDataSize, reader);
	        }

	        // pData is read whatever the flag's value. Its offset moves by pDataSize's width
	        // depending on that flag.
	        Load(ref Output.pData, reader);

            return Output;
        }

        /// <summary>
        /// Mirrors the loader. The flag written here must be the one that governed whether
        /// pDataSize was written.
        /// </summary>
        public static byte[] EncodeID3D11PREDICATE_GETPRIVATEDATA(ID3D11PREDICATE_GETPRIVATEDATA in_pObject)
        {
            uint dataSize = in_pObject.EncodeSize;
            byte[] out_Buffer = new byte[dataSize];

            MemoryStream ms = new MemoryStream(out_Buffer, 0, out_Buffer.Length);
            BinaryWriter reader = new BinaryWriter(ms);

            ulong cParentID = in_pObject.ParentId;
            reader.Write(cParentID);
            ulong cObjectID = in_pObject.ObjectId;
            reader.Write(cObjectID);
            reader.Write(in_pObject.Return);
            EncodeGUID(reader, in_pObject.guid);
            reader.Write(in_pObject.bpDataSizePtr);
            // The size is written only under the flag, in step with the loader's conditional read.
            if(in_pObject.bpDataSizePtr)
            {
                reader.Write(in_pObject.pDataSize);
            }
            reader.Write(in_pObject.pData);
            return out_Buffer;
        }
        #endregion

        #region ID3D11Predicate_QueryInterface
        /// <summary>
        /// Decodes the header, then riid, then ppvObject narrowed from 8 stored bytes to uint.
        /// </summary>
        public static ID3D11PREDICATE_QUERYINTERFACE LoadID3D11PREDICATE_QUERYINTERFACE(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            ID3D11PREDICATE_QUERYINTERFACE Output = new ID3D11PREDICATE_QUERYINTERFACE();
    	    ulong cParentID = 0;
	        Load(ref cParentID, reader);
	        Output.ParentId = (uint)cParentID;
            ulong cObjectID = 0;
	        Load(ref cObjectID, reader);
	        Output.ObjectId = (uint)cObjectID;
	        Load(ref Output.Return, reader);

            // riid comes between Return and ppvObject on both the read and write sides.
            Output.riid = LoadGUID(reader);

            ulong cppvObject = 0;
	        Load(ref cppvObject, reader);
	        Output.ppvObject = (uint)cppvObject;

            return Output;
        }

        /// <summary>
        /// Mirrors the loader. ppvObject is widened so it occupies 8 bytes.
        /// </summary>
        public static byte[] EncodeID3D11PREDICATE_QUERYINTERFACE(ID3D11PREDICATE_QUERYINTERFACE in_pObject)
        {
            uint dataSize = in_pObject.EncodeSize;
            byte[] out_Buffer = new byte[dataSize];

            MemoryStream ms = new MemoryStream(out_Buffer, 0, out_Buffer.Length);
            BinaryWriter reader = new BinaryWriter(ms);

            ulong cParentID = in_pObject.ParentId;
            reader.Write(cParentID);
            ulong cObjectID = in_pObject.ObjectId;
            reader.Write(cObjectID);
            reader.Write(in_pObject.Return);
            EncodeGUID(reader, in_pObject.riid);
            ulong cppvObject = in_pObject.ppvObject;
            reader.Write(cppvObject);
            return out_Buffer;
        }
        #endregion

        #region ID3D11Predicate_Release
        /// <summary>
        /// Uses the same ParentId, ObjectId, Return layout as LoadID3D11PREDICATE_ADDREF.
        /// </summary>
        public static ID3D11PREDICATE_RELEASE LoadID3D11PREDICATE_RELEASE(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            ID3D11PREDICATE_RELEASE Output = new ID3D11PREDICATE_RELEASE();
    	    ulong cParentID = 0;
	        Load(ref cParentID, reader);
	        Output.ParentId = (uint)cParentID;
            ulong cObjectID = 0;
	        Load(ref cObjectID, reader);
	        Output.ObjectId = (uint)cObjectID;
	        Load(ref Output.Return, reader);

            return Output;
        }

        /// <summary>
        /// Writes the two widened identifiers, then Return at offset 16.
        /// </summary>
        public static byte[] EncodeID3D11PREDICATE_RELEASE(ID3D11PREDICATE_RELEASE in_pObject)
        {
            uint dataSize = in_pObject.EncodeSize;
            byte[] out_Buffer = new byte[dataSize];

            MemoryStream ms = new MemoryStream(out_Buffer, 0, out_Buffer.Length);
            BinaryWriter reader = new BinaryWriter(ms);

            ulong cParentID = in_pObject.ParentId;
            reader.Write(cParentID);
            ulong cObjectID = in_pObject.ObjectId;
            reader.Write(cObjectID);
            reader.Write(in_pObject.Return);
            return out_Buffer;
        }
        #endregion

        #region ID3D11Predicate_SetPrivateData
        /// <summary>
        /// Decodes the header, GUID, DataSize and pData, in the order
        /// EncodeID3D11PREDICATE_SETPRIVATEDATA writes them.
        /// </summary>
        public static ID3D11PREDICATE_SETPRIVATEDATA LoadID3D11PREDICATE_SETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            ID3D11PREDICATE_SETPRIVATEDATA Output = new ID3D11PREDICATE_SETPRIVATEDATA();
    	    ulong cParentID = 0;
	        Load(ref cParentID, reader);
	        Output.ParentId = (uint)cParentID;
            ulong cObjectID = 0;
	        Load(ref cObjectID, reader);
	        Output.ObjectId = (uint)cObjectID;
	        Load(ref Output.Return, reader);

            Output.guid = LoadGUID(reader);

	        // DataSize is a separate field between the GUID and pData. It is not used to bound
	        // pData here.
	        Load(ref Output.DataSize, reader);

	        Load(ref Output.pData, reader);

            return Output;
        }

        /// <summary>
        /// Mirrors the loader. The buffer is sized from EncodeSize, so that value must cover the
        /// header, GUID, DataSize and pData together.
        /// </summary>
        public static byte[] EncodeID3D11PREDICATE_SETPRIVATEDATA(ID3D11PREDICATE_SETPRIVATEDATA in_pObject)
        {
            uint dataSize = in_pObject.EncodeSize;
            byte[] out_Buffer = new byte[dataSize];

            MemoryStream ms = new MemoryStream(out_Buffer, 0, out_Buffer.Length);
            BinaryWriter reader = new BinaryWriter(ms);

            ulong cParentID = in_pObject.ParentId;
            reader.Write(cParentID);
            ulong cObjectID = in_pObject.ObjectId;
            reader.Write(cObjectID);
            reader.Write(in_pObject.Return);
            EncodeGUID(reader, in_pObject.guid);
            // DataSize precedes pData, matching the loader.
            reader.Write(in_pObject.DataSize);
            reader.Write(in_pObject.pData);
            return out_Buffer;
        }
        #endregion

    }
}
