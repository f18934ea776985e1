// Stand-in for the native trace library's command templates: for each opcode, its name, the names of the header
// arguments A and B, and its arguments (name and type) in payload order, as the Platform Analyzer's trace parser
// reads them.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GT.TraceAnalysis.Trace
{
    // Numbered as GT.TraceAnalysis.Trace.MANAGED_PARAM_TYPE.
    internal enum ParamType
    {
        NONE = 0, U8, I32, I32V, U32, I64, U64, I64V, FLOATV, STRING, STRING_HANDLE, ID, RELATION, ESCAPE_CODE, I16V,
    }

    internal sealed class OpcodeInfo
    {
        // opcode name argA argB arguments ("-": none)
        static readonly string[] s_Table =
        {
            "0 TAL_OPCODE_NOP - -",
            "1 TAL_ANNOTE_PROCESSNAME - - name:STRING",
            "2 TAL_ANNOTE_TRACENAME - - name:STRING",
            "3 TAL_ANNOTE_CLOCKPARAMS - - timebase:U64 frequency:U64 clock:STRING",
            "107 TAL_ANNOTE_PROCESSID - - pid:U64",
            "108 TAL_ANNOTE_THREADID - - tid:U64",
            "49 TAL_OPCODE_NAMED_EVENT - - timestamp:U64 name:STRING",
            "80 TAL_OPCODE_PARAM_I32V - - value:I32V name:STRING",
            "81 TAL_OPCODE_PARAM_FV - - value:FLOATV name:STRING",
            "82 TAL_OPCODE_PARAM_S - - name:STRING value:STRING",
            "83 TAL_OPCODE_PARAM_I64V - - value:I64V name:STRING",
            "84 TAL_OPCODE_PARAM_I32V_H - - value:I32V name:STRING_HANDLE",
            "85 TAL_OPCODE_PARAM_FV_H - - value:FLOATV name:STRING_HANDLE",
            "86 TAL_OPCODE_PARAM_S_H - - name:STRING_HANDLE value:STRING",
            "87 TAL_OPCODE_PARAM_I64V_H - - value:I64V name:STRING_HANDLE",
            "224 ITT_ANNOTE_DOMAIN - charset domain:U64 name:STRING",
            "225 ITT_ANNOTE_STRING_HANDLE - charset handle:U64 name:STRING",
            "226 ITT_ANNOTE_THREAD_SET_NAME - charset pid:U64 tid:U64 name:STRING",
            "51 ITT_OPCODE_ID_CREATE - - domain:U64 id:ID timestamp:U64",
            "52 ITT_OPCODE_ID_DESTROY - - domain:U64 id:ID timestamp:U64",
            "53 ITT_OPCODE_ID_CREATE_EX - - domain:U64 clock_domain:U64 id:ID timestamp:U64",
            "54 ITT_OPCODE_ID_DESTROY_EX - - domain:U64 clock_domain:U64 id:ID timestamp:U64",
            "211 ITT_OPCODE_REGION_BEGIN - -",
            "212 ITT_OPCODE_REGION_END - -",
            "213 ITT_OPCODE_FRAME_BEGIN_V3 - - domain:U64 id:ID timestamp:U64",
            "214 ITT_OPCODE_FRAME_END_V3 - - domain:U64 id:ID timestamp:U64",
            "215 ITT_OPCODE_TASK_GROUP - - domain:U64 id:ID parent:ID name:U64 timestamp:U64",
            "216 ITT_OPCODE_EVENT_BEGIN - - name:U64 timestamp:U64",
            "217 ITT_OPCODE_EVENT_END - - name:U64 timestamp:U64",
            "23 ITT_OPCODE_TASK_BEGIN - - domain:U64 id:ID parent:ID name:U64 timestamp:U64",
            "24 ITT_OPCODE_TASK_BEGIN_FN - - domain:U64 id:ID parent:ID address:U64 timestamp:U64",
            "25 ITT_OPCODE_TASK_END - - domain:U64 timestamp:U64",
            "50 ITT_OPCODE_MARKER scope - domain:U64 id:ID name:U64 timestamp:U64",
            "39 ITT_OPCODE_RELATION_ADD_TO_CURRENT relation - domain:U64 tail:ID timestamp:U64",
            "40 ITT_OPCODE_RELATION_ADD relation - domain:U64 head:ID tail:ID timestamp:U64",
            "88 ITT_OPCODE_METADATA_ADD_I64 scope type domain:U64 id:ID key:U64 data:I64V",
            "89 ITT_OPCODE_METADATA_ADD_I32 scope type domain:U64 id:ID key:U64 data:I32V",
            "90 ITT_OPCODE_METADATA_ADD_I16 scope type domain:U64 id:ID key:U64 data:I16V",
            "91 ITT_OPCODE_METADATA_ADD_R scope type domain:U64 id:ID key:U64 data:FLOATV",
            "92 ITT_OPCODE_METADATA_ADD_S scope charset domain:U64 id:ID key:U64 data:STRING",
            "256 ITT_CREATE_TRACK_GROUP - - group:U64 name:STRING_HANDLE",
            "257 ITT_CREATE_TRACK type - group:U64 track:U64 name:STRING_HANDLE",
            "258 ITT_ANNOTE_TRACK type - data1:U64 data2:U64",
            "288 ITT_OPCODE_QUEUE_TASK_BEGIN - - domain:U64 id:ID parent:ID name:U64 timestamp:U64",
            "289 ITT_OPCODE_QUEUE_TASK_BEGIN_EX - - domain:U64 clock_domain:U64 id:ID parent:ID name:U64 timestamp:U64",
            "290 ITT_OPCODE_QUEUE_TASK_END - - domain:U64 id:ID timestamp:U64",
            "291 ITT_OPCODE_QUEUE_TASK_END_EX - - domain:U64 clock_domain:U64 id:ID timestamp:U64",
            "118 ITT_CLOCK_DOMAIN - - group:U64 frequency:U64 timebase:U64 reference:U64",
            "243 TAL_OPCODE_CONTEXT_SWITCH_V1 - - timestamp:U64 next_tid:U32 previous_tid:U32 cpu:U32",
            "244 TAL_OPCODE_CONTEXT_SWITCH_V2 - - timestamp:U64 tid:U32 cpu:U32",
            // Opcodes the parser registers whose handlers are not in the repository: layouts of this stand-in.
            "4 TAL_ANNOTE_MODULEINFO - - base:U64 size:U64 name:STRING",
            "5 TAL_ANNOTE_MASTERPROCESS - - pid:U64",
            "7 TAL_ANNOTE_VERSION - - version:U32",
            "8 TAL_ANNOTE_TASK_COLOR - - name:STRING_HANDLE color:U32",
            "9 TAL_ANNOTE_NAMED_TASK_COLOR - - name:STRING color:U32",
            "10 TAL_ANNOTE_STRING_HANDLE - - handle:STRING_HANDLE name:STRING",
            "11 TAL_ANNOTE_COUNTER_SAMPLE_TYPE - - name:STRING type:U32",
            "16 TAL_OPCODE_BEGIN_TASK - - timestamp:U64 address:U64",
            "17 TAL_OPCODE_BEGIN_NAMED_TASK - - timestamp:U64 name:STRING",
            "18 TAL_OPCODE_SET_CURRENT_TASKID - - id:ID",
            "19 TAL_OPCODE_BEGIN_NAMED_TASK_H - - timestamp:U64 name:STRING_HANDLE",
            "20 TAL_OPCODE_BEGIN_TASK_WITH_ID - - timestamp:U64 id:ID address:U64",
            "21 TAL_OPCODE_BEGIN_NAMED_TASK_WITH_ID - - timestamp:U64 id:ID name:STRING",
            "22 TAL_OPCODE_BEGIN_NAMED_TASK_H_WITH_ID - - timestamp:U64 id:ID name:STRING_HANDLE",
            "30 TAL_OPCODE_END_TASK - - timestamp:U64",
            "32 TAL_OPCODE_ID_CREATED - - timestamp:U64 id:ID",
            "33 TAL_OPCODE_ADD_TASK_RELATION relation - timestamp:U64 id:ID",
            "34 TAL_OPCODE_ID_RETIRED - - timestamp:U64 id:ID",
            "35 TAL_OPCODE_TASK_STOLEN - - timestamp:U64 id:ID",
            "36 TAL_OPCODE_ADD_RELATION relation - timestamp:U64 head:ID tail:ID",
            "37 TAL_OPCODE_ADD_RELATION_TO_CURRENT relation - timestamp:U64 tail:ID",
            "38 TAL_OPCODE_ADD_RELATION_THIS relation - timestamp:U64 tail:ID",
            "48 TAL_OPCODE_NAMED_MARKER - - timestamp:U64 name:STRING",
            "101 TAL_ANNOTATE_THREAD_NAME - - name:STRING",
            "102 TAL_ANNOTE_BUILD_VERSION - - version:STRING",
            "103 TAL_ANNOTE_PID_NAME - - pid:U64 name:STRING",
            "104 TAL_ANNOTE_TID_NAME - - tid:U64 name:STRING",
            "109 TAL_ANNOTE_CLOCKPARAMS_ID - - clock_domain:U64 timebase:U64 frequency:U64 clock:STRING",
            "110 TAL_ANNOTE_MODULEINFO_ID - - pid:U64 base:U64 size:U64 name:STRING",
            "111 TAL_ANNOTE_MASTERPROCESS_ID - - pid:U64",
            "112 TAL_ANNOTE_CLOCK_JITTER - - jitter:U64",
            "113 TAL_ANNOTE_TRACE_BUFFER_FLUSH_TIME - - begin:U64 end:U64",
            "114 TAL_ANNOTE_TRACE_BUFFER_FLUSH_TIME2 - - begin:U64 end:U64 tid:U64",
            "115 TAL_ANNOTE_PSEUDO_PROCESS - - pid:U64 name:STRING",
            "116 TAL_ANNOTE_PLATFORM - - name:STRING",
            "128 TAL_ANNOTE_TID_PARENT_PID - - tid:U64 pid:U64",
            "208 TAL_OPCODE_BEGIN_NAMED_VIRTUAL_TASK_WITH_ID - - timestamp:U64 id:ID name:STRING",
            "209 TAL_OPCODE_BEGIN_NAMED_VIRTUAL_TASK_H_WITH_ID - - timestamp:U64 id:ID name:STRING_HANDLE",
            "210 TAL_OPCODE_END_VIRTUAL_TASK - - timestamp:U64 id:ID",
            "1021 TAL_OPCODE_ESCAPE escape -",
            "1022 TAL_OPCODE_DELIMITER - -",
        };

        static readonly Dictionary<int, OpcodeInfo> s_ByCode = new Dictionary<int, OpcodeInfo>();
        static readonly Dictionary<string, OpcodeInfo> s_ByName = new Dictionary<string, OpcodeInfo>();

        public int Code;
        public string ManagedName;
        public string ArgAName;
        public string ArgBName;
        public string[] ParamNames;
        public ParamType[] Types;
        // ANSI copies, kept for the life of the process.
        public IntPtr Name;
        public IntPtr ArgA;
        public IntPtr ArgB;
        public IntPtr[] Names;

        static OpcodeInfo()
        {
            foreach (string line in s_Table)
            {
                string[] f = line.Split(' ');
                string[] names = new string[f.Length - 4];
                ParamType[] types = new ParamType[f.Length - 4];
                for (int i = 4; i < f.Length; ++i)
                {
                    string[] nt = f[i].Split(':');
                    names[i - 4] = nt[0];
                    types[i - 4] = (ParamType)Enum.Parse(typeof(ParamType), nt[1]);
                }
                Add(new OpcodeInfo(int.Parse(f[0]), f[1], f[2] == "-" ? "A" : f[2], f[3] == "-" ? "B" : f[3], names, types));
            }
        }

        OpcodeInfo(int code, string name, string argA, string argB, string[] names, ParamType[] types)
        {
            Code = code;
            ManagedName = name;
            ArgAName = argA;
            ArgBName = argB;
            ParamNames = names;
            Types = types;
            Name = Marshal.StringToHGlobalAnsi(name);
            ArgA = Marshal.StringToHGlobalAnsi(argA);
            ArgB = Marshal.StringToHGlobalAnsi(argB);
            Names = Array.ConvertAll(names, Marshal.StringToHGlobalAnsi);
        }

        static void Add(OpcodeInfo info)
        {
            s_ByCode[info.Code] = info;
            s_ByName[info.ManagedName] = info;
        }

        public static int Count
        {
            get { return s_Table.Length; }
        }

        // An opcode with no template has no arguments.
        public static OpcodeInfo Get(int code)
        {
            lock (s_ByCode)
            {
                OpcodeInfo info;
                if (!s_ByCode.TryGetValue(code, out info))
                {
                    info = new OpcodeInfo(code, "TAL_OPCODE_" + code, "A", "B", new string[0], new ParamType[0]);
                    s_ByCode[code] = info;
                }
                return info;
            }
        }

        public static OpcodeInfo Find(string name)
        {
            lock (s_ByCode)
            {
                OpcodeInfo info;
                return s_ByName.TryGetValue(name, out info) ? info : null;
            }
        }
    }
}
