/*
 * Converts between byte arrays and in-memory records of calls on render-target-view and sampler
 * effect variables. There is one Load/Encode pair per record type, plus a Load-only reader for the
 * sampler backing-store record. Each Load wraps the bytes in a BinaryReader and reads fields in a
 * fixed order. Each Encode writes the same fields in the same order into a buffer sized by the
 * record's EncodeSize, so the two halves of a pair must change together. Every record begins with
 * ParentId and ObjectId, stored as 8-byte values but held as uint, then Return and any call
 * arguments. An optional pointer argument is preceded by a boolean flag, and its payload length is
 * computed from fields already read.
 */
namespace Database.Liaisons.DX10
{
    using System.IO;

    public partial class DX10PayloadLoader
    {
        /// <summary>
        /// Rebuilds a raw-value record in this order: two 8-byte ids, Return, Count, Offset, a
        /// presence flag and, when the flag is set, a block of bytes. The block's length is
        /// computed from Count and Offset, so those two must be read before the flag. Reordering
        /// them would make the loader size the array from unread data.
        /// </summary>
        public static Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_SETRAWVALUE LoadID3D10EFFECTRENDERTARGETVIEWVARIABLE_SETRAWVALUE(byte[] in_Data)
        {
            // Stays 0 when the flag is false; in that case no data block is read and pData keeps
            // its default value.
            uint elementCount = 0;
            // The stream spans all of in_Data from position 0 and cannot grow, so each read below
            // advances through the input strictly in field order.
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_SETRAWVALUE result = new Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_SETRAWVALUE();
            // Ids travel as 64-bit values; reading into a ulong consumes exactly the 8 bytes the
            // matching Encode method writes for each id.
            ulong parentValue = 0;
            DX10PayloadLoader.Load(ref parentValue, reader);
            // The cast keeps only the low 32 bits of the stored value; for example, a stored
            // 0x100000002 becomes 2.
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0L;
            // The object id follows the parent id at byte offset 8 and is narrowed to uint the
            // same way.
            DX10PayloadLoader.Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            // Return starts at byte offset 16, right after the two 8-byte ids. The same position
            // holds for every record in this file.
            DX10PayloadLoader.Load(ref result.Return, reader);
            DX10PayloadLoader.Load(ref result.Count, reader);
            DX10PayloadLoader.Load(ref result.Offset, reader);
            // BinaryReader.ReadBoolean consumes one byte and treats any non-zero value as true.
            result.bpDataPtr = reader.ReadBoolean();
            if (result.bpDataPtr)
            {
                // The length is Offset + Count one-byte elements, so dividing by 1 leaves the sum
                // unchanged; for example, Offset 16 and Count 32 give 48 bytes to read.
                elementCount = (result.Offset + result.Count) / 1;
                // The array is sized here, before LoadArray fills it, so its length always equals
                // elementCount.
                result.pData = new byte[elementCount];
                DX10PayloadLoader.LoadArray(ref result.pData, elementCount, reader);
            }
            // With the flag false, the record ends after the flag byte.
            return result;
        }

        /// <summary>
        /// Writes the raw-value record in exactly the order the loader above reads it. The data
        /// block is written only when bpDataPtr is true, and its length uses the same Offset +
        /// Count rule.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTRENDERTARGETVIEWVARIABLE_SETRAWVALUE(Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_SETRAWVALUE in_pObject)
        {
            // Only set when the data block is written; otherwise it stays 0.
            uint elementCount = 0;
            // EncodeSize gives the whole output length. The MemoryStream over this fixed array is
            // not expandable, so writing past EncodeSize throws NotSupportedException, and any
            // bytes left unwritten stay zero.
            byte[] buffer = new byte[(long) in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            // Widening the uint id to ulong makes BinaryWriter emit 8 bytes, which matches the
            // 8-byte read in the loader.
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.Count);
            writer.Write(in_pObject.Offset);
            // BinaryWriter writes a bool as a single byte, 1 or 0, matching the one-byte
            // ReadBoolean on load.
            writer.Write(in_pObject.bpDataPtr);
            if (in_pObject.bpDataPtr)
            {
                // Uses the same rule as loading; a record with Offset 16 and Count 32 writes 48
                // elements after the flag byte.
                elementCount = (in_pObject.Offset + in_pObject.Count) / 1;
                DX10PayloadLoader.EncodeArray(writer, in_pObject.pData, elementCount);
            }
            // Returns the backing array rather than the stream, so the result is always EncodeSize
            // bytes long however many were actually written.
            return buffer;
        }

