/*
 * Converts each call record in this class to and from a byte array. Each Load method wraps the
 * input array in a MemoryStream and BinaryReader and fills a new record field by field. Each
 * Encode method allocates a buffer of the record's EncodeSize, writes the same fields in the same
 * order through a BinaryWriter, and returns that buffer. Every record here begins with two ids
 * widened to eight bytes and a return value, then its own arguments: an index, a length-prefixed
 * ASCII name, a flag-guarded array of fixed or computed length, or a flag-guarded nested
 * description. The methods keep no state between calls, so a Load and Encode pair stays compatible
 * only while field order, flag tests and length formulas match on both sides.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

using Database.Liaisons;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        /// <summary>
        /// Layout shared by every record here: parent id and object id each widened to eight bytes,
        /// then the return value. Load must read fields in exactly the order Encode writes them,
        /// because the stream has no field tags.
        /// </summary>
        public static ID3D10EFFECTVECTORVARIABLE_GETTYPE LoadID3D10EFFECTVECTORVARIABLE_GETTYPE(Byte[] in_Data)
        {
            // Wrapping the caller's array does not copy it. The reader starts at byte zero, and
            // the loader never checks that it stopped at the last byte, so padding or extra bytes
            // after the record are left unread.
            MemoryStream tempStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pBinaryReader = new BinaryReader(tempStream);

            // A new record is built on every call. Its fields are filled in stream order, so it is
            // complete only once every read below has returned.
            ID3D10EFFECTVECTORVARIABLE_GETTYPE pObject = new ID3D10EFFECTVECTORVARIABLE_GETTYPE();
            // temp is a reused 64-bit slot: each widened id is read into it and narrowed into its
            // UInt32 field before the next read overwrites it.
            ulong temp = 0;

            // Ids are stored as 64-bit values but kept as UInt32, so the cast drops the upper
            // half; Encode always widens from UInt32, so round trips keep the value.
            Load(ref temp, pBinaryReader);
            pObject.ParentId = (UInt32)temp;
            Load(ref temp, pBinaryReader);
            pObject.ObjectId = (UInt32)temp;
            // The encoders here write the two ids as two eight-byte values, so the return value
            // starts at byte offset 16 in every record in this class.
            Load(ref pObject.Return, pBinaryReader);

            return pObject;
        }
        /// <summary>
        /// The buffer is sized from EncodeSize up front and MemoryStream over a fixed array cannot
        /// grow, so EncodeSize must cover every field written below or writing throws; any bytes it
        /// over-counts stay zero at the end.
        /// </summary>
        public static Byte[] EncodeID3D10EFFECTVECTORVARIABLE_GETTYPE(ID3D10EFFECTVECTORVARIABLE_GETTYPE in_pObject)
        {
            // The length is fixed before any field is written. If EncodeSize were zero, the first
            // eight-byte write would already run past the end of the non-growable stream and
            // throw.
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            // The MemoryStream writes straight into buffer, so returning buffer at the end hands
            // back the written bytes without a copy.
            MemoryStream tempStream = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter pBinaryWriter = new BinaryWriter(tempStream);

            ulong temp;

            // Widening a UInt32 to ulong fills the upper four bytes with zeros, and BinaryWriter
            // writes little-endian. For ParentId = 7 the eight bytes are 07 00 00 00 00 00 00 00.
            temp = (ulong)in_pObject.ParentId;
            pBinaryWriter.Write(temp);
            temp = (ulong)in_pObject.ObjectId;
            pBinaryWriter.Write(temp);
            // The BinaryWriter overload is chosen by Return's declared type, so its width on the
            // wire follows that type and must match the width the Load overload reads.
            pBinaryWriter.Write(in_pObject.Return);

            return buffer;
        }
        /// <summary>
        /// Same header-only layout as the GETTYPE record: 16 bytes of ids followed by the return
        /// value, with nothing after it.
        /// </summary>
        public static ID3D10EFFECTVECTORVARIABLE_ISVALID LoadID3D10EFFECTVECTORVARIABLE_ISVALID(Byte[] in_Data)
        {
            MemoryStream tempStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pBinaryReader = new BinaryReader(tempStream);

            ID3D10EFFECTVECTORVARIABLE_ISVALID pObject = new ID3D10EFFECTVECTORVARIABLE_ISVALID();
            ulong temp = 0;

            Load(ref temp, pBinaryReader);
            pObject.ParentId = (UInt32)temp;
            Load(ref temp, pBinaryReader);
            pObject.ObjectId = (UInt32)temp;
            Load(ref pObject.Return, pBinaryReader);

            return pObject;
        }
        /// <summary>
        /// Writes only the ids and the return value, mirroring the ISVALID loader field for field.
        /// </summary>
        public static Byte[] EncodeID3D10EFFECTVECTORVARIABLE_ISVALID(ID3D10EFFECTVECTORVARIABLE_ISVALID in_pObject)
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            MemoryStream tempStream = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter pBinaryWriter = new BinaryWriter(tempStream);

            ulong temp;

            temp = (ulong)in_pObject.ParentId;
            pBinaryWriter.Write(temp);
            temp = (ulong)in_pObject.ObjectId;
            pBinaryWriter.Write(temp);
            pBinaryWriter.Write(in_pObject.Return);

            return buffer;
        }
        /// <summary>
        /// A single vector record always carries exactly four elements when its data is present;
        /// there is no count field in the stream.
        /// </summary>
        public static ID3D10EFFECTVECTORVARIABLE_SETBOOLVECTOR LoadID3D10EFFECTVECTORVARIABLE_SETBOOLVECTOR(Byte[] in_Data)
        {
            // tempcount gets a value only when the data flag is set. Otherwise it stays 0 and is
            // never used.
            UInt32 tempcount = 0;
            MemoryStream tempStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pBinaryReader = new BinaryReader(tempStream);

            ID3D10EFFECTVECTORVARIABLE_SETBOOLVECTOR pObject = new ID3D10EFFECTVECTORVARIABLE_SETBOOLVECTOR();
            ulong temp = 0;

            Load(ref temp, pBinaryReader);
            pObject.ParentId = (UInt32)temp;
            Load(ref temp, pBinaryReader);
            pObject.ObjectId = (UInt32)temp;
            Load(ref pObject.Return, pBinaryReader);
            // The presence flag is a one-byte boolean; when false no array bytes follow and pData
            // stays at its default.
            pObject.bpDataPtr = pBinaryReader.ReadBoolean();
            // BinaryWriter writes the flag as 1 or 0, but ReadBoolean treats any nonzero byte as
            // true. A corrupted flag byte therefore also makes the loader expect four elements.
            if(pObject.bpDataPtr == true)
            {
                // Fixed at four, one vector, with nothing in the stream to confirm the count. The
                // encoder must use the same constant.
                tempcount = 4;
                // The array is allocated here with exactly tempcount slots before LoadArray fills
                // it from the reader.
                pObject.pData = new UInt32[tempcount];
                LoadArray(ref pObject.pData, tempcount, pBinaryReader);
            }

            return pObject;
        }
        /// <summary>
        /// Writes the header, the presence flag and, only when the flag is true, four elements
        /// taken from pData.
        /// </summary>
        public static Byte[] EncodeID3D10EFFECTVECTORVARIABLE_SETBOOLVECTOR(ID3D10EFFECTVECTORVARIABLE_SETBOOLVECTOR in_pObject)
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            UInt32 tempcount = 0;
            MemoryStream tempStream = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter pBinaryWriter = new BinaryWriter(tempStream);

            ulong temp;

            temp = (ulong)in_pObject.ParentId;
            pBinaryWriter.Write(temp);
            temp = (ulong)in_pObject.ObjectId;
            pBinaryWriter.Write(temp);
            pBinaryWriter.Write(in_pObject.Return);
            // The flag is written before the data so the loader knows whether the array follows;
            // it must match whether pData is actually supplied.
            pBinaryWriter.Write(in_pObject.bpDataPtr);
            // This tests the same flag value that was just written, so the encoder and the loader
            // agree on whether array bytes follow.
            if(in_pObject.bpDataPtr == true)
            {
                tempcount = 4;
                // Writes exactly four elements regardless of how long pData is.
                EncodeArray((BinaryWriter)pBinaryWriter, in_pObject.pData, tempcount);
            }

            return buffer;
        }
        /// <summary>
        /// Extends the single bool vector layout with Count and Offset before the flag, so the
        /// array length comes from the stream instead of a constant.
        /// </summary>
        public static ID3D10EFFECTVECTORVARIABLE_SETBOOLVECTORARRAY LoadID3D10EFFECTVECTORVARIABLE_SETBOOLVECTORARRAY(Byte[] in_Data)
        {
            UInt32 tempcount = 0;
            MemoryStream tempStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pBinaryReader = new BinaryReader(tempStream);

            ID3D10EFFECTVECTORVARIABLE_SETBOOLVECTORARRAY pObject = new ID3D10EFFECTVECTORVARIABLE_SETBOOLVECTORARRAY();
            ulong temp = 0;

            Load(ref temp, pBinaryReader);
            pObject.ParentId = (UInt32)temp;
            Load(ref temp, pBinaryReader);
            pObject.ObjectId = (UInt32)temp;
            // Return keeps its place right after the ids, so only the tail of this record differs
            // from the single-vector form.
            Load(ref pObject.Return, pBinaryReader);
            // Count and Offset must precede the flag and data because the loader needs Count to
            // size the array before reading it.
            Load(ref pObject.Count, pBinaryReader);
            // Offset is stored and restored but plays no part in the array length, unlike
            // ByteOffset in the raw-value record.
            Load(ref pObject.Offset, pBinaryReader);
            // The flag comes after Count and Offset, so those two fields are present even when no
            // array follows.
            pObject.bpDataPtr = pBinaryReader.ReadBoolean();
            if(pObject.bpDataPtr == true)
            {
                // The element count is Count times four components; the trailing "* 4 / 4"
                // multiplies by a four-byte element size and divides it out again, so the result
                // is just Count * 4. For Count = 3 this reads 12 UInt32 values. The same count
                // must be used on the encode side or the stream falls out of step.
                tempcount = pObject.Count * 4 * 4 / 4;
                // The element type is UInt32, the same as the single bool vector, so each vector
                // contributes four UInt32 values.
                pObject.pData = new UInt32[tempcount];
                LoadArray(ref pObject.pData, tempcount, pBinaryReader);
            }

            return pObject;
        }
        /// <summary>
        /// Writes Count, Offset and the flag before the optional array, in the order the matching
        /// loader reads them.
        /// </summary>
        public static Byte[] EncodeID3D10EFFECTVECTORVARIABLE_SETBOOLVECTORARRAY(ID3D10EFFECTVECTORVARIABLE_SETBOOLVECTORARRAY in_pObject)
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            UInt32 tempcount = 0;
            MemoryStream tempStream = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter pBinaryWriter = new BinaryWriter(tempStream);

            ulong temp;

            temp = (ulong)in_pObject.ParentId;
            pBinaryWriter.Write(temp);
            temp = (ulong)in_pObject.ObjectId;
            pBinaryWriter.Write(temp);
            pBinaryWriter.Write(in_pObject.Return);
            // The array length written below is derived from Count. Changing Count without
            // resizing pData changes how many elements EncodeArray is asked to write.
            pBinaryWriter.Write(in_pObject.Count);
            // Offset is carried as a plain field and does not change how many elements follow.
            pBinaryWriter.Write(in_pObject.Offset);
            pBinaryWriter.Write(in_pObject.bpDataPtr);
            if(in_pObject.bpDataPtr == true)
            {
                // Must give the same element count as the loader, Count * 4 (Count = 3 writes 12
                // values); the arithmetic is done in UInt32, so a very large Count wraps instead
                // of failing.
                tempcount = in_pObject.Count * 4 * 4 / 4;
                // EncodeArray gets the same writer, so the elements go directly after the flag
                // byte with no length prefix of their own.
                EncodeArray((BinaryWriter)pBinaryWriter, in_pObject.pData, tempcount);
            }

            return buffer;
        }
        /// <summary>
        /// Float counterpart of the single bool vector record: same header, same flag, four
        /// elements when present.
        /// </summary>
        public static ID3D10EFFECTVECTORVARIABLE_SETFLOATVECTOR LoadID3D10EFFECTVECTORVARIABLE_SETFLOATVECTOR(Byte[] in_Data)
        {
            UInt32 tempcount = 0;
            MemoryStream tempStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pBinaryReader = new BinaryReader(tempStream);

            ID3D10EFFECTVECTORVARIABLE_SETFLOATVECTOR pObject = new ID3D10EFFECTVECTORVARIABLE_SETFLOATVECTOR();
            ulong temp = 0;

            Load(ref temp, pBinaryReader);
            pObject.ParentId = (UInt32)temp;
            Load(ref temp, pBinaryReader);
            pObject.ObjectId = (UInt32)temp;
            Load(ref pObject.Return, pBinaryReader);
            pObject.bpDataPtr = pBinaryReader.ReadBoolean();
            if(pObject.bpDataPtr == true)
            {
                // Four floats, one vector, as in the bool and int single-vector records. Only the
                // element type differs.
                tempcount = 4;
                // The array type must match what the encoder writes for this record, because the
                // stream carries no type marker.
                pObject.pData = new float[tempcount];
                LoadArray(ref pObject.pData, tempcount, pBinaryReader);
            }

            return pObject;
        }
        /// <summary>
        /// Writes the float vector record. Its layout differs from the bool vector encoder only in
        /// the element type of pData.
        /// </summary>
        public static Byte[] EncodeID3D10EFFECTVECTORVARIABLE_SETFLOATVECTOR(ID3D10EFFECTVECTORVARIABLE_SETFLOATVECTOR in_pObject)
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            UInt32 tempcount = 0;
            MemoryStream tempStream = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter pBinaryWriter = new BinaryWriter(tempStream);

            ulong temp;

            temp = (ulong)in_pObject.ParentId;
            pBinaryWriter.Write(temp);
            temp = (ulong)in_pObject.ObjectId;
            pBinaryWriter.Write(temp);
            pBinaryWriter.Write(in_pObject.Return);
            // The flag byte is written whether or not data follows, so even an empty record
            // carries it.
            pBinaryWriter.Write(in_pObject.bpDataPtr);
            if(in_pObject.bpDataPtr == true)
            {
                tempcount = 4;
                // Exactly four floats are written from pData, matching the loader's fixed count.
                EncodeArray((BinaryWriter)pBinaryWriter, in_pObject.pData, tempcount);
            }

            return buffer;
        }
        /// <summary>
        /// Float counterpart of the bool vector array record: Count and Offset, then the flag, then
        /// Count times four floats.
        /// </summary>
        public static ID3D10EFFECTVECTORVARIABLE_SETFLOATVECTORARRAY LoadID3D10EFFECTVECTORVARIABLE_SETFLOATVECTORARRAY(Byte[] in_Data)
        {
            UInt32 tempcount = 0;
            MemoryStream tempStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pBinaryReader = new BinaryReader(tempStream);

            ID3D10EFFECTVECTORVARIABLE_SETFLOATVECTORARRAY pObject = new ID3D10EFFECTVECTORVARIABLE_SETFLOATVECTORARRAY();
            ulong temp = 0;

            Load(ref temp, pBinaryReader);
            pObject.ParentId = (UInt32)temp;
            Load(ref temp, pBinaryReader);
            pObject.ObjectId = (UInt32)temp;
            Load(ref pObject.Return, pBinaryReader);
            // Count is read before the flag because it sizes the float array below. Reordering
            // these reads would misread every later byte.
            Load(ref pObject.Count, pBinaryReader);
            Load(ref pObject.Offset, pBinaryReader);
            pObject.bpDataPtr = pBinaryReader.ReadBoolean();
            if(pObject.bpDataPtr == true)
            {
                // Same sizing rule as the bool array: Count vectors of four floats each, so Count
                // = 2 reads 8 floats.
                tempcount = pObject.Count * 4 * 4 / 4;
                // Allocated as float to match the elements this record's encoder writes.
                pObject.pData = new float[tempcount];
                LoadArray(ref pObject.pData, tempcount, pBinaryReader);
            }

            return pObject;
        }
        /// <summary>
        /// Writes Count and Offset before the flag, then Count times four floats when the flag is
        /// set.
        /// </summary>
        public static Byte[] EncodeID3D10EFFECTVECTORVARIABLE_SETFLOATVECTORARRAY(ID3D10EFFECTVECTORVARIABLE_SETFLOATVECTORARRAY in_pObject)
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            UInt32 tempcount = 0;
            MemoryStream tempStream = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter pBinaryWriter = new BinaryWriter(tempStream);

            ulong temp;

            temp = (ulong)in_pObject.ParentId;
            pBinaryWriter.Write(temp);
            temp = (ulong)in_pObject.ObjectId;
            pBinaryWriter.Write(temp);
            pBinaryWriter.Write(in_pObject.Return);
            // Count written here is what the loader uses to size its array, so it has to describe
            // pData as it is now.
            pBinaryWriter.Write(in_pObject.Count);
            pBinaryWriter.Write(in_pObject.Offset);
            pBinaryWriter.Write(in_pObject.bpDataPtr);
            if(in_pObject.bpDataPtr == true)
            {
                // Must match the loader's count of Count * 4 floats, or the decoded record shifts
                // every later field.
                tempcount = in_pObject.Count * 4 * 4 / 4;
                EncodeArray((BinaryWriter)pBinaryWriter, in_pObject.pData, tempcount);
            }

            return buffer;
        }
        /// <summary>
        /// Int counterpart of the single vector records: header, flag, then four ints when present.
        /// </summary>
        public static ID3D10EFFECTVECTORVARIABLE_SETINTVECTOR LoadID3D10EFFECTVECTORVARIABLE_SETINTVECTOR(Byte[] in_Data)
        {
            UInt32 tempcount = 0;
            MemoryStream tempStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pBinaryReader = new BinaryReader(tempStream);

            ID3D10EFFECTVECTORVARIABLE_SETINTVECTOR pObject = new ID3D10EFFECTVECTORVARIABLE_SETINTVECTOR();
            ulong temp = 0;

            Load(ref temp, pBinaryReader);
            pObject.ParentId = (UInt32)temp;
            Load(ref temp, pBinaryReader);
            pObject.ObjectId = (UInt32)temp;
            Load(ref pObject.Return, pBinaryReader);
            pObject.bpDataPtr = pBinaryReader.ReadBoolean();
            if(pObject.bpDataPtr == true)
            {
                // A fixed four ints, the same constant the int encoder uses.
                tempcount = 4;
                // The element type is int here, unlike the UInt32 used by the bool vector records.
                pObject.pData = new int[tempcount];
                LoadArray(ref pObject.pData, tempcount, pBinaryReader);
            }

            return pObject;
        }
        /// <summary>
        /// Writes the int vector record with a fixed four-element array after the flag.
        /// </summary>
        public static Byte[] EncodeID3D10EFFECTVECTORVARIABLE_SETINTVECTOR(ID3D10EFFECTVECTORVARIABLE_SETINTVECTOR in_pObject)
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            UInt32 tempcount = 0;
            MemoryStream tempStream = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter pBinaryWriter = new BinaryWriter(tempStream);

            ulong temp;

            temp = (ulong)in_pObject.ParentId;
            pBinaryWriter.Write(temp);
            temp = (ulong)in_pObject.ObjectId;
            pBinaryWriter.Write(temp);
            pBinaryWriter.Write(in_pObject.Return);
            pBinaryWriter.Write(in_pObject.bpDataPtr);
            if(in_pObject.bpDataPtr == true)
            {
                // Four ints are requested from pData, matching the loader's constant.
                tempcount = 4;
                EncodeArray((BinaryWriter)pBinaryWriter, in_pObject.pData, tempcount);
            }

            return buffer;
        }
        /// <summary>
        /// Int counterpart of the vector array records: Count and Offset, flag, then Count times
        /// four ints.
        /// </summary>
        public static ID3D10EFFECTVECTORVARIABLE_SETINTVECTORARRAY LoadID3D10EFFECTVECTORVARIABLE_SETINTVECTORARRAY(Byte[] in_Data)
        {
            UInt32 tempcount = 0;
            MemoryStream tempStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pBinaryReader = new BinaryReader(tempStream);

            ID3D10EFFECTVECTORVARIABLE_SETINTVECTORARRAY pObject = new ID3D10EFFECTVECTORVARIABLE_SETINTVECTORARRAY();
            ulong temp = 0;

            Load(ref temp, pBinaryReader);
            pObject.ParentId = (UInt32)temp;
            Load(ref temp, pBinaryReader);
            pObject.ObjectId = (UInt32)temp;
            Load(ref pObject.Return, pBinaryReader);
            // Count sizes the array read below, so it must be read before the flag and data.
            Load(ref pObject.Count, pBinaryReader);
            Load(ref pObject.Offset, pBinaryReader);
            pObject.bpDataPtr = pBinaryReader.ReadBoolean();
            if(pObject.bpDataPtr == true)
            {
                // Count vectors of four ints each; Count = 0 gives an empty array that reads
                // nothing while the presence flag still stays true.
                tempcount = pObject.Count * 4 * 4 / 4;
                pObject.pData = new int[tempcount];
                // LoadArray reads exactly tempcount ints from the current position, right after
                // the flag byte.
                LoadArray(ref pObject.pData, tempcount, pBinaryReader);
            }

            return pObject;
        }
        /// <summary>
        /// Writes the int vector array record with the same field order the int array loader reads.
        /// </summary>
        public static Byte[] EncodeID3D10EFFECTVECTORVARIABLE_SETINTVECTORARRAY(ID3D10EFFECTVECTORVARIABLE_SETINTVECTORARRAY in_pObject)
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            UInt32 tempcount = 0;
            MemoryStream tempStream = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter pBinaryWriter = new BinaryWriter(tempStream);

            ulong temp;

            temp = (ulong)in_pObject.ParentId;
            pBinaryWriter.Write(temp);
            temp = (ulong)in_pObject.ObjectId;
            pBinaryWriter.Write(temp);
            pBinaryWriter.Write(in_pObject.Return);
            // Count goes out ahead of the data it sizes, so the loader can allocate before
            // reading.
            pBinaryWriter.Write(in_pObject.Count);
            pBinaryWriter.Write(in_pObject.Offset);
            pBinaryWriter.Write(in_pObject.bpDataPtr);
            if(in_pObject.bpDataPtr == true)
            {
                // Mirrors the loader's Count * 4 int count exactly.
                tempcount = in_pObject.Count * 4 * 4 / 4;
                EncodeArray((BinaryWriter)pBinaryWriter, in_pObject.pData, tempcount);
            }

            return buffer;
        }
        /// <summary>
        /// Raw-value record: header, ByteCount and ByteOffset, flag, then a byte array whose length
        /// is derived from both numbers.
        /// </summary>
        public static ID3D10EFFECTVECTORVARIABLE_SETRAWVALUE LoadID3D10EFFECTVECTORVARIABLE_SETRAWVALUE(Byte[] in_Data)
        {
            UInt32 tempcount = 0;
            MemoryStream tempStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pBinaryReader = new BinaryReader(tempStream);

            ID3D10EFFECTVECTORVARIABLE_SETRAWVALUE pObject = new ID3D10EFFECTVECTORVARIABLE_SETRAWVALUE();
            ulong temp = 0;

            Load(ref temp, pBinaryReader);
            pObject.ParentId = (UInt32)temp;
            Load(ref temp, pBinaryReader);
            pObject.ObjectId = (UInt32)temp;
            Load(ref pObject.Return, pBinaryReader);
            // ByteCount and ByteOffset are read first because both feed the data length below.
            Load(ref pObject.ByteCount, pBinaryReader);
            // ByteOffset is read after ByteCount, the order the encoder writes them. Swapping
            // either side would swap the two values.
            Load(ref pObject.ByteOffset, pBinaryReader);
            // As in the other records, a false flag means the record ends here and pData stays at
            // its default.
            pObject.bpDataPtr = pBinaryReader.ReadBoolean();
            if(pObject.bpDataPtr == true)
            {
                // The stored length covers everything from byte zero up to the end of the written
                // range, ByteOffset plus ByteCount, not just ByteCount bytes. With ByteOffset = 8
                // and ByteCount = 16, 24 bytes are read. The divide by one is the element size of
                // a byte and changes nothing.
                tempcount = (pObject.ByteOffset + pObject.ByteCount) / 1;
                // Elements are single bytes here, so the array length equals the data's byte
                // length.
                pObject.pData = new Byte[tempcount];
                LoadArray(ref pObject.pData, tempcount, pBinaryReader);
            }

            return pObject;
        }
        /// <summary>
        /// Writes the raw-value record. The data length written is ByteOffset plus ByteCount, the
        /// same sum the loader computes.
        /// </summary>
        public static Byte[] EncodeID3D10EFFECTVECTORVARIABLE_SETRAWVALUE(ID3D10EFFECTVECTORVARIABLE_SETRAWVALUE in_pObject)
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            UInt32 tempcount = 0;
            MemoryStream tempStream = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter pBinaryWriter = new BinaryWriter(tempStream);

            ulong temp;

            temp = (ulong)in_pObject.ParentId;
            pBinaryWriter.Write(temp);
            temp = (ulong)in_pObject.ObjectId;
            pBinaryWriter.Write(temp);
            pBinaryWriter.Write(in_pObject.Return);
            // ByteCount is written first and ByteOffset second; the loader reads them in that
            // order and sums them to size the data.
            pBinaryWriter.Write(in_pObject.ByteCount);
            pBinaryWriter.Write(in_pObject.ByteOffset);
            // The flag follows both size fields, so they are written even when no data is present.
            pBinaryWriter.Write(in_pObject.bpDataPtr);
            if(in_pObject.bpDataPtr == true)
            {
                // Must equal the loader's ByteOffset + ByteCount; pData is expected to hold at
                // least that many bytes, and the sum is UInt32 so it wraps on overflow.
                tempcount = (in_pObject.ByteOffset + in_pObject.ByteCount) / 1;
                EncodeArray((BinaryWriter)pBinaryWriter, in_pObject.pData, tempcount);
            }

            return buffer;
        }
        /// <summary>
        /// Records with no arguments hold only the two ids and the return value, a fixed 8 + 8
        /// bytes plus the return field.
        /// </summary>
        public static ID3D10EFFECT_ADDREF LoadID3D10EFFECT_ADDREF(Byte[] in_Data)
        {
            MemoryStream tempStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pBinaryReader = new BinaryReader(tempStream);

            ID3D10EFFECT_ADDREF pObject = new ID3D10EFFECT_ADDREF();
            ulong temp = 0;

            Load(ref temp, pBinaryReader);
            pObject.ParentId = (UInt32)temp;
            Load(ref temp, pBinaryReader);
            pObject.ObjectId = (UInt32)temp;
            // Return is the last field, so reading stops here and anything after it in in_Data is
            // ignored.
            Load(ref pObject.Return, pBinaryReader);

            return pObject;
        }
        public static Byte[] EncodeID3D10EFFECT_ADDREF(ID3D10EFFECT_ADDREF in_pObject)
        {
            // For a header-only record, EncodeSize has to cover the 16 id bytes plus the return
            // value's width, or the last write throws.
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            MemoryStream tempStream = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter pBinaryWriter = new BinaryWriter(tempStream);

            ulong temp;

            temp = (ulong)in_pObject.ParentId;
            pBinaryWriter.Write(temp);
            temp = (ulong)in_pObject.ObjectId;
            pBinaryWriter.Write(temp);
            pBinaryWriter.Write(in_pObject.Return);

            return buffer;
        }
        /// <summary>
        /// The index follows the return value; by-index records differ from the bare header only by
        /// this one field.
        /// </summary>
        public static ID3D10EFFECT_GETCONSTANTBUFFERBYINDEX LoadID3D10EFFECT_GETCONSTANTBUFFERBYINDEX(Byte[] in_Data)
        {
            MemoryStream tempStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pBinaryReader = new BinaryReader(tempStream);

            ID3D10EFFECT_GETCONSTANTBUFFERBYINDEX pObject = new ID3D10EFFECT_GETCONSTANTBUFFERBYINDEX();
            ulong temp = 0;

            Load(ref temp, pBinaryReader);
            pObject.ParentId = (UInt32)temp;
            Load(ref temp, pBinaryReader);
            pObject.ObjectId = (UInt32)temp;
            Load(ref pObject.Return, pBinaryReader);
            // Index is read after Return, matching the encoder, while the header fields keep their
            // usual offsets.
            Load(ref pObject.Index, pBinaryReader);

            return pObject;
        }
        /// <summary>
        /// Writes the header and then the index. This record has no flag or variable-length part,
        /// so its size does not depend on the data.
        /// </summary>
        public static Byte[] EncodeID3D10EFFECT_GETCONSTANTBUFFERBYINDEX(ID3D10EFFECT_GETCONSTANTBUFFERBYINDEX in_pObject)
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            MemoryStream tempStream = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter pBinaryWriter = new BinaryWriter(tempStream);

            ulong temp;

            temp = (ulong)in_pObject.ParentId;
            pBinaryWriter.Write(temp);
            temp = (ulong)in_pObject.ObjectId;
            pBinaryWriter.Write(temp);
            pBinaryWriter.Write(in_pObject.Return);
            // Index is the last field written, so any bytes of buffer beyond it stay zero.
            pBinaryWriter.Write(in_pObject.Index);

            return buffer;
        }
        /// <summary>
        /// By-name record: header followed by a length-prefixed, zero-terminated ASCII name.
        /// </summary>
        public static ID3D10EFFECT_GETCONSTANTBUFFERBYNAME LoadID3D10EFFECT_GETCONSTANTBUFFERBYNAME(Byte[] in_Data)
        {
            MemoryStream tempStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pBinaryReader = new BinaryReader(tempStream);

            ID3D10EFFECT_GETCONSTANTBUFFERBYNAME pObject = new ID3D10EFFECT_GETCONSTANTBUFFERBYNAME();
            ulong temp = 0;

            Load(ref temp, pBinaryReader);
            pObject.ParentId = (UInt32)temp;
            Load(ref temp, pBinaryReader);
            pObject.ObjectId = (UInt32)temp;
            Load(ref pObject.Return, pBinaryReader);
            // Reads the length-prefixed name written by the encoder; the false argument selects
            // the layout that matches a prefix one larger than the bytes stored.
            Load(ref pObject.Name, pBinaryReader, false);

            return pObject;
        }
        /// <summary>
        /// Writes the header, then the name as a four-byte prefix and the name bytes plus a
        /// terminating zero.
        /// </summary>
        public static Byte[] EncodeID3D10EFFECT_GETCONSTANTBUFFERBYNAME(ID3D10EFFECT_GETCONSTANTBUFFERBYNAME in_pObject)
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            MemoryStream tempStream = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter pBinaryWriter = new BinaryWriter(tempStream);

            ulong temp;

            temp = (ulong)in_pObject.ParentId;
            pBinaryWriter.Write(temp);
            temp = (ulong)in_pObject.ObjectId;
            pBinaryWriter.Write(temp);
            pBinaryWriter.Write(in_pObject.Return);
            // GetByteCount returns an int, so Write(int) gives a four-byte little-endian prefix of
            // the byte count plus one. For Name = "Main" it writes 5, and the next line writes
            // 'M','a','i','n',0. A null Name makes GetByteCount throw before any name bytes are
            // written.
            pBinaryWriter.Write(Encoding.ASCII.GetByteCount(in_pObject.Name) + 1);
            // GetBytes uses the same ASCII encoding as the prefix, turning non-ASCII characters
            // into '?', and the appended "\0" adds the one extra byte the prefix counts.
            pBinaryWriter.Write(Encoding.ASCII.GetBytes(in_pObject.Name + "\0"));

            return buffer;
        }
        /// <summary>
        /// Reads the header, then an optional nested description guarded by its own presence flag.
        /// </summary>
        public static ID3D10EFFECT_GETDESC LoadID3D10EFFECT_GETDESC(Byte[] in_Data)
        {
            MemoryStream tempStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pBinaryReader = new BinaryReader(tempStream);

            ID3D10EFFECT_GETDESC pObject = new ID3D10EFFECT_GETDESC();
            ulong temp = 0;

            Load(ref temp, pBinaryReader);
            pObject.ParentId = (UInt32)temp;
            Load(ref temp, pBinaryReader);
            pObject.ObjectId = (UInt32)temp;
            Load(ref pObject.Return, pBinaryReader);
            // The description structure follows only when the flag is true, and its own loader
            // consumes exactly the bytes its encoder writes.
            pObject.bpDescPtr = pBinaryReader.ReadBoolean();
            // A false flag leaves pDesc at its default, and the record ends after the flag byte.
            if(pObject.bpDescPtr == true)
            {
                // The nested loader continues on the same reader from its current position, right
                // after the flag byte.
                pObject.pDesc = LoadD3D10_EFFECT_DESC(pBinaryReader);
            }

            return pObject;
        }
        /// <summary>
        /// Writes the header, the description flag and, when set, the nested description on the
        /// same writer.
        /// </summary>
        public static Byte[] EncodeID3D10EFFECT_GETDESC(ID3D10EFFECT_GETDESC in_pObject)
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            MemoryStream tempStream = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter pBinaryWriter = new BinaryWriter(tempStream);

            ulong temp;

            temp = (ulong)in_pObject.ParentId;
            pBinaryWriter.Write(temp);
            temp = (ulong)in_pObject.ObjectId;
            pBinaryWriter.Write(temp);
            pBinaryWriter.Write(in_pObject.Return);
            // The flag is written exactly as stored in the record; it is not derived from pDesc
            // here.
            pBinaryWriter.Write(in_pObject.bpDescPtr);
            if(in_pObject.bpDescPtr == true)
            {
                // Writes the nested description inline, directly after its flag, with no size of
                // its own.
                EncodeD3D10_EFFECT_DESC(pBinaryWriter, in_pObject.pDesc);
            }

            return buffer;
        }
        /// <summary>
        /// Reads the header, then one more eight-byte value for the device output.
        /// </summary>
        public static ID3D10EFFECT_GETDEVICE LoadID3D10EFFECT_GETDEVICE(Byte[] in_Data)
        {
            MemoryStream tempStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pBinaryReader = new BinaryReader(tempStream);

            ID3D10EFFECT_GETDEVICE pObject = new ID3D10EFFECT_GETDEVICE();
            ulong temp = 0;

            Load(ref temp, pBinaryReader);
            pObject.ParentId = (UInt32)temp;
            Load(ref temp, pBinaryReader);
            pObject.ObjectId = (UInt32)temp;
            Load(ref pObject.Return, pBinaryReader);
            // The device output is kept only as a 64-bit number narrowed to UInt32; no device
            // object is rebuilt from the stream.
            Load(ref temp, pBinaryReader);
            // After this read, temp holds the device value, replacing the ObjectId bits it held
            // before.
            pObject.ppDevice = (UInt32)temp;

            return pObject;
        }
        /// <summary>
        /// Writes the header, then the device value widened to eight bytes, the same way as the
        /// ids.
        /// </summary>
        public static Byte[] EncodeID3D10EFFECT_GETDEVICE(ID3D10EFFECT_GETDEVICE in_pObject)
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            MemoryStream tempStream = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter pBinaryWriter = new BinaryWriter(tempStream);

            ulong temp;

            temp = (ulong)in_pObject.ParentId;
            pBinaryWriter.Write(temp);
            temp = (ulong)in_pObject.ObjectId;
            pBinaryWriter.Write(temp);
            pBinaryWriter.Write(in_pObject.Return);
            // Widened to eight bytes to match the loader, which reads it back as a ulong and
            // narrows it.
            temp = (ulong)in_pObject.ppDevice;
            // ppDevice is the last field and takes eight bytes, so the exact record length is 24
            // bytes plus the return value's width.
            pBinaryWriter.Write(temp);

            return buffer;
        }
        /// <summary>
        /// Same layout as the constant-buffer index record: header, then one Index field.
        /// </summary>
        public static ID3D10EFFECT_GETTECHNIQUEBYINDEX LoadID3D10EFFECT_GETTECHNIQUEBYINDEX(Byte[] in_Data)
        {
            MemoryStream tempStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pBinaryReader = new BinaryReader(tempStream);

            ID3D10EFFECT_GETTECHNIQUEBYINDEX pObject = new ID3D10EFFECT_GETTECHNIQUEBYINDEX();
            ulong temp = 0;

            Load(ref temp, pBinaryReader);
            pObject.ParentId = (UInt32)temp;
            Load(ref temp, pBinaryReader);
            pObject.ObjectId = (UInt32)temp;
            Load(ref pObject.Return, pBinaryReader);
            // Index is the only argument and follows the return value.
            Load(ref pObject.Index, pBinaryReader);

            return pObject;
        }
        /// <summary>
        /// Writes the header and the index in the order the technique-by-index loader reads them.
        /// </summary>
        public static Byte[] EncodeID3D10EFFECT_GETTECHNIQUEBYINDEX(ID3D10EFFECT_GETTECHNIQUEBYINDEX in_pObject)
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            MemoryStream tempStream = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter pBinaryWriter = new BinaryWriter(tempStream);

            ulong temp;

            temp = (ulong)in_pObject.ParentId;
            pBinaryWriter.Write(temp);
            temp = (ulong)in_pObject.ObjectId;
            pBinaryWriter.Write(temp);
            pBinaryWriter.Write(in_pObject.Return);
            pBinaryWriter.Write(in_pObject.Index);

            return buffer;
        }
        /// <summary>
        /// Same name layout as the constant-buffer lookup by name: header, then a prefixed and
        /// zero-terminated ASCII name.
        /// </summary>
        public static ID3D10EFFECT_GETTECHNIQUEBYNAME LoadID3D10EFFECT_GETTECHNIQUEBYNAME(Byte[] in_Data)
        {
            MemoryStream tempStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pBinaryReader = new BinaryReader(tempStream);

            ID3D10EFFECT_GETTECHNIQUEBYNAME pObject = new ID3D10EFFECT_GETTECHNIQUEBYNAME();
            ulong temp = 0;

            Load(ref temp, pBinaryReader);
            pObject.ParentId = (UInt32)temp;
            Load(ref temp, pBinaryReader);
            pObject.ObjectId = (UInt32)temp;
            Load(ref pObject.Return, pBinaryReader);
            // Reads the name with the same call and false argument as the other by-name loaders,
            // so its bytes must come from an encoder that writes the same layout.
            Load(ref pObject.Name, pBinaryReader, false);

            return pObject;
        }
        /// <summary>
        /// Writes the header and then the name, with a prefix one larger than the name's byte
        /// count.
        /// </summary>
        public static Byte[] EncodeID3D10EFFECT_GETTECHNIQUEBYNAME(ID3D10EFFECT_GETTECHNIQUEBYNAME in_pObject)
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            MemoryStream tempStream = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter pBinaryWriter = new BinaryWriter(tempStream);

            ulong temp;

            temp = (ulong)in_pObject.ParentId;
            pBinaryWriter.Write(temp);
            temp = (ulong)in_pObject.ObjectId;
            pBinaryWriter.Write(temp);
            pBinaryWriter.Write(in_pObject.Return);
            // The prefix counts one byte more than the name's characters, matching the
            // other by-name records; keep this layout in step with the loader's false argument and
            // with EncodeSize.
            pBinaryWriter.Write(Encoding.ASCII.GetByteCount(in_pObject.Name) + 1);
            // The "\0" makes the stored bytes equal the prefix: for an empty Name the prefix is 1
            // and a single zero byte follows.
            pBinaryWriter.Write(Encoding.ASCII.GetBytes(in_pObject.Name + "\0"));

            return buffer;
        }
        /// <summary>
        /// Variable lookup by index: header, then one Index field, like the technique and
        /// constant-buffer index records.
        /// </summary>
        public static ID3D10EFFECT_GETVARIABLEBYINDEX LoadID3D10EFFECT_GETVARIABLEBYINDEX(Byte[] in_Data)
        {
            MemoryStream tempStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pBinaryReader = new BinaryReader(tempStream);

            ID3D10EFFECT_GETVARIABLEBYINDEX pObject = new ID3D10EFFECT_GETVARIABLEBYINDEX();
            ulong temp = 0;

            Load(ref temp, pBinaryReader);
            pObject.ParentId = (UInt32)temp;
            Load(ref temp, pBinaryReader);
            pObject.ObjectId = (UInt32)temp;
            Load(ref pObject.Return, pBinaryReader);
            // The last field of the record; bytes after it in in_Data are not read.
            Load(ref pObject.Index, pBinaryReader);

            return pObject;
        }
        /// <summary>
        /// Writes the header and the index, mirroring the variable-by-index loader.
        /// </summary>
        public static Byte[] EncodeID3D10EFFECT_GETVARIABLEBYINDEX(ID3D10EFFECT_GETVARIABLEBYINDEX in_pObject)
        {
            Byte[] buffer = new Byte[in_pObject.EncodeSize];
            MemoryStream tempStream = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter pBinaryWriter = new BinaryWriter(tempStream);

            ulong temp;

            temp = (ulong)in_pObject.ParentId;
            pBinaryWriter.Write(temp);
            temp = (ulong)in_pObject.ObjectId;
            pBinaryWriter.Write(temp);
            pBinaryWriter.Write(in_pObject.Return);
            // Four fewer or more bytes here than EncodeSize allows would either throw on a full
            // stream or leave zero padding at the end of buffer.
            pBinaryWriter.Write(in_pObject.Index);

            return buffer;
        }
        /// <summary>
        /// Variable lookup by name: header, then the name in the same prefixed, zero-terminated
        /// ASCII layout as the other by-name records.
        /// </summary>
        public static ID3D10EFFECT_GETVARIABLEBYNAME LoadID3D10EFFECT_GETVARIABLEBYNAME(Byte[] in_Data)
        {
            MemoryStream tempStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader pBinaryReader = new BinaryReader(tempStream);

            ID3D10EFFECT_GETVARIABLEBYNAME pObject = new ID3D10EFFECT_GETVARIABLEBYNAME();
            ulong temp = 0;

            Load(ref temp, pBinaryReader);
            pObject.ParentId = (UInt32)temp;
            Load(ref temp, pBinaryReader);
            pObject.ObjectId = (UInt32)temp;
            Load(ref pObject.Return, pBinaryReader);
            // Same name layout as the other by-name loaders, read after the return value.
            Load(ref pObject.Name, pBinaryReader, false);

            // The record holds the two ids, the return value and the name.
            return pObject;
        }
    }
}
