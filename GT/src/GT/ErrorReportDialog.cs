/*
 * Shows an error or warning from a chain of managed exceptions as a modal form, or as a Yes/No
 * message box for the YESNO type. Every constructor funnels into _ErrorReportDialog, which builds
 * the controls, turns the exception into an XML report, may write that report to disk at once,
 * fills a tree with one node per exception in the chain, and picks the title and icon from the
 * error type. ShowErrorDialog then moves onto the form's thread and displays it, and the Save
 * button hands the report document to SaveReportDialog. A static flag shared by all instances
 * makes a second fatal report end the process.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GT
{
	public partial class ErrorReportDialog : Form
	{
		/// <summary>
		/// Serves as both AcceptButton and CancelButton and carries DialogResult Cancel, so Enter,
		/// Esc and a click all close the form.
		/// </summary>
		private Button IDClose;

		/// <summary>
		/// Guarded by a null check on the button; the constructors call it only after
		/// _ErrorReportDialog has created the controls.
		/// </summary>
		public void ShowSaveReportButton([MarshalAs(UnmanagedType.U1)] bool in_bShow)
		{
			if (IDSave != null)
				IDSave.Visible = in_bShow;
		}

		/**
		 * Wrapper function to show the dialog if it is created on a separate thread (so that the
		 * dialog's message queue is being popped)
		 * @param in_Owner The object that owns this dialog and should be blocked while the dialog is up
		 */
		public DialogResult ShowErrorDialog(IWin32Window in_Owner)
		{
			// make sure that the Invoke call is marshalled onto the window handle's thread
			if (InvokeRequired)
			{
				// Invoke runs this same method synchronously on the thread that owns the handle
				// and hands back its result, so an off-thread caller still receives the Yes/No or
				// OK answer.
				Object[] args = new Object[1];
				args[0] = in_Owner;
				ShowErrorDialogDelegate ShowErrorCallback = new ShowErrorDialogDelegate(ShowErrorDialog);
				return (DialogResult)Invoke(ShowErrorCallback, args);
			}
			else
			{
				// The designer sets CenterParent, which needs an owner; without one the form is
				// centered on the screen instead.
				if (null == in_Owner)
					StartPosition = FormStartPosition.CenterScreen;

				// YESNO shows a standard message box with the user message in place of this form,
				// and its Yes or No result is returned as is.
				if (ERROR_TYPE.YESNO == m_errorType)
				{
					return MessageBox.Show(in_Owner, m_Exception.GetUserUnderstandableMessage(), "Intel® GPA", MessageBoxButtons.YesNo);
				}

				// The modal result is discarded; every path other than YESNO reports OK.
				ShowDialog(in_Owner);
				return DialogResult.OK;
			}
		}

		/// <summary>
		/// The bool constructor yields only FATAL or WARNING, never YESNO, so once the dialog is
		/// shown the result is OK and this returns true; a repeated fatal report exits the process
		/// inside the constructor instead.
		/// </summary>
		public static bool Show(ManagedException in_Errors, [MarshalAs(UnmanagedType.U1)] bool in_isErrorFatal, IWin32Window in_Owner)
		{
			ErrorReportDialog dialog = new ErrorReportDialog(in_Errors, in_isErrorFatal);
			return dialog.ShowErrorDialog(in_Owner) == DialogResult.OK;
		}

		/// <summary>
		/// Each constructor uses the same pattern: if setup throws, bSuccess stays false and the
		/// finally block disposes the half-built form before the exception propagates.
		/// </summary>
		public ErrorReportDialog(ManagedException in_Errors, ERROR_TYPE in_errorType, [MarshalAs(UnmanagedType.U1)] bool in_bShowSaveBtn)
		{
			bool bSuccess = false;

			try
			{
				_ErrorReportDialog(in_Errors, in_errorType);

				ShowSaveReportButton(in_bShowSaveBtn);

				bSuccess = true;
			}
			finally
			{
				if (!bSuccess)
					base.Dispose(true);
			}
		}

		public ErrorReportDialog(ManagedException in_Errors, ERROR_TYPE in_errorType)
		{
			bool bSuccess = false;

			try
			{
				_ErrorReportDialog(in_Errors, in_errorType);

				bSuccess = true;
			}
			finally
			{
				if (!bSuccess)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// A fatal report claims the static flag; if an earlier fatal report already set it, the
		/// process exits with code -1 at once instead of showing a second dialog. Warnings leave
		/// the flag untouched.
		/// </summary>
		public ErrorReportDialog(ManagedException in_Errors, [MarshalAs(UnmanagedType.U1)] bool in_isErrorFatal)
		{
			bool bSuccess = false;

			try
			{
				if (in_isErrorFatal == true)
				{
					if (m_anErrorWasAlreadyReported == true)
						Environment.Exit(-1);
					else
						m_anErrorWasAlreadyReported = true;

					_ErrorReportDialog(in_Errors, ERROR_TYPE.FATAL);

					bSuccess = true;

					// The early return still runs the finally block, which sees bSuccess true and
					// does nothing.
					return;
				}

				_ErrorReportDialog(in_Errors, ERROR_TYPE.WARNING);

				bSuccess = true;
			}
			finally
			{
				if (!bSuccess)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// Components are disposed first; base.Dispose sits in finally so the form is released even
		/// if that throws.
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
		/// Walks the chain from the given exception back through GetPrevEx, adding one root node
		/// per exception with two children, error class and error code. For an exception A whose
		/// previous one is B, the roots are A then B, each with those two children.
		/// </summary>
		private void GenerateErrTreeView(ManagedException in_Exception)
		{
			if (null == in_Exception)
				return;

			ManagedException pNextExcep = in_Exception;
			while (pNextExcep != null)
			{
				int rootNodeIdx = trvErrorStack.Nodes.Count;
				trvErrorStack.Nodes.Add(pNextExcep.GetMsg());

				string strTemp;

				strTemp = "Error class: " + GtErrors.GetErrorClassMsg(pNextExcep.GetErrClass());
				trvErrorStack.Nodes[rootNodeIdx].Nodes.Add(strTemp);

				int i = pNextExcep.GetErrCode();
				strTemp = "Error code: " + i;
				trvErrorStack.Nodes[rootNodeIdx].Nodes.Add(strTemp);

				if (null == pNextExcep.GetPrevEx()) // no more errors in the stack
					break;

				pNextExcep = pNextExcep.GetPrevEx();
			}//while
		}



		private void IDClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void IDExpand_Click(object sender, EventArgs e)
		{
			// Only the root nodes are iterated; ExpandAll opens each root together with all its
			// descendants.
			for (int i = 0; i < trvErrorStack.Nodes.Count; i++)
				trvErrorStack.Nodes[i].ExpandAll();
		}

		private void IDCollapse_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < trvErrorStack.Nodes.Count; i++)
				trvErrorStack.Nodes[i].Collapse();
		}

		/// <summary>
		/// With the setting AutoSubmitErrorReport on, every report is also written to the
		/// ErrorReports folder of the user's GPA documents.
		/// </summary>
		private void AutoSubmitErrorReport()
		{
			// A missing setting reads as 0, which disables the automatic copy; any non-zero value
			// enables it.
			if (Utility.ReadSettingIntW("AutoSubmitErrorReport", 0) == 0)
				return;
			string folder = System.IO.Path.Combine(Utility.GetIGPADocsPath(true), "ErrorReports");
			// CreateDirectory returns without error when the folder already exists.
			System.IO.Directory.CreateDirectory(folder);
			// A deep clone is written, leaving m_errorReportDoc itself for the Save button; the
			// timestamp runs to milliseconds so reports made within one second get distinct files,
			// and no description is passed.
			GtErrors.WriteErrorReport((System.Xml.XmlDataDocument)m_errorReportDoc.CloneNode(true), null,
				System.IO.Path.Combine(folder, "ErrorReport_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".xml"));
		}

		private void IDSave_Click(object sender, EventArgs e)
		{
			// The save dialog receives the report document built in _ErrorReportDialog and takes
			// its own copy of it.
			SaveReportDialog saveReportDialog = new SaveReportDialog(m_errorReportDoc);
			saveReportDialog.ShowDialog();
		}

		/// <summary>
		/// WARNING and YESNO take the implicit values 2 and 3; ERROR is an alias of GENERIC_ERROR,
		/// so both reach the same switch case.
		/// </summary>
		public enum ERROR_TYPE
		{
			FATAL = 0,
			GENERIC_ERROR = 1,
			WARNING,
			YESNO,
			GPA_MONITOR = 4,
			ERROR = GENERIC_ERROR
		};

		/// <summary>
		/// Static, so shared by every instance in the process; set by the first fatal report and
		/// never cleared here.
		/// </summary>
		private static bool m_anErrorWasAlreadyReported = false;

		/// <summary>
		/// Read by ShowErrorDialog to choose between this form and a message box.
		/// </summary>
		ERROR_TYPE m_errorType;
		ManagedException m_Exception;
		/// <summary>
		/// XML report built from m_Exception; used both by the auto-submit copy and by the Save
		/// button.
		/// </summary>
		System.Xml.XmlDataDocument m_errorReportDoc;

		private System.Windows.Forms.TreeView trvErrorStack;
		private System.Windows.Forms.Button IDSave;
		private System.Windows.Forms.TextBox lblErrMessage;
		private System.Windows.Forms.Button IDExpand;
		private System.Windows.Forms.Button IDCollapse;
		private System.Windows.Forms.PictureBox pictureBox1;

		/// <summary>
		/// Lets ShowErrorDialog pass itself to Invoke.
		/// </summary>
		public delegate DialogResult ShowErrorDialogDelegate(IWin32Window in_Owner);
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.IDClose = new System.Windows.Forms.Button();
            this.IDSave = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblErrMessage = new System.Windows.Forms.TextBox();
            this.trvErrorStack = new System.Windows.Forms.TreeView();
            this.IDExpand = new System.Windows.Forms.Button();
            this.IDCollapse = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // IDClose
            // 
            this.IDClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.IDClose.Location = new System.Drawing.Point(314, 76);
            this.IDClose.Name = "IDClose";
            this.IDClose.Size = new System.Drawing.Size(75, 23);
            this.IDClose.TabIndex = 0;
            this.IDClose.Text = "Close";
            this.IDClose.UseVisualStyleBackColor = true;
            this.IDClose.Click += new System.EventHandler(this.IDClose_Click);
            // 
            // IDSave
            // 
            this.IDSave.Location = new System.Drawing.Point(233, 76);
            this.IDSave.Name = "IDSave";
            this.IDSave.Size = new System.Drawing.Size(75, 23);
            this.IDSave.TabIndex = 1;
            this.IDSave.Text = "Save report";
            this.IDSave.UseVisualStyleBackColor = true;
            this.IDSave.Click += new System.EventHandler(this.IDSave_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(12, 22);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // lblErrMessage
            // 
            this.lblErrMessage.Location = new System.Drawing.Point(50, 22);
            this.lblErrMessage.Multiline = true;
            this.lblErrMessage.Name = "lblErrMessage";
            this.lblErrMessage.ReadOnly = true;
            this.lblErrMessage.Size = new System.Drawing.Size(339, 48);
            this.lblErrMessage.TabIndex = 5;
            this.lblErrMessage.Text = "<Error Message>";
            // 
            // trvErrorStack
            // 
            this.trvErrorStack.Location = new System.Drawing.Point(12, 117);
            this.trvErrorStack.Name = "trvErrorStack";
            this.trvErrorStack.Size = new System.Drawing.Size(289, 174);
            this.trvErrorStack.TabIndex = 2;
            // 
            // IDExpand
            // 
            this.IDExpand.Location = new System.Drawing.Point(307, 239);
            this.IDExpand.Name = "IDExpand";
            this.IDExpand.Size = new System.Drawing.Size(75, 23);
            this.IDExpand.TabIndex = 2;
            this.IDExpand.Text = "Expand All";
            this.IDExpand.UseVisualStyleBackColor = true;
            this.IDExpand.Click += new System.EventHandler(this.IDExpand_Click);
            // 
            // IDCollapse
            // 
            this.IDCollapse.Location = new System.Drawing.Point(307, 268);
            this.IDCollapse.Name = "IDCollapse";
            this.IDCollapse.Size = new System.Drawing.Size(75, 23);
            this.IDCollapse.TabIndex = 3;
            this.IDCollapse.Text = "Collapse All";
            this.IDCollapse.UseVisualStyleBackColor = true;
            this.IDCollapse.Click += new System.EventHandler(this.IDCollapse_Click);
            // 
            // ErrorReportDialog
            // 
            this.AcceptButton = this.IDClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.IDClose;
            this.ClientSize = new System.Drawing.Size(401, 305);
            this.ControlBox = false;
            this.Controls.Add(this.IDExpand);
            this.Controls.Add(this.trvErrorStack);
            this.Controls.Add(this.IDCollapse);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.IDSave);
            this.Controls.Add(this.lblErrMessage);
            this.Controls.Add(this.IDClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ErrorReportDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Intel® GPA - Error";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}


		/// <summary>
		/// Shared body of the constructors.
		/// </summary>
		private void _ErrorReportDialog(ManagedException in_Errors, ERROR_TYPE in_errorType)
		{
			string strTitle = null;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//Form resizes itself, set it back to the desired value
			ClientSize = new System.Drawing.Size(401, 116);
			
			// hide details
			trvErrorStack.Hide();
			// Together with the tree hidden above and the client height cut to 116, which ends
			// just above the tree at y 117, only the message, icon and buttons remain visible.
			IDExpand.Hide();
			IDCollapse.Hide();


			// A null chain is replaced by a placeholder exception, so the report, tree and message
			// steps below always have an object to work on.
			if (null != in_Errors)
				m_Exception = in_Errors;
			else
				m_Exception = new ManagedException(0,0,"No error","",0);

			// The report is built and optionally written to disk before any tree or text is filled
			// in, so auto-submit happens even if the form is never shown.
			m_errorReportDoc = GtErrors.ManagedGetErrorReportXML(m_Exception);
			AutoSubmitErrorReport();

			trvErrorStack.Nodes.Clear();

			GenerateErrTreeView(m_Exception);
			// Only the first root, the exception passed in, is expanded; earlier ones in the chain
			// stay collapsed.
			if (trvErrorStack.Nodes.Count > 0)
				trvErrorStack.Nodes[0].ExpandAll();

			lblErrMessage.Text = m_Exception.GetUserUnderstandableMessage();

			m_errorType = in_errorType;

			// An ERROR_TYPE outside these cases leaves strTitle null, and the title becomes the
			// prefix with nothing after it.
			switch (in_errorType)
			{
			case ERROR_TYPE.FATAL:
			case ERROR_TYPE.GPA_MONITOR:
				strTitle = "Error:  This application will close";
				pictureBox1.Image = System.Drawing.SystemIcons.Error.ToBitmap();
				break;
			case ERROR_TYPE.GENERIC_ERROR:
			case ERROR_TYPE.YESNO:
				strTitle = "Error";
				pictureBox1.Image = System.Drawing.SystemIcons.Error.ToBitmap();
				break;
			case ERROR_TYPE.WARNING:
				strTitle = "Warning";
				pictureBox1.Image = System.Drawing.SystemIcons.Warning.ToBitmap();
				break;
			}

			Text = "Intel® GPA - " + strTitle;

			// Reasserts the designer's CancelButton so Esc closes the form.
			CancelButton = IDClose;
		}
	};
}
