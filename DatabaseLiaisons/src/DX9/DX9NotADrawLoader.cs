/*
 * Loads the surfaces behind a non-draw DX9 call as bitmaps. Each step issues an asynchronous
 * request through FrameDB.MrsCutie, stores it in m_currentOperation and continues in the named
 * callback. The chain first reads the log entry; only a StretchRect continues to the source and
 * destination resources. It then reads the source surface at this call and the destination before
 * the call, taken from the latest earlier clear or present, or else from the surface's own data
 * block. Last it reads the destination after the call, then announces completion and passes
 * m_elementsToReclaim to AllDone.
 */
using System.Collections.Generic;
using System.Linq;

using Database;
using Database.Elements;
using Database.IO;
using DBCommon;
using static DX9PayloadLoader;
using GT;

namespace Database.Liaisons.DX9
{
    class DX9NotADrawLoader : NotADrawLoader
    {
        private Database.Liaisons.DX_Common.LogEntry m_logEntry;
        private Resource m_sourceSurfaceResource;
        private Resource m_destSurfaceResource;
        /// <summary>
        /// Set only when the destination's prior contents come straight from its data block, so
        /// that block's ID is also released at the end.
        /// </summary>
        private bool m_cleanupDestBeforeResource;
        /// <summary>
        /// Collects the IDs handed to AllDone once the result bitmap exists.
        /// </summary>
        private List<ID> m_elementsToReclaim = new List<ID>();

        public DX9NotADrawLoader(ID ergId, List<Database.Elements.LogEntry> logEntries, object userData, NotADrawLoaderCallback loadCompleteCallback) : 
            base(ergId, logEntries, userData, loadCompleteCallback)
        {
            BeginWork();
        }

        void BeginWork()
        {
            List<ID> logIdsToGrab = new List<ID>();
            logIdsToGrab.Add(m_elementId);
            m_currentOperation = FrameDB.MrsCutie.GetLogEntries(logIdsToGrab, GotTheLogEntry);
        }

        void GotTheLogEntry(List<Database.Elements.LogEntry> logs)
        {
            // Exactly one log entry is expected, the one requested in BeginWork.
            if (logs.Count != 1)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED, MANAGED_RETURN.BAD_PARAMS, "Received an unexpected number of log entries.");
            }
            m_logEntry = logs[0].MyLiaison as Database.Liaisons.DX_Common.LogEntry;
            if (null == m_logEntry)
            {
                throw new ManagedException(
                    MANAGED_ERROR_CLASS.MANAGED,
                    MANAGED_RETURN.BAD_PARAMS,
                    "Did not successfully retrieve log entry.");
            }

            CALL_SUB_TYPE callSubType = m_logEntry.GetCallSubType();

