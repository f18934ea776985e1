using System;
using System.IO;
using System.Reflection;

namespace Database.Liaisons.DX11
{
    public partial class DX11PayloadLoader
    {
        #region Resource Call Object & Handle Loading

        /// <summary>
        /// Will take the byte array of valid data and will return either the Call Structure or returned Handle
        /// for the DirectX 11 Call Logged
        /// ** See 'DX11_FORMAT.pdf' For Details
        /// </summary>
        /// <param name="in_Data">Byte data to obtain the loaded information</param>
        public static ID3D11SamplerStateRsc LoadID3D11SamplerStateRsc(byte[] in_Data)
        {
            // This value is reused as a 64-bit scratch slot for reading the parent id.
            UInt64 Size = 0x00;
            // The reader sees the whole input array. Reading past its end throws
            // EndOfStreamException rather than returning partial data.
            MemoryStream MStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BReader = new BinaryReader(MStream);

            ID3D11SamplerStateRsc Structure = new ID3D11SamplerStateRsc();
            //
            // Load The Required Data
            //
            DX11PayloadLoader.Load(ref Structure.Pointer, BReader);

            // Parent ids are stored as 64-bit values but held as 32-bit. The cast to uint keeps
            // only the low 32 bits, so a stored 0x1_0000_0005 loads as 5.
            DX11PayloadLoader.Load(ref Size, BReader);
            Structure.ParentID = (uint)Size;

            //
            // Load the Parameters
            //
            Structure.ResDesc = DX11PayloadLoader.LoadD3D11_SAMPLER_DESC(BReader);

            return Structure;
        }

        /// <summary>
        /// Will take an array of the given data and will encode into an intel byte format.  Important
        /// for when the data is inserted into the database later (to re-retrieve the data as structures) 
        /// </summary>
        /// <param name="in_pObject">Structure Returned When Using The Load Function</param>
        public static byte[] EncodeID3D11SamplerStateRsc(ID3D11SamplerStateRsc in_pObject)
        {
            //
            // Gather Size...
            //
            UInt64 iSize = in_pObject.EncodeSize;
            //
            // Allocate The Byte Stream To Be Returned...
            //
            Byte[] retdata = new Byte[(System.Int32)iSize];

            // The stream wraps the preallocated array, so it cannot grow. If EncodeSize is smaller
            // than the bytes written, a write throws. Any bytes it leaves unwritten stay zero.
            MemoryStream MStream = new MemoryStream(retdata, 0, retdata.Length);
            BinaryWriter BWriter = new BinaryWriter(MStream);
            // The field order written here is Pointer, ParentID, then the sampler description. It
            // must stay identical to the read order in LoadID3D11SamplerStateRsc.
            BWriter.Write(in_pObject.Pointer);

            // The 32-bit parent id is widened to 64 bits to match the 8-byte slot that the loader
            // reads. Writing it as a uint would shift every later field by 4 bytes.
            UInt64 NewID = (UInt64)in_pObject.ParentID;
            BWriter.Write(NewID);
            DX11PayloadLoader.EncodeD3D11_SAMPLER_DESC(BWriter, in_pObject.ResDesc);

            return retdata;
        }

        /// <summary>
        /// Will take the byte array of valid data and will return either the Call Structure or returned Handle
        /// for the DirectX 11 Call Logged
        /// ** See 'DX11_FORMAT.pdf' For Details
        /// </summary>
        /// <param name="in_Data">Byte data to obtain the loaded information</param>
        public static ID3D11ShaderData LoadID3D11ShaderData(byte[] in_Data)
        {
            UInt32 MemoryArraySize = 0x0;
            // The reads below consume the stream strictly in order. Each array length comes from a
            // count read earlier.
            MemoryStream MStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BReader = new BinaryReader(MStream);

            ID3D11ShaderData ObjectRef = new ID3D11ShaderData();
            //
            // Load The Required Data
            //
            DX11PayloadLoader.Load(ref ObjectRef.BinaryCodeSize, BReader);
            DX11PayloadLoader.Load(ref ObjectRef.SourceCodeSize, BReader);

            MemoryArraySize = ObjectRef.BinaryCodeSize;
            // The array is sized exactly from the stored count. A count of zero gives an empty
            // array and consumes no bytes.
            ObjectRef.BinaryCode = new Byte[MemoryArraySize];
            DX11PayloadLoader.LoadArray(ref ObjectRef.BinaryCode, MemoryArraySize, BReader);

            MemoryArraySize = ObjectRef.SourceCodeSize;
            ObjectRef.SourceCode = new Byte[MemoryArraySize];
            DX11PayloadLoader.LoadArray(ref ObjectRef.SourceCode, MemoryArraySize, BReader);

            // Unlike the code sizes, the function name length is stored just before its own bytes,
            // after both code arrays.
            DX11PayloadLoader.Load(ref ObjectRef.ShaderFunctionNameSize, BReader);
            MemoryArraySize = ObjectRef.ShaderFunctionNameSize;
            ObjectRef.ShaderFunctionName = new Byte[MemoryArraySize];
            DX11PayloadLoader.LoadArray(ref ObjectRef.ShaderFunctionName, MemoryArraySize, BReader);

            DX11PayloadLoader.Load(ref ObjectRef.NumDefs, BReader);
            MemoryArraySize = ObjectRef.NumDefs;
            // Definition ids are stored as 64-bit values and narrowed to 32 bits here. For
            // example, NumDefs = 3 takes 24 bytes on disk but 12 bytes in DefIDs.
            UInt64[] Key = new UInt64[MemoryArraySize];
            DX11PayloadLoader.LoadArray(ref Key, MemoryArraySize, BReader);
            ObjectRef.DefIDs = new UInt32[MemoryArraySize];
            // Narrowing keeps the low 32 bits of each stored id.
            DX11PayloadLoader.CopyArray64to32(Key, ref ObjectRef.DefIDs, MemoryArraySize);

            return ObjectRef;
        }

