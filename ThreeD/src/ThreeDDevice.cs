using System;
using System.Runtime.CompilerServices;
using SlimDX;
using SlimDX.Direct3D11;
using SlimDX.DXGI;
using Device = SlimDX.Direct3D11.Device;

namespace ThreeD
{
    /// <summary>
    /// Wrapper class around a Direct3D device and a swap chain. 
    /// </summary>
    public class ThreeDDevice
    {
        #region Fields
        private RenderingOptions m_options;
        private bool m_usingFallbackFeatureLevel;

        private ThreeDManager m_manager;
        private Device m_d3d11Device;
        private SwapChain m_swapChain;
        private object m_serializer = new object();
        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Constructs a ThreeDDevice object. This will initialize Direct3D for a given rendering
        /// target handle.
        /// </summary>
        /// <param name="options">Rendering options to use when creating this device</param>
        /// <param name="controlHandle">
        /// Handle to the control/window that we're rendering to.  If controlHandle is IntPtr.Zero, 
        /// this will not create a swap chain.  All DX calls will be done off-screen.
        /// </param>
        public ThreeDDevice(RenderingOptions options, IntPtr controlHandle)
        {
            m_options = options;
            InitializeD3D(controlHandle);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Presents the current backbuffer content to the output window.
        /// </summary>
        public void Present()
        {
            if (m_swapChain != null)
                m_swapChain.Present(0, PresentFlags.None);
        }

        /// <summary>
        /// Releases and destroys any internal data.
        /// </summary>
        public void Cleanup()
        {
            // CleanupD3D takes the same lock again; the lock is re-entrant on one thread, so this
            // does not deadlock.
            lock (m_serializer)
            {
                CleanupD3D();
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the ThreeDManager for this device.  This is the method to use to get
        /// sharable ThreeD rendering objects, such as textures, buffers, and shaders.
        /// </summary>
        public ThreeDManager Manager
        {
            get { return m_manager; }
        }

        /// <summary>
        /// Gets the Direct3D 11 device object.
        /// </summary>
        public Device Device
        {
            get { return m_d3d11Device; }
        }

        /// <summary>
        /// Gets the swap chain object. This will be null if controlHandle was IntPtr.Zero
        /// in the constructor.
        /// </summary>
        public SlimDX.DXGI.SwapChain SwapChain
        {
            get { return m_swapChain; }
        }

        /// <summary>
        /// Gets whether or not this device object was created with the fallback feature
        /// level.
        /// </summary>
        public bool UsingFallbackFeatureLevel
        {
            get { return m_usingFallbackFeatureLevel; }
        }

        /// <summary>
        /// Gets the rendering options that this device was created with.
        /// </summary>
        public RenderingOptions Options
        {
            get { return m_options; }
        }
        #endregion

        #region Direct3D Interaction Code
        /// <summary>
        /// Initializes Direct3D, setting up a device and swap chain.
        /// </summary>
        /// <param name="controlHandle"></param>
		private void InitializeD3D(IntPtr controlHandle)
		{
            // Figure out what the system's max feature level is first.
            // Then find out what feature levels we can support.
            // If the system's max feature level is less than any of our possible 
            // supported feature levels, try to find a feature level that is
            // supported by the system.
			FeatureLevel sysMaxFeatureLevel = Device.GetSupportedFeatureLevel();
            string shaderVersion;
            // Starts from the requested level; if the system cannot reach it, the fallback list is
            // walked in order and the first entry at or below the system maximum wins. If no
            // fallback fits, the last one tried is kept anyway and device creation is left to
            // reject it.
            FeatureLevel[] featureLevel = new FeatureLevel[] { ConvertFeatureLevel(m_options.FeatureLevel, out shaderVersion) };
            if (sysMaxFeatureLevel < featureLevel[0])
            {
                for (int i = 0; i < m_options.FeatureLevelFallback.Length; i++)
                {
                    // Each conversion also overwrites shaderVersion, so the shader model handed to
                    // the manager always matches the level finally chosen, not the one first
                    // requested.
                    featureLevel[0] = ConvertFeatureLevel(m_options.FeatureLevelFallback[i], out shaderVersion);
                    if (sysMaxFeatureLevel >= featureLevel[0])
                        break;
                }
                // Set whenever the requested level was out of reach, even if the fallback list is
                // empty and the requested level is still used.
                m_usingFallbackFeatureLevel = true;

                // 10.0 and below (fallbackFeatureLevel)
                // don't support multisampling for depth stencil, so disable AA if we're
                // using a fallback
                if (featureLevel[0] <= FeatureLevel.Level_10_0)
                    m_options.Antialiasing = false;
            }
			
            // Create the D3D11 device
            if (controlHandle != IntPtr.Zero)
            {
                // One buffer in windowed mode with Discard; a width and height of zero size the
                // buffer from the client area of the window. The sample count comes from the
                // options and is not reduced when antialiasing was turned off above.
                SwapChainDescription scDesc = new SwapChainDescription()
                {
                    BufferCount = 1,
                    Usage = Usage.RenderTargetOutput,
                    OutputHandle = controlHandle,
                    IsWindowed = true,
                    ModeDescription = new ModeDescription(0, 0, new Rational(60, 1), Format.R8G8B8A8_UNorm),
                    SampleDescription = new SampleDescription(m_options.MultisampleCount, 0),
                    Flags = SwapChainFlags.None,
                    SwapEffect = SwapEffect.Discard
                };

                // The single-entry featureLevel array means the device is created at exactly that
                // level or creation throws.
                Device.CreateWithSwapChain(SlimDX.Direct3D11.DriverType.Hardware,
					DeviceCreationFlags.None, featureLevel, scDesc, out m_d3d11Device, out m_swapChain);
            }
            else
            {
                // With no window handle, no swap chain is made, so Present does nothing and
                // SwapChain stays null.
                m_d3d11Device = new Device(SlimDX.Direct3D11.DriverType.Hardware, DeviceCreationFlags.None, featureLevel);
            }
                        
			// The manager is built last so it only ever sees a device that was created
			// successfully.
			m_manager = new ThreeDManager(m_d3d11Device, shaderVersion);
        }

        /// <summary>
        /// Maps a float level to the next Direct3D level at or above it, e.g. 9.15 gives 9_2 and
        /// 10.05 gives 10_1. Anything above 10.1, including values past 11, maps to 11_0. Shader
        /// model is "4_0" unless the branch for 10.1 or 11.0 raises it.
        /// </summary>
        private FeatureLevel ConvertFeatureLevel(float level, out string shaderVersion)
        {
            shaderVersion = "4_0";
            FeatureLevel retVal;
            if (level <= 9.1f)
            {
                retVal = FeatureLevel.Level_9_1;
            }
            else if (level <= 9.2f)
            {
                retVal = FeatureLevel.Level_9_2;
            }
            else if (level <= 9.3f)
            {
                retVal = FeatureLevel.Level_9_3;
            }
            else if (level <= 10.0f)
            {
                retVal = FeatureLevel.Level_10_0;
            }
            else if (level <= 10.1f)
            {
                retVal = FeatureLevel.Level_10_1;

                // 10.1 supports shader model 4_1
                shaderVersion = "4_1";
            }
            else
            {
                retVal = FeatureLevel.Level_11_0;

                // 11.0 supports shader model 5_0
                shaderVersion = "5_0";
            }
            return retVal;
        }

        /// <summary>
        /// Destroys all internal data.  This should be called after all 
        /// GPU operations have completed in order to release all 
        /// resources.
        /// </summary>
		private void CleanupD3D()
		{
            lock (m_serializer)
            {
                // Manager objects are released before the device they were created from, and the
                // swap chain before the device as well.
                m_manager.Dispose();
                if (m_swapChain != null)
                {
                    m_swapChain.Dispose();
                }
                m_d3d11Device.Dispose();
            }
        }
        #endregion
    }
}
