/*
 * Each nested class holds the fields of one recorded Direct3D 10 device call, and its EncodeSize
 * getter adds up how many bytes that record takes when encoded. All the getters follow one scheme:
 * 8 bytes each for ParentId, ObjectId and each interface-pointer or handle field, 4 bytes for
 * 32-bit scalars and enums, and one flag byte before each optional pointer whose payload is
 * counted only when the flag is true. Array payloads are sized from the record's count field
 * (NumViews, NumBuffers, NumSamplers, NumRects, NumViewports) or a fixed length, never from the
 * array's Length. The getters only read fields, so fields must be filled in before EncodeSize is
 * asked for.
 */
using System;
using Microsoft.Win32;
using Database;

namespace Database.Liaisons.DX10
{
    /// <summary>
    /// This class is the interface to the command and state database for D3D10, from FRAPS
    /// </summary>
    public partial class DX10PayloadLoader
    {

        public partial class ID3D10DEVICE_GSSETSHADERRESOURCES : DX10PayloadLoader.ApiLog
        {
            /// <summary>
            /// Computed on every read from NumViews and bppShaderResourceViewsPtr, so the result
            /// follows any later change to those fields.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0, nPointerSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // StartSlot
                    nEncodeSize += 4;

                    // NumViews
                    nEncodeSize += 4;

                    // bppShaderResourceViewsPtr
                    nEncodeSize += 1;
                    // The flag byte is counted whether or not the flag is set; only the pointer
                    // payload depends on it, so a cleared flag leaves the size at 25.
                    if (this.bppShaderResourceViewsPtr)
                    {
                        // Multiplying by 8 and dividing by 8 gives back NumViews as the element
                        // count; e.g. NumViews 3 gives 24 / 8 = 3.
                        nPointerSize = (this.NumViews * 8) / 8;
                        // Each view is counted as an 8-byte reference, so three views add 24 bytes
                        // and the total becomes 25 + 24 = 49.
                        nEncodeSize += 8 * nPointerSize;
                    }

                    // Ranges from 25 with the flag cleared up to 25 + 8 * NumViews with it set.
                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for IAGetIndexBuffer, where the buffer reference is fixed and the format and
        /// offset are optional outputs, each guarded by its own flag.
        /// </summary>
        public class ID3D10DEVICE_IAGETINDEXBUFFER : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            /// <summary>
            /// Stored as a 32-bit value but encoded as 8 bytes, the width the getter uses for every
            /// interface reference in these records.
            /// </summary>
            public UInt32 pIndexBuffer;
            /// <summary>
            /// When true, Format is part of the encoded record; when false, only this flag's byte
            /// is counted.
            /// </summary>
            public bool bFormatPtr;
            public DXGI_FORMAT Format;
            /// <summary>
            /// When true, Offset is part of the encoded record; when false, only this flag's byte
            /// is counted.
            /// </summary>
            public bool bOffsetPtr;
            public UInt32 Offset;

            /// <summary>
            /// Base size is 26 bytes (three 8-byte fields plus two flag bytes); each set flag adds
            /// 4.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // pIndexBuffer
                    nEncodeSize += 8;

                    // bFormatPtr
                    nEncodeSize++;
                    // Format is counted as a 4-byte enum value only when present.
                    if (this.bFormatPtr)
                    {
                        nEncodeSize += 4;
                    }

                    // bOffsetPtr
                    nEncodeSize++;
                    // The offset check is independent of the format check, so any of the four flag
                    // combinations is valid.
                    if (this.bOffsetPtr)
                    {
                        nEncodeSize += 4;
                    }

                    // With both flags set the total is 26 + 4 + 4 = 34; with neither it is 26.
                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for IAGetInputLayout: two ids and one output layout reference, with no optional
        /// parts.
        /// </summary>
        public class ID3D10DEVICE_IAGETINPUTLAYOUT : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 ppInputLayout;

            /// <summary>
            /// Always 24 bytes, because none of the fields is conditional.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // ppInputLayout
                    nEncodeSize += 8;

                    // 8 + 8 + 8 = 24.
                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for IAGetPrimitiveTopology, whose single output value is guarded by a presence
        /// flag.
        /// </summary>
        public class ID3D10DEVICE_IAGETPRIMITIVETOPOLOGY : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            /// <summary>
            /// Decides whether pTopology is counted in the encoded size.
            /// </summary>
            public bool bpTopologyPtr;
            public D3D_PRIMITIVE_TOPOLOGY pTopology;

            /// <summary>
            /// 17 bytes of header and flag, plus 4 for the topology when the flag is set.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // bpTopologyPtr
                    nEncodeSize++;
                    // The topology enum is counted as 4 bytes, giving 21 in total when present.
                    if (this.bpTopologyPtr)
                        nEncodeSize += 4;

                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for IAGetVertexBuffers: a slot range plus three optional parallel arrays
        /// (buffers, strides, offsets), all sized by NumBuffers.
        /// </summary>
        public class ID3D10DEVICE_IAGETVERTEXBUFFERS : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            /// <summary>
            /// Shared length for all three arrays; each present array contributes NumBuffers
            /// elements to the size.
            /// </summary>
            public UInt32 NumBuffers;
            public bool bppVertexBuffersPtr;
            public UInt32[] ppVertexBuffers;
            public bool bpStridesPtr;
            public UInt32[] pStrides;
            public bool bpOffsetsPtr;
            public UInt32[] pOffsets;

