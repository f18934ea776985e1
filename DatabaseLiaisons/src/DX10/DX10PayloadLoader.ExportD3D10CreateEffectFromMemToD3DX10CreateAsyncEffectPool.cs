/*
 * Holds records of captured D3D10, D3DX10 and D3DPERF calls, one nested class per exported
 * function, each derived from ApiLog. Most records hold the call's parent id, its return value and
 * its scalar arguments. Each optional pointer argument is a bool flag paired with the data it
 * points to. Each EncodeSize getter adds up the byte width of the record's encoded form:
 * fixed-width slots, one flag byte per optional pointer, array bodies sized from a length field,
 * and strings priced as ASCII with 5 bytes of overhead or as UTF-16 with 6. The result depends on
 * the flags, lengths and strings, so set them before EncodeSize is read.
 */
using System;
using System.Text;
using Database.Liaisons;

namespace Database.Liaisons.DX10
{
    unsafe public partial class DX10PayloadLoader : APILoader
    {
/// <summary>
/// Record of an effect created from memory: effect data as a byte array behind bpDataPtr, then
/// FXFlags and three pointer-sized slots.
/// </summary>
public class EXPORT_D3D10CREATEEFFECTFROMMEMORY : ApiLog
{
    public uint ParentId;
    public uint Return;
    /// <summary>
    /// Byte count of pData. EncodeSize uses this value, not pData.Length, so the two must agree for
    /// the size to match the data that is written.
    /// </summary>
    public ulong DataLength;
    /// <summary>
    /// Presence flag for pData. When it is false only its own flag byte is counted, and DataLength
    /// is ignored.
    /// </summary>
    public bool bpDataPtr;
    public byte[] pData;
    public uint FXFlags;
    /// <summary>
    /// The pointer arguments are stored as uint values, but EncodeSize prices each one as an 8-byte
    /// slot.
    /// </summary>
    public uint pDevice;
    public uint pEffectPool;
    public uint ppEffect;

    /// <summary>
    /// Without data: 8+4+8+1+4+8+8+8 = 49 bytes. With bpDataPtr set and DataLength 100 the total is
    /// 149.
    /// </summary>
    public uint EncodeSize
    {
        get
        {
            uint EncodeSize = 0;
            uint ArrayEncodeSize = 0;
            EncodeSize += 8; // TickCount
            EncodeSize += 4; // ParentId
            EncodeSize += 8; // Return
            // The flag byte is counted in both cases; only the body below depends on its value.
            EncodeSize++; // Flag:bpDataPtr
            if(bpDataPtr)
            {
               // Dividing by 1, the element width of a byte array, leaves the count equal to
               // DataLength. The cast to uint keeps only the low 32 bits of the ulong length.
               ArrayEncodeSize = (uint)DataLength / 1;
                EncodeSize += ArrayEncodeSize;
            }
            EncodeSize += 4; // FXFlags
            EncodeSize += 8; // pDevice
            EncodeSize += 8; // pEffectPool
            EncodeSize += 8; // ppEffect
            return EncodeSize;
        }
    }
}
/// <summary>
/// Same layout as the effect record above without the effect-pool slot. That gives 8+4+8+1+4+8+8 =
/// 41 bytes without data, or 41 + DataLength with it.
/// </summary>
public class EXPORT_D3D10CREATEEFFECTPOOLFROMMEMORY : ApiLog
{
    public uint ParentId;
    public uint Return;
    /// <summary>
    /// Byte length of pData. It is counted only when bpDataPtr is true.
    /// </summary>
    public ulong DataLength;
    public bool bpDataPtr;
    public byte[] pData;
    public uint FXFlags;
    public uint pDevice;
    public uint ppEffectPool;

    public uint EncodeSize
    {
        get
        {
            uint EncodeSize = 0;
            uint ArrayEncodeSize = 0;
            EncodeSize += 8; // TickCount
            EncodeSize += 4; // ParentId
            EncodeSize += 8; // Return
            EncodeSize++; // Flag:bpDataPtr
            if(bpDataPtr)
            {
               ArrayEncodeSize = (uint)DataLength / 1;
                EncodeSize += ArrayEncodeSize;
            }
            EncodeSize += 4; // FXFlags
            EncodeSize += 8; // pDevice
            EncodeSize += 8; // ppEffectPool
            return EncodeSize;
        }
    }
}
/// <summary>
/// State-block creation record. Its mask is an embedded D3D10_STATE_BLOCK_MASK rather than an
/// array, so its size comes from that type.
/// </summary>
public class EXPORT_D3D10CREATESTATEBLOCK : ApiLog
{
    public uint ParentId;
    public uint Return;
    public uint pDevice;
    public bool bpStateBlockMaskPtr;
    public D3D10_STATE_BLOCK_MASK pStateBlockMask;
    public uint ppStateBlock;

    /// <summary>
    /// No slot for Return is added here: 8+4+8+1+8 = 29 bytes without the mask, plus
    /// D3D10_STATE_BLOCK_MASK.EncodeSize when the mask is present.
    /// </summary>
    public uint EncodeSize
    {
        get
        {
            uint EncodeSize = 0;
            EncodeSize += 8; // TickCount
            EncodeSize += 4; // ParentId
            EncodeSize += 8; // pDevice
            EncodeSize++; // Flag:bpStateBlockMaskPtr
            if(bpStateBlockMaskPtr)
            {
                // The mask size is read from the type, not from the pStateBlockMask instance, so
                // it is the same for every record that carries a mask.
                EncodeSize += D3D10_STATE_BLOCK_MASK.EncodeSize;
            }
            EncodeSize += 8; // ppStateBlock
            return EncodeSize;
        }
    }
}
/// <summary>
/// Effect-disassembly record with only fixed-width slots, so EncodeSize is always 8+4+8+4+8 = 32
/// bytes.
/// </summary>
public class EXPORT_D3D10DISASSEMBLEEFFECT : ApiLog
{
    public uint ParentId;
    public uint Return;
    public uint pEffect;
    public uint EnableColorCode;
    public uint ppDisassembly;

