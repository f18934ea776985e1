/*
 * Keeps the current selection of detail objects as a B-tree in a temporary database file and runs
 * every change to it as background tasks on the shared TaskEngine. A public selection call cancels
 * or extends the running operation, starts the registered kernels, then schedules query tasks that
 * read a source tree and write through a TreeOperation delegate into the selection tree or a
 * temporary result tree. When the last query task reports back, the temporary tree replaces or is
 * merged into the selection. One traversal task per data ordering then streams the selected
 * entries to its kernels, and the last traversal sets a completion event.
 */
using PaCore.DataBase;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using PaCore.PaObjectModel;
using syvoZa;
using PaCore.Utils;
using PaCore.TaskingEngine;

namespace PaCore.SelectionProcessingEngine
{

    /// <summary>
    /// Where locks nest in this class, m_TasksRunning is always taken first and m_TreeLock or
    /// m_Kernels inside it; Shutdown takes m_TreeLock on its own, so no path takes them in the
    /// opposite order. The selection tree and the temporary tree are both created by CreateNewTree
    /// in the one database file this engine owns, and the engine closes and replaces them itself.
    /// </summary>
    [GT.Test.Testable]
    public class SelectionProcessingEngine
    {
        /// <summary>
        /// Runs a one-off task-group query on a TaskEngine thread. It is not a SelectionTask, so it
        /// is never added to m_TasksRunning, CancelSelection never cancels it, and it plays no part
        /// in the completion event.
        /// </summary>
        private class TaskGroupsQueryTask : TaskEngine.Task
        {
            private TaskGroupQueryCallback m_Callback;

            public TaskGroupsQueryTask(IQueryable in_Database, TaskGroupQueryCallback in_Callback) : base(in_Database)
            {
                m_Callback = in_Callback;
            }

            protected override void Execute()
            {
                // The query runs even when no callback was given; only the delivery of the result
                // is skipped when the callback is null.
                List<TaskGroupData> results = m_Database.GetTaskGroups();
                if (m_Callback != null)
                {
                    m_Callback(results);
                }
            }
        }

        /// <summary>
        /// Like TaskGroupsQueryTask, a one-off name lookup outside the selection machinery; the two
        /// type sets are passed to the database unchanged, with no null or empty check here.
        /// </summary>
        private class NameQueryTask : TaskEngine.Task
        {
            private HashSet<PaObjectType> m_ObjTypes;
            private HashSet<PaMetaObjectType> m_MetaTypes;

            private NameQueryCallback m_Callback;

            public NameQueryTask(IQueryable in_Database, HashSet<PaObjectType> in_ObjTypes, HashSet<PaMetaObjectType> in_MetaTypes, NameQueryCallback in_Callback) : base(in_Database)
            {
                m_ObjTypes = in_ObjTypes;
                m_MetaTypes = in_MetaTypes;
                m_Callback = in_Callback;
            }

            protected override void Execute()
            {
                List<string> names = m_Database.GetNames(m_ObjTypes, m_MetaTypes);
                if (m_Callback != null)
                {
                    m_Callback(names);
                }
            }
        }

        /// <summary>
        /// Each tree made by CreateNewTree is named from this template and the running index, so
        /// the constructor's tree is "t0", the next "t1", and so on within the same database file.
        /// </summary>
        private const string SELECTION_TREE_NAME_TEMPLATE = "t{0}";
        /// <summary>
        /// Passed as the third argument to every DBBTree this engine creates, so the selection tree
        /// and each temporary tree get the same value.
        /// </summary>
        private const int SELECTION_TREE_BLOCKS_IN_MEMORY = 10000;
        /// <summary>
        /// Only ever incremented, never reused, so a tree closed and replaced during a clear or
        /// merge never shares a name with the tree that follows it.
        /// </summary>
        private int m_CurrentSelectionTreeIdx;
       
        /// <summary>
        /// Supplies the source trees, all query operations and the TreeOperation delegates that
        /// tasks use to add or remove entries.
        /// </summary>
        private IQueryable m_Database;
        /// <summary>
        /// Backing file for every selection and temporary tree; it is closed with its contents
        /// discarded in Shutdown.
        /// </summary>
        private IDBFile m_DatabaseFile;
        /// <summary>
        /// Path.GetTempFileName creates an empty file on disk, which the constructor deletes before
        /// DBFile opens the path.
        /// </summary>
        private string m_DatabaseFileName = Path.GetTempFileName();

        /// <summary>
        /// The live selection; tasks that write directly into the selection (set, add, remove)
        /// receive this reference when they are built, so it must not be swapped while such tasks
        /// run.
        /// </summary>
        private IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> m_SelectionTree;
        /// <summary>
        /// Non-null only between CreateTemporaryResultTree and the merge in
        /// SelectionQueryTaskComplete, or until CancelSelection or Shutdown closes it.
        /// </summary>
        private IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> m_TemporaryTree;
        /// <summary>
        /// Guards replacing, merging and closing of m_SelectionTree and m_TemporaryTree.
        /// </summary>
        private object m_TreeLock = new object();
        /// <summary>
        /// True means the temporary result replaces the selection (intersect and modify); false
        /// means its entries are copied into the selection (add by relation or nesting).
        /// CancelSelection resets it to true.
        /// </summary>
        private bool m_ClearCurrentSelectionBeforeMerge = true;
        /// <summary>
        /// Cleared by any task that reports a cancelled run and set back to true only by
        /// SelectionComplete, so one cancelled task in a batch marks the whole operation as not
        /// completed.
        /// </summary>
        private bool m_SelectionOperationsRanToCompletion = true;

        /// <summary>
        /// Starts signalled so the very first CancelSelection does not block. Being auto-reset,
        /// each CancelSelection consumes the signal, so every path that follows must reach
        /// SelectionComplete or the next CancelSelection waits indefinitely.
        /// </summary>
        private readonly AutoResetEvent m_SelectionOperationComplete
            = new AutoResetEvent(true);
        /// <summary>
        /// Set once in Shutdown and never reset; exposed through ExitingEvent.
        /// </summary>
        private readonly ManualResetEvent m_Exiting
            = new ManualResetEvent(false);

        /// <summary>
        /// Holds both query tasks and traversal tasks of the current operation; the completion
        /// callbacks remove them, and an empty set marks the end of a query phase or of the
        /// traversal phase.
        /// </summary>
        private HashSet<SelectionTask> m_TasksRunning = new HashSet<SelectionTask>();
        // A synchronization object for the tasks running.
        //
        // Access to this object is interlocked and synchronized since there is more than one UI/background thread that can
        // access tasks running, that is accessing methods in the SPE may be concurrent.
        
        private Dictionary<KernelDataOrdering, List<SelectionProcessingKernel>> m_Kernels = new Dictionary<KernelDataOrdering, List<SelectionProcessingKernel>>();
        // Kernel map, from data order enum to look up a list of kernels that care about that data order.
        
        //
        // API
        //
        public SelectionProcessingEngine(IQueryable in_Db)
        {
            m_Database = in_Db;            
            // Every KernelDataOrdering value gets a list up front, so Register, Unregister and
            // RunTraversals can index m_Kernels without a missing-key check.
            foreach (KernelDataOrdering dataOrder in Enum.GetValues(typeof(KernelDataOrdering)))
            {
                m_Kernels[dataOrder] = new List<SelectionProcessingKernel>();
            }

            // Clears the file that Path.GetTempFileName just created so DBFile starts from a fresh
            // path.
            if (File.Exists(m_DatabaseFileName)) File.Delete(m_DatabaseFileName);
            m_DatabaseFile = new DBFile(m_DatabaseFileName);
            // Must follow the DBFile creation, because CreateNewTree builds the tree inside
            // m_DatabaseFile.
            m_SelectionTree = CreateNewTree();
        }

        /// <summary>
        /// Tears the engine down in an order where running tasks are cancelled and waited for
        /// before the trees and the file they use are closed.
        /// </summary>
        public void Shutdown()
        {
            // SelectionClear cancels tasks and blocks until the current operation signals
            // completion, so no task is still writing when the trees are closed below.
            SelectionClear();

            // Signalled after the clear so anything waiting on ExitingEvent sees it only once
            // selection work has stopped.
            m_Exiting.Set();
            
            // Trees are closed without the discard flag used elsewhere and then nulled, so a later
            // call that reads m_SelectionTree without a null check would fail after shutdown.
            lock (m_TreeLock)
            {
                if (m_SelectionTree != null)
                {
                    m_SelectionTree.Close();
                    m_SelectionTree = null;
                }

                if (m_TemporaryTree != null)
                {
                    m_TemporaryTree.Close();
                    m_TemporaryTree = null;
                }
            }
            
            // Closing with true after both trees are closed; the file is then deleted from disk
            // below.
            if (m_DatabaseFile != null)
            {
                m_DatabaseFile.Close(true);
                m_DatabaseFile = null;
            }

            if (File.Exists(m_DatabaseFileName)) File.Delete(m_DatabaseFileName);
        }

        /// <summary>
        /// Signalled by Shutdown; callers can wait on it or poll it to learn the engine is exiting.
        /// </summary>
        public ManualResetEvent ExitingEvent
        {
            get { return m_Exiting; }
        }

        //
        // Kernel Interface
        //
        public void RegisterSelectionProcessingKernel(SelectionProcessingKernel in_Kernel)
        {
            // Same lock that RunTraversals and PrepareForSelection take, so a kernel registered
            // mid-operation either is in the snapshot taken for the next traversal or is not,
            // never half-added.
            lock (m_Kernels)
            {
                // Duplicates are not checked; a kernel registered twice sits twice in its list and
                // is started and fed each element twice.
                m_Kernels[in_Kernel.DataOrdering].Add(in_Kernel);
            }
        }

        public void UnregisterSelectionProcessingKernel(SelectionProcessingKernel in_Kernel)
        {
            lock (m_Kernels)
            {
                // List.Remove drops only the first matching entry and does nothing when the kernel
                // is absent. A traversal already running keeps its own copy of the list and still
                // feeds the kernel.
                m_Kernels[in_Kernel.DataOrdering].Remove(in_Kernel);
            }
        }

        //
        // Selection API
        //
        public void SelectionClear()
        {
            // Passing false clears every kernel and signals completion, since no new tasks will
            // run to do it.
            SelectionClear(false); // do not prepare for selection, just clear everything out

            // Forces a full collection right after the old selection tree has been closed and
            // replaced by an empty one.
            GC.Collect();
        }