            // For any other subtype the chain stops here and no further request is made.
            if (callSubType == CALL_SUB_TYPE.DX9_STRETCH_RECT)
            {
                ID sourceResourceId, destinationResourceId;
                m_logEntry.GetStretchRectParameters(out sourceResourceId, out destinationResourceId);

                List<ID> idsToGrab = new List<ID>();
                idsToGrab.Add(sourceResourceId);
                idsToGrab.Add(destinationResourceId);
                // Source is requested first and destination second; GotTheSurfaceResources reads
                // them back by that position.
                m_currentOperation = FrameDB.MrsCutie.GetResources(idsToGrab, GotTheSurfaceResources);
            }
        }

        void GotTheSurfaceResources(List<Database.Elements.Resource> resources)
        {
            // Index 0 must be the source and index 1 the destination. The direct cast throws if a
            // liaison is not a DX9 Resource.
            m_sourceSurfaceResource = (Resource)resources[0].MyLiaison;
            m_destSurfaceResource = (Resource)resources[1].MyLiaison;

            IDirect3DSurface9Rsc sourceSurfaceRsc = m_sourceSurfaceResource.ResourcePayload as IDirect3DSurface9Rsc;
            IDirect3DSurface9ExRsc sourceSurfaceExRsc = m_sourceSurfaceResource.ResourcePayload as IDirect3DSurface9ExRsc;
            ID dataId;
            // The payload is either a plain or an Ex surface, and the else branch assumes Ex.
            if (null != sourceSurfaceRsc)
            {
                dataId = sourceSurfaceRsc.DataID;
            }
            else
            {
                dataId = sourceSurfaceExRsc.DataID;
            }

            // Asks for the source surface's contents at this call as an unmodified color target,
            // with one flag per erg ID.
            IO.RenderTargetRequest rtReq = new Database.IO.RenderTargetRequest();
            rtReq.Erg_IDs = new List<ID>() { m_elementId };
            rtReq.RT_IDs = new List<ID>() { dataId };
            rtReq.RT_View_IDs = new List<ID>();
            rtReq.DepthStencil_IDs = new List<ID>();
            rtReq.ErgRT_Flags = new List<bool>() { false };
            rtReq.Grayscale = false;
            rtReq.renderTargetType = RENDER_TARGET_TYPE.COLOR;

            m_surfaceInformation.SourceSurfaceErgID = rtReq.Erg_IDs[0];
            m_surfaceInformation.SourceSurfaceID = rtReq.RT_IDs[0];
            // IgnoreMe is passed as the second callback, so nothing is done with that
            // notification.
            m_currentOperation = FrameDB.MrsCutie.GetModifiedRenderTargets(rtReq, rtReq.RT_IDs, VERSION.ORIGINAL, GotTheSourceSurface, IgnoreMe);
            // Both surface resources are released only after the whole chain completes.
            foreach (Database.Elements.Resource resource in resources)
            {
                m_elementsToReclaim.Add(resource.Id);
            }
        }

        private void IgnoreMe(List<Database.Elements.DataBlock> dataBlocks)
        {
        }

        void GotTheSourceSurface(List<Database.Elements.DataBlock> dataBlocks)
        {
            m_sourceBitmap = dataBlocks[0].MyLiaison.ConvertToBitmap(m_sourceSurfaceResource, false, false);
            IDirect3DSurface9Rsc destSurfaceRsc = m_destSurfaceResource.ResourcePayload as IDirect3DSurface9Rsc;
            IDirect3DSurface9ExRsc destSurfaceExRsc = m_destSurfaceResource.ResourcePayload as IDirect3DSurface9ExRsc;
            ID destDataId = (null != destSurfaceRsc) ? destSurfaceRsc.DataID : destSurfaceExRsc.DataID;
            // FindIndex gives -1 when this call is not in m_logEntries. In that case the loop
            // starts at -2, never runs, prevErgId stays 0, and the data-block path is taken.
            int entryIndex = m_logEntries.FindIndex(log => { return log.Id == m_elementId; });
            // 0 means no earlier clear or present was found.
            ID prevErgId = 0;

            // Begin BugzID: 11621 - Look for the most recent clear on the destination surface
            if (entryIndex != 0)
            {
                // The loop walks back through entry 0, checking each earlier call for a clear or present.
                for (int index = entryIndex - 1; index >= 0; index--)
                {
                    // For example, with entries [Clear, Draw, StretchRect] and entryIndex 2, index
                    // 1 is skipped and index 0's ID becomes prevErgId.
                    DBCommon.CALL_TYPE callType = m_logEntries[index].MyLiaison.GetCallType();
                    if (callType == CALL_TYPE.CLEAR ||
                        callType == CALL_TYPE.PRESENT)
                    {
                        prevErgId = m_logEntries[index].Id;
                        break;
                    }
                }
            }

            // Either this is the first call or nothing earlier reset the surface, so the
            // destination's stored data block is read directly.
            if (entryIndex == 0 || 0 == prevErgId)
            {
                // There is no pertinent clear, use the bits from the destination surface itself.
                List<ID> dataIdsToGrab = new List<ID>();
                dataIdsToGrab.Add(destDataId);
                m_currentOperation = FrameDB.MrsCutie.GetDataBlocks(dataIdsToGrab, GotTheDestinationSurface);
                // Tells GotTheDestinationSurface to add this data block to the IDs released at the
                // end.
                m_cleanupDestBeforeResource = true;
                return;
            }

            // Reads the destination surface as it was at the earlier clear or present.
            IO.RenderTargetRequest rtReq = new Database.IO.RenderTargetRequest();
            rtReq.Erg_IDs = new List<ID>() { prevErgId };
            // The ID of the destination is going to be at least as recent as the previous erg Id.  It won't match the new ergId becuase we're
            // talking about data before this run of the Erg.
            rtReq.RT_IDs = new List<ID>() { destDataId };
            rtReq.RT_View_IDs = new List<ID>();
            rtReq.DepthStencil_IDs = new List<ID>();
            rtReq.ErgRT_Flags = new List<bool>() { false };
            rtReq.Grayscale = false;
            rtReq.renderTargetType = RENDER_TARGET_TYPE.COLOR;

            m_surfaceInformation.DestinationSurfaceErgID = rtReq.Erg_IDs[0];
            m_surfaceInformation.DestinationSurfaceID = rtReq.RT_IDs[0];
            // Source dimensions come from the bitmap built in this callback.
            m_surfaceInformation.SourceWidth = m_sourceBitmap.Bitmap.Width;
            m_surfaceInformation.SourceHeight = m_sourceBitmap.Bitmap.Height;
            m_currentOperation = FrameDB.MrsCutie.GetModifiedRenderTargets(rtReq, rtReq.RT_IDs, VERSION.ORIGINAL, GotTheDestinationSurface, IgnoreMe);
        }

        void GotTheDestinationSurface(List<Database.Elements.DataBlock> dataBlocks)
        {
            // Reached from both the data-block path and the earlier-clear path.
            m_destinationBitmap = dataBlocks[0].MyLiaison.ConvertToBitmap(m_destSurfaceResource, false, false);
            if (m_cleanupDestBeforeResource)
            {
                m_elementsToReclaim.Add(dataBlocks[0].Id);
            }
            IDirect3DSurface9Rsc destSurfaceRsc = m_destSurfaceResource.ResourcePayload as IDirect3DSurface9Rsc;
            IDirect3DSurface9ExRsc destSurfaceExRsc = m_destSurfaceResource.ResourcePayload as IDirect3DSurface9ExRsc;

            // Reads the destination again, this time at this call, to get the result of the copy.
            IO.RenderTargetRequest rtReq = new Database.IO.RenderTargetRequest();
            rtReq.Erg_IDs = new List<ID>() { m_elementId };
            rtReq.RT_IDs = new List<ID>() { (null != destSurfaceRsc) ? destSurfaceRsc.DataID : destSurfaceExRsc.DataID };
            rtReq.RT_View_IDs = new List<ID>();
            rtReq.DepthStencil_IDs = new List<ID>();
            rtReq.ErgRT_Flags = new List<bool>() { false };
            rtReq.Grayscale = false;
            rtReq.renderTargetType = RENDER_TARGET_TYPE.COLOR;

            m_surfaceInformation.ResultSurfaceErgID = rtReq.Erg_IDs[0];
            m_surfaceInformation.ResultSurfaceID = rtReq.RT_IDs[0];
            m_surfaceInformation.DestinationWidth = m_destinationBitmap.Bitmap.Width;
            m_surfaceInformation.DestinationHeight = m_destinationBitmap.Bitmap.Height;
            m_currentOperation = FrameDB.MrsCutie.GetModifiedRenderTargets(rtReq, rtReq.RT_IDs, VERSION.ORIGINAL, GotTheResultSurface, IgnoreMe);
        }

        void GotTheResultSurface(List<Database.Elements.DataBlock> dataBlocks)
        {
            // The destination resource also describes the result, because both are the same
            // surface.
            m_resultBitmap = dataBlocks[0].MyLiaison.ConvertToBitmap(m_destSurfaceResource, false, false);
            // The completion callback runs before the fetched elements are released.
            AnnounceCompletion();
            FrameDB.MrsCutie.AllDone(m_elementsToReclaim);
        }
    }
}
