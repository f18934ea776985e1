/*
 * Converts per-call records for swap-chain methods to and from flat little-endian byte arrays
 * through static Load and Encode methods. Every record starts with the same header: ParentId and
 * ObjectId as 8-byte unsigned values, then Return, after which the method-specific fields follow
 * in a fixed order. Loaders wrap the input array in a MemoryStream and BinaryReader and read
 * fields in exactly the order the matching encoder writes them, so the two sides must be changed
 * together. Optional values are preceded by a one-byte presence flag and are read or written only
 * when that flag is true. Encoders write into an array sized by the record's EncodeSize, which has
 * to match the bytes the writer emits.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Imaging;
using ThreeD;
namespace Database.Liaisons.DXGI
{
    public partial class DXGIPayloadLoader
    {
        #region IDXGISWAPCHAIN
        #region IDXGISWAPCHAIN_ADDREF
        /// <summary>
        /// Decodes an AddRef record, which is only the common header. ParentId and ObjectId are
        /// read as 64-bit values into locals and then narrowed to uint, because the fields are
        /// 32-bit while the stream keeps them at 8 bytes each; the encoder widens them back, so ids
        /// that fit in 32 bits round-trip unchanged. A null array throws on in_Data.Length before
        /// any reading, and bytes left after Return are ignored because the position is never
        /// checked.
        /// </summary>
        public static IDXGISWAPCHAIN_ADDREF LoadIDXGISWAPCHAIN_ADDREF(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);
            IDXGISWAPCHAIN_ADDREF Result = new IDXGISWAPCHAIN_ADDREF();
            // Reading into a UInt64 local matches the 8 bytes the encoder writes; the field is
            // narrower, so it is assigned only after the cast.
            UInt64 ParentId = 0;
            Load(ref ParentId, br);
            Result.ParentId = (uint)ParentId;
            UInt64 ObjectId = 0;
            Load(ref ObjectId, br);
            Result.ObjectId = (uint)ObjectId;
            // Return follows the two ids directly; its width comes from the field's type and the
            // Load overload chosen for it, and must match bw.Write in the encoder.
            Load(ref Result.Return, br);
            return Result;
        }
        /// <summary>
        /// Encodes the header-only AddRef record. Example: ParentId 5 and ObjectId 9 become bytes
        /// 05 00 00 00 00 00 00 00 then 09 00 00 00 00 00 00 00, since BinaryWriter is
        /// little-endian, followed by Return.
        /// </summary>
        public static byte[] EncodeIDXGISWAPCHAIN_ADDREF(IDXGISWAPCHAIN_ADDREF in_pObject)
        {
            // The buffer length comes from EncodeSize, not from what is written: a MemoryStream
            // over a fixed array cannot grow, so writing past its end throws
            // NotSupportedException, while unused trailing bytes stay zero.
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(data, 0, data.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            bw.Write((UInt64)in_pObject.ParentId);
            bw.Write((UInt64)in_pObject.ObjectId);
            bw.Write(in_pObject.Return);
            return data;
        }
        #endregion
        #region IDXGISWAPCHAIN_GETBUFFER
        /// <summary>
        /// Decodes GetBuffer: after the header come the Buffer index, the interface GUID riid and
        /// the ppSurface handle stored as 8 bytes and narrowed to uint. The order Buffer, riid,
        /// ppSurface mirrors EncodeIDXGISWAPCHAIN_GETBUFFER; swapping any two reads shifts every
        /// later field.
        /// </summary>
        public static IDXGISWAPCHAIN_GETBUFFER LoadIDXGISWAPCHAIN_GETBUFFER(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);
            IDXGISWAPCHAIN_GETBUFFER Result = new IDXGISWAPCHAIN_GETBUFFER();
            UInt64 ParentId = 0;
            Load(ref ParentId, br);
            Result.ParentId = (uint)ParentId;
            UInt64 ObjectId = 0;
            Load(ref ObjectId, br);
            Result.ObjectId = (uint)ObjectId;
            Load(ref Result.Return, br);
            Load(ref Result.Buffer, br);
            // LoadGUID advances the shared reader past the GUID, so ppSurface is read from the
            // bytes right after it.
            Result.riid = LoadGUID(br);
            UInt64 ppSurface = 0;
            Load(ref ppSurface, br);
            Result.ppSurface = (uint)ppSurface;

            return Result;
        }
        /// <summary>
        /// Writes the same sequence the loader expects; EncodeSize must cover the header, Buffer,
        /// whatever EncodeGUID writes and the 8-byte ppSurface.
        /// </summary>
        public static byte[] EncodeIDXGISWAPCHAIN_GETBUFFER(IDXGISWAPCHAIN_GETBUFFER in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(data, 0, data.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            bw.Write((UInt64)in_pObject.ParentId);
            bw.Write((UInt64)in_pObject.ObjectId);
            bw.Write(in_pObject.Return);
            bw.Write(in_pObject.Buffer);
            EncodeGUID(bw, in_pObject.riid);
            bw.Write((UInt64)in_pObject.ppSurface);
            return data;
        }
        #endregion
        #region IDXGISWAPCHAIN_GETCONTAININGOUTPUT
        /// <summary>
        /// Decodes GetContainingOutput: the header plus one output handle, kept as 8 bytes in the
        /// stream and narrowed to the uint field.
        /// </summary>
        public static IDXGISWAPCHAIN_GETCONTAININGOUTPUT LoadIDXGISWAPCHAIN_GETCONTAININGOUTPUT(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);
            IDXGISWAPCHAIN_GETCONTAININGOUTPUT Result = new IDXGISWAPCHAIN_GETCONTAININGOUTPUT();
            UInt64 ParentId = 0;
            Load(ref ParentId, br);
            Result.ParentId = (uint)ParentId;
            UInt64 ObjectId = 0;
            Load(ref ObjectId, br);
            Result.ObjectId = (uint)ObjectId;
            Load(ref Result.Return, br);
            UInt64 ppOutput = 0;
            Load(ref ppOutput, br);
            Result.ppOutput = (uint)ppOutput;

            return Result;
        }
        public static byte[] EncodeIDXGISWAPCHAIN_GETCONTAININGOUTPUT(IDXGISWAPCHAIN_GETCONTAININGOUTPUT in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(data, 0, data.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            bw.Write((UInt64)in_pObject.ParentId);
            bw.Write((UInt64)in_pObject.ObjectId);
            bw.Write(in_pObject.Return);
            // ppOutput is widened to UInt64 so the record keeps the 8-byte slot the loader reads.
            bw.Write((UInt64)in_pObject.ppOutput);
            return data;
        }
        #endregion
        #region IDXGISWAPCHAIN_GETDESC
        /// <summary>
        /// Decodes GetDesc, whose description is optional. A presence byte follows Return;
        /// ReadBoolean treats any nonzero byte as true, and only then does LoadDXGI_SWAP_CHAIN_DESC
        /// consume the description. When the flag is false, pDesc keeps whatever the record's
        /// constructor gave it.
        /// </summary>
        public static IDXGISWAPCHAIN_GETDESC LoadIDXGISWAPCHAIN_GETDESC(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);
            IDXGISWAPCHAIN_GETDESC Result = new IDXGISWAPCHAIN_GETDESC();
            UInt64 ParentId = 0;
            Load(ref ParentId, br);
            Result.ParentId = (uint)ParentId;
            UInt64 ObjectId = 0;
            Load(ref ObjectId, br);
            Result.ObjectId = (uint)ObjectId;
            Load(ref Result.Return, br);
            // ReadBoolean throws EndOfStreamException if the buffer ends right after Return, so a
            // record must carry this byte even when no description follows.
            Result.bpDescPtr = br.ReadBoolean();
            if (Result.bpDescPtr)
            {
                Result.pDesc = LoadDXGI_SWAP_CHAIN_DESC(br);
            }

            return Result;
        }
        /// <summary>
        /// Example: with bpDescPtr false the bytes after Return are a single 00 and nothing else;
        /// with it true they are 01 followed by the description from EncodeDXGI_SWAP_CHAIN_DESC.
        /// EncodeSize has to account for the same choice.
        /// </summary>
        public static byte[] EncodeIDXGISWAPCHAIN_GETDESC(IDXGISWAPCHAIN_GETDESC in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(data, 0, data.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            bw.Write((UInt64)in_pObject.ParentId);
            bw.Write((UInt64)in_pObject.ObjectId);
            bw.Write(in_pObject.Return);
            bw.Write(in_pObject.bpDescPtr);
            // Guarding on the flag keeps the layout in step with the loader, which reads the
            // description only after it sees a true byte.
            if (in_pObject.bpDescPtr)
            {
                EncodeDXGI_SWAP_CHAIN_DESC(bw, in_pObject.pDesc);
            }
            return data;
        }
        #endregion
        #region IDXGISWAPCHAIN_GETDEVICE
        /// <summary>
        /// Decodes GetDevice: header, the requested interface GUID, then the device handle read as
        /// 8 bytes and narrowed to uint.
        /// </summary>
        public static IDXGISWAPCHAIN_GETDEVICE LoadIDXGISWAPCHAIN_GETDEVICE(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);
            IDXGISWAPCHAIN_GETDEVICE Result = new IDXGISWAPCHAIN_GETDEVICE();
            UInt64 ParentId = 0;
            Load(ref ParentId, br);
            Result.ParentId = (uint)ParentId;
            UInt64 ObjectId = 0;
            Load(ref ObjectId, br);
            Result.ObjectId = (uint)ObjectId;
            Load(ref Result.Return, br);
            Result.riid = LoadGUID(br);
            UInt64 ppDevice = 0;
            Load(ref ppDevice, br);
            Result.ppDevice = (uint)ppDevice;

            return Result;
        }
        /// <summary>
        /// Same layout as GetParent and QueryInterface: a GUID, then an 8-byte handle after the
        /// header.
        /// </summary>
        public static byte[] EncodeIDXGISWAPCHAIN_GETDEVICE(IDXGISWAPCHAIN_GETDEVICE in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(data, 0, data.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            bw.Write((UInt64)in_pObject.ParentId);
            bw.Write((UInt64)in_pObject.ObjectId);
            bw.Write(in_pObject.Return);
            EncodeGUID(bw, in_pObject.riid);
            bw.Write((UInt64)in_pObject.ppDevice);
            return data;
        }
        #endregion
        #region IDXGISWAPCHAIN_GETFRAMESTATISTICS
        /// <summary>
        /// Decodes GetFrameStatistics: as in GetDesc, a presence byte after Return decides whether
        /// LoadDXGI_FRAME_STATISTICS reads a statistics block; otherwise pStats is left unset and
        /// the record ends at the flag.
        /// </summary>
        public static IDXGISWAPCHAIN_GETFRAMESTATISTICS LoadIDXGISWAPCHAIN_GETFRAMESTATISTICS(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);
            IDXGISWAPCHAIN_GETFRAMESTATISTICS Result = new IDXGISWAPCHAIN_GETFRAMESTATISTICS();
            UInt64 ParentId = 0;
            Load(ref ParentId, br);
            Result.ParentId = (uint)ParentId;
            UInt64 ObjectId = 0;
            Load(ref ObjectId, br);
            Result.ObjectId = (uint)ObjectId;
            Load(ref Result.Return, br);
            Result.bpStatsPtr = br.ReadBoolean();
            if (Result.bpStatsPtr)
            {
                Result.pStats = LoadDXGI_FRAME_STATISTICS(br);
            }

            return Result;
        }
        /// <summary>
        /// Writes the flag byte, then the statistics only when the flag is true, matching the
        /// loader's branch.
        /// </summary>
        public static byte[] EncodeIDXGISWAPCHAIN_GETFRAMESTATISTICS(IDXGISWAPCHAIN_GETFRAMESTATISTICS in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(data, 0, data.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            bw.Write((UInt64)in_pObject.ParentId);
            bw.Write((UInt64)in_pObject.ObjectId);
            bw.Write(in_pObject.Return);
            bw.Write(in_pObject.bpStatsPtr);
            if (in_pObject.bpStatsPtr)
            {
                EncodeDXGI_FRAME_STATISTICS(bw, in_pObject.pStats);
            }
            return data;
        }
        #endregion
        #region IDXGISWAPCHAIN_GETFULLSCREENSTATE
        /// <summary>
        /// Decodes GetFullscreenState, where an optional value sits in the middle of the record.
        /// The ppTarget handle is always present and comes after the optional pFullscreen, so its
        /// offset depends on the flag: with the flag false ppTarget starts one byte after Return;
        /// with it true it starts after the flag byte plus pFullscreen.
        /// </summary>
        public static IDXGISWAPCHAIN_GETFULLSCREENSTATE LoadIDXGISWAPCHAIN_GETFULLSCREENSTATE(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);
            IDXGISWAPCHAIN_GETFULLSCREENSTATE Result = new IDXGISWAPCHAIN_GETFULLSCREENSTATE();
            UInt64 ParentId = 0;
            Load(ref ParentId, br);
            Result.ParentId = (uint)ParentId;
            UInt64 ObjectId = 0;
            Load(ref ObjectId, br);
            Result.ObjectId = (uint)ObjectId;
            Load(ref Result.Return, br);
            Result.bpFullscreenPtr = br.ReadBoolean();
            if (Result.bpFullscreenPtr)
            {
                Load(ref Result.pFullscreen, br);
            }
            // This read runs whether or not pFullscreen was present; moving it inside the if would
            // misread records whose flag is false.
            UInt64 ppTarget = 0;
            Load(ref ppTarget, br);
            Result.ppTarget = (uint)ppTarget;

            return Result;
        }
        /// <summary>
        /// The flag, the optional pFullscreen and the always-present ppTarget are written in the
        /// order the loader reads them; ppTarget stays outside the if so both layouts end with it.
        /// </summary>
        public static byte[] EncodeIDXGISWAPCHAIN_GETFULLSCREENSTATE(IDXGISWAPCHAIN_GETFULLSCREENSTATE in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(data, 0, data.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            bw.Write((UInt64)in_pObject.ParentId);
            bw.Write((UInt64)in_pObject.ObjectId);
            bw.Write(in_pObject.Return);
            bw.Write(in_pObject.bpFullscreenPtr);
            if (in_pObject.bpFullscreenPtr)
            {
                bw.Write(in_pObject.pFullscreen);
            }
            bw.Write((UInt64)in_pObject.ppTarget);
            return data;
        }
        #endregion
        #region IDXGISWAPCHAIN_GETLASTPRESENTCOUNT
        /// <summary>
        /// Decodes GetLastPresentCount: header, presence byte, and the count only when that byte is
        /// nonzero.
        /// </summary>
        public static IDXGISWAPCHAIN_GETLASTPRESENTCOUNT LoadIDXGISWAPCHAIN_GETLASTPRESENTCOUNT(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);
            IDXGISWAPCHAIN_GETLASTPRESENTCOUNT Result = new IDXGISWAPCHAIN_GETLASTPRESENTCOUNT();
            UInt64 ParentId = 0;
            Load(ref ParentId, br);
            Result.ParentId = (uint)ParentId;
            UInt64 ObjectId = 0;
            Load(ref ObjectId, br);
            Result.ObjectId = (uint)ObjectId;
            Load(ref Result.Return, br);
            Result.bpLastPresentCountPtr = br.ReadBoolean();
            if (Result.bpLastPresentCountPtr)
            {
                Load(ref Result.pLastPresentCount, br);
            }

            return Result;
        }
        /// <summary>
        /// Mirror of the loader: the count is written only after a true flag, so a false flag makes
        /// the record end at that byte.
        /// </summary>
        public static byte[] EncodeIDXGISWAPCHAIN_GETLASTPRESENTCOUNT(IDXGISWAPCHAIN_GETLASTPRESENTCOUNT in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(data, 0, data.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            bw.Write((UInt64)in_pObject.ParentId);
            bw.Write((UInt64)in_pObject.ObjectId);
            bw.Write(in_pObject.Return);
            bw.Write(in_pObject.bpLastPresentCountPtr);
            if (in_pObject.bpLastPresentCountPtr)
            {
                bw.Write(in_pObject.pLastPresentCount);
            }
            return data;
        }
        #endregion
        #region IDXGISWAPCHAIN_GETPARENT
        /// <summary>
        /// Decodes GetParent: header, riid GUID, then the parent handle stored as 8 bytes and
        /// narrowed to uint.
        /// </summary>
        public static IDXGISWAPCHAIN_GETPARENT LoadIDXGISWAPCHAIN_GETPARENT(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);
            IDXGISWAPCHAIN_GETPARENT Result = new IDXGISWAPCHAIN_GETPARENT();
            UInt64 ParentId = 0;
            Load(ref ParentId, br);
            Result.ParentId = (uint)ParentId;
            UInt64 ObjectId = 0;
            Load(ref ObjectId, br);
            Result.ObjectId = (uint)ObjectId;
            Load(ref Result.Return, br);
            Result.riid = LoadGUID(br);
            UInt64 ppParent = 0;
            Load(ref ppParent, br);
            Result.ppParent = (uint)ppParent;

            return Result;
        }
        /// <summary>
        /// GUID first, then the handle widened to UInt64, the order LoadIDXGISWAPCHAIN_GETPARENT
        /// reads.
        /// </summary>
        public static byte[] EncodeIDXGISWAPCHAIN_GETPARENT(IDXGISWAPCHAIN_GETPARENT in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(data, 0, data.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            bw.Write((UInt64)in_pObject.ParentId);
            bw.Write((UInt64)in_pObject.ObjectId);
            bw.Write(in_pObject.Return);
            EncodeGUID(bw, in_pObject.riid);
            bw.Write((UInt64)in_pObject.ppParent);
            return data;
        }
        #endregion
        #region IDXGISWAPCHAIN_GETPRIVATEDATA
        /// <summary>
        /// Decodes GetPrivateData, which has two independent optional fields after the Name GUID.
        /// Each has its own presence byte read right before it, giving four layouts: for example,
        /// size flag true and data flag false reads 01, pDataSize, 00, and stops.
        /// </summary>
        public static IDXGISWAPCHAIN_GETPRIVATEDATA LoadIDXGISWAPCHAIN_GETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);
            IDXGISWAPCHAIN_GETPRIVATEDATA Result = new IDXGISWAPCHAIN_GETPRIVATEDATA();
            UInt64 ParentId = 0;
            Load(ref ParentId, br);
            Result.ParentId = (uint)ParentId;
            UInt64 ObjectId = 0;
            Load(ref ObjectId, br);
            Result.ObjectId = (uint)ObjectId;
            Load(ref Result.Return, br);
            Result.Name = LoadGUID(br);
            Result.bpDataSizePtr = br.ReadBoolean();
            if (Result.bpDataSizePtr)
            {
                Load(ref Result.pDataSize, br);
            }
            // The second flag is read after the first group whether or not pDataSize was present,
            // so it always sits directly after that group.
            Result.bpDataPtr = br.ReadBoolean();
            if (Result.bpDataPtr)
            {
                Load(ref Result.pData, br);
            }

            return Result;
        }
        /// <summary>
        /// Writes both flag/value groups in the same order as the loader; EncodeSize must reflect
        /// which values are present.
        /// </summary>
        public static byte[] EncodeIDXGISWAPCHAIN_GETPRIVATEDATA(IDXGISWAPCHAIN_GETPRIVATEDATA in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(data, 0, data.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            bw.Write((UInt64)in_pObject.ParentId);
            bw.Write((UInt64)in_pObject.ObjectId);
            bw.Write(in_pObject.Return);
            EncodeGUID(bw, in_pObject.Name);
            bw.Write(in_pObject.bpDataSizePtr);
            if (in_pObject.bpDataSizePtr)
            {
                bw.Write(in_pObject.pDataSize);
            }
            // This flag is written unconditionally, like its read in the loader, so the data group
            // is found even when no size was written.
            bw.Write(in_pObject.bpDataPtr);
            if (in_pObject.bpDataPtr)
            {
                bw.Write(in_pObject.pData);
            }
            return data;
        }
        #endregion
        #region IDXGISWAPCHAIN_PRESENT
        /// <summary>
        /// Decodes Present: header followed by SyncInterval and Flags, each read by the Load
        /// overload for its field type, with no optional parts.
        /// </summary>
        public static IDXGISWAPCHAIN_PRESENT LoadIDXGISWAPCHAIN_PRESENT(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);
            IDXGISWAPCHAIN_PRESENT Result = new IDXGISWAPCHAIN_PRESENT();
            UInt64 ParentId = 0;
            Load(ref ParentId, br);
            Result.ParentId = (uint)ParentId;
            UInt64 ObjectId = 0;
            Load(ref ObjectId, br);
            Result.ObjectId = (uint)ObjectId;
            Load(ref Result.Return, br);
            Load(ref Result.SyncInterval, br);
            Load(ref Result.Flags, br);

            return Result;
        }
        /// <summary>
        /// SyncInterval precedes Flags as in the loader; BinaryWriter picks the write width from
        /// each field's type.
        /// </summary>
        public static byte[] EncodeIDXGISWAPCHAIN_PRESENT(IDXGISWAPCHAIN_PRESENT in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(data, 0, data.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            bw.Write((UInt64)in_pObject.ParentId);
            bw.Write((UInt64)in_pObject.ObjectId);
            bw.Write(in_pObject.Return);
            bw.Write(in_pObject.SyncInterval);
            bw.Write(in_pObject.Flags);
            return data;
        }
        #endregion
        #region IDXGISWAPCHAIN_QUERYINTERFACE
        /// <summary>
        /// Decodes QueryInterface: header, the requested riid, then the returned object handle as 8
        /// bytes narrowed to uint.
        /// </summary>
        public static IDXGISWAPCHAIN_QUERYINTERFACE LoadIDXGISWAPCHAIN_QUERYINTERFACE(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);
            IDXGISWAPCHAIN_QUERYINTERFACE Result = new IDXGISWAPCHAIN_QUERYINTERFACE();
            UInt64 ParentId = 0;
            Load(ref ParentId, br);
            Result.ParentId = (uint)ParentId;
            UInt64 ObjectId = 0;
            Load(ref ObjectId, br);
            Result.ObjectId = (uint)ObjectId;
            Load(ref Result.Return, br);
            Result.riid = LoadGUID(br);
            UInt64 ppvObject = 0;
            Load(ref ppvObject, br);
            Result.ppvObject = (uint)ppvObject;

            return Result;
        }
        /// <summary>
        /// Same GUID-then-handle layout as GetParent and GetDevice.
        /// </summary>
        public static byte[] EncodeIDXGISWAPCHAIN_QUERYINTERFACE(IDXGISWAPCHAIN_QUERYINTERFACE in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(data, 0, data.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            bw.Write((UInt64)in_pObject.ParentId);
            bw.Write((UInt64)in_pObject.ObjectId);
            bw.Write(in_pObject.Return);
            EncodeGUID(bw, in_pObject.riid);
            bw.Write((UInt64)in_pObject.ppvObject);
            return data;
        }
        #endregion
        #region IDXGISWAPCHAIN_RELEASE
        /// <summary>
        /// Decodes Release, which, like AddRef, carries only the shared header.
        /// </summary>
        public static IDXGISWAPCHAIN_RELEASE LoadIDXGISWAPCHAIN_RELEASE(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);
            IDXGISWAPCHAIN_RELEASE Result = new IDXGISWAPCHAIN_RELEASE();
            UInt64 ParentId = 0;
            Load(ref ParentId, br);
            Result.ParentId = (uint)ParentId;
            UInt64 ObjectId = 0;
            Load(ref ObjectId, br);
            Result.ObjectId = (uint)ObjectId;
            Load(ref Result.Return, br);

            return Result;
        }
        /// <summary>
        /// Header only: two 8-byte ids, then Return.
        /// </summary>
        public static byte[] EncodeIDXGISWAPCHAIN_RELEASE(IDXGISWAPCHAIN_RELEASE in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(data, 0, data.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            bw.Write((UInt64)in_pObject.ParentId);
            bw.Write((UInt64)in_pObject.ObjectId);
            bw.Write(in_pObject.Return);
            return data;
        }
        #endregion
        #region IDXGISWAPCHAIN_RESIZEBUFFERS
        /// <summary>
        /// Decodes ResizeBuffers: after the header come BufferCount, Width, Height, the format and
        /// SwapChainFlags, in that fixed order.
        /// </summary>
        public static IDXGISWAPCHAIN_RESIZEBUFFERS LoadIDXGISWAPCHAIN_RESIZEBUFFERS(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);
            IDXGISWAPCHAIN_RESIZEBUFFERS Result = new IDXGISWAPCHAIN_RESIZEBUFFERS();
            UInt64 ParentId = 0;
            Load(ref ParentId, br);
            Result.ParentId = (uint)ParentId;
            UInt64 ObjectId = 0;
            Load(ref ObjectId, br);
            Result.ObjectId = (uint)ObjectId;
            Load(ref Result.Return, br);
            Load(ref Result.BufferCount, br);
            Load(ref Result.Width, br);
            Load(ref Result.Height, br);
            // The format is stored as a raw 32-bit unsigned value and cast to the DXGI_FORMAT
            // enum; the cast accepts any value, including ones with no named member.
            Result.NewFormat = (DXGI_FORMAT)br.ReadUInt32();
            Load(ref Result.SwapChainFlags, br);

            return Result;
        }
        /// <summary>
        /// Example tail after Return: BufferCount, Width, Height, then NewFormat as 4 little-endian
        /// bytes, then SwapChainFlags.
        /// </summary>
        public static byte[] EncodeIDXGISWAPCHAIN_RESIZEBUFFERS(IDXGISWAPCHAIN_RESIZEBUFFERS in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(data, 0, data.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            bw.Write((UInt64)in_pObject.ParentId);
            bw.Write((UInt64)in_pObject.ObjectId);
            bw.Write(in_pObject.Return);
            bw.Write(in_pObject.BufferCount);
            bw.Write(in_pObject.Width);
            bw.Write(in_pObject.Height);
            // Casting to uint fixes the format at 4 bytes whatever the enum's underlying type,
            // matching ReadUInt32 in the loader.
            bw.Write((uint)in_pObject.NewFormat);
            bw.Write(in_pObject.SwapChainFlags);
            return data;
        }
        #endregion
        #region IDXGISWAPCHAIN_RESIZETARGET
        /// <summary>
        /// Decodes ResizeTarget: a presence byte after Return, then a mode description read by
        /// LoadDXGI_MODE_DESC only if the byte is nonzero.
        /// </summary>
        public static IDXGISWAPCHAIN_RESIZETARGET LoadIDXGISWAPCHAIN_RESIZETARGET(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);
            IDXGISWAPCHAIN_RESIZETARGET Result = new IDXGISWAPCHAIN_RESIZETARGET();
            UInt64 ParentId = 0;
            Load(ref ParentId, br);
            Result.ParentId = (uint)ParentId;
            UInt64 ObjectId = 0;
            Load(ref ObjectId, br);
            Result.ObjectId = (uint)ObjectId;
            Load(ref Result.Return, br);
            Result.bpNewTargetParametersPtr = br.ReadBoolean();
            if (Result.bpNewTargetParametersPtr)
            {
                Result.pNewTargetParameters = LoadDXGI_MODE_DESC(br);
            }
            return Result;
        }
        /// <summary>
        /// Writes the flag and, only when it is true, the mode description through
        /// EncodeDXGI_MODE_DESC.
        /// </summary>
        public static byte[] EncodeIDXGISWAPCHAIN_RESIZETARGET(IDXGISWAPCHAIN_RESIZETARGET in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(data, 0, data.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            bw.Write((UInt64)in_pObject.ParentId);
            bw.Write((UInt64)in_pObject.ObjectId);
            bw.Write(in_pObject.Return);
            bw.Write(in_pObject.bpNewTargetParametersPtr);
            if (in_pObject.bpNewTargetParametersPtr)
            {
                EncodeDXGI_MODE_DESC(bw, in_pObject.pNewTargetParameters);
            }
            return data;
        }
        #endregion
        #region IDXGISWAPCHAIN_SETFULLSCREENSTATE
        /// <summary>
        /// Decodes SetFullscreenState: header, the Fullscreen value, then the target handle read as
        /// 8 bytes and narrowed to uint. Unlike GetFullscreenState there is no presence flag here,
        /// so Fullscreen is always in the stream.
        /// </summary>
        public static IDXGISWAPCHAIN_SETFULLSCREENSTATE LoadIDXGISWAPCHAIN_SETFULLSCREENSTATE(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);
            IDXGISWAPCHAIN_SETFULLSCREENSTATE Result = new IDXGISWAPCHAIN_SETFULLSCREENSTATE();
            UInt64 ParentId = 0;
            Load(ref ParentId, br);
            Result.ParentId = (uint)ParentId;
            UInt64 ObjectId = 0;
            Load(ref ObjectId, br);
            Result.ObjectId = (uint)ObjectId;
            Load(ref Result.Return, br);
            Load(ref Result.Fullscreen, br);
            UInt64 pTarget = 0;
            Load(ref pTarget, br);
            Result.pTarget = (uint)pTarget;

            return Result;
        }
        /// <summary>
        /// Fullscreen is written unconditionally, then pTarget widened to UInt64.
        /// </summary>
        public static byte[] EncodeIDXGISWAPCHAIN_SETFULLSCREENSTATE(IDXGISWAPCHAIN_SETFULLSCREENSTATE in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(data, 0, data.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            bw.Write((UInt64)in_pObject.ParentId);
            bw.Write((UInt64)in_pObject.ObjectId);
            bw.Write(in_pObject.Return);
            bw.Write(in_pObject.Fullscreen);
            bw.Write((UInt64)in_pObject.pTarget);
            return data;
        }
        #endregion
        #region IDXGISWAPCHAIN_SETPRIVATEDATA
        /// <summary>
        /// Decodes SetPrivateData: header, Name GUID, the always-present DataSize, then a presence
        /// byte, and pData only when that byte is nonzero. DataSize is read even when pData is
        /// absent.
        /// </summary>
        public static IDXGISWAPCHAIN_SETPRIVATEDATA LoadIDXGISWAPCHAIN_SETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);
            IDXGISWAPCHAIN_SETPRIVATEDATA Result = new IDXGISWAPCHAIN_SETPRIVATEDATA();
            UInt64 ParentId = 0;
            Load(ref ParentId, br);
            Result.ParentId = (uint)ParentId;
            UInt64 ObjectId = 0;
            Load(ref ObjectId, br);
            Result.ObjectId = (uint)ObjectId;
            Load(ref Result.Return, br);
            Result.Name = LoadGUID(br);
            Load(ref Result.DataSize, br);
            Result.bpDataPtr = br.ReadBoolean();
            if (Result.bpDataPtr)
            {
                Load(ref Result.pData, br);
            }

            return Result;
        }
        /// <summary>
        /// DataSize is written before the flag regardless of whether data follows, keeping the
        /// loader's offsets.
        /// </summary>
        public static byte[] EncodeIDXGISWAPCHAIN_SETPRIVATEDATA(IDXGISWAPCHAIN_SETPRIVATEDATA in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(data, 0, data.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            bw.Write((UInt64)in_pObject.ParentId);
            bw.Write((UInt64)in_pObject.ObjectId);
            bw.Write(in_pObject.Return);
            EncodeGUID(bw, in_pObject.Name);
            bw.Write(in_pObject.DataSize);
            bw.Write(in_pObject.bpDataPtr);
            if (in_pObject.bpDataPtr)
            {
                bw.Write(in_pObject.pData);
            }
            return data;
        }
        #endregion
        #region IDXGISWAPCHAIN_SETPRIVATEDATAINTERFACE
        /// <summary>
        /// Decodes SetPrivateDataInterface: header, Name GUID, then the pUnknown handle stored as 8
        /// bytes and narrowed to uint.
        /// </summary>
        public static IDXGISWAPCHAIN_SETPRIVATEDATAINTERFACE LoadIDXGISWAPCHAIN_SETPRIVATEDATAINTERFACE(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);
            IDXGISWAPCHAIN_SETPRIVATEDATAINTERFACE Result = new IDXGISWAPCHAIN_SETPRIVATEDATAINTERFACE();
            UInt64 ParentId = 0;
            Load(ref ParentId, br);
            Result.ParentId = (uint)ParentId;
            UInt64 ObjectId = 0;
            Load(ref ObjectId, br);
            Result.ObjectId = (uint)ObjectId;
            Load(ref Result.Return, br);
            Result.Name = LoadGUID(br);
            UInt64 pUnknown = 0;
            Load(ref pUnknown, br);
            Result.pUnknown = (uint)pUnknown;

            return Result;
        }
        #endregion
        #endregion
        #region IDXGISWAPCHAIN1
        #region IDXGISWAPCHAIN1_SETROTATION
        /// <summary>
        /// Encodes SetRotation: the header followed by Rotation cast to uint, so the rotation
        /// occupies 4 little-endian bytes; EncodeSize must equal the 16 id bytes, the Return bytes
        /// and these 4.
        /// </summary>
        public static byte[] EncodeIDXGISWAPCHAIN1_SETROTATION(IDXGISWAPCHAIN1_SETROTATION in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(data, 0, data.Length);
            BinaryWriter bw = new BinaryWriter(ms);
            bw.Write((UInt64)in_pObject.ParentId);
            bw.Write((UInt64)in_pObject.ObjectId);
            bw.Write(in_pObject.Return);
            bw.Write((uint)in_pObject.Rotation);
            return data;
        }
        #endregion
        #endregion
    }
}
