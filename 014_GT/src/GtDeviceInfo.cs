using System;

/// <summary>
/// The target's graphics device as the playback side reports it.
/// </summary>
public struct GT_DEVICE_CONFIG
{
	public UInt32 vendorId;
	public UInt32 deviceId;
	public UInt32 revisionId;
	public UInt64 videoMemory;
	public UInt32 displayClkFreq;
	public UInt32 coreClkFreq;
	public UInt32 samplerClkFreq;
	public String deviceName;
	public String drvVersion;
	public String drvDate;
	public GT_HW_FAMILY hwFamily;
}

public enum GT_HW_FAMILY
{
	HW_FAMILY_UNKNOWN,
	HW_FAMILY_GEN5
}

/// <summary>
/// The target machine; osPhysicalMemory is in megabytes.
/// </summary>
public struct GT_SYSTEM_INFO
{
	public GT_PROCESSOR_ARCH processorArchitecture;
	public String osName;
	public UInt32 numProcessors;
	public UInt64 osPhysicalMemory;
	public UInt32 osMajorVersion;
	public UInt32 osMinorVersion;
	public UInt32 osServicePackMajorVersion;
	public UInt32 osServicePackMinorVersion;
}

public enum GT_PROCESSOR_ARCH
{
	PROCESSOR_ARCH_UNKNOWN,
	PROCESSOR_ARCH_x86,
	PROCESSOR_ARCH_x86_64,
	PROCESSOR_ARCH_IA64
}

public struct GT_VERSION_INFO
{
	public UInt32 major;
	public UInt32 minor;
	public UInt32 build;
}

public enum GT_METRIC_TYPE { }

public enum GT_METRIC_PROCESSING_FLAGS { }

public enum GT_METRIC_DATATYPE { }

public enum GT_METRIC_SOURCE { }
