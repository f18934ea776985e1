/*
 * Converts little-endian binary records to and from record objects nested in DX10PayloadLoader,
 * mostly as Load/Encode pairs that share one layout per record type. Each Load wraps the input
 * array in a MemoryStream and BinaryReader and fills a new record field by field. Each Encode
 * allocates a buffer of the record's EncodeSize, writes the same fields in the same order and
 * returns the whole buffer. Every layout starts with ParentId and ObjectId as 64-bit values, then
 * Return, then any call-specific fields. Optional payloads follow a one-byte flag, and their
 * lengths are fixed or computed from fields read earlier, so Load and Encode must keep their field
 * order identical.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        /// <summary>
        /// Reads only the common prefix: a 16-byte ID header and then Return. Nothing after Return
        /// is read, so bytes left over, such as zero padding from an Encode buffer sized by
        /// EncodeSize, are ignored rather than rejected.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_ASSHADERRESOURCE LoadID3D10EFFECTMATRIXVARIABLE_ASSHADERRESOURCE(byte[] in_Data)
        {
            // The stream covers the whole array from offset zero, so the caller must pass a buffer
            // that starts at the ParentId field. A null array fails here on the Length access,
            // before any stream exists.
            MemoryStream pStream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader pReader = new System.IO.BinaryReader(pStream);

            Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_ASSHADERRESOURCE fSwitchUnion = new Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_ASSHADERRESOURCE();

            // Both IDs are stored as 64 bits but kept as UInt32. In the default unchecked context
            // the cast keeps only the low 32 bits, so a stored value of 4294967301 (2^32 + 5)
            // loads as 5.
            UInt64 fParentId = 0;
            Load(ref fParentId, pReader);
            fSwitchUnion.ParentId = (UInt32)fParentId;
            UInt64 fObjectId = 0;
            Load(ref fObjectId, pReader);
            fSwitchUnion.ObjectId = (UInt32)fObjectId;


            // Return follows the 16-byte header directly. Its width comes from the Load overload
            // picked by the field's type, and Encode must write the same number of bytes or every
            // later field shifts.
            Load(ref fSwitchUnion.Return, pReader);


            return fSwitchUnion;
        }


        /// <summary>
        /// Writes the fields in exactly the order LoadID3D10EFFECTMATRIXVARIABLE_ASSHADERRESOURCE
        /// reads them. The stream wraps a fixed array and cannot grow, so an EncodeSize smaller
        /// than the bytes written makes the writer throw NotSupportedException. If EncodeSize is
        /// larger, the unwritten tail stays zero and is still returned.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTMATRIXVARIABLE_ASSHADERRESOURCE(Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_ASSHADERRESOURCE in_pObject)
        {
            byte[] fData = new byte[in_pObject.EncodeSize];
            MemoryStream pStream = new System.IO.MemoryStream(fData, 0, fData.Length);
            System.IO.BinaryWriter pWriter = new System.IO.BinaryWriter(pStream);



            // Widening to UInt64 loses nothing. The upper 32 bits on the wire are always zero, and
            // those are the bits Load's narrowing cast drops.
            UInt64 fParentId = in_pObject.ParentId;
            pWriter.Write(fParentId);
            UInt64 fObjectId = in_pObject.ObjectId;
            pWriter.Write(fObjectId);

            pWriter.Write(in_pObject.Return);


            return fData;
        }
        /// <summary>
        /// Same layout as the shader-resource record: 16-byte header, then Return, and nothing
        /// after it.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_ASSTRING LoadID3D10EFFECTMATRIXVARIABLE_ASSTRING(byte[] in_Data)
        {
            MemoryStream pStream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader pReader = new System.IO.BinaryReader(pStream);

            Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_ASSTRING fSwitchUnion = new Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_ASSTRING();

            UInt64 fParentId = 0;
            Load(ref fParentId, pReader);
            fSwitchUnion.ParentId = (UInt32)fParentId;
            UInt64 fObjectId = 0;
            Load(ref fObjectId, pReader);
            fSwitchUnion.ObjectId = (UInt32)fObjectId;


            Load(ref fSwitchUnion.Return, pReader);


            return fSwitchUnion;
        }


        /// <summary>
        /// Counterpart of LoadID3D10EFFECTMATRIXVARIABLE_ASSTRING. The buffer holds 16 header bytes
        /// plus Return, plus any extra EncodeSize allows, which stays zero.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTMATRIXVARIABLE_ASSTRING(Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_ASSTRING in_pObject)
        {
            byte[] fData = new byte[in_pObject.EncodeSize];
            MemoryStream pStream = new System.IO.MemoryStream(fData, 0, fData.Length);
            System.IO.BinaryWriter pWriter = new System.IO.BinaryWriter(pStream);



            UInt64 fParentId = in_pObject.ParentId;
            pWriter.Write(fParentId);
            UInt64 fObjectId = in_pObject.ObjectId;
            pWriter.Write(fObjectId);

            pWriter.Write(in_pObject.Return);


            return fData;
        }
        /// <summary>
        /// Same header-plus-Return layout as the other As records. No argument fields follow
        /// Return.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_ASVECTOR LoadID3D10EFFECTMATRIXVARIABLE_ASVECTOR(byte[] in_Data)
        {
            MemoryStream pStream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader pReader = new System.IO.BinaryReader(pStream);

            Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_ASVECTOR fSwitchUnion = new Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_ASVECTOR();

            UInt64 fParentId = 0;
            Load(ref fParentId, pReader);
            fSwitchUnion.ParentId = (UInt32)fParentId;
            UInt64 fObjectId = 0;
            Load(ref fObjectId, pReader);
            fSwitchUnion.ObjectId = (UInt32)fObjectId;


            Load(ref fSwitchUnion.Return, pReader);


            return fSwitchUnion;
        }


        /// <summary>
        /// Writes ParentId, ObjectId and Return only. Any room EncodeSize leaves after them stays
        /// zero.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTMATRIXVARIABLE_ASVECTOR(Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_ASVECTOR in_pObject)
        {
            byte[] fData = new byte[in_pObject.EncodeSize];
            MemoryStream pStream = new System.IO.MemoryStream(fData, 0, fData.Length);
            System.IO.BinaryWriter pWriter = new System.IO.BinaryWriter(pStream);



            UInt64 fParentId = in_pObject.ParentId;
            pWriter.Write(fParentId);
            UInt64 fObjectId = in_pObject.ObjectId;
            pWriter.Write(fObjectId);

            pWriter.Write(in_pObject.Return);


            return fData;
        }
        /// <summary>
        /// The Index argument comes after Return on the wire. Load and Encode both keep that order,
        /// and changing it in one without the other would swap bytes between the two fields.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETANNOTATIONBYINDEX LoadID3D10EFFECTMATRIXVARIABLE_GETANNOTATIONBYINDEX(byte[] in_Data)
        {
            MemoryStream pStream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader pReader = new System.IO.BinaryReader(pStream);

            Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETANNOTATIONBYINDEX fSwitchUnion = new Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETANNOTATIONBYINDEX();

            UInt64 fParentId = 0;
            Load(ref fParentId, pReader);
            fSwitchUnion.ParentId = (UInt32)fParentId;
            UInt64 fObjectId = 0;
            Load(ref fObjectId, pReader);
            fSwitchUnion.ObjectId = (UInt32)fObjectId;


            Load(ref fSwitchUnion.Return, pReader);


            // Read last. Anything after Index in the input is ignored.
            Load(ref fSwitchUnion.Index, pReader);


            return fSwitchUnion;
        }


        /// <summary>
        /// Writes the header, then Return, then Index, which mirrors the Load order above.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTMATRIXVARIABLE_GETANNOTATIONBYINDEX(Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETANNOTATIONBYINDEX in_pObject)
        {
            byte[] fData = new byte[in_pObject.EncodeSize];
            MemoryStream pStream = new System.IO.MemoryStream(fData, 0, fData.Length);
            System.IO.BinaryWriter pWriter = new System.IO.BinaryWriter(pStream);



            UInt64 fParentId = in_pObject.ParentId;
            pWriter.Write(fParentId);
            UInt64 fObjectId = in_pObject.ObjectId;
            pWriter.Write(fObjectId);

            pWriter.Write(in_pObject.Return);


            pWriter.Write(in_pObject.Index);


            return fData;
        }
        /// <summary>
        /// A header and Return, followed by a length-prefixed ASCII name. The length-prefixed form
        /// is what Encode produces for the Name field.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETANNOTATIONBYNAME LoadID3D10EFFECTMATRIXVARIABLE_GETANNOTATIONBYNAME(byte[] in_Data)
        {
            MemoryStream pStream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader pReader = new System.IO.BinaryReader(pStream);

            Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETANNOTATIONBYNAME fSwitchUnion = new Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETANNOTATIONBYNAME();

            UInt64 fParentId = 0;
            Load(ref fParentId, pReader);
            fSwitchUnion.ParentId = (UInt32)fParentId;
            UInt64 fObjectId = 0;
            Load(ref fObjectId, pReader);
            fSwitchUnion.ObjectId = (UInt32)fObjectId;


            Load(ref fSwitchUnion.Return, pReader);



            // The matching encoder writes Name as a 4-byte length that counts the trailing zero,
            // then that many ASCII bytes. This read must take up exactly that span for the record
            // to round-trip.
            Load(ref fSwitchUnion.Name, pReader, false);


            return fSwitchUnion;
        }


        public static byte[] EncodeID3D10EFFECTMATRIXVARIABLE_GETANNOTATIONBYNAME(Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETANNOTATIONBYNAME in_pObject)
        {
            byte[] fData = new byte[in_pObject.EncodeSize];
            MemoryStream pStream = new System.IO.MemoryStream(fData, 0, fData.Length);
            System.IO.BinaryWriter pWriter = new System.IO.BinaryWriter(pStream);



            UInt64 fParentId = in_pObject.ParentId;
            pWriter.Write(fParentId);
            UInt64 fObjectId = in_pObject.ObjectId;
            pWriter.Write(fObjectId);

            pWriter.Write(in_pObject.Return);


            // GetByteCount returns an int, so the prefix is 4 bytes. For "World" it writes 6 (five
            // characters plus the zero), then 6 bytes, 10 bytes in all after Return. ASCII
            // encoding replaces each non-ASCII character with one '?' byte, so the count and the
            // bytes stay in step. A null Name throws here.
            pWriter.Write(System.Text.Encoding.ASCII.GetByteCount(in_pObject.Name) + 1);
            // GetBytes writes the characters and a zero. Any room left in the EncodeSize buffer stays
            // zero.
            pWriter.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.Name + "\0"));


            return fData;
        }
        /// <summary>
        /// After Return comes a one-byte presence flag. When the flag is set, a nested description
        /// record is decoded from the same reader.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETDESC LoadID3D10EFFECTMATRIXVARIABLE_GETDESC(byte[] in_Data)
        {
            MemoryStream pStream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader pReader = new System.IO.BinaryReader(pStream);

            Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETDESC fSwitchUnion = new Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETDESC();

            UInt64 fParentId = 0;
            Load(ref fParentId, pReader);
            fSwitchUnion.ParentId = (UInt32)fParentId;
            UInt64 fObjectId = 0;
            Load(ref fObjectId, pReader);
            fSwitchUnion.ObjectId = (UInt32)fObjectId;


            Load(ref fSwitchUnion.Return, pReader);


            // ReadBoolean takes one byte and treats any nonzero value as true. It throws
            // EndOfStreamException if the input ends before this byte.
            fSwitchUnion.bpDescPtr = pReader.ReadBoolean();
            if (fSwitchUnion.bpDescPtr)
            {
                // The description is decoded in place from the shared reader, right after the
                // flag. When the flag is false, no description bytes are expected and pDesc keeps
                // whatever the new record held.
                fSwitchUnion.pDesc = LoadD3D10_EFFECT_VARIABLE_DESC(pReader);

            }


            return fSwitchUnion;
        }


        /// <summary>
        /// Mirrors LoadID3D10EFFECTMATRIXVARIABLE_GETDESC: header, Return, flag, and the
        /// description only when the flag is set.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTMATRIXVARIABLE_GETDESC(Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETDESC in_pObject)
        {
            byte[] fData = new byte[in_pObject.EncodeSize];
            MemoryStream pStream = new System.IO.MemoryStream(fData, 0, fData.Length);
            System.IO.BinaryWriter pWriter = new System.IO.BinaryWriter(pStream);



            UInt64 fParentId = in_pObject.ParentId;
            pWriter.Write(fParentId);
            UInt64 fObjectId = in_pObject.ObjectId;
            pWriter.Write(fObjectId);

            pWriter.Write(in_pObject.Return);


            // Write(bool) emits a single byte, 1 or 0, which Load's ReadBoolean reads back. If
            // bpDescPtr is false, pDesc is not written at all, whatever it holds.
            pWriter.Write(in_pObject.bpDescPtr);
            if (in_pObject.bpDescPtr)
            {
                EncodeD3D10_EFFECT_VARIABLE_DESC(pWriter, in_pObject.pDesc);

            }


            return fData;
        }
        /// <summary>
        /// Same shape as the annotation-by-index record: header, Return, then Index.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETELEMENT LoadID3D10EFFECTMATRIXVARIABLE_GETELEMENT(byte[] in_Data)
        {
            MemoryStream pStream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader pReader = new System.IO.BinaryReader(pStream);

            Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETELEMENT fSwitchUnion = new Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETELEMENT();

            UInt64 fParentId = 0;
            Load(ref fParentId, pReader);
            fSwitchUnion.ParentId = (UInt32)fParentId;
            UInt64 fObjectId = 0;
            Load(ref fObjectId, pReader);
            fSwitchUnion.ObjectId = (UInt32)fObjectId;


            Load(ref fSwitchUnion.Return, pReader);


            Load(ref fSwitchUnion.Index, pReader);


            return fSwitchUnion;
        }


        /// <summary>
        /// Writes Index after Return, which matches LoadID3D10EFFECTMATRIXVARIABLE_GETELEMENT.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTMATRIXVARIABLE_GETELEMENT(Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETELEMENT in_pObject)
        {
            byte[] fData = new byte[in_pObject.EncodeSize];
            MemoryStream pStream = new System.IO.MemoryStream(fData, 0, fData.Length);
            System.IO.BinaryWriter pWriter = new System.IO.BinaryWriter(pStream);



            UInt64 fParentId = in_pObject.ParentId;
            pWriter.Write(fParentId);
            UInt64 fObjectId = in_pObject.ObjectId;
            pWriter.Write(fObjectId);

            pWriter.Write(in_pObject.Return);


            pWriter.Write(in_pObject.Index);


            return fData;
        }
        /// <summary>
        /// Optional fixed-size float payload after the header and Return. No length is stored on
        /// the wire, so both sides rely on the same constant.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETMATRIX LoadID3D10EFFECTMATRIXVARIABLE_GETMATRIX(byte[] in_Data)
        {
            UInt32 fDataLength = 0;

            MemoryStream pStream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader pReader = new System.IO.BinaryReader(pStream);

            Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETMATRIX fSwitchUnion = new Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETMATRIX();

            UInt64 fParentId = 0;
            Load(ref fParentId, pReader);
            fSwitchUnion.ParentId = (UInt32)fParentId;
            UInt64 fObjectId = 0;
            Load(ref fObjectId, pReader);
            fSwitchUnion.ObjectId = (UInt32)fObjectId;


            Load(ref fSwitchUnion.Return, pReader);


            // The presence flag decides whether any float data follows. When it is false, the
            // record ends here.
            fSwitchUnion.bpDataPtr = pReader.ReadBoolean();
            if (fSwitchUnion.bpDataPtr)
            {
                // The payload is always 16 floats, 64 bytes, with no count on the wire. Encode
                // uses the same constant, so the two must change together.
                fDataLength = 16;

                // The array is allocated at full length before LoadArray fills it. With the flag
                // cleared, pData is not assigned and keeps what the new record held.
                fSwitchUnion.pData = new float[fDataLength];
                LoadArray(ref fSwitchUnion.pData, fDataLength, pReader);

            }



            return fSwitchUnion;
        }


        /// <summary>
        /// Writes the flag and then 16 floats when the flag is set, giving a payload of 64 bytes
        /// after the flag byte.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTMATRIXVARIABLE_GETMATRIX(Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETMATRIX in_pObject)
        {
            byte[] fData = new byte[in_pObject.EncodeSize];
            UInt32 fDataLength = 0;

            MemoryStream pStream = new System.IO.MemoryStream(fData, 0, fData.Length);
            System.IO.BinaryWriter pWriter = new System.IO.BinaryWriter(pStream);



            UInt64 fParentId = in_pObject.ParentId;
            pWriter.Write(fParentId);
            UInt64 fObjectId = in_pObject.ObjectId;
            pWriter.Write(fObjectId);

            pWriter.Write(in_pObject.Return);


            pWriter.Write(in_pObject.bpDataPtr);
            if (in_pObject.bpDataPtr)
            {
                // The element count comes from this constant, not from pData.Length, so the wire
                // length is always 16 floats.
                fDataLength = 16;

                EncodeArray(pWriter, in_pObject.pData, fDataLength);

            }



            return fData;
        }
        /// <summary>
        /// Like the single-matrix record, but the payload length depends on Count, which arrives
        /// before the flag.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETMATRIXARRAY LoadID3D10EFFECTMATRIXVARIABLE_GETMATRIXARRAY(byte[] in_Data)
        {
            UInt32 fDataLength = 0;

            MemoryStream pStream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader pReader = new System.IO.BinaryReader(pStream);

            Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETMATRIXARRAY fSwitchUnion = new Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETMATRIXARRAY();

            UInt64 fParentId = 0;
            Load(ref fParentId, pReader);
            fSwitchUnion.ParentId = (UInt32)fParentId;
            UInt64 fObjectId = 0;
            Load(ref fObjectId, pReader);
            fSwitchUnion.ObjectId = (UInt32)fObjectId;


            Load(ref fSwitchUnion.Return, pReader);



            // Count and Offset must be read before the flag, because the payload length below is
            // computed from Count.
            Load(ref fSwitchUnion.Count, pReader);


            Load(ref fSwitchUnion.Offset, pReader);


            fSwitchUnion.bpDataPtr = pReader.ReadBoolean();
            if (fSwitchUnion.bpDataPtr)
            {
                // 16 * Count * 4 / 4 equals 16 * Count floats; for Count = 3 that is 48 floats,
                // 192 bytes. The arithmetic is 32-bit unsigned, so the value is exact only while
                // 64 * Count fits in 32 bits, that is Count below 67,108,864. Offset plays no part
                // in the length.
                fDataLength = 16 * fSwitchUnion.Count * 4 / 4;

                // A Count of zero yields an empty array, and LoadArray then reads no payload
                // bytes.
                fSwitchUnion.pData = new float[fDataLength];
                LoadArray(ref fSwitchUnion.pData, fDataLength, pReader);

            }



            return fSwitchUnion;
        }


        /// <summary>
        /// Writes Count and Offset ahead of the flag so that Load knows the float count before it
        /// reaches the payload.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTMATRIXVARIABLE_GETMATRIXARRAY(Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETMATRIXARRAY in_pObject)
        {
            byte[] fData = new byte[in_pObject.EncodeSize];
            UInt32 fDataLength = 0;

            MemoryStream pStream = new System.IO.MemoryStream(fData, 0, fData.Length);
            System.IO.BinaryWriter pWriter = new System.IO.BinaryWriter(pStream);



            UInt64 fParentId = in_pObject.ParentId;
            pWriter.Write(fParentId);
            UInt64 fObjectId = in_pObject.ObjectId;
            pWriter.Write(fObjectId);

            pWriter.Write(in_pObject.Return);


            // Count is written before the payload because Load reads it to size the array.
            pWriter.Write(in_pObject.Count);


            pWriter.Write(in_pObject.Offset);


            pWriter.Write(in_pObject.bpDataPtr);
            if (in_pObject.bpDataPtr)
            {
                // The length is recomputed from the record's own Count, so Count and pData must
                // agree before encoding; the writer takes its element count from Count, not from
                // the array.
                fDataLength = 16 * in_pObject.Count * 4 / 4;

                EncodeArray(pWriter, in_pObject.pData, fDataLength);

            }



            return fData;
        }
        /// <summary>
        /// Same fixed 16-float layout as the matrix record: header, Return, flag, then 64 payload
        /// bytes when the flag is set.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETMATRIXTRANSPOSE LoadID3D10EFFECTMATRIXVARIABLE_GETMATRIXTRANSPOSE(byte[] in_Data)
        {
            UInt32 fDataLength = 0;

            MemoryStream pStream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader pReader = new System.IO.BinaryReader(pStream);

            Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETMATRIXTRANSPOSE fSwitchUnion = new Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETMATRIXTRANSPOSE();

            UInt64 fParentId = 0;
            Load(ref fParentId, pReader);
            fSwitchUnion.ParentId = (UInt32)fParentId;
            UInt64 fObjectId = 0;
            Load(ref fObjectId, pReader);
            fSwitchUnion.ObjectId = (UInt32)fObjectId;


            Load(ref fSwitchUnion.Return, pReader);


            fSwitchUnion.bpDataPtr = pReader.ReadBoolean();
            if (fSwitchUnion.bpDataPtr)
            {
                // The constant must match the one in
                // EncodeID3D10EFFECTMATRIXVARIABLE_GETMATRIXTRANSPOSE, since no length is stored.
                fDataLength = 16;

                fSwitchUnion.pData = new float[fDataLength];
                LoadArray(ref fSwitchUnion.pData, fDataLength, pReader);

            }



            return fSwitchUnion;
        }


        /// <summary>
        /// Writes 16 floats after the flag when bpDataPtr is set. Otherwise the flag byte is the
        /// last field.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTMATRIXVARIABLE_GETMATRIXTRANSPOSE(Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETMATRIXTRANSPOSE in_pObject)
        {
            byte[] fData = new byte[in_pObject.EncodeSize];
            UInt32 fDataLength = 0;

            MemoryStream pStream = new System.IO.MemoryStream(fData, 0, fData.Length);
            System.IO.BinaryWriter pWriter = new System.IO.BinaryWriter(pStream);



            UInt64 fParentId = in_pObject.ParentId;
            pWriter.Write(fParentId);
            UInt64 fObjectId = in_pObject.ObjectId;
            pWriter.Write(fObjectId);

            pWriter.Write(in_pObject.Return);


            pWriter.Write(in_pObject.bpDataPtr);
            if (in_pObject.bpDataPtr)
            {
                fDataLength = 16;

                EncodeArray(pWriter, in_pObject.pData, fDataLength);

            }



            return fData;
        }
        /// <summary>
        /// Same layout as the matrix-array record: Count and Offset before the flag, then 16 *
        /// Count floats when the flag is set.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETMATRIXTRANSPOSEARRAY LoadID3D10EFFECTMATRIXVARIABLE_GETMATRIXTRANSPOSEARRAY(byte[] in_Data)
        {
            UInt32 fDataLength = 0;

            MemoryStream pStream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader pReader = new System.IO.BinaryReader(pStream);

            Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETMATRIXTRANSPOSEARRAY fSwitchUnion = new Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETMATRIXTRANSPOSEARRAY();

            UInt64 fParentId = 0;
            Load(ref fParentId, pReader);
            fSwitchUnion.ParentId = (UInt32)fParentId;
            UInt64 fObjectId = 0;
            Load(ref fObjectId, pReader);
            fSwitchUnion.ObjectId = (UInt32)fObjectId;


            Load(ref fSwitchUnion.Return, pReader);



            Load(ref fSwitchUnion.Count, pReader);


            Load(ref fSwitchUnion.Offset, pReader);


            fSwitchUnion.bpDataPtr = pReader.ReadBoolean();
            if (fSwitchUnion.bpDataPtr)
            {
                // Same sizing as the non-transposed array: Count = 2 gives 32 floats, 128 bytes,
                // and Offset is ignored for the length.
                fDataLength = 16 * fSwitchUnion.Count * 4 / 4;

                fSwitchUnion.pData = new float[fDataLength];
                LoadArray(ref fSwitchUnion.pData, fDataLength, pReader);

            }



            return fSwitchUnion;
        }


        /// <summary>
        /// Field order is header, Return, Count, Offset, flag, payload, the order
        /// LoadID3D10EFFECTMATRIXVARIABLE_GETMATRIXTRANSPOSEARRAY reads.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTMATRIXVARIABLE_GETMATRIXTRANSPOSEARRAY(Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETMATRIXTRANSPOSEARRAY in_pObject)
        {
            byte[] fData = new byte[in_pObject.EncodeSize];
            UInt32 fDataLength = 0;

            MemoryStream pStream = new System.IO.MemoryStream(fData, 0, fData.Length);
            System.IO.BinaryWriter pWriter = new System.IO.BinaryWriter(pStream);



            UInt64 fParentId = in_pObject.ParentId;
            pWriter.Write(fParentId);
            UInt64 fObjectId = in_pObject.ObjectId;
            pWriter.Write(fObjectId);

            pWriter.Write(in_pObject.Return);


            pWriter.Write(in_pObject.Count);


            pWriter.Write(in_pObject.Offset);


            pWriter.Write(in_pObject.bpDataPtr);
            if (in_pObject.bpDataPtr)
            {
                // Taken from the record's Count, so changing Count without resizing pData changes
                // how many floats are written.
                fDataLength = 16 * in_pObject.Count * 4 / 4;

                EncodeArray(pWriter, in_pObject.pData, fDataLength);

            }



            return fData;
        }
        /// <summary>
        /// Header, Return, then Index, with no optional data.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETMEMBERBYINDEX LoadID3D10EFFECTMATRIXVARIABLE_GETMEMBERBYINDEX(byte[] in_Data)
        {
            MemoryStream pStream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader pReader = new System.IO.BinaryReader(pStream);

            Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETMEMBERBYINDEX fSwitchUnion = new Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETMEMBERBYINDEX();

            UInt64 fParentId = 0;
            Load(ref fParentId, pReader);
            fSwitchUnion.ParentId = (UInt32)fParentId;
            UInt64 fObjectId = 0;
            Load(ref fObjectId, pReader);
            fSwitchUnion.ObjectId = (UInt32)fObjectId;


            Load(ref fSwitchUnion.Return, pReader);


            Load(ref fSwitchUnion.Index, pReader);


            return fSwitchUnion;
        }


        /// <summary>
        /// Writes Index directly after Return, which mirrors the Load above.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTMATRIXVARIABLE_GETMEMBERBYINDEX(Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETMEMBERBYINDEX in_pObject)
        {
            byte[] fData = new byte[in_pObject.EncodeSize];
            MemoryStream pStream = new System.IO.MemoryStream(fData, 0, fData.Length);
            System.IO.BinaryWriter pWriter = new System.IO.BinaryWriter(pStream);



            UInt64 fParentId = in_pObject.ParentId;
            pWriter.Write(fParentId);
            UInt64 fObjectId = in_pObject.ObjectId;
            pWriter.Write(fObjectId);

            pWriter.Write(in_pObject.Return);


            pWriter.Write(in_pObject.Index);


            return fData;
        }
        /// <summary>
        /// Header, Return, then a length-prefixed ASCII name, the same string form as the
        /// annotation-by-name record.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETMEMBERBYNAME LoadID3D10EFFECTMATRIXVARIABLE_GETMEMBERBYNAME(byte[] in_Data)
        {
            MemoryStream pStream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader pReader = new System.IO.BinaryReader(pStream);

            Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETMEMBERBYNAME fSwitchUnion = new Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETMEMBERBYNAME();

            UInt64 fParentId = 0;
            Load(ref fParentId, pReader);
            fSwitchUnion.ParentId = (UInt32)fParentId;
            UInt64 fObjectId = 0;
            Load(ref fObjectId, pReader);
            fSwitchUnion.ObjectId = (UInt32)fObjectId;


            Load(ref fSwitchUnion.Return, pReader);



            // Reads the string form written by EncodeID3D10EFFECTMATRIXVARIABLE_GETMEMBERBYNAME: a
            // 4-byte length including the terminator, then the bytes.
            Load(ref fSwitchUnion.Name, pReader, false);


            return fSwitchUnion;
        }


        public static byte[] EncodeID3D10EFFECTMATRIXVARIABLE_GETMEMBERBYNAME(Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETMEMBERBYNAME in_pObject)
        {
            byte[] fData = new byte[in_pObject.EncodeSize];
            MemoryStream pStream = new System.IO.MemoryStream(fData, 0, fData.Length);
            System.IO.BinaryWriter pWriter = new System.IO.BinaryWriter(pStream);



            UInt64 fParentId = in_pObject.ParentId;
            pWriter.Write(fParentId);
            UInt64 fObjectId = in_pObject.ObjectId;
            pWriter.Write(fObjectId);

            pWriter.Write(in_pObject.Return);


            // The prefix counts the terminating zero: an empty Name writes 1, then a single zero
            // byte, 5 bytes in all after Return.
            pWriter.Write(System.Text.Encoding.ASCII.GetByteCount(in_pObject.Name) + 1);
            pWriter.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.Name + "\0"));


            return fData;
        }
        /// <summary>
        /// Same layout as the member-by-name record, except that the string field is Semantic.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETMEMBERBYSEMANTIC LoadID3D10EFFECTMATRIXVARIABLE_GETMEMBERBYSEMANTIC(byte[] in_Data)
        {
            MemoryStream pStream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader pReader = new System.IO.BinaryReader(pStream);

            Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETMEMBERBYSEMANTIC fSwitchUnion = new Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETMEMBERBYSEMANTIC();

            UInt64 fParentId = 0;
            Load(ref fParentId, pReader);
            fSwitchUnion.ParentId = (UInt32)fParentId;
            UInt64 fObjectId = 0;
            Load(ref fObjectId, pReader);
            fSwitchUnion.ObjectId = (UInt32)fObjectId;


            Load(ref fSwitchUnion.Return, pReader);



            // Must take up the prefix and bytes written for Semantic by the matching encoder.
            Load(ref fSwitchUnion.Semantic, pReader, false);


            return fSwitchUnion;
        }


        public static byte[] EncodeID3D10EFFECTMATRIXVARIABLE_GETMEMBERBYSEMANTIC(Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETMEMBERBYSEMANTIC in_pObject)
        {
            byte[] fData = new byte[in_pObject.EncodeSize];
            MemoryStream pStream = new System.IO.MemoryStream(fData, 0, fData.Length);
            System.IO.BinaryWriter pWriter = new System.IO.BinaryWriter(pStream);



            UInt64 fParentId = in_pObject.ParentId;
            pWriter.Write(fParentId);
            UInt64 fObjectId = in_pObject.ObjectId;
            pWriter.Write(fObjectId);

            pWriter.Write(in_pObject.Return);


            // For "POS" the prefix is 4 and the bytes are 'P', 'O', 'S' and a zero, so 8 bytes
            // follow Return.
            pWriter.Write(System.Text.Encoding.ASCII.GetByteCount(in_pObject.Semantic) + 1);
            pWriter.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.Semantic + "\0"));


            return fData;
        }
        /// <summary>
        /// Only the header and Return; no argument or payload fields follow.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETPARENTCONSTANTBUFFER LoadID3D10EFFECTMATRIXVARIABLE_GETPARENTCONSTANTBUFFER(byte[] in_Data)
        {
            MemoryStream pStream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader pReader = new System.IO.BinaryReader(pStream);

            Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETPARENTCONSTANTBUFFER fSwitchUnion = new Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETPARENTCONSTANTBUFFER();

            UInt64 fParentId = 0;
            Load(ref fParentId, pReader);
            fSwitchUnion.ParentId = (UInt32)fParentId;
            UInt64 fObjectId = 0;
            Load(ref fObjectId, pReader);
            fSwitchUnion.ObjectId = (UInt32)fObjectId;


            Load(ref fSwitchUnion.Return, pReader);


            return fSwitchUnion;
        }


        /// <summary>
        /// Writes 16 header bytes plus Return. Any further room in the EncodeSize buffer stays
        /// zero.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTMATRIXVARIABLE_GETPARENTCONSTANTBUFFER(Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETPARENTCONSTANTBUFFER in_pObject)
        {
            byte[] fData = new byte[in_pObject.EncodeSize];
            MemoryStream pStream = new System.IO.MemoryStream(fData, 0, fData.Length);
            System.IO.BinaryWriter pWriter = new System.IO.BinaryWriter(pStream);



            UInt64 fParentId = in_pObject.ParentId;
            pWriter.Write(fParentId);
            UInt64 fObjectId = in_pObject.ObjectId;
            pWriter.Write(fObjectId);

            pWriter.Write(in_pObject.Return);


            return fData;
        }
        /// <summary>
        /// Optional byte payload whose length comes from the two size fields read before the flag.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETRAWVALUE LoadID3D10EFFECTMATRIXVARIABLE_GETRAWVALUE(byte[] in_Data)
        {
            UInt32 fDataLength = 0;

            MemoryStream pStream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader pReader = new System.IO.BinaryReader(pStream);

            Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETRAWVALUE fSwitchUnion = new Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETRAWVALUE();

            UInt64 fParentId = 0;
            Load(ref fParentId, pReader);
            fSwitchUnion.ParentId = (UInt32)fParentId;
            UInt64 fObjectId = 0;
            Load(ref fObjectId, pReader);
            fSwitchUnion.ObjectId = (UInt32)fObjectId;


            Load(ref fSwitchUnion.Return, pReader);



            // ByteCount comes before ByteOffset on the wire. Swapping these reads would not change
            // the computed length, but it would swap the two stored values.
            Load(ref fSwitchUnion.ByteCount, pReader);


            Load(ref fSwitchUnion.ByteOffset, pReader);


            fSwitchUnion.bpDataPtr = pReader.ReadBoolean();
            if (fSwitchUnion.bpDataPtr)
            {
                // The length is ByteOffset + ByteCount bytes (dividing by 1 changes nothing), so
                // the array covers byte 0 through the end of the requested range. With ByteOffset
                // = 8 and ByteCount = 16 the payload is 24 bytes. The sum is 32-bit unsigned, so
                // it is exact only while it stays below 2^32.
                fDataLength = (fSwitchUnion.ByteOffset + fSwitchUnion.ByteCount) / 1;

                // A byte array, one element per payload byte, unlike the float payloads of the
                // matrix records.
                fSwitchUnion.pData = new byte[fDataLength];
                LoadArray(ref fSwitchUnion.pData, fDataLength, pReader);

            }



            return fSwitchUnion;
        }


        /// <summary>
        /// Writes ByteCount and ByteOffset before the flag, which is the order Load needs to size
        /// the payload.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTMATRIXVARIABLE_GETRAWVALUE(Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETRAWVALUE in_pObject)
        {
            byte[] fData = new byte[in_pObject.EncodeSize];
            UInt32 fDataLength = 0;

            MemoryStream pStream = new System.IO.MemoryStream(fData, 0, fData.Length);
            System.IO.BinaryWriter pWriter = new System.IO.BinaryWriter(pStream);



            UInt64 fParentId = in_pObject.ParentId;
            pWriter.Write(fParentId);
            UInt64 fObjectId = in_pObject.ObjectId;
            pWriter.Write(fObjectId);

            pWriter.Write(in_pObject.Return);


            pWriter.Write(in_pObject.ByteCount);


            pWriter.Write(in_pObject.ByteOffset);


            pWriter.Write(in_pObject.bpDataPtr);
            if (in_pObject.bpDataPtr)
            {
                // Derived from the record's own ByteOffset and ByteCount, so pData must hold at
                // least that many bytes from index 0.
                fDataLength = (in_pObject.ByteOffset + in_pObject.ByteCount) / 1;

                EncodeArray(pWriter, in_pObject.pData, fDataLength);

            }



            return fData;
        }
        /// <summary>
        /// Header and Return only; the record carries no argument fields.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETTYPE LoadID3D10EFFECTMATRIXVARIABLE_GETTYPE(byte[] in_Data)
        {
            MemoryStream pStream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader pReader = new System.IO.BinaryReader(pStream);

            Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETTYPE fSwitchUnion = new Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETTYPE();

            UInt64 fParentId = 0;
            Load(ref fParentId, pReader);
            fSwitchUnion.ParentId = (UInt32)fParentId;
            UInt64 fObjectId = 0;
            Load(ref fObjectId, pReader);
            fSwitchUnion.ObjectId = (UInt32)fObjectId;


            Load(ref fSwitchUnion.Return, pReader);


            return fSwitchUnion;
        }


        /// <summary>
        /// Writes ParentId, ObjectId and Return in the order LoadID3D10EFFECTMATRIXVARIABLE_GETTYPE
        /// reads them.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTMATRIXVARIABLE_GETTYPE(Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_GETTYPE in_pObject)
        {
            byte[] fData = new byte[in_pObject.EncodeSize];
            MemoryStream pStream = new System.IO.MemoryStream(fData, 0, fData.Length);
            System.IO.BinaryWriter pWriter = new System.IO.BinaryWriter(pStream);



            UInt64 fParentId = in_pObject.ParentId;
            pWriter.Write(fParentId);
            UInt64 fObjectId = in_pObject.ObjectId;
            pWriter.Write(fObjectId);

            pWriter.Write(in_pObject.Return);


            return fData;
        }
        /// <summary>
        /// Same header-plus-Return layout as the type record. Input bytes after Return are not
        /// read.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_ISVALID LoadID3D10EFFECTMATRIXVARIABLE_ISVALID(byte[] in_Data)
        {
            MemoryStream pStream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader pReader = new System.IO.BinaryReader(pStream);

            Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_ISVALID fSwitchUnion = new Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTMATRIXVARIABLE_ISVALID();

            UInt64 fParentId = 0;
            Load(ref fParentId, pReader);
            fSwitchUnion.ParentId = (UInt32)fParentId;
            UInt64 fObjectId = 0;
            Load(ref fObjectId, pReader);
            fSwitchUnion.ObjectId = (UInt32)fObjectId;


            Load(ref fSwitchUnion.Return, pReader);


            return fSwitchUnion;
        }
    }
}
