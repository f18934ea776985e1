/*
 * For each database object type seen in a selection, builds a tree that sums counts and durations
 * of elements by name, then hands the trees to a SummaryPanel as nested rows. Start marks the
 * panel busy and clears the trees. Each element given to DoElementProcessing goes to a per-type
 * processor: task elements nest under an ancestor found from the previously touched node, and
 * other types are grouped flat under the root. On completion, Stop totals each root, computes each
 * node's share and populates the view on the UI thread, which then drops the trees and clears the
 * busy state.
 */
#region Usings

using System;
using System.Collections.Generic;

using syvoZa;

using PaCore.DataBase;
using PaCore.PaObjectModel;
using PaCore.Panels;
using PaCore.SelectionProcessingEngine;

#endregion

namespace PaCore.SelectionProcessingEngine
{
    #region Default summary kernel

    class SummaryKernel : SelectionProcessingKernel
    {
        #region Result classes

        /// <summary>
        /// Per-type state: the root, the cursor node last created or updated, and the processor
        /// chosen for that type.
        /// </summary>
        protected class TreeificationData
        {
            public ViewTreeNode Tree;
            public ViewTreeNode PrevNode;
            public ElementProcessor Processor;
        }
        /// <summary>
        /// Keyed by the database object type byte of each element.
        /// </summary>
        protected Dictionary<byte, TreeificationData> m_TypeTrees = new Dictionary<byte, TreeificationData>();

        protected class ViewTreeNode
        {
            public key_STRING_HANDLE m_Name;
            public double m_Duration;
            public double m_ActiveTime;
            public int m_Depth;
            public int m_Count;
            private int m_NestDepth;
            public double m_DurationOverTotal = 1.0;
            public UInt32 m_Color;
            public List<ViewTreeNode> m_Children;
            public ViewTreeNode m_Parent;

            /// <summary>
            /// Passing a parent links the node into that parent's children at once, so creating a
            /// node also inserts it. A null parent makes a root whose duration, count and depth
            /// start at 0.
            /// </summary>
            public ViewTreeNode(ViewTreeNode p)
            {
                this.m_Children = new List<ViewTreeNode>();
                this.m_Parent = p;
                if (this.m_Parent != null)
                {
                    this.m_NestDepth = p.m_NestDepth + 1;
                    this.m_Parent.m_Children.Add(this);
                }
            }

            public ViewTreeNode(key_STRING_HANDLE in_Name, double in_Duration, double in_ActiveTime,  int in_Depth, ViewTreeNode in_Parent, UInt32 color)
                : this(in_Parent)
            {
                this.m_Name = in_Name;
                this.m_Duration = in_Duration;
                this.m_ActiveTime = in_ActiveTime;
                this.m_Depth = in_Depth;
                // A new node already stands for its first element, so later matches only
                // increment.
                this.m_Count = 1;
                this.m_Color = color;
            }

            /// <summary>
            /// Every node in the subtree is divided by the same total, not by its parent's
            /// duration: with total 10, a node of 4 gets 0.4 and its child of 1 gets 0.1. A total
            /// of 0 or less gives 0 throughout.
            /// </summary>
            public void ComputeDurationOverTotal(double total)
            {
                if (total > 0)
                {
                    this.m_DurationOverTotal = m_Duration / total;
                }
                else
                {
                    this.m_DurationOverTotal = 0;
                }

                foreach (ViewTreeNode node in this.m_Children)
                {
                    node.ComputeDurationOverTotal(total);
                }
            }

            public void PrintNode()
            {
                string interSp = "";
                for (int i = 0; i < this.m_NestDepth; i++)
                {
                    interSp += "-";
                }
                interSp = interSp + this.m_Name.SH_U64.ToString() + " " + this.m_Count + " " + this.m_Duration + " " + this.m_DurationOverTotal;
        
                foreach (ViewTreeNode node in this.m_Children)
                {
                    node.PrintNode();
                }
            }
        }
        #endregion

        #region Processing

