// Stand-in for the third-party UI library's UltraWinDock: dock areas along the host's edges with
// splitters, group panes side by side or stacked, tabbed groups of control panes; panes can be
// closed, shown and activated, and the layout is saved to and loaded from an XML file.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Infragistics.Win.UltraWinDock
{
    public enum DockedLocation { Floating, DockedLeft, DockedRight, DockedTop, DockedBottom }
    public enum ChildPaneStyle { HorizontalSplit, VerticalSplit, TabGroup, SlidingGroup }

    public class PaneUIElement : UIElement
    {
        public PaneUIElement(DockablePaneBase pane) { Pane = pane; }
        public DockablePaneBase Pane { get; private set; }
    }

    public class PaneHiddenEventArgs : EventArgs
    {
        public PaneHiddenEventArgs(DockableControlPane pane) { Pane = pane; }
        public DockableControlPane Pane { get; private set; }
    }

    public class PaneButtonEventArgs : EventArgs
    {
        public PaneButtonEventArgs(DockablePaneBase pane) { Pane = pane; }
        public DockablePaneBase Pane { get; private set; }
    }

    public delegate void PaneHiddenEventHandler(object sender, PaneHiddenEventArgs e);
    public delegate void PaneButtonEventHandler(object sender, PaneButtonEventArgs e);

    /// <summary>Base of all panes: a key, a caption, a size and a container control once built.</summary>
    public abstract class DockablePaneBase
    {
        internal DockableGroupPane ParentPane;
        internal Control Container;
        internal Splitter ContainerSplitter;

        public string Key { get; set; }
        public string Text { get; set; }
        public Size Size { get; set; }
        public virtual bool Closed { get; set; }

        internal UltraDockManager Manager
        {
            get
            {
                DockablePaneBase p = this;
                while (p.ParentPane != null) p = p.ParentPane;
                DockAreaPane area = p as DockAreaPane;
                return area != null ? area.Owner : null;
            }
        }

        internal void UpdateVisibility()
        {
            bool visible = !AllClosed();
            if (Container != null)
                Container.Visible = visible;
            if (ContainerSplitter != null)
                ContainerSplitter.Visible = visible;
            if (ParentPane != null)
                ParentPane.UpdateVisibility();
        }

        internal virtual bool AllClosed() { return Closed; }
    }

    public class DockablePanesCollection : List<DockablePaneBase>
    {
        private readonly DockableGroupPane m_Owner;
        internal DockablePanesCollection(DockableGroupPane owner) { m_Owner = owner; }
        public new void Add(DockablePaneBase pane)
        {
            pane.ParentPane = m_Owner;
            base.Add(pane);
        }
    }

    public class DockableGroupPane : DockablePaneBase
    {
        internal TabControl Tabs;

        public DockableGroupPane() { Panes = new DockablePanesCollection(this); }
        public ChildPaneStyle ChildPaneStyle { get; set; }
        public DockablePanesCollection Panes { get; private set; }

        internal override bool AllClosed() { return Panes.All(p => p.AllClosed()); }

        /// <summary>Builds this pane's control tree.</summary>
        internal virtual Control Build()
        {
            Panel container = new Panel();
            container.Size = Size;
            // SlidingGroup is built as plain tabs here, the same as TabGroup, unlike UltraWinDock,
            // which shows a sliding group's panes as a stack of sliding headers.
            if (ChildPaneStyle == ChildPaneStyle.TabGroup || ChildPaneStyle == ChildPaneStyle.SlidingGroup)
            {
                Tabs = new TabControl();
                Tabs.Dock = DockStyle.Fill;
                Tabs.MouseUp += Tabs_MouseUp;
                foreach (DockableControlPane pane in Panes.OfType<DockableControlPane>())
                {
                    pane.Page = new TabPage(pane.Text);
                    pane.Page.Name = pane.Key;
                    pane.Control.Dock = DockStyle.Fill;
                    pane.Control.Parent = pane.Page;
                    GC.KeepAlive(pane.Control.Handle);
                    if (!pane.Closed)
                        Tabs.TabPages.Add(pane.Page);
                }
                container.Controls.Add(Tabs);
            }
            else
            {
                bool sideBySide = ChildPaneStyle == ChildPaneStyle.HorizontalSplit;
                for (int i = 0; i < Panes.Count; i++)
                {
                    DockablePaneBase child = Panes[i];
                    DockableGroupPane group = child as DockableGroupPane;
                    Control c = group != null ? group.Build() : ((DockableControlPane)child).Control;
                    child.Container = c;
                    bool last = i == Panes.Count - 1;
                    c.Dock = last ? DockStyle.Fill : (sideBySide ? DockStyle.Left : DockStyle.Top);
                    if (!last)
                    {
                        if (sideBySide) c.Width = child.Size.Width; else c.Height = child.Size.Height;
                        Splitter splitter = new Splitter();
                        splitter.Dock = c.Dock;
                        child.ContainerSplitter = splitter;
                        container.Controls.Add(splitter);
                    }
                    container.Controls.Add(c);
                }
                // Docking is laid out from the back of the z-order: the first pane goes outermost.
                int index = container.Controls.Count - 1;
                foreach (DockablePaneBase child in Panes)
                {
                    container.Controls.SetChildIndex(child.Container, index--);
                    if (child.ContainerSplitter != null)
                        container.Controls.SetChildIndex(child.ContainerSplitter, index--);
                }
            }
            return container;
        }

        private void Tabs_MouseUp(object sender, MouseEventArgs e)
        {
            DockableControlPane pane = PaneAt(e.Location);
            if (pane == null)
                return;
            if (e.Button == MouseButtons.Middle)
                pane.CloseByUser();
            else if (e.Button == MouseButtons.Right)
            {
                ContextMenu menu = new ContextMenu();
                menu.MenuItems.Add("&Close", (s, a) => pane.CloseByUser());
                menu.Show(Tabs, e.Location);
            }
        }

        private DockableControlPane PaneAt(Point p)
        {
            for (int i = 0; i < Tabs.TabCount; i++)
                if (Tabs.GetTabRect(i).Contains(p))
                    return Panes.OfType<DockableControlPane>().FirstOrDefault(x => x.Page == Tabs.TabPages[i]);
            return null;
        }

        internal void ShowPage(DockableControlPane pane)
        {
            if (Tabs == null || Tabs.TabPages.Contains(pane.Page))
                return;
            int index = 0;
            foreach (DockableControlPane p in Panes.OfType<DockableControlPane>())
            {
                if (p == pane) break;
                if (Tabs.TabPages.Contains(p.Page)) index++;
            }
            Tabs.TabPages.Insert(index, pane.Page);
        }

        internal void HidePage(DockableControlPane pane)
        {
            if (Tabs != null && Tabs.TabPages.Contains(pane.Page))
                Tabs.TabPages.Remove(pane.Page);
        }
    }

    public class DockAreaPane : DockableGroupPane
    {
        internal UltraDockManager Owner;
        public DockAreaPane(DockedLocation location) { DockedLocation = location; }
        public DockedLocation DockedLocation { get; private set; }
    }

    /// <summary>A pane that shows one control.</summary>
    public class DockableControlPane : DockablePaneBase
    {
        internal TabPage Page;

        public DockableControlPane(string key, string text, Control control)
        {
            Key = key;
            Text = text;
            Control = control;
        }

        public Control Control { get; private set; }

        public bool IsInView
        {
            get
            {
                if (Closed) return false;
                DockableGroupPane group = ParentPane;
                return group == null || group.Tabs == null || group.Tabs.SelectedTab == Page;
            }
        }

        public void Show()
        {
            if (!Closed) return;
            Closed = false;
            if (ParentPane != null) ParentPane.ShowPage(this);
            UpdateVisibility();
        }

        public void Activate()
        {
            Show();
            if (ParentPane != null && ParentPane.Tabs != null)
                ParentPane.Tabs.SelectedTab = Page;
            if (Control.CanFocus)
                Control.Focus();
        }

        public void Close()
        {
            if (Closed) return;
            SetClosed();
            UltraDockManager manager = Manager;
            if (manager != null)
                manager.RaisePaneHidden(this);
        }

        internal void SetClosed()
        {
            Closed = true;
            if (ParentPane != null) ParentPane.HidePage(this);
            UpdateVisibility();
        }

        internal void CloseByUser()
        {
            Close();
            UltraDockManager manager = Manager;
            if (manager != null)
                manager.RaiseAfterPaneButtonClick(this);
        }
    }

    public class DockAreasCollection : List<DockAreaPane>
    {
        private readonly UltraDockManager m_Owner;
        internal DockAreasCollection(UltraDockManager owner) { m_Owner = owner; }
        public new void Add(DockAreaPane area)
        {
            area.Owner = m_Owner;
            base.Add(area);
            m_Owner.BuildArea(area);
        }
    }

    public class UnpinnedTabArea : Control
    {
        public UltraDockManager Owner { get; set; }
    }

    public class AutoHideControl : Control
    {
        public UltraDockManager Owner { get; set; }
    }

    public class UltraDockManager : Component, ISupportInitialize
    {
        public UltraDockManager() { DockAreas = new DockAreasCollection(this); }
        public UltraDockManager(IContainer container) : this() { if (container != null) container.Add(this); }

        /// <summary>
        /// This stub stores the value but never uses it and has no pane dragging, whereas
        /// UltraDockManager uses it for the window shown while a pane is dragged.
        /// </summary>
        public DragWindowStyle DragWindowStyle { get; set; }
        public Control HostControl { get; set; }
        public DockAreasCollection DockAreas { get; private set; }

        public event PaneHiddenEventHandler PaneHidden;
        public event PaneButtonEventHandler AfterPaneButtonClick;
        /// <summary>
        /// Nothing in this stub raises this event, whereas UltraDockManager raises it as the mouse
        /// enters its UI elements.
        /// </summary>
        public event UIElementEventHandler MouseEnterElement;

        public void BeginInit() { }
        public void EndInit() { }

        internal void RaisePaneHidden(DockableControlPane pane)
        {
            if (PaneHidden != null) PaneHidden(this, new PaneHiddenEventArgs(pane));
        }

        internal void RaiseAfterPaneButtonClick(DockablePaneBase pane)
        {
            if (AfterPaneButtonClick != null) AfterPaneButtonClick(this, new PaneButtonEventArgs(pane));
        }

        private IEnumerable<DockablePaneBase> AllPanes()
        {
            var stack = new Stack<DockablePaneBase>(DockAreas.Cast<DockablePaneBase>().Reverse());
            while (stack.Count > 0)
            {
                DockablePaneBase p = stack.Pop();
                yield return p;
                DockableGroupPane g = p as DockableGroupPane;
                if (g != null)
                    for (int i = g.Panes.Count - 1; i >= 0; i--)
                        stack.Push(g.Panes[i]);
            }
        }

        public DockablePaneBase PaneFromKey(string key)
        {
            return AllPanes().OfType<DockableControlPane>().FirstOrDefault(p => p.Key == key);
        }

        internal void BuildArea(DockAreaPane area)
        {
            if (HostControl == null)
                return;
            Control c = area.Build();
            area.Container = c;
            DockStyle dock;
            switch (area.DockedLocation)
            {
                case DockedLocation.DockedLeft: dock = DockStyle.Left; break;
                case DockedLocation.DockedRight: dock = DockStyle.Right; break;
                case DockedLocation.DockedTop: dock = DockStyle.Top; break;
                // Floating falls through to Bottom in this stub, so such an area is docked at the
                // bottom edge; UltraWinDock shows a floating area in its own floating window.
                default: dock = DockStyle.Bottom; break;
            }
            c.Dock = dock;
            c.Size = area.Size;
            Splitter splitter = new Splitter();
            splitter.Dock = dock;
            area.ContainerSplitter = splitter;
            area.Size = c.Size;
            c.SizeChanged += (s, e) => area.Size = c.Size;
            // Dock areas lie inside the host's other edge controls (menus, status bar) and around
            // whatever fills the rest.
            HostControl.Controls.Add(c);
            HostControl.Controls.SetChildIndex(c, 0);
            HostControl.Controls.Add(splitter);
            HostControl.Controls.SetChildIndex(splitter, 0);
            foreach (Control fill in HostControl.Controls.Cast<Control>().Where(x => x.Dock == DockStyle.Fill).ToList())
                fill.BringToFront();
            area.UpdateVisibility();
        }

        /// <summary>Saves the sizes, selected tabs and closed panes.</summary>
        public void SaveAsXML(string fileName)
        {
            XElement root = new XElement("DockLayout");
            foreach (DockablePaneBase p in AllPanes())
            {
                XElement e = new XElement("Pane",
                    new XAttribute("key", p.Key ?? ""),
                    new XAttribute("type", p.GetType().Name),
                    new XAttribute("width", p.Container != null && p.Container.Dock != DockStyle.Fill ? p.Container.Width : p.Size.Width),
                    new XAttribute("height", p.Container != null && p.Container.Dock != DockStyle.Fill ? p.Container.Height : p.Size.Height),
                    new XAttribute("closed", p.Closed));
                DockableGroupPane g = p as DockableGroupPane;
                if (g != null && g.Tabs != null && g.Tabs.SelectedTab != null)
                    e.Add(new XAttribute("selected", g.Tabs.SelectedTab.Name));
                root.Add(e);
            }
            new XDocument(root).Save(fileName);
        }

        /// <summary>
        /// Applies a saved layout: panes are matched by their place in the pane tree and, for control
        /// panes, by key; control panes named in the file are closed or shown as saved.
        /// </summary>
        public void LoadFromXML(string fileName)
        {
            XElement root = XDocument.Load(fileName).Root;
            List<XElement> saved = root.Elements("Pane").ToList();
            List<DockablePaneBase> panes = AllPanes().ToList();
            for (int i = 0; i < panes.Count; i++)
            {
                DockablePaneBase p = panes[i];
                XElement e = p is DockableControlPane
                    ? saved.FirstOrDefault(x => (string)x.Attribute("key") == p.Key)
                    : (i < saved.Count && (string)saved[i].Attribute("type") == p.GetType().Name ? saved[i] : null);
                if (e == null)
                    continue;
                Size size = new Size((int)e.Attribute("width"), (int)e.Attribute("height"));
                p.Size = size;
                if (p.Container != null && p.Container.Dock != DockStyle.Fill)
                    p.Container.Size = size;
                DockableControlPane cp = p as DockableControlPane;
                if (cp != null)
                {
                    if ((bool)e.Attribute("closed")) cp.SetClosed();
                    else cp.Show();
                }
            }
            foreach (DockableGroupPane g in panes.OfType<DockableGroupPane>())
            {
                XElement e = saved.FirstOrDefault(x => x.Attribute("selected") != null && g.Panes.Any(c => c.Key == (string)x.Attribute("selected")) && (string)x.Attribute("type") == g.GetType().Name);
                if (e != null && g.Tabs != null && g.Tabs.TabPages.ContainsKey((string)e.Attribute("selected")))
                    g.Tabs.SelectedTab = g.Tabs.TabPages[(string)e.Attribute("selected")];
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && HostControl != null)
            {
                foreach (DockAreaPane area in DockAreas)
                {
                    if (area.Container != null) HostControl.Controls.Remove(area.Container);
                    if (area.ContainerSplitter != null) HostControl.Controls.Remove(area.ContainerSplitter);
                }
            }
            base.Dispose(disposing);
        }
    }
}
