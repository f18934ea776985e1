namespace PaCore.SelectionProcessingEngine
{
    using syvoZa;

    /// <summary>
    /// Pairs a state name handle with its raw start time, as filled in by GetAllTaskStateData.
    /// </summary>
    public struct StatedataItem
    {
        public key_STRING_HANDLE StateName;

        public ulong RAWStateStartTime;
    };
}
