/*
 * Converts call records to and from flat byte arrays, one loader and one encoder per record type,
 * with a lone encoder for the raw-value record at the end. Each loader wraps the given array in a
 * MemoryStream and BinaryReader and reads a fixed header: two 64-bit ids narrowed into the 32-bit
 * ParentId and ObjectId, then Return. After the header it reads any call-specific fields. Each
 * encoder writes the same fields, in the same order and widths, into an array of exactly
 * EncodeSize bytes. Nothing in the stream marks where a field ends, so a loader and its encoder
 * must change together. Optional payloads follow a boolean written just ahead of them.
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
        /// Rebuilds a member-by-name record from bytes laid out by the matching encoder below: ids,
        /// Return, then the name. The reader is created per call and not shared, so calls do not
        /// affect each other.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_GETMEMBERBYNAME LoadID3D10EFFECTSTRINGVARIABLE_GETMEMBERBYNAME(byte[] in_Data)
        {
            // Reading starts at index 0, so the record must begin at the start of in_Data. Any
            // bytes beyond the last field are simply left unread.
            MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BinaryStream = new BinaryReader(Stream);

            DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_GETMEMBERBYNAME Data = new DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_GETMEMBERBYNAME();

            // The ids travel as 8-byte values because the encoder widens them to UInt64. Reading
            // into a 64-bit temporary and casting keeps the record's fields 32 bits wide while
            // consuming the full 8 bytes, so the next field starts at the right offset.
            UInt64 Temp = 0;

            Load(ref Temp, BinaryStream);
            Data.ParentId = (UInt32)Temp;

            // Resetting the temporary means ParentId's value cannot carry into ObjectId should the
            // helper leave Temp unassigned.
            Temp = 0;

            Load(ref Temp, BinaryStream);
            Data.ObjectId = (UInt32)Temp;

            // Return is read directly into the field, so the number of bytes consumed follows the
            // field's declared type. It has to match the Write overload the encoder picks for the
            // same field.
            Load(ref Data.Return, BinaryStream);

            // The name comes last, after Return, in the same position the encoder writes it.
            // Reading it earlier would misalign every field after it.
            Load(ref Data.Name, BinaryStream, false);

            return Data;
        }

        /// <summary>
        /// The buffer is sized up front from EncodeSize, and a MemoryStream over a fixed array
        /// cannot grow. If EncodeSize is smaller than the fields need, a write throws
        /// NotSupportedException. If it is larger, the unused tail stays zero and is still
        /// returned.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSTRINGVARIABLE_GETMEMBERBYNAME(DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_GETMEMBERBYNAME in_pObject)
        {
            byte[] Data = new byte[in_pObject.EncodeSize];

            MemoryStream Stream = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter BinaryStream = new BinaryWriter(Stream);

            UInt64 Temp;

            // Widening to UInt64 makes BinaryWriter use its 8-byte overload, little-endian. For
            // example, ParentId 7 becomes 07 00 00 00 00 00 00 00, which is the width the loader
            // expects.
            Temp = in_pObject.ParentId;
            BinaryStream.Write(Temp);

            Temp = in_pObject.ObjectId;
            BinaryStream.Write(Temp);

            // The Write overload, and so the byte count, is chosen by Return's compile-time type.
            BinaryStream.Write(in_pObject.Return);

            // The length prefix is a 4-byte int, and it is one more than the ASCII byte count of
            // the name. For "Color" it is 6, followed by the 5 name bytes and a zero. A null Name makes
            // GetByteCount throw ArgumentNullException.
            BinaryStream.Write(Encoding.ASCII.GetByteCount(in_pObject.Name) + 1);
            // Appending "\0" before encoding puts the terminator into the same byte array as the
            // name. Encoding.ASCII turns each non-ASCII character into a single '?' byte, so the
            // byte count still agrees with the prefix written above.
            BinaryStream.Write(Encoding.ASCII.GetBytes(in_pObject.Name + "\0"));

            // The whole EncodeSize buffer is returned, not just the part the writer reached.
            return (Data);
        }

        /// <summary>
        /// Same header as the by-name loader, but a single Index field replaces the variable-length
        /// name. The record therefore has no length prefix to read.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_GETMEMBERBYINDEX LoadID3D10EFFECTSTRINGVARIABLE_GETMEMBERBYINDEX(byte[] in_Data)
        {
            MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BinaryStream = new BinaryReader(Stream);

            DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_GETMEMBERBYINDEX Data = new DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_GETMEMBERBYINDEX();

            UInt64 Temp = 0;

            Load(ref Temp, BinaryStream);
            Data.ParentId = (UInt32)Temp;

            Temp = 0;

            Load(ref Temp, BinaryStream);
            Data.ObjectId = (UInt32)Temp;

            Load(ref Data.Return, BinaryStream);

            // Index is the last field. Its width comes from the field's type and must match the
            // encoder's Write(Index).
            Load(ref Data.Index, BinaryStream);

            return Data;
        }

        /// <summary>
        /// Writes the header and then Index, mirroring the loader above field for field.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSTRINGVARIABLE_GETMEMBERBYINDEX(DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_GETMEMBERBYINDEX in_pObject)
        {
            byte[] Data = new byte[in_pObject.EncodeSize];

            MemoryStream Stream = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter BinaryStream = new BinaryWriter(Stream);

            UInt64 Temp;

            Temp = in_pObject.ParentId;
            BinaryStream.Write(Temp);

            Temp = in_pObject.ObjectId;
            BinaryStream.Write(Temp);

            BinaryStream.Write(in_pObject.Return);

            // Index is written after Return, in the same slot the loader reads it.
            BinaryStream.Write(in_pObject.Index);

            return (Data);
        }

        /// <summary>
        /// Reads a get-element record whose field sequence matches get-member-by-index: two ids,
        /// Return, Index. The two are separate code, so editing one leaves the other as it is.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_GETELEMENT LoadID3D10EFFECTSTRINGVARIABLE_GETELEMENT(byte[] in_Data)
        {
            MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BinaryStream = new BinaryReader(Stream);

            DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_GETELEMENT Data = new DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_GETELEMENT();

            UInt64 Temp = 0;

            Load(ref Temp, BinaryStream);
            Data.ParentId = (UInt32)Temp;

            Temp = 0;

            Load(ref Temp, BinaryStream);
            Data.ObjectId = (UInt32)Temp;

            Load(ref Data.Return, BinaryStream);

            // Index is read last. No bytes are expected after it.
            Load(ref Data.Index, BinaryStream);

            return Data;
        }

        /// <summary>
        /// Encodes ids, Return and Index in the order the get-element loader reads them back.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSTRINGVARIABLE_GETELEMENT(DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_GETELEMENT in_pObject)
        {
            byte[] Data = new byte[in_pObject.EncodeSize];

            MemoryStream Stream = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter BinaryStream = new BinaryWriter(Stream);

            UInt64 Temp;

            Temp = in_pObject.ParentId;
            BinaryStream.Write(Temp);

            Temp = in_pObject.ObjectId;
            BinaryStream.Write(Temp);

            BinaryStream.Write(in_pObject.Return);

            // Writing Index last keeps the layout aligned with the loader.
            BinaryStream.Write(in_pObject.Index);

            return (Data);
        }

        /// <summary>
        /// Loads a get-description record, whose description body is optional. A one-byte flag
        /// after Return says whether the body follows.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_GETDESC LoadID3D10EFFECTSTRINGVARIABLE_GETDESC(byte[] in_Data)
        {
            MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BinaryStream = new BinaryReader(Stream);

            DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_GETDESC Data = new DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_GETDESC();

            UInt64 Temp = 0;

            Load(ref Temp, BinaryStream);
            Data.ParentId = (UInt32)Temp;

            Temp = 0;

            Load(ref Temp, BinaryStream);
            Data.ObjectId = (UInt32)Temp;

            Load(ref Data.Return, BinaryStream);

            // ReadBoolean consumes exactly one byte and treats any nonzero byte as true. The flag
            // is kept on the record so the encoder can reproduce it.
            Data.bpDescPtr = BinaryStream.ReadBoolean();

            // When the flag is false, no description bytes follow in the stream and pDesc keeps
            // its default value.
            if (Data.bpDescPtr)
            {
                // The description is read from the same reader, continuing at the byte right after
                // the flag. It shares the stream position rather than taking a separate array.
                Data.pDesc = DX10PayloadLoader.LoadD3D10_EFFECT_VARIABLE_DESC(BinaryStream);
            }

            return Data;
        }

        /// <summary>
        /// Writes the header, the presence flag and, when the flag is set, the description. This
        /// matches the branch in the loader.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSTRINGVARIABLE_GETDESC(DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_GETDESC in_pObject)
        {
            byte[] Data = new byte[in_pObject.EncodeSize];

            MemoryStream Stream = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter BinaryStream = new BinaryWriter(Stream);

            UInt64 Temp;

            Temp = in_pObject.ParentId;
            BinaryStream.Write(Temp);

            Temp = in_pObject.ObjectId;
            BinaryStream.Write(Temp);

            BinaryStream.Write(in_pObject.Return);

            // Write(bool) emits one byte, 1 or 0. It must precede the description because the
            // loader reads the flag first to decide whether to read further.
            BinaryStream.Write(in_pObject.bpDescPtr);

            // With the flag false, pDesc is never touched here, so its value is irrelevant to the
            // output.
            if (in_pObject.bpDescPtr)
            {
                // The description goes into the same writer and therefore into the same EncodeSize
                // buffer. Its bytes count toward that size.
                EncodeD3D10_EFFECT_VARIABLE_DESC(BinaryStream, in_pObject.pDesc);
            }

            return Data;
        }

        /// <summary>
        /// Loads a get-annotation-by-name record. The layout is the same as member-by-name: two
        /// ids, Return, then the name.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_GETANNOTATIONBYNAME LoadID3D10EFFECTSTRINGVARIABLE_GETANNOTATIONBYNAME(byte[] in_Data)
        {
            MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BinaryStream = new BinaryReader(Stream);

            DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_GETANNOTATIONBYNAME Data = new DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_GETANNOTATIONBYNAME();

            UInt64 Temp = 0;

            Load(ref Temp, BinaryStream);
            Data.ParentId = (UInt32)Temp;

            Temp = 0;

            Load(ref Temp, BinaryStream);
            Data.ObjectId = (UInt32)Temp;

            Load(ref Data.Return, BinaryStream);

            // The name follows Return, matching the order of the length prefix and bytes written
            // by the encoder below.
            Load(ref Data.Name, BinaryStream, false);

            return Data;
        }

        /// <summary>
        /// Encodes the annotation-by-name record, ending with a length-prefixed, zero-terminated
        /// ASCII name.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSTRINGVARIABLE_GETANNOTATIONBYNAME(DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_GETANNOTATIONBYNAME in_pObject)
        {
            byte[] Data = new byte[in_pObject.EncodeSize];

            MemoryStream Stream = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter BinaryStream = new BinaryWriter(Stream);

            UInt64 Temp;

            Temp = in_pObject.ParentId;
            BinaryStream.Write(Temp);

            Temp = in_pObject.ObjectId;
            BinaryStream.Write(Temp);

            BinaryStream.Write(in_pObject.Return);

            // The prefix counts the name's ASCII bytes plus one for the terminator, just as in the
            // member-by-name encoder. A null Name throws here before anything for the name is
            // written.
            BinaryStream.Write(Encoding.ASCII.GetByteCount(in_pObject.Name) + 1);
            BinaryStream.Write(Encoding.ASCII.GetBytes(in_pObject.Name + "\0"));

            return (Data);
        }

        /// <summary>
        /// Loads a get-annotation-by-index record: ids, Return, then Index.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_GETANNOTATIONBYINDEX LoadID3D10EFFECTSTRINGVARIABLE_GETANNOTATIONBYINDEX(byte[] in_Data)
        {
            MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BinaryStream = new BinaryReader(Stream);

            DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_GETANNOTATIONBYINDEX Data = new DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_GETANNOTATIONBYINDEX();

            UInt64 Temp = 0;

            Load(ref Temp, BinaryStream);
            Data.ParentId = (UInt32)Temp;

            Temp = 0;

            Load(ref Temp, BinaryStream);
            Data.ObjectId = (UInt32)Temp;

            Load(ref Data.Return, BinaryStream);

            // Index is last, as in the other by-index records.
            Load(ref Data.Index, BinaryStream);

            return Data;
        }

        /// <summary>
        /// Mirrors the annotation-by-index loader: ids as 8-byte values, Return, Index.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSTRINGVARIABLE_GETANNOTATIONBYINDEX(DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_GETANNOTATIONBYINDEX in_pObject)
        {
            byte[] Data = new byte[in_pObject.EncodeSize];

            MemoryStream Stream = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter BinaryStream = new BinaryWriter(Stream);

            UInt64 Temp;

            Temp = in_pObject.ParentId;
            BinaryStream.Write(Temp);

            Temp = in_pObject.ObjectId;
            BinaryStream.Write(Temp);

            BinaryStream.Write(in_pObject.Return);

            BinaryStream.Write(in_pObject.Index);

            return (Data);
        }

        /// <summary>
        /// Loads an as-vector record, which has only the common header: two ids and Return, with
        /// nothing after them.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASVECTOR LoadID3D10EFFECTSTRINGVARIABLE_ASVECTOR(byte[] in_Data)
        {
            MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BinaryStream = new BinaryReader(Stream);

            DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASVECTOR Data = new DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASVECTOR();

            UInt64 Temp = 0;

            Load(ref Temp, BinaryStream);
            Data.ParentId = (UInt32)Temp;

            Temp = 0;

            Load(ref Temp, BinaryStream);
            Data.ObjectId = (UInt32)Temp;

            // Return is the final field, so the loader stops reading here.
            Load(ref Data.Return, BinaryStream);

            return Data;
        }

        /// <summary>
        /// Header-only encoder. EncodeSize needs room for just the two 8-byte ids and Return.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSTRINGVARIABLE_ASVECTOR(DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASVECTOR in_pObject)
        {
            byte[] Data = new byte[in_pObject.EncodeSize];

            MemoryStream Stream = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter BinaryStream = new BinaryWriter(Stream);

            UInt64 Temp;

            Temp = in_pObject.ParentId;
            BinaryStream.Write(Temp);

            Temp = in_pObject.ObjectId;
            BinaryStream.Write(Temp);

            BinaryStream.Write(in_pObject.Return);

            return (Data);
        }

        /// <summary>
        /// Loads an as-string record, which uses the same header-only layout as the as-vector
        /// record.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASSTRING LoadID3D10EFFECTSTRINGVARIABLE_ASSTRING(byte[] in_Data)
        {
            MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BinaryStream = new BinaryReader(Stream);

            DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASSTRING Data = new DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASSTRING();

            UInt64 Temp = 0;

            Load(ref Temp, BinaryStream);
            Data.ParentId = (UInt32)Temp;

            Temp = 0;

            Load(ref Temp, BinaryStream);
            Data.ObjectId = (UInt32)Temp;

            Load(ref Data.Return, BinaryStream);

            return Data;
        }

        /// <summary>
        /// Encodes the as-string header: ParentId and ObjectId widened to 8 bytes each, then
        /// Return.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSTRINGVARIABLE_ASSTRING(DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASSTRING in_pObject)
        {
            byte[] Data = new byte[in_pObject.EncodeSize];

            MemoryStream Stream = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter BinaryStream = new BinaryWriter(Stream);

            UInt64 Temp;

            Temp = in_pObject.ParentId;
            BinaryStream.Write(Temp);

            Temp = in_pObject.ObjectId;
            BinaryStream.Write(Temp);

            BinaryStream.Write(in_pObject.Return);

            return (Data);
        }

        /// <summary>
        /// Loads an as-shader-resource record: ids and Return only.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASSHADERRESOURCE LoadID3D10EFFECTSTRINGVARIABLE_ASSHADERRESOURCE(byte[] in_Data)
        {
            MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BinaryStream = new BinaryReader(Stream);

            DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASSHADERRESOURCE Data = new DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASSHADERRESOURCE();

            UInt64 Temp = 0;

            Load(ref Temp, BinaryStream);
            Data.ParentId = (UInt32)Temp;

            Temp = 0;

            Load(ref Temp, BinaryStream);
            Data.ObjectId = (UInt32)Temp;

            Load(ref Data.Return, BinaryStream);

            return Data;
        }

        /// <summary>
        /// Writes the as-shader-resource header in the order its loader reads it.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSTRINGVARIABLE_ASSHADERRESOURCE(DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASSHADERRESOURCE in_pObject)
        {
            byte[] Data = new byte[in_pObject.EncodeSize];

            MemoryStream Stream = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter BinaryStream = new BinaryWriter(Stream);

            UInt64 Temp;

            Temp = in_pObject.ParentId;
            BinaryStream.Write(Temp);

            Temp = in_pObject.ObjectId;
            BinaryStream.Write(Temp);

            BinaryStream.Write(in_pObject.Return);

            return (Data);
        }

        /// <summary>
        /// Loads an as-shader record, header only.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASSHADER LoadID3D10EFFECTSTRINGVARIABLE_ASSHADER(byte[] in_Data)
        {
            MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BinaryStream = new BinaryReader(Stream);

            DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASSHADER Data = new DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASSHADER();

            UInt64 Temp = 0;

            Load(ref Temp, BinaryStream);
            Data.ParentId = (UInt32)Temp;

            Temp = 0;

            Load(ref Temp, BinaryStream);
            Data.ObjectId = (UInt32)Temp;

            Load(ref Data.Return, BinaryStream);

            return Data;
        }

        /// <summary>
        /// Encodes the as-shader header. Any extra field added here would need a matching read in
        /// the loader above.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSTRINGVARIABLE_ASSHADER(DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASSHADER in_pObject)
        {
            byte[] Data = new byte[in_pObject.EncodeSize];

            MemoryStream Stream = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter BinaryStream = new BinaryWriter(Stream);

            UInt64 Temp;

            Temp = in_pObject.ParentId;
            BinaryStream.Write(Temp);

            Temp = in_pObject.ObjectId;
            BinaryStream.Write(Temp);

            BinaryStream.Write(in_pObject.Return);

            return (Data);
        }

        /// <summary>
        /// Loads an as-scalar record consisting of the two ids and Return.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASSCALAR LoadID3D10EFFECTSTRINGVARIABLE_ASSCALAR(byte[] in_Data)
        {
            MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BinaryStream = new BinaryReader(Stream);

            DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASSCALAR Data = new DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASSCALAR();

            UInt64 Temp = 0;

            Load(ref Temp, BinaryStream);
            Data.ParentId = (UInt32)Temp;

            Temp = 0;

            Load(ref Temp, BinaryStream);
            Data.ObjectId = (UInt32)Temp;

            Load(ref Data.Return, BinaryStream);

            return Data;
        }

        /// <summary>
        /// Writes the as-scalar record's ids and Return into the EncodeSize buffer.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSTRINGVARIABLE_ASSCALAR(DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASSCALAR in_pObject)
        {
            byte[] Data = new byte[in_pObject.EncodeSize];

            MemoryStream Stream = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter BinaryStream = new BinaryWriter(Stream);

            UInt64 Temp;

            Temp = in_pObject.ParentId;
            BinaryStream.Write(Temp);

            Temp = in_pObject.ObjectId;
            BinaryStream.Write(Temp);

            BinaryStream.Write(in_pObject.Return);

            return (Data);
        }

        /// <summary>
        /// Loads an as-sampler record, header only.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASSAMPLER LoadID3D10EFFECTSTRINGVARIABLE_ASSAMPLER(byte[] in_Data)
        {
            MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BinaryStream = new BinaryReader(Stream);

            DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASSAMPLER Data = new DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASSAMPLER();

            UInt64 Temp = 0;

            Load(ref Temp, BinaryStream);
            Data.ParentId = (UInt32)Temp;

            Temp = 0;

            Load(ref Temp, BinaryStream);
            Data.ObjectId = (UInt32)Temp;

            Load(ref Data.Return, BinaryStream);

            return Data;
        }

        /// <summary>
        /// Encodes the as-sampler header with the same widening of the ids.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSTRINGVARIABLE_ASSAMPLER(DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASSAMPLER in_pObject)
        {
            byte[] Data = new byte[in_pObject.EncodeSize];

            MemoryStream Stream = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter BinaryStream = new BinaryWriter(Stream);

            UInt64 Temp;

            Temp = in_pObject.ParentId;
            BinaryStream.Write(Temp);

            Temp = in_pObject.ObjectId;
            BinaryStream.Write(Temp);

            BinaryStream.Write(in_pObject.Return);

            return (Data);
        }

        /// <summary>
        /// Loads an as-render-target-view record: ids and Return.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASRENDERTARGETVIEW LoadID3D10EFFECTSTRINGVARIABLE_ASRENDERTARGETVIEW(byte[] in_Data)
        {
            MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BinaryStream = new BinaryReader(Stream);

            DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASRENDERTARGETVIEW Data = new DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASRENDERTARGETVIEW();

            UInt64 Temp = 0;

            Load(ref Temp, BinaryStream);
            Data.ParentId = (UInt32)Temp;

            Temp = 0;

            Load(ref Temp, BinaryStream);
            Data.ObjectId = (UInt32)Temp;

            Load(ref Data.Return, BinaryStream);

            return Data;
        }

        /// <summary>
        /// Writes the as-render-target-view header in loader order.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSTRINGVARIABLE_ASRENDERTARGETVIEW(DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASRENDERTARGETVIEW in_pObject)
        {
            byte[] Data = new byte[in_pObject.EncodeSize];

            MemoryStream Stream = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter BinaryStream = new BinaryWriter(Stream);

            UInt64 Temp;

            Temp = in_pObject.ParentId;
            BinaryStream.Write(Temp);

            Temp = in_pObject.ObjectId;
            BinaryStream.Write(Temp);

            BinaryStream.Write(in_pObject.Return);

            return (Data);
        }

        /// <summary>
        /// Loads an as-rasterizer record consisting only of the header fields.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASRASTERIZER LoadID3D10EFFECTSTRINGVARIABLE_ASRASTERIZER(byte[] in_Data)
        {
            MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BinaryStream = new BinaryReader(Stream);

            DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASRASTERIZER Data = new DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASRASTERIZER();

            UInt64 Temp = 0;

            Load(ref Temp, BinaryStream);
            Data.ParentId = (UInt32)Temp;

            Temp = 0;

            Load(ref Temp, BinaryStream);
            Data.ObjectId = (UInt32)Temp;

            Load(ref Data.Return, BinaryStream);

            return Data;
        }

        /// <summary>
        /// Encodes the as-rasterizer header.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSTRINGVARIABLE_ASRASTERIZER(DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASRASTERIZER in_pObject)
        {
            byte[] Data = new byte[in_pObject.EncodeSize];

            MemoryStream Stream = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter BinaryStream = new BinaryWriter(Stream);

            UInt64 Temp;

            Temp = in_pObject.ParentId;
            BinaryStream.Write(Temp);

            Temp = in_pObject.ObjectId;
            BinaryStream.Write(Temp);

            BinaryStream.Write(in_pObject.Return);

            return (Data);
        }

        /// <summary>
        /// Loads an as-matrix record: two 64-bit ids narrowed to 32 bits, then Return.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASMATRIX LoadID3D10EFFECTSTRINGVARIABLE_ASMATRIX(byte[] in_Data)
        {
            MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BinaryStream = new BinaryReader(Stream);

            DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASMATRIX Data = new DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASMATRIX();

            UInt64 Temp = 0;

            Load(ref Temp, BinaryStream);
            Data.ParentId = (UInt32)Temp;

            Temp = 0;

            Load(ref Temp, BinaryStream);
            Data.ObjectId = (UInt32)Temp;

            Load(ref Data.Return, BinaryStream);

            return Data;
        }

        /// <summary>
        /// Encodes the as-matrix header.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSTRINGVARIABLE_ASMATRIX(DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASMATRIX in_pObject)
        {
            byte[] Data = new byte[in_pObject.EncodeSize];

            MemoryStream Stream = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter BinaryStream = new BinaryWriter(Stream);

            UInt64 Temp;

            Temp = in_pObject.ParentId;
            BinaryStream.Write(Temp);

            Temp = in_pObject.ObjectId;
            BinaryStream.Write(Temp);

            BinaryStream.Write(in_pObject.Return);

            return (Data);
        }

        /// <summary>
        /// Loads an as-depth-stencil record, header only.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASDEPTHSTENCIL LoadID3D10EFFECTSTRINGVARIABLE_ASDEPTHSTENCIL(byte[] in_Data)
        {
            MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BinaryStream = new BinaryReader(Stream);

            DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASDEPTHSTENCIL Data = new DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASDEPTHSTENCIL();

            UInt64 Temp = 0;

            Load(ref Temp, BinaryStream);
            Data.ParentId = (UInt32)Temp;

            Temp = 0;

            Load(ref Temp, BinaryStream);
            Data.ObjectId = (UInt32)Temp;

            Load(ref Data.Return, BinaryStream);

            return Data;
        }

        /// <summary>
        /// Writes the as-depth-stencil ids and Return.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSTRINGVARIABLE_ASDEPTHSTENCIL(DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASDEPTHSTENCIL in_pObject)
        {
            byte[] Data = new byte[in_pObject.EncodeSize];

            MemoryStream Stream = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter BinaryStream = new BinaryWriter(Stream);

            UInt64 Temp;

            Temp = in_pObject.ParentId;
            BinaryStream.Write(Temp);

            Temp = in_pObject.ObjectId;
            BinaryStream.Write(Temp);

            BinaryStream.Write(in_pObject.Return);

            return (Data);
        }

        /// <summary>
        /// Loads an as-depth-stencil-view record: ids and Return.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASDEPTHSTENCILVIEW LoadID3D10EFFECTSTRINGVARIABLE_ASDEPTHSTENCILVIEW(byte[] in_Data)
        {
            MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BinaryStream = new BinaryReader(Stream);

            DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASDEPTHSTENCILVIEW Data = new DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASDEPTHSTENCILVIEW();

            UInt64 Temp = 0;

            Load(ref Temp, BinaryStream);
            Data.ParentId = (UInt32)Temp;

            Temp = 0;

            Load(ref Temp, BinaryStream);
            Data.ObjectId = (UInt32)Temp;

            Load(ref Data.Return, BinaryStream);

            return Data;
        }

        /// <summary>
        /// Encodes the as-depth-stencil-view header.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSTRINGVARIABLE_ASDEPTHSTENCILVIEW(DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASDEPTHSTENCILVIEW in_pObject)
        {
            byte[] Data = new byte[in_pObject.EncodeSize];

            MemoryStream Stream = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter BinaryStream = new BinaryWriter(Stream);

            UInt64 Temp;

            Temp = in_pObject.ParentId;
            BinaryStream.Write(Temp);

            Temp = in_pObject.ObjectId;
            BinaryStream.Write(Temp);

            BinaryStream.Write(in_pObject.Return);

            return (Data);
        }

        /// <summary>
        /// Loads an as-constant-buffer record consisting of the common header.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASCONSTANTBUFFER LoadID3D10EFFECTSTRINGVARIABLE_ASCONSTANTBUFFER(byte[] in_Data)
        {
            MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BinaryStream = new BinaryReader(Stream);

            DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASCONSTANTBUFFER Data = new DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASCONSTANTBUFFER();

            UInt64 Temp = 0;

            Load(ref Temp, BinaryStream);
            Data.ParentId = (UInt32)Temp;

            Temp = 0;

            Load(ref Temp, BinaryStream);
            Data.ObjectId = (UInt32)Temp;

            Load(ref Data.Return, BinaryStream);

            return Data;
        }

        /// <summary>
        /// Writes the as-constant-buffer header, ids first and Return last.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSTRINGVARIABLE_ASCONSTANTBUFFER(DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASCONSTANTBUFFER in_pObject)
        {
            byte[] Data = new byte[in_pObject.EncodeSize];

            MemoryStream Stream = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter BinaryStream = new BinaryWriter(Stream);

            UInt64 Temp;

            Temp = in_pObject.ParentId;
            BinaryStream.Write(Temp);

            Temp = in_pObject.ObjectId;
            BinaryStream.Write(Temp);

            BinaryStream.Write(in_pObject.Return);

            return (Data);
        }

        /// <summary>
        /// Loads an as-blend record: ids and Return, nothing more.
        /// </summary>
        public static DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASBLEND LoadID3D10EFFECTSTRINGVARIABLE_ASBLEND(byte[] in_Data)
        {
            MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader BinaryStream = new BinaryReader(Stream);

            DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASBLEND Data = new DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASBLEND();

            UInt64 Temp = 0;

            Load(ref Temp, BinaryStream);
            Data.ParentId = (UInt32)Temp;

            Temp = 0;

            Load(ref Temp, BinaryStream);
            Data.ObjectId = (UInt32)Temp;

            Load(ref Data.Return, BinaryStream);

            return Data;
        }

        /// <summary>
        /// Encodes the as-blend header, the last of the header-only pairs.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSTRINGVARIABLE_ASBLEND(DX10PayloadLoader.ID3D10EFFECTSTRINGVARIABLE_ASBLEND in_pObject)
        {
            byte[] Data = new byte[in_pObject.EncodeSize];

            MemoryStream Stream = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter BinaryStream = new BinaryWriter(Stream);

            UInt64 Temp;

            Temp = in_pObject.ParentId;
            BinaryStream.Write(Temp);

            Temp = in_pObject.ObjectId;
            BinaryStream.Write(Temp);

            BinaryStream.Write(in_pObject.Return);

            return (Data);
        }

        /// <summary>
        /// Encodes a set-raw-value record: header, Count, Offset, a presence flag, and then an
        /// optional element array whose length is derived from Offset and Count.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSHADERVARIABLE_SETRAWVALUE(DX10PayloadLoader.ID3D10EFFECTSHADERVARIABLE_SETRAWVALUE in_pObject)
        {
            byte[] Data = new byte[in_pObject.EncodeSize];

            // DataLength stays 0 unless the flag is set. In that case it is only used to size the
            // array write.
            uint DataLength = 0;

            MemoryStream Stream = new MemoryStream(Data, 0, Data.Length);
            BinaryWriter BinaryStream = new BinaryWriter(Stream);

            UInt64 Temp;

            Temp = in_pObject.ParentId;
            BinaryStream.Write(Temp);

            Temp = in_pObject.ObjectId;
            BinaryStream.Write(Temp);

            BinaryStream.Write(in_pObject.Return);

            // Count is written before Offset. A reader of this record has to take them in that
            // same order.
            BinaryStream.Write(in_pObject.Count);
            BinaryStream.Write(in_pObject.Offset);

            // This one-byte flag tells a reader whether the array follows. It is written even when
            // the array is absent.
            BinaryStream.Write(in_pObject.bpDataPtr);

            if (in_pObject.bpDataPtr)
            {
                // The length spans Offset plus Count, and dividing by 1 leaves the sum as it is.
                // For example, Offset 4 and Count 12 give DataLength 16, so the leading 4 elements
                // are covered as well as the 12 after them.
                DataLength = ((in_pObject.Offset + in_pObject.Count) / 1);

                // EncodeArray receives DataLength as the element count and writes into the same
                // EncodeSize buffer. pData must hold at least that many elements.
                EncodeArray(BinaryStream, in_pObject.pData, DataLength);
            }

            // The buffer is returned whether or not the array was written. When the flag is false,
            // the bytes after the flag are left zero.
            return (Data);
        }
    }
}
