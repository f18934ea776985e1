namespace syvoZa
{
    /// <summary>
    /// SHTypes defines a series of locations in the lower 8 bits in a SH 
    /// that flag its is ok to use in each of the 8 collections defined by pids.dat
    /// </summary>
    public enum SHTypes : int
    {
        Task        = 1,      //Task
        Parameter   = 1 << 1, //Settings
        Counter     = 1 << 2, //Counters
        Domain      = 1 << 3, //Filter Exclusions
        StringHandle= 1 << 4, //Filter Inclusions
        Reserved32  = 1 << 5, //Reserved
        Reserved64  = 1 << 6, //Reserved
        Reserved    = 1 << 7, //Reserved
    }
}
