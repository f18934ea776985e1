namespace GT.TraceAnalysis
{
	namespace Trace
	{
	}
}
