/*
 * Works out, on a background thread, which render-target regions depend on which earlier ones. For
 * each region it collects the IDs read (textures) and the IDs written (render targets and
 * depth-stencil). These come from state blocks and, for ergs without a state block, from their
 * input and output resource references. RTIDGOrganizer folds those IDs into RenderTargetIdGroup
 * sets, each holding an ID plus everything it transitively depends on, and merges groups that
 * share members. A region depends on an earlier one when a group it reads is a group the earlier
 * one writes, and the direct and transitive results go to queued callbacks once building finishes.
 */
using System;
using System.Threading;
using Database.Elements;
using System.Collections.Generic;
using System.IO;

namespace Database
{
    /// <summary>
    /// A set of IDs closed under data dependencies: the constructor loads the starting ID and
    /// recursively adds every ID its resource or data block reports as a dependency. Loading is
    /// synchronous, and each step blocks on m_elementLoad until the database callback signals it.
    /// </summary>
    public class RenderTargetIdGroup
    {
        private HashSet<DBCommon.ID> m_Ids = new HashSet<DBCommon.ID>();
        /// <summary>
        /// Auto-reset, so each Set releases one WaitOne; only one request is outstanding per group
        /// because CrackTheResource and CrackTheDataBlock wait before recursing.
        /// </summary>
        AutoResetEvent m_elementLoad = new AutoResetEvent(false);

        public RenderTargetIdGroup(DBCommon.ID id)
        {
            AddId(id);
        }

        /// <summary>
        /// Adds an ID without loading it or following its dependencies; MapId uses it to pour
        /// members that are already expanded into another group.
        /// </summary>
        public void TrivialAdd(DBCommon.ID id)
        {
            m_Ids.Add(id);
        }

        public bool IsIdInGroup(DBCommon.ID id)
        {
            return m_Ids.Contains(id);
        }

        /// <summary>
        /// Returns a copy, so a caller can iterate it while the group keeps changing through
        /// TrivialAdd.
        /// </summary>
        public List<DBCommon.ID> GetMembers()
        {
            return new List<DBCommon.ID>(m_Ids);
        }

        private void AddId(DBCommon.ID id)
        {
            // HashSet.Add returns false for an ID already present, which stops the recursion on
            // repeats and cycles: if A depends on B and B on A, A is added and opened, B is added
            // and opened, and the second A is refused.
            if (m_Ids.Add(id))
                CrackItOpen(id);
        }

        /// <summary>
        /// The resource lookup comes first; an ID that is neither a resource nor a data block stays
        /// in the group with no dependencies followed.
        /// </summary>
        private void CrackItOpen(DBCommon.ID id)
        {
            // next see what resources this resource depends on
            Resource res = FrameDB.MrsCutie.GetResourceElementByIdButNotNecessarilyTheContents(id);
            if (res != null)
            {
                CrackTheResource(res);
                return;
            }

            // finally, see if it is a DataBlock
            DataBlock db = FrameDB.MrsCutie.GetDataBlockByIdButNotNecessarilyTheContents(id);
            if (db != null)
                CrackTheDataBlock(db);

        }

        private void CrackTheResource(Resource resource)
        {
            // Requests the full resource and blocks until GotResource fires; only then are
            // dependencies read from its liaison, and AllDone receives the same ID list after all
            // nested AddId calls return.
            List<DBCommon.ID> ids = new List<DBCommon.ID> { resource.Id };
            FrameDB.MrsCutie.GetResources(ids, GotResource);
            m_elementLoad.WaitOne();

            // see what else the resource depends upon
            List<DBCommon.ID> dependencies = resource.MyLiaison.GetDataDependencies();
            foreach (DBCommon.ID depend in dependencies)
                AddId(depend);

            FrameDB.MrsCutie.AllDone(ids);
        }

        /// <summary>
        /// Same sequence as CrackTheResource for a data block: load, wait, follow the dependencies
        /// recursively, then AllDone.
        /// </summary>
        private void CrackTheDataBlock(DataBlock datablock)
        {
            List<DBCommon.ID> ids = new List<DBCommon.ID> { datablock.Id };
            FrameDB.MrsCutie.GetDataBlocks(ids, GotDataBlock);
            m_elementLoad.WaitOne();

            // see what else the resource depends upon
            List<DBCommon.ID> dependencies = datablock.MyLiaison.GetDataDependencies();
            foreach (DBCommon.ID depend in dependencies)
                AddId(depend);

            FrameDB.MrsCutie.AllDone(ids);
        }

