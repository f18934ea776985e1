/*
 * Supplies the shared database value types, enums and interfaces that parsing and display code
 * build on. TraceID and TrackID wrap raw ids and convert implicitly to and from their outside
 * forms. The parameter and state enums fix the numbers written to storage as single bytes. The
 * interfaces split database work into opening (IDBMain), parsing (IDBParse), editing (IDBEdit) and
 * object creation (IDetailObjectFactory). StringHandleImpl pairs a string-block handle with its
 * text and fetches the text only on first use.
 */
namespace PaCore.DataBase
{
    using System;
    using System.Runtime.InteropServices;
    using PaCore.PaObjectModel;
    using syvoZa;

    /// <summary>
    /// A trace id: namespace byte and two 64-bit halves.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TraceID : IEquatable<TraceID>
    {
        /// <summary>
        /// Fields are declared hi, lo, ns, so with Pack = 1 the struct is 17 bytes in that order,
        /// though constructors take ns first.
        /// </summary>
        public ulong hi;
        public ulong lo;
        public byte ns;

        public TraceID(byte in_ns, ulong in_hi, ulong in_lo)
        {
            ns = in_ns;
            hi = in_hi;
            lo = in_lo;
        }

        public TraceID(GT.TraceAnalysis.Trace.ID in_id)
            : this(in_id.ns, in_id.hi, in_id.lo)
        {
        }

        /// <summary>
        /// Copies all three fields into a new ID, so a TraceID can be passed wherever that type is
        /// expected.
        /// </summary>
        public static implicit operator GT.TraceAnalysis.Trace.ID(TraceID in_id)
        {
            var id = new GT.TraceAnalysis.Trace.ID();
            id.ns = in_id.ns;
            id.hi = in_id.hi;
            id.lo = in_id.lo;
            return id;
        }

        public bool Equals(TraceID other) { return hi == other.hi && lo == other.lo && ns == other.ns; }
        public override bool Equals(object obj) { return obj is TraceID && Equals((TraceID)obj); }
        /// <summary>
        /// Multiplies lo's hash by 31 so swapped hi and lo values usually hash apart.
        /// </summary>
        public override int GetHashCode() { return hi.GetHashCode() ^ (lo.GetHashCode() * 31) ^ ns; }
        public static bool operator ==(TraceID a, TraceID b) { return a.Equals(b); }
        public static bool operator !=(TraceID a, TraceID b) { return !a.Equals(b); }
        /// <summary>
        /// Prints ns in decimal and both halves in lowercase hex: ns = 2, hi = 255, lo = 16 gives
        /// "2:ff:10".
        /// </summary>
        public override string ToString() { return string.Format("{0}:{1:x}:{2:x}", ns, hi, lo); }
    }

    /// <summary>
    /// A track id as dbUtils.TrackId builds it from the process and thread indices.
    /// </summary>
    public struct TrackID
    {
        public UInt32 Value;

        public TrackID(UInt32 in_Value) { Value = in_Value; }

        /// <summary>
        /// Both conversions are implicit, so a TrackID and a UInt32 can stand in for each other
        /// without casts.
        /// </summary>
        public static implicit operator TrackID(UInt32 in_Value) { return new TrackID(in_Value); }
        public static implicit operator UInt32(TrackID in_Id) { return in_Id.Value; }
    }

    public enum DbParameterEncoding : byte
    {
        /// <summary>
        /// Values run from 0 in declaration order: Unknown 0, Double 1, up to StringHandle 13,
        /// CounterTypeAdd 14, CounterTypeSub 15.
        /// </summary>
        ParamTypeUnknown = 0,
        ParamTypeDouble,
        ParamTypeDoubleV,
        ParamTypeFloat,
        ParamTypeFloatV,
        ParamTypeInt32,
        ParamTypeUInt32,
        ParamTypeInt32V,
        ParamTypeUInt32V,
        ParamTypeInt64,
        ParamTypeUInt64,
        ParamTypeInt64V,
        ParamTypeUInt64V,
        ParamTypeStringHandle,
        CounterTypeAdd,
        CounterTypeSub,
    }

