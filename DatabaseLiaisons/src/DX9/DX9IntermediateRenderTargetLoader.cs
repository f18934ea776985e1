/*
 * Gathers the sub type and initialization buffer size of each render target's DX9 data block, then
 * announces completion once every distinct block has been reported. The constructor pairs IDs with
 * resources and requests each block separately. GotDX9DataBlocks records each result and counts
 * replies against the number of distinct IDs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Database.Elements;
using DBCommon;
using GT;


namespace Database.Liaisons.DX9
{
    public class DX9IntermediateRenderTargetLoader : IntermediateRenderTargetLoader
    {

        /// <summary>
        /// Set by the callback, so the constructor can tell whether a reply already arrived during
        /// its request loop.
        /// </summary>
        bool m_gotDataBlocks;
        int m_done;

        public DX9IntermediateRenderTargetLoader(List<ID> RTdataBlockIds, List<Elements.Resource> RTResources, VERSION version, IntermediateRenderTargetLoaderCallback loadCompleteCallback)
            : base(RTdataBlockIds, RTResources, version, loadCompleteCallback)
        {
            m_DataBlockIdOfRTID = new HashSet<ID>(RTdataBlockIds);

            // A repeated ID must come with the same resource or construction throws. Example: IDs
            // [A, B, A] with resources [r1, r2, r1] give two distinct IDs and two requests.
            for (int i = 0; i < RTdataBlockIds.Count; i++)
            {
                ID RTID = RTdataBlockIds[i];

                // add it if it's not already in the map
                if (!m_ResourceOfRTID.ContainsKey(RTID))
                    m_ResourceOfRTID.Add(RTID, RTResources[i]);
                else // be sure we're not mixing ids somehow
                    if (m_ResourceOfRTID[RTID] != RTResources[i])
                    {
                        throw new ManagedException(MANAGED_ERROR_CLASS.GT, MANAGED_RETURN.INVALID_PARAMETER, "Invalid params - mismatch of RTResources & RTIds");
                    }
            }

            m_gotDataBlocks = false;
            m_done = 0;
            foreach (ID id in m_DataBlockIdOfRTID)
            {
                // get data blocks to get sub types
                m_currentOperation = FrameDB.MrsCutie.GetDataBlocks(new List<ID>() { id }, GotDX9DataBlocks);
            }
            if (m_gotDataBlocks)
                ResetCurrentOperation();
        }

        private void GotDX9DataBlocks(List<DataBlock> dataBlocks)
        {
            // Seen by the constructor after its loop, where it leads to an extra reset of the
            // current operation.
            m_gotDataBlocks = true;

            foreach (DataBlock block in dataBlocks)
            {
                if (!m_DataBlockIdOfRTID.Contains(block.Id))
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.GT, MANAGED_RETURN.INVALID_ID, "GotTheDataBlocks unable to find db.Id.");
                }
                m_dbSubType[block.Id] = block.MyLiaison.SubType;
                m_dbInitializationBufferSize[block.Id] = (uint)block.MyLiaison.InitializationBufferSize;

                m_done++;
            }
            // Completion fires when the count reaches the number of distinct IDs. With an empty ID
            // list no request is sent, so this point is never reached.
            if (m_DataBlockIdOfRTID.Count == m_done)
            {
                ResetCurrentOperation();
                AnnounceCompletion();
            }
        }
    }
}