        /// <summary>
        /// Will take an array of the given data and will encode into an intel byte format.  Important
        /// for when the data is inserted into the database later (to re-retrieve the data as structures) 
        /// </summary>
        /// <param name="in_pObject">Structure Returned When Using The Load Function</param>
        public static byte[] EncodeID3D11ShaderData(ID3D11ShaderData in_pObject)
        {
            //
            // Gather Size...
            //
            UInt64 iSize = in_pObject.EncodeSize;
            //
            // Allocate The Byte Stream To Be Returned...
            //
            Byte[] retdata = new Byte[(System.Int32)iSize];
            // This holds the count for each array in turn as the fields are written.
            UInt32 MemorySize = 0x0;

            MemoryStream MStream = new MemoryStream(retdata, 0, retdata.Length);
            BinaryWriter BWriter = new BinaryWriter(MStream);
            // The layout written here is BinaryCodeSize, SourceCodeSize, the binary code, the
            // source code, the name size, the name bytes, NumDefs, and then the 64-bit ids. It
            // must mirror LoadID3D11ShaderData field for field.
            BWriter.Write(in_pObject.BinaryCodeSize);
            BWriter.Write(in_pObject.SourceCodeSize);
            MemorySize = in_pObject.BinaryCodeSize;
            // The stored size fields, not the array lengths, decide how many bytes are written.
            // They must agree with the arrays for the loader to read the same data back.
            EncodeArray(BWriter, in_pObject.BinaryCode, MemorySize);
            MemorySize = in_pObject.SourceCodeSize;
            EncodeArray(BWriter, in_pObject.SourceCode, MemorySize);

            BWriter.Write(in_pObject.ShaderFunctionNameSize);
            MemorySize = in_pObject.ShaderFunctionNameSize;
            EncodeArray(BWriter, in_pObject.ShaderFunctionName, MemorySize);

            BWriter.Write(in_pObject.NumDefs);
            MemorySize = in_pObject.NumDefs;
            // Ids are widened to 64 bits so that each takes the 8 bytes the loader expects. Three
            // ids therefore write 24 bytes.
            UInt64[] Key = new UInt64[MemorySize];
            DX11PayloadLoader.CopyArray32to64(in_pObject.DefIDs, ref Key, MemorySize);
            EncodeArray(BWriter, Key, MemorySize);

            return retdata;
        }

        /// <summary>
        /// Will take the byte array of valid data and will return either the Call Structure or returned Handle
        /// for the DirectX 11 Call Logged
        /// ** See 'DX11_FORMAT.pdf' For Details
        /// </summary>
        /// <param name="in_Data">Byte data to obtain the loaded information</param>
        public static ID3D11ShaderResourceViewRsc LoadID3D11ShaderResourceViewRsc(byte[] in_Data)
        {
            MemoryStream MStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BReader = new BinaryReader(MStream);

            ID3D11ShaderResourceViewRsc Structure = new ID3D11ShaderResourceViewRsc();
            //
            // Load The Required Data
            //
            DX11PayloadLoader.Load(ref Structure.Pointer, BReader);
            // The parent id and resource id each occupy an 8-byte slot and are truncated to 32
            // bits.
            UInt64 Size = 0x00;
            DX11PayloadLoader.Load(ref Size, BReader);
            Structure.ParentID = (uint)Size;

            Size = 0x00;
            DX11PayloadLoader.Load(ref Size, BReader);
            Structure.ResourceID = (uint)Size;

            // A second reader is opened over the same input bytes, starting at offset
            // D3DSP_SRCMOD_SHIFT. Its only job is to peek at the view type ahead of time. The main
            // reader BReader keeps its own position, so this peek does not move the point where
            // the view description is read. If the input is shorter than that offset, the stream
            // constructor throws before any field is read.
            MemoryStream MStream2 = new MemoryStream(in_Data, D3DSP_SRCMOD_SHIFT, in_Data.Length - D3DSP_SRCMOD_SHIFT);
            BinaryReader BReader2 = new BinaryReader(MStream2);
            // The first 32-bit value at the peek offset is skipped, and the one after it is taken
            // as the view type. Moving these two reads changes which value selects the layout of
            // the view description.
            BReader2.ReadUInt32();
            UInt32 ResourceViewType = BReader2.ReadUInt32();

            //
            // Load the Parameters
            //
            Structure.ViewDesc = DX11PayloadLoader.LoadD3D11_SHADER_RESOURCE_VIEW_DESC(BReader, ResourceViewType);

            return Structure;
        }

        /// <summary>
        /// Will take an array of the given data and will encode into an intel byte format.  Important
        /// for when the data is inserted into the database later (to re-retrieve the data as structures) 
        /// </summary>
        /// <param name="in_pObject">Structure Returned When Using The Load Function</param>
        public static byte[] EncodeID3D11ShaderResourceViewRsc(ID3D11ShaderResourceViewRsc in_pObject)
        {
            //
            // Gather Size...
            //
            UInt64 iSize = in_pObject.EncodeSize;
            //
            // Allocate The Byte Stream To Be Returned...
            //
            Byte[] retdata = new Byte[(System.Int32)iSize];

            MemoryStream MStream = new MemoryStream(retdata, 0, retdata.Length);
            BinaryWriter BWriter = new BinaryWriter(MStream);
            BWriter.Write(in_pObject.Pointer);

            // Both ids are written as 64-bit values to match the 8-byte reads in the loader.
            UInt64 Size = (UInt64)in_pObject.ParentID;
            BWriter.Write(Size);

            Size = in_pObject.ResourceID;
            BWriter.Write(Size);

            // The view dimension is passed separately so that the encoder picks the same union
            // layout the loader selects through its peeked view type.
            DX11PayloadLoader.EncodeD3D11_SHADER_RESOURCE_VIEW_DESC(BWriter, in_pObject.ViewDesc, (uint)in_pObject.ViewDesc.ViewDimension);

            return retdata;
        }

        /// <summary>
        /// Will take the byte array of valid data and will return either the Call Structure or returned Handle
        /// for the DirectX 11 Call Logged
        /// ** See 'DX11_FORMAT.pdf' For Details
        /// </summary>
        /// <param name="in_Data">Byte data to obtain the loaded information</param>
        public static ID3D11TEXTURE1D_ADDREF LoadID3D11TEXTURE1D_ADDREF(byte[] in_Data)
        {
            // The input is read from offset zero, and any bytes left after the last field are
            // ignored.
            MemoryStream MStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BReader = new BinaryReader(MStream);

            ID3D11TEXTURE1D_ADDREF Structure = new ID3D11TEXTURE1D_ADDREF();

            //
            // Load The Required Data
            //
            UInt64 Size = 0x00;
            // Every texture call record starts with two 8-byte ids, the parent and then the
            // object, each narrowed to 32 bits. The order of these two reads must match the
            // encoders.
            DX11PayloadLoader.Load(ref Size, BReader);
            Structure.ParentId = (uint)Size;
            Size = 0x00;
            DX11PayloadLoader.Load(ref Size, BReader);
            Structure.ObjectId = (uint)Size;

            //
            // Load Return
            //
            DX11PayloadLoader.Load(ref Structure.Return, BReader);

            return Structure;
        }

