/*
 * Turns decoded trace commands into database objects: markers, parameters on the current task,
 * domain and string-handle annotations, ID lifetimes, frames, events, task groups, tasks and
 * relations, plus helpers that attach metadata to a target object. Each handler reads its
 * arguments from the ManagedCommand by position, resolves names to string handles, and acts on the
 * current track or track group of the TraceState. Domain annotations fill m_Domain2SH, and most
 * later handlers drop their command with a warning when its domain key is missing there, so a
 * domain must be annotated before the commands that name it. ID create and destroy, frames and
 * events are handed to CreateDeferredParseEntry rather than written at once.
 */
using System;
using System.Threading;
using GT.Test;
using syvoZa;
using PaCore.DataBase;
using PaCore.Logging;
using PaCore.PaObjectModel;
using GT.TraceAnalysis.Trace;
using System.Diagnostics;
using dt = PaCore.DataBase.dbTypeConverter;

#pragma warning disable 162

namespace PaCore.DataBase {
  partial class DBParse {

    /// <summary>
    /// Creates a marker with unknown scope on the current track at argument 0's timestamp, named by
    /// the literal string in argument 1. It is stored as LastMarker so that a later Marker-scoped
    /// metadata lookup in GetMetadataTarget resolves to it, and the track's sampled time is
    /// advanced.
    /// </summary>
    private void Handle_TAL_OPCODE_NAMED_EVENT(TraceState in_TState, ManagedCommand in_Cmd) {
      ulong l_TimeStamp = in_Cmd.GetArgAsU64(0);
      String s_MarkerName = in_Cmd.GetArgAsString(1);

      IStringHandle sh_MarkerName = m_DB.GetStringHandle(s_MarkerName);

      IPaObject marker = in_TState.CurrentTrack.DBTrackObject.CreateMarker(sh_MarkerName, l_TimeStamp, IttScope.Unknown);
      in_TState.CurrentTrack.LastMarker = marker;

      in_TState.CurrentTrack.SampleTime(l_TimeStamp);
    }

    /// <summary>
    /// Argument 0 is the value array and argument 1 the literal parameter name. The name is
    /// resolved to a string handle before the target check, so the lookup happens even when the
    /// parameter is then dropped.
    /// </summary>
    private void Handle_TAL_OPCODE_PARAM_I32V(TraceState in_TState, ManagedCommand in_Cmd) {
      int[] l_Value = in_Cmd.GetArgAsI32V(0);
      String s_ParameterName = in_Cmd.GetArgAsString(1);

      IStringHandle sh_ParameterName = m_DB.GetStringHandle(SHTypes.Parameter, s_ParameterName);

      // A parameter is attached only when the track has a current object of type m_TaskType8;
      // otherwise it is discarded without any log entry.
      if (in_TState.CurrentTrack.CurrentObject == null ||
        in_TState.CurrentTrack.CurrentObject.GetObjectType() != m_TaskType8)
        return;

      in_TState.CurrentTrack.CurrentObject.SetParameter(sh_ParameterName, l_Value);
    }

    /// <summary>
    /// Same as the literal-name variant, but argument 1 is a numeric handle decoded with
    /// DecodeStringHandleFromFile under the Parameter type.
    /// </summary>
    private void Handle_TAL_OPCODE_PARAM_I32V_H(TraceState in_TState, ManagedCommand in_Cmd) {
      int[] l_Value = in_Cmd.GetArgAsI32V(0);
      uint u_StringHandle = in_Cmd.GetArgAsHandle(1);

      IStringHandle sh_ParameterName = DecodeStringHandleFromFile(SHTypes.Parameter, u_StringHandle);

      if (in_TState.CurrentTrack.CurrentObject == null ||
        in_TState.CurrentTrack.CurrentObject.GetObjectType() != m_TaskType8)
        return;

      in_TState.CurrentTrack.CurrentObject.SetParameter(sh_ParameterName, l_Value);
    }

    /// <summary>
    /// 64-bit integer array variant; same argument order and same task-only rule as the 32-bit
    /// handler.
    /// </summary>
    private void Handle_TAL_OPCODE_PARAM_I64V(TraceState in_TState, ManagedCommand in_Cmd) {
      long[] l_Value = in_Cmd.GetArgAsI64V(0);
      String s_ParameterName = in_Cmd.GetArgAsString(1);

      IStringHandle sh_ParameterName = m_DB.GetStringHandle(SHTypes.Parameter, s_ParameterName);

      if (in_TState.CurrentTrack.CurrentObject == null ||
        in_TState.CurrentTrack.CurrentObject.GetObjectType() != m_TaskType8)
        return;

      in_TState.CurrentTrack.CurrentObject.SetParameter(sh_ParameterName, l_Value);
    }

    /// <summary>
    /// 64-bit array with the parameter name given as a file handle in argument 1.
    /// </summary>
    private void Handle_TAL_OPCODE_PARAM_I64V_H(TraceState in_TState, ManagedCommand in_Cmd) {
      long[] l_Value = in_Cmd.GetArgAsI64V(0);
      uint u_StringHandle = in_Cmd.GetArgAsHandle(1);

      IStringHandle sh_ParameterName = DecodeStringHandleFromFile(SHTypes.Parameter, u_StringHandle);

      if (in_TState.CurrentTrack.CurrentObject == null ||
        in_TState.CurrentTrack.CurrentObject.GetObjectType() != m_TaskType8)
        return;

      in_TState.CurrentTrack.CurrentObject.SetParameter(sh_ParameterName, l_Value);
    }

