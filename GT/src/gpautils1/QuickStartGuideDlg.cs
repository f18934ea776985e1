/*
 * Shows a welcome dialog with a link to a local guide page and a "don't show again" box, and keeps
 * that choice in the shared settings file. ShowDialogIfEnabled reads IsEnabled and, only when it
 * is true, shows a modal instance and then disposes it. The OK button writes the inverted checkbox
 * state back through IsEnabled.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

namespace gpautils1
{
	/// <summary>
	/// Summary description for QuickStartGuideDlg.
	/// </summary>
	public class QuickStartGuideDlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// Opened from the folder that holds the running executable.
		/// </summary>
		private const string docName = "Quick_Start_Guide.htm";
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.CheckBox dontShowAgainCheckBox;
		private System.Windows.Forms.LinkLabel quickStartGuideLinkLabel;

        /// <summary>
        /// Each access builds a new CommonSettings and reloads the file, so the value reflects
        /// writes by other processes; if loading fails, Load resets to defaults and the getter
        /// returns true. The setter loads before saving so the other settings in the file are kept.
        /// </summary>
        public static bool IsEnabled
        {
            get
            {
                GT.CommonSettings commonSettings = new GT.CommonSettings();
                commonSettings.Load();

                GT.QuickStartGuideSettings qsgSettings = commonSettings.GetQuickStartGuideSettings();
                return qsgSettings.showQuickStartGuideDialog;
            }
            set
            {
                GT.CommonSettings commonSettings = new GT.CommonSettings();
                commonSettings.Load();

                GT.QuickStartGuideSettings qsgSettings = commonSettings.GetQuickStartGuideSettings();
                qsgSettings.showQuickStartGuideDialog = value;

                commonSettings.Save();
            }
        }

        public QuickStartGuideDlg()
        {
            InitializeComponent();
        }

        public static bool ShowDialogIfEnabled(IWin32Window owner)
        {
            return ShowDialogIfEnabled(owner, FormStartPosition.CenterParent);
        }
        /// <summary>
        /// Returns false without creating a form when disabled, and true once the modal dialog has
        /// closed.
        /// </summary>
        public static bool ShowDialogIfEnabled(IWin32Window owner, FormStartPosition position)
        {
            if (IsEnabled == false)
                return(false);

            QuickStartGuideDlg qsg = new QuickStartGuideDlg();

            try
            {
                qsg.StartPosition = position;
                qsg.TopMost       = false;
                qsg.ShowDialog(owner);
            }
            finally
            {
                qsg.Dispose();
            }
            return(true);
        }

        private void okButton_Click(object sender, System.EventArgs e)
        {
            // A checked box disables future display. Closing the window with its title bar close
            // button skips this handler and leaves the stored value unchanged.
            IsEnabled = ( dontShowAgainCheckBox.Checked == false );

            Close();
        }

		private void quickStartGuideLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// getting this directory of exe file
				string appLocation = Process.GetCurrentProcess().MainModule.FileName;
				string exeName     = Process.GetCurrentProcess().MainModule.ModuleName;

				// The path is cut just before the module name. For example, "C:\Tools\app.exe"
				// with module "app.exe" gives "C:\Tools\", and docName is appended to that.
				// Process.Start then opens the result with the shell's associated program.
				int exeNameIndex = appLocation.IndexOf(exeName);
				string openPath = appLocation.Substring(0, exeNameIndex);

				// adding file name to open
				openPath += docName;
				Process.Start(openPath);			
			}
           catch (Exception exception)
           {
 	            MessageBox.Show("Cannot read \"Quick_Start_Guide.htm\"\n\n" + exception, "GPA Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
           }
   		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components is never assigned in InitializeComponent, so it stays null here and
				// only the base disposal runs.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuickStartGuideDlg));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.quickStartGuideLinkLabel = new System.Windows.Forms.LinkLabel();
			this.okButton = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.dontShowAgainCheckBox = new System.Windows.Forms.CheckBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.quickStartGuideLinkLabel);
			this.groupBox1.Controls.Add(this.okButton);
			this.groupBox1.Location = new System.Drawing.Point(-4, 81);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(412, 124);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// quickStartGuideLinkLabel
			// 
			this.quickStartGuideLinkLabel.LinkArea = new System.Windows.Forms.LinkArea(33, 32);
			this.quickStartGuideLinkLabel.Location = new System.Drawing.Point(16, 16);
			this.quickStartGuideLinkLabel.Name = "quickStartGuideLinkLabel";
			this.quickStartGuideLinkLabel.Size = new System.Drawing.Size(386, 63);
			this.quickStartGuideLinkLabel.TabIndex = 2;
			this.quickStartGuideLinkLabel.TabStop = true;
			this.quickStartGuideLinkLabel.Text = resources.GetString("quickStartGuideLinkLabel.Text");
			this.quickStartGuideLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.quickStartGuideLinkLabel_LinkClicked);
			this.quickStartGuideLinkLabel.UseCompatibleTextRendering = true;
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(321, 91);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(84, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(312, 64);
			this.label1.TabIndex = 2;
			this.label1.Text = "Welcome to Intel® Graphics Performance Analyzers, Version 4.3\r";
			// 
			// dontShowAgainCheckBox
			// 
			this.dontShowAgainCheckBox.AutoSize = true;
			this.dontShowAgainCheckBox.Location = new System.Drawing.Point(12, 215);
			this.dontShowAgainCheckBox.Name = "dontShowAgainCheckBox";
			this.dontShowAgainCheckBox.Size = new System.Drawing.Size(175, 17);
			this.dontShowAgainCheckBox.TabIndex = 3;
			this.dontShowAgainCheckBox.Text = "Don\'t show this message again.";
			this.dontShowAgainCheckBox.UseVisualStyleBackColor = true;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(12, 17);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(64, 64);
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			// 
			// QuickStartGuideDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(404, 242);
			this.Controls.Add(this.dontShowAgainCheckBox);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "QuickStartGuideDlg";
			this.Text = "Intel® Graphics Performance Analyzers";			
			this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
        }
		#endregion

	}
}
