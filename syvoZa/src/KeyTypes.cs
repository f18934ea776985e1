/*
 * Holds the fixed-layout key structs used by the database code and the byte helpers the generic
 * trees share. Marshaller copies a value into or out of a pinned byte array in its marshalled
 * layout, and ByteDict's key2bytes, val2bytes, bytes2key and bytes2val wrap it. KeyLayout walks a
 * key type once by reflection to list its primitive fields with their offsets. The tree nodes'
 * compareBuf2Key calls KeyLayout's Compare to order a stored key in the node buffer against a
 * marshalled search key.
 */
using System;
using System.Runtime.InteropServices;

namespace syvoZa
{
    /// <summary>
    /// Handle of a string held in a string block; 0 is no string.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct key_STRING_HANDLE : IEquatable<key_STRING_HANDLE>
    {
        /// <summary>
        /// Only this value takes part in equality and hashing.
        /// </summary>
        public ulong SH_U64;

        public key_STRING_HANDLE(ulong sh)
        {
            SH_U64 = sh;
        }

        public bool Equals(key_STRING_HANDLE other) { return SH_U64 == other.SH_U64; }
        public override bool Equals(object obj) { return obj is key_STRING_HANDLE && Equals((key_STRING_HANDLE)obj); }
        public override int GetHashCode() { return SH_U64.GetHashCode(); }
        public static bool operator ==(key_STRING_HANDLE a, key_STRING_HANDLE b) { return a.SH_U64 == b.SH_U64; }
        public static bool operator !=(key_STRING_HANDLE a, key_STRING_HANDLE b) { return a.SH_U64 != b.SH_U64; }
    }

    /// <summary>
    /// Position of an entry in a DBBTree: the leaf block and the element within it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct key_DB_ID_QUERY
    {
        public uint BLOCK_INDEX;
        public byte ELEMENT_NUM;
    }

    public partial class DBBTree<TKey, TValue>
    {
        private struct iteratorState
        {
            public int m_nodeIndex;
            public int m_elementIndex;
            public int m_nodeCount;

            /// <summary>
            /// Packs the iterator's node and element into a query id; setId copies them back, so
            /// the two convert both ways.
            /// </summary>
            public key_DB_ID_QUERY getId()
            {
                key_DB_ID_QUERY qid;
                qid.BLOCK_INDEX = (uint)m_nodeIndex;
                qid.ELEMENT_NUM = (byte)m_elementIndex;
                return qid;
            }

            public void setId(key_DB_ID_QUERY qid)
            {
                m_nodeIndex = (int)qid.BLOCK_INDEX;
                m_elementIndex = qid.ELEMENT_NUM;
            }
        }

        private partial class nodeIterate
        {
            public int compareBuf2Key(int index, byte[] key)
            {
                // Stored keys sit at m_elementOffsetBase plus index times m_elementOffsetMult
                // within m_buf.
                return KeyLayout<TKey>.Compare(m_buf, m_elementOffsetBase + index * m_elementOffsetMult, key, 0);
            }

            public void removeNodeKeyBlockIndex(int index)
            {
                // Example: removing index 1 of 4 entries copies entries 2 and 3 one slot down over
                // it and leaves 3.
                int offs = m_sizeTIndex + index * m_sizeTKeyIndex + FILE_BRANCH_HEADER_SIZE;
                Array.Copy(m_buf, offs + m_sizeTKeyIndex, m_buf, offs, (m_numElements - index - 1) * m_sizeTKeyIndex);
                m_numElements--;
            }
        }
    }

    public abstract partial class ByteDict<TKey, TValue>
    {
        private partial class dictNode
        {
            public int compareBuf2Key(int index, byte[] key)
            {
                return KeyLayout<TKey>.Compare(m_buf, m_elementOffsetBase + index * m_elementOffsetMult, key, 0);
            }
        }

        protected static void key2bytes(TKey key, byte[] ret) { Marshaller<TKey>.ToBytes(key, ret); }
        protected static void val2bytes(TValue val, byte[] ret) { Marshaller<TValue>.ToBytes(val, ret); }
        protected static TKey bytes2key(byte[] b) { return Marshaller<TKey>.FromBytes(b); }
        protected static TValue bytes2val(byte[] b) { return Marshaller<TValue>.FromBytes(b); }
        protected static int keySize { get { return m_sizeTKey; } }
        protected static int valueSize { get { return m_sizeTValue; } }
    }

