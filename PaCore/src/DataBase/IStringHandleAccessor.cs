/*
 * Declares lookups that give an IStringHandle, either from a raw key_STRING_HANDLE or from a
 * string plus extra values.
 */
namespace PaCore.DataBase
{
    using PaCore.PaObjectModel;

    public interface IStringHandleAccessor
    {
        IStringHandle FindStringHandle(syvoZa.key_STRING_HANDLE sh);
        IStringHandle FindStringHandle(string s, params object[] values);
        IStringHandle GetStringHandle(string s, params object[] values);
    }
}