    public uint EncodeSize
    {
        get
        {
            uint EncodeSize = 0;
            EncodeSize += 8; // TickCount
            EncodeSize += 4; // ParentId
            EncodeSize += 8; // pEffect
            EncodeSize += 4; // EnableColorCode
            EncodeSize += 8; // ppDisassembly
            return EncodeSize;
        }
    }
}
/// <summary>
/// Shader-disassembly record: a bytecode array behind bpShaderPtr, two fixed slots, then a comment
/// string whose size is always counted.
/// </summary>
public class EXPORT_D3D10DISASSEMBLESHADER : ApiLog
{
    public uint ParentId;
    public uint Return;
    public ulong BytecodeLength;
    public bool bpShaderPtr;
    public byte[] pShader;
    public uint EnableColorCode;
    public uint ppDisassembly;
  /// <summary>
  /// ASCII comment text. EncodeSize calls GetByteCount on it with no flag check, so a null value
  /// makes the getter throw ArgumentNullException.
  /// </summary>
  public string pComments;
    /// <summary>
    /// Example with no bytecode and the comment "abc": 8+4+8+1+4+8 = 33, plus 5 + 3 = 8 for the
    /// string, giving 41 bytes.
    /// </summary>
    public uint EncodeSize
    {
        get
        {
            uint EncodeSize = 0;
            uint ArrayEncodeSize = 0;
            EncodeSize += 8; // TickCount
            EncodeSize += 4; // ParentId
            EncodeSize += 8; // Return
            EncodeSize++; // Flag:bpShaderPtr
            if(bpShaderPtr)
            {
                ArrayEncodeSize = (uint)BytecodeLength / 1;
                EncodeSize += ArrayEncodeSize;
            }
            EncodeSize += 4; // EnableColorCode
            EncodeSize += 8; // ppDisassembly
       // An ASCII string costs 5 bytes of overhead plus its encoded byte count; an empty string
       // costs exactly 5.
       EncodeSize += (uint)(5 + Encoding.ASCII.GetByteCount(pComments));
            return EncodeSize;
        }
    }
}
/// <summary>
/// Geometry-shader profile record. EncodeSize adds three 8-byte slots, 24 bytes in all, whatever
/// the field values.
/// </summary>
public class EXPORT_D3D10GETGEOMETRYSHADERPROFILE : ApiLog
{
    public uint ParentId;
    /// <summary>
    /// Return is declared ulong in the three profile records, unlike the uint Return of most other
    /// records here.
    /// </summary>
    public ulong Return;
    public uint pDevice;

    public uint EncodeSize
    {
        get
        {
            uint EncodeSize = 0;
            EncodeSize += 8; // TickCount
            EncodeSize += 8; // ParentId
            EncodeSize += 8; // pDevice
            return EncodeSize;
        }
    }
}
/// <summary>
/// Input-and-output signature record: a bytecode array guarded by bpShaderBytecodePtr, then one
/// output pointer slot.
/// </summary>
public class EXPORT_D3D10GETINPUTANDOUTPUTSIGNATUREBLOB : ApiLog
{
    public uint ParentId;
    public uint Return;
    public ulong BytecodeLength;
    public bool bpShaderBytecodePtr;
    public byte[] pShaderBytecode;
    public uint ppSignatureBlob;

    /// <summary>
    /// 29 bytes without bytecode (8+4+8+1+8). With BytecodeLength 1024 and the flag set, the total
    /// is 1053.
    /// </summary>
    public uint EncodeSize
    {
        get
        {
            uint EncodeSize = 0;
            uint ArrayEncodeSize = 0;
            EncodeSize += 8; // TickCount
            EncodeSize += 4; // ParentId
            EncodeSize += 8; // Return
            EncodeSize++; // Flag:bpShaderBytecodePtr
            if(bpShaderBytecodePtr)
            {
                // BytecodeLength is taken as the byte count; it is not checked against
                // pShaderBytecode.Length.
                ArrayEncodeSize = (uint)BytecodeLength / 1;
                EncodeSize += ArrayEncodeSize;
            }
            EncodeSize += 8; // ppSignatureBlob
            return EncodeSize;
        }
    }
}
/// <summary>
/// Input-signature record with the same field set and size rule as the record above: 29 bytes, plus
/// BytecodeLength when the flag is set.
/// </summary>
public class EXPORT_D3D10GETINPUTSIGNATUREBLOB : ApiLog
{
    public uint ParentId;
    public uint Return;
    public ulong BytecodeLength;
    public bool bpShaderBytecodePtr;
    public byte[] pShaderBytecode;

    public uint ppSignatureBlob;

    public uint EncodeSize
    {
        get
        {
            uint EncodeSize = 0;
            uint ArrayEncodeSize = 0;
            EncodeSize += 8; // TickCount
            EncodeSize += 4; // ParentId
            EncodeSize += 8; // Return
            EncodeSize++; // Flag:bpShaderBytecodePtr
            if(bpShaderBytecodePtr)
            {
                ArrayEncodeSize = (uint)BytecodeLength / 1;
                EncodeSize += ArrayEncodeSize;
            }
            EncodeSize += 8; // ppSignatureBlob
            return EncodeSize;
        }
    }
}
/// <summary>
/// Output-signature record. Its sizing matches the two signature records above, byte for byte.
/// </summary>
public class EXPORT_D3D10GETOUTPUTSIGNATUREBLOB : ApiLog
{
    public uint ParentId;
    public uint Return;
    public ulong BytecodeLength;
    public bool bpShaderBytecodePtr;
    public byte[] pShaderBytecode;
    public uint ppSignatureBlob;

