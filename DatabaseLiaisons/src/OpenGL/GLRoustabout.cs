/*
 * Roustabout for OpenGL that maps render-target resources to their data blocks and picks a single
 * erg from the flag list. The first HandleGraphicsApiSpecifics call asks FrameDB.MrsCutie for the
 * render-target resources. GotTheResourcesSurfaces then records each resource's first data
 * dependency and requests those blocks. GotDataBlocks stores each block's sub type and buffer
 * size, then sets the event that the first call waits on. GetColorBufferIds later uses the
 * recorded mapping to clone the blocks, while the depth, stencil and overdraw getters each return
 * a new empty list.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using GT;
using DBCommon;
using Database.Elements;

namespace Database.Liaisons.OpenGL
{
    public class GLRoustabout : Roustabout
    {
        private List<ID> m_ergIdListGL = new List<ID>();
        private AutoResetEvent m_resetEventGL = new AutoResetEvent(false);
        /// <summary>
        /// Maps each render-target resource id to its first data dependency;
        /// GotTheResourcesSurfaces fills it and GetDataBlockIdsFromResourceIds reads it.
        /// </summary>
        private Dictionary<ID, ID> m_rtResourceIdsToDatablockIds = new Dictionary<ID, ID>();

        public GLRoustabout(List<ID> desiredErgIDs)
            : base(desiredErgIDs)
        {
            // Replaces the initializer's empty list with the caller's list itself, so later
            // changes by the caller are visible here. HandleGraphicsApiSpecifics indexes its first
            // and last entries, so the list must not be empty.
            m_ergIdListGL = desiredErgIDs;
        }

        public override bool StencillingSupported
        {
            get { return false; }
        }

        protected override List<ID> GetColorBufferIds(List<ID> renderTargetIdList)
        {
            // GetDataBlockIdsFromResourceIds returns null for a null input; otherwise it keeps the
            // input order.
            List<ID> dataBlockIds = GetDataBlockIdsFromResourceIds(renderTargetIdList);
            return CloneDataBlocks(dataBlockIds);
        }

        private List<ID> GetDataBlockIdsFromResourceIds(List<ID> renderTargetIdList)
        {
            if (renderTargetIdList == null)
            {
                return null;
            }

            List<ID> dataBlockIds = new List<ID>();
            foreach (ID resourceId in renderTargetIdList)
            {
                // An id with no entry in the map makes the indexer throw KeyNotFoundException.
                dataBlockIds.Add(m_rtResourceIdsToDatablockIds[resourceId]);
            }
            return dataBlockIds;
        }

        protected override void HandleGraphicsApiSpecifics(List<uint> flags)
        {
            // The event object also serves as the lock, so two concurrent calls cannot both start
            // initialization.
            lock (m_resetEventGL)
            {
                if (!m_bInit)
                {
                    FrameDB.MrsCutie.GetResources(m_renderTargetIdList, new ResourcesCallback(GotTheResourcesSurfaces));
                    // Blocks until GotDataBlocks sets the event at the end of the GetResources →
                    // GetDataBlocks callback chain. m_bInit is set only after that, so the
                    // sub-type and size maps are filled before later passes.
                    m_resetEventGL.WaitOne();
                    m_bInit = true;
                }

                const uint passFlag = 0x100;

                // Walks back from the last flag while each one carries passFlag, stopping at the
                // first flag without it or at index 0. For example, six flags where only indexes 4
                // and 5 carry it give lastPass 3.
                int lastPass = flags.Count - 1;
                for (; lastPass > 0; lastPass--)
                {
                    if ((flags[lastPass] & passFlag) == 0)
                        break;
                }

                int stateCount = m_ergIdsWithState.Count;
                ID firstErgId = m_ergIdListGL[0];
                ID lastErgId = m_ergIdListGL[m_ergIdListGL.Count - 1];
                int firstIndex = 0;
                int lastIndex = 0;
                // Finds where this roustabout's first and last ergs sit in m_ergIdsWithState. The
                // scan stops at the last erg, and an id that is not found leaves its index at 0.
                for (int i = 0; i < stateCount; i++)
                {
                    if (firstErgId == m_ergIdsWithState[i])
                    {
                        firstIndex = i;
                    }
                    if (lastErgId == m_ergIdsWithState[i])
                    {
                        lastIndex = i;
                        break;
                    }
                }

                // Clamps lastPass to the range firstIndex..lastIndex and turns it into an offset
                // into m_ergIdListGL. For example, with firstIndex 2 and lastIndex 5, lastPass 4
                // selects m_ergIdListGL[2], 1 selects the first erg and 7 selects the last.
                if (lastPass < firstIndex)
                {
                    m_ergIdList = new List<ID>() { m_ergIdListGL[0] };
                }
                else if (lastPass > lastIndex)
                {
                    m_ergIdList = new List<ID>() { m_ergIdListGL[m_ergIdListGL.Count - 1] };
                }
                else
                {
                    m_ergIdList = new List<ID>() { m_ergIdListGL[lastPass - firstIndex] };
                }
            }
        }

        /// <summary>
        /// Only the first dependency of each resource is used as its data block, and a resource
        /// with none throws a ManagedException. The data blocks are requested only after every
        /// resource has been mapped.
        /// </summary>
        public void GotTheResourcesSurfaces(List<Elements.Resource> renderTargetResources)
        {
            m_renderTargetResources = renderTargetResources;
            List<ID> dataBlockIds = new List<ID>(renderTargetResources.Count);
            for (int i = 0; i < renderTargetResources.Count; i++)
            {
                Elements.Resource resource = renderTargetResources[i];
                List<ID> dependencies = resource.MyLiaison.GetDataDependencies();
                if (dependencies == null || dependencies.Count == 0)
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MEC_RESOURCEID, MANAGED_RETURN.RESOURCEID_NOVALUE, "Render target resource had no data.");
                }

                ID dataBlockId = dependencies[0];
                dataBlockIds.Add(dataBlockId);
                m_rtResourceIdsToDatablockIds[resource.Id] = dataBlockId;
            }
            FrameDB.MrsCutie.GetDataBlocks(dataBlockIds, new DataBlocksCallback(GotDataBlocks));
        }

        private void GotDataBlocks(List<DataBlock> dataBlocks)
        {
            foreach (DataBlock dataBlock in dataBlocks)
            {
                m_dbSubType[dataBlock.Id] = dataBlock.MyLiaison.SubType;
                m_dbInitializationBufferSize[dataBlock.Id] = (uint)dataBlock.MyLiaison.InitializationBufferSize;
            }
            // Releases the WaitOne in HandleGraphicsApiSpecifics.
            m_resetEventGL.Set();
        }

        protected override List<ID> GetOverdrawBufferIds(List<ID> renderTargetIdList)
        {
            return new List<ID>();
        }

        protected override List<ID> GetDepthBufferIds(List<ID> renderTargetIdList)
        {
            return new List<ID>();
        }

        protected override List<ID> GetStencilBufferIds(List<ID> renderTargetIdList)
        {
            return new List<ID>();
        }

        /// <summary>
        /// Hands the reclaimed element ids back to FrameDB.MrsCutie.AllDone.
        /// </summary>
        protected override void Cleanup(List<ID> elementsToReclaim)
        {
            FrameDB.MrsCutie.AllDone(elementsToReclaim);
        }

        /// <summary>
        /// The depth-stencil steps and the zero-color-buffer case do nothing here, and
        /// StencillingSupported also reports false.
        /// </summary>
        protected override void HandleDepthStencilSpecifics(List<uint> flags)
        {
         
        }

        protected override void ProcessDepthStencilResource()
        {
        }

        protected override void HandleZeroColorBuffers()
        {
        }
    }
}