        /// <summary>
        /// Will take an array of the given data and will encode into an intel byte format.  Important
        /// for when the data is inserted into the database later (to re-retrieve the data as structures) 
        /// </summary>
        /// <param name="in_pObject">Structure Returned When Using The Load Function</param>
        public static byte[] EncodeID3D11TEXTURE1D_ADDREF(ID3D11TEXTURE1D_ADDREF in_pObject)
        {
            //
            // Gather Size...
            //
            UInt64 iSize = in_pObject.EncodeSize;
            //
            // Allocate The Byte Stream To Be Returned...
            //
            Byte[] retdata = new Byte[(System.Int32)iSize];

            MemoryStream MStream = new MemoryStream(retdata, 0, retdata.Length);
            BinaryWriter BWriter = new BinaryWriter(MStream);

            // Ids are widened back to 64 bits so that the record keeps its 16-byte id header.
            ulong Size = (UInt64)in_pObject.ParentId;
            BWriter.Write(Size);
            Size = (UInt64)in_pObject.ObjectId;
            BWriter.Write(Size);

            BWriter.Write(in_pObject.Return);

            return retdata;
        }

        /// <summary>
        /// Will take the byte array of valid data and will return either the Call Structure or returned Handle
        /// for the DirectX 11 Call Logged
        /// ** See 'DX11_FORMAT.pdf' For Details
        /// </summary>
        /// <param name="in_Data">Byte data to obtain the loaded information</param>
        public static ID3D11TEXTURE1D_GETDESC LoadID3D11TEXTURE1D_GETDESC(byte[] in_Data)
        {
            // The whole input is wrapped, and the description is read only when the flag allows
            // it.
            MemoryStream MStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BReader = new BinaryReader(MStream);

            ID3D11TEXTURE1D_GETDESC Structure = new ID3D11TEXTURE1D_GETDESC();

            //
            // Load The Required Data
            //
            UInt64 Size = 0x00;
            DX11PayloadLoader.Load(ref Size, BReader);
            Structure.ParentId = (uint)Size;
            Size = 0x00;
            DX11PayloadLoader.Load(ref Size, BReader);
            Structure.ObjectId = (uint)Size;

            //
            // Load Parameters
            //
            Structure.bpDescPtr = BReader.ReadBoolean();
            if (Structure.bpDescPtr)
            {
                Structure.pDesc = DX11PayloadLoader.LoadD3D11_TEXTURE1D_DESC(BReader);
            }

            return Structure;
        }

        /// <summary>
        /// Will take an array of the given data and will encode into an intel byte format.  Important
        /// for when the data is inserted into the database later (to re-retrieve the data as structures) 
        /// </summary>
        /// <param name="in_pObject">Structure Returned When Using The Load Function</param>
        public static byte[] EncodeID3D11TEXTURE1D_GETDESC(ID3D11TEXTURE1D_GETDESC in_pObject)
        {
            //
            // Gather Size...
            //
            UInt64 iSize = in_pObject.EncodeSize;
            //
            // Allocate The Byte Stream To Be Returned...
            //
            Byte[] retdata = new Byte[(System.Int32)iSize];

            // The fixed-size buffer must match EncodeSize both with and without the optional
            // description.
            MemoryStream MStream = new MemoryStream(retdata, 0, retdata.Length);
            BinaryWriter BWriter = new BinaryWriter(MStream);

            ulong Size = (UInt64)in_pObject.ParentId;
            BWriter.Write(Size);
            Size = (UInt64)in_pObject.ObjectId;
            BWriter.Write(Size);

            // The flag is written as one byte and must precede the optional description, so that
            // the loader knows whether to read it.
            BWriter.Write(in_pObject.bpDescPtr);
            // When the flag is false, no description bytes are written, and EncodeSize must
            // account for that shorter length.
            if (in_pObject.bpDescPtr)
            {
                DX11PayloadLoader.EncodeD3D11_TEXTURE1D_DESC(BWriter, in_pObject.pDesc);
            }

            return retdata;
        }

        /// <summary>
        /// Will take the byte array of valid data and will return either the Call Structure or returned Handle
        /// for the DirectX 11 Call Logged
        /// ** See 'DX11_FORMAT.pdf' For Details
        /// </summary>
        /// <param name="in_Data">Byte data to obtain the loaded information</param>
        public static ID3D11TEXTURE1D_GETDEVICE LoadID3D11TEXTURE1D_GETDEVICE(byte[] in_Data)
        {
            MemoryStream MStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BReader = new BinaryReader(MStream);

            ID3D11TEXTURE1D_GETDEVICE Structure = new ID3D11TEXTURE1D_GETDEVICE();

            //
            // Load The Required Data
            //
            UInt64 Size = 0x00;
            DX11PayloadLoader.Load(ref Size, BReader);
            Structure.ParentId = (uint)Size;
            Size = 0x00;
            DX11PayloadLoader.Load(ref Size, BReader);
            Structure.ObjectId = (uint)Size;

            //
            // Load ppDevice pointer
            //
            Size = 0x00;
            // The device pointer is kept as an 8-byte slot on disk but as 32 bits in memory, so
            // its upper half is dropped on load.
            DX11PayloadLoader.Load(ref Size, BReader);
            Structure.ppDevice = (uint)Size;

            return Structure;
        }

        /// <summary>
        /// Will take an array of the given data and will encode into an intel byte format.  Important
        /// for when the data is inserted into the database later (to re-retrieve the data as structures) 
        /// </summary>
        /// <param name="in_pObject">Structure Returned When Using The Load Function</param>
        public static byte[] EncodeID3D11TEXTURE1D_GETDEVICE(ID3D11TEXTURE1D_GETDEVICE in_pObject)
        {
            //
            // Gather Size...
            //
            UInt64 iSize = in_pObject.EncodeSize;
            //
            // Allocate The Byte Stream To Be Returned...
            //
            Byte[] retdata = new Byte[(System.Int32)iSize];

            MemoryStream MStream = new MemoryStream(retdata, 0, retdata.Length);
            BinaryWriter BWriter = new BinaryWriter(MStream);

            ulong Size = (UInt64)in_pObject.ParentId;
            BWriter.Write(Size);
            Size = (UInt64)in_pObject.ObjectId;
            BWriter.Write(Size);

            // The device pointer is widened to 64 bits to fill its 8-byte slot.
            Size = in_pObject.ppDevice;
            BWriter.Write(Size);

            return retdata;
        }

