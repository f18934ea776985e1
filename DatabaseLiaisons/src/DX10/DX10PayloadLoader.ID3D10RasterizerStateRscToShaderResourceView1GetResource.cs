/*
 * Computes how many bytes each recorded Direct3D 10 call or resource record occupies when encoded.
 * Each nested class holds the captured values of one call, such as parent and object ids, a return
 * value, arguments and optional outputs. Its EncodeSize getter sums a fixed width for each slot: 8
 * bytes for each id, and 4 or 8 for a return value where one is kept. These widths are constants
 * in the getter, not taken from the C# field types. Optional outputs cost a 1-byte flag plus their
 * payload only when the flag is true, strings cost 4 + 1 + their ASCII byte count, and nested
 * descriptions add their own EncodeSize. Each getter reads only its own instance and shares no
 * state; because EncodeSize is declared with new, it hides the base member and is used only when
 * the record is accessed through its own type.
 */
using System;
using System.Text;
namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        //Structs
        public partial class ID3D10RasterizerStateRsc : Resource
        {
           /// <summary>
           /// Sums 8 bytes for the object id, 8 for the resource id (the 2 * 4 term) and the
           /// rasterizer description's encoded size, read as a static member of
           /// D3D10_RASTERIZER_DESC. Declared with new, so a caller holding the record through a
           /// Resource reference gets the base member, not this sum.
           /// </summary>
           public new uint EncodeSize
            {
                get
                {
                    uint ret = 0;
                    ret += 8; //OBJ_ID ObjectId;
                    ret += 2 * 4; //PERM_ID ResourceId;
                    // The result is 16 plus D3D10_RASTERIZER_DESC.EncodeSize, and no field of the
                    // instance affects it, so every rasterizer state record has the same length.
                    ret += D3D10_RASTERIZER_DESC.EncodeSize; //D3D10_RASTERIZER_DESC Desc;
                    return ret;
                }
            }
        }
        /// <summary>
        /// Record for a render-target view resource: the view's pointer value, parent and resource
        /// ids, and its view description.
        /// </summary>
        public class ID3D10RenderTargetViewRsc : Resource
        {
            public UInt64 Pointer;
            /// <summary>
            /// Held as a 32-bit value, but EncodeSize reserves an 8-byte slot for it, as it does
            /// for ResourceID.
            /// </summary>
            public UInt32 ParentID;
            public UInt32 ResourceID;
            public D3D10_RENDER_TARGET_VIEW_DESC ViewDesc;
            /// <summary>
            /// Three 8-byte slots (pointer, parent id, resource id) plus the encoded view
            /// description give 24 plus the description's size.
            /// </summary>
            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8;
                    ret += 8;
                    ret += 8;
                    // The description's size is read from a freshly constructed default instance,
                    // not from ViewDesc, so the total is the same whatever ViewDesc holds.
                    D3D10_RENDER_TARGET_VIEW_DESC localVar = new D3D10_RENDER_TARGET_VIEW_DESC();
                    ret += localVar.EncodeSize;
                    return ret;
                }

            }
        }
        /// <summary>
        /// Record of an AddRef call on a sampler state: parent and object ids plus the returned
        /// count.
        /// </summary>
        public class ID3D10SAMPLERSTATE_ADDREF : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;

            /// <summary>
            /// Fixed length of 20 bytes: 8 for the object id, 8 for the parent id and 4 for the
            /// 32-bit return value; no field value changes it.
            /// </summary>
            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 4; //PERM_ID Return;

                    return ret;
                }
            }
        };
        /// <summary>
        /// Record of a sampler-state GetDesc call, whose output description may be absent.
        /// </summary>
        public class ID3D10SAMPLERSTATE_GETDESC : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            // pDesc can be null
            public Boolean bpDescPtr;
            /// <summary>
            /// Only counted when bpDescPtr is true; otherwise EncodeSize ignores it.
            /// </summary>
            public D3D10_SAMPLER_DESC pDesc;


            /// <summary>
            /// Counts 16 bytes of ids and a 1-byte presence flag, and adds the description's size
            /// only when the flag is set. Example: with bpDescPtr false the result is 17; with it
            /// true, 17 plus D3D10_SAMPLER_DESC.EncodeSize. No return slot is counted here, unlike
            /// the shader-reflection GetDesc records.
            /// </summary>
            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;

                    // pDesc can be null
                    ret += 1;
                    // The flag byte above is counted in both cases, so an absent description still
                    // costs one byte.
                    if (this.bpDescPtr) { ret += D3D10_SAMPLER_DESC.EncodeSize; }

                    return ret;
                }
            }
        };
        /// <summary>
        /// Record of a sampler-state GetDevice call, with the device output kept as a single
        /// number.
        /// </summary>
        public class ID3D10SAMPLERSTATE_GETDEVICE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 ppDevice;

            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    // ppDevice is a 32-bit field but takes an 8-byte slot, giving a fixed total of
                    // 24 bytes.
                    ret += 8; //PERM_ID ppDevice;

                    return ret;
                }
            }
        };
        /// <summary>
        /// Record of GetPrivateData on a sampler state: the GUID key plus the size and data pointer
        /// values as captured.
        /// </summary>
        public class ID3D10SAMPLERSTATE_GETPRIVATEDATA : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public GUID guid;
            /// <summary>
            /// Both pointer values are counted unconditionally, with no presence flag, unlike the
            /// flagged outputs in the shader-resource-view GetPrivateData record.
            /// </summary>
            public UInt64 pDataSize;
            public UInt64 pData;

            /// <summary>
            /// Totals 36 bytes of fixed slots (8 + 8 + 4 + 8 + 8) plus GUID.EncodeSize; nothing
            /// depends on the field values.
            /// </summary>
            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 4; //PERM_ID Return;
                    ret += GUID.EncodeSize; //PERM_ID guid;
                    ret += 8; //PERM_ID pDataSize;
                    ret += 8; //PERM_ID pData;

                    return ret;
                }
            }
        };
        /// <summary>
        /// Record of QueryInterface on a sampler state.
        /// </summary>
        public class ID3D10SAMPLERSTATE_QUERYINTERFACE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public GUID riid;
            public UInt32 ppvObject;
       
            /// <summary>
            /// 8 + 8 + 4 + 8 = 28 bytes plus the GUID's encoded size. ppvObject is counted as 8
            /// bytes with no presence flag, unlike the shader-reflection QueryInterface records.
            /// </summary>
            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 4; //PERM_ID Return;
                    ret += GUID.EncodeSize; //PERM_ID riid;
                    ret += 8; //PERM_ID ppvObject;

                    return ret;
                }
            }
        };
        /// <summary>
        /// Record of a sampler-state Release call.
        /// </summary>
        public class ID3D10SAMPLERSTATE_RELEASE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;

            /// <summary>
            /// Same fixed 20-byte layout as the AddRef record: two 8-byte ids and a 4-byte return.
            /// </summary>
            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 4; //PERM_ID Return;

                    return ret;
                }
            }
        };
        /// <summary>
        /// Record of SetPrivateData on a sampler state: GUID key, byte count and data pointer.
        /// </summary>
        public class ID3D10SAMPLERSTATE_SETPRIVATEDATA : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public GUID guid;
            public UInt32 DataSize;
            public UInt64 pData;

            /// <summary>
            /// DataSize takes 4 bytes and pData 8, so the total is 8 + 8 + 4 + 4 + 8 = 32 plus
            /// GUID.EncodeSize. Only the pointer value is counted, not the data bytes it points to.
            /// </summary>
            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 4; //PERM_ID Return;
                    ret += GUID.EncodeSize; //PERM_ID guid;
                    ret += 4; //PERM_ID DataSize;
                    ret += 8; //PERM_ID pData;

                    return ret;
                }
            }
        };
        /// <summary>
        /// Record of SetPrivateDataInterface on a sampler state.
        /// </summary>
        public class ID3D10SAMPLERSTATE_SETPRIVATEDATAINTERFACE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public GUID guid;
            public UInt64 pData;

            /// <summary>
            /// Like SetPrivateData without the size slot: 28 bytes plus GUID.EncodeSize.
            /// </summary>
            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 4; //PERM_ID Return;
                    ret += GUID.EncodeSize; //PERM_ID guid;
                    ret += 8; //PERM_ID pData;

                    return ret;
                }
            }
        };
        /// <summary>
        /// Record of AddRef on a shader reflection object.
        /// </summary>
        public class ID3D10SHADERREFLECTION1_ADDREF : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;

            /// <summary>
            /// Fixed 20 bytes: two 8-byte ids and a 4-byte return.
            /// </summary>
            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 4; //PERM_ID Return;

                    return ret;
                }
            }
        };
        /// <summary>
        /// Record of a GetBitwiseInstructionCount call with an optional count output.
        /// </summary>
        public class ID3D10SHADERREFLECTION1_GETBITWISEINSTRUCTIONCOUNT : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            /// <summary>
            /// True when the count output was captured; EncodeSize adds its 4 bytes only then and
            /// otherwise ignores pCount.
            /// </summary>
            public Boolean bpCountPtr;
            public UInt32 pCount;

            /// <summary>
            /// A base of 20 bytes (two ids and the return), plus a 1-byte flag, plus 4 when the
            /// count is present: 21 without it, 25 with it.
            /// </summary>
            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 4; //PERM_ID Return;
                    ret += 1;
                    if (this.bpCountPtr) { ret += 4; }

                    return ret;
                }
            }
        };
        /// <summary>
        /// Record of GetConstantBufferByIndex on a shader reflection object, whose return is a
        /// 64-bit value.
        /// </summary>
        public class ID3D10SHADERREFLECTION1_GETCONSTANTBUFFERBYINDEX : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 Index;

            /// <summary>
            /// The 64-bit return takes 8 bytes, so the total is 8 + 8 + 8 + 4 = 28, fixed.
            /// </summary>
            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 8; //PERM_ID Return;
                    ret += 4; //PERM_ID Index;

                    return ret;
                }
            }
        };
        /// <summary>
        /// Record of GetConstantBufferByName, with the looked-up name stored as text.
        /// </summary>
        public class ID3D10SHADERREFLECTION1_GETCONSTANTBUFFERBYNAME : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public String Name;

            /// <summary>
            /// Adds 24 bytes of ids and return to the encoded name. Example: Name "cb0" gives 4 + 1
            /// + 3 = 8 for the name and 32 in all.
            /// </summary>
            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 8; //PERM_ID Return;
                    // A name costs a 4-byte slot, one extra byte and one byte per ASCII-encoded
                    // character, so an empty string still costs 5. ASCII.GetByteCount throws
                    // ArgumentNullException on a null Name, so Name must be set before this size
                    // is read.
                    ret += (UInt32)(4 + 1 + ASCIIEncoding.ASCII.GetByteCount(this.Name)); //PERM_ID Name;

                    return ret;
                }
            }
        };
        /// <summary>
        /// Same layout as the bitwise-instruction-count record: 21 bytes, or 25 when the count was
        /// captured.
        /// </summary>
        public class ID3D10SHADERREFLECTION1_GETCONVERSIONINSTRUCTIONCOUNT : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public Boolean bpCountPtr;
            public UInt32 pCount;

            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 4; //PERM_ID Return;
                    ret += 1;
                    if (this.bpCountPtr) { ret += 4; }

                    return ret;
                }
            }
        };
        /// <summary>
        /// Record of GetDesc on a shader reflection object.
        /// </summary>
        public class ID3D10SHADERREFLECTION1_GETDESC : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public Boolean bpDescPtr;
            public D3D10_SHADER_DESC pDesc;

            /// <summary>
            /// Includes a 4-byte return slot, unlike the sampler and shader-resource-view GetDesc
            /// records: 21 bytes when the description is absent, 21 plus
            /// D3D10_SHADER_DESC.EncodeSize when bpDescPtr is true.
            /// </summary>
            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 4; //PERM_ID Return;
                    ret += 1;
                    if (this.bpDescPtr) { ret += D3D10_SHADER_DESC.EncodeSize; }

                    return ret;
                }
            }
        };
        /// <summary>
        /// Record of GetGSInputPrimitive with an optional primitive output.
        /// </summary>
        public class ID3D10SHADERREFLECTION1_GETGSINPUTPRIMITIVE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public Boolean bpPrimPtr;
            public D3D_PRIMITIVE pPrim;

            /// <summary>
            /// The primitive value is counted as 4 bytes when present, so the total is 21 or 25.
            /// </summary>
            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 4; //PERM_ID Return;
                    ret += 1;
                    if (this.bpPrimPtr) { ret += 4; }

                    return ret;
                }
            }
        };
        /// <summary>
        /// Record of GetInputParameterDesc: a parameter index and an optional signature parameter
        /// description.
        /// </summary>
        public class ID3D10SHADERREFLECTION1_GETINPUTPARAMETERDESC : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 ParameterIndex;
            public Boolean bpDescPtr;
            public D3D10_SIGNATURE_PARAMETER_DESC pDesc;
            

            /// <summary>
            /// The index adds 4 bytes before the flag: 25 when the description is absent, and 25
            /// plus D3D10_SIGNATURE_PARAMETER_DESC.EncodeSize when it is present.
            /// </summary>
            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 4; //PERM_ID Return;
                    ret += 4; //PERM_ID ParameterIndex;
                    ret += 1;
                    if (this.bpDescPtr) { ret += D3D10_SIGNATURE_PARAMETER_DESC.EncodeSize; }

                    return ret;
                }
            }
        };
        /// <summary>
        /// MOVC instruction count record; 21 or 25 bytes depending on bpCountPtr.
        /// </summary>
        public class ID3D10SHADERREFLECTION1_GETMOVCINSTRUCTIONCOUNT : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public Boolean bpCountPtr;
            public UInt32 pCount;

            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 4; //PERM_ID Return;
                    ret += 1;
                    if (this.bpCountPtr) { ret += 4; }

                    return ret;
                }
            }
        };
        /// <summary>
        /// MOV instruction count record with the same flagged 4-byte count, so 21 or 25 bytes.
        /// </summary>
        public class ID3D10SHADERREFLECTION1_GETMOVINSTRUCTIONCOUNT : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public Boolean bpCountPtr;
            public UInt32 pCount;

            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 4; //PERM_ID Return;
                    ret += 1;
                    if (this.bpCountPtr) { ret += 4; }

                    return ret;
                }
            }
        };
        /// <summary>
        /// Output-parameter counterpart of the input-parameter record, with the same size
        /// computation.
        /// </summary>
        public class ID3D10SHADERREFLECTION1_GETOUTPUTPARAMETERDESC : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 ParameterIndex;
            public Boolean bpDescPtr;
            public D3D10_SIGNATURE_PARAMETER_DESC pDesc;

            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 4; //PERM_ID Return;
                    ret += 4; //PERM_ID ParameterIndex;
                    ret += 1;
                    if (this.bpDescPtr) { ret += D3D10_SIGNATURE_PARAMETER_DESC.EncodeSize; }

                    return ret;
                }
            }
        };
        /// <summary>
        /// Record of GetResourceBindingDesc by resource index.
        /// </summary>
        public class ID3D10SHADERREFLECTION1_GETRESOURCEBINDINGDESC : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 ResourceIndex;
            public Boolean bpDescPtr;
            public D3D10_SHADER_INPUT_BIND_DESC pDesc;
            

            /// <summary>
            /// 25 bytes of ids, return, index and flag, plus
            /// D3D10_SHADER_INPUT_BIND_DESC.EncodeSize when the binding description was captured.
            /// </summary>
            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 4; //PERM_ID Return;
                    ret += 4; //PERM_ID ResourceIndex;
                    ret += 1;
                    if (this.bpDescPtr) { ret += D3D10_SHADER_INPUT_BIND_DESC.EncodeSize; }

                    return ret;
                }
            }
        }; 
        /// <summary>
        /// Record of GetResourceBindingDescByName: a lookup by name with an optional binding
        /// description.
        /// </summary>
        public class ID3D10SHADERREFLECTION1_GETRESOURCEBINDINGDESCBYNAME : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public String Name;
            public Boolean bpDescPtr;
            public D3D10_SHADER_INPUT_BIND_DESC pDesc;


            /// <summary>
            /// Combines a string and a flagged description. Example: Name "tex" and bpDescPtr false
            /// give 20 + 8 + 1 = 29; with bpDescPtr true, the bind description's size is added.
            /// </summary>
            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 4; //PERM_ID Return;
                    // Reading this size throws if Name is null, before the flag is ever checked.
                    ret += (UInt32)(4 + 1 + ASCIIEncoding.ASCII.GetByteCount(this.Name)); //PERM_ID Name;
                    ret += 1;
                    if (this.bpDescPtr) { ret += D3D10_SHADER_INPUT_BIND_DESC.EncodeSize; }

                    return ret;
                }
            }
        }; 
        /// <summary>
        /// Record of GetVariableByName, whose return is a 64-bit value.
        /// </summary>
        public class ID3D10SHADERREFLECTION1_GETVARIABLEBYNAME : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public String Name;

            /// <summary>
            /// 24 fixed bytes plus 5 plus the ASCII byte count of Name.
            /// </summary>
            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 8; //PERM_ID Return;
                    ret += (UInt32)(4 + 1 + ASCIIEncoding.ASCII.GetByteCount(this.Name)); //PERM_ID Name;

                    return ret;
                }
            }
        }; 
        /// <summary>
        /// Record of IsLevel9Shader, whose output is held as a 32-bit value.
        /// </summary>
        public class ID3D10SHADERREFLECTION1_ISLEVEL9SHADER : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public Boolean bpbLevel9ShaderPtr;
            public UInt32 pbLevel9Shader;

            /// <summary>
            /// 21 bytes, plus 4 when bpbLevel9ShaderPtr is true.
            /// </summary>
            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 4; //PERM_ID Return;
                    ret += 1;
                    if (this.bpbLevel9ShaderPtr) { ret += 4; }

                    return ret;
                }
            }
        };
        /// <summary>
        /// Record of IsSampleFrequencyShader, with the same flagged 4-byte output as
        /// IsLevel9Shader.
        /// </summary>
        public class ID3D10SHADERREFLECTION1_ISSAMPLEFREQUENCYSHADER : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public Boolean bpbSampleFrequencyPtr;
            public UInt32 pbSampleFrequency;

            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 4; //PERM_ID Return;
                    ret += 1;
                    if (this.bpbSampleFrequencyPtr) { ret += 4; }

                    return ret;
                }
            }
        };
        /// <summary>
        /// Record of QueryInterface on a shader reflection object, with an optional returned
        /// pointer.
        /// </summary>
        public class ID3D10SHADERREFLECTION1_QUERYINTERFACE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public GUID iid;
            public bool bppvPtr;
            public UInt64 ppv;

            /// <summary>
            /// Unlike the sampler-state version, the output pointer is preceded by a presence flag:
            /// 21 plus GUID.EncodeSize when bppvPtr is false, 29 plus GUID.EncodeSize when it is
            /// true.
            /// </summary>
            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 4; //PERM_ID Return;
                    ret += GUID.EncodeSize; //PERM_ID iid;
                    ret += 1;
                    if (this.bppvPtr) { ret += 8; }

                    return ret;
                }
            }
        }; 
        /// <summary>
        /// Release record; fixed 20 bytes.
        /// </summary>
        public class ID3D10SHADERREFLECTION1_RELEASE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;

            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 4; //PERM_ID Return;

                    return ret;
                }
            }
        };
        /// <summary>
        /// Record of GetDesc on a shader reflection constant buffer.
        /// </summary>
        public class ID3D10SHADERREFLECTIONCONSTANTBUFFER_GETDESC : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public Boolean bpDescPtr;
            public D3D10_SHADER_BUFFER_DESC pDesc;

            /// <summary>
            /// 21 bytes, plus D3D10_SHADER_BUFFER_DESC.EncodeSize when the description is present.
            /// </summary>
            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 4; //PERM_ID Return;
                    ret += 1;
                    if (this.bpDescPtr) { ret += D3D10_SHADER_BUFFER_DESC.EncodeSize; }

                    return ret;
                }
            }
        }; 
        /// <summary>
        /// Record of GetVariableByIndex on a constant buffer; a fixed 28 bytes with a 64-bit
        /// return.
        /// </summary>
        public class ID3D10SHADERREFLECTIONCONSTANTBUFFER_GETVARIABLEBYINDEX : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 Index;

            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 8; //PERM_ID Return;
                    ret += 4; //PERM_ID Index;

                    return ret;
                }
            }
        }; 
        /// <summary>
        /// Record of GetVariableByName on a constant buffer.
        /// </summary>
        public class ID3D10SHADERREFLECTIONCONSTANTBUFFER_GETVARIABLEBYNAME : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public String Name;

            /// <summary>
            /// 24 bytes plus the encoded name; a null Name makes this getter throw.
            /// </summary>
            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 8; //PERM_ID Return;
                    ret += (UInt32)(4 + 1 + ASCIIEncoding.ASCII.GetByteCount(this.Name)); //PERM_ID Name;

                    return ret;
                }
            }
        };
        /// <summary>
        /// Record of GetDesc on a shader reflection type.
        /// </summary>
        public class ID3D10SHADERREFLECTIONTYPE_GETDESC : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public Boolean bpDescPtr;
            public D3D10_SHADER_TYPE_DESC pDesc;

            /// <summary>
            /// 21 bytes, or 21 plus D3D10_SHADER_TYPE_DESC.EncodeSize when bpDescPtr is true.
            /// </summary>
            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 4; //PERM_ID Return;
                    ret += 1;
                    if (this.bpDescPtr) { ret += D3D10_SHADER_TYPE_DESC.EncodeSize; }

                    return ret;
                }
            }
        }; 
        /// <summary>
        /// Fixed 28 bytes: two ids, a 64-bit return and a 4-byte index.
        /// </summary>
        public class ID3D10SHADERREFLECTIONTYPE_GETMEMBERTYPEBYINDEX : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 Index;

            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 8; //PERM_ID Return;
                    ret += 4; //PERM_ID Index;

                    return ret;
                }
            }
        };
        /// <summary>
        /// Member type lookup by name; 24 bytes plus 5 plus the name's ASCII byte count.
        /// </summary>
        public class ID3D10SHADERREFLECTIONTYPE_GETMEMBERTYPEBYNAME : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public String Name;

            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 8; //PERM_ID Return;
                    ret += (UInt32)(4 + 1 + ASCIIEncoding.ASCII.GetByteCount(this.Name)); //PERM_ID Name;

                    return ret;
                }
            }
        };
        /// <summary>
        /// The return is held as a 64-bit value rather than as text, so the size is a fixed 28
        /// bytes and no string length is counted.
        /// </summary>
        public class ID3D10SHADERREFLECTIONTYPE_GETMEMBERTYPENAME : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 Index;

            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 8; //PERM_ID Return;
                    ret += 4; //PERM_ID Index;

                    return ret;
                }
            }
        };
        /// <summary>
        /// Record of GetDesc on a shader reflection variable.
        /// </summary>
        public class ID3D10SHADERREFLECTIONVARIABLE_GETDESC : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public Boolean bpDescPtr;
            public D3D10_SHADER_VARIABLE_DESC pDesc;
            

            /// <summary>
            /// 21 bytes, plus D3D10_SHADER_VARIABLE_DESC.EncodeSize when the description was
            /// captured.
            /// </summary>
            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 4; //PERM_ID Return;
                    ret += 1;
                    if (this.bpDescPtr) { ret += D3D10_SHADER_VARIABLE_DESC.EncodeSize; }

                    return ret;
                }
            }
        };
        /// <summary>
        /// Record of GetType on a reflection variable; three 8-byte slots make a fixed 24 bytes.
        /// </summary>
        public class ID3D10SHADERREFLECTIONVARIABLE_GETTYPE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;

            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 8; //PERM_ID Return;

                    return ret;
                }
            }
        };
        /// <summary>
        /// AddRef record for ID3D10ShaderReflection; a fixed 20 bytes like the other AddRef
        /// records.
        /// </summary>
        public class ID3D10SHADERREFLECTION_ADDREF : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;

            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 4; //PERM_ID Return;

                    return ret;
                }
            }
        }; 
        /// <summary>
        /// Same 28-byte layout as the ID3D10ShaderReflection1 version.
        /// </summary>
        public class ID3D10SHADERREFLECTION_GETCONSTANTBUFFERBYINDEX : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 Index;

            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 8; //PERM_ID Return;
                    ret += 4; //PERM_ID Index;

                    return ret;
                }
            }
        }; 
        /// <summary>
        /// Same computation as the ID3D10ShaderReflection1 version: 24 bytes plus the encoded name,
        /// and it throws on a null Name.
        /// </summary>
        public class ID3D10SHADERREFLECTION_GETCONSTANTBUFFERBYNAME : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public String Name;

            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 8; //PERM_ID Return;
                    ret += (UInt32)(4 + 1 + ASCIIEncoding.ASCII.GetByteCount(this.Name)); //PERM_ID Name;

                    return ret;
                }
            }
        }; 
        /// <summary>
        /// 21 bytes, or 21 plus D3D10_SHADER_DESC.EncodeSize when bpDescPtr is set.
        /// </summary>
        public class ID3D10SHADERREFLECTION_GETDESC : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public Boolean bpDescPtr;
            public D3D10_SHADER_DESC pDesc;

            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 4; //PERM_ID Return;
                    ret += 1;
                    if (this.bpDescPtr) { ret += D3D10_SHADER_DESC.EncodeSize; }

                    return ret;
                }
            }
        }; 
        /// <summary>
        /// 25 bytes, plus the signature parameter description's size when bpDescPtr is true.
        /// </summary>
        public class ID3D10SHADERREFLECTION_GETINPUTPARAMETERDESC : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 ParameterIndex;
            public Boolean bpDescPtr;
            public D3D10_SIGNATURE_PARAMETER_DESC pDesc;

            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 4; //PERM_ID Return;
                    ret += 4; //PERM_ID ParameterIndex;
                    ret += 1;
                    if (this.bpDescPtr) { ret += D3D10_SIGNATURE_PARAMETER_DESC.EncodeSize; }

                    return ret;
                }
            }
        }; 
        /// <summary>
        /// Identical to the input-parameter record: 25 bytes plus the signature parameter
        /// description when present.
        /// </summary>
        public class ID3D10SHADERREFLECTION_GETOUTPUTPARAMETERDESC : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 ParameterIndex;
            public Boolean bpDescPtr;
            public D3D10_SIGNATURE_PARAMETER_DESC pDesc;

            public new UInt32 EncodeSize
            {
                get
                { 
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 4; //PERM_ID Return;
                    ret += 4; //PERM_ID ParameterIndex;
                    ret += 1;
                    if (this.bpDescPtr) { ret += D3D10_SIGNATURE_PARAMETER_DESC.EncodeSize; }

                    return ret;
                }
            }
        };
        /// <summary>
        /// 25 bytes, plus the bind description's size when bpDescPtr is true.
        /// </summary>
        public class ID3D10SHADERREFLECTION_GETRESOURCEBINDINGDESC : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 ResourceIndex;
            public Boolean bpDescPtr;
            public D3D10_SHADER_INPUT_BIND_DESC pDesc;


            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 4; //PERM_ID Return;
                    ret += 4; //PERM_ID ResourceIndex;
                    ret += 1;
                    if (this.bpDescPtr) { ret += D3D10_SHADER_INPUT_BIND_DESC.EncodeSize; }

                    return ret;
                }
            }
        }; 
        /// <summary>
        /// Flagged output pointer as in the ID3D10ShaderReflection1 version: 21 or 29 bytes plus
        /// GUID.EncodeSize.
        /// </summary>
        public class ID3D10SHADERREFLECTION_QUERYINTERFACE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public GUID iid;
            public bool bppvPtr;
            public UInt64 ppv;


            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 4; //PERM_ID Return;
                    ret += GUID.EncodeSize; //PERM_ID iid;
                    ret += 1;
                    if (this.bppvPtr) { ret += 8; }

                    return ret;
                }
            }
        }; 
        /// <summary>
        /// Release record; fixed 20 bytes.
        /// </summary>
        public class ID3D10SHADERREFLECTION_RELEASE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;

            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 4; //PERM_ID Return;

                    return ret;
                }
            }
        };
        /// <summary>
        /// AddRef on a shader resource view; fixed 20 bytes.
        /// </summary>
        public class ID3D10SHADERRESOURCEVIEW1_ADDREF : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;

            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 4; //PERM_ID Return;

                    return ret;
                }
            }
        };
        /// <summary>
        /// Record of GetDesc on a shader resource view, with no return slot.
        /// </summary>
        public class ID3D10SHADERRESOURCEVIEW1_GETDESC : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public Boolean bpDescPtr;
            public D3D10_SHADER_RESOURCE_VIEW_DESC pDesc;

            /// <summary>
            /// 17 bytes of ids and flag, plus the description's size when bpDescPtr is true.
            /// </summary>
            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 1;
                    if (this.bpDescPtr) 
                    { 
                        // The size comes from a default-constructed description, not from pDesc,
                        // so it is the same for every record that has the flag set.
                        D3D10_SHADER_RESOURCE_VIEW_DESC localVar = new D3D10_SHADER_RESOURCE_VIEW_DESC();
                        ret +=  localVar.EncodeSize; }

                    return ret;
                }
            }
        };
        /// <summary>
        /// Record of GetDesc1, carrying the extended view description.
        /// </summary>
        public class ID3D10SHADERRESOURCEVIEW1_GETDESC1 : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public Boolean bpDescPtr;
            public D3D10_SHADER_RESOURCE_VIEW_DESC1 pDesc;

            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 1;
                    if (this.bpDescPtr)
                    {
                        // As in GetDesc, a fresh default D3D10_SHADER_RESOURCE_VIEW_DESC1 supplies
                        // the size, and the contents of pDesc do not affect it.
                        D3D10_SHADER_RESOURCE_VIEW_DESC1 localVar = new D3D10_SHADER_RESOURCE_VIEW_DESC1();
                        ret += localVar.EncodeSize;
                    }

                    return ret;
                }
            }
        };

        /// <summary>
        /// GetDevice on a shader resource view; a fixed 24 bytes with ppDevice in an 8-byte slot.
        /// </summary>
        public class ID3D10SHADERRESOURCEVIEW1_GETDEVICE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 ppDevice;

            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 8; //PERM_ID ppDevice;

                    return ret;
                }
            }
        }; 
        /// <summary>
        /// Record of GetPrivateData on a shader resource view, where both the size and the data
        /// outputs are optional.
        /// </summary>
        public class ID3D10SHADERRESOURCEVIEW1_GETPRIVATEDATA : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public GUID guid;
            public bool bpDataSizePtr;
            public UInt32 pDataSize;
            public bool bpDataPtr;
            public UInt32 pData;

            /// <summary>
            /// Each output gets its own 1-byte flag, followed by 4 bytes only when that flag is
            /// set. Example: with both absent the total is 20 + 2 = 22 plus GUID.EncodeSize; with
            /// only the size present, 26; with both present, 30, each plus GUID.EncodeSize.
            /// </summary>
            public new UInt32 EncodeSize
            {
                get
                {
                    UInt32 ret = 0;
                    ret += 8; //OBJ_ID
                    ret += 8; //PERM_ID ParentId;
                    ret += 4; //PERM_ID Return;
                    ret += GUID.EncodeSize; //PERM_ID guid;
                    ret += 1;
                    if (this.bpDataSizePtr) { 
                        ret += 4;
                    }
                    ret += 1;
                    // pData is counted as 4 bytes here, while the sampler-state GetPrivateData
                    // record counts its pData as 8.
                    if (this.bpDataPtr) { 
                        ret += 4;
                    }

                    return ret;
                }
            }
        };
        public partial class ID3D10SHADERRESOURCEVIEW1_GETRESOURCE : ApiLog
        {
            /// <summary>
            /// Parent and object ids of a GetResource call on a shader resource view, with
            /// ppResource holding the captured output as a 32-bit value.
            /// </summary>
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 ppResource;
        }; 

    }
}
