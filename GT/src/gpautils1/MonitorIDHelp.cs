/*
 * Maps parts of the monitor UI to the names of their help-page files, with index.htm as the page
 * used by default.
 */
using GT;

namespace gpautils1
{
    public class MonitorIDHelp
    {
		/// <summary>
		/// Each value is a bare file name, not a path, so the code that opens help must supply the
		/// folder or base URL.
		/// </summary>
		public const string DEFAULT = "index.htm";
		public const string SETTING_UP_TRACING_OPTIONS = "Enabling_Tracing_in_Your_Application.htm"; 
		public const string ANALYZE_APPLICATION_DIALOG_BOX = "Dialog_Box_Analyze_Application.htm";
		public const string DEFAULT_KEYBOARD_SHORTCUT_ASSIGNMENTS = "Default_Keyboard-shortcut_Assignments.htm";
		public const string CONFIGURING_HUD_DISPLAY_OPTIONS = "Configuring_HUD_Display_Options.htm";
		public const string SETTING_UP_TRIGGERS = "Setting_up_Triggers.htm";
		public const string CONFIGURING_METRICS_TO_BE_COLLECTED = "Configuring_Metrics_to_be_Collected.htm";
		public const string PREFERENCES_DIALOG_BOX = "Dialog_Box_Preferences.htm";
		public const string MEDIA_PERFORMANCE_DIALOG_BOX = "Media_Performance_Dialog_Box.htm";
		public const string LOG_WINDOW = "Window_Log.htm";
		public const string ABOUT_WINDOW = "Window_About.htm";
    }
}
