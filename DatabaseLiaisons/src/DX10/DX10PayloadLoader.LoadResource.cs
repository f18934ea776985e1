/*
 * Turns a raw byte payload into a Resource by choosing a loader from its resource subtype tag. The
 * single static method works as a dispatch table: each listed RESINFO_TYPE value maps to one
 * loader in this partial class, which receives the same byte array unchanged. Any subtype without
 * a case yields null rather than an exception.
 */
namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        /// <summary>
        /// Callers must check the result for null, since an unlisted subtype gets no loader.
        /// in_data is passed through untouched, so any length or content checks are left to the
        /// chosen loader.
        /// </summary>
        public static Resource LoadResource(
            RESINFO_TYPE in_SubType,
            byte[] in_data)
        {
            // Adding a new subtype needs both a case here and a matching loader; without the case,
            // the subtype silently falls through to null.
            switch (in_SubType)
            {
                // Numbered variants such as BLENDSTATE1 have their own loaders, separate from the
                // base kind's, so the two payloads are parsed separately. The order of the cases
                // has no effect on which one matches.
                case RESINFO_TYPE.RESINFO_ID3D10BLENDSTATE1:
                    return LoadID3D10BlendState1Rsc(in_data);
                case RESINFO_TYPE.RESINFO_ID3D10BLENDSTATE:
                    return LoadID3D10BlendStateRsc(in_data);
                case RESINFO_TYPE.RESINFO_ID3D10BUFFER:
                    return LoadID3D10BufferRsc(in_data);
                case RESINFO_TYPE.RESINFO_ID3D10DEPTHSTENCILSTATE:
                    return LoadID3D10DepthStencilStateRsc(in_data);
                case RESINFO_TYPE.RESINFO_ID3D10DEPTHSTENCILVIEW:
                    return LoadID3D10DepthStencilViewRsc(in_data);
                case RESINFO_TYPE.RESINFO_ID3D10DEVICE1:
                    return LoadID3D10Device1Rsc(in_data);
                case RESINFO_TYPE.RESINFO_ID3D10DEVICE:
                    return LoadID3D10DeviceRsc(in_data);
                case RESINFO_TYPE.RESINFO_ID3D10EFFECT:
                    return LoadID3D10EffectRsc(in_data);
                case RESINFO_TYPE.RESINFO_ID3D10FRAMEBUFFER:
                    return LoadID3D10FrameBufferRsc(in_data);
                case RESINFO_TYPE.RESINFO_ID3D10GEOMETRYSHADER:
                    return LoadID3D10GeometryShaderRsc(in_data);
                case RESINFO_TYPE.RESINFO_ID3D10INPUTLAYOUT:
                    return LoadID3D10InputLayoutRsc(in_data);
                case RESINFO_TYPE.RESINFO_ID3D10PIXELSHADER:
                    return LoadID3D10PixelShaderRsc(in_data);
                case RESINFO_TYPE.RESINFO_ID3D10PREDICATE:
                    return LoadID3D10PredicateRsc(in_data);
                case RESINFO_TYPE.RESINFO_ID3D10RASTERIZERSTATE:
                    return LoadID3D10RasterizerStateRsc(in_data);
                case RESINFO_TYPE.RESINFO_ID3D10RENDERTARGETVIEW:
                    return LoadID3D10RenderTargetViewRsc(in_data);
                case RESINFO_TYPE.RESINFO_ID3D10SAMPLERSTATE:
                    return LoadID3D10SamplerStateRsc(in_data);
                case RESINFO_TYPE.RESINFO_ID3D10SHADERRESOURCEVIEW1:
                    return LoadID3D10ShaderResourceView1Rsc(in_data);
                case RESINFO_TYPE.RESINFO_ID3D10SHADERRESOURCEVIEW:
                    return LoadID3D10ShaderResourceViewRsc(in_data);
                case RESINFO_TYPE.RESINFO_ID3D10TEXTURE1D:
                    return LoadID3D10Texture1DRsc(in_data);
                case RESINFO_TYPE.RESINFO_ID3D10TEXTURE2D:
                    return LoadID3D10Texture2DRsc(in_data);
                case RESINFO_TYPE.RESINFO_ID3D10TEXTURE3D:
                    return LoadID3D10Texture3DRsc(in_data);
                case RESINFO_TYPE.RESINFO_ID3D10VERTEXSHADER:
                    return LoadID3D10VertexShaderRsc(in_data);
            }

            // Reached for any subtype not listed above, including values outside the enum's named
            // members.
            return null;
        }
    }
}
