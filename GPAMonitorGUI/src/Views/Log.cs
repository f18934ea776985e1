/*
 * Keeps a header and a growing buffer of timestamped entries, and rebuilds the read-only text box
 * from both whenever either changes. The Close button and a user close both hide the form, so the
 * same instance can be shown again with its text intact.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GPAMonitorGUI
{
    /// <summary>
    /// The monitor's log window: a header and the messages written since start, newest last.
    /// </summary>
    public class Log : Form
    {
        private TextBox textBoxLog;
        private Button buttonClose;
        private string m_header = "";
        private System.Text.StringBuilder m_entries = new System.Text.StringBuilder();

        public Log()
        {
            textBoxLog = new TextBox();
            textBoxLog.Multiline = true;
            textBoxLog.ReadOnly = true;
            textBoxLog.ScrollBars = ScrollBars.Both;
            textBoxLog.Dock = DockStyle.Fill;
            textBoxLog.Name = "textBoxLog";
            buttonClose = new Button();
            buttonClose.Text = "Close";
            buttonClose.Dock = DockStyle.Bottom;
            buttonClose.Click += delegate { Hide(); };
            Controls.Add(textBoxLog);
            Controls.Add(buttonClose);
            ActiveControl = buttonClose;
            Text = "Log";
            Name = "Log";
            ClientSize = new Size(520, 320);
            StartPosition = FormStartPosition.CenterScreen;
            FormClosing += Log_FormClosing;
        }

        /// <summary>
        /// Closing only hides the window, so the log keeps its messages.
        /// </summary>
        private void Log_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Other close reasons, such as application exit, are let through so the form really
            // closes.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        public void SetHeaderOfLog(string in_header)
        {
            m_header = in_header;
            UpdateText();
        }

        public void WriteInfoToErrorLog(string in_message, bool in_isError)
        {
            // Each entry is the local time in general format, then " Error: " or one space, the
            // message and CRLF.
            m_entries.Append(DateTime.Now.ToString("G")).Append(in_isError ? " Error: " : " ").Append(in_message).Append("\r\n");
            UpdateText();
        }

        public string LogText
        {
            get { return textBoxLog.Text; }
        }

        private void UpdateText()
        {
            // The header always takes the first line, even when empty, so an empty header leaves a
            // blank first line.
            textBoxLog.Text = m_header + "\r\n" + m_entries.ToString();
        }
    }
}
