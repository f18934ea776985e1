/*
 * Drives a BarGraph with synthetic mouse and key events to check its selection callbacks, its
 * tooltip text and its shutdown. Chart builds a shown four-bar graph. At and Bar turn data
 * positions into pixel points on the graph's first child panel, and Mouse calls that panel's
 * protected mouse handlers by reflection. Tooltips are checked by invoking the private
 * toolTip_Show method and reading m_toolTip, so no hover delay is awaited.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using zalreVik;
using Xunit;

namespace Tests.zalreVikTests
{
    public class BarGraphTests
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        // Four bars one unit wide, as the task-group chart sets them, shown in a form the chart's size.
        static BarGraph Chart(Form form)
        {
            // Showing the form creates the control handles before the series are set.
            var graph = new BarGraph { Size = new Size(531, 193) };
            form.Controls.Add(graph);
            form.Show();
            var x = new List<GraphDataPoint>();
            var y = new List<GraphDataPoint>();
            foreach (float h in new float[] { 5, 8, 3, 6 })
            {
                // Every x value is 1, so each bar is one unit wide.
                x.Add(new GraphDataPoint { dataValue = 1 });
                y.Add(new GraphDataPoint { dataValue = h });
            }
            graph.SetSeriesX(x);
            graph.SetSeriesY(y);
            return graph;
        }

        // A point on the baseline of the bars panel at data position u: bar i spans 1+2i .. 2+2i of 9 units,
        // drawn between a 4 px left and a 10 px right margin.
        static Point At(Control panel, double u)
        {
            // On a panel 500 px wide, each unit is 486 / 9 = 54 px, so bar 3's middle at u = 7.5
            // lands at x = 4 + 405 = 409.
            return new Point(4 + (int)((panel.Width - 14) / 9.0 * u), panel.Height - 40);
        }

        static Point Bar(Control panel, int i) { return At(panel, 1.5 + 2 * i); }

        static void Mouse(Control panel, string what, Point p)
        {
            // Calls OnMouseDown, OnMouseUp or OnMouseMove as a single left-button event at p, so
            // the panel's own handlers run without real input.
            typeof(Control).GetMethod("OnMouse" + what, Private).Invoke(panel, new object[] { new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0) });
        }

        [Fact]
        public void ClickDragAndArrowKeysReportTheSelectedBars()
        {
            using (var form = new Form())
            {
                var graph = Chart(form);
                var panel = graph.Controls[0];
                var reported = new List<List<int>>();
                graph.SetSelectionListCallback(s => reported.Add(s));

                // A click on bar 2 reports [2]. A press on bar 1 dragged to bar 3 reports the
                // whole range [1, 2, 3].
                Mouse(panel, "Down", Bar(panel, 2));
                Mouse(panel, "Up", Bar(panel, 2));
                Mouse(panel, "Down", Bar(panel, 1));
                Mouse(panel, "Move", Bar(panel, 2));
                Mouse(panel, "Move", Bar(panel, 3));
                Mouse(panel, "Up", Bar(panel, 3));
                // SetSelection must not call back, because the third report has to come from the
                // arrow key: Right from the last bar, 3, wraps to bar 0.
                graph.SetSelection(new List<int> { 3 });
                typeof(Control).GetMethod("OnPreviewKeyDown", Private).Invoke(panel, new object[] { new PreviewKeyDownEventArgs(Keys.Right) });

                Assert.Equal(new[] { 2 }, reported[0]);
                Assert.Equal(new[] { 1, 2, 3 }, reported[1]);
                Assert.Equal(new[] { 0 }, reported[2]);
            }
        }

        [Fact]
        public void HoveringABarOrAMarkerShowsItsTooltip()
        {
            using (var form = new Form())
            {
                var graph = Chart(form);
                var panel = graph.Controls[0];
                graph.SetBarStringCallback((index, yval, level, levels, types, xval) => "bar " + index + ": " + yval);
                // With indexBefore = 1, u = 4.5 falls in the gap between bar 1 (3..4) and bar 2
                // (5..6). The text names the marker's list index, 0.
                graph.SetMarkers(new List<GraphMarker> { new GraphMarker { markertext = "Frame 2", indexBefore = 1 } });
                var tip = (ToolTip)typeof(BarGraph).GetField("m_toolTip", Private).GetValue(graph);
                var show = typeof(BarGraph).GetMethod("toolTip_Show", Private);

                Mouse(panel, "Move", Bar(panel, 3));
                show.Invoke(graph, null);
                Assert.Equal("bar 3: 6", tip.GetToolTip(panel));

                Mouse(panel, "Move", At(panel, 4.5));
                show.Invoke(graph, null);
                Assert.Equal("tooltip marker index: 0, type: Frame 2", tip.GetToolTip(panel));
            }
        }

        [Fact]
        public void HoveringTheBaseOfAStackedBarReportsTheBottomLevel()
        {
            using (var form = new Form())
            {
                var graph = Chart(form);
                var panel = graph.Controls[0];
                var totals = new List<GraphDataPoint>();
                var upper = new List<GraphDataPoint>();
                foreach (float h in new float[] { 5, 8, 3, 6 })
                {
                    totals.Add(new GraphDataPoint { dataValue = h });
                    upper.Add(new GraphDataPoint { dataValue = 1 });
                }
                // Two Y series stack each bar. A point on bar 3's baseline lies in its bottom
                // segment, so the callback receives level 0.
                graph.SetSeriesY(new List<List<GraphDataPoint>> { totals, upper });
                graph.SetBarStringCallback((index, yval, level, levels, types, xval) => "level " + level);
                var tip = (ToolTip)typeof(BarGraph).GetField("m_toolTip", Private).GetValue(graph);

                Mouse(panel, "Move", Bar(panel, 3));
                typeof(BarGraph).GetMethod("toolTip_Show", Private).Invoke(graph, null);
                Assert.Equal("level 0", tip.GetToolTip(panel));
            }
        }

        [Fact]
        public void ClosingTheGraphEndsItsTooltipWait()
        {
            var faults = new List<object>();
            // Unhandled exceptions are raised on the faulting thread, which may not be the test
            // thread, so the shared list is locked.
            System.UnhandledExceptionEventHandler fault = (o, e) => { lock (faults) faults.Add(e.ExceptionObject); };
            System.AppDomain.CurrentDomain.UnhandledException += fault;
            try
            {
                using (var form = new Form())
                {
                    var graph = Chart(form);
                    Mouse(graph.Controls[0], "Move", Bar(graph.Controls[0], 1));
                }
                // The form is disposed while the hover wait started by the mouse move is pending.
                // The 1.5 s sleep lets that wait run out, and any exception it throws is
                // collected.
                System.Threading.Thread.Sleep(1500);
                lock (faults) Assert.Empty(faults);
            }
            finally
            {
                // Removing the handler keeps it from collecting faults raised by later tests.
                System.AppDomain.CurrentDomain.UnhandledException -= fault;
            }
        }
    }
}
