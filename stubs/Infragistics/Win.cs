// Stand-in for the third-party UI library's Infragistics.Win core (Appearance, enums, UI elements,
// Utilities) and IGControls.IGMenuItem, written from the callers in PlatformAnalyzer and PaCore.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum UIElementBorderStyle { Default, None, Solid, Inset, Raised, InsetSoft, RaisedSoft, Etched, Dashed, Dotted, Rounded1, Rounded4 }
    public enum UIElementButtonStyle { Default, Flat, Button, Button3D, Borderless, PopupBorderless, ButtonSoft }
    public enum GradientStyle { Default, None, Vertical, Horizontal, BackwardDiagonal, ForwardDiagonal, Elliptical, Rectangular, Circular }
    public enum Alpha { Default, Opaque, Transparent, UseAlphaLevel }

    /// <summary>Visual settings; the stand-in controls apply them to their WinForms look.</summary>
    public class Appearance
    {
        public Color BackColor { get; set; } = Color.Empty;
        public Color BackColor2 { get; set; } = Color.Empty;
        public Color ForeColor { get; set; } = Color.Empty;
        public GradientStyle BackGradientStyle { get; set; }
        public Alpha BackColorAlpha { get; set; }
        public string TextHAlignAsString { get; set; } = "Default";

        internal void ApplyTo(Control c)
        {
            if (BackColorAlpha == Alpha.Transparent)
                c.BackColor = Color.Transparent;
            else if (!BackColor.IsEmpty)
                c.BackColor = BackColor;
            if (!ForeColor.IsEmpty)
                c.ForeColor = ForeColor;
            Label label = c as Label;
            if (label != null)
            {
                switch (TextHAlignAsString)
                {
                    case "Right": label.TextAlign = ContentAlignment.MiddleRight; break;
                    case "Center": label.TextAlign = ContentAlignment.MiddleCenter; break;
                    case "Left": label.TextAlign = ContentAlignment.MiddleLeft; break;
                }
            }
        }

        internal void PaintBackground(Graphics g, Rectangle r)
        {
            if (r.Width <= 0 || r.Height <= 0 || BackColor.IsEmpty || BackColorAlpha == Alpha.Transparent)
                return;
            // Only these two gradients are drawn: any other GradientStyle, such as Elliptical or
            // ForwardDiagonal, fills with solid BackColor here, and UseAlphaLevel is ignored,
            // while the library draws each style and applies the alpha level.
            if (BackGradientStyle == GradientStyle.Horizontal || BackGradientStyle == GradientStyle.Vertical)
            {
                Color c2 = BackColor2.IsEmpty ? BackColor : BackColor2;
                float angle = BackGradientStyle == GradientStyle.Horizontal ? 0f : 90f;
                using (var brush = new System.Drawing.Drawing2D.LinearGradientBrush(r, BackColor, c2, angle))
                    g.FillRectangle(brush, r);
            }
            else
            {
                using (var brush = new SolidBrush(BackColor))
                    g.FillRectangle(brush, r);
            }
        }
    }

    public enum DragWindowStyle { Standard, LayeredWindow, LayeredWindowWithIndicators, OutlineWithIndicators }

    /// <summary>An element under the mouse; the dock manager's panes are reported as PaneUIElement.</summary>
    public class UIElement
    {
        private readonly List<UIElement> m_Children = new List<UIElement>();
        public List<UIElement> ChildElements { get { return m_Children; } }
    }

    public class UIElementEventArgs : EventArgs
    {
        public UIElementEventArgs(UIElement element) { Element = element; }
        public UIElement Element { get; private set; }
    }

    public delegate void UIElementEventHandler(object sender, UIElementEventArgs e);

    public static class Utilities
    {
        /// <summary>Focuses the control without letting its scrolling container jump to it.</summary>
        public static void FocusControlWithoutScrollingIntoView(Control control)
        {
            ScrollableControl scroller = control.Parent as ScrollableControl;
            Point pos = scroller != null ? scroller.AutoScrollPosition : Point.Empty;
            control.Focus();
            if (scroller != null && scroller.AutoScrollPosition != pos)
                scroller.AutoScrollPosition = new Point(-pos.X, -pos.Y);
        }
    }
}

namespace Infragistics.Win.UltraWinTabs
{
    public enum TextOrientation { Default, Horizontal, Vertical, Horizontal180 }
    public enum TabCloseButtonAlignment { Default, AfterContent, BeforeContent }
    public enum TabCloseButtonVisibility { Default, Always, Never, WhenSelected, WhenSelectedOrHotTracked }
}

namespace Infragistics.Win.IGControls
{
    /// <summary>A context menu item of the library's menus.</summary>
    public class IGMenuItem : MenuItem
    {
        public IGMenuItem(string text) : base(text) { }
    }
}
