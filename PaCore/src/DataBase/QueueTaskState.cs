namespace PaCore.DataBase
{
    //It is exposed so the QueueTrack timeline panel may get queue task data.
    public struct QueueTaskState
    {
        public uint state_code;
        public string name;
        /// <summary>
        /// stateStartTime is a converted time, whereas StatedataItem keeps the raw counter value.
        /// </summary>
        public double stateStartTime;
    }
}
