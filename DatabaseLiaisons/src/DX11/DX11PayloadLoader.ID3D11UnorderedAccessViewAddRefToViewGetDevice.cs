/*
 * Converts Direct3D 11 call records for unordered access views, vertex shaders and views between
 * raw byte arrays and DX11PayloadLoader record types. Each record has one Load and one Encode
 * method. Each Load wraps the bytes in a MemoryStream and reads the fields in a fixed order. The
 * matching Encode writes the same fields in the same order into a buffer sized by the record's
 * EncodeSize, so the two must always change together. Ids travel as 8-byte values but are held in
 * 32-bit fields, and records that carry a view descriptor peek at its dimension through a second
 * reader before the shared descriptor loader parses it.
 */
using Microsoft.Win32;
using System.IO;

namespace Database.Liaisons.DX11
{
    public partial class DX11PayloadLoader
    {
        /// <summary>
        /// Reads parent id, object id and the return value, in that order. Each id is loaded as a
        /// 64-bit value and narrowed by a cast, so only its low 32 bits survive; for example
        /// 0x1_0000_0005 becomes 5.
        /// </summary>
        public static DX11PayloadLoader.ID3D11UNORDEREDACCESSVIEW_ADDREF LoadID3D11UNORDEREDACCESSVIEW_ADDREF(byte[] in_Data)
        {
            // A null in_Data makes the MemoryStream constructor throw ArgumentNullException before
            // anything is read.
            MemoryStream stream = new MemoryStream(in_Data);
            BinaryReader reader = new BinaryReader(stream);
            DX11PayloadLoader.ID3D11UNORDEREDACCESSVIEW_ADDREF ret = new DX11PayloadLoader.ID3D11UNORDEREDACCESSVIEW_ADDREF();
            ulong parentId = 0;
            // The id is read into a ulong local because ParentId is a 32-bit field and cannot be
            // passed by ref where a ulong is expected; the local's type also picks the 64-bit Load
            // overload.
            DX11PayloadLoader.Load(ref parentId, reader);
            ret.ParentId = (uint)parentId;
            ulong objectId = 0;
            DX11PayloadLoader.Load(ref objectId, reader);
            ret.ObjectId = (uint)objectId;
            // Return is passed by ref directly, so the field's own type decides which Load
            // overload runs and how many bytes it consumes.
            DX11PayloadLoader.Load(ref ret.Return, reader);
            return ret;
        }

        /// <summary>
        /// Writes the fields in the same order the loader reads them. The buffer is exactly
        /// EncodeSize bytes and a MemoryStream over a fixed array cannot grow, so writing past it
        /// throws NotSupportedException, and any bytes not written stay zero.
        /// </summary>
        public static byte[] EncodeID3D11UNORDEREDACCESSVIEW_ADDREF(DX11PayloadLoader.ID3D11UNORDEREDACCESSVIEW_ADDREF in_pObject)
        {
            byte[] ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(ret);
            BinaryWriter writer = new BinaryWriter(stream);
            // Widening the id to ulong makes BinaryWriter emit 8 little-endian bytes, the width
            // the loader reads; writing the uint directly would emit 4 and shift every later
            // field.
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.Return);
            return ret;
        }

