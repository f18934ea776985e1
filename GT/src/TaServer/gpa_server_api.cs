/*
 * Declares two fixed-size Unicode structs for native interop: one describes a process by id, full
 * name, command line and working directory, and the other a named setting with a description and a
 * value.
 */
namespace TaServer
{
	using System;
	using System.Runtime.InteropServices;

	[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
	public struct TA_SERVER_PROCESS
	{
		public UInt32 Pid;
		/// <summary>
		/// Under CharSet.Unicode each character takes two bytes, so FullName spans 520 bytes and
		/// CommandLine 16384, and the null terminator uses one of the SizeConst characters.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
		public String FullName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8192)]
		public String CommandLine;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
		public String WorkingDir;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
	public struct TA_SERVER_SETTING
	{
		/// <summary>
		/// Three 10000-character fields at two bytes each make the struct 60000 bytes long.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10000)]
		public String Name;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10000)]
		public String Description;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10000)]
		public String Value;
	}
}
