/*
 * Adapts GL geometry loading to the pipeline loader: the constructor starts a GLGeometryLoader
 * whose completion callback, GeometryLoaded, stores the finished loader and announces completion.
 */
using FrameFileManaged;
using DBCommon;
using FrameElementsManaged;

namespace Database.Liaisons.OpenGL
{
    public class GLPipelineGeometryLoader : PipelineGeometryLoader
    {

        public GLPipelineGeometryLoader(GeometryLoadingInfo info,
            PipelineGeometryLoaderCallback loadCompleteCallback)
            : base(info, loadCompleteCallback)
        {
            m_geometryLoader = new GLGeometryLoader(info, GeometryLoaded);
        }
       
        protected void GeometryLoaded(GeometryLoader loaderObject)
        {
            m_geometryLoader = loaderObject;
            AnnounceCompletion();
        }

        /// <summary>
        /// Reports slot -1 for any texture and stage.
        /// </summary>
        public override int GetTextureSlot(ID texId, ShaderStage shaderStage)
        {
            return -1;
        }
    }
}
