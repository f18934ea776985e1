/*
 * Converts Direct3D 11 object and call records to and from flat byte payloads, covering class
 * instances, class linkages, command lists, compute shaders, and depth-stencil state and view
 * calls. Each record type has a Load and Encode pair. Load wraps the array in a BinaryReader and
 * fills a new record field by field. Encode allocates a buffer of the record's EncodeSize and
 * writes the same fields in the same order. Field order is the only framing, so a pair must always
 * be changed together. Identifiers travel as eight-byte values but are held as uint, and optional
 * structures are preceded by a one-byte presence flag.
 */
using System.IO;

namespace Database.Liaisons.DX11
{
    public partial class DX11PayloadLoader
    {
        
        // Load ID3D11ClassInstanceRsc Payload
        public static ID3D11ClassInstanceRsc LoadID3D11ClassInstanceRsc(byte[] in_Data)
        {
            // The stream covers the whole array from index zero, and every read below advances one
            // shared cursor, so each Load call consumes the bytes right after the previous one; a
            // null in_Data throws on .Length before anything is read.
            MemoryStream reader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader PayloadReader = new BinaryReader(reader);
            ID3D11ClassInstanceRsc pObject = new ID3D11ClassInstanceRsc();
            // Fields are read in exactly the order EncodeID3D11ClassInstanceRsc writes them:
            // Pointer, parent id, class instance description, data id.
            Load(ref pObject.Pointer, PayloadReader);
            ulong parentId = 0;
            // The id takes eight bytes in the payload but the record stores a uint, so only the
            // low 32 bits survive; for example a stored 0x1_0000_0007 loads as 7.
            Load(ref parentId, PayloadReader);
            pObject.ParentID = (uint)parentId;
            // The description loader reads through the same PayloadReader, so the data id that
            // follows starts wherever that loader leaves the cursor; its byte width shifts this
            // offset.
            pObject.ClassInstanceDesc = LoadD3D11_CLASS_INSTANCE_DESC(PayloadReader);
            ulong dataId = 0;
            Load(ref dataId, PayloadReader);
            pObject.DataID = (uint)dataId;
        	// Bytes left after the last field are ignored; nothing checks that the reader reached
        	// the end of in_Data.
        	return pObject;
        }


        // Encode ID3D11ClassInstanceRsc Payload
        public static byte[] EncodeID3D11ClassInstanceRsc(ID3D11ClassInstanceRsc in_pObject)
        {
           // The buffer length comes entirely from EncodeSize, and a MemoryStream over a fixed
           // array cannot grow, so a write past the end throws NotSupportedException, while a
           // larger EncodeSize leaves an unwritten zero tail.
           byte[] msg = new byte[in_pObject.EncodeSize];
           MemoryStream stream = new MemoryStream(msg, 0, msg.Length);
           BinaryWriter writer = new BinaryWriter(stream);
           writer.Write(in_pObject.Pointer);
           // Widening to ulong fills the eight-byte slot the loader expects with the upper four
           // bytes always zero; ParentID 7 goes out as 07 00 00 00 00 00 00 00 in BinaryWriter's
           // little-endian order.
           ulong parentId = (ulong)in_pObject.ParentID;
           writer.Write(parentId);
           // The description is written inline through the same writer, between the parent id and
           // the data id, matching the read order in LoadID3D11ClassInstanceRsc.
           EncodeD3D11_CLASS_INSTANCE_DESC(writer, in_pObject.ClassInstanceDesc);
           ulong dataId = (ulong)in_pObject.DataID;
           writer.Write(dataId);
           // The whole buffer is returned, including any zero bytes past the last write.
           return msg;
        }
        
        // Load ID3D11ClassLinkageRsc Payload
        public static ID3D11ClassLinkageRsc LoadID3D11ClassLinkageRsc(byte[] in_Data)
        {
            // Same framing as the class instance loader minus the description and data id: Pointer
            // followed by an eight-byte parent id.
            MemoryStream reader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader PayloadReader = new BinaryReader(reader);
            ID3D11ClassLinkageRsc pObject = new ID3D11ClassLinkageRsc();
            Load(ref pObject.Pointer, PayloadReader);
            ulong parentId = 0;
            Load(ref parentId, PayloadReader);
            // The high 32 bits of the eight-byte parent id are dropped by this cast.
            pObject.ParentID = (uint)parentId;
        	return pObject;
        }


        // Encode ID3D11ClassLinkageRsc Payload
        public static byte[] EncodeID3D11ClassLinkageRsc(ID3D11ClassLinkageRsc in_pObject)
        {
           // Only Pointer and the widened parent id are written, so EncodeSize must cover at least
           // those bytes or the fixed-size stream throws.
           byte[] msg = new byte[in_pObject.EncodeSize];
           MemoryStream stream = new MemoryStream(msg, 0, msg.Length);
           BinaryWriter writer = new BinaryWriter(stream);
           writer.Write(in_pObject.Pointer);
           ulong parentId = (ulong)in_pObject.ParentID;
           writer.Write(parentId);
           return msg;
        }

