/*
 * Defines an empty hierarchy of payload objects and two dispatchers that turn a Data or StateBlock
 * object into bytes according to a sub-type enum. It also defines plain classes that mirror
 * Direct3D 10 description structures, each reporting how many bytes its encoded form takes. Each
 * dispatcher switches on the sub-type, casts the object to the matching concrete class and calls
 * that class's Encode method. The EncodeSize properties add fixed field widths one by one,
 * counting bools and most enums as 4-byte words and using explicit pad or align words so that
 * ulong fields land on 8-byte offsets. View descriptions compute their size per instance because
 * it depends on ViewDimension, and nested sizes come from the inner type's EncodeSize.
 */
namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
		/// <summary>
		/// Empty root of the nested payload types; Resource, ApiLog, Data and StateBlock derive
		/// from it and add no members of their own.
		/// </summary>
		public class PayloadObject
		{

		}

		public class Resource : PayloadObject
		{

		}

		public class ApiLog : PayloadObject
		{

		}

		/// <summary>
		/// Parameter type of EncodeData; the concrete subclass passed in must agree with the
		/// DATA_TYPE given alongside it.
		/// </summary>
		public class Data : PayloadObject
		{

		}

		/// <summary>
		/// Parameter type of EncodeStateBlock; the encoder casts it to StateBlockD3D10 for the DX10
		/// sub-type.
		/// </summary>
		public class StateBlock : PayloadObject
		{

		}

		#region Encoder definitions

			#region Object Encoding

				/// <summary>
				/// The sub-type alone picks the encoder, and in_pObject is cast to the class that
				/// encoder expects. Only STATEBLOCK_DX10 has a branch, so every other sub-type
				/// yields null. If the object's runtime type is not StateBlockD3D10, the cast
				/// throws InvalidCastException instead of returning null. A null object passes
				/// through the cast unchanged into EncodeStateBlockD3D10.
				/// </summary>
				public static byte[] EncodeStateBlock(STATEBLOCK_TYPE in_SubType, StateBlock in_pObject)
				{
					switch(in_SubType)
					{
						case STATEBLOCK_TYPE.STATEBLOCK_DX10:	return EncodeStateBlockD3D10(  (StateBlockD3D10)in_pObject);
					}

					return null;
				}

				/// <summary>
				/// Dispatches the ten DATA_TYPE values listed to their encoders. The branch is
				/// chosen by in_SubType, not by the object's runtime type, so a GenData passed with
				/// DATA_VIEWPORT10 throws InvalidCastException on the cast to ViewPortData10. A new
				/// data type needs its own case here, or it returns null.
				/// </summary>
				public static byte[] EncodeData(DATA_TYPE in_SubType, Data in_pObject)
				{
					switch(in_SubType)
					{
						case DATA_TYPE.DATA_CAPTSYSINFO:	    return EncodeGenCaptSysInfo(       (GenCaptSysInfo)in_pObject);
						case DATA_TYPE.DATA_GENDATA:		         return EncodeGenData(              (GenData)in_pObject);
						case DATA_TYPE.DATA_GENDATA_DIFF:	      return EncodeGenDataDiff(          (GenDataDiff)in_pObject);
						case DATA_TYPE.DATA_ID3D10EFFECT:	      return EncodeID3D10EffectData(     (ID3D10EffectData)in_pObject);
						case DATA_TYPE.DATA_ID3D10INPUTLAYOUT:	   return EncodeID3D10InputLayoutData((ID3D10InputLayoutData)in_pObject);
						case DATA_TYPE.DATA_ID3D10SHADER:	      return EncodeID3D10ShaderData(     (ID3D10ShaderData)in_pObject);
						case DATA_TYPE.DATA_SCISSORRECT10:	      return EncodeScissorRectData10(    (ScissorRectData10)in_pObject);
						case DATA_TYPE.DATA_SHADERDEF10:	         return EncodeShaderDefinesData10(  (ShaderDefinesData10)in_pObject);
						case DATA_TYPE.DATA_STREAMOUTPUTDECL10:   return EncodeStreamOutputDeclData10((StreamOutputDeclData10)in_pObject);
						case DATA_TYPE.DATA_VIEWPORT10:	         return EncodeViewPortData10(       (ViewPortData10)in_pObject);
					}

					// Reached for any DATA_TYPE without a case above; no exception is raised, so
					// null is the only sign that nothing was encoded.
					return null;
				}

			#endregion


			#region Object Structures

				/// <summary>
				/// One shared blend state for all targets. Both arrays are expected to hold 8
				/// entries, but nothing here allocates or checks them, and EncodeSize counts 8
				/// entries whatever their length.
				/// </summary>
				public class D3D10_BLEND_DESC
				{
					public bool				AlphaToCoverageEnable;
					/// <summary>
					/// Although each element is a bool, EncodeSize reserves a 4-byte word per
					/// element, 32 bytes for the array.
					/// </summary>
					public bool[]				BlendEnable;//[8];(sizeof(bool)*8)
					public D3D10_BLEND			SrcBlend;
					public D3D10_BLEND			DestBlend;
					public D3D10_BLEND_OP		BlendOp;
					public D3D10_BLEND			SrcBlendAlpha;
					public D3D10_BLEND			DestBlendAlpha;
					public D3D10_BLEND_OP		BlendOpAlpha;
					public byte[]				RenderTargetWriteMask;//[8];(sizeof(byte)*8)


					/// <summary>
					/// Does not depend on any instance. It counts 4 bytes for
					/// AlphaToCoverageEnable, 8 words of 4 bytes for BlendEnable, each of the six
					/// enum fields at its own enum size, and 8 single bytes for the write masks.
					/// With 4-byte enums that is 4 + 32 + 24 + 8 = 68 bytes.
					/// </summary>
					public static uint EncodeSize
					{
						get 
						{
							uint Result = 0;
							uint tmp = 0;
              
							Result += sizeof(uint); // alpha to coverage options...
              tmp = 8;
							Result += tmp * sizeof(uint); 
							Result += sizeof(D3D10_BLEND); // source
							Result += sizeof(D3D10_BLEND); // dest
							Result += sizeof(D3D10_BLEND_OP); // operation
							Result += sizeof(D3D10_BLEND); // source
							Result += sizeof(D3D10_BLEND); //dest
							Result += sizeof(D3D10_BLEND_OP); // operation
							tmp = 8;
							Result += tmp * sizeof(byte);
							return Result;

						}
					}
				}

				/// <summary>
				/// Per-target variant of the blend description: instead of one shared set of blend
				/// factors, each of the 8 render targets has its own
				/// D3D10_RENDER_TARGET_BLEND_DESC1.
				/// </summary>
				public class D3D10_BLEND_DESC1
				{
					public bool										AlphaToCoverageEnable;
					public bool										IndependentBlendEnable;
					public D3D10_RENDER_TARGET_BLEND_DESC1[]		RenderTarget; // [8]


					/// <summary>
					/// Two 4-byte flags followed by 8 copies of the per-target size: 4 + 4 + 8 × 32
					/// = 264 bytes. Any change to D3D10_RENDER_TARGET_BLEND_DESC1.EncodeSize shows
					/// up here eight times over.
					/// </summary>
					public static uint EncodeSize
					{
						get
						{
            
							uint Result = 0;
							uint tmp = 0;

							Result += sizeof(uint); // alpha to coverage options...
							Result += sizeof(uint); // IndependentBlendEnable
              tmp = 8;
              Result += tmp * D3D10_RENDER_TARGET_BLEND_DESC1.EncodeSize;

							return Result;

						}
					}
				}

				public class D3D10_BOX
				{
					public uint		left;
					public uint		top;
					public uint		front;
					public uint		right;
					public uint		bottom;
					public uint		back;

					/// <summary>
					/// One 4-byte word per coordinate in declaration order, 6 × 4 = 24 bytes.
					/// </summary>
					public static uint EncodeSize
					{
						get 
						{
							uint Result = 0;

							Result += sizeof(uint); // left node
							Result += sizeof(uint); // top node
							Result += sizeof(uint); // front node
							Result += sizeof(uint); // right node
							Result += sizeof(uint); // bottom node
							Result += sizeof(uint); // back node

							return Result;

						}
					}
				}

				public class D3D10_BUFFER_DESC
				{
					public uint					ByteWidth;
					public D3D10_USAGE			Usage;
					public uint					BindFlags;
					public uint					CPUAccessFlags;
					public uint					MiscFlags;

					/// <summary>
					/// Five 4-byte words, 20 bytes; Usage is an enum but is counted as a uint.
					/// </summary>
					public static uint EncodeSize
					{
						get 
						{
							uint Result = 0;

							Result += sizeof(uint); // length in bytes
							Result += sizeof(uint); // intended use
							Result += sizeof(uint); // how will it be bound to the pipeline
							Result += sizeof(uint); // CPU access required
							Result += sizeof(uint); // misc misc

							return Result;

						}
					}
				}

				public class D3D10_BUFFER_RTV
				{
					public uint		FirstElement;
					public uint		NumElements;

					/// <summary>
					/// Two fields but three words, 12 bytes. The third word has no field behind it,
					/// so a reader has to skip 4 bytes after NumElements.
					/// </summary>
					public static uint EncodeSize
					{
						get 
						{
							uint Result = 0;

							Result += sizeof(uint); //first one
							Result += sizeof(uint); //num
							Result += sizeof(uint); //pad

							return Result;

						}
					}
				}

				public class D3D10_BUFFER_SRV
				{
					public uint		FirstElement;
					public uint		NumElements;

					/// <summary>
					/// Two fields plus two padding words, 16 bytes. This is also the view part of a
					/// D3D10_SHADER_RESOURCE_VIEW_DESC whose dimension is a buffer or not listed.
					/// </summary>
					public static uint EncodeSize
					{
						get 
						{
							uint Result = 0;

							Result += sizeof(uint); // first
							Result += sizeof(uint); // num
							Result += sizeof(uint); // pad
							Result += sizeof(uint); // pad

							return Result;

						}
					}
				}

				public class D3D10_COUNTER_DESC
				{
					public D3D10_COUNTER	Counter;
					public uint				MiscFlags;

					/// <summary>
					/// 8 bytes: the counter enum counted as one uint, followed by the flags.
					/// </summary>
					public static uint EncodeSize
					{
						get 
						{
							uint Result = 0;

							Result += sizeof(uint); // what type?
							Result += sizeof(uint); // flags

							return Result;

						}
					}
				}

				public class D3D10_COUNTER_INFO
				{
					public D3D10_COUNTER	LastDeviceDependentCounter;
					public uint				NumSimultaneousCounters;
					public byte				NumDetectableParallelUnits;

					/// <summary>
					/// 4 + 4 + 1 = 9 bytes; the single byte field is counted at its own width and
					/// no pad follows it.
					/// </summary>
					public static uint EncodeSize
					{
						get 
						{
							uint Result = 0;

							Result += sizeof(uint); // last device dependent counter
							Result += sizeof(uint); // simultaneous counters
							Result += sizeof(byte); // parallel units

							return Result;

						}
					}
				}

				public class D3D10_DEPTH_STENCILOP_DESC
				{
					public D3D10_STENCIL_OP			StencilFailOp;
					public D3D10_STENCIL_OP			StencilDepthFailOp;
					public D3D10_STENCIL_OP			StencilPassOp;
					public D3D10_COMPARISON_FUNC	StencilFunc;

					/// <summary>
					/// Four enums, each counted as a 4-byte word, for 16 bytes;
					/// D3D10_DEPTH_STENCIL_DESC counts this twice, once per face.
					/// </summary>
					public static uint EncodeSize
					{
						get 
						{
							uint Result = 0;

							Result += sizeof(uint); // fail op
							Result += sizeof(uint); // depth fail op
							Result += sizeof(uint); // pass op
							Result += sizeof(uint); // condition

							return Result;

						}
					}
				}

				public class D3D10_DEPTH_STENCIL_DESC
				{
					public bool							DepthEnable;
					public D3D10_DEPTH_WRITE_MASK		DepthWriteMask;
					public D3D10_COMPARISON_FUNC		DepthFunc;
					public bool							StencilEnable;
					public byte							StencilReadMask;
					public byte							StencilWriteMask;
					/// <summary>
					/// FrontFace and BackFace share a type, so their encoded sizes are equal and
					/// are taken from the same static property.
					/// </summary>
					public D3D10_DEPTH_STENCILOP_DESC	FrontFace;
					public D3D10_DEPTH_STENCILOP_DESC	BackFace;

					/// <summary>
					/// 16 bytes for the two flags and two enums, 2 for the single-byte masks, 16
					/// for each face and a 2-byte pad: 16 + 2 + 32 + 2 = 52. The ushort pad brings
					/// the total to a multiple of 4.
					/// </summary>
					public static uint EncodeSize
					{
						get 
						{
							uint Result = 0;

							Result += sizeof(uint); // is enabled
							Result += sizeof(uint); // mask
							Result += sizeof(uint); // comp
							Result += sizeof(uint); // stencil enabled
							Result += sizeof(byte); // read mask
							Result += sizeof(byte); // write mask

							Result += D3D10_DEPTH_STENCILOP_DESC.EncodeSize;
							Result += D3D10_DEPTH_STENCILOP_DESC.EncodeSize;

							Result += sizeof(ushort); // pad

							return Result;
						}
					}
				}

				public class D3D10_DEPTH_STENCIL_VIEW_DESC
				{
					public DXGI_FORMAT					Format;
					/// <summary>
					/// Selects which one of the six sub-descriptions below EncodeSize counts; the
					/// others are carried but not sized.
					/// </summary>
					public D3D10_DSV_DIMENSION			ViewDimension;

					public D3D10_TEX1D_DSV				Texture1D;
					public D3D10_TEX1D_ARRAY_DSV		Texture1DArray;
					public D3D10_TEX2D_DSV				Texture2D;
					public D3D10_TEX2D_ARRAY_DSV		Texture2DArray;
					public D3D10_TEX2DMS_DSV			Texture2DMS;
					public D3D10_TEX2DMS_ARRAY_DSV		Texture2DMSArray;

					/// <summary>
					/// An instance property because only the member chosen by ViewDimension is
					/// counted: 8 bytes for Format and ViewDimension, then one TEX* sub-description
					/// size. TEXTURE1D shares the default branch, so an unlisted dimension is sized
					/// as a 1D texture view and the result is never just the 8-byte header. Set
					/// ViewDimension before reading this value.
					/// </summary>
					public uint EncodeSize
					{
						get
						{
            
							uint Result = 0;
							Result += sizeof(uint); // DXGI FORMAT
							Result += sizeof(uint); // viewdimension

							switch(ViewDimension)
							{
								case D3D10_DSV_DIMENSION.D3D10_DSV_DIMENSION_TEXTURE1D:
								default:																	Result += D3D10_TEX1D_DSV.EncodeSize;			break;
								case D3D10_DSV_DIMENSION.D3D10_DSV_DIMENSION_TEXTURE1DARRAY:	Result += D3D10_TEX1D_ARRAY_DSV.EncodeSize;		break;
								case D3D10_DSV_DIMENSION.D3D10_DSV_DIMENSION_TEXTURE2D:			Result += D3D10_TEX2D_DSV.EncodeSize;			break;
								case D3D10_DSV_DIMENSION.D3D10_DSV_DIMENSION_TEXTURE2DARRAY:	Result += D3D10_TEX2D_ARRAY_DSV.EncodeSize;		break;
								case D3D10_DSV_DIMENSION.D3D10_DSV_DIMENSION_TEXTURE2DMS:		Result += D3D10_TEX2DMS_DSV.EncodeSize;		break;
								case D3D10_DSV_DIMENSION.D3D10_DSV_DIMENSION_TEXTURE2DMSARRAY:	Result += D3D10_TEX2DMS_ARRAY_DSV.EncodeSize;	break;
							}
							return Result;
						}
					}
				}

				public class D3D10_EFFECT_DESC
				{
					public uint IsChildEffect;
					public uint ConstantBuffers;
					public uint SharedConstantBuffers;
					public uint GlobalVariables;
					public uint SharedGlobalVariables;
					public uint Techniques;

					/// <summary>
					/// Six 4-byte counts in field order, 24 bytes.
					/// </summary>
					public static uint EncodeSize
					{
						get
						{
							uint Result = 0;

							Result += sizeof(uint);
							Result += sizeof(uint);
							Result += sizeof(uint);
							Result += sizeof(uint);
							Result += sizeof(uint);
							Result += sizeof(uint);


							return Result;
						}
					}
				};

				/// <summary>
				/// Align and Align2 are placed so that each ulong sits at an 8-byte offset:
				/// pInputSignature at 0, pBytecode at 16 and SODecl at 32.
				/// </summary>
				public class D3D10_EFFECT_SHADER_DESC
				{
					public ulong			pInputSignature;
					public uint				IsInline;
					public uint				Align; // align to 8 byte block
					public ulong			pBytecode;
					public uint				BytecodeLength;
					public uint				Align2;// align to 8 byte block
					public ulong			SODecl;
					public uint				NumInputSignatureEntries;
					public uint				NumOutputSignatureEntries;

					/// <summary>
					/// 8 + 4 + 4 + 8 + 4 + 4 + 8 + 4 + 4 = 48 bytes, one addend per field in
					/// declaration order.
					/// </summary>
					public static uint EncodeSize
					{
						get
						{
							uint Result = 0;

							Result += sizeof(ulong);
							Result += sizeof(uint);
							Result += sizeof(uint);
							Result += sizeof(ulong);
							Result += sizeof(uint);
							Result += sizeof(uint);
							Result += sizeof(ulong);
							Result += sizeof(uint);
							Result += sizeof(uint);

							return Result;
						}
					}
				};

				public class D3D10_EFFECT_TYPE_DESC
				{
					public ulong						TypeName;
					public D3D_SHADER_VARIABLE_CLASS	Class;
					public D3D_SHADER_VARIABLE_TYPE		Type;
					public uint							Elements;
					public uint							Members;
					public uint							Rows;
					public uint							Columns;
					public uint							PackedSize;
					public uint							UnpackedSize;
					public uint							Stride;
					public uint							Align; // to 8-byte boundary

					/// <summary>
					/// One ulong and ten 4-byte words, with Class and Type counted as uints and
					/// Align counted as the last one: 8 + 40 = 48, which Align keeps a multiple of
					/// 8.
					/// </summary>
					public static uint EncodeSize
					{
						get
						{
							uint Result = 0;

							Result += sizeof(ulong);
							Result += sizeof(uint);
							Result += sizeof(uint);
							Result += sizeof(uint);
							Result += sizeof(uint);
							Result += sizeof(uint);
							Result += sizeof(uint);
							Result += sizeof(uint);
							Result += sizeof(uint);
							Result += sizeof(uint);
							Result += sizeof(uint);


							return Result;
						}
					}
				};

				public class D3D10_EFFECT_VARIABLE_DESC
				{
					public ulong								Name;
					public ulong								Semantic;
					public uint									Flags;
					public uint									Annotations;
					public uint									BufferOffset;
					public uint									ExplicitBindPoint;

					/// <summary>
					/// Two ulongs and four uints: 16 + 16 = 32 bytes.
					/// </summary>
					public static uint EncodeSize
					{
						get
						{
							uint Result = 0;

							Result += sizeof(ulong);
							Result += sizeof(ulong);
							Result += sizeof(uint);
							Result += sizeof(uint);
							Result += sizeof(uint);
							Result += sizeof(uint);

							return Result;
						}
					}
				};

				/// <summary>
				/// Three groups, each a count, an align word and a ulong, so the ulongs fall at
				/// offsets 8, 24 and 40.
				/// </summary>
				public class D3D10_INFO_QUEUE_FILTER_DESC
				{
					public uint	NumCategories;
					public uint Align;
					public ulong pCategoryList;
					public uint	NumSeverities;
					public uint Align2;
					public ulong pSeverityList;
					public uint	NumIDs;
					public uint Align3;
					public ulong pIDList;

					/// <summary>
					/// 48 bytes, 16 per group. Unlike most sizes here it is an instance property
					/// even though it reads no field, so callers need an object to query it.
					/// </summary>
					public uint EncodeSize
					{
						get
						{
							uint Result = 0;

							Result += sizeof(uint);
							Result += sizeof(uint);
							Result += sizeof(ulong);
							Result += sizeof(uint);
							Result += sizeof(uint);
							Result += sizeof(ulong);
							Result += sizeof(uint);
							Result += sizeof(uint);
							Result += sizeof(ulong);

							return Result;
						}
					}


				};

				public class D3D10_INFO_QUEUE_FILTER
				{
					public D3D10_INFO_QUEUE_FILTER_DESC		AllowList;
					public D3D10_INFO_QUEUE_FILTER_DESC		DenyList;

					public static uint EncodeSize
					{
						get
						{
							uint Result = 0;

							// The new instance exists only to reach the instance EncodeSize.
							// AllowList and DenyList are never read, and the result is 2 × 48 = 96
							// bytes.
							D3D10_INFO_QUEUE_FILTER_DESC Item = new D3D10_INFO_QUEUE_FILTER_DESC();
							Result +=  Item.EncodeSize;
							Result +=  Item.EncodeSize;

							return Result;
						}
					}
				}

				public class D3D10_INPUT_ELEMENT_DESC
				{
					public ulong						SemanticName;
					public uint							SemanticIndex;
					public DXGI_FORMAT					Format;
					public uint							InputSlot;
					public uint							AlignedByteOffset;
					public D3D10_INPUT_CLASSIFICATION	InputSlotClass;
					public uint							InstanceDataStepRate;


					/// <summary>
					/// 8 for SemanticName plus six 4-byte words, Format and InputSlotClass among
					/// them, for 32 bytes.
					/// </summary>
					public static uint EncodeSize
					{
						get 
						{
							uint Result = 0;

							Result += sizeof(ulong);
							Result += sizeof(uint);
							Result += sizeof(uint);
							Result += sizeof(uint);
							Result += sizeof(uint);
							Result += sizeof(uint);
							Result += sizeof(uint);

							return Result;

						}
					}
				}

				public class D3D10_MESSAGE
				{
					public D3D10_MESSAGE_CATEGORY	Category;
					public D3D10_MESSAGE_SEVERITY	Severity;
					public D3D10_MESSAGE_ID			ID;
					public uint						Align;
					public ulong					pDescription;
					public ulong					DescriptionByteLength;


					/// <summary>
					/// Category, Severity, ID and Align as four words, then two ulongs: 16 + 16 =
					/// 32. Align keeps pDescription at offset 16, a multiple of 8.
					/// </summary>
					public static uint EncodeSize
					{
						get 
						{
							uint Result = 0;

							Result += sizeof(uint);
							Result += sizeof(uint);
							Result += sizeof(uint);
							Result += sizeof(uint);
							Result += sizeof(ulong);
							Result += sizeof(ulong);

							return Result;

						}
					}
				}

				public class D3D10_PASS_DESC
				{
					public ulong								Name;			
					public uint									Annotations;	
					public uint									Align; // to 8 byte boundary.
					public ulong								pIAInputSignature;	
					public ulong								IAInputSignatureSize;
					public uint									StencilRef;	
					public uint									SampleMask; 
          /// <summary>
          /// Expected to hold 4 floats; EncodeSize always counts four, whatever the array's actual
          /// length.
          /// </summary>
          public float[]							BlendFactor; // [4]; 

					/// <summary>
					/// An instance property that reads no field: 8 + 4 + 4 + 8 + 8 + 4 + 4 + 4 × 4
					/// = 56 bytes.
					/// </summary>
					public uint EncodeSize
					{
						get
						{
							uint Result = 0;
              uint tmp = 0;

							Result += sizeof(ulong);
							Result += sizeof(uint);
							Result += sizeof(uint);
							Result += sizeof(ulong);
							Result += sizeof(ulong);
							Result += sizeof(uint);
							Result += sizeof(uint);
							tmp = 4;
							Result += (uint)(tmp * sizeof(float));
							return Result;
						}
					}
				}

				public class D3D10_PASS_SHADER_DESC
				{
					public ulong pShaderVariable;
					public uint ShaderIndex;
					public uint Align; // to previous 8 byte boundary

					/// <summary>
					/// A ulong followed by two words, 16 bytes; Align pads the entry to a multiple
					/// of 8.
					/// </summary>
					public static uint EncodeSize
					{
						get 
						{
							uint Result = 0;

							Result += sizeof(ulong);
							Result += sizeof(uint);
							Result += sizeof(uint);

							return Result;

						}
					}
				}

				public class D3D10_QUERY_DESC
				{
					public D3D10_QUERY	Query;
					public uint			MiscFlags;


					/// <summary>
					/// 8 bytes: Query counted as a uint, followed by MiscFlags.
					/// </summary>
					public static uint EncodeSize
					{
						get 
						{
							uint Result = 0;

							Result += sizeof(uint);
							Result += sizeof(uint);

							return Result;

						}
					}
				}

				public class D3D10_RASTERIZER_DESC
				{
					public D3D10_FILL_MODE		FillMode;						
					public D3D10_CULL_MODE		CullMode;						
					public uint					FrontCounterClockwise;						
					public int					DepthBias;						
					public float				DepthBiasClamp;						
					public float				SlopeScaledDepthBias;						
					public bool					DepthClipEnable;						
					public bool					ScissorEnable;						
					public bool					MultisampleEnable;						
					public bool					AntialiasedLineEnable;						

					/// <summary>
					/// Ten 4-byte slots, 40 bytes. The four bools and the FillMode and CullMode
					/// enums are widened to uint, while DepthBias and the two floats keep their
					/// natural 4-byte size.
					/// </summary>
					public static uint EncodeSize
					{
						get 
						{
							uint Result = 0;

							Result += sizeof(uint); // fillmode
							Result += sizeof(uint); // cullmode
							Result += sizeof(uint); // frontcounterclockwise
							Result += sizeof(int); // depthbias
							Result += sizeof(float);// depthbiasclamp
							Result += sizeof(float); // scaled depth bias
							Result += sizeof(uint); // depth clip
							Result += sizeof(uint); // scissor
							Result += sizeof(uint); // multi-sample
							Result += sizeof(uint); // anti aliasing

							return Result;

						}
					}
				}

				/// <summary>
				/// One entry of D3D10_BLEND_DESC1.RenderTarget; its fields match D3D10_BLEND_DESC
				/// except that each is a single value rather than an array.
				/// </summary>
				public class D3D10_RENDER_TARGET_BLEND_DESC1
				{
					public bool					BlendEnable;						
					public D3D10_BLEND			SrcBlend;						
					public D3D10_BLEND			DestBlend;						
					public D3D10_BLEND_OP		BlendOp;						
					public D3D10_BLEND			SrcBlendAlpha;						
					public D3D10_BLEND			DestBlendAlpha;						
					public D3D10_BLEND_OP		BlendOpAlpha;						
					public byte					RenderTargetWriteMask;						


					/// <summary>
					/// Seven 4-byte words, one write-mask byte and three pad bytes: 28 + 1 + 3 =
					/// 32. Each of the 8 entries in D3D10_BLEND_DESC1 therefore starts on a 4-byte
					/// boundary.
					/// </summary>
					public static uint EncodeSize
					{
						get 
						{
							uint Result = 0;

							Result += sizeof(uint); // enabled
							Result += sizeof(uint); // src
							Result += sizeof(uint); // dest
							Result += sizeof(uint); // op
							Result += sizeof(uint); // src
							Result += sizeof(uint); // dest
							Result += sizeof(uint); // op
							Result += sizeof(byte); // write mask
							Result += (sizeof(byte) * 3);// PAD

							return Result;
						}
					}
				}

				public class D3D10_RENDER_TARGET_VIEW_DESC
				{
					public DXGI_FORMAT					Format;
					public D3D10_RTV_DIMENSION			ViewDimension;

					public D3D10_BUFFER_RTV				Buffer;
					
					public D3D10_TEX1D_RTV				Texture1D;
					public D3D10_TEX1D_ARRAY_RTV		Texture1DArray;

					public D3D10_TEX2D_RTV				Texture2D;
					public D3D10_TEX2D_ARRAY_RTV		Texture2DArray;

					public D3D10_TEX2DMS_RTV			Texture2DMS;
					public D3D10_TEX2DMS_ARRAY_RTV		Texture2DMSArray;

					public D3D10_TEX3D_RTV				Texture3D;

					/// <summary>
					/// After the 8-byte header, only the member matching ViewDimension is counted.
					/// The buffer case shares the default branch, so an unlisted dimension adds
					/// D3D10_BUFFER_RTV's 12 bytes, for 20 in total.
					/// </summary>
					public uint EncodeSize
					{
						get
						{
							uint Result = 0;

							Result += sizeof(uint); // DXGI FORMAT
							Result += sizeof(uint); // viewdimension

							switch(ViewDimension)
							{
								case D3D10_RTV_DIMENSION.D3D10_RTV_DIMENSION_BUFFER:
								default:																	Result += D3D10_BUFFER_RTV.EncodeSize;			break;
								case D3D10_RTV_DIMENSION.D3D10_RTV_DIMENSION_TEXTURE1D:			Result += D3D10_TEX1D_RTV.EncodeSize;			break;
								case D3D10_RTV_DIMENSION.D3D10_RTV_DIMENSION_TEXTURE1DARRAY:	Result += D3D10_TEX1D_ARRAY_RTV.EncodeSize;		break;
								case D3D10_RTV_DIMENSION.D3D10_RTV_DIMENSION_TEXTURE2D:			Result += D3D10_TEX2D_RTV.EncodeSize;			break;
								case D3D10_RTV_DIMENSION.D3D10_RTV_DIMENSION_TEXTURE2DARRAY:	Result += D3D10_TEX2D_ARRAY_RTV.EncodeSize;		break;
								case D3D10_RTV_DIMENSION.D3D10_RTV_DIMENSION_TEXTURE2DMS:		Result += D3D10_TEX2DMS_RTV.EncodeSize;			break;
								case D3D10_RTV_DIMENSION.D3D10_RTV_DIMENSION_TEXTURE2DMSARRAY:	Result += D3D10_TEX2DMS_ARRAY_RTV.EncodeSize;	break;
								case D3D10_RTV_DIMENSION.D3D10_RTV_DIMENSION_TEXTURE3D:			Result += D3D10_TEX3D_RTV.EncodeSize;			break;
							}
							return Result;
						}
					}
				};

				public class D3D10_SAMPLER_DESC
				{
					public D3D10_FILTER					Filter;
					public D3D10_TEXTURE_ADDRESS_MODE	AddressU;
					public D3D10_TEXTURE_ADDRESS_MODE	AddressV;
					public D3D10_TEXTURE_ADDRESS_MODE	AddressW;
					public float						MipLODBias;
					public uint							MaxAnisotropy;
					public D3D10_COMPARISON_FUNC		ComparisonFunc;
					/// <summary>
					/// Expected to hold 4 floats; EncodeSize counts four whatever the array's
					/// length.
					/// </summary>
					public float[]						BorderColor;// [4];
					public float						MinLOD;
					public float						MaxLOD;

					/// <summary>
					/// Seven 4-byte words, four border-colour floats and two LOD floats: 28 + 16 +
					/// 8 = 52 bytes.
					/// </summary>
					public static uint EncodeSize
					{
						get 
						{
              uint Result = 0;
							uint tmp = 0;

							Result += sizeof(uint); // filter
							Result += sizeof(uint); // mode u
							Result += sizeof(uint); // mode v
							Result += sizeof(uint); // mode w
							Result += sizeof(float);// bias lod
							Result += sizeof(uint); // ansiotropic
							Result += sizeof(uint); // comparison function
							tmp = 4;
              Result += (uint)(tmp * sizeof(float));// border color
							Result += sizeof(float);// min lod
							Result += sizeof(float);// max lod

							return Result;

						}
					}
				}

				public class D3D10_SHADER_BUFFER_DESC
				{
					public ulong			Name;
					public D3D_CBUFFER_TYPE	Type;
					public uint				Variables;
					public uint				Size;
					public uint				uFlags;


					/// <summary>
					/// The ulong Name, then four 4-byte words with Type counted as a uint: 24
					/// bytes.
					/// </summary>
					public static uint EncodeSize
					{
						get 
						{
							uint Result = 0;

							Result += sizeof(ulong); // name
							Result += sizeof(uint); // type
							Result += sizeof(uint); // variables
							Result += sizeof(uint); // size
							Result += sizeof(uint); // flags

							return Result;

						}
					}
				}

				public class D3D10_SHADER_DEBUG_OUTPUTREG_INFO
				{
					public D3D10_SHADER_DEBUG_REGTYPE	OutputRegisterSet;
					public uint							OutputReg;
					public uint							TempArrayReg;
          /// <summary>
          /// OutputComponents and OutputVars are both expected to hold 4 entries, and EncodeSize
          /// counts four of each whatever their length.
          /// </summary>
          public uint[]							OutputComponents;// [4];
					public D3D10_SHADER_DEBUG_OUTPUTVAR[]OutputVars;// [4];
					public uint							IndexReg;
					public uint							IndexComp;

					/// <summary>
					/// 12 for the three leading words, 16 for four component words, 4 × 36 = 144
					/// for OutputVars and 8 for the two index words: 180 bytes. The result follows
					/// any change to D3D10_SHADER_DEBUG_OUTPUTVAR.EncodeSize.
					/// </summary>
					public static uint EncodeSize
					{
						get 
						{
							uint Result = 0;
              uint tmp = 0;

							Result += sizeof(uint); // set
							Result += sizeof(uint); // register
							Result += sizeof(uint); // temp reg
              tmp = 4;
							Result += (uint)(tmp * sizeof(uint)); // output components
              tmp = 4;
							Result += (uint)(tmp * D3D10_SHADER_DEBUG_OUTPUTVAR.EncodeSize); // outputvars
							Result += sizeof(uint); // index reg
							Result += sizeof(uint); // index comp

							return Result;

						}
					}
				}

				public class D3D10_SHADER_DEBUG_OUTPUTVAR
				{
					public uint		Var;
					public uint		uValueMin;
					public uint		uValueMax;
					public int		iValueMin;
					public int		iValueMax;
					public float	fValueMin;
					public float	fValueMax;
					public uint		bNaNPossible;
					public uint		bInfPossible;


					/// <summary>
					/// Nine 4-byte values, 36 bytes; the two b-prefixed flags are uints, so each
					/// takes a full word.
					/// </summary>
					public static uint EncodeSize
					{
						get 
						{
							uint Result = 0;

							Result += sizeof(uint);
							Result += sizeof(uint);
							Result += sizeof(uint);
							Result += sizeof(int);
							Result += sizeof(int);
							Result += sizeof(float);
							Result += sizeof(float);
							Result += sizeof(uint);
							Result += sizeof(uint);

							return Result;

						}
					}
				}

				/// <summary>
				/// Align follows Version so that the ulong Creator sits at offset 8.
				/// </summary>
				public class D3D10_SHADER_DESC
				{
					public uint											Version;
					public uint											Align; // to 8 byte boundary
					public ulong										Creator;
					public uint											Flags;
					public uint											ConstantBuffers;
					public uint											BoundResources;
					public uint											InputParameters;
					public uint											OutputParameters;
					public uint											InstructionCount;
					public uint											TempRegisterCount;
					public uint											TempArrayCount;
					public uint											DefCount;
					public uint											DclCount;
					public uint											TextureNormalInstructions;
					public uint											TextureLoadInstructions;
					public uint											TextureCompInstructions;
					public uint											TextureBiasInstructions;
					public uint											TextureGradientInstructions;
					public uint											FloatInstructionCount;
					public uint											IntInstructionCount;
					public uint											UintInstructionCount;
					public uint											StaticFlowControlCount;
					public uint											DynamicFlowControlCount;
					public uint											MacroInstructionCount;
					public uint											ArrayInstructionCount;
					public uint											CutInstructionCount;
					public uint											EmitInstructionCount;
					public D3D_PRIMITIVE_TOPOLOGY						GSOutputTopology;
					public uint											GSMaxOutputVertexCount;

					/// <summary>
					/// 4 + 4 + 8 for Version, Align and Creator, then 26 words from Flags through
					/// GSMaxOutputVertexCount, with GSOutputTopology counted as one: 16 + 104 = 120
					/// bytes.
					/// </summary>
					public static uint EncodeSize
					{
						get 
						{
							uint Result = 0;

							Result += sizeof(uint); // version
							Result += sizeof(uint); // align
							Result += sizeof(ulong);// name of creator
							Result += sizeof(uint); // flags
							Result += sizeof(uint); // constant buffers
							Result += sizeof(uint); // bound
							Result += sizeof(uint); // input parameters
							Result += sizeof(uint); // output parameters
							Result += sizeof(uint); // number of instructions
							Result += sizeof(uint); // num temp registers
							Result += sizeof(uint); // temparrays
							Result += sizeof(uint); // defs
							Result += sizeof(uint); // dcls
							Result += sizeof(uint); // texture normal
							Result += sizeof(uint); // texture load
							Result += sizeof(uint); // texture comp
							Result += sizeof(uint); // texture bias
							Result += sizeof(uint); // texture gradient
							Result += sizeof(uint); // float instructions
							Result += sizeof(uint); // int instructions
							Result += sizeof(uint); // uint instructions
							Result += sizeof(uint); // static flow control
							Result += sizeof(uint); // dynamic flow control
							Result += sizeof(uint); // macro instructions
							Result += sizeof(uint); // array instructions
							Result += sizeof(uint); // cut
							Result += sizeof(uint); // emit
							Result += sizeof(uint); // topology
							Result += sizeof(uint); // max output vertex

							return Result;

						}
					}
				}

				public class D3D10_SHADER_INPUT_BIND_DESC
				{
					public ulong							Name;
					public D3D_SHADER_INPUT_TYPE			Type;
					public uint								BindPoint;
					public uint								BindCount;
					public uint								uFlags;
					public D3D_RESOURCE_RETURN_TYPE			ReturnType;
					public D3D_SRV_DIMENSION				Dimension;
					public uint								NumSamples;
					/// <summary>
					/// Pad word that rounds the encoded entry up to a multiple of 8.
					/// </summary>
					public uint								Align;


					/// <summary>
					/// 8 for Name, then eight 4-byte words including the Align pad: 40 bytes. The
					/// enum fields Type, ReturnType and Dimension are each counted as a uint.
					/// </summary>
					public static uint EncodeSize
					{
						get 
						{
							uint Result = 0;

							Result += sizeof(ulong); // pointer to a name str
							Result += sizeof(uint); // resource type
							Result += sizeof(uint); // num in pipeline
							Result += sizeof(uint); // count
							Result += sizeof(uint); // usage
							Result += sizeof(uint); // dx type returned
							Result += sizeof(uint); // dimension
							Result += sizeof(uint); // num subres
							Result += sizeof(uint); // pad

							return Result;

						}
					}
				}

				public class D3D_SHADER_MACRO
				{
					public ulong	Name;
					public ulong	Definition;

					/// <summary>
					/// Two ulongs, 16 bytes.
					/// </summary>
					public static uint EncodeSize
					{
						get 
						{
							uint Result = 0;

							Result += sizeof(ulong);
							Result += sizeof(ulong);

							return Result;

						}
					}
				}

				public class D3D10_SHADER_RESOURCE_VIEW_DESC
				{
					public DXGI_FORMAT						Format;
					public D3D_SRV_DIMENSION				ViewDimension;

					public D3D10_BUFFER_SRV					Buffer;

					public D3D10_TEX1D_SRV					Texture1D;
					public D3D10_TEX1D_ARRAY_SRV			Texture1DArray;

					public D3D10_TEX2D_SRV					Texture2D;
					public D3D10_TEX2D_ARRAY_SRV			Texture2DArray;

					public D3D10_TEX2DMS_SRV				Texture2DMS;
					public D3D10_TEX2DMS_ARRAY_SRV			Texture2DMSArray;

					public D3D10_TEX3D_SRV					Texture3D;

					public D3D10_TEXCUBE_SRV				TextureCube;

					/// <summary>
					/// An 8-byte header plus the member matching ViewDimension. Buffer and unlisted
					/// dimensions share the default branch and use D3D10_BUFFER_SRV, giving 8 + 16
					/// = 24. TextureCube appears here but not in the render-target or depth-stencil
					/// view descriptions.
					/// </summary>
					public uint EncodeSize
					{
						get
						{
							uint Result = 0;

							Result += sizeof(uint); // DXGI FORMAT
							Result += sizeof(uint); // viewdimension

							switch(ViewDimension)
							{
								case D3D_SRV_DIMENSION.D3D10_SRV_DIMENSION_BUFFER:
								default:																	Result += D3D10_BUFFER_SRV.EncodeSize;			break;
								case D3D_SRV_DIMENSION.D3D10_SRV_DIMENSION_TEXTURE1D:			Result += D3D10_TEX1D_SRV.EncodeSize;			break;
								case D3D_SRV_DIMENSION.D3D10_SRV_DIMENSION_TEXTURE1DARRAY:		Result += D3D10_TEX1D_ARRAY_SRV.EncodeSize;		break;
								case D3D_SRV_DIMENSION.D3D10_SRV_DIMENSION_TEXTURE2D:			Result += D3D10_TEX2D_SRV.EncodeSize;			break;
								case D3D_SRV_DIMENSION.D3D10_SRV_DIMENSION_TEXTURE2DARRAY:		Result += D3D10_TEX2D_ARRAY_SRV.EncodeSize;		break;
								case D3D_SRV_DIMENSION.D3D10_SRV_DIMENSION_TEXTURE2DMS:			Result += D3D10_TEX2DMS_SRV.EncodeSize;			break;
								case D3D_SRV_DIMENSION.D3D10_SRV_DIMENSION_TEXTURE2DMSARRAY:	Result += D3D10_TEX2DMS_ARRAY_SRV.EncodeSize;	break;
								case D3D_SRV_DIMENSION.D3D10_SRV_DIMENSION_TEXTURE3D:			Result += D3D10_TEX3D_SRV.EncodeSize;			break;
								case D3D_SRV_DIMENSION.D3D10_SRV_DIMENSION_TEXTURECUBE:			Result += D3D10_TEXCUBE_SRV.EncodeSize;			break;
							}
							return Result;
						}
					}
				};
        #endregion

		#endregion

	}
}
