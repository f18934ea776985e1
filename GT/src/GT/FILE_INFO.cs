/*
 * Declares a binary header layout packed with no padding, so it can be marshalled byte for byte
 * from a native buffer into managed fields. Its counts, sizes and 64-bit offsets locate an index,
 * a block of short entries and a preview image elsewhere in the same data.
 */
namespace GT
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Pack = 1 makes each offset follow from field order alone: four 4-byte fields come first, so
	/// target_id starts at byte 16.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct FILE_INFO
	{
		public UInt32 magic_number;
		public UInt32 size_of_header;
		public UInt32 file_revision;
		public UInt32 entry_count;
		public Guid target_id;
		public Guid file_id;
		public UInt64 frame;
		public UInt32 vendor_id;
		public UInt32 device_id;
		public UInt32 revision_id;
		/// <summary>
		/// With the default Ansi character set, ByValTStr is an inline buffer of 8 one-byte
		/// characters, and the terminating null counts toward those 8.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
		public String api_version;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
		public String api_feature_level;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
		public String driver_version;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
		public String sdk_version;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public String process_name;
		public UInt64 offset_to_index;
		public UInt32 api_payload_version;
		public UInt64 offset_to_ShortEntries;
		public UInt32 size_of_ShortEntries;
		public UInt64 number_of_ShortEntries;
		public UInt64 offset_to_PreviewImage;
		public UInt32 size_of_PreviewImage;
		public UInt32 width_of_PreviewImage;
		public UInt32 height_of_PreviewImage;
	};
}