    public uint EncodeSize
    {
        get
        {
            uint EncodeSize = 0;
            uint ArrayEncodeSize = 0;
            EncodeSize += 8; // TickCount
            EncodeSize += 4; // ParentId
            EncodeSize += 8; // Return
            EncodeSize++; // Flag:bpShaderBytecodePtr
            if(bpShaderBytecodePtr)
            {
                ArrayEncodeSize = (uint)BytecodeLength / 1;
                EncodeSize += ArrayEncodeSize;
            }
            EncodeSize += 8; // ppSignatureBlob
            return EncodeSize;
        }
    }
}
/// <summary>
/// Pixel-shader profile record, a fixed 24 bytes like the geometry-shader one.
/// </summary>
public class EXPORT_D3D10GETPIXELSHADERPROFILE : ApiLog
{
    public uint ParentId;
    public ulong Return;
    public uint pDevice;

    public uint EncodeSize
    {
        get
        {
            uint EncodeSize = 0;
            EncodeSize += 8; // TickCount
            EncodeSize += 8; // ParentId
            EncodeSize += 8; // pDevice
            return EncodeSize;
        }
    }
}
/// <summary>
/// Shader debug-info record: bytecode behind a flag, then the ppDebugInfo slot. That is 29 bytes,
/// plus BytecodeLength when the bytecode is present.
/// </summary>
public class EXPORT_D3D10GETSHADERDEBUGINFO : ApiLog
{
    public uint ParentId;
    public uint Return;
    public ulong BytecodeLength;
    public bool bpShaderBytecodePtr;
    public byte[] pShaderBytecode;
    public uint ppDebugInfo;

    public uint EncodeSize
    {
        get
        {
            uint EncodeSize = 0;
            uint ArrayEncodeSize = 0;
            EncodeSize += 8; // TickCount
            EncodeSize += 4; // ParentId
            EncodeSize += 8; // Return
            EncodeSize++; // Flag:bpShaderBytecodePtr
            if(bpShaderBytecodePtr)
            {
                ArrayEncodeSize = (uint)BytecodeLength / 1;
                EncodeSize += ArrayEncodeSize;
            }
            EncodeSize += 8; // ppDebugInfo
            return EncodeSize;
        }
    }
}
    /// <summary>
    /// Vertex-shader profile record, a constant 24 bytes like the other two profile records.
    /// </summary>
    public class EXPORT_D3D10GETVERTEXSHADERPROFILE : ApiLog
    {
        public uint ParentId;
        public ulong Return;
        public uint pDevice;

        public uint EncodeSize
        {
            get
            {
                uint EncodeSize = 0;
                EncodeSize += 8; // TickCount
                EncodeSize += 8; // ParentId
                EncodeSize += 8; // pDevice
                return EncodeSize;
            }
        }
    }
    /// <summary>
    /// Preprocess record: source data held as a ulong array, an ASCII file name, an optional macro
    /// struct and three pointer-sized slots.
    /// </summary>
    public class EXPORT_D3D10PREPROCESSSHADER : ApiLog
    {
        public uint ParentId;
        public uint Return;
        /// <summary>
        /// Byte size of the source. pSrcData holds it in 8-byte elements, so EncodeSize rounds a
        /// size that is not a multiple of 8 down.
        /// </summary>
        public ulong SrcDataSize;
        public bool bpSrcDataPtr;
        public ulong []  pSrcData;
      public string   pFileName;
       public bool bpDefinesPtr;
        /// <summary>
        /// Optional macro struct. Its encoded size is a fixed value taken from
        /// D3D_SHADER_MACRO.EncodeSize, not from the instance.
        /// </summary>
        public D3D_SHADER_MACRO  pDefines;
        public ulong  pInclude;
        public uint   ppShaderText;
        public uint   ppErrorMsgs;
        /// <summary>
        /// With no source, no defines and the file name "a.fx": 8+4+8+1 = 21, plus 5+4 = 9 for the
        /// name, plus 1 for the defines flag and 24 for the last three slots, totalling 55.
        /// </summary>
        public uint EncodeSize
        {
            get
            {
                uint EncodeSize = 0;
                uint ArrayEncodeSize = 0;
                EncodeSize += 8; // TickCount
                EncodeSize += 4; // ParentId
                EncodeSize += 8; // Return
                EncodeSize++; // Flag:bpSrcDataPtr
                if(bpSrcDataPtr)
                {
                 // Integer division followed by multiplication by 8 rounds down to whole ulong
                 // elements. SrcDataSize 20 gives 20/8 = 2, then 16 bytes; a size below 8
                 // contributes nothing.
                 ArrayEncodeSize = (uint)SrcDataSize /8;
        ArrayEncodeSize *=8;
                    EncodeSize += ArrayEncodeSize;
                }
 // The file name is counted whatever the flags are, so pFileName must be non-null when EncodeSize
 // is read.
 EncodeSize += (uint)(5 + Encoding.ASCII.GetByteCount(pFileName));
                EncodeSize++; // Flag:bpDefinesPtr
                if(bpDefinesPtr)
                {
                   EncodeSize += D3D_SHADER_MACRO.EncodeSize;
                               }
                EncodeSize += 8; // pInclude
                EncodeSize += 8; // ppShaderText
                EncodeSize += 8; // ppErrorMsgs
                return EncodeSize;
            }
        }
    }
    /// <summary>
    /// Reflection record: bytecode behind a flag, then ppReflector. That is 29 bytes, plus
    /// BytecodeLength when the bytecode is present.
    /// </summary>
    public class EXPORT_D3D10REFLECTSHADER : ApiLog
    {
        public uint ParentId;
        public uint Return;
        public ulong BytecodeLength;
        public bool bpShaderBytecodePtr;
        public byte[] pShaderBytecode;
        public uint ppReflector;

