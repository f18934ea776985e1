/*
 * Declares the worker threads and state types that DBParse uses while it parses a trace file and
 * fills the database. Three helper classes each run their own thread and pass one item at a time
 * to the caller through a pair of volatile counters. One disposes objects in the background, one
 * reads trace buffers ahead from a file, and one reads commands ahead from a command buffer. Parse
 * state lives in BoundsRecorder subclasses that track timestamp bounds per trace, process group
 * and track, and TrackState also keeps a stack of open objects. ClockDomain converts timestamps
 * between clocks, and the remaining enums and structs are plain records for opcodes,
 * post-processing entries and profiling handles.
 */
using System;
using System.IO;
using System.Diagnostics;
using GT.TraceAnalysis.Trace;
using syvoZa;
using System.Threading;
using System.Collections.Generic;
using System.Runtime.Versioning;
using PaCore.PaObjectModel;
using static PaCore.Logging.LoggingEngine;


namespace PaCore.DataBase
{
	using Stack = System.Collections.Generic.Stack<IPaObject>;
	using Dictionary = System.Collections.Generic.Dictionary<TraceID, IPaObject>;
	using EventsDictionary = System.Collections.Generic.Dictionary<TraceID, DBParse.SerialIdObject>;
	using TagsDictionary = System.Collections.Generic.Dictionary<TraceID, DBParse.SerialIdObject>;
	using TracksDictionary = System.Collections.Generic.Dictionary<ulong, DBParse.TrackState>;
	using TrackGroupDictionary = System.Collections.Generic.Dictionary<ulong, DBParse.TrackGroupState>;
	using PA_WORK_ITEM_ID = UInt64;

	/// <summary>
	/// A parser for traces.
	/// </summary>
	internal partial class DBParse : IDBParse
	{
		void TAL_TODO() { }

		void TODO_DB_POPULATE(string s)
		{
			m_Logger.NotImplemented(s);
		}

		void IGNORE_OPCODE(string s) { }

		/// <summary>
		/// Static, so one value is shared by every DBParse instance rather than kept per parse.
		/// </summary>
		private static ulong g_lastFlushTime;

		/// <summary>
		/// Created once when the class's static fields are initialized; DBParseInit's constructor
		/// is empty, so this does no work.
		/// </summary>
		private static DBParseInit s_init = new DBParseInit();

		#region Thread worker objects
		/// <summary>
		/// Disposes objects on a dedicated thread, one at a time, with the object handed over in
		/// m_currentObject. A difference of 1 between disposedCount and deleteCount means idle, and
		/// 0 means an object is waiting or being disposed. Unsigned subtraction keeps this right
		/// when the counters wrap.
		/// </summary>
		private class ThreadedDBWriter
		{
			volatile uint disposedCount;
			volatile uint deleteCount;

			IPaObject m_currentObject;

			public ThreadedDBWriter()
			{
				// Starting disposedCount one ahead of deleteCount puts the handshake in the idle
				// state before the thread starts.
				disposedCount = 1;

				Thread creatorThread = new Thread(new ThreadStart(WriteToDBThread));
				creatorThread.Name = "DB Writer Thread";
				creatorThread.Start();
			}

			private void WriteToDBThread()
			{
				while (true)
				{
					// Spins while idle; QueueDispose bumps deleteCount to release it.
					while (disposedCount - deleteCount == 1)
						Thread.Yield();

					// Queuing null makes the thread exit instead of disposing, and disposedCount
					// is not advanced.
					if (m_currentObject == null)
						return;

					m_currentObject.Dispose();
					// Returns to idle, which also releases any Flush or QueueDispose spinning on
					// the caller side.
					++disposedCount;
				}
			}

			/// <summary>
			/// Blocks until the thread is idle.
			/// </summary>
			public void Flush()
			{
				while (disposedCount - deleteCount == 0)
					Thread.Yield();
			}

			public void QueueDispose(IPaObject theObject)
			{
				// Waits for the previous object to finish, so at most one object is held at a
				// time. The object must be stored before deleteCount is bumped, because the bump
				// is what wakes the thread to read m_currentObject.
				Flush();
				m_currentObject = theObject;
				++deleteCount;
			}
		}

