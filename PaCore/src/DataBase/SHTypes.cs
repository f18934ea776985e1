/*
 * Kinds of string handle, each a distinct single bit from 1 to 128, so OR-ed combinations stay
 * distinguishable. The upper-case names are aliases that carry the same values.
 */
namespace PaCore.DataBase
{
    public enum SHTypes
    {
        Task = 1 << 0,
        Parameter = 1 << 1,
        Counter = 1 << 2,
        Domain = 1 << 3,
        StringHandle = 1 << 4,
        TaskGroup = 1 << 5, 
        Marker = 1 << 6, 
        Reserved = 1 << 7, 
        TASK = Task,
        ANNOTATION = Parameter,
        COUNTER = Counter,
        TASK_GROUP = TaskGroup,
        MARKER = Marker,
    }
}