        /// <summary>
        /// Replaces the selection with the objects found in the given rectangles;
        /// in_SelectableTypes[i] applies to in_Ranges[i], so both lists must have the same length.
        /// </summary>
        public void SelectionSet(List<RectangleSelectionRange> in_Ranges, List<HashSet<PaObjectType>> in_SelectableTypes, bool in_FullyInclude)
        {
            // Blocks until any running operation has finished, replaces the selection tree with an
            // empty one and starts the kernels.
            SelectionClear(true); // clear everything out but get ready for another selection operation

            lock (m_TasksRunning)
            {
                // A failed validation schedules no tasks, leaving the selection empty after the
                // clear above.
                if (ValidateRanges(in_Ranges, in_SelectableTypes))
                {                                                           
                    for (int i = 0; i < in_Ranges.Count; ++i)
                    {
                        RectangleSelectionRange range = in_Ranges[i];
                        // Each range gets its own task with a one-element list, so the ranges are
                        // queried in parallel, all writing straight into the same m_SelectionTree
                        // with no temporary tree.
                        List<RectangleSelectionRange> localRanges = new List<RectangleSelectionRange>() { range };
                        // Source is the database's tree of every selectable object; the result
                        // goes directly into the selection tree, so the merge step in
                        // SelectionQueryTaskComplete has nothing to do.
                        RangeSelectionQueryTask rangeSelectionQueryTask = new RangeSelectionQueryTask(m_Database,
                            localRanges,
                            in_FullyInclude,
                            new TreeOperation(m_Database.AddToTree),
                            in_SelectableTypes[i],
                            m_Database.GetSelectableDetailObjectTree(),
                            m_SelectionTree,
                            SelectionQueryTaskComplete);
                        m_TasksRunning.Add(rangeSelectionQueryTask);
                       
                    }
                }

                // With no valid range there is no task to signal completion, so SelectionComplete
                // is called here to restore the signal that CancelSelection consumed.
                if (m_TasksRunning.Count > 0)
                {
                    RunSelectionTasks();
                }
                else
                {
                    SelectionComplete();
                }
            }
        }

        /// <summary>
        /// Replaces the selection with the objects named by the ids; a null or empty list just
        /// clears the selection, which also clears the kernels.
        /// </summary>
        public void SelectionSet(List<Id> in_Id)
        {
            if (in_Id == null || in_Id.Count == 0)
            {
                SelectionClear(false);
                return;
            }

            SelectionClear(true); // clear everything out but get ready for another selection operation

            lock (m_TasksRunning)
            {
                // Always true here because of the early return above; the else path below keeps
                // the completion signal balanced if this check ever fails.
                if (in_Id != null && in_Id.Count > 0)
                {                    
                    // The id query always uses the task-group-reflecting add, so ids of task
                    // groups select their underlying task objects.
                    IdSelectionQueryTask idSelectionQueryTask = new IdSelectionQueryTask(m_Database,
                        in_Id,
                        new TreeOperation(m_Database.AddToTreeWithTaskGroupReflection),
                        m_Database.GetSelectableDetailObjectTree(),
                        m_SelectionTree,
                        SelectionQueryTaskComplete);
                    m_TasksRunning.Add(idSelectionQueryTask);
                }

                if (m_TasksRunning.Count > 0)
                {
                    RunSelectionTasks();
                }
                else
                {
                    SelectionComplete();
                }
            }
        }

        /// <summary>
        /// Replaces the selection with the objects related to one object; with a null id or no
        /// types the selection stays empty and completion is signalled directly.
        /// </summary>
        public void SelectionSet(Id in_Id, RelationType in_RelationType, HashSet<PaObjectType> in_SelectableTypes)
        {
            SelectionClear(true); // clear everything out but get ready for another selection operation

            lock (m_TasksRunning)
            {
                if (in_Id != null && in_SelectableTypes != null && in_SelectableTypes.Count > 0)
                {                    
                    // A non-null id makes the task call the RelationQuery overload that takes no
                    // source tree; the source tree passed here is therefore not used by the query
                    // itself.
                    RelationSelectionQueryTask relationSelectionQueryTask = new RelationSelectionQueryTask(m_Database,
                        in_Id,
                        in_RelationType,
                        new TreeOperation(m_Database.AddToTree),
                        in_SelectableTypes,
                        m_Database.GetSelectableDetailObjectTree(),
                        m_SelectionTree,
                        SelectionQueryTaskComplete);
                    m_TasksRunning.Add(relationSelectionQueryTask);
                }

                if (m_TasksRunning.Count > 0)
                {
                    RunSelectionTasks();
                }
                else
                {
                    SelectionComplete();
                }
            }
        }

        /// <summary>
        /// Replaces the selection with objects matching a name, searched across all selectable
        /// objects.
        /// </summary>
        public void SelectionSet(String in_Name, HashSet<PaObjectType> in_SelectableTypes, bool in_IgnoreSubtasks)
        {
            SelectionClear(true); // clear everything out but get ready for another selection operation

            lock (m_TasksRunning)
            {
                if (in_Name != null && in_SelectableTypes != null && in_SelectableTypes.Count > 0)
                {                                        
                    NameSelectionQueryTask nameSelectionQueryTask = new NameSelectionQueryTask(m_Database,
                        in_Name,
                        in_IgnoreSubtasks,
                        new TreeOperation(m_Database.AddToTree),
                        in_SelectableTypes,
                        m_Database.GetSelectableDetailObjectTree(),
                        m_SelectionTree,
                        SelectionQueryTaskComplete);
                    m_TasksRunning.Add(nameSelectionQueryTask);
                }

                if (m_TasksRunning.Count > 0)
                {
                    RunSelectionTasks();
                }
                else
                {
                    SelectionComplete();
                }
            }
        }

        /// <summary>
        /// Selects every selectable object without any query task: the copy runs synchronously on
        /// the calling thread while m_TasksRunning is locked.
        /// </summary>
        public void SelectionSetAll()
        {
            SelectionClear(true); // clear everything out but get ready for another selection operation

            lock (m_TasksRunning)
            {
                //
                // The "selection" setting here is the "all inclusive" selection. Essentially this used to be a traversal
                // of all of the selectable elements in the tree. We now store that value at construction, so this operation
                // is a straight copy of its entries into the selection tree, which stays owned by this engine.
                //
                ITreeIterator<key_DETAIL_OBJECT, data_DETAIL_OBJECT> itr = m_Database.GetSelectableDetailObjectTree().GetIterator();
                // Walks the database's selectable tree in key order and puts each entry into the
                // freshly created empty selection tree.
                key_DETAIL_OBJECT key = default(key_DETAIL_OBJECT);
                data_DETAIL_OBJECT val = default(data_DETAIL_OBJECT);
                while (itr.GetCurrentMoveNext(ref key, ref val))
                {
                    m_SelectionTree.Put(key, val);
                }
                // Goes straight to the traversal phase; RunTraversals signals completion itself
                // when no kernel is registered.
                RunTraversals();
            }
        }

        /// <summary>
        /// Adds objects to the current selection without cancelling a running operation; null or
        /// empty lists return without touching kernels or the completion signal.
        /// </summary>
        public void SelectionAdd(List<Id> in_Id)
        {
            lock (m_TasksRunning)
            {
                if (in_Id == null)
                {
                    return;
                }
                else if (in_Id.Count > 0)
                {
                    // Kernels are restarted because the traversal that follows streams the whole
                    // selection again, not just the added objects.
                    PrepareForSelection();

                    IdSelectionQueryTask idSelectionQueryTask = new IdSelectionQueryTask(m_Database,
                        in_Id,
                        new TreeOperation(m_Database.AddToTreeWithTaskGroupReflection),
                        m_Database.GetSelectableDetailObjectTree(),
                        m_SelectionTree,
                        SelectionQueryTaskComplete);
                    m_TasksRunning.Add(idSelectionQueryTask);

                    RunSelectionTasks();
                }
            }
        }

        /// <summary>
        /// Adds objects from the given rectangles; an invalid pair of lists is ignored without any
        /// state change.
        /// </summary>
        public void SelectionAdd(List<RectangleSelectionRange> in_Ranges, List<HashSet<PaObjectType>> in_SelectableTypes)
        {
            lock (m_TasksRunning)
            {
                if (ValidateRanges(in_Ranges, in_SelectableTypes))
                {
                    PrepareForSelection();
                                        
                    for (int i = 0; i < in_Ranges.Count; ++i)
                    {
                        RectangleSelectionRange range = in_Ranges[i];
                        List<RectangleSelectionRange> localRanges = new List<RectangleSelectionRange>() { range };
                        // Adds always use the partial-overlap RangeQuery; only SelectionSet offers
                        // the fully-inclusive variant.
                        RangeSelectionQueryTask rangeSelectionQueryTask = new RangeSelectionQueryTask(m_Database,
                            localRanges,
                            false,
                            new TreeOperation(m_Database.AddToTree),
                            in_SelectableTypes[i],
                            m_Database.GetSelectableDetailObjectTree(),
                            m_SelectionTree,
                            SelectionQueryTaskComplete);
                        m_TasksRunning.Add(rangeSelectionQueryTask);
                    }

                    RunSelectionTasks();
                }
            }
        }

        /// <summary>
        /// Grows the selection with objects related to those already selected; nothing happens when
        /// the selection is empty or no types are given.
        /// </summary>
        public void SelectionAdd(RelationType in_RelationType, HashSet<PaObjectType> in_SelectableTypes)
        {
            lock (m_TasksRunning)
            {
                if (in_SelectableTypes == null)
                {
                    return;
                }
                else if (m_SelectionTree.Count > 0 && in_SelectableTypes.Count > 0)
                {
                    PrepareForSelection();

                    // false means the related objects found are copied into the selection at merge
                    // time instead of replacing it.
                    CreateTemporaryResultTree(false);
                  
                    // With a null id the task uses the current selection as its source tree and
                    // writes into the temporary tree, so the selection is read, not written, while
                    // the query runs.
                    RelationSelectionQueryTask relationSelectionQueryTask = new RelationSelectionQueryTask(m_Database,
                        null,
                        in_RelationType,
                        new TreeOperation(m_Database.AddToTree),
                        in_SelectableTypes,
                        m_SelectionTree,
                        m_TemporaryTree,
                        SelectionQueryTaskComplete);
                    m_TasksRunning.Add(relationSelectionQueryTask);

                    RunSelectionTasks();
                }
            }
        }

        /// <summary>
        /// Adds subtasks or supertasks of the selected objects; only Task is passed as the
        /// selectable type, and nothing happens on an empty selection.
        /// </summary>
        public void SelectionAdd(NestingType in_NestingType)
        {
            lock (m_TasksRunning)
            {
                if (m_SelectionTree.Count > 0)
                {
                    PrepareForSelection();

                    CreateTemporaryResultTree(false);
                    
                    NestingSelectionQueryTask nestingSelectionQueryTask = new NestingSelectionQueryTask(m_Database,
                        in_NestingType,
                        new TreeOperation(m_Database.AddToTree),
                        new HashSet<PaObjectType>() { PaObjectType.Task },
                        m_SelectionTree,
                        m_TemporaryTree,
                        SelectionQueryTaskComplete);
                    m_TasksRunning.Add(nestingSelectionQueryTask);

                    RunSelectionTasks();
                }
            }
        }

