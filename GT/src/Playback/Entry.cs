namespace Playback
{
	using System;
	using GT;

	/// <summary>
	/// One entry of a capture open on the playback server.
	/// </summary>
	public struct Entry
	{
		public UInt32 Id;
		public ENTRY_TYPE Type;
		public UInt16 Subtype;
		public UInt32 Size;
		public bool Present;
	}

	/// <summary>
	/// Where a piece of entry data goes: entry, data version, offset in the entry and byte count.
	/// </summary>
	public struct EntryInfo
	{
		public UInt32 id;
		public UInt32 version;
		public UInt32 offset;
		public UInt32 size;
	}
}
