/*
 * Converts recorded shader-reflection call records between byte arrays and objects, with one Load
 * and one Encode method per call kind. Every record starts with the same header: ParentId and
 * ObjectId, each stored as 8 bytes, then Return, then the call's own arguments in a fixed order.
 * Load wraps the input in a BinaryReader and fills a new object field by field. Encode allocates
 * EncodeSize bytes and writes the same fields in the same order, so each pair has to change
 * together. Optional out values follow a one-byte presence flag and are read or written only when
 * that flag is true.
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
        /// Reads the header followed by Index. Reading stops after Index, so any extra bytes after
        /// it are ignored. An array too short for these fields makes the reader throw
        /// EndOfStreamException partway through.
        /// </summary>
        public static DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETCONSTANTBUFFERBYINDEX LoadID3D10SHADERREFLECTION1_GETCONSTANTBUFFERBYINDEX(byte[] in_Data)
        {
            // The stream reads in_Data in place, starting at offset 0. No copy of the caller's
            // array is made.
            MemoryStream ms = new MemoryStream(in_Data);
            BinaryReader br = new BinaryReader(ms);

            DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETCONSTANTBUFFERBYINDEX outdata = new DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETCONSTANTBUFFERBYINDEX();

            // Both IDs are stored as 8-byte values, but the object keeps only 32 bits. The casts
            // below drop the upper half, so a stored 0x100000005 loads as 5. temp is reused for
            // the second read because Load overwrites it.
            ulong temp = 0;
            Load(ref temp, br);
            outdata.ParentId = (UInt32)temp;
            Load(ref temp, br);
            outdata.ObjectId = (UInt32)temp;
            // Return and Index are read through the Load overload that matches each field's type.
            // The order has to stay the same as the bw.Write calls in the encoder.
            Load(ref outdata.Return, br);
            Load(ref outdata.Index, br);
            return outdata;
        }
        /// <summary>
        /// Writes the layout that the matching Load reads. The buffer length comes from EncodeSize,
        /// not from the bytes actually written. A MemoryStream built on an array cannot grow, so a
        /// size that is too small makes a write throw NotSupportedException. A size that is too
        /// large leaves zero bytes at the end of the result.
        /// </summary>
        public static byte[] EncodeID3D10SHADERREFLECTION1_GETCONSTANTBUFFERBYINDEX(DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETCONSTANTBUFFERBYINDEX in_pObject)
        {
            byte[] outdata = new byte[in_pObject.EncodeSize];
            // Writes land directly in outdata. That is why returning the array, with no copy or
            // flush, gives the encoded bytes.
            MemoryStream ms = new MemoryStream(outdata);
            BinaryWriter bw = new BinaryWriter(ms);

            // Widening to UInt64 makes BinaryWriter emit 8 little-endian bytes per ID. With
            // ParentId 7 and ObjectId 12, bytes 0 to 7 hold 7, bytes 8 to 15 hold 12, and Return
            // starts at offset 16.
            UInt64 temp = in_pObject.ParentId;
            bw.Write(temp);
            temp = in_pObject.ObjectId;
            bw.Write(temp);
            bw.Write(in_pObject.Return);
            bw.Write(in_pObject.Index);
            return outdata;
        }
        /// <summary>
        /// Reads the header and then a name through the three-argument Load overload. The name is
        /// the last field, and it pairs with the length-prefixed ASCII name that the encoder below
        /// writes.
        /// </summary>
        public static DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETCONSTANTBUFFERBYNAME LoadID3D10SHADERREFLECTION1_GETCONSTANTBUFFERBYNAME(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data);
            BinaryReader br = new BinaryReader(ms);

            DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETCONSTANTBUFFERBYNAME outdata = new DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETCONSTANTBUFFERBYNAME();

            ulong temp = 0;
            Load(ref temp, br);
            outdata.ParentId = (UInt32)temp;
            Load(ref temp, br);
            outdata.ObjectId = (UInt32)temp;
            Load(ref outdata.Return, br);
            Load(ref outdata.Name, br, false);
            return outdata;
        }
        /// <summary>
        /// If Name is null, Encoding.ASCII.GetByteCount throws ArgumentNullException after the
        /// header and Return are already in the buffer.
        /// </summary>
        public static byte[] EncodeID3D10SHADERREFLECTION1_GETCONSTANTBUFFERBYNAME(DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETCONSTANTBUFFERBYNAME in_pObject)
        {
            byte[] outdata = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(outdata);
            BinaryWriter bw = new BinaryWriter(ms);

            UInt64 temp = in_pObject.ParentId;
            bw.Write(temp);
            temp = in_pObject.ObjectId;
            bw.Write(temp);
            bw.Write(in_pObject.Return);
            // The length prefix is a 4-byte Int32 equal to the ASCII byte count plus one. The
            // ASCII bytes and a zero follow it. For example, the name "cb0" writes the prefix 4
            // and then 3 bytes and a zero. EncodeSize has to account for the 4-byte prefix and the written
            // bytes.
            bw.Write(Encoding.ASCII.GetByteCount(in_pObject.Name) + 1);
            // Appending "\0" before encoding puts the terminator inside the array, so the array
            // length equals the prefix just written. ASCII encoding turns each non-ASCII character
            // into '?', one byte each, so the count and the bytes stay in step.
            bw.Write(Encoding.ASCII.GetBytes(in_pObject.Name + "\0"));
            return outdata;
        }
        /// <summary>
        /// Reads the header, a presence flag, and pCount only when the flag is set. When the flag
        /// byte is 0, pCount is not read and keeps the value the new object was built with.
        /// </summary>
        public static DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETCONVERSIONINSTRUCTIONCOUNT LoadID3D10SHADERREFLECTION1_GETCONVERSIONINSTRUCTIONCOUNT(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data);
            BinaryReader br = new BinaryReader(ms);

            DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETCONVERSIONINSTRUCTIONCOUNT outdata = new DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETCONVERSIONINSTRUCTIONCOUNT();

            ulong temp = 0;
            Load(ref temp, br);
            outdata.ParentId = (UInt32)temp;
            Load(ref temp, br);
            outdata.ObjectId = (UInt32)temp;
            Load(ref outdata.Return, br);
            // ReadBoolean consumes one byte and treats any nonzero value as true. A flag byte of 2
            // therefore also causes pCount to be read.
            outdata.bpCountPtr = br.ReadBoolean();
            if(outdata.bpCountPtr)
            {
                Load(ref outdata.pCount, br);
            }
            return outdata;
        }
        /// <summary>
        /// Mirrors the loader: the flag byte comes first, then pCount only when the flag is true.
        /// EncodeSize has to include pCount's bytes whenever bpCountPtr is set.
        /// </summary>
        public static byte[] EncodeID3D10SHADERREFLECTION1_GETCONVERSIONINSTRUCTIONCOUNT(DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETCONVERSIONINSTRUCTIONCOUNT in_pObject)
        {
            byte[] outdata = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(outdata);
            BinaryWriter bw = new BinaryWriter(ms);

            UInt64 temp = in_pObject.ParentId;
            bw.Write(temp);
            temp = in_pObject.ObjectId;
            bw.Write(temp);
            bw.Write(in_pObject.Return);
            // A bool is written as a single byte, 1 for true and 0 for false, which matches the
            // ReadBoolean in the loader.
            bw.Write(in_pObject.bpCountPtr);
            if(in_pObject.bpCountPtr)
            {
                bw.Write(in_pObject.pCount);
            }
            return outdata;
        }
        /// <summary>
        /// Uses the same flag pattern, but the optional value is a whole shader description.
        /// LoadD3D10_SHADER_DESC parses it from the same reader, starting at the byte right after
        /// the flag.
        /// </summary>
        public static DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETDESC LoadID3D10SHADERREFLECTION1_GETDESC(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data);
            BinaryReader br = new BinaryReader(ms);

            DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETDESC outdata = new DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETDESC();

            ulong temp = 0;
            Load(ref temp, br);
            outdata.ParentId = (UInt32)temp;
            Load(ref temp, br);
            outdata.ObjectId = (UInt32)temp;
            Load(ref outdata.Return, br);
            outdata.bpDescPtr = br.ReadBoolean();
            if(outdata.bpDescPtr)
            {
                // The helper shares br, so whatever it reads advances the position for anything
                // read after it.
                outdata.pDesc = LoadD3D10_SHADER_DESC(br);
            }
            return outdata;
        }
        /// <summary>
        /// Writes the header, the flag, and, only when the flag is true, the shader description
        /// through EncodeD3D10_SHADER_DESC.
        /// </summary>
        public static byte[] EncodeID3D10SHADERREFLECTION1_GETDESC(DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETDESC in_pObject)
        {
            byte[] outdata = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(outdata);
            BinaryWriter bw = new BinaryWriter(ms);

            UInt64 temp = in_pObject.ParentId;
            bw.Write(temp);
            temp = in_pObject.ObjectId;
            bw.Write(temp);
            bw.Write(in_pObject.Return);
            bw.Write(in_pObject.bpDescPtr);
            if(in_pObject.bpDescPtr)
            {
                // The description goes into the same writer, so its bytes follow the flag
                // directly. When the flag is false, the record ends at the flag byte.
                EncodeD3D10_SHADER_DESC(bw, in_pObject.pDesc);
            }
            return outdata;
        }
        /// <summary>
        /// Reads the optional primitive as a raw 32-bit value and casts it to D3D_PRIMITIVE. The
        /// cast does not check the value against the enum's named members, so an unknown value
        /// passes through unchanged.
        /// </summary>
        public static DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETGSINPUTPRIMITIVE LoadID3D10SHADERREFLECTION1_GETGSINPUTPRIMITIVE(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data);
            BinaryReader br = new BinaryReader(ms);

            DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETGSINPUTPRIMITIVE outdata = new DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETGSINPUTPRIMITIVE();

            ulong temp = 0;
            Load(ref temp, br);
            outdata.ParentId = (UInt32)temp;
            Load(ref temp, br);
            outdata.ObjectId = (UInt32)temp;
            Load(ref outdata.Return, br);
            outdata.bpPrimPtr = br.ReadBoolean();
            if(outdata.bpPrimPtr)
            {
                outdata.pPrim = (DX10PayloadLoader.D3D_PRIMITIVE)br.ReadUInt32();
            }
            return outdata;
        }
        public static byte[] EncodeID3D10SHADERREFLECTION1_GETGSINPUTPRIMITIVE(DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETGSINPUTPRIMITIVE in_pObject)
        {
            byte[] outdata = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(outdata);
            BinaryWriter bw = new BinaryWriter(ms);

            UInt64 temp = in_pObject.ParentId;
            bw.Write(temp);
            temp = in_pObject.ObjectId;
            bw.Write(temp);
            bw.Write(in_pObject.Return);
            bw.Write(in_pObject.bpPrimPtr);
            if(in_pObject.bpPrimPtr)
            {
                // Casting to UInt32 fixes the field at 4 bytes whatever the enum's declared
                // underlying type is. This matches the ReadUInt32 in the loader.
                bw.Write((UInt32)in_pObject.pPrim);
            }
            return outdata;
        }
        /// <summary>
        /// Reads the header, ParameterIndex, the flag, and an optional signature parameter
        /// description. ParameterIndex comes before the flag, so swapping that order on only one
        /// side shifts every later byte.
        /// </summary>
        public static DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETINPUTPARAMETERDESC LoadID3D10SHADERREFLECTION1_GETINPUTPARAMETERDESC(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data);
            BinaryReader br = new BinaryReader(ms);

            DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETINPUTPARAMETERDESC outdata = new DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETINPUTPARAMETERDESC();

            ulong temp = 0;
            Load(ref temp, br);
            outdata.ParentId = (UInt32)temp;
            Load(ref temp, br);
            outdata.ObjectId = (UInt32)temp;
            Load(ref outdata.Return, br);
            Load(ref outdata.ParameterIndex, br);
            outdata.bpDescPtr = br.ReadBoolean();
            if(outdata.bpDescPtr)
            {
                outdata.pDesc = LoadD3D10_SIGNATURE_PARAMETER_DESC(br);
            }
            return outdata;
        }
        /// <summary>
        /// Writes ParameterIndex before the flag, in the order the loader expects. The description
        /// goes through EncodeD3D10_SIGNATURE_PARAMETER_DESC only when the flag is set.
        /// </summary>
        public static byte[] EncodeID3D10SHADERREFLECTION1_GETINPUTPARAMETERDESC(DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETINPUTPARAMETERDESC in_pObject)
        {
            byte[] outdata = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(outdata);
            BinaryWriter bw = new BinaryWriter(ms);

            UInt64 temp = in_pObject.ParentId;
            bw.Write(temp);
            temp = in_pObject.ObjectId;
            bw.Write(temp);
            bw.Write(in_pObject.Return);
            bw.Write(in_pObject.ParameterIndex);
            bw.Write(in_pObject.bpDescPtr);
            if(in_pObject.bpDescPtr)
            {
                EncodeD3D10_SIGNATURE_PARAMETER_DESC(bw, in_pObject.pDesc);
            }
            return outdata;
        }
        /// <summary>
        /// Uses the same byte layout as the conversion instruction count record: the header, a
        /// flag, and an optional pCount.
        /// </summary>
        public static DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETMOVCINSTRUCTIONCOUNT LoadID3D10SHADERREFLECTION1_GETMOVCINSTRUCTIONCOUNT(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data);
            BinaryReader br = new BinaryReader(ms);

            DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETMOVCINSTRUCTIONCOUNT outdata = new DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETMOVCINSTRUCTIONCOUNT();

            ulong temp = 0;
            Load(ref temp, br);
            outdata.ParentId = (UInt32)temp;
            Load(ref temp, br);
            outdata.ObjectId = (UInt32)temp;
            Load(ref outdata.Return, br);
            outdata.bpCountPtr = br.ReadBoolean();
            if(outdata.bpCountPtr)
            {
                Load(ref outdata.pCount, br);
            }
            return outdata;
        }
        /// <summary>
        /// Same as the conversion count encoder. EncodeSize has to cover pCount only when
        /// bpCountPtr is true.
        /// </summary>
        public static byte[] EncodeID3D10SHADERREFLECTION1_GETMOVCINSTRUCTIONCOUNT(DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETMOVCINSTRUCTIONCOUNT in_pObject)
        {
            byte[] outdata = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(outdata);
            BinaryWriter bw = new BinaryWriter(ms);

            UInt64 temp = in_pObject.ParentId;
            bw.Write(temp);
            temp = in_pObject.ObjectId;
            bw.Write(temp);
            bw.Write(in_pObject.Return);
            bw.Write(in_pObject.bpCountPtr);
            if(in_pObject.bpCountPtr)
            {
                bw.Write(in_pObject.pCount);
            }
            return outdata;
        }
        /// <summary>
        /// Another count record with the header, a flag, and an optional pCount, read exactly like
        /// the other two count records.
        /// </summary>
        public static DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETMOVINSTRUCTIONCOUNT LoadID3D10SHADERREFLECTION1_GETMOVINSTRUCTIONCOUNT(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data);
            BinaryReader br = new BinaryReader(ms);

            DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETMOVINSTRUCTIONCOUNT outdata = new DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETMOVINSTRUCTIONCOUNT();

            ulong temp = 0;
            Load(ref temp, br);
            outdata.ParentId = (UInt32)temp;
            Load(ref temp, br);
            outdata.ObjectId = (UInt32)temp;
            Load(ref outdata.Return, br);
            outdata.bpCountPtr = br.ReadBoolean();
            if(outdata.bpCountPtr)
            {
                Load(ref outdata.pCount, br);
            }
            return outdata;
        }
        /// <summary>
        /// Writes the header, the flag, and pCount when the flag is set. This is the inverse of the
        /// loader above.
        /// </summary>
        public static byte[] EncodeID3D10SHADERREFLECTION1_GETMOVINSTRUCTIONCOUNT(DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETMOVINSTRUCTIONCOUNT in_pObject)
        {
            byte[] outdata = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(outdata);
            BinaryWriter bw = new BinaryWriter(ms);

            UInt64 temp = in_pObject.ParentId;
            bw.Write(temp);
            temp = in_pObject.ObjectId;
            bw.Write(temp);
            bw.Write(in_pObject.Return);
            bw.Write(in_pObject.bpCountPtr);
            if(in_pObject.bpCountPtr)
            {
                bw.Write(in_pObject.pCount);
            }
            return outdata;
        }
        /// <summary>
        /// Uses the same byte layout as the input parameter record. The same signature description
        /// helpers read the optional value, and only the record type differs.
        /// </summary>
        public static DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETOUTPUTPARAMETERDESC LoadID3D10SHADERREFLECTION1_GETOUTPUTPARAMETERDESC(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data);
            BinaryReader br = new BinaryReader(ms);

            DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETOUTPUTPARAMETERDESC outdata = new DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETOUTPUTPARAMETERDESC();

            ulong temp = 0;
            Load(ref temp, br);
            outdata.ParentId = (UInt32)temp;
            Load(ref temp, br);
            outdata.ObjectId = (UInt32)temp;
            Load(ref outdata.Return, br);
            Load(ref outdata.ParameterIndex, br);
            outdata.bpDescPtr = br.ReadBoolean();
            if(outdata.bpDescPtr)
            {
                outdata.pDesc = LoadD3D10_SIGNATURE_PARAMETER_DESC(br);
            }
            return outdata;
        }
        /// <summary>
        /// Writes ParameterIndex, the flag, and the optional description in that order, matching
        /// the output parameter loader.
        /// </summary>
        public static byte[] EncodeID3D10SHADERREFLECTION1_GETOUTPUTPARAMETERDESC(DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETOUTPUTPARAMETERDESC in_pObject)
        {
            byte[] outdata = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(outdata);
            BinaryWriter bw = new BinaryWriter(ms);

            UInt64 temp = in_pObject.ParentId;
            bw.Write(temp);
            temp = in_pObject.ObjectId;
            bw.Write(temp);
            bw.Write(in_pObject.Return);
            bw.Write(in_pObject.ParameterIndex);
            bw.Write(in_pObject.bpDescPtr);
            if(in_pObject.bpDescPtr)
            {
                EncodeD3D10_SIGNATURE_PARAMETER_DESC(bw, in_pObject.pDesc);
            }
            return outdata;
        }
        /// <summary>
        /// Reads the header, ResourceIndex, the flag, and an optional binding description parsed by
        /// LoadD3D10_SHADER_INPUT_BIND_DESC from the shared reader.
        /// </summary>
        public static DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETRESOURCEBINDINGDESC LoadID3D10SHADERREFLECTION1_GETRESOURCEBINDINGDESC(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data);
            BinaryReader br = new BinaryReader(ms);

            DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETRESOURCEBINDINGDESC outdata = new DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETRESOURCEBINDINGDESC();

            ulong temp = 0;
            Load(ref temp, br);
            outdata.ParentId = (UInt32)temp;
            Load(ref temp, br);
            outdata.ObjectId = (UInt32)temp;
            Load(ref outdata.Return, br);
            Load(ref outdata.ResourceIndex, br);
            outdata.bpDescPtr = br.ReadBoolean();
            if(outdata.bpDescPtr)
            {
                outdata.pDesc = LoadD3D10_SHADER_INPUT_BIND_DESC(br);
            }
            return outdata;
        }
        /// <summary>
        /// Writes ResourceIndex before the flag. The binding description is written only when
        /// bpDescPtr is true, so without it the record ends at the flag byte.
        /// </summary>
        public static byte[] EncodeID3D10SHADERREFLECTION1_GETRESOURCEBINDINGDESC(DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETRESOURCEBINDINGDESC in_pObject)
        {
            byte[] outdata = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(outdata);
            BinaryWriter bw = new BinaryWriter(ms);

            UInt64 temp = in_pObject.ParentId;
            bw.Write(temp);
            temp = in_pObject.ObjectId;
            bw.Write(temp);
            bw.Write(in_pObject.Return);
            bw.Write(in_pObject.ResourceIndex);
            bw.Write(in_pObject.bpDescPtr);
            if(in_pObject.bpDescPtr)
            {
                EncodeD3D10_SHADER_INPUT_BIND_DESC(bw, in_pObject.pDesc);
            }
            return outdata;
        }
        /// <summary>
        /// Combines the name layout with an optional description. The flag is read from wherever
        /// the name's bytes end, so the name reader has to consume the prefix, the ASCII bytes and
        /// the trailing zero for the flag to line up.
        /// </summary>
        public static DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETRESOURCEBINDINGDESCBYNAME LoadID3D10SHADERREFLECTION1_GETRESOURCEBINDINGDESCBYNAME(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data);
            BinaryReader br = new BinaryReader(ms);

            DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETRESOURCEBINDINGDESCBYNAME outdata = new DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETRESOURCEBINDINGDESCBYNAME();

            ulong temp = 0;
            Load(ref temp, br);
            outdata.ParentId = (UInt32)temp;
            Load(ref temp, br);
            outdata.ObjectId = (UInt32)temp;
            Load(ref outdata.Return, br);
            // The name is read before the flag, in the same order the encoder writes them.
            Load(ref outdata.Name, br, false);
            outdata.bpDescPtr = br.ReadBoolean();
            if(outdata.bpDescPtr)
            {
                outdata.pDesc = LoadD3D10_SHADER_INPUT_BIND_DESC(br);
            }
            return outdata;
        }
        /// <summary>
        /// Writes the header, the length-prefixed name, the flag, and the optional binding
        /// description. EncodeSize therefore depends on both the name's length and the flag.
        /// </summary>
        public static byte[] EncodeID3D10SHADERREFLECTION1_GETRESOURCEBINDINGDESCBYNAME(DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETRESOURCEBINDINGDESCBYNAME in_pObject)
        {
            byte[] outdata = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(outdata);
            BinaryWriter bw = new BinaryWriter(ms);

            UInt64 temp = in_pObject.ParentId;
            bw.Write(temp);
            temp = in_pObject.ObjectId;
            bw.Write(temp);
            bw.Write(in_pObject.Return);
            // This is the same prefix rule as the other by-name calls: byte count plus one,
            // followed by the ASCII bytes and a zero. The presence flag starts right after the last name
            // byte.
            bw.Write(Encoding.ASCII.GetByteCount(in_pObject.Name) + 1);
            bw.Write(Encoding.ASCII.GetBytes(in_pObject.Name + "\0"));
            bw.Write(in_pObject.bpDescPtr);
            if(in_pObject.bpDescPtr)
            {
                EncodeD3D10_SHADER_INPUT_BIND_DESC(bw, in_pObject.pDesc);
            }
            return outdata;
        }
        /// <summary>
        /// Reads the header and a name only, laid out like the constant buffer by-name record.
        /// </summary>
        public static DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETVARIABLEBYNAME LoadID3D10SHADERREFLECTION1_GETVARIABLEBYNAME(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data);
            BinaryReader br = new BinaryReader(ms);

            DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETVARIABLEBYNAME outdata = new DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETVARIABLEBYNAME();

            ulong temp = 0;
            Load(ref temp, br);
            outdata.ParentId = (UInt32)temp;
            Load(ref temp, br);
            outdata.ObjectId = (UInt32)temp;
            Load(ref outdata.Return, br);
            Load(ref outdata.Name, br, false);
            return outdata;
        }
        /// <summary>
        /// The name is the final field. EncodeSize for this record is the 16 header bytes, plus
        /// Return, plus the 4-byte prefix, plus the name's length plus one.
        /// </summary>
        public static byte[] EncodeID3D10SHADERREFLECTION1_GETVARIABLEBYNAME(DX10PayloadLoader.ID3D10SHADERREFLECTION1_GETVARIABLEBYNAME in_pObject)
        {
            byte[] outdata = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(outdata);
            BinaryWriter bw = new BinaryWriter(ms);

            UInt64 temp = in_pObject.ParentId;
            bw.Write(temp);
            temp = in_pObject.ObjectId;
            bw.Write(temp);
            bw.Write(in_pObject.Return);
            // The prefix counts the terminating zero written on the next line. For the name "g" it
            // is 2, followed by two bytes.
            bw.Write(Encoding.ASCII.GetByteCount(in_pObject.Name) + 1);
            bw.Write(Encoding.ASCII.GetBytes(in_pObject.Name + "\0"));
            return outdata;
        }
        /// <summary>
        /// pbLevel9Shader is read only when the flag is set. The flag and the value are separate
        /// fields, so a present value of false is distinct from an absent one.
        /// </summary>
        public static DX10PayloadLoader.ID3D10SHADERREFLECTION1_ISLEVEL9SHADER LoadID3D10SHADERREFLECTION1_ISLEVEL9SHADER(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data);
            BinaryReader br = new BinaryReader(ms);

            DX10PayloadLoader.ID3D10SHADERREFLECTION1_ISLEVEL9SHADER outdata = new DX10PayloadLoader.ID3D10SHADERREFLECTION1_ISLEVEL9SHADER();

            ulong temp = 0;
            Load(ref temp, br);
            outdata.ParentId = (UInt32)temp;
            Load(ref temp, br);
            outdata.ObjectId = (UInt32)temp;
            Load(ref outdata.Return, br);
            outdata.bpbLevel9ShaderPtr = br.ReadBoolean();
            if(outdata.bpbLevel9ShaderPtr)
            {
                Load(ref outdata.pbLevel9Shader, br);
            }
            return outdata;
        }
        /// <summary>
        /// Writes the flag and then pbLevel9Shader only when the flag is true. This keeps the
        /// present-false and absent cases apart in the bytes.
        /// </summary>
        public static byte[] EncodeID3D10SHADERREFLECTION1_ISLEVEL9SHADER(DX10PayloadLoader.ID3D10SHADERREFLECTION1_ISLEVEL9SHADER in_pObject)
        {
            byte[] outdata = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(outdata);
            BinaryWriter bw = new BinaryWriter(ms);

            UInt64 temp = in_pObject.ParentId;
            bw.Write(temp);
            temp = in_pObject.ObjectId;
            bw.Write(temp);
            bw.Write(in_pObject.Return);
            bw.Write(in_pObject.bpbLevel9ShaderPtr);
            if(in_pObject.bpbLevel9ShaderPtr)
            {
                bw.Write(in_pObject.pbLevel9Shader);
            }
            return outdata;
        }
        /// <summary>
        /// Uses the same flag-then-optional-value pattern as the level 9 check, applied to
        /// pbSampleFrequency.
        /// </summary>
        public static DX10PayloadLoader.ID3D10SHADERREFLECTION1_ISSAMPLEFREQUENCYSHADER LoadID3D10SHADERREFLECTION1_ISSAMPLEFREQUENCYSHADER(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data);
            BinaryReader br = new BinaryReader(ms);

            DX10PayloadLoader.ID3D10SHADERREFLECTION1_ISSAMPLEFREQUENCYSHADER outdata = new DX10PayloadLoader.ID3D10SHADERREFLECTION1_ISSAMPLEFREQUENCYSHADER();

            ulong temp = 0;
            Load(ref temp, br);
            outdata.ParentId = (UInt32)temp;
            Load(ref temp, br);
            outdata.ObjectId = (UInt32)temp;
            Load(ref outdata.Return, br);
            outdata.bpbSampleFrequencyPtr = br.ReadBoolean();
            if(outdata.bpbSampleFrequencyPtr)
            {
                Load(ref outdata.pbSampleFrequency, br);
            }
            return outdata;
        }
        /// <summary>
        /// Writes pbSampleFrequency only when its flag is set, mirroring the loader.
        /// </summary>
        public static byte[] EncodeID3D10SHADERREFLECTION1_ISSAMPLEFREQUENCYSHADER(DX10PayloadLoader.ID3D10SHADERREFLECTION1_ISSAMPLEFREQUENCYSHADER in_pObject)
        {
            byte[] outdata = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(outdata);
            BinaryWriter bw = new BinaryWriter(ms);

            UInt64 temp = in_pObject.ParentId;
            bw.Write(temp);
            temp = in_pObject.ObjectId;
            bw.Write(temp);
            bw.Write(in_pObject.Return);
            bw.Write(in_pObject.bpbSampleFrequencyPtr);
            if(in_pObject.bpbSampleFrequencyPtr)
            {
                bw.Write(in_pObject.pbSampleFrequency);
            }
            return outdata;
        }
        /// <summary>
        /// The interface GUID sits between Return and the flag and is always present. Only ppv is
        /// optional.
        /// </summary>
        public static DX10PayloadLoader.ID3D10SHADERREFLECTION1_QUERYINTERFACE LoadID3D10SHADERREFLECTION1_QUERYINTERFACE(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data);
            BinaryReader br = new BinaryReader(ms);

            DX10PayloadLoader.ID3D10SHADERREFLECTION1_QUERYINTERFACE outdata = new DX10PayloadLoader.ID3D10SHADERREFLECTION1_QUERYINTERFACE();

            ulong temp = 0;
            Load(ref temp, br);
            outdata.ParentId = (UInt32)temp;
            Load(ref temp, br);
            outdata.ObjectId = (UInt32)temp;
            Load(ref outdata.Return, br);
            // LoadGUID reads from br and leaves the position just after the GUID. It has to
            // consume exactly what EncodeGUID writes for the following flag to be read at the
            // right offset.
            outdata.iid = LoadGUID(br);
            outdata.bppvPtr = br.ReadBoolean();
            if(outdata.bppvPtr)
            {
                Load(ref outdata.ppv, br);
            }
            return outdata;
        }
        /// <summary>
        /// Writes the header, the GUID, the flag, and ppv only when the flag is true.
        /// </summary>
        public static byte[] EncodeID3D10SHADERREFLECTION1_QUERYINTERFACE(DX10PayloadLoader.ID3D10SHADERREFLECTION1_QUERYINTERFACE in_pObject)
        {
            byte[] outdata = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(outdata);
            BinaryWriter bw = new BinaryWriter(ms);

            UInt64 temp = in_pObject.ParentId;
            bw.Write(temp);
            temp = in_pObject.ObjectId;
            bw.Write(temp);
            bw.Write(in_pObject.Return);
            // The GUID is written unconditionally, so EncodeSize always includes it, whether or
            // not ppv follows.
            EncodeGUID(bw, in_pObject.iid);
            bw.Write(in_pObject.bppvPtr);
            if(in_pObject.bppvPtr)
            {
                bw.Write(in_pObject.ppv);
            }
            return outdata;
        }
        /// <summary>
        /// Release records carry only the header and Return. Any bytes after Return are left
        /// unread.
        /// </summary>
        public static DX10PayloadLoader.ID3D10SHADERREFLECTION1_RELEASE LoadID3D10SHADERREFLECTION1_RELEASE(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data);
            BinaryReader br = new BinaryReader(ms);

            DX10PayloadLoader.ID3D10SHADERREFLECTION1_RELEASE outdata = new DX10PayloadLoader.ID3D10SHADERREFLECTION1_RELEASE();

            ulong temp = 0;
            Load(ref temp, br);
            outdata.ParentId = (UInt32)temp;
            Load(ref temp, br);
            outdata.ObjectId = (UInt32)temp;
            Load(ref outdata.Return, br);
            return outdata;
        }
        /// <summary>
        /// The record is the 16 header bytes plus Return. An EncodeSize larger than that leaves
        /// trailing zero bytes.
        /// </summary>
        public static byte[] EncodeID3D10SHADERREFLECTION1_RELEASE(DX10PayloadLoader.ID3D10SHADERREFLECTION1_RELEASE in_pObject)
        {
            byte[] outdata = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(outdata);
            BinaryWriter bw = new BinaryWriter(ms);

            UInt64 temp = in_pObject.ParentId;
            bw.Write(temp);
            temp = in_pObject.ObjectId;
            bw.Write(temp);
            bw.Write(in_pObject.Return);
            return outdata;
        }
        /// <summary>
        /// Reads the header, the flag, and an optional constant buffer description parsed by
        /// LoadD3D10_SHADER_BUFFER_DESC from the same reader.
        /// </summary>
        public static DX10PayloadLoader.ID3D10SHADERREFLECTIONCONSTANTBUFFER_GETDESC LoadID3D10SHADERREFLECTIONCONSTANTBUFFER_GETDESC(byte[] in_Data)
        {
            MemoryStream ms = new MemoryStream(in_Data);
            BinaryReader br = new BinaryReader(ms);

            DX10PayloadLoader.ID3D10SHADERREFLECTIONCONSTANTBUFFER_GETDESC outdata = new DX10PayloadLoader.ID3D10SHADERREFLECTIONCONSTANTBUFFER_GETDESC();

            ulong temp = 0;
            Load(ref temp, br);
            outdata.ParentId = (UInt32)temp;
            Load(ref temp, br);
            outdata.ObjectId = (UInt32)temp;
            Load(ref outdata.Return, br);
            outdata.bpDescPtr = br.ReadBoolean();
            if(outdata.bpDescPtr)
            {
                // Runs only for a nonzero flag byte. Otherwise pDesc keeps the value of the newly
                // constructed object.
                outdata.pDesc = LoadD3D10_SHADER_BUFFER_DESC(br);
            }
            return outdata;
        }
    }
}
