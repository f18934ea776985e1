/*
 * Defines read modes 0 to 2 plus four aliases: three alias READ_ALL, and
 * MANAGED_TRACE_READ_MODE_TRACE_EVENTS equals ONLY_CTX, value 2.
 */
namespace GT.TraceAnalysis
{
	namespace Trace
	{
		public enum MANAGED_READ_MODE
		{
			READ_ALL = 0,
			IGNORE_CTX,
			ONLY_CTX,
			MANAGED_TRACE_READ_MODE_NONE = READ_ALL,
			MANAGED_TRACE_READ_MODE_CONTEXT_SWITCH_EVENTS = READ_ALL,
			MANAGED_TRACE_READ_MODE_TRACE_EVENTS = ONLY_CTX,
			MANAGED_READ_BLOCKING = READ_ALL,
		}
	}
}
