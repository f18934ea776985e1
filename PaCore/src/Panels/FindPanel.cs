/*
 * Backs the Find controls: it loads the sorted names of tasks, markers and task groups into a
 * toolbar combo box and turns find requests into selections on the document's selection engine.
 * FindAll replaces the selection with every match. FindNext modifies the selection instead: it
 * starts from no object when a new search text or another source's selection has made its state
 * dirty, and otherwise continues from the FindKernel's LastObjectID. SelectionProcessingStarted
 * and SelectionProcessingStopped use m_ComingSelectionIsMine to tell this panel's own requests
 * apart from other selections. Two locks guard this state, and whenever both are held, m_Lock is
 * taken first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PaCore.PaObjectModel;
using PaCore.PaRoot;
using PaCore.SelectionProcessingEngine;
using PaCore.Common;
using GT;

namespace PaCore.Panels
{
    internal class FindPanel : PAPanelView
    {
        private const int m_Padding = 7;

        /// <summary>
        /// Sorted names from the engine. The field stays null until InitQueryCallback runs, and
        /// while it is null PopulateComboBox leaves the box untouched.
        /// </summary>
        string[] m_AllNames;
        private ToolStripComboBox m_FindComboBox;
        private ToolStripSplitButton m_FindButton;

        public FindPanel( PaCoreDocument in_Document )
            : base( in_Document )
        {
            m_Document = in_Document;
        }

        public override void InitializeView()
        {
            SelectionProcessingEngine.SelectionProcessingEngine kernel = m_Document.SelectionProcessingEngine;

            HashSet<PaObjectType> findTypes = new HashSet<PaObjectType>();
            findTypes.Add( PaObjectType.Task );
            findTypes.Add( PaObjectType.Marker );
            findTypes.Add( PaObjectType.TaskGroup );
            
            // The names come back through InitQueryCallback, which stores them and fills the combo
            // box.
            kernel.GetNames( findTypes, null, InitQueryCallback );
        }

        /// <summary>
        /// Attaches the toolbar controls and fills the box at once if the names are already loaded.
        /// </summary>
        public void UpdateFindComboBox( ToolStripComboBox in_FindComboBox, ToolStripSplitButton in_FindButton )
        {
            m_FindComboBox = in_FindComboBox;
            m_FindButton = in_FindButton;

            PopulateComboBox();
        }

        public ToolStripComboBox ComboBox
        {
            get
            {
                return m_FindComboBox;
            }
        }

        public void FindAll( string in_Name )
        {
            // Markers are searched only when ShowEvents is on (default true), and the negated
            // ShowSubtasks value is passed to the engine.
            bool eventsEnabled = SettingsManager.Singleton.Get<bool>( TimelineViewSettings.ms_TimelineViewUri + "ShowEvents", true );
            bool subtasksEnabled = SettingsManager.Singleton.Get<bool>( TimelineViewSettings.ms_TimelineViewUri + "ShowSubtasks", true );

            HashSet<PaObjectType> types = new HashSet<PaObjectType>() { 
                        PaObjectType.Task, PaObjectType.QueueTask, PaObjectType.TaskGroup,
                        PaObjectType.Frame, PaObjectType.Event };

            lock( m_Lock )
            {
                // Marks FindNext dirty, so the first FindNext after a FindAll starts from no
                // object instead of continuing from the kernel's last object.
                m_FindNextIsDirty = true;
                if( eventsEnabled )
                {
                    types.Add( PaObjectType.Marker );
                }
                lock( m_SelectionOriginationLock )
                {
                    // Set inside m_SelectionOriginationLock, so SelectionProcessingStarted counts
                    // the selection that follows as this panel's own.
                    m_ComingSelectionIsMine = true;
                    m_Document.SelectionProcessingEngine.SelectionSet( in_Name, types, !subtasksEnabled );
                }
            }
        }

        private string m_FindNextString;
        /// <summary>
        /// True when the next FindNext must start from no object instead of the kernel's
        /// LastObjectID; it is set by a new search string, by FindAll, or by a selection from
        /// another source.
        /// </summary>
        private bool m_FindNextIsDirty = true;
        private bool m_HasExternalSelection;
        /// <summary>
        /// Raised just before this panel requests a selection, and cleared by
        /// SelectionProcessingStarted.
        /// </summary>
        private bool m_ComingSelectionIsMine;

        private object m_Lock = new object();

        /// <summary>
        /// Has it's own locking system because this function is called from the front end thread and trying to get the transaction lock from the front end is very bad.
        /// </summary>
        public void FindNext( string in_Name )
        {
            bool eventsEnabled = SettingsManager.Singleton.Get<bool>( TimelineViewSettings.ms_TimelineViewUri + "ShowEvents", true );
            bool subtasksEnabled = SettingsManager.Singleton.Get<bool>( TimelineViewSettings.ms_TimelineViewUri + "ShowSubtasks", true );

            HashSet<PaObjectType> findTypes = new HashSet<PaObjectType>() { 
                        PaObjectType.Task, PaObjectType.QueueTask, PaObjectType.TaskGroup,
                        PaObjectType.Frame, PaObjectType.Event };

            // Precondition: Kernel must be a FindKernel. This is checked before any lock is taken;
            // any other kernel, including null, throws InvalidCastException.
            if( !( Kernel is FindKernel ) )
            {
                throw new InvalidCastException( "Find Panel's kernel must be a Find Kernel" );
            }
            FindKernel kernel = Kernel as FindKernel;

            lock( m_Lock )
            {
                if( eventsEnabled )
                {
                    findTypes.Add( PaObjectType.Marker );
                }

                // Searching "foo" twice continues from LastObjectID on the second call; switching
                // to "bar" marks the state dirty, so that search starts from no object.
                if( in_Name != m_FindNextString )
                {
                    m_FindNextString = in_Name;
                    m_FindNextIsDirty = true;
                }
                if( m_FindNextIsDirty )
                {
                    // Refresh the current selection
                    lock( m_SelectionOriginationLock )
                    {
                        m_ComingSelectionIsMine = true;
                        m_FindNextIsDirty = false;
                        // A null start object begins the search afresh, and clearing the flag
                        // first lets the following calls continue from the last object.
                        m_Document.SelectionProcessingEngine.SelectionModify( in_Name, findTypes, null, !subtasksEnabled );
                    }
                }
                else
                {
                    lock( m_SelectionOriginationLock )
                    {
                        m_ComingSelectionIsMine = true;
                        m_Document.SelectionProcessingEngine.SelectionModify( in_Name, findTypes, kernel.LastObjectID, !subtasksEnabled );
                    }
                }
            }
        }

        object m_SelectionOriginationLock = new object();
        public void SelectionProcessingStarted()
        {
            lock( m_SelectionOriginationLock )
            {
                // A run that starts without this panel's flag came from another source. The flag
                // is consumed here, so each request is credited to the panel only once.
                m_HasExternalSelection = !m_ComingSelectionIsMine;
                m_ComingSelectionIsMine = false;
            }
        }

        public void SelectionProcessingStopped()
        {
            // Takes the locks in the same order as FindAll and FindNext, m_Lock before
            // m_SelectionOriginationLock, so these methods cannot block each other in opposite
            // order.
            lock( m_Lock )
            {
                lock( m_SelectionOriginationLock )
                {
                    if( m_HasExternalSelection )
                    {
                        m_FindNextIsDirty = true;
                    }
                }
            }
        }

        private void InitQueryCallback( List<string> in_Data )
        {
            // A null result becomes an empty array, so the box is emptied instead of left
            // unchanged.
            if( in_Data == null )
            {
                m_AllNames = new string[0];
            }
            else
            {
                m_AllNames = in_Data.ToArray();
                Array.Sort( m_AllNames );
            }
            PopulateComboBox();
        }

        private void PopulateComboBox()
        {
            // When called from another thread, the fill is posted to the combo box's UI thread
            // with BeginInvoke.
            if( m_FindComboBox.Control.InvokeRequired )
            {
                m_FindComboBox.Control.BeginInvoke( (VoidCallback)PopulateComboBox );
                return;
            }
            if( m_AllNames != null )
            {
                // Replaces every item and clears any typed text.
                m_FindComboBox.Items.Clear();
                m_FindComboBox.Items.AddRange( m_AllNames );
                m_FindComboBox.Text = "";
            }
        }
    }
}
