using System.Collections.Generic;
using System;
using GT.TraceAnalysis;
using GT.TraceAnalysis.Trace;
using System.Security.Permissions;
using PaCore.PaObjectModel;
using System.IO;
using System.Runtime.ExceptionServices;
using static PaCore.Logging.LoggingEngine;
namespace PaCore.DataBase
{
    partial class DBParse : IDBParse
    {
        #region Private members

        #region High level variables

        Dictionary<PID_TID, IStringHandle> m_PIDTIDnames = new Dictionary<PID_TID, IStringHandle>();

        readonly TraceID ITT_NULL_ID = new TraceID(0, 0, 0);

        Dictionary<ulong, IStringHandle> m_Domain2SH = new Dictionary<ulong, IStringHandle>();

        #region Parse Pass Variables
        /// <summary>
        /// The entire parser runs in 2 passes.  The first is MANAGED_TRACE_READ_MODE_CONTEXT_SWITCH_EVENTS
        /// and the second is MANAGED_TRACE_READ_MODE_TRACE_EVENTS.
        /// 
        /// PreParsing: 
        /// This is when we buffer all the relations and id create/destroy commands 
        /// since we can't process those until everything is read in, and so we buffer it in
        /// memory, or the Berkley db, as needed.
        /// 
        /// Context Switch events
        /// If it is a older trace file with PL events, then we skip this, because we then
        /// need to regenerate the CS 
        /// 
        /// if we have CS events, then we have to iterate the traces twice because the 
        /// cs events come at the end of the trace file, instead of mixed with the rest
        /// of the events.
        /// 
        /// Thus, everything gets buffered into memory, and then post-processsed.
        /// 
        /// Intended Trace File Reading Reference Sequence
        ///     DBParse.Parse                   MOVE TO MANAGED_TRACE_READ_MODE_TRACE_EVENTS once buffer has CS events
        ///     -- PArse.Pass1
        ///         DBReadTraceForPid
        ///             DbDataDispatch
        ///                 DBHandleTraceEvents ** file versions 8 and on
        ///             GenerateContextSwitchesFromPL ** file versions 7 and below   
        ///             
        ///         DBReadTraceForTid
        ///             DbDataDispatch
        ///                 DBHandleTraceEvents ** file versions 8 and on
        ///                                               
        ///     -- Pass2
        ///         DBReadTrace
        ///             DbDataDispatch
        /// 
        /// </summary>
        MANAGED_READ_MODE m_parsePass = MANAGED_READ_MODE.MANAGED_TRACE_READ_MODE_CONTEXT_SWITCH_EVENTS;

        /// <summary>
        /// cpu/pid/tid mapping required for generating context switches
        /// for pre PVL generated trace files
        /// </summary>
        Dictionary<byte, cswData> m_cpuPid = new Dictionary<byte, cswData>();

        #endregion //Parse Pass Variables

        #endregion //High level variables

        #region Tracking State
        /// <summary>
        /// Track to track (thread ID) state
        /// </summary>
        Dictionary<uint, TrackState> m_tid2TrackState = new Dictionary<uint, TrackState>();

        TraceState m_TraceState = new TraceState();
        #endregion //Tracking State

        #region Command Dispatching

        #region Dispatch Table
        /// <summary>
        /// Command handlers keyed on their Opcode
        /// </summary>
        Dictionary<TAL_OPCODE, CommandHandler> m_Handlers = new Dictionary<TAL_OPCODE, CommandHandler>();
        #endregion //Dispatch Table

        #endregion //Command Dispatching

        #region Task Groups

        //to handle ITT task groups, we look for task and region begin and looking for a thread to create a task
        //seems easy enough, but we also need to compute the extents of the task groups and other information
        //which would only become available on the second pass of the data.  Rather gross, but i haven't come
        //up with a better way to do this yet.
        //To do this, we need to keep all the existing TG Objects around so that we can serialize
        //them to the UI once we have completed loading the trace.

        Dictionary<ulong, TrackGroupState> m_defaultTrackGroups = new Dictionary<ulong, TrackGroupState>();
        Dictionary<ulong, TrackGroupState> m_activeTrackGroups = new Dictionary<ulong, TrackGroupState>();
        Dictionary<ulong, TrackGroupState> m_customTrackGroups = new Dictionary<ulong, TrackGroupState>();
        #endregion // Task Groups

        #region Module Information

        /// <summary>
        /// all the modules that we know about in this trace
        /// This is used for symbol resolution
        /// </summary>
        List<ModuleInfo> m_Modules = new List<ModuleInfo>();

        Dictionary<ulong, IStringHandle> m_TraceID2StringHandle = new Dictionary<ulong, IStringHandle>();
        Dictionary<ulong, string> m_FunctionNames = new Dictionary<ulong, string>();
        HashSet<ulong> m_FunctionsToIgnoreForSrcLocation = new HashSet<ulong>();

        #endregion // Module Information

        #region Clock Information
        /// <summary>
        /// A dictionary of external clock domains
        /// used to map into the global CPU clock domain
        /// </summary>
        Dictionary<ulong, ClockDomain> m_clockDomains = new Dictionary<ulong, ClockDomain>();
        #endregion // Clock Information

        #endregion