    /// <summary>
    /// Stored as the parameter type byte and read back as DbParameterEncoding, so the numbers match.
    /// </summary>
    public enum ENUM_PARAMETERS_TYPE
    {
        /// <summary>
        /// Each member takes its number from DbParameterEncoding, so declaration order here does
        /// not matter: UINT32 is 6 and INT32_VECTOR is 7. The two counter encodings have no member
        /// here.
        /// </summary>
        INVALID = DbParameterEncoding.ParamTypeUnknown,
        DOUBLE = DbParameterEncoding.ParamTypeDouble,
        DOUBLE_VECTOR = DbParameterEncoding.ParamTypeDoubleV,
        FLOAT = DbParameterEncoding.ParamTypeFloat,
        FLOAT_VECTOR = DbParameterEncoding.ParamTypeFloatV,
        INT32 = DbParameterEncoding.ParamTypeInt32,
        INT32_VECTOR = DbParameterEncoding.ParamTypeInt32V,
        UINT32 = DbParameterEncoding.ParamTypeUInt32,
        UINT32_VECTOR = DbParameterEncoding.ParamTypeUInt32V,
        INT64 = DbParameterEncoding.ParamTypeInt64,
        INT64_VECTOR = DbParameterEncoding.ParamTypeInt64V,
        UINT64 = DbParameterEncoding.ParamTypeUInt64,
        UINT64_VECTOR = DbParameterEncoding.ParamTypeUInt64V,
        STRING_HANDLE = DbParameterEncoding.ParamTypeStringHandle,
    }

    /// <summary>
    /// What a hardware thread runs during a context switch slice; stored in one byte.
    /// </summary>
    public enum HWTaskState : byte
    {
        /// <summary>
        /// Numbered 0 to 7 in declaration order.
        /// </summary>
        SystemIdle = 0,
        Traced,
        Preempted,
        InTracedThreadInstrumented,
        InTracedThreadNotInstrumented,
        InProcNonTracedThread,
        OtherKnownProcess,
        UnknownProcess,
    }

    public enum EAnnoteType : byte
    {
        Custom = 0,
        ById = 1,
        ByNamedPidTid = 2,
    }

    public static class DBConstants
    {
        /// <summary>
        /// StringHandleImpl's frame constructor picks its name prefix from this: CPUProcess and
        /// GPUProcess get their own, Normal and Frame share plain "Frame".
        /// </summary>
        public enum ProcessType
        {
            Normal,
            CPUProcess,
            GPUProcess,
            Frame,
        }
    }

    public interface IPaDurationObject
    {
        void SetBeginTime(ulong begin);
        bool SetEndTime(ulong end);
        ulong GetBeginTime();
        ulong GetEndTime();
    }

    public interface IPaObject : IPaDurationObject, IDisposable
    {
        void SetName(IStringHandle name);
        UInt32 GetTrackId();
        byte GetObjectType();
        byte GetDepth();
        key_STRING_HANDLE GetNameHandle();
        key_DB_ID_PARSE GetParseID();
        void SetMetaData(MetaDataType type, object value);
        void SetParameter<T>(IStringHandle name, T value);
        void SetRelation(byte type, key_DB_ID_PARSE rhsParseId);
    }

    public interface IDetailObjectFactory
    {
        IPaObject CreateTask(IStringHandle name, ulong begin, ulong depth);
        IPaObject CreateQueueTask(IStringHandle name, ulong begin, ulong depth);
        IPaObject CreateFrame(IStringHandle name, ulong begin, ulong depth);
        IPaObject CreateEvent(IStringHandle name, ulong begin, ulong depth);
        /// <summary>
        /// Markers take one time stamp and a scope instead of a begin time and depth.
        /// </summary>
        IPaObject CreateMarker(IStringHandle name, ulong stamp, IttScope scope);
    }

    public interface IDBEdit : IDisposable
    {
        IStringHandle FindStringHandle(string s);
        IStringHandle GetStringHandle(string s);
        ITraceInformation CreateTraceInformation(IStringHandle sh_name, ulong begin);
        ITraceInformation GetTraceInformation(IStringHandle sh_name);
        void Close();
    }