        /// <summary>
        /// Will take the byte array of valid data and will return either the Call Structure or returned Handle
        /// for the DirectX 11 Call Logged
        /// ** See 'DX11_FORMAT.pdf' For Details
        /// </summary>
        /// <param name="in_Data">Byte data to obtain the loaded information</param>
        public static ID3D11TEXTURE1D_GETEVICTIONPRIORITY LoadID3D11TEXTURE1D_GETEVICTIONPRIORITY(byte[] in_Data)
        {
            // The layout here is two 8-byte ids followed by the return value.
            MemoryStream MStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BReader = new BinaryReader(MStream);

            ID3D11TEXTURE1D_GETEVICTIONPRIORITY Structure = new ID3D11TEXTURE1D_GETEVICTIONPRIORITY();

            //
            // Load The Required Data
            //
            UInt64 Size = 0x00;
            DX11PayloadLoader.Load(ref Size, BReader);
            Structure.ParentId = (uint)Size;
            Size = 0x00;
            DX11PayloadLoader.Load(ref Size, BReader);
            Structure.ObjectId = (uint)Size;

            //
            // Load Return
            //
            DX11PayloadLoader.Load(ref Structure.Return, BReader);

            return Structure;
        }

        /// <summary>
        /// Will take an array of the given data and will encode into an intel byte format.  Important
        /// for when the data is inserted into the database later (to re-retrieve the data as structures) 
        /// </summary>
        /// <param name="in_pObject">Structure Returned When Using The Load Function</param>
        public static byte[] EncodeID3D11TEXTURE1D_GETEVICTIONPRIORITY(ID3D11TEXTURE1D_GETEVICTIONPRIORITY in_pObject)
        {
            //
            // Gather Size...
            //
            UInt64 iSize = in_pObject.EncodeSize;
            //
            // Allocate The Byte Stream To Be Returned...
            //
            Byte[] retdata = new Byte[(System.Int32)iSize];

            MemoryStream MStream = new MemoryStream(retdata, 0, retdata.Length);
            BinaryWriter BWriter = new BinaryWriter(MStream);

            ulong Size = (UInt64)in_pObject.ParentId;
            BWriter.Write(Size);
            Size = (UInt64)in_pObject.ObjectId;
            BWriter.Write(Size);

            BWriter.Write(in_pObject.Return);

            return retdata;
        }

        /// <summary>
        /// Will take the byte array of valid data and will return either the Call Structure or returned Handle
        /// for the DirectX 11 Call Logged
        /// ** See 'DX11_FORMAT.pdf' For Details
        /// </summary>
        /// <param name="in_Data">Byte data to obtain the loaded information</param>
        public static ID3D11TEXTURE1D_GETPRIVATEDATA LoadID3D11TEXTURE1D_GETPRIVATEDATA(byte[] in_Data)
        {
            // The order of reads is ids, return value, guid, optional size, then pData.
            MemoryStream MStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BReader = new BinaryReader(MStream);

            ID3D11TEXTURE1D_GETPRIVATEDATA Structure = new ID3D11TEXTURE1D_GETPRIVATEDATA();

            //
            // Load The Required Data
            //
            UInt64 Size = 0x00;
            DX11PayloadLoader.Load(ref Size, BReader);
            Structure.ParentId = (uint)Size;
            Size = 0x00;
            DX11PayloadLoader.Load(ref Size, BReader);
            Structure.ObjectId = (uint)Size;
            // In this record the return value comes before the parameters, directly after the ids.
            // The GETDESC and GETTYPE records store no return value at all.
            DX11PayloadLoader.Load(ref Structure.Return, BReader);

            //
            // Parameters
            //
            Structure.guid = DX11PayloadLoader.LoadGUID(BReader);

            // The data size is optional. Its flag byte decides whether a size value follows, but
            // pData is always read afterward.
            Structure.bpDataSizePtr = BReader.ReadBoolean();
            if (Structure.bpDataSizePtr)
            {
                DX11PayloadLoader.Load(ref Structure.pDataSize, BReader);
            }

            DX11PayloadLoader.Load(ref Structure.pData, BReader);

            return Structure;
        }

        /// <summary>
        /// Will take an array of the given data and will encode into an intel byte format.  Important
        /// for when the data is inserted into the database later (to re-retrieve the data as structures) 
        /// </summary>
        /// <param name="in_pObject">Structure Returned When Using The Load Function</param>
        public static byte[] EncodeID3D11TEXTURE1D_GETPRIVATEDATA(ID3D11TEXTURE1D_GETPRIVATEDATA in_pObject)
        {
            //
            // Gather Size...
            //
            UInt64 iSize = in_pObject.EncodeSize;
            //
            // Allocate The Byte Stream To Be Returned...
            //
            Byte[] retdata = new Byte[(System.Int32)iSize];

            // The buffer size must allow for the optional size field being present or absent.
            MemoryStream MStream = new MemoryStream(retdata, 0, retdata.Length);
            BinaryWriter BWriter = new BinaryWriter(MStream);

            ulong Size = (UInt64)in_pObject.ParentId;
            BWriter.Write(Size);
            Size = (UInt64)in_pObject.ObjectId;
            BWriter.Write(Size);
            BWriter.Write(in_pObject.Return);

            DX11PayloadLoader.EncodeGUID(BWriter, in_pObject.guid);

            // The flag byte is written even when no size follows, keeping the loader's optional
            // read in step.
            BWriter.Write(in_pObject.bpDataSizePtr);
            if (in_pObject.bpDataSizePtr)
            {
                BWriter.Write(in_pObject.pDataSize);
            }

            // pData is written whether or not a size was present.
            BWriter.Write(in_pObject.pData);

            return retdata;
        }

        /// <summary>
        /// Will take the byte array of valid data and will return either the Call Structure or returned Handle
        /// for the DirectX 11 Call Logged
        /// ** See 'DX11_FORMAT.pdf' For Details
        /// </summary>
        /// <param name="in_Data">Byte data to obtain the loaded information</param>
        public static ID3D11TEXTURE1D_GETTYPE LoadID3D11TEXTURE1D_GETTYPE(byte[] in_Data)
        {
            // The layout is ids, a flag byte, and then an optional 32-bit dimension.
            MemoryStream MStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BReader = new BinaryReader(MStream);

            ID3D11TEXTURE1D_GETTYPE Structure = new ID3D11TEXTURE1D_GETTYPE();

            //
            // Load The Required Data
            //
            UInt64 Size = 0x00;
            DX11PayloadLoader.Load(ref Size, BReader);
            Structure.ParentId = (uint)Size;
            Size = 0x00;
            DX11PayloadLoader.Load(ref Size, BReader);
            Structure.ObjectId = (uint)Size;

            //
            // Load Parameter Values
            //
            Structure.bpResourceDimensionPtr = BReader.ReadBoolean();
            if (Structure.bpResourceDimensionPtr)
            {
                Structure.pResourceDimension = (D3D11_RESOURCE_DIMENSION)BReader.ReadUInt32();
            }

            return Structure;
        }

