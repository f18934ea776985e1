/*
 * Drives SelectionProcessingEngine over a shared TraceDatabase fixture and checks which Task names
 * each selection pass hands to a registered kernel. Each engine call starts a pass.
 * NamesKernel.Wait blocks until that pass stops and the engine is idle, and then returns the names
 * seen. The set, add, remove, intersect and select-all operations are checked as a sequence, each
 * building on the previous selection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using PaCore.DataBase;
using PaCore.PaObjectModel;
using PaCore.SelectionProcessingEngine;
using Xunit;
using Engine = PaCore.SelectionProcessingEngine.SelectionProcessingEngine;

namespace Tests.PaCoreTests
{
    public class SelectionTests : IClassFixture<TraceDatabase>
    {
        readonly TraceDatabase m_Trace;

        public SelectionTests(TraceDatabase trace)
        {
            m_Trace = trace;
        }

        /// <summary>
        /// Collects the names of the elements the engine hands it, one selection pass at a time.
        /// </summary>
        class NamesKernel : SelectionProcessingKernel
        {
            public readonly List<string> Names = new List<string>();
            /// <summary>
            /// An auto-reset event, so each Wait consumes exactly one Stop.
            /// </summary>
            public readonly AutoResetEvent Stopped = new AutoResetEvent(false);

            public NamesKernel(Engine engine) : base(engine) { }
            public override void Clear() { Names.Clear(); }
            /// <summary>
            /// Clearing on Start makes each pass report only the elements it processed.
            /// </summary>
            public override void Start() { Names.Clear(); }
            public override void Stop(bool in_RanToCompletion) { Stopped.Set(); }
            protected override void DoElementProcessing(key_DETAIL_OBJECT in_Key, data_DETAIL_OBJECT in_Data, addendum_DETAIL_OBJECT in_Addendum)
            {
                Names.Add(m_Engine.StringFromStringHandle(in_Data.NAME));
            }

            /// <summary>
            /// Waits up to ten seconds for the pass to stop, then for the engine to go idle. The
            /// names are sorted so that comparisons don't depend on processing order.
            /// </summary>
            public string[] Wait()
            {
                Assert.True(Stopped.WaitOne(10000));
                KernelTests.Idle(m_Engine);
                return Names.OrderBy(n => n).ToArray();
            }
        }

        static List<RectangleSelectionRange> Ranges(DBMain db, double start, double end)
        {
            // One rectangle per track, covering depths 0 to 10 between start and end.
            return db.GetTrackIds().Select(t => new RectangleSelectionRange { TrackId = t, StartTime = start, EndTime = end, MinDepth = 0, MaxDepth = 10 }).ToList();
        }

        static List<HashSet<PaObjectType>> Types(int count)
        {
            // One type set per range, each holding only Task, so the list must be as long as the
            // range list.
            return Enumerable.Range(0, count).Select(i => new HashSet<PaObjectType> { PaObjectType.Task }).ToList();
        }

        [Fact]
        public void SetAddRemoveAndIntersectReachTheKernels()
        {
            bool parsed;
            DBMain db = m_Trace.Open(false, out parsed);
            Engine engine = new Engine(db);
            NamesKernel kernel = new NamesKernel(engine);
            engine.RegisterSelectionProcessingKernel(kernel);
            try
            {
                var early = Ranges(db, 0.00005, 0.00015);
                engine.SelectionSet(early, Types(early.Count), false);
                // The early window catches Inner and Outer.
                Assert.Equal(new[] { "Inner", "Outer" }, kernel.Wait());

                var late = Ranges(db, 0.0021, 0.0022);
                engine.SelectionAdd(late, Types(late.Count));
                // Adding the late window adds Later and keeps the earlier two.
                Assert.Equal(new[] { "Inner", "Later", "Outer" }, kernel.Wait());

                engine.SelectionRemove(early, Types(early.Count));
                // Removing the early window leaves only Later.
                Assert.Equal(new[] { "Later" }, kernel.Wait());

                engine.SelectionAdd(early, Types(early.Count));
                // This pass is consumed only so the next Wait sees the intersect pass.
                kernel.Wait();
                // Intersecting with the name Inner narrows the selection to that task.
                engine.SelectionIntersect("Inner", new HashSet<PaObjectType> { PaObjectType.Task });
                Assert.Equal(new[] { "Inner" }, kernel.Wait());
            }
            finally
            {
                engine.Shutdown();
                db.Close(false);
            }
        }

        [Fact]
        public void RemovingFromSelectAllLeavesTheTraceWhole()
        {
            bool parsed;
            DBMain db = m_Trace.Open(false, out parsed);
            Engine engine = new Engine(db);
            NamesKernel kernel = new NamesKernel(engine);
            engine.RegisterSelectionProcessingKernel(kernel);
            try
            {
                engine.SelectionSetAll();
                // Select-all gives the full set of names, which later results are compared
                // against.
                string[] all = kernel.Wait();
                Assert.Contains("Later", all);

                var early = Ranges(db, 0.00005, 0.00015);
                engine.SelectionRemove(early, Types(early.Count));
                // Removing the early window from select-all drops only Inner and Outer.
                Assert.Equal(all.Except(new[] { "Inner", "Outer" }), kernel.Wait());

                engine.SelectionSetAll();
                // Selecting all again restores the full set.
                Assert.Equal(all, kernel.Wait());
            }
            finally
            {
                engine.Shutdown();
                db.Close(false);
            }
        }
    }
}
