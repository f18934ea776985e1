namespace PaCore.PaRoot.TimeLine
{
    /// <summary>
    /// An int array of heights covering the time span from Start to End.
    /// </summary>
    internal struct HeightField
    {
        public int[] data;
        public double Start, End;
    };
}
