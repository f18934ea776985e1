namespace syvoZa
{
	/// <summary>
	/// Manages a collection of bytes encoded in UTF8 that represent strings, 
	/// each paired with a unique numeric identifier.
	/// </summary>
	public interface IStringBlock
	{
		/// <summary>
		/// Gets the string paired with <paramref name="index"/>
		/// </summary>
		/// <param name="index">String identifier</param>
		/// <returns>A string if it found, otherwise null</returns>
		string Get(key_STRING_HANDLE index);

		/// <summary>
		/// Adds a string to an IStringBlock and pairs it with a mask value
		/// </summary>
		/// <param name="s">The string to encode in the block</param>
		/// <param name="mask">The mask value to associate to <paramref name="s"/></param>
		/// <returns>
		/// A unique identifier to associate with the string that was added
		/// </returns>
		key_STRING_HANDLE Put(string s, byte mask);

		/// <summary>
		/// Number of strings held in the block.
		/// </summary>
		ulong Count { get; }
		void Close();

		/// <summary>
		/// Encodes a string within an IStringBlock
		/// </summary>
		/// <param name="s">The string to encode in an IStringBlock</param>
		/// <param name="mask">The mask value to pair to the string</param>
		/// <returns>
		/// A unique identifier to associate with the encoded string
		/// </returns>
        key_STRING_HANDLE Get(string s, byte mask);
        
		/// <summary>
		/// The overload taking mask iterates only the strings paired with that mask value.
		/// </summary>
		ISBIterator GetIterator();
        ISBIterator GetIterator(byte mask);
	}

	/// <summary>
	/// Iterates moves within an IStringBlock and retrieves string-handle key value pairs
	/// </summary>
    public interface ISBIterator
    {
		/// <summary>
		/// Gets the current key value pair and moves to the next in the collection
		/// </summary>
		/// <param name="sh">Recieves the string handle</param>
		/// <returns>True if data was retrieved.
		/// After the last key-value pair is encountered returns false
		/// </returns>
        bool GetCurMoveNext(ref key_STRING_HANDLE sh);
    }
}
