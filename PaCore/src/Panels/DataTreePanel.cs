/*
 * Base for panels that show results in a PATree grid, with a "Calculating..." overlay that can
 * cover the grid while data is prepared. The constructor reads the row limit, subscribes to
 * time-format changes and builds the overlay. InitializeView then adds the tree control, wires its
 * selection, click and context-menu handlers, and brings the tree to the front. SetBusyState
 * changes which of the overlay and the controls in m_ContentControls is on top. Derived classes
 * fill the tree through Start, BeginRow, EndRow and Finish, and handle the Select menu item in
 * OnSelectClick.
 */
using PaCore.Common;
using PaCore.PaRoot;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RicherComponents.ControlsV4.RichTreeListNS;

namespace PaCore.Panels
{
    [GT.Test.Testable]
    public abstract class DataTreePanel : PAPanelView
    {
        #region Constants
        /// <summary>
        /// Node id that ContextMenuStrip_Opening treats like an empty id when it goes through the
        /// selected nodes.
        /// </summary>
        public const string EMPTY_ID_STRING = "o";
        #endregion Constants

        #region Members
        protected PATree m_PATree = new PATree();
        Panel m_BusyPanel = new Panel();
        Label m_BusyLabel = new Label();
        /// <summary>
        /// Built from typeof(DataTreePanel), not the runtime type, so every derived panel reads the
        /// same "PaCore.Panels.DataTreePanel.MaxTreeListRowCount" setting.
        /// </summary>
        string m_AssemblyQualifiedName = typeof( DataTreePanel ).FullName + ".";
        ToolStripMenuItem m_SelectMenuItem = new ToolStripMenuItem( "&Select" );
        #endregion Members

