/*
 * Shows a modal checklist of task names so the user can choose which tasks to aggregate by. The
 * constructor keeps the document, builds the controls, then asks the document's selection engine
 * for the names of Task objects, passing NameQueryResultCallback. That callback later fills the
 * list box on the UI thread and re-checks any indices stored earlier by SetCheckedItems. Callers
 * read the choice through ChosenTaskNames or GetCheckedItems after OK or Cancel closes the form.
 */
#region Using

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace PaCore.PaRoot.Dialogs
{
    #region TaskAggregatesDialog

    /// <summary>
    /// Dialog that lists task names from the selection engine and lets the user check which ones to
    /// aggregate by.
    /// </summary>
    class TaskAggregatesDialog : Form
    {
        #region private variables

        private IContainer components;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;

        private System.Windows.Forms.CheckedListBox listBoxTaskName;
        private System.Windows.Forms.Label label2;

        private List<string> m_Names = new List<string>();
        /// <summary>
        /// Keeps the collection reference as given, not a copy of its indices; its contents are
        /// read only when the callback runs.
        /// </summary>
        private System.Windows.Forms.CheckedListBox.CheckedIndexCollection m_CheckedTaskIndices;
        private PaCoreDocument m_PaCoreDocument;
        #endregion

        #region Constructor

        public TaskAggregatesDialog(PaCoreDocument in_Document)
        {
            this.m_PaCoreDocument = in_Document;

            // This must come before GetNames, because the callback writes listBoxTaskName, which
            // is null until InitializeComponent creates it.
            InitializeComponent();

            // queue up the name query
            PaCore.SelectionProcessingEngine.SelectionProcessingEngine engine = m_PaCoreDocument.SelectionProcessingEngine;
            // The type set limits the name query to Task objects alone.
            HashSet<PaCore.PaObjectModel.PaObjectType> view = new HashSet<PaCore.PaObjectModel.PaObjectType>();
            view.Add(PaCore.PaObjectModel.PaObjectType.Task);
            // The name query runs asynchronously; the list box fills only when
            // NameQueryResultCallback fires, possibly on another thread.
            engine.GetNames(view, null, NameQueryResultCallback);
        }
        #endregion

        #region Property

        public IEnumerable<string> ChosenTaskNames
        {
            // Reads the list box's current checks; the cast holds because every item comes from
            // the string list the callback adds.
            get { return this.listBoxTaskName.CheckedItems.Cast<string>(); }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Both ref parameters receive the list box's own collections, so later check changes show
        /// through them.
        /// </summary>
        public void GetCheckedItems(ref CheckedListBox.CheckedIndexCollection out_CheckedTaskIndices, ref CheckedListBox.CheckedItemCollection out_CheckedTaskItems)
        {
            out_CheckedTaskIndices = this.listBoxTaskName.CheckedIndices;
            out_CheckedTaskItems = this.listBoxTaskName.CheckedItems;
        }

        /// <summary>
        /// Stores indices to re-check once names arrive; has no visible effect if called after the
        /// callback has already run.
        /// </summary>
        public void SetCheckedItems(CheckedListBox.CheckedIndexCollection in_CheckedTaskIndices)
        {
            this.m_CheckedTaskIndices = in_CheckedTaskIndices;
        }

        public List<string> TaskNames
        {
            get { return this.m_Names; }
        }
        #endregion

        #region Callbacks
        private void NameQueryResultCallback(List<string> in_Data)
        {
            // The engine may call back on a worker thread; re-post to the UI thread before
            // touching the list box.
            if (this.InvokeRequired)
            {
                // Queues this same method with the same data on the UI thread and returns at once;
                // on that second pass InvokeRequired is false, so the list is filled there.
                BeginInvoke(new PaCore.SelectionProcessingEngine.NameQueryCallback(this.NameQueryResultCallback), new Object[] { in_Data });
                return;
            }

            m_Names = in_Data;

            // A null result leaves the existing items and m_Names is null afterwards, so TaskNames
            // can then return null.
            if (this.m_Names != null)
            {
                this.listBoxTaskName.Items.Clear();
                // With Sorted set, the list box order can differ from m_Names; names "b","a" land
                // with "a" at index 0.
                this.listBoxTaskName.Items.AddRange(this.m_Names.Cast<object>().ToArray<object>());
            }

            if(this.m_CheckedTaskIndices != null)
            { 
                // Indices refer to positions in the sorted list box, so they only match if the
                // same name set comes back.
                foreach (int index in this.m_CheckedTaskIndices)
                {
                    // Skips indices past the new item count, such as index 5 when only three names
                    // came back.
                    if (index < this.listBoxTaskName.Items.Count)
                        this.listBoxTaskName.SetItemChecked(index, true);
                }
            }
        }
        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sorted is set on the list box here, which decides what the restored indices point at;
        /// AcceptButton and CancelButton make Enter and Esc close with OK or Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskAggregatesDialog));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.listBoxTaskName = new System.Windows.Forms.CheckedListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(207, 380);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(125, 380);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // listBoxTaskName
            // 
            this.listBoxTaskName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxTaskName.CheckOnClick = true;
            this.listBoxTaskName.FormattingEnabled = true;
            this.listBoxTaskName.Location = new System.Drawing.Point(7, 22);
            this.listBoxTaskName.MinimumSize = new System.Drawing.Size(274, 94);
            this.listBoxTaskName.Name = "listBoxTaskName";
            this.listBoxTaskName.Size = new System.Drawing.Size(274, 349);
            this.listBoxTaskName.Sorted = true;
            this.listBoxTaskName.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(131, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Aggregate by Task Name:";
            // 
            // TaskAggregatesDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(289, 410);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.listBoxTaskName);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TaskAggregatesDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Define Task Aggregates ";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
    #endregion
}
