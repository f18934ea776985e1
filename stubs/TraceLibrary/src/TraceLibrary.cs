// Stand-in for the product's native trace library: the native structs and the PInvoke functions that the
// GT.TraceAnalysis.Trace wrappers (GT/src/GT/TraceAnalysis/Trace) call. Native memory is Marshal.AllocHGlobal;
// pointers are 64-bit. Streams are FileStreams held through GCHandles.
//
// Trace file format of this stand-in (little-endian):
//   8 bytes  magic "GTTRACE1"
//   then buffers up to the end of the file; each buffer:
//     u32  escape header word: TAL_OPCODE_ESCAPE (1021) in bits 21-30, body size in 4-byte words in bits 11-20
//          (saturated at 1023), escape opcode (argument A) in bits 3-10; 3 = commands, 10 = context switches,
//          16 = screen image
//     u32  kind: 1 command buffer, 2 data buffer
//     u32  body length in bytes
//     body of a command buffer: commands, each:
//          u32 header word (opcode in bits 21-30, payload size in 4-byte words in bits 11-20, argument A in bits 3-10),
//          u32 argument B, u32 payload length in bytes, payload: the arguments in the order of the opcode's template
//     body of a data buffer: the raw bytes
//   Arguments in a payload: U8, I32, U32, STRING_HANDLE, RELATION, ESCAPE_CODE take 4 bytes; I64, U64 8 bytes;
//   ID 24 bytes (hi, lo, namespace, each u64); I16V, I32V, I64V, FLOATV (floats or doubles), STRING (ANSI or
//   UTF-16) a u32 byte length, the bytes, padded to 4 bytes. An argument past the end of a payload reads as zero.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace GT.TraceAnalysis.Trace
{
    public struct CommandHeader
    {
        public uint m_dw0;
        public uint m_dw1;
        public uint m_dw2;
    }

    public unsafe struct Command
    {
        public CommandHeader m_Header;
        public byte* m_pPayload;
    }

    [StructLayout(LayoutKind.Explicit, Size = 328)]
    public unsafe struct CommandTemplate
    {
        [FieldOffset(0)] public Command* m_pCommand;
        [FieldOffset(8)] public sbyte* m_opCodeName;
        [FieldOffset(16)] public int m_paramCount;
        [FieldOffset(20)] public int m_opCode;
        // Offsets (u32 each) of the arguments in the command's payload.
        [FieldOffset(304)] public NativeStd.RawBuffer m_Offsets;
    }

    public struct Trace
    {
        public const int KIND_COMMAND = 1;
        public const int KIND_DATA = 2;
        public Command m_Escape;
        public int m_Kind;
    }

    public struct CommandTrace
    {
        public Trace m_Trace;
        public NativeStd.CommandVector m_CommandStorage;
    }

    public struct DataTrace
    {
        public Trace m_Trace;
        public NativeStd.RawBuffer m_Storage;
    }

    public struct StreamingReader { public IntPtr m_hStream; }
    public struct StreamingWriter { public IntPtr m_hStream; }
    public struct FileReader { public StreamingReader m_Reader; }
    public struct FileWriter { public StreamingWriter m_Writer; }
    public struct StreamReader { public StreamingReader m_Reader; }
    public struct StreamWriter { public StreamingWriter m_Writer; }
    public struct OpcodeDictionaryTemplate { public int m_Count; }

    public enum _ARG_TYPE
    {
        ARG_INVALID = -100,
        ARG_B = -2,
        ARG_A = -1,
    }

    public static unsafe partial class PInvoke
    {
        const uint OPCODE_ESCAPE = 1021;
        static readonly byte[] s_Magic = Encoding.ASCII.GetBytes("GTTRACE1");

        // Memory
        public static void* New(uint size)
        {
            IntPtr p = Marshal.AllocHGlobal((int)size);
            for (uint i = 0; i < size; ++i)
                ((byte*)p)[i] = 0;
            return (void*)p;
        }

        public static void Delete(void* p)
        {
            if (p != null)
                Marshal.FreeHGlobal((IntPtr)p);
        }

        public static void OrphanAll(NativeStd._Container_base0* c)
        {
        }

        // Commands
        public static Command* InitCommand(Command* c, uint header)
        {
            c->m_Header.m_dw0 = header;
            c->m_Header.m_dw1 = 0;
            c->m_Header.m_dw2 = 0;
            c->m_pPayload = null;
            return c;
        }

        public static Command* CopyCommand(Command* dst, Command* src)
        {
            dst->m_Header = src->m_Header;
            dst->m_pPayload = CopyBytes(src->m_pPayload, src->m_Header.m_dw2);
            return dst;
        }

        static byte* CopyBytes(byte* src, uint size)
        {
            if (src == null || size == 0)
                return null;
            byte* p = (byte*)New(size);
            Buffer.MemoryCopy(src, p, size, size);
            return p;
        }

        static void SetSizeField(ref uint dw0, uint bytes)
        {
            uint words = Math.Min((bytes + 3) / 4, 0x3FF);
            dw0 = (dw0 & ~0x1FF800u) | (words << 11);
        }

        // Templates
        public static CommandTemplate* InitCommandTemplate(CommandTemplate* t, Command* c)
        {
            OpcodeInfo info = OpcodeInfo.Get(c == null ? 0 : (int)((c->m_Header.m_dw0 >> 21) & 0x3FF));
            t->m_pCommand = c;
            t->m_opCodeName = (sbyte*)info.Name;
            t->m_paramCount = info.Types.Length;
            t->m_opCode = info.Code;
            if (info.Types.Length > 0)
            {
                uint bytes = (uint)info.Types.Length * 4;
                t->m_Offsets.first = (byte*)New(bytes);
                t->m_Offsets.last = t->m_Offsets.first + bytes;
                t->m_Offsets.end = t->m_Offsets.last;
                ComputeOffsets(t);
            }
            return t;
        }

        static int FixedSize(ParamType type)
        {
            switch (type)
            {
                case ParamType.I64:
                case ParamType.U64:
                    return 8;
                case ParamType.ID:
                    return 24;
                case ParamType.I16V:
                case ParamType.I32V:
                case ParamType.I64V:
                case ParamType.FLOATV:
                case ParamType.STRING:
                    return -1;
                default:
                    return 4;
            }
        }

        // Stored size of the argument at in_Offset, or 0 when the payload ends before it.
        static uint StoredSize(Command* c, ParamType type, uint offset)
        {
            uint size = c->m_Header.m_dw2;
            int fixedSize = FixedSize(type);
            if (fixedSize > 0)
                return offset + fixedSize <= size ? (uint)fixedSize : 0;
            if (offset + 4 > size)
                return 0;
            uint len = *(uint*)(c->m_pPayload + offset);
            return offset + 4 + len <= size ? 4 + ((len + 3) & ~3u) : 0;
        }

        static void ComputeOffsets(CommandTemplate* t)
        {
            ParamType[] types = OpcodeInfo.Get(t->m_opCode).Types;
            uint* offsets = (uint*)t->m_Offsets.first;
            uint offset = 0;
            for (int i = 0; i < types.Length; ++i)
            {
                offsets[i] = offset;
                uint stored = StoredSize(t->m_pCommand, types[i], offset);
                offset = stored == 0 ? uint.MaxValue / 2 : offset + stored;
            }
        }

        static void CheckIndex(CommandTemplate* t, long idx)
        {
            if (idx < 0 || idx >= t->m_paramCount)
                throw new ArgumentOutOfRangeException("idx", idx, OpcodeInfo.Get(t->m_opCode).ManagedName + " has no argument " + idx);
        }

        static readonly byte* s_Zero = (byte*)New(32);

        // The argument's bytes (after the length of a vector or string) and their count.
        public static byte* GetArgData(CommandTemplate* t, long idx, uint* pSize)
        {
            CheckIndex(t, idx);
            ParamType type = OpcodeInfo.Get(t->m_opCode).Types[idx];
            uint offset = ((uint*)t->m_Offsets.first)[idx];
            uint stored = StoredSize(t->m_pCommand, type, offset);
            int fixedSize = FixedSize(type);
            if (stored == 0)
            {
                *pSize = fixedSize > 0 ? (uint)fixedSize : 0;
                return s_Zero;
            }
            byte* p = t->m_pCommand->m_pPayload + offset;
            if (fixedSize > 0)
            {
                *pSize = (uint)fixedSize;
                return p;
            }
            *pSize = *(uint*)p;
            return p + 4;
        }

        // Replaces one argument, rebuilding the payload; arguments not yet stored are written as zero.
        public static void SetArgData(CommandTemplate* t, long idx, void* data, uint size)
        {
            CheckIndex(t, idx);
            ParamType[] types = OpcodeInfo.Get(t->m_opCode).Types;
            Command* c = t->m_pCommand;
            uint* offsets = (uint*)t->m_Offsets.first;
            MemoryStream ms = new MemoryStream();
            for (int i = 0; i < types.Length; ++i)
            {
                int fixedSize = FixedSize(types[i]);
                byte[] bytes;
                if (i == idx)
                {
                    bytes = new byte[fixedSize > 0 ? fixedSize : (int)size];
                    Marshal.Copy((IntPtr)data, bytes, 0, (int)Math.Min(size, (uint)bytes.Length));
                }
                else
                {
                    uint stored = StoredSize(c, types[i], offsets[i]);
                    int len = stored == 0 ? Math.Max(fixedSize, 0) : (fixedSize > 0 ? fixedSize : (int)*(uint*)(c->m_pPayload + offsets[i]));
                    bytes = new byte[len];
                    if (stored != 0)
                        Marshal.Copy((IntPtr)(c->m_pPayload + offsets[i] + (fixedSize > 0 ? 0 : 4)), bytes, 0, len);
                }
                if (fixedSize < 0)
                    ms.Write(BitConverter.GetBytes(bytes.Length), 0, 4);
                ms.Write(bytes, 0, bytes.Length);
                while (ms.Length % 4 != 0)
                    ms.WriteByte(0);
            }
            byte[] payload = ms.ToArray();
            Delete(c->m_pPayload);
            c->m_pPayload = (byte*)New((uint)payload.Length);
            Marshal.Copy(payload, 0, (IntPtr)c->m_pPayload, payload.Length);
            c->m_Header.m_dw2 = (uint)payload.Length;
            SetSizeField(ref c->m_Header.m_dw0, c->m_Header.m_dw2);
            ComputeOffsets(t);
        }

        public static int FindParamIndex(CommandTemplate* t, sbyte* name)
        {
            OpcodeInfo info = OpcodeInfo.Get(t->m_opCode);
            string s = new string(name);
            if (s == info.ArgAName)
                return (int)_ARG_TYPE.ARG_A;
            if (s == info.ArgBName)
                return (int)_ARG_TYPE.ARG_B;
            int i = Array.IndexOf(info.ParamNames, s);
            return i >= 0 ? i : (int)_ARG_TYPE.ARG_INVALID;
        }

        public static int GetParamType(CommandTemplate* t, int idx)
        {
            CheckIndex(t, idx);
            return (int)OpcodeInfo.Get(t->m_opCode).Types[idx];
        }

        public static sbyte* GetArgName(CommandTemplate* t, _ARG_TYPE arg)
        {
            OpcodeInfo info = OpcodeInfo.Get(t->m_opCode);
            return (sbyte*)(arg == _ARG_TYPE.ARG_A ? info.ArgA : info.ArgB);
        }

        public static sbyte* GetParamName(CommandTemplate* t, int idx)
        {
            CheckIndex(t, idx);
            return (sbyte*)OpcodeInfo.Get(t->m_opCode).Names[idx];
        }

        // Integer arguments; -1 and -2 are arguments A and B of the header.
        static ulong GetInt(CommandTemplate* t, long idx)
        {
            if (idx == (long)_ARG_TYPE.ARG_A)
                return (t->m_pCommand->m_Header.m_dw0 >> 3) & 0xFF;
            if (idx == (long)_ARG_TYPE.ARG_B)
                return t->m_pCommand->m_Header.m_dw1 & 0xFF;
            uint size;
            byte* p = GetArgData(t, idx, &size);
            return size == 8 ? *(ulong*)p : *(uint*)p;
        }

        static void SetInt(CommandTemplate* t, long idx, ulong value)
        {
            Command* c = t->m_pCommand;
            if (idx == (long)_ARG_TYPE.ARG_A)
                c->m_Header.m_dw0 = (c->m_Header.m_dw0 & ~0x7F8u) | (((uint)value & 0xFF) << 3);
            else if (idx == (long)_ARG_TYPE.ARG_B)
                c->m_Header.m_dw1 = (uint)value & 0xFF;
            else
                SetArgData(t, idx, &value, 8);
        }

        public static byte GetArgAsU8(CommandTemplate* t, long idx) { return (byte)GetInt(t, idx); }
        public static int GetArgAsI32(CommandTemplate* t, long idx) { return (int)GetInt(t, idx); }
        public static uint GetArgAsU32(CommandTemplate* t, long idx) { return (uint)GetInt(t, idx); }
        public static long GetArgAsI64(CommandTemplate* t, long idx) { return (long)GetInt(t, idx); }
        public static ulong GetArgAsU64(CommandTemplate* t, long idx) { return GetInt(t, idx); }
        public static uint GetArgAsHandle(CommandTemplate* t, long idx) { return (uint)GetInt(t, idx); }

        public static void SetArgAsU8(CommandTemplate* t, long idx, byte v) { SetInt(t, idx, v); }
        public static void SetArgAsI32(CommandTemplate* t, long idx, int v) { SetInt(t, idx, (uint)v); }
        public static void SetArgAsU32(CommandTemplate* t, long idx, uint v) { SetInt(t, idx, v); }
        public static void SetArgAsI64(CommandTemplate* t, long idx, long v) { SetInt(t, idx, (ulong)v); }
        public static void SetArgAsU64(CommandTemplate* t, long idx, ulong v) { SetInt(t, idx, v); }
        public static void SetArgAsHandle(CommandTemplate* t, long idx, uint v) { SetInt(t, idx, v); }

        // Traces
        public static Command* GetTraceCommand(Trace* t)
        {
            return &t->m_Escape;
        }

        static Trace* InitTrace(Trace* t, int kind, uint escape)
        {
            InitCommand(&t->m_Escape, (OPCODE_ESCAPE << 21) | ((escape & 0xFF) << 3));
            t->m_Kind = kind;
            return t;
        }

        public static CommandTrace* InitCommandTrace(CommandTrace* t, uint escape)
        {
            InitTrace(&t->m_Trace, Trace.KIND_COMMAND, escape);
            t->m_CommandStorage = default(NativeStd.CommandVector);
            return t;
        }

        public static DataTrace* InitDataTrace(DataTrace* t, uint escape)
        {
            InitTrace(&t->m_Trace, Trace.KIND_DATA, escape);
            t->m_Storage = default(NativeStd.RawBuffer);
            return t;
        }

        // Frees what the trace holds (not the trace block itself).
        public static void DestroyTrace(Trace* t)
        {
            if (t->m_Kind == Trace.KIND_COMMAND)
            {
                NativeStd.CommandVector* v = &((CommandTrace*)t)->m_CommandStorage;
                for (Command* c = v->start; c < v->finish; ++c)
                    Delete(c->m_pPayload);
                Delete(v->start);
                *v = default(NativeStd.CommandVector);
            }
            else
            {
                NativeStd.RawBuffer* b = &((DataTrace*)t)->m_Storage;
                Delete(b->first);
                *b = default(NativeStd.RawBuffer);
            }
        }

        public static void trace_add_command(CommandTrace* t, Command* c)
        {
            NativeStd.CommandVector* v = &t->m_CommandStorage;
            if (v->finish == v->end)
            {
                long count = v->finish - v->start;
                long capacity = Math.Max(16, count * 2);
                Command* storage = (Command*)New((uint)(capacity * sizeof(Command)));
                if (count > 0)
                    Buffer.MemoryCopy(v->start, storage, capacity * sizeof(Command), count * sizeof(Command));
                Delete(v->start);
                v->start = storage;
                v->finish = storage + count;
                v->end = storage + capacity;
            }
            CopyCommand(v->finish, c);
            ++v->finish;
        }

        public static void command_trace_update_payload_size(CommandTrace* t)
        {
            uint bytes = 0;
            for (Command* c = t->m_CommandStorage.start; c < t->m_CommandStorage.finish; ++c)
                bytes += 12 + c->m_Header.m_dw2;
            t->m_Trace.m_Escape.m_Header.m_dw2 = bytes;
            SetSizeField(ref t->m_Trace.m_Escape.m_Header.m_dw0, bytes);
        }

        public static uint GetDataTraceSize(DataTrace* t)
        {
            return (uint)(t->m_Storage.last - t->m_Storage.first);
        }

        public static byte* data_trace_storage(DataTrace* t)
        {
            return t->m_Storage.first;
        }

        // Sizes the storage to in_Size bytes, keeping what fits.
        public static void ReserveDataBytes(DataTrace* t, uint size)
        {
            NativeStd.RawBuffer* b = &t->m_Storage;
            if ((uint)(b->end - b->first) < size)
            {
                byte* p = (byte*)New(size);
                uint old = (uint)(b->last - b->first);
                if (old > 0)
                    Buffer.MemoryCopy(b->first, p, size, old);
                Delete(b->first);
                b->first = p;
                b->end = p + size;
            }
            b->last = b->first + size;
        }

        public static void data_trace_update_payload_size(DataTrace* t)
        {
            uint bytes = GetDataTraceSize(t);
            t->m_Trace.m_Escape.m_Header.m_dw2 = bytes;
            SetSizeField(ref t->m_Trace.m_Escape.m_Header.m_dw0, bytes);
        }

        // Files
        static FileStream StreamOf(IntPtr handle)
        {
            return (FileStream)GCHandle.FromIntPtr(handle).Target;
        }

        static IntPtr CloseStream(IntPtr handle)
        {
            if (handle != IntPtr.Zero)
            {
                GCHandle h = GCHandle.FromIntPtr(handle);
                ((FileStream)h.Target).Dispose();
                h.Free();
            }
            return IntPtr.Zero;
        }

        public static FileReader* InitFileReader(FileReader* r, sbyte* path)
        {
            FileStream fs = new FileStream(new string(path), FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            byte[] magic = new byte[s_Magic.Length];
            if (fs.Read(magic, 0, magic.Length) != magic.Length || Encoding.ASCII.GetString(magic) != Encoding.ASCII.GetString(s_Magic))
            {
                fs.Dispose();
                throw new InvalidDataException(new string(path) + " is not a trace file");
            }
            r->m_Reader.m_hStream = GCHandle.ToIntPtr(GCHandle.Alloc(fs));
            return r;
        }

        public static void DestroyFileReader(FileReader* r)
        {
            r->m_Reader.m_hStream = CloseStream(r->m_Reader.m_hStream);
        }

        public static FileWriter* InitFileWriter(FileWriter* w, sbyte* path)
        {
            FileStream fs = new FileStream(new string(path), FileMode.Create, FileAccess.Write, FileShare.Read);
            fs.Write(s_Magic, 0, s_Magic.Length);
            w->m_Writer.m_hStream = GCHandle.ToIntPtr(GCHandle.Alloc(fs));
            return w;
        }

        public static void DestroyFileWriter(FileWriter* w)
        {
            w->m_Writer.m_hStream = CloseStream(w->m_Writer.m_hStream);
        }

        public static void DestroyStreamReader(StreamReader* r)
        {
            r->m_Reader.m_hStream = CloseStream(r->m_Reader.m_hStream);
        }

        public static void DestroyStreamWriter(StreamWriter* w)
        {
            w->m_Writer.m_hStream = CloseStream(w->m_Writer.m_hStream);
        }

        public static ulong streaming_reader_position(StreamingReader* r)
        {
            return (ulong)StreamOf(r->m_hStream).Position;
        }

        public static ulong streaming_reader_fseek(StreamingReader* r, ulong pos)
        {
            return (ulong)StreamOf(r->m_hStream).Seek((long)pos, SeekOrigin.Begin);
        }

        static bool ReadFully(FileStream fs, byte[] buffer)
        {
            int done = 0;
            while (done < buffer.Length)
            {
                int n = fs.Read(buffer, done, buffer.Length - done);
                if (n <= 0)
                    return false;
                done += n;
            }
            return true;
        }

        // Next buffer that the mode lets through (0 all, 1 all but context switches, 2 only context switches);
        // null at the end of the file.
        public static Trace* streaming_reader_next(StreamingReader* r, int mode)
        {
            FileStream fs = StreamOf(r->m_hStream);
            byte[] head = new byte[12];
            while (ReadFully(fs, head))
            {
                uint escapeWord = BitConverter.ToUInt32(head, 0);
                int kind = BitConverter.ToInt32(head, 4);
                uint length = BitConverter.ToUInt32(head, 8);
                bool contextSwitch = ((escapeWord >> 3) & 0xFF) == 10;
                if ((mode == 1 && contextSwitch) || (mode == 2 && !contextSwitch))
                {
                    fs.Seek(length, SeekOrigin.Current);
                    continue;
                }
                byte[] body = new byte[length];
                if (!ReadFully(fs, body))
                    return null;
                if (kind == Trace.KIND_COMMAND)
                {
                    CommandTrace* t = InitCommandTrace((CommandTrace*)New((uint)sizeof(CommandTrace)), 0);
                    t->m_Trace.m_Escape.m_Header.m_dw0 = escapeWord;
                    fixed (byte* b = body)
                    {
                        for (uint pos = 0; pos + 12 <= length;)
                        {
                            Command c;
                            c.m_Header.m_dw0 = *(uint*)(b + pos);
                            c.m_Header.m_dw1 = *(uint*)(b + pos + 4);
                            c.m_Header.m_dw2 = Math.Min(*(uint*)(b + pos + 8), length - pos - 12);
                            c.m_pPayload = b + pos + 12;
                            trace_add_command(t, &c);
                            pos += 12 + c.m_Header.m_dw2;
                        }
                    }
                    command_trace_update_payload_size(t);
                    return &t->m_Trace;
                }
                DataTrace* d = InitDataTrace((DataTrace*)New((uint)sizeof(DataTrace)), 0);
                d->m_Trace.m_Escape.m_Header.m_dw0 = escapeWord;
                ReserveDataBytes(d, length);
                if (length > 0)
                    Marshal.Copy(body, 0, (IntPtr)d->m_Storage.first, (int)length);
                data_trace_update_payload_size(d);
                return &d->m_Trace;
            }
            return null;
        }

        public static void streaming_writer_put(StreamingWriter* w, Trace* t)
        {
            MemoryStream body = new MemoryStream();
            if (t->m_Kind == Trace.KIND_COMMAND)
            {
                CommandTrace* ct = (CommandTrace*)t;
                for (Command* c = ct->m_CommandStorage.start; c < ct->m_CommandStorage.finish; ++c)
                {
                    body.Write(BitConverter.GetBytes(c->m_Header.m_dw0), 0, 4);
                    body.Write(BitConverter.GetBytes(c->m_Header.m_dw1), 0, 4);
                    body.Write(BitConverter.GetBytes(c->m_Header.m_dw2), 0, 4);
                    for (uint i = 0; i < c->m_Header.m_dw2; ++i)
                        body.WriteByte(c->m_pPayload[i]);
                }
            }
            else
            {
                DataTrace* dt = (DataTrace*)t;
                for (byte* p = dt->m_Storage.first; p < dt->m_Storage.last; ++p)
                    body.WriteByte(*p);
            }
            uint escapeWord = t->m_Escape.m_Header.m_dw0;
            SetSizeField(ref escapeWord, (uint)body.Length);
            FileStream fs = StreamOf(w->m_hStream);
            fs.Write(BitConverter.GetBytes(escapeWord), 0, 4);
            fs.Write(BitConverter.GetBytes(t->m_Kind), 0, 4);
            fs.Write(BitConverter.GetBytes((uint)body.Length), 0, 4);
            body.WriteTo(fs);
            fs.Flush();
        }

        // Opcode dictionary
        public static uint GetOpcodeCount(OpcodeDictionaryTemplate* d)
        {
            return (uint)OpcodeInfo.Count;
        }

        public static uint command_dictionary_get_opcode_cmd(OpcodeDictionaryTemplate* d, sbyte* name)
        {
            OpcodeInfo info = OpcodeInfo.Find(new string(name));
            return info == null ? 0 : (uint)info.Code << 21;
        }
    }
}

namespace GT.TraceAnalysis.Trace.NativeStd
{
    public struct _Container_base0
    {
    }

    public unsafe struct RawBuffer
    {
        public byte* first;
        public byte* last;
        public byte* end;
    }

    public unsafe struct CommandVector
    {
        public Command* start;
        public Command* finish;
        public Command* end;
    }
}
