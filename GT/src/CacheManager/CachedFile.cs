namespace CacheManager
{
	using System;

	/// <summary>
	/// A file in the playback server's capture cache.
	/// </summary>
	public struct CachedFile
	{
		public String Name;
		public UInt64 Size;
	}
}