        // Load ID3D11CommandListRsc Payload
        public static ID3D11CommandListRsc LoadID3D11CommandListRsc(byte[] in_Data)
        {
            // The command list payload has the same two-field shape as the class linkage one,
            // Pointer then an eight-byte parent id.
            MemoryStream reader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader PayloadReader = new BinaryReader(reader);
            ID3D11CommandListRsc pObject = new ID3D11CommandListRsc();
            Load(ref pObject.Pointer, PayloadReader);
            ulong parentId = 0;
            Load(ref parentId, PayloadReader);
            pObject.ParentID = (uint)parentId;
        	return pObject;
        }


        // Encode ID3D11CommandListRsc Payload
        public static byte[] EncodeID3D11CommandListRsc(ID3D11CommandListRsc in_pObject)
        {
           // Mirrors LoadID3D11CommandListRsc field for field; any extra field here needs a
           // matching read there.
           byte[] msg = new byte[in_pObject.EncodeSize];
           MemoryStream stream = new MemoryStream(msg, 0, msg.Length);
           BinaryWriter writer = new BinaryWriter(stream);
           writer.Write(in_pObject.Pointer);
           ulong parentId = (ulong)in_pObject.ParentID;
           writer.Write(parentId);
           return msg;
        }

        // Load ID3D11ComputeShaderRsc Payload
        public static ID3D11ComputeShaderRsc LoadID3D11ComputeShaderRsc(byte[] in_Data)
        {
            MemoryStream reader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader PayloadReader = new BinaryReader(reader);
            ID3D11ComputeShaderRsc pObject = new ID3D11ComputeShaderRsc();
            // The compute shader payload holds eight values in fixed order: Pointer, parent id,
            // compilation flags, model, then four ids.
            Load(ref pObject.Pointer, PayloadReader);
            ulong parentId = 0;
            Load(ref parentId, PayloadReader);
            pObject.ParentID = (uint)parentId;
            // Flags and model go through the Load overloads for their field types, so their byte
            // widths, and therefore the offsets of the four ids after them, depend on those types.
            Load(ref pObject.FXCompilationFlags, PayloadReader);
            Load(ref pObject.FXModel, PayloadReader);
            // The four ids follow in fixed order: effect, class linkage, stream-out data, data.
            // Each is eight bytes in the payload and cut to uint in the record.
            ulong effectId = 0;
            Load(ref effectId, PayloadReader);
            pObject.EffectID = (uint)effectId;
            ulong classLinkageId = 0;
            Load(ref classLinkageId, PayloadReader);
            pObject.ClassLinkageID = (uint)classLinkageId;
            ulong streamOutDataId = 0;
            Load(ref streamOutDataId, PayloadReader);
            pObject.StreamOutDataID = (uint)streamOutDataId;
            ulong dataId = 0;
            Load(ref dataId, PayloadReader);
            pObject.DataID = (uint)dataId;
        	return pObject;
        }


        // Encode ID3D11ComputeShaderRsc Payload
        public static byte[] EncodeID3D11ComputeShaderRsc(ID3D11ComputeShaderRsc in_pObject)
        {
           // Writes the same eight values in the order the loader reads them; swapping any two
           // writes here without changing the loader shifts every later field.
           byte[] msg = new byte[in_pObject.EncodeSize];
           MemoryStream stream = new MemoryStream(msg, 0, msg.Length);
           BinaryWriter writer = new BinaryWriter(stream);
           writer.Write(in_pObject.Pointer);
           ulong parentId = (ulong)in_pObject.ParentID;
           writer.Write(parentId);
           // Flags and model are written with the BinaryWriter overloads for their field types,
           // which must match the widths the Load overloads read.
           writer.Write(in_pObject.FXCompilationFlags);
           writer.Write(in_pObject.FXModel);
           // Each id is widened to ulong so it fills the eight-byte slot the loader reads.
           ulong effectId = (ulong)in_pObject.EffectID;
           writer.Write(effectId);
           ulong classLinkageId = (ulong)in_pObject.ClassLinkageID;
           writer.Write(classLinkageId);
           ulong streamOutDataId = (ulong)in_pObject.StreamOutDataID;
           writer.Write(streamOutDataId);
           ulong dataId = (ulong)in_pObject.DataID;
           writer.Write(dataId);
           return msg;
        }

        // Load ID3D11DEPTHSTENCILSTATE_ADDREF Payload
        public static ID3D11DEPTHSTENCILSTATE_ADDREF LoadID3D11DEPTHSTENCILSTATE_ADDREF(byte[] in_Data)
        {
            // The depth-stencil state call records have no Pointer field and begin directly with
            // the parent id and object id.
            MemoryStream reader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader PayloadReader = new BinaryReader(reader);
            ID3D11DEPTHSTENCILSTATE_ADDREF pObject = new ID3D11DEPTHSTENCILSTATE_ADDREF();
            ulong parentId = 0;
            Load(ref parentId, PayloadReader);
            pObject.ParentId = (uint)parentId;
            ulong objectId = 0;
            Load(ref objectId, PayloadReader);
            pObject.ObjectId = (uint)objectId;
            // Return is read last, after both ids; the ADDREF and RELEASE payloads for states and
            // views all share this three-field layout.
            Load(ref pObject.Return, PayloadReader);
        	return pObject;
        }


