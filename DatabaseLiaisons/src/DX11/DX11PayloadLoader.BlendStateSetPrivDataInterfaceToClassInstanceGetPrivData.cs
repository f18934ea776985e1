/*
 * Converts recorded Direct3D 11 call records and resource records between byte arrays and the
 * payload classes nested in DX11PayloadLoader, with a Load and an Encode method for each record
 * type. Each Load wraps the input array in a MemoryStream and BinaryReader and fills a new object
 * field by field. The matching Encode allocates EncodeSize bytes over a fixed MemoryStream and
 * writes the same fields in the same order with a BinaryWriter. Nothing in the stream marks where
 * one field ends, so the two methods of a pair must agree exactly on field order and widths.
 * Identifiers are held as uint but travel as 8-byte integers, and optional values are preceded by
 * a one-byte presence flag.
 */
namespace Database.Liaisons.DX11 {
    using System.Linq;
    using System.Text;
    using System.IO;
    
    
    /// <summary>
    /// This Class is for Decoding Loading from and Encoding into 
    /// binary payloads
    /// </summary>
    public partial class DX11PayloadLoader {
        
        /// <summary>
        /// Reads ParentId and ObjectId, then Return, the GUID and pData, in the order
        /// EncodeID3D11BLENDSTATE_SETPRIVATEDATAINTERFACE writes them. A null in_Data fails on
        /// in_Data.Length before any stream is created. Input shorter than the fields makes the
        /// reader throw EndOfStreamException, and bytes past the last field are ignored.
        /// </summary>
        public static ID3D11BLENDSTATE_SETPRIVATEDATAINTERFACE LoadID3D11BLENDSTATE_SETPRIVATEDATAINTERFACE(byte[] in_Data) {
            System.IO.MemoryStream mem = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader br = new System.IO.BinaryReader(mem);
            ID3D11BLENDSTATE_SETPRIVATEDATAINTERFACE ret = new ID3D11BLENDSTATE_SETPRIVATEDATAINTERFACE();
            ulong lo_temp = 0;
            // The identifier is read into a 64-bit temporary because the wire holds 8 bytes. In
            // the default unchecked context the cast below keeps only the low 32 bits, so a stored
            // 0x100000005 loads as 5.
            Load(ref lo_temp, br);
            ret.ParentId = ((uint)(lo_temp));
            // The temporary is zeroed before reuse, so each identifier read starts from the same
            // state as the first.
            lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ObjectId = ((uint)(lo_temp));
            // Return and pData go through Load overloads chosen by their field types. Each
            // overload must consume exactly as many bytes as BinaryWriter.Write emits for that
            // type in the encoder, or every later field is read from the wrong offset.
            Load(ref ret.Return, br);
            // LoadGUID must read the same byte form that EncodeGUID writes, because pData is read
            // straight after it.
            ret.guid = LoadGUID(br);
            Load(ref ret.pData, br);
            return ret;
        }

        /// <summary>
        /// Writes into a buffer sized in advance by EncodeSize. A MemoryStream built over an
        /// existing array cannot grow, so an EncodeSize smaller than the bytes written makes a
        /// write throw NotSupportedException. A larger EncodeSize leaves zero bytes at the end of
        /// the returned array.
        /// </summary>
        public static byte[] EncodeID3D11BLENDSTATE_SETPRIVATEDATAINTERFACE(DX11PayloadLoader.ID3D11BLENDSTATE_SETPRIVATEDATAINTERFACE in_pObject) {
            byte[] encoded_data = new byte[((int)(in_pObject.EncodeSize))];
            System.IO.MemoryStream mem = new System.IO.MemoryStream(encoded_data, 0, encoded_data.Length);
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(mem);
            // Widening the uint to ulong makes BinaryWriter emit 8 little-endian bytes, which
            // matches the 64-bit read in the loader. Writing the uint directly would emit only 4
            // bytes and shift every later field.
            ulong lo_tempParentId = in_pObject.ParentId;
             bw.Write(lo_tempParentId);
            ulong lo_tempObjectId = in_pObject.ObjectId;
             bw.Write(lo_tempObjectId);
             bw.Write(in_pObject.Return);
            EncodeGUID(bw, in_pObject.guid);
             bw.Write(in_pObject.pData);
            return encoded_data;
        }

        /// <summary>
        /// Uses the header shared by the call records here: two 8-byte identifiers, followed only
        /// by the call's Return value.
        /// </summary>
        public static ID3D11BUFFER_ADDREF LoadID3D11BUFFER_ADDREF(byte[] in_Data) {
            System.IO.MemoryStream mem = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader br = new System.IO.BinaryReader(mem);
            ID3D11BUFFER_ADDREF ret = new ID3D11BUFFER_ADDREF();
            ulong lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ParentId = ((uint)(lo_temp));
            lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ObjectId = ((uint)(lo_temp));
            Load(ref ret.Return, br);
            return ret;
        }

