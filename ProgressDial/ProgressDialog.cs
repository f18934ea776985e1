using System;
using System.Drawing;
using System.Windows.Forms;
using Database;

namespace ProgressDial
{
	/// <summary>
	/// Simple progress dialog class, which allows the calling code
	/// to create a progress indicator that can be canceled by the
	/// user, and can be accessed from any thread safely.  Instantiate
	/// the class with a parent (usually the form being blocked by
	/// the modality of the dialog).  It will appear in the center
	/// of the parent control.
	/// </summary>
	public class ProgressDialog : System.Windows.Forms.Form, IProgress
	{
		//----------------------------------
		//        Private member data
		//----------------------------------
		
		/// <summary>
		/// The parent control, used for positioning, blocking and invoking GUI updates.
		/// </summary>
		private Control m_parent;

		/// <summary>
		/// Saves the 'canceled' state.  Returned as a result of <see cref="IProgress.Canceled"/>
		/// </summary>
		private bool m_canceled;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Button provided for user to request that the operation be canceled.
		/// </summary>
		private System.Windows.Forms.Button cancelButton;

		/// <summary>
		/// The progress bar control, for showing progress visually to the user.
		/// </summary>
		private System.Windows.Forms.ProgressBar bar;

		/// <summary>
		/// The top text in the dialog, where method <see cref="ProgressDial.ProgressDialog.SetMainText"/> displays its value.
		/// </summary>
		private System.Windows.Forms.Label topLabel;

		/// <summary>
		/// The middle text in the dialog, where method <see cref="ProgressDial.ProgressDialog.SetStatusText"/> displays its value.
		/// </summary>
		private System.Windows.Forms.Label statusLabel;

		/// <summary>
		/// The default constructor for the class.
		/// </summary>
		/// <param name="parent">The parent control, used for sizing and control blocking.</param>
		public ProgressDialog(Control parent)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Assigning the form's CancelButton makes Escape click cancelButton, so Escape sets
			// the canceled flag the same way the button does.
			CancelButton = cancelButton;

			m_parent = parent;
		}

		#region Public Methods
		/// <summary>
		/// A generic delegate for methods with obvious names and no arguments or return type.
		/// </summary>
		private delegate void DoInvokeDelegate();

		/// <summary>
		/// Simplified interface into the <see cref="System.Windows.Forms.Control.BeginInvoke(Delegate)"/>
		/// method on the owning control.
		/// </summary>
		/// <seealso cref="System.Windows.Forms.Control.BeginInvoke(Delegate)"/>
		/// <remarks>Calls <see cref="System.Windows.Forms.Control.BeginInvoke(Delegate)"/>.</remarks>
		private void DoInvoke(DoInvokeDelegate d)
		{
			// BeginInvoke queues the delegate on the parent's UI thread and returns at once, so
			// every public setter is callable from a worker thread but takes effect later. The
			// parent's handle must already exist or BeginInvoke throws.
			m_parent.BeginInvoke(d);
		}

		/// <summary>
        /// Sets the range used in the progress display.
		/// </summary>
		/// <param name="lo">The low end of the range.</param>
		/// <param name="hi">The high end of the range.</param>
		public void SetRange(int lo, int hi)
		{
			// The lambda captures lo and hi; setting Minimum before Maximum can throw if the new
			// minimum exceeds the current maximum, and ProgressBar clamps Value into the new
			// range.
			DoInvoke(delegate()
			{
				bar.Minimum = lo;
				bar.Maximum = hi;
			});
		}

		/// <summary>
		/// Sets the wording for the highest level of the progress display.
		/// </summary>
		/// <param name="text">Text to display above the progress bar.</param>
		public void SetMainText(string text)
		{
			DoInvoke(delegate()
			{
				topLabel.Text = text;
			});
		}

		/// <summary>
		/// Sets the wording for the middle level of the progress display.
		/// </summary>
		/// <param name="text">Text to display below the progress bar.</param>
		public void SetStatusText(string text)
		{
			DoInvoke(delegate()
			{
				statusLabel.Text = text;
			});
		}

		/// <summary>
		/// Allows the calling code to determine if the user has requested cancelation.
		/// </summary>
		/// <returns>True if the user has canceled, otherwise false.</returns>
		public bool Canceled() { return m_canceled; }

