
/*
 * Routes raw payloads and resources to type-specific handlers of the partial DX10PayloadLoader
 * class, choosing the handler by an enum sub-type. LoadData and LoadStateBlock turn a byte array
 * into a Data or StateBlock object, and EncodeResource turns a Resource object into bytes. The
 * three dispatchers share no state and can be called in any order. Each returns null when the
 * sub-type has no case, so callers must check the result for null before using it.
 */
namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        /// <summary>
        /// Picks a parser by in_SubType and passes in_data to it unchanged, so the parser alone
        /// decides how the bytes are read. For example, DATA_VIEWPORT10 goes to LoadViewPortData10,
        /// while any DATA_TYPE value not listed falls through the switch to the null return.
        /// </summary>
        public static Data LoadData(DATA_TYPE in_SubType, byte[] in_data)
        {
            switch (in_SubType)
            {
                case DATA_TYPE.DATA_CAPTSYSINFO:      return LoadGenCaptSysInfo(in_data);
                case DATA_TYPE.DATA_GENDATA:          return LoadGenData(in_data);
                case DATA_TYPE.DATA_GENDATA_DIFF:     return LoadGenDataDiff(in_data);
                case DATA_TYPE.DATA_ID3D10EFFECT:     return LoadID3D10EffectData(in_data);
                case DATA_TYPE.DATA_ID3D10INPUTLAYOUT:return LoadID3D10InputLayoutData(in_data);
                case DATA_TYPE.DATA_ID3D10SHADER:     return LoadID3D10ShaderData(in_data);
                case DATA_TYPE.DATA_SCISSORRECT10:    return LoadScissorRectData10(in_data);
                case DATA_TYPE.DATA_SHADERDEF10:      return LoadShaderDefinesData10(in_data);
                case DATA_TYPE.DATA_STREAMOUTPUTDECL10:return LoadStreamOutputDeclData10(in_data);
                case DATA_TYPE.DATA_VIEWPORT10:       return LoadViewPortData10(in_data);
            }
            // Reached only when no case matched, so null here signals a sub-type this dispatcher
            // does not handle.
            return null;
        }

        /// <summary>
        /// Only the DX10 state block kind has a case, so every other STATEBLOCK_TYPE value yields
        /// null.
        /// </summary>
        public static StateBlock LoadStateBlock(STATEBLOCK_TYPE in_SubType, byte[] in_data)
        {
            switch (in_SubType)
            {
                case STATEBLOCK_TYPE.STATEBLOCK_DX10:
                    return LoadStateBlockD3D10(in_data);
            }

            return null;
        }

        /// <summary>
        /// The sub-type must agree with the runtime type of in_pObject, because each case casts to
        /// one concrete resource class. For example, RESINFO_ID3D10BUFFER with an object that is
        /// not an ID3D10BufferRsc throws InvalidCastException before any encoding starts.
        /// </summary>
        public static byte[] EncodeResource(RESINFO_TYPE in_SubType, Resource in_pObject)
        {
            switch (in_SubType)
            {
                // Numbered and plain variants, such as BLENDSTATE1 and BLENDSTATE, are separate
                // cases with separate encoders, so a new variant needs its own case here.
                case RESINFO_TYPE.RESINFO_ID3D10BLENDSTATE1: return EncodeID3D10BlendState1Rsc((ID3D10BlendState1Rsc)in_pObject);
                case RESINFO_TYPE.RESINFO_ID3D10BLENDSTATE: return EncodeID3D10BlendStateRsc((ID3D10BlendStateRsc)in_pObject);
                case RESINFO_TYPE.RESINFO_ID3D10BUFFER: return EncodeID3D10BufferRsc((ID3D10BufferRsc)in_pObject);
                case RESINFO_TYPE.RESINFO_ID3D10DEPTHSTENCILSTATE: return EncodeID3D10DepthStencilStateRsc((ID3D10DepthStencilStateRsc)in_pObject);
                case RESINFO_TYPE.RESINFO_ID3D10DEPTHSTENCILVIEW: return EncodeID3D10DepthStencilViewRsc((ID3D10DepthStencilViewRsc)in_pObject);
                case RESINFO_TYPE.RESINFO_ID3D10DEVICE1: return EncodeID3D10Device1Rsc((ID3D10Device1Rsc)in_pObject);
                case RESINFO_TYPE.RESINFO_ID3D10DEVICE: return EncodeID3D10DeviceRsc((ID3D10DeviceRsc)in_pObject);
                case RESINFO_TYPE.RESINFO_ID3D10EFFECT: return EncodeID3D10EffectRsc((ID3D10EffectRsc)in_pObject);
                case RESINFO_TYPE.RESINFO_ID3D10FRAMEBUFFER: return EncodeID3D10FrameBufferRsc((ID3D10FrameBufferRsc)in_pObject);
                case RESINFO_TYPE.RESINFO_ID3D10GEOMETRYSHADER: return EncodeID3D10GeometryShaderRsc((ID3D10GeometryShaderRsc)in_pObject);
                case RESINFO_TYPE.RESINFO_ID3D10INPUTLAYOUT: return EncodeID3D10InputLayoutRsc((ID3D10InputLayoutRsc)in_pObject);
                case RESINFO_TYPE.RESINFO_ID3D10PIXELSHADER: return EncodeID3D10PixelShaderRsc((ID3D10PixelShaderRsc)in_pObject);
                case RESINFO_TYPE.RESINFO_ID3D10PREDICATE: return EncodeID3D10PredicateRsc((ID3D10PredicateRsc)in_pObject);
                case RESINFO_TYPE.RESINFO_ID3D10RASTERIZERSTATE: return EncodeID3D10RasterizerStateRsc((ID3D10RasterizerStateRsc)in_pObject);
                case RESINFO_TYPE.RESINFO_ID3D10RENDERTARGETVIEW: return EncodeID3D10RenderTargetViewRsc((ID3D10RenderTargetViewRsc)in_pObject);
                case RESINFO_TYPE.RESINFO_ID3D10SAMPLERSTATE: return EncodeID3D10SamplerStateRsc((ID3D10SamplerStateRsc)in_pObject);
                case RESINFO_TYPE.RESINFO_ID3D10SHADERRESOURCEVIEW1: return EncodeID3D10ShaderResourceView1Rsc((ID3D10ShaderResourceView1Rsc)in_pObject);
                case RESINFO_TYPE.RESINFO_ID3D10SHADERRESOURCEVIEW: return EncodeID3D10ShaderResourceViewRsc((ID3D10ShaderResourceViewRsc)in_pObject);
                case RESINFO_TYPE.RESINFO_ID3D10TEXTURE1D: return EncodeID3D10Texture1DRsc((ID3D10Texture1DRsc)in_pObject);
                case RESINFO_TYPE.RESINFO_ID3D10TEXTURE2D: return EncodeID3D10Texture2DRsc((ID3D10Texture2DRsc)in_pObject);
                case RESINFO_TYPE.RESINFO_ID3D10TEXTURE3D: return EncodeID3D10Texture3DRsc((ID3D10Texture3DRsc)in_pObject);
                case RESINFO_TYPE.RESINFO_ID3D10VERTEXSHADER: return EncodeID3D10VertexShaderRsc((ID3D10VertexShaderRsc)in_pObject);
            }

            // Unlisted resource sub-types produce null rather than an empty array, so a caller can
            // tell them apart from an encoder that returns zero bytes.
            return null;
        }
    }
}
