namespace GT
{
	namespace TraceAnalysis
	{
	}
}
