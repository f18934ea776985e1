using System;
using System.Text;
using System.IO;

using p = System.IntPtr;

namespace Database.Liaisons.DX11
{
    public partial class DX11PayloadLoader
    {
        #region Encoding Methods
        /// <summary>
        /// Writes parent id, object id, return, GUID, then pData, in that order. A matching loader
        /// must read the fields in the same order.
        /// </summary>
        public static byte[] EncodeID3D11RASTERIZERSTATE_SETPRIVATEDATAINTERFACE(ID3D11RASTERIZERSTATE_SETPRIVATEDATAINTERFACE in_pObject)
        {
            // The buffer is sized from EncodeSize and the stream over it cannot grow. Writing more
            // bytes than EncodeSize makes the writer throw. Writing fewer leaves trailing zero
            // bytes in the payload.
            byte[] payload = new byte[in_pObject.EncodeSize];

            //create a memorystream encoded with those bytes
            MemoryStream memStream = new MemoryStream(payload, 0, payload.Length, true);
            BinaryWriter writer = new BinaryWriter(memStream);

            //write parent id / interface data
            writer.Write((UInt64)in_pObject.ParentId);
            // Ids are always stored as 8-byte values, even though the loaders keep only 32 bits.
            writer.Write((UInt64)in_pObject.ObjectId);

            //write return type
            writer.Write((UInt32)in_pObject.Return);

            // The GUID goes right after the return value. Loaders expect this position.
            EncodeGUID(writer, in_pObject.guid);
            writer.Write((UInt64)in_pObject.pData);

            return payload;
        }

        /// <summary>
        /// Reads exactly what EncodeID3D11RENDERTARGETVIEW_ADDREF writes: parent id, object id,
        /// then return. Any change to one side must be mirrored in the other.
        /// </summary>
        public static ID3D11RENDERTARGETVIEW_ADDREF LoadID3D11RENDERTARGETVIEW_ADDREF(byte[] in_Data)
        {
            //create a memorystream encoded with those bytes
            MemoryStream memStream = new MemoryStream(in_Data, 0, in_Data.Length, true);
            BinaryReader reader = new BinaryReader(memStream);

            ID3D11RENDERTARGETVIEW_ADDREF ret = new ID3D11RENDERTARGETVIEW_ADDREF();

            //read parent id / interface data
            UInt64 tmpPID = 0;
            // The 8-byte stored id is narrowed to 32 bits, so the upper half is dropped. For
            // example, 0x100000005 loads as 5.
            Load(ref tmpPID, reader); ret.ParentId = (UInt32)tmpPID;

            UInt64 tmpIID = 0;
            Load(ref tmpIID, reader); ret.ObjectId = (UInt32)tmpIID;

            //read return type
            Load(ref ret.Return, reader);

            return ret;
        }
        /// <summary>
        /// Layout: parent id (8 bytes), object id (8 bytes), return (8 bytes). This gives 24 bytes
        /// when EncodeSize matches.
        /// </summary>
        public static byte[] EncodeID3D11RENDERTARGETVIEW_ADDREF(ID3D11RENDERTARGETVIEW_ADDREF in_pObject)
        {
            byte[] payload = new byte[in_pObject.EncodeSize];

            //create a memorystream encoded with those bytes
            MemoryStream memStream = new MemoryStream(payload, 0, payload.Length, true);
            BinaryWriter writer = new BinaryWriter(memStream);

            //write parent id / interface data
            writer.Write((UInt64)in_pObject.ParentId);
            writer.Write((UInt64)in_pObject.ObjectId);

            //write return type
            writer.Write((UInt32)in_pObject.Return);

            return payload;
        }

