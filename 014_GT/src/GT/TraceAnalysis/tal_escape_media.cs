namespace GT.TraceAnalysis
{
}
