// Stand-in for the third-party RicherComponents tree-list control: its nodes, their cells (sub-items) and
// the node collections. Cell 0 is the node's text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RicherComponents.ControlsV4.RichTreeListNS
{
    public class RTLSubItem
    {
        private string m_Text = "";
        private Image m_Image;
        internal RTLTreeNode Node;
        internal ContentAlignment? m_ContentAlignment;
        internal HorizontalAlignment? m_ImageAlignment;

        public RTLSubItem()
        {
        }

        public RTLSubItem( string text )
        {
            m_Text = text;
        }

        public string Text
        {
            get { return m_Text ?? ""; }
            set { m_Text = value; Node?.Repaint(); }
        }

        public object Tag { get; set; }

        public Image Image
        {
            get { return m_Image; }
            set { m_Image = value; Node?.Repaint(); }
        }

        /// <summary>Unset, the cell follows its column's TextAlignment.</summary>
        public ContentAlignment ContentAlignment
        {
            get { return m_ContentAlignment ?? ContentAlignment.MiddleLeft; }
            set { m_ContentAlignment = value; Node?.Repaint(); }
        }

        /// <summary>Unset, the cell follows its column's ImageAlignment.</summary>
        public HorizontalAlignment ImageAlignment
        {
            get { return m_ImageAlignment ?? HorizontalAlignment.Left; }
            set { m_ImageAlignment = value; Node?.Repaint(); }
        }
    }

    public class RTLSubItemCollection : IEnumerable<RTLSubItem>
    {
        private readonly List<RTLSubItem> m_Items = new List<RTLSubItem>();
        private readonly RTLTreeNode m_Node;

        internal RTLSubItemCollection( RTLTreeNode node )
        {
            m_Node = node;
        }

        public int Count { get { return m_Items.Count; } }

        /// <summary>
        /// Reading past the last cell adds empty cells up to the index, so a node made without cells can have
        /// any of its column cells set.
        /// </summary>
        public RTLSubItem this[int index]
        {
            get
            {
                while ( m_Items.Count <= index )
                    Add( new RTLSubItem() );
                return m_Items[index];
            }
        }

        public RTLSubItem Add( string text )
        {
            return Add( new RTLSubItem( text ) );
        }

        public RTLSubItem Add( RTLSubItem item )
        {
            item.Node = m_Node;
            m_Items.Add( item );
            m_Node.Repaint();
            return item;
        }

        public IEnumerator<RTLSubItem> GetEnumerator() { return m_Items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_Items.GetEnumerator(); }
    }

    public class RTLTreeNode
    {
        private Color m_ForeColor = Color.Empty;
        internal bool m_Selected;
        internal bool m_Expanded;
        internal RTLTreeNodeCollection Owner;

        public RTLTreeNode()
        {
            SubItems = new RTLSubItemCollection( this );
            Nodes = new RTLTreeNodeCollection( this, null );
        }

        public RTLTreeNode( string text ) : this()
        {
            SubItems.Add( text );
        }

        public RTLTreeNode( RTLSubItem[] subItems ) : this()
        {
            foreach ( RTLSubItem item in subItems )
                SubItems.Add( item );
        }

        public RTLSubItemCollection SubItems { get; private set; }
        public RTLTreeNodeCollection Nodes { get; private set; }
        public object Tag { get; set; }

        public string Text
        {
            get { return SubItems.Count > 0 ? SubItems[0].Text : ""; }
        }

        public RTLTreeNode FirstNode
        {
            get { return Nodes.Count > 0 ? Nodes[0] : null; }
        }

        public Color ForeColor
        {
            get { return m_ForeColor; }
            set { m_ForeColor = value; Repaint(); }
        }

        public bool Selected
        {
            get { return m_Selected; }
            set
            {
                if ( m_Selected == value )
                    return;
                m_Selected = value;
                TreeList?.OnNodeSelected( this );
            }
        }

        /// <summary>Node texts from the top-level node down to this one, joined by a backslash.</summary>
        public string FullPath
        {
            get { return ParentNode == null ? Text : ParentNode.FullPath + "\\" + Text; }
        }

        /// <summary>0 for a top-level node.</summary>
        public int GetNodeDepth()
        {
            int depth = 0;
            for ( RTLTreeNode p = ParentNode; p != null; p = p.ParentNode )
                depth++;
            return depth;
        }

        public void Expand()
        {
            m_Expanded = true;
            TreeList?.OnStructureChanged();
        }

        public void Collapse()
        {
            m_Expanded = false;
            TreeList?.OnStructureChanged();
        }

        internal RTLTreeNode ParentNode
        {
            get { return Owner?.OwnerNode; }
        }

        internal RichTreeList TreeList
        {
            get
            {
                RTLTreeNode n = this;
                while ( n.ParentNode != null )
                    n = n.ParentNode;
                return n.Owner?.OwnerList;
            }
        }

        internal void Repaint()
        {
            TreeList?.Invalidate();
        }
    }

    public class RTLTreeNodeCollection : IEnumerable<RTLTreeNode>
    {
        private List<RTLTreeNode> m_Nodes = new List<RTLTreeNode>();
        internal readonly RTLTreeNode OwnerNode;
        internal readonly RichTreeList OwnerList;

        internal RTLTreeNodeCollection( RTLTreeNode ownerNode, RichTreeList ownerList )
        {
            OwnerNode = ownerNode;
            OwnerList = ownerList;
        }

        public int Count { get { return m_Nodes.Count; } }

        public RTLTreeNode this[int index] { get { return m_Nodes[index]; } }

        public void Add( RTLTreeNode node )
        {
            Attach( node );
            m_Nodes.Add( node );
            Changed();
        }

        public void AddRange( RTLTreeNode[] nodes )
        {
            foreach ( RTLTreeNode node in nodes )
            {
                Attach( node );
                m_Nodes.Add( node );
            }
            Changed();
        }

        public void Remove( RTLTreeNode node )
        {
            if ( m_Nodes.Remove( node ) )
            {
                node.Owner = null;
                Changed();
            }
        }

        public void Clear()
        {
            foreach ( RTLTreeNode node in m_Nodes )
                node.Owner = null;
            m_Nodes.Clear();
            Changed();
        }

        public IEnumerator<RTLTreeNode> GetEnumerator() { return m_Nodes.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_Nodes.GetEnumerator(); }

        /// <summary>Stable sort of these nodes and, level by level, of all their children.</summary>
        internal void Sort( IComparer comparer )
        {
            IComparer<RTLTreeNode> c = Comparer<RTLTreeNode>.Create( ( x, y ) => comparer.Compare( x, y ) );
            SortLevel( c );
            Changed();
        }

        private void SortLevel( IComparer<RTLTreeNode> comparer )
        {
            m_Nodes = m_Nodes.OrderBy( n => n, comparer ).ToList();
            foreach ( RTLTreeNode node in m_Nodes )
                node.Nodes.SortLevel( comparer );
        }

        private void Attach( RTLTreeNode node )
        {
            node.Owner?.Remove( node );
            node.Owner = this;
        }

        private void Changed()
        {
            ( OwnerList ?? OwnerNode.TreeList )?.OnStructureChanged();
        }
    }
}