        // Encode ID3D11DEPTHSTENCILSTATE_ADDREF Payload
        public static byte[] EncodeID3D11DEPTHSTENCILSTATE_ADDREF(ID3D11DEPTHSTENCILSTATE_ADDREF in_pObject)
        {
           // Writes parent id, object id, then Return, the order
           // LoadID3D11DEPTHSTENCILSTATE_ADDREF reads.
           byte[] msg = new byte[in_pObject.EncodeSize];
           MemoryStream stream = new MemoryStream(msg, 0, msg.Length);
           BinaryWriter writer = new BinaryWriter(stream);
           ulong parentId = (ulong)in_pObject.ParentId;
           writer.Write(parentId);
           ulong objectId = (ulong)in_pObject.ObjectId;
           writer.Write(objectId);
           writer.Write(in_pObject.Return);
           return msg;
        }

        // Load ID3D11DEPTHSTENCILSTATE_GETDESC Payload
        public static ID3D11DEPTHSTENCILSTATE_GETDESC LoadID3D11DEPTHSTENCILSTATE_GETDESC(byte[] in_Data)
        {
            MemoryStream reader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader PayloadReader = new BinaryReader(reader);
            ID3D11DEPTHSTENCILSTATE_GETDESC pObject = new ID3D11DEPTHSTENCILSTATE_GETDESC();
            ulong parentId = 0;
            Load(ref parentId, PayloadReader);
            pObject.ParentId = (uint)parentId;
            ulong objectId = 0;
            Load(ref objectId, PayloadReader);
            pObject.ObjectId = (uint)objectId;
            // ReadBoolean consumes one byte and returns true for any nonzero value; it throws
            // EndOfStreamException if the payload ends right after the two ids.
            pObject.bpDescPtr = PayloadReader.ReadBoolean();
         	// When the flag is false no description bytes follow and pDesc is left as the record's
         	// constructor set it, so callers must check bpDescPtr first.
         	if (pObject.bpDescPtr)
                pObject.pDesc = LoadD3D11_DEPTH_STENCIL_DESC(PayloadReader);
        	return pObject;
        }


        // Encode ID3D11DEPTHSTENCILSTATE_GETDESC Payload
        public static byte[] EncodeID3D11DEPTHSTENCILSTATE_GETDESC(ID3D11DEPTHSTENCILSTATE_GETDESC in_pObject)
        {
           byte[] msg = new byte[in_pObject.EncodeSize];
           MemoryStream stream = new MemoryStream(msg, 0, msg.Length);
           BinaryWriter writer = new BinaryWriter(stream);
           ulong parentId = (ulong)in_pObject.ParentId;
           writer.Write(parentId);
           ulong objectId = (ulong)in_pObject.ObjectId;
           writer.Write(objectId);
           // The flag byte is written even when false, so the loader always knows whether a
           // description follows.
           writer.Write(in_pObject.bpDescPtr);
         	if (in_pObject.bpDescPtr)
                EncodeD3D11_DEPTH_STENCIL_DESC(writer, in_pObject.pDesc);
           return msg;
        }

        // Load ID3D11DEPTHSTENCILSTATE_GETDEVICE Payload
        public static ID3D11DEPTHSTENCILSTATE_GETDEVICE LoadID3D11DEPTHSTENCILSTATE_GETDEVICE(byte[] in_Data)
        {
            MemoryStream reader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader PayloadReader = new BinaryReader(reader);
            ID3D11DEPTHSTENCILSTATE_GETDEVICE pObject = new ID3D11DEPTHSTENCILSTATE_GETDEVICE();
            ulong parentId = 0;
            Load(ref parentId, PayloadReader);
            pObject.ParentId = (uint)parentId;
            ulong objectId = 0;
            Load(ref objectId, PayloadReader);
            pObject.ObjectId = (uint)objectId;
            // The device value is carried like the ids: eight bytes in the payload, truncated to
            // uint in the record.
            ulong deviceValue = 0;
            Load(ref deviceValue, PayloadReader);
            pObject.ppDevice = (uint)deviceValue;
        	return pObject;
        }


        // Encode ID3D11DEPTHSTENCILSTATE_GETDEVICE Payload
        public static byte[] EncodeID3D11DEPTHSTENCILSTATE_GETDEVICE(ID3D11DEPTHSTENCILSTATE_GETDEVICE in_pObject)
        {
           byte[] msg = new byte[in_pObject.EncodeSize];
           MemoryStream stream = new MemoryStream(msg, 0, msg.Length);
           BinaryWriter writer = new BinaryWriter(stream);
           ulong parentId = (ulong)in_pObject.ParentId;
           writer.Write(parentId);
           ulong objectId = (ulong)in_pObject.ObjectId;
           writer.Write(objectId);
           // Widened back to eight bytes; the upper half is always zero because ppDevice is held
           // as uint.
           ulong deviceValue = (ulong)in_pObject.ppDevice;
           writer.Write(deviceValue);
           return msg;
        }