        /// <summary>
        /// Rebuilds a set-render-target record: the two ids, Return, then a resource handle that is
        /// stored as 8 bytes and narrowed to uint. There is no flag here, so the handle is always
        /// present.
        /// </summary>
        public static Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_SETRENDERTARGET LoadID3D10EFFECTRENDERTARGETVIEWVARIABLE_SETRENDERTARGET(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_SETRENDERTARGET result = new Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_SETRENDERTARGET();
            ulong parentValue = 0;
            DX10PayloadLoader.Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0L;
            DX10PayloadLoader.Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            DX10PayloadLoader.Load(ref result.Return, reader);
            // The handle is read into a 64-bit temporary so exactly 8 bytes are consumed, like the
            // ids.
            ulong resourceValue = 0L;
            DX10PayloadLoader.Load(ref resourceValue, reader);
            // As with the ids, only the low 32 bits of the stored handle are kept.
            result.pResource = (uint) resourceValue;
            return result;
        }

        /// <summary>
        /// Writes the set-render-target record in loader order: ids, Return and the resource
        /// handle. The handle always follows Return, with no presence flag before it.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTRENDERTARGETVIEWVARIABLE_SETRENDERTARGET(Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_SETRENDERTARGET in_pObject)
        {
            byte[] buffer = new byte[(long) in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.Return);
            // Widened to ulong so the handle takes 8 bytes, the width the loader reads back.
            ulong resource = in_pObject.pResource;
            writer.Write(resource);
            return buffer;
        }

        /// <summary>
        /// Rebuilds a render-target-array record: ids, Return, Count, Offset, a flag and, when the
        /// flag is set, an array of 64-bit entries. The entry count is derived from Count alone;
        /// Offset is read but does not affect the length.
        /// </summary>
        public static Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_SETRENDERTARGETARRAY LoadID3D10EFFECTRENDERTARGETVIEWVARIABLE_SETRENDERTARGETARRAY(byte[] in_Data)
        {
            uint elementCount = 0;
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_SETRENDERTARGETARRAY result = new Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_SETRENDERTARGETARRAY();
            ulong parentValue = 0;
            DX10PayloadLoader.Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0L;
            DX10PayloadLoader.Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            DX10PayloadLoader.Load(ref result.Return, reader);
            DX10PayloadLoader.Load(ref result.Count, reader);
            DX10PayloadLoader.Load(ref result.Offset, reader);
            result.bppResourcesPtr = reader.ReadBoolean();
            // Only a true flag leads to the array; with false, nothing follows the flag byte.
            if (result.bppResourcesPtr)
            {
                // The entry count is 4 × Count bytes divided into 8-byte entries, using integer
                // division; for example, Count 6 gives 24 / 8 = 3 ulong entries.
                elementCount = (4 * result.Count) / 8;
                // Allocated with exactly elementCount entries before LoadArray fills it.
                result.ppResources = new ulong[elementCount];
                DX10PayloadLoader.LoadArray(ref result.ppResources, elementCount, reader);
            }
            return result;
        }