        /// <summary>
        /// Layout: parent id, object id, a presence flag, then an optional descriptor. There is no
        /// return value in this record.
        /// </summary>
        public static ID3D11RENDERTARGETVIEW_GETDESC LoadID3D11RENDERTARGETVIEW_GETDESC(byte[] in_Data)
        {
            //create a memorystream encoded with those bytes
            MemoryStream memStream = new MemoryStream(in_Data, 0, in_Data.Length, true);
            BinaryReader reader = new BinaryReader(memStream);

            ID3D11RENDERTARGETVIEW_GETDESC ret = new ID3D11RENDERTARGETVIEW_GETDESC();
            //read parent id / interface data
            UInt64 tmpPID = 0;
            Load(ref tmpPID, reader); ret.ParentId = (UInt32)tmpPID;

            UInt64 tmpIID = 0;
            Load(ref tmpIID, reader); ret.ObjectId = (UInt32)tmpIID;

            // The flag records whether a descriptor follows. When it is false, nothing more is
            // read and pDesc keeps its default.
            ret.bpDescPtr = reader.ReadBoolean();
            if (ret.bpDescPtr)
            {
                // The descriptor starts 17 bytes in: two 8-byte ids (sizeof(ulong) * 2) plus the
                // 1-byte flag (sizeof(bool)). This record has no return value, so nothing else
                // comes before it. The second stream wraps that same tail of in_Data so it can
                // peek ahead without moving reader.
                MemoryStream tmpMS = new MemoryStream(in_Data, sizeof(ulong) * 2 + sizeof(bool), in_Data.Length - sizeof(ulong) * 2 - sizeof(bool), true);
                BinaryReader tmpR = new BinaryReader(tmpMS);

                // The first 32-bit value in the tail is read only to step past it. Its value is
                // not used.
                UInt32 structSize = tmpR.ReadUInt32();

                // The second 32-bit value peeked from the tail is passed in as the descriptor's
                // kind. reader itself is still at offset 17, so LoadD3D11_RENDER_TARGET_VIEW_DESC
                // consumes the descriptor from its start.
                ret.pDesc = LoadD3D11_RENDER_TARGET_VIEW_DESC(reader, tmpR.ReadUInt32());
            }

            return ret;
        }
        /// <summary>
        /// Must stay in step with LoadID3D11RENDERTARGETVIEW_GETDESC, which finds the descriptor at
        /// a fixed 17-byte offset.
        /// </summary>
        public static byte[] EncodeID3D11RENDERTARGETVIEW_GETDESC(ID3D11RENDERTARGETVIEW_GETDESC in_pObject)
        {
            byte[] payload = new byte[in_pObject.EncodeSize];

            //create a memorystream encoded with those bytes
            MemoryStream memStream = new MemoryStream(payload, 0, payload.Length, true);
            BinaryWriter writer = new BinaryWriter(memStream);

            //write parent id / interface data
            writer.Write((UInt64)in_pObject.ParentId);
            writer.Write((UInt64)in_pObject.ObjectId);

            // The flag is written before the descriptor so the loader knows whether to read one.
            // When it is false, the payload ends here.
            writer.Write((Boolean)in_pObject.bpDescPtr);
            if (in_pObject.bpDescPtr)
                EncodeD3D11_RENDER_TARGET_VIEW_DESC(writer, in_pObject.pDesc, (uint)in_pObject.pDesc.ViewDimension);

            return payload;
        }

        /// <summary>
        /// Layout: parent id, object id, device id, each stored in 8 bytes. There is no return
        /// value in this record.
        /// </summary>
        public static ID3D11RENDERTARGETVIEW_GETDEVICE LoadID3D11RENDERTARGETVIEW_GETDEVICE(byte[] in_Data)
        {
            //create a memorystream encoded with those bytes
            MemoryStream memStream = new MemoryStream(in_Data, 0, in_Data.Length, true);
            BinaryReader reader = new BinaryReader(memStream);

            ID3D11RENDERTARGETVIEW_GETDEVICE ret = new ID3D11RENDERTARGETVIEW_GETDEVICE();

            //read parent id / interface data
            UInt64 tmpPID = 0;
            Load(ref tmpPID, reader); ret.ParentId = (UInt32)tmpPID;

            UInt64 tmpIID = 0;
            Load(ref tmpIID, reader); ret.ObjectId = (UInt32)tmpIID;

            UInt64 tmpDevice = 0;
            // The device id is narrowed to 32 bits like the other ids, so upper bits stored by the
            // encoder are lost.
            Load(ref tmpDevice, reader); ret.ppDevice = (UInt32)tmpDevice;

            return ret;
        }
        public static byte[] EncodeID3D11RENDERTARGETVIEW_GETDEVICE(ID3D11RENDERTARGETVIEW_GETDEVICE in_pObject)
        {
            byte[] payload = new byte[in_pObject.EncodeSize];

            //create a memorystream encoded with those bytes
            MemoryStream memStream = new MemoryStream(payload, 0, payload.Length, true);
            BinaryWriter writer = new BinaryWriter(memStream);

            //write parent id / interface data
            writer.Write((UInt64)in_pObject.ParentId);
            writer.Write((UInt64)in_pObject.ObjectId);

            //write the device id
            writer.Write((UInt64)in_pObject.ppDevice);

            return payload;
        }

        /// <summary>
        /// Gets the data that is stored as an application-defined value and associates that data with an 
        /// application-defined GUID.
        /// </summary>
        /// <param name="in_Data"></param>
        /// <returns></returns>
        public static ID3D11RENDERTARGETVIEW_GETPRIVATEDATA LoadID3D11RENDERTARGETVIEW_GETPRIVATEDATA(byte[] in_Data)
        {
            //create a memorystream encoded with those bytes
            MemoryStream memStream = new MemoryStream(in_Data, 0, in_Data.Length, true);
            BinaryReader reader = new BinaryReader(memStream);

            ID3D11RENDERTARGETVIEW_GETPRIVATEDATA ret = new ID3D11RENDERTARGETVIEW_GETPRIVATEDATA();

            //read parent id / interface data
            UInt64 tmpPID = 0;
            Load(ref tmpPID, reader); ret.ParentId = (UInt32)tmpPID;

            UInt64 tmpIID = 0;
            Load(ref tmpIID, reader); ret.ObjectId = (UInt32)tmpIID;

            //read return type
            Load(ref ret.Return, reader);

            ret.guid = LoadGUID(reader);
            // When the flag is false, pDataSize is absent from the payload and keeps its default.
            // pData is read in either case.
            ret.bpDataSizePtr = reader.ReadBoolean();
            if (ret.bpDataSizePtr)
                Load(ref ret.pDataSize, reader);
            // pData always follows, whether or not the size was present.
            Load(ref ret.pData, reader);
            
            return ret;
        }
        /// <summary>
        /// Gets the data that is stored as an application-defined value and associates that data with an 
        /// application-defined GUID.
        /// </summary>
        /// <param name="in_pObject"></param>
        /// <returns></returns>
        public static byte[] EncodeID3D11RENDERTARGETVIEW_GETPRIVATEDATA(ID3D11RENDERTARGETVIEW_GETPRIVATEDATA in_pObject)
        {
            byte[] payload = new byte[in_pObject.EncodeSize];

            //create a memorystream encoded with those bytes
            MemoryStream memStream = new MemoryStream(payload, 0, payload.Length, true);
            BinaryWriter writer = new BinaryWriter(memStream);

            //write parent id / interface data
            writer.Write((UInt64)in_pObject.ParentId);
            writer.Write((UInt64)in_pObject.ObjectId);

            //write return type
            writer.Write((UInt32)in_pObject.Return);

            EncodeGUID(writer, in_pObject.guid);
            // The size is written only when the flag is set, as 4 bytes. The loader skips it on
            // the same flag.
            writer.Write((Boolean)in_pObject.bpDataSizePtr);
            if (in_pObject.bpDataSizePtr)
                writer.Write((UInt32)in_pObject.pDataSize);
            // pData is written unconditionally, so the payload ends with it in both flag cases.
            writer.Write((UInt64)in_pObject.pData);

            return payload;
        }

