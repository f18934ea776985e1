using System;
using System.Collections.Generic;
using System.Linq;
using PaCore.DataBase;
using PaCore.PaObjectModel;
using syvoZa;
using Xunit;

namespace Tests.PaCoreTests
{
    public class QueryTests : IClassFixture<TraceDatabase>, IDisposable
    {
        readonly DBMain m_Db;
        readonly List<DBFile> m_Files = new List<DBFile>();
        static readonly HashSet<PaObjectType> Tasks = new HashSet<PaObjectType> { PaObjectType.Task };

        /// <summary>
        /// xUnit builds this class for each test, so each test opens the shared trace's database
        /// and Dispose closes it.
        /// </summary>
        public QueryTests(TraceDatabase trace)
        {
            bool parsed;
            m_Db = trace.Open(false, out parsed);
        }

        public void Dispose()
        {
            m_Db.Close(false);
            m_Files.ForEach(f => f.Close(true));
        }

        IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> Tree()
        {
            var f = new DBFile(null);
            m_Files.Add(f);
            return new DBBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT>(f, "sel");
        }

        string[] Names(IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> tree)
        {
            var names = new List<string>();
            var it = tree.GetIterator();
            key_DETAIL_OBJECT k = default(key_DETAIL_OBJECT);
            data_DETAIL_OBJECT v = default(data_DETAIL_OBJECT);
            while (it.GetCurrentMoveNext(ref k, ref v)) names.Add(m_Db.FindStringHandle(v.NAME).ToString());
            // Sorted so results compare without regard to tree order.
            names.Sort();
            return names.ToArray();
        }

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
            // 1050-1150 overlaps Outer [1000,2000] and Inner [1100,1500]; 2500-3900 falls after
            // Outer and before Itt at 4000, leaving only Later.
            Assert.Equal(new[] { "Inner", "Outer" }, Names(Range(Tasks, 1050, 1150)));
            Assert.Equal(new[] { "Later" }, Names(Range(Tasks, 2500, 3900)));
            Assert.Equal(new[] { "Mark" }, Names(Range(new HashSet<PaObjectType> { PaObjectType.Marker }, 0, 5000)));
        }

        [Fact]
        public void SubSuperRelationNameAndFindNextQueriesFollowTheTrace()
        {
            bool cancel = false;
            var all = m_Db.GetSelectableDetailObjectTree();
            var sub = Tree();
            // The window at 1000 holds only Outer, whose subtask is Inner.
            m_Db.SubtaskQuery(Range(Tasks, 1000, 1000), sub, m_Db.AddToTree, ref cancel);
            Assert.Contains("Inner", Names(sub));
            var super = Tree();
            // At 1400 both Outer and Inner are hit; Outer is Inner's supertask.
            m_Db.SupertaskQuery(Range(Tasks, 1400, 1400), super, m_Db.AddToTree, ref cancel);
            Assert.Contains("Outer", Names(super));
            var noSuper = Tree();
            // Later, alone at 3000, is top-level and has no supertask.
            m_Db.SupertaskQuery(Range(Tasks, 3000, 3000), noSuper, m_Db.AddToTree, ref cancel);
            Assert.Empty(Names(noSuper));

            var related = Tree();
            // Later's only relation is its dependency on Inner.
            m_Db.RelationQuery(Range(Tasks, 3000, 3000), related, m_Db.AddToTree, Tasks, RelationType.All, ref cancel);
            Assert.Equal(new[] { "Inner" }, Names(related));

            var named = Tree();
            m_Db.NameQuery(all, named, m_Db.AddToTree, Tasks, "Later", false, ref cancel);
            Assert.Equal(new[] { "Later" }, Names(named));
            var next = Tree();
            m_Db.FindNextQuery(all, next, m_Db.AddToTree, Tasks, "Inner", null, false, ref cancel);
            Assert.Equal(new[] { "Inner" }, Names(next));

            // Every task name returned is one of these three.
            Assert.Subset(new HashSet<string>(m_Db.GetNames(Tasks, null)), new HashSet<string> { "Outer", "Inner", "Later" });
            // FindStringHandle only looks up, so an unknown string gives null; GetStringHandle
            // adds it and keeps "{0}" as plain text.
            Assert.Null(m_Db.FindStringHandle("Later{0}"));
            Assert.Equal("Later{0}", m_Db.GetStringHandle(PaCore.DataBase.SHTypes.Task, "Later{0}").ToString());
        }

        [Fact]
        public void SubsampledRowsAndMetadataDescribeTheTasks()
        {
            SubsampleRow[] rows = new SubsampleRow[16];
            int count = 0;
            foreach (uint track in m_Db.GetTrackIds())
                m_Db.SubsampleQuery(ref rows, ref count, 0, new[] { PaObjectType.Task }, track, 0, 1, 1000);
            Assert.Equal(new[] { "Inner", "Itt", "Later", "Outer" }, rows.Take(count).Select(r => r.Name).OrderBy(n => n).ToArray());
            SubsampleRow inner = rows.First(r => r.Name == "Inner");
            Assert.Equal(1u, inner.Depth);
            // 400 ticks at 1 MHz is 0.0004 s.
            Assert.Equal(0.0004, inner.EndTime - inner.StartTime, 9);

            var it = Range(Tasks, 1100, 1100).GetIterator();
            key_DETAIL_OBJECT k = default(key_DETAIL_OBJECT);
            data_DETAIL_OBJECT v = default(data_DETAIL_OBJECT);
            // Leaves v on Inner; the window at 1100 also holds Outer.
            while (it.GetCurrentMoveNext(ref k, ref v) && m_Db.FindStringHandle(v.NAME).ToString() != "Inner") { }
            List<PaCore.SelectionProcessingEngine.MetadataItem> metadata;
            m_Db.GetAllMetadata(v.PARSE_ID, out metadata);
            Assert.Contains(metadata, m => m_Db.FindStringHandle(m.Name).ToString() == "count" && m.Value.Contains("7"));
        }
    }
}
