/*
 * Tests export and selection from the timeline and the task tree, run on DemoTrace loaded into a
 * main form. Private handlers and fields are reached by reflection, and the UI thread's message
 * loop is pumped through MainFormTests. Export calls an exporter's private method through
 * ExportDialog and returns the lines written. Menu invokes a track panel's private click handler
 * after the pending selection has been processed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PaCore.PaObjectModel;
using PaCore.Panels;
using PaCore.PaRoot.Dialogs;
using PaCore.PaRoot.TimeLine;
using Xunit;

namespace Tests.PlatformAnalyzer
{
    /// <summary>A thread track's context menu: export to a file, select by relation and by time range.</summary>
    public class ExportTests
    {
        /// <summary>
        /// Private instance members, used for every reflection lookup here.
        /// </summary>
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Instance;

        static string[] Export(SelectableRenderPanel panel, string file, ExportDialog.EXPORT_TYPE type, ExportDialog.EXPORT_FORMAT format)
        {
            // The track panel exports through its private ExportToFile, using the document of the
            // Track that contains it.
            return Export(panel, "ExportToFile", ((Track)panel.Parent).Document, file, type, format);
        }

        static string[] Export(object exporter, string method, PaCore.PaRoot.PaCoreDocument document, string file, ExportDialog.EXPORT_TYPE type, ExportDialog.EXPORT_FORMAT format)
        {
            // As the menu's click handlers do once the save dialog has given the file.
            var callback = (ExportDialog.ExportTask.InterpretQueryDataCallback)Delegate.CreateDelegate(typeof(ExportDialog.ExportTask.InterpretQueryDataCallback), exporter, exporter.GetType().GetMethod(method, Any));
            using (var dialog = new ExportDialog(document.QueryableDatabase, file, type, format, callback))
            {
                dialog.Show();
                // Pumps messages until the dialog has finished and set a result, which must be OK.
                Assert.True(MainFormTests.PumpUntil(() => dialog.DialogResult != DialogResult.None));
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            return File.ReadAllLines(file);
        }

        static void Menu(SelectableRenderPanel panel, string handler)
        {
            // The selection the item works on is processed first.
            var engine = ((Track)panel.Parent).Document.SelectionProcessingEngine;
            // The condition is never true, so this simply pumps messages for two seconds.
            MainFormTests.PumpUntil(() => false, 2000);
            Tests.PaCoreTests.KernelTests.Idle(engine);
            // The panel is passed as the sender, as if its menu item had been clicked.
            typeof(SelectableRenderPanel).GetMethod(handler, Any).Invoke(panel, new object[] { panel, EventArgs.Empty });
            MainFormTests.PumpUntil(() => false, 2000);
            Tests.PaCoreTests.KernelTests.Idle(engine);
        }

        [Fact]
        public void ATrackExportsAsCsvAndTheItemsSelectedByRelationOrTimeRangeAsText()
        {
            using (var trace = new DemoTrace())
            using (Form form = MainFormTests.NewMainForm())
            {
                // LoadFile is called by reflection with the trace path.
                form.GetType().GetMethod("LoadFile").Invoke(form, new object[] { trace.Path });
                var document = MainFormTests.Root(form).DocumentManager.CurrentDocument;
                var timeline = (TimelineView)document.PanelManager.CenterStagePanel.Controls[0];
                // The timeline keeps its tracks in a private list.
                var tracks = (List<Track>)typeof(TimelineView).GetField("m_SWTracks", Any).GetValue(timeline);
                // Thread 1: eight Frames holding Update (with a Mark) and Render.
                var panel = (SelectableRenderPanel)tracks.First(t => t.TrackType == TrackType.NestedRectangle).RenderPanel;
                // Exporting must wait until the panel has data to render.
                Assert.True(MainFormTests.PumpUntil(() => panel.GetFinalRenderData() != null));
                // Exports the current selection as text and counts the rows for one task name.
                Func<string, int> rows = name => Export(panel, Path.Combine(trace.Dir, "selected.txt"), ExportDialog.EXPORT_TYPE.EXPORT_TYPE_SELECTED, ExportDialog.EXPORT_FORMAT.EXPORT_FORMAT_TXT).Count(l => l.StartsWith(name + " "));

                string[] csv = Export(panel, Path.Combine(trace.Dir, "track.csv"), ExportDialog.EXPORT_TYPE.EXPORT_TYPE_ALL, ExportDialog.EXPORT_FORMAT.EXPORT_FORMAT_CSV);
                // One header line plus four rows per frame (Frame, Update, Mark and Render) for
                // eight frames, 33 lines in all.
                Assert.Equal(1 + 8 * 4, csv.Length);
                Assert.Equal("Name,,Start Time,End Time", csv[0]);
                // The nested Update appears in the second column. It runs from 500 to 3500 ticks
                // after its Frame begins, which is 0.0005 s and 0.0035 s at 1 MHz.
                Assert.Equal(",Update,\"0.0005\",\"0.0035\"", csv[2]);

                // Each Worker depends on the Frame before it.
                document.SelectionProcessingEngine.SelectionSet("Worker", new HashSet<PaObjectType> { PaObjectType.Task }, true);
                Menu(panel, "SelectPredecessors_Click");
                Assert.Equal(8, rows("Frame"));

                // Updates span from inside the first Frame to inside the last.
                document.SelectionProcessingEngine.SelectionSet("Update", new HashSet<PaObjectType> { PaObjectType.Task }, false);
                Menu(panel, "SelectIncludedRange_Click");
                // The Updates run from frame 0's t0+500 to frame 7's t0+3500. Only frames 1 to 6
                // lie wholly inside that span, so 6 Frames are selected.
                Assert.Equal(6, rows("Frame"));
                Menu(panel, "SelectIntersectedRange_Click");
                // All eight Frames overlap that span.
                Assert.Equal(8, rows("Frame"));
                // The document is closed before the form is disposed.
                MainFormTests.CloseDocument(form);
            }
        }

        [Fact]
        public void TheTaskTreeExportsAsText()
        {
            using (var trace = new DemoTrace())
            using (Form form = MainFormTests.NewMainForm())
            {
                form.GetType().GetMethod("LoadFile").Invoke(form, new object[] { trace.Path });
                var document = MainFormTests.Root(form).DocumentManager.CurrentDocument;
                document.SelectionProcessingEngine.SelectionSet("Frame", new HashSet<PaObjectType> { PaObjectType.Task }, false);
                PAPanelView view = MainFormTests.Panel(MainFormTests.Root(form), "Task Tree");
                // The Task Tree panel is ready once it shows the eight selected Frames.
                Assert.True(MainFormTests.PumpUntil(() => MainFormTests.Rows(view) == 8));
                // The tree control sits in a private field of DataTreePanel, and its own private
                // exporter is used.
                object tree = typeof(DataTreePanel).GetField("m_PATree", Any).GetValue(view);

                string[] text = Export(tree, "ExportToFileWithNesting", document, Path.Combine(trace.Dir, "tasks.txt"), ExportDialog.EXPORT_TYPE.EXPORT_TYPE_ALL, ExportDialog.EXPORT_FORMAT.EXPORT_FORMAT_TXT);
                // One header line plus one line per Frame.
                Assert.Equal(1 + 8, text.Length);
                // The Frames have no source location: its cell is written empty.
                Assert.Equal("Frame 0.0000 6.3000 6.3000 0.0000 ", text[1]);
                MainFormTests.CloseDocument(form);
            }
        }
    }
}