        /// <summary>
        /// Layout: parent id, object id, resource id, each stored in 8 bytes. There is no return
        /// value in this record.
        /// </summary>
        public static ID3D11RENDERTARGETVIEW_GETRESOURCE LoadID3D11RENDERTARGETVIEW_GETRESOURCE(byte[] in_Data)
        {
            //create a memorystream encoded with those bytes
            MemoryStream memStream = new MemoryStream(in_Data, 0, in_Data.Length, true);
            BinaryReader reader = new BinaryReader(memStream);

            ID3D11RENDERTARGETVIEW_GETRESOURCE ret = new ID3D11RENDERTARGETVIEW_GETRESOURCE();

            //read parent id / interface data
            UInt64 tmpPID = 0;
            Load(ref tmpPID, reader); ret.ParentId = (UInt32)tmpPID;

            UInt64 tmpIID = 0;
            Load(ref tmpIID, reader); ret.ObjectId = (UInt32)tmpIID;

            UInt64 tmpResource = 0;
            // The resource id is narrowed to 32 bits on load.
            Load(ref tmpResource, reader); ret.ppResource = (UInt32)tmpResource;

            return ret;
        }
        public static byte[] EncodeID3D11RENDERTARGETVIEW_GETRESOURCE(ID3D11RENDERTARGETVIEW_GETRESOURCE in_pObject)
        {
            byte[] payload = new byte[in_pObject.EncodeSize];

            //create a memorystream encoded with those bytes
            MemoryStream memStream = new MemoryStream(payload, 0, payload.Length, true);
            BinaryWriter writer = new BinaryWriter(memStream);

            //write parent id / interface data
            writer.Write((UInt64)in_pObject.ParentId);
            writer.Write((UInt64)in_pObject.ObjectId);

            writer.Write((UInt64)in_pObject.ppResource);

            return payload;
        }

        /// <summary>
        /// Layout: parent id, object id, return, interface GUID, then the out-pointer id.
        /// </summary>
        public static ID3D11RENDERTARGETVIEW_QUERYINTERFACE LoadID3D11RENDERTARGETVIEW_QUERYINTERFACE(byte[] in_Data)
        {
            //create a memorystream encoded with those bytes
            MemoryStream memStream = new MemoryStream(in_Data, 0, in_Data.Length, true);
            BinaryReader reader = new BinaryReader(memStream);

            ID3D11RENDERTARGETVIEW_QUERYINTERFACE ret = new ID3D11RENDERTARGETVIEW_QUERYINTERFACE();

            //read parent id / interface data
            UInt64 tmpPID = 0;
            Load(ref tmpPID, reader); ret.ParentId = (UInt32)tmpPID;

            UInt64 tmpIID = 0;
            Load(ref tmpIID, reader); ret.ObjectId = (UInt32)tmpIID;

            //read return type
            Load(ref ret.Return, reader);

            ret.riid = LoadGUID(reader);

            UInt64 tmpRaw = 0;
            // The out-pointer id is stored as 8 bytes but kept as 32 bits, so higher bits are
            // dropped.
            Load(ref tmpRaw, reader); ret.ppvObject = (UInt32)tmpRaw;

            return ret;
        }
        public static byte[] EncodeID3D11RENDERTARGETVIEW_QUERYINTERFACE(ID3D11RENDERTARGETVIEW_QUERYINTERFACE in_pObject)
        {
            byte[] payload = new byte[in_pObject.EncodeSize];

            //create a memorystream encoded with those bytes
            MemoryStream memStream = new MemoryStream(payload, 0, payload.Length, true);
            BinaryWriter writer = new BinaryWriter(memStream);

            //write parent id / interface data
            writer.Write((UInt64)in_pObject.ParentId);
            writer.Write((UInt64)in_pObject.ObjectId);

            //write return type
            writer.Write((UInt32)in_pObject.Return);

            EncodeGUID(writer, in_pObject.riid);
            // The pointer is cast to 8 bytes to match the 8-byte read in the loader.
            writer.Write((UInt64)in_pObject.ppvObject);

            return payload;
        }