    /// <summary>
    /// Float array variant; argument 0 holds the values, argument 1 the literal name.
    /// </summary>
    private void Handle_TAL_OPCODE_PARAM_FV(TraceState in_TState, ManagedCommand in_Cmd) {
      float[] l_Value = in_Cmd.GetArgAsFloatV(0);
      String s_ParameterName = in_Cmd.GetArgAsString(1);

      IStringHandle sh_ParameterName = m_DB.GetStringHandle(SHTypes.Parameter, s_ParameterName);

      if (in_TState.CurrentTrack.CurrentObject == null ||
        in_TState.CurrentTrack.CurrentObject.GetObjectType() != m_TaskType8)
        return;

      in_TState.CurrentTrack.CurrentObject.SetParameter(sh_ParameterName, l_Value);
    }

    /// <summary>
    /// Float array with the parameter name given as a file handle in argument 1.
    /// </summary>
    private void Handle_TAL_OPCODE_PARAM_FV_H(TraceState in_TState, ManagedCommand in_Cmd) {
      float[] l_Value = in_Cmd.GetArgAsFloatV(0);
      uint u_StringHandle = in_Cmd.GetArgAsHandle(1);

      IStringHandle sh_ParameterName = DecodeStringHandleFromFile(SHTypes.Parameter, u_StringHandle);

      if (in_TState.CurrentTrack.CurrentObject == null ||
        in_TState.CurrentTrack.CurrentObject.GetObjectType() != m_TaskType8)
        return;

      in_TState.CurrentTrack.CurrentObject.SetParameter(sh_ParameterName, l_Value);
    }

    /// <summary>
    /// String parameter: here argument 0 is the name and argument 1 the value, the reverse of the
    /// array variants. The name gets the Parameter handle type, while the value is resolved without
    /// a type tag.
    /// </summary>
    private void Handle_TAL_OPCODE_PARAM_S(TraceState in_TState, ManagedCommand in_Cmd) {
      String s_ParameterName = in_Cmd.GetArgAsString(0);
      String s_ParameterValue = in_Cmd.GetArgAsString(1);

      IStringHandle sh_ParameterName = m_DB.GetStringHandle(SHTypes.Parameter, s_ParameterName);
      IStringHandle sh_ParameterValue = m_DB.GetStringHandle(s_ParameterValue);

      if (in_TState.CurrentTrack.CurrentObject == null ||
        in_TState.CurrentTrack.CurrentObject.GetObjectType() != m_TaskType8)
        return;

      in_TState.CurrentTrack.CurrentObject.SetParameter(sh_ParameterName, sh_ParameterValue);
    }

    /// <summary>
    /// Name comes as a file handle in argument 0 and the value as a literal string in argument 1.
    /// </summary>
    private void Handle_TAL_OPCODE_PARAM_S_H(TraceState in_TState, ManagedCommand in_Cmd) {
      uint strHandle1 = in_Cmd.GetArgAsHandle(0);
      String s_ParameterValue = in_Cmd.GetArgAsString(1);

      IStringHandle sh_ParameterName = DecodeStringHandleFromFile(SHTypes.Parameter, strHandle1);

      IStringHandle sh_ParameterValue = m_DB.GetStringHandle(s_ParameterValue);

      if (in_TState.CurrentTrack.CurrentObject == null ||
        in_TState.CurrentTrack.CurrentObject.GetObjectType() != m_TaskType8)
        return;

      in_TState.CurrentTrack.CurrentObject.SetParameter(sh_ParameterName, sh_ParameterValue);
    }
    /// <summary>
    /// Uses the TraceID equality operator against ITT_NULL_ID.
    /// </summary>
    private bool IsNullID(TraceID id) {
      return id == ITT_NULL_ID;
    }

    /// <summary>
    /// A raw ID counts as null only when hi, lo and ns are all zero; for example hi=0, lo=0, ns=3
    /// is not null.
    /// </summary>
    private bool IsNullID(GT.TraceAnalysis.Trace.ID id) {
      return id.hi == 0 && id.lo == 0 && id.ns == 0;
    }

    /// <summary>
    /// Argument -2 carries the flag that tells getITTString how to decode the name in argument 1.
    /// The first mapping for a domain ID wins: a repeat with the same internal handle only logs a
    /// message, a different handle logs an error, and the stored entry is never replaced.
    /// </summary>
    private void Handle_ITT_ANNOTE_DOMAIN(TraceState in_TState, ManagedCommand in_Cmd) {
      byte UTF8_flag = in_Cmd.GetArgAsU8(-2);
      ulong ID = in_Cmd.GetArgAsU64(0);
      String s_domain = getITTString(UTF8_flag, in_Cmd, 1);

      IStringHandle sh_Domain = m_DB.GetStringHandle(SHTypes.Domain, s_domain);
      IStringHandle existingSH;
      if (!m_Domain2SH.TryGetValue(ID, out existingSH)) {
        m_Domain2SH.Add(ID, sh_Domain);
      }
      else {
        if (sh_Domain.GetInternalHandle() == existingSH.GetInternalHandle()) {
          m_Logger.Message("Duplicate string handles ({0}) for string \"{1}\".", sh_Domain.GetInternalHandle(),
                           s_domain);
        }
        else {
          m_Logger.Error("Inconsistent string handles ({0})-({1}) for string \"{2}\".", sh_Domain.GetInternalHandle(),
                         existingSH.GetInternalHandle(), s_domain);
        }
      }

    }