        /// <summary>
        /// PrevNode is passed by ref so that a processor can move the per-type cursor;
        /// DoElementProcessing passes the TreeificationData field, so the move carries over to the
        /// next element.
        /// </summary>
        protected delegate void ElementProcessor(key_DETAIL_OBJECT in_Key, data_DETAIL_OBJECT in_Data, addendum_DETAIL_OBJECT in_Addendum, ViewTreeNode in_Tree, ref ViewTreeNode in_PrevNode);

        public SummaryKernel(SelectionProcessingEngine in_Engine)
            : base(in_Engine)
        {
        }
        public override void Start()
        {
            // forward to view
            SummaryPanel summary = this.View as SummaryPanel;
            if (summary != null)
            {
                summary.SetBusyState(true);
            }
            this.m_TypeTrees.Clear();
        }

        /// <summary>
        /// The trees are created lazily, so the processor for a type is fixed by the first element
        /// of that type after the trees were last cleared.
        /// </summary>
        protected override void DoElementProcessing(key_DETAIL_OBJECT in_Key, data_DETAIL_OBJECT in_Data, addendum_DETAIL_OBJECT in_Addendum)
        {
            TreeificationData tree;
            if (!this.m_TypeTrees.TryGetValue(in_Key.OBJECT_TYPE, out tree))
            {
                tree = new TreeificationData();
                tree.Tree = new ViewTreeNode(null);
                tree.PrevNode = tree.Tree;
                if (dbTypeConverter.PaType2DbType(PaObjectType.Task) == in_Key.OBJECT_TYPE)
                {
                    tree.Processor = this.ProcessNestedElement;
                }
                else
                {
                    tree.Processor = this.ProcessFlatElement;
                }
                this.m_TypeTrees.Add(in_Key.OBJECT_TYPE, tree);
            }

            tree.Processor(in_Key, in_Data, in_Addendum, tree.Tree, ref tree.PrevNode);
        }

        /// <summary>
        /// Groups by name directly under the root with a linear search of its children; in_PrevNode
        /// is updated but does not choose the parent. Active time stays 0 here, so these nodes get
        /// an active ratio of 0 in AddNode.
        /// </summary>
        void ProcessFlatElement(key_DETAIL_OBJECT in_Key, data_DETAIL_OBJECT in_Data, addendum_DETAIL_OBJECT in_Addendum, ViewTreeNode in_Tree, ref ViewTreeNode in_PrevNode)
        {
            in_Tree.m_Count++;
            foreach (ViewTreeNode node in in_Tree.m_Children)
            {
                if (node.m_Name == in_Data.NAME)
                {
                    node.m_Count++;
                    node.m_Duration += in_Addendum.Duration;
                    in_PrevNode = node;
                    return;
                }
            }

            //Assign color for given task
            UInt32 color = this.m_Engine.GetFillColorFromName(in_Data.NAME, in_Key.PID8, in_Key.TID8);
            ViewTreeNode newNode = new ViewTreeNode(in_Data.NAME, in_Addendum.Duration, 0.0, (int)in_Key.SUBTASK_DEPTH, in_Tree, color);
            in_PrevNode = newNode;
        }

        void ProcessNestedElement(key_DETAIL_OBJECT in_Key, data_DETAIL_OBJECT in_Data, addendum_DETAIL_OBJECT in_Addendum, ViewTreeNode in_Tree, ref ViewTreeNode in_PrevNode)
        {
            in_Tree.m_Count++;

            // rollback until we find our parent (our parent is not a sibling of our predecessor) - we're assuming executions present themselves consistently here
            ViewTreeNode theParent = in_PrevNode;
            // Climbs from the previous node until it reaches the root or a node shallower than
            // this element. Example: after a depth-2 node whose parent is at depth 1, an element
            // at depth 1 skips both and attaches to the depth-0 ancestor, while an element at
            // depth 3 stays under the depth-2 node.
            for (; theParent != in_Tree && in_Key.SUBTASK_DEPTH <= theParent.m_Depth; theParent = theParent.m_Parent) { }
            // Duration here is wall time from start to end, while the addendum's Duration is kept
            // as active time.
            double realDuration = in_Addendum.EndTime - in_Addendum.StartTime;
            double realActiveTime = in_Addendum.Duration;

            // A repeated name under the same parent is merged and becomes the cursor, so deeper
            // elements that follow nest under it and identical call paths add up.
            foreach (ViewTreeNode node in theParent.m_Children)
            {
                if (node.m_Name == in_Data.NAME)
                {
                    node.m_Count++;
                    node.m_Duration += realDuration;
                    node.m_ActiveTime += realActiveTime;
                    in_PrevNode = node;
                    return;
                }
            }

            //Assign color for given task
            UInt32 color = this.m_Engine.GetFillColorFromName(in_Data.NAME, in_Key.PID8, in_Key.TID8);
            ViewTreeNode newNode = new ViewTreeNode(in_Data.NAME, realDuration, realActiveTime, (int)in_Key.SUBTASK_DEPTH, theParent, color);
            in_PrevNode = newNode;
        }