        #region Public Constructors and Methods
        /// <summary>
        /// Create a parser for parsing the file specified by traceFileName
        /// base paths (base path consists of all of the directories)
        /// </summary>
        /// <param name="traceFileName">name (and investigation folder) of the file we have open</param>
        /// <param name="database">an already initialized db that we can write into.</param>
        /// <param name="in_Logger">A pre-constructed logger for debug output.</param>
        public DBParse(string traceFileName, DBMain database, ILogger in_Logger )
        {
            s_init = new DBParseInit();

            m_traceFileName = traceFileName;
            m_Logger = in_Logger.CreateSubContext( "DBParse" );

            // reset counters
            m_NumCommandsProcessed = 0;
            m_NumOpcodesProcessed = 0;

            // store a pointer to the database tool
            m_DB = database;

            // initialize other required reference 
            m_DBEdit = m_DB.Edit();

            // If no editor is available the constructor returns early, leaving no readers, writer,
            // name handle or handlers set up, so the parse methods cannot be used.
            if (m_DBEdit == null)
                return;

            m_TaskType8 = dbTypeConverter.PaType2DbType(PaObjectType.Task);
            m_TaskGroupType8 = dbTypeConverter.PaType2DbType(PaObjectType.TaskGroup);

            // create the base object for the target object.
            m_NameHandle = m_DB.GetStringHandle(m_traceFileName);

            m_TFR = new ThreadedFileReader();
            m_MCR = new CommandBufferReader();
            m_DBW = new ThreadedDBWriter();

            m_Logger.Message("Opening file {0}", m_traceFileName);
            // open up the trace stuff
            try
            {
                // by default we read in PRE-PARSE / ANALYZE mode
                m_TFR.SetFile(m_traceFileName, MANAGED_READ_MODE.MANAGED_TRACE_READ_MODE_CONTEXT_SWITCH_EVENTS);
            }
            catch (Exception e)
            {
                m_Logger.Message("Failed opening file {0} -- {1}", m_traceFileName, e.ToString());
                m_MCR.SetBuffer(null);
                m_TFR.SetFile(null, MANAGED_READ_MODE.MANAGED_TRACE_READ_MODE_NONE);
                m_DBW.QueueDispose(null);
                // The open failure is logged with the file name and then rethrown unchanged, so
                // the caller still sees the original exception.
                throw;
            }

            // Each opcode maps to one handler, and assigning again replaces the earlier entry.
            // Opcodes without an entry are skipped by ProcessCommands with a warning.
            m_Handlers[TAL_OPCODE.TAL_OPCODE_NOP] = Handle_TAL_OPCODE_NOP;
            m_Handlers[TAL_OPCODE.TAL_ANNOTE_PROCESSNAME] = Handle_TAL_ANNOTE_PROCESSNAME;
            m_Handlers[TAL_OPCODE.TAL_ANNOTE_PROCESSID] = Handle_TAL_ANNOTE_PROCESSID;
            m_Handlers[TAL_OPCODE.TAL_ANNOTE_TRACENAME] = Handle_TAL_ANNOTE_TRACENAME;

            m_Handlers[TAL_OPCODE.TAL_ANNOTE_THREADID] = Handle_TAL_ANNOTE_THREADID;
            m_Handlers[TAL_OPCODE.TAL_ANNOTE_PID_NAME] = Handle_TAL_ANNOTE_PID_NAME;
            m_Handlers[TAL_OPCODE.TAL_ANNOTE_TID_NAME] = Handle_TAL_ANNOTE_TID_NAME;
            m_Handlers[TAL_OPCODE.TAL_ANNOTATE_THREAD_NAME] = Handle_TAL_ANNOTATE_THREAD_NAME;
            m_Handlers[TAL_OPCODE.TAL_ANNOTE_TID_PARENT_PID] = Handle_TAL_ANNOTE_TID_PARENT_PID;
            
            m_Handlers[TAL_OPCODE.TAL_OPCODE_ID_CREATED] = Handle_TAL_OPCODE_ID_CREATED;
            m_Handlers[TAL_OPCODE.TAL_OPCODE_ID_RETIRED] = Handle_TAL_OPCODE_ID_RETIRED;

            m_Handlers[TAL_OPCODE.TAL_OPCODE_ADD_TASK_RELATION] = Handle_TAL_OPCODE_ADD_TASK_RELATION;
            m_Handlers[TAL_OPCODE.TAL_OPCODE_ADD_RELATION] = Handle_TAL_OPCODE_ADD_RELATION;
            m_Handlers[TAL_OPCODE.TAL_OPCODE_ADD_RELATION_TO_CURRENT] = Handle_TAL_OPCODE_ADD_RELATION_TO_CURRENT;
            m_Handlers[TAL_OPCODE.TAL_OPCODE_ADD_RELATION_THIS] = Handle_TAL_OPCODE_ADD_RELATION_THIS;

            m_Handlers[TAL_OPCODE.TAL_ANNOTE_MASTERPROCESS] = Handle_TAL_ANNOTE_MASTERPROCESS;
            m_Handlers[TAL_OPCODE.TAL_ANNOTE_MASTERPROCESS_ID] = Handle_TAL_ANNOTE_MASTERPROCESS_ID;
            m_Handlers[TAL_OPCODE.TAL_ANNOTE_MODULEINFO] = Handle_TAL_ANNOTE_MODULEINFO;
            m_Handlers[TAL_OPCODE.TAL_ANNOTE_MODULEINFO_ID] = Handle_TAL_ANNOTE_MODULEINFO_ID;
            m_Handlers[TAL_OPCODE.TAL_ANNOTE_CLOCKPARAMS] = Handle_TAL_ANNOTE_CLOCKPARAMS;
            m_Handlers[TAL_OPCODE.TAL_ANNOTE_CLOCKPARAMS_ID] = Handle_TAL_ANNOTE_CLOCKPARAMS_ID;
            m_Handlers[TAL_OPCODE.TAL_ANNOTE_VERSION] = Handle_TAL_ANNOTE_VERSION;
            m_Handlers[TAL_OPCODE.TAL_ANNOTE_BUILD_VERSION] = Handle_TAL_ANNOTE_BUILD_VERSION;
            m_Handlers[TAL_OPCODE.TAL_ANNOTE_CLOCK_JITTER] = Handle_TAL_ANNOTE_CLOCK_JITTER;

            m_Handlers[TAL_OPCODE.TAL_ANNOTE_STRING_HANDLE] = Handle_TAL_ANNOTE_STRING_HANDLE;
            m_Handlers[TAL_OPCODE.TAL_ANNOTE_COUNTER_SAMPLE_TYPE] = Handle_TAL_ANNOTE_COUNTER_SAMPLE_TYPE;

            m_Handlers[TAL_OPCODE.TAL_OPCODE_BEGIN_TASK] = Handle_TAL_OPCODE_BEGIN_TASK;
            m_Handlers[TAL_OPCODE.TAL_OPCODE_BEGIN_NAMED_TASK] = Handle_TAL_OPCODE_BEGIN_NAMED_TASK;
            m_Handlers[TAL_OPCODE.TAL_OPCODE_SET_CURRENT_TASKID] = Handle_TAL_OPCODE_SET_CURRENT_TASKID;
            m_Handlers[TAL_OPCODE.TAL_OPCODE_BEGIN_NAMED_TASK_H] = Handle_TAL_OPCODE_BEGIN_NAMED_TASK_H;
            m_Handlers[TAL_OPCODE.TAL_OPCODE_BEGIN_TASK_WITH_ID] = Handle_TAL_OPCODE_BEGIN_TASK_WITH_ID;
            m_Handlers[TAL_OPCODE.TAL_OPCODE_BEGIN_NAMED_TASK_WITH_ID] = Handle_TAL_OPCODE_BEGIN_NAMED_TASK_WITH_ID;
            m_Handlers[TAL_OPCODE.TAL_OPCODE_BEGIN_NAMED_TASK_H_WITH_ID] = Handle_TAL_OPCODE_BEGIN_NAMED_TASK_H_WITH_ID;
            m_Handlers[TAL_OPCODE.TAL_OPCODE_END_TASK] = Handle_TAL_OPCODE_END_TASK;
            m_Handlers[TAL_OPCODE.TAL_OPCODE_TASK_STOLEN] = Handle_TAL_OPCODE_TASK_STOLEN;

            m_Handlers[TAL_OPCODE.TAL_OPCODE_NAMED_MARKER] = Handle_TAL_OPCODE_NAMED_MARKER;
            m_Handlers[TAL_OPCODE.TAL_OPCODE_NAMED_EVENT] = Handle_TAL_OPCODE_NAMED_EVENT;

            m_Handlers[TAL_OPCODE.TAL_ANNOTE_TASK_COLOR] = Handle_TAL_ANNOTE_TASK_COLOR;
            m_Handlers[TAL_OPCODE.TAL_ANNOTE_NAMED_TASK_COLOR] = Handle_TAL_ANNOTE_NAMED_TASK_COLOR;

            m_Handlers[TAL_OPCODE.TAL_OPCODE_PARAM_I32V_H] = Handle_TAL_OPCODE_PARAM_I32V_H;
            m_Handlers[TAL_OPCODE.TAL_OPCODE_PARAM_I32V] = Handle_TAL_OPCODE_PARAM_I32V;
            m_Handlers[TAL_OPCODE.TAL_OPCODE_PARAM_FV_H] = Handle_TAL_OPCODE_PARAM_FV_H;
            m_Handlers[TAL_OPCODE.TAL_OPCODE_PARAM_FV] = Handle_TAL_OPCODE_PARAM_FV;
            m_Handlers[TAL_OPCODE.TAL_OPCODE_PARAM_S_H] = Handle_TAL_OPCODE_PARAM_S_H;
            m_Handlers[TAL_OPCODE.TAL_OPCODE_PARAM_S] = Handle_TAL_OPCODE_PARAM_S;
            m_Handlers[TAL_OPCODE.TAL_OPCODE_PARAM_I64V_H] = Handle_TAL_OPCODE_PARAM_I64V_H;
            m_Handlers[TAL_OPCODE.TAL_OPCODE_PARAM_I64V] = Handle_TAL_OPCODE_PARAM_I64V;

            m_Handlers[TAL_OPCODE.TAL_ANNOTE_TRACE_BUFFER_FLUSH_TIME] = Handle_TAL_ANNOTE_TRACE_BUFFER_FLUSH_TIME;
            m_Handlers[TAL_OPCODE.TAL_ANNOTE_TRACE_BUFFER_FLUSH_TIME2] = Handle_TAL_ANNOTE_TRACE_BUFFER_FLUSH_TIME2;

            m_Handlers[TAL_OPCODE.TAL_OPCODE_BEGIN_NAMED_VIRTUAL_TASK_WITH_ID] = Handle_TAL_OPCODE_BEGIN_NAMED_VIRTUAL_TASK_WITH_ID;
            m_Handlers[TAL_OPCODE.TAL_OPCODE_BEGIN_NAMED_VIRTUAL_TASK_H_WITH_ID] = Handle_TAL_OPCODE_BEGIN_NAMED_VIRTUAL_TASK_H_WITH_ID;
            m_Handlers[TAL_OPCODE.TAL_OPCODE_END_VIRTUAL_TASK] = Handle_TAL_OPCODE_END_VIRTUAL_TASK;

            m_Handlers[TAL_OPCODE.TAL_OPCODE_CONTEXT_SWITCH_V1] = Handle_TAL_OPCODE_CONTEXT_SWITCH_V1;
            m_Handlers[TAL_OPCODE.TAL_OPCODE_CONTEXT_SWITCH_V2] = Handle_TAL_OPCODE_CONTEXT_SWITCH_V2;

            m_Handlers[TAL_OPCODE.ITT_ANNOTE_DOMAIN] = Handle_ITT_ANNOTE_DOMAIN;
            m_Handlers[TAL_OPCODE.ITT_OPCODE_ID_CREATE] = Handle_ITT_OPCODE_ID_CREATE;
            m_Handlers[TAL_OPCODE.ITT_OPCODE_ID_CREATE_EX] = Handle_ITT_OPCODE_ID_CREATE_EX;
            m_Handlers[TAL_OPCODE.ITT_OPCODE_ID_DESTROY] = Handle_ITT_OPCODE_ID_DESTROY;
            m_Handlers[TAL_OPCODE.ITT_OPCODE_ID_DESTROY_EX] = Handle_ITT_OPCODE_ID_DESTROY_EX;

            m_Handlers[TAL_OPCODE.ITT_ANNOTE_STRING_HANDLE] = Handle_ITT_ANNOTE_STRING_HANDLE;
            m_Handlers[TAL_OPCODE.ITT_OPCODE_REGION_BEGIN] = Handle_ITT_OPCODE_REGION_BEGIN;
            m_Handlers[TAL_OPCODE.ITT_OPCODE_REGION_END] = Handle_ITT_OPCODE_REGION_END;
            m_Handlers[TAL_OPCODE.ITT_OPCODE_FRAME_BEGIN_V3] = Handle_ITT_OPCODE_FRAME_BEGIN_V3;
            m_Handlers[TAL_OPCODE.ITT_OPCODE_FRAME_END_V3] = Handle_ITT_OPCODE_FRAME_END_V3;
            m_Handlers[TAL_OPCODE.ITT_OPCODE_EVENT_BEGIN] = Handle_ITT_OPCODE_EVENT_BEGIN;
            m_Handlers[TAL_OPCODE.ITT_OPCODE_EVENT_END] = Handle_ITT_OPCODE_EVENT_END;

            m_Handlers[TAL_OPCODE.ITT_OPCODE_TASK_GROUP] = Handle_ITT_OPCODE_TASK_GROUP;
            m_Handlers[TAL_OPCODE.ITT_OPCODE_TASK_BEGIN] = Handle_ITT_OPCODE_TASK_BEGIN;
            m_Handlers[TAL_OPCODE.ITT_OPCODE_TASK_BEGIN_FN] = Handle_ITT_OPCODE_TASK_BEGIN_FN;
            m_Handlers[TAL_OPCODE.ITT_OPCODE_TASK_END] = Handle_ITT_OPCODE_TASK_END;
            m_Handlers[TAL_OPCODE.ITT_OPCODE_MARKER] = Handle_ITT_OPCODE_MARKER;

            m_Handlers[TAL_OPCODE.ITT_OPCODE_RELATION_ADD_TO_CURRENT] = Handle_ITT_OPCODE_RELATION_ADD_TO_CURRENT;
            m_Handlers[TAL_OPCODE.ITT_OPCODE_RELATION_ADD] = Handle_ITT_OPCODE_RELATION_ADD;

            m_Handlers[TAL_OPCODE.ITT_OPCODE_METADATA_ADD_I64] = Handle_ITT_OPCODE_METADATA_ADD_I64;
            m_Handlers[TAL_OPCODE.ITT_OPCODE_METADATA_ADD_I32] = Handle_ITT_OPCODE_METADATA_ADD_I32;
            m_Handlers[TAL_OPCODE.ITT_OPCODE_METADATA_ADD_I16] = Handle_ITT_OPCODE_METADATA_ADD_I16;
            m_Handlers[TAL_OPCODE.ITT_OPCODE_METADATA_ADD_R] = Handle_ITT_OPCODE_METADATA_ADD_R;
            m_Handlers[TAL_OPCODE.ITT_OPCODE_METADATA_ADD_S] = Handle_ITT_OPCODE_METADATA_ADD_S;

            m_Handlers[TAL_OPCODE.ITT_ANNOTE_THREAD_SET_NAME] = Handle_ITT_ANNOTE_THREAD_SET_NAME;

            m_Handlers[TAL_OPCODE.ITT_CREATE_TRACK_GROUP] = Handle_ITT_CREATE_TRACK_GROUP;
            m_Handlers[TAL_OPCODE.ITT_CREATE_TRACK] = Handle_ITT_CREATE_TRACK;
            m_Handlers[TAL_OPCODE.ITT_ANNOTE_TRACK] = Handle_ITT_ANNOTE_TRACK;

            m_Handlers[TAL_OPCODE.ITT_OPCODE_QUEUE_TASK_BEGIN] = Handle_ITT_OPCODE_QUEUE_TASK_BEGIN;
            m_Handlers[TAL_OPCODE.ITT_OPCODE_QUEUE_TASK_END] = Handle_ITT_OPCODE_QUEUE_TASK_END;
            m_Handlers[TAL_OPCODE.ITT_OPCODE_QUEUE_TASK_BEGIN_EX] = Handle_ITT_OPCODE_QUEUE_TASK_BEGIN_EX;
            m_Handlers[TAL_OPCODE.ITT_OPCODE_QUEUE_TASK_END_EX] = Handle_ITT_OPCODE_QUEUE_TASK_END_EX;

            m_Handlers[TAL_OPCODE.ITT_CLOCK_DOMAIN] = Handle_ITT_CLOCK_DOMAIN;

            m_Handlers[TAL_OPCODE.TAL_ANNOTE_PSEUDO_PROCESS] = Handle_TAL_ANNOTE_PSEUDO_PROCESS;
            m_Handlers[TAL_OPCODE.TAL_OPCODE_DELIMITER] = Handle_TAL_OPCODE_DELIMITER; 
            
            m_Handlers[TAL_OPCODE.TAL_ANNOTE_PLATFORM] = Handle_TAL_ANNOTE_PLATFORM;
            
        }

