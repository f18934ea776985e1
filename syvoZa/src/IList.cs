/*
 * Declares a list as a dictionary keyed by uint, adding Add.
 */
namespace syvoZa
{
	public interface IList<TValue> : IDict<uint, TValue>
    {
        void Add(TValue value);
    }
}