        /// <summary>
        /// Writes the render-target-array record in loader order. The ulong array is written only
        /// when bppResourcesPtr is true, with the same (4 × Count) / 8 length.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTRENDERTARGETVIEWVARIABLE_SETRENDERTARGETARRAY(Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_SETRENDERTARGETARRAY in_pObject)
        {
            uint elementCount = 0;
            byte[] buffer = new byte[(long) in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.Count);
            writer.Write(in_pObject.Offset);
            // The flag must be written before the array, because the loader reads it first to
            // decide whether any entries follow.
            writer.Write(in_pObject.bppResourcesPtr);
            if (in_pObject.bppResourcesPtr)
            {
                // Same derivation as in the loader; for example, Count 6 writes 3 entries, 24
                // bytes in total.
                elementCount = (4 * in_pObject.Count) / 8;
                DX10PayloadLoader.EncodeArray(writer, in_pObject.ppResources, elementCount);
            }
            return buffer;
        }

        /// <summary>
        /// Rebuilds the as-blend query record, which has no arguments, only the two ids and Return.
        /// Together the ids take 16 bytes before Return.
        /// </summary>
        public static Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASBLEND LoadID3D10EFFECTSAMPLERVARIABLE_ASBLEND(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASBLEND result = new Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASBLEND();
            ulong parentValue = 0;
            DX10PayloadLoader.Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0L;
            DX10PayloadLoader.Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            DX10PayloadLoader.Load(ref result.Return, reader);
            return result;
        }

        /// <summary>
        /// Writes the as-blend record as two 8-byte ids followed by Return. EncodeSize must cover
        /// at least those 16 bytes plus the width of Return.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSAMPLERVARIABLE_ASBLEND(Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASBLEND in_pObject)
        {
            byte[] buffer = new byte[(long) in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.Return);
            return buffer;
        }

        /// <summary>
        /// Rebuilds the as-constant-buffer record, which shares the three-field layout of the
        /// as-blend record: parent id, object id, Return.
        /// </summary>
        public static Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASCONSTANTBUFFER LoadID3D10EFFECTSAMPLERVARIABLE_ASCONSTANTBUFFER(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASCONSTANTBUFFER result = new Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASCONSTANTBUFFER();
            ulong parentValue = 0;
            DX10PayloadLoader.Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0L;
            DX10PayloadLoader.Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            DX10PayloadLoader.Load(ref result.Return, reader);
            return result;
        }

        /// <summary>
        /// Writes the as-constant-buffer record in loader order; a change to the field order must
        /// be made in both methods.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSAMPLERVARIABLE_ASCONSTANTBUFFER(Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASCONSTANTBUFFER in_pObject)
        {
            byte[] buffer = new byte[(long) in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.Return);
            return buffer;
        }

        /// <summary>
        /// Rebuilds the as-depth-stencil record. Both ids are narrowed from 64 to 32 bits before
        /// Return is read.
        /// </summary>
        public static Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASDEPTHSTENCIL LoadID3D10EFFECTSAMPLERVARIABLE_ASDEPTHSTENCIL(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASDEPTHSTENCIL result = new Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASDEPTHSTENCIL();
            ulong parentValue = 0;
            DX10PayloadLoader.Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0L;
            DX10PayloadLoader.Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            DX10PayloadLoader.Load(ref result.Return, reader);
            return result;
        }

        /// <summary>
        /// Writes the as-depth-stencil record, widening each uint id back to 8 bytes so the
        /// loader's reads stay aligned.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSAMPLERVARIABLE_ASDEPTHSTENCIL(Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASDEPTHSTENCIL in_pObject)
        {
            byte[] buffer = new byte[(long) in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.Return);
            return buffer;
        }

        /// <summary>
        /// Rebuilds the as-depth-stencil-view record from the ids and Return; nothing is read after
        /// Return.
        /// </summary>
        public static Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASDEPTHSTENCILVIEW LoadID3D10EFFECTSAMPLERVARIABLE_ASDEPTHSTENCILVIEW(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASDEPTHSTENCILVIEW result = new Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASDEPTHSTENCILVIEW();
            ulong parentValue = 0;
            DX10PayloadLoader.Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0L;
            DX10PayloadLoader.Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            DX10PayloadLoader.Load(ref result.Return, reader);
            return result;
        }

