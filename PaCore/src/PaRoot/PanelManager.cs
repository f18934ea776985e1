/*
 * Builds and tears down the docking layout of one document window from a fixed set of nine panels,
 * each pairing a kernel fed by the document's selection processing engine with a view; the
 * timeline view fills a center-stage panel and the other visible views go into Infragistics dock
 * areas above and below it. InitPanelManager drives the build in a required order: center-stage
 * panel and size figures, panel list, dock manager, default layout, saved layout, then task group
 * chart visibility. Layouts are kept as two XML files in the documents folder, a user layout and a
 * defaults layout. A settings entry holding the concatenated panel keys decides whether the user
 * layout still fits the current panels. DestroyPanels saves the layout, shuts panels down and
 * removes the hosted dock controls.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using PaCore.Common;
using PaCore.Panels;
using PaCore.SelectionProcessingEngine;
using Timer = System.Windows.Forms.Timer;
using System.Windows.Forms;
using GT.Test;

namespace PaCore.PaRoot
{
    [Testable]
    [NotTestable()]
    public class PanelManager
    {
        /// <summary>
        /// Holds the user's layout; it is written on shutdown, whenever a pane is hidden, through
        /// SaveSettings, and when the stored layout is rejected.
        /// </summary>
        private string dockingSettingsFileName = GT.Utility.GetIGPADocsPath() + "\\PA_docksetting.xml";
        /// <summary>
        /// Holds the layout exactly as AttachAllDataControllers built it; ResetDockingLayout
        /// reloads this file to undo user changes.
        /// </summary>
        private string dockingDefaultsFileName = GT.Utility.GetIGPADocsPath() + "\\PA_dockdefault.xml";
        private List<PAPanel> m_hiddenPAPanels = new List<PAPanel>();
        /// <summary>
        /// Prefix for this class's setting keys, so the panel-key entry is stored as
        /// "PaCore.PaRoot.PanelManager.PanelNamesHash".
        /// </summary>
        private string m_AssemblyQualifiedName = typeof(PanelManager).FullName + ".";

        /// <summary>
        /// These size figures are filled by InitCenterStageDataControl from the root control's
        /// client size and then read by InitializeDockingManager and AttachAllDataControllers, so
        /// they are zero until that method has run.
        /// </summary>
        private int AppWidth;
        private int AppHeight;
        private int BarChartHeight;
        private int TimelineWidth;
        private int TimelineHeight;
        private int PanelHeight;
        private int StatisticsWidth;
        private int DataPanelWidth;
        private System.Windows.Forms.Panel m_CenterStagePanel;
        private UltraDockManager m_UltraDockManager;
        private Dictionary<System.Type, int> m_InstanceCounter = new Dictionary<System.Type, int>();
        private AutoHideControl _MainFormAutoHideControl;
        private UnpinnedTabArea _MainFormUnpinnedTabAreaTop;
        private UnpinnedTabArea _MainFormUnpinnedTabAreaBottom;
        private UnpinnedTabArea _MainFormUnpinnedTabAreaLeft;
        private UnpinnedTabArea _MainFormUnpinnedTabAreaRight;
        /// <summary>
        /// Null until InitPanelManager runs and emptied by ShutdownPanels; the order of its entries
        /// matters for the first-match lookups and for the saved key string.
        /// </summary>
        private List<PAPanel> m_Panels;
        private MdiChildForm m_ParentContainer;
        private PaRoot m_PaRoot;
        private PaCoreDocument m_PaCoreDocument;
        /// <summary>
        /// Set only at the end of InitPanelManager and cleared by ShutdownPanels, so a shutdown
        /// before a finished initialization does nothing.
        /// </summary>
        private bool m_Initialized;

        /// <summary>
        /// Only stores the references; no control, panel or dock manager exists until
        /// InitPanelManager is called.
        /// </summary>
        public PanelManager(PaRoot root, MdiChildForm parentContainer, PaCoreDocument document)
        {
            m_PaRoot = root;
            m_ParentContainer = parentContainer;
            m_PaCoreDocument = document;
        }

        /// <summary>
        /// Null until InitPanelManager has run.
        /// </summary>
        public System.Windows.Forms.Panel CenterStagePanel
        {
            get { return m_CenterStagePanel; }
        }

        /// <summary>
        /// Kicks the IsActive property of all PAPanels.
        /// </summary>
        public void DispatchActivations()
        {
            // Two passes: every inactive panel with IsPanelType set is told it was deactivated
            // before any active one is told it was activated, so deactivation handlers always run
            // ahead of activation handlers.
            foreach (PAPanel panel in m_Panels)
            {
                if (panel.IsPanelType && !panel.IsPaneActive)
                {
                    panel.RaiseTabDeactivated();
                }
            }

            foreach (PAPanel panel in m_Panels)
            {
                if (panel.IsPanelType && panel.IsPaneActive)
                {
                    panel.RaiseTabActivated();
                }
            }
        }

        /// <summary>
        /// Single-panel form of DispatchActivations; senders that are not a PAPanel, or whose
        /// IsPanelType is false, are ignored.
        /// </summary>
        public void DispatchActivation(object sender)
        {
            var pa = sender as PAPanel;
            if (pa != null && pa.IsPanelType)
            {
                if (pa.IsPaneActive)
                {
                    pa.RaiseTabActivated();
                }
                else
                {
                    pa.RaiseTabDeactivated();
                }
            }
        }

        private void InitCenterStageDataControl()
        {
            m_CenterStagePanel = new System.Windows.Forms.Panel();

            // Worked example for a 1200 by 900 client area: BarChartHeight 150, TimelineHeight
            // 600, PanelHeight 300, StatisticsWidth 400 and DataPanelWidth 800.
            AppWidth = m_PaRoot.RootControl.ClientSize.Width;
            AppHeight = m_PaRoot.RootControl.ClientSize.Height;

            BarChartHeight = AppHeight / 6;

            TimelineWidth = AppWidth;
            // Multiplying before dividing keeps integer precision; with a height of 100, 4 * 100 /
            // 6 gives 66, whereas 4 * (100 / 6) would give 64.
            TimelineHeight = 4 * AppHeight / 6;

            PanelHeight = 2 * AppHeight / 6;

            StatisticsWidth = AppWidth / 3;
            DataPanelWidth = 2 * AppWidth / 3;

            m_CenterStagePanel.AllowDrop = true;
            // Fill docking lets this panel take whatever space the dock areas leave, so the size
            // set below is only a starting value.
            m_CenterStagePanel.Dock = DockStyle.Fill;
            m_CenterStagePanel.Location = new System.Drawing.Point(0, 0);
            m_CenterStagePanel.MinimumSize = new System.Drawing.Size(200, 200);
            m_CenterStagePanel.Name = "CenterStagePanel";
            m_CenterStagePanel.Size = new System.Drawing.Size(TimelineWidth, TimelineHeight);
            m_CenterStagePanel.TabIndex = 1;

            // Assigning Parent adds the panel to the container's controls; drops onto the timeline
            // area are then forwarded to the root's drag and drop handlers.
            m_CenterStagePanel.Parent = m_ParentContainer;
            m_CenterStagePanel.DragDrop += m_PaRoot.OnDragDrop;
            m_CenterStagePanel.DragEnter += m_PaRoot.OnDragEnter;
        }

        private void InitializeDockingManager()
        {
            // The dock manager hosts its panes in the parent container; the four unpinned tab
            // areas and the auto-hide control are the edge and overlay controls it uses for panes
            // that are unpinned.
            m_UltraDockManager = new UltraDockManager();
            _MainFormUnpinnedTabAreaLeft = new UnpinnedTabArea();
            _MainFormUnpinnedTabAreaRight = new UnpinnedTabArea();
            _MainFormUnpinnedTabAreaTop = new UnpinnedTabArea();
            _MainFormUnpinnedTabAreaBottom = new UnpinnedTabArea();
            _MainFormAutoHideControl = new AutoHideControl();
            ((System.ComponentModel.ISupportInitialize)(m_UltraDockManager)).BeginInit();
            m_UltraDockManager.DragWindowStyle = DragWindowStyle.LayeredWindowWithIndicators;
            // Configuration and adding the helper controls happen between BeginInit and EndInit,
            // so the dock manager applies the settings as one batch when EndInit runs.
            m_UltraDockManager.HostControl = m_ParentContainer;
            //
            // _MainFormUnpinnedTabAreaLeft
            //
            _MainFormUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            _MainFormUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            _MainFormUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 0);
            _MainFormUnpinnedTabAreaLeft.Name = "_MainFormUnpinnedTabAreaLeft";
            _MainFormUnpinnedTabAreaLeft.Owner = m_UltraDockManager;
            _MainFormUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, AppWidth);
            _MainFormUnpinnedTabAreaLeft.TabIndex = 2;
            //
            // _MainFormUnpinnedTabAreaRight
            //
            _MainFormUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            _MainFormUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            _MainFormUnpinnedTabAreaRight.Location = new System.Drawing.Point(AppHeight, 0);
            _MainFormUnpinnedTabAreaRight.Name = "_MainFormUnpinnedTabAreaRight";
            _MainFormUnpinnedTabAreaRight.Owner = m_UltraDockManager;
            _MainFormUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, AppHeight);
            _MainFormUnpinnedTabAreaRight.TabIndex = 3;
            //
            // _MainFormUnpinnedTabAreaTop
            //
            _MainFormUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            _MainFormUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            _MainFormUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 0);
            _MainFormUnpinnedTabAreaTop.Name = "_MainFormUnpinnedTabAreaTop";
            _MainFormUnpinnedTabAreaTop.Owner = m_UltraDockManager;
            _MainFormUnpinnedTabAreaTop.Size = new System.Drawing.Size(AppHeight, 0);
            _MainFormUnpinnedTabAreaTop.TabIndex = 4;
            //
            // _MainFormUnpinnedTabAreaBottom
            //
            _MainFormUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            _MainFormUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            _MainFormUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, AppHeight);
            _MainFormUnpinnedTabAreaBottom.Name = "_MainFormUnpinnedTabAreaBottom";
            _MainFormUnpinnedTabAreaBottom.Owner = m_UltraDockManager;
            _MainFormUnpinnedTabAreaBottom.Size = new System.Drawing.Size(AppHeight, 0);
            _MainFormUnpinnedTabAreaBottom.TabIndex = 5;
            //
            // _MainFormAutoHideControl
            //
            _MainFormAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            _MainFormAutoHideControl.Location = new System.Drawing.Point(0, 0);
            _MainFormAutoHideControl.Name = "_MainFormAutoHideControl";
            _MainFormAutoHideControl.Owner = m_UltraDockManager;
            _MainFormAutoHideControl.Size = new System.Drawing.Size(0, 0);
            _MainFormAutoHideControl.TabIndex = 6;

            // These five controls are the only ones DestroyDockingManager later removes from the
            // container.
            m_ParentContainer.Controls.Add(_MainFormAutoHideControl);
            m_ParentContainer.Controls.Add(_MainFormUnpinnedTabAreaTop);
            m_ParentContainer.Controls.Add(_MainFormUnpinnedTabAreaBottom);
            m_ParentContainer.Controls.Add(_MainFormUnpinnedTabAreaLeft);
            m_ParentContainer.Controls.Add(_MainFormUnpinnedTabAreaRight);
            ((System.ComponentModel.ISupportInitialize)(m_UltraDockManager)).EndInit();

            // Handlers are hooked after EndInit and unhooked in ShutdownPanels before the manager
            // is disposed.
            m_UltraDockManager.PaneHidden += mUltraDockManager1_PaneHidden;
            m_UltraDockManager.AfterPaneButtonClick += mUltraDockManager1_AfterPaneButtonClick;
        }

        private void mUltraDockManager1_AfterPaneButtonClick(object sender, PaneButtonEventArgs e)
        {
            // The pane caption is what TogglePanelMenuItemState receives to update the matching
            // menu entry.
            string paName = e.Pane.Text;
            // if task group bar is being closed remove setting so it won't open on restart
            foreach (PAPanel panel in m_Panels)
            {
                // This matches only when the clicked pane is the one holding the BarChartPanel.
                if ((panel.View is BarChartPanel) && e.Pane.Key == panel.Key)
                {
                    // Stores false so that the next InitPanelManager closes the task group chart
                    // instead of showing it.
                    SettingsManager.Singleton.Set<bool>(PaRoot.AssemblyQualifiedName + PaRoot.ShowTaskGroupChart, false);
                    break;
                }
            }

            m_PaRoot.TogglePanelMenuItemState(paName);
        }

        private void DestroyDockingManager()
        {
            // Only removes the controls from the container; the dock manager itself is disposed in
            // ShutdownPanels, which DestroyPanels calls first.
            m_ParentContainer.Controls.Remove(_MainFormAutoHideControl);
            m_ParentContainer.Controls.Remove(_MainFormUnpinnedTabAreaTop);
            m_ParentContainer.Controls.Remove(_MainFormUnpinnedTabAreaBottom);
            m_ParentContainer.Controls.Remove(_MainFormUnpinnedTabAreaLeft);
            m_ParentContainer.Controls.Remove(_MainFormUnpinnedTabAreaRight);
        }

        private void AttachAllDataControllers()
        {
            // Three tab groups collect the panes: statistics goes to the right group, the task
            // group bar chart to the top group and all other panels with IsPanelType set to the
            // left group.
            var topPane = new DockableGroupPane();
            topPane.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            var leftPane = new DockableGroupPane();
            leftPane.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            var rightPane = new DockableGroupPane();
            rightPane.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            foreach (PAPanel panel in m_Panels)
            {
                if (panel.IsPanelType == true)
                {
                    // The panel key becomes the pane key, which is how GetPane and
                    // LoadPanelLayoutFromSettings later find the pane again.
                    DockableControlPane panePanel = new DockableControlPane(panel.Key, panel.View.Name, panel.View);

                    if (panel.View is StatisticsPanel)
                    {
                        rightPane.Panes.Add(panePanel);
                    }
                    else if (panel.View is BarChartPanel)
                    {
                        topPane.Panes.Add(panePanel);
                    }
                    else
                    {
                        leftPane.Panes.Add(panePanel);
                    }
                }// end if (panel.IsPanelType == true)
                // CenterStage
                else if (panel.PanelType == PanelType.CenterStage)
                {
                    // The center-stage view is not docked; it fills the center-stage panel built
                    // by InitCenterStageDataControl, so that method has to run first.
                    panel.View.Dock = DockStyle.Fill;
                    panel.View.Parent = m_CenterStagePanel;
                }
            }

            DockAreaPane topDockAreaPane = new DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedTop);
            topDockAreaPane.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.HorizontalSplit;
            topDockAreaPane.Panes.Add(topPane);
            topDockAreaPane.Size = new System.Drawing.Size(AppWidth, BarChartHeight);

            // The bottom area holds the statistics group and the data group side by side, sized
            // one third and two thirds of the width at PanelHeight.
            DockAreaPane bottomDockAreaPane = new DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedBottom);
            bottomDockAreaPane.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.HorizontalSplit;
            bottomDockAreaPane.Panes.Add(rightPane);
            bottomDockAreaPane.Panes.Add(leftPane);
            rightPane.Size = new System.Drawing.Size(StatisticsWidth, PanelHeight);
            leftPane.Size = new System.Drawing.Size(DataPanelWidth, PanelHeight);
            bottomDockAreaPane.Size = new System.Drawing.Size(AppWidth, PanelHeight);

            m_UltraDockManager.DockAreas.Add(topDockAreaPane);
            m_UltraDockManager.DockAreas.Add(bottomDockAreaPane);

            // Writing the freshly built layout each time keeps the defaults file matching the
            // current panel set, which ResetDockingLayout relies on.
            m_UltraDockManager.SaveAsXML(dockingDefaultsFileName);

            // raise tab activated for floating windows
            foreach (PAPanel panel in m_Panels)
            {
                // Headless and center-stage panels have no dock pane to raise activation, so they
                // are marked active here and deactivated again in ShutdownPanels.
                if (panel.PanelType == PanelType.Headless || panel.PanelType == PanelType.CenterStage)
                {
                    panel.RaiseTabActivated();
                }
            }
        }

        public void SaveSettings()
        {
            // The dock manager is null before InitPanelManager and after ShutdownPanels; in those
            // states nothing is written.
            if (m_UltraDockManager != null)
            {
                m_UltraDockManager.SaveAsXML(this.dockingSettingsFileName);
            }
        }

        private void ResetDockingLayout()
        {
            // Suspending layout around the load keeps the container from relaying out for every
            // pane the XML restores.
            m_ParentContainer.SuspendLayout();
            // When the defaults file is missing the current layout is left unchanged.
            if (System.IO.File.Exists(this.dockingDefaultsFileName))
            {
                m_UltraDockManager.LoadFromXML(this.dockingDefaultsFileName);
            }
            m_ParentContainer.ResumeLayout();
        }

        private void LoadPanelLayoutFromSettings()
        {
            //This is the way to track panel settings, what we'll do is create a string
            //of panel key names.  This string is compared to a stored value
            //in the config file and if it is different that means the settings we have are incorrect
            string panelNames = "";

            // Example: with the panels from CreateAllPanels the string starts
            // "PAViewTimelinePAViewTaskGroupBarsPAViewFind"; adding, removing or reordering panels
            // changes it and so rejects the saved layout.
            foreach (var panel in m_Panels)
            {
                panelNames += panel.Key;
            }
            bool usingSettings = false;
            // The current string is the fallback value, so when no entry is stored yet the
            // comparison below succeeds and an existing layout file is loaded.
            string kashValue = SettingsManager.Singleton.Get<string>(m_AssemblyQualifiedName + "PanelNamesHash", panelNames);
            if (System.IO.File.Exists(this.dockingSettingsFileName) && string.Equals(panelNames, kashValue))
            {
                m_UltraDockManager.LoadFromXML(this.dockingSettingsFileName);
                usingSettings = true;
                foreach (var panel in m_Panels)
                {
                    if (panel.IsPanelType)
                    {
                        // A panel with no pane in the loaded layout means the file does not fit
                        // the panel set, so the defaults are restored and the rebuild below runs
                        // instead.
                        DockableControlPane panePanel = (DockableControlPane) m_UltraDockManager.PaneFromKey(panel.Key);
                        if (panePanel == null)
                        {
                            usingSettings = false;
                            this.ResetDockingLayout();
                            break;
                        }
                    }
                }
            }
            //OK, if we're not using our settings then we need to kick some stuff.
            if (usingSettings == false)
            {
                // Here the manager holds either the layout just built by AttachAllDataControllers
                // or the reloaded defaults, and that layout becomes the new user layout together
                // with the current key string.
                m_UltraDockManager.SaveAsXML(this.dockingSettingsFileName);
                SettingsManager.Singleton.Set<string>(m_AssemblyQualifiedName + "PanelNamesHash", panelNames);
                foreach (var panel in m_Panels)
                {
                    // Headless panels never get a parent, so only the others are activated after the
                    // layout was rebuilt, as a loaded layout leaves them.
                    if (panel.PanelType != PanelType.Headless)
                    {
                        panel.RaiseTabActivated();
                    }
                }
            }
        }

        /// <summary>
        /// Must run before the container goes away; when initialization never finished only the
        /// dock controls are removed.
        /// </summary>
        public void DestroyPanels()
        {
            ShutdownPanels();
            DestroyDockingManager();
        }

        /// <summary>
        /// This could be used to reset the level settings
        /// </summary>
        public void ResetLayout()
        {
            // Restores the default dock layout, asks every panel with IsPanelType set to reset its
            // view, and turns the task group chart off both in settings and on screen if its pane
            // is active.
            this.ResetDockingLayout();
            foreach (var panel in m_Panels)
            {
                if (panel.IsPanelType)
                {
                    panel.View.ResetView();
                }
                if (panel.View is BarChartPanel)
                {
                    SettingsManager.Singleton.Set<bool>(PaRoot.AssemblyQualifiedName + PaRoot.ShowTaskGroupChart, false);
                    if (panel.IsPaneActive)
                    {
                        HidePanel(panel);
                    }
                }
            }
        }

        /// <summary>
        /// Returns a list of panels that the user is allowed
        /// to show or hide.  From those others he can't.
        /// </summary>
        public List<PAPanel> GetPanelsList()
        {
            // Only Dockable panels are returned; the center-stage and headless panels are always
            // present and cannot be toggled.
            List<PAPanel> list = new List<PAPanel>();
            foreach (PAPanel pap in m_Panels)
            {
                if (pap.PanelType == PanelType.Dockable)
                {
                    list.Add(pap);
                }
            }
            return list;
        }

        internal void InitPanelManager()
        {
            // Must come first: it computes the size figures and creates the center-stage panel
            // that the following steps use.
            InitCenterStageDataControl();
            // We'll need this list later when we kick the parents for any panels that are in the layout but aren't open.
            m_Panels = new List<PAPanel>();
            m_Panels = CreateAllPanels(m_PaRoot, m_PaCoreDocument);
            m_CenterStagePanel.SuspendLayout();
            // The dock manager has to exist before AttachAllDataControllers adds its dock areas
            // and before any layout can be loaded.
            InitializeDockingManager();
            AttachAllDataControllers();
            // The saved layout is applied after the defaults file is written, so a rejected saved
            // layout can fall back to it.
            LoadPanelLayoutFromSettings();

            bool showTaskGroup = false;

            // Set the Task Group Chart to open or closed based on settings file for next time app starts
            showTaskGroup = SettingsManager.Singleton.Get<bool>(PaRoot.AssemblyQualifiedName + PaRoot.ShowTaskGroupChart, showTaskGroup);
            if (!showTaskGroup)
            {
                foreach (PAPanel panel in m_Panels)
                {
                    if ((panel.View is BarChartPanel))
                    {
                        HidePanel(panel);
                    }
                }
            }
            // otherwise show the Task Group Chart
            else
            {
                foreach (PAPanel panel in m_Panels)
                {
                    if ((panel.View is BarChartPanel))
                    {
                        ShowPanel(panel);
                    }
                }
            }
            m_CenterStagePanel.ResumeLayout();

            // Only after this does ShutdownPanels do any work.
            m_Initialized = true;
        }

        internal void PopulateViews()
        {
            // Requires InitPanelManager to have run, since m_Panels is null before that; headless
            // and center-stage views are initialized too.
            foreach (PAPanel panel in m_Panels)
            {
                panel.View.InitializeView();
            }
        }

        /// <summary>
        /// Returns the first panel view that is a TimelineView, or null when none is; with
        /// CreateAllPanels that is the center-stage panel.
        /// </summary>
        internal TimelineView GetTimelineView()
        {
            //Returns a timeline view
            foreach (PAPanel panel in m_Panels)
            {
                var view = panel.View as TimelineView;
                if (view != null)
                {
                    return view;
                }
            }
            return null;
        }

        internal FindPanel GetFindPanel()
        {
            FindPanel findPanel = null;
            //Returns the find panel
            foreach (PAPanel panel in m_Panels)
            {

                // The view of the first headless panel is cast to FindPanel, which throws
                // InvalidCastException if that view is of another type; with CreateAllPanels the
                // only headless panel is the find panel.
                if (panel.PanelType == PanelType.Headless)
                {
                    findPanel = (FindPanel) panel.View;
                    return findPanel;
                }
            }
            return findPanel;
        }

        internal void ShowPanel(PAPanel panel)
        {
            // The panel's key must have a pane in the dock manager, because the returned pane is
            // used without a null check.
            DockableControlPane dcp = GetPane(panel);
            dcp.Show();
            dcp.Activate();
        }


        internal void HidePanel(PAPanel panel)
        {
            DockableControlPane dcp = GetPane(panel);
            dcp.Close();
        }

        private void mUltraDockManager1_PaneHidden(object sender, PaneHiddenEventArgs e)
        {
            // Only panes whose control is a PAPanelView notify their owning panel; the layout is
            // saved for every hidden pane so the closed state survives a restart.
            var view = e.Pane.Control as PAPanelView;
            if (view != null)
            {
                view.ParentPanel.RaiseTabDeactivated();
            }
            SaveSettings();
        }

        private void mUltraDockManager1_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            if (e.Element != null)
            {
                DockableControlPane pane = null;
                if (e.Element is PaneUIElement)
                {
                    PaneUIElement element = e.Element as PaneUIElement;
                    if (element.Pane is DockableControlPane)
                    {
                        pane = element.Pane as DockableControlPane;
                    }
                }
                else if (e.Element.ChildElements.Count > 0)
                {
                    var panes = e.Element.ChildElements.OfType<PaneUIElement>().Cast<PaneUIElement>()
                        .Select(element => element.Pane).OfType<DockableControlPane>().Cast<DockableControlPane>();
                    if (panes.Count() > 0)
                    {
                        pane = panes.First();
                    }
                }

                if (pane != null)
                {
                    Control c = pane.Control;
                    if (Form.ActiveForm == c.FindForm())
                    {
                        c.Focus();
                    }
                }
            }
        }


        #region Private Methods

        private void resetLayoutMenuItem_Click(object sender, System.EventArgs e)
        {
            ResetDockingLayout();
        }

        private DockableControlPane GetPane(PAPanel panel)
        {
            // PaneFromKey yields null for an unknown key, as LoadPanelLayoutFromSettings checks; a
            // pane of another type would make the cast throw.
            DockableControlPane dcp = (DockableControlPane)m_UltraDockManager.PaneFromKey(panel.Key);
            return dcp;
        }

        private void HidePanels()
        {
            foreach (PAPanel panel in m_Panels)
            {
                if (panel.IsPanelType)
                {
                    DockableControlPane pane = GetPane(panel);
                    if (!pane.Closed)
                    {
                        // we want the list to have non-view panels at the end so they don't cut off the view panels
                        // if they are the same, insert them in front of the control first
                        if (pane.IsInView)
                        {
                            m_hiddenPAPanels.Add(panel);
                        }
                        else
                        {
                            m_hiddenPAPanels.Insert(0, panel);
                        }
                    }
                }
            }

            foreach (PAPanel panel in m_Panels)
            {
                if (panel.IsPanelType)
                {
                    DockableControlPane pane = GetPane(panel);
                    pane.Close();
                }
            }
        }

        private void ShutdownPanels()
        {
            // only shutdown the panels that have been initialized
            if (!m_Initialized)
            {
                return;
            }
            // The current layout is saved while the dock manager still exists, so the next start
            // can restore it.
            m_UltraDockManager.SaveAsXML(dockingSettingsFileName);

            foreach (PAPanel panel in m_Panels)
            {
                // Unhook the functions that track when Panels are activated/deactivated
                if (panel.PanelType == PanelType.Headless || panel.PanelType == PanelType.CenterStage)
                {
                    panel.RaiseTabDeactivated();
                }
                // Detaching each view from its parent before Shutdown takes it out of the dock
                // pane or the center-stage panel.
                if (panel.View != null && panel.View.Parent != null)
                {
                    panel.View.Parent = null;
                }
                panel.Shutdown();
            }
            // Handlers are removed before Dispose so that no pane event reaches this object while
            // the manager is torn down.
            m_UltraDockManager.PaneHidden -= mUltraDockManager1_PaneHidden;
            m_UltraDockManager.AfterPaneButtonClick -= mUltraDockManager1_AfterPaneButtonClick;
            m_UltraDockManager.Dispose();
            m_UltraDockManager = null;

            // Clearing the list and resetting the flag lets later calls such as
            // DispatchActivations iterate nothing, and makes a second shutdown return at once.
            m_Panels.Clear();
            m_CenterStagePanel.PerformLayout();
            m_Initialized = false;
        }
        #endregion

        private List<PAPanel> CreateAllPanels(PaRoot in_Root, PaCoreDocument in_Document)
        {
            // Every kernel receives the document's selection processing engine. The list order is
            // significant: the first-match lookups depend on it, and the concatenated keys
            // compared against the stored setting change if entries move.
            return new List<PAPanel>()
                       {
					new PAPanel(PanelType.CenterStage, new TimelineKernel(m_PaCoreDocument.SelectionProcessingEngine), new TimelineView(in_Root, in_Document), "PAViewTimeline", "TimelineView"),
					new PAPanel(PanelType.Dockable, new TaskGroupBarsKernel(m_PaCoreDocument.SelectionProcessingEngine), new BarChartPanel(m_PaCoreDocument), "PAViewTaskGroupBars", "Task Groups"),
					new PAPanel(PanelType.Headless, new FindKernel(m_PaCoreDocument.SelectionProcessingEngine), new FindPanel(in_Document), "PAViewFind", "FindPanel"),
					new PAPanel(PanelType.Dockable, new StatisticsKernel(m_PaCoreDocument.SelectionProcessingEngine), new StatisticsPanel(m_PaCoreDocument), "PAViewStatistics", "Statistics"),
					new PAPanel(PanelType.Dockable, new SummaryKernel(m_PaCoreDocument.SelectionProcessingEngine), new SummaryPanel(m_PaCoreDocument), "PAViewSummary", "Summary"),
					new PAPanel(PanelType.Dockable, new TasksKernel(m_PaCoreDocument.SelectionProcessingEngine), new TaskTreePanel(m_PaCoreDocument), "PAViewTasks", "Task Tree"),
                    new PAPanel(PanelType.Dockable, new MarkersKernel(m_PaCoreDocument.SelectionProcessingEngine), new MarkersPanel(m_PaCoreDocument), "PAViewMarkers", "Markers"),
					new PAPanel(PanelType.Dockable, new RelationsKernel(m_PaCoreDocument.SelectionProcessingEngine), new RelationsPanel(m_PaCoreDocument), "PAViewRelations", "Relations"),
					new PAPanel(PanelType.Dockable, new MetadataKernel(m_PaCoreDocument.SelectionProcessingEngine), new MetadataPanel(m_PaCoreDocument), "PAViewMetadata", "Metadata")
                       };
                
        }
    }
}