        public uint EncodeSize
        {
            get
            {
                uint EncodeSize = 0;
                uint ArrayEncodeSize = 0;
                EncodeSize += 8; // TickCount
                EncodeSize += 4; // ParentId
                EncodeSize += 8; // Return
                EncodeSize++; // Flag:bpShaderBytecodePtr
                if(bpShaderBytecodePtr)
                {
                    ArrayEncodeSize = (uint)BytecodeLength / 1;
                    EncodeSize += ArrayEncodeSize;
                }
                EncodeSize += 8; // ppReflector
                return EncodeSize;
            }
        }
    }
    /// <summary>
    /// Mask-difference record with three masks, A, B and Result, each optional on its own.
    /// </summary>
    public class EXPORT_D3D10STATEBLOCKMASKDIFFERENCE : ApiLog
    {
        public uint ParentId;
        public uint Return;
        public bool bpAPtr;
        public D3D10_STATE_BLOCK_MASK pA;
        public bool bpBPtr;
        public D3D10_STATE_BLOCK_MASK pB;
        public bool bpResultPtr;
        public D3D10_STATE_BLOCK_MASK pResult;

        /// <summary>
        /// Header 8+4 = 12 plus one flag byte per mask gives 15 bytes with no masks. Each present
        /// mask adds D3D10_STATE_BLOCK_MASK.EncodeSize; Return is not counted.
        /// </summary>
        public uint EncodeSize
        {
            get
            {
                uint EncodeSize = 0;
                EncodeSize += 8; // TickCount
                EncodeSize += 4; // ParentId
                EncodeSize++; // Flag:bpAPtr
                if(bpAPtr)
                {
                   EncodeSize += D3D10_STATE_BLOCK_MASK.EncodeSize;
                               }
                EncodeSize++; // Flag:bpBPtr
                if(bpBPtr)
                {
                   EncodeSize += D3D10_STATE_BLOCK_MASK.EncodeSize;
                               }
                EncodeSize++; // Flag:bpResultPtr
                if(bpResultPtr)
                {
                   EncodeSize += D3D10_STATE_BLOCK_MASK.EncodeSize;
                               }
                return EncodeSize;
            }
        }
    }
    /// <summary>
    /// Disable-all record with one optional mask: 13 bytes when the mask is absent.
    /// </summary>
    public class EXPORT_D3D10STATEBLOCKMASKDISABLEALL : ApiLog
    {
        public uint ParentId;
        public uint Return;
        public bool bpMaskPtr;
        public D3D10_STATE_BLOCK_MASK pMask;

        public uint EncodeSize
        {
            get
            {
                uint EncodeSize = 0;
                EncodeSize += 8; // TickCount
                EncodeSize += 4; // ParentId
                EncodeSize++; // Flag:bpMaskPtr
                if(bpMaskPtr)
                {
                   EncodeSize += D3D10_STATE_BLOCK_MASK.EncodeSize;
                               }
                return EncodeSize;
            }
        }
    }
    /// <summary>
    /// Disable-capture record: an optional mask, followed by the state type and a start-and-length
    /// range.
    /// </summary>
    public class EXPORT_D3D10STATEBLOCKMASKDISABLECAPTURE : ApiLog
    {
        public uint ParentId;
        public uint Return;
        public bool bpMaskPtr;
        public D3D10_STATE_BLOCK_MASK pMask;
        public D3D10_DEVICE_STATE_TYPES StateType;
        public uint RangeStart;
        public uint RangeLength;

        /// <summary>
        /// Header and flag give 13 bytes, and StateType, RangeStart and RangeLength add 4 bytes
        /// each. That makes 25 bytes without the mask.
        /// </summary>
        public uint EncodeSize
        {
            get
            {
                uint EncodeSize = 0;
                EncodeSize += 8; // TickCount
                EncodeSize += 4; // ParentId
                EncodeSize++; // Flag:bpMaskPtr
                if(bpMaskPtr)
                {
                   EncodeSize += D3D10_STATE_BLOCK_MASK.EncodeSize;
                               }
                EncodeSize += 4; // StateType
                EncodeSize += 4; // RangeStart
                EncodeSize += 4; // RangeLength
                return EncodeSize;
            }
        }
    }
    /// <summary>
    /// Enable-all record, sized like the disable-all one: 13 bytes, plus the mask size when
    /// bpMaskPtr is set.
    /// </summary>
    public class EXPORT_D3D10STATEBLOCKMASKENABLEALL : ApiLog
    {
        public uint ParentId;
        public uint Return;
        public bool bpMaskPtr;
        public D3D10_STATE_BLOCK_MASK pMask;

        public uint EncodeSize
        {
            get
            {
                uint EncodeSize = 0;
                EncodeSize += 8; // TickCount
                EncodeSize += 4; // ParentId
                EncodeSize++; // Flag:bpMaskPtr
                if(bpMaskPtr)
                {
                   EncodeSize += D3D10_STATE_BLOCK_MASK.EncodeSize;
                               }
                return EncodeSize;
            }
        }
    }
    /// <summary>
    /// Enable-capture record, with the same layout and 25-byte base as the disable-capture record.
    /// </summary>
    public class EXPORT_D3D10STATEBLOCKMASKENABLECAPTURE : ApiLog
    {
        public uint ParentId;
        public uint Return;
        public bool bpMaskPtr;
        public D3D10_STATE_BLOCK_MASK pMask;
        public D3D10_DEVICE_STATE_TYPES StateType;
        public uint RangeStart;
        public uint RangeLength;

        public uint EncodeSize
        {
            get
            {
                uint EncodeSize = 0;
                EncodeSize += 8; // TickCount
                EncodeSize += 4; // ParentId
                EncodeSize++; // Flag:bpMaskPtr
                if(bpMaskPtr)
                {
                   EncodeSize += D3D10_STATE_BLOCK_MASK.EncodeSize;
                               }
                EncodeSize += 4; // StateType
                EncodeSize += 4; // RangeStart
                EncodeSize += 4; // RangeLength
                return EncodeSize;
            }
        }
    }
    /// <summary>
    /// Get-setting record: an optional mask, then StateType and Entry at 4 bytes each, for a
    /// 21-byte base.
    /// </summary>
    public class EXPORT_D3D10STATEBLOCKMASKGETSETTING : ApiLog
    {
        public uint ParentId;
        public uint Return;
        public bool bpMaskPtr;
        public D3D10_STATE_BLOCK_MASK pMask;
        public D3D10_DEVICE_STATE_TYPES StateType;
        public uint Entry;

