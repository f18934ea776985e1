namespace gen_query_compiler
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Stored in the 16-bit Source field of METRIC_T, so values must fit in 0 to 65535.
	/// </summary>
	public enum METRIC_SOURCE_TYPE
	{
		// Currently supported Metric types
		SRC_COUNTER = 0,
		SRC_PIPELINE_STATISTICS_QUERY = 1,
		SRC_OCCLUSION_QUERY = 2,
		SRC_TIMESTAMP_QUERY = 3,
		// Avoid using this... if you need 65,535 different metric types you're doing something wrong
		// This is just to ensure we always use an integer for the metric source
		SRC_MAX = 65535,
	}

	/// <summary>
	/// Bit flags that can be OR'd together. For example, DX9 plus DX11 is 1 | 4 = 5. The mask is
	/// stored in the 16-bit DX_Api field.
	/// </summary>
	public enum GT_DX_API_VERSION
	{
		// Encode API type and version in single enum value
		// DX feature levels are not included, for two reasons:
		// 1. FL 11 (and possibly up) requires dx 11.1
		// 2. At the moment no queries have restrictions based on FL, so if we need to look at this we'll come back to it
		API_DX9 = 1 << 0,
		API_DX10 = 1 << 1,
		API_DX11 = 1 << 2,
		// Avoid using this... if you need 65,535 different API types you're doing something wrong
		// This is just to ensure we always use an integer for the API version 
		API_ALL_VERSIONS = 65535,
	}

	/// <summary>
	/// Operator tokens have the top bit set, so an equation entry below 0x80000000 can be read as
	/// an operand.
	/// </summary>
	public enum METRIC_EQUATION_TOKEN : uint
	{
		TOKEN_PLUS = 0x80000000,
		TOKEN_MINUS = 0x80000001,
		TOKEN_MUL = 0x80000002,
		TOKEN_DIV = 0x80000003,
		TOKEN_POUND = 0x80000004,
		TOKEN_EU = 0x80000005,
		TOKEN_THREAD = 0x80000006,
		TOKEN_MIN = 0x80000007,
		TOKEN_MAX = 0x80000008,
		TOKEN_SLICE = 0x80000009,
		/// <summary>
		/// Marks the end of an equation inside the fixed 32-slot array.
		/// </summary>
		TOKEN_END_EQUATION = 0xffffffff,
	}

	/// <summary>
	/// Unicode with Pack = 1 makes each string slot SizeConst UTF-16 characters with no padding
	/// between fields. The layout must match the native struct exactly.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
	public struct METRIC_T
	{
		// Expose metric to end user
		public Byte Public;
		// Exposes metrics available during the capture of a sampling experiment.  Value may still be negative
		public Byte AvailableInSamplingMode;
		// Vector expressing which DX APIs this metric is available on
		public UInt16 DX_Api;
		// Metric ID based on hash of metric string, used for sampling calculations
		public UInt32 Id;
		// Source will tell the library which query is necessary to generate a value for a given metric
		public UInt16 Source;
		// Offset to be used when extracting result data from a completed API query
		public UInt32 Offset;
		// Data type of the value returned when querying the result data
		public UInt16 PhysicalType;
		// Value type of the value stored in the metric structure
		public UInt16 ValueType;
		/// <summary>
		/// A fixed 256 characters; longer text is truncated on marshal.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string Uri;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string Name;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string Description;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string Units;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string SampledUnits;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
		public string MetricGroup;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
		public string Category;
		// Equation processed into an RPN stack, stored as list of UInt32
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.U4)]
		public UInt32[] Equation;
		// Multiplier to calculate result value to be displayed to 
		public double Multiplier;
		// If Multiplier is non-zero, the cull threshold is equal to .5/(10^#Significant Digits)
		public UInt64 CullThreshold;
		// Link to workaround ID, 0 -> no workarounds, entry is metric specific
		public UInt32 WorkaroundsToApply;
	}
}