    internal static class Marshaller<T>
    {
        public static void ToBytes(T v, byte[] ret)
        {
            // The array is pinned so the interop call can write to its address; ret must be at
            // least the marshalled size of T.
            GCHandle h = GCHandle.Alloc(ret, GCHandleType.Pinned);
            // false: the buffer holds no earlier structure whose marshalled contents need freeing
            // first.
            Marshal.StructureToPtr(v, h.AddrOfPinnedObject(), false);
            h.Free();
        }

        public static T FromBytes(byte[] b)
        {
            GCHandle h = GCHandle.Alloc(b, GCHandleType.Pinned);
            T ret = (T)Marshal.PtrToStructure(h.AddrOfPinnedObject(), typeof(T));
            h.Free();
            return ret;
        }
    }

    /// <summary>
    /// The marshalled fields of a key; keys compare field by field as numbers, the last field
    /// first, as the key read as one little-endian number would.
    /// </summary>
    internal static class KeyLayout<T>
    {
        private struct field { public int offset, size; public bool signed, real; }

        /// <summary>
        /// Built once per key type, before the class is first used.
        /// </summary>
        private static readonly field[] s_fields = build();

        private static field[] build()
        {
            var list = new System.Collections.Generic.List<field>();
            add(typeof(T), 0, list);
            return list.ToArray();
        }

        private static void add(Type t, int offset, System.Collections.Generic.List<field> list)
        {
            // Enums are laid out and compared as their underlying integer type.
            if (t.IsEnum) t = Enum.GetUnderlyingType(t);
            if (t.IsPrimitive)
            {
                list.Add(new field
                {
                    offset = offset,
                    size = Marshal.SizeOf(t),
                    signed = t == typeof(sbyte) || t == typeof(short) || t == typeof(int) || t == typeof(long),
                    real = t == typeof(float) || t == typeof(double)
                });
                return;
            }
            var fields = t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
            // Sorting by metadata token gives a fixed field order instead of whatever order
            // reflection returns; nested structs are flattened recursively, with their offsets
            // added.
            Array.Sort(fields, (a, b) => a.MetadataToken.CompareTo(b.MetadataToken));
            foreach (var f in fields)
                add(f.FieldType, offset + (int)Marshal.OffsetOf(t, f.Name), list);
        }

        public static int Compare(byte[] a, int aOff, byte[] b, int bOff)
        {
            // Walking from the last field down makes it most significant: for a key {uint lo; uint
            // hi}, hi decides first and lo only breaks ties.
            for (int i = s_fields.Length - 1; i >= 0; i--)
            {
                field f = s_fields[i];
                int c;
                if (f.real)
                {
                    // Floats compare by value, so the byte layout of negative numbers does not
                    // affect the order.
                    double x = f.size == 4 ? BitConverter.ToSingle(a, aOff + f.offset) : BitConverter.ToDouble(a, aOff + f.offset);
                    double y = f.size == 4 ? BitConverter.ToSingle(b, bOff + f.offset) : BitConverter.ToDouble(b, bOff + f.offset);
                    c = x.CompareTo(y);
                }
                else if (f.signed)
                    c = read(a, aOff + f.offset, f.size, true).CompareTo(read(b, bOff + f.offset, f.size, true));
                else
                    c = ((ulong)read(a, aOff + f.offset, f.size, false)).CompareTo((ulong)read(b, bOff + f.offset, f.size, false));
                if (c != 0) return c;
            }
            return 0;
        }

        private static long read(byte[] buf, int off, int size, bool signed)
        {
            ulong v = 0;
            // Bytes are gathered from the highest address down, which reads the field as
            // little-endian.
            for (int i = size - 1; i >= 0; i--) v = (v << 8) | buf[off + i];
            // Sign extension: a 2-byte field FF FF reads as 0xFFFF; its top bit is set, so the
            // upper bits fill with ones and it returns -1.
            if (signed && size < 8 && (v & (1UL << (size * 8 - 1))) != 0) v |= ulong.MaxValue << (size * 8);
            return (long)v;
        }
    }
}
