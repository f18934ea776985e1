/*
 * Checks the database's query methods against the shared TraceDatabase fixture trace, and
 * queue-task rows against a second fixture that rewrites that trace. Each query copies matching
 * detail objects from a source tree into a scratch B-tree made by Tree. Names then turns those
 * rows into a sorted list of names, so assertions do not depend on tree order. Range is the usual
 * first step: it runs RangeQuery once per track to build the selection that the subtask, supertask
 * and relation queries take as input. Scratch files are collected in m_Files and closed after the
 * database in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GT.TraceAnalysis;
using GT.TraceAnalysis.Trace;
using PaCore.DataBase;
using PaCore.PaObjectModel;
using syvoZa;
using Xunit;

namespace Tests.PaCoreTests
{
    /// <summary>
    /// xUnit builds one TraceDatabase for the class and a new QueryTests for each test, so each
    /// test opens its own DBMain over the same files.
    /// </summary>
    public class QueryTests : IClassFixture<TraceDatabase>, IDisposable
    {
        readonly DBMain m_Db;
        readonly List<DBFile> m_Files = new List<DBFile>();
        static readonly HashSet<PaObjectType> Tasks = new HashSet<PaObjectType> { PaObjectType.Task };

        public QueryTests(TraceDatabase trace)
        {
            bool parsed;
            // Passing false reuses the database if an earlier test already built it; Open parses
            // the trace only when the database has to be made.
            m_Db = trace.Open(false, out parsed);
        }

        public void Dispose()
        {
            // The database is closed before the scratch files that held query results.
            m_Db.Close(false);
            m_Files.ForEach(f => f.Close(true));
        }

        IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> Tree()
        {
            // Each result tree lives in its own DBFile, recorded so Dispose can close it.
            var f = new DBFile(null);
            m_Files.Add(f);
            return new DBBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT>(f, "sel");
        }

        /// <summary>
        /// Resolves each row's NAME string handle to text and sorts the result, so expected arrays
        /// are written alphabetically rather than in tree order.
        /// </summary>
        string[] Names(IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> tree)
        {
            var names = new List<string>();
            var it = tree.GetIterator();
            key_DETAIL_OBJECT k = default(key_DETAIL_OBJECT);
            data_DETAIL_OBJECT v = default(data_DETAIL_OBJECT);
            while (it.GetCurrentMoveNext(ref k, ref v)) names.Add(m_Db.FindStringHandle(v.NAME).ToString());
            names.Sort();
            return names.ToArray();
        }

        /// <summary>
        /// Collects every object of the given types whose span overlaps start..end on any track
        /// into one fresh tree; results of all tracks accumulate because the same dst is passed
        /// each time.
        /// </summary>
        IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> Range(HashSet<PaObjectType> types, ulong start, ulong end)
        {
            var dst = Tree();
            bool cancel = false;
            foreach (uint track in m_Db.GetTrackIds())
                m_Db.RangeQuery(m_Db.GetSelectableDetailObjectTree(), dst, m_Db.AddToTree, types, track, start, end, 0, 10, ref cancel);
            return dst;
        }

        [Fact]
        public void RangeQueriesFindTasksAndMarkersOverlappingTheWindow()
        {
            // Outer [1000,2000] and Inner [1100,1500] both overlap 1050..1150, so partial overlap
            // is enough.
            Assert.Equal(new[] { "Inner", "Outer" }, Names(Range(Tasks, 1050, 1150)));
            // 2500..3900 catches Later [3000,3500] but stops before the ITT task Itt at 4000.
            Assert.Equal(new[] { "Later" }, Names(Range(Tasks, 2500, 3900)));
            // With only Marker in the type set, a window over the whole trace returns Mark and no
            // tasks.
            Assert.Equal(new[] { "Mark" }, Names(Range(new HashSet<PaObjectType> { PaObjectType.Marker }, 0, 5000)));
        }

        [Fact]
        public void SubSuperRelationNameAndFindNextQueriesFollowTheTrace()
        {
            bool cancel = false;
            var all = m_Db.GetSelectableDetailObjectTree();
            var sub = Tree();
            // At the instant 1000 only Outer is running (Inner starts at 1100), so Inner can only
            // come in as Outer's subtask.
            m_Db.SubtaskQuery(Range(Tasks, 1000, 1000), sub, m_Db.AddToTree, ref cancel);
            Assert.Contains("Inner", Names(sub));
            var super = Tree();
            // At 1400 both Outer and Inner are selected; Outer comes back as Inner's supertask.
            m_Db.SupertaskQuery(Range(Tasks, 1400, 1400), super, m_Db.AddToTree, ref cancel);
            Assert.Contains("Outer", Names(super));
            var noSuper = Tree();
            // Later is not nested in any task, so its supertask result is empty.
            m_Db.SupertaskQuery(Range(Tasks, 3000, 3000), noSuper, m_Db.AddToTree, ref cancel);
            Assert.Empty(Names(noSuper));

            var related = Tree();
            // Later was recorded as depending on Inner, so the relation query from Later yields
            // exactly Inner.
            m_Db.RelationQuery(Range(Tasks, 3000, 3000), related, m_Db.AddToTree, Tasks, RelationType.All, ref cancel);
            Assert.Equal(new[] { "Inner" }, Names(related));

            var named = Tree();
            m_Db.NameQuery(all, named, m_Db.AddToTree, Tasks, "Later", false, ref cancel);
            Assert.Equal(new[] { "Later" }, Names(named));
            var next = Tree();
            m_Db.FindNextQuery(all, next, m_Db.AddToTree, Tasks, "Inner", null, false, ref cancel);
            Assert.Equal(new[] { "Inner" }, Names(next));

            // Assert.Subset takes the superset first: the names known for tasks must include at
            // least these three.
            Assert.Subset(new HashSet<string>(m_Db.GetNames(Tasks, null)), new HashSet<string> { "Outer", "Inner", "Later" });
            // FindStringHandle only looks up, giving null for an unseen string; GetStringHandle
            // then returns a handle whose text is exactly the given string, braces included.
            Assert.Null(m_Db.FindStringHandle("Later{0}"));
            Assert.Equal("Later{0}", m_Db.GetStringHandle(PaCore.DataBase.SHTypes.Task, "Later{0}").ToString());
        }

        [Fact]
        public void SubsampledRowsAndMetadataDescribeTheTasks()
        {
            // count is passed by ref through every track, and the assertion reads the first count
            // rows as the combined result of all tracks.
            SubsampleRow[] rows = new SubsampleRow[16];
            int count = 0;
            foreach (uint track in m_Db.GetTrackIds())
                m_Db.SubsampleQuery(ref rows, ref count, 0, new[] { PaObjectType.Task }, track, 0, 1, 1000);
            Assert.Equal(new[] { "Inner", "Itt", "Later", "Outer" }, rows.Take(count).Select(r => r.Name).OrderBy(n => n).ToArray());
            SubsampleRow inner = rows.First(r => r.Name == "Inner");
            // Inner sits inside Outer, so its depth is 1.
            Assert.Equal(1u, inner.Depth);
            // At 1,000,000 ticks per second, Inner's 400 ticks (1100 to 1500) are 0.0004 seconds,
            // compared to 9 decimal places.
            Assert.Equal(0.0004, inner.EndTime - inner.StartTime, 9);

            var it = Range(Tasks, 1100, 1100).GetIterator();
            key_DETAIL_OBJECT k = default(key_DETAIL_OBJECT);
            data_DETAIL_OBJECT v = default(data_DETAIL_OBJECT);
            // The empty loop stops on the row named Inner, leaving v holding Inner's data.
            while (it.GetCurrentMoveNext(ref k, ref v) && m_Db.FindStringHandle(v.NAME).ToString() != "Inner") { }
            List<PaCore.SelectionProcessingEngine.MetadataItem> metadata;
            // Metadata is looked up by Inner's PARSE_ID; the parameter count = 7 written right
            // after Inner began should be among it.
            m_Db.GetAllMetadata(v.PARSE_ID, out metadata);
            Assert.Contains(metadata, m => m_Db.FindStringHandle(m.Name).ToString() == "count" && m.Value.Contains("7"));
        }
    }

    /// <summary>
    /// The fixture's trace rewritten with an ITT queue track "Queue" in group "Queues" holding the queue task Job
    /// [1000,2000], which changes to state 3 at 1200 and to state 4 at 1500.
    /// </summary>
    public class QueueTrace : TraceDatabase
    {
        /// <summary>
        /// Builds one command, lets args fill its arguments and appends it to the buffer; the
        /// command is disposed once added.
        /// </summary>
        static void Add(CommandTraceBuffer b, TAL_OPCODE op, Action<ManagedCommand> args)
        {
            using (var c = new ManagedCommand(op)) { args(c); b.AddCommand(c); }
        }

        /// <summary>
        /// The base constructor runs first and writes the ordinary fixture trace; this body then
        /// writes a new trace to the same Trace path in this instance's own directory.
        /// </summary>
        public QueueTrace()
        {
            var job = new ID { lo = 9 };
            using (var writer = new ManagedFileWriter(Trace))
            using (var b = new CommandTraceBuffer(TAL_ESCAPE_OPCODE.TAL_ESCAPE_OPCODE_COMMAND))
            {
                Add(b, TAL_OPCODE.TAL_ANNOTE_VERSION, c => c.SetArgAsU32(0, 10));
                Add(b, TAL_OPCODE.TAL_ANNOTE_MASTERPROCESS, c => c.SetArgAsU64(0, 100));
                Add(b, TAL_OPCODE.TAL_ANNOTE_CLOCKPARAMS_ID, c => { c.SetArgAsU64(0, 100); c.SetArgAsU64(1, 0); c.SetArgAsU64(2, 1000000); c.SetArgAsString(3, "tsc"); });
                Add(b, TAL_OPCODE.TAL_ANNOTE_THREADID, c => c.SetArgAsU64(0, 1));
                Add(b, TAL_OPCODE.ITT_ANNOTE_DOMAIN, c => { c.SetArgAsU64(0, 1); c.SetArgAsString(1, "domain"); });
                // Registered as string handles 5 to 8 in order: Job 5, Queues 6, Queue 7 and the
                // state metadata name 8; later commands refer to them by number.
                string[] names = { "Job", "Queues", "Queue", "<metadata uri=\"com.intel.gpa.task_state\"/>" };
                for (uint i = 0; i < names.Length; i++)
                    Add(b, TAL_OPCODE.ITT_ANNOTE_STRING_HANDLE, c => { c.SetArgAsU64(0, 5 + i); c.SetArgAsString(1, names[i]); });
                // Group 50 is named by handle 6 (Queues); the track 60 below joins group 50 and is
                // named by handle 7 (Queue).
                Add(b, TAL_OPCODE.ITT_CREATE_TRACK_GROUP, c => { c.SetArgAsU64(0, 50); c.SetArgAsHandle(1, 6); });
                Add(b, TAL_OPCODE.ITT_CREATE_TRACK, c => { c.SetArgAsU8(-1, 1); c.SetArgAsU64(0, 50); c.SetArgAsU64(1, 60); c.SetArgAsHandle(2, 7); });
                Add(b, TAL_OPCODE.ITT_OPCODE_ID_CREATE, c => { c.SetArgAsU64(0, 1); c.SetArgAsId(1, job); c.SetArgAsU64(2, 900); });
                // Begins Job in domain 1 with an empty parent ID, name handle 5 and time 1000.
                Add(b, TAL_OPCODE.ITT_OPCODE_QUEUE_TASK_BEGIN, c => { c.SetArgAsU64(0, 1); c.SetArgAsId(1, job); c.SetArgAsId(2, new ID()); c.SetArgAsU64(3, 5); c.SetArgAsU64(4, 1000); });
                foreach (long[] state in new[] { new long[] { 1200, 3 }, new long[] { 1500, 4 } })
                    Add(b, TAL_OPCODE.ITT_OPCODE_METADATA_ADD_I64, c => { c.SetArgAsU8(-1, (byte)IttScope.Task); c.SetArgAsU8(-2, 1); c.SetArgAsU64(0, 1); c.SetArgAsId(1, job); c.SetArgAsU64(2, 8); c.SetArgAsI64V(3, state); });
                Add(b, TAL_OPCODE.ITT_OPCODE_QUEUE_TASK_END, c => { c.SetArgAsU64(0, 1); c.SetArgAsId(1, job); c.SetArgAsU64(2, 2000); });
                b.UpdatePayloadSize();
                writer.WriteTrace(b);
            }
        }
    }

    public class QueueTaskQueryTests : IClassFixture<QueueTrace>
    {
        readonly QueueTrace m_Trace;

        public QueueTaskQueryTests(QueueTrace trace)
        {
            m_Trace = trace;
        }

        [Fact]
        public void QueueTaskRowsCarryTheirStateTransitions()
        {
            bool parsed;
            DBMain db = m_Trace.Open(false, out parsed);
            try
            {
                // Arrays reused from an earlier query.
                SubsampleRow[] rows = new SubsampleRow[4];
                // Every slot starts with state code 77, so a leftover value would show up in the
                // string comparison below.
                QueueTaskState[] states = Enumerable.Repeat(new QueueTaskState { state_code = 77 }, 4).ToArray();
                int count = 0, stateCount = 0;
                foreach (uint track in db.GetTrackIds())
                    if (count == 0)
                        db.GetQueueTasks(ref rows, ref states, ref count, ref stateCount, track, 0, 1);
                Assert.Equal(new[] { "Job" }, rows.Take(count).Select(r => r.Name));
                // StartIndex and EndIndex point into states: Job's two state records are entries 0
                // and 1.
                Assert.Equal(new[] { 0, 1 }, new[] { rows[0].StartIndex, rows[0].EndIndex });
                // At 1,000,000 ticks per second, 0.0002 and 0.0005 are 200 and 500 ticks, the gaps
                // from Job's begin at 1000 to its state changes at 1200 and 1500.
                Assert.Equal(new[] { "0.0002 3", "0.0005 4" }, states.Take(stateCount).Select(s => s.stateStartTime + " " + s.state_code));
            }
            finally
            {
                db.Close(false);
            }
        }
    }
}
