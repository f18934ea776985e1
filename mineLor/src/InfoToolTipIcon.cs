/*
 * Shows an info icon whose balloon tooltip takes its title and text from two properties, with the
 * text setter passing each new value on to the tooltip.
 */
using System.Windows.Forms;

namespace mineLor
{
    public partial class InfoToolTipIcon : UserControl
    {
        #region PROPERTIES

        public string ToolTipTitle
        {
            get
            {
                return toolTipInformation.ToolTipTitle;
            }
            set
            {
                toolTipInformation.ToolTipTitle = value;
            }
        }

        /// <summary>
        /// Keeps the last assigned text so the getter can return it without reading the tooltip.
        /// </summary>
        private string toolTipText = "";
        public string ToolTipText
        {
            get
            {
                return toolTipText;
            }
            set
            {
                toolTipText = value;
                // Attaches the text to the picture box, so the balloon opens when hovering the
                // icon.
                toolTipInformation.SetToolTip(picBoxInformation, toolTipText);
            }
        }

        #endregion

        #region METHODS

        public InfoToolTipIcon()
        {
            // Creates toolTipInformation and picBoxInformation, which both properties use.
            InitializeComponent();
        }

        #endregion
    }
}
