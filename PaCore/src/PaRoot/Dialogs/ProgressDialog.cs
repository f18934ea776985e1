/*
 * Runs a parser's incremental parse on the task engine while a modal progress dialog shows the
 * percentage and lets the user cancel. ProgressDialog schedules its ParseTask once it is shown.
 * The task loops over ParseSomeMore and posts each percentage back through BeginInvoke, so all
 * control updates run on the dialog's UI thread. Cancel only sets a shared volatile flag, which
 * the loop checks on its next pass. The task then calls ParseEnd and posts either FileVersionError
 * or ParseComplete, and those set DialogResult and close the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using GT;
using PaCore.DataBase;
using PaCore.Logging;
using PaCore.TaskingEngine;
using Infragistics.Win;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinProgressBar;

namespace PaCore.PaRoot.Dialogs
{
    /// <summary>
    /// Work item task that parses the data
    /// </summary>
    internal class ParseTask : TaskEngine.Task
    {
        private readonly ProgressDialog m_Dialog;
        private readonly IDBParse m_Parser;
        /// <summary>
        /// Written by the UI thread through CancelParse and by the catch blocks, and read by the
        /// parse loop. Volatile makes the loop see a click made on another thread.
        /// </summary>
        private volatile bool m_Cancelled;

        public ParseTask(ProgressDialog in_ProgressDialog, IDBParse in_Parser)
            : base(null)
        {
            m_Dialog = in_ProgressDialog;
            m_Parser = in_Parser;
        }

        public void SubmitTask()
        {
            TaskEngine.Singleton.ScheduleTask(this);
        }

        public void CancelParse()
        {
            m_Cancelled = true; 
        }
        protected override void Execute()
        {
            ParseFile();
        }

        private void ParseFile()
        {

            m_Parser.ParseBegin();
            int percentDone = 0;
            bool error = false;
            string ErrorMessage = null;
            // The flag is checked only between chunks, so a cancel takes effect after the current
            // ParseSomeMore call returns.
            while (!m_Parser.ParseDone && !m_Cancelled)
            {
                try
                {
                    m_Parser.ParseSomeMore(ref percentDone);
                    // BeginInvoke queues the update without waiting, so parsing never blocks on
                    // the UI thread.
                    m_Dialog.BeginInvoke(new ProgressDialog.UpdateProgressBarDelegate(m_Dialog.UpdateProgressBar), new object[] { percentDone });
                }
                catch (DBParse.UnsupportedTraceFileFormatException ex)
                {
                    // An unsupported format stops the loop and keeps its message, which later
                    // sends the outcome to FileVersionError instead of ParseComplete.
                    m_Cancelled = true;
                    error = true;
                    ErrorMessage = ex.Message;
                }
                
                catch
                {
                    // Any other exception stops the loop and is reported only as a generic error.
                    // Because m_Cancelled is also set, ParseComplete receives cancelled=true and
                    // error=true.
                    m_Cancelled = true;
                    error = true;
                }
            }
            // ParseEnd learns whether the run was cut short, whether by the user or by an
            // exception.
            m_Parser.ParseEnd(m_Cancelled);
            // The cancel has to happen after the parse end because dataprovider-related cleanup is done in ParseEnd
            if (ErrorMessage != null)
            {
                m_Dialog.BeginInvoke(new ProgressDialog.FileErrorVersionDelegate(m_Dialog.FileVersionError), new object[] {ErrorMessage});
            }
            else
            {
                m_Dialog.BeginInvoke(new ProgressDialog.ParseCompleteDelegate(m_Dialog.ParseComplete), new object[] { m_Cancelled, error });
            }
        }
         
        public delegate void InterpretQueryDataCallback();
    }
    /// <summary>
    /// Progress dialog displayed when data is "optimized"
    /// </summary>
    internal class ProgressDialog : Form
    {
        public Label MinorStatus;

        public delegate void UpdateProgressBarDelegate(int in_PercentDone);
        public delegate void ParseCompleteDelegate(bool in_Cancelled, bool in_Error);
        public delegate void FileErrorVersionDelegate(string in_Message);

        private ParseTask m_Task;
        private IDBParse m_Parser;
        private int m_ProgressCount = 0;
        private UltraProgressBar ultraProgressBar1;
        private UltraButton cancelButton;
        private bool m_Cancelled = false;

        public ProgressDialog(IDBParse in_Parser)
        {
            m_Parser = in_Parser;
            InitializeComponent();
            m_Task = new ParseTask(this, in_Parser);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // BeginInvoke from the task needs the form's window handle, which exists by the time
            // OnShown runs, so the parse starts here rather than in the constructor.
            TaskEngine.Singleton.ScheduleTask(m_Task);
        }
        public void UpdateProgressBar(int in_PercentDone)
        {
            // Only the upper bound is clamped: a report of 130 is shown as 100.
            if (in_PercentDone > 100)
            {
                in_PercentDone = 100;
            }
            ultraProgressBar1.Value = in_PercentDone;
            m_ProgressCount++;
        }

        public void ParseComplete(bool in_Cancelled, bool in_Error)
        {
            // This is true after a user cancel or after any exception, so failed parses also end
            // with DialogResult.Cancel and ParseCancelled returning true.
            if (in_Cancelled)
            {
                m_Cancelled = true;
                DialogResult = DialogResult.Cancel;
                m_Task.Cancel();
            }
            else
            {
                ultraProgressBar1.Value = 100;
                DialogResult = DialogResult.OK;
            }

            // If there was an error and we are not running a smoke test, ask to see if the log file should be saved
            if (in_Error
                && PaRoot.IsSmokeTest == false
                && MessageBox.Show(Utility.GetString(30100), "Error", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
            {
                // Reached only when the user answers Yes. In a smoke test no prompt is shown and
                // no log is saved.
                LoggingEngine.Singleton.SaveLogFile();
            }
            Close();
        }

        public void FileVersionError(string in_ErrorMsg)
        {
            m_Cancelled = true;
            DialogResult = DialogResult.Cancel;
            m_Task.Cancel();
            // Smoke test runs skip the message box, so nothing waits for a click.
            if (PaRoot.IsSmokeTest == false)
            {
                // Throw up an message box to tell the user that this file is not compatable with this app version
                MessageBox.Show(in_ErrorMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            
            }
            Close();
        }


        /// <summary>
        /// Callers read this after the dialog closes to tell a cancelled or failed parse from a
        /// completed one.
        /// </summary>
        public bool ParseCancelled
        {
            get { return m_Cancelled; }
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            // Only raises the flag. The dialog stays open until the task finishes ParseEnd and
            // posts ParseComplete.
            m_Task.CancelParse();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressDialog));
            this.MinorStatus = new System.Windows.Forms.Label();
            this.ultraProgressBar1 = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.cancelButton = new Infragistics.Win.Misc.UltraButton();
            this.SuspendLayout();
            // 
            // MinorStatus
            // 
            this.MinorStatus.Location = new System.Drawing.Point(70, 7);
            this.MinorStatus.Name = "MinorStatus";
            this.MinorStatus.Size = new System.Drawing.Size(240, 15);
            this.MinorStatus.TabIndex = 2;
            this.MinorStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ultraProgressBar1
            // 
            this.ultraProgressBar1.Location = new System.Drawing.Point(7, 7);
            this.ultraProgressBar1.Name = "ultraProgressBar1";
            this.ultraProgressBar1.Size = new System.Drawing.Size(380, 33);
            this.ultraProgressBar1.TabIndex = 3;
            this.ultraProgressBar1.Text = "[Formatted]";
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(314, 47);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // ProgressDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(394, 75);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.ultraProgressBar1);
            this.Controls.Add(this.MinorStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Optimizing data for first-time use";
            this.ControlBox = false;
            this.ResumeLayout(false);

        }

        #endregion
    }
}
