/*
 * Declares a track: a duration object that creates task groups and detail objects, reports its
 * TrackType, and records its own context switches with a begin, an end and a one-byte CPU index.
 */
namespace PaCore.DataBase
{
    using System.Runtime.CompilerServices;
    using PaCore.PaObjectModel;
    using GT.Test;
    using PaCore;

    [Testable]
    public interface ITrack : ITaskGroupFactory, IDetailObjectFactory, IPaObject, IPaDurationObject {
        TrackType TrackType { get; }
        void CreateTracedContextSwitchObject(ulong begin, ulong end, byte cpu8);
    }
}
