/*
 * Shows export progress in a small window and runs the export as a task on the shared task engine.
 * The constructor wraps the database, file, type and format in an ExportTask and gives that task
 * the dialog's ManualResetEvent. OnShown schedules the task, and its Execute hands the file, type,
 * format, dialog and event to the supplied callback. The callback reports through
 * UpdateProgressBar and OnError. Completion, an error or the Cancel button sets the event, and the
 * button checks it to tell a running export from a finished one.
 */
#region Using

using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using PaCore.DataBase;
using PaCore.TaskingEngine;
using PaCore.Panels;
using syvoZa;

#endregion

namespace PaCore.PaRoot.Dialogs
{
    #region Interface

    public partial class ExportDialog : Form
    {
        /// <summary>
        /// Neither enum is inspected in this class; both are only carried through ExportTask to the
        /// callback.
        /// </summary>
        public enum EXPORT_TYPE
        {
            EXPORT_TYPE_SELECTED = 0,
            EXPORT_TYPE_ALL = 1,
        }

        public enum EXPORT_FORMAT
        {
            EXPORT_FORMAT_TXT = 0,
            EXPORT_FORMAT_CSV = 1,
        }

        public delegate void UpdateProgressDelegate(int percentDone);

        public delegate void OnErrorDelegate(string error);

        /// <summary>
        /// The task is created here but only scheduled in OnShown, so the callback cannot run
        /// before the form is shown.
        /// </summary>
        public ExportDialog(IQueryable in_DB, string file, EXPORT_TYPE type, EXPORT_FORMAT format, ExportTask.InterpretQueryDataCallback callback)
            : base()
        {
            InitializeComponent();

            m_Task = new ExportTask(in_DB, file, type, format, this, callback);
            m_Task.DoneEvent = m_Event;
        }

        public Infragistics.Win.UltraWinProgressBar.UltraProgressBar ProgressBar
        {
            get
            {
                return this.m_UltraProgressBar;
            }
        }

        public bool Cancelled
        {
            get
            {
                return this.m_Cancelled;
            }
        }

        /// <summary>
        /// IncrementValue adds percentDone to the current value instead of setting it. The event is
        /// signaled only when the argument itself reaches Maximum: with Maximum 100, one call with
        /// 100 signals it, while ten calls of 10 fill the bar without signaling.
        /// </summary>
        public void UpdateProgressBar(int percentDone)
        {
            this.m_UltraProgressBar.IncrementValue(percentDone);

            if (percentDone >= this.m_UltraProgressBar.Maximum)
                m_Event.Set();
        }

        public void OnError(string error)
        {
            // Signaling before the message box makes a later button click take the plain closing
            // path rather than the cancel path.
            m_Event.Set();
            MessageBox.Show(this, error, "Intel(R) GPA Platform Analyzer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            this.DialogResult = DialogResult.Cancel;
        }

        private ManualResetEvent m_Event = new ManualResetEvent(false);
        /// <summary>
        /// Volatile so that reads of Cancelled from another thread see the write made by the button
        /// handler.
        /// </summary>
        private volatile bool m_Cancelled;
        private ExportTask m_Task;

        private IContainer components;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar m_UltraProgressBar;
        private System.Windows.Forms.Label m_ProgressLabel;
        private Infragistics.Win.Misc.UltraButton m_UltraButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportDialog));
            this.m_UltraProgressBar = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.m_ProgressLabel = new System.Windows.Forms.Label();
            this.m_UltraButton = new Infragistics.Win.Misc.UltraButton();
            this.SuspendLayout();
            // 
            // m_UltraProgressBar
            // 
            this.m_UltraProgressBar.Location = new System.Drawing.Point(12, 26);
            this.m_UltraProgressBar.Name = "m_UltraProgressBar";
            this.m_UltraProgressBar.Size = new System.Drawing.Size(321, 23);
            this.m_UltraProgressBar.TabIndex = 1;
            this.m_UltraProgressBar.Text = "[Percent]";
            // 
            // m_ProgressLabel
            // 
            this.m_ProgressLabel.AutoSize = true;
            this.m_ProgressLabel.Location = new System.Drawing.Point(12, 8);
            this.m_ProgressLabel.Name = "m_ProgressLabel";
            this.m_ProgressLabel.Size = new System.Drawing.Size(77, 13);
            this.m_ProgressLabel.TabIndex = 0;
            this.m_ProgressLabel.Text = "Saving to file...";
            // 
            // m_UltraButton
            // 
            this.m_UltraButton.Location = new System.Drawing.Point(340, 26);
            this.m_UltraButton.Name = "m_UltraButton";
            this.m_UltraButton.Size = new System.Drawing.Size(81, 23);
            this.m_UltraButton.TabIndex = 2;
            this.m_UltraButton.Text = "Cancel/Done";
            this.m_UltraButton.Click += new System.EventHandler(this.m_UltraButton_Click);
            // 
            // ExportDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(429, 55);
            this.ControlBox = false;
            this.Controls.Add(this.m_UltraButton);
            this.Controls.Add(this.m_ProgressLabel);
            this.Controls.Add(this.m_UltraProgressBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
    #endregion

    #region Glue
    public partial class ExportDialog
    {
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.m_UltraButton.Text = "Cancel";
            TaskEngine.Singleton.ScheduleTask(this.m_Task);
        }

        private void m_UltraButton_Click(object sender, EventArgs e)
        {
            // A 1 ms wait works as a poll: an event that is already set means the export finished
            // or failed, so the click only closes; otherwise the export is marked cancelled first.
            if (!this.m_Event.WaitOne(1))
            {
                this.m_Cancelled = true;
                this.m_UltraButton.DialogResult = DialogResult.Cancel;
                m_Event.Set(); //in case one is currently waiting
            }
            this.Close();
        }
    }
    #endregion

    #region ExportTask

    public partial class ExportDialog
    {
        public class ExportTask : TaskEngine.Task
        {
            public delegate void InterpretQueryDataCallback(string file, EXPORT_TYPE type, EXPORT_FORMAT format, ExportDialog dialog, ManualResetEvent mre);

            public ExportTask(IQueryable in_DB, string file, EXPORT_TYPE type, EXPORT_FORMAT format, ExportDialog dialog, InterpretQueryDataCallback callback)
                : base(in_DB)
            {
                m_File = file;
                m_Type = type;
                m_Format = format;
                m_Dialog = dialog;
                m_Callback = callback;
            }

            public ManualResetEvent DoneEvent
            {
                set { m_Event = value; }
            }

            /// <summary>
            /// m_Event is null unless DoneEvent was set beforehand; the dialog's constructor sets
            /// it right after creating the task.
            /// </summary>
            protected override void Execute()
            {
                m_Callback(m_File, m_Type, m_Format, m_Dialog, m_Event);
            }

            private string m_File;
            private EXPORT_TYPE m_Type;
            private EXPORT_FORMAT m_Format;

            private ExportDialog m_Dialog;
            private ManualResetEvent m_Event;
            private InterpretQueryDataCallback m_Callback;
        }
    }
    #endregion
}
