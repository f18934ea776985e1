/*
 * Holds one managed record class per logged ID3D10Device1, ID3D10DeviceChild or ID3D10Device call,
 * nested in DX10PayloadLoader and deriving from DX10PayloadLoader.ApiLog, with the call's
 * arguments as public fields. Every class but ID3D10DEVICE1_OPENSHAREDRESOURCE declares a
 * read-only EncodeSize. It adds fixed byte widths for the ids and scalar arguments, plus one byte
 * for each Boolean presence flag. An optional value or array adds its width only when its flag is
 * true. Array widths come from count fields, not from the arrays, so flags and counts must be
 * filled before EncodeSize is read. Struct widths come from the type-level EncodeSize of the
 * nested GUID, RECT, D3D10_VIEWPORT, D3D10_BOX, D3D10_COUNTER_DESC and D3D10_COUNTER_INFO types.
 */
namespace Database.Liaisons.DX10
{
    using System;
    using System.Collections.Concurrent;

    public partial class DX10PayloadLoader
    {
        #region DX10PayLoad-API: 
        /********************************************************

        ID3D10Device1 class API wrappers: 
        These wrappers live in a managed assemby support loading
        API payload information to create the dependency database.
        
        *********************************************************/

        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public partial class ID3D10DEVICE1_OPENSHAREDRESOURCE : DX10PayloadLoader.ApiLog
        {
            /// <summary>
            /// Does no work when an instance is created, and this class body adds no fields and no
            /// EncodeSize getter, unlike every other record in this region.
            /// </summary>
            public ID3D10DEVICE1_OPENSHAREDRESOURCE()
            {
            }
        }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE1_PSGETCONSTANTBUFFERS : DX10PayloadLoader.ApiLog
        {
            /// <summary>
            /// ParentId and ObjectId each add eight bytes to EncodeSize, so every getter in this
            /// region starts from a fixed 16-byte header before counting the call's own arguments.
            /// </summary>
            public UInt32  ParentId;
            public UInt32  ObjectId;
            public UInt32                       StartSlot;
            public UInt32                       NumBuffers;
            /// <summary>
            /// Presence flag for the ppConstantBuffers payload: the flag itself always costs one
            /// byte, and only when it is true does the getter add eight bytes per buffer counted by
            /// NumBuffers.
            /// </summary>
            public Boolean                      bppConstantBuffersPtr;
            /// <summary>
            /// EncodeSize never reads this array, so the computed size follows NumBuffers and the
            /// flag even when the array is null or holds a different number of entries.
            /// </summary>
            public UInt32[]                     ppConstantBuffers;

            /// <summary>
            /// Recomputed on every read from the current field values with nothing cached, so
            /// NumBuffers and the flag must be set before the size is asked for, and changing them
            /// later changes the result.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    // The running total shares its name with the property, and the inner braces
                    // only limit the scope of ArraySize; the order of the additions does not
                    // affect the sum.
                    UInt32 EncodeSize = 0;
                    {
                        UInt32 ArraySize = 0;
                        EncodeSize += 8; // parent Id
                        EncodeSize += 8; // object Id
                        EncodeSize += 4; // StartSlot
                        EncodeSize += 4; // NumBuffers
                        EncodeSize += 1; // ppConstantBuffersPtr
                        // Worked example: NumBuffers = 3 with the flag set gives 8 + 8 + 4 + 4 + 1
                        // + 3 * 8 = 49 bytes; with the flag clear the result is 25 bytes whatever
                        // NumBuffers holds.
                        if (bppConstantBuffersPtr)
                        {
                            // In unsigned 32-bit arithmetic, multiplying by eight and dividing by
                            // eight returns NumBuffers unchanged for any count below 2^29, so
                            // ArraySize is just the element count.
                            ArraySize = ((this.NumBuffers * 8 /* sizeof(REFIID) */) / 8); // # REFIID's 
                            EncodeSize += (ArraySize * 8);
                        }
                        
                    }

                    return EncodeSize;
                }
            }
            public ID3D10DEVICE1_PSGETCONSTANTBUFFERS()
            {
            }
        }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE1_PSGETSAMPLERS : DX10PayloadLoader.ApiLog
        {
            /// <summary>
            /// Together the two ids make the fixed 16-byte start of this record's size, the same
            /// header every record here counts first.
            /// </summary>
            public UInt32  ParentId;
            public UInt32  ObjectId;
            public UInt32                       StartSlot;
            public UInt32                       NumSamplers;
            /// <summary>
            /// Guards the ppSamplers payload: one byte for the flag always, and eight bytes per
            /// sampler only when the flag is true.
            /// </summary>
            public Boolean                      bppSamplersPtr;
            /// <summary>
            /// Ignored by EncodeSize, which uses NumSamplers instead, so the size does not change
            /// with this array's actual length or with it being null.
            /// </summary>
            public UInt32[]                     ppSamplers;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    {
                        UInt32 ArraySize = 0;
                        EncodeSize += 8; // parent Id
                        EncodeSize += 8; // object Id
                        EncodeSize += 4; // StartSlot
                        EncodeSize += 4; // NumSamplers
                        EncodeSize += 1; // ppSamplersPtr
                        // Worked example: NumSamplers = 6 with the flag set gives 25 + 6 * 8 = 73
                        // bytes; a cleared flag leaves 25 bytes even if NumSamplers is large.
                        if (bppSamplersPtr)
                        {
                            // The multiply-then-divide by eight cancels for counts below 2^29,
                            // leaving ArraySize equal to NumSamplers before it is scaled back to
                            // eight bytes per entry.
                            ArraySize = ((this.NumSamplers * 8 /* sizeof(REFIID) */) / 8); // # REFIID's 
                            EncodeSize += (ArraySize * 8);
                        }
                        
                    }

                    return EncodeSize;
                }
            }
            public ID3D10DEVICE1_PSGETSAMPLERS()
            {
            }
        }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE1_PSGETSHADER : DX10PayloadLoader.ApiLog
        {
            public UInt32  ParentId;
            public UInt32  ObjectId;
            /// <summary>
            /// Counted as an eight-byte pointer value in EncodeSize, with no presence flag, so it
            /// is always part of the size.
            /// </summary>
            public UInt32                       ppPixelShader;

            /// <summary>
            /// Always 24 bytes: 8 + 8 for the ids and 8 for the ppPixelShader pointer value,
            /// independent of every field's content.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    {
                        EncodeSize += 8; // parent Id
                        EncodeSize += 8; // object Id
                        EncodeSize += 8; // ppPixelShader
                        
                    }

                    return EncodeSize;
                }
            }
            public ID3D10DEVICE1_PSGETSHADER()
            {
            }
        }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE1_PSGETSHADERRESOURCES : DX10PayloadLoader.ApiLog
        {
            public UInt32  ParentId;
            public UInt32  ObjectId;
            public UInt32                       StartSlot;
            public UInt32                       NumViews;
            /// <summary>
            /// Presence flag for ppShaderResourceViews; when false only its one byte is counted and
            /// NumViews does not affect the total.
            /// </summary>
            public Boolean                      bppShaderResourceViewsPtr;
            /// <summary>
            /// Never read by EncodeSize; the array contribution is derived from NumViews alone.
            /// </summary>
            public UInt32[]                     ppShaderResourceViews;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    {
                        UInt32 ArraySize = 0;
                        EncodeSize += 8; // parent Id
                        EncodeSize += 8; // object Id
                        EncodeSize += 4; // StartSlot
                        EncodeSize += 4; // NumViews
                        EncodeSize += 1; // ppShaderResourceViewsPtr
                        // Worked example: NumViews = 2 with the flag set gives 8 + 8 + 4 + 4 + 1 +
                        // 2 * 8 = 41 bytes; with the flag clear the size stays at 25.
                        if (bppShaderResourceViewsPtr)
                        {
                            // ArraySize works out to NumViews for counts below 2^29, since the
                            // factor of eight cancels in unsigned arithmetic.
                            ArraySize = ((this.NumViews * 8 /* sizeof(REFIID) */) / 8); // # REFIID's 
                            EncodeSize += (ArraySize * 8);
                        }
                        
                    }

                    return EncodeSize;
                }
            }
            public ID3D10DEVICE1_PSGETSHADERRESOURCES()
            {
            }
        }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE1_PSSETCONSTANTBUFFERS : DX10PayloadLoader.ApiLog
        {
            public UInt32  ParentId;
            public UInt32  ObjectId;
            public UInt32                       StartSlot;
            public UInt32                       NumBuffers;
            /// <summary>
            /// Flag for the ppConstantBuffers payload: one byte always, plus eight bytes per buffer
            /// from NumBuffers when it is true.
            /// </summary>
            public Boolean                      bppConstantBuffersPtr;
            public UInt32[]                     ppConstantBuffers;

            /// <summary>
            /// Depends only on the flag and NumBuffers; StartSlot always adds four bytes whatever
            /// its value, and the array field is never read.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    {
                        UInt32 ArraySize = 0;
                        EncodeSize += 8; // parent Id
                        EncodeSize += 8; // object Id
                        EncodeSize += 4; // StartSlot
                        EncodeSize += 4; // NumBuffers
                        EncodeSize += 1; // ppConstantBuffersPtr
                        // Worked example: NumBuffers = 4 with the flag set gives 25 + 4 * 8 = 57
                        // bytes; NumBuffers = 0 with the flag set gives 25, the same as a cleared
                        // flag.
                        if (bppConstantBuffersPtr)
                        {
                            ArraySize = ((this.NumBuffers * 8 /* sizeof(REFIID) */) / 8); // # REFIID's 
                            EncodeSize += (ArraySize * 8);
                        }
                        
                    }

                    return EncodeSize;
                }
            }
            public ID3D10DEVICE1_PSSETCONSTANTBUFFERS()
            {
            }
        }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE1_PSSETSAMPLERS : DX10PayloadLoader.ApiLog
        {
            public UInt32  ParentId;
            public UInt32  ObjectId;
            public UInt32                       StartSlot;
            public UInt32                       NumSamplers;
            /// <summary>
            /// One-byte flag for ppSamplers; when true, eight bytes are added per sampler counted
            /// by NumSamplers, not per element actually stored in the array.
            /// </summary>
            public Boolean                      bppSamplersPtr;
            public UInt32[]                     ppSamplers;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    {
                        UInt32 ArraySize = 0;
                        EncodeSize += 8; // parent Id
                        EncodeSize += 8; // object Id
                        EncodeSize += 4; // StartSlot
                        EncodeSize += 4; // NumSamplers
                        EncodeSize += 1; // ppSamplersPtr
                        // Worked example: NumSamplers = 1 with the flag set gives 25 + 8 = 33
                        // bytes; a cleared flag gives 25.
                        if (bppSamplersPtr)
                        {
                            ArraySize = ((this.NumSamplers * 8 /* sizeof(REFIID) */) / 8); // # REFIID's 
                            EncodeSize += (ArraySize * 8);
                        }
                        
                    }

                    return EncodeSize;
                }
            }
            public ID3D10DEVICE1_PSSETSAMPLERS()
            {
            }
        }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE1_PSSETSHADER : DX10PayloadLoader.ApiLog
        {
            public UInt32  ParentId;
            public UInt32  ObjectId;
            /// <summary>
            /// Counted as an eight-byte pointer value with no guarding flag.
            /// </summary>
            public UInt32                       pPixelShader;

            /// <summary>
            /// Always 24 bytes: the 16-byte id header plus eight for pPixelShader.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    {
                        EncodeSize += 8; // parent Id
                        EncodeSize += 8; // object Id
                        EncodeSize += 8; // pPixelShader
                        
                    }

                    return EncodeSize;
                }
            }
            public ID3D10DEVICE1_PSSETSHADER()
            {
            }
        }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE1_PSSETSHADERRESOURCES : DX10PayloadLoader.ApiLog
        {
            public UInt32  ParentId;
            public UInt32  ObjectId;
            public UInt32                       StartSlot;
            public UInt32                       NumViews;
            /// <summary>
            /// Presence flag for ppShaderResourceViews, costing one byte whether or not the views
            /// are counted.
            /// </summary>
            public Boolean                      bppShaderResourceViewsPtr;
            public UInt32[]                     ppShaderResourceViews;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    {
                        UInt32 ArraySize = 0;
                        EncodeSize += 8; // parent Id
                        EncodeSize += 8; // object Id
                        EncodeSize += 4; // StartSlot
                        EncodeSize += 4; // NumViews
                        EncodeSize += 1; // ppShaderResourceViewsPtr
                        // Worked example: NumViews = 7 with the flag set gives 25 + 7 * 8 = 81
                        // bytes; with the flag clear it is 25.
                        if (bppShaderResourceViewsPtr)
                        {
                            // The eight cancels for counts below 2^29, so ArraySize equals
                            // NumViews and each view then adds eight bytes.
                            ArraySize = ((this.NumViews * 8 /* sizeof(REFIID) */) / 8); // # REFIID's 
                            EncodeSize += (ArraySize * 8);
                        }
                        
                    }

                    return EncodeSize;
                }
            }
            public ID3D10DEVICE1_PSSETSHADERRESOURCES()
            {
            }
        }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE1_QUERYINTERFACE : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32                       Return;
            /// <summary>
            /// Counted through the type-level DX10PayloadLoader.GUID.EncodeSize rather than a
            /// literal, and always present because no flag guards it.
            /// </summary>
            public DX10PayloadLoader.GUID       riid;
            public UInt32                       ppvObject;

            /// <summary>
            /// Sum is 8 + 8 + 4 + 8 = 28 bytes plus the GUID width, so any change to how GUID is
            /// sized changes this record's size too.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    EncodeSize += 8; // parent Id
                    EncodeSize += 8; // object Id
                    EncodeSize += 4; // Return
                    EncodeSize += DX10PayloadLoader.GUID.EncodeSize; // riid
                    EncodeSize += 8;// ppvObject Pointer Value
                    return EncodeSize;
                }
            }
           public ID3D10DEVICE1_QUERYINTERFACE()
           {
           }
         }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE1_RELEASE : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            /// <summary>
            /// Return adds four bytes to the size.
            /// </summary>
            public UInt32                       Return;

            /// <summary>
            /// Always 20 bytes: the 16-byte id header plus four for Return.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    EncodeSize += 8; // parent Id
                    EncodeSize += 8; // object Id
                    EncodeSize += 4; // Return
                    return EncodeSize;
                }
            }
           public ID3D10DEVICE1_RELEASE()
           {
           }
         }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE1_RESOLVESUBRESOURCE : DX10PayloadLoader.ApiLog
        {
            public UInt32  ParentId;
            public UInt32  ObjectId;
            public UInt32                       pDstResource;
            public UInt32                       DstSubresource;
            public UInt32                       pSrcResource;
            public UInt32                       SrcSubresource;
            /// <summary>
            /// Format is counted as four bytes in EncodeSize.
            /// </summary>
            public DX10PayloadLoader.DXGI_FORMAT Format;

            /// <summary>
            /// Always 44 bytes: 8 + 8 for the ids, 8 each for the pDstResource and pSrcResource
            /// pointer values, and 4 each for DstSubresource, SrcSubresource and Format.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    {
                        EncodeSize += 8; // parent Id
                        EncodeSize += 8; // object Id
                        EncodeSize += 8; // pDstResource
                        EncodeSize += 4; // DstSubresource
                        EncodeSize += 8; // pSrcResource
                        EncodeSize += 4; // SrcSubresource
                        EncodeSize += 4; // Format
                        
                    }

                    return EncodeSize;
                }
            }
            public ID3D10DEVICE1_RESOLVESUBRESOURCE()
            {
            }
        }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE1_RSGETSCISSORRECTS : DX10PayloadLoader.ApiLog
        {
            public UInt32  ParentId;
            public UInt32  ObjectId;
            /// <summary>
            /// Two independent flags: bNumRectsPtr guards the four-byte NumRects, and bpRectsPtr
            /// guards the RECT array; each flag costs one byte whether true or false.
            /// </summary>
            public Boolean                      bNumRectsPtr;
            public UInt32                       NumRects;
            public Boolean                      bpRectsPtr;
            /// <summary>
            /// Not read by EncodeSize; the rect contribution is taken from NumRects and the two
            /// flags.
            /// </summary>
            public DX10PayloadLoader.RECT[]     pRects;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    {
                        UInt32 ArraySize = 0;
                        EncodeSize += 8; // parent Id
                        EncodeSize += 8; // object Id
                        EncodeSize += 1; // bNumRectsPtr
                        // NumRects is counted only when its presence flag is set, so a cleared
                        // bNumRectsPtr removes four bytes even if NumRects holds a value.
                        if (bNumRectsPtr)
                        {
                            EncodeSize += 4; // NumRects

                        }
                        EncodeSize += 1; // bpRectsPtr
                        if (bpRectsPtr)
                        {
                            // The rect count is taken as zero when bNumRectsPtr is clear, so a set
                            // bpRectsPtr without a count adds nothing beyond its flag byte. Both
                            // flags set with NumRects = 2 gives 22 + 2 * RECT.EncodeSize; only
                            // bpRectsPtr set gives 18. The expression divides by RECT.EncodeSize,
                            // so that width must be non-zero.
                            ArraySize = ((this.bNumRectsPtr ? this.NumRects : 0) * DX10PayloadLoader.RECT.EncodeSize) / DX10PayloadLoader.RECT.EncodeSize; // # RECT's 
                            EncodeSize += (ArraySize * DX10PayloadLoader.RECT.EncodeSize);
                        }
                        
                    }

                    return EncodeSize;
                }
            }
            public ID3D10DEVICE1_RSGETSCISSORRECTS()
            {
            }
        }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE1_RSGETSTATE : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            /// <summary>
            /// Counted as an eight-byte pointer value, always present.
            /// </summary>
            public UInt32                       ppRasterizerState;

            /// <summary>
            /// Always 24 bytes: the ids plus eight for the ppRasterizerState pointer value.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    EncodeSize += 8; // parent Id
                    EncodeSize += 8; // object Id
                    EncodeSize += 8;// ppRasterizerState Pointer Value
                    return EncodeSize;
                }
            }
           public ID3D10DEVICE1_RSGETSTATE()
           {
           }
         }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE1_RSGETVIEWPORTS : DX10PayloadLoader.ApiLog
        {
            public UInt32  ParentId;
            public UInt32  ObjectId;
            /// <summary>
            /// bNumViewportsPtr guards the four-byte NumViewports, and bpViewportsPtr guards the
            /// viewport array; the array is counted only when both are set.
            /// </summary>
            public Boolean                          bNumViewportsPtr;
            public UInt32                           NumViewports;
            public Boolean                          bpViewportsPtr;
            /// <summary>
            /// EncodeSize does not look at this array's length, only at NumViewports and the flags.
            /// </summary>
            public DX10PayloadLoader.D3D10_VIEWPORT[] pViewports;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    {
                        UInt32 ArraySize = 0;
                        EncodeSize += 8; // parent Id
                        EncodeSize += 8; // object Id
                        EncodeSize += 1; // bNumViewportsPtr
                        // Adds the four-byte count only when its flag is set; otherwise
                        // NumViewports is ignored both here and in the array size below.
                        if (bNumViewportsPtr)
                        {
                            EncodeSize += 4; // NumViewports

                        }
                        EncodeSize += 1; // bpViewportsPtr
                        if (bpViewportsPtr)
                        {
                            // With both flags set and NumViewports = 4 the size is 8 + 8 + 1 + 4 +
                            // 1 + 4 * D3D10_VIEWPORT.EncodeSize = 22 + 4 * that width; with
                            // bNumViewportsPtr clear the array adds nothing and the size is 18.
                            // Division by D3D10_VIEWPORT.EncodeSize requires that width to be
                            // non-zero.
                            ArraySize = ((bNumViewportsPtr ? this.NumViewports : 0) * DX10PayloadLoader.D3D10_VIEWPORT.EncodeSize) / DX10PayloadLoader.D3D10_VIEWPORT.EncodeSize; // # D3D10_VIEWPORT's 
                            EncodeSize += (ArraySize * DX10PayloadLoader.D3D10_VIEWPORT.EncodeSize);
                        }
                        
                    }

                    return EncodeSize;
                }
            }
            public ID3D10DEVICE1_RSGETVIEWPORTS()
            {
            }
        }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE1_RSSETSCISSORRECTS : DX10PayloadLoader.ApiLog
        {
            public UInt32  ParentId;
            public UInt32  ObjectId;
            /// <summary>
            /// Unlike the get variant, NumRects here has no flag and always adds four bytes, so the
            /// array size uses it directly.
            /// </summary>
            public UInt32                       NumRects;
            public Boolean                      bpRectsPtr;
            public DX10PayloadLoader.RECT[]     pRects;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    {
                        UInt32 ArraySize = 0;
                        EncodeSize += 8; // parent Id
                        EncodeSize += 8; // object Id
                        EncodeSize += 4; // NumRects
                        EncodeSize += 1; // bpRectsPtr
                        // Only this flag decides whether rects are counted; when false the total
                        // stays at 21 bytes whatever NumRects holds.
                        if (bpRectsPtr)
                        {
                            // Multiplying and dividing by RECT.EncodeSize leaves NumRects when the
                            // product does not wrap. Example: NumRects = 3 with the flag set gives
                            // 21 + 3 * RECT.EncodeSize.
                            ArraySize = (this.NumRects * DX10PayloadLoader.RECT.EncodeSize) / DX10PayloadLoader.RECT.EncodeSize; // # RECT's 
                            EncodeSize += (ArraySize * DX10PayloadLoader.RECT.EncodeSize);
                        }
                        
                    }

                    return EncodeSize;
                }
            }
            public ID3D10DEVICE1_RSSETSCISSORRECTS()
            {
            }
        }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE1_RSSETSTATE : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            /// <summary>
            /// Counted as an eight-byte pointer value, always present.
            /// </summary>
            public UInt32                       pRasterizerState;

            /// <summary>
            /// Always 24 bytes: the 16-byte header plus eight for pRasterizerState.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    EncodeSize += 8; // parent Id
                    EncodeSize += 8; // object Id
                    EncodeSize += 8; // pRasterizerState
                    return EncodeSize;
                }
            }
           public ID3D10DEVICE1_RSSETSTATE()
           {
           }
         }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE1_RSSETVIEWPORTS : DX10PayloadLoader.ApiLog
        {
            public UInt32  ParentId;
            public UInt32  ObjectId;
            /// <summary>
            /// Always counted as four bytes and used directly as the viewport count when
            /// bpViewportsPtr is set.
            /// </summary>
            public UInt32                           NumViewports;
            public Boolean                          bpViewportsPtr;
            public DX10PayloadLoader.D3D10_VIEWPORT[] pViewports;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    {
                        UInt32 ArraySize = 0;
                        EncodeSize += 8; // parent Id
                        EncodeSize += 8; // object Id
                        EncodeSize += 4; // NumViewports
                        EncodeSize += 1; // bpViewportsPtr
                        // When false, the size is 21 bytes regardless of NumViewports and of the
                        // pViewports array.
                        if (bpViewportsPtr)
                        {
                            // For NumViewports = 2 with the flag set the size is 21 + 2 *
                            // D3D10_VIEWPORT.EncodeSize; the divide needs that width to be
                            // non-zero.
                            ArraySize = (this.NumViewports * DX10PayloadLoader.D3D10_VIEWPORT.EncodeSize) / DX10PayloadLoader.D3D10_VIEWPORT.EncodeSize; // # D3D10_VIEWPORT's 
                            EncodeSize += (ArraySize * DX10PayloadLoader.D3D10_VIEWPORT.EncodeSize);
                        }
                        
                    }

                    return EncodeSize;
                }
            }
            public ID3D10DEVICE1_RSSETVIEWPORTS()
            {
            }
        }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE1_SETEXCEPTIONMODE : DX10PayloadLoader.ApiLog
        {
            public UInt32  ParentId;
            public UInt32  ObjectId;
            public UInt32                       Return;
            /// <summary>
            /// Both Return and RaiseFlags are four-byte values with no presence flag.
            /// </summary>
            public UInt32                       RaiseFlags;

            /// <summary>
            /// Always 24 bytes: 16 for the ids plus 4 for Return and 4 for RaiseFlags.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    EncodeSize += 8; // parent Id
                    EncodeSize += 8; // object Id
                    EncodeSize += 4; // Return
                    EncodeSize += 4; // RaiseFlags
                    return EncodeSize;
                }
            }
           public ID3D10DEVICE1_SETEXCEPTIONMODE()
           {
           }
         }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE1_SETPREDICATION : DX10PayloadLoader.ApiLog
        {
            public UInt32  ParentId;
            public UInt32  ObjectId;
            /// <summary>
            /// Counted as an eight-byte pointer value even though the field holds 32 bits.
            /// </summary>
            public UInt32                       pPredicate;
            public UInt32                       PredicateValue;

            /// <summary>
            /// Always 28 bytes: 8 + 8 for the ids, 8 for the pPredicate pointer value and 4 for
            /// PredicateValue.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    EncodeSize += 8; // parent Id
                    EncodeSize += 8; // object Id
                    EncodeSize += 8;// pPredicate Pointer Value
                    EncodeSize += 4; // PredicateValue
                    return EncodeSize;
                }
            }
           public ID3D10DEVICE1_SETPREDICATION()
           {
           }
         }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE1_SETPRIVATEDATA : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32                       Return;
            public DX10PayloadLoader.GUID       guid;
            /// <summary>
            /// Adds four bytes as a plain value; the size does not grow by DataSize, because only
            /// the pData pointer value is counted, not the bytes it points to.
            /// </summary>
            public UInt32                       DataSize;
            /// <summary>
            /// A 64-bit pointer value, counted as eight bytes.
            /// </summary>
            public UInt64                       pData;

            /// <summary>
            /// Sum is 8 + 8 + 4 + 4 + 8 = 32 bytes plus DX10PayloadLoader.GUID.EncodeSize for guid.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    EncodeSize += 8; // parent Id
                    EncodeSize += 8; // object Id
                    EncodeSize += 4; // Return
                    EncodeSize += DX10PayloadLoader.GUID.EncodeSize; // guid
                    EncodeSize += 4; // DataSize
                    EncodeSize += 8;// pData Pointer Value
                    return EncodeSize;
                }
            }
           public ID3D10DEVICE1_SETPRIVATEDATA()
           {
           }
         }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE1_SETPRIVATEDATAINTERFACE : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32                       Return;
            public DX10PayloadLoader.GUID       guid;
            /// <summary>
            /// Pointer value counted as eight bytes; no payload behind it is sized.
            /// </summary>
            public UInt64                       pData;

            /// <summary>
            /// Sum is 8 + 8 + 4 + 8 = 28 bytes plus the GUID width, four bytes less than the
            /// SetPrivateData record because no DataSize is counted.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    EncodeSize += 8; // parent Id
                    EncodeSize += 8; // object Id
                    EncodeSize += 4; // Return
                    EncodeSize += DX10PayloadLoader.GUID.EncodeSize; // guid
                    EncodeSize += 8;// pData Pointer Value
                    return EncodeSize;
                }
            }
           public ID3D10DEVICE1_SETPRIVATEDATAINTERFACE()
           {
           }
         }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE1_SETTEXTFILTERSIZE : DX10PayloadLoader.ApiLog
        {
            public UInt32  ParentId;
            public UInt32  ObjectId;
            /// <summary>
            /// Width and Height each add four bytes with no presence flag.
            /// </summary>
            public UInt32                       Width;
            public UInt32                       Height;

            /// <summary>
            /// Always 24 bytes: the id header plus 4 + 4 for the two dimensions.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    EncodeSize += 8; // parent Id
                    EncodeSize += 8; // object Id
                    EncodeSize += 4; // Width
                    EncodeSize += 4; // Height
                    return EncodeSize;
                }
            }
           public ID3D10DEVICE1_SETTEXTFILTERSIZE()
           {
           }
         }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE1_SOGETTARGETS : DX10PayloadLoader.ApiLog
        {
            public UInt32  ParentId;
            public UInt32  ObjectId;
            /// <summary>
            /// NumBuffers sizes both optional arrays below: eight bytes per target and four bytes
            /// per offset.
            /// </summary>
            public UInt32                       NumBuffers;
            public Boolean                      bppSOTargetsPtr;
            /// <summary>
            /// Neither this array nor pOffsets is read by EncodeSize; their sizes come from
            /// NumBuffers and the two flags.
            /// </summary>
            public UInt32[]                     ppSOTargets;
            public Boolean                      bpOffsetsPtr;
            public UInt32[]                     pOffsets;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    {
                        UInt32 ArraySize = 0;
                        EncodeSize += 8; // parent Id
                        EncodeSize += 8; // object Id
                        EncodeSize += 4; // NumBuffers
                        EncodeSize += 1; // ppSOTargetsPtr
                        // First optional block; ArraySize is set here and reassigned for the
                        // offsets block, so each block uses its own freshly computed count.
                        if (bppSOTargetsPtr)
                        {
                            // Cancels to NumBuffers for counts below 2^29, then each target adds
                            // eight bytes.
                            ArraySize = ((this.NumBuffers * 8 /* sizeof(REFIID) */) / 8); // # REFIID's 
                            EncodeSize += (ArraySize * 8);
                        }
                        
                        EncodeSize += 1; // bpOffsetsPtr
                        // Independent of the targets flag; the offsets can be counted with or
                        // without the targets.
                        if (bpOffsetsPtr)
                        {
                            // Worked example: NumBuffers = 2 with both flags set gives 8 + 8 + 4 +
                            // 1 + 16 + 1 + 8 = 46 bytes; with only bpOffsetsPtr set it gives 22 +
                            // 8 = 30.
                            ArraySize = ((this.NumBuffers * 4 /* sizeof(UINT) */) / 4); // # UINT's 
                            EncodeSize += (ArraySize * 4);
                        }
                        
                    }

                    return EncodeSize;
                }
            }
            public ID3D10DEVICE1_SOGETTARGETS()
            {
            }
        }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE1_SOSETTARGETS : DX10PayloadLoader.ApiLog
        {
            public UInt32  ParentId;
            public UInt32  ObjectId;
            /// <summary>
            /// Shared count for both optional arrays, always counted as four bytes.
            /// </summary>
            public UInt32                       NumBuffers;
            public Boolean                      bppSOTargetsPtr;
            public UInt32[]                     ppSOTargets;
            public Boolean                      bpOffsetsPtr;
            public UInt32[]                     pOffsets;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    {
                        UInt32 ArraySize = 0;
                        EncodeSize += 8; // parent Id
                        EncodeSize += 8; // object Id
                        EncodeSize += 4; // NumBuffers
                        EncodeSize += 1; // ppSOTargetsPtr
                        // Adds eight bytes per buffer only when the targets flag is set; the flag
                        // byte is counted either way.
                        if (bppSOTargetsPtr)
                        {
                            ArraySize = ((this.NumBuffers * 8 /* sizeof(REFIID) */) / 8); // # REFIID's 
                            EncodeSize += (ArraySize * 8);
                        }
                        
                        EncodeSize += 1; // bpOffsetsPtr
                        if (bpOffsetsPtr)
                        {
                            // Worked example: NumBuffers = 4 with both flags set gives 22 + 32 +
                            // 16 = 70 bytes; with only the targets flag set it gives 54, and with
                            // neither flag 22.
                            ArraySize = ((this.NumBuffers * 4 /* sizeof(UINT) */) / 4); // # UINT's 
                            EncodeSize += (ArraySize * 4);
                        }
                        
                    }

                    return EncodeSize;
                }
            }
            public ID3D10DEVICE1_SOSETTARGETS()
            {
            }
        }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE1_UPDATESUBRESOURCE : DX10PayloadLoader.ApiLog
        {
            public UInt32  ParentId;
            public UInt32  ObjectId;
            public UInt32                           pDstResource;
            public UInt32                           DstSubresource;
            /// <summary>
            /// Presence flag for the destination box; the box itself is only counted when this is
            /// true.
            /// </summary>
            public Boolean                          bpDstBoxPtr;
            public DX10PayloadLoader.D3D10_BOX      pDstBox;
            /// <summary>
            /// Counted as an eight-byte pointer value; the source bytes it refers to, sized by the
            /// pitches, are not part of EncodeSize.
            /// </summary>
            public UInt32                           pSrcData;
            public UInt32                           SrcRowPitch;
            public UInt32                           SrcDepthPitch;

            /// <summary>
            /// With bpDstBoxPtr clear the size is 8 + 8 + 8 + 4 + 1 + 8 + 4 + 4 = 45 bytes; with it
            /// set the size is 45 plus DX10PayloadLoader.D3D10_BOX.EncodeSize.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    {
                        EncodeSize += 8; // parent Id
                        EncodeSize += 8; // object Id
                        EncodeSize += 8; // pDstResource
                        EncodeSize += 4; // DstSubresource
                        EncodeSize += 1; // bpDstBoxPtr
                        // Only this branch varies the result; every other argument of the call is
                        // always counted.
                        if (bpDstBoxPtr)
                        {
                            EncodeSize += DX10PayloadLoader.D3D10_BOX.EncodeSize; // pDstBox

                        }
                        EncodeSize += 8;// pSrcData Pointer Value
                        EncodeSize += 4; // SrcRowPitch
                        EncodeSize += 4; // SrcDepthPitch
                        
                    }

                    return EncodeSize;
                }
            }
            public ID3D10DEVICE1_UPDATESUBRESOURCE()
            {
            }
        }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE1_VSGETCONSTANTBUFFERS : DX10PayloadLoader.ApiLog
        {
            public UInt32  ParentId;
            public UInt32  ObjectId;
            public UInt32                       StartSlot;
            public UInt32                       NumBuffers;
            /// <summary>
            /// One-byte flag; when true, eight bytes are added per buffer from NumBuffers.
            /// </summary>
            public Boolean                      bppConstantBuffersPtr;
            public UInt32[]                     ppConstantBuffers;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    {
                        UInt32 ArraySize = 0;
                        EncodeSize += 8; // parent Id
                        EncodeSize += 8; // object Id
                        EncodeSize += 4; // StartSlot
                        EncodeSize += 4; // NumBuffers
                        EncodeSize += 1; // ppConstantBuffersPtr
                        // Worked example: NumBuffers = 1 with the flag set gives 25 + 8 = 33
                        // bytes; with the flag clear it gives 25.
                        if (bppConstantBuffersPtr)
                        {
                            // The factor of eight cancels for counts below 2^29, so ArraySize
                            // equals NumBuffers.
                            ArraySize = ((this.NumBuffers * 8 /* sizeof(REFIID) */) / 8); // # REFIID's 
                            EncodeSize += (ArraySize * 8);
                        }
                        
                    }

                    return EncodeSize;
                }
            }
            public ID3D10DEVICE1_VSGETCONSTANTBUFFERS()
            {
            }
        }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE1_VSGETSAMPLERS : DX10PayloadLoader.ApiLog
        {
            public UInt32  ParentId;
            public UInt32  ObjectId;
            public UInt32                       StartSlot;
            public UInt32                       NumSamplers;
            /// <summary>
            /// Presence flag for ppSamplers; the array field below is not consulted by EncodeSize.
            /// </summary>
            public Boolean                      bppSamplersPtr;
            public UInt32[]                     ppSamplers;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    {
                        UInt32 ArraySize = 0;
                        EncodeSize += 8; // parent Id
                        EncodeSize += 8; // object Id
                        EncodeSize += 4; // StartSlot
                        EncodeSize += 4; // NumSamplers
                        EncodeSize += 1; // ppSamplersPtr
                        // Worked example: NumSamplers = 2 with the flag set gives 25 + 16 = 41
                        // bytes; with it clear the size is 25.
                        if (bppSamplersPtr)
                        {
                            ArraySize = ((this.NumSamplers * 8 /* sizeof(REFIID) */) / 8); // # REFIID's 
                            EncodeSize += (ArraySize * 8);
                        }
                        
                    }

                    return EncodeSize;
                }
            }
            public ID3D10DEVICE1_VSGETSAMPLERS()
            {
            }
        }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE1_VSGETSHADER : DX10PayloadLoader.ApiLog
        {
            public UInt32  ParentId;
            public UInt32  ObjectId;
            /// <summary>
            /// Always counted as an eight-byte pointer value.
            /// </summary>
            public UInt32                       ppVertexShader;

            /// <summary>
            /// Always 24 bytes: the id header plus eight for ppVertexShader.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    {
                        EncodeSize += 8; // parent Id
                        EncodeSize += 8; // object Id
                        EncodeSize += 8; // ppVertexShader
                        
                    }

                    return EncodeSize;
                }
            }
            public ID3D10DEVICE1_VSGETSHADER()
            {
            }
        }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE1_VSGETSHADERRESOURCES : DX10PayloadLoader.ApiLog
        {
            public UInt32  ParentId;
            public UInt32  ObjectId;
            public UInt32                       StartSlot;
            public UInt32                       NumViews;
            /// <summary>
            /// Presence flag for ppShaderResourceViews; the size follows NumViews, not this array's
            /// length.
            /// </summary>
            public Boolean                      bppShaderResourceViewsPtr;
            public UInt32[]                     ppShaderResourceViews;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    {
                        UInt32 ArraySize = 0;
                        EncodeSize += 8; // parent Id
                        EncodeSize += 8; // object Id
                        EncodeSize += 4; // StartSlot
                        EncodeSize += 4; // NumViews
                        EncodeSize += 1; // ppShaderResourceViewsPtr
                        // Worked example: NumViews = 5 with the flag set gives 25 + 5 * 8 = 65
                        // bytes; with the flag clear it gives 25.
                        if (bppShaderResourceViewsPtr)
                        {
                            ArraySize = ((this.NumViews * 8 /* sizeof(REFIID) */) / 8); // # REFIID's 
                            EncodeSize += (ArraySize * 8);
                        }
                        
                    }

                    return EncodeSize;
                }
            }
            public ID3D10DEVICE1_VSGETSHADERRESOURCES()
            {
            }
        }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE1_VSSETCONSTANTBUFFERS : DX10PayloadLoader.ApiLog
        {
            public UInt32  ParentId;
            public UInt32  ObjectId;
            public UInt32                       StartSlot;
            public UInt32                       NumBuffers;
            /// <summary>
            /// Flag for the constant buffer payload, sized from NumBuffers at eight bytes per
            /// buffer when true.
            /// </summary>
            public Boolean                      bppConstantBuffersPtr;
            public UInt32[]                     ppConstantBuffers;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    {
                        UInt32 ArraySize = 0;
                        EncodeSize += 8; // parent Id
                        EncodeSize += 8; // object Id
                        EncodeSize += 4; // StartSlot
                        EncodeSize += 4; // NumBuffers
                        EncodeSize += 1; // ppConstantBuffersPtr
                        // NumBuffers = 0 with the flag set still gives 25, the same as a cleared
                        // flag, because only the one flag byte is added.
                        if (bppConstantBuffersPtr)
                        {
                            ArraySize = ((this.NumBuffers * 8 /* sizeof(REFIID) */) / 8); // # REFIID's 
                            EncodeSize += (ArraySize * 8);
                        }
                        
                    }

                    return EncodeSize;
                }
            }
            public ID3D10DEVICE1_VSSETCONSTANTBUFFERS()
            {
            }
        }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE1_VSSETSAMPLERS : DX10PayloadLoader.ApiLog
        {
            public UInt32  ParentId;
            public UInt32  ObjectId;
            public UInt32                       StartSlot;
            public UInt32                       NumSamplers;
            /// <summary>
            /// Presence flag for ppSamplers, one byte always and eight more per counted sampler
            /// when true.
            /// </summary>
            public Boolean                      bppSamplersPtr;
            public UInt32[]                     ppSamplers;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    {
                        UInt32 ArraySize = 0;
                        EncodeSize += 8; // parent Id
                        EncodeSize += 8; // object Id
                        EncodeSize += 4; // StartSlot
                        EncodeSize += 4; // NumSamplers
                        EncodeSize += 1; // ppSamplersPtr
                        // Worked example: NumSamplers = 4 with the flag set gives 25 + 32 = 57
                        // bytes.
                        if (bppSamplersPtr)
                        {
                            ArraySize = ((this.NumSamplers * 8 /* sizeof(REFIID) */) / 8); // # REFIID's 
                            EncodeSize += (ArraySize * 8);
                        }
                        
                    }

                    return EncodeSize;
                }
            }
            public ID3D10DEVICE1_VSSETSAMPLERS()
            {
            }
        }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE1_VSSETSHADER : DX10PayloadLoader.ApiLog
        {
            public UInt32  ParentId;
            public UInt32  ObjectId;
            /// <summary>
            /// Counted as an eight-byte pointer value with no flag.
            /// </summary>
            public UInt32                       pVertexShader;

            /// <summary>
            /// Always 24 bytes: 16 for the ids and 8 for pVertexShader.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    {
                        EncodeSize += 8; // parent Id
                        EncodeSize += 8; // object Id
                        EncodeSize += 8; // pVertexShader
                        
                    }

                    return EncodeSize;
                }
            }
            public ID3D10DEVICE1_VSSETSHADER()
            {
            }
        }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE1_VSSETSHADERRESOURCES : DX10PayloadLoader.ApiLog
        {
            public UInt32  ParentId;
            public UInt32  ObjectId;
            public UInt32                       StartSlot;
            public UInt32                       NumViews;
            /// <summary>
            /// Presence flag for ppShaderResourceViews; when true each view counted by NumViews
            /// adds eight bytes.
            /// </summary>
            public Boolean                      bppShaderResourceViewsPtr;
            public UInt32[]                     ppShaderResourceViews;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    {
                        UInt32 ArraySize = 0;
                        EncodeSize += 8; // parent Id
                        EncodeSize += 8; // object Id
                        EncodeSize += 4; // StartSlot
                        EncodeSize += 4; // NumViews
                        EncodeSize += 1; // ppShaderResourceViewsPtr
                        // Worked example: NumViews = 8 with the flag set gives 25 + 64 = 89 bytes;
                        // with the flag clear the result is 25.
                        if (bppShaderResourceViewsPtr)
                        {
                            ArraySize = ((this.NumViews * 8 /* sizeof(REFIID) */) / 8); // # REFIID's 
                            EncodeSize += (ArraySize * 8);
                        }
                        
                    }

                    return EncodeSize;
                }
            }
            public ID3D10DEVICE1_VSSETSHADERRESOURCES()
            {
            }
        }

        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICECHILD_ADDREF : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            /// <summary>
            /// Return adds four bytes and has no presence flag.
            /// </summary>
            public UInt32                       Return;

            /// <summary>
            /// Always 20 bytes: the 16-byte id header plus four for Return.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    EncodeSize += 8; // parent Id
                    EncodeSize += 8; // object Id
                    EncodeSize += 4; // Return
                    return EncodeSize;
                }
            }
           public ID3D10DEVICECHILD_ADDREF()
           {
           }
         }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICECHILD_GETDEVICE : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            /// <summary>
            /// Counted as an eight-byte pointer value.
            /// </summary>
            public UInt32                       ppDevice;

            /// <summary>
            /// Always 24 bytes: the id header plus eight for the ppDevice pointer value.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    EncodeSize += 8; // parent Id
                    EncodeSize += 8; // object Id
                    EncodeSize += 8;// ppDevice Pointer Value
                    return EncodeSize;
                }
            }
           public ID3D10DEVICECHILD_GETDEVICE()
           {
           }
         }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICECHILD_GETPRIVATEDATA : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32                       Return;
            public DX10PayloadLoader.GUID       guid;
            /// <summary>
            /// Both pDataSize and pData are 64-bit pointer values, each counted as eight bytes; the
            /// data they point to is not sized.
            /// </summary>
            public UInt64                       pDataSize;
            public UInt64                       pData;

            /// <summary>
            /// Sum is 8 + 8 + 4 + 8 + 8 = 36 bytes plus DX10PayloadLoader.GUID.EncodeSize for guid.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    EncodeSize += 8; // parent Id
                    EncodeSize += 8; // object Id
                    EncodeSize += 4; // Return
                    EncodeSize += DX10PayloadLoader.GUID.EncodeSize; // guid
                    EncodeSize += 8;// pDataSize Pointer Value
                    EncodeSize += 8;// pData Pointer Value
                    return EncodeSize;
                }
            }
           public ID3D10DEVICECHILD_GETPRIVATEDATA()
           {
           }
         }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICECHILD_QUERYINTERFACE : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32                       Return;
            /// <summary>
            /// Always counted, through the GUID type's own encoded width.
            /// </summary>
            public DX10PayloadLoader.GUID       riid;
            public UInt32                       ppvObject;

            /// <summary>
            /// Sum is 28 bytes plus the GUID width, matching the device QueryInterface record
            /// above.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    EncodeSize += 8; // parent Id
                    EncodeSize += 8; // object Id
                    EncodeSize += 4; // Return
                    EncodeSize += DX10PayloadLoader.GUID.EncodeSize; // riid
                    EncodeSize += 8;// ppvObject Pointer Value
                    return EncodeSize;
                }
            }
           public ID3D10DEVICECHILD_QUERYINTERFACE()
           {
           }
         }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICECHILD_RELEASE : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32                       Return;

            /// <summary>
            /// Always 20 bytes: the ids plus four for Return.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    EncodeSize += 8; // parent Id
                    EncodeSize += 8; // object Id
                    EncodeSize += 4; // Return
                    return EncodeSize;
                }
            }
           public ID3D10DEVICECHILD_RELEASE()
           {
           }
         }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICECHILD_SETPRIVATEDATA : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32                       Return;
            public DX10PayloadLoader.GUID       guid;
            /// <summary>
            /// Four bytes as a plain value; it does not scale the size, since only the pData
            /// pointer value follows.
            /// </summary>
            public UInt32                       DataSize;
            public UInt64                       pData;

            /// <summary>
            /// Sum is 32 bytes plus the GUID width: 8 + 8 + 4 + 4 + 8 and the guid.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    EncodeSize += 8; // parent Id
                    EncodeSize += 8; // object Id
                    EncodeSize += 4; // Return
                    EncodeSize += DX10PayloadLoader.GUID.EncodeSize; // guid
                    EncodeSize += 4; // DataSize
                    EncodeSize += 8;// pData Pointer Value
                    return EncodeSize;
                }
            }
           public ID3D10DEVICECHILD_SETPRIVATEDATA()
           {
           }
         }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICECHILD_SETPRIVATEDATAINTERFACE : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32                       Return;
            public DX10PayloadLoader.GUID       guid;
            public UInt64                       pData;

            /// <summary>
            /// Sum is 28 bytes plus the GUID width, with no DataSize field counted.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    EncodeSize += 8; // parent Id
                    EncodeSize += 8; // object Id
                    EncodeSize += 4; // Return
                    EncodeSize += DX10PayloadLoader.GUID.EncodeSize; // guid
                    EncodeSize += 8;// pData Pointer Value
                    return EncodeSize;
                }
            }
           public ID3D10DEVICECHILD_SETPRIVATEDATAINTERFACE()
           {
           }
         }

        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE_ADDREF : DX10PayloadLoader.ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32                       Return;

            /// <summary>
            /// Always 20 bytes: the 16-byte id header plus four for Return.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    EncodeSize += 8; // parent Id
                    EncodeSize += 8; // object Id
                    EncodeSize += 4; // Return
                    return EncodeSize;
                }
            }
           public ID3D10DEVICE_ADDREF()
           {
           }
         }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE_CHECKCOUNTER : DX10PayloadLoader.ApiLog
        {
            public UInt32  ParentId;
            public UInt32  ObjectId;
            public UInt32                           Return;
            /// <summary>
            /// Each optional argument of this call has its own one-byte presence flag, seven flags
            /// in all, so the size with every flag clear is 20 + 7 = 27 bytes.
            /// </summary>
            public Boolean                          bpDescPtr;
            public DX10PayloadLoader.D3D10_COUNTER_DESC pDesc;
            public Boolean                          bpTypePtr;
            /// <summary>
            /// Counted as four bytes when bpTypePtr is set.
            /// </summary>
            public DX10PayloadLoader.D3D10_COUNTER_TYPE pType;
            public Boolean                          bpActiveCountersPtr;
            public UInt32                           pActiveCounters;
            public Boolean                          bpNameLengthPtr;
            /// <summary>
            /// Supplies the character count for szName, but only when bpNameLengthPtr is also set.
            /// </summary>
            public UInt32                           pNameLength;
            public Boolean                          bszNamePtr;
            /// <summary>
            /// Not read by EncodeSize; the name's width comes from pNameLength, one byte per
            /// character.
            /// </summary>
            public char[]                           szName;
            public Boolean                          bpUnitsLengthPtr;
            public UInt32                           pUnitsLength;
            public Boolean                          bszUnitsPtr;
            public char[]                           szUnits;
            public Boolean                          bpDescriptionLengthPtr;
            public UInt32                           pDescriptionLength;
            public Boolean                          bszDescriptionPtr;
            public char[]                           szDescription;

            /// <summary>
            /// Recomputed from the flags and the three length fields each time it is read; the char
            /// arrays themselves are never measured.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    {
                        // Holds the byte width of one string at a time and is overwritten for each
                        // of the three strings.
                        UInt32 PropSize = 0;
                        EncodeSize += 8; // parent Id
                        EncodeSize += 8; // object Id
                        EncodeSize += 4; // Return
                        EncodeSize += 1; // bpDescPtr
                        if (bpDescPtr)
                        {
                            // The counter description is sized by the type-level
                            // D3D10_COUNTER_DESC.EncodeSize and added only when its flag is set.
                            EncodeSize += DX10PayloadLoader.D3D10_COUNTER_DESC.EncodeSize; // pDesc

                        }
                        EncodeSize += 1; // bpTypePtr
                        if (bpTypePtr)
                        {
                            EncodeSize += 4; // pType

                        }
                        EncodeSize += 1; // bpActiveCountersPtr
                        if (bpActiveCountersPtr)
                        {
                            EncodeSize += 4; // pActiveCounters

                        }
                        EncodeSize += 1; // bpNameLengthPtr
                        if (bpNameLengthPtr)
                        {
                            // The length value is counted here only when its flag is set, and the
                            // same flag also decides whether the name characters below are
                            // counted.
                            EncodeSize += 4; // pNameLength

                        }
                        EncodeSize += 1; // bszNamePtr
                        if (bszNamePtr)
                        {
                            // When bpNameLengthPtr is clear the name counts as zero characters, so
                            // only the flag byte is added. Example: pNameLength = 5 with both name
                            // flags set adds 4 + 5 bytes plus the two flag bytes.
                            PropSize = ((this.bpNameLengthPtr ? this.pNameLength : 0) * 1 /* sizeof(CHAR) */) / 1; // # CHAR's 
                            EncodeSize += PropSize;
                        }
                        
                        EncodeSize += 1; // bpUnitsLengthPtr
                        if (bpUnitsLengthPtr)
                        {
                            EncodeSize += 4; // pUnitsLength

                        }
                        EncodeSize += 1; // bszUnitsPtr
                        if (bszUnitsPtr)
                        {
                            // Uses pUnitsLength only when bpUnitsLengthPtr is set; otherwise the
                            // units string contributes no bytes beyond its flag.
                            PropSize = ((this.bpUnitsLengthPtr ? this.pUnitsLength : 0) * 1 /* sizeof(CHAR) */) / 1; // # CHAR's 
                            EncodeSize += PropSize;
                        }
                        
                        EncodeSize += 1; // bpDescriptionLengthPtr
                        if (bpDescriptionLengthPtr)
                        {
                            EncodeSize += 4; // pDescriptionLength

                        }
                        EncodeSize += 1; // bszDescriptionPtr
                        if (bszDescriptionPtr)
                        {
                            // Worked example: all flags set, pNameLength = 5, pUnitsLength = 3 and
                            // pDescriptionLength = 10 give 27 + D3D10_COUNTER_DESC.EncodeSize + 5
                            // * 4 + 18 = 65 bytes plus the description struct width.
                            PropSize = ((this.bpDescriptionLengthPtr ? this.pDescriptionLength : 0) * 1 /* sizeof(CHAR) */) / 1; // # CHAR's 
                            EncodeSize += PropSize;
                        }
                        
                    }

                    return EncodeSize;
                }
            }
            public ID3D10DEVICE_CHECKCOUNTER()
            {
            }
        }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE_CHECKCOUNTERINFO : DX10PayloadLoader.ApiLog
        {
            public UInt32  ParentId;
            public UInt32  ObjectId;
            public Boolean                              bpCounterInfoPtr;
            /// <summary>
            /// Counted through D3D10_COUNTER_INFO.EncodeSize when bpCounterInfoPtr is set.
            /// </summary>
            public DX10PayloadLoader.D3D10_COUNTER_INFO pCounterInfo;

            /// <summary>
            /// With the flag clear the size is 8 + 8 + 1 = 17 bytes; with it set, 17 plus the
            /// D3D10_COUNTER_INFO width.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    {
                        EncodeSize += 8; // parent Id
                        EncodeSize += 8; // object Id
                        EncodeSize += 1; // bpCounterInfoPtr
                        if (bpCounterInfoPtr)
                        {
                            EncodeSize += DX10PayloadLoader.D3D10_COUNTER_INFO.EncodeSize; // pCounterInfo

                        }
                        
                    }

                    return EncodeSize;
                }
            }
            public ID3D10DEVICE_CHECKCOUNTERINFO()
            {
            }
        }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE_CHECKFORMATSUPPORT : DX10PayloadLoader.ApiLog
        {
            public UInt32  ParentId;
            public UInt32  ObjectId;
            public UInt32                   Return;
            public DX10PayloadLoader.DXGI_FORMAT Format;
            /// <summary>
            /// Guards the four-byte pFormatSupport output value.
            /// </summary>
            public Boolean                  bpFormatSupportPtr;
            public UInt32                   pFormatSupport;

            /// <summary>
            /// With the flag clear the size is 8 + 8 + 4 + 4 + 1 = 25 bytes; with it set, 29.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    {
                        EncodeSize += 8; // parent Id
                        EncodeSize += 8; // object Id
                        EncodeSize += 4; // Return
                        EncodeSize += 4; // Format
                        EncodeSize += 1; // bpFormatSupportPtr
                        if (bpFormatSupportPtr)
                        {
                            EncodeSize += 4; // pFormatSupport

                        }
                        
                    }

                    return EncodeSize;
                }
            }
            public ID3D10DEVICE_CHECKFORMATSUPPORT()
            {
            }
        }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE_CHECKMULTISAMPLEQUALITYLEVELS : DX10PayloadLoader.ApiLog
        {
            public UInt32  ParentId;
            public UInt32  ObjectId;
            public UInt32                   Return;
            public DX10PayloadLoader.DXGI_FORMAT Format;
            public UInt32                   SampleCount;
            /// <summary>
            /// Guards the four-byte pNumQualityLevels output value.
            /// </summary>
            public Boolean                  bpNumQualityLevelsPtr;
            public UInt32                   pNumQualityLevels;

            /// <summary>
            /// With the flag clear the size is 8 + 8 + 4 + 4 + 4 + 1 = 29 bytes; with it set, 33.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    {
                        EncodeSize += 8; // parent Id
                        EncodeSize += 8; // object Id
                        EncodeSize += 4; // Return
                        EncodeSize += 4; // Format
                        EncodeSize += 4; // SampleCount
                        EncodeSize += 1; // bpNumQualityLevelsPtr
                        if (bpNumQualityLevelsPtr)
                        {
                            EncodeSize += 4; // pNumQualityLevels

                        }
                        
                    }

                    return EncodeSize;
                }
            }
            public ID3D10DEVICE_CHECKMULTISAMPLEQUALITYLEVELS()
            {
            }
        }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE_CLEARDEPTHSTENCILVIEW : DX10PayloadLoader.ApiLog
        {
            public UInt32  ParentId;
            public UInt32  ObjectId;
            public UInt32                           pDepthStencilView;
            public UInt32                           ClearFlags;
            /// <summary>
            /// Depth is counted as four bytes and Stencil as a single byte.
            /// </summary>
            public Single                           Depth;
            public Byte                             Stencil;

            /// <summary>
            /// Always 33 bytes: 8 + 8 for the ids, 8 for the view pointer value, 4 for ClearFlags,
            /// 4 for Depth and 1 for Stencil.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    {
                        EncodeSize += 8; // parent Id
                        EncodeSize += 8; // object Id
                        EncodeSize += 8; // pDepthStencilView
                        EncodeSize += 4; // ClearFlags
                        EncodeSize += 4; // Depth value
                        EncodeSize += 1; // Stencil value
                    }

                    return EncodeSize;
                }
            }
            public ID3D10DEVICE_CLEARDEPTHSTENCILVIEW()
            {
            }
        }
        
        /// <summary>
        /// API call log managed wrapper. 
        /// </summary>
        public class ID3D10DEVICE_CLEARRENDERTARGETVIEW : DX10PayloadLoader.ApiLog
        {
            public UInt32  ParentId;
            public UInt32  ObjectId;
            public UInt32                           pRenderTargetView;
            /// <summary>
            /// Presence flag for the colour; when true exactly four floats are counted.
            /// </summary>
            public Boolean                          bColorRGBAPtr;
            /// <summary>
            /// Its length is not read; EncodeSize always assumes four elements when the flag is
            /// set.
            /// </summary>
            public Single[]                         ColorRGBA;

            /// <summary>
            /// With the flag clear the size is 8 + 8 + 8 + 1 = 25 bytes; with it set, 25 + 4 * 4 =
            /// 41 bytes.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 EncodeSize = 0;
                    UInt32 ArraySize = 0;
                    {
                        // The element count is a fixed four rather than ColorRGBA.Length, so an
                        // array of any other length does not change the size.
                        ArraySize = 4; // count of Floats in array: ColorRGBA
                        EncodeSize += 8; // parent Id
                        EncodeSize += 8; // object Id
                        EncodeSize += 8;// pRenderTargetView Pointer Value
                        EncodeSize += 1; // bColorRGBAPtr
                        if (bColorRGBAPtr)
                        {
                            EncodeSize += ( ArraySize * sizeof(Single) );

                        }
                    }

                    return EncodeSize;
                }
            }
            public ID3D10DEVICE_CLEARRENDERTARGETVIEW()
            {
            }
        }
        #endregion
    }
}
