/*
 * Base for surfaces shown as System.Drawing bitmaps. It caches a normal bitmap, a linear-gamma
 * bitmap and the raw bytes, and each is built on first read by the abstract method a derived class
 * supplies.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Database.Liaisons
{
    /// <summary>
    /// Contains a Bitmap object and Surface information
    /// </summary>
    public abstract class SurfaceBitmap
    {
        #region Normal Member Variables
        /// <summary>
        /// Protected so that derived classes can report a failed conversion through
        /// ConversionFailed.
        /// </summary>
        protected bool m_conversionFailed = false;
        private Bitmap m_BitmapNormal = null;
        private Bitmap m_BitmapLinear = null;
        private byte[] m_rawData = null;
        #endregion

        #region Standalone Gets
        public Bitmap Bitmap
        {
            get
            {
                // Built with bLinearGamma false on first read, after which the same instance is
                // returned; BitmapLinear keeps its own separate instance.
                if (m_BitmapNormal == null)
                {
                    m_BitmapNormal = GenerateBitmap(false);
                }
                return m_BitmapNormal;
            }
        }

        public Bitmap BitmapLinear
        {
            get
            {
                if (m_BitmapLinear == null)
                {
                    m_BitmapLinear = GenerateBitmap(true);
                }
                return m_BitmapLinear;
            }
        }

        public byte[] RawData
        {
            get
            {
                // An empty array from ExtractRawData counts as cached, so the extraction runs
                // again only if it returns null.
                if( m_rawData == null )
                {
                    m_rawData = ExtractRawData();
                }
                return m_rawData;
            }
        }

        public bool ConversionFailed
        {
            get { return m_conversionFailed; }
        }

        #endregion

        #region Functional Methods
        public abstract void SaveAsNativeFormat(string filename);
        public abstract void OverrideDimensions(uint x, uint y);
        public abstract void ConvertToCounterFormat(bool bAutoScale);
        public abstract void ConvertAsStencil();
        public abstract string GetNativeFormatName();
        protected abstract Bitmap GenerateBitmap(bool bLinearGamma);
        protected abstract byte[] ExtractRawData();
        #endregion
    }
}
