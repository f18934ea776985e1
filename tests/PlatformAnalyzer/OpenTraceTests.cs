/*
 * Builds a temporary documents folder holding two traces, a trace database and a result folder,
 * then checks what FindCaptures lists for the PlatformAnalyzer application type. It expects the
 * traces and the result folder as paths relative to the root, of kind Trace or Directory, newest
 * first. The .gpa_trace_db file is not listed.
 */
using System;
using System.IO;
using System.Threading;
using gpautils1;
using Xunit;

namespace Tests.PlatformAnalyzer
{
    public class OpenTraceTests
    {
        [Fact]
        public void OpenTraceListsTracesAndResultFoldersNewestFirst()
        {
            string docs = Path.Combine(Path.GetTempPath(), "pa_open_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(docs, "runs", "r000"));
            try
            {
                File.WriteAllText(Path.Combine(docs, "old.gpa_trace"), "t");
                File.SetLastWriteTime(Path.Combine(docs, "old.gpa_trace"), DateTime.Now.AddHours(-2));
                File.WriteAllText(Path.Combine(docs, "old.gpa_trace_db"), "db");
                File.WriteAllText(Path.Combine(docs, "runs", "new.gpa_trace"), "t");
                File.WriteAllText(Path.Combine(docs, "runs", "r000", "r000.amplxe"), "r");
                // Set after r000.amplxe is written, since adding that file updates the folder's
                // time. With it, the nested trace is newest, r000 is one hour old and
                // old.gpa_trace two hours old.
                Directory.SetLastWriteTime(Path.Combine(docs, "runs", "r000"), DateTime.Now.AddHours(-1));

                var found = OpenCaptureFile.FindCaptures(docs, Application_Type.PlatformAnalyzer);

                Assert.Equal(3, found.Count);
                Assert.Equal(Tuple.Create(Path.Combine("runs", "new.gpa_trace"), "Trace"), found[0]);
                Assert.Equal(Tuple.Create(Path.Combine("runs", "r000"), "Directory"), found[1]);
                Assert.Equal(Tuple.Create("old.gpa_trace", "Trace"), found[2]);
            }
            finally
            {
                Directory.Delete(docs, true);
            }
        }
    }
}