        public uint EncodeSize
        {
            get
            {
                uint EncodeSize = 0;
                EncodeSize += 8; // TickCount
                EncodeSize += 4; // ParentId
                EncodeSize++; // Flag:bpMaskPtr
                if(bpMaskPtr)
                {
                   EncodeSize += D3D10_STATE_BLOCK_MASK.EncodeSize;
                               }
                EncodeSize += 4; // StateType
                EncodeSize += 4; // Entry
                return EncodeSize;
            }
        }
    }
    /// <summary>
    /// Mask-intersect record, sized exactly like the difference record: 15 bytes plus one mask size
    /// for each set flag.
    /// </summary>
    public class EXPORT_D3D10STATEBLOCKMASKINTERSECT : ApiLog
    {
        public uint ParentId;
        public uint Return;
        public bool bpAPtr;
        public D3D10_STATE_BLOCK_MASK pA;
        public bool bpBPtr;
        public D3D10_STATE_BLOCK_MASK pB;
        public bool bpResultPtr;
        public D3D10_STATE_BLOCK_MASK pResult;

        public uint EncodeSize
        {
            get
            {
                uint EncodeSize = 0;
                EncodeSize += 8; // TickCount
                EncodeSize += 4; // ParentId
                EncodeSize++; // Flag:bpAPtr
                if(bpAPtr)
                {
                   EncodeSize += D3D10_STATE_BLOCK_MASK.EncodeSize;
                               }
                EncodeSize++; // Flag:bpBPtr
                if(bpBPtr)
                {
                   EncodeSize += D3D10_STATE_BLOCK_MASK.EncodeSize;
                               }
                EncodeSize++; // Flag:bpResultPtr
                if(bpResultPtr)
                {
                   EncodeSize += D3D10_STATE_BLOCK_MASK.EncodeSize;
                               }
                return EncodeSize;
            }
        }
    }
    /// <summary>
    /// Mask-union record with the same three-flag sizing. With all three masks present the size is
    /// 15 + 3 × D3D10_STATE_BLOCK_MASK.EncodeSize.
    /// </summary>
    public class EXPORT_D3D10STATEBLOCKMASKUNION : ApiLog
    {
        public uint ParentId;
        public uint Return;
        public bool bpAPtr;
        public D3D10_STATE_BLOCK_MASK pA;
        public bool bpBPtr;
        public D3D10_STATE_BLOCK_MASK pB;
        public bool bpResultPtr;
        public D3D10_STATE_BLOCK_MASK pResult;

        public uint EncodeSize
        {
            get
            {
                uint EncodeSize = 0;
                EncodeSize += 8; // TickCount
                EncodeSize += 4; // ParentId
                EncodeSize++; // Flag:bpAPtr
                if(bpAPtr)
                {
                   EncodeSize += D3D10_STATE_BLOCK_MASK.EncodeSize;
                               }
                EncodeSize++; // Flag:bpBPtr
                if(bpBPtr)
                {
                   EncodeSize += D3D10_STATE_BLOCK_MASK.EncodeSize;
                               }
                EncodeSize++; // Flag:bpResultPtr
                if(bpResultPtr)
                {
                   EncodeSize += D3D10_STATE_BLOCK_MASK.EncodeSize;
                               }
                return EncodeSize;
            }
        }
    }
    /// <summary>
    /// Begin-event record: a colour value and an event name priced as UTF-16.
    /// </summary>
    public class EXPORT_D3DPERF_BEGINEVENT : ApiLog
    {
        public uint ParentId;
        public int Return;
        public uint col;
        public string wszName;


        public uint EncodeSize
        {
            get
            {
                uint EncodeSize = 0;
                EncodeSize += 8; // ParentId
                EncodeSize += 4; // Return
                EncodeSize += 4; // col
                  // Each wide string costs 6 bytes of overhead plus two bytes per UTF-16 code
                  // unit. "Frame" therefore gives 16 + 6 + 10 = 32 bytes in all. A null wszName
                  // makes GetByteCount throw.
                  EncodeSize += (uint)(6 + Encoding.Unicode.GetByteCount(wszName));
                return EncodeSize;
            }
        }
    }
    /// <summary>
    /// End-event record. Only the 12-byte header is counted; Return adds nothing.
    /// </summary>
    public class EXPORT_D3DPERF_ENDEVENT : ApiLog
    {
        public uint ParentId;
        public int Return;

        public uint EncodeSize
        {
            get
            {
                uint EncodeSize = 0;
                EncodeSize += 8; // TickCount
                EncodeSize += 4; // ParentId
                return EncodeSize;
            }
        }
    }
    /// <summary>
    /// Status-query record, a fixed 12 bytes whatever Return holds.
    /// </summary>
    public class EXPORT_D3DPERF_GETSTATUS : ApiLog
    {
        public uint ParentId;
        public uint Return;

        public uint EncodeSize
        {
            get
            {
                uint EncodeSize = 0;
                EncodeSize += 8; // TickCount
                EncodeSize += 4; // ParentId
                return EncodeSize;
            }
        }
    }
    /// <summary>
    /// Repeat-frame query record, also a fixed 12 bytes.
    /// </summary>
    public class EXPORT_D3DPERF_QUERYREPEATFRAME : ApiLog
    {
        public uint ParentId;
        public uint Return;