        /// <summary>
        /// Processes an entire trace file, not returning until the whole thing has been
        /// processed.
        /// 
        /// iterates all traces, then calls ParseSomeMore(traceOffset, traceLength) for each, returning control
        /// when this is complete, when all commands in the file have been read and processed.
        /// 
        /// Note: this routine is here mainly for debug purposes, as the full updated has a tringly different flow
        /// than this routine.
        /// </summary>
        public void Parse()
        {
            // The parse loop is driven by ParseDone, which only ParseSomeMore sets.
            // ParseEnd(false) then runs the full finish and shutdown.
            int progressPercent = 0;
            ParseBegin();
            while (!ParseDone)
            {
                ParseSomeMore(ref progressPercent);
            }
            ParseEnd(false);
        }

        /// <summary>
        /// sets up our internal parsing state, doing any initialization that will be required for
        /// an eventual parse loop which will occur between this call, and the next call of ParseEnd(bool);
        /// this will essentially just set up out internal state for the parse, not actually parsing anything,
        /// returning control immediately.
        /// </summary>
        public void ParseBegin()
        {
            // reset parse status
            m_bDoneParsing = false;
            m_bNeed2ParseCtxData = false;
            // Parse state is reset here so the same parser starts from the first pass each time
            // ParseBegin is called.
            m_parsePass = MANAGED_READ_MODE.MANAGED_TRACE_READ_MODE_CONTEXT_SWITCH_EVENTS;
            m_cpuCount = 0;

            ParseStartup();
            // The file size is taken from the path held in the name handle and scales the progress
            // calculation.
            m_TraceSize = new FileInfo(m_NameHandle.ToString()).Length;

            // This can happen after a failed file read, so set to 1 if 0
            //   to avoid a divide by 0 exception
            if (0 == m_TraceSize)
                m_TraceSize = 1;

            // Create a new trace info for the workspace (not investigation)
            // A PA-Global Object
            m_TraceInfo = m_DBEdit.CreateTraceInformation(m_NameHandle, 0);
        }

