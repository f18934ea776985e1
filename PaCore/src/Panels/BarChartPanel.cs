using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text;
using PaCore.DataBase;
using PaCore.PaObjectModel;
using PaCore.SelectionProcessingEngine;
using PaCore.PaRoot;

namespace PaCore.Panels
{
    public partial class BarChartPanel : PAPanelView 
    {
        public BarChartPanel(PaCoreDocument in_Document)
            : base(in_Document)
        {
            // Kept in this field because the other methods reach the engine through it.
            m_PaCoreDocument = m_Document;

            InitializeComponent();
            // Set after InitializeComponent, which creates m_TaskGroups.
            m_TaskGroups.SetSelectionListCallback(HandleGraphSelectionList);
        }

        #region Public methods

        public override void InitializeView()
        {
            // Query for the necessary information to initialize this panel.
            m_PaCoreDocument.SelectionProcessingEngine.GetTaskGroups(TaskGroupQueryResultCallback);
        }

        /// <summary>
        /// Clears the chart selection while the engine works; SelectionProcessingStopped rebuilds
        /// it from the engine's state.
        /// </summary>
        public void SelectionProcessingStarted()
        {
            ResetSelection();
        }

        public void SelectionProcessingStopped()
        {
            List<int> newSelection = new List<int>();
            List<TaskGroupData> visible = m_TaskGroupData.FindAll(data => m_VisibleTaskGroupNames.Contains(data.Name));
            // The chart selection holds positions among the visible groups, not ids, so each group
            // is checked against the engine by its id and its position is kept.
            for (int i = 0; i < visible.Count; ++i)
            {
                if (m_PaCoreDocument.SelectionProcessingEngine.IsSelected(visible[i].Id))
                {
                    newSelection.Add(i);
                }
            }

            m_TaskGroups.Selection = newSelection;
        }

        public void ResetSelection()
        {
            m_TaskGroups.Selection = new List<int>();
        }

        /// <summary>
        /// in_Index is a position among the visible groups, as used for the chart selection.
        /// </summary>
        public TaskGroupData GetToolTipData(int in_Index)
        {
            return m_TaskGroupData.FindAll(data => m_VisibleTaskGroupNames.Contains(data.Name))[in_Index];
        }

        #endregion

        #region Private Methods
        protected void TaskGroupQueryResultCallback(List<TaskGroupData> in_Data)
        {
            // Results may come back on an engine thread; the call is marshalled to the UI thread
            // before any control or list is touched.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new TaskGroupQueryCallback(TaskGroupQueryResultCallback), new object[] { in_Data });
                return;
            }

            // All three collections are cleared before the data check, so a null or empty result
            // leaves them empty, and the menus and the chart are rebuilt empty.
            m_TaskGroupData.Clear();
            m_TaskGroupColors.Clear();
            m_VisibleTaskGroupNames.Clear();

            if (in_Data != null && in_Data.Count > 0)
            {
                m_TaskGroupData.AddRange(in_Data);

                // Names and colors go into sets, so groups that share a name or color add one menu
                // entry and one color each.
                foreach (TaskGroupData info in in_Data)
                {
                    // Track and show all category (task group) names.
                    if (!m_VisibleTaskGroupNames.Contains(info.Name))
                    {
                        m_VisibleTaskGroupNames.Add(info.Name);
                    }

                    // Track and show all category colors.
                    if (!m_TaskGroupColors.Contains(info.Color))
                    {
                        m_TaskGroupColors.Add(info.Color);
                    }
                }
            }

            InitializeSortComboBox();
            InitializeDisplayComboBox();

            m_TaskGroups.SetColors(m_TaskGroupColors);
            // Every name starts visible, matching the checked menu items built in
            // InitializeDisplayComboBox.
            m_TaskGroups.SetRenderData(m_TaskGroupData, m_VisibleTaskGroupNames);
        }