        /// <summary>
        /// Mirrors LoadID3D11BUFFER_ADDREF. The three writes must stay in the same order as the
        /// three reads there.
        /// </summary>
        public static byte[] EncodeID3D11BUFFER_ADDREF(DX11PayloadLoader.ID3D11BUFFER_ADDREF in_pObject) {
            byte[] encoded_data = new byte[((int)(in_pObject.EncodeSize))];
            System.IO.MemoryStream mem = new System.IO.MemoryStream(encoded_data, 0, encoded_data.Length);
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(mem);
            ulong lo_tempParentId = in_pObject.ParentId;
             bw.Write(lo_tempParentId);
            ulong lo_tempObjectId = in_pObject.ObjectId;
             bw.Write(lo_tempObjectId);
             bw.Write(in_pObject.Return);
            return encoded_data;
        }

        /// <summary>
        /// Decodes an optional descriptor: a one-byte flag says whether a D3D11_BUFFER_DESC
        /// follows. When the flag is false, no descriptor bytes are read and pDesc keeps the value
        /// it has in a newly constructed object.
        /// </summary>
        public static ID3D11BUFFER_GETDESC LoadID3D11BUFFER_GETDESC(byte[] in_Data) {
            System.IO.MemoryStream mem = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader br = new System.IO.BinaryReader(mem);
            ID3D11BUFFER_GETDESC ret = new ID3D11BUFFER_GETDESC();
            ulong lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ParentId = ((uint)(lo_temp));
            lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ObjectId = ((uint)(lo_temp));
             // ReadBoolean treats any nonzero byte as true, so a flag byte of 7 still triggers the
             // descriptor read.
             ret.bpDescPtr = br.ReadBoolean();
            if ((ret.bpDescPtr != false)) {
                ret.pDesc = LoadD3D11_BUFFER_DESC(br);
            }
            return ret;
        }

        /// <summary>
        /// The flag byte is written every time and the descriptor only when the flag is set.
        /// EncodeSize must therefore count the descriptor bytes only in that case.
        /// </summary>
        public static byte[] EncodeID3D11BUFFER_GETDESC(DX11PayloadLoader.ID3D11BUFFER_GETDESC in_pObject) {
            byte[] encoded_data = new byte[((int)(in_pObject.EncodeSize))];
            System.IO.MemoryStream mem = new System.IO.MemoryStream(encoded_data, 0, encoded_data.Length);
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(mem);
            ulong lo_tempParentId = in_pObject.ParentId;
             bw.Write(lo_tempParentId);
            ulong lo_tempObjectId = in_pObject.ObjectId;
             bw.Write(lo_tempObjectId);
             bw.Write(in_pObject.bpDescPtr);
            if ((in_pObject.bpDescPtr != false)) {
                // EncodeD3D11_BUFFER_DESC writes onto the same writer, so its byte count has to
                // fit inside the space EncodeSize reserved.
                EncodeD3D11_BUFFER_DESC(bw, in_pObject.pDesc);
            }
            return encoded_data;
        }

        /// <summary>
        /// ppDevice is handled like the identifiers: 8 bytes on the wire, cut to uint on load.
        /// </summary>
        public static ID3D11BUFFER_GETDEVICE LoadID3D11BUFFER_GETDEVICE(byte[] in_Data) {
            System.IO.MemoryStream mem = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader br = new System.IO.BinaryReader(mem);
            ID3D11BUFFER_GETDEVICE ret = new ID3D11BUFFER_GETDEVICE();
            ulong lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ParentId = ((uint)(lo_temp));
            lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ObjectId = ((uint)(lo_temp));
            lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ppDevice = ((uint)(lo_temp));
            return ret;
        }

        /// <summary>
        /// All three fields are widened to ulong, giving 8 + 8 + 8 = 24 bytes. EncodeSize has to
        /// equal 24 for the returned array to carry no zero tail.
        /// </summary>
        public static byte[] EncodeID3D11BUFFER_GETDEVICE(DX11PayloadLoader.ID3D11BUFFER_GETDEVICE in_pObject) {
            byte[] encoded_data = new byte[((int)(in_pObject.EncodeSize))];
            System.IO.MemoryStream mem = new System.IO.MemoryStream(encoded_data, 0, encoded_data.Length);
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(mem);
            ulong lo_tempParentId = in_pObject.ParentId;
             bw.Write(lo_tempParentId);
            ulong lo_tempObjectId = in_pObject.ObjectId;
             bw.Write(lo_tempObjectId);
            ulong lo_tempppDevice = in_pObject.ppDevice;
             bw.Write(lo_tempppDevice);
            return encoded_data;
        }