    public interface IDBParse
    {
        void Parse();
        void ParseBegin();
        /// <summary>
        /// Takes the progress percentage by reference.
        /// </summary>
        void ParseSomeMore(ref int progressPercent);
        void ParseEnd(bool userCanceled);
        bool ParseDone { get; }
    }

    public interface IDBMain
    {
        IDBParse GetParser(string traceFile);
        IDBEdit Edit();
        void Close(bool bComplete);
    }

    /// <summary>
    /// A name held in the database's string block, or a frame number shown as a frame name.
    /// </summary>
    public class StringHandleImpl : IStringHandle
    {
        private readonly QueryableDBTemplate m_db;
        private readonly key_STRING_HANDLE m_sh;
        /// <summary>
        /// Cache for the text; null until it is given or first fetched from the string block by
        /// ToString.
        /// </summary>
        private string m_string;

        /// <summary>
        /// Keeps only the handle; the text is read from the string block on the first ToString.
        /// </summary>
        public StringHandleImpl(QueryableDBTemplate db, key_STRING_HANDLE sh)
        {
            m_db = db;
            m_sh = sh;
        }

        /// <summary>
        /// Takes both text and handle as given and stores nothing in the string block.
        /// </summary>
        public StringHandleImpl(QueryableDBTemplate db, string s, key_STRING_HANDLE sh)
        {
            m_db = db;
            m_string = s;
            m_sh = sh;
        }

        /// <summary>
        /// Same as the masked constructor with mask 0.
        /// </summary>
        public StringHandleImpl(QueryableDBTemplate db, string s)
            : this(db, s, (byte)0)
        {
        }

        /// <summary>
        /// Stores the text in the string block with the given mask and keeps the handle Put
        /// returns.
        /// </summary>
        public StringHandleImpl(QueryableDBTemplate db, string s, byte mask)
        {
            m_db = db;
            m_string = s;
            m_sh = db.StringBlock.Put(s, mask);
        }

        /// <summary>
        /// Builds the handle from the frame number itself and formats the text at once, so ToString
        /// never reads the string block. For example, GPUProcess with frame 12 gives "GPU Frame
        /// 12".
        /// </summary>
        public StringHandleImpl(QueryableDBTemplate db, DBConstants.ProcessType type, ulong frameNum)
        {
            m_db = db;
            m_sh = new key_STRING_HANDLE(frameNum);
            switch (type)
            {
                case DBConstants.ProcessType.CPUProcess: m_string = String.Format("CPU Frame {0}", frameNum); break;
                case DBConstants.ProcessType.GPUProcess: m_string = String.Format("GPU Frame {0}", frameNum); break;
                default: m_string = String.Format("Frame {0}", frameNum); break;
            }
        }

        public key_STRING_HANDLE GetInternalHandle()
        {
            return m_sh;
        }

        /// <summary>
        /// Fetches the text once and caches it; later calls return the cached string.
        /// </summary>
        public override string ToString()
        {
            if (null == m_string)
            {
                m_string = m_db.StringBlock.Get(m_sh);
            }
            return m_string;
        }

        /// <summary>
        /// Orders by ordinal text, using obj's own ToString whatever its type. A null obj compares
        /// as null, which CompareOrdinal puts before any string.
        /// </summary>
        public int CompareTo(object obj)
        {
            return string.CompareOrdinal(ToString(), obj == null ? null : obj.ToString());
        }

        /// <summary>
        /// Needs both the same handle and the same text; may fetch text for either side.
        /// </summary>
        public override bool Equals(object obj)
        {
            StringHandleImpl other = obj as StringHandleImpl;
            return null != other && other.m_sh == m_sh && other.ToString() == ToString();
        }

        /// <summary>
        /// Hashes the handle only, which stays consistent with Equals because equal objects share a
        /// handle.
        /// </summary>
        public override int GetHashCode()
        {
            return m_sh.GetHashCode();
        }
    }
}