        /// <summary>
        /// Will take an array of the given data and will encode into an intel byte format.  Important
        /// for when the data is inserted into the database later (to re-retrieve the data as structures) 
        /// </summary>
        /// <param name="in_pObject">Structure Returned When Using The Load Function</param>
        public static byte[] EncodeID3D11TEXTURE1D_GETTYPE(ID3D11TEXTURE1D_GETTYPE in_pObject)
        {
            //
            // Gather Size...
            //
            UInt64 iSize = in_pObject.EncodeSize;
            //
            // Allocate The Byte Stream To Be Returned...
            //
            Byte[] retdata = new Byte[(System.Int32)iSize];

            // The buffer size must allow for the optional dimension being present or absent.
            MemoryStream MStream = new MemoryStream(retdata, 0, retdata.Length);
            BinaryWriter BWriter = new BinaryWriter(MStream);

            ulong Size = (UInt64)in_pObject.ParentId;
            BWriter.Write(Size);
            Size = (UInt64)in_pObject.ObjectId;
            BWriter.Write(Size);

            BWriter.Write(in_pObject.bpResourceDimensionPtr);
            if (in_pObject.bpResourceDimensionPtr)
            {
                // The enum is written as UInt32 to match the 4-byte read in the loader.
                BWriter.Write((UInt32)in_pObject.pResourceDimension);
            }

            return retdata;
        }

        /// <summary>
        /// Will take the byte array of valid data and will return either the Call Structure or returned Handle
        /// for the DirectX 11 Call Logged
        /// ** See 'DX11_FORMAT.pdf' For Details
        /// </summary>
        /// <param name="in_Data">Byte data to obtain the loaded information</param>
        public static ID3D11TEXTURE1D_QUERYINTERFACE LoadID3D11TEXTURE1D_QUERYINTERFACE(byte[] in_Data)
        {
            // The order of reads is ids, return value, interface guid, then an 8-byte object
            // pointer.
            MemoryStream MStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BReader = new BinaryReader(MStream);

            ID3D11TEXTURE1D_QUERYINTERFACE Structure = new ID3D11TEXTURE1D_QUERYINTERFACE();

            //
            // Load The Required Data
            //
            UInt64 Size = 0x00;
            DX11PayloadLoader.Load(ref Size, BReader);
            Structure.ParentId = (uint)Size;
            Size = 0x00;
            DX11PayloadLoader.Load(ref Size, BReader);
            Structure.ObjectId = (uint)Size;
            // The return value precedes the interface id and the object pointer.
            DX11PayloadLoader.Load(ref Structure.Return, BReader);

            //
            // Parameters
            //
            Structure.riid = DX11PayloadLoader.LoadGUID(BReader);

            // The object pointer uses an 8-byte slot and is narrowed to 32 bits.
            Size = 0x00;
            DX11PayloadLoader.Load(ref Size, BReader);
            Structure.ppvObject = (uint)Size;

            return Structure;
        }

        /// <summary>
        /// Will take an array of the given data and will encode into an intel byte format.  Important
        /// for when the data is inserted into the database later (to re-retrieve the data as structures) 
        /// </summary>
        /// <param name="in_pObject">Structure Returned When Using The Load Function</param>
        public static byte[] EncodeID3D11TEXTURE1D_QUERYINTERFACE(ID3D11TEXTURE1D_QUERYINTERFACE in_pObject)
        {
            //
            // Gather Size...
            //
            UInt64 iSize = in_pObject.EncodeSize;
            //
            // Allocate The Byte Stream To Be Returned...
            //
            Byte[] retdata = new Byte[(System.Int32)iSize];

            MemoryStream MStream = new MemoryStream(retdata, 0, retdata.Length);
            BinaryWriter BWriter = new BinaryWriter(MStream);

            ulong Size = (UInt64)in_pObject.ParentId;
            BWriter.Write(Size);
            Size = (UInt64)in_pObject.ObjectId;
            BWriter.Write(Size);
            BWriter.Write(in_pObject.Return);

            DX11PayloadLoader.EncodeGUID(BWriter, in_pObject.riid);

            // The object pointer is widened to 64 bits so that it fills its 8-byte slot.
            Size = in_pObject.ppvObject;
            BWriter.Write(Size);

            return retdata;
        }

        /// <summary>
        /// Will take the byte array of valid data and will return either the Call Structure or returned Handle
        /// for the DirectX 11 Call Logged
        /// ** See 'DX11_FORMAT.pdf' For Details
        /// </summary>
        /// <param name="in_Data">Byte data to obtain the loaded information</param>
        public static ID3D11TEXTURE1D_RELEASE LoadID3D11TEXTURE1D_RELEASE(byte[] in_Data)
        {
            // The layout is two 8-byte ids followed by the return value.
            MemoryStream MStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BReader = new BinaryReader(MStream);

            ID3D11TEXTURE1D_RELEASE Structure = new ID3D11TEXTURE1D_RELEASE();

            //
            // Load The Required Data
            //
            UInt64 Size = 0x00;
            DX11PayloadLoader.Load(ref Size, BReader);
            Structure.ParentId = (uint)Size;
            Size = 0x00;
            DX11PayloadLoader.Load(ref Size, BReader);
            Structure.ObjectId = (uint)Size;

            // Load Return
            //
            DX11PayloadLoader.Load(ref Structure.Return, BReader);

            return Structure;
        }

        /// <summary>
        /// Will take an array of the given data and will encode into an intel byte format.  Important
        /// for when the data is inserted into the database later (to re-retrieve the data as structures) 
        /// </summary>
        /// <param name="in_pObject">Structure Returned When Using The Load Function</param>
        public static byte[] EncodeID3D11TEXTURE1D_RELEASE(ID3D11TEXTURE1D_RELEASE in_pObject)
        {
            //
            // Gather Size...
            //
            UInt64 iSize = in_pObject.EncodeSize;
            //
            // Allocate The Byte Stream To Be Returned...
            //
            Byte[] retdata = new Byte[(System.Int32)iSize];

            MemoryStream MStream = new MemoryStream(retdata, 0, retdata.Length);
            BinaryWriter BWriter = new BinaryWriter(MStream);

            ulong Size = (UInt64)in_pObject.ParentId;
            BWriter.Write(Size);
            Size = (UInt64)in_pObject.ObjectId;
            BWriter.Write(Size);

            BWriter.Write(in_pObject.Return);

            return retdata;
        }

