/*
 * Names three negative argument codes, with ARG_INVALID set well apart from the other two.
 */
namespace GT.TraceAnalysis
{
	namespace Trace
	{
		public enum MANAGED_ARG_TYPE
		{
			ARG_INVALID = -100,
			ARG_B = -2,
			ARG_A = -1,
		}
	}
}
