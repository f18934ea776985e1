/*
 * Defines public record layouts used by queries. TraceInfo summarizes a trace for GetTraceInfo,
 * and the data_ and key_ structs describe tree entries. The tree structs use sequential layout
 * with Pack = 1, so fields stay in declared order with no padding, and changing a field's order or
 * type changes the layout. data_DETAIL_OBJECT is the value type of every IBTree in IQueryable.
 */
namespace PaCore.DataBase
{
    using System.Runtime.InteropServices;

    using syvoZa;
    using PaCore.PaObjectModel;

    #region NestedTypes

    /// <summary>
    /// Start, End, Duration and MinEventGap are double, while RawFrequency is an integer; the two
    /// track counts are uint and the other counts are ulong.
    /// </summary>
    public struct TraceInfo
    {
        public double Start, End;
        public ulong RawFrequency;
        public double Duration;
        public uint NumHWTracks;
        public ulong NumSWTasks;
        public ulong NumHWTasks;
        public ulong NumTaskGroups;
        public ulong NumMarkers;
        public ulong NumFrames;
        public ulong NumEvents;
        public uint NumLogicalTracks;
        public double MinEventGap;
        public ulong TraceImageOffset;
        public PlatformInfo Platform;
    }

    #endregion NestedTypes

    #region Data Structures

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct data_DETAIL_OBJECT
    {
        /// <summary>
        /// Stores the name, end time, duration and parse id; the start time is not among these
        /// fields.
        /// </summary>
        public key_STRING_HANDLE NAME;
        public ulong END_TIME;
        public ulong DURATION;
        public key_DB_ID_PARSE PARSE_ID;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct data_PA_OBJECT
    {
        public ulong FREQUENCY;
        public key_STRING_HANDLE NAME;
        public uint COLOR;
        public ulong END_TIME;
        public uint VERSION_OR_MAXDEPTH;
        public key_DB_ID_PARSE PARSE_ID;
        public byte TRACK_TYPE; //see Track.TrackType.cs TrackType enum. 
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct data_PID_TID
    {
        public byte TRACKGROUP_ID8;
        public byte TRACK_ID8;
        public key_STRING_HANDLE NAME;
        public ulong TID_HANDLE_64;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct data_RELATION
    {
        /// <summary>
        /// One byte is enough for every RelationType value, the largest being All at 255.
        /// </summary>
        public byte RELATION_TYPE;  
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct key_RELATION
    {
        /// <summary>
        /// RHS comes before LHS in memory, so swapping the fields changes the layout.
        /// </summary>
        public key_DB_ID_PARSE RHS_PARSE_ID;
        public key_DB_ID_PARSE LHS_PARSE_ID;
    }
    #endregion Data Structures

    #region Key Structures
    #endregion Key Structures
}
