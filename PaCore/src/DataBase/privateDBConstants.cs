using System;
using System.Collections.Generic;
using syvoZa;
using PaCore.Utils;
using PaCore.PaObjectModel;

namespace PaCore.DataBase
{
	class privateDBConstants
	{
		#region members

		/// <summary>
		/// Always set to true by InitializeDB.
		/// </summary>
		public bool bGotTraceData;//exists solely to make 3.2.000 Trace databases work

		//m_TraceInfoKey maintains a unique key for the Trace Information object in the db_PA_OBJECT[] table
		private key_PA_OBJECT m_TraceInfoKey;
		// has the value the TraceInformationDataKey key
		private key_DB_ID_QUERY m_TraceInfoQID;
		public Byte m_TraceInfoNumCPUs;

		// singleton access methods for DB objects, initialized with the "object type"

		/// <summary>
		/// m_DescriptiveObjects maintains the "type" value for the Descriptive objects
		//  such as STRING_HANDLES_USED, MARKERS, TRACK, etc.
		/// </summary>
		public readonly byte m_DescriptiveObjectTypes;

		/// <summary>
		/// m_TraceInfo maintains the "type" value for the Trace Information object
		/// which is the key to the db_TRACE_INFO[] table
		/// </summary>
		public readonly byte m_TraceInfoObjectType;

		/// <summary>
		/// m_TimeDomain maintains the "type" value for the Time Domain objects, which are keyed
		/// by an index into the db_PID[] table
		/// </summary>
		public readonly byte m_TimeDomainObjectType;

		/// <summary>
		/// m_ModuleInfo maintains the "type" value for the module info objects
		/// </summary>
		public readonly byte m_ModuleInfoObjectType;

		public readonly byte m_FilterDomainObjectType;

		/// <summary>
		/// m_OrganizationalObjects maintains the "type" value for the Organizational objects
		/// </summary>
		public readonly byte m_OrganizationalObjectTypes;

		/// <summary>
		/// m_OrganizationalObjects maintains the "type" value for the TrackGroup objects
		/// which are just the process descriptions (PID,Name,Start,Stop)
		/// </summary>
		public readonly byte m_TrackGroupObjectType;

		/// <summary>
		/// m_TrackObjects maintains the "type" value for the thread (track) objects
		/// </summary>
		public readonly byte m_TrackObjectType;

		/// <summary>
		/// m_DetailObjectTypes maintains the "type" value for the objects displayed in detail views
		/// </summary>
		public readonly byte m_DetailObjectTypes;

		/// <summary>
		/// m_TaskGroupObject maintains the "type" value for the Task Group objects
		/// </summary>
		public readonly byte m_TaskGroupObjectType;

		/// <summary>
		/// m_FrameObject maintains the "type" value for the frame objects
		/// </summary>
		public readonly byte m_FrameObjectType;

		/// <summary>
		/// m_EventObject maintains the "type" value for the event objects
		/// </summary>
		public readonly byte m_EventObjectType;

		/// <summary>
		/// m_TaskObject maintains the "type" value for the task objects
		/// </summary>
		public readonly byte m_TaskObjectType;

		/// <summary>
		/// m_Queue TaskObject maintains the "type" value for the queue task objects
		/// </summary>
		public readonly byte m_QueueTaskObjectType;

		/// <summary>
		/// m_MarkerObject maintains the "type" value for the marker objects
		/// </summary>
		public readonly byte m_MarkerObjectType;

		/// <summary>
		/// m_CounterObject maintains the "type" value for the counter objects
		/// </summary>
		public readonly byte m_CounterObjectType;

		/// <summary>
		/// m_HardwareTaskObject maintains the "type" value for the hardware task objects
		/// </summary>
		public readonly byte m_HardwareTaskObjectType;
        #endregion

        #region privateMembers
        private Dictionary<int, TimeBase> m_pidTimeBase = new Dictionary<int,TimeBase>();
        #endregion privateMembers

        public readonly long[] m_pow2;