        /// <summary>
        /// Decrements the reference count for an interface on a resource.
        /// </summary>
        /// <param name="in_Data"></param>
        /// <returns></returns>
        public static ID3D11RENDERTARGETVIEW_RELEASE LoadID3D11RENDERTARGETVIEW_RELEASE(byte[] in_Data)
        {
            //create a memorystream encoded with those bytes
            MemoryStream memStream = new MemoryStream(in_Data, 0, in_Data.Length, true);
            BinaryReader reader = new BinaryReader(memStream);

            ID3D11RENDERTARGETVIEW_RELEASE ret = new ID3D11RENDERTARGETVIEW_RELEASE();

            //read parent id / interface data
            UInt64 tmpPID = 0;
            Load(ref tmpPID, reader); ret.ParentId = (UInt32)tmpPID;

            UInt64 tmpIID = 0;
            Load(ref tmpIID, reader); ret.ObjectId = (UInt32)tmpIID;

            //read return type
            Load(ref ret.Return, reader);

            return ret;
        }
        /// <summary>
        /// Decrements the reference count for an interface on a resource.
        /// </summary>
        /// <param name="in_pObject"></param>
        /// <returns></returns>
        public static byte[] EncodeID3D11RENDERTARGETVIEW_RELEASE(ID3D11RENDERTARGETVIEW_RELEASE in_pObject)
        {
            byte[] payload = new byte[in_pObject.EncodeSize];

            //create a memorystream encoded with those bytes
            MemoryStream memStream = new MemoryStream(payload, 0, payload.Length, true);
            BinaryWriter writer = new BinaryWriter(memStream);

            //write parent id / interface data
            writer.Write((UInt64)in_pObject.ParentId);
            writer.Write((UInt64)in_pObject.ObjectId);

            //write return type
            writer.Write((UInt32)in_pObject.Return);

            return payload;
        }

        /// <summary>
        /// Sets an application-defined value to a render-target view and associates that value with an 
        /// application-defined GUID.
        /// </summary>
        /// <param name="in_Data"></param>
        /// <returns></returns>
        public static ID3D11RENDERTARGETVIEW_SETPRIVATEDATA LoadID3D11RENDERTARGETVIEW_SETPRIVATEDATA(byte[] in_Data)
        {
            //create a memorystream encoded with those bytes
            MemoryStream memStream = new MemoryStream(in_Data, 0, in_Data.Length, true);
            BinaryReader reader = new BinaryReader(memStream);

            ID3D11RENDERTARGETVIEW_SETPRIVATEDATA ret = new ID3D11RENDERTARGETVIEW_SETPRIVATEDATA();

            //read parent id / interface data
            UInt64 tmpPID = 0;
            Load(ref tmpPID, reader); ret.ParentId = (UInt32)tmpPID;

            UInt64 tmpIID = 0;
            Load(ref tmpIID, reader); ret.ObjectId = (UInt32)tmpIID;

            //read return type
            Load(ref ret.Return, reader);

            ret.guid = LoadGUID(reader);
            // DataSize comes before pData. Swapping the two lines here or in the encoder misaligns
            // every later field.
            Load(ref ret.DataSize, reader);
            Load(ref ret.pData, reader);

            return ret;
        }
        /// <summary>
        /// Sets an application-defined value to a render-target view and associates that value with an 
        /// application-defined GUID.
        /// </summary>
        /// <param name="in_pObject"></param>
        /// <returns></returns>
        public static byte[] EncodeID3D11RENDERTARGETVIEW_SETPRIVATEDATA(ID3D11RENDERTARGETVIEW_SETPRIVATEDATA in_pObject)
        {
            byte[] payload = new byte[in_pObject.EncodeSize];

            //create a memorystream encoded with those bytes
            MemoryStream memStream = new MemoryStream(payload, 0, payload.Length, true);
            BinaryWriter writer = new BinaryWriter(memStream);

            //write parent id / interface data
            writer.Write((UInt64)in_pObject.ParentId);
            writer.Write((UInt64)in_pObject.ObjectId);

            //write return type
            writer.Write((UInt32)in_pObject.Return);

            EncodeGUID(writer, in_pObject.guid);
            // DataSize is written as 4 bytes and pData as 8. The loader must read them with the
            // same widths in this order.
            writer.Write((UInt32)in_pObject.DataSize);
            writer.Write((UInt64)in_pObject.pData);

            return payload;
        }