        /// <summary>
        /// cleans up the parser, closing any necesarry file handles or buffers.
        /// </summary>
        /// <param name="userCanceled"> if true, pretend we are so done and don't ask questions.</param>
        public void ParseEnd(bool userCanceled)
        {
            if (m_bDeliberatelyCrash)
            {
                int[] crash = new int[1];

                crash[uint.MaxValue] = 15;
            }

            //If the user canceled, just clean up everything we can quickly,
            //  else finish the analysis and shutdown properly.
            if (userCanceled)
                ParseCleanup();
            else
            {
                ParseFinish();
                ParseShutdown();
            }
        }

        /// <summary>
        /// read and process some portion of the file.
        ///  
        /// two return conditions
        /// A. return with read in a quantity determined via budget.
        /// B. read all.
        /// 
        /// progressPercent should be in [0-100]
        /// </summary>
        /// <param name="progressPercent">The progress so far; the second pass runs from 50 to 100.</param>
        public void ParseSomeMore(ref int progressPercent)
        {
            // Get the trace buffer
            long fpos = m_TFR.filePos;
            // Capturing fpos before NextTrace makes the progress and image offset refer to the
            // start of this buffer.
            TraceBuffer curTrace = m_TFR.NextTrace();

            if (null == curTrace)
            {
                //If all the files exhausted and we are in prepass, and we've determined we need to do a second pass, do it.
                if(m_bNeed2ParseCtxData && m_parsePass == MANAGED_READ_MODE.MANAGED_TRACE_READ_MODE_CONTEXT_SWITCH_EVENTS)
                {
                    // Switching to the second pass happens at most once, because the pass check
                    // above fails once m_parsePass has moved on. Re-opening the file restarts
                    // reading from the beginning in the new mode.
                    m_parsePass = MANAGED_READ_MODE.MANAGED_TRACE_READ_MODE_TRACE_EVENTS;
                    m_TFR.SetFile(m_traceFileName, m_parsePass);
                    // No buffer was read on this call, so returning leaves the escape-command
                    // disposal below untouched.
                    return; //we haven't timed out because this operation was virtually free, so return.
                }

                // Reaching the end with no second pass pending (or after it) ends the parse; the
                // UI reads this value as the completion signal.
                progressPercent = PREPASS_FILE_BLOCK_COUNT;//exited by exhausing file.
                m_bDoneParsing = true;
                //signal we are done by having progress percent, which we use to set UI progress bar
                return;
            }

            //if we are on the second pass of the file, only go from 50 to 100, else just directly
            //  let the quantity read in relfect progressPercent.
            int offset = 0;
            if (m_parsePass == MANAGED_READ_MODE.MANAGED_TRACE_READ_MODE_TRACE_EVENTS)
            {
                offset = 50;
            }
            // The first pass maps file position onto 0 to 50 and the second onto 50 to 100. For
            // example, fpos 400 in a 1000-byte file gives 20 on the first pass and 70 on the
            // second. The product is taken in long before dividing, and m_TraceSize is never 0
            // (ParseBegin raises it to 1).
            progressPercent = (int)((offset) + (50L * fpos / m_TraceSize)); // going from 50 to 100 on second pass

            // The header type comes from the buffer's escape command and decides below which pass
            // handles the buffer.
            ManagedCommand escapeCommand = curTrace.EscapeCommand;
            byte HeaderType = escapeCommand.GetArgAsU8(-1);

            if (curTrace is CommandTraceBuffer)
            {

                // Buffers with header type 10 are read on both passes but processed only on the
                // second, and seeing one is what schedules the second pass. Every other command
                // buffer is processed only on the first pass, so nothing is dispatched twice.
                if (HeaderType == 10)
                {
                    m_bNeed2ParseCtxData = true;

                    //only handle these buffers on the second pass.
                    if (m_parsePass == MANAGED_READ_MODE.MANAGED_TRACE_READ_MODE_TRACE_EVENTS)
                    {
                        ProcessCommands(curTrace as CommandTraceBuffer);
                    }
                }
                else if (m_parsePass == MANAGED_READ_MODE.MANAGED_TRACE_READ_MODE_CONTEXT_SWITCH_EVENTS)
                {
                    ProcessCommands(curTrace as CommandTraceBuffer);
                }
            }
            else if (HeaderType == 16)
            {
                // Only the file position of a header-type-16 buffer is kept. ParseShutdown writes
                // it out as TRACE_IMAGE_OFFSET.
                m_TraceImageOffset = Convert.ToUInt64(fpos);
            }

            // The escape command is disposed on every path that read a buffer, whether or not the
            // buffer was processed.
            escapeCommand.Dispose();
        }
        #endregion

