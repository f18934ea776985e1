/*
 * Converts recorded factory method calls between record objects and flat byte arrays. Each Load
 * method wraps the incoming array in its own reader, fills a new record field by field and returns
 * it. Each Encode method writes the same fields in the same order into an array sized by the
 * record's EncodeSize. Every layout starts with two 8-byte ids; most follow with the Return value
 * and then the call's arguments. An argument that may be absent is preceded by a one-byte presence
 * flag. The shared helpers (Load, LoadGUID, EncodeGUID and the swap chain description codecs) all
 * advance the one reader or writer passed to them.
 */
using System;
using System.IO;

namespace Database.Liaisons.DXGI
{
    // This class is used for loading and encoding DXGI payloads.
    public partial class DXGIPayloadLoader
    {
        /// <summary>
        /// Serializes an event-based occlusion registration as ids, Return, hEvent, then the
        /// optional cookie. This order must match the Load counterpart byte for byte, because the
        /// reader has no field tags to resynchronize on.
        /// </summary>
        public static byte[] EncodeIDXGIFACTORY2_REGISTEROCCLUSIONSTATUSEVENT(IDXGIFACTORY2_REGISTEROCCLUSIONSTATUSEVENT in_pObject)
        {
            // EncodeSize must cover every byte written below, including the flag byte and the
            // cookie when present; the array is not grown afterward.
            byte[] pData = new byte[in_pObject.EncodeSize];
            // This MemoryStream constructor wraps pData at a fixed size, so writes go straight
            // into the returned array. Writing past EncodeSize throws NotSupportedException; if
            // fewer bytes are written, the tail stays zero.
            MemoryStream memStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter writer = new BinaryWriter(memStream);

            // Both ids go through a ulong local so each occupies exactly 8 bytes on the wire,
            // whatever the record's own field type is.
            ulong ulParentId = in_pObject.ParentId;
            writer.Write(ulParentId);
            ulong ulObjectId = in_pObject.ObjectId;
            writer.Write(ulObjectId);
            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.hEvent);
            // BinaryWriter stores a bool as a single byte, 1 or 0; the loader reads this byte to
            // decide whether a cookie value follows.
            writer.Write((bool)in_pObject.bpdwCookiePtr);
            // When the flag is false the cookie is omitted entirely, so that record encodes
            // shorter by the cookie's width.
            if (in_pObject.bpdwCookiePtr)
            {
                writer.Write(in_pObject.pdwCookie);
            }
            // The array itself is returned; the stream and writer only served as a cursor over it.
            return pData;
        }

        /// <summary>
        /// Rebuilds a window-based occlusion registration from bytes produced by the matching
        /// Encode method. Reading starts at offset 0 and walks the fields in encode order.
        /// </summary>
        public static IDXGIFACTORY2_REGISTEROCCLUSIONSTATUSWINDOW LoadIDXGIFACTORY2_REGISTEROCCLUSIONSTATUSWINDOW(byte[] in_Data)
        {
            // The reader covers the whole array; trailing bytes beyond the last field are simply
            // left unread.
            MemoryStream memStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memStream);
            IDXGIFACTORY2_REGISTEROCCLUSIONSTATUSWINDOW new_obj = new IDXGIFACTORY2_REGISTEROCCLUSIONSTATUSWINDOW();
            {
            // Each id is read into its own block-scoped ulong so the same local name can be reused
            // for the next 8-byte field.
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            // The cast keeps only the low 32 bits of the 8-byte value; for example, 0x1_0000_0005
            // on the wire loads as 5.
            new_obj.ParentId = (uint)loadUInt64;
            }
            {
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ObjectId = (uint)loadUInt64;
            }

            // With the two 8-byte ids consumed, Return is read starting at offset 16.
            Load(ref new_obj.Return, reader);

