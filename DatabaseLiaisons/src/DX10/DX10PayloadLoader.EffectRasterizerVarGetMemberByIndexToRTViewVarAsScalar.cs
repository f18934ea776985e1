/*
 * Converts call records for effect rasterizer variables and render target view variables between
 * payload objects and flat byte arrays, with one Load and one Encode method per record type. Each
 * loader wraps the input in a MemoryStream and BinaryReader, then fills a new payload field by
 * field through the class's Load and LoadArray helpers. Each encoder allocates EncodeSize bytes
 * and writes the same fields in the same order with a BinaryWriter. Every record starts with
 * ParentId and ObjectId, eight bytes each, then Return. The methods are static and share no state.
 */
using System.IO;
using System.Text;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        /// <summary>
        /// Rebuilds one GetMemberByIndex record from its bytes. Fields must be read in exactly the
        /// order the matching Encode method writes them, because the format has no tags or offsets.
        /// </summary>
        public static ID3D10EFFECTRASTERIZERVARIABLE_GETMEMBERBYINDEX LoadID3D10EFFECTRASTERIZERVARIABLE_GETMEMBERBYINDEX(byte[] in_Data)
        {
            // The stream covers the whole input array from offset zero, so reading starts at the
            // first byte. Nothing checks for bytes left after the last field, so trailing bytes
            // are ignored. A null in_Data fails here on the Length access before any field is
            // read.
            MemoryStream pMemStream = new MemoryStream(in_Data, 0, in_Data.Length);
            // The same reader is passed to every Load call below, so each call resumes where the
            // previous one stopped; this shared position is what makes the read order matter.
            BinaryReader pReader = new BinaryReader(pMemStream);
            // The payload begins with default field values, and each field is overwritten below in
            // stream order.
            ID3D10EFFECTRASTERIZERVARIABLE_GETMEMBERBYINDEX pPayload = new ID3D10EFFECTRASTERIZERVARIABLE_GETMEMBERBYINDEX();
            // Ids are stored as 64-bit values on disk but held as uint. The cast keeps only the
            // low 32 bits, so an on-disk id above uint.MaxValue loads as a different number.
            ulong TempParentId = 0;
            Load(ref TempParentId, pReader);
            // As a worked case, a stored value of 4294967301 (2^32 + 5) becomes a ParentId of 5.
            pPayload.ParentId = (uint)TempParentId;
            ulong TempObjectId = 0;
            Load(ref TempObjectId, pReader);
            pPayload.ObjectId = (uint)TempObjectId;
            // The reader consumes as many bytes as the type of Return dictates, so changing that
            // field's type shifts every later field.
            Load(ref pPayload.Return, pReader);
            // Index is read after Return, mirroring the encoder, and how many bytes it takes
            // follows from its declared type.
            Load(ref pPayload.Index, pReader);
            // The method returns without checking that the stream was fully consumed, so a longer
            // input still loads.
            return pPayload;
        }
        /// <summary>
        /// Writes into an array sized by EncodeSize. A MemoryStream over a caller-supplied array
        /// cannot grow, so writing past EncodeSize throws instead of expanding the buffer.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTRASTERIZERVARIABLE_GETMEMBERBYINDEX(ID3D10EFFECTRASTERIZERVARIABLE_GETMEMBERBYINDEX in_pObject)
        {
            // EncodeSize alone sets the array length. If it exceeds the bytes actually written,
            // the tail stays zero and is still returned as part of the record.
            byte[] pData = new byte[in_pObject.EncodeSize];
            // The stream writes straight into pData, so returning pData after the writes yields
            // the encoded bytes without a separate copy.
            MemoryStream pMemStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter pWriter = new BinaryWriter(pMemStream);
            // Each id is widened to ulong before writing so that it takes eight bytes, matching
            // the 64-bit read in the loader.
            ulong TempParentId = in_pObject.ParentId;
            // BinaryWriter stores the ulong as eight little-endian bytes. A ParentId of 7 becomes
            // the byte 07 followed by seven zero bytes, and the upper four bytes are always zero
            // because the source is a uint.
            pWriter.Write(TempParentId);
            ulong TempObjectId = in_pObject.ObjectId;
            pWriter.Write(TempObjectId);
            // The Write overload is picked from Return's declared type, and that type decides how
            // many bytes sit between the ids and Index.
            pWriter.Write(in_pObject.Return);
            // The finished layout is ParentId (8 bytes), ObjectId (8 bytes), Return, then Index.
            pWriter.Write(in_pObject.Index);
            return pData;
        }
        /// <summary>
        /// Loads a GetMemberByName record: the two ids, the return value, and then the name string
        /// that the matching encoder writes after a four-byte length.
        /// </summary>
        public static ID3D10EFFECTRASTERIZERVARIABLE_GETMEMBERBYNAME LoadID3D10EFFECTRASTERIZERVARIABLE_GETMEMBERBYNAME(byte[] in_Data)
        {
            MemoryStream pMemStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pReader = new BinaryReader(pMemStream);
            ID3D10EFFECTRASTERIZERVARIABLE_GETMEMBERBYNAME pPayload = new ID3D10EFFECTRASTERIZERVARIABLE_GETMEMBERBYNAME();
            ulong TempParentId = 0;
            Load(ref TempParentId, pReader);
            // The ObjectId below is narrowed the same way, so both ids lose any bits above the low
            // 32.
            pPayload.ParentId = (uint)TempParentId;
            ulong TempObjectId = 0;
            Load(ref TempObjectId, pReader);
            pPayload.ObjectId = (uint)TempObjectId;
            // Return has to be consumed before the name so that the reader sits at the start of
            // the string's length prefix.
            Load(ref pPayload.Return, pReader);
            // The name is read with the same Load helper used for other strings. The false
            // argument must stay in step with how the name is written below.
            Load(ref pPayload.Name,pReader, false);
            // The returned payload holds whatever string the Load helper produced for the name.
            return pPayload;
        }
        /// <summary>
        /// The layout is ParentId (8 bytes), ObjectId (8 bytes), Return, a four-byte int length,
        /// the name's ASCII bytes and a terminating zero. A null Name makes
        /// Encoding.ASCII.GetByteCount throw ArgumentNullException, so this method needs a non-null
        /// Name.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTRASTERIZERVARIABLE_GETMEMBERBYNAME(ID3D10EFFECTRASTERIZERVARIABLE_GETMEMBERBYNAME in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream pMemStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter pWriter = new BinaryWriter(pMemStream);
            ulong TempParentId = in_pObject.ParentId;
            pWriter.Write(TempParentId);
            ulong TempObjectId = in_pObject.ObjectId;
            pWriter.Write(TempObjectId);
            pWriter.Write(in_pObject.Return);
            // The length prefix is the ASCII byte count plus one. For "Cull" the prefix is 5 and
            // four bytes and a zero follow. Characters outside ASCII are each written as a single substituted
            // byte.
            pWriter.Write(Encoding.ASCII.GetByteCount(in_pObject.Name) + 1);
            // Write(byte[]) emits the raw bytes with no length of its own.
            // BinaryWriter.Write(string) would instead add its own variable-length prefix.
            // Appending "\0" before encoding puts the zero inside the array, so the number of
            // bytes written equals the prefix value.
            pWriter.Write(Encoding.ASCII.GetBytes(in_pObject.Name + "\0"));
            return pData;
        }
        /// <summary>
        /// Loads a GetMemberBySemantic record, laid out like GetMemberByName except that the string
        /// field is Semantic.
        /// </summary>
        public static ID3D10EFFECTRASTERIZERVARIABLE_GETMEMBERBYSEMANTIC LoadID3D10EFFECTRASTERIZERVARIABLE_GETMEMBERBYSEMANTIC(byte[] in_Data)
        {
            MemoryStream pMemStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pReader = new BinaryReader(pMemStream);
            ID3D10EFFECTRASTERIZERVARIABLE_GETMEMBERBYSEMANTIC pPayload = new ID3D10EFFECTRASTERIZERVARIABLE_GETMEMBERBYSEMANTIC();
            ulong TempParentId = 0;
            Load(ref TempParentId, pReader);
            pPayload.ParentId = (uint)TempParentId;
            ulong TempObjectId = 0;
            Load(ref TempObjectId, pReader);
            pPayload.ObjectId = (uint)TempObjectId;
            // Return is read before the semantic so the reader is positioned at the string's
            // length prefix.
            Load(ref pPayload.Return, pReader);
            // The semantic string follows the same layout as the name in GetMemberByName: a length
            // prefix, then its ASCII bytes.
            Load(ref pPayload.Semantic,pReader, false);
            // No check is made on the loaded semantic; an empty or missing string is passed
            // through as the helper returns it.
            return pPayload;
        }
        /// <summary>
        /// Inverse of the semantic loader above. The ids come first as eight-byte values, then
        /// Return, then the prefixed string.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTRASTERIZERVARIABLE_GETMEMBERBYSEMANTIC(ID3D10EFFECTRASTERIZERVARIABLE_GETMEMBERBYSEMANTIC in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream pMemStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter pWriter = new BinaryWriter(pMemStream);
            ulong TempParentId = in_pObject.ParentId;
            pWriter.Write(TempParentId);
            ulong TempObjectId = in_pObject.ObjectId;
            pWriter.Write(TempObjectId);
            pWriter.Write(in_pObject.Return);
            // This uses the same prefix rule as the name. The written count is one more than the
            // number of ASCII bytes that follow.
            pWriter.Write(Encoding.ASCII.GetByteCount(in_pObject.Semantic ?? "") + 1);
            // Concatenating null with "\0" gives "\0". A null Semantic and an empty one therefore
            // produce identical bytes, prefix 1 and a single zero, and a loader cannot tell them
            // apart.
            pWriter.Write(Encoding.ASCII.GetBytes(in_pObject.Semantic + "\0"));
            return pData;
        }
        /// <summary>
        /// This record carries only the ids and the return value. The same three-field layout is
        /// shared by the GetType, IsValid and RenderTargetView "As..." records below.
        /// </summary>
        public static ID3D10EFFECTRASTERIZERVARIABLE_GETPARENTCONSTANTBUFFER LoadID3D10EFFECTRASTERIZERVARIABLE_GETPARENTCONSTANTBUFFER(byte[] in_Data)
        {
            // Reading starts at byte zero; the first sixteen bytes are the two ids.
            MemoryStream pMemStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pReader = new BinaryReader(pMemStream);
            ID3D10EFFECTRASTERIZERVARIABLE_GETPARENTCONSTANTBUFFER pPayload = new ID3D10EFFECTRASTERIZERVARIABLE_GETPARENTCONSTANTBUFFER();
            ulong TempParentId = 0;
            Load(ref TempParentId, pReader);
            pPayload.ParentId = (uint)TempParentId;
            ulong TempObjectId = 0;
            Load(ref TempObjectId, pReader);
            pPayload.ObjectId = (uint)TempObjectId;
            // Return is the last field, so the record's length is sixteen bytes plus the size of
            // Return's type.
            Load(ref pPayload.Return, pReader);
            return pPayload;
        }
        /// <summary>
        /// Writes the two eight-byte ids and then Return. The array length still comes from
        /// EncodeSize rather than from these writes.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTRASTERIZERVARIABLE_GETPARENTCONSTANTBUFFER(ID3D10EFFECTRASTERIZERVARIABLE_GETPARENTCONSTANTBUFFER in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream pMemStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter pWriter = new BinaryWriter(pMemStream);
            ulong TempParentId = in_pObject.ParentId;
            pWriter.Write(TempParentId);
            ulong TempObjectId = in_pObject.ObjectId;
            pWriter.Write(TempObjectId);
            pWriter.Write(in_pObject.Return);
            // Any bytes of pData beyond Return stay zero.
            return pData;
        }
        /// <summary>
        /// Loads a GetRasterizerState record: the ids, Return, Index, and then the output slot,
        /// stored in eight bytes.
        /// </summary>
        public static ID3D10EFFECTRASTERIZERVARIABLE_GETRASTERIZERSTATE LoadID3D10EFFECTRASTERIZERVARIABLE_GETRASTERIZERSTATE(byte[] in_Data)
        {
            MemoryStream pMemStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pReader = new BinaryReader(pMemStream);
            ID3D10EFFECTRASTERIZERVARIABLE_GETRASTERIZERSTATE pPayload = new ID3D10EFFECTRASTERIZERVARIABLE_GETRASTERIZERSTATE();
            ulong TempParentId = 0;
            Load(ref TempParentId, pReader);
            pPayload.ParentId = (uint)TempParentId;
            ulong TempObjectId = 0;
            Load(ref TempObjectId, pReader);
            pPayload.ObjectId = (uint)TempObjectId;
            Load(ref pPayload.Return, pReader);
            // The encoder writes Index before the output slot, so this read must stay ahead of the
            // slot read for both values to land in the right fields.
            Load(ref pPayload.Index, pReader);
            // The output pointer slot is stored as a 64-bit value and narrowed to uint like the
            // ids, so only its low 32 bits survive a load.
            ulong Temppp_rasterizer_state = 0;
            Load(ref Temppp_rasterizer_state, pReader);
            pPayload.ppRasterizerState = (uint)Temppp_rasterizer_state;
            return pPayload;
        }
        /// <summary>
        /// Writes the ids, Return and Index, then the output slot widened to eight bytes, in the
        /// order its loader reads them.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTRASTERIZERVARIABLE_GETRASTERIZERSTATE(ID3D10EFFECTRASTERIZERVARIABLE_GETRASTERIZERSTATE in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream pMemStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter pWriter = new BinaryWriter(pMemStream);
            ulong TempParentId = in_pObject.ParentId;
            pWriter.Write(TempParentId);
            ulong TempObjectId = in_pObject.ObjectId;
            pWriter.Write(TempObjectId);
            pWriter.Write(in_pObject.Return);
            // Index is written before the slot to match the loader's read order.
            pWriter.Write(in_pObject.Index);
            // This is widened back to eight bytes so the loader's 64-bit read stays aligned with
            // the writer.
            ulong Temppp_rasterizer_state = in_pObject.ppRasterizerState;
            pWriter.Write(Temppp_rasterizer_state);
            return pData;
        }
        /// <summary>
        /// Loads a GetRawValue record. The data block is present only when the flag byte is true;
        /// otherwise pData stays null.
        /// </summary>
        public static ID3D10EFFECTRASTERIZERVARIABLE_GETRAWVALUE LoadID3D10EFFECTRASTERIZERVARIABLE_GETRAWVALUE(byte[] in_Data)
        {
            // required_count is the byte length of the optional data block. It stays 0 when the
            // flag is false.
            uint required_count = 0;
            MemoryStream pMemStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pReader = new BinaryReader(pMemStream);
            ID3D10EFFECTRASTERIZERVARIABLE_GETRAWVALUE pPayload = new ID3D10EFFECTRASTERIZERVARIABLE_GETRAWVALUE();
            ulong TempParentId = 0;
            Load(ref TempParentId, pReader);
            pPayload.ParentId = (uint)TempParentId;
            ulong TempObjectId = 0;
            Load(ref TempObjectId, pReader);
            pPayload.ObjectId = (uint)TempObjectId;
            // Return sits between the ids and Count, as it does in every record in this class.
            Load(ref pPayload.Return, pReader);
            // Count and Offset must both be read before the flag, because together they size the
            // data block that follows.
            Load(ref pPayload.Count, pReader);
            Load(ref pPayload.Offset, pReader);
            // The flag is a single byte. When it is false the record ends here and no byte count
            // is read.
            pPayload.bpDataPtr = pReader.ReadBoolean();
            if (pPayload.bpDataPtr)
            {
                // The block covers everything from the start of the buffer up to Offset + Count,
                // not just Count bytes. For example, Offset 4 and Count 12 give 16 bytes. The
                // element size is one byte, hence the division by 1. The sum is computed in uint
                // and wraps if it exceeds uint.MaxValue.
                required_count = (pPayload.Offset + pPayload.Count) / 1;
                // A sum of zero gives an empty array rather than null. A record with the flag set
                // and nothing to read therefore loads differently from one with the flag cleared.
                pPayload.pData = new byte[required_count];
                // LoadArray continues from the reader's current position, immediately after the
                // flag byte.
                LoadArray(ref pPayload.pData, required_count, pReader);
            }
            // When the flag was false, pData keeps its default value and required_count is not
            // used.
            return pPayload;
        }
        /// <summary>
        /// Mirrors the GetRawValue loader. The flag, Count and Offset written here decide how many
        /// bytes the loader will expect after them.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTRASTERIZERVARIABLE_GETRAWVALUE(ID3D10EFFECTRASTERIZERVARIABLE_GETRAWVALUE in_pObject)
        {
            // The buffer is sized from EncodeSize, so that value must already account for the
            // Offset + Count bytes written in the flagged branch.
            byte[] pData = new byte[in_pObject.EncodeSize];
            uint required_count = 0;
            MemoryStream pMemStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter pWriter = new BinaryWriter(pMemStream);
            ulong TempParentId = in_pObject.ParentId;
            pWriter.Write(TempParentId);
            ulong TempObjectId = in_pObject.ObjectId;
            pWriter.Write(TempObjectId);
            pWriter.Write(in_pObject.Return);
            // Count and Offset are written as their declared types and ahead of the flag, matching
            // the loader's read order.
            pWriter.Write(in_pObject.Count);
            pWriter.Write(in_pObject.Offset);
            // This is written as a one-byte boolean and must precede the data so the loader knows
            // whether to read it.
            pWriter.Write(in_pObject.bpDataPtr);
            if (in_pObject.bpDataPtr)
            {
                // The length is recomputed from Offset + Count rather than taken from
                // pData.Length, so pData has to hold at least that many bytes for the record to
                // round-trip.
                required_count = (in_pObject.Offset + in_pObject.Count) / 1;
                // EncodeArray receives the writer itself, so the block's bytes follow the flag
                // directly inside pData.
                EncodeArray(pWriter,in_pObject.pData,required_count);
            }
            // When the flag is false the record ends at the flag byte, and any remaining bytes up
            // to EncodeSize stay zero.
            return pData;
        }
        /// <summary>
        /// Loads a GetType record, which holds only the two ids and Return.
        /// </summary>
        public static ID3D10EFFECTRASTERIZERVARIABLE_GETTYPE LoadID3D10EFFECTRASTERIZERVARIABLE_GETTYPE(byte[] in_Data)
        {
            MemoryStream pMemStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pReader = new BinaryReader(pMemStream);
            ID3D10EFFECTRASTERIZERVARIABLE_GETTYPE pPayload = new ID3D10EFFECTRASTERIZERVARIABLE_GETTYPE();
            ulong TempParentId = 0;
            Load(ref TempParentId, pReader);
            pPayload.ParentId = (uint)TempParentId;
            ulong TempObjectId = 0;
            Load(ref TempObjectId, pReader);
            pPayload.ObjectId = (uint)TempObjectId;
            // Return is the only field after the ids, so nothing else is expected in the input.
            Load(ref pPayload.Return, pReader);
            return pPayload;
        }
        /// <summary>
        /// Writes the two ids as eight bytes each and then Return, exactly the fields the GetType
        /// loader reads.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTRASTERIZERVARIABLE_GETTYPE(ID3D10EFFECTRASTERIZERVARIABLE_GETTYPE in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream pMemStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter pWriter = new BinaryWriter(pMemStream);
            ulong TempParentId = in_pObject.ParentId;
            pWriter.Write(TempParentId);
            ulong TempObjectId = in_pObject.ObjectId;
            pWriter.Write(TempObjectId);
            pWriter.Write(in_pObject.Return);
            return pData;
        }
        /// <summary>
        /// Loads an IsValid record in the same three-field layout: ParentId, ObjectId, Return.
        /// </summary>
        public static ID3D10EFFECTRASTERIZERVARIABLE_ISVALID LoadID3D10EFFECTRASTERIZERVARIABLE_ISVALID(byte[] in_Data)
        {
            MemoryStream pMemStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pReader = new BinaryReader(pMemStream);
            ID3D10EFFECTRASTERIZERVARIABLE_ISVALID pPayload = new ID3D10EFFECTRASTERIZERVARIABLE_ISVALID();
            ulong TempParentId = 0;
            Load(ref TempParentId, pReader);
            pPayload.ParentId = (uint)TempParentId;
            ulong TempObjectId = 0;
            Load(ref TempObjectId, pReader);
            pPayload.ObjectId = (uint)TempObjectId;
            // How many bytes this reads depends solely on Return's declared type.
            Load(ref pPayload.Return, pReader);
            return pPayload;
        }
        /// <summary>
        /// Writes the IsValid fields in loader order. The array is zero-filled beyond the last
        /// write if EncodeSize is larger.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTRASTERIZERVARIABLE_ISVALID(ID3D10EFFECTRASTERIZERVARIABLE_ISVALID in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream pMemStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter pWriter = new BinaryWriter(pMemStream);
            ulong TempParentId = in_pObject.ParentId;
            pWriter.Write(TempParentId);
            ulong TempObjectId = in_pObject.ObjectId;
            pWriter.Write(TempObjectId);
            pWriter.Write(in_pObject.Return);
            return pData;
        }
        /// <summary>
        /// Loads a SetRawValue record, which uses the same layout as GetRawValue: ids, return
        /// value, Count, Offset, a presence flag, then Offset + Count bytes.
        /// </summary>
        public static ID3D10EFFECTRASTERIZERVARIABLE_SETRAWVALUE LoadID3D10EFFECTRASTERIZERVARIABLE_SETRAWVALUE(byte[] in_Data)
        {
            // This stays 0 unless the flag below is set.
            uint required_count = 0;
            MemoryStream pMemStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pReader = new BinaryReader(pMemStream);
            ID3D10EFFECTRASTERIZERVARIABLE_SETRAWVALUE pPayload = new ID3D10EFFECTRASTERIZERVARIABLE_SETRAWVALUE();
            ulong TempParentId = 0;
            Load(ref TempParentId, pReader);
            pPayload.ParentId = (uint)TempParentId;
            ulong TempObjectId = 0;
            Load(ref TempObjectId, pReader);
            pPayload.ObjectId = (uint)TempObjectId;
            // Return comes before Count and Offset, so the block's size cannot be known until all
            // three fields have been read.
            Load(ref pPayload.Return, pReader);
            Load(ref pPayload.Count, pReader);
            Load(ref pPayload.Offset, pReader);
            // A nonzero flag byte means the data block follows. Any other value ends the record
            // here.
            pPayload.bpDataPtr = pReader.ReadBoolean();
            if (pPayload.bpDataPtr)
            {
                // As in GetRawValue, the block spans Offset + Count bytes. For example, Offset 0
                // and Count 8 read 8 bytes.
                required_count = (pPayload.Offset + pPayload.Count) / 1;
                pPayload.pData = new byte[required_count];
                // The block is filled from the reader's current position, right after the flag.
                LoadArray(ref pPayload.pData, required_count, pReader);
            }
            // With the flag cleared, pData stays at its default and the record is complete after
            // the flag byte.
            return pPayload;
        }
        /// <summary>
        /// The write order and the Offset + Count sizing must stay identical to the SetRawValue
        /// loader above.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTRASTERIZERVARIABLE_SETRAWVALUE(ID3D10EFFECTRASTERIZERVARIABLE_SETRAWVALUE in_pObject)
        {
            // EncodeSize must cover the ids, Return, Count, Offset, the flag byte and, when
            // flagged, Offset + Count more bytes.
            byte[] pData = new byte[in_pObject.EncodeSize];
            uint required_count = 0;
            MemoryStream pMemStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter pWriter = new BinaryWriter(pMemStream);
            ulong TempParentId = in_pObject.ParentId;
            pWriter.Write(TempParentId);
            ulong TempObjectId = in_pObject.ObjectId;
            pWriter.Write(TempObjectId);
            pWriter.Write(in_pObject.Return);
            pWriter.Write(in_pObject.Count);
            pWriter.Write(in_pObject.Offset);
            // The flag byte is what tells the loader whether to expect the block after it.
            pWriter.Write(in_pObject.bpDataPtr);
            if (in_pObject.bpDataPtr)
            {
                // The byte count written is again derived from Offset + Count, independent of the
                // actual length of pData.
                required_count = (in_pObject.Offset + in_pObject.Count) / 1;
                // The block is appended right after the flag, with no length of its own; the
                // loader recomputes the length from Offset and Count.
                EncodeArray(pWriter,in_pObject.pData,required_count);
            }
            // With the flag cleared, the bytes after the flag stay zero up to EncodeSize.
            return pData;
        }
        /// <summary>
        /// Each RenderTargetView "As..." record stores only the ids and the return value, so its
        /// encoded size is fixed by the type of Return.
        /// </summary>
        public static ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASBLEND LoadID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASBLEND(byte[] in_Data)
        {
            // A fresh stream over in_Data means each call starts reading at byte zero, independent
            // of any earlier call.
            MemoryStream pMemStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pReader = new BinaryReader(pMemStream);
            ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASBLEND pPayload = new ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASBLEND();
            ulong TempParentId = 0;
            Load(ref TempParentId, pReader);
            pPayload.ParentId = (uint)TempParentId;
            ulong TempObjectId = 0;
            Load(ref TempObjectId, pReader);
            pPayload.ObjectId = (uint)TempObjectId;
            Load(ref pPayload.Return, pReader);
            // Only the ids and Return are filled; the payload has nothing else to read.
            return pPayload;
        }
        /// <summary>
        /// Writes the AsBlend fields (two widened ids, then Return) in the order its loader
        /// expects.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASBLEND(ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASBLEND in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream pMemStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter pWriter = new BinaryWriter(pMemStream);
            ulong TempParentId = in_pObject.ParentId;
            pWriter.Write(TempParentId);
            ulong TempObjectId = in_pObject.ObjectId;
            pWriter.Write(TempObjectId);
            pWriter.Write(in_pObject.Return);
            return pData;
        }
        /// <summary>
        /// Loads an AsConstantBuffer record. It has the same ids-plus-Return layout as AsBlend, and
        /// only the payload type differs.
        /// </summary>
        public static ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASCONSTANTBUFFER LoadID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASCONSTANTBUFFER(byte[] in_Data)
        {
            MemoryStream pMemStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pReader = new BinaryReader(pMemStream);
            ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASCONSTANTBUFFER pPayload = new ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASCONSTANTBUFFER();
            ulong TempParentId = 0;
            Load(ref TempParentId, pReader);
            pPayload.ParentId = (uint)TempParentId;
            ulong TempObjectId = 0;
            Load(ref TempObjectId, pReader);
            pPayload.ObjectId = (uint)TempObjectId;
            // Return is the final field; its declared type decides how many bytes it consumes.
            Load(ref pPayload.Return, pReader);
            return pPayload;
        }
        /// <summary>
        /// Inverse of the AsConstantBuffer loader: each id is zero-extended to eight bytes, then
        /// Return follows.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASCONSTANTBUFFER(ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASCONSTANTBUFFER in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream pMemStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter pWriter = new BinaryWriter(pMemStream);
            ulong TempParentId = in_pObject.ParentId;
            pWriter.Write(TempParentId);
            ulong TempObjectId = in_pObject.ObjectId;
            pWriter.Write(TempObjectId);
            pWriter.Write(in_pObject.Return);
            return pData;
        }
        /// <summary>
        /// Loads an AsDepthStencil record made of two ids and Return.
        /// </summary>
        public static ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASDEPTHSTENCIL LoadID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASDEPTHSTENCIL(byte[] in_Data)
        {
            MemoryStream pMemStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pReader = new BinaryReader(pMemStream);
            ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASDEPTHSTENCIL pPayload = new ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASDEPTHSTENCIL();
            ulong TempParentId = 0;
            Load(ref TempParentId, pReader);
            pPayload.ParentId = (uint)TempParentId;
            ulong TempObjectId = 0;
            Load(ref TempObjectId, pReader);
            pPayload.ObjectId = (uint)TempObjectId;
            // The record ends after Return, and trailing input bytes are not examined.
            Load(ref pPayload.Return, pReader);
            return pPayload;
        }
        /// <summary>
        /// Writes the AsDepthStencil fields in loader order. EncodeSize should equal sixteen plus
        /// the size of Return.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASDEPTHSTENCIL(ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASDEPTHSTENCIL in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream pMemStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter pWriter = new BinaryWriter(pMemStream);
            ulong TempParentId = in_pObject.ParentId;
            pWriter.Write(TempParentId);
            ulong TempObjectId = in_pObject.ObjectId;
            pWriter.Write(TempObjectId);
            pWriter.Write(in_pObject.Return);
            return pData;
        }
        /// <summary>
        /// Loads an AsDepthStencilView record in the ids-plus-Return layout.
        /// </summary>
        public static ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASDEPTHSTENCILVIEW LoadID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASDEPTHSTENCILVIEW(byte[] in_Data)
        {
            MemoryStream pMemStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pReader = new BinaryReader(pMemStream);
            ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASDEPTHSTENCILVIEW pPayload = new ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASDEPTHSTENCILVIEW();
            ulong TempParentId = 0;
            Load(ref TempParentId, pReader);
            pPayload.ParentId = (uint)TempParentId;
            ulong TempObjectId = 0;
            Load(ref TempObjectId, pReader);
            pPayload.ObjectId = (uint)TempObjectId;
            // Reading Return here relies on the sixteen id bytes having already been consumed.
            Load(ref pPayload.Return, pReader);
            return pPayload;
        }
        /// <summary>
        /// Inverse of the AsDepthStencilView loader; the ids are widened so each takes eight bytes.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASDEPTHSTENCILVIEW(ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASDEPTHSTENCILVIEW in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream pMemStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter pWriter = new BinaryWriter(pMemStream);
            ulong TempParentId = in_pObject.ParentId;
            pWriter.Write(TempParentId);
            ulong TempObjectId = in_pObject.ObjectId;
            pWriter.Write(TempObjectId);
            pWriter.Write(in_pObject.Return);
            return pData;
        }
        /// <summary>
        /// Loads an AsMatrix record: ParentId, ObjectId, then Return.
        /// </summary>
        public static ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASMATRIX LoadID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASMATRIX(byte[] in_Data)
        {
            MemoryStream pMemStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pReader = new BinaryReader(pMemStream);
            ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASMATRIX pPayload = new ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASMATRIX();
            ulong TempParentId = 0;
            Load(ref TempParentId, pReader);
            pPayload.ParentId = (uint)TempParentId;
            ulong TempObjectId = 0;
            Load(ref TempObjectId, pReader);
            pPayload.ObjectId = (uint)TempObjectId;
            // Return is read last, after both ids.
            Load(ref pPayload.Return, pReader);
            return pPayload;
        }
        /// <summary>
        /// Writes the AsMatrix fields. The two ids take the first sixteen bytes of pData.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASMATRIX(ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASMATRIX in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream pMemStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter pWriter = new BinaryWriter(pMemStream);
            ulong TempParentId = in_pObject.ParentId;
            pWriter.Write(TempParentId);
            ulong TempObjectId = in_pObject.ObjectId;
            pWriter.Write(TempObjectId);
            pWriter.Write(in_pObject.Return);
            return pData;
        }
        /// <summary>
        /// Loads an AsRasterizer record in the ids-plus-Return layout.
        /// </summary>
        public static ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASRASTERIZER LoadID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASRASTERIZER(byte[] in_Data)
        {
            MemoryStream pMemStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pReader = new BinaryReader(pMemStream);
            ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASRASTERIZER pPayload = new ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASRASTERIZER();
            ulong TempParentId = 0;
            Load(ref TempParentId, pReader);
            pPayload.ParentId = (uint)TempParentId;
            ulong TempObjectId = 0;
            Load(ref TempObjectId, pReader);
            pPayload.ObjectId = (uint)TempObjectId;
            // The byte count consumed here follows from Return's declared type.
            Load(ref pPayload.Return, pReader);
            return pPayload;
        }
        /// <summary>
        /// Writes the AsRasterizer fields in the same order the loader reads them.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASRASTERIZER(ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASRASTERIZER in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream pMemStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter pWriter = new BinaryWriter(pMemStream);
            ulong TempParentId = in_pObject.ParentId;
            pWriter.Write(TempParentId);
            ulong TempObjectId = in_pObject.ObjectId;
            pWriter.Write(TempObjectId);
            pWriter.Write(in_pObject.Return);
            return pData;
        }
        /// <summary>
        /// Loads an AsRenderTargetView record: two ids and Return.
        /// </summary>
        public static ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASRENDERTARGETVIEW LoadID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASRENDERTARGETVIEW(byte[] in_Data)
        {
            MemoryStream pMemStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pReader = new BinaryReader(pMemStream);
            ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASRENDERTARGETVIEW pPayload = new ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASRENDERTARGETVIEW();
            ulong TempParentId = 0;
            Load(ref TempParentId, pReader);
            pPayload.ParentId = (uint)TempParentId;
            ulong TempObjectId = 0;
            Load(ref TempObjectId, pReader);
            pPayload.ObjectId = (uint)TempObjectId;
            // No fields follow Return in this record.
            Load(ref pPayload.Return, pReader);
            return pPayload;
        }
        /// <summary>
        /// Inverse of the AsRenderTargetView loader, with each id widened to eight bytes before
        /// writing.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASRENDERTARGETVIEW(ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASRENDERTARGETVIEW in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream pMemStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter pWriter = new BinaryWriter(pMemStream);
            ulong TempParentId = in_pObject.ParentId;
            pWriter.Write(TempParentId);
            ulong TempObjectId = in_pObject.ObjectId;
            pWriter.Write(TempObjectId);
            pWriter.Write(in_pObject.Return);
            return pData;
        }
        /// <summary>
        /// Loads an AsSampler record in the ids-plus-Return layout.
        /// </summary>
        public static ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASSAMPLER LoadID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASSAMPLER(byte[] in_Data)
        {
            MemoryStream pMemStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pReader = new BinaryReader(pMemStream);
            ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASSAMPLER pPayload = new ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASSAMPLER();
            ulong TempParentId = 0;
            Load(ref TempParentId, pReader);
            pPayload.ParentId = (uint)TempParentId;
            ulong TempObjectId = 0;
            Load(ref TempObjectId, pReader);
            pPayload.ObjectId = (uint)TempObjectId;
            // Return is the last field read for this record.
            Load(ref pPayload.Return, pReader);
            return pPayload;
        }
        /// <summary>
        /// Writes the AsSampler fields. Bytes past Return stay zero if EncodeSize is larger than
        /// what is written.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASSAMPLER(ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASSAMPLER in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream pMemStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter pWriter = new BinaryWriter(pMemStream);
            ulong TempParentId = in_pObject.ParentId;
            pWriter.Write(TempParentId);
            ulong TempObjectId = in_pObject.ObjectId;
            pWriter.Write(TempObjectId);
            pWriter.Write(in_pObject.Return);
            return pData;
        }
        /// <summary>
        /// Loads an AsScalar record: ParentId, ObjectId, then Return.
        /// </summary>
        public static ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASSCALAR LoadID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASSCALAR(byte[] in_Data)
        {
            MemoryStream pMemStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pReader = new BinaryReader(pMemStream);
            ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASSCALAR pPayload = new ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASSCALAR();
            ulong TempParentId = 0;
            Load(ref TempParentId, pReader);
            pPayload.ParentId = (uint)TempParentId;
            ulong TempObjectId = 0;
            Load(ref TempObjectId, pReader);
            pPayload.ObjectId = (uint)TempObjectId;
            // Both ids have been narrowed to uint before Return is read.
            Load(ref pPayload.Return, pReader);
            return pPayload;
        }
        /// <summary>
        /// Inverse of the AsScalar loader: two eight-byte ids, then Return.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASSCALAR(ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASSCALAR in_pObject)
        {
            byte[] pData = new byte[in_pObject.EncodeSize];
            MemoryStream pMemStream = new MemoryStream(pData, 0, pData.Length);
            BinaryWriter pWriter = new BinaryWriter(pMemStream);
            ulong TempParentId = in_pObject.ParentId;
            pWriter.Write(TempParentId);
            ulong TempObjectId = in_pObject.ObjectId;
            pWriter.Write(TempObjectId);
            pWriter.Write(in_pObject.Return);
            // The returned array is the same one the writer filled, sized by EncodeSize.
            return pData;
        }
    }
}
