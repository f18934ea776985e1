/*
 * Turns trace commands and parse state into database records. Function pointers become names and
 * source locations through module address ranges. Trace IDs have lifetimes: RecordID opens one in
 * m_startTimeOfID, AssignIDToObject binds it to a parsed object in m_IDMapper, and RetireID closes
 * it, keeping unbound windows in m_unusedIDRanges. Relations are queued by time and track in
 * m_RelationsMapper, and ProcessRelations later resolves them through m_IDMapper into two-way
 * links. Trim bounds are gathered in seconds across tracks and converted back to each group's
 * ticks, and task groups get greedy depth lanes on the track that ApplyTrimParams creates.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.IO.Pipes;
using System.IO;
using PaCore.PaObjectModel;
using syvoZa;
using GT.TraceAnalysis.Trace;
using static PaCore.Logging.LoggingEngine;
using GT.Test;

namespace PaCore.DataBase
{
  /// <summary>
  /// This is a parser class that converts currentPA_tal_data object into 
  /// database objects that than are written to database file
  /// Stores relationships and converts time ticks to seconds to store in 
  /// database
  /// </summary>
  partial class DBParse : IDBParse
  {
    /// <summary>
    /// Returns the cached name if there is one; otherwise finds the first module whose [lo, hi)
    /// range holds the pointer and resolves a symbol there. When the symbol has no name, it falls
    /// back to "&lt;module file name&gt;( &lt;hex address&gt; )", so 0x1a2b in a module whose path
    /// ends in foo.dll gives "foo.dll( 1a2b )". Only pointers inside a module are cached; one
    /// outside every module gets "Func? &lt;hex&gt;" and is scanned again on each call.
    /// </summary>
    private String FunctionName(UInt64 functionPointer)
    {
      String sFunctionName;
      if (!m_FunctionNames.TryGetValue(functionPointer, out sFunctionName))
      {
        sFunctionName = String.Format("Func? {0:x}", functionPointer);
        foreach (ModuleInfo module in m_Modules)
        { 
          if (functionPointer >= module.lo && functionPointer < module.hi)
          {
            SymbolResolutionData data = ResolveSymbol(module.name, module.lo, module.hi,
              functionPointer);
            sFunctionName = data.Name;
            if (sFunctionName == null)
            {
              String moduleFilename = Path.GetFileName(module.name);
              sFunctionName = String.Format("{1}( {0:x} )", functionPointer, moduleFilename);
            }
            m_FunctionNames[functionPointer] = sFunctionName;
            break;
          }
        }
      }
      return sFunctionName;
    }

    /// <summary>
    /// Stores "file::line" under the task-name handle, but only when no entry exists yet for that
    /// name. A pointer whose resolution gives no file name, or which lies in no module, goes into
    /// m_FunctionsToIgnoreForSrcLocation, so later calls skip the module scan and symbol resolution
    /// for it.
    /// </summary>
    private void CreateDebugInfoEntry(IStringHandle in_taskNameSh, UInt64 in_functionPtr)
    {
      string sourcePath = null;
      key_DEBUG_INFO debugInfoKey;
      debugInfoKey.NAME = in_taskNameSh.GetInternalHandle();
      data_DEBUG_INFO debugInfoData;

      if (!m_FunctionsToIgnoreForSrcLocation.Contains(in_functionPtr) &&
        !m_DB.db_DEBUG_INFO.Get(debugInfoKey, out debugInfoData))
      {
        foreach (ModuleInfo module in m_Modules)
        {
          if (in_functionPtr >= module.lo && in_functionPtr < module.hi)
          {
            SymbolResolutionData data = ResolveSymbol(module.name, module.lo, module.hi,
              in_functionPtr);
            if (data.FileName == null)
              break;
            sourcePath = data.FileName + "::" + data.LineNumber;
            break;
          }
        }
        if (sourcePath == null)
        {
          m_FunctionsToIgnoreForSrcLocation.Add(in_functionPtr);
          return;
        }
        IStringHandle sourcePathSh        = m_DB.GetStringHandle(sourcePath);
        debugInfoData.SOURCE_PATH         = sourcePathSh.GetInternalHandle();
        m_DB.db_DEBUG_INFO.Put(debugInfoKey, debugInfoData);
      }
    }

    /// <summary>
    /// A nonzero thread ID always gives Normal, whatever the name. Only thread 0 with one of the
    /// two fixed CPU or GPU names picks a special type, and either one also sets
    /// m_ImplicitFrameNameTrace.
    /// </summary>
    private DBConstants.ProcessType GetTaskFrameType(String name, UInt64 tid)
    {
      if (0uL != tid)
      {
        return DBConstants.ProcessType.Normal;
      }
      if ("DX CPU" == name)
      {
        if (!m_bGotCPUThreadName)
        {
          // The returned handle is discarded; the call only interns the name in the string table,
          // once per parse because of the flag.
          m_DB.GetStringHandle("DX CPU");
          m_bGotCPUThreadName = true;
        }
        if (!m_ImplicitFrameNameTrace)
        {
          m_ImplicitFrameNameTrace = true;
        }
        return DBConstants.ProcessType.CPUProcess;
      }
      if ("DX GPU" == name)
      {
        if (!m_bGotGPUThreadName)
        {
          m_DB.GetStringHandle("DX GPU");
          m_bGotGPUThreadName = true;
        }
        if (!m_ImplicitFrameNameTrace)
        {
          m_ImplicitFrameNameTrace = true;
        }
        return DBConstants.ProcessType.GPUProcess;
      }
      return DBConstants.ProcessType.Normal;
    }

    /// <summary>
    /// Clears the ns component in place; the ref parameter makes the change visible to the caller's
    /// ID.
    /// </summary>
    private void StripNS(ref GT.TraceAnalysis.Trace.ID in_ID)
    {
      in_ID.ns = 0;
    }

    private void StripNS(ref TraceID in_ID)
    {
      in_ID.ns = 0;
    }

    #region ID management
    /// <summary>
    /// The track-level map is checked before the trace-level one, and a hit there counts as found
    /// in both. If the ID already maps to an object that begins after in_Stamp, the object is bound
    /// to an ID lifetime that starts at in_Stamp. For example, with a converted begin time of 1200
    /// and a stamp of 1000, an m_IDMapper entry keyed (1000, ID) is written and the ID leaves the
    /// serial maps.
    /// </summary>
    private void RecordID(TraceState in_Trace, TraceID in_Id, UInt64 in_Stamp)
    {
      Boolean bRecordIDSuccessful = false;
      SerialIdObject info;
      bool foundInTrackState = false;
      bool foundInTraceState = false;
      
      if (in_Trace.CurrentTrack != null && in_Trace.CurrentTrack.SerialTrackId2Obj.TryGetValue(in_Id, out info))
      {
        foundInTrackState = true;
        foundInTraceState = true;
      }
      else
      {
        foundInTraceState = in_Trace.SerialTraceId2Obj.TryGetValue(in_Id, out info);
      }

      if (foundInTraceState)
      {
        UInt64 stampOldObject = info.theObject.GetBeginTime();
        // Object times are in the clock domain saved with the object, so they are converted to the
        // current group's domain before being compared with the stamp.
        stampOldObject = info.domain.ConvertTime(stampOldObject,
          in_Trace.CurrentTrackGroup.clockDomain);
        if (stampOldObject > in_Stamp)
        {
          IPaObject theObject = info.theObject;
          bRecordIDSuccessful = true;

          if (in_Trace.SerialTraceId2Obj.ContainsKey(in_Id))
          {
            in_Trace.SerialTraceId2Obj.Remove(in_Id);
          }

          if (foundInTrackState)
          {
            in_Trace.CurrentTrack.SerialTrackId2Obj.Remove(in_Id);
          }

          key_TRACE_ID_OBJECT keyValue;
          keyValue.START_TIME = in_Stamp;
          keyValue.THE_ID = in_Id;
          data_TRACE_ID_OBJECT dataValue;
          dataValue.PARSE_ID = theObject.GetParseID();
          dataValue.TRACK_ID = theObject.GetTrackId();
          dataValue.END_TIME = info.domain.ConvertTime(theObject.GetEndTime(),
            in_Trace.CurrentTrackGroup.clockDomain);
          m_IDMapper.Put(keyValue, dataValue);
        }
      }

      // Only an ID that was not bound above and is not already open gets a start time; RetireID,
      // AssignIDToObject and IsValidFreeID all key their lookups on this stored start.
      if (!bRecordIDSuccessful && !m_startTimeOfID.ContainsKey(in_Id))
      {
        m_startTimeOfID.Add(in_Id, in_Stamp);
      }
      else
      {
        m_Logger.Warning("ID {0:x}:{1:x}:{2:x} was already alive at time {3}",
          in_Id.ns, in_Id.hi, in_Id.lo, in_Stamp);
      }
    }


    /// <summary>
    /// Without a current track group or clock domain, the method returns before touching any map,
    /// so the ID stays open in m_startTimeOfID.
    /// </summary>
    private void RetireID(TraceState state, TraceID in_Id, UInt64 stampEnd)
    {
      if (state.CurrentTrackGroup == null)
      {
        m_Logger.Error("DestroyID:  no track state!");
        return;
      }
      if (state.CurrentTrackGroup.clockDomain == null)
      {
        m_Logger.Error("DestroyID:  no track state clock domain!");
        return;
      }
      UInt64 stampStart;
      if (!m_startTimeOfID.TryGetValue(in_Id, out stampStart))
      {
        m_Logger.Warning("ID {0:x}:{1:x}:{2:x} was not alive when it was being retired at time {3}",
          in_Id.ns, in_Id.hi, in_Id.lo, stampEnd);
      }
      else
      {
        key_TRACE_ID_OBJECT keyValue;
        keyValue.START_TIME = stampStart;
        keyValue.THE_ID = in_Id;
        Boolean bFound = false;
        // Seeks the entry keyed by this lifetime's start; if that slot is not valid it steps to
        // the next entry, and the THE_ID check below decides whether that entry belongs to this
        // ID.
        ITreeIterator<key_TRACE_ID_OBJECT, data_TRACE_ID_OBJECT>
          it = m_IDMapper.GetIterator(keyValue, out bFound);
        if (!it.Valid)
        {
          it.MoveNext();
        }
        it.GetCurrent(out keyValue, out data_TRACE_ID_OBJECT dataValue);
        it.Close();
        if (keyValue.THE_ID == in_Id)
        {
          // Overwrites the provisional END_TIME that AssignIDToObject wrote with the real
          // retirement stamp.
          dataValue.END_TIME = stampEnd;
          m_IDMapper.Put(keyValue, dataValue);
        }
        else
        {
          // The window is kept so that a later AssignIDToObject with a stamp inside [s, e] can
          // still bind the object to this closed lifetime.
          m_unusedIDRanges[in_Id] = new TimeWindow() { s = stampStart, e = stampEnd };
          m_Logger.Warning("ID {0:x}:{1:x}:{2:x} was retired but never used.",
            in_Id.ns, in_Id.hi, in_Id.lo);
        }
        m_startTimeOfID.Remove(in_Id);
      }

      // The ID leaves both serial maps whether or not it was open, so a later RecordID no longer
      // finds the old object.
      SerialIdObject info;
      if (state.SerialTraceId2Obj.TryGetValue(in_Id, out info))
      {
        state.SerialTraceId2Obj.Remove(in_Id);
      }

      if (state.CurrentTrack != null && state.CurrentTrack.SerialTrackId2Obj.TryGetValue(in_Id, out info))
      {
        state.CurrentTrack.SerialTrackId2Obj.Remove(in_Id);
      }
    }

    /// <summary>
    /// The serial maps are updated before the lifetime checks, so the object is remembered for
    /// RecordID even when the m_IDMapper write below is refused.
    /// </summary>
    private void AssignIDToObject(TraceState state, UInt32 in_TrackID, IPaObject theObject,
      TraceID in_ID, UInt64 stampCurrent)
    {
      if (theObject == null)
      {
        m_Logger.Error("Can't asscociate ID with object:  null object");
        return;
      }

      key_DB_ID_PARSE in_ParseID = theObject.GetParseID();

      if (state.CurrentTrackGroup == null)
      {
        m_Logger.Error("Can't asscociate ID with object:  no track group");
        return;
      }
      if (state.CurrentTrackGroup.clockDomain == null)
      {
        m_Logger.Error("Can't asscociate ID with object:  track group has no clock domain");
        return;
      }

      state.SerialTraceId2Obj[in_ID] = new SerialIdObject(theObject, state.CurrentTrackGroup.clockDomain);
      state.CurrentTrack.SerialTrackId2Obj[in_ID] = new SerialIdObject(theObject, state.CurrentTrackGroup.clockDomain);

      UInt64 stampBegin;
      // For an open ID, the entry is keyed by the ID's start, and END_TIME is provisionally the
      // assignment stamp. For example, start 100 and assignment at 150 give END_TIME 150, which
      // RetireID at 300 changes to 300.
      if (m_startTimeOfID.TryGetValue(in_ID, out stampBegin))
      {
        key_TRACE_ID_OBJECT keyValue;
        keyValue.START_TIME = stampBegin;
        keyValue.THE_ID = in_ID;
        data_TRACE_ID_OBJECT dataValue;
        // An existing entry for this lifetime means another object already holds the ID; the first
        // binding is kept.
        if (m_IDMapper.Get(keyValue, out dataValue))
        {
          m_Logger.Warning("ID {0:x}:{1:x}:{2:x} was already in use by an object.",
            in_ID.ns, in_ID.hi, in_ID.lo);
          return;
        }
        dataValue.END_TIME = stampCurrent;
        dataValue.TRACK_ID = in_TrackID;
        dataValue.PARSE_ID = in_ParseID;
        m_IDMapper.Put(keyValue, dataValue);
      }
      else
      {
        TimeWindow timeWindow;
        // The window check is inclusive at both ends: with [10, 20], stamps 10 to 20 are accepted
        // and 21 is rejected.
        if (!m_unusedIDRanges.TryGetValue(in_ID, out timeWindow) || stampCurrent < timeWindow.s || stampCurrent > timeWindow.e)
        {
          m_Logger.Warning("Tried to use ID {0:x}:{1:x}:{2:x} which was not alive at time {3}",
            in_ID.ns, in_ID.hi, in_ID.lo, stampCurrent);
          return;
        }
        key_TRACE_ID_OBJECT keyValue;
        keyValue.START_TIME = timeWindow.s;
        keyValue.THE_ID = in_ID;
        data_TRACE_ID_OBJECT dataValue;
        if (m_IDMapper.Get(keyValue, out dataValue))
        {
          m_Logger.Warning("ID {0:x}:{1:x}:{2:x} was already in use by an object.",
            in_ID.ns, in_ID.hi, in_ID.lo);
          return;
        }
        dataValue.END_TIME = timeWindow.e;
        dataValue.TRACK_ID = in_TrackID;
        dataValue.PARSE_ID = in_ParseID;
        m_IDMapper.Put(keyValue, dataValue);
        // Removing the window stops a second object from binding the same closed lifetime through
        // this branch.
        m_unusedIDRanges.Remove(in_ID);
      }
    }

    /// <summary>
    /// Runs the same checks as AssignIDToObject but writes nothing. It returns true only when the
    /// ID has a lifetime, open or closed and containing the stamp, that has no m_IDMapper entry
    /// yet.
    /// </summary>
    private Boolean IsValidFreeID(TraceID in_ID, UInt64 stampCurrent)
    {
      UInt64 stampBegin;
      if (m_startTimeOfID.TryGetValue(in_ID, out stampBegin))
      {
        key_TRACE_ID_OBJECT keyValue;
        keyValue.START_TIME = stampBegin;
        keyValue.THE_ID = in_ID;
        data_TRACE_ID_OBJECT dataValue;
        if (!m_IDMapper.Get(keyValue, out dataValue))
        {
          return true;
        }
      }
      else
      {
        TimeWindow timeWindow;
        if (m_unusedIDRanges.TryGetValue(in_ID, out timeWindow) && stampCurrent >= timeWindow.s && stampCurrent <= timeWindow.e)
        {
          key_TRACE_ID_OBJECT keyValue;
          keyValue.START_TIME = timeWindow.s;
          keyValue.THE_ID = in_ID;
          data_TRACE_ID_OBJECT dataValue;
          if (!m_IDMapper.Get(keyValue, out dataValue))
          {
            return true;
          }
        }
      }

      return false;
    }
    #endregion ID management

    #region Relations management

    /// <summary>
    /// Queues a relation between two trace IDs at this stamp on the current track, which must be
    /// non-null. USE_PARSE_ID 0 tells ProcessRelations to resolve both sides through m_IDMapper.
    /// </summary>
    private void AddRelationMap(TraceState in_TState, RelationType in_Type, UInt64 in_Stamp,
      TraceID in_Lhs, TraceID in_Rhs)
    {
      key_PARSER_RELATION_QUEUE keyValue;
      keyValue.TIME_STAMP = in_Stamp;
      keyValue.TRACK_ID = in_TState.CurrentTrack.DBTrackObject.GetTrackId();
      data_PARSER_RELATION_QUEUE dataValue;
      dataValue.USE_PARSE_ID = 0;
      keyValue.RELATION_TYPE = (Byte)in_Type;
      keyValue.THIS_ID = in_Lhs;
      keyValue.THAT_ID = in_Rhs;
      m_RelationsMapper.Put(keyValue, dataValue);
    }

    /// <summary>
    /// The left side is already a known object, so its parse index travels in THIS_ID.hi, and
    /// USE_PARSE_ID 1 tells ProcessRelations to read it back instead of looking it up.
    /// </summary>
    private void AddRelationMapThis(IPaObject theObject, UInt64 stamp, RelationType type, TraceID rhs)
    {
      key_PARSER_RELATION_QUEUE keyValue = new key_PARSER_RELATION_QUEUE();
      keyValue.TIME_STAMP = stamp;
      keyValue.TRACK_ID = theObject.GetTrackId();
      data_PARSER_RELATION_QUEUE dataValue;
      dataValue.USE_PARSE_ID = 1;
      keyValue.RELATION_TYPE = (Byte)type;
      // A fresh TraceID leaves ns and lo at zero, so only hi carries data.
      keyValue.THIS_ID = new TraceID();
      keyValue.THAT_ID = rhs;
      key_DB_ID_PARSE parseID = theObject.GetParseID();
      keyValue.THIS_ID.hi = parseID.PARSE_INDEX;
      m_RelationsMapper.Put(keyValue, dataValue);
    }

    #endregion Relations management

    #region Trimming management

    /// <summary>
    /// The ref values only move outward or downward: start and delta can only decrease and end can
    /// only increase. Callers must therefore seed trimStartTime and minTimeStampDelta high and
    /// trimEndTime low. Groups without a clock domain are skipped, and within a group every track
    /// is closed and measured before any trimmed times are taken.
    /// </summary>
    private static void ComputeTrimParams(Dictionary<UInt64, TrackGroupState> trackGroups, ref Double trimStartTime,
      ref Double trimEndTime, ref Double minTimeStampDelta)
    {
      foreach (var trackGroup in trackGroups.Keys)
      {
        TrackGroupState tgs = trackGroups[trackGroup];
        if (tgs.clockDomain == null)
        {
          continue;
        }
        foreach (var track in tgs.DefaultTracks.Values)
        {
          ComputeMinTimestampDelta(tgs, track, ref minTimeStampDelta);
        }

        foreach (var track in tgs.DefaultTracks.Values)
        {
          ComputeTrimmedTime(tgs, track, ref trimStartTime, ref trimEndTime);
        }
      }
    }

    /// <summary>
    /// Runs both steps for a single track without the clock-domain check that ComputeTrimParams
    /// does.
    /// </summary>
    private static void ComputeTrimParamsForTrack(TrackGroupState tgs, TrackState ts,
      ref Double trimStartTime, ref Double trimEndTime, ref Double minTimeStampDelta)
    {
      ComputeMinTimestampDelta(tgs, ts, ref minTimeStampDelta);
      ComputeTrimmedTime(tgs, ts, ref trimStartTime, ref trimEndTime);
    }

    /// <summary>
    /// Closes all objects still open on the track, folds its shortest duration in seconds into
    /// minTimeStampDelta, and records the track's subtask depth as metadata.
    /// </summary>
    private static void ComputeMinTimestampDelta(TrackGroupState tgs, TrackState ts, ref Double minTimeStampDelta)
    {
      if (tgs == null || ts == null)
      {
        return;
      }

      var gameTaskFrameType = dbTypeConverter.PaType2DbType(PaObjectType.Task);
      
      // since there is no mechanism for objects to prove closure 
      // regarding the length of dependent tasks other than finding a new track task, 
      // every track will have all open tasks closed here.
      UInt64 maxEndTime = 0;
      while (ts.OpenObjectCount > 0)
      {
        IPaObject theObject = ts.PopObject();
        // Task objects end at the largest begin time seen so far in pop order, so begin times
        // popped as 50, 80, 60 get end times 50, 80, 80. Every popped object is disposed, whatever
        // its type.
        if (theObject.GetObjectType() == gameTaskFrameType)
        {
          if (maxEndTime < theObject.GetBeginTime())
          {
            maxEndTime = theObject.GetBeginTime();
          }
          theObject.SetEndTime(maxEndTime);
        }
        theObject.Dispose();
      }


      //  Note, as we no longer have special handling for Frames, we could say that
      //  MinDuration is just the minimum over single tracks, rather than the minimum
      //  over track groups, but it shouldn't change trimtimes much and it might
      //  be a little harder.
      double minTimeStampDeltaForTrack = ts.MinDuration / (double)tgs.clockDomain.Frequency;

      // MinDuration is in ticks; for example, 300 ticks at 3,000,000 Hz give 0.0001 seconds.
      if (minTimeStampDeltaForTrack < minTimeStampDelta)
      {
        minTimeStampDelta = minTimeStampDeltaForTrack;
      }
      ts.DBTrackObject.SetMetaData(MetaDataType.MaxSubtaskDepth, ts.MaxSubtaskDepth);
    }

    private static void ComputeTrimmedTime(TrackGroupState tgs, TrackState ts,
      ref Double trimStartTime, ref Double trimEndTime)
    {
      // Tracks flagged bTrim, tracks with a negative MinTime and tracks with no objects do not
      // affect the trim window.
      if (tgs == null || ts == null || ts.bTrim || ts.MinTime < 0 || ts.mNumObjects <= 0)
      {
        return;
      }

      // The tick difference is cast to long, so a time before TimeBase gives negative seconds. For
      // example, MinTime 900, TimeBase 1000 and Frequency 1000 give -0.1 s.
      double potentialTrimStartTime = (double)((long)(ts.MinTime - tgs.clockDomain.TimeBase)) /
        (double)tgs.clockDomain.Frequency;

      if (potentialTrimStartTime < trimStartTime)
      {
        trimStartTime = potentialTrimStartTime;
      }

      double potentialTrimEndTime = (double)((long)(ts.MaxTime - tgs.clockDomain.TimeBase)) /
        (double)tgs.clockDomain.Frequency;

      if (potentialTrimEndTime > trimEndTime)
      {
        trimEndTime = potentialTrimEndTime;
      }
    }

    /// <summary>
    /// Converts the shared window in seconds back into each group's ticks and sets it on that
    /// group's time domain.
    /// </summary>
    private void ApplyTrimParams(Dictionary<UInt64, TrackGroupState> trackGroups,
      double trimStartTime, double trimEndTime)
    {
      //  We would like to be more dynamic here, taking the ClockDomain from
      //  DefaultTrackGroup, not the master process, but we are not able to 
      //  do that now.  For now, we will always define a PerfClockDomain, so
      //  we add a clockdomain that parallels it.
      foreach (var trackGroup in trackGroups.Keys)
      {
        var tgs = trackGroups[trackGroup];
        if (tgs.clockDomain == null)
        {
          continue;
        }
        // The start is floored and the end ceiled, so the tick window covers the seconds window.
        // With base 5000 and 1000 Hz, 0.0015 s becomes 5001 and 0.0025 s becomes 5003.
        var newTrimStartTime = tgs.clockDomain.TimeBase +
          (UInt64)Math.Floor(trimStartTime * (double)tgs.clockDomain.Frequency);
        tgs.tg_domain.SetBeginTime(newTrimStartTime);

        var newTrimEndTime = tgs.clockDomain.TimeBase +
          (UInt64)Math.Ceiling(trimEndTime * (double)tgs.clockDomain.Frequency);
        tgs.tg_domain.SetEndTime(newTrimEndTime);

        // This is a bad idea, but only until we implement multiple Process trees.
        // we will probably want to make each process's TALProcessID_to_LDProcessKey
        // a per process thing, not global (since the only use is for the indirects
        // to report to the process they come from), but I'm not going to tackle that now
        if (trackGroups == m_defaultTrackGroups && trackGroup == m_masterPID)
        {
          // Only the master process of the default groups sets the whole trace's bounds and
          // frequency. It also creates the task-groups track whose depth ProcessTaskGroups later
          // fills in.
          m_TraceInfo.SetBeginTime(newTrimStartTime);
          m_TraceInfo.SetEndTime(newTrimEndTime);
          m_TraceInfo.SetMetaData(MetaDataType.Frequency, tgs.clockDomain.Frequency);
          IStringHandle taskGroupsString = m_DB.GetStringHandle("Task Groups");
          m_TaskGroupsTrack = tgs.tg_process.CreateTrack(taskGroupsString, 0, UInt64.MaxValue,
            TrackType.OverlappedRectangle);
        }
      }
    }

    #endregion Trimming management

    #region Relation helpers

    /// <summary>
    /// Walks m_IDMapper entries for in_ID starting at the (ID, stamp) position and stops at the
    /// first entry of another ID. An entry matches when the stamp is at or after its start and
    /// either the ID is still open or the entry ends at or after the stamp, so an entry spanning
    /// 100 to 200 matches 150. With bRequireIntersect false, the first entry reached is accepted
    /// even without overlap. The method returns false with a zeroed parse ID if nothing is
    /// accepted.
    /// </summary>
    private Boolean RetrieveParseId(UInt64 in_Stamp, TraceID in_ID,
      out key_DB_ID_PARSE in_ParseID, Boolean bRequireIntersect)
    {
      data_TRACE_ID_OBJECT dataValue = new data_TRACE_ID_OBJECT();
      Boolean bRetrieveResult = false;
      in_ParseID = new key_DB_ID_PARSE();
      key_TRACE_ID_OBJECT keyValue;
      keyValue.THE_ID = in_ID;
      keyValue.START_TIME = in_Stamp;
      Boolean bFound = false;
      ITreeIterator<key_TRACE_ID_OBJECT, data_TRACE_ID_OBJECT>
        it = m_IDMapper.GetIterator(keyValue, out bFound);
      if (!it.Valid)
      {
        it.MoveNext();
      }

      while (it.GetCurrentMoveNext(ref keyValue, ref dataValue))
      {
        if (in_ID != keyValue.THE_ID)
        {
          break;
        }
        // This checks whether the ID is open now, at processing time, not whether it was open at
        // the stamp.
        Boolean bStillAlive = m_startTimeOfID.ContainsKey(in_ID);
        Boolean bStampLargerStart = in_Stamp >= keyValue.START_TIME;
        if (bStampLargerStart && (bStillAlive || dataValue.END_TIME >= in_Stamp))
        {
          bRetrieveResult = true;
          in_ParseID = dataValue.PARSE_ID;
          break;
        }
        if (!bRequireIntersect)
        {
          bRetrieveResult = true;
          in_ParseID = dataValue.PARSE_ID;
          break;
        }
      }
      it.Close();

      return bRetrieveResult;
    }

    /// <summary>
    /// Gives the relation seen from the other side so both directions can be stored; IsSiblingOf is
    /// its own inverse, and any type not listed throws.
    /// </summary>
    private RelationType InverseRelation(RelationType baseRel)
    {
      switch (baseRel)
      {
        case RelationType.IsParentOf:
          return RelationType.IsChildOf;
        case RelationType.IsChildOf:
          return RelationType.IsParentOf;
        case RelationType.IsSiblingOf:
          return RelationType.IsSiblingOf;
        case RelationType.IsContinuationOf:
          return RelationType.IsContinuedBy;
        case RelationType.IsContinuedBy:
          return RelationType.IsContinuationOf;
        case RelationType.IsDependentOn:
          return RelationType.IsPredecessorTo;
        case RelationType.IsPredecessorTo:
          return RelationType.IsDependentOn;
        default:
          break;
      }
      throw new InvalidOperationException("unexpected relation type");
    }

    #endregion Relation helpers

    #region Client-side keys
    /// <summary>
    /// Drains the queue in key order and turns each queued pair into two stored relations, one per
    /// direction. The left side is resolved with overlap required, or read from THIS_ID.hi for
    /// object relations. The right side needs overlap only for ID-to-ID relations. Parse index 0 is
    /// treated as unresolved, and such entries are logged and skipped.
    /// </summary>
    private void ProcessRelations()
    {
      key_PARSER_RELATION_QUEUE keyValue = new key_PARSER_RELATION_QUEUE();
      data_PARSER_RELATION_QUEUE dataValue = new data_PARSER_RELATION_QUEUE();
      ITreeIterator<key_PARSER_RELATION_QUEUE, data_PARSER_RELATION_QUEUE>
        iter = m_RelationsMapper.GetIterator();
      while (iter.GetCurrentMoveNext(ref keyValue, ref dataValue))
      {
        Boolean bRetrieveLHS = false;
        Boolean bRetrieveRHS = false;

        key_DB_ID_PARSE lhsParseID;
        if (dataValue.USE_PARSE_ID == 0)
        {
          bRetrieveLHS = this.RetrieveParseId(keyValue.TIME_STAMP,
            keyValue.THIS_ID, out lhsParseID, true);
        }
        else
        {
          lhsParseID.PARSE_INDEX = (UInt32)keyValue.THIS_ID.hi;
          bRetrieveLHS = true;
        }
        key_DB_ID_PARSE rhsParseID;
        bRetrieveRHS = this.RetrieveParseId(keyValue.TIME_STAMP,
          keyValue.THAT_ID, out rhsParseID, 0 == dataValue.USE_PARSE_ID);

        if (!bRetrieveLHS || !bRetrieveRHS || lhsParseID.PARSE_INDEX == 0 || rhsParseID.PARSE_INDEX == 0)
        {
          m_Logger.Error("Failed to set a {4} relationship between ({0:x}:{1:x}) and ({2:x}:{3:x})",
            keyValue.THIS_ID.hi, keyValue.THIS_ID.lo, keyValue.THAT_ID.hi,
            keyValue.THAT_ID.lo, ((RelationType)keyValue.RELATION_TYPE).ToString());
          continue;
        }

        m_DB.CommonSetRelation(lhsParseID, keyValue.RELATION_TYPE, rhsParseID);
        m_DB.CommonSetRelation(rhsParseID, (Byte)this.InverseRelation((RelationType)keyValue.RELATION_TYPE),
          lhsParseID);
      }
      iter.Close();
    }
    #endregion Client-side keys

    #region Task groups
    /// <summary>
    /// Assigns each task group a depth lane with a greedy interval packing. candidates holds the
    /// last window placed in each lane, and candidateHi counts the lanes used so far. Returns at
    /// once when the temporary detail table is absent.
    /// </summary>
    private void ProcessTaskGroups()
    {
      if (m_DB.db_TEMP_DETAIL_OBJECT == null)
      {
        return;
      }
      TimeWindow[] candidates = new TimeWindow[MaxTaskGroupDepth];
      TimeWindow nullRange = new TimeWindow() { s = 0, e = 0 };

      for (Byte i = 0; i < MaxTaskGroupDepth; ++i)
      {
        candidates[i] = nullRange;
      }

      Byte candidateHi = 0;

      ITreeIterator<key_DETAIL_OBJECT, data_DETAIL_OBJECT>
        iter = m_DB.db_TEMP_DETAIL_OBJECT.GetIterator();
      key_DETAIL_OBJECT keyValue = new key_DETAIL_OBJECT();
      data_DETAIL_OBJECT dataValue = new data_DETAIL_OBJECT();
      HashSet<key_DB_ID_PARSE> visited = new HashSet<key_DB_ID_PARSE>();

      while (iter.GetCurrentMoveNext(ref keyValue, ref dataValue))
      {
        UInt64 startTime = 0, endTime = 0, duration = 0;
        Boolean startKnown = true, endKnown = true;
        // The shared visited set persists across all groups in this walk rather than being reset
        // for each one.
        dbUtils.DetermineTaskGroupTimes(m_DB, keyValue, dataValue, ref startTime, ref endTime, ref duration,
          ref startKnown, ref endKnown, ref visited);
        // The key is rewritten with the computed start, so the final table is keyed by the derived
        // time rather than the temporary one.
        keyValue.START_TIME = startTime;

        dataValue.DURATION = duration;
        dataValue.END_TIME = endTime;

        Byte placement = 255;

        // A group with both start 0 and duration 0 gets no lane and is dropped below.
        if (startTime > 0 || duration > 0)
        {
          TimeWindow win = new TimeWindow() { s = startTime, e = endTime };
          for (Byte i = 0; i < MaxTaskGroupDepth; ++i)
          {
            // A used lane whose last window ends at or after this start overlaps and is skipped;
            // the first lane at or beyond candidateHi is always free. For windows [10,50],
            // [20,30], [40,60], the lanes are 0, 1 and 1, since lane 1 ended at 30, before 40.
            if (startTime <= candidates[i].e && i < candidateHi)
            {
              continue;
            }
            candidates[i] = win;
            candidates[i].s = startTime;
            candidates[i].e = endTime;
            placement = i;
            if (i >= candidateHi)
            {
              candidateHi = (Byte)(i + 1);
            }
            break;
          }
          // When every lane overlaps, the lane that ends earliest is reused, excluding lanes that
          // start at exactly this start time. If every lane shares that start, the group is
          // dropped.
          if (255 == placement)
          {
            UInt64 stamp = UInt64.MaxValue;
            for (Byte i = 0; i < MaxTaskGroupDepth; ++i)
            {
              if (candidates[i].e < stamp && candidates[i].s != startTime)
              {
                stamp = candidates[i].e;
                placement = i;
              }
            }
            if (255 != placement)
            {
              candidates[placement] = win;
            }
          }
        }
        if (255 != placement)
        {
          // The lane becomes SUBTASK_DEPTH, and the parse-ID lookup table is updated to point at
          // the final key.
          keyValue.SUBTASK_DEPTH = placement;
          m_DB.db_DETAIL_OBJECT.Put(keyValue, dataValue);
          m_DB.db_PARSE_ID_TO_DETAIL_KEY.Put(dataValue.PARSE_ID, keyValue);
        }
        else
        {
          m_Logger.Warning("Dropped zero length task group.");
          Interlocked.Decrement(ref m_numDroppedTaskGroupsAndVirtualTasks);
        }
      }
      iter.Close();

      // candidateHi is the number of lanes used, which is reported as the task-groups track's
      // depth.
      if (m_TaskGroupsTrack != null)
      {
        m_TaskGroupsTrack.SetMetaData(MetaDataType.MaxSubtaskDepth,
          Convert.ToUInt32(candidateHi));
      }

    }
    #endregion Task groups


    #region Event handling

    /// <summary>
    /// Scope 0 and any value that is not a known IttScope map to Unknown; only the out-of-range
    /// values are logged.
    /// </summary>
    IttScope Byte2Scope(Byte scope)
    {
      switch (scope)
      {
        case 0: return IttScope.Unknown;
        case (byte)IttScope.Global: return IttScope.Global;
        case (byte)IttScope.Process: return IttScope.Process;
        case (byte)IttScope.Thread: return IttScope.Thread;
        case (byte)IttScope.Task: return IttScope.Task;
        case (byte)IttScope.Marker: return IttScope.Marker;
        default:
          m_Logger.Error("Encountered invalid scope value = {0}. Treating as 'Unknown'.", scope);
          return IttScope.Unknown;
      }
    }

    /// <summary>
    /// The name is ignored when no process is current.
    /// </summary>
    private void Handle_TAL_ANNOTE_PROCESSNAME(TraceState in_TState, ManagedCommand in_Cmd)
    {
      string inputName = in_Cmd.GetArgAsString(0);
      IStringHandle handleProcessName = m_DB.GetStringHandle(inputName);
      if(in_TState.CurrentTrackGroup != null)
      in_TState.CurrentTrackGroup.tg_process.SetName(handleProcessName);
    }

    /// <summary>
    /// An unknown PID gets a new group in both the default and active maps. It is named "Unknown
    /// Process &lt;hex pid&gt;", starts at the last flush time, and copies the master process's
    /// frequency and time base. If the master group or its clock domain is missing, the method
    /// throws.
    /// </summary>
    private void Handle_TAL_ANNOTE_PROCESSID(TraceState in_TState, ManagedCommand in_Cmd)
    {
      TrackGroupState tgs = null;
      UInt64 inputPID = (UInt64)in_Cmd.GetArgAsU64(0);
      if (!m_activeTrackGroups.TryGetValue(inputPID, out tgs))
      {
        m_Logger.Warning("File references unknown process ID.");

        tgs = new TrackGroupState(inputPID, 0);
        m_defaultTrackGroups[inputPID] = tgs;
        IStringHandle unknownName = m_DB.GetStringHandle("Unknown Process {0:x}", (object)inputPID);
        tgs.tg_process = m_TraceInfo.CreateTrackGroup(unknownName, DBParse.g_lastFlushTime, inputPID, false);
        in_TState.CurrentTrackGroup = m_activeTrackGroups[inputPID] = tgs;

        TrackGroupState masterTGS = null;
        if(m_activeTrackGroups.TryGetValue(m_masterPID, out masterTGS))
        {
          ClockDomain masterCD = masterTGS.clockDomain;
          if(masterCD != null)
          {
            tgs.clockDomain = new ClockDomain(masterCD.Frequency, masterCD.TimeBase,
              DBParse.g_lastFlushTime);
            // The pre-increment gives each new domain a distinct number in its name.
            tgs.tg_domain = tgs.tg_process.CreateTimeDomain(m_DB.GetStringHandle("Clock Domain {0}", ++m_domain),
              tgs.clockDomain.TimeBase);
            tgs.tg_domain.SetMetaData(MetaDataType.Frequency, tgs.clockDomain.Frequency);
          }
          else
            throw new InvalidOperationException("master process missing clock domain");
        }
        else
          throw new InvalidOperationException("missing master process");
      }
	    // this process was referenced by fork / clone - have it steal the PID we gave
	    // it earlier
      else if (0 == tgs.defaultPID)
      {
        tgs.PID = inputPID;
      }
      else
      {
        tgs.defaultPID = inputPID;
      }
      // use this opportunity to stretch the previously executing process
      if(in_TState.CurrentTrackGroup != null)
        in_TState.CurrentTrackGroup.tg_process.SetEndTime(in_TState.CurrentTrackGroup.MaxTime);
      // and make this one current
      in_TState.CurrentTrackGroup = tgs;
    }

    /// <summary>
    /// Sets the name of the whole trace, not of the current process.
    /// </summary>
    private void Handle_TAL_ANNOTE_TRACENAME(TraceState in_TState, ManagedCommand in_Cmd)
    {
      string inputName = in_Cmd.GetArgAsString(0);
      IStringHandle realName = m_DB.GetStringHandle(inputName);
      m_TraceInfo.SetName(realName);
    }

    /// <summary>
    /// Finds or creates the thread's track under the default group, then makes it current. Names
    /// are cached per (pid, tid). Thread 0 in process 0 or 1 gets the fixed CPU or GPU name, a
    /// thread in a process with a name gets "&lt;process&gt;: Thread &lt;tid&gt;", and any other
    /// thread gets "Proc (&lt;pid&gt;): Thread &lt;tid&gt;".
    /// </summary>
    private void Handle_TAL_ANNOTE_THREADID(TraceState in_TState, ManagedCommand in_Cmd)
    {
      TrackState ts = null;

      UInt64 inputTID = (UInt64)in_Cmd.GetArgAsU64(0);
      TrackGroupState tgs = GetDefaultTrackGroup(in_TState);

      if ( ! tgs.ActiveTracks.TryGetValue(inputTID, out ts))
      {
        ts = new TrackState(inputTID, 0);
        IStringHandle trackName = null;
        PID_TID pidtid;
        pidtid.pid64 = tgs.PID;
        pidtid.tid64 = inputTID;
        if ( ! m_PIDTIDnames.TryGetValue(pidtid, out trackName))
        {
          String procName;
          if (0uL == inputTID && 0uL == tgs.PID)
          {
            trackName = m_DB.GetStringHandle("DX CPU");
          }
          else if (0uL == inputTID && 1uL == tgs.PID)
          {
            trackName = m_DB.GetStringHandle("DX GPU");
          }
          else if (tgs.name == null)
          {
            trackName = m_DB.GetStringHandle("Proc ({0}): Thread {1}", tgs.PID, inputTID);
          }
          else
          {
            procName = tgs.name;
            trackName = m_DB.GetStringHandle("{0}: Thread {1}",
              procName, inputTID);
          }
          m_PIDTIDnames.Add(pidtid, trackName);
        }
        //  In 3.2.8, we tried to get a reasonable initial end time at the
        //  beginning of the track, but that was a problem in that it was
        //  often way too small, so we need to set it to the right value here
        //  later, just like the original design.
        UInt64 startTime = tgs.MaxTime;
        // The new track starts at the group's latest time so far.
        ts.DBTrackObject = tgs.tg_process.CreateTrack(trackName, startTime,
          inputTID, TrackType.NestedRectangle);
        {
          ts.Name = trackName.ToString();
          // Perhaps in the future we can ask PACA to tell us about internal threads.
          // For now we need to do this.
          if (ts.Name.Equals("GPA Trace Watchdog") ||
            ts.Name.Equals("Trace Service") ||
            ts.Name.Equals("TAL Watchdog") ||
            ts.Name.Equals("DX CPU") ||
            ts.Name.Equals("DX GPU"))
          {
            // Tracks flagged here are left out of the trim window by ComputeTrimmedTime.
            ts.bTrim = true;
          }
        }

        ts.TID = inputTID;
        tgs.DefaultTracks[inputTID] = tgs.ActiveTracks[inputTID] = ts;
      }
      // Before switching, the outgoing track's end is set to its latest time, and its span is fed
      // to the group so that group times cover it.
      if(in_TState.CurrentTrack != null)
        in_TState.CurrentTrack.DBTrackObject.SetEndTime(in_TState.CurrentTrack.MaxTime);
      if(in_TState.CurrentTrack != null)
      {
        in_TState.CurrentTrackGroup.SampleTime(in_TState.CurrentTrack.MinTime);
        in_TState.CurrentTrackGroup.SampleTime(in_TState.CurrentTrack.MaxTime);
      }
      in_TState.CurrentTrack = ts;

      // this track was referenced by fork / clone - have it steal the TID we gave
      // it earlier
      if (0uL != ts.defaultTID)
      {
        ts.defaultTID = inputTID;
      }
    }

    /// <summary>
    /// The arguments are time base, frequency and process name, in that order. The process is found
    /// by name, and PID 0 means no match; the warning is logged, but the clock parameters are still
    /// applied with PID 0.
    /// </summary>
    private void Handle_TAL_ANNOTE_CLOCKPARAMS(TraceState in_TState, ManagedCommand in_Cmd)
    {
      UInt64 inputTimeBase = (UInt64)in_Cmd.GetArgAsU64(0);
      UInt64 inputClockFrequency = (UInt64)in_Cmd.GetArgAsU64(1);
      string s = in_Cmd.GetArgAsString(2);
      IStringHandle processName = m_DB.GetStringHandle(s);
      UInt64 PID = m_TraceInfo.FindTrackGroupPID(processName);
      if (0uL == PID)
      {
        m_Logger.Warning("File references unknown process name.");
      }
      CommonHandleClockParams(in_TState, PID, inputClockFrequency, inputTimeBase);
    }
    #endregion Event handling
  }
}
