namespace GT
{
	using System;

	public enum GT_PROCESSOR_ARCH
	{
		PROCESSOR_ARCH_UNKNOWN = 0,
		PROCESSOR_ARCH_x86 = 1,
		PROCESSOR_ARCH_x86_64 = 2,
		PROCESSOR_ARCH_IA64 = 3,
	}

	public enum GT_HW_FAMILY
	{
		HW_FAMILY_UNKNOWN = 0,
		HW_FAMILY_GEN4 = 4,
		HW_FAMILY_GEN5 = 5,
		HW_FAMILY_GEN6 = 6,
		HW_FAMILY_GEN7 = 7,
	}

	public enum GT_METRIC_TYPE
	{
		METRIC_TYPE_UNKNOWN = 0,
		METRIC_TYPE_COUNTER = 1,
		METRIC_TYPE_RATIO = 2,
		METRIC_TYPE_DURATION = 3,
	}

	public enum GT_METRIC_PROCESSING_FLAGS { }

	public enum GT_METRIC_DATATYPE { }

	public enum GT_METRIC_SOURCE { }

	/// <summary>
	/// The target machine as its core services describe it.
	/// </summary>
	public struct GT_SYSTEM_INFO
	{
		public GT_PROCESSOR_ARCH processorArchitecture;
		public UInt32 numProcessors;
		public UInt64 osPhysicalMemory;
		public UInt32 osMajorVersion;
		public UInt32 osMinorVersion;
		public UInt32 osServicePackMajorVersion;
		public UInt32 osServicePackMinorVersion;
		public String osName;
		public String computerName;
	}

	public struct GT_DEVICE_CONFIG
	{
		public UInt32 vendorId;
		public UInt32 deviceId;
		public UInt32 revisionId;
		public UInt64 videoMemory;
		public UInt64 displayClkFreq;
		public UInt64 coreClkFreq;
		public UInt64 samplerClkFreq;
		public GT_HW_FAMILY hwFamily;
		public String deviceName;
		public String drvVersion;
		public String drvDate;
	}

	public struct GT_VERSION_INFO
	{
		public UInt32 major;
		public UInt32 minor;
		public UInt32 build;
	}

	public struct GT_METRIC_SUPPORT_EX
	{
		public UInt32 Id;
		public GT_METRIC_TYPE Type;
		public bool Public;
		public String Uri;
		public String Name;
		public String Description;
		public String Units;
		public String MetricGroup;
		public String Category;
	}
}
