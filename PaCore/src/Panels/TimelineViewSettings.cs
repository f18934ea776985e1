using PaCore.Common;

namespace PaCore.Panels
{
    /// <summary>The settings key prefix of the timeline's options, and their check at start.</summary>
    public static class TimelineViewSettings
    {
        public static readonly string ms_TimelineViewUri = typeof(TimelineView).FullName + ".";

        /// <summary>
        /// Puts back the default time format when the stored one names no format, so the documents
        /// that parse it never meet an unknown name.
        /// </summary>
        public static void ValidateTimelineViewSettings()
        {
            string key = ms_TimelineViewUri + "TimeFormat";
            string stored = SettingsManager.Singleton.Get<string>(key, Utils.TimeFormat.Milliseconds.ToString());
            bool known = false;
            foreach (string name in System.Enum.GetNames(typeof(Utils.TimeFormat)))
            {
                known |= string.Equals(name, stored, System.StringComparison.OrdinalIgnoreCase);
            }
            if (!known)
            {
                SettingsManager.Singleton.Set<string>(key, Utils.TimeFormat.Milliseconds.ToString());
            }
        }
    }
}
