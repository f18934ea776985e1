/*
 * Tree panel that lists relation rows in six columns: name, relation type, serialized traced time,
 * start, end and source location. The constructor describes each column's sorting and type, loads
 * the saved column layout under this class's full name, and applies the document's time formatter.
 * SaveSettings and ResetView store or restore that layout. Rows are added with AddDataRow, and the
 * Select item turns the Id tags of the selected rows into a document selection.
 */
using PaCore.Common;
using PaCore.PaObjectModel;
using PaCore.PaRoot;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PaCore.Panels
{
    [GT.Test.Testable]
    class RelationsPanel : DataTreePanel
    {
        #region Static Members
        /// <summary>
        /// These names are also the keys in m_CustomColumnData and in every AddStringItem and
        /// AddTimeUnitItem call, so they must match exactly.
        /// </summary>
        static string ms_ColumnName = "Name";
        static string ms_ColumnRelationType = "Relation Type";
        static string ms_ColumnDuration = "Serialized Traced ({0})";
        static string ms_ColumnStart = "Start ({0})";
        static string ms_ColumnEnd = "End ({0})";
        static string ms_ColumnSourceLoc = "Source Location";
        #endregion Static Members

        /// <summary>
        /// Parallel to m_DefaultColumnWidths: Name defaults to 400 and every other column to 75.
        /// </summary>
        string[] m_DefaultColumnOrder = 
        {
            ms_ColumnName, ms_ColumnRelationType, ms_ColumnDuration, ms_ColumnStart, ms_ColumnEnd, ms_ColumnSourceLoc
        };
        int[] m_DefaultColumnWidths =
        {
            400, 75, 75, 75, 75, 75
        };
        Dictionary<string, PATree.ColumnData> m_CustomColumnData = new Dictionary<string, PATree.ColumnData>();

        /// <summary>
        /// Settings prefix "PaCore.Panels.RelationsPanel.", which is separate from the base panel's
        /// row-limit key.
        /// </summary>
        string m_AssemblyQualifiedName = typeof( RelationsPanel ).FullName + ".";
        #region Construction
        public RelationsPanel( PaCore.PaRoot.PaCoreDocument in_Document ) : base( in_Document )
        {
            m_CustomColumnData.Add( ms_ColumnName, new PATree.ColumnData( PATree.ColumnData.SortingMode.Text, PATree.ColumnData.ColumnType.Fixed ) );
            m_CustomColumnData.Add( ms_ColumnRelationType, new PATree.ColumnData( PATree.ColumnData.SortingMode.Text, PATree.ColumnData.ColumnType.Fixed ) );
            m_CustomColumnData.Add( ms_ColumnDuration, new PATree.ColumnData( PATree.ColumnData.SortingMode.Numeric, PATree.ColumnData.ColumnType.Time ) );
            m_CustomColumnData.Add( ms_ColumnStart, new PATree.ColumnData( PATree.ColumnData.SortingMode.Numeric, PATree.ColumnData.ColumnType.Time ) );
            m_CustomColumnData.Add( ms_ColumnEnd, new PATree.ColumnData( PATree.ColumnData.SortingMode.Numeric, PATree.ColumnData.ColumnType.Time ) );
            m_CustomColumnData.Add( ms_ColumnSourceLoc, new PATree.ColumnData( PATree.ColumnData.SortingMode.Text, PATree.ColumnData.ColumnType.Fixed ) );

            // Runs after all six columns are described in m_CustomColumnData.
            m_PATree.LoadColumnSettings( m_AssemblyQualifiedName, m_DefaultColumnOrder, m_DefaultColumnWidths, m_CustomColumnData );
            m_PATree.SetTimeUnit( in_Document.TimeUnitFormatter );
        }
        #endregion Construction

        #region Interface
        public override void SaveSettings()
        {
            m_PATree.SaveColumnSettings( m_AssemblyQualifiedName );
        }

        public override void ResetView()
        {
            m_PATree.ResetColumnsToDefault( m_DefaultColumnOrder, m_DefaultColumnWidths );
        }

        public override void OnSelectClick( object sender, EventArgs e )
        {
            // Tags that are not Id objects, including null, are skipped; when there are no Ids, an
            // empty list is passed to SelectionSet.
            List<object> selected = m_PATree.GetSelectedNodeTags();
            List<PaCore.PaObjectModel.Id> selectedList = new List<Id>(selected.Count);
            foreach (object item in selected)
            {
                Id id = item as PaCore.PaObjectModel.Id;
                if(id != null )
                    selectedList.Add( id );                
            }

            m_Document.SelectionProcessingEngine.SelectionSet( selectedList );
        }

        public void AddDataRow( string name, string type, double duration, double start, double end, string source, Id id )
        {
            // Adds one row: six cells in column order, with the three time values formatted
            // through the document's formatter, then the row's Id.
            m_PATree.AddStringItem( ms_ColumnName, name );
            m_PATree.AddStringItem( ms_ColumnRelationType, type );
            m_PATree.AddTimeUnitItem( ms_ColumnDuration, duration, m_Document.TimeUnitFormatter );
            m_PATree.AddTimeUnitItem( ms_ColumnStart, start, m_Document.TimeUnitFormatter );
            m_PATree.AddTimeUnitItem( ms_ColumnEnd, end, m_Document.TimeUnitFormatter );
            m_PATree.AddStringItem( ms_ColumnSourceLoc, source );
            m_PATree.AddRowId( id );
        }
        #endregion
    }
}
