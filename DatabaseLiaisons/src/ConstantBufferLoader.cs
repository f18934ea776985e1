using System;
using DBCommon;
using GT;

/* ConstantBufferLoader.cs - Contains the constructs used to load a constant buffer.
 */

namespace Database.Liaisons
{
    // it gets forwarded to the DX specific loader which knows about the appropriate g_type and cast types
    public delegate void ConstantBufferLoaderCallback(ConstantBufferLoader loader);
    
    /// <summary>
    /// The Constant Buffer Element Lisaison exists to provide an execution time loaded constant buffer.
    /// </summary>
    public abstract class ConstantBufferLoader : Loader
    {
        protected ID m_ergId;
        protected ConstantBufferType m_constantBufferType;
        protected int m_elementsPerRow;
        protected byte[] m_rawData;

        protected ConstantBufferLoaderCallback m_loadCompleteCallback;
        /// <summary>
        /// Exposed through Abandoned; nothing in this class sets it.
        /// </summary>
        protected bool m_abandoned;

        /// <summary>
        /// The buffer ID goes to the base Loader, which keeps it as the element ID that the DX9
        /// loader asks for.
        /// </summary>
        public ConstantBufferLoader(ID ergId, ID bufferID, ConstantBufferType type, ConstantBufferLoaderCallback loadCompleteCallback)
            :base(bufferID)
        {
            m_ergId = ergId;
            m_loadCompleteCallback = loadCompleteCallback;
            m_constantBufferType = type;
        }

        /// <summary>
        /// Boolean describing if the call has been abandoned
        /// </summary>
        public bool Abandoned
        {
            get
            {
                return m_abandoned;
            }
        }

        /// <summary>
        /// Return the raw binary array for the constant buffer.
        /// </summary>
        public byte[] BinaryData
        {
            get
            {
                return m_rawData;
            }
        }

        public ConstantBufferType Type
        {
            get 
            {
                return m_constantBufferType;
            }
        }

        public int ElementsPerRow
        {
            get
            {
                return m_elementsPerRow;
            }
        }

        /// <summary>
        /// Runs the callback given at construction; it receives the loader itself and reads
        /// BinaryData, Type and ElementsPerRow from it.
        /// </summary>
        protected override void HandleAnnounceCompletion()
        {
            // for constant buffers, send them to user
            m_loadCompleteCallback(this);
        }
    }
}
