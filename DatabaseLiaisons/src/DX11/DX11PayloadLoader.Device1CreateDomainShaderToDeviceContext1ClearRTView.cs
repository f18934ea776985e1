/*
 * Holds records of logged DX11 device, device-child and device-context-1 calls; each is a class
 * derived from ApiLog that stores fields from one call and exposes an EncodeSize getter returning
 * the byte count of the record's encoded form. Each getter starts from zero and adds fixed widths
 * one slot at a time. For every bp presence flag it adds one byte, and it counts the data behind
 * that flag only when the flag is true. Variable parts take their counts from sibling fields such
 * as BytecodeLength, NumEntries, NumElements, pDesc.MipLevels or lpName, while nested descriptors
 * add their own EncodeSize. The getters read only their own record's fields and static descriptor
 * sizes, so counts and flags must be set before EncodeSize is read.
 */
namespace Database.Liaisons.DX11
{
    public partial class DX11PayloadLoader
    {
        #region DX11FUNCTIONS
        public partial class ID3D11DEVICE1_CREATEDOMAINSHADER : ApiLog
        {
            /// <summary>
            /// Sums the encoded width of a domain-shader record: a 29-byte lead (8 + 8 + 4 + 8 +
            /// 1), the shader bytes when present, and two closing 8-byte slots. For BytecodeLength
            /// 1000 with the flag set the result is 1045; with the flag clear it is 45.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    uint tempSize = 0;

                    // The first three additions, 8 + 8 + 4 = 20 bytes, are the same lead used by
                    // the other records here that declare a Return field; records without one
                    // count 8 + 8 + 8 instead.
                    size += 8;
                    size += 8;
                    size += 4;
                    size += 8;
                    // One byte is reserved for the bytecode presence flag whether or not it is
                    // set, so an absent bytecode still costs this byte.
                    size += 1;

                    // The shader bytes count only when the flag is set. The length comes from
                    // BytecodeLength, and dividing by sizeof(byte), which is 1, leaves it
                    // unchanged.
                    if (bpShaderBytecodePtr)
                    {
                        tempSize = (uint)(BytecodeLength / sizeof(byte));
                        size += tempSize;
                    }

                    // These two 8-byte slots close the record and are added unconditionally.
                    size += 8;
                    size += 8;

