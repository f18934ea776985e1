/*
 * Converts records of calls made on an effect depth-stencil-view variable to and from flat byte
 * arrays, using one Load and one Encode method per record type. Each layout starts with ParentId
 * and ObjectId. Both are stored as 8-byte values, though the records hold them as 32-bit values.
 * Return comes next, then any fields specific to the call. Each Load reads fields in the same
 * order and width as its Encode writes them, so a field added, removed or reordered on one side
 * must change on the other too.
 */
using System.IO;
using System.Text;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        /// <summary>
        /// Builds the byte image of one record. The array length comes from EncodeSize, and a
        /// MemoryStream over an existing array cannot grow. If EncodeSize is smaller than the bytes
        /// written, a Write throws NotSupportedException. If it is larger, the array keeps trailing
        /// zero bytes.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASDEPTHSTENCILVIEW (ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASDEPTHSTENCILVIEW in_pObject) {
            byte[] Data = new byte[in_pObject.EncodeSize];
            MemoryStream Stream = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter Writer = new BinaryWriter(Stream);
            // The IDs are widened to ulong, so each takes 8 bytes in the output. The matching Load
            // reads 8 bytes and narrows them back, so both sides must keep this width.
            Writer.Write(((ulong)(in_pObject.ParentId)));
            Writer.Write(((ulong)(in_pObject.ObjectId)));
            // The static type of Return picks the Writer.Write overload, and that fixes how many
            // bytes it takes. The Load overload for the same field must read the same number of
            // bytes.
            Writer.Write(in_pObject.Return);
            return Data;
        }

        /// <summary>
        /// Rebuilds a record by reading from offset 0 of the given array. Reading stops after the
        /// last field, so extra trailing bytes, such as the zero padding left by a large
        /// EncodeSize, are never read.
        /// </summary>
        public static ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASMATRIX LoadID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASMATRIX (byte[] in_Data) {
            MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(Stream);
            ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASMATRIX pObject = new ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASMATRIX();
            ulong Data0 = 0;
            Load(ref Data0, Reader);
            // In the default unchecked context, casting to uint keeps only the low 32 bits. A
            // stored 0x1_0000_0005 comes back as 5.
            pObject.ParentId = ((uint)(Data0));
            ulong Data1 = 0;
            Load(ref Data1, Reader);
            pObject.ObjectId = ((uint)(Data1));
            // Return is read through a ref straight into the record's field, so the field's type
            // selects which Load overload runs.
            Load(ref pObject.Return, Reader);
            return pObject;
        }

        /// <summary>
        /// Writes the same three fields in the same order as the Load above: 8 bytes of ParentId, 8
        /// bytes of ObjectId, then Return.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASMATRIX (ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASMATRIX in_pObject) {
            byte[] Data = new byte[in_pObject.EncodeSize];
            MemoryStream Stream = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter Writer = new BinaryWriter(Stream);
            Writer.Write(((ulong)(in_pObject.ParentId)));
            Writer.Write(((ulong)(in_pObject.ObjectId)));
            Writer.Write(in_pObject.Return);
            return Data;
        }

        /// <summary>
        /// The layout has no tag naming the record type, so the caller must choose the Load that
        /// matches the Encode that produced the bytes.
        /// </summary>
        public static ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASRASTERIZER LoadID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASRASTERIZER (byte[] in_Data) {
            MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(Stream);
            ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASRASTERIZER pObject = new ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASRASTERIZER();
            ulong Data0 = 0;
            Load(ref Data0, Reader);
            pObject.ParentId = ((uint)(Data0));
            ulong Data1 = 0;
            Load(ref Data1, Reader);
            pObject.ObjectId = ((uint)(Data1));
            // Return is the last field of this layout, so nothing after it in the array is read.
            Load(ref pObject.Return, Reader);
            return pObject;
        }

        /// <summary>
        /// EncodeSize for this record has to cover 16 bytes of IDs plus the width of Return.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASRASTERIZER (ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASRASTERIZER in_pObject) {
            byte[] Data = new byte[in_pObject.EncodeSize];
            MemoryStream Stream = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter Writer = new BinaryWriter(Stream);
            Writer.Write(((ulong)(in_pObject.ParentId)));
            Writer.Write(((ulong)(in_pObject.ObjectId)));
            Writer.Write(in_pObject.Return);
            return Data;
        }

        /// <summary>
        /// Reads the same sequence as the other conversion records: two IDs narrowed from 8 bytes,
        /// then Return.
        /// </summary>
        public static ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASRENDERTARGETVIEW LoadID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASRENDERTARGETVIEW (byte[] in_Data) {
            MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(Stream);
            ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASRENDERTARGETVIEW pObject = new ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASRENDERTARGETVIEW();
            ulong Data0 = 0;
            Load(ref Data0, Reader);
            pObject.ParentId = ((uint)(Data0));
            ulong Data1 = 0;
            Load(ref Data1, Reader);
            pObject.ObjectId = ((uint)(Data1));
            Load(ref pObject.Return, Reader);
            return pObject;
        }

        /// <summary>
        /// Mirrors the Load above field for field. A change to the width of either ID has to be
        /// made in both methods.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASRENDERTARGETVIEW (ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASRENDERTARGETVIEW in_pObject) {
            byte[] Data = new byte[in_pObject.EncodeSize];
            MemoryStream Stream = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter Writer = new BinaryWriter(Stream);
            Writer.Write(((ulong)(in_pObject.ParentId)));
            Writer.Write(((ulong)(in_pObject.ObjectId)));
            Writer.Write(in_pObject.Return);
            return Data;
        }

        /// <summary>
        /// Builds a fresh record and fills it in stream order. Any field this layout does not carry
        /// keeps its default value.
        /// </summary>
        public static ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASSAMPLER LoadID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASSAMPLER (byte[] in_Data) {
            MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(Stream);
            ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASSAMPLER pObject = new ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASSAMPLER();
            ulong Data0 = 0;
            Load(ref Data0, Reader);
            pObject.ParentId = ((uint)(Data0));
            ulong Data1 = 0;
            Load(ref Data1, Reader);
            pObject.ObjectId = ((uint)(Data1));
            Load(ref pObject.Return, Reader);
            return pObject;
        }

        /// <summary>
        /// The widening casts on the IDs zero-extend them, so the upper 4 bytes of each 8-byte slot
        /// are always zero here.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASSAMPLER (ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASSAMPLER in_pObject) {
            byte[] Data = new byte[in_pObject.EncodeSize];
            MemoryStream Stream = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter Writer = new BinaryWriter(Stream);
            Writer.Write(((ulong)(in_pObject.ParentId)));
            Writer.Write(((ulong)(in_pObject.ObjectId)));
            Writer.Write(in_pObject.Return);
            return Data;
        }

        /// <summary>
        /// Same header-plus-Return layout. The Reader and its stream exist only inside this call.
        /// </summary>
        public static ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASSCALAR LoadID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASSCALAR (byte[] in_Data) {
            MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(Stream);
            ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASSCALAR pObject = new ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASSCALAR();
            ulong Data0 = 0;
            Load(ref Data0, Reader);
            pObject.ParentId = ((uint)(Data0));
            ulong Data1 = 0;
            Load(ref Data1, Reader);
            pObject.ObjectId = ((uint)(Data1));
            Load(ref pObject.Return, Reader);
            return pObject;
        }

        /// <summary>
        /// The returned array is the one the writer filled, so its bytes are final once this method
        /// returns.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASSCALAR (ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASSCALAR in_pObject) {
            byte[] Data = new byte[in_pObject.EncodeSize];
            MemoryStream Stream = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter Writer = new BinaryWriter(Stream);
            Writer.Write(((ulong)(in_pObject.ParentId)));
            Writer.Write(((ulong)(in_pObject.ObjectId)));
            Writer.Write(in_pObject.Return);
            return Data;
        }

        /// <summary>
        /// Reads IDs then Return. The ulong locals hold each raw 8-byte value before it is
        /// narrowed.
        /// </summary>
        public static ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASSHADER LoadID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASSHADER (byte[] in_Data) {
            MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(Stream);
            ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASSHADER pObject = new ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASSHADER();
            ulong Data0 = 0;
            Load(ref Data0, Reader);
            pObject.ParentId = ((uint)(Data0));
            ulong Data1 = 0;
            Load(ref Data1, Reader);
            pObject.ObjectId = ((uint)(Data1));
            Load(ref pObject.Return, Reader);
            return pObject;
        }

        /// <summary>
        /// Writes the header, then Return, with no flags or variable-length parts, so the output
        /// size is fixed per record type.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASSHADER (ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASSHADER in_pObject) {
            byte[] Data = new byte[in_pObject.EncodeSize];
            MemoryStream Stream = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter Writer = new BinaryWriter(Stream);
            Writer.Write(((ulong)(in_pObject.ParentId)));
            Writer.Write(((ulong)(in_pObject.ObjectId)));
            Writer.Write(in_pObject.Return);
            return Data;
        }

        /// <summary>
        /// Same fixed layout as the other As* loaders.
        /// </summary>
        public static ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASSHADERRESOURCE LoadID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASSHADERRESOURCE (byte[] in_Data) {
            MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(Stream);
            ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASSHADERRESOURCE pObject = new ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASSHADERRESOURCE();
            ulong Data0 = 0;
            Load(ref Data0, Reader);
            pObject.ParentId = ((uint)(Data0));
            ulong Data1 = 0;
            Load(ref Data1, Reader);
            pObject.ObjectId = ((uint)(Data1));
            Load(ref pObject.Return, Reader);
            return pObject;
        }

        /// <summary>
        /// Mirrors the Load above. EncodeSize must match the total width of these three fields.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASSHADERRESOURCE (ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASSHADERRESOURCE in_pObject) {
            byte[] Data = new byte[in_pObject.EncodeSize];
            MemoryStream Stream = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter Writer = new BinaryWriter(Stream);
            Writer.Write(((ulong)(in_pObject.ParentId)));
            Writer.Write(((ulong)(in_pObject.ObjectId)));
            Writer.Write(in_pObject.Return);
            return Data;
        }

        /// <summary>
        /// Only the IDs and Return are carried for this record.
        /// </summary>
        public static ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASSTRING LoadID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASSTRING (byte[] in_Data) {
            MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(Stream);
            ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASSTRING pObject = new ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASSTRING();
            ulong Data0 = 0;
            Load(ref Data0, Reader);
            pObject.ParentId = ((uint)(Data0));
            ulong Data1 = 0;
            Load(ref Data1, Reader);
            pObject.ObjectId = ((uint)(Data1));
            Load(ref pObject.Return, Reader);
            return pObject;
        }

        /// <summary>
        /// Writes the fixed header and Return in the order the Load above reads them.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASSTRING (ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASSTRING in_pObject) {
            byte[] Data = new byte[in_pObject.EncodeSize];
            MemoryStream Stream = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter Writer = new BinaryWriter(Stream);
            Writer.Write(((ulong)(in_pObject.ParentId)));
            Writer.Write(((ulong)(in_pObject.ObjectId)));
            Writer.Write(in_pObject.Return);
            return Data;
        }

        /// <summary>
        /// Reads the header and Return with the same narrowing of both IDs to their low 32 bits.
        /// </summary>
        public static ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASVECTOR LoadID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASVECTOR (byte[] in_Data) {
            MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(Stream);
            ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASVECTOR pObject = new ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASVECTOR();
            ulong Data0 = 0;
            Load(ref Data0, Reader);
            pObject.ParentId = ((uint)(Data0));
            ulong Data1 = 0;
            Load(ref Data1, Reader);
            pObject.ObjectId = ((uint)(Data1));
            Load(ref pObject.Return, Reader);
            return pObject;
        }

        /// <summary>
        /// The fields are written in the same order as the Load above.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASVECTOR (ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_ASVECTOR in_pObject) {
            byte[] Data = new byte[in_pObject.EncodeSize];
            MemoryStream Stream = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter Writer = new BinaryWriter(Stream);
            Writer.Write(((ulong)(in_pObject.ParentId)));
            Writer.Write(((ulong)(in_pObject.ObjectId)));
            Writer.Write(in_pObject.Return);
            return Data;
        }

        /// <summary>
        /// Layout: two 8-byte IDs, Return, then Index. The Encode below writes them in that exact
        /// order.
        /// </summary>
        public static ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETANNOTATIONBYINDEX LoadID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETANNOTATIONBYINDEX (byte[] in_Data) {
            MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(Stream);
            ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETANNOTATIONBYINDEX pObject = new ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETANNOTATIONBYINDEX();
            ulong Data0 = 0;
            Load(ref Data0, Reader);
            pObject.ParentId = ((uint)(Data0));
            ulong Data1 = 0;
            Load(ref Data1, Reader);
            pObject.ObjectId = ((uint)(Data1));
            Load(ref pObject.Return, Reader);
            // Index comes after Return, so it is read only once Return has been consumed.
            Load(ref pObject.Index, Reader);
            return pObject;
        }

        public static byte[] EncodeID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETANNOTATIONBYINDEX (ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETANNOTATIONBYINDEX in_pObject) {
            byte[] Data = new byte[in_pObject.EncodeSize];
            MemoryStream Stream = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter Writer = new BinaryWriter(Stream);
            Writer.Write(((ulong)(in_pObject.ParentId)));
            Writer.Write(((ulong)(in_pObject.ObjectId)));
            Writer.Write(in_pObject.Return);
            // The Writer.Write overload is chosen by the type of Index. It must match the Load
            // overload used for Index above.
            Writer.Write(in_pObject.Index);
            return Data;
        }

        /// <summary>
        /// Layout: IDs, Return, then a name that has a length prefix and ends in a NUL byte.
        /// </summary>
        public static ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETANNOTATIONBYNAME LoadID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETANNOTATIONBYNAME (byte[] in_Data) {
            MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(Stream);
            ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETANNOTATIONBYNAME pObject = new ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETANNOTATIONBYNAME();
            ulong Data0 = 0;
            Load(ref Data0, Reader);
            pObject.ParentId = ((uint)(Data0));
            ulong Data1 = 0;
            Load(ref Data1, Reader);
            pObject.ObjectId = ((uint)(Data1));
            Load(ref pObject.Return, Reader);
            // The string overload of Load is called with false. It has to consume the int length
            // prefix and the ASCII bytes that the Encode below writes.
            Load(ref pObject.Name, Reader, false);
            return pObject;
        }

        public static byte[] EncodeID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETANNOTATIONBYNAME (ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETANNOTATIONBYNAME in_pObject) {
            byte[] Data = new byte[in_pObject.EncodeSize];
            MemoryStream Stream = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter Writer = new BinaryWriter(Stream);
            Writer.Write(((ulong)(in_pObject.ParentId)));
            Writer.Write(((ulong)(in_pObject.ObjectId)));
            Writer.Write(in_pObject.Return);
            // The length prefix counts the terminating NUL. For example, "abc" is written as the
            // 4-byte int 4, then the bytes of "abc" and a zero: eight bytes for the name. A null
            // Name makes GetByteCount throw ArgumentNullException before the prefix is written.
            Writer.Write((Encoding.ASCII.GetByteCount(in_pObject.Name) + 1));
            // ASCII encoding turns each character outside ASCII into one '?' byte. The byte count
            // from the line above therefore still matches the bytes written here.
            Writer.Write(Encoding.ASCII.GetBytes(in_pObject.Name + "\0"));
            return Data;
        }

        /// <summary>
        /// Layout: IDs, Return, then ppResource, which is stored as 8 bytes like the IDs.
        /// </summary>
        public static ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETDEPTHSTENCIL LoadID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETDEPTHSTENCIL (byte[] in_Data) {
            MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(Stream);
            ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETDEPTHSTENCIL pObject = new ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETDEPTHSTENCIL();
            ulong Data0 = 0;
            Load(ref Data0, Reader);
            pObject.ParentId = ((uint)(Data0));
            ulong Data1 = 0;
            Load(ref Data1, Reader);
            pObject.ObjectId = ((uint)(Data1));
            Load(ref pObject.Return, Reader);
            ulong Data2 = 0;
            Load(ref Data2, Reader);
            // Like the IDs, ppResource keeps only the low 32 bits of the stored 8-byte value.
            pObject.ppResource = ((uint)(Data2));
            return pObject;
        }

        public static byte[] EncodeID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETDEPTHSTENCIL (ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETDEPTHSTENCIL in_pObject) {
            byte[] Data = new byte[in_pObject.EncodeSize];
            MemoryStream Stream = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter Writer = new BinaryWriter(Stream);
            Writer.Write(((ulong)(in_pObject.ParentId)));
            Writer.Write(((ulong)(in_pObject.ObjectId)));
            Writer.Write(in_pObject.Return);
            // Widened to 8 bytes so it matches the Data2 read in the Load above.
            Writer.Write(((ulong)(in_pObject.ppResource)));
            return Data;
        }

        /// <summary>
        /// Reads Count and Offset, then a one-byte flag. When the flag is false, ppResources keeps
        /// its default value and no further bytes are read.
        /// </summary>
        public static ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETDEPTHSTENCILARRAY LoadID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETDEPTHSTENCILARRAY (byte[] in_Data) {
            uint Size = 0; // Size of temporary data
            MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(Stream);
            ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETDEPTHSTENCILARRAY pObject = new ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETDEPTHSTENCILARRAY();
            ulong Data0 = 0;
            Load(ref Data0, Reader);
            pObject.ParentId = ((uint)(Data0));
            ulong Data1 = 0;
            Load(ref Data1, Reader);
            pObject.ObjectId = ((uint)(Data1));
            Load(ref pObject.Return, Reader);
            Load(ref pObject.Count, Reader);
            Load(ref pObject.Offset, Reader);
            // ReadBoolean consumes one byte and treats any nonzero value as true. That matches the
            // single byte that BinaryWriter.Write(bool) emits.
            pObject.bppResourcesPtr = ((bool)(Reader.ReadBoolean()));
            if ((pObject.bppResourcesPtr == true)) {
                // The element count is not stored; it is derived from Count. Count 6 gives 24 / 8
                // = 3 elements, and Count 5 gives 20 / 8 = 2, because integer division drops the
                // remainder. The product is unsigned, so in the default unchecked context it wraps
                // once Count reaches 2^30.
                Size = (((4 * pObject.Count) 
                            / 8));
                // The array is allocated to the derived Size before LoadArray fills it. Its length
                // therefore follows Count, not the number of bytes left in the input.
                pObject.ppResources = new ulong[Size];
                LoadArray(ref pObject.ppResources, Size, Reader);
            }
            return pObject;
        }

        public static byte[] EncodeID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETDEPTHSTENCILARRAY (ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETDEPTHSTENCILARRAY in_pObject) {
            byte[] Data = new byte[in_pObject.EncodeSize];
            uint Size = 0; // Size of temporary data
            MemoryStream Stream = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter Writer = new BinaryWriter(Stream);
            Writer.Write(((ulong)(in_pObject.ParentId)));
            Writer.Write(((ulong)(in_pObject.ObjectId)));
            Writer.Write(in_pObject.Return);
            Writer.Write(in_pObject.Count);
            Writer.Write(in_pObject.Offset);
            // The flag byte is always written, even when false. Only the array that follows it is
            // optional.
            Writer.Write(in_pObject.bppResourcesPtr);
            if ((in_pObject.bppResourcesPtr == true)) {
                // This must use the same formula as the Load above. Otherwise the reader would
                // consume a different number of elements than were written.
                Size = (((4 * in_pObject.Count) 
                            / 8));
                // EncodeArray is given the derived Size, not the array's own length, so the
                // element count on both sides comes from Count alone.
                EncodeArray(Writer, in_pObject.ppResources, Size);
            }
            return Data;
        }

        /// <summary>
        /// Layout: IDs, Return, a one-byte presence flag, then the nested description only when the
        /// flag is set.
        /// </summary>
        public static ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETDESC LoadID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETDESC (byte[] in_Data) {
            MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(Stream);
            ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETDESC pObject = new ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETDESC();
            ulong Data0 = 0;
            Load(ref Data0, Reader);
            pObject.ParentId = ((uint)(Data0));
            ulong Data1 = 0;
            Load(ref Data1, Reader);
            pObject.ObjectId = ((uint)(Data1));
            Load(ref pObject.Return, Reader);
            pObject.bpDescPtr = ((bool)(Reader.ReadBoolean()));
            if ((pObject.bpDescPtr == true)) {
                // LoadD3D10_EFFECT_VARIABLE_DESC continues on this Reader, so the description's
                // bytes begin right after the flag.
                pObject.pDesc = LoadD3D10_EFFECT_VARIABLE_DESC(Reader);
            }
            return pObject;
        }

        public static byte[] EncodeID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETDESC (ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETDESC in_pObject) {
            byte[] Data = new byte[in_pObject.EncodeSize];
            MemoryStream Stream = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter Writer = new BinaryWriter(Stream);
            Writer.Write(((ulong)(in_pObject.ParentId)));
            Writer.Write(((ulong)(in_pObject.ObjectId)));
            Writer.Write(in_pObject.Return);
            Writer.Write(in_pObject.bpDescPtr);
            if ((in_pObject.bpDescPtr == true)) {
                // When bpDescPtr is false, nothing is written for pDesc, and EncodeSize has to
                // account for that shorter layout.
                EncodeD3D10_EFFECT_VARIABLE_DESC(Writer, in_pObject.pDesc);
            }
            return Data;
        }

        /// <summary>
        /// Same layout as the GetAnnotationByIndex record: IDs, Return, then Index.
        /// </summary>
        public static ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETELEMENT LoadID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETELEMENT (byte[] in_Data) {
            MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(Stream);
            ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETELEMENT pObject = new ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETELEMENT();
            ulong Data0 = 0;
            Load(ref Data0, Reader);
            pObject.ParentId = ((uint)(Data0));
            ulong Data1 = 0;
            Load(ref Data1, Reader);
            pObject.ObjectId = ((uint)(Data1));
            Load(ref pObject.Return, Reader);
            // Index is read last, after Return.
            Load(ref pObject.Index, Reader);
            return pObject;
        }

        public static byte[] EncodeID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETELEMENT (ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETELEMENT in_pObject) {
            byte[] Data = new byte[in_pObject.EncodeSize];
            MemoryStream Stream = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter Writer = new BinaryWriter(Stream);
            Writer.Write(((ulong)(in_pObject.ParentId)));
            Writer.Write(((ulong)(in_pObject.ObjectId)));
            Writer.Write(in_pObject.Return);
            // Index is written last, matching the order the Load above reads.
            Writer.Write(in_pObject.Index);
            return Data;
        }

        /// <summary>
        /// Layout: IDs, Return, then Index, the same fields read in the same order as the other
        /// by-index records.
        /// </summary>
        public static ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETMEMBERBYINDEX LoadID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETMEMBERBYINDEX (byte[] in_Data) {
            MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(Stream);
            ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETMEMBERBYINDEX pObject = new ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETMEMBERBYINDEX();
            ulong Data0 = 0;
            Load(ref Data0, Reader);
            pObject.ParentId = ((uint)(Data0));
            ulong Data1 = 0;
            Load(ref Data1, Reader);
            pObject.ObjectId = ((uint)(Data1));
            Load(ref pObject.Return, Reader);
            Load(ref pObject.Index, Reader);
            return pObject;
        }

        public static byte[] EncodeID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETMEMBERBYINDEX (ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETMEMBERBYINDEX in_pObject) {
            byte[] Data = new byte[in_pObject.EncodeSize];
            MemoryStream Stream = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter Writer = new BinaryWriter(Stream);
            Writer.Write(((ulong)(in_pObject.ParentId)));
            Writer.Write(((ulong)(in_pObject.ObjectId)));
            Writer.Write(in_pObject.Return);
            // The byte layout matches the other by-index encoders, so the EncodeSize values must
            // cover the same field widths.
            Writer.Write(in_pObject.Index);
            return Data;
        }

        /// <summary>
        /// Layout: IDs, Return, then a length-prefixed name that ends in a NUL byte, read the same
        /// way as the annotation-by-name record.
        /// </summary>
        public static ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETMEMBERBYNAME LoadID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETMEMBERBYNAME (byte[] in_Data) {
            MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader Reader = new BinaryReader(Stream);
            ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETMEMBERBYNAME pObject = new ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETMEMBERBYNAME();
            ulong Data0 = 0;
            Load(ref Data0, Reader);
            pObject.ParentId = ((uint)(Data0));
            ulong Data1 = 0;
            Load(ref Data1, Reader);
            pObject.ObjectId = ((uint)(Data1));
            Load(ref pObject.Return, Reader);
            // This must consume exactly the prefix and bytes written by the Encode below,
            // including the trailing NUL.
            Load(ref pObject.Name, Reader, false);
            return pObject;
        }

        public static byte[] EncodeID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETMEMBERBYNAME (ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE_GETMEMBERBYNAME in_pObject) {
            byte[] Data = new byte[in_pObject.EncodeSize];
            MemoryStream Stream = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter Writer = new BinaryWriter(Stream);
            Writer.Write(((ulong)(in_pObject.ParentId)));
            Writer.Write(((ulong)(in_pObject.ObjectId)));
            Writer.Write(in_pObject.Return);
            // For an empty Name the prefix is 1 and a single zero byte follows, so the name still
            // takes 5 bytes.
            Writer.Write((Encoding.ASCII.GetByteCount(in_pObject.Name) + 1));
            Writer.Write(Encoding.ASCII.GetBytes(in_pObject.Name + "\0"));
            return Data;
        }
    }
}