        #region Public Properties
        public bool ParseDone
        {
            get
            {
                return m_bDoneParsing;
            }
        }
        public int TracesParsed
        {
            get
            {
                return m_NumCommandsProcessed;
            }
        }
        public int OpcodesParsed
        {
            get
            {
                return m_NumOpcodesProcessed;
            }
        }
        #endregion

        #region Startup and Shutdown of the parse process
        private void ParseStartup()
        {
            // Stat tracking stuff
            m_numHWTasks = m_numHWTasksOther = 0;
            m_numTalTasks = m_numIttTasks = 0;
            m_numTalVirtualTasks = m_numIttTaskGroups = m_numDroppedTaskGroupsAndVirtualTasks = 0;
            m_numIttQueueTasks = 0;
            m_numIttQueueTaskStates = 0;
            m_numTalMarkers = m_numIttMarkers = 0;
            m_numIttFrames = m_numIttEvents = 0;

            // These maps are recreated for every parse, and ParseCleanup clears them and sets them
            // to null.
            m_startTimeOfID = new Dictionary<TraceID, ulong>();
            m_unusedIDRanges = new Dictionary<TraceID, TimeWindow>();

            // setup our db mappers
            m_dbTempParseFileName = Path.GetTempFileName();
            // The B-trees below share one temporary file, which ParseCleanup closes and deletes.
            m_dbTempParseFile = new syvoZa.DBFile(m_dbTempParseFileName, 0x9b);
            m_IDMapper = new syvoZa.DBBTree<key_TRACE_ID_OBJECT, data_TRACE_ID_OBJECT>(m_dbTempParseFile, "idMap", PREPASS_FILE_BLOCK_COUNT);
            m_RelationsMapper = new syvoZa.DBBTree<key_PARSER_RELATION_QUEUE, data_PARSER_RELATION_QUEUE>(m_dbTempParseFile, "relMap", PREPASS_FILE_BLOCK_COUNT);
            m_IDPostProcessStorage = new syvoZa.DBBTree<key_PARSE_POSTPROCESS, data_PARSE_POSTPROCESS>(m_dbTempParseFile, "idPass", PREPASS_FILE_BLOCK_COUNT);

            // pid/tid data
            m_TIDPIDs = new Dictionary<ulong, ulong>();
            m_PIDBytes = new Dictionary<ulong, byte>();
            m_missingTIDs = new HashSet<ulong>();

            //Initialize symbol resolution
            SymbolResolverStartup();
        }

