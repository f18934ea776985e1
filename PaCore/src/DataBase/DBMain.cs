/*
 * Manages one trace database file made of syvoZa tables and answers track, task, frame, event and
 * trace-info queries over it. The constructor reuses an existing file only when valid_database
 * accepts its version, capture date and COMPLETE status; otherwise it deletes the file and creates
 * fresh tables, and ReleaseDB later closes every table and stamps the status. Queries walk B-tree
 * iterators, convert clocks through per-process time bases, and append SubsampleRow entries to
 * caller-owned arrays that grow by doubling. The Common* helpers encode parameters into 64-bit
 * slots, Edit hands out one editor at a time under db_lock, and colors come from the color map or
 * a hashed palette, cached per handle.
 */
namespace PaCore.DataBase
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using syvoZa;
    using PaCore.Logging;
    using PaCore.PaObjectModel;
    using PaCore.Utils;

    public partial class DBMain : QueryableDBTemplate, IDBMain
    {
        #region Profile Support
        /// <summary>
        /// Holds the GT.Itt domain and string-handle objects, each built with a fixed label naming
        /// a database operation. The only place they are assigned is
        /// DeclareIttDomainsAndStringHandles, so they keep their null default until that method
        /// actually runs.
        /// </summary>
        internal static class Profile
        {
            internal static GT.Itt.Domain DomainDatabase;
            internal static GT.Itt.Domain DomainDatabaseDetails;
            internal static GT.Itt.StringHandle Query;
            internal static GT.Itt.StringHandle CopyToDataTree;
            internal static GT.Itt.StringHandle GetPopNonDetObject;
            internal static GT.Itt.StringHandle GetPopDetailObject;
            internal static GT.Itt.StringHandle GetTaskGroupRelationTimes;
            internal static GT.Itt.StringHandle GetPopEtwCsObject;
            internal static GT.Itt.StringHandle DBQuery;
            internal static GT.Itt.StringHandle GetTaskGroups;
            internal static GT.Itt.StringHandle SubsampleQuery;
            internal static GT.Itt.StringHandle HandleId;
            internal static GT.Itt.StringHandle SubObject;
            internal static GT.Itt.StringHandle DetailObjectTypeLoop;
            internal static GT.Itt.StringHandle TaskGroupObjectTypeLoop;
            internal static GT.Itt.StringHandle QueueTaskObjectTypeLoop;
            internal static GT.Itt.StringHandle PAObjectTypeLoop;

            /// <summary>
            /// Because of the Conditional attribute, the compiler drops every call to this method
            /// unless the PROFILE symbol is defined where the call is made. Without PROFILE, none
            /// of the fields above is ever assigned.
            /// </summary>
            [Conditional("PROFILE")]
            internal static void DeclareIttDomainsAndStringHandles()
            {
                DomainDatabase = new GT.Itt.Domain("PA.DB");
                DomainDatabaseDetails = new GT.Itt.Domain("PA.DBDetails");
                Query = new GT.Itt.StringHandle("Query");
                CopyToDataTree = new GT.Itt.StringHandle("TECopyToDataTree");
                GetPopNonDetObject = new GT.Itt.StringHandle("GetPopNonDetObject");
                GetPopDetailObject = new GT.Itt.StringHandle("GetPopDetailObject");
                GetTaskGroupRelationTimes = new GT.Itt.StringHandle("GetTaskGroupRelationTimes");
                GetPopEtwCsObject = new GT.Itt.StringHandle("GetPopEtwCsObject");
                DBQuery = new GT.Itt.StringHandle("DBQuery");
                GetTaskGroups = new GT.Itt.StringHandle("GetTaskGroups");
                SubsampleQuery = new GT.Itt.StringHandle("SubsampleQuery");
                HandleId = new GT.Itt.StringHandle("HandleId");
                SubObject = new GT.Itt.StringHandle("SubObject");
                DetailObjectTypeLoop = new GT.Itt.StringHandle("DetailObjectTypeLoop");
                TaskGroupObjectTypeLoop = new GT.Itt.StringHandle("TaskGroupObjectTypeLoop");
                QueueTaskObjectTypeLoop = new GT.Itt.StringHandle("QueueTaskObjectTypeLoop");
                PAObjectTypeLoop = new GT.Itt.StringHandle("PAObjectTypeLoop");
            }
        }
        #endregion

        /// <summary>
        /// Keys of the scalar db_DB_INFO table, cast to uint on every read and write. The
        /// placeholder first member takes value 0, so the real keys start at 1: DB_VERSION is 1,
        /// DB_CREATION_DATE 2, STATUS 3, FILE_NAME 4, FILE_CAPTURE_DATE 5 and MASTER_PID 6.
        /// </summary>
        internal enum ENUM_DB_INFO
        {
            ZERO_IS_NOT_VALID,
            DB_VERSION,
            DB_CREATION_DATE,
            STATUS,
            FILE_NAME,
            FILE_CAPTURE_DATE,
            MASTER_PID,

        };

        #region Block Counts for Non-Dynamically-Growing Tables
        /// <summary>
        /// Block counts handed to the table constructors in openDbTables as their last argument,
        /// setting how many blocks each table keeps in memory. The detail-object tree gets 16000
        /// while the others get between 2 and 100. NUM_BLOCKS_IN_MEMORY_TASK_STATE serves both the
        /// state-name table and the default-transition table.
        /// </summary>
        public const int NUM_BLOCKS_IN_MEMORY_DB_INFO = 2;
        public const int NUM_BLOCKS_IN_MEMORY_STRING_BLOCK = 100;
        public const int NUM_BLOCKS_IN_MEMORY_TRACE_COLOR_MAP = 10;
        public const int NUM_BLOCKS_IN_MEMORY_PID = 2;
        public const int NUM_BLOCKS_IN_MEMORY_PID_TID = 2;
        public const int NUM_BLOCKS_IN_MEMORY_PARAMETERS = 20;
        public const int NUM_BLOCKS_IN_MEMORY_PARAM_VECTORS = 20;
        public const int NUM_BLOCKS_IN_MEMORY_DETAIL_OBJECT = 16000;
        public const int NUM_BLOCKS_IN_MEMORY_CONTEXT_SWITCH_OBJECT = 100;
        public const int NUM_BLOCKS_IN_MEMORY_TASK_STATE = 100;
        public const int NUM_BLOCKS_IN_MEMORY_TASK_STATE_TRANSITION = 100;
        public const int NUM_BLOCKS_IN_MEMORY_PA_OBJECT = 20;
        public const int NUM_BLOCKS_IN_MEMORY_ID_TO_PA_KEY = 20;
        public const int NUM_BLOCKS_IN_MEMORY_ID_TO_PA_DETAIL = 100;
        public const int NUM_BLOCKS_IN_MEMORY_RELATION = 100;
        public const int NUM_BLOCKS_IN_MEMORY_DEBUG_INFO = 100;
        public const int NUM_BLOCKS_IN_MEMORY_PID_PROCESS_NAMES = 2;
        #endregion

        /// <summary>
        /// Written into DB_INFO at creation, passed to DBFile when tables are opened, and compared
        /// in valid_database. A file whose stored version differs from 155 fails validation and the
        /// constructor deletes and rebuilds it.
        /// </summary>
        public const uint FILE_VERSION = 155;

        // states expected from the database files
        const ulong sEMPTY = 1;
        /// <summary>
        /// Status lifecycle stored under ENUM_DB_INFO.STATUS. createDatabase writes sEMPTY then
        /// sOPEN, valid_database switches an accepted sCOMPLETE file back to sOPEN while it is in
        /// use, and closeDatabase writes sCOMPLETE or sINVALID. Only a file found in sCOMPLETE is
        /// reused.
        /// </summary>
        const ulong sOPEN = 2;
        const ulong sCOMPLETE = 3;
        const ulong sINVALID = 4;

        /// <summary>
        /// Shared by all instances: the first constructor call creates it and later instances reuse
        /// the same object.
        /// </summary>
        static DBInit m_init;

        /// <summary>
        /// Per-process time bases keyed by PID8, filled in one pass on the first GetTimeBaseByPid
        /// call. Key 255 is an alias for the master process's time base.
        /// </summary>
        Dictionary<int, TimeBase> m_pidTimeBases = new Dictionary<int, TimeBase>();
        /// <summary>
        /// Resolved fill and text colors per string handle, filled by GetColor and
        /// InitializeNameColors. Once a handle is cached here, its colors come from this dictionary
        /// and db_TRACE_COLOR_MAP is not read for it again.
        /// </summary>
        IDictionary<key_STRING_HANDLE, ObjectColorInfo> m_colorCache = new Dictionary<key_STRING_HANDLE, ObjectColorInfo>();

        // the DB file and all internal db objects
        internal syvoZa.IDBFile m_dbf;
        internal syvoZa.IDict<uint, ulong> db_DB_INFO; // scalar name/value pairs
        internal syvoZa.IList<data_PID_TRACKGROUP> db_PID;   // Top level containers (ETW processes)
        internal syvoZa.IList<data_PID_TID> db_PID_TID; // track container (child of ETW process)
        internal syvoZa.IDict<key_TRACE_COLOR_MAP, data_TRACE_COLOR_MAP> db_TRACE_COLOR_MAP;
        /// <summary>
        /// PA objects such as the trace-info record, tracks and time domains, keyed by
        /// key_PA_OBJECT. GetTraceInfo, GetTrackInfo, GetTrackDepth, GetTimeBaseByPid and the
        /// subsampling loop all search this tree.
        /// </summary>
        internal syvoZa.IBTree<key_PA_OBJECT, data_PA_OBJECT> db_PA_OBJECT;
        internal syvoZa.IBTree<key_PARAMETERS, data_PARAMETERS> db_PARAMETERS;
        internal syvoZa.IBTree<key_PARAMETER_VECTOR, data_PARAMETER_VECTOR> db_PARAMETER_VECTORS;
        /// <summary>
        /// Detail objects whose keys carry PID8, TID8, OBJECT_TYPE, START_TIME and SUBTASK_DEPTH.
        /// TID8 values 0xff, 0xfe and 0xfd mark the pseudo tracks that hold task groups, frames and
        /// events, searched by TaskGroupDetailObjectTypeLoop.
        /// </summary>
        internal syvoZa.IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> db_DETAIL_OBJECT;
        /// <summary>
        /// Context-switch objects whose keys carry PID8, TID8, CPU_INDEX, START_TIME and OTHER_PID.
        /// The hardware-task branch of SubSampledDetailObjectLoop probes this tree once per CPU and
        /// bin.
        /// </summary>
        internal syvoZa.IBTree<key_CONTEXT_SWITCH_OBJECT, data_CONTEXT_SWITCH_OBJECT> db_CONTEXT_SWITCH_OBJECT;
        internal syvoZa.IDict<key_QUEUE_TASK_STATE_NAMES, data_QUEUE_TASK_STATE_NAMES> db_QUEUE_TASK_STATE_NAMES;
        /// <summary>
        /// Queue-task state transitions keyed by the task's PARSE_ID and TRANSITION_TIME.
        /// GetPopulatedQueueTaskObjectRow reads the run of entries for one PARSE_ID from time 0
        /// upward.
        /// </summary>
        internal syvoZa.IBTree<key_QUEUE_TASK_STATE_TRANSITION, data_QUEUE_TASK_STATE_TRANSITION> db_QUEUE_TASK_STATE_TRANSITION;
        /// <summary>
        /// Default transitions keyed by TRANSITION_TIME alone. GetPopulatedQueueTaskObjectRow looks
        /// here for the state in force when a queue task starts.
        /// </summary>
        internal syvoZa.IBTree<key_QUEUE_TASK_DEFAULT_STATE_TRANSITION, data_QUEUE_TASK_STATE_TRANSITION> db_QUEUE_TASK_DEFAULT_STATE_TRANSITION;

        /// <summary>
        /// These two dictionaries map a parse-time id to the key of the PA object or detail object
        /// it produced.
        /// </summary>
        internal syvoZa.IDict<key_DB_ID_PARSE, key_PA_OBJECT> db_PARSE_ID_TO_PA_KEY;
        internal syvoZa.IDict<key_DB_ID_PARSE, key_DETAIL_OBJECT> db_PARSE_ID_TO_DETAIL_KEY;

        /// <summary>
        /// Relation edges keyed by the pair of left and right parse ids, with the relation type as
        /// the only data. CommonSetRelation writes them.
        /// </summary>
        internal syvoZa.IBTree<key_RELATION, data_RELATION> db_RELATION;

        internal syvoZa.IDict<key_DEBUG_INFO, data_DEBUG_INFO> db_DEBUG_INFO;

        internal syvoZa.IDict<byte, key_STRING_HANDLE> db_PID_PROCESS_NAMES; // store the original queue naming from etw

        /// <summary>
        /// Interned strings. Queries turn a stored key_STRING_HANDLE back into text through
        /// FindStringHandle, and GetNames iterates the block by a type mask.
        /// </summary>
        internal syvoZa.IStringBlock db_STRING_BLOCK;

        // if we cannot guarantee (performance wise) that we are in the correct order, we store out of order items
        // in a temp database
        internal syvoZa.IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> db_TEMP_DETAIL_OBJECT;

        /// <summary>
        /// Edit state guarded by db_lock. Edit moves it from 0 to -1 to hand out the single editor,
        /// EditClose returns -1 to 0, and QueryDone decrements any value other than -1.
        /// </summary>
        internal int m_state;

        /// <summary>
        /// The constructor replaces this with a DBMain sub-context of the supplied logger, or of a
        /// stub logger when none is given.
        /// </summary>
        internal PaCore.Logging.LoggingEngine.ILogger m_Logger = null;
        string m_dbFullFileName;
        /// <summary>
        /// Serializes construction, parser creation, the edit state transitions and closing.
        /// </summary>
        object db_lock = new object();
        /// <summary>
        /// Query constants loaded by InitializeDB. They supply the object-type codes, the
        /// trace-info key, per-pid time bases through TimeBase2, the m_pow2 level table and the CPU
        /// count.
        /// </summary>
        privateDBConstants m_queryConstants;

        /// <summary>
        /// Seventeen fallback fill colors in ARGB form. ToArgb returns an int and the uint cast
        /// keeps the same bits. A name with no color-map entry picks one of these by a hash of its
        /// text modulo 17.
        /// </summary>
        readonly uint[] kInitPalette = new uint[]
        {
            (uint)System.Drawing.Color.DarkSlateGray.ToArgb(),
            (uint)System.Drawing.Color.DodgerBlue.ToArgb(),
            (uint)System.Drawing.Color.DarkSeaGreen.ToArgb(),
            (uint)System.Drawing.Color.Peru.ToArgb(),
            (uint)System.Drawing.Color.DarkViolet.ToArgb(),
            (uint)System.Drawing.Color.DarkTurquoise.ToArgb(),
            (uint)System.Drawing.Color.DarkGoldenrod.ToArgb(),
            (uint)System.Drawing.Color.DarkSalmon.ToArgb(),
            (uint)System.Drawing.Color.DarkOliveGreen.ToArgb(),
            (uint)System.Drawing.Color.DarkOrange.ToArgb(),
            (uint)System.Drawing.Color.DarkRed.ToArgb(),
            (uint)System.Drawing.Color.Crimson.ToArgb(),
            (uint)System.Drawing.Color.DarkCyan.ToArgb(),
            (uint)System.Drawing.Color.DarkGreen.ToArgb(),
            (uint)System.Drawing.Color.DarkSlateBlue.ToArgb(),
            (uint)System.Drawing.Color.DeepPink.ToArgb(),
            (uint)System.Drawing.Color.DeepSkyBlue.ToArgb()
        };

        #region public properties and methods

        /// <summary>
        /// Opens or creates the database at dbFullFileName. bDbIsEmpty comes back false only when
        /// an existing file passed valid_database and bIgnoreExistingDatabase was false. In every
        /// other case an existing file or directory at that path is deleted and fresh tables are
        /// created. An expectedFileDate of 0 accepts any capture date.
        /// </summary>
        public DBMain(string dbFullFileName, ulong expectedFileDate, out bool bDbIsEmpty, bool bIgnoreExistingDatabase, PaCore.Logging.LoggingEngine.ILogger in_Logger)
        {
            // The shared initializer is created by the first construction and left in place for
            // later instances.
            if (m_init == null)
            {
                m_init = new DBInit();
            }

            // All four frame-track ids start at 0. FindStringHandleFrame and the pid/tid GetColor
            // compare against them, so objects with pid and tid both 0 count as frame-track
            // objects until these are set.
            GPU_Tid8 = CPU_Pid8 = GPU_Pid8 = CPU_Tid8 = 0;
            // A null logger is replaced by a stub, so m_Logger is never null after this point.
            if (null == in_Logger)
            {
                in_Logger = new LoggingEngine.LoggerStub();
            }
            m_Logger = in_Logger.CreateSubContext("DBMain");

            lock (this.db_lock)
            {
                bDbIsEmpty = true;
                m_dbFullFileName = dbFullFileName;

                if (File.Exists(m_dbFullFileName))
                {
                    // The file is rebuilt when the caller asks for that, or when validation
                    // rejects it. A file that validation accepts is left open with its status
                    // switched to sOPEN.
                    if (bIgnoreExistingDatabase || !this.valid_database(m_dbFullFileName, expectedFileDate))
                    {
                        Delete(m_dbFullFileName);
                    }
                    else
                    {
                        bDbIsEmpty = false;
                    }
                }

                // A new or rebuilt file gets fresh tables whose status ends up sOPEN.
                if (bDbIsEmpty)
                {
                    this.createDatabase(m_dbFullFileName);
                }
            }

            // The constants object is created in both cases, but only a reused file reads them
            // from disk here. For a new file, GetTraceInfo loads them later while bGotTraceData is
            // still false.
            this.m_queryConstants = new privateDBConstants();
            if (!bDbIsEmpty)
            {
                // don't do database read upon db creation.
                this.m_queryConstants.InitializeDB(this);
            }
        }


        /// <summary>
        /// Closes all tables, marking the file sCOMPLETE, then optionally deletes it. The table
        /// fields are set to null, so this instance cannot answer queries afterwards.
        /// </summary>
        public void Close(bool bDelete)
        {
            this.ReleaseDB();
            if (bDelete)
            {
                Delete(m_dbFullFileName);
            }
        }

        /// <summary>
        /// Creates a parser bound to this database and its logger while holding db_lock.
        /// </summary>
        public IDBParse GetParser(string traceFile)
        {
            IDBParse insance;

            lock (this.db_lock)
            {
                insance = new DBParse(traceFile, this, m_Logger);
            }

            return insance;
        }
        #endregion

        //
        // full private db templates - required for abstract base template super class
        //
        #region private query templates implementation

        #region query template interfaces
        internal override syvoZa.IList<data_PID_TID> PidTidList
        {
            // These overrides hand the open tables to the QueryableDBTemplate base class. After
            // closeDatabase, those whose fields were cleared return null.
            get { return db_PID_TID; }
        }

        internal override IDict<key_DB_ID_PARSE, key_DETAIL_OBJECT> ParseIDToDetailKey
        {
            get { return db_PARSE_ID_TO_DETAIL_KEY; }
        }

        internal override IBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT> DetailObjectTree
        {
            get { return db_DETAIL_OBJECT; }
        }

        internal override IBTree<key_RELATION, data_RELATION> RelationTree
        {
            get { return db_RELATION; }
        }

        internal override IStringBlock StringBlock
        {
            get { return db_STRING_BLOCK; }
        }

        internal override IBTree<key_PARAMETERS, data_PARAMETERS> ParametersTree
        {
            get { return db_PARAMETERS; }
        }

        internal override IBTree<key_QUEUE_TASK_STATE_TRANSITION, data_QUEUE_TASK_STATE_TRANSITION> QueueTaskStatesTree
        {
            get { return db_QUEUE_TASK_STATE_TRANSITION; }
        }

        internal override IDict<key_QUEUE_TASK_STATE_NAMES, data_QUEUE_TASK_STATE_NAMES> QueueTaskStateNamesKey
        {
            get { return db_QUEUE_TASK_STATE_NAMES; }
        }

        internal override IBTree<key_PARAMETER_VECTOR, data_PARAMETER_VECTOR> ParameterVectors
        {
            get { return db_PARAMETER_VECTORS; }
        }

        internal override IDict<key_DEBUG_INFO, data_DEBUG_INFO> DebugInformation
        {
            get { return db_DEBUG_INFO; }
        }
        #endregion

        /// <summary>
        /// Fills out_TraceInfo from the trace-info PA object and the parameters stored under its
        /// PARSE_ID. Returns false when the trace-info object or its first parameter is missing. In
        /// that case out_TraceInfo keeps the platform defaults and whatever fields were already
        /// set.
        /// </summary>
        public override bool GetTraceInfo(out TraceInfo out_TraceInfo)
        {
            key_PARAMETERS paramKey = new key_PARAMETERS();
            out_TraceInfo = new TraceInfo();
            out_TraceInfo.Platform.SetDefaults();

            // Constants are loaded on first use when the constructor skipped InitializeDB for a
            // newly created file.
            if (!this.m_queryConstants.bGotTraceData)
            {
                this.m_queryConstants.InitializeDB(this);
            }

            bool match;
            // The match flag must be set for TraceInfoKey. Without a match the trace is treated as
            // having no trace information.
            ITreeIterator<key_PA_OBJECT, data_PA_OBJECT> itran_PA_OBJECT = db_PA_OBJECT.GetIterator(m_queryConstants.TraceInfoKey, out match);
            if (!match)
            {
                return false;
            }

            key_PA_OBJECT objKey;
            data_PA_OBJECT objData;
            itran_PA_OBJECT.GetCurrent(out objKey, out objData);

            // Start and End are converted through the pid's time base from GetTimeBaseByPid, while
            // RawFrequency comes from TimeBase2 of the query constants. Duration is the difference
            // of the two converted values.
            TimeBase timeBase = this.GetTimeBaseByPid(objKey.PID8);
            out_TraceInfo.Start = TimeDomainConverter.ClocksToDefaultDomain(objKey.START_TIME, timeBase);
            out_TraceInfo.End = TimeDomainConverter.ClocksToDefaultDomain(objData.END_TIME, timeBase);
            out_TraceInfo.RawFrequency = this.m_queryConstants.TimeBase2(objKey.PID8).Freq;
            out_TraceInfo.Duration = out_TraceInfo.End - out_TraceInfo.Start;
            // In this record the TRACK_TYPE field carries the hardware track count.
            out_TraceInfo.NumHWTracks = objData.TRACK_TYPE;

            // now all the parameters
            paramKey.PARSE_ID = objData.PARSE_ID;
            // A default name handle is used as the search name for this PARSE_ID. After MoveNext,
            // an invalid iterator or a different PARSE_ID means the trace has no parameters, and
            // the method returns false.
            paramKey.PARAMETER_NAME = default(key_STRING_HANDLE);
            data_PARAMETERS param;
            ITreeIterator<key_PARAMETERS, data_PARAMETERS> itran_param = db_PARAMETERS.GetIterator(paramKey, out match);
            itran_param.MoveNext();

            if (!itran_param.Valid)
            {
                return false;
            }

            itran_param.GetCurrent(out paramKey, out param);

            if (paramKey.PARSE_ID != objData.PARSE_ID)
            {
                return false;
            }

            // Walks consecutive parameters of the same PARSE_ID. Each value is decoded by
            // privateDbParameterValue and read back from its text form. A numeric name holding
            // non-numeric text therefore makes Convert throw FormatException.
            while (paramKey.PARSE_ID == objData.PARSE_ID)
            {
                string strHandleName = this.FindStringHandle(paramKey.PARAMETER_NAME).ToString();
                privateDbParameterValue paramValue = new privateDbParameterValue(this, (DbParameterEncoding)param.PARAMETER_TYPE, param.PARAMETER_VALUE);
                string strValue = paramValue.ToString();

                switch (strHandleName)
                {
                    case "NUM_SW_TASKS": out_TraceInfo.NumSWTasks = Convert.ToUInt64(strValue);
                        break;
                    case "NUM_HW_TASKS": out_TraceInfo.NumHWTasks = Convert.ToUInt64(strValue);
                        break;
                    case "NUM_TASK_GROUPS": out_TraceInfo.NumTaskGroups = Convert.ToUInt64(strValue);
                        break;
                    case "NUM_MARKERS": out_TraceInfo.NumMarkers = Convert.ToUInt64(strValue);
                        break;
                    case "NUM_FRAMES": out_TraceInfo.NumFrames = Convert.ToUInt64(strValue);
                        break;
                    case "NUM_EVENTS": out_TraceInfo.NumEvents = Convert.ToUInt64(strValue);
                        break;
                    case "NUM_LOGICAL_TRACKS": out_TraceInfo.NumLogicalTracks = Convert.ToUInt32(strValue);
                        break;
                    case "MIN_EVENT_GAP": out_TraceInfo.MinEventGap = Convert.ToDouble(strValue);
                        break;
                    case "TRACE_IMAGE_OFFSET": out_TraceInfo.TraceImageOffset = Convert.ToUInt64(strValue);
                        break;
                    case "OS_NAME": out_TraceInfo.Platform.OperatingSystemName = strValue;
                        break;
                    case "CPU_NAME": out_TraceInfo.Platform.CpuName = strValue;
                        break;
                    case "GPU_NAME": out_TraceInfo.Platform.GpuName = strValue;
                        break;
                    case "GFX_DRIVER_VERSION": out_TraceInfo.Platform.GfxDriverVersion = strValue;
                        break;
                    case "GFX_DRIVER_DATE": out_TraceInfo.Platform.GfxDriverDate = strValue;
                        break;
                    case "GFX_API": out_TraceInfo.Platform.GfxAPI = strValue;
                        break;
                    case "GPU_INFO": out_TraceInfo.Platform.GpuInfo = strValue;
                        break;
                    // Only the exact text UNRELIABLE TSC clears TscReliable. Any other value keeps
                    // the default from SetDefaults.
                    case "TSC_TYPE":
                        if (strValue == "UNRELIABLE TSC")
                        {
                            out_TraceInfo.Platform.TscReliable = false;
                        }

                        break;
                    // An unknown parameter name is logged and skipped; the loop continues with the
                    // next parameter.
                    default: m_Logger.Error("Unexpected parameter {0} in trace info", strHandleName);
                        break;
                }

                itran_param.MoveNext();
                itran_param.GetCurrent(out paramKey, out param);
            }

            return true;
        }

        /// <summary>
        /// Builds one TrackInfo per pid/tid entry by finding the Track-type PA object with the same
        /// PID8 and TID8. Entries whose object is not found are logged and left out, so the list
        /// can be shorter than db_PID_TID.
        /// </summary>
        public override List<TrackInfo> GetTrackInfo()
        {
            List<TrackInfo> trackInfos = new List<TrackInfo>();

            // convert pa type into db type for this operation
            byte dbType = dbTypeConverter.PaType2DbType(PaObjectType.Track);

            data_PID_TID pidTidDataNode;
            uint count;
            bool bFound;

            key_PA_OBJECT objKey;
            data_PA_OBJECT objData = default(data_PA_OBJECT);
            key_DB_ID_QUERY qid = default(key_DB_ID_QUERY);

            for (count = 0; count < db_PID_TID.Count; count++)
            {
                // A missing entry inside the counted range aborts the whole call with
                // InvalidOperationException instead of skipping the track.
                bFound = db_PID_TID.Get(count, out pidTidDataNode);

                if (!bFound)
                {
                    m_Logger.Error("GetTrackInfo: Error retrieving pid/tid info.");
                    throw new InvalidOperationException("Error retrieving pid/tid info.");
                }

                objKey = new key_PA_OBJECT();
                objKey.PID8 = pidTidDataNode.TRACKGROUP_ID8;
                objKey.TID8 = pidTidDataNode.TRACK_ID8;
                objKey.OBJECT_TYPE = dbType;

                bool bPartialMatch = false;
                ITreeIterator<key_PA_OBJECT, data_PA_OBJECT> itran = db_PA_OBJECT.GetIterator(objKey, out bPartialMatch);

                // Without a match the iterator is stepped forward once. The loop then reads
                // forward until PID8, TID8 and type all match, or the iterator runs out.
                if (!bPartialMatch)
                {
                    itran.MoveNext();
                }

                bPartialMatch = false;
                while (itran.GetCurrentMoveNext(ref objKey, ref objData, ref qid))
                {
                    if ((objKey.PID8 == pidTidDataNode.TRACKGROUP_ID8)
                        && (objKey.TID8 == pidTidDataNode.TRACK_ID8)
                        && (objKey.OBJECT_TYPE == dbType))
                    {
                        bPartialMatch = true;
                        break;
                    }
                }
                // Tracks whose scan ended without finding their object are logged and skipped.
                if (!bPartialMatch
                    || ((objKey.PID8 != pidTidDataNode.TRACKGROUP_ID8)
                        && (objKey.TID8 == pidTidDataNode.TRACK_ID8)
                        && (objKey.OBJECT_TYPE == dbType)))
                {
                    this.m_Logger.Error("GetTrackInfo: Failed to find the PA object for track with PID/TID ({0}, {1})", pidTidDataNode.TRACKGROUP_ID8, pidTidDataNode.TRACK_ID8);
                    continue;
                }

                // TRACK_TYPE is stored one higher than the TrackType enum, so a stored 1 becomes
                // TrackType value 0. The id string comes from the object's query id, and
                // dbUtils.TrackId packs PID8 and TID8 into the track id.
                TrackInfo newInfo = new TrackInfo(
                    this.FindStringHandle(objData.NAME).ToString(),
                    new privateDbId(this, IdType.QueryID_NonDetail, qid).ToString(),
                    dbUtils.TrackId(objKey.PID8, objKey.TID8),
                    (TrackType)(objData.TRACK_TYPE - 1),
                    objKey.START_TIME,
                    objData.VERSION_OR_MAXDEPTH);
                trackInfos.Add(newInfo);
            }

            return trackInfos;
        }

        /// <summary>
        /// Lists every task group of every process. db_PID index 0 is pid 1, and each process keeps
        /// its task groups on the pseudo track with TID8 0xff.
        /// </summary>
        public override List<TaskGroupData> GetTaskGroups()
        {
            List<TaskGroupData> results = new List<TaskGroupData>();
            byte dbType = dbTypeConverter.PaType2DbType(PaObjectType.TaskGroup);

            for (uint pidIndex = 0; pidIndex < db_PID.Count; pidIndex++)
            {
                byte pid = (byte)(pidIndex + 1);

                // every process (pid) is a unique root for the name track
                key_DETAIL_OBJECT objKey;
                objKey = new key_DETAIL_OBJECT();
                objKey.PID8 = pid;
                objKey.TID8 = 0xff;
                objKey.OBJECT_TYPE = dbType;
                bool bPartialMatch;
                ITreeIterator<key_DETAIL_OBJECT, data_DETAIL_OBJECT> result_iter
                    = this.db_DETAIL_OBJECT.GetIterator(objKey, out bPartialMatch);
                // Without a match on the search key the iterator is stepped forward once before
                // reading.
                if (!bPartialMatch)
                {
                    result_iter.MoveNext();
                }

                data_DETAIL_OBJECT objData = default(data_DETAIL_OBJECT);
                key_DB_ID_QUERY qid = default(key_DB_ID_QUERY);
                IStringHandle osh;
                double myStart;
                double myEnd;
                double myDur;
                TimeBase myTb;
                uint col;
                uint text;

                // Reads forward until the key leaves this pid, the 0xff track or the task-group
                // type. Start, end and duration are converted with the pid's time base, and the
                // color is resolved from the name handle.
                while (result_iter.GetCurrentMoveNext(ref objKey, ref objData, ref qid))
                {
                    // validate the track's assumptions
                    if ((objKey.PID8 != pid)
                        || (objKey.TID8 != 0xff)
                        || (objKey.OBJECT_TYPE != dbType))
                    {
                        break;
                    }

                    osh = this.FindStringHandle(objData.NAME);
                    myTb = this.GetTimeBaseByPid(objKey.PID8);
                    myStart = TimeDomainConverter.ClocksToDefaultDomain(objKey.START_TIME, myTb);
                    myEnd = TimeDomainConverter.ClocksToDefaultDomain(objData.END_TIME, myTb);
                    myDur = TimeDomainConverter.DurationInClocksToDefaultDomain(objData.DURATION, myTb);
                    this.GetColor(objData.NAME, out col, out text);

                    results.Add(new TaskGroupData(
                        new privateDbId(this, IdType.QueryID_Detail, qid),
                        osh.ToString(),
                        myStart,
                        myEnd,
                        myDur,
                        col,
                        (uint)objKey.SUBTASK_DEPTH));
                }
            }

            return results;
        }

        /// <summary>
        /// Returns the text of every string-block entry whose type matches the requested object and
        /// meta types. Task, TaskGroup and Marker, plus Parameter as ANNOTATION and Counter, set
        /// SHTypes bits in one mask. Other types add nothing, and a zero mask returns an empty list
        /// without touching the string block.
        /// </summary>
        public override List<string> GetNames(
            HashSet<PaObjectType> in_ObjTypes,
            HashSet<PaMetaObjectType> in_MetaTypes)
        {
            List<string> results = new List<string>();

            // Convert from DatabaseBase stuff to DB object stuff (weird plumbing...)
            byte stringBlockMask = 0;

            if (in_ObjTypes != null)
            {
                foreach (PaObjectType type in in_ObjTypes)
                {
                    switch (type)
                    {
                        case PaObjectType.Task: stringBlockMask |= (byte)SHTypes.TASK; break;
                        case PaObjectType.TaskGroup: stringBlockMask |= (byte)SHTypes.TASK_GROUP; break;
                        case PaObjectType.Marker: stringBlockMask |= (byte)SHTypes.MARKER; break;
                    }
                }
            }

            if (in_MetaTypes != null)
            {
                foreach (PaMetaObjectType type in in_MetaTypes)
                {
                    switch (type)
                    {
                        case PaMetaObjectType.Parameter: stringBlockMask |= (byte)SHTypes.ANNOTATION; break;
                        case PaMetaObjectType.Counter: stringBlockMask |= (byte)SHTypes.COUNTER; break;
                        default: break;
                    }
                }
            }

            if (stringBlockMask != 0)
            {
                // The combined mask goes to the string block's iterator, and each handle it yields
                // is turned back into text.
                ISBIterator iter = this.db_STRING_BLOCK.GetIterator(stringBlockMask);
                key_STRING_HANDLE strKey = default(key_STRING_HANDLE);

                while (iter.GetCurMoveNext(ref strKey))
                {
                    results.Add(this.FindStringHandle(strKey).ToString());
                }
            }

            return results;
        }

        /// <summary>
        /// Appends the requested object types of one track inside [in_TimeStart, in_TimeEnd],
        /// binned by a zoom level derived from in_NumPixels. A null array is allocated with
        /// in_NumPixels slots and the position reset to 0; a supplied array is appended to at
        /// inout_NaPosition. Rows whose start is not after in_StartAfter are dropped, except rows
        /// starting exactly at 0.
        /// </summary>
        public override void SubsampleQuery(
            ref SubsampleRow[] inout_NaArray, // get all of them
            ref int inout_NaPosition,
            double in_StartAfter,
            PaObjectType[] in_RequestedTypes,
            uint in_TrackId,
            double in_TimeStart,
            double in_TimeEnd,
            int in_NumPixels)
        {
            byte pid;
            byte tid;
            // The track id is split back into the PID8 and TID8 that the objects are keyed by.
            dbUtils.GetPidTidofTrackId(in_TrackId, out pid, out tid);

            TimeRange tr = default(TimeRange);
            tr.Start = in_TimeStart;
            tr.End = in_TimeEnd;
            List<TimeRange> tr_list = new List<TimeRange>();
            tr_list.Add(tr);

            if (null == inout_NaArray)
            {
                inout_NaArray = new SubsampleRow[in_NumPixels];
                inout_NaPosition = 0;
            }

            HashSet<byte> db_types = new HashSet<byte>();
            // Maps each PaObjectType to database type codes: DetailObjects expands to six detail
            // types, the five single types add their own code, and anything else is ignored. The
            // HashSet keeps each code once, and each code gets one pass of
            // SubSampledDetailObjectLoop over the same range.
            foreach (PaObjectType paType in in_RequestedTypes)
            {
                byte dbType = dbTypeConverter.PaType2DbType(paType);
                switch (paType)
                {
                    case PaObjectType.DetailObjects:
                        db_types.Add(this.m_queryConstants.m_TaskGroupObjectType);
                        db_types.Add(this.m_queryConstants.m_TaskObjectType);
                        db_types.Add(this.m_queryConstants.m_MarkerObjectType);
                        db_types.Add(this.m_queryConstants.m_CounterObjectType);
                        db_types.Add(this.m_queryConstants.m_HardwareTaskObjectType);
                        db_types.Add(this.m_queryConstants.m_QueueTaskObjectType);
                        break;
                    case PaObjectType.TaskGroup:
                    case PaObjectType.Task:
                    case PaObjectType.Marker:
                    case PaObjectType.Counter:
                    case PaObjectType.HardwareTask:
                        db_types.Add(dbType);
                        break;
                    default: break;
                }
            }

            double startClocks = 0;
            double endClocks = 0;
            if (0 == startClocks)
            {
                startClocks = tr.Start;
            }

            // A reversed range is logged as an error and passed to DBFile.BreakError.
            if (tr.End < tr.Start)
            {
                this.m_Logger.Error("Time ranges must be monotonically increasing.");
                DBFile.BreakError();
            }

            if (tr.Start < endClocks)
            {
                this.m_Logger.Warning("Time ranges should not overlap.");
                DBFile.BreakError();
            }

            endClocks = tr.End;
            foreach (byte type in db_types)
            {
                this.SubSampledDetailObjectLoop(
                    type,
                    pid,
                    tid,
                    tr_list,
                    ref inout_NaArray,
                    ref inout_NaPosition,
                    in_StartAfter,
                        // Do we need this?  We pack marker into the Subsampled array, so we will only echo markers if requested?
                    true, // include markers whether they want or not
                    in_NumPixels);
            }
        }

        /// <summary>
        /// Subsamples one object type on one pid/tid track for each range in tr, appending rows
        /// through the GetPopulated helpers. The trace is split into m_pow2[level] equal bins, and
        /// only the bins from trackedStart up to trackedEnd are visited. Hardware tasks come from
        /// the context-switch tree per CPU, and markers and counters are probed at each bin start.
        /// Other types keep a stack of open parents so ancestors are written before their children.
        /// </summary>
        void SubSampledDetailObjectLoop(
            byte type,
            byte pid,
            byte tid,
            List<TimeRange> tr,
            ref SubsampleRow[] naArray,
            ref int naPosition,
            double startAfter,
            bool bIncludeMarkers,
            int NumPixels)
        {
            ulong startClocks = 0;
            ulong endClocks = UInt64.MaxValue;
            int trIdx = 0;

            data_PA_OBJECT rootObj;
            // The trace-info PA object supplies END_TIME and FREQUENCY for the trace length, while
            // the START_TIME of TraceInfoKey serves as the zero point.
            this.db_PA_OBJECT.Get(this.m_queryConstants.TraceInfoKey, out rootObj);

            key_DETAIL_OBJECT search_id_detail;
            key_DETAIL_OBJECT found_id_detail = default(key_DETAIL_OBJECT);
            data_DETAIL_OBJECT low_seg_detail = default(data_DETAIL_OBJECT);
            key_DB_ID_QUERY queueTaskParseId = default(key_DB_ID_QUERY);

            do
            {
                // An empty range list throws InvalidOperationException before any row is written.
                if (tr.Count > 0)
                {
                    startClocks = TimeDomainConverter.DefaultDomainToClocks(tr[trIdx].Start, this.m_queryConstants.TimeBase2(pid));
                    endClocks = TimeDomainConverter.DefaultDomainToClocks(tr[trIdx].End, this.m_queryConstants.TimeBase2(pid));

                }
                else
                {
                    throw new InvalidOperationException();
                }

                // A zero-length range writes nothing; this also keeps lengthOfTimeRange from being
                // zero in the division below.
                if (endClocks != startClocks)
                {
                    // The trace duration is measured in the default domain from the trace-info
                    // start and converted back to this pid's clocks. lengthClocks is thus the
                    // trace length in the pid's clocks, and ZeroTimeInBase is where default time 0
                    // falls in them.
                    TimeBase zeroBase = new TimeBase() { Base = this.m_queryConstants.TraceInfoKey.START_TIME, Freq = rootObj.FREQUENCY };
                    double ZeroTimeRelativeToBase = 0;
                    double traceDuration = TimeDomainConverter.ClocksToDefaultDomain(rootObj.END_TIME, zeroBase);
                    ulong ZeroTimeInBase = TimeDomainConverter.DefaultDomainToClocks(ZeroTimeRelativeToBase, this.m_queryConstants.TimeBase2(pid));

                    ulong lengthClocks = TimeDomainConverter.DefaultDomainToClocks(traceDuration, this.m_queryConstants.TimeBase2(pid)) - ZeroTimeInBase;
                    ulong lengthOfTimeRange = endClocks - startClocks;

                    double oversampleFactor = (double)lengthClocks / (double)lengthOfTimeRange;

                    // return at least one sample.
                    double fIntensity = System.Math.Log(oversampleFactor * NumPixels, 2);
                    // Worked example: a 1,000,000-clock trace viewed over 250,000 clocks on 1000
                    // pixels gives an oversample factor of 4. log2(4000) is about 11.97, so the
                    // level is 12 and each bin is lengthClocks / m_pow2[12] clocks wide. Zooming
                    // out lowers the level and widens the bins.
                    int level = (int)System.Math.Ceiling(fIntensity);
                    long unitsInLevel = this.m_queryConstants.m_pow2[level];


                    // trackedStart rounds down and trackedEnd rounds up, so partly covered bins at
                    // both ends are visited. For a range starting halfway through the trace,
                    // trackedStart is floor(0.5 * unitsInLevel).
                    ulong trackedStart = (ulong)System.Math.Floor((double)(startClocks - ZeroTimeInBase) / lengthClocks * unitsInLevel);
                    ulong trackedEnd = (ulong)System.Math.Ceiling((double)(endClocks - ZeroTimeInBase) / lengthClocks * unitsInLevel);

                    ITreeIterator<key_CONTEXT_SWITCH_OBJECT, data_CONTEXT_SWITCH_OBJECT> itranCSObject;
                    bool bMatch;
                    key_CONTEXT_SWITCH_OBJECT search_id_ctx_switch;
                    key_CONTEXT_SWITCH_OBJECT found_id_ctx_switch = default(key_CONTEXT_SWITCH_OBJECT);
                    double binWidth;
                    byte NumCPUs;

                    data_CONTEXT_SWITCH_OBJECT low_seg_ctx_switch = default(data_CONTEXT_SWITCH_OBJECT);
                    // for priority look back and skip dups algorthim
                    ulong[] previousClocksAlongCpu;
                    key_DB_ID_QUERY qid_ctxsw = default(key_DB_ID_QUERY);
                    ulong indexSamplingWindow;

                    // for context switch objects
                    ulong binHeadStartTimeInClocks;
                    ulong binIndex;
                    ulong binCount;
                    double pixelsPerBin;
                    byte[] oldPriorityAlongCpu;
                    ulong[] timeOfOldPriority;
                    byte cpu;

                    // for detail objects
                    double stackStepInInverseClocks;
                    ulong stackLastEndTime;
                    ulong L1RollBackObjectEndTime;
                    Stack<ulong> subtaskEndTimeStack;
                    Stack<KDQ> SSPileup;
                    // Hardware tasks: each bin is probed once per CPU. The probe is skipped while
                    // the object last drawn on that CPU still covers the bin start, and every CPU
                    // starts at ZeroTimeInBase.
                    if (this.m_queryConstants.m_HardwareTaskObjectType == type)
                    {
                        itranCSObject = this.db_CONTEXT_SWITCH_OBJECT.GetIterator();
                        binWidth = ((double)lengthClocks / (double)unitsInLevel);
                        NumCPUs = this.m_queryConstants.m_TraceInfoNumCPUs;
                        previousClocksAlongCpu = new ulong[NumCPUs];
                        for (int i = 0; i < previousClocksAlongCpu.Length; i++)
                        {
                            previousClocksAlongCpu[i] = ZeroTimeInBase;
                        }

                        binHeadStartTimeInClocks = UInt64.MaxValue;
                        binIndex = 0;
                        // binCount is at least 1 so pixelsPerBin stays finite. binIndex maps a bin
                        // to a pixel column; for example, 500 bins on 1000 pixels put bin k at
                        // column 2k.
                        binCount = trackedEnd - trackedStart;
                        if (0 == binCount)
                        {
                            binCount = 1;
                        }
                        pixelsPerBin = (double)NumPixels / (double)binCount;
                        oldPriorityAlongCpu = new byte[NumCPUs];
                        timeOfOldPriority = new ulong[NumCPUs];
                        for (int i = 0; i < NumCPUs; i++)
                        {
                            oldPriorityAlongCpu[i] = 0;
                            // timeOfOldPriority holds the pixel column last written for each CPU,
                            // and MaxValue means nothing has been written yet.
                            timeOfOldPriority[i] = UInt64.MaxValue; // signifies option is invalid.
                        }

                        for (indexSamplingWindow = trackedStart; indexSamplingWindow < trackedEnd; indexSamplingWindow++)
                        {
                            binHeadStartTimeInClocks = ZeroTimeInBase + (ulong)(indexSamplingWindow * binWidth);
                            binIndex = (ulong)((indexSamplingWindow - trackedStart) * pixelsPerBin);

                            for (cpu = 0; cpu < NumCPUs; cpu++)
                            {
                                ulong clocksAlongCPU = previousClocksAlongCpu[cpu];
                                if (binHeadStartTimeInClocks >= clocksAlongCPU)
                                {
                                    // search.. 
                                    search_id_ctx_switch.PID8 = pid;
                                    search_id_ctx_switch.TID8 = tid;
                                    search_id_ctx_switch.CPU_INDEX = cpu;
                                    search_id_ctx_switch.START_TIME = binHeadStartTimeInClocks;
                                    search_id_ctx_switch.OTHER_PID = 0;
                                    // Move reports an exact key hit. An invalid iterator is
                                    // stepped forward before GetCurrent reads from it.
                                    bMatch = itranCSObject.Move(search_id_ctx_switch);
                                    if (!itranCSObject.Valid)
                                    {
                                        itranCSObject.MoveNext();
                                    }
                                    itranCSObject.GetCurrent(ref found_id_ctx_switch, ref low_seg_ctx_switch, ref qid_ctxsw);
                                    if (bMatch)
                                    {
                                        // When two objects land on the same CPU in the same pixel
                                        // column, the higher STATE wins. It replaces the row just
                                        // written by stepping naPosition back one, and a lower or
                                        // equal STATE is dropped.
                                        if (timeOfOldPriority[cpu] == binIndex)
                                        {
                                            // we are loosing resolution..
                                            if (low_seg_ctx_switch.STATE > oldPriorityAlongCpu[cpu])
                                            {
                                                naPosition--;
                                                this.GetPopulatedHWCtxObjectRow(ref naArray, ref naPosition, startAfter, found_id_ctx_switch, low_seg_ctx_switch, qid_ctxsw, RelationType.NullRelation);
                                                oldPriorityAlongCpu[cpu] = low_seg_ctx_switch.STATE;
                                                previousClocksAlongCpu[found_id_ctx_switch.CPU_INDEX] = low_seg_ctx_switch.END_TIME;
                                            }
                                        }
                                        else
                                        {
                                            this.GetPopulatedHWCtxObjectRow(ref naArray, ref naPosition, startAfter, found_id_ctx_switch, low_seg_ctx_switch, qid_ctxsw, RelationType.NullRelation);
                                            previousClocksAlongCpu[found_id_ctx_switch.CPU_INDEX] = low_seg_ctx_switch.END_TIME;
                                            oldPriorityAlongCpu[cpu] = low_seg_ctx_switch.STATE;
                                            timeOfOldPriority[cpu] = binIndex;
                                        }
                                    }
                                    else
                                    {
                                        // we might need to step back a bit looking for an overlap
                                        // this is just like CopyOverlappingAndBackUp except we have a custom filter.
                                        if ((found_id_ctx_switch.PID8 == pid) && (found_id_ctx_switch.TID8 == tid) && (found_id_ctx_switch.CPU_INDEX == cpu))
                                        {
                                            // Without an exact hit, the landed object counts only
                                            // if it is on this track and CPU and ends after what
                                            // was last drawn there. That lets an object which
                                            // began before the bin but still covers it be drawn,
                                            // using the same pixel-column priority rule.
                                            if (low_seg_ctx_switch.END_TIME > previousClocksAlongCpu[cpu])
                                            {
                                                if (timeOfOldPriority[cpu] == binIndex)
                                                {
                                                    // we are loosing resolution..
                                                    if (low_seg_ctx_switch.STATE > oldPriorityAlongCpu[cpu])
                                                    {
                                                        naPosition--;
                                                        this.GetPopulatedHWCtxObjectRow(ref naArray, ref naPosition, startAfter, found_id_ctx_switch, low_seg_ctx_switch, qid_ctxsw, RelationType.NullRelation);
                                                        oldPriorityAlongCpu[cpu] = low_seg_ctx_switch.STATE;
                                                        previousClocksAlongCpu[found_id_ctx_switch.CPU_INDEX] = low_seg_ctx_switch.END_TIME;
                                                    }
                                                }
                                                else
                                                {
                                                    this.GetPopulatedHWCtxObjectRow(ref naArray, ref naPosition, startAfter, found_id_ctx_switch, low_seg_ctx_switch, qid_ctxsw, RelationType.NullRelation);
                                                    oldPriorityAlongCpu[cpu] = low_seg_ctx_switch.STATE;
                                                    timeOfOldPriority[cpu] = binIndex;
                                                    previousClocksAlongCpu[found_id_ctx_switch.CPU_INDEX] = low_seg_ctx_switch.END_TIME;
                                                }
                                            }
                                        }
                                    }
                                }
                            } // for NumCPUs
                        } // for indexSamplingWindow
                        // The context-switch iterator is closed once, after all bins and CPUs have
                        // been probed.
                        itranCSObject.Close();

                    }
                    else if ((this.m_queryConstants.m_MarkerObjectType == type) || (this.m_queryConstants.m_CounterObjectType == type))
                    {
                        // Markers and counters: one probe per bin at the bin's start time with
                        // depth 0.
                        ITreeIterator<key_DETAIL_OBJECT, data_DETAIL_OBJECT> itranDetailObject = this.db_DETAIL_OBJECT.GetIterator();
                        double binWidthTime = ((double)lengthClocks / unitsInLevel);
                        double binWidthInverse = 1.0 / binWidthTime;

                        binHeadStartTimeInClocks = ZeroTimeInBase;
                        ulong lastBinHeadStartTimeInClocks = ZeroTimeInBase;
                        // windowNormalStart is the bin being probed. lastBinHeadStartTimeInClocks
                        // keeps the previous bin start, so an object already reached from the
                        // previous bin is not written twice.
                        ulong windowNormalStart = trackedStart;

                        while (windowNormalStart < trackedEnd)
                        {
                            lastBinHeadStartTimeInClocks = binHeadStartTimeInClocks;
                            binHeadStartTimeInClocks = ZeroTimeInBase + (ulong)(windowNormalStart * binWidthTime);
                            // move detail iter along
                            search_id_detail.PID8 = pid;
                            search_id_detail.TID8 = tid;
                            search_id_detail.OBJECT_TYPE = type;
                            search_id_detail.START_TIME = binHeadStartTimeInClocks;
                            search_id_detail.SUBTASK_DEPTH = 0;
                            bMatch = itranDetailObject.Move(search_id_detail);
                            bool bValid = itranDetailObject.Valid;
                            if (bValid)
                            {
                                itranDetailObject.GetCurrent(ref found_id_detail, ref low_seg_detail, ref queueTaskParseId);
                                if (bMatch)
                                {
                                    // found an object that starts right on point
                                    this.GetPopulatedSubsampledObjectRow(ref naArray, ref naPosition, startAfter, found_id_detail, low_seg_detail, queueTaskParseId, RelationType.NullRelation);
                                    // An object starting exactly on the bin start is written, and
                                    // the loop moves to the next bin.
                                    windowNormalStart++;
                                    continue;
                                }
                                else
                                {
                                    // if it ends after our position and starts before our position, we need to roll back
                                    bValid = ((found_id_detail.PID8 == pid) && (found_id_detail.TID8 == tid) && (found_id_detail.OBJECT_TYPE == type));
                                }
                            }
                            else
                            {
                                // When Move leaves the iterator invalid, the next object is read.
                                // If it is on this track and type, the loop jumps to the first bin
                                // starting at or after it; with 100-clock bins and an object at
                                // 350, it jumps to bin 4 with the previous start set to 300.
                                // Otherwise the loop ends.
                                itranDetailObject.MoveNext();
                                itranDetailObject.GetCurrent(out found_id_detail, out low_seg_detail);
                                if ((found_id_detail.PID8 == pid) && (found_id_detail.TID8 == tid) && (found_id_detail.OBJECT_TYPE == type))
                                {
                                    windowNormalStart = (ulong)Math.Ceiling((found_id_detail.START_TIME - ZeroTimeInBase) * binWidthInverse);
                                    binHeadStartTimeInClocks = ZeroTimeInBase + (ulong)((windowNormalStart - 1) * binWidthTime);
                                }
                                else
                                {
                                    windowNormalStart = trackedEnd;
                                }
                                continue;
                            }
                            if (bValid)
                            {
                                // After the first bin, a landed object is written only if it
                                // starts after the previous bin start. In the first bin it is
                                // always written, which also picks up an object that began before
                                // the range.
                                if (windowNormalStart > trackedStart)
                                {
                                    if (found_id_detail.START_TIME > lastBinHeadStartTimeInClocks)
                                        this.GetPopulatedSubsampledObjectRow(ref naArray, ref naPosition, startAfter, found_id_detail, low_seg_detail, queueTaskParseId, RelationType.NullRelation);
                                }
                                else
                                {
                                    this.GetPopulatedSubsampledObjectRow(ref naArray, ref naPosition, startAfter, found_id_detail, low_seg_detail, queueTaskParseId, RelationType.NullRelation);
                                }

                            }
                            ++windowNormalStart;
                        }
                        itranDetailObject.Close();
                    }
                    else
                    {
                        // at the top of the loop, every time, we are pretty much guaranteed we are positioned on a valid marker whose start time is greater then 
                        // our requested sample rate.
                        ITreeIterator<key_DETAIL_OBJECT, data_DETAIL_OBJECT> itranDetailObject = this.db_DETAIL_OBJECT.GetIterator();
                        // Nested tasks: subtaskEndTimeStack holds the end times of the open
                        // ancestors, and its size is the depth searched next. Each probe looks for
                        // an object starting at the end of the previous bin.
                        double binWidthTime = ((double)lengthClocks / unitsInLevel);
                        double binWidthInverse = 1.0 / binWidthTime;
                        stackStepInInverseClocks = binWidthInverse;
                        subtaskEndTimeStack = new Stack<ulong>(); // could be static, but not perf sensitive
                        SSPileup = new Stack<KDQ>();
                        ulong binHeadEndTimeInClocks = ZeroTimeInBase + (ulong)(trackedStart * binWidthTime);
                        // The rollback limit starts at the start of the bin before trackedStart,
                        // or at the zero point when trackedStart is 0. Objects ending at or before
                        // it are kept out of the pileup.
                        L1RollBackObjectEndTime = ZeroTimeInBase + (ulong)((Math.Max(trackedStart, 1) - 1) * binWidthTime);
                        ulong binHeadBeginTimeInClocks = trackedStart;
                        while (binHeadBeginTimeInClocks < trackedEnd)
                        {
                            stackLastEndTime = binHeadEndTimeInClocks;
                            binHeadEndTimeInClocks = ZeroTimeInBase + (ulong)((binHeadBeginTimeInClocks + 1) * binWidthTime);
                            // move detail iter along
                            search_id_detail.PID8 = pid;
                            search_id_detail.TID8 = tid;
                            search_id_detail.OBJECT_TYPE = type;
                            search_id_detail.START_TIME = stackLastEndTime;
                            // The search depth equals the number of open ancestors, so a child
                            // directly below the innermost open task can match exactly.
                            search_id_detail.SUBTASK_DEPTH = (byte)subtaskEndTimeStack.Count;
                            bMatch = itranDetailObject.Move(search_id_detail);
                            bool bValid = itranDetailObject.Valid;
                            if (bValid)
                            {
                                itranDetailObject.GetCurrent(ref found_id_detail, ref low_seg_detail, ref queueTaskParseId);
                                if (bMatch)
                                {
                                    // found an object that starts right on point
                                    subtaskEndTimeStack.Push(low_seg_detail.END_TIME);
                                    // An exact hit becomes the new innermost open task: its end
                                    // time is pushed and its row written before moving to the next
                                    // bin.
                                    this.GetPopulatedSubsampledObjectRow(ref naArray, ref naPosition, startAfter, found_id_detail, low_seg_detail, queueTaskParseId, RelationType.NullRelation);
                                    binHeadBeginTimeInClocks++;
                                    continue;
                                }
                                else
                                {
                                    // if it ends after our position and starts before our position, we need to roll back
                                    bValid = ((found_id_detail.PID8 == pid) && (found_id_detail.TID8 == tid) && (found_id_detail.OBJECT_TYPE == type));
                                }
                            }
                            else
                            {
                                itranDetailObject.MoveNext();
                                itranDetailObject.GetCurrent(out found_id_detail, out low_seg_detail);
                                if ((found_id_detail.PID8 == pid) && (found_id_detail.TID8 == tid) && (found_id_detail.OBJECT_TYPE == type))
                                {
                                    // With no position, the next object on this track sets the bin
                                    // to the ceiling of its offset in bins. A result before
                                    // trackedStart ends the loop; otherwise binHeadEndTimeInClocks
                                    // becomes that bin's start, which the next pass uses as its
                                    // search time.
                                    binHeadBeginTimeInClocks = (ulong)Math.Ceiling((found_id_detail.START_TIME - ZeroTimeInBase) * stackStepInInverseClocks);
                                    if (binHeadBeginTimeInClocks < trackedStart)
                                    {
                                        binHeadBeginTimeInClocks = trackedEnd; // jump out of loop
                                        continue;
                                    }
                                    else
                                    {
                                        binHeadEndTimeInClocks = ZeroTimeInBase + (ulong)(binHeadBeginTimeInClocks * binWidthTime);
                                    }
                                }
                                else
                                {
                                    binHeadBeginTimeInClocks = trackedEnd;
                                }
                                continue;
                            }

                            // Open ancestors that ended before the found object starts are popped.
                            // The last popped end becomes the rollback limit.
                            while (subtaskEndTimeStack.Count > 0)
                            {
                                if (subtaskEndTimeStack.Peek() < found_id_detail.START_TIME)
                                {
                                    // pop
                                    L1RollBackObjectEndTime = subtaskEndTimeStack.Peek();
                                    subtaskEndTimeStack.Pop();
                                }
                                else
                                {
                                    break;
                                }
                            }
                            if (bValid)
                            {
                                // is there an L1 overlapping with my current positions end?
                                // desired depth is the number of items (located at depth indices).
                                int desiredDepth = found_id_detail.SUBTASK_DEPTH;
                                byte currentDepth = (byte)subtaskEndTimeStack.Count;
                                while (desiredDepth >= currentDepth)
                                {
                                    if (low_seg_detail.END_TIME > L1RollBackObjectEndTime)
                                    {
                                        KDQ kd = new KDQ();
                                        kd.k = found_id_detail;
                                        kd.d = low_seg_detail;
                                        kd.q = queueTaskParseId;
                                        SSPileup.Push(kd);
                                    }

                                    desiredDepth--;
                                    if (desiredDepth >= currentDepth)
                                    {
                                        while (true)
                                        {
                                            itranDetailObject.MovePrevGet(ref found_id_detail, ref low_seg_detail, ref queueTaskParseId);
                                            if ((found_id_detail.PID8 != pid) || (found_id_detail.TID8 != tid) || (found_id_detail.OBJECT_TYPE != type) || (found_id_detail.SUBTASK_DEPTH <= desiredDepth))
                                            {
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            // SSPileup pops the shallowest entry first, so parents precede their
                            // children in the output. Each written object's end time becomes an
                            // open ancestor for later bins.
                            while (SSPileup.Count > 0)
                            {
                                KDQ kd = SSPileup.Pop();

                                subtaskEndTimeStack.Push(kd.d.END_TIME);
                                this.GetPopulatedSubsampledObjectRow(ref naArray, ref naPosition, startAfter, kd.k, kd.d, kd.q, RelationType.NullRelation);
                            }
                            binHeadBeginTimeInClocks++;
                        }
                        itranDetailObject.Close();
                    }
                }

                // The do/while visits each range in tr in order; SubsampleQuery passes exactly
                // one.
                ++trIdx;
            } while (trIdx < tr.Count);
        }

        /// <summary>
        /// A pending detail object held in the pileup: key k, data d and query id q, kept together
        /// so its row can be written after its ancestors.
        /// </summary>
        struct KDQ
        {
            public key_DETAIL_OBJECT k;
            public data_DETAIL_OBJECT d;
            public key_DB_ID_QUERY q;
        };

        /// <summary>
        /// Collects task-group rows that overlap the range from every process. A null array gets
        /// 1000 slots, and the position always restarts at 0, so a supplied array is written from
        /// its start. Processes are visited as pids 1 through db_PID.Count.
        /// </summary>
        public override void GetTaskGroups(
            ref SubsampleRow[] inout_NaArray,
            ref int inout_NaPosition,
            double in_TimeStart,
            double in_TimeEnd)
        {
            if (null == inout_NaArray)
            {
                inout_NaArray = new SubsampleRow[1000];
            }
            inout_NaPosition = 0;

            if (in_TimeEnd < in_TimeStart)
            {
                this.m_Logger.Error("Time ranges must be monotonically increasing.");
                DBFile.BreakError();
            }

            for (byte pid = 1; pid <= db_PID.Count; pid++)
            {
                this.TaskGroupDetailObjectTypeLoop(
                    ref inout_NaArray,
                    ref inout_NaPosition,
                    this.m_queryConstants.m_TaskGroupObjectType,
                    pid,
                    in_TimeStart,
                    in_TimeEnd);
            }
        }

        /// <summary>
        /// Same flow as the task-group overload, but over frame objects, which live on the 0xfe
        /// pseudo track of each process.
        /// </summary>
        public override void GetFrames(
            ref SubsampleRow[] inout_NaArray,
            ref int inout_NaPosition,
            double in_TimeStart,
            double in_TimeEnd)
        {
            if (null == inout_NaArray)
            {
                inout_NaArray = new SubsampleRow[1000];
            }

            inout_NaPosition = 0;
            if (in_TimeEnd < in_TimeStart)
            {
                this.m_Logger.Error("Time ranges must be monotonically increasing.");
                DBFile.BreakError();
            }

            for (byte pid = 1; pid <= db_PID.Count; pid++)
            {
                this.TaskGroupDetailObjectTypeLoop(
                    ref inout_NaArray,
                    ref inout_NaPosition,
                    this.m_queryConstants.m_FrameObjectType,
                    pid,
                    in_TimeStart,
                    in_TimeEnd);
            }
        }

        /// <summary>
        /// Same flow again, over event objects on the 0xfd pseudo track of each process.
        /// </summary>
        public override void GetEvents(
            ref SubsampleRow[] inout_NaArray,
            ref int inout_NaPosition,
            double in_TimeStart,
            double in_TimeEnd)
        {
            if (null == inout_NaArray)
            {
                inout_NaArray = new SubsampleRow[1000];
            }
            inout_NaPosition = 0;

            if (in_TimeEnd < in_TimeStart)
            {
                this.m_Logger.Error("Time ranges must be monotonically increasing.");
                DBFile.BreakError();
            }

            for (byte pid = 1; pid <= db_PID.Count; pid++)
            {
                this.TaskGroupDetailObjectTypeLoop(
                    ref inout_NaArray,
                    ref inout_NaPosition,
                    this.m_queryConstants.m_EventObjectType,
                    pid,
                    in_TimeStart,
                    in_TimeEnd);
            }
        }

        /// <summary>
        /// Appends rows for the task-group, frame or event objects of one pid whose [start, end]
        /// overlaps the range; any other type code writes nothing. The range is converted into the
        /// pid's clocks through TimeBase2 before the comparisons.
        /// </summary>
        private void TaskGroupDetailObjectTypeLoop(
            ref SubsampleRow[] naArray,
            ref int naPosition,
            byte type,
            byte pid,
            double TimeStart,
            double TimeEnd)
        {
            ulong startClocks = TimeDomainConverter.DefaultDomainToClocks(TimeStart, this.m_queryConstants.TimeBase2(pid));
            ulong endClocks = TimeDomainConverter.DefaultDomainToClocks(TimeEnd, this.m_queryConstants.TimeBase2(pid));
            if ((type == this.m_queryConstants.m_TaskGroupObjectType)
                || (type == this.m_queryConstants.m_FrameObjectType)
                || (type == this.m_queryConstants.m_EventObjectType))
            {
                key_DETAIL_OBJECT objKey;
                data_DETAIL_OBJECT objData = default(data_DETAIL_OBJECT);
                // Each of the three types has its own pseudo track: 0xff for task groups, 0xfe for
                // frames and 0xfd for events.
                byte taskorFrame = 0xff;
                if (type == this.m_queryConstants.m_FrameObjectType)
                {
                    taskorFrame = 0xfe;
                }
                else if (type == this.m_queryConstants.m_EventObjectType)
                {
                    taskorFrame = 0xfd;
                }

                objKey.PID8 = pid;
                objKey.TID8 = taskorFrame;
                objKey.OBJECT_TYPE = type;
                objKey.START_TIME = 0;
                objKey.SUBTASK_DEPTH = 0;
                bool bPartialMatch;
                ITreeIterator<key_DETAIL_OBJECT, data_DETAIL_OBJECT> itran_DETAIL_OBJECT = this.db_DETAIL_OBJECT.GetIterator(objKey, out bPartialMatch);
                // The search key uses start 0 and depth 0. If the position is invalid, the
                // iterator steps forward. If there is no match, it steps forward, walks back while
                // pid and type still match, and steps forward once more, which lands it just after
                // the walk left that pid/type run.
                if (!itran_DETAIL_OBJECT.Valid)
                {
                    itran_DETAIL_OBJECT.MoveNext();
                }
                else if (!bPartialMatch)
                {
                    itran_DETAIL_OBJECT.MoveNext();
                    while(itran_DETAIL_OBJECT.MovePrevGet(ref objKey, ref objData))
                    {
                        if((objKey.OBJECT_TYPE != type) || (objKey.PID8 != pid))
                        {
                            break;
                        }
                    }
                    itran_DETAIL_OBJECT.MoveNext();
                }

                int scanned = 0;
                key_DB_ID_QUERY qid = default(key_DB_ID_QUERY);
                while (itran_DETAIL_OBJECT.GetCurrentMoveNext(ref objKey, ref objData, ref qid))
                {
                    if ((objKey.OBJECT_TYPE != type) || (objKey.PID8 != pid) || (objKey.TID8 != taskorFrame))
                    {
                        break;
                    }

                    // Overlap test: an object is kept when it ends at or after startClocks and
                    // starts at or before endClocks. With a range of 100 to 200, an object from 50
                    // to 120 is kept and one from 20 to 90 is skipped.
                    if ((objData.END_TIME >= startClocks)
                        && (objKey.START_TIME <= endClocks))
                    {
                        this.GetPopulatedSubsampledObjectRow(ref naArray, ref naPosition, 0, objKey, objData, qid, RelationType.NullRelation);
                    }
                    else if (objKey.START_TIME > endClocks)
                    {
                        // Objects starting after the range are counted, and the scan stops at the
                        // 51st such object, or earlier at the first key outside this pid, pseudo
                        // track and type.
                        ++scanned;
                        if (scanned > 50)
                        {
                            break;
                        }
                    }
                }

                itran_DETAIL_OBJECT.Close();
            }
        }

        /// <summary>
        /// Returns the queue tasks of one track together with their state transitions. Null arrays
        /// get 1000 slots each, and naPosition restarts at 0 while naStatePosition keeps the
        /// caller's value. Each task row's StartIndex and EndIndex point into
        /// naStateTransitionsArray.
        /// </summary>
        public override void GetQueueTasks(
            ref SubsampleRow[] naQueueTasksArray,
            ref QueueTaskState[] naStateTransitionsArray,
            ref int naPosition,
            ref int naStatePosition,
            uint trackId,
            double timeStart,
            double timeEnd)
        {
            byte pid;
            byte tid;
            dbUtils.GetPidTidofTrackId(trackId, out pid, out tid);

            if (null == naQueueTasksArray)
            {
                naQueueTasksArray = new SubsampleRow[1000];
            }
            if (null == naStateTransitionsArray)
            {
                naStateTransitionsArray = new QueueTaskState[1000];
            }

            if (timeEnd < timeStart)
            {
                this.m_Logger.Error("Time ranges must be monotonically increasing");
                syvoZa.DBFile.BreakError();
            }

            naPosition = 0;
            this.QueueTaskDetailObjectTypeLoop(ref naQueueTasksArray, ref naStateTransitionsArray, ref naPosition, ref naStatePosition, pid, tid, timeStart, timeEnd);
        }

        /// <summary>
        /// Scans the queue-task objects of one pid/tid in key order from start time 0. It writes
        /// each object that overlaps the range and stops at the first object that starts after it.
        /// </summary>
        private void QueueTaskDetailObjectTypeLoop(ref SubsampleRow[] naQueueTasksArray, ref QueueTaskState[] naStateTransitionsArray, ref int naPositionTasksArray, ref int naPositionStateChangeArray, byte pid, byte tid, double TimeStart, double TimeEnd)
        {
            ulong startClocks = TimeDomainConverter.DefaultDomainToClocks(TimeStart, this.m_queryConstants.TimeBase2(pid));
            ulong endClocks = TimeDomainConverter.DefaultDomainToClocks(TimeEnd, this.m_queryConstants.TimeBase2(pid));


            key_DETAIL_OBJECT objKey;
            objKey.PID8 = pid;
            objKey.TID8 = tid;
            objKey.OBJECT_TYPE = this.m_queryConstants.m_QueueTaskObjectType;
            objKey.START_TIME = 0;
            objKey.SUBTASK_DEPTH = 0;
            bool bPartialMatch;
            ITreeIterator<key_DETAIL_OBJECT, data_DETAIL_OBJECT> itran_QueueTask = this.db_DETAIL_OBJECT.GetIterator(objKey, out bPartialMatch);
            // An invalid position, or a position without a match, is stepped forward once before
            // reading.
            if (!itran_QueueTask.Valid)
            {
                itran_QueueTask.MoveNext();
            }
            else
            {
                if (!bPartialMatch)
                {
                    itran_QueueTask.MoveNext();
                }
            }

            data_DETAIL_OBJECT objData = default(data_DETAIL_OBJECT);
            key_DB_ID_QUERY qid = default(key_DB_ID_QUERY);

            while (itran_QueueTask.GetCurrentMoveNext(ref objKey, ref objData, ref qid))
            {
                if ((objKey.PID8 != pid)
                    || (objKey.TID8 != tid)
                    || (objKey.OBJECT_TYPE != m_queryConstants.m_QueueTaskObjectType))
                {
                    break;
                }

                if ((objData.END_TIME >= startClocks)
                    && (objKey.START_TIME <= endClocks))
                {
                    this.GetPopulatedQueueTaskObjectRow(
                       ref naQueueTasksArray,
                       ref naStateTransitionsArray,
                       ref naPositionTasksArray,
                       ref naPositionStateChangeArray,
                       0,
                       objKey,
                       objData,
                       qid,
                       RelationType.NullRelation);
                }
                else if (objKey.START_TIME > endClocks)
                {
                    break;
                }
            }
            itran_QueueTask.Close();
        }

        /// <summary>
        /// Writes one SubsampleRow for a detail object at naPosition and advances the position.
        /// Objects whose converted start is not after startAfter are skipped unless that start is
        /// exactly 0. StartIndex and EndIndex of -1 mark a row with no state transitions.
        /// </summary>
        void GetPopulatedSubsampledObjectRow(
            ref SubsampleRow[] naArray,
            ref int naPosition,
            double startAfter,
            key_DETAIL_OBJECT key,
            data_DETAIL_OBJECT data,
            key_DB_ID_QUERY qid,
            RelationType relType
            )
        {
            double startLocal = TimeDomainConverter.ClocksToDefaultDomain(key.START_TIME, this.m_queryConstants.TimeBase2(key.PID8));
            if ((startLocal > startAfter) || (0 == startLocal))
            {
                if (naPosition >= naArray.Length)
                {
                    // Grows to twice the length plus one, so even an empty array grows: 0 becomes
                    // 1 and 1000 becomes 2001. The new array reaches the caller through ref.
                    Array.Resize<SubsampleRow>(ref naArray, 2 * naArray.Length + 1);
                }
                var paType = dbTypeConverter.DbType2PaType(key.OBJECT_TYPE);
                naArray[naPosition].Type = paType;

                naArray[naPosition].Id = new privateDbId(this, IdType.QueryID_Detail, qid);

                naArray[naPosition].Name = this.FindStringHandle(data.NAME).ToString();
                naArray[naPosition].StartTime = startLocal;
                double etime = TimeDomainConverter.ClocksToDefaultDomain(data.END_TIME, this.m_queryConstants.TimeBase2(key.PID8));
                naArray[naPosition].EndTime = etime;
                naArray[naPosition].Duration = TimeDomainConverter.DurationInClocksToDefaultDomain(data.DURATION, this.m_queryConstants.TimeBase2(key.PID8));
                naArray[naPosition].Depth = key.SUBTASK_DEPTH;

                // Rows on the CPU or GPU frame track take a palette color from the handle value;
                // all other rows use the cached or mapped color of the name.
                GetColor(key.PID8, key.TID8, data.NAME, out naArray[naPosition].Color, out naArray[naPosition].TextColor);

                naArray[naPosition].StartIndex = -1;
                naArray[naPosition].EndIndex = -1;

                naPosition++;
            }
        }

        /// <summary>
        /// Writes one row for a context-switch object. Depth is the CPU index and Color holds the
        /// STATE value. Only STATE 1 gets a name, taken from the process that OTHER_PID names in
        /// db_PID_PROCESS_NAMES.
        /// </summary>
        void GetPopulatedHWCtxObjectRow(
            ref SubsampleRow[] naArray,
            ref int naPosition,
            double startAfter,
            key_CONTEXT_SWITCH_OBJECT key,
            data_CONTEXT_SWITCH_OBJECT data,
            key_DB_ID_QUERY qid,
            RelationType relType)
        {
            double startLocal = TimeDomainConverter.ClocksToDefaultDomain(key.START_TIME, this.m_queryConstants.TimeBase2(key.PID8));
            if ((startLocal > startAfter) || (0 == startLocal))
            {
                if (naPosition >= naArray.Length)
                {
                    Array.Resize<SubsampleRow>(ref naArray, 2 * naArray.Length + 1);
                }

                naArray[naPosition].Type = PaObjectType.HardwareTask;
                naArray[naPosition].Id = new privateDbId(this, IdType.QueryID_HW_CTX, qid);
                if (1 == data.STATE)
                {
                    naArray[naPosition].Name = this.GetOtherProcessNameByPid(key.OTHER_PID);
                }
                else
                {
                    naArray[naPosition].Name = "";
                }
                naArray[naPosition].StartTime = startLocal;
                naArray[naPosition].EndTime = TimeDomainConverter.ClocksToDefaultDomain(data.END_TIME, this.m_queryConstants.TimeBase2(key.PID8));

                naArray[naPosition].Depth = key.CPU_INDEX;
                naArray[naPosition].Color = data.STATE;
                naArray[naPosition].TextColor = 0xff000000;

                naPosition++;
            }
        }

        /// <summary>
        /// Returns the name recorded for a pid, or Unknown when the pid has no entry.
        /// </summary>
        public string GetOtherProcessNameByPid(byte pid)
        {
            string nameToReturn = "Unknown";
            key_STRING_HANDLE nameOfProcessInDatabase;
            if (this.db_PID_PROCESS_NAMES.Get(pid, out nameOfProcessInDatabase))
            {
                IStringHandle sh = this.FindStringHandle(nameOfProcessInDatabase);
                nameToReturn = sh.ToString();
            }

            return nameToReturn;
        }

        /// <summary>
        /// Writes one queue-task row plus its state entries, keeping rows that start exactly at
        /// startAfter. The first state is the one in force at the task start, read from the
        /// default-transition table. The task's own transitions inside [start, end] follow, and
        /// StartIndex and EndIndex give the inclusive range written, or -1 for both when none was
        /// written.
        /// </summary>
        void GetPopulatedQueueTaskObjectRow(
            ref SubsampleRow[] naArray,
            ref QueueTaskState[] naStateTransitionsArray,
            ref int naPosition,
            ref int naStatePosition,
            double startAfter,
            key_DETAIL_OBJECT key,
            data_DETAIL_OBJECT data,
            key_DB_ID_QUERY qid,
            RelationType relType)
        {
            double startLocal = TimeDomainConverter.ClocksToDefaultDomain(key.START_TIME, this.m_queryConstants.TimeBase2(key.PID8));
            if (startLocal >= startAfter)
            {
                if (naPosition >= naArray.Length)
                {
                    Array.Resize<SubsampleRow>(ref naArray, 2 * naArray.Length + 1);
                }
                naArray[naPosition].Type = dbTypeConverter.DbType2PaType(key.OBJECT_TYPE);

                naArray[naPosition].Id = new privateDbId(this, IdType.QueryID_Detail, qid);

                naArray[naPosition].Name = this.FindStringHandle(data.NAME).ToString();
                naArray[naPosition].StartTime = startLocal;
                double endTime = TimeDomainConverter.ClocksToDefaultDomain(data.END_TIME, this.m_queryConstants.TimeBase2(key.PID8));

                naArray[naPosition].EndTime = endTime;
                naArray[naPosition].Depth = key.SUBTASK_DEPTH;

                GetColor(key.PID8, key.TID8, data.NAME, out naArray[naPosition].Color, out naArray[naPosition].TextColor);

                int stateStartIndex = naStatePosition;
                key_QUEUE_TASK_DEFAULT_STATE_TRANSITION default_state_transitions;
                default_state_transitions.TRANSITION_TIME = key.START_TIME;

                data_QUEUE_TASK_STATE_TRANSITION state_transition_data = new data_QUEUE_TASK_STATE_TRANSITION();
                ITreeIterator<key_QUEUE_TASK_DEFAULT_STATE_TRANSITION, data_QUEUE_TASK_STATE_TRANSITION> itran = db_QUEUE_TASK_DEFAULT_STATE_TRANSITION.GetIterator();
                // Positions at the default transition keyed by the task's START_TIME. If that
                // leaves the iterator invalid, it steps forward, and the entry it lands on
                // supplies the initial state.
                itran.Move(default_state_transitions);
                if (!itran.Valid)
                {
                    itran.MoveNext();
                }

                if (itran.Valid && (default_state_transitions.TRANSITION_TIME <= key.START_TIME))
                {
                    if (naStatePosition >= naStateTransitionsArray.Length)
                    {
                        // State storage grows to twice the larger of the two arrays plus one; with
                        // 1000 task slots and 1000 state slots, the state array becomes 2001
                        // slots.
                        Array.Resize<QueueTaskState>(
                            ref naStateTransitionsArray, 2 * Math.Max(naArray.Length, naStateTransitionsArray.Length) + 1);
                    }

                    itran.GetCurrent(out default_state_transitions, out state_transition_data);
                    // State indexes resolve to names through db_QUEUE_TASK_STATE_NAMES, and an
                    // index without a name stays Unknown.
                    string task_state_name = "Unknown";

                    key_QUEUE_TASK_STATE_NAMES task_name_key;
                    task_name_key.STATE_INDEX = state_transition_data.STATE_INDEX;

                    data_QUEUE_TASK_STATE_NAMES task_name_data;
                    if (this.db_QUEUE_TASK_STATE_NAMES.Get(task_name_key, out task_name_data))
                    {
                        task_state_name = this.FindStringHandle(task_name_data.STATE_NAME).ToString();
                    }

                    double stateStartLocal = TimeDomainConverter.ClocksToDefaultDomain(default_state_transitions.TRANSITION_TIME, this.m_queryConstants.TimeBase2(key.PID8));
                    // The initial state is kept when it starts at or before the task end. The
                    // task's own transitions below must start strictly before it.
                    if (stateStartLocal <= endTime)
                    {
                        naStateTransitionsArray[naStatePosition].name = task_state_name;
                        naStateTransitionsArray[naStatePosition].stateStartTime = stateStartLocal;
                        naStateTransitionsArray[naStatePosition].state_code = task_name_key.STATE_INDEX;

                        naStatePosition++;
                    }
                }
                itran.Close();

                key_QUEUE_TASK_STATE_TRANSITION state_transition_key;
                state_transition_key.PARSE_ID = data.PARSE_ID;
                // Transition time 0 is the lowest time for this PARSE_ID, so iteration begins at
                // the task's earliest transition.
                state_transition_key.TRANSITION_TIME = 0;

                bool match = false;
                ITreeIterator<key_QUEUE_TASK_STATE_TRANSITION, data_QUEUE_TASK_STATE_TRANSITION> state_transitions =
                    db_QUEUE_TASK_STATE_TRANSITION.GetIterator(state_transition_key, out match);
                state_transitions.GetNextMoveNext(ref state_transition_key, ref state_transition_data);

                while (state_transition_key.PARSE_ID == data.PARSE_ID)
                {
                    // The first transition outside the task's start-to-end window ends the walk,
                    // even if later entries of the same PARSE_ID exist.
                    if (state_transition_key.TRANSITION_TIME < key.START_TIME ||
                        state_transition_key.TRANSITION_TIME > data.END_TIME)
                    {
                        break;
                    }

                    if (naStatePosition >= naStateTransitionsArray.Length)
                    {
                        Array.Resize<QueueTaskState>(
                            ref naStateTransitionsArray, 2 * Math.Max(naArray.Length, naStateTransitionsArray.Length) + 1);
                    }

                    string task_state_name = "Unknown";

                    key_QUEUE_TASK_STATE_NAMES task_name_key;
                    task_name_key.STATE_INDEX = state_transition_data.STATE_INDEX;

                    data_QUEUE_TASK_STATE_NAMES task_name_data;
                    if (this.db_QUEUE_TASK_STATE_NAMES.Get(task_name_key, out task_name_data))
                    {
                        task_state_name = this.FindStringHandle(task_name_data.STATE_NAME).ToString();
                    }

                    double stateStartLocal = TimeDomainConverter.ClocksToDefaultDomain(state_transition_key.TRANSITION_TIME, this.m_queryConstants.TimeBase2(key.PID8));
                    if (stateStartLocal < endTime)
                    {
                        naStateTransitionsArray[naStatePosition].name = task_state_name;
                        naStateTransitionsArray[naStatePosition].stateStartTime = stateStartLocal;
                        naStateTransitionsArray[naStatePosition].state_code = task_name_key.STATE_INDEX;
                        naStatePosition++;
                    }

                    state_transitions.GetNextMoveNext(ref state_transition_key, ref state_transition_data);
                }
                state_transitions.Close();

                int stateEndIndex;
                // When no state entry was written for this task, both indices become -1.
                if (stateStartIndex == naStatePosition)
                {
                    stateStartIndex = -1;
                    stateEndIndex = -1;
                }
                else
                {
                    stateEndIndex = naStatePosition - 1;
                }
                naArray[naPosition].StartIndex = stateStartIndex;
                naArray[naPosition].EndIndex = stateEndIndex;

                naPosition++;
            }
        }

        /// <summary>
        /// Resolves the colors of a name handle under the cache lock, in order: the cache, then
        /// db_TRACE_COLOR_MAP, then a palette slot picked by syvoZaHash of the text modulo 17. A
        /// hash of 40 gives slot 6, DarkGoldenrod. Anything resolved here gets opaque black text
        /// and is cached.
        /// </summary>
        public void GetColor(
            key_STRING_HANDLE sh,
            out uint fill,
            out uint text)
        {
            key_TRACE_COLOR_MAP track_sh_color;
            track_sh_color.COLOR_SH = sh;

            ObjectColorInfo colColor;
            data_TRACE_COLOR_MAP tcMap;
            lock (this.m_colorCache)
            {
                if (!this.m_colorCache.TryGetValue(sh, out colColor))
                {
                    // A missing map entry falls back to the palette; the fallback color is cached
                    // but not written to db_TRACE_COLOR_MAP.
                    if (!db_TRACE_COLOR_MAP.Get(track_sh_color, out tcMap))
                    {
                        IStringHandle str = this.FindStringHandle(sh);
                        uint HashIV = syvoZa.DBStringBlock.syvoZaHash(str.ToString());
                        uint iv = HashIV % (uint)(kInitPalette.Length);
                        tcMap.COLOR = kInitPalette[iv];
                    }

                    colColor.FillColor = tcMap.COLOR;
                    colColor.TextColor = 0xff000000;
                    this.m_colorCache.Add(sh, colColor);
                }
            }

            fill = colColor.FillColor;
            text = colColor.TextColor;
        }

        /// <summary>
        /// Returns one id per pid/tid entry, in list order, each packing PID8 and TID8 through
        /// dbUtils.TrackId.
        /// </summary>
        public override List<uint> GetTrackIds()
        {
            List<uint> ids = new List<uint>();
            for (uint pidt8_index = 0; pidt8_index < db_PID_TID.Count; pidt8_index++)
            {
                data_PID_TID pidtid;
                db_PID_TID.Get(pidt8_index, out pidtid);
                byte pid = pidtid.TRACKGROUP_ID8;
                byte tid = pidtid.TRACK_ID8;
                uint tidi = dbUtils.TrackId(pid, tid);
                ids.Add(tidi);
            }

            return ids;
        }

        /// <summary>
        /// Returns the maximum depth stored on the track's PA object, found by scanning forward
        /// from its key. Returns -1 if the scan reaches the end without a match.
        /// </summary>
        public override int GetTrackDepth(uint in_TrackId)
        {
            key_PA_OBJECT objKey = new key_PA_OBJECT();
            data_PA_OBJECT objData = default(data_PA_OBJECT);

            byte pid;
            byte tid;
            byte dbType = dbTypeConverter.PaType2DbType(PaObjectType.Track);
            dbUtils.GetPidTidofTrackId(in_TrackId, out pid, out tid);

            // FIND THE TRACK OBJECT
            objKey.OBJECT_TYPE = dbType;
            objKey.PID8 = pid;
            objKey.TID8 = tid;

            bool bPartialMatch;
            ITreeIterator<key_PA_OBJECT, data_PA_OBJECT> itran = db_PA_OBJECT.GetIterator(objKey, out bPartialMatch);
            if (!bPartialMatch)
            {
                itran.MoveNext();
            }

            bPartialMatch = false;
            while (itran.GetCurrentMoveNext(ref objKey, ref objData))
            {
                if ((objKey.PID8 == pid)
                    && (objKey.TID8 == tid)
                    && (objKey.OBJECT_TYPE == dbType))
                {
                    return (int)objData.VERSION_OR_MAXDEPTH;
                }
            }

            return -1;
        }

        /// <summary>
        /// Returns the time base for a PID8. On the first call it builds the whole map under the
        /// map's lock: each TimeDomain PA object gives START_TIME as Base and FREQUENCY as Freq,
        /// the first per PID8 wins, and a zero frequency throws InvalidOperationException. Key 255
        /// is then aliased to the process whose PROCESS_HANDLE equals MASTER_PID. An unknown pid
        /// yields default(TimeBase).
        /// </summary>
        public override TimeBase GetTimeBaseByPid(byte in_Pid)
        {
            lock (m_pidTimeBases)
            {
                // An empty map means it has not been built yet, so a database without time-domain
                // objects is rescanned on every call.
                if (this.m_pidTimeBases.Count == 0)
                {
                    byte dbType = dbTypeConverter.PaType2DbType(PaObjectType.TimeDomain);
                    var itr = this.db_PA_OBJECT.GetIterator();
                    key_PA_OBJECT readKey = default(key_PA_OBJECT);
                    data_PA_OBJECT readData = default(data_PA_OBJECT);
                    while (itr.GetCurrentMoveNext(ref readKey, ref readData))
                    {
                        if (readKey.OBJECT_TYPE == dbType)
                        {
                            if (0 == readData.FREQUENCY)
                            {
                                throw new InvalidOperationException("Found invalid frequency for time domain object");
                            }
                            if (!m_pidTimeBases.ContainsKey(readKey.PID8))
                            {
                                TimeBase tb = new TimeBase();
                                tb.Base = readKey.START_TIME;
                                tb.Freq = readData.FREQUENCY;
                                this.m_pidTimeBases[readKey.PID8] = tb;
                            }
                        }
                    }
                    itr.Close();
                    ulong master_pid;
                    this.db_DB_INFO.Get((uint)ENUM_DB_INFO.MASTER_PID, out master_pid);
                    for (uint pidIdx = 0; pidIdx < this.db_PID.Count; ++pidIdx)
                    {
                        data_PID_TRACKGROUP pidData;
                        this.db_PID.Get(pidIdx, out pidData);
                        if (pidData.PROCESS_HANDLE == master_pid)
                        {
                            // db_PID index i stands for pid i+1. If the third entry holds the
                            // master handle, pid 3's time base is copied to key 255.
                            this.m_pidTimeBases[255] = this.m_pidTimeBases[(byte)(pidIdx + 1)];
                        }
                    }
                }

                TimeBase timeBase = new TimeBase();
                this.m_pidTimeBases.TryGetValue(in_Pid, out timeBase);
                return timeBase;
            }
        }

        #endregion

        /// <summary>
        /// Formats s only when values are supplied, so a plain string containing braces is stored
        /// unchanged. Example: s of Task {0} with the value 7 stores Task 7.
        /// </summary>
        public IStringHandle GetStringHandle(SHTypes type, string s, params object[] values)
        {
            string temp = (values == null || values.Length == 0) ? s : String.Format(s, values);

            return new StringHandleImpl(this, temp, (byte)type);
        }

        public IStringHandle GetStringHandleFrame(DBConstants.ProcessType threadType, ulong frameNum)
        {
            switch (threadType)
            {
                case DBConstants.ProcessType.CPUProcess: String.Format("CPU Frame {0}", frameNum); break;
                case DBConstants.ProcessType.GPUProcess: String.Format("GPU Frame {0}", frameNum); break;
                case DBConstants.ProcessType.Frame: String.Format("Frame {0}", frameNum); break;
            }

            return new StringHandleImpl(this, threadType, frameNum);
        }

        /// <summary>
        /// Handles on the CPU or GPU frame track are rebuilt from the frame number kept in SH_U64.
        /// Elsewhere the default handle yields null, and any other handle wraps the stored string.
        /// </summary>
        public IStringHandle FindStringHandleFrame(byte pid8, byte tid8, key_STRING_HANDLE sh)
        {
            if ((this.CPU_Pid8 == pid8) && (this.CPU_Tid8 == tid8))
            {
                return new StringHandleImpl(this, DBConstants.ProcessType.CPUProcess, sh.SH_U64);
            }
            else if ((this.GPU_Pid8 == pid8) && (this.GPU_Tid8 == tid8))
            {
                return new StringHandleImpl(this, DBConstants.ProcessType.GPUProcess, sh.SH_U64);
            }
            else if (default(key_STRING_HANDLE) == sh)
            {
                return null;
            }

            return new StringHandleImpl(this, sh);
        }


        /// <summary>
        /// Hands out the edit interface only when m_state is 0, setting it to -1 until EditClose.
        /// Any other state returns null, so at most one editor exists at a time.
        /// </summary>
        public IDBEdit Edit()
        {

            // single edit, multi query
            lock (this.db_lock)
            {
                if (this.m_state == 0)
                {
                    this.m_state = -1;

                    return new privateDBEdit(this);
                }
            }

            return null;
        }

        #region query isolation interfaces

        /// <summary>
        /// Pid and tid of the CPU and GPU frame tracks; names and colors of objects on these tracks
        /// are derived from the frame number.
        /// </summary>
        public Byte GPU_Pid8 { get; set; }
        public Byte CPU_Pid8 { get; set; }
        public Byte GPU_Tid8 { get; set; }
        public Byte CPU_Tid8 { get; set; }

        /// <summary>
        /// Rebuilds an Id from its string form.
        /// </summary>
        public PaCore.PaObjectModel.Id FindID(string s)
        {
            return new privateDbId(this, s);
        }

        /// <summary>
        /// Seeds the color cache from a name-to-colors table. A zero fill is replaced by the map or
        /// palette color from GetColor, and a zero text color by opaque black. Each entry
        /// overwrites any cached value for the name's handle.
        /// </summary>
        public void InitializeNameColors(Dictionary<string, ObjectColorInfo> nameColors)
        {
            foreach (KeyValuePair<string, ObjectColorInfo> kvp in nameColors)
            {
                IStringHandle sh = new StringHandleImpl(this, kvp.Key);
                ObjectColorInfo colors = kvp.Value;
                if (0 == kvp.Value.FillColor)
                {
                    uint fill;
                    uint text;
                    this.GetColor(sh.GetInternalHandle(), out fill, out text);
                    colors.FillColor = fill;
                }
                if (0 == kvp.Value.TextColor)
                {
                    colors.TextColor = 0xFF000000;
                }
                m_colorCache[sh.GetInternalHandle()] = colors;
            }
        }

        /// <summary>
        /// Frame-track names skip the cache and the color map: the low 32 bits of the handle, the
        /// frame number, pick a palette slot. Frame 35 gives 35 mod 17 = 1, DodgerBlue. Other
        /// tracks use the name-handle overload.
        /// </summary>
        public override void GetColor(
            byte pid8,
            byte tid8,
            key_STRING_HANDLE sh,
            out uint fill,
            out uint text)
        {
            if (((this.CPU_Pid8 == pid8) && (this.CPU_Tid8 == tid8))
                || ((this.GPU_Pid8 == pid8) && (this.GPU_Tid8 == tid8)))
            {
                uint HashIV = (uint)sh.SH_U64;
                uint iv = HashIV % (uint)(kInitPalette.Length);
                fill = kInitPalette[iv];
                text = 0xff000000;
                return;
            }

            this.GetColor(sh, out fill, out text);
        }

        #endregion

        #region template interfaces

        /// <summary>
        /// Stores up to 32 elements of an array as rows of db_PARAMETER_VECTORS and returns the
        /// vector index, or 0 for an empty array or an index at UInt32.MaxValue. The index is Count
        /// plus 1, read and used under a lock on the table, and rows are keyed by that index and
        /// positions 0 to 31. If Count reports stored rows, a first vector of 3 gets index 1 and
        /// the next index 4.
        /// </summary>
        internal void FillParamVector<T>(object in_ParamData, out ulong out_ParamValue)
        {
            lock (this.db_PARAMETER_VECTORS)
            {
                var valueArray = (T[])in_ParamData;
                out_ParamValue = (ulong)this.db_PARAMETER_VECTORS.Count + 1;

                if ((valueArray.Length == 0) || (out_ParamValue >= UInt32.MaxValue))
                {
                    out_ParamValue = 0;
                    return;
                }

                key_PARAMETER_VECTOR vec_key = default(key_PARAMETER_VECTOR);
                data_PARAMETER_VECTOR vec_data;

                vec_key.PARAM_ID.PARAMETER_VECTOR_INDEX = (UInt32)out_ParamValue;
                byte elementsToProcess;
                if (valueArray.Length > 32)
                {
                    elementsToProcess = 32;
                }
                else
                {
                    elementsToProcess = (byte)valueArray.Length;
                }

                // Floats and doubles are stored as their IEEE bit patterns, so 1.0f becomes
                // 0x3F800000. Integer types are cast instead.
                if (typeof(T) == typeof(float))
                {
                    for (byte i = 0; i < elementsToProcess; i++)
                    {
                        vec_key.PARAMETER_INDEX = i;
                        float f = Convert.ToSingle(valueArray[i]);
                        byte[] fb = BitConverter.GetBytes(f);
                        vec_data.PARAMETER_VALUE = BitConverter.ToUInt32(fb, 0);
                        this.db_PARAMETER_VECTORS.Put(vec_key, vec_data);
                    }
                }
                else if (typeof(T) == typeof(double))
                {
                    for (byte i = 0; i < elementsToProcess; i++)
                    {
                        vec_key.PARAMETER_INDEX = i;
                        double f = Convert.ToDouble(valueArray[i]);
                        byte[] fb = BitConverter.GetBytes(f);
                        vec_data.PARAMETER_VALUE = BitConverter.ToUInt64(fb, 0);
                        this.db_PARAMETER_VECTORS.Put(vec_key, vec_data);
                    }
                }
                else if (typeof(T) == typeof(Int32))
                {
                    for (byte i = 0; i < elementsToProcess; i++)
                    {
                        vec_key.PARAMETER_INDEX = i;
                        // The cast sign-extends in an unchecked context, so an element of -1 is
                        // stored with all 64 bits set.
                        vec_data.PARAMETER_VALUE = (UInt64)Convert.ToInt32(valueArray[i]);
                        this.db_PARAMETER_VECTORS.Put(vec_key, vec_data);
                    }
                }
                else if (typeof(T) == typeof(Int64))
                {
                    for (byte i = 0; i < elementsToProcess; i++)
                    {
                        vec_key.PARAMETER_INDEX = i;
                        vec_data.PARAMETER_VALUE = (UInt64)Convert.ToInt64(valueArray[i]);
                        this.db_PARAMETER_VECTORS.Put(vec_key, vec_data);
                    }
                }
                else if (typeof(T) == typeof(byte))
                {
                    for (byte i = 0; i < elementsToProcess; i++)
                    {
                        vec_key.PARAMETER_INDEX = i;
                        vec_data.PARAMETER_VALUE = (UInt64)Convert.ToByte(valueArray[i]);
                        this.db_PARAMETER_VECTORS.Put(vec_key, vec_data);
                    }
                }
                else if (typeof(T) == typeof(UInt64))
                {
                    for (byte i = 0; i < elementsToProcess; i++)
                    {
                        vec_key.PARAMETER_INDEX = i;
                        vec_data.PARAMETER_VALUE = Convert.ToUInt64(valueArray[i]);
                        this.db_PARAMETER_VECTORS.Put(vec_key, vec_data);
                    }
                }
                else
                {
                    // Any other element type, UInt32 among them, goes through Convert.ToUInt64.
                    for (byte i = 0; i < elementsToProcess; i++)
                    {
                        vec_key.PARAMETER_INDEX = i;
                        vec_data.PARAMETER_VALUE = Convert.ToUInt64(valueArray[i]);
                        this.db_PARAMETER_VECTORS.Put(vec_key, vec_data);
                    }
                }
            }
        }

        /// <summary>
        /// Encodes a boxed value as a type code plus a 64-bit payload, chosen by exact runtime
        /// type. Scalars are stored by value or IEEE bits, arrays through FillParamVector as a
        /// vector index, and string handles as SH_U64. Any other type yields INVALID with value 0
        /// and a DBFile.BreakError call.
        /// </summary>
        internal void FillParameterTypeAndValue(object in_ParamData, out byte out_ParamType, out ulong out_ParamValue)
        {
            Type t = in_ParamData.GetType();
            if (t == typeof(UInt32))
            {
                out_ParamType = (int)ENUM_PARAMETERS_TYPE.UINT32;

                UInt32 I = (UInt32)in_ParamData;
                out_ParamValue = (UInt64)I;
                return;
            }
            if (t == typeof(Int32))
            {
                out_ParamType = (int)ENUM_PARAMETERS_TYPE.INT32;

                // Int32 is sign-extended, so -1 is stored with all 64 bits set and INT32 tells the
                // reader to narrow it back.
                Int32 I = (Int32)in_ParamData;
                out_ParamValue = (UInt64)I;
                return;
            }

            if (t == typeof(UInt32[]))
            {
                out_ParamType = (int)ENUM_PARAMETERS_TYPE.UINT32_VECTOR;
                this.FillParamVector<UInt32>(in_ParamData, out out_ParamValue);
                return;
            }
            if (t == typeof(Int32[]))
            {
                out_ParamType = (int)ENUM_PARAMETERS_TYPE.INT32_VECTOR;
                this.FillParamVector<Int32>(in_ParamData, out out_ParamValue);
                return;
            }

            if (t == typeof(UInt64))
            {
                out_ParamType = (int)ENUM_PARAMETERS_TYPE.UINT64;

                UInt64 I = (UInt64)in_ParamData;
                out_ParamValue = I;
                return;
            }

            if (t == typeof(Int64))
            {
                out_ParamType = (int)ENUM_PARAMETERS_TYPE.INT64;

                Int64 uj = (Int64)in_ParamData;
                out_ParamValue = (UInt64)uj;
                return;
            }

            if (t == typeof(UInt64[]))
            {
                out_ParamType = (int)ENUM_PARAMETERS_TYPE.UINT64_VECTOR;
                this.FillParamVector<UInt64>(in_ParamData, out out_ParamValue);
                return;
            }

            if (t == typeof(Int64[]))
            {
                out_ParamType = (int)ENUM_PARAMETERS_TYPE.INT64_VECTOR;
                this.FillParamVector<Int64>(in_ParamData, out out_ParamValue);
                return;
            }

            if (t == typeof(float))
            {
                out_ParamType = (int)ENUM_PARAMETERS_TYPE.FLOAT;
                float iff = (float)in_ParamData;

                byte[] fb = BitConverter.GetBytes(iff);
                out_ParamValue = BitConverter.ToUInt32(fb, 0);
                return;
            }
            if (t == typeof(float[]))
            {
                out_ParamType = (int)ENUM_PARAMETERS_TYPE.FLOAT_VECTOR;
                this.FillParamVector<float>(in_ParamData, out out_ParamValue);
                return;
            }

            if (t == typeof(double))
            {
                out_ParamType = (int)ENUM_PARAMETERS_TYPE.DOUBLE;
                double Idf = (double)in_ParamData;

                byte[] fb = BitConverter.GetBytes(Idf);
                out_ParamValue = (BitConverter.ToUInt64(fb, 0));
                return;
            }
            if (t == typeof(double[]))
            {
                out_ParamType = (int)ENUM_PARAMETERS_TYPE.DOUBLE_VECTOR;
                this.FillParamVector<double>(in_ParamData, out out_ParamValue);
                return;
            }

            // This test comes after the exact-type tests because it matches any implementation of
            // IStringHandle.
            if (in_ParamData is IStringHandle)
            {
                out_ParamType = (int)ENUM_PARAMETERS_TYPE.STRING_HANDLE;
                IStringHandle ISH = (IStringHandle)in_ParamData;
                out_ParamValue = ISH.GetInternalHandle().SH_U64;
                return;
            }

            out_ParamType = (int)ENUM_PARAMETERS_TYPE.INVALID;
            out_ParamValue = 0;
            DBFile.BreakError();
        }

        /// <summary>
        /// Writes one parameter for a parse id, keyed by that id and the name's handle, with the
        /// value encoded by FillParameterTypeAndValue.
        /// </summary>
        public void CommonSetParam(IStringHandle paramName, object paramValue, key_DB_ID_PARSE parseId)
        {
            key_PARAMETERS param_key;
            param_key.PARSE_ID = parseId;
            param_key.PARAMETER_NAME = paramName.GetInternalHandle();

            data_PARAMETERS paramData = new data_PARAMETERS();
            this.FillParameterTypeAndValue(paramValue, out paramData.PARAMETER_TYPE, out paramData.PARAMETER_VALUE);

            this.db_PARAMETERS.Put(param_key, paramData);
        }

        /// <summary>
        /// Same key as the overload above, but the caller supplies an already encoded type code and
        /// value.
        /// </summary>
        public void CommonSetParam(IStringHandle paramName, byte paramType, ulong paramValue, key_DB_ID_PARSE parseId)
        {
            key_PARAMETERS param_key;
            param_key.PARSE_ID = parseId;
            param_key.PARAMETER_NAME = paramName.GetInternalHandle();

            data_PARAMETERS param_data;
            param_data.PARAMETER_TYPE = paramType;
            param_data.PARAMETER_VALUE = paramValue;

            this.db_PARAMETERS.Put(param_key, param_data);
        }

        /// <summary>
        /// Stores one relation edge from lhs to rhs with its type; the pair of parse ids is the
        /// key.
        /// </summary>
        public void CommonSetRelation(key_DB_ID_PARSE lhsParseId, byte relType, key_DB_ID_PARSE rhsParseId)
        {
            key_RELATION relKey;
            relKey.LHS_PARSE_ID = lhsParseId;
            relKey.RHS_PARSE_ID = rhsParseId;
            data_RELATION relation_data;

            relation_data.RELATION_TYPE = relType;
            this.db_RELATION.Put(relKey, relation_data);
        }

        public void CommonSetParam(MetaDataType type, IStringHandle paramName, object paramValue, key_DB_ID_PARSE parseId)
        {
            key_PARAMETERS param_key;
            param_key.PARSE_ID = parseId;
            param_key.PARAMETER_NAME = paramName.GetInternalHandle();

            data_PARAMETERS param_data;

            if (paramValue is System.UInt64)
            {
                param_data.PARAMETER_TYPE = (byte)ENUM_PARAMETERS_TYPE.INVALID;

                DBFile.BreakError();
                UInt64 I = (System.UInt64)paramValue;
                param_data.PARAMETER_VALUE = I;
            }
            else
            {
                param_data.PARAMETER_TYPE = (byte)ENUM_PARAMETERS_TYPE.INVALID;
                param_data.PARAMETER_VALUE = 0;

                DBFile.BreakError();
            }
            db_PARAMETERS.Put(param_key, param_data);
        }

        /// <summary>
        /// Stores a color for a name handle with the alpha byte forced to 0xFF, so 0x00336699
        /// becomes 0xFF336699. GetColor reads it only for handles not yet cached.
        /// </summary>
        public void SetColorMap(IStringHandle sh, uint color)
        {
            key_TRACE_COLOR_MAP track_sh_color;
            track_sh_color.COLOR_SH = sh.GetInternalHandle();
            data_TRACE_COLOR_MAP tcMap;
            tcMap.COLOR = color | 0xff000000;
            this.db_TRACE_COLOR_MAP.Put(track_sh_color, tcMap);
        }

        #endregion

        #region private db filesystem interfaces

        // delete a file or a directory and its contents
        private void Delete(string name)
        {
            // A file is removed directly, a directory is removed together with its contents, and a
            // missing path is left alone.
            if (File.Exists(name))
            {
                File.Delete(name);
                return;
            }
            if (Directory.Exists(name))
            {
                Directory.Delete(name, true);
                return;
            }
        }

        /// <summary>
        /// Ends the edit session started by Edit. Closing when no edit is open only logs a critical
        /// message and leaves m_state unchanged.
        /// </summary>
        internal void EditClose()
        {
            lock (this.db_lock)
            {
                if (-1 == m_state)
                {
                    m_state = 0;
                }
                else
                {
                    this.m_Logger.Critical("db state error:  trying to close un-opened edit interface");
                }
            }
        }

        /// <summary>
        /// Counts m_state down by one; with an edit open, it logs a critical message instead.
        /// </summary>
        internal void QueryDone()
        {
            lock (this.db_lock)
            {
                if (-1 == m_state)
                {
                    this.m_Logger.Critical("db state error:  trying to close un-opened query interface");
                }
                else
                {
                    m_state--;
                }
            }
        }

        // return true if valid database file or DB parsed by the current version of ETW2DB
        private bool valid_database(string db_name, ulong expectedDate)
        {
            // rval stays false unless three checks pass: the stored version equals FILE_VERSION,
            // the capture date equals expectedDate (0 accepts any), and the status is sCOMPLETE.
            bool rval = false;

            try
            {
                this.openDatabase(db_name, null);

                ulong tmp;
                this.db_DB_INFO.Get((uint)ENUM_DB_INFO.DB_VERSION, out tmp);
                if (FILE_VERSION == tmp)
                {
                    this.db_DB_INFO.Get((uint)ENUM_DB_INFO.FILE_CAPTURE_DATE, out tmp);
                    if ((expectedDate == 0) || (expectedDate == Convert.ToUInt64(tmp)))
                    {
                        this.db_DB_INFO.Get((uint)ENUM_DB_INFO.STATUS, out tmp);
                        if (sCOMPLETE == tmp)
                        {
                            // Marking the reused file sOPEN means that, unless it is later closed
                            // through closeDatabase(true), the next validation sees a status other
                            // than sCOMPLETE and the file is rebuilt.
                            this.db_DB_INFO.Put((uint)ENUM_DB_INFO.STATUS, sOPEN);
                            rval = true;
                        }
                    }
                }

                if (!rval)
                {
                    // A rejected file is closed with bComplete false, which stamps sINVALID before
                    // the constructor deletes it.
                    this.closeDatabase(false);
                }
            }
            catch
            {
                // On any exception the file object is closed and false is returned, so the
                // constructor deletes and recreates the file.
                if (m_dbf != null) { m_dbf.Close(true); }
            }

            return rval;
        }

        /// <summary>
        /// Creates every table object on the file at db_nameSF under a fixed table name, giving
        /// each its in-memory block count from the constants above.
        /// </summary>
        private void openDbTables(string db_nameSF, bool bReadOnly)
        {
            m_dbf = new DBFile(db_nameSF, FILE_VERSION);
            this.db_DB_INFO = new DBDictionary<uint, ulong>(m_dbf, "DB_INFO", false, NUM_BLOCKS_IN_MEMORY_DB_INFO);

            this.db_STRING_BLOCK = new DBStringBlock(m_dbf, "STR_BLK");
            db_TRACE_COLOR_MAP = new DBDictionary<
                key_TRACE_COLOR_MAP, data_TRACE_COLOR_MAP>(m_dbf,
                "TraceClrMap", false, NUM_BLOCKS_IN_MEMORY_TRACE_COLOR_MAP);

            db_PID = new DBList<data_PID_TRACKGROUP>(m_dbf, "PID");
            db_PID_TID = new DBList<data_PID_TID>(m_dbf, "PID_TID");
            db_PARAMETERS = new DBBTree<key_PARAMETERS, data_PARAMETERS>(m_dbf, "PARAMETERS", NUM_BLOCKS_IN_MEMORY_PARAMETERS);
            db_PARAMETER_VECTORS = new DBBTree<key_PARAMETER_VECTOR, data_PARAMETER_VECTOR>(m_dbf, "PARAM_VECT", NUM_BLOCKS_IN_MEMORY_PARAM_VECTORS);
            db_DETAIL_OBJECT = new DBBTree<key_DETAIL_OBJECT, data_DETAIL_OBJECT>(m_dbf, "DetailObj", NUM_BLOCKS_IN_MEMORY_DETAIL_OBJECT);
            db_PA_OBJECT = new DBBTree<key_PA_OBJECT, data_PA_OBJECT>(m_dbf, "PAObj", NUM_BLOCKS_IN_MEMORY_PA_OBJECT);
            db_CONTEXT_SWITCH_OBJECT = new DBBTree<key_CONTEXT_SWITCH_OBJECT, data_CONTEXT_SWITCH_OBJECT>(m_dbf, "PACtxSw", NUM_BLOCKS_IN_MEMORY_CONTEXT_SWITCH_OBJECT);

            // for naming the PA object that is the state object
            this.db_QUEUE_TASK_STATE_NAMES = new DBBTree<key_QUEUE_TASK_STATE_NAMES, data_QUEUE_TASK_STATE_NAMES>(m_dbf, "PASNames", NUM_BLOCKS_IN_MEMORY_TASK_STATE);
            db_QUEUE_TASK_STATE_TRANSITION = new DBBTree<key_QUEUE_TASK_STATE_TRANSITION, data_QUEUE_TASK_STATE_TRANSITION>(m_dbf, "PAStates", NUM_BLOCKS_IN_MEMORY_TASK_STATE_TRANSITION);
            db_QUEUE_TASK_DEFAULT_STATE_TRANSITION = new DBBTree<key_QUEUE_TASK_DEFAULT_STATE_TRANSITION, data_QUEUE_TASK_STATE_TRANSITION>(m_dbf, "PADefStates", NUM_BLOCKS_IN_MEMORY_TASK_STATE);

            db_PARSE_ID_TO_PA_KEY = new DBDictionary<key_DB_ID_PARSE, key_PA_OBJECT>(m_dbf, "MID2PAO", false, NUM_BLOCKS_IN_MEMORY_ID_TO_PA_KEY);
            db_PARSE_ID_TO_DETAIL_KEY = new DBDictionary<key_DB_ID_PARSE, key_DETAIL_OBJECT>(m_dbf, "MID2DO", false, NUM_BLOCKS_IN_MEMORY_ID_TO_PA_DETAIL);

            db_RELATION = new DBBTree<key_RELATION, data_RELATION>(m_dbf, "RELATION", NUM_BLOCKS_IN_MEMORY_RELATION);

            db_DEBUG_INFO = new DBDictionary<key_DEBUG_INFO, data_DEBUG_INFO>(m_dbf, "NAME2SRCLOC", false, NUM_BLOCKS_IN_MEMORY_DEBUG_INFO);
            db_PID_PROCESS_NAMES = new DBDictionary<byte, key_STRING_HANDLE>(m_dbf, "PIDPROC2SH", false, NUM_BLOCKS_IN_MEMORY_PID_PROCESS_NAMES);
        }

        /// <summary>
        /// Creates the tables and writes the initial DB_INFO rows: the version, the creation time
        /// as a UTC FILETIME, the file name's string handle, a capture date and master pid of 0,
        /// and a status of sEMPTY then sOPEN. It returns true in every case.
        /// </summary>
        private bool createDatabase(string db_nameSF)
        {
            this.openDbTables(db_nameSF, false);

            // insert initial data
            this.db_DB_INFO.Put((uint)ENUM_DB_INFO.DB_VERSION, FILE_VERSION);
            this.db_DB_INFO.Put((uint)ENUM_DB_INFO.DB_CREATION_DATE, (ulong)DateTime.Now.ToFileTimeUtc());
            this.db_DB_INFO.Put((uint)ENUM_DB_INFO.STATUS, sEMPTY);
            IStringHandle source_file_name = this.GetStringHandle(db_nameSF);
            this.db_DB_INFO.Put((uint)ENUM_DB_INFO.FILE_NAME, source_file_name.GetInternalHandle().SH_U64);
            this.db_DB_INFO.Put((uint)ENUM_DB_INFO.FILE_CAPTURE_DATE, (ulong)0);
            this.db_DB_INFO.Put((uint)ENUM_DB_INFO.MASTER_PID, (ulong)0);
            ulong read;
            this.db_DB_INFO.Get((uint)ENUM_DB_INFO.STATUS, out read);
            this.db_DB_INFO.Put((uint)ENUM_DB_INFO.STATUS, sOPEN);

            return true;
        }

        private void openDatabase(string db_nameSF, string db_nameOLD)
        {
            this.openDbTables(db_nameSF, false);
        }

        /// <summary>
        /// Closes every table and then the file. It returns at once when DB_INFO is already null,
        /// so a second call does nothing. The status is written as sCOMPLETE or sINVALID before
        /// DB_INFO is closed, which is why that table is closed last, just before the file.
        /// </summary>
        private void closeDatabase(bool bComplete)
        {
            if (this.db_DB_INFO == null)
            {
                return;
            }
            #region close queue datasets

            this.db_STRING_BLOCK.Close();
            this.db_STRING_BLOCK = null;
            this.db_PID.Close();
            this.db_PID = null;
            this.db_PID_TID.Close();
            this.db_PID_TID = null;
            this.db_PA_OBJECT.Close();
            this.db_PA_OBJECT = null;
            this.db_TRACE_COLOR_MAP.Close();
            this.db_TRACE_COLOR_MAP = null;
            this.db_PARAMETERS.Close();
            this.db_PARAMETER_VECTORS.Close();
            this.db_PARAMETERS = null;
            this.db_DETAIL_OBJECT.Close();
            this.db_DETAIL_OBJECT = null;
            this.db_CONTEXT_SWITCH_OBJECT.Close();
            this.db_CONTEXT_SWITCH_OBJECT = null;
            this.db_QUEUE_TASK_STATE_NAMES.Close();
            this.db_QUEUE_TASK_STATE_NAMES = null;
            this.db_QUEUE_TASK_STATE_TRANSITION.Close();
            this.db_QUEUE_TASK_STATE_TRANSITION = null;
            this.db_QUEUE_TASK_DEFAULT_STATE_TRANSITION.Close();
            this.db_QUEUE_TASK_DEFAULT_STATE_TRANSITION = null;

            this.db_PARSE_ID_TO_PA_KEY.Close();
            this.db_PARSE_ID_TO_PA_KEY = null;

            this.db_PARSE_ID_TO_DETAIL_KEY.Close();
            db_PARSE_ID_TO_DETAIL_KEY = null;

            this.db_RELATION.Close();
            this.db_RELATION = null;

            this.db_DEBUG_INFO.Close();
            this.db_DEBUG_INFO = null;

            this.db_PID_PROCESS_NAMES.Close();
            this.db_PID_PROCESS_NAMES = null;
            #endregion
            #region close global dataset
            ulong bGood;
            this.db_DB_INFO.Get((uint)ENUM_DB_INFO.STATUS, out bGood);
            if (bComplete)
            {
                this.db_DB_INFO.Put((uint)ENUM_DB_INFO.STATUS, sCOMPLETE);
            }
            else
            {
                this.db_DB_INFO.Put((uint)ENUM_DB_INFO.STATUS, sINVALID);
            }

            this.db_DB_INFO.Close();
            this.db_DB_INFO = null;

            m_dbf.Close();
            m_dbf = null;
            #endregion
        }

        /// <summary>
        /// Closes the database while holding db_lock and marks the file sCOMPLETE, so
        /// valid_database can reuse it next time.
        /// </summary>
        private void ReleaseDB()
        {
            lock (this.db_lock)
            {
                this.closeDatabase(true);
            }
        }
        #endregion
    }
}
