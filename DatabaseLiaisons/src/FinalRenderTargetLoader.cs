/*
 * Loads the resource for a frame's final render target. The constructor calls BeginWork, which
 * calls the subclass's GetFinalRenderTargetResourceID, which must pass an ID to
 * GotTheRenderTargetId. That method requests the resource, and GotTheResource stores it and
 * announces completion, which hands this loader to the callback.
 */
using System.Collections.Generic;
using DBCommon;
using GT;

namespace Database.Liaisons
{
    public abstract class FinalRenderTargetLoader : Loader
    {
        protected FinalRenderTargetLoaderCallback m_loadCompleteCallback;
        Database.Elements.Resource m_renderTargetResource;

        public Database.Elements.Resource RenderTargetResource { get { return m_renderTargetResource; } }

        public FinalRenderTargetLoader(FinalRenderTargetLoaderCallback loadCompleteCallback)
            : base(0)
        {
            m_loadCompleteCallback = loadCompleteCallback;
            // Runs during base construction, before any subclass constructor body, so subclass
            // fields are not yet assigned when GetFinalRenderTargetResourceID is first called.
            BeginWork();
        }

        protected override void HandleAnnounceCompletion()
        {
            m_loadCompleteCallback(this);
        }

        void BeginWork()
        {
            GetFinalRenderTargetResourceID();
        }

        protected void GotTheRenderTargetId(DBCommon.ID renderTargetResourceId)
        {
            List<DBCommon.ID> resourcesToGrab = new List<ID>(1);
            resourcesToGrab.Add(renderTargetResourceId);
            m_currentOperation = FrameDB.MrsCutie.GetResources(resourcesToGrab, GotTheResource);
        }
        void GotTheResource(List<Database.Elements.Resource> resources)
        {
            // Only the first returned resource is kept.
            m_renderTargetResource = resources[0];
            AnnounceCompletion();
        }

        protected abstract void GetFinalRenderTargetResourceID();
    }
}
