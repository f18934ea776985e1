namespace GT.TraceAnalysis
{
	namespace Trace
	{
		/// <summary>
		/// Implicit numbering from zero; order must not change.
		/// </summary>
		public enum MANAGED_READ_MODE
		{
			READ_ALL = 0,
			IGNORE_CTX,
			ONLY_CTX,
		}
	}
}