		/// <summary>
		/// Reads the next trace buffer ahead on its own thread while the caller works on the
		/// current one. produceCount minus consumeCount is 1 while the thread idles and 0 while it
		/// is reading, and the start values leave it idle with no file set.
		/// </summary>
		private class ThreadedFileReader
		{
			volatile uint produceCount = 1;
			volatile uint consumeCount;

			string m_traceFileName;
			ManagedFileReader m_FileReader;
			MANAGED_READ_MODE m_readMode;

			TraceBuffer m_currentBuffer;
			TraceBuffer m_previousBuffer;
			long m_currentPosition;

			public ThreadedFileReader()
			{
				Thread readerThread = new Thread(new ThreadStart(ReadThread));
				readerThread.Name = "File Reader ReadNext()";
				readerThread.Start();
			}

			private void ReadThread()
			{
				while (true)
				{
					// Woken by SetFile, or by NextTrace consuming a buffer.
					while (produceCount - consumeCount == 1)
						Thread.Yield();

					// The buffer handed out one step earlier is disposed only now, after the
					// caller has asked for a newer one. A buffer from NextTrace therefore stays
					// usable until the following NextTrace call.
					if (m_previousBuffer != null)
						m_previousBuffer.Dispose();

					// A null file name is the shutdown signal: the current buffer and the file
					// reader are released and the thread ends.
					if (m_traceFileName == null)
					{
						if (m_currentBuffer != null)
							m_currentBuffer.Dispose();

						if (m_FileReader != null)
							m_FileReader.Dispose();
						return;
					}

					m_previousBuffer = m_currentBuffer;
					// Taken before the read, so this is the offset where the buffer about to be
					// read starts. Because it is written here, filePos can already describe the
					// read-ahead buffer by the time the caller reads it.
					m_currentPosition = Convert.ToInt64(m_FileReader.ReaderPosition);
					m_currentBuffer = m_FileReader.NextTrace(m_readMode);

					++produceCount;
				}
			}

			/// <summary>
			/// Writes the shared fields without waiting, so it must be called only while the thread
			/// is idle: after construction, or once NextTrace has returned null. Bumping
			/// consumeCount then starts the first read, or the shutdown if the name is null.
			/// </summary>
			public void SetFile(String traceFileName, MANAGED_READ_MODE readMode)
			{
				m_readMode = readMode;
				m_traceFileName = traceFileName;
				if (m_traceFileName != null)
				{
					TraceFileSize = new System.IO.FileInfo(traceFileName).Length;
					// An empty file is recorded as size 1, so the size stays nonzero and can serve
					// as a divisor.
					if (0 == TraceFileSize)
						TraceFileSize = 1;

					m_FileReader = new ManagedFileReader(traceFileName);
				}

				++consumeCount;
			}

			/// <summary>
			/// Blocks until a read finishes. A non-null buffer is consumed, which lets the thread
			/// read the next one. A null buffer (end of file) is not consumed, so repeated calls
			/// keep returning null without reading further.
			/// </summary>
			public TraceBuffer NextTrace()
			{
				while (produceCount - consumeCount == 0)
					Thread.Yield();

				TraceBuffer temp = m_currentBuffer;
				if (temp != null)
					++consumeCount;
				return temp;
			}

			public long filePos
			{
				get { return m_currentPosition; }
			}

			public long TraceFileSize { get; private set; }
		}

		/// <summary>
		/// Same read-ahead handshake as ThreadedFileReader, but over the commands of one
		/// CommandTraceBuffer at a time, with each command fetched by ReadNext on the reader
		/// thread.
		/// </summary>
		private class CommandBufferReader
		{
			volatile uint produceCount = 1;
			volatile uint consumeCount;
		
			int m_waited;
			CommandTraceBuffer m_currentBuffer;
			ManagedCommand m_currentCommand;
			ManagedCommand m_previousCommand;

			public CommandBufferReader()
			{
				Thread readerThread = new Thread(new ThreadStart(ReadBufThread));
				readerThread.Name = "Command Buffer Read";
				readerThread.Start();
			}

