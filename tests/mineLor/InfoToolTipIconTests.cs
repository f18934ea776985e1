/*
 * Checks that setting an InfoToolTipIcon's text registers that text as the tooltip of its first
 * child, a PictureBox showing a 13 × 13 image.
 */
using System.Windows.Forms;
using mineLor;
using Xunit;

namespace Tests.mineLorTests
{
    public class InfoToolTipIconTests
    {
        [Fact]
        public void TextIsRegisteredWithTheToolTipOfItsPicture()
        {
            using (var icon = new InfoToolTipIcon())
            {
                icon.ToolTipText = "GPU busy";
                var picture = (PictureBox)icon.Controls[0];
                // The ToolTip field is non-public, so the test reads it by reflection.
                var tip = (ToolTip)typeof(InfoToolTipIcon).GetField("toolTipInformation", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(icon);
                Assert.Equal("GPU busy", tip.GetToolTip(picture));
                Assert.Equal(new System.Drawing.Size(13, 13), picture.Image.Size);
            }
        }
    }
}