        private void ParseFinish()
        {
            // Bounds are seeded at opposite extremes so the first real value seen replaces each of
            // them.
            double minStartTime = double.MaxValue;
            double maxEndTime = double.MinValue;
            double minEventSpacing = double.MaxValue;

            // seed our bounds into the default track groups
            ComputeTrimParams(m_defaultTrackGroups, ref minStartTime, ref maxEndTime, ref minEventSpacing);

            // make sure that any markers for default track groups that were already added get added.
            ProcessDeferredEntries(m_TraceState);

            // seed our bounds ifrom custom track groups, and track them in to the bounds as well
            ComputeTrimParams(m_customTrackGroups, ref minStartTime, ref maxEndTime, ref minEventSpacing);

            // compute the bounds for the global frame track group and track
            ComputeTrimParamsForTrack(m_GlobalFrameTrackGroupState, m_GlobalFrameTrackState, ref minStartTime, ref maxEndTime, ref minEventSpacing);

            // compute the bounds for the global event track group and track
            ComputeTrimParamsForTrack(m_GlobalEventTrackGroupState, m_GlobalEventTrackState, ref minStartTime, ref maxEndTime, ref minEventSpacing);

            // make sure that u can't trimm an empty space that has no delta
            if (maxEndTime == minStartTime)
            {
                // Start and end are equal here, so widening by one gives the trim range a nonzero
                // width. For example, a single point at 5 becomes 5..6.
                maxEndTime++;
            }
            else
            {
                // because we might have only seen one event, we want to make sure none were left uninit
                //      or that our trim values are still at there start value (-max, min) so that if it
                //      didn't intersect with some other id group, it would get trimmed.
                if (maxEndTime == double.MinValue)
                {
                    // A bound left at its seed value means no track group contributed one. It is
                    // replaced so the trim range stays finite, e.g. nothing seen at all yields
                    // 0..1. Both untouched seeds differ, so that case lands in this branch rather
                    // than the one above.
                    maxEndTime = 1;
                }
                if (minStartTime == double.MaxValue)
                {
                    minStartTime = 0;
                }
            }

            // apply our bounds to the default track groups
            ApplyTrimParams(m_defaultTrackGroups, minStartTime, maxEndTime);

            // apply our bounds to the custom track groups
            ApplyTrimParams(m_customTrackGroups, minStartTime, maxEndTime);

            // update our metadata
            uint version = (uint)m_FileVersion;
            if (m_ImplicitFrameNameTrace)
                version |= 0x10000u; // implicit frame names flag
            m_TraceInfo.SetMetaData(MetaDataType.Version, version);

            // Make sure we don't get 0 for some of these.
            if (double.MaxValue == minEventSpacing)
                minEventSpacing = 1;
            m_TraceInfo.SetMetaData(MetaDataType.NumberOfCPUs, m_cpuCount);
            m_TraceInfo.SetMetaData(MetaDataType.MinimumEventGap, minEventSpacing);
            // The capture date is stored as a UTC FILETIME tick count.
            ulong captureDate = (ulong)dbUtils.GetTraceFileDate(m_traceFileName).ToFileTimeUtc();
            m_TraceInfo.SetMetaData(MetaDataType.CaptureDate, captureDate);

            // Both passes below read objects back from the database, so the last queued write lands first.
            m_DBW.Flush();

            //process our buffered relations and id retirement commands that should now be valid.
            ProcessRelations();

            // process any pending task group commands
            ProcessTaskGroups();
        }

