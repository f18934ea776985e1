/*
 * Interns strings for an IDBFile. Each distinct string is written once into a byte stream split
 * into 64-byte chunks in one DBList, and an entry in a second DBList gives its offset, length and
 * mask. In-memory lists mirror the entries, so lookups by handle or by text need no reads, and the
 * constructor rebuilds those lists from the stored entries. Put appends new text at the end of the
 * stream and rewrites an entry only when a string gains mask bits. Iterators walk positions in
 * order under the same lock.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace syvoZa
{
    /// <summary>
    /// String block kept in an IDBFile: each string is stored once, as UTF8 bytes in fixed size
    /// chunks, with the OR of the SHTypes masks it was put with. A handle is the string's 1-based
    /// position.
    /// </summary>
    public class DBStringBlock : IStringBlock
    {
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct data_SB_ENTRY
        {
            public ulong OFFSET;
            public uint LENGTH;
            public byte MASK;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        unsafe struct data_SB_CHUNK
        {
            public fixed byte DATA[CHUNK];
        }

        const int CHUNK = 64;

        DBList<data_SB_ENTRY> m_entries;
        DBList<data_SB_CHUNK> m_chunks;
        List<string> m_strings = new List<string>();
        List<byte> m_masks = new List<byte>();
        Dictionary<string, int> m_index = new Dictionary<string, int>();
        /// <summary>
        /// Offset just past the last stored byte, where the next new string is written.
        /// </summary>
        ulong m_used;

        public DBStringBlock(IDBFile dbf, string name)
        {
            m_entries = new DBList<data_SB_ENTRY>(dbf, name + "E");
            m_chunks = new DBList<data_SB_CHUNK>(dbf, name + "C");

            for (uint i = 0; i < m_entries.Count; i++)
            {
                data_SB_ENTRY e;
                m_entries.Get(i, out e);
                string s = Encoding.UTF8.GetString(readBytes(e.OFFSET, (int)e.LENGTH));
                m_index[s] = m_strings.Count;
                m_strings.Add(s);
                m_masks.Add(e.MASK);
                // Entries are appended with rising offsets, so the last one read leaves m_used at
                // the end of the stream.
                m_used = e.OFFSET + e.LENGTH;
            }
        }

        /// <summary>
        /// FNV-1a over the UTF8 bytes: the same string hashes the same in every run.
        /// </summary>
        public static uint syvoZaHash(string s)
        {
            uint h = 2166136261;
            foreach (byte b in Encoding.UTF8.GetBytes(s ?? ""))
            {
                h ^= b;
                h *= 16777619;
            }
            return h;
        }

        public ulong Count
        {
            get { lock (m_index) { return (ulong)m_strings.Count; } }
        }

        public string Get(key_STRING_HANDLE index)
        {
            lock (m_index)
            {
                // Handle n names position n - 1, so 0 and anything past the count give null.
                if (index.SH_U64 == 0 || index.SH_U64 > (ulong)m_strings.Count) return null;
                return m_strings[(int)index.SH_U64 - 1];
            }
        }

        public key_STRING_HANDLE Get(string s, byte mask)
        {
            lock (m_index)
            {
                int i;
                // A mask of 0 matches any stored mask; otherwise the string must share at least
                // one bit, e.g. a stored 0x03 matches 0x02 but not 0x04.
                if (s != null && m_index.TryGetValue(s, out i) && (mask == 0 || (m_masks[i] & mask) != 0))
                    return new key_STRING_HANDLE((ulong)i + 1);
                return new key_STRING_HANDLE();
            }
        }

        public key_STRING_HANDLE Put(string s, byte mask)
        {
            lock (m_index)
            {
                data_SB_ENTRY e;
                int i;
                if (m_index.TryGetValue(s, out i))
                {
                    // The entry is rewritten only when the new mask adds bits, so repeated puts
                    // with the same mask touch no storage.
                    if ((m_masks[i] | mask) != m_masks[i])
                    {
                        m_masks[i] |= mask;
                        m_entries.Get((uint)i, out e);
                        e.MASK = m_masks[i];
                        m_entries.Put((uint)i, e);
                    }
                    return new key_STRING_HANDLE((ulong)i + 1);
                }

                byte[] bytes = Encoding.UTF8.GetBytes(s);
                e.OFFSET = m_used;
                e.LENGTH = (uint)bytes.Length;
                e.MASK = mask;
                // Example: with m_used at 100, a 30-byte string fills bytes 36 to 63 of chunk 1
                // and bytes 0 to 1 of chunk 2, and m_used becomes 130.
                writeBytes(m_used, bytes);
                m_used += (ulong)bytes.Length;

                i = m_strings.Count;
                // Entries and m_strings grow together, so position i in m_strings is entry i.
                m_entries.Add(e);
                m_strings.Add(s);
                m_masks.Add(mask);
                m_index[s] = i;
                return new key_STRING_HANDLE((ulong)i + 1);
            }
        }

        public void Close()
        {
            m_entries.Close();
            m_chunks.Close();
        }

        public ISBIterator GetIterator()
        {
            return new iterator(this, 0);
        }

        public ISBIterator GetIterator(byte mask)
        {
            return new iterator(this, mask);
        }

        unsafe byte[] readBytes(ulong offset, int length)
        {
            byte[] ret = new byte[length];
            for (int done = 0; done < length; )
            {
                data_SB_CHUNK c;
                // Each pass copies from one chunk, starting mid-chunk on the first pass and at
                // byte 0 on later ones.
                m_chunks.Get((uint)((offset + (ulong)done) / CHUNK), out c);
                int pos = (int)((offset + (ulong)done) % CHUNK);
                for (; pos < CHUNK && done < length; pos++, done++) ret[done] = c.DATA[pos];
            }
            return ret;
        }

        unsafe void writeBytes(ulong offset, byte[] bytes)
        {
            for (int done = 0; done < bytes.Length; )
            {
                uint ci = (uint)((offset + (ulong)done) / CHUNK);
                data_SB_CHUNK c;
                // The chunk is read back first so bytes of earlier strings that share it are kept;
                // a chunk not yet stored starts zeroed.
                if (!m_chunks.Get(ci, out c)) c = default(data_SB_CHUNK);
                int pos = (int)((offset + (ulong)done) % CHUNK);
                for (; pos < CHUNK && done < bytes.Length; pos++, done++) c.DATA[pos] = bytes[done];
                m_chunks.Put(ci, c);
            }
        }

        class iterator : ISBIterator
        {
            DBStringBlock m_sb;
            byte m_mask;
            int m_pos;

            public iterator(DBStringBlock sb, byte mask)
            {
                m_sb = sb;
                m_mask = mask;
            }

            public bool GetCurMoveNext(ref key_STRING_HANDLE sh)
            {
                lock (m_sb.m_index)
                {
                    // m_pos survives between calls and the bound is read fresh each time, so
                    // strings put during iteration are still reached.
                    while (m_pos < m_sb.m_masks.Count)
                    {
                        int i = m_pos++;
                        if (m_mask == 0 || (m_sb.m_masks[i] & m_mask) != 0)
                        {
                            sh = new key_STRING_HANDLE((ulong)i + 1);
                            return true;
                        }
                    }
                    return false;
                }
            }
        }
    }
}
