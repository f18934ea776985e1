/*
 * Adapts the shared DirectX pixel converter to DirectX 9 by translating a D3DFORMAT into the
 * converter's own PixelFormat before the base constructor runs. The translation is a static
 * lookup, and the class keeps no state of its own.
 */
using Database.Liaisons.DX_Common;

namespace Database.Liaisons.DX9.Structures
{
    /// <summary>
    /// An implementation of PixelConverterDX for DirectX 9.
    /// </summary>
    public class PixelConverterDX9 : PixelConverterDX
    {
        /// <summary>
        /// ConvertPixelFormat is called inside the base-constructor call, so it must stay static;
        /// the two flags go unchanged to PixelConverterDX.
        /// </summary>
        public PixelConverterDX9( DX9PayloadLoader.D3DFORMAT format )
            : base( ConvertPixelFormat( format ), false, true )
        {

        }

        /// <summary>
        /// Converts a DirectX 9 texture format to a pixel converter
        /// PixelFormat
        /// </summary>
        private static PixelConverter.PixelFormat ConvertPixelFormat( DX9PayloadLoader.D3DFORMAT format )
        {
            switch (format)
            {
                // The X8 variant has the same 32-bit layout as A8R8G8B8, so both get one
                // PixelFormat; the unused byte is not told apart from alpha here.
                case DX9PayloadLoader.D3DFORMAT.D3DFMT_X8R8G8B8:
                case DX9PayloadLoader.D3DFORMAT.D3DFMT_A8R8G8B8:
                    return PixelConverter.PixelFormat.A8R8G8B8;
                case DX9PayloadLoader.D3DFORMAT.D3DFMT_R5G6B5:
                    return PixelConverter.PixelFormat.R5G6B5;
                // Same collapse as above: the 16-bit X1 and A1 layouts share one PixelFormat.
                case DX9PayloadLoader.D3DFORMAT.D3DFMT_X1R5G5B5:
                case DX9PayloadLoader.D3DFORMAT.D3DFMT_A1R5G5B5:
                    return PixelConverter.PixelFormat.A1R5G5B5;
                case DX9PayloadLoader.D3DFORMAT.D3DFMT_A4R4G4B4:
                    return PixelConverter.PixelFormat.A4R4G4B4;
                case DX9PayloadLoader.D3DFORMAT.D3DFMT_A2B10G10R10:
                    return PixelConverter.PixelFormat.A2B10G10R10;
                case DX9PayloadLoader.D3DFORMAT.D3DFMT_A16B16G16R16:
                    return PixelConverter.PixelFormat.A16B16G16R16;
                case DX9PayloadLoader.D3DFORMAT.D3DFMT_A16B16G16R16F:
                    return PixelConverter.PixelFormat.A16B16G16R16F;
                case DX9PayloadLoader.D3DFORMAT.D3DFMT_R16F:
                    return PixelConverter.PixelFormat.R16F;
                case DX9PayloadLoader.D3DFORMAT.D3DFMT_R32F:
                    return PixelConverter.PixelFormat.R32F;
                case DX9PayloadLoader.D3DFORMAT.D3DFMT_A32B32G32R32F:
                    return PixelConverter.PixelFormat.A32B32G32R32F;
                // The two names list the same two channels in opposite order; the float variants
                // below follow the same pairing.
                case DX9PayloadLoader.D3DFORMAT.D3DFMT_G16R16:
                    return PixelConverter.PixelFormat.R16G16;
                case DX9PayloadLoader.D3DFORMAT.D3DFMT_G16R16F:
                    return PixelConverter.PixelFormat.R16G16F;
                case DX9PayloadLoader.D3DFORMAT.D3DFMT_G32R32F:
                    return PixelConverter.PixelFormat.R32G32F;

                // Any format not listed yields UNKNOWN rather than an exception, and that value is
                // passed on to the base class.
                default:
                    return PixelConverter.PixelFormat.UNKNOWN;
            }
        }
    }
}
