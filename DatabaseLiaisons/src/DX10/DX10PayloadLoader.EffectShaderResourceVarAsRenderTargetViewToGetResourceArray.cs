/*
 * Converts call records for one family of effect-variable operations to and from flat byte
 * payloads. Each Load method wraps the input array in a MemoryStream and BinaryReader and fills a
 * new record field by field. Each Encode method writes the same fields in the same order, through
 * a little-endian BinaryWriter, into an array sized by the record's EncodeSize, so the two methods
 * for a record must stay in step. Every record starts with ParentId and ObjectId, which are 8
 * bytes each on the wire but held as uint, followed by Return and any call-specific fields.
 * Optional data sits behind a one-byte presence flag, and array lengths come from Count and Offset
 * fields read earlier in the same stream.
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
        /// Builds the record from the ids and Return only; bytes after Return are never read, so a
        /// longer payload is accepted without complaint.
        /// </summary>
        public static ID3D10EFFECTSHADERRESOURCEVARIABLE_ASRENDERTARGETVIEW LoadID3D10EFFECTSHADERRESOURCEVARIABLE_ASRENDERTARGETVIEW(byte[] in_Data)
        {
            // The stream is a view over in_Data rather than a copy, and the reader advances
            // through it in strict field order.
            System.IO.MemoryStream _Stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader _PayloadReader = new System.IO.BinaryReader(_Stream);
            ID3D10EFFECTSHADERRESOURCEVARIABLE_ASRENDERTARGETVIEW ret = new ID3D10EFFECTSHADERRESOURCEVARIABLE_ASRENDERTARGETVIEW();
            {
                // ParentId is read as an 8-byte value and then cast to uint, which keeps only the
                // low 32 bits in the default unchecked context; for example 0x1_0000_0005 becomes
                // 5.
                ulong _ParentId = 0;
                Load(ref _ParentId, _PayloadReader);
                ret.ParentId = (uint)_ParentId;
            }
            {
                // ObjectId follows ParentId directly, at byte offset 8, and is narrowed to uint in
                // the same way.
                ulong _ObjectId = 0;
                Load(ref _ObjectId, _PayloadReader);
                ret.ObjectId = (uint)_ObjectId;
            }
            // Return starts at byte offset 16, and its width on the wire is set by the Load
            // overload chosen for its field type.
            Load(ref ret.Return, _PayloadReader);
            return ret;
        }

        /// <summary>
        /// The output array is exactly EncodeSize bytes and a MemoryStream built over an array
        /// cannot grow, so EncodeSize must cover 8 + 8 bytes plus Return. A smaller value makes a
        /// write throw NotSupportedException, and a larger one leaves zero bytes at the end.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSHADERRESOURCEVARIABLE_ASRENDERTARGETVIEW(ID3D10EFFECTSHADERRESOURCEVARIABLE_ASRENDERTARGETVIEW in_pObject)
        {
            byte[] byteAry = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream _Stream = new System.IO.MemoryStream(byteAry, 0, byteAry.Length);
            System.IO.BinaryWriter _PayloadWriter = new System.IO.BinaryWriter(_Stream);
            {
                // Widening the uint id to ulong zero-extends it, so the upper 4 of the 8 written
                // bytes are zero, matching the 8-byte read in the loader.
                ulong _ParentId = in_pObject.ParentId;
                _PayloadWriter.Write(_ParentId);
            }
            {
                ulong _ObjectId = in_pObject.ObjectId;
                _PayloadWriter.Write(_ObjectId);
            }
            {
                // BinaryWriter picks its Write overload from Return's static type, so the written
                // width follows that field's declaration and has to agree with what the loader
                // reads.
                _PayloadWriter.Write(in_pObject.Return);
            }
            return byteAry;
        }
        /// <summary>
        /// Same layout as the other header-plus-Return records: ParentId (8 bytes), ObjectId (8
        /// bytes), then Return, with no further fields read.
        /// </summary>
        public static ID3D10EFFECTSHADERRESOURCEVARIABLE_ASSAMPLER LoadID3D10EFFECTSHADERRESOURCEVARIABLE_ASSAMPLER(byte[] in_Data)
        {
            System.IO.MemoryStream _Stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader _PayloadReader = new System.IO.BinaryReader(_Stream);
            ID3D10EFFECTSHADERRESOURCEVARIABLE_ASSAMPLER ret = new ID3D10EFFECTSHADERRESOURCEVARIABLE_ASSAMPLER();
            {
                ulong _ParentId = 0;
                Load(ref _ParentId, _PayloadReader);
                ret.ParentId = (uint)_ParentId;
            }
            {
                ulong _ObjectId = 0;
                Load(ref _ObjectId, _PayloadReader);
                ret.ObjectId = (uint)_ObjectId;
            }
            Load(ref ret.Return, _PayloadReader);
            return ret;
        }

        /// <summary>
        /// Writes the three fields in the order the sampler loader reads them; EncodeSize has to
        /// equal their combined width for the payload to end exactly at Return.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSHADERRESOURCEVARIABLE_ASSAMPLER(ID3D10EFFECTSHADERRESOURCEVARIABLE_ASSAMPLER in_pObject)
        {
            byte[] byteAry = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream _Stream = new System.IO.MemoryStream(byteAry, 0, byteAry.Length);
            System.IO.BinaryWriter _PayloadWriter = new System.IO.BinaryWriter(_Stream);
            {
                ulong _ParentId = in_pObject.ParentId;
                _PayloadWriter.Write(_ParentId);
            }
            {
                ulong _ObjectId = in_pObject.ObjectId;
                _PayloadWriter.Write(_ObjectId);
            }
            {
                _PayloadWriter.Write(in_pObject.Return);
            }
            return byteAry;
        }
        /// <summary>
        /// Reads only the id header and Return; any change to the field order here must be mirrored
        /// in the matching Encode method.
        /// </summary>
        public static ID3D10EFFECTSHADERRESOURCEVARIABLE_ASSCALAR LoadID3D10EFFECTSHADERRESOURCEVARIABLE_ASSCALAR(byte[] in_Data)
        {
            System.IO.MemoryStream _Stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader _PayloadReader = new System.IO.BinaryReader(_Stream);
            ID3D10EFFECTSHADERRESOURCEVARIABLE_ASSCALAR ret = new ID3D10EFFECTSHADERRESOURCEVARIABLE_ASSCALAR();
            {
                ulong _ParentId = 0;
                Load(ref _ParentId, _PayloadReader);
                ret.ParentId = (uint)_ParentId;
            }
            {
                ulong _ObjectId = 0;
                Load(ref _ObjectId, _PayloadReader);
                ret.ObjectId = (uint)_ObjectId;
            }
            Load(ref ret.Return, _PayloadReader);
            return ret;
        }

        /// <summary>
        /// Writes ParentId and ObjectId as 8-byte values even though they are stored as uint, so
        /// the payload is 16 bytes longer than Return alone.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSHADERRESOURCEVARIABLE_ASSCALAR(ID3D10EFFECTSHADERRESOURCEVARIABLE_ASSCALAR in_pObject)
        {
            byte[] byteAry = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream _Stream = new System.IO.MemoryStream(byteAry, 0, byteAry.Length);
            System.IO.BinaryWriter _PayloadWriter = new System.IO.BinaryWriter(_Stream);
            {
                ulong _ParentId = in_pObject.ParentId;
                _PayloadWriter.Write(_ParentId);
            }
            {
                ulong _ObjectId = in_pObject.ObjectId;
                _PayloadWriter.Write(_ObjectId);
            }
            {
                _PayloadWriter.Write(in_pObject.Return);
            }
            return byteAry;
        }
        /// <summary>
        /// Decodes the header and Return for the shader record; the ids lose any bits above 32 when
        /// narrowed.
        /// </summary>
        public static ID3D10EFFECTSHADERRESOURCEVARIABLE_ASSHADER LoadID3D10EFFECTSHADERRESOURCEVARIABLE_ASSHADER(byte[] in_Data)
        {
            System.IO.MemoryStream _Stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader _PayloadReader = new System.IO.BinaryReader(_Stream);
            ID3D10EFFECTSHADERRESOURCEVARIABLE_ASSHADER ret = new ID3D10EFFECTSHADERRESOURCEVARIABLE_ASSHADER();
            {
                ulong _ParentId = 0;
                Load(ref _ParentId, _PayloadReader);
                ret.ParentId = (uint)_ParentId;
            }
            {
                ulong _ObjectId = 0;
                Load(ref _ObjectId, _PayloadReader);
                ret.ObjectId = (uint)_ObjectId;
            }
            Load(ref ret.Return, _PayloadReader);
            return ret;
        }

        /// <summary>
        /// Encodes the shader record with the same three-field layout its loader expects.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSHADERRESOURCEVARIABLE_ASSHADER(ID3D10EFFECTSHADERRESOURCEVARIABLE_ASSHADER in_pObject)
        {
            byte[] byteAry = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream _Stream = new System.IO.MemoryStream(byteAry, 0, byteAry.Length);
            System.IO.BinaryWriter _PayloadWriter = new System.IO.BinaryWriter(_Stream);
            {
                ulong _ParentId = in_pObject.ParentId;
                _PayloadWriter.Write(_ParentId);
            }
            {
                ulong _ObjectId = in_pObject.ObjectId;
                _PayloadWriter.Write(_ObjectId);
            }
            {
                _PayloadWriter.Write(in_pObject.Return);
            }
            return byteAry;
        }
        /// <summary>
        /// Reads the shader-resource record; like its siblings it stops after Return.
        /// </summary>
        public static ID3D10EFFECTSHADERRESOURCEVARIABLE_ASSHADERRESOURCE LoadID3D10EFFECTSHADERRESOURCEVARIABLE_ASSHADERRESOURCE(byte[] in_Data)
        {
            System.IO.MemoryStream _Stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader _PayloadReader = new System.IO.BinaryReader(_Stream);
            ID3D10EFFECTSHADERRESOURCEVARIABLE_ASSHADERRESOURCE ret = new ID3D10EFFECTSHADERRESOURCEVARIABLE_ASSHADERRESOURCE();
            {
                ulong _ParentId = 0;
                Load(ref _ParentId, _PayloadReader);
                ret.ParentId = (uint)_ParentId;
            }
            {
                ulong _ObjectId = 0;
                Load(ref _ObjectId, _PayloadReader);
                ret.ObjectId = (uint)_ObjectId;
            }
            Load(ref ret.Return, _PayloadReader);
            return ret;
        }

        /// <summary>
        /// Writes ids then Return; a record whose EncodeSize is too small fails partway, because
        /// the fixed-size stream cannot grow.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSHADERRESOURCEVARIABLE_ASSHADERRESOURCE(ID3D10EFFECTSHADERRESOURCEVARIABLE_ASSHADERRESOURCE in_pObject)
        {
            byte[] byteAry = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream _Stream = new System.IO.MemoryStream(byteAry, 0, byteAry.Length);
            System.IO.BinaryWriter _PayloadWriter = new System.IO.BinaryWriter(_Stream);
            {
                ulong _ParentId = in_pObject.ParentId;
                _PayloadWriter.Write(_ParentId);
            }
            {
                ulong _ObjectId = in_pObject.ObjectId;
                _PayloadWriter.Write(_ObjectId);
            }
            {
                _PayloadWriter.Write(in_pObject.Return);
            }
            return byteAry;
        }
        /// <summary>
        /// Loads the string record's header and Return. Despite the record's name, no text field is
        /// read here, only Return.
        /// </summary>
        public static ID3D10EFFECTSHADERRESOURCEVARIABLE_ASSTRING LoadID3D10EFFECTSHADERRESOURCEVARIABLE_ASSTRING(byte[] in_Data)
        {
            System.IO.MemoryStream _Stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader _PayloadReader = new System.IO.BinaryReader(_Stream);
            ID3D10EFFECTSHADERRESOURCEVARIABLE_ASSTRING ret = new ID3D10EFFECTSHADERRESOURCEVARIABLE_ASSTRING();
            {
                ulong _ParentId = 0;
                Load(ref _ParentId, _PayloadReader);
                ret.ParentId = (uint)_ParentId;
            }
            {
                ulong _ObjectId = 0;
                Load(ref _ObjectId, _PayloadReader);
                ret.ObjectId = (uint)_ObjectId;
            }
            Load(ref ret.Return, _PayloadReader);
            return ret;
        }

        /// <summary>
        /// Mirrors the string loader: two 8-byte ids followed by Return.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSHADERRESOURCEVARIABLE_ASSTRING(ID3D10EFFECTSHADERRESOURCEVARIABLE_ASSTRING in_pObject)
        {
            byte[] byteAry = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream _Stream = new System.IO.MemoryStream(byteAry, 0, byteAry.Length);
            System.IO.BinaryWriter _PayloadWriter = new System.IO.BinaryWriter(_Stream);
            {
                ulong _ParentId = in_pObject.ParentId;
                _PayloadWriter.Write(_ParentId);
            }
            {
                ulong _ObjectId = in_pObject.ObjectId;
                _PayloadWriter.Write(_ObjectId);
            }
            {
                _PayloadWriter.Write(in_pObject.Return);
            }
            return byteAry;
        }
        /// <summary>
        /// Reads the vector record; the layout is the same as the other header-plus-Return records
        /// in this file.
        /// </summary>
        public static ID3D10EFFECTSHADERRESOURCEVARIABLE_ASVECTOR LoadID3D10EFFECTSHADERRESOURCEVARIABLE_ASVECTOR(byte[] in_Data)
        {
            System.IO.MemoryStream _Stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader _PayloadReader = new System.IO.BinaryReader(_Stream);
            ID3D10EFFECTSHADERRESOURCEVARIABLE_ASVECTOR ret = new ID3D10EFFECTSHADERRESOURCEVARIABLE_ASVECTOR();
            {
                ulong _ParentId = 0;
                Load(ref _ParentId, _PayloadReader);
                ret.ParentId = (uint)_ParentId;
            }
            {
                ulong _ObjectId = 0;
                Load(ref _ObjectId, _PayloadReader);
                ret.ObjectId = (uint)_ObjectId;
            }
            Load(ref ret.Return, _PayloadReader);
            return ret;
        }

        /// <summary>
        /// Encodes the vector record field for field in the loader's order.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSHADERRESOURCEVARIABLE_ASVECTOR(ID3D10EFFECTSHADERRESOURCEVARIABLE_ASVECTOR in_pObject)
        {
            byte[] byteAry = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream _Stream = new System.IO.MemoryStream(byteAry, 0, byteAry.Length);
            System.IO.BinaryWriter _PayloadWriter = new System.IO.BinaryWriter(_Stream);
            {
                ulong _ParentId = in_pObject.ParentId;
                _PayloadWriter.Write(_ParentId);
            }
            {
                ulong _ObjectId = in_pObject.ObjectId;
                _PayloadWriter.Write(_ObjectId);
            }
            {
                _PayloadWriter.Write(in_pObject.Return);
            }
            return byteAry;
        }
        /// <summary>
        /// Adds an Index field after Return, so this payload is the header-plus-Return layout with
        /// Index appended at the end.
        /// </summary>
        public static ID3D10EFFECTSHADERRESOURCEVARIABLE_GETANNOTATIONBYINDEX LoadID3D10EFFECTSHADERRESOURCEVARIABLE_GETANNOTATIONBYINDEX(byte[] in_Data)
        {
            System.IO.MemoryStream _Stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader _PayloadReader = new System.IO.BinaryReader(_Stream);
            ID3D10EFFECTSHADERRESOURCEVARIABLE_GETANNOTATIONBYINDEX ret = new ID3D10EFFECTSHADERRESOURCEVARIABLE_GETANNOTATIONBYINDEX();
            {
                ulong _ParentId = 0;
                Load(ref _ParentId, _PayloadReader);
                ret.ParentId = (uint)_ParentId;
            }
            {
                ulong _ObjectId = 0;
                Load(ref _ObjectId, _PayloadReader);
                ret.ObjectId = (uint)_ObjectId;
            }
            Load(ref ret.Return, _PayloadReader);
            // Index must be read after Return; swapping the two reads would assign each field the
            // other's bytes.
            Load(ref ret.Index, _PayloadReader);
            return ret;
        }

        /// <summary>
        /// Writes Index last, after Return, matching the loader's read order.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSHADERRESOURCEVARIABLE_GETANNOTATIONBYINDEX(ID3D10EFFECTSHADERRESOURCEVARIABLE_GETANNOTATIONBYINDEX in_pObject)
        {
            byte[] byteAry = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream _Stream = new System.IO.MemoryStream(byteAry, 0, byteAry.Length);
            System.IO.BinaryWriter _PayloadWriter = new System.IO.BinaryWriter(_Stream);
            {
                ulong _ParentId = in_pObject.ParentId;
                _PayloadWriter.Write(_ParentId);
            }
            {
                ulong _ObjectId = in_pObject.ObjectId;
                _PayloadWriter.Write(_ObjectId);
            }
            {
                _PayloadWriter.Write(in_pObject.Return);
            }
            {
                // The written width of Index follows its field type, and EncodeSize has to include
                // it.
                _PayloadWriter.Write(in_pObject.Index);
            }
            return byteAry;
        }
        /// <summary>
        /// Reads a name after Return through the three-argument Load overload, which consumes the
        /// length-prefixed text written by the matching Encode method.
        /// </summary>
        public static ID3D10EFFECTSHADERRESOURCEVARIABLE_GETANNOTATIONBYNAME LoadID3D10EFFECTSHADERRESOURCEVARIABLE_GETANNOTATIONBYNAME(byte[] in_Data)
        {
            System.IO.MemoryStream _Stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader _PayloadReader = new System.IO.BinaryReader(_Stream);
            ID3D10EFFECTSHADERRESOURCEVARIABLE_GETANNOTATIONBYNAME ret = new ID3D10EFFECTSHADERRESOURCEVARIABLE_GETANNOTATIONBYNAME();
            {
                ulong _ParentId = 0;
                Load(ref _ParentId, _PayloadReader);
                ret.ParentId = (uint)_ParentId;
            }
            {
                ulong _ObjectId = 0;
                Load(ref _ObjectId, _PayloadReader);
                ret.ObjectId = (uint)_ObjectId;
            }
            Load(ref ret.Return, _PayloadReader);
            // Name is the last field, so it takes the remaining bytes of the payload that its
            // length prefix describes.
            Load(ref ret.Name, _PayloadReader, false);
            return ret;
        }

        /// <summary>
        /// Appends a length-prefixed, terminated ASCII name after the fixed fields; EncodeSize must
        /// include 4 bytes for the prefix plus the name length plus 1.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSHADERRESOURCEVARIABLE_GETANNOTATIONBYNAME(ID3D10EFFECTSHADERRESOURCEVARIABLE_GETANNOTATIONBYNAME in_pObject)
        {
            byte[] byteAry = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream _Stream = new System.IO.MemoryStream(byteAry, 0, byteAry.Length);
            System.IO.BinaryWriter _PayloadWriter = new System.IO.BinaryWriter(_Stream);
            {
                ulong _ParentId = in_pObject.ParentId;
                _PayloadWriter.Write(_ParentId);
            }
            {
                ulong _ObjectId = in_pObject.ObjectId;
                _PayloadWriter.Write(_ObjectId);
            }
            {
                _PayloadWriter.Write(in_pObject.Return);
            }
            {
                // The prefix counts the terminator: Name "abc" gives 3 + 1 = 4, written as a
                // 4-byte int. Encoding.GetByteCount throws ArgumentNullException for a null
                // string, so Name has to be set before encoding.
                int _VarSize = System.Text.Encoding.ASCII.GetByteCount(in_pObject.Name) + 1;
                _PayloadWriter.Write(_VarSize);
            }
            {
                // Appending "\0" before encoding puts the terminator into the array, so exactly
                // _VarSize bytes follow the prefix. Encoding.ASCII replaces each non-ASCII
                // character with '?', one byte each, so the count and the bytes still agree.
                byte[] _VarText = System.Text.Encoding.ASCII.GetBytes(in_pObject.Name + "\0");
                _PayloadWriter.Write(_VarText);
            }
            return byteAry;
        }
        /// <summary>
        /// Reads an optional description after Return: a one-byte presence flag, then the
        /// description structure only when that flag is set.
        /// </summary>
        public static ID3D10EFFECTSHADERRESOURCEVARIABLE_GETDESC LoadID3D10EFFECTSHADERRESOURCEVARIABLE_GETDESC(byte[] in_Data)
        {
            System.IO.MemoryStream _Stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader _PayloadReader = new System.IO.BinaryReader(_Stream);
            ID3D10EFFECTSHADERRESOURCEVARIABLE_GETDESC ret = new ID3D10EFFECTSHADERRESOURCEVARIABLE_GETDESC();
            {
                ulong _ParentId = 0;
                Load(ref _ParentId, _PayloadReader);
                ret.ParentId = (uint)_ParentId;
            }
            {
                ulong _ObjectId = 0;
                Load(ref _ObjectId, _PayloadReader);
                ret.ObjectId = (uint)_ObjectId;
            }
            Load(ref ret.Return, _PayloadReader);
            // ReadBoolean consumes one byte and treats any nonzero value as true; the flag is kept
            // on the record so the encoder can reproduce it.
            ret.bpDescPtr = _PayloadReader.ReadBoolean();
            // When the flag is false, no more bytes are read and pDesc keeps its default value.
            if (ret.bpDescPtr) {
                ret.pDesc = LoadD3D10_EFFECT_VARIABLE_DESC(_PayloadReader);
            }
            return ret;
        }

        /// <summary>
        /// Writes the presence flag and, when it is set, the description; the flag rather than
        /// pDesc decides whether the structure is written.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSHADERRESOURCEVARIABLE_GETDESC(ID3D10EFFECTSHADERRESOURCEVARIABLE_GETDESC in_pObject)
        {
            byte[] byteAry = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream _Stream = new System.IO.MemoryStream(byteAry, 0, byteAry.Length);
            System.IO.BinaryWriter _PayloadWriter = new System.IO.BinaryWriter(_Stream);
            {
                ulong _ParentId = in_pObject.ParentId;
                _PayloadWriter.Write(_ParentId);
            }
            {
                ulong _ObjectId = in_pObject.ObjectId;
                _PayloadWriter.Write(_ObjectId);
            }
            {
                _PayloadWriter.Write(in_pObject.Return);
            }
            {
                // Write(bool) emits a single byte, 1 or 0, which is the form ReadBoolean in the
                // loader expects.
                _PayloadWriter.Write(in_pObject.bpDescPtr);
            }
            // When bpDescPtr is false the payload ends after the flag, so EncodeSize has to be
            // computed with the same flag value.
            if (in_pObject.bpDescPtr) {
               EncodeD3D10_EFFECT_VARIABLE_DESC(_PayloadWriter, in_pObject.pDesc);
            }
            return byteAry;
        }
        /// <summary>
        /// Same layout as the annotation-by-index record: the header, then Return, then Index.
        /// </summary>
        public static ID3D10EFFECTSHADERRESOURCEVARIABLE_GETELEMENT LoadID3D10EFFECTSHADERRESOURCEVARIABLE_GETELEMENT(byte[] in_Data)
        {
            System.IO.MemoryStream _Stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader _PayloadReader = new System.IO.BinaryReader(_Stream);
            ID3D10EFFECTSHADERRESOURCEVARIABLE_GETELEMENT ret = new ID3D10EFFECTSHADERRESOURCEVARIABLE_GETELEMENT();
            {
                ulong _ParentId = 0;
                Load(ref _ParentId, _PayloadReader);
                ret.ParentId = (uint)_ParentId;
            }
            {
                ulong _ObjectId = 0;
                Load(ref _ObjectId, _PayloadReader);
                ret.ObjectId = (uint)_ObjectId;
            }
            Load(ref ret.Return, _PayloadReader);
            // Index follows Return in the stream; this order is shared with the matching Encode
            // method.
            Load(ref ret.Index, _PayloadReader);
            return ret;
        }

        /// <summary>
        /// Writes Index after Return so the loader's two reads line up.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSHADERRESOURCEVARIABLE_GETELEMENT(ID3D10EFFECTSHADERRESOURCEVARIABLE_GETELEMENT in_pObject)
        {
            byte[] byteAry = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream _Stream = new System.IO.MemoryStream(byteAry, 0, byteAry.Length);
            System.IO.BinaryWriter _PayloadWriter = new System.IO.BinaryWriter(_Stream);
            {
                ulong _ParentId = in_pObject.ParentId;
                _PayloadWriter.Write(_ParentId);
            }
            {
                ulong _ObjectId = in_pObject.ObjectId;
                _PayloadWriter.Write(_ObjectId);
            }
            {
                _PayloadWriter.Write(in_pObject.Return);
            }
            {
                _PayloadWriter.Write(in_pObject.Index);
            }
            return byteAry;
        }
        /// <summary>
        /// Reads a member index record; Index is the final field and its width comes from its field
        /// type.
        /// </summary>
        public static ID3D10EFFECTSHADERRESOURCEVARIABLE_GETMEMBERBYINDEX LoadID3D10EFFECTSHADERRESOURCEVARIABLE_GETMEMBERBYINDEX(byte[] in_Data)
        {
            System.IO.MemoryStream _Stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader _PayloadReader = new System.IO.BinaryReader(_Stream);
            ID3D10EFFECTSHADERRESOURCEVARIABLE_GETMEMBERBYINDEX ret = new ID3D10EFFECTSHADERRESOURCEVARIABLE_GETMEMBERBYINDEX();
            {
                ulong _ParentId = 0;
                Load(ref _ParentId, _PayloadReader);
                ret.ParentId = (uint)_ParentId;
            }
            {
                ulong _ObjectId = 0;
                Load(ref _ObjectId, _PayloadReader);
                ret.ObjectId = (uint)_ObjectId;
            }
            Load(ref ret.Return, _PayloadReader);
            Load(ref ret.Index, _PayloadReader);
            return ret;
        }

        /// <summary>
        /// Encodes the member index record in the same order its loader reads it.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSHADERRESOURCEVARIABLE_GETMEMBERBYINDEX(ID3D10EFFECTSHADERRESOURCEVARIABLE_GETMEMBERBYINDEX in_pObject)
        {
            byte[] byteAry = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream _Stream = new System.IO.MemoryStream(byteAry, 0, byteAry.Length);
            System.IO.BinaryWriter _PayloadWriter = new System.IO.BinaryWriter(_Stream);
            {
                ulong _ParentId = in_pObject.ParentId;
                _PayloadWriter.Write(_ParentId);
            }
            {
                ulong _ObjectId = in_pObject.ObjectId;
                _PayloadWriter.Write(_ObjectId);
            }
            {
                _PayloadWriter.Write(in_pObject.Return);
            }
            {
                _PayloadWriter.Write(in_pObject.Index);
            }
            return byteAry;
        }
        /// <summary>
        /// Reads the name-lookup record: header, Return, then the length-prefixed name.
        /// </summary>
        public static ID3D10EFFECTSHADERRESOURCEVARIABLE_GETMEMBERBYNAME LoadID3D10EFFECTSHADERRESOURCEVARIABLE_GETMEMBERBYNAME(byte[] in_Data)
        {
            System.IO.MemoryStream _Stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader _PayloadReader = new System.IO.BinaryReader(_Stream);
            ID3D10EFFECTSHADERRESOURCEVARIABLE_GETMEMBERBYNAME ret = new ID3D10EFFECTSHADERRESOURCEVARIABLE_GETMEMBERBYNAME();
            {
                ulong _ParentId = 0;
                Load(ref _ParentId, _PayloadReader);
                ret.ParentId = (uint)_ParentId;
            }
            {
                ulong _ObjectId = 0;
                Load(ref _ObjectId, _PayloadReader);
                ret.ObjectId = (uint)_ObjectId;
            }
            Load(ref ret.Return, _PayloadReader);
            // The name is read last, after Return, with the same three-argument overload used for
            // annotation names.
            Load(ref ret.Name, _PayloadReader, false);
            return ret;
        }

        /// <summary>
        /// Writes the name with a 4-byte length that includes the terminator; "ab" becomes the
        /// prefix 3 followed by three bytes.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSHADERRESOURCEVARIABLE_GETMEMBERBYNAME(ID3D10EFFECTSHADERRESOURCEVARIABLE_GETMEMBERBYNAME in_pObject)
        {
            byte[] byteAry = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream _Stream = new System.IO.MemoryStream(byteAry, 0, byteAry.Length);
            System.IO.BinaryWriter _PayloadWriter = new System.IO.BinaryWriter(_Stream);
            {
                ulong _ParentId = in_pObject.ParentId;
                _PayloadWriter.Write(_ParentId);
            }
            {
                ulong _ObjectId = in_pObject.ObjectId;
                _PayloadWriter.Write(_ObjectId);
            }
            {
                _PayloadWriter.Write(in_pObject.Return);
            }
            {
                // Counting the terminator here keeps the prefix equal to the byte length of the
                // text written next.
                int _VarSize = System.Text.Encoding.ASCII.GetByteCount(in_pObject.Name) + 1;
                _PayloadWriter.Write(_VarSize);
            }
            {
                // The terminator is part of the encoded bytes, not added separately, which keeps
                // the prefix and the text in step.
                byte[] _VarText = System.Text.Encoding.ASCII.GetBytes(in_pObject.Name + "\0");
                _PayloadWriter.Write(_VarText);
            }
            return byteAry;
        }
        /// <summary>
        /// Same layout as the name lookup, but the trailing text field is Semantic.
        /// </summary>
        public static ID3D10EFFECTSHADERRESOURCEVARIABLE_GETMEMBERBYSEMANTIC LoadID3D10EFFECTSHADERRESOURCEVARIABLE_GETMEMBERBYSEMANTIC(byte[] in_Data)
        {
            System.IO.MemoryStream _Stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader _PayloadReader = new System.IO.BinaryReader(_Stream);
            ID3D10EFFECTSHADERRESOURCEVARIABLE_GETMEMBERBYSEMANTIC ret = new ID3D10EFFECTSHADERRESOURCEVARIABLE_GETMEMBERBYSEMANTIC();
            {
                ulong _ParentId = 0;
                Load(ref _ParentId, _PayloadReader);
                ret.ParentId = (uint)_ParentId;
            }
            {
                ulong _ObjectId = 0;
                Load(ref _ObjectId, _PayloadReader);
                ret.ObjectId = (uint)_ObjectId;
            }
            Load(ref ret.Return, _PayloadReader);
            // Semantic is read as length-prefixed text, as the matching Encode method writes it.
            Load(ref ret.Semantic, _PayloadReader, false);
            return ret;
        }

        /// <summary>
        /// Encodes Semantic the same way as names: a 4-byte length including the terminator, then
        /// ASCII bytes ending in zero.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSHADERRESOURCEVARIABLE_GETMEMBERBYSEMANTIC(ID3D10EFFECTSHADERRESOURCEVARIABLE_GETMEMBERBYSEMANTIC in_pObject)
        {
            byte[] byteAry = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream _Stream = new System.IO.MemoryStream(byteAry, 0, byteAry.Length);
            System.IO.BinaryWriter _PayloadWriter = new System.IO.BinaryWriter(_Stream);
            {
                ulong _ParentId = in_pObject.ParentId;
                _PayloadWriter.Write(_ParentId);
            }
            {
                ulong _ObjectId = in_pObject.ObjectId;
                _PayloadWriter.Write(_ObjectId);
            }
            {
                _PayloadWriter.Write(in_pObject.Return);
            }
            {
                // Encoding.GetByteCount throws ArgumentNullException when Semantic is null, before
                // any text is written.
                int _VarSize = System.Text.Encoding.ASCII.GetByteCount(in_pObject.Semantic) + 1;
                _PayloadWriter.Write(_VarSize);
            }
            {
                // Non-ASCII characters in Semantic become '?', so text with such characters does
                // not decode back to the same string.
                byte[] _VarText = System.Text.Encoding.ASCII.GetBytes(in_pObject.Semantic + "\0");
                _PayloadWriter.Write(_VarText);
            }
            return byteAry;
        }
        /// <summary>
        /// Reads the header and Return for the parent constant buffer record; no further fields
        /// follow.
        /// </summary>
        public static ID3D10EFFECTSHADERRESOURCEVARIABLE_GETPARENTCONSTANTBUFFER LoadID3D10EFFECTSHADERRESOURCEVARIABLE_GETPARENTCONSTANTBUFFER(byte[] in_Data)
        {
            System.IO.MemoryStream _Stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader _PayloadReader = new System.IO.BinaryReader(_Stream);
            ID3D10EFFECTSHADERRESOURCEVARIABLE_GETPARENTCONSTANTBUFFER ret = new ID3D10EFFECTSHADERRESOURCEVARIABLE_GETPARENTCONSTANTBUFFER();
            {
                ulong _ParentId = 0;
                Load(ref _ParentId, _PayloadReader);
                ret.ParentId = (uint)_ParentId;
            }
            {
                ulong _ObjectId = 0;
                Load(ref _ObjectId, _PayloadReader);
                ret.ObjectId = (uint)_ObjectId;
            }
            Load(ref ret.Return, _PayloadReader);
            return ret;
        }

        /// <summary>
        /// Writes the parent constant buffer record as two 8-byte ids followed by Return.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSHADERRESOURCEVARIABLE_GETPARENTCONSTANTBUFFER(ID3D10EFFECTSHADERRESOURCEVARIABLE_GETPARENTCONSTANTBUFFER in_pObject)
        {
            byte[] byteAry = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream _Stream = new System.IO.MemoryStream(byteAry, 0, byteAry.Length);
            System.IO.BinaryWriter _PayloadWriter = new System.IO.BinaryWriter(_Stream);
            {
                ulong _ParentId = in_pObject.ParentId;
                _PayloadWriter.Write(_ParentId);
            }
            {
                ulong _ObjectId = in_pObject.ObjectId;
                _PayloadWriter.Write(_ObjectId);
            }
            {
                _PayloadWriter.Write(in_pObject.Return);
            }
            return byteAry;
        }
        /// <summary>
        /// Reads Count, Offset and an optional raw byte block whose length is derived from both,
        /// after the usual header and Return.
        /// </summary>
        public static ID3D10EFFECTSHADERRESOURCEVARIABLE_GETRAWVALUE LoadID3D10EFFECTSHADERRESOURCEVARIABLE_GETRAWVALUE(byte[] in_Data)
        {
            // Stays 0 unless the data flag is set; afterwards it holds the number of bytes passed
            // to LoadArray.
            UInt32 _VarSize = 0;
                System.IO.MemoryStream _Stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader _PayloadReader = new System.IO.BinaryReader(_Stream);
            ID3D10EFFECTSHADERRESOURCEVARIABLE_GETRAWVALUE ret = new ID3D10EFFECTSHADERRESOURCEVARIABLE_GETRAWVALUE();
            {
                ulong _ParentId = 0;
                Load(ref _ParentId, _PayloadReader);
                ret.ParentId = (uint)_ParentId;
            }
            {
                ulong _ObjectId = 0;
                Load(ref _ObjectId, _PayloadReader);
                ret.ObjectId = (uint)_ObjectId;
            }
            Load(ref ret.Return, _PayloadReader);
            // Count is read before Offset, and the encoder writes them in that same order.
            Load(ref ret.Count, _PayloadReader);
            Load(ref ret.Offset, _PayloadReader);
            // A one-byte flag marks whether the raw block follows; when it is false the method
            // returns with pData unset.
            ret.bpDataPtr = _PayloadReader.ReadBoolean();
            if (ret.bpDataPtr) {
                // The block length is Offset + Count, not Count: Offset 4 and Count 12 give 16
                // bytes, so pData also holds the leading Offset bytes. Dividing by sizeof(Byte),
                // which is 1, leaves the value unchanged. Widening both to ulong before adding
                // keeps the sum from wrapping at 32 bits.
                ulong _ElementCount = ((ulong)ret.Offset + (ulong)ret.Count) / (sizeof(Byte));
                // Checks the length against the unread bytes before allocating, so a corrupt Count
                // or Offset throws EndOfStreamException instead of allocating a huge array;
                // needing 16 bytes with 10 left throws.
                if (_ElementCount * sizeof(Byte) > (ulong)(_Stream.Length - _Stream.Position))
                    throw new System.IO.EndOfStreamException();
                // The narrowing cannot lose bits here, because the check above caps the count at
                // the bytes left in an in-memory array, which is below 2^31.
                _VarSize = (UInt32)_ElementCount;
                ret.pData = new Byte[_VarSize];
                // The array is created at its final length first and then filled from the reader.
                LoadArray(ref ret.pData, _VarSize, _PayloadReader);
            }
            return ret;
        }

        /// <summary>
        /// Writes Count, Offset, the flag and, when the flag is set, Offset + Count bytes of pData,
        /// mirroring the loader's layout.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSHADERRESOURCEVARIABLE_GETRAWVALUE(ID3D10EFFECTSHADERRESOURCEVARIABLE_GETRAWVALUE in_pObject)
        {
            byte[] byteAry = new byte[in_pObject.EncodeSize];
            // Holds the block length only when bpDataPtr is set; otherwise no block is written.
            UInt32 _VarSize = 0;
            System.IO.MemoryStream _Stream = new System.IO.MemoryStream(byteAry, 0, byteAry.Length);
            System.IO.BinaryWriter _PayloadWriter = new System.IO.BinaryWriter(_Stream);
            {
                ulong _ParentId = in_pObject.ParentId;
                _PayloadWriter.Write(_ParentId);
            }
            {
                ulong _ObjectId = in_pObject.ObjectId;
                _PayloadWriter.Write(_ObjectId);
            }
            {
                _PayloadWriter.Write(in_pObject.Return);
            }
            {
                // Count and Offset are written before the flag, in the order the loader reads
                // them.
                _PayloadWriter.Write(in_pObject.Count);
            }
            {
                _PayloadWriter.Write(in_pObject.Offset);
            }
            {
                _PayloadWriter.Write(in_pObject.bpDataPtr);
            }
            if (in_pObject.bpDataPtr) {
               // Uses the same Offset + Count formula as the loader, so the decoder reads back
               // exactly as many bytes as EncodeArray is asked to write; Offset 2 and Count 6 give
               // 8.
               _VarSize = (in_pObject.Offset + in_pObject.Count) / (sizeof(Byte));
               EncodeArray( _PayloadWriter, in_pObject.pData, _VarSize);
            }
            return byteAry;
        }
        /// <summary>
        /// Reads the header, Return and one resource id, which uses the same 8-byte,
        /// narrowed-to-uint form as ParentId and ObjectId.
        /// </summary>
        public static ID3D10EFFECTSHADERRESOURCEVARIABLE_GETRESOURCE LoadID3D10EFFECTSHADERRESOURCEVARIABLE_GETRESOURCE(byte[] in_Data)
        {
            System.IO.MemoryStream _Stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader _PayloadReader = new System.IO.BinaryReader(_Stream);
            ID3D10EFFECTSHADERRESOURCEVARIABLE_GETRESOURCE ret = new ID3D10EFFECTSHADERRESOURCEVARIABLE_GETRESOURCE();
            {
                ulong _ParentId = 0;
                Load(ref _ParentId, _PayloadReader);
                ret.ParentId = (uint)_ParentId;
            }
            {
                ulong _ObjectId = 0;
                Load(ref _ObjectId, _PayloadReader);
                ret.ObjectId = (uint)_ObjectId;
            }
            Load(ref ret.Return, _PayloadReader);
            {
                // ppResource takes 8 bytes on the wire; the cast to uint keeps the low 32 bits.
                ulong _ppResource = 0;
                Load(ref _ppResource, _PayloadReader);
                ret.ppResource = (uint)_ppResource;
            }
            return ret;
        }

        /// <summary>
        /// Writes the resource id after Return as an 8-byte value, zero-extended from its uint
        /// field.
        /// </summary>
        public static byte[] EncodeID3D10EFFECTSHADERRESOURCEVARIABLE_GETRESOURCE(ID3D10EFFECTSHADERRESOURCEVARIABLE_GETRESOURCE in_pObject)
        {
            byte[] byteAry = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream _Stream = new System.IO.MemoryStream(byteAry, 0, byteAry.Length);
            System.IO.BinaryWriter _PayloadWriter = new System.IO.BinaryWriter(_Stream);
            {
                ulong _ParentId = in_pObject.ParentId;
                _PayloadWriter.Write(_ParentId);
            }
            {
                ulong _ObjectId = in_pObject.ObjectId;
                _PayloadWriter.Write(_ObjectId);
            }
            {
                _PayloadWriter.Write(in_pObject.Return);
            }
            {
                // Widening to ulong keeps the width at 8 bytes, so the loader's ulong read stays
                // aligned with this write.
                ulong _ppResource = in_pObject.ppResource;
                _PayloadWriter.Write(_ppResource);
            }
            return byteAry;
        }
        /// <summary>
        /// Reads Count, Offset and an optional array of 64-bit resource values whose length is
        /// derived from Count alone, after the header and Return.
        /// </summary>
        public static ID3D10EFFECTSHADERRESOURCEVARIABLE_GETRESOURCEARRAY LoadID3D10EFFECTSHADERRESOURCEVARIABLE_GETRESOURCEARRAY(byte[] in_Data)
        {
            // Stays 0 unless the array flag is set, then holds the number of UInt64 elements read.
            UInt32 _VarSize = 0;
            System.IO.MemoryStream _Stream = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader _PayloadReader = new System.IO.BinaryReader(_Stream);
            ID3D10EFFECTSHADERRESOURCEVARIABLE_GETRESOURCEARRAY ret = new ID3D10EFFECTSHADERRESOURCEVARIABLE_GETRESOURCEARRAY();
            {
                ulong _ParentId = 0;
                Load(ref _ParentId, _PayloadReader);
                ret.ParentId = (uint)_ParentId;
            }
            {
                ulong _ObjectId = 0;
                Load(ref _ObjectId, _PayloadReader);
                ret.ObjectId = (uint)_ObjectId;
            }
            Load(ref ret.Return, _PayloadReader);
            Load(ref ret.Count, _PayloadReader);
            // Offset is read and stored but does not affect the array length below.
            Load(ref ret.Offset, _PayloadReader);
            // One byte decides whether the array follows; when it is zero the method returns
            // without reading further.
            ret.bppResourcesPtr = _PayloadReader.ReadBoolean();
            if (ret.bppResourcesPtr) {
                // The element count is 4 * Count / 8 with integer division: Count 6 gives 3
                // elements and Count 5 gives 2. The 4UL literal makes the multiplication 64-bit,
                // so a Count near the uint limit does not overflow.
                ulong _ElementCount = 4UL * (ulong)ret.Count / 8;
                // Compares the element count with the bytes still unread and throws
                // EndOfStreamException before allocating when the count is larger.
                if (_ElementCount > (ulong)(_Stream.Length - _Stream.Position))
                    throw new System.IO.EndOfStreamException();
                // The count is bounded by the unread bytes of an in-memory array, so it fits in
                // UInt32 without loss.
                _VarSize = (UInt32)_ElementCount;
                // The array is sized in elements, not bytes, and LoadArray then fills it from the
                // reader.
                ret.ppResources = new UInt64[_VarSize];
                LoadArray(ref ret.ppResources, _VarSize, _PayloadReader);
            }
            return ret;
        }
    }
}