            // WindowHandle comes before wMsg, mirroring the writer; swapping them would misassign
            // both values without any error.
            Load(ref new_obj.WindowHandle, reader);
            Load(ref new_obj.wMsg, reader);
            // ReadBoolean consumes one byte and treats any nonzero value as true. At the end of
            // the stream it throws EndOfStreamException.
            new_obj.bpdwCookiePtr = reader.ReadBoolean();
            // When the flag is false, pdwCookie keeps whatever the new record's constructor gave
            // it, and no bytes are consumed.
            if (new_obj.bpdwCookiePtr)
            {
                Load(ref new_obj.pdwCookie, reader);
            }
            return new_obj;
        }

        /// <summary>
        /// Writes the window-based registration in the exact order
        /// LoadIDXGIFACTORY2_REGISTEROCCLUSIONSTATUSWINDOW reads it: ids, Return, WindowHandle,
        /// wMsg, flag and optional cookie.
        /// </summary>
        public static byte[] EncodeIDXGIFACTORY2_REGISTEROCCLUSIONSTATUSWINDOW(IDXGIFACTORY2_REGISTEROCCLUSIONSTATUSWINDOW in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream memStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter writer = new BinaryWriter(memStream);

            ulong ulParentId = in_pObject.ParentId;
            writer.Write(ulParentId);
            ulong ulObjectId = in_pObject.ObjectId;
            writer.Write(ulObjectId);
            writer.Write(in_pObject.Return);
            // The handle and message are written unconditionally; only the cookie depends on the
            // presence flag.
            writer.Write(in_pObject.WindowHandle);
            writer.Write(in_pObject.wMsg);
            writer.Write((bool)in_pObject.bpdwCookiePtr);
            if (in_pObject.bpdwCookiePtr)
            {
                writer.Write(in_pObject.pdwCookie);
            }
            return pData;
        }

        /// <summary>
        /// Loads an event-based stereo registration, which has the same field sequence as the
        /// occlusion event record: ids, Return, hEvent, then the flag-guarded cookie.
        /// </summary>
        public static IDXGIFACTORY2_REGISTERSTEREOSTATUSEVENT LoadIDXGIFACTORY2_REGISTERSTEREOSTATUSEVENT(byte[] in_Data)
        {
            MemoryStream memStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memStream);
            IDXGIFACTORY2_REGISTERSTEREOSTATUSEVENT new_obj = new IDXGIFACTORY2_REGISTERSTEREOSTATUSEVENT();
            {
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ParentId = (uint)loadUInt64;
            }
            {
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ObjectId = (uint)loadUInt64;
            }

            Load(ref new_obj.Return, reader);

            // hEvent is read unconditionally right after Return, so the presence flag sits at a
            // fixed offset once the sizes of Return and hEvent are known.
            Load(ref new_obj.hEvent, reader);
            new_obj.bpdwCookiePtr = reader.ReadBoolean();
            if (new_obj.bpdwCookiePtr)
            {
                Load(ref new_obj.pdwCookie, reader);
            }
            return new_obj;
        }

        /// <summary>
        /// Mirrors the stereo event loader: ids, Return, hEvent, one flag byte, then the cookie
        /// only if the flag is set.
        /// </summary>
        public static byte[] EncodeIDXGIFACTORY2_REGISTERSTEREOSTATUSEVENT(IDXGIFACTORY2_REGISTERSTEREOSTATUSEVENT in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream memStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter writer = new BinaryWriter(memStream);

            ulong ulParentId = in_pObject.ParentId;
            writer.Write(ulParentId);
            ulong ulObjectId = in_pObject.ObjectId;
            writer.Write(ulObjectId);
            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.hEvent);
            writer.Write((bool)in_pObject.bpdwCookiePtr);
            if (in_pObject.bpdwCookiePtr)
            {
                writer.Write(in_pObject.pdwCookie);
            }
            return pData;
        }

        /// <summary>
        /// Loads a window-based stereo registration, which is laid out like the occlusion window
        /// record, with WindowHandle and wMsg between Return and the cookie flag.
        /// </summary>
        public static IDXGIFACTORY2_REGISTERSTEREOSTATUSWINDOW LoadIDXGIFACTORY2_REGISTERSTEREOSTATUSWINDOW(byte[] in_Data)
        {
            MemoryStream memStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memStream);
            IDXGIFACTORY2_REGISTERSTEREOSTATUSWINDOW new_obj = new IDXGIFACTORY2_REGISTERSTEREOSTATUSWINDOW();
            {
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ParentId = (uint)loadUInt64;
            }
            {
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ObjectId = (uint)loadUInt64;
            }

            Load(ref new_obj.Return, reader);

            Load(ref new_obj.WindowHandle, reader);
            Load(ref new_obj.wMsg, reader);
            new_obj.bpdwCookiePtr = reader.ReadBoolean();
            if (new_obj.bpdwCookiePtr)
            {
                Load(ref new_obj.pdwCookie, reader);
            }
            return new_obj;
        }

        /// <summary>
        /// Encodes the stereo window record in the same order its loader consumes the fields.
        /// </summary>
        public static byte[] EncodeIDXGIFACTORY2_REGISTERSTEREOSTATUSWINDOW(IDXGIFACTORY2_REGISTERSTEREOSTATUSWINDOW in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream memStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter writer = new BinaryWriter(memStream);

            ulong ulParentId = in_pObject.ParentId;
            writer.Write(ulParentId);
            ulong ulObjectId = in_pObject.ObjectId;
            writer.Write(ulObjectId);
            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.WindowHandle);
            writer.Write(in_pObject.wMsg);
            writer.Write((bool)in_pObject.bpdwCookiePtr);
            if (in_pObject.bpdwCookiePtr)
            {
                writer.Write(in_pObject.pdwCookie);
            }
            return pData;
        }

        /// <summary>
        /// A release record carries no arguments, only the two ids and Return. ParentId occupies
        /// bytes 0 to 7, ObjectId bytes 8 to 15, and Return starts at byte 16.
        /// </summary>
        public static IDXGIFACTORY2_RELEASE LoadIDXGIFACTORY2_RELEASE(byte[] in_Data)
        {
            MemoryStream memStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memStream);
            IDXGIFACTORY2_RELEASE new_obj = new IDXGIFACTORY2_RELEASE();
            {
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ParentId = (uint)loadUInt64;
            }
            {
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ObjectId = (uint)loadUInt64;
            }

            Load(ref new_obj.Return, reader);

            return new_obj;
        }

        /// <summary>
        /// Writes only the two 8-byte ids and Return, so EncodeSize here is 16 plus the width of
        /// Return.
        /// </summary>
        public static byte[] EncodeIDXGIFACTORY2_RELEASE(IDXGIFACTORY2_RELEASE in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream memStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter writer = new BinaryWriter(memStream);

            ulong ulParentId = in_pObject.ParentId;
            writer.Write(ulParentId);
            ulong ulObjectId = in_pObject.ObjectId;
            writer.Write(ulObjectId);
            writer.Write(in_pObject.Return);
            return pData;
        }

        /// <summary>
        /// Loads a private data assignment: ids, Return, a GUID name, a size, then the data guarded
        /// by its own presence flag.
        /// </summary>
        public static IDXGIFACTORY2_SETPRIVATEDATA LoadIDXGIFACTORY2_SETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream memStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memStream);
            IDXGIFACTORY2_SETPRIVATEDATA new_obj = new IDXGIFACTORY2_SETPRIVATEDATA();
            {
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ParentId = (uint)loadUInt64;
            }
            {
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ObjectId = (uint)loadUInt64;
            }

            Load(ref new_obj.Return, reader);

            // LoadGUID reads from the same reader, so the fields after it start wherever the GUID
            // helper leaves the position.
            new_obj.Name = LoadGUID(reader);
            // DataSize is read unconditionally, before the presence flag, so it is present even
            // when the data itself is absent.
            Load(ref new_obj.DataSize, reader);
            // This flag governs only pData; a false value means the record ends after this byte.
            new_obj.bpDataPtr = reader.ReadBoolean();
            if (new_obj.bpDataPtr)
            {
                Load(ref new_obj.pData, reader);
            }
            return new_obj;
        }

        /// <summary>
        /// Encodes the private data record, writing DataSize before the flag in the same order the
        /// loader expects.
        /// </summary>
        public static byte[] EncodeIDXGIFACTORY2_SETPRIVATEDATA(IDXGIFACTORY2_SETPRIVATEDATA in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream memStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter writer = new BinaryWriter(memStream);

            ulong ulParentId = in_pObject.ParentId;
            writer.Write(ulParentId);
            ulong ulObjectId = in_pObject.ObjectId;
            writer.Write(ulObjectId);
            writer.Write(in_pObject.Return);
            // EncodeGUID writes through the same writer, so its byte count must be included in
            // EncodeSize.
            EncodeGUID(writer, in_pObject.Name);
            writer.Write(in_pObject.DataSize);
            writer.Write((bool)in_pObject.bpDataPtr);
            if (in_pObject.bpDataPtr)
            {
                writer.Write(in_pObject.pData);
            }
            return pData;
        }

        /// <summary>
        /// Loads an interface-valued private data assignment. The interface argument is stored as
        /// an 8-byte value rather than being flag-guarded like the plain data variant.
        /// </summary>
        public static IDXGIFACTORY2_SETPRIVATEDATAINTERFACE LoadIDXGIFACTORY2_SETPRIVATEDATAINTERFACE(byte[] in_Data)
        {
            MemoryStream memStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memStream);
            IDXGIFACTORY2_SETPRIVATEDATAINTERFACE new_obj = new IDXGIFACTORY2_SETPRIVATEDATAINTERFACE();
            {
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ParentId = (uint)loadUInt64;
            }
            {
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ObjectId = (uint)loadUInt64;
            }

            Load(ref new_obj.Return, reader);

            new_obj.Name = LoadGUID(reader);
            {
            // pUnknown travels as 8 bytes and is narrowed to its low 32 bits on load, the same as
            // the ids.
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.pUnknown = (uint)loadUInt64;
            }
            return new_obj;
        }

        /// <summary>
        /// Encodes the GUID name followed by pUnknown widened to 8 bytes, matching the loader's
        /// ulong read.
        /// </summary>
        public static byte[] EncodeIDXGIFACTORY2_SETPRIVATEDATAINTERFACE(IDXGIFACTORY2_SETPRIVATEDATAINTERFACE in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream memStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter writer = new BinaryWriter(memStream);

            ulong ulParentId = in_pObject.ParentId;
            writer.Write(ulParentId);
            ulong ulObjectId = in_pObject.ObjectId;
            writer.Write(ulObjectId);
            writer.Write(in_pObject.Return);
            EncodeGUID(writer, in_pObject.Name);
            // Widening to ulong keeps the field at a fixed 8 bytes on the wire, regardless of the
            // record's field type.
            ulong ulpUnknown = in_pObject.pUnknown;
            writer.Write(ulpUnknown);
            return pData;
        }

        /// <summary>
        /// An unregister record has no Return field, so dwCookie follows the ids directly at offset
        /// 16.
        /// </summary>
        public static IDXGIFACTORY2_UNREGISTEROCCLUSIONSTATUS LoadIDXGIFACTORY2_UNREGISTEROCCLUSIONSTATUS(byte[] in_Data)
        {
            MemoryStream memStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memStream);
            IDXGIFACTORY2_UNREGISTEROCCLUSIONSTATUS new_obj = new IDXGIFACTORY2_UNREGISTEROCCLUSIONSTATUS();
            {
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ParentId = (uint)loadUInt64;
            }
            {
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ObjectId = (uint)loadUInt64;
            }

            // This is the only field after the ids; a loader that expected Return here would read
            // dwCookie's bytes as Return.
            Load(ref new_obj.dwCookie, reader);

            return new_obj;
        }

        /// <summary>
        /// Writes the ids and dwCookie only, with no Return, so this layout differs from the
        /// registration records that carry both.
        /// </summary>
        public static byte[] EncodeIDXGIFACTORY2_UNREGISTEROCCLUSIONSTATUS(IDXGIFACTORY2_UNREGISTEROCCLUSIONSTATUS in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream memStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter writer = new BinaryWriter(memStream);

            ulong ulParentId = in_pObject.ParentId;
            writer.Write(ulParentId);
            ulong ulObjectId = in_pObject.ObjectId;
            writer.Write(ulObjectId);
            writer.Write(in_pObject.dwCookie);
            return pData;
        }

        /// <summary>
        /// Loads a stereo unregistration, laid out the same as the occlusion one: two 8-byte ids
        /// followed by dwCookie.
        /// </summary>
        public static IDXGIFACTORY2_UNREGISTERSTEREOSTATUS LoadIDXGIFACTORY2_UNREGISTERSTEREOSTATUS(byte[] in_Data)
        {
            MemoryStream memStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memStream);
            IDXGIFACTORY2_UNREGISTERSTEREOSTATUS new_obj = new IDXGIFACTORY2_UNREGISTERSTEREOSTATUS();
            {
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ParentId = (uint)loadUInt64;
            }
            {
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ObjectId = (uint)loadUInt64;
            }

            Load(ref new_obj.dwCookie, reader);

            return new_obj;
        }

        /// <summary>
        /// Encodes the stereo unregistration as two 8-byte ids and dwCookie, matching
        /// LoadIDXGIFACTORY2_UNREGISTERSTEREOSTATUS.
        /// </summary>
        public static byte[] EncodeIDXGIFACTORY2_UNREGISTERSTEREOSTATUS(IDXGIFACTORY2_UNREGISTERSTEREOSTATUS in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream memStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter writer = new BinaryWriter(memStream);

            ulong ulParentId = in_pObject.ParentId;
            writer.Write(ulParentId);
            ulong ulObjectId = in_pObject.ObjectId;
            writer.Write(ulObjectId);
            writer.Write(in_pObject.dwCookie);
            return pData;
        }

        /// <summary>
        /// Loads a reference-count increment: two ids and Return, with Return at offset 16.
        /// </summary>
        public static IDXGIFACTORY_ADDREF LoadIDXGIFACTORY_ADDREF(byte[] in_Data)
        {
            MemoryStream memStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memStream);
            IDXGIFACTORY_ADDREF new_obj = new IDXGIFACTORY_ADDREF();
            {
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ParentId = (uint)loadUInt64;
            }
            {
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ObjectId = (uint)loadUInt64;
            }

            Load(ref new_obj.Return, reader);

            return new_obj;
        }

        /// <summary>
        /// Writes the two ids and Return; EncodeSize must be exactly what these three writes need,
        /// or the tail of the array stays zero.
        /// </summary>
        public static byte[] EncodeIDXGIFACTORY_ADDREF(IDXGIFACTORY_ADDREF in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream memStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter writer = new BinaryWriter(memStream);

            ulong ulParentId = in_pObject.ParentId;
            writer.Write(ulParentId);
            ulong ulObjectId = in_pObject.ObjectId;
            writer.Write(ulObjectId);
            writer.Write(in_pObject.Return);
            return pData;
        }

        /// <summary>
        /// Loads a software adapter creation: ids, Return, the Module value, then the 8-byte output
        /// adapter value.
        /// </summary>
        public static IDXGIFACTORY_CREATESOFTWAREADAPTER LoadIDXGIFACTORY_CREATESOFTWAREADAPTER(byte[] in_Data)
        {
            MemoryStream memStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memStream);
            IDXGIFACTORY_CREATESOFTWAREADAPTER new_obj = new IDXGIFACTORY_CREATESOFTWAREADAPTER();
            {
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ParentId = (uint)loadUInt64;
            }
            {
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ObjectId = (uint)loadUInt64;
            }

            Load(ref new_obj.Return, reader);

            // Module is read through the shared Load helper using its declared type; its width
            // must match what the encoder's writer.Write overload emits.
            Load(ref new_obj.Module, reader);
            {
            // The output adapter value is stored in 8 bytes and narrowed to 32 bits on load.
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ppAdapter = (uint)loadUInt64;
            }
            return new_obj;
        }

        /// <summary>
        /// Encodes Module with its native writer overload, then widens ppAdapter to ulong to match
        /// the loader's 8-byte read.
        /// </summary>
        public static byte[] EncodeIDXGIFACTORY_CREATESOFTWAREADAPTER(IDXGIFACTORY_CREATESOFTWAREADAPTER in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream memStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter writer = new BinaryWriter(memStream);

            ulong ulParentId = in_pObject.ParentId;
            writer.Write(ulParentId);
            ulong ulObjectId = in_pObject.ObjectId;
            writer.Write(ulObjectId);
            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.Module);
            ulong ulppAdapter = in_pObject.ppAdapter;
            writer.Write(ulppAdapter);
            return pData;
        }

        /// <summary>
        /// Loads a swap chain creation. The optional description sits between two 8-byte values, so
        /// the position of ppSwapChain depends on whether the description is present.
        /// </summary>
        public static IDXGIFACTORY_CREATESWAPCHAIN LoadIDXGIFACTORY_CREATESWAPCHAIN(byte[] in_Data)
        {
            MemoryStream memStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memStream);
            IDXGIFACTORY_CREATESWAPCHAIN new_obj = new IDXGIFACTORY_CREATESWAPCHAIN();
            {
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ParentId = (uint)loadUInt64;
            }
            {
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ObjectId = (uint)loadUInt64;
            }

            Load(ref new_obj.Return, reader);

            {
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.pDevice = (uint)loadUInt64;
            }
            // When this flag is false, ppSwapChain begins immediately after the flag byte.
            new_obj.bpDescPtr = reader.ReadBoolean();
            if (new_obj.bpDescPtr)
            {
                // The description helper consumes its own fields from the shared reader, leaving
                // the position at the start of ppSwapChain.
                new_obj.pDesc = LoadDXGI_SWAP_CHAIN_DESC(reader);
            }
            {
            // ppSwapChain is read unconditionally, after the optional description.
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ppSwapChain = (uint)loadUInt64;
            }
            return new_obj;
        }

        /// <summary>
        /// Writes the device value, the flag-guarded description and ppSwapChain in the order the
        /// loader reads them.
        /// </summary>
        public static byte[] EncodeIDXGIFACTORY_CREATESWAPCHAIN(IDXGIFACTORY_CREATESWAPCHAIN in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream memStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter writer = new BinaryWriter(memStream);

            ulong ulParentId = in_pObject.ParentId;
            writer.Write(ulParentId);
            ulong ulObjectId = in_pObject.ObjectId;
            writer.Write(ulObjectId);
            writer.Write(in_pObject.Return);
            ulong ulpDevice = in_pObject.pDevice;
            writer.Write(ulpDevice);
            // The flag must be written before the description so that the loader knows whether to
            // call its description reader.
            writer.Write((bool)in_pObject.bpDescPtr);
            if (in_pObject.bpDescPtr)
            {
                // EncodeDXGI_SWAP_CHAIN_DESC writes through the same writer, so EncodeSize must
                // include the description's bytes whenever the flag is true.
                EncodeDXGI_SWAP_CHAIN_DESC(writer, in_pObject.pDesc);
            }
            // ppSwapChain is written after the optional block regardless of the flag, matching the
            // unconditional read on load.
            ulong ulppSwapChain = in_pObject.ppSwapChain;
            writer.Write(ulppSwapChain);
            return pData;
        }

        /// <summary>
        /// Loads an adapter enumeration: ids, Return, the Adapter index value, then the 8-byte
        /// output adapter value.
        /// </summary>
        public static IDXGIFACTORY_ENUMADAPTERS LoadIDXGIFACTORY_ENUMADAPTERS(byte[] in_Data)
        {
            MemoryStream memStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memStream);
            IDXGIFACTORY_ENUMADAPTERS new_obj = new IDXGIFACTORY_ENUMADAPTERS();
            {
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ParentId = (uint)loadUInt64;
            }
            {
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ObjectId = (uint)loadUInt64;
            }

            Load(ref new_obj.Return, reader);

            // Adapter is read with its native width, unlike ppAdapter, which is always read as 8
            // bytes.
            Load(ref new_obj.Adapter, reader);
            {
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ppAdapter = (uint)loadUInt64;
            }
            return new_obj;
        }

        /// <summary>
        /// Encodes Adapter directly and ppAdapter widened to ulong, keeping the two widths the
        /// loader expects.
        /// </summary>
        public static byte[] EncodeIDXGIFACTORY_ENUMADAPTERS(IDXGIFACTORY_ENUMADAPTERS in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream memStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter writer = new BinaryWriter(memStream);

            ulong ulParentId = in_pObject.ParentId;
            writer.Write(ulParentId);
            ulong ulObjectId = in_pObject.ObjectId;
            writer.Write(ulObjectId);
            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.Adapter);
            ulong ulppAdapter = in_pObject.ppAdapter;
            writer.Write(ulppAdapter);
            return pData;
        }

        /// <summary>
        /// Loads a parent lookup: ids, Return, the GUID riid, and the 8-byte ppParent value.
        /// </summary>
        public static IDXGIFACTORY_GETPARENT LoadIDXGIFACTORY_GETPARENT(byte[] in_Data)
        {
            MemoryStream memStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memStream);
            IDXGIFACTORY_GETPARENT new_obj = new IDXGIFACTORY_GETPARENT();
            {
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ParentId = (uint)loadUInt64;
            }
            {
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ObjectId = (uint)loadUInt64;
            }

            Load(ref new_obj.Return, reader);

            // The GUID helper advances the reader past riid before ppParent is read.
            new_obj.riid = LoadGUID(reader);
            {
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ppParent = (uint)loadUInt64;
            }
            return new_obj;
        }

        /// <summary>
        /// Writes riid through EncodeGUID, then ppParent as 8 bytes.
        /// </summary>
        public static byte[] EncodeIDXGIFACTORY_GETPARENT(IDXGIFACTORY_GETPARENT in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream memStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter writer = new BinaryWriter(memStream);

            ulong ulParentId = in_pObject.ParentId;
            writer.Write(ulParentId);
            ulong ulObjectId = in_pObject.ObjectId;
            writer.Write(ulObjectId);
            writer.Write(in_pObject.Return);
            EncodeGUID(writer, in_pObject.riid);
            ulong ulppParent = in_pObject.ppParent;
            writer.Write(ulppParent);
            return pData;
        }

        /// <summary>
        /// Loads a private data lookup with two independent optional fields, each preceded by its
        /// own flag. With both flags false, the record ends two bytes after the GUID.
        /// </summary>
        public static IDXGIFACTORY_GETPRIVATEDATA LoadIDXGIFACTORY_GETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream memStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memStream);
            IDXGIFACTORY_GETPRIVATEDATA new_obj = new IDXGIFACTORY_GETPRIVATEDATA();
            {
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ParentId = (uint)loadUInt64;
            }
            {
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ObjectId = (uint)loadUInt64;
            }

            Load(ref new_obj.Return, reader);

            new_obj.Name = LoadGUID(reader);
            // The size flag is checked on its own; a present pDataSize does not imply that pData
            // is present.
            new_obj.bpDataSizePtr = reader.ReadBoolean();
            if (new_obj.bpDataSizePtr)
            {
                Load(ref new_obj.pDataSize, reader);
            }
            // The second flag is read only after the optional size, so its offset shifts by the
            // width of pDataSize when the first flag is set.
            new_obj.bpDataPtr = reader.ReadBoolean();
            if (new_obj.bpDataPtr)
            {
                Load(ref new_obj.pData, reader);
            }
            return new_obj;
        }

        /// <summary>
        /// Encodes both flag-and-value pairs in the same order as the loader: size first, then
        /// data.
        /// </summary>
        public static byte[] EncodeIDXGIFACTORY_GETPRIVATEDATA(IDXGIFACTORY_GETPRIVATEDATA in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream memStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter writer = new BinaryWriter(memStream);

            ulong ulParentId = in_pObject.ParentId;
            writer.Write(ulParentId);
            ulong ulObjectId = in_pObject.ObjectId;
            writer.Write(ulObjectId);
            writer.Write(in_pObject.Return);
            EncodeGUID(writer, in_pObject.Name);
            // Each flag is written immediately before its own value; interleaving them any other
            // way would misalign the loader.
            writer.Write((bool)in_pObject.bpDataSizePtr);
            if (in_pObject.bpDataSizePtr)
            {
                writer.Write(in_pObject.pDataSize);
            }
            writer.Write((bool)in_pObject.bpDataPtr);
            if (in_pObject.bpDataPtr)
            {
                writer.Write(in_pObject.pData);
            }
            return pData;
        }

        /// <summary>
        /// Loads a window association query: ids, Return, then a flag-guarded pWindowHandle.
        /// </summary>
        public static IDXGIFACTORY_GETWINDOWASSOCIATION LoadIDXGIFACTORY_GETWINDOWASSOCIATION(byte[] in_Data)
        {
            MemoryStream memStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memStream);
            IDXGIFACTORY_GETWINDOWASSOCIATION new_obj = new IDXGIFACTORY_GETWINDOWASSOCIATION();
            {
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ParentId = (uint)loadUInt64;
            }
            {
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ObjectId = (uint)loadUInt64;
            }

            Load(ref new_obj.Return, reader);

            // A false flag leaves pWindowHandle at its default value, and the record ends at this
            // byte.
            new_obj.bpWindowHandlePtr = reader.ReadBoolean();
            if (new_obj.bpWindowHandlePtr)
            {
                Load(ref new_obj.pWindowHandle, reader);
            }
            return new_obj;
        }

        /// <summary>
        /// Writes the flag and, only when it is set, pWindowHandle.
        /// </summary>
        public static byte[] EncodeIDXGIFACTORY_GETWINDOWASSOCIATION(IDXGIFACTORY_GETWINDOWASSOCIATION in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream memStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter writer = new BinaryWriter(memStream);

            ulong ulParentId = in_pObject.ParentId;
            writer.Write(ulParentId);
            ulong ulObjectId = in_pObject.ObjectId;
            writer.Write(ulObjectId);
            writer.Write(in_pObject.Return);
            writer.Write((bool)in_pObject.bpWindowHandlePtr);
            if (in_pObject.bpWindowHandlePtr)
            {
                writer.Write(in_pObject.pWindowHandle);
            }
            return pData;
        }

        /// <summary>
        /// Loads a window association change: ids, Return, WindowHandle and Flags, all
        /// unconditional.
        /// </summary>
        public static IDXGIFACTORY_MAKEWINDOWASSOCIATION LoadIDXGIFACTORY_MAKEWINDOWASSOCIATION(byte[] in_Data)
        {
            MemoryStream memStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memStream);
            IDXGIFACTORY_MAKEWINDOWASSOCIATION new_obj = new IDXGIFACTORY_MAKEWINDOWASSOCIATION();
            {
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ParentId = (uint)loadUInt64;
            }
            {
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ObjectId = (uint)loadUInt64;
            }

            Load(ref new_obj.Return, reader);

            // WindowHandle precedes Flags, matching the encoder's write order.
            Load(ref new_obj.WindowHandle, reader);
            Load(ref new_obj.Flags, reader);
            return new_obj;
        }

        /// <summary>
        /// Writes WindowHandle then Flags with no presence flags, so this record has a fixed size
        /// once the field types are known.
        /// </summary>
        public static byte[] EncodeIDXGIFACTORY_MAKEWINDOWASSOCIATION(IDXGIFACTORY_MAKEWINDOWASSOCIATION in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream memStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter writer = new BinaryWriter(memStream);

            ulong ulParentId = in_pObject.ParentId;
            writer.Write(ulParentId);
            ulong ulObjectId = in_pObject.ObjectId;
            writer.Write(ulObjectId);
            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.WindowHandle);
            writer.Write(in_pObject.Flags);
            return pData;
        }

        /// <summary>
        /// Loads an interface query: ids, Return, the GUID riid, and the 8-byte ppvObject value.
        /// </summary>
        public static IDXGIFACTORY_QUERYINTERFACE LoadIDXGIFACTORY_QUERYINTERFACE(byte[] in_Data)
        {
            MemoryStream memStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memStream);
            IDXGIFACTORY_QUERYINTERFACE new_obj = new IDXGIFACTORY_QUERYINTERFACE();
            {
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ParentId = (uint)loadUInt64;
            }
            {
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ObjectId = (uint)loadUInt64;
            }

            Load(ref new_obj.Return, reader);

            new_obj.riid = LoadGUID(reader);
            {
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ppvObject = (uint)loadUInt64;
            }
            return new_obj;
        }

        /// <summary>
        /// Encodes riid via EncodeGUID and ppvObject widened to ulong, mirroring
        /// LoadIDXGIFACTORY_QUERYINTERFACE.
        /// </summary>
        public static byte[] EncodeIDXGIFACTORY_QUERYINTERFACE(IDXGIFACTORY_QUERYINTERFACE in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream memStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter writer = new BinaryWriter(memStream);

            ulong ulParentId = in_pObject.ParentId;
            writer.Write(ulParentId);
            ulong ulObjectId = in_pObject.ObjectId;
            writer.Write(ulObjectId);
            writer.Write(in_pObject.Return);
            EncodeGUID(writer, in_pObject.riid);
            ulong ulppvObject = in_pObject.ppvObject;
            writer.Write(ulppvObject);
            return pData;
        }

        /// <summary>
        /// Loads a release record with the same three-field layout as the other release and
        /// reference-count records.
        /// </summary>
        public static IDXGIFACTORY_RELEASE LoadIDXGIFACTORY_RELEASE(byte[] in_Data)
        {
            MemoryStream memStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(memStream);
            IDXGIFACTORY_RELEASE new_obj = new IDXGIFACTORY_RELEASE();
            {
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ParentId = (uint)loadUInt64;
            }
            {
            ulong loadUInt64 = 0;
            Load(ref loadUInt64, reader);
            new_obj.ObjectId = (uint)loadUInt64;
            }

            // Return is the final field; any bytes after it in the array are ignored.
            Load(ref new_obj.Return, reader);

            return new_obj;
        }
    }
}
