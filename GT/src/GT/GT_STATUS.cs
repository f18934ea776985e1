namespace GT
{
	/// <summary>
	/// Server status reported through rpc_stub.RpcStatusHandler.
	/// </summary>
	public enum GT_STATUS
	{
	}
}
