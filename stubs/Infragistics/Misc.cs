// Stand-in for the third-party UI library's Infragistics.Win.Misc controls (UltraPanel, UltraSplitter,
// UltraLabel, UltraButton) and UltraWinProgressBar, on plain WinForms controls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>Scroll position of an UltraPanel's client area.</summary>
    public class ScrollProperties
    {
        private readonly ScrollableControl m_Owner;
        internal ScrollProperties(ScrollableControl owner) { m_Owner = owner; }

        public int Value
        {
            get { return m_Owner.VerticalScroll.Value; }
            set
            {
                int v = Math.Max(Minimum, Math.Min(Maximum, value));
                m_Owner.AutoScrollPosition = new Point(-m_Owner.AutoScrollPosition.X, v);
            }
        }
        public int Minimum { get { return m_Owner.VerticalScroll.Minimum; } }
        public int Maximum { get { return m_Owner.VerticalScroll.Maximum; } }
        public int SmallChange { get { return m_Owner.VerticalScroll.SmallChange; } }
        public int LargeChange { get { return m_Owner.VerticalScroll.LargeChange; } }
    }

    /// <summary>The area of an UltraPanel that holds its child controls.</summary>
    public class UltraPanelClientArea : Panel
    {
        internal UltraPanel Owner;
        public UltraPanelClientArea() { DoubleBuffered = true; }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (Owner != null && Owner.Appearance != null)
                Owner.Appearance.PaintBackground(e.Graphics, ClientRectangle);
        }
    }

    /// <summary>A panel whose children live in ClientArea.</summary>
    public class UltraPanel : Panel
    {
        private readonly UltraPanelClientArea m_ClientArea = new UltraPanelClientArea();
        private Appearance m_Appearance;
        private UIElementBorderStyle m_BorderStyle;

        public UltraPanel()
        {
            m_ClientArea.Owner = this;
            m_ClientArea.Dock = DockStyle.Fill;
            m_ClientArea.Margin = Padding.Empty;
            m_ClientArea.Bounds = DisplayRectangle;
            base.Controls.Add(m_ClientArea);
        }

        /// <summary>
        /// The client area follows the panel's size at once, also while the panel's layout is
        /// suspended, so controls anchored in it are placed against its real size.
        /// </summary>
        protected override void OnClientSizeChanged(EventArgs e)
        {
            base.OnClientSizeChanged(e);
            m_ClientArea.Bounds = DisplayRectangle;
        }

        public UltraPanelClientArea ClientArea { get { return m_ClientArea; } }

        public Appearance Appearance
        {
            get { return m_Appearance; }
            set
            {
                m_Appearance = value;
                if (value != null && !value.BackColor.IsEmpty)
                    m_ClientArea.BackColor = value.BackColor;
                m_ClientArea.Invalidate();
            }
        }

        public new UIElementBorderStyle BorderStyle
        {
            get { return m_BorderStyle; }
            set
            {
                m_BorderStyle = value;
                base.BorderStyle = value == UIElementBorderStyle.None || value == UIElementBorderStyle.Default
                    ? System.Windows.Forms.BorderStyle.None
                    : (value == UIElementBorderStyle.Solid ? System.Windows.Forms.BorderStyle.FixedSingle : System.Windows.Forms.BorderStyle.Fixed3D);
            }
        }

        public override bool AutoScroll
        {
            get { return m_ClientArea.AutoScroll; }
            set { m_ClientArea.AutoScroll = value; }
        }

        public ScrollProperties VerticalScrollProperties { get { return new ScrollProperties(m_ClientArea); } }
    }

    /// <summary>A splitter that can collapse the control it sizes.</summary>
    public class UltraSplitter : Splitter
    {
        private bool m_Collapsed;

        /// <summary>
        /// These appearances, ButtonStyle and UseHotTracking are only stored, so this stub shows a
        /// plain WinForms splitter with no collapse button and no hot tracking, while the library's
        /// UltraSplitter paints its bar and button from them.
        /// </summary>
        public Appearance Appearance { get; set; }
        public Appearance ButtonAppearance { get; set; }
        public Appearance HotTrackingAppearance { get; set; }
        public UIElementButtonStyle ButtonStyle { get; set; }
        public new UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean UseHotTracking { get; set; }
        public int RestoreExtent { get; set; }

        /// <summary>
        /// Collapsing hides the control that the splitter sizes (the one docked to the same side
        /// next to it) and restoring shows it again.
        /// </summary>
        public bool Collapsed
        {
            get { return m_Collapsed; }
            set
            {
                m_Collapsed = value;
                Control target = FindTarget();
                if (target != null)
                {
                    if (!value && RestoreExtent > 0)
                    {
                        if (Dock == DockStyle.Top || Dock == DockStyle.Bottom) target.Height = RestoreExtent;
                        else target.Width = RestoreExtent;
                    }
                    target.Visible = !value;
                }
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null && m_Collapsed)
                Collapsed = true;
        }

        private Control FindTarget()
        {
            if (Parent == null)
                return null;
            // A docked splitter sizes the control docked to the same side just after it in z-order.
            int index = Parent.Controls.GetChildIndex(this);
            for (int i = index + 1; i < Parent.Controls.Count; i++)
            {
                Control c = Parent.Controls[i];
                if (c.Dock == Dock)
                    return c;
            }
            for (int i = index - 1; i >= 0; i--)
            {
                Control c = Parent.Controls[i];
                if (c.Dock == Dock)
                    return c;
            }
            return null;
        }
    }

    public class UltraLabel : Label
    {
        private Appearance m_Appearance;
        public Appearance Appearance
        {
            get { return m_Appearance; }
            set { m_Appearance = value; if (value != null) value.ApplyTo(this); }
        }
        public bool WrapText
        {
            get { return !AutoEllipsis; }
            set { AutoEllipsis = !value; }
        }
    }

    public class UltraButton : Button
    {
        /// <summary>
        /// The appearance is only stored and never applied, so the button keeps its WinForms look,
        /// while the library's UltraButton draws its colors and image from it.
        /// </summary>
        public Appearance Appearance { get; set; }
    }
}

