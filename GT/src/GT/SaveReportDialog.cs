/*
 * Asks for a free-text description and, through a save-file picker, a target path, then writes the
 * error report with that description through GtErrors.WriteErrorReport. It works on its own deep
 * copy of the report document.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;

namespace GT
{
	public partial class SaveReportDialog : System.Windows.Forms.Form
	{
		public SaveReportDialog(System.Xml.XmlDataDocument doc)
		{
			bool bSuccess = false;

			try
			{
				m_errorDocument = doc.CloneNode(true) as XmlDataDocument;
				InitializeComponent();

				bSuccess = true;
			}
			finally
			{
				if (!bSuccess)
					base.Dispose(true);
			}
		}

		protected override void Dispose(bool disposing)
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

		private void IDClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void IDOk_Click(object sender, EventArgs e)
		{
			if (dlgSaveReport.ShowDialog(this) != DialogResult.OK)
			{
				// IDOk carries DialogResult OK, which would close the form; resetting it to None
				// keeps the form open when the file picker is cancelled.
				DialogResult = DialogResult.None;
				return;
			}
			GtErrors.WriteErrorReport(m_errorDocument, edtDescription.Text, dlgSaveReport.FileName);
			Close();
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveReportDialog));
			this.IDClose = new System.Windows.Forms.Button();
			this.IDOk = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.edtDescription = new System.Windows.Forms.TextBox();
			this.dlgSaveReport = new System.Windows.Forms.SaveFileDialog();
			this.SuspendLayout();
			// 
			// IDClose
			// 
			this.IDClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.IDClose, "IDClose");
			this.IDClose.Name = "IDClose";
			this.IDClose.UseVisualStyleBackColor = true;
			this.IDClose.Click += new System.EventHandler(this.IDClose_Click);
			// 
			// IDOk
			// 
			this.IDOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.IDOk, "IDOk");
			this.IDOk.Name = "IDOk";
			this.IDOk.UseVisualStyleBackColor = true;
			this.IDOk.Click += new System.EventHandler(this.IDOk_Click);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.MaximumSize = new System.Drawing.Size(400, 0);
			this.label4.Name = "label4";
			// 
			// edtDescription
			// 
			resources.ApplyResources(this.edtDescription, "edtDescription");
			this.edtDescription.Name = "edtDescription";
			// 
			// dlgSaveReport
			// 
			resources.ApplyResources(this.dlgSaveReport, "dlgSaveReport");
			// 
			// SaveReportDialog
			// 
			this.AcceptButton = this.IDOk;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.IDClose;
			this.ControlBox = false;
			this.Controls.Add(this.edtDescription);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.IDOk);
			this.Controls.Add(this.IDClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "SaveReportDialog";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private Button IDClose;
		private Button IDOk;
		private Label label4;
		private TextBox edtDescription;
		private SaveFileDialog dlgSaveReport;

		private System.Xml.XmlDataDocument m_errorDocument;
		private System.ComponentModel.Container components;
	}
}