        // Load ID3D11DEPTHSTENCILSTATE_GETPRIVATEDATA Payload
        public static ID3D11DEPTHSTENCILSTATE_GETPRIVATEDATA LoadID3D11DEPTHSTENCILSTATE_GETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream reader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader PayloadReader = new BinaryReader(reader);
            ID3D11DEPTHSTENCILSTATE_GETPRIVATEDATA pObject = new ID3D11DEPTHSTENCILSTATE_GETPRIVATEDATA();
            ulong parentId = 0;
            Load(ref parentId, PayloadReader);
            pObject.ParentId = (uint)parentId;
            ulong objectId = 0;
            Load(ref objectId, PayloadReader);
            pObject.ObjectId = (uint)objectId;
            // The private-data getter reads, in order: ids, Return, guid, an optional size, and
            // data.
            Load(ref pObject.Return, PayloadReader);
            pObject.guid = LoadGUID(PayloadReader);
            // The size field exists only when this flag byte is nonzero, while pData is read
            // either way, so pData's offset shifts by the size field's width depending on the
            // flag.
            pObject.bpDataSizePtr = PayloadReader.ReadBoolean();
         	if (pObject.bpDataSizePtr)
                Load(ref pObject.pDataSize, PayloadReader);
            Load(ref pObject.pData, PayloadReader);
        	return pObject;
        }


        // Encode ID3D11DEPTHSTENCILSTATE_GETPRIVATEDATA Payload
        public static byte[] EncodeID3D11DEPTHSTENCILSTATE_GETPRIVATEDATA(ID3D11DEPTHSTENCILSTATE_GETPRIVATEDATA in_pObject)
        {
           byte[] msg = new byte[in_pObject.EncodeSize];
           MemoryStream stream = new MemoryStream(msg, 0, msg.Length);
           BinaryWriter writer = new BinaryWriter(stream);
           ulong parentId = (ulong)in_pObject.ParentId;
           writer.Write(parentId);
           ulong objectId = (ulong)in_pObject.ObjectId;
           writer.Write(objectId);
           writer.Write(in_pObject.Return);
           EncodeGUID(writer, in_pObject.guid);
           // The flag goes out before the optional size, matching the loader's check-then-read
           // order.
           writer.Write(in_pObject.bpDataSizePtr);
         	if (in_pObject.bpDataSizePtr)
             	writer.Write(in_pObject.pDataSize);
           // pData is written unconditionally, after the size slot if there is one, so the loader
           // finds it at the offset it expects in both flag states.
           writer.Write(in_pObject.pData);
           return msg;
        }

        // Load ID3D11DEPTHSTENCILSTATE_QUERYINTERFACE Payload
        public static ID3D11DEPTHSTENCILSTATE_QUERYINTERFACE LoadID3D11DEPTHSTENCILSTATE_QUERYINTERFACE(byte[] in_Data)
        {
            MemoryStream reader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader PayloadReader = new BinaryReader(reader);
            ID3D11DEPTHSTENCILSTATE_QUERYINTERFACE pObject = new ID3D11DEPTHSTENCILSTATE_QUERYINTERFACE();
            ulong parentId = 0;
            Load(ref parentId, PayloadReader);
            pObject.ParentId = (uint)parentId;
            ulong objectId = 0;
            Load(ref objectId, PayloadReader);
            pObject.ObjectId = (uint)objectId;
            Load(ref pObject.Return, PayloadReader);
            // The interface guid sits right after Return and before the eight-byte ppvObject slot.
            pObject.riid = LoadGUID(PayloadReader);
            ulong ppvObjectValue = 0;
            Load(ref ppvObjectValue, PayloadReader);
            // ppvObject is held as uint, so a value above 32 bits in the payload loses its upper
            // half here.
            pObject.ppvObject = (uint)ppvObjectValue;
        	return pObject;
        }


        // Encode ID3D11DEPTHSTENCILSTATE_QUERYINTERFACE Payload
        public static byte[] EncodeID3D11DEPTHSTENCILSTATE_QUERYINTERFACE(ID3D11DEPTHSTENCILSTATE_QUERYINTERFACE in_pObject)
        {
           byte[] msg = new byte[in_pObject.EncodeSize];
           MemoryStream stream = new MemoryStream(msg, 0, msg.Length);
           BinaryWriter writer = new BinaryWriter(stream);
           ulong parentId = (ulong)in_pObject.ParentId;
           writer.Write(parentId);
           ulong objectId = (ulong)in_pObject.ObjectId;
           writer.Write(objectId);
           writer.Write(in_pObject.Return);
           EncodeGUID(writer, in_pObject.riid);
           // Widened to ulong so the slot keeps the eight-byte width
           // LoadID3D11DEPTHSTENCILSTATE_QUERYINTERFACE reads.
           ulong ppvObjectValue = (ulong)in_pObject.ppvObject;
           writer.Write(ppvObjectValue);
           return msg;
        }

