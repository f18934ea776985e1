/*
 * Declares two enums, one for log verbosity and one for file format revisions.
 */
namespace GT
{
	namespace TraceAnalysis
	{
		public enum TAL_LOG_LEVEL
		{
			TAL_LOG_LEVEL_OFF = 0,
			TAL_LOG_LEVEL_1,
			TAL_LOG_LEVEL_2,
			TAL_LOG_LEVEL_3,
			TAL_LOG_LEVEL_4,
			TAL_LOG_LEVEL_5,
			TAL_LOG_LEVEL_6,
			TAL_LOG_LEVEL_7,
			TAL_LOG_LEVEL_8,
			TAL_LOG_LEVEL_9,
			TAL_LOG_LEVEL_10,
			/// <summary>
			/// The maximum jumps to 255 instead of following TAL_LOG_LEVEL_10 at 11.
			/// </summary>
			TAL_LOG_LEVEL_MAX = 255
		}

		/// <summary>
		/// Values are not in version order: TAL_FILE_VERSION_5_FILE is 0x33 (51) while
		/// TAL_FILE_VERSION_5_NET is 5, so comparing by number ranks the file variant above version
		/// 10.
		/// </summary>
		public enum TAL_FILE_VERSION
		{
			TAL_FILE_VERSION_0 = 0x0,
			TAL_FILE_VERSION_5_FILE = 0x33,
			TAL_FILE_VERSION_5_NET = 0x5,
			TAL_FILE_VERSION_6 = 0x6,
			TAL_FILE_VERSION_7 = 0x7,
			TAL_FILE_VERSION_8 = 0x8,
			TAL_FILE_VERSION_9 = 0x9,
			TAL_FILE_VERSION_10 = 0xa,
			TAL_FILE_VERSION_UNKNOWN = -1
		}
	}
}