    /// <summary>
    /// The namespace is stripped from the ID before use, and the entry is only deferred and
    /// recorded when the domain is known. The raw timestamp is used unchanged, unlike the EX
    /// variant.
    /// </summary>
    private void Handle_ITT_OPCODE_ID_CREATE(TraceState in_TState, ManagedCommand in_Cmd) {
      ulong domain = in_Cmd.GetArgAsU64(0);
      TraceID the_ID = new TraceID(in_Cmd.GetArgAsId(1));
      StripNS(ref the_ID);
      ulong timestamp = in_Cmd.GetArgAsU64(2);
      if (!m_Domain2SH.ContainsKey(domain)) {
        m_Logger.Warning("ID create for {0} is associated with undefined domain, ignoring.", the_ID);
        return;
      }

      uint track_id = in_TState.CurrentTrack.DBTrackObject.GetTrackId();

      CreateDeferredParseEntry(PostProcessEntryType.CreateID, the_ID, timestamp);
      RecordID(in_TState, the_ID, timestamp);
    }

    /// <summary>
    /// Arguments shift by one because argument 1 names a clock domain. The timestamp is converted
    /// from that clock into the track's default clock domain, and the converted value feeds both
    /// the deferred entry and RecordID. An unknown clock domain logs an error and drops the
    /// command, but only after the domain check has passed.
    /// </summary>
    private void Handle_ITT_OPCODE_ID_CREATE_EX(TraceState in_TState, ManagedCommand in_Cmd) {
      ulong domain = in_Cmd.GetArgAsU64(0);
      ulong clock_domain = in_Cmd.GetArgAsU64(1);
      TraceID the_ID = new TraceID(in_Cmd.GetArgAsId(2));
      StripNS(ref the_ID);
      ulong timestamp = in_Cmd.GetArgAsU64(3);

      if (!m_Domain2SH.ContainsKey(domain)) {
        m_Logger.Warning("ID create for {0} is associated with undefined domain, ignoring.", the_ID);
        return;
      }

      ClockDomain cd;
      if (!m_clockDomains.TryGetValue(clock_domain, out cd)) {
        m_Logger.Error("Clock domain {0} not found.", clock_domain);
        return;
      }

      ulong newTime = cd.ConvertTime(timestamp, GetDefaultClockDomain(in_TState));
      uint track_id = in_TState.CurrentTrack.DBTrackObject.GetTrackId();

      CreateDeferredParseEntry(PostProcessEntryType.CreateID, the_ID, newTime);
      RecordID(in_TState, the_ID, newTime);
    }

    /// <summary>
    /// Counterpart of ID create: queues a DestroyID entry and calls RetireID. Stripping the
    /// namespace after reading the timestamp does not change the result, since the two are
    /// independent.
    /// </summary>
    private void Handle_ITT_OPCODE_ID_DESTROY(TraceState in_TState, ManagedCommand in_Cmd) {
      ulong domain = in_Cmd.GetArgAsU64(0);
      TraceID the_ID = new TraceID(in_Cmd.GetArgAsId(1));
      ulong timestamp = in_Cmd.GetArgAsU64(2);

      StripNS(ref the_ID);

      if (!m_Domain2SH.ContainsKey(domain)) {
        m_Logger.Warning("ID destroy for {0} is associated with undefined domain, ignoring.", the_ID);
        return;
      }

      uint track_id = in_TState.CurrentTrack.DBTrackObject.GetTrackId();

      CreateDeferredParseEntry(PostProcessEntryType.DestroyID, the_ID, timestamp);
      RetireID(in_TState, the_ID, timestamp);
    }

    /// <summary>
    /// Clock-converted destroy; argument layout and failure order match the create EX handler.
    /// </summary>
    private void Handle_ITT_OPCODE_ID_DESTROY_EX(TraceState in_TState, ManagedCommand in_Cmd) {
      ulong domain = in_Cmd.GetArgAsU64(0);
      ulong clock_domain = in_Cmd.GetArgAsU64(1);
      TraceID the_ID = new TraceID(in_Cmd.GetArgAsId(2));
      StripNS(ref the_ID);
      ulong timestamp = in_Cmd.GetArgAsU64(3);

      if (!m_Domain2SH.ContainsKey(domain)) {
        m_Logger.Warning("ID destroy for {0} is associated with undefined domain, ignoring.", the_ID);
        return;
      }

      ClockDomain cd;
      if (!m_clockDomains.TryGetValue(clock_domain, out cd)) {
        m_Logger.Error("Clock domain {0} not found.", clock_domain);
        return;
      }

      ulong newTime = cd.ConvertTime(timestamp, GetDefaultClockDomain(in_TState));
      uint track_id = in_TState.CurrentTrack.DBTrackObject.GetTrackId();

      CreateDeferredParseEntry(PostProcessEntryType.DestroyID, the_ID, newTime);
      RetireID(in_TState, the_ID, newTime);
    }