        /// <summary>
        /// When the run did not complete, nothing is totalled or shown.
        /// </summary>
        public override void Stop(bool in_RanToCompletion)
        {
            if (in_RanToCompletion)
            {
                //Find duration from top-level aggrigate items
                foreach (KeyValuePair<byte, TreeificationData> pair in this.m_TypeTrees)
                {
                    ViewTreeNode tree = pair.Value.Tree;
                    foreach (ViewTreeNode node in tree.m_Children)
                    {
                        // The root starts at 0, so it ends as the sum of its top-level children:
                        // children of 3 and 7 give a root of 10 and shares of 0.3 and 0.7.
                        tree.m_Duration += node.m_Duration;
                    }

                    foreach (ViewTreeNode node in tree.m_Children)
                    {
                        tree.ComputeDurationOverTotal(tree.m_Duration);
                    }
                }

                PopulateView();
            }
        }

        virtual protected void PopulateView()
        {
            // Off the UI thread the method re-posts itself with BeginInvoke and returns at once,
            // so the trees are read later on the UI thread.
            if (this.View.InvokeRequired)
            {
                this.View.BeginInvoke(new GT.VoidCallback(this.PopulateView));
                return;
            }

            SummaryPanel summary = this.View as SummaryPanel;
            if (summary != null)
            {
                summary.Start();

                foreach (KeyValuePair<byte, TreeificationData> pair in this.m_TypeTrees)
                {
                    PaObjectType type = dbTypeConverter.DbType2PaType(pair.Key);
                    summary.BeginRow();
                    // One header row per type holds the root's total, a share of 1.0, no active
                    // ratio, color or depth, and the number of elements of that type.
                    summary.AddDataRow(type.ToString(), pair.Value.Tree.m_Duration, 1.0, 0.0, 0, 0, pair.Value.Tree.m_Count);

                    foreach (ViewTreeNode node in pair.Value.Tree.m_Children)
                    {
                        AddNode(summary, node);
                    }

                    summary.EndRow();
                }
                summary.Finish();
            }

            // The trees are dropped once shown, so the next run starts from empty.
            this.m_TypeTrees.Clear();
            if (summary != null)
            {
                summary.SetBusyState(false);
            }
        }

        /// <summary>
        /// Each BeginRow is closed only after all descendants are added, so children appear as
        /// nested rows of their parent. The active ratio is active time over duration: 6 of 8 gives
        /// 0.75, and a duration of 0 gives 0.
        /// </summary>
        private void AddNode(SummaryPanel summary, ViewTreeNode node)
        {
            summary.BeginRow();
            string name = m_Engine.StringFromStringHandle(node.m_Name);
            double activeRatio = 0.0;
            if (node.m_Duration > 0)
                activeRatio = node.m_ActiveTime / node.m_Duration;

            summary.AddDataRow(name, node.m_Duration, node.m_DurationOverTotal, activeRatio, node.m_Color, node.m_Depth, node.m_Count);

            foreach (ViewTreeNode child in node.m_Children)
            {
                AddNode(summary, child);
            }
            summary.EndRow();
        }
        #endregion

        /// <summary>
        /// Populating with no trees gives the panel an empty Start/Finish pass and clears its busy
        /// state.
        /// </summary>
        public override void Clear()
        {
            this.m_TypeTrees.Clear();
            this.PopulateView();  
        }
    }
    #endregion
}
