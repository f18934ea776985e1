/*
 * Runs the program's main window inside the test process and drives it the way its menus, toolbar,
 * keyboard and drag-and-drop would, then checks the timeline and panels through their private
 * fields. NewMainForm starts PaRoot and shows the form. Each test then loads a trace with
 * LoadFile, waits with Rendered or PumpUntil while pumping the message loop, acts, and ends with
 * CloseDocument. CloseDocument requires that no exception from the program's own code was
 * recorded. The static s_Unhandled field is the state shared between the startup handler and those
 * checks, and each NewMainForm resets it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PaCore.PaObjectModel;
using PaCore.Panels;
using PaCore.PaRoot;
using Xunit;
using PaRootClass = PaCore.PaRoot.PaRoot;

namespace Tests.PlatformAnalyzer
{
    /// <summary>The program's main window driven in this process, as its menus drive it.</summary>
    public class MainFormTests
    {
        /// <summary>
        /// Holds the last exception seen by the Startup handler whose text names the program's own
        /// namespaces; NewMainForm resets it to null, and CloseDocument and the tests check it.
        /// </summary>
        static Exception s_Unhandled;
        /// <summary>
        /// Finds MainForm by name in the assembly that holds AboutDialog; every reflective call on
        /// the form in this class goes through this Type, so a wrong name here makes them all fail.
        /// </summary>
        static readonly Type MainFormType = typeof(global::PlatformAnalyzer.AboutDialog).Assembly.GetType("PlatformAnalyzer.MainForm");

        /// <summary>
        /// X11 calls that give the form the keyboard focus on the display; the connection is opened
        /// only around the one focus call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libX11")]
        static extern IntPtr XOpenDisplay(IntPtr name);
        [System.Runtime.InteropServices.DllImport("libX11")]
        static extern int XSetInputFocus(IntPtr display, IntPtr window, int revertTo, IntPtr time);
        [System.Runtime.InteropServices.DllImport("libX11")]
        static extern int XCloseDisplay(IntPtr display);

        /// <summary>
        /// Returns a shown main window with no document loaded; each caller disposes it through
        /// using.
        /// </summary>
        internal static Form NewMainForm()
        {
            // As Program.Main does before it builds the window; smoke-test mode keeps prompts away.
            // The handlers are process-wide; only failures of the program's own code are kept.
            s_Unhandled = null;
            // The filter keeps an exception only if its text names a PaCore or PlatformAnalyzer
            // type, so failures of test or framework code alone leave s_Unhandled null; a later
            // matching exception replaces an earlier one.
            PaRootClass.Startup(ex => { if (ex.ToString().Contains("PaCore.") || ex.ToString().Contains("PlatformAnalyzer.")) s_Unhandled = ex; }, true);
            // CreateInstance needs a public parameterless constructor on MainForm; Show creates
            // the window handle that later drawing and focus calls use.
            var form = (Form)Activator.CreateInstance(MainFormType);
            form.Show();
            return form;
        }

        internal static PaRootClass Root(Form form)
        {
            // m_PA holds the form's PaRoot, whose DocumentManager and ToolStrip the tests use to
            // reach documents, panels and toolbar buttons.
            return (PaRootClass)MainFormType.GetField("m_PA", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        internal static void Click(Form form, string handler)
        {
            // Calls a private click handler directly, with the form as sender and EventArgs.Empty,
            // so no menu has to be opened; the handler name must match exactly.
            MainFormType.GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        /// <summary>
        /// Pumps the message loop until done is true or the limit passes, sleeping 20 ms between
        /// rounds so queued UI work and timers run on this thread. The final call of done decides
        /// the result, so a condition met on the last round still counts.
        /// </summary>
        internal static bool PumpUntil(Func<bool> done, int milliseconds = 20000)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return done();
        }

        /// <summary>
        /// Pumps until the timeline has drawn all it was asked for, the recompute that follows a reused picture included,
        /// as a person waits for the picture before the next click.
        /// </summary>
        internal static void Rendered(TimelineView timeline)
        {
            // The wait holds until the timeline reports rendering complete, its private WinForms
            // sample timer has stopped, and its count of pending render calls is back to zero.
            var sampleTimer = (Timer)typeof(TimelineView).GetField("m_SampleTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(timeline);
            FieldInfo renderCalls = typeof(TimelineView).GetField("m_NumRenderCalls", BindingFlags.NonPublic | BindingFlags.Instance);
            // Fails the test if the three conditions do not all hold within PumpUntil's default
            // 20000 ms.
            Assert.True(PumpUntil(() => timeline.RenderComplete && !sampleTimer.Enabled && (int)renderCalls.GetValue(timeline) == 0));
        }

        /// <summary>File > Close once the current document's timeline has drawn what it was asked for.</summary>
        internal static void CloseDocument(Form form)
        {
            // The center-stage panel's first control is the timeline; a current document must
            // exist, so this is called only after a load succeeded.
            Rendered((TimelineView)Root(form).DocumentManager.CurrentDocument.PanelManager.CenterStagePanel.Controls[0]);
            // A render task that died would keep the close waiting for it.
            Assert.Null(s_Unhandled);
            Click(form, "closeToolStripMenuItem_Click");
        }

        /// <summary>
        /// Returns the view of the first panel of the current document whose view Name equals name,
        /// or null when none does.
        /// </summary>
        internal static PAPanelView Panel(PaRootClass pa, string name)
        {
            foreach (PAPanel panel in pa.DocumentManager.CurrentDocument.PanelManager.GetPanelsList())
            {
                if (panel.View.Name == name)
                    return panel.View;
            }
            return null;
        }

        /// <summary>
        /// Counts the AllNodes of the tree list behind a DataTreePanel, reached through its private
        /// m_PATree; a panel of another type makes GetValue throw.
        /// </summary>
        internal static int Rows(PAPanelView panel)
        {
            object tree = typeof(DataTreePanel).GetField("m_PATree", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
            Control list = ((PATree)tree).GetControl();
            return ((RicherComponents.ControlsV4.RichTreeListNS.RichTreeList)list).AllNodes.Count;
        }

        [Fact]
        public void ATraceOpensIntoTheTimelineAndTheSelectionFillsThePanels()
        {
            using (var trace = new DemoTrace())
            using (Form form = NewMainForm())
            {
                // LoadFile is public, so no binding flags are needed; the document count is
                // checked straight after it, with no pumping.
                MainFormType.GetMethod("LoadFile").Invoke(form, new object[] { trace.Path });
                PaRootClass pa = Root(form);
                Assert.Equal(1, pa.DocumentManager.NumDocuments());

                var timeline = (TimelineView)pa.DocumentManager.CurrentDocument.PanelManager.CenterStagePanel.Controls[0];
                // The aggregate track and one track per thread.
                Assert.Equal(3, timeline.NumTracks);
                Rendered(timeline);

                PAPanelView summary = Panel(pa, "Summary");
                // Nothing is selected yet, so the summary starts with no rows.
                Assert.Equal(0, Rows(summary));
                // What a drag over the whole trace selects: every task and marker of every track.
                var ranges = timeline.GetTimeBoundedRanges(timeline.StartTime, timeline.EndTime);
                // One type set is added for each range, so the two lists have equal length and
                // match index by index when handed to SelectionSet.
                var types = new List<HashSet<PaObjectType>>();
                foreach (var range in ranges)
                    types.Add(new HashSet<PaObjectType> { PaObjectType.Task, PaObjectType.Marker });
                // The checks below pump until rows appear rather than reading the panels straight
                // after this call.
                pa.DocumentManager.CurrentDocument.SelectionProcessingEngine.SelectionSet(ranges, types, false);
                // Task (Frame: Update, Render; Worker: Job, Render) and Marker (Mark).
                Assert.True(PumpUntil(() => Rows(summary) == 9));
                // The Statistics panel's first control is a ListView. Its first row must be the
                // Top Level Tasks heading, and the second row's first sub-item holds the value
                // checked for the demo trace.
                var statistics = (ListView)Panel(pa, "Statistics").Controls[0];
                Assert.True(PumpUntil(() => statistics.Items.Count > 0));
                Assert.Equal("Top Level Tasks", statistics.Items[0].Text);
                Assert.Equal("16", statistics.Items[1].SubItems[1].Text);

                CloseDocument(form);
                // Closing removes the only document, leaving none.
                Assert.Equal(0, pa.DocumentManager.NumDocuments());
                Assert.Null(s_Unhandled);
            }
        }

        [Fact]
        public void TheToolbarFitsTheViewToTheSelectionAndResetsTheZoom()
        {
            using (var trace = new DemoTrace())
            using (Form form = NewMainForm())
            {
                MainFormType.GetMethod("LoadFile").Invoke(form, new object[] { trace.Path });
                PaRootClass pa = Root(form);
                var timeline = (TimelineView)pa.DocumentManager.CurrentDocument.PanelManager.CenterStagePanel.Controls[0];
                Rendered(timeline);
                // Selects tasks in a short slice from 0.030 to 0.035, so fitting to it must zoom
                // in below half the trace span, as checked after the fit.
                var ranges = timeline.GetTimeBoundedRanges(0.030, 0.035);
                // ConvertAll gives one Task-only type set per range.
                var types = ranges.ConvertAll(r => new HashSet<PaObjectType> { PaObjectType.Task });
                pa.DocumentManager.CurrentDocument.SelectionProcessingEngine.SelectionSet(ranges, types, false);
                double start = 0, end = 0;
                // The lambda writes the selected span into start and end through the out
                // parameters, and the checks after the fit use them.
                Assert.True(PumpUntil(() => timeline.SelectionExists(out start, out end)));

                // Toolbar buttons are found by item name, and PerformClick raises their Click as a
                // mouse click would.
                pa.ToolStrip.Items["ToolStripFitSelectionToScreenButton"].PerformClick();
                Rendered(timeline);
                // The fitted window must strictly contain the selection. A view left at the full
                // trace would also pass that check, so the next check, under half the trace span,
                // proves the view zoomed in.
                Assert.True(timeline.WindowLeftTS < start && start < end && end < timeline.WindowRightTS);
                Assert.True(timeline.WindowRightTS - timeline.WindowLeftTS < (timeline.EndTime - timeline.StartTime) / 2);

                pa.ToolStrip.Items["ToolStripResetZoomButton"].PerformClick();
                Rendered(timeline);
                // Reset must restore the window exactly to the trace's start and end, compared as
                // equal doubles.
                Assert.Equal(timeline.StartTime, timeline.WindowLeftTS);
                Assert.Equal(timeline.EndTime, timeline.WindowRightTS);
                CloseDocument(form);
            }
        }

        [Fact]
        public void OnAFirstStartTheSelectionFillsThePanelsNotYetShown()
        {
            // Deleting the saved dock layout makes this start a first start, with no layout to
            // restore.
            File.Delete(global::GT.Utility.GetIGPADocsPath() + "\\PA_docksetting.xml");
            using (var trace = new DemoTrace())
            using (Form form = NewMainForm())
            {
                MainFormType.GetMethod("LoadFile").Invoke(form, new object[] { trace.Path });
                PaRootClass pa = Root(form);
                Rendered((TimelineView)pa.DocumentManager.CurrentDocument.PanelManager.CenterStagePanel.Controls[0]);
                // This overload takes a name and a single type set instead of time ranges and
                // per-range sets.
                pa.DocumentManager.CurrentDocument.SelectionProcessingEngine.SelectionSet("Frame", new HashSet<PaObjectType> { PaObjectType.Task }, false);
                // Panel and Rows are evaluated afresh on each round of the wait, not once before
                // it.
                Assert.True(PumpUntil(() => Rows(Panel(pa, "Task Tree")) == 8));
                CloseDocument(form);
            }
        }

        [Fact]
        public void AThreadNameGivenAfterItsIdLabelsItsTrack()
        {
            using (var trace = new DemoTrace())
            using (Form form = NewMainForm())
            {
                MainFormType.GetMethod("LoadFile").Invoke(form, new object[] { trace.Path });
                var timeline = (TimelineView)Root(form).DocumentManager.CurrentDocument.PanelManager.CenterStagePanel.Controls[0];
                // m_SWTracks is the timeline's private track list. Only the nested-rectangle
                // tracks are compared, and their handles are the labels checked here in list
                // order.
                var tracks = (List<Track>)typeof(TimelineView).GetField("m_SWTracks", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(timeline);
                Assert.Equal(new[] { "Proc (100): Thread 1", "Workers" }, tracks.Where(t => t.TrackType == TrackType.NestedRectangle).Select(t => t.TrackHandle));
                CloseDocument(form);
            }
        }

        [Fact]
        public void TheTimeRulerMarksATimeAboveWhereTheTracksDrawIt()
        {
            using (var trace = new DemoTrace())
            using (Form form = NewMainForm())
            {
                MainFormType.GetMethod("LoadFile").Invoke(form, new object[] { trace.Path });
                var timeline = (TimelineView)Root(form).DocumentManager.CurrentDocument.PanelManager.CenterStagePanel.Controls[0];
                Rendered(timeline);
                // The static TickStep gives the time between ticks from the visible time span and
                // the x of its right edge.
                var ruler = (Control)typeof(TimelineView).GetField("m_TimeRuler", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(timeline);
                var step = (double)ruler.GetType().GetMethod("TickStep", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { timeline.WindowRightTS - timeline.WindowLeftTS, timeline.ConvertTimeStampToX(timeline.WindowRightTS) });
                // The second track of the list serves as the reference for where times are drawn;
                // its RenderPanel is the control the tick's x is measured in.
                Control track = ((List<Track>)typeof(TimelineView).GetField("m_SWTracks", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(timeline))[1].RenderPanel;
                // The second tick, one step from the trace start, sits above that time on the tracks.
                int x = track.PointToScreen(new Point(timeline.ConvertTimeStampToX(timeline.StartTime + step), 0)).X - ruler.PointToScreen(Point.Empty).X;
                using (var picture = new Bitmap(ruler.Width, ruler.Height))
                {
                    // The ruler is painted into a bitmap of its own size. Enumerable.Range(x - 3,
                    // 7) then searches x-3 through x+3 on the row two pixels above its bottom for
                    // black.
                    ruler.DrawToBitmap(picture, new Rectangle(Point.Empty, ruler.Size));
                    // Within the few pixels of the ruler panel's border.
                    Assert.Contains(Enumerable.Range(x - 3, 7), i => picture.GetPixel(i, ruler.Height - 2).ToArgb() == Color.Black.ToArgb());
                }
                CloseDocument(form);
            }
        }

        [Fact]
        public void EnterInTheFindBoxFindsTheTypedName()
        {
            using (var trace = new DemoTrace())
            using (Form form = NewMainForm())
            {
                MainFormType.GetMethod("LoadFile").Invoke(form, new object[] { trace.Path });
                PaRootClass pa = Root(form);
                var timeline = (TimelineView)pa.DocumentManager.CurrentDocument.PanelManager.CenterStagePanel.Controls[0];
                Rendered(timeline);
                var find = (ToolStripComboBox)pa.ToolStrip.Items["m_ToolStripComboBox1"];
                // Waiting until the list holds Render makes sure the typed name can match an
                // entry.
                Assert.True(PumpUntil(() => find.Items.Contains("Render")));
                // Without a window manager the keys go to the window that has the X input focus.
                IntPtr display = XOpenDisplay(IntPtr.Zero);
                // The form's Handle is passed as the X window to focus, and the display connection
                // is closed right after.
                XSetInputFocus(display, form.Handle, 1, IntPtr.Zero);
                XCloseDisplay(display);
                // Focus then moves the keyboard within the form to the combo box, so the sent keys
                // land in it.
                find.Focus();
                // Typed as a person types: the name matches an entry of the box's list.
                SendKeys.SendWait("Render");
                // Enter is sent after the text; the wait that follows passes once any selection
                // exists.
                SendKeys.SendWait("{ENTER}");
                double start, end;
                Assert.True(PumpUntil(() => timeline.SelectionExists(out start, out end)));
                CloseDocument(form);
            }
        }

        [Fact]
        public void ADroppedTraceOpensAndAnyOtherFileIsRefused()
        {
            using (var trace = new DemoTrace())
            using (Form form = NewMainForm())
            {
                // OnDragEnter and OnDragDrop are protected on Control, so they are invoked on the
                // form through reflection to raise its drag events without a real drag.
                MethodInfo enter = typeof(Control).GetMethod("OnDragEnter", BindingFlags.NonPublic | BindingFlags.Instance);
                MethodInfo drop = typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance);
                // Each drag carries one path in the FileDrop format, allows Copy, and starts with
                // effect None, so any change to Effect comes from the form's handler.
                Func<string, DragEventArgs> dragOf = file => new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { file }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);

                // A path with the trace's name but a .txt extension must leave the effect at None.
                DragEventArgs text = dragOf(Path.ChangeExtension(trace.Path, ".txt"));
                enter.Invoke(form, new object[] { text });
                Assert.Equal(DragDropEffects.None, text.Effect);

                DragEventArgs drag = dragOf(trace.Path);
                enter.Invoke(form, new object[] { drag });
                Assert.Equal(DragDropEffects.Copy, drag.Effect);
                // The same event args, already accepted by the enter, are passed to OnDragDrop.
                drop.Invoke(form, new object[] { drag });
                Assert.Equal(1, Root(form).DocumentManager.NumDocuments());
                CloseDocument(form);
            }
        }

        [Fact]
        public void AClosedPanelIsKeptInTheSavedLayoutAndResetLayoutBringsItBack()
        {
            using (var trace = new DemoTrace())
            using (Form form = NewMainForm())
            {
                MainFormType.GetMethod("LoadFile").Invoke(form, new object[] { trace.Path });
                PanelManager manager = Root(form).DocumentManager.CurrentDocument.PanelManager;
                PAPanel markers = manager.GetPanelsList().Find(p => p.View.Name == "Markers");
                // A shown panel's view sits on a TabPage that has a parent; hiding the panel takes
                // the TabPage out, leaving that parent null.
                Assert.NotNull(((TabPage)markers.View.Parent).Parent);

                // As the Panels menu hides it; the dock manager saves the layout when a pane closes.
                typeof(PanelManager).GetMethod("HidePanel", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(manager, new object[] { markers });
                Assert.Null(((TabPage)markers.View.Parent).Parent);
                // The layout file is read straight after HidePanel returns, so it must already be
                // written by then.
                string layout = File.ReadAllText(global::GT.Utility.GetIGPADocsPath() + "\\PA_docksetting.xml");
                // The Markers pane must still appear in the saved layout, marked closed, rather
                // than be dropped from it.
                Assert.Contains("key=\"PAViewMarkers\" type=\"DockableControlPane\" width=\"0\" height=\"0\" closed=\"true\"", layout);

                // ResetLayout must put the closed pane's TabPage back into the dock.
                manager.ResetLayout();
                Assert.NotNull(((TabPage)markers.View.Parent).Parent);
                CloseDocument(form);
            }
        }
    }
}