			private void ReadBufThread()
			{
				while (true)
				{
					while (produceCount - consumeCount == 1)
						Thread.Yield();

					// Disposes the command returned one step earlier, once the caller has moved
					// past it; a null buffer then ends the thread.
					if (m_previousCommand != null)
						m_previousCommand.Dispose();

					if (m_currentBuffer == null)
						return;

					m_previousCommand = m_currentCommand;
					m_currentCommand = m_currentBuffer.ReadNext();

					++produceCount;
				}
			}

			/// <summary>
			/// Waits until the thread is idle, then points it at a new buffer, or null to stop it.
			/// After a null command has ended the previous buffer the thread is already idle, so
			/// this does not block. The next ReadNext then returns the new buffer's first command.
			/// </summary>
			public void SetBuffer(CommandTraceBuffer currentBuffer)
			{
				while (produceCount - consumeCount == 0)
					Thread.Yield();

				m_currentBuffer = currentBuffer;

				++consumeCount;
			}

			/// <summary>
			/// A null command, the end of the buffer, is not consumed, so the thread stays idle
			/// until SetBuffer supplies the next buffer.
			/// </summary>
			public ManagedCommand ReadNext()
			{
				while (produceCount - consumeCount == 0)
					Thread.Yield();

				ManagedCommand temp = m_currentCommand;
				if (temp != null)
					++consumeCount;
				return temp;
			}
		}
		#endregion

		#region Struct/Class/etc. for "state" used in parsing the trace file and populating the DB
        /// <summary>
        /// Tracks the earliest and latest nonzero timestamps, the last begin time, and the smallest
        /// positive gap between consecutive samples. Zero counts as unset, so a recorder built with
        /// 0 takes its first nonzero sample as both min and max. Example: built at 100 and sampled
        /// with 150 then 170 gives MinTime 100, MaxTime 170 and MinDuration 20 (gaps 50 and 20).
        /// </summary>
        internal class BoundsRecorder
        {
            public BoundsRecorder(ulong ts)
            {
                m_Min = m_Max = m_LastTime = ts;
                m_LastBegin = 0;
            }

            public void SampleBeginTime(ulong ts)
            {
                SampleTime(ts);
                // Set even when ts is 0, which SampleTime ignores, so LastBeginTime can return to
                // 0.
                m_LastBegin = ts;
            }

            public void SampleTime(ulong ts)
            {
                if (0 == ts)
                    return;

                if (0 == m_Min)
                    m_Min = ts;
                if (0 == m_Max)
                    m_Max = ts;

                if (ts < m_Min)
                    m_Min = ts;
                if (ts > m_Max)
                    m_Max = ts;

                // Gap from the previous sample. Zero gaps are skipped, and MinDuration stays
                // UInt64.MaxValue until a positive gap is seen. With m_LastTime starting at 0, as
                // in TraceState, the first gap is the timestamp itself.
                ulong curDuration = ts - m_LastTime;
                if (curDuration > 0 && curDuration < m_MinDuration)
                    m_MinDuration = curDuration;
                m_LastTime = ts;
            }

            public ulong MinTime { get { return m_Min; } }
            public ulong MaxTime { get { return m_Max; } }
            public ulong LastBeginTime { get { return m_LastBegin; } }

            public ulong MinDuration { get { return m_MinDuration; } }

            ulong m_Min;
            ulong m_Max;
            ulong m_LastBegin;
            ulong m_LastTime;
            ulong m_MinDuration = UInt64.MaxValue;
        }

        /// <summary>
        /// Per-track parse state. Open objects are kept as a stack in a linked list, so
        /// RemoveObject can take one from the middle. The class counts open tasks and records the
        /// deepest task nesting in MaxSubtaskDepth. Tasks are recognized by comparing an object's
        /// type with the database type byte for PaObjectType.Task.
        /// </summary>
        internal class TrackState : BoundsRecorder
		{
			public TrackState(UInt64 in_Id, UInt64 ts) :
                base(ts)
			{
				TID = in_Id;
				m_TaskType8 = dbTypeConverter.PaType2DbType(PaObjectType.Task);
			}

			public IPaObject CurrentObject
			{
				get
				{
					if (m_OpenObjects.Count > 0)
						return m_OpenObjects.Last.Value;
					else
						return null;
				}
			}

