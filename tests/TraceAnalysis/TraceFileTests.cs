/*
 * Writes a small trace file through the managed writer and reads it back with the managed reader,
 * checking that opcodes, typed arguments and raw buffers survive the round trip. WriteTrace builds
 * a file of four buffers: seven commands with assorted argument types, one context switch, a
 * process data buffer and a screen image. The tests read that file in order, filter it by read
 * mode, or jump to a saved reader position, and delete the temporary file afterwards. Two more
 * tests check that a file that is no trace is rejected and that disposing a command clears its
 * native pointer.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using GT.TraceAnalysis;
using GT.TraceAnalysis.Trace;
using Xunit;

namespace Tests.TraceAnalysisTests
{
    public class TraceFileTests
    {
        /// <summary>
        /// Payload of the screen-image buffer, compared byte for byte after reading.
        /// </summary>
        static readonly byte[] Image = { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3 };

        // Buffers: commands (escape 3), context switches (10), a data buffer (8), a screen image (16).
        static string WriteTrace()
        {
            // A new temporary file on each call; every caller deletes it in finally.
            string file = Path.GetTempFileName();
            using (ManagedFileWriter writer = new ManagedFileWriter(file))
            {
                using (CommandTraceBuffer commands = new CommandTraceBuffer(TAL_ESCAPE_OPCODE.TAL_ESCAPE_OPCODE_COMMAND))
                {
                    using (ManagedCommand task = new ManagedCommand(TAL_OPCODE.ITT_OPCODE_TASK_BEGIN))
                    {
                        ID id = new ID();
                        id.hi = 0x1122334455667788UL;
                        id.lo = 42;
                        id.ns = 3;
                        // Arguments are set by index in any order; argument 4 is set first and
                        // still reads back as argument 4.
                        task.SetArgAsU64(4, 123456789012UL);
                        task.SetArgAsU64(0, 7);
                        task.SetArgAsId(1, id);
                        // Argument 2 is left unset; it reads back as an ID with lo 0.
                        task.SetArgAsU64(3, 99);
                        commands.AddCommand(task);
                    }
                    using (ManagedCommand meta = new ManagedCommand(TAL_OPCODE.ITT_OPCODE_METADATA_ADD_I16))
                    {
                        // Negative indices -1 and -2 are byte slots apart from the numbered
                        // arguments; slot -1 is also where EscapeCodes reads a buffer's escape
                        // code.
                        meta.SetArgAsU8(-1, 2);
                        meta.SetArgAsU8(-2, 1);
                        meta.SetArgAsI16V(3, new short[] { -1, 300 });
                        commands.AddCommand(meta);
                    }
                    using (ManagedCommand domain = new ManagedCommand(TAL_OPCODE.ITT_ANNOTE_DOMAIN))
                    {
                        // A wide string with a non-ASCII letter, to check it survives encoding.
                        domain.SetArgAsWideString(1, "Domäne");
                        commands.AddCommand(domain);
                    }
                    using (ManagedCommand param = new ManagedCommand(TAL_OPCODE.TAL_OPCODE_PARAM_FV_H))
                    {
                        param.SetArgAsFloatV(0, new float[] { 1.5f, -2f });
                        param.SetArgAsHandle(1, 17);
                        commands.AddCommand(param);
                    }
                    using (ManagedCommand name = new ManagedCommand(TAL_OPCODE.TAL_ANNOTE_CLOCKPARAMS))
                    {
                        // Argument 0 of the clock command is left unset.
                        name.SetArgAsString(2, "tsc");
                        name.SetArgAsU64(1, 2400000000UL);
                        commands.AddCommand(name);
                    }
                    using (ManagedCommand data = new ManagedCommand(TAL_OPCODE.ITT_OPCODE_METADATA_ADD_R))
                    {
                        data.SetArgAsDoubleV(3, new double[] { 0.25 });
                        commands.AddCommand(data);
                    }
                    using (ManagedCommand values = new ManagedCommand(TAL_OPCODE.TAL_OPCODE_PARAM_I64V))
                    {
                        values.SetArgAsI64V(0, new long[] { long.MinValue });
                        values.SetArgAsString(1, "count");
                        commands.AddCommand(values);
                    }
                    // Only the command and image buffers call UpdatePayloadSize; the
                    // context-switch and process buffers are written without it and still read
                    // back.
                    commands.UpdatePayloadSize();
                    writer.WriteTrace(commands);
                }
                using (CommandTraceBuffer switches = new CommandTraceBuffer(TAL_ESCAPE_OPCODE.TAL_ESCAPE_OPCODE_CONTEXT_SWITCH_DATA))
                {
                    using (ManagedCommand csw = new ManagedCommand(TAL_OPCODE.TAL_OPCODE_CONTEXT_SWITCH_V2))
                    {
                        csw.SetArgAsU64(0, 1000);
                        csw.SetArgAsU32(1, 4242);
                        // Written as a signed 32-bit value and read back unsigned; 3 is the same
                        // either way.
                        csw.SetArgAsI32(2, 3);
                        switches.AddCommand(csw);
                    }
                    writer.WriteTrace(switches);
                }
                using (DataTraceBuffer process = new DataTraceBuffer(TAL_ESCAPE_OPCODE.TAL_ESCAPE_OPCODE_PROCESS_DATA))
                {
                    process.Buffer = new byte[] { 9, 8, 7 };
                    writer.WriteTrace(process);
                }
                using (DataTraceBuffer image = new DataTraceBuffer(TAL_ESCAPE_OPCODE.TAL_ESCAPE_OPCODE_SCREEN_IMAGE))
                {
                    image.Buffer = Image;
                    image.UpdatePayloadSize();
                    writer.WriteTrace(image);
                }
            }
            return file;
        }

        /// <summary>
        /// Reads every buffer the mode lets through and collects the escape code from byte slot -1
        /// of its escape command, disposing the command and buffer right after.
        /// </summary>
        static List<byte> EscapeCodes(string file, MANAGED_READ_MODE mode)
        {
            List<byte> codes = new List<byte>();
            using (ManagedFileReader reader = new ManagedFileReader(file))
            {
                for (TraceBuffer buffer = reader.NextTrace(mode); buffer != null; buffer = reader.NextTrace(mode))
                {
                    using (ManagedCommand escape = buffer.EscapeCommand)
                        codes.Add(escape.GetArgAsU8(-1));
                    buffer.Dispose();
                }
            }
            return codes;
        }

        [Fact]
        public void WrittenTraceReadsBackWithTheSameOpcodesAndArguments()
        {
            string file = WriteTrace();
            try
            {
                using (ManagedFileReader reader = new ManagedFileReader(file))
                {
                    // Buffers come back in written order, the command buffer first.
                    CommandTraceBuffer commands = (CommandTraceBuffer)reader.NextTrace(MANAGED_READ_MODE.READ_ALL);
                    List<TAL_OPCODE> opcodes = new List<TAL_OPCODE>();
                    List<ManagedCommand> read = new List<ManagedCommand>();
                    // ReadNext returns null after the last command; commands are kept so their
                    // arguments can be checked after all were read.
                    for (ManagedCommand c = commands.ReadNext(); c != null; c = commands.ReadNext())
                    {
                        opcodes.Add(c.OpCode);
                        read.Add(c);
                    }
                    Assert.Equal(new[] { TAL_OPCODE.ITT_OPCODE_TASK_BEGIN, TAL_OPCODE.ITT_OPCODE_METADATA_ADD_I16, TAL_OPCODE.ITT_ANNOTE_DOMAIN,
                        TAL_OPCODE.TAL_OPCODE_PARAM_FV_H, TAL_OPCODE.TAL_ANNOTE_CLOCKPARAMS, TAL_OPCODE.ITT_OPCODE_METADATA_ADD_R,
                        TAL_OPCODE.TAL_OPCODE_PARAM_I64V }, opcodes.ToArray());

                    ManagedCommand task = read[0];
                    Assert.Equal("ITT_OPCODE_TASK_BEGIN", task.OpCodeName);
                    Assert.Equal(7UL, task.GetArgAsU64(0));
                    ID id = task.GetArgAsId(1);
                    Assert.Equal(new ulong[] { 0x1122334455667788UL, 42, 3 }, new ulong[] { id.hi, id.lo, id.ns });
                    Assert.Equal(0UL, task.GetArgAsId(2).lo);
                    Assert.Equal(99UL, task.GetArgAsU64(3));
                    Assert.Equal(123456789012UL, task.GetArgAsU64(4));
                    // parent was never set, yet looking it up by name still gives an ID argument
                    // type.
                    Assert.Equal(MANAGED_PARAM_TYPE.PARAM_ID, task.GetArgParamType(task.GetArgIdx("parent")));
                    Assert.Equal(new byte[] { 2, 1 }, new[] { read[1].GetArgAsU8(-1), read[1].GetArgAsU8(-2) });
                    Assert.Equal(new short[] { -1, 300 }, read[1].GetArgAsI16V(3));
                    Assert.Equal("Domäne", read[2].GetArgAsWideString(1));
                    Assert.Equal(new float[] { 1.5f, -2f }, read[3].GetArgAsFloatV(0));
                    Assert.Equal(17u, read[3].GetArgAsHandle(1));
                    Assert.Equal("tsc", read[4].GetArgAsString(2));
                    Assert.Equal(2400000000UL, read[4].GetArgAsU64(1));
                    Assert.Equal(new double[] { 0.25 }, read[5].GetArgAsDoubleV(3));
                    Assert.Equal(new long[] { long.MinValue }, read[6].GetArgAsI64V(0));
                    Assert.Equal("count", read[6].GetArgAsString(1));
                    // Commands are disposed before their buffer.
                    read.ForEach(c => c.Dispose());
                    commands.Dispose();

                    CommandTraceBuffer switches = (CommandTraceBuffer)reader.NextTrace(MANAGED_READ_MODE.READ_ALL);
                    ManagedCommand csw = switches.ReadNext();
                    Assert.Equal(TAL_OPCODE.TAL_OPCODE_CONTEXT_SWITCH_V2, csw.OpCode);
                    // Argument 0 is narrowed to uint and argument 2, written as I32, is read as
                    // U32, so all three compare as one array.
                    Assert.Equal(new uint[] { 1000, 4242, 3 }, new[] { (uint)csw.GetArgAsU64(0), csw.GetArgAsU32(1), csw.GetArgAsU32(2) });
                    Assert.Null(switches.ReadNext());
                    csw.Dispose();
                    switches.Dispose();

                    Assert.Equal(new byte[] { 9, 8, 7 }, ((DataTraceBuffer)reader.NextTrace(MANAGED_READ_MODE.READ_ALL)).Buffer);
                    // Read in blocking mode; its escape byte reads back as GPA_ESC_USER_IMAGE.
                    DataTraceBuffer image = (DataTraceBuffer)reader.NextTrace(MANAGED_READ_MODE.MANAGED_READ_BLOCKING);
                    Assert.Equal((byte)TAL_ESCAPE_OPCODE.GPA_ESC_USER_IMAGE, image.EscapeCommand.GetArgAsU8(-1));
                    Assert.Equal(Image, image.Buffer);
                    // After the four buffers the reader returns null.
                    Assert.Null(reader.NextTrace(MANAGED_READ_MODE.READ_ALL));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// READ_ALL yields all four escape codes, IGNORE_CTX drops the context-switch buffer (10),
        /// and ONLY_CTX keeps only that one.
        /// </summary>
        [Theory]
        [InlineData(MANAGED_READ_MODE.READ_ALL, new byte[] { 3, 10, 8, 16 })]
        [InlineData(MANAGED_READ_MODE.IGNORE_CTX, new byte[] { 3, 8, 16 })]
        [InlineData(MANAGED_READ_MODE.ONLY_CTX, new byte[] { 10 })]
        public void ReadModesFilterContextSwitchBuffers(MANAGED_READ_MODE mode, byte[] expected)
        {
            string file = WriteTrace();
            try
            {
                Assert.Equal(expected, EscapeCodes(file, mode).ToArray());
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void SeekingToARecordedBufferPositionReadsThatBufferNext()
        {
            string file = WriteTrace();
            try
            {
                ulong imagePos = 0;
                using (ManagedFileReader reader = new ManagedFileReader(file))
                {
                    // With context switches skipped, two reads consume the command buffer and the
                    // process data buffer, leaving the position at the image buffer.
                    for (int i = 0; i < 2; ++i)
                        reader.NextTrace(MANAGED_READ_MODE.IGNORE_CTX).Dispose();
                    imagePos = System.Convert.ToUInt64(reader.ReaderPosition);
                }
                using (ManagedFileReader reader = new ManagedFileReader(file))
                {
                    // A new reader jumps straight there, so its first buffer is the image.
                    reader.SetReaderPosition(imagePos);
                    Assert.Equal(Image, ((DataTraceBuffer)reader.NextTrace(MANAGED_READ_MODE.MANAGED_READ_BLOCKING)).Buffer);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ReaderRejectsAFileThatIsNoTrace()
        {
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllText(file, "not a trace");
                // The constructor already checks the content and throws InvalidDataException for
                // text that is no trace.
                Assert.Throws<InvalidDataException>(() => new ManagedFileReader(file));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public unsafe void DisposingACommandLookedUpByNameFreesIt()
        {
            // A command can also be made from an opcode name through ManagedOpcodeDictionary.
            ManagedCommand cmd = new ManagedOpcodeDictionary().GetOpcodeCmd("TAL_ANNOTE_THREADID");
            Assert.Equal(TAL_OPCODE.TAL_ANNOTE_THREADID, cmd.OpCode);
            cmd.Dispose();
            // The private m_pCommand pointer, read by reflection, comes back boxed as a Pointer;
            // Unbox gives the raw pointer, which must be null after Dispose, and the method is
            // unsafe only for this comparison.
            object command = typeof(ManagedCommand).GetField("m_pCommand", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(cmd);
            Assert.True(Pointer.Unbox(command) == null);
        }
    }
}