            /// <summary>
            /// Fixed part is 27 bytes (8 + 8 + 4 + 4 and three flag bytes); each flag then adds its
            /// array's bytes independently.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    // Reused by all three array branches; each branch assigns it before use, so no
                    // value carries from one array to the next.
                    uint nPointerSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // StartSlot
                    nEncodeSize += 4;

                    // NumBuffers
                    nEncodeSize += 4;

                    // bppVertexBuffersPtr
                    nEncodeSize++;
                    // Buffer references are counted 8 bytes apiece.
                    if (this.bppVertexBuffersPtr)
                    {
                        // (NumBuffers * 8) / 8 recovers NumBuffers as the element count; e.g. 2
                        // gives 16 / 8 = 2.
                        nPointerSize = (this.NumBuffers * 8) / 8;
                        nEncodeSize += 8 * nPointerSize;
                    }

                    // bpStridesPtr
                    nEncodeSize++;
                    // Strides are 4-byte values, so this branch adds 4 * NumBuffers when present.
                    if (this.bpStridesPtr)
                    {
                        // Overwrites the count from the previous branch with the same NumBuffers
                        // value for the 4-byte array.
                        nPointerSize = (this.NumBuffers * 4) / 4;
                        nEncodeSize += 4 * nPointerSize;
                    }

                    // bpOffsetsPtr
                    nEncodeSize++;
                    // Offsets follow the same 4-byte-per-element rule as strides.
                    if (this.bpOffsetsPtr)
                    {
                        nPointerSize = (this.NumBuffers * 4) / 4;
                        nEncodeSize += 4 * nPointerSize;
                    }

                    // With NumBuffers 2 and all flags set: 27 + 16 + 8 + 8 = 59.
                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for IASetIndexBuffer; all inputs are mandatory, so the size is constant.
        /// </summary>
        public class ID3D10DEVICE_IASETINDEXBUFFER : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 pIndexBuffer;
            public DXGI_FORMAT Format;
            public UInt32 Offset;

            /// <summary>
            /// Constant 32 bytes: 8-byte ids and buffer reference, then 4-byte format and offset.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // pIndexBuffer
                    nEncodeSize += 8;

                    // Format
                    nEncodeSize += 4;

                    // Offset
                    nEncodeSize += 4;

                    // 8 + 8 + 8 + 4 + 4 = 32.
                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for IASetInputLayout, holding one layout reference.
        /// </summary>
        public class ID3D10DEVICE_IASETINPUTLAYOUT : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 pInputLayout;

            /// <summary>
            /// Constant 24 bytes, the same layout as the matching getter record.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // pInputLayout
                    nEncodeSize += 8;

                    // 8 + 8 + 8 = 24.
                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for IASetPrimitiveTopology; the topology is passed by value, so no presence flag
        /// is needed.
        /// </summary>
        public class ID3D10DEVICE_IASETPRIMITIVETOPOLOGY : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public D3D_PRIMITIVE_TOPOLOGY Topology;

            /// <summary>
            /// Constant 20 bytes: two 8-byte ids and a 4-byte enum.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // Topology
                    nEncodeSize += 4;

                    // 8 + 8 + 4 = 20.
                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for IASetVertexBuffers, encoded exactly like the IAGetVertexBuffers record: three
        /// flag-guarded arrays sharing NumBuffers as their length.
        /// </summary>
        public class ID3D10DEVICE_IASETVERTEXBUFFERS : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumBuffers;
            public bool bppVertexBuffersPtr;
            public UInt32[] ppVertexBuffers;
            public bool bpStridesPtr;
            public UInt32[] pStrides;
            public bool bpOffsetsPtr;
            public UInt32[] pOffsets;

            /// <summary>
            /// 27 bytes fixed, plus 8 * NumBuffers for buffer references and 4 * NumBuffers each
            /// for strides and offsets when flagged.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    uint nPointerSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // StartSlot
                    nEncodeSize += 4;

                    // NumBuffers
                    nEncodeSize += 4;

                    // bppVertexBuffersPtr
                    nEncodeSize++;
                    // An absent buffer array contributes only its flag byte.
                    if (this.bppVertexBuffersPtr)
                    {
                        // Count equals NumBuffers; e.g. 3 buffers gives 24 / 8 = 3 and adds 24
                        // bytes.
                        nPointerSize = (this.NumBuffers * 8) / 8;
                        nEncodeSize += 8 * nPointerSize;
                    }

                    // bpStridesPtr
                    nEncodeSize++;
                    // Strides are counted only when their own flag is set, independent of the
                    // buffer flag.
                    if (this.bpStridesPtr)
                    {
                        nPointerSize = (this.NumBuffers * 4) / 4;
                        nEncodeSize += 4 * nPointerSize;
                    }

                    // bpOffsetsPtr
                    nEncodeSize++;
                    // Offsets are counted only when their own flag is set.
                    if (this.bpOffsetsPtr)
                    {
                        nPointerSize = (this.NumBuffers * 4) / 4;
                        nEncodeSize += 4 * nPointerSize;
                    }

                    // With NumBuffers 3 and only the buffer flag set: 27 + 24 = 51.
                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for OMGetBlendState: a fixed state reference plus an optional four-float blend
        /// factor and an optional sample mask.
        /// </summary>
        public class ID3D10DEVICE_OMGETBLENDSTATE : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 ppBlendState;
            public bool bBlendFactorPtr;
            /// <summary>
            /// The encoded size assumes four entries here regardless of the array's actual length.
            /// </summary>
            public float[] BlendFactor;
            public bool bpSampleMaskPtr;
            public UInt32 pSampleMask;