        /// <summary>
        /// Writes the as-depth-stencil-view record. Any space beyond the written fields up to
        /// EncodeSize stays zero in the returned array.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSAMPLERVARIABLE_ASDEPTHSTENCILVIEW(Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASDEPTHSTENCILVIEW in_pObject)
        {
            byte[] buffer = new byte[(long) in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.Return);
            return buffer;
        }

        /// <summary>
        /// Rebuilds the as-matrix record, whose layout is again the two 8-byte ids followed by
        /// Return.
        /// </summary>
        public static Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASMATRIX LoadID3D10EFFECTSAMPLERVARIABLE_ASMATRIX(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASMATRIX result = new Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASMATRIX();
            ulong parentValue = 0;
            DX10PayloadLoader.Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0L;
            DX10PayloadLoader.Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            DX10PayloadLoader.Load(ref result.Return, reader);
            return result;
        }

        /// <summary>
        /// Writes the as-matrix record in the same three-field order the loader expects.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSAMPLERVARIABLE_ASMATRIX(Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASMATRIX in_pObject)
        {
            byte[] buffer = new byte[(long) in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.Return);
            return buffer;
        }

        /// <summary>
        /// Rebuilds the as-rasterizer record; Return begins at byte offset 16 of in_Data.
        /// </summary>
        public static Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASRASTERIZER LoadID3D10EFFECTSAMPLERVARIABLE_ASRASTERIZER(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASRASTERIZER result = new Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASRASTERIZER();
            ulong parentValue = 0;
            DX10PayloadLoader.Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0L;
            DX10PayloadLoader.Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            DX10PayloadLoader.Load(ref result.Return, reader);
            return result;
        }

        /// <summary>
        /// Writes the as-rasterizer record. A shorter EncodeSize would make one of these writes
        /// throw, because the buffer cannot grow.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSAMPLERVARIABLE_ASRASTERIZER(Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASRASTERIZER in_pObject)
        {
            byte[] buffer = new byte[(long) in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.Return);
            return buffer;
        }

        /// <summary>
        /// Rebuilds the as-render-target-view record from the ids and Return only.
        /// </summary>
        public static Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASRENDERTARGETVIEW LoadID3D10EFFECTSAMPLERVARIABLE_ASRENDERTARGETVIEW(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASRENDERTARGETVIEW result = new Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASRENDERTARGETVIEW();
            ulong parentValue = 0;
            DX10PayloadLoader.Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0L;
            DX10PayloadLoader.Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            DX10PayloadLoader.Load(ref result.Return, reader);
            return result;
        }

        /// <summary>
        /// Writes the as-render-target-view record, with ids first and Return last.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSAMPLERVARIABLE_ASRENDERTARGETVIEW(Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASRENDERTARGETVIEW in_pObject)
        {
            byte[] buffer = new byte[(long) in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.Return);
            return buffer;
        }

        /// <summary>
        /// Rebuilds the as-sampler record; the stored ids lose their upper 32 bits when narrowed.
        /// </summary>
        public static Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASSAMPLER LoadID3D10EFFECTSAMPLERVARIABLE_ASSAMPLER(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASSAMPLER result = new Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASSAMPLER();
            ulong parentValue = 0;
            DX10PayloadLoader.Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0L;
            DX10PayloadLoader.Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            DX10PayloadLoader.Load(ref result.Return, reader);
            return result;
        }

        /// <summary>
        /// Writes the as-sampler record in loader order: parent id, object id, Return.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSAMPLERVARIABLE_ASSAMPLER(Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASSAMPLER in_pObject)
        {
            byte[] buffer = new byte[(long) in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.Return);
            return buffer;
        }

        /// <summary>
        /// Rebuilds the as-scalar record, which has the same argument-free layout as the other
        /// as-type queries.
        /// </summary>
        public static Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASSCALAR LoadID3D10EFFECTSAMPLERVARIABLE_ASSCALAR(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASSCALAR result = new Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASSCALAR();
            ulong parentValue = 0;
            DX10PayloadLoader.Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0L;
            DX10PayloadLoader.Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            DX10PayloadLoader.Load(ref result.Return, reader);
            return result;
        }

