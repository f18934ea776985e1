/*
 * Parameter kinds are numbered implicitly from PARAM_NONE at 0, so PARAM_I16V is 14, and inserting
 * a member shifts every later value.
 */
namespace GT.TraceAnalysis
{
	namespace Trace
	{
		public enum MANAGED_PARAM_TYPE
		{
			PARAM_NONE = 0,
			PARAM_U8,
			PARAM_I32,
			PARAM_I32V,
			PARAM_U32,
			PARAM_I64,
			PARAM_U64,
			PARAM_I64V,
			PARAM_FLOATV,
			PARAM_STRING,
			PARAM_STRING_HANDLE,
			PARAM_ID,
			PARAM_RELATION,
			PARAM_ESCAPE_CODE,
			PARAM_I16V,
		}
	}
}