		/// <summary>
		/// Trivial handler for clicks on the Cancel button.
		/// </summary>
		/// <param name="sender">N/A</param>
		/// <param name="e">N/A</param>
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			// Plain bool written on the UI thread and read by Canceled from the worker; the worker
			// polls it and never sees a callback.
			m_canceled = true;
		}

		/// <summary>
		/// Sets the progress bar to a specified value.
		/// </summary>
		/// <param name="value">New value</param>
		public void Increment(int value)
		{
			// Despite the name this sets an absolute position, not a delta; a value outside
			// Minimum..Maximum throws on the UI thread, not in the caller.
			DoInvoke(delegate()
			{
				bar.Value = value;
			});
		}

		/// <summary>
		/// Re-displays a progress dialog that has been previously hidden by calling
		/// <see cref="ProgressDial.ProgressDialog.Hide"/>, usually by the owning code,
		/// but could also be via user action.&nbsp;May be closed using method
		/// <see cref="ProgressDial.ProgressDialog.CloseFromOtherThread"/>.
		/// </summary>
		public void Show()
		{
			// Disabling the parent imitates modality without blocking the UI thread the way
			// ShowDialog would; Hide re-enables it.
			DoInvoke(delegate()
			{
				m_parent.Enabled = false;
				int cx = m_parent.Width,
					cy = m_parent.Height;

				// Centres on the parent's Location, which is relative to its own container for
				// child controls, so this is screen-centred only when the parent is a top-level
				// form. Example: parent at 100,100 sized 600x400 with this 390x179 dialog gives
				// 100+(300-195)=205, 100+(200-89)=211.
				int x = m_parent.Location.X + (cx / 2 - this.Width / 2),
					y = m_parent.Location.Y + (cy / 2 - this.Height / 2);
				this.Location = new Point(x, y);

				// Manual start position is needed or the designer's CenterParent would override
				// the Location just computed.
				StartPosition = FormStartPosition.Manual;
				base.Show(m_parent);
			});
		}

		/// <summary>
		/// De-emphasizes the display of the dialog, by hiding it from view.&nbsp;This is
		/// useful for modal interactions with the user that occur while the operation continues.
		/// </summary>
		/// <seealso cref="ProgressDial.ProgressDialog.Show"/>
		public void Hide()
		{
			DoInvoke(delegate()
			{
				base.Hide();
				m_parent.Enabled = true;
			});
		}

		/// <summary>
		/// Handler for the dialog close event, which triggers a click on the Cancel button.
		/// </summary>
		/// <param name="sender">N/A</param>
		/// <param name="e">N/A</param>
		private void ProgressDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Any close, including the one caused by setting DialogResult, marks the operation as
			// canceled.
			cancelButton.PerformClick();
		}

		/// <summary>
		/// Terminates the dialog in a thread-friendly way, allowing for code running
		/// in a secondary thread to close a progress dialog when its operation is complete.
		/// </summary>
		public void CloseFromOtherThread()
		{
			DoInvoke(delegate()
			{
				// Setting DialogResult closes the form only while it is shown modally; since Show
				// uses the modeless base.Show, Close is called as well, which goes through
				// FormClosing, which also sets the canceled flag.
				DialogResult = DialogResult.OK;
				m_parent.Enabled = true;
				Close();
			});
		}
		#endregion

		#region System-generated Code replaced with functional equivalent

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressDialog));
            this.cancelButton = new System.Windows.Forms.Button();
            this.bar = new System.Windows.Forms.ProgressBar();
            this.topLabel = new System.Windows.Forms.Label();
            this.statusLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(150, 88);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 0;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // bar
            // 
            this.bar.Location = new System.Drawing.Point(15, 59);
            this.bar.Name = "bar";
            this.bar.Size = new System.Drawing.Size(347, 23);
            this.bar.TabIndex = 1;
            // 
            // topLabel
            // 
            this.topLabel.Location = new System.Drawing.Point(18, 9);
            this.topLabel.Name = "topLabel";
            this.topLabel.Size = new System.Drawing.Size(344, 13);
            this.topLabel.TabIndex = 2;
            this.topLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // statusLabel
            // 
            this.statusLabel.Location = new System.Drawing.Point(15, 22);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(347, 35);
            this.statusLabel.TabIndex = 3;
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ProgressDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(374, 140);
            this.ControlBox = false;
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.topLabel);
            this.Controls.Add(this.bar);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProgressDialog_FormClosing);
            this.ResumeLayout(false);
		}
		#endregion
	}
}
