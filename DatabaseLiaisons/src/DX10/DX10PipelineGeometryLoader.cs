/*
 * Sets up DX10 pipeline geometry loading. The constructor hands its inputs to the DX1x base, and
 * BeginWork then gathers vertex- and geometry-shader constant buffer bindings, shader loaders and
 * textures. Only after that does it create the geometry loader, whose completion is reported to
 * GeometryLoaded.
 */
using Database;
using Database.Elements;
using Database.Liaisons.DX1x;

using DBCommon;

namespace Database.Liaisons.DX10
{
    #region DX10 Geometry Loading

    public class DX10PipelineGeometryLoader : DX1xPipelineGeometryLoader
    {
        #region DX10 Specific Geometry Loading

        public DX10PipelineGeometryLoader(GeometryLoadingInfo info, PipelineGeometryLoaderCallback loadCompleteCallback)
            : base(info, loadCompleteCallback)
        {
            // C# runs the base constructor before this body, so BeginWork sees whatever state the
            // base has already set.
            BeginWork();
        }

        protected void BeginWork()
        {
            // It is important to create the shader loaders first so that we can set up the geometry
            // loader with the correct set of input signatures
            m_vertexShaderConstantBufferBindingList		= GetConstantBufferBindings(ShaderStage.VS);
            m_geometryShaderConstantBufferBindingList	= GetConstantBufferBindings(ShaderStage.GS);

            // Both shader IDs come from the same state block's liaison, so each stage's loader is
            // tied to that one block.
            ID vertexShaderID		= m_stateBlock.MyLiaison.GetVertexShader();
            ID geometryShaderID		= m_stateBlock.MyLiaison.GetGeometryShader();

            m_vertexShaderLoader	= GetShaderLoader(vertexShaderID, ShaderStage.VS);
            m_geometryShaderLoader	= GetShaderLoader(geometryShaderID, ShaderStage.GS);

            m_vertexShaderTextureList	= GetTextures(ShaderStage.VS);
            m_geometryShaderTextureList	= GetTextures(ShaderStage.GS);

            m_geometryLoader = new DX1xGeometryLoader(LoadingInfo, new GeometryLoaderCallback(GeometryLoaded));
        }
        #endregion
    }
    #endregion
}