        /// <summary>
        /// Sets a pointer to an IUnknown-derived interface in the data associated with this object.
        /// </summary>
        /// <param name="in_Data"></param>
        /// <returns></returns>
        public static ID3D11RENDERTARGETVIEW_SETPRIVATEDATAINTERFACE LoadID3D11RENDERTARGETVIEW_SETPRIVATEDATAINTERFACE(byte[] in_Data)
        {
            //create a memorystream encoded with those bytes
            MemoryStream memStream = new MemoryStream(in_Data, 0, in_Data.Length, true);
            BinaryReader reader = new BinaryReader(memStream);

            ID3D11RENDERTARGETVIEW_SETPRIVATEDATAINTERFACE ret = new ID3D11RENDERTARGETVIEW_SETPRIVATEDATAINTERFACE();

            //read parent id / interface data
            UInt64 tmpPID = 0;
            Load(ref tmpPID, reader); ret.ParentId = (UInt32)tmpPID;

            UInt64 tmpIID = 0;
            Load(ref tmpIID, reader); ret.ObjectId = (UInt32)tmpIID;

            //read return type
            Load(ref ret.Return, reader);

            ret.guid = LoadGUID(reader);
            // This record has no size field: the GUID is followed directly by pData.
            Load(ref ret.pData, reader);

            return ret;
        }
        /// <summary>
        /// Sets a pointer to an IUnknown-derived interface in the data associated with this object.
        /// </summary>
        /// <param name="in_pObject"></param>
        /// <returns></returns>
        public static byte[] EncodeID3D11RENDERTARGETVIEW_SETPRIVATEDATAINTERFACE(ID3D11RENDERTARGETVIEW_SETPRIVATEDATAINTERFACE in_pObject)
        {
            byte[] payload = new byte[in_pObject.EncodeSize];

            //create a memorystream encoded with those bytes
            MemoryStream memStream = new MemoryStream(payload, 0, payload.Length, true);
            BinaryWriter writer = new BinaryWriter(memStream);

            //write parent id / interface data
            writer.Write((UInt64)in_pObject.ParentId);
            writer.Write((UInt64)in_pObject.ObjectId);

            //write return type
            writer.Write((UInt32)in_pObject.Return);

            EncodeGUID(writer, in_pObject.guid);
            // pData is stored in 8 bytes, straight after the GUID.
            writer.Write((UInt64)in_pObject.pData);

            return payload;
        }

        /// <summary>
        /// Increments the reference count for an interface on a resource.
        /// </summary>
        /// <param name="in_Data"></param>
        /// <returns></returns>
        public static ID3D11RESOURCE_ADDREF LoadID3D11RESOURCE_ADDREF(byte[] in_Data)
        {
            //create a memorystream encoded with those bytes
            MemoryStream memStream = new MemoryStream(in_Data, 0, in_Data.Length, true);
            BinaryReader reader = new BinaryReader(memStream);

            ID3D11RESOURCE_ADDREF ret = new ID3D11RESOURCE_ADDREF();

            //read parent id / interface data
            UInt64 tmpPID = 0;
            Load(ref tmpPID, reader); ret.ParentId = (UInt32)tmpPID;

            UInt64 tmpIID = 0;
            Load(ref tmpIID, reader); ret.ObjectId = (UInt32)tmpIID;

            //read return type
            Load(ref ret.Return, reader);

            return ret;
        }
        /// <summary>
        /// Increments the reference count for an interface on a resource.
        /// </summary>
        /// <param name="in_pObject"></param>
        /// <returns></returns>
        public static byte[] EncodeID3D11RESOURCE_ADDREF(ID3D11RESOURCE_ADDREF in_pObject)
        {
            byte[] payload = new byte[in_pObject.EncodeSize];

            //create a memorystream encoded with those bytes
            MemoryStream memStream = new MemoryStream(payload, 0, payload.Length, true);
            BinaryWriter writer = new BinaryWriter(memStream);

            //write parent id / interface data
            writer.Write((UInt64)in_pObject.ParentId);
            writer.Write((UInt64)in_pObject.ObjectId);

            //write return type
            writer.Write((UInt32)in_pObject.Return);

            return payload;
        }

        public static ID3D11RESOURCE_GETDEVICE LoadID3D11RESOURCE_GETDEVICE(byte[] in_Data)
        {
            //create a memorystream encoded with those bytes
            MemoryStream memStream = new MemoryStream(in_Data, 0, in_Data.Length, true);
            BinaryReader reader = new BinaryReader(memStream);

            ID3D11RESOURCE_GETDEVICE ret = new ID3D11RESOURCE_GETDEVICE();

            //read parent id / interface data
            UInt64 tmpPID = 0;
            Load(ref tmpPID, reader); ret.ParentId = (UInt32)tmpPID;

            UInt64 tmpIID = 0;
            Load(ref tmpIID, reader); ret.ObjectId = (UInt32)tmpIID;

            UInt64 tmpDevice = 0;
            // The device id loses its upper 32 bits when loaded.
            Load(ref tmpDevice, reader); ret.ppDevice = (UInt32)tmpDevice;

            return ret;
        }
        public static byte[] EncodeID3D11RESOURCE_GETDEVICE(ID3D11RESOURCE_GETDEVICE in_pObject)
        {
            byte[] payload = new byte[in_pObject.EncodeSize];

            //create a memorystream encoded with those bytes
            MemoryStream memStream = new MemoryStream(payload, 0, payload.Length, true);
            BinaryWriter writer = new BinaryWriter(memStream);

            //write parent id / interface data
            writer.Write((UInt64)in_pObject.ParentId);
            writer.Write((UInt64)in_pObject.ObjectId);

            //write the device id
            writer.Write((UInt64)in_pObject.ppDevice);

            return payload;
        }