        /// <summary>
        /// Same header-plus-Return layout as the AddRef records; here Return carries the queried
        /// priority.
        /// </summary>
        public static ID3D11BUFFER_GETEVICTIONPRIORITY LoadID3D11BUFFER_GETEVICTIONPRIORITY(byte[] in_Data) {
            System.IO.MemoryStream mem = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader br = new System.IO.BinaryReader(mem);
            ID3D11BUFFER_GETEVICTIONPRIORITY ret = new ID3D11BUFFER_GETEVICTIONPRIORITY();
            ulong lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ParentId = ((uint)(lo_temp));
            lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ObjectId = ((uint)(lo_temp));
            Load(ref ret.Return, br);
            return ret;
        }

        public static byte[] EncodeID3D11BUFFER_GETEVICTIONPRIORITY(DX11PayloadLoader.ID3D11BUFFER_GETEVICTIONPRIORITY in_pObject) {
            byte[] encoded_data = new byte[((int)(in_pObject.EncodeSize))];
            System.IO.MemoryStream mem = new System.IO.MemoryStream(encoded_data, 0, encoded_data.Length);
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(mem);
            ulong lo_tempParentId = in_pObject.ParentId;
             bw.Write(lo_tempParentId);
            ulong lo_tempObjectId = in_pObject.ObjectId;
             bw.Write(lo_tempObjectId);
             bw.Write(in_pObject.Return);
            return encoded_data;
        }

        /// <summary>
        /// Reads the header, Return and GUID, then pDataSize behind its presence flag, then pData
        /// unconditionally. Because pDataSize sits before pData, a false flag moves pData forward
        /// by the width of pDataSize, and the encoder must produce the same layout.
        /// </summary>
        public static ID3D11BUFFER_GETPRIVATEDATA LoadID3D11BUFFER_GETPRIVATEDATA(byte[] in_Data) {
            System.IO.MemoryStream mem = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader br = new System.IO.BinaryReader(mem);
            ID3D11BUFFER_GETPRIVATEDATA ret = new ID3D11BUFFER_GETPRIVATEDATA();
            ulong lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ParentId = ((uint)(lo_temp));
            lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ObjectId = ((uint)(lo_temp));
            Load(ref ret.Return, br);
            ret.guid = LoadGUID(br);
             ret.bpDataSizePtr = br.ReadBoolean();
            // pDataSize is read only when the flag is set; otherwise it keeps its default and the
            // next bytes belong to pData.
            if ((ret.bpDataSizePtr != false)) {
                Load(ref ret.pDataSize, br);
            }
            Load(ref ret.pData, br);
            return ret;
        }

        /// <summary>
        /// Keeps the loader's order exactly: flag, optional size, then pData whether or not the
        /// flag is set.
        /// </summary>
        public static byte[] EncodeID3D11BUFFER_GETPRIVATEDATA(DX11PayloadLoader.ID3D11BUFFER_GETPRIVATEDATA in_pObject) {
            byte[] encoded_data = new byte[((int)(in_pObject.EncodeSize))];
            System.IO.MemoryStream mem = new System.IO.MemoryStream(encoded_data, 0, encoded_data.Length);
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(mem);
            ulong lo_tempParentId = in_pObject.ParentId;
             bw.Write(lo_tempParentId);
            ulong lo_tempObjectId = in_pObject.ObjectId;
             bw.Write(lo_tempObjectId);
             bw.Write(in_pObject.Return);
            EncodeGUID(bw, in_pObject.guid);
             bw.Write(in_pObject.bpDataSizePtr);
            if ((in_pObject.bpDataSizePtr != false)) {
                bw.Write(in_pObject.pDataSize);
            }
            bw.Write(in_pObject.pData);
            return encoded_data;
        }

        /// <summary>
        /// The resource dimension travels as a raw 4-byte unsigned integer and is cast to
        /// D3D11_RESOURCE_DIMENSION without a range check. An out-of-range number therefore loads
        /// as an unnamed enum value instead of failing.
        /// </summary>
        public static ID3D11BUFFER_GETTYPE LoadID3D11BUFFER_GETTYPE(byte[] in_Data) {
            System.IO.MemoryStream mem = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader br = new System.IO.BinaryReader(mem);
            ID3D11BUFFER_GETTYPE ret = new ID3D11BUFFER_GETTYPE();
            ulong lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ParentId = ((uint)(lo_temp));
            lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ObjectId = ((uint)(lo_temp));
             ret.bpResourceDimensionPtr = br.ReadBoolean();
            if ((ret.bpResourceDimensionPtr != false)) {
                // ReadUInt32 fixes the enum's wire width at 4 bytes, whatever the enum's
                // underlying type.
                ret.pResourceDimension = ((D3D11_RESOURCE_DIMENSION)(br.ReadUInt32()));
            }
            return ret;
        }