        /// <summary>
        /// Writes the as-scalar record; the two widened ids take 16 bytes before Return.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSAMPLERVARIABLE_ASSCALAR(Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASSCALAR in_pObject)
        {
            byte[] buffer = new byte[(long) in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.Return);
            return buffer;
        }

        /// <summary>
        /// Rebuilds the as-shader record from the two 8-byte ids and Return.
        /// </summary>
        public static Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASSHADER LoadID3D10EFFECTSAMPLERVARIABLE_ASSHADER(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASSHADER result = new Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASSHADER();
            ulong parentValue = 0;
            DX10PayloadLoader.Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0L;
            DX10PayloadLoader.Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            DX10PayloadLoader.Load(ref result.Return, reader);
            return result;
        }

        /// <summary>
        /// Writes the as-shader record. The returned array is the fixed buffer, always EncodeSize
        /// bytes long.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSAMPLERVARIABLE_ASSHADER(Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASSHADER in_pObject)
        {
            byte[] buffer = new byte[(long) in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.Return);
            return buffer;
        }

        /// <summary>
        /// Rebuilds the as-shader-resource record; Return is the only field after the ids.
        /// </summary>
        public static Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASSHADERRESOURCE LoadID3D10EFFECTSAMPLERVARIABLE_ASSHADERRESOURCE(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASSHADERRESOURCE result = new Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASSHADERRESOURCE();
            ulong parentValue = 0;
            DX10PayloadLoader.Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0L;
            DX10PayloadLoader.Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            DX10PayloadLoader.Load(ref result.Return, reader);
            return result;
        }

        /// <summary>
        /// Writes the as-shader-resource record with the same field order the loader reads.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSAMPLERVARIABLE_ASSHADERRESOURCE(Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASSHADERRESOURCE in_pObject)
        {
            byte[] buffer = new byte[(long) in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.Return);
            return buffer;
        }

        /// <summary>
        /// Rebuilds the as-string record from the ids and Return, using the same narrowing casts as
        /// the other records.
        /// </summary>
        public static Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASSTRING LoadID3D10EFFECTSAMPLERVARIABLE_ASSTRING(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASSTRING result = new Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASSTRING();
            ulong parentValue = 0;
            DX10PayloadLoader.Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0L;
            DX10PayloadLoader.Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            DX10PayloadLoader.Load(ref result.Return, reader);
            return result;
        }

        /// <summary>
        /// Writes the as-string record, widening the ids to 8 bytes each before Return.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSAMPLERVARIABLE_ASSTRING(Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASSTRING in_pObject)
        {
            byte[] buffer = new byte[(long) in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.Return);
            return buffer;
        }

        /// <summary>
        /// Rebuilds the as-vector record, the last of the argument-free as-type queries.
        /// </summary>
        public static Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASVECTOR LoadID3D10EFFECTSAMPLERVARIABLE_ASVECTOR(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASVECTOR result = new Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASVECTOR();
            ulong parentValue = 0;
            DX10PayloadLoader.Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0L;
            DX10PayloadLoader.Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            DX10PayloadLoader.Load(ref result.Return, reader);
            return result;
        }

        /// <summary>
        /// Writes the as-vector record as parent id, object id, then Return.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSAMPLERVARIABLE_ASVECTOR(Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_ASVECTOR in_pObject)
        {
            byte[] buffer = new byte[(long) in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.Return);
            return buffer;
        }

        /// <summary>
        /// Rebuilds the annotation-by-index record: the ids and Return, followed by Index.
        /// </summary>
        public static Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_GETANNOTATIONBYINDEX LoadID3D10EFFECTSAMPLERVARIABLE_GETANNOTATIONBYINDEX(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_GETANNOTATIONBYINDEX result = new Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_GETANNOTATIONBYINDEX();
            ulong parentValue = 0;
            DX10PayloadLoader.Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0L;
            DX10PayloadLoader.Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            DX10PayloadLoader.Load(ref result.Return, reader);
            // Index comes after Return, so Return must be read first for the position to line up.
            DX10PayloadLoader.Load(ref result.Index, reader);
            return result;
        }