    /// <summary>
    /// Follows the same first-mapping-wins rule as the domain annotation, but fills
    /// m_TraceID2StringHandle keyed by the 64-bit value in argument 0, with the StringHandle handle
    /// type.
    /// </summary>
    private void Handle_ITT_ANNOTE_STRING_HANDLE(TraceState in_TState, ManagedCommand in_Cmd) {
      byte UTF8_flag = in_Cmd.GetArgAsU8(-2);
      ulong ID = in_Cmd.GetArgAsU64(0);
      String s_stringHandle = getITTString(UTF8_flag, in_Cmd, 1);

      IStringHandle sh_StringHandle = m_DB.GetStringHandle(SHTypes.StringHandle, s_stringHandle);
      IStringHandle existingSH;
      if (!m_TraceID2StringHandle.TryGetValue(ID, out existingSH)) {
        m_TraceID2StringHandle.Add(ID, sh_StringHandle);
      }
      else {
        if (sh_StringHandle.GetInternalHandle() == existingSH.GetInternalHandle()) {
          m_Logger.Message("Duplicate string handles ({0}) for string \"{1}\".", sh_StringHandle.GetInternalHandle(),
                           s_stringHandle);
        }
        else {
          m_Logger.Error("Inconsistent string handles ({0})-({1}) for string \"{2}\".", sh_StringHandle.GetInternalHandle(),
                         existingSH.GetInternalHandle(), s_stringHandle);
        }
      }
    }

    /// <summary>
    /// Region commands are accepted but produce nothing beyond IGNORE_OPCODE.
    /// </summary>
    private void Handle_ITT_OPCODE_REGION_BEGIN(TraceState in_TState, ManagedCommand in_Cmd) {
      IGNORE_OPCODE("ITT_REGION_BEGIN");
    }

    private void Handle_ITT_OPCODE_REGION_END(TraceState in_TState, ManagedCommand in_Cmd) {
      IGNORE_OPCODE("ITT_REGION_END");
    }

    /// <summary>
    /// Unlike the ID and task handlers, the frame ID keeps its namespace because StripNS is not
    /// applied. The frame is only queued as a deferred BeginFrame entry, and the track's sampled
    /// time advances.
    /// </summary>
    private void Handle_ITT_OPCODE_FRAME_BEGIN_V3(TraceState in_TState, ManagedCommand in_Cmd) {
      ulong domain = in_Cmd.GetArgAsU64(0);
      TraceID the_ID = new TraceID(in_Cmd.GetArgAsId(1));
      ulong timestamp = in_Cmd.GetArgAsU64(2);

      if (!m_Domain2SH.ContainsKey(domain)) {
        m_Logger.Warning("FrameBegin_v3: Frame is associated with undefined domain, ignoring.");
        return;
      }

      CreateDeferredParseEntry(PostProcessEntryType.BeginFrame, the_ID, timestamp);
      in_TState.CurrentTrack.SampleTime(timestamp);
    }

    /// <summary>
    /// Mirror of frame begin, queuing an EndFrame entry.
    /// </summary>
    private void Handle_ITT_OPCODE_FRAME_END_V3(TraceState in_TState, ManagedCommand in_Cmd) {
      ulong domain = in_Cmd.GetArgAsU64(0);
      TraceID the_ID = new TraceID(in_Cmd.GetArgAsId(1));
      ulong timestamp = in_Cmd.GetArgAsU64(2);

      if (!m_Domain2SH.ContainsKey(domain)) {
        m_Logger.Warning("FrameEnd_v3: Frame is associated with undefined domain, ignoring.");
        return;
      }

      CreateDeferredParseEntry(PostProcessEntryType.EndFrame, the_ID, timestamp);
      in_TState.CurrentTrack.SampleTime(timestamp);
    }

