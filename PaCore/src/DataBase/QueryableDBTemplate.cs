using System;
using System.Collections.Generic;
using System.Text;
using syvoZa;
using PaCore.Utils;
using PaCore.PaObjectModel;

namespace PaCore.DataBase
{
    /// <summary>
    /// Base for trace databases that answer selection queries. Each query reads source objects,
    /// finds matches in the backing trees and hands each match to the TreeOperation, which decides
    /// whether it is added to or removed from the destination tree. Most queries depend on
    /// detail-object keys being ordered by track (PID8, TID8), then object type, then start time,
    /// so all objects of one track and type sit next to each other.
    /// </summary>
    public abstract class QueryableDBTemplate : IQueryable, IStringHandleAccessor
    {
        #region Required Db Accessors

        internal abstract syvoZa.IList<data_PID_TID> PidTidList { get; }
        internal abstract IDict<key_DB_ID_PARSE, key_DETAIL_OBJECT> ParseIDToDetailKey { get; }
        internal abstract IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> DetailObjectTree { get; }
        internal abstract IBTree<key_RELATION, data_RELATION> RelationTree { get; }
        internal abstract IStringBlock StringBlock { get; }
        internal abstract IBTree<key_PARAMETERS, data_PARAMETERS> ParametersTree { get; }
        internal abstract IBTree<key_PARAMETER_VECTOR, data_PARAMETER_VECTOR> ParameterVectors { get; }
        internal abstract IDict<key_DEBUG_INFO, data_DEBUG_INFO> DebugInformation { get; }
        internal abstract IBTree<key_QUEUE_TASK_STATE_TRANSITION, data_QUEUE_TASK_STATE_TRANSITION> QueueTaskStatesTree { get; }
        internal abstract IDict<key_QUEUE_TASK_STATE_NAMES, data_QUEUE_TASK_STATE_NAMES> QueueTaskStateNamesKey { get; }
        #endregion

        public abstract bool GetTraceInfo(out TraceInfo out_TraceInfo);
        public abstract List<TrackInfo> GetTrackInfo();

        public abstract List<TaskGroupData> GetTaskGroups();

        public abstract List<string> GetNames(HashSet<PaObjectType> in_ObjTypes, HashSet<PaMetaObjectType> in_MetaTypes);
        public abstract void SubsampleQuery(ref SubsampleRow[] inout_NaArray, ref int inout_NaPosition,
                                            double in_StartAfter,
                                            PaObjectType[] in_RequestedTypes,
                                            uint in_TrackId,
                                            double in_TimeStart, double in_TimeEnd, int in_NumPixels);

        public abstract void GetTaskGroups(ref SubsampleRow[] inout_NaArray, ref int inout_NaPosition, double in_TimeStart, double in_TimeEnd);
        public abstract void GetFrames(ref SubsampleRow[] inout_NaArray, ref int inout_NaPosition, double in_TimeStart, double in_TimeEnd);
        public abstract void GetEvents(ref SubsampleRow[] inout_NaArray, ref int inout_NaPosition, double in_TimeStart, double in_TimeEnd);
        public abstract void GetQueueTasks(ref SubsampleRow [] naQueueTasksArray, ref QueueTaskState [] naStateTransitionsArray, ref int naPosition, ref int naStatePosition, uint trackId, double timeStart, double timeEnd);
        public abstract List<uint> GetTrackIds();
        public abstract int GetTrackDepth(uint TrackId);
        public abstract void GetColor(byte pid8, byte tid8, key_STRING_HANDLE sh, out uint fill, out uint text);
        public abstract TimeBase GetTimeBaseByPid(byte pid8);

        #region IQueryable Members

        /// <summary>
        /// Performs a query on SourceDatatree for Id objects.
        /// The query returns objects at an exact "time" described by the Ids.
        /// </summary>
        /// <param name="src_Tree">the SourceDataTree from the DataReference being queried</param>
        /// <param name="dst_Tree">the DestDatatree on whom the operation will be performed</param>
        /// <param name="in_TreeOp">The TreeOperation that will be performed</param>
        /// <param name="in_Ids">The hashed "time" of the objects to be queried</param>
        /// <returns></returns>
        public void IdQuery(IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> src_Tree,
                            IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> dst_Tree,
                            TreeOperation in_TreeOp,
                            List<Id> in_Ids,
                            ref bool Cancelled)
        {
            // Looks up each id in the source tree and applies the tree operation to every hit. Ids
            // that are not privateDbId, or that are not in the source tree, are skipped.
            privateDbId queryDbId;

            key_DETAIL_OBJECT key;
            key = new key_DETAIL_OBJECT();

            data_DETAIL_OBJECT val;
            val = new data_DETAIL_OBJECT();

            key_DB_ID_QUERY id;

            foreach (var id_ in in_Ids)
            {
                // Cancellation is checked before each id, so a cancelled query still keeps the
                // operations already applied.
                if (Cancelled == true)
                {
                    break;
                }

                queryDbId = id_ as privateDbId;
                if (queryDbId != null)
                {
                    id = queryDbId.GetQueryId();
                    if (src_Tree.Get(id, ref key, ref val))
                    {
                        in_TreeOp(dst_Tree, key, val);
                    }
                }
            }
        }