        /// <summary>
        /// Writes the annotation-by-index record; Index is written last, matching where the loader
        /// reads it.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSAMPLERVARIABLE_GETANNOTATIONBYINDEX(Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_GETANNOTATIONBYINDEX in_pObject)
        {
            byte[] buffer = new byte[(long) in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.Index);
            return buffer;
        }

        /// <summary>
        /// Rebuilds the annotation-by-name record: the ids, Return, then the annotation name, read
        /// by the string overload of Load.
        /// </summary>
        public static Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_GETANNOTATIONBYNAME LoadID3D10EFFECTSAMPLERVARIABLE_GETANNOTATIONBYNAME(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_GETANNOTATIONBYNAME result = new Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_GETANNOTATIONBYNAME();
            ulong parentValue = 0;
            DX10PayloadLoader.Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0L;
            DX10PayloadLoader.Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            DX10PayloadLoader.Load(ref result.Return, reader);
            DX10PayloadLoader.Load(ref result.Name, reader, false);
            return result;
        }

        /// <summary>
        /// Writes the annotation-by-name record. The name is stored as a length prefix followed by
        /// its ASCII bytes and a terminating zero byte.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSAMPLERVARIABLE_GETANNOTATIONBYNAME(Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_GETANNOTATIONBYNAME in_pObject)
        {
            byte[] buffer = new byte[(long) in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter writer = new BinaryWriter(output);
            ulong parentId = in_pObject.ParentId;
            writer.Write(parentId);
            ulong objectId = in_pObject.ObjectId;
            writer.Write(objectId);
            writer.Write(in_pObject.Return);
            // Writes a 4-byte int holding the ASCII byte count plus one for the terminator; for
            // example, the name "Tex" gives 4. ASCII encoding produces one byte per character, so
            // the prefix matches the bytes written next.
            writer.Write(System.Text.Encoding.ASCII.GetByteCount(in_pObject.Name) + 1);
            // BinaryWriter.Write(byte[]) emits the raw bytes with no length prefix of its own, so
            // the explicit count above is the only length stored. For "Tex", these are four bytes
            // ending in 0.
            writer.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.Name + "\0"));
            return buffer;
        }

        /// <summary>
        /// Rebuilds the get-backing-store record: the ids, Return, Index, a presence flag and, when
        /// the flag is set, a sampler description. The description is parsed from the same reader.
        /// </summary>
        public static Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_GETBACKINGSTORE LoadID3D10EFFECTSAMPLERVARIABLE_GETBACKINGSTORE(byte[] in_Data)
        {
            MemoryStream input = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(input);
            Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_GETBACKINGSTORE result = new Database.Liaisons.DX10.DX10PayloadLoader.ID3D10EFFECTSAMPLERVARIABLE_GETBACKINGSTORE();
            ulong parentValue = 0;
            DX10PayloadLoader.Load(ref parentValue, reader);
            result.ParentId = (uint) parentValue;
            ulong objectValue = 0L;
            DX10PayloadLoader.Load(ref objectValue, reader);
            result.ObjectId = (uint) objectValue;
            DX10PayloadLoader.Load(ref result.Return, reader);
            // Index is read after Return and before the flag, in that fixed order.
            DX10PayloadLoader.Load(ref result.Index, reader);
            // One byte; a non-zero value means a sampler description follows.
            result.bpSamplerDescPtr = reader.ReadBoolean();
            if (result.bpSamplerDescPtr)
            {
                // LoadD3D10_SAMPLER_DESC continues from the reader's current position, just past
                // the flag byte, so everything before it must already have been consumed.
                result.pSamplerDesc = DX10PayloadLoader.LoadD3D10_SAMPLER_DESC(reader);
            }
            // With the flag false, pSamplerDesc keeps its default value and nothing after the flag
            // is read.
            return result;
        }
    }
}
