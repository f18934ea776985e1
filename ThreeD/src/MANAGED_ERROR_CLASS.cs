namespace ThreeD
{
    /// <summary>
    /// The error classes ThreeD's callers raise in its name; each value is GT.MANAGED_ERROR_CLASS's of the same name.
    /// </summary>
    public enum MANAGED_ERROR_CLASS
    {
        ME_DATABASE = 51
    }
}
