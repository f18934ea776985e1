/*
 * Defines the five startup choices as one internal enum.
 */
namespace PlatformAnalyzer
{
    using Infragistics.Win;
using Infragistics.Win.UltraWinTabbedMdi;
    using System.Data.SqlClient;
    using System.Windows.Forms;

    /// <summary>
    /// Values run 0 to 4 in order, so default(StartupAction) is DoNothing.
    /// </summary>
    internal enum StartupAction
    {
        DoNothing,
        DoLoadFile,
        InvalidFile,
        ShowFileDialog,
        PerformSmokeTest
    }
}
