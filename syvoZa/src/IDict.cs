namespace syvoZa
{
    /// <summary>
    /// Collection of values indexed by keys
    /// </summary>
    public interface IDict<TKey, TValue>
    {
        /// <summary>
        /// Returns a bool so callers can tell whether the put succeeded.
        /// </summary>
        bool Put(TKey key, TValue value);
        bool Get(TKey key, out TValue value);
        ulong Count { get; }
        void Close();
        /// <summary>
        /// bDelete chooses whether the backing storage is discarded instead of kept.
        /// </summary>
        void Close(bool bDelete);
    }
}
