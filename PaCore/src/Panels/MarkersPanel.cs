/*
 * Lists markers in a two-column tree of name and start time. Column order and widths are saved and
 * restored under a key built from the type's full name. AddDataRow adds one row at a time, each
 * tagged with an Id. The select command intersects the document's selection with the Ids of the
 * selected rows.
 */
using System;
using System.Collections.Generic;

using PaCore.PaRoot;
using PaCore.DataBase;
using PaCore.PaObjectModel;
using PaCore.Utils;
using PaCore.PaRoot.TimeLine;

using GT.Test;

using PaCore.Properties;

namespace PaCore.Panels
{
    [Testable]
    class MarkersPanel : DataTreePanel
    {
        #region Constants
        private static string ms_ColumnName = "Name";
        /// <summary>
        /// This exact string, placeholder included, is the key for the column in the default order
        /// and in the custom column data.
        /// </summary>
        private static string ms_ColumnStart = "Start ({0})";
        #endregion Constants

        #region Member Data
        private string[] m_DefaultColumnOrder = { ms_ColumnName, ms_ColumnStart };
        /// <summary>
        /// Widths parallel to m_DefaultColumnOrder: Name 400, Start 100.
        /// </summary>
        private int[] m_DefaultColumnWidths = { 400, 100 };

        private Dictionary<string, PATree.ColumnData> m_CustomColumnData =
            new Dictionary<string, PATree.ColumnData>();

        private string m_AssemblyQualifiedName = typeof(MarkersPanel).FullName + ".";
        #endregion Member Data

        #region Construction
        public MarkersPanel(PaCore.PaRoot.PaCoreDocument in_Document) : 
            base(in_Document)
        {
            m_CustomColumnData.Add(ms_ColumnName, new PATree.ColumnData(PATree.ColumnData.SortingMode.Text, PATree.ColumnData.ColumnType.Fixed));
            // Start sorts numerically and is typed as a time column.
            m_CustomColumnData.Add(ms_ColumnStart, new PATree.ColumnData(PATree.ColumnData.SortingMode.Numeric, PATree.ColumnData.ColumnType.Time));

            // Must come after both custom column entries are added, since LoadColumnSettings
            // receives that dictionary.
            m_PATree.LoadColumnSettings(m_AssemblyQualifiedName, m_DefaultColumnOrder, m_DefaultColumnWidths, m_CustomColumnData);
            m_PATree.SetTimeUnit(in_Document.TimeUnitFormatter);
        }
        #endregion Construction

        #region Member Functions
        public override void SaveSettings()
        {
            m_PATree.SaveColumnSettings(m_AssemblyQualifiedName);
        }

        public override void ResetView()
        {
            m_PATree.ResetColumnsToDefault(m_DefaultColumnOrder, m_DefaultColumnWidths);
        }

        public override void OnSelectClick(object sender, EventArgs e)
        {
            List<object> selectedObjects = m_PATree.GetSelectedNodeTags();
            List<Id> ids = new List<Id>(selectedObjects.Count);
            foreach (object obj in selectedObjects)
            {
                // Tags that are not Id instances are skipped; if none remain, an empty list is
                // still passed on.
                Id id  = obj as Id;
                if (id != null) {
                    ids.Add(id);
                }
            }
            m_Document.SelectionProcessingEngine.SelectionIntersect(ids);
        }

        /// <summary>
        /// Add a data row to this table.
        /// </summary>
        /// <param name="name">The name of the marker.</param>
        /// <param name="start">The unadjusted start-time of the marker.</param>
        public void AddDataRow(string name, double start, Id id)
        {
            m_PATree.AddStringItem(MarkersPanel.ms_ColumnName, name);
            // Stores the raw start time together with the document's time formatter.
            m_PATree.AddTimeUnitItem(MarkersPanel.ms_ColumnStart, start, m_Document.TimeUnitFormatter);
            // Follows the row's cells, attaching its Id.
            m_PATree.AddRowId(id);
        }
        #endregion Member Functions
    }
}