        /// <summary>
        /// Removes one object, reflecting task groups onto their task objects; a null id returns
        /// before the kernels are restarted.
        /// </summary>
        public void SelectionRemove(Id in_Id)
        {
            lock (m_TasksRunning)
            {
                if (in_Id == null)
                {
                    return;
                }

                PrepareForSelection();                

                // The id is wrapped in a one-element list because IdSelectionQueryTask only takes
                // lists.
                IdSelectionQueryTask idSelectionQueryTask = new IdSelectionQueryTask(m_Database,
                    new List<Id>() { in_Id },
                    new TreeOperation(m_Database.RemoveFromTreeWithTaskGroupReflection),
                    m_Database.GetSelectableDetailObjectTree(),
                    m_SelectionTree,
                    SelectionQueryTaskComplete);
                m_TasksRunning.Add(idSelectionQueryTask);

                RunSelectionTasks();

            }
        }

        /// <summary>
        /// Removes objects found in the given rectangles directly from the selection tree, one task
        /// per range.
        /// </summary>
        public void SelectionRemove(List<RectangleSelectionRange> in_Ranges, List<HashSet<PaObjectType>> in_SelectableTypes)
        {
            lock (m_TasksRunning)
            {
                if (ValidateRanges(in_Ranges, in_SelectableTypes))
                {
                    PrepareForSelection();
                    
                    for (int i = 0; i < in_Ranges.Count; ++i)
                    {
                        RectangleSelectionRange range = in_Ranges[i];
                        List<RectangleSelectionRange> localRanges = new List<RectangleSelectionRange>() { range };
                        RangeSelectionQueryTask rangeSelectionQueryTask = new RangeSelectionQueryTask(m_Database,
                            localRanges,
                            false,
                            new TreeOperation(m_Database.RemoveFromTree),
                            in_SelectableTypes[i],
                            m_Database.GetSelectableDetailObjectTree(),
                            m_SelectionTree,
                            SelectionQueryTaskComplete);
                        m_TasksRunning.Add(rangeSelectionQueryTask);
                    }

                    RunSelectionTasks();
                }
            }
        }

        /// <summary>
        /// Narrows the selection to objects matching any of the name stacks. These checks run
        /// before the lock, and an empty argument is treated as intersecting with nothing, which
        /// clears the whole selection.
        /// </summary>
        public void SelectionIntersect(List<List<String>> in_NameStacks, HashSet<PaObjectType> in_SelectableTypes)
        {
            // An empty selection intersected with anything stays empty, so there is nothing to
            // cancel or start.
            if (m_SelectionTree.Count == 0)
            {
                return;
            }
            else if (in_NameStacks == null || in_SelectableTypes == null || in_NameStacks.Count == 0 || in_SelectableTypes.Count == 0)
            {
                SelectionClear();
                return;
            }
            
            lock (m_TasksRunning)
            {
                PrepareForSelection();

                // true means the temporary tree, filled from the current selection as source,
                // replaces the selection when all tasks complete.
                CreateTemporaryResultTree(true);
                
                NameStackSelectionQueryTask nameStackSelectionQueryTask = new NameStackSelectionQueryTask(m_Database,
                    in_NameStacks,
                    new TreeOperation(m_Database.AddToTree),
                    in_SelectableTypes,
                    m_SelectionTree,
                    m_TemporaryTree,
                    SelectionQueryTaskComplete);
                m_TasksRunning.Add(nameStackSelectionQueryTask);

                RunSelectionTasks();
                
            }
        }

        /// <summary>
        /// Narrows the selection to the given ids; a null or empty list clears the selection.
        /// </summary>
        public void SelectionIntersect(List<Id> in_Id)
        {
            if (m_SelectionTree.Count == 0)
            {
                return;
            }
            else if (in_Id == null || in_Id.Count == 0)
            {
                SelectionClear();
                return;
            }

            lock (m_TasksRunning)
            {
                PrepareForSelection();
                
                CreateTemporaryResultTree(true);                
                
                // Source is the current selection rather than all selectable objects, so only ids
                // already selected can land in the temporary tree that replaces it.
                IdSelectionQueryTask idSelectionQueryTask = new IdSelectionQueryTask(m_Database,
                    in_Id,
                    new TreeOperation(m_Database.AddToTreeWithTaskGroupReflection),
                    m_SelectionTree,
                    m_TemporaryTree,
                    SelectionQueryTaskComplete);
                m_TasksRunning.Add(idSelectionQueryTask);

                RunSelectionTasks();
                
            }
        }

        /// <summary>
        /// Narrows the selection to objects matching the name; ignore-subtasks is always false for
        /// intersection.
        /// </summary>
        public void SelectionIntersect(String in_Name, HashSet<PaObjectType> in_SelectableTypes)
        {
            if (m_SelectionTree.Count == 0)
            {
                return;
            }
            else if (in_Name == null || in_SelectableTypes == null || in_SelectableTypes.Count == 0)
            {
                SelectionClear();
                return;
            }

            lock (m_TasksRunning)
            {
                PrepareForSelection();
               
                CreateTemporaryResultTree(true);
                
                NameSelectionQueryTask nameSelectionQueryTask = new NameSelectionQueryTask(m_Database,
                    in_Name,
                    false,
                    new TreeOperation(m_Database.AddToTree),
                    in_SelectableTypes,
                    m_SelectionTree,
                    m_TemporaryTree,
                    SelectionQueryTaskComplete);
                m_TasksRunning.Add(nameSelectionQueryTask);

                RunSelectionTasks();
                
            }
        }

        /// <summary>
        /// Keeps only selected objects of one type; the type set passes through SelectionQueryTask,
        /// so TaskGroup also keeps Task and QueueTask objects.
        /// </summary>
        public void SelectionIntersect(PaObjectType in_Type)
        {
            if (m_SelectionTree.Count == 0)
            {
                return;
            }

            lock (m_TasksRunning)
            {
                PrepareForSelection();                
                CreateTemporaryResultTree(true);
                             
                TypeSelectionQueryTask typeSelectionQueryTask = new TypeSelectionQueryTask(m_Database,
                    new TreeOperation(m_Database.AddToTree),
                    new HashSet<PaObjectType>() { in_Type },
                    m_SelectionTree,
                    m_TemporaryTree,
                    SelectionQueryTaskComplete);
                m_TasksRunning.Add(typeSelectionQueryTask);

                RunSelectionTasks();
                
            }
        }

        /// <summary>
        /// Replaces the selection with objects related to the current selection; an empty selection
        /// or no types leaves everything unchanged.
        /// </summary>
        public void SelectionModify(RelationType in_RelationType, HashSet<PaObjectType> in_SelectableTypes)
        {
            if (m_SelectionTree.Count == 0 || in_SelectableTypes == null || in_SelectableTypes.Count == 0)
            {
                return;
            }

            lock (m_TasksRunning)
            {
                PrepareForSelection();               
                // Unlike SelectionAdd with a relation, true here makes the related objects replace
                // the selection rather than join it.
                CreateTemporaryResultTree(true);               
                
                RelationSelectionQueryTask relationSelectionQueryTask = new RelationSelectionQueryTask(m_Database,
                     null,
                    in_RelationType,
                    new TreeOperation(m_Database.AddToTree),
                    in_SelectableTypes,
                    m_SelectionTree,
                    m_TemporaryTree,
                    SelectionQueryTaskComplete);
                m_TasksRunning.Add(relationSelectionQueryTask);

                RunSelectionTasks();
                
            }
        }

        /// <summary>
        /// Replaces the selection with the next object matching the name after in_LastObject;
        /// unlike the intersect methods this runs even when the selection is empty.
        /// </summary>
        public void SelectionModify(String in_Name, HashSet<PaObjectType> in_SelectableTypes, Id in_LastObject, bool in_IgnoreSubtasks)
        {
            if (in_Name == null || in_SelectableTypes == null || in_SelectableTypes.Count == 0)
            {
                return;
            }

            lock (m_TasksRunning)
            {
                PrepareForSelection();
                
                CreateTemporaryResultTree(true);
                
                // The current selection is passed as the reference tree for the find-next query,
                // and its result goes to the temporary tree that replaces the selection.
                FindNextQueryTask findNextQueryTask = new FindNextQueryTask(m_Database,
                    in_Name,
                    in_LastObject,
                    in_IgnoreSubtasks,
                    new TreeOperation(m_Database.AddToTree),
                    in_SelectableTypes,
                    m_SelectionTree,
                    m_TemporaryTree,
                    SelectionQueryTaskComplete);
                m_TasksRunning.Add(findNextQueryTask);

                RunSelectionTasks();
                
            }
        }

        /// <summary>
        /// Reads m_SelectionTree without taking m_TreeLock.
        /// </summary>
        public bool IsSelected(Id in_Id)
        {
            return m_Database.ContainsObject(m_SelectionTree, in_Id);
        }

        public void GetAllRelations(
            key_DB_ID_PARSE in_SourceObject, 
            out Id sourceId,
            out Dictionary<RelationType, List<RelationItem>> ret
            )
        {
            // Pure pass-through to the database; the selection state plays no part.
            m_Database.GetAllRelations(in_SourceObject, out sourceId, out ret);
        }

        /// <summary>
        /// Pure pass-through to the database for an object's metadata.
        /// </summary>
        public void GetAllMetadata(key_DB_ID_PARSE in_SourceObject, out List<MetadataItem> metadataData)
        {
            m_Database.GetAllMetadata(in_SourceObject, out metadataData);
        }

        /// <summary>
        /// Forwards to the database's GetAllTaskStateData.
        /// </summary>
        public void GetAllTaskStateTransitions(key_DB_ID_PARSE in_SourceObject, out List<StatedataItem> statedataData)
        {
            m_Database.GetAllTaskStateData(in_SourceObject, out statedataData);
        }
       
        /// <summary>
        /// Pure pass-through to the database for a name's source location.
        /// </summary>
        public void GetSourceLocation(key_STRING_HANDLE name, out key_STRING_HANDLE out_sourceLoc)
        {
            m_Database.GetSourceLocation(name, out out_sourceLoc);
        }

        public String StringFromStringHandle(key_STRING_HANDLE in_sh)
        {
            String ret = null;
            // The cast assumes the database also implements IStringHandleAccessor and throws
            // InvalidCastException if it does not; an unknown handle yields null.
            IStringHandle stringHandle = ((IStringHandleAccessor)m_Database).FindStringHandle(in_sh);
            if (stringHandle != null)
            {
                ret = stringHandle.ToString();
            }
            return ret;
        }

        /// <summary>
        /// The database returns fill and text colours together; only the fill colour is returned
        /// and the text colour is dropped.
        /// </summary>
        public uint GetFillColorFromName(key_STRING_HANDLE in_sh, byte pid8, byte tid8)
        {
            uint outFillColor, outTextColor;
            m_Database.GetColor(pid8, tid8, in_sh, out outFillColor, out outTextColor);
            return outFillColor;
        }
       