        /// <summary>
        /// Only wakes the waiting thread; the delivered list is ignored because the dependencies
        /// are read from the element already held.
        /// </summary>
        private void GotResource(List<Resource> resources)
        {
            m_elementLoad.Set();
        }

        private void GotDataBlock(List<DataBlock> dbs)
        {
            m_elementLoad.Set();
        }
    }

    /// <summary>
    /// Maps each ID to the one group that contains it, with m_groups holding the distinct groups
    /// still in use.
    /// </summary>
    public class RTIDGOrganizer
    {
        private Dictionary<DBCommon.ID, RenderTargetIdGroup> m_masterIdToGroupMap = new Dictionary<DBCommon.ID,RenderTargetIdGroup>();
        private HashSet<RenderTargetIdGroup> m_groups = new HashSet<RenderTargetIdGroup>();

        public RTIDGOrganizer()
        {
        }

        /// <summary>
        /// A known ID returns its group without loading anything. A new ID gets a fresh group, and
        /// each member is checked against the map: if none is known, the fresh group is kept.
        /// Otherwise all members go into the first known group found, and any other known group met
        /// is emptied into it and removed. Example: IDs 5 and 7 sit in groups G1 and G2; a new ID 9
        /// depending on both leaves G1 holding 5, 7, 9 and G2's members, and G2 is dropped.
        /// </summary>
        public RenderTargetIdGroup MapId(DBCommon.ID id)
        {
            RenderTargetIdGroup group = null;

            bool found = m_masterIdToGroupMap.TryGetValue(id, out group);

            if (found)
                return group;

            group = new RenderTargetIdGroup(id);
            List<DBCommon.ID> members = group.GetMembers();

            // see if any of these members already exist
            // if they do, add this id to that one instead
            RenderTargetIdGroup extant = null;
            foreach (DBCommon.ID member in members)
            {
                RenderTargetIdGroup other;
                if (m_masterIdToGroupMap.TryGetValue(member, out other))
                {
                    if (extant == null)
                        extant = other;
                    else if (other != extant)
                    {
                        foreach (DBCommon.ID otherMember in other.GetMembers())
                            extant.TrivialAdd(otherMember);
                        m_groups.Remove(other);
                    }
                }
            }

            // When a member already belongs to a group, the new members are merged into that group
            // and the newly built group is dropped. Other existing groups that share members are
            // joined into the first group found.
            if (extant != null)
            {
                foreach (DBCommon.ID member in members)
                    extant.TrivialAdd(member); // no need for the complicated AddId
                group = extant;
            }
            else
            {
                // wow, nobody knows about these members
                m_groups.Add(group);
            }

            // Remaps every member of the surviving group, including those taken from merged
            // groups, so no map entry keeps pointing at a removed group.
            members = group.GetMembers();
            foreach (DBCommon.ID member in members)
            {
                m_masterIdToGroupMap[member] = group;
            }

            return group;
        }

        /// <summary>
        /// Writes one line per group listing member values separated by spaces, such as "Group: 12
        /// 40 41 ".
        /// </summary>
        public void DumpGroups(TextWriter writer)
        {
            foreach (RenderTargetIdGroup group in m_groups)
            {
                List<DBCommon.ID> members = group.GetMembers();
                string line = "Group: ";
                foreach (DBCommon.ID id in members)
                    line += id.value + " ";
                writer.WriteLine(line);
            }

        }

    }

    public class RenderTargetDependencyCalculator
    {
        private List<Region> m_regionsRT;

        /// <summary>
        /// Callbacks waiting for results; each access happens under a lock on this queue, which
        /// also guards the worker clearing m_processing.
        /// </summary>
        Queue<RenderTargetDependenciesCallback> m_waitingForResults = new Queue<RenderTargetDependenciesCallback>();

