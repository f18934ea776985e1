/*
 * One row of subsampled output, written into the SubsampleRow arrays that the IQueryable subsample
 * and getter calls take by ref. Each row carries a type, an id, a name, double times, a depth and
 * colors.
 */
namespace PaCore.DataBase 
{
    using PaCore.PaObjectModel;

    public struct SubsampleRow

    {
        public PaObjectType Type;
        public Id Id;
        public string Name;

        public double StartTime;
        public double EndTime;
        public double Duration;
        public uint Depth;

        public uint Color;
        public uint TextColor;

        //KernelLayoutDLL information
        public int StartIndex;
        public int EndIndex;
    }
}
