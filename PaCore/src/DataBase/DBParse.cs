/*
 * Collects timed trace events (ID creation and destruction, queue task begin and end, task state
 * changes, metadata, frames and named events) into a B-tree of deferred entries while the trace is
 * read, then replays them in ProcessDeferredEntries once the database tables exist. Each deferred
 * entry stores the PID and TID of the track that was current when it was recorded, and replay uses
 * UpdateTraceState to make that track current again before dispatching the entry. During replay,
 * objects that are begun but not yet finished are held in state.DeferredId2Obj keyed by trace ID.
 * Frames and named events go to two global tracks that are created lazily. Each track's DepthSlots
 * list hands out nesting depths so overlapping objects stack instead of colliding. The Create and
 * Defer methods read m_TraceState's current track group and track, so those must be set before
 * they are called, and all of them must run before ProcessDeferredEntries.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using PaCore.PaObjectModel;
using static PaCore.Logging.LoggingEngine;

using syvoZa;
using GT.Test;

namespace PaCore.DataBase
{
    [Testable]
    internal partial class DBParse : IDBParse
    {
        #region Constants

        private const int PREPASS_FILE_BLOCK_COUNT = 1 * 100;

        internal const int MaxTaskGroupDepth = 50;

        internal const byte PA_FILE_MIN_VERSION = (byte)8;
        internal const byte PA_FILE_MAX_VERSION = (byte)10;

        private const UInt64 kSPECIAL_CPU_PID = 0;  // ProcessID 0 is used for CPU-related tracks in 7.3.
        private const UInt64 kSPECIAL_GPU_PID = 1;  // Artificial process ID to put all GPU-related tracks in. (from pre-7.3 days)

        private const string m_TaskStateName = "com.intel.task_state_name";
        private const string m_TaskStateStr = "<metadata uri=\"com.intel.gpa.task_state\"/>";
        private const string m_TaskStateExStr = "<metadata uri=\"com.intel.gpa.task_state_ex\"/>";
        
        #endregion
        #region Instance Variables

        /// <summary>
        /// Counter that every Create and Defer method post-increments into ENTRY_ID. Two entries
        /// with the same timestamp, object ID and entry type therefore still get distinct keys in
        /// m_IDPostProcessStorage, and neither overwrites the other.
        /// </summary>
        private UInt64 m_NextDeferredEntryID = 0;
        /// <summary>
        /// Holds every deferred entry until ProcessDeferredEntries walks it with the tree's
        /// iterator. The key carries the timestamp, ID, type and sequence number; the data carries
        /// the PID and TID plus per-type payload.
        /// </summary>
        private IBTree<key_PARSE_POSTPROCESS, data_PARSE_POSTPROCESS> m_IDPostProcessStorage;

        private byte m_TaskType8;
        private byte m_TaskGroupType8;

        private UInt64 m_cpuBaseOriginal;
        private int m_domain;
        private UInt64 m_masterPID; // The command list "master" process
        private UInt32 m_FileVersion;

        private HashSet<UInt64> m_missingTIDs = null;
        private Dictionary<UInt64, UInt64> m_TIDPIDs = new Dictionary<ulong, ulong>();
        private Dictionary<UInt64, byte> m_PIDBytes = new Dictionary<ulong, byte>();

        private bool m_ImplicitFrameNameTrace = true;
        private bool m_bGotCPUThreadName = false;
        private bool m_bGotGPUThreadName = false;

        // whether we have delayed parsing of the ia32_context data
        // to fill in the flag field until the ctx_exec marker.
        private bool m_bNeed2ParseCtxData = false;

        // whether we have deliberately crashed to create a crash file.
        private bool m_bDeliberatelyCrash = false;

        private int m_cpuCount = 4;
        private bool m_bDoneParsing = false;

        // input to constructor
        private string m_traceFileName;
        // Temp file name for db file.
        private string m_dbTempParseFileName;

        // Object to Run checks for string handle
        private IStringHandle m_NameHandle;

        private ThreadedFileReader m_TFR = null;
        private CommandBufferReader m_MCR;
        private ThreadedDBWriter m_DBW;

        private ILogger m_Logger;

        private UInt64 m_TraceImageOffset = 0; // Where in the file we actually are for this session

        private DBFile m_dbTempParseFile;
        private DBMain m_DB;
        private IDBEdit m_DBEdit;
        private ITraceInformation m_TraceInfo;
        private Int64 m_TraceSize;
        private int m_NumCommandsProcessed = 0;

        private int m_NumOpcodesProcessed = 0;

        private ITrack m_TaskGroupsTrack;

        private TrackGroupState m_GlobalFrameTrackGroupState;
        private TrackState m_GlobalFrameTrackState;
        private TrackGroupState m_GlobalEventTrackGroupState;
        private EventTrackState m_GlobalEventTrackState;

        private Dictionary<string, bool> m_loadedModules;
        private Dictionary<TraceID, UInt64> m_startTimeOfID;
        private Dictionary<TraceID, TimeWindow> m_unusedIDRanges;
        private IBTree<key_TRACE_ID_OBJECT, data_TRACE_ID_OBJECT> m_IDMapper;
        private IBTree<key_PARSER_RELATION_QUEUE, data_PARSER_RELATION_QUEUE> m_RelationsMapper;

        private int m_numHWTasks;
        private int m_numHWTasksOther;
        private int m_numTalTasks;
        private int m_numTalVirtualTasks;
        private int m_numIttTaskGroups;
        private int m_numIttTasks;
        private int m_numDroppedTaskGroupsAndVirtualTasks;
        private int m_numIttQueueTasks;
        private int m_numIttQueueTaskStates;
        private int m_numTalMarkers;
        private int m_numIttMarkers;
        private int m_numIttFrames;
        private int m_numIttEvents;

        #endregion Instance Variables

        #region Deferred Parsing

        /// <summary>
        /// Minimal form of a deferred entry: only the key and the current PID and TID are filled
        /// in. Replay reads nothing beyond the key for CreateID, DestroyID, EndQueueTask,
        /// BeginFrame and EndFrame, so those types need no payload. m_TraceState must have a
        /// current track group and track, because both are dereferenced here.
        /// </summary>
        private void CreateDeferredParseEntry(PostProcessEntryType entryType, TraceID id, UInt64 timestamp)
        {
            key_PARSE_POSTPROCESS loc_key;
            loc_key.TIMESTAMP = timestamp;
            loc_key.OBJECT_ID = id;
            loc_key.ENTRY_TYPE = (byte)entryType;
            loc_key.ENTRY_ID = m_NextDeferredEntryID++;
            data_PARSE_POSTPROCESS loc_data = new data_PARSE_POSTPROCESS();
            loc_data.PID = m_TraceState.CurrentTrackGroup.PID;
            loc_data.TID = m_TraceState.CurrentTrack.TID;
            m_IDPostProcessStorage.Put(loc_key, loc_data);
        }
        /// <summary>
        /// Adds a parent ID and a name handle to the entry. Replay passes both to BeginQueueTask,
        /// and BeginEvent and EndEvent read the name handle. nameHandle is dereferenced, so it must
        /// not be null.
        /// </summary>
        private void CreateDeferredParseEntry(PostProcessEntryType entryType, TraceID id, UInt64 timestamp, TraceID parentId, IStringHandle nameHandle)
        {
            key_PARSE_POSTPROCESS loc_key;
            loc_key.TIMESTAMP = timestamp;
            loc_key.OBJECT_ID = id;
            loc_key.ENTRY_TYPE = (byte)entryType;
            loc_key.ENTRY_ID = m_NextDeferredEntryID++;
            data_PARSE_POSTPROCESS loc_data = new data_PARSE_POSTPROCESS();
            loc_data.PID = m_TraceState.CurrentTrackGroup.PID;
            loc_data.TID = m_TraceState.CurrentTrack.TID;
            loc_data.PARENT_ID = parentId;
            loc_data.NAME_HANDLE = nameHandle.GetInternalHandle();
            m_IDPostProcessStorage.Put(loc_key, loc_data);
        }

        /// <summary>
        /// Variant for state changes. It stores the state's name handle, the 32-bit state index and
        /// the scope, and replay hands these to ParseTaskStateTransition.
        /// </summary>
        private void CreateDeferredParseEntry(PostProcessEntryType entryType, TraceID id, IStringHandle nameHandle, UInt64 timestamp, UInt32 stateCode, IttScope scope)
        {
            key_PARSE_POSTPROCESS loc_key;
            loc_key.TIMESTAMP = timestamp;
            loc_key.OBJECT_ID = id;
            loc_key.ENTRY_TYPE = (byte)entryType;
            loc_key.ENTRY_ID = m_NextDeferredEntryID++;
            data_PARSE_POSTPROCESS loc_data = new data_PARSE_POSTPROCESS();
            loc_data.PID = m_TraceState.CurrentTrackGroup.PID;
            loc_data.TID = m_TraceState.CurrentTrack.TID;
            loc_data.NAME_HANDLE = nameHandle.GetInternalHandle();
            loc_data.STATE_INDEX = stateCode;
            loc_data.SCOPE = (byte)scope;
            m_IDPostProcessStorage.Put(loc_key, loc_data);
        }

        /// <summary>
        /// Queues a metadata value for replay. The timestamp is taken from the current track's
        /// LastBeginTime, so the entry is tied to the object that began last on that track.
        /// FillParameterTypeAndValue flattens in_Data into a type byte and a 64-bit payload. Replay
        /// hands that pair back to ParseDeferredMetadata together with the stored PID and TID.
        /// </summary>
        private void DeferMetadata(IttScope in_Scope, TraceID in_ID, IStringHandle in_Key, object in_Data)
        {
            key_PARSE_POSTPROCESS loc_key;
            if (IsNullID(in_ID))
            {
                // For some cases, for example queue task metadata, the ID is not provided.
                // These metadata values apply for the current state of the track.
                // The problem with this is that because they are not used at the end of the
                // track state, we write a zero-length state to the track and create an infinite
                // loop in our state recursion.  Offsetting these by one allows us to avoid
                // creating those zero length states.
                loc_key.TIMESTAMP = m_TraceState.CurrentTrack.LastBeginTime + 1;
            }
            else
            {
                // A non-null ID names its own target, so the begin time is used unchanged.
                loc_key.TIMESTAMP = m_TraceState.CurrentTrack.LastBeginTime;
            }
            loc_key.OBJECT_ID = in_ID;
            loc_key.ENTRY_TYPE = (byte)PostProcessEntryType.Metadata;
            loc_key.ENTRY_ID = m_NextDeferredEntryID++;
            data_PARSE_POSTPROCESS loc_data = new data_PARSE_POSTPROCESS();
            loc_data.PID = m_TraceState.CurrentTrackGroup.PID;
            loc_data.TID = m_TraceState.CurrentTrack.TID;
            loc_data.NAME_HANDLE = in_Key.GetInternalHandle();
            loc_data.SCOPE = (byte)in_Scope;
            m_DB.FillParameterTypeAndValue(in_Data, out loc_data.METADATA_TYPE, out loc_data.METADATA_VALUE);
            m_IDPostProcessStorage.Put(loc_key, loc_data);
        }

        /// <summary>
        /// Expects exactly two values: element 0 is the timestamp and element 1 is the state code.
        /// Any other count, or a scope other than Thread, Task or Null, is logged and dropped
        /// without creating an entry.
        /// </summary>
        private void DeferTaskStateTransition(IttScope in_Scope, TraceID in_Id, IStringHandle in_Key, Int64[] in_I64v)
        {
            if (in_I64v.Length != 2 || (in_Scope != IttScope.Thread && in_Scope != IttScope.Task && in_Scope != IttScope.Null))
            {
                m_Logger.Error("Malformed state transition encountered, ignoring.");
                return;
            }

            // Convert to unsigned for the parsing functions.
            UInt64[] loc_Samples = Array.ConvertAll<Int64, UInt64>(in_I64v, (x) => (UInt64) x);

            // Timestamp, state name, state value
            CreateDeferredParseEntry(PostProcessEntryType.StateChange, in_Id, in_Key, loc_Samples[0], (UInt32)loc_Samples[1], in_Scope);
        }

        /// <summary>
        /// Extended state transition with exactly three values: the timestamp, a clock domain
        /// handle and the state code. The timestamp is converted from the named clock domain into
        /// the default domain before the entry is queued, so it can be compared with entries
        /// recorded in the default time base.
        /// </summary>
        private void DeferTaskStateTransitionEx(IttScope in_Scope, TraceID in_Id, IStringHandle in_Key, Int64[] in_I64v)
        {
            if (in_I64v.Length != 3 || (in_Scope != IttScope.Thread && in_Scope != IttScope.Task && in_Scope != IttScope.Null))
            {
                m_Logger.Error("Malformed state transition encountered, ignoring.");
                return;
            }

            // Convert to unsigned for the parsing functions.
            UInt64[] loc_Samples = Array.ConvertAll<Int64, UInt64>(in_I64v, (x) => (UInt64) x);
            UInt64 loc_ClockDomainHandle = loc_Samples[1];

            ClockDomain loc_ClockDomain;
            // An unknown clock domain handle means the time cannot be converted, so the transition
            // is logged and dropped.
            if (!m_clockDomains.TryGetValue(loc_ClockDomainHandle, out loc_ClockDomain))
            {
                m_Logger.Error("Clock Domain {0} not found", loc_Samples[1]);
                return;
            }

            UInt64 loc_Timestamp = loc_Samples[0];
            UInt64 loc_DomainTimestamp = loc_ClockDomain.ConvertTime(loc_Timestamp, GetDefaultClockDomain(m_TraceState));

            // Timestamp, state name, state value
            CreateDeferredParseEntry(PostProcessEntryType.StateChange, in_Id, in_Key, loc_DomainTimestamp, (UInt32)loc_Samples[2], in_Scope);
        }

        /// <summary>
        /// Makes the track that a deferred entry was recorded on current again. Custom track groups
        /// are checked first; if the PID is custom but the TID is not among its tracks, the lookup
        /// fails without searching further. On any failure it returns false and leaves m_TraceState
        /// unchanged.
        /// </summary>
        private bool UpdateTraceState(ulong pid, ulong tid)
        {
            TrackGroupState loc_TrackGroup = null;
            TrackState loc_Track = null;

            if (m_customTrackGroups.TryGetValue(pid, out loc_TrackGroup))
            {
                if (!loc_TrackGroup.DefaultTracks.TryGetValue(tid, out loc_Track))
                    return false;
            }
            else if (m_defaultTrackGroups.TryGetValue(pid, out loc_TrackGroup))
            {
                // When the PID is a default group but the TID is missing from it, every custom
                // group's tracks are searched and the first match is used. CurrentTrackGroup still
                // becomes the default group found above, while CurrentTrack comes from the custom
                // group.
                if (!loc_TrackGroup.DefaultTracks.TryGetValue(tid, out loc_Track))
                {
                    // It's possible the target is a custom track in the PID, but we don't know the PID.  Search through all PIDs to be sure.
                    bool loc_Found = false;
                    foreach (TrackGroupState loc_CustomTrackGroup in m_customTrackGroups.Values)
                    {
                        if (loc_CustomTrackGroup.DefaultTracks.TryGetValue(tid, out loc_Track))
                        {
                            loc_Found = true;
                            break;
                        }
                    }

                    if (!loc_Found)
                        return false;
                }
            }
            else
                return false;

            m_TraceState.CurrentTrackGroup = loc_TrackGroup;
            m_TraceState.CurrentTrack = loc_Track;

            return true;
        }

        /// <summary>
        /// Replays every deferred entry in the order the tree iterator yields them. Before each
        /// entry, UpdateTraceState restores the recording track. If that track cannot be restored,
        /// the entry is logged and skipped. Entry types the switch does not handle are skipped
        /// silently. After the loop, any objects still held by ID are handed to the writer, the
        /// global event track is flushed, and the iterator is closed.
        /// </summary>
        private void ProcessDeferredEntries(TraceState state)
        {
            key_PARSE_POSTPROCESS loc_Key = new key_PARSE_POSTPROCESS();
            data_PARSE_POSTPROCESS loc_Data = new data_PARSE_POSTPROCESS();

            ITreeIterator<key_PARSE_POSTPROCESS, data_PARSE_POSTPROCESS> loc_PostProcessIterator = m_IDPostProcessStorage.GetIterator();
            IPaObject loc_Object;
            while (loc_PostProcessIterator.GetCurrentMoveNext(ref loc_Key, ref loc_Data))
            {
                // Handlers such as BeginQueueTask and EndQueueTask read m_TraceState's current
                // track, so the state must be switched before dispatching.
                if (!UpdateTraceState(loc_Data.PID, loc_Data.TID))
                {
                    m_Logger.Error("Invalid entry in the deferred process table.");
                    continue;
                }

                switch ((PostProcessEntryType)loc_Key.ENTRY_TYPE)
                {
                    case PostProcessEntryType.CreateID:
                        RecordID(state, loc_Key.OBJECT_ID, loc_Key.TIMESTAMP);
                        break;
                    // Retires the ID first, then releases the object still held under it. Any
                    // later metadata entry that uses this ID will then fail its lookup and be
                    // logged.
                    case PostProcessEntryType.DestroyID:
                        {
                            RetireID(state, loc_Key.OBJECT_ID, loc_Key.TIMESTAMP);
                            if (state.DeferredId2Obj.TryGetValue(loc_Key.OBJECT_ID, out loc_Object))
                            {
                                m_DBW.QueueDispose(loc_Object);
                                state.DeferredId2Obj.Remove(loc_Key.OBJECT_ID);
                            }
                        }
                        break;
                    case PostProcessEntryType.BeginQueueTask:
                        BeginQueueTask(state, loc_Key.OBJECT_ID, loc_Data.PARENT_ID, loc_Data.NAME_HANDLE, loc_Key.TIMESTAMP);
                        break;
                    case PostProcessEntryType.EndQueueTask:
                        EndQueueTask(state, loc_Key.OBJECT_ID, loc_Key.TIMESTAMP);
                        break;
                    case PostProcessEntryType.StateChange:
                        ParseTaskStateTransition(loc_Key.OBJECT_ID, loc_Key.TIMESTAMP, loc_Data.NAME_HANDLE, loc_Data.STATE_INDEX, (IttScope)loc_Data.SCOPE);
                        break;
                    case PostProcessEntryType.Metadata:
                        // The stored raw handle is turned back into a string handle here. The
                        // result may be null, and ParseDeferredMetadata rejects that case.
                        ParseDeferredMetadata(state, (IttScope)loc_Data.SCOPE, loc_Key.OBJECT_ID, m_DB.FindStringHandle(loc_Data.NAME_HANDLE), loc_Data.METADATA_TYPE, loc_Data.METADATA_VALUE, loc_Data.PID, loc_Data.TID);
                        break;
                    case PostProcessEntryType.BeginFrame:
                        BeginFrame(state, loc_Key.OBJECT_ID, loc_Key.TIMESTAMP);
                        break;
                    case PostProcessEntryType.EndFrame:
                        EndFrame(state, loc_Key.OBJECT_ID, loc_Key.TIMESTAMP);
                        break;
                    case PostProcessEntryType.BeginEvent:
                        BeginEvent(state, loc_Data.NAME_HANDLE, loc_Key.TIMESTAMP);
                        break;
                    case PostProcessEntryType.EndEvent:
                        EndEvent(state, loc_Data.NAME_HANDLE, loc_Key.TIMESTAMP);
                        break;
                    default:
                        continue;
                }

            }
            // Cleanout any unused objects that might have been left over (They will be closed at the end of the parse)
            TraceID[] loc_ObjectIDs = state.DeferredId2Obj.Keys.ToArray(); // Not very efficient, but better than iterating the dictionary and removing them as we go.
            // These are objects that were begun but never reached DestroyID, for example queue
            // tasks whose end was recorded but whose ID was never destroyed. Each is removed from
            // the map and queued for disposal.
            foreach (TraceID loc_ID in loc_ObjectIDs)
            {
                state.DeferredId2Obj.TryGetValue(loc_ID, out loc_Object);
                state.DeferredId2Obj.Remove(loc_ID);
                m_DBW.QueueDispose(loc_Object);
            }

            // dereference the event track immediately to compute statistics because the other
            // track groups have already been dereferenced (and so their statistics have been computed)
            // by the time we've gotten here.
            if (m_GlobalEventTrackState != null)
            {
                m_GlobalEventTrackState.FlushAll(m_DBW);
            }

            loc_PostProcessIterator.Close();
        }

        /// <summary>
        /// Created on the first call, inside whichever track group is current at that moment, and
        /// remembered in m_GlobalFrameTrackGroupState. Later calls return the same track no matter
        /// which group is current. The TID UInt64.MaxValue - 1 keeps it apart from the event
        /// track's UInt64.MaxValue - 2.
        /// </summary>
        private TrackState GetGlobalFrameTrack(TraceState traceState)
        {
            if (m_GlobalFrameTrackState == null)
            {
                IStringHandle loc_FrameHandle = m_DB.GetStringHandle("Frames");
                ITrack loc_DBTrackObject = traceState.CurrentTrackGroup.tg_process.CreateTrack(loc_FrameHandle, 0, UInt64.MaxValue - 1, TrackType.Frame);

                m_GlobalFrameTrackState = new TrackState(UInt64.MaxValue - 1, 0);
                m_GlobalFrameTrackState.DBTrackObject = loc_DBTrackObject;
                m_GlobalFrameTrackState.Name = loc_FrameHandle.ToString();
                m_GlobalFrameTrackGroupState = traceState.CurrentTrackGroup;
            }

            return m_GlobalFrameTrackState;
        }

        /// <summary>
        /// Same lazy pattern as GetGlobalFrameTrack, but for named events. ProcessDeferredEntries
        /// flushes this track once replay ends.
        /// </summary>
        private EventTrackState GetGlobalEventTrack(TraceState traceState)
        {
            if (m_GlobalEventTrackState == null)
            {
                IStringHandle loc_EventHandle = m_DB.GetStringHandle("Events");
                ITrack loc_DBTrackObject = traceState.CurrentTrackGroup.tg_process.CreateTrack(loc_EventHandle, 0, UInt64.MaxValue - 2, TrackType.Event); ;

                m_GlobalEventTrackState = new EventTrackState(UInt64.MaxValue - 2, 0);
                m_GlobalEventTrackState.DBTrackObject = loc_DBTrackObject;
                m_GlobalEventTrackState.Name = loc_EventHandle.ToString();
                m_GlobalEventTrackGroupState = traceState.CurrentTrackGroup;
            }

            return m_GlobalEventTrackState;
        }

        /// <summary>
        /// Returns the lowest free nesting depth on the track and marks it used. Callers free a
        /// depth by writing false back into DepthSlots when the object ends. Example: with slots
        /// [true, false, true] the result is 1 and that slot becomes true. With [true, true], no
        /// slot is free, so the result is 2, the list grows to three entries and MaxSubtaskDepth
        /// becomes 3.
        /// </summary>
        private int FindFirstAvailableDepth(TrackState in_Track)
        {
            int loc_Depth = in_Track.DepthSlots.IndexOf(false);
            if (loc_Depth == -1)
            {
                loc_Depth = in_Track.DepthSlots.Count;
                in_Track.DepthSlots.Add(true);
                in_Track.MaxSubtaskDepth = in_Track.DepthSlots.Count;
            }
            else
            {
                in_Track.DepthSlots[loc_Depth] = true;
            }

            return loc_Depth;
        }

        /// <summary>
        /// Starts a queue task on the current track. A missing name falls back to a fixed
        /// placeholder string. The ID must be free at this timestamp and not already held,
        /// otherwise the begin is logged and ignored. The object is stored in DeferredId2Obj so
        /// that EndQueueTask, metadata entries and DestroyID can find it, and it is registered with
        /// the ID mapper under its database track ID.
        /// </summary>
        private void BeginQueueTask(TraceState traceState, TraceID id, TraceID parentId,
            key_STRING_HANDLE nameHandle, UInt64 timestamp)
        {
            IStringHandle handle = m_DB.FindStringHandle(nameHandle);
            if (handle == null)
                handle = m_DB.GetStringHandle("Missing task name");

            TrackState loc_Track = traceState.CurrentTrack;
            // The ITT API checks the ID name and whether it's been destroyed
            if (!IsValidFreeID(id, timestamp) || traceState.DeferredId2Obj.ContainsKey(id))
            {
                m_Logger.Error("QueueTaskBegin: An object with ID {0} already exists.", id);
                return;
            }
            // The depth is reserved only after the ID checks pass, so a rejected begin does not
            // leak a depth slot.
            int loc_Depth = FindFirstAvailableDepth(loc_Track);

            // Construct the actual ITrackObject by delegating up to the process.
            IPaObject loc_Object = loc_Track.DBTrackObject.CreateQueueTask(handle, timestamp, (UInt64)loc_Depth);
            traceState.DeferredId2Obj.Add(id, loc_Object); // This holds onto the object until the id-based events are processed

            // Also create a mapping in the ID->DB mapping to keep the DB-level ID mapping
            UInt32 loc_dbid = loc_Object.GetTrackId();
            AssignIDToObject(traceState, loc_dbid, loc_Object, id, timestamp);
            // A non-null parent ID is recorded as a child-of relation from this task to the parent
            // at the begin timestamp.
            if (!IsNullID(parentId))
                AddRelationMap(traceState, dbTypeConverter.IttRelation2PaRelation(dbTypeConverter.__itt_relation.__itt_relation_is_child_of), timestamp, id, parentId);

            // Clean Up
            loc_Object.Dispose();

            loc_Track.SampleBeginTime(timestamp);
            loc_Track.mNumObjects++;
        }

        /// <summary>
        /// Ends a queue task found by its ID. If the end is earlier than the begin, it is logged
        /// and ignored, so the depth slot stays taken. The object stays in DeferredId2Obj after a
        /// successful end. It is removed only by a DestroyID entry or by the sweep at the end of
        /// ProcessDeferredEntries, so metadata recorded after the end can still reach it.
        /// </summary>
        private void EndQueueTask(TraceState traceState, TraceID id, UInt64 timeStamp)
        {
            TrackState loc_Track = traceState.CurrentTrack;

            IPaObject loc_Object;
            if (!traceState.DeferredId2Obj.TryGetValue(id, out loc_Object))
            {
                m_Logger.Error("Queue task {0} not found.", id);
                return;
            }

            if (loc_Object.GetBeginTime() > timeStamp)
            {
                m_Logger.Error("Queue task {0} had invalid timestamps (start = {1}, end = {2}).", id, loc_Object.GetBeginTime(), timeStamp);
                return;
            }

            loc_Object.SetEndTime(timeStamp);
            loc_Track.DepthSlots[(int)loc_Object.GetDepth()] = false; // Mark depth available
            m_DBW.QueueDispose(loc_Object);
            loc_Track.SampleTime(timeStamp);
            // Interlocked keeps the count correct even if the counters are touched from more than
            // one thread.
            Interlocked.Increment(ref m_numIttQueueTasks);
        }

        /// <summary>
        /// Starts a frame on the global frame track. A null ID is accepted. Such a frame is pushed
        /// onto the track but not stored by ID, so only an EndFrame with a null ID can close it
        /// through CurrentObject.
        /// </summary>
        private void BeginFrame(TraceState traceState, TraceID id, UInt64 timestamp)
        {
            TrackState loc_Track = GetGlobalFrameTrack(traceState);
            // Frames breaks the API contract of checking first if it's a valid ID
            if (!IsNullID(id))
            {
                if (!IsValidFreeID(id, timestamp) || traceState.DeferredId2Obj.ContainsKey(id))
                {
                    m_Logger.Error("FrameBegin: An object with ID {0} already exists.", id);
                    return;
                }
            }
            int loc_Depth = FindFirstAvailableDepth(loc_Track);

            // The frame name is built from the frame count before it is incremented, so the first
            // frame gets index 0, the next gets 1, and so on.
            IStringHandle loc_FrameName = m_DB.GetStringHandleFrame(DBConstants.ProcessType.Frame, (UInt64)m_numIttFrames);
            Interlocked.Increment(ref m_numIttFrames);
            IPaObject loc_Object = loc_Track.DBTrackObject.CreateFrame(loc_FrameName, timestamp, (UInt64) loc_Depth);
            if (!IsNullID(id))
            {
                traceState.DeferredId2Obj.Add(id, loc_Object); // This holds onto the object until the id-based events are processed

                // Also create a mapping in the ID->DB mapping to keep the DB-level ID mapping happy
                UInt32 loc_dbid = loc_Object.GetTrackId();
                AssignIDToObject(traceState, loc_dbid, loc_Object, id, timestamp);
            }
            loc_Track.PushObject(loc_Object);
            loc_Track.SampleTime(timestamp);
        }

        /// <summary>
        /// Closes a frame, either by ID or, for a null ID, the track's current object. An end
        /// earlier than the begin is logged and ignored. On success the depth slot is freed, every
        /// ID mapping to the object is dropped, and the object is popped and disposed.
        /// </summary>
        private void EndFrame(TraceState traceState, TraceID id, UInt64 timeStamp)
        {
            TrackState loc_Track = GetGlobalFrameTrack(traceState);

            IPaObject loc_Object = null;
            if (IsNullID(id))
            {
                loc_Object = loc_Track.CurrentObject; // If ITT gave a null handle, then it should be the last frame pushed
                if(loc_Object == null)
                {
                    m_Logger.Error("EndFrame: No active frames.");
                    return;
                }
            }
            else if (!traceState.DeferredId2Obj.TryGetValue(id, out loc_Object))
            {
                m_Logger.Error("Frame with ID {0} not found.", id);
                return;
            }

            if (loc_Object.GetBeginTime() > timeStamp)
            {
                m_Logger.Error("Frame {0} had invalid timestamps (start = {1}, end = {2}).", id, loc_Object.GetBeginTime(), timeStamp);
                return;
            }
            loc_Object.SetEndTime(timeStamp);
            loc_Track.DepthSlots[(int)loc_Object.GetDepth()] = false;

            // A frame closed by a null ID may still have been begun with an ID. Every key pointing
            // at this object is removed so the end-of-replay sweep does not dispose it a second
            // time.
            if (IsNullID(id))
            {
                TraceID[] loc_OldIDs =  traceState.DeferredId2Obj.Where((dictItem) => (dictItem.Value == loc_Object)).Select((dictItem) => (dictItem.Key)).ToArray();
                foreach (TraceID loc_OldId in loc_OldIDs)
                {
                    traceState.DeferredId2Obj.Remove(loc_OldId);
                }
            }
            else
                traceState.DeferredId2Obj.Remove(id);

            loc_Track.RemoveObject(loc_Object);

            m_DBW.QueueDispose(loc_Object);
            loc_Track.SampleTime(timeStamp);
        }

        /// <summary>
        /// Named events are matched by name handle rather than by ID. If the handle cannot be
        /// resolved, the event is dropped before any depth or object is created, so it does not
        /// count toward m_numIttEvents.
        /// </summary>
        private void BeginEvent(TraceState traceState, key_STRING_HANDLE nameHandle, UInt64 timestamp)
        {
            IStringHandle loc_strHandle = m_DB.FindStringHandle(nameHandle);
            if (loc_strHandle == null)
            {
                m_Logger.Error("BeginEvent: Missing ITT event name");
                return;
            }

            EventTrackState eventTrackState = GetGlobalEventTrack(traceState);
            int depth = FindFirstAvailableDepth(eventTrackState);
            Interlocked.Increment(ref m_numIttEvents);

            IPaObject eventObject = eventTrackState.DBTrackObject.CreateEvent(loc_strHandle, timestamp, (UInt64)depth);
            eventTrackState.PushObject(eventObject);
            eventTrackState.SampleTime(timestamp);
        }

        /// <summary>
        /// Closes the open event that FindObject returns for this name handle. A missing name, no
        /// open event, or an end earlier than the begin is each logged and ignored. Otherwise the
        /// depth slot is freed and the object is removed and disposed.
        /// </summary>
        private void EndEvent(TraceState traceState, key_STRING_HANDLE nameHandle, UInt64 timestamp)
        {
            IStringHandle loc_strHandle = m_DB.FindStringHandle(nameHandle);
            if (loc_strHandle == null)
            {
                m_Logger.Error("BeginEvent: Missing ITT event name");
                return;
            }

            EventTrackState eventTrackState = GetGlobalEventTrack(traceState);
            // Pop using a Dispose
            IPaObject loc_Object = eventTrackState.FindObject(loc_strHandle.GetInternalHandle());
            if (loc_Object == null)
            {
                m_Logger.Error("Event: No matching event with name \"{0}\".", loc_strHandle.ToString());
                return;
            }

            if(loc_Object.GetBeginTime() > timestamp)
            {
                m_Logger.Error("Event {0} had invalid timestamps (start = {1}, end = {2}).", loc_strHandle.ToString(), loc_Object.GetBeginTime(), timestamp);
                return;
            }

            loc_Object.SetEndTime(timestamp);
            eventTrackState.DepthSlots[(int)loc_Object.GetDepth()] = false; // Mark depth available
            eventTrackState.RemoveObject(loc_Object);
            m_DBW.QueueDispose(loc_Object);
            eventTrackState.SampleTime(timestamp);
        }

        /// <summary>
        /// Attaches one replayed metadata value. With a non-null ID, the target is the object held
        /// under that ID, so it must not yet have been destroyed. With a null ID, the target is
        /// found in the finished database tables from the recorded PID, TID and scope. Every
        /// failure is logged and returns without attaching anything.
        /// </summary>
        private void ParseDeferredMetadata(TraceState traceState, IttScope in_Scope, TraceID in_ID, IStringHandle in_Key, byte in_DataType, ulong in_Data, ulong in_Pid, ulong in_Tid)
        {
            if(in_Key == null)
            {
                m_Logger.Error("Null metadata name.");
                return;
            }

            // If we are an object, we will have no scope and use the metadata target ID
            if (!IsNullID(in_ID))
            {
                TrackState loc_Track = traceState.CurrentTrack;

                IPaObject loc_Object;
                if (traceState.DeferredId2Obj.TryGetValue(in_ID, out loc_Object))
                {
                    if (!AddMetadataByDetailObject(loc_Object, in_Key, in_DataType, in_Data))
                    {
                        m_Logger.Error("Failed to add metadata \"{0}\" to target with ID {1}.", in_Key, in_ID);
                        return;
                    }
                }
                else
                {
                    m_Logger.Error("Cannot find metadata \"{0}\" target with ID {1}.", in_Key, in_ID);
                    return;
                }
            }
            // Otherwise we will have no target id and use the Process, Track, and Scope
            else
            {
                bool loc_FoundIt = false;

                key_DETAIL_OBJECT loc_TargetDetail = new key_DETAIL_OBJECT();
                loc_TargetDetail.START_TIME = UInt64.MaxValue;
                // Get the corresponding Process and Track
                {
                    // Need to recreate the parsing path from the DB level because this search takes place after the DB
                    // is complete.
                    // Lookup the PID index...
                    UInt32 loc_PIDIndex;
                    data_PID_TRACKGROUP loc_PIDData;
                    loc_FoundIt = false;
                    // Linear scan of the PID table. PID8 is the row index plus one, so a match at
                    // row 0 gives PID8 = 1 and a match at row 4 gives PID8 = 5.
                    for (loc_PIDIndex = 0; loc_PIDIndex < m_DB.db_PID.Count ; loc_PIDIndex++)
                    {
                        m_DB.db_PID.Get(loc_PIDIndex, out loc_PIDData);
                        if (loc_PIDData.PROCESS_HANDLE == in_Pid)
                        {
                            loc_TargetDetail.PID8 = (byte)(loc_PIDIndex + 1);
                            loc_FoundIt = true;
                            break;
                        }
                    }

                    if (!loc_FoundIt)
                    {
                        m_Logger.Error("Cannot find PID {0} to add queue task metadata by scope.", in_Pid);
                        return;
                    }

                    // Lookup the TID index...
                    loc_FoundIt = false;
                    UInt32 loc_TIDIndex;
                    data_PID_TID loc_TIDData;
                    // A TID row matches only if it belongs to the track group found above, because
                    // the same thread handle could appear under more than one group.
                    for (loc_TIDIndex = 0; loc_TIDIndex < m_DB.db_PID_TID.Count; loc_TIDIndex++)
                    {
                        m_DB.db_PID_TID.Get(loc_TIDIndex, out loc_TIDData);
                        if (loc_TIDData.TRACKGROUP_ID8 == loc_TargetDetail.PID8 && loc_TIDData.TID_HANDLE_64 == in_Tid)
                        {
                            loc_TargetDetail.TID8 = loc_TIDData.TRACK_ID8;
                            loc_FoundIt = true;
                            break;
                        }
                    }

                    if (!loc_FoundIt)
                    {
                        m_Logger.Error("Cannot find TID {0} to add queue task metadata by scope.", in_Tid);
                        return;
                    }
                }

                // Lookup the final target ID...
                switch (in_Scope)
                {
                    case IttScope.Task:
                        loc_TargetDetail.OBJECT_TYPE = dbTypeConverter.PaType2DbType(PaObjectType.QueueTask);
                        loc_FoundIt = true;
                        break;
                    case IttScope.Marker:
                        loc_TargetDetail.OBJECT_TYPE = dbTypeConverter.PaType2DbType(PaObjectType.Marker);
                        loc_FoundIt = true;
                        break;
                    default:
                        break;
                }

                if(!loc_FoundIt)
                {
                    m_Logger.Error("Invalid type to add queue task metadata by scope.");
                    return;
                }

                loc_FoundIt = false;
                // The iterator is positioned from the assembled seek key. Only the first record it
                // yields is examined, and it is accepted only if its PID8, TID8 and object type
                // all equal the target's. At most one object receives the metadata.
                ITreeIterator<key_DETAIL_OBJECT, data_DETAIL_OBJECT> loc_Iterator = m_DB.db_DETAIL_OBJECT.GetIterator(loc_TargetDetail, out loc_FoundIt);
                if (loc_Iterator.Valid)
                {
                    key_DETAIL_OBJECT loc_Key;
                    data_DETAIL_OBJECT loc_Data;
                    loc_Iterator.GetCurrent(out loc_Key, out loc_Data);

                    if (loc_Key.PID8 == loc_TargetDetail.PID8 && loc_Key.TID8 == loc_TargetDetail.TID8 && loc_Key.OBJECT_TYPE == loc_TargetDetail.OBJECT_TYPE)
                    {
                        if (AddMetadataByParseID(loc_Data.PARSE_ID, in_Key, in_DataType, in_Data))
                            loc_FoundIt = true;
                    }
                }

                if (!loc_FoundIt)
                {
                    m_Logger.Error("Failed to add queue task metadata \"{0}\" to target by scope.", in_Key);
                    return;
                }

                loc_Iterator.Close();
            }
        }
        #endregion Deferred Parsing
    }
}
