/*
 * Writes a small trace that holds one Frame task and a 40×30 PNG stored as a separate image
 * buffer, and checks that a document opened on it exposes that image with its size. The ImageTrace
 * fixture is shared by the tests in TraceImageTests.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using GT.TraceAnalysis;
using GT.TraceAnalysis.Trace;
using PaCore.PaRoot;
using Xunit;

namespace Tests.PaCoreTests
{
    /// <summary>A trace with one task and the application's screen image after it (escape 16).</summary>
    public class ImageTrace : TraceDatabase
    {
        static void Add(CommandTraceBuffer b, TAL_OPCODE op, Action<ManagedCommand> args)
        {
            // The command is filled by the callback, added to the buffer and then disposed.
            using (var c = new ManagedCommand(op)) { args(c); b.AddCommand(c); }
        }

        /// <summary>
        /// Writes into the Trace path from the base class: one command buffer with the header
        /// annotations and one task, then an image data buffer.
        /// </summary>
        public ImageTrace()
        {
            using (var writer = new ManagedFileWriter(Trace))
            {
                using (var b = new CommandTraceBuffer(TAL_ESCAPE_OPCODE.TAL_ESCAPE_OPCODE_COMMAND))
                {
                    Add(b, TAL_OPCODE.TAL_ANNOTE_VERSION, c => c.SetArgAsU32(0, 10));
                    Add(b, TAL_OPCODE.TAL_ANNOTE_MASTERPROCESS, c => c.SetArgAsU64(0, 100));
                    // The same clock annotation as in DemoTrace: process 100 with 1000000 ticks
                    // per second.
                    Add(b, TAL_OPCODE.TAL_ANNOTE_CLOCKPARAMS_ID, c => { c.SetArgAsU64(0, 100); c.SetArgAsU64(1, 0); c.SetArgAsU64(2, 1000000); c.SetArgAsString(3, "tsc"); });
                    Add(b, TAL_OPCODE.TAL_ANNOTE_THREADID, c => c.SetArgAsU64(0, 1));
                    Add(b, TAL_OPCODE.TAL_OPCODE_BEGIN_NAMED_TASK, c => { c.SetArgAsU64(0, 1000); c.SetArgAsString(1, "Frame"); });
                    // The Frame runs from tick 1000 to tick 2000.
                    Add(b, TAL_OPCODE.TAL_OPCODE_END_TASK, c => c.SetArgAsU64(0, 2000));
                    // The payload size is updated after the last command and before the buffer is
                    // written.
                    b.UpdatePayloadSize();
                    writer.WriteTrace(b);
                }
                using (var image = new DataTraceBuffer(TAL_ESCAPE_OPCODE.GPA_ESC_USER_IMAGE))
                using (var bitmap = new Bitmap(40, 30))
                using (var png = new MemoryStream())
                {
                    // The blank bitmap is saved as PNG bytes to become the image buffer's
                    // contents.
                    bitmap.Save(png, ImageFormat.Png);
                    image.Buffer = png.ToArray();
                    writer.WriteTrace(image);
                }
            }
        }
    }

    public class TraceImageTests : IClassFixture<ImageTrace>
    {
        readonly ImageTrace m_Trace;

        public TraceImageTests(ImageTrace trace)
        {
            m_Trace = trace;
        }

        [Fact]
        public void TheDocumentFindsTheScreenImageInItsTrace()
        {
            PaCoreDocument doc = KernelTests.Document(m_Trace);
            try
            {
                Assert.NotNull(doc.TraceImage);
                // The size must come from the PNG stored in the trace.
                Assert.Equal(new Size(40, 30), doc.TraceImage.Size);
            }
            finally
            {
                KernelTests.Close(doc);
            }
        }
    }
}
