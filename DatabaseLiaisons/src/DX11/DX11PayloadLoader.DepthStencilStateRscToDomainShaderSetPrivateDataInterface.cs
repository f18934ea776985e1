using System;

namespace Database.Liaisons.DX11
{
    public partial class DX11PayloadLoader
    {
        #region resources

        ///<summary>Resource to store the D3D11 Depth Stencil State</summary>
        public class ID3D11DepthStencilStateRsc : Resource
        {
            ///<summary>Pointer ID for the D3D11 Depth Stencil State</summary>
            public UInt64 Pointer;
            ///<summary>The parent pointer of the ID3D11Device that created this resource</summary>
            public uint ParentID;
            ///<summary>The Depth Stencil State description</summary>
            public D3D11_DEPTH_STENCIL_DESC ResDesc;
            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    // Sums a fixed layout: Pointer and ParentID take 8 bytes each whatever their
                    // in-memory width, then a whole D3D11_DEPTH_STENCIL_DESC, so the result never
                    // depends on the loaded values.
                    uint uiSize = 0;
                    uiSize += 8;  // Pointer
                    uiSize += 8;  // ParentID
                    // The description is counted in full here, with no presence flag in front of
                    // it, unlike the CreateDepthStencilState call record where the description is
                    // optional.
                    uiSize += D3D11_DEPTH_STENCIL_DESC.EncodeSize;  // ResDesc
                    return uiSize;
                }
            }
        }

        ///<summary>Resource to store the D3D11 Depth Stencil View</summary>
        public class ID3D11DepthStencilViewRsc : Resource
        {
            ///<summary> Pointer ID for the D3D11 Depth Stencil View</summary>
            public UInt64 Pointer;
            ///<summary>The parent pointer of the ID3D11Device that created this resource</summary>
            public uint ParentID;
            ///<summary>The interface ID for the D3D11 Buffer, Texture1D, Texture2D, or Texture3D that is bound to the D3D11DepthStencilView</summary>
            public uint ResourceID;
            ///<summary>The Depth Stencil View description</summary>
            public D3D11_DEPTH_STENCIL_VIEW_DESC ViewDesc;
            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    // The size is fixed: 8 + 8 + 8 plus one D3D11_DEPTH_STENCIL_VIEW_DESC, with
                    // ResourceID taking 8 bytes even though the field is a uint.
                    uint uiSize = 0;
                    uiSize += 8;    // Pointer
                    uiSize += 8;    // ParentID
                    uiSize += 8;      // ResourceID
                    uiSize += ViewDesc.EncodeSize;    // ViewDesc
                    return uiSize;
                }
            }
        }

        ///<summary>Resource to store the D3D11 Device Context</summary>
        public partial class ID3D11DeviceContext1Rsc : Resource
        {
            ///<summary>Pointer ID for the D3D11 Device Context</summary>
            public UInt64 Pointer;
            ///<summary>The parent pointer of the ID3D11Device that created this resource</summary>
            public uint ParentID;
            ///<summary>The type of context this is (ie. Deferred or Immediate)</summary>
            public D3D11_DEVICE_CONTEXT_TYPE ContextType;
            /// <summary>
            /// Creation flags, must be UINT (0)
            /// </summary>
            public uint ContextFlags;
        }
        #endregion // End resources

        #region D3D11

        /// <summary>
        /// Record of one CreateCounter call. Each b...Ptr flag stands for whether the matching
        /// pointer argument was non-null, and the described structure is only counted when that
        /// flag is set.
        /// </summary>
        public class ID3D11DEVICE_CREATECOUNTER : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Device</summary>
            public uint ObjectId;
            ///<summary> Return value, must be HRESULT</summary>
            public uint Return;
            ///<summary> Requested counter information, refer to D3D11_COUNTER_DESC</summary>
            public bool bpCounterDescPtr;
            /// <summary>
            /// Meaningful only when bpCounterDescPtr is true; otherwise it is left out of the
            /// encoded size.
            /// </summary>
            public D3D11_COUNTER_DESC pCounterDesc;
            ///<summary> Created counter references, refer to ID3D11Counter</summary>
            public uint ppCounter;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    // Layout: ParentID 8, ObjectID 8, Return 4, flag 1, optional description,
                    // ppCounter 8. Without the description this comes to 29 bytes.
                    uint uiSize = 0;
                    uiSize += 8;  // ParentID
                    uiSize += 8;  // ObjectID
                    uiSize += 4;  // Return
                    uiSize += 1;  // bpCounterDescPtr
                    // The one-byte flag is always counted, and the description only when it is
                    // set, so a reader has to read the flag before it knows whether a description
                    // follows.
                    if (bpCounterDescPtr)
                    {
                        uiSize += D3D11_COUNTER_DESC.EncodeSize; // pCounterDesc
                    }
                    uiSize += 8;  // ppCounter

                    return uiSize;
                }
            }
        };

        /// <summary>
        /// Record of one CreateDeferredContext call. Every field has a fixed width, so the size is
        /// always 8 + 8 + 4 + 4 + 8 = 32 bytes.
        /// </summary>
        public class ID3D11DEVICE_CREATEDEFERREDCONTEXT : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Device</summary>
            public uint ObjectId;
            ///<summary> Return value, must be HRESULT</summary>
            public uint Return;
            ///<summary> Context creation flags</summary>
            public uint ContextFlags;
            ///<summary> Created deferred context references, refer to ID3D11DeviceContext</summary>
            public uint ppDeferredContext;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint uiSize = 0;
                    uiSize += 8;  // ParentID
                    uiSize += 8;  // ObjectID
                    uiSize += 4;  // Return
                    uiSize += 4;  // ContextFlags
                    uiSize += 8;  // ppDeferredContext

                    return uiSize;
                }
            }
        };

        /// <summary>
        /// Record of one CreateDepthStencilState call, with an optional depth-stencil description
        /// guarded by its presence flag.
        /// </summary>
        public class ID3D11DEVICE_CREATEDEPTHSTENCILSTATE : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Device Context</summary>
            public uint ObjectId;
            ///<summary> Return value, must be HRESULT</summary>
            public uint Return;
            ///<summary> Requested depth stencil state, refer to D3D11_DEPTH_STENCIL_DESC</summary>
            public bool bpDepthStencilDescPtr;
            /// <summary>
            /// Meaningful only when bpDepthStencilDescPtr is true.
            /// </summary>
            public D3D11_DEPTH_STENCIL_DESC pDepthStencilDesc;
            ///<summary> Created depth stencil state, refer to ID3D11DepthStencilState</summary>
            public uint ppDepthStencilState;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    // With the description absent this comes to 8 + 8 + 4 + 1 + 8 = 29 bytes; when
                    // it is present, D3D11_DEPTH_STENCIL_DESC.EncodeSize is added on top of that.
                    uint uiSize = 0;
                    uiSize += 8;  // ParentID
                    uiSize += 8;  // ObjectID
                    uiSize += 4;  // Return
                    uiSize += 1;  // bpDepthStencilDescPtr
                    if (bpDepthStencilDescPtr)
                    {
                        uiSize += D3D11_DEPTH_STENCIL_DESC.EncodeSize; // pDepthStencilDesc
                    }
                    uiSize += 8;  // ppDepthStencilState

                    return uiSize;
                }
            }
        };

        /// <summary>
        /// Record of one CreateDepthStencilView call. The resource handle is always counted, while
        /// the view description is counted only when it was supplied.
        /// </summary>
        public class ID3D11DEVICE_CREATEDEPTHSTENCILVIEW : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Device Context</summary>
            public uint ObjectId;
            ///<summary> Return value, must be HRESULT</summary>
            public uint Return;
            ///<summary> A buffer, Texture1D, Texture2D, or Texture3D surface that represents a depth-stencil buffer.</summary>
            public uint pResource;
            ///<summary> Pointer to a D3D11_DEPTH_STENCIL_VIEW_DESC structure that describes the depth stencil description.</summary>
            public bool bpDescPtr;
            /// <summary>
            /// Meaningful only when bpDescPtr is true.
            /// </summary>
            public D3D11_DEPTH_STENCIL_VIEW_DESC pDesc;
            ///<summary> Created depth stencil view references. If this value is null, the method validates the other input parameters. Refer to ID3D11DepthStencilView</summary>
            public uint ppDepthStencilView;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    // The base size is 8 + 8 + 4 + 8 + 1 + 8 = 37 bytes; the view description is
                    // added on top when present.
                    uint uiSize = 0;
                    uiSize += 8;  // ParentID
                    uiSize += 8;  // ObjectID
                    uiSize += 4;  // Return
                    // pResource is a uint in memory but is counted as 8 bytes in the encoding.
                    uiSize += 8;  // pResource
                    uiSize += 1;  // bpDescPtr
                    if (bpDescPtr)
                    {
                        uiSize += pDesc.EncodeSize;  // pDesc
                    }
                    uiSize += 8;  // ppDepthStencilView

                    return uiSize;
                }
            }
        };

        /// <summary>
        /// Record of one CreateDomainShader call, which carries the raw shader bytecode inline when
        /// it is present.
        /// </summary>
        public class ID3D11DEVICE_CREATEDOMAINSHADER : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Device Context</summary>
            public uint ObjectId;
            ///<summary> Return value, must be HRESULT</summary>
            public uint Return;
            ///<summary> Size of the shader bytecode pointer</summary>
            public UInt64 BytecodeLength;
            ///<summary> Flag that indicates if there is any bytecode</summary>
            public bool bpShaderBytecodePtr;
            ///<summary> Pointer to the compiled shader</summary>
            public byte[] pShaderBytecode;
            ///<summary> Pointer to a class linkage interface</summary>
            public uint pClassLinkage;
            ///<summary> Created domain shader references, refer to ID3D11DomainShader</summary>
            public uint ppDomainShader;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    // Whenever bytecode is present, its byte count is taken from BytecodeLength
                    // and not from pShaderBytecode.Length, so the two have to agree for the size
                    // to match what is actually written.
                    uint uiSize = 0;
                    uint missing = 0;

                    uiSize += 8;  // ParentID
                    uiSize += 8;  // ObjectID
                    uiSize += 4;  // Return
                    uiSize += 8;  // BytecodeLength
                    uiSize += 1;  // bpShaderBytecodePtr
                    // If bpShaderBytecodePtr is false, the bytecode contributes nothing, even when
                    // BytecodeLength is non-zero.
                    if (bpShaderBytecodePtr)
                    {
                        // Dividing by 1 leaves the value unchanged, since each element is one
                        // byte. The cast to uint keeps only the low 32 bits of the 64-bit length.
                        // For example, 1200 bytes of bytecode makes the total 8+8+4+8+1+1200+8+8 =
                        // 1245.
                        missing = ((uint)BytecodeLength / 1);
                        // The addition is unchecked uint arithmetic, so a very large length wraps
                        // around instead of raising an error.
                        uiSize += missing;  // ShaderBytecode
                    }
                    uiSize += 8;  // pClassLinkage
                    uiSize += 8;  // ppDomainShader

                    return uiSize;
                }
            }
        };

        /// <summary>
        /// Record of one CreateGeometryShader call. Its layout and size rules are the same as those
        /// of the domain shader record.
        /// </summary>
        public class ID3D11DEVICE_CREATEGEOMETRYSHADER : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Device Context</summary>
            public uint ObjectId;
            ///<summary> Return value, must be HRESULT</summary>
            public uint Return;
            ///<summary> Shader bytecode length, must be size_t</summary>
            public UInt64 BytecodeLength;
            ///<summary> Flag that indicates if there is any bytecode</summary>
            public bool bpShaderBytecodePtr;
            ///<summary> Pointer to the compiled shader</summary>
            public byte[] pShaderBytecode;
            ///<summary> Pointer to a class linkage interface</summary>
            public uint pClassLinkage;
            ///<summary> Created geometry shader references, refer to ID3D11GeometryShader</summary>
            public uint ppGeometryShader;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    // The size is 45 bytes plus BytecodeLength when bytecode is present, or 45
                    // bytes alone when it is not.
                    uint uiSize = 0;
                    uint missing = 0;
                    uiSize += 8;  // ParentID
                    uiSize += 8;  // ObjectID
                    uiSize += 4;  // Return
                    uiSize += 8;  // BytecodeLength
                    uiSize += 1;  // bpShaderBytecodePtr
                    if (bpShaderBytecodePtr)
                    {
                        // The uint cast keeps only the low 32 bits of BytecodeLength, and the
                        // division by 1 has no effect.
                        missing = (uint)BytecodeLength / 1;
                        uiSize += missing;  // ShaderBytecode
                    }
                    uiSize += 8;  // pClassLinkage
                    uiSize += 8;  // ppGeometryShader

                    return uiSize;
                }
            }
        };

        /// <summary>
        /// Record of one CreateGeometryShaderWithStreamOutput call, with three optional blocks:
        /// bytecode, stream-output declarations and buffer strides.
        /// </summary>
        public class ID3D11DEVICE_CREATEGEOMETRYSHADERWITHSTREAMOUTPUT : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Device Context</summary>
            public uint ObjectId;
            ///<summary> Return value, must be HRESULT</summary>
            public uint Return;
            ///<summary> Size of the shader bytecode pointer</summary>
            public UInt64 BytecodeLength;
            ///<summary> Flag that indicates if there is any bytecode</summary>
            public bool bpShaderBytecodePtr;
            ///<summary> Pointer to the compiled shader</summary>
            public byte[] pShaderBytecode;
            ///<summary> The number of entries in the stream output declaration array (ranges from 0 to D3D11_SO_STREAM_COUNT * D3D11_SO_OUTPUT_COMPONENT_COUNT)</summary>
            public uint NumEntries;
            ///<summary> Flag that indicates if there is a declaration array</summary>
            public bool bpSODeclarationPtr;
            /// <summary>
            /// Holds NumEntries entries, and is meaningful only when bpSODeclarationPtr is true.
            /// </summary>
            public D3D11_SO_DECLARATION_ENTRY[] pSODeclaration; // in []
            ///<summary> Flag that indicates if there are output buffers</summary>
            public bool bpBufferStridesPtr;
            ///<summary> Pointer to an array of stride values; one stride value for each buffer that will be used for streaming output (as defined by the pSODeclaration parameter) </summary>
            public uint pBufferStrides;
            ///<summary> The number of strides (or buffers) in pBufferStride.</summary>
            public uint NumStrides;
            ///<summary> Index number of the stream to be sent to the rasterizer stage</summary>
            public uint RasterizedStream;
            ///<summary> Pointer to a class linkage interface</summary>
            public uint pClassLinkage;
            ///<summary> Created geometry shader references, refer to ID3D11GeometryShader</summary>
            public uint ppGeometryShader;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    // The fixed part is 8+8+4+8+1 +4+1 +1 +4+4+8+8 = 59 bytes. The three optional
                    // parts are added in field order, and that order has to follow the order in
                    // which the record is written.
                    uint uiSize = 0;
                    uint missing = 0;
                    uiSize += 8;  // ParentID
                    uiSize += 8;  // ObjectID
                    uiSize += 4;  // Return
                    uiSize += 8;  // BytecodeLength
                    uiSize += 1;  // bpShaderBytecodePtr
                    if (bpShaderBytecodePtr)
                    {
                        missing = (uint)BytecodeLength / 1;
                        uiSize += missing;  // ShaderBytecode
                    }
                    uiSize += 4;  // NumEntries
                    uiSize += 1;  // bpSODeclarationPtr
                    // The declaration array is counted only when its flag is set. Its length comes
                    // from NumEntries and not from pSODeclaration.Length.
                    if (bpSODeclarationPtr)
                    {
                        // Multiplying by the entry size and then dividing by it gives back
                        // NumEntries, unless the product overflows uint. Example: 3 entries add 3
                        // * D3D11_SO_DECLARATION_ENTRY.EncodeSize bytes.
                        missing = ((D3D11_SO_DECLARATION_ENTRY.EncodeSize * NumEntries) / D3D11_SO_DECLARATION_ENTRY.EncodeSize);
                        uiSize += missing * D3D11_SO_DECLARATION_ENTRY.EncodeSize; // pSODeclaration
                    }
                    uiSize += 1;  // bpBufferStridesPtr
                    // A single 4-byte value is counted for the strides, not NumStrides values,
                    // because pBufferStrides is stored as one uint.
                    if (bpBufferStridesPtr)
                    {
                        uiSize += 4;  // pBufferStrides
                    }
                    uiSize += 4;  // NumStrides
                    uiSize += 4;  // RasterizedStream
                    uiSize += 8;  // ClassLinkage
                    uiSize += 8;  // ppGeometryShader

                    return uiSize;
                }
            }
        };

        /// <summary>
        /// Record of one CreateHullShader call. It uses the same bytecode-bearing layout as the
        /// other shader creation records: 45 bytes plus the bytecode length.
        /// </summary>
        public class ID3D11DEVICE_CREATEHULLSHADER : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Device Context</summary>
            public uint ObjectId;
            ///<summary> Return value, must be HRESULT</summary>
            public uint Return;
            ///<summary> Size of the shader bytecode pointer</summary>
            public UInt64 BytecodeLength;
            ///<summary> Flag that indicates if there is any bytecode</summary>
            public bool bpShaderBytecodePtr;
            ///<summary> Pointer to the compiled shader</summary>
            public byte[] pShaderBytecode;
            ///<summary> Pointer to a class linkage interface</summary>
            public uint pClassLinkage;
            ///<summary> Created hull shader references, refer to ID3D11HullShader</summary>
            public uint ppHullShader;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint uiSize = 0;
                    uint missing = 0;
                    uiSize += 8;  // ParentID
                    uiSize += 8;  // ObjectID
                    uiSize += 4;  // Return
                    uiSize += 8;  // BytecodeLength
                    uiSize += 1;  // bpShaderBytecodePtr
                    if (bpShaderBytecodePtr)
                    {
                        // The uint cast truncates BytecodeLength to 32 bits, and the division by 1
                        // leaves the value as it is.
                        missing = (uint)BytecodeLength / 1;
                        uiSize += missing;  // ShaderBytecode
                    }
                    uiSize += 8;  // pClassLinkage
                    uiSize += 8;  // ppHullShader

                    return uiSize;
                }
            }
        };

        /// <summary>
        /// Record of one CreateInputLayout call, with an optional element array followed by
        /// optional bytecode that carries the input signature.
        /// </summary>
        public class ID3D11DEVICE_CREATEINPUTLAYOUT : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Device Context</summary>
            public uint ObjectId;
            ///<summary> Return value, must be HRESULT</summary>
            public uint Return;
            ///<summary> The number of elements in the layout array</summary>
            public uint NumElements;
            ///<summary> Array of the input-assembler stage input data types; each type is described by a D3D11_INPUT_ELEMENT_DESC structure</summary>
            public bool bpInputElementDescsPtr;
            /// <summary>
            /// Holds NumElements descriptions, and is meaningful only when bpInputElementDescsPtr
            /// is true.
            /// </summary>
            public D3D11_INPUT_ELEMENT_DESC[] pInputElementDescs;
            ///<summary> Size of the shader bytecode pointer</summary>
            public UInt64 BytecodeLength;
            ///<summary> Flag that indicates if there is any bytecode</summary>
            public bool bpShaderBytecodeWithInputSignaturePtr;
            ///<summary> Pointer to the compiled shader that contains an input signature</summary>
            public byte[] pShaderBytecodeWithInputSignature;
            ///<summary> Created input-layout object references, refer to ID3D11InputLayout</summary>
            public uint ppInputLayout;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    // The fixed part is 8+8+4+4+1+8+1+8 = 42 bytes. The element array comes before
                    // the bytecode, so the optional parts are added in that order.
                    uint uiSize = 0;
                    uint missing = 0;

                    uiSize += 8;  // ParentID
                    uiSize += 8;  // ObjectID
                    uiSize += 4;  // Return
                    uiSize += 4;  // NumElements
                    uiSize += 1;  // bpInputElementDescsPtr
                    if (bpInputElementDescsPtr)
                    {
                        // The multiply-then-divide gives back NumElements. For example, 4 elements
                        // add 4 * D3D11_INPUT_ELEMENT_DESC.EncodeSize bytes. The array's own
                        // Length is not consulted.
                        missing = ((D3D11_INPUT_ELEMENT_DESC.EncodeSize * NumElements) / D3D11_INPUT_ELEMENT_DESC.EncodeSize);
                        uiSize += missing * D3D11_INPUT_ELEMENT_DESC.EncodeSize; // pInputElementDescs
                    }
                    uiSize += 8;  // BytecodeLength
                    uiSize += 1;  // bpShaderBytecodeWithInputSignaturePtr
                    // The bytecode size comes from BytecodeLength truncated to 32 bits, and is
                    // counted only when the flag is set.
                    if (bpShaderBytecodeWithInputSignaturePtr)
                    {
                        missing = (uint)BytecodeLength / 1;
                        uiSize += missing; // pShaderBytecodeWithInputSignature
                    }
                    uiSize += 8;  // ppInputLayout

                    return uiSize;
                }
            }
        };

        /// <summary>
        /// Record of one CreatePixelShader call: 45 bytes plus the bytecode length when bytecode is
        /// present.
        /// </summary>
        public class ID3D11DEVICE_CREATEPIXELSHADER : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Device Context</summary>
            public uint ObjectId;
            ///<summary> Return value, must be HRESULT</summary>
            public uint Return;
            ///<summary> Size of the shader bytecode pointer</summary>
            public UInt64 BytecodeLength;
            ///<summary> Flag that indicates if there is any bytecode</summary>
            public bool bpShaderBytecodePtr;
            ///<summary> Pointer to the compiled shader</summary>
            public byte[] pShaderBytecode;
            ///<summary> Pointer to a class linkage interface</summary>
            public uint pClassLinkage;
            ///<summary> Created pixel shader references, refer to ID3D11PixelShader</summary>
            public uint ppPixelShader;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint uiSize = 0;
                    uint missing = 0;
                    uiSize += 8;  // ParentID
                    uiSize += 8;  // ObjectID
                    uiSize += 4;  // Return
                    uiSize += 8;  // BytecodeLength
                    uiSize += 1;  // bpShaderBytecodePtr
                    if (bpShaderBytecodePtr)
                    {
                        // The uint cast truncates BytecodeLength to 32 bits, and the division by 1
                        // is a no-op.
                        missing = (uint)BytecodeLength / 1;
                        uiSize += missing;  // ShaderBytecode
                    }
                    uiSize += 8;  // pClassLinkage
                    uiSize += 8;  // ppPixelShader

                    return uiSize;
                }
            }
        };

        /// <summary>
        /// Record of one CreatePredicate call, with an optional D3D11_QUERY_DESC. It comes to 29
        /// bytes when the description is absent.
        /// </summary>
        public class ID3D11DEVICE_CREATEPREDICATE : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Device Context</summary>
            public uint ObjectId;
            ///<summary> Return value, must be HRESULT</summary>
            public uint Return;
            ///<summary> Requested predicate query information, refer to D3D11_QUERY_DESC</summary>
            public bool bpPredicateDescPtr;
            /// <summary>
            /// Meaningful only when bpPredicateDescPtr is true.
            /// </summary>
            public D3D11_QUERY_DESC pPredicateDesc;
            ///<summary> Created query references, refer to ID3D11Predicate</summary>
            public uint ppPredicate;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint uiSize = 0;
                    uiSize += 8;  // ParentID
                    uiSize += 8;  // ObjectID
                    uiSize += 4;  // Return
                    uiSize += 1;  // bpPredicateDescPtr
                    if (bpPredicateDescPtr)
                    {
                        uiSize += D3D11_QUERY_DESC.EncodeSize;  // pPredicateDesc
                    }
                    uiSize += 8;  // ppPredicate

                    return uiSize;
                }
            }
        };

        /// <summary>
        /// Record of one CreateQuery call. Its layout matches CreatePredicate: 29 bytes plus an
        /// optional D3D11_QUERY_DESC.
        /// </summary>
        public class ID3D11DEVICE_CREATEQUERY : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Device Context</summary>
            public uint ObjectId;
            ///<summary> Return value, must be HRESULT</summary>
            public uint Return;
            ///<summary> Pointer to the query description</summary>
            public bool bpQueryDescPtr;
            /// <summary>
            /// Meaningful only when bpQueryDescPtr is true.
            /// </summary>
            public D3D11_QUERY_DESC pQueryDesc;
            ///<summary> Created query references, refer to ID3D11Query</summary>
            public uint ppQuery;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint uiSize = 0;
                    uiSize += 8;  // ParentID
                    uiSize += 8;  // ObjectID
                    uiSize += 4;  // Return
                    uiSize += 1;  // bpQueryDescPtr
                    if (bpQueryDescPtr)
                    {
                        uiSize += D3D11_QUERY_DESC.EncodeSize;  // pQueryDesc
                    }
                    uiSize += 8;  // ppQuery

                    return uiSize;
                }
            }
        };

        /// <summary>
        /// Record of one CreateRasterizerState call, with an optional rasterizer description. It
        /// comes to 29 bytes when the description is absent.
        /// </summary>
        public class ID3D11DEVICE_CREATERASTERIZERSTATE : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Device Context</summary>
            public uint ObjectId;
            ///<summary> Return value, must be HRESULT</summary>
            public uint Return;
            ///<summary> Pointer to a rasterizer description, refer to D3D11_RASTERIZER_DESC</summary>
            public bool bpRasterizerDescPtr;
            /// <summary>
            /// Meaningful only when bpRasterizerDescPtr is true.
            /// </summary>
            public D3D11_RASTERIZER_DESC pRasterizerDesc;
            ///<summary> Created rasterizer state object references, refer to ID3D11RasterizerState</summary>
            public uint ppRasterizerState;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint uiSize = 0;
                    uiSize += 8;  // ParentID
                    uiSize += 8;  // ObjectID
                    uiSize += 4;  // Return
                    uiSize += 1;  // bpRasterizerDescPtr
                    if (bpRasterizerDescPtr)
                    {
                        uiSize += D3D11_RASTERIZER_DESC.EncodeSize;  // pRasterizerDesc
                    }
                    uiSize += 8;  // ppRasterizerState

                    return uiSize;
                }
            }
        };

        /// <summary>
        /// Record of one CreateRenderTargetView call. It is 37 bytes, plus the view description
        /// when one was supplied.
        /// </summary>
        public class ID3D11DEVICE_CREATERENDERTARGETVIEW : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Device Context</summary>
            public uint ObjectId;
            ///<summary> Return value, must be HRESULT</summary>
            public uint Return;
            ///<summary> Pointer to the resource that will serve as the render target</summary>
            public uint pResource;
            ///<summary> Pointer to a render-target view description</summary>
            public bool bpDescPtr;
            /// <summary>
            /// Meaningful only when bpDescPtr is true.
            /// </summary>
            public D3D11_RENDER_TARGET_VIEW_DESC pDesc;
            ///<summary> Created render target view references, refer to ID3D11RenderTargetView</summary>
            public uint ppRTView;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint uiSize = 0;
                    uiSize += 8;  // ParentID
                    uiSize += 8;  // ObjectID
                    uiSize += 4;  // Return
                    uiSize += 8;  // pResource
                    uiSize += 1;  // bpDescPtr
                    if (bpDescPtr)
                    {
                        uiSize += pDesc.EncodeSize;  // pDesc
                    }
                    uiSize += 8;  // ppRTView

                    return uiSize;
                }
            }
        };

        /// <summary>
        /// Record of one CreateSamplerState call, with an optional sampler description. It comes to
        /// 29 bytes when the description is absent.
        /// </summary>
        public class ID3D11DEVICE_CREATESAMPLERSTATE : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Device Context</summary>
            public uint ObjectId;
            ///<summary> Return value, must be HRESULT</summary>
            public uint Return;
            ///<summary> Pointer to a sampler state description, refer to D3D11_SAMPLER_DESC</summary>
            public bool bpSamplerDescPtr;
            /// <summary>
            /// Meaningful only when bpSamplerDescPtr is true.
            /// </summary>
            public D3D11_SAMPLER_DESC pSamplerDesc;
            ///<summary> Created sampler state references, refer to ID3D11SamplerState</summary>
            public uint ppSamplerState;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint uiSize = 0;
                    uiSize += 8;  // ParentID
                    uiSize += 8;  // ObjectID
                    uiSize += 4;  // Return
                    uiSize += 1;  // bpSamplerDescPtr
                    if (bpSamplerDescPtr)
                    {
                        uiSize += D3D11_SAMPLER_DESC.EncodeSize;  // pSamplerDesc
                    }
                    uiSize += 8;  // ppSamplerState

                    return uiSize;
                }
            }
        };

        /// <summary>
        /// Record of one CreateShaderResourceView call. It is 37 bytes, plus the view description
        /// when one was supplied.
        /// </summary>
        public class ID3D11DEVICE_CREATESHADERRESOURCEVIEW : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Device Context</summary>
            public uint ObjectId;
            ///<summary> Return value, must be HRESULT</summary>
            public uint Return;
            ///<summary> Pointer to the resource that will serve as input to a shader</summary>
            public uint pResource;
            ///<summary> Pointer to a shader-resource view description</summary>
            public bool bpDescPtr;
            /// <summary>
            /// Meaningful only when bpDescPtr is true.
            /// </summary>
            public D3D11_SHADER_RESOURCE_VIEW_DESC pDesc;
            ///<summary> Created shader resource view references, refer to ID3D11ShaderResourceView</summary>
            public uint ppSRView;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint uiSize = 0;
                    uiSize += 8;  // ParentID
                    uiSize += 8;  // ObjectID
                    uiSize += 4;  // Return
                    uiSize += 8;  // pResource
                    uiSize += 1;  // bpDescPtr
                    if (bpDescPtr)
                    {
                        // A default instance is created only to read its encoded size, so the size
                        // is the same whatever the recorded description holds.
                        D3D11_SHADER_RESOURCE_VIEW_DESC dummy = new D3D11_SHADER_RESOURCE_VIEW_DESC();
                        uiSize += dummy.EncodeSize;  // pDesc
                    }
                    uiSize += 8;  // ppSRView

                    return uiSize;
                }
            }
        };

        /// <summary>
        /// Record of one CreateTexture1D call. The number of initial-data entries follows the mip
        /// level count in the description.
        /// </summary>
        public class ID3D11DEVICE_CREATETEXTURE1D : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Device Context</summary>
            public uint ObjectId;
            ///<summary> Return value, must be HRESULT</summary>
            public uint Return;
            ///<summary> Flag that indicates if there is a texture description</summary>
            public bool bpDescPtr;
            ///<summary> Pointer to a 1D texture description</summary>
            public D3D11_TEXTURE1D_DESC pDesc;
            ///<summary> Flag that indicates if there is any initial data</summary>
            public bool bpInitialDataPtr;
            ///<summary> Flag that indicates a subresource value</summary>
            public D3D11_SUBRESOURCE_DATA[] pInitialData;
            ///<summary> Created texture references, refer to ID3D11Texture1D</summary>
            public uint ppTexture1D;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    // The fixed part is 8+8+4+1+1+8 = 30 bytes. The description and the initial
                    // data are optional and are added in that order.
                    uint uiSize = 0;
                    uint missing = 0;
                    uiSize += 8;  // ParentID
                    uiSize += 8;  // ObjectID
                    uiSize += 4;  // Return
                    uiSize += 1;  // bpDescPtr
                    if (bpDescPtr)
                    {
                        uiSize += D3D11_TEXTURE1D_DESC.EncodeSize;  // pDesc
                    }
                    uiSize += 1;  // bpInitialDataPtr
                    // Initial data needs the description to size it: if bpDescPtr is false, no
                    // entries are counted even though bpInitialDataPtr is set.
                    if (bpInitialDataPtr)
                    {
                        // Multiplying by the entry size and dividing by it again gives back
                        // MipLevels. Example: 5 mip levels add 5 *
                        // D3D11_SUBRESOURCE_DATA.EncodeSize bytes. With 0 mip levels, no entries
                        // are counted.
                        missing = (bpDescPtr == false ? 0 : (pDesc.MipLevels * D3D11_SUBRESOURCE_DATA.EncodeSize) / D3D11_SUBRESOURCE_DATA.EncodeSize);
                        uiSize += missing * D3D11_SUBRESOURCE_DATA.EncodeSize;   // pInitialData
                    }
                    uiSize += 8;  // ppTexture1D

                    return uiSize;
                }
            }
        };

        /// <summary>
        /// Record of one CreateTexture2D call. The number of initial-data entries is taken from
        /// pDesc.MipLevels.
        /// </summary>
        public class ID3D11DEVICE_CREATETEXTURE2D : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Device Context</summary>
            public uint ObjectId;
            ///<summary> Return value, must be HRESULT</summary>
            public uint Return;
            ///<summary> Flag that indicates if there is a texture description</summary>
            public bool bpDescPtr;
            ///<summary> Pointer to a 2D texture description</summary>
            public D3D11_TEXTURE2D_DESC pDesc;
            ///<summary> Flag that indicates if there is any initial data</summary>
            public bool bpInitialDataPtr;
            ///<summary> Flag that indicates a subresource value</summary>
            public D3D11_SUBRESOURCE_DATA[] pInitialData;
            ///<summary> Created texture references, refer to ID3D11Texture2D</summary>
            public uint ppTexture2D;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    // The fixed part is 30 bytes, plus the optional description, plus the optional
                    // initial-data array.
                    uint uiSize = 0;
                    uint missing = 0;
                    uiSize += 8;  // ParentID
                    uiSize += 8;  // ObjectID
                    uiSize += 4;  // Return
                    uiSize += 1;  // bpDescPtr
                    if (bpDescPtr)
                    {
                        uiSize += D3D11_TEXTURE2D_DESC.EncodeSize;  // pDesc
                    }
                    uiSize += 1;  // bpInitialDataPtr
                    if (bpInitialDataPtr)
                    {
                        // Initial data counts as zero entries when there is no description.
                        // Otherwise it counts MipLevels entries, and pInitialData.Length is not
                        // consulted.
                        missing = (bpDescPtr == false ? 0 : (pDesc.MipLevels * D3D11_SUBRESOURCE_DATA.EncodeSize) / D3D11_SUBRESOURCE_DATA.EncodeSize);
                        uiSize += missing * D3D11_SUBRESOURCE_DATA.EncodeSize;   // pInitialData
                    }
                    uiSize += 8;  // ppTexture2D

                    return uiSize;
                }
            }
        };

        /// <summary>
        /// Record of one CreateTexture3D call. The number of initial-data entries is taken from
        /// pDesc.MipLevels.
        /// </summary>
        public class ID3D11DEVICE_CREATETEXTURE3D : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Device Context</summary>
            public uint ObjectId;
            ///<summary> Return value, must be HRESULT</summary>
            public uint Return;
            ///<summary> Flag that indicates if there is a texture description</summary>
            public bool bpDescPtr;
            ///<summary> Pointer to a 3D texture description</summary>
            public D3D11_TEXTURE3D_DESC pDesc;
            ///<summary> Flag that indicates if there is any initial data</summary>
            public bool bpInitialDataPtr;
            ///<summary> Flag that indicates a subresource value</summary>
            public D3D11_SUBRESOURCE_DATA[] pInitialData;
            ///<summary> Created texture references, refer to ID3D11Texture3D</summary>
            public uint ppTexture3D;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    // The fixed part is 30 bytes, plus the optional description, plus MipLevels
                    // subresource entries when both flags are set.
                    uint uiSize = 0;
                    uint missing = 0;
                    uiSize += 8;  // ParentID
                    uiSize += 8;  // ObjectID
                    uiSize += 4;  // Return
                    uiSize += 1;  // bpDescPtr
                    if (bpDescPtr)
                    {
                        uiSize += D3D11_TEXTURE3D_DESC.EncodeSize;  // pDesc
                    }
                    uiSize += 1;  // bpInitialDataPtr
                    if (bpInitialDataPtr)
                    {
                        // MipLevels is recovered through a multiply and divide by the entry size.
                        // When the description is absent, nothing is counted for the initial data.
                        missing = (bpDescPtr == false ? 0 : (pDesc.MipLevels * D3D11_SUBRESOURCE_DATA.EncodeSize) / D3D11_SUBRESOURCE_DATA.EncodeSize);
                        uiSize += missing * D3D11_SUBRESOURCE_DATA.EncodeSize;   // pInitialData
                    }
                    uiSize += 8;  // ppTexture3D

                    return uiSize;
                }
            }
        };

        /// <summary>
        /// Record of one CreateUnorderedAccessView call. It is 37 bytes, plus the view description
        /// when one was supplied.
        /// </summary>
        public class ID3D11DEVICE_CREATEUNORDEREDACCESSVIEW : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Device Context</summary>
            public uint ObjectId;
            ///<summary> Return value, must be HRESULT</summary>
            public uint Return;
            ///<summary> Pointer to the resource that holds the unordered-access data</summary>
            public uint pResource;
            ///<summary> Pointer to an unordered-access-view description</summary>
            public bool bpDescPtr;
            /// <summary>
            /// Meaningful only when bpDescPtr is true.
            /// </summary>
            public D3D11_UNORDERED_ACCESS_VIEW_DESC pDesc;
            ///<summary> Created unordered-access view references, refer to ID3D11UnorderedAccessView</summary>
            public uint ppUAView;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint uiSize = 0;
                    uiSize += 8;  // ParentID
                    uiSize += 8;  // ObjectID
                    uiSize += 4;  // Return
                    uiSize += 8;  // pResource
                    uiSize += 1;  // bpDescPtr
                    if (bpDescPtr)
                    {
                        // A default instance is created only to read the description's encoded
                        // size.
                        D3D11_UNORDERED_ACCESS_VIEW_DESC dummy = new D3D11_UNORDERED_ACCESS_VIEW_DESC();
                        uiSize += dummy.EncodeSize;  // pDesc
                    }
                    uiSize += 8;  // ppUAView

                    return uiSize;
                }
            }
        };

        /// <summary>
        /// Record of one CreateVertexShader call: 45 bytes plus the bytecode length when bytecode
        /// is present.
        /// </summary>
        public class ID3D11DEVICE_CREATEVERTEXSHADER : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Device Context</summary>
            public uint ObjectId;
            ///<summary> Return value, must be HRESULT</summary>
            public uint Return;
            ///<summary> Size of the shader bytecode pointer</summary>
            public UInt64 BytecodeLength;
            ///<summary> Flag that indicates if there is any bytecode</summary>
            public bool bpShaderBytecodePtr;
            ///<summary> Pointer to the compiled shader</summary>
            public byte[] pShaderBytecode;
            ///<summary> Pointer to a class linkage interface</summary>
            public uint pClassLinkage;
            ///<summary> Created vertex shader references, refer to ID3D11VertexShader</summary>
            public uint ppVertexShader;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint uiSize = 0;
                    uint missing = 0;

                    uiSize += 8;  // ParentID
                    uiSize += 8;  // ObjectID
                    uiSize += 4;  // Return
                    uiSize += 8;  // BytecodeLength
                    uiSize += 1;  // bpShaderBytecodePtr
                    if (bpShaderBytecodePtr)
                    {
                        // The uint cast truncates BytecodeLength to 32 bits, and the division by 1
                        // leaves it as it is.
                        missing = ((uint)BytecodeLength / 1);
                        uiSize += missing;  // ShaderBytecode
                    }
                    uiSize += 8;  // pClassLinkage
                    uiSize += 8;  // ppVertexShader

                    return uiSize;
                }
            }
        };
        #endregion // End CreateResource

        #region D3D11Query

        /// <summary>
        /// Record of one GetCreationFlags call, with a fixed 20-byte encoding: 8 + 8 + 4.
        /// </summary>
        public class ID3D11DEVICE_GETCREATIONFLAGS : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Device</summary>
            public uint ObjectId;
            ///<summary> Return value, can range from D3D11_RAISE_FLAG (1) to D3D11_RAISE_FLAG (2)</summary>
            public uint Return;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint uiSize = 0;
                    uiSize += 8;  // ParentId
                    uiSize += 8;  // ObjectId
                    uiSize += 4;  // Return

                    return uiSize;
                }
            }
        };

        /// <summary>
        /// Record of one GetDeviceRemovedReason call, with a fixed 20-byte encoding.
        /// </summary>
        public class ID3D11DEVICE_GETDEVICEREMOVEDREASON : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Device</summary>
            public uint ObjectId;
            ///<summary> Return value, must be HRESULT</summary>
            public uint Return;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint uiSize = 0;
                    uiSize += 8;  // ParentId
                    uiSize += 8;  // ObjectId
                    uiSize += 4;  // Return

                    return uiSize;
                }
            }
        };

        /// <summary>
        /// Record of one GetExceptionMode call, with a fixed 20-byte encoding.
        /// </summary>
        public class ID3D11DEVICE_GETEXCEPTIONMODE : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Device</summary>
            public uint ObjectId;
            ///<summary> Return value, can range from D3D11_RAISE_FLAG (1) to D3D11_RAISE_FLAG (2)</summary>
            public uint Return;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint uiSize = 0;
                    uiSize += 8;  // ParentId
                    uiSize += 8;  // ObjectId
                    uiSize += 4;  // Return

                    return uiSize;
                }
            }
        };

        /// <summary>
        /// Record of one GetFeatureLevel call. Return is counted as 4 bytes whatever the enum's
        /// underlying type, giving a fixed 20 bytes.
        /// </summary>
        public class ID3D11DEVICE_GETFEATURELEVEL : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Device</summary>
            public uint ObjectId;
            ///<summary> Return value, refer to D3D_FEATURE_LEVEL (1-4)</summary>
            public D3D_FEATURE_LEVEL Return;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint uiSize = 0;
                    uiSize += 8;  // ParentId
                    uiSize += 8;  // ObjectId
                    uiSize += 4;  // Return

                    return uiSize;
                }
            }
        };

        /// <summary>
        /// Record of one GetImmediateContext call. It has no return value, so the encoding is a
        /// fixed 8 + 8 + 8 = 24 bytes.
        /// </summary>
        public class ID3D11DEVICE_GETIMMEDIATECONTEXT : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Device</summary>
            public uint ObjectId;
            ///<summary> Created immediate context references, refer to ID3D11DeviceContext</summary>
            public uint ppImmediateContext;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint uiSize = 0;
                    uiSize += 8;  // ParentId
                    uiSize += 8;  // ObjectId
                    uiSize += 8;  // ppImmediateContext

                    return uiSize;
                }
            }
        };
        #endregion // End Get

        #region D3D11Set

        /// <summary>
        /// Record of one GetPrivateData call on the device. The data size is stored only when its
        /// pointer was present.
        /// </summary>
        public class ID3D11DEVICE_GETPRIVATEDATA : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Device</summary>
            public uint ObjectId;
            ///<summary> Return value, must be HRESULT</summary>
            public uint Return;
            ///<summary> GUID associated with the data, refer to GUID (128)</summary>
            public GUID guid;
            ///<summary> Flag that indicates if there is a return value pointer</summary>
            public bool bpDataSizePtr;
            ///<summary> Size of the data, refer to UINT (4)</summary>
            public uint pDataSize;
            ///<summary> Pointer to the memory block that receives a copy of the data</summary>
            public UInt64 pData;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    // The base size is 8+8+4+GUID+1+8 bytes. The 4-byte pDataSize is added only
                    // when bpDataSizePtr is set.
                    uint uiSize = 0;
                    uiSize += 8;  // ParentId
                    uiSize += 8;  // ObjectId
                    uiSize += 4;  // Return
                    uiSize += GUID.EncodeSize;    // guid
                    uiSize += 1;   // bpDataSizePtr
                    if (bpDataSizePtr)
                    {
                        uiSize += 4;  // pDataSize
                    }
                    uiSize += 8;  // pData

                    return uiSize;
                }
            }
        };

        /// <summary>
        /// Record of one OpenSharedResource call, with a fixed encoding of 28 bytes plus one GUID.
        /// </summary>
        public class ID3D11DEVICE_OPENSHAREDRESOURCE : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Device</summary>
            public uint ObjectId;
            ///<summary> Return value, must be HRESULT</summary>
            public uint Return;
            /// <summary>
            /// The shared handle is kept as 64 bits and counted as 8 bytes.
            /// </summary>
            public UInt64 hResource;
            public GUID ReturnedInterface;
            /// <summary>
            /// ppResource is a uint in memory but is counted as 8 bytes in the encoding.
            /// </summary>
            public uint ppResource;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint uiSize = 0;
                    uiSize += 8;  // ParentId
                    uiSize += 8;  // ObjectId
                    uiSize += 4;  // Return
                    uiSize += 8;  // hResource
                    uiSize += GUID.EncodeSize;  // ReturnedInterface
                    uiSize += 8; ;  // ppResource

                    return uiSize;
                }
            }
        };

        /// <summary>
        /// Record of one QueryInterface call on the device. The size is fixed at 28 bytes plus one
        /// GUID.
        /// </summary>
        public class ID3D11DEVICE_QUERYINTERFACE : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Device</summary>
            public uint ObjectId;
            ///<summary> Return value, must be HRESULT</summary>
            public uint Return;
            ///<summary> GUID associated with the data, refer to GUID (128)</summary>
            public GUID riid;
            ///<summary> Pointer to an interface, refer to void * (arch)</summary>
            public uint ppvObject;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint uiSize = 0;
                    uiSize += 8;  // ParentId
                    uiSize += 8;  // ObjectId
                    uiSize += 4;  // Return
                    uiSize += GUID.EncodeSize;    // riid
                    uiSize += 8;  // ppvObject

                    return uiSize;
                }
            }
        };
        #endregion // End D3D11Set

        #region D3D11Release

        /// <summary>
        /// Record of one Release call on the device, with a fixed 20-byte encoding.
        /// </summary>
        public class ID3D11DEVICE_RELEASE : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Device</summary>
            public uint ObjectId;
            ///<summary> Return value, refer to unint32_t</summary>
            public uint Return;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint uiSize = 0;
                    uiSize += 8;    // ParentId
                    uiSize += 8;  // ObjectId
                    uiSize += 4;  // Return

                    return uiSize;
                }
            }
        };

        /// <summary>
        /// Record of one SetExceptionMode call, with a fixed 24-byte encoding: 8 + 8 + 4 + 4.
        /// </summary>
        public class ID3D11DEVICE_SETEXCEPTIONMODE : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Device</summary>
            public uint ObjectId;
            ///<summary> Return value, must be HRESULT</summary>
            public uint Return;
            ///<summary> A list of exception-flags</summary>
            public uint RaiseFlags;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint uiSize = 0;
                    uiSize += 8;    // ParentId
                    uiSize += 8;  // ObjectId
                    uiSize += 4;  // Return
                    uiSize += 4;    // RaiseFlags

                    return uiSize;
                }
            }
        };
        #endregion // End D3D11Release

        #region D3D11

        /// <summary>
        /// Record of one SetPrivateData call. Only the pointer value is stored and counted, not the
        /// bytes it points to, so the size is fixed at 32 bytes plus one GUID.
        /// </summary>
        public class ID3D11DEVICE_SETPRIVATEDATA : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Device</summary>
            public uint ObjectId;
            ///<summary> Return value, must be HRESULT</summary>
            public uint Return;
            ///<summary> GUID associated with the data to be set, refer to GUID (128)</summary>
            public GUID guid;
            ///<summary> Size of (*pData), refer to uint32_t</summary>
            public uint DataSize;
            ///<summary> Pointer to the data to be stored, refer to void * (arch)</summary>
            public UInt64 pData;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint uiSize = 0;
                    uiSize += 8;  // ParentId
                    uiSize += 8;  // ObjectId
                    uiSize += 4;  // Return
                    uiSize += GUID.EncodeSize;    // guid
                    uiSize += 4;  // DataSize
                    uiSize += 8;  // pData

                    return uiSize;
                }
            }
        };

        /// <summary>
        /// Record of one SetPrivateDataInterface call. The size is fixed at 28 bytes plus one GUID.
        /// </summary>
        public class ID3D11DEVICE_SETPRIVATEDATAINTERFACE : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Device</summary>
            public uint ObjectId;
            ///<summary> Return value, must be HRESULT</summary>
            public uint Return;
            ///<summary> GUID associated with the interface, refer to GUID (128)</summary>
            public GUID guid;
            ///<summary> Pointer to the interface, refer to void * (arch)</summary>
            public UInt64 pData;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint uiSize = 0;
                    uiSize += 8;  // ParentId
                    uiSize += 8;  // ObjectId
                    uiSize += 4;  // Return
                    uiSize += GUID.EncodeSize;    // guid
                    uiSize += 8;  // pData

                    return uiSize;
                }
            }
        };
        #endregion // End D3D11DevContextSet

        #region D3D11DomainShader

        /// <summary>
        /// Record of one AddRef call on a domain shader, with a fixed 20-byte encoding.
        /// </summary>
        public class ID3D11DOMAINSHADER_ADDREF : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Domain Shader</summary>
            public uint ObjectId;
            ///<summary> Return value, refer to unint32_t</summary>
            public uint Return;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint uiSize = 0;
                    uiSize += 8;    // ParentId
                    uiSize += 8;  // ObjectId
                    uiSize += 4;  // Return

                    return uiSize;
                }
            }
        };

        /// <summary>
        /// Record of one GetDevice call on a domain shader. It has no return value, so the encoding
        /// is a fixed 24 bytes.
        /// </summary>
        public class ID3D11DOMAINSHADER_GETDEVICE : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Domain Shader</summary>
            public uint ObjectId;
            ///<summary> Created device references, refer to ID3D11Device</summary>
            public uint ppDevice;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint uiSize = 0;
                    uiSize += 8;    // ParentId
                    uiSize += 8;  // ObjectId
                    uiSize += 8;  // ppDevice

                    return uiSize;
                }
            }
        };
        /// <summary>
        /// Record of one GetPrivateData call on a domain shader. It follows the same rule as the
        /// device version: pDataSize is counted only when its flag is set.
        /// </summary>
        public class ID3D11DOMAINSHADER_GETPRIVATEDATA : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Domain Shader</summary>
            public uint ObjectId;
            ///<summary> Return value, must be HRESULT</summary>
            public uint Return;
            ///<summary> GUID associated with the data, refer to GUID (128)</summary>
            public GUID guid;
            ///<summary> Indicates whether there is a data size pointer</summary>
            public bool bpDataSizePtr;
            ///<summary> Size of the data, refer to UINT (4)</summary>
            public uint pDataSize;
            ///<summary> Pointer to the memory block that receives a copy of the data, refer to void * (arch)</summary>
            public UInt64 pData;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    // The base size is 29 bytes plus one GUID, and 4 more bytes when bpDataSizePtr
                    // is true.
                    uint uiSize = 0;
                    uiSize += 8;  // ParentId
                    uiSize += 8;  // ObjectId
                    uiSize += 4;  // Return
                    uiSize += GUID.EncodeSize;    // guid
                    uiSize += 1;   // bpDataSizePtr
                    if (bpDataSizePtr == true)
                    {
                        uiSize += 4;  // pDataSize
                    }
                    uiSize += 8;  // pData

                    return uiSize;
                }
            }
        };
        /// <summary>
        /// Record of one QueryInterface call on a domain shader. The size is fixed at 28 bytes plus
        /// one GUID.
        /// </summary>
        public class ID3D11DOMAINSHADER_QUERYINTERFACE : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Domain Shader</summary>
            public uint ObjectId;
            ///<summary> Return value, must be HRESULT</summary>
            public uint Return;
            ///<summary> GUID associated with the data, refer to GUID (128)</summary>
            public GUID riid;
            ///<summary> Pointer to an interface, refer to void * (arch)</summary>
            public uint ppvObject;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint uiSize = 0;
                    uiSize += 8;  // ParentId
                    uiSize += 8;  // ObjectId
                    uiSize += 4;  // Return
                    uiSize += GUID.EncodeSize;  // riid
                    uiSize += 8;  // ppvObject

                    return uiSize;
                }
            }
        };

        /// <summary>
        /// Record of one Release call on a domain shader, with a fixed 20-byte encoding.
        /// </summary>
        public class ID3D11DOMAINSHADER_RELEASE : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Domain Shader</summary>
            public uint ObjectId;
            ///<summary> Return value, must be HRESULT</summary>
            public uint Return;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint uiSize = 0;
                    uiSize += 8;    // ParentId
                    uiSize += 8;  // ObjectId
                    uiSize += 4;  // Return

                    return uiSize;
                }
            }
        };

        /// <summary>
        /// Record of one SetPrivateData call on a domain shader. Only the data pointer is counted,
        /// so the size is fixed at 32 bytes plus one GUID.
        /// </summary>
        public class ID3D11DOMAINSHADER_SETPRIVATEDATA : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Domain Shader</summary>
            public uint ObjectId;
            ///<summary> Return value, must be HRESULT</summary>
            public uint Return;
            ///<summary> GUID associated with the data to be set, refer to GUID (128)</summary>
            public GUID guid;
            ///<summary> Size of (*pData), refer to uint32_t</summary>
            public uint DataSize;
            ///<summary> Pointer to the data to be stored, refer to void * (arch)</summary>
            public UInt64 pData;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint uiSize = 0;
                    uiSize += 8;  // ParentId
                    uiSize += 8;  // ObjectId
                    uiSize += 4;  // Return
                    uiSize += GUID.EncodeSize;    // guid
                    uiSize += 4;  // DataSize
                    uiSize += 8;  // pData

                    return uiSize;
                }
            }
        };
        /// <summary>
        /// Record of one SetPrivateDataInterface call on a domain shader. The size is fixed at 28
        /// bytes plus one GUID.
        /// </summary>
        public class ID3D11DOMAINSHADER_SETPRIVATEDATAINTERFACE : ApiLog
        {
            ///<summary> Pointer ID for the parent D3D11 Device</summary>
            public uint ParentId;
            ///<summary> Pointer ID for the D3D11 Domain Shader</summary>
            public uint ObjectId;
            ///<summary> Return value, must be HRESULT</summary>
            public uint Return;
            ///<summary> GUID associated with the interface, refer to GUID (128)</summary>
            public GUID guid;
            ///<summary> Pointer to the interface, refer to void * (arch)</summary>
            public UInt64 pData;

            /// <summary>
            /// Given the data that was loaded, this variable will
            /// indicate the number of bytes this resource would be
            /// encoded to if serialized.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint uiSize = 0;
                    uiSize += 8;  // ParentId
                    uiSize += 8;  // ObjectId
                    uiSize += 4;  // Return
                    uiSize += GUID.EncodeSize;    // guid
                    uiSize += 8;  // pData

                    return uiSize;
                }
            }
        };
        #endregion // End D3D11DomainShader
    }
}
