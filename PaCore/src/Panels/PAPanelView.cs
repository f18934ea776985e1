using PaCore.Common;
using PaCore.PaObjectModel;
using PaCore.PaRoot;
using PaCore.SelectionProcessingEngine;
using System.Collections.Generic;
using System.Windows.Forms;
using GT;

namespace PaCore.Panels
{
    /// <summary>
    /// Base for document panels. Derived views build their controls in InitializeView, and
    /// SaveSettings runs when the panel shuts down.
    /// </summary>
    public abstract class PAPanelView : UserControl
    {
        #region Members
        public PaCore.PaRoot.PaCoreDocument m_Document;
        protected PaCore.SelectionProcessingEngine.SelectionProcessingKernel m_Kernel;
        protected List<Control> m_ContentControls = new List<Control>();
        #endregion Members

        #region Construction
        public PAPanelView( PaCore.PaRoot.PaCoreDocument document )
        {
            m_Document = document;
            // Double buffering reduces flicker when panel contents are redrawn often.
            DoubleBuffered = true;
            
        }
        #endregion  Construction

        #region Interface
        /// <summary>
        /// Called by derived classes when the MDI child shuts down.  Takes the place of a destructor call.
        /// </summary>
        public void Shutdown()
        {
            // Shutdown only saves settings; derived panels release nothing else through it.
            SaveSettings();
        }

        /// <summary>
        /// The Selection Processing Kernel to be used by the view, if any.
        /// </summary>
        public PaCore.SelectionProcessingEngine.SelectionProcessingKernel Kernel
        {
            set
            {
                m_Kernel = value;
            }
            get
            {
                return m_Kernel;
            }
        }
        public abstract void InitializeView();
        public PAPanel ParentPanel
        {
            get;
            set;
        }

        /// <summary>
        /// Called when the user decides to save the panel's settings.
        /// </summary>
        public virtual void SaveSettings()
        {
            // Nothing to save in the Generic Panel
        }

        /// <summary>
        /// Called when user selects "Reset View" on a panel
        /// </summary>
        public virtual void ResetView()
        {
            // Nothing to reset in the Generic Panel
        }

        /// <summary>
        /// Delegate used to marshal bool-argument calls onto the UI thread with BeginInvoke.
        /// </summary>
        public delegate void VoidBoolDelegate( bool value );
        #endregion
    }
}
