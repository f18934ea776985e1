namespace zalreVik
{
    partial class BarGraph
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
			SetBarStringCallback(null);
			SetMiddleClickHandler(null);
			Dying();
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
			this.barsPanel = new BarPanel();
			this.SuspendLayout();
			//
			// barsPanel
			//
			this.barsPanel.Location = new System.Drawing.Point(45, 3);
			this.barsPanel.Name = "barsPanel";
			this.barsPanel.Size = new System.Drawing.Size(754, 484);
			this.barsPanel.TabIndex = 0;
			//
			// BarGraph
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( barsPanel );
			this.Name = "BarGraph";
			this.Size = new System.Drawing.Size(802, 490);
			this.ResumeLayout(false);

        }
        #endregion

        #region Private Data
        private BarPanel barsPanel;
        System.Drawing.Color m_varianceColor;
        System.Drawing.Color m_graphBackColor;
        System.Drawing.Color m_selectionColor;
        System.Drawing.Color m_markerColor;

        private System.Collections.Generic.List<BarTypeProperties> m_BarTypes = new System.Collections.Generic.List<BarTypeProperties>();

        private int tickLength = 5;
        private const int toolTipReshowDelay = 1000;
        private System.Windows.Forms.ToolTip m_toolTip;
        private System.Threading.AutoResetEvent m_toolTipEvent;
        private System.Threading.ManualResetEvent m_dying;
        private VoidCallback m_middleClickHandler;
        #endregion
    }
}
