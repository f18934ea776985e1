using FrameElementsManaged;
using GT;
using DBCommon;

namespace Database.Liaisons.OpenGL
{
    public class GLFinalRenderTargetLoader : FinalRenderTargetLoader
    {
        private StateBlockMgrGL m_sbm;

        /// <summary>
        /// The base constructor has already called GetFinalRenderTargetResourceID before m_sbm is
        /// set. This check runs only after that call.
        /// </summary>
        public GLFinalRenderTargetLoader(StateBlockMgrGL sbm, FinalRenderTargetLoaderCallback loadCompleteCallback)
            : base(loadCompleteCallback)
        {
            if (null == sbm)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED, MANAGED_RETURN.NOT_INITIALIZED, "GL State block manager can not be null.");
            }

            m_sbm = sbm;
        }

        protected override void GetFinalRenderTargetResourceID()
        {
            ID renderTargetResourceId = m_sbm.GetFinalFramebufferId();
            this.GotTheRenderTargetId(renderTargetResourceId);
        }
    }
}
