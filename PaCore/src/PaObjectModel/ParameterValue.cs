/*
 * Defines an abstract, comparable parameter value whose == and != operators and Equals all defer
 * to the subclass's CompareTo, so two values count as equal exactly when CompareTo returns 0.
 */
using System;

namespace PaCore.PaObjectModel
{
    public abstract class ParameterValue : IComparable
    {
        public abstract Byte   ParamType { get; }
        public abstract UInt64 ParamU64  { get; }

        public static Boolean operator == ( ParameterValue in_lhs, ParameterValue in_rhs )
        {
            // Checking references first makes two nulls equal; the object casts below keep the
            // null tests from calling this operator again.
            if ( object.ReferenceEquals( in_lhs, in_rhs ) )
            {
                return true;
            }
            if ( (object)in_lhs == null || (object)in_rhs == null )
            {
                return false;
            }
            return ( 0 == in_lhs.CompareTo( in_rhs ) );
        }

        public static Boolean operator != ( ParameterValue in_lhs, ParameterValue in_rhs )
        {
            return !( in_lhs == in_rhs );
        }

        public override Boolean Equals( Object o )
        {
            if ( o == null )
            {
                return false;
            }
            // Objects that are not a ParameterValue return false here, before CompareTo sees them.
            ParameterValue typeOfO = o as ParameterValue;
            if ( (object)typeOfO == null )
            {
                return false;
            }
            return ( 0 == this.CompareTo( o ) );
        }

        public abstract Int32 CompareTo( Object obj );
    }
}
