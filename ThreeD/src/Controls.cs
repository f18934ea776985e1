/*
 * Hosts a Direct3D 11 swap chain in a WinForms user control and drives the per-frame work of
 * subclasses. The constructor creates the device from the window handle, then builds the render
 * target, viewport, depth buffer, rasterizer, depth-stencil and blend states. Each Resize event
 * rebuilds the size-dependent pieces. Render computes a timestamp, calls DoUpdateLogic, clears
 * both targets, calls DoRender and presents. The setters change state by rebuilding or swapping
 * prebuilt state objects, and Cleanup releases the Direct3D objects, since Dispose only releases
 * the designer components.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Runtime.InteropServices;

using SlimDX;
using SlimDX.Direct3D11;
using SlimDX.DXGI;

using DWORD = System.UInt32;

namespace ThreeD
{
    public enum CullMode { None, Back, Front };

    public enum ThreeDFeatureLevel : int { Level_9_1, Level_9_2, Level_9_3, Level_10_0, Level_10_1, Level_11_0 };

    public abstract partial class ThreeDControl : UserControl
    {
        /// <summary>
        /// The depth texture and its view in CreateDepthBuffer both use this format, and the two
        /// must agree for the view to be created.
        /// </summary>
        private const SlimDX.DXGI.Format s_depthFormat = SlimDX.DXGI.Format.D32_Float;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Gives access to the device, swap chain and manager; Cleanup sets it to null, so members
        /// that dereference it are not usable afterwards.
        /// </summary>
        private ThreeDDevice m_3dDevice;

        /// <summary>
        /// Seconds since construction at the previous Render. It starts at 0, so on the first frame
        /// the elapsed time equals the timestamp.
        /// </summary>
        private double m_lastUpdateTime;

        /// <summary>
        /// Set by Cleanup and checked by ControlResized, so a late resize event does not re-create
        /// the render target and depth buffer for a released device.
        /// </summary>
        private bool m_alreadyCleanedUp;

        private RenderTargetView m_renderTarget11;
        private RasterizerState m_rasterizerState;
        private DepthStencilView m_depthStencilView;
        private DepthStencilState m_dssNormal;
        private DepthStencilState m_dssDisableZWrites;
        private BlendState m_blendStateStandardAlpha;
        private BlendState m_blendStateAdditiveAlpha;
        /// <summary>
        /// Kept as a description because Direct3D 11 state objects are immutable; each setter edits
        /// one field here and builds a new state from it.
        /// </summary>
        private RasterizerStateDescription m_rasterizerOptions;
        
        protected abstract void DoCleanup();

        protected abstract void DoUpdateLogic(double currentTimestamp, double elapsedSinceLastUpdate);

        protected abstract void DoRender();

        /// <summary>
        /// Releases only the designer container; the Direct3D objects are released by Cleanup, not
        /// here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ThreeDControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ThreeDControl";
            this.Size = new System.Drawing.Size(256, 256);
            this.ResumeLayout(false);

        }
    }

    // ###################################################

    public partial class ThreeDControl
    {
        /// <summary>
        /// Lock shared by Cleanup, Render, ApplyCurrentRasterizerOptions and ControlResized, so
        /// rendering, resizing and teardown do not interleave. The lock is re-entrant, so a setter
        /// called while it is held does not block itself.
        /// </summary>
        private object m_serializer = new object( );

        /// <summary>
        /// Wall-clock ticks at construction; Render subtracts this to get seconds since creation.
        /// </summary>
        private TimeSpan m_creationTime = new System.TimeSpan(DateTime.Now.Ticks);

        // Initial creation.
        protected ThreeDControl(RenderingOptions options)
        {
            // Packed RGB value that Render converts into a Color4 on every frame.
            BackgroundColor = 0xC0C0C0;

            // Must appear before 3D device creation, because Cleanup may be called before it even returns and we don't 
            // want to return non-null in that case.
            this.InitializeComponent();

            // 3D device creation. This is most likely where device creation fails because D3D 11 isn't installed.
            m_3dDevice = new ThreeDDevice(options, Handle);

            // Now initialize rendering settings.
            InitializeRendering(options);

            // Subscribed only after InitializeRendering, which makes the first ControlResized call
            // itself; later size changes rebuild the back buffer view, viewport and depth buffer.
            Resize += new EventHandler(ControlResized);
        }

        protected Boolean UsingFallbackFeatureLevel
        {
            get { return m_3dDevice.UsingFallbackFeatureLevel; }
        }

        // This _must_ be called by the user when 3D resources are no longer needed. 
        // GC needs this because the 3D device is owned by an external class (so this class is technically not a resource owner).
        public void Cleanup()
        {
            lock (m_serializer)
            {
                // This possibly discards the objects that are to be deleted next, to prevent NullPointerExceptions.
                DoCleanup();

                // ApplyCurrentRasterizerOptions recreates the rasterizer state, so that field is
                // null-checked; the other states are created once in InitializeRendering.
                if (m_rasterizerState != null) m_rasterizerState.Dispose();
                m_blendStateStandardAlpha.Dispose();
                m_blendStateAdditiveAlpha.Dispose();
                m_dssNormal.Dispose();
                m_dssDisableZWrites.Dispose();
                m_depthStencilView.Dispose();
                m_renderTarget11.Dispose();

                // In case someone uses this object after Cleanup() (i.e. attempts to re-create the 3D device)
                m_3dDevice.Cleanup();
                m_3dDevice = null;

                // This is to prevent the UI thread resurrecting the rendering settings _before_ Close actually kills the message loop.
                m_alreadyCleanedUp = true;
            }
        }

        public void Render()
        {
            lock (m_serializer)
            {
                TimeSpan time = new System.TimeSpan(DateTime.Now.Ticks);
                // The tick difference is converted to seconds. For example, a frame 1500 ms after
                // construction gives 1.5, and if the previous frame was at 1.45 the elapsed value
                // is 0.05.
                double currentTimestamp = time.Subtract(m_creationTime).TotalMilliseconds * 0.001;

                double elapsedSinceLastUpdate = currentTimestamp - m_lastUpdateTime;

                // The update runs before clearing and drawing, so DoRender sees the state for this
                // timestamp.
                DoUpdateLogic(currentTimestamp, elapsedSinceLastUpdate);
                m_lastUpdateTime = currentTimestamp;

                var color = new Color4(BackgroundColor);
                m_3dDevice.Device.ImmediateContext.ClearRenderTargetView(m_renderTarget11, color);
                // Only depth is cleared, to 1.0, the far value; with the LessEqual test any
                // fragment at depth up to 1 passes. Stencil is disabled, so it is not cleared.
                m_3dDevice.Device.ImmediateContext.ClearDepthStencilView(m_depthStencilView, DepthStencilClearFlags.Depth, 1, 0);

                DoRender();

                // Present runs inside the lock, so ControlResized cannot resize the swap chain
                // between drawing and presenting.
                m_3dDevice.Present();
            }
        }

        public bool Wireframe
        {
            set
            {
                m_rasterizerOptions.FillMode = value ? FillMode.Wireframe : FillMode.Solid;
                ApplyCurrentRasterizerOptions();
            }
        }

        public CullMode CullMode
        {
            set
            {
                // Starts as None, so a value outside the three cases leaves culling off.
                var DXCullMode = SlimDX.Direct3D11.CullMode.None;
                switch (value)
                {
                    case ThreeD.CullMode.None: DXCullMode = SlimDX.Direct3D11.CullMode.None; break;
                    case ThreeD.CullMode.Back: DXCullMode = SlimDX.Direct3D11.CullMode.Back; break;
                    case ThreeD.CullMode.Front: DXCullMode = SlimDX.Direct3D11.CullMode.Front; break;
                }

                m_rasterizerOptions.CullMode = DXCullMode;
                ApplyCurrentRasterizerOptions();
            }
        }

        public bool AdditiveAlphaBlending
        {
            // Switches between the two prebuilt blend states; no state object is created per call.
            set { m_3dDevice.Device.ImmediateContext.OutputMerger.BlendState = value ? m_blendStateAdditiveAlpha : m_blendStateStandardAlpha; }
        }

        public bool DisableZWrites
        {
            // Both prebuilt states test depth with LessEqual. The disabled variant only stops
            // writing depth, so geometry behind earlier depth-writing draws is still hidden.
            set { m_3dDevice.Device.ImmediateContext.OutputMerger.DepthStencilState = value ? m_dssDisableZWrites : m_dssNormal; }
        }

        public Int32 BackgroundColor { get; set; }

        protected ThreeDManager Manager
        {
            get
            {
                return m_3dDevice.Manager;
            }
        }

        /// <summary>
        /// ControlResized calls this after resizing a control that was already set up, not on the
        /// first call from the constructor, and only after the new targets are bound.
        /// </summary>
        protected abstract void BufferWasResized();

        // Initial rendering settings
        private void InitializeRendering(RenderingOptions options)
        {
            // Creates the render target, viewport and depth buffer first. Here m_renderTarget11 is
            // still null, so the swap chain is not resized and BufferWasResized is not called.
            ControlResized(null, null);
        
            // Culling and polygon fill, antialiasing
            m_rasterizerOptions = new RasterizerStateDescription();
            m_rasterizerOptions.CullMode = SlimDX.Direct3D11.CullMode.None;
            m_rasterizerOptions.DepthBias = 0;
            m_rasterizerOptions.DepthBiasClamp = 0;
            m_rasterizerOptions.FillMode = SlimDX.Direct3D11.FillMode.Solid;
            m_rasterizerOptions.IsAntialiasedLineEnabled = true;
            m_rasterizerOptions.IsDepthClipEnabled = true;
            // With counter-clockwise front faces, CullMode.Back removes triangles whose vertices
            // appear clockwise on screen.
            m_rasterizerOptions.IsFrontCounterclockwise = true; // default setting
            m_rasterizerOptions.IsMultisampleEnabled = true;
            m_rasterizerOptions.IsScissorEnabled = false;
            m_rasterizerOptions.SlopeScaledDepthBias = 0;
                        
            ApplyCurrentRasterizerOptions();

            // Depth stencil state 
            
            // Default operations for front / back faces.
            var op = new DepthStencilOperationDescription();
            // Stencil is disabled below, so these operations only complete the description.
            op.Comparison = Comparison.Always;
            op.DepthFailOperation = StencilOperation.Keep;
            op.FailOperation = StencilOperation.Keep;
            op.PassOperation = StencilOperation.Keep;

            var dssDescr = new DepthStencilStateDescription();
            dssDescr.BackFace = op;
            dssDescr.FrontFace = op;
            // A fragment passes when its depth is not greater than the stored value, which matches
            // the 1.0 clear in Render.
            dssDescr.DepthComparison = Comparison.LessEqual;
            dssDescr.DepthWriteMask = DepthWriteMask.All;
            dssDescr.IsDepthEnabled = true;
            dssDescr.IsStencilEnabled = false;
            dssDescr.StencilReadMask = 0;
            dssDescr.StencilWriteMask = 0;

            m_dssNormal = DepthStencilState.FromDescription(m_3dDevice.Device, dssDescr);

            // The same description is reused with writes masked off, so the two states differ only
            // in whether depth is written.
            dssDescr.DepthWriteMask = DepthWriteMask.Zero;
            m_dssDisableZWrites = DepthStencilState.FromDescription(m_3dDevice.Device, dssDescr);

            BlendStateDescription blendDesc = new BlendStateDescription();
            blendDesc.RenderTargets[0].RenderTargetWriteMask = ColorWriteMaskFlags.All;
            blendDesc.RenderTargets[0].BlendEnable = true;
            blendDesc.RenderTargets[0].BlendOperation = BlendOperation.Add;
            // Standard blending gives result = src * srcAlpha + dst * (1 - srcAlpha); for example,
            // alpha 0.25 over red keeps 25% of the source and 75% of the red.
            blendDesc.RenderTargets[0].SourceBlend = BlendOption.SourceAlpha;
            blendDesc.RenderTargets[0].DestinationBlend = BlendOption.InverseSourceAlpha;
            blendDesc.RenderTargets[0].BlendOperationAlpha = BlendOperation.Add;
            blendDesc.RenderTargets[0].SourceBlendAlpha = BlendOption.SourceAlpha;
            blendDesc.RenderTargets[0].DestinationBlendAlpha = BlendOption.InverseSourceAlpha;

            m_blendStateStandardAlpha = BlendState.FromDescription(m_3dDevice.Device, blendDesc);
            
            // The additive variant keeps SourceAlpha on the source and uses One for the
            // destination, so result = src * srcAlpha + dst, and repeated draws only brighten.
            blendDesc.RenderTargets[0].DestinationBlend = BlendOption.One;
            blendDesc.RenderTargets[0].DestinationBlendAlpha = BlendOption.One;
            m_blendStateAdditiveAlpha = BlendState.FromDescription(m_3dDevice.Device, blendDesc);
            
            // The default depth and blend states are bound through the setters, so the pipeline
            // starts with depth writes on and standard alpha blending.
            DisableZWrites = false;
            AdditiveAlphaBlending = false;
        }

        /// <summary>
        /// Maps a number to the lowest listed level at or above it and reports the shader model
        /// suffix. For example, 10.0 gives Level_10_0 with "4_0", 10.5 falls through to Level_11_0
        /// with "5_0", and anything at or below 9.1 gives Level_9_1.
        /// </summary>
        private SlimDX.Direct3D11.FeatureLevel ConvertFeatureLevel(Single level, out String shaderVersion)
        {
            shaderVersion = "4_0";
            SlimDX.Direct3D11.FeatureLevel feature_level;

                 if (level <= 9.1f) feature_level = SlimDX.Direct3D11.FeatureLevel.Level_9_1;
            else if (level <= 9.2f) feature_level = SlimDX.Direct3D11.FeatureLevel.Level_9_2;
            else if (level <= 9.3f) feature_level = SlimDX.Direct3D11.FeatureLevel.Level_9_3;
            else if (level <= 10.0f) feature_level = SlimDX.Direct3D11.FeatureLevel.Level_10_0;
            else if (level <= 10.1f) feature_level = SlimDX.Direct3D11.FeatureLevel.Level_10_1;
            else
            {
		shaderVersion = "5_0";
                feature_level = SlimDX.Direct3D11.FeatureLevel.Level_11_0;
            }

            return feature_level;
        }

        private void CreateDepthBuffer()
        {
            // Runs on every resize, so the previous view is released before a new one replaces it.
            if (m_depthStencilView != null)
            {
                m_depthStencilView.Dispose();
                m_depthStencilView = null;
            }

            // The depth texture must match the back buffer's size and sample count to be bound
            // with it in ControlResized; Width and Height come from the control itself.
            var depthTexDesc = new Texture2DDescription
            {
                ArraySize = 1,
                BindFlags = BindFlags.DepthStencil,
                CpuAccessFlags = CpuAccessFlags.None,
                Format = s_depthFormat,
                MipLevels = 1,
                OptionFlags = ResourceOptionFlags.None,
                SampleDescription = new SampleDescription(m_3dDevice.Options.MultisampleCount, 0),
		Usage = ResourceUsage.Default,
                Width = Width,
                Height = Height
            };

            // The view dimension follows the sample count: 4 samples when Antialiasing is on give
            // Texture2DMultisampled, and 1 gives Texture2D.
            var dsViewDescription = new DepthStencilViewDescription
            {
                ArraySize = 1,
                Dimension = depthTexDesc.SampleDescription.Count > 1 ? DepthStencilViewDimension.Texture2DMultisampled : DepthStencilViewDimension.Texture2D,
                FirstArraySlice = 0,
                Flags = DepthStencilViewFlags.None,
                Format = s_depthFormat,
                MipSlice = 0
            };

            var depthBuffer = new Texture2D(m_3dDevice.Device, depthTexDesc);
            m_depthStencilView = new DepthStencilView(m_3dDevice.Device, depthBuffer, dsViewDescription);

            // Only this local reference is released; the view holds its own reference to the
            // texture, which keeps it alive while the view exists.
            depthBuffer.Dispose();
        }

        private void ApplyCurrentRasterizerOptions()
        {
            lock (m_serializer)
            {
                // Each change creates a new object, so the previous one is released before its
                // replacement is built.
                if (m_rasterizerState != null) m_rasterizerState.Dispose();

                m_rasterizerState = RasterizerState.FromDescription(m_3dDevice.Device, m_rasterizerOptions);
                m_3dDevice.Device.ImmediateContext.Rasterizer.State = m_rasterizerState;
            }
        }

        private void ControlResized(object sender, EventArgs e)
        {
            lock (m_serializer)
            {
                // After Cleanup the device is gone, so late resize events must not rebuild
                // anything.
                if (m_alreadyCleanedUp) return;

                bool initialized = m_renderTarget11 != null;
                // A zero width or height keeps the existing buffers instead of resizing them to an
                // empty size.
                if (initialized && (Width == 0 || Height == 0)) return;
                if (initialized)
                {
                    // DXGI ResizeBuffers requires every reference to the back buffer to be
                    // released first, so the targets are unbound and the view is disposed.
                    m_3dDevice.Device.ImmediateContext.OutputMerger.SetTargets(null, (RenderTargetView)null);
                    m_renderTarget11.Dispose();
                    // A width and height of 0 make DXGI take the size of the window's client area.
                    m_3dDevice.SwapChain.ResizeBuffers(2, 0, 0, Format.R8G8B8A8_UNorm, SwapChainFlags.AllowModeSwitch);
                }

                // Back buffer 0 is fetched only to create the view; disposing this wrapper leaves
                // the view's own reference in place.
                using (var pTexture2D = SlimDX.Direct3D11.Resource.FromSwapChain<SlimDX.Direct3D11.Texture2D>(m_3dDevice.SwapChain, 0))
                {
                    m_renderTarget11 = new RenderTargetView(m_3dDevice.Device, pTexture2D);
                }

                // The viewport covers the whole control, so clip space maps onto its full area.
                m_3dDevice.Device.ImmediateContext.Rasterizer.SetViewports(new Viewport(0, 0, Width, Height));

                CreateDepthBuffer();

                m_3dDevice.Device.ImmediateContext.OutputMerger.SetTargets(m_depthStencilView, m_renderTarget11);

                if (initialized) BufferWasResized();
            }

            // Force a redraw event
            this.Invalidate();
        }

        /// <summary>
        /// Leaving out the base call keeps WinForms from painting a background over the Direct3D
        /// output.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // No action, this prevents the Winforms designer from failing
            return;
        }

        // Renders the 3D control client area to a given file (saved as BMP)
        public void Screenshot(string filename)
        {
            Screenshot(filename, System.Drawing.Imaging.ImageFormat.Bmp);
        }

        public void Screenshot(string filename, System.Drawing.Imaging.ImageFormat format)
        {
            // Reads back buffer 0 of the swap chain.
            using (Texture2D backBuffer = SlimDX.Direct3D11.Resource.FromSwapChain<Texture2D>(m_3dDevice.SwapChain, 0))
            {
                Texture2DDescription description = backBuffer.Description;
                // The copy keeps every setting of the back buffer except sampling, so the saved
                // texture has one sample per pixel.
                description.SampleDescription = new SampleDescription(1, 0);

                using (Texture2D target = new Texture2D(m_3dDevice.Device, description)) {
                   // ResolveSubresource averages a multisampled buffer into the target.
                   // CopyResource needs matching sample counts, so it is used only when the back
                   // buffer has one sample.
                   if (backBuffer.Description.SampleDescription.Count > 1)
                       m_3dDevice.Device.ImmediateContext.ResolveSubresource(backBuffer, 0, target, 0, description.Format);
                   else
                       m_3dDevice.Device.ImmediateContext.CopyResource(backBuffer, target);

                   ImageFileFormat fileFormat;
                   // Any format other than Bmp or Png is saved as Jpg.
                   if (format == System.Drawing.Imaging.ImageFormat.Bmp) fileFormat = ImageFileFormat.Bmp;
                   else if (format == System.Drawing.Imaging.ImageFormat.Png) fileFormat = ImageFileFormat.Png;
                   else fileFormat = ImageFileFormat.Jpg;

                   SlimDX.Direct3D11.Resource.SaveTextureToFile(m_3dDevice.Device.ImmediateContext, target, fileFormat, filename);
                }
            }
        }

        public static ThreeDFeatureLevel DeviceSupportLevel()
        {
            var deviceSupportLevel = SlimDX.Direct3D11.Device.GetSupportedFeatureLevel();
            switch (deviceSupportLevel)
            {
                case SlimDX.Direct3D11.FeatureLevel.Level_9_1: return ThreeDFeatureLevel.Level_9_1;
                case SlimDX.Direct3D11.FeatureLevel.Level_9_2: return ThreeDFeatureLevel.Level_9_2;
                case SlimDX.Direct3D11.FeatureLevel.Level_9_3: return ThreeDFeatureLevel.Level_9_3;
                case SlimDX.Direct3D11.FeatureLevel.Level_10_0: return ThreeDFeatureLevel.Level_10_0;
                case SlimDX.Direct3D11.FeatureLevel.Level_10_1: return ThreeDFeatureLevel.Level_10_1;
                case SlimDX.Direct3D11.FeatureLevel.Level_11_0: return ThreeDFeatureLevel.Level_11_0;
		// Any level outside the six listed cases is reported as Level_9_1.
		default: return ThreeDFeatureLevel.Level_9_1;
            }
        }
    }
}