        // Load ID3D11DEPTHSTENCILSTATE_RELEASE Payload
        public static ID3D11DEPTHSTENCILSTATE_RELEASE LoadID3D11DEPTHSTENCILSTATE_RELEASE(byte[] in_Data)
        {
            MemoryStream reader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader PayloadReader = new BinaryReader(reader);
            ID3D11DEPTHSTENCILSTATE_RELEASE pObject = new ID3D11DEPTHSTENCILSTATE_RELEASE();
            ulong parentId = 0;
            Load(ref parentId, PayloadReader);
            pObject.ParentId = (uint)parentId;
            ulong objectId = 0;
            Load(ref objectId, PayloadReader);
            pObject.ObjectId = (uint)objectId;
            // Same layout as the ADDREF payload: parent id, object id, Return.
            Load(ref pObject.Return, PayloadReader);
        	return pObject;
        }


        // Encode ID3D11DEPTHSTENCILSTATE_RELEASE Payload
        public static byte[] EncodeID3D11DEPTHSTENCILSTATE_RELEASE(ID3D11DEPTHSTENCILSTATE_RELEASE in_pObject)
        {
           byte[] msg = new byte[in_pObject.EncodeSize];
           MemoryStream stream = new MemoryStream(msg, 0, msg.Length);
           BinaryWriter writer = new BinaryWriter(stream);
           ulong parentId = (ulong)in_pObject.ParentId;
           writer.Write(parentId);
           ulong objectId = (ulong)in_pObject.ObjectId;
           writer.Write(objectId);
           writer.Write(in_pObject.Return);
           return msg;
        }

