/*
 * Drives the PaCore user interface over small traces: a trace is opened as a document in a real
 * MDI form, every panel is initialized, selections are made through the selection processing
 * engine, and the tests read what the panels, the timeline and the task group chart then show.
 * Results arrive through background work and the UI thread, so Pump runs the Windows Forms message
 * loop until a condition holds or 15 seconds pass, Panel pumps until a panel shows the expected
 * rows, and Idle waits until the engine holds no task. KernelTests uses the TraceDatabase fixture,
 * while GroupTrace writes a two-group trace for TaskGroupBarsTests, which reuses the Document and
 * Close helpers. Private members are reached by reflection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GT.TraceAnalysis;
using GT.TraceAnalysis.Trace;
using PaCore.DataBase;
using PaCore.Panels;
using PaCore.SelectionProcessingEngine;
using PaCore.PaObjectModel;
using PaCore.PaRoot;
using RicherComponents.ControlsV4.RichTreeListNS;
using Xunit;

namespace Tests.PaCoreTests
{
    public class KernelTests : IClassFixture<TraceDatabase>
    {
        readonly TraceDatabase m_Trace;

        public KernelTests(TraceDatabase trace)
        {
            m_Trace = trace;
        }

        internal static void Pump(Func<bool> done)
        {
            // Pump never fails on timeout; the assertion after it reports the failure.
            DateTime end = DateTime.Now.AddSeconds(15);
            while (!done() && DateTime.Now < end)
            {
                // DoEvents lets queued invocations from background work reach the controls.
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            // One last pass delivers anything queued just as the condition became true.
            Application.DoEvents();
        }

        /// <summary>
        /// Waits until the engine holds no selection task. An operation that adds to the selection schedules every
        /// task still held, so one started before the last traversal has let go runs that traversal again.
        /// </summary>
        internal static void Idle(PaCore.SelectionProcessingEngine.SelectionProcessingEngine engine)
        {
            // m_TasksRunning is a private field of the engine, read by reflection and locked while
            // it is counted.
            var running = (IEnumerable)engine.GetType().GetField("m_TasksRunning", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(engine);
            Pump(() => { lock (running) return !running.Cast<object>().Any(); });
            lock (running) Assert.Empty(running);
        }

        internal static IEnumerable<Control> All(Control c)
        {
            // Pre-order: the control itself, then each child's subtree, depth first.
            return new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(All));
        }

        static void Rows(RTLTreeNodeCollection nodes, string indent, List<string> rows)
        {
            foreach (RTLTreeNode node in nodes)
            {
                // Each node's subitem texts joined by '|', followed by its children one space
                // deeper.
                rows.Add(indent + string.Join("|", node.SubItems.Cast<RTLSubItem>().Select(s => s.Text)));
                Rows(node.Nodes, indent + " ", rows);
            }
        }

        /// <summary>
        /// What a panel shows: tree rows (indented one space per level) or list rows, cells joined by '|'.
        /// </summary>
        static List<string> Shown(PAPanelView view)
        {
            var rows = new List<string>();
            foreach (Control c in All(view))
            {
                // A RichTreeList is flattened by Rows and a ListView contributes one row per item;
                // every such control inside the panel adds rows, in All's order.
                var tree = c as RichTreeList;
                if (tree != null)
                    Rows(tree.Nodes, "", rows);
                else if (c is ListView)
                    rows.AddRange(((ListView)c).Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));
            }
            return rows;
        }

        static string[] Panel(PaCoreDocument doc, string key, params string[] expected)
        {
            // Single throws unless exactly one panel has the key.
            PAPanelView view = doc.PanelManager.GetPanelsList().Single(p => p.Key == key).View;
            // The kernels may still be adding nodes while the panel is read; such a read counts as not done yet.
            Pump(() =>
            {
                // A null expected waits for any rows at all; calling with no expected rows passes
                // an empty array, which waits until the panel is empty, as the markers check does.
                try { return expected == null ? Shown(view).Count > 0 : Shown(view).SequenceEqual(expected); }
                catch (InvalidOperationException) { return false; }
            });
            // The rows are read once more and returned, so the caller's assertion sees the final
            // state even when the pump ran out of time.
            return Shown(view).ToArray();
        }

        /// <summary>
        /// Opens the trace as the program does (its database is built and current, so no progress dialog shows)
        /// and initializes the panel views; the kernels join the engine when their panels are created.
        /// </summary>
        internal static PaCoreDocument Document(TraceDatabase trace)
        {
            bool parsed;
            trace.Open(false, out parsed).Close(false);

            // The error handler rethrows, so a failure inside the program surfaces in the test.
            PaRoot.Startup(e => { throw e; }, true);
            // The form is shown so its controls get window handles and the panels behave as on
            // screen.
            var form = new Form { IsMdiContainer = true, Size = new Size(1200, 900) };
            form.Show();
            var root = new PaRoot { RootControl = form, MenuStrip = new MenuStrip(), ToolStrip = new ToolStrip() };
            root.CreateCoreDocumentManager();
            // CreateNewDocument must succeed before CurrentDocument is read.
            Assert.True(root.DocumentManager.CreateNewDocument(trace.Trace));
            PaCoreDocument doc = root.DocumentManager.CurrentDocument;
            // Each panel takes part as if it were on screen; one behind another tab or closed (the chart, until the
            // Panels menu opens it) is left out of the selection, and whether it is depends on the saved layout.
            foreach (PAPanel panel in doc.PanelManager.GetPanelsList())
            {
                panel.View.InitializeView();
                panel.RaiseTabActivated();
            }
            return doc;
        }

        internal static void Close(PaCoreDocument doc)
        {
            // The form is taken before Exit and disposed after it.
            Form form = doc.RootContainer;
            doc.Exit();
            form.Dispose();
        }

        [Fact]
        public void EachKernelFillsItsPanelWithTheSelectedItems()
        {
            PaCoreDocument doc = Document(m_Trace);
            try
            {
                TimelineView timeline = All(doc.MdiForm).OfType<TimelineView>().Single();

                doc.SelectionProcessingEngine.SelectionSetAll();
                // Percentages are shares of the 1.7 ms total of the top-level Outer, Later and
                // Itt: Outer 1.0 / 1.7 = 58.82, Inner 0.4 / 1.7 = 23.53, Later 29.41, Itt 11.76.
                string[] summary = { "Task|1.7000|100.00|0.00|4|", " Outer|1.0000|58.82|0.00|1|", "  Inner|0.4000|23.53|0.00|1|", " Later|0.5000|29.41|0.00|1|", " Itt|0.2000|11.76|0.00|1|",
                                     "Marker|0.0000|100.00|0.00|1|", " Mark|0.0000|0.00|0.00|1|" };
                Assert.Equal(summary, Panel(doc, "PAViewSummary", summary));
                string[] tasks = { "Outer|0.0000|1.0000|1.0000|0.0000|", " Inner|0.1000|0.5000|0.4000|0.0000|", "Later|2.0000|2.5000|0.5000|0.0000|", "Itt|3.0000|3.2000|0.2000|0.0000|" };
                Assert.Equal(tasks, Panel(doc, "PAViewTasks", tasks));
                Assert.Equal(new[] { "Mark|0.2000" }, Panel(doc, "PAViewMarkers", "Mark|0.2000"));
                // null waits only for the statistics panel to show any rows.
                string[] stats = Panel(doc, "PAViewStatistics", null);
                Assert.Contains("Count|3|tasks", stats);
                // Wall time runs from 0 to Itt's end at 3.2 ms; untraced time is 3.2 - 1.7 = 1.5
                // and utilization 1.7 / 3.2 = 53.125, shown as 53.13.
                Assert.Contains("Wall Time:|3.2000|ms", stats);
                Assert.Contains("Serialized Untraced Time:|1.5000|ms", stats);
                Assert.Contains("Utilization:|53.13|%", stats);
                // The timeline learns of the selection on the UI thread after the panels may have.
                Func<double, bool> selectionSpans = length => { double min, max; return timeline.SelectionExists(out min, out max) && Math.Abs(max - min - length) < 1e-9; };
                Pump(() => selectionSpans(0.0032));
                Assert.True(selectionSpans(0.0032));

                // One rectangle per track from 0.0001 to 0.0021 over depths 0 to 10, with only
                // tasks wanted, so the marker at 0.2 ms is not selected and the markers panel must
                // empty.
                var ranges = ((DBMain)doc.Database).GetTrackIds().Select(t => new RectangleSelectionRange { TrackId = t, StartTime = 0.0001, EndTime = 0.0021, MinDepth = 0, MaxDepth = 10 }).ToList();
                doc.SelectionProcessingEngine.SelectionSet(ranges, ranges.Select(r => new HashSet<PaObjectType> { PaObjectType.Task }).ToList(), true);
                string[] relations = { "Inner||0.0000|0.0000|0.0000|", " Later|IsPredecessorTo|0.5000|2.0000|2.5000|" };
                Assert.Equal(relations, Panel(doc, "PAViewRelations", relations));
                Assert.Equal(new[] { "Inner|", " count|7" }, Panel(doc, "PAViewMetadata", "Inner|", " count|7"));
                Assert.Empty(Panel(doc, "PAViewMarkers"));
                // The timeline now spans 0.0004, Inner's 0.4 ms.
                Pump(() => selectionSpans(0.0004));
                Assert.True(selectionSpans(0.0004));

                // GetFindPanel is private and is called by reflection.
                object find = typeof(PanelManager).GetMethod("GetFindPanel", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(doc.PanelManager, null);
                string later = "Later|2.0000|2.5000|0.5000|0.0000|";
                // Three searches for Later in a row are expected to show Later, then nothing, then
                // Later again.
                foreach (string[] found in new[] { new[] { later }, new string[0], new[] { later } })
                {
                    // Idle first, so tasks left from the previous search cannot run their
                    // traversal again over this one.
                    Idle(doc.SelectionProcessingEngine);
                    find.GetType().GetMethod("FindNext").Invoke(find, new object[] { "Later" });
                    Assert.Equal(found, Panel(doc, "PAViewTasks", found));
                }
            }
            finally
            {
                Close(doc);
            }
        }
    }

    /// <summary>
    /// The fixture's trace rewritten with two task groups (virtual tasks) each holding one task:
    /// GroupA [1000,2000] holds WorkA [1100,1500], GroupB [3000,4000] holds WorkB [3100,3500].
    /// </summary>
    public class GroupTrace : TraceDatabase
    {
        /// <summary>
        /// Each command is disposed once it has been added to the buffer.
        /// </summary>
        static void Add(CommandTraceBuffer b, TAL_OPCODE op, Action<ManagedCommand> args)
        {
            using (var c = new ManagedCommand(op)) { args(c); b.AddCommand(c); }
        }

        /// <summary>
        /// Builds an ID with only its lo part set.
        /// </summary>
        static ID Id(ulong lo) { var id = new ID(); id.lo = lo; return id; }

        public GroupTrace()
        {
            using (var writer = new ManagedFileWriter(Trace))
            using (var b = new CommandTraceBuffer(TAL_ESCAPE_OPCODE.TAL_ESCAPE_OPCODE_COMMAND))
            {
                // Version, master process, clock parameters and thread id come before any task.
                Add(b, TAL_OPCODE.TAL_ANNOTE_VERSION, c => c.SetArgAsU32(0, 10));
                Add(b, TAL_OPCODE.TAL_ANNOTE_MASTERPROCESS, c => c.SetArgAsU64(0, 100));
                Add(b, TAL_OPCODE.TAL_ANNOTE_CLOCKPARAMS_ID, c => { c.SetArgAsU64(0, 100); c.SetArgAsU64(1, 0); c.SetArgAsU64(2, 1000000); c.SetArgAsString(3, "tsc"); });
                Add(b, TAL_OPCODE.TAL_ANNOTE_THREADID, c => c.SetArgAsU64(0, 1));
                // g offsets every timestamp and id: 0 builds group A with ids 10 and 11, 2000
                // builds group B with ids 2010 and 2011.
                foreach (ulong g in new ulong[] { 0, 2000 })
                {
                    string n = g == 0 ? "A" : "B";
                    ulong group = 10 + g, task = 11 + g;
                    // Both ids are announced as created at 900 + g, before either is used.
                    Add(b, TAL_OPCODE.TAL_OPCODE_ID_CREATED, c => { c.SetArgAsU64(0, 900 + g); c.SetArgAsId(1, Id(group)); });
                    Add(b, TAL_OPCODE.TAL_OPCODE_ID_CREATED, c => { c.SetArgAsU64(0, 900 + g); c.SetArgAsId(1, Id(task)); });
                    Add(b, TAL_OPCODE.TAL_OPCODE_BEGIN_NAMED_VIRTUAL_TASK_WITH_ID, c => { c.SetArgAsU64(0, 1000 + g); c.SetArgAsId(1, Id(group)); c.SetArgAsString(2, "Group" + n); });
                    Add(b, TAL_OPCODE.TAL_OPCODE_BEGIN_NAMED_TASK_WITH_ID, c => { c.SetArgAsU64(0, 1100 + g); c.SetArgAsId(1, Id(task)); c.SetArgAsString(2, "Work" + n); });
                    // At the task's begin time, the relation makes the task a child of its group.
                    Add(b, TAL_OPCODE.TAL_OPCODE_ADD_RELATION, c => { c.SetArgAsU8(-1, (byte)TAL_RELATION.TAL_RELATION_IS_CHILD_OF); c.SetArgAsU64(0, 1100 + g); c.SetArgAsId(1, Id(task)); c.SetArgAsId(2, Id(group)); });
                    Add(b, TAL_OPCODE.TAL_OPCODE_END_TASK, c => c.SetArgAsU64(0, 1500 + g));
                    Add(b, TAL_OPCODE.TAL_OPCODE_END_VIRTUAL_TASK, c => { c.SetArgAsU64(0, 2000 + g); c.SetArgAsId(1, Id(group)); });
                }
                // The payload size is set after the last command is added and before the buffer is
                // written.
                b.UpdatePayloadSize();
                writer.WriteTrace(b);
            }
        }
    }

    public class TaskGroupBarsTests : IClassFixture<GroupTrace>
    {
        readonly GroupTrace m_Trace;

        public TaskGroupBarsTests(GroupTrace trace)
        {
            m_Trace = trace;
        }

        [Fact]
        public void TaskGroupBarsMarkTheSelectedGroups()
        {
            // As after Panels > Task Groups: the chart opens with the document.
            PaCore.Common.SettingsManager.Singleton.Set<bool>(PaRoot.AssemblyQualifiedName + PaRoot.ShowTaskGroupChart, true);
            PaCoreDocument doc = KernelTests.Document(m_Trace);
            try
            {
                var chart = (BarChartPanel)doc.PanelManager.GetPanelsList().Single(p => p.Key == "PAViewTaskGroupBars").View;
                TaskGroups bars = KernelTests.All(chart).OfType<TaskGroups>().Single();
                // Maps the chart's selected indices to group names; a null Selection counts as
                // none.
                Func<string[]> selected = () => (bars.Selection ?? new List<int>()).Select(i => chart.GetToolTipData(i).Name).ToArray();
                // The chart asks for its groups when it is created; a selection made before they arrive marks nothing.
                KernelTests.Pump(() => { try { return chart.GetToolTipData(1).Name != null; } catch (ArgumentOutOfRangeException) { return false; } });

                // A selection by name, with only task groups wanted, expected to mark GroupB
                // alone.
                doc.SelectionProcessingEngine.SelectionSet("GroupB", new HashSet<PaObjectType> { PaObjectType.TaskGroup }, false);
                KernelTests.Pump(() => selected().Length > 0);
                Assert.Equal(new[] { "GroupB" }, selected());

                doc.SelectionProcessingEngine.SelectionSetAll();
                KernelTests.Pump(() => selected().Length > 1);
                // The names are sorted before comparing, so the order in which the chart reports
                // them does not matter.
                Assert.Equal(new[] { "GroupA", "GroupB" }, selected().OrderBy(n => n));
            }
            finally
            {
                KernelTests.Close(doc);
            }
        }

        [Fact]
        public void ABarChosenWhileAGroupIsHiddenSelectsTheBarsGroup()
        {
            // As in the previous test, the chart setting must be on before the document opens.
            PaCore.Common.SettingsManager.Singleton.Set<bool>(PaRoot.AssemblyQualifiedName + PaRoot.ShowTaskGroupChart, true);
            PaCoreDocument doc = KernelTests.Document(m_Trace);
            try
            {
                var chart = (BarChartPanel)doc.PanelManager.GetPanelsList().Single(p => p.Key == "PAViewTaskGroupBars").View;
                // Waits until a second group exists at index 1.
                KernelTests.Pump(() => { try { return chart.GetToolTipData(1).Name != null; } catch (ArgumentOutOfRangeException) { return false; } });
                // Both groups are captured before GroupA is hidden, because the chart's indices
                // shift afterwards and GroupB moves to index 0.
                TaskGroupData[] groups = { chart.GetToolTipData(0), chart.GetToolTipData(1) };
                // VTSelector is a private drop-down read by reflection; clicking GroupA's item
                // hides that group.
                var menu = (ToolStripDropDownButton)typeof(BarChartPanel).GetField("VTSelector", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(chart);
                menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "GroupA").PerformClick();

                // Key events go to the bar graph's first child control.
                Control bars = KernelTests.All(chart).OfType<zalreVik.BarGraph>().Single().Controls[0];
                // OnPreviewKeyDown is protected on Control, so it is invoked by reflection with a
                // Right arrow.
                typeof(Control).GetMethod("OnPreviewKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bars, new object[] { new PreviewKeyDownEventArgs(Keys.Right) });
                // Idle lets the selection work started by the key press finish.
                KernelTests.Idle(doc.SelectionProcessingEngine);
                // Only GroupB, the one bar left, is expected to be selected, checked by id through
                // the engine.
                Assert.Equal(new[] { "GroupB" }, groups.Where(g => doc.SelectionProcessingEngine.IsSelected(g.Id)).Select(g => g.Name));
                Assert.Equal("GroupB", chart.GetToolTipData(0).Name);
            }
            finally
            {
                KernelTests.Close(doc);
            }
        }

        [Fact]
        public void AnEmptyTaskGroupResultEmptiesTheChart()
        {
            PaCore.Common.SettingsManager.Singleton.Set<bool>(PaRoot.AssemblyQualifiedName + PaRoot.ShowTaskGroupChart, true);
            PaCoreDocument doc = KernelTests.Document(m_Trace);
            try
            {
                var chart = (BarChartPanel)doc.PanelManager.GetPanelsList().Single(p => p.Key == "PAViewTaskGroupBars").View;
                KernelTests.Pump(() => { try { return chart.GetToolTipData(1).Name != null; } catch (ArgumentOutOfRangeException) { return false; } });

                // The query answers with no groups; then the user steps through the bars with the arrow key.
                typeof(BarChartPanel).GetMethod("TaskGroupQueryResultCallback", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(chart, new object[] { new List<TaskGroupData>() });
                Control bars = KernelTests.All(chart).OfType<zalreVik.BarGraph>().Single().Controls[0];
                // There is no assertion: the test passes as long as the Right arrow on the empty
                // chart throws nothing.
                typeof(Control).GetMethod("OnPreviewKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bars, new object[] { new PreviewKeyDownEventArgs(Keys.Right) });
            }
            finally
            {
                KernelTests.Close(doc);
            }
        }
    }
}
