/*
 * Turns serialized DX11 payloads into objects, and objects back into bytes, by dispatching on a
 * subtype tag. LoadData and LoadStateBlock take a tag and a raw byte array and pass the array
 * straight to the matching decoder. EncodeResource takes a tag and a Resource, casts the Resource
 * to the concrete class the tag names, and passes it to the matching encoder. The three entry
 * points are static and share no state, so they can be called in any order. Each one returns null
 * for a tag it has no case for, so callers must check the result.
 */
using Database.Liaisons.DX11;

namespace Database.Liaisons.DX11{
	public partial class DX11PayloadLoader{


		// Payload decoders

		public static Data LoadData(DATA_TYPE in_SubType, byte[] in_data) {
			
			// Each case returns at once, so control reaches the final return only for a tag with
			// no decoder here. The tag must agree with how the bytes were written, since nothing
			// in this method inspects in_data itself.
			switch (in_SubType) {
			
			case DATA_TYPE.DATA_CLASSINSTANCE11:
				return LoadClassInstance11(in_data);
			
			case DATA_TYPE.DATA_CAPTSYSINFO:
				return LoadGenCaptSysInfo(in_data);
			
			case DATA_TYPE.DATA_GENDATA:
				return LoadGenData(in_data);
			
			case DATA_TYPE.DATA_GENDATA_DIFF:
				return LoadGenDataDiff(in_data);
			
			case DATA_TYPE.DATA_ID3D11EFFECT:
				return LoadID3D11EffectData(in_data);
			
			case DATA_TYPE.DATA_ID3D11INPUTLAYOUT:
				return LoadID3D11InputLayoutData(in_data);
			
			case DATA_TYPE.DATA_ID3D11SHADER:
				return LoadID3D11ShaderData(in_data);
			
			case DATA_TYPE.DATA_SCISSORRECT11:
				return LoadScissorRectData11(in_data);
			
			case DATA_TYPE.DATA_SHADERDEF11:
				return LoadShaderDefinesData11(in_data);
			
			case DATA_TYPE.DATA_STREAMOUTPUTDECL11:
				return LoadStreamOutputDeclData11(in_data);
			
			case DATA_TYPE.DATA_VIEWPORT11:
				return LoadViewPortData11(in_data);
			
			}

			// An unknown or unsupported DATA_TYPE yields null instead of an exception; any tag
			// outside the eleven listed cases lands here.
			return null;
		}

		/// <summary>
		/// Only the DX11 state block tag is recognized. Every other STATEBLOCK_TYPE falls to the
		/// default branch and yields null, which has the same effect as the trailing return in
		/// LoadData.
		/// </summary>
		public static StateBlock LoadStateBlock(STATEBLOCK_TYPE in_SubType, byte[] in_data) {
			
			switch (in_SubType) {
			
			case STATEBLOCK_TYPE.STATEBLOCK_DX11:
				return LoadStateBlockD3D11(in_data);
			
			default:
				return null;
			}
		}

		// Resource encoders

