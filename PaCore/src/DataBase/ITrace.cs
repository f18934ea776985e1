/*
 * Holds two enums for trace data: MetaDataType names metadata kinds with implicit values 0 to 13,
 * and IttScope gives scopes explicit codes 0 to 6.
 */
namespace PaCore.DataBase
{
    public enum MetaDataType
    {
        CallStack,
        Color,
        FunctionPointer,
        Message,
        /// <summary>
        /// Reserved1 and Reserved2 take values 4 and 5; removing them would shift Frequency and
        /// every later member to a new value.
        /// </summary>
        Reserved1,
        Reserved2,
        Frequency,
        Version,
        Jitter,
        CaptureDate,
        MasterPID,
        MaxSubtaskDepth,
        MinimumEventGap,
        NumberOfCPUs,
    }

    public enum IttScope
    {
        Unknown = 0x0,
        Global = 0x1,
        Process = 0x2,
        Thread = 0x3,
        Task = 0x4,
        Marker = 0x5,
        Null = 0x6,
    }
}
