namespace Database.Liaisons
{
    /// <summary>
    /// Empty base of the Direct3D 10 payload loader; the loaders are used through their static
    /// members only.
    /// </summary>
    public class APILoader : PayloadLoaderBase
    {
    }

    /// <summary>
    /// Empty base of the Direct3D 11 payload loader.
    /// </summary>
    public class RenderPayloadLoader : PayloadLoaderBase
    {
    }
}