                    return size;
                }
            }
        }

        // ID3D11DEVICE1::CreateGeometryShader Structure
        public class ID3D11DEVICE1_CREATEGEOMETRYSHADER : ApiLog
        {
            /// <summary>
            /// The fields in these records are mostly uint, but EncodeSize counts fixed widths of
            /// its own (8, 8, 4 and so on) rather than the sizes of the fields, so changing a
            /// field's C# type does not change the computed size.
            /// </summary>
            public uint ParentId;
            public uint ObjectId;

            // Return
            public uint Return;

            // ID3D11Device::CreateGeometryShader params
            public ulong BytecodeLength;
            /// <summary>
            /// Gates the shader bytes in the size count: when false, only the one-byte flag slot is
            /// counted and BytecodeLength is ignored.
            /// </summary>
            public bool bpShaderBytecodePtr;
            /// <summary>
            /// EncodeSize takes the byte count from BytecodeLength, never from this array's Length,
            /// so the array's actual length plays no part in the computed size.
            /// </summary>
            public byte[] pShaderBytecode;		// Not sure if there is an EncodeSize because there is no sizeParamName
            public uint pClassLinkage;		// ID3D11ClassLinkage*
            public uint ppGeometryShader;      // Receives a ID3D11GeometryShader** Object

            /// <summary>
            /// Same layout and arithmetic as the domain-shader record: 29 fixed bytes, then
            /// BytecodeLength bytes when bpShaderBytecodePtr is set, then 16. A 2048-byte shader
            /// gives 29 + 2048 + 16 = 2093.
            /// </summary>
            public uint EncodeSize
            {
                // Size Calculation
                get
                {
                    uint size = 0;
                    uint tempSize = 0;

                    size += 8;
                    size += 8;
                    size += 4;
                    size += 8;
                    size += 1;

                    if (bpShaderBytecodePtr)
                    {
                        tempSize = (uint)(BytecodeLength / sizeof(byte));
                        size += tempSize;
                    }

                    size += 8;
                    size += 8;

                    return size;
                }
            }
        }

        // ID3D11DEVICE1::CreateGeometryShaderWithStreamOutput Structure
        public class ID3D11DEVICE1_CREATEGEOMETRYSHADERWITHSTREAMOUTPUT : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // Return
            public uint Return;

            // ID3D11Device::CreateGeometryShaderWithStreamOutput params
            public ulong BytecodeLength;
            public bool bpShaderBytecodePtr;
            public byte[] pShaderBytecode;		// Not sure if there is an EncodeSize because there is no sizeParamName
            /// <summary>
            /// Number of stream-output declaration entries. When bpSODeclarationPtr is set,
            /// EncodeSize multiplies this by D3D11_SO_DECLARATION_ENTRY.EncodeSize; the length of
            /// pSODeclaration itself is not consulted.
            /// </summary>
            public uint NumEntries;
            public bool bpSODeclarationPtr;
            public D3D11_SO_DECLARATION_ENTRY[] pSODeclaration;
            /// <summary>
            /// When this flag is set, only one 4-byte value is counted for the strides, the width
            /// of the single uint pBufferStrides; NumStrides does not scale it.
            /// </summary>
            public bool bpBufferStridesPtr;
            public uint pBufferStrides;
            public uint NumStrides;
            public uint RasterizedStream;		// UINT
            public uint pClassLinkage;		// ID3D11ClassLinkage*
            public uint ppGeometryShader;      // Receives a ID3D11GeometryShader** Object

            /// <summary>
            /// Adds the fixed lead, the optional bytecode, and then three optional parts, each
            /// behind a one-byte flag slot, followed by 24 closing bytes. With every flag clear the
            /// total is 29 + 4 + 1 + 1 + 24 = 59 bytes.
            /// </summary>
            public uint EncodeSize
            {
                // Size Calculation
                get
                {
                    uint size = 0;
                    uint tempSize = 0;

                    size += 8;
                    size += 8;
                    size += 4;
                    size += 8;
                    size += 1;

                    // The bytecode is counted exactly as in the other shader records:
                    // BytecodeLength bytes, and only when the flag is set.
                    if (bpShaderBytecodePtr)
                    {
                        tempSize = (uint)(BytecodeLength / sizeof(byte));
                        size += tempSize;
                    }

                    // Four bytes for the entry count and one byte for the declaration presence
                    // flag are counted whatever the flag's value.
                    size += 4;
                    size += 1;

                    // The entry bytes are computed as EncodeSize * NumEntries, divided back to a
                    // count and multiplied again, so the result is NumEntries whole entries. With
                    // NumEntries 3 and entry size E, tempSize goes to 3E, then 3, and 3E is added.
                    if (bpSODeclarationPtr)
                    {
                        tempSize = (D3D11_SO_DECLARATION_ENTRY.EncodeSize * NumEntries);
                        tempSize = tempSize / D3D11_SO_DECLARATION_ENTRY.EncodeSize;
                        size += (tempSize * D3D11_SO_DECLARATION_ENTRY.EncodeSize);
                    }

                    // The strides presence byte is always counted; the 4-byte stride value follows
                    // only when bpBufferStridesPtr is true.
                    size += 1;

                    if (bpBufferStridesPtr)
                    {
                        size += 4;
                    }

                    // The tail of 4 + 4 + 8 + 8 = 24 bytes is added unconditionally. A record with
                    // 100 bytecode bytes and only the strides flag set therefore comes to 29 + 100
                    // + 4 + 1 + 1 + 4 + 24 = 163.
                    size += 4;
                    size += 4;
                    size += 8;
                    size += 8;
                    return size;
                }
            }
        }

        // ID3D11DEVICE1::CreateHullShader Structure
        public class ID3D11DEVICE1_CREATEHULLSHADER : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // Return
            public uint Return;

            // ID3D11Device::CreateHullShader params
            public ulong BytecodeLength;
            public bool bpShaderBytecodePtr;
            public byte[] pShaderBytecode;		// Not sure if there is an EncodeSize because there is no sizeParamName
            public uint pClassLinkage;		// ID3D11ClassLinkage*
            public uint ppHullShader;          // Receives a ID3D11HullShader** Object

            /// <summary>
            /// Hull-shader record size: the same 29-byte lead, BytecodeLength shader bytes when
            /// bpShaderBytecodePtr is set, and 16 closing bytes. An empty shader with the flag set
            /// (BytecodeLength 0) yields 45, the same as with the flag clear.
            /// </summary>
            public uint EncodeSize
            {
                // Size Calculation
                get
                {
                    uint size = 0;
                    uint tempSize = 0;

                    size += 8;
                    size += 8;
                    size += 4;
                    size += 8;
                    size += 1;

                    if (bpShaderBytecodePtr)
                    {
                        tempSize = (uint)(BytecodeLength / sizeof(byte));
                        size += tempSize;
                    }

                    size += 8;
                    size += 8;

                    return size;
                }
            }
        }

        // ID3D11DEVICE1::CreateInputLayout Structure
        public class ID3D11DEVICE1_CREATEINPUTLAYOUT : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // Return
            public uint Return;

            // ID3D11Device::CreateInputLayout params
            public uint NumElements;
            /// <summary>
            /// When set, EncodeSize counts NumElements input element descriptors at
            /// D3D11_INPUT_ELEMENT_DESC.EncodeSize bytes each; the length of pInputElementDescs is
            /// not used.
            /// </summary>
            public bool bpInputElementDescsPtr;
            public D3D11_INPUT_ELEMENT_DESC[] pInputElementDescs;		// Not sure if there is an EncodeSize because there is no sizeParamName
            public ulong BytecodeLength;
            /// <summary>
            /// Gates the bytecode bytes in the size count. As with the other flags, its one-byte
            /// slot is counted even when it is false.
            /// </summary>
            public bool bpShaderBytecodeWithInputSignaturePtr;
            public byte[] pShaderBytecodeWithInputSignature;		// Not sure if there is an EncodeSize because there is no sizeParamName
            public uint ppInputLayout;         // Receives a ID3D11InputLayout** Object

            /// <summary>
            /// The lead here is 8 + 8 + 4 + 4 + 1 = 25, because a 4-byte slot and a flag byte come
            /// before the descriptors. After them come an 8-byte length, another flag byte, the
            /// bytecode and an 8-byte tail. With no descriptors and no bytecode the total is 42.
            /// </summary>
            public uint EncodeSize
            {
                // Size Calculation
                get
                {
                    uint size = 0;
                    uint tempSize = 0;

                    size += 8;
                    size += 8;
                    size += 4;
                    size += 4;
                    size += 1;

                    // Multiplying, dividing and multiplying again by the descriptor size leaves
                    // NumElements whole descriptors. For NumElements 2 and descriptor size D, the
                    // addition is 2D.
                    if (bpInputElementDescsPtr)
                    {
                        tempSize = (D3D11_INPUT_ELEMENT_DESC.EncodeSize * NumElements);
                        tempSize /= D3D11_INPUT_ELEMENT_DESC.EncodeSize;
                        size += (tempSize * D3D11_INPUT_ELEMENT_DESC.EncodeSize);
                    }
                    // The 8-byte length slot is counted whether or not the bytecode flag is set.
                    size += 8;		// BytecodeLength

                    size += 1;

                    // The bytecode bytes are the last variable part. For 2 descriptors of size D
                    // and 500 bytecode bytes, the total is 42 + 2D + 500.
                    if (bpShaderBytecodeWithInputSignaturePtr)
                    {
                        tempSize = (uint)(BytecodeLength / sizeof(byte));
                        size += tempSize;
                    }

                    size += 8;

                    return size;
                }
            }
        }

        // ID3D11DEVICE1::CreatePixelShader Structure
        public class ID3D11DEVICE1_CREATEPIXELSHADER : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // Return
            public uint Return;

            // ID3D11Device::CreatePixelShader params
            public ulong BytecodeLength;
            public bool bpShaderBytecodePtr;
            public byte[] pShaderBytecode;		// Not sure if there is an EncodeSize because there is no sizeParamName
            public uint pClassLinkage;		// ID3D11ClassLinkage*
            public uint ppPixelShader;         // Receives a ID3D11PixelShader** Object

            /// <summary>
            /// Pixel-shader record size, computed like the other shader records: 29 + (flag ?
            /// BytecodeLength : 0) + 16. BytecodeLength 64 with the flag set gives 109.
            /// </summary>
            public uint EncodeSize
            {
                // Size Calculation
                get
                {
                    uint size = 0;
                    uint tempSize = 0;

                    size += 8;
                    size += 8;
                    size += 4;
                    size += 8;

                    size += 1;

                    if (bpShaderBytecodePtr)
                    {
                        tempSize = (uint)(BytecodeLength / sizeof(byte));
                        size += tempSize;
                    }

                    size += 8;
                    size += 8;

                    return size;
                }
            }
        }

        // ID3D11DEVICE1::CreatePredicate Structure
        public class ID3D11DEVICE1_CREATEPREDICATE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // Return
            public uint Return;

            // HRESULT ID3D11Device::CreatePredicate
            public bool bpPredicateDescPtr;
            /// <summary>
            /// When bpPredicateDescPtr is false, this descriptor adds nothing beyond the flag byte.
            /// When it is true, the static D3D11_QUERY_DESC.EncodeSize is added, so the
            /// descriptor's field values never change the count.
            /// </summary>
            public D3D11_QUERY_DESC pPredicateDesc;
            public uint ppPredicate;           // Receives a ID3D11Predicate** Object

            /// <summary>
            /// The size is the 20-byte lead, one flag byte, the query descriptor when flagged, and
            /// an 8-byte tail: 29 bytes plus D3D11_QUERY_DESC.EncodeSize when the flag is set, and
            /// 29 otherwise.
            /// </summary>
            public uint EncodeSize
            {
                // Size Calculation
                get
                {
                    uint size = 0;

                    size += 8;
                    size += 8;
                    size += 4;
                    size += 1;

                    if (bpPredicateDescPtr)
                    {
                        size += D3D11_QUERY_DESC.EncodeSize;
                    }

                    size += 8;

                    return size;
                }
            }
        }

        // ID3D11DEVICE1::CreateQuery Structure
        public class ID3D11DEVICE1_CREATEQUERY : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // Return
            public uint Return;

            // HRESULT ID3D11Device::CreateQuery
            public bool bpQueryDescPtr;
            public D3D11_QUERY_DESC pQueryDesc;
            public uint ppQuery;

            /// <summary>
            /// Same arithmetic as the predicate record, since both store a D3D11_QUERY_DESC: 29
            /// bytes, plus the descriptor's static size when bpQueryDescPtr is set.
            /// </summary>
            public uint EncodeSize
            {
                // Size Calculation
                get
                {
                    uint size = 0;

                    size += 8;
                    size += 8;
                    size += 4;
                    size += 1;

                    if (bpQueryDescPtr)
                    {
                        size += D3D11_QUERY_DESC.EncodeSize;
                    }

                    size += 8;

                    return size;
                }
            }
        }

        // ID3D11DEVICE1::CreateRasterizerState Structure
        public class ID3D11DEVICE1_CREATERASTERIZERSTATE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // Return
            public uint Return;

            // HRESULT ID3D11Device::CreateRasterizerState
            public bool bpRasterizerDescPtr;
            public D3D11_RASTERIZER_DESC pRasterizerDesc;
            public uint ppRasterizerState;     // Receives a ID3D11RasterizerState** Object

            /// <summary>
            /// 29 bytes, plus D3D11_RASTERIZER_DESC.EncodeSize when bpRasterizerDescPtr is true;
            /// the descriptor's contents never change the total.
            /// </summary>
            public uint EncodeSize
            {
                // Size Calculation
                get
                {
                    uint size = 0;

                    size += 8;
                    size += 8;
                    size += 4;
                    size += 1;

                    if (bpRasterizerDescPtr)
                    {
                        size += D3D11_RASTERIZER_DESC.EncodeSize;
                    }

                    size += 8;

                    return size;
                }
            }
        }

        // ID3D11DEVICE1::CreateRasterizerState1 Structure
        public class ID3D11DEVICE1_CREATERASTERIZERSTATE1 : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // Return
            public uint Return;

            // ID3D11Device::CreateRasterizerState1 params
            public bool bpRasterizerDescPtr;
            /// <summary>
            /// This record uses the version-1 descriptor type, so its own static EncodeSize, not
            /// that of D3D11_RASTERIZER_DESC, is added when the flag is set.
            /// </summary>
            public D3D11_RASTERIZER_DESC1 pRasterizerDesc;
            public uint ppRasterizerState;		// ID3D11RasterizerState1**

            /// <summary>
            /// The layout matches the first rasterizer record: 20-byte lead, flag byte, optional
            /// descriptor and 8-byte tail, for 29 bytes plus the descriptor when flagged.
            /// </summary>
            public uint EncodeSize
            {
                // Size Calculation
                get
                {
                    uint size = 0;

                    size += 8;
                    size += 8;
                    size += 4;
                    size += 1;

                    if (bpRasterizerDescPtr)
                    {
                        size += D3D11_RASTERIZER_DESC1.EncodeSize;
                    }

                    size += 8;

                    return size;
                }
            }
        }

        // ID3D11DEVICE1::CreateRenderTargetView Structure
        public class ID3D11DEVICE1_CREATERENDERTARGETVIEW : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // Return
            public uint Return;

            // ID3D11Device::CreateRenderTargetView params
            public uint pResource;		// ID3D11Resource*
            /// <summary>
            /// Gates pDesc in the size count; pDesc's own EncodeSize is read only when this is
            /// true.
            /// </summary>
            public bool bpDescPtr;
            public D3D11_RENDER_TARGET_VIEW_DESC pDesc;
            public uint ppRTView;          // Receives a ID3D11RenderTargetView** Object

            /// <summary>
            /// The lead is 29 bytes here because an extra 8-byte slot comes before the flag byte.
            /// With the descriptor flagged the total is 37 + pDesc.EncodeSize; otherwise it is 37.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint size = 0;

                    size += 8;
                    size += 8;
                    size += 4;
                    size += 8;
                    size += 1;

                    if (bpDescPtr)
                    {
                        // The shader resource view and unordered access view records size a
                        // freshly constructed descriptor, but this one reads EncodeSize from the
                        // stored pDesc instance, so whatever that instance reports is what counts.
                        size += pDesc.EncodeSize;
                    }

                    size += 8;

                    return size;
                }
            }
        }

        // ID3D11DEVICE1::CreateSamplerState Structure
        public class ID3D11DEVICE1_CREATESAMPLERSTATE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // Return
            public uint Return;

            // HRESULT ID3D11Device::CreateSamplerState
            public bool bpSamplerDescPtr;
            public D3D11_SAMPLER_DESC pSamplerDesc;
            public uint ppSamplerState;        // Receives a ID3D11SamplerState** Object

            /// <summary>
            /// 29 bytes, plus D3D11_SAMPLER_DESC.EncodeSize when bpSamplerDescPtr is set.
            /// </summary>
            public uint EncodeSize
            {
                // Size Calculation
                get
                {
                    uint size = 0;

                    size += 8;
                    size += 8;
                    size += 4;
                    size += 1;

                    if (bpSamplerDescPtr)
                    {
                        size += D3D11_SAMPLER_DESC.EncodeSize;
                    }

                    size += 8;

                    return size;
                }
            }
        }

        // ID3D11DEVICE1::CreateShaderResourceView Structure
        public class ID3D11DEVICE1_CREATESHADERRESOURCEVIEW : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // Return
            public uint Return;

            // ID3D11Device::CreateShaderResourceView params
            public uint pResource;		// ID3D11Resource*
            public bool bpDescPtr;
            /// <summary>
            /// EncodeSize never reads this field; it sizes a new default
            /// D3D11_SHADER_RESOURCE_VIEW_DESC instead, so what is stored here does not affect the
            /// count.
            /// </summary>
            public D3D11_SHADER_RESOURCE_VIEW_DESC pDesc;
            public uint ppSRView;          // Receives a ID3D11ShaderResourceView** Object

            /// <summary>
            /// 37 bytes without a descriptor; with one, 37 plus the EncodeSize of a
            /// default-constructed view descriptor.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint size = 0;

                    size += 8;
                    size += 8;
                    size += 4;
                    size += 8;
                    size += 1;

                    if (bpDescPtr)
                    {
                        // A new descriptor is built only to read its EncodeSize, which makes the
                        // added bytes independent of pDesc's current values.
                        D3D11_SHADER_RESOURCE_VIEW_DESC emptyViewDesc = new D3D11_SHADER_RESOURCE_VIEW_DESC();
                        size += emptyViewDesc.EncodeSize;
                    }

                    size += 8;

                    return size;
                }
            }
        }

        // ID3D11Device::CreateTexture1D Structure
        public class ID3D11DEVICE1_CREATETEXTURE1D : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // Return
            public uint Return;                // Return value of the method.

            // ID3D11Device::CreateTexture1D parameters (in order)
            public bool bpDescPtr;
            /// <summary>
            /// Besides its own fixed size, this descriptor's MipLevels sets how many
            /// D3D11_SUBRESOURCE_DATA entries EncodeSize counts for pInitialData.
            /// </summary>
            public D3D11_TEXTURE1D_DESC pDesc;

            /// <summary>
            /// If this is true but bpDescPtr is false, no initial-data entries are counted at all,
            /// because the count comes from pDesc.MipLevels.
            /// </summary>
            public bool bpInitialDataPtr;
            public D3D11_SUBRESOURCE_DATA[] pInitialData;      // Not sure if there is an EncodeSize because there is no sizeParamName

            public uint ppTexture1D;           // Receives a ID3D11Texture1D** Object

            /// <summary>
            /// Two flag bytes always count, giving a 30-byte base (20 + 1 + 1 + 8). The descriptor
            /// and MipLevels initial-data entries are added when flagged, so with both flags set
            /// and MipLevels 4 the total is 30 + descriptor size + 4 times the subresource entry
            /// size.
            /// </summary>
            public uint EncodeSize
            {
                // Size Calculation
                get
                {
                    uint size = 0;
                    uint tempSize = 0;

                    size += 8;
                    size += 8;
                    size += 4;

                    size += 1;

                    if (bpDescPtr)
                    {
                        size += D3D11_TEXTURE1D_DESC.EncodeSize;
                    }

                    size += 1;

                    if (bpInitialDataPtr)
                    {
                        // The entry count falls to 0 when no descriptor is recorded. Otherwise
                        // MipLevels entries are multiplied out, divided back to a count and
                        // multiplied again, which leaves MipLevels whole entries.
                        tempSize = ((bpDescPtr) ? (pDesc.MipLevels * D3D11_SUBRESOURCE_DATA.EncodeSize) : 0);
                        tempSize /= D3D11_SUBRESOURCE_DATA.EncodeSize;
                        size += (tempSize * D3D11_SUBRESOURCE_DATA.EncodeSize);
                    }

                    size += 8;

                    return size;
                }
            }
        }

        // ID3D11Device::CreateTexture2D Structure
        public class ID3D11DEVICE1_CREATETEXTURE2D : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // Return
            public uint Return;                // Return value of the method.

            // ID3D11Device::CreateTexture2D parameters (in order)
            public bool bpDescPtr;
            /// <summary>
            /// Only MipLevels from this descriptor feeds the initial-data count in EncodeSize; no
            /// other descriptor field enters that count.
            /// </summary>
            public D3D11_TEXTURE2D_DESC pDesc;

            public bool bpInitialDataPtr;
            public D3D11_SUBRESOURCE_DATA[] pInitialData;      // Not sure if there is an EncodeSize because there is no sizeParamName

            public uint ppTexture2D;           // Receives a ID3D11Texture2D** Object

            /// <summary>
            /// Same scheme as the 1D texture record, but with D3D11_TEXTURE2D_DESC: a 30-byte base,
            /// the descriptor's static size when bpDescPtr is set, and pDesc.MipLevels subresource
            /// entries when both flags are set. MipLevels 1 with both flags gives 30 + descriptor
            /// size + one entry.
            /// </summary>
            public uint EncodeSize
            {
                // Size Calculation
                get
                {
                    uint size = 0;
                    uint tempSize = 0;

                    size += 8;
                    size += 8;
                    size += 4;

                    size += 1;

                    if (bpDescPtr)
                    {
                        size += D3D11_TEXTURE2D_DESC.EncodeSize;
                    }

                    size += 1;

                    if (bpInitialDataPtr)
                    {
                        // bpDescPtr is checked again here because the entry count is read from
                        // pDesc. With bpDescPtr false, the initial data adds nothing past its flag
                        // byte.
                        tempSize = ((bpDescPtr) ? (pDesc.MipLevels * D3D11_SUBRESOURCE_DATA.EncodeSize) : 0);
                        tempSize /= D3D11_SUBRESOURCE_DATA.EncodeSize;
                        size += (tempSize * D3D11_SUBRESOURCE_DATA.EncodeSize);
                    }

                    size += 8;

                    return size;
                }
            }
        }

        // ID3D11Device::CreateTexture3D Structure
        public class ID3D11DEVICE1_CREATETEXTURE3D : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // Return
            public uint Return;                // Return value of the method.

            // ID3D11Device::CreateTexture3D parameters (in order)
            public bool bpDescPtr;
            public D3D11_TEXTURE3D_DESC pDesc;

            public bool bpInitialDataPtr;
            public D3D11_SUBRESOURCE_DATA[] pInitialData;

            public uint ppTexture3D;           // Receives a ID3D11Texture3D** Object

            /// <summary>
            /// Uses D3D11_TEXTURE3D_DESC for the descriptor size and, as in the 1D and 2D records,
            /// pDesc.MipLevels for the number of subresource entries. With bpInitialDataPtr set and
            /// bpDescPtr clear, the total stays at the 30-byte base.
            /// </summary>
            public uint EncodeSize
            {
                // Size Calculation
                get
                {
                    uint size = 0;
                    uint tempSize = 0;

                    size += 8;
                    size += 8;
                    size += 4;

                    size += 1;

                    if (bpDescPtr)
                    {
                        size += D3D11_TEXTURE3D_DESC.EncodeSize;
                    }

                    size += 1;

                    if (bpInitialDataPtr)
                    {
                        // With MipLevels 0 and both flags set, the entry part is 0 and only the
                        // descriptor size is added to the base.
                        tempSize = ((bpDescPtr) ? (pDesc.MipLevels * D3D11_SUBRESOURCE_DATA.EncodeSize) : 0);
                        tempSize /= D3D11_SUBRESOURCE_DATA.EncodeSize;
                        size += (tempSize * D3D11_SUBRESOURCE_DATA.EncodeSize);
                    }

                    size += 8;

                    return size;
                }
            }
        }

        // ID3D11DEVICE1::CreateUnorderedAccessView Structure
        public class ID3D11DEVICE1_CREATEUNORDEREDACCESSVIEW : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // Return
            public uint Return;

            // ID3D11Device::CreateUnorderedAccessView params
            public uint pResource;		// ID3D11Resource*
            public bool bpDescPtr;
            /// <summary>
            /// Not read by EncodeSize; a default D3D11_UNORDERED_ACCESS_VIEW_DESC supplies the
            /// counted size instead.
            /// </summary>
            public D3D11_UNORDERED_ACCESS_VIEW_DESC pDesc;
            public uint ppUAView;          // Receives a ID3D11UnorderedAccessView** Object

            /// <summary>
            /// 37 bytes without a descriptor, and 37 plus a default view descriptor's EncodeSize
            /// with one, matching the shader resource view record.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint size = 0;

                    size += 8;
                    size += 8;
                    size += 4;
                    size += 8;
                    size += 1;

                    if (bpDescPtr)
                    {
                        D3D11_UNORDERED_ACCESS_VIEW_DESC emptyViewDesc = new D3D11_UNORDERED_ACCESS_VIEW_DESC();
                        size += emptyViewDesc.EncodeSize;
                    }

                    size += 8;

                    return size;
                }
            }
        }

        // ID3D11DEVICE1::CreateVertexShader Structure
        public class ID3D11DEVICE1_CREATEVERTEXSHADER : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // Return
            public uint Return;

            // ID3D11Device::CreateVertexShader params
            public ulong BytecodeLength;
            public bool bpShaderBytecodePtr;
            public byte[] pShaderBytecode;		// Not sure if there is an EncodeSize because there is no sizeParamName
            public uint pClassLinkage;		// ID3D11ClassLinkage*
            public uint ppVertexShader;        // Receives a ID3D11VertexShader** Object

            /// <summary>
            /// Vertex-shader record: 29 + BytecodeLength (only when flagged) + 16, so a 4096-byte
            /// shader gives 4141.
            /// </summary>
            public uint EncodeSize
            {
                // Size Calculation
                get
                {
                    uint size = 0;
                    uint tempSize = 0;

                    size += 8;
                    size += 8;
                    size += 4;
                    size += 8;

                    size += 1;

                    if (bpShaderBytecodePtr)
                    {
                        tempSize = (uint)(BytecodeLength / sizeof(byte));
                        size += tempSize;
                    }

                    size += 8;
                    size += 8;

                    return size;
                }
            }
        }

        // ID3D11DEVICE1::GetCreationFlags Structure
        public class ID3D11DEVICE1_GETCREATIONFLAGS : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // Return
            public uint Return;                // Return value of the method.

            /// <summary>
            /// Only the 20-byte lead, with no parameters added, so the result is always 20.
            /// </summary>
            public uint EncodeSize
            {
                // Size Calculation
                get
                {
                    uint size = 0;

                    size += 8;
                    size += 8;
                    size += 4;

                    return size;
                }
            }
        }

        // ID3D11DEVICE1::GetDeviceRemovedReason Structure
        public class ID3D11DEVICE1_GETDEVICEREMOVEDREASON : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // Return
            public uint Return;                // Return value of the method.

            /// <summary>
            /// Always 20 bytes: the 8 + 8 + 4 lead with nothing after it.
            /// </summary>
            public uint EncodeSize
            {
                 // Size Calculation
                get
                {
                    uint size = 0;

                    size += 8;
                    size += 8;
                    size += 4;

                    return size;
                }
            }
        }

        // ID3D11DEVICE1::GetExceptionMode Structure
        public class ID3D11DEVICE1_GETEXCEPTIONMODE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // Return
            public uint Return;                // Return value of the method.

            /// <summary>
            /// Fixed at 20 bytes, the same as the other records that have no parameters.
            /// </summary>
            public uint EncodeSize
            {
                // Size Calculation
                get
                {
                    uint size = 0;

                    size += 8;
                    size += 8;
                    size += 4;

                    return size;
                }
            }
        }

        // ID3D11DEVICE1::GetFeatureLevel Structure
        public class ID3D11DEVICE1_GETFEATURELEVEL : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // Return
            public D3D_FEATURE_LEVEL Return;           // Return value of the method.

            /// <summary>
            /// The enum-typed Return does not change the count, which stays at the fixed 8 + 8 + 4
            /// = 20 bytes.
            /// </summary>
            public uint EncodeSize
            {
                // Size Calculation
                get
                {
                    uint size = 0;

                    size += 8;
                    size += 8;
                    size += 4;

                    return size;
                }
            }
        }

        // ID3D11DEVICE1::GetImmediateContext Structure
        public class ID3D11DEVICE1_GETIMMEDIATECONTEXT : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            /// <summary>
            /// There is no Return field here, and EncodeSize counts 8 + 8 + 8 = 24 bytes instead of
            /// the 20-byte lead.
            /// </summary>
            public uint ppImmediateContext; //System.IntPtr*

            public uint EncodeSize
            {
                // Size Calculation
                get
                {
                    uint size = 0;

                    size += 8;
                    size += 8;
                    size += 8;

                    return size;
                }
            }
        }

        // ID3D11DEVICE1::GetImmediateContext1 Structure
        public class ID3D11DEVICE1_GETIMMEDIATECONTEXT1 : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            public uint ppImmediateContext; //struct ID3D11DeviceContext1 **

            /// <summary>
            /// Fixed at 24 bytes, like GetImmediateContext; the newer context interface does not
            /// change the count.
            /// </summary>
            public uint EncodeSize
            {
                // Size Calculation
                get
                {
                    uint size = 0;

                    size += 8;
                    size += 8;
                    size += 8;

                    return size;
                }
            }
        }

        // ID3D11DEVICE1::GetPrivateData Structure
        public class ID3D11DEVICE1_GETPRIVATEDATA : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // Return
            public uint Return;				// Return value of the method.

            // ID3D11Device::GetPrivateData parameters (in order)
            public GUID guid;               // Pass the GUID in network order
            /// <summary>
            /// When true, 4 bytes are added to the size; the flag itself always takes one byte.
            /// </summary>
            public bool bpDataSizePtr;
            public uint pDataSize;           // In/out pointer.
            public ulong pData;              // Pointer to memory passed in. Not encoded.

            /// <summary>
            /// The size is the 20-byte lead, the GUID's static size, a flag byte, 4 more bytes when
            /// bpDataSizePtr is set, and 8 closing bytes: 29 + GUID.EncodeSize or 33 +
            /// GUID.EncodeSize.
            /// </summary>
            public uint EncodeSize
            {
                // Size Calculation
                get
                {
                    uint size = 0;

                    size += 8;
                    size += 8;
                    size += 4;

                    size += GUID.EncodeSize;

                    size += 1;

                    if (bpDataSizePtr)
                    {
                        size += 4;
                    }

                    size += 8;

                    return size;
                }
            }
        }

        // ID3D11DEVICE1::OpenSharedResource Structure
        public class ID3D11DEVICE1_OPENSHAREDRESOURCE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // Return
            public uint Return;                // Return value of the method.

            // ID3D11Device::OpenSharedResource parameters (in order)
            public ulong hResource;          // Opaque handle obtained from GetSharedHandle()
            public GUID ReturnedInterface;		// UID for returned interface
            public uint ppResource;            // Receives a ID3D10Resource** Object

            /// <summary>
            /// Fixed size: 20 + 8 + GUID.EncodeSize + 8, that is, 36 bytes plus the GUID size. No
            /// part of it depends on field values.
            /// </summary>
            public uint EncodeSize
            {
                // Size Calculation
                get
                {
                    uint size = 0;

                    size += 8;
                    size += 8;
                    size += 4;

                    size += 8;

                    size += GUID.EncodeSize;

                    size += 8;

                    return size;
                }
            }
        }

        // ID3D11DEVICE1::OpenSharedResource1 Structure
        public class ID3D11DEVICE1_OPENSHAREDRESOURCE1 : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // Return
            public uint Return;                // Return value of the method.

            // ID3D11Device::OpenSharedResource1 params
            public ulong hResource;		// HANDLE
            public GUID returnedInterface;		// UID for returned interface
            public uint ppResource;            // Receives a ID3D10Resource** Object

            /// <summary>
            /// Identical arithmetic to OpenSharedResource: 36 bytes plus the GUID's static size,
            /// with no optional parts.
            /// </summary>
            public uint EncodeSize
            {
                // Size Calculation
                get
                {
                    uint size = 0;

                    size += 8;
                    size += 8;
                    size += 4;

                    size += 8;

                    size += GUID.EncodeSize;

                    size += 8;

                    return size;
                }
            }
        }

        // ID3D11DEVICE1::OpenSharedResourceByName Structure
        public class ID3D11DEVICE1_OPENSHAREDRESOURCEBYNAME : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // Return
            public uint Return;                // Return value of the method.

            // ID3D11Device::OpenSharedResourceByName parameters (in order)
            public string lpName;			// Unicode string NULL terminated in theory...
            public uint dwDesiredAccess;
            public GUID returnedInterface;		// UID for returned interface
            public uint ppResource;            // Receives a ID3D10Resource** Object

            /// <summary>
            /// The size here depends on a string: the UTF-16 byte count of lpName plus 6 fixed
            /// bytes, placed between the 20-byte lead and the 4 + GUID + 8 tail. For lpName "Tex"
            /// that is 20 + 12 + 4 + GUID.EncodeSize + 8 = 44 + GUID.EncodeSize.
            /// </summary>
            public uint EncodeSize
            {
                // Size Calculation
                get
                {
                    uint size = 0;

                    // lpName must be non-null before this getter runs, because
                    // Encoding.GetByteCount throws ArgumentNullException for a null string. An
                    // empty name counts as 0 bytes, leaving just the 6 fixed ones.
                    size += 8;
                    size += 8;
                    size += 4;

                    // Add size with NULL terminator
                    size += (uint)(6 + System.Text.Encoding.Unicode.GetByteCount(lpName));

                    size += 4;

                    size += GUID.EncodeSize;

                    size += 8;

                    return size;
                }
            }
        }

        // ID3D11Device::QueryInterface Structure
        public class ID3D11DEVICE1_QUERYINTERFACE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // Return
            public uint Return;				// Return value of the method.			

            // ID3D11Device::QueryInterface parameters (in order)
            public GUID riid;               // Pass the GUID in network order
            public uint ppvObject;            // Pointer to memory passed in. Not encoded.

            /// <summary>
            /// 20-byte lead, the GUID's static size and 8 bytes: 28 + GUID.EncodeSize, whatever
            /// riid holds.
            /// </summary>
            public uint EncodeSize
            {
                // Size Calculation
                get
                {
                    uint size = 0;

                    size += 8;
                    size += 8;
                    size += 4;

                    size += GUID.EncodeSize;

                    size += 8;

                    return size;
                }
            }
        }

        // ID3D11DEVICE1::Release Structure
        public class ID3D11DEVICE1_RELEASE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // Return
            public uint Return;               // Return value of the method.

            /// <summary>
            /// Fixed 20 bytes, with no parameters counted.
            /// </summary>
            public uint EncodeSize
            {
                // Size Calculation
                get
                {
                    uint size = 0;

                    size += 8;
                    size += 8;
                    size += 4;

                    return size;
                }
            }
        }

        // ID3D11DEVICE1::SetExceptionMode Structure
        public class ID3D11DEVICE1_SETEXCEPTIONMODE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // Return
            public uint Return;                // Return value of the method.

            // ID3D11Device::SetExceptionMode parameters (in order)
            public uint RaiseFlags;            // The exception flags to set on the device.

            /// <summary>
            /// 20-byte lead plus 4 bytes, 24 in all, with no variable part.
            /// </summary>
            public uint EncodeSize
            {
                // Size Calculation
                get
                {
                    uint size = 0;

                    size += 8;
                    size += 8;
                    size += 4;

                    size += 4;

                    return size;
                }
            }
        }

        // ID3D11DEVICE1::SetPrivateData Structure
        public class ID3D11DEVICE1_SETPRIVATEDATA : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // Return
            public uint Return;				// Return value of the method.

            // ID3D11Device::SetPrivateData parameters (in order)
            public GUID guid;               // Pass the GUID in network order
            public uint DataSize;

            public ulong pData;

            /// <summary>
            /// The result is 20 + GUID.EncodeSize + 4 + 8 = 32 + GUID.EncodeSize. DataSize's value
            /// never enters the sum, so a large payload does not grow the count.
            /// </summary>
            public uint EncodeSize
            {
                // Size Calculation
                get
                {
                    uint size = 0;

                    size += 8;
                    size += 8;
                    size += 4;

                    size += GUID.EncodeSize;

                    size += 4;
                    size += 8;

                    return size;
                }
            }
        }

        // ID3D11DEVICE1::SetPrivateDataInterface Structure
        public class ID3D11DEVICE1_SETPRIVATEDATAINTERFACE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // Return
            public uint Return;                // Return value of the method.

            // ID3D11Device::SetPrivateDataInterface parameters (in order)
            public GUID guid;               // Pass the GUID in network order			
            public ulong pData;				// IUnknown*

            /// <summary>
            /// 28 + GUID.EncodeSize, with no optional parts.
            /// </summary>
            public uint EncodeSize
            {
                // Size Calculation
                get
                {
                    uint size = 0;

                    size += 8;
                    size += 8;
                    size += 4;

                    size += GUID.EncodeSize;

                    size += 8;

                    return size;
                }
            }
        }


        // ID3D11DeviceChild::AddRef Structure
        public class ID3D11DEVICECHILD_ADDREF : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // Return
            public uint Return;                // Return value of the method.

            /// <summary>
            /// Fixed at 20 bytes, with no parameters.
            /// </summary>
            public uint EncodeSize
            {
                // Size Calculation
                get
                {
                    uint size = 0;

                    size += 8;
                    size += 8;
                    size += 4;

                    return size;
                }
            }
        }

        // ID3D11DeviceChild::GetDevice Structure
        public class ID3D11DEVICECHILD_GETDEVICE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // Return
            // The method does not return a value.                    

            public uint ppDevice;

            /// <summary>
            /// There is no Return field, so the count is 8 + 8 + 8 = 24, like the
            /// GetImmediateContext records.
            /// </summary>
            public uint EncodeSize
            {
                // Size Calculation
                get
                {
                    uint size = 0;

                    size += 8;
                    size += 8;
                    size += 8;

                    return size;
                }
            }
        }

        // ID3D11DeviceChild::GetPrivateData Structure
        public class ID3D11DEVICECHILD_GETPRIVATEDATA : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // Return
            public uint Return;				// Return value of the method.

            // ID3D11DeviceChild::GetPrivateData parameters (in order)
            public GUID guid;               // Pass the GUID in network order
            public bool bpDataSizePtr;
            public uint pDataSize;           // In/out pointer.
            public ulong pData;              // Pointer to memory passed in. Not encoded.

            /// <summary>
            /// Same rule as the device GetPrivateData record: 29 + GUID.EncodeSize, plus 4 when
            /// bpDataSizePtr is set.
            /// </summary>
            public uint EncodeSize
            {
                // Size Calculation
                get
                {
                    uint size = 0;

                    size += 8;
                    size += 8;
                    size += 4;

                    size += GUID.EncodeSize;

                    size += 1;

                    if (bpDataSizePtr)
                    {
                        size += 4;
                    }

                    size += 8;

                    return size;
                }
            }
        }

        // ID3D11DeviceChild::QueryInterface Structure
        public class ID3D11DEVICECHILD_QUERYINTERFACE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // Return
            public uint Return;				// Return value of the method.			

            // ID3D11DeviceChild::QueryInterface parameters (in order)
            public GUID riid;               // Pass the GUID in network order
            public uint ppvObject;            // Pointer to memory passed in. Not encoded.

            /// <summary>
            /// 28 + GUID.EncodeSize, identical to the device QueryInterface record.
            /// </summary>
            public uint EncodeSize
            {
                // Size Calculation
                get
                {
                    uint size = 0;

                    size += 8;
                    size += 8;
                    size += 4;

                    size += GUID.EncodeSize;

                    size += 8;

                    return size;
                }
            }
        }

        // ID3D11DeviceChild::Release Structure
        public class ID3D11DEVICECHILD_RELEASE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // Return
            public uint Return;               // Return value of the method.

            /// <summary>
            /// Fixed 20 bytes, with nothing variable.
            /// </summary>
            public uint EncodeSize
            {
                // Size Calculation
                get
                {
                    uint size = 0;

                    size += 8;
                    size += 8;
                    size += 4;

                    return size;
                }
            }
        }

        // ID3D11DeviceChild::SetPrivateData Structure
        public class ID3D11DEVICECHILD_SETPRIVATEDATA : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // Return
            public uint Return;				// Return value of the method.

            // ID3D11DeviceChild::SetPrivateData parameters (in order)
            public GUID guid;               // Pass the GUID in network order
            public uint DataSize;

            public ulong pData;

            /// <summary>
            /// 32 + GUID.EncodeSize whatever DataSize holds, matching the device SetPrivateData
            /// record.
            /// </summary>
            public uint EncodeSize
            {
                // Size Calculation
                get
                {
                    uint size = 0;

                    size += 8;
                    size += 8;
                    size += 4;

                    size += GUID.EncodeSize;

                    size += 4;
                    size += 8;

                    return size;
                }
            }
        }

        // ID3D11DeviceChild::SetPrivateDataInterface Structure
        public class ID3D11DEVICECHILD_SETPRIVATEDATAINTERFACE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // Return
            public uint Return;                // Return value of the method.

            // ID3D11DeviceChild::SetPrivateDataInterface parameters (in order)
            public GUID guid;               // Pass the GUID in network order			
            public ulong pData;				// IUnknown*

            /// <summary>
            /// 28 + GUID.EncodeSize, matching the device SetPrivateDataInterface record.
            /// </summary>
            public uint EncodeSize
            {
                // Size Calculation
                get
                {
                    uint size = 0;

                    size += 8;
                    size += 8;
                    size += 4;

                    size += GUID.EncodeSize;

                    size += 8;

                    return size;
                }
            }
        }

        // ID3D11DeviceContext1::AddRef Structure
        public class ID3D11DEVICECONTEXT1_ADDREF : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // Return
            public uint Return;

            /// <summary>
            /// Fixed 20 bytes, with no parameters.
            /// </summary>
            public uint EncodeSize
            {
                // Size Calculation
                get
                {
                    uint size = 0;

                    size += 8;
                    size += 8;
                    size += 4;

                    return size;
                }
            }
        }

        // ID3D11DeviceContext1::Begin Structure
        public class ID3D11DEVICECONTEXT1_BEGIN : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // ID3D11Async* pAsync;
            public uint pAsync;

            /// <summary>
            /// There is no Return field, and the count is a fixed 24 bytes.
            /// </summary>
            public uint EncodeSize
            {
                // Size Calculation
                get
                {
                    uint size = 0;

                    size += 8;
                    size += 8;
                    size += 8;

                    return size;
                }
            }
        }

        // ID3D11DeviceContext1::ClearDepthStencilView Structure
        public class ID3D11DEVICECONTEXT1_CLEARDEPTHSTENCILVIEW : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // ID3D11DepthStencilView *pDepthStencilView,
            public uint pDepthStencilView;

            // UINT ClearFlags,
            public uint ClearFlags;

            // FLOAT Depth,
            public float Depth;

            // UINT8 Stencil,
            public byte Stencil;

            /// <summary>
            /// There is no Return field, so the lead is 8 + 8 + 8, followed by 4, 4 and 1 bytes for
            /// a fixed total of 33. The final 1-byte slot has the same width as the byte-typed
            /// Stencil field.
            /// </summary>
            public uint EncodeSize
            {
                // Size Calculation
                get
                {
                    uint size = 0;

                    size += 8;
                    size += 8;
                    size += 8;

                    size += 4;
                    size += 4;

                    size += 1;

                    return size;
                }
            }
        }

        // ID3D11DeviceContext1::ClearRenderTargetView Structure
        public partial class ID3D11DEVICECONTEXT1_CLEARRENDERTARGETVIEW : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;

            // ID3D11RenderTargetView *pRenderTargetView,
            public uint pRenderTargetView;

            // const FLOAT ColorRGBA[ 4 ]
            public bool bColorRGBAPtr;
            /// <summary>
            /// When bColorRGBAPtr is set, EncodeSize always counts exactly four 4-byte values, so
            /// an array of any other length does not change the computed size.
            /// </summary>
            public float[] ColorRGBA;

            /// <summary>
            /// 24-byte lead, one flag byte, and 16 colour bytes when flagged: 41 with the flag set
            /// and 25 without.
            /// </summary>
            public uint EncodeSize
            {
                // Size Calculation
                get
                {
                    uint size = 0;
                    uint tempSize = 0;

                    size += 8;
                    size += 8;
                    size += 8;

                    size += 1;

                    if (bColorRGBAPtr)
                    {
                        // tempSize is the 4-byte width of each component; multiplying by the 4
                        // components of ColorRGBA gives 16.
                        tempSize = 4;

                        size += (tempSize * 4);
                    }

                    return size;
                }
            }
        }
        #endregion DX11FUNCTIONS
    }
}
