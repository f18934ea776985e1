using System;
using System.Collections.Generic;
using System.Linq;
using DBCommon;
using Database.Elements;

namespace Database.Liaisons.DX_Common
{
    /// <summary>
    /// The class that finds the most recently defined render target.
    /// </summary>
    public class FinalRenderTargetLoader : Database.Liaisons.FinalRenderTargetLoader
    {
        /// <summary>
        /// Create a finalRenderTargetLoader at the direction of somebody else
        /// </summary>
        public FinalRenderTargetLoader(
            FinalRenderTargetLoaderCallback loadCompleteCallback)
            : base(loadCompleteCallback)
        {
        }

        /// <summary>
        /// Simply start the process of finding the final render target.
        /// This code will apply to DX11, DX10, DX9.x, and OpenGL 1.x - 2.x, but OpenGL 3.x overrrides.
        /// </summary>
        protected override void GetFinalRenderTargetResourceID()
        {
            // The request is asynchronous; the handle is kept so the pending log fetch can be
            // tracked, and GotTheLogEntries runs when it completes.
            m_currentOperation = FrameDB.MrsCutie.GetLogEntries(this.GotTheLogEntries);
        }

        /// <summary>
        /// Called after GetLogEntries returns.
        /// </summary>
        /// <param name="logEntries"></param>
        private void GotTheLogEntries(List<Elements.LogEntry> logEntries)
        {
            // look at every CALL_SUB_TYPE.EndScene, starting with the last one
            for (int iLogEntry = logEntries.Count - 1; iLogEntry >= 0; --iLogEntry)
            {
                Elements.LogEntry logEntry = logEntries[iLogEntry];

                // Only EndScene entries can name a render target here; every other call type is
                // skipped.
                if (logEntry.MyLiaison.GetCallSubType() != CALL_SUB_TYPE.EndScene)
                    continue;

                ID id = logEntry.MyLiaison.GetResourceReference(false);

                // ID.Zero means the EndScene entry carries no resource reference, so it is not
                // reported.
                if (id != ID.Zero)
                {
                    // The loop stops after the first hit, so only the last EndScene with a reference
                    // is reported.
                    GotTheRenderTargetId(id);
                    break;
                }
            }

            // if we have log entries for state block calls, look to see if one of them was the last RT
            List<StateBlock> stateBlocks = FrameDB.MrsCutie.GetStateBlocks();
            // With no state blocks, completion is announced here and the log entries are the only
            // source of render target ids.
            if ((null == stateBlocks) || (0 == stateBlocks.Count))
            {
                AnnounceCompletion();
                return;
            }

            GotTheStateBlock(stateBlocks);
        }

        /// <summary>
        /// Called after state block has been obtained by GetStateBlocks, but the state block is really a recording of the latest state of the render target
        /// </summary>
        private void GotTheStateBlock(List<StateBlock> stateBlocks)
        {
            // Only the first state block and its first render target id are used; with no render
            // target id, completion is announced without a resource.
            StateBlock stateBlock = stateBlocks[0];
            List<ID> ids = stateBlock.MyLiaison.GetRenderTargetIds();
            if (0 == ids.Count)
            {
                AnnounceCompletion();
                return;
            }
            GotTheRenderTargetId(ids[0]);
        }


    }
}
