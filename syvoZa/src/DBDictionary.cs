/*
 * Typed dictionaries and lists over a ByteDict table. Each call marshals its key and value into
 * fixed-size byte buffers, runs the byte-level tree search or insert under the m_lru lock, and
 * marshals the result back. DBList keys each value by the element count at the time it is added,
 * so values get positions 0, 1, 2 in order.
 */
using System;
using System.Runtime.InteropServices;

namespace syvoZa
{
    /// <summary>
    /// Dictionary of fixed size keys and values kept in a table of an IDBFile.
    /// </summary>
    public class DBDictionary<TKey, TValue> : ByteDict<TKey, TValue>, IDict<TKey, TValue>
    {
        public DBDictionary(IDBFile dbf, string table, bool bReadOnly, int maxBlocks)
            : base(dbf, table, bReadOnly, maxBlocks)
        {
        }

        public DBDictionary(IDBFile dbf, string table, bool bReadOnly)
            : base(dbf, table, bReadOnly)
        {
        }

        public bool Put(TKey key, TValue value)
        {
            lock (m_lru)
            {
                byte[] k = new byte[keySize];
                byte[] v = new byte[valueSize];
                key2bytes(key, k);
                val2bytes(value, v);

                bool bDup = false;
                // The result is true only when privateAdd leaves bDup false.
                privateAdd(ref k, v, ref m_rootNodeIndex, -1, ref bDup);
                m_numTotalElements++;
                return !bDup;
            }
        }

        public bool Get(TKey key, out TValue value)
        {
            lock (m_lru)
            {
                byte[] k = new byte[keySize];
                byte[] v = new byte[valueSize];
                key2bytes(key, k);

                if (privateSearch(k, m_rootNodeIndex, ref v, -1))
                {
                    value = bytes2val(v);
                    return true;
                }
                // On a miss the caller still gets a defined value, the type's default, for example
                // 0 for a uint.
                value = default(TValue);
                return false;
            }
        }
    }

    /// <summary>
    /// List kept as a DBDictionary keyed by position.
    /// </summary>
    public class DBList<TValue> : DBDictionary<uint, TValue>, IList<TValue>
    {
        public DBList(IDBFile dbf, string table)
            : base(dbf, table, false)
        {
        }

        public DBList(IDBFile dbf, string table, int maxBlocks)
            : base(dbf, table, false, maxBlocks)
        {
        }

        public void Add(TValue value)
        {
            // Locking here as well keeps the count read and the Put together; the lock is
            // reentrant, so Put taking it again does not block.
            lock (m_lru)
            {
                Put((uint)m_numTotalElements, value);
            }
        }
    }
}