        /// <summary>
        /// Layout: parent id, object id, then the return value, which here holds the priority that
        /// was returned.
        /// </summary>
        public static ID3D11RESOURCE_GETEVICTIONPRIORITY LoadID3D11RESOURCE_GETEVICTIONPRIORITY(byte[] in_Data)
        {
            //create a memorystream encoded with those bytes
            MemoryStream memStream = new MemoryStream(in_Data, 0, in_Data.Length, true);
            BinaryReader reader = new BinaryReader(memStream);

            ID3D11RESOURCE_GETEVICTIONPRIORITY ret = new ID3D11RESOURCE_GETEVICTIONPRIORITY();

            //read parent id / interface data
            UInt64 tmpPID = 0;
            Load(ref tmpPID, reader); ret.ParentId = (UInt32)tmpPID;

            UInt64 tmpIID = 0;
            Load(ref tmpIID, reader); ret.ObjectId = (UInt32)tmpIID;

            //read return type
            Load(ref ret.Return, reader);

            return ret;
        }
        public static byte[] EncodeID3D11RESOURCE_GETEVICTIONPRIORITY(ID3D11RESOURCE_GETEVICTIONPRIORITY in_pObject)
        {
            byte[] payload = new byte[in_pObject.EncodeSize];

            //create a memorystream encoded with those bytes
            MemoryStream memStream = new MemoryStream(payload, 0, payload.Length, true);
            BinaryWriter writer = new BinaryWriter(memStream);

            //write parent id / interface data
            writer.Write((UInt64)in_pObject.ParentId);
            writer.Write((UInt64)in_pObject.ObjectId);

            //write return type
            writer.Write((UInt32)in_pObject.Return);

            return payload;
        }

        /// <summary>
        /// Gets the data that is stored as an application-defined value and associates that data with an 
        /// application-defined GUID.
        /// </summary>
        /// <param name="in_Data"></param>
        /// <returns></returns>
        public static ID3D11RESOURCE_GETPRIVATEDATA LoadID3D11RESOURCE_GETPRIVATEDATA(byte[] in_Data)
        {
            //create a memorystream encoded with those bytes
            MemoryStream memStream = new MemoryStream(in_Data, 0, in_Data.Length, true);
            BinaryReader reader = new BinaryReader(memStream);

            ID3D11RESOURCE_GETPRIVATEDATA ret = new ID3D11RESOURCE_GETPRIVATEDATA();

            //read parent id / interface data
            UInt64 tmpPID = 0;
            Load(ref tmpPID, reader); ret.ParentId = (UInt32)tmpPID;

            UInt64 tmpIID = 0;
            Load(ref tmpIID, reader); ret.ObjectId = (UInt32)tmpIID;

            //read return type
            Load(ref ret.Return, reader);

            ret.guid = LoadGUID(reader);
            ret.bpDataSizePtr = reader.ReadBoolean();
            if (ret.bpDataSizePtr)
                Load(ref ret.pDataSize, reader);
            Load(ref ret.pData, reader);

            return ret;
        }
        /// <summary>
        /// Gets the data that is stored as an application-defined value and associates that data with an 
        /// application-defined GUID.
        /// </summary>
        /// <param name="in_pObject"></param>
        /// <returns></returns>
        public static byte[] EncodeID3D11RESOURCE_GETPRIVATEDATA(ID3D11RESOURCE_GETPRIVATEDATA in_pObject)
        {
            byte[] payload = new byte[in_pObject.EncodeSize];

            //create a memorystream encoded with those bytes
            MemoryStream memStream = new MemoryStream(payload, 0, payload.Length, true);
            BinaryWriter writer = new BinaryWriter(memStream);

            //write parent id / interface data
            writer.Write((UInt64)in_pObject.ParentId);
            writer.Write((UInt64)in_pObject.ObjectId);

            //write return type
            writer.Write((UInt32)in_pObject.Return);

            EncodeGUID(writer, in_pObject.guid);
            writer.Write((Boolean)in_pObject.bpDataSizePtr);
            if (in_pObject.bpDataSizePtr)
                writer.Write((UInt32)in_pObject.pDataSize);
            writer.Write((UInt64)in_pObject.pData);

            return payload;
        }

        public static ID3D11RESOURCE_GETTYPE LoadID3D11RESOURCE_GETTYPE(byte[] in_Data)
        {
            //create a memorystream encoded with those bytes
            MemoryStream memStream = new MemoryStream(in_Data, 0, in_Data.Length, true);
            BinaryReader reader = new BinaryReader(memStream);

            ID3D11RESOURCE_GETTYPE ret = new ID3D11RESOURCE_GETTYPE();

            //read parent id / interface data
            UInt64 tmpPID = 0;
            Load(ref tmpPID, reader); ret.ParentId = (UInt32)tmpPID;

            UInt64 tmpIID = 0;
            Load(ref tmpIID, reader); ret.ObjectId = (UInt32)tmpIID;

            // When the flag is false, no dimension follows and pResourceDimension keeps its
            // default.
            ret.bpResourceDimensionPtr = reader.ReadBoolean();
            if (ret.bpResourceDimensionPtr)
                ret.pResourceDimension = (D3D11_RESOURCE_DIMENSION)reader.ReadUInt32();

            return ret;
        }
        public static byte[] EncodeID3D11RESOURCE_GETTYPE(ID3D11RESOURCE_GETTYPE in_pObject)
        {
            byte[] payload = new byte[in_pObject.EncodeSize];

            //create a memorystream encoded with those bytes
            MemoryStream memStream = new MemoryStream(payload, 0, payload.Length, true);
            BinaryWriter writer = new BinaryWriter(memStream);

            //write parent id / interface data
            writer.Write((UInt64)in_pObject.ParentId);
            writer.Write((UInt64)in_pObject.ObjectId);

            // The flag is written before the dimension so the loader can skip an absent one.
            writer.Write((Boolean)in_pObject.bpResourceDimensionPtr);
            if (in_pObject.bpResourceDimensionPtr)
                writer.Write((UInt32)in_pObject.pResourceDimension);

            return payload;
        }

