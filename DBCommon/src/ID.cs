/*
 * Wraps a 32-bit unsigned value as an ID that converts implicitly to and from uint, compares,
 * equates and hashes by that value alone, and copies lists or arrays of IDs into plain uint arrays
 * in the same order.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DBCommon
{
    /// <summary>
    /// Fixes the struct at exactly four bytes with no padding, matching its single uint field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 4)]
    [System.Diagnostics.DebuggerDisplay("ID.value = {value}")]
    [Serializable]
    public struct ID : System.IComparable, System.IEquatable<ID>
    {
        public uint value;

        public static readonly ID Zero = 0u;

        public static implicit operator uint(ID id)
        {
            return id.value;
        }

        public static implicit operator ID(uint value)
        {
            ID result;
            result.value = value;
            return result;
        }

        /// <summary>
        /// The argument must be a boxed ID or the cast throws. The unsigned subtraction wraps
        /// before the int cast, so comparing 3 with 5 gives 4294967294, which becomes -2.
        /// </summary>
        public int CompareTo(object a)
        {
            return (int)(value - ((ID)a).value);
        }

        /// <summary>
        /// Null input returns null and an empty list returns an empty array.
        /// </summary>
        public static uint[] ToArray(List<ID> in_ids)
        {
            if (in_ids == null)
            {
                return null;
            }

            int index = 0;
            uint[] out_array = new uint[in_ids.Count];
            foreach (ID current in in_ids)
            {
                out_array[index] = current.value;
                index++;
            }

            return out_array;
        }

        public static uint[] ToArray(ID[] in_ids)
        {
            if (in_ids == null)
            {
                return null;
            }

            int index = 0;
            uint[] out_array = new uint[in_ids.Length];
            foreach (ID current in in_ids)
            {
                out_array[index] = current.value;
                index++;
            }

            return out_array;
        }

        public bool Equals(ID other)
        {
            return other.value == this.value;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            // The exact type check means a boxed uint holding the same number is not equal, even
            // though uint converts implicitly to ID.
            if (obj.GetType() != typeof (ID)) return false;
            return Equals((ID) obj);
        }

        public override int GetHashCode()
        {
            return this.value.GetHashCode();
        }

        public static bool operator ==(ID left, ID right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(ID left, ID right)
        {
            return !left.Equals(right);
        }
    }
}
