namespace PaCore.Panels {
    partial class BarChartPanel 
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarChartPanel));
            this.m_TaskGroups = new TaskGroups(this);
            this.ToolStrip = new System.Windows.Forms.ToolStrip();
            this.VTSelector = new System.Windows.Forms.ToolStripDropDownButton();
            this.VTSortBy = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.XScaleInc = new System.Windows.Forms.ToolStripButton();
            this.XScaleDec = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.YScaleInc = new System.Windows.Forms.ToolStripButton();
            this.YScaleDec = new System.Windows.Forms.ToolStripButton();
            this.ResetZoom = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ToolStrip.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TaskGroups
            // 
            this.m_TaskGroups.AutoScroll = true;
            this.m_TaskGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TaskGroups.Location = new System.Drawing.Point(0, 0);
            this.m_TaskGroups.Name = "BarChart";
            this.m_TaskGroups.Size = new System.Drawing.Size(582, 400);
            this.m_TaskGroups.TabIndex = 1;
            // 
            // ToolStrip
            // 
            this.ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.VTSelector,
            this.VTSortBy,
            this.toolStripLabel1,
            this.XScaleInc,
            this.XScaleDec,
            this.toolStripLabel2,
            this.YScaleInc,
            this.YScaleDec,
            this.toolStripSeparator1,
            this.ResetZoom});
            this.ToolStrip.Location = new System.Drawing.Point(0, 0);
            this.ToolStrip.Name = "ToolStrip";
            this.ToolStrip.Size = new System.Drawing.Size(582, 25);
            this.ToolStrip.TabIndex = 2;
            this.ToolStrip.Text = "toolStrip1";
            // 
            // VTSelector
            // 
            this.VTSelector.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.VTSelector.Image = ((System.Drawing.Image)(resources.GetObject("VTSelector.Image")));
            this.VTSelector.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.VTSelector.Name = "VTSelector";
            this.VTSelector.Size = new System.Drawing.Size(62, 22);
            this.VTSelector.Text = "&Display...";
            this.VTSelector.AutoToolTip = false;
            // 
            // VTSortBy
            // 
            this.VTSortBy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.VTSortBy.Image = ((System.Drawing.Image)(resources.GetObject("VTSortBy.Image")));
            this.VTSortBy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.VTSortBy.Name = "VTSortBy";
            this.VTSortBy.Size = new System.Drawing.Size(52, 22);
            this.VTSortBy.Text = "&Sort...";
            this.VTSortBy.AutoToolTip = false;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(17, 22);
            this.toolStripLabel1.Text = "X:";
            // 
            // XScaleInc
            // 
            this.XScaleInc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.XScaleInc.Image = global::PaCore.Properties.Resources.magnify_plus_16;
            this.XScaleInc.Name = "XScaleInc";
            this.XScaleInc.Size = new System.Drawing.Size(23, 22);
            this.XScaleInc.ToolTipText = "X-Axis: Zoom In";
            this.XScaleInc.Click += new System.EventHandler(this.XScaleInc_Click);
            // 
            // XScaleDec
            // 
            this.XScaleDec.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.XScaleDec.Image = global::PaCore.Properties.Resources.magnify_minus_16;
            this.XScaleDec.Name = "XScaleDec";
            this.XScaleDec.Size = new System.Drawing.Size(23, 22);
            this.XScaleDec.Text = "-X";
            this.XScaleDec.ToolTipText = "X-Axis: Zoom Out";
            this.XScaleDec.Click += new System.EventHandler(this.XScaleDec_Click);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(17, 22);
            this.toolStripLabel2.Text = "Y:";
            // 
            // YScaleInc
            // 
            this.YScaleInc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.YScaleInc.Image = global::PaCore.Properties.Resources.magnify_plus_16;
            this.YScaleInc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.YScaleInc.Name = "YScaleInc";
            this.YScaleInc.Size = new System.Drawing.Size(23, 22);
            this.YScaleInc.ToolTipText = "Y-Axis: Zoom In";
            this.YScaleInc.Click += new System.EventHandler(this.YScaleInc_Click);
            // 
            // YScaleDec
            // 
            this.YScaleDec.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.YScaleDec.Image = global::PaCore.Properties.Resources.magnify_minus_16;
            this.YScaleDec.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.YScaleDec.Name = "YScaleDec";
            this.YScaleDec.Size = new System.Drawing.Size(23, 22);
            this.YScaleDec.ToolTipText = "Y-Axis: Zoom Out";
            this.YScaleDec.Click += new System.EventHandler(this.YScaleDec_Click);
            // 
            // ResetZoom
            // 
            this.ResetZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ResetZoom.Image = global::PaCore.Properties.Resources.magnify_reset_16;
            this.ResetZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ResetZoom.Name = "ResetZoom";
            this.ResetZoom.Size = new System.Drawing.Size(23, 22);
            this.ResetZoom.ToolTipText = "Reset Zoom";
            this.ResetZoom.Click += new System.EventHandler(this.ResetZoom_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_TaskGroups);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(582, 400);
            this.panel1.TabIndex = 3;
            // 
            // BarChartPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ToolStrip);
            this.Name = "Task Groups";
            this.Size = new System.Drawing.Size(582, 425);
            this.ToolStrip.ResumeLayout(false);
            this.ToolStrip.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TaskGroups m_TaskGroups;
        private PaCore.PaRoot.PaCoreDocument m_PaCoreDocument;

        private System.Windows.Forms.ToolStrip ToolStrip;
        private System.Windows.Forms.ToolStripDropDownButton VTSelector;
        private System.Windows.Forms.ToolStripDropDownButton VTSortBy;

        // Store the TaskGroupData
        private System.Collections.Generic.List<PaCore.DataBase.TaskGroupData>
           m_TaskGroupData = new System.Collections.Generic.List<PaCore.DataBase.TaskGroupData>();

        private System.Collections.Generic.HashSet<System.Drawing.Color>  m_TaskGroupColors
            = new System.Collections.Generic.HashSet<System.Drawing.Color>();

        private System.Collections.Generic.HashSet<string> m_VisibleTaskGroupNames = new System.Collections.Generic.HashSet<string>();

        internal const uint ID_FIELD_INDEX = 0;
        internal const uint TYPE_FIELD_INDEX = 1;

        private System.Windows.Forms.Panel panel1;
       
        private System.Windows.Forms.ToolStripButton YScaleDec;
        private System.Windows.Forms.ToolStripButton YScaleInc;
        private System.Windows.Forms.ToolStripButton XScaleDec;
        private System.Windows.Forms.ToolStripButton XScaleInc;
        private System.Windows.Forms.ToolStripButton ResetZoom;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    }
}
