/*
 * Shows one coloured triangle in a ThreeD control on a 320x240 form, repainting through the
 * control's Paint event. With --screenshot FILE it renders once without running the message loop,
 * saves the frame and returns, and the using block disposes the form on either path.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ThreeD;

namespace ThreeDExample
{
    /// <summary>
    /// The host's part for ThreeD's drawing control: a form showing one triangle with vertex colours, turned a little
    /// each time the control paints. With --screenshot FILE it renders one frame, saves it as a BMP and ends.
    /// </summary>
    static class Program
    {
        class TriangleView : ThreeDControl
        {
            private RigidObject m_triangle;

            public TriangleView() : base(new RenderingOptions())
            {
                m_triangle = new RigidObject(Manager);
                // Nine floats are three vertices as x, y, z: bottom left, bottom right and top
                // centre, all at z 0.
                m_triangle.SetVertexLocations(new float[] { -0.5f, -0.5f, 0, 0.5f, -0.5f, 0, 0, 0.5f, 0 }, 3);
                // Twelve floats give four per vertex: red, green and blue, each ending in 1.
                m_triangle.SetVertexColors(new float[] { 1, 0, 0, 1, 0, 1, 0, 1, 0, 0, 1, 1 });
                m_triangle.SetTopology(Topology.TriList);
            }

            protected override void DoRender() { m_triangle.Render(); }

            protected override void DoUpdateLogic(double currentTimestamp, double elapsedSinceLastUpdate)
            {
                // The angle is set from the absolute timestamp, not accumulated from the elapsed
                // time, so it depends only on when the update runs.
                m_triangle.Rotation = new Vector(0, 0, (float)currentTimestamp);
            }

            protected override void DoCleanup() { m_triangle.Cleanup(); }

            protected override void BufferWasResized() { }
        }

        [STAThread]
        static int Main(string[] args)
        {
            // Accepts either no arguments or exactly --screenshot FILE; anything else exits with
            // code 2.
            if (args.Length != 0 && (args.Length != 2 || args[0] != "--screenshot"))
            {
                Console.Error.WriteLine("usage: ThreeDExample.exe [--screenshot FILE]");
                return 2;
            }
            using (Form form = new Form { Text = "ThreeD", ClientSize = new Size(320, 240) })
            {
                TriangleView view = new TriangleView { Dock = DockStyle.Fill };
                form.Controls.Add(view);
                view.Paint += (sender, e) => view.Render();
                if (args.Length == 2)
                {
                    view.Render();
                    view.Screenshot(args[1]);
                    view.Cleanup();
                    return 0;
                }
                // Cleanup runs as the form closes.
                form.FormClosing += (sender, e) => view.Cleanup();
                Application.Run(form);
            }
            return 0;
        }
    }
}
