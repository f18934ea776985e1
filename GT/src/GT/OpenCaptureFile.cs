using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GT;

namespace gpautils1
{
    /// <summary>The program an Open dialog picks captures for.</summary>
    public enum Application_Type
    {
        PlatformAnalyzer
    }

    /// <summary>
    /// The Open Trace dialog: lists the captures in the documents folder (trace files, and result
    /// folders for the platform profiler) with their type, time and size; the chosen ones are in
    /// OpenedFiles as (path relative to the documents folder, type) pairs.
    /// </summary>
    public class OpenCaptureFile : Form
    {
        public const string TraceType = "Trace";
        public const string DirectoryType = "Directory";
        private const string TraceExtension = ".gpa_trace";
        private const string ResultFolderMarker = "*.amplxe";

        private readonly Application_Type m_AppType;
        private readonly string m_Folder;
        private ListView m_List;
        private Button m_OpenButton;
        private Button m_CancelButton;
        private Label m_FolderLabel;

        public OpenCaptureFile(Application_Type in_AppType)
        {
            m_AppType = in_AppType;
            m_Folder = Utility.GetIGPADocsPath();
            OpenedFiles = new List<Tuple<string, string>>();
            InitializeComponent();
            Populate();
        }

        public List<Tuple<string, string>> OpenedFiles { get; private set; }

        /// <summary>The captures under the folder, newest first.</summary>
        public static List<Tuple<string, string>> FindCaptures(string in_Folder, Application_Type in_AppType)
        {
            var found = new List<Tuple<string, string, DateTime>>();
            if (Directory.Exists(in_Folder))
            {
                foreach (string file in Directory.GetFiles(in_Folder, "*" + TraceExtension, SearchOption.AllDirectories))
                {
                    if (file.EndsWith(TraceExtension, StringComparison.OrdinalIgnoreCase))
                        found.Add(Tuple.Create(Relative(in_Folder, file), TraceType, File.GetLastWriteTime(file)));
                }
                if (in_AppType == Application_Type.PlatformAnalyzer)
                {
                    foreach (string dir in Directory.GetDirectories(in_Folder, "*", SearchOption.AllDirectories))
                    {
                        if (Directory.GetFiles(dir, ResultFolderMarker).Length > 0)
                            found.Add(Tuple.Create(Relative(in_Folder, dir), DirectoryType, Directory.GetLastWriteTime(dir)));
                    }
                }
            }
            return found.OrderByDescending(f => f.Item3).Select(f => Tuple.Create(f.Item1, f.Item2)).ToList();
        }

        private static string Relative(string in_Folder, string in_Path)
        {
            return in_Path.Substring(in_Folder.Length).TrimStart('\\', '/');
        }

        private void Populate()
        {
            m_List.BeginUpdate();
            m_List.Items.Clear();
            foreach (Tuple<string, string> capture in FindCaptures(m_Folder, m_AppType))
            {
                string full = Path.Combine(m_Folder, capture.Item1);
                bool isDir = capture.Item2 == DirectoryType;
                DateTime time = isDir ? Directory.GetLastWriteTime(full) : File.GetLastWriteTime(full);
                string size = isDir ? "" : ((new FileInfo(full).Length + 1023) / 1024).ToString("N0") + " KB";
                ListViewItem item = new ListViewItem(new string[] { capture.Item1, capture.Item2, time.ToString("g"), size });
                item.Tag = capture;
                m_List.Items.Add(item);
            }
            m_List.EndUpdate();
            m_OpenButton.Enabled = false;
        }

        private void Accept()
        {
            if (m_List.SelectedItems.Count == 0)
                return;
            OpenedFiles.Clear();
            foreach (ListViewItem item in m_List.SelectedItems)
                OpenedFiles.Add((Tuple<string, string>)item.Tag);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            m_FolderLabel = new Label();
            m_List = new ListView();
            m_OpenButton = new Button();
            m_CancelButton = new Button();
            SuspendLayout();

            m_FolderLabel.AutoEllipsis = true;
            m_FolderLabel.Location = new Point(12, 9);
            m_FolderLabel.Size = new Size(616, 18);
            m_FolderLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            m_FolderLabel.Text = m_Folder;

            m_List.View = View.Details;
            m_List.FullRowSelect = true;
            m_List.MultiSelect = true;
            m_List.HideSelection = false;
            m_List.Location = new Point(12, 30);
            m_List.Size = new Size(616, 300);
            m_List.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            m_List.Columns.Add("Name", 320);
            m_List.Columns.Add("Type", 80);
            m_List.Columns.Add("Modified", 120);
            m_List.Columns.Add("Size", 80, HorizontalAlignment.Right);
            m_List.SelectedIndexChanged += (s, e) => m_OpenButton.Enabled = m_List.SelectedItems.Count > 0;
            m_List.ItemActivate += (s, e) => Accept();

            m_OpenButton.Text = "&Open";
            m_OpenButton.Location = new Point(472, 340);
            m_OpenButton.Size = new Size(75, 23);
            m_OpenButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            m_OpenButton.Click += (s, e) => Accept();

            m_CancelButton.Text = "Cancel";
            m_CancelButton.DialogResult = DialogResult.Cancel;
            m_CancelButton.Location = new Point(553, 340);
            m_CancelButton.Size = new Size(75, 23);
            m_CancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            AcceptButton = m_OpenButton;
            CancelButton = m_CancelButton;
            ClientSize = new Size(640, 375);
            Controls.Add(m_FolderLabel);
            Controls.Add(m_List);
            Controls.Add(m_OpenButton);
            Controls.Add(m_CancelButton);
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Open Trace";
            ResumeLayout(false);
        }
    }
}
