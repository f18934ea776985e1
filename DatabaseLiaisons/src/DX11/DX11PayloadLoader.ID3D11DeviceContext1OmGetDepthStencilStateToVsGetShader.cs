/*
 * Describes the recorded arguments of device-context calls as nested ApiLog subclasses of the
 * partial DX11PayloadLoader class, one class per call, each with an EncodeSize property giving the
 * byte length of its encoded record. Each getter starts at zero and adds a fixed width per field
 * in declaration order, a 1-byte flag for each optional pointer, and that pointer's payload only
 * when its flag is true. Array lengths come from count fields, never from the arrays' own Length,
 * so flags and counts must be set before EncodeSize is read. Object handles count 8 bytes each,
 * even when held in a uint field.
 */
namespace Database.Liaisons.DX11
{
    public partial class DX11PayloadLoader
    {
        /// <summary>
        /// Record of a depth-stencil-state query: the returned state handle is always counted,
        /// while the stencil reference value is counted only behind its flag. EncodeSize is 8+8+8+1
        /// = 25 bytes without the stencil value and 29 with it.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_OMGETDEPTHSTENCILSTATE : ApiLog
        {
            /// <summary>
            /// ParentId and ObjectId are uint fields, yet every getter in this class set counts
            /// them as 8 bytes each, so encoded widths follow the record layout and not the C#
            /// field type.
            /// </summary>
            public uint ParentId;
            public uint ObjectId;
            /// <summary>
            /// Handle of the returned state object, counted as 8 bytes like the ids.
            /// </summary>
            public uint ppDepthStencilState;
            /// <summary>
            /// Presence flag for pStencilRef; the flag itself always costs 1 byte, and only when it
            /// is true does the 4-byte value follow.
            /// </summary>
            public bool bpStencilRefPtr;
            public uint pStencilRef;
            
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 8; // ppDepthStencilState: ID3D11DepthStencilState
                    encodeSize += 1; // bpStencilRefPtr: bool
                    // Only the flag decides whether the 4 bytes are added; pStencilRef is ignored
                    // when the flag is false, whatever it holds.
                    if (bpStencilRefPtr)
                    {
                        encodeSize += 4; // pStencilRef: uint
                    }
                    return encodeSize;
                }
            }
        }
        
        /// <summary>
        /// Record of a render-target query. For NumViews = 3 with the view array present: 8+8+4+1 =
        /// 21, plus 3*8 = 24 for the views, plus 8 for the depth-stencil handle, giving 53; with
        /// the flag false the array is skipped and the result is 29.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_OMGETRENDERTARGETS : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint NumViews;
            public bool bppRenderTargetViewsPtr;
            /// <summary>
            /// Holds the view handles; its length is not read by EncodeSize, which sizes the block
            /// from NumViews alone.
            /// </summary>
            public uint[] ppRenderTargetViews;
            public uint ppDepthStencilView;
            
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    uint arraySize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 4; // NumViews: uint
                    encodeSize += 1; // bppRenderTargetViewsPtr: bool
                    if (bppRenderTargetViewsPtr)
                    {
                        // Multiplying by the element width and dividing by it again leaves
                        // arraySize equal to NumViews, so each view handle then adds 8 bytes.
                        arraySize = NumViews * 8 / 8;
                        encodeSize += arraySize * 8; // ppRenderTargetViews[]: ID3D11RenderTargetView
                    }
                    // The depth-stencil handle follows the optional array and is counted whether
                    // or not the array flag is set.
                    encodeSize += 8; // ppDepthStencilView: ID3D11DepthStencilView
                    return encodeSize;
                }
            }
        }
        
        /// <summary>
        /// Record of a combined render-target and unordered-access-view query with two independent
        /// optional arrays, each sized by its own count. With NumRTVs = 2, NumUAVs = 1 and both
        /// flags set: 8+8+4+1 = 21, +16 = 37, +8 depth-stencil = 45, +4+4+1 = 54, +8 = 62; with
        /// both flags false it is 46.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_OMGETRENDERTARGETSANDUNORDEREDACCESSVIEWS : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint NumRTVs;
            public bool bppRenderTargetViewsPtr;
            public uint[] ppRenderTargetViews;
            public uint ppDepthStencilView;
            public uint UAVStartSlot;
            public uint NumUAVs;
            public bool bppUnorderedAccessViewsPtr;
            public uint[] ppUnorderedAccessViews;
            
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    uint arraySize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 4; // NumRTVs: uint
                    encodeSize += 1; // bppRenderTargetViewsPtr: bool
                    if (bppRenderTargetViewsPtr)
                    {
                        // The render-target block is sized from NumRTVs only, 8 bytes per handle.
                        arraySize = NumRTVs * 8 / 8;
                        encodeSize += arraySize * 8; // ppRenderTargetViews[]: ID3D11RenderTargetView
                    }
                    encodeSize += 8; // ppDepthStencilView: ID3D11DepthStencilView
                    encodeSize += 4; // UAVStartSlot: uint
                    encodeSize += 4; // NumUAVs: uint
                    encodeSize += 1; // bppUnorderedAccessViewsPtr: bool
                    if (bppUnorderedAccessViewsPtr)
                    {
                        // arraySize is overwritten here rather than accumulated, so the UAV block
                        // depends only on NumUAVs; UAVStartSlot adds its 4 bytes but never changes
                        // the array size.
                        arraySize = NumUAVs * 8 / 8;
                        encodeSize += arraySize * 8; // ppUnorderedAccessViews[]: ID3D11UnorderedAccessView
                    }
                    return encodeSize;
                }
            }
        }

        /// <summary>
        /// Record of a blend-state call whose blend factor is optional but, when present, has a
        /// fixed length. With the flag true: 8+8+8+1+16+4 = 45 bytes; with it false: 29.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_OMSETBLENDSTATE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint pBlendState;
            public bool bBlendFactorPtr;
            /// <summary>
            /// Blend factor values; EncodeSize does not read this array's length.
            /// </summary>
            public float[] BlendFactor;
            public uint SampleMask;
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    uint arraySize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 8; // pBlendState: ID3D11BlendState
                    encodeSize += 1; // bBlendFactorPtr: bool
                    if (bBlendFactorPtr)
                    {
                        // The blend factor always counts four floats when present, so 16 bytes are
                        // added regardless of how many elements BlendFactor holds.
                        arraySize = 4;
                        encodeSize += arraySize * 4; // BlendFactor[]: float
                    }
                    // SampleMask comes after the optional block and is counted in both cases.
                    encodeSize += 4; // SampleMask: uint
                    return encodeSize;
                }
            }
        }
        
        /// <summary>
        /// Record of a depth-stencil-state set call with no optional parts, so EncodeSize is the
        /// constant 8+8+8+4 = 28.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_OMSETDEPTHSTENCILSTATE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint pDepthStencilState;
            public uint StencilRef;
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 8; // pDepthStencilState: ID3D11DepthStencilState
                    encodeSize += 4; // StencilRef: uint
                    return encodeSize;
                }
            }
        }
        
        /// <summary>
        /// Record of a render-target set call with the same layout as the render-target query, the
        /// depth-stencil field here being an input. For NumViews = 1 with the array present: 21 + 8
        /// + 8 = 37 bytes.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_OMSETRENDERTARGETS : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint NumViews;
            public bool bppRenderTargetViewsPtr;
            public uint[] ppRenderTargetViews;
            public uint pDepthStencilView;
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    uint arraySize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 4; // NumViews: uint
                    encodeSize += 1; // bppRenderTargetViewsPtr: bool
                    if (bppRenderTargetViewsPtr)
                    {
                        // arraySize ends up equal to NumViews; the 8 bytes per view are added only
                        // under the flag.
                        arraySize = NumViews * 8 / 8;
                        encodeSize += arraySize * 8; // ppRenderTargetViews[]: ID3D11RenderTargetView
                    }
                    encodeSize += 8; // pDepthStencilView: ID3D11DepthStencilView
                    return encodeSize;
                }
            }
        }
        
        /// <summary>
        /// Record of a combined render-target and UAV set call with three optional arrays. With
        /// NumRTVs = 1, NumUAVs = 2 and every flag true: 21, +8 = 29, +8 depth-stencil = 37, +4+4+1
        /// = 46, +16 = 62, +1 = 63, +8 initial counts = 71. With every flag false only the fixed
        /// part and three flags remain: 39 bytes.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_OMSETRENDERTARGETSANDUNORDEREDACCESSVIEWS : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint NumRTVs;
            public bool bppRenderTargetViewsPtr;
            public uint[] ppRenderTargetViews;
            public uint pDepthStencilView;
            public uint UAVStartSlot;
            public uint NumUAVs;
            public bool bppUnorderedAccessViewsPtr;
            public uint[] ppUnorderedAccessViews;
            public bool bpUAVInitialCountsPtr;
            /// <summary>
            /// Initial counter values; their number is taken from NumUAVs, since this record has no
            /// separate count for them.
            /// </summary>
            public uint[] pUAVInitialCounts;
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    uint arraySize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 4; // NumRTVs: uint
                    encodeSize += 1; // bppRenderTargetViewsPtr: bool
                    if (bppRenderTargetViewsPtr)
                    {
                        // Render-target handles are sized by NumRTVs at 8 bytes each.
                        arraySize = NumRTVs * 8 / 8;
                        encodeSize += arraySize * 8; // ppRenderTargetViews[]: ID3D11RenderTargetView
                    }
                    encodeSize += 8; // pDepthStencilView: ID3D11DepthStencilView
                    encodeSize += 4; // UAVStartSlot: uint
                    encodeSize += 4; // NumUAVs: uint
                    encodeSize += 1; // bppUnorderedAccessViewsPtr: bool
                    if (bppUnorderedAccessViewsPtr)
                    {
                        // UAV handles are sized by NumUAVs at 8 bytes each, independently of the
                        // render-target block.
                        arraySize = NumUAVs * 8 / 8;
                        encodeSize += arraySize * 8; // ppUnorderedAccessViews[]: ID3D11UnorderedAccessView
                    }
                    encodeSize += 1; // bpUAVInitialCountsPtr: bool
                    if (bpUAVInitialCountsPtr)
                    {
                        // Initial counts reuse NumUAVs at 4 bytes each, so this block depends on
                        // NumUAVs even when the UAV handle array flag is false.
                        arraySize = NumUAVs * 4 / 4;
                        encodeSize += arraySize * 4; // pUAVInitialCounts[]: uint
                    }
                    return encodeSize;
                }
            }
        }

        /// <summary>
        /// Record of a pixel-stage constant-buffer query: 8+8+4+4+1 = 25 fixed bytes plus 8 per
        /// buffer when the array flag is set, so NumBuffers = 4 gives 57.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_PSGETCONSTANTBUFFERS : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint StartSlot;
            public uint NumBuffers;
            public bool bppConstantBuffersPtr;
            public uint[] ppConstantBuffers;
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    uint arraySize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 4; // StartSlot: uint
                    encodeSize += 4; // NumBuffers: uint
                    encodeSize += 1; // bppConstantBuffersPtr: bool
                    if (bppConstantBuffersPtr)
                    {
                        // arraySize equals NumBuffers; StartSlot is counted as a field but does
                        // not affect the array size.
                        arraySize = NumBuffers * 8 / 8;
                        encodeSize += arraySize * 8; // ppConstantBuffers[]: ID3D11Buffer
                    }
                    return encodeSize;
                }
            }
        }
        
        /// <summary>
        /// Record of the extended constant-buffer query carrying three optional arrays that all
        /// share NumBuffers as their length. With NumBuffers = 2 and all flags true: 25, +16 = 41,
        /// +1+8 = 50, +1+8 = 59; with every flag false: 27 bytes.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_PSGETCONSTANTBUFFERS1 : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint StartSlot;
            public uint NumBuffers;
            public bool bppConstantBuffersPtr;
            public uint[] ppConstantBuffers;
            public bool bpFirstConstantPtr;
            public uint[] pFirstConstant;
            public bool bpNumConstantsPtr;
            public uint[] pNumConstants;
            
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    uint arraySize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 4; // StartSlot: uint
                    encodeSize += 4; // NumBuffers: uint
                    encodeSize += 1; // bppConstantBuffersPtr: bool
                    if (bppConstantBuffersPtr)
                    {
                        // Buffer handles take 8 bytes each.
                        arraySize = NumBuffers * 8 / 8;
                        encodeSize += arraySize * 8; // ppConstantBuffers[]: ID3D11Buffer
                    }
                    encodeSize += 1; // bpFirstConstantPtr: bool
                    if (bpFirstConstantPtr)
                    {
                        // The first-constant and constant-count arrays use NumBuffers as their
                        // length at 4 bytes per entry, each governed only by its own flag.
                        arraySize = NumBuffers * 4 / 4;
                        encodeSize += arraySize * 4; // pFirstConstant[]: uint
                    }
                    encodeSize += 1; // bpNumConstantsPtr: bool
                    if (bpNumConstantsPtr)
                    {
                        arraySize = NumBuffers * 4 / 4;
                        encodeSize += arraySize * 4; // pNumConstants[]: uint
                    }
                    return encodeSize;
                }
            }
        }
        
        /// <summary>
        /// Record of a pixel-stage sampler query: 25 fixed bytes plus 8 per sampler when the array
        /// flag is set, e.g. NumSamplers = 2 gives 41.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_PSGETSAMPLERS : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint StartSlot;
            public uint NumSamplers;
            public bool bppSamplersPtr;
            public uint[] ppSamplers;
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    uint arraySize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 4; // StartSlot: uint
                    encodeSize += 4; // NumSamplers: uint
                    encodeSize += 1; // bppSamplersPtr: bool
                    if (bppSamplersPtr)
                    {
                        // arraySize equals NumSamplers, one 8-byte handle per sampler.
                        arraySize = NumSamplers * 8 / 8;
                        encodeSize += arraySize * 8; // ppSamplers[]: ID3D11SamplerState
                    }
                    return encodeSize;
                }
            }
        }
        
        /// <summary>
        /// Record of a pixel-shader query whose class-instance array is sized by a returned count
        /// that is itself optional. With both flags true and pNumClassInstances = 2: 8+8+8+1+4+1+16
        /// = 46. With only the array flag true: 8+8+8+1+1 = 26.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_PSGETSHADER : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint ppPixelShader;
            public bool bpNumClassInstancesPtr;
            public uint pNumClassInstances;
            public bool bppClassInstancesPtr;
            public uint[] ppClassInstances;
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    uint arraySize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 8; // ppPixelShader: ID3D11PixelShader
                    encodeSize += 1; // bpNumClassInstancesPtr: bool
                    if (bpNumClassInstancesPtr)
                    {
                        // The 4-byte count is included only under its own flag.
                        encodeSize += 4; // pNumClassInstances: uint
                    }
                    encodeSize += 1; // bppClassInstancesPtr: bool
                    if (bppClassInstancesPtr)
                    {
                        // The array length comes from pNumClassInstances only when that count was
                        // recorded; if bpNumClassInstancesPtr is false the expression yields 0, so
                        // nothing beyond the 1-byte flag is added even with bppClassInstancesPtr
                        // true. Example: count 3 recorded gives 3*8/8 = 3 entries, 24 bytes.
                        arraySize = (bpNumClassInstancesPtr ? (pNumClassInstances * 8) : 0) / 8;
                        encodeSize += arraySize * 8; // ppClassInstances[]: ID3D11ClassInstance
                    }
                    return encodeSize;
                }
            }
        }
        
        /// <summary>
        /// Record of a pixel-stage shader-resource-view query: 25 fixed bytes plus 8 per view when
        /// the array flag is set, e.g. NumViews = 3 gives 49.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_PSGETSHADERRESOURCES : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint StartSlot;
            public uint NumViews;
            public bool bppShaderResourceViewsPtr;
            public uint[] ppShaderResourceViews;
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    uint arraySize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 4; // StartSlot: uint
                    encodeSize += 4; // NumViews: uint
                    encodeSize += 1; // bppShaderResourceViewsPtr: bool
                    if (bppShaderResourceViewsPtr)
                    {
                        // arraySize equals NumViews; StartSlot never changes it.
                        arraySize = NumViews * 8 / 8;
                        encodeSize += arraySize * 8; // ppShaderResourceViews[]: ID3D11ShaderResourceView
                    }
                    return encodeSize;
                }
            }
        }
        
        /// <summary>
        /// Record of a pixel-stage constant-buffer set call with the same layout as its query
        /// counterpart: 25 bytes plus 8 per buffer under the flag.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_PSSETCONSTANTBUFFERS : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint StartSlot;
            public uint NumBuffers;
            public bool bppConstantBuffersPtr;
            public uint[] ppConstantBuffers;
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    uint arraySize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 4; // StartSlot: uint
                    encodeSize += 4; // NumBuffers: uint
                    encodeSize += 1; // bppConstantBuffersPtr: bool
                    if (bppConstantBuffersPtr)
                    {
                        // One 8-byte handle per buffer, counted from NumBuffers.
                        arraySize = NumBuffers * 8 / 8;
                        encodeSize += arraySize * 8; // ppConstantBuffers[]: ID3D11Buffer
                    }
                    return encodeSize;
                }
            }
        }
        
        /// <summary>
        /// Record of the extended pixel-stage constant-buffer set call; every array is sized by
        /// NumBuffers. With NumBuffers = 1 and all flags true: 25, +8 = 33, +1+4 = 38, +1+4 = 43
        /// bytes.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_PSSETCONSTANTBUFFERS1 : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint StartSlot;
            public uint NumBuffers;
            public bool bppConstantBuffersPtr;
            public uint[] ppConstantBuffers;
            public bool bpFirstConstantPtr;
            public uint[] pFirstConstant;
            public bool bpNumConstantsPtr;
            public uint[] pNumConstants;
            
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    uint arraySize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 4; // StartSlot: uint
                    encodeSize += 4; // NumBuffers: uint
                    encodeSize += 1; // bppConstantBuffersPtr: bool
                    if (bppConstantBuffersPtr)
                    {
                        arraySize = NumBuffers * 8 / 8;
                        encodeSize += arraySize * 8; // ppConstantBuffers[]: ID3D11Buffer
                    }
                    encodeSize += 1; // bpFirstConstantPtr: bool
                    if (bpFirstConstantPtr)
                    {
                        // First-constant entries are 4 bytes each, one per buffer.
                        arraySize = NumBuffers * 4 / 4;
                        encodeSize += arraySize * 4; // pFirstConstant[]: uint
                    }
                    encodeSize += 1; // bpNumConstantsPtr: bool
                    if (bpNumConstantsPtr)
                    {
                        // Constant-count entries are likewise 4 bytes per buffer; this block and
                        // the previous one are independent of each other's flags.
                        arraySize = NumBuffers * 4 / 4;
                        encodeSize += arraySize * 4; // pNumConstants[]: uint
                    }
                    return encodeSize;
                }
            }
        }
        
        /// <summary>
        /// Record of a pixel-stage sampler set call: 25 fixed bytes plus 8 per sampler when the
        /// array flag is set.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_PSSETSAMPLERS : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint StartSlot;
            public uint NumSamplers;
            public bool bppSamplersPtr;
            public uint[] ppSamplers;
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    uint arraySize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 4; // StartSlot: uint
                    encodeSize += 4; // NumSamplers: uint
                    encodeSize += 1; // bppSamplersPtr: bool
                    if (bppSamplersPtr)
                    {
                        arraySize = NumSamplers * 8 / 8;
                        encodeSize += arraySize * 8; // ppSamplers[]: ID3D11SamplerState
                    }
                    return encodeSize;
                }
            }
        }
        
        /// <summary>
        /// Record of a pixel-shader set call whose class-instance count is a plain field, always
        /// present, unlike the query form. Fixed part 8+8+8+4+1 = 29, plus 8 per instance under the
        /// flag, so NumClassInstances = 2 gives 45.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_PSSETSHADER : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint pPixelShader;
            public uint NumClassInstances;
            public bool bppClassInstancesPtr;
            public uint[] ppClassInstances;
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    uint arraySize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 8; // pPixelShader: ID3D11PixelShader
                    encodeSize += 4; // NumClassInstances: uint
                    encodeSize += 1; // bppClassInstancesPtr: bool
                    if (bppClassInstancesPtr)
                    {
                        // arraySize equals NumClassInstances; no second flag is consulted here.
                        arraySize = NumClassInstances * 8 / 8;
                        encodeSize += arraySize * 8; // ppClassInstances[]: ID3D11ClassInstance
                    }
                    return encodeSize;
                }
            }
        }
        
        /// <summary>
        /// Record of a pixel-stage shader-resource-view set call: 25 fixed bytes plus 8 per view
        /// when the array flag is set.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_PSSETSHADERRESOURCES : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint StartSlot;
            public uint NumViews;
            public bool bppShaderResourceViewsPtr;
            public uint[] ppShaderResourceViews;
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    uint arraySize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 4; // StartSlot: uint
                    encodeSize += 4; // NumViews: uint
                    encodeSize += 1; // bppShaderResourceViewsPtr: bool
                    if (bppShaderResourceViewsPtr)
                    {
                        arraySize = NumViews * 8 / 8;
                        encodeSize += arraySize * 8; // ppShaderResourceViews[]: ID3D11ShaderResourceView
                    }
                    return encodeSize;
                }
            }
        }

        /// <summary>
        /// Record of an interface query; the riid width is taken from GUID.EncodeSize, so the total
        /// is 28 + GUID.EncodeSize and changes if that size changes.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_QUERYINTERFACE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID riid;
            public uint ppvObject;
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 4; // Return: uint
                    encodeSize += GUID.EncodeSize; // riid: GUID
                    // The returned object handle is counted as 8 bytes like the other handles.
                    encodeSize += 8; // ppvObject: uint
                    return encodeSize;
                }
            }
        }

        /// <summary>
        /// Record of a release call with no pointers or arrays: EncodeSize is the constant 8+8+4 =
        /// 20.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_RELEASE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 4; // Return: uint
                    return encodeSize;
                }
            }
        }
          
        /// <summary>
        /// Record of a subresource resolve with a fixed layout: two 8-byte resource handles, two
        /// 4-byte subresource indices and a 4-byte format, totalling 8+8+8+4+8+4+4 = 44.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_RESOLVESUBRESOURCE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint pDstResource;
            public uint DstSubresource;
            public uint pSrcResource;
            public uint SrcSubresource;
            public DXGI_FORMAT Format;
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 8; // pDstResource: uint
                    encodeSize += 4; // DstSubresource: uint
                    encodeSize += 8; // pSrcResource: uint
                    encodeSize += 4; // SrcSubresource: uint
                    // The DXGI_FORMAT value is counted as 4 bytes.
                    encodeSize += 4; // Format: DXGI_FORMAT
                    return encodeSize;
                }
            }
        }
        
        /// <summary>
        /// Record of a scissor-rect query whose rect array is sized by an optional returned count.
        /// Fixed part 8+8+1+1 = 18; a recorded count adds 4, and with bpRectsPtr true the rects add
        /// pNumRects × RECT.EncodeSize.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_RSGETSCISSORRECTS : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public bool bpNumRectsPtr;
            public uint pNumRects;
            public bool bpRectsPtr;
            public RECT[] pRects;
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    uint arraySize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 1; // bpNumRectsPtr: bool
                    if (bpNumRectsPtr)
                    {
                        encodeSize += 4; // pNumRects: uint
                    }
                    encodeSize += 1; // bpRectsPtr: bool
                    if (bpRectsPtr)
                    {
                        // Multiplying and dividing by RECT.EncodeSize leaves arraySize at
                        // pNumRects when the count was recorded and at 0 otherwise; with the count
                        // flag false a true bpRectsPtr adds only its 1-byte flag.
                        arraySize = (bpNumRectsPtr ? (pNumRects * RECT.EncodeSize) : 0) / RECT.EncodeSize;
                        encodeSize += arraySize * RECT.EncodeSize; // pRects[]: D3D11_RECT
                    }
                    return encodeSize;
                }
            }
        }
        
        /// <summary>
        /// Record of a rasterizer-state query with a fixed layout: three 8-byte values, 24 bytes.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_RSGETSTATE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint ppRasterizerState;
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 8; // ppRasterizerState: ID3D11RasterizerState
                    return encodeSize;
                }
            }
        }
        
        /// <summary>
        /// Record of a viewport query built like the scissor-rect query. With both flags true and
        /// pNumViewports = 2 the size is 8+8+1+4+1 = 22 plus 2 × D3D11_VIEWPORT.EncodeSize.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_RSGETVIEWPORTS : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public bool bpNumViewportsPtr;
            public uint pNumViewports;
            public bool bpViewportsPtr;
            public D3D11_VIEWPORT[] pViewports;
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    uint arraySize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 1; // bpNumViewportsPtr: bool
                    if (bpNumViewportsPtr)
                    {
                        encodeSize += 4; // pNumViewports: uint
                    }
                    encodeSize += 1; // bpViewportsPtr: bool
                    if (bpViewportsPtr)
                    {
                        // Viewports are counted only when pNumViewports was recorded; otherwise
                        // arraySize is 0 and the viewport block is empty.
                        arraySize = (bpNumViewportsPtr ? (pNumViewports * D3D11_VIEWPORT.EncodeSize) : 0) / D3D11_VIEWPORT.EncodeSize;
                        encodeSize += arraySize * D3D11_VIEWPORT.EncodeSize; // pViewports[]: D3D11_VIEWPORT
                    }
                    return encodeSize;
                }
            }
        }
        
        /// <summary>
        /// Record of a scissor-rect set call whose rect count is a plain field: 8+8+4+1 = 21 plus
        /// NumRects × RECT.EncodeSize when the array flag is set.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_RSSETSCISSORRECTS : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint NumRects;
            public bool bpRectsPtr;
            public RECT[] pRects;
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    uint arraySize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 4; // NumRects: uint
                    encodeSize += 1; // bpRectsPtr: bool
                    if (bpRectsPtr)
                    {
                        // arraySize equals NumRects; the per-rect width comes from
                        // RECT.EncodeSize.
                        arraySize = NumRects * RECT.EncodeSize / RECT.EncodeSize;
                        encodeSize += arraySize * RECT.EncodeSize; // pRects[]: D3D11_RECT
                    }
                    return encodeSize;
                }
            }
        }
        
        /// <summary>
        /// Record of a rasterizer-state set call with a fixed 24-byte layout.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_RSSETSTATE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint pRasterizerState;
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 8; // pRasterizerState: ID3D11RasterizerState
                    return encodeSize;
                }
            }
        }
        
        /// <summary>
        /// Record of a viewport set call: 21 fixed bytes plus NumViewports ×
        /// D3D11_VIEWPORT.EncodeSize when the array flag is set.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_RSSETVIEWPORTS : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint NumViewports;
            public bool bpViewportsPtr;
            public D3D11_VIEWPORT[] pViewports;
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    uint arraySize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 4; // NumViewports: uint
                    encodeSize += 1; // bpViewportsPtr: bool
                    if (bpViewportsPtr)
                    {
                        // arraySize equals NumViewports; each viewport then adds
                        // D3D11_VIEWPORT.EncodeSize bytes.
                        arraySize = NumViewports * D3D11_VIEWPORT.EncodeSize / D3D11_VIEWPORT.EncodeSize;
                        encodeSize += arraySize * D3D11_VIEWPORT.EncodeSize; // pViewports[]: D3D11_VIEWPORT
                    }
                    return encodeSize;
                }
            }
        }

        /// <summary>
        /// Record of a predication call with a fixed layout: 8+8+8+4 = 28 bytes.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_SETPREDICATION : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint pPredicate;
            public uint PredicateValue;
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 8; // pPredicate: ID3D11Predicate
                    encodeSize += 4; // PredicateValue: uint
                    return encodeSize;
                }
            }
        }
        
        /// <summary>
        /// Record of a private-data call: 8+8+4 + GUID.EncodeSize + 4 + 8, i.e. 32 +
        /// GUID.EncodeSize.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_SETPRIVATEDATA : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID guid;
            public uint DataSize;
            public ulong pData;
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 4; // Return: uint
                    encodeSize += GUID.EncodeSize; // guid: GUID
                    encodeSize += 4; // DataSize: uint
                    // Only the 8-byte pData value is counted; DataSize adds its own 4 bytes but
                    // does not size any payload here.
                    encodeSize += 8; // pData: uint
                    return encodeSize;
                }
            }
        }
        
        /// <summary>
        /// Record of the interface form of the private-data call, with no size field: 28 +
        /// GUID.EncodeSize bytes.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_SETPRIVATEDATAINTERFACE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID guid;
            public ulong pData;
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 4; // Return: uint
                    encodeSize += GUID.EncodeSize; // guid: GUID
                    encodeSize += 8; // pData: uint
                    return encodeSize;
                }
            }
        }
        
        /// <summary>
        /// Record of a minimum-level-of-detail call with a fixed layout: 8+8+8 plus a 4-byte float,
        /// 28 bytes.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_SETRESOURCEMINLOD : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint pResource;
            public float MinLOD;
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 8; // pResource: uint
                    encodeSize += 4; // MinLOD: float
                    return encodeSize;
                }
            }
        }
        
        /// <summary>
        /// Record of a stream-output target query: 8+8+4+1 = 21 fixed bytes plus 8 per buffer when
        /// the array flag is set.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_SOGETTARGETS : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint NumBuffers;
            public bool bppSOTargetsPtr;
            public uint[] ppSOTargets;
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    uint arraySize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 4; // NumBuffers: uint
                    encodeSize += 1; // bppSOTargetsPtr: bool
                    if (bppSOTargetsPtr)
                    {
                        // arraySize equals NumBuffers, one 8-byte handle each.
                        arraySize = NumBuffers * 8 / 8;
                        encodeSize += arraySize * 8; // ppSOTargets[]: ID3D11Buffer
                    }
                    return encodeSize;
                }
            }
        }
        
        /// <summary>
        /// Record of a stream-output target set call with two optional arrays both sized by
        /// NumBuffers. With NumBuffers = 2 and both flags true: 21, +16 = 37, +1 = 38, +8 = 46;
        /// with both flags false: 22.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_SOSETTARGETS : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint NumBuffers;
            public bool bppSOTargetsPtr;
            public uint[] ppSOTargets;
            public bool bpOffsetsPtr;
            public uint[] pOffsets;
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    uint arraySize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 4; // NumBuffers: uint
                    encodeSize += 1; // bppSOTargetsPtr: bool
                    if (bppSOTargetsPtr)
                    {
                        arraySize = NumBuffers * 8 / 8;
                        encodeSize += arraySize * 8; // ppSOTargets[]: ID3D11Buffer
                    }
                    encodeSize += 1; // bpOffsetsPtr: bool
                    if (bpOffsetsPtr)
                    {
                        // Offsets are 4 bytes each, one per buffer, and depend only on
                        // bpOffsetsPtr, not on whether target handles were recorded.
                        arraySize = NumBuffers * 4 / 4;
                        encodeSize += arraySize * 4; // pOffsets[]: uint
                    }
                    return encodeSize;
                }
            }
        }
        
        /// <summary>
        /// Record of a context-state swap: both state values are ulong fields counted as 8 bytes,
        /// for a constant 32.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_SWAPDEVICECONTEXTSTATE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong pState;
            public ulong ppPreviousState;
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 8; // pState: ID3DDeviceContextState
                    encodeSize += 8; // ppPreviousState: ID3DDeviceContextState
                    return encodeSize;
                }
            }
        }

        /// <summary>
        /// Record of an unmap call with a fixed layout: 8+8+8+4 = 28 bytes.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_UNMAP : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint pResource;
            public uint Subresource;
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 8; // pResource: uint
                    encodeSize += 4; // Subresource: uint
                    return encodeSize;
                }
            }
        }
        
        /// <summary>
        /// Record of a subresource update whose destination box is optional. Without the box:
        /// 8+8+8+4+1+8+4+4 = 45; with it, D3D11_BOX.EncodeSize is added.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_UPDATESUBRESOURCE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint pDstResource;
            public uint DstSubresource;
            public bool bpDstBoxPtr;
            public D3D11_BOX pDstBox;
            public uint pSrcData;
            public uint SrcRowPitch;
            public uint SrcDepthPitch;
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 8; // pDstResource: ID3D11Resource
                    encodeSize += 4; // DstSubresource: uint
                    encodeSize += 1; // bpDstBoxPtr: bool
                    if (bpDstBoxPtr)
                    {
                        // The box block has the width given by D3D11_BOX.EncodeSize and is counted
                        // only under its flag.
                        encodeSize += D3D11_BOX.EncodeSize; // pDstBox: D3D11_BOX
                    }
                    // pSrcData is counted as an 8-byte value only; the row and depth pitches add 4
                    // bytes each but size no data here.
                    encodeSize += 8; // pSrcData: uint
                    encodeSize += 4; // SrcRowPitch: uint
                    encodeSize += 4; // SrcDepthPitch: uint
                    return encodeSize;
                }
            }
        }
        
        /// <summary>
        /// Record of the subresource update variant that adds a copy-flags field: 49 bytes without
        /// the box, 49 + D3D11_BOX.EncodeSize with it.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_UPDATESUBRESOURCE1 : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint pDstResource;
            public uint DstSubresource;
            public bool bpDstBoxPtr;
            public D3D11_BOX pDstBox;
            public uint pSrcData;
            public uint SrcRowPitch;
            public uint SrcDepthPitch;
            public uint CopyFlags;
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 8; // pDstResource: ID3D11Resource
                    encodeSize += 4; // DstSubresource: uint
                    encodeSize += 1; // bpDstBoxPtr: bool
                    if (bpDstBoxPtr)
                    {
                        encodeSize += D3D11_BOX.EncodeSize; // pDstBox: D3D11_BOX
                    }
                    encodeSize += 8; // pSrcData: uint
                    encodeSize += 4; // SrcRowPitch: uint
                    encodeSize += 4; // SrcDepthPitch: uint
                    // CopyFlags comes last and is counted in both cases.
                    encodeSize += 4; // CopyFlags: uint
                    return encodeSize;
                }
            }
        }
        
        /// <summary>
        /// Record of a vertex-stage constant-buffer query: 25 fixed bytes plus 8 per buffer when
        /// the array flag is set, matching the pixel-stage form.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_VSGETCONSTANTBUFFERS : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint StartSlot;
            public uint NumBuffers;
            public bool bppConstantBuffersPtr;
            public uint[] ppConstantBuffers;
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    uint arraySize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 4; // StartSlot: uint
                    encodeSize += 4; // NumBuffers: uint
                    encodeSize += 1; // bppConstantBuffersPtr: bool
                    if (bppConstantBuffersPtr)
                    {
                        arraySize = NumBuffers * 8 / 8;
                        encodeSize += arraySize * 8; // ppConstantBuffers[]: ID3D11Buffer
                    }
                    return encodeSize;
                }
            }
        }
        
        /// <summary>
        /// Record of the extended vertex-stage constant-buffer query; all three arrays take
        /// NumBuffers as their length, so NumBuffers = 3 with all flags true gives 25 + 24 + 1+12 +
        /// 1+12 = 75.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_VSGETCONSTANTBUFFERS1 : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint StartSlot;
            public uint NumBuffers;
            public bool bppConstantBuffersPtr;
            public uint[] ppConstantBuffers;
            public bool bpFirstConstantPtr;
            public uint[] pFirstConstant;
            public bool bpNumConstantsPtr;
            public uint[] pNumConstants;
            
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    uint arraySize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 4; // StartSlot: uint
                    encodeSize += 4; // NumBuffers: uint
                    encodeSize += 1; // bppConstantBuffersPtr: bool
                    if (bppConstantBuffersPtr)
                    {
                        arraySize = NumBuffers * 8 / 8;
                        encodeSize += arraySize * 8; // ppConstantBuffers[]: ID3D11Buffer
                    }
                    encodeSize += 1; // bpFirstConstantPtr: bool
                    if (bpFirstConstantPtr)
                    {
                        // First-constant entries are 4 bytes per buffer under their own flag.
                        arraySize = NumBuffers * 4 / 4;
                        encodeSize += arraySize * 4; // pFirstConstant[]: uint
                    }
                    encodeSize += 1; // bpNumConstantsPtr: bool
                    if (bpNumConstantsPtr)
                    {
                        // Constant-count entries are 4 bytes per buffer under their own flag.
                        arraySize = NumBuffers * 4 / 4;
                        encodeSize += arraySize * 4; // pNumConstants[]: uint
                    }
                    return encodeSize;
                }
            }
        }
        
        /// <summary>
        /// Record of a vertex-stage sampler query: 25 fixed bytes plus 8 per sampler when the array
        /// flag is set.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_VSGETSAMPLERS : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint StartSlot;
            public uint NumSamplers;
            public bool bppSamplersPtr;
            public uint[] ppSamplers;
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    uint arraySize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 4; // StartSlot: uint
                    encodeSize += 4; // NumSamplers: uint
                    encodeSize += 1; // bppSamplersPtr: bool
                    if (bppSamplersPtr)
                    {
                        arraySize = NumSamplers * 8 / 8;
                        encodeSize += arraySize * 8; // ppSamplers[]: ID3D11SamplerState
                    }
                    return encodeSize;
                }
            }
        }
        
        /// <summary>
        /// Record of a vertex-shader query built like the pixel-shader query: the class-instance
        /// array is sized only from a recorded pNumClassInstances. With both flags true and a count
        /// of 1: 8+8+8+1+4+1+8 = 38.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_VSGETSHADER : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint ppVertexShader;
            public bool bpNumClassInstancesPtr;
            public uint pNumClassInstances;
            public bool bppClassInstancesPtr;
            public uint[] ppClassInstances;
            public uint EncodeSize
            {
                get
                {
                    uint encodeSize = 0;
                    uint arraySize = 0;
                    encodeSize += 8; // ParentId: uint
                    encodeSize += 8; // ObjectId: uint
                    encodeSize += 8; // ppVertexShader: ID3D11VertexShader
                    encodeSize += 1; // bpNumClassInstancesPtr: bool
                    if (bpNumClassInstancesPtr)
                    {
                        encodeSize += 4; // pNumClassInstances: uint
                    }
                    encodeSize += 1; // bppClassInstancesPtr: bool
                    if (bppClassInstancesPtr)
                    {
                        // When bpNumClassInstancesPtr is false this yields 0, so a true array flag
                        // contributes only its 1-byte flag; otherwise arraySize equals
                        // pNumClassInstances.
                        arraySize = (bpNumClassInstancesPtr ? (pNumClassInstances * 8) : 0) / 8;
                        encodeSize += arraySize * 8; // ppClassInstances[]: ID3D11ClassInstance
                    }
                    return encodeSize;
                }
            }
        }
    }
}