        /// <summary>
        /// Resolves every PA object type to its database type code once, so the scans compare bytes
        /// instead of converting on each record.
        /// </summary>
        public privateDBConstants()
		{
			m_DescriptiveObjectTypes = dbTypeConverter.PaType2DbType(PaObjectType.DescriptiveObjects);
			m_TraceInfoObjectType = dbTypeConverter.PaType2DbType(PaObjectType.TraceInformation);
			m_TimeDomainObjectType = dbTypeConverter.PaType2DbType(PaObjectType.TimeDomain);
			m_ModuleInfoObjectType = dbTypeConverter.PaType2DbType(PaObjectType.SourceFile);
			m_FilterDomainObjectType = dbTypeConverter.PaType2DbType(PaObjectType.FilterDomain);

			m_OrganizationalObjectTypes = dbTypeConverter.PaType2DbType(PaObjectType.OrganizationalObjects);
			m_TrackGroupObjectType = dbTypeConverter.PaType2DbType(PaObjectType.TrackGroup);
			m_TrackObjectType = dbTypeConverter.PaType2DbType(PaObjectType.Track);

			m_DetailObjectTypes = dbTypeConverter.PaType2DbType(PaObjectType.DetailObjects);
			m_TaskGroupObjectType = dbTypeConverter.PaType2DbType(PaObjectType.TaskGroup);
			m_FrameObjectType = dbTypeConverter.PaType2DbType(PaObjectType.Frame);
			m_EventObjectType = dbTypeConverter.PaType2DbType(PaObjectType.Event);
			m_TaskObjectType = dbTypeConverter.PaType2DbType(PaObjectType.Task);
			m_QueueTaskObjectType = dbTypeConverter.PaType2DbType(PaObjectType.QueueTask);
			m_MarkerObjectType = dbTypeConverter.PaType2DbType(PaObjectType.Marker);
			m_CounterObjectType = dbTypeConverter.PaType2DbType(PaObjectType.Counter);
			m_HardwareTaskObjectType = dbTypeConverter.PaType2DbType(PaObjectType.HardwareTask);			
			
			// Holds 2^0 through 2^62 (63 entries), so m_pow2[62] = 4611686018427387904; 2^63 would
			// overflow a signed long and is never stored, so index 63 is out of range.
			m_pow2 = new long[64 - 1];
			m_pow2[0] = 1;
			for (int i = 1; i < 64 - 1; ++i) { m_pow2[i] = 2 * m_pow2[i - 1]; }
		}

