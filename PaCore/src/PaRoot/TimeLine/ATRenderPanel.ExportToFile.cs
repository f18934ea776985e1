using System;
using System.IO;
using System.Text;
using System.Threading;

using PaCore.PaRoot.Dialogs;
using PaCore.Utils;

namespace PaCore.PaRoot.TimeLine
{
    partial class ATRenderPanel
    {
        /// <summary>
        /// Export callback of the aggregate track: one row per pixel column of the drawn height
        /// field, with the column's start and end time and its height (the number of tasks over it,
        /// times three). Runs on the task engine with the ExportDialog shown; cancels at a row
        /// boundary when mre is set.
        /// </summary>
        private void ExportToFile(string file, ExportDialog.EXPORT_TYPE type, ExportDialog.EXPORT_FORMAT format, ExportDialog dialog, ManualResetEvent mre)
        {
            HeightField hf = m_HeightFieldFinal;
            int[] heights = hf.data == null ? null : (int[])hf.data.Clone();
            if (heights == null || heights.Length == 0)
            {
                dialog.BeginInvoke(new ExportDialog.OnErrorDelegate(dialog.OnError), "Export Failed:  No Data Selected");
                return;
            }

            StreamWriter output = Helpers.OpenFileForWriting(file, dialog);
            if (output == null)
                return;
            output.AutoFlush = true;

            char delimiter = format == ExportDialog.EXPORT_FORMAT.EXPORT_FORMAT_CSV ? ',' : ' ';
            StringBuilder build = new StringBuilder();
            build.Append("Start Time").Append(delimiter).Append("End Time").Append(delimiter).Append("Height").Append("\r\n");
            output.Write(build.ToString());

            double step = (hf.End - hf.Start) / heights.Length;
            for (int i = 0; i < heights.Length; i++)
            {
                if (mre.WaitOne(0))
                    break;
                build.Length = 0;
                build.Append('"').Append(hf.Start + i * step).Append('"').Append(delimiter);
                build.Append('"').Append(hf.Start + (i + 1) * step).Append('"').Append(delimiter);
                build.Append(heights[i]).Append("\r\n");
                output.Write(build.ToString());
                dialog.BeginInvoke(new ExportDialog.UpdateProgressDelegate(dialog.UpdateProgressBar), (int)(100.0 * (i + 1) / heights.Length));
            }
            output.Close();

            if (dialog.Cancelled)
            {
                File.Delete(file);
                dialog.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            else
            {
                dialog.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }
    }
}
