/*
 * Wraps one OpenGL texture's captured bytes as a SurfaceBitmap and turns them into a
 * System.Drawing bitmap when first asked. The constructor takes width, height, format and type
 * from a GLResource texture entry and keeps the caller's byte array. GenerateBitmap, reached
 * through the base class's cached Bitmap properties, picks a 32-bit pixel format from the GL
 * format and passes the bytes to one of two native converters, which write straight into the
 * locked bitmap memory. When the data is missing, the format is unsupported or the rows are too
 * short, it draws a text notice instead. GetNativeFormatName builds a short label from the same
 * format and type values.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;
using static Database.FrameDB;
using GPUPerfAPIGL;

namespace Database.Liaisons.OpenGL
{
    internal class GLSurface : SurfaceBitmap
    {
        #region DllImports
        /// <summary>
        /// Converts uncompressed GL pixel data into the memory that ptr points at, using the width,
        /// height, pitch, GL format and GL type; GenerateBitmap passes the upside-down flag as 1 or
        /// 0.
        /// </summary>
        [DllImport("FrameDataManagedWrappers.dll", EntryPoint = "GLFF_TexImage2Bmp", CallingConvention = CallingConvention.Cdecl)]
        public static extern int TexImage2Bmp(uint in_width, uint in_height, uint in_pitch, uint in_format, uint in_type, uint in_upsideDown, [MarshalAs(UnmanagedType.LPArray)] System.Byte[] in_data, ref IntPtr ptr);

        /// <summary>
        /// Called only on the S3TC path of GenerateBitmap, which passes a four-character format
        /// code in place of the GL enum.
        /// </summary>
        [DllImport("gpadxhlp.dll", EntryPoint = "ConvertSurfaceToRGB", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ConvertSurfaceToRGB(uint in_width, uint in_height, uint in_pitch, int in_format, [MarshalAs(UnmanagedType.LPArray)] System.Byte[] in_data, ref IntPtr ptr);
        #endregion

        #region Constructors
        /// <summary>
        /// Stores a reference to the caller's imageData array, so later changes to that array show
        /// up in the bitmap if it has not been generated yet.
        /// </summary>
        public GLSurface(GLResource resource, byte[] imageData, uint index, bool bUpsideDownImage)
        {
            m_width = resource.m_GLTextureResource[index].TextureWidth;
            m_height = resource.m_GLTextureResource[index].TextureHeight;
            m_format = resource.m_GLTextureResource[index].TextureFormat;
            m_type = resource.m_GLTextureResource[index].TextureType;
            m_data = imageData;
            m_bUpsideDownImage = bUpsideDownImage;
        }
        #endregion

        #region Regular Methods

        public override void SaveAsNativeFormat(string filename)
        {
            return;
        }

        public override void OverrideDimensions(uint x, uint y)
        {
        }

        public override void ConvertToCounterFormat(bool bAutoScale)
        {
        }

        public override void ConvertAsStencil()
        {
        }

        /// <summary>
        /// Returns the stored array itself; null becomes an empty array, which the base class then
        /// caches like any other result.
        /// </summary>
        protected override byte[] ExtractRawData()
        {
            if (m_data != null)
                return m_data;
            else
                return new byte[0];
        }

        /// <summary>
        /// Gives the least bytes one pixel must take, from the GL type and format. Packed 16-bit
        /// types return 2 whatever the format; otherwise the component count is scaled by type, so
        /// RGB with FLOAT gives 3 * 4 = 12 and LUMINANCE_ALPHA with HALF_FLOAT_OES gives 2 * 2 = 4.
        /// </summary>
        private uint MinBytesPerPixel()
        {
            switch ((GL_ENUMS)m_type)
            {
                case GL_ENUMS.GPAGL_UNSIGNED_SHORT_4_4_4_4:
                case GL_ENUMS.GPAGL_UNSIGNED_SHORT_5_5_5_1:
                case GL_ENUMS.GPAGL_UNSIGNED_SHORT_5_6_5:
                    return 2;
            }
            uint components;
            switch ((GL_ENUMS)m_format)
            {
                case GL_ENUMS.GPAGL_RGBA:
                case GL_ENUMS.GPAGL_BGRA:
                    components = 4;
                    break;
                case GL_ENUMS.GPAGL_RGB:
                    components = 3;
                    break;
                case GL_ENUMS.GPAGL_LUMINANCE_ALPHA:
                    components = 2;
                    break;
                // ALPHA, LUMINANCE and any other format not listed count as one component.
                default:
                    components = 1;
                    break;
            }
            switch ((GL_ENUMS)m_type)
            {
                case GL_ENUMS.GPAGL_FLOAT:
                    return components * 4;
                case GL_ENUMS.GPAGL_HALF_FLOAT_OES:
                    return components * 2;
                default:
                    return components;
            }
        }

        /// <summary>
        /// bLinearGamma plays no part here, so Bitmap and BitmapLinear get the same pixels, each in
        /// its own instance.
        /// </summary>
        protected override Bitmap GenerateBitmap(bool bLinearGamma)
        {
            //Prepare the Bitmap buffer:
            System.Drawing.Bitmap bitmap = null;
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, m_width, m_height);
            System.Drawing.Imaging.PixelFormat pixFmt = System.Drawing.Imaging.PixelFormat.Format32bppRgb;
            bool bValid = true;
            bool bDXT = false;

            // Only the formats listed here are converted; any other format leaves bValid false and
            // leads to the notice below. Every compressed case also sets m_compressedFormat, which
            // GetNativeFormatName reads later.
            switch((GL_ENUMS) m_format)
            {
                case GL_ENUMS.GPAGL_RGBA:
                case GL_ENUMS.GPAGL_LUMINANCE_ALPHA:
                case GL_ENUMS.GPAGL_BGRA:
                    pixFmt = System.Drawing.Imaging.PixelFormat.Format32bppArgb;
                    break;
                case GL_ENUMS.GPAGL_ALPHA:
                case GL_ENUMS.GPAGL_RGB:
                case GL_ENUMS.GPAGL_LUMINANCE:
                    pixFmt = System.Drawing.Imaging.PixelFormat.Format32bppRgb;
                    break;
                case GL_ENUMS.GPAGL_PVRTC_4BPPV1_IMG:
                case GL_ENUMS.GPAGL_PVRTC_2BPPV1_IMG:
                    m_compressedFormat = true;
                    pixFmt = System.Drawing.Imaging.PixelFormat.Format32bppRgb;
                    break;
                case GL_ENUMS.GPAGL_PVRTC_4BPPA8V1_IMG:
                case GL_ENUMS.GPAGL_PVRTC_2BPPA8V1_IMG:
                case GL_ENUMS.GPAGL_ETC1_RGB8_OES:
                    m_compressedFormat = true;
                    pixFmt = System.Drawing.Imaging.PixelFormat.Format32bppArgb;
                    break;
                case GL_ENUMS.GPAGL_COMPRESSED_RGB_S3TC_DXT1_EXT:
                    m_compressedFormat = true;
                    bDXT = true;
                    pixFmt = System.Drawing.Imaging.PixelFormat.Format32bppRgb;
                    break;
                case GL_ENUMS.GPAGL_COMPRESSED_RGBA_S3TC_DXT1_EXT:
                case GL_ENUMS.GPAGL_COMPRESSED_RGBA_S3TC_DXT3_EXT:
                case GL_ENUMS.GPAGL_COMPRESSED_RGBA_S3TC_DXT5_EXT:
                    m_compressedFormat = true;
                    bDXT = true;
                    pixFmt = System.Drawing.Imaging.PixelFormat.Format32bppArgb;
                    break;
                default:
                    bValid = false;
                    break;
            }

            // The bitmap is created before the validity check, so the notice bitmaps have the
            // texture's own size too.
            bitmap = new Bitmap(rect.Width, rect.Height, pixFmt);

            // Missing data is checked before format validity in the message choice below, so an
            // unsupported format with no data still shows the format message.
            if (m_data == null || !bValid)
            {
                System.Drawing.Graphics gf = System.Drawing.Graphics.FromImage(bitmap);
                gf.FillRectangle(System.Drawing.Brushes.Pink, rect);

                System.Drawing.Brush br = new SolidBrush(Color.DarkBlue);
                if (bValid)
                {
                    gf.DrawString("surface has no data!  rendering aborted", System.Windows.Forms.Control.DefaultFont, br, 10, 10);
                }
                else
                {
                    gf.DrawString("unsupported texture format!  rendering aborted", System.Windows.Forms.Control.DefaultFont, br, 10, 10);
                }
            }
            else
            {
                //It's a hacky way to get that pitch:
                uint pitch = (uint)m_data.Length / (uint)m_height;

                // Compressed data needs fewer bytes per row than the width, so the size check
                // applies only to uncompressed formats. For example, 8192 bytes at 64x32 RGBA gives a
                // pitch of 256, which is at least 64 pixels of 4 bytes and passes.
                if (m_compressedFormat || pitch >= (uint)m_width * MinBytesPerPixel())
                {

                    // The native converters write through Scan0, so the bits must stay locked
                    // until they return; the UnlockBits call after the branch commits the pixels.
                    BitmapData transfer = bitmap.LockBits(rect, ImageLockMode.WriteOnly, pixFmt);
                    System.IntPtr buffer = transfer.Scan0;

                    GL_ENUMS format = (GL_ENUMS)m_format;

                    if (bDXT)
                    {
                        MrsCutie.DebugSpew(DebugCategory.SURFACE, "Compressed Texture format hit: {0} ({1}x{2})", format.ToString(), m_width, m_height);
                        //format specifier for DXT
                        uint adxFormat = m_format;

                        // S3TC replaces the pitch derived from the data length with one based on
                        // width. For a width of 64, DXT1 gives a pitch of 128 and DXT3 or DXT5
                        // gives 256.
                        switch (format)
                        {
                            case GL_ENUMS.GPAGL_COMPRESSED_RGB_S3TC_DXT1_EXT:
                            case GL_ENUMS.GPAGL_COMPRESSED_RGBA_S3TC_DXT1_EXT:
                                pitch = (uint)(m_width * 2);
                                adxFormat = 0x31545844; // 'DXT1'
                                break;
                            case GL_ENUMS.GPAGL_COMPRESSED_RGBA_S3TC_DXT3_EXT:
                                pitch = (uint)(m_width * 4);
                                adxFormat = 0x33545844; // 'DXT3'
                                break;
                            case GL_ENUMS.GPAGL_COMPRESSED_RGBA_S3TC_DXT5_EXT:
                                pitch = (uint)(m_width * 4);
                                adxFormat = 0x35545844; // 'DXT5'
                                break;
                        }

                        // The upside-down flag is not passed on this path, so S3TC images are
                        // never flipped here.
                        ConvertSurfaceToRGB((uint)m_width, (uint)m_height, pitch, (int)adxFormat, m_data, ref buffer);
                    }
                    else
                    {
                        MrsCutie.DebugSpew(DebugCategory.SURFACE, "GL Library conversion surface format hit: {0} ({1}x{2})", format.ToString(), m_width, m_height);
                        // Non-S3TC formats, PVRTC and ETC1 included, all go through this converter
                        // with the pitch derived from the data length.
                        TexImage2Bmp((uint)m_width, (uint)m_height, pitch, m_format, m_type, (uint)(m_bUpsideDownImage ? 1 : 0), m_data, ref buffer);
                    }
                    //Finish this by unlocking the data:
                    bitmap.UnlockBits(transfer);
                }
                else
                {
                    // The data holds fewer bytes per row than the width needs, so conversion is skipped
                    // and a notice is drawn instead.
                    System.Drawing.Graphics gf = System.Drawing.Graphics.FromImage(bitmap);
                    // This notice uses different colours from the pink one above, so a too-small
                    // buffer can be told apart from missing data or an unsupported format.
                    gf.FillRectangle(System.Drawing.Brushes.DarkBlue, rect);

                    System.Drawing.Brush br = new SolidBrush(Color.NavajoWhite);
                    gf.DrawString("returned data too small!  rendering aborted", System.Windows.Forms.Control.DefaultFont, br, 10, 10);
                }
            }
            return bitmap;
        }

        /// <summary>
        /// m_compressedFormat is set only inside GenerateBitmap, so the short compressed names come
        /// back only after Bitmap or BitmapLinear has been read; before that a compressed texture
        /// goes down the format:type path.
        /// </summary>
        public override string GetNativeFormatName()
        {
            const string GlPrefix = "GPAGL_";

            string formatName;
            string typeName;

            if ( m_compressedFormat )
            {
                GL_ENUMS glFormat = (GL_ENUMS)m_format;
                switch (glFormat)
                {
                    case GL_ENUMS.GPAGL_PVRTC_4BPPV1_IMG :
                        return "PVRTC4";
                    case GL_ENUMS.GPAGL_PVRTC_2BPPV1_IMG :
                        return "PVRTC2";
                    case GL_ENUMS.GPAGL_PVRTC_4BPPA8V1_IMG :
                        return "PVRTC4A";
                    case GL_ENUMS.GPAGL_PVRTC_2BPPA8V1_IMG :
                        return "PVRTC2A";
                    case GL_ENUMS.GPAGL_ETC1_RGB8_OES:
                        return "ETC1";
                    case GL_ENUMS.GPAGL_COMPRESSED_RGB_S3TC_DXT1_EXT:
                    case GL_ENUMS.GPAGL_COMPRESSED_RGBA_S3TC_DXT1_EXT:
                        return "DXT1";
                    case GL_ENUMS.GPAGL_COMPRESSED_RGBA_S3TC_DXT3_EXT:
                        return "DXT3";
                    case GL_ENUMS.GPAGL_COMPRESSED_RGBA_S3TC_DXT5_EXT:
                        return "DXT5";
                    default :
                        // A compressed format with no short name falls back to the full enum name,
                        // with the prefix left in place.
                        return glFormat.ToString();
                }
            }

            // Enum names lose their GPAGL_ prefix, so RGBA with UNSIGNED_BYTE gives "RGBA:U8". A
            // value that is not a defined member prints as its number and has no prefix to strip.
            formatName = ((GL_ENUMS)m_format).ToString();
            if ( formatName.StartsWith(GlPrefix))
            {
                formatName = formatName.Remove(0, GlPrefix.Length);
            }

            GL_ENUMS type = (GL_ENUMS)m_type;
            switch (type)
            {
                case GL_ENUMS.GPAGL_UNSIGNED_SHORT_4_4_4_4:
                    typeName = "U16:4444";
                    break;
                case GL_ENUMS.GPAGL_UNSIGNED_SHORT_5_5_5_1:
                    typeName = "U16:5551";
                    break;
                case GL_ENUMS.GPAGL_UNSIGNED_SHORT_5_6_5:
                    typeName = "U16:565";
                    break;
                case GL_ENUMS.GPAGL_UNSIGNED_INT :
                    typeName = "U16";
                    break;
                case GL_ENUMS.GPAGL_INT:
                    typeName = "I16";
                    break;
                case GL_ENUMS.GPAGL_BYTE :
                    typeName = "I8";
                    break;
                case GL_ENUMS.GPAGL_UNSIGNED_BYTE :
                    typeName = "U8";
                    break;
                // Types without a short label use their enum name, stripped of the prefix in the
                // same way as the format.
                default :
                    typeName = type.ToString();
                    if ( typeName.StartsWith(GlPrefix))
                    {
                        typeName = typeName.Remove(0, GlPrefix.Length);
                    }
                    break;
            }

            return formatName + ":" + typeName.ToString();
        }
        #endregion

        #region Private Members

        //The information that we get:
        private int m_width;
        private int m_height;
        /// <summary>
        /// Raw GL enum values, cast to GL_ENUMS wherever they are read.
        /// </summary>
        private uint m_format;
        private uint m_type;
        private byte[] m_data;
        /// <summary>
        /// Set to true by GenerateBitmap for the PVRTC, ETC1 and S3TC formats; it lets the row-size
        /// check pass and picks the compressed branch of GetNativeFormatName.
        /// </summary>
        bool m_compressedFormat = false;
        bool m_bUpsideDownImage = false;
        #endregion
    }
}
