// Stand-in for the third-party RicherComponents tree-list control (RichTreeList), with only the members that
// PaCore and the monitor call. It is a WinForms ListView in Details and virtual mode: each shown node is one row,
// indented by its depth with a +/- box for its children; the columns, selection, column reordering and resizing are the
// ListView's, and clicking a column header sorts the nodes by that column. The licence key is not checked.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using RicherComponents.ControlsV4.Common;

namespace RicherComponents.ControlsV4.RichTreeListNS
{
    public class RTLEventArgs : EventArgs
    {
    }

    public delegate void RTLEventHandler( object source, RTLEventArgs args );

    public class GTSelectionChangedEventArgs : EventArgs
    {
    }

    public delegate void GTSelectionChangedEventHandler( object source, GTSelectionChangedEventArgs e );

    public class RichTreeList : ListView
    {
        private const int IndentWidth = 16;

        private readonly RTLTreeNodeCollection m_Nodes;
        private readonly RTLColumnCollection m_Columns;
        private readonly List<RTLTreeNode> m_Rows = new List<RTLTreeNode>();
        private int m_UpdateDepth;
        private bool m_ItemsDirty;
        private bool m_ColumnsDirty;
        private bool m_RefreshPosted;
        private bool m_Syncing;
        private bool m_Snapping;
        private bool m_SnapLastColumn;
        private const int CellPadding = 4;
        private RTLColumn m_SortColumn;
        private GSortDirectionTypes m_SortDirection;

        public RichTreeList( string licenseKey )
        {
            m_Nodes = new RTLTreeNodeCollection( null, this );
            m_Columns = new RTLColumnCollection( this );
            View = View.Details;
            VirtualMode = true;
            OwnerDraw = true;
            FullRowSelect = true;
            HideSelection = false;
            DoubleBuffered = true;
            AllowColumnResizing = true;
            SelectionColor = SystemColors.Highlight;
            SelectedTextColor = SystemColors.HighlightText;
            UnfocusedSelectionColor = SystemColors.Control;
            UnfocusedSelectionTextColor = SystemColors.ControlText;
            HotTrackingColor = SystemColors.HotTrack;
            TextRenderingHint = TextRenderingHint.SystemDefault;
        }

        public event RTLEventHandler BeforeSort;
        public event RTLEventHandler AfterSort;
        /// <summary>
        /// Hides ListView.SelectedIndexChanged. A handler added through a ListView reference gets
        /// the base event, which also fires while m_Syncing is set, because OnSelectedIndexChanged
        /// calls the base method before it checks the flag. This event is raised only outside that
        /// resync and from OnNodeSelected.
        /// </summary>
        public new event GTSelectionChangedEventHandler SelectedIndexChanged;

        public bool OptimizeForHighNodeCount { get; set; }
        public bool AllowColumnResizing { get; set; }
        public bool WordWrap { get; set; }
        public bool AutoHeight { get; set; }
        public RCShadedColumnModes ShadedColumnMode { get; set; }
        public TextRenderingHint TextRenderingHint { get; set; }
        public Color HotTrackingColor { get; set; }
        public Color SelectionColor { get; set; }
        public Color SelectedTextColor { get; set; }
        public Color UnfocusedSelectionColor { get; set; }
        public Color UnfocusedSelectionTextColor { get; set; }

        /// <summary>The last shown column stretches to the right edge of the list.</summary>
        public bool SnapLastColumn
        {
            get { return m_SnapLastColumn; }
            set { m_SnapLastColumn = value; SnapLast(); }
        }

        public RTLTreeNodeCollection Nodes { get { return m_Nodes; } }

        /// <summary>
        /// Hides ListView.Columns. Through a ListView reference the collection holds only the shown
        /// columns, as ColumnHeaders whose Tag is the RTLColumn, in ReorderedColumns order. Its
        /// indexes are therefore display positions, not RTLColumn.Index.
        /// </summary>
        public new RTLColumnCollection Columns { get { return m_Columns; } }

        /// <summary>The selected nodes in tree order.</summary>
        public ReadOnlyCollection<RTLTreeNode> SelectedNodes
        {
            get { return Collect( true ); }
        }

        /// <summary>The nodes of every depth in tree order.</summary>
        public ReadOnlyCollection<RTLTreeNode> AllNodes
        {
            get { return Collect( false ); }
        }

        /// <summary>
        /// Hides ListView.BeginUpdate. A call through a ListView reference skips m_UpdateDepth, so
        /// Schedule can still post a rebuild in the middle of that update.
        /// </summary>
        public new void BeginUpdate()
        {
            m_UpdateDepth++;
            base.BeginUpdate();
        }

        public new void EndUpdate()
        {
            base.EndUpdate();
            if ( --m_UpdateDepth == 0 )
                Schedule();
        }

        public void BeginNodeListChange()
        {
            BeginUpdate();
        }

