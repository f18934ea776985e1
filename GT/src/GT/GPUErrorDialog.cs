/*
 * Presents a message, taken either from a string or from an exception's user message, with Yes and
 * No buttons and a do-not-show-again checkbox. The buttons carry DialogResult Yes and No, so
 * ShowDialog returns the answer, and the checkbox is public so the caller can read it afterwards.
 * The form has no control box, so the buttons are the way to answer.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace GT
{
    public class GPUErrorDialog : Form
    {
        private Label labelErrorMessage;
        /// <summary>
        /// Public so the caller reads its Checked state after the dialog closes; this class never
        /// reads it.
        /// </summary>
        public CheckBox checkBoxDoNotShowAgain;
        private Button btnYes;
        private Button btnNo;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// If InitializeComponent or the text assignment throws, the finally block disposes the
        /// partly built form before the exception propagates.
        /// </summary>
        public GPUErrorDialog(string in_text)
        {
            // Required for Windows Form Designer support
            //
            bool bSuccess = false;

            try
            {
                InitializeComponent();

                labelErrorMessage.Text = in_text;

                bSuccess = true;
            }
            finally
            {
                if (!bSuccess)
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// A null exception throws at the message call, and the finally block then disposes the
        /// form.
        /// </summary>
        public GPUErrorDialog(ManagedException in_exception)
        {
            bool bSuccess = false;

            try
            {
                InitializeComponent();

                labelErrorMessage.Text = in_exception.GetUserUnderstandableMessage();

                bSuccess = true;
            }
            finally
            {
                if (!bSuccess)
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// Base disposal sits in finally so it runs even when components.Dispose throws.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }


        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

            this.labelErrorMessage = new System.Windows.Forms.Label();
            this.checkBoxDoNotShowAgain = new System.Windows.Forms.CheckBox();
            this.btnYes = new System.Windows.Forms.Button();
            this.btnNo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelErrorMessage
            // 
            this.labelErrorMessage.AutoSize = true;
            this.labelErrorMessage.Location = new System.Drawing.Point(12, 14);
            this.labelErrorMessage.Name = "labelErrorMessage";
            this.labelErrorMessage.Size = new System.Drawing.Size(87, 13);
            this.labelErrorMessage.TabIndex = 0;
            this.labelErrorMessage.Text = "<Error Message>";
            // 
            // checkBoxDoNotShowAgain
            // 
            this.checkBoxDoNotShowAgain.AutoSize = true;
            this.checkBoxDoNotShowAgain.Location = new System.Drawing.Point(113, 112);
            this.checkBoxDoNotShowAgain.Name = "checkBoxDoNotShowAgain";
            this.checkBoxDoNotShowAgain.Size = new System.Drawing.Size(174, 17);
            this.checkBoxDoNotShowAgain.TabIndex = 1;
            this.checkBoxDoNotShowAgain.Text = "Do not show this warning again";
            this.checkBoxDoNotShowAgain.UseVisualStyleBackColor = true;
            // 
            // btnYes
            // 
            this.btnYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnYes.Location = new System.Drawing.Point(110, 147);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(94, 27);
            this.btnYes.TabIndex = 2;
            this.btnYes.Text = "Yes";
            this.btnYes.UseVisualStyleBackColor = true;
            // 
            // btnNo
            // 
            this.btnNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnNo.Location = new System.Drawing.Point(224, 147);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(94, 27);
            this.btnNo.TabIndex = 3;
            this.btnNo.Text = "No";
            this.btnNo.UseVisualStyleBackColor = true;
            // 
            // GPUErrorDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(428, 183);
            this.ControlBox = false;
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.checkBoxDoNotShowAgain);
            this.Controls.Add(this.labelErrorMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GPUErrorDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Intel® GPA";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