        /// <summary>
        /// Builds the selection as runs of consecutive positions in m_TaskGroupData, each written
        /// as IdRange(first id, last id). Positions 1, 2, 4 give "IdRange(id1, id2) OR IdRange(id4,
        /// id4)". Runs only join when each position is exactly one more than the last, so the
        /// selection must be in ascending order or the result falls into many one-element ranges.
        /// Returns null when nothing is selected.
        /// </summary>
        private string ConvertSelectionToString()
        {
            // Using the Selection Representation in the barchart, we form the Selection DSL. E.g. If the user selects
            // entry # 1, # 2, # 3, we need to construct the string "IdRange(0,2)" which is the ASCII fomat for the
            // selection DSL. We need to break into ID ranges to keep the DSL
            // string from getting too big.

            // This might best be handled using the concept of task group id ranges built into the Selection engine. But we
            // can't count on this being available so we construct it explicitly.

            String selectionString = null;

            // The easiest way to handle this is to crawl through Selection,finding ranges. E.g. if we get 1, 2, 4,
            // we need to find "1,2" as an identifiable range,then we'll have a 4 left over and so we produce
            // "IdRange(0,1) OR ID(3)" as the final selection string.
            if (m_TaskGroups.Selection != null && m_TaskGroups.Selection.Count > 0)
            {
                // The first selected position opens the first run; the loop below starts at 1 for
                // that reason.
                int initialIndex = m_TaskGroups.Selection[0];
                int currentIndex = initialIndex;

                // We'll write back into the builder
                StringBuilder builder = new StringBuilder();

                for (int i = 1; i < m_TaskGroups.Selection.Count; ++i)
                {
                    // A position that is not the next one closes the current run and starts a new
                    // one from it.
                    if (m_TaskGroups.Selection[i] == currentIndex + 1)
                    {
                        // Increment on continiuous stream
                        currentIndex = m_TaskGroups.Selection[i];
                    }
                    else
                    {
                        // Append this range
                        builder.Append("IdRange(" + m_TaskGroupData[initialIndex].Id + ", " +
                            m_TaskGroupData[currentIndex].Id + ") OR ");

                        // Re-intiialize to provide an additional range
                        currentIndex = initialIndex = m_TaskGroups.Selection[i];
                    }
                }

                // Always append:
                builder.Append("IdRange(" + m_TaskGroupData[initialIndex].Id + ", " +
                       m_TaskGroupData[currentIndex].Id + ")");

                selectionString = builder.ToString();
            }

            return selectionString;
        }

        /// <summary>
        /// Maps chart positions back to ids and sends the full selection, not a change, to the
        /// engine.
        /// </summary>
        private void HandleGraphSelectionList(List<int> newSelection)
        {
            // Inform the SelectionProcessingEngine of the new selection.
            List<Id> selectionList = new List<Id>(newSelection.Count);
            List<TaskGroupData> visible = m_TaskGroupData.FindAll(data => m_VisibleTaskGroupNames.Contains(data.Name));
            foreach (int selectionIndex in newSelection)
            {
                selectionList.Add(visible[selectionIndex].Id);
            }

            // Send that entire selection back to the engine.
            m_Document.SelectionProcessingEngine.SelectionSet(selectionList);
        }

        private void InitializeDisplayComboBox()
        {
            VTSelector.DropDownItems.Clear();

            // Add Display (Filtering) Options Here
            foreach (string name in m_VisibleTaskGroupNames)
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem(name);
                // Items start checked because every name is visible after new data arrives.
                menuItem.Checked = true;
                menuItem.Click += new System.EventHandler(DisplayDropDownItemClicked);
                VTSelector.DropDownItems.Add(menuItem);
            }
        }

        private void InitializeSortComboBox()
        {
            VTSortBy.DropDownItems.Clear();

            ToolStripMenuItem defaultSort = new ToolStripMenuItem("Start Time");
            defaultSort.Checked = true;
            defaultSort.Enabled = false;
            VTSortBy.DropDownItems.Add(defaultSort);
            // Only one sort order is offered, so the sort button stays hidden.
            VTSortBy.Visible = false;
        }

        // This handles changes to the Display View box.
        private void DisplayDropDownItemClicked(System.Object sender, System.EventArgs ea)
        {
            ToolStripMenuItem senderMenuItem = sender as ToolStripMenuItem;
            if (null != senderMenuItem)
            {
                // The visible set is changed from the state before the click, and then the check
                // mark is flipped, so the two stay the same.
                if (senderMenuItem.Checked)
                {
                    m_VisibleTaskGroupNames.Remove(senderMenuItem.Text);
                }
                else
                {
                    m_VisibleTaskGroupNames.Add(senderMenuItem.Text);
                }

                senderMenuItem.Checked = !senderMenuItem.Checked;
            }

            // Process the new data.
            Cursor.Current = Cursors.WaitCursor;
            // The chart is redrawn from the full data and filtered by the visible names, so names
            // that are turned back on show again.
            m_TaskGroups.SetRenderData(m_TaskGroupData, m_VisibleTaskGroupNames);
            Cursor.Current = Cursors.Default;
        }

        private void YScaleDec_Click(object sender, EventArgs e)
        {
            m_TaskGroups.YScaleDec();
        }

        private void YScaleInc_Click(object sender, EventArgs e)
        {
            m_TaskGroups.YScaleInc();
        }

        private void XScaleDec_Click(object sender, EventArgs e)
        {
            m_TaskGroups.XScaleDec();
        }

        private void XScaleInc_Click(object sender, EventArgs e)
        {
            m_TaskGroups.XScaleInc();
        }

        private void ResetZoom_Click(object sender, EventArgs e)
        {
            m_TaskGroups.ResetZoom();
        }
        #endregion
    }
}
