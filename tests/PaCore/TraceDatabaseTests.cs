/*
 * Builds a trace file and the database parsed from it, and checks when that database is reused,
 * rebuilt or edited directly. TraceDatabase writes the trace once per fixture into a fresh
 * temporary directory, and its Open method opens the matching database. Whenever openDatabase
 * reports that the database must be built, Open parses the trace into it. TraceDatabaseTests
 * checks that decision: a forced open, a changed trace date and an unreadable header table each
 * lead to a rebuild. DatabaseEditTests creates an empty database, fills it through the edit
 * interface and reads private tables back by reflection to check what was stored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using GT.TraceAnalysis;
using GT.TraceAnalysis.Trace;
using PaCore.DataBase;
using PaCore.Logging;
using PaCore.PaObjectModel;
using syvoZa;
using Xunit;

namespace Tests.PaCoreTests
{
    /// <summary>
    /// A trace written with the trace writer: one process (pid 100, clock 1 MHz) with one thread,
    /// ids 1 and 2 created at 900, tasks Outer [1000,2000] holding Inner [1100,1500] (parameter count = 7), Later [3000,3500] with Later depending on
    /// Inner, marker Mark at 1200, and the ITT task Itt [4000,4200] named by string handle 5.
    /// </summary>
    public class TraceDatabase : IDisposable
    {
        /// <summary>
        /// Each fixture instance gets its own directory, so its trace and database never collide
        /// with another fixture's files.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "pacore_" + Guid.NewGuid().ToString("N"));
        public string Trace { get { return Path.Combine(Dir, "app.gpa_trace"); } }
        public string Db { get { return Path.Combine(Dir, "app.gpa_trace_db"); } }

        /// <summary>
        /// IDs here differ only in lo; hi and ns stay zero.
        /// </summary>
        static ID Id(ulong lo) { var id = new ID(); id.lo = lo; return id; }

        static void Add(CommandTraceBuffer b, TAL_OPCODE op, Action<ManagedCommand> args)
        {
            using (var c = new ManagedCommand(op)) { args(c); b.AddCommand(c); }
        }

        public TraceDatabase()
        {
            Directory.CreateDirectory(Dir);
            using (var writer = new ManagedFileWriter(Trace))
            using (var b = new CommandTraceBuffer(TAL_ESCAPE_OPCODE.TAL_ESCAPE_OPCODE_COMMAND))
            {
                Add(b, TAL_OPCODE.TAL_ANNOTE_VERSION, c => c.SetArgAsU32(0, 10));
                Add(b, TAL_OPCODE.TAL_ANNOTE_MASTERPROCESS, c => c.SetArgAsU64(0, 100));
                Add(b, TAL_OPCODE.TAL_ANNOTE_PROCESSNAME, c => c.SetArgAsString(0, "app"));
                // Clock for process 100 at 1,000,000 ticks per second, so each time value below is
                // one microsecond per unit.
                Add(b, TAL_OPCODE.TAL_ANNOTE_CLOCKPARAMS_ID, c => { c.SetArgAsU64(0, 100); c.SetArgAsU64(1, 0); c.SetArgAsU64(2, 1000000); c.SetArgAsString(3, "tsc"); });
                Add(b, TAL_OPCODE.TAL_ANNOTE_THREADID, c => c.SetArgAsU64(0, 1));
                // IDs 1 and 2 exist from 900, before the tasks that use them begin.
                Add(b, TAL_OPCODE.TAL_OPCODE_ID_CREATED, c => { c.SetArgAsU64(0, 900); c.SetArgAsId(1, Id(1)); });
                Add(b, TAL_OPCODE.TAL_OPCODE_ID_CREATED, c => { c.SetArgAsU64(0, 900); c.SetArgAsId(1, Id(2)); });
                Add(b, TAL_OPCODE.TAL_OPCODE_BEGIN_NAMED_TASK, c => { c.SetArgAsU64(0, 1000); c.SetArgAsString(1, "Outer"); });
                Add(b, TAL_OPCODE.TAL_OPCODE_BEGIN_NAMED_TASK_WITH_ID, c => { c.SetArgAsU64(0, 1100); c.SetArgAsId(1, Id(1)); c.SetArgAsString(2, "Inner"); });
                Add(b, TAL_OPCODE.TAL_OPCODE_PARAM_I64V, c => { c.SetArgAsI64V(0, new long[] { 7 }); c.SetArgAsString(1, "count"); });
                Add(b, TAL_OPCODE.TAL_OPCODE_NAMED_MARKER, c => { c.SetArgAsU64(0, 1200); c.SetArgAsString(1, "Mark"); });
                // End commands name no task: 1500 closes the innermost open task, Inner, and 2000
                // then closes Outer.
                Add(b, TAL_OPCODE.TAL_OPCODE_END_TASK, c => c.SetArgAsU64(0, 1500));
                Add(b, TAL_OPCODE.TAL_OPCODE_END_TASK, c => c.SetArgAsU64(0, 2000));
                Add(b, TAL_OPCODE.TAL_OPCODE_BEGIN_NAMED_TASK_WITH_ID, c => { c.SetArgAsU64(0, 3000); c.SetArgAsId(1, Id(2)); c.SetArgAsString(2, "Later"); });
                // The relation kind goes in byte slot -1; Later (ID 2) is made dependent on Inner
                // (ID 1) at 3000.
                Add(b, TAL_OPCODE.TAL_OPCODE_ADD_RELATION, c => { c.SetArgAsU8(-1, (byte)TAL_RELATION.TAL_RELATION_IS_DEPENDENT_ON); c.SetArgAsU64(0, 3000); c.SetArgAsId(1, Id(2)); c.SetArgAsId(2, Id(1)); });
                Add(b, TAL_OPCODE.TAL_OPCODE_END_TASK, c => c.SetArgAsU64(0, 3500));
                Add(b, TAL_OPCODE.ITT_ANNOTE_DOMAIN, c => { c.SetArgAsU64(0, 1); c.SetArgAsString(1, "domain"); });
                Add(b, TAL_OPCODE.ITT_ANNOTE_STRING_HANDLE, c => { c.SetArgAsU64(0, 5); c.SetArgAsString(1, "Itt"); });
                // ITT task in domain 1 named by string handle 5, beginning at 4000; arguments 1
                // and 2 stay unset.
                Add(b, TAL_OPCODE.ITT_OPCODE_TASK_BEGIN, c => { c.SetArgAsU64(0, 1); c.SetArgAsU64(3, 5); c.SetArgAsU64(4, 4000); });
                Add(b, TAL_OPCODE.ITT_OPCODE_TASK_END, c => { c.SetArgAsU64(0, 1); c.SetArgAsU64(1, 4200); });
                b.UpdatePayloadSize();
                writer.WriteTrace(b);
            }
        }

        /// <summary>
        /// The trace's last write time, in UTC file-time units, is the stamp the database is
        /// checked against; parsed tells the caller whether the database had to be built.
        /// </summary>
        public DBMain Open(bool force, out bool parsed)
        {
            ulong date = (ulong)File.GetLastWriteTimeUtc(Trace).ToFileTimeUtc();
            DBMain db = DBFactory.openDatabase(Db, date, out parsed, force, LoggingEngine.Singleton.CreateLoggingContext("test"));
            if (parsed)
            {
                // After parsing, the database is closed and opened again with the same stamp; that
                // reopen must not ask for another parse, which shows the stamp was stored.
                db.GetParser(Trace).Parse();
                db.Close(false);
                bool again;
                db = DBFactory.openDatabase(Db, date, out again, false, null);
                Assert.False(again);
            }
            return db;
        }

        public void Dispose()
        {
            // An IOException while deleting is swallowed, so cleanup never fails the run.
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }

    public class TraceDatabaseTests : IClassFixture<TraceDatabase>
    {
        readonly TraceDatabase m_Trace;

        public TraceDatabaseTests(TraceDatabase trace)
        {
            m_Trace = trace;
        }

        [Fact]
        public void TraceOpensIntoADatabaseThatIsReusedUntilForced()
        {
            bool parsed;
            DBMain db = m_Trace.Open(true, out parsed);
            // force true builds even an existing database; the four software tasks counted are
            // Outer, Inner, Later and Itt.
            Assert.True(parsed);
            Assert.True(File.Exists(m_Trace.Db));
            TraceInfo info;
            Assert.True(db.GetTraceInfo(out info));
            Assert.Equal(4UL, info.NumSWTasks);
            Assert.Equal(1UL, info.NumMarkers);
            Assert.Equal(1000000UL, info.RawFrequency);
            db.Close(false);

            // Same stamp and no force: the stored database is reused.
            db = m_Trace.Open(false, out parsed);
            Assert.False(parsed);
            db.Close(false);

            // A stamp one unit later than the trace's makes the stored database stale, so it is
            // rebuilt; Close(true) then deletes the file, and the next Open in any test builds it
            // again.
            ulong otherDate = (ulong)File.GetLastWriteTimeUtc(m_Trace.Trace).ToFileTimeUtc() + 1;
            db = DBFactory.openDatabase(m_Trace.Db, otherDate, out parsed, false, null);
            Assert.True(parsed);
            db.Close(true);
            Assert.False(File.Exists(m_Trace.Db));
        }

        [System.Runtime.InteropServices.DllImport("libc")]
        static extern int readlink(string path, byte[] buf, int size);

        /// <summary>
        /// How many of this process's file descriptors are open on the file, also after it was deleted.
        /// </summary>
        static int OpenHandles(string file)
        {
            var buf = new byte[4096];
            // Each entry in /proc/self/fd is a link to an open file; readlink writes no
            // terminating zero, so only the first n bytes are decoded. StartsWith rather than
            // equality also matches a deleted file, whose link target has text appended after the
            // path.
            return Directory.GetFiles("/proc/self/fd").Count(fd => { int n = readlink(fd, buf, buf.Length); return n > 0 && System.Text.Encoding.UTF8.GetString(buf, 0, n).StartsWith(file); });
        }

        [Fact]
        public void DatabaseWhoseHeaderTableCannotBeReadIsClosedAndRebuilt()
        {
            bool parsed;
            // Makes sure the database exists and is closed before its bytes are changed.
            m_Trace.Open(false, out parsed).Close(false);
            // Block 0 lists the empty blocks, then the tables, DB_INFO first; its root block is given a count of far more
            // entries than a block holds, so reading the header table throws after all tables were opened.
            using (var f = new FileStream(m_Trace.Db, FileMode.Open, FileAccess.ReadWrite))
            {
                var r = new BinaryReader(f);
                // Offset 12 holds the number of empty blocks listed.
                f.Seek(12, SeekOrigin.Begin);
                // Skips that many 4-byte block numbers plus one more int, reaching DB_INFO's root
                // block number; with 2 empty blocks, the read at 12 leaves the stream at 16 and
                // this seek moves it 12 further, to 28.
                f.Seek(4 * r.ReadInt32() + 4, SeekOrigin.Current);
                // Block number times block size is the block's file offset; the cast makes the
                // product a long.
                f.Seek(r.ReadInt32() * (long)DBFile.FILE_BLOCK_SIZE, SeekOrigin.Begin);
                // The int at the start of the root block is overwritten with the oversized entry
                // count.
                new BinaryWriter(f).Write(0x100000);
            }

            ulong date = (ulong)File.GetLastWriteTimeUtc(m_Trace.Trace).ToFileTimeUtc();
            // The stamp matches the stored one, so only the damage can cause the rebuild.
            DBMain db = DBFactory.openDatabase(m_Trace.Db, date, out parsed, false, null);
            Assert.True(parsed);
            // Exactly one descriptor is open on the file, the rebuilt database's; none is left
            // over from the failed open.
            Assert.Equal(1, OpenHandles(m_Trace.Db));
            db.Close(true);
        }
    }

    /// <summary>
    /// A new database edited directly: trace "trace" with group "app" (pid 100) and its thread track "main" (tid 1).
    /// </summary>
    public class DatabaseEditTests : IDisposable
    {
        readonly string m_Dir = Path.Combine(Path.GetTempPath(), "pacore_edit_" + Guid.NewGuid().ToString("N"));
        readonly DBMain m_Db;
        readonly IDBEdit m_Edit;
        readonly ITraceInformation m_TraceInfo;
        readonly ITrackGroup m_Group;
        readonly ITrack m_Track;

        public DatabaseEditTests()
        {
            Directory.CreateDirectory(m_Dir);
            bool empty;
            // Stamp 0 with force true gives a fresh, empty database; the out value is not checked.
            m_Db = DBFactory.openDatabase(Path.Combine(m_Dir, "edit.gpa_trace_db"), 0, out empty, true, null);
            // All objects are created through this editor, each by its parent: trace information,
            // then group, then track.
            m_Edit = m_Db.Edit();
            m_TraceInfo = m_Edit.CreateTraceInformation(m_Edit.GetStringHandle("trace"), 0);
            m_Group = m_TraceInfo.CreateTrackGroup(m_Edit.GetStringHandle("app"), 0, 100, false);
            m_Track = m_Group.CreateTrack(m_Edit.GetStringHandle("main"), 0, 1, TrackType.CPU);
        }

        public void Dispose()
        {
            // The editor is closed before the database, which is then deleted along with its
            // directory.
            m_Edit.Close();
            m_Db.Close(true);
            Directory.Delete(m_Dir, true);
        }

        /// <summary>
        /// The rows of one of the database's (internal) tables in key order, each as the values of the named key and data fields.
        /// </summary>
        List<string> Rows(string table, params string[] fields)
        {
            // Reads the private DBMain field named table and finds its IBTree interface to learn
            // the key and data types.
            object tree = typeof(DBMain).GetField(table, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m_Db);
            Type iface = tree.GetType().GetInterfaces().First(i => i.Name.StartsWith("IBTree"));
            Type[] kv = iface.GetGenericArguments();
            // Reflection writes the ref arguments back into args, so after each GetCurrentMoveNext
            // call args holds the current key and data.
            object it = iface.GetMethod("GetIterator", Type.EmptyTypes).Invoke(tree, null);
            MethodInfo next = it.GetType().GetInterfaces().First(i => i.Name.StartsWith("ITreeIterator"))
                .GetMethod("GetCurrentMoveNext", new[] { kv[0].MakeByRefType(), kv[1].MakeByRefType() });
            var args = new object[] { Activator.CreateInstance(kv[0]), Activator.CreateInstance(kv[1]) };
            var rows = new List<string>();
            while ((bool)next.Invoke(it, args))
                rows.Add(string.Join(" ", fields.Select(f => args.Select(a => a.GetType().GetField(f)?.GetValue(a)).First(v => v != null))));
            return rows;
        }

        [Fact]
        public void GetMethodsReturnTheStoredObjects()
        {
            IPaObject domain = m_Group.CreateTimeDomain(m_Edit.GetStringHandle("domain"), 5);
            var created = new IPaObject[] { m_TraceInfo, m_Group, m_Track, domain };
            // End times 900 to 903 mark the objects in creation order.
            for (int i = 0; i < created.Length; i++) created[i].SetEndTime(900 + (ulong)i);

            ITraceInformation traceInfo = m_Edit.GetTraceInformation(m_Edit.GetStringHandle("trace"));
            ITrackGroup group = traceInfo.GetTrackGroup(m_Edit.GetStringHandle("app"));
            var got = new IPaObject[] { traceInfo, group, group.GetTrack(m_Edit.GetStringHandle("main")), group.GetTimeDomain(m_Edit.GetStringHandle("domain")) };
            Assert.Equal(new ulong[] { 900, 901, 902, 903 }, got.Select(o => o.GetEndTime()));
            // Fetching each object again by its name handle yields the stored object: same end
            // time and same parse ID.
            Assert.Equal(created.Select(o => o.GetParseID()), got.Select(o => o.GetParseID()));
            // Rows come in key order, which places the time domain (903) right after the trace
            // information and before the group and track.
            Assert.Equal(new[] { "900", "903", "901", "902" }, Rows("db_PA_OBJECT", "END_TIME"));
        }

        [Fact]
        public void TracedContextSwitchIsSplitAroundItsTasksUpToItsEnd()
        {
            // First runs 100-150 on the track and is disposed before the context switch around it
            // is recorded.
            IPaObject task = m_Track.CreateTask(m_Edit.GetStringHandle("First"), 100, 0);
            task.SetEndTime(150);
            task.Dispose();
            m_Track.CreateTracedContextSwitchObject(100, 200, 0);
            task = m_Track.CreateTask(m_Edit.GetStringHandle("Second"), 300, 0);
            task.SetEndTime(350);
            task.Dispose();
            m_Track.CreateTracedContextSwitchObject(250, 400, 1);
            // STATE is stored as a byte, so the expected strings end in the byte value after a
            // space to match the joined output of Rows.
            string traced = " " + (byte)HWTaskState.Traced, preempted = " " + (byte)HWTaskState.Preempted;
            // Each traced switch is cut at its tasks' bounds: time a task runs inside it is
            // Preempted and the rest up to the switch's end is Traced; on CPU 1, 250-400 around
            // Second at 300-350 becomes 250-300 Traced, 300-350 Preempted and 350-400 Traced.
            Assert.Equal(new[] { "0 100 150" + preempted, "0 150 200" + traced, "1 250 300" + traced, "1 300 350" + preempted, "1 350 400" + traced },
                Rows("db_CONTEXT_SWITCH_OBJECT", "CPU_INDEX", "START_TIME", "END_TIME", "STATE"));
        }
    }
}
