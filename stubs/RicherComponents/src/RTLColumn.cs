// Stand-in for the third-party RicherComponents tree-list control: its columns, their display order and
// the way a column sorts the nodes by its cells.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using RicherComponents.ControlsV4.ColumnStrips;
using RicherComponents.ControlsV4.Common;

namespace RicherComponents.ControlsV4.RichTreeListNS
{
    public class RTLColumn
    {
        private string m_Text = "";
        internal int m_Width = 100;
        private bool m_Visible = true;
        private ContentAlignment m_TextAlignment = ContentAlignment.MiddleLeft;
        internal RTLColumnCollection Owner;

        public string Name { get; set; } = "";
        public int ImageIndex { get; set; } = -1;
        public HorizontalAlignment ImageAlignment { get; set; } = HorizontalAlignment.Left;
        public ItemComparerTypes ItemComparerType { get; set; }
        public IComparerHelper ComparerHelper { get; set; }
        public SortTypes SortType { get; set; }

        public string Text
        {
            get { return m_Text; }
            set { m_Text = value; Owner?.List.OnColumnChanged( this ); }
        }

        public int Width
        {
            get { return m_Width; }
            set { m_Width = value; Owner?.List.OnColumnChanged( this ); }
        }

        public ContentAlignment TextAlignment
        {
            get { return m_TextAlignment; }
            set { m_TextAlignment = value; Owner?.List.OnColumnChanged( this ); }
        }

        public bool Visible
        {
            get { return m_Visible; }
            set { m_Visible = value; Owner?.List.OnColumnsChanged(); }
        }

        /// <summary>Sorts the nodes, and every level of their children, ascending by this column's cells.</summary>
        public void Sort( RTLTreeNodeCollection nodes )
        {
            Sort( nodes, GSortDirectionTypes.Ascending );
        }

        internal int Index
        {
            get { return Owner == null ? 0 : Owner.IndexOf( this ); }
        }

        internal void Sort( RTLTreeNodeCollection nodes, GSortDirectionTypes direction )
        {
            IComparer comparer;
            if ( ItemComparerType == ItemComparerTypes.Custom && ComparerHelper != null )
            {
                ComparerHelper.ColumnIndex = Index;
                ComparerHelper.SortDirection = direction;
                comparer = ComparerHelper.Comparer;
            }
            else
                comparer = new CellComparer( Index, ItemComparerType == ItemComparerTypes.Numeric, direction );
            nodes.Sort( comparer );
        }

        private class CellComparer : IComparer
        {
            private readonly int m_Column;
            private readonly bool m_Numeric;
            private readonly int m_Sign;

            public CellComparer( int column, bool numeric, GSortDirectionTypes direction )
            {
                m_Column = column;
                m_Numeric = numeric;
                m_Sign = direction == GSortDirectionTypes.Ascending ? 1 : -1;
            }

            public int Compare( object x, object y )
            {
                string a = ( (RTLTreeNode)x ).SubItems[m_Column].Text;
                string b = ( (RTLTreeNode)y ).SubItems[m_Column].Text;
                if ( m_Numeric )
                    return m_Sign * Number( a ).CompareTo( Number( b ) );
                return m_Sign * string.Compare( a, b, StringComparison.CurrentCultureIgnoreCase );
            }

            /// <summary>
            /// The number in a formatted cell ("1,234.5 ms"): digits, sign and decimal separator are kept, group
            /// separators and units dropped. A cell without a number sorts before all numbers.
            /// </summary>
            private static double Number( string s )
            {
                string decimalSeparator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
                StringBuilder b = new StringBuilder();
                foreach ( char c in s ?? "" )
                {
                    if ( char.IsDigit( c ) || c == '-' )
                        b.Append( c );
                    else if ( decimalSeparator.IndexOf( c ) >= 0 )
                        b.Append( '.' );
                }
                double value;
                return double.TryParse( b.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out value ) ? value : double.NegativeInfinity;
            }
        }
    }

    public class RTLColumnCollection : IEnumerable<RTLColumn>
    {
        private readonly List<RTLColumn> m_Columns = new List<RTLColumn>();
        internal readonly RichTreeList List;

        internal RTLColumnCollection( RichTreeList list )
        {
            List = list;
            ReorderedColumns = new RTLReorderedColumnCollection();
        }

        /// <summary>All columns, the hidden ones included, in the order they are shown.</summary>
        public RTLReorderedColumnCollection ReorderedColumns { get; private set; }

        public int Count { get { return m_Columns.Count; } }

        public RTLColumn this[int index] { get { return m_Columns[index]; } }

        public void Add( RTLColumn column )
        {
            column.Owner = this;
            m_Columns.Add( column );
            ReorderedColumns.Order.Add( column );
            List.OnColumnsChanged();
        }

        public RTLColumn Add( string text, int width )
        {
            RTLColumn column = new RTLColumn();
            column.Text = text;
            column.Name = text;
            column.Width = width;
            Add( column );
            return column;
        }

        public void AddRange( RTLColumn[] columns )
        {
            foreach ( RTLColumn column in columns )
                Add( column );
        }

        /// <summary>Moves the column shown at position from to position to.</summary>
        public void ReorderColumns( int from, int to )
        {
            RTLColumn column = ReorderedColumns.Order[from];
            ReorderedColumns.Order.RemoveAt( from );
            ReorderedColumns.Order.Insert( to, column );
            List.OnColumnsChanged();
        }

        internal int IndexOf( RTLColumn column )
        {
            return m_Columns.IndexOf( column );
        }

        public IEnumerator<RTLColumn> GetEnumerator() { return m_Columns.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_Columns.GetEnumerator(); }
    }

    public class RTLReorderedColumnCollection
    {
        internal readonly List<RTLColumn> Order = new List<RTLColumn>();

        public int Count { get { return Order.Count; } }

        public RTLColumn this[int index] { get { return Order[index]; } }

        public int GetVisibleIndex( RTLColumn column )
        {
            return Order.IndexOf( column );
        }
    }
}