        /// <summary>
        /// Reads the two ids, then a one-byte flag that says whether a descriptor follows. When the
        /// flag is false, pDesc keeps its default value and nothing more is read.
        /// </summary>
        public static DX11PayloadLoader.ID3D11UNORDEREDACCESSVIEW_GETDESC LoadID3D11UNORDEREDACCESSVIEW_GETDESC(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data);
            BinaryReader reader = new BinaryReader(stream);
            DX11PayloadLoader.ID3D11UNORDEREDACCESSVIEW_GETDESC ret = new DX11PayloadLoader.ID3D11UNORDEREDACCESSVIEW_GETDESC();
            ulong parentId = 0;
            DX11PayloadLoader.Load(ref parentId, reader);
            ret.ParentId = (uint)parentId;
            ulong objectId = 0;
            DX11PayloadLoader.Load(ref objectId, reader);
            ret.ObjectId = (uint)objectId;
            // ReadBoolean consumes one byte and throws EndOfStreamException if the ids used up all
            // the data.
            ret.bpDescPtr = reader.ReadBoolean();
            if (ret.bpDescPtr)
            {
                // Two 8-byte ids plus the one-byte flag put the descriptor at offset 17. A second
                // stream over the same array, starting there, lets the dimension be read ahead
                // without moving the main reader, which still sits at 17 for the descriptor
                // loader. With the flag set, in_Data needs at least 25 bytes or the two peeks
                // throw EndOfStreamException.
                MemoryStream stream4 = new MemoryStream(in_Data, 17, in_Data.Length - 17);
                BinaryReader reader5 = new BinaryReader(stream4);
                // Skips the descriptor's first 4-byte value, so the next read yields the second
                // one. That second value is used as the view dimension, which the encoder supplies
                // from pDesc.ViewDimension.
                reader5.ReadUInt32();
                // The main reader is passed, not reader5, so the descriptor loader parses from
                // offset 17, including the two values just peeked.
                ret.pDesc = DX11PayloadLoader.LoadD3D11_UNORDERED_ACCESS_VIEW_DESC(reader, reader5.ReadUInt32());
            }
            return ret;
        }

        /// <summary>
        /// Mirrors the loader: ids, then the flag, then the descriptor only when the flag is set.
        /// The dimension is passed separately, cast from ViewDimension, so the descriptor encoder
        /// gets it in the form the loader extracts.
        /// </summary>
        public static byte[] EncodeID3D11UNORDEREDACCESSVIEW_GETDESC(DX11PayloadLoader.ID3D11UNORDEREDACCESSVIEW_GETDESC in_pObject)
        {
            byte[] ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(ret);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.bpDescPtr);
            // The flag decides whether a descriptor is written, and pDesc is read only inside this
            // branch, so its contents do not matter when bpDescPtr is false.
            if (in_pObject.bpDescPtr)
                DX11PayloadLoader.EncodeD3D11_UNORDERED_ACCESS_VIEW_DESC(writer, in_pObject.pDesc, (uint)in_pObject.pDesc.ViewDimension);
            return ret;
        }

        /// <summary>
        /// Reads three 64-bit values and narrows each to 32 bits: parent id, object id and
        /// ppDevice. Unlike the ADDREF record, this layout has no return value.
        /// </summary>
        public static DX11PayloadLoader.ID3D11UNORDEREDACCESSVIEW_GETDEVICE LoadID3D11UNORDEREDACCESSVIEW_GETDEVICE(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data);
            BinaryReader reader = new BinaryReader(stream);
            DX11PayloadLoader.ID3D11UNORDEREDACCESSVIEW_GETDEVICE ret = new DX11PayloadLoader.ID3D11UNORDEREDACCESSVIEW_GETDEVICE();
            ulong parentId = 0;
            DX11PayloadLoader.Load(ref parentId, reader);
            ret.ParentId = (uint)parentId;
            ulong objectId = 0;
            DX11PayloadLoader.Load(ref objectId, reader);
            ret.ObjectId = (uint)objectId;
            ulong deviceValue = 0;
            DX11PayloadLoader.Load(ref deviceValue, reader);
            ret.ppDevice = (uint)deviceValue;
            return ret;
        }

        /// <summary>
        /// Writes the ids and ppDevice as three 8-byte values, 24 bytes in all, which is the most
        /// this method ever writes into the EncodeSize buffer.
        /// </summary>
        public static byte[] EncodeID3D11UNORDEREDACCESSVIEW_GETDEVICE(DX11PayloadLoader.ID3D11UNORDEREDACCESSVIEW_GETDEVICE in_pObject)
        {
            byte[] ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(ret);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            // ppDevice is widened to 64 bits to match the loader's read. Any high bits dropped on
            // load come back as zero.
            ulong deviceValue = in_pObject.ppDevice;
            writer.Write(deviceValue);
            return ret;
        }

        /// <summary>
        /// Reads the ids, the return value, a GUID, a presence flag, an optional size and then the
        /// data. The size is read only when the flag is true, so a false flag moves pData forward;
        /// pData itself is always read.
        /// </summary>
        public static DX11PayloadLoader.ID3D11UNORDEREDACCESSVIEW_GETPRIVATEDATA LoadID3D11UNORDEREDACCESSVIEW_GETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data);
            BinaryReader reader = new BinaryReader(stream);
            DX11PayloadLoader.ID3D11UNORDEREDACCESSVIEW_GETPRIVATEDATA ret = new DX11PayloadLoader.ID3D11UNORDEREDACCESSVIEW_GETPRIVATEDATA();
            ulong parentId = 0;
            DX11PayloadLoader.Load(ref parentId, reader);
            ret.ParentId = (uint)parentId;
            ulong objectId = 0;
            DX11PayloadLoader.Load(ref objectId, reader);
            ret.ObjectId = (uint)objectId;
            DX11PayloadLoader.Load(ref ret.Return, reader);
            ret.guid = DX11PayloadLoader.LoadGUID(reader);
            // When this flag is false, pDataSize keeps its default value and no bytes are spent on
            // it.
            ret.bpDataSizePtr = reader.ReadBoolean();
            if (ret.bpDataSizePtr)
                DX11PayloadLoader.Load(ref ret.pDataSize, reader);
            // pData is read unconditionally after the optional size, so the flag must be read
            // correctly for pData to start at the right byte.
            DX11PayloadLoader.Load(ref ret.pData, reader);
            return ret;
        }

        /// <summary>
        /// Writes the same sequence as the loader and repeats the loader's test on bpDataSizePtr,
        /// which keeps the byte layout in step with what the loader will read back.
        /// </summary>
        public static byte[] EncodeID3D11UNORDEREDACCESSVIEW_GETPRIVATEDATA(DX11PayloadLoader.ID3D11UNORDEREDACCESSVIEW_GETPRIVATEDATA in_pObject)
        {
            byte[] ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(ret);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.Return);
            DX11PayloadLoader.EncodeGUID(writer, in_pObject.guid);
            writer.Write(in_pObject.bpDataSizePtr);
            // The write is gated on the flag rather than on pDataSize, so it takes the same branch
            // as the loader's ReadBoolean test.
            if (in_pObject.bpDataSizePtr)
                writer.Write(in_pObject.pDataSize);
            writer.Write(in_pObject.pData);
            return ret;
        }

        /// <summary>
        /// Has the same shape as the GETDEVICE record: three 64-bit values narrowed to 32 bits,
        /// with the third stored in ppResource.
        /// </summary>
        public static DX11PayloadLoader.ID3D11UNORDEREDACCESSVIEW_GETRESOURCE LoadID3D11UNORDEREDACCESSVIEW_GETRESOURCE(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data);
            BinaryReader reader = new BinaryReader(stream);
            DX11PayloadLoader.ID3D11UNORDEREDACCESSVIEW_GETRESOURCE ret = new DX11PayloadLoader.ID3D11UNORDEREDACCESSVIEW_GETRESOURCE();
            ulong parentId = 0;
            DX11PayloadLoader.Load(ref parentId, reader);
            ret.ParentId = (uint)parentId;
            ulong objectId = 0;
            DX11PayloadLoader.Load(ref objectId, reader);
            ret.ObjectId = (uint)objectId;
            ulong resourceValue = 0;
            DX11PayloadLoader.Load(ref resourceValue, reader);
            ret.ppResource = (uint)resourceValue;
            return ret;
        }

        /// <summary>
        /// Three 8-byte writes. ppResource is zero-extended from 32 to 64 bits, so a value loaded
        /// with nonzero high bits is written back with them cleared.
        /// </summary>
        public static byte[] EncodeID3D11UNORDEREDACCESSVIEW_GETRESOURCE(DX11PayloadLoader.ID3D11UNORDEREDACCESSVIEW_GETRESOURCE in_pObject)
        {
            byte[] ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(ret);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            ulong resourceValue = in_pObject.ppResource;
            writer.Write(resourceValue);
            return ret;
        }

        /// <summary>
        /// Reads the ids, the return value, the requested interface GUID, then ppvObject as a
        /// 64-bit value cut to 32 bits. Because the GUID sits between fixed-width fields, the
        /// number of bytes LoadGUID consumes fixes where ppvObject starts.
        /// </summary>
        public static DX11PayloadLoader.ID3D11UNORDEREDACCESSVIEW_QUERYINTERFACE LoadID3D11UNORDEREDACCESSVIEW_QUERYINTERFACE(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data);
            BinaryReader reader = new BinaryReader(stream);
            DX11PayloadLoader.ID3D11UNORDEREDACCESSVIEW_QUERYINTERFACE ret = new DX11PayloadLoader.ID3D11UNORDEREDACCESSVIEW_QUERYINTERFACE();
            ulong parentId = 0;
            DX11PayloadLoader.Load(ref parentId, reader);
            ret.ParentId = (uint)parentId;
            ulong objectId = 0;
            DX11PayloadLoader.Load(ref objectId, reader);
            ret.ObjectId = (uint)objectId;
            DX11PayloadLoader.Load(ref ret.Return, reader);
            ret.riid = DX11PayloadLoader.LoadGUID(reader);
            ulong ppvObjectValue = 0;
            DX11PayloadLoader.Load(ref ppvObjectValue, reader);
            ret.ppvObject = (uint)ppvObjectValue;
            return ret;
        }

        /// <summary>
        /// Mirrors the loader field for field. EncodeGUID and LoadGUID must agree on the GUID's
        /// byte layout, since ppvObject follows it directly.
        /// </summary>
        public static byte[] EncodeID3D11UNORDEREDACCESSVIEW_QUERYINTERFACE(DX11PayloadLoader.ID3D11UNORDEREDACCESSVIEW_QUERYINTERFACE in_pObject)
        {
            byte[] ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(ret);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.Return);
            DX11PayloadLoader.EncodeGUID(writer, in_pObject.riid);
            ulong ppvObjectValue = in_pObject.ppvObject;
            writer.Write(ppvObjectValue);
            return ret;
        }

        /// <summary>
        /// Uses the same layout as the ADDREF record: two 64-bit ids narrowed to 32 bits, then the
        /// return value.
        /// </summary>
        public static DX11PayloadLoader.ID3D11UNORDEREDACCESSVIEW_RELEASE LoadID3D11UNORDEREDACCESSVIEW_RELEASE(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data);
            BinaryReader reader = new BinaryReader(stream);
            DX11PayloadLoader.ID3D11UNORDEREDACCESSVIEW_RELEASE ret = new DX11PayloadLoader.ID3D11UNORDEREDACCESSVIEW_RELEASE();
            ulong parentId = 0;
            DX11PayloadLoader.Load(ref parentId, reader);
            ret.ParentId = (uint)parentId;
            ulong objectId = 0;
            DX11PayloadLoader.Load(ref objectId, reader);
            ret.ObjectId = (uint)objectId;
            DX11PayloadLoader.Load(ref ret.Return, reader);
            return ret;
        }

        /// <summary>
        /// Emits the three fields of the RELEASE record in the loader's order, with the ids widened
        /// to 8 bytes each.
        /// </summary>
        public static byte[] EncodeID3D11UNORDEREDACCESSVIEW_RELEASE(DX11PayloadLoader.ID3D11UNORDEREDACCESSVIEW_RELEASE in_pObject)
        {
            byte[] ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(ret);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.Return);
            return ret;
        }

        /// <summary>
        /// Unlike GETPRIVATEDATA, this record has no presence flag: DataSize is always read,
        /// directly after the GUID and before pData.
        /// </summary>
        public static DX11PayloadLoader.ID3D11UNORDEREDACCESSVIEW_SETPRIVATEDATA LoadID3D11UNORDEREDACCESSVIEW_SETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data);
            BinaryReader reader = new BinaryReader(stream);
            DX11PayloadLoader.ID3D11UNORDEREDACCESSVIEW_SETPRIVATEDATA ret = new DX11PayloadLoader.ID3D11UNORDEREDACCESSVIEW_SETPRIVATEDATA();
            ulong parentId = 0;
            DX11PayloadLoader.Load(ref parentId, reader);
            ret.ParentId = (uint)parentId;
            ulong objectId = 0;
            DX11PayloadLoader.Load(ref objectId, reader);
            ret.ObjectId = (uint)objectId;
            DX11PayloadLoader.Load(ref ret.Return, reader);
            ret.guid = DX11PayloadLoader.LoadGUID(reader);
            DX11PayloadLoader.Load(ref ret.DataSize, reader);
            DX11PayloadLoader.Load(ref ret.pData, reader);
            return ret;
        }

        /// <summary>
        /// DataSize is written as its own field straight from the record and is not derived from
        /// pData. Reordering these two writes would break the loader, which reads DataSize first.
        /// </summary>
        public static byte[] EncodeID3D11UNORDEREDACCESSVIEW_SETPRIVATEDATA(DX11PayloadLoader.ID3D11UNORDEREDACCESSVIEW_SETPRIVATEDATA in_pObject)
        {
            byte[] ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(ret);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.Return);
            DX11PayloadLoader.EncodeGUID(writer, in_pObject.guid);
            writer.Write(in_pObject.DataSize);
            writer.Write(in_pObject.pData);
            return ret;
        }

        /// <summary>
        /// Like SETPRIVATEDATA but without a size field: ids, return value, GUID, then pData.
        /// </summary>
        public static DX11PayloadLoader.ID3D11UNORDEREDACCESSVIEW_SETPRIVATEDATAINTERFACE LoadID3D11UNORDEREDACCESSVIEW_SETPRIVATEDATAINTERFACE(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data);
            BinaryReader reader = new BinaryReader(stream);
            DX11PayloadLoader.ID3D11UNORDEREDACCESSVIEW_SETPRIVATEDATAINTERFACE ret = new DX11PayloadLoader.ID3D11UNORDEREDACCESSVIEW_SETPRIVATEDATAINTERFACE();
            ulong parentId = 0;
            DX11PayloadLoader.Load(ref parentId, reader);
            ret.ParentId = (uint)parentId;
            ulong objectId = 0;
            DX11PayloadLoader.Load(ref objectId, reader);
            ret.ObjectId = (uint)objectId;
            DX11PayloadLoader.Load(ref ret.Return, reader);
            ret.guid = DX11PayloadLoader.LoadGUID(reader);
            DX11PayloadLoader.Load(ref ret.pData, reader);
            return ret;
        }

        /// <summary>
        /// Writes the four fields in the loader's order. The GUID's encoded width decides where
        /// pData begins.
        /// </summary>
        public static byte[] EncodeID3D11UNORDEREDACCESSVIEW_SETPRIVATEDATAINTERFACE(DX11PayloadLoader.ID3D11UNORDEREDACCESSVIEW_SETPRIVATEDATAINTERFACE in_pObject)
        {
            byte[] ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(ret);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.Return);
            DX11PayloadLoader.EncodeGUID(writer, in_pObject.guid);
            writer.Write(in_pObject.pData);
            return ret;
        }

        /// <summary>
        /// Unlike the call records, this one starts with Pointer, then ParentID and ResourceID as
        /// 64-bit values cast to 32 bits, then an unordered-access-view descriptor. It uses the
        /// same look-ahead as the GETDESC loader, but takes the second stream's offset from
        /// D3DSP_SRCMOD_SHIFT instead of a literal.
        /// </summary>
        public static DX11PayloadLoader.ID3D11UnorderedAccessViewRsc LoadID3D11UnorderedAccessViewRsc(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data);
            BinaryReader reader = new BinaryReader(stream);
            DX11PayloadLoader.ID3D11UnorderedAccessViewRsc ret = new DX11PayloadLoader.ID3D11UnorderedAccessViewRsc();
            // Pointer is loaded by ref into its own field, so its type decides how many bytes come
            // before the ids.
            DX11PayloadLoader.Load(ref ret.Pointer, reader);
            ulong parentId = 0;
            DX11PayloadLoader.Load(ref parentId, reader);
            ret.ParentID = (uint)parentId;
            ulong resourceId = 0;
            DX11PayloadLoader.Load(ref resourceId, reader);
            ret.ResourceID = (uint)resourceId;
            // The dimension handed to the descriptor loader is the uint32 four bytes past this
            // offset. This offset therefore has to be the descriptor's first byte, just after
            // Pointer and the two ids, for that value to match what the main reader then parses.
            // If in_Data is shorter than the offset, the negative count makes the MemoryStream
            // constructor throw.
            MemoryStream stream3 = new MemoryStream(in_Data, (int)DX11PayloadLoader.D3DSP_SRCMOD_SHIFT, (int)(in_Data.Length - DX11PayloadLoader.D3DSP_SRCMOD_SHIFT));
            BinaryReader reader4 = new BinaryReader(stream3);
            reader4.ReadUInt32();
            // As in the GETDESC loader, the main reader is passed, so the descriptor is parsed
            // from the position right after ResourceID.
            ret.ViewDesc = DX11PayloadLoader.LoadD3D11_UNORDERED_ACCESS_VIEW_DESC(reader, reader4.ReadUInt32());
            return ret;
        }

        /// <summary>
        /// Writes Pointer, then the two ids widened to 8 bytes, then the descriptor, with
        /// ViewDimension passed alongside as the dimension the loader later peeks. There is no
        /// presence flag, so ViewDesc is always encoded.
        /// </summary>
        public static byte[] EncodeID3D11UnorderedAccessViewRsc(DX11PayloadLoader.ID3D11UnorderedAccessViewRsc in_pObject)
        {
            byte[] ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(ret);
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write(in_pObject.Pointer);
            ulong parentId = in_pObject.ParentID;
            writer.Write(parentId);
            ulong resourceId = in_pObject.ResourceID;
            writer.Write(resourceId);
            DX11PayloadLoader.EncodeD3D11_UNORDERED_ACCESS_VIEW_DESC(writer, in_pObject.ViewDesc, (uint)in_pObject.ViewDesc.ViewDimension);
            return ret;
        }

        /// <summary>
        /// Vertex-shader records shown here use the same layouts as their unordered-access-view
        /// counterparts. This one is the ADDREF layout: parent id, object id, return value.
        /// </summary>
        public static DX11PayloadLoader.ID3D11VERTEXSHADER_ADDREF LoadID3D11VERTEXSHADER_ADDREF(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data);
            BinaryReader reader = new BinaryReader(stream);
            DX11PayloadLoader.ID3D11VERTEXSHADER_ADDREF ret = new DX11PayloadLoader.ID3D11VERTEXSHADER_ADDREF();
            ulong parentId = 0;
            DX11PayloadLoader.Load(ref parentId, reader);
            ret.ParentId = (uint)parentId;
            ulong objectId = 0;
            DX11PayloadLoader.Load(ref objectId, reader);
            ret.ObjectId = (uint)objectId;
            DX11PayloadLoader.Load(ref ret.Return, reader);
            return ret;
        }

        /// <summary>
        /// Emits the ids as 8-byte values followed by the return value, matching the loader's read
        /// order exactly.
        /// </summary>
        public static byte[] EncodeID3D11VERTEXSHADER_ADDREF(DX11PayloadLoader.ID3D11VERTEXSHADER_ADDREF in_pObject)
        {
            byte[] ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(ret);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.Return);
            return ret;
        }

        /// <summary>
        /// Reads three 64-bit values, the last stored as ppDevice, and truncates each to 32 bits.
        /// There is no return value in this record.
        /// </summary>
        public static DX11PayloadLoader.ID3D11VERTEXSHADER_GETDEVICE LoadID3D11VERTEXSHADER_GETDEVICE(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data);
            BinaryReader reader = new BinaryReader(stream);
            DX11PayloadLoader.ID3D11VERTEXSHADER_GETDEVICE ret = new DX11PayloadLoader.ID3D11VERTEXSHADER_GETDEVICE();
            ulong parentId = 0;
            DX11PayloadLoader.Load(ref parentId, reader);
            ret.ParentId = (uint)parentId;
            ulong objectId = 0;
            DX11PayloadLoader.Load(ref objectId, reader);
            ret.ObjectId = (uint)objectId;
            ulong deviceValue = 0;
            DX11PayloadLoader.Load(ref deviceValue, reader);
            ret.ppDevice = (uint)deviceValue;
            return ret;
        }

        /// <summary>
        /// Three 8-byte writes, 24 bytes in all. Each 32-bit field is zero-extended before it is
        /// written.
        /// </summary>
        public static byte[] EncodeID3D11VERTEXSHADER_GETDEVICE(DX11PayloadLoader.ID3D11VERTEXSHADER_GETDEVICE in_pObject)
        {
            byte[] ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(ret);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            ulong deviceValue = in_pObject.ppDevice;
            writer.Write(deviceValue);
            return ret;
        }

        /// <summary>
        /// Same sequence as the unordered-access-view GETPRIVATEDATA loader: ids, return, GUID,
        /// flag, optional size, data. Only the flag decides whether pDataSize is present.
        /// </summary>
        public static DX11PayloadLoader.ID3D11VERTEXSHADER_GETPRIVATEDATA LoadID3D11VERTEXSHADER_GETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data);
            BinaryReader reader = new BinaryReader(stream);
            DX11PayloadLoader.ID3D11VERTEXSHADER_GETPRIVATEDATA ret = new DX11PayloadLoader.ID3D11VERTEXSHADER_GETPRIVATEDATA();
            ulong parentId = 0;
            DX11PayloadLoader.Load(ref parentId, reader);
            ret.ParentId = (uint)parentId;
            ulong objectId = 0;
            DX11PayloadLoader.Load(ref objectId, reader);
            ret.ObjectId = (uint)objectId;
            DX11PayloadLoader.Load(ref ret.Return, reader);
            ret.guid = DX11PayloadLoader.LoadGUID(reader);
            // A false flag leaves pDataSize at its default, and the data is then read straight
            // after the flag byte.
            ret.bpDataSizePtr = reader.ReadBoolean();
            if (ret.bpDataSizePtr)
                DX11PayloadLoader.Load(ref ret.pDataSize, reader);
            DX11PayloadLoader.Load(ref ret.pData, reader);
            return ret;
        }

        /// <summary>
        /// Repeats the loader's branch on bpDataSizePtr so the encoded bytes take the same
        /// optional-size path on reload.
        /// </summary>
        public static byte[] EncodeID3D11VERTEXSHADER_GETPRIVATEDATA(DX11PayloadLoader.ID3D11VERTEXSHADER_GETPRIVATEDATA in_pObject)
        {
            byte[] ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(ret);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.Return);
            DX11PayloadLoader.EncodeGUID(writer, in_pObject.guid);
            writer.Write(in_pObject.bpDataSizePtr);
            if (in_pObject.bpDataSizePtr)
                writer.Write(in_pObject.pDataSize);
            writer.Write(in_pObject.pData);
            return ret;
        }

        /// <summary>
        /// Reads the ids, the return value, the interface GUID and a 64-bit ppvObject narrowed to
        /// 32 bits. For example, a stored 0xFFFF_FFFF_0000_0010 yields 0x10.
        /// </summary>
        public static DX11PayloadLoader.ID3D11VERTEXSHADER_QUERYINTERFACE LoadID3D11VERTEXSHADER_QUERYINTERFACE(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data);
            BinaryReader reader = new BinaryReader(stream);
            DX11PayloadLoader.ID3D11VERTEXSHADER_QUERYINTERFACE ret = new DX11PayloadLoader.ID3D11VERTEXSHADER_QUERYINTERFACE();
            ulong parentId = 0;
            DX11PayloadLoader.Load(ref parentId, reader);
            ret.ParentId = (uint)parentId;
            ulong objectId = 0;
            DX11PayloadLoader.Load(ref objectId, reader);
            ret.ObjectId = (uint)objectId;
            DX11PayloadLoader.Load(ref ret.Return, reader);
            ret.riid = DX11PayloadLoader.LoadGUID(reader);
            ulong ppvObjectValue = 0;
            DX11PayloadLoader.Load(ref ppvObjectValue, reader);
            ret.ppvObject = (uint)ppvObjectValue;
            return ret;
        }

        /// <summary>
        /// Mirrors the loader. ppvObject is widened to ulong so it takes the 8 bytes the loader
        /// expects.
        /// </summary>
        public static byte[] EncodeID3D11VERTEXSHADER_QUERYINTERFACE(DX11PayloadLoader.ID3D11VERTEXSHADER_QUERYINTERFACE in_pObject)
        {
            byte[] ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(ret);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.Return);
            DX11PayloadLoader.EncodeGUID(writer, in_pObject.riid);
            ulong ppvObjectValue = in_pObject.ppvObject;
            writer.Write(ppvObjectValue);
            return ret;
        }

        /// <summary>
        /// Same layout as the ADDREF record: ids, then the return value. Only the record type
        /// differs.
        /// </summary>
        public static DX11PayloadLoader.ID3D11VERTEXSHADER_RELEASE LoadID3D11VERTEXSHADER_RELEASE(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data);
            BinaryReader reader = new BinaryReader(stream);
            DX11PayloadLoader.ID3D11VERTEXSHADER_RELEASE ret = new DX11PayloadLoader.ID3D11VERTEXSHADER_RELEASE();
            ulong parentId = 0;
            DX11PayloadLoader.Load(ref parentId, reader);
            ret.ParentId = (uint)parentId;
            ulong objectId = 0;
            DX11PayloadLoader.Load(ref objectId, reader);
            ret.ObjectId = (uint)objectId;
            DX11PayloadLoader.Load(ref ret.Return, reader);
            return ret;
        }

        /// <summary>
        /// Writes ids and return in load order. Nothing else is written, so any extra EncodeSize
        /// bytes stay zero.
        /// </summary>
        public static byte[] EncodeID3D11VERTEXSHADER_RELEASE(DX11PayloadLoader.ID3D11VERTEXSHADER_RELEASE in_pObject)
        {
            byte[] ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(ret);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.Return);
            return ret;
        }

        /// <summary>
        /// Always reads DataSize before pData; unlike GETPRIVATEDATA, there is no flag that can
        /// omit the size.
        /// </summary>
        public static DX11PayloadLoader.ID3D11VERTEXSHADER_SETPRIVATEDATA LoadID3D11VERTEXSHADER_SETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data);
            BinaryReader reader = new BinaryReader(stream);
            DX11PayloadLoader.ID3D11VERTEXSHADER_SETPRIVATEDATA ret = new DX11PayloadLoader.ID3D11VERTEXSHADER_SETPRIVATEDATA();
            ulong parentId = 0;
            DX11PayloadLoader.Load(ref parentId, reader);
            ret.ParentId = (uint)parentId;
            ulong objectId = 0;
            DX11PayloadLoader.Load(ref objectId, reader);
            ret.ObjectId = (uint)objectId;
            DX11PayloadLoader.Load(ref ret.Return, reader);
            ret.guid = DX11PayloadLoader.LoadGUID(reader);
            DX11PayloadLoader.Load(ref ret.DataSize, reader);
            DX11PayloadLoader.Load(ref ret.pData, reader);
            return ret;
        }

        /// <summary>
        /// Writes DataSize and pData in the loader's order, straight from the record's fields.
        /// </summary>
        public static byte[] EncodeID3D11VERTEXSHADER_SETPRIVATEDATA(DX11PayloadLoader.ID3D11VERTEXSHADER_SETPRIVATEDATA in_pObject)
        {
            byte[] ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(ret);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.Return);
            DX11PayloadLoader.EncodeGUID(writer, in_pObject.guid);
            writer.Write(in_pObject.DataSize);
            writer.Write(in_pObject.pData);
            return ret;
        }

        /// <summary>
        /// Ids, return value, GUID, then pData, with no size field between the GUID and the data.
        /// </summary>
        public static DX11PayloadLoader.ID3D11VERTEXSHADER_SETPRIVATEDATAINTERFACE LoadID3D11VERTEXSHADER_SETPRIVATEDATAINTERFACE(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data);
            BinaryReader reader = new BinaryReader(stream);
            DX11PayloadLoader.ID3D11VERTEXSHADER_SETPRIVATEDATAINTERFACE ret = new DX11PayloadLoader.ID3D11VERTEXSHADER_SETPRIVATEDATAINTERFACE();
            ulong parentId = 0;
            DX11PayloadLoader.Load(ref parentId, reader);
            ret.ParentId = (uint)parentId;
            ulong objectId = 0;
            DX11PayloadLoader.Load(ref objectId, reader);
            ret.ObjectId = (uint)objectId;
            DX11PayloadLoader.Load(ref ret.Return, reader);
            ret.guid = DX11PayloadLoader.LoadGUID(reader);
            DX11PayloadLoader.Load(ref ret.pData, reader);
            return ret;
        }

        /// <summary>
        /// Mirror of the loader. The GUID's encoded width fixes where pData starts.
        /// </summary>
        public static byte[] EncodeID3D11VERTEXSHADER_SETPRIVATEDATAINTERFACE(DX11PayloadLoader.ID3D11VERTEXSHADER_SETPRIVATEDATAINTERFACE in_pObject)
        {
            byte[] ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(ret);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.Return);
            DX11PayloadLoader.EncodeGUID(writer, in_pObject.guid);
            writer.Write(in_pObject.pData);
            return ret;
        }

        /// <summary>
        /// Generic view ADDREF record with the common layout: two 64-bit ids cast to 32 bits, then
        /// the return value.
        /// </summary>
        public static DX11PayloadLoader.ID3D11VIEW_ADDREF LoadID3D11VIEW_ADDREF(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data);
            BinaryReader reader = new BinaryReader(stream);
            DX11PayloadLoader.ID3D11VIEW_ADDREF ret = new DX11PayloadLoader.ID3D11VIEW_ADDREF();
            ulong parentId = 0;
            DX11PayloadLoader.Load(ref parentId, reader);
            ret.ParentId = (uint)parentId;
            ulong objectId = 0;
            DX11PayloadLoader.Load(ref objectId, reader);
            ret.ObjectId = (uint)objectId;
            DX11PayloadLoader.Load(ref ret.Return, reader);
            return ret;
        }

        /// <summary>
        /// Writes the ids widened to 8 bytes each, then the return value, in the order the loader
        /// reads them.
        /// </summary>
        public static byte[] EncodeID3D11VIEW_ADDREF(DX11PayloadLoader.ID3D11VIEW_ADDREF in_pObject)
        {
            byte[] ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(ret);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.Return);
            return ret;
        }

        /// <summary>
        /// Reads parent id, object id and ppDevice, each as a 64-bit value truncated to 32 bits.
        /// For example, a 16-byte prefix of ids is followed by ppDevice at bytes 16 to 23.
        /// </summary>
        public static DX11PayloadLoader.ID3D11VIEW_GETDEVICE LoadID3D11VIEW_GETDEVICE(byte[] in_Data)
        {
            MemoryStream stream = new MemoryStream(in_Data);
            BinaryReader reader = new BinaryReader(stream);
            DX11PayloadLoader.ID3D11VIEW_GETDEVICE ret = new DX11PayloadLoader.ID3D11VIEW_GETDEVICE();
            ulong parentId = 0;
            DX11PayloadLoader.Load(ref parentId, reader);
            ret.ParentId = (uint)parentId;
            ulong objectId = 0;
            DX11PayloadLoader.Load(ref objectId, reader);
            ret.ObjectId = (uint)objectId;
            ulong deviceValue = 0;
            DX11PayloadLoader.Load(ref deviceValue, reader);
            ret.ppDevice = (uint)deviceValue;
            return ret;
        }

        /// <summary>
        /// Writes the three fields as 8-byte values at offsets 0, 8 and 16. An EncodeSize under 24
        /// makes one of these writes throw NotSupportedException.
        /// </summary>
        public static byte[] EncodeID3D11VIEW_GETDEVICE(DX11PayloadLoader.ID3D11VIEW_GETDEVICE in_pObject)
        {
            byte[] ret = new byte[in_pObject.EncodeSize];
            MemoryStream stream = new MemoryStream(ret);
            BinaryWriter writer = new BinaryWriter(stream);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            ulong deviceValue = in_pObject.ppDevice;
            writer.Write(deviceValue);
            return ret;
        }

    }
}