        public static ID3D11RESOURCE_QUERYINTERFACE LoadID3D11RESOURCE_QUERYINTERFACE(byte[] in_Data)
        {
            //create a memorystream encoded with those bytes
            MemoryStream memStream = new MemoryStream(in_Data, 0, in_Data.Length, true);
            BinaryReader reader = new BinaryReader(memStream);

            ID3D11RESOURCE_QUERYINTERFACE ret = new ID3D11RESOURCE_QUERYINTERFACE();

            //read parent id / interface data
            UInt64 tmpPID = 0;
            Load(ref tmpPID, reader); ret.ParentId = (UInt32)tmpPID;

            UInt64 tmpIID = 0;
            Load(ref tmpIID, reader); ret.ObjectId = (UInt32)tmpIID;

            //read return type
            Load(ref ret.Return, reader);

            ret.riid = LoadGUID(reader);

            UInt64 tmpRaw = 0;
            // The out-pointer id is narrowed to 32 bits on load.
            Load(ref tmpRaw, reader); ret.ppvObject = (UInt32)tmpRaw;

            return ret;
        }
        public static byte[] EncodeID3D11RESOURCE_QUERYINTERFACE(ID3D11RESOURCE_QUERYINTERFACE in_pObject)
        {
            byte[] payload = new byte[in_pObject.EncodeSize];

            //create a memorystream encoded with those bytes
            MemoryStream memStream = new MemoryStream(payload, 0, payload.Length, true);
            BinaryWriter writer = new BinaryWriter(memStream);

            //write parent id / interface data
            writer.Write((UInt64)in_pObject.ParentId);
            writer.Write((UInt64)in_pObject.ObjectId);

            //write return type
            writer.Write((UInt32)in_pObject.Return);

            EncodeGUID(writer, in_pObject.riid);
            writer.Write((UInt64)in_pObject.ppvObject);

            return payload;
        }

        /// <summary>
        /// Decrements the reference count for an interface on a resource.
        /// </summary>
        /// <param name="in_Data"></param>
        /// <returns></returns>
        public static ID3D11RESOURCE_RELEASE LoadID3D11RESOURCE_RELEASE(byte[] in_Data)
        {
            //create a memorystream encoded with those bytes
            MemoryStream memStream = new MemoryStream(in_Data, 0, in_Data.Length, true);
            BinaryReader reader = new BinaryReader(memStream);

            ID3D11RESOURCE_RELEASE ret = new ID3D11RESOURCE_RELEASE();

            //read parent id / interface data
            UInt64 tmpPID = 0;
            Load(ref tmpPID, reader); ret.ParentId = (UInt32)tmpPID;

            UInt64 tmpIID = 0;
            Load(ref tmpIID, reader); ret.ObjectId = (UInt32)tmpIID;

            //read return type
            Load(ref ret.Return, reader);

            return ret;
        }
        /// <summary>
        /// Decrements the reference count for an interface on a resource.
        /// </summary>
        /// <param name="in_pObject"></param>
        /// <returns></returns>
        public static byte[] EncodeID3D11RESOURCE_RELEASE(ID3D11RESOURCE_RELEASE in_pObject)
        {
            byte[] payload = new byte[in_pObject.EncodeSize];

            //create a memorystream encoded with those bytes
            MemoryStream memStream = new MemoryStream(payload, 0, payload.Length, true);
            BinaryWriter writer = new BinaryWriter(memStream);

            //write parent id / interface data
            writer.Write((UInt64)in_pObject.ParentId);
            writer.Write((UInt64)in_pObject.ObjectId);

            //write return type
            writer.Write((UInt32)in_pObject.Return);

            return payload;
        }

