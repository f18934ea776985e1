// Stand-in for the third-party UI library's UltraWinTabbedMdi: the MDI children of a form are shown
// maximized, one tab each on a strip above the MDI client; tabs can be split into tab groups shown
// side by side or stacked.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabbedMdi
{
    public enum MdiClientBorderStyle { Default, None, Inset, Solid }
    public enum MdiTabDragStyle { Default, None, WithinTabGroup, WithinAndAcrossTabGroups }
    public enum MdiTabCloseAction { Default, Close, Hide, None }
    public enum ViewStyle { Default, Standard, Office2003, VisualStudio2005, Office2007 }
    public enum MdiTabGroupPosition { First, Last, Next, Previous }

    public class MdiTabSettings
    {
        public DefaultableBoolean AllowClose { get; set; }
        /// <summary>
        /// This is only stored, so tabs can't be dragged in this stub, while the library lets the
        /// user drag tabs within or across groups as this setting allows.
        /// </summary>
        public MdiTabDragStyle AllowDrag { get; set; }
        public Infragistics.Win.UltraWinTabs.TabCloseButtonAlignment CloseButtonAlignment { get; set; }
        /// <summary>
        /// Neither close-button setting is used: tabs here draw no close button and close only by
        /// middle click or the context menu, while the library shows the button on tabs as these
        /// settings say.
        /// </summary>
        public Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility CloseButtonVisibility { get; set; }
        public MdiTabCloseAction TabCloseAction { get; set; }
    }

    public class MdiTabGroupSettings
    {
        public Infragistics.Win.UltraWinTabs.TextOrientation TextOrientation { get; set; }
    }

    public class MdiTabGroup
    {
        internal readonly List<MdiTab> Tabs = new List<MdiTab>();
        internal MdiTab SelectedTab;
    }

    /// <summary>The tab of one MDI child form.</summary>
    public class MdiTab
    {
        private readonly UltraTabbedMdiManager m_Manager;
        internal ToolStripButton Button;
        internal MdiTabGroup Group;

        internal MdiTab(UltraTabbedMdiManager manager, Form form)
        {
            m_Manager = manager;
            Form = form;
        }

        public Form Form { get; private set; }
        public string Text { get { return Form.Text; } }
        public MdiTabGroup TabGroup { get { return Group; } }

        public void Activate() { m_Manager.SelectTab(this); }
        public void Close() { m_Manager.CloseTab(this); }
        public void MoveToNewGroup(MdiTabGroupPosition position) { m_Manager.MoveTab(this, null, position); }
        public void MoveToGroup(MdiTabGroupPosition position) { m_Manager.MoveTab(this, m_Manager.GroupAt(this, position), position); }
    }

    public class MdiTabEventArgs : EventArgs
    {
        public MdiTabEventArgs(MdiTab tab) { Tab = tab; }
        public MdiTab Tab { get; private set; }
    }

    public class CancelableMdiTabEventArgs : CancelEventArgs
    {
        public CancelableMdiTabEventArgs(MdiTab tab) { Tab = tab; }
        public MdiTab Tab { get; private set; }
    }

    public class MdiTabContextMenuEventArgs : CancelEventArgs
    {
        public MdiTabContextMenuEventArgs(MdiTab tab, ContextMenu menu) { Tab = tab; ContextMenu = menu; }
        public MdiTab Tab { get; private set; }
        public ContextMenu ContextMenu { get; private set; }
    }

    public delegate void MdiTabEventHandler(object sender, MdiTabEventArgs e);
    public delegate void CancelableMdiTabEventHandler(object sender, CancelableMdiTabEventArgs e);
    public delegate void MdiTabContextMenuEventHandler(object sender, MdiTabContextMenuEventArgs e);

    public class UltraTabbedMdiManager : Component, ISupportInitialize
    {
        private Form m_MdiParent;
        private ToolStrip m_Strip;
        private readonly List<MdiTabGroup> m_Groups = new List<MdiTabGroup>();
        private readonly Dictionary<Form, MdiTab> m_Tabs = new Dictionary<Form, MdiTab>();
        private MdiTab m_Closing;

        public UltraTabbedMdiManager() { }
        public UltraTabbedMdiManager(IContainer container) { if (container != null) container.Add(this); }

        /// <summary>
        /// These four settings are only stored and change no layout or look here, while the library
        /// draws the border, splitters and view style from them and nests tab groups when that is
        /// allowed.
        /// </summary>
        public DefaultableBoolean AllowNestedTabGroups { get; set; }
        public MdiClientBorderStyle BorderStyle { get; set; }
        public UIElementBorderStyle SplitterBorderStyle { get; set; }
        public ViewStyle ViewStyle { get; set; }
        public Orientation Orientation { get; set; }
        public MdiTabSettings TabSettings { get; } = new MdiTabSettings();
        public MdiTabGroupSettings TabGroupSettings { get; } = new MdiTabGroupSettings();

        public event CancelableMdiTabEventHandler TabClosing;
        public event MdiTabEventHandler TabClosed;
        public event MdiTabEventHandler TabSelected;
        public event MdiTabContextMenuEventHandler InitializeContextMenu;

        public MdiTab ActiveTab
        {
            get
            {
                Form f = m_MdiParent != null ? m_MdiParent.ActiveMdiChild : null;
                MdiTab tab;
                return f != null && m_Tabs.TryGetValue(f, out tab) ? tab : null;
            }
        }

        public Form MdiParent
        {
            get { return m_MdiParent; }
            set
            {
                if (m_MdiParent != null)
                {
                    m_MdiParent.MdiChildActivate -= OnMdiChildActivate;
                    m_MdiParent.Controls.Remove(m_Strip);
                }
                m_MdiParent = value;
                if (value != null)
                {
                    if (m_Strip == null)
                    {
                        m_Strip = new ToolStrip();
                        m_Strip.GripStyle = ToolStripGripStyle.Hidden;
                        m_Strip.Dock = DockStyle.Top;
                        m_Strip.Name = "MdiTabStrip";
                        m_Strip.Visible = false;
                    }
                    value.Controls.Add(m_Strip);
                    value.MdiChildActivate += OnMdiChildActivate;
                    value.Resize += (s, e) => Arrange();
                }
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        private void OnMdiChildActivate(object sender, EventArgs e)
        {
            Form child = m_MdiParent.ActiveMdiChild;
            if (child == null || child.IsDisposed)
                return;
            MdiTab tab;
            if (!m_Tabs.TryGetValue(child, out tab))
                tab = AddTab(child);
            tab.Group.SelectedTab = tab;
            foreach (MdiTab t in m_Tabs.Values)
                t.Button.Checked = t == tab;
            Arrange();
            if (TabSelected != null)
                TabSelected(this, new MdiTabEventArgs(tab));
        }

        private MdiTab AddTab(Form child)
        {
            MdiTab tab = new MdiTab(this, child);
            if (m_Groups.Count == 0)
                m_Groups.Add(new MdiTabGroup());
            tab.Group = m_Groups[m_Groups.Count - 1];
            tab.Group.Tabs.Add(tab);
            m_Tabs[child] = tab;
            tab.Button = new ToolStripButton(child.Text);
            tab.Button.MouseUp += (s, e) =>
            {
                if (e.Button == MouseButtons.Middle && TabSettings.AllowClose != DefaultableBoolean.False)
                    tab.Close();
                else if (e.Button == MouseButtons.Right)
                    ShowContextMenu(tab, e.Location);
                else
                    tab.Activate();
            };
            child.TextChanged += (s, e) => tab.Button.Text = child.Text;
            child.FormClosing += (s, e) =>
            {
                if (m_Closing == tab || e.CloseReason != CloseReason.UserClosing)
                    return;
                // The user closed the child itself: the close goes through the tab so that
                // TabClosing is raised first.
                e.Cancel = true;
                m_MdiParent.BeginInvoke((MethodInvoker)tab.Close);
            };
            child.FormClosed += (s, e) => RemoveTab(tab);
            child.Disposed += (s, e) => RemoveTab(tab);
            RebuildStrip();
            return tab;
        }

        /// <summary>
        /// The menu built here offers only Close, while the library's default tab menu also has
        /// commands to make new tab groups and to move the tab between groups.
        /// </summary>
        private void ShowContextMenu(MdiTab tab, Point location)
        {
            ContextMenu menu = new ContextMenu();
            if (TabSettings.AllowClose != DefaultableBoolean.False)
                menu.MenuItems.Add("&Close", (s, e) => tab.Close());
            MdiTabContextMenuEventArgs args = new MdiTabContextMenuEventArgs(tab, menu);
            if (InitializeContextMenu != null)
                InitializeContextMenu(this, args);
            if (!args.Cancel && menu.MenuItems.Count > 0)
                menu.Show(m_Strip, new Point(tab.Button.Bounds.X + location.X, tab.Button.Bounds.Y + location.Y));
        }

        internal void SelectTab(MdiTab tab)
        {
            if (!tab.Form.IsDisposed)
                tab.Form.Activate();
        }

        internal void CloseTab(MdiTab tab)
        {
            if (!m_Tabs.ContainsKey(tab.Form))
                return;
            CancelableMdiTabEventArgs args = new CancelableMdiTabEventArgs(tab);
            if (TabClosing != null)
                TabClosing(this, args);
            if (args.Cancel)
                return;
            if (!tab.Form.IsDisposed)
            {
                m_Closing = tab;
                try
                {
                    if (TabSettings.TabCloseAction == MdiTabCloseAction.Hide)
                        tab.Form.Hide();
                    else
                        tab.Form.Close();
                }
                finally
                {
                    m_Closing = null;
                }
            }
            RemoveTab(tab);
        }

        private void RemoveTab(MdiTab tab)
        {
            if (!m_Tabs.Remove(tab.Form))
                return;
            tab.Group.Tabs.Remove(tab);
            if (tab.Group.SelectedTab == tab)
                tab.Group.SelectedTab = tab.Group.Tabs.LastOrDefault();
            if (tab.Group.Tabs.Count == 0)
                m_Groups.Remove(tab.Group);
            RebuildStrip();
            Arrange();
            if (TabClosed != null)
                TabClosed(this, new MdiTabEventArgs(tab));
        }

        internal MdiTabGroup GroupAt(MdiTab tab, MdiTabGroupPosition position)
        {
            int index = m_Groups.IndexOf(tab.Group);
            switch (position)
            {
                case MdiTabGroupPosition.First: return m_Groups[0];
                case MdiTabGroupPosition.Last: return m_Groups[m_Groups.Count - 1];
                case MdiTabGroupPosition.Next: return m_Groups[Math.Min(index + 1, m_Groups.Count - 1)];
                default: return m_Groups[Math.Max(index - 1, 0)];
            }
        }

        internal void MoveTab(MdiTab tab, MdiTabGroup target, MdiTabGroupPosition position)
        {
            if (tab == null || tab.Group == target)
                return;
            MdiTabGroup source = tab.Group;
            if (target == null)
            {
                if (source.Tabs.Count == 1)
                    return;
                target = new MdiTabGroup();
                if (position == MdiTabGroupPosition.First) m_Groups.Insert(0, target);
                else m_Groups.Add(target);
            }
            source.Tabs.Remove(tab);
            if (source.SelectedTab == tab)
                source.SelectedTab = source.Tabs.LastOrDefault();
            if (source.Tabs.Count == 0)
                m_Groups.Remove(source);
            tab.Group = target;
            target.Tabs.Add(tab);
            target.SelectedTab = tab;
            RebuildStrip();
            Arrange();
            tab.Activate();
        }

        /// <summary>
        /// All groups share one strip and are told apart only by separators, whereas the library
        /// gives each tab group its own row of tabs.
        /// </summary>
        private void RebuildStrip()
        {
            if (m_Strip == null)
                return;
            m_Strip.Items.Clear();
            for (int g = 0; g < m_Groups.Count; g++)
            {
                if (g > 0)
                    m_Strip.Items.Add(new ToolStripSeparator());
                foreach (MdiTab t in m_Groups[g].Tabs)
                    m_Strip.Items.Add(t.Button);
            }
            m_Strip.Visible = m_Tabs.Count > 0;
            // Docked last of the parent's top bars, the strip lies just above the MDI client.
            m_Strip.BringToFront();
        }

        /// <summary>
        /// One group fills the MDI client with its child maximized; several groups split the client
        /// (side by side for a vertical orientation, stacked for a horizontal one), each showing its
        /// selected child.
        /// </summary>
        private void Arrange()
        {
            if (m_MdiParent == null || m_Groups.Count == 0)
                return;
            MdiClient client = m_MdiParent.Controls.OfType<MdiClient>().FirstOrDefault();
            if (client == null)
                return;
            Size area = client.ClientSize;
            // Groups get equal shares of the MDI client with no splitter between them, so the user
            // can't resize them as with the library's tab groups.
            for (int g = 0; g < m_Groups.Count; g++)
            {
                MdiTabGroup group = m_Groups[g];
                Rectangle bounds = Orientation == Orientation.Vertical
                    ? new Rectangle(g * area.Width / m_Groups.Count, 0, area.Width / m_Groups.Count, area.Height)
                    : new Rectangle(0, g * area.Height / m_Groups.Count, area.Width, area.Height / m_Groups.Count);
                foreach (MdiTab t in group.Tabs)
                {
                    if (t.Form.IsDisposed)
                        continue;
                    if (m_Groups.Count == 1)
                    {
                        t.Form.FormBorderStyle = FormBorderStyle.None;
                        t.Form.WindowState = FormWindowState.Normal;
                        t.Form.Bounds = new Rectangle(Point.Empty, area);
                    }
                    else
                    {
                        t.Form.FormBorderStyle = FormBorderStyle.None;
                        t.Form.WindowState = FormWindowState.Normal;
                        t.Form.Bounds = bounds;
                    }
                    t.Form.Visible = t == group.SelectedTab;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                MdiParent = null;
            base.Dispose(disposing);
        }
    }
}