        public void EndNodeListChange()
        {
            EndUpdate();
        }

        public void ExpandAll()
        {
            SetExpanded( m_Nodes, true );
            OnStructureChanged();
        }

        public void CollapseAll()
        {
            SetExpanded( m_Nodes, false );
            OnStructureChanged();
        }

        /// <summary>Height in pixels of the shown row at the index.</summary>
        public int GetRowHeight( int row, bool visibleOnly )
        {
            RefreshNow();
            return row < Items.Count ? GetItemRect( row ).Height : Font.Height;
        }

        #region Changes from nodes and columns

        internal void OnStructureChanged()
        {
            m_ItemsDirty = true;
            Schedule();
        }

        internal void OnColumnsChanged()
        {
            m_ColumnsDirty = true;
            Schedule();
        }

        internal void OnColumnChanged( RTLColumn column )
        {
            foreach ( ColumnHeader header in base.Columns )
            {
                if ( header.Tag == column )
                {
                    header.Text = column.Text;
                    header.TextAlign = Horizontal( column.TextAlignment );
                    if ( header.Width != column.Width )
                        header.Width = column.Width;
                }
            }
            Invalidate();
        }

        internal void OnNodeSelected( RTLTreeNode node )
        {
            if ( node.m_Selected && !MultiSelect )
            {
                foreach ( RTLTreeNode n in Collect( true ) )
                    if ( n != node )
                        n.m_Selected = false;
            }
            if ( !m_ItemsDirty )
                ShowSelection();
            Invalidate();
            SelectedIndexChanged?.Invoke( this, new GTSelectionChangedEventArgs() );
        }

        /// <summary>
        /// Rows and headers are rebuilt once the caller's changes are done: after EndUpdate, else on the next
        /// turn of the message loop, or when the window is made.
        /// </summary>
        private void Schedule()
        {
            if ( m_UpdateDepth > 0 || m_RefreshPosted || !IsHandleCreated )
                return;
            m_RefreshPosted = true;
            BeginInvoke( (MethodInvoker)RefreshNow );
        }

        private void RefreshNow()
        {
            m_RefreshPosted = false;
            if ( m_ColumnsDirty )
                RebuildColumns();
            if ( m_ItemsDirty )
                RebuildItems();
        }

        private void RebuildColumns()
        {
            m_ColumnsDirty = false;
            base.Columns.Clear();
            foreach ( RTLColumn column in m_Columns.ReorderedColumns.Order )
            {
                if ( !column.Visible )
                    continue;
                ColumnHeader header = new ColumnHeader();
                header.Text = column.Text;
                header.Width = column.Width;
                header.TextAlign = Horizontal( column.TextAlignment );
                header.Tag = column;
                base.Columns.Add( header );
            }
            m_ItemsDirty = true;
            SnapLast();
        }

        private void RebuildItems()
        {
            m_ItemsDirty = false;
            int top = TopItem != null ? TopItem.Index : 0;
            m_Rows.Clear();
            AddRows( m_Nodes );
            m_Syncing = true;
            VirtualListSize = m_Rows.Count;
            m_Syncing = false;
            ShowSelection();
            if ( top < m_Rows.Count )
                TopItem = Items[top];
            Invalidate();
        }

        private void ShowSelection()
        {
            m_Syncing = true;
            SelectedIndices.Clear();
            for ( int i = 0; i < m_Rows.Count; i++ )
                if ( m_Rows[i].m_Selected )
                    SelectedIndices.Add( i );
            m_Syncing = false;
        }

        private void AddRows( RTLTreeNodeCollection nodes )
        {
            foreach ( RTLTreeNode node in nodes )
            {
                m_Rows.Add( node );
                if ( node.m_Expanded )
                    AddRows( node.Nodes );
            }
        }

        private string CellText( RTLTreeNode node, int shownColumn )
        {
            if ( shownColumn >= base.Columns.Count )
                return "";
            int index = ( (RTLColumn)base.Columns[shownColumn].Tag ).Index;
            return index < node.SubItems.Count ? node.SubItems[index].Text : "";
        }

        private ReadOnlyCollection<RTLTreeNode> Collect( bool selectedOnly )
        {
            List<RTLTreeNode> found = new List<RTLTreeNode>();
            Collect( m_Nodes, selectedOnly, found );
            return found.AsReadOnly();
        }

        private static void Collect( RTLTreeNodeCollection nodes, bool selectedOnly, List<RTLTreeNode> found )
        {
            foreach ( RTLTreeNode node in nodes )
            {
                if ( !selectedOnly || node.m_Selected )
                    found.Add( node );
                Collect( node.Nodes, selectedOnly, found );
            }
        }

        private static void SetExpanded( RTLTreeNodeCollection nodes, bool expanded )
        {
            foreach ( RTLTreeNode node in nodes )
            {
                node.m_Expanded = expanded;
                SetExpanded( node.Nodes, expanded );
            }
        }

