/*
 * Holds the trace metadata sub-opcodes, and only the symbol table, with value 0, is defined.
 */
namespace GT.TraceAnalysis
{
	public enum TAL_ESCAPE_TRACE_METADATA_OPCODE
	{
		TAL_ESCAPE_TRACE_METADATA_SYMBOL_TABLE = 0,
	}
}
