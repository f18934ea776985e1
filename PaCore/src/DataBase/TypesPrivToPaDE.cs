/*
 * Defines the key and data record layouts used inside PaDE, plus the privateDBIdTypes enum. Every
 * struct is sequential with Pack = 1, so fields sit in declared order with no padding, and
 * reordering or retyping a field changes the layout. Most records come in key_ and data_ pairs,
 * with several left unpaired. Only key_DB_ID_PARAMETER_VECTOR is public; it is embedded in the
 * internal key_PARAMETER_VECTOR.
 */
namespace PaCore.DataBase
{
    using System.Runtime.InteropServices;
    using syvoZa;

    #region Types Private to PaDE 
    #region Parser-To-DB-Argument-Struct-Types

    /// <summary>
    /// Three id kinds with implicit values 0, 1 and 2.
    /// </summary>
    internal enum privateDBIdTypes
    {
        ContextSwitch,                         
        Detail,
        NonDetail,
    }

    #endregion Parser-To-DB-Argument-Struct-Types
    #region StructDefinitions

    /// <summary>
    /// The byte-wide OTHER_PID, CPU_INDEX, TID8 and PID8 match the byte pidByte and cpu8 parameters
    /// of CreateOtherContextSwitchObject; END_TIME and STATE are held in the data record.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct key_CONTEXT_SWITCH_OBJECT
    {
        public byte OTHER_PID;
        public ulong START_TIME;
        public byte CPU_INDEX;
        public byte TID8;
        public byte PID8;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct data_CONTEXT_SWITCH_OBJECT
    {
        public ulong END_TIME;
        public byte STATE;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct key_DEBUG_INFO
    {
        public key_STRING_HANDLE NAME;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct data_DEBUG_INFO
    {
        public key_STRING_HANDLE SOURCE_PATH;
    }

    /// <summary>
    /// Names an id within a one-byte process and thread; hi and lo are two 64-bit halves, together
    /// 128 bits.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct key_ID_FILE_TO_HANDLE
    {
        public byte PID8;
        public byte TID8;
        public byte ns;
        public ulong hi;
        public ulong lo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct data_ID_FILE_TO_HANDLE
    {
        public ulong ID_HANDLE;
    }

    /// <summary>
    /// Four 64-bit stamps, 32 bytes in all with no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct data_ID_HANDLE
    {
        public ulong CREATE_STAMP;
        public ulong RETIRE_STAMP;
        public ulong BEGIN_USE_STAMP;
        public ulong END_USE_STAMP;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct key_DB_ID_PARAMETER_VECTOR
    {
        public uint PARAMETER_VECTOR_INDEX;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct key_PARAMETER_VECTOR
    {
        /// <summary>
        /// A byte index, so one vector addresses at most 256 parameters, numbered 0 to 255.
        /// </summary>
        public byte PARAMETER_INDEX;
        public key_DB_ID_PARAMETER_VECTOR PARAM_ID;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct data_PARAMETER_VECTOR
    {
        public ulong PARAMETER_VALUE;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct key_PARAMETERS
    {
        public key_STRING_HANDLE PARAMETER_NAME;
        public key_DB_ID_PARSE PARSE_ID;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct data_PARAMETERS
    {
        /// <summary>
        /// Each value is stored as a raw 64-bit number with PARAMETER_TYPE beside it;
        /// GetParamArrayString likewise takes a ulong value.
        /// </summary>
        public ulong PARAMETER_VALUE;
        public byte PARAMETER_TYPE;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct key_PARSER_RELATION_QUEUE
    {
        /// <summary>
        /// The one-byte relation type comes first, followed by the two TraceIDs, the timestamp and
        /// the track id.
        /// </summary>
        public byte RELATION_TYPE;
        public TraceID THAT_ID;
        public TraceID THIS_ID;
        public ulong TIME_STAMP;
        public uint TRACK_ID;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct data_PARSER_RELATION_QUEUE
    {
        public byte USE_PARSE_ID;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct data_PID_TRACKGROUP
    {
        public key_STRING_HANDLE NAME;
        public ulong PROCESS_HANDLE;
        public byte CUSTOM_TRACKGROUP;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct key_QUERY_RELATION
    {
        public key_DB_ID_QUERY RHS_QUERY_ID;
        public byte RELATION_TYPE;
        public key_DB_ID_QUERY LHS_QUERY_ID;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct data_QUERY_RELATION
    {
        /// <summary>
        /// One byte for each side of key_QUERY_RELATION.
        /// </summary>
        public byte LHS_ID_TYPE;
        public byte RHS_ID_TYPE;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct key_QUEUE_TASK_DEFAULT_STATE_TRANSITION
    {
        public ulong TRANSITION_TIME;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct key_QUEUE_TASK_STATE_NAMES
    {
        /// <summary>
        /// Same uint type as data_QUEUE_TASK_STATE_TRANSITION.STATE_INDEX and
        /// QueueTaskState.state_code, so a transition's index can be used directly as this key.
        /// </summary>
        public uint STATE_INDEX;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct data_QUEUE_TASK_STATE_NAMES
    {
        public key_STRING_HANDLE STATE_NAME;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct key_QUEUE_TASK_STATE_TRANSITION
    {
        public ulong TRANSITION_TIME;
        public key_DB_ID_PARSE PARSE_ID;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct data_QUEUE_TASK_STATE_TRANSITION
    {
        public uint STATE_INDEX;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct key_TASK_GROUP_EXPANSION
    {
        public byte SUBTASK_DEPTH;
        /// <summary>
        /// START_TIME is a double here, unlike the ulong start times in the other keys.
        /// </summary>
        public double START_TIME;
        public byte OBJECT_TYPE;
        public byte TID8;
        public byte PID8;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct data_TASK_GROUP_EXPANSION
    {
        /// <summary>
        /// Stores a query id, not a parse id.
        /// </summary>
        public key_DB_ID_QUERY QUERY_ID;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct key_TRACE_COLOR_MAP
    {
        public key_STRING_HANDLE COLOR_SH;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct data_TRACE_COLOR_MAP
    {
        public uint COLOR;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct key_TRACE_ID_OBJECT
    {
        /// <summary>
        /// Ordered by start time first, then by the trace id.
        /// </summary>
        public ulong START_TIME;
        public TraceID THE_ID;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct data_TRACE_ID_OBJECT
    {
        public ulong END_TIME;
        public uint TRACK_ID;
        public key_DB_ID_PARSE PARSE_ID;
    }
    #endregion StructDefinitions
    #endregion Types Private to PaDE
}
