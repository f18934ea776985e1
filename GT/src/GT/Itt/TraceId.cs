namespace GT.Itt
{
    public partial class TraceId
    {
        internal unsafe void Destroy(Domain in_Domain)
        {
            PInvoke.__itt_id_destroy(in_Domain == null ? null : in_Domain.Handle, m_Id);
        }
    }
}
