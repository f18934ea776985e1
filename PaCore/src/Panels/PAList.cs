/*
 * Wraps a WinForms ListView in details mode for panels that show rows of values. Each row is added
 * as a PAListViewItem kept in m_ListItems at the same index as its ListView row, so SetTimeUnit
 * can regenerate every cell's text when the time format changes. Column names, order and widths
 * are read from and written to the settings store under keys built from a panel-specific prefix.
 * An optional context menu copies selected rows to the clipboard or exports all rows to a text or
 * CSV file, and columns can share the control's width evenly on every resize.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Timers;
using System.IO;

using GT.Test;

using PaCore.PaRoot;
using PaCore.PaRoot.Dialogs;
using PaCore.Utils;
using PaCore.PaObjectModel;
using PaCore.SelectionProcessingEngine;
using PaCore.PaRoot.TimeLine;

using PaCore.Common;

#endregion // Using Directives

namespace PaCore.Panels
{
    [TestableAttribute()]
    public class PAList
    {
        #region Public Abstract Classes
        /// <summary>
        /// Row model for the list: subclasses hold the raw values and turn them into one string per
        /// column for a given time format, which is what makes re-rendering possible.
        /// </summary>
        public abstract class PAListViewItem
        {
            /// <summary>
            /// The arguments are not used here; subclasses keep their own data.
            /// </summary>
            public PAListViewItem(params object[] data)
            {
            }

            public abstract string[] ToStringArray(TimeFormatter formatter);
        }
        #endregion // Public Abstract Classes

        #region Construction

        /// <summary>
        /// Sets up the ListView in details view with full-row selection and clickable headers, and
        /// hooks Resize so automatic column sizing follows the control. Ctrl+C is assigned to the
        /// Copy item here, though the item only joins a menu in AddDefaultContextMenuItems.
        /// </summary>
        public PAList()
        {
            m_ListView.FullRowSelect = true;
            m_ListView.GridLines = true;
            m_ListView.HeaderStyle = ColumnHeaderStyle.Clickable;
            m_ListView.Name = "PAListView";
            m_ListView.TabIndex = 12;
            m_ListView.UseCompatibleStateImageBehavior = false;
            m_ListView.View = View.Details;
            m_ListView.Resize += new EventHandler(ListView_Resize);

            m_CopyMenuItem.ShortcutKeys = Keys.Control | Keys.C;
        }

        #endregion // Construction

        #region Public Properties

        public bool AllowColumnReorder
        {
            get
            {
                return m_ListView.AllowColumnReorder;
            }

            set
            {
                m_ListView.AllowColumnReorder = value;
            }
        }

        public bool AutoResizeColumns
        {
            get
            {
                return m_AutoResizeColumns;
            }

            set
            {
                m_AutoResizeColumns = value;
            }
        }

        public bool ShowColumnNames
        {
            get
            {
                return m_ShowColumnNames;
            }

            set
            {
                m_ShowColumnNames = value;
            }
        }

        #endregion // Public Properties

        #region Public Delegates

        public System.Windows.Forms.MouseEventHandler MouseClick
        {
            // This property only adds handlers: null is ignored, and a handler cannot be removed
            // through it.
            set
            {
                if (value != null)
                    m_ListView.MouseClick += value;
            }
        }

        public System.ComponentModel.CancelEventHandler ContextMenuOpeningHandler
        {
            // Creates the context menu on first use so the Opening handler has a strip to attach
            // to; later calls add more handlers to the same strip.
            set
            {
                if (value != null)
                {
                    if (m_ListView.ContextMenuStrip == null)
                        m_ListView.ContextMenuStrip = new ContextMenuStrip();

                    m_ListView.ContextMenuStrip.Opening += value;
                }
            }
        }

        #endregion // Public Delegates

        #region Public Functions

        public System.Windows.Forms.Control GetControl()
        {
            return m_ListView;
        }

        public bool IsEmpty()
        {
            return m_ListView.Items.Count == 0;
        }

        /// <summary>
        /// Builds the default order string by joining names with commas and trimming the trailing
        /// one, so {"X", "B"} gives "X,B". That string is used when no order is saved under
        /// panelSetting + "ColumnOrder".
        /// </summary>
        public void LoadColumnSettings(string panelSetting, string[] defaultOrder, int[] defaultWidths)
        {
            StringBuilder sb = new StringBuilder();

            foreach (string s in defaultOrder)
            {
                sb.Append(s + g_commaSeparator);
            }

            string order = PaCore.Common.SettingsManager.Singleton.Get<string>(panelSetting + "ColumnOrder", sb.ToString().TrimEnd(new char[] { ',' }));
            string[] orderArray = order.Split(new char[] { ',' });

            int[] widths = PAPanel.GetColumnWidths(panelSetting, defaultWidths);

            // Columns are created only when the order and width lists have the same length;
            // otherwise none are added. New columns are appended to any already present.
            if (orderArray.Length == widths.Length)
            {
                for (int i = 0; i < orderArray.Length; i++)
                {
                    ColumnHeader header = new ColumnHeader();
                    header.Name = orderArray[i];
                    // Header text stays blank unless ShowColumnNames was set before this call; the
                    // name is still kept for lookup by GetColumnIndex and ResetColumnsToDefault.
                    if (m_ShowColumnNames)
                    {
                        header.Text = orderArray[i];
                    }
                    else
                    {
                        header.Text = "";
                    }
                    header.Width = widths[i];
                    if (header.Name == "B") // There is one known numerical column; make it right aligned
                        header.TextAlign = HorizontalAlignment.Right;

                    m_ListView.Columns.Add(header);
                }
            }

            // Auto sizing is on by default and replaces the widths just applied.
            if (m_AutoResizeColumns)
                SizeColumnsToControl();
        }

        /// <summary>
        /// Writes names and current widths as comma lists in Columns collection order, the format
        /// LoadColumnSettings reads back.
        /// </summary>
        public void SaveColumnSettings(string panelSetting)
        {
            StringBuilder order = new StringBuilder();
            StringBuilder widths = new StringBuilder();

            for (int i = 0; i < m_ListView.Columns.Count; i++)
            {
                order.Append(m_ListView.Columns[i].Name + g_commaSeparator);
                widths.Append(m_ListView.Columns[i].Width.ToString() + g_commaSeparator);
            }

            PaCore.Common.SettingsManager.Singleton.Set<string>(panelSetting + "ColumnOrder", order.ToString().TrimEnd(new char[] { ',' }));
            PaCore.Common.SettingsManager.Singleton.Set<string>(panelSetting + "ColumnWidths", widths.ToString().TrimEnd(new char[] { ',' }));
        }

        /// <summary>
        /// Restores each default column's display position and width by matching names. Names not
        /// in the list are ignored.
        /// </summary>
        public void ResetColumnsToDefault(string[] defaultOrder, int[] defaultWidths)
        {
            lock (m_LockList)
            {
                // defaultWidths is indexed alongside defaultOrder, so it needs at least as many
                // entries.
                for (int i = 0; i < defaultOrder.Length; i++)
                {
                    // fix up the order
                    int co = -1;
                    for (int j = 0; j < m_ListView.Columns.Count; j++)
                    {
                        if (m_ListView.Columns[j].Name == defaultOrder[i])
                        {
                            co = j;
                            break;
                        }
                    }

                    if (co >= 0)
                    {
                        m_ListView.Columns[co].DisplayIndex = i;
                        m_ListView.Columns[co].Width = defaultWidths[i];
                    }

                }

                if (m_AutoResizeColumns)
                    SizeColumnsToControl();
            }
        }

        public void Clear()
        {
            // Both lists are emptied together to keep the index pairing.
            m_ListItems.Clear();
            m_ListView.Items.Clear();
        }

        public void AddListItem(TimeFormatter formatter, Font font, PAListViewItem paitem)
        {
            // The PAListViewItem and its ListView row are appended in the same order; SetTimeUnit
            // and SetRowVisibility rely on this to match them by index.
            m_ListItems.Add(paitem);

            // Create from strings
            string[] strings = paitem.ToStringArray(formatter);

            // The ListViewItem gets one cell per string, so the string order must match the column
            // order.
            ListViewItem item = new ListViewItem(strings);
            item.Font = font;

            m_ListView.Items.Add(item);
        }

        public void SetTimeUnit(TimeFormatter formatter)
        {
            lock (m_LockList)
            {
                // Rows are paired by index between m_ListItems and the ListView. Each string array
                // is expected to have no more entries than the row has cells, as both come from
                // ToStringArray the same way as in AddListItem.
                for (int i = 0; i < m_ListItems.Count; i++)
                {
                    // Recreate from strings
                    string[] strings = m_ListItems[i].ToStringArray(formatter);

                    for (int j = 0; j < strings.Length; j++)
                    {
                        m_ListView.Items[i].SubItems[j].Text = strings[j];
                    }
                }
            }
        }

        public int GetColumnIndex(string str)
        {
            // Returns the Columns collection index of the last column named str, or -1 if none
            // matches. This is not the display position after the user reorders columns.
            int index = -1;
            for (int i = 0; i < m_ListView.Columns.Count; ++i)
            {
                if (m_ListView.Columns[i].Name.Equals(str))
                {
                    index = i;
                }
            }

            return index;
        }

        /// <summary>
        /// Hiding removes the row from both the ListView and m_ListItems, so the two lists stay
        /// aligned by index. Setting visible to true does nothing, so a hidden row
        /// cannot be shown again.
        /// </summary>
        public void SetRowVisibility(int index, bool visible)
        {
            if (index < m_ListView.Items.Count)
                if (!visible)
                {
                    m_ListView.Items[index].Remove();
                    m_ListItems.RemoveAt(index);
                }
        }

        public void AddDefaultContextMenuItems()
        {
            // Attaches the click handlers, adds Export (with Text and CSV sub-items) and Copy to
            // the strip, and then sets the flag that makes AddContextMenuItem insert items rather
            // than append them.
            if (m_ListView.ContextMenuStrip == null)
                m_ListView.ContextMenuStrip = new ContextMenuStrip();

            m_ExportTextMenuItem.Click += new EventHandler(exportText_Click);
            m_ExportCSVMenuItem.Click += new EventHandler(exportCSV_Click);
            m_CopyMenuItem.Click += new EventHandler(copyMenu_Click);

            m_ExportMenuItem.DropDownItems.AddRange(new ToolStripItem[] { m_ExportTextMenuItem,
                                                                            m_ExportCSVMenuItem });

            m_ListView.ContextMenuStrip.Items.Add(m_ExportMenuItem);
            m_ListView.ContextMenuStrip.Items.Add(m_CopyMenuItem);

            m_HasDefaultContextMenuItems = true;
        }

        public void SetDefaultContextMenuItemState(bool state)
        {
            m_ExportMenuItem.Enabled = state;
            m_ExportTextMenuItem.Enabled = state;
            m_ExportCSVMenuItem.Enabled = state;
            m_CopyMenuItem.Enabled = state;
        }

        public void AddContextMenuItem(ToolStripMenuItem item)
        {
            if (item == null)
                return;

            if (m_ListView.ContextMenuStrip == null)
                m_ListView.ContextMenuStrip = new ContextMenuStrip();

            if (m_HasDefaultContextMenuItems)
            {
                // Once the defaults are present, new items go 3 slots before the end. With only
                // Export and Copy appended, the item goes first.
                m_ListView.ContextMenuStrip.Items.Insert(Math.Max(0, m_ListView.ContextMenuStrip.Items.Count - 3), item);
            }
            else
            {
                m_ListView.ContextMenuStrip.Items.Add(item);
            }
        }
        #endregion // Public Functions

        #region Private Functions

        #region Private Event Handling
        private void ListView_Resize(object sender, EventArgs eventArgs)
        {
            if (m_AutoResizeColumns)
                SizeColumnsToControl();
        }

        private void SizeColumnsToControl()
        {
            if (m_ListView.Columns.Count > 0)
            {
                // Division happens first, so each column gets an equal share minus one pixel: a
                // 400-pixel control with 3 columns gives 400 / 3 - 1 = 132 per column.
                int availableWidth = m_ListView.Width / m_ListView.Columns.Count - 1;

                foreach (ColumnHeader header in m_ListView.Columns)
                {
                    header.Width = availableWidth;
                }
            }
        }

        private void exportText_Click(object sender, EventArgs e)
        {
            ExportStatistics(Helpers.EXPORT_FILE_TYPE.TXT,
                    ExportDialog.EXPORT_FORMAT.EXPORT_FORMAT_TXT);

        }
        private void exportCSV_Click(object sender, EventArgs e)
        {
            ExportStatistics(Helpers.EXPORT_FILE_TYPE.CSV,
                    ExportDialog.EXPORT_FORMAT.EXPORT_FORMAT_CSV);

        }
        private void copyMenu_Click(object sender, EventArgs e)
        {
            // Puts a comma after every cell of each selected row, the last one included, and ends
            // each row with Environment.NewLine, so cells a and b give "a,b," followed by a
            // newline.
            string copyStr = "";

            for (int i = 0; i < m_ListView.SelectedItems.Count; i++)
            {
                for (int j = 0; j < m_ListView.SelectedItems[i].SubItems.Count; j++)
                {
                    copyStr += m_ListView.SelectedItems[i].SubItems[j].Text + g_commaSeparator;
                }
                copyStr += System.Environment.NewLine;
            }

            Clipboard.SetData(DataFormats.Text, copyStr);
        }

        private void ExportStatistics(Helpers.EXPORT_FILE_TYPE in_ExportType, ExportDialog.EXPORT_FORMAT in_ExportFormat)
        {
            string out_FileName = Helpers.SaveExport(in_ExportType);

            // A null file name from the save prompt stops the export, and an empty list writes no
            // file.
            if (out_FileName != null)
            {
                if (m_ListView.Items.Count > 0)
                {
                    StreamWriter outputFile = null;

                    try
                    {
                        // If the file cannot be opened, a message box reports it; outputFile stays
                        // null and the method returns.
                        outputFile = new StreamWriter(out_FileName, false);
                    }
                    catch
                    {
                        string msg = String.Format("Cannot open {0} for writing!", out_FileName);
                        MessageBox.Show(msg, "Intel(R) GPA Platform Analyzer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    if (outputFile == null)
                        return;

                    outputFile.AutoFlush = true;

                    // TXT output separates fields with a space and CSV output with a comma.
                    char separator = ' ';

                    if (in_ExportFormat == ExportDialog.EXPORT_FORMAT.EXPORT_FORMAT_CSV)
                    {
                        separator = ',';
                    }

                    StringBuilder builder = new StringBuilder();

                    // The header row names Label, Value and Unit.
                    builder.Append("Label");
                    builder.Append(separator);
                    builder.Append("Value");
                    builder.Append(separator);
                    builder.Append("Unit");
                    builder.Append("\r\n");

                    outputFile.Write(builder.ToString());

                    builder.Length = 0;

                    foreach (ListViewItem listItem in m_ListView.Items)
                    {
                        foreach (object item in listItem.SubItems)
                        {
                            // A ListViewSubItem's string form wraps its text in braces, so the
                            // text between the first '{' and the last '}' is taken. A string
                            // without braces gives -1 for both positions and is skipped, while
                            // "{}" yields an empty cell.
                            string itemString = item.ToString();

                            // Extract the substring
                            int startPosition = itemString.IndexOf('{');
                            int endPosition = itemString.LastIndexOf('}');

                            if (endPosition>startPosition)
                            {
                                itemString = itemString.Substring(startPosition + 1, endPosition - startPosition -1);

                            // In CSV mode, a cell that contains a comma is wrapped in quotes so it
                            // stays one field.
                            if (separator == ',' && itemString.Contains(separator))
                            {
                                // Wrap in quotes
                                    builder.Append('"' + itemString + '"');
                            }
                            else
                            {
                                    builder.Append(itemString);
                            }

                                // Every cell, the last included, is followed by the separator.
                                builder.Append(separator);
                            }
                        }

                        // Each row ends with CR LF and is written as soon as it is built;
                        // AutoFlush pushes it to the file at once.
                        builder.Append("\r\n");
                        outputFile.Write(builder.ToString());
                        builder.Length = 0;
                    }

                    outputFile.Close();
                }
            }
        }
        #endregion // Private Event Handling
        #endregion // Private Functions

        #region Private Members

        private bool m_HasDefaultContextMenuItems = false;

        private ToolStripMenuItem m_ExportMenuItem = new ToolStripMenuItem("Export Statistics");
        private ToolStripMenuItem m_ExportTextMenuItem = new ToolStripMenuItem("Text");
        private ToolStripMenuItem m_ExportCSVMenuItem = new ToolStripMenuItem("CSV");

        /// <summary>
        /// Separator used by load, save and copy. The TrimEnd calls trim ',' literally, so the two
        /// must agree.
        /// </summary>
        private string g_commaSeparator = ",";

        private ToolStripMenuItem m_CopyMenuItem = new ToolStripMenuItem("Copy");

        /// <summary>
        /// Off by default, so headers show no text unless this is turned on before columns are
        /// loaded.
        /// </summary>
        private bool m_ShowColumnNames = false;

        private System.Windows.Forms.ListView m_ListView = new System.Windows.Forms.ListView(); 

        /// <summary>
        /// List of the PAListViewItem objects corresponding to each ListViewItem in the ListView control.
        /// This is to support retranslation with different time units, since we lose the numeric value
        /// after conversion to a string and we don't want to lose quantitative information when it
        /// can be displayed.
        /// </summary>
        private List<PAListViewItem> m_ListItems = new List<PAListViewItem>();

        /// <summary>
        /// Synchronization around operatings on m_ListItems and m_ListView
        /// </summary>
        private Object m_LockList = new Object();

        private bool m_AutoResizeColumns = true; // sets if all columns are automatically resized; default is true
        #endregion // Private Members
    } // end PAList
} // end Namespace PaCore.Panels
