namespace PaCore.Utils
{
    /// <summary>
    /// Holds a base tick value and a frequency, returned for a one-byte pid by GetTimeBaseByPid.
    /// </summary>
    public struct TimeBase
    {
        public ulong Base;
        public ulong Freq;
    }
}
