/*
 * Converts call records to and from flat little-endian byte arrays, one static Load and one static
 * Encode method per record type, each working through a MemoryStream wrapped in a BinaryReader or
 * BinaryWriter. Every record starts with ParentId and ObjectId written as 8-byte unsigned slots,
 * then Return, then any argument fields in a fixed order. Encoders write into a buffer sized by
 * the record's EncodeSize. Loaders read the same slots in the same order through the shared Load
 * overloads and narrow the two ids to 32 bits. The raw-value record adds a one-byte presence flag
 * ahead of a byte array whose length is computed from Offset and Count on both sides.
 */
using System;
using System.IO;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        #region ID3D10EFFECTCONSTANTBUFFER_GETTEXTUREBUFFER
        #region EncodeID3D10EFFECTCONSTANTBUFFER_GETTEXTUREBUFFER
        /// <summary>
        /// Output layout: bytes 0–7 ParentId, 8–15 ObjectId, then Return at the width of its
        /// declared type, then an 8-byte ppTextureBuffer slot. Any reader of this payload must take
        /// the slots in exactly this order.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTCONSTANTBUFFER_GETTEXTUREBUFFER(DX10PayloadLoader.ID3D10EFFECTCONSTANTBUFFER_GETTEXTUREBUFFER in_pObject)
        {
            // A MemoryStream over a caller-supplied array cannot grow, so EncodeSize must cover
            // every byte written below or the writer throws NotSupportedException. Any bytes past
            // the last write stay zero and are still returned.
            byte[] pData = new byte[in_pObject.EncodeSize];
            // The stream writes straight into pData, so returning pData hands back the encoded
            // bytes with no copy. The writer is named pMemoryReader but is a BinaryWriter.
            MemoryStream pMemoryStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter pMemoryReader = new BinaryWriter(pMemoryStream);
            // Copying into a ulong selects the 8-byte Write overload whatever ParentId's own width
            // is, which keeps the id slot at a fixed 8 bytes. The loaders depend on that.
            ulong ClassCaller = in_pObject.ParentId;
            pMemoryReader.Write(ClassCaller);
            // ObjectId fills the second 8-byte slot, bytes 8 to 15. Swapping this write with the
            // one above would swap the two ids when they are read back.
            ulong FunctionCaller = in_pObject.ObjectId;
            pMemoryReader.Write(FunctionCaller);
            // The overload is chosen from Return's declared type, so the width of this field and
            // the offset of everything after it follow that type.
            pMemoryReader.Write(in_pObject.Return);
            // The explicit ulong cast fixes this argument at 8 bytes, matching the 64-bit slots
            // the loaders read for handle-like fields.
            ulong ppTextureBuffer = (ulong)in_pObject.ppTextureBuffer;
            pMemoryReader.Write(ppTextureBuffer);

            // The whole EncodeSize buffer is returned, including any zero tail beyond the last
            // field written.
            return pData;
        }
        #endregion
        #region LoadID3D10EFFECTCONSTANTBUFFER_GETTYPE
        /// <summary>
        /// Reads the three-field GETTYPE layout that EncodeID3D10EFFECTCONSTANTBUFFER_GETTYPE
        /// writes: two 8-byte id slots followed by Return. The call has no argument fields.
        /// </summary>
        public static ID3D10EFFECTCONSTANTBUFFER_GETTYPE LoadID3D10EFFECTCONSTANTBUFFER_GETTYPE(byte[] in_Data)
        {
            // The stream covers the entire input from offset 0. Reading stops after the last
            // field, so trailing bytes beyond it are ignored.
            MemoryStream pMemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pMemoryReader = new BinaryReader(pMemoryStream);
            DX10PayloadLoader.ID3D10EFFECTCONSTANTBUFFER_GETTYPE toReturn = new ID3D10EFFECTCONSTANTBUFFER_GETTYPE();
            // Receives each 64-bit id slot in turn before it is narrowed into the record's 32-bit
            // fields. One variable is reused for both ids.
            ulong temporary_use = 0;

            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            // The unchecked cast keeps only the low 32 bits. For example, a slot holding
            // 0x1_0000_0005 becomes ParentId 5, so ids above uint.MaxValue do not survive a round
            // trip.
            toReturn.ParentId = (uint)temporary_use;
            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            // Same narrowing as ParentId, applied to the second slot. This line must follow the
            // second Load so that temporary_use holds the ObjectId slot rather than the ParentId
            // slot.
            toReturn.ObjectId = (uint)temporary_use;
            // Return is a field, so it is passed by ref and filled in place. The Load overload is
            // picked from its declared type, which must match the Write overload the encoder used.
            DX10PayloadLoader.Load(ref toReturn.Return, pMemoryReader);

            return toReturn;
        }
        #endregion
        #region EncodeID3D10EFFECTCONSTANTBUFFER_GETTYPE
        /// <summary>
        /// Writes the GETTYPE record in the order its loader expects. The header takes 16 bytes and
        /// Return follows, with nothing after it.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTCONSTANTBUFFER_GETTYPE(DX10PayloadLoader.ID3D10EFFECTCONSTANTBUFFER_GETTYPE in_pObject)
        {
            // EncodeSize has to cover at least 16 bytes plus the size of Return, since nothing
            // here checks the length before writing.
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream pMemoryStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter pMemoryReader = new BinaryWriter(pMemoryStream);
            ulong ClassCaller = in_pObject.ParentId;
            pMemoryReader.Write(ClassCaller);
            ulong FunctionCaller = in_pObject.ObjectId;
            pMemoryReader.Write(FunctionCaller);
            // Return is the final field, so the stream position after this write is the count of
            // meaningful bytes in pData.
            pMemoryReader.Write(in_pObject.Return);
            return pData;
        }
        #endregion
        #region LoadID3D10EFFECTCONSTANTBUFFER_ISVALID
        /// <summary>
        /// Parses an ISVALID record, which has the same three-slot layout as GETTYPE: ParentId
        /// slot, ObjectId slot, Return. No argument fields follow.
        /// </summary>
        public static ID3D10EFFECTCONSTANTBUFFER_ISVALID LoadID3D10EFFECTCONSTANTBUFFER_ISVALID(byte[] in_Data)
        {
            MemoryStream pMemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pMemoryReader = new BinaryReader(pMemoryStream);
            DX10PayloadLoader.ID3D10EFFECTCONSTANTBUFFER_ISVALID toReturn = new ID3D10EFFECTCONSTANTBUFFER_ISVALID();
            ulong temporary_use = 0;

            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            // Only the low 32 bits of the first slot are kept. A slot of 7 gives ParentId 7.
            toReturn.ParentId = (uint)temporary_use;
            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            toReturn.ObjectId = (uint)temporary_use;
            // The last field read. Any bytes after it in in_Data are left unread.
            DX10PayloadLoader.Load(ref toReturn.Return, pMemoryReader);

            return toReturn;
        }
        #endregion
        #region EncodeID3D10EFFECTCONSTANTBUFFER_ISVALID
        /// <summary>
        /// Produces the ISVALID byte form. Field order and widths must stay the same as in
        /// LoadID3D10EFFECTCONSTANTBUFFER_ISVALID, or that loader will misread Return.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTCONSTANTBUFFER_ISVALID(DX10PayloadLoader.ID3D10EFFECTCONSTANTBUFFER_ISVALID in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream pMemoryStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter pMemoryReader = new BinaryWriter(pMemoryStream);
            // Widening ParentId to ulong zero-extends it, so after a round trip a 32-bit id comes
            // back unchanged through the loader's narrowing cast.
            ulong ClassCaller = in_pObject.ParentId;
            pMemoryReader.Write(ClassCaller);
            ulong FunctionCaller = in_pObject.ObjectId;
            pMemoryReader.Write(FunctionCaller);
            pMemoryReader.Write(in_pObject.Return);
            return pData;
        }
        #endregion
        #region LoadID3D10EFFECTCONSTANTBUFFER_SETCONSTANTBUFFER
        /// <summary>
        /// Adds one argument after Return: pConstantBuffer, stored as an 8-byte slot and narrowed
        /// to 32 bits on load, the same way as the ids.
        /// </summary>
        public static ID3D10EFFECTCONSTANTBUFFER_SETCONSTANTBUFFER LoadID3D10EFFECTCONSTANTBUFFER_SETCONSTANTBUFFER(byte[] in_Data)
        {
            MemoryStream pMemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pMemoryReader = new BinaryReader(pMemoryStream);
            DX10PayloadLoader.ID3D10EFFECTCONSTANTBUFFER_SETCONSTANTBUFFER toReturn = new ID3D10EFFECTCONSTANTBUFFER_SETCONSTANTBUFFER();
            ulong temporary_use = 0;

            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            toReturn.ParentId = (uint)temporary_use;
            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            toReturn.ObjectId = (uint)temporary_use;
            // Return has to be read before pConstantBuffer because the encoder writes it first.
            // Reading them the other way round would shift every later byte.
            DX10PayloadLoader.Load(ref toReturn.Return, pMemoryReader);
            // The fourth slot reuses temporary_use. The value left from ObjectId is replaced by
            // this Load.
            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            // Truncated to the low 32 bits, so a slot holding 0xFFFF_FFFF_0000_0010 yields 0x10.
            toReturn.pConstantBuffer = (uint)temporary_use;

            return toReturn;
        }
        #endregion
        #region EncodeID3D10EFFECTCONSTANTBUFFER_SETCONSTANTBUFFER
        /// <summary>
        /// Emits header, Return, then pConstantBuffer as an 8-byte slot, which is the four-field
        /// layout read by LoadID3D10EFFECTCONSTANTBUFFER_SETCONSTANTBUFFER.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTCONSTANTBUFFER_SETCONSTANTBUFFER(DX10PayloadLoader.ID3D10EFFECTCONSTANTBUFFER_SETCONSTANTBUFFER in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream pMemoryStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter pMemoryReader = new BinaryWriter(pMemoryStream);
            ulong ClassCaller = in_pObject.ParentId;
            pMemoryReader.Write(ClassCaller);
            ulong FunctionCaller = in_pObject.ObjectId;
            pMemoryReader.Write(FunctionCaller);
            pMemoryReader.Write(in_pObject.Return);
            // The explicit ulong cast forces the 8-byte overload. Without it, a narrower field
            // type would write fewer bytes than the loader reads.
            ulong pConstantBuffer = (ulong)in_pObject.pConstantBuffer;
            pMemoryReader.Write(pConstantBuffer);

            return pData;
        }
        #endregion
        #region LoadID3D10EFFECTCONSTANTBUFFER_SETRAWVALUE
        /// <summary>
        /// Reads header, Return, Count, Offset and a one-byte presence flag. A byte array follows
        /// only when the flag is true, so the record length varies with the flag.
        /// </summary>
        public static ID3D10EFFECTCONSTANTBUFFER_SETRAWVALUE LoadID3D10EFFECTCONSTANTBUFFER_SETRAWVALUE(byte[] in_Data)
        {
            // Holds the number of bytes to read for pData. It stays 0 and unused when the flag is
            // false.
            uint pDataSize = 0;
            MemoryStream pMemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pMemoryReader = new BinaryReader(pMemoryStream);
            DX10PayloadLoader.ID3D10EFFECTCONSTANTBUFFER_SETRAWVALUE toReturn = new ID3D10EFFECTCONSTANTBUFFER_SETRAWVALUE();
            ulong temporary_use = 0;

            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            toReturn.ParentId = (uint)temporary_use;
            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            toReturn.ObjectId = (uint)temporary_use;
            DX10PayloadLoader.Load(ref toReturn.Return, pMemoryReader);
            // Count comes before Offset here, and the encoder writes them in the same order.
            // Changing either side alone would swap the two values.
            DX10PayloadLoader.Load(ref toReturn.Count, pMemoryReader);
            DX10PayloadLoader.Load(ref toReturn.Offset, pMemoryReader);
            // BinaryReader.ReadBoolean consumes exactly one byte, and any nonzero byte reads as
            // true. This matches the single byte BinaryWriter.Write(bool) emits.
            toReturn.bpDataPtr = pMemoryReader.ReadBoolean();
            //Non-Standard Optional Captured Code Detected, Beginning Generation...
            if (toReturn.bpDataPtr)
            {
                // The length is Offset plus Count, not Count alone, and dividing by sizeof(byte),
                // which is 1, leaves the sum unchanged. For example, Offset 16 and Count 32 give
                // 48 bytes.
                pDataSize = (toReturn.Offset + toReturn.Count) / sizeof(byte);
                // Allocated only inside the flag branch. When the flag is false, pData keeps
                // whatever the record's constructor left in it, and no array bytes are consumed.
                toReturn.pData = new byte[pDataSize];
                // Passes the same computed length the encoder uses, so the array read here lines
                // up with the bytes EncodeArray wrote.
                DX10PayloadLoader.LoadArray(ref toReturn.pData, pDataSize, pMemoryReader);
            }
            //Non-Standard Optional Captured Code Detected, Ending Generation.

            return toReturn;
        }
        #endregion
        #region EncodeID3D10EFFECTCONSTANTBUFFER_SETRAWVALUE
        /// <summary>
        /// Writes header, Return, Count, Offset and the presence flag, then the pData bytes only
        /// when the flag is set. EncodeSize must account for whether that trailing array is
        /// present.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTCONSTANTBUFFER_SETRAWVALUE(DX10PayloadLoader.ID3D10EFFECTCONSTANTBUFFER_SETRAWVALUE in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            // Number of pData bytes to emit. It is only computed when the flag is true.
            uint DataSize = 0;
            MemoryStream pMemoryStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter pMemoryReader = new BinaryWriter(pMemoryStream);
            ulong ClassCaller = in_pObject.ParentId;
            pMemoryReader.Write(ClassCaller);
            ulong FunctionCaller = in_pObject.ObjectId;
            pMemoryReader.Write(FunctionCaller);
            pMemoryReader.Write(in_pObject.Return);
            pMemoryReader.Write(in_pObject.Count);
            pMemoryReader.Write(in_pObject.Offset);
            // The flag is written as a single byte, 1 or 0, and tells the loader whether any array
            // bytes follow.
            pMemoryReader.Write(in_pObject.bpDataPtr);
            //Non-Standard Optional Captured Code Detected, Beginning Generation...
            if (in_pObject.bpDataPtr)
            {
                // Same formula as the loader: Offset 16 and Count 32 give 48. Changing one side
                // without the other would desynchronize the array length.
                DataSize = (in_pObject.Offset + in_pObject.Count) / sizeof(byte);
                // EncodeArray writes through the same writer, so the array lands right after the
                // flag byte at the current stream position.
                EncodeArray(pMemoryReader, in_pObject.pData, DataSize);
            }
            //Non-Standard Optional Captured Code Detected, Ending Generation.

            return pData;
        }
        #endregion
        #region LoadID3D10EFFECTCONSTANTBUFFER_SETTEXTUREBUFFER
        /// <summary>
        /// Mirror of the constant-buffer setter: header, Return, then pTextureBuffer as an 8-byte
        /// slot narrowed to its low 32 bits.
        /// </summary>
        public static ID3D10EFFECTCONSTANTBUFFER_SETTEXTUREBUFFER LoadID3D10EFFECTCONSTANTBUFFER_SETTEXTUREBUFFER(byte[] in_Data)
        {
            MemoryStream pMemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pMemoryReader = new BinaryReader(pMemoryStream);
            DX10PayloadLoader.ID3D10EFFECTCONSTANTBUFFER_SETTEXTUREBUFFER toReturn = new ID3D10EFFECTCONSTANTBUFFER_SETTEXTUREBUFFER();
            ulong temporary_use = 0;

            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            toReturn.ParentId = (uint)temporary_use;
            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            toReturn.ObjectId = (uint)temporary_use;
            DX10PayloadLoader.Load(ref toReturn.Return, pMemoryReader);
            // The fourth slot follows Return immediately, so its offset depends on Return's width.
            // With a 4-byte Return it starts at byte 20.
            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            toReturn.pTextureBuffer = (uint)temporary_use;

            return toReturn;
        }
        #endregion
        #region EncodeID3D10EFFECTCONSTANTBUFFER_SETTEXTUREBUFFER
        /// <summary>
        /// Writes the SETTEXTUREBUFFER layout: 16-byte header, Return, 8-byte pTextureBuffer slot.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTCONSTANTBUFFER_SETTEXTUREBUFFER(DX10PayloadLoader.ID3D10EFFECTCONSTANTBUFFER_SETTEXTUREBUFFER in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream pMemoryStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter pMemoryReader = new BinaryWriter(pMemoryStream);
            ulong ClassCaller = in_pObject.ParentId;
            pMemoryReader.Write(ClassCaller);
            ulong FunctionCaller = in_pObject.ObjectId;
            pMemoryReader.Write(FunctionCaller);
            pMemoryReader.Write(in_pObject.Return);
            // Cast to ulong so this slot is 8 bytes, matching the 64-bit read and narrowing cast
            // in the loader.
            ulong pTextureBuffer = (ulong)in_pObject.pTextureBuffer;
            pMemoryReader.Write(pTextureBuffer);

            return pData;
        }
        #endregion
        #region LoadID3D10EFFECTDEPTHSTENCILVARIABLE_ASBLEND
        /// <summary>
        /// Reads a depth-stencil variable ASBLEND record. It has only the two id slots and Return,
        /// with no arguments after them.
        /// </summary>
        public static ID3D10EFFECTDEPTHSTENCILVARIABLE_ASBLEND LoadID3D10EFFECTDEPTHSTENCILVARIABLE_ASBLEND(byte[] in_Data)
        {
            MemoryStream pMemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pMemoryReader = new BinaryReader(pMemoryStream);
            DX10PayloadLoader.ID3D10EFFECTDEPTHSTENCILVARIABLE_ASBLEND toReturn = new ID3D10EFFECTDEPTHSTENCILVARIABLE_ASBLEND();
            ulong temporary_use = 0;

            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            toReturn.ParentId = (uint)temporary_use;
            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            toReturn.ObjectId = (uint)temporary_use;
            // Return is the final field, so inputs longer than header plus Return carry bytes that
            // are ignored.
            DX10PayloadLoader.Load(ref toReturn.Return, pMemoryReader);

            return toReturn;
        }
        #endregion
        #region EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_ASBLEND
        /// <summary>
        /// Writes the ASBLEND record as two 8-byte id slots followed by Return, in the same order
        /// the loader reads.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_ASBLEND(DX10PayloadLoader.ID3D10EFFECTDEPTHSTENCILVARIABLE_ASBLEND in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream pMemoryStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter pMemoryReader = new BinaryWriter(pMemoryStream);
            ulong ClassCaller = in_pObject.ParentId;
            pMemoryReader.Write(ClassCaller);
            ulong FunctionCaller = in_pObject.ObjectId;
            pMemoryReader.Write(FunctionCaller);
            pMemoryReader.Write(in_pObject.Return);
            return pData;
        }
        #endregion
        #region LoadID3D10EFFECTDEPTHSTENCILVARIABLE_ASCONSTANTBUFFER
        /// <summary>
        /// Parses the ASCONSTANTBUFFER variant. It has the same header-plus-Return shape as the
        /// other depth-stencil conversion records, and no argument fields.
        /// </summary>
        public static ID3D10EFFECTDEPTHSTENCILVARIABLE_ASCONSTANTBUFFER LoadID3D10EFFECTDEPTHSTENCILVARIABLE_ASCONSTANTBUFFER(byte[] in_Data)
        {
            MemoryStream pMemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pMemoryReader = new BinaryReader(pMemoryStream);
            DX10PayloadLoader.ID3D10EFFECTDEPTHSTENCILVARIABLE_ASCONSTANTBUFFER toReturn = new ID3D10EFFECTDEPTHSTENCILVARIABLE_ASCONSTANTBUFFER();
            ulong temporary_use = 0;

            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            // Narrowing to uint drops the upper 32 bits of the ParentId slot.
            toReturn.ParentId = (uint)temporary_use;
            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            toReturn.ObjectId = (uint)temporary_use;
            DX10PayloadLoader.Load(ref toReturn.Return, pMemoryReader);

            return toReturn;
        }
        #endregion
        #region EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_ASCONSTANTBUFFER
        /// <summary>
        /// Encodes the ASCONSTANTBUFFER record. EncodeSize must be at least 16 plus Return's size,
        /// or the fixed stream throws during the write.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_ASCONSTANTBUFFER(DX10PayloadLoader.ID3D10EFFECTDEPTHSTENCILVARIABLE_ASCONSTANTBUFFER in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream pMemoryStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter pMemoryReader = new BinaryWriter(pMemoryStream);
            ulong ClassCaller = in_pObject.ParentId;
            pMemoryReader.Write(ClassCaller);
            ulong FunctionCaller = in_pObject.ObjectId;
            pMemoryReader.Write(FunctionCaller);
            pMemoryReader.Write(in_pObject.Return);
            return pData;
        }
        #endregion
        #region LoadID3D10EFFECTDEPTHSTENCILVARIABLE_ASDEPTHSTENCIL
        /// <summary>
        /// Loads the ASDEPTHSTENCIL record: ParentId slot, ObjectId slot, Return.
        /// </summary>
        public static ID3D10EFFECTDEPTHSTENCILVARIABLE_ASDEPTHSTENCIL LoadID3D10EFFECTDEPTHSTENCILVARIABLE_ASDEPTHSTENCIL(byte[] in_Data)
        {
            MemoryStream pMemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pMemoryReader = new BinaryReader(pMemoryStream);
            DX10PayloadLoader.ID3D10EFFECTDEPTHSTENCILVARIABLE_ASDEPTHSTENCIL toReturn = new ID3D10EFFECTDEPTHSTENCILVARIABLE_ASDEPTHSTENCIL();
            ulong temporary_use = 0;

            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            toReturn.ParentId = (uint)temporary_use;
            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            // ObjectId is taken from the second slot, so reads must stay in this order for the ids
            // to land in the right fields.
            toReturn.ObjectId = (uint)temporary_use;
            DX10PayloadLoader.Load(ref toReturn.Return, pMemoryReader);

            return toReturn;
        }
        #endregion
        #region EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_ASDEPTHSTENCIL
        /// <summary>
        /// Serializes ASDEPTHSTENCIL with the same three writes as the other argument-free records
        /// in this group.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_ASDEPTHSTENCIL(DX10PayloadLoader.ID3D10EFFECTDEPTHSTENCILVARIABLE_ASDEPTHSTENCIL in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream pMemoryStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter pMemoryReader = new BinaryWriter(pMemoryStream);
            ulong ClassCaller = in_pObject.ParentId;
            pMemoryReader.Write(ClassCaller);
            ulong FunctionCaller = in_pObject.ObjectId;
            pMemoryReader.Write(FunctionCaller);
            pMemoryReader.Write(in_pObject.Return);
            return pData;
        }
        #endregion
        #region LoadID3D10EFFECTDEPTHSTENCILVARIABLE_ASDEPTHSTENCILVIEW
        /// <summary>
        /// Loads ASDEPTHSTENCILVIEW. The layout is identical to the other depth-stencil
        /// conversions, so only the record type differs.
        /// </summary>
        public static ID3D10EFFECTDEPTHSTENCILVARIABLE_ASDEPTHSTENCILVIEW LoadID3D10EFFECTDEPTHSTENCILVARIABLE_ASDEPTHSTENCILVIEW(byte[] in_Data)
        {
            MemoryStream pMemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pMemoryReader = new BinaryReader(pMemoryStream);
            DX10PayloadLoader.ID3D10EFFECTDEPTHSTENCILVARIABLE_ASDEPTHSTENCILVIEW toReturn = new ID3D10EFFECTDEPTHSTENCILVARIABLE_ASDEPTHSTENCILVIEW();
            ulong temporary_use = 0;

            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            toReturn.ParentId = (uint)temporary_use;
            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            toReturn.ObjectId = (uint)temporary_use;
            // Return is filled through its own Load overload, whose width must equal the encoder's
            // Write overload for the same field type.
            DX10PayloadLoader.Load(ref toReturn.Return, pMemoryReader);

            return toReturn;
        }
        #endregion
        #region EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_ASDEPTHSTENCILVIEW
        /// <summary>
        /// Writes ASDEPTHSTENCILVIEW into a fixed-size buffer: ids first, then Return.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_ASDEPTHSTENCILVIEW(DX10PayloadLoader.ID3D10EFFECTDEPTHSTENCILVARIABLE_ASDEPTHSTENCILVIEW in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream pMemoryStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter pMemoryReader = new BinaryWriter(pMemoryStream);
            ulong ClassCaller = in_pObject.ParentId;
            pMemoryReader.Write(ClassCaller);
            ulong FunctionCaller = in_pObject.ObjectId;
            pMemoryReader.Write(FunctionCaller);
            pMemoryReader.Write(in_pObject.Return);
            return pData;
        }
        #endregion
        #region LoadID3D10EFFECTDEPTHSTENCILVARIABLE_ASMATRIX
        /// <summary>
        /// Reads the ASMATRIX record, made of two 64-bit id slots narrowed to uint followed by
        /// Return.
        /// </summary>
        public static ID3D10EFFECTDEPTHSTENCILVARIABLE_ASMATRIX LoadID3D10EFFECTDEPTHSTENCILVARIABLE_ASMATRIX(byte[] in_Data)
        {
            MemoryStream pMemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pMemoryReader = new BinaryReader(pMemoryStream);
            DX10PayloadLoader.ID3D10EFFECTDEPTHSTENCILVARIABLE_ASMATRIX toReturn = new ID3D10EFFECTDEPTHSTENCILVARIABLE_ASMATRIX();
            ulong temporary_use = 0;

            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            toReturn.ParentId = (uint)temporary_use;
            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            toReturn.ObjectId = (uint)temporary_use;
            DX10PayloadLoader.Load(ref toReturn.Return, pMemoryReader);

            return toReturn;
        }
        #endregion
        #region EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_ASMATRIX
        /// <summary>
        /// Encodes ASMATRIX. Each id is widened to ulong before writing so the loader's 8-byte
        /// reads line up.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_ASMATRIX(DX10PayloadLoader.ID3D10EFFECTDEPTHSTENCILVARIABLE_ASMATRIX in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream pMemoryStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter pMemoryReader = new BinaryWriter(pMemoryStream);
            ulong ClassCaller = in_pObject.ParentId;
            pMemoryReader.Write(ClassCaller);
            ulong FunctionCaller = in_pObject.ObjectId;
            pMemoryReader.Write(FunctionCaller);
            pMemoryReader.Write(in_pObject.Return);
            return pData;
        }
        #endregion
        #region LoadID3D10EFFECTDEPTHSTENCILVARIABLE_ASRASTERIZER
        /// <summary>
        /// Reads ASRASTERIZER, another record with only the header and Return.
        /// </summary>
        public static ID3D10EFFECTDEPTHSTENCILVARIABLE_ASRASTERIZER LoadID3D10EFFECTDEPTHSTENCILVARIABLE_ASRASTERIZER(byte[] in_Data)
        {
            MemoryStream pMemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pMemoryReader = new BinaryReader(pMemoryStream);
            DX10PayloadLoader.ID3D10EFFECTDEPTHSTENCILVARIABLE_ASRASTERIZER toReturn = new ID3D10EFFECTDEPTHSTENCILVARIABLE_ASRASTERIZER();
            ulong temporary_use = 0;

            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            // Low 32 bits of the first slot become ParentId. For example, 0x2_0000_0003 becomes 3.
            toReturn.ParentId = (uint)temporary_use;
            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            toReturn.ObjectId = (uint)temporary_use;
            DX10PayloadLoader.Load(ref toReturn.Return, pMemoryReader);

            return toReturn;
        }
        #endregion
        #region EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_ASRASTERIZER
        /// <summary>
        /// Writes ASRASTERIZER in loader order: ParentId slot, ObjectId slot, Return.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_ASRASTERIZER(DX10PayloadLoader.ID3D10EFFECTDEPTHSTENCILVARIABLE_ASRASTERIZER in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream pMemoryStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter pMemoryReader = new BinaryWriter(pMemoryStream);
            ulong ClassCaller = in_pObject.ParentId;
            pMemoryReader.Write(ClassCaller);
            ulong FunctionCaller = in_pObject.ObjectId;
            pMemoryReader.Write(FunctionCaller);
            pMemoryReader.Write(in_pObject.Return);
            return pData;
        }
        #endregion
        #region LoadID3D10EFFECTDEPTHSTENCILVARIABLE_ASRENDERTARGETVIEW
        /// <summary>
        /// Reads ASRENDERTARGETVIEW: two narrowed id slots followed by Return.
        /// </summary>
        public static ID3D10EFFECTDEPTHSTENCILVARIABLE_ASRENDERTARGETVIEW LoadID3D10EFFECTDEPTHSTENCILVARIABLE_ASRENDERTARGETVIEW(byte[] in_Data)
        {
            MemoryStream pMemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pMemoryReader = new BinaryReader(pMemoryStream);
            DX10PayloadLoader.ID3D10EFFECTDEPTHSTENCILVARIABLE_ASRENDERTARGETVIEW toReturn = new ID3D10EFFECTDEPTHSTENCILVARIABLE_ASRENDERTARGETVIEW();
            ulong temporary_use = 0;

            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            toReturn.ParentId = (uint)temporary_use;
            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            toReturn.ObjectId = (uint)temporary_use;
            DX10PayloadLoader.Load(ref toReturn.Return, pMemoryReader);

            return toReturn;
        }
        #endregion
        #region EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_ASRENDERTARGETVIEW
        /// <summary>
        /// Emits ASRENDERTARGETVIEW. Bytes 0 to 15 hold the ids, and Return starts at byte 16.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_ASRENDERTARGETVIEW(DX10PayloadLoader.ID3D10EFFECTDEPTHSTENCILVARIABLE_ASRENDERTARGETVIEW in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream pMemoryStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter pMemoryReader = new BinaryWriter(pMemoryStream);
            ulong ClassCaller = in_pObject.ParentId;
            pMemoryReader.Write(ClassCaller);
            ulong FunctionCaller = in_pObject.ObjectId;
            pMemoryReader.Write(FunctionCaller);
            pMemoryReader.Write(in_pObject.Return);
            return pData;
        }
        #endregion
        #region LoadID3D10EFFECTDEPTHSTENCILVARIABLE_ASSAMPLER
        /// <summary>
        /// Reads the ASSAMPLER record, which has the header-plus-Return layout and no argument
        /// fields.
        /// </summary>
        public static ID3D10EFFECTDEPTHSTENCILVARIABLE_ASSAMPLER LoadID3D10EFFECTDEPTHSTENCILVARIABLE_ASSAMPLER(byte[] in_Data)
        {
            MemoryStream pMemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pMemoryReader = new BinaryReader(pMemoryStream);
            DX10PayloadLoader.ID3D10EFFECTDEPTHSTENCILVARIABLE_ASSAMPLER toReturn = new ID3D10EFFECTDEPTHSTENCILVARIABLE_ASSAMPLER();
            ulong temporary_use = 0;

            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            toReturn.ParentId = (uint)temporary_use;
            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            toReturn.ObjectId = (uint)temporary_use;
            DX10PayloadLoader.Load(ref toReturn.Return, pMemoryReader);

            return toReturn;
        }
        #endregion
        #region EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_ASSAMPLER
        /// <summary>
        /// Encodes ASSAMPLER. The written length is 16 plus Return's width, and any remaining
        /// EncodeSize bytes stay zero.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_ASSAMPLER(DX10PayloadLoader.ID3D10EFFECTDEPTHSTENCILVARIABLE_ASSAMPLER in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream pMemoryStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter pMemoryReader = new BinaryWriter(pMemoryStream);
            ulong ClassCaller = in_pObject.ParentId;
            pMemoryReader.Write(ClassCaller);
            ulong FunctionCaller = in_pObject.ObjectId;
            pMemoryReader.Write(FunctionCaller);
            pMemoryReader.Write(in_pObject.Return);
            return pData;
        }
        #endregion
        #region LoadID3D10EFFECTDEPTHSTENCILVARIABLE_ASSCALAR
        /// <summary>
        /// Loads ASSCALAR with the same three-field read sequence as its siblings.
        /// </summary>
        public static ID3D10EFFECTDEPTHSTENCILVARIABLE_ASSCALAR LoadID3D10EFFECTDEPTHSTENCILVARIABLE_ASSCALAR(byte[] in_Data)
        {
            MemoryStream pMemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pMemoryReader = new BinaryReader(pMemoryStream);
            DX10PayloadLoader.ID3D10EFFECTDEPTHSTENCILVARIABLE_ASSCALAR toReturn = new ID3D10EFFECTDEPTHSTENCILVARIABLE_ASSCALAR();
            ulong temporary_use = 0;

            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            toReturn.ParentId = (uint)temporary_use;
            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            toReturn.ObjectId = (uint)temporary_use;
            DX10PayloadLoader.Load(ref toReturn.Return, pMemoryReader);

            return toReturn;
        }
        #endregion
        #region EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_ASSCALAR
        /// <summary>
        /// Writes ASSCALAR's ids as 8-byte slots, then Return.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_ASSCALAR(DX10PayloadLoader.ID3D10EFFECTDEPTHSTENCILVARIABLE_ASSCALAR in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream pMemoryStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter pMemoryReader = new BinaryWriter(pMemoryStream);
            ulong ClassCaller = in_pObject.ParentId;
            pMemoryReader.Write(ClassCaller);
            ulong FunctionCaller = in_pObject.ObjectId;
            pMemoryReader.Write(FunctionCaller);
            pMemoryReader.Write(in_pObject.Return);
            return pData;
        }
        #endregion
        #region LoadID3D10EFFECTDEPTHSTENCILVARIABLE_ASSHADER
        /// <summary>
        /// Reads the ASSHADER record: ParentId, ObjectId, Return.
        /// </summary>
        public static ID3D10EFFECTDEPTHSTENCILVARIABLE_ASSHADER LoadID3D10EFFECTDEPTHSTENCILVARIABLE_ASSHADER(byte[] in_Data)
        {
            MemoryStream pMemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pMemoryReader = new BinaryReader(pMemoryStream);
            DX10PayloadLoader.ID3D10EFFECTDEPTHSTENCILVARIABLE_ASSHADER toReturn = new ID3D10EFFECTDEPTHSTENCILVARIABLE_ASSHADER();
            ulong temporary_use = 0;

            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            toReturn.ParentId = (uint)temporary_use;
            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            toReturn.ObjectId = (uint)temporary_use;
            DX10PayloadLoader.Load(ref toReturn.Return, pMemoryReader);

            return toReturn;
        }
        #endregion
        #region EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_ASSHADER
        /// <summary>
        /// Writes ASSHADER. The order must match LoadID3D10EFFECTDEPTHSTENCILVARIABLE_ASSHADER.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_ASSHADER(DX10PayloadLoader.ID3D10EFFECTDEPTHSTENCILVARIABLE_ASSHADER in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream pMemoryStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter pMemoryReader = new BinaryWriter(pMemoryStream);
            ulong ClassCaller = in_pObject.ParentId;
            pMemoryReader.Write(ClassCaller);
            ulong FunctionCaller = in_pObject.ObjectId;
            pMemoryReader.Write(FunctionCaller);
            pMemoryReader.Write(in_pObject.Return);
            return pData;
        }
        #endregion
        #region LoadID3D10EFFECTDEPTHSTENCILVARIABLE_ASSHADERRESOURCE
        /// <summary>
        /// Loads ASSHADERRESOURCE, a header-plus-Return record.
        /// </summary>
        public static ID3D10EFFECTDEPTHSTENCILVARIABLE_ASSHADERRESOURCE LoadID3D10EFFECTDEPTHSTENCILVARIABLE_ASSHADERRESOURCE(byte[] in_Data)
        {
            MemoryStream pMemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pMemoryReader = new BinaryReader(pMemoryStream);
            DX10PayloadLoader.ID3D10EFFECTDEPTHSTENCILVARIABLE_ASSHADERRESOURCE toReturn = new ID3D10EFFECTDEPTHSTENCILVARIABLE_ASSHADERRESOURCE();
            ulong temporary_use = 0;

            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            toReturn.ParentId = (uint)temporary_use;
            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            toReturn.ObjectId = (uint)temporary_use;
            DX10PayloadLoader.Load(ref toReturn.Return, pMemoryReader);

            return toReturn;
        }
        #endregion
        #region EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_ASSHADERRESOURCE
        /// <summary>
        /// Encodes ASSHADERRESOURCE into its EncodeSize buffer and returns that same array.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_ASSHADERRESOURCE(DX10PayloadLoader.ID3D10EFFECTDEPTHSTENCILVARIABLE_ASSHADERRESOURCE in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream pMemoryStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter pMemoryReader = new BinaryWriter(pMemoryStream);
            ulong ClassCaller = in_pObject.ParentId;
            pMemoryReader.Write(ClassCaller);
            ulong FunctionCaller = in_pObject.ObjectId;
            pMemoryReader.Write(FunctionCaller);
            pMemoryReader.Write(in_pObject.Return);
            return pData;
        }
        #endregion
        #region LoadID3D10EFFECTDEPTHSTENCILVARIABLE_ASSTRING
        /// <summary>
        /// Reads ASSTRING. Only the ids and Return are carried.
        /// </summary>
        public static ID3D10EFFECTDEPTHSTENCILVARIABLE_ASSTRING LoadID3D10EFFECTDEPTHSTENCILVARIABLE_ASSTRING(byte[] in_Data)
        {
            MemoryStream pMemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pMemoryReader = new BinaryReader(pMemoryStream);
            DX10PayloadLoader.ID3D10EFFECTDEPTHSTENCILVARIABLE_ASSTRING toReturn = new ID3D10EFFECTDEPTHSTENCILVARIABLE_ASSTRING();
            ulong temporary_use = 0;

            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            toReturn.ParentId = (uint)temporary_use;
            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            toReturn.ObjectId = (uint)temporary_use;
            DX10PayloadLoader.Load(ref toReturn.Return, pMemoryReader);

            return toReturn;
        }
        #endregion
        #region EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_ASSTRING
        /// <summary>
        /// Writes ASSTRING with the shared 16-byte header followed by Return.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_ASSTRING(DX10PayloadLoader.ID3D10EFFECTDEPTHSTENCILVARIABLE_ASSTRING in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream pMemoryStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter pMemoryReader = new BinaryWriter(pMemoryStream);
            ulong ClassCaller = in_pObject.ParentId;
            pMemoryReader.Write(ClassCaller);
            ulong FunctionCaller = in_pObject.ObjectId;
            pMemoryReader.Write(FunctionCaller);
            pMemoryReader.Write(in_pObject.Return);
            return pData;
        }
        #endregion
        #region LoadID3D10EFFECTDEPTHSTENCILVARIABLE_ASVECTOR
        /// <summary>
        /// Loads ASVECTOR, following the same three-slot read sequence.
        /// </summary>
        public static ID3D10EFFECTDEPTHSTENCILVARIABLE_ASVECTOR LoadID3D10EFFECTDEPTHSTENCILVARIABLE_ASVECTOR(byte[] in_Data)
        {
            MemoryStream pMemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pMemoryReader = new BinaryReader(pMemoryStream);
            DX10PayloadLoader.ID3D10EFFECTDEPTHSTENCILVARIABLE_ASVECTOR toReturn = new ID3D10EFFECTDEPTHSTENCILVARIABLE_ASVECTOR();
            ulong temporary_use = 0;

            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            toReturn.ParentId = (uint)temporary_use;
            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            toReturn.ObjectId = (uint)temporary_use;
            DX10PayloadLoader.Load(ref toReturn.Return, pMemoryReader);

            return toReturn;
        }
        #endregion
        #region EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_ASVECTOR
        /// <summary>
        /// Encodes ASVECTOR. Both id writes use the 8-byte ulong overload.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTDEPTHSTENCILVARIABLE_ASVECTOR(DX10PayloadLoader.ID3D10EFFECTDEPTHSTENCILVARIABLE_ASVECTOR in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream pMemoryStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter pMemoryReader = new BinaryWriter(pMemoryStream);
            ulong ClassCaller = in_pObject.ParentId;
            pMemoryReader.Write(ClassCaller);
            ulong FunctionCaller = in_pObject.ObjectId;
            pMemoryReader.Write(FunctionCaller);
            pMemoryReader.Write(in_pObject.Return);
            return pData;
        }
        #endregion
        #region LoadID3D10EFFECTDEPTHSTENCILVARIABLE_GETANNOTATIONBYINDEX
        /// <summary>
        /// Reads GETANNOTATIONBYINDEX, which adds one argument after Return: Index.
        /// </summary>
        public static ID3D10EFFECTDEPTHSTENCILVARIABLE_GETANNOTATIONBYINDEX LoadID3D10EFFECTDEPTHSTENCILVARIABLE_GETANNOTATIONBYINDEX(byte[] in_Data)
        {
            MemoryStream pMemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pMemoryReader = new BinaryReader(pMemoryStream);
            DX10PayloadLoader.ID3D10EFFECTDEPTHSTENCILVARIABLE_GETANNOTATIONBYINDEX toReturn = new ID3D10EFFECTDEPTHSTENCILVARIABLE_GETANNOTATIONBYINDEX();
            ulong temporary_use = 0;

            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            toReturn.ParentId = (uint)temporary_use;
            DX10PayloadLoader.Load(ref temporary_use, pMemoryReader);
            toReturn.ObjectId = (uint)temporary_use;
            DX10PayloadLoader.Load(ref toReturn.Return, pMemoryReader);
            // Index is read after Return via the Load overload for Index's declared type. Its
            // position therefore depends on Return's width, for example starting at byte 20 when
            // Return is 4 bytes.
            DX10PayloadLoader.Load(ref toReturn.Index, pMemoryReader);

            return toReturn;
        }
        #endregion
        #endregion
    }
}
