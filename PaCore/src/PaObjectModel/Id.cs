/*
 * Abstract base for ids whose equality is defined by a subclass's CompareTo returning 0. The ==
 * operator treats two nulls, or the same reference, as equal and one null as unequal; otherwise it
 * calls CompareTo on the left operand. != negates ==, and Equals rejects null and non-Id objects
 * before comparing.
 */
using System;

namespace PaCore.PaObjectModel
{
    public abstract class Id : IComparable
    {
        protected Id()
        {
        }

        public abstract int CompareTo(Object obj);

        public static bool operator ==(Id in_lhs, Id in_rhs)
        {
            if ((object)in_lhs == (object)in_rhs)
            {
                return true;
            }
            if ((object)in_lhs == null || (object)in_rhs == null)
            {
                return false;
            }
            return (0 == in_lhs.CompareTo(in_rhs));
        }

        public static bool operator !=(Id in_lhs, Id in_rhs)
        {
            return !(in_lhs == in_rhs);
        }

        public override bool Equals(Object o)
        {
            if (null == o)
            {
                return false;
            }

            Id rhs = o as Id;

            if ((object)rhs == null)
            {
                return false;
            }

            return (0 == CompareTo(o));
        }
    }
}