        /// <summary>
        /// The payload is 8 + 8 + 1 = 17 bytes without the dimension and 21 bytes with it, since
        /// the enum is written as a uint.
        /// </summary>
        public static byte[] EncodeID3D11BUFFER_GETTYPE(DX11PayloadLoader.ID3D11BUFFER_GETTYPE in_pObject) {
            byte[] encoded_data = new byte[((int)(in_pObject.EncodeSize))];
            System.IO.MemoryStream mem = new System.IO.MemoryStream(encoded_data, 0, encoded_data.Length);
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(mem);
            ulong lo_tempParentId = in_pObject.ParentId;
             bw.Write(lo_tempParentId);
            ulong lo_tempObjectId = in_pObject.ObjectId;
             bw.Write(lo_tempObjectId);
             bw.Write(in_pObject.bpResourceDimensionPtr);
            if ((in_pObject.bpResourceDimensionPtr != false)) {
                // The cast to uint pins the write to 4 bytes, matching the ReadUInt32 in the
                // loader.
                bw.Write(((uint)(in_pObject.pResourceDimension)));
            }
            return encoded_data;
        }

        /// <summary>
        /// The layout is the shared header, Return, the interface GUID in riid, and then ppvObject.
        /// Like the identifiers, ppvObject is 8 bytes on the wire and cut to uint on load.
        /// </summary>
        public static ID3D11BUFFER_QUERYINTERFACE LoadID3D11BUFFER_QUERYINTERFACE(byte[] in_Data) {
            System.IO.MemoryStream mem = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader br = new System.IO.BinaryReader(mem);
            ID3D11BUFFER_QUERYINTERFACE ret = new ID3D11BUFFER_QUERYINTERFACE();
            ulong lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ParentId = ((uint)(lo_temp));
            lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ObjectId = ((uint)(lo_temp));
            Load(ref ret.Return, br);
            ret.riid = LoadGUID(br);
            lo_temp = 0;
            Load(ref lo_temp, br);
            // The temporary was zeroed just above, the same reuse pattern as for the identifiers.
            ret.ppvObject = ((uint)(lo_temp));
            return ret;
        }

        /// <summary>
        /// riid is written through EncodeGUID so that its bytes match what LoadGUID reads back.
        /// </summary>
        public static byte[] EncodeID3D11BUFFER_QUERYINTERFACE(DX11PayloadLoader.ID3D11BUFFER_QUERYINTERFACE in_pObject) {
            byte[] encoded_data = new byte[((int)(in_pObject.EncodeSize))];
            System.IO.MemoryStream mem = new System.IO.MemoryStream(encoded_data, 0, encoded_data.Length);
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(mem);
            ulong lo_tempParentId = in_pObject.ParentId;
             bw.Write(lo_tempParentId);
            ulong lo_tempObjectId = in_pObject.ObjectId;
             bw.Write(lo_tempObjectId);
             bw.Write(in_pObject.Return);
            EncodeGUID(bw, in_pObject.riid);
            ulong lo_tempppvObject = in_pObject.ppvObject;
             bw.Write(lo_tempppvObject);
            return encoded_data;
        }

        /// <summary>
        /// Same byte layout as the AddRef records, so the payload bytes alone do not tell a Release
        /// record from an AddRef one.
        /// </summary>
        public static ID3D11BUFFER_RELEASE LoadID3D11BUFFER_RELEASE(byte[] in_Data) {
            System.IO.MemoryStream mem = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader br = new System.IO.BinaryReader(mem);
            ID3D11BUFFER_RELEASE ret = new ID3D11BUFFER_RELEASE();
            ulong lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ParentId = ((uint)(lo_temp));
            lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ObjectId = ((uint)(lo_temp));
            Load(ref ret.Return, br);
            return ret;
        }

        public static byte[] EncodeID3D11BUFFER_RELEASE(DX11PayloadLoader.ID3D11BUFFER_RELEASE in_pObject) {
            byte[] encoded_data = new byte[((int)(in_pObject.EncodeSize))];
            System.IO.MemoryStream mem = new System.IO.MemoryStream(encoded_data, 0, encoded_data.Length);
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(mem);
            ulong lo_tempParentId = in_pObject.ParentId;
             bw.Write(lo_tempParentId);
            ulong lo_tempObjectId = in_pObject.ObjectId;
             bw.Write(lo_tempObjectId);
             bw.Write(in_pObject.Return);
            return encoded_data;
        }

        /// <summary>
        /// After the identifiers comes EvictionPriority, an argument rather than a Return value.
        /// This layout has no Return field.
        /// </summary>
        public static ID3D11BUFFER_SETEVICTIONPRIORITY LoadID3D11BUFFER_SETEVICTIONPRIORITY(byte[] in_Data) {
            System.IO.MemoryStream mem = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader br = new System.IO.BinaryReader(mem);
            ID3D11BUFFER_SETEVICTIONPRIORITY ret = new ID3D11BUFFER_SETEVICTIONPRIORITY();
            ulong lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ParentId = ((uint)(lo_temp));
            lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ObjectId = ((uint)(lo_temp));
            Load(ref ret.EvictionPriority, br);
            return ret;
        }

