/*
 * Assigns explicit opcode numbers, leaving a gap between 10 and 16 and using the top byte values
 * 254 and 255 for file version and end of file.
 */
namespace GT.TraceAnalysis
{
	public enum TAL_ESCAPE_OPCODE
	{
		TAL_ESCAPE_OPCODE_THREAD_DATA = 1,
		TAL_ESCAPE_OPCODE_CAPTURE_PROGRESS = 2,
		TAL_ESCAPE_OPCODE_COMMAND = 3,
		TAL_ESCAPE_OPCODE_MIN_TIME_FENCE = 4,
		TAL_ESCAPE_OPCODE_DEPRECATED = 5,
		TAL_ESCAPE_OPCODE_THREAD_DATA_Z = 6,
		TAL_ESCAPE_OPCODE_TRACE_METADATA = 7,
		TAL_ESCAPE_OPCODE_PROCESS_DATA = 8,
		TAL_ESCAPE_OPCODE_SYMBOL_DICTIONARY = 9,
		TAL_ESCAPE_OPCODE_CONTEXT_SWITCH_DATA = 10,
		TAL_ESCAPE_OPCODE_SCREEN_IMAGE = 16,
		/// <summary>
		/// GPA_ESC_USER_IMAGE shares 16 with TAL_ESCAPE_OPCODE_SCREEN_IMAGE, so a value of 16
		/// cannot tell the two names apart.
		/// </summary>
		GPA_ESC_USER_IMAGE = 16,
		TAL_ESCAPE_OPCODE_GFX_DATA = 17,
		TAL_ESCAPE_OPCODE_PROCESS_DATA_ETW = 18,
		TAL_ESCAPE_OPCODE_MEDIA_DATA = 19,
		TAL_ESCAPE_OPCODE_FILEVERSION = 254,
		TAL_ESCAPE_OPCODE_EOF = 255,
	}
}
