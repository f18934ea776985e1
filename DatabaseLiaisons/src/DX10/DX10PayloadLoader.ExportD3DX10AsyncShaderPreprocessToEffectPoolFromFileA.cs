/*
 * Converts D3DX10 export records to and from flat byte arrays, with one Encode and one Load method
 * per record type. Each Encode method allocates exactly EncodeSize bytes and writes the fields in
 * a fixed order with a BinaryWriter. Each Load method reads the same fields back in the same order
 * with a BinaryReader. Pointer-like values always travel as 8 little-endian bytes and are narrowed
 * to 32 bits on load. Optional parts (defines, HRESULT, image info, data arrays) are guarded by a
 * one-byte flag. Strings carry a 4-byte length prefix and a terminator, in ASCII or UTF-16
 * depending on the variant.
 */
using System;
using System.IO;

namespace Database.Liaisons.DX10 {
    public partial class DX10PayloadLoader {
        /// <summary>
        /// Writes the parent id, Return, the ASCII file name, the flagged macro list, pInclude and
        /// three output pointer values, in that order. Because the layout has no field tags, a
        /// reader must consume the bytes in exactly this sequence.
        /// </summary>
        public static byte[] EncodeEXPORT_D3DX10CREATEASYNCSHADERPREPROCESSPROCESSOR(EXPORT_D3DX10CREATEASYNCSHADERPREPROCESSPROCESSOR in_pObject) {
            UInt32 uiPayloadSize = in_pObject.EncodeSize;
            byte[] buf = new byte[uiPayloadSize];
            // The stream wraps the fixed array and cannot grow. If EncodeSize is smaller than the
            // bytes written, a write throws NotSupportedException. If it is larger, the tail stays
            // zero and is still returned.
            MemoryStream ms = new MemoryStream(buf, 0, buf.Length);
            BinaryWriter writer = new BinaryWriter(ms);
            // The parent id is widened through a UInt64 local, so it always occupies 8
            // little-endian bytes. The loaders read those 8 bytes back and keep only the low 32
            // bits.
            UInt64 uiParentId = in_pObject.ParentId;
            writer.Write(uiParentId);
            writer.Write(in_pObject.Return);
            // The length prefix is a 4-byte int equal to the ASCII byte count plus one. For "a.fx"
            // that is 4 + 1 = 5. The 4 string bytes and a zero follow, and Write(byte[]) adds no prefix
            // of its own. Characters outside ASCII are encoded as '?', so the count still equals
            // the character count.
            writer.Write(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pFileName) + 1);
            writer.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.pFileName + "\0"));
            // Write(bool) emits a single byte, 1 or 0. When it is 0, no macro data follows, and a
            // reader has to skip LoadD3D_SHADER_MACRO as well, or every later field shifts.
            writer.Write(in_pObject.bpDefinesPtr);
            if (in_pObject.bpDefinesPtr) {
                EncodeD3D_SHADER_MACRO(writer, in_pObject.pDefines);
            }
            // Unlike the pointer values after it, pInclude is not passed through a UInt64 local,
            // so its size on the wire is set by the field's own type.
            writer.Write(in_pObject.pInclude);
            // The three output pointer values close the payload at 8 bytes each, 24 bytes in
            // total.
            UInt64 uippShaderText = in_pObject.ppShaderText;
            writer.Write(uippShaderText);
            UInt64 uippErrorBuffer = in_pObject.ppErrorBuffer;
            writer.Write(uippErrorBuffer);
            UInt64 uippProcessor = in_pObject.ppProcessor;
            writer.Write(uippProcessor);
            return buf;
        }

        /// <summary>
        /// Reads, in order: parent id, Return, device, a flag with optional load info, then the
        /// data-processor value. This matches
        /// EncodeEXPORT_D3DX10CREATEASYNCSHADERRESOURCEVIEWPROCESSOR. Reading past the end of
        /// in_Data throws EndOfStreamException, and bytes left after the last field are ignored.
        /// </summary>
        public static EXPORT_D3DX10CREATEASYNCSHADERRESOURCEVIEWPROCESSOR LoadEXPORT_D3DX10CREATEASYNCSHADERRESOURCEVIEWPROCESSOR(byte[] in_Data) {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);
            EXPORT_D3DX10CREATEASYNCSHADERRESOURCEVIEWPROCESSOR ret = new EXPORT_D3DX10CREATEASYNCSHADERRESOURCEVIEWPROCESSOR();
            UInt64 uiParentId = 0;
            Load(ref uiParentId, reader);
            // In the default unchecked context the cast keeps the low 32 bits, so a stored
            // 0x1_0000_0005 loads as 5.
            ret.ParentId = (UInt32)uiParentId;
            Load(ref ret.Return, reader);
            UInt64 uipDevice = 0;
            // pDevice also takes 8 bytes on the wire and is narrowed the same way as the parent
            // id.
            Load(ref uipDevice, reader);
            ret.pDevice = (UInt32)uipDevice;
            // ReadBoolean consumes one byte, and any nonzero value counts as true. When the byte
            // is false, pLoadInfo keeps the default it got from the constructor.
            ret.bpLoadInfoPtr = reader.ReadBoolean();
            if (ret.bpLoadInfoPtr)
                ret.pLoadInfo = LoadD3DX10_IMAGE_LOAD_INFO(reader);
            // The data-processor value is the last 8 bytes of this layout.
            UInt64 uippDataProcessor = 0;
            Load(ref uippDataProcessor, reader);
            ret.ppDataProcessor = (UInt32)uippDataProcessor;
            return ret;
        }

        /// <summary>
        /// Mirror of the loader above. Each field is written in the order
        /// LoadEXPORT_D3DX10CREATEASYNCSHADERRESOURCEVIEWPROCESSOR reads it, so a change to one
        /// method must be repeated in the other.
        /// </summary>
        public static byte[] EncodeEXPORT_D3DX10CREATEASYNCSHADERRESOURCEVIEWPROCESSOR(EXPORT_D3DX10CREATEASYNCSHADERRESOURCEVIEWPROCESSOR in_pObject) {
            UInt32 uiPayloadSize = in_pObject.EncodeSize;
            byte[] buf = new byte[uiPayloadSize];
            MemoryStream ms = new MemoryStream(buf, 0, buf.Length);
            BinaryWriter writer = new BinaryWriter(ms);
            UInt64 uiParentId = in_pObject.ParentId;
            writer.Write(uiParentId);
            writer.Write(in_pObject.Return);
            // The device value is widened to 8 bytes so that the loader's fixed 8-byte read lines
            // up.
            UInt64 uipDevice = in_pObject.pDevice;
            writer.Write(uipDevice);
            // This flag byte decides whether the load-info structure follows. The loader tests the
            // same byte before it calls LoadD3DX10_IMAGE_LOAD_INFO.
            writer.Write(in_pObject.bpLoadInfoPtr);
            if (in_pObject.bpLoadInfoPtr) {
                EncodeD3DX10_IMAGE_LOAD_INFO(writer, in_pObject.pLoadInfo);
            }
            UInt64 uippDataProcessor = in_pObject.ppDataProcessor;
            writer.Write(uippDataProcessor);
            return buf;
        }

        /// <summary>
        /// This layout has no device field. The flagged structure here is D3DX10_IMAGE_INFO rather
        /// than load info, so the order is parent id, Return, flag, optional image info,
        /// data-processor value.
        /// </summary>
        public static EXPORT_D3DX10CREATEASYNCTEXTUREINFOPROCESSOR LoadEXPORT_D3DX10CREATEASYNCTEXTUREINFOPROCESSOR(byte[] in_Data) {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);
            EXPORT_D3DX10CREATEASYNCTEXTUREINFOPROCESSOR ret = new EXPORT_D3DX10CREATEASYNCTEXTUREINFOPROCESSOR();
            UInt64 uiParentId = 0;
            Load(ref uiParentId, reader);
            ret.ParentId = (UInt32)uiParentId;
            Load(ref ret.Return, reader);
            // When the flag is false, pImageInfo stays at its default and the next 8 bytes are the
            // data-processor value.
            ret.bpImageInfoPtr = reader.ReadBoolean();
            if (ret.bpImageInfoPtr)
                ret.pImageInfo = LoadD3DX10_IMAGE_INFO(reader);
            UInt64 uippDataProcessor = 0;
            Load(ref uippDataProcessor, reader);
            ret.ppDataProcessor = (UInt32)uippDataProcessor;
            return ret;
        }

        /// <summary>
        /// Writes the texture-info layout in the order
        /// LoadEXPORT_D3DX10CREATEASYNCTEXTUREINFOPROCESSOR reads it: parent id, Return, flag,
        /// optional image info, data-processor value.
        /// </summary>
        public static byte[] EncodeEXPORT_D3DX10CREATEASYNCTEXTUREINFOPROCESSOR(EXPORT_D3DX10CREATEASYNCTEXTUREINFOPROCESSOR in_pObject) {
            UInt32 uiPayloadSize = in_pObject.EncodeSize;
            byte[] buf = new byte[uiPayloadSize];
            MemoryStream ms = new MemoryStream(buf, 0, buf.Length);
            BinaryWriter writer = new BinaryWriter(ms);
            UInt64 uiParentId = in_pObject.ParentId;
            writer.Write(uiParentId);
            writer.Write(in_pObject.Return);
            // The image info is written only when this flag is true, which keeps the payload
            // shorter by the structure's size when it is absent.
            writer.Write(in_pObject.bpImageInfoPtr);
            if (in_pObject.bpImageInfoPtr) {
                EncodeD3DX10_IMAGE_INFO(writer, in_pObject.pImageInfo);
            }
            UInt64 uippDataProcessor = in_pObject.ppDataProcessor;
            writer.Write(uippDataProcessor);
            return buf;
        }

        /// <summary>
        /// The field order is the same as in the shader-resource-view processor loader: parent id,
        /// Return, device, flagged load info, data-processor value. Only the record type differs.
        /// </summary>
        public static EXPORT_D3DX10CREATEASYNCTEXTUREPROCESSOR LoadEXPORT_D3DX10CREATEASYNCTEXTUREPROCESSOR(byte[] in_Data) {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);
            EXPORT_D3DX10CREATEASYNCTEXTUREPROCESSOR ret = new EXPORT_D3DX10CREATEASYNCTEXTUREPROCESSOR();
            UInt64 uiParentId = 0;
            Load(ref uiParentId, reader);
            ret.ParentId = (UInt32)uiParentId;
            Load(ref ret.Return, reader);
            UInt64 uipDevice = 0;
            Load(ref uipDevice, reader);
            ret.pDevice = (UInt32)uipDevice;
            ret.bpLoadInfoPtr = reader.ReadBoolean();
            if (ret.bpLoadInfoPtr)
                ret.pLoadInfo = LoadD3DX10_IMAGE_LOAD_INFO(reader);
            UInt64 uippDataProcessor = 0;
            Load(ref uippDataProcessor, reader);
            ret.ppDataProcessor = (UInt32)uippDataProcessor;
            return ret;
        }

        /// <summary>
        /// Encodes the texture processor with the same byte layout as the shader-resource-view
        /// processor encoder, field for field.
        /// </summary>
        public static byte[] EncodeEXPORT_D3DX10CREATEASYNCTEXTUREPROCESSOR(EXPORT_D3DX10CREATEASYNCTEXTUREPROCESSOR in_pObject) {
            UInt32 uiPayloadSize = in_pObject.EncodeSize;
            byte[] buf = new byte[uiPayloadSize];
            MemoryStream ms = new MemoryStream(buf, 0, buf.Length);
            BinaryWriter writer = new BinaryWriter(ms);
            UInt64 uiParentId = in_pObject.ParentId;
            writer.Write(uiParentId);
            writer.Write(in_pObject.Return);
            UInt64 uipDevice = in_pObject.pDevice;
            writer.Write(uipDevice);
            writer.Write(in_pObject.bpLoadInfoPtr);
            if (in_pObject.bpLoadInfoPtr) {
                EncodeD3DX10_IMAGE_LOAD_INFO(writer, in_pObject.pLoadInfo);
            }
            UInt64 uippDataProcessor = in_pObject.ppDataProcessor;
            writer.Write(uippDataProcessor);
            return buf;
        }

        /// <summary>
        /// Reads the effect-from-file record: parent id, Return, ASCII file name, effect and error
        /// outputs, a flagged HRESULT, flagged macros, include, ASCII profile, both flag words,
        /// then device, pool and pump. The order must match
        /// EncodeEXPORT_D3DX10CREATEEFFECTFROMFILEA exactly.
        /// </summary>
        public static EXPORT_D3DX10CREATEEFFECTFROMFILEA LoadEXPORT_D3DX10CREATEEFFECTFROMFILEA(byte[] in_Data) {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);
            EXPORT_D3DX10CREATEEFFECTFROMFILEA ret = new EXPORT_D3DX10CREATEEFFECTFROMFILEA();
            UInt64 uiParentId = 0;
            Load(ref uiParentId, reader);
            ret.ParentId = (UInt32)uiParentId;
            Load(ref ret.Return, reader);
            // The false argument pairs with the ASCII form that the encoder writes for pFileName.
            // The wide variants pass true wherever their encoder writes UTF-16.
            Load(ref ret.pFileName, reader, false);
            UInt64 uippEffect = 0;
            Load(ref uippEffect, reader);
            ret.ppEffect = (UInt32)uippEffect;
            UInt64 uippErrors = 0;
            Load(ref uippErrors, reader);
            ret.ppErrors = (UInt32)uippErrors;
            // pHResult is present only when its flag byte is set. Otherwise it keeps its default
            // and the flag byte for defines comes next.
            ret.bpHResultPtr = reader.ReadBoolean();
            if (ret.bpHResultPtr)
                Load(ref ret.pHResult, reader);
            ret.bpDefinesPtr = reader.ReadBoolean();
            if (ret.bpDefinesPtr)
                ret.pDefines = LoadD3D_SHADER_MACRO(reader);
            // The include value is stored as 8 bytes and narrowed to 32 bits, like the other
            // pointer-like fields.
            UInt64 uipInclude = 0;
            Load(ref uipInclude, reader);
            ret.pInclude = (UInt32)uipInclude;
            // The profile string is read as ASCII in every variant of this file, including the
            // wide ones.
            Load(ref ret.pProfile, reader, false);
            // HLSLFlags and FXFlags are read through overloads for their own types, not through
            // UInt64 locals, so their width follows the field types on both sides.
            Load(ref ret.HLSLFlags, reader);
            Load(ref ret.FXFlags, reader);
            // Device, pool and pump come last, in that order, at 8 bytes each.
            UInt64 uipDevice = 0;
            Load(ref uipDevice, reader);
            ret.pDevice = (UInt32)uipDevice;
            UInt64 uipEffectPool = 0;
            Load(ref uipEffectPool, reader);
            ret.pEffectPool = (UInt32)uipEffectPool;
            UInt64 uipPump = 0;
            Load(ref uipPump, reader);
            ret.pPump = (UInt32)uipPump;
            return ret;
        }

        /// <summary>
        /// Writes the layout that LoadEXPORT_D3DX10CREATEEFFECTFROMFILEA reads. Inserting or
        /// reordering a write here moves every later field for the loader.
        /// </summary>
        public static byte[] EncodeEXPORT_D3DX10CREATEEFFECTFROMFILEA(EXPORT_D3DX10CREATEEFFECTFROMFILEA in_pObject) {
            UInt32 uiPayloadSize = in_pObject.EncodeSize;
            byte[] buf = new byte[uiPayloadSize];
            MemoryStream ms = new MemoryStream(buf, 0, buf.Length);
            BinaryWriter writer = new BinaryWriter(ms);
            UInt64 uiParentId = in_pObject.ParentId;
            writer.Write(uiParentId);
            writer.Write(in_pObject.Return);
            // Encoding.GetByteCount throws ArgumentNullException for a null string, so pFileName
            // must be set before encoding. The count is taken without the terminator, hence the
            // +1.
            writer.Write(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pFileName) + 1);
            writer.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.pFileName + "\0"));
            UInt64 uippEffect = in_pObject.ppEffect;
            writer.Write(uippEffect);
            UInt64 uippErrors = in_pObject.ppErrors;
            writer.Write(uippErrors);
            // The HRESULT value follows only when this byte is 1, mirroring the loader's test.
            writer.Write(in_pObject.bpHResultPtr);
            if (in_pObject.bpHResultPtr) {
                writer.Write(in_pObject.pHResult);
            }
            writer.Write(in_pObject.bpDefinesPtr);
            if (in_pObject.bpDefinesPtr) {
                EncodeD3D_SHADER_MACRO(writer, in_pObject.pDefines);
            }
            UInt64 uipInclude = in_pObject.pInclude;
            writer.Write(uipInclude);
            // The profile uses the same ASCII prefix-plus-terminator form as the file name.
            writer.Write(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pProfile) + 1);
            writer.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.pProfile + "\0"));
            writer.Write(in_pObject.HLSLFlags);
            writer.Write(in_pObject.FXFlags);
            // These last three pointer values are each widened to 8 bytes so the loader's reads
            // stay aligned.
            UInt64 uipDevice = in_pObject.pDevice;
            writer.Write(uipDevice);
            UInt64 uipEffectPool = in_pObject.pEffectPool;
            writer.Write(uipEffectPool);
            UInt64 uipPump = in_pObject.pPump;
            writer.Write(uipPump);
            return buf;
        }

        /// <summary>
        /// Identical to the ANSI loader except that pFileName is read with true, matching the
        /// UTF-16 text the wide encoder writes. pProfile remains ASCII.
        /// </summary>
        public static EXPORT_D3DX10CREATEEFFECTFROMFILEW LoadEXPORT_D3DX10CREATEEFFECTFROMFILEW(byte[] in_Data) {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);
            EXPORT_D3DX10CREATEEFFECTFROMFILEW ret = new EXPORT_D3DX10CREATEEFFECTFROMFILEW();
            UInt64 uiParentId = 0;
            Load(ref uiParentId, reader);
            ret.ParentId = (UInt32)uiParentId;
            Load(ref ret.Return, reader);
            // true selects the wide form here because EncodeEXPORT_D3DX10CREATEEFFECTFROMFILEW
            // writes this name with Encoding.Unicode.
            Load(ref ret.pFileName, reader, true);
            UInt64 uippEffect = 0;
            Load(ref uippEffect, reader);
            ret.ppEffect = (UInt32)uippEffect;
            UInt64 uippErrors = 0;
            Load(ref uippErrors, reader);
            ret.ppErrors = (UInt32)uippErrors;
            ret.bpHResultPtr = reader.ReadBoolean();
            if (ret.bpHResultPtr)
                Load(ref ret.pHResult, reader);
            ret.bpDefinesPtr = reader.ReadBoolean();
            if (ret.bpDefinesPtr)
                ret.pDefines = LoadD3D_SHADER_MACRO(reader);
            UInt64 uipInclude = 0;
            Load(ref uipInclude, reader);
            ret.pInclude = (UInt32)uipInclude;
            // The profile still uses false, because the wide encoder writes it with
            // Encoding.ASCII.
            Load(ref ret.pProfile, reader, false);
            Load(ref ret.HLSLFlags, reader);
            Load(ref ret.FXFlags, reader);
            UInt64 uipDevice = 0;
            Load(ref uipDevice, reader);
            ret.pDevice = (UInt32)uipDevice;
            UInt64 uipEffectPool = 0;
            Load(ref uipEffectPool, reader);
            ret.pEffectPool = (UInt32)uipEffectPool;
            UInt64 uipPump = 0;
            Load(ref uipPump, reader);
            ret.pPump = (UInt32)uipPump;
            return ret;
        }

        /// <summary>
        /// Writes the same layout as the ANSI encoder, with one difference: the file name is UTF-16
        /// little-endian with a two-byte terminator.
        /// </summary>
        public static byte[] EncodeEXPORT_D3DX10CREATEEFFECTFROMFILEW(EXPORT_D3DX10CREATEEFFECTFROMFILEW in_pObject) {
            UInt32 uiPayloadSize = in_pObject.EncodeSize;
            byte[] buf = new byte[uiPayloadSize];
            MemoryStream ms = new MemoryStream(buf, 0, buf.Length);
            BinaryWriter writer = new BinaryWriter(ms);
            UInt64 uiParentId = in_pObject.ParentId;
            writer.Write(uiParentId);
            writer.Write(in_pObject.Return);
            // The wide length prefix is the UTF-16 byte count plus two. For "a.fx" that is 8 + 2 =
            // 10, and 8 bytes and a zero follow.
            writer.Write(System.Text.Encoding.Unicode.GetByteCount(in_pObject.pFileName) + 2);
            // A character outside the Basic Multilingual Plane becomes a surrogate pair of 4
            // bytes. The prefix still equals the bytes written, because GetByteCount counts the
            // same pairs.
            writer.Write(System.Text.Encoding.Unicode.GetBytes(in_pObject.pFileName + "\0"));
            UInt64 uippEffect = in_pObject.ppEffect;
            writer.Write(uippEffect);
            UInt64 uippErrors = in_pObject.ppErrors;
            writer.Write(uippErrors);
            writer.Write(in_pObject.bpHResultPtr);
            if (in_pObject.bpHResultPtr) {
                writer.Write(in_pObject.pHResult);
            }
            writer.Write(in_pObject.bpDefinesPtr);
            if (in_pObject.bpDefinesPtr) {
                EncodeD3D_SHADER_MACRO(writer, in_pObject.pDefines);
            }
            UInt64 uipInclude = in_pObject.pInclude;
            writer.Write(uipInclude);
            // The profile stays ASCII with a one-byte terminator even in this wide record.
            writer.Write(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pProfile) + 1);
            writer.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.pProfile + "\0"));
            writer.Write(in_pObject.HLSLFlags);
            writer.Write(in_pObject.FXFlags);
            UInt64 uipDevice = in_pObject.pDevice;
            writer.Write(uipDevice);
            UInt64 uipEffectPool = in_pObject.pEffectPool;
            writer.Write(uipEffectPool);
            UInt64 uipPump = in_pObject.pPump;
            writer.Write(uipPump);
            return buf;
        }

        /// <summary>
        /// DataLength is read near the start, before the flagged data array, because the array's
        /// element count is derived from it.
        /// </summary>
        public static EXPORT_D3DX10CREATEEFFECTFROMMEMORY LoadEXPORT_D3DX10CREATEEFFECTFROMMEMORY(byte[] in_Data) {
            // This stays 0 when the data flag is clear, and the array is then left unallocated.
            UInt32 array_dim1_size = 0;
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);
            EXPORT_D3DX10CREATEEFFECTFROMMEMORY ret = new EXPORT_D3DX10CREATEEFFECTFROMMEMORY();
            UInt64 uiParentId = 0;
            Load(ref uiParentId, reader);
            ret.ParentId = (UInt32)uiParentId;
            Load(ref ret.Return, reader);
            // DataLength has to be known before the data flag is reached; moving this read later
            // would misplace every field in between.
            Load(ref ret.DataLength, reader);
            UInt64 uipEffectPool = 0;
            Load(ref uipEffectPool, reader);
            ret.pEffectPool = (UInt32)uipEffectPool;
            UInt64 uipPump = 0;
            Load(ref uipPump, reader);
            ret.pPump = (UInt32)uipPump;
            UInt64 uippEffect = 0;
            Load(ref uippEffect, reader);
            ret.ppEffect = (UInt32)uippEffect;
            UInt64 uippErrors = 0;
            Load(ref uippErrors, reader);
            ret.ppErrors = (UInt32)uippErrors;
            // The optional HRESULT comes before the data flag in this layout, not after the names
            // as in the resource variants.
            ret.bpHResultPtr = reader.ReadBoolean();
            if (ret.bpHResultPtr)
                Load(ref ret.pHResult, reader);
            ret.bpDataPtr = reader.ReadBoolean();
            if (ret.bpDataPtr) {
                // The cast binds before the division, and the division is an integer one. A
                // DataLength of 20 gives 2 elements of 8 bytes, and the remaining 4 bytes are not
                // carried.
                array_dim1_size = (UInt32)ret.DataLength / 8;
                // The array is allocated at the derived size and then filled by LoadArray from the
                // next count × 8 bytes.
                ret.pData = new UInt64[array_dim1_size];
                LoadArray(ref ret.pData, array_dim1_size, reader);
            }
            // The source file name follows the data and is read as ASCII.
            Load(ref ret.pSrcFileName, reader, false);
            ret.bpDefinesPtr = reader.ReadBoolean();
            if (ret.bpDefinesPtr)
                ret.pDefines = LoadD3D_SHADER_MACRO(reader);
            // The include value, the ASCII profile, both flag words and the device end this
            // layout.
            UInt64 uipInclude = 0;
            Load(ref uipInclude, reader);
            ret.pInclude = (UInt32)uipInclude;
            Load(ref ret.pProfile, reader, false);
            Load(ref ret.HLSLFlags, reader);
            Load(ref ret.FXFlags, reader);
            UInt64 uipDevice = 0;
            Load(ref uipDevice, reader);
            ret.pDevice = (UInt32)uipDevice;
            return ret;
        }

        /// <summary>
        /// Writes the layout that LoadEXPORT_D3DX10CREATEEFFECTFROMMEMORY reads. DataLength goes
        /// out early so that the loader can size pData before it reaches the array.
        /// </summary>
        public static byte[] EncodeEXPORT_D3DX10CREATEEFFECTFROMMEMORY(EXPORT_D3DX10CREATEEFFECTFROMMEMORY in_pObject) {
            UInt32 uiPayloadSize = in_pObject.EncodeSize;
            byte[] buf = new byte[uiPayloadSize];
            UInt32 array_dim1_size = 0;
            MemoryStream ms = new MemoryStream(buf, 0, buf.Length);
            BinaryWriter writer = new BinaryWriter(ms);
            UInt64 uiParentId = in_pObject.ParentId;
            writer.Write(uiParentId);
            writer.Write(in_pObject.Return);
            // The loader divides this same value by 8 to find how many UInt64 elements follow, so
            // it must agree with pData.
            writer.Write(in_pObject.DataLength);
            UInt64 uipEffectPool = in_pObject.pEffectPool;
            writer.Write(uipEffectPool);
            UInt64 uipPump = in_pObject.pPump;
            writer.Write(uipPump);
            UInt64 uippEffect = in_pObject.ppEffect;
            writer.Write(uippEffect);
            UInt64 uippErrors = in_pObject.ppErrors;
            writer.Write(uippErrors);
            // This flag controls only the HRESULT value. The data array has its own flag just
            // after.
            writer.Write(in_pObject.bpHResultPtr);
            if (in_pObject.bpHResultPtr) {
                writer.Write(in_pObject.pHResult);
            }
            writer.Write(in_pObject.bpDataPtr);
            if (in_pObject.bpDataPtr) {
                // Same integer division as the loader, so both sides agree on the element count.
                // For example, a DataLength of 64 writes 8 elements.
                array_dim1_size = (UInt32)in_pObject.DataLength / 8;
                EncodeArray(writer, in_pObject.pData, array_dim1_size);
            }
            // The source file name is ASCII with a count+1 prefix and is placed after the data
            // array.
            writer.Write(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pSrcFileName) + 1);
            writer.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.pSrcFileName + "\0"));
            writer.Write(in_pObject.bpDefinesPtr);
            if (in_pObject.bpDefinesPtr) {
                EncodeD3D_SHADER_MACRO(writer, in_pObject.pDefines);
            }
            // The include, profile and flag words follow the source name here, as in the
            // file-based variants.
            UInt64 uipInclude = in_pObject.pInclude;
            writer.Write(uipInclude);
            writer.Write(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pProfile) + 1);
            writer.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.pProfile + "\0"));
            writer.Write(in_pObject.HLSLFlags);
            writer.Write(in_pObject.FXFlags);
            UInt64 uipDevice = in_pObject.pDevice;
            writer.Write(uipDevice);
            return buf;
        }

        /// <summary>
        /// Reads the resource record: parent id, Return, hModule, pool, pump, effect and error
        /// outputs, a flagged HRESULT, ASCII resource and source names, flagged macros, include,
        /// ASCII profile, both flag words and the device.
        /// </summary>
        public static EXPORT_D3DX10CREATEEFFECTFROMRESOURCEA LoadEXPORT_D3DX10CREATEEFFECTFROMRESOURCEA(byte[] in_Data) {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);
            EXPORT_D3DX10CREATEEFFECTFROMRESOURCEA ret = new EXPORT_D3DX10CREATEEFFECTFROMRESOURCEA();
            UInt64 uiParentId = 0;
            Load(ref uiParentId, reader);
            ret.ParentId = (UInt32)uiParentId;
            Load(ref ret.Return, reader);
            // hModule is read through the overload for its own type, not through an 8-byte local,
            // so its width follows the field type.
            Load(ref ret.hModule, reader);
            UInt64 uipEffectPool = 0;
            Load(ref uipEffectPool, reader);
            ret.pEffectPool = (UInt32)uipEffectPool;
            UInt64 uipPump = 0;
            Load(ref uipPump, reader);
            ret.pPump = (UInt32)uipPump;
            UInt64 uippEffect = 0;
            Load(ref uippEffect, reader);
            ret.ppEffect = (UInt32)uippEffect;
            UInt64 uippErrors = 0;
            Load(ref uippErrors, reader);
            ret.ppErrors = (UInt32)uippErrors;
            // In this layout the HRESULT flag sits before the two names.
            ret.bpHResultPtr = reader.ReadBoolean();
            if (ret.bpHResultPtr)
                Load(ref ret.pHResult, reader);
            // Both names are ASCII here, resource name first, then source file name, matching the
            // encoder's order.
            Load(ref ret.pResourceName, reader, false);
            Load(ref ret.pSrcFileName, reader, false);
            ret.bpDefinesPtr = reader.ReadBoolean();
            if (ret.bpDefinesPtr)
                ret.pDefines = LoadD3D_SHADER_MACRO(reader);
            UInt64 uipInclude = 0;
            Load(ref uipInclude, reader);
            ret.pInclude = (UInt32)uipInclude;
            Load(ref ret.pProfile, reader, false);
            Load(ref ret.HLSLFlags, reader);
            Load(ref ret.FXFlags, reader);
            UInt64 uipDevice = 0;
            Load(ref uipDevice, reader);
            ret.pDevice = (UInt32)uipDevice;
            return ret;
        }

        /// <summary>
        /// Writes the fields in the order LoadEXPORT_D3DX10CREATEEFFECTFROMRESOURCEA reads them.
        /// hModule is written at its own width, right after Return.
        /// </summary>
        public static byte[] EncodeEXPORT_D3DX10CREATEEFFECTFROMRESOURCEA(EXPORT_D3DX10CREATEEFFECTFROMRESOURCEA in_pObject) {
            UInt32 uiPayloadSize = in_pObject.EncodeSize;
            byte[] buf = new byte[uiPayloadSize];
            MemoryStream ms = new MemoryStream(buf, 0, buf.Length);
            BinaryWriter writer = new BinaryWriter(ms);
            UInt64 uiParentId = in_pObject.ParentId;
            writer.Write(uiParentId);
            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.hModule);
            UInt64 uipEffectPool = in_pObject.pEffectPool;
            writer.Write(uipEffectPool);
            UInt64 uipPump = in_pObject.pPump;
            writer.Write(uipPump);
            UInt64 uippEffect = in_pObject.ppEffect;
            writer.Write(uippEffect);
            UInt64 uippErrors = in_pObject.ppErrors;
            writer.Write(uippErrors);
            writer.Write(in_pObject.bpHResultPtr);
            if (in_pObject.bpHResultPtr) {
                writer.Write(in_pObject.pHResult);
            }
            // Each name gets its own count+1 prefix and terminator, resource name before source
            // file name.
            writer.Write(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pResourceName) + 1);
            writer.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.pResourceName + "\0"));
            writer.Write(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pSrcFileName) + 1);
            writer.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.pSrcFileName + "\0"));
            writer.Write(in_pObject.bpDefinesPtr);
            if (in_pObject.bpDefinesPtr) {
                EncodeD3D_SHADER_MACRO(writer, in_pObject.pDefines);
            }
            UInt64 uipInclude = in_pObject.pInclude;
            writer.Write(uipInclude);
            // The profile follows the macro flag and the include value, as in every effect layout
            // in this class.
            writer.Write(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pProfile) + 1);
            writer.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.pProfile + "\0"));
            writer.Write(in_pObject.HLSLFlags);
            writer.Write(in_pObject.FXFlags);
            UInt64 uipDevice = in_pObject.pDevice;
            writer.Write(uipDevice);
            return buf;
        }

        /// <summary>
        /// Same as the ANSI resource loader, except that both names are read with true to match the
        /// UTF-16 encoder. The profile stays ASCII.
        /// </summary>
        public static EXPORT_D3DX10CREATEEFFECTFROMRESOURCEW LoadEXPORT_D3DX10CREATEEFFECTFROMRESOURCEW(byte[] in_Data) {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);
            EXPORT_D3DX10CREATEEFFECTFROMRESOURCEW ret = new EXPORT_D3DX10CREATEEFFECTFROMRESOURCEW();
            UInt64 uiParentId = 0;
            Load(ref uiParentId, reader);
            ret.ParentId = (UInt32)uiParentId;
            Load(ref ret.Return, reader);
            Load(ref ret.hModule, reader);
            UInt64 uipEffectPool = 0;
            Load(ref uipEffectPool, reader);
            ret.pEffectPool = (UInt32)uipEffectPool;
            UInt64 uipPump = 0;
            Load(ref uipPump, reader);
            ret.pPump = (UInt32)uipPump;
            UInt64 uippEffect = 0;
            Load(ref uippEffect, reader);
            ret.ppEffect = (UInt32)uippEffect;
            UInt64 uippErrors = 0;
            Load(ref uippErrors, reader);
            ret.ppErrors = (UInt32)uippErrors;
            ret.bpHResultPtr = reader.ReadBoolean();
            if (ret.bpHResultPtr)
                Load(ref ret.pHResult, reader);
            // These two wide reads must stay in this order, resource then source, to line up with
            // the encoder.
            Load(ref ret.pResourceName, reader, true);
            Load(ref ret.pSrcFileName, reader, true);
            ret.bpDefinesPtr = reader.ReadBoolean();
            if (ret.bpDefinesPtr)
                ret.pDefines = LoadD3D_SHADER_MACRO(reader);
            UInt64 uipInclude = 0;
            Load(ref uipInclude, reader);
            ret.pInclude = (UInt32)uipInclude;
            Load(ref ret.pProfile, reader, false);
            Load(ref ret.HLSLFlags, reader);
            Load(ref ret.FXFlags, reader);
            UInt64 uipDevice = 0;
            Load(ref uipDevice, reader);
            ret.pDevice = (UInt32)uipDevice;
            return ret;
        }

        /// <summary>
        /// Writes the wide resource layout: the same fields as the ANSI encoder, but both names are
        /// UTF-16 little-endian.
        /// </summary>
        public static byte[] EncodeEXPORT_D3DX10CREATEEFFECTFROMRESOURCEW(EXPORT_D3DX10CREATEEFFECTFROMRESOURCEW in_pObject) {
            UInt32 uiPayloadSize = in_pObject.EncodeSize;
            byte[] buf = new byte[uiPayloadSize];
            MemoryStream ms = new MemoryStream(buf, 0, buf.Length);
            BinaryWriter writer = new BinaryWriter(ms);
            UInt64 uiParentId = in_pObject.ParentId;
            writer.Write(uiParentId);
            writer.Write(in_pObject.Return);
            writer.Write(in_pObject.hModule);
            UInt64 uipEffectPool = in_pObject.pEffectPool;
            writer.Write(uipEffectPool);
            UInt64 uipPump = in_pObject.pPump;
            writer.Write(uipPump);
            UInt64 uippEffect = in_pObject.ppEffect;
            writer.Write(uippEffect);
            UInt64 uippErrors = in_pObject.ppErrors;
            writer.Write(uippErrors);
            writer.Write(in_pObject.bpHResultPtr);
            if (in_pObject.bpHResultPtr) {
                writer.Write(in_pObject.pHResult);
            }
            // The prefix is the UTF-16 byte count plus 2 for the wide terminator; a 6-character
            // name gives 12 + 2 = 14.
            writer.Write(System.Text.Encoding.Unicode.GetByteCount(in_pObject.pResourceName) + 2);
            writer.Write(System.Text.Encoding.Unicode.GetBytes(in_pObject.pResourceName + "\0"));
            // The second name uses the same wide form and follows the first name directly.
            writer.Write(System.Text.Encoding.Unicode.GetByteCount(in_pObject.pSrcFileName) + 2);
            writer.Write(System.Text.Encoding.Unicode.GetBytes(in_pObject.pSrcFileName + "\0"));
            writer.Write(in_pObject.bpDefinesPtr);
            if (in_pObject.bpDefinesPtr) {
                EncodeD3D_SHADER_MACRO(writer, in_pObject.pDefines);
            }
            UInt64 uipInclude = in_pObject.pInclude;
            writer.Write(uipInclude);
            // The profile is still ASCII with a +1 prefix, which the loader reads with false.
            writer.Write(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pProfile) + 1);
            writer.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.pProfile + "\0"));
            writer.Write(in_pObject.HLSLFlags);
            writer.Write(in_pObject.FXFlags);
            UInt64 uipDevice = in_pObject.pDevice;
            writer.Write(uipDevice);
            return buf;
        }

        /// <summary>
        /// The pool-from-file layout has no effect output and no pool input. It reads the ASCII
        /// file name, errors, flagged HRESULT, flagged macros, include, profile, both flag words,
        /// device and pump, and the new pool value comes last.
        /// </summary>
        public static EXPORT_D3DX10CREATEEFFECTPOOLFROMFILEA LoadEXPORT_D3DX10CREATEEFFECTPOOLFROMFILEA(byte[] in_Data) {
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(ms);
            EXPORT_D3DX10CREATEEFFECTPOOLFROMFILEA ret = new EXPORT_D3DX10CREATEEFFECTPOOLFROMFILEA();
            UInt64 uiParentId = 0;
            Load(ref uiParentId, reader);
            ret.ParentId = (UInt32)uiParentId;
            Load(ref ret.Return, reader);
            Load(ref ret.pFileName, reader, false);
            UInt64 uippErrors = 0;
            Load(ref uippErrors, reader);
            ret.ppErrors = (UInt32)uippErrors;
            ret.bpHResultPtr = reader.ReadBoolean();
            if (ret.bpHResultPtr)
                Load(ref ret.pHResult, reader);
            ret.bpDefinesPtr = reader.ReadBoolean();
            if (ret.bpDefinesPtr)
                ret.pDefines = LoadD3D_SHADER_MACRO(reader);
            UInt64 uipInclude = 0;
            Load(ref uipInclude, reader);
            ret.pInclude = (UInt32)uipInclude;
            // The ASCII profile again sits between the include value and the two flag words.
            Load(ref ret.pProfile, reader, false);
            Load(ref ret.HLSLFlags, reader);
            Load(ref ret.FXFlags, reader);
            UInt64 uipDevice = 0;
            Load(ref uipDevice, reader);
            ret.pDevice = (UInt32)uipDevice;
            UInt64 uipPump = 0;
            Load(ref uipPump, reader);
            ret.pPump = (UInt32)uipPump;
            // The pool output is the final 8 bytes, after the pump, and it is narrowed to 32 bits
            // like the other pointer-like values.
            UInt64 uippEffectPool = 0;
            Load(ref uippEffectPool, reader);
            ret.ppEffectPool = (UInt32)uippEffectPool;
            return ret;
        }

        /// <summary>
        /// Writes the pool record in the order LoadEXPORT_D3DX10CREATEEFFECTPOOLFROMFILEA reads it,
        /// ending with the pool output.
        /// </summary>
        public static byte[] EncodeEXPORT_D3DX10CREATEEFFECTPOOLFROMFILEA(EXPORT_D3DX10CREATEEFFECTPOOLFROMFILEA in_pObject) {
            UInt32 uiPayloadSize = in_pObject.EncodeSize;
            byte[] buf = new byte[uiPayloadSize];
            MemoryStream ms = new MemoryStream(buf, 0, buf.Length);
            BinaryWriter writer = new BinaryWriter(ms);
            UInt64 uiParentId = in_pObject.ParentId;
            writer.Write(uiParentId);
            writer.Write(in_pObject.Return);
            // The file name uses the ASCII prefix-plus-terminator form, so a name of "p.fx" takes
            // 4 + 5 = 9 bytes.
            writer.Write(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pFileName) + 1);
            writer.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.pFileName + "\0"));
            UInt64 uippErrors = in_pObject.ppErrors;
            writer.Write(uippErrors);
            writer.Write(in_pObject.bpHResultPtr);
            if (in_pObject.bpHResultPtr) {
                writer.Write(in_pObject.pHResult);
            }
            // The macro list follows only when this byte is 1, as in the other effect encoders.
            writer.Write(in_pObject.bpDefinesPtr);
            if (in_pObject.bpDefinesPtr) {
                EncodeD3D_SHADER_MACRO(writer, in_pObject.pDefines);
            }
            UInt64 uipInclude = in_pObject.pInclude;
            writer.Write(uipInclude);
            writer.Write(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pProfile) + 1);
            writer.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.pProfile + "\0"));
            writer.Write(in_pObject.HLSLFlags);
            writer.Write(in_pObject.FXFlags);
            UInt64 uipDevice = in_pObject.pDevice;
            writer.Write(uipDevice);
            UInt64 uipPump = in_pObject.pPump;
            writer.Write(uipPump);
            // The pool output is the last value written, 8 bytes wide, right after the pump.
            UInt64 uippEffectPool = in_pObject.ppEffectPool;
            writer.Write(uippEffectPool);
            return buf;
        }
    }
}
