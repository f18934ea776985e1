/*
 * Converts between record objects named after D3D10 functions and flat byte payloads, with one
 * Load and one Encode method per record type. Each Load wraps the input array in a MemoryStream
 * and BinaryReader and fills a new object field by field. The matching Encode allocates exactly
 * EncodeSize bytes and writes the same fields in the same order with a BinaryWriter, so the two
 * halves of a pair must always change together. Every record begins with ParentId as an 8-byte
 * value followed by Return, and handle-like fields travel as 8-byte values but are narrowed to 32
 * bits on load. Optional data is preceded by a one-byte presence flag and appears only when that
 * flag is true.
 */
using System;
using System.IO;
using

FrameFileManaged;

using Database.Liaisons.DX10;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        /// <summary>
        /// Reads a payload produced by EncodeEXPORT_D3D10CREATEEFFECTFROMMEMORY. The wire order is
        /// ParentId (8 bytes), Return, DataLength, a presence byte, DataLength bytes of data when
        /// present, FXFlags, and then pDevice, pEffectPool and ppEffect as 8-byte values. Reading
        /// stops where these fields end, so any bytes past them in in_Data are ignored.
        /// </summary>
        public static EXPORT_D3D10CREATEEFFECTFROMMEMORY LoadEXPORT_D3D10CREATEEFFECTFROMMEMORY(byte[] in_Data)
        {
            UInt32 l_temp_UInt32 = 0;
            // The stream reads in_Data in place from offset 0. A null in_Data throws on the Length
            // access before anything is read.
            MemoryStream l_MemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader l_reader = new BinaryReader(l_MemoryStream);
            EXPORT_D3D10CREATEEFFECTFROMMEMORY new_object = new EXPORT_D3D10CREATEEFFECTFROMMEMORY();

            {
                // ParentId is stored as 8 bytes but kept in 32 bits. Unless checked arithmetic is
                // on, the cast keeps only the low half, so a stored 0x100000005 loads as 5.
                UInt64 l_temp_UInt64 = 0;
                Load(ref l_temp_UInt64, l_reader);
                new_object.ParentId = (UInt32)l_temp_UInt64;
            }


            Load(ref new_object.Return, l_reader);
            // DataLength is read before the presence byte even when no data follows, so it is part
            // of every payload of this type.
            Load(ref new_object.DataLength, l_reader);

            // ReadBoolean takes one byte, and any nonzero value counts as true. It throws
            // EndOfStreamException if the payload ends at this point.
            new_object.bpDataPtr = l_reader.ReadBoolean();
            if (new_object.bpDataPtr)
            {
                // The element count is the byte length divided by the element size, which is 1
                // here, so a DataLength of 300 means 300 bytes are read. DataLength must already
                // be loaded, which is why it comes before the flag on the wire.
                l_temp_UInt32 = (UInt32)(new_object.DataLength) / 1;
                // When the flag is false, this method never assigns pData, so it keeps whatever
                // value the object was constructed with.
                new_object.pData = new byte[l_temp_UInt32];
                LoadArray(ref new_object.pData, l_temp_UInt32, l_reader);
            }
            // FXFlags follows the optional array, so its offset moves by DataLength bytes when the
            // array is present.
            Load(ref new_object.FXFlags, l_reader);
            {
                UInt64 l_temp_UInt64 = 0;
                Load(ref l_temp_UInt64, l_reader);
                new_object.pDevice = (UInt32)l_temp_UInt64;
            }
            {
                UInt64 l_temp_UInt64 = 0;
                Load(ref l_temp_UInt64, l_reader);
                new_object.pEffectPool = (UInt32)l_temp_UInt64;
            }
            {
                UInt64 l_temp_UInt64 = 0;
                Load(ref l_temp_UInt64, l_reader);
                new_object.ppEffect = (UInt32)l_temp_UInt64;
            }

            return new_object;
        }
        #region << Encoded >>
        /// <summary>
        /// Builds the payload that LoadEXPORT_D3D10CREATEEFFECTFROMMEMORY reads, writing the fields
        /// in exactly that order. EncodeSize must equal the number of bytes written. The stream
        /// over l_Data cannot grow, so writing past it throws NotSupportedException, and writing
        /// less leaves trailing zero bytes in the returned array.
        /// </summary>
        public static byte[] EncodeEXPORT_D3D10CREATEEFFECTFROMMEMORY(EXPORT_D3D10CREATEEFFECTFROMMEMORY in_pObject)
        {
            byte[] l_Data = new byte[in_pObject.EncodeSize];
            UInt32 l_temp_UInt32 = 0;
            MemoryStream l_MemoryStream = new MemoryStream(l_Data, 0, l_Data.Length);
            BinaryWriter l_writer = new BinaryWriter(l_MemoryStream);

            {
                // ParentId is widened to 8 bytes to match the 64-bit read in the loader. Writing
                // it at its own width would shift every later field.
                UInt64 l_temp_UInt64 = in_pObject.ParentId;

                l_writer.Write(l_temp_UInt64);
            }

            // Return and DataLength are written with whatever Write overload their types select.
            // The loader's Load overloads must read the same widths.
            l_writer.Write(in_pObject.Return);
            l_writer.Write(in_pObject.DataLength);

            // The presence byte is written even when it is false, because the loader always reads
            // it.
            l_writer.Write(in_pObject.bpDataPtr);
            if (in_pObject.bpDataPtr)
            {
                // The count comes from DataLength, not from pData.Length. The loader sizes its
                // array from DataLength, so the two must agree.
                l_temp_UInt32 = (UInt32)(in_pObject.DataLength) / 1;
                EncodeArray(l_writer, in_pObject.pData, l_temp_UInt32);
            }
            l_writer.Write(in_pObject.FXFlags);
            {
                // pDevice, pEffectPool and ppEffect are each widened to 8 bytes, matching the
                // three 64-bit reads at the end of the loader.
                UInt64 l_temp_UInt64 = in_pObject.pDevice;

                l_writer.Write(l_temp_UInt64);
            }
            {
                UInt64 l_temp_UInt64 = in_pObject.pEffectPool;

                l_writer.Write(l_temp_UInt64);
            }
            {
                UInt64 l_temp_UInt64 = in_pObject.ppEffect;

                l_writer.Write(l_temp_UInt64);
            }
            return l_Data;
        }
        #endregion
        /// <summary>
        /// The layout is the same as the effect-from-memory record up to pDevice, but it ends with
        /// one ppEffectPool value instead of pEffectPool and ppEffect. The two loaders are
        /// therefore not interchangeable.
        /// </summary>
        public static EXPORT_D3D10CREATEEFFECTPOOLFROMMEMORY LoadEXPORT_D3D10CREATEEFFECTPOOLFROMMEMORY(byte[] in_Data)
        {
            UInt32 l_temp_UInt32 = 0;
            MemoryStream l_MemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader l_reader = new BinaryReader(l_MemoryStream);
            EXPORT_D3D10CREATEEFFECTPOOLFROMMEMORY new_object = new EXPORT_D3D10CREATEEFFECTPOOLFROMMEMORY();

            {
                UInt64 l_temp_UInt64 = 0;
                Load(ref l_temp_UInt64, l_reader);
                new_object.ParentId = (UInt32)l_temp_UInt64;
            }


            Load(ref new_object.Return, l_reader);
            Load(ref new_object.DataLength, l_reader);

            new_object.bpDataPtr = l_reader.ReadBoolean();
            if (new_object.bpDataPtr)
            {
                l_temp_UInt32 = (UInt32)(new_object.DataLength) / 1;
                new_object.pData = new byte[l_temp_UInt32];
                LoadArray(ref new_object.pData, l_temp_UInt32, l_reader);
            }
            // As in the other effect loader, FXFlags sits right after the optional data.
            Load(ref new_object.FXFlags, l_reader);
            {
                UInt64 l_temp_UInt64 = 0;
                Load(ref l_temp_UInt64, l_reader);
                new_object.pDevice = (UInt32)l_temp_UInt64;
            }
            {
                UInt64 l_temp_UInt64 = 0;
                Load(ref l_temp_UInt64, l_reader);
                new_object.ppEffectPool = (UInt32)l_temp_UInt64;
            }

            return new_object;
        }
        #region << Encoded >>
        /// <summary>
        /// Mirrors LoadEXPORT_D3D10CREATEEFFECTPOOLFROMMEMORY field for field. Its last field,
        /// ppEffectPool, is written as 8 bytes to match.
        /// </summary>
        public static byte[] EncodeEXPORT_D3D10CREATEEFFECTPOOLFROMMEMORY(EXPORT_D3D10CREATEEFFECTPOOLFROMMEMORY in_pObject)
        {
            byte[] l_Data = new byte[in_pObject.EncodeSize];
            UInt32 l_temp_UInt32 = 0;
            MemoryStream l_MemoryStream = new MemoryStream(l_Data, 0, l_Data.Length);
            BinaryWriter l_writer = new BinaryWriter(l_MemoryStream);

            {
                UInt64 l_temp_UInt64 = in_pObject.ParentId;

                l_writer.Write(l_temp_UInt64);
            }

            l_writer.Write(in_pObject.Return);
            l_writer.Write(in_pObject.DataLength);

            l_writer.Write(in_pObject.bpDataPtr);
            if (in_pObject.bpDataPtr)
            {
                // The count equals DataLength because each element is one byte, so 64 gives 64
                // elements.
                l_temp_UInt32 = (UInt32)(in_pObject.DataLength) / 1;
                EncodeArray(l_writer, in_pObject.pData, l_temp_UInt32);
            }
            l_writer.Write(in_pObject.FXFlags);
            {
                UInt64 l_temp_UInt64 = in_pObject.pDevice;

                l_writer.Write(l_temp_UInt64);
            }
            {
                UInt64 l_temp_UInt64 = in_pObject.ppEffectPool;

                l_writer.Write(l_temp_UInt64);
            }
            return l_Data;
        }
        #endregion
        /// <summary>
        /// The wire order is ParentId, Return, pDevice as 8 bytes, a presence byte followed by a
        /// state block mask when set, and then ppStateBlock as 8 bytes. No length field comes
        /// before the mask. LoadD3D10_STATE_BLOCK_MASK must therefore consume exactly what
        /// EncodeD3D10_STATE_BLOCK_MASK writes, or ppStateBlock is read from the wrong offset.
        /// </summary>
        public static EXPORT_D3D10CREATESTATEBLOCK LoadEXPORT_D3D10CREATESTATEBLOCK(byte[] in_Data)
        {
            MemoryStream l_MemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader l_reader = new BinaryReader(l_MemoryStream);
            EXPORT_D3D10CREATESTATEBLOCK new_object = new EXPORT_D3D10CREATESTATEBLOCK();

            {
                UInt64 l_temp_UInt64 = 0;
                Load(ref l_temp_UInt64, l_reader);
                new_object.ParentId = (UInt32)l_temp_UInt64;
            }


            Load(ref new_object.Return, l_reader);
            {
                UInt64 l_temp_UInt64 = 0;
                Load(ref l_temp_UInt64, l_reader);
                new_object.pDevice = (UInt32)l_temp_UInt64;
            }

            // pStateBlockMask is assigned only when this flag is set.
            new_object.bpStateBlockMaskPtr = l_reader.ReadBoolean();
            if (new_object.bpStateBlockMaskPtr)
            {
                new_object.pStateBlockMask = LoadD3D10_STATE_BLOCK_MASK(l_reader);
            }
            {
                UInt64 l_temp_UInt64 = 0;
                Load(ref l_temp_UInt64, l_reader);
                new_object.ppStateBlock = (UInt32)l_temp_UInt64;
            }

            return new_object;
        }
        #region << Encoded >>
        /// <summary>
        /// Writes the layout that LoadEXPORT_D3D10CREATESTATEBLOCK reads. When bpStateBlockMaskPtr
        /// is true, EncodeSize must include the mask's bytes.
        /// </summary>
        public static byte[] EncodeEXPORT_D3D10CREATESTATEBLOCK(EXPORT_D3D10CREATESTATEBLOCK in_pObject)
        {
            byte[] l_Data = new byte[in_pObject.EncodeSize];
            MemoryStream l_MemoryStream = new MemoryStream(l_Data, 0, l_Data.Length);
            BinaryWriter l_writer = new BinaryWriter(l_MemoryStream);

            {
                UInt64 l_temp_UInt64 = in_pObject.ParentId;

                l_writer.Write(l_temp_UInt64);
            }

            l_writer.Write(in_pObject.Return);
            {
                UInt64 l_temp_UInt64 = in_pObject.pDevice;

                l_writer.Write(l_temp_UInt64);
            }
            l_writer.Write(in_pObject.bpStateBlockMaskPtr);
            if (in_pObject.bpStateBlockMaskPtr)
            {
                // The mask is written inline after its flag. When the flag is false it is skipped,
                // and the next 8 bytes are ppStateBlock.
                EncodeD3D10_STATE_BLOCK_MASK(l_writer, in_pObject.pStateBlockMask);
            }
            {
                UInt64 l_temp_UInt64 = in_pObject.ppStateBlock;

                l_writer.Write(l_temp_UInt64);
            }
            return l_Data;
        }
        #endregion
        /// <summary>
        /// The wire order is ParentId, Return, pEffect as 8 bytes, EnableColorCode, and
        /// ppDisassembly as 8 bytes. This record has no presence flags or arrays.
        /// </summary>
        public static EXPORT_D3D10DISASSEMBLEEFFECT LoadEXPORT_D3D10DISASSEMBLEEFFECT(byte[] in_Data)
        {
            MemoryStream l_MemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader l_reader = new BinaryReader(l_MemoryStream);
            EXPORT_D3D10DISASSEMBLEEFFECT new_object = new EXPORT_D3D10DISASSEMBLEEFFECT();

            {
                UInt64 l_temp_UInt64 = 0;
                Load(ref l_temp_UInt64, l_reader);
                new_object.ParentId = (UInt32)l_temp_UInt64;
            }


            Load(ref new_object.Return, l_reader);
            {
                UInt64 l_temp_UInt64 = 0;
                Load(ref l_temp_UInt64, l_reader);
                new_object.pEffect = (UInt32)l_temp_UInt64;
            }
            // EnableColorCode is read at its own type's width through Load. The encoder's Write
            // must choose the matching overload, or ppDisassembly shifts.
            Load(ref new_object.EnableColorCode, l_reader);
            {
                UInt64 l_temp_UInt64 = 0;
                Load(ref l_temp_UInt64, l_reader);
                new_object.ppDisassembly = (UInt32)l_temp_UInt64;
            }

            return new_object;
        }
        #region << Encoded >>
        /// <summary>
        /// Mirrors LoadEXPORT_D3D10DISASSEMBLEEFFECT in the same field order.
        /// </summary>
        public static byte[] EncodeEXPORT_D3D10DISASSEMBLEEFFECT(EXPORT_D3D10DISASSEMBLEEFFECT in_pObject)
        {
            byte[] l_Data = new byte[in_pObject.EncodeSize];
            MemoryStream l_MemoryStream = new MemoryStream(l_Data, 0, l_Data.Length);
            BinaryWriter l_writer = new BinaryWriter(l_MemoryStream);

            {
                UInt64 l_temp_UInt64 = in_pObject.ParentId;

                l_writer.Write(l_temp_UInt64);
            }

            l_writer.Write(in_pObject.Return);
            {
                UInt64 l_temp_UInt64 = in_pObject.pEffect;

                l_writer.Write(l_temp_UInt64);
            }
            l_writer.Write(in_pObject.EnableColorCode);
            {
                UInt64 l_temp_UInt64 = in_pObject.ppDisassembly;

                l_writer.Write(l_temp_UInt64);
            }
            return l_Data;
        }
        #endregion
        /// <summary>
        /// The wire order is ParentId, Return, BytecodeLength, a presence byte followed by
        /// BytecodeLength shader bytes, EnableColorCode, ppDisassembly as 8 bytes, and finally the
        /// pComments string.
        /// </summary>
        public static EXPORT_D3D10DISASSEMBLESHADER LoadEXPORT_D3D10DISASSEMBLESHADER(byte[] in_Data)
        {
            UInt32 l_temp_UInt32 = 0;
            MemoryStream l_MemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader l_reader = new BinaryReader(l_MemoryStream);
            EXPORT_D3D10DISASSEMBLESHADER new_object = new EXPORT_D3D10DISASSEMBLESHADER();

            {
                UInt64 l_temp_UInt64 = 0;
                Load(ref l_temp_UInt64, l_reader);
                new_object.ParentId = (UInt32)l_temp_UInt64;
            }


            Load(ref new_object.Return, l_reader);
            // BytecodeLength comes before the presence byte and is what sizes pShader.
            Load(ref new_object.BytecodeLength, l_reader);

            new_object.bpShaderPtr = l_reader.ReadBoolean();
            if (new_object.bpShaderPtr)
            {
                l_temp_UInt32 = (UInt32)(new_object.BytecodeLength) / 1;
                new_object.pShader = new byte[l_temp_UInt32];
                LoadArray(ref new_object.pShader, l_temp_UInt32, l_reader);
            }
            // EnableColorCode follows the optional shader bytes, so its offset moves with
            // BytecodeLength when bpShaderPtr is true.
            Load(ref new_object.EnableColorCode, l_reader);
            {
                UInt64 l_temp_UInt64 = 0;
                Load(ref l_temp_UInt64, l_reader);
                new_object.ppDisassembly = (UInt32)l_temp_UInt64;
            }
            // pComments is the last field and is read through the three-argument Load overload,
            // which must match the length-prefixed form the encoder writes.
            Load(ref new_object.pComments, l_reader, false);

            return new_object;
        }
        #region << Encoded >>
        /// <summary>
        /// Mirrors LoadEXPORT_D3D10DISASSEMBLESHADER; the shader bytes are written only when
        /// bpShaderPtr is true.
        /// </summary>
        public static byte[] EncodeEXPORT_D3D10DISASSEMBLESHADER(EXPORT_D3D10DISASSEMBLESHADER in_pObject)
        {
            byte[] l_Data = new byte[in_pObject.EncodeSize];
            UInt32 l_temp_UInt32 = 0;
            MemoryStream l_MemoryStream = new MemoryStream(l_Data, 0, l_Data.Length);
            BinaryWriter l_writer = new BinaryWriter(l_MemoryStream);

            {
                UInt64 l_temp_UInt64 = in_pObject.ParentId;

                l_writer.Write(l_temp_UInt64);
            }

            l_writer.Write(in_pObject.Return);
            l_writer.Write(in_pObject.BytecodeLength);

            l_writer.Write(in_pObject.bpShaderPtr);
            if (in_pObject.bpShaderPtr)
            {
                l_temp_UInt32 = (UInt32)(in_pObject.BytecodeLength) / 1;
                // The count comes from BytecodeLength rather than pShader.Length, the same field
                // the loader allocates from.
                EncodeArray(l_writer, in_pObject.pShader, l_temp_UInt32);
            }
            l_writer.Write(in_pObject.EnableColorCode);
            {
                UInt64 l_temp_UInt64 = in_pObject.ppDisassembly;

                l_writer.Write(l_temp_UInt64);
            }
            // pComments uses the same length-prefixed, zero-terminated ASCII layout as pFileName
            // in the preprocess encoder, and a null pComments throws. EncodeSize must count the
            // 4-byte int prefix, the characters and the terminating zero.
            l_writer.Write(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pComments) + 1);
            // Characters outside ASCII are written as '?', so text comes back unchanged only when
            // it is plain ASCII.
            l_writer.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.pComments + "\0"));

            return l_Data;
        }
        #endregion
        /// <summary>
        /// This is the smallest record shape: ParentId, Return and pDevice, with the two
        /// handle-like values stored as 8 bytes each.
        /// </summary>
        public static EXPORT_D3D10GETGEOMETRYSHADERPROFILE LoadEXPORT_D3D10GETGEOMETRYSHADERPROFILE(byte[] in_Data)
        {
            MemoryStream l_MemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader l_reader = new BinaryReader(l_MemoryStream);
            EXPORT_D3D10GETGEOMETRYSHADERPROFILE new_object = new EXPORT_D3D10GETGEOMETRYSHADERPROFILE();

            {
                UInt64 l_temp_UInt64 = 0;
                Load(ref l_temp_UInt64, l_reader);
                new_object.ParentId = (UInt32)l_temp_UInt64;
            }


            Load(ref new_object.Return, l_reader);
            {
                UInt64 l_temp_UInt64 = 0;
                Load(ref l_temp_UInt64, l_reader);
                new_object.pDevice = (UInt32)l_temp_UInt64;
            }

            return new_object;
        }
        #region << Encoded >>
        /// <summary>
        /// Writes the three fields in the loader's order. EncodeSize must cover the two 8-byte
        /// values plus Return.
        /// </summary>
        public static byte[] EncodeEXPORT_D3D10GETGEOMETRYSHADERPROFILE(EXPORT_D3D10GETGEOMETRYSHADERPROFILE in_pObject)
        {
            byte[] l_Data = new byte[in_pObject.EncodeSize];
            MemoryStream l_MemoryStream = new MemoryStream(l_Data, 0, l_Data.Length);
            BinaryWriter l_writer = new BinaryWriter(l_MemoryStream);

            {
                UInt64 l_temp_UInt64 = in_pObject.ParentId;

                l_writer.Write(l_temp_UInt64);
            }

            l_writer.Write(in_pObject.Return);
            {
                UInt64 l_temp_UInt64 = in_pObject.pDevice;

                l_writer.Write(l_temp_UInt64);
            }
            return l_Data;
        }
        #endregion
        /// <summary>
        /// The wire order is ParentId, Return, BytecodeLength, a presence byte followed by the
        /// bytecode, and ppSignatureBlob as 8 bytes. The input-only and output-only signature
        /// loaders below read the identical layout.
        /// </summary>
        public static EXPORT_D3D10GETINPUTANDOUTPUTSIGNATUREBLOB LoadEXPORT_D3D10GETINPUTANDOUTPUTSIGNATUREBLOB(byte[] in_Data)
        {
            UInt32 l_temp_UInt32 = 0;
            MemoryStream l_MemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader l_reader = new BinaryReader(l_MemoryStream);
            EXPORT_D3D10GETINPUTANDOUTPUTSIGNATUREBLOB new_object = new EXPORT_D3D10GETINPUTANDOUTPUTSIGNATUREBLOB();

            {
                UInt64 l_temp_UInt64 = 0;
                Load(ref l_temp_UInt64, l_reader);
                new_object.ParentId = (UInt32)l_temp_UInt64;
            }


            Load(ref new_object.Return, l_reader);
            Load(ref new_object.BytecodeLength, l_reader);

            new_object.bpShaderBytecodePtr = l_reader.ReadBoolean();
            if (new_object.bpShaderBytecodePtr)
            {
                // The count is BytecodeLength itself because the elements are single bytes. A
                // BytecodeLength of 0 with the flag set allocates an empty array.
                l_temp_UInt32 = (UInt32)(new_object.BytecodeLength) / 1;
                new_object.pShaderBytecode = new byte[l_temp_UInt32];
                LoadArray(ref new_object.pShaderBytecode, l_temp_UInt32, l_reader);
            }
            {
                UInt64 l_temp_UInt64 = 0;
                Load(ref l_temp_UInt64, l_reader);
                new_object.ppSignatureBlob = (UInt32)l_temp_UInt64;
            }

            return new_object;
        }
        #region << Encoded >>
        /// <summary>
        /// Mirrors the loader above; the bytecode block is emitted only when bpShaderBytecodePtr is
        /// true.
        /// </summary>
        public static byte[] EncodeEXPORT_D3D10GETINPUTANDOUTPUTSIGNATUREBLOB(EXPORT_D3D10GETINPUTANDOUTPUTSIGNATUREBLOB in_pObject)
        {
            byte[] l_Data = new byte[in_pObject.EncodeSize];
            UInt32 l_temp_UInt32 = 0;
            MemoryStream l_MemoryStream = new MemoryStream(l_Data, 0, l_Data.Length);
            BinaryWriter l_writer = new BinaryWriter(l_MemoryStream);

            {
                UInt64 l_temp_UInt64 = in_pObject.ParentId;

                l_writer.Write(l_temp_UInt64);
            }

            l_writer.Write(in_pObject.Return);
            l_writer.Write(in_pObject.BytecodeLength);

            l_writer.Write(in_pObject.bpShaderBytecodePtr);
            if (in_pObject.bpShaderBytecodePtr)
            {
                l_temp_UInt32 = (UInt32)(in_pObject.BytecodeLength) / 1;
                EncodeArray(l_writer, in_pObject.pShaderBytecode, l_temp_UInt32);
            }
            {
                UInt64 l_temp_UInt64 = in_pObject.ppSignatureBlob;

                l_writer.Write(l_temp_UInt64);
            }
            return l_Data;
        }
        #endregion
        /// <summary>
        /// Uses the same wire layout as LoadEXPORT_D3D10GETINPUTANDOUTPUTSIGNATUREBLOB but fills a
        /// different record type.
        /// </summary>
        public static EXPORT_D3D10GETINPUTSIGNATUREBLOB LoadEXPORT_D3D10GETINPUTSIGNATUREBLOB(byte[] in_Data)
        {
            UInt32 l_temp_UInt32 = 0;
            MemoryStream l_MemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader l_reader = new BinaryReader(l_MemoryStream);
            EXPORT_D3D10GETINPUTSIGNATUREBLOB new_object = new EXPORT_D3D10GETINPUTSIGNATUREBLOB();

            {
                UInt64 l_temp_UInt64 = 0;
                Load(ref l_temp_UInt64, l_reader);
                new_object.ParentId = (UInt32)l_temp_UInt64;
            }


            Load(ref new_object.Return, l_reader);
            Load(ref new_object.BytecodeLength, l_reader);

            new_object.bpShaderBytecodePtr = l_reader.ReadBoolean();
            if (new_object.bpShaderBytecodePtr)
            {
                l_temp_UInt32 = (UInt32)(new_object.BytecodeLength) / 1;
                new_object.pShaderBytecode = new byte[l_temp_UInt32];
                LoadArray(ref new_object.pShaderBytecode, l_temp_UInt32, l_reader);
            }
            {
                UInt64 l_temp_UInt64 = 0;
                Load(ref l_temp_UInt64, l_reader);
                new_object.ppSignatureBlob = (UInt32)l_temp_UInt64;
            }

            return new_object;
        }
        #region << Encoded >>
        /// <summary>
        /// For equal field values this produces the same bytes as the input-and-output signature
        /// encoder.
        /// </summary>
        public static byte[] EncodeEXPORT_D3D10GETINPUTSIGNATUREBLOB(EXPORT_D3D10GETINPUTSIGNATUREBLOB in_pObject)
        {
            byte[] l_Data = new byte[in_pObject.EncodeSize];
            UInt32 l_temp_UInt32 = 0;
            MemoryStream l_MemoryStream = new MemoryStream(l_Data, 0, l_Data.Length);
            BinaryWriter l_writer = new BinaryWriter(l_MemoryStream);

            {
                UInt64 l_temp_UInt64 = in_pObject.ParentId;

                l_writer.Write(l_temp_UInt64);
            }

            l_writer.Write(in_pObject.Return);
            l_writer.Write(in_pObject.BytecodeLength);

            l_writer.Write(in_pObject.bpShaderBytecodePtr);
            if (in_pObject.bpShaderBytecodePtr)
            {
                l_temp_UInt32 = (UInt32)(in_pObject.BytecodeLength) / 1;
                EncodeArray(l_writer, in_pObject.pShaderBytecode, l_temp_UInt32);
            }
            {
                UInt64 l_temp_UInt64 = in_pObject.ppSignatureBlob;

                l_writer.Write(l_temp_UInt64);
            }
            return l_Data;
        }
        #endregion
        /// <summary>
        /// The layout is identical again; only the record type differs.
        /// </summary>
        public static EXPORT_D3D10GETOUTPUTSIGNATUREBLOB LoadEXPORT_D3D10GETOUTPUTSIGNATUREBLOB(byte[] in_Data)
        {
            UInt32 l_temp_UInt32 = 0;
            MemoryStream l_MemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader l_reader = new BinaryReader(l_MemoryStream);
            EXPORT_D3D10GETOUTPUTSIGNATUREBLOB new_object = new EXPORT_D3D10GETOUTPUTSIGNATUREBLOB();

            {
                UInt64 l_temp_UInt64 = 0;
                Load(ref l_temp_UInt64, l_reader);
                new_object.ParentId = (UInt32)l_temp_UInt64;
            }


            Load(ref new_object.Return, l_reader);
            Load(ref new_object.BytecodeLength, l_reader);

            new_object.bpShaderBytecodePtr = l_reader.ReadBoolean();
            if (new_object.bpShaderBytecodePtr)
            {
                l_temp_UInt32 = (UInt32)(new_object.BytecodeLength) / 1;
                new_object.pShaderBytecode = new byte[l_temp_UInt32];
                LoadArray(ref new_object.pShaderBytecode, l_temp_UInt32, l_reader);
            }
            {
                UInt64 l_temp_UInt64 = 0;
                Load(ref l_temp_UInt64, l_reader);
                new_object.ppSignatureBlob = (UInt32)l_temp_UInt64;
            }

            return new_object;
        }
        #region << Encoded >>
        /// <summary>
        /// Mirrors LoadEXPORT_D3D10GETOUTPUTSIGNATUREBLOB, ending with ppSignatureBlob as 8 bytes.
        /// </summary>
        public static byte[] EncodeEXPORT_D3D10GETOUTPUTSIGNATUREBLOB(EXPORT_D3D10GETOUTPUTSIGNATUREBLOB in_pObject)
        {
            byte[] l_Data = new byte[in_pObject.EncodeSize];
            UInt32 l_temp_UInt32 = 0;
            MemoryStream l_MemoryStream = new MemoryStream(l_Data, 0, l_Data.Length);
            BinaryWriter l_writer = new BinaryWriter(l_MemoryStream);

            {
                UInt64 l_temp_UInt64 = in_pObject.ParentId;

                l_writer.Write(l_temp_UInt64);
            }

            l_writer.Write(in_pObject.Return);
            l_writer.Write(in_pObject.BytecodeLength);

            l_writer.Write(in_pObject.bpShaderBytecodePtr);
            if (in_pObject.bpShaderBytecodePtr)
            {
                l_temp_UInt32 = (UInt32)(in_pObject.BytecodeLength) / 1;
                EncodeArray(l_writer, in_pObject.pShaderBytecode, l_temp_UInt32);
            }
            {
                UInt64 l_temp_UInt64 = in_pObject.ppSignatureBlob;

                l_writer.Write(l_temp_UInt64);
            }
            return l_Data;
        }
        #endregion
        /// <summary>
        /// Same three-field layout as the geometry shader profile record: ParentId, Return and
        /// pDevice.
        /// </summary>
        public static EXPORT_D3D10GETPIXELSHADERPROFILE LoadEXPORT_D3D10GETPIXELSHADERPROFILE(byte[] in_Data)
        {
            MemoryStream l_MemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader l_reader = new BinaryReader(l_MemoryStream);
            EXPORT_D3D10GETPIXELSHADERPROFILE new_object = new EXPORT_D3D10GETPIXELSHADERPROFILE();

            {
                UInt64 l_temp_UInt64 = 0;
                Load(ref l_temp_UInt64, l_reader);
                new_object.ParentId = (UInt32)l_temp_UInt64;
            }


            Load(ref new_object.Return, l_reader);
            {
                UInt64 l_temp_UInt64 = 0;
                Load(ref l_temp_UInt64, l_reader);
                new_object.pDevice = (UInt32)l_temp_UInt64;
            }

            return new_object;
        }
        #region << Encoded >>
        /// <summary>
        /// Writes ParentId and pDevice as 8 bytes each, with Return between them.
        /// </summary>
        public static byte[] EncodeEXPORT_D3D10GETPIXELSHADERPROFILE(EXPORT_D3D10GETPIXELSHADERPROFILE in_pObject)
        {
            byte[] l_Data = new byte[in_pObject.EncodeSize];
            MemoryStream l_MemoryStream = new MemoryStream(l_Data, 0, l_Data.Length);
            BinaryWriter l_writer = new BinaryWriter(l_MemoryStream);

            {
                UInt64 l_temp_UInt64 = in_pObject.ParentId;

                l_writer.Write(l_temp_UInt64);
            }

            l_writer.Write(in_pObject.Return);
            {
                UInt64 l_temp_UInt64 = in_pObject.pDevice;

                l_writer.Write(l_temp_UInt64);
            }
            return l_Data;
        }
        #endregion
        /// <summary>
        /// Uses the bytecode layout of the signature records, ending with ppDebugInfo as 8 bytes.
        /// </summary>
        public static EXPORT_D3D10GETSHADERDEBUGINFO LoadEXPORT_D3D10GETSHADERDEBUGINFO(byte[] in_Data)
        {
            UInt32 l_temp_UInt32 = 0;
            MemoryStream l_MemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader l_reader = new BinaryReader(l_MemoryStream);
            EXPORT_D3D10GETSHADERDEBUGINFO new_object = new EXPORT_D3D10GETSHADERDEBUGINFO();

            {
                UInt64 l_temp_UInt64 = 0;
                Load(ref l_temp_UInt64, l_reader);
                new_object.ParentId = (UInt32)l_temp_UInt64;
            }


            Load(ref new_object.Return, l_reader);
            Load(ref new_object.BytecodeLength, l_reader);

            new_object.bpShaderBytecodePtr = l_reader.ReadBoolean();
            if (new_object.bpShaderBytecodePtr)
            {
                l_temp_UInt32 = (UInt32)(new_object.BytecodeLength) / 1;
                new_object.pShaderBytecode = new byte[l_temp_UInt32];
                LoadArray(ref new_object.pShaderBytecode, l_temp_UInt32, l_reader);
            }
            {
                UInt64 l_temp_UInt64 = 0;
                Load(ref l_temp_UInt64, l_reader);
                new_object.ppDebugInfo = (UInt32)l_temp_UInt64;
            }

            return new_object;
        }
        #region << Encoded >>
        /// <summary>
        /// Mirrors LoadEXPORT_D3D10GETSHADERDEBUGINFO; the bytecode count again comes from
        /// BytecodeLength.
        /// </summary>
        public static byte[] EncodeEXPORT_D3D10GETSHADERDEBUGINFO(EXPORT_D3D10GETSHADERDEBUGINFO in_pObject)
        {
            byte[] l_Data = new byte[in_pObject.EncodeSize];
            UInt32 l_temp_UInt32 = 0;
            MemoryStream l_MemoryStream = new MemoryStream(l_Data, 0, l_Data.Length);
            BinaryWriter l_writer = new BinaryWriter(l_MemoryStream);

            {
                UInt64 l_temp_UInt64 = in_pObject.ParentId;

                l_writer.Write(l_temp_UInt64);
            }

            l_writer.Write(in_pObject.Return);
            l_writer.Write(in_pObject.BytecodeLength);

            l_writer.Write(in_pObject.bpShaderBytecodePtr);
            if (in_pObject.bpShaderBytecodePtr)
            {
                l_temp_UInt32 = (UInt32)(in_pObject.BytecodeLength) / 1;
                EncodeArray(l_writer, in_pObject.pShaderBytecode, l_temp_UInt32);
            }
            {
                UInt64 l_temp_UInt64 = in_pObject.ppDebugInfo;

                l_writer.Write(l_temp_UInt64);
            }
            return l_Data;
        }
        #endregion
        /// <summary>
        /// A third record with the ParentId, Return, pDevice layout. The three profile loaders
        /// differ only in the type they return.
        /// </summary>
        public static EXPORT_D3D10GETVERTEXSHADERPROFILE LoadEXPORT_D3D10GETVERTEXSHADERPROFILE(byte[] in_Data)
        {
            MemoryStream l_MemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader l_reader = new BinaryReader(l_MemoryStream);
            EXPORT_D3D10GETVERTEXSHADERPROFILE new_object = new EXPORT_D3D10GETVERTEXSHADERPROFILE();

            {
                UInt64 l_temp_UInt64 = 0;
                Load(ref l_temp_UInt64, l_reader);
                new_object.ParentId = (UInt32)l_temp_UInt64;
            }


            Load(ref new_object.Return, l_reader);
            {
                UInt64 l_temp_UInt64 = 0;
                Load(ref l_temp_UInt64, l_reader);
                new_object.pDevice = (UInt32)l_temp_UInt64;
            }

            return new_object;
        }
        #region << Encoded >>
        public static byte[] EncodeEXPORT_D3D10GETVERTEXSHADERPROFILE(EXPORT_D3D10GETVERTEXSHADERPROFILE in_pObject)
        {
            byte[] l_Data = new byte[in_pObject.EncodeSize];
            MemoryStream l_MemoryStream = new MemoryStream(l_Data, 0, l_Data.Length);
            BinaryWriter l_writer = new BinaryWriter(l_MemoryStream);

            {
                UInt64 l_temp_UInt64 = in_pObject.ParentId;

                l_writer.Write(l_temp_UInt64);
            }

            l_writer.Write(in_pObject.Return);
            {
                UInt64 l_temp_UInt64 = in_pObject.pDevice;

                l_writer.Write(l_temp_UInt64);
            }
            return l_Data;
        }
        #endregion
        /// <summary>
        /// The wire order is ParentId, Return, SrcDataSize, a presence byte with the source data,
        /// the pFileName string, a presence byte with macro definitions, pInclude, and then
        /// ppShaderText and ppErrorMsgs as 8 bytes. Unlike the bytecode records, the source data is
        /// held as 64-bit elements.
        /// </summary>
        public static EXPORT_D3D10PREPROCESSSHADER LoadEXPORT_D3D10PREPROCESSSHADER(byte[] in_Data)
        {
            UInt32 l_temp_UInt32 = 0;
            MemoryStream l_MemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader l_reader = new BinaryReader(l_MemoryStream);
            EXPORT_D3D10PREPROCESSSHADER new_object = new EXPORT_D3D10PREPROCESSSHADER();

            {
                UInt64 l_temp_UInt64 = 0;
                Load(ref l_temp_UInt64, l_reader);
                new_object.ParentId = (UInt32)l_temp_UInt64;
            }


            Load(ref new_object.Return, l_reader);
            Load(ref new_object.SrcDataSize, l_reader);

            new_object.bpSrcDataPtr = l_reader.ReadBoolean();
            if (new_object.bpSrcDataPtr)
            {
                // SrcDataSize is a byte count turned into 8-byte elements by integer division. A
                // size of 24 gives 3 elements, while 20 gives 2, so only 16 bytes are read and the
                // next field starts right after them.
                l_temp_UInt32 = (UInt32)(new_object.SrcDataSize) / 8;
                new_object.pSrcData = new UInt64[l_temp_UInt32];
                LoadArray(ref new_object.pSrcData, l_temp_UInt32, l_reader);
            }
            // pFileName is length-prefixed, so where bpDefinesPtr sits depends on how long the
            // name is.
            Load(ref new_object.pFileName, l_reader, false);
            new_object.bpDefinesPtr = l_reader.ReadBoolean();
            if (new_object.bpDefinesPtr)
            {
                // LoadD3D_SHADER_MACRO reads whatever EncodeD3D_SHADER_MACRO wrote, with no length
                // field in front. A mismatch shifts pInclude and the two values after it.
                new_object.pDefines = LoadD3D_SHADER_MACRO(l_reader);
            }
            // pInclude is read by Load at its own type's width, not through the 8-byte temporary
            // used for the other handle-like fields.
            Load(ref new_object.pInclude, l_reader);
            {
                UInt64 l_temp_UInt64 = 0;
                Load(ref l_temp_UInt64, l_reader);
                new_object.ppShaderText = (UInt32)l_temp_UInt64;
            }
            {
                UInt64 l_temp_UInt64 = 0;
                Load(ref l_temp_UInt64, l_reader);
                new_object.ppErrorMsgs = (UInt32)l_temp_UInt64;
            }

            return new_object;
        }
        #region << Encoded >>
        /// <summary>
        /// Mirrors LoadEXPORT_D3D10PREPROCESSSHADER. EncodeSize must cover the string prefix,
        /// characters and terminator, plus the macro block when it is present.
        /// </summary>
        public static byte[] EncodeEXPORT_D3D10PREPROCESSSHADER(EXPORT_D3D10PREPROCESSSHADER in_pObject)
        {
            byte[] l_Data = new byte[in_pObject.EncodeSize];
            UInt32 l_temp_UInt32 = 0;
            MemoryStream l_MemoryStream = new MemoryStream(l_Data, 0, l_Data.Length);
            BinaryWriter l_writer = new BinaryWriter(l_MemoryStream);

            {
                UInt64 l_temp_UInt64 = in_pObject.ParentId;

                l_writer.Write(l_temp_UInt64);
            }

            l_writer.Write(in_pObject.Return);
            l_writer.Write(in_pObject.SrcDataSize);

            l_writer.Write(in_pObject.bpSrcDataPtr);
            if (in_pObject.bpSrcDataPtr)
            {
                // Uses the same division by 8 as the loader, so both sides agree on the element
                // count even when SrcDataSize is not a multiple of 8.
                l_temp_UInt32 = (UInt32)(in_pObject.SrcDataSize) / 8;
                EncodeArray(l_writer, in_pObject.pSrcData, l_temp_UInt32);
            }
            // The prefix is the ASCII byte count plus one, followed by the bytes and a zero. For "a.fx",
            // the prefix is 5 and 4 bytes and a zero follow. A null pFileName throws here.
            l_writer.Write(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pFileName) + 1);
            l_writer.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.pFileName + "\0"));
            // The defines flag comes after the string, matching the loader's read order.
            l_writer.Write(in_pObject.bpDefinesPtr);
            if (in_pObject.bpDefinesPtr)
            {
                EncodeD3D_SHADER_MACRO(l_writer, in_pObject.pDefines);
            }
            // pInclude is written at its own width, unlike the widened values before and after it;
            // the loader reads it the same way.
            l_writer.Write(in_pObject.pInclude);
            {
                UInt64 l_temp_UInt64 = in_pObject.ppShaderText;

                l_writer.Write(l_temp_UInt64);
            }
            {
                UInt64 l_temp_UInt64 = in_pObject.ppErrorMsgs;

                l_writer.Write(l_temp_UInt64);
            }
            return l_Data;
        }
        #endregion
        /// <summary>
        /// Uses the bytecode layout of the signature records, ending with ppReflector as 8 bytes.
        /// </summary>
        public static EXPORT_D3D10REFLECTSHADER LoadEXPORT_D3D10REFLECTSHADER(byte[] in_Data)
        {
            UInt32 l_temp_UInt32 = 0;
            MemoryStream l_MemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader l_reader = new BinaryReader(l_MemoryStream);
            EXPORT_D3D10REFLECTSHADER new_object = new EXPORT_D3D10REFLECTSHADER();

            {
                UInt64 l_temp_UInt64 = 0;
                Load(ref l_temp_UInt64, l_reader);
                new_object.ParentId = (UInt32)l_temp_UInt64;
            }


            Load(ref new_object.Return, l_reader);
            Load(ref new_object.BytecodeLength, l_reader);

            new_object.bpShaderBytecodePtr = l_reader.ReadBoolean();
            if (new_object.bpShaderBytecodePtr)
            {
                l_temp_UInt32 = (UInt32)(new_object.BytecodeLength) / 1;
                new_object.pShaderBytecode = new byte[l_temp_UInt32];
                LoadArray(ref new_object.pShaderBytecode, l_temp_UInt32, l_reader);
            }
            {
                UInt64 l_temp_UInt64 = 0;
                Load(ref l_temp_UInt64, l_reader);
                new_object.ppReflector = (UInt32)l_temp_UInt64;
            }

            return new_object;
        }
        #region << Encoded >>
        /// <summary>
        /// Mirrors LoadEXPORT_D3D10REFLECTSHADER; the bytecode block is present only when
        /// bpShaderBytecodePtr is true.
        /// </summary>
        public static byte[] EncodeEXPORT_D3D10REFLECTSHADER(EXPORT_D3D10REFLECTSHADER in_pObject)
        {
            byte[] l_Data = new byte[in_pObject.EncodeSize];
            UInt32 l_temp_UInt32 = 0;
            MemoryStream l_MemoryStream = new MemoryStream(l_Data, 0, l_Data.Length);
            BinaryWriter l_writer = new BinaryWriter(l_MemoryStream);

            {
                UInt64 l_temp_UInt64 = in_pObject.ParentId;

                l_writer.Write(l_temp_UInt64);
            }

            l_writer.Write(in_pObject.Return);
            l_writer.Write(in_pObject.BytecodeLength);

            l_writer.Write(in_pObject.bpShaderBytecodePtr);
            if (in_pObject.bpShaderBytecodePtr)
            {
                l_temp_UInt32 = (UInt32)(in_pObject.BytecodeLength) / 1;
                EncodeArray(l_writer, in_pObject.pShaderBytecode, l_temp_UInt32);
            }
            {
                UInt64 l_temp_UInt64 = in_pObject.ppReflector;

                l_writer.Write(l_temp_UInt64);
            }
            return l_Data;
        }
        #endregion
        /// <summary>
        /// The wire order is ParentId, Return, and then three flag-and-mask pairs for pA, pB and
        /// pResult in that order. Each mask appears only when its flag is true. With only pB
        /// present, the bytes run: flag false, flag true, mask, flag false.
        /// </summary>
        public static EXPORT_D3D10STATEBLOCKMASKDIFFERENCE LoadEXPORT_D3D10STATEBLOCKMASKDIFFERENCE(byte[] in_Data)
        {
            MemoryStream l_MemoryStream = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader l_reader = new BinaryReader(l_MemoryStream);
            EXPORT_D3D10STATEBLOCKMASKDIFFERENCE new_object = new EXPORT_D3D10STATEBLOCKMASKDIFFERENCE();

            {
                UInt64 l_temp_UInt64 = 0;
                Load(ref l_temp_UInt64, l_reader);
                new_object.ParentId = (UInt32)l_temp_UInt64;
            }


            // Return is the only fixed field between ParentId and the first mask flag.
            Load(ref new_object.Return, l_reader);
            new_object.bpAPtr = l_reader.ReadBoolean();
            if (new_object.bpAPtr)
            {
                // Masks have no length prefix, so each read must end exactly where the next flag
                // starts.
                new_object.pA = LoadD3D10_STATE_BLOCK_MASK(l_reader);
            }
            new_object.bpBPtr = l_reader.ReadBoolean();
            if (new_object.bpBPtr)
            {
                new_object.pB = LoadD3D10_STATE_BLOCK_MASK(l_reader);
            }
            new_object.bpResultPtr = l_reader.ReadBoolean();
            if (new_object.bpResultPtr)
            {
                new_object.pResult = LoadD3D10_STATE_BLOCK_MASK(l_reader);
            }

            return new_object;
        }
        #region << Encoded >>
        /// <summary>
        /// Mirrors the loader. Each flag is written whether or not its mask follows, so every
        /// payload holds three flag bytes plus whichever masks are present.
        /// </summary>
        public static byte[] EncodeEXPORT_D3D10STATEBLOCKMASKDIFFERENCE(EXPORT_D3D10STATEBLOCKMASKDIFFERENCE in_pObject)
        {
            byte[] l_Data = new byte[in_pObject.EncodeSize];
            MemoryStream l_MemoryStream = new MemoryStream(l_Data, 0, l_Data.Length);
            BinaryWriter l_writer = new BinaryWriter(l_MemoryStream);

            {
                UInt64 l_temp_UInt64 = in_pObject.ParentId;

                l_writer.Write(l_temp_UInt64);
            }

            // Return comes next, then the flags and masks in the pA, pB, pResult order the loader
            // expects.
            l_writer.Write(in_pObject.Return);
            l_writer.Write(in_pObject.bpAPtr);
            if (in_pObject.bpAPtr)
            {
                EncodeD3D10_STATE_BLOCK_MASK(l_writer, in_pObject.pA);
            }
            l_writer.Write(in_pObject.bpBPtr);
            if (in_pObject.bpBPtr)
            {
                EncodeD3D10_STATE_BLOCK_MASK(l_writer, in_pObject.pB);
            }
            l_writer.Write(in_pObject.bpResultPtr);
            if (in_pObject.bpResultPtr)
            {
                EncodeD3D10_STATE_BLOCK_MASK(l_writer, in_pObject.pResult);
            }
            return l_Data;
        }
        #endregion
    }
}