        public uint EncodeSize
        {
            get
            {
                uint EncodeSize = 0;
                EncodeSize += 8; // TickCount
                EncodeSize += 4; // ParentId
                return EncodeSize;
            }
        }
    }
    /// <summary>
    /// Marker record: the name is counted as a wide string after the 12-byte header, and col adds
    /// nothing to EncodeSize.
    /// </summary>
    public class EXPORT_D3DPERF_SETMARKER : ApiLog
    {
        public uint ParentId;
        public uint col;
        public string wszName;

        /// <summary>
        /// The name "Hi" gives 12 + 6 + 4 = 22 bytes. A null wszName makes GetByteCount throw.
        /// </summary>
        public uint EncodeSize
        {
            get
            {
                uint EncodeSize = 0;
                EncodeSize += 8; // TickCount
                EncodeSize += 4; // ParentId
                  EncodeSize += (uint)(6 + Encoding.Unicode.GetByteCount(wszName));
                return EncodeSize;
            }
        }
    }
    /// <summary>
    /// Options record. It holds dwOptions, but EncodeSize counts only the 12-byte header, so the
    /// size never changes.
    /// </summary>
    public class EXPORT_D3DPERF_SETOPTIONS : ApiLog
    {
        public uint ParentId;
        public uint dwOptions;

        public uint EncodeSize
        {
            get
            {
                uint EncodeSize = 0;
                EncodeSize += 8; // TickCount
                EncodeSize += 4; // ParentId
                return EncodeSize;
            }
        }
    }
    /// <summary>
    /// Region record, sized like the marker record: 18 bytes plus two per UTF-16 code unit of
    /// wszName.
    /// </summary>
    public class EXPORT_D3DPERF_SETREGION : ApiLog
    {
        public uint ParentId;
        public uint col;
        public string wszName;

        public uint EncodeSize
        {
            get
            {
                uint EncodeSize = 0;
                EncodeSize += 8; // TickCount
                EncodeSize += 4; // ParentId
  EncodeSize += (uint)(6 + Encoding.Unicode.GetByteCount(wszName));
                return EncodeSize;
            }
        }
    }
    /// <summary>
    /// ANSI compile-from-file record: three ASCII strings, an optional 4-byte result value,
    /// optional macros, and several pointer and flag slots.
    /// </summary>
    public class EXPORT_D3DX10COMPILEFROMFILEA : ApiLog
    {
        public uint ParentId;
        public uint Return;
        public string pSrcFile;
        public uint ppErrorMsgs;
        public bool bpHResultPtr;
        /// <summary>
        /// Counted as a 4-byte value, and only when bpHResultPtr is set.
        /// </summary>
        public uint pHResult;
        public bool bpDefinesPtr;
        public D3D_SHADER_MACRO pDefines;
        public ulong pInclude;
        public string pFunctionName;
        public string pProfile;
        public uint Flags1;
        public uint Flags2;
        public uint pPump;
        public uint ppShader;

        /// <summary>
        /// File "s.fx", entry "main", profile "vs_4_0", no result value and no defines:
        /// 12+9+8+1+1+8+9+11+4+4+8+8 = 83 bytes.
        /// </summary>
        public uint EncodeSize
        {
            get
            {
                uint EncodeSize = 0;
                EncodeSize += 8; // TickCount
                EncodeSize += 4; // ParentId
  // The three strings are counted with no flag check, so pSrcFile, pFunctionName and pProfile must
  // all be non-null.
  EncodeSize += (uint)(5 + Encoding.ASCII.GetByteCount(pSrcFile));
                EncodeSize += 8; // ppErrorMsgs
                EncodeSize++; // Flag:bpHResultPtr
                if(bpHResultPtr)
                {
                    EncodeSize += 4; // Size of Resource value: pHResult
                }
                EncodeSize++; // Flag:bpDefinesPtr
                if(bpDefinesPtr)
                {
                   EncodeSize += D3D_SHADER_MACRO.EncodeSize;
                               }
                EncodeSize += 8; // pInclude

  EncodeSize += (uint)(5 + Encoding.ASCII.GetByteCount(pFunctionName));
  EncodeSize += (uint)(5 + Encoding.ASCII.GetByteCount(pProfile));
                EncodeSize += 4; // Flags1
                EncodeSize += 4; // Flags2
                EncodeSize += 8; // pPump
                EncodeSize += 8; // ppShader
                return EncodeSize;
            }
        }
    }
    /// <summary>
    /// Wide compile-from-file record. It has the same fields as the ANSI one, but the source path
    /// is priced as UTF-16.
    /// </summary>
    public class EXPORT_D3DX10COMPILEFROMFILEW : ApiLog
    {
        public uint ParentId;
        public uint Return;
        public string pSrcFile;
        public uint ppErrorMsgs;
        public bool bpHResultPtr;
        public uint pHResult;
        public bool bpDefinesPtr;
        public D3D_SHADER_MACRO pDefines;
        public ulong pInclude;
        public string pFunctionName;
        public string pProfile;
        public uint Flags1;
        public uint Flags2;
        public uint pPump;
        public uint ppShader;