        /// <summary>
        /// Performs a query on SourceDatatree for objects of Type SelectableType
        /// The query returns objects in the given range described by
        /// the Track these objects are on,
        /// StartTime so objects don't START outside of this range,
        /// EndTime so objects to not END out side of this range,
        /// the Top row of the track,
        /// and the Bottom row of the track
        /// </summary>
        /// <param name="src_Tree">the SourceDataTree from the DataReference being queried</param>
        /// <param name="dst_Tree">the DestDatatree on whom the operation will be performed</param>
        /// <param name="in_TreeOp">The TreeOperation that will be performed</param>
        /// <param name="in_SelectableTypes">The PaObjectTypes the user has selected and we will query for</param>
        /// <param name="TrackId">The TrackId of the track to query objects for</param>
        /// <param name="StartTime">The earliest time an object we find can START</param>
        /// <param name="EndTime">The latest time an object we find can END</param>
        /// <param name="MinDepth">The shallowest bottom row of an object we find</param>
        /// <param name="MaxDepth">The deepest bottom row of an object we find</param>
        /// <returns></returns>
        public void RangeQuery(IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> src_Tree,
                               IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> dst_Tree,
                               TreeOperation in_TreeOp,
                               HashSet<PaObjectType> in_SelectableTypes,
                               uint TrackId,
                               ulong StartTime, ulong EndTime,
                               int MinDepth, int MaxDepth,
                               ref bool Canceled)
        {
            key_DETAIL_OBJECT iter_key = new key_DETAIL_OBJECT();
            data_DETAIL_OBJECT iter_val = new data_DETAIL_OBJECT();

            key_DETAIL_OBJECT key;
            key = new key_DETAIL_OBJECT();

            // The track id is split into the process and thread bytes that lead every
            // detail-object key.
            dbUtils.GetPidTidofTrackId(TrackId, out key.PID8, out key.TID8);

            ITreeIterator<key_DETAIL_OBJECT, data_DETAIL_OBJECT> it;
            bool exact;
            foreach (PaObjectType type in in_SelectableTypes)
            {
                key.OBJECT_TYPE = (byte)dbTypeConverter.PaType2DbType(type);
                switch (type)
                {                //go to the beginning of the first object that could extend into our range
                    case PaObjectType.TaskGroup:
                    case PaObjectType.QueueTask:
                    case PaObjectType.Frame:
                    case PaObjectType.Event:
                        // Task groups, queue tasks, frames and events can start long before the
                        // range and still reach into it, so their forward scan begins at time zero
                        // on this track and type, and the end-time test below filters out those
                        // that ended too early.
                        key.START_TIME = 0ul;
                        break;
                    default:
                        key.START_TIME = StartTime;
                        break;
                }

                //go to the beginning of the first object that could extend into our range
                if (type == PaObjectType.Task)
                {
                    it = src_Tree.GetIterator(key, out exact);
                    // An exact hit is an object starting exactly at StartTime; step back past it
                    // so it is handled once, by the forward pass below.
                    if (exact) { it.MovePrev(); }

                    while (!Canceled && it.GetCurrentMovePrev(out iter_key, out iter_val))
                    {
                        if (TrackOrTypeMismatch(iter_key, key))
                        {
                            break;
                        }
                        if (iter_val.END_TIME >= StartTime)
                        {
                            if (iter_key.SUBTASK_DEPTH >= MinDepth && iter_key.SUBTASK_DEPTH <= MaxDepth)
                            {
                                in_TreeOp(dst_Tree, iter_key, iter_val);
                            }
                        }
                        else if (iter_key.SUBTASK_DEPTH <= MinDepth) //If greater than MinDepth then we should check more objects.
                        {
                            //we have gone beyond something that extended to our range!
                            break;
                        }
                    }
                }

                it = src_Tree.GetIterator(key, out exact);
                // When there is no exact hit the iterator sits on the nearest key below the search
                // key, so one step forward lands on the first key at or after it.
                if (!exact) { it.MoveNext(); }

                if (type == PaObjectType.Task || type == PaObjectType.Marker)
                {
                    while (!Canceled && it.GetCurrentMoveNext(ref iter_key, ref iter_val))
                    {
                        //break if we've left the track or type, or passed the end.
                        if (TrackOrTypeMismatch(iter_key, key) || iter_key.START_TIME > EndTime)
                        {
                            break;
                        }

                        if (iter_key.SUBTASK_DEPTH >= MinDepth && iter_key.SUBTASK_DEPTH <= MaxDepth)
                        {
                            in_TreeOp(dst_Tree, iter_key, iter_val);
                        }
                    }
                }
                else
                {
                    // Other types may have started before the range, so an object is taken only if
                    // it is still running at StartTime.
                    while (!Canceled && it.GetCurrentMoveNext(ref iter_key, ref iter_val))
                    {
                        //break if we've passed the end.
                        if (TrackOrTypeMismatch(iter_key, key) || iter_key.START_TIME > EndTime)
                        {
                            break;
                        }

                        if (iter_key.SUBTASK_DEPTH >= MinDepth && iter_key.SUBTASK_DEPTH <= MaxDepth)
                        {
                            if (iter_val.END_TIME >= StartTime)
                            {
                                in_TreeOp(dst_Tree, iter_key, iter_val);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Performs a query on SourceDatatree for objects of Type SelectableType
        /// The query returns objects that are fully contained in the given range described by
        /// the Track these objects are on,
        /// StartTime so objects don't START outside of this range,
        /// EndTime so objects to not END out side of this range,
        /// the Top row of the track,
        /// and the Bottom row of the track
        /// </summary>
        /// <param name="src_Tree">the SourceDataTree from the DataReference being queried</param>
        /// <param name="dst_Tree">the DestDatatree on whom the operation will be performed</param>
        /// <param name="in_TreeOp">The TreeOperation that will be performed</param>
        /// <param name="in_SelectableTypes">The PaObjectTypes the user has selected and we will query for</param>
        /// <param name="TrackId">The TrackId of the track to query objects for</param>
        /// <param name="StartTime">The earliest time an object we find can START</param>
        /// <param name="EndTime">The latest time an object we find can END</param>
        /// <param name="MinDepth">The shallowest bottom row of an object we find</param>
        /// <param name="MaxDepth">The deepest bottom row of an object we find</param>
        /// <returns></returns>
        public void RangeQueryFullyInclusive(IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> src_Tree, IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> dst_Tree,
                              TreeOperation in_TreeOp, HashSet<PaObjectType> in_SelectableTypes, uint TrackId,
                              ulong StartTime, ulong EndTime,
                              int MinDepth, int MaxDepth,
                              ref bool Canceled)
        {
            key_DETAIL_OBJECT iter_key = new key_DETAIL_OBJECT();
            data_DETAIL_OBJECT iter_val = new data_DETAIL_OBJECT();

            key_DETAIL_OBJECT key;
            key = new key_DETAIL_OBJECT();

            dbUtils.GetPidTidofTrackId(TrackId, out key.PID8, out key.TID8);
            ITreeIterator<key_DETAIL_OBJECT, data_DETAIL_OBJECT> it;
            bool exact;
            foreach (PaObjectType type in in_SelectableTypes)
            {
                key.OBJECT_TYPE = dbTypeConverter.PaType2DbType(type);
                key.START_TIME = StartTime;

                //go to the first object that starts in our range
                it = src_Tree.GetIterator(key, out exact);
                // As in RangeQuery, a non-exact lookup leaves the iterator on the key before
                // StartTime, so step onto the first key at or after it.
                if (!exact) { it.MoveNext(); }

                while (!Canceled && it.GetCurrentMoveNext(ref iter_key, ref iter_val))
                {
                    //break if we've passed the end.
                    if (TrackOrTypeMismatch(iter_key, key) || iter_key.START_TIME > EndTime)
                    {
                        break;
                    }
                    // Fully inclusive: the start is already at or after StartTime and at or before
                    // EndTime from the iterator position and the break above, and this test also
                    // requires the end to be at or before EndTime. For a range of 100 to 200, an
                    // object from 150 to 180 is kept and one from 150 to 250 is not.
                    if (iter_val.END_TIME <= EndTime && iter_key.SUBTASK_DEPTH >= MinDepth && iter_key.SUBTASK_DEPTH <= MaxDepth)
                    {
                        in_TreeOp(dst_Tree, iter_key, iter_val);
                    }
                }
            }
        }


        /// <summary>
        /// Returns true if the passed in objectKey does not 
        /// match the search Track or does not match the Search TYPE.
        /// </summary>
        /// <param name="objectKey">The key of the DetailObject data</param>
        /// <param name="searchKey">The key that defines the Track and Type that
        /// we want to query</param>
        /// <returns>true if object key does not match track or type</returns>
        private bool TrackOrTypeMismatch(key_DETAIL_OBJECT objectKey, key_DETAIL_OBJECT searchKey)
        {
            // The range and relation walks depend on this test to notice that the iterator has
            // left the contiguous run of keys for one track and type.
            return objectKey.OBJECT_TYPE != searchKey.OBJECT_TYPE ||
                    (objectKey.PID8 != searchKey.PID8 ||
                    objectKey.TID8 != searchKey.TID8);
        }

        /// <summary>
        /// Performs a query on SourceDatatree.
        /// The query returns objects that have a parent child relationship with
        /// the passed in source objects.
        /// </summary>
        /// <param name="src_Tree">The SourceDataTree from the DataReference being queried</param>
        /// <param name="dst_Tree">The DestDatatree on whom the operation will be performed</param>
        /// <param name="in_TreeOp">The TreeOperation that will be performed</param>
        /// <param name="in_SelectableTypes">The PaObjectTypes the user has selected and we will query for</param>
        /// <param name="in_RelationType">The specific RelationType we are looking for. Or for All.</param>
        /// <returns></returns>
        public void RelationQuery(IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> src_Tree, IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> dst_Tree,
                                  TreeOperation in_TreeOp, HashSet<PaObjectType> in_SelectableTypes, RelationType in_RelationType,
                                  ref bool Cancelled)
        {
            #region local variables
            //create a HashSet so we can find out what types the user has selected for queryin
            var hashSelectableTypes = new HashSet<byte>();
            //take the incoming selectable types and store them in the set
            foreach (PaObjectType type in in_SelectableTypes) hashSelectableTypes.Add((byte)dbTypeConverter.PaType2DbType(type));

            //set up an output, so we will have something to send our treeOperation
            var detailKey_Source = new key_DETAIL_OBJECT();
            var detailVal_Source = new data_DETAIL_OBJECT();

            //create a key and value for the RelationTree so we can find out what's related
            var relationKey_RelationTree = new key_RELATION();
            var relationVal_RelationTree = new data_RELATION();

            //set up the tree we will iterate
            var bTree_Source = src_Tree;
            //create the iterator
            var iterTree_Source = bTree_Source.GetIterator();

            //I only create a detail object key and value here
            //so that we don't unnecessarily create new variables
            //every time we make an assignment.
            //Only ParseIDToDetailKey.Get() sets these values
            var detailKey_ParseIDToDetailKey = new key_DETAIL_OBJECT();
            var detailVal_ParseIDToDetailKey = new data_DETAIL_OBJECT();
            #endregion

            #region Find ancestor relations...
            while (!Cancelled && iterTree_Source.GetCurrentMoveNext(ref detailKey_Source, ref detailVal_Source))
            {
                // The body runs once for the starting value of this counter and once more after
                // the post-decrement, so each source object's relations are walked twice.
                byte tryRelationCount = 1;
                do
                {
                    //go to the parent of the source that is currently passed out
                    relationKey_RelationTree.LHS_PARSE_ID = detailVal_Source.PARSE_ID;
                    //defining the RHS as 0 will insure it goes to the first entry that could be able to be parent of LHS
                    relationKey_RelationTree.RHS_PARSE_ID = new key_DB_ID_PARSE();

                    //this will be a boolean returned as false, we are not using it.
                    bool returnedBool_RelationTree = false;
                    //create the iterator.
                    var iterTree_Relation = RelationTree.GetIterator(relationKey_RelationTree, out returnedBool_RelationTree);
                    //since we can't guarantee that the iterator will have the closest parent first
                    //we will have to go and find the closest parent to compare all the parents to.
                    iterTree_Relation.GetNextMoveNext(ref relationKey_RelationTree, ref relationVal_RelationTree);
                    //iterate relations until we get all the parents
                    while (!Cancelled && relationKey_RelationTree.LHS_PARSE_ID == detailVal_Source.PARSE_ID)
                    {
                        //if the type of relation is the type the user wants, and
                        if (in_RelationType == RelationType.All ||
                            (byte)in_RelationType == relationVal_RelationTree.RELATION_TYPE)
                        {
                            //We can get the DetailObjectKey by passing the rhs into the ParseIdtoDetailKey tree
                            //and can get the DetailObjectValue by passing that DetailObjectKey into the DetailObjectTree
                            if (ParseIDToDetailKey.Get(relationKey_RelationTree.RHS_PARSE_ID, out detailKey_ParseIDToDetailKey) &&
                                DetailObjectTree.Get(detailKey_ParseIDToDetailKey, out detailVal_ParseIDToDetailKey))
                            {
                                //We can check that the PaObjectType of the found parent DetailObject is
                                //in the selected types. If so, start the treeOperation.
                                if (hashSelectableTypes.Contains(detailKey_ParseIDToDetailKey.OBJECT_TYPE))
                                {
                                    in_TreeOp(dst_Tree, detailKey_ParseIDToDetailKey, detailVal_ParseIDToDetailKey);
                                }
                            }
                        }

                        iterTree_Relation.GetNextMoveNext(ref relationKey_RelationTree, ref relationVal_RelationTree);
                    }

                    if (Cancelled == true)
                    {
                        break;
                    }
                } while (tryRelationCount-- > 0);
            }

            #endregion
        }

        /// <summary>
        /// Performs a query on SourceDatatree.
        /// The query returns objects that have a parent child relationship with
        /// the passed in id.
        /// </summary>
        /// <param name="dst_Tree">The DestDatatree on whom the operation will be performed</param>
        /// <param name="in_TreeOp">The TreeOperation that will be performed</param>
        /// <param name="in_SelectableTypes">The PaObjectTypes the user has selected and we will query for</param>
        /// <param name="in_Id">The Id of the object whose children or parents we want.</param>
        /// <param name="in_RelationType">The specific RelationType we are looking for. Or for All.</param>
        /// <returns></returns>
        public void RelationQuery(IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> dst_Tree,
                                  TreeOperation in_TreeOp, HashSet<PaObjectType> in_SelectableTypes, 
                                  Id in_Id, RelationType in_RelationType, ref bool Cancelled)
        {
            //create the hashset so we can find out what types the user has selected for querying
            var hashSelectableTypes = new HashSet<byte>();
            //take the incoming selectable types and store them in the set
            foreach (PaObjectType type in in_SelectableTypes) hashSelectableTypes.Add((byte)dbTypeConverter.PaType2DbType(type));

            //set up a detailKey and detailValue
            var detailKey_Source = new key_DETAIL_OBJECT();
            var detailVal_Source = new data_DETAIL_OBJECT();

            //create a key and value for the RelationTree so we can find out what's related
            var relationKey_RelationTree = new key_RELATION();
            var relationVal_RelationTree = new data_RELATION();

            //I only create a detail object key and value here
            //so that we don't unnecessarily create new variables
            //every time we make an assignment.
            //Only ParseIDToDetailKey.Get() sets these values
            var detailKey_ParseIDToDetailKey = new key_DETAIL_OBJECT();
            var detailVal_ParseIDToDetailKey = new data_DETAIL_OBJECT();
            #region Find ancestor relations...
            byte tryRelationCount = 1;
            // A null id, or an id that is not a privateDbId, yields no results.
            if (in_Id == null) return;
            var x = in_Id as privateDbId;
            if (x == null)
                return;

            do
            {
                key_DB_ID_QUERY detailObjectKey;
                detailObjectKey = x.GetQueryId();

                // Only ids that name a detail object have relations here. For any other id the
                // loop ends without calling the tree operation.
                if (x.bIsDetailObject)
                {
                    // The object is read from the full tree, not from a source tree, so its
                    // relations are found even when it is outside the current selection.
                    DetailObjectTree.Get(detailObjectKey, ref detailKey_Source, ref detailVal_Source);
                    //go to the parent of the source that is currently passed out
                    var parentKey = detailVal_Source.PARSE_ID;
                    relationKey_RelationTree.LHS_PARSE_ID = parentKey;
                    //defining the RHS as 0 will insure it goes to the first entry that could be able to be parent of LHS
                    relationKey_RelationTree.RHS_PARSE_ID = new key_DB_ID_PARSE();

                    //this will be a boolean returned as false, we are not using it.
                    bool returnedBool_RelationTree = false;
                    //create the iterator.
                    var iterTree_Relation = RelationTree.GetIterator(relationKey_RelationTree, out returnedBool_RelationTree);
                    //since we can't guarantee that the iterator will have the closest parent first
                    //we will have to go and find the closest parent to compare all the parents to.
                    iterTree_Relation.GetNextMoveNext(ref relationKey_RelationTree, ref relationVal_RelationTree);
                    //iterate relations until we get all the parents
                    while (!Cancelled && relationKey_RelationTree.LHS_PARSE_ID == parentKey)
                    {
                        //if the type of relation is the type the user wants, and
                        if (in_RelationType == RelationType.All ||
                            (byte)in_RelationType == relationVal_RelationTree.RELATION_TYPE)
                        {
                            //We can get the DetailObjectKey by passing the rhs into the ParseIdtoDetailKey tree
                            //and can get the DetailObjectValue by passing that DetailObjectKey into the DetailObjectTree
                            if (ParseIDToDetailKey.Get(relationKey_RelationTree.RHS_PARSE_ID, out detailKey_ParseIDToDetailKey) &&
                                DetailObjectTree.Get(detailKey_ParseIDToDetailKey, out detailVal_ParseIDToDetailKey))
                            {
                                //We can check that the PaObjectType of the found parent DetailObject is
                                //in the selected types. If so, start the treeOperation.
                                if (hashSelectableTypes.Contains(detailKey_ParseIDToDetailKey.OBJECT_TYPE))
                                {
                                    in_TreeOp(dst_Tree, detailKey_ParseIDToDetailKey, detailVal_ParseIDToDetailKey);
                                }
                            }
                        }

                        iterTree_Relation.GetNextMoveNext(ref relationKey_RelationTree, ref relationVal_RelationTree);
                    }


                }

                if (Cancelled == true)
                {
                    break;
                }
                
            } while (tryRelationCount-- > 0);
            #endregion
        }

        /// <summary>
        /// Performs a query on SourceDatatree to find objects that are tasks and
        /// are supertasks to the tasks passed in
        /// </summary>
        /// <param name="src_Tree">The tree with all the objects we currently have in our date range</param>
        /// <param name="dst_Tree">The tree of objects for the gui to show</param>
        /// <param name="in_TreeOp">The operation that places the objects in our query into the dst_Tree</param>
        public void SupertaskQuery(IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> src_Tree, IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> dst_Tree,
                            TreeOperation in_TreeOp, ref bool Cancelled)
        {
            //assign the task type
            byte taskType = (byte)dbTypeConverter.PaType2DbType(PaObjectType.Task);
            //the key_val pair of object we're currently looking at
            key_DETAIL_OBJECT iter_key = new key_DETAIL_OBJECT();
            data_DETAIL_OBJECT iter_val = new data_DETAIL_OBJECT();
            //create the iterator over the tree
            ITreeIterator<key_DETAIL_OBJECT, data_DETAIL_OBJECT> it = src_Tree.GetIterator();

            //for Every object in the current data range
            while (!Cancelled && it.GetCurrentMoveNext(ref iter_key, ref iter_val))
            {
                //if the object in question is a task
                if (iter_key.OBJECT_TYPE == taskType)
                {   //create an iterator over the dst_tree
                    bool Exact;
                    ITreeIterator<key_DETAIL_OBJECT, data_DETAIL_OBJECT> dstIt = DetailObjectTree.GetIterator(iter_key, out Exact);
                    // The task is looked up in the full object tree, because its supertasks may
                    // lie outside the source tree. Without an exact hit there is nothing to walk
                    // back from.
                    if (Exact)
                    {
                        //move the iterator to the object right before
                        //the task object we found in our gui range
                        dstIt.MovePrev();
                        //value which doesn't need to be populated
                        key_DETAIL_OBJECT foundKey;
                        //value that we get back that tells us the wall time
                        data_DETAIL_OBJECT foundVal;
                        //while we can keep going
                        //depth of the nearest ancestor found so far
                        int ancestorDepth = iter_key.SUBTASK_DEPTH;
                        while (!Cancelled && ancestorDepth > 0 && dstIt.GetCurrentMovePrev(out foundKey, out foundVal))
                        {
                            //if this is not the object type we wanted
                            //or if it's not the same track
                            //we're done looking for supertasks
                            //(this search happens on start-time only sorted stacks to a maximum stack depth of 255)
                            if (foundKey.OBJECT_TYPE != taskType ||
                                foundKey.PID8 != iter_key.PID8 ||
                                foundKey.TID8 != iter_key.TID8)
                            {
                                break;
                            }

                            //only a task shallower than the nearest ancestor so far is the next ancestor
                            if (foundKey.SUBTASK_DEPTH < ancestorDepth)
                            {
                                //put it in the new tree so the GUI can show it.
                                in_TreeOp(dst_Tree, foundKey, foundVal);
                                ancestorDepth = foundKey.SUBTASK_DEPTH;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Performs a query on SourceDatatree to find objects that are tasks and
        /// are subtasks to the tasks passed in
        /// </summary>
        /// <param name="src_Tree">The tree with all the objects we currently have in our date range</param>
        /// <param name="dst_Tree">The tree of objects for the gui to show</param>
        /// <param name="in_TreeOp">The operation that places the objects in our query into the dst_Tree</param>
        public void SubtaskQuery(IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> src_Tree,
                          IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> dst_Tree,
                          TreeOperation in_TreeOp, ref bool Cancelled)
        {
            var taskType = (byte)dbTypeConverter.PaType2DbType(PaObjectType.Task);
            var iter_key = new key_DETAIL_OBJECT();
            var iter_val = new data_DETAIL_OBJECT();
            var it = src_Tree.GetIterator();
            while (!Cancelled && it.GetCurrentMoveNext(ref iter_key, ref iter_val))
            {
                if (iter_key.OBJECT_TYPE == taskType)
                {
                    bool Exact;
                    ITreeIterator<key_DETAIL_OBJECT, data_DETAIL_OBJECT> dstIt = DetailObjectTree.GetIterator(iter_key, out Exact);
                    if (Exact)
                    {
                        // Step past the task itself; the tasks that follow in start order on the
                        // same track and type and have greater depth are its subtasks.
                        dstIt.MoveNext();
                        var foundKey = new key_DETAIL_OBJECT();
                        var foundVal = new data_DETAIL_OBJECT();

                        while (!Cancelled && dstIt.GetCurrentMoveNext(ref foundKey, ref foundVal))
                        {
                            if (foundKey.OBJECT_TYPE != taskType ||
                                foundKey.TID8 != iter_key.TID8 ||
                                foundKey.PID8 != iter_key.PID8 ||
                                foundKey.SUBTASK_DEPTH <= iter_key.SUBTASK_DEPTH)
                            {
                                break;
                            }
                            in_TreeOp(dst_Tree, foundKey, foundVal);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Performs a query on SourceDatatree to find objects of the Types in
        /// SelectableTypes
        /// </summary>
        /// <param name="src_Tree">The tree with all the objects we currently have in our date range</param>
        /// <param name="dst_Tree">The tree of objects for the gui to show</param>
        /// <param name="in_TreeOp">The operation that places the objects in our query into the dst_Tree</param>
        /// <param name="in_SelectableTypes">The set of types the user has chosen to query for</param>
        public void TypeQuery(IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> src_Tree, IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> dst_Tree,
                              TreeOperation in_TreeOp, HashSet<PaObjectType> in_SelectableTypes, ref bool Cancelled)
        {
            var selTypes = new HashSet<byte>();
            foreach (var t in in_SelectableTypes)
            {
                selTypes.Add((byte)dbTypeConverter.PaType2DbType(t));
            }

            var iter_key = new key_DETAIL_OBJECT();
            var iter_val = new data_DETAIL_OBJECT();
            var it = src_Tree.GetIterator();
            while (!Cancelled && it.GetCurrentMoveNext(ref iter_key, ref iter_val))
            {
                if (selTypes.Contains(iter_key.OBJECT_TYPE))
                {
                    in_TreeOp(dst_Tree, iter_key, iter_val);
                }
            }
        }

        /// <summary>
        /// Performs a query on SourceDatatree to find objects of the name 
        /// </summary>
        /// <param name="src_Tree">The tree with all the objects we currently have in our date range</param>
        /// <param name="dst_Tree">The tree of objects for the gui to show</param>
        /// <param name="in_TreeOp">The operation that places the objects in our query into the dst_Tree</param>
        /// <param name="in_SelectableTypes">The set of types the user has chosen to query for</param>
        /// <param name="in_Name">The name of all the objects we want to find</param>
        public void NameQuery(IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> src_Tree, IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> dst_Tree,
                              TreeOperation in_TreeOp, HashSet<PaObjectType> in_SelectableTypes, string in_Name, bool in_IgnoreSubtasks, 
                              ref bool in_rCancelled)
        {
            var sh = FindStringHandle(in_Name);
            // A name not present in the string store cannot match any object, so the query reports
            // nothing.
            if (sh == null) { return; }
            var shPrivate = sh.GetInternalHandle();

            var selTypes = new HashSet<byte>();
            foreach (var t in in_SelectableTypes)
            {
                selTypes.Add((byte)dbTypeConverter.PaType2DbType(t));
            }
            key_DETAIL_OBJECT iter_key = new key_DETAIL_OBJECT();

            data_DETAIL_OBJECT iter_val = new data_DETAIL_OBJECT();
            {
                byte taskType = (byte)dbTypeConverter.PaType2DbType(PaObjectType.Task);
                var it = src_Tree.GetIterator();
                while (!in_rCancelled && it.GetCurrentMoveNext(ref iter_key, ref iter_val))
                {
                    // With in_IgnoreSubtasks set, only tasks at depth zero are considered; objects
                    // of other types are always considered.
                    if (in_IgnoreSubtasks == false ||
                        iter_key.OBJECT_TYPE != taskType ||
                        iter_key.SUBTASK_DEPTH <= 0)
                    {
                        if (iter_val.NAME == shPrivate &&
                            selTypes.Contains(iter_key.OBJECT_TYPE))
                        {
                            in_TreeOp(dst_Tree, iter_key, iter_val);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Performs a query on SourceDatatree to find objects of the name 
        /// at the depth of the task name stack in a contiguous set and each respectively
        /// on top of the previous.
        /// </summary>
        /// <param name="src_Tree">The tree with all the objects we currently have in our date range</param>
        /// <param name="dst_Tree">The tree of objects for the gui to show</param>
        /// <param name="in_TreeOp">The operation that places the objects in our query into the dst_Tree</param>
        /// <param name="in_SelectableType">The set of types the user has chosen to query for</param>
        /// <param name="in_NameStack">In bottom to top order, the stack of names that must be found for this to
        /// be considered a hit</param>
        public void NameStackQuery(
            IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> src_Tree,
            IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> dst_Tree,
            TreeOperation in_TreeOp,
            HashSet<PaObjectType> in_SelectableType,
            List<string> in_NameStack,
            ref bool Cancelled)
        {
            key_DETAIL_OBJECT iter_key = new key_DETAIL_OBJECT();
            data_DETAIL_OBJECT iter_val = new data_DETAIL_OBJECT();

            var stackOfShs = new List<key_STRING_HANDLE>();
            foreach (var name in in_NameStack)
            {
                var sh = FindStringHandle(name);
                // If any name in the stack is not in the string store, no object can match the
                // whole stack, so nothing is reported.
                if (sh == null)
                {
                    return;
                }
                stackOfShs.Add(sh.GetInternalHandle());
            }

            double checkTime = 0;
            var currentStack = new Stack<KeyValuePair<key_DETAIL_OBJECT, data_DETAIL_OBJECT>>();
            var it = src_Tree.GetIterator();

            var selTypes = new HashSet<byte>();
            foreach (var t in in_SelectableType)
            {
                selTypes.Add((byte)dbTypeConverter.PaType2DbType(t));
            }

            byte curTrackPid = 0;
            byte curTrackTid = 0;
            while (!Cancelled && it.GetCurrentMoveNext(ref iter_key, ref iter_val))
            {
                //pull objects off the stack if they can't still be beinng processed 
                while (currentStack.Count > 0 &&
                       iter_key.START_TIME >= currentStack.Peek().Value.END_TIME)
                {
                    currentStack.Pop();
                }

                //if the object is of a type we're interested in
                if (selTypes.Contains(iter_key.OBJECT_TYPE))
                {
                    // Moving to another track resets the nesting state, because start times and
                    // depths from one track say nothing about another.
                    if (iter_key.PID8 != curTrackPid || iter_key.TID8 != curTrackTid)
                    {
                        checkTime = 0;
                        if (currentStack.Count > 0) { currentStack.Clear(); }
                    }
                    //if the name is the correct name for the level of the stack
                    if (iter_val.NAME == stackOfShs[currentStack.Count] &&
                        (currentStack.Count > 0 || iter_key.START_TIME >= checkTime)
                    )
                    {
                        //put the object on the stack
                        currentStack.Push(new KeyValuePair<key_DETAIL_OBJECT, data_DETAIL_OBJECT>(iter_key, iter_val));
                        //if we're about to check the last object
                        if (currentStack.Count == in_NameStack.Count)
                        {   //and the start time is valid
                            //invoke the tree operation on the last object (the one we're looking for)
                            in_TreeOp(dst_Tree, iter_key, iter_val);
                            //pop it off the stack
                            currentStack.Pop();
                        }
                    }
                    curTrackPid = iter_key.PID8;
                    curTrackTid = iter_key.TID8;
                    // checkTime holds the latest end time of any selected object on this track,
                    // for the anchoring test above.
                    checkTime = Math.Max(checkTime, iter_val.END_TIME);
                }
                else
                {
                    // An object of an unselected type breaks the run of nesting, so any partial
                    // match is dropped.
                    currentStack.Clear();
                }
            }
        }

        /// <summary>
        /// Performs a query on SourceDatatree to find the next object of the name given in_Name.
        /// Iff ignore subtasks is true ignore tasks with subtask depth > 0.
        /// </summary>
        /// <param name="reference_Tree">The tree holding the previously found object</param>
        /// <param name="dst_Tree">The tree of objects for the gui to show</param>
        /// <param name="in_TreeOp">The operation that places the objects in our query into the dst_Tree</param>
        /// <param name="in_SelectableTypes">The set of types the user has chosen to query for</param>
        /// <param name="in_Name">The name of all the objects we want to find</param>
        /// <param name="in_PreviousID">The previously found object; the search starts at its start time</param>
        public void FindNextQuery(IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> reference_Tree,
            IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> dst_Tree,
            TreeOperation in_TreeOp, HashSet<PaObjectType> in_SelectableTypes, string in_Name,
            Id in_PreviousID,
            bool in_IgnoreSubtasks, ref bool in_rCancelled)
        {
            key_DETAIL_OBJECT iter_key = new key_DETAIL_OBJECT();
            data_DETAIL_OBJECT iter_val = new data_DETAIL_OBJECT();

            var sh = FindStringHandle(in_Name);
            if (sh == null) { return; }
            var shPrivate = sh.GetInternalHandle();
            bool bFoundAnswer = false;

            //internal structure we're going to use to keep track of
            //found answers across the tracks.
            FindNextHelper foundAnswer = new FindNextHelper();
            //our value that we pass back out
            var valOfAnswer = new data_DETAIL_OBJECT();

            //query our oldID to our detail obj key
            var queryId = in_PreviousID as privateDbId;
            //we require this value to invoke startAfter ourselves.
            var prevKey = new key_DETAIL_OBJECT();
            var val = new data_DETAIL_OBJECT();
            key_DB_ID_QUERY id;
            if (queryId != null &&
                reference_Tree != null)
            {
                id = queryId.GetQueryId();
                reference_Tree.Get(id, ref prevKey, ref val);
            }

            byte taskType = (byte)dbTypeConverter.PaType2DbType(PaObjectType.Task);
            var key = new key_DETAIL_OBJECT();
            // The search begins at the start time of the previous hit on every track. If no
            // previous object is given or found, prevKey keeps its initial value and each track is
            // searched from the beginning of that type.
            key.START_TIME = prevKey.START_TIME;
            data_PID_TID pidTidData;

            //for every track
            for (uint i = 0; i < PidTidList.Count; i++)
            {
                PidTidList.Get(i, out pidTidData);

                key.PID8 = (byte)pidTidData.TRACKGROUP_ID8;
                key.TID8 = (byte)pidTidData.TRACK_ID8;

                //for every selected type
                foreach (PaObjectType type in in_SelectableTypes)
                {
                    key.OBJECT_TYPE = (byte)dbTypeConverter.PaType2DbType(type);
                    //begin at the first key at or after the one we're looking for
                    bool outExact;
                    var it = DetailObjectTree.GetIterator(key, out outExact);
                    // If the lookup lands on no valid key, step forward and let the track and type
                    // test below reject whatever comes next.
                    if (it.Valid == false)
                    {  //we're probably just missing the track this type, so let's just start at the next one
                        it.MoveNext();
                    }
                    else if (outExact == false)
                    {   //not an exact hit, so step onto the next key
                        it.MoveNext();
                    }

                    //loop on the iterator
                    while (in_rCancelled == false && it.GetCurrentMoveNext(ref iter_key, ref iter_val))
                    {
                        if (iter_key.PID8 != key.PID8 ||
                            iter_key.TID8 != key.TID8 ||
                            iter_key.OBJECT_TYPE != key.OBJECT_TYPE)
                        {   //we've left the track or the type we're doing
                            break;
                        }
                        //If we are looking for tasks and ignoring subtasks, skip subtasks
                        if (in_IgnoreSubtasks &&
                            iter_key.OBJECT_TYPE == taskType &&
                            iter_key.SUBTASK_DEPTH > 0)
                        {
                            continue;
                        }
                        // Keys before the previous hit's start time are skipped, so the result is
                        // never earlier than the object the search continues from.
                        if (iter_key.START_TIME < key.START_TIME)
                        {
                            continue;
                        }
                        if (iter_val.NAME != shPrivate ||//we're not the right name
                            iter_key.CompareTo(prevKey) == 0) //or i am the previous key
                        {   //then keep looking
                            continue;
                        }

                        //get a double value that is sort-able across different tracks
                        var foundTime = GetTimeBaseByPid(iter_key.PID8);
                        FindNextHelper currentAnswer;
                        currentAnswer.StartTime = TimeDomainConverter.ClocksToDefaultDomain(iter_key.START_TIME, foundTime);
                        currentAnswer.DetailKey = iter_key;

                        //if the answer we're on is actually later than the one we've found...
                        if (bFoundAnswer &&
                            currentAnswer.CompareTo(foundAnswer) >= 0)
                        {
                            // This is the first match on this track and type, and everything after
                            // it starts later, so if it does not beat the best answer so far
                            // nothing later on this run will either.
                            break;
                        }
                        //otherwise this is our earliest so far, let's keep this one...
                        foundAnswer = currentAnswer;
                        valOfAnswer = iter_val;
                        bFoundAnswer = true;
                        // The first match on this track and type is its earliest, so the rest of
                        // the run does not need to be read.
                        break;
                    }
                }
            }

            if (bFoundAnswer)
            {
                // At most one object is reported: the earliest next match across all tracks and
                // selected types.
                in_TreeOp(dst_Tree, foundAnswer.DetailKey, valOfAnswer);
            }
        }

        /// <summary>
        /// Only a privateDbId can be found. Any other id type, or a null id, returns false.
        /// </summary>
        public bool ContainsObject(IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> src_Tree, Id in_Id)
        {
            //'heirarchy' isn't accepted to get the singular object
            var x = in_Id as privateDbId;
            if (x != null)
            {
                data_DETAIL_OBJECT val;
                if (src_Tree.Get(x.DetailObjectKey, out val))
                    return true;
            }
            return false;
        }
        #endregion
        /// <summary>
        /// All queryable implementations will need these data structures:
        /// DetailObjectTree
        /// PidTidList
        /// ParseIDToDetailKey
        /// QueryIDToDetailKey
        /// </summary>
        public IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> GetSelectableDetailObjectTree()
        {
            // Queries treat this tree as the full set of objects, as opposed to the source trees,
            // which hold only the current selection.
            return DetailObjectTree;
        }
        /// <summary>
        /// Put this item in the tree.
        /// </summary>
        public void AddToTree(IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> tree, key_DETAIL_OBJECT key, data_DETAIL_OBJECT value)
        {
            tree.Put(key, value);
        }
        /// <summary>
        /// Take this item out of the tree.
        /// </summary>
        public void RemoveFromTree(IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> tree, key_DETAIL_OBJECT key, data_DETAIL_OBJECT value)
        {
            // Deletion is by key only; the value argument is not used.
            tree.Delete(key);
        }
        /// <summary>
        /// If the item in play is a taskgroup, recursively look up its children.
        /// then add it to the tree
        /// </summary>
        public void AddToTreeWithTaskGroupReflection(IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> tree, key_DETAIL_OBJECT key, data_DETAIL_OBJECT value)
        {
            AddToTreeWithTaskGroupReflection(tree, key, value, new HashSet<key_DB_ID_PARSE>());
        }

        private void AddToTreeWithTaskGroupReflection(IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> tree,
                                                      key_DETAIL_OBJECT key, data_DETAIL_OBJECT value,
                                                      HashSet<key_DB_ID_PARSE> ancestorParseIDs)
        {
            // A task group is expanded before it is added: each child task group reached through a
            // RelTaskGroupTaskGroup relation is added recursively first, and the group itself is
            // put last.
            if (key.OBJECT_TYPE == dbTypeConverter.PaType2DbType(PaObjectType.TaskGroup))
            {//find all the children of this taskgroup, and do this same function to each one of them

                key_RELATION relationKey = new key_RELATION();
                relationKey.LHS_PARSE_ID = value.PARSE_ID;
                relationKey.RHS_PARSE_ID = new key_DB_ID_PARSE();

                data_RELATION relationValue = new data_RELATION();
                bool unusedExact;
                var rel_it = RelationTree.GetIterator(relationKey, out unusedExact);
                rel_it.GetNextMoveNext(ref relationKey, ref relationValue);

                //if we find ancestorParseIDs.Contains, then we are probably double adding.
                //Only unlikely scenario resulting from this would add all children, then
                //not because TaskGroup didn't yet exist.
                if (ancestorParseIDs.Contains(value.PARSE_ID))
                {
                    return;
                }
                else
                {
                    ancestorParseIDs.Add(value.PARSE_ID);
                }

                // All relations of one task group are contiguous under its parse id, so the walk
                // stops at the first relation of another object.
                while (relationKey.LHS_PARSE_ID == value.PARSE_ID)
                {
                    if ((byte)RelationType.RelTaskGroupTaskGroup == relationValue.RELATION_TYPE)
                    {
                        key_DETAIL_OBJECT passKey;
                        data_DETAIL_OBJECT passVal;
                        if (ParseIDToDetailKey.Get(relationKey.RHS_PARSE_ID, out passKey))
                        {
                            if (DetailObjectTree.Get(passKey, out passVal))
                            {
                                AddToTreeWithTaskGroupReflection(tree, passKey, passVal, ancestorParseIDs);
                            }
                        }
                    }
                    rel_it.GetNextMoveNext(ref relationKey, ref relationValue);
                }
            }
            tree.Put(key, value);
        }
        /// <summary>
        /// If the item in play is a taskgroup, recursively look up its children.
        /// then remove it from the tree
        /// </summary>
        public void RemoveFromTreeWithTaskGroupReflection(IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> tree,
                                                          key_DETAIL_OBJECT key, data_DETAIL_OBJECT value)
        {
            RemoveFromTreeWithTaskGroupReflection(tree, key, value, new HashSet<key_DB_ID_PARSE>());
        }

        private void RemoveFromTreeWithTaskGroupReflection(IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> tree,
                                                           key_DETAIL_OBJECT key, data_DETAIL_OBJECT value,
                                                           HashSet<key_DB_ID_PARSE> ancestorParseIDs)
        {
            if (key.OBJECT_TYPE == dbTypeConverter.PaType2DbType(PaObjectType.TaskGroup))
            {//find all the children of this taskgroup, and do this same function to each one of them

                key_RELATION relationKey = new key_RELATION();
                relationKey.LHS_PARSE_ID = value.PARSE_ID;
                relationKey.RHS_PARSE_ID = new key_DB_ID_PARSE();

                data_RELATION relationValue = new data_RELATION();
                bool unusedExact;
                var rel_it = RelationTree.GetIterator(relationKey, out unusedExact);
                rel_it.GetNextMoveNext(ref relationKey, ref relationValue);

                //if we find ancestorParseIDs.Contains, then we are probably double adding.
                //Only unlikely scenario resulting from this would add all children, then
                //not because TaskGroup didn't yet exist.
                if (ancestorParseIDs.Contains(value.PARSE_ID))
                {
                    return;
                }
                else
                {
                    ancestorParseIDs.Add(value.PARSE_ID);
                }

                while (relationKey.LHS_PARSE_ID == value.PARSE_ID)
                {
                    // Removal follows RelTaskGroupTaskGroup relations, and each child reached that
                    // way is removed recursively before the group itself is deleted.
                    if ((byte)RelationType.RelTaskGroupTaskGroup == relationValue.RELATION_TYPE)
                    {
                        key_DETAIL_OBJECT passKey;
                        data_DETAIL_OBJECT passVal;
                        if (ParseIDToDetailKey.Get(relationKey.RHS_PARSE_ID, out passKey))
                        {
                            if (DetailObjectTree.Get(passKey, out passVal))
                            {
                                RemoveFromTreeWithTaskGroupReflection(tree, passKey, passVal, ancestorParseIDs);
                            }
                        }
                    }
                    rel_it.GetNextMoveNext(ref relationKey, ref relationValue);
                }
            }
            tree.Delete(key);
        }

        #region String Handles

        /// <summary>
        /// The default handle counts as not found and yields null, so callers must handle a null
        /// result.
        /// </summary>
        public virtual IStringHandle FindStringHandle(key_STRING_HANDLE sh)
        {
            if (new key_STRING_HANDLE() == sh)
            {
                return null;
            }
            else
            {
                return new StringHandleImpl(this, sh);
            }
        }

        public virtual IStringHandle FindStringHandle(string s, params object[] values)
        {
            // The format string is expanded with the given values before the lookup. Without
            // values the string is used as given.
            string find_this = (values == null || values.Length == 0) ? s : string.Format(s, values);
            var local_sh = new key_STRING_HANDLE();
            // Names starting with "CPU Frame " or "GPU Frame " are never looked up, so
            // FindStringHandle always returns null for them and name queries for such frames find
            // nothing.
            if (find_this.StartsWith("CPU Frame "))
            {
                // CPU frame names are not looked up in the string block
                local_sh = new key_STRING_HANDLE();
            }
            else if (find_this.StartsWith("GPU Frame "))
            {
                // GPU frame names are not looked up in the string block
                local_sh = new key_STRING_HANDLE();
            }
            else
            {
                local_sh = StringBlock.Get(find_this, 0);
            }

            // A name missing from the string block is reported as null, not as a handle.
            if (new key_STRING_HANDLE() == local_sh)
            {
                return null;
            }
            return new StringHandleImpl(this, find_this, local_sh);
        }

        /// <summary>
        /// Builds a handle from the string alone, without checking that the string exists in the
        /// string block.
        /// </summary>
        public virtual IStringHandle GetStringHandle(string s, params object[] values)
        {
            string local_string = (values == null || values.Length == 0) ? s : string.Format(s, values);
            return new StringHandleImpl(this, local_string);
        }
        #endregion

        #region Base Class Helper Functions

        /// <summary>
        /// Collects every object related to parentKey, grouped by relation type, with converted
        /// start, end and wall time for each. parentId is null when parentKey has no detail object.
        /// </summary>
        public void GetAllRelations(key_DB_ID_PARSE parentKey, out Id parentId,
            out Dictionary<RelationType, List<SelectionProcessingEngine.RelationItem>> out_Relations)
        {
            parentId = FindIDByParseID(parentKey, IdType.QueryID_Detail);

            out_Relations = new Dictionary<RelationType, List<SelectionProcessingEngine.RelationItem>>();

            //We're going to be traversing relation tree to find all the relations of the parent
            var relationKey = new key_RELATION();
            relationKey.LHS_PARSE_ID = parentKey;
            relationKey.RHS_PARSE_ID = new key_DB_ID_PARSE();

            var relationVal = new data_RELATION();
            bool exact;
            var tree_It = RelationTree.GetIterator(relationKey, out exact);
            tree_It.GetNextMoveNext(ref relationKey, ref relationVal);

            key_DETAIL_OBJECT foundKey;
            var foundVal = new data_DETAIL_OBJECT();
            key_DB_ID_QUERY foundQueryKey = new key_DB_ID_QUERY();

            List<SelectionProcessingEngine.RelationItem> valToGetOrCreate;
            SelectionProcessingEngine.RelationItem item = new SelectionProcessingEngine.RelationItem();
            while (relationKey.LHS_PARSE_ID == parentKey)
            {
                // Relations whose RHS cannot be resolved to a detail object in the full tree are
                // skipped and do not appear in the result.
                if (ParseIDToDetailKey.Get(relationKey.RHS_PARSE_ID, out foundKey) &&
                    DetailObjectTree.Get(foundKey, ref foundVal, ref foundQueryKey))
                {
                    item.Name = foundVal.NAME;

                    var foundTime = GetTimeBaseByPid(foundKey.PID8);
                    item.Start = TimeDomainConverter.ClocksToDefaultDomain(foundKey.START_TIME, foundTime);
                    item.End = TimeDomainConverter.ClocksToDefaultDomain(foundVal.END_TIME, foundTime);
                    // Task wall time is taken as end minus start. Other types use their stored
                    // DURATION. Both are converted from clocks using the time base of the object's
                    // process.
                    if (dbTypeConverter.DbType2PaType(foundKey.OBJECT_TYPE) == PaObjectType.Task)
                    {
                        item.WallTime = TimeDomainConverter.DurationInClocksToDefaultDomain((foundVal.END_TIME - foundKey.START_TIME), foundTime);
                    }
                    else
                    {
                        item.WallTime = TimeDomainConverter.DurationInClocksToDefaultDomain(foundVal.DURATION, foundTime);
                    }

                    GetSourceLocation(foundVal.NAME, out item.SourceLocation);
                    item.Id = new privateDbId(this, IdType.QueryID_Detail, foundQueryKey);
                    // The first relation of a type creates its list; later ones are appended.
                    if (!out_Relations.TryGetValue((RelationType)relationVal.RELATION_TYPE, out valToGetOrCreate))
                    {
                        out_Relations[(RelationType)relationVal.RELATION_TYPE] = new List<SelectionProcessingEngine.RelationItem>() { item };
                    }
                    else
                    {
                        valToGetOrCreate.Add(item);
                    }
                }
                tree_It.GetNextMoveNext(ref relationKey, ref relationVal);
            }
        }
        /// <summary>
        /// Lists the parameters of one object in key order. Parameter keys are ordered by parse id
        /// then name, so a default name places the iterator at the object's first parameter, and
        /// the walk stops at the first key of another object.
        /// </summary>
        public void GetAllMetadata(key_DB_ID_PARSE parseId, out List<SelectionProcessingEngine.MetadataItem> myMetadata)
        {
            myMetadata = new List<SelectionProcessingEngine.MetadataItem>();

            key_PARAMETERS metadataKey = new key_PARAMETERS();
            metadataKey.PARSE_ID = parseId;
            metadataKey.PARAMETER_NAME = new key_STRING_HANDLE();

            data_PARAMETERS metadataVal = new data_PARAMETERS();
            bool exact;
            var metadataIt = ParametersTree.GetIterator(metadataKey, out exact);
            while (metadataIt.GetNextMoveNext(ref metadataKey, ref metadataVal))
            {
                if (metadataKey.PARSE_ID != parseId)
                {
                    break;
                }
                byte[] valuebits;
                // Counter parameters are left out of the metadata list.
                bool shouldskip = (metadataVal.PARAMETER_TYPE == (byte)DbParameterEncoding.CounterTypeAdd ||
                                   metadataVal.PARAMETER_TYPE == (byte)DbParameterEncoding.CounterTypeSub);
                if (shouldskip == false)
                {
                    SelectionProcessingEngine.MetadataItem item;
                    item.Name = metadataKey.PARAMETER_NAME;
                    switch ((DbParameterEncoding)metadataVal.PARAMETER_TYPE)
                    {
                        case DbParameterEncoding.ParamTypeDouble:
                            // PARAMETER_VALUE stores the raw bits of the value, so the double is
                            // rebuilt from those bits instead of being converted numerically.
                            valuebits = BitConverter.GetBytes(metadataVal.PARAMETER_VALUE);
                            item.Value = string.Format("{0}", BitConverter.ToDouble(valuebits, 0));
                            break;
                        case DbParameterEncoding.ParamTypeDoubleV:
                            // A vector parameter whose value is zero is shown as "0.0" without a
                            // vector lookup.
                            if (ulong.MinValue == metadataVal.PARAMETER_VALUE)
                            {
                                item.Value = "0.0";
                            }
                            else
                            {
                                item.Value = GetParamArrayString(
                                    (DbParameterEncoding)metadataVal.PARAMETER_TYPE, metadataVal.PARAMETER_VALUE);
                            }
                            break;
                        case DbParameterEncoding.ParamTypeFloat:
                            // For a float, the low 32 bits of PARAMETER_VALUE hold the bits of the
                            // single-precision value.
                            valuebits = BitConverter.GetBytes((int)metadataVal.PARAMETER_VALUE);
                            item.Value = string.Format("{0}", BitConverter.ToSingle(valuebits, 0));
                            break;
                        case DbParameterEncoding.ParamTypeFloatV:
                            item.Value = GetParamArrayString(
                                (DbParameterEncoding)metadataVal.PARAMETER_TYPE, metadataVal.PARAMETER_VALUE);
                            break;
                        case DbParameterEncoding.CounterTypeAdd:
                        case DbParameterEncoding.CounterTypeSub:
                            item.Value = string.Format("{0}", (long)metadataVal.PARAMETER_VALUE);
                            break;
                        case DbParameterEncoding.ParamTypeInt32:
                            item.Value = string.Format("{0}", (int)metadataVal.PARAMETER_VALUE);
                            break;
                        case DbParameterEncoding.ParamTypeUInt32:
                            item.Value = string.Format("{0}", (uint)metadataVal.PARAMETER_VALUE);
                            break;
                        case DbParameterEncoding.ParamTypeInt32V:
                            item.Value = GetParamArrayString(
                                (DbParameterEncoding)metadataVal.PARAMETER_TYPE, metadataVal.PARAMETER_VALUE);
                            break;
                        case DbParameterEncoding.ParamTypeUInt32V:
                            item.Value = GetParamArrayString(
                                (DbParameterEncoding)metadataVal.PARAMETER_TYPE, metadataVal.PARAMETER_VALUE);
                            break;
                        case DbParameterEncoding.ParamTypeInt64:
                            item.Value = string.Format("{0}", (long)metadataVal.PARAMETER_VALUE);
                            break;
                        case DbParameterEncoding.ParamTypeUInt64:
                            item.Value = string.Format("{0}", metadataVal.PARAMETER_VALUE);
                            break;
                        case DbParameterEncoding.ParamTypeInt64V:
                            item.Value = GetParamArrayString(
                                (DbParameterEncoding)metadataVal.PARAMETER_TYPE, metadataVal.PARAMETER_VALUE);
                            break;
                        case DbParameterEncoding.ParamTypeUInt64V:
                            item.Value = GetParamArrayString(
                                (DbParameterEncoding)metadataVal.PARAMETER_TYPE, metadataVal.PARAMETER_VALUE);
                            break;
                        // String parameters hold a handle in PARAMETER_VALUE and are shown as the
                        // text of that handle.
                        case DbParameterEncoding.ParamTypeStringHandle:
                            key_STRING_HANDLE local_sh = new key_STRING_HANDLE(metadataVal.PARAMETER_VALUE);
                            IStringHandle found_sh = FindStringHandle(local_sh);
                            item.Value = found_sh == null ? "" : found_sh.ToString();
                            break;
                        // Unknown encodings are shown as an empty string, so the item still
                        // appears in the list.
                        default:
                        case DbParameterEncoding.ParamTypeUnknown:
                            item.Value = "";
                            break;
                    }
                    myMetadata.Add(item);
                }

            }
            // The iterator is closed once the object's parameters have been read.
            metadataIt.Close();
        }

        /// <summary>
        /// Lists the state transitions of one queue task in key order. Transition keys are ordered
        /// by parse id then transition time, so starting at the lowest time reaches the first
        /// transition. An object with no detail key returns an empty list.
        /// </summary>
        public void GetAllTaskStateData(key_DB_ID_PARSE parseId, out List<SelectionProcessingEngine.StatedataItem> myStatedata)
        {
            myStatedata = new List<SelectionProcessingEngine.StatedataItem>();
            key_DETAIL_OBJECT foundKey;
            if (ParseIDToDetailKey.Get(parseId, out foundKey) == false)
            {
                return;
            }

            key_QUEUE_TASK_STATE_TRANSITION StateKey;
            StateKey.PARSE_ID = parseId;
            StateKey.TRANSITION_TIME = ulong.MinValue;

            data_QUEUE_TASK_STATE_TRANSITION StateVal = new data_QUEUE_TASK_STATE_TRANSITION();
            bool exact;
            var stateIt = QueueTaskStatesTree.GetIterator(StateKey, out exact);
            while (stateIt.GetNextMoveNext(ref StateKey, ref StateVal))
            {
                if (StateKey.PARSE_ID != parseId)
                {
                    break;
                }
                key_QUEUE_TASK_STATE_NAMES stateNameKey;
                stateNameKey.STATE_INDEX = StateVal.STATE_INDEX;
                data_QUEUE_TASK_STATE_NAMES stateNameVal;

                SelectionProcessingEngine.StatedataItem item;
                // A state index with no name entry is shown as "Missing State Name" instead of
                // being dropped.
                if (QueueTaskStateNamesKey.Get(stateNameKey, out stateNameVal))
                {
                    item.StateName = stateNameVal.STATE_NAME;
                }
                else
                {
                    item.StateName = GetStringHandle("Missing State Name").GetInternalHandle();
                }

                //this start time will only be an answer store, it will be re-calculated
                //in GetStatedata() using a unique soup of all the states of all the queue tasks
                //in the current window. So per track calculated results will not be accurate,
                //but a unique soup results will be.
                item.RAWStateStartTime = StateKey.TRANSITION_TIME;

                var foundTime = GetTimeBaseByPid(foundKey.PID8);

                myStatedata.Add(item);
            }
            stateIt.Close();
        }

        /// <summary>
        /// out_sourceLoc keeps the default handle when there is no debug information or the name
        /// has no entry.
        /// </summary>
        public void GetSourceLocation(key_STRING_HANDLE name, out key_STRING_HANDLE out_sourceLoc)
        {
            key_DEBUG_INFO key;
            bool check_if_is_Debug = false;
            key.NAME = name;
            out_sourceLoc = new key_STRING_HANDLE();
            data_DEBUG_INFO val;
            if (DebugInformation != null)
            {
                check_if_is_Debug = true;
            }
            if (check_if_is_Debug)
            {
                if (DebugInformation.Get(key, out val))
                {
                    out_sourceLoc = val.SOURCE_PATH;
                }
            }
        }

        /// <summary>
        /// Returns null when the parse id has no detail object.
        /// </summary>
        public Id FindIDByParseID(key_DB_ID_PARSE in_Key, IdType in_IdType)
        {
            Id returnId = null;
            key_DETAIL_OBJECT detailKey;
            key_DB_ID_QUERY IDKey = new key_DB_ID_QUERY();
            data_DETAIL_OBJECT val = new data_DETAIL_OBJECT();

            if (ParseIDToDetailKey.Get(in_Key, out detailKey))
            { //note, we don't care about the exactness of this Get, as such we overload it to
                //return the first key in the tree greater than the one passed in.
                DetailObjectTree.Get(detailKey, ref val, ref IDKey);
                returnId = new privateDbId(this, in_IdType, IDKey);
            }

            return returnId;
        }

        /// <summary>
        /// Formats a vector parameter as a comma-separated list, for example "1, 2, 3" for three
        /// elements. Vector entries are ordered by vector index then element index, so starting at
        /// element zero reads the elements in order.
        /// </summary>
        public string GetParamArrayString(DbParameterEncoding t, ulong val)
        {
            //allows us to create a string dynamically
            StringBuilder theArrayString = new StringBuilder();


            key_PARAMETER_VECTOR vectorKey = new key_PARAMETER_VECTOR();

            // The vector index is taken from the low 32 bits of the parameter value.
            vectorKey.PARAM_ID.PARAMETER_VECTOR_INDEX = (uint)val;


            vectorKey.PARAMETER_INDEX = 0;

            data_PARAMETER_VECTOR vectorVal = new data_PARAMETER_VECTOR();





            //returns if it was exact, and we want all the values in order the last one we want is:
            bool exact;
            var vectorIt = ParameterVectors.GetIterator(vectorKey, out exact);
            int i = 0;


            while (vectorIt.GetCurrentMoveNext(ref vectorKey, ref vectorVal))

            {
                // The walk ends at the first entry of another vector.
                if (vectorKey.PARAM_ID.PARAMETER_VECTOR_INDEX != val)
                {
                    break;

                }
                // Elements are expected to be numbered from zero without gaps. A mismatch is
                // reported through DBFile.BreakError, and the element is still appended.
                if (i != vectorKey.PARAMETER_INDEX)
                {
                    DBFile.BreakError();
                }
                // Every element after the first is preceded by a separator.
                if (i++ > 0)
                {
                    //between values we want to put a comma
                    theArrayString.Append(", ");
                }

                switch (t)
                {
                    case DbParameterEncoding.ParamTypeDoubleV:
                        theArrayString.Append(BitConverter.ToDouble(
                            BitConverter.GetBytes(vectorVal.PARAMETER_VALUE), 0));
                        break;
                    case DbParameterEncoding.ParamTypeFloatV:
                        theArrayString.Append(BitConverter.ToSingle(
                            BitConverter.GetBytes((int)vectorVal.PARAMETER_VALUE), 0));
                        break;
                    case DbParameterEncoding.ParamTypeInt32V:
                        theArrayString.Append((int)vectorVal.PARAMETER_VALUE);
                        break;
                    case DbParameterEncoding.ParamTypeInt64V:
                        theArrayString.Append((long)vectorVal.PARAMETER_VALUE);
                        break;
                    case DbParameterEncoding.ParamTypeUInt32V:
                        theArrayString.Append((uint)vectorVal.PARAMETER_VALUE);
                        break;
                    case DbParameterEncoding.ParamTypeUInt64V:
                        theArrayString.Append(vectorVal.PARAMETER_VALUE);
                        break;
                    // Only vector encodings are handled here. Any other encoding is reported
                    // through DBFile.BreakError and adds no text.
                    default:
                        DBFile.BreakError();
                        break;
                }
            }
            vectorIt.Close();
            return theArrayString.ToString();
        }





        #endregion

        #region Private Structs
        //this struct is all we need to sort found objcts in a multi-track environment
        private struct FindNextHelper : IComparable<FindNextHelper>
        {
            public double StartTime;
            public key_DETAIL_OBJECT DetailKey;

            public int CompareTo(FindNextHelper in_Other)
            {
                if (this.StartTime < in_Other.StartTime) return -1;
                else if (this.StartTime > in_Other.StartTime) return 1;
                else return this.DetailKey.CompareTo(in_Other.DetailKey);
            }
        }
        #endregion
    }
}
