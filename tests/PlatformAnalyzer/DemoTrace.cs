/*
 * Builds a trace file in a fresh temporary folder for the UI tests, by writing one command buffer
 * through ManagedFileWriter. Its layout is described in the summary. Dispose deletes the folder.
 */
using System;
using System.IO;
using GT.TraceAnalysis;
using GT.TraceAnalysis.Trace;

namespace Tests.PlatformAnalyzer
{
    /// <summary>
    /// A trace written with the trace writer: process 100 (clock 1 MHz) with threads 1 and 2 (named Workers after its id), each
    /// running eight frames 10 ms apart: Frame holding Update (with a marker) and Render on thread 1,
    /// Worker holding Job and Render on thread 2; each Worker depends on the Frame before it.
    /// </summary>
    public sealed class DemoTrace : IDisposable
    {
        public readonly string Dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "pa_ui_" + Guid.NewGuid().ToString("N"));
        public string Path { get { return System.IO.Path.Combine(Dir, "demo.gpa_trace"); } }

        /// <summary>
        /// Builds an ID with only its lo part set.
        /// </summary>
        static ID Id(ulong lo) { var id = new ID(); id.lo = lo; return id; }

        static void Add(CommandTraceBuffer b, TAL_OPCODE op, Action<ManagedCommand> args)
        {
            using (var c = new ManagedCommand(op)) { args(c); b.AddCommand(c); }
        }

        public DemoTrace()
        {
            Directory.CreateDirectory(Dir);
            using (var writer = new ManagedFileWriter(Path))
            using (var b = new CommandTraceBuffer(TAL_ESCAPE_OPCODE.TAL_ESCAPE_OPCODE_COMMAND))
            {
                Add(b, TAL_OPCODE.TAL_ANNOTE_VERSION, c => c.SetArgAsU32(0, 10));
                Add(b, TAL_OPCODE.TAL_ANNOTE_MASTERPROCESS, c => c.SetArgAsU64(0, 100));
                Add(b, TAL_OPCODE.TAL_ANNOTE_PROCESSNAME, c => c.SetArgAsString(0, "demo"));
                Add(b, TAL_OPCODE.TAL_ANNOTE_CLOCKPARAMS_ID, c => { c.SetArgAsU64(0, 100); c.SetArgAsU64(1, 0); c.SetArgAsU64(2, 1000000); c.SetArgAsString(3, "tsc"); });
                ulong next = 1;
                for (ulong tid = 1; tid <= 2; tid++)
                {
                    // Each lambda runs inside Add before the loop moves on, so capturing tid, f
                    // and the ids reads their current values.
                    Add(b, TAL_OPCODE.TAL_ANNOTE_THREADID, c => c.SetArgAsU64(0, tid));
                    if (tid == 2)
                        Add(b, TAL_OPCODE.TAL_ANNOTATE_THREAD_NAME, c => c.SetArgAsString(0, "Workers"));
                    for (ulong f = 0; f < 8; f++)
                    {
                        // Timestamps are in clock ticks (1 MHz). Frames start 10000 ticks (10 ms)
                        // apart, and thread 2 starts 700 ticks later than thread 1. Each frame
                        // takes two ids: thread 1 uses 1 to 16, and thread 2 uses 17 to 32.
                        ulong t0 = 1000 + f * 10000 + tid * 700, outer = next++, inner = next++;
                        Add(b, TAL_OPCODE.TAL_OPCODE_ID_CREATED, c => { c.SetArgAsU64(0, t0); c.SetArgAsId(1, Id(outer)); });
                        Add(b, TAL_OPCODE.TAL_OPCODE_ID_CREATED, c => { c.SetArgAsU64(0, t0); c.SetArgAsId(1, Id(inner)); });
                        Add(b, TAL_OPCODE.TAL_OPCODE_BEGIN_NAMED_TASK_WITH_ID, c => { c.SetArgAsU64(0, t0); c.SetArgAsId(1, Id(outer)); c.SetArgAsString(2, tid == 1 ? "Frame" : "Worker"); });
                        // The inner task runs from t0+500 to t0+3500, with Mark at t0+1500, and
                        // Render follows from t0+3600 to t0+5200.
                        Add(b, TAL_OPCODE.TAL_OPCODE_BEGIN_NAMED_TASK_WITH_ID, c => { c.SetArgAsU64(0, t0 + 500); c.SetArgAsId(1, Id(inner)); c.SetArgAsString(2, tid == 1 ? "Update" : "Job"); });
                        Add(b, TAL_OPCODE.TAL_OPCODE_PARAM_I64V, c => { c.SetArgAsI64V(0, new long[] { (long)f }); c.SetArgAsString(1, "index"); });
                        Add(b, TAL_OPCODE.TAL_OPCODE_NAMED_MARKER, c => { c.SetArgAsU64(0, t0 + 1500); c.SetArgAsString(1, "Mark"); });
                        Add(b, TAL_OPCODE.TAL_OPCODE_END_TASK, c => c.SetArgAsU64(0, t0 + 3500));
                        Add(b, TAL_OPCODE.TAL_OPCODE_BEGIN_NAMED_TASK, c => { c.SetArgAsU64(0, t0 + 3600); c.SetArgAsString(1, "Render"); });
                        Add(b, TAL_OPCODE.TAL_OPCODE_END_TASK, c => c.SetArgAsU64(0, t0 + 5200));
                        // The outer task ends at t0+6000+tid*300. On thread 1 it lasts 6300 ticks,
                        // or 6.3 ms.
                        Add(b, TAL_OPCODE.TAL_OPCODE_END_TASK, c => c.SetArgAsU64(0, t0 + 6000 + tid * 300));
                        if (tid == 2)
                            Add(b, TAL_OPCODE.TAL_OPCODE_ADD_RELATION, c => { c.SetArgAsU8(-1, (byte)TAL_RELATION.TAL_RELATION_IS_DEPENDENT_ON); c.SetArgAsU64(0, t0); c.SetArgAsId(1, Id(outer)); c.SetArgAsId(2, Id(outer - 16)); });
                    }
                }
                // The payload size is set once, after all commands have been added.
                b.UpdatePayloadSize();
                writer.WriteTrace(b);
            }
        }

        public void Dispose()
        {
            // An IOException while deleting is ignored, so cleanup cannot fail the test.
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
