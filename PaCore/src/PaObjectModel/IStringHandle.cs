namespace PaCore.PaObjectModel
{
    using System;

    using syvoZa;

    /// <summary>
    /// Wraps a key_STRING_HANDLE.
    /// This interface exists so that we can have the BTree of string handles used internally by PaDE to
    /// be accessed by items in the Id UI; allowing for it to be used to display and select Taskgroups, Tasks, Parameters and Counters.
    /// </summary>
    public interface IStringHandle : IComparable
    {
        /// <summary>
        /// Exposes the raw database handle so it can be used directly as a tree key.
        /// </summary>
        key_STRING_HANDLE GetInternalHandle();
    }
}