        /// <summary>
        /// Will take the byte array of valid data and will return either the Call Structure or returned Handle
        /// for the DirectX 11 Call Logged
        /// ** See 'DX11_FORMAT.pdf' For Details
        /// </summary>
        /// <param name="in_Data">Byte data to obtain the loaded information</param>
        public static ID3D11TEXTURE1D_SETEVICTIONPRIORITY LoadID3D11TEXTURE1D_SETEVICTIONPRIORITY(byte[] in_Data)
        {
            // The layout is two 8-byte ids followed by the priority value.
            MemoryStream MStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BReader = new BinaryReader(MStream);

            ID3D11TEXTURE1D_SETEVICTIONPRIORITY Structure = new ID3D11TEXTURE1D_SETEVICTIONPRIORITY();

            //
            // Load The Required Data
            //
            UInt64 Size = 0x00;
            DX11PayloadLoader.Load(ref Size, BReader);
            Structure.ParentId = (uint)Size;
            Size = 0x00;
            DX11PayloadLoader.Load(ref Size, BReader);
            Structure.ObjectId = (uint)Size;

            //
            // Load Parameters
            //
            DX11PayloadLoader.Load(ref Structure.EvictionPriority, BReader);

            return Structure;
        }

        /// <summary>
        /// Will take an array of the given data and will encode into an intel byte format.  Important
        /// for when the data is inserted into the database later (to re-retrieve the data as structures) 
        /// </summary>
        /// <param name="in_pObject">Structure Returned When Using The Load Function</param>
        public static byte[] EncodeID3D11TEXTURE1D_SETEVICTIONPRIORITY(ID3D11TEXTURE1D_SETEVICTIONPRIORITY in_pObject)
        {
            //
            // Gather Size...
            //
            UInt64 iSize = in_pObject.EncodeSize;
            //
            // Allocate The Byte Stream To Be Returned...
            //
            Byte[] retdata = new Byte[(System.Int32)iSize];

            MemoryStream MStream = new MemoryStream(retdata, 0, retdata.Length);
            BinaryWriter BWriter = new BinaryWriter(MStream);

            ulong Size = (UInt64)in_pObject.ParentId;
            BWriter.Write(Size);
            Size = (UInt64)in_pObject.ObjectId;
            BWriter.Write(Size);
            // The width of the written priority is set by the field type and must match the Load
            // overload used for it.
            BWriter.Write(in_pObject.EvictionPriority);

            return retdata;
        }

        /// <summary>
        /// Will take the byte array of valid data and will return either the Call Structure or returned Handle
        /// for the DirectX 11 Call Logged
        /// ** See 'DX11_FORMAT.pdf' For Details
        /// </summary>
        /// <param name="in_Data">Byte data to obtain the loaded information</param>
        public static ID3D11TEXTURE1D_SETPRIVATEDATA LoadID3D11TEXTURE1D_SETPRIVATEDATA(byte[] in_Data)
        {
            // The order of reads is ids, return value, guid, data size, then pData.
            MemoryStream MStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BReader = new BinaryReader(MStream);

            ID3D11TEXTURE1D_SETPRIVATEDATA Structure = new ID3D11TEXTURE1D_SETPRIVATEDATA();

            //
            // Load The Required Data
            //
            UInt64 Size = 0x00;
            DX11PayloadLoader.Load(ref Size, BReader);
            Structure.ParentId = (uint)Size;
            Size = 0x00;
            DX11PayloadLoader.Load(ref Size, BReader);
            Structure.ObjectId = (uint)Size;
            DX11PayloadLoader.Load(ref Structure.Return, BReader);

            //
            // Load Parameters
            //
            Structure.guid = DX11PayloadLoader.LoadGUID(BReader);
            // The data size precedes pData. Both are always present in this record, with no flag
            // byte.
            DX11PayloadLoader.Load(ref Structure.DataSize, BReader);
            DX11PayloadLoader.Load(ref Structure.pData, BReader);

            return Structure;
        }

        /// <summary>
        /// Will take an array of the given data and will encode into an intel byte format.  Important
        /// for when the data is inserted into the database later (to re-retrieve the data as structures) 
        /// </summary>
        /// <param name="in_pObject">Structure Returned When Using The Load Function</param>
        public static byte[] EncodeID3D11TEXTURE1D_SETPRIVATEDATA(ID3D11TEXTURE1D_SETPRIVATEDATA in_pObject)
        {
            //
            // Gather Size...
            //
            UInt64 iSize = in_pObject.EncodeSize;
            //
            // Allocate The Byte Stream To Be Returned...
            //
            Byte[] retdata = new Byte[(System.Int32)iSize];

            MemoryStream MStream = new MemoryStream(retdata, 0, retdata.Length);
            BinaryWriter BWriter = new BinaryWriter(MStream);

            ulong Size = (UInt64)in_pObject.ParentId;
            BWriter.Write(Size);
            Size = (UInt64)in_pObject.ObjectId;
            BWriter.Write(Size);
            BWriter.Write(in_pObject.Return);
            DX11PayloadLoader.EncodeGUID(BWriter, in_pObject.guid);

            // Size and data are written unconditionally, in the same order the loader reads them.
            BWriter.Write(in_pObject.DataSize);
            BWriter.Write(in_pObject.pData);

            return retdata;
        }

        /// <summary>
        /// Will take the byte array of valid data and will return either the Call Structure or returned Handle
        /// for the DirectX 11 Call Logged
        /// ** See 'DX11_FORMAT.pdf' For Details
        /// </summary>
        /// <param name="in_Data">Byte data to obtain the loaded information</param>
        public static ID3D11TEXTURE1D_SETPRIVATEDATAINTERFACE LoadID3D11TEXTURE1D_SETPRIVATEDATAINTERFACE(byte[] in_Data)
        {
            // The order of reads is ids, return value, guid, then pData.
            MemoryStream MStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BReader = new BinaryReader(MStream);

            ID3D11TEXTURE1D_SETPRIVATEDATAINTERFACE Structure = new ID3D11TEXTURE1D_SETPRIVATEDATAINTERFACE();

            //
            // Load The Required Data
            //
            UInt64 Size = 0x00;
            DX11PayloadLoader.Load(ref Size, BReader);
            Structure.ParentId = (uint)Size;
            Size = 0x00;
            DX11PayloadLoader.Load(ref Size, BReader);
            Structure.ObjectId = (uint)Size;
            DX11PayloadLoader.Load(ref Structure.Return, BReader);

            //
            // Load Parameters
            //
            Structure.guid = DX11PayloadLoader.LoadGUID(BReader);
            // This record carries a guid and pData but no size field between them.
            DX11PayloadLoader.Load(ref Structure.pData, BReader);

            return Structure;
        }

