using System;
using System.Collections.Generic;
using System.Linq;

using Database;
using Database.Elements;
using DBCommon;
using GT;

namespace Database.Liaisons.DX1x
{
    /// <summary>
    /// Gathers the subtype and initialization size of each render-target data block. It follows RTV
    /// resources through to the data they depend on.
    /// </summary>
    public class DX1xIntermediateRenderTargetLoader : IntermediateRenderTargetLoader
    {
        private List<DBCommon.ID> m_uniqueDataBlocks;
        private int m_done;

        public DX1xIntermediateRenderTargetLoader(List<DBCommon.ID> RTdataBlockIds,
            List<Database.Elements.Resource> RTResources, VERSION version, IntermediateRenderTargetLoaderCallback loadCompleteCallback) : 
            base(RTdataBlockIds, RTResources, version, loadCompleteCallback)
        {
            // A set is used to remove duplicate IDs. The completion test compares the number of
            // unique blocks against m_done.
            m_DataBlockIdOfRTID = new HashSet<ID>(RTdataBlockIds);
            m_done = 0;
            m_uniqueDataBlocks = new List<ID>(m_DataBlockIdOfRTID);

            //If we are returning the RT view resource, there is a data dependency.  We should return the
            //true dependency.  To do that, we will go through the data dependencies, and if the resource that we got the dependency
            //from is an RTV resource, then we should reset the data dependency.
            m_currentOperation = FrameDB.MrsCutie.GetResources(m_uniqueDataBlocks, GotTheResources);
            // If the reply came back synchronously and work is already done, the stored operation
            // is cleared.
            if (0 != m_done)
            {
                this.ResetCurrentOperation();
            }
        }

        void GotTheResources(List<Database.Elements.Resource> resources)
        {
            GotTheResources(resources, m_uniqueDataBlocks);
        }

        private void GotTheResources(List<Database.Elements.Resource> resources, List<DBCommon.ID> owners)
        {
            List<DBCommon.ID> datadependenciestogather = new List<ID>(resources.Count);
            List<int> dependencyowners = new List<int>(resources.Count);
            for (int i = 0; i < resources.Count; i++)
            {
                Database.Elements.Resource res = resources[i];
                // This assumes the resources come back in the same order as owners.
                DBCommon.ID id = owners[i];
                List<DBCommon.ID> Datadependencies = res.MyLiaison.GetDataDependencies();
                foreach (DBCommon.ID ID in Datadependencies)
                {
                    datadependenciestogather.Add(ID);
                    dependencyowners.Add(i);
                }
                if (owners == m_uniqueDataBlocks)
                {
                    m_ResourceOfRTID[id] = res;
                }
            }

            // j indexes the dependencies; dependencyowners maps each one back to its resource.
            int j = 0;
            foreach (DBCommon.ID ID in datadependenciestogather)
            {
                Database.Liaisons.Resource r = resources[dependencyowners[j]].MyLiaison;
                DBCommon.ID owner = owners[dependencyowners[j]];
                Type resourceType = r.GetType();
                Type resourcePayloadType;

                if (resourceType == typeof(Database.Liaisons.DX10.Resource))
                {
                    resourcePayloadType = ((DX10.Resource)r).ResourcePayload.GetType();
                }
                else if (resourceType == typeof(Database.Liaisons.DX11.Resource))
                {
                    resourcePayloadType = ((DX11.Resource)r).ResourcePayload.GetType();
                }
                else
                {
                    throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED, MANAGED_RETURN.NOT_INITIALIZED, "Unknown Resource type in render target loader");
                }

                // An RTV resource starts another lookup of what it depends on. This method runs
                // again for that lookup, without touching m_done.
                if (resourcePayloadType == typeof(Database.Liaisons.DX10.DX10PayloadLoader.ID3D10RenderTargetViewRsc)
                    || resourcePayloadType == typeof(Database.Liaisons.DX11.DX11PayloadLoader.ID3D11RenderTargetViewRsc))
                {
                    m_currentOperation = FrameDB.MrsCutie.GetResources(
                        new List<DBCommon.ID>() { ID }, rs => GotTheResources(rs, new List<DBCommon.ID>() { owner }));
                }
                else
                {
                    // Non RTV Resource.
                    Database.Liaisons.Data anotherback = LiaisonsBase.MisterOfficer.SudoMakeMeAData(ID);
                    FrameDB.MrsCutie.GetSynchronousElementData(ID, anotherback);
                    // dbid is the unique block this dependency was gathered for.
                    // Only the first value seen for each block is kept.
                    DBCommon.ID dbid = owner;

                    UInt16 computedType = anotherback.SubType;
                    UInt16 tempType;
                    if (!m_dbSubType.TryGetValue(dbid, out tempType))
                    {
                        m_dbSubType.Add(dbid, computedType);
                        ++m_done;
                    }

                    UInt32 computedSize = (UInt32)(anotherback.InitializationBufferSize);
                    UInt32 tempSize;
                    if (!m_dbInitializationBufferSize.TryGetValue(dbid, out tempSize))
                    {
                        m_dbInitializationBufferSize.Add(dbid, computedSize);
                    }
                }

                j++;
            }

            // Completion happens once every unique block has been resolved. A call that finishes
            // before that only resolves some of them.
            if (m_DataBlockIdOfRTID.Count == m_done)
            {
                this.ResetCurrentOperation();
                AnnounceCompletion();
            }
        }
    }
}