		//
		// Description: query the database for TraceInformation and TimeDomain data used across the database
		public void InitializeDB(DBMain parent)
		{
			//This code exists only to make 3.2.000-era Trace Databases work.  We now specifically look for a "GotTraceData" flag
			//set in the TraceInformation's VERSION_OR_MAXDEPTH member
			bGotTraceData = true;

			// do time domain stuff

			key_PA_OBJECT pKey = default(key_PA_OBJECT);
			data_PA_OBJECT pData = default(data_PA_OBJECT);
			data_PID_TRACKGROUP pPidData;
			ITreeIterator<key_PA_OBJECT,data_PA_OBJECT> tableIter2 = parent.db_PA_OBJECT.GetIterator();
			key_DB_ID_QUERY pTAID = default(key_DB_ID_QUERY);
			bool gpuTraceOn = false;

			// load sampling frequency of each process and saved it
			while( true == tableIter2.GetCurrentMoveNext( ref pKey, ref pData, ref pTAID ) )
			{
				if (pKey.OBJECT_TYPE == m_TraceInfoObjectType)
				{
					m_TraceInfoKey = pKey;
					m_TraceInfoQID = pTAID;
					// TRACK_TYPE holds the CPU count in the trace information record.
					m_TraceInfoNumCPUs = pData.TRACK_TYPE;
					// Bit 16 of VERSION_OR_MAXDEPTH is the only thing that turns on the CPU/GPU
					// track search below; the remaining bits are not read here.
					if ((pData.VERSION_OR_MAXDEPTH & (1 << 16)) != 0)//GotTraceData flag
					{
						gpuTraceOn = true;
					}
				}
				else if (pKey.OBJECT_TYPE == m_TimeDomainObjectType)
				{
					// A zero frequency is rejected here because every tick conversion that uses
					// this base divides by Freq.
					if (0 == pData.FREQUENCY)
						throw new System.InvalidOperationException();	
					TimeBase tbase = new TimeBase();
					// A second time domain record for the same PID8 aborts the load instead of
					// overwriting the first base.
					if( true == m_pidTimeBase.TryGetValue( (int)pKey.PID8, out tbase ) ) {
						throw new System.InvalidOperationException("only one timebase per process currently supported");
					}
					else{
						tbase.Base = pKey.START_TIME;
						tbase.Freq = pData.FREQUENCY;
						m_pidTimeBase[(int)pKey.PID8] = tbase;
					}
					// Once every db_PID row has a time base the scan stops early, so any trace
					// information record stored after that point is never read and m_TraceInfoKey
					// keeps its default.
					if (parent.db_PID.Count == (ulong)m_pidTimeBase.Keys.Count)
						break;
				}
			}
			tableIter2.Close();
			// Every process must have exactly one time domain record; fewer means timestamps could
			// not be converted, so the load fails.
			if (parent.db_PID.Count != (ulong)m_pidTimeBase.Keys.Count)
				throw new System.InvalidOperationException("missing time information");
			//Init DX Tracks
			IStringHandle cpuStrHandle = parent.FindStringHandle("DX CPU");
			IStringHandle gpuStrHandle = parent.FindStringHandle("DX GPU");
			UInt64 traceProcess;
			// Entry 6 of db_DB_INFO holds the handle of the traced process, compared against each
			// PROCESS_HANDLE below.
			parent.db_DB_INFO.Get(6u, out traceProcess);
			for (UInt32 i = 0; i < parent.db_PID.Count; ++i)
			{
                parent.db_PID.Get(i, out pPidData);
                if (pPidData.PROCESS_HANDLE == traceProcess)
                {
					// The traced process found at db_PID row i has PID8 i + 1, so row 0 maps to
					// PID8 1; its time base is copied under key 255. This throws if no time base
					// was stored for that PID8.
					m_pidTimeBase[255] = m_pidTimeBase[(byte)(i + 1)];//DX uses PID 255 to store traced process actions
                }
			}
			if (gpuTraceOn)
			{
				for( UInt32 i = 0; i < parent.db_PID_TID.Count; ++i )
				{
					data_PID_TID data = new data_PID_TID();
					parent.db_PID_TID.Get( i, out data );
					// Only a track whose TID_HANDLE_64 is zero is taken as the DX CPU or GPU
					// track; if several match, the last one read wins.
					if (cpuStrHandle != null && data.NAME == cpuStrHandle.GetInternalHandle())
					{
						if (0UL == data.TID_HANDLE_64)
						{
							parent.CPU_Pid8 = data.TRACKGROUP_ID8;
							parent.CPU_Tid8 = data.TRACK_ID8;
						}
					}
					else if (gpuStrHandle != null && data.NAME == gpuStrHandle.GetInternalHandle())
					{
						if (0UL == data.TID_HANDLE_64)
						{
							parent.GPU_Pid8 = data.TRACKGROUP_ID8;
							parent.GPU_Tid8 = data.TRACK_ID8;
						}
					}
				}
			}


		}

		public key_PA_OBJECT TraceInfoKey
		{
			get { return m_TraceInfoKey; }
		}

		public key_DB_ID_QUERY TraceInfoQID
		{
			get { return m_TraceInfoQID; }
		}

		/// <summary>
		/// Returns a default TimeBase when the index has no entry, so callers get a zero Freq
		/// instead of an exception.
		/// </summary>
		public TimeBase TimeBase2(int index)
		{
			TimeBase b = new TimeBase();
			m_pidTimeBase.TryGetValue(index, out b);
			return b;
		}

	}	// end class privateDBConstants

}	// end namespace PaCore.DataBase