        public static byte[] EncodeID3D11BUFFER_SETEVICTIONPRIORITY(DX11PayloadLoader.ID3D11BUFFER_SETEVICTIONPRIORITY in_pObject) {
            byte[] encoded_data = new byte[((int)(in_pObject.EncodeSize))];
            System.IO.MemoryStream mem = new System.IO.MemoryStream(encoded_data, 0, encoded_data.Length);
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(mem);
            ulong lo_tempParentId = in_pObject.ParentId;
             bw.Write(lo_tempParentId);
            ulong lo_tempObjectId = in_pObject.ObjectId;
             bw.Write(lo_tempObjectId);
             bw.Write(in_pObject.EvictionPriority);
            return encoded_data;
        }

        /// <summary>
        /// DataSize here is a plain field with no presence flag, unlike pDataSize in the
        /// GetPrivateData records, so it is always read before pData.
        /// </summary>
        public static ID3D11BUFFER_SETPRIVATEDATA LoadID3D11BUFFER_SETPRIVATEDATA(byte[] in_Data) {
            System.IO.MemoryStream mem = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader br = new System.IO.BinaryReader(mem);
            ID3D11BUFFER_SETPRIVATEDATA ret = new ID3D11BUFFER_SETPRIVATEDATA();
            ulong lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ParentId = ((uint)(lo_temp));
            lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ObjectId = ((uint)(lo_temp));
            Load(ref ret.Return, br);
            ret.guid = LoadGUID(br);
            Load(ref ret.DataSize, br);
            Load(ref ret.pData, br);
            return ret;
        }

        /// <summary>
        /// Writes DataSize before pData with no flag byte, matching the unconditional reads in the
        /// loader.
        /// </summary>
        public static byte[] EncodeID3D11BUFFER_SETPRIVATEDATA(DX11PayloadLoader.ID3D11BUFFER_SETPRIVATEDATA in_pObject) {
            byte[] encoded_data = new byte[((int)(in_pObject.EncodeSize))];
            System.IO.MemoryStream mem = new System.IO.MemoryStream(encoded_data, 0, encoded_data.Length);
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(mem);
            ulong lo_tempParentId = in_pObject.ParentId;
             bw.Write(lo_tempParentId);
            ulong lo_tempObjectId = in_pObject.ObjectId;
             bw.Write(lo_tempObjectId);
             bw.Write(in_pObject.Return);
            EncodeGUID(bw, in_pObject.guid);
             bw.Write(in_pObject.DataSize);
             bw.Write(in_pObject.pData);
            return encoded_data;
        }

        /// <summary>
        /// Same layout as the blend-state variant at the top: header, Return, GUID, pData, with no
        /// size field.
        /// </summary>
        public static ID3D11BUFFER_SETPRIVATEDATAINTERFACE LoadID3D11BUFFER_SETPRIVATEDATAINTERFACE(byte[] in_Data) {
            System.IO.MemoryStream mem = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader br = new System.IO.BinaryReader(mem);
            ID3D11BUFFER_SETPRIVATEDATAINTERFACE ret = new ID3D11BUFFER_SETPRIVATEDATAINTERFACE();
            ulong lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ParentId = ((uint)(lo_temp));
            lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ObjectId = ((uint)(lo_temp));
            Load(ref ret.Return, br);
            ret.guid = LoadGUID(br);
            Load(ref ret.pData, br);
            return ret;
        }

        public static byte[] EncodeID3D11BUFFER_SETPRIVATEDATAINTERFACE(DX11PayloadLoader.ID3D11BUFFER_SETPRIVATEDATAINTERFACE in_pObject) {
            byte[] encoded_data = new byte[((int)(in_pObject.EncodeSize))];
            System.IO.MemoryStream mem = new System.IO.MemoryStream(encoded_data, 0, encoded_data.Length);
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(mem);
            ulong lo_tempParentId = in_pObject.ParentId;
             bw.Write(lo_tempParentId);
            ulong lo_tempObjectId = in_pObject.ObjectId;
             bw.Write(lo_tempObjectId);
             bw.Write(in_pObject.Return);
            EncodeGUID(bw, in_pObject.guid);
             bw.Write(in_pObject.pData);
            return encoded_data;
        }

