using FrameElementsManaged;
using GT;
using DBCommon;

namespace Database.Liaisons.OpenGL
{
    public class GLFinalRenderTargetLoader : FinalRenderTargetLoader
    {
        private StateBlockMgrGL m_sbm;

        /// <summary>
        /// The base constructor calls GetFinalRenderTargetResourceID before m_sbm is set; that call
        /// does nothing, and the lookup runs once m_sbm is set.
        /// </summary>
        public GLFinalRenderTargetLoader(StateBlockMgrGL sbm, FinalRenderTargetLoaderCallback loadCompleteCallback)
            : base(loadCompleteCallback)
        {
            if (null == sbm)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED, MANAGED_RETURN.NOT_INITIALIZED, "GL State block manager can not be null.");
            }

            m_sbm = sbm;
            GetFinalRenderTargetResourceID();
        }

        protected override void GetFinalRenderTargetResourceID()
        {
            if (null == m_sbm)
            {
                return;
            }

            ID renderTargetResourceId = m_sbm.GetFinalFramebufferId();
            this.GotTheRenderTargetId(renderTargetResourceId);
        }
    }
}
