/*
 * Converts DX10 command records and resource descriptions between in-memory objects and flat
 * little-endian byte buffers, with a Load and an Encode method per record type in the partial
 * DX10PayloadLoader class. Each Encode allocates exactly EncodeSize bytes, wraps them in a
 * fixed-size MemoryStream and writes the fields in a set order. The matching Load reads the same
 * fields in the same order through a BinaryReader, so the two halves of a pair must always change
 * together. Object and parent identifiers travel as 64-bit values but are held in 32-bit fields:
 * they are widened on encode and narrowed on load. Variable parts are a counted ASCII string,
 * arrays whose element count comes from an earlier field, and values gated by a preceding boolean
 * flag, and RequireRemainingBytes checks an array's byte total against what is left in the stream
 * before the array is allocated.
 */
using System;
using System.IO;
using System.Text;
namespace Database.Liaisons.DX10 {
    #region CommandDataDecoders

    public partial class DX10PayloadLoader
    {
        #region ID3D10EFFECT_GETVARIABLEBYNAME
        /// <summary>
        /// Lays out ParentId and ObjectId as 64-bit values, then Return, then Name as a length
        /// field followed by its bytes. A null Name makes Encoding.ASCII.GetByteCount throw
        /// ArgumentNullException. The ASCII encoder writes one byte per character and turns
        /// characters outside ASCII into '?', so the count written and the number of bytes that
        /// follow always agree.
        /// </summary>
        public static byte[] EncodeID3D10EFFECT_GETVARIABLEBYNAME(DX10PayloadLoader.ID3D10EFFECT_GETVARIABLEBYNAME in_pObject)
        {
            // The buffer is sized up front from EncodeSize and returned whole. Any bytes
            // EncodeSize reserves beyond what the writes fill stay zero in the result.
            byte[] pByteBuf = new byte[in_pObject.EncodeSize];
            // A MemoryStream built over an existing array cannot grow. A write that runs past
            // pByteBuf.Length throws NotSupportedException instead of reallocating, so EncodeSize
            // is the hard limit for the whole record.
            MemoryStream pStreamBuf = new MemoryStream(pByteBuf, 0, pByteBuf.Length);
            BinaryWriter pWriter = new BinaryWriter(pStreamBuf);
            // ParentId is copied into a UInt64 before writing so that it takes eight bytes on the
            // wire. The loaders read it back as UInt64 and cast it down to 32 bits.
            UInt64 uiParentID = in_pObject.ParentId;
            pWriter.Write(uiParentID);
            UInt64 uiObjectId = in_pObject.ObjectId;
            pWriter.Write(uiObjectId);
            // Return is written with the BinaryWriter overload that matches its declared type. Its
            // width on the wire therefore follows that type and must agree with what the loader
            // reads for it.
            pWriter.Write(in_pObject.Return);
            // The length written is the ASCII byte count plus one, so it counts a terminator, which
            // is written after the characters. For "abc" the length field is 4 and 3 bytes and a zero
            // follow. EncodeSize must allow for this layout, or the fixed-size MemoryStream
            // throws on write.
            pWriter.Write((Encoding.ASCII.GetByteCount(in_pObject.Name) + 1));
            // Appending "\0" before GetBytes produces the terminator byte.
            // BinaryWriter.Write(byte[]) adds no length prefix of its own, so only the explicit
            // length field above frames the string.
            pWriter.Write(Encoding.ASCII.GetBytes(in_pObject.Name + "\0"));
            return pByteBuf;
        }
        #endregion //ID3D10EFFECT_GETVARIABLEBYNAME
        #region ID3D10EFFECT_GETVARIABLEBYSEMANTIC
        /// <summary>
        /// Reads the fields in the order EncodeID3D10EFFECT_GETVARIABLEBYSEMANTIC writes them:
        /// parent id, object id, Return, then Semantic. Bytes left in in_Data after Semantic are
        /// neither read nor checked.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECT_GETVARIABLEBYSEMANTIC LoadID3D10EFFECT_GETVARIABLEBYSEMANTIC(
            Byte[] in_Data)
        {
            MemoryStream pStreamBuf;
            BinaryReader pReader;
            DX10PayloadLoader.ID3D10EFFECT_GETVARIABLEBYSEMANTIC pObject = new DX10PayloadLoader.ID3D10EFFECT_GETVARIABLEBYSEMANTIC();
            // The reader works directly over in_Data starting at offset zero. The whole array is
            // taken as one record.
            pStreamBuf = new MemoryStream(in_Data, 0, in_Data.Length);
            pReader = new BinaryReader(pStreamBuf);
            UInt64 uiParentID = 0;
            DX10PayloadLoader.Load(ref uiParentID, pReader);
            // In the default unchecked context the cast keeps only the low 32 bits. For example, a
            // wire value of 0x1_0000_0007 becomes 7, so an id above UInt32.MaxValue comes back
            // changed after a round trip.
            pObject.ParentId = (UInt32)uiParentID;
            UInt64 uiObjectId = 0;
            DX10PayloadLoader.Load(ref uiObjectId, pReader);
            pObject.ObjectId = (UInt32)uiObjectId;
            DX10PayloadLoader.Load(ref pObject.Return, pReader);
            // Semantic is read by the string overload of Load with false as its third argument.
            // The encoder below writes the byte count including the terminator, then the
            // characters, then a zero byte.
            DX10PayloadLoader.Load(ref pObject.Semantic, pReader, false);
            return pObject;
        }
        /// <summary>
        /// Writes the same four parts the loader above reads, in the same order. The string is
        /// framed exactly like Name in the by-name encoder.
        /// </summary>
        public static byte[] EncodeID3D10EFFECT_GETVARIABLEBYSEMANTIC(DX10PayloadLoader.ID3D10EFFECT_GETVARIABLEBYSEMANTIC in_pObject)
        {
            byte[] pByteBuf = new byte[in_pObject.EncodeSize];
            MemoryStream pStreamBuf = new MemoryStream(pByteBuf, 0, pByteBuf.Length);
            BinaryWriter pWriter = new BinaryWriter(pStreamBuf);
            UInt64 uiParentID = in_pObject.ParentId;
            pWriter.Write(uiParentID);
            UInt64 uiObjectId = in_pObject.ObjectId;
            pWriter.Write(uiObjectId);
            pWriter.Write(in_pObject.Return);
            // For an empty Semantic the length field is 1 and a single zero byte follows. An empty
            // string therefore still occupies five bytes after Return: four for the int length and
            // one for the terminator.
            pWriter.Write((Encoding.ASCII.GetByteCount(in_pObject.Semantic) + 1));
            pWriter.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.Semantic + "\0"));
            return pByteBuf;
        }
        #endregion //ID3D10EFFECT_GETVARIABLEBYSEMANTIC
        #region ID3D10EFFECT_ISOPTIMIZED
        /// <summary>
        /// This record carries only the two ids and Return, so its layout has a fixed size: 16
        /// bytes of ids followed by Return, with nothing read after it.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECT_ISOPTIMIZED LoadID3D10EFFECT_ISOPTIMIZED(
            Byte[] in_Data)
        {
            MemoryStream pStreamBuf;
            BinaryReader pReader;
            DX10PayloadLoader.ID3D10EFFECT_ISOPTIMIZED pObject = new DX10PayloadLoader.ID3D10EFFECT_ISOPTIMIZED();
            pStreamBuf = new MemoryStream(in_Data, 0, in_Data.Length);
            pReader = new BinaryReader(pStreamBuf);
            UInt64 uiParentID = 0;
            Load(ref uiParentID, pReader);
            pObject.ParentId = (UInt32)uiParentID;
            UInt64 uiObjectId = 0;
            Load(ref uiObjectId, pReader);
            pObject.ObjectId = (UInt32)uiObjectId;
            Load(ref pObject.Return, pReader);
            return pObject;
        }
        /// <summary>
        /// Writes the three fields the loader reads, in the same order. If EncodeSize covers more
        /// than 16 bytes plus the width of Return, the extra bytes are returned as zeros.
        /// </summary>
        public static byte[] EncodeID3D10EFFECT_ISOPTIMIZED(DX10PayloadLoader.ID3D10EFFECT_ISOPTIMIZED in_pObject)
        {
            byte[] pByteBuf = new byte[in_pObject.EncodeSize];
            MemoryStream pStreamBuf = new MemoryStream(pByteBuf, 0, pByteBuf.Length);
            BinaryWriter pWriter = new BinaryWriter(pStreamBuf);
            UInt64 uiParentID = in_pObject.ParentId;
            pWriter.Write(uiParentID);
            UInt64 uiObjectId = in_pObject.ObjectId;
            pWriter.Write(uiObjectId);
            pWriter.Write(in_pObject.Return);
            return pByteBuf;
        }
        #endregion //ID3D10EFFECT_ISOPTIMIZED
        #region ID3D10EFFECT_ISPOOL
        /// <summary>
        /// Uses the same fixed layout as the ISOPTIMIZED record: parent id, object id, then Return,
        /// with no variable-length part. Any bytes after Return are ignored.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECT_ISPOOL LoadID3D10EFFECT_ISPOOL(
            Byte[] in_Data)
        {
            MemoryStream pStreamBuf;
            BinaryReader pReader;
            DX10PayloadLoader.ID3D10EFFECT_ISPOOL pObject = new DX10PayloadLoader.ID3D10EFFECT_ISPOOL();
            pStreamBuf = new MemoryStream(in_Data, 0, in_Data.Length);
            pReader = new BinaryReader(pStreamBuf);
            UInt64 uiParentID = 0;
            Load(ref uiParentID, pReader);
            pObject.ParentId = (UInt32)uiParentID;
            UInt64 uiObjectId = 0;
            Load(ref uiObjectId, pReader);
            pObject.ObjectId = (UInt32)uiObjectId;
            Load(ref pObject.Return, pReader);
            return pObject;
        }
        /// <summary>
        /// Mirrors LoadID3D10EFFECT_ISPOOL. Changing the order or width of any write here requires
        /// the same change in that loader.
        /// </summary>
        public static byte[] EncodeID3D10EFFECT_ISPOOL(DX10PayloadLoader.ID3D10EFFECT_ISPOOL in_pObject)
        {
            byte[] pByteBuf = new byte[in_pObject.EncodeSize];
            MemoryStream pStreamBuf = new MemoryStream(pByteBuf, 0, pByteBuf.Length);
            BinaryWriter pWriter = new BinaryWriter(pStreamBuf);
            UInt64 uiParentID = in_pObject.ParentId;
            pWriter.Write(uiParentID);
            UInt64 uiObjectId = in_pObject.ObjectId;
            pWriter.Write(uiObjectId);
            pWriter.Write(in_pObject.Return);
            return pByteBuf;
        }
        #endregion //ID3D10EFFECT_ISPOOL
        #region ID3D10EFFECT_ISVALID
        /// <summary>
        /// Both ids pass through a 64-bit local before being narrowed. The Load call receives a
        /// UInt64 rather than the object's 32-bit field so that it consumes all eight bytes of each
        /// id.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECT_ISVALID LoadID3D10EFFECT_ISVALID(
            Byte[] in_Data)
        {
            MemoryStream pStreamBuf;
            BinaryReader pReader;
            DX10PayloadLoader.ID3D10EFFECT_ISVALID pObject = new DX10PayloadLoader.ID3D10EFFECT_ISVALID();
            pStreamBuf = new MemoryStream(in_Data, 0, in_Data.Length);
            pReader = new BinaryReader(pStreamBuf);
            UInt64 uiParentID = 0;
            Load(ref uiParentID, pReader);
            pObject.ParentId = (UInt32)uiParentID;
            UInt64 uiObjectId = 0;
            Load(ref uiObjectId, pReader);
            pObject.ObjectId = (UInt32)uiObjectId;
            Load(ref pObject.Return, pReader);
            return pObject;
        }
        /// <summary>
        /// Encodes ISVALID with both ids widened to UInt64, giving 16 fixed bytes ahead of Return.
        /// </summary>
        public static byte[] EncodeID3D10EFFECT_ISVALID(DX10PayloadLoader.ID3D10EFFECT_ISVALID in_pObject)
        {
            byte[] pByteBuf = new byte[in_pObject.EncodeSize];
            MemoryStream pStreamBuf = new MemoryStream(pByteBuf, 0, pByteBuf.Length);
            BinaryWriter pWriter = new BinaryWriter(pStreamBuf);
            UInt64 uiParentID = in_pObject.ParentId;
            pWriter.Write(uiParentID);
            UInt64 uiObjectId = in_pObject.ObjectId;
            pWriter.Write(uiObjectId);
            pWriter.Write(in_pObject.Return);
            return pByteBuf;
        }
        #endregion //ID3D10EFFECT_ISVALID
        #region ID3D10EFFECT_OPTIMIZE
        /// <summary>
        /// Decodes the fixed id, id, Return layout. It reads through the class-qualified Load
        /// calls, which name the same static methods the unqualified calls in the other loaders
        /// use.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECT_OPTIMIZE LoadID3D10EFFECT_OPTIMIZE(
            Byte[] in_Data)
        {
            MemoryStream pStreamBuf;
            BinaryReader pReader;
            DX10PayloadLoader.ID3D10EFFECT_OPTIMIZE pObject = new DX10PayloadLoader.ID3D10EFFECT_OPTIMIZE();
            pStreamBuf = new MemoryStream(in_Data, 0, in_Data.Length);
            pReader = new BinaryReader(pStreamBuf);
            UInt64 uiParentID = 0;
            DX10PayloadLoader.Load(ref uiParentID, pReader);
            pObject.ParentId = (UInt32)uiParentID;
            UInt64 uiObjectId = 0;
            DX10PayloadLoader.Load(ref uiObjectId, pReader);
            pObject.ObjectId = (UInt32)uiObjectId;
            DX10PayloadLoader.Load(ref pObject.Return, pReader);
            return pObject;
        }
        /// <summary>
        /// Counterpart of the OPTIMIZE loader. The field order here is the only thing that tells
        /// the reader where Return starts.
        /// </summary>
        public static byte[] EncodeID3D10EFFECT_OPTIMIZE(DX10PayloadLoader.ID3D10EFFECT_OPTIMIZE in_pObject)
        {
            byte[] pByteBuf = new byte[in_pObject.EncodeSize];
            MemoryStream pStreamBuf = new MemoryStream(pByteBuf, 0, pByteBuf.Length);
            BinaryWriter pWriter = new BinaryWriter(pStreamBuf);
            UInt64 uiParentID = in_pObject.ParentId;
            pWriter.Write(uiParentID);
            UInt64 uiObjectId = in_pObject.ObjectId;
            pWriter.Write(uiObjectId);
            pWriter.Write(in_pObject.Return);
            return pByteBuf;
        }
        #endregion //ID3D10EFFECT_OPTIMIZE
        #region ID3D10EFFECT_QUERYINTERFACE
        /// <summary>
        /// After the common header this loader reads iid through LoadGUID, then a one-byte presence
        /// flag. ppv is read only when the flag is true. A record with the flag clear ends right
        /// after the flag byte, and ppv keeps whatever value the new object was created with.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECT_QUERYINTERFACE LoadID3D10EFFECT_QUERYINTERFACE(
            Byte[] in_Data)
        {
            MemoryStream pStreamBuf;
            BinaryReader pReader;
            DX10PayloadLoader.ID3D10EFFECT_QUERYINTERFACE pObject = new DX10PayloadLoader.ID3D10EFFECT_QUERYINTERFACE();
            pStreamBuf = new MemoryStream(in_Data, 0, in_Data.Length);
            pReader = new BinaryReader(pStreamBuf);
            UInt64 uiParentID = 0;
            DX10PayloadLoader.Load(ref uiParentID, pReader);
            pObject.ParentId = (UInt32)uiParentID;
            UInt64 uiObjectId = 0;
            DX10PayloadLoader.Load(ref uiObjectId, pReader);
            pObject.ObjectId = (UInt32)uiObjectId;
            DX10PayloadLoader.Load(ref pObject.Return, pReader);
            pObject.iid = LoadGUID(pReader);
            // ReadBoolean consumes one byte and treats any nonzero value as true. That byte alone
            // decides whether more data follows.
            pObject.bppvPtr = pReader.ReadBoolean();
            if (pObject.bppvPtr)
            {
                DX10PayloadLoader.Load(ref pObject.ppv, pReader);
            }
            return pObject;
        }
        /// <summary>
        /// Must take the same branch as the loader. The flag is written before ppv, and ppv is
        /// written only when the flag is set. If the two sides disagree, the reader either treats
        /// ppv's first byte as the end of the record or runs past the end of the buffer.
        /// </summary>
        public static byte[] EncodeID3D10EFFECT_QUERYINTERFACE(DX10PayloadLoader.ID3D10EFFECT_QUERYINTERFACE in_pObject)
        {
            byte[] pByteBuf = new byte[in_pObject.EncodeSize];
            MemoryStream pStreamBuf = new MemoryStream(pByteBuf, 0, pByteBuf.Length);
            BinaryWriter pWriter = new BinaryWriter(pStreamBuf);
            UInt64 uiParentID = in_pObject.ParentId;
            pWriter.Write(uiParentID);
            UInt64 uiObjectId = in_pObject.ObjectId;
            pWriter.Write(uiObjectId);
            pWriter.Write(in_pObject.Return);
            EncodeGUID(pWriter, in_pObject.iid);
            pWriter.Write(in_pObject.bppvPtr);
            if (in_pObject.bppvPtr)
            {
                // ppv is written in its declared width, unlike the ids, which are widened to
                // UInt64.
                pWriter.Write(in_pObject.ppv);
            }
            return pByteBuf;
        }
        #endregion //ID3D10EFFECT_QUERYINTERFACE
        #region ID3D10EFFECT_RELEASE
        /// <summary>
        /// Decodes the release record, which has the same header-only shape as ISVALID: two 64-bit
        /// ids narrowed to 32 bits, then Return.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECT_RELEASE LoadID3D10EFFECT_RELEASE(
            Byte[] in_Data)
        {
            MemoryStream pStreamBuf;
            BinaryReader pReader;
            DX10PayloadLoader.ID3D10EFFECT_RELEASE pObject = new DX10PayloadLoader.ID3D10EFFECT_RELEASE();
            pStreamBuf = new MemoryStream(in_Data, 0, in_Data.Length);
            pReader = new BinaryReader(pStreamBuf);
            UInt64 uiParentID = 0;
            DX10PayloadLoader.Load(ref uiParentID, pReader);
            pObject.ParentId = (UInt32)uiParentID;
            UInt64 uiObjectId = 0;
            DX10PayloadLoader.Load(ref uiObjectId, pReader);
            pObject.ObjectId = (UInt32)uiObjectId;
            DX10PayloadLoader.Load(ref pObject.Return, pReader);
            return pObject;
        }
        /// <summary>
        /// Writes parent id, object id and Return, matching LoadID3D10EFFECT_RELEASE field for
        /// field.
        /// </summary>
        public static byte[] EncodeID3D10EFFECT_RELEASE(DX10PayloadLoader.ID3D10EFFECT_RELEASE in_pObject)
        {
            byte[] pByteBuf = new byte[in_pObject.EncodeSize];
            MemoryStream pStreamBuf = new MemoryStream(pByteBuf, 0, pByteBuf.Length);
            BinaryWriter pWriter = new BinaryWriter(pStreamBuf);
            UInt64 uiParentID = in_pObject.ParentId;
            pWriter.Write(uiParentID);
            UInt64 uiObjectId = in_pObject.ObjectId;
            pWriter.Write(uiObjectId);
            pWriter.Write(in_pObject.Return);
            return pByteBuf;
        }
        #endregion //ID3D10EFFECT_RELEASE
        #region ID3D10EffectData
        /// <summary>
        /// Decodes a size-prefixed byte array of source code, followed by a count-prefixed list of
        /// ids. Each count is checked against the bytes left before its array is allocated, so a
        /// corrupted count fails with EndOfStreamException instead of allocating an oversized
        /// array.
        /// </summary>
        public static ID3D10EffectData LoadID3D10EffectData(
            Byte[] in_Data)
        {
            // These locals copy the counts used for the checks and allocations. Each is taken from
            // the object's field as soon as that field is read.
            UInt32 uiNumDefs = 0;
            UInt32 uiSourceCodeSize = 0;
            MemoryStream pStreamBuf;
            BinaryReader pReader;
            ID3D10EffectData pObject = new ID3D10EffectData();
            pStreamBuf = new MemoryStream(in_Data, 0, in_Data.Length);
            pReader = new BinaryReader(pStreamBuf);
            Load(ref pObject.SourceCodeSize, pReader);
            uiSourceCodeSize = pObject.SourceCodeSize;
            // Example: SourceCodeSize 100 with 60 bytes left after the size field makes 100 × 1
            // exceed 60. The method then throws before the 100-byte array is created.
            RequireRemainingBytes(pStreamBuf, uiSourceCodeSize, sizeof(byte));
            pObject.SourceCode = new byte[uiSourceCodeSize];
            LoadArray(ref pObject.SourceCode, uiSourceCodeSize, pReader);
            Load(ref pObject.NumDefs, pReader);
            uiNumDefs = pObject.NumDefs;
            // Each id takes eight bytes on the wire, so NumDefs 3 needs at least 24 bytes
            // remaining. Any bytes after the last id are left unread.
            RequireRemainingBytes(pStreamBuf, uiNumDefs, sizeof(UInt64));
            UInt64[] _pDefIDs = new UInt64[uiNumDefs];
            LoadArray(ref _pDefIDs, uiNumDefs, pReader);
            pObject.DefIDs = new UInt32[uiNumDefs];
            // The 64-bit wire ids are narrowed into the 32-bit DefIDs array by CopyArray64to32,
            // using the same count that sized both arrays.
            CopyArray64to32(_pDefIDs, ref pObject.DefIDs, uiNumDefs);
            return pObject;
        }
        /// <summary>
        /// Writes SourceCodeSize and NumDefs from the object's fields, not from the array lengths.
        /// Those fields must therefore match SourceCode and DefIDs, and EncodeSize must cover both
        /// counts, the source bytes and eight bytes per id.
        /// </summary>
        public static byte[] EncodeID3D10EffectData(ID3D10EffectData in_pObject)
        {
            UInt32 uiNumDefs = 0;
            UInt32 uiSourceCodeSize = 0;
            byte[] pByteBuf = new byte[in_pObject.EncodeSize];
            MemoryStream pStreamBuf = new MemoryStream(pByteBuf, 0, pByteBuf.Length);
            BinaryWriter pWriter = new BinaryWriter(pStreamBuf);
            pWriter.Write(in_pObject.SourceCodeSize);
            uiSourceCodeSize = in_pObject.SourceCodeSize;
            EncodeArray(pWriter, in_pObject.SourceCode, uiSourceCodeSize);
            pWriter.Write(in_pObject.NumDefs);
            uiNumDefs = in_pObject.NumDefs;
            // DefIDs are widened into a temporary UInt64 array so that each id occupies eight
            // bytes. This matches the loader, which reads the ids as 64-bit values.
            UInt64[] _pDefIDs = new UInt64[uiNumDefs];
            CopyArray32to64(in_pObject.DefIDs, ref _pDefIDs, uiNumDefs);
            EncodeArray(pWriter, _pDefIDs, uiNumDefs);
            return pByteBuf;
        }
        #endregion //ID3D10EffectData
        /// <summary>
        /// Reads an effect resource in the order EncodeID3D10EffectRsc writes it: Pointer, parent
        /// id, the two compilation flag values, FXModel and a data id. Only ParentID and DataID go
        /// through the 64-to-32-bit narrowing; the other fields are read at their own widths.
        /// </summary>
        public static ID3D10EffectRsc LoadID3D10EffectRsc(
            Byte[] in_Data)
        {
            MemoryStream pStreamBuf;
            BinaryReader pReader;
            ID3D10EffectRsc pObject = new ID3D10EffectRsc();
            pStreamBuf = new MemoryStream(in_Data, 0, in_Data.Length);
            pReader = new BinaryReader(pStreamBuf);
            Load(ref pObject.Pointer, pReader);
            UInt64 uiParentID = 0;
            Load(ref uiParentID, pReader);
            pObject.ParentID = (UInt32)uiParentID;
            Load(ref pObject.HLSLCompilationFlags, pReader);
            Load(ref pObject.FXCompilationFlags, pReader);
            Load(ref pObject.FXModel, pReader);
            UInt64 uiDataID = 0;
            Load(ref uiDataID, pReader);
            pObject.DataID = (UInt32)uiDataID;
            return pObject;
        }
        #region ID3D10EffectRsc
        /// <summary>
        /// ParentID and DataID are widened to UInt64 so that each takes eight bytes. Pointer, the
        /// flag fields and FXModel are written in their declared widths.
        /// </summary>
        public static byte[] EncodeID3D10EffectRsc(ID3D10EffectRsc in_pObject)
        {
            byte[] pByteBuf = new byte[in_pObject.EncodeSize];
            MemoryStream pStreamBuf = new MemoryStream(pByteBuf, 0, pByteBuf.Length);
            BinaryWriter pWriter = new BinaryWriter(pStreamBuf);
            pWriter.Write(in_pObject.Pointer);
            UInt64 uiParentID = in_pObject.ParentID;
            pWriter.Write(uiParentID);
            pWriter.Write(in_pObject.HLSLCompilationFlags);
            pWriter.Write(in_pObject.FXCompilationFlags);
            pWriter.Write(in_pObject.FXModel);
            UInt64 uiDataID = in_pObject.DataID;
            pWriter.Write(uiDataID);
            return pByteBuf;
        }
        #endregion //ID3D10EffectRsc
        #region ID3D10FrameBufferRsc
        /// <summary>
        /// Uses the same framing as the effect resource, but with a texture description between the
        /// parent id and the data id. LoadD3D10_TEXTURE2D_DESC reads that description from the
        /// shared reader, so the data id is read from wherever that helper leaves the stream
        /// position.
        /// </summary>
        public static ID3D10FrameBufferRsc LoadID3D10FrameBufferRsc(
            Byte[] in_Data)
        {
            MemoryStream pStreamBuf;
            BinaryReader pReader;
            ID3D10FrameBufferRsc pObject = new ID3D10FrameBufferRsc();
            pStreamBuf = new MemoryStream(in_Data, 0, in_Data.Length);
            pReader = new BinaryReader(pStreamBuf);
            Load(ref pObject.Pointer, pReader);
            UInt64 uiParentID = 0;
            Load(ref uiParentID, pReader);
            pObject.ParentID = (UInt32)uiParentID;
            pObject.Desc = LoadD3D10_TEXTURE2D_DESC(pReader);
            UInt64 uiDataID = 0;
            Load(ref uiDataID, pReader);
            pObject.DataID = (UInt32)uiDataID;
            return pObject;
        }
        /// <summary>
        /// EncodeD3D10_TEXTURE2D_DESC writes into the same BinaryWriter. It must produce exactly
        /// the bytes LoadD3D10_TEXTURE2D_DESC reads, or the data id that follows will not line up
        /// on load.
        /// </summary>
        public static byte[] EncodeID3D10FrameBufferRsc(ID3D10FrameBufferRsc in_pObject)
        {
            byte[] pByteBuf = new byte[in_pObject.EncodeSize];
            MemoryStream pStreamBuf = new MemoryStream(pByteBuf, 0, pByteBuf.Length);
            BinaryWriter pWriter = new BinaryWriter(pStreamBuf);
            pWriter.Write(in_pObject.Pointer);
            UInt64 uiParentID = in_pObject.ParentID;
            pWriter.Write(uiParentID);
            EncodeD3D10_TEXTURE2D_DESC(pWriter, in_pObject.Desc);
            UInt64 uiDataID = in_pObject.DataID;
            pWriter.Write(uiDataID);
            return pByteBuf;
        }
        #endregion //ID3D10FrameBufferRsc
        #region ID3D10GEOMETRYSHADER_ADDREF
        /// <summary>
        /// Decodes the geometry shader add-ref record: two 64-bit ids narrowed to 32 bits, then
        /// Return.
        /// </summary>
        public static DX10PayloadLoader.ID3D10GEOMETRYSHADER_ADDREF LoadID3D10GEOMETRYSHADER_ADDREF(
            Byte[] in_Data)
        {
            MemoryStream pStreamBuf;
            BinaryReader pReader;
            DX10PayloadLoader.ID3D10GEOMETRYSHADER_ADDREF pObject = new DX10PayloadLoader.ID3D10GEOMETRYSHADER_ADDREF();
            pStreamBuf = new MemoryStream(in_Data, 0, in_Data.Length);
            pReader = new BinaryReader(pStreamBuf);
            UInt64 uiParentID = 0;
            DX10PayloadLoader.Load(ref uiParentID, pReader);
            pObject.ParentId = (UInt32)uiParentID;
            UInt64 uiObjectId = 0;
            DX10PayloadLoader.Load(ref uiObjectId, pReader);
            pObject.ObjectId = (UInt32)uiObjectId;
            DX10PayloadLoader.Load(ref pObject.Return, pReader);
            return pObject;
        }
        /// <summary>
        /// Writes the add-ref record in the same three-field order its loader reads.
        /// </summary>
        public static byte[] EncodeID3D10GEOMETRYSHADER_ADDREF(DX10PayloadLoader.ID3D10GEOMETRYSHADER_ADDREF in_pObject)
        {
            byte[] pByteBuf = new byte[in_pObject.EncodeSize];
            MemoryStream pStreamBuf = new MemoryStream(pByteBuf, 0, pByteBuf.Length);
            BinaryWriter pWriter = new BinaryWriter(pStreamBuf);
            UInt64 uiParentID = in_pObject.ParentId;
            pWriter.Write(uiParentID);
            UInt64 uiObjectId = in_pObject.ObjectId;
            pWriter.Write(uiObjectId);
            pWriter.Write(in_pObject.Return);
            return pByteBuf;
        }
        #endregion //ID3D10GEOMETRYSHADER_ADDREF
        #region ID3D10GEOMETRYSHADER_GETDEVICE
        /// <summary>
        /// Unlike most records here, this one has no Return field. After the two ids comes
        /// ppDevice, which is also carried as a 64-bit wire value and narrowed to 32 bits.
        /// </summary>
        public static DX10PayloadLoader.ID3D10GEOMETRYSHADER_GETDEVICE LoadID3D10GEOMETRYSHADER_GETDEVICE(
            Byte[] in_Data)
        {
            MemoryStream pStreamBuf;
            BinaryReader pReader;
            DX10PayloadLoader.ID3D10GEOMETRYSHADER_GETDEVICE pObject = new DX10PayloadLoader.ID3D10GEOMETRYSHADER_GETDEVICE();
            pStreamBuf = new MemoryStream(in_Data, 0, in_Data.Length);
            pReader = new BinaryReader(pStreamBuf);
            UInt64 uiParentID = 0;
            DX10PayloadLoader.Load(ref uiParentID, pReader);
            pObject.ParentId = (UInt32)uiParentID;
            UInt64 uiObjectId = 0;
            DX10PayloadLoader.Load(ref uiObjectId, pReader);
            pObject.ObjectId = (UInt32)uiObjectId;
            UInt64 uippDevice = 0;
            DX10PayloadLoader.Load(ref uippDevice, pReader);
            pObject.ppDevice = (UInt32)uippDevice;
            return pObject;
        }
        /// <summary>
        /// Writes three 64-bit values back to back, 24 bytes in all, with ppDevice widened like the
        /// ids.
        /// </summary>
        public static byte[] EncodeID3D10GEOMETRYSHADER_GETDEVICE(DX10PayloadLoader.ID3D10GEOMETRYSHADER_GETDEVICE in_pObject)
        {
            byte[] pByteBuf = new byte[in_pObject.EncodeSize];
            MemoryStream pStreamBuf = new MemoryStream(pByteBuf, 0, pByteBuf.Length);
            BinaryWriter pWriter = new BinaryWriter(pStreamBuf);
            UInt64 uiParentID = in_pObject.ParentId;
            pWriter.Write(uiParentID);
            UInt64 uiObjectId = in_pObject.ObjectId;
            pWriter.Write(uiObjectId);
            UInt64 uippDevice = in_pObject.ppDevice;
            pWriter.Write(uippDevice);
            return pByteBuf;
        }
        #endregion //ID3D10GEOMETRYSHADER_GETDEVICE
        #region ID3D10GEOMETRYSHADER_GETPRIVATEDATA
        /// <summary>
        /// After the header come guid, then pDataSize and pData, each read through the Load
        /// overload for its own type. pData is read as a single value, not as an array sized by
        /// pDataSize.
        /// </summary>
        public static DX10PayloadLoader.ID3D10GEOMETRYSHADER_GETPRIVATEDATA LoadID3D10GEOMETRYSHADER_GETPRIVATEDATA(
            Byte[] in_Data)
        {
            MemoryStream pStreamBuf;
            BinaryReader pReader;
            DX10PayloadLoader.ID3D10GEOMETRYSHADER_GETPRIVATEDATA pObject = new DX10PayloadLoader.ID3D10GEOMETRYSHADER_GETPRIVATEDATA();
            pStreamBuf = new MemoryStream(in_Data, 0, in_Data.Length);
            pReader = new BinaryReader(pStreamBuf);
            UInt64 uiParentID = 0;
            Load(ref uiParentID, pReader);
            pObject.ParentId = (UInt32)uiParentID;
            UInt64 uiObjectId = 0;
            Load(ref uiObjectId, pReader);
            pObject.ObjectId = (UInt32)uiObjectId;
            Load(ref pObject.Return, pReader);
            pObject.guid = LoadGUID(pReader);
            DX10PayloadLoader.Load(ref pObject.pDataSize, pReader);
            DX10PayloadLoader.Load(ref pObject.pData, pReader);
            return pObject;
        }
        /// <summary>
        /// Writes guid through EncodeGUID, then pDataSize and pData in their declared widths, in
        /// the order the loader reads them.
        /// </summary>
        public static byte[] EncodeID3D10GEOMETRYSHADER_GETPRIVATEDATA(DX10PayloadLoader.ID3D10GEOMETRYSHADER_GETPRIVATEDATA in_pObject)
        {
            byte[] pByteBuf = new byte[in_pObject.EncodeSize];
            MemoryStream pStreamBuf = new MemoryStream(pByteBuf, 0, pByteBuf.Length);
            BinaryWriter pWriter = new BinaryWriter(pStreamBuf);
            UInt64 uiParentID = in_pObject.ParentId;
            pWriter.Write(uiParentID);
            UInt64 uiObjectId = in_pObject.ObjectId;
            pWriter.Write(uiObjectId);
            pWriter.Write(in_pObject.Return);
            DX10PayloadLoader.EncodeGUID(pWriter, in_pObject.guid);
            pWriter.Write(in_pObject.pDataSize);
            pWriter.Write(in_pObject.pData);
            return pByteBuf;
        }
        #endregion //ID3D10GEOMETRYSHADER_GETPRIVATEDATA
        #region ID3D10GEOMETRYSHADER_QUERYINTERFACE
        /// <summary>
        /// Differs from the effect QueryInterface record in two ways. There is no presence flag,
        /// and ppvObject is always present, carried as a 64-bit value and narrowed to 32 bits.
        /// </summary>
        public static DX10PayloadLoader.ID3D10GEOMETRYSHADER_QUERYINTERFACE LoadID3D10GEOMETRYSHADER_QUERYINTERFACE(
            Byte[] in_Data)
        {
            MemoryStream pStreamBuf;
            BinaryReader pReader;
            DX10PayloadLoader.ID3D10GEOMETRYSHADER_QUERYINTERFACE pObject = new DX10PayloadLoader.ID3D10GEOMETRYSHADER_QUERYINTERFACE();
            pStreamBuf = new MemoryStream(in_Data, 0, in_Data.Length);
            pReader = new BinaryReader(pStreamBuf);
            UInt64 uiParentID = 0;
            DX10PayloadLoader.Load(ref uiParentID, pReader);
            pObject.ParentId = (UInt32)uiParentID;
            UInt64 uiObjectId = 0;
            DX10PayloadLoader.Load(ref uiObjectId, pReader);
            pObject.ObjectId = (UInt32)uiObjectId;
            DX10PayloadLoader.Load(ref pObject.Return, pReader);
            pObject.riid = LoadGUID(pReader);
            UInt64 uippvObject = 0;
            DX10PayloadLoader.Load(ref uippvObject, pReader);
            pObject.ppvObject = (UInt32)uippvObject;
            return pObject;
        }
        /// <summary>
        /// riid is written through EncodeGUID and ppvObject is widened to UInt64, so every record
        /// of this type has the same length.
        /// </summary>
        public static byte[] EncodeID3D10GEOMETRYSHADER_QUERYINTERFACE(DX10PayloadLoader.ID3D10GEOMETRYSHADER_QUERYINTERFACE in_pObject)
        {
            byte[] pByteBuf = new byte[in_pObject.EncodeSize];
            MemoryStream pStreamBuf = new MemoryStream(pByteBuf, 0, pByteBuf.Length);
            BinaryWriter pWriter = new BinaryWriter(pStreamBuf);
            UInt64 uiParentID = in_pObject.ParentId;
            pWriter.Write(uiParentID);
            UInt64 uiObjectId = in_pObject.ObjectId;
            pWriter.Write(uiObjectId);
            pWriter.Write(in_pObject.Return);
            DX10PayloadLoader.EncodeGUID(pWriter, in_pObject.riid);
            UInt64 uippvObject = in_pObject.ppvObject;
            pWriter.Write(uippvObject);
            return pByteBuf;
        }
        #endregion //ID3D10GEOMETRYSHADER_QUERYINTERFACE
        #region ID3D10GEOMETRYSHADER_RELEASE
        /// <summary>
        /// Decodes the geometry shader release record, which has the fixed header-only layout.
        /// </summary>
        public static DX10PayloadLoader.ID3D10GEOMETRYSHADER_RELEASE LoadID3D10GEOMETRYSHADER_RELEASE(
            Byte[] in_Data)
        {
            MemoryStream pStreamBuf;
            BinaryReader pReader;
            DX10PayloadLoader.ID3D10GEOMETRYSHADER_RELEASE pObject = new DX10PayloadLoader.ID3D10GEOMETRYSHADER_RELEASE();
            pStreamBuf = new MemoryStream(in_Data, 0, in_Data.Length);
            pReader = new BinaryReader(pStreamBuf);
            UInt64 uiParentID = 0;
            DX10PayloadLoader.Load(ref uiParentID, pReader);
            pObject.ParentId = (UInt32)uiParentID;
            UInt64 uiObjectId = 0;
            DX10PayloadLoader.Load(ref uiObjectId, pReader);
            pObject.ObjectId = (UInt32)uiObjectId;
            DX10PayloadLoader.Load(ref pObject.Return, pReader);
            return pObject;
        }
        /// <summary>
        /// Writes the two widened ids and Return.
        /// </summary>
        public static byte[] EncodeID3D10GEOMETRYSHADER_RELEASE(DX10PayloadLoader.ID3D10GEOMETRYSHADER_RELEASE in_pObject)
        {
            byte[] pByteBuf = new byte[in_pObject.EncodeSize];
            MemoryStream pStreamBuf = new MemoryStream(pByteBuf, 0, pByteBuf.Length);
            BinaryWriter pWriter = new BinaryWriter(pStreamBuf);
            UInt64 uiParentID = in_pObject.ParentId;
            pWriter.Write(uiParentID);
            UInt64 uiObjectId = in_pObject.ObjectId;
            pWriter.Write(uiObjectId);
            pWriter.Write(in_pObject.Return);
            return pByteBuf;
        }
        #endregion //ID3D10GEOMETRYSHADER_RELEASE
        #region ID3D10GEOMETRYSHADER_SETPRIVATEDATA
        /// <summary>
        /// Has the same shape as the get-private-data record, but its size field is DataSize. Each
        /// record has its own loader, so a change to one layout does not carry over to the other.
        /// </summary>
        public static DX10PayloadLoader.ID3D10GEOMETRYSHADER_SETPRIVATEDATA LoadID3D10GEOMETRYSHADER_SETPRIVATEDATA(
            Byte[] in_Data)
        {
            MemoryStream pStreamBuf;
            BinaryReader pReader;
            DX10PayloadLoader.ID3D10GEOMETRYSHADER_SETPRIVATEDATA pObject = new DX10PayloadLoader.ID3D10GEOMETRYSHADER_SETPRIVATEDATA();
            pStreamBuf = new MemoryStream(in_Data, 0, in_Data.Length);
            pReader = new BinaryReader(pStreamBuf);
            UInt64 uiParentID = 0;
            Load(ref uiParentID, pReader);
            pObject.ParentId = (UInt32)uiParentID;
            UInt64 uiObjectId = 0;
            Load(ref uiObjectId, pReader);
            pObject.ObjectId = (UInt32)uiObjectId;
            Load(ref pObject.Return, pReader);
            pObject.guid = LoadGUID(pReader);
            DX10PayloadLoader.Load(ref pObject.DataSize, pReader);
            DX10PayloadLoader.Load(ref pObject.pData, pReader);
            return pObject;
        }
        /// <summary>
        /// Writes guid, DataSize and pData after the header, matching
        /// LoadID3D10GEOMETRYSHADER_SETPRIVATEDATA.
        /// </summary>
        public static byte[] EncodeID3D10GEOMETRYSHADER_SETPRIVATEDATA(DX10PayloadLoader.ID3D10GEOMETRYSHADER_SETPRIVATEDATA in_pObject)
        {
            byte[] pByteBuf = new byte[in_pObject.EncodeSize];
            MemoryStream pStreamBuf = new MemoryStream(pByteBuf, 0, pByteBuf.Length);
            BinaryWriter pWriter = new BinaryWriter(pStreamBuf);
            UInt64 uiParentID = in_pObject.ParentId;
            pWriter.Write(uiParentID);
            UInt64 uiObjectId = in_pObject.ObjectId;
            pWriter.Write(uiObjectId);
            pWriter.Write(in_pObject.Return);
            DX10PayloadLoader.EncodeGUID(pWriter, in_pObject.guid);
            pWriter.Write(in_pObject.DataSize);
            pWriter.Write(in_pObject.pData);
            return pByteBuf;
        }
        #endregion //ID3D10GEOMETRYSHADER_SETPRIVATEDATA
        #region ID3D10GEOMETRYSHADER_SETPRIVATEDATAINTERFACE
        /// <summary>
        /// Carries no size field: after guid, only pData follows.
        /// </summary>
        public static DX10PayloadLoader.ID3D10GEOMETRYSHADER_SETPRIVATEDATAINTERFACE LoadID3D10GEOMETRYSHADER_SETPRIVATEDATAINTERFACE(
            Byte[] in_Data)
        {
            MemoryStream pStreamBuf;
            BinaryReader pReader;
            DX10PayloadLoader.ID3D10GEOMETRYSHADER_SETPRIVATEDATAINTERFACE pObject = new DX10PayloadLoader.ID3D10GEOMETRYSHADER_SETPRIVATEDATAINTERFACE();
            pStreamBuf = new MemoryStream(in_Data, 0, in_Data.Length);
            pReader = new BinaryReader(pStreamBuf);
            UInt64 uiParentID = 0;
            Load(ref uiParentID, pReader);
            pObject.ParentId = (UInt32)uiParentID;
            UInt64 uiObjectId = 0;
            Load(ref uiObjectId, pReader);
            pObject.ObjectId = (UInt32)uiObjectId;
            Load(ref pObject.Return, pReader);
            pObject.guid = LoadGUID(pReader);
            DX10PayloadLoader.Load(ref pObject.pData, pReader);
            return pObject;
        }
        /// <summary>
        /// Writes the header, guid and pData. Any change in pData's type changes the record length
        /// for both this method and its loader.
        /// </summary>
        public static byte[] EncodeID3D10GEOMETRYSHADER_SETPRIVATEDATAINTERFACE(DX10PayloadLoader.ID3D10GEOMETRYSHADER_SETPRIVATEDATAINTERFACE in_pObject)
        {
            byte[] pByteBuf = new byte[in_pObject.EncodeSize];
            MemoryStream pStreamBuf = new MemoryStream(pByteBuf, 0, pByteBuf.Length);
            BinaryWriter pWriter = new BinaryWriter(pStreamBuf);
            UInt64 uiParentID = in_pObject.ParentId;
            pWriter.Write(uiParentID);
            UInt64 uiObjectId = in_pObject.ObjectId;
            pWriter.Write(uiObjectId);
            pWriter.Write(in_pObject.Return);
            DX10PayloadLoader.EncodeGUID(pWriter, in_pObject.guid);
            pWriter.Write(in_pObject.pData);
            return pByteBuf;
        }
        #endregion //ID3D10GEOMETRYSHADER_SETPRIVATEDATAINTERFACE
        /// <summary>
        /// Reads a geometry shader resource whose last three fields are ids: EffectID,
        /// StreamOutDataID and DataID. Each is narrowed from 64 bits in the same way as ParentID.
        /// </summary>
        public static ID3D10GeometryShaderRsc LoadID3D10GeometryShaderRsc(
            Byte[] in_Data)
        {
            MemoryStream pStreamBuf;
            BinaryReader pReader;
            ID3D10GeometryShaderRsc pObject = new ID3D10GeometryShaderRsc();
            pStreamBuf = new MemoryStream(in_Data, 0, in_Data.Length);
            pReader = new BinaryReader(pStreamBuf);
            Load(ref pObject.Pointer, pReader);
            UInt64 uiParentID = 0;
            Load(ref uiParentID, pReader);
            pObject.ParentID = (UInt32)uiParentID;
            Load(ref pObject.FXCompilationFlags, pReader);
            Load(ref pObject.FXModel, pReader);
            UInt64 uiEffectID = 0;
            Load(ref uiEffectID, pReader);
            pObject.EffectID = (UInt32)uiEffectID;
            UInt64 uiStreamOutDataID = 0;
            Load(ref uiStreamOutDataID, pReader);
            pObject.StreamOutDataID = (UInt32)uiStreamOutDataID;
            UInt64 uiDataID = 0;
            Load(ref uiDataID, pReader);
            pObject.DataID = (UInt32)uiDataID;
            return pObject;
        }
        #region ID3D10GeometryShaderRsc
        /// <summary>
        /// Widens each of the four ids to UInt64. Pointer, FXCompilationFlags and FXModel keep
        /// their declared widths.
        /// </summary>
        public static byte[] EncodeID3D10GeometryShaderRsc(ID3D10GeometryShaderRsc in_pObject)
        {
            byte[] pByteBuf = new byte[in_pObject.EncodeSize];
            MemoryStream pStreamBuf = new MemoryStream(pByteBuf, 0, pByteBuf.Length);
            BinaryWriter pWriter = new BinaryWriter(pStreamBuf);
            pWriter.Write(in_pObject.Pointer);
            UInt64 uiParentID = in_pObject.ParentID;
            pWriter.Write(uiParentID);
            pWriter.Write(in_pObject.FXCompilationFlags);
            pWriter.Write(in_pObject.FXModel);
            UInt64 uiEffectID = in_pObject.EffectID;
            pWriter.Write(uiEffectID);
            UInt64 uiStreamOutDataID = in_pObject.StreamOutDataID;
            pWriter.Write(uiStreamOutDataID);
            UInt64 uiDataID = in_pObject.DataID;
            pWriter.Write(uiDataID);
            return pByteBuf;
        }
        #endregion //ID3D10GeometryShaderRsc
        #region ID3D10INCLUDE_CLOSE
        /// <summary>
        /// After Return comes only pData, read at its own width.
        /// </summary>
        public static DX10PayloadLoader.ID3D10INCLUDE_CLOSE LoadID3D10INCLUDE_CLOSE(
            Byte[] in_Data)
        {
            MemoryStream pStreamBuf;
            BinaryReader pReader;
            DX10PayloadLoader.ID3D10INCLUDE_CLOSE pObject = new DX10PayloadLoader.ID3D10INCLUDE_CLOSE();
            pStreamBuf = new MemoryStream(in_Data, 0, in_Data.Length);
            pReader = new BinaryReader(pStreamBuf);
            UInt64 uiParentID = 0;
            DX10PayloadLoader.Load(ref uiParentID, pReader);
            pObject.ParentId = (UInt32)uiParentID;
            UInt64 uiObjectId = 0;
            DX10PayloadLoader.Load(ref uiObjectId, pReader);
            pObject.ObjectId = (UInt32)uiObjectId;
            DX10PayloadLoader.Load(ref pObject.Return, pReader);
            DX10PayloadLoader.Load(ref pObject.pData, pReader);
            return pObject;
        }
        /// <summary>
        /// Writes the header and then pData, matching LoadID3D10INCLUDE_CLOSE.
        /// </summary>
        public static byte[] EncodeID3D10INCLUDE_CLOSE(DX10PayloadLoader.ID3D10INCLUDE_CLOSE in_pObject)
        {
            byte[] pByteBuf = new byte[in_pObject.EncodeSize];
            MemoryStream pStreamBuf = new MemoryStream(pByteBuf, 0, pByteBuf.Length);
            BinaryWriter pWriter = new BinaryWriter(pStreamBuf);
            UInt64 uiParentID = in_pObject.ParentId;
            pWriter.Write(uiParentID);
            UInt64 uiObjectId = in_pObject.ObjectId;
            pWriter.Write(uiObjectId);
            pWriter.Write(in_pObject.Return);
            pWriter.Write(in_pObject.pData);
            return pByteBuf;
        }
        #endregion //ID3D10INCLUDE_CLOSE
        #region ID3D10INCLUDE_OPEN
        /// <summary>
        /// Decodes the include-open record, which has two optional parts, each preceded by a
        /// boolean flag. The ppData array size is not stored in the record; it is derived from
        /// pBytes, so pBytes must be read before ppData.
        /// </summary>
        public static DX10PayloadLoader.ID3D10INCLUDE_OPEN LoadID3D10INCLUDE_OPEN(
            Byte[] in_Data)
        {
            UInt32 uiNumBytes = 0;
            MemoryStream pStreamBuf;
            BinaryReader pReader;
            DX10PayloadLoader.ID3D10INCLUDE_OPEN pObject = new DX10PayloadLoader.ID3D10INCLUDE_OPEN();
            pStreamBuf = new MemoryStream(in_Data, 0, in_Data.Length);
            pReader = new BinaryReader(pStreamBuf);
            UInt64 uiParentID = 0;
            DX10PayloadLoader.Load(ref uiParentID, pReader);
            pObject.ParentId = (UInt32)uiParentID;
            UInt64 uiObjectId = 0;
            DX10PayloadLoader.Load(ref uiObjectId, pReader);
            pObject.ObjectId = (UInt32)uiObjectId;
            DX10PayloadLoader.Load(ref pObject.Return, pReader);
            // The raw UInt32 is cast to D3D_INCLUDE_TYPE. A C# enum cast accepts any value,
            // including ones the enum does not name.
            pObject.IncludeType = (D3D_INCLUDE_TYPE)pReader.ReadUInt32();
            // pFileName is read with the same string Load overload and false argument used for
            // Semantic.
            DX10PayloadLoader.Load(ref pObject.pFileName, pReader, false);
            DX10PayloadLoader.Load(ref pObject.pParentData, pReader);
            // pBytes is present only when this flag byte is nonzero.
            pObject.bpBytesPtr = pReader.ReadBoolean();
            if (pObject.bpBytesPtr)
            {
                DX10PayloadLoader.Load(ref pObject.pBytes, pReader);
            }
            pObject.bppDataPtr = pReader.ReadBoolean();
            if (pObject.bppDataPtr)
            {
                // pBytes is treated as a byte count and divided by eight with integer division.
                // For example, pBytes 20 gives 2 elements, and the 4 bytes beyond them are not
                // read. When the first flag was clear, pBytes keeps whatever value the newly
                // constructed object holds.
                uiNumBytes = pObject.pBytes / sizeof(UInt64);
                // The check runs before the allocation. With 2 elements the stream needs at least
                // 16 bytes left, or EndOfStreamException is thrown.
                RequireRemainingBytes(pStreamBuf, uiNumBytes, sizeof(UInt64));
                pObject.ppData = new UInt64[uiNumBytes];
                DX10PayloadLoader.LoadArray(ref pObject.ppData, uiNumBytes, pReader);
            }
            return pObject;
        }
        #endregion //ID3D10INCLUDE_OPEN
        /// <summary>
        /// Throws EndOfStreamException when in_uiCount elements of in_uiElemSize bytes would not
        /// fit in what is left between Position and Length. The product is taken in UInt64, and
        /// every caller above passes a 32-bit count with an element size of 1 or 8, so it cannot
        /// overflow. The check does not move the stream position.
        /// </summary>
        private static void RequireRemainingBytes(Stream in_Stream, UInt64 in_uiCount, UInt32 in_uiElemSize)
        {
            // Example: count 4 with element size 8 needs 32 bytes. With Length 40 and Position 16
            // only 24 bytes remain, so the exception is thrown. Exactly enough bytes passes the
            // check.
            if (in_uiCount * in_uiElemSize > (UInt64)(in_Stream.Length - in_Stream.Position))
            {
                throw new EndOfStreamException();
            }
        }
    }
    #endregion //CommandDataDecoders
}