    /// <summary>
    /// Both the group ID and the parent ID are namespace-stripped. The name in argument 3 is
    /// decoded before the domain check so that every warning can print it. A group with a null ID
    /// is rejected, whereas a null parent simply adds no relation.
    /// </summary>
    private void Handle_ITT_OPCODE_TASK_GROUP(TraceState in_TState, ManagedCommand in_Cmd) {
      ulong domain = in_Cmd.GetArgAsU64(0);
      TraceID the_ID = new TraceID(in_Cmd.GetArgAsId(1));
      StripNS(ref the_ID);
      TraceID parent_id = new TraceID(in_Cmd.GetArgAsId(2));
      StripNS(ref parent_id);
      ulong string_handle = in_Cmd.GetArgAsU64(3);
      ulong timestamp = in_Cmd.GetArgAsU64(4);

      IStringHandle sh_Task = DecodeStringHandleFromFile(SHTypes.TaskGroup, string_handle);

      if (!m_Domain2SH.ContainsKey(domain)) {
        m_Logger.Warning("Task group \"{0}\" is associated with undefined domain, ignoring.", sh_Task);
        return;
      }

      if (IsNullID(the_ID)) {
        m_Logger.Warning("Task group \"{0}\" has null ID, ignoring.", sh_Task);
        return;
      }

      // The counter is incremented only after creation succeeds, so rejected or failed groups are
      // not counted.
      IPaObject taskGroup = in_TState.CurrentTrack.DBTrackObject.CreateTaskGroup(sh_Task, timestamp);
      if (taskGroup == null) {
        m_Logger.Error("Error creating task group \"{0}\".", sh_Task);
        return;
      }
      Interlocked.Increment(ref m_numIttTaskGroups);

      // Sampling is done on the current track group here, not on the track as the other handlers
      // do.
      in_TState.CurrentTrackGroup.SampleTime(timestamp);

      uint track_id = taskGroup.GetTrackId();
      AssignIDToObject(in_TState, track_id, taskGroup, the_ID, timestamp);

      // Reaching this point means the_ID is not null, so equality means a genuine self-reference.
      // That case only warns, and the group is still kept with its ID.
      if (the_ID == parent_id) {
        m_Logger.Warning("Task group \"{0}\" refers to itself as parent.", sh_Task);
      }
      else if (!IsNullID(parent_id)) {
        AddRelationMap(in_TState, dt.IttRelation2PaRelation(dt.__itt_relation.__itt_relation_is_child_of), timestamp,
                       the_ID, parent_id);
      }

      // Handed to the writer for disposal only after the ID and relation have been registered
      // against it.
      m_DBW.QueueDispose(taskGroup);
    }

    /// <summary>
    /// Events carry neither domain nor ID: both ID slots of the deferred entry are ITT_NULL_ID, and
    /// begin and end are told apart only by the entry type and the Task name.
    /// </summary>
    private void Handle_ITT_OPCODE_EVENT_BEGIN(TraceState in_TState, ManagedCommand in_Cmd) {
      ulong string_handle = in_Cmd.GetArgAsU64(0);
      ulong timestamp = in_Cmd.GetArgAsU64(1);

      IStringHandle sh_Task = DecodeStringHandleFromFile(SHTypes.Task, string_handle);

      CreateDeferredParseEntry(PostProcessEntryType.BeginEvent, ITT_NULL_ID, timestamp, ITT_NULL_ID, sh_Task);
      in_TState.CurrentTrack.SampleTime(timestamp);
    }

    /// <summary>
    /// Queues the matching EndEvent entry with the same null IDs and decoded name.
    /// </summary>
    private void Handle_ITT_OPCODE_EVENT_END(TraceState in_TState, ManagedCommand in_Cmd) {
      ulong string_handle = in_Cmd.GetArgAsU64(0);
      ulong timestamp = in_Cmd.GetArgAsU64(1);

      IStringHandle sh_Task = DecodeStringHandleFromFile(SHTypes.Task, string_handle);

      CreateDeferredParseEntry(PostProcessEntryType.EndEvent, ITT_NULL_ID, timestamp, ITT_NULL_ID, sh_Task);
      in_TState.CurrentTrack.SampleTime(timestamp);
    }

    /// <summary>
    /// Three cases once the task exists. With its own ID, the ID is assigned and a child-of link to
    /// the parent goes through the ID map. With a null own ID but a parent, AddRelationMapThis ties
    /// the task object itself to the parent. With both null, no relation is made.
    /// </summary>
    private void Handle_ITT_OPCODE_TASK_BEGIN(TraceState in_TState, ManagedCommand in_Cmd) {
      ulong domain = in_Cmd.GetArgAsU64(0);
      TraceID the_ID = new TraceID(in_Cmd.GetArgAsId(1));
      StripNS(ref the_ID);
      TraceID parent_id = new TraceID(in_Cmd.GetArgAsId(2));
      StripNS(ref parent_id);
      ulong string_handle = in_Cmd.GetArgAsU64(3);
      ulong timestamp = in_Cmd.GetArgAsU64(4);

      IStringHandle sh_Task = DecodeStringHandleFromFile(SHTypes.Task, string_handle);

      if (!m_Domain2SH.ContainsKey(domain)) {
        m_Logger.Warning("Task \"{0}\" is associated with undefined domain, ignoring.", sh_Task);
        return;
      }

      // A domain that is not registered returns before BeginTaskCommon, so no task is opened on
      // the track.
      IPaObject task = BeginTaskCommon(in_TState.CurrentTrack, timestamp, sh_Task);
      if (task == null) {
        m_Logger.Error("Error creating task \"{0}\".", sh_Task);
        return;
      }

      if (!IsNullID(the_ID)) {
        uint track_id = task.GetTrackId();
        AssignIDToObject(in_TState, track_id, task, the_ID, timestamp);

        if (!IsNullID(parent_id)) {
          // A self-referencing parent only warns; the task and its ID assignment remain.
          if (the_ID == parent_id) {
            m_Logger.Warning("Task \"{0}\" refers to itself as parent.", sh_Task);
          }
          else {
            AddRelationMap(in_TState, dt.IttRelation2PaRelation(dt.__itt_relation.__itt_relation_is_child_of), timestamp,
                           the_ID, parent_id);
          }
        }
      }
      else if (!IsNullID(parent_id)) {
        AddRelationMapThis(task, timestamp, dt.IttRelation2PaRelation(dt.__itt_relation.__itt_relation_is_child_of), parent_id);
      }
    }

