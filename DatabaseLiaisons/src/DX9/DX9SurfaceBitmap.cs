using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;

using Database.Elements;
using GT;
using FrameElementsManaged;

namespace Database.Liaisons.DX9
{
    /// <summary>
    /// DX9 implementation of ISurfaceBitmap
    /// </summary>
    class DX9SurfaceBitmap : SurfaceBitmap
    {
        private DX9PayloadLoader.D3DFORMAT m_format;
        private uint m_width;
        private uint m_height;
        private byte[] m_data;
        private bool m_compressedFormat;
        private bool m_depthFormat;
        private string m_format_name = "";        // A named to display for this format, i.e because we couldn't recognize it or it was non standard

        /// <summary>
        /// SurfaceBitmap implementation constructor
        /// </summary>
        /// <param name="in_SurfaceDesc">Surface Description</param>
        /// <param name="in_SurfaceData">Surface Data</param>
        public DX9SurfaceBitmap(DX9PayloadLoader.D3DSURFACE_DESC in_SurfaceDesc, DX9PayloadLoader.IDirect3DSurface9Data in_SurfaceData)
        {
            m_format = in_SurfaceDesc.Format;
            // The name is taken before FixUpFormatDefinition remaps depth formats. A D16 surface
            // is therefore shown as D16 but converted as L16.
            m_format_name = m_format.ToString();
            m_width = in_SurfaceDesc.Width;
            m_height = in_SurfaceDesc.Height;
            // Null data is allowed. GenerateBitmap then draws the placeholder image and
            // ExtractRawData returns an empty array.
            if (in_SurfaceData != null)
            {
                m_data = in_SurfaceData.Data;
            }
            FixUpFormatDefinition();
        }

        /// <summary>
        /// SurfaceBitmap implementation constructor
        /// </summary>
        /// <param name="in_VolDesc">Volume Description</param>
        /// <param name="in_VolumeData">Volume Data</param>
        /// <param name="in_Slice">Volume Slice to use in DDS</param>
        public DX9SurfaceBitmap(DX9PayloadLoader.D3DVOLUME_DESC in_VolDesc, DX9PayloadLoader.IDirect3DVolume9Data in_VolumeData, uint in_Slice)
        {
            m_format = in_VolDesc.Format;
            m_format_name = m_format.ToString();
            m_width = in_VolDesc.Width;
            m_height = in_VolDesc.Height;

            // All slices are assumed to be the same size: total bytes divided by depth. For
            // example, 4 MiB over depth 16 gives 256 KiB per slice, and slice 3 starts at 768 KiB.
            // Depth must be non-zero and in_Slice must be below depth.
            long sliceSize = in_VolumeData.Data.LongLength / in_VolDesc.Depth;
            long ofs = (in_Slice * sliceSize);

            m_data = new byte[sliceSize];
            Array.ConstrainedCopy(in_VolumeData.Data, (int)ofs, m_data, 0, (int) sliceSize);
            FixUpFormatDefinition();
        }

        /// <summary>
        /// Each depth format is remapped to a color format with the same bytes per pixel, so the
        /// converter can read the raw bits. DXT formats are flagged as block-compressed.
        /// </summary>
        private void FixUpFormatDefinition()
        {
            switch (m_format)
            {
            case DX9PayloadLoader.D3DFORMAT.D3DFMT_D16_LOCKABLE:
            case DX9PayloadLoader.D3DFORMAT.D3DFMT_D15S1:
            case DX9PayloadLoader.D3DFORMAT.D3DFMT_D16:
                m_format = DX9PayloadLoader.D3DFORMAT.D3DFMT_L16;
                break;

            case DX9PayloadLoader.D3DFORMAT.D3DFMT_D32F_LOCKABLE:
                m_format = DX9PayloadLoader.D3DFORMAT.D3DFMT_R32F;
                break;

            case DX9PayloadLoader.D3DFORMAT.D3DFMT_D32:
            case DX9PayloadLoader.D3DFORMAT.D3DFMT_D24S8:
            case DX9PayloadLoader.D3DFORMAT.D3DFMT_D24X8:
            case DX9PayloadLoader.D3DFORMAT.D3DFMT_D24X4S4:
            case DX9PayloadLoader.D3DFORMAT.D3DFMT_D24FS8:
            case DX9PayloadLoader.D3DFORMAT.D3DFMT_D32_LOCKABLE:
                m_format = DX9PayloadLoader.D3DFORMAT.D3DFMT_A8R8G8B8;
                break;

            case DX9PayloadLoader.D3DFORMAT.D3DFMT_DXT1:
            case DX9PayloadLoader.D3DFORMAT.D3DFMT_DXT2:
            case DX9PayloadLoader.D3DFORMAT.D3DFMT_DXT3:
            case DX9PayloadLoader.D3DFORMAT.D3DFMT_DXT4:
            case DX9PayloadLoader.D3DFORMAT.D3DFMT_DXT5:
                m_compressedFormat = true;
                break;
            }

            // 4CC formats
            switch ((uint)m_format)
            {
                case 0x31495441: // 'A' 'T' 'I' '1'
                    m_format_name = "ATI1";
                    m_compressedFormat = true;
                    break;

                case 0x32495441: // 'A' 'T' 'I' '2'
                    m_format_name = "ATI2";
                    m_compressedFormat = true;
                    break;

                case 0x34324644: // 'D' 'F' '2' '4'
                    m_format_name = "DF24";
                    break;

                case 0x36314644: // 'D' 'F' '1' '6'
                    m_format_name = "DF16";
                    break;

                case 0x4c4c554e: // NULL
                    m_format_name = "NULL";
                    break;

                case 0x5a544e49: // INTZ
                    m_format_name = "INTZ";
                    break;
            }
        }

