namespace gen_query_compiler
{
    /// <summary>
    /// Values are distinct powers of two, so a metric can carry several workarounds combined with
    /// bitwise OR.
    /// </summary>
    public enum METRIC_WORKAROUND_TYPE
    {
        WA_UNKNOWN = 1,
        WA_MASK_TIMESTAMP_HIGH_BITS = 2,
        WA_DISABLE_METRIC_EXTERNALLY = 4, // If the metric has a work around, but not a valid one, we better disable it from the UI.
        WA_DERIVE_CORECLOCKS_FROM_TIMESTAMP = 8
    }

    /// <summary>
    /// Stored as ushort, so any new value must fit in 16 bits.
    /// </summary>
    public enum PHYSICAL_TYPE : ushort
    {
        TYPE_BOOL = 3,
        TYPE_DWORD = 2,
        TYPE_UINT32 = 1,
        TYPE_UINT64 = 0
    }

    public enum ProcessorGraphicsSku
    {
        Invalid,
        SandyBridge,
        IvyBridge_GT1,
        IvyBridge_GT2,
        IvyBridge_GT1_Fused_Lower,
        IvyBridge_GT1_Fused_Upper,
        Haswell_GT3,
        Haswell_GT2,
        Haswell_GT1_Fused_Upper,
        Haswell_GT1_Fused_Lower,
        ValleyView2
    };
}
