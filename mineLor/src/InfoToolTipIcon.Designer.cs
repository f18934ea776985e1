namespace mineLor
{
    partial class InfoToolTipIcon
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipInformation = new System.Windows.Forms.ToolTip(this.components);
            this.picBoxInformation = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxInformation)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTipInformation
            // 
            this.toolTipInformation.AutoPopDelay = 20000;
            this.toolTipInformation.InitialDelay = 500;
            this.toolTipInformation.IsBalloon = true;
            this.toolTipInformation.ReshowDelay = 100;
            this.toolTipInformation.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // picBoxInformation
            // 
            this.picBoxInformation.Image = global::mineLor.Properties.Resources.InformationIcon_BaloonT_13px;
            this.picBoxInformation.Location = new System.Drawing.Point(0, 0);
            this.picBoxInformation.Name = "picBoxInformation";
            this.picBoxInformation.Size = new System.Drawing.Size(13, 14);
            this.picBoxInformation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picBoxInformation.TabIndex = 0;
            this.picBoxInformation.TabStop = false;
            // 
            // InfoToolTipIcon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.picBoxInformation);
            this.Name = "InfoToolTipIcon";
            this.Size = new System.Drawing.Size(16, 16);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxInformation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox picBoxInformation;
        private System.Windows.Forms.ToolTip toolTipInformation;
    }
}
