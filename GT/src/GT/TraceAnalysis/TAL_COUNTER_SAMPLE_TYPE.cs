/*
 * Numbers counter sample kinds from 0 to 3: software, then hardware thread, core and package.
 */
namespace GT.TraceAnalysis
{
	public enum TAL_COUNTER_SAMPLE_TYPE
	{
		TAL_COUNTER_SAMPLE_TYPE_SOFTWARE = 0,
		TAL_COUNTER_SAMPLE_TYPE_HW_THREAD,
		TAL_COUNTER_SAMPLE_TYPE_CORE,
		TAL_COUNTER_SAMPLE_TYPE_PACKAGE,
	}
}
