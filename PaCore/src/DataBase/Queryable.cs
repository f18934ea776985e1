/*
 * Declares the query surface over detail-object B-trees keyed by key_DETAIL_OBJECT. Most queries
 * take a source tree, a destination tree and a TreeOperation, and the shape of TreeOperation
 * matches AddToTree, RemoveFromTree and their task group reflection variants. As a result, the
 * same query can be paired with any of these operations. Each tree query also takes a ref bool
 * cancel flag. The remaining members fill SubsampleRow arrays over double time windows, report
 * trace and track information, and resolve relations, metadata, state data, colors and parse ids.
 */
namespace PaCore.DataBase
{
    using System.Collections.Generic;

    using syvoZa;

    using PaCore.PaObjectModel;
    using PaCore.SelectionProcessingEngine;

    /// <summary>
    /// Signature of a per-entry tree action; AddToTree, RemoveFromTree,
    /// AddToTreeWithTaskGroupReflection and RemoveFromTreeWithTaskGroupReflection all match it and
    /// can be passed wherever a TreeOperation is asked for.
    /// </summary>
    public delegate void TreeOperation(IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> tree, key_DETAIL_OBJECT key, data_DETAIL_OBJECT value);

    public interface IQueryable : IStringHandleAccessor 
    {
        /// <summary>
        /// Takes a plain list of ids; Canceled is passed by ref, so the callee reads and writes the
        /// caller's variable rather than a copy.
        /// </summary>
        void IdQuery(
            IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> src_Tree,
            IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> dst_Tree,
            TreeOperation in_TreeOp,
            List<Id> in_Ids,
            ref bool Canceled);
        /// <summary>
        /// Selects by one track, a ulong time span and a depth band from MinDepth to MaxDepth,
        /// limited to in_SelectableTypes. These are the same five fields RectangleSelectionRange
        /// holds, but here the times are integers rather than doubles.
        /// </summary>
        void RangeQuery(
            IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> src_Tree,
            IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> dst_Tree,
            TreeOperation in_TreeOp,
            HashSet<PaObjectType> in_SelectableTypes,
            uint TrackId,
            ulong StartTime,
            ulong EndTime,
            int MinDepth,
            int MaxDepth,
            ref bool Canceled);
        
        /// <summary>
        /// Takes exactly the parameters of RangeQuery, so a caller can switch between the two
        /// without changing its arguments.
        /// </summary>
        void RangeQueryFullyInclusive(
            IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> src_Tree,
            IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> dst_Tree,
            TreeOperation in_TreeOp,
            HashSet<PaObjectType> in_SelectableTypes,
            uint TrackId, 
            ulong StartTime,
            ulong EndTime,
            int MinDepth,
            int MaxDepth,
            ref bool Canceled);
        
        void RelationQuery(
            IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> src_Tree,
            IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> dst_Tree,
            TreeOperation in_TreeOp,
            HashSet<PaObjectType> in_SelectableTypes,
            RelationType in_RelationType,
            ref bool Canceled);
        
        /// <summary>
        /// Overload that starts from a single Id instead of a source tree; it still writes into
        /// dst_Tree through in_TreeOp.
        /// </summary>
        void RelationQuery(
            IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> dst_Tree,
            TreeOperation in_TreeOp,
            HashSet<PaObjectType> in_SelectableTypes,
            Id in_Id,
            RelationType in_RelationType,
            ref bool Canceled);

        /// <summary>
        /// Neither this query nor SubtaskQuery takes a type filter, only the two trees, the
        /// TreeOperation and the cancel flag.
        /// </summary>
        void SupertaskQuery(
            IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> src_Tree,
            IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> dst_Tree,
            TreeOperation in_TreeOp,
            ref bool Canceled);

        void SubtaskQuery(
            IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> src_Tree,
            IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> dst_Tree,
            TreeOperation in_TreeOp,
            ref bool Canceled);
        
        void TypeQuery(
            IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> src_Tree,
            IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> dst_Tree,
            TreeOperation in_TreeOp,
            HashSet<PaObjectType> in_SelectableTypes, 
            ref bool Canceled);

        void NameQuery(
            IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> src_Tree,
            IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> dst_Tree,
            TreeOperation in_TreeOp,
            HashSet<PaObjectType> in_SelectableTypes, 
            string in_Name,
            bool in_IgnoreSubtasks, 
            ref bool in_rCancelled);
        
        void NameStackQuery(
            IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> src_Tree, 
            IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> dst_Tree, 
            TreeOperation in_TreeOp,
            HashSet<PaObjectType> in_SelectableType, 
            List<string> in_NameStack,
            ref bool Canceled);
        
