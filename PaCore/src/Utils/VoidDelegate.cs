namespace PaCore.Utils
{
    /// <summary>
    /// An internal delegate that takes no arguments and returns nothing.
    /// </summary>
    internal delegate void VoidDelegate();
}
