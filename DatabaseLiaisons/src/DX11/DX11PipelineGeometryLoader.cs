/*
 * Gathers, for each of the vertex, hull, domain and geometry shader stages, the constant buffer
 * bindings, a shader loader and the texture list, then starts a geometry loader that reports back
 * through GeometryLoaded. All of this runs from the constructor, so loading begins as soon as the
 * object exists. Shader IDs come from the state block's liaison, and every per-stage result is
 * stored in inherited fields. The pixel and compute stages are not gathered here.
 */
using GT;
using DBCommon;
using Database.Liaisons.DX11.Structures;

namespace Database.Liaisons.DX11
{
    public class DX11PipelineGeometryLoader : DX1x.DX1xPipelineGeometryLoader
    {
        public DX11PipelineGeometryLoader(GeometryLoadingInfo info, PipelineGeometryLoaderCallback loadCompleteCallback)
            : base(info, loadCompleteCallback)
        {
            // Runs after the base constructor, so the fields it sets (the loading info and the
            // state block) are already available when the per-stage lookups start.
            BeginWork();
        }

        protected void BeginWork()
        {
            // First, we need to go through the Shader State Block, find out which resources we need, whether they are already loaded or not (for streaming)
            // and request the ones that we need and aren't already loaded.
            m_vertexShaderConstantBufferBindingList = GetConstantBufferBindings(ShaderStage.VS);
            m_hullShaderConstantBufferBindingList = GetConstantBufferBindings(ShaderStage.HS);
            m_domainShaderConstantBufferBindingList = GetConstantBufferBindings(ShaderStage.DS);
            m_geometryShaderConstantBufferBindingList = GetConstantBufferBindings(ShaderStage.GS);

            // Each shader ID read here is handed to GetShaderLoader together with its stage.
            ID vertexShaderId = m_stateBlock.MyLiaison.GetVertexShader();
            ID hullShaderId = m_stateBlock.MyLiaison.GetHullShader();
            ID domainShaderId = m_stateBlock.MyLiaison.GetDomainShader();
            ID geometryShaderId = m_stateBlock.MyLiaison.GetGeometryShader();

            m_vertexShaderLoader = GetShaderLoader(vertexShaderId, ShaderStage.VS);
            m_hullShaderLoader = GetShaderLoader(hullShaderId, ShaderStage.HS);
            m_domainShaderLoader = GetShaderLoader(domainShaderId, ShaderStage.DS);
            m_geometryShaderLoader = GetShaderLoader(geometryShaderId, ShaderStage.GS);

            m_vertexShaderTextureList = GetTextures(ShaderStage.VS);
            m_hullShaderTextureList = GetTextures(ShaderStage.HS);
            m_domainShaderTextureList = GetTextures(ShaderStage.DS);
            m_geometryShaderTextureList = GetTextures(ShaderStage.GS);

            // The geometry loader is created last, once every per-stage field is filled. Its
            // completion is routed to GeometryLoaded.
            m_geometryLoader = new DX1x.DX1xGeometryLoader(LoadingInfo, new GeometryLoaderCallback(GeometryLoaded));
        }
    }
}
