namespace PaCore.SelectionProcessingEngine
{
    using syvoZa;

    /// <summary>
    /// Pairs a metadata name handle with its value as text, as returned by GetAllMetadata.
    /// </summary>
    public struct MetadataItem
    {
        public key_STRING_HANDLE Name;
        public string Value;
    };
}
