/*
 * Defines the fixed-layout, one-byte-packed keys under which the database's objects are looked up.
 * key_DETAIL_OBJECT can be sorted. key_PA_OBJECT can only be tested for equality and hashed.
 * key_DB_ID_PARSE wraps one parse index with value equality.
 */
namespace PaCore.DataBase
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Keys compare as one little-endian number, the last field first: detail objects order by
    /// type, process, thread, then start time, then subtask depth.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct key_DETAIL_OBJECT : IComparable<key_DETAIL_OBJECT>
    {
        public byte SUBTASK_DEPTH;
        public ulong START_TIME;
        public byte TID8;
        public byte PID8;
        public byte OBJECT_TYPE;

        /// <summary>
        /// Compares field by field and stops at the first field that differs, so later fields only
        /// break ties. For example, two keys with OBJECT_TYPE 1 and 2 give -1 whatever their start
        /// times; keys equal up to START_TIME fall through to SUBTASK_DEPTH.
        /// </summary>
        public int CompareTo(key_DETAIL_OBJECT other)
        {
            int c = OBJECT_TYPE.CompareTo(other.OBJECT_TYPE);
            if (c == 0) c = PID8.CompareTo(other.PID8);
            if (c == 0) c = TID8.CompareTo(other.TID8);
            if (c == 0) c = START_TIME.CompareTo(other.START_TIME);
            if (c == 0) c = SUBTASK_DEPTH.CompareTo(other.SUBTASK_DEPTH);
            return c;
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct key_PA_OBJECT
    {
        public ulong START_TIME;
        public byte TID8;
        public byte PID8;
        public byte OBJECT_TYPE;

        /// <summary>
        /// Equality needs all four fields to match.
        /// </summary>
        public static bool operator ==(key_PA_OBJECT a, key_PA_OBJECT b) { return a.START_TIME == b.START_TIME && a.TID8 == b.TID8 && a.PID8 == b.PID8 && a.OBJECT_TYPE == b.OBJECT_TYPE; }
        public static bool operator !=(key_PA_OBJECT a, key_PA_OBJECT b) { return !(a == b); }
        public override bool Equals(object obj) { return obj is key_PA_OBJECT && this == (key_PA_OBJECT)obj; }
        /// <summary>
        /// Shifts each byte into its own bit range (8, 16, 24) before XOR with the time's hash, so
        /// TID8 = 1 adds 256. Different keys can still share a hash; the == operator decides.
        /// </summary>
        public override int GetHashCode() { return START_TIME.GetHashCode() ^ (TID8 << 8) ^ (PID8 << 16) ^ (OBJECT_TYPE << 24); }
    }

    /// <summary>
    /// Unique id given to each object as it is parsed; 0 is none.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct key_DB_ID_PARSE : IEquatable<key_DB_ID_PARSE>
    {
        public UInt32 PARSE_INDEX;

        public key_DB_ID_PARSE(UInt32 index)
        {
            PARSE_INDEX = index;
        }

        /// <summary>
        /// Equality and hashing use only the index, so two ids with the same index are the same
        /// object.
        /// </summary>
        public bool Equals(key_DB_ID_PARSE other) { return PARSE_INDEX == other.PARSE_INDEX; }
        public override bool Equals(object obj) { return obj is key_DB_ID_PARSE && Equals((key_DB_ID_PARSE)obj); }
        public override int GetHashCode() { return (int)PARSE_INDEX; }
        public static bool operator ==(key_DB_ID_PARSE a, key_DB_ID_PARSE b) { return a.PARSE_INDEX == b.PARSE_INDEX; }
        public static bool operator !=(key_DB_ID_PARSE a, key_DB_ID_PARSE b) { return a.PARSE_INDEX != b.PARSE_INDEX; }
    }
}