        TextWriter m_writer;
        Thread m_loadingThread;
        /// <summary>
        /// True from construction until the worker finishes building; while true, queries are only
        /// queued and the worker delivers them.
        /// </summary>
        bool m_processing;
        bool m_stopCalculatingRightNow;
        HashSet<int>[] m_resultsDependsOnDirect; // a => b dependency (unidirectional) loads a DependsOnAll gets b (transitive property)
        /// <summary>
        /// Row i holds every region reachable from i through direct dependencies; as in the direct
        /// rows, only indices below i appear.
        /// </summary>
        HashSet<int>[] m_resultsDependsOnAll;

        /// <summary>
        /// Calculates the dependencies between render targets on a background thread.
        /// </summary>
        public RenderTargetDependencyCalculator(TextWriter writer)
        {
            m_writer = writer;
            // Regions are fetched once, before the thread starts, and their order fixes the
            // indices used in both result arrays.
            m_regionsRT = FrameDB.MrsCutie.GetRenderTargetRegions();

            m_processing = true;
            m_loadingThread = new Thread(ProcessingThread);
            m_loadingThread.Name = "Render Target Dependency Processing";
            m_loadingThread.IsBackground = true;
            m_loadingThread.Start();
        }

        /// <summary>
        /// Sets the flag that BuildErgGraph and SubmitResults check between steps, and drops queued
        /// callbacks; the thread is not joined.
        /// </summary>
        public void Stop()
        {
            m_stopCalculatingRightNow = true;
            lock (m_waitingForResults)
            {
                m_waitingForResults.Clear();
            }
        }

        /// <summary>
        /// Ignored after Stop. Once building is finished, the queue is drained on the caller's
        /// thread; before that, the worker drains it when done.
        /// </summary>
        public void QueryRenderTargetDependencies(RenderTargetDependenciesCallback callback)
        {
            if (m_stopCalculatingRightNow)
                return;

            lock(m_waitingForResults)
            {
                m_waitingForResults.Enqueue(callback);
            }
            if (m_processing == false)
            {
                // otherwise, we will do this automatically
                // once we get done...
                SubmitResults();
            }
        }

        /// <summary>
        /// Clearing m_processing and checking the queue in the same lock means a callback queued
        /// during the build is picked up either here or by a caller that sees m_processing false;
        /// dequeuing under the lock keeps each from running twice.
        /// </summary>
        private void ProcessingThread()
        {
            BuildErgGraph();

            bool submit = false;
            // loop until we run out of queries
            lock(m_waitingForResults)
            {
                m_processing = false;
                if (m_waitingForResults.Count > 0)
                    submit = true;
            }

            if (submit)
                SubmitResults();
        }

        /// <summary>
        /// Dequeues one callback at a time under the lock but invokes it outside the lock, so a
        /// callback can queue another query; every callback receives the same two array instances.
        /// </summary>
        private void SubmitResults()
        {
            while (m_stopCalculatingRightNow == false)
            {
                // acquire a callback
                RenderTargetDependenciesCallback callback = null;
                lock (m_waitingForResults)
                {
                    if (m_waitingForResults.Count == 0)
                        break;
                    callback = m_waitingForResults.Dequeue();
                }

                callback.Invoke(m_resultsDependsOnDirect, m_resultsDependsOnAll);
            }
        }
        
