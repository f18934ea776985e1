/*
 * Declares callbacks that receive name lists or task group lists, plus the rectangle a selection
 * covers: one track, a time span and a depth band.
 */
namespace PaCore.SelectionProcessingEngine
{
    public delegate void NameQueryCallback(System.Collections.Generic.List<string> in_Data);

    public delegate void TaskGroupQueryCallback(System.Collections.Generic.List<DataBase.TaskGroupData> in_Data);

    public struct RectangleSelectionRange
    {
        public uint TrackId;
        public double StartTime;
        public double EndTime;
        public int MinDepth;
        public int MaxDepth;
    }
}
