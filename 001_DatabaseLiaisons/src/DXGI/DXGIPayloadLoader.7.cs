using System;




using System.IO;

namespace Database.Liaisons.DXGI
{
    public partial class DXGIPayloadLoader
    {
        /// <summary>
        /// Record for one captured output SetPrivateData call. The ids are held as uint but stored
        /// as 8-byte values, and pData is stored only when bpDataPtr is set.
        /// </summary>
        public class IDXGIOUTPUT_SETPRIVATEDATA
        {
            public uint ParentId;

            public uint ObjectId;

            public int Return;

            public Guid Name;

            public uint DataSize;

            public bool bpDataPtr;

            public UInt64 pData;


            /// <summary>
            /// Counts every field at its stored width, including pData even when bpDataPtr is
            /// false. The encoder allocates a fixed buffer of exactly this size.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint dataSize = 0;
                    // The ids take 8 bytes on the wire, not the 4 of their uint fields. This keeps
                    // the layout the same as records that store pointer-sized values.
                    dataSize += sizeof(UInt64); // ParentId
                    dataSize += sizeof(UInt64); // ObjectId
                    dataSize += sizeof(Int32); // Return
                    dataSize += sizeof(UInt32); // DataSize
                    dataSize += sizeof(Boolean); // bpDataPtr
                    dataSize += sizeof(UInt64); // pData
                    return dataSize;
                }
            }
        }
        /// <summary>
        /// Fields are read in exactly the order the matching encoder writes them. Any change to one
        /// side must be mirrored on the other, or every later field shifts.
        /// </summary>
        static public IDXGIOUTPUT_SETPRIVATEDATA LoadIDXGIOUTPUT_SETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader((Stream)stream);
            IDXGIOUTPUT_SETPRIVATEDATA obj = new IDXGIOUTPUT_SETPRIVATEDATA();
            // Reads the 8-byte stored id, then narrows it to uint. Any high 32 bits are dropped,
            // so 0x1_0000_0002 loads as 2.
            ulong ParentId = 0L;
            Load(ref ParentId, reader);
            obj.ParentId = (uint)ParentId;
            ulong ObjectId = 0L;
            Load(ref ObjectId, reader);
            obj.ObjectId = (uint)ObjectId;
            Load(ref obj.Return, reader);
            obj.Name = LoadGUID(reader);
            Load(ref obj.DataSize, reader);
            // The presence flag is a single byte. BinaryReader treats any nonzero byte as true.
            obj.bpDataPtr = reader.ReadBoolean();
            // When the flag is false, no pData bytes are consumed and obj.pData stays 0.
            if (obj.bpDataPtr)
            {
                Load(ref obj.pData, reader);
            }
            return obj;
        }
        /// <summary>
        /// Writes into a buffer sized once from EncodeSize. MemoryStream over a fixed array cannot
        /// grow, so writing past that size throws instead of extending the buffer.
        /// </summary>
        static public Byte[] EncodeIDXGIOUTPUT_SETPRIVATEDATA(IDXGIOUTPUT_SETPRIVATEDATA in_pObject)
        {
            byte[] bytes = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(bytes, 0, bytes.Length);
            BinaryWriter writer = new BinaryWriter((Stream)stream);
            // Widens the uint id to 8 bytes so it fills the slot the loader reads with an 8-byte
            // Load.
            UInt64 ParentId = in_pObject.ParentId;
            writer.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            writer.Write(ObjectId);
            writer.Write(in_pObject.Return);
            EncodeGUID(writer, in_pObject.Name);
            writer.Write(in_pObject.DataSize);
            writer.Write(in_pObject.bpDataPtr);
            // pData is written only when its flag is set. Otherwise its reserved bytes at the end
            // of the buffer stay zero.
            if (in_pObject.bpDataPtr)
            {
                writer.Write(in_pObject.pData);
            }
            return bytes;
        }
        /// <summary>
        /// Record for an output SetPrivateDataInterface call. pUnknown is kept as a uint but
        /// travels as an 8-byte value.
        /// </summary>
        public class IDXGIOUTPUT_SETPRIVATEDATAINTERFACE
        {
            public uint ParentId;

            public uint ObjectId;

            public int Return;

            public Guid Name;

            public uint pUnknown;


            public uint EncodeSize
            {
                get
                {
                    uint dataSize = 0;
                    dataSize += sizeof(UInt64); // ParentId
                    dataSize += sizeof(UInt64); // ObjectId
                    dataSize += sizeof(Int32); // Return
                    dataSize += sizeof(UInt64); // pUnknown
                    return dataSize;
                }
            }
        }
        static public IDXGIOUTPUT_SETPRIVATEDATAINTERFACE LoadIDXGIOUTPUT_SETPRIVATEDATAINTERFACE(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader((Stream)stream);
            IDXGIOUTPUT_SETPRIVATEDATAINTERFACE obj = new IDXGIOUTPUT_SETPRIVATEDATAINTERFACE();
            ulong ParentId = 0L;
            Load(ref ParentId, reader);
            obj.ParentId = (uint)ParentId;
            ulong ObjectId = 0L;
            Load(ref ObjectId, reader);
            obj.ObjectId = (uint)ObjectId;
            Load(ref obj.Return, reader);
            obj.Name = LoadGUID(reader);
            // pUnknown is stored as 8 bytes and narrowed to uint on load, so high bits are lost.
            ulong pUnknown = 0L;
            Load(ref pUnknown, reader);
            obj.pUnknown = (uint)pUnknown;
            return obj;
        }
        static public Byte[] EncodeIDXGIOUTPUT_SETPRIVATEDATAINTERFACE(IDXGIOUTPUT_SETPRIVATEDATAINTERFACE in_pObject)
        {
            byte[] bytes = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(bytes, 0, bytes.Length);
            BinaryWriter writer = new BinaryWriter((Stream)stream);
            UInt64 ParentId = in_pObject.ParentId;
            writer.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            writer.Write(ObjectId);
            writer.Write(in_pObject.Return);
            EncodeGUID(writer, in_pObject.Name);
            // Widened to 8 bytes to match the 8-byte slot the loader reads.
            UInt64 pUnknown = in_pObject.pUnknown;
            writer.Write(pUnknown);
            return bytes;
        }
        /// <summary>
        /// Record for a TakeOwnership call: the ids, the return code, the device value and the
        /// Exclusive flag.
        /// </summary>
        public class IDXGIOUTPUT_TAKEOWNERSHIP
        {
            public uint ParentId;

            public uint ObjectId;

            public int Return;

            public uint pDevice;

            public bool Exclusive;


            /// <summary>
            /// 8 + 8 + 4 + 8 + 1 = 29 bytes. Exclusive is a one-byte boolean.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint dataSize = 0;
                    dataSize += sizeof(UInt64); // ParentId
                    dataSize += sizeof(UInt64); // ObjectId
                    dataSize += sizeof(Int32); // Return
                    dataSize += sizeof(UInt64); // pDevice
                    dataSize += sizeof(Boolean); // Exclusive
                    return dataSize;
                }
            }
        }
        static public IDXGIOUTPUT_TAKEOWNERSHIP LoadIDXGIOUTPUT_TAKEOWNERSHIP(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader((Stream)stream);
            IDXGIOUTPUT_TAKEOWNERSHIP obj = new IDXGIOUTPUT_TAKEOWNERSHIP();
            ulong ParentId = 0L;
            Load(ref ParentId, reader);
            obj.ParentId = (uint)ParentId;
            ulong ObjectId = 0L;
            Load(ref ObjectId, reader);
            obj.ObjectId = (uint)ObjectId;
            Load(ref obj.Return, reader);
            // pDevice is stored as 8 bytes and kept as uint, so only the low 32 bits survive a
            // round trip.
            ulong pDevice = 0L;
            Load(ref pDevice, reader);
            obj.pDevice = (uint)pDevice;
            // Exclusive is the last byte of the record. A payload shorter than 29 bytes fails here
            // or earlier.
            Load(ref obj.Exclusive, reader);
            return obj;
        }
        static public Byte[] EncodeIDXGIOUTPUT_TAKEOWNERSHIP(IDXGIOUTPUT_TAKEOWNERSHIP in_pObject)
        {
            byte[] bytes = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(bytes, 0, bytes.Length);
            BinaryWriter writer = new BinaryWriter((Stream)stream);
            UInt64 ParentId = in_pObject.ParentId;
            writer.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            writer.Write(ObjectId);
            writer.Write(in_pObject.Return);
            // Widened to 8 bytes to match the loader's read width.
            UInt64 pDevice = in_pObject.pDevice;
            writer.Write(pDevice);
            writer.Write(in_pObject.Exclusive);
            return bytes;
        }
        /// <summary>
        /// Record holding only the ids and the return code. It is 8 + 8 + 4 = 20 bytes.
        /// </summary>
        public class IDXGIOUTPUT_WAITFORVBLANK
        {
            public uint ParentId;

            public uint ObjectId;

            public int Return;


            public uint EncodeSize
            {
                get
                {
                    uint dataSize = 0;
                    dataSize += sizeof(UInt64); // ParentId
                    dataSize += sizeof(UInt64); // ObjectId
                    dataSize += sizeof(Int32); // Return
                    return dataSize;
                }
            }
        }
        /// <summary>
        /// A 20-byte payload is consumed exactly. Extra trailing bytes are ignored.
        /// </summary>
        static public IDXGIOUTPUT_WAITFORVBLANK LoadIDXGIOUTPUT_WAITFORVBLANK(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader((Stream)stream);
            IDXGIOUTPUT_WAITFORVBLANK obj = new IDXGIOUTPUT_WAITFORVBLANK();
            ulong ParentId = 0L;
            Load(ref ParentId, reader);
            obj.ParentId = (uint)ParentId;
            ulong ObjectId = 0L;
            Load(ref ObjectId, reader);
            obj.ObjectId = (uint)ObjectId;
            Load(ref obj.Return, reader);
            return obj;
        }
        /// <summary>
        /// Layout is ParentId, ObjectId, Return, all little-endian as BinaryWriter writes them.
        /// </summary>
        static public Byte[] EncodeIDXGIOUTPUT_WAITFORVBLANK(IDXGIOUTPUT_WAITFORVBLANK in_pObject)
        {
            byte[] bytes = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(bytes, 0, bytes.Length);
            BinaryWriter writer = new BinaryWriter((Stream)stream);
            UInt64 ParentId = in_pObject.ParentId;
            writer.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            writer.Write(ObjectId);
            writer.Write(in_pObject.Return);
            return bytes;
        }
        /// <summary>
        /// AddRef record: the same 20-byte layout of two 8-byte ids and a 4-byte return code.
        /// </summary>
        public class IDXGIRESOURCE_ADDREF
        {
            public uint ParentId;

            public uint ObjectId;

            public int Return;


            public uint EncodeSize
            {
                get
                {
                    uint dataSize = 0;
                    dataSize += sizeof(UInt64); // ParentId
                    dataSize += sizeof(UInt64); // ObjectId
                    dataSize += sizeof(Int32); // Return
                    return dataSize;
                }
            }
        }
        /// <summary>
        /// Reads the 20-byte layout, narrowing both ids to uint.
        /// </summary>
        static public IDXGIRESOURCE_ADDREF LoadIDXGIRESOURCE_ADDREF(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader((Stream)stream);
            IDXGIRESOURCE_ADDREF obj = new IDXGIRESOURCE_ADDREF();
            ulong ParentId = 0L;
            Load(ref ParentId, reader);
            obj.ParentId = (uint)ParentId;
            ulong ObjectId = 0L;
            Load(ref ObjectId, reader);
            obj.ObjectId = (uint)ObjectId;
            Load(ref obj.Return, reader);
            return obj;
        }
        static public Byte[] EncodeIDXGIRESOURCE_ADDREF(IDXGIRESOURCE_ADDREF in_pObject)
        {
            byte[] bytes = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(bytes, 0, bytes.Length);
            BinaryWriter writer = new BinaryWriter((Stream)stream);
            UInt64 ParentId = in_pObject.ParentId;
            writer.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            writer.Write(ObjectId);
            writer.Write(in_pObject.Return);
            return bytes;
        }
        /// <summary>
        /// Record for a resource GetDevice call. riid is written between Return and ppDevice, and
        /// ppDevice is kept as uint but stored in 8 bytes.
        /// </summary>
        public class IDXGIRESOURCE_GETDEVICE
        {
            public uint ParentId;

            public uint ObjectId;

            public int Return;

            public Guid riid;

            public uint ppDevice;


            public uint EncodeSize
            {
                get
                {
                    uint dataSize = 0;
                    dataSize += sizeof(UInt64); // ParentId
                    dataSize += sizeof(UInt64); // ObjectId
                    dataSize += sizeof(Int32); // Return
                    dataSize += sizeof(UInt64); // ppDevice
                    return dataSize;
                }
            }
        }
        static public IDXGIRESOURCE_GETDEVICE LoadIDXGIRESOURCE_GETDEVICE(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader((Stream)stream);
            IDXGIRESOURCE_GETDEVICE obj = new IDXGIRESOURCE_GETDEVICE();
            ulong ParentId = 0L;
            Load(ref ParentId, reader);
            obj.ParentId = (uint)ParentId;
            ulong ObjectId = 0L;
            Load(ref ObjectId, reader);
            obj.ObjectId = (uint)ObjectId;
            Load(ref obj.Return, reader);
            obj.riid = LoadGUID(reader);
            // ppDevice is read after the GUID. Moving either read breaks alignment with the
            // encoder's write order.
            ulong ppDevice = 0L;
            Load(ref ppDevice, reader);
            obj.ppDevice = (uint)ppDevice;
            return obj;
        }
        static public Byte[] EncodeIDXGIRESOURCE_GETDEVICE(IDXGIRESOURCE_GETDEVICE in_pObject)
        {
            byte[] bytes = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(bytes, 0, bytes.Length);
            BinaryWriter writer = new BinaryWriter((Stream)stream);
            UInt64 ParentId = in_pObject.ParentId;
            writer.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            writer.Write(ObjectId);
            writer.Write(in_pObject.Return);
            EncodeGUID(writer, in_pObject.riid);
            UInt64 ppDevice = in_pObject.ppDevice;
            writer.Write(ppDevice);
            return bytes;
        }
        /// <summary>
        /// Record for GetEvictionPriority. pEvictionPriority is present on the wire only when
        /// bpEvictionPriorityPtr is true.
        /// </summary>
        public class IDXGIRESOURCE_GETEVICTIONPRIORITY
        {
            public uint ParentId;

            public uint ObjectId;

            public int Return;

            public bool bpEvictionPriorityPtr;

            public UInt64 pEvictionPriority;


            /// <summary>
            /// 8 + 8 + 4 + 1 + 8 = 29 bytes, always reserving the optional 8. With the flag false,
            /// the encoded payload still has 29 bytes and the last 8 are zero.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint dataSize = 0;
                    dataSize += sizeof(UInt64); // ParentId
                    dataSize += sizeof(UInt64); // ObjectId
                    dataSize += sizeof(Int32); // Return
                    dataSize += sizeof(Boolean); // bpEvictionPriorityPtr
                    dataSize += sizeof(UInt64); // pEvictionPriority
                    return dataSize;
                }
            }
        }
        static public IDXGIRESOURCE_GETEVICTIONPRIORITY LoadIDXGIRESOURCE_GETEVICTIONPRIORITY(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader((Stream)stream);
            IDXGIRESOURCE_GETEVICTIONPRIORITY obj = new IDXGIRESOURCE_GETEVICTIONPRIORITY();
            ulong ParentId = 0L;
            Load(ref ParentId, reader);
            obj.ParentId = (uint)ParentId;
            ulong ObjectId = 0L;
            Load(ref ObjectId, reader);
            obj.ObjectId = (uint)ObjectId;
            Load(ref obj.Return, reader);
            // Flag first, then the value. The loader relies on this order to know whether 8 more
            // bytes follow.
            obj.bpEvictionPriorityPtr = reader.ReadBoolean();
            if (obj.bpEvictionPriorityPtr)
            {
                Load(ref obj.pEvictionPriority, reader);
            }
            return obj;
        }
        static public Byte[] EncodeIDXGIRESOURCE_GETEVICTIONPRIORITY(IDXGIRESOURCE_GETEVICTIONPRIORITY in_pObject)
        {
            byte[] bytes = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(bytes, 0, bytes.Length);
            BinaryWriter writer = new BinaryWriter((Stream)stream);
            UInt64 ParentId = in_pObject.ParentId;
            writer.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            writer.Write(ObjectId);
            writer.Write(in_pObject.Return);
            // The flag must precede the value so the loader can decide whether to read it.
            writer.Write(in_pObject.bpEvictionPriorityPtr);
            if (in_pObject.bpEvictionPriorityPtr)
            {
                writer.Write(in_pObject.pEvictionPriority);
            }
            return bytes;
        }
        /// <summary>
        /// Record for a resource GetParent call. It has the same shape as GetDevice: ids, return
        /// code, riid, then ppParent in an 8-byte slot.
        /// </summary>
        public class IDXGIRESOURCE_GETPARENT
        {
            public uint ParentId;

            public uint ObjectId;

            public int Return;

            public Guid riid;

            public uint ppParent;


            public uint EncodeSize
            {
                get
                {
                    uint dataSize = 0;
                    dataSize += sizeof(UInt64); // ParentId
                    dataSize += sizeof(UInt64); // ObjectId
                    dataSize += sizeof(Int32); // Return
                    dataSize += sizeof(UInt64); // ppParent
                    return dataSize;
                }
            }
        }
        static public IDXGIRESOURCE_GETPARENT LoadIDXGIRESOURCE_GETPARENT(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader((Stream)stream);
            IDXGIRESOURCE_GETPARENT obj = new IDXGIRESOURCE_GETPARENT();
            ulong ParentId = 0L;
            Load(ref ParentId, reader);
            obj.ParentId = (uint)ParentId;
            ulong ObjectId = 0L;
            Load(ref ObjectId, reader);
            obj.ObjectId = (uint)ObjectId;
            Load(ref obj.Return, reader);
            obj.riid = LoadGUID(reader);
            ulong ppParent = 0L;
            Load(ref ppParent, reader);
            obj.ppParent = (uint)ppParent;
            return obj;
        }
        static public Byte[] EncodeIDXGIRESOURCE_GETPARENT(IDXGIRESOURCE_GETPARENT in_pObject)
        {
            byte[] bytes = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(bytes, 0, bytes.Length);
            BinaryWriter writer = new BinaryWriter((Stream)stream);
            UInt64 ParentId = in_pObject.ParentId;
            writer.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            writer.Write(ObjectId);
            writer.Write(in_pObject.Return);
            EncodeGUID(writer, in_pObject.riid);
            UInt64 ppParent = in_pObject.ppParent;
            writer.Write(ppParent);
            return bytes;
        }
        /// <summary>
        /// Record for GetPrivateData with two independent optional values. Each one is preceded by
        /// its own one-byte presence flag.
        /// </summary>
        public class IDXGIRESOURCE_GETPRIVATEDATA
        {
            public uint ParentId;

            public uint ObjectId;

            public int Return;

            public Guid Name;

            public bool bpDataSizePtr;

            public UInt64 pDataSize;

            public bool bpDataPtr;

            public UInt64 pData;


            /// <summary>
            /// Reserves room for both optional values regardless of their flags. Unused slots
            /// remain zero at the tail.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint dataSize = 0;
                    dataSize += sizeof(UInt64); // ParentId
                    dataSize += sizeof(UInt64); // ObjectId
                    dataSize += sizeof(Int32); // Return
                    dataSize += sizeof(Boolean); // bpDataSizePtr
                    dataSize += sizeof(UInt64); // pDataSize
                    dataSize += sizeof(Boolean); // bpDataPtr
                    dataSize += sizeof(UInt64); // pData
                    return dataSize;
                }
            }
        }
        static public IDXGIRESOURCE_GETPRIVATEDATA LoadIDXGIRESOURCE_GETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader((Stream)stream);
            IDXGIRESOURCE_GETPRIVATEDATA obj = new IDXGIRESOURCE_GETPRIVATEDATA();
            ulong ParentId = 0L;
            Load(ref ParentId, reader);
            obj.ParentId = (uint)ParentId;
            ulong ObjectId = 0L;
            Load(ref ObjectId, reader);
            obj.ObjectId = (uint)ObjectId;
            Load(ref obj.Return, reader);
            obj.Name = LoadGUID(reader);
            // The two flag/value pairs are read in sequence. If pDataSize is absent, the next byte
            // read is bpDataPtr, not padding.
            obj.bpDataSizePtr = reader.ReadBoolean();
            if (obj.bpDataSizePtr)
            {
                Load(ref obj.pDataSize, reader);
            }
            obj.bpDataPtr = reader.ReadBoolean();
            if (obj.bpDataPtr)
            {
                Load(ref obj.pData, reader);
            }
            return obj;
        }
        static public Byte[] EncodeIDXGIRESOURCE_GETPRIVATEDATA(IDXGIRESOURCE_GETPRIVATEDATA in_pObject)
        {
            byte[] bytes = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(bytes, 0, bytes.Length);
            BinaryWriter writer = new BinaryWriter((Stream)stream);
            UInt64 ParentId = in_pObject.ParentId;
            writer.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            writer.Write(ObjectId);
            writer.Write(in_pObject.Return);
            EncodeGUID(writer, in_pObject.Name);
            // Each flag is written immediately before its value, so the stream never carries a
            // value without its flag.
            writer.Write(in_pObject.bpDataSizePtr);
            if (in_pObject.bpDataSizePtr)
            {
                writer.Write(in_pObject.pDataSize);
            }
            writer.Write(in_pObject.bpDataPtr);
            if (in_pObject.bpDataPtr)
            {
                writer.Write(in_pObject.pData);
            }
            return bytes;
        }
        /// <summary>
        /// Record for GetSharedHandle. pSharedHandle is stored only when its flag is set. It is 8 +
        /// 8 + 4 + 1 + 8 = 29 bytes at most.
        /// </summary>
        public class IDXGIRESOURCE_GETSHAREDHANDLE
        {
            public uint ParentId;

            public uint ObjectId;

            public int Return;

            public bool bpSharedHandlePtr;

            public UInt64 pSharedHandle;


            public uint EncodeSize
            {
                get
                {
                    uint dataSize = 0;
                    dataSize += sizeof(UInt64); // ParentId
                    dataSize += sizeof(UInt64); // ObjectId
                    dataSize += sizeof(Int32); // Return
                    dataSize += sizeof(Boolean); // bpSharedHandlePtr
                    dataSize += sizeof(UInt64); // pSharedHandle
                    return dataSize;
                }
            }
        }
        static public IDXGIRESOURCE_GETSHAREDHANDLE LoadIDXGIRESOURCE_GETSHAREDHANDLE(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader((Stream)stream);
            IDXGIRESOURCE_GETSHAREDHANDLE obj = new IDXGIRESOURCE_GETSHAREDHANDLE();
            ulong ParentId = 0L;
            Load(ref ParentId, reader);
            obj.ParentId = (uint)ParentId;
            ulong ObjectId = 0L;
            Load(ref ObjectId, reader);
            obj.ObjectId = (uint)ObjectId;
            Load(ref obj.Return, reader);
            // When the flag is false, pSharedHandle keeps its default 0 rather than a captured
            // value.
            obj.bpSharedHandlePtr = reader.ReadBoolean();
            if (obj.bpSharedHandlePtr)
            {
                Load(ref obj.pSharedHandle, reader);
            }
            return obj;
        }
        static public Byte[] EncodeIDXGIRESOURCE_GETSHAREDHANDLE(IDXGIRESOURCE_GETSHAREDHANDLE in_pObject)
        {
            byte[] bytes = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(bytes, 0, bytes.Length);
            BinaryWriter writer = new BinaryWriter((Stream)stream);
            UInt64 ParentId = in_pObject.ParentId;
            writer.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            writer.Write(ObjectId);
            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.bpSharedHandlePtr);
            if (in_pObject.bpSharedHandlePtr)
            {
                writer.Write(in_pObject.pSharedHandle);
            }
            return bytes;
        }
        /// <summary>
        /// Record for GetUsage, with the same optional-value layout as GetSharedHandle: 29 bytes
        /// with the value slot reserved.
        /// </summary>
        public class IDXGIRESOURCE_GETUSAGE
        {
            public uint ParentId;

            public uint ObjectId;

            public int Return;

            public bool bpUsagePtr;

            public UInt64 pUsage;


            public uint EncodeSize
            {
                get
                {
                    uint dataSize = 0;
                    dataSize += sizeof(UInt64); // ParentId
                    dataSize += sizeof(UInt64); // ObjectId
                    dataSize += sizeof(Int32); // Return
                    dataSize += sizeof(Boolean); // bpUsagePtr
                    dataSize += sizeof(UInt64); // pUsage
                    return dataSize;
                }
            }
        }
        static public IDXGIRESOURCE_GETUSAGE LoadIDXGIRESOURCE_GETUSAGE(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader((Stream)stream);
            IDXGIRESOURCE_GETUSAGE obj = new IDXGIRESOURCE_GETUSAGE();
            ulong ParentId = 0L;
            Load(ref ParentId, reader);
            obj.ParentId = (uint)ParentId;
            ulong ObjectId = 0L;
            Load(ref ObjectId, reader);
            obj.ObjectId = (uint)ObjectId;
            Load(ref obj.Return, reader);
            // With the flag false, the 8-byte usage value is neither read nor required in the
            // payload.
            obj.bpUsagePtr = reader.ReadBoolean();
            if (obj.bpUsagePtr)
            {
                Load(ref obj.pUsage, reader);
            }
            return obj;
        }
        static public Byte[] EncodeIDXGIRESOURCE_GETUSAGE(IDXGIRESOURCE_GETUSAGE in_pObject)
        {
            byte[] bytes = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(bytes, 0, bytes.Length);
            BinaryWriter writer = new BinaryWriter((Stream)stream);
            UInt64 ParentId = in_pObject.ParentId;
            writer.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            writer.Write(ObjectId);
            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.bpUsagePtr);
            if (in_pObject.bpUsagePtr)
            {
                writer.Write(in_pObject.pUsage);
            }
            return bytes;
        }
        /// <summary>
        /// Record for QueryInterface. It has the same layout as GetDevice, with ppvObject as the
        /// trailing 8-byte value.
        /// </summary>
        public class IDXGIRESOURCE_QUERYINTERFACE
        {
            public uint ParentId;

            public uint ObjectId;

            public int Return;

            public Guid riid;

            public uint ppvObject;


            public uint EncodeSize
            {
                get
                {
                    uint dataSize = 0;
                    dataSize += sizeof(UInt64); // ParentId
                    dataSize += sizeof(UInt64); // ObjectId
                    dataSize += sizeof(Int32); // Return
                    dataSize += sizeof(UInt64); // ppvObject
                    return dataSize;
                }
            }
        }
        static public IDXGIRESOURCE_QUERYINTERFACE LoadIDXGIRESOURCE_QUERYINTERFACE(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader((Stream)stream);
            IDXGIRESOURCE_QUERYINTERFACE obj = new IDXGIRESOURCE_QUERYINTERFACE();
            ulong ParentId = 0L;
            Load(ref ParentId, reader);
            obj.ParentId = (uint)ParentId;
            ulong ObjectId = 0L;
            Load(ref ObjectId, reader);
            obj.ObjectId = (uint)ObjectId;
            Load(ref obj.Return, reader);
            obj.riid = LoadGUID(reader);
            // ppvObject is read as 8 bytes and narrowed to uint.
            ulong ppvObject = 0L;
            Load(ref ppvObject, reader);
            obj.ppvObject = (uint)ppvObject;
            return obj;
        }
        static public Byte[] EncodeIDXGIRESOURCE_QUERYINTERFACE(IDXGIRESOURCE_QUERYINTERFACE in_pObject)
        {
            byte[] bytes = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(bytes, 0, bytes.Length);
            BinaryWriter writer = new BinaryWriter((Stream)stream);
            UInt64 ParentId = in_pObject.ParentId;
            writer.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            writer.Write(ObjectId);
            writer.Write(in_pObject.Return);
            EncodeGUID(writer, in_pObject.riid);
            UInt64 ppvObject = in_pObject.ppvObject;
            writer.Write(ppvObject);
            return bytes;
        }
        /// <summary>
        /// Release record: ids and return code only, 20 bytes.
        /// </summary>
        public class IDXGIRESOURCE_RELEASE
        {
            public uint ParentId;

            public uint ObjectId;

            public int Return;


            public uint EncodeSize
            {
                get
                {
                    uint dataSize = 0;
                    dataSize += sizeof(UInt64); // ParentId
                    dataSize += sizeof(UInt64); // ObjectId
                    dataSize += sizeof(Int32); // Return
                    return dataSize;
                }
            }
        }
        static public IDXGIRESOURCE_RELEASE LoadIDXGIRESOURCE_RELEASE(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader((Stream)stream);
            IDXGIRESOURCE_RELEASE obj = new IDXGIRESOURCE_RELEASE();
            ulong ParentId = 0L;
            Load(ref ParentId, reader);
            obj.ParentId = (uint)ParentId;
            ulong ObjectId = 0L;
            Load(ref ObjectId, reader);
            obj.ObjectId = (uint)ObjectId;
            Load(ref obj.Return, reader);
            return obj;
        }
        static public Byte[] EncodeIDXGIRESOURCE_RELEASE(IDXGIRESOURCE_RELEASE in_pObject)
        {
            byte[] bytes = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(bytes, 0, bytes.Length);
            BinaryWriter writer = new BinaryWriter((Stream)stream);
            UInt64 ParentId = in_pObject.ParentId;
            writer.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            writer.Write(ObjectId);
            writer.Write(in_pObject.Return);
            return bytes;
        }
        /// <summary>
        /// Record for SetEvictionPriority. EvictionPriority is a plain 4-byte value, giving 8 + 8 +
        /// 4 + 4 = 24 bytes.
        /// </summary>
        public class IDXGIRESOURCE_SETEVICTIONPRIORITY
        {
            public uint ParentId;

            public uint ObjectId;

            public int Return;

            public uint EvictionPriority;


            public uint EncodeSize
            {
                get
                {
                    uint dataSize = 0;
                    dataSize += sizeof(UInt64); // ParentId
                    dataSize += sizeof(UInt64); // ObjectId
                    dataSize += sizeof(Int32); // Return
                    dataSize += sizeof(UInt32); // EvictionPriority
                    return dataSize;
                }
            }
        }
        static public IDXGIRESOURCE_SETEVICTIONPRIORITY LoadIDXGIRESOURCE_SETEVICTIONPRIORITY(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader((Stream)stream);
            IDXGIRESOURCE_SETEVICTIONPRIORITY obj = new IDXGIRESOURCE_SETEVICTIONPRIORITY();
            ulong ParentId = 0L;
            Load(ref ParentId, reader);
            obj.ParentId = (uint)ParentId;
            ulong ObjectId = 0L;
            Load(ref ObjectId, reader);
            obj.ObjectId = (uint)ObjectId;
            Load(ref obj.Return, reader);
            // EvictionPriority uses its own 4-byte width, unlike the pointer-like fields, which
            // are widened to 8.
            Load(ref obj.EvictionPriority, reader);
            return obj;
        }
        static public Byte[] EncodeIDXGIRESOURCE_SETEVICTIONPRIORITY(IDXGIRESOURCE_SETEVICTIONPRIORITY in_pObject)
        {
            byte[] bytes = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(bytes, 0, bytes.Length);
            BinaryWriter writer = new BinaryWriter((Stream)stream);
            UInt64 ParentId = in_pObject.ParentId;
            writer.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            writer.Write(ObjectId);
            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.EvictionPriority);
            return bytes;
        }
        /// <summary>
        /// Record for a resource SetPrivateData call. It has the same field order as the output
        /// version: ids, return code, Name, DataSize, then optional pData.
        /// </summary>
        public class IDXGIRESOURCE_SETPRIVATEDATA
        {
            public uint ParentId;

            public uint ObjectId;

            public int Return;

            public Guid Name;

            public uint DataSize;

            public bool bpDataPtr;

            public UInt64 pData;


            public uint EncodeSize
            {
                get
                {
                    uint dataSize = 0;
                    dataSize += sizeof(UInt64); // ParentId
                    dataSize += sizeof(UInt64); // ObjectId
                    dataSize += sizeof(Int32); // Return
                    dataSize += sizeof(UInt32); // DataSize
                    dataSize += sizeof(Boolean); // bpDataPtr
                    dataSize += sizeof(UInt64); // pData
                    return dataSize;
                }
            }
        }
        static public IDXGIRESOURCE_SETPRIVATEDATA LoadIDXGIRESOURCE_SETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader((Stream)stream);
            IDXGIRESOURCE_SETPRIVATEDATA obj = new IDXGIRESOURCE_SETPRIVATEDATA();
            ulong ParentId = 0L;
            Load(ref ParentId, reader);
            obj.ParentId = (uint)ParentId;
            ulong ObjectId = 0L;
            Load(ref ObjectId, reader);
            obj.ObjectId = (uint)ObjectId;
            Load(ref obj.Return, reader);
            obj.Name = LoadGUID(reader);
            // DataSize is 4 bytes and always present. Only pData depends on a flag.
            Load(ref obj.DataSize, reader);
            obj.bpDataPtr = reader.ReadBoolean();
            if (obj.bpDataPtr)
            {
                Load(ref obj.pData, reader);
            }
            return obj;
        }
        static public Byte[] EncodeIDXGIRESOURCE_SETPRIVATEDATA(IDXGIRESOURCE_SETPRIVATEDATA in_pObject)
        {
            byte[] bytes = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(bytes, 0, bytes.Length);
            BinaryWriter writer = new BinaryWriter((Stream)stream);
            UInt64 ParentId = in_pObject.ParentId;
            writer.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            writer.Write(ObjectId);
            writer.Write(in_pObject.Return);
            EncodeGUID(writer, in_pObject.Name);
            writer.Write(in_pObject.DataSize);
            writer.Write(in_pObject.bpDataPtr);
            if (in_pObject.bpDataPtr)
            {
                writer.Write(in_pObject.pData);
            }
            return bytes;
        }
        /// <summary>
        /// Record for a resource SetPrivateDataInterface call. pUnknown is stored in an 8-byte slot
        /// after the GUID.
        /// </summary>
        public class IDXGIRESOURCE_SETPRIVATEDATAINTERFACE
        {
            public uint ParentId;

            public uint ObjectId;

            public int Return;

            public Guid Name;

            public uint pUnknown;


            public uint EncodeSize
            {
                get
                {
                    uint dataSize = 0;
                    dataSize += sizeof(UInt64); // ParentId
                    dataSize += sizeof(UInt64); // ObjectId
                    dataSize += sizeof(Int32); // Return
                    dataSize += sizeof(UInt64); // pUnknown
                    return dataSize;
                }
            }
        }
        static public IDXGIRESOURCE_SETPRIVATEDATAINTERFACE LoadIDXGIRESOURCE_SETPRIVATEDATAINTERFACE(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader((Stream)stream);
            IDXGIRESOURCE_SETPRIVATEDATAINTERFACE obj = new IDXGIRESOURCE_SETPRIVATEDATAINTERFACE();
            ulong ParentId = 0L;
            Load(ref ParentId, reader);
            obj.ParentId = (uint)ParentId;
            ulong ObjectId = 0L;
            Load(ref ObjectId, reader);
            obj.ObjectId = (uint)ObjectId;
            Load(ref obj.Return, reader);
            obj.Name = LoadGUID(reader);
            ulong pUnknown = 0L;
            Load(ref pUnknown, reader);
            obj.pUnknown = (uint)pUnknown;
            return obj;
        }
        static public Byte[] EncodeIDXGIRESOURCE_SETPRIVATEDATAINTERFACE(IDXGIRESOURCE_SETPRIVATEDATAINTERFACE in_pObject)
        {
            byte[] bytes = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(bytes, 0, bytes.Length);
            BinaryWriter writer = new BinaryWriter((Stream)stream);
            UInt64 ParentId = in_pObject.ParentId;
            writer.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            writer.Write(ObjectId);
            writer.Write(in_pObject.Return);
            EncodeGUID(writer, in_pObject.Name);
            UInt64 pUnknown = in_pObject.pUnknown;
            writer.Write(pUnknown);
            return bytes;
        }
        /// <summary>
        /// Surface AddRef record: ids and return code, 20 bytes.
        /// </summary>
        public class IDXGISURFACE_ADDREF
        {
            public uint ParentId;

            public uint ObjectId;

            public int Return;


            public uint EncodeSize
            {
                get
                {
                    uint dataSize = 0;
                    dataSize += sizeof(UInt64); // ParentId
                    dataSize += sizeof(UInt64); // ObjectId
                    dataSize += sizeof(Int32); // Return
                    return dataSize;
                }
            }
        }
        static public IDXGISURFACE_ADDREF LoadIDXGISURFACE_ADDREF(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader((Stream)stream);
            IDXGISURFACE_ADDREF obj = new IDXGISURFACE_ADDREF();
            ulong ParentId = 0L;
            Load(ref ParentId, reader);
            obj.ParentId = (uint)ParentId;
            ulong ObjectId = 0L;
            Load(ref ObjectId, reader);
            obj.ObjectId = (uint)ObjectId;
            Load(ref obj.Return, reader);
            return obj;
        }
        static public Byte[] EncodeIDXGISURFACE_ADDREF(IDXGISURFACE_ADDREF in_pObject)
        {
            byte[] bytes = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(bytes, 0, bytes.Length);
            BinaryWriter writer = new BinaryWriter((Stream)stream);
            UInt64 ParentId = in_pObject.ParentId;
            writer.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            writer.Write(ObjectId);
            writer.Write(in_pObject.Return);
            return bytes;
        }
        /// <summary>
        /// Record for a surface GetDesc call. The descriptor is encoded only when bpDescPtr is set,
        /// using the descriptor's own encoder.
        /// </summary>
        public class IDXGISURFACE_GETDESC
        {
            public uint ParentId;

            public uint ObjectId;

            public int Return;

            public bool bpDescPtr;

            public DXGI_SURFACE_DESC pDesc;


            /// <summary>
            /// The descriptor's contribution comes from pDesc.EncodeSize, so its space is reserved
            /// even when the flag is false.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint dataSize = 0;
                    dataSize += sizeof(UInt64); // ParentId
                    dataSize += sizeof(UInt64); // ObjectId
                    dataSize += sizeof(Int32); // Return
                    dataSize += sizeof(Boolean); // bpDescPtr
                    // Adds the descriptor's size as reported by pDesc itself rather than a fixed
                    // constant.
                    dataSize += pDesc.EncodeSize; // DXGI_SURFACE_DESC
                    return dataSize;
                }
            }
        }
        static public IDXGISURFACE_GETDESC LoadIDXGISURFACE_GETDESC(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader((Stream)stream);
            IDXGISURFACE_GETDESC obj = new IDXGISURFACE_GETDESC();
            ulong ParentId = 0L;
            Load(ref ParentId, reader);
            obj.ParentId = (uint)ParentId;
            ulong ObjectId = 0L;
            Load(ref ObjectId, reader);
            obj.ObjectId = (uint)ObjectId;
            Load(ref obj.Return, reader);
            // pDesc is replaced only when the flag is set. Otherwise it keeps whatever the new
            // object was constructed with.
            obj.bpDescPtr = reader.ReadBoolean();
            if (obj.bpDescPtr)
            {
                obj.pDesc = LoadDXGI_SURFACE_DESC(reader);
            }
            return obj;
        }
        static public Byte[] EncodeIDXGISURFACE_GETDESC(IDXGISURFACE_GETDESC in_pObject)
        {
            byte[] bytes = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(bytes, 0, bytes.Length);
            BinaryWriter writer = new BinaryWriter((Stream)stream);
            UInt64 ParentId = in_pObject.ParentId;
            writer.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            writer.Write(ObjectId);
            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.bpDescPtr);
            // The descriptor is written after its flag. Its encoder writes into the same
            // fixed-size stream.
            if (in_pObject.bpDescPtr)
            {
                EncodeDXGI_SURFACE_DESC(writer, in_pObject.pDesc);
            }
            return bytes;
        }
        /// <summary>
        /// Record for a surface GetDevice call. It has the same layout as the resource version:
        /// ids, return code, riid, then ppDevice in 8 bytes.
        /// </summary>
        public class IDXGISURFACE_GETDEVICE
        {
            public uint ParentId;

            public uint ObjectId;

            public int Return;

            public Guid riid;

            public uint ppDevice;


            public uint EncodeSize
            {
                get
                {
                    uint dataSize = 0;
                    dataSize += sizeof(UInt64); // ParentId
                    dataSize += sizeof(UInt64); // ObjectId
                    dataSize += sizeof(Int32); // Return
                    dataSize += sizeof(UInt64); // ppDevice
                    return dataSize;
                }
            }
        }
        static public IDXGISURFACE_GETDEVICE LoadIDXGISURFACE_GETDEVICE(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader((Stream)stream);
            IDXGISURFACE_GETDEVICE obj = new IDXGISURFACE_GETDEVICE();
            ulong ParentId = 0L;
            Load(ref ParentId, reader);
            obj.ParentId = (uint)ParentId;
            ulong ObjectId = 0L;
            Load(ref ObjectId, reader);
            obj.ObjectId = (uint)ObjectId;
            Load(ref obj.Return, reader);
            obj.riid = LoadGUID(reader);
            // ppDevice is read after the GUID, as an 8-byte value narrowed to uint.
            ulong ppDevice = 0L;
            Load(ref ppDevice, reader);
            obj.ppDevice = (uint)ppDevice;
            return obj;
        }
        static public Byte[] EncodeIDXGISURFACE_GETDEVICE(IDXGISURFACE_GETDEVICE in_pObject)
        {
            byte[] bytes = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(bytes, 0, bytes.Length);
            BinaryWriter writer = new BinaryWriter((Stream)stream);
            UInt64 ParentId = in_pObject.ParentId;
            writer.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            writer.Write(ObjectId);
            writer.Write(in_pObject.Return);
            EncodeGUID(writer, in_pObject.riid);
            UInt64 ppDevice = in_pObject.ppDevice;
            writer.Write(ppDevice);
            return bytes;
        }
    }
}
