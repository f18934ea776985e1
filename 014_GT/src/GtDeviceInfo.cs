namespace GT
{
	public enum GT_METRIC_PROCESSING_FLAGS { }

	public enum GT_METRIC_DATATYPE { }

	public enum GT_METRIC_SOURCE { }
}
