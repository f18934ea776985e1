/*
 * Child window with a status bar that holds a fixed 150-wide zoom panel and a springing status
 * panel. UpdateStatusLabel either shows text at once, or stores it and starts a 500 ms timer whose
 * ticks redraw it with a cycling run of trailing dots. A later call without the timer flag stops
 * that animation. A lock guards the stored message and dot count, which both paths share.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinStatusBar;
using GT.Test;
using System.Text;
using System.Threading;

namespace PaCore.PaRoot
{
    [Testable]
    public class MdiChildForm : System.Windows.Forms.Form
    {
        #region Fields
        /// <summary>
        /// Tick period, in milliseconds, of the dot animation.
        /// </summary>
        private const int STATUS_TIMER_INTERVAL = 500;
        private Infragistics.Win.UltraWinStatusBar.UltraStatusBar ultraStatusBar1;
        private System.Windows.Forms.Timer m_StatusTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Guards m_StatusMessage and m_StatusDots between UpdateStatusLabel and the tick handler.
        /// </summary>
        private object m_StatusLock = new object();
        private StringBuilder m_StatusMessage = new StringBuilder();
        private Infragistics.Win.Misc.UltraLabel m_ZoomPercentageLabel;
        private uint m_StatusDots = 0;
        private System.Windows.Forms.Form rtbMain;
        private UltraStatusPanel m_ZoomLabelPanel;
        private UltraStatusPanel m_StatusLabelPanel;
        private PaRoot m_PaRoot;

        private System.ComponentModel.Container components;
        #endregion Fields

        public MdiChildForm(PaRoot root)
        {
            m_PaRoot = root;
            // This call is required by the designer.
            InitializeComponent();
            // InitializeComponent must run first to create ultraStatusBar1; the zoom panel is
            // added before the status panel, so it comes first in the Panels collection.
            AddZoomLabel();
            AddStatusLabel();

            m_StatusTimer.Tick += new EventHandler(StatusTimer_Tick);
            m_StatusTimer.Interval = STATUS_TIMER_INTERVAL;
        }

        /// <summary>
        /// With in_StartTimer the text is copied, so later edits to the caller's builder do not
        /// show, and the panel does not change until the first tick, 500 ms later.
        /// </summary>
        public void UpdateStatusLabel(StringBuilder in_Status, bool in_StartTimer)
        {
            lock (m_StatusLock)
            {
                if (in_StartTimer)
                {
                    m_StatusTimer.Stop();
                    m_StatusDots = 0;
                    m_StatusMessage.Length = 0;
                    m_StatusMessage.Append(in_Status);
                    m_StatusTimer.Start();
                }
                else
                {
                    // Stopping the timer and clearing the stored message means no later tick
                    // replaces this text.
                    m_StatusTimer.Stop();
                    m_StatusMessage.Length = 0;
                    m_StatusLabelPanel.Text = in_Status.ToString();
                }

            }
        }
        public void UpdateZoomLabel(ulong in_ZoomPercentage)
        {
            m_ZoomLabelPanel.Text = string.Format("Zoom Level: {0}%", in_ZoomPercentage);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (null != components)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rtbMain = new System.Windows.Forms.Form();
            this.ultraStatusBar1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this.m_ZoomPercentageLabel = new Infragistics.Win.Misc.UltraLabel();
            this.SuspendLayout();
            // 
            // rtbMain
            // 
            this.rtbMain.ClientSize = new System.Drawing.Size(332, 176);
            this.rtbMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbMain.Location = new System.Drawing.Point(350, 350);
            this.rtbMain.Name = "rtbMain";
            this.rtbMain.Visible = false;
            // 
            // ultraStatusBar1
            // 
            this.ultraStatusBar1.Location = new System.Drawing.Point(0, 191);
            this.ultraStatusBar1.Name = "ultraStatusBar1";
            this.ultraStatusBar1.Size = new System.Drawing.Size(348, 23);
            this.ultraStatusBar1.TabIndex = 0;
            // 
            // MdiChildForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(348, 214);
            this.Controls.Add(this.ultraStatusBar1);
            this.Name = "MdiChildForm";
            this.Text = "New Document";
            this.ResumeLayout(false);

        }

        #endregion

        private void AddStatusLabel()
        {
            m_StatusLabelPanel = new UltraStatusPanel();
            m_StatusLabelPanel.SizingMode = PanelSizingMode.Spring;
            m_StatusLabelPanel.WrapText = Infragistics.Win.DefaultableBoolean.False;
            m_StatusLabelPanel.Text = "";
            ultraStatusBar1.Panels.Add(m_StatusLabelPanel);
        }

        private void AddZoomLabel()
        {
            m_ZoomLabelPanel = new UltraStatusPanel();
            m_ZoomLabelPanel.SizingMode = PanelSizingMode.Fixed;
            m_ZoomLabelPanel.Width = 150;
            m_ZoomLabelPanel.WrapText = Infragistics.Win.DefaultableBoolean.False;
            m_ZoomLabelPanel.Text = "Zoom Level: 100%";
            ultraStatusBar1.Panels.Add(m_ZoomLabelPanel);
        }

        /// <summary>
        /// The dot count runs 1, 2, 3, 4 and then resets to 0, so between zero and four dots follow
        /// the stored message.
        /// </summary>
        private void StatusTimer_Tick(object sender, EventArgs e)
        {
            StringBuilder tempMsg;
            int i;
            lock (m_StatusLock)
            {
                if (m_StatusDots > 3)
                {
                    m_StatusDots = 0;
                }
                else
                {
                    m_StatusDots++;
                }
                tempMsg = new StringBuilder();
                tempMsg.Append(m_StatusMessage);
                for (i = 0; i < m_StatusDots; i++)
                {
                    tempMsg.Append(String.Format("."));
                }

                m_StatusLabelPanel.Text = tempMsg.ToString();
                // Restarts the timer, so ticks continue until UpdateStatusLabel stops it.
                m_StatusTimer.Start();
            }
        }
    }
}
