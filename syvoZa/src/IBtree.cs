namespace syvoZa
{
    /// <summary>
    /// Facilitates descending through tree elements of an IBTree
    /// </summary>
    public interface ITreeIterator<TKey, TValue>
    {
        /// <summary>
        /// Positions the iterator at key; the bool reports success.
        /// </summary>
        bool Move(TKey key);
        bool GetCurrentMovePrev(out TKey key, out TValue value);
        bool GetCurrentMoveNext(ref TKey key, ref TValue value);
        bool GetCurrent(out TKey key, out TValue value);
        bool GetCurrent(ref TKey key, ref TValue value, ref key_DB_ID_QUERY qid);
        bool GetCurrentMoveNext(ref TKey key, ref TValue value, ref key_DB_ID_QUERY qid);
        bool GetNextMoveNext(ref TKey key, ref TValue value);
        bool MovePrevGet(ref TKey key, ref TValue value);
        bool MovePrevGet(ref TKey key, ref TValue value, ref key_DB_ID_QUERY qid);
        bool MovePrevGet(out key_DB_ID_QUERY qid);
        bool MoveNext();
        bool MovePrev();
        bool Valid { get; }
        void Close();
    }

    /// <summary>
    /// B-tree of keys and values. For book learning about B-trees
    /// (and so much more) see: The Art of Computer Programming Vol 3: Sorting and Searching
    /// </summary>
    /// <typeparam name="TKey">Key is used to index values</typeparam>
    /// <typeparam name="TValue">The data held in the IBTree</typeparam>
    public interface IBTree<TKey, TValue> : IDict<TKey, TValue>
    {
        void Update(TKey key, TValue value);
        bool Delete(TKey key);
        /// <summary>
        /// bFoundMatch reports whether key itself was found or only a nearby position.
        /// </summary>
        ITreeIterator<TKey, TValue> GetIterator(TKey key, out bool bFoundMatch);
        ITreeIterator<TKey, TValue> GetIterator();
        ITreeIterator<TKey, TValue> GetIterator(key_DB_ID_QUERY qid);
        /// <summary>
        /// queryId identifies the entry found and can be passed back to Get or GetIterator later.
        /// </summary>
        bool Get(TKey key, ref TValue value, ref key_DB_ID_QUERY queryId);
        bool Get(key_DB_ID_QUERY queryId, ref TKey key, ref TValue value);
    }
}
