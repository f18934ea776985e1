/*
 * Turns decoded trace commands into database rows, deferred parse entries and objects on the
 * current track, covering metadata, tracks and track groups, clock domains, queue tasks and
 * context switches. Each handler reads its arguments from the ManagedCommand by index, with
 * negative indices for the scope, type or charset bytes, and usually checks the domain against
 * m_Domain2SH before passing work to shared helpers such as AddMetadataCommon,
 * BeginQueueTaskCommon, ChangeCurrentTrack and GatherCSW. The TraceState's CurrentTrackGroup,
 * CurrentTrack and CurrentDomain are read by most handlers and replaced by the track-creating and
 * track-annotating ones. The order of commands therefore decides which track later metadata and
 * queue tasks land on. Context switches carry per-CPU state in m_cpuPid from one switch to the
 * next, and counters are bumped with Interlocked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Xml;
using syvoZa;
using GT.TraceAnalysis.Trace;
using GT.Test;
using PaCore.PaObjectModel;
using Timer = System.Timers.Timer;

namespace PaCore.DataBase
{
    // ReSharper disable once InconsistentNaming
    internal partial class DBParse : IDBParse
    {        
        /// <summary>
        /// Records one task state change: Thread scope writes into the default table keyed only by
        /// time, while any other scope first resolves the object's parse ID at that timestamp and
        /// keys by both. For example, Thread scope at time 100 with index 3 puts TRANSITION_TIME
        /// 100 mapped to STATE_INDEX 3.
        /// </summary>
        private void ParseTaskStateTransition(TraceID in_Id, ulong in_Timestamp, key_STRING_HANDLE in_NameHandle, uint in_StateIndex, IttScope in_Scope)
        {
            if (in_Scope == IttScope.Thread)
            {
                // Thread-scope transitions carry no parse ID, so the key holds only the transition
                // time.
                key_QUEUE_TASK_DEFAULT_STATE_TRANSITION key;
                key.TRANSITION_TIME = in_Timestamp;

                data_QUEUE_TASK_STATE_TRANSITION data;
                data.STATE_INDEX = in_StateIndex;
                m_DB.db_QUEUE_TASK_DEFAULT_STATE_TRANSITION.Put(key, data);
            }
            else
            {
                key_DB_ID_PARSE parseKey;
                // If no parse ID exists for this ID at this timestamp, the transition is logged
                // and dropped without being counted.
                if (!RetrieveParseId(in_Timestamp, in_Id, out parseKey, true))
                {
                    m_Logger.Error("State transition: Cannot find the object parse ID for ID \"{0}\".", in_Id);
                    return;
                }

                key_QUEUE_TASK_STATE_TRANSITION key;
                key.PARSE_ID = parseKey;
                key.TRANSITION_TIME = in_Timestamp;

                data_QUEUE_TASK_STATE_TRANSITION data;
                data.STATE_INDEX = in_StateIndex;
                m_DB.db_QUEUE_TASK_STATE_TRANSITION.Put(key, data);
            }

            // Reached by both branches, but not after the failed lookup above, so the counter only
            // counts stored transitions.
            Interlocked.Increment(ref m_numIttQueueTaskStates);
        }

        /// <summary>
        /// Routes one metadata value by one of three paths: deferral when on a queue track, lookup
        /// by the given ID, or a scope-chosen target from the current state when the ID is null.
        /// </summary>
        private void AddMetadataCommon<T>(TraceState in_TState, IttScope in_Scope, TraceID in_ID, IStringHandle in_MetaDataNameHandle, T in_Data)
        {
            // True on a queue track when the ID is non-null, or when it is null with Task or
            // Marker scope. For example, a null ID with Thread scope on a queue track is not
            // deferred and falls through to the scope-based target below.
            bool adjustForQueues = (IsNullID(in_ID) && (in_Scope == IttScope.Task || in_Scope == IttScope.Marker) && in_TState.CurrentTrack.DBTrackObject.TrackType == TrackType.Queue);
            adjustForQueues |= (!IsNullID(in_ID) && in_TState.CurrentTrack.DBTrackObject.TrackType == TrackType.Queue);
            
            // Deferred metadata goes out with its original name handle and data; the special
            // processing below does not run on this path.
            if (adjustForQueues)
            {
                //Defer it
                DeferMetadata(in_Scope, in_ID, in_MetaDataNameHandle, in_Data);
            }
            else if (!IsNullID(in_ID))
            {
                if (in_TState.CurrentTrack != null)
                {
                    SerialIdObject rSerialId;
                    key_DB_ID_PARSE parseId;
                    // The track-local map of serial IDs is searched first.
                    bool findInSerialTrackId2Obj = in_TState.CurrentTrack.SerialTrackId2Obj.TryGetValue(in_ID, out rSerialId);
                    
                    // Special case - generic md has like scoped ids
                    if (!findInSerialTrackId2Obj && in_TState.CurrentTrack.DBTrackObject.TrackType != TrackType.Custom)
                    {
                        // The trace-wide map is a fallback only on non-Custom tracks, so a custom
                        // track resolves IDs only among its own objects.
                        findInSerialTrackId2Obj = in_TState.SerialTraceId2Obj.TryGetValue(in_ID, out rSerialId);
                    }

                    // Both the object and a recorded start time for the ID are needed for a direct
                    // set; otherwise the parse-ID route below is tried.
                    if (findInSerialTrackId2Obj && m_startTimeOfID.ContainsKey(in_ID))
                    {
                        privateDBEdit.SpecialProcessingInfo specialProcessingInfo;
                        // The result decides three independent things: whether to drop the
                        // parameter, whether to rename it, and whether to rename the task, so the
                        // task name can change even when the parameter itself is removed.
                        privateDBEdit.CheckMetadataForSpecialProcessing(m_DB, in_MetaDataNameHandle, in_Data, out specialProcessingInfo);
                        if (!specialProcessingInfo.paramShouldBeRemoved)
                        {
                            if (specialProcessingInfo.paramNameShouldBeChanged)
                            {
                                // The replacement name affects only this call's SetParameter.
                                in_MetaDataNameHandle = specialProcessingInfo.newParamName;
                            }
                            rSerialId.theObject.SetParameter(in_MetaDataNameHandle, in_Data);
                        }
                        if (specialProcessingInfo.taskNameShouldBeChanged)
                        {
                            IStringHandle strHandle = specialProcessingInfo.newTaskName;
                            rSerialId.theObject.SetName(strHandle);
                        }
                    }
                    else if (FindParseIDOfMetadataTarget(in_TState, in_ID, out parseId))
                    {
                        if (!AddMetadataTByParseID(parseId, in_MetaDataNameHandle, in_Data))
                        {
                            m_Logger.Error("Failed to add metadata \"{0}\" to target with ID {1}.", in_MetaDataNameHandle, in_ID);
                        }
                    }
                    else
                    {
                        m_Logger.Error("ID not defined Information:  Cannot find metadata \"{0}\" target with ID {1}.", in_MetaDataNameHandle, in_ID);
                    }
                }
                else
                {
                    m_Logger.Error("No Track Information:  Cannot find metadata \"{0}\" target with ID {1}.", in_MetaDataNameHandle, in_ID);
                }
            }
            else
            {
                // With a null ID, the target is chosen from the current state by scope alone; if
                // none exists the value is logged and dropped.
                IPaObject target = GetMetadataTarget(in_TState, in_Scope);
                if (target != null)
                {
                    target.SetParameter(in_MetaDataNameHandle, in_Data);
                }
                else
                {
                    m_Logger.Error("Nothing in {0} scope to associate with metadata \"{1}\".", in_Scope, in_MetaDataNameHandle);
                }
            }
        }

        /// <summary>
        /// Argument layout: -1 scope byte, -2 signedness (1 signed, 0 unsigned), 0 domain, 1 ID, 2
        /// name handle, 3 the value array.
        /// </summary>
        private void Handle_ITT_OPCODE_METADATA_ADD_I64(TraceState in_TState, ManagedCommand in_Cmd)
        {
            byte scopeByte = in_Cmd.GetArgAsU8(-1);
            byte type = in_Cmd.GetArgAsU8(-2);
            UInt64 pid = in_Cmd.GetArgAsU64(0);
            TraceID id=new TraceID(in_Cmd.GetArgAsId(1));
            // StripNS rewrites the ID by reference, so every lookup below sees the stripped ID.
            StripNS(ref id);
            UInt64 keyHandle = in_Cmd.GetArgAsU64(2);
            Int64[] data = in_Cmd.GetArgAsI64V(3);

            IStringHandle nameHandle = DecodeStringHandleFromFile(SHTypes.Parameter, keyHandle);
            

            // An unknown domain drops the whole command before scope or array length are examined.
            if (!m_Domain2SH.ContainsKey(pid))
            {
                m_Logger.Warning("Metadata \"{0}\" is associated with undefined domain, ignoring.", nameHandle);
                return;
            }

            IttScope scope = Byte2Scope(scopeByte);
            // Empty arrays are rejected before any conversion or routing.
            if (data.Length == 0)
            {
                m_Logger.Warning("Metadata ignored: {0} \"{1}\" has zero length array.", ((type == 1) ? "S64" : "U64"), nameHandle.ToString());
                return;
            }

            Object data2Store = data;
            if (type == 0)
            {
                // Type 0 casts each value to UInt64, which keeps the bit pattern, so -1 becomes
                // 18446744073709551615 in the default unchecked context.
                data2Store = Array.ConvertAll(data, (x => ((UInt64)x)));
            }

            String metadatStr = nameHandle.ToString();
            // Names matching the task-state strings become deferred state transitions and never
            // reach AddMetadataCommon; they receive the raw signed array, not data2Store.
            if (metadatStr.Equals(m_TaskStateStr))
            {
                DeferTaskStateTransition(scope, id, nameHandle, data);
            }
            else if (metadatStr.Equals(m_TaskStateExStr))
            {
                DeferTaskStateTransitionEx(scope, id, nameHandle, data);
            }
            else
            {
                AddMetadataCommon(in_TState, scope, id, nameHandle, data2Store);
            }
        }

        /// <summary>
        /// Same layout and checks as the 64-bit handler, but with no task-state check, so only
        /// 64-bit metadata can carry state transitions.
        /// </summary>
        private void Handle_ITT_OPCODE_METADATA_ADD_I32(TraceState in_TState, ManagedCommand in_Cmd)
        {
            byte scopeByte = in_Cmd.GetArgAsU8(-1);
            byte type = in_Cmd.GetArgAsU8(-2);
            UInt64 pid = in_Cmd.GetArgAsU64(0);
            TraceID id = new TraceID(in_Cmd.GetArgAsId(1));
            StripNS(ref id);
            UInt64 keyHandle = in_Cmd.GetArgAsU64(2);
            Int32[] data = in_Cmd.GetArgAsI32V(3);

            IStringHandle nameHandle = DecodeStringHandleFromFile(SHTypes.Parameter, keyHandle);

            if (!m_Domain2SH.ContainsKey(pid))
            {
                m_Logger.Warning("Metadata \"{0}\" is associated with undefined domain, ignoring.", nameHandle);
                return;
            }

            IttScope scope = Byte2Scope(scopeByte);
            if (data.Length == 0)
            {
                m_Logger.Warning("Metadata ignored: {0} \"{1}\" has zero length array.", ((type == 1) ? "S32" : "U32"), nameHandle.ToString());
                return;
            }

            Object data2Store = data;
            if (type == 0)
            {
                // Type 0 casts each value to UInt32, so -1 becomes 4294967295.
                data2Store = Array.ConvertAll(data, (x => ((UInt32)x)));
            }

            AddMetadataCommon(in_TState, scope, id, nameHandle, data2Store);
        }

        /// <summary>
        /// 16-bit values are widened to 32 bits before storing. Signed values go through Int32, and
        /// unsigned values go through UInt16 then UInt32, so a raw -1 becomes -1 or 65535.
        /// </summary>
        private void Handle_ITT_OPCODE_METADATA_ADD_I16(TraceState in_TState, ManagedCommand in_Cmd)
        {
            byte scopeByte = in_Cmd.GetArgAsU8(-1);
            byte type = in_Cmd.GetArgAsU8(-2);
            UInt64 pid = in_Cmd.GetArgAsU64(0);
            TraceID id = new TraceID(in_Cmd.GetArgAsId(1));
            StripNS(ref id);
            UInt64 keyHandle = in_Cmd.GetArgAsU64(2);
            Int16[] data = in_Cmd.GetArgAsI16V(3);
            Object data2Store;
            // The conversion runs before the domain and length checks; an empty input just yields
            // an empty array that is rejected below.
            if (type == 1)
            {
                data2Store = Array.ConvertAll(data, (x => ((Int32)x)));
            }
            else
            {
                data2Store = Array.ConvertAll(data, (x => ((UInt32)(UInt16)x)));
            }
            IStringHandle nameHandle = DecodeStringHandleFromFile(SHTypes.Parameter, keyHandle);
            

            if (!m_Domain2SH.ContainsKey(pid))
            {
                m_Logger.Warning("Metadata \"{0}\" is associated with undefined domain, ignoring.", nameHandle);
                return;
            }

            IttScope scope = Byte2Scope(scopeByte);
            if (data.Length == 0)
            {
                m_Logger.Warning("Metadata ignored: {0} \"{1}\" has zero length array.", ((type == 1) ? "S16" : "U16"), nameHandle.ToString());
                return;
            }

            AddMetadataCommon(in_TState, scope, id, nameHandle, data2Store);
        }

        /// <summary>
        /// Type 1 reads a double array and any other type reads a float array; the array is read
        /// only after the domain check passes.
        /// </summary>
        private void Handle_ITT_OPCODE_METADATA_ADD_R(TraceState in_TState, ManagedCommand in_Cmd)
        {
            byte scopeByte = in_Cmd.GetArgAsU8(-1);
            byte type = in_Cmd.GetArgAsU8(-2);
            UInt64 pid = in_Cmd.GetArgAsU64(0);
            TraceID id = new TraceID(in_Cmd.GetArgAsId(1));
            StripNS(ref id);
            UInt64 keyHandle = in_Cmd.GetArgAsU64(2);
            IStringHandle nameHandle = DecodeStringHandleFromFile(SHTypes.Parameter, keyHandle);

            if (!m_Domain2SH.ContainsKey(pid))
            {
                m_Logger.Warning("Metadata \"{0}\" is associated with undefined domain, ignoring.", nameHandle);
                return;
            }

            IttScope scope = Byte2Scope(scopeByte);
            if (type == 1)
            {
                Double[] data = in_Cmd.GetArgAsDoubleV(3);

                if (data.Length == 0)
                {
                    m_Logger.Warning("Metadata ignored: {0}[] \"{1}\" has zero length array.", ((type == 1) ? "double" : "float"), nameHandle.ToString());
                    return;
                }

                AddMetadataCommon(in_TState, scope, id, nameHandle, data);
            }
            else
            {
                float[] data = in_Cmd.GetArgAsFloatV(3);

                if (data.Length == 0)
                {
                    m_Logger.Warning("Metadata ignored: {0}[] \"{1}\" has zero length array.", ((type == 1) ? "double" : "float"), nameHandle.ToString());
                    return;
                }

                AddMetadataCommon(in_TState, scope, id, nameHandle, data);
            }
        }

        /// <summary>
        /// String metadata: the value is stored as a database string handle, and a name written as
        /// an XML metadata element with the task-state URI turns the value into a state name rather
        /// than a parameter.
        /// </summary>
        private void Handle_ITT_OPCODE_METADATA_ADD_S(TraceState in_TState, ManagedCommand in_Cmd)
        {
            IttScope scope = Byte2Scope(in_Cmd.GetArgAsU8(-1));
            byte charset = in_Cmd.GetArgAsU8(-2);
            UInt64 pid = in_Cmd.GetArgAsU64(0);
            TraceID id = new TraceID(in_Cmd.GetArgAsId(1));
            StripNS(ref id);
            UInt64 keyHandle = in_Cmd.GetArgAsU64(2);
            // Charset byte at -2 selects wide or narrow decoding of argument 3.
            string dataStr = getITTString(charset, in_Cmd, 3);

            IStringHandle nameHandle = DecodeStringHandleFromFile(SHTypes.Parameter, keyHandle);
            // The value's string handle is created before the domain check, so even a rejected
            // command adds its string to the database.
            IStringHandle dataHandle = m_DB.GetStringHandle(dataStr);

            if (!m_Domain2SH.ContainsKey(pid))
            {
                m_Logger.Warning("Metadata \"{0}\" is associated with undefined domain, ignoring.", nameHandle);
                return;
            }

            string nameString = nameHandle.ToString();

            bool adjustTheData = true;
            // Only names beginning with "<" are tried as XML; all others go straight to
            // AddMetadataCommon.
            if (nameString.StartsWith("<"))
            {
                try
                {
                    // Only the first node is read; it must be a metadata start element whose uri
                    // attribute equals m_TaskStateName.
                    XmlReader xr = XmlReader.Create(new StringReader(nameString));
                    if (xr.Read() && xr.IsStartElement("metadata") && xr.GetAttribute("uri") == m_TaskStateName)
                    {
                        key_QUEUE_TASK_STATE_NAMES key;
                        // The index attribute names the state. For example, index "2" with value
                        // "Running" maps STATE_INDEX 2 to the handle of "Running". A missing or
                        // non-numeric index throws before the Put.
                        key.STATE_INDEX = uint.Parse(xr.GetAttribute("index"));
                        data_QUEUE_TASK_STATE_NAMES data;
                        data.STATE_NAME = dataHandle.GetInternalHandle();

                        m_DB.db_QUEUE_TASK_STATE_NAMES.Put(key, data);
                        // A stored state name is not also added as ordinary metadata.
                        adjustTheData = false;
                    }
                    xr.Close();
                }
                catch (Exception e)
                {
                    // On any XML or parse failure the error is logged and the value falls back to
                    // ordinary metadata.
                    adjustTheData = true;
                    m_Logger.Error(e);
                }
            }

            if (adjustTheData)
            {
                AddMetadataCommon(in_TState, scope, id, nameHandle, dataHandle);
            }
        }

        /// <summary>
        /// Charset byte at -2, process ID at 0, thread ID at 1, name at 2; the name is applied
        /// together with the current track.
        /// </summary>
        private void Handle_ITT_ANNOTE_THREAD_SET_NAME(TraceState in_TState, ManagedCommand in_Cmd)
        {
            byte type = in_Cmd.GetArgAsU8(-2);
            ulong pid = in_Cmd.GetArgAsU64(0);
            ulong tid = in_Cmd.GetArgAsU64(1);
            string name = getITTString(type, in_Cmd, 2);

            TrackState trackState = in_TState.CurrentTrack;
            SetTrackName(pid, tid, name, trackState);
        }

        /// <summary>
        /// Creates a custom track group. It builds a process-level group object and a fresh time
        /// domain that copies the time base and frequency of the current default clock domain,
        /// registers the group under its handle and makes it current.
        /// </summary>
        private void Handle_ITT_CREATE_TRACK_GROUP(TraceState in_TState, ManagedCommand in_Cmd)
        {
            UInt64 groupHandle = in_Cmd.GetArgAsU64(0);
            IStringHandle groupName = DecodeStringHandleFromFile(in_Cmd.GetArgAsHandle(1));

            TrackGroupState trackGroup = new TrackGroupState(groupHandle, 0);
            trackGroup.tg_process = m_TraceInfo.CreateTrackGroup(groupName, 0, groupHandle, true);
            trackGroup.name = groupName.ToString();

            // Find default clock domain for this process and create a unique clock domain
            // for this track group.
            trackGroup.clockDomain = GetDefaultClockDomain(in_TState);
            // Pre-increment gives each created group the next number in its domain name. The
            // counter is consumed even if the handle turns out to be a duplicate below.
            trackGroup.tg_domain = trackGroup.tg_process.CreateTimeDomain(m_DB.GetStringHandle("Clock Domain {0}", ++m_domain), trackGroup.clockDomain.TimeBase);
            trackGroup.tg_domain.SetMetaData(MetaDataType.Frequency, trackGroup.clockDomain.Frequency);

            // Insert new track group into table
            try
            {
                // A duplicate handle throws here, so the group object and time domain above exist
                // but CurrentTrackGroup is not switched.
                m_customTrackGroups.Add(groupHandle, trackGroup);
                in_TState.CurrentTrackGroup = trackGroup;
            }
            catch (ArgumentException)
            {
                m_Logger.Error("Duplicated group-handle {0} on TAL_OPCODE_ITT_CREATE_TRACK_GROUP.", groupHandle);
            }
        }

        /// <summary>
        /// Maps the wire byte to a track type: 0 custom, 1 queue, anything else is logged and gives
        /// None.
        /// </summary>
        private TrackType Byte2TrackType(byte in_type)
        {
            switch (in_type)
            {
                case 0: return TrackType.Custom;
                case 1: return TrackType.Queue;
                default:
                    m_Logger.Error("Invalid track type {0}.", in_type);
                    return TrackType.None;
            }
        }

        /// <summary>
        /// Creates a track inside an existing custom group and makes it the current track, without
        /// changing CurrentTrackGroup.
        /// </summary>
        private void Handle_ITT_CREATE_TRACK(TraceState in_TState, ManagedCommand in_Cmd)
        {
            byte type = in_Cmd.GetArgAsU8(-1);
            UInt64 groupHandle = in_Cmd.GetArgAsU64(0);
            UInt64 trackHandle = in_Cmd.GetArgAsU64(1);
            IStringHandle trackName = DecodeStringHandleFromFile(in_Cmd.GetArgAsHandle(2));

            TrackGroupState trackGroup = null;
            {
                // The group must already exist from an earlier create-group command; otherwise
                // nothing is created.
                if (!m_customTrackGroups.TryGetValue(groupHandle, out trackGroup))
                {
                    m_Logger.Error("Invalid group-handle {0} on TAL_OPCODE_ITT_CREATE_TRACK.", groupHandle);
                    return;
                }
            }

            TrackState tid = new TrackState(trackHandle, 0);
            tid.DBTrackObject = trackGroup.tg_process.CreateTrack(trackName, 0, trackHandle, Byte2TrackType(type));
            tid.Name = trackName.ToString();
            // Insert new thread into table
            try
            {
                // A duplicate track handle within the group throws here, leaving the current track
                // unchanged.
                trackGroup.DefaultTracks.Add(trackHandle, tid);
                in_TState.CurrentTrack = tid;
            }
            catch (ArgumentException)
            {
                m_Logger.Error("Duplicated track-handle {0} on TAL_OPCODE_ITT_CREATE_TRACK.", trackHandle);
            }
        }

        /// <summary>
        /// Switches which group, track and time domain later commands apply to. Custom returns to
        /// the process defaults, ById picks a custom track by handle, and ByNamedPidTid picks a
        /// default track by process and thread ID.
        /// </summary>
        private void ChangeCurrentTrack(TraceState in_TState, byte in_Type, ulong in_Data1, ulong in_Data2)
        {
            switch (in_Type)
            {
                case (byte)EAnnoteType.Custom:
                    {
                        // The PID and TID are computed from the current state before it is
                        // replaced, because both helpers read the current group and track.
                        ulong newPid = GetDefaultPID(in_TState);
                        ulong newTid = GetDefaultTID(in_TState);
                        // The default group becomes the active one for that PID, undoing any
                        // earlier custom substitution.
                        TrackGroupState newTrackGroup = m_activeTrackGroups[newPid] = m_defaultTrackGroups[newPid];
                        in_TState.CurrentTrackGroup = newTrackGroup;
                        in_TState.CurrentTrack = in_TState.CurrentTrackGroup.ActiveTracks[newTid] = in_TState.CurrentTrackGroup.DefaultTracks[newTid];
                        in_TState.CurrentDomain = in_TState.CurrentTrackGroup.tg_domain;
                        break;
                    }
                // Linear search over every custom group; the first group holding the handle wins.
                case (byte)EAnnoteType.ById:
                    {
                        ulong trackHandle = in_Data1;

                        TrackGroupState foundGroupState = null;
                        TrackState foundState = null;
                        foreach (TrackGroupState trackGroup in m_customTrackGroups.Values)
                        {
                            if (trackGroup.DefaultTracks.TryGetValue(trackHandle, out foundState))
                            {
                                foundGroupState = trackGroup;
                                break;
                            }
                        }
                        if (foundState == null)
                        {
                            m_Logger.Error("Invalid track-handle {0} on TAL_OPCODE_ITT_ANNOTE_TRACK.", trackHandle);
                            return;
                        }

                        // The chosen group and track remember the process and thread they stand in
                        // for. For example, from a default group with PID 1234 and defaultPID 0,
                        // the found group gets defaultPID 1234.
                        foundGroupState.defaultPID = GetDefaultPID(in_TState);
                        foundState.defaultTID = GetDefaultTID(in_TState);

                        in_TState.CurrentTrackGroup = m_activeTrackGroups[foundGroupState.defaultPID] = foundGroupState;
                        // This must follow the assignment above, since GetDefaultTrackGroup now
                        // reads the new CurrentTrackGroup and returns the process default group
                        // for its defaultPID.
                        in_TState.CurrentTrack = GetDefaultTrackGroup(in_TState).ActiveTracks[foundState.defaultTID] = foundState;
                        in_TState.CurrentDomain = foundGroupState.tg_domain;
                        break;
                    }
                // Both the PID and the TID must already be known as a default group and track;
                // either miss is logged and nothing changes.
                case (byte)EAnnoteType.ByNamedPidTid:
                    {
                        UInt64 pid = in_Data1;
                        UInt64 tid = in_Data2;
                        TrackGroupState trackGroup = null;
                        if (! m_defaultTrackGroups.TryGetValue(pid, out trackGroup))
                        {
                            m_Logger.Error("Invalid pid {0} on TAL_OPCODE_ITT_ANNOTE_TRACK.", pid);
                            return;
                        }
                        TrackState trackState = null;
                        if (! trackGroup.DefaultTracks.TryGetValue(tid, out trackState))
                        {
                            m_Logger.Error("Invalid tid {0} on TAL_OPCODE_ITT_ANNOTE_TRACK.", tid);
                            return;
                        }

                        trackGroup.defaultPID = GetDefaultPID(in_TState);
                        trackState.defaultTID = GetDefaultTID(in_TState);
                        
                        in_TState.CurrentTrackGroup = m_activeTrackGroups[trackGroup.defaultPID] = trackGroup;
                        in_TState.CurrentTrack = GetDefaultTrackGroup(in_TState).ActiveTracks[trackState.defaultTID] = trackState;
                        in_TState.CurrentDomain = trackGroup.tg_domain;
                        break;
                    }
                default:
                    m_Logger.Error("Invalid type {0} on TAL_OPCODE_ITT_ANNOTE_TRACK.", in_Type);
                    return;
            }
        }

        /// <summary>
        /// Argument 1 is used only by the ByNamedPidTid mode.
        /// </summary>
        private void Handle_ITT_ANNOTE_TRACK(TraceState in_TState, ManagedCommand in_Cmd)
        {
            byte type = in_Cmd.GetArgAsU8(-1);
            ulong in_Data1 = in_Cmd.GetArgAsU64(0);
            ulong in_Data2 = in_Cmd.GetArgAsU64(1);
            ChangeCurrentTrack(in_TState, type, in_Data1, in_Data2);
        }

        /// <summary>
        /// Queue task begin: domain, task ID, parent ID, name handle and timestamp, passed straight
        /// to the common path.
        /// </summary>
        private void Handle_ITT_OPCODE_QUEUE_TASK_BEGIN(TraceState in_TState, ManagedCommand in_Cmd)
        {
            UInt64 domain = in_Cmd.GetArgAsU64(0);
            TraceID id = new TraceID(in_Cmd.GetArgAsId(1));
            TraceID uniqueParentID = new TraceID(in_Cmd.GetArgAsId(2));
            UInt64 keyHandle = in_Cmd.GetArgAsU64(3);
            UInt64 timeStamp = in_Cmd.GetArgAsU64(4);

            BeginQueueTaskCommon(in_TState, domain, id, timeStamp, uniqueParentID, keyHandle);
        }

        /// <summary>
        /// Like the plain begin, but argument 1 names a clock domain whose timestamp is converted
        /// into the default clock domain before the common path.
        /// </summary>
        private void Handle_ITT_OPCODE_QUEUE_TASK_BEGIN_EX(TraceState in_TState, ManagedCommand in_Cmd)
        {
            UInt64 domain = in_Cmd.GetArgAsU64(0);
            UInt64 domain2 = in_Cmd.GetArgAsU64(1);

            TraceID id = new TraceID(in_Cmd.GetArgAsId(2));
            TraceID uniqueParentID = new TraceID(in_Cmd.GetArgAsId(3));
            UInt64 keyHandle = in_Cmd.GetArgAsU64(4);
            UInt64 timeStamp = in_Cmd.GetArgAsU64(5);

            ClockDomain clockDomain;
            // Clock domains come from earlier clock-domain commands; an unknown one drops the
            // begin.
            if (!m_clockDomains.TryGetValue(domain2, out clockDomain))
            {
                m_Logger.Error("Clock Domain {0} not found", domain2);
                return;
            }

            timeStamp = clockDomain.ConvertTime(timeStamp, GetDefaultClockDomain(in_TState) );

            TrackID trackID = in_TState.CurrentTrack.DBTrackObject.GetTrackId();
            
            IStringHandle keyStr = DecodeStringHandleFromFile(SHTypes.Task, keyHandle);
            BeginQueueTaskCommon(in_TState, domain, id, timeStamp, uniqueParentID, keyHandle);
        }
        
        /// <summary>
        /// Validates the domain, a non-null ID and that the current track is a queue track, then
        /// defers a BeginQueueTask entry with ID, time, parent and name, and samples the begin time
        /// on the track.
        /// </summary>
        private void BeginQueueTaskCommon(TraceState in_TState, UInt64 in_Domain, TraceID in_ID, UInt64 in_TimeStamp, TraceID in_ParentID, UInt64 in_NameHandle)
        {
            IStringHandle taskName = DecodeStringHandleFromFile(SHTypes.Task, in_NameHandle);

            if (!m_Domain2SH.ContainsKey(in_Domain))
            {
                m_Logger.Warning("QueueTaskBegin: Queue task \"{0}\" is associated with undefined domain, ignoring.", taskName);
                return;
            }

            // A null ID is rejected because the deferred begin and its matching end are paired by
            // ID.
            if (IsNullID(in_ID))
            {
                m_Logger.Warning("QueueTaskBegin: Queue task \"{0}\" does not have an ID.", taskName.ToString());
                return;
            }

            if (in_TState.CurrentTrack.DBTrackObject.TrackType != TrackType.Queue)
            {
                m_Logger.Error("QueueTaskBegin: Cannot use queue tasks outside a queue track, ignoring queue task \"{0}\".", taskName.ToString());
                return;
            }

            TrackID trackID = in_TState.CurrentTrack.DBTrackObject.GetTrackId();

            // For now, there's nothing to double-check, so just defer it
            CreateDeferredParseEntry(PostProcessEntryType.BeginQueueTask, in_ID, in_TimeStamp, in_ParentID, taskName);
            in_TState.CurrentTrack.SampleBeginTime(in_TimeStamp);
        }

        /// <summary>
        /// Same checks as the begin path; a valid end is deferred as an EndQueueTask entry with
        /// only ID and time, and the time is sampled on the track.
        /// </summary>
        private void Handle_ITT_OPCODE_QUEUE_TASK_END(TraceState in_TState, ManagedCommand in_Cmd)
        {
            UInt64 domain = in_Cmd.GetArgAsU64(0);
            TraceID id = new TraceID(in_Cmd.GetArgAsId(1));
            UInt64 timeStamp = in_Cmd.GetArgAsU64(2);

            if (!m_Domain2SH.ContainsKey(domain))
            {
                m_Logger.Warning("QueueTaskEnd: Queue task {0} is associated with undefined domain, ignoring.", id);
                return;
            }

            if (IsNullID(id))
            {
                m_Logger.Warning("QueueTaskEnd: Queue task does not have an ID.");
                return;
            }

            if (in_TState.CurrentTrack.DBTrackObject.TrackType != TrackType.Queue)
            {
                m_Logger.Error("QueueTaskEnd: Cannot use queue tasks outside a queue track, ignoring queue task {0}.", id);
                return;
            }

            TrackID trackID = in_TState.CurrentTrack.DBTrackObject.GetTrackId();

            // For now, there's nothing to double-check, so just defer it
            CreateDeferredParseEntry(PostProcessEntryType.EndQueueTask, id, timeStamp);
            in_TState.CurrentTrack.SampleTime(timeStamp);
        }

        /// <summary>
        /// The domain, ID and track checks run before the clock lookup, so the conversion happens
        /// only for ends that would otherwise be accepted.
        /// </summary>
        private void Handle_ITT_OPCODE_QUEUE_TASK_END_EX(TraceState in_TState, ManagedCommand in_Cmd)
        {
            UInt64 domain = in_Cmd.GetArgAsU64(0);
            UInt64 domain2 = in_Cmd.GetArgAsU64(1);
            TraceID id = new TraceID(in_Cmd.GetArgAsId(2));
            UInt64 timeStamp = in_Cmd.GetArgAsU64(3);

            if (!m_Domain2SH.ContainsKey(domain))
            {
                m_Logger.Warning("QueueTaskEnd is associated with undefined domain, ignoring.");
                return;
            }

            if (IsNullID(id))
            {
                m_Logger.Warning("QueueTaskEnd does not have an ID.");
                return;
            }

            if (in_TState.CurrentTrack.DBTrackObject.TrackType != TrackType.Queue)
            {
                m_Logger.Error("QueueTaskEnd: Cannot use queue tasks outside a queue track, ignoring queue task {0}.", id);
                return;
            }

            ClockDomain clockDomain;
            if (!m_clockDomains.TryGetValue(domain2, out clockDomain))
            {
                m_Logger.Error("Clock domain {0} not found.", domain2);
                return;
            }

            timeStamp = clockDomain.ConvertTime(timeStamp, GetDefaultClockDomain(in_TState));
            TrackID trackID = in_TState.CurrentTrack.DBTrackObject.GetTrackId();

            // For now, there's nothing to double-check, so just defer it
            CreateDeferredParseEntry(PostProcessEntryType.EndQueueTask, id, timeStamp);
            in_TState.CurrentTrack.SampleTime(timeStamp);
        }

        /// <summary>
        /// Registers a clock domain whose reference is shifted to the default domain's time base,
        /// with the time base moved by the same span scaled by the frequency ratio.
        /// </summary>
        private void Handle_ITT_CLOCK_DOMAIN(TraceState in_TState, ManagedCommand in_Cmd)
        {
            UInt64 groupHandle = in_Cmd.GetArgAsU64(0);
            UInt64 frequency = in_Cmd.GetArgAsU64(1);
            UInt64 timeBase = in_Cmd.GetArgAsU64(2);
            UInt64 reference = in_Cmd.GetArgAsU64(3);

            ClockDomain defaultDomain = GetDefaultClockDomain(in_TState);
            long referenceDelta = (long)defaultDomain.TimeBase - (long)reference;

            // Example: default TimeBase 1000 and Frequency 1000, reference 400, frequency 2000,
            // timeBase 5000. The delta is 600, the time base gains 600*2000/1000 = 1200 to reach
            // 6200, and the reference becomes 1000.
            timeBase += (UInt64)(((double)referenceDelta * frequency) / defaultDomain.Frequency);
            reference += (UInt64)referenceDelta;

            // A duplicate handle is logged and the existing domain stays.
            try { m_clockDomains.Add(groupHandle, new ClockDomain(frequency, timeBase, reference)); }
            catch (ArgumentException) { m_Logger.Error("Clock domain {0} already exists.", groupHandle); }
        }

        /// <summary>
        /// A defaultPID of 0 means the group stands in for no process, so its own PID is used.
        /// </summary>
        private ulong GetDefaultPID(TraceState ts)
        {
            return (ts.CurrentTrackGroup.defaultPID == 0) ? ts.CurrentTrackGroup.PID : ts.CurrentTrackGroup.defaultPID;
        }

        /// <summary>
        /// A defaultTID of 0 means the track stands in for no thread, so its own TID is used.
        /// </summary>
        private ulong GetDefaultTID(TraceState ts)
        {
            return (ts.CurrentTrack.defaultTID == 0) ? ts.CurrentTrack.TID : ts.CurrentTrack.defaultTID;
        }

        /// <summary>
        /// A custom group that stands in for a process resolves to that process's default group.
        /// </summary>
        private TrackGroupState GetDefaultTrackGroup(TraceState ts)
        {
            return (ts.CurrentTrackGroup.defaultPID == 0) ? ts.CurrentTrackGroup : m_defaultTrackGroups[ts.CurrentTrackGroup.defaultPID];
        }

        /// <summary>
        /// Custom groups switched to via ChangeCurrentTrack therefore share their process group's
        /// clock domain for time conversion.
        /// </summary>
        private ClockDomain GetDefaultClockDomain(TraceState ts)
        {
            return GetDefaultTrackGroup(ts).clockDomain;
        }

        // 0 narrow/default
        // 1 wide
        private string getITTString(byte charset, ManagedCommand in_Cmd, uint index)
        {
            // Only charset 1 reads a wide string; every other value reads a narrow one.
            if (1 == charset)
            {
                return in_Cmd.GetArgAsWideString(index);
            }
            else
            {
                return in_Cmd.GetArgAsString(index);
            }
        }

        /// <summary>
        /// Keeps the last switch-in per CPU. Each new switch closes the interval from the old start
        /// to this stamp for the thread that was running, and the first switch seen on a CPU only
        /// records.
        /// </summary>
        private void GatherCSW(TraceState in_TState, ulong stamp, uint tidNew, uint cpu)
        {
            // The CPU number is truncated to a byte, so CPU 257 is stored as 1.
            byte cpuU8 = (byte)cpu;
            if (cpuU8 >= m_cpuCount)
            {
                // m_cpuCount tracks the highest CPU byte seen plus one; for example, CPU 3 raises
                // it to 4.
                m_cpuCount = cpuU8 + 1;
            }

            cswData data;
            data.startTime = stamp;
            data.tid = tidNew;

            cswData cswOld;
            if (m_cpuPid.TryGetValue(cpuU8, out cswOld))
            {
                TrackState ts;
                // Threads with a track get the interval on that track; all others are classified
                // below and recorded at trace level.
                if (TracedTid(cswOld.tid, out ts))
                {
                    ts.DBTrackObject.CreateTracedContextSwitchObject(cswOld.startTime, stamp, cpuU8);
                    Interlocked.Increment(ref m_numHWTasks);
                }
                else
                {
                    // Thread 0 keeps SystemIdle with process byte 0.
                    HWTaskState hwState = HWTaskState.SystemIdle;
                    byte pidByte = 0;
                    if (cswOld.tid != 0)
                    {
                        ulong pid;
                        // A known process with a default group counts as an in-process untraced
                        // thread, one with only a process byte as another known process, and
                        // anything else as unknown.
                        if (m_TIDPIDs.TryGetValue(cswOld.tid, out pid))
                        {
                            if (m_defaultTrackGroups.ContainsKey(pid))
                                hwState = HWTaskState.InProcNonTracedThread;
                            else if (m_PIDBytes.TryGetValue(pid, out pidByte))
                                hwState = HWTaskState.OtherKnownProcess;
                            else
                                hwState = HWTaskState.UnknownProcess;
                        }
                        else
                        {
                            hwState = HWTaskState.UnknownProcess;
                            // Each unmapped thread ID is warned about once, through the
                            // m_missingTIDs set.
                            if (! m_missingTIDs.Contains(cswOld.tid))
                            {
                                m_missingTIDs.Add(cswOld.tid);
                                m_Logger.Warning("Unrecognized TID({0}) found  that could not be associated with a process.", cswOld.tid);
                            }
                        }
                    }

                    m_TraceInfo.CreateOtherContextSwitchObject(pidByte, cswOld.startTime, stamp, cpuU8, hwState);
                    Interlocked.Increment(ref m_numHWTasksOther);
                }
            }
            
            // The new record replaces the CPU's previous one in every case, so the next switch
            // closes this one.
            m_cpuPid[cpuU8] = data;
        }

        /// <summary>
        /// Only the stamp, next TID and CPU reach GatherCSW; the previous TID is used only to
        /// recognize the stop signal, and GatherCSW still runs for that signal.
        /// </summary>
        private void Handle_TAL_OPCODE_CONTEXT_SWITCH_V1(TraceState in_TState, ManagedCommand in_Cmd)
        {
            ulong stamp = in_Cmd.GetArgAsU64(0);
            uint nextTID = in_Cmd.GetArgAsU32(1);
            uint previousTID = in_Cmd.GetArgAsU32(2);
            uint cpu = in_Cmd.GetArgAsU32(3);
            if (UInt64.MaxValue == stamp && UInt32.MaxValue == cpu && 0xF0F0F0F0 == nextTID && 0x0F0F0F0F == previousTID)
            {
                // this is a special signal that its time to stop parsing
                // and crash deliberately.
                m_bDoneParsing = m_bDeliberatelyCrash = true;
            }
            GatherCSW(in_TState, stamp, nextTID, cpu);
        }

        /// <summary>
        /// Carries no previous thread; the new thread ID and CPU feed the same per-CPU bookkeeping.
        /// </summary>
        private void Handle_TAL_OPCODE_CONTEXT_SWITCH_V2(TraceState in_TState, ManagedCommand in_Cmd)
        {
            ulong stamp = in_Cmd.GetArgAsU64(0);
            uint tidNew = in_Cmd.GetArgAsU32(1);
            uint cpu = in_Cmd.GetArgAsU32(2);

            GatherCSW(in_TState, stamp, tidNew, cpu);
        }

        // A traced thread whose API we can directly reference either
        // as the current active thread for a defined process, or
        // as the thread of a custom track.
        private bool TracedTid(uint tid, out TrackState ts)
        {
            // Hits are cached in m_tid2TrackState. Thread 0 is not searched, and misses are not
            // cached, so an untraced thread is searched again on every switch.
            if (!m_tid2TrackState.TryGetValue(tid, out ts))
            {
                if (tid == 0)
                    return false;

                // grovel through all process defaults
                foreach(ulong pid in m_defaultTrackGroups.Keys)
                {
                    if (m_defaultTrackGroups[pid].DefaultTracks.TryGetValue(tid, out ts))
                    {
                        // The first default group holding the thread wins.
                        m_tid2TrackState.Add(tid, ts);
                        return true;
                    }
                }

                return false;
            }
            return true;

        }

        /// <summary>
        /// Accepts the command and ignores its arguments.
        /// </summary>
        private void Handle_TAL_OPCODE_NOP(TraceState in_TState, ManagedCommand in_Cmd)
        {
        }

        /// <summary>
        /// Accepts the command and ignores its arguments.
        /// </summary>
        private void Handle_TAL_OPCODE_DELIMITER(TraceState in_TState, ManagedCommand in_Cmd)
        {
        }
    }
}