        /// <summary>
        /// Builds per-region input and output ID sets, groups the IDs, then fills both result
        /// arrays. Each loop checks m_stopCalculatingRightNow and returns at once, leaving the
        /// result arrays unset or partly filled.
        /// </summary>
        private void BuildErgGraph()
        {
            int nRTRegions = m_regionsRT.Count;

            HashSet<DBCommon.ID>[] RTFoundInputTextures = new HashSet<DBCommon.ID>[nRTRegions]; // these are the things we want to read in from our render target
            HashSet<DBCommon.ID>[] RTFoundOutputTextures = new HashSet<DBCommon.ID>[nRTRegions]; // these are the things our render target writes to

            for (int i = 0; i < nRTRegions; i++)
            {
                RTFoundInputTextures[i] = new HashSet<DBCommon.ID>();
                RTFoundOutputTextures[i] = new HashSet<DBCommon.ID>();
            }

            List<Database.Elements.Erg> allErgsWithState = FrameDB.MrsCutie.GetErgsWithState();
            List<Database.Elements.StateBlock> allErgStateBlocks = FrameDB.MrsCutie.GetStateBlocks();

            Database.Elements.Erg ergElement;
            Database.Elements.StateBlock stateElement;
            int rtregion;
            // Ergs and state blocks are paired by position, so the i-th erg from GetErgsWithState
            // goes with the i-th state block, and the loop bound comes from the state-block list.
            for (int ergIdx = 0; ergIdx < allErgStateBlocks.Count; ergIdx++)
            {
                if (m_stopCalculatingRightNow)
                    return;

                ergElement = allErgsWithState[ergIdx];
                stateElement = allErgStateBlocks[ergIdx];

                rtregion = GetErgRT(ergElement.Id);
                if (rtregion < 0)
                    continue;

                List<DBCommon.ID> currentFramebuffers = stateElement.MyLiaison.GetRenderTargetIds();
                List<DBCommon.ID> currentInputs = stateElement.MyLiaison.GetTextureIds();
                DBCommon.ID currentDepthStencil = stateElement.MyLiaison.GetDepthStencilBufferId();

                foreach (DBCommon.ID cfb in currentFramebuffers)
                {
                    RTFoundOutputTextures[rtregion].Add(cfb);
                }
                // A depth-stencil ID of 0 is skipped; any other is recorded as an output alongside
                // the render targets.
                if (currentDepthStencil != (DBCommon.ID)0u)
                    RTFoundOutputTextures[rtregion].Add(currentDepthStencil);
                foreach (DBCommon.ID input in currentInputs)
                {
                    RTFoundInputTextures[rtregion].Add(input);
                }

            }

            // okay, that was just the ones with state.
            // Now let's get silly: search through ERGs that don't have state blocks and that have resource references
            // use those, too
            List<Database.Elements.Erg> allErgsWithoutState = FrameDB.MrsCutie.GetErgs();
            foreach (Database.Elements.Erg erg in allErgsWithoutState)
            {
                if (m_stopCalculatingRightNow)
                    return;

                // Keeps only ergs with no associated state block, which the loop above did not
                // cover, and counts one only when both its input and output resource references
                // are nonzero.
                DBCommon.ID assocStateBlock = erg.MyLiaison.GetStateBlockAssociation();
                if (assocStateBlock == (DBCommon.ID)0u)
                {
                    uint inputRef = (uint)erg.MyLiaison.GetResourceReference(true);
                    uint outputRef = (uint)erg.MyLiaison.GetResourceReference(false);
                    if (inputRef != 0 && outputRef != 0)
                    {
                        // this one is worth tallying up
                        int rtreg = GetErgRT(erg.Id);
                        if (rtreg < 0)
                            continue;
                        RTFoundInputTextures[rtreg].Add((DBCommon.ID)inputRef);
                        RTFoundOutputTextures[rtreg].Add((DBCommon.ID)outputRef);
                    }
                }
            }

            if (m_writer != null)
            {
                for (int i = 0; i < nRTRegions; i++)
                {
                    m_writer.WriteLine(" RT {0} had {1} inputs and {2} outputs", i, RTFoundInputTextures[i].Count, RTFoundOutputTextures[i].Count);
                }
            }

            RTIDGOrganizer groupBuilder = new RTIDGOrganizer();

            // Map every ID first so that all merges are done before the sets below take group
            // references.
            for (int rtpre = 0; rtpre < nRTRegions; rtpre++)
            {
                if (m_stopCalculatingRightNow)
                    return;

                foreach (DBCommon.ID inId in RTFoundInputTextures[rtpre])
                    groupBuilder.MapId(inId);
                foreach (DBCommon.ID outId in RTFoundOutputTextures[rtpre])
                    groupBuilder.MapId(outId);
            }

            // fbUsageSets[i] holds the groups region i reads, fbProducedSets[i] those it writes;
            // as sets of group references, two IDs in one group count once.
            HashSet<RenderTargetIdGroup>[] fbUsageSets = new HashSet<RenderTargetIdGroup>[nRTRegions];
            HashSet<RenderTargetIdGroup>[] fbProducedSets = new HashSet<RenderTargetIdGroup>[nRTRegions];
            for (int rtloop = 0; rtloop < nRTRegions; rtloop++)
            {
                if (m_stopCalculatingRightNow)
                    return;

                fbUsageSets[rtloop] = new HashSet<RenderTargetIdGroup>();
                foreach (DBCommon.ID dependentId in RTFoundInputTextures[rtloop])
                {
                    // Every ID here was mapped above, so MapId only looks it up and returns its
                    // final group.
                    RenderTargetIdGroup rtg = groupBuilder.MapId(dependentId);
                    // this rtg is a dependent on rt 'rtloop'
                    fbUsageSets[rtloop].Add(rtg);
                }
            }

            for (int rtloop2 = 0; rtloop2 < nRTRegions; rtloop2++)
            {
                if (m_stopCalculatingRightNow)
                    return;

                fbProducedSets[rtloop2] = new HashSet<RenderTargetIdGroup>();
                foreach (DBCommon.ID dependentId in RTFoundOutputTextures[rtloop2])
                {
                    RenderTargetIdGroup rtg = groupBuilder.MapId(dependentId);
                    // this rtg is written by rt 'rtloop2'
                    fbProducedSets[rtloop2].Add(rtg);
                }
            }

            if (m_writer != null)
                groupBuilder.DumpGroups(m_writer);

            // Now that we have groups, we use them to build an RT dependency structure
            m_resultsDependsOnDirect = new HashSet<int>[nRTRegions];
            m_resultsDependsOnAll = new HashSet<int>[nRTRegions];


            for (int rti = 0; rti < nRTRegions; rti++)
            {
                if (m_stopCalculatingRightNow)
                    return;

                m_resultsDependsOnDirect[rti] = new HashSet<int>();
                m_resultsDependsOnAll[rti] = new HashSet<int>();

                // now iterate over every previous RT, seeing if they
                // have overlapping groups
                for (int rtj = 0; rtj < rti; rtj++)
                {
                    // Region rti depends directly on rtj when a group it reads is one rtj writes;
                    // only rtj < rti is tested, so dependencies always point to earlier regions.
                    foreach (RenderTargetIdGroup istream in fbUsageSets[rti])
                    {
                        foreach (RenderTargetIdGroup jws in fbProducedSets[rtj])
                        {
                            if (istream == jws)
                            {
                                // dependency! yeah!
                                m_resultsDependsOnDirect[rti].Add(rtj);
                                m_resultsDependsOnAll[rti].Add(rtj);
                            }
                        }
                    }
                }

                // those are our direct dependencies - now get our transitive close
                foreach (int direct in m_resultsDependsOnDirect[rti])
                {
                    // Each direct dependency has a lower index, so its full row is already
                    // complete and merging it gives the closure. Example: region 1 reads what 0
                    // writes and region 2 reads what 1 writes; Direct[2] = {1}, and All[2] = {1}
                    // plus All[1] = {0}, giving {0, 1}.
                    foreach (int transitive in m_resultsDependsOnAll[direct])
                    {
                        m_resultsDependsOnAll[rti].Add(transitive);
                    }
                }

                if (m_writer != null)
                {
                    string dumpString = string.Format(" RT {0} depends on RTs: ", rti);
                    foreach (int dependent in m_resultsDependsOnDirect[rti])        
                        dumpString += string.Format("{0} ", dependent);

                    m_writer.WriteLine(dumpString);
                }

            }
        }

        /// <summary>
        /// Returns the first region whose ErgStart..ErgEnd range, compared as unsigned values,
        /// contains the erg ID. An erg in no range goes to the last region; with no regions at all
        /// this yields -1, which callers skip.
        /// </summary>
        private int GetErgRT(DBCommon.ID ergId)
        {
            for (int i = 0; i < m_regionsRT.Count; i++)
            {
                Database.Elements.Region reg = m_regionsRT[i];
                if ((uint)reg.ErgStart <= (uint)ergId && (uint)ergId <= (uint)reg.ErgEnd)
                    return i;
            }

            return m_regionsRT.Count - 1; // must be part of final region
        }

    }
}
