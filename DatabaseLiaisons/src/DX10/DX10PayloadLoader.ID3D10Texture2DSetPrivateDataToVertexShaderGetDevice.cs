/*
 * Turns call and resource records for 3D texture, 2D texture and vertex shader objects into byte
 * arrays and back. Each Load method wraps the given array in a MemoryStream and BinaryReader,
 * fills a new wrapper object field by field, and returns it. Each Encode method allocates an array
 * of the object's EncodeSize and writes the same fields through a BinaryWriter in the same order.
 * Call records begin with ParentId and ObjectId, each in an 8-byte slot, so call-specific data
 * starts at byte 16. Resource records begin with Pointer instead. A Load and its Encode must list
 * fields in identical order, or every later field is read from the wrong offset.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;


namespace Database.Liaisons.DX10
{
    /// <summary>
    /// Interface between the database and the managed payload wrappers. Theis class
    /// implements functions to take the payload data pointer and create corresponding
    /// payload wrapper copies.
    /// </summary>
    public partial class DX10PayloadLoader
    {
        #region Functions for the ID3D10Texture2D class.

        /// <summary>
        /// Loads a ID3D10Texture2D_SetPrivateData payload
        /// </summary>
        /// <param name="in_Data">the encoded data</param>
        /// <returns>the new object</returns>
        public static ID3D10TEXTURE2D_SETPRIVATEDATA LoadID3D10TEXTURE2D_SETPRIVATEDATA(byte[] in_Data)
        {
            // The stream covers the whole array from index 0, so in_Data must begin exactly at the
            // ParentId slot, with no header or length prefix. A null array fails here on
            // in_Data.Length, before any stream exists.
            System.IO.MemoryStream   In = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            // BinaryReader reads multi-byte values little-endian, matching the BinaryWriter used
            // by the Encode methods. The reader is left undisposed and simply goes out of scope.
            System.IO.BinaryReader reader = new System.IO.BinaryReader(In);
            ID3D10TEXTURE2D_SETPRIVATEDATA result = new ID3D10TEXTURE2D_SETPRIVATEDATA();

            // ParentId is a uint in the object but takes 8 bytes on the wire, so it is read into a
            // ulong first and then narrowed. For example, the bytes 07 00 00 00 00 00 00 00 give
            // ParentId 7.
            ulong _ParentIdTemp = 0;
            DX10PayloadLoader.Load(ref _ParentIdTemp, reader);
            result.ParentId = (uint)_ParentIdTemp;

            // ObjectId uses the same 8-byte slot right after ParentId, at offset 8. Together the
            // two ids take the first 16 bytes of every call record in this class.
            ulong _ObjectIdTemp = 0;
            DX10PayloadLoader.Load(ref _ObjectIdTemp, reader);
            result.ObjectId = (uint)_ObjectIdTemp;

            // Return comes before the call parameters here, at offset 16.
            // EncodeID3D10TEXTURE2D_SETPRIVATEDATA writes it in the same place, and moving it
            // would shift the guid, DataSize and pData reads.
            DX10PayloadLoader.Load(ref result.Return, reader);

            // The guid is read by the shared LoadGUID helper, then DataSize, then pData. This
            // sequence mirrors the writes in the Encode method that follows.
            result.guid=LoadGUID(reader);
            DX10PayloadLoader.Load(ref result.DataSize, reader);
            DX10PayloadLoader.Load(ref result.pData, reader);
            
            return result;
        }
        /// <summary>
        /// Encodes a ID3D10Texture2D_SetPrivateData payload.
        /// </summary>
        /// <param name="in_pObject">the object to encode.</param>
        /// <returns>the encoded data</returns>
        public static byte[] EncodeID3D10TEXTURE2D_SETPRIVATEDATA(ID3D10TEXTURE2D_SETPRIVATEDATA in_pObject)
        {
            // The buffer is sized once from EncodeSize. A MemoryStream built over a fixed array
            // cannot grow, so writing more bytes than EncodeSize throws NotSupportedException.
            // Writing fewer leaves the trailing bytes zero in the returned array.
            byte[] ret = new byte[in_pObject.EncodeSize];

            // The writer fills ret in place. The method returns that same array and never reads
            // the stream back.
            System.IO.MemoryStream   Out = new System.IO.MemoryStream(ret, 0, ret.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(Out);

            // The uint is widened to ulong so that it fills the 8-byte slot the loader expects.
            // ParentId 3 is written as 03 00 00 00 00 00 00 00.
            ulong _ParentIdTemp= (ulong)in_pObject.ParentId;
            writer.Write(_ParentIdTemp);

            ulong _ObjectIdTemp= (ulong)in_pObject.ObjectId;
            writer.Write(_ObjectIdTemp);

            // Return sits between the ids and the parameters, matching the read order in
            // LoadID3D10TEXTURE2D_SETPRIVATEDATA.
            writer.Write(in_pObject.Return);

            // EncodeGUID writes the guid, followed by DataSize and then pData. How many bytes
            // pData adds depends on the BinaryWriter.Write overload chosen for its type.
            EncodeGUID(writer, in_pObject.guid);
            writer.Write(in_pObject.DataSize);
            writer.Write(in_pObject.pData); 
        
            return ret;
        }

        /// <summary>
        /// Loads a ID3D10Texture2D_SetPrivateDataInterface payload
        /// </summary>
        /// <param name="in_Data">the encoded data</param>
        /// <returns>the new object</returns>
        public static ID3D10TEXTURE2D_SETPRIVATEDATAINTERFACE LoadID3D10TEXTURE2D_SETPRIVATEDATAINTERFACE(byte[] in_Data)
        {
            // The layout is the same as SetPrivateData but has no DataSize. After the ids and
            // Return come the guid and then pData directly.
            System.IO.MemoryStream   In = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(In);
            ID3D10TEXTURE2D_SETPRIVATEDATAINTERFACE result = new ID3D10TEXTURE2D_SETPRIVATEDATAINTERFACE();

            ulong _ParentIdTemp = 0;
            DX10PayloadLoader.Load(ref _ParentIdTemp, reader);
            result.ParentId = (uint)_ParentIdTemp;

            ulong _ObjectIdTemp = 0;
            DX10PayloadLoader.Load(ref _ObjectIdTemp, reader);
            result.ObjectId = (uint)_ObjectIdTemp;

            DX10PayloadLoader.Load(ref result.Return, reader);

            // pData is read straight after the guid. Adding a size field here would need the same
            // change in EncodeID3D10TEXTURE2D_SETPRIVATEDATAINTERFACE to keep the two aligned.
            result.guid=LoadGUID(reader);
            DX10PayloadLoader.Load(ref result.pData, reader);
            
            return result;
        }
        /// <summary>
        /// Encodes a ID3D10Texture2D_SetPrivateDataInterface payload.
        /// </summary>
        /// <param name="in_pObject">the object to encode.</param>
        /// <returns>the encoded data</returns>
        public static byte[] EncodeID3D10TEXTURE2D_SETPRIVATEDATAINTERFACE(ID3D10TEXTURE2D_SETPRIVATEDATAINTERFACE in_pObject)
        {
            // The array is sized by this record's own EncodeSize, which has to account for the
            // missing DataSize field.
            byte[] ret = new byte[in_pObject.EncodeSize];

            System.IO.MemoryStream   Out = new System.IO.MemoryStream(ret, 0, ret.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(Out);

            ulong _ParentIdTemp= (ulong)in_pObject.ParentId;
            writer.Write(_ParentIdTemp);

            ulong _ObjectIdTemp= (ulong)in_pObject.ObjectId;
            writer.Write(_ObjectIdTemp);

            writer.Write(in_pObject.Return);

            EncodeGUID(writer, in_pObject.guid);
            // pData is the last field written, so any bytes beyond it up to EncodeSize stay zero.
            writer.Write(in_pObject.pData); 
        
            return ret;
        }

        /// <summary>
        /// Loads a ID3D10Texture2D_Unmap payload
        /// </summary>
        /// <param name="in_Data">the encoded data</param>
        /// <returns>the new object</returns>
        public static ID3D10TEXTURE2D_UNMAP LoadID3D10TEXTURE2D_UNMAP(byte[] in_Data)
        {
            // An Unmap record has no Return field. Subresource follows the two ids directly at
            // offset 16.
            System.IO.MemoryStream   In = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(In);
            ID3D10TEXTURE2D_UNMAP result = new ID3D10TEXTURE2D_UNMAP();

            ulong _ParentIdTemp = 0;
            DX10PayloadLoader.Load(ref _ParentIdTemp, reader);
            result.ParentId = (uint)_ParentIdTemp;

            ulong _ObjectIdTemp = 0;
            DX10PayloadLoader.Load(ref _ObjectIdTemp, reader);
            result.ObjectId = (uint)_ObjectIdTemp;

            // Subresource is the only parameter. Its width comes from the Load overload picked by
            // the field's type, and that must match what writer.Write emits for the same type.
            DX10PayloadLoader.Load(ref result.Subresource, reader);

            return result;
        }
        /// <summary>
        /// Encodes a ID3D10Texture2D_Unmap payload.
        /// </summary>
        /// <param name="in_pObject">the object to encode.</param>
        /// <returns>the encoded data</returns>
        public static byte[] EncodeID3D10TEXTURE2D_UNMAP(ID3D10TEXTURE2D_UNMAP in_pObject)
        {
            // An Unmap record is just the 16 bytes of ids plus Subresource.
            byte[] ret = new byte[in_pObject.EncodeSize];

            System.IO.MemoryStream   Out = new System.IO.MemoryStream(ret, 0, ret.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(Out);

            ulong _ParentIdTemp= (ulong)in_pObject.ParentId;
            writer.Write(_ParentIdTemp);

            ulong _ObjectIdTemp= (ulong)in_pObject.ObjectId;
            writer.Write(_ObjectIdTemp);

            // This is the same single field that LoadID3D10TEXTURE2D_UNMAP reads back after the
            // ids.
            writer.Write(in_pObject.Subresource);

        
            return ret;
        }
        #endregion

        #region Functions for the ID3D10Texture3D class.

        /// <summary>
        /// Loads a ID3D10Texture3D_AddRef payload
        /// </summary>
        /// <param name="in_Data">the encoded data</param>
        /// <returns>the new object</returns>
        public static ID3D10TEXTURE3D_ADDREF LoadID3D10TEXTURE3D_ADDREF(byte[] in_Data)
        {
            // An AddRef record holds only the two id slots and Return, with no call parameters.
            System.IO.MemoryStream   In = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(In);
            ID3D10TEXTURE3D_ADDREF result = new ID3D10TEXTURE3D_ADDREF();

            ulong _ParentIdTemp = 0;
            DX10PayloadLoader.Load(ref _ParentIdTemp, reader);
            result.ParentId = (uint)_ParentIdTemp;

            ulong _ObjectIdTemp = 0;
            DX10PayloadLoader.Load(ref _ObjectIdTemp, reader);
            result.ObjectId = (uint)_ObjectIdTemp;

            // Return is the only field after the ids at offset 16. Nothing is read after it, so
            // any extra bytes in in_Data are ignored.
            DX10PayloadLoader.Load(ref result.Return, reader);

            return result;
        }
        /// <summary>
        /// Encodes a ID3D10Texture3D_AddRef payload.
        /// </summary>
        /// <param name="in_pObject">the object to encode.</param>
        /// <returns>the encoded data</returns>
        public static byte[] EncodeID3D10TEXTURE3D_ADDREF(ID3D10TEXTURE3D_ADDREF in_pObject)
        {
            // The buffer holds the 16 bytes of ids followed by Return.
            byte[] ret = new byte[in_pObject.EncodeSize];

            System.IO.MemoryStream   Out = new System.IO.MemoryStream(ret, 0, ret.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(Out);

            ulong _ParentIdTemp= (ulong)in_pObject.ParentId;
            writer.Write(_ParentIdTemp);

            ulong _ObjectIdTemp= (ulong)in_pObject.ObjectId;
            writer.Write(_ObjectIdTemp);

            writer.Write(in_pObject.Return);

        
            return ret;
        }

        /// <summary>
        /// Loads a ID3D10Texture3D_GetDesc payload
        /// </summary>
        /// <param name="in_Data">the encoded data</param>
        /// <returns>the new object</returns>
        public static ID3D10TEXTURE3D_GETDESC LoadID3D10TEXTURE3D_GETDESC(byte[] in_Data)
        {
            // A GetDesc record carries a presence flag after the ids. The texture description that
            // follows it is optional.
            System.IO.MemoryStream   In = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(In);
            ID3D10TEXTURE3D_GETDESC result = new ID3D10TEXTURE3D_GETDESC();

            ulong _ParentIdTemp = 0;
            DX10PayloadLoader.Load(ref _ParentIdTemp, reader);
            result.ParentId = (uint)_ParentIdTemp;

            ulong _ObjectIdTemp = 0;
            DX10PayloadLoader.Load(ref _ObjectIdTemp, reader);
            result.ObjectId = (uint)_ObjectIdTemp;

            // ReadBoolean takes one byte and treats any nonzero value as true. An array that ends
            // here makes it throw EndOfStreamException.
            result.bpDescPtr = reader.ReadBoolean();
            // When the flag is false, no description bytes exist, and pDesc keeps whatever value
            // the new object was given.
            if (result.bpDescPtr)
            {
                // LoadD3D10_TEXTURE3D_DESC keeps reading from the same reader. It consumes exactly
                // the bytes that EncodeD3D10_TEXTURE3D_DESC wrote.
                result.pDesc=LoadD3D10_TEXTURE3D_DESC(reader);
            }
            
            return result;
        }
        /// <summary>
        /// Encodes a ID3D10Texture3D_GetDesc payload.
        /// </summary>
        /// <param name="in_pObject">the object to encode.</param>
        /// <returns>the encoded data</returns>
        public static byte[] EncodeID3D10TEXTURE3D_GETDESC(ID3D10TEXTURE3D_GETDESC in_pObject)
        {
            // EncodeSize has to cover the description only when bpDescPtr is true. With the flag
            // false, the written bytes are 16 for the ids plus 1 for the flag, 17 in all.
            byte[] ret = new byte[in_pObject.EncodeSize];

            System.IO.MemoryStream   Out = new System.IO.MemoryStream(ret, 0, ret.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(Out);

            ulong _ParentIdTemp= (ulong)in_pObject.ParentId;
            writer.Write(_ParentIdTemp);

            ulong _ObjectIdTemp= (ulong)in_pObject.ObjectId;
            writer.Write(_ObjectIdTemp);

            // The writer emits the flag as one byte, 1 or 0, before the optional description. This
            // keeps the loader's branch in step with the data.
            writer.Write(in_pObject.bpDescPtr);
            // The description is written only when the flag is true. The byte count therefore
            // depends on bpDescPtr, and the loader relies on the flag to know whether to read it.
            if(in_pObject.bpDescPtr)
            {
                EncodeD3D10_TEXTURE3D_DESC(writer, in_pObject.pDesc);
                
            }        
        
            return ret;
        }

        /// <summary>
        /// Loads a ID3D10Texture3D_GetDevice payload
        /// </summary>
        /// <param name="in_Data">the encoded data</param>
        /// <returns>the new object</returns>
        public static ID3D10TEXTURE3D_GETDEVICE LoadID3D10TEXTURE3D_GETDEVICE(byte[] in_Data)
        {
            // A GetDevice record has no Return. ppDevice follows the ids in its own 8-byte slot.
            System.IO.MemoryStream   In = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(In);
            ID3D10TEXTURE3D_GETDEVICE result = new ID3D10TEXTURE3D_GETDEVICE();

            ulong _ParentIdTemp = 0;
            DX10PayloadLoader.Load(ref _ParentIdTemp, reader);
            result.ParentId = (uint)_ParentIdTemp;

            ulong _ObjectIdTemp = 0;
            DX10PayloadLoader.Load(ref _ObjectIdTemp, reader);
            // ObjectId fills bytes 8 to 15. The braced block that follows reads ppDevice the same
            // way, as a ulong narrowed to uint.
            result.ObjectId = (uint)_ObjectIdTemp;

            {ulong _ppDeviceTemp=0; DX10PayloadLoader.Load(ref _ppDeviceTemp, reader); result.ppDevice=(uint)_ppDeviceTemp;}

            // The record ends after ppDevice, so the object holds exactly the two ids and one
            // device slot.
            return result;
        }
        /// <summary>
        /// Encodes a ID3D10Texture3D_GetDevice payload.
        /// </summary>
        /// <param name="in_pObject">the object to encode.</param>
        /// <returns>the encoded data</returns>
        public static byte[] EncodeID3D10TEXTURE3D_GETDEVICE(ID3D10TEXTURE3D_GETDEVICE in_pObject)
        {
            // The buffer holds three 8-byte slots: ParentId, ObjectId and ppDevice.
            byte[] ret = new byte[in_pObject.EncodeSize];

            System.IO.MemoryStream   Out = new System.IO.MemoryStream(ret, 0, ret.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(Out);

            ulong _ParentIdTemp= (ulong)in_pObject.ParentId;
            writer.Write(_ParentIdTemp);

            ulong _ObjectIdTemp= (ulong)in_pObject.ObjectId;
            // After ObjectId, the braced block widens ppDevice to ulong so it fills the same
            // 8-byte slot the loader reads.
            writer.Write(_ObjectIdTemp);

            {ulong _ppDeviceTemp=(ulong)in_pObject.ppDevice; writer.Write(_ppDeviceTemp);}
        
            return ret;
        }

        /// <summary>
        /// Loads a ID3D10Texture3D_GetEvictionPriority payload
        /// </summary>
        /// <param name="in_Data">the encoded data</param>
        /// <returns>the new object</returns>
        public static ID3D10TEXTURE3D_GETEVICTIONPRIORITY LoadID3D10TEXTURE3D_GETEVICTIONPRIORITY(byte[] in_Data)
        {
            // A GetEvictionPriority record is the two ids followed by the returned priority.
            System.IO.MemoryStream   In = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(In);
            ID3D10TEXTURE3D_GETEVICTIONPRIORITY result = new ID3D10TEXTURE3D_GETEVICTIONPRIORITY();

            ulong _ParentIdTemp = 0;
            DX10PayloadLoader.Load(ref _ParentIdTemp, reader);
            result.ParentId = (uint)_ParentIdTemp;

            ulong _ObjectIdTemp = 0;
            DX10PayloadLoader.Load(ref _ObjectIdTemp, reader);
            result.ObjectId = (uint)_ObjectIdTemp;

            // Return is the only field after the ids at offset 16.
            DX10PayloadLoader.Load(ref result.Return, reader);

            return result;
        }
        /// <summary>
        /// Encodes a ID3D10Texture3D_GetEvictionPriority payload.
        /// </summary>
        /// <param name="in_pObject">the object to encode.</param>
        /// <returns>the encoded data</returns>
        public static byte[] EncodeID3D10TEXTURE3D_GETEVICTIONPRIORITY(ID3D10TEXTURE3D_GETEVICTIONPRIORITY in_pObject)
        {
            // The buffer covers the ids and Return only.
            byte[] ret = new byte[in_pObject.EncodeSize];

            System.IO.MemoryStream   Out = new System.IO.MemoryStream(ret, 0, ret.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(Out);

            ulong _ParentIdTemp= (ulong)in_pObject.ParentId;
            writer.Write(_ParentIdTemp);

            ulong _ObjectIdTemp= (ulong)in_pObject.ObjectId;
            writer.Write(_ObjectIdTemp);

            // The returned priority is written in the one position
            // LoadID3D10TEXTURE3D_GETEVICTIONPRIORITY reads it from.
            writer.Write(in_pObject.Return);

        
            return ret;
        }

        /// <summary>
        /// Loads a ID3D10Texture3D_GetPrivateData payload
        /// </summary>
        /// <param name="in_Data">the encoded data</param>
        /// <returns>the new object</returns>
        public static ID3D10TEXTURE3D_GETPRIVATEDATA LoadID3D10TEXTURE3D_GETPRIVATEDATA(byte[] in_Data)
        {
            // GetPrivateData has the same shape as SetPrivateData, except that the size field is
            // pDataSize instead of DataSize.
            System.IO.MemoryStream   In = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(In);
            ID3D10TEXTURE3D_GETPRIVATEDATA result = new ID3D10TEXTURE3D_GETPRIVATEDATA();

            ulong _ParentIdTemp = 0;
            DX10PayloadLoader.Load(ref _ParentIdTemp, reader);
            result.ParentId = (uint)_ParentIdTemp;

            ulong _ObjectIdTemp = 0;
            DX10PayloadLoader.Load(ref _ObjectIdTemp, reader);
            result.ObjectId = (uint)_ObjectIdTemp;

            DX10PayloadLoader.Load(ref result.Return, reader);

            // The guid is read first, then pDataSize, then pData. This is the same order
            // EncodeID3D10TEXTURE3D_GETPRIVATEDATA writes them.
            result.guid=LoadGUID(reader);
            DX10PayloadLoader.Load(ref result.pDataSize, reader);
            DX10PayloadLoader.Load(ref result.pData, reader);
            
            return result;
        }
        /// <summary>
        /// Encodes a ID3D10Texture3D_GetPrivateData payload.
        /// </summary>
        /// <param name="in_pObject">the object to encode.</param>
        /// <returns>the encoded data</returns>
        public static byte[] EncodeID3D10TEXTURE3D_GETPRIVATEDATA(ID3D10TEXTURE3D_GETPRIVATEDATA in_pObject)
        {
            // EncodeSize has to include the guid and both data fields, as well as the ids and
            // Return.
            byte[] ret = new byte[in_pObject.EncodeSize];

            System.IO.MemoryStream   Out = new System.IO.MemoryStream(ret, 0, ret.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(Out);

            ulong _ParentIdTemp= (ulong)in_pObject.ParentId;
            writer.Write(_ParentIdTemp);

            ulong _ObjectIdTemp= (ulong)in_pObject.ObjectId;
            writer.Write(_ObjectIdTemp);

            writer.Write(in_pObject.Return);

            // EncodeGUID writes the guid, and pDataSize follows before pData.
            EncodeGUID(writer, in_pObject.guid);
            writer.Write(in_pObject.pDataSize);
            writer.Write(in_pObject.pData); 
        
            return ret;
        }

        /// <summary>
        /// Loads a ID3D10Texture3D_GetType payload
        /// </summary>
        /// <param name="in_Data">the encoded data</param>
        /// <returns>the new object</returns>
        public static ID3D10TEXTURE3D_GETTYPE LoadID3D10TEXTURE3D_GETTYPE(byte[] in_Data)
        {
            // GetType carries a presence flag after the ids, followed by an optional 4-byte
            // dimension value.
            System.IO.MemoryStream   In = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(In);
            ID3D10TEXTURE3D_GETTYPE result = new ID3D10TEXTURE3D_GETTYPE();

            ulong _ParentIdTemp = 0;
            DX10PayloadLoader.Load(ref _ParentIdTemp, reader);
            result.ParentId = (uint)_ParentIdTemp;

            ulong _ObjectIdTemp = 0;
            DX10PayloadLoader.Load(ref _ObjectIdTemp, reader);
            result.ObjectId = (uint)_ObjectIdTemp;

            // One byte is consumed as the flag. If it is false, no dimension bytes follow and
            // rType keeps its initial value.
            result.brTypePtr = reader.ReadBoolean();
            if (result.brTypePtr)
            {
                // The 4-byte unsigned value is cast to the enum without checking that it names a
                // defined member, so any 32-bit value is accepted.
                result.rType=(DX10PayloadLoader.D3D10_RESOURCE_DIMENSION)reader.ReadUInt32();
            }
            
            return result;
        }
        /// <summary>
        /// Encodes a ID3D10Texture3D_GetType payload.
        /// </summary>
        /// <param name="in_pObject">the object to encode.</param>
        /// <returns>the encoded data</returns>
        public static byte[] EncodeID3D10TEXTURE3D_GETTYPE(ID3D10TEXTURE3D_GETTYPE in_pObject)
        {
            // The written length is 17 bytes with the flag false and 21 with it true, since the
            // dimension adds 4 bytes.
            byte[] ret = new byte[in_pObject.EncodeSize];

            System.IO.MemoryStream   Out = new System.IO.MemoryStream(ret, 0, ret.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(Out);

            ulong _ParentIdTemp= (ulong)in_pObject.ParentId;
            writer.Write(_ParentIdTemp);

            ulong _ObjectIdTemp= (ulong)in_pObject.ObjectId;
            writer.Write(_ObjectIdTemp);

            // The flag is written first so the loader knows whether to read rType.
            writer.Write(in_pObject.brTypePtr);
            if(in_pObject.brTypePtr)
            {
                // The enum is cast to uint so it always takes 4 bytes, which matches ReadUInt32 in
                // the loader.
                writer.Write((uint)in_pObject.rType);
            }        
        
            return ret;
        }

        /// <summary>
        /// Loads a ID3D10Texture3D_Map payload
        /// </summary>
        /// <param name="in_Data">the encoded data</param>
        /// <returns>the new object</returns>
        public static ID3D10TEXTURE3D_MAP LoadID3D10TEXTURE3D_MAP(byte[] in_Data)
        {
            // A Map record has the most fields in this class. After Return come Subresource,
            // MapType, MapFlags, and a pMappedTex3D slot.
            System.IO.MemoryStream   In = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(In);
            ID3D10TEXTURE3D_MAP result = new ID3D10TEXTURE3D_MAP();

            ulong _ParentIdTemp = 0;
            DX10PayloadLoader.Load(ref _ParentIdTemp, reader);
            result.ParentId = (uint)_ParentIdTemp;

            ulong _ObjectIdTemp = 0;
            DX10PayloadLoader.Load(ref _ObjectIdTemp, reader);
            result.ObjectId = (uint)_ObjectIdTemp;

            // Return comes at offset 16, before the call parameters, just as in the other call
            // records that return a value.
            DX10PayloadLoader.Load(ref result.Return, reader);

            DX10PayloadLoader.Load(ref result.Subresource, reader);
            // MapType travels as a 4-byte unsigned integer and is cast to D3D10_MAP without a
            // range check.
            result.MapType = (DX10PayloadLoader.D3D10_MAP)reader.ReadUInt32();
            // MapFlags is read with the shared Load overload. The braced block that follows reads
            // pMappedTex3D as a ulong and narrows it to uint.
            DX10PayloadLoader.Load(ref result.MapFlags, reader);
            {ulong _pMappedTex3DTemp=0; DX10PayloadLoader.Load(ref _pMappedTex3DTemp, reader); result.pMappedTex3D=(uint)_pMappedTex3DTemp;}

            return result;
        }
        /// <summary>
        /// Encodes a ID3D10Texture3D_Map payload.
        /// </summary>
        /// <param name="in_pObject">the object to encode.</param>
        /// <returns>the encoded data</returns>
        public static byte[] EncodeID3D10TEXTURE3D_MAP(ID3D10TEXTURE3D_MAP in_pObject)
        {
            // The buffer has to fit the ids, Return, Subresource, a 4-byte MapType, MapFlags and
            // an 8-byte pMappedTex3D slot.
            byte[] ret = new byte[in_pObject.EncodeSize];

            System.IO.MemoryStream   Out = new System.IO.MemoryStream(ret, 0, ret.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(Out);

            ulong _ParentIdTemp= (ulong)in_pObject.ParentId;
            writer.Write(_ParentIdTemp);

            ulong _ObjectIdTemp= (ulong)in_pObject.ObjectId;
            writer.Write(_ObjectIdTemp);

            writer.Write(in_pObject.Return);

            writer.Write(in_pObject.Subresource);
            // MapType is cast to uint so it takes exactly 4 bytes, which is what ReadUInt32
            // expects on load.
            writer.Write((uint)in_pObject.MapType);
            // MapFlags is written just before the widened pMappedTex3D slot, in the order the
            // loader reads them.
            writer.Write(in_pObject.MapFlags);
            {ulong _pMappedTex3DTemp=(ulong)in_pObject.pMappedTex3D; writer.Write(_pMappedTex3DTemp);}
        
            return ret;
        }

        /// <summary>
        /// Loads a ID3D10Texture3D_QueryInterface payload
        /// </summary>
        /// <param name="in_Data">the encoded data</param>
        /// <returns>the new object</returns>
        public static ID3D10TEXTURE3D_QUERYINTERFACE LoadID3D10TEXTURE3D_QUERYINTERFACE(byte[] in_Data)
        {
            // A QueryInterface record adds the requested interface guid and a ppvObject slot after
            // the ids and Return.
            System.IO.MemoryStream   In = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(In);
            ID3D10TEXTURE3D_QUERYINTERFACE result = new ID3D10TEXTURE3D_QUERYINTERFACE();

            ulong _ParentIdTemp = 0;
            DX10PayloadLoader.Load(ref _ParentIdTemp, reader);
            result.ParentId = (uint)_ParentIdTemp;

            ulong _ObjectIdTemp = 0;
            DX10PayloadLoader.Load(ref _ObjectIdTemp, reader);
            result.ObjectId = (uint)_ObjectIdTemp;

            DX10PayloadLoader.Load(ref result.Return, reader);

            // riid is read by LoadGUID. The braced block after it reads ppvObject as an 8-byte
            // value narrowed to uint.
            result.riid=LoadGUID(reader);
            {ulong _ppvObjectTemp=0; DX10PayloadLoader.Load(ref _ppvObjectTemp, reader); result.ppvObject=(uint)_ppvObjectTemp;}

            return result;
        }
        /// <summary>
        /// Encodes a ID3D10Texture3D_QueryInterface payload.
        /// </summary>
        /// <param name="in_pObject">the object to encode.</param>
        /// <returns>the encoded data</returns>
        public static byte[] EncodeID3D10TEXTURE3D_QUERYINTERFACE(ID3D10TEXTURE3D_QUERYINTERFACE in_pObject)
        {
            // The buffer covers the ids, Return, the guid and the 8-byte ppvObject slot.
            byte[] ret = new byte[in_pObject.EncodeSize];

            System.IO.MemoryStream   Out = new System.IO.MemoryStream(ret, 0, ret.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(Out);

            ulong _ParentIdTemp= (ulong)in_pObject.ParentId;
            writer.Write(_ParentIdTemp);

            ulong _ObjectIdTemp= (ulong)in_pObject.ObjectId;
            writer.Write(_ObjectIdTemp);

            writer.Write(in_pObject.Return);

            // riid is written before ppvObject, which is widened to ulong in the block that
            // follows.
            EncodeGUID(writer, in_pObject.riid);
            {ulong _ppvObjectTemp=(ulong)in_pObject.ppvObject; writer.Write(_ppvObjectTemp);}
        
            return ret;
        }

        /// <summary>
        /// Loads a ID3D10Texture3D_Release payload
        /// </summary>
        /// <param name="in_Data">the encoded data</param>
        /// <returns>the new object</returns>
        public static ID3D10TEXTURE3D_RELEASE LoadID3D10TEXTURE3D_RELEASE(byte[] in_Data)
        {
            // A Release record has the same layout as AddRef: the two ids followed by Return.
            System.IO.MemoryStream   In = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(In);
            ID3D10TEXTURE3D_RELEASE result = new ID3D10TEXTURE3D_RELEASE();

            ulong _ParentIdTemp = 0;
            DX10PayloadLoader.Load(ref _ParentIdTemp, reader);
            result.ParentId = (uint)_ParentIdTemp;

            ulong _ObjectIdTemp = 0;
            DX10PayloadLoader.Load(ref _ObjectIdTemp, reader);
            result.ObjectId = (uint)_ObjectIdTemp;

            DX10PayloadLoader.Load(ref result.Return, reader);

            return result;
        }
        /// <summary>
        /// Encodes a ID3D10Texture3D_Release payload.
        /// </summary>
        /// <param name="in_pObject">the object to encode.</param>
        /// <returns>the encoded data</returns>
        public static byte[] EncodeID3D10TEXTURE3D_RELEASE(ID3D10TEXTURE3D_RELEASE in_pObject)
        {
            // The encoded length is the 16 bytes of ids plus the size of Return.
            byte[] ret = new byte[in_pObject.EncodeSize];

            System.IO.MemoryStream   Out = new System.IO.MemoryStream(ret, 0, ret.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(Out);

            ulong _ParentIdTemp= (ulong)in_pObject.ParentId;
            writer.Write(_ParentIdTemp);

            ulong _ObjectIdTemp= (ulong)in_pObject.ObjectId;
            writer.Write(_ObjectIdTemp);

            writer.Write(in_pObject.Return);

        
            return ret;
        }

        /// <summary>
        /// Loads a ID3D10Texture3D_SetEvictionPriority payload
        /// </summary>
        /// <param name="in_Data">the encoded data</param>
        /// <returns>the new object</returns>
        public static ID3D10TEXTURE3D_SETEVICTIONPRIORITY LoadID3D10TEXTURE3D_SETEVICTIONPRIORITY(byte[] in_Data)
        {
            // SetEvictionPriority has no Return. The priority value follows the ids directly.
            System.IO.MemoryStream   In = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(In);
            ID3D10TEXTURE3D_SETEVICTIONPRIORITY result = new ID3D10TEXTURE3D_SETEVICTIONPRIORITY();

            ulong _ParentIdTemp = 0;
            DX10PayloadLoader.Load(ref _ParentIdTemp, reader);
            result.ParentId = (uint)_ParentIdTemp;

            ulong _ObjectIdTemp = 0;
            DX10PayloadLoader.Load(ref _ObjectIdTemp, reader);
            result.ObjectId = (uint)_ObjectIdTemp;

            // EvictionPriority is the only parameter and is read at offset 16.
            DX10PayloadLoader.Load(ref result.EvictionPriority, reader);

            return result;
        }
        /// <summary>
        /// Encodes a ID3D10Texture3D_SetEvictionPriority payload.
        /// </summary>
        /// <param name="in_pObject">the object to encode.</param>
        /// <returns>the encoded data</returns>
        public static byte[] EncodeID3D10TEXTURE3D_SETEVICTIONPRIORITY(ID3D10TEXTURE3D_SETEVICTIONPRIORITY in_pObject)
        {
            // The buffer holds the ids and the priority.
            byte[] ret = new byte[in_pObject.EncodeSize];

            System.IO.MemoryStream   Out = new System.IO.MemoryStream(ret, 0, ret.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(Out);

            ulong _ParentIdTemp= (ulong)in_pObject.ParentId;
            writer.Write(_ParentIdTemp);

            ulong _ObjectIdTemp= (ulong)in_pObject.ObjectId;
            writer.Write(_ObjectIdTemp);

            // EvictionPriority is the only field after the ids, in the position the loader
            // expects.
            writer.Write(in_pObject.EvictionPriority);
        
            return ret;
        }

        /// <summary>
        /// Loads a ID3D10Texture3D_SetPrivateData payload
        /// </summary>
        /// <param name="in_Data">the encoded data</param>
        /// <returns>the new object</returns>
        public static ID3D10TEXTURE3D_SETPRIVATEDATA LoadID3D10TEXTURE3D_SETPRIVATEDATA(byte[] in_Data)
        {
            // The 3D SetPrivateData record uses the same field order as the 2D one. That order is
            // ids, Return, guid, DataSize and then pData.
            System.IO.MemoryStream   In = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(In);
            ID3D10TEXTURE3D_SETPRIVATEDATA result = new ID3D10TEXTURE3D_SETPRIVATEDATA();

            ulong _ParentIdTemp = 0;
            DX10PayloadLoader.Load(ref _ParentIdTemp, reader);
            result.ParentId = (uint)_ParentIdTemp;

            ulong _ObjectIdTemp = 0;
            DX10PayloadLoader.Load(ref _ObjectIdTemp, reader);
            result.ObjectId = (uint)_ObjectIdTemp;

            DX10PayloadLoader.Load(ref result.Return, reader);

            // The guid, DataSize and pData must be read in this order to mirror
            // EncodeID3D10TEXTURE3D_SETPRIVATEDATA.
            result.guid=LoadGUID(reader);
            DX10PayloadLoader.Load(ref result.DataSize, reader);
            DX10PayloadLoader.Load(ref result.pData, reader);
            
            return result;
        }
        /// <summary>
        /// Encodes a ID3D10Texture3D_SetPrivateData payload.
        /// </summary>
        /// <param name="in_pObject">the object to encode.</param>
        /// <returns>the encoded data</returns>
        public static byte[] EncodeID3D10TEXTURE3D_SETPRIVATEDATA(ID3D10TEXTURE3D_SETPRIVATEDATA in_pObject)
        {
            // EncodeSize must include DataSize. That field is what separates this record from the
            // Interface variant below.
            byte[] ret = new byte[in_pObject.EncodeSize];

            System.IO.MemoryStream   Out = new System.IO.MemoryStream(ret, 0, ret.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(Out);

            ulong _ParentIdTemp= (ulong)in_pObject.ParentId;
            writer.Write(_ParentIdTemp);

            ulong _ObjectIdTemp= (ulong)in_pObject.ObjectId;
            writer.Write(_ObjectIdTemp);

            writer.Write(in_pObject.Return);

            // EncodeGUID comes first, then DataSize, then pData, which is the order the loader
            // reads them.
            EncodeGUID(writer, in_pObject.guid);
            writer.Write(in_pObject.DataSize);
            writer.Write(in_pObject.pData); 
        
            return ret;
        }

        /// <summary>
        /// Loads a ID3D10Texture3D_SetPrivateDataInterface payload
        /// </summary>
        /// <param name="in_Data">the encoded data</param>
        /// <returns>the new object</returns>
        public static ID3D10TEXTURE3D_SETPRIVATEDATAINTERFACE LoadID3D10TEXTURE3D_SETPRIVATEDATAINTERFACE(byte[] in_Data)
        {
            // The Interface variant has no size field. The guid is followed directly by pData.
            System.IO.MemoryStream   In = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(In);
            ID3D10TEXTURE3D_SETPRIVATEDATAINTERFACE result = new ID3D10TEXTURE3D_SETPRIVATEDATAINTERFACE();

            ulong _ParentIdTemp = 0;
            DX10PayloadLoader.Load(ref _ParentIdTemp, reader);
            result.ParentId = (uint)_ParentIdTemp;

            ulong _ObjectIdTemp = 0;
            DX10PayloadLoader.Load(ref _ObjectIdTemp, reader);
            result.ObjectId = (uint)_ObjectIdTemp;

            DX10PayloadLoader.Load(ref result.Return, reader);

            // pData comes right after the guid, just as
            // EncodeID3D10TEXTURE3D_SETPRIVATEDATAINTERFACE writes it.
            result.guid=LoadGUID(reader);
            DX10PayloadLoader.Load(ref result.pData, reader);
            
            return result;
        }
        /// <summary>
        /// Encodes a ID3D10Texture3D_SetPrivateDataInterface payload.
        /// </summary>
        /// <param name="in_pObject">the object to encode.</param>
        /// <returns>the encoded data</returns>
        public static byte[] EncodeID3D10TEXTURE3D_SETPRIVATEDATAINTERFACE(ID3D10TEXTURE3D_SETPRIVATEDATAINTERFACE in_pObject)
        {
            // The buffer covers the ids, Return, the guid and pData, with no DataSize.
            byte[] ret = new byte[in_pObject.EncodeSize];

            System.IO.MemoryStream   Out = new System.IO.MemoryStream(ret, 0, ret.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(Out);

            ulong _ParentIdTemp= (ulong)in_pObject.ParentId;
            writer.Write(_ParentIdTemp);

            ulong _ObjectIdTemp= (ulong)in_pObject.ObjectId;
            writer.Write(_ObjectIdTemp);

            writer.Write(in_pObject.Return);

            // The guid is written and then pData, with nothing in between.
            EncodeGUID(writer, in_pObject.guid);
            writer.Write(in_pObject.pData); 
        
            return ret;
        }

        /// <summary>
        /// Loads a ID3D10Texture3D_Unmap payload
        /// </summary>
        /// <param name="in_Data">the encoded data</param>
        /// <returns>the new object</returns>
        public static ID3D10TEXTURE3D_UNMAP LoadID3D10TEXTURE3D_UNMAP(byte[] in_Data)
        {
            // A 3D Unmap record has no Return. Subresource follows the ids at offset 16.
            System.IO.MemoryStream   In = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(In);
            ID3D10TEXTURE3D_UNMAP result = new ID3D10TEXTURE3D_UNMAP();

            ulong _ParentIdTemp = 0;
            DX10PayloadLoader.Load(ref _ParentIdTemp, reader);
            result.ParentId = (uint)_ParentIdTemp;

            ulong _ObjectIdTemp = 0;
            DX10PayloadLoader.Load(ref _ObjectIdTemp, reader);
            result.ObjectId = (uint)_ObjectIdTemp;

            // Subresource is the only field after the two ids.
            DX10PayloadLoader.Load(ref result.Subresource, reader);

            return result;
        }
        /// <summary>
        /// Encodes a ID3D10Texture3D_Unmap payload.
        /// </summary>
        /// <param name="in_pObject">the object to encode.</param>
        /// <returns>the encoded data</returns>
        public static byte[] EncodeID3D10TEXTURE3D_UNMAP(ID3D10TEXTURE3D_UNMAP in_pObject)
        {
            // The encoded length is the 16 bytes of ids plus Subresource.
            byte[] ret = new byte[in_pObject.EncodeSize];

            System.IO.MemoryStream   Out = new System.IO.MemoryStream(ret, 0, ret.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(Out);

            ulong _ParentIdTemp= (ulong)in_pObject.ParentId;
            writer.Write(_ParentIdTemp);

            ulong _ObjectIdTemp= (ulong)in_pObject.ObjectId;
            writer.Write(_ObjectIdTemp);

            // Subresource is written alone after the ids, mirroring LoadID3D10TEXTURE3D_UNMAP.
            writer.Write(in_pObject.Subresource);

        
            return ret;
        }
        #endregion


        /// <summary>
        /// Loads a ID3D10Texture1DRsc payload
        /// </summary>
        /// <param name="in_Data">the encoded data</param>
        /// <returns>the new object</returns>
        public static ID3D10Texture1DRsc LoadID3D10Texture1DRsc(byte[] in_Data)
        {
            // Resource records are laid out differently from call records. Pointer comes first,
            // then ParentID in an 8-byte slot, then the 1D description, then DataID in an 8-byte
            // slot. There is no ObjectId.
            System.IO.MemoryStream   In = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(In);
            ID3D10Texture1DRsc result = new ID3D10Texture1DRsc();

            // Pointer is read through the shared Load overload with no ulong widening. Its width
            // depends only on its own type. The braced block after it reads ParentID as a ulong
            // narrowed to uint.
            DX10PayloadLoader.Load(ref result.Pointer, reader);
            {ulong _ParentIDTemp=0; DX10PayloadLoader.Load(ref _ParentIDTemp, reader); result.ParentID=(uint)_ParentIDTemp;}

            // The description is read inline by LoadD3D10_TEXTURE1D_DESC, between ParentID and
            // DataID. DataID is then read in the braced block that follows.
            result.Desc = LoadD3D10_TEXTURE1D_DESC(reader);

            {ulong _DataIDTemp=0; DX10PayloadLoader.Load(ref _DataIDTemp, reader); result.DataID=(uint)_DataIDTemp;}

            return result;
        }
        /// <summary>
        /// Encodes a ID3D10Texture1DRsc payload.
        /// </summary>
        /// <param name="in_pObject">the object to encode.</param>
        /// <returns>the encoded data</returns>
        public static byte[] EncodeID3D10Texture1DRsc(ID3D10Texture1DRsc in_pObject)
        {
            // The buffer has to fit Pointer, two 8-byte id slots and the encoded 1D description.
            byte[] ret = new byte[in_pObject.EncodeSize];

            System.IO.MemoryStream   Out = new System.IO.MemoryStream(ret, 0, ret.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(Out);

            // Pointer is written as is, and ParentID is widened to ulong in the block that
            // follows.
            writer.Write(in_pObject.Pointer);
            {ulong _ParentIDTemp=(ulong)in_pObject.ParentID; writer.Write(_ParentIDTemp);}        
            
            // The description sits between the two id slots. DataID is widened and written last.
            EncodeD3D10_TEXTURE1D_DESC(writer, in_pObject.Desc);
            {ulong _DataIDTemp=(ulong)in_pObject.DataID; writer.Write(_DataIDTemp);}
        
            return ret;
        }
        
        /// <summary>
        /// Loads a ID3D10Texture2DRsc payload
        /// </summary>
        /// <param name="in_Data">the encoded data</param>
        /// <returns>the new object</returns>
        public static ID3D10Texture2DRsc LoadID3D10Texture2DRsc(byte[] in_Data)
        {
            // The 2D resource record has the same shape as the 1D one, with a 2D description in
            // the middle.
            System.IO.MemoryStream   In = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(In);
            ID3D10Texture2DRsc result = new ID3D10Texture2DRsc();

            DX10PayloadLoader.Load(ref result.Pointer, reader);
            {ulong _ParentIDTemp=0; DX10PayloadLoader.Load(ref _ParentIDTemp, reader); result.ParentID=(uint)_ParentIDTemp;}

            // LoadD3D10_TEXTURE2D_DESC reads the description between ParentID and DataID.
            result.Desc = LoadD3D10_TEXTURE2D_DESC(reader);

            {ulong _DataIDTemp=0; DX10PayloadLoader.Load(ref _DataIDTemp, reader); result.DataID=(uint)_DataIDTemp;}

            return result;
        }
        /// <summary>
        /// Encodes a ID3D10Texture2DRsc payload.
        /// </summary>
        /// <param name="in_pObject">the object to encode.</param>
        /// <returns>the encoded data</returns>
        public static byte[] EncodeID3D10Texture2DRsc(ID3D10Texture2DRsc in_pObject)
        {
            // EncodeSize has to cover Pointer, both 8-byte id slots and the 2D description.
            byte[] ret = new byte[in_pObject.EncodeSize];

            System.IO.MemoryStream   Out = new System.IO.MemoryStream(ret, 0, ret.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(Out);

            writer.Write(in_pObject.Pointer);
            {ulong _ParentIDTemp=(ulong)in_pObject.ParentID; writer.Write(_ParentIDTemp);}        
            
            // The 2D description is encoded between ParentID and the widened DataID, the same way
            // LoadID3D10Texture2DRsc reads it.
            EncodeD3D10_TEXTURE2D_DESC(writer, in_pObject.Desc);
            {ulong _DataIDTemp=(ulong)in_pObject.DataID; writer.Write(_DataIDTemp);}
        
            return ret;
        }
        
        /// <summary>
        /// Loads a ID3D10Texture3DRsc payload
        /// </summary>
        /// <param name="in_Data">the encoded data</param>
        /// <returns>the new object</returns>
        public static ID3D10Texture3DRsc LoadID3D10Texture3DRsc(byte[] in_Data)
        {
            // The 3D resource record uses the same shape again, with a 3D description.
            System.IO.MemoryStream   In = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(In);
            ID3D10Texture3DRsc result = new ID3D10Texture3DRsc();

            DX10PayloadLoader.Load(ref result.Pointer, reader);
            {ulong _ParentIDTemp=0; DX10PayloadLoader.Load(ref _ParentIDTemp, reader); result.ParentID=(uint)_ParentIDTemp;}

            // LoadD3D10_TEXTURE3D_DESC is the same helper GetDesc uses when its flag is set. Here
            // the description has no presence flag and is always read.
            result.Desc = LoadD3D10_TEXTURE3D_DESC(reader);

            {ulong _DataIDTemp=0; DX10PayloadLoader.Load(ref _DataIDTemp, reader); result.DataID=(uint)_DataIDTemp;}

            return result;
        }
        /// <summary>
        /// Encodes a ID3D10Texture3DRsc payload.
        /// </summary>
        /// <param name="in_pObject">the object to encode.</param>
        /// <returns>the encoded data</returns>
        public static byte[] EncodeID3D10Texture3DRsc(ID3D10Texture3DRsc in_pObject)
        {
            // The buffer covers Pointer, both 8-byte id slots and the 3D description.
            byte[] ret = new byte[in_pObject.EncodeSize];

            System.IO.MemoryStream   Out = new System.IO.MemoryStream(ret, 0, ret.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(Out);

            writer.Write(in_pObject.Pointer);
            {ulong _ParentIDTemp=(ulong)in_pObject.ParentID; writer.Write(_ParentIDTemp);}        
            
            // The description is written without a presence flag, unlike in
            // EncodeID3D10TEXTURE3D_GETDESC, because LoadID3D10Texture3DRsc reads it
            // unconditionally.
            EncodeD3D10_TEXTURE3D_DESC(writer, in_pObject.Desc);
            {ulong _DataIDTemp=(ulong)in_pObject.DataID; writer.Write(_DataIDTemp);}
        
            return ret;
        }
        
        #region Functions for the ID3D10VertexShader class.

        /// <summary>
        /// Loads a ID3D10VertexShader_AddRef payload
        /// </summary>
        /// <param name="in_Data">the encoded data</param>
        /// <returns>the new object</returns>
        public static ID3D10VERTEXSHADER_ADDREF LoadID3D10VERTEXSHADER_ADDREF(byte[] in_Data)
        {
            // A vertex shader AddRef record uses the same layout as the texture AddRef records:
            // two 8-byte ids followed by Return.
            System.IO.MemoryStream   In = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(In);
            ID3D10VERTEXSHADER_ADDREF result = new ID3D10VERTEXSHADER_ADDREF();

            ulong _ParentIdTemp = 0;
            DX10PayloadLoader.Load(ref _ParentIdTemp, reader);
            result.ParentId = (uint)_ParentIdTemp;

            ulong _ObjectIdTemp = 0;
            DX10PayloadLoader.Load(ref _ObjectIdTemp, reader);
            result.ObjectId = (uint)_ObjectIdTemp;

            // Return is read at offset 16 and is the last field.
            DX10PayloadLoader.Load(ref result.Return, reader);

            return result;
        }
        /// <summary>
        /// Encodes a ID3D10VertexShader_AddRef payload.
        /// </summary>
        /// <param name="in_pObject">the object to encode.</param>
        /// <returns>the encoded data</returns>
        public static byte[] EncodeID3D10VERTEXSHADER_ADDREF(ID3D10VERTEXSHADER_ADDREF in_pObject)
        {
            // The buffer holds the ids and Return.
            byte[] ret = new byte[in_pObject.EncodeSize];

            System.IO.MemoryStream   Out = new System.IO.MemoryStream(ret, 0, ret.Length);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(Out);

            ulong _ParentIdTemp= (ulong)in_pObject.ParentId;
            writer.Write(_ParentIdTemp);

            ulong _ObjectIdTemp= (ulong)in_pObject.ObjectId;
            writer.Write(_ObjectIdTemp);

            // Return is written after the widened ids, matching the loader.
            writer.Write(in_pObject.Return);

        
            return ret;
        }

        /// <summary>
        /// Loads a ID3D10VertexShader_GetDevice payload
        /// </summary>
        /// <param name="in_Data">the encoded data</param>
        /// <returns>the new object</returns>
        public static ID3D10VERTEXSHADER_GETDEVICE LoadID3D10VERTEXSHADER_GETDEVICE(byte[] in_Data)
        {
            // A vertex shader GetDevice record is laid out like the texture GetDevice record: two
            // ids and then an 8-byte ppDevice slot, with no Return.
            System.IO.MemoryStream   In = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(In);
            ID3D10VERTEXSHADER_GETDEVICE result = new ID3D10VERTEXSHADER_GETDEVICE();

            ulong _ParentIdTemp = 0;
            DX10PayloadLoader.Load(ref _ParentIdTemp, reader);
            result.ParentId = (uint)_ParentIdTemp;

            ulong _ObjectIdTemp = 0;
            DX10PayloadLoader.Load(ref _ObjectIdTemp, reader);
            // ObjectId fills bytes 8 to 15. The braced block after it reads ppDevice from bytes 16
            // to 23 and narrows it to uint.
            result.ObjectId = (uint)_ObjectIdTemp;

            {ulong _ppDeviceTemp=0; DX10PayloadLoader.Load(ref _ppDeviceTemp, reader); result.ppDevice=(uint)_ppDeviceTemp;}

            // The object returned holds both ids and ppDevice, and any bytes after offset 24 are
            // ignored.
            return result;
        }
        #endregion

    }
}