    /// <summary>
    /// The task name is the function name derived from the address in argument 3. It is turned into
    /// a string handle only after the domain check passes, and the address is recorded by
    /// CreateDebugInfoEntry only when the task was actually created.
    /// </summary>
    private void Handle_ITT_OPCODE_TASK_BEGIN_FN(TraceState in_TState, ManagedCommand in_Cmd) {
      ulong domain = in_Cmd.GetArgAsU64(0);
      TraceID the_ID = new TraceID(in_Cmd.GetArgAsId(1));
      StripNS(ref the_ID);
      TraceID parent_id = new TraceID(in_Cmd.GetArgAsId(2));
      StripNS(ref parent_id);
      ulong pAddress = in_Cmd.GetArgAsU64(3);
      ulong timestamp = in_Cmd.GetArgAsU64(4);

      String s_taskName = FunctionName(pAddress);
      if (!m_Domain2SH.ContainsKey(domain)) {
        m_Logger.Warning("Task \"{0}\" is associated with undefined domain, ignoring.", s_taskName);
        return;
      }

      IStringHandle sh_Task = m_DB.GetStringHandle(SHTypes.Task, s_taskName);

      IPaObject task = BeginTaskCommon(in_TState.CurrentTrack, timestamp, sh_Task);
      if (task == null) {
        m_Logger.Error("Error creating task \"{0}\".", s_taskName);
        return;
      }

      if (!IsNullID(the_ID)) {
        uint track_id = task.GetTrackId();
        AssignIDToObject(in_TState, track_id, task, the_ID, timestamp);

        if (!IsNullID(parent_id)) {
          if (the_ID == parent_id) {
            m_Logger.Warning("Task \"{0}\" refers to itself as parent.", s_taskName);
          }
          else {
            AddRelationMap(in_TState, dt.IttRelation2PaRelation(dt.__itt_relation.__itt_relation_is_child_of), timestamp,
                           the_ID, parent_id);
          }
        }
      }
      else if (!IsNullID(parent_id)) {
        AddRelationMapThis(task, timestamp, dt.IttRelation2PaRelation(dt.__itt_relation.__itt_relation_is_child_of), parent_id);
      }

      CreateDebugInfoEntry(sh_Task, pAddress);
    }

    /// <summary>
    /// The current-object check comes before any argument is read. An end with no open task of type
    /// m_TaskType8 is therefore dropped, and so is one with an unknown domain.
    /// </summary>
    private void Handle_ITT_OPCODE_TASK_END(TraceState in_TState, ManagedCommand in_Cmd) {
      if (in_TState.CurrentTrack.CurrentObject == null ||
          in_TState.CurrentTrack.CurrentObject.GetObjectType() != m_TaskType8) {
        m_Logger.Warning("Ignoring stray end task.");
        return;
      }

      ulong domain = in_Cmd.GetArgAsU64(0);
      ulong timestamp = in_Cmd.GetArgAsU64(1);

      if (!m_Domain2SH.ContainsKey(domain)) {
        m_Logger.Warning("Task end is associated with undefined domain, ignoring.");
        return;
      }

      // Tasks are counted when they end rather than when they begin, so tasks that are never ended
      // are not counted here.
      Interlocked.Increment(ref m_numIttTasks);
      EndTaskCommon(in_TState.CurrentTrack, timestamp);
    }

    /// <summary>
    /// Argument -1 is the scope byte, converted by Byte2Scope and stored on the marker. The ID is
    /// assigned only when it is not null, but LastMarker, the sampled time and the counter are
    /// updated in either case.
    /// </summary>
    private void Handle_ITT_OPCODE_MARKER(TraceState in_TState, ManagedCommand in_Cmd) {
      byte scope = in_Cmd.GetArgAsU8(-1);
      ulong Domain = in_Cmd.GetArgAsU64(0);
      TraceID the_ID = new TraceID(in_Cmd.GetArgAsId(1));
      StripNS(ref the_ID);
      ulong stringHandle = in_Cmd.GetArgAsU64(2);
      ulong timestamp = in_Cmd.GetArgAsU64(3);

      IttScope iScope = Byte2Scope(scope);

      IStringHandle sh_Marker = DecodeStringHandleFromFile(SHTypes.Marker, stringHandle);

      if (!m_Domain2SH.ContainsKey(Domain)) {
        m_Logger.Warning("Marker \"{0}\" is associated with undefined domain, ignoring.", sh_Marker);
        return;
      }

      IPaObject marker = in_TState.CurrentTrack.DBTrackObject.CreateMarker(sh_Marker, timestamp, iScope);
      if (marker == null) {
        m_Logger.Error("Error creating marker \"{0}\".", sh_Marker);
        return;
      }

      if (!IsNullID(the_ID)) {
        AssignIDToObject(in_TState, marker.GetTrackId(), marker, the_ID, timestamp);
      }

      in_TState.CurrentTrack.LastMarker = marker;
      in_TState.CurrentTrack.SampleTime(timestamp);

      Interlocked.Increment(ref m_numIttMarkers);
      // Disposal is queued after LastMarker is set.
      m_DBW.QueueDispose(marker);
    }

