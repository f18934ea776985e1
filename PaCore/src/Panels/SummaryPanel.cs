/*
 * Tree panel that lists summary rows for a selection and turns the rows a user selects back into a
 * new selection. The constructor registers column sorting and formatting, loads the saved column
 * layout under the type's full name, and follows the document's active-time flag to show or hide
 * the % Active column. AddDataRow fills one row's cells. OnSelectClick parses each selected node
 * path into an object type plus the remaining path parts and asks the selection engine to
 * intersect them. SaveSettings and ResetView store or restore the column layout.
 */
using System;
using System.Collections.Generic;
using PaCore.Utils;
using PaCore.PaRoot;
using PaCore.PaRoot.TimeLine;
using PaCore.PaObjectModel;
using GT.Test;
using PaCore.SelectionProcessingEngine;

namespace PaCore.Panels
{
	/// <summary>
	/// Simple panel that gives a summary of a selection
	/// </summary>
	[Testable]
	internal class SummaryPanel : DataTreePanel
	{
		#region Constructors
		public SummaryPanel(PaCoreDocument in_Document) :
			base(in_Document)
		{
			m_Document.ShowActiveTimeChanged += new EventHandler(m_Document_ShowActiveTimeChanged);

			m_CustomColumnData.Add(ms_ColumnName, new PATree.ColumnData(PATree.ColumnData.SortingMode.Text, PATree.ColumnData.ColumnType.Fixed));
			m_CustomColumnData.Add(ms_ColumnDuration, new PATree.ColumnData(PATree.ColumnData.SortingMode.Numeric, PATree.ColumnData.ColumnType.Time));
			m_CustomColumnData.Add(ms_ColumnPercTotal, new PATree.ColumnData(PATree.ColumnData.SortingMode.Numeric, PATree.ColumnData.ColumnType.Fixed));
			m_CustomColumnData.Add(ms_ColumnPercActive, new PATree.ColumnData(PATree.ColumnData.SortingMode.Numeric, PATree.ColumnData.ColumnType.Fixed));
			m_CustomColumnData.Add(ms_ColumnCount, new PATree.ColumnData(PATree.ColumnData.SortingMode.Numeric, PATree.ColumnData.ColumnType.Fixed));
			m_CustomColumnData.Add(ms_ColumnColor, new PATree.ColumnData(PATree.ColumnData.SortingMode.Numeric, PATree.ColumnData.ColumnType.Fixed));
			// Uses the default order and width arrays from the field initializers, which run
			// before this constructor body.
			m_PATree.LoadColumnSettings(m_AssemblyQualifiedName, m_DefaultColumnOrder, m_DefaultColumnWidths, m_CustomColumnData);
			m_PATree.SetTimeUnit(in_Document.TimeUnitFormatter);
        }

		/// <summary>
		/// Keeps % Active visible only while the document shows active time.
		/// </summary>
		void m_Document_ShowActiveTimeChanged(object sender, EventArgs e)
		{
			m_PATree.SetColumnVisibility(ms_ColumnPercActive, m_Document.ShowActiveTime);
		}

		/// <summary>
		/// Order and widths match by index: Name 400, duration 150, the two percent columns and
		/// Count 90, Color 65.
		/// </summary>
		private string[] m_DefaultColumnOrder = new string[6]{ 
				ms_ColumnName,
				ms_ColumnDuration,
				ms_ColumnPercTotal,
				ms_ColumnPercActive,
				ms_ColumnCount,
				ms_ColumnColor	};
		private int[] m_DefaultColumnWidths = new int[6]{
				400,
				150,
				90,
				90,
				90,
				65		};
		private Dictionary<string, PATree.ColumnData> m_CustomColumnData = new Dictionary<string, PATree.ColumnData>();


		#endregion

		#region Saving/Loading GUI Settings
		/// <summary>
		/// Full type name plus a dot, used as the key prefix for saved column settings.
		/// </summary>
		private string m_AssemblyQualifiedName = typeof(SummaryPanel).FullName + ".";
        private static string ms_ColumnName = "Name";
        private static string ms_ColumnDuration = "Serialized Traced ({0})";
        private static string ms_ColumnPercTotal = "% of Total";
        private static string ms_ColumnPercActive = "% Active";
        private static string ms_ColumnCount = "Count";
        private static string ms_ColumnColor = "Color";