        private void SnapLast()
        {
            if ( !m_SnapLastColumn || m_Snapping || base.Columns.Count == 0 )
                return;
            int used = 0;
            for ( int i = 0; i < base.Columns.Count - 1; i++ )
                used += base.Columns[i].Width;
            int width = ClientSize.Width - used;
            ColumnHeader last = base.Columns[base.Columns.Count - 1];
            if ( width > IndentWidth && last.Width != width )
            {
                m_Snapping = true;
                last.Width = width;
                m_Snapping = false;
            }
        }

        private static HorizontalAlignment Horizontal( ContentAlignment alignment )
        {
            switch ( alignment )
            {
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    return HorizontalAlignment.Center;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    return HorizontalAlignment.Right;
            }
            return HorizontalAlignment.Left;
        }

        #endregion

        #region ListView events

        protected override void OnHandleCreated( EventArgs e )
        {
            base.OnHandleCreated( e );
            RefreshNow();
        }

        protected override void OnRetrieveVirtualItem( RetrieveVirtualItemEventArgs e )
        {
            base.OnRetrieveVirtualItem( e );
            RTLTreeNode node = m_Rows[e.ItemIndex];
            ListViewItem item = new ListViewItem( CellText( node, 0 ) );
            for ( int c = 1; c < base.Columns.Count; c++ )
                item.SubItems.Add( CellText( node, c ) );
            item.Tag = node;
            e.Item = item;
        }

        protected override void OnVirtualItemsSelectionRangeChanged( ListViewVirtualItemsSelectionRangeChangedEventArgs e )
        {
            base.OnVirtualItemsSelectionRangeChanged( e );
            OnSelectedIndexChanged( e );
        }

        protected override void OnSelectedIndexChanged( EventArgs e )
        {
            base.OnSelectedIndexChanged( e );
            if ( m_Syncing )
                return;
            foreach ( RTLTreeNode node in Collect( true ) )
                node.m_Selected = false;
            foreach ( int index in SelectedIndices )
                m_Rows[index].m_Selected = true;
            SelectedIndexChanged?.Invoke( this, new GTSelectionChangedEventArgs() );
        }

        protected override void OnColumnClick( ColumnClickEventArgs e )
        {
            base.OnColumnClick( e );
            RTLColumn column = (RTLColumn)base.Columns[e.Column].Tag;
            if ( column == m_SortColumn && m_SortDirection == GSortDirectionTypes.Ascending )
                m_SortDirection = GSortDirectionTypes.Descending;
            else
                m_SortDirection = GSortDirectionTypes.Ascending;
            m_SortColumn = column;

            BeforeSort?.Invoke( this, new RTLEventArgs() );
            column.Sort( m_Nodes, m_SortDirection );
            AfterSort?.Invoke( this, new RTLEventArgs() );
        }

        protected override void OnColumnReordered( ColumnReorderedEventArgs e )
        {
            base.OnColumnReordered( e );
            e.Cancel = true;
            List<RTLColumn> order = m_Columns.ReorderedColumns.Order;
            int from = order.IndexOf( (RTLColumn)base.Columns[e.OldDisplayIndex].Tag );
            int to = order.IndexOf( (RTLColumn)base.Columns[e.NewDisplayIndex].Tag );
            m_Columns.ReorderColumns( from, to );
        }

        protected override void OnColumnWidthChanging( ColumnWidthChangingEventArgs e )
        {
            base.OnColumnWidthChanging( e );
            if ( !AllowColumnResizing && !m_Snapping )
            {
                e.Cancel = true;
                e.NewWidth = base.Columns[e.ColumnIndex].Width;
            }
        }

        protected override void OnColumnWidthChanged( ColumnWidthChangedEventArgs e )
        {
            base.OnColumnWidthChanged( e );
            ColumnHeader header = base.Columns[e.ColumnIndex];
            ( (RTLColumn)header.Tag ).m_Width = header.Width;
            if ( e.ColumnIndex < base.Columns.Count - 1 )
                SnapLast();
            Invalidate();
        }

        protected override void OnResize( EventArgs e )
        {
            base.OnResize( e );
            SnapLast();
        }

        protected override void OnMouseDown( MouseEventArgs e )
        {
            base.OnMouseDown( e );
            ListViewItem item = GetItemAt( e.X, e.Y );
            if ( item == null || e.Button != MouseButtons.Left )
                return;
            RTLTreeNode node = (RTLTreeNode)item.Tag;
            int x = e.X - GetItemRect( item.Index ).X - node.GetNodeDepth() * IndentWidth;
            if ( x >= 0 && x < IndentWidth )
                Toggle( node );
        }

