/*
 * Defines one record type per recorded D3D10 device call, from ClearState through the
 * geometry-shader resource setters; each derives from ApiLog and keeps the call's arguments as
 * public fields. The records other than ID3D10DEVICE_GSSETSHADERRESOURCES expose an EncodeSize
 * getter that adds up the bytes of the record's encoded form. Every total opens with 16 bytes for
 * endAddress and preapi_startAddress, then adds a fixed width per argument. Interface handles
 * count as 8 bytes even though their fields are UInt32. Optional pointer arguments cost a 1-byte
 * Boolean flag, and their payload is counted only when that flag is true, so the flags, counts and
 * lengths must be set before EncodeSize is read.
 */
using System;

namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader 
	{
		/// <summary>
		/// Record for ClearState, which has no arguments, so EncodeSize is only the 16-byte address
		/// pair.
		/// </summary>
		public class ID3D10DEVICE_CLEARSTATE : ApiLog
		{
			/// <summary>
			/// ParentId and ObjectId appear in every record but are never added to any EncodeSize
			/// in this file, so changing them never changes a record's size.
			/// </summary>
			public UInt32 ParentId;
			public UInt32 ObjectId;

			/// <summary>
			/// Recomputed from the current field values on every read, with nothing cached, so the
			/// result changes as soon as a flag, count or length field changes.
			/// </summary>
			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					// Every EncodeSize in this file begins with these same two 8-byte entries, 16
					// bytes in all.
					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)

					return result;
				}
			}
		};
		
		/// <summary>
		/// Record for CopyResource; the two resource handles are held as UInt32 but each is counted
		/// as 8 bytes, giving a fixed total of 16 + 8 + 8 = 32.
		/// </summary>
		public class ID3D10DEVICE_COPYRESOURCE : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 pDstResource;
			public UInt32 pSrcResource;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 8; // pDstResource (UInt64)
					result += 8; // pSrcResource (UInt64)

					return result;
				}
			}
		};
		
		/// <summary>
		/// Record for CopySubresourceRegion; its fixed fields total 53 bytes (24 for the header and
		/// destination handle, 16 for the four UInt32 coordinates and index, 8 for the source
		/// handle, 4 for SrcSubresource, 1 for the flag).
		/// </summary>
		public class ID3D10DEVICE_COPYSUBRESOURCEREGION : ApiLog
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
			/// True when the call supplied a source box; when false, the contents of pSrcBox play
			/// no part in EncodeSize.
			/// </summary>
			public Boolean bpSrcBoxPtr;
			public D3D10_BOX pSrcBox;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 8; // pDstResource (UInt64)
					result += 4; // DstSubresource (UInt32)
					result += 4; // DstX (UInt32)
					result += 4; // DstY (UInt32)
					result += 4; // DstZ (UInt32)
					result += 8; // pSrcResource (UInt64)
					result += 4; // SrcSubresource (UInt32)
					result += 1; // bpSrcBoxPtr (Boolean)
					// With the flag false the total stays 53; with it true it becomes 53 plus
					// D3D10_BOX.EncodeSize, which is read through the type name and so does not
					// depend on the values in pSrcBox.
					if (bpSrcBoxPtr == true)
					{
						result += D3D10_BOX.EncodeSize;
					}

					return result;
				}
			}
		};
		
		/// <summary>
		/// Record for CreateBlendState; Return counts 4 bytes and the ppBlendState out-pointer 8,
		/// giving 29 bytes before the optional description.
		/// </summary>
		public class ID3D10DEVICE_CREATEBLENDSTATE : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
			public Boolean bpBlendStateDescPtr;
			public D3D10_BLEND_DESC pBlendStateDesc;
			public UInt32 ppBlendState;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 4; // Return (UInt32)
					result += 1; // bpBlendStateDescPtr (Boolean)
					// The flag byte above is counted whether or not the description is present, so
					// an absent description still costs 1 byte.
					if (bpBlendStateDescPtr == true)
					{
						result += D3D10_BLEND_DESC.EncodeSize;
					}
					result += 8; // ppBlendState (UInt64)

					return result;
				}
			}
		};
		
		/// <summary>
		/// Record for CreateBuffer, with two independent optional arguments behind their own flags:
		/// 30 fixed bytes, plus D3D10_BUFFER_DESC.EncodeSize and D3D10_SUBRESOURCE_DATA.EncodeSize
		/// for whichever flags are true.
		/// </summary>
		public class ID3D10DEVICE_CREATEBUFFER : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
			public Boolean bpDescPtr;
			public D3D10_BUFFER_DESC pDesc;
			public Boolean bpInitialDataPtr;
			public D3D10_SUBRESOURCE_DATA pInitialData;
			public UInt32 ppBuffer;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 4; // Return (UInt32)
					result += 1; // bpDescPtr (Boolean)
					if (bpDescPtr == true)
					{
						result += D3D10_BUFFER_DESC.EncodeSize;
					}
					result += 1; // bpInitialDataPtr (Boolean)
					// Initial data is counted as a single D3D10_SUBRESOURCE_DATA here, unlike the
					// texture records, where the number of entries comes from MipLevels.
					if (bpInitialDataPtr == true)
					{
						result += D3D10_SUBRESOURCE_DATA.EncodeSize;
					}
					result += 8; // ppBuffer (UInt64)

					return result;
				}
			}
		};
		
		/// <summary>
		/// Same shape as the other single-description create records: 16-byte header, 4-byte
		/// Return, flag byte, optional description and 8-byte out-pointer, 29 bytes without the
		/// description.
		/// </summary>
		public class ID3D10DEVICE_CREATECOUNTER : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
			public Boolean bpCounterDescPtr;
			public D3D10_COUNTER_DESC pCounterDesc;
			public UInt32 ppCounter;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 4; // Return (UInt32)
					result += 1; // bpCounterDescPtr (Boolean)
					if (bpCounterDescPtr == true)
					{
						result += D3D10_COUNTER_DESC.EncodeSize;
					}
					result += 8; // ppCounter (UInt64)

					return result;
				}
			}
		};
		
		/// <summary>
		/// Sized like CreateCounter: 29 bytes, plus D3D10_DEPTH_STENCIL_DESC.EncodeSize when
		/// bpDepthStencilDescPtr is true.
		/// </summary>
		public class ID3D10DEVICE_CREATEDEPTHSTENCILSTATE : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
			public Boolean bpDepthStencilDescPtr;
			public D3D10_DEPTH_STENCIL_DESC pDepthStencilDesc;
			public UInt32 ppDepthStencilState;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 4; // Return (UInt32)
					result += 1; // bpDepthStencilDescPtr (Boolean)
					if (bpDepthStencilDescPtr == true)
					{
						result += D3D10_DEPTH_STENCIL_DESC.EncodeSize;
					}
					result += 8; // ppDepthStencilState (UInt64)

					return result;
				}
			}
		};
		
		/// <summary>
		/// Record for CreateDepthStencilView; pResource adds an 8-byte handle to the create-record
		/// shape, giving 37 fixed bytes.
		/// </summary>
		public class ID3D10DEVICE_CREATEDEPTHSTENCILVIEW : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
			public UInt32 pResource;
			public Boolean bpDescPtr;
			public D3D10_DEPTH_STENCIL_VIEW_DESC pDesc;
			public UInt32 ppDepthStencilView;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 4; // Return (UInt32)
					result += 8; // pResource (UInt64)
					result += 1; // bpDescPtr (Boolean)
					if (bpDescPtr == true)
					{
						// EncodeSize is an instance member of D3D10_DEPTH_STENCIL_VIEW_DESC, so a
						// newly constructed instance is measured; the value held in pDesc is not
						// consulted for the size.
						D3D10_DEPTH_STENCIL_VIEW_DESC instance = new D3D10_DEPTH_STENCIL_VIEW_DESC();
						result += instance.EncodeSize;
					}
					result += 8; // ppDepthStencilView (UInt64)

					return result;
				}
			}
		};
		
		/// <summary>
		/// Record for CreateGeometryShader; the captured bytecode has variable length, so the total
		/// is 37 fixed bytes plus BytecodeLength bytes when bpShaderBytecodePtr is true.
		/// </summary>
		public class ID3D10DEVICE_CREATEGEOMETRYSHADER : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
			/// <summary>
			/// Held as UInt64 and counted as 8 bytes, but cast to UInt32 before it sizes the
			/// bytecode below.
			/// </summary>
			public UInt64 BytecodeLength;
			public Boolean bpShaderBytecodePtr;
			public Byte[] pShaderBytecode;
			public UInt32 ppGeometryShader;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					UInt32 count = 0;

					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 4; // Return (UInt32)
					result += 8; // BytecodeLength (UInt64)
					result += 1; // bpShaderBytecodePtr (Boolean)
					if (bpShaderBytecodePtr == true)
					{
						// Dividing and multiplying by the 1-byte element size leaves count equal
						// to the byte length; for example, BytecodeLength 1200 adds 1200 bytes,
						// for a total of 1237.
						count = (UInt32)BytecodeLength / 1;
						result += count * 1;
					}
					result += 8; // ppGeometryShader (UInt64)

					return result;
				}
			}
		};
		
		/// <summary>
		/// Record for CreateGeometryShaderWithStreamOutput, combining a byte array and an array of
		/// stream-output declaration entries: 46 fixed bytes, plus the bytecode and NumEntries
		/// entries when their flags are set.
		/// </summary>
		public class ID3D10DEVICE_CREATEGEOMETRYSHADERWITHSTREAMOUTPUT : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
			public UInt64 BytecodeLength;
			public Boolean bpShaderBytecodePtr;
			public Byte[] pShaderBytecode;
			/// <summary>
			/// Element count for pSODeclaration; its 4 bytes are counted whether or not the array
			/// itself is present.
			/// </summary>
			public UInt32 NumEntries;
			public Boolean bpSODeclarationPtr;
			public D3D10_SO_DECLARATION_ENTRY[] pSODeclaration;
			public UInt32 OutputStreamStride;
			public UInt32 ppGeometryShader;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					UInt32 count = 0;

					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 4; // Return (UInt32)
					result += 8; // BytecodeLength (UInt64)
					result += 1; // bpShaderBytecodePtr (Boolean)
					if (bpShaderBytecodePtr == true)
					{
						count = (UInt32)BytecodeLength / 1;
						result += count * 1;
					}
					result += 4; // NumEntries (UInt32)
					result += 1; // bpSODeclarationPtr (Boolean)
					if (bpSODeclarationPtr == true)
					{
						// The multiply-then-divide reduces to NumEntries, so the array adds
						// NumEntries times D3D10_SO_DECLARATION_ENTRY.EncodeSize; count is
						// overwritten here, so its value from the bytecode step does not carry
						// over.
						count = (D3D10_SO_DECLARATION_ENTRY.EncodeSize * NumEntries) / D3D10_SO_DECLARATION_ENTRY.EncodeSize;
						result += count * D3D10_SO_DECLARATION_ENTRY.EncodeSize;
					}
					result += 4; // OutputStreamStride (UInt32)
					result += 8; // ppGeometryShader (UInt64)

					return result;
				}
			}
		};
		
		/// <summary>
		/// Record for CreateInputLayout, with an element-description array sized by NumElements and
		/// a bytecode blob sized by BytecodeLength, on top of 42 fixed bytes.
		/// </summary>
		public class ID3D10DEVICE_CREATEINPUTLAYOUT : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
			public UInt32 NumElements;
			public Boolean bpInputElementDescsPtr;
			public D3D10_INPUT_ELEMENT_DESC[] pInputElementDescs;
			public UInt64 BytecodeLength;
			public Boolean bpShaderBytecodeWithInputSignaturePtr;
			public Byte[] pShaderBytecodeWithInputSignature;
			public UInt32 ppInputLayout;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					UInt32 count = 0;

					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 4; // Return (UInt32)
					result += 4; // NumElements (UInt32)
					result += 1; // bpInputElementDescsPtr (Boolean)
					if (bpInputElementDescsPtr == true)
					{
						// Reduces to NumElements; the descriptions add NumElements copies of
						// D3D10_INPUT_ELEMENT_DESC.EncodeSize only when their flag is true, and
						// nothing when it is false, whatever NumElements holds.
						count = (D3D10_INPUT_ELEMENT_DESC.EncodeSize * NumElements) / D3D10_INPUT_ELEMENT_DESC.EncodeSize;
						result += count * D3D10_INPUT_ELEMENT_DESC.EncodeSize;
					}
					result += 8; // BytecodeLength (UInt64)
					result += 1; // bpShaderBytecodeWithInputSignaturePtr (Boolean)
					if (bpShaderBytecodeWithInputSignaturePtr == true)
					{
						// Same byte-length rule as the shader records: with 600 bytes of bytecode
						// and no element array, the total is 42 + 600 = 642.
						count = (UInt32)BytecodeLength / 1;
						result += count * 1;
					}
					result += 8; // ppInputLayout (UInt64)

					return result;
				}
			}
		};
		
		/// <summary>
		/// Same layout as CreateGeometryShader and CreateVertexShader: 37 fixed bytes plus the
		/// bytecode length when flagged.
		/// </summary>
		public class ID3D10DEVICE_CREATEPIXELSHADER : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
			public UInt64 BytecodeLength;
			public Boolean bpShaderBytecodePtr;
			public Byte[] pShaderBytecode;
			public UInt32 ppPixelShader;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					UInt32 count = 0;

					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 4; // Return (UInt32)
					result += 8; // BytecodeLength (UInt64)
					result += 1; // bpShaderBytecodePtr (Boolean)
					if (bpShaderBytecodePtr == true)
					{
						count = (UInt32)BytecodeLength / 1;
						result += count * 1;
					}
					result += 8; // ppPixelShader (UInt64)

					return result;
				}
			}
		};
		
		/// <summary>
		/// CreatePredicate and CreateQuery both carry a D3D10_QUERY_DESC, so their sizes match: 29
		/// bytes, plus D3D10_QUERY_DESC.EncodeSize when flagged.
		/// </summary>
		public class ID3D10DEVICE_CREATEPREDICATE : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
			public Boolean bpPredicateDescPtr;
			public D3D10_QUERY_DESC pPredicateDesc;
			public UInt32 ppPredicate;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 4; // Return (UInt32)
					result += 1; // bpPredicateDescPtr (Boolean)
					if (bpPredicateDescPtr == true)
					{
						result += D3D10_QUERY_DESC.EncodeSize;
					}
					result += 8; // ppPredicate (UInt64)

					return result;
				}
			}
		};
		
		public class ID3D10DEVICE_CREATEQUERY : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
			public Boolean bpQueryDescPtr;
			public D3D10_QUERY_DESC pQueryDesc;
			public UInt32 ppQuery;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 4; // Return (UInt32)
					result += 1; // bpQueryDescPtr (Boolean)
					if (bpQueryDescPtr == true)
					{
						result += D3D10_QUERY_DESC.EncodeSize;
					}
					result += 8; // ppQuery (UInt64)

					return result;
				}
			}
		};
		
		/// <summary>
		/// Sized like the other single-description create records: 29 bytes, plus
		/// D3D10_RASTERIZER_DESC.EncodeSize when flagged.
		/// </summary>
		public class ID3D10DEVICE_CREATERASTERIZERSTATE : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
			public Boolean bpRasterizerDescPtr;
			public D3D10_RASTERIZER_DESC pRasterizerDesc;
			public UInt32 ppRasterizerState;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 4; // Return (UInt32)
					result += 1; // bpRasterizerDescPtr (Boolean)
					if (bpRasterizerDescPtr == true)
					{
						result += D3D10_RASTERIZER_DESC.EncodeSize;
					}
					result += 8; // ppRasterizerState (UInt64)

					return result;
				}
			}
		};
		
		/// <summary>
		/// Same layout as CreateDepthStencilView: 37 fixed bytes, with the description measured
		/// from a freshly constructed instance.
		/// </summary>
		public class ID3D10DEVICE_CREATERENDERTARGETVIEW : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
			public UInt32 pResource;
			public Boolean bpDescPtr;
			public D3D10_RENDER_TARGET_VIEW_DESC pDesc;
			public UInt32 ppRTView;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 4; // Return (UInt32)
					result += 8; // pResource (UInt64)
					result += 1; // bpDescPtr (Boolean)
					if (bpDescPtr == true)
					{
						D3D10_RENDER_TARGET_VIEW_DESC instance = new D3D10_RENDER_TARGET_VIEW_DESC();
						result += instance.EncodeSize;
					}
					result += 8; // ppRTView (UInt64)

					return result;
				}
			}
		};
		
		/// <summary>
		/// Sized like the other single-description create records: 29 bytes, plus
		/// D3D10_SAMPLER_DESC.EncodeSize when flagged.
		/// </summary>
		public class ID3D10DEVICE_CREATESAMPLERSTATE : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
			public Boolean bpSamplerDescPtr;
			public D3D10_SAMPLER_DESC pSamplerDesc;
			public UInt32 ppSamplerState;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 4; // Return (UInt32)
					result += 1; // bpSamplerDescPtr (Boolean)
					if (bpSamplerDescPtr == true)
					{
						result += D3D10_SAMPLER_DESC.EncodeSize;
					}
					result += 8; // ppSamplerState (UInt64)

					return result;
				}
			}
		};
		
		/// <summary>
		/// Same layout as CreateDepthStencilView and CreateRenderTargetView, with
		/// D3D10_SHADER_RESOURCE_VIEW_DESC measured from a new instance.
		/// </summary>
		public class ID3D10DEVICE_CREATESHADERRESOURCEVIEW : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
			public UInt32 pResource;
			public Boolean bpDescPtr;
			public D3D10_SHADER_RESOURCE_VIEW_DESC pDesc;
			public UInt32 ppSRView;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 4; // Return (UInt32)
					result += 8; // pResource (UInt64)
					result += 1; // bpDescPtr (Boolean)
					if (bpDescPtr == true)
					{
						D3D10_SHADER_RESOURCE_VIEW_DESC instance = new D3D10_SHADER_RESOURCE_VIEW_DESC();
						result += instance.EncodeSize;
					}
					result += 8; // ppSRView (UInt64)

					return result;
				}
			}
		};
		
		/// <summary>
		/// Record for CreateTexture1D; initial data is an array whose length is taken from the
		/// description, so the size is 30 fixed bytes plus the optional description and its
		/// MipLevels entries.
		/// </summary>
		public class ID3D10DEVICE_CREATETEXTURE1D : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
			public Boolean bpDescPtr;
			public D3D10_TEXTURE1D_DESC pDesc;
			public Boolean bpInitialDataPtr;
			public D3D10_SUBRESOURCE_DATA[] pInitialData;
			public UInt32 ppTexture1D;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					UInt32 count = 0;

					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 4; // Return (UInt32)
					result += 1; // bpDescPtr (Boolean)
					if (bpDescPtr == true)
					{
						result += D3D10_TEXTURE1D_DESC.EncodeSize;
					}
					result += 1; // bpInitialDataPtr (Boolean)
					if (bpInitialDataPtr == true)
					{
						// count is pDesc.MipLevels when a description was captured and 0
						// otherwise, so initial data without a description adds nothing beyond its
						// flag byte; for example, MipLevels 4 adds four D3D10_SUBRESOURCE_DATA
						// sizes.
						count = ((bpDescPtr == false ? 0 : pDesc.MipLevels * D3D10_SUBRESOURCE_DATA.EncodeSize) / D3D10_SUBRESOURCE_DATA.EncodeSize);
						result += count * D3D10_SUBRESOURCE_DATA.EncodeSize;
					}
					result += 8; // ppTexture1D (UInt64)

					return result;
				}
			}
		};
		
		/// <summary>
		/// Same rule as CreateTexture1D but with D3D10_TEXTURE2D_DESC; only pDesc.MipLevels enters
		/// the initial-data entry count.
		/// </summary>
		public class ID3D10DEVICE_CREATETEXTURE2D : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
			public Boolean bpDescPtr;
			public D3D10_TEXTURE2D_DESC pDesc;
			public Boolean bpInitialDataPtr;
			public D3D10_SUBRESOURCE_DATA[] pInitialData;
			public UInt32 ppTexture2D;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					UInt32 count = 0;

					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 4; // Return (UInt32)
					result += 1; // bpDescPtr (Boolean)
					if (bpDescPtr == true)
					{
						result += D3D10_TEXTURE2D_DESC.EncodeSize;
					}
					result += 1; // bpInitialDataPtr (Boolean)
					if (bpInitialDataPtr == true)
					{
						count = ((bpDescPtr == false ? 0 : pDesc.MipLevels * D3D10_SUBRESOURCE_DATA.EncodeSize) / D3D10_SUBRESOURCE_DATA.EncodeSize);
						result += count * D3D10_SUBRESOURCE_DATA.EncodeSize;
					}
					result += 8; // ppTexture2D (UInt64)

					return result;
				}
			}
		};
		
		/// <summary>
		/// Same rule again with D3D10_TEXTURE3D_DESC: description size when flagged, then MipLevels
		/// subresource entries when both flags are true.
		/// </summary>
		public class ID3D10DEVICE_CREATETEXTURE3D : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
			public Boolean bpDescPtr;
			public D3D10_TEXTURE3D_DESC pDesc;
			public Boolean bpInitialDataPtr;
			public D3D10_SUBRESOURCE_DATA[] pInitialData;
			public UInt32 ppTexture3D;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					UInt32 count = 0;

					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 4; // Return (UInt32)
					result += 1; // bpDescPtr (Boolean)
					if (bpDescPtr == true)
					{
						result += D3D10_TEXTURE3D_DESC.EncodeSize;
					}
					result += 1; // bpInitialDataPtr (Boolean)
					if (bpInitialDataPtr == true)
					{
						count = ((bpDescPtr == false ? 0 : pDesc.MipLevels * D3D10_SUBRESOURCE_DATA.EncodeSize) / D3D10_SUBRESOURCE_DATA.EncodeSize);
						result += count * D3D10_SUBRESOURCE_DATA.EncodeSize;
					}
					result += 8; // ppTexture3D (UInt64)

					return result;
				}
			}
		};
		
		/// <summary>
		/// Same layout as the other shader-creation records: 37 fixed bytes plus BytecodeLength
		/// bytes when the bytecode flag is set.
		/// </summary>
		public class ID3D10DEVICE_CREATEVERTEXSHADER : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
			public UInt64 BytecodeLength;
			public Boolean bpShaderBytecodePtr;
			public Byte[] pShaderBytecode;
			public UInt32 ppVertexShader;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					UInt32 count = 0;

					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 4; // Return (UInt32)
					result += 8; // BytecodeLength (UInt64)
					result += 1; // bpShaderBytecodePtr (Boolean)
					if (bpShaderBytecodePtr == true)
					{
						count = (UInt32)BytecodeLength / 1;
						result += count * 1;
					}
					result += 8; // ppVertexShader (UInt64)

					return result;
				}
			}
		};
		
		/// <summary>
		/// Draw records add StateblockId, held as UInt32 but counted as 8 bytes; with VertexCount
		/// and StartVertexLocation the fixed total is 32 bytes, and no field is optional.
		/// </summary>
		public class ID3D10DEVICE_DRAW : ApiLog
		{
			public UInt32 StateblockId;

			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 VertexCount;
			public UInt32 StartVertexLocation;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 8; // StateblockId (UInt64)
					result += 4; // VertexCount (UInt32)
					result += 4; // StartVertexLocation (UInt32)

					return result;
				}
			}
		};
		
		/// <summary>
		/// Only the header and StateblockId, for a fixed 24 bytes.
		/// </summary>
		public class ID3D10DEVICE_DRAWAUTO : ApiLog
		{
			public UInt32 StateblockId;

			public UInt32 ParentId;
			public UInt32 ObjectId;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 8; // StateblockId (UInt64)

					return result;
				}
			}
		};
		
		/// <summary>
		/// BaseVertexLocation is a signed Int32 but takes 4 bytes like its neighbours; the fixed
		/// total is 36.
		/// </summary>
		public class ID3D10DEVICE_DRAWINDEXED : ApiLog
		{
			public UInt32 StateblockId;

			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 IndexCount;
			public UInt32 StartIndexLocation;
			public Int32 BaseVertexLocation;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 8; // StateblockId (UInt64)
					result += 4; // IndexCount (UInt32)
					result += 4; // StartIndexLocation (UInt32)
					result += 4; // BaseVertexLocation (Int32)

					return result;
				}
			}
		};
		
		/// <summary>
		/// Five 4-byte arguments after the 24-byte header and stateblock, for a fixed 44 bytes.
		/// </summary>
		public class ID3D10DEVICE_DRAWINDEXEDINSTANCED : ApiLog
		{
			public UInt32 StateblockId;

			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 IndexCountPerInstance;
			public UInt32 InstanceCount;
			public UInt32 StartIndexLocation;
			public Int32 BaseVertexLocation;
			public UInt32 StartInstanceLocation;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 8; // StateblockId (UInt64)
					result += 4; // IndexCountPerInstance (UInt32)
					result += 4; // InstanceCount (UInt32)
					result += 4; // StartIndexLocation (UInt32)
					result += 4; // BaseVertexLocation (Int32)
					result += 4; // StartInstanceLocation (UInt32)

					return result;
				}
			}
		};
		
		/// <summary>
		/// Four 4-byte arguments after the 24-byte header and stateblock, for a fixed 40 bytes.
		/// </summary>
		public class ID3D10DEVICE_DRAWINSTANCED : ApiLog
		{
			public UInt32 StateblockId;

			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 VertexCountPerInstance;
			public UInt32 InstanceCount;
			public UInt32 StartVertexLocation;
			public UInt32 StartInstanceLocation;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 8; // StateblockId (UInt64)
					result += 4; // VertexCountPerInstance (UInt32)
					result += 4; // InstanceCount (UInt32)
					result += 4; // StartVertexLocation (UInt32)
					result += 4; // StartInstanceLocation (UInt32)

					return result;
				}
			}
		};
		
		/// <summary>
		/// No arguments, so 16 bytes.
		/// </summary>
		public class ID3D10DEVICE_FLUSH : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)

					return result;
				}
			}
		};
		
		/// <summary>
		/// One 8-byte view handle after the header, for 24 bytes.
		/// </summary>
		public class ID3D10DEVICE_GENERATEMIPS : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 pShaderResourceView;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 8; // pShaderResourceView (UInt64)

					return result;
				}
			}
		};
		
		/// <summary>
		/// GetCreationFlags, GetDeviceRemovedReason and GetExceptionMode share this 20-byte shape:
		/// the header plus a 4-byte Return.
		/// </summary>
		public class ID3D10DEVICE_GETCREATIONFLAGS : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 4; // Return (UInt32)

					return result;
				}
			}
		};
		
		public class ID3D10DEVICE_GETDEVICEREMOVEDREASON : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 4; // Return (UInt32)

					return result;
				}
			}
		};
		
		public class ID3D10DEVICE_GETEXCEPTIONMODE : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 4; // Return (UInt32)

					return result;
				}
			}
		};
		
		/// <summary>
		/// ppPredicate is always counted as an 8-byte handle, while pPredicateValue adds 4 bytes
		/// only when its flag is true, giving 25 or 29 bytes.
		/// </summary>
		public class ID3D10DEVICE_GETPREDICATION : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 ppPredicate;
			public Boolean bpPredicateValuePtr;
			public UInt32 pPredicateValue;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 8; // ppPredicate (UInt64)
					result += 1; // bpPredicateValuePtr (Boolean)
					if (bpPredicateValuePtr == true)
					{
						result += 4; // pPredicateValue (UInt32)
					}

					return result;
				}
			}
		};
		
		/// <summary>
		/// guid is sized by the static GUID.EncodeSize; pDataSize and pData are already UInt64 and
		/// count 8 bytes each with no flag, so the record is 36 bytes plus the GUID size.
		/// </summary>
		public class ID3D10DEVICE_GETPRIVATEDATA : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
			public GUID guid;
			public UInt64 pDataSize;
			public UInt64 pData;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 4; // Return (UInt32)
					result += GUID.EncodeSize; // guid (GUID)
					result += 8; // pDataSize (UInt64)
					result += 8; // pData (UInt64)

					return result;
				}
			}
		};
		
		/// <summary>
		/// Two independent optional out-values, each a flag byte plus 4 bytes when present: 18
		/// bytes with neither, 22 with one and 26 with both.
		/// </summary>
		public class ID3D10DEVICE_GETTEXTFILTERSIZE : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public Boolean bpWidthPtr;
			public UInt32 pWidth;
			public Boolean bpHeightPtr;
			public UInt32 pHeight;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 1; // bpWidthPtr (Boolean)
					if (bpWidthPtr == true)
					{
						result += 4; // pWidth (UInt32)
					}
					result += 1; // bpHeightPtr (Boolean)
					if (bpHeightPtr == true)
					{
						result += 4; // pHeight (UInt32)
					}

					return result;
				}
			}
		};
		
		/// <summary>
		/// Handle-array record: StartSlot, NumBuffers and the flag give 25 fixed bytes, and each
		/// handle in ppConstantBuffers adds 8.
		/// </summary>
		public class ID3D10DEVICE_GSGETCONSTANTBUFFERS : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 StartSlot;
			public UInt32 NumBuffers;
			public Boolean bppConstantBuffersPtr;
			public UInt32[] ppConstantBuffers;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					UInt32 count = 0;

					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 4; // StartSlot (UInt32)
					result += 4; // NumBuffers (UInt32)
					result += 1; // bppConstantBuffersPtr (Boolean)
					if (bppConstantBuffersPtr == true)
					{
						// Reduces to NumBuffers, and the UInt32 elements count 8 bytes each; for
						// example, NumBuffers 3 with the flag set gives 25 + 24 = 49 bytes.
						count = (NumBuffers * 8) / 8;
						result += count * 8;
					}

					return result;
				}
			}
		};
		
		/// <summary>
		/// Same rule as the constant-buffer getter, with NumSamplers as the handle count.
		/// </summary>
		public class ID3D10DEVICE_GSGETSAMPLERS : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 StartSlot;
			public UInt32 NumSamplers;
			public Boolean bppSamplersPtr;
			public UInt32[] ppSamplers;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					UInt32 count = 0;

					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 4; // StartSlot (UInt32)
					result += 4; // NumSamplers (UInt32)
					result += 1; // bppSamplersPtr (Boolean)
					if (bppSamplersPtr == true)
					{
						count = (NumSamplers * 8) / 8;
						result += count * 8;
					}

					return result;
				}
			}
		};
		
		/// <summary>
		/// One 8-byte shader handle after the header, for 24 bytes.
		/// </summary>
		public class ID3D10DEVICE_GSGETSHADER : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 ppGeometryShader;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 8; // ppGeometryShader (UInt64)

					return result;
				}
			}
		};
		
		/// <summary>
		/// Same rule as the other handle-array records, with NumViews giving the number of 8-byte
		/// view handles.
		/// </summary>
		public class ID3D10DEVICE_GSGETSHADERRESOURCES : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 StartSlot;
			public UInt32 NumViews;
			public Boolean bppShaderResourceViewsPtr;
			public UInt32[] ppShaderResourceViews;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					UInt32 count = 0;

					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 4; // StartSlot (UInt32)
					result += 4; // NumViews (UInt32)
					result += 1; // bppShaderResourceViewsPtr (Boolean)
					if (bppShaderResourceViewsPtr == true)
					{
						count = (NumViews * 8) / 8;
						result += count * 8;
					}

					return result;
				}
			}
		};
		
		/// <summary>
		/// The setter records use the same layout as their getters, so a get and a set with equal
		/// counts and flags have equal sizes.
		/// </summary>
		public class ID3D10DEVICE_GSSETCONSTANTBUFFERS : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 StartSlot;
			public UInt32 NumBuffers;
			public Boolean bppConstantBuffersPtr;
			public UInt32[] ppConstantBuffers;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					UInt32 count = 0;

					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 4; // StartSlot (UInt32)
					result += 4; // NumBuffers (UInt32)
					result += 1; // bppConstantBuffersPtr (Boolean)
					if (bppConstantBuffersPtr == true)
					{
						count = (NumBuffers * 8) / 8;
						result += count * 8;
					}

					return result;
				}
			}
		};
		
		public class ID3D10DEVICE_GSSETSAMPLERS : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 StartSlot;
			public UInt32 NumSamplers;
			public Boolean bppSamplersPtr;
			public UInt32[] ppSamplers;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					UInt32 count = 0;

					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 4; // StartSlot (UInt32)
					result += 4; // NumSamplers (UInt32)
					result += 1; // bppSamplersPtr (Boolean)
					if (bppSamplersPtr == true)
					{
						count = (NumSamplers * 8) / 8;
						result += count * 8;
					}

					return result;
				}
			}
		};
		
		/// <summary>
		/// One 8-byte shader handle after the header, for 24 bytes.
		/// </summary>
		public class ID3D10DEVICE_GSSETSHADER : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 pShader;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 result = 0;
					result += 8; // endAddress (UInt64)
					result += 8; // preapi_startAddress (UInt64)
					result += 8; // pShader (UInt64)

					return result;
				}
			}
		};
		
		public partial class ID3D10DEVICE_GSSETSHADERRESOURCES : ApiLog
		{
			/// <summary>
			/// Declares the same fields, in the same order, as ID3D10DEVICE_GSGETSHADERRESOURCES,
			/// where NumViews sets how many 8-byte handles are counted when the flag is set.
			/// </summary>
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 StartSlot;
			public UInt32 NumViews;
			public Boolean bppShaderResourceViewsPtr;
			public UInt32[] ppShaderResourceViews;
		};
	}
}
