/*
 * Turns TAL trace commands into database objects: each handler reads its arguments from the
 * ManagedCommand by position, then updates parse state or writes through m_DB and m_TraceInfo.
 * Processes are TrackGroupState entries keyed by PID in m_activeTrackGroups and
 * m_defaultTrackGroups. CreateProcess makes a group current for the module and clock commands that
 * follow, and the static g_lastFlushTime, set by the flush-time commands, stamps new groups,
 * modules and clock domains. Tasks pair up through each track's object stack and virtual tasks
 * through m_VirtualTasks by ID, and finished objects go to m_DBW.QueueDispose.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using GT.TraceAnalysis;
using GT.TraceAnalysis.Trace;
using PaCore.PaObjectModel;
using dt = PaCore.DataBase.dbTypeConverter;

namespace PaCore.DataBase
{
  /// <summary>
  /// Handlers of the TAL annotation and task opcodes, and the task, clock and track-name helpers
  /// the other handlers share.
  /// </summary>
  internal partial class DBParse : IDBParse
  {
    #region TAL handlers
    private void Handle_TAL_ANNOTE_PID_NAME(TraceState in_TState, ManagedCommand in_Cmd)
    {
      UInt64 pid = in_Cmd.GetArgAsU64(0);
      string name = in_Cmd.GetArgAsString(1);
      TrackGroupState tgs;
      if (!m_activeTrackGroups.TryGetValue(pid, out tgs) && !m_defaultTrackGroups.TryGetValue(pid, out tgs))
      {
        m_Logger.Warning("Name \"{0}\" given to unknown process {1}.", name, pid);
        return;
      }
      // The name is kept on the parse state as well as given to the database process.
      tgs.name = name;
      tgs.tg_process.SetName(m_DB.GetStringHandle(name));
    }

    private void Handle_TAL_ANNOTE_TID_NAME(TraceState in_TState, ManagedCommand in_Cmd)
    {
      UInt64 tid = in_Cmd.GetArgAsU64(0);
      string name = in_Cmd.GetArgAsString(1);
      // The PID is the trace state's default; passing the current track lets SetTrackName rename
      // it at once when its TID matches.
      SetTrackName(GetDefaultPID(in_TState), tid, name, in_TState.CurrentTrack);
    }

    private void Handle_TAL_ANNOTATE_THREAD_NAME(TraceState in_TState, ManagedCommand in_Cmd)
    {
      string name = in_Cmd.GetArgAsString(0);
      if (in_TState.CurrentTrack == null)
      {
        m_Logger.Warning("Thread name \"{0}\" given with no current thread.", name);
        return;
      }
      // Names the current thread by its default TID, so the TID check in SetTrackName holds only
      // if that TID is the current track's.
      SetTrackName(GetDefaultPID(in_TState), GetDefaultTID(in_TState), name, in_TState.CurrentTrack);
    }

    private void Handle_TAL_ANNOTE_TID_PARENT_PID(TraceState in_TState, ManagedCommand in_Cmd)
    {
      UInt64 tid = in_Cmd.GetArgAsU64(0);
      UInt64 pid = in_Cmd.GetArgAsU64(1);
      // A later annotation for the same TID replaces the earlier parent PID.
      m_TIDPIDs[tid] = pid;
    }

    private void Handle_TAL_OPCODE_ID_CREATED(TraceState in_TState, ManagedCommand in_Cmd)
    {
      UInt64 timestamp = in_Cmd.GetArgAsU64(0);
      TraceID the_ID = new TraceID(in_Cmd.GetArgAsId(1));
      // IDs pass through StripNS before any use, here and in every ID handler below, so the
      // deferred entry and the record see the same value.
      StripNS(ref the_ID);
      CreateDeferredParseEntry(PostProcessEntryType.CreateID, the_ID, timestamp);
      RecordID(in_TState, the_ID, timestamp);
    }

    private void Handle_TAL_OPCODE_ID_RETIRED(TraceState in_TState, ManagedCommand in_Cmd)
    {
      UInt64 timestamp = in_Cmd.GetArgAsU64(0);
      TraceID the_ID = new TraceID(in_Cmd.GetArgAsId(1));
      StripNS(ref the_ID);
      CreateDeferredParseEntry(PostProcessEntryType.DestroyID, the_ID, timestamp);
      RetireID(in_TState, the_ID, timestamp);
    }

    private void Handle_TAL_OPCODE_ADD_TASK_RELATION(TraceState in_TState, ManagedCommand in_Cmd)
    {
      AddRelationToCurrent(in_TState, in_Cmd, "AddTaskRelation");
    }

    private void Handle_TAL_OPCODE_ADD_RELATION_TO_CURRENT(TraceState in_TState, ManagedCommand in_Cmd)
    {
      AddRelationToCurrent(in_TState, in_Cmd, "AddRelationToCurrent");
    }

    private void Handle_TAL_OPCODE_ADD_RELATION_THIS(TraceState in_TState, ManagedCommand in_Cmd)
    {
      AddRelationToCurrent(in_TState, in_Cmd, "AddRelationThis");
    }

    private void AddRelationToCurrent(TraceState in_TState, ManagedCommand in_Cmd, string in_What)
    {
      if (in_TState.CurrentTrack == null || in_TState.CurrentTrack.CurrentObject == null)
      {
        m_Logger.Warning("Ignoring {0}: No object to associate with.", in_What);
        return;
      }
      // The relation comes from argument -1 and the stamp and tail ID from 0 and 1; the head of
      // the relation is the track's current object.
      TAL_RELATION relation = (TAL_RELATION)in_Cmd.GetArgAsU8(-1);
      UInt64 timestamp = in_Cmd.GetArgAsU64(0);
      TraceID tail = new TraceID(in_Cmd.GetArgAsId(1));
      StripNS(ref tail);
      // A null tail is rejected as an error, while a missing current object above is only a
      // warning.
      if (IsNullID(tail))
      {
        m_Logger.Error("{0}: Cannot use null IDs to define object relations.", in_What);
        return;
      }
      AddRelationMapThis(in_TState.CurrentTrack.CurrentObject, timestamp, dt.TalRelation2PaRelation(relation), tail);
    }

    private void Handle_TAL_OPCODE_ADD_RELATION(TraceState in_TState, ManagedCommand in_Cmd)
    {
      TAL_RELATION relation = (TAL_RELATION)in_Cmd.GetArgAsU8(-1);
      UInt64 timestamp = in_Cmd.GetArgAsU64(0);
      TraceID head = new TraceID(in_Cmd.GetArgAsId(1));
      StripNS(ref head);
      TraceID tail = new TraceID(in_Cmd.GetArgAsId(2));
      StripNS(ref tail);
      if (IsNullID(head) || IsNullID(tail))
      {
        m_Logger.Error("AddRelation: Cannot use null IDs to define object relations.");
        return;
      }
      // Equal head and tail would relate an ID to itself, so the pair is dropped with a warning.
      if (head == tail)
      {
        m_Logger.Warning("Recursive relationship defined for ID {0}, ignoring.", head);
        return;
      }
      AddRelationMap(in_TState, dt.TalRelation2PaRelation(relation), timestamp, head, tail);
    }

    private void Handle_TAL_ANNOTE_MASTERPROCESS(TraceState in_TState, ManagedCommand in_Cmd)
    {
      SetMasterProcess(in_TState, in_Cmd.GetArgAsU64(0));
    }

    private void Handle_TAL_ANNOTE_MASTERPROCESS_ID(TraceState in_TState, ManagedCommand in_Cmd)
    {
      // Same handling as Handle_TAL_ANNOTE_MASTERPROCESS.
      SetMasterProcess(in_TState, in_Cmd.GetArgAsU64(0));
    }

    /// <summary>
    /// The master process is the one whose clock the other processes share; its group becomes
    /// current.
    /// </summary>
    private void SetMasterProcess(TraceState in_TState, UInt64 in_PID)
    {
      m_masterPID = in_PID;
      m_TraceInfo.SetMetaData(MetaDataType.MasterPID, in_PID);
      // CreateProcess makes the master's group current, reusing the group if it already exists.
      CreateProcess(in_TState, in_PID, null);
    }

    private TrackGroupState CreateProcess(TraceState in_TState, UInt64 in_PID, string in_Name)
    {
      TrackGroupState tgs;
      // An existing active group is reused and in_Name is then ignored. A new group is named
      // in_Name, or "Process 42" for PID 42 when no name is given, stamped with g_lastFlushTime
      // and stored in both maps.
      if (!m_activeTrackGroups.TryGetValue(in_PID, out tgs))
      {
        tgs = new TrackGroupState(in_PID, 0);
        tgs.name = in_Name;
        IStringHandle name = (in_Name != null) ? m_DB.GetStringHandle(in_Name) : m_DB.GetStringHandle("Process {0}", (object)in_PID);
        tgs.tg_process = m_TraceInfo.CreateTrackGroup(name, DBParse.g_lastFlushTime, in_PID, false);
        m_defaultTrackGroups[in_PID] = m_activeTrackGroups[in_PID] = tgs;
      }
      // The group becomes current whether it was found or made.
      in_TState.CurrentTrackGroup = tgs;
      return tgs;
    }

    private void Handle_TAL_ANNOTE_PSEUDO_PROCESS(TraceState in_TState, ManagedCommand in_Cmd)
    {
      UInt64 pid = in_Cmd.GetArgAsU64(0);
      string name = in_Cmd.GetArgAsString(1);
      TrackGroupState tgs = CreateProcess(in_TState, pid, name);
      TrackGroupState masterTGS;
      // A pseudo process without a clock takes the master's frequency and time base, which works
      // only if the master's clock parameters came earlier.
      if (tgs.clockDomain == null && m_activeTrackGroups.TryGetValue(m_masterPID, out masterTGS) && masterTGS.clockDomain != null)
      {
        CommonHandleClockParams(in_TState, pid, masterTGS.clockDomain.Frequency, masterTGS.clockDomain.TimeBase);
      }
    }

    private void Handle_TAL_ANNOTE_MODULEINFO(TraceState in_TState, ManagedCommand in_Cmd)
    {
      AddModule(in_TState.CurrentTrackGroup, in_Cmd.GetArgAsU64(0), in_Cmd.GetArgAsU64(1), in_Cmd.GetArgAsString(2));
    }

    private void Handle_TAL_ANNOTE_MODULEINFO_ID(TraceState in_TState, ManagedCommand in_Cmd)
    {
      TrackGroupState tgs;
      if (!m_activeTrackGroups.TryGetValue(in_Cmd.GetArgAsU64(0), out tgs))
        tgs = in_TState.CurrentTrackGroup;
      AddModule(tgs, in_Cmd.GetArgAsU64(1), in_Cmd.GetArgAsU64(2), in_Cmd.GetArgAsString(3));
    }

    /// <summary>
    /// Modules give the address ranges function names are resolved in.
    /// </summary>
    private void AddModule(TrackGroupState in_Group, UInt64 in_Base, UInt64 in_Size, string in_Name)
    {
      ModuleInfo module;
      module.lo = in_Base;
      // hi is base plus size: base 4096 and size 512 give 4096 to 4608.
      module.hi = in_Base + in_Size;
      module.name = in_Name;
      // The module is recorded for address lookup even without a group; only the database module
      // needs one.
      m_Modules.Add(module);
      if (in_Group != null)
        in_Group.tg_process.CreateModuleInfo(m_DB.GetStringHandle(in_Name), DBParse.g_lastFlushTime);
    }

    private void Handle_TAL_ANNOTE_CLOCKPARAMS_ID(TraceState in_TState, ManagedCommand in_Cmd)
    {
      UInt64 PID = in_Cmd.GetArgAsU64(0);
      UInt64 inputTimeBase = in_Cmd.GetArgAsU64(1);
      UInt64 inputClockFrequency = in_Cmd.GetArgAsU64(2);
      // The command carries the time base before the frequency, and the helper takes them the
      // other way round.
      CommonHandleClockParams(in_TState, PID, inputClockFrequency, inputTimeBase);
    }

    /// <summary>
    /// Gives the process its clock domain and a time domain object carrying the frequency. PID 0
    /// names the current process.
    /// </summary>
    private void CommonHandleClockParams(TraceState in_TState, UInt64 in_PID, UInt64 in_Frequency, UInt64 in_TimeBase)
    {
      TrackGroupState tgs;
      if (!m_activeTrackGroups.TryGetValue(in_PID, out tgs))
        tgs = in_TState.CurrentTrackGroup;
      if (tgs == null)
      {
        m_Logger.Error("Clock parameters for unknown process {0}.", in_PID);
        return;
      }
      // A zero frequency is refused, and the group keeps any clock it had.
      if (0 == in_Frequency)
      {
        m_Logger.Error("Clock parameters with zero frequency for process {0}.", tgs.PID);
        return;
      }
      // A valid call replaces the group's clock domain and makes a new time domain numbered by
      // m_domain, so the first is "Clock Domain 1".
      tgs.clockDomain = new ClockDomain(in_Frequency, in_TimeBase, DBParse.g_lastFlushTime);
      tgs.tg_domain = tgs.tg_process.CreateTimeDomain(m_DB.GetStringHandle("Clock Domain {0}", ++m_domain), in_TimeBase);
      tgs.tg_domain.SetMetaData(MetaDataType.Frequency, in_Frequency);
    }

    private void Handle_TAL_ANNOTE_VERSION(TraceState in_TState, ManagedCommand in_Cmd)
    {
      m_FileVersion = in_Cmd.GetArgAsU32(0);
      // A version outside the supported range stops the parse by throwing.
      if (m_FileVersion < PA_FILE_MIN_VERSION || m_FileVersion > PA_FILE_MAX_VERSION)
      {
        m_Logger.Error("Trace file version {0} is not supported.", m_FileVersion);
        throw new UnsupportedTraceFileFormatException();
      }
    }

    private void Handle_TAL_ANNOTE_BUILD_VERSION(TraceState in_TState, ManagedCommand in_Cmd)
    {
      ((IPaObject)m_TraceInfo).SetParameter<IStringHandle>(m_DB.GetStringHandle("BUILD_VERSION"), m_DB.GetStringHandle(in_Cmd.GetArgAsString(0)));
    }

    private void Handle_TAL_ANNOTE_CLOCK_JITTER(TraceState in_TState, ManagedCommand in_Cmd)
    {
      m_TraceInfo.SetMetaData(MetaDataType.Jitter, in_Cmd.GetArgAsU64(0));
    }

    private void Handle_TAL_ANNOTE_PLATFORM(TraceState in_TState, ManagedCommand in_Cmd)
    {
      string[] tokens = in_Cmd.GetArgAsString(0).Split('|');
      // Tokens are trimmed and matched to cPlatformNames by position, so " a | b " sets the first
      // two names to "a" and "b"; extra tokens or extra names are skipped.
      for (int i = 0; i < tokens.Length && i < cPlatformNames.Length; ++i)
      {
        ((IPaObject)m_TraceInfo).SetParameter<IStringHandle>(m_DB.GetStringHandle(cPlatformNames[i]), m_DB.GetStringHandle(tokens[i].Trim()));
      }
    }

    private void Handle_TAL_ANNOTE_STRING_HANDLE(TraceState in_TState, ManagedCommand in_Cmd)
    {
      UInt64 handle = in_Cmd.GetArgAsHandle(0);
      string name = in_Cmd.GetArgAsString(1);
      IStringHandle existingSH;
      // Announcing a handle again with the same text is allowed and refreshes it; different text
      // is logged, and the first mapping is kept.
      if (m_TraceID2StringHandle.TryGetValue(handle, out existingSH) && existingSH.ToString() != name)
      {
        m_Logger.Error("Inconsistent string handles ({0}) for string \"{1}\".", handle, name);
        return;
      }
      m_TraceID2StringHandle[handle] = m_DB.GetStringHandle(SHTypes.StringHandle, name);
    }

    private void Handle_TAL_ANNOTE_COUNTER_SAMPLE_TYPE(TraceState in_TState, ManagedCommand in_Cmd)
    {
      TODO_DB_POPULATE("TAL_ANNOTE_COUNTER_SAMPLE_TYPE");
    }

    private void Handle_TAL_ANNOTE_TASK_COLOR(TraceState in_TState, ManagedCommand in_Cmd)
    {
      // The task is named by a string handle from the file rather than by a literal string.
      m_DB.SetColorMap(DecodeStringHandleFromFile(SHTypes.Task, in_Cmd.GetArgAsHandle(0)), in_Cmd.GetArgAsU32(1));
    }

    private void Handle_TAL_ANNOTE_NAMED_TASK_COLOR(TraceState in_TState, ManagedCommand in_Cmd)
    {
      m_DB.SetColorMap(m_DB.GetStringHandle(SHTypes.Task, in_Cmd.GetArgAsString(0)), in_Cmd.GetArgAsU32(1));
    }

    private void Handle_TAL_ANNOTE_TRACE_BUFFER_FLUSH_TIME(TraceState in_TState, ManagedCommand in_Cmd)
    {
      // Only argument 1 is used. g_lastFlushTime is static, so it is shared by every DBParse and
      // holds until the next flush command.
      DBParse.g_lastFlushTime = in_Cmd.GetArgAsU64(1);
    }

    private void Handle_TAL_ANNOTE_TRACE_BUFFER_FLUSH_TIME2(TraceState in_TState, ManagedCommand in_Cmd)
    {
      // Same as Handle_TAL_ANNOTE_TRACE_BUFFER_FLUSH_TIME.
      DBParse.g_lastFlushTime = in_Cmd.GetArgAsU64(1);
    }

    private void Handle_TAL_OPCODE_BEGIN_TASK(TraceState in_TState, ManagedCommand in_Cmd)
    {
      // Tasks without an ID pass ITT_NULL_ID, which BeginTalTask skips when assigning IDs; the
      // name here comes from the function address.
      BeginTalTask(in_TState, in_Cmd.GetArgAsU64(0), ITT_NULL_ID, FunctionHandle(in_Cmd.GetArgAsU64(1)));
    }

    private void Handle_TAL_OPCODE_BEGIN_NAMED_TASK(TraceState in_TState, ManagedCommand in_Cmd)
    {
      BeginTalTask(in_TState, in_Cmd.GetArgAsU64(0), ITT_NULL_ID, m_DB.GetStringHandle(SHTypes.Task, in_Cmd.GetArgAsString(1)));
    }

    private void Handle_TAL_OPCODE_BEGIN_NAMED_TASK_H(TraceState in_TState, ManagedCommand in_Cmd)
    {
      BeginTalTask(in_TState, in_Cmd.GetArgAsU64(0), ITT_NULL_ID, DecodeStringHandleFromFile(SHTypes.Task, in_Cmd.GetArgAsHandle(1)));
    }

    private void Handle_TAL_OPCODE_BEGIN_TASK_WITH_ID(TraceState in_TState, ManagedCommand in_Cmd)
    {
      BeginTalTask(in_TState, in_Cmd.GetArgAsU64(0), new TraceID(in_Cmd.GetArgAsId(1)), FunctionHandle(in_Cmd.GetArgAsU64(2)));
    }

    private void Handle_TAL_OPCODE_BEGIN_NAMED_TASK_WITH_ID(TraceState in_TState, ManagedCommand in_Cmd)
    {
      BeginTalTask(in_TState, in_Cmd.GetArgAsU64(0), new TraceID(in_Cmd.GetArgAsId(1)), m_DB.GetStringHandle(SHTypes.Task, in_Cmd.GetArgAsString(2)));
    }

    private void Handle_TAL_OPCODE_BEGIN_NAMED_TASK_H_WITH_ID(TraceState in_TState, ManagedCommand in_Cmd)
    {
      BeginTalTask(in_TState, in_Cmd.GetArgAsU64(0), new TraceID(in_Cmd.GetArgAsId(1)), DecodeStringHandleFromFile(SHTypes.Task, in_Cmd.GetArgAsHandle(2)));
    }

    private IStringHandle FunctionHandle(UInt64 in_Address)
    {
      // The name is resolved from the address, and a debug info entry links the handle to that
      // address.
      IStringHandle sh = m_DB.GetStringHandle(SHTypes.Task, FunctionName(in_Address));
      CreateDebugInfoEntry(sh, in_Address);
      return sh;
    }

    private void BeginTalTask(TraceState in_TState, UInt64 in_Stamp, TraceID in_ID, IStringHandle in_Name)
    {
      StripNS(ref in_ID);
      // BeginTaskCommon returns null when there is no track or database track, which is logged
      // below.
      IPaObject task = BeginTaskCommon(in_TState.CurrentTrack, in_Stamp, in_Name);
      if (task == null)
      {
        m_Logger.Error("Error creating task \"{0}\".", in_Name);
        return;
      }
      // An ID is assigned at the task's begin stamp, and only when one was given.
      if (!IsNullID(in_ID))
      {
        AssignIDToObject(in_TState, task.GetTrackId(), task, in_ID, in_Stamp);
      }
    }

    private void Handle_TAL_OPCODE_SET_CURRENT_TASKID(TraceState in_TState, ManagedCommand in_Cmd)
    {
      TraceID the_ID = new TraceID(in_Cmd.GetArgAsId(0));
      StripNS(ref the_ID);
      // The ID goes to the current object with that object's begin time as its stamp, so the ID
      // covers it from its start.
      IPaObject current = in_TState.CurrentTrack.CurrentObject;
      if (current == null || IsNullID(the_ID))
      {
        m_Logger.Warning("Ignoring SetCurrentTaskID {0}: No task to give it to.", the_ID);
        return;
      }
      AssignIDToObject(in_TState, current.GetTrackId(), current, the_ID, current.GetBeginTime());
    }

    private void Handle_TAL_OPCODE_END_TASK(TraceState in_TState, ManagedCommand in_Cmd)
    {
      // Only an open object of the task type m_TaskType8 can be ended here; anything else on top
      // of the stack is left in place.
      if (in_TState.CurrentTrack.CurrentObject == null ||
          in_TState.CurrentTrack.CurrentObject.GetObjectType() != m_TaskType8)
      {
        m_Logger.Warning("Ignoring stray end task.");
        return;
      }
      // Interlocked keeps the counter exact if handlers run on several threads.
      Interlocked.Increment(ref m_numTalTasks);
      EndTaskCommon(in_TState.CurrentTrack, in_Cmd.GetArgAsU64(0));
    }

    private void Handle_TAL_OPCODE_TASK_STOLEN(TraceState in_TState, ManagedCommand in_Cmd)
    {
      TODO_DB_POPULATE("TAL_OPCODE_TASK_STOLEN");
    }

    private void Handle_TAL_OPCODE_NAMED_MARKER(TraceState in_TState, ManagedCommand in_Cmd)
    {
      UInt64 timestamp = in_Cmd.GetArgAsU64(0);
      IStringHandle sh_Marker = m_DB.GetStringHandle(SHTypes.Marker, in_Cmd.GetArgAsString(1));
      // A marker is a single point in time, so once made it is queued for disposal at once.
      IPaObject marker = in_TState.CurrentTrack.DBTrackObject.CreateMarker(sh_Marker, timestamp, IttScope.Thread);
      if (marker == null)
      {
        m_Logger.Error("Error creating marker \"{0}\".", sh_Marker);
        return;
      }
      in_TState.CurrentTrack.LastMarker = marker;
      in_TState.CurrentTrack.SampleTime(timestamp);
      Interlocked.Increment(ref m_numTalMarkers);
      m_DBW.QueueDispose(marker);
    }

    private void Handle_TAL_OPCODE_BEGIN_NAMED_VIRTUAL_TASK_WITH_ID(TraceState in_TState, ManagedCommand in_Cmd)
    {
      BeginVirtualTask(in_TState, in_Cmd.GetArgAsU64(0), new TraceID(in_Cmd.GetArgAsId(1)), m_DB.GetStringHandle(SHTypes.TaskGroup, in_Cmd.GetArgAsString(2)));
    }

    private void Handle_TAL_OPCODE_BEGIN_NAMED_VIRTUAL_TASK_H_WITH_ID(TraceState in_TState, ManagedCommand in_Cmd)
    {
      BeginVirtualTask(in_TState, in_Cmd.GetArgAsU64(0), new TraceID(in_Cmd.GetArgAsId(1)), DecodeStringHandleFromFile(SHTypes.TaskGroup, in_Cmd.GetArgAsHandle(2)));
    }

    /// <summary>
    /// A virtual task is a task group: it is kept by ID until its end, which may come on another
    /// thread.
    /// </summary>
    private void BeginVirtualTask(TraceState in_TState, UInt64 in_Stamp, TraceID in_ID, IStringHandle in_Name)
    {
      StripNS(ref in_ID);
      // A virtual task can be found again only by its ID, so one with a null ID could never be
      // ended and is dropped.
      if (IsNullID(in_ID))
      {
        m_Logger.Warning("Virtual task \"{0}\" has null ID, ignoring.", in_Name);
        return;
      }
      IPaObject taskGroup = in_TState.CurrentTrack.DBTrackObject.CreateTaskGroup(in_Name, in_Stamp);
      if (taskGroup == null)
      {
        m_Logger.Error("Error creating virtual task \"{0}\".", in_Name);
        return;
      }
      Interlocked.Increment(ref m_numTalVirtualTasks);
      // Time is sampled on the track group, not the track, as in the end handler.
      in_TState.CurrentTrackGroup.SampleTime(in_Stamp);
      AssignIDToObject(in_TState, taskGroup.GetTrackId(), taskGroup, in_ID, in_Stamp);
      // A second begin with the same ID replaces the earlier entry.
      m_VirtualTasks[in_ID] = taskGroup;
    }

    private void Handle_TAL_OPCODE_END_VIRTUAL_TASK(TraceState in_TState, ManagedCommand in_Cmd)
    {
      UInt64 timestamp = in_Cmd.GetArgAsU64(0);
      TraceID the_ID = new TraceID(in_Cmd.GetArgAsId(1));
      StripNS(ref the_ID);
      IPaObject taskGroup;
      if (!m_VirtualTasks.TryGetValue(the_ID, out taskGroup))
      {
        m_Logger.Warning("Ignoring end of unknown virtual task {0}.", the_ID);
        return;
      }
      // The entry is removed before the group is closed, so a repeated end for the same ID is
      // reported as unknown.
      m_VirtualTasks.Remove(the_ID);
      // The end time goes to the group found by ID, whichever thread's command ends it.
      taskGroup.SetEndTime(timestamp);
      in_TState.CurrentTrackGroup.SampleTime(timestamp);
      m_DBW.QueueDispose(taskGroup);
    }

    /// <summary>
    /// Open virtual tasks, keyed by stripped ID; an entry leaves when its end command arrives.
    /// </summary>
    private Dictionary<TraceID, IPaObject> m_VirtualTasks = new Dictionary<TraceID, IPaObject>();
    #endregion TAL handlers

    #region Task and track helpers
    /// <summary>
    /// Opens a task on the track at the depth of its open tasks and makes it the current object.
    /// </summary>
    private IPaObject BeginTaskCommon(TrackState in_Track, UInt64 in_Stamp, IStringHandle in_Name)
    {
      if (in_Track == null || in_Track.DBTrackObject == null)
      {
        return null;
      }
      // The depth is the number of open tasks: with two open, the new task gets depth 2 and is
      // pushed on top.
      IPaObject task = in_Track.DBTrackObject.CreateTask(in_Name, in_Stamp, (UInt64)in_Track.OpenTaskCount);
      if (task != null)
      {
        in_Track.PushObject(task);
        in_Track.SampleBeginTime(in_Stamp);
      }
      return task;
    }

    /// <summary>
    /// Closes the track's current task at the stamp and hands it to the writer.
    /// </summary>
    private void EndTaskCommon(TrackState in_Track, UInt64 in_Stamp)
    {
      IPaObject task = in_Track.PopObject();
      if (task == null)
      {
        return;
      }
      // An end before the begin is logged and clamped, so begin 500 and end 480 give a zero-length
      // task ending at 500.
      if (task.GetBeginTime() > in_Stamp)
      {
        m_Logger.Error("Task \"{0}\" ends at {1}, before it begins at {2}.", m_DB.FindStringHandle(task.GetNameHandle()), in_Stamp, task.GetBeginTime());
        in_Stamp = task.GetBeginTime();
      }
      task.SetEndTime(in_Stamp);
      in_Track.SampleTime(in_Stamp);
      m_DBW.QueueDispose(task);
    }

    /// <summary>
    /// Names the thread's track: the name is kept for tracks made later and given to the track
    /// in the database now.
    /// </summary>
    private void SetTrackName(UInt64 in_PID, UInt64 in_TID, string in_Name, TrackState in_Track)
    {
      IStringHandle name = m_DB.GetStringHandle(in_Name);
      PID_TID pidtid;
      pidtid.pid64 = in_PID;
      pidtid.tid64 = in_TID;
      // The PID/TID name is stored even if no track exists yet, and a later name replaces it.
      m_PIDTIDnames[pidtid] = name;
      if (in_Track != null && in_Track.TID == in_TID)
      {
        in_Track.Name = in_Name;
        in_Track.DBTrackObject.SetName(name);
      }
      TrackGroupState tgs;
      // The trace info is renamed only when the process is active and the thread has an active
      // track there.
      if (m_activeTrackGroups.TryGetValue(in_PID, out tgs) && tgs.ActiveTracks.ContainsKey(in_TID))
      {
        m_TraceInfo.SetTrackName(in_PID, in_TID, false, name);
      }
    }
    #endregion Task and track helpers
  }
}