        /// <summary>
        /// Returns a string with the name of the native format or closest native support type
        /// </summary>
        /// <returns></returns>
        public override String GetNativeFormatName()
        {
            string d3dfmt = "D3DFMT_";
            string s = m_format_name;
            // For example, "D3DFMT_A8R8G8B8" is shown as "A8R8G8B8". FourCC names pass through
            // unchanged.
            if (s.StartsWith(d3dfmt))
            {
                s = s.Remove(0, d3dfmt.Length);
            }
            return s;
        }

        /// <summary>
        /// Overrides the dimensions of this surface bitmap and restructures the format to 32bpp RGBA
        /// </summary>
        /// <param name="x">Width</param>
        /// <param name="y">Height</param>
        public override void OverrideDimensions(uint x, uint y)
        {
            // m_data is kept as it is. GenerateBitmap recomputes the pitch from the data length
            // over the new height.
            m_format = DX9PayloadLoader.D3DFORMAT.D3DFMT_A8R8G8B8;
            m_width = x;
            m_height = y;
        }

        public override void ConvertToCounterFormat(bool bAutoScale)
        {
            // Auto-scale leaves the format as it is. It only makes GenerateBitmap stretch the
            // values to a 0-255 gray range.
            if (bAutoScale)
            {
                m_depthFormat = true;
                return;
            }

            switch (m_format)
            {
                // The alpha byte is ignored from here on, so these surfaces draw as opaque.
                case DX9PayloadLoader.D3DFORMAT.D3DFMT_A8R8G8B8:
                case DX9PayloadLoader.D3DFORMAT.D3DFMT_A8B8G8R8:
                    m_format = DX9PayloadLoader.D3DFORMAT.D3DFMT_X8R8G8B8;
                    break;
            }
        }

        public override void ConvertAsStencil()
        {
            ConvertToCounterFormat(true);
        }