        private void ParseShutdown()
        {
            //Output stats to the tracing subsystem for debug viewing
            ((IPaObject)m_TraceInfo).SetParameter<Int64>(m_DB.GetStringHandle("NUM_SW_TASKS"), (m_numTalTasks + m_numIttTasks));
            ((IPaObject)m_TraceInfo).SetParameter<Int64>(m_DB.GetStringHandle("NUM_HW_TASKS"), (m_numHWTasks + m_numHWTasksOther));
            ((IPaObject)m_TraceInfo).SetParameter<Int64>(m_DB.GetStringHandle("NUM_TASK_GROUPS"), (m_numTalVirtualTasks + m_numIttTaskGroups + m_numDroppedTaskGroupsAndVirtualTasks));
            ((IPaObject)m_TraceInfo).SetParameter<Int64>(m_DB.GetStringHandle("NUM_MARKERS"), (m_numTalMarkers + m_numIttMarkers));
            ((IPaObject)m_TraceInfo).SetParameter<Int64>(m_DB.GetStringHandle("NUM_FRAMES"), (m_numIttFrames));
            ((IPaObject)m_TraceInfo).SetParameter<Int64>(m_DB.GetStringHandle("NUM_EVENTS"), (m_numIttEvents));
            // One logical track is counted per custom track group and per ITT queue task, plus one
            // each for the CPU and GPU thread names when they were seen.
            long logicalTrackCount = (m_customTrackGroups.Count + m_numIttQueueTasks);
            if(m_bGotCPUThreadName)
                logicalTrackCount += 1;
            if(m_bGotGPUThreadName)
                logicalTrackCount += 1;
            ((IPaObject)m_TraceInfo).SetParameter<Int64>(m_DB.GetStringHandle("NUM_LOGICAL_TRACKS"), logicalTrackCount);

            ((IPaObject)m_TraceInfo).SetParameter<Int64>(m_DB.GetStringHandle("TRACE_IMAGE_OFFSET"), (Int64)m_TraceImageOffset);

            // Cleanup nulls m_TraceInfo, so every statistic must be written before this call.
            ParseCleanup();
        }

