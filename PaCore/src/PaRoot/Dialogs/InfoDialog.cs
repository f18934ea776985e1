/*
 * Shows a fixed-size dialog describing a trace capture: file details, graphics driver, operating
 * system and a preview image. The constructor stores the file name, trace info and image, then
 * runs designer setup before it sizes the columns, fills the three list views and shows the
 * preview. That order matters because the later steps write to controls that InitializeComponent
 * creates. The file size is read from disk. The operating system string from the trace info is
 * split into a name, a bit type and a service pack.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GT;
using GT.Test;

using PaCore.DataBase;
using PaCore.Utils;

namespace PaCore.PaRoot.Dialogs
{
    [Testable]
    public partial class InfoDialog : Form
    {
        #region Fields

        private string m_Filename;
        private TraceInfo m_TraceInfo;
        /// <summary>
        /// May be null, in which case DisplayPreviewImage shows the picture box's error image
        /// instead.
        /// </summary>
        private Image m_TraceImage;
        private const int KILOBYTE = 1024;
        /// <summary>
        /// Divisor that turns a byte count into megabytes for the File Size row.
        /// </summary>
        private const int MEGABYTE = 1048576;

        #endregion

        #region Constructor

        public InfoDialog(string in_Filename, TraceInfo in_TraceInfo, Image in_TraceImage)
        {
            m_Filename = in_Filename;
            m_TraceInfo = in_TraceInfo;
            m_TraceImage = in_TraceImage;

            // Designer setup must come first, because the calls after it dereference the list
            // views and picture box that it creates.
            InitializeComponent();
            InitializeComponents();
            InitializeContents();
			DisplayPreviewImage();
        }

        #endregion


        #region Private Functions

		/// <summary>
		/// A null image shows the error image centred at its own size, while a real image is
		/// stretched to fill the docked picture box. Refresh then forces an immediate repaint.
		/// </summary>
		private void DisplayPreviewImage()
		{
			if (m_TraceImage == null)
			{
				pictureBox.Image = pictureBox.ErrorImage;
				pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
			}
			else
			{
				pictureBox.Image = m_TraceImage;
				pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
			}
			pictureBox.Refresh();
		}

        /// <summary>
        /// The label column is 125 wide in all three lists, and the value column is sized
        /// separately for each list to fit its group box.
        /// </summary>
        private void InitializeComponents()
        {
            int width1 = 125;
            int width2 = 525;
            int width3 = 175;
            int width4 = 160;

            this.listViewCapture.Columns[0].Width = width1;
            this.listViewCapture.Columns[1].Width = width2;
            this.listViewDriver.Columns[0].Width = width1;
            this.listViewDriver.Columns[1].Width = width3;
            this.listViewOS.Columns[0].Width = width1;
            this.listViewOS.Columns[1].Width = width4;
        }


        /// <summary>
        /// Fills each list view with label/value rows. The file named by m_Filename must exist,
        /// because FileInfo.Length throws when it cannot find the file.
        /// </summary>
        private void InitializeContents()
        {   
            string name = m_Filename;

            // Extract the filesize of the trace file
            System.IO.FileInfo fi = new System.IO.FileInfo(name);
            // Example: a 2,621,440-byte file gives 2.5, which is shown as "2.5 MB" with one
            // decimal place.
            double size = fi.Length / (double)MEGABYTE;
            string sizeMB = string.Format("{0:0.0} MB", size);

            // IPA Version Number used to create the trace
            string IPAVer = Utility.GetIGPAVersion();


            //
            //  Capture File Data
            //
            this.listViewCapture.Items.Add(new ListViewItem(new string[] { "File Name:", name }));
            this.listViewCapture.Items.Add(new ListViewItem(new string[] { "DX API Version:", m_TraceInfo.Platform.GfxAPI }));
            this.listViewCapture.Items.Add(new ListViewItem(new string[] { "File Size:", sizeMB }));
            this.listViewCapture.Items.Add(new ListViewItem(new string[] { "Duration:", Helpers.FormatDouble(m_TraceInfo.Duration) 
                                                                                        + " sec"}));
            this.listViewCapture.Items.Add(new ListViewItem(new string[] { "SW Task Count:", m_TraceInfo.NumSWTasks.ToString() }));
            this.listViewCapture.Items.Add(new ListViewItem(new string[] { "HW Task Count:", m_TraceInfo.NumHWTasks.ToString() }));

            this.listViewCapture.Items.Add(new ListViewItem(new string[] { "Task Group Count:", m_TraceInfo.NumTaskGroups.ToString() }));
            this.listViewCapture.Items.Add(new ListViewItem(new string[] { "Marker Count:", m_TraceInfo.NumMarkers.ToString() }));

            //
            //  Graphics Driver Data
            //
            this.listViewDriver.Items.Add(new ListViewItem(new string[] { "Name:", m_TraceInfo.Platform.GpuName }));
            this.listViewDriver.Items.Add(new ListViewItem(new string[] { "Version:", m_TraceInfo.Platform.GfxDriverVersion }));
            this.listViewDriver.Items.Add(new ListViewItem(new string[] { "Date:", m_TraceInfo.Platform.GfxDriverDate }));

            //
            //  Operating System Data
            //

            // Check if OS is 32-bit or 64-bit inside Trace Info, and also extract it's Service Pack string, if there is any.

            // Get the full OS string.
            string os = m_TraceInfo.Platform.OperatingSystemName;


            // Parse string into component fields.
            string bitType = "N/A";
            // Both fields stay "N/A" when the string contains neither "32-bit" nor "64-bit", and
            // os then keeps the full string.
            string servicePack = "N/A";

            // The 32-bit test runs first, so a string that names both keeps the 32-bit result.
            // Example: "Windows XP Professional 32-bit Service Pack 3" gives os "Windows XP
            // Professional " (with the trailing space), bitType "32-bit" and servicePack "Service
            // Pack 3".
            if (m_TraceInfo.Platform.OperatingSystemName.Contains("32-bit"))
            {
                int index = m_TraceInfo.Platform.OperatingSystemName.LastIndexOf("32-bit");
                if (index >= 0)
                {
                    //  OS String
                    if (m_TraceInfo.Platform.OperatingSystemName.Length >= index )
                        os = m_TraceInfo.Platform.OperatingSystemName.Substring(0, index);

                    //  Bit Type
                    bitType = "32-bit";

                    //  Service Pack
                    if (m_TraceInfo.Platform.OperatingSystemName.Contains("Service Pack"))
                    {
                        index = m_TraceInfo.Platform.OperatingSystemName.LastIndexOf("Service Pack");

                        // Length from the last "Service Pack" to the end of the string, so the
                        // whole tail, including any number after it, becomes the service pack
                        // value.
                        int count = m_TraceInfo.Platform.OperatingSystemName.Length - index;
                        if (count > 0 )
                            servicePack = m_TraceInfo.Platform.OperatingSystemName.Substring(index, count);
                    }
                }
            }

            else if (m_TraceInfo.Platform.OperatingSystemName.Contains("64-bit"))
            {
                // Same parsing as the 32-bit branch. It is reached only when "32-bit" is absent.
                int index = m_TraceInfo.Platform.OperatingSystemName.LastIndexOf("64-bit");
                if (index >= 0)
                {
                    //  OS String
                    if (m_TraceInfo.Platform.OperatingSystemName.Length >= index)
                        os = m_TraceInfo.Platform.OperatingSystemName.Substring(0, index);

                    //  Bit Type
                    bitType = "64-bit";

                    //  Service Pack
                    if (m_TraceInfo.Platform.OperatingSystemName.Contains("Service Pack"))
                    {
                        index = m_TraceInfo.Platform.OperatingSystemName.LastIndexOf("Service Pack");

                        int count = m_TraceInfo.Platform.OperatingSystemName.Length - index;
                        if (count > 0)
                            servicePack = m_TraceInfo.Platform.OperatingSystemName.Substring(index, count);
                    }
                }
            }

            this.listViewOS.Items.Add(new ListViewItem(new string[] { "Name:", os }));
            // The Version row holds the bit type, not a version number.
            this.listViewOS.Items.Add(new ListViewItem(new string[] { "Version:", bitType }));
            this.listViewOS.Items.Add(new ListViewItem(new string[] { "Service Pack:", servicePack }));
        }

        
        /// <summary>
        /// Closes the form. buttonOK also carries DialogResult.OK and is the form's CancelButton,
        /// so pressing Escape dismisses the dialog as well.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

    }
}
