using System.Linq;
using ThreeD;
using DBCommon;

namespace Database.Liaisons
{
    public delegate void GeometryLoaderCallback(GeometryLoader loader);

    public abstract class GeometryLoader : Loader
    {
        /// <summary>
        /// Filled by the concrete loader for the draw call information panel; this class only
        /// exposes it.
        /// </summary>
        public struct SummaryDataStruct
        {
            // These values are used in the draw call information panel on the diagnostics tab
            public Topology Topology;
            public string DrawCallString;
            public uint InputPrimitiveCount;
            public uint OutputPrimitiveCount;
            public uint IncompletePrimitiveCount;
            public bool bIsIndexed;
            public uint NumberOfIndices;
            public uint StartIndex;
            public int VertexIndex;
            public int VertexCount;
            /// <summary>
            /// Compared across streams; a mismatch shows an error rather than loading.
            /// </summary>
            public string vertexFormat; // if different, will display an error.
            public uint indexBufferOffset;    // intended for display purposes, not used internally.
        }

        protected GeometryLoaderCallback m_loadCompleteCallback;

        /// <summary>
        /// Main vertex streams and indices share one buffer; VertexStride and PositionOffset locate
        /// positions within it.
        /// </summary>
        protected byte[] m_combinedData = null;    // data block combining main stream(s) and indices.
        protected uint m_vertexStride = 0;
        protected uint m_positionOffset = 0;    // first item of main data stream
        protected PixelConverter m_positionConverter = null;
        protected int[] m_indexData = null;     // indices into the main data stream.
        /// <summary>
        /// Holds the vertex indices that the draw actually uses, which can be fewer than the whole
        /// vertex buffer.
        /// </summary>
        protected int[] m_vertexIndicesReferenced = null;
        protected Topology m_topology = Topology.Undefined;

        protected SummaryDataStruct m_drawCallSummaryData;
        protected string m_errorString=null;

        public GeometryLoader(ID ergId, GeometryLoaderCallback loadCompleteCallback) : base(ergId)
        {
            m_loadCompleteCallback = loadCompleteCallback;
        }

        public SummaryDataStruct SummaryData { get { return m_drawCallSummaryData; } }

        public byte[] VertexData { get { return m_combinedData; } }
        public uint VertexStride { get { return m_vertexStride; } }
        public uint PositionOffset { get { return m_positionOffset; } }
        public int[] IndexData { get { return m_indexData; } }
        public int[] VertexIndicesReferenced { get { return m_vertexIndicesReferenced; } }
        public Topology Topology { get { return m_topology; } }
        public PixelConverter PositionConverter { get { return m_positionConverter; } }
        public string ErrorString { get { return m_errorString; } }

        /// <summary>
        /// For backwards compatibility for the API.
        /// </summary>
        /// <param name="manager">ergloader will call the constructor and fetch needed data from the ERGLoader (hah) and this can be null, though we don't guard for that</param>
        /// <param name="shaderBinding">ergloader will call the constructor and fetch needed data from the ERGLoader (hah) and this can be null, though we don't guard for that</param>
        /// <returns>A layout, or null.</returns>
        public virtual VertexInputLayout GenerateFlatInputLayout(ThreeDManager manager, byte[] shaderBinding)
        {
            // The base returns null, meaning no flattened layout; loaders that can build one
            // override this.
            return null;
        }

        protected override void HandleAnnounceCompletion()
        {
            // The completion callback gets the loader itself so it can read the results; it must
            // not be null.
            m_loadCompleteCallback(this);
        }

        protected static void DebugSpew(string format, params object[] arg)
        {
            // Routed through the global database instance under the geometry category; this fails
            // if that instance is null.
            FrameDB.MrsCutie.DebugSpew(FrameDB.DebugCategory.GEOMETRY, format, arg);
        }
    }
}
