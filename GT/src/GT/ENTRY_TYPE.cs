namespace GT
{
	/// <summary>
	/// Kind of a capture file entry, stored in 7 bits of the entry record. The GL names and the
	/// DX names stand for the same kinds.
	/// </summary>
	public enum ENTRY_TYPE
	{
		ENTRY_TYPE_CALL = 1,
		ENTRY_TYPE_STATE_BLOCK = 2,
		ENTRY_TYPE_RESOURCE = 3,
		ENTRY_TYPE_DATA_BLOCK = 4,
		DISPLAY_ERG_MAP = 5,
		API_CALL = ENTRY_TYPE_CALL,
		STATE_BLOCK = ENTRY_TYPE_STATE_BLOCK,
		RESOURCE = ENTRY_TYPE_RESOURCE,
		DATA_RESOURCE = ENTRY_TYPE_DATA_BLOCK,
	}
}