		public static byte[] EncodeResource(RESINFO_TYPE in_SubType, Resource in_pObject) {

			// Each case casts through object to the concrete class the tag names, so the type
			// check happens at run time. For example, passing a buffer resource with
			// RESINFO_ID3D11TEXTURE2D raises an InvalidCastException at the cast instead of
			// reaching the texture encoder.
			switch (in_SubType) {
			
			case RESINFO_TYPE.RESINFO_ID3D11BLENDSTATE:
				return EncodeID3D11BlendStateRsc((ID3D11BlendStateRsc)(object)in_pObject);
			
			case RESINFO_TYPE.RESINFO_ID3D11BUFFER:
				return EncodeID3D11BufferRsc((ID3D11BufferRsc)(object)in_pObject);
			
			case RESINFO_TYPE.RESINFO_ID3D11CLASSINSTANCE:
				return EncodeID3D11ClassInstanceRsc((ID3D11ClassInstanceRsc)(object)in_pObject);
			
			case RESINFO_TYPE.RESINFO_ID3D11CLASSLINKAGE:
				return EncodeID3D11ClassLinkageRsc((ID3D11ClassLinkageRsc)(object)in_pObject);
			
			case RESINFO_TYPE.RESINFO_ID3D11COMMANDLIST:
				return EncodeID3D11CommandListRsc((ID3D11CommandListRsc)(object)in_pObject);
			
			case RESINFO_TYPE.RESINFO_ID3D11COMPUTESHADER:
				return EncodeID3D11ComputeShaderRsc((ID3D11ComputeShaderRsc)(object)in_pObject);
			
			case RESINFO_TYPE.RESINFO_ID3D11DEPTHSTENCILSTATE:
				return EncodeID3D11DepthStencilStateRsc((ID3D11DepthStencilStateRsc)(object)in_pObject);
			
			case RESINFO_TYPE.RESINFO_ID3D11DEPTHSTENCILVIEW:
				return EncodeID3D11DepthStencilViewRsc((ID3D11DepthStencilViewRsc)(object)in_pObject);
			
			// DEVICECONTEXT1 and DEVICECONTEXT are distinct tags with separate encoders, and the
			// order of cases in the switch does not affect which one matches.
			case RESINFO_TYPE.RESINFO_ID3D11DEVICECONTEXT1:
				return EncodeID3D11DeviceContext1Rsc((ID3D11DeviceContext1Rsc)(object)in_pObject);
			
			case RESINFO_TYPE.RESINFO_ID3D11DEVICECONTEXT:
				return EncodeID3D11DeviceContextRsc((ID3D11DeviceContextRsc)(object)in_pObject);
			
			case RESINFO_TYPE.RESINFO_ID3D11DEVICE:
				return EncodeID3D11DeviceRsc((ID3D11DeviceRsc)(object)in_pObject);
			
			case RESINFO_TYPE.RESINFO_ID3D11DOMAINSHADER:
				return EncodeID3D11DomainShaderRsc((ID3D11DomainShaderRsc)(object)in_pObject);
			
			case RESINFO_TYPE.RESINFO_ID3D11EFFECT:
				return EncodeID3D11EffectRsc((ID3D11EffectRsc)(object)in_pObject);
			
			case RESINFO_TYPE.RESINFO_ID3D11FRAMEBUFFER:
				return EncodeID3D11FrameBufferRsc((ID3D11FrameBufferRsc)(object)in_pObject);
			
			case RESINFO_TYPE.RESINFO_ID3D11GEOMETRYSHADER:
				return EncodeID3D11GeometryShaderRsc((ID3D11GeometryShaderRsc)(object)in_pObject);
			
			case RESINFO_TYPE.RESINFO_ID3D11HULLSHADER:
				return EncodeID3D11HullShaderRsc((ID3D11HullShaderRsc)(object)in_pObject);
			
			case RESINFO_TYPE.RESINFO_ID3D11INPUTLAYOUT:
				return EncodeID3D11InputLayoutRsc((ID3D11InputLayoutRsc)(object)in_pObject);
			
			case RESINFO_TYPE.RESINFO_ID3D11PIXELSHADER:
				return EncodeID3D11PixelShaderRsc((ID3D11PixelShaderRsc)(object)in_pObject);
			
			case RESINFO_TYPE.RESINFO_ID3D11PREDICATE:
				return EncodeID3D11PredicateRsc((ID3D11PredicateRsc)(object)in_pObject);
			
			case RESINFO_TYPE.RESINFO_ID3D11RASTERIZERSTATE:
				return EncodeID3D11RasterizerStateRsc((ID3D11RasterizerStateRsc)(object)in_pObject);
			
			case RESINFO_TYPE.RESINFO_ID3D11RENDERTARGETVIEW:
				return EncodeID3D11RenderTargetViewRsc((ID3D11RenderTargetViewRsc)(object)in_pObject);
			
			case RESINFO_TYPE.RESINFO_ID3D11SAMPLERSTATE:
				return EncodeID3D11SamplerStateRsc((ID3D11SamplerStateRsc)(object)in_pObject);
			
			case RESINFO_TYPE.RESINFO_ID3D11SHADERRESOURCEVIEW:
				return EncodeID3D11ShaderResourceViewRsc((ID3D11ShaderResourceViewRsc)(object)in_pObject);
			
			case RESINFO_TYPE.RESINFO_ID3D11TEXTURE1D:
				return EncodeID3D11Texture1DRsc((ID3D11Texture1DRsc)(object)in_pObject);
			
			case RESINFO_TYPE.RESINFO_ID3D11TEXTURE2D:
				return EncodeID3D11Texture2DRsc((ID3D11Texture2DRsc)(object)in_pObject);
			
			case RESINFO_TYPE.RESINFO_ID3D11TEXTURE3D:
				return EncodeID3D11Texture3DRsc((ID3D11Texture3DRsc)(object)in_pObject);
			
			case RESINFO_TYPE.RESINFO_ID3D11UNORDEREDACCESSVIEW:
				return EncodeID3D11UnorderedAccessViewRsc((ID3D11UnorderedAccessViewRsc)(object)in_pObject);
			
			case RESINFO_TYPE.RESINFO_ID3D11VERTEXSHADER:
				return EncodeID3D11VertexShaderRsc((ID3D11VertexShaderRsc)(object)in_pObject);
			}

			// A RESINFO_TYPE with no case here returns null rather than throwing, so callers must
			// null-check the result.
			return null;

		}
	
	}

}