        public void GetTaskGroups(TaskGroupQueryCallback in_Callback)
        {
            // Scheduled straight on TaskEngine and not tracked in m_TasksRunning, so a selection
            // clear does not cancel or wait for it.
            TaskEngine.Singleton.ScheduleTask(new TaskGroupsQueryTask(m_Database, in_Callback));
        }

        public void GetNames(HashSet<PaObjectType> in_ObjTypes, HashSet<PaMetaObjectType> in_MetaTypes, NameQueryCallback in_Callback)
        {
            // Like GetTaskGroups, an untracked one-off task whose callback receives the name list.
            TaskEngine.Singleton.ScheduleTask(new NameQueryTask(m_Database, in_ObjTypes, in_MetaTypes, in_Callback));
        }

        //
        // Task Notification
        //
        private void SelectionQueryTaskComplete(SelectionTask in_DoneTask, bool in_RanToCompletion)
        {
            // Every query task's completion funnels through here; holding m_TasksRunning makes the
            // removal and the empty check atomic, so only the last finishing task runs the merge.
            lock (m_TasksRunning)
            {
                //
                // The selection task is done. Remove this task from the task list, and merge in its incremental selection result.
                //
                SelectionQueryTask doneTask = in_DoneTask as SelectionQueryTask;
                // Traversal tasks report to SelectionTraversalTaskComplete; receiving one here
                // means the wrong callback was wired up.
                if (doneTask == null)
                {
                    throw new InvalidOperationException("Incorrect task for SelectionQueryTaskComplete callback");
                }

                // Removing before the count check means the last task sees an empty set, e.g.
                // three range tasks leave counts 2, 1, 0, and only the third merges.
                m_TasksRunning.Remove(doneTask);

                // One cancelled task is enough to mark the whole batch, and the flag stays false
                // until SelectionComplete resets it.
                if (!in_RanToCompletion)
                {
                    m_SelectionOperationsRanToCompletion = false;
                } // no else clause

                // Tasks still running means other tasks of this operation will report later, so
                // nothing more happens now.
                if (m_TasksRunning.Count == 0)
                {
                    if (m_SelectionOperationsRanToCompletion)
                    {
                        lock (m_TreeLock)
                        {
                            if (m_TemporaryTree != null)
                            {
                                // Replace mode: the old selection is closed and discarded and the
                                // temporary tree becomes the selection, e.g. an intersect with 3
                                // of 10 selected objects leaves a 3-entry selection.
                                if (m_ClearCurrentSelectionBeforeMerge)
                                {
                                    // The temporary tree is nulled after the swap so
                                    // CancelSelection and CreateTemporaryResultTree do not later
                                    // close what is now the selection.
                                    m_SelectionTree.Close(true);
                                    m_SelectionTree = m_TemporaryTree;
                                    m_TemporaryTree = null;
                                }
                                else
                                {
                                    //
                                    // Don't close the dest tree because we got ranges that overlapped,
                                    // and don't swap pointers because we want the selection tree to
                                    // end up with all ranges in the selection
                                    //
                                    ITreeIterator<key_DETAIL_OBJECT, data_DETAIL_OBJECT> itr = m_TemporaryTree.GetIterator();
                                    key_DETAIL_OBJECT key = default(key_DETAIL_OBJECT);
                                    data_DETAIL_OBJECT val = default(data_DETAIL_OBJECT);
                                    while (itr.GetCurrentMoveNext(ref key, ref val))
                                    {
                                        m_SelectionTree.Put(key, val);
                                    }
                                    m_TemporaryTree.Close(true);
                                    m_TemporaryTree = null;
                                }
                            }
                        }

                        // Runs only when every query task completed, and after the merge, so
                        // traversals see the final selection.
                        RunTraversals();
                    }
                    else
                    {
                        // Cancelled path: kernels are stopped with the flag, which is false here,
                        // and no traversal runs.
                        foreach (var kernelMapEntry in m_Kernels)
                        {
                            List<SelectionProcessingKernel> kernels = kernelMapEntry.Value;

                            foreach (SelectionProcessingKernel kernel in kernels)
                            {
                                kernel.Stop(m_SelectionOperationsRanToCompletion);
                            }
                        }

                        // Signals the waiting CancelSelection and resets the completion flag for
                        // the next operation.
                        SelectionComplete();
                    }
                }
            }
        }

        /// <summary>
        /// Starts one traversal task per data ordering that has kernels; it is called while
        /// m_TasksRunning is held by its callers, which Monitor's re-entrancy allows.
        /// </summary>
        private void RunTraversals()
        {
            lock (m_TasksRunning)
            {
                foreach (KernelDataOrdering order in Enum.GetValues(typeof(KernelDataOrdering)))
                {
                    // A snapshot of the kernel list is taken under m_Kernels, so registration or
                    // removal during the traversal changes only the next traversal.
                    List<SelectionProcessingKernel> kernels = new List<SelectionProcessingKernel>();
                    lock (m_Kernels)
                    {
                        kernels.AddRange(m_Kernels[order]);
                    }

                    // Orderings with no kernels get no task, so with no kernels at all the set
                    // stays empty and completion is signalled below.
                    if (kernels.Count > 0)
                    {
                        SelectionTraversalTask traversalTask = null;
                        // Each KernelDataOrdering value maps to exactly one traversal class; the
                        // task receives the current m_SelectionTree reference, which must not be
                        // swapped until the traversals finish.
                        switch (order)
                        {
                            case KernelDataOrdering.TRACK_ORDER:
                                traversalTask = new TrackOrderSelectionTraversalTask(m_Database, m_SelectionTree, kernels, SelectionTraversalTaskComplete);
                                break;
                            case KernelDataOrdering.START_TIME_ORDER:
                                traversalTask = new TopLevelTaskStartTimeOrderSelectionTraversalTask(m_Database, m_SelectionTree, kernels, SelectionTraversalTaskComplete);
                                break;
                            case KernelDataOrdering.EXTENTS:
                                traversalTask = new TypedTrackExtentsSelectionTraversalTask(m_Database, m_SelectionTree, kernels, SelectionTraversalTaskComplete);
                                break;
                        }

                        // Traversal tasks share m_TasksRunning with query tasks, so
                        // CancelSelection cancels them the same way.
                        m_TasksRunning.Add(traversalTask);
                    }
                }

                // After a merge the set is empty apart from the traversals just added.
                if (m_TasksRunning.Count > 0)
                {
                    RunSelectionTasks();
                }
                else
                {
                    // Reached when no ordering has kernels, so completion is signalled without
                    // running anything.
                    SelectionComplete();
                }
            }
        }

        /// <summary>
        /// Completion callback of traversal tasks; the last one to finish ends the whole operation.
        /// </summary>
        private void SelectionTraversalTaskComplete(SelectionTask in_DoneTraversalTask, bool in_RanToCompletion)
        {
            lock (m_TasksRunning)
            {
                m_TasksRunning.Remove(in_DoneTraversalTask);

                // A cancelled traversal is recorded, though SelectionComplete below resets the
                // flag to true in either case.
                if (!in_RanToCompletion)
                {
                    m_SelectionOperationsRanToCompletion = false;
                } // no else clause

                // Only when all traversals have reported is the completion event set, which is
                // what the next CancelSelection waits for.
                if (m_TasksRunning.Count == 0)
                {
                    SelectionComplete();
                }
            }
        }

        //
        // Selection Operations
        //
        private void CancelSelection()
        {
            // The wait on the completion event is done after leaving this lock, because the tasks'
            // completion callbacks need m_TasksRunning to reach SelectionComplete; waiting while
            // holding it would block them.
            lock (m_TasksRunning)
            {
                // cancel the tasks : tasks have a finite duration but Cancel() 
                // does not block until they are complete 
                foreach (SelectionTask task in m_TasksRunning)
                {
                    task.Cancel();
                }

                // Discarding the temporary tree means a cancelled intersect or add cannot be
                // merged later; the merge mode is reset to its default of replacing.
                lock (m_TreeLock)
                {
                    if (m_TemporaryTree != null)
                    {
                        m_TemporaryTree.Close(true);
                        m_TemporaryTree = null;
                        m_ClearCurrentSelectionBeforeMerge = true;
                    }
                }
            }

            // wait for all of the SPE tasks to go away before we proceed with something else
            m_SelectionOperationComplete.WaitOne();
        }
        
        /// <summary>
        /// The order matters: the event is set before the flag is reset, and both run whenever an
        /// operation ends, whether through tasks, an empty request or a plain clear.
        /// </summary>
        private void SelectionComplete()
        {
            m_SelectionOperationComplete.Set();
            // Resetting here prepares the flag for the next operation, since the completion
            // callbacks only ever set it to false.
            m_SelectionOperationsRanToCompletion = true;
        }
        