        #region Construction
        public DataTreePanel( PaCore.PaRoot.PaCoreDocument in_Document ) : base( in_Document )
        {
            Resize += new EventHandler( SummaryPanel_Resize );

            const int maxRowDefault = 2000;
            // Passes 2000 as the value to use when the setting is not found.
            m_PATree.MaxRowCount = SettingsManager.Singleton.Get<int>( m_AssemblyQualifiedName + "MaxTreeListRowCount", maxRowDefault );

            // Keeps the tree's time columns in step with the document's formatter, through
            // TimeUnitFormatter_FormatChanged.
            m_Document.TimeUnitFormatter.FormatChanged += new EventHandler( TimeUnitFormatter_FormatChanged );

            // Set up the busy panel and its related controls such that they resize well.
            m_BusyPanel.Parent = this;
            m_BusyPanel.Location = new System.Drawing.Point( 7, 7 );
            m_BusyPanel.Size = new System.Drawing.Size( Size.Width, Size.Height );

            // Centers the label in the panel: a 400-wide panel and an 80-wide label give Left 160.
            // This runs before the label's text and AutoSize are set, so SummaryPanel_Resize
            // recomputes the position from the label's later size.
            m_BusyLabel.Left = Width / 2 - m_BusyLabel.Width / 2;
            m_BusyLabel.Top = Height / 2 - m_BusyLabel.Height / 2;
            m_BusyPanel.Controls.Add( m_BusyLabel );
            m_BusyLabel.Font = new Font( "Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
            m_BusyLabel.Text = "Calculating...";
            m_BusyLabel.BackColor = SystemColors.ButtonFace;
            m_BusyLabel.AutoSize = true;
            m_ContentControls.Add( m_BusyPanel );

            Font = new Font( "Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );

            // Clicks on the Select item go to the derived class's OnSelectClick.
            m_SelectMenuItem.Click += OnSelectClick;
        }
        #endregion  Construction

        #region Properties

        public Panel BusyPanel
        {
            get
            {
                return m_BusyPanel;
            }
        }
        #endregion

        public void SetBusyState( bool busy )
        {
            // When called off the UI thread, the call is posted with BeginInvoke and this call
            // returns at once, so the z-order changes later on the UI thread.
            if( InvokeRequired )
            {
                BeginInvoke( (VoidBoolDelegate)this.SetBusyState, busy );
                return;
            }

            if( busy )
            {
                m_BusyPanel.BringToFront();
                foreach( var ctrl in m_ContentControls )
                {
                    ctrl.SendToBack();
                }
            }
            else
            {
                foreach( var ctrl in m_ContentControls )
                {
                    ctrl.BringToFront();
                }
                m_BusyPanel.SendToBack();
            }
        }

        public override void InitializeView()
        {
            // The tree's control is parented here, sized to the panel and added to
            // m_ContentControls, so SetBusyState can raise and lower it with the other content.
            var nativeTree = m_PATree.GetControl();
            Controls.Add( nativeTree );
            nativeTree.Parent = this;
            nativeTree.Size = Size;
            m_PATree.SelectionChangedEventHandler = TreeSelectedIndexChanged;
            m_PATree.MouseClick = TreeMouseClick;
            m_SelectMenuItem.Click += m_SelectMenuItem_Click;
            m_PATree.AddDefaultContextMenuItems();
            // Index 0 puts Select ahead of the default items that were added just before it.
            m_PATree.AddContextMenuItem( m_SelectMenuItem, 0 );
            m_PATree.SnapLastColumn = true;
            m_PATree.AllowColumnReorder = true;
            m_PATree.AllowColumnResizing = true;
            m_PATree.ContextMenuOpeningHandler = ContextMenuStrip_Opening;
            m_ContentControls.Add( nativeTree );

            // Brings the content to the front, so a new panel does not start out showing the
            // overlay.
            SetBusyState( false );
        }

        /// <summary>
        /// Start, BeginRow, EndRow and Finish only forward to the PATree; derived classes call them
        /// to bracket the rows they add.
        /// </summary>
        public void Start()
        {
            m_PATree.Start();
        }
        public void Finish()
        {
            m_PATree.Finish();
        }
        public void BeginRow()
        {
            m_PATree.BeginRow();
        }

        public void EndRow()
        {
            m_PATree.EndRow();
        }

        private void SummaryPanel_Resize( object sender, EventArgs e )
        {
            m_BusyPanel.Location = new System.Drawing.Point( 7, 7 );
            m_BusyPanel.Size = new System.Drawing.Size( Size.Width, Size.Height );

            m_BusyLabel.Left = Width / 2 - m_BusyLabel.Width / 2;
            m_BusyLabel.Top = Height / 2 - m_BusyLabel.Height / 2;

            // Leaves a margin that matches the overlay's 7-pixel offset: a 500x300 panel gives a
            // 486x293 tree.
            m_PATree.SetSize( new Size( Width - 14, Height - 7 ) );
        }

        private void TimeUnitFormatter_FormatChanged( object sender, EventArgs e )
        {
            m_PATree.SetTimeUnit( m_Document.TimeUnitFormatter );
        }

        private void m_SelectMenuItem_Click( object sender, EventArgs e )
        {
        }

        void TreeSelectedIndexChanged( object source, GTSelectionChangedEventArgs e )
        {
            // The default items and Select are enabled only while at least one node is selected.
            if( m_PATree.GetSelectedNodeCount() > 0 )
            {
                m_PATree.SetDefaultContextMenuItemState( true );
                m_SelectMenuItem.Enabled = true;
            }
            else
            {
                m_PATree.SetDefaultContextMenuItemState( false );
                m_SelectMenuItem.Enabled = false;
            }
        }

        private void TreeMouseClick( object sender, MouseEventArgs e )
        {
            // Takes focus only when this panel's form is the active MDI child, so a click in a
            // background child does not move focus.
            if( m_Document.RootContainer.ActiveMdiChild == FindForm() )
            {
                Focus();
            }
        }

        private void ContextMenuStrip_Opening( object sender, CancelEventArgs e )
        {
            // Both are reset first. The default items are then always enabled again, and Select is
            // enabled only when GetSelectedNodes returns at least one entry.
            m_PATree.SetDefaultContextMenuItemState( false );
            m_SelectMenuItem.Enabled = false;
            List<string> selected = m_PATree.GetSelectedNodes( false );
            UInt32 numSelections = 0;
            foreach( string itemId in selected )
            {
                if( itemId.Length > 0 && !itemId.Equals( EMPTY_ID_STRING ) )
                {
                    ++numSelections;
                }
            }
            m_PATree.SetDefaultContextMenuItemState( true );
            if( selected.Count > 0 )
            {
                m_SelectMenuItem.Enabled = true;
            }
        }

        /// <summary>
        /// Handles the Select context-menu item; the constructor subscribes it to
        /// m_SelectMenuItem.Click.
        /// </summary>
        public abstract void OnSelectClick( object sender, EventArgs e );
    }
}
