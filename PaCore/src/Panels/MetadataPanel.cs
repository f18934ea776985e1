/*
 * Lists metadata as name/value text pairs in a two-column tree. Column order and widths are saved
 * and restored under a key built from the type's full name. AddDataRow appends one row tagged with
 * an Id, and the select command intersects the document's selection with the Ids of the selected
 * rows. CSV export from this tree is set to spreadsheet form.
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
    class MetadataPanel : DataTreePanel
    {
        #region Constants
        private static string ms_ColumnName = "Name";
        private static string ms_ColumnValue = "Value";
        #endregion Constants

        #region Member Data
        private string[] m_DefaultColumnOrder = { ms_ColumnName, ms_ColumnValue };
        /// <summary>
        /// Widths parallel to m_DefaultColumnOrder: Name 400, Value 100.
        /// </summary>
        private int[] m_DefaultColumnWidths = { 400, 100 };

        private Dictionary<string, PATree.ColumnData> m_CustomColumnData =
            new Dictionary<string, PATree.ColumnData>();

        private string m_AssemblyQualifiedName = typeof(MetadataPanel).FullName + ".";
        #endregion Member Data

        #region Construction
        public MetadataPanel(PaCore.PaRoot.PaCoreDocument in_Document) :
            base(in_Document)
        {
            m_CustomColumnData.Add(ms_ColumnName, new PATree.ColumnData(PATree.ColumnData.SortingMode.Text, PATree.ColumnData.ColumnType.Fixed));
            // Both columns sort as text; there is no time column here.
            m_CustomColumnData.Add(ms_ColumnValue, new PATree.ColumnData(PATree.ColumnData.SortingMode.Text, PATree.ColumnData.ColumnType.Fixed));

            // Must come after both custom column entries are added, since LoadColumnSettings
            // receives that dictionary.
            m_PATree.LoadColumnSettings(m_AssemblyQualifiedName, m_DefaultColumnOrder, m_DefaultColumnWidths, m_CustomColumnData);
            m_PATree.SetTimeUnit(in_Document.TimeUnitFormatter);
            // Set here and not in MarkersPanel, which keeps the tree's default.
            m_PATree.ExportCsvAsSpreadsheet = true;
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

        public void AddDataRow(string name, string value, Id id)
        {
            m_PATree.AddStringItem(MetadataPanel.ms_ColumnName, name);
            m_PATree.AddStringItem(MetadataPanel.ms_ColumnValue, value);
            // Follows the row's two cells, attaching its Id.
            m_PATree.AddRowId(id);
        }
        #endregion Member Functions
    }
}