        /// <summary>
        /// Starts every registered kernel in every ordering, so they are ready to receive elements
        /// from the traversal that follows the queries.
        /// </summary>
        private void PrepareForSelection()
        {
            lock (m_Kernels)
            {
                foreach (var kernelMapEntry in m_Kernels)
                {
                    List<SelectionProcessingKernel> kernels = kernelMapEntry.Value;

                    foreach (SelectionProcessingKernel kernel in kernels)
                    {
                        kernel.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Shared by the public clear and every SelectionSet overload: true readies the kernels for
        /// a new operation, false clears them and closes out the operation.
        /// </summary>
        private void SelectionClear(bool isPreparingForAnotherSelection)
        {
            // Blocks until the running operation, if any, has signalled completion.
            CancelSelection();

            // Null only after Shutdown, where the tree is not recreated.
            if(m_SelectionTree != null)
            {
                m_SelectionTree.Close(true);
                m_SelectionTree = CreateNewTree();
            }

            // When preparing, completion is left unsignalled on purpose; the caller's tasks or its
            // own SelectionComplete call must set it.
            if (isPreparingForAnotherSelection)
            {
                PrepareForSelection();
            }
            else // clearing selection
            {
                // Clearing sends Clear to every kernel so each can drop its previous results.
                lock (m_Kernels)
                {
                    foreach (var kernelMapEntry in m_Kernels)
                    {
                        List<SelectionProcessingKernel> kernels = kernelMapEntry.Value;

                        foreach (SelectionProcessingKernel kernel in kernels)
                        {
                            kernel.Clear();
                        }
                    }
                }

                // No task will run to signal completion, so it is done here to keep the next
                // CancelSelection from blocking.
                SelectionComplete();
            }
        }

        /// <summary>
        /// Schedules every task in the set, so callers add all tasks of an operation first and call
        /// this once.
        /// </summary>
        private void RunSelectionTasks()
        {
            lock (m_TasksRunning)
            {
                foreach (SelectionTask task in m_TasksRunning)
                {
                    TaskEngine.Singleton.ScheduleTask(task);
                }
            }
        }

        //
        // Private Helpers
        //
        private bool ValidateRanges(List<RectangleSelectionRange> in_Ranges, List<HashSet<PaObjectType>> in_SelectableTypes)
        {
            // Either list missing makes the request invalid.
            if (in_Ranges == null || in_SelectableTypes == null)
            {
                return false;
            }

            // Any single inverted range rejects the whole request, e.g. a range with StartTime 5
            // and EndTime 3 stops every other range from running.
            foreach (RectangleSelectionRange range in in_Ranges)
            {
                if (range.StartTime > range.EndTime)
                {
                    return false;
                }
                else if (range.MinDepth > range.MaxDepth)
                {
                    return false;
                }
            }

            // An empty list is invalid, and each range needs exactly one type set, e.g. two ranges
            // with one type set returns false.
            return (in_Ranges.Count > 0 && (in_Ranges.Count == in_SelectableTypes.Count));
        }

        /// <summary>
        /// Creates a new empty tree in the engine's database file under the next name from the
        /// template.
        /// </summary>
        private IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> CreateNewTree()
        {
            // The name uses the index before the increment, so the index always holds the number
            // of trees created so far.
            DBBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> ret = new DBBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT>(
                m_DatabaseFile
                , string.Format(SELECTION_TREE_NAME_TEMPLATE, (object)m_CurrentSelectionTreeIdx)
                , SELECTION_TREE_BLOCKS_IN_MEMORY
            );

            // Interlocked keeps the counter consistent even if two threads create trees at once.
            Interlocked.Increment(ref m_CurrentSelectionTreeIdx);

            return ret;
        }

        /// <summary>
        /// Prepares the target for intersect, add-by-relation, nesting and modify queries; any
        /// leftover temporary tree is discarded first.
        /// </summary>
        private void CreateTemporaryResultTree(bool clearBeforeMerge)
        {
            lock (m_TreeLock)
            {
                // A temporary tree left by an earlier operation is closed with its contents
                // dropped.
                if (m_TemporaryTree != null)
                {
                    m_TemporaryTree.Close(true);
                    m_TemporaryTree = null;
                };
                m_TemporaryTree = CreateNewTree();
                // Recorded under the same lock as the tree, so SelectionQueryTaskComplete reads a
                // mode that matches this temporary tree.
                m_ClearCurrentSelectionBeforeMerge = clearBeforeMerge;
            }
        }

        //
        // Private Generic Task Definitions
        //
        private abstract class SelectionTask : TaskEngine.Task
        {
            // A delegate fired on the same thread that called TaskEngine.ScheduleTask that 
            // represents that this SPE selection operation is complete
            public delegate void SelectionTaskComplete(SelectionTask queryTask, bool ranToCompletion);

            /// <summary>
            /// The tree this task writes into (query tasks) or reads from (traversal tasks).
            /// </summary>
            protected IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> m_SelectionTree;
            /// <summary>
            /// Always invoked from Done, with or without cancellation, so the engine's count of
            /// running tasks reaches zero.
            /// </summary>
            protected SelectionTaskComplete m_Callback;

            /// <summary>
            /// Passed by reference into the database queries so they can see a cancellation that
            /// arrives mid-query, and checked by traversal loops.
            /// </summary>
            protected bool m_Canceled;

            /// <summary>
            /// The database argument goes to TaskEngine.Task, which exposes it as m_Database.
            /// </summary>
            public SelectionTask(IQueryable in_Database, IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> in_SelectionTree, SelectionTaskComplete in_Callback) : base(in_Database)
            {
                m_SelectionTree = in_SelectionTree;
                m_Callback = in_Callback;
            }

            /// <summary>
            /// Implemented by the query and traversal subclasses; it runs on the TaskEngine thread.
            /// </summary>
            protected abstract void SelectionOperation();

            //
            // Task interface
            //
            protected override void Execute()
            {
                // Execute just delegates; reporting the result is left to Done.
                SelectionOperation();
            }

            /// <summary>
            /// Only sets the flag; the running work stops when it next checks m_Canceled.
            /// </summary>
            protected override void OnCancel()
            {
                m_Canceled = true;
            }

            /// <summary>
            /// Reports ran-to-completion as the opposite of the cancel flag, e.g. a task cancelled
            /// mid-query reports false.
            /// </summary>
            protected override void Done()
            {
                m_Callback(this, !m_Canceled);
            }
        }

        /// <summary>
        /// Feeds the selected entries to a fixed list of kernels in an order the subclass chooses,
        /// one element at a time.
        /// </summary>
        private abstract class SelectionTraversalTask : SelectionTask
        {
            private List<SelectionProcessingKernel> m_Kernels;
            /// <summary>
            /// One handle per kernel, in kernel order, so WaitAll can wait until every kernel is
            /// done with the current element.
            /// </summary>
            private WaitHandle[] m_waits;

            public SelectionTraversalTask(IQueryable in_Database, IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> in_SelectionTree,
                List<SelectionProcessingKernel> in_Kernels, SelectionTaskComplete in_Callback)
                : base(in_Database, in_SelectionTree, in_Callback)
            {
                m_Kernels = in_Kernels;
                // Built once here; kernels added to the engine later are not part of this
                // traversal.
                m_waits = new WaitHandle[m_Kernels.Count];
                for (int ii = 0; ii < m_Kernels.Count; ++ii)
                {
                    m_waits[ii] = m_Kernels[ii].DoneWithDataEvent;
                }
            }

            /// <summary>
            /// Subclasses walk m_SelectionTree and call RunKernels for each element they choose, in
            /// their own order.
            /// </summary>
            protected abstract void Traverse(IQueryable database);

            /// <summary>
            /// Kernels are stopped after the traversal, with true only when it was not cancelled.
            /// </summary>
            protected override void SelectionOperation()
            {
                // The lock is on this task's own copy of the kernel list, taken in RunTraversals.
                lock (m_Kernels)
                {
                    if (m_Kernels.Count > 0)
                    {
                        // Traverse returns early on cancellation in the loops that check
                        // m_Canceled, and the kernels are still stopped below.
                        Traverse(m_Database);

                        foreach (SelectionProcessingKernel kernel in m_Kernels)
                        {
                            kernel.Stop(!m_Canceled);
                        }
                    }
                }
            }

            /// <summary>
            /// Sends one element to every kernel and blocks until each signals its
            /// DoneWithDataEvent, so kernels stay in lock-step with the traversal.
            /// </summary>
            protected void RunKernels(IQueryable database, key_DETAIL_OBJECT key, data_DETAIL_OBJECT data, key_DB_ID_QUERY qid)
            {
                SelectionProcessingKernel.addendum_DETAIL_OBJECT addendum;
                addendum = new SelectionProcessingKernel.addendum_DETAIL_OBJECT();
                // The addendum carries the element's query id so kernels can refer back to the
                // object.
                addendum.Id = new privateDbId(database, IdType.QueryID_Detail, qid);
                // Times are stored in clocks of the element's process, so the time base is looked
                // up by its PID8 before conversion.
                TimeBase timeBase = database.GetTimeBaseByPid(key.PID8);
                addendum.StartTime = TimeDomainConverter.ClocksToDefaultDomain(key.START_TIME, timeBase); 
                addendum.EndTime = TimeDomainConverter.ClocksToDefaultDomain(data.END_TIME, timeBase);
                addendum.Duration = TimeDomainConverter.DurationInClocksToDefaultDomain(data.DURATION, timeBase);

                // All kernels receive the same key, data and addendum.
                foreach (SelectionProcessingKernel kernel in m_Kernels)
                {
                    kernel.ProcessOrderedElement(key, data, addendum);
                }

                // Blocks until every kernel has handled this element before the caller moves to
                // the next one.
                WaitHandle.WaitAll(m_waits);
            }            
        }

        /// <summary>
        /// Feeds kernels only the boundary elements of each track and object type, not the whole
        /// selection.
        /// </summary>
        private class TypedTrackExtentsSelectionTraversalTask : SelectionTraversalTask
        {
            public TypedTrackExtentsSelectionTraversalTask(IQueryable in_Database, IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> in_SelectionTree,
                List<SelectionProcessingKernel> in_Kernels, SelectionTaskComplete in_Callback)
                : base(in_Database, in_SelectionTree, in_Kernels, in_Callback)
            {

            }

            /// <summary>
            /// For each track, each of six object types is visited separately, and each type picks
            /// how its end is found.
            /// </summary>
            protected override void Traverse(IQueryable database)
            {
                List<uint> trackIds = database.GetTrackIds();

                byte pid;
                byte tid;
                foreach (uint trackId in trackIds)
                {                                        
                    // A track id splits into process and thread bytes, which lead the key of every
                    // detail object.
                    dbUtils.GetPidTidofTrackId(trackId, out pid, out tid);

                    // Tasks are fed their first entry and then entries walking back from the end
                    // until one at depth zero is reached.
                    RunKernelForTrackTypeExtents(database, pid, tid, dbTypeConverter.PaType2DbType(PaObjectType.Task), RunKernelForTrackTypeEndUntilDepthZero);
                    // Markers get only their first and last entries.
                    RunKernelForTrackTypeExtents(database, pid, tid, dbTypeConverter.PaType2DbType(PaObjectType.Marker), RunKernelForTrackTypeEnd);
                    // Task groups, queue tasks, frames and events get their first entry and the
                    // last entry at each depth.
                    RunKernelForTrackTypeExtents(database, pid, tid, dbTypeConverter.PaType2DbType(PaObjectType.TaskGroup), RunKernelForTrackTypeEndPerDepth);
                    RunKernelForTrackTypeExtents(database, pid, tid, dbTypeConverter.PaType2DbType(PaObjectType.QueueTask), RunKernelForTrackTypeEndPerDepth);
                    RunKernelForTrackTypeExtents(database, pid, tid, dbTypeConverter.PaType2DbType(PaObjectType.Frame), RunKernelForTrackTypeEndPerDepth);
                    RunKernelForTrackTypeExtents(database, pid, tid, dbTypeConverter.PaType2DbType(PaObjectType.Event), RunKernelForTrackTypeEndPerDepth);
                }
            }

            /// <summary>
            /// Handler chosen per type for the end of a run of entries, given the first entry
            /// already fed.
            /// </summary>
            private delegate void EndTrackTypeKernelRunner(IQueryable database, key_DETAIL_OBJECT startKey);

            /// <summary>
            /// Feeds the first selected entry of the given process, thread and type, then hands its
            /// key to the end handler.
            /// </summary>
            private void RunKernelForTrackTypeExtents(IQueryable database, byte pid, byte tid, byte type, EndTrackTypeKernelRunner endKernelRunner)
            {
                key_DETAIL_OBJECT key;

                // Fields not set stay at their defaults, so the key seeks toward the start of this
                // process, thread and type within the tree's order.
                key = new key_DETAIL_OBJECT();
                key.PID8 = pid;
                key.TID8 = tid;
                key.OBJECT_TYPE = type;

                bool found;
                // When there is no exact match the iterator is moved on once; the prefix check
                // below confirms the entry still belongs to this process, thread and type.
                ITreeIterator<key_DETAIL_OBJECT, data_DETAIL_OBJECT> iter = m_SelectionTree.GetIterator(key, out found);
                if (!found)
                {
                    iter.MoveNext();
                }

                key_DETAIL_OBJECT foundKey = default(key_DETAIL_OBJECT);
                data_DETAIL_OBJECT foundData = default(data_DETAIL_OBJECT);
                key_DB_ID_QUERY foundQid = default(key_DB_ID_QUERY);

                // Any mismatch means the selection holds no entry of this type on this track, so
                // neither start nor end is fed.
                if (iter.GetCurrent(ref foundKey, ref foundData, ref foundQid)
                    && foundKey.OBJECT_TYPE == key.OBJECT_TYPE
                    && foundKey.PID8 == key.PID8
                    && foundKey.TID8 == key.TID8)
                {
                    // The first entry is fed before the end handler, which skips it if it turns
                    // out also to be the last.
                    RunKernels(database, foundKey, foundData, foundQid);
                    // The end handler receives the start key so it can stop at, or skip, that same
                    // entry.
                    endKernelRunner(database, foundKey);
                }
            }

            /// <summary>
            /// Feeds the last selected entry of the same process, thread and type, unless that
            /// entry is the start entry itself.
            /// </summary>
            private void RunKernelForTrackTypeEnd(IQueryable database, key_DETAIL_OBJECT startKey)
            {
                key_DETAIL_OBJECT key;

                key = new key_DETAIL_OBJECT();
                key.PID8 = startKey.PID8;
                key.TID8 = startKey.TID8;
                key.OBJECT_TYPE = startKey.OBJECT_TYPE;
                // Bumping the type gives a key just past every entry of this type, so stepping
                // back once reaches the last one.
                key.OBJECT_TYPE++;

                data_DETAIL_OBJECT foundData = default(data_DETAIL_OBJECT);
                key_DB_ID_QUERY foundQid = default(key_DB_ID_QUERY);

                bool found;
                // Seeks to the first entry of the next type, the same way as in
                // RunKernelForTrackTypeExtents.
                ITreeIterator<key_DETAIL_OBJECT, data_DETAIL_OBJECT> iter = m_SelectionTree.GetIterator(key, out found);
                if (!found)
                {
                    iter.MoveNext();
                }

                // Stepping back lands on the last entry before the seek position, which may belong
                // to another type or track, hence the prefix check.
                if (iter.MovePrevGet(ref key, ref foundData, ref foundQid))
                {
                    // A run of one entry has the same start time and depth as the start key, so
                    // nothing more is fed.
                    if (startKey.OBJECT_TYPE == key.OBJECT_TYPE
                    && startKey.PID8 == key.PID8
                    && startKey.TID8 == key.TID8)
                    {
                        // make sure this is not the exact item we were just processing (a true TE traversal)
                        if (startKey.START_TIME != key.START_TIME
                            || startKey.SUBTASK_DEPTH != key.SUBTASK_DEPTH)
                        { 
                            RunKernels(database, key, foundData, foundQid);
                        }
                    }
                }
            }

            /// <summary>
            /// Walks backwards from the last entry of this type, feeding each one, until an entry
            /// at depth zero has been fed, the start entry is reached, or the prefix changes.
            /// </summary>
            private void RunKernelForTrackTypeEndUntilDepthZero(IQueryable database, key_DETAIL_OBJECT startKey)
            {
                key_DETAIL_OBJECT key;
                data_DETAIL_OBJECT data = default(data_DETAIL_OBJECT);
                key_DB_ID_QUERY qid = default(key_DB_ID_QUERY);

                key = new key_DETAIL_OBJECT();
                key.PID8 = startKey.PID8;
                key.TID8 = startKey.TID8;
                key.OBJECT_TYPE = startKey.OBJECT_TYPE;
                // Same past-the-end seek as in RunKernelForTrackTypeEnd.
                key.OBJECT_TYPE++;

              
                bool found;
                ITreeIterator<key_DETAIL_OBJECT, data_DETAIL_OBJECT> iter = m_SelectionTree.GetIterator(key, out found);
                if (!found)
                {
                    iter.MoveNext();
                }

                // Each step moves one entry earlier; an exhausted iterator ends the walk.
                while (iter.MovePrevGet(ref key, ref data, ref qid))
                {
                    // Leaving the process, thread or type means every entry of this run has been
                    // seen.
                    if(!(startKey.OBJECT_TYPE == key.OBJECT_TYPE
                    && startKey.PID8 == key.PID8
                    && startKey.TID8 == key.TID8))
                    {
                        return;
                    }

                    // make sure this is not the exact item we were just processing (a true TE traversal)
                    if (startKey.START_TIME != key.START_TIME
                        || startKey.SUBTASK_DEPTH != key.SUBTASK_DEPTH)
                    { 
                        // Entries other than the start entry are fed in reverse key order, e.g.
                        // depths 2, 1 and 0 from the end back, stopping after the 0.
                        RunKernels(database, key, data, qid);
                    }
                    else
                    {                
                        // there is no outer task if they also have the same depth
                        return;
                    }

                    // if this depth was zero, we should break because there can be no outer task
                    if (key.SUBTASK_DEPTH == 0)
                    {
                        // A depth-zero entry is the last one fed, as the existing comments
                        // describe.
                        return;
                    }
                }
            }

            /// <summary>
            /// Walks backwards from the last entry of this type, feeding entries until as many
            /// distinct depths have been seen as the database reports for the track.
            /// </summary>
            private void RunKernelForTrackTypeEndPerDepth(IQueryable database, key_DETAIL_OBJECT startKey)
            {
                key_DETAIL_OBJECT key;
                key = new key_DETAIL_OBJECT();
                key.PID8 = startKey.PID8;
                key.TID8 = startKey.TID8;
                key.OBJECT_TYPE = startKey.OBJECT_TYPE;
                key.OBJECT_TYPE++; 

                data_DETAIL_OBJECT foundData = default(data_DETAIL_OBJECT);
                key_DB_ID_QUERY foundQid = default(key_DB_ID_QUERY);

                bool found;
                ITreeIterator<key_DETAIL_OBJECT, data_DETAIL_OBJECT> iter = m_SelectionTree.GetIterator(key, out found);
                if (!found)
                { 
                    iter.MoveNext();
                }

                // The track's depth bounds the walk, e.g. depth 2 with entries at depths 1, 1, 0
                // from the end feeds all three and stops after the 0.
                int trackDepth = database.GetTrackDepth(dbUtils.TrackId(key.PID8, key.TID8));
                // Counts distinct depths only; repeated entries at a depth already seen are still
                // fed but do not move the count.
                HashSet<int> processedDepths = new HashSet<int>();

                // The walk also ends on reaching the start entry or another type or track.
                while (iter.MovePrevGet(ref key, ref foundData, ref foundQid))
                {
                    if (startKey.OBJECT_TYPE == key.OBJECT_TYPE
                    && startKey.PID8 == key.PID8
                    && startKey.TID8 == key.TID8)
                    {
                        if (startKey.START_TIME != key.START_TIME
                            || startKey.SUBTASK_DEPTH != key.SUBTASK_DEPTH)
                        {
                            RunKernels(database, key, foundData, foundQid);
                            // The depth is recorded only for entries actually fed.
                            processedDepths.Add(key.SUBTASK_DEPTH);
                        }
                        else
                        { 
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                    // With a track depth of zero or less this check is never met, and only the
                    // start entry or a prefix change ends the walk.
                    if (processedDepths.Count == trackDepth)
                    {
                        return;
                    }
                }
            }
        }

        private class TrackOrderSelectionTraversalTask : SelectionTraversalTask
        {
            public TrackOrderSelectionTraversalTask(IQueryable in_Database, IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> in_SelectionTree,
                List<SelectionProcessingKernel> in_Kernels, SelectionTaskComplete in_Callback)
                : base(in_Database, in_SelectionTree, in_Kernels, in_Callback)
            {

            }

            /// <summary>
            /// Feeds every selected entry in plain key order, stopping early only on cancellation.
            /// </summary>
            protected override void Traverse(IQueryable database)
            {
                // WARNING: if the ITreeIterator keeps a read lock on the tree,
                // and the kernel has mutated the tree to place a lock for
                // write in the ProcessOrderedElement call (p001360 on 2-9-2010),
                // we will deadlock. 
                ITreeIterator<key_DETAIL_OBJECT, data_DETAIL_OBJECT> iter = m_SelectionTree.GetIterator();

                key_DETAIL_OBJECT key = default(key_DETAIL_OBJECT);
                data_DETAIL_OBJECT data = default(data_DETAIL_OBJECT);
                key_DB_ID_QUERY qid = default(key_DB_ID_QUERY);

                // m_Canceled is checked before each element, so a cancel takes effect after the
                // element in progress.
                while (!m_Canceled && iter.GetCurrentMoveNext(ref key, ref data, ref qid))
                {
                    RunKernels(database, key, data, qid);
                }
            }
        }
   
        /// <summary>
        /// Feeds top-level tasks of all tracks merged by start time, skipping entries that start
        /// inside an already fed task, then every queue task track by track.
        /// </summary>
        private class TopLevelTaskStartTimeOrderSelectionTraversalTask : SelectionTraversalTask
        {
            /// <summary>
            /// A track's iterator paired with the start time, in the default time domain, of the
            /// entry it will read next.
            /// </summary>
            private struct TimedIterator : IComparable
            {
                public double Start;
                public ITreeIterator<key_DETAIL_OBJECT, data_DETAIL_OBJECT> Iterator;

                /// <summary>
                /// Orders by start time only, which is what BinarySearch in InsertInStartOrder
                /// relies on.
                /// </summary>
                public int CompareTo(object obj)
                {
                    return Start.CompareTo(((TimedIterator)obj).Start);
                }
            };
            

            public TopLevelTaskStartTimeOrderSelectionTraversalTask(IQueryable in_Database, IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> in_SelectionTree,
                List<SelectionProcessingKernel> in_Kernels, SelectionTaskComplete in_Callback)
                : base(in_Database, in_SelectionTree, in_Kernels, in_Callback)
            {

            }

            /// <summary>
            /// Keeps the list sorted by start time; BinarySearch returns the complement of the
            /// insertion point when there is no equal entry.
            /// </summary>
            private static void InsertInStartOrder(List<TimedIterator> tis, TimedIterator ti)
            {
                // On an equal start the new item goes before the existing one, e.g. inserting 5
                // into [3, 5, 8] gives [3, 5(new), 5, 8].
                int index = tis.BinarySearch(ti);
                if (index < 0)
                {
                    // The complement gives the first index whose start is larger, e.g. 4 into [3,
                    // 5] gives index 1.
                    index = ~index;
                }
                tis.Insert(index, ti);
            }

            /// <summary>
            /// Each track's iterator is seeked to its first task entry and queued by start time;
            /// the earliest track is then drained until its next top-level task starts after the
            /// next track's, when it is re-queued.
            /// </summary>
            protected override void Traverse(IQueryable database)
            {
                ITreeIterator<key_DETAIL_OBJECT, data_DETAIL_OBJECT> iter;
                key_DETAIL_OBJECT key = default(key_DETAIL_OBJECT);
                data_DETAIL_OBJECT data = default(data_DETAIL_OBJECT);
                key_DB_ID_QUERY qid = default(key_DB_ID_QUERY);

                key_DETAIL_OBJECT key2 = default(key_DETAIL_OBJECT);
                data_DETAIL_OBJECT data2 = default(data_DETAIL_OBJECT);
                key_DB_ID_QUERY qid2 = default(key_DB_ID_QUERY);


                // The track list is read once and used for both the task pass and the queue-task
                // pass.
                List<uint> trackIds = database.GetTrackIds();
                key_DETAIL_OBJECT seekKey;
                byte taskType = dbTypeConverter.PaType2DbType(PaObjectType.Task);
                // Capacity is one slot per track, though tracks with no selected task are never
                // added.
                List<TimedIterator> tis = new List<TimedIterator>(trackIds.Count);
                foreach (uint trackId in trackIds)
                {
                    bool found;
                    TimedIterator ti = default(TimedIterator);
                    seekKey = new key_DETAIL_OBJECT();
                    // The process and thread bytes are written straight into the seek key's
                    // fields.
                    dbUtils.GetPidTidofTrackId(trackId, out seekKey.PID8, out seekKey.TID8);
                    seekKey.OBJECT_TYPE = taskType;

                    // Each track gets its own iterator; these iterators are what the merge loop
                    // below pulls from.
                    iter = m_SelectionTree.GetIterator(seekKey, out found);
                    if (!found)
                    {
                        iter.MoveNext();
                    }
                    // GetCurrent reads without moving, so the merge loop reads this same first
                    // entry again.
                    if (iter.GetCurrent(out key, out data) &&
                            key.OBJECT_TYPE == seekKey.OBJECT_TYPE &&
                            key.PID8 == seekKey.PID8 &&
                            key.TID8 == seekKey.TID8)
                    {
                        //store the track and the tick

                        ti.Start = TimeDomainConverter.ClocksToDefaultDomain(key.START_TIME, database.GetTimeBaseByPid(key.PID8));
                        // The iterator is stored in the struct, so the merge loop can later
                        // re-queue the same iterator at a later start.
                        ti.Iterator = iter;
                        InsertInStartOrder(tis, ti);
                    }
                }

                // Each pass takes the track whose next entry starts earliest and feeds it until
                // another track's entry should come first.
                while (tis.Count > 0)
                {
                    // Index 0 holds the earliest start because the list is kept sorted.
                    ITreeIterator<key_DETAIL_OBJECT, data_DETAIL_OBJECT> iter1 = tis[0].Iterator;
                    tis.RemoveAt(0);
                    // With no other track queued, the current track runs to its end without
                    // yielding.
                    double nextTrackStart = double.MaxValue;
                    if (tis.Count > 0)
                    {
                        nextTrackStart = tis[0].Start;
                    }
                    // Reads the entry the iterator points at and moves it on, so the inner loop
                    // starts scanning from the following entry.
                    iter1.GetCurrentMoveNext(ref key, ref data, ref qid);
                    key2 = key;
                    data2 = data;
                    qid2 = qid;
                    // true means the entry in key2 is ready to be fed; the inner scan sets it back
                    // to true only when it finds the next top-level entry.
                    bool over = true;
                    while (over)
                    {
                        // Cancellation is checked once per fed element.
                        if (m_Canceled)
                        {
                            return;
                        }

                        // The entry fed here always starts at or after the end of the previous fed
                        // entry in this track.
                        RunKernels(database, key2, data2, qid2);

                        key = key2;
                        data = data2;
                        qid = qid2;

                        TimeBase trackTimeBase = database.GetTimeBaseByPid(key2.PID8);
                        // The end of the entry just fed; entries starting before it are nested or
                        // overlapping and are skipped.
                        double end = TimeDomainConverter.ClocksToDefaultDomain(data.END_TIME, trackTimeBase);

                        over = false;
                        // Scans forward for the next entry to feed, stopping on cancel or at the
                        // end of the tree.
                        while (!m_Canceled && iter1.GetCurrentMoveNext(ref key2, ref data2, ref qid2))
                        {
                            double nextTrackTick = TimeDomainConverter.ClocksToDefaultDomain(key2.START_TIME, trackTimeBase);

                            // Reaching another process, thread or type means this track has no
                            // more tasks, so it is not re-queued.
                            if (key2.PID8 != key.PID8 ||
                                key2.TID8 != key.TID8 ||
                                key2.OBJECT_TYPE != taskType)
                            {
                                over = false;
                                break;
                            }

                            // An entry starting before the fed entry's end is skipped, e.g. a fed
                            // task from 0 to 10 skips one starting at 2.
                            if (nextTrackTick < end)
                            {
                                continue;
                            }
                            else if (nextTrackTick > nextTrackStart)
                            {
                                // The next top-level entry starts after the next track's start, so
                                // this track is re-queued at that start, e.g. next start 12
                                // against another track at 11.
                                TimedIterator ti = default(TimedIterator);
                                ti.Start = nextTrackTick;
                                ti.Iterator = iter1;
                                // Stepping back lets the next GetCurrentMoveNext on this iterator
                                // read the entry just found again.
                                iter1.MovePrev();
                                InsertInStartOrder(tis, ti);
                                over = false;
                                break;
                            }
                            // The entry starts at or before the next track's start, including
                            // equal starts, so this track keeps going and the entry is fed next.
                            over = true;
                            break;
                        }

                    }
                }

                // Queue tasks are fed only after every task entry of every track, in key order per
                // track, without merging across tracks.
                byte queueTaskType = dbTypeConverter.PaType2DbType(PaObjectType.QueueTask);
                foreach (uint trackId in trackIds)
                {
                    bool found;
                 
                    seekKey = new key_DETAIL_OBJECT();
                    dbUtils.GetPidTidofTrackId(trackId, out seekKey.PID8, out seekKey.TID8);
                    seekKey.OBJECT_TYPE = queueTaskType;

                    iter = m_SelectionTree.GetIterator(seekKey, out found);
                    if (!found)
                    {
                        iter.MoveNext();
                    }

                    // The fed entries run until the first key of another type or track.
                    while (iter.GetCurrentMoveNext(ref key, ref data, ref qid2))
                    {
                        if (key.OBJECT_TYPE != seekKey.OBJECT_TYPE ||
                           key.PID8 != seekKey.PID8 ||
                           key.TID8 != seekKey.TID8)
                        {
                            break;
                        }

                        RunKernels(database, key, data, qid2);
                    }
                }                
            }
        }

        /// <summary>
        /// Base of every query task: reads m_SrcTree, applies m_TreeOp to matching objects and
        /// writes into the result tree held in m_SelectionTree.
        /// </summary>
        private abstract class SelectionQueryTask : SelectionTask
        {
            /// <summary>
            /// Either the database's tree of all selectable objects or the current selection,
            /// depending on the public call.
            /// </summary>
            protected IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> m_SrcTree;
            /// <summary>
            /// Delegate from the database that decides whether matches are added to or removed from
            /// the result tree.
            /// </summary>
            protected TreeOperation m_TreeOp;
            /// <summary>
            /// Null for tasks built with the constructor that takes no types, such as
            /// IdSelectionQueryTask.
            /// </summary>
            protected HashSet<PaObjectType> m_SelectableTypes;

            /// <summary>
            /// Used by queries that filter by object type; task groups are rewritten here into the
            /// types their query can actually match.
            /// </summary>
            public SelectionQueryTask(IQueryable in_Database, TreeOperation in_TreeOp, HashSet<PaObjectType> in_SelectableTypes,
                IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> in_SrcTree, IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> in_ResultTree, SelectionTaskComplete in_Callback) : 
                base(in_Database, in_ResultTree, in_Callback)
            {
                m_SrcTree = in_SrcTree;
                m_TreeOp = in_TreeOp;
                m_SelectableTypes = in_SelectableTypes;

                // Task groups aren't stored as detail objects, so a task-group request has to act
                // on other objects instead.
                if (m_SelectableTypes.Contains(PaObjectType.TaskGroup))
                {
                    //PaObjectType.TaskGroup is not an IDetailObject so we operate on the real object types by reflection
                    if (m_TreeOp == m_Database.AddToTree)
                    {
                        // Delegate equality compares target and method, so only the plain add and
                        // remove delegates from this database are replaced; other delegates pass
                        // through.
                        m_TreeOp = m_Database.AddToTreeWithTaskGroupReflection;
                    }
                    else if (m_TreeOp == m_Database.RemoveFromTree)
                    {
                        m_TreeOp = m_Database.RemoveFromTreeWithTaskGroupReflection;
                    }

                    //We've changed the operation by reflection. All task group operations are equivalent to task and queue task operations.
                    in_SelectableTypes.Add(PaObjectType.Task);
                    // in_SelectableTypes is the same set as m_SelectableTypes, so the caller's set
                    // gains Task and QueueTask too and keeps them afterwards.
                    in_SelectableTypes.Add(PaObjectType.QueueTask);
                }
            }

            /// <summary>
            /// For queries that take no type filter; the delegate is used as given, with no
            /// task-group rewrite.
            /// </summary>
            public SelectionQueryTask(IQueryable in_Database, TreeOperation in_TreeOp,
                IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> in_SrcTree, IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> in_ResultTree, SelectionTaskComplete in_Callback) : 
                base(in_Database, in_ResultTree, in_Callback)
            {
                m_SrcTree = in_SrcTree;
                m_TreeOp = in_TreeOp;
            }

            //
            // SelectionTask interface
            //
            protected override void SelectionOperation()
            {
                // Runs on a TaskEngine thread; cancellation reaches the database through the ref
                // m_Canceled argument.
                RunSelectionQuery();
            }

            protected abstract void RunSelectionQuery();
        }

        /// <summary>
        /// Queries a list of rectangles, each limited to one track, a time span and a depth span.
        /// </summary>
        private class RangeSelectionQueryTask : SelectionQueryTask
        {
            private List<RectangleSelectionRange> m_Ranges;
            private bool m_FullyInclude;

            public RangeSelectionQueryTask(IQueryable in_Database, List<RectangleSelectionRange> in_Ranges, bool in_FullyInclude, 
                TreeOperation in_TreeOp, HashSet<PaObjectType> in_SelectableTypes, 
                IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> in_SrcTree, IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> in_ResultTree, 
                SelectionTaskComplete in_Callback) : 
                base(in_Database, in_TreeOp, in_SelectableTypes, in_SrcTree, in_ResultTree, in_Callback)
            {
                m_Ranges = in_Ranges;
                m_FullyInclude = in_FullyInclude;
            }

            /// <summary>
            /// Ranges are run one after another in this task, though the engine gives each task a
            /// single range.
            /// </summary>
            protected override void RunSelectionQuery()
            {
                byte queryPID;
                byte queryTID;

                for (int i = 0; i < m_Ranges.Count; ++i)
                {
                    // The track id decides the process, whose time base converts the range into
                    // clocks.
                    dbUtils.GetPidTidofTrackId(m_Ranges[i].TrackId, out queryPID, out queryTID);
                    TimeBase timeBase = m_Database.GetTimeBaseByPid(queryPID);

                    // Range times arrive in the default time domain and are turned into the
                    // process's clocks before the query.
                    ulong startClocks = TimeDomainConverter.DefaultDomainToClocks(m_Ranges[i].StartTime, timeBase);
                    ulong endClocks = TimeDomainConverter.DefaultDomainToClocks(m_Ranges[i].EndTime, timeBase);

                    // The fully-inclusive choice is made per task and holds for every range in it.
                    if (m_FullyInclude)
                    {
                        m_Database.RangeQueryFullyInclusive(m_SrcTree, m_SelectionTree, m_TreeOp, m_SelectableTypes, m_Ranges[i].TrackId,
                        startClocks, endClocks, m_Ranges[i].MinDepth, m_Ranges[i].MaxDepth, ref m_Canceled);
                    }
                    else
                    {
                        m_Database.RangeQuery(m_SrcTree, m_SelectionTree, m_TreeOp, m_SelectableTypes, m_Ranges[i].TrackId,
                        startClocks, endClocks, m_Ranges[i].MinDepth, m_Ranges[i].MaxDepth, ref m_Canceled);
                    }
                }
            }
        }

        /// <summary>
        /// Selects or removes objects by id; the tree operation decides which.
        /// </summary>
        private class IdSelectionQueryTask : SelectionQueryTask
        {
            private List<Id> m_Ids;

            public IdSelectionQueryTask(IQueryable in_Database, List<Id> in_Ids, TreeOperation in_TreeOp,
                IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> in_SrcTree, IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> in_ResultTree, 
                SelectionTaskComplete in_Callback) : 
                base(in_Database, in_TreeOp, in_SrcTree, in_ResultTree, in_Callback)
            {
                m_Ids = in_Ids;
            }

            /// <summary>
            /// The id list is passed through unchanged; what happens to ids absent from the source
            /// tree is up to IdQuery.
            /// </summary>
            protected override void RunSelectionQuery()
            {
                m_Database.IdQuery(m_SrcTree, m_SelectionTree, m_TreeOp, m_Ids, ref m_Canceled);
            }
        }

        /// <summary>
        /// Finds objects related to one given object or to everything in the source tree.
        /// </summary>
        private class RelationSelectionQueryTask : SelectionQueryTask
        {
            private Id m_Id;
            private RelationType m_RelationType;

            public RelationSelectionQueryTask(IQueryable in_Database, Id in_Id, RelationType in_RelationType, 
                TreeOperation in_TreeOp, HashSet<PaObjectType> in_SelectableTypes, 
                IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> in_SrcTree, IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> in_ResultTree, 
                SelectionTaskComplete in_Callback) : 
                base(in_Database, in_TreeOp, in_SelectableTypes, in_SrcTree, in_ResultTree, in_Callback)
            {
                m_Id = in_Id;
                m_RelationType = in_RelationType;
            }

            /// <summary>
            /// The id decides which database overload runs, and so whether the source tree is used.
            /// </summary>
            protected override void RunSelectionQuery()
            {
                // A single object's relations are looked up without a source tree.
                if (m_Id != null)
                {
                    m_Database.RelationQuery(m_SelectionTree, m_TreeOp, m_SelectableTypes, m_Id, m_RelationType, ref m_Canceled);
                }
                else
                {
                    // With no id, the relations of every object in the source tree are used.
                    m_Database.RelationQuery(m_SrcTree, m_SelectionTree, m_TreeOp, m_SelectableTypes, m_RelationType, ref m_Canceled);
                }
            }
        }

        /// <summary>
        /// Finds objects whose name matches, optionally ignoring subtasks.
        /// </summary>
        private class NameSelectionQueryTask : SelectionQueryTask
        {
            private String m_Name;
            private bool m_IgnoreSubtasks;

            public NameSelectionQueryTask(IQueryable in_Database, String in_Name, bool in_IgnoreSubtasks, TreeOperation in_TreeOp, HashSet<PaObjectType> in_SelectableTypes, 
                IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> in_SrcTree, IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> in_ResultTree, 
                SelectionTaskComplete in_Callback) : 
                base(in_Database, in_TreeOp, in_SelectableTypes, in_SrcTree, in_ResultTree, in_Callback)
            {
                m_Name = in_Name;
                m_IgnoreSubtasks = in_IgnoreSubtasks;
            }

            /// <summary>
            /// The name, type filter and subtask flag all go to a single NameQuery call.
            /// </summary>
            protected override void RunSelectionQuery()
            {
                m_Database.NameQuery(m_SrcTree, m_SelectionTree, m_TreeOp, m_SelectableTypes, m_Name, m_IgnoreSubtasks, ref m_Canceled);
            }
        }

        /// <summary>
        /// Keeps source objects whose type is in the filter; all of its behaviour comes from the
        /// base class and TypeQuery.
        /// </summary>
        private class TypeSelectionQueryTask : SelectionQueryTask
        {
            public TypeSelectionQueryTask(IQueryable in_Database, 
                TreeOperation in_TreeOp, HashSet<PaObjectType> in_SelectableTypes, 
                IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> in_SrcTree, IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> in_ResultTree, 
                SelectionTaskComplete in_Callback) : 
                base(in_Database, in_TreeOp, in_SelectableTypes, in_SrcTree, in_ResultTree, in_Callback)
            {                
            }

            protected override void RunSelectionQuery()
            {
                m_Database.TypeQuery(m_SrcTree, m_SelectionTree, m_TreeOp, m_SelectableTypes, ref m_Canceled);
            }
        }

        /// <summary>
        /// Finds subtasks or supertasks of the source tree's objects.
        /// </summary>
        private class NestingSelectionQueryTask : SelectionQueryTask
        {
            private NestingType m_NestingType;

            public NestingSelectionQueryTask(IQueryable in_Database, NestingType in_NestingType,
                TreeOperation in_TreeOp, HashSet<PaObjectType> in_SelectableTypes, 
                IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> in_SrcTree, IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> in_ResultTree, 
                SelectionTaskComplete in_Callback) : 
                base(in_Database, in_TreeOp, in_SelectableTypes, in_SrcTree, in_ResultTree, in_Callback)
            {
                m_NestingType = in_NestingType;
            }

            protected override void RunSelectionQuery()
            {
                // A nesting type other than the two handled cases runs no query, so the task
                // completes with an empty result.
                switch (m_NestingType)
                {
                    case NestingType.IsSubtask:
                        m_Database.SubtaskQuery(m_SrcTree, m_SelectionTree, m_TreeOp, ref m_Canceled);
                        break;
                    case NestingType.IsSupertask:
                        m_Database.SupertaskQuery(m_SrcTree, m_SelectionTree, m_TreeOp, ref m_Canceled);
                        break;
                }
            }
        }

        /// <summary>
        /// Runs one name-stack query per stack, all writing into the same result tree.
        /// </summary>
        private class NameStackSelectionQueryTask : SelectionQueryTask
        {
            List<List<String>> m_NameStacks;

            public NameStackSelectionQueryTask(IQueryable in_Database, List<List<String>> in_NameStacks,
                TreeOperation in_TreeOp, HashSet<PaObjectType> in_SelectableTypes,
                IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> in_SrcTree, IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> in_ResultTree,
                SelectionTaskComplete in_Callback) :
                base(in_Database, in_TreeOp, in_SelectableTypes, in_SrcTree, in_ResultTree, in_Callback)
            {
                m_NameStacks = in_NameStacks;
            }

            /// <summary>
            /// Stacks are queried in list order.
            /// </summary>
            protected override void RunSelectionQuery()
            {
                foreach (List<String> names in m_NameStacks)
                {
                    // Null or empty stacks are skipped instead of being sent to the database.
                    if (names == null || names.Count == 0)
                    {
                        continue;
                    }

                    m_Database.NameStackQuery(m_SrcTree, m_SelectionTree, m_TreeOp, m_SelectableTypes, names, ref m_Canceled);
                }
            }
        }

        /// <summary>
        /// Finds the next matching object after a previous one, with the source tree as the
        /// reference set.
        /// </summary>
        private class FindNextQueryTask : SelectionQueryTask
        {
            private String m_Name;
            private Id m_PreviousID;
            private bool m_IgnoreSubtasks;

            public FindNextQueryTask(IQueryable in_Database, String in_Name, Id in_PreviousObjectID, bool in_IgnoreSubtasks, 
                TreeOperation in_TreeOp, HashSet<PaObjectType> in_SelectableTypes, 
                IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> in_ReferenceTree, IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> in_ResultTree, 
                SelectionTaskComplete in_Callback) : 
                base(in_Database, in_TreeOp, in_SelectableTypes, in_ReferenceTree, in_ResultTree, in_Callback)
            {
                m_Name = in_Name;
                m_PreviousID = in_PreviousObjectID;
                m_IgnoreSubtasks = in_IgnoreSubtasks;
            }

            /// <summary>
            /// The previous object, name and subtask flag go to FindNextQuery unchanged.
            /// </summary>
            protected override void RunSelectionQuery()
            {
                m_Database.FindNextQuery(m_SrcTree, m_SelectionTree, m_TreeOp, m_SelectableTypes, m_Name, m_PreviousID, m_IgnoreSubtasks, ref m_Canceled);
            }
        }


        /// <summary>
        /// Profiling domain and string handles shared by the selection code; the fields stay null
        /// until DeclareIttDomainsAndStringHandles runs.
        /// </summary>
        internal static class Profile
        {
            internal static GT.Itt.Domain DomainSelection;

            internal static GT.Itt.StringHandle Selection;
            internal static GT.Itt.StringHandle Query;
            internal static GT.Itt.StringHandle Traversal;
            internal static GT.Itt.StringHandle Starting;
            internal static GT.Itt.StringHandle Kernel;
            internal static GT.Itt.StringHandle Stopping;
            
            /// <summary>
            /// Because of the Conditional attribute, calls to this method are dropped from builds
            /// that do not define the PROFILE symbol, leaving every field null.
            /// </summary>
            [System.Diagnostics.Conditional("PROFILE")]
            internal static void DeclareIttDomainsAndStringHandles()
            {
                DomainSelection = new GT.Itt.Domain("PlatformAnalyzer.SelectionEngine");
                Selection = new GT.Itt.StringHandle("Selection");
                Query = new GT.Itt.StringHandle("SPE.SelectionQuery");
                Traversal = new GT.Itt.StringHandle("SPE.SelectionTraversal");
                Starting = new GT.Itt.StringHandle("SPE.KernelsStarting");
                Kernel = new GT.Itt.StringHandle("SPE.KernelProcessing");
                Stopping = new GT.Itt.StringHandle("SPE.KernelsStopping");
            }
        }
    }
}
