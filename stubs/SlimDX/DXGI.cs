// Stand-in for SlimDX.DXGI: the Format enum (real DXGI_FORMAT numbers), the swap chain and its descriptions.
// Nothing is presented on screen: the swap chain's back buffer is a texture the device's clears fill.
using System;
using System.Drawing;
using System.Windows.Forms;
using SlimDX.Direct3D11;

namespace SlimDX.DXGI
{
    public enum Format
    {
        Unknown = 0,
        R32G32B32A32_Typeless = 1, R32G32B32A32_Float = 2, R32G32B32A32_UInt = 3, R32G32B32A32_SInt = 4,
        R32G32B32_Typeless = 5, R32G32B32_Float = 6, R32G32B32_UInt = 7, R32G32B32_SInt = 8,
        R16G16B16A16_Typeless = 9, R16G16B16A16_Float = 10, R16G16B16A16_UNorm = 11, R16G16B16A16_UInt = 12,
        R16G16B16A16_SNorm = 13, R16G16B16A16_SInt = 14,
        R32G32_Typeless = 15, R32G32_Float = 16, R32G32_UInt = 17, R32G32_SInt = 18,
        R32G8X24_Typeless = 19, D32_Float_S8X24_UInt = 20, R32_Float_X8X24_Typeless = 21, X32_Typeless_G8X24_UInt = 22,
        R10G10B10A2_Typeless = 23, R10G10B10A2_UNorm = 24, R10G10B10A2_UInt = 25, R11G11B10_Float = 26,
        R8G8B8A8_Typeless = 27, R8G8B8A8_UNorm = 28, R8G8B8A8_UNorm_SRGB = 29, R8G8B8A8_UInt = 30,
        R8G8B8A8_SNorm = 31, R8G8B8A8_SInt = 32,
        R16G16_Typeless = 33, R16G16_Float = 34, R16G16_UNorm = 35, R16G16_UInt = 36, R16G16_SNorm = 37, R16G16_SInt = 38,
        R32_Typeless = 39, D32_Float = 40, R32_Float = 41, R32_UInt = 42, R32_SInt = 43,
        R24G8_Typeless = 44, D24_UNorm_S8_UInt = 45, R24_UNorm_X8_Typeless = 46, X24_Typeless_G8_UInt = 47,
        R8G8_Typeless = 48, R8G8_UNorm = 49, R8G8_UInt = 50, R8G8_SNorm = 51, R8G8_SInt = 52,
        R16_Typeless = 53, R16_Float = 54, D16_UNorm = 55, R16_UNorm = 56, R16_UInt = 57, R16_SNorm = 58, R16_SInt = 59,
        R8_Typeless = 60, R8_UNorm = 61, R8_UInt = 62, R8_SNorm = 63, R8_SInt = 64, A8_UNorm = 65, R1_UNorm = 66,
        R9G9B9E5_SharedExponent = 67, R8G8_B8G8_UNorm = 68, G8R8_G8B8_UNorm = 69,
        BC1_Typeless = 70, BC1_UNorm = 71, BC1_UNorm_SRGB = 72, BC2_Typeless = 73, BC2_UNorm = 74, BC2_UNorm_SRGB = 75,
        BC3_Typeless = 76, BC3_UNorm = 77, BC3_UNorm_SRGB = 78, BC4_Typeless = 79, BC4_UNorm = 80, BC4_SNorm = 81,
        BC5_Typeless = 82, BC5_UNorm = 83, BC5_SNorm = 84,
        B5G6R5_UNorm = 85, B5G5R5A1_UNorm = 86, B8G8R8A8_UNorm = 87, B8G8R8X8_UNorm = 88,
        R10G10B10_XR_Bias_A2_UNorm = 89, B8G8R8A8_Typeless = 90, B8G8R8A8_UNorm_SRGB = 91,
        B8G8R8X8_Typeless = 92, B8G8R8X8_UNorm_SRGB = 93,
        BC6_Typeless = 94, BC6_UFloat16 = 95, BC6_SFloat16 = 96, BC7_Typeless = 97, BC7_UNorm = 98, BC7_UNorm_SRGB = 99,
    }

    [Flags] public enum Usage { RenderTargetOutput = 0x20 }
    [Flags] public enum PresentFlags { None = 0 }
    [Flags] public enum SwapChainFlags { None = 0, AllowModeSwitch = 2 }
    public enum SwapEffect { Discard = 0 }

    public struct Rational
    {
        public Rational(int numerator, int denominator) { Numerator = numerator; Denominator = denominator; }
        public int Numerator;
        public int Denominator;
    }

    public struct ModeDescription
    {
        public ModeDescription(int width, int height, Rational refreshRate, Format format)
        {
            Width = width; Height = height; RefreshRate = refreshRate; Format = format;
        }
        public int Width;
        public int Height;
        public Rational RefreshRate;
        public Format Format;
    }

    public struct SampleDescription
    {
        public SampleDescription(int count, int quality) { Count = count; Quality = quality; }
        public int Count;
        public int Quality;
    }

    public struct SwapChainDescription
    {
        public int BufferCount { get; set; }
        public Usage Usage { get; set; }
        public IntPtr OutputHandle { get; set; }
        public bool IsWindowed { get; set; }
        public ModeDescription ModeDescription { get; set; }
        public SampleDescription SampleDescription { get; set; }
        public SwapChainFlags Flags { get; set; }
        public SwapEffect SwapEffect { get; set; }
    }

    /// <summary>
    /// The back buffer of a window, one texture; made only together with a device (Device.CreateWithSwapChain). A
    /// width or height of 0 takes the window's client area, at creation and on ResizeBuffers.
    /// </summary>
    public class SwapChain : ComObject
    {
        private readonly Device m_device;

        internal SwapChain(Device device, SwapChainDescription description)
        {
            m_device = device;
            Description = description;
            ModeDescription mode = description.ModeDescription;
            ResizeBuffers(description.BufferCount, mode.Width, mode.Height, mode.Format, description.Flags);
        }

        public SwapChainDescription Description { get; private set; }
        internal Texture2D BackBuffer { get; private set; }

        public void Present(int syncInterval, PresentFlags flags) { }

        /// <summary>
        /// A count of 0 is stored as 0 and Format.Unknown as Unknown, where DXGI keeps the existing
        /// buffer count and format for those values. DXGI also fails the call while any reference
        /// to a back buffer is still held; that is not checked here, and each call just swaps in a
        /// new texture.
        /// </summary>
        public void ResizeBuffers(int count, int width, int height, Format format, SwapChainFlags flags)
        {
            SwapChainDescription d = Description;
            if (width == 0 || height == 0)
            {
                // Control.FromHandle gives null for a window not owned by Windows Forms, so a zero
                // size throws here, while DXGI reads the client area of any window.
                Size client = Control.FromHandle(d.OutputHandle).ClientSize;
                width = width == 0 ? client.Width : width;
                height = height == 0 ? client.Height : height;
            }
            d.BufferCount = count;
            d.ModeDescription = new ModeDescription(width, height, d.ModeDescription.RefreshRate, format);
            d.Flags = flags;
            Description = d;
            BackBuffer = new Texture2D(m_device, new Texture2DDescription
            {
                Width = width, Height = height, Format = format, ArraySize = 1, MipLevels = 1,
                SampleDescription = d.SampleDescription, BindFlags = BindFlags.RenderTarget
            });
        }
    }
}
