/*
 * Converts recorded DXGI output, resource and surface call records to and from byte arrays. Each
 * Load method wraps the input array in a MemoryStream and BinaryReader, fills a new record field
 * by field, and returns it. The matching Encode method allocates EncodeSize bytes and writes the
 * same fields in the same order. Every record starts with ParentId and ObjectId, which are stored
 * as 64-bit values but held as uint, followed by Return. A boolean byte comes before each optional
 * pointer target, and the value is in the stream only when that byte is true, so each Load and
 * Encode pair must keep identical field order.
 */
using System;




using System.IO;

namespace Database.Liaisons.DXGI
{
    public partial class DXGIPayloadLoader
    {
        /// <summary>
        /// Reads an output SetPrivateData record in this order: the two ids, Return, the Name GUID,
        /// DataSize, and then a flag byte that says whether pData follows. The reader takes bytes
        /// strictly in sequence. If the array ends before the flag byte, ReadBoolean throws
        /// EndOfStreamException instead of returning a partial record.
        /// </summary>
        static public IDXGIOUTPUT_SETPRIVATEDATA LoadIDXGIOUTPUT_SETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader((Stream)stream);
            IDXGIOUTPUT_SETPRIVATEDATA obj = new IDXGIOUTPUT_SETPRIVATEDATA();
            // The id is stored in eight bytes, but the record keeps a uint. In an unchecked
            // context the cast keeps only the low 32 bits, so a stored 0x1_0000_0007 loads as 7.
            ulong ParentId = 0L;
            Load(ref ParentId, reader);
            obj.ParentId = (uint)ParentId;
            ulong ObjectId = 0L;
            Load(ref ObjectId, reader);
            obj.ObjectId = (uint)ObjectId;
            // Return is read by the Load overload that matches its field type, which writes
            // through ref directly into the record.
            Load(ref obj.Return, reader);
            obj.Name = LoadGUID(reader);
            Load(ref obj.DataSize, reader);
            // One byte is read, and any nonzero value reads as true. When it is false, pData is
            // not in the stream, and the field keeps whatever value the new record starts with.
            obj.bpDataPtr = reader.ReadBoolean();
            if (obj.bpDataPtr)
            {
                Load(ref obj.pData, reader);
            }
            return obj;
        }
        /// <summary>
        /// Writes the fields in exactly the order LoadIDXGIOUTPUT_SETPRIVATEDATA reads them, so a
        /// record round-trips only while both methods stay in step.
        /// </summary>
        static public Byte[] EncodeIDXGIOUTPUT_SETPRIVATEDATA(IDXGIOUTPUT_SETPRIVATEDATA in_pObject)
        {
            // The buffer is sized from EncodeSize up front, and a MemoryStream built over a given
            // array cannot grow. If the fields need more bytes, a write throws
            // NotSupportedException. If they need fewer, the returned array ends in zero bytes
            // that a reader would not consume.
            byte[] bytes = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(bytes, 0, bytes.Length);
            BinaryWriter writer = new BinaryWriter((Stream)stream);
            // The uint id is widened to UInt64 so it takes the eight bytes the loader reads as
            // ulong. Writing the uint directly would emit four bytes and shift every later field.
            UInt64 ParentId = in_pObject.ParentId;
            writer.Write(ParentId);
            UInt64 ObjectId = in_pObject.ObjectId;
            writer.Write(ObjectId);
            writer.Write(in_pObject.Return);
            EncodeGUID(writer, in_pObject.Name);
            writer.Write(in_pObject.DataSize);
            // BinaryWriter writes the flag as one byte, 1 or 0. It gates the pData write below in
            // the same way the reader's flag gates the read.
            writer.Write(in_pObject.bpDataPtr);
            if (in_pObject.bpDataPtr)
            {
                writer.Write(in_pObject.pData);
            }
            return bytes;
        }
        /// <summary>
        /// Uses the same header and Name GUID as the plain SetPrivateData record. After those comes
        /// a single pUnknown value with no presence flag, stored in eight bytes and narrowed to
        /// uint.
        /// </summary>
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
            ulong pUnknown = 0L;
            Load(ref pUnknown, reader);
            obj.pUnknown = (uint)pUnknown;
            return obj;
        }
        /// <summary>
        /// Mirrors the loader above: header, Name GUID, then pUnknown widened to eight bytes.
        /// </summary>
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
            UInt64 pUnknown = in_pObject.pUnknown;
            writer.Write(pUnknown);
            return bytes;
        }
        /// <summary>
        /// A TakeOwnership record carries pDevice as an 8-byte value narrowed to uint, followed by
        /// Exclusive, which is read through the Load overload for its type.
        /// </summary>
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
            ulong pDevice = 0L;
            Load(ref pDevice, reader);
            obj.pDevice = (uint)pDevice;
            Load(ref obj.Exclusive, reader);
            return obj;
        }
        /// <summary>
        /// pDevice goes out as UInt64 so it fills the eight bytes the loader expects. Exclusive
        /// follows, using whichever BinaryWriter.Write overload matches its type.
        /// </summary>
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
            UInt64 pDevice = in_pObject.pDevice;
            writer.Write(pDevice);
            writer.Write(in_pObject.Exclusive);
            return bytes;
        }
        /// <summary>
        /// Holds only the common header: ParentId, ObjectId and Return, with nothing after them.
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
        /// Only the header fields are written, so EncodeSize only needs to cover the two 8-byte ids
        /// plus Return.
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
        /// A header-only record, laid out byte for byte like the WaitForVBlank record.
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
        /// <summary>
        /// Writes just the two widened ids and Return. Any bytes EncodeSize reserves beyond them
        /// stay zero.
        /// </summary>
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
        /// After the header come the requested interface GUID and ppDevice. ppDevice has no
        /// presence flag, so its eight bytes are read unconditionally and narrowed to uint.
        /// </summary>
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
            // The GUID must be read between Return and ppDevice. Reading it anywhere else would
            // misalign every field that follows.
            obj.riid = LoadGUID(reader);
            ulong ppDevice = 0L;
            Load(ref ppDevice, reader);
            obj.ppDevice = (uint)ppDevice;
            return obj;
        }
        /// <summary>
        /// Writes in the loader's order: header, riid, then ppDevice widened to eight bytes.
        /// </summary>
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
        /// After the header, a flag byte decides whether pEvictionPriority is read.
        /// </summary>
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
            // For example, if the stream ends with a flag byte of 0, bpEvictionPriorityPtr is
            // false and no further read happens. A flag byte of 1 makes the loader read
            // pEvictionPriority next.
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
            // The flag is written even when false, because the loader reads that byte
            // unconditionally before deciding whether to read the value.
            writer.Write(in_pObject.bpEvictionPriorityPtr);
            if (in_pObject.bpEvictionPriorityPtr)
            {
                writer.Write(in_pObject.pEvictionPriority);
            }
            return bytes;
        }
        /// <summary>
        /// Same layout as GetDevice: header, riid GUID, then ppParent in eight bytes narrowed to
        /// uint, with no presence flag.
        /// </summary>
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
        /// <summary>
        /// Widens ppParent back to eight bytes after the riid GUID, matching the loader.
        /// </summary>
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
        /// Carries two independent optional values, pDataSize and pData. Each has its own flag
        /// byte, and they are read in that order after the Name GUID.
        /// </summary>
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
            obj.bpDataSizePtr = reader.ReadBoolean();
            if (obj.bpDataSizePtr)
            {
                Load(ref obj.pDataSize, reader);
            }
            // The position of this second flag depends on the first. When bpDataSizePtr is false,
            // it sits immediately after the first flag byte. When bpDataSizePtr is true, it sits
            // after the pDataSize bytes.
            obj.bpDataPtr = reader.ReadBoolean();
            if (obj.bpDataPtr)
            {
                Load(ref obj.pData, reader);
            }
            return obj;
        }
        /// <summary>
        /// The byte count varies with the flags: with both flags false, only the header, the GUID
        /// and two flag bytes are written. EncodeSize has to reflect which optional values are
        /// present.
        /// </summary>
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
            // Each flag is written right before its own optional value, never grouped with the
            // other flag, because the loader interleaves them that way.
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
        /// After the header, a flag byte decides whether pSharedHandle follows. When the flag is
        /// false, the field keeps the new record's initial value.
        /// </summary>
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
            obj.bpSharedHandlePtr = reader.ReadBoolean();
            if (obj.bpSharedHandlePtr)
            {
                Load(ref obj.pSharedHandle, reader);
            }
            return obj;
        }
        /// <summary>
        /// Writes the header and the flag, then pSharedHandle only when the flag is true, matching
        /// the loader.
        /// </summary>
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
        /// Follows the same flag-then-value pattern for pUsage.
        /// </summary>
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
            obj.bpUsagePtr = reader.ReadBoolean();
            if (obj.bpUsagePtr)
            {
                Load(ref obj.pUsage, reader);
            }
            return obj;
        }
        /// <summary>
        /// pUsage is written only when bpUsagePtr is true, so its bytes are absent from the array
        /// otherwise.
        /// </summary>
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
        /// Header, then the riid GUID, then ppvObject as an 8-byte value narrowed to uint, read
        /// unconditionally.
        /// </summary>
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
            ulong ppvObject = 0L;
            Load(ref ppvObject, reader);
            obj.ppvObject = (uint)ppvObject;
            return obj;
        }
        /// <summary>
        /// ppvObject is widened to UInt64 so the loader's 8-byte read lines up.
        /// </summary>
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
        /// A header-only record with the same bytes as the resource AddRef layout.
        /// </summary>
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
        /// <summary>
        /// Writes only the widened ids and Return.
        /// </summary>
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
        /// EvictionPriority is a plain value with no flag, so it is read unconditionally after the
        /// header.
        /// </summary>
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
            Load(ref obj.EvictionPriority, reader);
            return obj;
        }
        /// <summary>
        /// Writes EvictionPriority directly after Return, using the overload for its field type.
        /// </summary>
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
        /// Same layout as the output SetPrivateData loader: header, Name GUID, DataSize, then a
        /// flag byte gating pData.
        /// </summary>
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
            // DataSize is read whether or not the pData flag is set, so it is present in every
            // encoded record of this kind.
            Load(ref obj.DataSize, reader);
            obj.bpDataPtr = reader.ReadBoolean();
            if (obj.bpDataPtr)
            {
                Load(ref obj.pData, reader);
            }
            return obj;
        }
        /// <summary>
        /// Writes in the loader's order. DataSize is written unconditionally, and pData is written
        /// only when bpDataPtr is true.
        /// </summary>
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
        /// Header and Name GUID, then pUnknown in eight bytes narrowed to uint, with no presence
        /// flag.
        /// </summary>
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
        /// <summary>
        /// pUnknown is widened back to UInt64 after the GUID, matching the loader.
        /// </summary>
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
        /// Header-only record: ParentId, ObjectId and Return.
        /// </summary>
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
        /// <summary>
        /// Writes the three header fields and nothing else.
        /// </summary>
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
        /// After the header, a flag byte decides whether a surface description follows.
        /// </summary>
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
            obj.bpDescPtr = reader.ReadBoolean();
            if (obj.bpDescPtr)
            {
                // LoadDXGI_SURFACE_DESC reads from the same reader. It consumes however many bytes
                // that helper reads and leaves the stream just past them.
                obj.pDesc = LoadDXGI_SURFACE_DESC(reader);
            }
            return obj;
        }
        /// <summary>
        /// Writes the header and flag, then delegates the description to EncodeDXGI_SURFACE_DESC on
        /// the same writer when the flag is set.
        /// </summary>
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
            if (in_pObject.bpDescPtr)
            {
                // Because the helper writes into the same fixed-size buffer, EncodeSize must
                // include the description's bytes whenever bpDescPtr is true, or the write throws
                // NotSupportedException.
                EncodeDXGI_SURFACE_DESC(writer, in_pObject.pDesc);
            }
            return bytes;
        }
        /// <summary>
        /// Same layout as the resource GetDevice record: header, riid GUID, then ppDevice in eight
        /// bytes narrowed to uint.
        /// </summary>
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
            ulong ppDevice = 0L;
            Load(ref ppDevice, reader);
            obj.ppDevice = (uint)ppDevice;
            return obj;
        }
        /// <summary>
        /// Writes the header, the riid GUID, and ppDevice widened to UInt64, in the order the
        /// surface GetDevice loader reads them.
        /// </summary>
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