namespace Infragistics.Win.UltraWinProgressBar
{
    /// <summary>
    /// A progress bar that draws its Text over the bar, with "[Formatted]" and "[Percent]" replaced
    /// by the percentage done.
    /// </summary>
    public class UltraProgressBar : Control
    {
        private int m_Min, m_Max = 100, m_Value;

        public UltraProgressBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public int Minimum { get { return m_Min; } set { m_Min = value; Invalidate(); } }
        public int Maximum { get { return m_Max; } set { m_Max = value; Invalidate(); } }
        public int Value
        {
            get { return m_Value; }
            set { m_Value = Math.Max(m_Min, Math.Min(m_Max, value)); Invalidate(); }
        }

        public void IncrementValue(int amount) { Value = m_Value + amount; }

        public int Percent
        {
            get { return m_Max > m_Min ? (int)(100L * (m_Value - m_Min) / (m_Max - m_Min)) : 0; }
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle r = ClientRectangle;
            e.Graphics.FillRectangle(SystemBrushes.Window, r);
            int w = m_Max > m_Min ? (int)((long)(r.Width - 2) * (m_Value - m_Min) / (m_Max - m_Min)) : 0;
            e.Graphics.FillRectangle(SystemBrushes.Highlight, r.X + 1, r.Y + 1, w, r.Height - 2);
            ControlPaint.DrawBorder3D(e.Graphics, r, Border3DStyle.SunkenOuter);
            // Only these two tokens are replaced, each by the whole percent and a sign (Value 25
            // in 0 to 200 gives 100*25/200 = 12, shown as 12%), while other tokens that the
            // library's bar fills in stay as literal text here.
            string text = (Text ?? "").Replace("[Formatted]", Percent + "%").Replace("[Percent]", Percent + "%");
            TextRenderer.DrawText(e.Graphics, text, Font, r, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