        // Load ID3D11DEPTHSTENCILSTATE_SETPRIVATEDATA Payload
        public static ID3D11DEPTHSTENCILSTATE_SETPRIVATEDATA LoadID3D11DEPTHSTENCILSTATE_SETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream reader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader PayloadReader = new BinaryReader(reader);
            ID3D11DEPTHSTENCILSTATE_SETPRIVATEDATA pObject = new ID3D11DEPTHSTENCILSTATE_SETPRIVATEDATA();
            ulong parentId = 0;
            Load(ref parentId, PayloadReader);
            pObject.ParentId = (uint)parentId;
            ulong objectId = 0;
            Load(ref objectId, PayloadReader);
            pObject.ObjectId = (uint)objectId;
            Load(ref pObject.Return, PayloadReader);
            pObject.guid = LoadGUID(PayloadReader);
            // Unlike the getter, DataSize here has no presence flag and is read every time, with
            // pData right after it.
            Load(ref pObject.DataSize, PayloadReader);
            Load(ref pObject.pData, PayloadReader);
        	return pObject;
        }


        // Encode ID3D11DEPTHSTENCILSTATE_SETPRIVATEDATA Payload
        public static byte[] EncodeID3D11DEPTHSTENCILSTATE_SETPRIVATEDATA(ID3D11DEPTHSTENCILSTATE_SETPRIVATEDATA in_pObject)
        {
           byte[] msg = new byte[in_pObject.EncodeSize];
           MemoryStream stream = new MemoryStream(msg, 0, msg.Length);
           BinaryWriter writer = new BinaryWriter(stream);
           ulong parentId = (ulong)in_pObject.ParentId;
           writer.Write(parentId);
           ulong objectId = (ulong)in_pObject.ObjectId;
           writer.Write(objectId);
           writer.Write(in_pObject.Return);
           EncodeGUID(writer, in_pObject.guid);
           // DataSize and pData are written back to back, with no flag between them, matching the
           // setter loader.
           writer.Write(in_pObject.DataSize);
           writer.Write(in_pObject.pData);
           return msg;
        }

        // Load ID3D11DEPTHSTENCILSTATE_SETPRIVATEDATAINTERFACE Payload
        public static ID3D11DEPTHSTENCILSTATE_SETPRIVATEDATAINTERFACE LoadID3D11DEPTHSTENCILSTATE_SETPRIVATEDATAINTERFACE(byte[] in_Data)
        {
            MemoryStream reader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader PayloadReader = new BinaryReader(reader);
            ID3D11DEPTHSTENCILSTATE_SETPRIVATEDATAINTERFACE pObject = new ID3D11DEPTHSTENCILSTATE_SETPRIVATEDATAINTERFACE();
            ulong parentId = 0;
            Load(ref parentId, PayloadReader);
            pObject.ParentId = (uint)parentId;
            ulong objectId = 0;
            Load(ref objectId, PayloadReader);
            pObject.ObjectId = (uint)objectId;
            Load(ref pObject.Return, PayloadReader);
            pObject.guid = LoadGUID(PayloadReader);
            // This payload has no size field, so pData follows the guid directly.
            Load(ref pObject.pData, PayloadReader);
        	return pObject;
        }


        // Encode ID3D11DEPTHSTENCILSTATE_SETPRIVATEDATAINTERFACE Payload
        public static byte[] EncodeID3D11DEPTHSTENCILSTATE_SETPRIVATEDATAINTERFACE(ID3D11DEPTHSTENCILSTATE_SETPRIVATEDATAINTERFACE in_pObject)
        {
           byte[] msg = new byte[in_pObject.EncodeSize];
           MemoryStream stream = new MemoryStream(msg, 0, msg.Length);
           BinaryWriter writer = new BinaryWriter(stream);
           ulong parentId = (ulong)in_pObject.ParentId;
           writer.Write(parentId);
           ulong objectId = (ulong)in_pObject.ObjectId;
           writer.Write(objectId);
           writer.Write(in_pObject.Return);
           EncodeGUID(writer, in_pObject.guid);
           // Writes pData immediately after the guid, the same order
           // LoadID3D11DEPTHSTENCILSTATE_SETPRIVATEDATAINTERFACE reads.
           writer.Write(in_pObject.pData);
           return msg;
        }

        // Load ID3D11DEPTHSTENCILVIEW_ADDREF Payload
        public static ID3D11DEPTHSTENCILVIEW_ADDREF LoadID3D11DEPTHSTENCILVIEW_ADDREF(byte[] in_Data)
        {
            MemoryStream reader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader PayloadReader = new BinaryReader(reader);
            ID3D11DEPTHSTENCILVIEW_ADDREF pObject = new ID3D11DEPTHSTENCILVIEW_ADDREF();
            ulong parentId = 0;
            Load(ref parentId, PayloadReader);
            pObject.ParentId = (uint)parentId;
            ulong objectId = 0;
            Load(ref objectId, PayloadReader);
            pObject.ObjectId = (uint)objectId;
            // Reads the same parent id, object id, Return layout as the depth-stencil state ADDREF
            // loader.
            Load(ref pObject.Return, PayloadReader);
        	return pObject;
        }


        // Encode ID3D11DEPTHSTENCILVIEW_ADDREF Payload
        public static byte[] EncodeID3D11DEPTHSTENCILVIEW_ADDREF(ID3D11DEPTHSTENCILVIEW_ADDREF in_pObject)
        {
           byte[] msg = new byte[in_pObject.EncodeSize];
           MemoryStream stream = new MemoryStream(msg, 0, msg.Length);
           BinaryWriter writer = new BinaryWriter(stream);
           ulong parentId = (ulong)in_pObject.ParentId;
           writer.Write(parentId);
           ulong objectId = (ulong)in_pObject.ObjectId;
           writer.Write(objectId);
           writer.Write(in_pObject.Return);
           return msg;
        }

        // Load ID3D11DEPTHSTENCILVIEW_GETDESC Payload
        public static ID3D11DEPTHSTENCILVIEW_GETDESC LoadID3D11DEPTHSTENCILVIEW_GETDESC(byte[] in_Data)
        {
            MemoryStream reader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader PayloadReader = new BinaryReader(reader);
            ID3D11DEPTHSTENCILVIEW_GETDESC pObject = new ID3D11DEPTHSTENCILVIEW_GETDESC();
            ulong parentId = 0;
            Load(ref parentId, PayloadReader);
            pObject.ParentId = (uint)parentId;
            ulong objectId = 0;
            Load(ref objectId, PayloadReader);
            pObject.ObjectId = (uint)objectId;
            // The flag sits at byte offset 16 because the two eight-byte ids come before it.
            pObject.bpDescPtr = PayloadReader.ReadBoolean();
            if (pObject.bpDescPtr)
            {
                // A second stream over the same array starts at 0x11, the byte just after the
                // flag: 8 bytes parent id + 8 bytes object id + 1 flag byte = 17 = 0x11. This lets
                // the description's leading words be peeked without moving PayloadReader.
                MemoryStream helper = new MemoryStream(in_Data, 0x11, in_Data.Length - 0x11);
                BinaryReader HelperReader = new BinaryReader(helper);
                // Skips the first 32-bit word of the description.
                HelperReader.ReadUInt32();
                // The second 32-bit word is passed as the view dimension so the description loader
                // knows which layout to read, while PayloadReader still starts at 0x11. A payload
                // shorter than 0x19 bytes (0x11 plus two words) makes ReadUInt32 throw
                // EndOfStreamException.
                pObject.pDesc = LoadD3D11_DEPTH_STENCIL_VIEW_DESC(PayloadReader, HelperReader.ReadUInt32());
            }
        	return pObject;
        }


        // Encode ID3D11DEPTHSTENCILVIEW_GETDESC Payload
        public static byte[] EncodeID3D11DEPTHSTENCILVIEW_GETDESC(ID3D11DEPTHSTENCILVIEW_GETDESC in_pObject)
        {
           byte[] msg = new byte[in_pObject.EncodeSize];
           MemoryStream stream = new MemoryStream(msg, 0, msg.Length);
           BinaryWriter writer = new BinaryWriter(stream);
           ulong parentId = (ulong)in_pObject.ParentId;
           writer.Write(parentId);
           ulong objectId = (ulong)in_pObject.ObjectId;
           writer.Write(objectId);
           writer.Write(in_pObject.bpDescPtr);
            if (in_pObject.bpDescPtr)
                EncodeD3D11_DEPTH_STENCIL_VIEW_DESC(writer, in_pObject.pDesc, (uint)(int)in_pObject.pDesc.ViewDimension);
           return msg;
        }

        // Load ID3D11DEPTHSTENCILVIEW_GETDEVICE Payload
        public static ID3D11DEPTHSTENCILVIEW_GETDEVICE LoadID3D11DEPTHSTENCILVIEW_GETDEVICE(byte[] in_Data)
        {
            MemoryStream reader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader PayloadReader = new BinaryReader(reader);
            ID3D11DEPTHSTENCILVIEW_GETDEVICE pObject = new ID3D11DEPTHSTENCILVIEW_GETDEVICE();
            ulong parentId = 0;
            Load(ref parentId, PayloadReader);
            pObject.ParentId = (uint)parentId;
            ulong objectId = 0;
            Load(ref objectId, PayloadReader);
            pObject.ObjectId = (uint)objectId;
            ulong deviceValue = 0;
            Load(ref deviceValue, PayloadReader);
            // The device value loses its high 32 bits here, the same as in the depth-stencil state
            // GETDEVICE loader.
            pObject.ppDevice = (uint)deviceValue;
        	return pObject;
        }


        // Encode ID3D11DEPTHSTENCILVIEW_GETDEVICE Payload
        public static byte[] EncodeID3D11DEPTHSTENCILVIEW_GETDEVICE(ID3D11DEPTHSTENCILVIEW_GETDEVICE in_pObject)
        {
           byte[] msg = new byte[in_pObject.EncodeSize];
           MemoryStream stream = new MemoryStream(msg, 0, msg.Length);
           BinaryWriter writer = new BinaryWriter(stream);
           ulong parentId = (ulong)in_pObject.ParentId;
           writer.Write(parentId);
           ulong objectId = (ulong)in_pObject.ObjectId;
           writer.Write(objectId);
           ulong deviceValue = (ulong)in_pObject.ppDevice;
           // Written as eight bytes so the view GETDEVICE loader's read of parent, object and
           // device ids stays aligned.
           writer.Write(deviceValue);
           return msg;
        }

        // Load ID3D11DEPTHSTENCILVIEW_GETPRIVATEDATA Payload
        public static ID3D11DEPTHSTENCILVIEW_GETPRIVATEDATA LoadID3D11DEPTHSTENCILVIEW_GETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream reader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader PayloadReader = new BinaryReader(reader);
            ID3D11DEPTHSTENCILVIEW_GETPRIVATEDATA pObject = new ID3D11DEPTHSTENCILVIEW_GETPRIVATEDATA();
            ulong parentId = 0;
            Load(ref parentId, PayloadReader);
            pObject.ParentId = (uint)parentId;
            ulong objectId = 0;
            Load(ref objectId, PayloadReader);
            pObject.ObjectId = (uint)objectId;
            Load(ref pObject.Return, PayloadReader);
            pObject.guid = LoadGUID(PayloadReader);
            // Same optional-size rule as the state getter: the size is read only when this byte is
            // nonzero, and pData is read in either case.
            pObject.bpDataSizePtr = PayloadReader.ReadBoolean();
         	if (pObject.bpDataSizePtr)
                Load(ref pObject.pDataSize, PayloadReader);
            Load(ref pObject.pData, PayloadReader);
        	return pObject;
        }


        // Encode ID3D11DEPTHSTENCILVIEW_GETPRIVATEDATA Payload
        public static byte[] EncodeID3D11DEPTHSTENCILVIEW_GETPRIVATEDATA(ID3D11DEPTHSTENCILVIEW_GETPRIVATEDATA in_pObject)
        {
           byte[] msg = new byte[in_pObject.EncodeSize];
           MemoryStream stream = new MemoryStream(msg, 0, msg.Length);
           BinaryWriter writer = new BinaryWriter(stream);
           ulong parentId = (ulong)in_pObject.ParentId;
           writer.Write(parentId);
           ulong objectId = (ulong)in_pObject.ObjectId;
           writer.Write(objectId);
           writer.Write(in_pObject.Return);
           EncodeGUID(writer, in_pObject.guid);
           writer.Write(in_pObject.bpDataSizePtr);
         	// The size is written only when the flag is set, so the loader reads the same optional
         	// size field and finds pData at the matching offset.
         	if (in_pObject.bpDataSizePtr)
             	writer.Write(in_pObject.pDataSize);
           writer.Write(in_pObject.pData);
           return msg;
        }

        // Load ID3D11DEPTHSTENCILVIEW_GETRESOURCE Payload
        public static ID3D11DEPTHSTENCILVIEW_GETRESOURCE LoadID3D11DEPTHSTENCILVIEW_GETRESOURCE(byte[] in_Data)
        {
            MemoryStream reader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader PayloadReader = new BinaryReader(reader);
            ID3D11DEPTHSTENCILVIEW_GETRESOURCE pObject = new ID3D11DEPTHSTENCILVIEW_GETRESOURCE();
            ulong parentId = 0;
            Load(ref parentId, PayloadReader);
            pObject.ParentId = (uint)parentId;
            ulong objectId = 0;
            Load(ref objectId, PayloadReader);
            pObject.ObjectId = (uint)objectId;
            ulong resourceValue = 0;
            Load(ref resourceValue, PayloadReader);
            // The resource value is narrowed to uint like the ids, so only its low 32 bits are
            // kept.
            pObject.ppResource = (uint)resourceValue;
        	return pObject;
        }


        // Encode ID3D11DEPTHSTENCILVIEW_GETRESOURCE Payload
        public static byte[] EncodeID3D11DEPTHSTENCILVIEW_GETRESOURCE(ID3D11DEPTHSTENCILVIEW_GETRESOURCE in_pObject)
        {
           byte[] msg = new byte[in_pObject.EncodeSize];
           MemoryStream stream = new MemoryStream(msg, 0, msg.Length);
           BinaryWriter writer = new BinaryWriter(stream);
           ulong parentId = (ulong)in_pObject.ParentId;
           writer.Write(parentId);
           ulong objectId = (ulong)in_pObject.ObjectId;
           writer.Write(objectId);
           // Widened to an eight-byte slot, matching the three eight-byte reads in
           // LoadID3D11DEPTHSTENCILVIEW_GETRESOURCE.
           ulong resourceValue = (ulong)in_pObject.ppResource;
           writer.Write(resourceValue);
           return msg;
        }

        // Load ID3D11DEPTHSTENCILVIEW_QUERYINTERFACE Payload
        public static ID3D11DEPTHSTENCILVIEW_QUERYINTERFACE LoadID3D11DEPTHSTENCILVIEW_QUERYINTERFACE(byte[] in_Data)
        {
            MemoryStream reader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader PayloadReader = new BinaryReader(reader);
            ID3D11DEPTHSTENCILVIEW_QUERYINTERFACE pObject = new ID3D11DEPTHSTENCILVIEW_QUERYINTERFACE();
            ulong parentId = 0;
            Load(ref parentId, PayloadReader);
            pObject.ParentId = (uint)parentId;
            ulong objectId = 0;
            Load(ref objectId, PayloadReader);
            pObject.ObjectId = (uint)objectId;
            Load(ref pObject.Return, PayloadReader);
            // The guid comes after Return and before ppvObject, the same order as the
            // depth-stencil state QUERYINTERFACE payload.
            pObject.riid = LoadGUID(PayloadReader);
            ulong ppvObjectValue = 0;
            Load(ref ppvObjectValue, PayloadReader);
            pObject.ppvObject = (uint)ppvObjectValue;
        	return pObject;
        }


        // Encode ID3D11DEPTHSTENCILVIEW_QUERYINTERFACE Payload
        public static byte[] EncodeID3D11DEPTHSTENCILVIEW_QUERYINTERFACE(ID3D11DEPTHSTENCILVIEW_QUERYINTERFACE in_pObject)
        {
           byte[] msg = new byte[in_pObject.EncodeSize];
           MemoryStream stream = new MemoryStream(msg, 0, msg.Length);
           BinaryWriter writer = new BinaryWriter(stream);
           ulong parentId = (ulong)in_pObject.ParentId;
           writer.Write(parentId);
           ulong objectId = (ulong)in_pObject.ObjectId;
           writer.Write(objectId);
           writer.Write(in_pObject.Return);
           EncodeGUID(writer, in_pObject.riid);
           ulong ppvObjectValue = (ulong)in_pObject.ppvObject;
           // ppvObject goes out as eight bytes with a zero upper half, since the record holds only
           // 32 bits.
           writer.Write(ppvObjectValue);
           return msg;
        }

        // Load ID3D11DEPTHSTENCILVIEW_RELEASE Payload
        public static ID3D11DEPTHSTENCILVIEW_RELEASE LoadID3D11DEPTHSTENCILVIEW_RELEASE(byte[] in_Data)
        {
            MemoryStream reader = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader PayloadReader = new BinaryReader(reader);
            ID3D11DEPTHSTENCILVIEW_RELEASE pObject = new ID3D11DEPTHSTENCILVIEW_RELEASE();
            ulong parentId = 0;
            Load(ref parentId, PayloadReader);
            pObject.ParentId = (uint)parentId;
            ulong objectId = 0;
            Load(ref objectId, PayloadReader);
            pObject.ObjectId = (uint)objectId;
            // Release carries parent id, object id and Return only, the same shape as the view
            // ADDREF payload.
            Load(ref pObject.Return, PayloadReader);
        	return pObject;
        }


        // Encode ID3D11DEPTHSTENCILVIEW_RELEASE Payload
        public static byte[] EncodeID3D11DEPTHSTENCILVIEW_RELEASE(ID3D11DEPTHSTENCILVIEW_RELEASE in_pObject)
        {
           byte[] msg = new byte[in_pObject.EncodeSize];
           MemoryStream stream = new MemoryStream(msg, 0, msg.Length);
           BinaryWriter writer = new BinaryWriter(stream);
           ulong parentId = (ulong)in_pObject.ParentId;
           writer.Write(parentId);
           ulong objectId = (ulong)in_pObject.ObjectId;
           writer.Write(objectId);
           // Return is the last write; EncodeSize must cover both eight-byte ids plus Return's
           // width, or the fixed-size stream throws here.
           writer.Write(in_pObject.Return);
           return msg;
        }
    }
}
