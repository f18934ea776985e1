/*
 * Converts call records for class instances, class linkages and command lists to and from flat
 * byte arrays, using pairs of Encode and Load methods. An Encode method fills a buffer of exactly
 * the record's EncodeSize through a BinaryWriter. The matching Load method walks a BinaryReader
 * over the received array in the same field order. Every record shown opens with a 64-bit parent
 * id and a 64-bit object id, followed by the call's return value where the record has one, then
 * its arguments. Optional pointer arguments travel as a boolean flag, with the value after it only
 * when the flag is true, so reader and writer must stay in step field by field.
 */
using System;
using System.Text;
using System.IO;

namespace Database.Liaisons.DX11
{
    public partial class DX11PayloadLoader
    {
        /// <summary>
        /// Writes ParentId, ObjectId, Return, the GUID, a presence flag for pDataSize, pDataSize
        /// only when that flag is true, and then pData. The MemoryStream wraps ReturnVal at a fixed
        /// capacity, so EncodeSize must cover every byte written. A larger size leaves zero bytes
        /// at the end of the array. A smaller one makes the stream throw NotSupportedException as
        /// soon as a write runs past the end.
        /// </summary>
        public static byte[] EncodeID3D11CLASSINSTANCE_GETPRIVATEDATA(ID3D11CLASSINSTANCE_GETPRIVATEDATA in_pObject)
        {
            byte[] ReturnVal = new byte[in_pObject.EncodeSize];
            // The stream writes straight into ReturnVal, so the array returned at the end already
            // holds the encoded bytes, with no copy out of the stream.
            MemoryStream TheMemStream = new MemoryStream(ReturnVal, 0, ReturnVal.Length);
            BinaryWriter Scribe = new BinaryWriter(TheMemStream);

            
            // Copying the id into a ulong local selects the 8-byte Write overload, so the id
            // always takes 8 bytes, little-endian as BinaryWriter writes them. For example,
            // ObjectId 5 becomes 05 followed by seven zero bytes.
            ulong TheParentId = in_pObject.ParentId;
            Scribe.Write(TheParentId);
            ulong TheObjectId = in_pObject.ObjectId;
            Scribe.Write(TheObjectId);
            Scribe.Write(in_pObject.Return);
            EncodeGUID(Scribe, in_pObject.guid);
            // The flag is written even when it is false, because the reader uses it to decide
            // whether a size value follows. Without it, the reader would take the first bytes of
            // pData as the size.
            Scribe.Write(in_pObject.bpDataSizePtr);
            if (in_pObject.bpDataSizePtr == true)
            {
                Scribe.Write(in_pObject.pDataSize);
            }
            // pData is written whether or not the size was present, so it always directly follows
            // either the flag or the size.
            Scribe.Write(in_pObject.pData);
            return ReturnVal;
        }
        /// <summary>
        /// Reads a GETTYPENAME record: the two ids, an optional buffer length and then an optional
        /// array of type-name characters whose element count comes from that length. This record
        /// has no return value field, so the first flag sits right after the 16 bytes of ids.
        /// </summary>
        public static ID3D11CLASSINSTANCE_GETTYPENAME LoadID3D11CLASSINSTANCE_GETTYPENAME(byte[] in_Data)
        {
            uint Convert = 0;
            MemoryStream TheMemStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Scribe = new BinaryReader(TheMemStream);
            ID3D11CLASSINSTANCE_GETTYPENAME ReturnVal = new ID3D11CLASSINSTANCE_GETTYPENAME();
            ulong TempReturnSeqId = 0;
            // The id is read as a 64-bit value to match the 8 bytes the encoder writes. The (uint)
            // cast keeps only the low 32 bits: 0x100000002 is stored as 2, while ids below 2^32
            // come back unchanged.
            Load(ref TempReturnSeqId, Scribe);
            ReturnVal.ParentId = (uint)TempReturnSeqId;
            ulong TempReturnSeqId2 = 0;
            Load(ref TempReturnSeqId2, Scribe);
            ReturnVal.ObjectId = (uint)TempReturnSeqId2;
            // ReadBoolean consumes one byte and treats any nonzero byte as true. When it is false,
            // pBufferLength keeps its default value and no bytes are consumed for it.
            ReturnVal.bpBufferLengthPtr = Scribe.ReadBoolean();
            if (ReturnVal.bpBufferLengthPtr == true)
            {
                Load(ref ReturnVal.pBufferLength, Scribe);
            }
            ReturnVal.bpTypeNamePtr = Scribe.ReadBoolean();
            if (ReturnVal.bpTypeNamePtr == true)
            {
                // The element count is pBufferLength divided by sizeof(byte), which is 1, so a
                // buffer length of 12 gives 12 elements. When no buffer length was recorded, the
                // count is 0: an empty array is allocated and LoadArray is asked for zero
                // elements.
                Convert = (uint)((ReturnVal.bpBufferLengthPtr == false) ? 0 : ReturnVal.pBufferLength) / sizeof(byte);
                ReturnVal.pTypeName = new char[Convert];
                LoadArray(ref ReturnVal.pTypeName, Convert, Scribe);
            }
            return ReturnVal;
        }
        /// <summary>
        /// Mirror of LoadID3D11CLASSINSTANCE_GETTYPENAME. It uses the same flags, the same order
        /// and the same element count rule, so the loader asks for exactly the count used here.
        /// </summary>
        public static byte[] EncodeID3D11CLASSINSTANCE_GETTYPENAME(ID3D11CLASSINSTANCE_GETTYPENAME in_pObject)
        {
            byte[] ReturnVal = new byte[in_pObject.EncodeSize];
            uint Convert = 0;
            MemoryStream TheMemStream = new MemoryStream(ReturnVal, 0, ReturnVal.Length);
            BinaryWriter Scribe = new BinaryWriter(TheMemStream);

            
            ulong TheParentId = in_pObject.ParentId;
            Scribe.Write(TheParentId);
            ulong TheObjectId = in_pObject.ObjectId;
            Scribe.Write(TheObjectId);
            Scribe.Write(in_pObject.bpBufferLengthPtr);
            if (in_pObject.bpBufferLengthPtr == true)
            {
                Scribe.Write(in_pObject.pBufferLength);
            }
            Scribe.Write(in_pObject.bpTypeNamePtr);
            if (in_pObject.bpTypeNamePtr == true)
            {
                // This is the same formula the loader uses. If bpBufferLengthPtr is false,
                // EncodeArray gets a count of 0 even when pTypeName holds characters, and the
                // loader then builds an empty array.
                Convert = (uint)((in_pObject.bpBufferLengthPtr == false) ? 0 : in_pObject.pBufferLength) / sizeof(byte);
                EncodeArray(Scribe, in_pObject.pTypeName, Convert);
            }
            return ReturnVal;
        }
        /// <summary>
        /// Reads a QUERYINTERFACE record: the two ids, the return value, the interface GUID through
        /// LoadGUID, and ppvObject read as 64 bits and narrowed to uint like the ids.
        /// </summary>
        public static ID3D11CLASSINSTANCE_QUERYINTERFACE LoadID3D11CLASSINSTANCE_QUERYINTERFACE(byte[] in_Data)
        {
            MemoryStream TheMemStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Scribe = new BinaryReader(TheMemStream);
            ID3D11CLASSINSTANCE_QUERYINTERFACE ReturnVal = new ID3D11CLASSINSTANCE_QUERYINTERFACE();
            ulong TempReturnSeqId = 0;
            Load(ref TempReturnSeqId, Scribe);
            ReturnVal.ParentId = (uint)TempReturnSeqId;
            ulong TempReturnSeqId2 = 0;
            Load(ref TempReturnSeqId2, Scribe);
            ReturnVal.ObjectId = (uint)TempReturnSeqId2;
            // Return is read straight after the ids because the encoder writes it in that
            // position, ahead of every argument.
            Load(ref ReturnVal.Return, Scribe);
            ReturnVal.riid = LoadGUID(Scribe);
            ulong TempReturnSeqId3 = 0;
            Load(ref TempReturnSeqId3, Scribe);
            // ppvObject is kept as a number. The encoder writes it as 8 bytes, so the reader
            // consumes 8 and the cast keeps the low 32 bits.
            ReturnVal.ppvObject = (uint)TempReturnSeqId3;
            return ReturnVal;
        }
        /// <summary>
        /// Writes the fields in the order that LoadID3D11CLASSINSTANCE_QUERYINTERFACE reads them:
        /// 16 bytes of ids, then Return, the GUID from EncodeGUID, and 8 bytes of ppvObject.
        /// </summary>
        public static byte[] EncodeID3D11CLASSINSTANCE_QUERYINTERFACE(ID3D11CLASSINSTANCE_QUERYINTERFACE in_pObject)
        {
            byte[] ReturnVal = new byte[in_pObject.EncodeSize];
            MemoryStream TheMemStream = new MemoryStream(ReturnVal, 0, ReturnVal.Length);
            BinaryWriter Scribe = new BinaryWriter(TheMemStream);

            
            ulong TheParentId = in_pObject.ParentId;
            Scribe.Write(TheParentId);
            ulong TheObjectId = in_pObject.ObjectId;
            Scribe.Write(TheObjectId);
            Scribe.Write(in_pObject.Return);
            EncodeGUID(Scribe, in_pObject.riid);
            // Copying into a ulong local makes ppvObject take 8 bytes, matching the 64-bit read in
            // the loader.
            ulong Theppvobject = in_pObject.ppvObject;
            Scribe.Write(Theppvobject);
            return ReturnVal;
        }
        /// <summary>
        /// The smallest layout in this group: 16 bytes of ids followed by Return. The ADDREF,
        /// GETCONTEXTFLAGS and RELEASE records in this group share it.
        /// </summary>
        public static ID3D11CLASSINSTANCE_RELEASE LoadID3D11CLASSINSTANCE_RELEASE(byte[] in_Data)
        {
            MemoryStream TheMemStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Scribe = new BinaryReader(TheMemStream);
            ID3D11CLASSINSTANCE_RELEASE ReturnVal = new ID3D11CLASSINSTANCE_RELEASE();
            ulong TempReturnSeqId = 0;
            Load(ref TempReturnSeqId, Scribe);
            ReturnVal.ParentId = (uint)TempReturnSeqId;
            ulong TempReturnSeqId2 = 0;
            Load(ref TempReturnSeqId2, Scribe);
            ReturnVal.ObjectId = (uint)TempReturnSeqId2;
            Load(ref ReturnVal.Return, Scribe);
            return ReturnVal;
        }
        /// <summary>
        /// Encoder for the release record. EncodeSize must be at least 16 plus the size of Return,
        /// or the final write runs past the fixed buffer.
        /// </summary>
        public static byte[] EncodeID3D11CLASSINSTANCE_RELEASE(ID3D11CLASSINSTANCE_RELEASE in_pObject)
        {
            byte[] ReturnVal = new byte[in_pObject.EncodeSize];
            MemoryStream TheMemStream = new MemoryStream(ReturnVal, 0, ReturnVal.Length);
            BinaryWriter Scribe = new BinaryWriter(TheMemStream);

            
            ulong TheParentId = in_pObject.ParentId;
            Scribe.Write(TheParentId);
            ulong TheObjectId = in_pObject.ObjectId;
            Scribe.Write(TheObjectId);
            Scribe.Write(in_pObject.Return);
            return ReturnVal;
        }
        /// <summary>
        /// Reads a SETPRIVATEDATA record: the ids, Return, the GUID, DataSize and then pData. All
        /// of these are read unconditionally, whereas the GETPRIVATEDATA records guard their size
        /// field with a flag.
        /// </summary>
        public static ID3D11CLASSINSTANCE_SETPRIVATEDATA LoadID3D11CLASSINSTANCE_SETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream TheMemStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Scribe = new BinaryReader(TheMemStream);
            ID3D11CLASSINSTANCE_SETPRIVATEDATA ReturnVal = new ID3D11CLASSINSTANCE_SETPRIVATEDATA();
            ulong TempReturnSeqId = 0;
            Load(ref TempReturnSeqId, Scribe);
            ReturnVal.ParentId = (uint)TempReturnSeqId;
            ulong TempReturnSeqId2 = 0;
            Load(ref TempReturnSeqId2, Scribe);
            ReturnVal.ObjectId = (uint)TempReturnSeqId2;
            Load(ref ReturnVal.Return, Scribe);
            ReturnVal.guid = LoadGUID(Scribe);
            // DataSize is read before pData because the encoder writes them in that order.
            // Swapping the two lines would misread both values.
            Load(ref ReturnVal.DataSize, Scribe);
            Load(ref ReturnVal.pData, Scribe);
            return ReturnVal;
        }
        /// <summary>
        /// Writes each field unconditionally, in the order the loader above reads them. No write
        /// here depends on DataSize; pData goes through its own Write overload whatever the size
        /// value is.
        /// </summary>
        public static byte[] EncodeID3D11CLASSINSTANCE_SETPRIVATEDATA(ID3D11CLASSINSTANCE_SETPRIVATEDATA in_pObject)
        {
            byte[] ReturnVal = new byte[in_pObject.EncodeSize];
            MemoryStream TheMemStream = new MemoryStream(ReturnVal, 0, ReturnVal.Length);
            BinaryWriter Scribe = new BinaryWriter(TheMemStream);

            
            ulong TheParentId = in_pObject.ParentId;
            Scribe.Write(TheParentId);
            ulong TheObjectId = in_pObject.ObjectId;
            Scribe.Write(TheObjectId);
            Scribe.Write(in_pObject.Return);
            EncodeGUID(Scribe, in_pObject.guid);
            Scribe.Write(in_pObject.DataSize);
            Scribe.Write(in_pObject.pData);
            return ReturnVal;
        }
        /// <summary>
        /// Same layout as SETPRIVATEDATA without the DataSize field, so the GUID is followed
        /// directly by pData.
        /// </summary>
        public static ID3D11CLASSINSTANCE_SETPRIVATEDATAINTERFACE LoadID3D11CLASSINSTANCE_SETPRIVATEDATAINTERFACE(byte[] in_Data)
        {
            MemoryStream TheMemStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Scribe = new BinaryReader(TheMemStream);
            ID3D11CLASSINSTANCE_SETPRIVATEDATAINTERFACE ReturnVal = new ID3D11CLASSINSTANCE_SETPRIVATEDATAINTERFACE();
            ulong TempReturnSeqId = 0;
            Load(ref TempReturnSeqId, Scribe);
            ReturnVal.ParentId = (uint)TempReturnSeqId;
            ulong TempReturnSeqId2 = 0;
            Load(ref TempReturnSeqId2, Scribe);
            ReturnVal.ObjectId = (uint)TempReturnSeqId2;
            Load(ref ReturnVal.Return, Scribe);
            ReturnVal.guid = LoadGUID(Scribe);
            Load(ref ReturnVal.pData, Scribe);
            return ReturnVal;
        }
        /// <summary>
        /// Encoder counterpart of the loader above. Dropping or reordering any write here would
        /// shift every later field the loader reads.
        /// </summary>
        public static byte[] EncodeID3D11CLASSINSTANCE_SETPRIVATEDATAINTERFACE(ID3D11CLASSINSTANCE_SETPRIVATEDATAINTERFACE in_pObject)
        {
            byte[] ReturnVal = new byte[in_pObject.EncodeSize];
            MemoryStream TheMemStream = new MemoryStream(ReturnVal, 0, ReturnVal.Length);
            BinaryWriter Scribe = new BinaryWriter(TheMemStream);

            
            ulong TheParentId = in_pObject.ParentId;
            Scribe.Write(TheParentId);
            ulong TheObjectId = in_pObject.ObjectId;
            Scribe.Write(TheObjectId);
            Scribe.Write(in_pObject.Return);
            EncodeGUID(Scribe, in_pObject.guid);
            Scribe.Write(in_pObject.pData);
            return ReturnVal;
        }
        /// <summary>
        /// The class-linkage ADDREF record uses the same layout of ids plus Return as the release
        /// records.
        /// </summary>
        public static ID3D11CLASSLINKAGE_ADDREF LoadID3D11CLASSLINKAGE_ADDREF(byte[] in_Data)
        {
            MemoryStream TheMemStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Scribe = new BinaryReader(TheMemStream);
            ID3D11CLASSLINKAGE_ADDREF ReturnVal = new ID3D11CLASSLINKAGE_ADDREF();
            ulong TempReturnSeqId = 0;
            Load(ref TempReturnSeqId, Scribe);
            ReturnVal.ParentId = (uint)TempReturnSeqId;
            ulong TempReturnSeqId2 = 0;
            Load(ref TempReturnSeqId2, Scribe);
            ReturnVal.ObjectId = (uint)TempReturnSeqId2;
            Load(ref ReturnVal.Return, Scribe);
            return ReturnVal;
        }
        /// <summary>
        /// Writes 16 bytes of ids and then Return. The order must match
        /// LoadID3D11CLASSLINKAGE_ADDREF.
        /// </summary>
        public static byte[] EncodeID3D11CLASSLINKAGE_ADDREF(ID3D11CLASSLINKAGE_ADDREF in_pObject)
        {
            byte[] ReturnVal = new byte[in_pObject.EncodeSize];
            MemoryStream TheMemStream = new MemoryStream(ReturnVal, 0, ReturnVal.Length);
            BinaryWriter Scribe = new BinaryWriter(TheMemStream);

            
            ulong TheParentId = in_pObject.ParentId;
            Scribe.Write(TheParentId);
            ulong TheObjectId = in_pObject.ObjectId;
            Scribe.Write(TheObjectId);
            Scribe.Write(in_pObject.Return);
            return ReturnVal;
        }
        /// <summary>
        /// Reads CREATECLASSINSTANCE: the ids, Return, the class type name through the string Load
        /// with false as its third argument, four offsets, and ppInstance read as 64 bits and
        /// narrowed to uint. The name sits between Return and the offsets, so the offsets are read
        /// only after the whole name has been consumed.
        /// </summary>
        public static ID3D11CLASSLINKAGE_CREATECLASSINSTANCE LoadID3D11CLASSLINKAGE_CREATECLASSINSTANCE(byte[] in_Data)
        {
            MemoryStream TheMemStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Scribe = new BinaryReader(TheMemStream);
            ID3D11CLASSLINKAGE_CREATECLASSINSTANCE ReturnVal = new ID3D11CLASSLINKAGE_CREATECLASSINSTANCE();
            ulong TempReturnSeqId = 0;
            Load(ref TempReturnSeqId, Scribe);
            ReturnVal.ParentId = (uint)TempReturnSeqId;
            ulong TempReturnSeqId2 = 0;
            Load(ref TempReturnSeqId2, Scribe);
            ReturnVal.ObjectId = (uint)TempReturnSeqId2;
            Load(ref ReturnVal.Return, Scribe);
            Load(ref ReturnVal.pClassTypeName, Scribe, false);
            Load(ref ReturnVal.ConstantBufferOffset, Scribe);
            Load(ref ReturnVal.ConstantVectorOffset, Scribe);
            Load(ref ReturnVal.TextureOffset, Scribe);
            Load(ref ReturnVal.SamplerOffset, Scribe);
            ulong TempReturnSeqId3 = 0;
            Load(ref TempReturnSeqId3, Scribe);
            ReturnVal.ppInstance = (uint)TempReturnSeqId3;
            return ReturnVal;
        }
        /// <summary>
        /// Writes the class type name as a length-prefixed ASCII string between Return and the
        /// offsets. The four offsets follow in the order the loader reads them, and then ppInstance
        /// as 8 bytes.
        /// </summary>
        public static byte[] EncodeID3D11CLASSLINKAGE_CREATECLASSINSTANCE(ID3D11CLASSLINKAGE_CREATECLASSINSTANCE in_pObject)
        {
            byte[] ReturnVal = new byte[in_pObject.EncodeSize];
            MemoryStream TheMemStream = new MemoryStream(ReturnVal, 0, ReturnVal.Length);
            BinaryWriter Scribe = new BinaryWriter(TheMemStream);

            
            ulong TheParentId = in_pObject.ParentId;
            Scribe.Write(TheParentId);
            ulong TheObjectId = in_pObject.ObjectId;
            Scribe.Write(TheObjectId);
            Scribe.Write(in_pObject.Return);
            // The length prefix is an int (4 bytes) holding the ASCII byte count plus one. For
            // "Foo" it writes 4, followed by the 3 bytes below and a zero. The loader's string Load reads
            // this prefix, so both sides must agree on how the count is formed.
            Scribe.Write(UTF8Encoding.ASCII.GetByteCount(in_pObject.pClassTypeName)+1);
            // UTF8Encoding.ASCII resolves to the inherited Encoding.ASCII. Characters outside
            // ASCII therefore become '?', one byte each, which keeps the bytes written equal to
            // the count in the prefix. Appending "\0" adds the extra byte that the +1 counts.
            Scribe.Write(UTF8Encoding.ASCII.GetBytes(in_pObject.pClassTypeName + "\0"));
            Scribe.Write(in_pObject.ConstantBufferOffset);
            Scribe.Write(in_pObject.ConstantVectorOffset);
            Scribe.Write(in_pObject.TextureOffset);
            Scribe.Write(in_pObject.SamplerOffset);
            // Copying into a ulong local writes ppInstance as 8 bytes, matching the 64-bit read in
            // the loader.
            ulong Theppinstance = in_pObject.ppInstance;
            Scribe.Write(Theppinstance);
            return ReturnVal;
        }
        /// <summary>
        /// Reads GETCLASSINSTANCE: the ids, Return, the instance name as a string, InstanceIndex
        /// and ppInstance, in the order the encoder below writes them.
        /// </summary>
        public static ID3D11CLASSLINKAGE_GETCLASSINSTANCE LoadID3D11CLASSLINKAGE_GETCLASSINSTANCE(byte[] in_Data)
        {
            MemoryStream TheMemStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Scribe = new BinaryReader(TheMemStream);
            ID3D11CLASSLINKAGE_GETCLASSINSTANCE ReturnVal = new ID3D11CLASSLINKAGE_GETCLASSINSTANCE();
            ulong TempReturnSeqId = 0;
            Load(ref TempReturnSeqId, Scribe);
            ReturnVal.ParentId = (uint)TempReturnSeqId;
            ulong TempReturnSeqId2 = 0;
            Load(ref TempReturnSeqId2, Scribe);
            ReturnVal.ObjectId = (uint)TempReturnSeqId2;
            Load(ref ReturnVal.Return, Scribe);
            Load(ref ReturnVal.pClassInstanceName, Scribe, false);
            Load(ref ReturnVal.InstanceIndex, Scribe);
            ulong TempReturnSeqId3 = 0;
            Load(ref TempReturnSeqId3, Scribe);
            ReturnVal.ppInstance = (uint)TempReturnSeqId3;
            return ReturnVal;
        }
        /// <summary>
        /// Writes the instance name with the same prefix-and-terminator layout as
        /// CREATECLASSINSTANCE, then InstanceIndex, then ppInstance as 8 bytes.
        /// </summary>
        public static byte[] EncodeID3D11CLASSLINKAGE_GETCLASSINSTANCE(ID3D11CLASSLINKAGE_GETCLASSINSTANCE in_pObject)
        {
            byte[] ReturnVal = new byte[in_pObject.EncodeSize];
            MemoryStream TheMemStream = new MemoryStream(ReturnVal, 0, ReturnVal.Length);
            BinaryWriter Scribe = new BinaryWriter(TheMemStream);

            
            ulong TheParentId = in_pObject.ParentId;
            Scribe.Write(TheParentId);
            ulong TheObjectId = in_pObject.ObjectId;
            Scribe.Write(TheObjectId);
            Scribe.Write(in_pObject.Return);
            // Same length-prefixed ASCII layout as the class type name in CREATECLASSINSTANCE. For
            // "Inst" it writes 5, followed by 4 bytes and a zero.
            Scribe.Write(UTF8Encoding.ASCII.GetByteCount(in_pObject.pClassInstanceName)+1);
            // The terminating zero byte is the extra byte counted in the prefix. For "Inst", the
            // prefix 5 covers exactly the 5 bytes written here.
            Scribe.Write(UTF8Encoding.ASCII.GetBytes(in_pObject.pClassInstanceName + "\0"));
            Scribe.Write(in_pObject.InstanceIndex);
            ulong Theppinstance = in_pObject.ppInstance;
            Scribe.Write(Theppinstance);
            return ReturnVal;
        }
        /// <summary>
        /// GETDEVICE records carry no return value. After the two ids comes only ppDevice, read as
        /// 8 bytes and narrowed to uint.
        /// </summary>
        public static ID3D11CLASSLINKAGE_GETDEVICE LoadID3D11CLASSLINKAGE_GETDEVICE(byte[] in_Data)
        {
            MemoryStream TheMemStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Scribe = new BinaryReader(TheMemStream);
            ID3D11CLASSLINKAGE_GETDEVICE ReturnVal = new ID3D11CLASSLINKAGE_GETDEVICE();
            ulong TempReturnSeqId = 0;
            Load(ref TempReturnSeqId, Scribe);
            ReturnVal.ParentId = (uint)TempReturnSeqId;
            ulong TempReturnSeqId2 = 0;
            Load(ref TempReturnSeqId2, Scribe);
            ReturnVal.ObjectId = (uint)TempReturnSeqId2;
            ulong TempReturnSeqId3 = 0;
            Load(ref TempReturnSeqId3, Scribe);
            ReturnVal.ppDevice = (uint)TempReturnSeqId3;
            return ReturnVal;
        }
        /// <summary>
        /// Writes exactly three 8-byte values (ParentId, ObjectId and ppDevice), 24 bytes in all.
        /// EncodeSize below 24 makes the last write throw on the fixed-size stream.
        /// </summary>
        public static byte[] EncodeID3D11CLASSLINKAGE_GETDEVICE(ID3D11CLASSLINKAGE_GETDEVICE in_pObject)
        {
            byte[] ReturnVal = new byte[in_pObject.EncodeSize];
            MemoryStream TheMemStream = new MemoryStream(ReturnVal, 0, ReturnVal.Length);
            BinaryWriter Scribe = new BinaryWriter(TheMemStream);

            
            ulong TheParentId = in_pObject.ParentId;
            Scribe.Write(TheParentId);
            ulong TheObjectId = in_pObject.ObjectId;
            Scribe.Write(TheObjectId);
            ulong Theppdevice = in_pObject.ppDevice;
            Scribe.Write(Theppdevice);
            return ReturnVal;
        }
        /// <summary>
        /// Reads a class-linkage GETPRIVATEDATA record. It has the same layout as the
        /// class-instance encoder at the top: the GUID, a flag, the size only when flagged, then
        /// pData.
        /// </summary>
        public static ID3D11CLASSLINKAGE_GETPRIVATEDATA LoadID3D11CLASSLINKAGE_GETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream TheMemStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Scribe = new BinaryReader(TheMemStream);
            ID3D11CLASSLINKAGE_GETPRIVATEDATA ReturnVal = new ID3D11CLASSLINKAGE_GETPRIVATEDATA();
            ulong TempReturnSeqId = 0;
            Load(ref TempReturnSeqId, Scribe);
            ReturnVal.ParentId = (uint)TempReturnSeqId;
            ulong TempReturnSeqId2 = 0;
            Load(ref TempReturnSeqId2, Scribe);
            ReturnVal.ObjectId = (uint)TempReturnSeqId2;
            Load(ref ReturnVal.Return, Scribe);
            ReturnVal.guid = LoadGUID(Scribe);
            // If the flag byte is zero, pDataSize keeps its default value and the next bytes
            // belong to pData.
            ReturnVal.bpDataSizePtr = Scribe.ReadBoolean();
            if (ReturnVal.bpDataSizePtr == true)
            {
                Load(ref ReturnVal.pDataSize, Scribe);
            }
            Load(ref ReturnVal.pData, Scribe);
            return ReturnVal;
        }
        /// <summary>
        /// Writes the flag before the optional size, so the loader can tell whether 0 bytes or the
        /// size value come before pData.
        /// </summary>
        public static byte[] EncodeID3D11CLASSLINKAGE_GETPRIVATEDATA(ID3D11CLASSLINKAGE_GETPRIVATEDATA in_pObject)
        {
            byte[] ReturnVal = new byte[in_pObject.EncodeSize];
            MemoryStream TheMemStream = new MemoryStream(ReturnVal, 0, ReturnVal.Length);
            BinaryWriter Scribe = new BinaryWriter(TheMemStream);

            
            ulong TheParentId = in_pObject.ParentId;
            Scribe.Write(TheParentId);
            ulong TheObjectId = in_pObject.ObjectId;
            Scribe.Write(TheObjectId);
            Scribe.Write(in_pObject.Return);
            EncodeGUID(Scribe, in_pObject.guid);
            Scribe.Write(in_pObject.bpDataSizePtr);
            if (in_pObject.bpDataSizePtr == true)
            {
                Scribe.Write(in_pObject.pDataSize);
            }
            Scribe.Write(in_pObject.pData);
            return ReturnVal;
        }
        /// <summary>
        /// Reads a class-linkage QUERYINTERFACE record, with the same layout as the class-instance
        /// one: ids, Return, GUID, and ppvObject narrowed from 64 bits.
        /// </summary>
        public static ID3D11CLASSLINKAGE_QUERYINTERFACE LoadID3D11CLASSLINKAGE_QUERYINTERFACE(byte[] in_Data)
        {
            MemoryStream TheMemStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Scribe = new BinaryReader(TheMemStream);
            ID3D11CLASSLINKAGE_QUERYINTERFACE ReturnVal = new ID3D11CLASSLINKAGE_QUERYINTERFACE();
            ulong TempReturnSeqId = 0;
            Load(ref TempReturnSeqId, Scribe);
            ReturnVal.ParentId = (uint)TempReturnSeqId;
            ulong TempReturnSeqId2 = 0;
            Load(ref TempReturnSeqId2, Scribe);
            ReturnVal.ObjectId = (uint)TempReturnSeqId2;
            Load(ref ReturnVal.Return, Scribe);
            ReturnVal.riid = LoadGUID(Scribe);
            ulong TempReturnSeqId3 = 0;
            Load(ref TempReturnSeqId3, Scribe);
            ReturnVal.ppvObject = (uint)TempReturnSeqId3;
            return ReturnVal;
        }
        /// <summary>
        /// Writes 16 bytes of ids, Return, the GUID and 8 bytes of ppvObject, in the order the
        /// loader above expects.
        /// </summary>
        public static byte[] EncodeID3D11CLASSLINKAGE_QUERYINTERFACE(ID3D11CLASSLINKAGE_QUERYINTERFACE in_pObject)
        {
            byte[] ReturnVal = new byte[in_pObject.EncodeSize];
            MemoryStream TheMemStream = new MemoryStream(ReturnVal, 0, ReturnVal.Length);
            BinaryWriter Scribe = new BinaryWriter(TheMemStream);

            
            ulong TheParentId = in_pObject.ParentId;
            Scribe.Write(TheParentId);
            ulong TheObjectId = in_pObject.ObjectId;
            Scribe.Write(TheObjectId);
            Scribe.Write(in_pObject.Return);
            EncodeGUID(Scribe, in_pObject.riid);
            ulong Theppvobject = in_pObject.ppvObject;
            Scribe.Write(Theppvobject);
            return ReturnVal;
        }
        /// <summary>
        /// Reads the class-linkage release record: two 64-bit ids narrowed to uint, then Return.
        /// </summary>
        public static ID3D11CLASSLINKAGE_RELEASE LoadID3D11CLASSLINKAGE_RELEASE(byte[] in_Data)
        {
            MemoryStream TheMemStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Scribe = new BinaryReader(TheMemStream);
            ID3D11CLASSLINKAGE_RELEASE ReturnVal = new ID3D11CLASSLINKAGE_RELEASE();
            ulong TempReturnSeqId = 0;
            Load(ref TempReturnSeqId, Scribe);
            ReturnVal.ParentId = (uint)TempReturnSeqId;
            ulong TempReturnSeqId2 = 0;
            Load(ref TempReturnSeqId2, Scribe);
            ReturnVal.ObjectId = (uint)TempReturnSeqId2;
            Load(ref ReturnVal.Return, Scribe);
            return ReturnVal;
        }
        /// <summary>
        /// Writes the ids as 8 bytes each and then Return. This must stay in step with
        /// LoadID3D11CLASSLINKAGE_RELEASE.
        /// </summary>
        public static byte[] EncodeID3D11CLASSLINKAGE_RELEASE(ID3D11CLASSLINKAGE_RELEASE in_pObject)
        {
            byte[] ReturnVal = new byte[in_pObject.EncodeSize];
            MemoryStream TheMemStream = new MemoryStream(ReturnVal, 0, ReturnVal.Length);
            BinaryWriter Scribe = new BinaryWriter(TheMemStream);

            
            ulong TheParentId = in_pObject.ParentId;
            Scribe.Write(TheParentId);
            ulong TheObjectId = in_pObject.ObjectId;
            Scribe.Write(TheObjectId);
            Scribe.Write(in_pObject.Return);
            return ReturnVal;
        }
        /// <summary>
        /// Reads the class-linkage SETPRIVATEDATA record: ids, Return, GUID, DataSize and pData,
        /// with no presence flags.
        /// </summary>
        public static ID3D11CLASSLINKAGE_SETPRIVATEDATA LoadID3D11CLASSLINKAGE_SETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream TheMemStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Scribe = new BinaryReader(TheMemStream);
            ID3D11CLASSLINKAGE_SETPRIVATEDATA ReturnVal = new ID3D11CLASSLINKAGE_SETPRIVATEDATA();
            ulong TempReturnSeqId = 0;
            Load(ref TempReturnSeqId, Scribe);
            ReturnVal.ParentId = (uint)TempReturnSeqId;
            ulong TempReturnSeqId2 = 0;
            Load(ref TempReturnSeqId2, Scribe);
            ReturnVal.ObjectId = (uint)TempReturnSeqId2;
            Load(ref ReturnVal.Return, Scribe);
            ReturnVal.guid = LoadGUID(Scribe);
            Load(ref ReturnVal.DataSize, Scribe);
            Load(ref ReturnVal.pData, Scribe);
            return ReturnVal;
        }
        /// <summary>
        /// Writes DataSize before pData, the order in which the loader reads them back.
        /// </summary>
        public static byte[] EncodeID3D11CLASSLINKAGE_SETPRIVATEDATA(ID3D11CLASSLINKAGE_SETPRIVATEDATA in_pObject)
        {
            byte[] ReturnVal = new byte[in_pObject.EncodeSize];
            MemoryStream TheMemStream = new MemoryStream(ReturnVal, 0, ReturnVal.Length);
            BinaryWriter Scribe = new BinaryWriter(TheMemStream);

    
            ulong TheParentId = in_pObject.ParentId;
            Scribe.Write(TheParentId);
            ulong TheObjectId = in_pObject.ObjectId;
            Scribe.Write(TheObjectId);
            Scribe.Write(in_pObject.Return);
            EncodeGUID(Scribe, in_pObject.guid);
            Scribe.Write(in_pObject.DataSize);
            Scribe.Write(in_pObject.pData);
            return ReturnVal;
        }
        /// <summary>
        /// Reads the class-linkage SETPRIVATEDATAINTERFACE record, where pData follows the GUID
        /// directly with no size field.
        /// </summary>
        public static ID3D11CLASSLINKAGE_SETPRIVATEDATAINTERFACE LoadID3D11CLASSLINKAGE_SETPRIVATEDATAINTERFACE(byte[] in_Data)
        {
            MemoryStream TheMemStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Scribe = new BinaryReader(TheMemStream);
            ID3D11CLASSLINKAGE_SETPRIVATEDATAINTERFACE ReturnVal = new ID3D11CLASSLINKAGE_SETPRIVATEDATAINTERFACE();
            ulong TempReturnSeqId = 0;
            Load(ref TempReturnSeqId, Scribe);
            ReturnVal.ParentId = (uint)TempReturnSeqId;
            ulong TempReturnSeqId2 = 0;
            Load(ref TempReturnSeqId2, Scribe);
            ReturnVal.ObjectId = (uint)TempReturnSeqId2;
            Load(ref ReturnVal.Return, Scribe);
            ReturnVal.guid = LoadGUID(Scribe);
            Load(ref ReturnVal.pData, Scribe);
            return ReturnVal;
        }
        /// <summary>
        /// Writes the same five fields the loader reads, in the same order. Any extra write here
        /// would push pData out of the position the loader expects.
        /// </summary>
        public static byte[] EncodeID3D11CLASSLINKAGE_SETPRIVATEDATAINTERFACE(ID3D11CLASSLINKAGE_SETPRIVATEDATAINTERFACE in_pObject)
        {
            byte[] ReturnVal = new byte[in_pObject.EncodeSize];
            MemoryStream TheMemStream = new MemoryStream(ReturnVal, 0, ReturnVal.Length);
            BinaryWriter Scribe = new BinaryWriter(TheMemStream);

            ulong TheParentId = in_pObject.ParentId;
            Scribe.Write(TheParentId);
            ulong TheObjectId = in_pObject.ObjectId;
            Scribe.Write(TheObjectId);
            Scribe.Write(in_pObject.Return);
            EncodeGUID(Scribe, in_pObject.guid);
            Scribe.Write(in_pObject.pData);
            return ReturnVal;
        }
        /// <summary>
        /// Reads a command-list ADDREF record, which has the same id-plus-Return layout as the
        /// other reference-count records.
        /// </summary>
        public static ID3D11COMMANDLIST_ADDREF LoadID3D11COMMANDLIST_ADDREF(byte[] in_Data)
        {
            MemoryStream TheMemStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Scribe = new BinaryReader(TheMemStream);
            ID3D11COMMANDLIST_ADDREF ReturnVal = new ID3D11COMMANDLIST_ADDREF();
            ulong TempReturnSeqId = 0;
            Load(ref TempReturnSeqId, Scribe);
            ReturnVal.ParentId = (uint)TempReturnSeqId;
            ulong TempReturnSeqId2 = 0;
            Load(ref TempReturnSeqId2, Scribe);
            ReturnVal.ObjectId = (uint)TempReturnSeqId2;
            Load(ref ReturnVal.Return, Scribe);
            return ReturnVal;
        }
        /// <summary>
        /// Writes 16 bytes of ids followed by Return, so EncodeSize must be at least 16 plus the
        /// size of Return.
        /// </summary>
        public static byte[] EncodeID3D11COMMANDLIST_ADDREF(ID3D11COMMANDLIST_ADDREF in_pObject)
        {
            byte[] ReturnVal = new byte[in_pObject.EncodeSize];
            MemoryStream TheMemStream = new MemoryStream(ReturnVal, 0, ReturnVal.Length);
            BinaryWriter Scribe = new BinaryWriter(TheMemStream);

            


            ulong TheParentId = in_pObject.ParentId;
            Scribe.Write(TheParentId);
            ulong TheObjectId = in_pObject.ObjectId;
            Scribe.Write(TheObjectId);
            Scribe.Write(in_pObject.Return);
            return ReturnVal;
        }
        /// <summary>
        /// Reads GETCONTEXTFLAGS. The flags arrive in the Return field, since the record carries no
        /// arguments.
        /// </summary>
        public static ID3D11COMMANDLIST_GETCONTEXTFLAGS LoadID3D11COMMANDLIST_GETCONTEXTFLAGS(byte[] in_Data)
        {
            MemoryStream TheMemStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Scribe = new BinaryReader(TheMemStream);
            ID3D11COMMANDLIST_GETCONTEXTFLAGS ReturnVal = new ID3D11COMMANDLIST_GETCONTEXTFLAGS();
            ulong TempReturnSeqId = 0;
            Load(ref TempReturnSeqId, Scribe);
            ReturnVal.ParentId = (uint)TempReturnSeqId;
            ulong TempReturnSeqId2 = 0;
            Load(ref TempReturnSeqId2, Scribe);
            ReturnVal.ObjectId = (uint)TempReturnSeqId2;
            Load(ref ReturnVal.Return, Scribe);
            return ReturnVal;
        }
        /// <summary>
        /// Writes only the ids and Return; the context flags are the return value itself.
        /// </summary>
        public static byte[] EncodeID3D11COMMANDLIST_GETCONTEXTFLAGS(ID3D11COMMANDLIST_GETCONTEXTFLAGS in_pObject)
        {
            byte[] ReturnVal = new byte[in_pObject.EncodeSize];
            MemoryStream TheMemStream = new MemoryStream(ReturnVal, 0, ReturnVal.Length);
            BinaryWriter Scribe = new BinaryWriter(TheMemStream);

            
            ulong TheParentId = in_pObject.ParentId;
            Scribe.Write(TheParentId);
            ulong TheObjectId = in_pObject.ObjectId;
            Scribe.Write(TheObjectId);
            Scribe.Write(in_pObject.Return);
            return ReturnVal;
        }
        /// <summary>
        /// Reads a command-list GETDEVICE record: two ids and ppDevice, each read as 64 bits and
        /// narrowed to uint, with no return value.
        /// </summary>
        public static ID3D11COMMANDLIST_GETDEVICE LoadID3D11COMMANDLIST_GETDEVICE(byte[] in_Data)
        {
            MemoryStream TheMemStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Scribe = new BinaryReader(TheMemStream);
            ID3D11COMMANDLIST_GETDEVICE ReturnVal = new ID3D11COMMANDLIST_GETDEVICE();
            ulong TempReturnSeqId = 0;
            Load(ref TempReturnSeqId, Scribe);
            ReturnVal.ParentId = (uint)TempReturnSeqId;
            ulong TempReturnSeqId2 = 0;
            Load(ref TempReturnSeqId2, Scribe);
            ReturnVal.ObjectId = (uint)TempReturnSeqId2;
            ulong TempReturnSeqId3 = 0;
            Load(ref TempReturnSeqId3, Scribe);
            ReturnVal.ppDevice = (uint)TempReturnSeqId3;
            return ReturnVal;
        }
        /// <summary>
        /// Always writes 24 bytes: ParentId, ObjectId and ppDevice, each copied into a ulong before
        /// writing.
        /// </summary>
        public static byte[] EncodeID3D11COMMANDLIST_GETDEVICE(ID3D11COMMANDLIST_GETDEVICE in_pObject)
        {
            byte[] ReturnVal = new byte[in_pObject.EncodeSize];
            MemoryStream TheMemStream = new MemoryStream(ReturnVal, 0, ReturnVal.Length);
            BinaryWriter Scribe = new BinaryWriter(TheMemStream);

            
            ulong TheParentId = in_pObject.ParentId;
            Scribe.Write(TheParentId);
            ulong TheObjectId = in_pObject.ObjectId;
            Scribe.Write(TheObjectId);
            ulong Theppdevice = in_pObject.ppDevice;
            Scribe.Write(Theppdevice);
            return ReturnVal;
        }
        /// <summary>
        /// Reads a command-list GETPRIVATEDATA record. It shares the flagged-size layout of the
        /// class-instance and class-linkage GETPRIVATEDATA records.
        /// </summary>
        public static ID3D11COMMANDLIST_GETPRIVATEDATA LoadID3D11COMMANDLIST_GETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream TheMemStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Scribe = new BinaryReader(TheMemStream);
            ID3D11COMMANDLIST_GETPRIVATEDATA ReturnVal = new ID3D11COMMANDLIST_GETPRIVATEDATA();
            ulong TempReturnSeqId = 0;
            Load(ref TempReturnSeqId, Scribe);
            ReturnVal.ParentId = (uint)TempReturnSeqId;
            ulong TempReturnSeqId2 = 0;
            Load(ref TempReturnSeqId2, Scribe);
            ReturnVal.ObjectId = (uint)TempReturnSeqId2;
            Load(ref ReturnVal.Return, Scribe);
            ReturnVal.guid = LoadGUID(Scribe);
            ReturnVal.bpDataSizePtr = Scribe.ReadBoolean();
            if (ReturnVal.bpDataSizePtr == true)
            {
                // Reached only when the flag byte was nonzero, which happens only when the encoder
                // also wrote pDataSize.
                Load(ref ReturnVal.pDataSize, Scribe);
            }
            Load(ref ReturnVal.pData, Scribe);
            return ReturnVal;
        }
        /// <summary>
        /// Mirror of LoadID3D11COMMANDLIST_GETPRIVATEDATA: the ids, Return, the GUID, the flag, the
        /// optional size, and then pData.
        /// </summary>
        public static byte[] EncodeID3D11COMMANDLIST_GETPRIVATEDATA(ID3D11COMMANDLIST_GETPRIVATEDATA in_pObject)
        {
            byte[] ReturnVal = new byte[in_pObject.EncodeSize];
            MemoryStream TheMemStream = new MemoryStream(ReturnVal, 0, ReturnVal.Length);
            BinaryWriter Scribe = new BinaryWriter(TheMemStream);

            
            ulong TheParentId = in_pObject.ParentId;
            Scribe.Write(TheParentId);
            ulong TheObjectId = in_pObject.ObjectId;
            Scribe.Write(TheObjectId);
            Scribe.Write(in_pObject.Return);
            EncodeGUID(Scribe, in_pObject.guid);
            Scribe.Write(in_pObject.bpDataSizePtr);
            if (in_pObject.bpDataSizePtr == true)
            {
                Scribe.Write(in_pObject.pDataSize);
            }
            // pData is written after the optional size whatever the flag was, matching the
            // unconditional read at the end of the loader.
            Scribe.Write(in_pObject.pData);
            return ReturnVal;
        }
    }
}
