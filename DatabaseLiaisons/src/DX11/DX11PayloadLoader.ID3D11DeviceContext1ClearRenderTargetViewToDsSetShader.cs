/*
 * Each nested class describes one recorded ID3D11DeviceContext1 call: the values a captured log
 * entry holds, and how many bytes its encoded form takes. Each class derives from ApiLog, keeps
 * the call's values in public fields, and overrides EncodeSize. EncodeSize sums fixed widths: 8
 * bytes for every id or handle even though the field is a UInt32, 4 bytes for each 32-bit scalar,
 * and 1 byte for each bool presence flag. Data behind a flag is counted only when the flag is
 * true, and array lengths come from a count field on the same object. The count and flag fields
 * must therefore be set before EncodeSize is read; the arrays themselves are never read by it.
 */
using System;
using ThreeD;

namespace Database.Liaisons.DX11
{
    /// <summary>
    /// Loads the raw source data into Payload structures.
    /// </summary>
    public partial class DX11PayloadLoader
    {
        public partial class ID3D11DEVICECONTEXT1_CLEARRENDERTARGETVIEW : ApiLog
        {
            /// <summary>
            /// Parameterless constructor that only runs ApiLog's parameterless constructor.
            /// </summary>
            public ID3D11DEVICECONTEXT1_CLEARRENDERTARGETVIEW() : base() { }
        }
        /// <summary>
        /// Entry holding only the two ids, so EncodeSize is a constant 16 bytes: 8 for ParentId
        /// plus 8 for ObjectId.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_CLEARSTATE : ApiLog
        {
            /// <summary>
            /// Held as UInt32 in memory but counted as 8 bytes by EncodeSize, like every id and
            /// handle field in these classes.
            /// </summary>
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public override UInt32 EncodeSize
            {
                get
                {
                    // The total is built in a UInt32 starting from zero; each following addition
                    // is one field's encoded width.
                    UInt32 iEncodeSize = 0;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// Entry for a float clear of an unordered access view: 25 bytes of ids, handle and flag,
        /// plus 16 more when the four-value array is present.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_CLEARUNORDEREDACCESSVIEWFLOAT : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            /// <summary>
            /// A view handle, which EncodeSize counts at 8 bytes like the ids.
            /// </summary>
            public UInt32 pUnorderedAccessView;
            /// <summary>
            /// Presence flag for Values; EncodeSize uses this flag, not the array reference or its
            /// length, to decide whether the values are counted.
            /// </summary>
            public bool bValuesPtr;
            /// <summary>
            /// Sized by EncodeSize as exactly four floats whenever bValuesPtr is set, whatever the
            /// array's actual length.
            /// </summary>
            public float[] Values;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    UInt32 iArrayMax;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt64); // pUnorderedAccessView
                    // The flag itself is counted as one byte whether it is true or false.
                    iEncodeSize += sizeof(byte); // bValuesPtr
                    if (bValuesPtr)
                    {
                        // Fixed count of four elements, not taken from Values.Length; with the
                        // flag set this adds 4 * 4 = 16 bytes, giving 25 + 16 = 41 in total, or 25
                        // when the flag is clear.
                        iArrayMax = 4;
                        iEncodeSize += iArrayMax * 4/* x */;
                    } // if (bValuesPtr)
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// Same layout as the float variant, with four 4-byte unsigned values instead of floats, so
        /// EncodeSize is 25 bytes without the values and 41 with them.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_CLEARUNORDEREDACCESSVIEWUINT : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 pUnorderedAccessView;
            public bool bValuesPtr;
            public UInt32[] Values;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    UInt32 iArrayMax;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt64); // pUnorderedAccessView
                    iEncodeSize += sizeof(byte); // bValuesPtr
                    if (bValuesPtr)
                    {
                        // Four elements of 4 bytes each regardless of Values.Length, adding 16
                        // bytes when bValuesPtr is set.
                        iArrayMax = 4;
                        iEncodeSize += iArrayMax * 4/* x */;
                    } // if (bValuesPtr)
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// Entry for clearing a view, with an optional four-float colour and an optional rectangle
        /// list whose length is NumRects.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_CLEARVIEW : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 pView;
            /// <summary>
            /// Presence flag for Color; when false the colour contributes nothing beyond this one
            /// byte.
            /// </summary>
            public bool bColorPtr;
            public float[] Color;
            public UInt32 NumRects;
            /// <summary>
            /// Presence flag for the rectangle list; NumRects is counted as 4 bytes even when this
            /// flag is false.
            /// </summary>
            public bool bpRectPtr;
            public RECT[] pRect;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    UInt32 iArrayMax;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt64); // pView
                    iEncodeSize += sizeof(byte); // bColorPtr
                    if (bColorPtr)
                    {
                        // Four colour components of 4 bytes each, 16 bytes in all; the (uint) cast
                        // leaves the value unchanged because iArrayMax is already unsigned.
                        iArrayMax = 4;
                        iEncodeSize += (uint)iArrayMax * 4/* x */;
                    } // if (bColorPtr)
                    // NumRects and bpRectPtr are counted whether or not the colour is present, so
                    // the fixed part is 25 + 4 + 1 = 30 bytes before any optional blocks.
                    iEncodeSize += sizeof(UInt32); // NumRects
                    iEncodeSize += sizeof(byte); // bpRectPtr
                    if (bpRectPtr)
                    {
                        // Multiplying NumRects by RECT.EncodeSize and dividing by it again gives
                        // NumRects back for ordinary counts, so the block is NumRects rectangles;
                        // NumRects 0 adds nothing even when bpRectPtr is set.
                        iArrayMax = (uint)((NumRects) * RECT.EncodeSize) / RECT.EncodeSize;
                        // Each rectangle is counted at RECT.EncodeSize, so a change to that
                        // struct's encoding changes this entry's size as well.
                        iEncodeSize += iArrayMax * RECT.EncodeSize;
                    } // if (bpRectPtr)
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// Entry for a whole-resource copy; all four values are ids or handles counted at 8 bytes
        /// each, 32 bytes in total.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_COPYRESOURCE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            /// <summary>
            /// Destination handle; it and pSrcResource are both counted at 8 bytes although held as
            /// UInt32.
            /// </summary>
            public UInt32 pDstResource;
            public UInt32 pSrcResource;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt64); // pDstResource
                    iEncodeSize += sizeof(UInt64); // pSrcResource
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// Fixed 36-byte entry: four 8-byte ids or handles plus the 4-byte DstAlignedByteOffset.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_COPYSTRUCTURECOUNT : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 pDstBuffer;
            /// <summary>
            /// Plain 4-byte offset, not a handle, so it is counted at its own width rather than 8.
            /// </summary>
            public UInt32 DstAlignedByteOffset;
            public UInt32 pSrcView;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt64); // pDstBuffer
                    // The one 4-byte field sits between 8-byte handles, so the total of 36 is not
                    // a multiple of 8.
                    iEncodeSize += sizeof(UInt32); // DstAlignedByteOffset
                    iEncodeSize += sizeof(UInt64); // pSrcView
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// Entry for a region copy with an optional source box; without the box it is 53 bytes:
        /// three 8-byte values, four 4-byte coordinates and subresource, one more 8-byte handle, a
        /// 4-byte subresource and the 1-byte flag.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_COPYSUBRESOURCEREGION : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 pDstResource;
            public UInt32 DstSubresource;
            public UInt32 DstX;
            public UInt32 DstY;
            public UInt32 DstZ;
            public UInt32 pSrcResource;
            public UInt32 SrcSubresource;
            /// <summary>
            /// Presence flag for pSrcBox; only this flag decides whether the box's bytes are
            /// counted.
            /// </summary>
            public bool bpSrcBoxPtr;
            /// <summary>
            /// Counted only when bpSrcBoxPtr is set; otherwise its contents do not affect
            /// EncodeSize.
            /// </summary>
            public D3D11_BOX pSrcBox;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt64); // pDstResource
                    iEncodeSize += sizeof(UInt32); // DstSubresource
                    iEncodeSize += sizeof(UInt32); // DstX
                    iEncodeSize += sizeof(UInt32); // DstY
                    iEncodeSize += sizeof(UInt32); // DstZ
                    iEncodeSize += sizeof(UInt64); // pSrcResource
                    iEncodeSize += sizeof(UInt32); // SrcSubresource
                    iEncodeSize += sizeof(byte); // bpSrcBoxPtr
                    if (bpSrcBoxPtr)
                    {
                        // The box width comes from D3D11_BOX.EncodeSize, so the total with a box
                        // is 53 plus that value.
                        iEncodeSize += D3D11_BOX.EncodeSize;
                    } // if (bpSrcBoxPtr)
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// Same fields as COPYSUBRESOURCEREGION plus a trailing 4-byte CopyFlags, so 57 bytes when
        /// there is no box.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_COPYSUBRESOURCEREGION1 : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 pDstResource;
            public UInt32 DstSubresource;
            public UInt32 DstX;
            public UInt32 DstY;
            public UInt32 DstZ;
            public UInt32 pSrcResource;
            public UInt32 SrcSubresource;
            public bool bpSrcBoxPtr;
            public D3D11_BOX pSrcBox;
            /// <summary>
            /// Extra 4-byte field not present on COPYSUBRESOURCEREGION.
            /// </summary>
            public UInt32 CopyFlags;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt64); // pDstResource
                    iEncodeSize += sizeof(UInt32); // DstSubresource
                    iEncodeSize += sizeof(UInt32); // DstX
                    iEncodeSize += sizeof(UInt32); // DstY
                    iEncodeSize += sizeof(UInt32); // DstZ
                    iEncodeSize += sizeof(UInt64); // pSrcResource
                    iEncodeSize += sizeof(UInt32); // SrcSubresource
                    iEncodeSize += sizeof(byte); // bpSrcBoxPtr
                    if (bpSrcBoxPtr)
                    {
                        iEncodeSize += D3D11_BOX.EncodeSize;
                    } // if (bpSrcBoxPtr)
                    // CopyFlags is added after the optional box is handled, so it is counted
                    // whether or not the box is present.
                    iEncodeSize += sizeof(UInt32); // CopyFlags
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// Entry for reading compute-stage constant buffers: 25 bytes of fixed fields and flag,
        /// plus 8 bytes per buffer handle when the array is present.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_CSGETCONSTANTBUFFERS : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            /// <summary>
            /// Sets the length used for ppConstantBuffers in EncodeSize, so it must be filled
            /// before EncodeSize is read.
            /// </summary>
            public UInt32 NumBuffers;
            public bool bppConstantBuffersPtr;
            public UInt32[] ppConstantBuffers;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    UInt32 iArrayMax;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt32); // StartSlot
                    iEncodeSize += sizeof(UInt32); // NumBuffers
                    iEncodeSize += sizeof(byte); // bppConstantBuffersPtr
                    if (bppConstantBuffersPtr)
                    {
                        // The product with 8, divided by 8, yields NumBuffers again; for example
                        // NumBuffers 3 gives 24 / 8 = 3 elements, then 3 * 8 = 24 bytes, for 49 in
                        // total.
                        iArrayMax = (uint)((NumBuffers) * 8) / (uint)8;
                        // Each handle in ppConstantBuffers is counted at 8 bytes, like the ids,
                        // although the array elements are UInt32.
                        iEncodeSize += iArrayMax * 8/* x */;
                    } // if (bppConstantBuffersPtr)
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// Extends the constant-buffer read with two optional UInt32 arrays, each NumBuffers long
        /// and each behind its own one-byte flag.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_CSGETCONSTANTBUFFERS1 : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumBuffers;
            public bool bppConstantBuffersPtr;
            public UInt32[] ppConstantBuffers;
            /// <summary>
            /// Presence flag for pFirstConstant; it is checked independently of the other two
            /// flags.
            /// </summary>
            public bool bpFirstConstantPtr;
            public UInt32[] pFirstConstant;
            /// <summary>
            /// Presence flag for pNumConstants; it, too, is counted as one byte whatever its value.
            /// </summary>
            public bool bpNumConstantsPtr;
            public UInt32[] pNumConstants;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    UInt32 iArrayMax;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt32); // StartSlot
                    iEncodeSize += sizeof(UInt32); // NumBuffers
                    iEncodeSize += sizeof(byte); // bppConstantBuffersPtr
                    if (bppConstantBuffersPtr)
                    {
                        // The handle array uses 8 bytes per element, NumBuffers elements in all.
                        iArrayMax = (uint)((NumBuffers) * 8) / (uint)8;
                        iEncodeSize += iArrayMax * 8/* x */;
                    } // if (bppConstantBuffersPtr)
                    iEncodeSize += sizeof(byte); // bpFirstConstantPtr
                    if (bpFirstConstantPtr)
                    {
                        // pFirstConstant elements count 4 bytes each, half the width of the
                        // handles; all three arrays share NumBuffers as their length.
                        iArrayMax = (uint)((NumBuffers) * 4) / (uint)4;
                        iEncodeSize += iArrayMax * 4/* x */;
                    } // if (bpFirstConstantPtr)
                    iEncodeSize += sizeof(byte); // bpNumConstantsPtr
                    if (bpNumConstantsPtr)
                    {
                        iArrayMax = (uint)((NumBuffers) * 4) / (uint)4;
                        // With NumBuffers 2 and all three flags set, the total is 25 + 16 + 1 + 8
                        // + 1 + 8 = 59 bytes; with every flag false it is 27.
                        iEncodeSize += iArrayMax * 4/* x */;
                    } // if (bpNumConstantsPtr)
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// Sampler read entry: 25 bytes plus 8 per sampler handle when bppSamplersPtr is set; for
        /// example NumSamplers 4 adds 32, for 57 in total.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_CSGETSAMPLERS : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumSamplers;
            public bool bppSamplersPtr;
            /// <summary>
            /// Sized by NumSamplers in EncodeSize, not by this array's own length.
            /// </summary>
            public UInt32[] ppSamplers;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    UInt32 iArrayMax;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt32); // StartSlot
                    iEncodeSize += sizeof(UInt32); // NumSamplers
                    iEncodeSize += sizeof(byte); // bppSamplersPtr
                    if (bppSamplersPtr)
                    {
                        iArrayMax = (uint)((NumSamplers) * 8) / (uint)8;
                        iEncodeSize += iArrayMax * 8/* x */;
                    } // if (bppSamplersPtr)
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// Entry for reading the compute shader; the length of its class-instance array is not a
        /// separate field but the optional pNumClassInstances value.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_CSGETSHADER : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            /// <summary>
            /// Shader handle, counted at 8 bytes.
            /// </summary>
            public UInt32 ppComputeShader;
            /// <summary>
            /// Flag for pNumClassInstances; when false, the count is neither counted in the size
            /// nor used as the array length.
            /// </summary>
            public bool bpNumClassInstancesPtr;
            public UInt32 pNumClassInstances;
            public bool bppClassInstancesPtr;
            /// <summary>
            /// Its counted length is pNumClassInstances only when bpNumClassInstancesPtr is set,
            /// and zero otherwise.
            /// </summary>
            public UInt32[] ppClassInstances;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    UInt32 iArrayMax;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt64); // ppComputeShader
                    iEncodeSize += sizeof(byte); // bpNumClassInstancesPtr
                    if (bpNumClassInstancesPtr)
                    {
                        // The count takes 4 bytes and is counted only when its own flag is set.
                        iEncodeSize += sizeof(UInt32); // pNumClassInstances
                    } // if (bpNumClassInstancesPtr)
                    iEncodeSize += sizeof(byte); // bppClassInstancesPtr
                    if (bppClassInstancesPtr)
                    {
                        // The length falls back to 0 when bpNumClassInstancesPtr is false, so the
                        // array adds nothing even if bppClassInstancesPtr is true; both flags set
                        // with a count of 3 gives 25 + 4 + 1 + 24 = 54 bytes, while only the array
                        // flag set gives 26.
                        iArrayMax = (uint)((bpNumClassInstancesPtr ? pNumClassInstances * 8 : 0) / 8);
                        iEncodeSize += iArrayMax * 8/* x */;
                    } // if (bppClassInstancesPtr)
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// Shader-resource-view read entry: 25 bytes plus 8 bytes per view handle, NumViews of
        /// them, when the array flag is set.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_CSGETSHADERRESOURCES : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumViews;
            public bool bppShaderResourceViewsPtr;
            public UInt32[] ppShaderResourceViews;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    UInt32 iArrayMax;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt32); // StartSlot
                    iEncodeSize += sizeof(UInt32); // NumViews
                    iEncodeSize += sizeof(byte); // bppShaderResourceViewsPtr
                    if (bppShaderResourceViewsPtr)
                    {
                        // NumViews 5 gives 40 / 8 = 5 elements, so the array adds 40 bytes for a
                        // total of 65.
                        iArrayMax = (uint)((NumViews) * 8) / (uint)8;
                        iEncodeSize += iArrayMax * 8/* x */;
                    } // if (bppShaderResourceViewsPtr)
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// Unordered-access-view read entry with the same shape as the view read: 25 bytes, plus 8
        /// per entry over NumUAVs when the array is present.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_CSGETUNORDEREDACCESSVIEWS : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumUAVs;
            public bool bppUnorderedAccessViewsPtr;
            public UInt32[] ppUnorderedAccessViews;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    UInt32 iArrayMax;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt32); // StartSlot
                    iEncodeSize += sizeof(UInt32); // NumUAVs
                    iEncodeSize += sizeof(byte); // bppUnorderedAccessViewsPtr
                    if (bppUnorderedAccessViewsPtr)
                    {
                        iArrayMax = (uint)((NumUAVs) * 8) / (uint)8;
                        iEncodeSize += iArrayMax * 8/* x */;
                    } // if (bppUnorderedAccessViewsPtr)
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// Constant-buffer set entry; its size rule matches the get form: 25 + 8 * NumBuffers with
        /// the array, 25 without.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_CSSETCONSTANTBUFFERS : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumBuffers;
            public bool bppConstantBuffersPtr;
            public UInt32[] ppConstantBuffers;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    UInt32 iArrayMax;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt32); // StartSlot
                    iEncodeSize += sizeof(UInt32); // NumBuffers
                    iEncodeSize += sizeof(byte); // bppConstantBuffersPtr
                    if (bppConstantBuffersPtr)
                    {
                        iArrayMax = (uint)((NumBuffers) * 8) / (uint)8;
                        iEncodeSize += iArrayMax * 8/* x */;
                    } // if (bppConstantBuffersPtr)
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// Set counterpart of CSGETCONSTANTBUFFERS1 with identical sizing: three optional arrays,
        /// all NumBuffers long, with 8-, 4- and 4-byte elements.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_CSSETCONSTANTBUFFERS1 : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumBuffers;
            public bool bppConstantBuffersPtr;
            public UInt32[] ppConstantBuffers;
            public bool bpFirstConstantPtr;
            public UInt32[] pFirstConstant;
            public bool bpNumConstantsPtr;
            public UInt32[] pNumConstants;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    UInt32 iArrayMax;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt32); // StartSlot
                    iEncodeSize += sizeof(UInt32); // NumBuffers
                    iEncodeSize += sizeof(byte); // bppConstantBuffersPtr
                    if (bppConstantBuffersPtr)
                    {
                        iArrayMax = (uint)((NumBuffers) * 8) / (uint)8;
                        iEncodeSize += iArrayMax * 8/* x */;
                    } // if (bppConstantBuffersPtr)
                    iEncodeSize += sizeof(byte); // bpFirstConstantPtr
                    if (bpFirstConstantPtr)
                    {
                        // Like the handle array, this length is NumBuffers, so NumBuffers 0 makes
                        // all three arrays contribute nothing beyond their flag bytes.
                        iArrayMax = (uint)((NumBuffers) * 4) / (uint)4;
                        iEncodeSize += iArrayMax * 4/* x */;
                    } // if (bpFirstConstantPtr)
                    iEncodeSize += sizeof(byte); // bpNumConstantsPtr
                    if (bpNumConstantsPtr)
                    {
                        iArrayMax = (uint)((NumBuffers) * 4) / (uint)4;
                        iEncodeSize += iArrayMax * 4/* x */;
                    } // if (bpNumConstantsPtr)
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// Sampler set entry, sized as 25 + 8 * NumSamplers when the sampler array is present and
        /// 25 otherwise.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_CSSETSAMPLERS : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumSamplers;
            public bool bppSamplersPtr;
            public UInt32[] ppSamplers;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    UInt32 iArrayMax;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt32); // StartSlot
                    iEncodeSize += sizeof(UInt32); // NumSamplers
                    iEncodeSize += sizeof(byte); // bppSamplersPtr
                    if (bppSamplersPtr)
                    {
                        iArrayMax = (uint)((NumSamplers) * 8) / (uint)8;
                        iEncodeSize += iArrayMax * 8/* x */;
                    } // if (bppSamplersPtr)
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// Compute-shader set entry; unlike the get form, NumClassInstances is a plain 4-byte field
        /// that is always counted, so the array length needs no extra flag.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_CSSETSHADER : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 pComputeShader;
            public UInt32 NumClassInstances;
            public bool bppClassInstancesPtr;
            /// <summary>
            /// Counted as NumClassInstances 8-byte handles when bppClassInstancesPtr is set.
            /// </summary>
            public UInt32[] ppClassInstances;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    UInt32 iArrayMax;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt64); // pComputeShader
                    iEncodeSize += sizeof(UInt32); // NumClassInstances
                    iEncodeSize += sizeof(byte); // bppClassInstancesPtr
                    if (bppClassInstancesPtr)
                    {
                        // NumClassInstances 2 with the array present gives 16 bytes, making 29 +
                        // 16 = 45 in total.
                        iArrayMax = (uint)((NumClassInstances) * 8) / (uint)8;
                        iEncodeSize += iArrayMax * 8/* x */;
                    } // if (bppClassInstancesPtr)
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// Shader-resource-view set entry: 25 + 8 * NumViews with the array, 25 without.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_CSSETSHADERRESOURCES : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumViews;
            public bool bppShaderResourceViewsPtr;
            public UInt32[] ppShaderResourceViews;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    UInt32 iArrayMax;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt32); // StartSlot
                    iEncodeSize += sizeof(UInt32); // NumViews
                    iEncodeSize += sizeof(byte); // bppShaderResourceViewsPtr
                    if (bppShaderResourceViewsPtr)
                    {
                        iArrayMax = (uint)((NumViews) * 8) / (uint)8;
                        iEncodeSize += iArrayMax * 8/* x */;
                    } // if (bppShaderResourceViewsPtr)
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// Unordered-access-view set entry with two optional arrays that share NumUAVs as their
        /// length: 8-byte handles and 4-byte initial counts.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_CSSETUNORDEREDACCESSVIEWS : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumUAVs;
            public bool bppUnorderedAccessViewsPtr;
            public UInt32[] ppUnorderedAccessViews;
            /// <summary>
            /// Presence flag for pUAVInitialCounts, independent of the handle-array flag.
            /// </summary>
            public bool bpUAVInitialCountsPtr;
            public UInt32[] pUAVInitialCounts;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    UInt32 iArrayMax;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt32); // StartSlot
                    iEncodeSize += sizeof(UInt32); // NumUAVs
                    iEncodeSize += sizeof(byte); // bppUnorderedAccessViewsPtr
                    if (bppUnorderedAccessViewsPtr)
                    {
                        iArrayMax = (uint)((NumUAVs) * 8) / (uint)8;
                        iEncodeSize += iArrayMax * 8/* x */;
                    } // if (bppUnorderedAccessViewsPtr)
                    iEncodeSize += sizeof(byte); // bpUAVInitialCountsPtr
                    if (bpUAVInitialCountsPtr)
                    {
                        // With NumUAVs 2 and both flags set, the total is 25 + 16 + 1 + 8 = 50
                        // bytes; with neither flag set it is 26.
                        iArrayMax = (uint)((NumUAVs) * 4) / (uint)4;
                        iEncodeSize += iArrayMax * 4/* x */;
                    } // if (bpUAVInitialCountsPtr)
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// Fixed 24-byte entry: the two ids and one resource handle, 8 bytes each.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_DISCARDRESOURCE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 pResource;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt64); // pResource
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// Fixed 24-byte entry: the two ids and one view handle.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_DISCARDVIEW : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 pResourceView;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt64); // pResourceView
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// View discard with an optional rectangle list: 29 bytes of fixed fields and flag, plus
        /// NumRects times RECT.EncodeSize when bpRectsPtr is set.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_DISCARDVIEW1 : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 pResourceView;
            public UInt32 NumRects;
            /// <summary>
            /// Presence flag for pRects; NumRects is still counted when it is false.
            /// </summary>
            public bool bpRectsPtr;
            public RECT[] pRects;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    UInt32 iArrayMax;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt64); // pResourceView
                    iEncodeSize += sizeof(UInt32); // NumRects
                    iEncodeSize += sizeof(byte); // bpRectsPtr
                    if (bpRectsPtr)
                    {
                        // Same multiply-then-divide as in CLEARVIEW, giving NumRects elements;
                        // NumRects 0 adds nothing.
                        iArrayMax = (uint)((NumRects) * RECT.EncodeSize) / RECT.EncodeSize;
                        iEncodeSize += iArrayMax * RECT.EncodeSize;
                    } // if (bpRectsPtr)
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// Dispatch entry, 36 bytes: three 8-byte ids, one of them StateblockId, and three 4-byte
        /// thread-group counts.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_DISPATCH : ApiLog
        {
            /// <summary>
            /// Present on the dispatch and draw entries only, and counted at 8 bytes like the other
            /// ids.
            /// </summary>
            public UInt32 StateblockId;
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 ThreadGroupCountX;
            public UInt32 ThreadGroupCountY;
            public UInt32 ThreadGroupCountZ;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    // StateblockId is declared first but summed third, after ObjectId; the total
                    // does not depend on the order of this sum.
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt64); // StateblockId
                    iEncodeSize += sizeof(UInt32); // ThreadGroupCountX
                    iEncodeSize += sizeof(UInt32); // ThreadGroupCountY
                    iEncodeSize += sizeof(UInt32); // ThreadGroupCountZ
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// Indirect dispatch entry: three ids plus the 8-byte argument-buffer handle and the 4-byte
        /// offset, 36 bytes.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_DISPATCHINDIRECT : ApiLog
        {
            public UInt32 StateblockId;
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 pBufferForArgs;
            /// <summary>
            /// Plain 4-byte offset, unlike pBufferForArgs, which is a handle counted at 8 bytes.
            /// </summary>
            public UInt32 AlignedByteOffsetForArgs;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt64); // StateblockId
                    iEncodeSize += sizeof(UInt64); // pBufferForArgs
                    iEncodeSize += sizeof(UInt32); // AlignedByteOffsetForArgs
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// Draw entry, 32 bytes: three 8-byte ids and two 4-byte vertex values.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_DRAW : ApiLog
        {
            public UInt32 StateblockId;
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 VertexCount;
            public UInt32 StartVertexLocation;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt64); // StateblockId
                    iEncodeSize += sizeof(UInt32); // VertexCount
                    iEncodeSize += sizeof(UInt32); // StartVertexLocation
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// Entry holding only the three ids, 24 bytes, with no per-call values besides them.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_DRAWAUTO : ApiLog
        {
            public UInt32 StateblockId;
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt64); // StateblockId
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// Indexed draw entry, 36 bytes: three ids, two unsigned 4-byte values and the signed
        /// BaseVertexLocation.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_DRAWINDEXED : ApiLog
        {
            public UInt32 StateblockId;
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 IndexCount;
            public UInt32 StartIndexLocation;
            /// <summary>
            /// The only signed field here; EncodeSize counts it as a 4-byte Int32, the same width
            /// as the unsigned fields.
            /// </summary>
            public int BaseVertexLocation;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt64); // StateblockId
                    iEncodeSize += sizeof(UInt32); // IndexCount
                    iEncodeSize += sizeof(UInt32); // StartIndexLocation
                    iEncodeSize += sizeof(Int32); // BaseVertexLocation
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// Instanced indexed draw entry, 44 bytes: three ids plus five 4-byte values.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_DRAWINDEXEDINSTANCED : ApiLog
        {
            public UInt32 StateblockId;
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 IndexCountPerInstance;
            public UInt32 InstanceCount;
            public UInt32 StartIndexLocation;
            public int BaseVertexLocation;
            /// <summary>
            /// The last of the five 4-byte values, giving 24 + 20 = 44.
            /// </summary>
            public UInt32 StartInstanceLocation;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt64); // StateblockId
                    iEncodeSize += sizeof(UInt32); // IndexCountPerInstance
                    iEncodeSize += sizeof(UInt32); // InstanceCount
                    iEncodeSize += sizeof(UInt32); // StartIndexLocation
                    iEncodeSize += sizeof(Int32); // BaseVertexLocation
                    iEncodeSize += sizeof(UInt32); // StartInstanceLocation
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// Indirect indexed-instanced draw entry, 36 bytes, with the same fields and size as the
        /// other indirect entries.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_DRAWINDEXEDINSTANCEDINDIRECT : ApiLog
        {
            public UInt32 StateblockId;
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 pBufferForArgs;
            public UInt32 AlignedByteOffsetForArgs;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt64); // StateblockId
                    iEncodeSize += sizeof(UInt64); // pBufferForArgs
                    iEncodeSize += sizeof(UInt32); // AlignedByteOffsetForArgs
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// Instanced draw entry, 40 bytes: three ids and four 4-byte unsigned values.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_DRAWINSTANCED : ApiLog
        {
            public UInt32 StateblockId;
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 VertexCountPerInstance;
            public UInt32 InstanceCount;
            public UInt32 StartVertexLocation;
            public UInt32 StartInstanceLocation;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt64); // StateblockId
                    iEncodeSize += sizeof(UInt32); // VertexCountPerInstance
                    iEncodeSize += sizeof(UInt32); // InstanceCount
                    iEncodeSize += sizeof(UInt32); // StartVertexLocation
                    iEncodeSize += sizeof(UInt32); // StartInstanceLocation
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// Indirect instanced draw entry, 36 bytes: the ids, the argument-buffer handle and the
        /// offset.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_DRAWINSTANCEDINDIRECT : ApiLog
        {
            public UInt32 StateblockId;
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 pBufferForArgs;
            public UInt32 AlignedByteOffsetForArgs;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt64); // StateblockId
                    iEncodeSize += sizeof(UInt64); // pBufferForArgs
                    iEncodeSize += sizeof(UInt32); // AlignedByteOffsetForArgs
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// Domain-stage constant-buffer read, sized exactly like the compute-stage one: 25 + 8 *
        /// NumBuffers when the array is present.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_DSGETCONSTANTBUFFERS : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumBuffers;
            public bool bppConstantBuffersPtr;
            public UInt32[] ppConstantBuffers;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    UInt32 iArrayMax;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt32); // StartSlot
                    iEncodeSize += sizeof(UInt32); // NumBuffers
                    iEncodeSize += sizeof(byte); // bppConstantBuffersPtr
                    if (bppConstantBuffersPtr)
                    {
                        iArrayMax = (uint)((NumBuffers) * 8) / (uint)8;
                        iEncodeSize += iArrayMax * 8/* x */;
                    } // if (bppConstantBuffersPtr)
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// Domain-stage counterpart of the three-array constant-buffer read; NumBuffers 1 with all
        /// flags set is 25 + 8 + 1 + 4 + 1 + 4 = 43 bytes.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_DSGETCONSTANTBUFFERS1 : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumBuffers;
            public bool bppConstantBuffersPtr;
            public UInt32[] ppConstantBuffers;
            public bool bpFirstConstantPtr;
            public UInt32[] pFirstConstant;
            public bool bpNumConstantsPtr;
            public UInt32[] pNumConstants;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    UInt32 iArrayMax;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt32); // StartSlot
                    iEncodeSize += sizeof(UInt32); // NumBuffers
                    iEncodeSize += sizeof(byte); // bppConstantBuffersPtr
                    if (bppConstantBuffersPtr)
                    {
                        iArrayMax = (uint)((NumBuffers) * 8) / (uint)8;
                        iEncodeSize += iArrayMax * 8/* x */;
                    } // if (bppConstantBuffersPtr)
                    iEncodeSize += sizeof(byte); // bpFirstConstantPtr
                    if (bpFirstConstantPtr)
                    {
                        iArrayMax = (uint)((NumBuffers) * 4) / (uint)4;
                        iEncodeSize += iArrayMax * 4/* x */;
                    } // if (bpFirstConstantPtr)
                    iEncodeSize += sizeof(byte); // bpNumConstantsPtr
                    if (bpNumConstantsPtr)
                    {
                        iArrayMax = (uint)((NumBuffers) * 4) / (uint)4;
                        iEncodeSize += iArrayMax * 4/* x */;
                    } // if (bpNumConstantsPtr)
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// Domain-stage sampler read: 25 + 8 * NumSamplers with the array, 25 without.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_DSGETSAMPLERS : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumSamplers;
            public bool bppSamplersPtr;
            public UInt32[] ppSamplers;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    UInt32 iArrayMax;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt32); // StartSlot
                    iEncodeSize += sizeof(UInt32); // NumSamplers
                    iEncodeSize += sizeof(byte); // bppSamplersPtr
                    if (bppSamplersPtr)
                    {
                        iArrayMax = (uint)((NumSamplers) * 8) / (uint)8;
                        iEncodeSize += iArrayMax * 8/* x */;
                    } // if (bppSamplersPtr)
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// Domain-shader read with the same dependency as CSGETSHADER: the class-instance array
        /// length is pNumClassInstances only when its flag is set.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_DSGETSHADER : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 ppDomainShader;
            public bool bpNumClassInstancesPtr;
            public UInt32 pNumClassInstances;
            public bool bppClassInstancesPtr;
            public UInt32[] ppClassInstances;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    UInt32 iArrayMax;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt64); // ppDomainShader
                    iEncodeSize += sizeof(byte); // bpNumClassInstancesPtr
                    if (bpNumClassInstancesPtr)
                    {
                        // The 4-byte count is counted only when bpNumClassInstancesPtr is set, so
                        // the fixed part is 26 or 30 bytes.
                        iEncodeSize += sizeof(UInt32); // pNumClassInstances
                    } // if (bpNumClassInstancesPtr)
                    iEncodeSize += sizeof(byte); // bppClassInstancesPtr
                    if (bppClassInstancesPtr)
                    {
                        // Falls back to zero elements when bpNumClassInstancesPtr is false,
                        // whatever pNumClassInstances holds.
                        iArrayMax = (uint)((bpNumClassInstancesPtr ? pNumClassInstances * 8 : 0) / 8);
                        iEncodeSize += iArrayMax * 8/* x */;
                    } // if (bppClassInstancesPtr)
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// Domain-stage view read: 25 + 8 * NumViews when the array is present.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_DSGETSHADERRESOURCES : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumViews;
            public bool bppShaderResourceViewsPtr;
            public UInt32[] ppShaderResourceViews;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    UInt32 iArrayMax;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt32); // StartSlot
                    iEncodeSize += sizeof(UInt32); // NumViews
                    iEncodeSize += sizeof(byte); // bppShaderResourceViewsPtr
                    if (bppShaderResourceViewsPtr)
                    {
                        iArrayMax = (uint)((NumViews) * 8) / (uint)8;
                        iEncodeSize += iArrayMax * 8/* x */;
                    } // if (bppShaderResourceViewsPtr)
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// Domain-stage constant-buffer set: 25 + 8 * NumBuffers when the array is present.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_DSSETCONSTANTBUFFERS : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumBuffers;
            public bool bppConstantBuffersPtr;
            public UInt32[] ppConstantBuffers;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    UInt32 iArrayMax;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt32); // StartSlot
                    iEncodeSize += sizeof(UInt32); // NumBuffers
                    iEncodeSize += sizeof(byte); // bppConstantBuffersPtr
                    if (bppConstantBuffersPtr)
                    {
                        iArrayMax = (uint)((NumBuffers) * 8) / (uint)8;
                        iEncodeSize += iArrayMax * 8/* x */;
                    } // if (bppConstantBuffersPtr)
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// Domain-stage three-array constant-buffer set; with all flags false it is 27 bytes, and
        /// each set flag adds its array on top of its one flag byte.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_DSSETCONSTANTBUFFERS1 : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumBuffers;
            public bool bppConstantBuffersPtr;
            public UInt32[] ppConstantBuffers;
            public bool bpFirstConstantPtr;
            public UInt32[] pFirstConstant;
            public bool bpNumConstantsPtr;
            public UInt32[] pNumConstants;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    UInt32 iArrayMax;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt32); // StartSlot
                    iEncodeSize += sizeof(UInt32); // NumBuffers
                    iEncodeSize += sizeof(byte); // bppConstantBuffersPtr
                    if (bppConstantBuffersPtr)
                    {
                        iArrayMax = (uint)((NumBuffers) * 8) / (uint)8;
                        iEncodeSize += iArrayMax * 8/* x */;
                    } // if (bppConstantBuffersPtr)
                    iEncodeSize += sizeof(byte); // bpFirstConstantPtr
                    if (bpFirstConstantPtr)
                    {
                        iArrayMax = (uint)((NumBuffers) * 4) / (uint)4;
                        iEncodeSize += iArrayMax * 4/* x */;
                    } // if (bpFirstConstantPtr)
                    iEncodeSize += sizeof(byte); // bpNumConstantsPtr
                    if (bpNumConstantsPtr)
                    {
                        iArrayMax = (uint)((NumBuffers) * 4) / (uint)4;
                        iEncodeSize += iArrayMax * 4/* x */;
                    } // if (bpNumConstantsPtr)
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// Domain-stage sampler set: 25 + 8 * NumSamplers when the array is present.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_DSSETSAMPLERS : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumSamplers;
            public bool bppSamplersPtr;
            public UInt32[] ppSamplers;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    UInt32 iArrayMax;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt32); // StartSlot
                    iEncodeSize += sizeof(UInt32); // NumSamplers
                    iEncodeSize += sizeof(byte); // bppSamplersPtr
                    if (bppSamplersPtr)
                    {
                        iArrayMax = (uint)((NumSamplers) * 8) / (uint)8;
                        iEncodeSize += iArrayMax * 8/* x */;
                    } // if (bppSamplersPtr)
                    return iEncodeSize;
                }
            }
        }
        /// <summary>
        /// Domain-shader set with an always-counted NumClassInstances; 0 instances with the array
        /// flag set still totals 29 bytes, because the array adds 0.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_DSSETSHADER : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 pDomainShader;
            public UInt32 NumClassInstances;
            public bool bppClassInstancesPtr;
            public UInt32[] ppClassInstances;
            public override UInt32 EncodeSize
            {
                get
                {
                    UInt32 iEncodeSize = 0;
                    UInt32 iArrayMax;
                    iEncodeSize += sizeof(UInt64); // ParentId
                    iEncodeSize += sizeof(UInt64); // ObjectId
                    iEncodeSize += sizeof(UInt64); // pDomainShader
                    iEncodeSize += sizeof(UInt32); // NumClassInstances
                    iEncodeSize += sizeof(byte); // bppClassInstancesPtr
                    if (bppClassInstancesPtr)
                    {
                        // NumClassInstances 3 with the flag set gives 3 elements of 8 bytes, 24
                        // bytes, for 53 in total.
                        iArrayMax = (uint)((NumClassInstances) * 8) / (uint)8;
                        iEncodeSize += iArrayMax * 8/* x */;
                    } // if (bppClassInstancesPtr)
                    return iEncodeSize;
                }
            }
        }
    }
}
