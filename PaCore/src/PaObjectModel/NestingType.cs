namespace PaCore.PaObjectModel
{
    /// <summary>
    /// Used to describe how two tasks are nested relative to one another.
    /// </summary>
    public enum NestingType
    {
        IsSupertask,
        IsSubtask,
    }
}
