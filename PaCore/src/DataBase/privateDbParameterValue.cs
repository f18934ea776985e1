/*
 * Parameter value held as a raw 64-bit word plus an encoding tag, and rendered as text according
 * to that tag. Scalar tags reinterpret the word itself. Vector tags and string handles treat the
 * word as a reference that is resolved through the IQueryable database. Equality and ordering
 * require the same tag and then compare the raw word.
 */
using System;
using System.Text;
using syvoZa;
using PaCore.PaObjectModel;

namespace PaCore.DataBase
{
    class privateDbParameterValue : ParameterValue
    {
        private IQueryable m_db;
        private DbParameterEncoding m_type;
        private ulong m_value;

        public privateDbParameterValue(IQueryable db, DbParameterEncoding t, ulong val)
        {
            m_db = db;
            m_type = t;
            m_value = val;
        }

        public override ulong ParamU64
        {
            get
            {
                return m_value;
            }
        }

        public override byte ParamType
        {
            get
            {
                return (byte)m_type;
            }
        }

        public override string ToString()
        {

            switch (m_type)
            {
                case DbParameterEncoding.ParamTypeDouble:
                    {
                        // Reinterprets the 64 bits as an IEEE double instead of converting the
                        // integer, so a word of 0x3FF0000000000000 prints as 1.
                        var bytes = BitConverter.GetBytes(m_value);
                        return String.Format("{0}", BitConverter.ToDouble(bytes, 0));
                    }

                case DbParameterEncoding.ParamTypeDoubleV:
                    {
                        // A zero word prints "0.0" without a database lookup; the float-vector
                        // case sends zero to the database like any other value.
                        if (m_value == 0) return "0.0";
                        return m_db.GetParamArrayString(m_type, m_value);
                    }

                case DbParameterEncoding.ParamTypeFloat:
                    {
                        // Only the low 32 bits are read, as a single-precision float.
                        var bytes = BitConverter.GetBytes((uint)m_value);
                        return String.Format("{0}", BitConverter.ToSingle(bytes, 0));
                    }
                case DbParameterEncoding.ParamTypeFloatV:
                    {
                        return m_db.GetParamArrayString(m_type, m_value);
                    }
                case DbParameterEncoding.CounterTypeAdd:
                case DbParameterEncoding.CounterTypeSub:
                    // xperf counter ids can be negative, and change with +/- events
                    {
                        // The word is read as signed, so 0xFFFFFFFFFFFFFFFF prints as -1.
                        var v = m_value;
                        return String.Format("{0}", (long)v);
                    }
                case DbParameterEncoding.ParamTypeInt32:
                    {
                        // Truncates to the low 32 bits, read as signed: 0xFFFFFFFF prints -1 here
                        // and 4294967295 in the UInt32 case.
                        var v = (int)m_value;
                        return String.Format("{0}", v);
                    }
                case DbParameterEncoding.ParamTypeUInt32:
                    {
                        var v = (uint)m_value;
                        return String.Format("{0}", v);
                    }
                case DbParameterEncoding.ParamTypeInt32V:
                    {
                        return m_db.GetParamArrayString(m_type, m_value);
                    }
                case DbParameterEncoding.ParamTypeUInt32V:
                    {
                        return m_db.GetParamArrayString(m_type, m_value);
                    }
                case DbParameterEncoding.ParamTypeInt64:
                    {
                        return String.Format("{0}", (Int64)m_value);
                    }
                case DbParameterEncoding.ParamTypeUInt64:
                    {
                        var v = m_value;
                        return String.Format("{0}", v);
                    }
                case DbParameterEncoding.ParamTypeInt64V:
                    {
                        return m_db.GetParamArrayString(m_type, m_value);
                    }
                case DbParameterEncoding.ParamTypeUInt64V:
                    {
                        return m_db.GetParamArrayString(m_type, m_value);
                    }
                case DbParameterEncoding.ParamTypeStringHandle:
                    {
                        // The word is the handle key; a handle that is not found prints as an
                        // empty string.
                        key_STRING_HANDLE handleKey = new key_STRING_HANDLE(m_value);
                        IStringHandle found = m_db.FindStringHandle(handleKey);
                        return found == null ? "" : found.ToString();
                    }
                // Unknown or unlisted tags print as an empty string.
                default:
                case DbParameterEncoding.ParamTypeUnknown:
                    return "";
            }
        }

        // Object overrides.
        public override bool Equals(Object o)
        {
            if (null == o)
            {
                return false;
            }

            privateDbParameterValue rhs = o as privateDbParameterValue;

            if (null == rhs)
            {
                return false;
            }

            return (0 == CompareTo(o));
        }

        /// <summary>
        /// Uses only the low 32 bits of the value, read as int.
        /// </summary>
        public override int GetHashCode()
        {
            return (int)this.m_value;
        }

        ///  Note: Compare treats 2 invalid ids as equal.
        public override int CompareTo(Object obj)
        {
            // Different tags, null, or another type return -1 in both directions, so there is no
            // order between tags. With equal tags the raw word is compared unsigned, so a negative
            // Int64 sorts above every positive one.
            privateDbParameterValue other = obj as privateDbParameterValue;

            // this will return not-equal if the obj is null or empty.
            // if obj is equal to me, we also return equal.
            if ((null != other) && (other.m_type == this.m_type))
            {
                return (m_value.CompareTo(other.m_value));
            }
            return (-1);
        }
    }
}
