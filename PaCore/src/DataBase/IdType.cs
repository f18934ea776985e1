namespace PaCore.DataBase
{
    /// <summary>
    /// IdSet is used in most PaDE operations, however IdQuery is such a performance critical path
    /// that we needed to create an alternative way to inform PaDE what it will be querying in the IdQuery method call.
    /// </summary>
    public enum IdType
    {
        /// <summary>
        /// Tells IdQuery which id space the given ids belong to without inspecting each one.
        /// </summary>
        Empty,
        QueryID_HW_CTX,
        QueryID_Detail,
        QueryID_NonDetail,
        External,
    }
}