			public int OpenObjectCount
			{
				get { return m_OpenObjects.Count; }
			}

			public int OpenTaskCount
			{
				get { return m_OpenTaskCount;  }
			}

            public IPaObject LastPoppedTask
            {
                get { return m_LastPoppedTask; }
            }

			public void PushObject( IPaObject in_Object )
			{
				// mNumObjects counts every push and is not reduced by pops.
				++mNumObjects;
				m_OpenObjects.AddLast(in_Object);
				if (in_Object.GetObjectType() == m_TaskType8)
				{
					++m_OpenTaskCount;
					if (m_OpenTaskCount > MaxSubtaskDepth)
						MaxSubtaskDepth = m_OpenTaskCount;
				}
			}

			public IPaObject PopObject()
			{
				IPaObject theObject;

				// An empty stack yields null rather than throwing.
				if (m_OpenObjects.Count == 0)
					return null;

				if (CurrentObject.GetObjectType() == m_TaskType8)
				{
					--m_OpenTaskCount;
					m_LastPoppedTask = CurrentObject;
				}

                theObject = m_OpenObjects.Last.Value;
                m_OpenObjects.RemoveLast();

                return theObject;
			}

            public IPaObject PeekObject()
            {
                if (m_OpenObjects.Count == 0)
                    return null;

                return m_OpenObjects.Last.Value;
            }

            /// <summary>
            /// The open-task count and LastPoppedTask are updated from the object on top of the
            /// stack, while obj is removed wherever it sits. LinkedList.Remove takes its first
            /// occurrence, and an obj not in the list leaves the list unchanged.
            /// </summary>
            public void RemoveObject(IPaObject obj)
            {
                if (m_OpenObjects.Count > 0)
                {
                    if (CurrentObject.GetObjectType() == m_TaskType8)
                    {
                        --m_OpenTaskCount;
                        m_LastPoppedTask = CurrentObject;
                    }

                    m_OpenObjects.Remove(obj);
                }
            }
			public UInt64 TID;
			public UInt64 defaultTID;
			public List<bool> DepthSlots = new List<bool>();

			private Byte m_TaskType8;
			public int mNumObjects;
			public bool bTrim;
			public ITrack DBTrackObject;
			public string Name;
			public int MaxSubtaskDepth;
			private int m_OpenTaskCount;

			private IPaObject m_LastPoppedTask;
			private IPaObject m_LastMarker;

			public Dictionary<TraceID, SerialIdObject> SerialTrackId2Obj = new Dictionary<TraceID, SerialIdObject>();
			protected LinkedList<IPaObject> m_OpenObjects = new LinkedList<IPaObject>();

			public IPaObject LastMarker
			{
				get { return m_LastMarker; }
				set
				{
					m_LastMarker = value;
				}
			}
		}

		private sealed class EventTrackState : TrackState
		{
			public EventTrackState(UInt64 in_Id, UInt64 ts) :
				base(in_Id, ts)
			{
			}

			/// <summary>
			/// Searches from the newest open object down, so with duplicate name handles the most
			/// recently opened one wins. Null entries are skipped, and null is returned when
			/// nothing matches.
			/// </summary>
			public IPaObject FindObject( key_STRING_HANDLE in_Handle )
			{
				for (var c = m_OpenObjects.Last; c != null; c = c.Previous)
				{
					IPaObject theObject = c.Value;

					if (null != theObject)
					{
						if (theObject.GetNameHandle() == in_Handle)
							return theObject;
					}
				}

				return null;
			}

			/// <summary>
			/// Hands each open object to the writer in list order, oldest first. Each QueueDispose
			/// waits for the previous disposal, so this blocks until all but the last are done. The
			/// objects stay in m_OpenObjects.
			/// </summary>
			public void FlushAll(ThreadedDBWriter in_Writer)
			{
				if (in_Writer == null)
				{
					return;
				}

				foreach (IPaObject theObject in m_OpenObjects)
				{
					in_Writer.QueueDispose(theObject);
				}
			}
		}

