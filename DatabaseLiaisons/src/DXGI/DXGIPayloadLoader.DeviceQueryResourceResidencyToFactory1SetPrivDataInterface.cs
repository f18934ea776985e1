/*
 * Converts recorded DXGI device and factory call records to and from flat byte arrays, with one
 * Encode and Load pair per call type plus an encoder for the residency query. Every record starts
 * with the same header: ParentId and ObjectId, each widened to 8 bytes, then the Return value,
 * followed by the call's parameters in a fixed order. An optional parameter is preceded by a
 * one-byte presence flag and is written only when that flag is true, so a loader must read the
 * flag before it knows whether the value follows. Encoders fill a buffer of the record's
 * EncodeSize, and loaders walk the same layout through the shared Load, LoadGUID and descriptor
 * helpers, so the field order inside each pair must stay identical.
 */
using System;
using System.IO;

namespace Database.Liaisons.DXGI
{
    public partial class DXGIPayloadLoader
    {
        /// <summary>
        /// Writes the header, then ppResources widened to 8 bytes, then a flag byte, then an
        /// optional 4-byte pResidencyStatus, and finally NumResources. Because NumResources comes
        /// after the optional block, its offset moves by 4 bytes depending on the flag, and a
        /// reader has to test the flag before it can find that field.
        /// </summary>
        public static byte[] EncodeIDXGIDEVICE_QUERYRESOURCERESIDENCY(IDXGIDEVICE_QUERYRESOURCERESIDENCY in_pObject)
        {
            // The buffer is exactly EncodeSize bytes and the MemoryStream over it cannot grow. If
            // EncodeSize is smaller than the bytes written, BinaryWriter throws
            // NotSupportedException. If it is larger, the unused tail stays zero and is returned
            // as part of the payload.
            byte[] payload = new byte[in_pObject.EncodeSize];

            // The stream wraps the caller-visible array, so the writes land directly in payload
            // and the method returns that array without copying anything out of the stream.
            MemoryStream ms = new MemoryStream(payload, 0, payload.Length);
            BinaryWriter writer = new BinaryWriter(ms);
            // The IDs are widened to 8 bytes on the wire even though the loaders keep only 32
            // bits. For example, ParentId 7 is written little-endian as 07 followed by seven zero
            // bytes.
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.Return);
            writer.Write((ulong)in_pObject.ppResources);
            // The flag is a single byte, 1 for true and 0 for false. When it is false, nothing at
            // all is written for pResidencyStatus and the next field follows immediately.
            writer.Write(in_pObject.bpResidencyStatusPtr);
            if (in_pObject.bpResidencyStatusPtr)
            {
                // The cast to uint fixes this field at 4 bytes on the wire, whatever the declared
                // type of pResidencyStatus is.
                writer.Write((uint)in_pObject.pResidencyStatus);
            };
            writer.Write(in_pObject.NumResources);
            return payload;
        }
        /// <summary>
        /// Rebuilds a device Release record from the two 8-byte IDs and Return. Any bytes after
        /// Return are left unread, so a zero-padded tail from an oversized EncodeSize does no harm
        /// here.
        /// </summary>
        public static IDXGIDEVICE_RELEASE LoadIDXGIDEVICE_RELEASE(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            IDXGIDEVICE_RELEASE ret = new IDXGIDEVICE_RELEASE();

            {
                // The ID is read as 64 bits and then narrowed with a cast that keeps only the low
                // 32 bits in the default unchecked context. For example, 0x0000000100000005
                // becomes 5. The block scope lets each field reuse the name temp.
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ParentId = (uint)temp;
            }
            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ObjectId = (uint)temp;
            }
            // The Load overload is chosen by the static type of Return, so it must consume exactly
            // the bytes that writer.Write emitted for that same type.
            Load(ref ret.Return, reader);
            return ret;
        }
        /// <summary>
        /// Writes the same three fields, in the same order, that LoadIDXGIDEVICE_RELEASE reads
        /// back.
        /// </summary>
        public static byte[] EncodeIDXGIDEVICE_RELEASE(IDXGIDEVICE_RELEASE in_pObject)
        {
            byte[] payload = new byte[in_pObject.EncodeSize];

            MemoryStream ms = new MemoryStream(payload, 0, payload.Length);
            BinaryWriter writer = new BinaryWriter(ms);
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.Return);
            return payload;
        }
        /// <summary>
        /// Reads the header and then Priority, which follows Return directly with no flag.
        /// </summary>
        public static IDXGIDEVICE_SETGPUTHREADPRIORITY LoadIDXGIDEVICE_SETGPUTHREADPRIORITY(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            IDXGIDEVICE_SETGPUTHREADPRIORITY ret = new IDXGIDEVICE_SETGPUTHREADPRIORITY();

            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ParentId = (uint)temp;
            }
            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ObjectId = (uint)temp;
            }
            Load(ref ret.Return, reader);
            // Priority is the last field. If the order of Return and Priority changed on one side
            // only, both values would be read from the wrong bytes.
            Load(ref ret.Priority, reader);
            return ret;
        }
        /// <summary>
        /// Encoder counterpart of the loader above. The width of Priority comes from the Write
        /// overload for its type and must match the width that Load(ref ret.Priority) reads.
        /// </summary>
        public static byte[] EncodeIDXGIDEVICE_SETGPUTHREADPRIORITY(IDXGIDEVICE_SETGPUTHREADPRIORITY in_pObject)
        {
            byte[] payload = new byte[in_pObject.EncodeSize];

            MemoryStream ms = new MemoryStream(payload, 0, payload.Length);
            BinaryWriter writer = new BinaryWriter(ms);
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.Priority);
            return payload;
        }
        /// <summary>
        /// Reads the header, the Name GUID, DataSize, and then a flag-guarded pData. When the flag
        /// byte is false, pData keeps the default value of its field.
        /// </summary>
        public static IDXGIDEVICE_SETPRIVATEDATA LoadIDXGIDEVICE_SETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            IDXGIDEVICE_SETPRIVATEDATA ret = new IDXGIDEVICE_SETPRIVATEDATA();

            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ParentId = (uint)temp;
            }
            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ObjectId = (uint)temp;
            }
            // This line holds two statements: Return is loaded first and the GUID second. The GUID
            // must sit straight after Return, matching where EncodeGUID places it in the encoder.
            Load(ref ret.Return, reader);ret.Name = LoadGUID(reader);
            Load(ref ret.DataSize, reader);
            // ReadBoolean consumes one byte and treats any nonzero value as true, so a flag byte
            // of 2 still makes the loader read pData.
            ret.bpDataPtr = reader.ReadBoolean();
            if (ret.bpDataPtr)
            {
                Load(ref ret.pData, reader);
            }
            return ret;
        }
        /// <summary>
        /// Writes the layout that LoadIDXGIDEVICE_SETPRIVATEDATA expects: header, GUID, DataSize,
        /// flag, and then pData only when the flag is set.
        /// </summary>
        public static byte[] EncodeIDXGIDEVICE_SETPRIVATEDATA(IDXGIDEVICE_SETPRIVATEDATA in_pObject)
        {
            byte[] payload = new byte[in_pObject.EncodeSize];

            MemoryStream ms = new MemoryStream(payload, 0, payload.Length);
            BinaryWriter writer = new BinaryWriter(ms);
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.Return);
            EncodeGUID(writer, in_pObject.Name);
            // DataSize is written whatever the flag says, so a record with no pData still carries
            // a size value.
            writer.Write(in_pObject.DataSize);
            writer.Write(in_pObject.bpDataPtr);
            if (in_pObject.bpDataPtr)
            {
                // The bytes written here come from the Write overload picked by the type of pData,
                // not from DataSize.
                writer.Write(in_pObject.pData);
            };
            return payload;
        }
        /// <summary>
        /// pUnknown is handled the same way as the IDs: it takes 8 bytes on the wire, the loader
        /// keeps the low 32 bits, and it is always present with no flag.
        /// </summary>
        public static IDXGIDEVICE_SETPRIVATEDATAINTERFACE LoadIDXGIDEVICE_SETPRIVATEDATAINTERFACE(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            IDXGIDEVICE_SETPRIVATEDATAINTERFACE ret = new IDXGIDEVICE_SETPRIVATEDATAINTERFACE();

            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ParentId = (uint)temp;
            }
            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ObjectId = (uint)temp;
            }
            // Return is loaded before the GUID on this same line, mirroring the order used by the
            // encoder.
            Load(ref ret.Return, reader);ret.Name = LoadGUID(reader);
            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.pUnknown = (uint)temp;
            }
            return ret;
        }
        /// <summary>
        /// Writes the header, the Name GUID, and pUnknown widened to 8 bytes, in the order its
        /// loader reads them.
        /// </summary>
        public static byte[] EncodeIDXGIDEVICE_SETPRIVATEDATAINTERFACE(IDXGIDEVICE_SETPRIVATEDATAINTERFACE in_pObject)
        {
            byte[] payload = new byte[in_pObject.EncodeSize];

            MemoryStream ms = new MemoryStream(payload, 0, payload.Length);
            BinaryWriter writer = new BinaryWriter(ms);
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.Return);
            EncodeGUID(writer, in_pObject.Name);
            writer.Write((ulong)in_pObject.pUnknown);
            return payload;
        }
        /// <summary>
        /// An AddRef record carries only the header. Its wire layout is the same as that of Release
        /// and IsCurrent, and nothing in the bytes tells these calls apart.
        /// </summary>
        public static IDXGIFACTORY1_ADDREF LoadIDXGIFACTORY1_ADDREF(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            IDXGIFACTORY1_ADDREF ret = new IDXGIFACTORY1_ADDREF();

            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ParentId = (uint)temp;
            }
            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ObjectId = (uint)temp;
            }
            Load(ref ret.Return, reader);
            return ret;
        }
        /// <summary>
        /// Header-only encoder: two 8-byte IDs followed by Return.
        /// </summary>
        public static byte[] EncodeIDXGIFACTORY1_ADDREF(IDXGIFACTORY1_ADDREF in_pObject)
        {
            byte[] payload = new byte[in_pObject.EncodeSize];

            MemoryStream ms = new MemoryStream(payload, 0, payload.Length);
            BinaryWriter writer = new BinaryWriter(ms);
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.Return);
            return payload;
        }
        /// <summary>
        /// After the header, reads Module with its own Load overload and then ppAdapter, which is
        /// narrowed from 8 bytes to 32 bits.
        /// </summary>
        public static IDXGIFACTORY1_CREATESOFTWAREADAPTER LoadIDXGIFACTORY1_CREATESOFTWAREADAPTER(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            IDXGIFACTORY1_CREATESOFTWAREADAPTER ret = new IDXGIFACTORY1_CREATESOFTWAREADAPTER();

            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ParentId = (uint)temp;
            }
            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ObjectId = (uint)temp;
            }
            Load(ref ret.Return, reader);
            // Module has no presence flag and is always read, so it is always written by the
            // encoder as well.
            Load(ref ret.Module, reader);
            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ppAdapter = (uint)temp;
            }
            return ret;
        }
        /// <summary>
        /// Encoder counterpart: Module is written at its natural width and ppAdapter is widened to
        /// 8 bytes.
        /// </summary>
        public static byte[] EncodeIDXGIFACTORY1_CREATESOFTWAREADAPTER(IDXGIFACTORY1_CREATESOFTWAREADAPTER in_pObject)
        {
            byte[] payload = new byte[in_pObject.EncodeSize];

            MemoryStream ms = new MemoryStream(payload, 0, payload.Length);
            BinaryWriter writer = new BinaryWriter(ms);
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.Module);
            writer.Write((ulong)in_pObject.ppAdapter);
            return payload;
        }
        /// <summary>
        /// After the header, reads pDevice as a widened ID, then a flag, then an optional swap
        /// chain descriptor, and finally ppSwapChain. The offset of ppSwapChain depends on how many
        /// bytes the descriptor helper consumed.
        /// </summary>
        public static IDXGIFACTORY1_CREATESWAPCHAIN LoadIDXGIFACTORY1_CREATESWAPCHAIN(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            IDXGIFACTORY1_CREATESWAPCHAIN ret = new IDXGIFACTORY1_CREATESWAPCHAIN();

            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ParentId = (uint)temp;
            }
            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ObjectId = (uint)temp;
            }
            Load(ref ret.Return, reader);
            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.pDevice = (uint)temp;
            }
            // The flag decides whether the descriptor is read. When it is false, pDesc stays at
            // its default and ppSwapChain begins right after the flag byte.
            ret.bpDescPtr = reader.ReadBoolean();
            if (ret.bpDescPtr)
            {
                ret.pDesc = LoadDXGI_SWAP_CHAIN_DESC(reader);
            }
            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ppSwapChain = (uint)temp;
            }
            return ret;
        }
        /// <summary>
        /// Writes the header, pDevice, the flag, the optional descriptor, and then ppSwapChain, in
        /// the loader's order.
        /// </summary>
        public static byte[] EncodeIDXGIFACTORY1_CREATESWAPCHAIN(IDXGIFACTORY1_CREATESWAPCHAIN in_pObject)
        {
            byte[] payload = new byte[in_pObject.EncodeSize];

            MemoryStream ms = new MemoryStream(payload, 0, payload.Length);
            BinaryWriter writer = new BinaryWriter(ms);
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.Return);
            writer.Write((ulong)in_pObject.pDevice);
            writer.Write(in_pObject.bpDescPtr);
            if (in_pObject.bpDescPtr)
            {
                // EncodeDXGI_SWAP_CHAIN_DESC must write exactly the bytes that
                // LoadDXGI_SWAP_CHAIN_DESC reads. Otherwise ppSwapChain, and every record field
                // after it, is read from the wrong offset.
                EncodeDXGI_SWAP_CHAIN_DESC(writer, in_pObject.pDesc);
            };
            writer.Write((ulong)in_pObject.ppSwapChain);
            return payload;
        }
        /// <summary>
        /// Reads the Adapter value with its own Load overload and then ppAdapter, narrowed from 8
        /// bytes to 32 bits.
        /// </summary>
        public static IDXGIFACTORY1_ENUMADAPTERS LoadIDXGIFACTORY1_ENUMADAPTERS(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            IDXGIFACTORY1_ENUMADAPTERS ret = new IDXGIFACTORY1_ENUMADAPTERS();

            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ParentId = (uint)temp;
            }
            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ObjectId = (uint)temp;
            }
            Load(ref ret.Return, reader);
            Load(ref ret.Adapter, reader);
            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ppAdapter = (uint)temp;
            }
            return ret;
        }
        /// <summary>
        /// Encoder counterpart: the Adapter value at its natural width, followed by ppAdapter
        /// widened to 8 bytes.
        /// </summary>
        public static byte[] EncodeIDXGIFACTORY1_ENUMADAPTERS(IDXGIFACTORY1_ENUMADAPTERS in_pObject)
        {
            byte[] payload = new byte[in_pObject.EncodeSize];

            MemoryStream ms = new MemoryStream(payload, 0, payload.Length);
            BinaryWriter writer = new BinaryWriter(ms);
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.Adapter);
            writer.Write((ulong)in_pObject.ppAdapter);
            return payload;
        }
        /// <summary>
        /// Uses the same wire layout as EnumAdapters, so a payload from one call parses cleanly as
        /// the other because nothing in the bytes names the call.
        /// </summary>
        public static IDXGIFACTORY1_ENUMADAPTERS1 LoadIDXGIFACTORY1_ENUMADAPTERS1(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            IDXGIFACTORY1_ENUMADAPTERS1 ret = new IDXGIFACTORY1_ENUMADAPTERS1();

            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ParentId = (uint)temp;
            }
            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ObjectId = (uint)temp;
            }
            Load(ref ret.Return, reader);
            Load(ref ret.Adapter, reader);
            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ppAdapter = (uint)temp;
            }
            return ret;
        }
        /// <summary>
        /// Writes the same field sequence as EncodeIDXGIFACTORY1_ENUMADAPTERS.
        /// </summary>
        public static byte[] EncodeIDXGIFACTORY1_ENUMADAPTERS1(IDXGIFACTORY1_ENUMADAPTERS1 in_pObject)
        {
            byte[] payload = new byte[in_pObject.EncodeSize];

            MemoryStream ms = new MemoryStream(payload, 0, payload.Length);
            BinaryWriter writer = new BinaryWriter(ms);
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.Adapter);
            writer.Write((ulong)in_pObject.ppAdapter);
            return payload;
        }
        /// <summary>
        /// Reads the header, then the riid GUID, then ppParent, which is narrowed from 8 bytes to
        /// 32 bits.
        /// </summary>
        public static IDXGIFACTORY1_GETPARENT LoadIDXGIFACTORY1_GETPARENT(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            IDXGIFACTORY1_GETPARENT ret = new IDXGIFACTORY1_GETPARENT();

            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ParentId = (uint)temp;
            }
            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ObjectId = (uint)temp;
            }
            // Return comes first on this line and the GUID second. This is the same
            // header-then-GUID pattern used by every GUID-bearing record in this class.
            Load(ref ret.Return, reader);ret.riid = LoadGUID(reader);
            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ppParent = (uint)temp;
            }
            return ret;
        }
        /// <summary>
        /// Writes the GUID with EncodeGUID so that LoadGUID can read it back at the same position.
        /// </summary>
        public static byte[] EncodeIDXGIFACTORY1_GETPARENT(IDXGIFACTORY1_GETPARENT in_pObject)
        {
            byte[] payload = new byte[in_pObject.EncodeSize];

            MemoryStream ms = new MemoryStream(payload, 0, payload.Length);
            BinaryWriter writer = new BinaryWriter(ms);
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.Return);
            EncodeGUID(writer, in_pObject.riid);
            writer.Write((ulong)in_pObject.ppParent);
            return payload;
        }
        /// <summary>
        /// Has two optional fields, each with its own flag, which gives four possible layouts. For
        /// example, with a size but no data the bytes after the GUID are: flag 1, pDataSize, flag
        /// 0, and nothing more.
        /// </summary>
        public static IDXGIFACTORY1_GETPRIVATEDATA LoadIDXGIFACTORY1_GETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            IDXGIFACTORY1_GETPRIVATEDATA ret = new IDXGIFACTORY1_GETPRIVATEDATA();

            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ParentId = (uint)temp;
            }
            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ObjectId = (uint)temp;
            }
            Load(ref ret.Return, reader);ret.Name = LoadGUID(reader);
            ret.bpDataSizePtr = reader.ReadBoolean();
            if (ret.bpDataSizePtr)
            {
                // pDataSize is read only when its flag is set. Otherwise the next byte is read
                // straight away as the pData flag.
                Load(ref ret.pDataSize, reader);
            }
            ret.bpDataPtr = reader.ReadBoolean();
            if (ret.bpDataPtr)
            {
                Load(ref ret.pData, reader);
            }
            return ret;
        }
        /// <summary>
        /// Writes each flag and then its optional value, in the same order the loader tests them.
        /// Swapping the two pairs would make each flag gate the wrong field.
        /// </summary>
        public static byte[] EncodeIDXGIFACTORY1_GETPRIVATEDATA(IDXGIFACTORY1_GETPRIVATEDATA in_pObject)
        {
            byte[] payload = new byte[in_pObject.EncodeSize];

            MemoryStream ms = new MemoryStream(payload, 0, payload.Length);
            BinaryWriter writer = new BinaryWriter(ms);
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.Return);
            EncodeGUID(writer, in_pObject.Name);
            writer.Write(in_pObject.bpDataSizePtr);
            if (in_pObject.bpDataSizePtr)
            {
                writer.Write(in_pObject.pDataSize);
            };
            writer.Write(in_pObject.bpDataPtr);
            if (in_pObject.bpDataPtr)
            {
                writer.Write(in_pObject.pData);
            };
            return payload;
        }
        /// <summary>
        /// After the header, reads a flag and an optional pWindowHandle. When the flag is false,
        /// the record ends right after the flag byte.
        /// </summary>
        public static IDXGIFACTORY1_GETWINDOWASSOCIATION LoadIDXGIFACTORY1_GETWINDOWASSOCIATION(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            IDXGIFACTORY1_GETWINDOWASSOCIATION ret = new IDXGIFACTORY1_GETWINDOWASSOCIATION();

            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ParentId = (uint)temp;
            }
            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ObjectId = (uint)temp;
            }
            Load(ref ret.Return, reader);
            ret.bpWindowHandlePtr = reader.ReadBoolean();
            if (ret.bpWindowHandlePtr)
            {
                Load(ref ret.pWindowHandle, reader);
            }
            return ret;
        }
        /// <summary>
        /// Encoder counterpart: the flag is always written and pWindowHandle only when the flag is
        /// true.
        /// </summary>
        public static byte[] EncodeIDXGIFACTORY1_GETWINDOWASSOCIATION(IDXGIFACTORY1_GETWINDOWASSOCIATION in_pObject)
        {
            byte[] payload = new byte[in_pObject.EncodeSize];

            MemoryStream ms = new MemoryStream(payload, 0, payload.Length);
            BinaryWriter writer = new BinaryWriter(ms);
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.bpWindowHandlePtr);
            if (in_pObject.bpWindowHandlePtr)
            {
                writer.Write(in_pObject.pWindowHandle);
            };
            return payload;
        }
        /// <summary>
        /// An IsCurrent record is header-only, so only the IDs and Return are read back.
        /// </summary>
        public static IDXGIFACTORY1_ISCURRENT LoadIDXGIFACTORY1_ISCURRENT(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            IDXGIFACTORY1_ISCURRENT ret = new IDXGIFACTORY1_ISCURRENT();

            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ParentId = (uint)temp;
            }
            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ObjectId = (uint)temp;
            }
            Load(ref ret.Return, reader);
            return ret;
        }
        /// <summary>
        /// Writes the header alone: two 8-byte IDs followed by Return.
        /// </summary>
        public static byte[] EncodeIDXGIFACTORY1_ISCURRENT(IDXGIFACTORY1_ISCURRENT in_pObject)
        {
            byte[] payload = new byte[in_pObject.EncodeSize];

            MemoryStream ms = new MemoryStream(payload, 0, payload.Length);
            BinaryWriter writer = new BinaryWriter(ms);
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.Return);
            return payload;
        }
        /// <summary>
        /// Reads WindowHandle and then Flags after the header. Neither field has a presence flag,
        /// so both are always read.
        /// </summary>
        public static IDXGIFACTORY1_MAKEWINDOWASSOCIATION LoadIDXGIFACTORY1_MAKEWINDOWASSOCIATION(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            IDXGIFACTORY1_MAKEWINDOWASSOCIATION ret = new IDXGIFACTORY1_MAKEWINDOWASSOCIATION();

            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ParentId = (uint)temp;
            }
            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ObjectId = (uint)temp;
            }
            Load(ref ret.Return, reader);
            Load(ref ret.WindowHandle, reader);
            Load(ref ret.Flags, reader);
            return ret;
        }
        /// <summary>
        /// Both fields are written at the widths of their own types, in the order the loader reads
        /// them.
        /// </summary>
        public static byte[] EncodeIDXGIFACTORY1_MAKEWINDOWASSOCIATION(IDXGIFACTORY1_MAKEWINDOWASSOCIATION in_pObject)
        {
            byte[] payload = new byte[in_pObject.EncodeSize];

            MemoryStream ms = new MemoryStream(payload, 0, payload.Length);
            BinaryWriter writer = new BinaryWriter(ms);
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.WindowHandle);
            writer.Write(in_pObject.Flags);
            return payload;
        }
        /// <summary>
        /// Reads the riid GUID and then ppvObject, which is stored as the low 32 bits of an 8-byte
        /// value.
        /// </summary>
        public static IDXGIFACTORY1_QUERYINTERFACE LoadIDXGIFACTORY1_QUERYINTERFACE(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            IDXGIFACTORY1_QUERYINTERFACE ret = new IDXGIFACTORY1_QUERYINTERFACE();

            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ParentId = (uint)temp;
            }
            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ObjectId = (uint)temp;
            }
            Load(ref ret.Return, reader);ret.riid = LoadGUID(reader);
            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ppvObject = (uint)temp;
            }
            return ret;
        }
        /// <summary>
        /// Encoder counterpart: header, GUID, and ppvObject widened to 8 bytes.
        /// </summary>
        public static byte[] EncodeIDXGIFACTORY1_QUERYINTERFACE(IDXGIFACTORY1_QUERYINTERFACE in_pObject)
        {
            byte[] payload = new byte[in_pObject.EncodeSize];

            MemoryStream ms = new MemoryStream(payload, 0, payload.Length);
            BinaryWriter writer = new BinaryWriter(ms);
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.Return);
            EncodeGUID(writer, in_pObject.riid);
            writer.Write((ulong)in_pObject.ppvObject);
            return payload;
        }
        /// <summary>
        /// A factory Release record has the same header-only layout as the device Release record.
        /// </summary>
        public static IDXGIFACTORY1_RELEASE LoadIDXGIFACTORY1_RELEASE(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            IDXGIFACTORY1_RELEASE ret = new IDXGIFACTORY1_RELEASE();

            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ParentId = (uint)temp;
            }
            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ObjectId = (uint)temp;
            }
            Load(ref ret.Return, reader);
            return ret;
        }
        /// <summary>
        /// Writes the two 8-byte IDs followed by Return.
        /// </summary>
        public static byte[] EncodeIDXGIFACTORY1_RELEASE(IDXGIFACTORY1_RELEASE in_pObject)
        {
            byte[] payload = new byte[in_pObject.EncodeSize];

            MemoryStream ms = new MemoryStream(payload, 0, payload.Length);
            BinaryWriter writer = new BinaryWriter(ms);
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.Return);
            return payload;
        }
        /// <summary>
        /// The factory SetPrivateData record has the same field order as the device version:
        /// header, GUID, DataSize, flag, and optional pData.
        /// </summary>
        public static IDXGIFACTORY1_SETPRIVATEDATA LoadIDXGIFACTORY1_SETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            IDXGIFACTORY1_SETPRIVATEDATA ret = new IDXGIFACTORY1_SETPRIVATEDATA();

            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ParentId = (uint)temp;
            }
            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ObjectId = (uint)temp;
            }
            Load(ref ret.Return, reader);ret.Name = LoadGUID(reader);
            Load(ref ret.DataSize, reader);
            ret.bpDataPtr = reader.ReadBoolean();
            if (ret.bpDataPtr)
            {
                Load(ref ret.pData, reader);
            }
            return ret;
        }
        /// <summary>
        /// DataSize is always written, and pData is written only behind its flag, exactly as in the
        /// device encoder.
        /// </summary>
        public static byte[] EncodeIDXGIFACTORY1_SETPRIVATEDATA(IDXGIFACTORY1_SETPRIVATEDATA in_pObject)
        {
            byte[] payload = new byte[in_pObject.EncodeSize];

            MemoryStream ms = new MemoryStream(payload, 0, payload.Length);
            BinaryWriter writer = new BinaryWriter(ms);
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.Return);
            EncodeGUID(writer, in_pObject.Name);
            writer.Write(in_pObject.DataSize);
            writer.Write(in_pObject.bpDataPtr);
            if (in_pObject.bpDataPtr)
            {
                writer.Write(in_pObject.pData);
            };
            return payload;
        }
        /// <summary>
        /// Reads the header, the Name GUID, and pUnknown narrowed from 8 bytes to 32 bits. No field
        /// here is optional.
        /// </summary>
        public static IDXGIFACTORY1_SETPRIVATEDATAINTERFACE LoadIDXGIFACTORY1_SETPRIVATEDATAINTERFACE(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);

            IDXGIFACTORY1_SETPRIVATEDATAINTERFACE ret = new IDXGIFACTORY1_SETPRIVATEDATAINTERFACE();

            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ParentId = (uint)temp;
            }
            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.ObjectId = (uint)temp;
            }
            Load(ref ret.Return, reader);ret.Name = LoadGUID(reader);
            {
                UInt64 temp = 0x00;
                Load(ref temp, reader);
                ret.pUnknown = (uint)temp;
            }
            return ret;
        }
        /// <summary>
        /// Writes the header, the GUID, and pUnknown widened to 8 bytes, in the order its loader
        /// expects.
        /// </summary>
        public static byte[] EncodeIDXGIFACTORY1_SETPRIVATEDATAINTERFACE(IDXGIFACTORY1_SETPRIVATEDATAINTERFACE in_pObject)
        {
            byte[] payload = new byte[in_pObject.EncodeSize];

            MemoryStream ms = new MemoryStream(payload, 0, payload.Length);
            BinaryWriter writer = new BinaryWriter(ms);
            writer.Write((ulong)in_pObject.ParentId);
            writer.Write((ulong)in_pObject.ObjectId);
            writer.Write(in_pObject.Return);
            EncodeGUID(writer, in_pObject.Name);
            writer.Write((ulong)in_pObject.pUnknown);
            return payload;
        }
    }
}
