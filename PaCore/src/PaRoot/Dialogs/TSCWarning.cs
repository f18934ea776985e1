/*
 * Shows a fixed-size, modal Yes/No warning centred on its parent. The constructor builds the
 * designer layout, then puts in the system exclamation icon and the warning text from resources.
 * The Shown event plays the exclamation sound. Yes returns DialogResult.Yes and is the
 * AcceptButton, so Enter picks it; No returns DialogResult.No.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using PaCore.Properties;

namespace PaCore.PaRoot.Dialogs
{
    class TSCWarning : Form
    {
        #region Construction
        public TSCWarning()
        {
            InitializeComponent();
            // The designer leaves the picture box empty, so the icon is set here, after
            // InitializeComponent has built the controls.
            this.pictureBox.Image = System.Drawing.SystemIcons.Exclamation.ToBitmap();
            // Replaces the "label" placeholder text that InitializeComponent assigns.
            label.Text = Resources.TSCWarning;
        }
        #endregion Construction

        #region Event Handlers
        private void TSCWarning_Shown(object sender, EventArgs e)
        {
            System.Media.SystemSounds.Exclamation.Play();
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #region InitializeComponent

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TSCWarning));
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.buttonYes = new System.Windows.Forms.Button();
            this.label = new System.Windows.Forms.Label();
            this.buttonNo = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.Location = new System.Drawing.Point(408, 9);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(52, 50);
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            // 
            // buttonYes
            // 
            this.buttonYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.buttonYes.Location = new System.Drawing.Point(306, 81);
            this.buttonYes.Margin = new System.Windows.Forms.Padding(5);
            this.buttonYes.Name = "buttonYes";
            this.buttonYes.Size = new System.Drawing.Size(75, 23);
            this.buttonYes.TabIndex = 2;
            this.buttonYes.Text = "&Yes";
            this.buttonYes.UseVisualStyleBackColor = true;
            // 
            // label
            // 
            this.label.Location = new System.Drawing.Point(13, 9);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(389, 50);
            this.label.TabIndex = 3;
            this.label.Text = "label";
            this.label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonNo
            // 
            this.buttonNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.buttonNo.Location = new System.Drawing.Point(385, 81);
            this.buttonNo.Margin = new System.Windows.Forms.Padding(5);
            this.buttonNo.Name = "buttonNo";
            this.buttonNo.Size = new System.Drawing.Size(75, 23);
            this.buttonNo.TabIndex = 4;
            this.buttonNo.Text = "&No";
            this.buttonNo.UseVisualStyleBackColor = true;
            // 
            // TSCWarning
            //
            this.AcceptButton = this.buttonYes; 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(475, 116);
            this.Controls.Add(this.buttonNo);
            this.Controls.Add(this.label);
            this.Controls.Add(this.buttonYes);
            this.Controls.Add(this.pictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TSCWarning";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Warning";
            this.Shown += new System.EventHandler(this.TSCWarning_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion InitializeComponent

        private IContainer components;
        private PictureBox pictureBox;
        private Button buttonYes;
        private Label label;
        private Button buttonNo;

    }
    
}