		/// <summary>
		/// Per-process counterpart of TrackState, keyed by PID. It holds the group's clock domain
		/// and its tracks in two maps keyed by track id.
		/// </summary>
		internal class TrackGroupState : BoundsRecorder
		{
			public TrackGroupState(UInt64 in_Id, UInt64 ts) :
                base(ts)
			{
				PID = in_Id;
			}
			public UInt64 PID;
			public UInt64 defaultPID;
			public string name;
			public ITrackGroup tg_process;
			public IPaObject tg_domain;
            public ClockDomain clockDomain;

            public TracksDictionary DefaultTracks = new TracksDictionary();
			public TracksDictionary ActiveTracks = new TracksDictionary();
		}

		/// <summary>
		/// Pairs an object with the clock domain its timestamps belong to.
		/// </summary>
		internal struct SerialIdObject
        {
            public readonly IPaObject theObject;
            public readonly ClockDomain domain;
            public SerialIdObject(IPaObject o, ClockDomain d)
            {
                theObject = o;
                domain = d;
            }
        }

		/// <summary>
		/// Whole-trace state; base(0) leaves the bounds unset until the first nonzero timestamp is
		/// sampled.
		/// </summary>
		private class TraceState : BoundsRecorder
		{
			public TraceState(): base(0)
			{
			}

			public TrackState CurrentTrack;
			public TrackGroupState CurrentTrackGroup;
			public IPaObject CurrentDomain;

			public Dictionary DeferredId2Obj = new Dictionary();
			public TagsDictionary SerialTraceId2Obj = new TagsDictionary();
		}

        internal class ClockDomain
        {
            public ClockDomain(ulong frequency, ulong timeBase, ulong stamp)
            {
                Frequency = frequency;
                TimeBase = timeBase;
                CPUStamp = stamp;
            }
            public ulong Frequency { get; private set; }
            public ulong TimeBase { get; private set; }
            public ulong CPUStamp { get; private set; }

            // Convert time from this domain to the other one
            public ulong ConvertTime(ulong time, ClockDomain other)
            {
                // Identical clocks short-circuit and return the time untouched, with no
                // floating-point rounding.
                if (TimeBase == other.TimeBase && Frequency == other.Frequency)
                    return time;

                // The offset from TimeBase is computed in ulong and reinterpreted as signed, so a
                // time before TimeBase gives a negative offset. Example: converting from Frequency
                // 1000, TimeBase 0 to Frequency 2000, TimeBase 500 maps 100 to 100 / 0.5 + 500 =
                // 700.
                double o_ts = (long)(time - TimeBase);
                double freq_ratio = (double)Frequency / (double)other.Frequency;
                double new_ts = (o_ts / freq_ratio) + other.TimeBase;
                return (ulong)new_ts;
            }

        }

        #endregion

        /// <summary>
		/// This exception gets thrown when we fail to open a file that just looks
		/// old.
		/// </summary>
		public class UnsupportedTraceFileFormatException : System.ApplicationException
		{
			public UnsupportedTraceFileFormatException() : base() { }

			public UnsupportedTraceFileFormatException(string in_Message) : base(in_Message) { }
		}

		private class DBParseInit
		{
			public DBParseInit()
			{
			}
		}

		private enum TAL_ESCAPE_OPCODE
		{
			TAL_ESCAPE_OPCODE_THREAD_DATA = 1,
			TAL_ESCAPE_OPCODE_CAPTURE_PROGRESS = 2,
			TAL_ESCAPE_OPCODE_COMMAND = 3,
			TAL_ESCAPE_OPCODE_MIN_TIME_FENCE = 4,
			TAL_ESCAPE_OPCODE_DEPRICATED = 5,	// was: TAL_ESCAPE_OPCODE_THREAD_NAME
			TAL_ESCAPE_OPCODE_THREAD_DATA_Z = 6, // thread data with compressed stack data
			TAL_ESCAPE_OPCODE_TRACE_METADATA = 7, // data taken at the start of the trace
			TAL_ESCAPE_OPCODE_PROCESS_DATA = 8,
			TAL_ESCAPE_OPCODE_SYMBOL_DICTIONARY = 9,
			TAL_OPCODE_CONTEXT_SWITCH = 10,

			TAL_ESCAPE_OPCODE_SCREEN_IMAGE = 16,

