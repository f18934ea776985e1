/*
 * Shows a fixed-size, centred about box whose label is rebuilt from the version returned by
 * GT.Utility each time the form becomes visible. The OK button hides the form instead of closing
 * it, so one instance can be shown again and again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PlatformAnalyzer
{
    public class AboutDialog : Form
    {
        private IContainer components;
        private PictureBox iconbox;
        private Button btn_OK;
        private Label labelCompanyName;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutDialog));
            this.iconbox = new System.Windows.Forms.PictureBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.labelCompanyName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.iconbox)).BeginInit();
            this.SuspendLayout();
            // 
            // iconbox
            // 
            this.iconbox.BackColor = System.Drawing.SystemColors.Control;
            this.iconbox.ErrorImage = null;
            this.iconbox.Image = global::PlatformAnalyzerApp.Properties.Resources.PA_Logo;
            this.iconbox.ImageLocation = "";
            this.iconbox.InitialImage = null;
            this.iconbox.Location = new System.Drawing.Point(28, 25);
            this.iconbox.Margin = new System.Windows.Forms.Padding(0);
            this.iconbox.Name = "iconbox";
            this.iconbox.Size = new System.Drawing.Size(141, 154);
            this.iconbox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.iconbox.TabIndex = 33;
            this.iconbox.TabStop = false;
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_OK.Location = new System.Drawing.Point(574, 184);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(100, 28);
            this.btn_OK.TabIndex = 2;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // labelCompanyName
            // 
            this.labelCompanyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCompanyName.Location = new System.Drawing.Point(193, 60);
            this.labelCompanyName.Name = "labelCompanyName";
            this.labelCompanyName.Size = new System.Drawing.Size(481, 79);
            this.labelCompanyName.TabIndex = 1;
            this.labelCompanyName.Text = "                                                       ";
            // 
            // About
            // 
            this.AcceptButton = this.btn_OK;
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_OK;
            this.ClientSize = new System.Drawing.Size(686, 224);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.labelCompanyName);
            this.Controls.Add(this.iconbox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Intel® GPA Platform Analyzer";
            this.VisibleChanged += new System.EventHandler(this.AboutDialog_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.iconbox)).EndInit();
            this.ResumeLayout(false);
        }

        public AboutDialog()
        {
            InitializeComponent();
        }

        public void updateAboutDialog()
        {
            labelCompanyName.Text = "Intel® GPA Platform Analyzer " + GT.Utility.GetIGPAVersion();

            labelCompanyName.Text += "\n© 2007-2013 Intel Corporation. All rights reserved.";
        }

        private void AboutDialog_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                updateAboutDialog();
            }
        }

        /// <summary>
        /// Because btn_OK is both AcceptButton and CancelButton, Enter and Escape also trigger this
        /// hide.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            Hide();
        }
    }
}
