using PaCore.DataBase;

namespace PaCore.PaRoot.TimeLine
{
    /// <summary>
    /// The rows one track fetched for a time window, their selection state and where the tasks,
    /// markers and hardware tasks start in them. Fields, because the queries fill them by ref.
    /// </summary>
    public class RenderData
    {
        public SubsampleRow[] ObjectData;
        public StateData[] StateData;
        public QueueTaskState[] QueueTaskStates;

        public int DataCount;
        public int QueueTaskStateCount;

        public double SampleStart;
        public double SampleEnd;

        public int FirstTask = -1;
        public int TaskCount;
        public int FirstMarker = -1;
        public int MarkerCount;
        public int FirstHWTask = -1;
        public int HWTaskCount;
    }
}
