/*
 * Declares a track group, which creates and looks up tracks by name handle, creates module info
 * and time domain objects, and can create task groups itself. Each creation call takes a begin
 * timestamp; CreateTrack also takes a thread id and a TrackType.
 */
namespace PaCore.DataBase
{
    using System.Runtime.CompilerServices;
    using PaCore.PaObjectModel;
    using GT.Test;
    using PaCore;

    [Testable]
    public interface ITrackGroup : IPaObject, IPaDurationObject, ITaskGroupFactory {
        ITrack CreateTrack(IStringHandle track_name, ulong begin, ulong tid, TrackType track_type);

        ITrack GetTrack(IStringHandle track_name);

        IPaObject CreateModuleInfo(IStringHandle module_name, ulong begin);


        IPaObject CreateTimeDomain(IStringHandle domain_name, ulong begin);

        IPaObject GetTimeDomain(IStringHandle domain_name);
    }
}