		public override void SaveSettings()
		{
			m_PATree.SaveColumnSettings(m_AssemblyQualifiedName);
		}

		public override void ResetView()
		{
			m_PATree.ResetColumnsToDefault( m_DefaultColumnOrder, m_DefaultColumnWidths );
		}

		public override void OnSelectClick(Object sender, EventArgs e)
		{
            // Throws when the panel's kernel is not a SummaryKernel.
            SummaryKernel summaryKernel = m_Kernel as SummaryKernel;
            if (summaryKernel == null)
            {
                throw new InvalidOperationException("Summary Panel should have Summary Kernel.");
            }

			List<string> nodes = m_PATree.GetSelectedNodes(true);
			List<List<string>> selectedTreeColumns = new List<List<string>>();

            HashSet<PaObjectType> selectedTypes = new HashSet<PaObjectType>();
			char[] delimiters = { '\\' };
            foreach (string fullnode in nodes)
            {
                // Example: "\Task\A\B\" trims to "Task\A\B", which gives kind Task and path parts
                // [A, B]. A node whose first part matches none of the four types is skipped, and a
                // node with only a kind adds its type but no path.
                string nodepath = fullnode.Trim(delimiters);
                string[] trimmednodes = nodepath.Split(delimiters);
                if (trimmednodes.Length > 0)
                {
                    string nodeKind = trimmednodes[0];
                    if (nodeKind == PaObjectType.Task.ToString())
                    {
                        selectedTypes.Add(PaObjectType.Task);
                    }
                    else if (nodeKind == PaObjectType.TaskGroup.ToString())
                    {
                        selectedTypes.Add(PaObjectType.TaskGroup);
                    }
                    else if (nodeKind == PaObjectType.QueueTask.ToString())
                    {
                        selectedTypes.Add(PaObjectType.QueueTask);
                    }
                    else if (nodeKind == PaObjectType.Marker.ToString())
                    {
                        selectedTypes.Add(PaObjectType.Marker);
                    }
                    else
                    {
                        continue;
                    }

                    List<string> treeColumn = new List<string>();
                    for (int i = 1; i < trimmednodes.Length; i++)
                    {
                        treeColumn.Add(trimmednodes[i]);
                    }
                    if (treeColumn.Count > 0)
                    {
                        selectedTreeColumns.Add(treeColumn);
                    }
                }
            }

            // The engine is called only when there is at least one type and one path; types and
            // paths are gathered independently, not as pairs.
            if (selectedTypes.Count > 0 && selectedTreeColumns.Count > 0)
            {
                m_Document.SelectionProcessingEngine.SelectionIntersect(selectedTreeColumns ,selectedTypes);
            }
		}

		/// <summary>
		/// Cells are keyed by column name. Percentages and count are formatted into strings, and
		/// the duration uses the document's time units. Color gets an image, or an empty string
		/// when the color is the document's null color.
		/// </summary>
		public void AddDataRow( string name, double duration, double durationOverTotal, double activeOverDuration, uint color, int depth, int count  )
		{
			m_PATree.AddStringItem(ms_ColumnName, name);
            m_PATree.AddTimeUnitItem(ms_ColumnDuration, duration, m_Document.TimeUnitFormatter);
            m_PATree.AddStringItem(ms_ColumnPercTotal, Helpers.FormatPercent(durationOverTotal) );
            m_PATree.AddStringItem(ms_ColumnPercActive, Helpers.FormatPercent(activeOverDuration));
			if( !m_Document.IsNullColor(color) )
			{
                m_PATree.AddImageItem(ms_ColumnColor, m_Document.ConstructImage(color));
			}
			else
			{
                m_PATree.AddStringItem(ms_ColumnColor, "");
			}
            m_PATree.AddStringItem(ms_ColumnCount, Helpers.FormatClocks(count));
		}
		#endregion
	}
}
