/*
 * Shows task rows in a six-column tree: name, start, end, wall time, active time and source
 * location. The four time columns are typed as Time and their names hold a format slot. The
 * constructor registers sort mode and type for each column, loads the saved layout and sets the
 * time unit. Callers then add rows with AddDataRow, and each row is tagged with an Id. The Select
 * action passes the selected rows' Ids to the document's selection engine, and the active-time
 * toggle shows or hides the Active column.
 */
using System.Collections.Generic;

using PaCore.PaObjectModel;
using PaCore.PaRoot;
using PaCore.PaRoot.TimeLine;
using PaCore.Utils;

using GT.Test;

namespace PaCore.Panels
{
    [GT.Test.TestableAttribute]
    class TaskTreePanel : DataTreePanel
    {
        //Column names
        private static string ms_ColumnName = "Name";
        /// <summary>
        /// These same strings are the keys used in m_CustomColumnData, in the default order and in
        /// AddDataRow, so they must match exactly.
        /// </summary>
        private static string ms_ColumnStart = "Start ({0})";
        private static string ms_ColumnEnd = "End ({0})";
        private static string ms_ColumnWalltime = "Wall Time ({0})";
        private static string ms_ColumnActive = "Active Time ({0})";
        private static string ms_ColumnSourceLoc = "Source Location";

        //Default column orders
        string[] m_DefaultColumnOrder = new string[] {ms_ColumnName, ms_ColumnStart, ms_ColumnEnd, ms_ColumnWalltime, ms_ColumnActive, ms_ColumnSourceLoc};
        /// <summary>
        /// Matches m_DefaultColumnOrder by index: the name column is 400 pixels and the other five
        /// are 100.
        /// </summary>
        int[] m_DefaultColumnWidths = new int[] {400, 100, 100, 100, 100, 100};


        /// <summary>
        /// Sort mode and column type for each column, keyed by name. Dictionary.Add throws on a
        /// duplicate key, so every column name must be distinct.
        /// </summary>
        Dictionary<string, PATree.ColumnData> m_CustomColumnData = new Dictionary<string, PATree.ColumnData>();

        //Assembly qualified name to save to configuration file
        string m_AssemblyQualifiedName = typeof(TaskTreePanel).FullName + ".";
        public TaskTreePanel(PaCoreDocument in_Document)
            : base(in_Document)
        {
            // Only changes to the flag are handled here; the constructor does not set the Active
            // column's visibility itself.
            m_Document.ShowActiveTimeChanged += new System.EventHandler(m_Document_ShowActiveTimeChanged);

            //Replace end of string with formatted Time Unit string if it's the end
            m_CustomColumnData.Add(ms_ColumnName, new PATree.ColumnData(PATree.ColumnData.SortingMode.Text, PATree.ColumnData.ColumnType.Fixed));
            m_CustomColumnData.Add(ms_ColumnStart, new PATree.ColumnData(PATree.ColumnData.SortingMode.Numeric, PATree.ColumnData.ColumnType.Time));
            m_CustomColumnData.Add(ms_ColumnEnd, new PATree.ColumnData(PATree.ColumnData.SortingMode.Numeric, PATree.ColumnData.ColumnType.Time));
            m_CustomColumnData.Add(ms_ColumnWalltime, new PATree.ColumnData(PATree.ColumnData.SortingMode.Numeric, PATree.ColumnData.ColumnType.Time));
            m_CustomColumnData.Add(ms_ColumnActive, new PATree.ColumnData(PATree.ColumnData.SortingMode.Numeric, PATree.ColumnData.ColumnType.Time));
            m_CustomColumnData.Add(ms_ColumnSourceLoc, new PATree.ColumnData(PATree.ColumnData.SortingMode.Text, PATree.ColumnData.ColumnType.Fixed));

            // Column data is filled in first because LoadColumnSettings receives it together with
            // the default order and widths.
            m_PATree.LoadColumnSettings(m_AssemblyQualifiedName, m_DefaultColumnOrder, m_DefaultColumnWidths, m_CustomColumnData);
            m_PATree.SetTimeUnit(in_Document.TimeUnitFormatter);
        }

        private void m_Document_ShowActiveTimeChanged(object sender, System.EventArgs e)
        {
            // Shows or hides the Active column to match the document flag.
            m_PATree.SetColumnVisibility(ms_ColumnActive, m_Document.ShowActiveTime);
        }

        /// <summary>
        /// Save the details panel settings.
        /// </summary>
        public override void SaveSettings()
        {
            m_PATree.SaveColumnSettings(m_AssemblyQualifiedName);
        }

        /// <summary>
        /// Reset the view back to the default.
        /// </summary>
        public override void ResetView()
        {
            m_PATree.ResetColumnsToDefault(m_DefaultColumnOrder, m_DefaultColumnWidths);
        }

        /// <summary>
        /// Process the Focus request.
        /// This is a good way to expose selection for testing.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void OnSelectClick(object sender, System.EventArgs e)
        {
            // Tags that are not Id objects are dropped, and the list is presized to the tag count.
            // An empty selection still calls SelectionIntersect with an empty list.
            var tags = m_PATree.GetSelectedNodeTags();
            var ids = new List<Id>(tags.Count);

            //Filter to only the Ids we plan to select
            foreach (var obj in tags)
            {
                var id = obj as Id;
                if (id != null)
                {
                    ids.Add(id);
                }
            }

            m_Document.SelectionProcessingEngine.SelectionIntersect(ids);
        }


        /// <summary>
        /// Add a task data row to the task panel.
        /// </summary>
        public void AddDataRow(string name, double start, double end, double walltime,
                               double active, string source, Id id)
        {
            // Fills one row cell by cell in column order, then tags it with the Id. Times go
            // through the document's current formatter, and the Active value is added even when
            // its column is hidden.
            m_PATree.AddStringItem(ms_ColumnName, name);
            m_PATree.AddTimeUnitItem(ms_ColumnStart, start, m_Document.TimeUnitFormatter);
            m_PATree.AddTimeUnitItem(ms_ColumnEnd, end, m_Document.TimeUnitFormatter);
            m_PATree.AddTimeUnitItem(ms_ColumnWalltime, walltime, m_Document.TimeUnitFormatter);
            m_PATree.AddTimeUnitItem(ms_ColumnActive, active, m_Document.TimeUnitFormatter);
            m_PATree.AddStringItem(ms_ColumnSourceLoc, source);
            m_PATree.AddRowId(id);
        }
    }
}
