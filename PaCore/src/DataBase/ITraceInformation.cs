/*
 * Declares the trace-level object, which creates and looks up track groups by name handle, records
 * a relation between two objects, records context switches for other processes, and sets track
 * names by pid and tid.
 */
namespace PaCore.DataBase
{
    using System;
    using System.Runtime.CompilerServices;
    using PaCore.PaObjectModel;
    using GT.Test;
    using PaCore;

    [Testable]
    public interface ITraceInformation: IPaObject, IPaDurationObject, IDisposable {
        ITrackGroup CreateTrackGroup(IStringHandle sh_name, ulong begin, ulong tgid, bool custom);
        ITrackGroup GetTrackGroup(IStringHandle sh_name);
        /// <summary>
        /// Returns a byte, so at most 256 distinct indices can come back.
        /// </summary>
        byte FindTrackGroupIndex(IStringHandle sh_name);
        ulong FindTrackGroupPID(IStringHandle sh_name);

        void AddRelation(RelationType type, IPaObject lhs_to, IPaObject rhs_to);
        /// <summary>
        /// pidByte and cpu8 are one byte wide, the same width as OTHER_PID and CPU_INDEX in
        /// key_CONTEXT_SWITCH_OBJECT.
        /// </summary>
        void CreateOtherContextSwitchObject(byte pidByte, ulong begin, ulong end, byte cpu8, HWTaskState otherState);
        void SetTrackName(ulong pid, ulong tid, bool custom, IStringHandle name);
    }
}
