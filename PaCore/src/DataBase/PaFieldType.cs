namespace PaCore.DataBase
{
	/// <summary>
	/// Lists the field kinds a caller can name: the nesting depth, or one of three names.
	/// </summary>
	public enum PaFieldType
	{
		TaskNestingDepth,
		ObjectName,
		ParameterName,
		CounterName,
	}
}
