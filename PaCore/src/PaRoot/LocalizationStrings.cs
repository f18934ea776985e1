namespace PaCore.PaRoot
{
    /// <summary>User-visible strings of the trace files this library opens.</summary>
    internal static class LocalizationStrings
    {
        public const string FileExtension = ".gpa_trace";
        public const string FileFilter = "Trace files (*.gpa_trace)|*.gpa_trace|All files (*.*)|*.*";
    }
}