        protected override void OnDoubleClick( EventArgs e )
        {
            base.OnDoubleClick( e );
            if ( FocusedItem != null )
                Toggle( (RTLTreeNode)FocusedItem.Tag );
        }

        protected override void OnKeyDown( KeyEventArgs e )
        {
            base.OnKeyDown( e );
            if ( FocusedItem == null )
                return;
            RTLTreeNode node = (RTLTreeNode)FocusedItem.Tag;
            if ( e.KeyCode == Keys.Right && !node.m_Expanded && node.Nodes.Count > 0 )
                node.Expand();
            else if ( e.KeyCode == Keys.Left && node.m_Expanded )
                node.Collapse();
        }

        private static void Toggle( RTLTreeNode node )
        {
            if ( node.Nodes.Count == 0 )
                return;
            if ( node.m_Expanded )
                node.Collapse();
            else
                node.Expand();
        }

        protected override void OnDrawColumnHeader( DrawListViewColumnHeaderEventArgs e )
        {
            e.DrawDefault = true;
            base.OnDrawColumnHeader( e );
        }

        protected override void OnDrawSubItem( DrawListViewSubItemEventArgs e )
        {
            base.OnDrawSubItem( e );
            RTLTreeNode node = (RTLTreeNode)e.Item.Tag;
            RTLColumn column = (RTLColumn)base.Columns[e.ColumnIndex].Tag;
            bool selected = e.Item.Selected;
            Color back = !selected ? BackColor : Focused ? SelectionColor : UnfocusedSelectionColor;
            Color fore = !selected ? ( node.ForeColor.IsEmpty ? ForeColor : node.ForeColor )
                : Focused ? SelectedTextColor : UnfocusedSelectionTextColor;
            Graphics g = e.Graphics;
            Rectangle r = e.Bounds;
            using ( Brush b = new SolidBrush( back ) )
                g.FillRectangle( b, r );

            if ( e.ColumnIndex == 0 )
            {
                int x = r.X + node.GetNodeDepth() * IndentWidth;
                if ( node.Nodes.Count > 0 )
                    DrawExpandBox( g, x, r, node.m_Expanded, fore );
                r = Rectangle.FromLTRB( Math.Min( x + IndentWidth, r.Right ), r.Top, r.Right, r.Bottom );
            }

            int index = column.Index;
            if ( index >= node.SubItems.Count )
                return;
            RTLSubItem cell = node.SubItems[index];

            if ( cell.Image != null )
            {
                int w = Math.Min( cell.Image.Width, r.Width );
                int h = Math.Min( cell.Image.Height, r.Height );
                int x = r.X + 2;
                HorizontalAlignment align = cell.m_ImageAlignment ?? column.ImageAlignment;
                if ( align == HorizontalAlignment.Center )
                    x = r.X + ( r.Width - w ) / 2;
                else if ( align == HorizontalAlignment.Right )
                    x = r.Right - w - 2;
                g.DrawImage( cell.Image, x, r.Y + ( r.Height - h ) / 2, w, h );
            }

            if ( !string.IsNullOrEmpty( cell.Text ) )
            {
                r = Rectangle.FromLTRB( r.Left + CellPadding, r.Top, Math.Max( r.Left + CellPadding, r.Right - CellPadding ), r.Bottom );
                g.TextRenderingHint = TextRenderingHint;
                using ( StringFormat format = Format( cell.m_ContentAlignment ?? column.TextAlignment ) )
                using ( Brush b = new SolidBrush( fore ) )
                    g.DrawString( cell.Text, Font, b, r, format );
            }
        }

        private static void DrawExpandBox( Graphics g, int x, Rectangle row, bool expanded, Color color )
        {
            Rectangle box = new Rectangle( x + 3, row.Y + ( row.Height - 9 ) / 2, 8, 8 );
            using ( Pen pen = new Pen( color ) )
            {
                g.DrawRectangle( pen, box );
                g.DrawLine( pen, box.X + 2, box.Y + 4, box.Right - 2, box.Y + 4 );
                if ( !expanded )
                    g.DrawLine( pen, box.X + 4, box.Y + 2, box.X + 4, box.Bottom - 2 );
            }
        }

        private StringFormat Format( ContentAlignment alignment )
        {
            StringFormat format = new StringFormat();
            HorizontalAlignment h = Horizontal( alignment );
            format.Alignment = h == HorizontalAlignment.Left ? StringAlignment.Near : h == HorizontalAlignment.Center ? StringAlignment.Center : StringAlignment.Far;
            int a = (int)alignment;
            format.LineAlignment = a < 0x10 ? StringAlignment.Near : a < 0x100 ? StringAlignment.Center : StringAlignment.Far;
            format.Trimming = StringTrimming.EllipsisCharacter;
            if ( !WordWrap )
                format.FormatFlags = StringFormatFlags.NoWrap;
            return format;
        }

        #endregion
    }
}
