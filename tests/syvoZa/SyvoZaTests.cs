/*
 * Tests for the DBFile-backed B-tree, dictionary, list and string block. The B-tree tests check
 * insert, lookup, delete and in-order iteration, that the contents survive a reopen, and that
 * reads stay correct while another thread writes. Another test checks how struct keys are ordered.
 * Each test gets a temp path, deletes the file so DBFile starts from nothing at that path, and
 * closes the file before deleting it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using syvoZa;
using Xunit;

namespace Tests.SyvoZaTests
{
    /// <summary>
    /// Packed to 200 bytes: an 8-byte K followed by 192 padding bytes. The tests only read and
    /// write K.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct BigKey
    {
        public ulong K;
        public fixed byte PAD[192];
    }

    /// <summary>
    /// Packed to 9 bytes, with START_TIME first and PID8 after it. The ordering test expects PID8
    /// to decide the order before START_TIME is compared.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TimeKey
    {
        public ulong START_TIME;
        public byte PID8;
    }

    public class SyvoZaTests
    {
        /// <summary>
        /// Only K is set; the padding keeps its default of zero.
        /// </summary>
        static BigKey Key(ulong k) { var b = new BigKey(); b.K = k; return b; }

        /// <summary>
        /// Iterates the tree in order and checks that every value is three times its key. Comparing
        /// the returned list with a SortedSet also checks that the keys come out ascending.
        /// </summary>
        static List<ulong> Walk(DBBTree<BigKey, BigKey> t)
        {
            var ret = new List<ulong>();
            var it = t.GetIterator();
            BigKey k = default(BigKey), v = default(BigKey);
            while (it.GetCurrentMoveNext(ref k, ref v)) { Assert.Equal(k.K * 3, v.K); ret.Add(k.K); }
            return ret;
        }

        [Fact]
        public void BTreePutGetDeleteAcrossMergesAndReopen()
        {
            string path = Path.GetTempFileName();
            File.Delete(path);
            var expected = new SortedSet<ulong>();
            var f = new DBFile(path, 7);
            var t = new DBBTree<BigKey, BigKey>(f, "T", 4);
            var rnd = new Random(5);
            // Random keys fall in 0..99999 and can repeat, so Count is compared with the set size
            // rather than 600.
            for (int i = 0; i < 600; i++)
            {
                ulong k = (ulong)rnd.Next(100000);
                t.Put(Key(k), Key(k * 3));
                expected.Add(k);
            }
            Assert.Equal((ulong)expected.Count, t.Count);
            Assert.Equal(expected, Walk(t));

            // Loops over a copy because expected is changed inside the loop.
            foreach (ulong k in new List<ulong>(expected))
            {
                // About one key in four is skipped and stays in the tree.
                if (rnd.Next(4) == 0) continue;
                Assert.True(t.Delete(Key(k)));
                expected.Remove(k);
            }
            // 100001 is outside Next(100000)'s range, so it was never inserted. Delete returns
            // false and Update throws.
            Assert.False(t.Delete(Key(100001)));
            Assert.Throws<InvalidOperationException>(() => t.Update(Key(100001), Key(1)));
            Assert.Equal((ulong)expected.Count, t.Count);
            Assert.Equal(expected, Walk(t));
            t.Close();
            f.Close();

            // Reopens the same path and tree name, and the surviving entries must come back
            // unchanged.
            f = new DBFile(path, 7);
            t = new DBBTree<BigKey, BigKey>(f, "T", 4);
            Assert.Equal(expected, Walk(t));
            BigKey got;
            foreach (ulong k in expected) { Assert.True(t.Get(Key(k), out got)); Assert.Equal(k * 3, got.K); }
            Assert.False(t.Get(Key(100002), out got));
            f.Close(true);
            File.Delete(path);
        }

        [Fact]
        public void GetSeesWholeNodesWhilePutAndDeleteSplitAndMerge()
        {
            string path = Path.GetTempFileName();
            File.Delete(path);
            var f = new DBFile(path, 7);
            var t = new DBBTree<BigKey, BigKey>(f, "T", 4);
            // Even keys 0..398 are inserted once and never touched again. The writer only adds and
            // removes odd keys.
            for (ulong k = 0; k < 400; k += 2) t.Put(Key(k), Key(k * 3));
            bool done = false;
            Exception writerError = null;
            var writer = new System.Threading.Thread(() =>
            {
                try
                {
                    // Volatile.Read makes the writer see the flag set by the reader thread.
                    while (!System.Threading.Volatile.Read(ref done))
                    {
                        for (ulong k = 1; k < 400; k += 2) t.Put(Key(k), Key(k * 3));
                        for (ulong k = 1; k < 400; k += 2) t.Delete(Key(k));
                    }
                }
                catch (Exception e) { writerError = e; }
            });
            writer.Start();
            int wrong = 0;
            try
            {
                var rnd = new Random(3);
                for (int i = 0; i < 100000; i++)
                {
                    // The reader asks only for even keys, so every lookup must succeed and return
                    // k*3.
                    ulong k = (ulong)rnd.Next(200) * 2;
                    BigKey got;
                    if (!t.Get(Key(k), out got) || got.K != k * 3) wrong++;
                }
            }
            finally
            {
                // In finally, so the writer stops and is joined even if the reader throws.
                // writerError is checked only after Join.
                System.Threading.Volatile.Write(ref done, true);
                writer.Join();
            }
            Assert.Null(writerError);
            Assert.Equal(0, wrong);
            f.Close(true);
            File.Delete(path);
        }

        [Fact]
        public void KeysOrderFieldByFieldAsNumbers()
        {
            string path = Path.GetTempFileName();
            File.Delete(path);
            var f = new DBFile(path, 1);
            var t = new DBBTree<TimeKey, ulong>(f, "T");
            foreach (ulong s in new ulong[] { 0x100, 0x2, 0x1_0000_0000, 0xff })
                t.Put(new TimeKey { PID8 = 1, START_TIME = s }, s);
            t.Put(new TimeKey { PID8 = 0, START_TIME = ulong.MaxValue }, 0);
            var order = new List<ulong>();
            var it = t.GetIterator();
            TimeKey k = default(TimeKey); ulong v = 0;
            while (it.GetCurrentMoveNext(ref k, ref v)) order.Add(k.START_TIME);
            // Expected order: the PID8 = 0 entry comes first even though its START_TIME is
            // ulong.MaxValue. The rest follow by numeric START_TIME, so 0xff sorts before 0x100
            // and 0x1_0000_0000 comes last.
            Assert.Equal(new ulong[] { ulong.MaxValue, 0x2, 0xff, 0x100, 0x1_0000_0000 }, order);

            bool found;
            // 0x101 is absent, and the iterator is expected to be positioned on 0x100, the nearest
            // smaller key.
            it = t.GetIterator(new TimeKey { PID8 = 1, START_TIME = 0x101 }, out found);
            Assert.False(found);
            it.GetCurrent(out k, out v);
            Assert.Equal(0x100UL, k.START_TIME);
            f.Close(true);
            File.Delete(path);
        }

        [Fact]
        public void DictionaryListAndStringBlockPersist()
        {
            string path = Path.GetTempFileName();
            File.Delete(path);
            var f = new DBFile(path, 3);
            // Keys are 0, 7, …, 13993 (i*7 for i below 2000).
            var d = new DBDictionary<uint, ulong>(f, "D", false, 4);
            for (uint i = 0; i < 2000; i++) d.Put(i * 7, i);
            // 14 already exists (i = 2), so Put returns false but still stores 99, as the Get
            // after reopen shows.
            Assert.False(d.Put(14, 99));
            var l = new DBList<ulong>(f, "L");
            l.Add(5); l.Add(6);
            var sb = new DBStringBlock(f, "S");
            // A 151-character string whose last character is non-ASCII.
            string longName = new string('x', 150) + "é";
            key_STRING_HANDLE a = sb.Put("alpha", (byte)SHTypes.Task);
            key_STRING_HANDLE b = sb.Put(longName, (byte)SHTypes.Counter);
            // Putting the same text under a different type returns the existing handle a.
            Assert.Equal(a, sb.Put("alpha", (byte)SHTypes.Parameter));
            d.Close(); l.Close(); sb.Close(); f.Close();

            f = new DBFile(path, 3);
            d = new DBDictionary<uint, ulong>(f, "D", false, 4);
            l = new DBList<ulong>(f, "L");
            sb = new DBStringBlock(f, "S");
            ulong v;
            Assert.Equal(2000UL, d.Count);
            Assert.True(d.Get(14, out v)); Assert.Equal(99UL, v);
            Assert.True(d.Get(1999 * 7, out v)); Assert.Equal(1999UL, v);
            Assert.False(d.Get(15, out v));
            Assert.True(l.Get(1, out v)); Assert.Equal(6UL, v);
            Assert.Equal(longName, sb.Get(b));
            Assert.Equal(a, sb.Get("alpha", (byte)SHTypes.Parameter));
            // Looking up "alpha" under Counter gives the default handle, although it is found
            // under Parameter.
            Assert.Equal(new key_STRING_HANDLE(), sb.Get("alpha", (byte)SHTypes.Counter));
            // The Counter iterator yields only b, then returns false.
            var it = sb.GetIterator((byte)SHTypes.Counter);
            var sh = new key_STRING_HANDLE();
            Assert.True(it.GetCurMoveNext(ref sh)); Assert.Equal(b, sh);
            Assert.False(it.GetCurMoveNext(ref sh));
            Assert.Equal(DBStringBlock.syvoZaHash("alpha"), DBStringBlock.syvoZaHash("alpha"));
            f.Close(true);
            File.Delete(path);
        }
    }
}
