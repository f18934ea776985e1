// Stand-in for the third-party UI library's UltraWinStatusBar, on a WinForms StatusStrip.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinStatusBar
{
    public enum PanelSizingMode { Default, Fixed, Automatic, Adjustable, Spring }

    /// <summary>A status bar panel: a label on the strip.</summary>
    public class UltraStatusPanel : ToolStripStatusLabel
    {
        private PanelSizingMode m_SizingMode;

        public UltraStatusPanel()
        {
            TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        }

        public PanelSizingMode SizingMode
        {
            get { return m_SizingMode; }
            set
            {
                m_SizingMode = value;
                Spring = value == PanelSizingMode.Spring;
                AutoSize = value != PanelSizingMode.Fixed;
            }
        }

        /// <summary>
        /// This is only stored, so the panel text never wraps here, unlike the library's status
        /// panel, which wraps it over several lines when this is True.
        /// </summary>
        public DefaultableBoolean WrapText { get; set; }
    }

    public class StatusPanelsCollection
    {
        private readonly UltraStatusBar m_Owner;
        internal StatusPanelsCollection(UltraStatusBar owner) { m_Owner = owner; }
        public void Add(UltraStatusPanel panel) { m_Owner.Items.Add(panel); }
        public int Count { get { return m_Owner.Items.Count; } }
        public UltraStatusPanel this[int index] { get { return (UltraStatusPanel)m_Owner.Items[index]; } }
    }

    public class UltraStatusBar : StatusStrip
    {
        private readonly StatusPanelsCollection m_Panels;
        public UltraStatusBar()
        {
            m_Panels = new StatusPanelsCollection(this);
            SizingGrip = false;
        }
        public StatusPanelsCollection Panels { get { return m_Panels; } }
    }
}