        /// <summary>
        /// Will take an array of the given data and will encode into an intel byte format.  Important
        /// for when the data is inserted into the database later (to re-retrieve the data as structures) 
        /// </summary>
        /// <param name="in_pObject">Structure Returned When Using The Load Function</param>
        public static byte[] EncodeID3D11TEXTURE1D_SETPRIVATEDATAINTERFACE(ID3D11TEXTURE1D_SETPRIVATEDATAINTERFACE in_pObject)
        {
            //
            // Gather Size...
            //
            UInt64 iSize = in_pObject.EncodeSize;
            //
            // Allocate The Byte Stream To Be Returned...
            //
            Byte[] retdata = new Byte[(System.Int32)iSize];

            MemoryStream MStream = new MemoryStream(retdata, 0, retdata.Length);
            BinaryWriter BWriter = new BinaryWriter(MStream);

            ulong Size = (UInt64)in_pObject.ParentId;
            BWriter.Write(Size);
            Size = (UInt64)in_pObject.ObjectId;
            BWriter.Write(Size);
            BWriter.Write(in_pObject.Return);
            DX11PayloadLoader.EncodeGUID(BWriter, in_pObject.guid);

            BWriter.Write(in_pObject.pData);

            return retdata;
        }

        /// <summary>
        /// Will take the byte array of valid data and will return either the Call Structure or returned Handle
        /// for the DirectX 11 Call Logged
        /// ** See 'DX11_FORMAT.pdf' For Details
        /// </summary>
        /// <param name="in_Data">Byte data to obtain the loaded information</param>
        public static ID3D11TEXTURE2D_ADDREF LoadID3D11TEXTURE2D_ADDREF(byte[] in_Data)
        {
            MemoryStream MStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BReader = new BinaryReader(MStream);

            ID3D11TEXTURE2D_ADDREF Structure = new ID3D11TEXTURE2D_ADDREF();

            //
            // Load The Required Data
            //
            UInt64 Size = 0x00;
            DX11PayloadLoader.Load(ref Size, BReader);
            Structure.ParentId = (uint)Size;
            Size = 0x00;
            DX11PayloadLoader.Load(ref Size, BReader);
            Structure.ObjectId = (uint)Size;
            // The 2D records share the same leading layout as the 1D ones: two 8-byte ids, then
            // the return value.
            DX11PayloadLoader.Load(ref Structure.Return, BReader);

            return Structure;
        }

        /// <summary>
        /// Will take an array of the given data and will encode into an intel byte format.  Important
        /// for when the data is inserted into the database later (to re-retrieve the data as structures) 
        /// </summary>
        /// <param name="in_pObject">Structure Returned When Using The Load Function</param>
        public static byte[] EncodeID3D11TEXTURE2D_ADDREF(ID3D11TEXTURE2D_ADDREF in_pObject)
        {
            //
            // Gather Size...
            //
            UInt64 iSize = in_pObject.EncodeSize;
            //
            // Allocate The Byte Stream To Be Returned...
            //
            Byte[] retdata = new Byte[(System.Int32)iSize];

            MemoryStream MStream = new MemoryStream(retdata, 0, retdata.Length);
            BinaryWriter BWriter = new BinaryWriter(MStream);

            ulong Size = (UInt64)in_pObject.ParentId;
            BWriter.Write(Size);
            Size = (UInt64)in_pObject.ObjectId;
            BWriter.Write(Size);

            BWriter.Write(in_pObject.Return);

            return retdata;
        }

        /// <summary>
        /// Will take the byte array of valid data and will return either the Call Structure or returned Handle
        /// for the DirectX 11 Call Logged
        /// ** See 'DX11_FORMAT.pdf' For Details
        /// </summary>
        /// <param name="in_Data">Byte data to obtain the loaded information</param>
        public static ID3D11TEXTURE2D_GETDESC LoadID3D11TEXTURE2D_GETDESC(byte[] in_Data)
        {
            // Reading the description depends on the flag byte read first.
            MemoryStream MStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BReader = new BinaryReader(MStream);

            ID3D11TEXTURE2D_GETDESC Structure = new ID3D11TEXTURE2D_GETDESC();

            //
            // Load The Required Data
            //
            UInt64 Size = 0x00;
            DX11PayloadLoader.Load(ref Size, BReader);
            Structure.ParentId = (uint)Size;
            Size = 0x00;
            DX11PayloadLoader.Load(ref Size, BReader);
            Structure.ObjectId = (uint)Size;

            //
            // Load Parameter Values
            //
            Structure.bpDescPtr = BReader.ReadBoolean();
            if (Structure.bpDescPtr)
            {
                Structure.pDesc = DX11PayloadLoader.LoadD3D11_TEXTURE2D_DESC(BReader);
            }

            return Structure;
        }

        /// <summary>
        /// Will take an array of the given data and will encode into an intel byte format.  Important
        /// for when the data is inserted into the database later (to re-retrieve the data as structures) 
        /// </summary>
        /// <param name="in_pObject">Structure Returned When Using The Load Function</param>
        public static byte[] EncodeID3D11TEXTURE2D_GETDESC(ID3D11TEXTURE2D_GETDESC in_pObject)
        {
            //
            // Gather Size...
            //
            UInt64 iSize = in_pObject.EncodeSize;
            //
            // Allocate The Byte Stream To Be Returned...
            //
            Byte[] retdata = new Byte[(System.Int32)iSize];

            // The buffer size must allow for the optional description being present or absent.
            MemoryStream MStream = new MemoryStream(retdata, 0, retdata.Length);
            BinaryWriter BWriter = new BinaryWriter(MStream);

            ulong Size = (UInt64)in_pObject.ParentId;
            BWriter.Write(Size);
            Size = (UInt64)in_pObject.ObjectId;
            BWriter.Write(Size);

            BWriter.Write(in_pObject.bpDescPtr);
            // The description is written only when the flag is set. The loader skips it otherwise.
            if (in_pObject.bpDescPtr)
            {
                DX11PayloadLoader.EncodeD3D11_TEXTURE2D_DESC(BWriter, in_pObject.pDesc);
            }

            return retdata;
        }

        /// <summary>
        /// Will take the byte array of valid data and will return either the Call Structure or returned Handle
        /// for the DirectX 11 Call Logged
        /// ** See 'DX11_FORMAT.pdf' For Details
        /// </summary>
        /// <param name="in_Data">Byte data to obtain the loaded information</param>
        public static ID3D11TEXTURE2D_GETDEVICE LoadID3D11TEXTURE2D_GETDEVICE(byte[] in_Data)
        {
            MemoryStream MStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BReader = new BinaryReader(MStream);

            ID3D11TEXTURE2D_GETDEVICE Structure = new ID3D11TEXTURE2D_GETDEVICE();

            //
            // Load The Required Data
            //
            UInt64 Size = 0x00;
            DX11PayloadLoader.Load(ref Size, BReader);
            Structure.ParentId = (uint)Size;
            Size = 0x00;
            DX11PayloadLoader.Load(ref Size, BReader);
            Structure.ObjectId = (uint)Size;

            //
            // Load Pointers
            //
            Size = 0x00;
            // The device pointer occupies an 8-byte slot that is narrowed to 32 bits.
            DX11PayloadLoader.Load(ref Size, BReader);
            Structure.ppDevice = (uint)Size;

            return Structure;
        }