        /// <summary>
        /// cleanup allocated memory.
        /// </summary>
        private void ParseCleanup()
        {
            // --- shutdown the threaded file reader

            // make sure the buffer is given up
            m_MCR.SetBuffer(null);

            // make sure the file is closed
            m_TFR.SetFile(null, MANAGED_READ_MODE.MANAGED_TRACE_READ_MODE_NONE);

            // tell the thread to exit
            m_DBW.QueueDispose(null);

            // cleanup our mapping file
            m_IDMapper.Close(true);
            m_RelationsMapper.Close(true);
            m_dbTempParseFile.Close(true);
            m_IDPostProcessStorage.Close(true);
            // The temporary database file is deleted only after every B-tree and the file itself
            // have been closed.
            if (File.Exists(m_dbTempParseFileName))
                File.Delete(m_dbTempParseFileName);

            // cleanup our other
            m_startTimeOfID.Clear();
            m_startTimeOfID = null;
            m_unusedIDRanges.Clear();
            m_unusedIDRanges = null;
            m_FunctionsToIgnoreForSrcLocation.Clear();
            m_FunctionsToIgnoreForSrcLocation = null;

            // cleanup any symbol resolution we've done.
            SymbolResolverShutdown();

            // close the DB Connection
            m_DBEdit.Close();
            // From here on m_TraceInfo is null, so ParseFinish and ParseShutdown cannot run after
            // cleanup.
            m_TraceInfo = null;

            m_TraceID2StringHandle.Clear();
            m_TraceID2StringHandle = null;

            // A full collection is forced to release the large per-parse structures that were just
            // cleared.
            GC.Collect();
        }
        #endregion //Startup and Shutdown of the parse process

        #region Trace Handling

        /// <summary>
        /// Process all the commands in the current buffer, this is really the brains of the parser.
        /// </summary>
        /// <param name="curTraceBuf">the current trace buffer read in from the database.</param>
        private void ProcessCommands(CommandTraceBuffer curTraceBuf)
        {
            // This counts buffers, not individual commands, and is what TracesParsed reports.
            ++m_NumCommandsProcessed;

            //Start the buffer reader
            m_MCR.SetBuffer(curTraceBuf);

            // process all of our commands for this block
            ManagedCommand curCommand = m_MCR.ReadNext();
            // Commands are dispatched in file order, and every handler receives the one shared
            // m_TraceState.
            while (curCommand != null)
            {
                CommandHandler handler = null;

                ++m_NumOpcodesProcessed;

                // Unknown opcodes are logged and skipped, but they still count toward
                // OpcodesParsed.
                if (m_Handlers.TryGetValue(curCommand.OpCode, out handler))
                {
                    handler(m_TraceState, curCommand);
                }
                else
                {
                    m_Logger.Warning("Unknown opcode: {0}", curCommand.OpCode);
                }

                curCommand = m_MCR.ReadNext();
            }
        }

        void SymbolResolverStartup()
        {
            // This records which modules have already been loaded for symbol lookup, keyed by
            // module name.
            m_loadedModules = new Dictionary<string, bool>();
            //Init to pull together whatever the IDB_SYMBOL_PATH environment variable is.
            DBSymbolServer.talsymInit();

            //The tal nugget will parse this and add that into whatever was retrieved from IDB_SYMBOL_PATH
            string symbolSearchPath = System.Environment.GetEnvironmentVariable("IDB_SYMBOL_PATH");
            // The search path is read from IDB_SYMBOL_PATH after talsymInit has been called.
            DBSymbolServer.talsymSetSearchPath(symbolSearchPath);
        }

        void SymbolResolverShutdown()
        {
            //Done resolving symbols for trace, so release them all
            DBSymbolServer.talsymShutdown();
        }
        SymbolResolutionData ResolveSymbol(string moduleName, ulong modLo, ulong modHi, ulong address)
        {
            SymbolResolutionData resolutionData;
            resolutionData.Name = null;
            resolutionData.FileName = null;
            resolutionData.LineNumber = 0;

            //If we haven't already tried to load the module for symbol lookup, do so now
            if (!m_loadedModules.ContainsKey(moduleName))
                if (DBSymbolServer.talsymLoadModule(moduleName, modLo, modHi))
                    m_loadedModules.Add(moduleName, true);

            //Attempt to load symbols if we haven't already
            if (m_loadedModules.ContainsKey(moduleName))
            {
                // Only true is ever stored, so every recorded module is treated as loaded.
                if (m_loadedModules[moduleName])    // if symbols were properly loaded...
                    {
                        SymbolRez.SymbolLookup lookupData = new SymbolRez.SymbolLookup();
                        if (DBSymbolServer.LookupAddress(address, ref lookupData))  // if we could properly lookup the address in this symbol table...
                        {
                            resolutionData.Name = lookupData.Name;
                            resolutionData.FileName = lookupData.Filename;
                            resolutionData.LineNumber = lookupData.LineNum;
                        }
                    }
            }

            // When the module or address cannot be resolved, Name and FileName stay null and
            // LineNumber stays 0.
            return resolutionData;
        }

        IStringHandle DecodeStringHandleFromFile(SHTypes type, ulong id)
        {
            IStringHandle temp;
            // An id never announced in the trace gets a placeholder name carrying the id. A known
            // id is re-registered under the requested type using its text.
            if (!m_TraceID2StringHandle.TryGetValue(id, out temp))
                temp = m_DB.GetStringHandle(type, "unknown_string_{0}", id);
            else
                temp = m_DB.GetStringHandle(type, temp.ToString());
            return temp;
        }

        IStringHandle DecodeStringHandleFromFile(ulong id)
        {
            IStringHandle temp;
            if (!m_TraceID2StringHandle.TryGetValue(id, out temp))
                temp = m_DB.GetStringHandle("unknown_string_{0}", id);
            return temp;
        }
        #endregion

        #region private member variables
        /// <summary>
        /// The tokens on the platform line, in this order
        /// </summary>
        private readonly String[] cPlatformNames = { "GPU_NAME", "CPU_NAME", "OS_NAME", "GFX_DRIVER_VERSION", "GFX_DRIVER_DATE", "GFX_API", "GPU_INFO", "TSC_TYPE" };

        #endregion
    }
}