        /// <summary>
        /// Resource records start with Pointer instead of the two call identifiers. It is followed
        /// by an 8-byte ParentID cut to uint and then the blend descriptor.
        /// </summary>
        public static ID3D11BlendStateRsc LoadID3D11BlendStateRsc(byte[] in_Data) {
            System.IO.MemoryStream mem = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader br = new System.IO.BinaryReader(mem);
            ID3D11BlendStateRsc ret = new ID3D11BlendStateRsc();
            Load(ref ret.Pointer, br);
            ulong lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ParentID = ((uint)(lo_temp));
            // LoadD3D11_BLEND_DESC reads from the same reader, so it must stop exactly at the end
            // of the descriptor bytes.
            ret.ResDesc = LoadD3D11_BLEND_DESC(br);
            return ret;
        }

        /// <summary>
        /// Pointer is written with the BinaryWriter overload for its declared type, so its wire
        /// width follows that type. ParentID is widened to 8 bytes.
        /// </summary>
        public static byte[] EncodeID3D11BlendStateRsc(DX11PayloadLoader.ID3D11BlendStateRsc in_pObject) {
            byte[] encoded_data = new byte[((int)(in_pObject.EncodeSize))];
            System.IO.MemoryStream mem = new System.IO.MemoryStream(encoded_data, 0, encoded_data.Length);
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(mem);
             bw.Write(in_pObject.Pointer);
            ulong lo_tempParentID = in_pObject.ParentID;
             bw.Write(lo_tempParentID);
            EncodeD3D11_BLEND_DESC(bw, in_pObject.ResDesc);
            return encoded_data;
        }

        /// <summary>
        /// Adds a DataID after the buffer descriptor. DataID is read last, so the descriptor codec
        /// must consume exactly its own bytes for DataID to be read from the right offset.
        /// </summary>
        public static ID3D11BufferRsc LoadID3D11BufferRsc(byte[] in_Data) {
            System.IO.MemoryStream mem = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader br = new System.IO.BinaryReader(mem);
            ID3D11BufferRsc ret = new ID3D11BufferRsc();
            Load(ref ret.Pointer, br);
            ulong lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ParentID = ((uint)(lo_temp));
            ret.Desc = LoadD3D11_BUFFER_DESC(br);
            lo_temp = 0;
            Load(ref lo_temp, br);
            // DataID follows the same 8-byte-read, 32-bit-keep rule as the other identifiers.
            ret.DataID = ((uint)(lo_temp));
            return ret;
        }

        /// <summary>
        /// DataID is widened to ulong after the descriptor, mirroring the final 8-byte read in
        /// LoadID3D11BufferRsc.
        /// </summary>
        public static byte[] EncodeID3D11BufferRsc(DX11PayloadLoader.ID3D11BufferRsc in_pObject) {
            byte[] encoded_data = new byte[((int)(in_pObject.EncodeSize))];
            System.IO.MemoryStream mem = new System.IO.MemoryStream(encoded_data, 0, encoded_data.Length);
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(mem);
             bw.Write(in_pObject.Pointer);
            ulong lo_tempParentID = in_pObject.ParentID;
             bw.Write(lo_tempParentID);
            EncodeD3D11_BUFFER_DESC(bw, in_pObject.Desc);
            ulong lo_tempDataID = in_pObject.DataID;
             bw.Write(lo_tempDataID);
            return encoded_data;
        }

        /// <summary>
        /// Same header-plus-Return layout as the buffer AddRef record.
        /// </summary>
        public static ID3D11CLASSINSTANCE_ADDREF LoadID3D11CLASSINSTANCE_ADDREF(byte[] in_Data) {
            System.IO.MemoryStream mem = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader br = new System.IO.BinaryReader(mem);
            ID3D11CLASSINSTANCE_ADDREF ret = new ID3D11CLASSINSTANCE_ADDREF();
            ulong lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ParentId = ((uint)(lo_temp));
            lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ObjectId = ((uint)(lo_temp));
            Load(ref ret.Return, br);
            return ret;
        }

        public static byte[] EncodeID3D11CLASSINSTANCE_ADDREF(DX11PayloadLoader.ID3D11CLASSINSTANCE_ADDREF in_pObject) {
            byte[] encoded_data = new byte[((int)(in_pObject.EncodeSize))];
            System.IO.MemoryStream mem = new System.IO.MemoryStream(encoded_data, 0, encoded_data.Length);
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(mem);
            ulong lo_tempParentId = in_pObject.ParentId;
             bw.Write(lo_tempParentId);
            ulong lo_tempObjectId = in_pObject.ObjectId;
             bw.Write(lo_tempObjectId);
             bw.Write(in_pObject.Return);
            return encoded_data;
        }

