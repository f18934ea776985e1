/*
 * Declares one factory call that builds a task group from a name handle and a begin timestamp;
 * ITrack and ITrackGroup both inherit it.
 */
namespace PaCore.DataBase
{
    using System.Runtime.CompilerServices;
    using PaCore.PaObjectModel;
    using GT.Test;
    using PaCore;

    [Testable]
    public interface ITaskGroupFactory
    {
        IPaObject CreateTaskGroup(IStringHandle name, ulong begin);
    }
}
