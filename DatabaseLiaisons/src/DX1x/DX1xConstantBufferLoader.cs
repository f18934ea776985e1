/*
 * Loads the raw bytes of one constant buffer in two asynchronous steps started from the
 * constructor: it asks FrameDB.MrsCutie for the buffer's resource, then builds a Medic for that
 * resource's first data dependency, whose callback stores the returned buffer and announces
 * completion. Cancel stops the Medic if it has been created.
 */
using DBCommon;
using Database.Elements;
using System.Collections.Generic;

namespace Database.Liaisons.DX1x
{
    public class DX1xConstantBufferLoader : ConstantBufferLoader
    {
        Loader m_medic;

        public DX1xConstantBufferLoader(ID ergId,
                                        ID bufferID,
                                        ConstantBufferType type,
                                        ConstantBufferLoaderCallback loadCompleteCallback)
            : base(ergId, bufferID, type, loadCompleteCallback)
        {
            m_elementsPerRow = 0;
            BeginWork();
        }

        private void BeginWork()
        {
            List<ID> waitingOnIDs = new List<ID>(1);
            waitingOnIDs.Add(m_elementId);

            m_currentOperation = FrameDB.MrsCutie.GetResources(
                                                waitingOnIDs,
                                                GotTheConstantBufferResources);
        }

        private void GotTheConstantBufferResources(List<Elements.Resource> resources)
        {
            // ... Grab the associated data...

            List<ID> waitingOnIDs = resources[0].MyLiaison.GetDataDependencies();
            // Only the first resource and its first data dependency are used.
            m_medic = new Medic(
                                m_ergId,
                                waitingOnIDs[0],
                                resources[0].Id,
                                0,
                                -1,
                                GotTheConstantBuffer,
                                null);
        }

        private void GotTheConstantBuffer(Medic medicObject, byte[] patchedUpBuffer, object param)
        {
            m_rawData = patchedUpBuffer;

            AnnounceCompletion();
        }

        /// <summary>
        /// The Medic exists only after the resource callback has run, hence the null check.
        /// </summary>
        protected override void HandleCancel()
        {
            if (m_medic != null)
            {
                m_medic.Cancel();
            }

            base.HandleCancel();
        }
    }

}
