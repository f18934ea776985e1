namespace PaCore.Utils
{
    /// <summary>
    /// Units for showing times: milliseconds, seconds or raw clocks.
    /// </summary>
    public enum TimeFormat
    {
        Milliseconds,
        Seconds,
        Clocks,
    }
}
