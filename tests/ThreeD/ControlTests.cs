/*
 * Checks ThreeDControl through a minimal subclass whose render step only counts frames. A
 * screenshot after one Render must show the background color at the control's size and follow a
 * resize of the form. Setting Wireframe and CullMode must change the rasterizer state bound on the
 * device's immediate context.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using SlimDX.Direct3D11;
using ThreeD;
using Xunit;

namespace Tests.ThreeDTests
{
    public class ControlTests
    {
        class View : ThreeDControl
        {
            /// <summary>
            /// Incremented by each DoRender, so a test can see how many frames Render drew.
            /// </summary>
            public int Frames;

            public View() : base(new RenderingOptions()) { }

            /// <summary>
            /// Reads the rasterizer state currently bound on the immediate context, so the test
            /// sees what the control set on the pipeline.
            /// </summary>
            public RasterizerStateDescription BoundRasterizer { get { return Manager.Device.ImmediateContext.Rasterizer.State.Description; } }

            protected override void DoRender() { Frames++; }
            protected override void DoUpdateLogic(double currentTimestamp, double elapsedSinceLastUpdate) { }
            protected override void DoCleanup() { }
            protected override void BufferWasResized() { }
        }

        /// <summary>
        /// Renders a frame, saves it as a PNG to a temporary file and returns a copy. A Bitmap
        /// loaded from a file keeps that file open until disposed, so the copy lets the file be
        /// deleted.
        /// </summary>
        static Bitmap RenderAndShoot(View view)
        {
            string file = Path.GetTempFileName();
            view.Render();
            view.Screenshot(file, ImageFormat.Png);
            using (var saved = new Bitmap(file))
            {
                var copy = new Bitmap(saved);
                File.Delete(file);
                return copy;
            }
        }

        [Fact]
        public void ScreenshotShowsTheBackgroundAtTheControlsSizeAndFollowsAResize()
        {
            using (var form = new Form { ClientSize = new Size(200, 150) })
            {
                // unchecked is needed because 0xFF3366CC exceeds int.MaxValue. Read as ARGB it is
                // opaque 0x3366CC, the color both corners are compared with.
                var view = new View { Dock = DockStyle.Fill, BackgroundColor = unchecked((int)0xFF3366CC) };
                form.Controls.Add(view);
                using (Bitmap shot = RenderAndShoot(view))
                {
                    Assert.Equal(new Size(200, 150), shot.Size);
                    Assert.Equal(Color.FromArgb(0x33, 0x66, 0xCC).ToArgb(), shot.GetPixel(0, 0).ToArgb());
                    Assert.Equal(Color.FromArgb(0x33, 0x66, 0xCC).ToArgb(), shot.GetPixel(199, 149).ToArgb());
                }
                // One Render call must give exactly one DoRender.
                Assert.Equal(1, view.Frames);

                // Shrinking the form resizes the docked control, so the next screenshot must have
                // the new size.
                form.ClientSize = new Size(120, 90);
                using (Bitmap shot = RenderAndShoot(view))
                    Assert.Equal(new Size(120, 90), shot.Size);
                view.Cleanup();
            }
        }

        [Fact]
        public void WireframeAndCullModeReachTheBoundRasterizerState()
        {
            using (var form = new Form())
            {
                var view = new View();
                form.Controls.Add(view);
                // Before any change, the bound state fills solid.
                Assert.Equal(FillMode.Solid, view.BoundRasterizer.FillMode);
                view.Wireframe = true;
                view.CullMode = ThreeD.CullMode.Front;
                Assert.Equal(FillMode.Wireframe, view.BoundRasterizer.FillMode);
                Assert.Equal(SlimDX.Direct3D11.CullMode.Front, view.BoundRasterizer.CullMode);
                view.Cleanup();
            }
        }
    }
}
