/*
 * Builds a multi-column tree view row by row on top of a LicensedTreeList, and adds column-layout
 * persistence, clipboard copy and file export. A producer calls Start, then nested BeginRow /
 * Add*Item / EndRow calls, then Finish. Open rows sit on a stack, so a BeginRow made while another
 * row is open becomes that row's child. Finished top-level rows wait in a list until Finish adds
 * them to the control in one batch. A row cap stops node creation and appends a single truncation
 * marker, which the sort handlers keep at the bottom. The context menu exports the tree through
 * ExportDialog, either with one field per nesting level or pivoted into a spreadsheet grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PaCore.Common;
using PaCore.DataBase;
using PaCore.PaObjectModel;
using PaCore.PaRoot.Dialogs;
using PaCore.PaRoot.Controls;
using RicherComponents.ControlsV4.Common;
using RicherComponents.ControlsV4.RichTreeListNS;
using PaCore.Utils;
using GT.Test;

namespace PaCore.Panels
{
  /// <summary>
  /// Wraps one LicensedTreeList. Its build state (open-row stack, pending top-level list, selection
  /// carry-over sets) is guarded by m_LockTree in Start, Finish, ClearTree, SetTimeUnit and the
  /// selection getters.
  /// </summary>
  [Testable]
  public class PATree
  {
    private enum ForceState { None, Collapsed, Expanded };
    private enum EXPORT_FORMAT { EXPORT_FORMAT_TEXT, EXPORT_FORMAT_CSV };
    private enum EXPORT_TYPE { EXPORT_TYPE_SELECTED, EXPORT_TYPE_ALL };

    /// <summary>
    /// One entry per open row on m_CurNodes: the node being filled, plus a ForceState that, when
    /// not None, overrides the depth-based expand rule in EndRow.
    /// </summary>
    private class State
    {
      public RTLTreeNode TreeNode;
      public ForceState ForceState;
    }
    
    /// <summary>
    /// Per-column settings handed to LoadColumnSettings and keyed by column name; only
    /// m_SortingMode is read there, where it picks the comparer and text alignment.
    /// </summary>
    public class ColumnData
    {
      public enum SortingMode { Numeric, Percent, Text }
      public enum ColumnType { Fixed, Variable, Time }

      public SortingMode m_SortingMode;
      public ColumnType m_ColumnType;

      public ColumnData( SortingMode mode, ColumnType type )
      {
        m_SortingMode = mode;
        m_ColumnType = type;
      }
    }

    /// <summary>
    /// Sorts a column whose cells hold text such as "42.5%" by the number before the last
    /// character. The grid sets ColumnIndex and SortDirection, and Comparer hands back this same
    /// object as the IComparer.
    /// </summary>
    private class CompareByPercentage : IComparerHelper, System.Collections.IComparer
    {
      private int m_nColumnIndex = -1;
      private GSortDirectionTypes m_SortDirection;

      public int ColumnIndex
      {
        get { return m_nColumnIndex;}
        set { m_nColumnIndex = value;}
      }

      public GSortDirectionTypes SortDirection
      {
        get { return m_SortDirection;}
        set { m_SortDirection = value;}
      }

      public System.Collections.IComparer Comparer
      {
        get { return this; }
      }

      /// <summary>
      /// Drops the last character and parses the rest, so "42.5%" gives 42.5. Null or empty text
      /// counts as 100, so blank cells sort together with full values. double.Parse uses the
      /// current culture and throws on text that is not a number once the last character is
      /// removed.
      /// </summary>
      private static double PfromS(string s)
      {
        if (string.IsNullOrEmpty(s))
          return 100;

        string pstr = s.Substring(0, s.Length-1);
        return double.Parse(pstr);
      }

      /// <summary>
      /// Both arguments must be RTLTreeNode rows with a sub-item at ColumnIndex. Descending order
      /// swaps the sign of the result, so 10% against 20% gives -1 ascending and 1 descending;
      /// equal percentages give 0.
      /// </summary>
      public int Compare( object x, object y )
      {
        int i = ColumnIndex;
        string xstr = ((RTLTreeNode)x).SubItems[i].Text;
        string ystr = ((RTLTreeNode)y).SubItems[i].Text;
        double xPercent = PfromS(xstr);
        double yPercent = PfromS(ystr);

        if (SortDirection == GSortDirectionTypes.Ascending)
        {
          if (xPercent > yPercent)
            return 1;
          else if (xPercent < yPercent)
            return -1;
        }
        else
        {
          if (xPercent < yPercent)
            return 1;
          else if (xPercent > yPercent)
            return -1;
        }
        return 0;
      }
    }

    /// <summary>
    /// Set by AddDefaultContextMenuItems; until then AddContextMenuItem ignores the requested index
    /// and appends.
    /// </summary>
    private bool m_HasDefaultContextMenuItems = false;

    /// <summary>
    /// Cap on EndRow calls that produce real nodes. The EndRow call that finds m_RowCount equal to
    /// this value adds the truncation marker instead.
    /// </summary>
    private int m_MaxRowCount = 10000;
    /// <summary>
    /// Counts every EndRow call of the current build, nested rows included, and keeps counting past
    /// the cap. Start and Finish reset it.
    /// </summary>
    private int m_RowCount = 0;
    /// <summary>
    /// After the pop in EndRow, a row whose TreeDepth is above this value starts collapsed.
    /// </summary>
    private int m_ExpandDepth = 1;
    /// <summary>
    /// Nodes actually created since the last Start or ClearTree. Unlike m_RowCount it survives
    /// Finish, and the nested export uses it as the node total for its progress bar.
    /// </summary>
    private int m_NodeCount = 0;

    /// <summary>
    /// Maps column name to column index. LoadColumnSettings builds it, and the Add*Item methods
    /// look their column up here.
    /// </summary>
    private Dictionary<string, int> m_ColumnIndexMap;
    /// <summary>
    /// Export routine used by both CSV menu items, switched by ExportCsvAsSpreadsheet. Text exports
    /// always use ExportToFileWithNesting.
    /// </summary>
    private PaCore.PaRoot.Dialogs.ExportDialog.ExportTask.InterpretQueryDataCallback m_ExportToFile;

    private IQueryable m_DB;

    private LicensedTreeList m_RichTree;
    /// <summary>
    /// Finished top-level rows wait here during a build and reach the control only in Finish, so
    /// the control is not changed once per row.
    /// </summary>
    private List<RTLTreeNode> m_ToplevelNodes = new List<RTLTreeNode>();
    /// <summary>
    /// Open rows, innermost on top. BeginRow attaches the new node under Top whenever this stack is
    /// not empty.
    /// </summary>
    private Stack<State> m_CurNodes = new Stack<State>();
    /// <summary>
    /// Selection carry-over: EndRow moves a matching node from this set into m_NewSelectedNodes,
    /// and Finish selects those new nodes once they are in the control.
    /// </summary>
    private HashSet<RTLTreeNode> m_OldSelectedNodes = new HashSet<RTLTreeNode>();
    private List<RTLTreeNode> m_NewSelectedNodes = new List<RTLTreeNode>();
    private bool m_DrawRootTreeLines = true;

    private ToolStripMenuItem m_ExportMenuItem = new ToolStripMenuItem("Export Selected Items");
    private ToolStripMenuItem m_ExportTextMenuItem = new ToolStripMenuItem("Text");
    private ToolStripMenuItem m_ExportCSVMenuItem = new ToolStripMenuItem("CSV");
    private ToolStripMenuItem m_ExportAllMenuItem = new ToolStripMenuItem("Export All");
    private ToolStripMenuItem m_ExportAllTextMenuItem = new ToolStripMenuItem("Text");
    private ToolStripMenuItem m_ExportAllCSVMenuItem = new ToolStripMenuItem("CSV");
    private ToolStripMenuItem m_ExpandAllMenuItem = new ToolStripMenuItem("&Expand All");
    private ToolStripMenuItem m_CollapseAllMenuItem = new ToolStripMenuItem("Collapse &All");
    private ToolStripMenuItem m_CopyMenuItem = new ToolStripMenuItem("Copy");
    /// <summary>
    /// Held while the build lists and the control's node collection are changed or read by the
    /// locked members.
    /// </summary>
    private object m_LockTree = new object();
    /// <summary>
    /// Separator written after every cell by the clipboard copy.
    /// </summary>
    private string g_commaSeparator=",";

    /// <summary>
    /// Creates and styles the tree control and hooks the sort handlers that keep the truncation
    /// marker last. CSV export defaults to the nested layout.
    /// </summary>
    public PATree()
    {
      m_RichTree = new LicensedTreeList();
      m_RichTree.OptimizeForHighNodeCount = true;
      m_RichTree.BeforeSort += m_tree_BeforeSort;
      m_RichTree.AfterSort += m_tree_AfterSort;
      m_RichTree.Resize += m_tree_Resize;
      this.m_RichTree.HotTrackingColor = System.Drawing.SystemColors.HotTrack;
      this.m_RichTree.Location = new System.Drawing.Point(7, 7);
      this.m_RichTree.MultiSelect = true;
      this.m_RichTree.Name = "TreeList";
      this.m_RichTree.SelectedTextColor = System.Drawing.SystemColors.HighlightText;
      this.m_RichTree.SelectionColor = System.Drawing.SystemColors.Highlight;
      this.m_RichTree.ShadedColumnMode = RicherComponents.ControlsV4.Common.RCShadedColumnModes.rcSColNone;
      this.m_RichTree.TabIndex = 1;
      this.m_RichTree.Text = "TreeList";
      this.m_RichTree.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
      this.m_RichTree.UnfocusedSelectionColor = System.Drawing.SystemColors.Control;
      this.m_RichTree.UnfocusedSelectionTextColor = System.Drawing.SystemColors.ControlText;

      m_ExportToFile = ExportToFileWithNesting;

      // Ctrl+C shows as the Copy item's shortcut; the item only gets its click handler in
      // AddDefaultContextMenuItems.
      m_CopyMenuItem.ShortcutKeys = Keys.C | Keys.Control;
    }

    public Control GetControl()
    {
      return m_RichTree;
    }

    /// <summary>
    /// Shrinks the height by the control's top offset, 7 pixels from the constructor, so a 400-high
    /// panel gives a 393-high tree. The width is used unchanged.
    /// </summary>
    public void SetSize(Size s)
    {
      s.Height -= this.m_RichTree.Location.Y;
      this.m_RichTree.Size = s;
    }

    public int NodeCount { get { return m_NodeCount; } }
    public int RowCount { get { return m_RowCount; } }
    /// <summary>
    /// Open rows minus one, so -1 when none is open. EndRow reads it after popping, when it gives
    /// -1 for a top-level row.
    /// </summary>
    public int TreeDepth { get { return m_CurNodes.Count - 1; } }
    public Control Parent { get; set; }

    public int GetSelectedNodeCount()
    {
      lock ( m_LockTree )
        return m_RichTree.SelectedNodes.Count;
    }

    /// <summary>
    /// fullPath selects node.FullPath over the node's own text; the list follows SelectedNodes
    /// order.
    /// </summary>
    public List<string> GetSelectedNodes( bool fullPath )
    {
      lock ( m_LockTree )
      {
        List<string> selection = new List<string>();

        if ( fullPath )
        {
          foreach ( RTLTreeNode node in m_RichTree.SelectedNodes )
            selection.Add( node.FullPath );
        }
        else
        {
          foreach ( RTLTreeNode node in m_RichTree.SelectedNodes )
            selection.Add( node.Text );
        }
        return selection;
      }
    }

    public List<object> GetSelectedNodeTags()
    {
      lock ( m_LockTree )
      {
        List<object> selection = new List<object>();
        foreach ( RTLTreeNode node in m_RichTree.SelectedNodes )
        {
          selection.Add( node.Tag );
        }
        return selection;
      }
    }

    public bool AllowColumnReorder
    {
      get { return m_RichTree.AllowColumnReorder; }
      set { m_RichTree.AllowColumnReorder = value; }
    }

    public bool AllowColumnResizing
    {
      get { return m_RichTree.AllowColumnResizing; }
      set { m_RichTree.AllowColumnResizing = value; }
    }

    public bool SnapLastColumn
    {
      get { return m_RichTree.SnapLastColumn; }
      set { m_RichTree.SnapLastColumn = value; }
    }

    public bool DrawRootTreeLines
    {
      get { return m_DrawRootTreeLines; }
      set { m_DrawRootTreeLines = value; }
    }

    /// <summary>
    /// Begins a new build: empties the control, the pending lists and the selection sets, and
    /// resets both counters. It must come before the first BeginRow, and Finish must follow the
    /// last EndRow for any row to appear.
    /// </summary>
    public void Start()
    {
      lock( m_LockTree )
      {
        m_RichTree.Nodes.Clear();
        m_ToplevelNodes.Clear();
        m_CurNodes.Clear();
        m_OldSelectedNodes.Clear();
        m_NewSelectedNodes.Clear();
        m_RowCount = 0;
        m_NodeCount = 0;
      }
    }

    /// <summary>
    /// Publishes the pending top-level rows in one batched change, then selects the carried-over
    /// nodes. Selecting has to follow AddRange so that the nodes belong to the control. m_NodeCount
    /// is kept so that exports can still read it.
    /// </summary>
    public void Finish()
    {
      lock( m_LockTree )
      {
        m_RichTree.BeginNodeListChange();
        m_RichTree.Nodes.AddRange( m_ToplevelNodes.ToArray() );
        m_RichTree.EndNodeListChange();

        foreach ( RTLTreeNode node in m_NewSelectedNodes )
          node.Selected = true;

        m_ToplevelNodes.Clear();
        m_CurNodes.Clear();
        m_OldSelectedNodes.Clear();
        m_NewSelectedNodes.Clear();
        m_RowCount = 0;
      }
    }

    /// <summary>
    /// Setter only: each assignment adds another Opening subscription, a null value is ignored, and
    /// a menu strip is created when missing.
    /// </summary>
    public CancelEventHandler ContextMenuOpeningHandler
    {
      set
      {
        if ( value != null )
        {
          if ( m_RichTree.ContextMenuStrip == null )
            m_RichTree.ContextMenuStrip = new ContextMenuStrip();

          m_RichTree.ContextMenuStrip.Opening += value;
        }
      }
    }

    /// <summary>
    /// true sends CSV exports through the pivoted spreadsheet layout; false restores the nested
    /// layout.
    /// </summary>
    public bool ExportCsvAsSpreadsheet
    {
      set
      {
        if ( value )
          m_ExportToFile = ExportToFileAsSpreadsheet;
        else
          m_ExportToFile = ExportToFileWithNesting;
      }
    }

    public GTSelectionChangedEventHandler SelectionChangedEventHandler
    {
      set
      {
        if ( value != null )
        {
          m_RichTree.SelectedIndexChanged += value;
        }
      }
    }

    public MouseEventHandler MouseClick
    {
      set
      {
        if ( value != null )
        {
          m_RichTree.MouseClick += value;
        }
      }
    }

    /// <summary>
    /// Inserts at index only when the default items exist and index is below the current item
    /// count. Otherwise, including every call made before AddDefaultContextMenuItems, the item is
    /// appended. A null item is ignored.
    /// </summary>
    public void AddContextMenuItem( ToolStripMenuItem item, int index )
    {
      if ( item == null )
        return;

      if ( m_RichTree.ContextMenuStrip == null )
        m_RichTree.ContextMenuStrip = new ContextMenuStrip();

      if ( m_HasDefaultContextMenuItems && index < m_RichTree.ContextMenuStrip.Items.Count )
        m_RichTree.ContextMenuStrip.Items.Insert( index, item );
      else
        m_RichTree.ContextMenuStrip.Items.Add( item );
    }

    /// <summary>
    /// Empties the same collections as Start but leaves m_RowCount as it is. m_NodeCount is reset
    /// after the lock is released.
    /// </summary>
    public void ClearTree()
    {
      lock ( m_LockTree )
      {
        m_RichTree.Nodes.Clear();
        m_ToplevelNodes.Clear();
        m_CurNodes.Clear();
        m_OldSelectedNodes.Clear();
        m_NewSelectedNodes.Clear();
      }
      m_NodeCount = 0;
    }

    /// <summary>
    /// Opens a row with one empty sub-item per current column, so the columns must be loaded first.
    /// At or past the cap nothing is pushed, and the Add*Item calls for that row return early,
    /// which keeps Top from being read on an empty stack.
    /// </summary>
    public void BeginRow()
    {
      if ( m_RowCount >= m_MaxRowCount )
        return;

      RTLSubItem[] subItems = new RTLSubItem[m_RichTree.Columns.Count];

      for ( int i = 0; i < subItems.Length; i++ )
        subItems[i] = new RTLSubItem();

      RTLTreeNode n = new RTLTreeNode( subItems );
      // A row begun while another is open becomes that row's child; otherwise it is a pending
      // top-level row.
      if ( m_CurNodes.Count != 0 )
        Top.TreeNode.Nodes.Add( n );
      else
        m_ToplevelNodes.Add( n );

      State s = new State();
      s.TreeNode = n;
      m_CurNodes.Push( s );
    }

    /// <summary>
    /// Closes the innermost open row. Below the cap it counts the node, sets its expanded state and
    /// tries to carry a selection over. Exactly at the cap it drops every open row from the stack
    /// and appends one truncation marker as a top-level node. Past the cap it only counts, and
    /// m_RowCount grows on every call.
    /// </summary>
    public void EndRow()
    {
      if ( m_RowCount < m_MaxRowCount )
      {
        m_NodeCount++;
        State node = m_CurNodes.Pop();
        // ForceState wins; otherwise depth decides. With m_ExpandDepth 1, TreeDepth after the pop
        // is -1 for a top-level row, 0 for its child and 1 for a grandchild, so those expand,
        // while a great-grandchild (TreeDepth 2) collapses.
        if ( node.ForceState == ForceState.Collapsed )
          node.TreeNode.Collapse();
        else if ( node.ForceState == ForceState.Expanded )
          node.TreeNode.Expand();
        else if ( TreeDepth > m_ExpandDepth )
          node.TreeNode.Collapse();
        else
          node.TreeNode.Expand();

        // A previously selected node matches by reference-equal Tag when it has a Tag, otherwise
        // by identical first-column text. The break is required because the set is changed inside
        // the foreach, and continuing the enumeration would throw. Each old node is therefore
        // matched at most once.
        foreach ( RTLTreeNode oldNode in m_OldSelectedNodes )
        {
          if ( oldNode.Tag != null && node.TreeNode.Tag == oldNode.Tag )
          {
            m_OldSelectedNodes.Remove( oldNode );
            m_NewSelectedNodes.Add( node.TreeNode );
            break;
          }

          if ( oldNode.Tag == null && oldNode.SubItems[0].Text == node.TreeNode.SubItems[0].Text )
          {
            m_OldSelectedNodes.Remove( oldNode );
            m_NewSelectedNodes.Add( node.TreeNode );
            break;
          }
        }
      }
      else if ( m_RowCount == m_MaxRowCount )
      {
        // The open rows are abandoned, but nodes already attached to their parents stay in the
        // pending tree.
        while ( m_CurNodes.Count > 0 )
          m_CurNodes.Pop();

        RTLTreeNode n = new RTLTreeNode();
        n.SubItems[0].Text = string.Format( "---- Truncated at {0} rows ----", m_MaxRowCount );
        m_ToplevelNodes.Add( n );
      }
      m_RowCount++;
    }

    /// <summary>
    /// Writes text into the named column of the innermost open row. The name must be a key of
    /// m_ColumnIndexMap, which LoadColumnSettings builds; an unknown name throws
    /// KeyNotFoundException. Tag is cleared so that SetTimeUnit leaves the cell alone.
    /// </summary>
    public void AddStringItem( string column, string value )
    {
      if ( m_RowCount >= m_MaxRowCount )
        return;

      int columnIndex = m_ColumnIndexMap[column];
      Top.TreeNode.SubItems[columnIndex].Text = value;
      Top.TreeNode.SubItems[columnIndex].Tag = null;
      Top.TreeNode.SubItems[columnIndex].ContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
    }

    /// <summary>
    /// Stores the raw value in Tag as a double next to the formatted text; SetTimeUnit later
    /// re-formats every cell whose Tag is a double.
    /// </summary>
    public void AddTimeUnitItem( string column, double value, TimeFormatter formatter )
    {
      if ( m_RowCount >= m_MaxRowCount )
        return;

      int columnIndex = m_ColumnIndexMap[column];
      Top.TreeNode.SubItems[columnIndex].Text = formatter.ToString( value );
      Top.TreeNode.SubItems[columnIndex].Tag = value;
      Top.TreeNode.SubItems[columnIndex].ContentAlignment = System.Drawing.ContentAlignment.MiddleRight;
    }

    public void AddImageItem( string column, System.Drawing.Image value )
    {
      if ( m_RowCount >= m_MaxRowCount )
        return;

      int columnIndex = m_ColumnIndexMap[column];
      Top.TreeNode.SubItems[columnIndex].Image = value;
      Top.TreeNode.SubItems[columnIndex].Tag = null;
      Top.TreeNode.SubItems[columnIndex].ImageAlignment = HorizontalAlignment.Center;
    }

    /// <summary>
    /// The Id in Tag is what GetSelectedNodeTags returns and what EndRow matches selections by.
    /// </summary>
    public void AddRowId( Id id )
    {
      if ( m_RowCount >= m_MaxRowCount )
        return;

      Top.TreeNode.Tag = id;
    }

    public int MaxRowCount
    {
      get { return m_MaxRowCount; }
      set { m_MaxRowCount = value; }
    }

    /// <summary>
    /// Scans every column without stopping, so when names repeat the last match wins; returns -1
    /// when no column matches.
    /// </summary>
    public int GetColumnIndex( string str )
    {
      int index = -1;
      for (int i =0; i < m_RichTree.Columns.Count; ++i)
      {
        if( m_RichTree.Columns[i].Name.Equals(str))
        {
          index = i;
        }
      }     
      return index;
    }

    /// <summary>
    /// Builds the columns from the saved order. Without a saved order it falls back to defaultOrder
    /// joined with commas, so "Name" and "Time" give "Name,Time". Columns are created only when
    /// columnData has exactly as many entries as there are names; otherwise nothing is added and
    /// the map is not rebuilt. Every name must be a key of columnData, and each name needs an entry
    /// in the width array.
    /// </summary>
    public void LoadColumnSettings( string panelSetting, string[] defaultOrder, int[] defaultWidths, Dictionary<string, ColumnData> columnData )
    {
      StringBuilder buf = new StringBuilder();
      foreach ( string str in defaultOrder )
        buf.Append( str + ',' );

      string paOrder = SettingsManager.Singleton.Get<string>( panelSetting + "ColumnOrder", buf.ToString().TrimEnd(',') );
      string[] columns = paOrder.Split( ',' );
      int[] columnsWidths = PAPanel.GetColumnWidths( panelSetting, defaultWidths );

      if ( columnData != null && columnData.Count == columns.Length )
      {
        for ( int i = 0; i < columns.Length; i++ )
        {
          RTLColumn c = new RTLColumn();
          c.Text = columns[i];
          c.Name = columns[i];
          c.Width = columnsWidths[i];
          c.ImageAlignment = HorizontalAlignment.Center;
          ColumnData cd = columnData[c.Text];

          // Numeric columns use the grid's numeric comparer, Percent columns use
          // CompareByPercentage, and any other mode sorts as text.
          if ( cd.m_SortingMode == ColumnData.SortingMode.Numeric )
          {
            c.ItemComparerType = ItemComparerTypes.Numeric;
            c.ImageAlignment = HorizontalAlignment.Left;
            c.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
          }
          else if ( cd.m_SortingMode == ColumnData.SortingMode.Percent )
          {
            c.ItemComparerType = ItemComparerTypes.Custom;
            c.ComparerHelper = new CompareByPercentage();
            c.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
          }
          else
          {
            c.ItemComparerType = ItemComparerTypes.Text;
            c.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
          }

          m_RichTree.Columns.Add( c );
        }

        // Built after every column exists, while each column's Text still equals its Name.
        m_ColumnIndexMap = GetColumnIndexMap();
      }
    }

    /// <summary>
    /// Writes names and widths in the current display order (ReorderedColumns), comma-joined under
    /// the panelSetting + "ColumnOrder" and panelSetting + "ColumnWidths" keys, so the next
    /// LoadColumnSettings restores the user's order.
    /// </summary>
    public void SaveColumnSettings( string panelSetting )
    {
      StringBuilder order = new StringBuilder();
      StringBuilder widths = new StringBuilder();
      for ( int i = 0; i < m_RichTree.Columns.ReorderedColumns.Count; i++ )
      {
        order.Append( m_RichTree.Columns.ReorderedColumns[i].Name + ',' );
        widths.Append( m_RichTree.Columns.ReorderedColumns[i].Width.ToString() + ',' );
      }
      SettingsManager.Singleton.Set<string>( panelSetting + "ColumnOrder", order.ToString().TrimEnd( ',' ) );
      SettingsManager.Singleton.Set<string>( panelSetting + "ColumnWidths", widths.ToString().TrimEnd( ',' ) );
    }

    /// <summary>
    /// Walks defaultOrder front to back, gives each named column its default width and moves it
    /// from its current visible position to position d. Names with no matching column are skipped.
    /// defaultWidths needs an entry for every name.
    /// </summary>
    public void ResetColumnsToDefault( string[] defaultOrder, int[] defaultWidths )
    {

      for ( int d = 0; d < defaultOrder.Length; d++ )
      {
        RTLColumn column = null;

        // Look for the column with this name
        for ( int c = 0; c < m_RichTree.Columns.Count; c++ )
        {
          if ( m_RichTree.Columns[c].Name == defaultOrder[d] )
          {
            column = m_RichTree.Columns[c];
            break;
          }
        }

        // If we found the column - calculate it's visible position.
        if ( column != null )
        {
          column.Width = defaultWidths[d];
          int visibleIndex = m_RichTree.Columns.ReorderedColumns.GetVisibleIndex( column );
          m_RichTree.Columns.ReorderColumns( visibleIndex, d );

        }

      }
    }

    /// <summary>
    /// A column's Name serves as a format template: a name such as "Time ({0})" with a unit of "ms"
    /// shows "Time (ms)". Every time cell in the tree is then re-rendered from its stored double.
    /// </summary>
    public void SetTimeUnit( TimeFormatter formatter )
    {
      lock ( m_LockTree )
      {
        foreach ( RTLColumn column in m_RichTree.Columns )
        {
          if ( column.Name.Contains( "{0}" ) )
            column.Text = string.Format( column.Name, formatter.Unit );
        }

        UpdateTreeTimeUnits( formatter, m_RichTree.Nodes );
      }
    }

    public void Collapse()
    {
      m_RichTree.CollapseAll();
    }

    public void Expand()
    {
      m_RichTree.ExpandAll();
    }

    /// <summary>
    /// Changes only the first column with that name; an unknown name does nothing.
    /// </summary>
    public void SetColumnVisibility( string name, bool visible )
    {
      foreach ( RTLColumn col in m_RichTree.Columns )
      {
        if ( col.Name == name )
        {
          col.Visible = visible;
          break;
        }
      }
    }

    /// <summary>
    /// Appends Expand All, Collapse All, Copy, a separator and the two export submenus, and wires
    /// their click handlers. Items added later through AddContextMenuItem can then be placed among
    /// these by index.
    /// </summary>
    public void AddDefaultContextMenuItems()
    {
      if ( m_RichTree.ContextMenuStrip == null )
        m_RichTree.ContextMenuStrip = new ContextMenuStrip();

      m_ExpandAllMenuItem.Click += new EventHandler( expandAll_Click );
      m_CollapseAllMenuItem.Click += new EventHandler( collapseAll_Click );
      m_CopyMenuItem.Click += new EventHandler( copyMenu_Click );
      m_ExportTextMenuItem.Click += new EventHandler( exportText_Click );
      m_ExportCSVMenuItem.Click += new EventHandler( exportCSV_Click );
      m_ExportAllTextMenuItem.Click += new EventHandler( exportAllText_Click );
      m_ExportAllCSVMenuItem.Click += new EventHandler( exportAllCSV_Click );

      m_ExportMenuItem.DropDownItems.AddRange( new ToolStripItem[] { m_ExportTextMenuItem, m_ExportCSVMenuItem } );
      m_ExportAllMenuItem.DropDownItems.AddRange( new ToolStripItem[] { m_ExportAllTextMenuItem, m_ExportAllCSVMenuItem } );

      m_RichTree.ContextMenuStrip.Items.Add( m_ExpandAllMenuItem );
      m_RichTree.ContextMenuStrip.Items.Add( m_CollapseAllMenuItem );
      m_RichTree.ContextMenuStrip.Items.Add( m_CopyMenuItem );
      m_RichTree.ContextMenuStrip.Items.Add( new ToolStripSeparator());
      m_RichTree.ContextMenuStrip.Items.Add( m_ExportMenuItem );
      m_RichTree.ContextMenuStrip.Items.Add( m_ExportAllMenuItem );
      m_HasDefaultContextMenuItems = true;
    }

    /// <summary>
    /// Enables or disables all the default items together, submenu entries included.
    /// </summary>
    public void SetDefaultContextMenuItemState( bool state )
    {
      m_ExportMenuItem.Enabled = state;
      m_ExportTextMenuItem.Enabled = state;
      m_ExportCSVMenuItem.Enabled = state;
      m_ExportAllMenuItem.Enabled = state;
      m_ExportAllTextMenuItem.Enabled = state;
      m_ExportAllCSVMenuItem.Enabled = state;
      m_ExpandAllMenuItem.Enabled = state;
      m_CollapseAllMenuItem.Enabled = state;
      m_CopyMenuItem.Enabled = state;
    }

    #region Private Methods

    /// <summary>
    /// Keys are column Text and values the index found by Name. Dictionary.Add throws if two
    /// columns share the same Text.
    /// </summary>
    private Dictionary<string, int> GetColumnIndexMap()
    {
      Dictionary<string, int> map = new Dictionary<string, int>();
      foreach ( RTLColumn col in m_RichTree.Columns )
      {
        int index = GetColumnIndex( col.Name );

        if ( index >= 0 )
        {
          map.Add( col.Text, index );
        }
      }
      return map;
    }

    /// <summary>
    /// Recurses into child collections so every level is covered; only sub-items whose Tag is a
    /// double are changed.
    /// </summary>
    private void UpdateTreeTimeUnits( TimeFormatter formatter, RTLTreeNodeCollection nodes )
    {
      if ( nodes.Count == 0 )
        return;

      foreach ( RTLTreeNode n in nodes )
      {
        foreach ( RTLSubItem s in n.SubItems )
        {
          if ( s.Tag != null && s.Tag is double )
          {
            double val = (double)( s.Tag );
            s.Text = formatter.ToString( val );
          }
        }

        if ( n.FirstNode != null )
          UpdateTreeTimeUnits( formatter, n.Nodes );
      }
    }

    /// <summary>
    /// The innermost open row; Stack.Peek throws InvalidOperationException when no row is open.
    /// </summary>
    private State Top { get { return m_CurNodes.Peek(); } }

    /// <summary>
    /// Removes the truncation marker before the sort so that it is not ordered among real rows. It
    /// is recognised only as the last top-level node whose text matches the marker for the current
    /// MaxRowCount.
    /// </summary>
    private void m_tree_BeforeSort( object source, RTLEventArgs args )
    {
      if ( m_RichTree.Nodes != null && m_RichTree.Nodes.Count > 0 )
      {
        RTLTreeNode lastNode = m_RichTree.Nodes[m_RichTree.Nodes.Count - 1];
        if ( string.Format( "---- Truncated at {0} rows ----", MaxRowCount ) == lastNode.Text )
          m_RichTree.Nodes.Remove( lastNode );
      }
    }

    /// <summary>
    /// Adds a fresh marker at the end when the tree holds at least MaxRowCount nodes, so the marker
    /// stays last whatever the sort order.
    /// </summary>
    private void m_tree_AfterSort( object source, RTLEventArgs args )
    {
      if ( m_RichTree.AllNodes.Count >= MaxRowCount )
      {
        RTLTreeNode lastNode = new RTLTreeNode();
        lastNode.SubItems[0].Text = string.Format( "---- Truncated at {0} rows ----", MaxRowCount );
        m_RichTree.Nodes.Add( lastNode );
      }
    }

    private void m_tree_Resize( object sender, EventArgs e )
    {
    }

    /// <summary>
    /// A null filename from the save prompt skips the export. Text exports always use the nested
    /// layout with a space separator, and the dialog is shown modally and then disposed.
    /// </summary>
    private void exportText_Click( object sender, EventArgs e )
    {
      string filename = Helpers.SaveExport( Helpers.EXPORT_FILE_TYPE.TXT );
      if ( filename != null )
      {
        ExportDialog dialog = new ExportDialog( m_DB, filename, ExportDialog.EXPORT_TYPE.EXPORT_TYPE_SELECTED, ExportDialog.EXPORT_FORMAT.EXPORT_FORMAT_TXT, ExportToFileWithNesting );
        dialog.ShowDialog();
        dialog.Dispose();
      }
    }

    /// <summary>
    /// Uses m_ExportToFile, so ExportCsvAsSpreadsheet decides between nested and pivoted output.
    /// </summary>
    private void exportCSV_Click( object sender, EventArgs e )
    {
      string filename = Helpers.SaveExport( Helpers.EXPORT_FILE_TYPE.CSV );
      if ( filename != null )
      {
        ExportDialog dialog = new ExportDialog( m_DB, filename, ExportDialog.EXPORT_TYPE.EXPORT_TYPE_SELECTED, ExportDialog.EXPORT_FORMAT.EXPORT_FORMAT_CSV, m_ExportToFile );
        dialog.ShowDialog();
        dialog.Dispose();
      }
    }

    /// <summary>
    /// Same as exportText_Click but with EXPORT_TYPE_ALL, so every row is written, not only the
    /// selected ones.
    /// </summary>
    private void exportAllText_Click( object sender, EventArgs e )
    {
      string filename = Helpers.SaveExport( Helpers.EXPORT_FILE_TYPE.TXT );
      if ( filename != null )
      {
        ExportDialog dialog = new ExportDialog( m_DB, filename, ExportDialog.EXPORT_TYPE.EXPORT_TYPE_ALL, ExportDialog.EXPORT_FORMAT.EXPORT_FORMAT_TXT, ExportToFileWithNesting );
        dialog.ShowDialog();
        dialog.Dispose();
      }
    }

    /// <summary>
    /// Same as exportCSV_Click but with EXPORT_TYPE_ALL, so every row is written.
    /// </summary>
    private void exportAllCSV_Click( object sender, EventArgs e )
    {
      string filename = Helpers.SaveExport( Helpers.EXPORT_FILE_TYPE.CSV );
      if ( filename != null )
      {
        ExportDialog dialog = new ExportDialog( m_DB, filename, ExportDialog.EXPORT_TYPE.EXPORT_TYPE_ALL, ExportDialog.EXPORT_FORMAT.EXPORT_FORMAT_CSV, m_ExportToFile );
        dialog.ShowDialog();
        dialog.Dispose();
      }
    }

    /// <summary>
    /// Writes the tree depth-first and spreads the first column over one field per nesting level,
    /// so indentation shows as leading separators. Three phases share the progress bar, a third
    /// each: finding the deepest level, seeding the stack with top-level nodes, and writing rows.
    /// Once mre is set, each remaining loop stops at its next check, and EndFileExport deletes the
    /// file if the dialog reports cancellation.
    /// </summary>
    private void ExportToFileWithNesting( string filename, ExportDialog.EXPORT_TYPE type, ExportDialog.EXPORT_FORMAT format, ExportDialog dialog, ManualResetEvent mre )
    {
      StreamWriter f = BeginFileExport( filename, dialog );

      if ( f == null )
        return;

      RTLTreeNodeCollection nodes = m_RichTree.Nodes;
      if ( nodes != null && nodes.Count > 0 )
      {
        string separator = GetSeparator( format );

        StringBuilder buffer = new StringBuilder();
        Stack<RTLTreeNode> rowStack = new Stack<RTLTreeNode>();

        // First pass - get the number of node levels
        int i = 1;
        // Pushing in reverse makes nodes pop in their on-screen order; doing the same with
        // children gives a pre-order walk.
        for ( int topLevelNodeNumber = nodes.Count - 1; topLevelNodeNumber >= 0; topLevelNodeNumber-- )
          rowStack.Push( nodes[topLevelNodeNumber] );

        // Need to do two passes over the node list, the progress bar
        // will be split up in 3, each phase get 1/3 of the remaining
        // progress bar
        double phases = 3;
        double PercentRangePerPhase = 100 / phases;
        double PercentProgressBarSplit = 0;

        int maxLevel = 0;
        int estimatedNodeCount = m_NodeCount;
        double percentComplete = 0;
        while ( rowStack.Count > 0 )
        {
          if ( mre.WaitOne( 0 ) )
            break;

          RTLTreeNode n = rowStack.Pop();

          for ( int subNode = n.Nodes.Count - 1; subNode >= 0; subNode-- )
            rowStack.Push( n.Nodes[subNode] );

          int level = n.GetNodeDepth();
          if ( maxLevel < level )
            maxLevel = level;

          // With m_NodeCount 300, the 150th node gives a fraction of 0.5, which scales to about 16
          // of the first phase's 33 points.
          percentComplete = (double)( i ) / estimatedNodeCount;
          i++;
          dialog.BeginInvoke( new ExportDialog.UpdateProgressDelegate( dialog.UpdateProgressBar ), (int)( ( percentComplete * PercentRangePerPhase ) + PercentProgressBarSplit ) );
        }
        // The next phase's range begins where this phase's bar stopped.
        PercentProgressBarSplit += ( percentComplete * PercentRangePerPhase );

        // Commas are stripped from titles so they cannot split a CSV field. Column 0 is followed
        // by maxLevel + 1 separators and every other column by one; with maxLevel 2 and columns A
        // and B in CSV, the header is "A,,,B,".
        for ( int c = 0; c < m_RichTree.Columns.Count; c++ )
        {
          buffer.Append( m_RichTree.Columns[c].Text.Replace( ",", "" ) );

          if ( c == 0 )
          {
            for ( int l = 0; l <= maxLevel; l++ )
              buffer.Append( separator );
          }
          else
            buffer.Append( separator );
        }
        buffer.Append( "\r\n" );
        f.Write( buffer.ToString() );
        buffer.Length = 0;

        // Second pass - output the file
        rowStack.Clear();
        estimatedNodeCount = nodes.Count;
        i = 1;
        for ( int topLevelNodeNumber = nodes.Count - 1; topLevelNodeNumber >= 0; topLevelNodeNumber-- )
        {
          if ( mre.WaitOne( 0 ) )
            break;

          rowStack.Push( nodes[topLevelNodeNumber] );

          percentComplete = (double)( i ) / estimatedNodeCount;
          i++;
          dialog.BeginInvoke( new ExportDialog.UpdateProgressDelegate( dialog.UpdateProgressBar ), (int)( ( percentComplete * PercentRangePerPhase ) + PercentProgressBarSplit ) );
        }
        PercentProgressBarSplit += ( percentComplete * PercentRangePerPhase );

        estimatedNodeCount = m_NodeCount;
        i = 1;
        while ( rowStack.Count > 0 )
        {
          if ( mre.WaitOne( 0 ) )
            break;

          RTLTreeNode n = rowStack.Pop();
          for ( int subNode = n.Nodes.Count - 1; subNode >= 0; subNode-- )
            rowStack.Push( n.Nodes[subNode] );

          // Nodes are walked even when not written so their children are still visited; a child is
          // written only if it is selected itself.
          if ( type == ExportDialog.EXPORT_TYPE.EXPORT_TYPE_ALL || n.Selected )
          {
            for ( int column = 0; column < n.SubItems.Count; column++ )
            {
              // A node at depth d gets d leading separators, its text, then maxLevel - d
              // separators, so column 0 always spans maxLevel + 1 fields. With maxLevel 2, a
              // depth-1 node with value v writes ",name,,v", which puts v in the same field as B
              // in "A,,,B,".
              if ( column == 0 )
              {
                int d = n.GetNodeDepth();
                for ( int i2 = 0; i2 < d; i2++ )
                  buffer.Append( separator );

                buffer.Append( n.SubItems[column].Text.Replace( ",", "" ) );

                for ( int i2 = d; i2 < maxLevel; i2++ )
                  buffer.Append( separator );
              }
              else
              {
                buffer.Append( separator );
                buffer.Append( n.SubItems[column].Text.Replace( ",", "" ) );
              }
            }
            buffer.Append( "\r\n" );
            f.Write( buffer.ToString() );
            buffer.Length = 0;
          }

          percentComplete = (double)( i ) / estimatedNodeCount;
          i++;
          dialog.BeginInvoke( new ExportDialog.UpdateProgressDelegate( dialog.UpdateProgressBar ), (int)( ( percentComplete * PercentRangePerPhase ) + PercentProgressBarSplit ) );
        }
      }
      EndFileExport( f, filename, dialog );
    }

    //Filters to two levels have spreadsheeting turned on
    private void ExportToFileAsSpreadsheet( string filename, ExportDialog.EXPORT_TYPE type, ExportDialog.EXPORT_FORMAT format, ExportDialog dialog, ManualResetEvent mre )
    {
      // Pivots a two-level tree into a grid. Each distinct first-column text among second-level
      // rows becomes a header column, and each top-level row becomes one line holding the second
      // sub-item of its matching children under those headers. A top row "Run1" with children
      // ("Load","5") and ("Save","7") gives the CSV lines ",Load,Save," and "Run1,5,7,". Deeper
      // levels are ignored.
      StreamWriter f = BeginFileExport( filename, dialog );

      if ( f == null )
        return;

      RTLTreeNodeCollection nodes = m_RichTree.Nodes;
      int count = nodes.Count;
      if ( nodes != null && count > 0 )
      {
        string separator = GetSeparator( format );
        StringBuilder buffer = new StringBuilder();

        // Each top-level node moves the bar once per pass, hence twice the node count.
        float totalNodes = count * 2;
        float progress = 0;
        Dictionary<string, int> xMap = new Dictionary<string, int>(); // column name map

        // First pass collects header keys from exported children that have at least two sub-items.
        // The dictionary value is the column slot, assigned in first-seen order, and empty or
        // repeated keys are skipped.
        foreach ( RTLTreeNode n in nodes )
        {
          RTLTreeNodeCollection nodes2 = n.Nodes;
          foreach ( RTLTreeNode n2 in nodes2 )
          {
            if ( type == ExportDialog.EXPORT_TYPE.EXPORT_TYPE_ALL || n2.Selected )
            {
              if ( n2.SubItems.Count >= 2 )
              {
                string xKey = n2.SubItems[0].Text;
                if ( xKey != null && xKey.Length > 0 && !xMap.ContainsKey( xKey ) )
                  xMap.Add( xKey, xMap.Count );
              }
            }
          }

          progress++;
          dialog.BeginInvoke( new ExportDialog.UpdateProgressDelegate( dialog.UpdateProgressBar ), (int)( 100 * progress / totalNodes ) );
        }

        // The leading separator leaves the top-left cell empty above the row keys. A field
        // containing the separator is wrapped in quotes; other characters are written as they are.
        buffer.Append( separator );
        foreach ( KeyValuePair<string, int> key in xMap )
        {
          if ( key.Key.Contains( separator ) )
          {
            buffer.Append( '"' + key.Key + '"' + separator );
          }
          else
          {
            buffer.Append( key.Key + separator );
          }
        }
        buffer.Append( "\r\n" );
        f.Write( buffer.ToString() );
        buffer.Length = 0;

        string[] values = new string[xMap.Count];

        foreach ( RTLTreeNode n in nodes )
        {
          // A line is written when the parent is exported or any child is, so a selected child
          // alone makes its parent's line appear.
          bool bPrintRow = false;
          if ( n.SubItems.Count > 0 )
          {
            if ( type == ExportDialog.EXPORT_TYPE.EXPORT_TYPE_ALL || n.Selected )
              bPrintRow = true;

            string rowKey = n.SubItems[0].Text;
            if ( rowKey != null && rowKey.Length > 0 )
            {
              if ( rowKey.Contains( separator ) )
              {
                buffer.Append( '"' + rowKey + '"' );
              }
              else
              {
                buffer.Append( rowKey );
              }
            }
          }
          buffer.Append( separator );

          // Cleared for each row so a missing child leaves an empty field rather than the previous
          // row's value; when two children share a key, the later one wins.
          for ( int x = 0; x < values.Length; x++ )
            values[x] = "";

          RTLTreeNodeCollection nodes2 = n.Nodes;
          foreach ( RTLTreeNode n2 in nodes2 )
          {
            if ( type == ExportDialog.EXPORT_TYPE.EXPORT_TYPE_ALL || n2.Selected )
            {
              bPrintRow = true;

              if ( n2.SubItems.Count >= 2 )
              {
                string xKey = n2.SubItems[0].Text;
                string vKey = n2.SubItems[1].Text;
                int colNum;
                if ( xKey != null && xKey.Length > 0 && vKey != null && vKey.Length > 0 && xMap.TryGetValue( xKey, out colNum ) )
                  values[colNum] = vKey;
              }
            }
          }

          if ( bPrintRow )
          {
            for ( int v = 0; v < values.Length; v++ )
            {
              if ( values[v].Contains( separator ) )
              {
                buffer.Append( '"' + values[v] + '"' + separator );
              }
              else
              {
                buffer.Append( values[v] + separator );
              }
            }
            buffer.Append( "\r\n" );
            f.Write( buffer.ToString() );
          }
          // Cleared whether or not the line was written, which discards the key of a skipped row.
          buffer.Length = 0;

          progress++;
          dialog.BeginInvoke( new ExportDialog.UpdateProgressDelegate( dialog.UpdateProgressBar ), (int)( 100 * progress / totalNodes ) );
        }
      }
      EndFileExport( f, filename, dialog );

    }

    /// <summary>
    /// Returns null when Helpers.OpenFileForWriting returns null; AutoFlush makes each Write reach
    /// the file at once.
    /// </summary>
    private StreamWriter BeginFileExport( string filename, ExportDialog dialog )
    {
      StreamWriter f = Helpers.OpenFileForWriting( filename, dialog );

      if ( f != null )
        f.AutoFlush = true;

      return f;
    }

    /// <summary>
    /// Closes the file first so it can be deleted. On cancellation the partial file is removed and
    /// the dialog result set to Cancel; otherwise the result is OK.
    /// </summary>
    private void EndFileExport( StreamWriter f, string filename, ExportDialog dialog )
    {
      f.Close();

      if ( dialog.Cancelled )
      {
        File.Delete( filename );
        dialog.DialogResult = DialogResult.Cancel;
      }
      else
      {
        dialog.DialogResult = DialogResult.OK;
      }
    }

    /// <summary>
    /// A space for text output and a comma for CSV.
    /// </summary>
    private string GetSeparator( ExportDialog.EXPORT_FORMAT format )
    {
      string separator = " ";
      if ( format == ExportDialog.EXPORT_FORMAT.EXPORT_FORMAT_CSV )
        separator = ",";
      return separator;
    }

    private void expandAll_Click( object sender, EventArgs e )
    {
      m_RichTree.ExpandAll();
    }

    private void collapseAll_Click( object sender, EventArgs e )
    {
      m_RichTree.CollapseAll();
    }

    /// <summary>
    /// Puts one line per selected node on the clipboard, following SelectedNodes order. Each
    /// sub-item is followed by a comma, so a two-column row becomes "a,b,".
    /// </summary>
    private void copyMenu_Click( object sender, EventArgs e )
    {
      string str = "";
      foreach ( RTLTreeNode item in m_RichTree.SelectedNodes )
      {
        for ( int i = 0; i < item.SubItems.Count; i++ )
        {
          str = str + item.SubItems[i].Text + g_commaSeparator;
        }
        str += Environment.NewLine;
      }
      Clipboard.SetData( DataFormats.Text, str );
    }

    #endregion
  }
}