        /// <summary>
        /// ppLinkage is carried like ppDevice: 8 bytes on the wire, with the low 32 bits kept on
        /// load.
        /// </summary>
        public static ID3D11CLASSINSTANCE_GETCLASSLINKAGE LoadID3D11CLASSINSTANCE_GETCLASSLINKAGE(byte[] in_Data) {
            System.IO.MemoryStream mem = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader br = new System.IO.BinaryReader(mem);
            ID3D11CLASSINSTANCE_GETCLASSLINKAGE ret = new ID3D11CLASSINSTANCE_GETCLASSLINKAGE();
            ulong lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ParentId = ((uint)(lo_temp));
            lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ObjectId = ((uint)(lo_temp));
            lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ppLinkage = ((uint)(lo_temp));
            return ret;
        }

        /// <summary>
        /// Three ulong writes again make 24 bytes, which EncodeSize must match.
        /// </summary>
        public static byte[] EncodeID3D11CLASSINSTANCE_GETCLASSLINKAGE(DX11PayloadLoader.ID3D11CLASSINSTANCE_GETCLASSLINKAGE in_pObject) {
            byte[] encoded_data = new byte[((int)(in_pObject.EncodeSize))];
            System.IO.MemoryStream mem = new System.IO.MemoryStream(encoded_data, 0, encoded_data.Length);
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(mem);
            ulong lo_tempParentId = in_pObject.ParentId;
             bw.Write(lo_tempParentId);
            ulong lo_tempObjectId = in_pObject.ObjectId;
             bw.Write(lo_tempObjectId);
            ulong lo_tempppLinkage = in_pObject.ppLinkage;
             bw.Write(lo_tempppLinkage);
            return encoded_data;
        }

        /// <summary>
        /// Same optional-descriptor pattern as the buffer GetDesc record, with
        /// D3D11_CLASS_INSTANCE_DESC as the value behind the flag.
        /// </summary>
        public static ID3D11CLASSINSTANCE_GETDESC LoadID3D11CLASSINSTANCE_GETDESC(byte[] in_Data) {
            System.IO.MemoryStream mem = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader br = new System.IO.BinaryReader(mem);
            ID3D11CLASSINSTANCE_GETDESC ret = new ID3D11CLASSINSTANCE_GETDESC();
            ulong lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ParentId = ((uint)(lo_temp));
            lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ObjectId = ((uint)(lo_temp));
             ret.bpDescPtr = br.ReadBoolean();
            if ((ret.bpDescPtr != false)) {
                ret.pDesc = LoadD3D11_CLASS_INSTANCE_DESC(br);
            }
            return ret;
        }

        /// <summary>
        /// The descriptor bytes follow the flag only when it is true, so EncodeSize must include
        /// EncodeD3D11_CLASS_INSTANCE_DESC's output only then.
        /// </summary>
        public static byte[] EncodeID3D11CLASSINSTANCE_GETDESC(DX11PayloadLoader.ID3D11CLASSINSTANCE_GETDESC in_pObject) {
            byte[] encoded_data = new byte[((int)(in_pObject.EncodeSize))];
            System.IO.MemoryStream mem = new System.IO.MemoryStream(encoded_data, 0, encoded_data.Length);
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(mem);
            ulong lo_tempParentId = in_pObject.ParentId;
             bw.Write(lo_tempParentId);
            ulong lo_tempObjectId = in_pObject.ObjectId;
             bw.Write(lo_tempObjectId);
             bw.Write(in_pObject.bpDescPtr);
            if ((in_pObject.bpDescPtr != false)) {
                EncodeD3D11_CLASS_INSTANCE_DESC(bw, in_pObject.pDesc);
            }
            return encoded_data;
        }

        /// <summary>
        /// Same three 8-byte fields as the buffer GetDevice record, for 24 bytes in total.
        /// </summary>
        public static ID3D11CLASSINSTANCE_GETDEVICE LoadID3D11CLASSINSTANCE_GETDEVICE(byte[] in_Data) {
            System.IO.MemoryStream mem = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader br = new System.IO.BinaryReader(mem);
            ID3D11CLASSINSTANCE_GETDEVICE ret = new ID3D11CLASSINSTANCE_GETDEVICE();
            ulong lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ParentId = ((uint)(lo_temp));
            lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ObjectId = ((uint)(lo_temp));
            lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ppDevice = ((uint)(lo_temp));
            return ret;
        }

        public static byte[] EncodeID3D11CLASSINSTANCE_GETDEVICE(DX11PayloadLoader.ID3D11CLASSINSTANCE_GETDEVICE in_pObject) {
            byte[] encoded_data = new byte[((int)(in_pObject.EncodeSize))];
            System.IO.MemoryStream mem = new System.IO.MemoryStream(encoded_data, 0, encoded_data.Length);
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(mem);
            ulong lo_tempParentId = in_pObject.ParentId;
             bw.Write(lo_tempParentId);
            ulong lo_tempObjectId = in_pObject.ObjectId;
             bw.Write(lo_tempObjectId);
            ulong lo_tempppDevice = in_pObject.ppDevice;
             bw.Write(lo_tempppDevice);
            return encoded_data;
        }

