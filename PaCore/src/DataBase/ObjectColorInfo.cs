namespace PaCore.DataBase
{
    /// <summary>
    /// Holds fill and text colors as uint values, plus a flag for filling the task base.
    /// </summary>
    public struct ObjectColorInfo
    {
        public uint FillColor;
        public uint TextColor;
        public bool FillTaskBase;
    };
}
