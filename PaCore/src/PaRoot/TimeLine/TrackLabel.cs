using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using System.Collections.Generic;
using PaCore;
using PaCore.Panels;
using PaCore.PaObjectModel;

namespace PaCore.PaRoot.TimeLine
{
    /// <summary>
    /// Summary description for SimpleSingleWideTrackTimelineTrackLabel.
    /// </summary>
    class TrackLabel : UltraPanel
    {
        // Variables
        private static Font     m_TrackLabelFont    = new Font("Microsoft Sans Serif", (float)7.25, FontStyle.Regular,
            GraphicsUnit.Point, ((byte)(0)));
        private Container       m_Components        = null;
        private Button          m_Button            = null;
        private const int       BUTTON_SIZE         = 20;
        private const int       TEXT_PADDING        = 4;
        private readonly Point  BUTTON_LOCATION     = new Point(3, 3);
        private ToolTip         m_ToolTip           = null;
        private UltraLabel      m_SWTrackLabel      = new UltraLabel();
        private List<UltraLabel> m_HWTrackLabel     = new List<UltraLabel>();
        private List<UltraLabel> m_HWTrackLegendLabel = new List<UltraLabel>();
        private Brush           m_SeparatorColor    = new SolidBrush(System.Drawing.SystemColors.ControlDarkDark);
        private Rectangle       m_SeparatorRight;
        private Pen             m_BorderColor = new Pen(System.Drawing.SystemColors.ControlDarkDark);
        private Track           m_ParentTrack       = null;


        /// <summary>
        /// Constructor for SimpleSingleWideTrackTimelineTrackLabel.
        /// </summary>
        /// <param name="in_WithEvents">Boolean to indicate whether the created band is to react to events</param>
        /// <param name="in_Text">String to indicate the band label text that is to be initially displayed</param>
        /// <param name="in_ParentTrack">Track to indicate the parent track that contains this track label band</param>
        public TrackLabel(Boolean in_WithEvents, String in_Text, Track in_ParentTrack)
        {
            m_ParentTrack = in_ParentTrack;
            if (in_WithEvents == true)
                InitWithEvents(in_Text, in_ParentTrack);
            else
                InitNoEvents(in_Text, in_ParentTrack);
        }


        // Accessor methods
        public System.Windows.Forms.Button ToggleButton
        {
            get { return m_Button; }
        }

        /// <summary>
        /// Handle the mouse down event for the band's inner label
        /// </summary>
        /// <param name="sender">Object. Required parameter</param>
        /// <param name="e">MouseEventArgs click event information</param>
        void InnerLabel_MouseDownHandler(object sender, MouseEventArgs e)
        {
            System.Drawing.Point loc = e.Location;
            // The inner label reports the mouse in its own coordinates; adding its Location gives
            // panel coordinates before the shared handler runs.
            loc.Offset((sender as Control).Location);
            System.Windows.Forms.MouseEventArgs corrPoint =
                new System.Windows.Forms.MouseEventArgs(e.Button, e.Clicks, loc.X, loc.Y, e.Delta);
            TrackLabel_MouseDownHandler(sender, corrPoint);
        }

        /// <summary>
        /// Handle the mouse up event for the band's inner label
        /// </summary>
        /// <param name="sender">Object. Required parameter</param>
        /// <param name="e">MouseEventArgs click event information</param>
        void InnerLabel_MouseUpHandler(object sender, MouseEventArgs e)
        {
            System.Drawing.Point loc = e.Location;
            loc.Offset((sender as Control).Location);
            System.Windows.Forms.MouseEventArgs corrPoint =
                new System.Windows.Forms.MouseEventArgs(e.Button, e.Clicks, loc.X, loc.Y, e.Delta);
            TrackLabel_MouseUpHandler(sender, corrPoint);
        }

        /// <summary>
        /// Handle the mouse move event for the band's inner label
        /// </summary>
        /// <param name="sender">Object. Required parameter</param>
        /// <param name="e">MouseEventArgs click event information</param>
        void InnerLabel_MouseMoveHandler(object sender, MouseEventArgs e)
        {
            System.Drawing.Point loc = e.Location;
            loc.Offset((sender as Control).Location);
            System.Windows.Forms.MouseEventArgs corrPoint =
                new System.Windows.Forms.MouseEventArgs(e.Button, e.Clicks, loc.X, loc.Y, e.Delta);
            TrackLabel_MouseMoveHandler(sender, corrPoint);
        }