        /// <summary>
        /// Reads two independent optional fields: pBufferLength behind its own flag, then the
        /// instance name behind a second flag. The name's character count comes from pBufferLength,
        /// so the length must be decoded first. If the name flag is set but the length flag is not,
        /// the name becomes an empty array.
        /// </summary>
        public static ID3D11CLASSINSTANCE_GETINSTANCENAME LoadID3D11CLASSINSTANCE_GETINSTANCENAME(byte[] in_Data) {
            uint loopCount2 = 0;
            System.IO.MemoryStream mem = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader br = new System.IO.BinaryReader(mem);
            ID3D11CLASSINSTANCE_GETINSTANCENAME ret = new ID3D11CLASSINSTANCE_GETINSTANCENAME();
            ulong lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ParentId = ((uint)(lo_temp));
            lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ObjectId = ((uint)(lo_temp));
             ret.bpBufferLengthPtr = br.ReadBoolean();
            // pBufferLength is read only when its flag is set and otherwise stays at its default,
            // which the count below replaces with 0.
            if ((ret.bpBufferLengthPtr != false)) {
                Load(ref ret.pBufferLength, br);
            }
             ret.bpInstanceNamePtr = br.ReadBoolean();
            if ((ret.bpInstanceNamePtr != false)) {
                // The count is the buffer length divided by an element size of 1, or 0 when no
                // length was recorded; pBufferLength 12 gives 12 characters. A count above
                // int.MaxValue turns negative in the int cast below, so the array allocation
                // throws OverflowException.
                loopCount2 = ((uint)(((uint)(((ret.bpBufferLengthPtr == false) 
                                ? 0ul : ret.pBufferLength))) / ((uint)(1))));
                // The array is allocated with the same count that LoadArray receives.
                ret.pInstanceName = new char[((int)(loopCount2))];
                LoadArray(ref ret.pInstanceName, loopCount2, br);
            }
            return ret;
        }

        /// <summary>
        /// Derives the character count from pBufferLength exactly as the loader does, so the name
        /// is written with the count the loader will read. The length of pInstanceName itself is
        /// not consulted here.
        /// </summary>
        public static byte[] EncodeID3D11CLASSINSTANCE_GETINSTANCENAME(DX11PayloadLoader.ID3D11CLASSINSTANCE_GETINSTANCENAME in_pObject) {
            uint loopCount3 = 0;
            byte[] encoded_data = new byte[((int)(in_pObject.EncodeSize))];
            System.IO.MemoryStream mem = new System.IO.MemoryStream(encoded_data, 0, encoded_data.Length);
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(mem);
            ulong lo_tempParentId = in_pObject.ParentId;
             bw.Write(lo_tempParentId);
            ulong lo_tempObjectId = in_pObject.ObjectId;
             bw.Write(lo_tempObjectId);
             bw.Write(in_pObject.bpBufferLengthPtr);
            if ((in_pObject.bpBufferLengthPtr != false)) {
                bw.Write(in_pObject.pBufferLength);
            }
             bw.Write(in_pObject.bpInstanceNamePtr);
            if ((in_pObject.bpInstanceNamePtr != false)) {
                // With bpBufferLengthPtr false this yields 0, so no name characters follow the
                // name flag even when the flag is true.
                loopCount3 = ((uint)(((uint)(((in_pObject.bpBufferLengthPtr == false) 
                                ? 0ul : in_pObject.pBufferLength))) / ((uint)(1))));
                EncodeArray(bw, in_pObject.pInstanceName, loopCount3);
            }
            return encoded_data;
        }

        /// <summary>
        /// Same layout as the buffer GetPrivateData record: header, Return, GUID, pDataSize behind
        /// its flag, then pData, which is read whether or not the size flag was set.
        /// </summary>
        public static ID3D11CLASSINSTANCE_GETPRIVATEDATA LoadID3D11CLASSINSTANCE_GETPRIVATEDATA(byte[] in_Data) {
            System.IO.MemoryStream mem = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader br = new System.IO.BinaryReader(mem);
            ID3D11CLASSINSTANCE_GETPRIVATEDATA ret = new ID3D11CLASSINSTANCE_GETPRIVATEDATA();
            ulong lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ParentId = ((uint)(lo_temp));
            lo_temp = 0;
            Load(ref lo_temp, br);
            ret.ObjectId = ((uint)(lo_temp));
            Load(ref ret.Return, br);
            ret.guid = LoadGUID(br);
             ret.bpDataSizePtr = br.ReadBoolean();
            // When this flag is false, the next bytes belong to pData, so the encoder must leave
            // out the size field in the same case.
            if ((ret.bpDataSizePtr != false)) {
                Load(ref ret.pDataSize, br);
            }
            Load(ref ret.pData, br);
            return ret;
        }
    }
}