			DM_ESCAPE_PROCESS_DATA_ETW = 18,
			DM_ESCAPE_MEDIA_DATA = 19,

			TAL_ESCAPE_OPCODE_FILEVERSION = 254,
			TAL_ESCAPE_OPCODE_EOF = 255
		};

		#region ITT profiling
        /// <summary>
        /// ITT domain and string handles for profiling the parser.
        /// DeclareIttDomainsAndStringHandles is Conditional on PROFILE, so its calls are dropped
        /// unless PROFILE is defined where they are made, and every handle then stays null. bFirst
        /// limits the setup to one run, with no locking.
        /// </summary>
        internal static class Profile
        {
            internal static bool bFirst = true;
            internal static GT.Itt.Domain ParseDomain = null;
            internal static GT.Itt.StringHandle shParseBegin = null;
            internal static GT.Itt.StringHandle shParseSomeMore = null;
            internal static GT.Itt.StringHandle shParseEnd = null;
            internal static GT.Itt.StringHandle shNextTrace = null;
            internal static GT.Itt.StringHandle shReadNext = null;
            internal static GT.Itt.StringHandle shWaiting = null;
            internal static GT.Itt.StringHandle shDBWrite = null;
            internal static GT.Itt.StringHandle shProcessCommands = null;
            internal static GT.Itt.StringHandle shCommandHandler = null;
            internal static GT.Itt.StringHandle shCommandType = null;

            [Conditional("PROFILE")]
            internal static void DeclareIttDomainsAndStringHandles()
            {
                if (!bFirst)
                    return;
                bFirst = false;

                ParseDomain = new GT.Itt.Domain("PlatformAnalyzer.Parser");
                shParseBegin = new GT.Itt.StringHandle("ParseBegin");
                shParseSomeMore = new GT.Itt.StringHandle("ParseSomeMore");
                shParseEnd = new GT.Itt.StringHandle("ParseEnd");
                shNextTrace = new GT.Itt.StringHandle("NextTrace");
                shReadNext = new GT.Itt.StringHandle("ReadNext");
                shWaiting = new GT.Itt.StringHandle("Waiting");
                shDBWrite = new GT.Itt.StringHandle("Write to DB");
                shProcessCommands = new GT.Itt.StringHandle("ProcessCommands");
                shCommandHandler = new GT.Itt.StringHandle("CommandHandler");
                shCommandType = new GT.Itt.StringHandle("CommandType");
            }
        }
		#endregion
	
		/// <summary>
		/// Signature for handlers that process one command against the current trace state.
		/// </summary>
		private delegate void CommandHandler(TraceState in_TState, ManagedCommand in_Cmd);

		private struct ModuleInfo
		{
			public UInt64 lo;
			public UInt64 hi;
			public string name;
		}

		private struct PID_TID
		{
			public UInt64 pid64;
			public UInt64 tid64;
		}

		/// <summary>
		/// Members take the values 0 through 9 in declaration order. The begin kinds come before
		/// StateChange and Metadata, and the end kinds follow in reverse order of their begins.
		/// </summary>
		enum PostProcessEntryType
		{
			CreateID,
			BeginQueueTask,
			BeginFrame,
			BeginEvent,
			StateChange,
			Metadata,
			EndEvent,
			EndFrame,
			EndQueueTask,
			DestroyID
		}

		struct SymbolResolutionData
		{
			public string Name;
			public string FileName;
			public int LineNumber;
		}
		struct TimeWindow
		{
			public ulong s;
			public ulong e;
		}

		struct cswData
		{
			public ulong startTime;
			public uint tid;
		}

		struct data_PARSE_POSTPROCESS
		{
			public UInt64 PID;
			public UInt64 TID;

			public key_STRING_HANDLE NAME_HANDLE;

			public UInt32 STATE_INDEX;

			public TraceID PARENT_ID;

			public Byte SCOPE;
			public Byte METADATA_TYPE;
			public UInt64 METADATA_VALUE;
		}

		struct key_PARSE_POSTPROCESS
		{
			public UInt64 ENTRY_ID; // for original entry AND for begin portion of range entry

			public Byte ENTRY_TYPE;

			public TraceID OBJECT_ID;

			public UInt64 TIMESTAMP;
		}
	}
}