    /// <summary>
    /// The current object may be of any type here, unlike the parameter handlers. The relation is
    /// anchored to that object rather than to an ID, so only the second ID is needed and no
    /// self-reference check applies.
    /// </summary>
    private void Handle_ITT_OPCODE_RELATION_ADD_TO_CURRENT(TraceState in_TState, ManagedCommand in_Cmd) {
      if (in_TState.CurrentTrack.CurrentObject == null) {
        m_Logger.Warning("Ignoring RelationAddToCurrent: No object to associate with.");
        return;
      }

      byte relation = in_Cmd.GetArgAsU8(-1);
      ulong domain = in_Cmd.GetArgAsU64(0);
      TraceID second_id = new TraceID(in_Cmd.GetArgAsId(1));
      StripNS(ref second_id);
      ulong timestamp = in_Cmd.GetArgAsU64(2);

      if (!m_Domain2SH.ContainsKey(domain)) {
        m_Logger.Warning("RelationAddToCurrent for ID {0} is associated with undefined domain, ignoring.", second_id);
        return;
      }

      if (IsNullID(second_id)) {
        m_Logger.Error("RelationAddToCurrent: Cannot use null IDs to define object relations.");
        return;
      }

      // The raw byte is cast straight to __itt_relation before conversion to the database relation
      // type.
      RelationType rType = dbTypeConverter.IttRelation2PaRelation((dbTypeConverter.__itt_relation)relation);
      AddRelationMapThis(in_TState.CurrentTrack.CurrentObject, timestamp, rType, second_id);
    }

    /// <summary>
    /// Checks run in a fixed order (domain first, then null IDs, then self-relation), and each
    /// failure drops the whole command.
    /// </summary>
    private void Handle_ITT_OPCODE_RELATION_ADD(TraceState in_TState, ManagedCommand in_Cmd) {
      byte relation = in_Cmd.GetArgAsU8(-1);
      ulong domain = in_Cmd.GetArgAsU64(0);
      TraceID first_id = new TraceID(in_Cmd.GetArgAsId(1));
      StripNS(ref first_id);
      TraceID second_id = new TraceID(in_Cmd.GetArgAsId(2));
      StripNS(ref second_id);
      ulong timestamp = in_Cmd.GetArgAsU64(3);

      if (!m_Domain2SH.ContainsKey(domain)) {
        m_Logger.Warning("RelationAdd for IDs {0} and {1} is associated with undefined domain, ignoring.", first_id,
                         second_id);
        return;
      }


      if (IsNullID(first_id) || IsNullID(second_id)) {
        m_Logger.Error("RelationAdd: Cannot use null IDs to define object relations.");
        return;
      }

      if (first_id == second_id) {
        m_Logger.Warning("Recursive relationship defined for ID {0}, ignoring.", first_id);
        return;
      }

      RelationType rType = dbTypeConverter.IttRelation2PaRelation((dbTypeConverter.__itt_relation)relation);
      AddRelationMap(in_TState, rType, timestamp, first_id, second_id);
    }

    /// <summary>
    /// Maps an ITT scope to the object that metadata should attach to, and returns null when no
    /// such object is present. Task scope falls back to the most recently popped task when none is
    /// open. Marker scope returns LastMarker, which may itself be null, and scope values not listed
    /// here also yield null.
    /// </summary>
    private IPaObject GetMetadataTarget(TraceState in_TState, IttScope in_Scope) {
      IPaObject ret = null;

      switch (in_Scope) {
        case IttScope.Unknown:
          if (in_TState.CurrentTrack.CurrentObject != null) {
            ret = in_TState.CurrentTrack.CurrentObject;
          }
          break;
        case IttScope.Global:
          ret = m_TraceInfo;
          break;
        case IttScope.Process:
          ret = in_TState.CurrentTrackGroup.tg_process;
          break;
        case IttScope.Thread:
          ret = in_TState.CurrentTrack.DBTrackObject;
          break;
        case IttScope.Task:
          if (in_TState.CurrentTrack.CurrentObject != null) {
            ret = in_TState.CurrentTrack.CurrentObject;
          } else if (in_TState.CurrentTrack.LastPoppedTask != null) {
            ret = in_TState.CurrentTrack.LastPoppedTask;
          }
          break;
        case IttScope.Marker:
          ret = in_TState.CurrentTrack.LastMarker;
          break;
      }

      return ret;
    }

