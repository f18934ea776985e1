namespace PaCore.SelectionProcessingEngine
{
    /// <summary>
    /// Orderings for kernel data with fixed codes 0 to 2: by track, by start time, or by extents.
    /// </summary>
    public enum KernelDataOrdering
    {
        TRACK_ORDER = 0,
        START_TIME_ORDER = 1,
        EXTENTS = 2,
    }
}
