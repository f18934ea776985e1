using System;
using PaCore.SelectionProcessingEngine;

namespace PaCore.Panels
{
    /// <summary>
    /// One panel of a document: its view, the selection kernel that fills it, and the key its dock
    /// pane is known by. While the panel is active, its kernel is registered with the document's
    /// selection processing engine; panels in tabs not shown stay active, closed panels do no selection work.
    /// </summary>
    public class PAPanel
    {
        private bool m_Active;

        public PAPanel(PanelType in_Type, SelectionProcessingKernel in_Kernel, PAPanelView in_View, string in_Key, string in_Name)
        {
            PanelType = in_Type;
            Kernel = in_Kernel;
            View = in_View;
            Key = in_Key;

            View.Name = in_Name;
            View.Kernel = in_Kernel;
            in_Kernel.View = in_View;
            View.ParentPanel = this;

            if (IsPanelType)
            {
                // A dock pane shows and hides its view as its tab is selected, closed or shown.
                View.VisibleChanged += View_ActivationChanged;
                View.ParentChanged += View_ActivationChanged;
            }
        }

        public PanelType PanelType { get; private set; }
        public SelectionProcessingKernel Kernel { get; private set; }
        public PAPanelView View { get; private set; }
        public string Key { get; private set; }

        /// <summary>Whether the panel lives in a dock pane (rather than being headless or the center stage).</summary>
        public bool IsPanelType
        {
            get { return PanelType == PanelType.Dockable || PanelType == PanelType.MultipleInstanceDockable; }
        }

        /// <summary>Whether the view is on screen: placed in a pane and visible through all its parents.</summary>
        public bool IsPaneActive
        {
            get { return View.Parent != null && View.Visible; }
        }

        public event EventHandler TabActivated;
        public event EventHandler TabDeactivated;

        public void RaiseTabActivated()
        {
            if (m_Active)
            {
                return;
            }
            m_Active = true;
            View.m_Document.SelectionProcessingEngine.RegisterSelectionProcessingKernel(Kernel);
            if (TabActivated != null)
            {
                TabActivated(this, EventArgs.Empty);
            }
        }

        public void RaiseTabDeactivated()
        {
            if (!m_Active)
            {
                return;
            }
            m_Active = false;
            View.m_Document.SelectionProcessingEngine.UnregisterSelectionProcessingKernel(Kernel);
            if (TabDeactivated != null)
            {
                TabDeactivated(this, EventArgs.Empty);
            }
        }

        /// <summary>Stops the panel's selection work and saves its view's settings.</summary>
        public void Shutdown()
        {
            View.VisibleChanged -= View_ActivationChanged;
            View.ParentChanged -= View_ActivationChanged;
            RaiseTabDeactivated();
            View.Shutdown();
        }

        private void View_ActivationChanged(object sender, EventArgs e)
        {
            if (IsPaneActive)
            {
                RaiseTabActivated();
            }
            else
            {
                RaiseTabDeactivated();
            }
        }

        /// <summary>
        /// The column widths stored under panelSetting + "ColumnWidths" (comma separated), or the
        /// defaults when nothing usable is stored or the count differs.
        /// </summary>
        public static int[] GetColumnWidths(string panelSetting, int[] defaultWidths)
        {
            string stored = PaCore.Common.SettingsManager.Singleton.Get<string>(panelSetting + "ColumnWidths", "");
            string[] parts = stored.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length != defaultWidths.Length)
            {
                return (int[])defaultWidths.Clone();
            }
            int[] widths = new int[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                if (!int.TryParse(parts[i], out widths[i]) || widths[i] < 0)
                {
                    return (int[])defaultWidths.Clone();
                }
            }
            return widths;
        }
    }
}
