/*
 * Turns one part of a Direct3D 10 texture payload (an array element, a mip level or a depth slice)
 * into a System.Drawing bitmap, a raw byte copy or a DDS file. Each constructor records the
 * descriptor's format and size and works out the byte offset and length of the chosen part inside
 * the shared payload array. ConvertToCounterFormat, ConvertAsStencil and OverrideDimensions change
 * fields that GenerateBitmap reads, so they take effect on the next GenerateBitmap call.
 * GenerateBitmap picks a mip size, then one of three paths (stencil bytes expanded to grey RGBA,
 * floats normalised to 0..1, or raw bytes) and hands the data and the locked bitmap's scan0 to
 * GPADXHLP.ConvertDx10SurfaceToRGB.
 */
using DBCommon;
using Database.Elements;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Database.Liaisons.DX10
{
    class DX10SurfaceBitmap : SurfaceBitmap
    {
        /// <summary>
        /// Descriptor format as loaded; it is never reassigned after construction, so
        /// GetNativeFormatName reports it even after m_format is replaced.
        /// </summary>
        DX10PayloadLoader.DXGI_FORMAT m_format_save;

        /// <summary>
        /// Format the conversions use; ConvertToCounterFormat switches it to R32_FLOAT, and
        /// OverrideDimensions switches it to R8G8B8A8_UNORM unless the counter format is active.
        /// </summary>
        DX10PayloadLoader.DXGI_FORMAT m_format;
        uint m_width, m_height;
        uint m_mipCount;

        /// <summary>
        /// Mip level handed to the converter; a negative value, set by the constructor without an
        /// array index, makes GenerateBitmap pick a level from the data size instead.
        /// </summary>
        int m_mipLevel;
        uint m_slice;
        /// <summary>
        /// The whole payload, shared by all array elements or slices; m_dataOffset and m_dataSize
        /// give the byte range of the part this object shows.
        /// </summary>
        byte[] m_data;
        uint m_dataOffset;
        uint m_dataSize;

        /// <summary>
        /// Set by ConvertToCounterFormat; makes GenerateBitmap rescale stencil bytes or floats to
        /// fill the output range.
        /// </summary>
        bool m_bAutoScale;
        /// <summary>
        /// True once ConvertToCounterFormat has run; OverrideDimensions then keeps the float format
        /// and clears autoscale instead.
        /// </summary>
        bool m_bCounterFormat;
        /// <summary>
        /// Bytes per packed depth-stencil pixel, set by ConvertAsStencil; zero means the stencil
        /// path in GenerateBitmap is not used.
        /// </summary>
        int m_stencilFormatSizeInBytes;
        /// <summary>
        /// Byte position of the stencil value inside each packed pixel.
        /// </summary>
        int m_stencilChannelOffset;

        /// <summary>
        /// Splits the payload evenly over ArraySize elements: 65536 bytes with ArraySize 4 gives
        /// 16384 bytes each, and index 2 starts at byte 32768. Height is fixed at 1, and an
        /// ArraySize of zero throws DivideByZeroException.
        /// </summary>
        public DX10SurfaceBitmap(DX10PayloadLoader.D3D10_TEXTURE1D_DESC in_SurfaceDesc, byte[] in_SurfaceData, uint in_arrayIndex, uint in_MipLevel)
        {
            m_format_save = m_format = in_SurfaceDesc.Format;
            m_width = in_SurfaceDesc.Width;
            m_height = 1;
            m_mipCount = in_SurfaceDesc.MipLevels;
            m_mipLevel = (int)in_MipLevel;
            m_data = in_SurfaceData;
            uint length = (uint)in_SurfaceData.Length;
            m_dataSize = length / in_SurfaceDesc.ArraySize;
            m_dataOffset = m_dataSize * in_arrayIndex;
        }

        /// <summary>
        /// Same even split for a 2D array; the offset depends only on the array index, and the mip
        /// level is passed on for the converter to locate inside that element.
        /// </summary>
        public DX10SurfaceBitmap(DX10PayloadLoader.D3D10_TEXTURE2D_DESC in_SurfaceDesc, byte[] in_SurfaceData, uint in_arrayIndex, uint in_MipLevel)
        {
            m_format_save = m_format = in_SurfaceDesc.Format;
            m_width = in_SurfaceDesc.Width;
            m_height = in_SurfaceDesc.Height;
            m_mipCount = in_SurfaceDesc.MipLevels;
            m_mipLevel = (int)in_MipLevel;
            m_data = in_SurfaceData;
            uint length = (uint)in_SurfaceData.Length;
            m_dataSize = length / in_SurfaceDesc.ArraySize;
            m_dataOffset = m_dataSize * in_arrayIndex;
        }

        /// <summary>
        /// With no array index the range starts at byte 0 and the mip level is -1, so
        /// GenerateBitmap later chooses the level with CalculateMipLevel.
        /// </summary>
        public DX10SurfaceBitmap(DX10PayloadLoader.D3D10_TEXTURE2D_DESC in_SurfaceDesc, byte[] in_SurfaceData)
        {
            m_format_save = m_format = in_SurfaceDesc.Format;
            m_width = in_SurfaceDesc.Width;
            m_height = in_SurfaceDesc.Height;
            m_mipCount = in_SurfaceDesc.MipLevels;
            m_mipLevel = -1;
            m_data = in_SurfaceData;
            m_dataSize = (uint)in_SurfaceData.Length / in_SurfaceDesc.ArraySize;
            m_dataOffset = 0;
        }

        /// <summary>
        /// A volume texture is read as one mip level, and the selected part is a single depth slice
        /// of width times height pixels.
        /// </summary>
        public DX10SurfaceBitmap(DX10PayloadLoader.D3D10_TEXTURE3D_DESC in_SurfaceDesc, byte[] in_SurfaceData, uint in_slice, uint in_MipLevel)
        {
            m_format_save = m_format = in_SurfaceDesc.Format;
            m_width = in_SurfaceDesc.Width;
            m_height = in_SurfaceDesc.Height;
            uint depth = in_SurfaceDesc.Depth;
            m_slice = in_slice;
            m_data = in_SurfaceData;

            m_mipCount = 1;
            m_mipLevel = 0;

            uint slicePixels = 0;
            // With m_mipCount fixed at 1 this adds width*height*depth once; each extent is clamped
            // to at least 1.
            for (int mipLevel = 0; mipLevel < m_mipCount; ++mipLevel)
            {
                uint mipWidth = m_width >> mipLevel;
                if (mipWidth < 1)
                    mipWidth = 1;

                uint mipHeight = m_height >> mipLevel;
                if (mipHeight < 1)
                    mipHeight = 1;

                uint mipDepth = depth >> mipLevel;
                if (mipDepth < 1)
                    mipDepth = 1;

                uint mipPixels = mipWidth * mipHeight * mipDepth;
                slicePixels += mipPixels;
            }

            // Bytes per pixel from the payload size: a 64x64x8 volume of 131072 bytes has 32768
            // pixels, giving 4.
            uint pixelSize = (uint)in_SurfaceData.Length / slicePixels;

            // One slice is then 64*64*4 = 16384 bytes, so slice 3 starts at byte 49152.
            m_dataSize = m_width * m_height * pixelSize;
            m_dataOffset = m_slice * m_dataSize;
        }

        /// <summary>
        /// Strips the enum prefix, so DXGI_FORMAT_BC1_UNORM gives BC1_UNORM; a value with no enum
        /// name prints as a number and is returned unchanged.
        /// </summary>
        public override string GetNativeFormatName()
        {
            string prefix = "DXGI_FORMAT_";

            string format = m_format_save.ToString();
            if (format.StartsWith(prefix))
            {
                format = format.Remove(0, prefix.Length);
            }
            return format;
        }

        /// <summary>
        /// Replaces the size with a single-level x by y image. Unless the counter format is active
        /// the data is then read as R8G8B8A8_UNORM; in counter format the float format is kept but
        /// autoscale is switched off.
        /// </summary>
        public override void OverrideDimensions(uint x, uint y)
        {
            if (m_bCounterFormat == false)
            {
                m_format = DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R8G8B8A8_UNORM;
            }
            else
            {
                m_bAutoScale = false;
            }

            m_width = x;
            m_height = y;
            m_mipCount = 1;
        }

        /// <summary>
        /// Reads the data as 32-bit floats from now on; with bAutoScale set, GenerateBitmap
        /// normalises them between their minimum and maximum.
        /// </summary>
        public override void ConvertToCounterFormat(bool bAutoScale)
        {
            m_format = DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R32_FLOAT;
            m_bAutoScale = bAutoScale;
            m_bCounterFormat = true;
        }

        /// <summary>
        /// Selects the stencil path for the two packed depth-stencil formats: D24_UNORM_S8_UINT is
        /// 4 bytes with the stencil at byte 0, D32_FLOAT_S8X24_UINT is 8 bytes with it at byte 4.
        /// It switches on m_format, so after ConvertToCounterFormat it matches neither.
        /// </summary>
        public override void ConvertAsStencil()
        {
            switch (m_format)
            {
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_D24_UNORM_S8_UINT:
                    {
                        m_stencilFormatSizeInBytes = 4;
                        m_stencilChannelOffset = 0;
                        break;
                    }
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_D32_FLOAT_S8X24_UINT:
                    {
                        m_stencilFormatSizeInBytes = 8;
                        m_stencilChannelOffset = 4;
                        break;
                    }
                // Any other format leaves the stencil size at zero and the bitmap is converted
                // normally.
                default:
                    return;
            }
        }


        /// <summary>
        /// Builds a 32bpp ARGB bitmap of the chosen mip's size and fills it through
        /// GPADXHLP.ConvertDx10SurfaceToRGB. Returns null and sets m_conversionFailed when the
        /// converter reports a nonzero error.
        /// </summary>
        protected override Bitmap GenerateBitmap(bool bLinearGamma)
        {
            uint mipCount = m_mipCount;
            int mipLevel = m_mipLevel;
            uint width = m_width;
            uint height = m_height;
            // For a negative mip level the payload is converted as a single level of the size
            // CalculateMipLevel picks, with mip count 1 and level 0.
            if (m_mipLevel < 0)
            {
                mipLevel = CalculateMipLevel();
                mipCount = 1;
            }

            // Mip extent is the size halved per level and clamped to 1, so a width of 100 gives 12
            // at level 3 and 1 at level 7.
            int mipDimension = (int)m_width >> mipLevel;
            if (mipDimension < 1)
            {
                mipDimension = 1;
            }

            int mipDimension2 = (int)m_height >> mipLevel;
            if (mipDimension2 < 1)
            {
                mipDimension2 = 1;
            }

            if (m_mipLevel < 0)
            {
                width = (uint)mipDimension;
                height = (uint)mipDimension2;
                mipLevel = 0;
            }

            // Output is linear RGBA8 unless gamma is not linear and the source is one of the
            // listed sRGB formats, which get sRGB output.
            DX10PayloadLoader.DXGI_FORMAT outputFormat = DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R8G8B8A8_UNORM;
            if (bLinearGamma == false)
            {
                switch (m_format)
                {
                    case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R8G8B8A8_UNORM_SRGB:
                    case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_BC1_UNORM_SRGB:
                    case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_BC2_UNORM_SRGB:
                    case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_BC3_UNORM_SRGB:
                    case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_B8G8R8A8_UNORM_SRGB:
                    case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_B8G8R8X8_UNORM_SRGB:
                    case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_BC7_UNORM_SRGB:
                        outputFormat = DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R8G8B8A8_UNORM_SRGB;
                        break;
                }
            }

            System.Drawing.Imaging.PixelFormat outputPixelFormat = System.Drawing.Imaging.PixelFormat.Format32bppArgb;

            // The bitmap has the mip size; its locked buffer at scan0 is what the converter
            // receives.
            Rectangle rect = new Rectangle(0, 0, mipDimension, mipDimension2);
            Bitmap b = new Bitmap(rect.Width, rect.Height, outputPixelFormat);
            System.Drawing.Imaging.BitmapData bitmapData = b.LockBits(rect, System.Drawing.Imaging.ImageLockMode.WriteOnly, b.PixelFormat);
            IntPtr scan0 = bitmapData.Scan0;
            int error = 0;

            if (m_stencilFormatSizeInBytes != 0)
            {
                // Stencil conversion
                int pixelCount = m_data.Length / m_stencilFormatSizeInBytes;
                // pixelCount spans the whole payload, not just the selected range, so the minimum
                // and maximum are taken over every element.
                byte[] stencilData = new byte[pixelCount];
                byte[] outputData = new byte[pixelCount * 4];
                byte minValue = 255;
                byte maxValue = (byte)0;
                for (int execLoop = 0; execLoop < pixelCount; ++execLoop)
                {
                    byte stencil = m_data[execLoop * m_stencilFormatSizeInBytes + m_stencilChannelOffset];
                    stencilData[execLoop] = stencil;
                    if (minValue > stencil)
                    {
                        minValue = stencil;
                    }
                    if (maxValue < stencil)
                    {
                        maxValue = stencil;
                    }
                }

                // Stretches the stencil range to 0..255: with minimum 2 and maximum 10 the factor
                // is 255.5/8 = 31.9375, so 10 becomes 255 and 2 becomes 0. An all-zero stencil is
                // left as is.
                if (m_bAutoScale && maxValue > 0)
                {
                    float scaleFactor = 255.5f / (float)(maxValue - minValue);
                    for (int execLoop = 0; execLoop < pixelCount; ++execLoop)
                    {
                        stencilData[execLoop] = (byte)((float)(stencilData[execLoop] - minValue) * scaleFactor);
                    }
                }

                for (int execLoop = 0; execLoop < pixelCount; ++execLoop)
                {
                    byte stencil = stencilData[execLoop];
                    // Grey pixel: the stencil value in the three colour bytes and alpha fixed at
                    // 255.
                    outputData[execLoop * 4 + 0] = stencil;
                    outputData[execLoop * 4 + 1] = stencil;
                    outputData[execLoop * 4 + 2] = stencil;
                    outputData[execLoop * 4 + 3] = 255;
                }

                // The grey data goes in as R8G8B8A8_UNORM, so the byte offset is rescaled from
                // packed pixels to 4-byte pixels: 4096 bytes of D24S8 is 1024 pixels, offset 4096,
                // while 4096 bytes of D32S8X24 is 512 pixels, offset 2048.
                error = GPADXHLP.ConvertDx10SurfaceToRGB(
                                                width,
                                                height,
                                                (uint)mipCount,
                                                (uint)DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R8G8B8A8_UNORM,
                                                (uint)outputFormat,
                                                outputData,
                                                m_dataOffset / (uint)m_stencilFormatSizeInBytes * 4,
                                                (uint)mipLevel,
                                                ref scan0);
            }
            else if (m_bAutoScale)
            {
                // Perform conversion to float.
                int pixelCount = m_data.Length / sizeof(float);
                // The whole payload is read as 32-bit floats in machine byte order; bytes past the
                // last whole float are ignored.
                float[] floatData = new float[pixelCount];
                float minValue = float.MaxValue;
                // Because maxValue starts at 0, data with no positive value keeps it at 0 and
                // skips the normalisation below.
                float maxValue = 0.0f;
                for (int execLoop = 0; execLoop < pixelCount; ++execLoop)
                {
                    float f = BitConverter.ToSingle(m_data, execLoop * sizeof(float));
                    floatData[execLoop] = f;
                    if (f < minValue)
                    {
                        minValue = f;
                    }
                    if (f > maxValue)
                    {
                        maxValue = f;
                    }
                }

                if (maxValue != 0.0f)
                {
                    float range = maxValue - minValue;
                    float range_inv = 1.0f / range;
                    for (int execLoop = 0; execLoop < pixelCount; ++execLoop)
                    {
                        // Maps the range to 0..1: values 2, 4 and 6 become 0, 0.5 and 1.
                        floatData[execLoop] = (floatData[execLoop] - minValue) * range_inv;
                    }
                }

                error = GPADXHLP.ConvertDx10SurfaceToRGB(
                                                width,
                                                height,
                                                (uint)mipCount,
                                                (uint)m_format,
                                                (uint)outputFormat,
                                                floatData,
                                                m_dataOffset,
                                                (uint)mipLevel,
                                                ref scan0);
            }
            else
            {
                // Without stencil or autoscale the payload bytes go to the converter unchanged in
                // the current format.
                error = GPADXHLP.ConvertDx10SurfaceToRGB(
                                                width,
                                                height,
                                                (uint)mipCount,
                                                (uint)m_format,
                                                (uint)outputFormat,
                                                m_data,
                                                m_dataOffset,
                                                (uint)mipLevel,
                                                ref scan0);
            }

            // The bits are unlocked before the error check so a failed bitmap can be disposed.
            b.UnlockBits(bitmapData);

            if (error != 0)
            {
                b.Dispose();
                m_conversionFailed = true;

                return null;
            }

            return b;
        } // GenerateBitmap

        /// <summary>
        /// Copies only the selected range, m_dataSize bytes from m_dataOffset, into a new array.
        /// </summary>
        protected override byte[] ExtractRawData()
        {
            byte[] bits = new byte[m_dataSize];
            System.Array.Copy(m_data, m_dataOffset, bits, 0, m_dataSize);
            return bits;
        }

        /// <summary>
        /// Writes with the current width, height and format, so after OverrideDimensions or
        /// ConvertToCounterFormat the file uses those values; the whole payload is passed with the
        /// start offset.
        /// </summary>
        public override void SaveAsNativeFormat(string filename)
        {
            GPADXHLP.SaveDx10SurfaceToDDS(
                                            m_width,
                                            m_height,
                                            (uint)m_format,
                                            m_data,
                                            m_dataOffset,
                                            filename
                                            );
        }

        /// <summary>
        /// Picks the first mip level whose pixel count fits in m_dataSize, dividing the data's bit
        /// count by the per-format value in pixelsPerByte.
        /// </summary>
        int CalculateMipLevel()
        {
            int pixelsPerByte;
            switch (m_format)
            {
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R32G32B32A32_TYPELESS:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R32G32B32A32_FLOAT:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R32G32B32A32_UINT:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R32G32B32A32_SINT:
                    pixelsPerByte = 128;
                    break;
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R32G32B32_TYPELESS:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R32G32B32_FLOAT:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R32G32B32_UINT:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R32G32B32_SINT:
                    pixelsPerByte = 96;
                    break;
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16G16B16A16_TYPELESS:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16G16B16A16_FLOAT:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16G16B16A16_UNORM:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16G16B16A16_UINT:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16G16B16A16_SNORM:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16G16B16A16_SINT:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R32G32_TYPELESS:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R32G32_FLOAT:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R32G32_UINT:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R32G32_SINT:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R32G8X24_TYPELESS:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_D32_FLOAT_S8X24_UINT:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R32_FLOAT_X8X24_TYPELESS:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_X32_TYPELESS_G8X24_UINT:
                    pixelsPerByte = 64;
                    break;
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R10G10B10A2_TYPELESS:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R10G10B10A2_UNORM:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R10G10B10A2_UINT:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R11G11B10_FLOAT:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R8G8B8A8_TYPELESS:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R8G8B8A8_UNORM:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R8G8B8A8_UNORM_SRGB:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R8G8B8A8_UINT:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R8G8B8A8_SNORM:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R8G8B8A8_SINT:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16G16_TYPELESS:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16G16_FLOAT:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16G16_UNORM:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16G16_UINT:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16G16_SNORM:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16G16_SINT:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R32_TYPELESS:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_D32_FLOAT:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R32_FLOAT:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R32_UINT:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R32_SINT:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R24G8_TYPELESS:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_D24_UNORM_S8_UINT:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R24_UNORM_X8_TYPELESS:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_X24_TYPELESS_G8_UINT:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R9G9B9E5_SHAREDEXP:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R8G8_B8G8_UNORM:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_G8R8_G8B8_UNORM:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_B8G8R8A8_UNORM:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_B8G8R8X8_UNORM:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R10G10B10_XR_BIAS_A2_UNORM:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_B8G8R8A8_TYPELESS:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_B8G8R8A8_UNORM_SRGB:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_B8G8R8X8_TYPELESS:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_B8G8R8X8_UNORM_SRGB:
                    pixelsPerByte = 32;
                    break;
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R8G8_TYPELESS:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R8G8_UNORM:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R8G8_UINT:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R8G8_SNORM:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R8G8_SINT:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16_TYPELESS:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16_FLOAT:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_D16_UNORM:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16_UNORM:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16_UINT:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16_SNORM:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16_SINT:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_B5G6R5_UNORM:
                case DX10PayloadLoader.DXGI_FORMAT.DXGI_FORMAT_B5G5R5A1_UNORM:
                    pixelsPerByte = 16;
                    break;
                // Formats not listed, including the block-compressed ones, give level 0.
                default:
                    return 0;
            }

            // Example: an R8G8B8A8_UNORM range of 4096 bytes is 32768 bits / 32 = 1024 pixels; for
            // 128x128, level 0 has 16384 pixels, level 1 has 4096 and level 2 has 1024, so level 2
            // is returned.
            int recFormatPixelCount = (int)(m_dataSize * 8) / pixelsPerByte;

            for (int loop = 0; loop < m_mipCount; ++loop)
            {
                int tempWidth = (int)m_width >> loop;
                if (tempWidth < 1)
                {
                    tempWidth = 1;
                }

                int tempHeight = (int)m_height >> loop;
                if (tempHeight < 1)
                {
                    tempHeight = 1;
                }

                if ((tempWidth * tempHeight) <= recFormatPixelCount)
                {
                    return loop;
                }
            }

            // If no level is small enough, the last level is returned.
            return (int)m_mipCount - 1;
        } // CalculateMipLevel
    } // DX10SurfaceBitmap 

} // Database.Liaisons.DX10
