/*
 * Shows a fixed-size modal Yes/No question with a checkbox, and each button closes it with its own
 * DialogResult. The layout is computed in code from the auto-sized label and checkbox, not from
 * fixed positions.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace PaCore.PaRoot.Dialogs
{
    /// <summary>
    /// Yes/No prompt with an "always save" option. The caller reads DialogResult and
    /// AlwaysSaveChecked after ShowDialog.
    /// </summary>
    internal class SaveSymbolsPrompt : Form
    {
        public SaveSymbolsPrompt()
        {
            InitializeComponent();
        }

        public bool AlwaysSaveChecked
        {
            get { return checkBox1.Checked; }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The sizes are read after PerformLayout so the AutoSize widths are known. Example: a
        /// label 150 wide and a checkbox 200 wide give a client width of 200 + 2 × 15 = 230. No
        /// sits at the bottom-right corner, with Yes to its left.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.buttonYes = new System.Windows.Forms.Button();
            this.buttonNo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Save symbols before closing?";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.TabIndex = 1;
            this.checkBox1.Text = "&Always save and don't ask me again.";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // buttonNo
            // 
            this.buttonNo.Name = "buttonNo";
            this.buttonNo.Size = new System.Drawing.Size(75, 23);
            this.buttonNo.TabIndex = 3;
            this.buttonNo.Text = "&No";
            this.buttonNo.UseVisualStyleBackColor = true;
            this.buttonNo.DialogResult = DialogResult.No;
            // 
            // buttonYes
            // 
            this.buttonYes.Name = "buttonYes";
            this.buttonYes.Size = new System.Drawing.Size(75, 23);
            this.buttonYes.TabIndex = 2;
            this.buttonYes.Text = "&Yes";
            this.buttonYes.UseVisualStyleBackColor = true;
            this.buttonYes.DialogResult = DialogResult.Yes;
            // 
            // SaveSymbolsPrompt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Text = " ";
            this.Controls.Add(this.buttonNo);
            this.Controls.Add(this.buttonYes);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "SaveSymbolsPrompt";
            this.ResumeLayout(false);
            this.PerformLayout();

            int contentWidth = Math.Max(label1.Width, checkBox1.Width);
            int contentHeight = label1.Height + checkBox1.Height + buttonNo.Height;

            this.ClientSize = new System.Drawing.Size(contentWidth + 2 * kPadding, contentHeight + 4 * kPadding);

            label1.Location = new Point(kPadding, kPadding);
            checkBox1.Location = new Point(kPadding, label1.Bottom + kPadding);
            buttonNo.Location = new Point(this.ClientRectangle.Right - (buttonNo.Width + kPadding),
                                          this.ClientRectangle.Bottom - (buttonNo.Height + kPadding));
            buttonYes.Location = new Point((buttonNo.Left - (buttonYes.Width + kPadding)), buttonNo.Top);
        }
        #endregion

        /// <summary>
        /// Used for the margins and for the gaps between rows of controls. The client height
        /// includes 4 of these gaps.
        /// </summary>
        private int kPadding = 15;

        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonYes;
        private System.Windows.Forms.Button buttonNo;
    }
}