    /// <summary>
    /// Searches m_IDMapper, whose keys are ordered by ID and then start time. Seeking with
    /// START_TIME set to UInt64.MaxValue places the iterator past every entry for the ID, and
    /// GetCurrentMovePrev then walks back through the entries newest first. The first one whose
    /// track matches the current track supplies the parse ID. For example, if ID X was recorded at
    /// time 100 on track 2 and at 200 on track 5, a search from track 2 skips the 200 entry and
    /// returns the parse ID of the 100 entry.
    /// </summary>
    private bool FindParseIDOfMetadataTarget(TraceState in_TState, TraceID in_ID, out key_DB_ID_PARSE out_Result) {
      key_TRACE_ID_OBJECT key;
      key.THE_ID = in_ID; key.START_TIME = UInt64.MaxValue;
      bool unused;
	  ITreeIterator<key_TRACE_ID_OBJECT, data_TRACE_ID_OBJECT> i = m_IDMapper.GetIterator( key, out unused );
      if (!i.Valid) {
        i.MoveNext();
      }
      key_TRACE_ID_OBJECT key_result;
      data_TRACE_ID_OBJECT data_result;
      i.GetCurrentMovePrev(out key_result, out data_result);

      UInt32 trackid = in_TState.CurrentTrack.DBTrackObject.GetTrackId();
      // The loop ends as soon as the key's ID differs from the requested one, so entries for other
      // IDs are never considered.
      while (key_result.THE_ID == in_ID) {
        if (data_result.TRACK_ID == trackid) {
          out_Result = data_result.PARSE_ID;
          i.Close();
          return true;
        }
        i.GetCurrentMovePrev(out key_result, out data_result);
      }

      // On failure the output is a default key and the result is false; the iterator is closed on
      // both paths.
      out_Result = new key_DB_ID_PARSE();
      i.Close();
      return false;
    }

    /// <summary>
    /// Resolves the parse ID to a detail key and then to the detail row, and returns false if
    /// either lookup fails. Pending writes are flushed first so that objects still queued in m_DBW
    /// can be found. Special processing may drop the parameter, rename it, or rename the task; the
    /// result is true once the row is found, even when the parameter is dropped.
    /// </summary>
    private Boolean AddMetadataTByParseID<T>(key_DB_ID_PARSE in_TargetKey, IStringHandle in_Key, T in_Data) {
      key_DETAIL_OBJECT target;
      if (m_DB.db_PARSE_ID_TO_DETAIL_KEY.Get(in_TargetKey, out target)) {
        m_DBW.Flush();
        data_DETAIL_OBJECT detailData;
        if (((IDict<key_DETAIL_OBJECT, data_DETAIL_OBJECT>)m_DB.db_DETAIL_OBJECT).Get(target, out detailData)) {
          privateDBEdit.SpecialProcessingInfo specialInfo;
          privateDBEdit.CheckMetadataForSpecialProcessing(m_DB, in_Key, in_Data, out specialInfo);

          if (!specialInfo.paramShouldBeRemoved) {
            if (specialInfo.paramNameShouldBeChanged) {
              in_Key = specialInfo.newParamName;
            }

            m_DB.CommonSetParam(in_Key, in_Data, in_TargetKey);
          }

          if (specialInfo.taskNameShouldBeChanged) {
            // A task rename is written by replacing NAME in the detail row and updating that row
            // in place.
            detailData.NAME = specialInfo.newTaskName.GetInternalHandle();
            m_DB.db_DETAIL_OBJECT.Update(target, detailData);
          }

          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Works on a live object, so no lookup or flush is needed: the parameter goes to the object's
    /// parse ID and a task rename goes through SetName. Every path returns true.
    /// </summary>
    private Boolean AddMetadataByDetailObject(IPaObject in_obj, IStringHandle in_Key, byte in_DataType, ulong in_Data) {
      privateDBEdit.SpecialProcessingInfo specialInfo;
      privateDBEdit.CheckMetadataForSpecialProcessing(m_DB, in_Key, in_Data, out specialInfo);

      if (!specialInfo.paramShouldBeRemoved) {
        if (specialInfo.paramNameShouldBeChanged) {
          in_Key = specialInfo.newParamName;
        }

        m_DB.CommonSetParam(in_Key, in_DataType, in_Data, in_obj.GetParseID());
      }

      if (specialInfo.taskNameShouldBeChanged) {
        in_obj.SetName(specialInfo.newTaskName);
      }

      return true;
    }
    
    /// <summary>
    /// Same lookup, flush and special-processing rules as the generic variant, but the value is
    /// passed as an explicit data-type byte plus a raw 64-bit payload.
    /// </summary>
    private Boolean AddMetadataByParseID(key_DB_ID_PARSE in_TargetKey, IStringHandle in_Key, byte in_DataType, ulong in_Data) {
      key_DETAIL_OBJECT target;
      if (m_DB.db_PARSE_ID_TO_DETAIL_KEY.Get(in_TargetKey, out target)) {
        m_DBW.Flush();
        data_DETAIL_OBJECT detailData;
        if (((IDict<key_DETAIL_OBJECT, data_DETAIL_OBJECT>)m_DB.db_DETAIL_OBJECT).Get(target, out detailData)) {
          privateDBEdit.SpecialProcessingInfo specialInfo;
          privateDBEdit.CheckMetadataForSpecialProcessing(m_DB, in_Key, in_Data, out specialInfo);

          if (!specialInfo.paramShouldBeRemoved) {
            if (specialInfo.paramNameShouldBeChanged) {
              in_Key = specialInfo.newParamName;
            }

            m_DB.CommonSetParam(in_Key, in_DataType, in_Data, in_TargetKey);
          }

          if (specialInfo.taskNameShouldBeChanged) {
            detailData.NAME = specialInfo.newTaskName.GetInternalHandle();
            m_DB.db_DETAIL_OBJECT.Update(target, detailData);
          }

          return true;
        }
      }
      return false;
    }
  }
}