        /// <summary>
        /// Works from a reference tree and the previous Id, and takes the same name and
        /// in_IgnoreSubtasks options as NameQuery.
        /// </summary>
        void FindNextQuery(
            IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> reference_Tree,
            IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> dst_Tree,
            TreeOperation in_TreeOp,
            HashSet<PaObjectType> in_SelectableTypes,
            string in_Name,
            Id in_PreviousID,
            bool in_IgnoreSubtasks,
            ref bool in_rCancelled);

        /// <summary>
        /// Unlike the other tree queries, this one returns a bool and takes no TreeOperation or
        /// cancel flag.
        /// </summary>
        bool ContainsObject(
            IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> src_Tree,
            Id in_Id);
        
        void AddToTree(IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> tree, key_DETAIL_OBJECT key, data_DETAIL_OBJECT value);
        
        void RemoveFromTree(IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> tree, key_DETAIL_OBJECT key, data_DETAIL_OBJECT value);
        
        void AddToTreeWithTaskGroupReflection(
            IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> tree,
            key_DETAIL_OBJECT key,
            data_DETAIL_OBJECT value);

        void RemoveFromTreeWithTaskGroupReflection(
            IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> tree,
            key_DETAIL_OBJECT key,
            data_DETAIL_OBJECT value);
        
        /// <summary>
        /// Answers with a bool as well as the out TraceInfo; C# requires the out value to be
        /// assigned on every normal return.
        /// </summary>
        bool GetTraceInfo(out TraceInfo out_TraceInfo);

        List<TrackInfo> GetTrackInfo();

        /// <summary>
        /// List form; the overload below fills a SubsampleRow array for a time window instead.
        /// </summary>
        List<PaCore.DataBase.TaskGroupData> GetTaskGroups();
        List<string> GetNames(HashSet<PaObjectType> in_ObjTypes, HashSet<PaMetaObjectType> in_MetaTypes);
        /// <summary>
        /// naArray and naPosition are passed by ref, so the callee may replace the array and move
        /// the write position. Its times are double, unlike the ulong times of the tree queries.
        /// </summary>
        void SubsampleQuery(
            ref SubsampleRow[] naArray,
            ref int naPosition,
            double startAfter,
            PaObjectType[] PaObjectTypes,
            uint TrackId,
            double TimeStart,
            double TimeEnd,
            int NumPixels);
        void GetTaskGroups(ref SubsampleRow[] naArray, ref int naPosition, double TimeStart, double TimeEnd);
        void GetFrames(ref SubsampleRow[] inout_NaArray, ref int inout_NaPosition, double in_TimeStart, double in_TimeEnd);
        void GetEvents(ref SubsampleRow[] inout_NaArray, ref int inout_NaPosition, double in_TimeStart, double in_TimeEnd);
        /// <summary>
        /// Fills two arrays in one call: task rows and QueueTaskState transitions, each with its
        /// own ref position.
        /// </summary>
        void GetQueueTasks(
            ref SubsampleRow[] naQueueTasksArray,
            ref QueueTaskState[] naStateTransitionsArray,
            ref int naPosition,
            ref int naStatePosition,
            uint trackId, 
            double timeStart,
            double timeEnd);


        /// <summary>
        /// Resolves a parse key to an Id and to a map from RelationType to RelationItem lists, both
        /// through out parameters.
        /// </summary>
        void GetAllRelations(key_DB_ID_PARSE in_me, out PaCore.PaObjectModel.Id out_id, out Dictionary<PaObjectModel.RelationType, List<RelationItem>> myRelations);
        void GetAllMetadata(key_DB_ID_PARSE in_me, out List<MetadataItem> myMetadata);
        void GetSourceLocation(key_STRING_HANDLE name, out key_STRING_HANDLE out_sourceLoc);
        void GetAllTaskStateData(key_DB_ID_PARSE in_me, out List<StatedataItem> myStatedata);
        IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> GetSelectableDetailObjectTree();

        List<uint> GetTrackIds();
        int GetTrackDepth(uint TrackId);
        /// <summary>
        /// Returns the fill and text colors as two uints through out parameters, the same pair
        /// ObjectColorInfo holds; pid8 and tid8 are one byte each.
        /// </summary>
        void GetColor(byte pid8, byte tid8, key_STRING_HANDLE sh, out uint fill, out uint text);

        PaCore.Utils.TimeBase GetTimeBaseByPid(byte pid);
        string GetParamArrayString(DbParameterEncoding t, ulong val);
        /// <summary>
        /// in_IdType selects one of the IdType kinds for the lookup.
        /// </summary>
        Id FindIDByParseID(key_DB_ID_PARSE in_Key, IdType in_IdType);
    }
}