        public uint EncodeSize
        {
            get
            {
                uint EncodeSize = 0;
                EncodeSize += 8; // TickCount
                EncodeSize += 4; // ParentId
  // The UTF-16 path costs 6 bytes plus 2 per code unit, so "s.fx" takes 14 bytes here against 9 in
  // the ANSI record. The function name and profile below stay ASCII.
  EncodeSize += (uint)(6 + Encoding.Unicode.GetByteCount(pSrcFile));
                EncodeSize += 8; // ppErrorMsgs
                EncodeSize++; // Flag:bpHResultPtr
                if(bpHResultPtr)
                {
                                     EncodeSize += 4;
                                 }
                EncodeSize++; // Flag:bpDefinesPtr
                if(bpDefinesPtr)
                {
                   EncodeSize += D3D_SHADER_MACRO.EncodeSize;
                               }
                EncodeSize += 8; // pInclude

  EncodeSize += (uint)(5 + Encoding.ASCII.GetByteCount(pFunctionName));
  EncodeSize += (uint)(5 + Encoding.ASCII.GetByteCount(pProfile));
                EncodeSize += 4; // Flags1
                EncodeSize += 4; // Flags2
                EncodeSize += 8; // pPump
                EncodeSize += 8; // ppShader
                return EncodeSize;
            }
        }
    }
    /// <summary>
    /// Compile-from-memory record: fixed slots first, then an optional result value, a ulong source
    /// array, a file name, optional macros and the ASCII names.
    /// </summary>
    public class EXPORT_D3DX10COMPILEFROMMEMORY : ApiLog
    {
        public uint ParentId;
        public uint Return;
        public ulong SrcDataLen;
        public uint pPump;
        public uint ppShader;
        public uint ppErrorMsgs;
        public bool bpHResultPtr;
        public uint pHResult;
        /// <summary>
        /// Source data in 8-byte elements. Its encoded size comes from SrcDataLen, not from this
        /// array's length.
        /// </summary>
        public ulong [] pSrcData;
      public string  pFileName;
       public bool bpDefinesPtr;
        public D3D_SHADER_MACRO  pDefines;
        public ulong  pInclude;
      public string  pFunctionName;
     public string   pProfile;
        public uint  Flags1;
        public uint  Flags2;
        public uint EncodeSize
        {
            get
            {
                uint EncodeSize = 0;
                uint ArrayEncodeSize = 0;
                EncodeSize += 8; // TickCount
                EncodeSize += 4; // ParentId
 EncodeSize += 8; // SrcDataLen
                EncodeSize += 8; // pPump
                EncodeSize += 8; // ppShader
                EncodeSize += 8; // ppErrorMsgs
                EncodeSize++; // Flag:bpHResultPtr
                if(bpHResultPtr)
                {
                                     EncodeSize += 4;
                                 }

// The source bytes have no presence flag, so they always count toward the size. SrcDataLen 13
// contributes 8 bytes, and 0 contributes none.
ArrayEncodeSize = (uint)SrcDataLen /8;
        ArrayEncodeSize *=8;
                EncodeSize += ArrayEncodeSize;
 // pFileName is counted unconditionally, so a null name throws here before the macro flag is
 // reached.
 EncodeSize += (uint)(5 + Encoding.ASCII.GetByteCount(pFileName));
                EncodeSize++; // Flag:bpDefinesPtr
                if(bpDefinesPtr)
                {
                   EncodeSize += D3D_SHADER_MACRO.EncodeSize;
                               }
                EncodeSize += 8; // pInclude

  EncodeSize += (uint)(5 + Encoding.ASCII.GetByteCount(pFunctionName));
  EncodeSize += (uint)(5 + Encoding.ASCII.GetByteCount(pProfile));
                EncodeSize += 4; // Flags1
                EncodeSize += 4; // Flags2
                return EncodeSize;
            }
        }
    }
    /// <summary>
    /// ANSI compile-from-resource record: a module handle and pointer slots, an optional result
    /// value, two ASCII resource strings, optional macros, then names and flags.
    /// </summary>
    public class EXPORT_D3DX10COMPILEFROMRESOURCEA : ApiLog
    {
        public uint ParentId;
        public uint Return;
        public ulong hSrcModule;
        public uint pPump;
        public uint ppShader;
        public uint ppErrorMsgs;
        public bool bpHResultPtr;
        public uint pHResult;
        public string pSrcResource;
        public string pSrcFileName;
       public bool bpDefinesPtr;
        public D3D_SHADER_MACRO  pDefines;
        public ulong  pInclude;
        public string  pFunctionName;
        public string  pProfile;
        public uint  Flags1;
        public uint  Flags2;
        /// <summary>
        /// Before the strings: 12 for the header, 32 for hSrcModule and three pointers, and 1 flag
        /// make 45. Each of the four strings then adds 5 plus its length, and the defines flag,
        /// pInclude and both flag words add 17.
        /// </summary>
        public uint EncodeSize
        {
            get
            {
                uint EncodeSize = 0;
                EncodeSize += 8; // TickCount
                EncodeSize += 4; // ParentId
                EncodeSize += 8; // hSrcModule
                EncodeSize += 8; // pPump
                EncodeSize += 8; // ppShader
                EncodeSize += 8; // ppErrorMsgs
                EncodeSize++; // Flag:bpHResultPtr
                if(bpHResultPtr)
                {
                                     EncodeSize += 4;
                                 }
  EncodeSize += (uint)(5 + Encoding.ASCII.GetByteCount(pSrcResource));
  EncodeSize += (uint)(5 + Encoding.ASCII.GetByteCount(pSrcFileName));
                EncodeSize++; // Flag:bpDefinesPtr
                if(bpDefinesPtr)
                {
                   EncodeSize += D3D_SHADER_MACRO.EncodeSize;
                               }
                EncodeSize += 8; // pInclude

  EncodeSize += (uint)(5 + Encoding.ASCII.GetByteCount(pFunctionName));
  EncodeSize += (uint)(5 + Encoding.ASCII.GetByteCount(pProfile));
                EncodeSize += 4; // Flags1
                EncodeSize += 4; // Flags2
                return EncodeSize;
            }
        }
    }
    /// <summary>
    /// Wide compile-from-resource record: the resource name and file name are priced as UTF-16,
    /// while pFunctionName and pProfile stay ASCII.
    /// </summary>
    public class EXPORT_D3DX10COMPILEFROMRESOURCEW : ApiLog
    {
        public uint ParentId;
        public uint Return;
        public ulong hSrcModule;
        public uint pPump;
        public uint ppShader;
        public uint ppErrorMsgs;
        public bool bpHResultPtr;
        public uint pHResult;
        public string pSrcResource;
        public string pSrcFileName;
       public bool bpDefinesPtr;
        public D3D_SHADER_MACRO  pDefines;
        public ulong  pInclude;
       public string pFunctionName;
        public string  pProfile;
        public uint  Flags1;
        public uint  Flags2;
        public uint EncodeSize
        {
            get
            {
                uint EncodeSize = 0;
                EncodeSize += 8; // TickCount
                EncodeSize += 4; // ParentId
                EncodeSize += 8; // hSrcModule
                EncodeSize += 8; // pPump
                EncodeSize += 8; // ppShader
                EncodeSize += 8; // ppErrorMsgs
                EncodeSize++; // Flag:bpHResultPtr
                if(bpHResultPtr)
                {
                                     EncodeSize += 4;
                                 }
  // Each wide string costs 6 bytes plus two per code unit, so an empty pSrcResource still adds 6.
  EncodeSize += (uint)(6 + Encoding.Unicode.GetByteCount(pSrcResource));
  EncodeSize += (uint)(6 + Encoding.Unicode.GetByteCount(pSrcFileName));
                EncodeSize++; // Flag:bpDefinesPtr
                if(bpDefinesPtr)
                {
                   EncodeSize += D3D_SHADER_MACRO.EncodeSize;
                               }
                EncodeSize += 8; // pInclude

  EncodeSize += (uint)(5 + Encoding.ASCII.GetByteCount(pFunctionName));
  EncodeSize += (uint)(5 + Encoding.ASCII.GetByteCount(pProfile));
                EncodeSize += 4; // Flags1
                EncodeSize += 4; // Flags2
                return EncodeSize;
            }
        }
    }
    /// <summary>
    /// Async compiler-processor record: an ASCII file name, a processor slot, optional macros,
    /// ASCII function and profile names, two flag words and two output slots.
    /// </summary>
    public class EXPORT_D3DX10CREATEASYNCCOMPILERPROCESSOR : ApiLog
    {
        public uint ParentId;
        public uint Return;
        public string pFileName;
        public uint ppProcessor;
        public bool bpDefinesPtr;
        public D3D_SHADER_MACRO pDefines;
        public ulong pInclude;
        public string pFunctionName;
        public string pProfile;
        public uint Flags1;
        public uint Flags2;
        public uint ppCompiledShader;
        public uint ppErrorBuffer;