            /// <summary>
            /// Base 26 bytes (three 8-byte fields and two flag bytes); a present blend factor adds
            /// 16, a present sample mask adds 4.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    uint nPointerSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // ppBlendState
                    nEncodeSize += 8;

                    // bBlendFactorPtr
                    nEncodeSize++;
                    // The blend factor has a fixed length instead of a count field, so its size
                    // never depends on other fields.
                    if (this.bBlendFactorPtr)
                    {
                        const int nLength = 4;
                        nPointerSize = nLength;
                        // 4 floats of 4 bytes each, so 16 bytes.
                        nEncodeSize += 4 * nPointerSize;
                    }

                    // bpSampleMaskPtr
                    nEncodeSize++;
                    // The sample mask is a single 4-byte value when present.
                    if (this.bpSampleMaskPtr)
                    {
                        nEncodeSize += 4;
                    }

                    // With both flags set: 26 + 16 + 4 = 46.
                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for OMGetDepthStencilState, with an optional stencil reference output.
        /// </summary>
        public class ID3D10DEVICE_OMGETDEPTHSTENCILSTATE : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 ppDepthStencilState;
            public bool bpStencilRefPtr;
            public UInt32 pStencilRef;

            /// <summary>
            /// 25 bytes plus 4 when the stencil reference is present.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // ppDepthStencilState
                    nEncodeSize += 8;

                    // bpStencilRefPtr
                    nEncodeSize++;
                    // Adds the 4-byte stencil reference only when flagged, giving 29.
                    if (this.bpStencilRefPtr)
                    {
                        nEncodeSize += 4;
                    }

                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for OMGetRenderTargets: an optional array of render target views sized by
        /// NumViews, followed by a depth-stencil reference that is always counted.
        /// </summary>
        public class ID3D10DEVICE_OMGETRENDERTARGETS : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 NumViews;
            public bool bppRenderTargetViewsPtr;
            public UInt32[] ppRenderTargetViews;
            public UInt32 ppDepthStencilView;

            /// <summary>
            /// 29 bytes fixed (8 + 8 + 4 + flag byte + 8 for the depth-stencil reference), plus 8
            /// per view when flagged.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    uint nPointerSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // NumViews
                    nEncodeSize += 4;

                    // bppRenderTargetViewsPtr
                    nEncodeSize++;
                    // Unlike the depth-stencil reference, the view array is counted only when its
                    // flag is set.
                    if (this.bppRenderTargetViewsPtr)
                    {
                        // Element count equals NumViews; e.g. 4 views gives 32 / 8 = 4.
                        nPointerSize = (this.NumViews * 8) / 8;
                        nEncodeSize += 8 * nPointerSize;
                    }

                    // ppDepthStencilView
                    nEncodeSize += 8;

                    // With NumViews 4 and the flag set: 29 + 32 = 61.
                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for OMSetBlendState; the blend factor is optional, while the sample mask is
        /// passed by value and always counted.
        /// </summary>
        public class ID3D10DEVICE_OMSETBLENDSTATE : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 pBlendState;
            public bool bBlendFactorPtr;
            public float[] BlendFactor;
            public UInt32 SampleMask;

            /// <summary>
            /// 29 bytes fixed (8 + 8 + 8 + flag + 4 for the mask), plus 16 when the blend factor is
            /// present.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    uint nPointerSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // pBlendState
                    nEncodeSize += 8;

                    // bBlendFactorPtr
                    nEncodeSize++;
                    // Same fixed four-float rule as in the OMGetBlendState record.
                    if (this.bBlendFactorPtr)
                    {
                        const int nLength = 4;
                        nPointerSize = nLength;
                        // 4 * 4 = 16 bytes, bringing the total to 45.
                        nEncodeSize += 4 * nPointerSize;
                    }

                    // SampleMask
                    nEncodeSize += 4;

                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for OMSetDepthStencilState, whose inputs are all mandatory.
        /// </summary>
        public class ID3D10DEVICE_OMSETDEPTHSTENCILSTATE : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 pDepthStencilState;
            public UInt32 StencilRef;

            /// <summary>
            /// Constant 28 bytes: two ids, an 8-byte state reference and a 4-byte stencil
            /// reference.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // pDepthStencilState
                    nEncodeSize += 8;

                    // StencilRef
                    nEncodeSize += 4;

                    // 8 + 8 + 8 + 4 = 28.
                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for OMSetRenderTargets, encoded like its getter counterpart: a flagged view array
        /// and an always-present depth-stencil reference.
        /// </summary>
        public class ID3D10DEVICE_OMSETRENDERTARGETS : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 NumViews;
            public bool bppRenderTargetViewsPtr;
            public UInt32[] ppRenderTargetViews;
            public UInt32 pDepthStencilView;

            /// <summary>
            /// 29 bytes fixed plus 8 * NumViews when the view array flag is set.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    uint nPointerSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // NumViews
                    nEncodeSize += 4;

                    // bppRenderTargetViewsPtr
                    nEncodeSize++;
                    // With the flag cleared, NumViews is still counted as 4 bytes but contributes
                    // no array bytes.
                    if (this.bppRenderTargetViewsPtr)
                    {
                        // NumViews 2 gives a count of 2 and 16 more bytes, for a total of 45.
                        nPointerSize = (this.NumViews * 8) / 8;
                        nEncodeSize += 8 * nPointerSize;
                    }