        /// <summary>
        /// Generates the linear system bitmap from the information stored in this ISurfaceBitmap
        /// </summary>
        /// <returns></returns>
        protected override Bitmap GenerateBitmap(bool bLinearGamma)
        {
            Rectangle rectangle = new Rectangle(0, 0, (int)m_width, (int)m_height);
            Bitmap newBitmap;
            int result = -1;

            if (m_data != null)
            {
                // The pitch is derived from the data size. For example, 3,145,728 bytes over 768
                // rows gives 4096 bytes per row. Height must be non-zero.
                uint sourcePitch = (uint)m_data.Length / m_height;
                PixelFormat pixelFormat;
                if (m_format == DX9PayloadLoader.D3DFORMAT.D3DFMT_A8B8G8R8 || m_format == DX9PayloadLoader.D3DFORMAT.D3DFMT_A8R8G8B8)
                {
                    pixelFormat = PixelFormat.Format32bppArgb;
                }
                else
                {
                    pixelFormat = PixelFormat.Format32bppRgb;
                }

                if (m_compressedFormat)
                {
                    //texture is compressed - 4 bytes per pixel and is 4 times taller,
                    //so we have to correct the X,Y dimensions
                    sourcePitch *= 4;
                    pixelFormat = PixelFormat.Format32bppArgb;
                }

                uint[] depthBuffer = null;
                if (m_depthFormat)
                {
                    // Every 4 bytes are read as one value, except L16 where every 2 bytes are one
                    // value. Trailing bytes beyond a whole value are skipped.
                    int bytesPerValue = (m_format == DX9PayloadLoader.D3DFORMAT.D3DFMT_L16) ? 2 : 4;
                    depthBuffer = new uint[m_data.Length / bytesPerValue];
                    uint min = uint.MaxValue;
                    uint max = 0;

                    // First pass - convert to uint while counting min/max.
                    for (int i = 0; i < depthBuffer.Length; i++)
                    {
                        uint depth = (bytesPerValue == 2) ? BitConverter.ToUInt16(m_data, i * 2) : BitConverter.ToUInt32(m_data, i * 4);
                        depthBuffer[i] = depth;
                        if (depth < min) min = depth;
                        if (depth > max) max = depth;
                    }

                    // When every value is equal the remap would divide by zero, so the raw values
                    // are passed on unchanged.
                    if (min < max)
                    {
                        // Second pass - Linearly remap depth values
                        float scale = 255.0f / (float)(max - min);
                        for (int i = 0; i < depthBuffer.Length; i++)
                        {
                            uint data = depthBuffer[i];
                            // For example, with min 1000 and max 2000, the value 1500 maps to 127,
                            // giving opaque gray 0xFF7F7F7F.
                            uint depth = (uint)(scale * (data - min));
                            depth &= 0xff;
                            data = (0xffu << 24) | (depth << 16) | (depth << 8) | depth;
                            depthBuffer[i] = data;
                        }
                    }

                    // Each value now takes 4 bytes, so the row pitch grows accordingly.
                    sourcePitch = sourcePitch * 4 / (uint)bytesPerValue;
                }

                newBitmap = new Bitmap(rectangle.Width, rectangle.Height, pixelFormat);
                BitmapData newBitmapData = newBitmap.LockBits(rectangle, ImageLockMode.WriteOnly, pixelFormat);
                IntPtr newBitmapBits = newBitmapData.Scan0;

                // The remapped depth is packed as opaque gray, so it is always converted as
                // A8R8G8B8. The pitch was scaled above to match the 4-byte values in depthBuffer.
                if (depthBuffer != null)
                {
                    result = GPADXHLP.ConvertSurfaceToRGB(m_width, m_height, sourcePitch, (int)DX9PayloadLoader.D3DFORMAT.D3DFMT_A8R8G8B8, depthBuffer, ref newBitmapBits);
                }
                else
                {
                    result = GPADXHLP.ConvertSurfaceToRGB(m_width, m_height, sourcePitch, (int)m_format, m_data, ref newBitmapBits);
                }

                newBitmap.UnlockBits(newBitmapData);
            }
            else
            {
                newBitmap = new Bitmap(rectangle.Width, rectangle.Height, PixelFormat.Format32bppRgb);
            }

            // result stays -1 when there is no data. That case and any non-zero converter result
            // draw the placeholder and flag the conversion as failed.
            if (result != 0)
            {
                Graphics gr = Graphics.FromImage(newBitmap);
                gr.DrawImage(Database.Resources.TextureNotLoaded, rectangle);
                gr.Dispose();
                m_conversionFailed = true;
            }

            return newBitmap;
        }

        /// <summary>
        /// ISurfaceBitmap implementation of ExtractRawData
        /// </summary>
        /// <returns>DDS Image data, or zero bytes if none</returns>
        protected override byte[] ExtractRawData()
        {
            if (m_data != null)
            {
                return m_data;
            }

            return new byte[0];
        }

        /// <summary>
        /// SurfaceBitmap implementation of SaveAsNativeFormat
        /// </summary>
        /// <param name="filename"></param>
        public override void SaveAsNativeFormat(string filename)
        {
            // This needs surface data and a non-zero size. For block formats, bpp is set so that
            // bpp * width is the block-row pitch: DXT1 at 256 wide gives 512, DXT2-5 give 1024.
            uint bpp = (uint)m_data.Length / (m_width * m_height);
            if (m_compressedFormat)
            {
                switch (m_format)
                {
                    case DX9PayloadLoader.D3DFORMAT.D3DFMT_DXT1:
                    case (DX9PayloadLoader.D3DFORMAT)0x31495441: // 'A' 'T' 'I' '1'
                        bpp = 2;
                        break;
                    case (DX9PayloadLoader.D3DFORMAT)0x32495441: // 'A' 'T' 'I' '2'
                    case DX9PayloadLoader.D3DFORMAT.D3DFMT_DXT2:
                    case DX9PayloadLoader.D3DFORMAT.D3DFMT_DXT3:
                    case DX9PayloadLoader.D3DFORMAT.D3DFMT_DXT4:
                    case DX9PayloadLoader.D3DFORMAT.D3DFMT_DXT5:
                        bpp = 4;
                        break;
                }
            }
            GPADXHLP.SaveSurfaceToDDS(m_width, m_height, bpp * m_width, (int)m_format, m_data, filename);
        }
    }
}