        /// <summary>
        /// Layout: parent id, object id, then a 4-byte priority. There is no return value in this
        /// record.
        /// </summary>
        public static ID3D11RESOURCE_SETEVICTIONPRIORITY LoadID3D11RESOURCE_SETEVICTIONPRIORITY(byte[] in_Data)
        {
            //create a memorystream encoded with those bytes
            MemoryStream memStream = new MemoryStream(in_Data, 0, in_Data.Length, true);
            BinaryReader reader = new BinaryReader(memStream);

            ID3D11RESOURCE_SETEVICTIONPRIORITY ret = new ID3D11RESOURCE_SETEVICTIONPRIORITY();

            //read parent id / interface data
            UInt64 tmpPID = 0;
            Load(ref tmpPID, reader); ret.ParentId = (UInt32)tmpPID;

            UInt64 tmpIID = 0;
            Load(ref tmpIID, reader); ret.ObjectId = (UInt32)tmpIID;

            // The priority follows the ids directly, with no return value in between.
            Load(ref ret.EvictionPriority, reader);

            return ret;
        }
        public static byte[] EncodeID3D11RESOURCE_SETEVICTIONPRIORITY(ID3D11RESOURCE_SETEVICTIONPRIORITY in_pObject)
        {
            byte[] payload = new byte[in_pObject.EncodeSize];

            //create a memorystream encoded with those bytes
            MemoryStream memStream = new MemoryStream(payload, 0, payload.Length, true);
            BinaryWriter writer = new BinaryWriter(memStream);

            //write parent id / interface data
            writer.Write((UInt64)in_pObject.ParentId);
            writer.Write((UInt64)in_pObject.ObjectId);

            // The priority is written as 4 bytes. The loader must read the same width.
            writer.Write((UInt32)in_pObject.EvictionPriority);

            return payload;
        }

        public static ID3D11RESOURCE_SETPRIVATEDATA LoadID3D11RESOURCE_SETPRIVATEDATA(byte[] in_Data)
        {
            //create a memorystream encoded with those bytes
            MemoryStream memStream = new MemoryStream(in_Data, 0, in_Data.Length, true);
            BinaryReader reader = new BinaryReader(memStream);

            ID3D11RESOURCE_SETPRIVATEDATA ret = new ID3D11RESOURCE_SETPRIVATEDATA();

            //read parent id / interface data
            UInt64 tmpPID = 0;
            Load(ref tmpPID, reader); ret.ParentId = (UInt32)tmpPID;

            UInt64 tmpIID = 0;
            Load(ref tmpIID, reader); ret.ObjectId = (UInt32)tmpIID;

            //read return type
            Load(ref ret.Return, reader);

            ret.guid = LoadGUID(reader);
            // DataSize precedes pData, matching the order the encoder writes.
            Load(ref ret.DataSize, reader);
            Load(ref ret.pData, reader);

            return ret;
        }
        public static byte[] EncodeID3D11RESOURCE_SETPRIVATEDATA(ID3D11RESOURCE_SETPRIVATEDATA in_pObject)
        {
            byte[] payload = new byte[in_pObject.EncodeSize];

            //create a memorystream encoded with those bytes
            MemoryStream memStream = new MemoryStream(payload, 0, payload.Length, true);
            BinaryWriter writer = new BinaryWriter(memStream);

            //write parent id / interface data
            writer.Write((UInt64)in_pObject.ParentId);
            writer.Write((UInt64)in_pObject.ObjectId);

            //write return type
            writer.Write((UInt32)in_pObject.Return);

            EncodeGUID(writer, in_pObject.guid);
            // Widths are 4 bytes for DataSize and 8 bytes for pData. EncodeSize must cover both.
            writer.Write((UInt32)in_pObject.DataSize);
            writer.Write((UInt64)in_pObject.pData);

            return payload;
        }

        /// <summary>
        /// Sets a pointer to an IUnknown-derived interface in the data associated with this object.
        /// </summary>
        /// <param name="in_Data"></param>
        /// <returns></returns>
        public static ID3D11RESOURCE_SETPRIVATEDATAINTERFACE LoadID3D11RESOURCE_SETPRIVATEDATAINTERFACE(byte[] in_Data)
        {
            //create a memorystream encoded with those bytes
            MemoryStream memStream = new MemoryStream(in_Data, 0, in_Data.Length, true);
            BinaryReader reader = new BinaryReader(memStream);

            ID3D11RESOURCE_SETPRIVATEDATAINTERFACE ret = new ID3D11RESOURCE_SETPRIVATEDATAINTERFACE();

            //read parent id / interface data
            UInt64 tmpPID = 0;
            Load(ref tmpPID, reader); ret.ParentId = (UInt32)tmpPID;

            UInt64 tmpIID = 0;
            Load(ref tmpIID, reader); ret.ObjectId = (UInt32)tmpIID;

            //read return type
            Load(ref ret.Return, reader);

            ret.guid = LoadGUID(reader);
            // There is no size field here: pData follows the GUID.
            Load(ref ret.pData, reader);

            return ret;
        }
        /// <summary>
        /// Sets a pointer to an IUnknown-derived interface in the data associated with this object.
        /// </summary>
        /// <param name="in_pObject"></param>
        /// <returns></returns>
        public static byte[] EncodeID3D11RESOURCE_SETPRIVATEDATAINTERFACE(ID3D11RESOURCE_SETPRIVATEDATAINTERFACE in_pObject)
        {
            byte[] payload = new byte[in_pObject.EncodeSize];

            //create a memorystream encoded with those bytes
            MemoryStream memStream = new MemoryStream(payload, 0, payload.Length, true);
            BinaryWriter writer = new BinaryWriter(memStream);

            //write parent id / interface data
            writer.Write((UInt64)in_pObject.ParentId);
            writer.Write((UInt64)in_pObject.ObjectId);

            //write return type
            writer.Write((UInt32)in_pObject.Return);

            EncodeGUID(writer, in_pObject.guid);
            // pData is always the last field, stored as 8 bytes.
            writer.Write((UInt64)in_pObject.pData);

            return payload;
        }
        #endregion
    }
}
