/*
 * Abstract base for a loader that gathers everything needed to draw one erg. That is its geometry
 * plus, for each of the vertex, hull, domain and geometry stages, a shader loader, constant buffer
 * bindings and texture loaders. The erg ID from GeometryLoadingInfo goes to the Loader base, and
 * the state block is kept for subclasses to query. Subclasses fill the protected fields and the
 * per-stage texture-to-slot maps, and they implement GetTextureSlot. Completion hands this loader
 * to the caller's callback, and cancelling forwards to whichever child loaders exist.
 */
using System.Collections.Generic;

using Database.Elements;

namespace Database.Liaisons
{
    public abstract class PipelineGeometryLoader : Loader
    {
        public PipelineGeometryLoader( GeometryLoadingInfo info, PipelineGeometryLoaderCallback loadCompleteCallback )
            : base( info.ergId )
        {
            // The callback must be non-null, because HandleAnnounceCompletion invokes it without a
            // check.
            m_loadCompleteCallback = loadCompleteCallback;
            m_stateBlock = info.stateBlock;
            LoadingInfo = info;
        }

        public GeometryLoader GeometryLoader
        {
            get { return m_geometryLoader; }
        }

        public GeometryLoadingInfo LoadingInfo { get; set; }

        public ShaderLoader VertexShaderLoader
        {
            get { return m_vertexShaderLoader; }
        }

        /// <summary>
        /// These per-stage list properties return null until a subclass assigns the matching field.
        /// </summary>
        public List<ConstantBufferBindings> VertexShaderConstantBufferBindingList
        {
            get { return m_vertexShaderConstantBufferBindingList; }
        }

        public List<TextureLoader> VertexShaderTextureLoaders
        {
            get { return m_vertexShaderTextureList; }
        }

        public ShaderLoader HullShaderLoader
        {
            get { return m_hullShaderLoader; }
        }

        public List<ConstantBufferBindings> HullShaderConstantBufferBindingList
        {
            get { return m_hullShaderConstantBufferBindingList; }
        }

        public List<TextureLoader> HullShaderTextureLoaders
        {
            get { return m_hullShaderTextureList; }
        }

        public ShaderLoader DomainShaderLoader
        {
            get { return m_domainShaderLoader; }
        }

        public List<ConstantBufferBindings> DomainShaderConstantBufferBindingList
        {
            get { return m_domainShaderConstantBufferBindingList; }
        }

        public List<TextureLoader> DomainShaderTextureLoaders
        {
            get { return m_domainShaderTextureList; }
        }

        public ShaderLoader GeometryShaderLoader
        {
            get { return m_geometryShaderLoader; }
        }

        public List<ConstantBufferBindings> GeometryShaderConstantBufferBindingList
        {
            get { return m_geometryShaderConstantBufferBindingList; }
        }

        public List<TextureLoader> GeometryShaderTextureLoaders
        {
            get { return m_geometryShaderTextureList; }
        }

        /// <summary>
        /// Returns the slot the texture occupies at the given stage, as implemented by each
        /// subclass.
        /// </summary>
        public abstract int GetTextureSlot( DBCommon.ID texId, ShaderStage shaderStage );

        #region Plumbing
        protected override void HandleAnnounceCompletion()
        {
            m_loadCompleteCallback( this );
        }

        /// <summary>
        /// Only the geometry loader and the four shader loaders are cancelled here; texture loaders
        /// held in the lists are not. Null checks allow cancelling before any of them exists.
        /// </summary>
        protected override void HandleCancel()
        {
            if( m_geometryLoader != null )
            {
                m_geometryLoader.Cancel();
            }
            if( m_vertexShaderLoader != null )
            {
                m_vertexShaderLoader.Cancel();
            }
            if( m_hullShaderLoader != null )
            {
                m_hullShaderLoader.Cancel();
            }
            if( m_domainShaderLoader != null )
            {
                m_domainShaderLoader.Cancel();
            }
            if( m_geometryShaderLoader != null )
            {
                m_geometryShaderLoader.Cancel();
            }
            // The base cancel runs last, after the children have been told to cancel.
            base.HandleCancel();
        }
        #endregion

        protected Database.Elements.StateBlock m_stateBlock;
        protected PipelineGeometryLoaderCallback m_loadCompleteCallback;

        protected GeometryLoader m_geometryLoader;

        protected ShaderLoader m_vertexShaderLoader;
        protected List<ConstantBufferBindings> m_vertexShaderConstantBufferBindingList;
        protected List<TextureLoader> m_vertexShaderTextureList;

        protected ShaderLoader m_hullShaderLoader;
        protected List<ConstantBufferBindings> m_hullShaderConstantBufferBindingList;
        protected List<TextureLoader> m_hullShaderTextureList;

        protected ShaderLoader m_domainShaderLoader;
        protected List<ConstantBufferBindings> m_domainShaderConstantBufferBindingList;
        protected List<TextureLoader> m_domainShaderTextureList;

        protected ShaderLoader m_geometryShaderLoader;
        protected List<ConstantBufferBindings> m_geometryShaderConstantBufferBindingList;
        protected List<TextureLoader> m_geometryShaderTextureList;

        /// <summary>
        /// These maps are created eagerly, so slot lookups never meet a null dictionary, even
        /// before any textures are loaded.
        /// </summary>
        protected Dictionary<DBCommon.ID, int> m_vertexTextureToSlot = new Dictionary<DBCommon.ID, int>();
        protected Dictionary<DBCommon.ID, int> m_hullTextureToSlot = new Dictionary<DBCommon.ID, int>();
        protected Dictionary<DBCommon.ID, int> m_domainTextureToSlot = new Dictionary<DBCommon.ID, int>();
        protected Dictionary<DBCommon.ID, int> m_geometryTextureToSlot = new Dictionary<DBCommon.ID, int>();
    }
}
