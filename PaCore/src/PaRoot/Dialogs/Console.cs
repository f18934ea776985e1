/*
 * Shows the logging engine's messages in a five-column tree list and lets the user narrow them by
 * severity and by a context string. The two filter fields, m_SelectedSeverity and m_StringFilter,
 * are the state every path shares. Each combo box handler updates one field and then calls
 * LoadLogMessages, which clears the list and refills it from a newly fetched filter. The save
 * button hands the same two fields to the logging engine. Until the severity box first fires,
 * m_SelectedSeverity holds the enum's default value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static PaCore.Logging.LoggingEngine;
using Message = PaCore.Logging.LoggingEngine.Message;
using PaCore.PaObjectModel;

namespace PaCore.PaRoot.Dialogs
{
    /// <summary>
    /// Dialog that lists logged messages, filtered by a severity and a context string, and saves
    /// the same filtered set to a log file.
    /// </summary>
    internal class Console : Form
    {
        /// <summary>
        /// Replaced on every reload with the filter fetched by the latest LoadLogMessages call;
        /// nothing else in this class reads it.
        /// </summary>
        private LogFilter m_Filter = null;
        /// <summary>
        /// Only the severity box handler writes this field, and both the list reload and the log
        /// save read it.
        /// </summary>
        private Severity m_SelectedSeverity;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button closeButton;
        /// <summary>
        /// Each message becomes one top-level node whose five sub-items fill the columns in order.
        /// </summary>
        private PaCore.PaRoot.Controls.LicensedTreeList m_Messages;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.ComboBox m_FilterBySeverity;
        private System.Windows.Forms.ComboBox m_FilterByString;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button m_ButtonClose;
        private System.Windows.Forms.Button m_ButtonSave;
        /// <summary>
        /// Starts out matching the first entry in the context filter combo box, so the first load
        /// shows the same filter the box displays.
        /// </summary>
        private String m_StringFilter = "PlatformAnalyzer";

        /// <summary>
        /// InitializeComponent attaches the Load, selection, text and click handlers, so none of
        /// them can fire before it returns.
        /// </summary>
        public Console()
        {
            InitializeComponent();
        }

        private void Console_Load( object sender, EventArgs e )
        {
			// Messages are loaded before the combo boxes get their text; setting the text raises
			// the change handlers, which reload the list a second time.
			LoadLogMessages();
            m_FilterBySeverity.Text = m_FilterBySeverity.Items[0].ToString();
            m_FilterByString.Text = m_FilterByString.Items[0].ToString();
        }

        /// <summary>
        /// Rebuilds the whole list on every filter change. The filter is fetched again each time so
        /// that its Count covers messages logged since the last load.
        /// </summary>
        private void LoadLogMessages()
        {
            m_Messages.Nodes.Clear();
            m_Filter = PaCore.Logging.LoggingEngine.Singleton.GetLogFilter();

            // Passes a start of 0 and the filter's current Count, so the request spans every
            // message the filter holds, with the severity and context filters applied on top.
            List<Message> messages = m_Filter.GetMessages( 0, m_Filter.Count, m_SelectedSeverity, m_StringFilter );
            foreach ( Message msg in messages )
            {
                RicherComponents.ControlsV4.RichTreeListNS.RTLTreeNode node = new RicherComponents.ControlsV4.RichTreeListNS.RTLTreeNode();
                // Null fields become empty strings and newlines become spaces, so each message
                // stays on a single row of the list.
                string context  = ( msg.Context  != null ? msg.Context           : "" ).Replace( '\n', ' ' );
                // Time and Severity are turned into text with ToString before the null test, while
                // the other three fields are tested as they are.
                string timeStr  = ( msg.Time.ToString() != null ? msg.Time.ToString() : "" ).Replace('\n', ' ');
                string severity = ( msg.Severity.ToString()  != null ? msg.Severity.ToString()  : "" ).Replace('\n', ' ');
                string value    = ( msg.Value    != null ? msg.Value              : "" ).Replace( '\n', ' ' );
                string source   = ( msg.Source   != null ? msg.Source             : "" ).Replace( '\n', ' ');
                // The order the sub-items are added must match the column order set in
                // InitializeComponent: Context, Time, Severity, Message, Source.
                node.SubItems.Add( context   );		// Context
                node.SubItems.Add( timeStr   ); 	// Time
                node.SubItems.Add( severity  );		// Severity
                node.SubItems.Add( value     );		// Value
                node.SubItems.Add( source    );     // Source
                m_Messages.Nodes.Add( node );
            }
        }

        private void m_FilterBySeverity_SelectedIndexChanged( object sender, EventArgs e )
        {
            // The case labels must match the combo box item text exactly. Any item with no case
            // here throws, so adding an item to the box means adding a case too.
            string selected = ( string )m_FilterBySeverity.SelectedItem;

            switch ( selected )
            {
                case "<<Show All>>":
                    m_SelectedSeverity = Severity.All;
                    break;
                case "Message":
                    m_SelectedSeverity = Severity.Message;
                    break;
                case "Warning":
                    m_SelectedSeverity = Severity.Warning;
                    break;
                case "NotImplemented":
                    m_SelectedSeverity = Severity.NotImplemented;
                    break;
                case "Error":
                    m_SelectedSeverity = Severity.Error;
                    break;
                case "Critical":
                    m_SelectedSeverity = Severity.Critical;
                    break;
                case "Never":
                    m_SelectedSeverity = Severity.Never;
                    break;
                default:
                    throw new System.MissingFieldException( "Missing handling for the specified combo box item." );
            }
            LoadLogMessages();
        }

        private void m_FilterByString_TextChanged( object sender, EventArgs e )
        {
            // Any typed text, including empty text, becomes the context filter, and the list
            // reloads on every keystroke.
            m_StringFilter = m_FilterByString.Text;
            LoadLogMessages();
        }

        private void m_ButtonSave_Click( object sender, EventArgs e )
        {
            // Saves using the current severity and context filter, so the file holds what the list
            // shows rather than the full log.
            PaCore.Logging.LoggingEngine.Singleton.SaveLogFile( m_SelectedSeverity, m_StringFilter );
        }

        /// <summary>
        /// Only the designer container is disposed here; the child controls are disposed by the
        /// base Form.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// The resource manager is built on TaskAggregatesDialog, so the form icon is read from
        /// that dialog's resources. The list is anchored on all four sides, so it grows with the
        /// form. m_ButtonClose is both the form's CancelButton and a DialogResult.Cancel button, so
        /// Escape and OK both close the dialog the same way. The context box keeps the default
        /// editable style, which is why typing raises TextChanged on every keystroke.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( TaskAggregatesDialog ) );
            this.components = new System.ComponentModel.Container();
            RicherComponents.ControlsV4.RichTreeListNS.RTLColumn contextColumn  = new RicherComponents.ControlsV4.RichTreeListNS.RTLColumn();
            RicherComponents.ControlsV4.RichTreeListNS.RTLColumn timeColumn     = new RicherComponents.ControlsV4.RichTreeListNS.RTLColumn();
            RicherComponents.ControlsV4.RichTreeListNS.RTLColumn severityColumn = new RicherComponents.ControlsV4.RichTreeListNS.RTLColumn();
            RicherComponents.ControlsV4.RichTreeListNS.RTLColumn messageColumn  = new RicherComponents.ControlsV4.RichTreeListNS.RTLColumn();
            RicherComponents.ControlsV4.RichTreeListNS.RTLColumn sourceColumn   = new RicherComponents.ControlsV4.RichTreeListNS.RTLColumn();
            this.closeButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.m_FilterBySeverity = new System.Windows.Forms.ComboBox();
            this.m_FilterByString = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_Messages = new PaCore.PaRoot.Controls.LicensedTreeList();
            this.m_ButtonClose = new System.Windows.Forms.Button();
            this.m_ButtonSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right );
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point( 864, 397 );
            this.closeButton.Margin = new System.Windows.Forms.Padding( 3, 7, 7, 7 );
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size( 75, 23 );
            this.closeButton.TabIndex = 5;
            this.closeButton.Text = "Ok";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right );
            this.saveButton.Location = new System.Drawing.Point( 781, 755 );
            this.saveButton.Margin = new System.Windows.Forms.Padding( 0 );
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size( 75, 23 );
            this.saveButton.TabIndex = 4;
            this.saveButton.Text = "Save Log";
            this.saveButton.UseVisualStyleBackColor = true;
            // 
            // m_FilterBySeverity
            // 
            this.m_FilterBySeverity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_FilterBySeverity.FormattingEnabled = true;
            this.m_FilterBySeverity.Items.AddRange( new object[] {
                "<<Show All>>",
                "Message",
                "Warning",
                "Error",
                "Critical" } );
            this.m_FilterBySeverity.Location = new System.Drawing.Point( 97, 7 );
            this.m_FilterBySeverity.Name = "m_FilterBySeverity";
            this.m_FilterBySeverity.Size = new System.Drawing.Size( 112, 21 );
            this.m_FilterBySeverity.TabIndex = 6;
            this.m_FilterBySeverity.SelectedIndexChanged += new System.EventHandler( this.m_FilterBySeverity_SelectedIndexChanged );
            // 
            // m_FilterByString
            // 
            this.m_FilterByString.FormattingEnabled = true;
            this.m_FilterByString.Items.AddRange( new object[] {
                "PlatformAnalyzer" } );
            this.m_FilterByString.Location = new System.Drawing.Point( 333, 7 );
            this.m_FilterByString.Name = "m_FilterByString";
            this.m_FilterByString.Size = new System.Drawing.Size( 121, 21 );
            this.m_FilterByString.TabIndex = 8;
            this.m_FilterByString.TextChanged += new System.EventHandler( this.m_FilterByString_TextChanged );
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 7, 10 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 85, 13 );
            this.label1.TabIndex = 9;
            this.label1.Text = "Filter by Severity:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point( 216, 10 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 77, 13 );
            this.label2.TabIndex = 10;
            this.label2.Text = "Filter Context by String:";
            this.label2.AutoSize = true;
            // 
            // m_Messages
            // 
            this.m_Messages.BackColor = System.Drawing.SystemColors.ControlLightLight;
            contextColumn.ImageIndex = -1;
            contextColumn.Name = "Context";
            contextColumn.Text = "Context";
            timeColumn.ImageIndex = -1;
            timeColumn.Name = "Time";
            timeColumn.Text = "Time";
            severityColumn.ImageIndex = -1;
            severityColumn.Name = "Severity";
            severityColumn.Text = "Severity";
            messageColumn.ImageIndex = -1;
            messageColumn.Name = "Message";
            messageColumn.Text = "Message";
            messageColumn.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            messageColumn.Width = 283;
            sourceColumn.ImageIndex = -1;
            sourceColumn.Name = "Source";
            sourceColumn.Text = "Source";
            sourceColumn.Width = 119;
            this.m_Messages.Columns.AddRange( new RicherComponents.ControlsV4.RichTreeListNS.RTLColumn[] {
                contextColumn,
                timeColumn,
                severityColumn,
                messageColumn,
                sourceColumn } );
            this.m_Messages.HotTrackingColor = System.Drawing.SystemColors.HotTrack;
            this.m_Messages.Location = new System.Drawing.Point( 7, 35 );
            this.m_Messages.Name = "m_Messages";
            this.m_Messages.WordWrap = false;
            this.m_Messages.AutoHeight = false;
            this.m_Messages.SelectedTextColor = System.Drawing.SystemColors.HighlightText;
            this.m_Messages.SelectionColor = System.Drawing.SystemColors.Highlight;
            this.m_Messages.ShadedColumnMode = RicherComponents.ControlsV4.Common.RCShadedColumnModes.None;
            this.m_Messages.Size = new System.Drawing.Size( 725, 385 );
            this.m_Messages.TabIndex = 3;
            this.m_Messages.SnapLastColumn = true;
            this.m_Messages.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.m_Messages.UnfocusedSelectionColor = System.Drawing.SystemColors.Control;
            this.m_Messages.UnfocusedSelectionTextColor = System.Drawing.SystemColors.ControlText;
            this.m_Messages.Margin = new System.Windows.Forms.Padding( 7, 7, 7, 35 );
            this.m_Messages.Anchor = ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right );
            // 
            // m_ButtonClose
            // 
            this.m_ButtonClose.Anchor = ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right );
            this.m_ButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_ButtonClose.Location = new System.Drawing.Point( 658, 427 );
            this.m_ButtonClose.Margin = new System.Windows.Forms.Padding( 3, 7, 7, 7 );
            this.m_ButtonClose.Name = "m_ButtonClose";
            this.m_ButtonClose.Size = new System.Drawing.Size( 75, 23 );
            this.m_ButtonClose.TabIndex = 13;
            this.m_ButtonClose.Text = "OK";
            this.m_ButtonClose.UseVisualStyleBackColor = true;
            // 
            // m_ButtonSave
            // 
            this.m_ButtonSave.Anchor = ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right );
            this.m_ButtonSave.Location = new System.Drawing.Point( 573, 427 );
            this.m_ButtonSave.Margin = new System.Windows.Forms.Padding( 0 );
            this.m_ButtonSave.Name = "m_ButtonSave";
            this.m_ButtonSave.Size = new System.Drawing.Size( 80, 23 );
            this.m_ButtonSave.TabIndex = 12;
            this.m_ButtonSave.Text = "Save Log...";
            this.m_ButtonSave.UseVisualStyleBackColor = true;
            this.m_ButtonSave.Click += new System.EventHandler( this.m_ButtonSave_Click );
            // 
            // Console
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 740, 455 );
            this.MinimumSize = new System.Drawing.Size( 740, 455 );
            this.MinimizeBox = false;
            this.CancelButton = this.m_ButtonClose;
            this.Controls.Add( this.m_ButtonClose );
            this.Controls.Add( this.m_ButtonSave );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.m_FilterByString );
            this.Controls.Add( this.m_FilterBySeverity );
            this.Controls.Add( this.closeButton );
            this.Controls.Add( this.m_Messages );
            this.Controls.Add( this.saveButton );
            this.Icon = ( ( System.Drawing.Icon )( resources.GetObject( "$this.Icon" ) ) );
            this.Name = "Console";
            this.Text = "Console";
            this.Load += new System.EventHandler( this.Console_Load );
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}