        /// <summary>
        /// The fixed part without strings is 12+8+1+8+4+4+8+8 = 53. Each of the three strings adds
        /// 5 plus its length, and the macro size is added when bpDefinesPtr is set.
        /// </summary>
        public uint EncodeSize
        {
            get
            {
                uint EncodeSize = 0;
                EncodeSize += 8; // TickCount
                EncodeSize += 4; // ParentId
  EncodeSize += (uint)(5 + Encoding.ASCII.GetByteCount(pFileName));
                EncodeSize += 8; // ppProcessor
                EncodeSize++; // Flag:bpDefinesPtr
                if(bpDefinesPtr)
                {
                   EncodeSize += D3D_SHADER_MACRO.EncodeSize;
                               }
                EncodeSize += 8; // pInclude

  EncodeSize += (uint)(5 + Encoding.ASCII.GetByteCount(pFunctionName));
  EncodeSize += (uint)(5 + Encoding.ASCII.GetByteCount(pProfile));
                EncodeSize += 4; // Flags1
                EncodeSize += 4; // Flags2
                EncodeSize += 8; // ppCompiledShader
                EncodeSize += 8; // ppErrorBuffer
                return EncodeSize;
            }
        }
    }
  /// <summary>
  /// Async effect-creation processor record. It resembles the compiler-processor record but has one
  /// profile string, Flags and FXFlags, and device and pool slots.
  /// </summary>
  public class EXPORT_D3DX10CREATEASYNCEFFECTCREATEPROCESSOR : ApiLog
    {
        public uint ParentId;
        public uint Return;
        public string pFileName;
        public uint ppProcessor;
        public bool bpDefinesPtr;
        public D3D_SHADER_MACRO pDefines;
        public ulong pInclude;
        public string pProfile;
        public uint Flags;
        public uint FXFlags;
        public uint pDevice;
        public uint pPool;
        public uint ppErrorBuffer;

        /// <summary>
        /// The fixed part is 12+8+1+8+4+4+8+8+8 = 61. pFileName and pProfile add 5 plus their
        /// lengths, and the macro size is added when the flag is set.
        /// </summary>
        public uint EncodeSize
        {
            get
            {
                uint EncodeSize = 0;
                EncodeSize += 8; // TickCount
                EncodeSize += 4; // ParentId
  EncodeSize += (uint)(5 + Encoding.ASCII.GetByteCount(pFileName));
                EncodeSize += 8; // ppProcessor
                EncodeSize++; // Flag:bpDefinesPtr
                if(bpDefinesPtr)
                {
                   EncodeSize += D3D_SHADER_MACRO.EncodeSize;
                               }
                EncodeSize += 8; // pInclude

  EncodeSize += (uint)(5 + Encoding.ASCII.GetByteCount(pProfile));
                EncodeSize += 4; // Flags
                EncodeSize += 4; // FXFlags
                EncodeSize += 8; // pDevice
                EncodeSize += 8; // pPool
                EncodeSize += 8; // ppErrorBuffer
                return EncodeSize;
            }
        }
    }
public partial class EXPORT_D3DX10CREATEASYNCEFFECTPOOLCREATEPROCESSOR : ApiLog
    {
        /// <summary>
        /// Declared partial; these fields are the effect-pool processor call's file name, optional
        /// macros, include, profile, two flag words, device and output slots.
        /// </summary>
        public uint ParentId;
        public uint Return;
        public string pFileName;
        /// <summary>
        /// Presence flag for pDefines, paired with it in the same way as in the other records.
        /// </summary>
        public bool bpDefinesPtr;
        public D3D_SHADER_MACRO pDefines;
        public ulong pInclude;
        public string pProfile;
        public uint Flags;
        public uint FXFlags;
        public uint pDevice;
        public uint ppErrorBuffer;
        public uint ppProcessor;
    }
}
}
