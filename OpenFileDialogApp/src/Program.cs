/*
 * Enables visual styles, then calls Process on a new OpenFileDialog.
 */
using System;
using System.Windows.Forms;

namespace OpenFileDialogApp
{
    static class Program
    {
        /// <summary>
        /// Windows Forms dialogs need a single-threaded apartment on the main thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            new OpenFileDialog().Process();
        }
    }
}