        /// <summary>
        /// Will take an array of the given data and will encode into an intel byte format.  Important
        /// for when the data is inserted into the database later (to re-retrieve the data as structures) 
        /// </summary>
        /// <param name="in_pObject">Structure Returned When Using The Load Function</param>
        public static byte[] EncodeID3D11TEXTURE2D_GETDEVICE(ID3D11TEXTURE2D_GETDEVICE in_pObject)
        {
            //
            // Gather Size...
            //
            UInt64 iSize = in_pObject.EncodeSize;
            //
            // Allocate The Byte Stream To Be Returned...
            //
            Byte[] retdata = new Byte[(System.Int32)iSize];

            MemoryStream MStream = new MemoryStream(retdata, 0, retdata.Length);
            BinaryWriter BWriter = new BinaryWriter(MStream);

            ulong Size = (UInt64)in_pObject.ParentId;
            BWriter.Write(Size);
            Size = (UInt64)in_pObject.ObjectId;
            BWriter.Write(Size);

            Size = in_pObject.ppDevice;
            BWriter.Write(Size);

            return retdata;
        }

        /// <summary>
        /// Will take the byte array of valid data and will return either the Call Structure or returned Handle
        /// for the DirectX 11 Call Logged
        /// ** See 'DX11_FORMAT.pdf' For Details
        /// </summary>
        /// <param name="in_Data">Byte data to obtain the loaded information</param>
        public static ID3D11TEXTURE2D_GETEVICTIONPRIORITY LoadID3D11TEXTURE2D_GETEVICTIONPRIORITY(byte[] in_Data)
        {
            // The layout is two 8-byte ids followed by the return value.
            MemoryStream MStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BReader = new BinaryReader(MStream);

            ID3D11TEXTURE2D_GETEVICTIONPRIORITY Structure = new ID3D11TEXTURE2D_GETEVICTIONPRIORITY();

            //
            // Load The Required Data
            //
            UInt64 Size = 0x00;
            DX11PayloadLoader.Load(ref Size, BReader);
            Structure.ParentId = (uint)Size;
            Size = 0x00;
            DX11PayloadLoader.Load(ref Size, BReader);
            Structure.ObjectId = (uint)Size;

            //
            // Load Return
            //
            DX11PayloadLoader.Load(ref Structure.Return, BReader);

            return Structure;
        }

        /// <summary>
        /// Will take an array of the given data and will encode into an intel byte format.  Important
        /// for when the data is inserted into the database later (to re-retrieve the data as structures) 
        /// </summary>
        /// <param name="in_pObject">Structure Returned When Using The Load Function</param>
        public static byte[] EncodeID3D11TEXTURE2D_GETEVICTIONPRIORITY(ID3D11TEXTURE2D_GETEVICTIONPRIORITY in_pObject)
        {
            //
            // Gather Size...
            //
            UInt64 iSize = in_pObject.EncodeSize;
            //
            // Allocate The Byte Stream To Be Returned...
            //
            Byte[] retdata = new Byte[(System.Int32)iSize];

            MemoryStream MStream = new MemoryStream(retdata, 0, retdata.Length);
            BinaryWriter BWriter = new BinaryWriter(MStream);

            ulong Size = (UInt64)in_pObject.ParentId;
            BWriter.Write(Size);
            Size = (UInt64)in_pObject.ObjectId;
            BWriter.Write(Size);

            BWriter.Write(in_pObject.Return);

            return retdata;
        }

        /// <summary>
        /// Will take the byte array of valid data and will return either the Call Structure or returned Handle
        /// for the DirectX 11 Call Logged
        /// ** See 'DX11_FORMAT.pdf' For Details
        /// </summary>
        /// <param name="in_Data">Byte data to obtain the loaded information</param>
        public static ID3D11TEXTURE2D_GETPRIVATEDATA LoadID3D11TEXTURE2D_GETPRIVATEDATA(byte[] in_Data)
        {
            // The order of reads is ids, return value, guid, optional size, then pData.
            MemoryStream MStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BReader = new BinaryReader(MStream);

            ID3D11TEXTURE2D_GETPRIVATEDATA Structure = new ID3D11TEXTURE2D_GETPRIVATEDATA();

            //
            // Load The Required Data
            //
            UInt64 Size = 0x00;
            DX11PayloadLoader.Load(ref Size, BReader);
            Structure.ParentId = (uint)Size;
            Size = 0x00;
            DX11PayloadLoader.Load(ref Size, BReader);
            Structure.ObjectId = (uint)Size;
            DX11PayloadLoader.Load(ref Structure.Return, BReader);

            //
            // Load Parameters
            //
            Structure.guid = DX11PayloadLoader.LoadGUID(BReader);

            // The size is optional behind the flag byte, and pData is always read after it.
            Structure.bpDataSizePtr = BReader.ReadBoolean();
            if (Structure.bpDataSizePtr)
            {
                DX11PayloadLoader.Load(ref Structure.pDataSize, BReader);
            }
            DX11PayloadLoader.Load(ref Structure.pData, BReader);

            return Structure;
        }

        /// <summary>
        /// Will take an array of the given data and will encode into an intel byte format.  Important
        /// for when the data is inserted into the database later (to re-retrieve the data as structures) 
        /// </summary>
        /// <param name="in_pObject">Structure Returned When Using The Load Function</param>
        public static byte[] EncodeID3D11TEXTURE2D_GETPRIVATEDATA(ID3D11TEXTURE2D_GETPRIVATEDATA in_pObject)
        {
            //
            // Gather Size...
            //
            UInt64 iSize = in_pObject.EncodeSize;
            //
            // Allocate The Byte Stream To Be Returned...
            //
            Byte[] retdata = new Byte[(System.Int32)iSize];

            // The buffer size must allow for the optional size field being present or absent.
            MemoryStream MStream = new MemoryStream(retdata, 0, retdata.Length);
            BinaryWriter BWriter = new BinaryWriter(MStream);

            ulong Size = (UInt64)in_pObject.ParentId;
            BWriter.Write(Size);
            Size = (UInt64)in_pObject.ObjectId;
            BWriter.Write(Size);
            BWriter.Write(in_pObject.Return);
            DX11PayloadLoader.EncodeGUID(BWriter, in_pObject.guid);

            // The flag byte is always written, and the size only when the flag is true. pData
            // always follows.
            BWriter.Write(in_pObject.bpDataSizePtr);
            if (in_pObject.bpDataSizePtr)
            {
                BWriter.Write(in_pObject.pDataSize);
            }
            BWriter.Write(in_pObject.pData);

            return retdata;
        }
        #endregion Resource Call Object & Handle Loading
    }
}