                    // pDepthStencilView
                    nEncodeSize += 8;

                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for OpenSharedResource, including the 4-byte return code, a 64-bit handle and an
        /// interface identifier.
        /// </summary>
        public class ID3D10DEVICE_OPENSHAREDRESOURCE : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt64 hResource;
            public DX10PayloadLoader.GUID ReturnedInterface;
            public UInt32 ppResource;

            /// <summary>
            /// 36 bytes of fixed fields plus whatever GUID.EncodeSize reports for the interface
            /// identifier.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // Return
                    nEncodeSize += 4;

                    // hResource
                    nEncodeSize += 8;

                    // ReturnedInterface
                    nEncodeSize += DX10PayloadLoader.GUID.EncodeSize;

                    // ppResource
                    nEncodeSize += 8;

                    // 8 + 8 + 4 + 8 + GUID.EncodeSize + 8, that is 36 + GUID.EncodeSize.
                    return nEncodeSize;
                }
            }
        }        

        /// <summary>
        /// Record for PSGetConstantBuffers: a slot range and an optional array of buffer
        /// references.
        /// </summary>
        public class ID3D10DEVICE_PSGETCONSTANTBUFFERS : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumBuffers;
            public bool bppConstantBuffersPtr;
            public UInt32[] ppConstantBuffers;

            /// <summary>
            /// 25 bytes fixed plus 8 * NumBuffers when the array flag is set.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    uint nPointerSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // StartSlot
                    nEncodeSize += 4;

                    // NumBuffers
                    nEncodeSize += 4;

                    // bppConstantBuffersPtr
                    nEncodeSize++;
                    // When the flag is false the array is skipped entirely, even if NumBuffers is
                    // nonzero.
                    if (this.bppConstantBuffersPtr)
                    {
                        // Element count equals NumBuffers; e.g. 5 gives 40 / 8 = 5 and adds 40
                        // bytes for a total of 65.
                        nPointerSize = (this.NumBuffers * 8) / 8;
                        nEncodeSize += 8 * nPointerSize;
                    }

                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for PSGetSamplers: a slot range and an optional array of sampler references sized
        /// by NumSamplers.
        /// </summary>
        public class ID3D10DEVICE_PSGETSAMPLERS : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumSamplers;
            public bool bppSamplersPtr;
            public UInt32[] ppSamplers;

            /// <summary>
            /// 25 bytes fixed plus 8 * NumSamplers when flagged.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    uint nPointerSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // StartSlot
                    nEncodeSize += 4;

                    // NumSamplers
                    nEncodeSize += 4;

                    // bppSamplersPtr
                    nEncodeSize++;
                    // Samplers are counted 8 bytes apiece, only when the flag is set.
                    if (this.bppSamplersPtr)
                    {
                        // Count equals NumSamplers; e.g. 2 gives 16 / 8 = 2, for a total of 41.
                        nPointerSize = (this.NumSamplers * 8) / 8;
                        nEncodeSize += 8 * nPointerSize;
                    }

                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for PSGetShader, holding one output shader reference.
        /// </summary>
        public class ID3D10DEVICE_PSGETSHADER : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 ppPixelShader;

            /// <summary>
            /// Constant 24 bytes.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // ppPixelShader
                    nEncodeSize += 8;

                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for PSGetShaderResources, sized the same way as the GSSetShaderResources record.
        /// </summary>
        public class ID3D10DEVICE_PSGETSHADERRESOURCES : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumViews;
            public bool bppShaderResourceViewsPtr;
            public UInt32[] ppShaderResourceViews;

            /// <summary>
            /// 25 bytes fixed plus 8 * NumViews when the view array is present.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    uint nPointerSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // StartSlot
                    nEncodeSize += 4;

                    // NumViews
                    nEncodeSize += 4;

                    // bppShaderResourceViewsPtr
                    nEncodeSize++;
                    // A zero NumViews with the flag set still adds no array bytes, leaving 25.
                    if (this.bppShaderResourceViewsPtr)
                    {
                        // Count equals NumViews; e.g. 1 gives a total of 33.
                        nPointerSize = (this.NumViews * 8) / 8;
                        nEncodeSize += 8 * nPointerSize;
                    }

                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for PSSetConstantBuffers, encoded like the PSGetConstantBuffers record.
        /// </summary>
        public class ID3D10DEVICE_PSSETCONSTANTBUFFERS : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumBuffers;
            public bool bppConstantBuffersPtr;
            public UInt32[] ppConstantBuffers;

            /// <summary>
            /// 25 bytes fixed plus 8 * NumBuffers when flagged.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    uint nPointerSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // StartSlot
                    nEncodeSize += 4;

                    // NumBuffers
                    nEncodeSize += 4;

                    // bppConstantBuffersPtr
                    nEncodeSize++;
                    // Buffer references are counted only when the flag is set.
                    if (this.bppConstantBuffersPtr)
                    {
                        // NumBuffers 3 gives 24 extra bytes and a total of 49.
                        nPointerSize = (this.NumBuffers * 8) / 8;
                        nEncodeSize += 8 * nPointerSize;
                    }

                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for PSSetSamplers, encoded like the PSGetSamplers record.
        /// </summary>
        public class ID3D10DEVICE_PSSETSAMPLERS : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumSamplers;
            public bool bppSamplersPtr;
            public UInt32[] ppSamplers;

            /// <summary>
            /// 25 bytes fixed plus 8 * NumSamplers when flagged.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    uint nPointerSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // StartSlot
                    nEncodeSize += 4;

                    // NumSamplers
                    nEncodeSize += 4;

                    // bppSamplersPtr
                    nEncodeSize++;
                    // Sampler references are counted only when the flag is set.
                    if (this.bppSamplersPtr)
                    {
                        // NumSamplers 4 gives 32 extra bytes and a total of 57.
                        nPointerSize = (this.NumSamplers * 8) / 8;
                        nEncodeSize += 8 * nPointerSize;
                    }

                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for PSSetShader, holding one input shader reference.
        /// </summary>
        public class ID3D10DEVICE_PSSETSHADER : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 pPixelShader;

            /// <summary>
            /// Constant 24 bytes.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // pPixelShader
                    nEncodeSize += 8;

                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for PSSetShaderResources, encoded like the other shader resource view records.
        /// </summary>
        public class ID3D10DEVICE_PSSETSHADERRESOURCES : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumViews;
            public bool bppShaderResourceViewsPtr;
            public UInt32[] ppShaderResourceViews;

            /// <summary>
            /// 25 bytes fixed plus 8 * NumViews when flagged.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    uint nPointerSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // StartSlot
                    nEncodeSize += 4;

                    // NumViews
                    nEncodeSize += 4;

                    // bppShaderResourceViewsPtr
                    nEncodeSize++;
                    // View references are counted only when the flag is set.
                    if (this.bppShaderResourceViewsPtr)
                    {
                        // NumViews 2 gives 16 extra bytes and a total of 41.
                        nPointerSize = (this.NumViews * 8) / 8;
                        nEncodeSize += 8 * nPointerSize;
                    }

                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for QueryInterface: return code, requested interface identifier and the resulting
        /// object reference.
        /// </summary>
        public class ID3D10DEVICE_QUERYINTERFACE : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public DX10PayloadLoader.GUID riid;
            public UInt32 ppvObject;

            /// <summary>
            /// 28 bytes of fixed fields plus GUID.EncodeSize for riid.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // Return
                    nEncodeSize += 4;

                    // riid
                    nEncodeSize += DX10PayloadLoader.GUID.EncodeSize;

                    // ppvObject
                    nEncodeSize += 8;

                    // 8 + 8 + 4 + GUID.EncodeSize + 8, that is 28 + GUID.EncodeSize.
                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for Release, holding the ids and the 4-byte return value.
        /// </summary>
        public class ID3D10DEVICE_RELEASE : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;

            /// <summary>
            /// Constant 20 bytes.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // Return
                    nEncodeSize += 4;

                    // 8 + 8 + 4 = 20.
                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for ResolveSubresource, with destination and source resources each paired with a
        /// subresource index.
        /// </summary>
        public class ID3D10DEVICE_RESOLVESUBRESOURCE : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 pDstResource;
            public UInt32 DstSubresource;
            public UInt32 pSrcResource;
            public UInt32 SrcSubresource;
            public DXGI_FORMAT Format;

            /// <summary>
            /// Constant 44 bytes: resource references take 8 bytes, subresource indices and the
            /// format take 4.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // pDstResource
                    nEncodeSize += 8;

                    // DstSubresource
                    nEncodeSize += 4;

                    // pSrcResource
                    nEncodeSize += 8;

                    // SrcSubresource
                    nEncodeSize += 4;

                    // Format
                    nEncodeSize += 4;

                    // 8 + 8 + 8 + 4 + 8 + 4 + 4 = 44.
                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for RSGetScissorRects, where the rectangle count and the rectangle array are both
        /// optional and the array's size depends on the count being present.
        /// </summary>
        public class ID3D10DEVICE_RSGETSCISSORRECTS : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public bool bNumRectsPtr;
            public UInt32 NumRects;
            public bool bpRectsPtr;
            public RECT[] pRects;

            /// <summary>
            /// 18 bytes of ids and flags, plus 4 for a present count, plus RECT.EncodeSize per
            /// rectangle when both the count and the array are present.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    uint nPointerSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // bNumRectsPtr
                    nEncodeSize++;
                    // NumRects is counted as 4 bytes only when its own flag is set.
                    if (this.bNumRectsPtr)
                    {
                        nEncodeSize += 4;
                    }

                    // bpRectsPtr
                    nEncodeSize++;
                    // The array size is read through bNumRectsPtr, so the count flag must be set
                    // correctly before this is read.
                    if (this.bpRectsPtr)
                    {
                        // Without a present count the element count is 0, so the array adds
                        // nothing even with bpRectsPtr set; with NumRects 2 the product divided by
                        // RECT.EncodeSize gives back 2.
                        nPointerSize = ((this.bNumRectsPtr ? this.NumRects * RECT.EncodeSize : 0) / RECT.EncodeSize);
                        // Each rectangle takes RECT.EncodeSize bytes; two rectangles add 2 *
                        // RECT.EncodeSize.
                        nEncodeSize += RECT.EncodeSize * nPointerSize;
                    }

                    // With both flags set and NumRects 2: 18 + 4 + 2 * RECT.EncodeSize.
                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for RSGetState, holding one output rasterizer state reference.
        /// </summary>
        public class ID3D10DEVICE_RSGETSTATE : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 ppRasterizerState;

            /// <summary>
            /// Constant 24 bytes.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // ppRasterizerState
                    nEncodeSize += 8;

                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for RSGetViewports, using the same count-then-array rule as RSGetScissorRects but
        /// with viewport entries.
        /// </summary>
        public class ID3D10DEVICE_RSGETVIEWPORTS : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public bool bNumViewportsPtr;
            public UInt32 NumViewports;
            public bool bpViewportsPtr;
            public D3D10_VIEWPORT[] pViewports;

            /// <summary>
            /// 18 bytes of ids and flags, plus 4 for a present count, plus
            /// D3D10_VIEWPORT.EncodeSize per viewport when both count and array are present.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    uint nPointerSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // bNumViewportsPtr
                    nEncodeSize++;
                    // The viewport count is counted only when its flag is set.
                    if (this.bNumViewportsPtr)
                    {
                        nEncodeSize += 4;
                    }

                    // bpViewportsPtr
                    nEncodeSize++;
                    // The viewport array depends on the count flag as well as its own flag.
                    if (this.bpViewportsPtr)
                    {
                        // A missing count makes this 0; NumViewports 3 with the count present
                        // gives 3.
                        nPointerSize = ((this.bNumViewportsPtr ? this.NumViewports * D3D10_VIEWPORT.EncodeSize : 0) / D3D10_VIEWPORT.EncodeSize);
                        // Three viewports add 3 * D3D10_VIEWPORT.EncodeSize bytes.
                        nEncodeSize += D3D10_VIEWPORT.EncodeSize * nPointerSize;
                    }

                    // With both flags set and NumViewports 3: 22 + 3 * D3D10_VIEWPORT.EncodeSize.
                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for RSSetScissorRects; the count is passed by value, so only the rectangle array
        /// is optional.
        /// </summary>
        public class ID3D10DEVICE_RSSETSCISSORRECTS : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 NumRects;
            public bool bpRectsPtr;
            public RECT[] pRects;

            /// <summary>
            /// 21 bytes fixed plus RECT.EncodeSize * NumRects when the array flag is set.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    uint nPointerSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // NumRects
                    nEncodeSize += 4;

                    // bpRectsPtr
                    nEncodeSize++;
                    // NumRects is always counted, but the rectangles themselves only when flagged.
                    if (this.bpRectsPtr)
                    {
                        // Product divided by the same size gives back NumRects; e.g. 2 stays 2.
                        nPointerSize = (this.NumRects * RECT.EncodeSize / RECT.EncodeSize);
                        nEncodeSize += RECT.EncodeSize * nPointerSize;
                    }

                    // With NumRects 2 and the flag set: 21 + 2 * RECT.EncodeSize.
                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for RSSetState, holding one input rasterizer state reference.
        /// </summary>
        public class ID3D10DEVICE_RSSETSTATE : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 pRasterizerState;

            /// <summary>
            /// Constant 24 bytes.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // pRasterizerState
                    nEncodeSize += 8;

                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for RSSetViewports: an always-counted viewport count and an optional viewport
        /// array.
        /// </summary>
        public class ID3D10DEVICE_RSSETVIEWPORTS : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 NumViewports;
            public bool bpViewportsPtr;
            public D3D10_VIEWPORT[] pViewports;

            /// <summary>
            /// 21 bytes fixed plus D3D10_VIEWPORT.EncodeSize * NumViewports when flagged.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    uint nPointerSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // NumViewports
                    nEncodeSize += 4;

                    // bpViewportsPtr
                    nEncodeSize++;
                    // Viewports are counted only when the array flag is set.
                    if (this.bpViewportsPtr)
                    {
                        // Gives back NumViewports as the element count; e.g. 1 stays 1.
                        nPointerSize = (this.NumViewports * D3D10_VIEWPORT.EncodeSize / D3D10_VIEWPORT.EncodeSize);
                        nEncodeSize += D3D10_VIEWPORT.EncodeSize * nPointerSize;
                    }

                    // With one viewport present: 21 + D3D10_VIEWPORT.EncodeSize.
                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for SetExceptionMode: return code and the raise flags passed in.
        /// </summary>
        public class ID3D10DEVICE_SETEXCEPTIONMODE : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 RaiseFlags;

            /// <summary>
            /// Constant 24 bytes: two 8-byte ids and two 4-byte values.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // Return
                    nEncodeSize += 4;

                    // RaiseFlags
                    nEncodeSize += 4;

                    // 8 + 8 + 4 + 4 = 24.
                    return nEncodeSize;
                }
            }
        }
        /// <summary>
        /// Record for SetPredication: a predicate reference and a 4-byte predicate value.
        /// </summary>
        public class ID3D10DEVICE_SETPREDICATION : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 pPredicate;
            public UInt32 PredicateValue;

            /// <summary>
            /// Constant 28 bytes.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // pPredicate
                    nEncodeSize += 8;

                    // PredicateValue
                    nEncodeSize += 4;

                    // 8 + 8 + 8 + 4 = 28.
                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for SetPrivateData: return code, identifier, data length and a 64-bit data
        /// pointer.
        /// </summary>
        public class ID3D10DEVICE_SETPRIVATEDATA : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public DX10PayloadLoader.GUID guid;
            public UInt32 DataSize;
            /// <summary>
            /// Encoded as an 8-byte value; the bytes it points to are not part of the size.
            /// </summary>
            public UInt64 pData;

            /// <summary>
            /// 32 bytes of fixed fields plus GUID.EncodeSize; DataSize is counted as a 4-byte value
            /// and does not scale the size.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // Return
                    nEncodeSize += 4;

                    // guid
                    nEncodeSize += DX10PayloadLoader.GUID.EncodeSize;

                    // DataSize
                    nEncodeSize += 4;

                    // pData
                    nEncodeSize += 8;

                    // 8 + 8 + 4 + GUID.EncodeSize + 4 + 8, that is 32 + GUID.EncodeSize.
                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for SetPrivateDataInterface, like SetPrivateData but without a data length.
        /// </summary>
        public class ID3D10DEVICE_SETPRIVATEDATAINTERFACE : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public DX10PayloadLoader.GUID guid;
            public UInt64 pData;

            /// <summary>
            /// 28 bytes of fixed fields plus GUID.EncodeSize.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // Return
                    nEncodeSize += 4;

                    // guid
                    nEncodeSize += DX10PayloadLoader.GUID.EncodeSize;

                    // pData
                    nEncodeSize += 8;

                    // 8 + 8 + 4 + GUID.EncodeSize + 8, that is 28 + GUID.EncodeSize.
                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for SetTextFilterSize, holding a 4-byte width and height.
        /// </summary>
        public class ID3D10DEVICE_SETTEXTFILTERSIZE : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Width;
            public UInt32 Height;

            /// <summary>
            /// Constant 24 bytes.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // Width
                    nEncodeSize += 4;

                    // Height
                    nEncodeSize += 4;

                    // 8 + 8 + 4 + 4 = 24.
                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for SOGetTargets: two optional arrays, targets and offsets, both sized by
        /// NumBuffers.
        /// </summary>
        public class ID3D10DEVICE_SOGETTARGETS : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 NumBuffers;
            public bool bppSOTargetsPtr;
            public UInt32[] ppSOTargets;
            public bool bpOffsetsPtr;
            public UInt32[] pOffsets;

            /// <summary>
            /// 22 bytes fixed (8 + 8 + 4 and two flag bytes), plus 8 * NumBuffers for targets and 4
            /// * NumBuffers for offsets when each is flagged.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    // Reassigned in each branch, so the target count never leaks into the offset
                    // count.
                    uint nPointerSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // NumBuffers
                    nEncodeSize += 4;

                    // bppSOTargetsPtr
                    nEncodeSize++;
                    // Stream-output target references are counted 8 bytes apiece.
                    if (this.bppSOTargetsPtr)
                    {
                        // Count equals NumBuffers; e.g. 2 gives 16 / 8 = 2.
                        nPointerSize = (this.NumBuffers * 8) / 8;
                        nEncodeSize += 8 * nPointerSize;
                    }

                    // bpOffsetsPtr
                    nEncodeSize++;
                    // Offsets are 4-byte values, counted only when their own flag is set.
                    if (this.bpOffsetsPtr)
                    {
                        // Same NumBuffers count, now for 4-byte elements.
                        nPointerSize = (this.NumBuffers * 4) / 4;
                        nEncodeSize += 4 * nPointerSize;
                    }

                    // With NumBuffers 2 and both flags set: 22 + 16 + 8 = 46.
                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for SOSetTargets, encoded exactly like the SOGetTargets record.
        /// </summary>
        public class ID3D10DEVICE_SOSETTARGETS : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 NumBuffers;
            public bool bppSOTargetsPtr;
            public UInt32[] ppSOTargets;
            public bool bpOffsetsPtr;
            public UInt32[] pOffsets;

            /// <summary>
            /// 22 bytes fixed plus flagged target and offset arrays, both sized by NumBuffers.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    uint nPointerSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // NumBuffers
                    nEncodeSize += 4;

                    // bppSOTargetsPtr
                    nEncodeSize++;
                    // Targets are counted only when their flag is set.
                    if (this.bppSOTargetsPtr)
                    {
                        // NumBuffers 4 gives 32 bytes of targets.
                        nPointerSize = (this.NumBuffers * 8) / 8;
                        nEncodeSize += 8 * nPointerSize;
                    }

                    // bpOffsetsPtr
                    nEncodeSize++;
                    // Offsets are counted only when their flag is set.
                    if (this.bpOffsetsPtr)
                    {
                        // NumBuffers 4 gives 16 bytes of offsets.
                        nPointerSize = (this.NumBuffers * 4) / 4;
                        nEncodeSize += 4 * nPointerSize;
                    }

                    // With NumBuffers 4 and both flags set: 22 + 32 + 16 = 70.
                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for UpdateSubresource: destination, optional destination box, source data
        /// reference and the two pitches.
        /// </summary>
        public class ID3D10DEVICE_UPDATESUBRESOURCE : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 pDstResource;
            public UInt32 DstSubresource;
            public bool bpDstBoxPtr;
            public D3D10_BOX pDstBox;
            /// <summary>
            /// Encoded as 8 bytes; the source data it refers to is not included in the size.
            /// </summary>
            public UInt32 pSrcData;
            public UInt32 SrcRowPitch;
            public UInt32 SrcDepthPitch;

            /// <summary>
            /// 45 bytes of fixed fields and the box flag, plus D3D10_BOX.EncodeSize when the box is
            /// present.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // pDstResource
                    nEncodeSize += 8;

                    // DstSubresource
                    nEncodeSize += 4;

                    // bpDstBoxPtr
                    nEncodeSize++;
                    // The box is the only optional part, so its flag alone decides whether the
                    // size grows.
                    if (this.bpDstBoxPtr)
                    {
                        nEncodeSize += D3D10_BOX.EncodeSize;
                    }

                    // pSrcData
                    nEncodeSize += 8;

                    // SrcRowPitch
                    nEncodeSize += 4;

                    // SrcDepthPitch
                    nEncodeSize += 4;

                    // 45 without a box; 45 + D3D10_BOX.EncodeSize with one.
                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for VSGetConstantBuffers, encoded like the pixel-shader constant buffer records.
        /// </summary>
        public class ID3D10DEVICE_VSGETCONSTANTBUFFERS : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumBuffers;
            public bool bppConstantBuffersPtr;
            public UInt32[] ppConstantBuffers;

            /// <summary>
            /// 25 bytes fixed plus 8 * NumBuffers when flagged.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    uint nPointerSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // StartSlot
                    nEncodeSize += 4;

                    // NumBuffers
                    nEncodeSize += 4;

                    // bppConstantBuffersPtr
                    nEncodeSize++;
                    // Buffer references are counted only when the flag is set.
                    if (this.bppConstantBuffersPtr)
                    {
                        // NumBuffers 1 gives 8 extra bytes and a total of 33.
                        nPointerSize = (this.NumBuffers * 8) / 8;
                        nEncodeSize += 8 * nPointerSize;
                    }

                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for VSGetSamplers, encoded like the pixel-shader sampler records.
        /// </summary>
        public class ID3D10DEVICE_VSGETSAMPLERS : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumSamplers;
            public bool bppSamplersPtr;
            public UInt32[] ppSamplers;

            /// <summary>
            /// 25 bytes fixed plus 8 * NumSamplers when flagged.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    uint nPointerSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // StartSlot
                    nEncodeSize += 4;

                    // NumSamplers
                    nEncodeSize += 4;

                    // bppSamplersPtr
                    nEncodeSize++;
                    // Sampler references are counted only when the flag is set.
                    if (this.bppSamplersPtr)
                    {
                        // NumSamplers 3 gives 24 extra bytes and a total of 49.
                        nPointerSize = (this.NumSamplers * 8) / 8;
                        nEncodeSize += 8 * nPointerSize;
                    }

                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for VSGetShader, holding one output vertex shader reference.
        /// </summary>
        public class ID3D10DEVICE_VSGETSHADER : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 ppVertexShader;

            /// <summary>
            /// Constant 24 bytes.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // ppVertexShader
                    nEncodeSize += 8;

                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for VSGetShaderResources, encoded like the other shader resource view records.
        /// </summary>
        public class ID3D10DEVICE_VSGETSHADERRESOURCES : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumViews;
            public bool bppShaderResourceViewsPtr;
            public UInt32[] ppShaderResourceViews;

            /// <summary>
            /// 25 bytes fixed plus 8 * NumViews when flagged.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    uint nPointerSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // StartSlot
                    nEncodeSize += 4;

                    // NumViews
                    nEncodeSize += 4;

                    // bppShaderResourceViewsPtr
                    nEncodeSize++;
                    // View references are counted only when the flag is set.
                    if (this.bppShaderResourceViewsPtr)
                    {
                        // NumViews 6 gives 48 extra bytes and a total of 73.
                        nPointerSize = (this.NumViews * 8) / 8;
                        nEncodeSize += 8 * nPointerSize;
                    }

                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for VSSetConstantBuffers, encoded like the VSGetConstantBuffers record.
        /// </summary>
        public class ID3D10DEVICE_VSSETCONSTANTBUFFERS : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumBuffers;
            public bool bppConstantBuffersPtr;
            public UInt32[] ppConstantBuffers;

            /// <summary>
            /// 25 bytes fixed plus 8 * NumBuffers when flagged.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    uint nPointerSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // StartSlot
                    nEncodeSize += 4;

                    // NumBuffers
                    nEncodeSize += 4;

                    // bppConstantBuffersPtr
                    nEncodeSize++;
                    // Buffer references are counted only when the flag is set.
                    if (this.bppConstantBuffersPtr)
                    {
                        // NumBuffers 2 gives 16 extra bytes and a total of 41.
                        nPointerSize = (this.NumBuffers * 8) / 8;
                        nEncodeSize += 8 * nPointerSize;
                    }

                    return nEncodeSize;
                }
            }
        }

        /// <summary>
        /// Record for VSSetSamplers, encoded like the VSGetSamplers record.
        /// </summary>
        public class ID3D10DEVICE_VSSETSAMPLERS : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumSamplers;
            public bool bppSamplersPtr;
            public UInt32[] ppSamplers;

            /// <summary>
            /// 25 bytes fixed plus 8 * NumSamplers when flagged.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint nEncodeSize = 0;
                    uint nPointerSize = 0;
                    // ParentId
                    nEncodeSize += 8;

                    // ObjectId
                    nEncodeSize += 8;

                    // StartSlot
                    nEncodeSize += 4;

                    // NumSamplers
                    nEncodeSize += 4;

                    // bppSamplersPtr
                    nEncodeSize++;
                    // Sampler references are counted only when the flag is set.
                    if (this.bppSamplersPtr)
                    {
                        // NumSamplers 1 gives 8 extra bytes and a total of 33.
                        nPointerSize = (this.NumSamplers * 8) / 8;
                        nEncodeSize += 8 * nPointerSize;
                    }

                    return nEncodeSize;
                }
            }
        }

        public partial class ID3D10DEVICE_VSSETSHADER : DX10PayloadLoader.ApiLog
        {
            /// <summary>
            /// Ids of the recorded call, declared as 32-bit values like in the other records of
            /// this loader.
            /// </summary>
            public UInt32 ParentId;
            public UInt32 ObjectId;
            /// <summary>
            /// Reference to the vertex shader passed to the call, held as a 32-bit value.
            /// </summary>
            public UInt32 pVertexShader;
        }
    }
}