        /// <summary>
        /// Handle the mouse down event for the band.  Establish event handlers to support dragging the containing
        /// track to a different track position in the track list
        /// </summary>
        /// <param name="sender">Object. Required parameter</param>
        /// <param name="e">MouseEventArgs click event information</param>
        internal void TrackLabel_MouseDownHandler(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                (this.ClientArea as Control).MouseMove += new MouseEventHandler(TrackLabel_MouseMoveHandler);
                (this.ClientArea as Control).MouseUp += new MouseEventHandler(TrackLabel_MouseUpHandler);
                m_ParentTrack.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            }
        }

        /// <summary>
        /// Handle the mouse move event for the band.  Signal the containing track to move to another track list
        /// position based on mouse movement
        /// </summary>
        /// <param name="sender">Object. Required parameter</param>
        /// <param name="e">MouseEventArgs click event information</param>
        internal void TrackLabel_MouseMoveHandler(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Every move event with the left button down asks the parent track to reposition,
                // so it follows the drag continuously.
                m_ParentTrack.MoveTrack();
            }
        }

        /// <summary>
        /// Handle the mouse up event for the band.  Tear down event handlers that support dragging the containing
        /// track to a different track position in the track list
        /// </summary>
        /// <param name="sender">Object. Required parameter</param>
        /// <param name="e">MouseEventArgs click event information</param>
        internal void TrackLabel_MouseUpHandler(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                (this.ClientArea as Control).MouseMove -= new MouseEventHandler(TrackLabel_MouseMoveHandler);
                (this.ClientArea as Control).MouseUp -= new MouseEventHandler(TrackLabel_MouseUpHandler);
                m_ParentTrack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }


        /// <summary>
        /// Clean up any resources being used by this band
        /// </summary>
        /// <param name="disposing">Boolean indicating if disposing will be done</param>
        protected override void Dispose(bool disposing)
        {
            // m_Components is made only on the event-enabled path, and the tooltip with it, so
            // label bands without events skip this step.
            if (disposing && m_Components != null)
            {
                m_ToolTip.Dispose();
                m_Components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Handle a change in size for this band
        /// </summary>
        /// <param name="e">EventArgs for this resize event</param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            SuspendLayout();
            m_SeparatorRight = new Rectangle(TimelineConsts.TrackLabelWidth - 2, 0, 2, m_ParentTrack.TrackHeight);
			// The label width leaves room for the button: 3 + 20 + 8 = 31 pixels, and the height
			// keeps 4 pixels of padding above and below.
			this.m_SWTrackLabel.Size = new Size(Size.Width - (BUTTON_LOCATION.X + BUTTON_SIZE + 8), this.m_ParentTrack.TrackHeight - 8);
            ResumeLayout(false);
        }

        internal void ClientArea_Paint(object sender, PaintEventArgs e)
        {
            // Draw the HW track's color band
            if (m_ParentTrack.TrackType == TrackType.ThreadContextSwitch)
            {
                Rectangle rect = new Rectangle();
                int y = 0;
                int line = 18;
                int height = BUTTON_SIZE;
                for (int id = 0; id < m_ParentTrack.TrackDepth; ++id)
                {
                    // The low four bits of TrackTid plus the row index choose the color, wrapped
                    // to the palette length. Example: tid 0x23 and row 2 give 5, and with a
                    // palette of 16 entries that is index 5.
                    int index = (int)(((ulong)m_ParentTrack.TrackTid + (ulong)id) & 0x000F) % TimelineConsts.HWTrackPalette.Length;
                    UInt32 color = (UInt32)TimelineConsts.HWTrackPalette[index].ToArgb();
                    Color colr = Color.FromArgb((int)color);

                    Brush colorBrush = new SolidBrush(colr);

                    rect.X = 0;
                    rect.Y = y;
                    rect.Width = TimelineConsts.TrackLabelWidth;
                    rect.Height = 18;
                    e.Graphics.FillRectangle(colorBrush, rect);

                    rect.X = 0;
                    rect.Y = line;
                    rect.Width = TimelineConsts.TrackLabelWidth;
                    rect.Height = 2;
                    e.Graphics.FillRectangle(m_SeparatorColor, rect);

                    // Each row takes 20 pixels (BUTTON_SIZE): an 18 pixel band, then a 2 pixel
                    // separator at y + 18.
                    y += height;
                    line += height;
                    // A new brush is made for each row, so it is disposed at the end of every
                    // pass.
                    colorBrush.Dispose();
                }
            }

            // Draw the line separating the label bands from the track canvas
            e.Graphics.FillRectangle(m_SeparatorColor, m_SeparatorRight);
        }

        /// <summary>
        /// Initialize an instance of SimpleSingleWideTrackTimelineTrackLabel with event handling enabled
        /// </summary>
        /// <param name="in_Text">String to indicate the band label text that is to be initially displayed</param>
        /// <param name="in_ParentTrack">Track to indicate the parent track that contains this track label band</param>
        private void InitWithEvents(String in_Text, Track in_ParentTrack)
        {
            this.SuspendLayout();
            InitSWTrack (in_Text, in_ParentTrack);
            InitButton();
            (this.ClientArea as Control).MouseDown += new MouseEventHandler(TrackLabel_MouseDownHandler);
            (this.ClientArea as Control).Paint += new PaintEventHandler(ClientArea_Paint);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Initialize an instance of SimpleSingleWideTrackTimelineTrackLabel with NO event handling enabled
        /// </summary>
        /// <param name="in_Text">String to indicate the band label text that is to be initially displayed</param>
        /// <param name="in_ParentTrack">Track to indicate the parent track that contains this track label band</param>
        private void InitNoEvents(String in_Text, Track in_ParentTrack)
        {
            this.SuspendLayout();
            InitHWTrack(in_ParentTrack);
            (this.ClientArea as Control).Paint += new PaintEventHandler(ClientArea_Paint);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Initialize the label text and drag-and-drop 
        /// </summary>
        /// <param name="in_Text"></param>
        /// <param name="in_ParentTrack"></param>
        private void InitSWTrack(string in_Text, Track in_ParentTrack)
        {
            // Set the band appearance
            Infragistics.Win.Appearance backAppearance = new Infragistics.Win.Appearance();
            // TrackColor is read as a 32 bit ARGB value, so its alpha byte affects the gradient.
            backAppearance.BackColor = Color.FromArgb((int)in_ParentTrack.TrackColor);
            backAppearance.BackColor2 = System.Drawing.SystemColors.Control;
            backAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;

            // Set the label formating in the band
            Infragistics.Win.Appearance labelAppearance = new Infragistics.Win.Appearance();
            labelAppearance.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            labelAppearance.TextHAlignAsString = "Right";
            // This field was already set in the constructor; assigning it again here has no other
            // effect.
            m_ParentTrack = in_ParentTrack;
            m_Components = new System.ComponentModel.Container();
            m_ToolTip = new ToolTip(m_Components);
            m_ToolTip.SetToolTip(this, in_Text);

            // Initialize the label and all its attributes
            m_SWTrackLabel.Appearance = labelAppearance;
            m_SWTrackLabel.Name = "Label";
            m_SWTrackLabel.WrapText = true;
            m_SWTrackLabel.Text = in_Text;
            m_SWTrackLabel.Font = m_TrackLabelFont;
            // Text is measured against 150 - 27 = 123 pixels, the space to the right of the
            // button, and the band grows to fit.
            int textHeight    = getTextSize(m_SWTrackLabel.Text, TimelineConsts.TrackLabelWidth - (BUTTON_LOCATION.X + BUTTON_SIZE + TEXT_PADDING));
            int trackLabelHeight    = textHeight + 8;
            m_SWTrackLabel.Location =
                new System.Drawing.Point(BUTTON_LOCATION.X + BUTTON_SIZE + TEXT_PADDING, TEXT_PADDING);
            m_SWTrackLabel.Size =
                new Size(this.Size.Width - (BUTTON_LOCATION.X + BUTTON_SIZE + (TEXT_PADDING*2)), this.Size.Height - (TEXT_PADDING*2));
            m_SWTrackLabel.Parent = this.ClientArea;

            // Register event handlers to support dragging track rows
            m_SWTrackLabel.MouseDown += new MouseEventHandler(InnerLabel_MouseDownHandler);
            m_SWTrackLabel.MouseMove += new MouseEventHandler(InnerLabel_MouseMoveHandler);
            m_SWTrackLabel.MouseUp += new MouseEventHandler(InnerLabel_MouseUpHandler);

            // Set the ultra panel appearance and parameters
            this.Appearance = backAppearance;
            // The band is at least as tall as the track; long wrapped text can make it taller.
            int   tempHeight = (trackLabelHeight > in_ParentTrack.TrackHeight) ?
                    trackLabelHeight : in_ParentTrack.TrackHeight;
            this.Size = new Size (TimelineConsts.TrackLabelWidth, tempHeight);
            this.Location = new Point(0, 0);
            this.Dock = System.Windows.Forms.DockStyle.Left;
        }

        /// <summary>
        /// Return the number of pixels required to display a text string given the width available to display the text
        /// string.  Note that this may require more than one line gven the width available.
        /// </summary>
        /// <param name="text">String to be displayed</param>
        /// <param name="width">Integer representing the character pixel width available to display</param>
        /// <returns>Integer. The vertical size of the displayable text</returns>
        private Int32 getTextSize(String text, Int32 width )
        {
            // A height of 1 leaves only the width to limit the text, so WordBreak wraps it and the
            // returned height counts all the lines.
            System.Drawing.Size actual = System.Windows.Forms.TextRenderer.MeasureText(text, m_TrackLabelFont,
                new Size(width, 1), System.Windows.Forms.TextFormatFlags.WordBreak);
            // The text height is capped at five lines, so a very long name cannot make the band
            // grow without limit.
            System.Drawing.Size fivelines = System.Windows.Forms.TextRenderer.MeasureText("1\n2\n3\n4\n5",
                m_TrackLabelFont, new Size(width, 1), System.Windows.Forms.TextFormatFlags.NoClipping);
            if (actual.Height > fivelines.Height)
            {
                return fivelines.Height;
            }
            else
            {
                return actual.Height;
            }
        }


        /// <summary>
        /// Initialize the CPU labels on the hardware track bands
        /// </summary>
        /// <param name="in_ParentTrack">Track. To retrieve the track's CPU count</param>
        private void InitHWTrack(Track in_ParentTrack)
        {
            // Set the band appearance
            Infragistics.Win.Appearance labelAppearance = new Infragistics.Win.Appearance();
            labelAppearance.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            labelAppearance.TextHAlignAsString = "Left";

            // Create the specified number of CPU labels
            for (int cpu = 0; cpu < in_ParentTrack.TrackDepth; cpu++)
            {
                UltraLabel label = new UltraLabel();
                m_HWTrackLabel.Add(label);

                // Initialize the label and all its attributes
                m_HWTrackLabel[cpu].Appearance = labelAppearance;
                m_HWTrackLabel[cpu].Name = "Label";
                m_HWTrackLabel[cpu].Text = "CPU " + cpu;
                m_HWTrackLabel[cpu].Font = m_TrackLabelFont;
                // Row y = cpu * 20 + 2 matches the 20 pixel color bands drawn in ClientArea_Paint.
                // Example: CPU 2 starts at y = 42.
                m_HWTrackLabel[cpu].Location = new System.Drawing.Point(TimelineConsts.TrackLabelWidth - 39, (cpu * 18 + cpu * 2 + 2));
                m_HWTrackLabel[cpu].Size = new Size(40, 18);
                m_HWTrackLabel[cpu].Parent = this.ClientArea;

                // Register event handlers to support dragging track rows
                m_HWTrackLabel[cpu].MouseDown += new MouseEventHandler(InnerLabel_MouseDownHandler);
                m_HWTrackLabel[cpu].MouseMove += new MouseEventHandler(InnerLabel_MouseMoveHandler);
                m_HWTrackLabel[cpu].MouseUp += new MouseEventHandler(InnerLabel_MouseUpHandler);
            }
            this.Size = new Size(TimelineConsts.TrackLabelWidth, in_ParentTrack.TrackHeight);
            this.Location = new Point(0, 0);
            this.Dock = System.Windows.Forms.DockStyle.Left;
        }

        /// <summary>
        /// Initialize the collapse/expand state display button
        /// </summary>
        private void InitButton()
        {
            m_Button = new System.Windows.Forms.Button();
            m_Button.SuspendLayout();

            m_Button.Parent = this.ClientArea;
            m_Button.Location = new System.Drawing.Point(BUTTON_LOCATION.X, BUTTON_LOCATION.Y);
            m_Button.Size = new System.Drawing.Size(BUTTON_SIZE, BUTTON_SIZE);
            m_Button.Image = PaCore.Properties.Resources.trackbutn_up;
            // Only MouseDown is hooked up, so the image switches to the down state on a press.
            m_Button.MouseDown += new MouseEventHandler(Button_MouseDown);
            m_Button.BackColor = Color.Red;
            m_Button.Visible = true;

            m_Button.ResumeLayout();
        }

        /// <summary>
        /// Handle the mouse down event befor dragging the containing track to a different position in the track list
        /// </summary>
        /// <param name="sender">Object. Required parameter</param>
        /// <param name="e">MouseEventArgs click event information</param>
        private void Button_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_Button.Image = PaCore.Properties.Resources.trackbutn_down;
            }
        }

        /// <summary>
        /// Handle the mouse up event before dragging the containing track to a different position in the track list
        /// </summary>
        /// <param name="sender">Object. Required parameter</param>
        /// <param name="e">MouseEventArgs click event information</param>
        private void Button_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_Button.Image = PaCore.Properties.Resources.trackbutn_up;
            }
        }
    }
}
