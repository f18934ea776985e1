/*
 * Client side of a request/reply file protocol over one socket: it connects with a protocol
 * header, lists remote folders, opens, reads, writes, seeks, closes and deletes remote files,
 * fetches preview images, and copies whole files and folders in either direction. Each synchronous
 * method takes the lock on WorkThreadInterrupted, checks the socket, sends a FileServer_Request
 * and reads its reply before releasing the lock, so calls from different threads do not interleave
 * on the wire. Each Begin method waits for the previous background thread, then runs the matching
 * synchronous method on a new thread and reports the outcome through a callback. Bulk copies
 * pipeline chunk requests through ImportExportData: a sender thread and a receiver loop on the
 * caller's thread share a packet counter and three events.
 */
using FileClientAPI;
using GT;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;

namespace FileTransferProtocol
{
	public class FileTransferClient_1_0
	{
		/// <summary>
		/// Protocol identity and version placed in the connection header that Connect builds.
		/// </summary>
		private const Int32 FILE_TRANSFER_PROTOCOL_ID = 1;
		private const Int32 FILE_TRANSFER_PROTOCOL_VERSION_MAYOR = (13);
		private const Int32 FILE_TRANSFER_PROTOCOL_VERSION_MINOR = (3);
		/// <summary>
		/// Bytes per chunk in bulk transfers: the sender reads or requests at most this many per
		/// request, and a shorter local read marks the last chunk of an import.
		/// </summary>
		private const Int32 FileTransferPacketSize = 32768;
		/// <summary>
		/// Minimum gap between progress callbacks; the receiver loop calls Progress only when more
		/// than this has passed since its last call.
		/// </summary>
		private const double FileTransferProgressPeriod = 250;	// in ms

		/// <summary>
		/// The one connection every request uses; it is read and written only under the lock on
		/// WorkThreadInterrupted.
		/// </summary>
		private Socket s = null;
		/// <summary>
		/// Request counter, advanced with Interlocked.Increment. Most single requests send the
		/// value from before the increment, while GetFileList, GetFolderSubitems and bulk transfers
		/// send the incremented value; transfers copy it into ImportExportData and write the
		/// advanced value back afterwards.
		/// </summary>
		private Int32 RequestID;
		/// <summary>
		/// Most recent thread started by a Begin method; later Begin calls and Close join it before
		/// going on.
		/// </summary>
		private Thread WorkThread = null;
		/// <summary>
		/// Serves as the lock object guarding s and every request/reply exchange on it; Close sets
		/// the event.
		/// </summary>
		private ManualResetEvent WorkThreadInterrupted = new ManualResetEvent(false);

		public delegate void OnComplete(Object sender, Exception error, Object param);
		public delegate void OnCompleteOpenFileToRead(Object sender, Int64 result, Exception error, Object param);
		public delegate void OnCompleteReadBytesFromFile(Object sender, Byte[] result, Exception error, Object param);

		/// <summary>
		/// Preview callbacks receive the image, or null together with the error.
		/// </summary>
		public delegate Boolean OnImageComplete(Image image, Object sender, Exception error, Object param);
		/// <summary>
		/// Called from the receiver loop during bulk transfers; returning false marks the transfer
		/// interrupted and stops it, after which the partial destination is deleted.
		/// </summary>
		public delegate Boolean OnProgress(Int64 Complete, Int64 Total, Object Param);

		public FileTransferClient_1_0()
		{
		}

		/// <summary>
		/// Reads one DirItem in wire order: attributes, size, creation time as an Int64 Windows
		/// file time, then name. Push writes the same order, and the two must stay in step.
		/// </summary>
		public static void Get(ref FileServer_Request r, ref DirItem item)
		{
			FileServer_Request.Get(ref r, ref item.attributes);
			FileServer_Request.Get(ref r, ref item.size);

			Int64 fileTime = 0;
			FileServer_Request.Get(ref r, ref fileTime);
			// FromFileTime yields local time and Push converts back with ToFileTime, so a round
			// trip keeps the same instant.
			item.created = DateTime.FromFileTime(fileTime);

			FileServer_Request.Get(ref r, ref item.fileName);
		}

		/// <summary>
		/// Reads a count prefix followed by that many items; a count of 0 yields an empty array,
		/// not null.
		/// </summary>
		public static void Get(ref FileServer_Request r, ref DirItem[] items)
		{
			Int32 count = 0;
			FileServer_Request.Get(ref r, ref count);

			items = new DirItem[count];

			for (Int32 index = 0; index < count; index++)
			{
				DirItem item = new DirItem();
				Get(ref r, ref item);

				items[index] = item;
			}
		}

		/// <summary>
		/// Writes the fields in exactly the order Get reads them.
		/// </summary>
		public static void Push(ref FileServer_Request r, DirItem item)
		{
			FileServer_Request.Push(ref r, item.attributes);
			FileServer_Request.Push(ref r, item.size);
			FileServer_Request.Push(ref r, item.created.ToFileTime());
			FileServer_Request.Push(ref r, item.fileName);
		}

		/// <summary>
		/// The count goes first so the array overload of Get knows how many items follow.
		/// </summary>
		public static void Push(ref FileServer_Request r, DirItem[] items)
		{
			FileServer_Request.Push(ref r, items.Length);

			foreach (DirItem item in items)
			{
				Push(ref r, item);
			}
		}

		/// <summary>
		/// Socket.Connected reports the state as of the last send or receive, so a dropped peer can
		/// still read true here until an operation fails.
		/// </summary>
		public Boolean Connected { get { return s != null && s.Connected; } }

		private DirItem[] _DirItems = new DirItem[0];
		/// <summary>
		/// Last listing stored by GetFileList. The getter hands out a copy made under the lock, so
		/// callers cannot change the stored array.
		/// </summary>
		public DirItem[] DirItems
		{
			get
			{
				DirItem[] res = null;
				lock (_DirItems)
				{
					res = _DirItems.ToArray();
				}

				return res;
			}
			protected set
			{
				lock (_DirItems)
				{
					_DirItems = value;
				}
			}
		}

		public Boolean IsWorking
		{
			get
			{
				// Only threads started by Begin methods count; synchronous calls made directly
				// never make this true.
				return WorkThread != null && WorkThread.IsAlive;
			}
		}

		/// <summary>
		/// Sets the event, waits for the background thread, then shuts the socket down under the
		/// lock so it never closes in the middle of a request. The join is skipped when Close runs
		/// on the work thread itself, for example from a completion callback, because a thread
		/// joining itself would wait forever.
		/// </summary>
		public void Close()
		{
			WorkThreadInterrupted.Set();
			if (WorkThread != null && WorkThread.IsAlive && WorkThread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
			{
				WorkThread.Join();
			}

			lock (WorkThreadInterrupted)
			{
				if (s != null && s.Connected)
				{
					// Shutting down the send side first signals end of stream to the server before
					// the socket is released.
					s.Shutdown(SocketShutdown.Send);
					s.Close();
				}
			}
		}

		/// <summary>
		/// Runs Close when the object is finalized, ending the connection and waiting for the work
		/// thread.
		/// </summary>
		~FileTransferClient_1_0()
		{
			Close();
		}

		/// <summary>
		/// Closes outside the lock, then sets the new socket under it, so no request can go out on a
		/// half-replaced socket. The interrupt event is cleared only after the new socket exists.
		/// </summary>
		public void Connect(String host, Int32 port)
		{
			// Close joins the work thread; doing that while holding the lock could wait forever if
			// that thread is itself blocked on the lock.
			Close();

			lock (WorkThreadInterrupted)
			{
				// Flags, ConnectionID and StreamType stay 0; host and port come from the caller.
				FileServer_ConnectionHeader h = new FileServer_ConnectionHeader()
				{
					ProtocolID = FILE_TRANSFER_PROTOCOL_ID,
					ProtocolFlags = 0,
					ProtocolVersionMayor = FILE_TRANSFER_PROTOCOL_VERSION_MAYOR,
					ProtocolVersionMinor = FILE_TRANSFER_PROTOCOL_VERSION_MINOR,
					ConnectionID = 0,
					StreamType = 0,
					Name = "FileTransfer",
					Host = host,
					Port = port
				};

				// If this throws, the event stays set and the old, closed socket stays in s, so
				// later requests fail the connection check.
				s = h.CreateIGPAConnection();

				WorkThreadInterrupted.Reset();
			}
		}

		/// <summary>
		/// Carries Connect's arguments and callback to the worker, since Thread.Start passes a
		/// single object.
		/// </summary>
		protected class ConnectArgs
		{
			public String host = "";
			public Int32 port;
			public OnComplete complete;
			public Object param;

			public ConnectArgs(String Host, Int32 Port, OnComplete Complete, Object Param)
			{
				this.host = Host;
				this.port = Port;
				this.complete = Complete;
				this.param = Param;
			}
		}

		/// <summary>
		/// Worker body for BeginConnect, run on the worker thread: success calls the callback with
		/// a null error, and any exception from Connect is handed to the callback instead; with no
		/// callback the outcome is dropped.
		/// </summary>
		protected void ExecuteConnect(Object state)
		{
			ConnectArgs args = (ConnectArgs)state;
			try
			{
				this.Connect(args.host, args.port);

				if (args.complete != null)
				{
					args.complete.Invoke(this, null, args.param);
				}
			}
			catch (Exception e)
			{
				if (args.complete != null)
				{
					args.complete.Invoke(this, e, args.param);
				}
			}
		}

		/// <summary>
		/// Waits for any earlier background operation unless called from that very thread, such as
		/// inside its callback, then starts a new thread. Operations therefore run one after
		/// another; when called from a callback, the new thread starts while the old one is still
		/// finishing.
		/// </summary>
		public void BeginConnect(String host, Int32 port, OnComplete complete, Object param)
		{
			if (WorkThread != null && WorkThread.IsAlive && WorkThread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
			{
				// ensure the right state
				WorkThread.Join();
			}

			ConnectArgs args = new ConnectArgs(host, port, complete, param);
			WorkThread = new Thread(ExecuteConnect);
			WorkThread.Start(args);
		}

		/// <summary>
		/// Lists a remote path and also stores the result as DirItems. The reply must be read
		/// before the lock is released, otherwise the next request on the socket would pick up this
		/// reply.
		/// </summary>
		public DirItem[] GetFileList(String path)
		{
			DirItem[] res = null;

			{
				lock (WorkThreadInterrupted)
				{
					if (s == null || !s.Connected)
					{
						throw new Exception("Unable to perform operation. Connection was not established or was closed.");
					}

					FileServer_Request r = new FileServer_Request((Int32)FILE_MONITOR_RQ_CODES.FILE_MONITOR_RQ_GET_DIR_ITEMS, Interlocked.Increment(ref RequestID), false);
					FileServer_Request.Push(ref r, path);
					r.SendBuff(ref s);

					FileServer_Request reply = new FileServer_Request();
					reply.ReadBuff(ref s);
					// A non-OK reply throws here, so DirItems keeps its old value on failure.
					checkResponse(reply);
					Get(ref reply, ref res);
				}

				// Stored after the socket lock is released, under the same array lock the DirItems
				// getter takes.
				lock (_DirItems)
				{
					_DirItems = res;
				}

				return res;
			}
		}

		/// <summary>
		/// Same exchange as GetFileList with a different request code; the result is returned only
		/// and DirItems is left alone. ExportFolder uses it for the list of files to copy, each
		/// with a size and a name it joins to the folder path.
		/// </summary>
		public DirItem[] GetFolderSubitems(String path)
		{
			DirItem[] res = null;

			lock (WorkThreadInterrupted)
			{
				if (s == null || !s.Connected)
				{
					throw new Exception("Unable to perform operation. Connection was not established or was closed.");
				}

				FileServer_Request r = new FileServer_Request((Int32)FILE_MONITOR_RQ_CODES.FILE_MONITOR_RQ_GET_FOLDER_SUBITEMS, Interlocked.Increment(ref RequestID), false);
				FileServer_Request.Push(ref r, path);
				r.SendBuff(ref s);

				FileServer_Request reply = new FileServer_Request();
				reply.ReadBuff(ref s);
				checkResponse(reply);
				Get(ref reply, ref res);

				return res;
			}
		}

		/// <summary>
		/// Argument holder for the Begin methods that take a single path.
		/// </summary>
		protected class PathArgs
		{
			public String path = "";
			public OnComplete complete;
			public Object param;

			public PathArgs(String Path, OnComplete Complete, Object Param)
			{
				this.path = Path;
				this.complete = Complete;
				this.param = Param;
			}
		}

		/// <summary>
		/// Worker body for BeginGetFileList; the listing is not passed to the callback, which reads
		/// it from DirItems.
		/// </summary>
		protected void ExecuteGetFileList(Object state)
		{
			PathArgs args = (PathArgs)state;
			try
			{
				this.GetFileList(args.path);

				if (args.complete != null)
				{
					args.complete.Invoke(this, null, args.param);
				}
			}
			catch (Exception e)
			{
				if (args.complete != null)
				{
					args.complete.Invoke(this, e, args.param);
				}
			}
		}

		/// <summary>
		/// Same Begin pattern: earlier work is joined first unless this is called from that thread.
		/// </summary>
		public void BeginGetFileList(String path, OnComplete complete, Object param)
		{
			if (WorkThread != null && WorkThread.IsAlive && WorkThread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
			{
				// ensure the right state
				WorkThread.Join();
			}

			PathArgs args = new PathArgs(path, complete, param);
			WorkThread = new Thread(ExecuteGetFileList);
			WorkThread.Start(args);
		}

		/// <summary>
		/// Closes the remote file opened by OpenFileToRead or OpenFileToWrite. The reply is read
		/// but not checked, so a server error here does not throw; reading it still keeps the next
		/// request paired with its own reply.
		/// </summary>
		public void CloseFile()
		{
			lock (WorkThreadInterrupted)
			{
				if (s == null || !s.Connected)
				{
					throw new Exception("Unable to perform operation. Connection was not established or was closed.");
				}

				FileServer_Request r = new FileServer_Request((Int32)FILE_MONITOR_RQ_CODES.FILE_MONITOR_RQ_CLOSE_FILE, Interlocked.Increment(ref RequestID) - 1, false);
				r.SendBuff(ref s);

				FileServer_Request reply = new FileServer_Request();
				reply.ReadBuff(ref s);
			}
		}

		/// <summary>
		/// Holder for Begin methods whose operation takes no arguments of its own.
		/// </summary>
		protected class MethodArgs
		{
			public OnComplete complete;
			public Object param;

			public MethodArgs(OnComplete Complete, Object Param)
			{
				this.complete = Complete;
				this.param = Param;
			}
		}

		/// <summary>
		/// Worker body for BeginCloseFile; an error can still come from the connection check or
		/// from the socket read.
		/// </summary>
		protected void ExecuteCloseFile(Object state)
		{
			MethodArgs args = (MethodArgs)state;
			try
			{
				this.CloseFile();

				if (args.complete != null)
				{
					args.complete.Invoke(this, null, args.param);
				}
			}
			catch (Exception e)
			{
				if (args.complete != null)
				{
					args.complete.Invoke(this, e, args.param);
				}
			}
		}

		public void BeginCloseFile(OnComplete complete, Object param)
		{
			if (WorkThread != null && WorkThread.IsAlive && WorkThread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
			{
				// ensure the right state
				WorkThread.Join();
			}

			MethodArgs args = new MethodArgs(complete, param);
			WorkThread = new Thread(ExecuteCloseFile);
			WorkThread.Start(args);
		}

		/// <summary>
		/// Asks the server to open a remote file for writing; later WriteBytesToFile calls and
		/// Import send data to it until CloseFile.
		/// </summary>
		public void OpenFileToWrite(String path)
		{
			lock (WorkThreadInterrupted)
			{
				if (s == null || !s.Connected)
				{
					throw new Exception("Unable to perform operation. Connection was not established or was closed.");
				}

				FileServer_Request r = new FileServer_Request((Int32)FILE_MONITOR_RQ_CODES.FILE_MONITOR_RQ_OPEN_FILE_TO_WRITE, Interlocked.Increment(ref RequestID) - 1, false);
				FileServer_Request.Push(ref r, path);
				r.SendBuff(ref s);

				FileServer_Request reply = new FileServer_Request();
				reply.ReadBuff(ref s);

				checkResponse(reply);
			}
		}

		protected void ExecuteOpenFileToWrite(Object state)
		{
			PathArgs args = (PathArgs)state;
			try
			{
				this.OpenFileToWrite(args.path);

				if (args.complete != null)
				{
					args.complete.Invoke(this, null, args.param);
				}
			}
			catch (Exception e)
			{
				if (args.complete != null)
				{
					args.complete.Invoke(this, e, args.param);
				}
			}
		}

		public void BeginOpenFileToWrite(String path, OnComplete complete, Object param)
		{
			if (WorkThread != null && WorkThread.IsAlive && WorkThread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
			{
				// ensure the right state
				WorkThread.Join();
			}

			PathArgs args = new PathArgs(path, complete, param);
			WorkThread = new Thread(ExecuteOpenFileToWrite);
			WorkThread.Start(args);
		}

		/// <summary>
		/// Sends the bytes as the request's data block and requires an OK reply; a remote file must
		/// already be open for writing.
		/// </summary>
		public void WriteBytesToFile(Byte[] bytes)
		{
			lock (WorkThreadInterrupted)
			{
				if (s == null || !s.Connected)
				{
					throw new Exception("Unable to perform operation. Connection was not established or was closed.");
				}

				FileServer_Request r = new FileServer_Request((Int32)FILE_MONITOR_RQ_CODES.FILE_MONITOR_RQ_WRITE_BINARY_TO_FILE, Interlocked.Increment(ref RequestID) - 1, false);
				r.AddData(bytes);
				r.SendBuff(ref s);

				FileServer_Request reply = new FileServer_Request();
				reply.ReadBuff(ref s);

				checkResponse(reply);
			}
		}

		/// <summary>
		/// Carries a data buffer to the worker; the array reference is passed as is, so changes
		/// made to it before the worker sends it would be sent.
		/// </summary>
		protected class BuffArgs
		{
			public Byte[] buff;
			public OnComplete complete;
			public Object param;

			public BuffArgs(Byte[] Buff, OnComplete Complete, Object Param)
			{
				this.buff = Buff;
				this.complete = Complete;
				this.param = Param;
			}
		}

		protected void ExecuteWriteBytesToFile(Object state)
		{
			BuffArgs args = (BuffArgs)state;
			try
			{
				this.WriteBytesToFile(args.buff);

				if (args.complete != null)
				{
					args.complete.Invoke(this, null, args.param);
				}
			}
			catch (Exception e)
			{
				if (args.complete != null)
				{
					args.complete.Invoke(this, e, args.param);
				}
			}
		}

		public void BeginWriteBytesToFile(Byte[] bytes, OnComplete complete, Object param)
		{
			if (WorkThread != null && WorkThread.IsAlive && WorkThread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
			{
				// ensure the right state
				WorkThread.Join();
			}

			BuffArgs args = new BuffArgs(bytes, complete, param);
			WorkThread = new Thread(ExecuteWriteBytesToFile);
			WorkThread.Start(args);
		}

		/// <summary>
		/// Opens a remote file for reading and returns the Int64 carried by the reply, which Export
		/// and ExportFolder use as the file size.
		/// </summary>
		public Int64 OpenFileToRead(String path)
		{
			Int64 res = 0;

			lock (WorkThreadInterrupted)
			{
				if (s == null || !s.Connected)
				{
					throw new Exception("Unable to perform operation. Connection was not established or was closed.");
				}

				FileServer_Request r = new FileServer_Request((Int32)FILE_MONITOR_RQ_CODES.FILE_MONITOR_RQ_OPEN_FILE_TO_READ, Interlocked.Increment(ref RequestID) - 1, false);
				FileServer_Request.Push(ref r, path);
				r.SendBuff(ref s);

				FileServer_Request reply = new FileServer_Request();
				reply.ReadBuff(ref s);
				checkResponse(reply);

				FileServer_Request.Get(ref reply, ref res);
			}

			return res;
		}

		protected class OpenFileToReadArgs
		{
			public String path = "";
			public OnCompleteOpenFileToRead complete;
			public Object param;

			public OpenFileToReadArgs(String Path, OnCompleteOpenFileToRead Complete, Object Param)
			{
				this.path = Path;
				this.complete = Complete;
				this.param = Param;
			}
		}

		/// <summary>
		/// On failure the callback gets 0 as the size along with the error.
		/// </summary>
		protected void ExecuteOpenFileToRead(Object state)
		{
			OpenFileToReadArgs args = (OpenFileToReadArgs)state;
			try
			{
				Int64 size = this.OpenFileToRead(args.path);

				if (args.complete != null)
				{
					args.complete.Invoke(this, size, null, args.param);
				}
			}
			catch (Exception e)
			{
				if (args.complete != null)
				{
					args.complete.Invoke(this, 0, e, args.param);
				}
			}
		}

		/// <summary>
		/// Same Begin pattern; the size arrives through the callback rather than a return value.
		/// </summary>
		public void BeginOpenFileToRead(String path, OnCompleteOpenFileToRead complete, Object param)
		{
			if (WorkThread != null && WorkThread.IsAlive && WorkThread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
			{
				// ensure the right state
				WorkThread.Join();
			}

			OpenFileToReadArgs args = new OpenFileToReadArgs(path, complete, param);
			WorkThread = new Thread(ExecuteOpenFileToRead);
			WorkThread.Start(args);
		}

		/// <summary>
		/// Asks for count bytes from the open remote file and returns whatever data block the reply
		/// carries.
		/// </summary>
		public Byte[] ReadBytesFromFile(Int32 count)
		{
			Byte[] res = null;

			lock (WorkThreadInterrupted)
			{
				if (s == null || !s.Connected)
				{
					throw new Exception("Unable to perform operation. Connection was not established or was closed.");
				}

				FileServer_Request r = new FileServer_Request((Int32)FILE_MONITOR_RQ_CODES.FILE_MONITOR_RQ_READ_BINARY_FROM_FILE, Interlocked.Increment(ref RequestID) - 1, false);
				FileServer_Request.Push(ref r, count);
				r.SendBuff(ref s);

				FileServer_Request reply = new FileServer_Request();
				reply.ReadBuff(ref s);
				checkResponse(reply);

				res = reply.GetData();
			}

			return res;
		}

		protected class ReadBytesFromFileArgs
		{
			public Int32 count;
			public OnCompleteReadBytesFromFile complete;
			public Object param;

			public ReadBytesFromFileArgs(Int32 Count, OnCompleteReadBytesFromFile Complete, Object Param)
			{
				this.count = Count;
				this.complete = Complete;
				this.param = Param;
			}
		}

		/// <summary>
		/// On failure the callback receives a null array with the error.
		/// </summary>
		protected void ExecuteReadBytesFromFile(Object state)
		{
			ReadBytesFromFileArgs args = (ReadBytesFromFileArgs)state;
			try
			{
				Byte[] bytes = this.ReadBytesFromFile(args.count);

				if (args.complete != null)
				{
					args.complete.Invoke(this, bytes, null, args.param);
				}
			}
			catch (Exception e)
			{
				if (args.complete != null)
				{
					args.complete.Invoke(this, null, e, args.param);
				}
			}
		}

		public void BeginReadBytesFromFile(Int32 count, OnCompleteReadBytesFromFile complete, Object param)
		{
			if (WorkThread != null && WorkThread.IsAlive && WorkThread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
			{
				// ensure the right state
				WorkThread.Join();
			}

			ReadBytesFromFileArgs args = new ReadBytesFromFileArgs(count, complete, param);
			WorkThread = new Thread(ExecuteReadBytesFromFile);
			WorkThread.Start(args);
		}

		/// <summary>
		/// Moves the read position of the open remote file to pos; an OK reply carries nothing
		/// further.
		/// </summary>
		public void SeekReadFile(Int64 pos)
		{
			lock (WorkThreadInterrupted)
			{
				if (s == null || !s.Connected)
				{
					throw new Exception("Unable to perform operation. Connection was not established or was closed.");
				}

				FileServer_Request r = new FileServer_Request((Int32)FILE_MONITOR_RQ_CODES.FILE_MONITOR_RQ_SEEK_READ_FILE, Interlocked.Increment(ref RequestID) - 1, false);
				FileServer_Request.Push(ref r, pos);
				r.SendBuff(ref s);

				FileServer_Request reply = new FileServer_Request();
				reply.ReadBuff(ref s);
				checkResponse(reply);
			}
		}

		protected class SeekReadFileArgs
		{
			public Int64 pos;
			public OnComplete complete;
			public Object param;

			public SeekReadFileArgs(Int64 Pos, OnComplete Complete, Object Param)
			{
				this.pos = Pos;
				this.complete = Complete;
				this.param = Param;
			}
		}

		protected void ExecuteSeekReadFile(Object state)
		{
			SeekReadFileArgs args = (SeekReadFileArgs)state;
			try
			{
				this.SeekReadFile(args.pos);

				if (args.complete != null)
				{
					args.complete.Invoke(this, null, args.param);
				}
			}
			catch (Exception e)
			{
				if (args.complete != null)
				{
					args.complete.Invoke(this, e, args.param);
				}
			}
		}

		/// <summary>
		/// Same Begin pattern as the other operations.
		/// </summary>
		public void BeginSeekReadFile(Int64 Pos, OnComplete complete, Object param)
		{
			if (WorkThread != null && WorkThread.IsAlive && WorkThread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
			{
				// ensure the right state
				WorkThread.Join();
			}

			SeekReadFileArgs args = new SeekReadFileArgs(Pos, complete, param);
			WorkThread = new Thread(ExecuteSeekReadFile);
			WorkThread.Start(args);
		}

		/// <summary>
		/// Sends the delete request and returns the reply unchecked, so each caller decides whether
		/// a failure should throw; Import's cleanup and the companion delete in ExecuteDeleteFile
		/// ignore it.
		/// </summary>
		private FileServer_Request TryDeleteFile(String path)
		{
			lock (WorkThreadInterrupted)
			{
				if (s == null || !s.Connected)
				{
					throw new Exception("Unable to perform operation. Connection was not established or was closed.");
				}

				FileServer_Request r = new FileServer_Request((Int32)FILE_MONITOR_RQ_CODES.FILE_MONITOR_RQ_DELETE_FILE, Interlocked.Increment(ref RequestID) - 1, false);
				FileServer_Request.Push(ref r, path);
				r.SendBuff(ref s);

				FileServer_Request reply = new FileServer_Request();
				reply.ReadBuff(ref s);

				return reply;
			}
		}

		/// <summary>
		/// Locks are reentrant on one thread, so taking the lock here and again in TryDeleteFile
		/// does not block.
		/// </summary>
		public void DeleteFile(String path)
		{
			lock (WorkThreadInterrupted)
			{
				FileServer_Request reply = TryDeleteFile(path);
				checkResponse(reply);
			}
		}

		/// <summary>
		/// Folder counterpart of TryDeleteFile, also returning the reply unchecked.
		/// </summary>
		private FileServer_Request TryDeleteFolder(String path)
		{
			lock (WorkThreadInterrupted)
			{
				if (s == null || !s.Connected)
				{
					throw new Exception("Unable to perform operation. Connection was not established or was closed.");
				}

				FileServer_Request r = new FileServer_Request((Int32)FILE_MONITOR_RQ_CODES.FILE_MONITOR_RQ_DELETE_FOLDER, Interlocked.Increment(ref RequestID) - 1, false);
				FileServer_Request.Push(ref r, path);
				r.SendBuff(ref s);

				FileServer_Request reply = new FileServer_Request();
				reply.ReadBuff(ref s);

				return reply;
			}
		}

		public void DeleteFolder(String path)
		{
			lock (WorkThreadInterrupted)
			{
				FileServer_Request reply = TryDeleteFolder(path);
				checkResponse(reply);
			}
		}

		/// <summary>
		/// Any code other than OK is an error: the reply's first value is read as the message and
		/// thrown, so each caller that checks stops at the first failed reply.
		/// </summary>
		private void checkResponse(FileServer_Request response)
		{
			if (response.m_RequestCode != (Int32)RESPONSE_CODES.RESPONSE_CODE_OK)
			{
				String errMsg = "";
				FileServer_Request.Get(ref response, ref errMsg);

				throw new Exception("Monitor replay error: " + errMsg);
			}
		}

		/// <summary>
		/// Deleting a file with the .gpa_trace extension first tries to delete a companion
		/// .gpa_trace_db file; only the main file's reply is checked.
		/// </summary>
		protected void ExecuteDeleteFile(Object state)
		{
			PathArgs args = (PathArgs)state;
			try
			{
				String ext = Path.GetExtension(args.path);

				if (".gpa_trace" == ext)
				{
					// GetFileNameWithoutExtension also drops the directory, so for
					// 'dir\a.gpa_trace' the companion request names 'a.gpa_trace_db'.
					String tacePath = Path.GetFileNameWithoutExtension(args.path);
					TryDeleteFile(tacePath + ".gpa_trace_db");
				}

				this.DeleteFile(args.path);

				if (args.complete != null)
				{
					args.complete.Invoke(this, null, args.param);
				}
			}
			catch (Exception e)
			{
				if (args.complete != null)
				{
					args.complete.Invoke(this, e, args.param);
				}
			}
		}

		/// <summary>
		/// Same Begin pattern; the companion file handling happens in ExecuteDeleteFile, not in
		/// DeleteFile.
		/// </summary>
		public void BeginDeleteFile(String path, OnComplete complete, Object param)
		{
			if (WorkThread != null && WorkThread.IsAlive && WorkThread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
			{
				// ensure the right state
				WorkThread.Join();
			}

			PathArgs args = new PathArgs(path, complete, param);
			WorkThread = new Thread(ExecuteDeleteFile);
			WorkThread.Start(args);
		}

		protected void ExecuteDeleteFolder(Object state)
		{
			PathArgs args = (PathArgs)state;
			try
			{
				this.DeleteFolder(args.path);

				if (args.complete != null)
				{
					args.complete.Invoke(this, null, args.param);
				}
			}
			catch (Exception e)
			{
				if (args.complete != null)
				{
					args.complete.Invoke(this, e, args.param);
				}
			}
		}

		public void BeginDeleteFolder(String path, OnComplete complete, Object param)
		{
			if (WorkThread != null && WorkThread.IsAlive && WorkThread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
			{
				// ensure the right state
				WorkThread.Join();
			}

			PathArgs args = new PathArgs(path, complete, param);
			WorkThread = new Thread(ExecuteDeleteFolder);
			WorkThread.Start(args);
		}

		/// <summary>
		/// State shared by the sender thread and the receiver loop of one bulk transfer. The
		/// counter starts at a base of 1: the sender adds one per request and the receiver
		/// subtracts one per reply, draining until only the base is left. m_SentComplete wakes the
		/// receiver after each send, m_TaskComplete marks the end or a failure, and m_SyncEvent
		/// lets a throttled export sender continue.
		/// </summary>
		protected class ImportExportData
		{
			protected Int32 m_PacketsInProgress = 1;
			protected AutoResetEvent m_SentComplete = new AutoResetEvent(false);
			protected AutoResetEvent m_SyncEvent = new AutoResetEvent(false);
			protected ManualResetEvent m_TaskComplete = new ManualResetEvent(false);

			/// <summary>
			/// True copies the local file to the server; false copies a remote file into the local
			/// one.
			/// </summary>
			public Boolean m_direction = true;			// import by default
			public FileStream m_file;
			public Int64 m_FileSize;
			public Socket m_s;
			public Int32 m_RequestID;
			public Exception m_error = null;
			public Boolean m_IsInterrupted = false;
			public OnProgress m_Progress;
			public Object m_Param;
			/// <summary>
			/// Progress is counted against these; ExportFolder sets them once for the whole folder
			/// so they run across all of its files.
			/// </summary>
			public Int64 m_TransferSizeTotal;
			public Int64 m_TransferSizeCurrent;

			/// <summary>
			/// Clears the events when one instance is reused for another file; the counter and
			/// progress totals are left as they are.
			/// </summary>
			public void Reset()
			{
				m_SentComplete.Reset();
				m_SyncEvent.Reset();
				m_TaskComplete.Reset();
			}

			/// <summary>
			/// Sender: keeps issuing chunk requests without waiting for replies. Import reads up to
			/// a chunk from the local file and sends it as a write request; export sends a read
			/// request for a full chunk.
			/// </summary>
			public void SendingThread(Object param)
			{
				try
				{
					Int64 size = 0;
					Int32 packSize = FileTransferPacketSize;

					do
					{
						// Export throttle: once the counter passes 15, the sender waits until the
						// receiver has consumed a reply, which bounds the number of unanswered
						// read requests. Import is not throttled.
						if ((Interlocked.Increment(ref m_PacketsInProgress) > 15) && !m_direction)
						{
							m_SyncEvent.WaitOne();
						}

						if (m_direction)
						{
							Byte[] data = new Byte[packSize];
							packSize = m_file.Read(data, 0, packSize);
							// A short read trims the buffer to the bytes actually read, and the
							// smaller packSize then ends the loop after this send.
							if (packSize < FileTransferPacketSize)
							{
								data = data.Take(packSize).ToArray();
							}

							FileServer_Request request = new FileServer_Request((Int32)FILE_MONITOR_RQ_CODES.FILE_MONITOR_RQ_WRITE_BINARY_TO_FILE,
								Interlocked.Increment(ref m_RequestID), false);
							request.AddData(data);
							request.SendBuff(ref m_s);
						}
						else
						{
							FileServer_Request request = new FileServer_Request((Int32)FILE_MONITOR_RQ_CODES.FILE_MONITOR_RQ_READ_BINARY_FROM_FILE,
								Interlocked.Increment(ref m_RequestID), false);
							FileServer_Request.Push(ref request, packSize);
							request.SendBuff(ref m_s);
						}

						m_SentComplete.Set();

						// The loop ends after a short read, once the counted bytes reach the file
						// size, or when the task is marked complete. Example: exporting 100000
						// bytes counts 32768, 65536, 98304 and 131072, so four reads go out; an
						// empty file still sends one request because the body runs before the
						// test.
						size += packSize;
					} while (packSize >= FileTransferPacketSize && size < m_FileSize && !m_TaskComplete.WaitOne(0));

					// Tells the receiver that no more requests will follow.
					m_TaskComplete.Set();
				}
				catch (Exception e)
				{
					// The packet counted at the top of the failed round was not sent.
					Interlocked.Decrement(ref m_PacketsInProgress);
					// Error and interrupted flag are set together under a lock on the event
					// object, which the receiver uses the same way.
					lock (m_TaskComplete)
					{
						m_error = e;
						m_IsInterrupted = true;
					}
					m_TaskComplete.Set();
				}
			}

			/// <summary>
			/// Receiver, run on the caller's thread: waits for a send or the end signal, then reads
			/// one reply for each request counted so far.
			/// </summary>
			public void RecievingThread()
			{
				try
				{
					DateTime previousUpdateTime = DateTime.Now;

					WaitHandle[] h = new WaitHandle[] { m_SentComplete, m_TaskComplete };
					do
					{
						WaitHandle.WaitAny(h);

						// Decrementing above zero means a reply is still owed; reaching 0 means
						// every counted request was answered. Example: after three sends the
						// counter is 4, so three replies are read and it ends at 0.
						while (Interlocked.Decrement(ref m_PacketsInProgress) > 0)
						{
							FileServer_Request reply = new FileServer_Request();
							reply.ReadBuff(ref m_s);

							// A failed reply marks the task complete and interrupted, yet the loop
							// keeps reading the replies already owed so the socket stays in step.
							if (reply.m_RequestCode != (Int32)RESPONSE_CODES.RESPONSE_CODE_OK)
							{
								String errMsg = "";
								FileServer_Request.Get(ref reply, ref errMsg);

								lock (m_TaskComplete)
								{
									m_error = new Exception("Monitor replay error: " + errMsg);
									m_IsInterrupted = true;
								}
								m_TaskComplete.Set();
							}

							if (!m_direction)
							{
								// Releasing the throttle before writing lets the sender issue the
								// next read while this chunk is being saved.
								m_SyncEvent.Set();

								Byte[] data = reply.GetData();
								m_file.Write(data, 0, data.Length);
								m_TransferSizeCurrent += data.Length;
							}
							else
							{
								// Import counts a full chunk per reply even for the short last
								// one; the clamp below keeps the count within the total. Example:
								// a 40000-byte file gives 65536 after two replies, clamped to
								// 40000.
								m_TransferSizeCurrent += FileTransferPacketSize;
							}

							if (m_TransferSizeCurrent > m_TransferSizeTotal)
							{
								m_TransferSizeCurrent = m_TransferSizeTotal;
							}

							// Progress is reported at most once per FileTransferProgressPeriod, so
							// the final chunk may pass without a call.
							if (m_Progress != null)
							{
								DateTime now = DateTime.Now;
								if ((now - previousUpdateTime).TotalMilliseconds > FileTransferProgressPeriod)
								{
									previousUpdateTime = now;

									// False from the callback stops the transfer; Import and
									// Export remove the partial destination when they see the
									// interrupted flag.
									if (!m_Progress.Invoke(m_TransferSizeCurrent, m_TransferSizeTotal, m_Param))
									{
										lock (m_TaskComplete)
										{
											m_IsInterrupted = true;
										}
										m_TaskComplete.Set();
									}
								}
							}
						}

						Interlocked.Increment(ref m_PacketsInProgress);	// Restore packet in progress counter
						// A packet counted after the drain but sent before the task ended still has
						// its reply read here.
					} while (!m_TaskComplete.WaitOne(0) || Interlocked.CompareExchange(ref m_PacketsInProgress, 0, 0) > 1);
				}
				catch (Exception e)
				{
					// After a receive failure an export sender may be waiting on the throttle, so
					// the sync event is set to let it reach its loop test and stop.
					lock (m_TaskComplete)
					{
						m_error = e;
						m_IsInterrupted = true;
					}
					m_TaskComplete.Set();
					if (!m_direction)
					{
						m_SyncEvent.Set();
					}
				}
			}
		}

		/// <summary>
		/// Arguments for BeginImport and BeginExport; completion and progress each carry their own
		/// parameter.
		/// </summary>
		protected class FileOpArgs
		{
			public String localFile = "";
			public String remoteFile = "";
			public OnComplete complete;
			public Object completeParam;
			public OnProgress progress;
			public Object progressParam;

			public FileOpArgs(String LocalFile, String RemoteFile, OnComplete Complete, Object CompleteParam, OnProgress Progress, Object ProgressParam)
			{
				this.localFile = LocalFile;
				this.remoteFile = RemoteFile;
				this.complete = Complete;
				this.completeParam = CompleteParam;
				this.progress = Progress;
				this.progressParam = ProgressParam;
			}
		}

		/// <summary>
		/// Copies a local file to a remote path: opens the remote file for writing, runs the sender
		/// on a new thread and the receiver on this one, then closes the remote file. The socket
		/// lock is held throughout, so no other request can interleave with the pipelined chunks.
		/// </summary>
		public void Import(String LocalFile, String RemoteFile, OnProgress Progress, Object Param)
		{
			lock (WorkThreadInterrupted)
			{
				if (s == null || !s.Connected)
				{
					throw new Exception("Unable to perform operation. Connection was not established or was closed.");
				}

				// Opened before the try, so a missing local file throws before any remote file is
				// created.
				FileStream f = File.Open(LocalFile, FileMode.Open, FileAccess.Read);

				try
				{
					OpenFileToWrite(RemoteFile);

					ImportExportData d = new ImportExportData();

					d.m_direction = true;
					d.m_file = f;
					d.m_FileSize = f.Length;
					d.m_s = s;
					// The transfer numbers its requests from the current counter, and the advanced
					// value is written back once both threads finish.
					d.m_RequestID = RequestID;
					d.m_Progress = Progress;
					d.m_Param = Param;
					d.m_TransferSizeCurrent = 0;
					d.m_TransferSizeTotal = d.m_FileSize;

					Thread sendingThread = new Thread(d.SendingThread);
					sendingThread.Start();
					d.RecievingThread();
					// Joined after the receiver returns so the sender is done with the socket and
					// the file before they are used again or closed.
					sendingThread.Join();

					RequestID = d.m_RequestID;

					if (d.m_error != null)
					{
						throw d.m_error;
					}

					CloseFile();

					// Interrupted without an error means the progress callback returned false; the
					// partial remote file is removed.
					if (d.m_IsInterrupted)
					{
						DeleteFile(RemoteFile);
					}

					f.Close();
				}
				catch (Exception e)
				{
					// On any failure the remote file is closed and deleted, ignoring the delete
					// reply, before the error is passed on.
					CloseFile();
					TryDeleteFile(RemoteFile);
					f.Close();
					throw e;
				}
			}
		}

		protected void ExecuteImport(Object state)
		{
			FileOpArgs args = (FileOpArgs)state;
			try
			{
				this.Import(args.localFile, args.remoteFile, args.progress, args.progressParam);

				if (args.complete != null)
				{
					args.complete.Invoke(this, null, args.completeParam);
				}
			}
			catch (Exception e)
			{
				if (args.complete != null)
				{
					args.complete.Invoke(this, e, args.completeParam);
				}
			}
		}

		/// <summary>
		/// Same Begin pattern; completion and progress parameters are kept apart in FileOpArgs.
		/// </summary>
		public void BeginImport(String LocalFile, String RemoteFile, OnComplete Complete, Object CompleteParam, OnProgress Progress, Object ProgressParam)
		{
			if (WorkThread != null && WorkThread.IsAlive && WorkThread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
			{
				// ensure the right state
				WorkThread.Join();
			}

			FileOpArgs args = new FileOpArgs(LocalFile, RemoteFile, Complete, CompleteParam, Progress, ProgressParam);
			WorkThread = new Thread(ExecuteImport);
			WorkThread.Start(args);
		}

		/// <summary>
		/// Copies a remote file to a local path; the size returned by OpenFileToRead sets how many
		/// chunks are requested and the progress total.
		/// </summary>
		public void Export(String LocalFile, String RemoteFile, OnProgress Progress, Object Param)
		{
			lock (WorkThreadInterrupted)
			{
				if (s == null || !s.Connected)
				{
					throw new Exception("Unable to perform operation. Connection was not established or was closed.");
				}

				FileStream f = null;

				try
				{
					ImportExportData d = new ImportExportData();
					d.m_FileSize = OpenFileToRead(RemoteFile);
					d.m_direction = false;

					// FileMode.Create replaces any existing local file of that name.
					f = File.Open(LocalFile, FileMode.Create);
					d.m_file = f;
					d.m_s = s;
					d.m_RequestID = RequestID;
					d.m_Progress = Progress;
					d.m_Param = Param;
					d.m_TransferSizeCurrent = 0;
					d.m_TransferSizeTotal = d.m_FileSize;

					Thread sendingThread = new Thread(d.SendingThread);
					sendingThread.Start();
					d.RecievingThread();
					sendingThread.Join();

					RequestID = d.m_RequestID;

					if (d.m_error != null)
					{
						throw d.m_error;
					}

					if (f != null)
					{
						f.Close();

						if (d.m_IsInterrupted)
						{
							// A transfer stopped by the progress callback leaves no partial local
							// file behind.
							File.Delete(LocalFile);
						}
					}

					CloseFile();
				}
				catch (Exception e)
				{
					// f is still null if OpenFileToRead or the local open failed, so only a local
					// file this call created is deleted.
					if (f != null)
					{
						f.Close();
						File.Delete(LocalFile);
					}

					CloseFile();
					throw e;
				}
			}
		}

		protected void ExecuteExport(Object state)
		{
			FileOpArgs args = (FileOpArgs)state;
			try
			{
				this.Export(args.localFile, args.remoteFile, args.progress, args.progressParam);

				if (args.complete != null)
				{
					args.complete.Invoke(this, null, args.completeParam);
				}
			}
			catch (Exception e)
			{
				if (args.complete != null)
				{
					args.complete.Invoke(this, e, args.completeParam);
				}
			}
		}

		public void BeginExport(String LocalFile, String RemoteFile, OnComplete Complete, Object CompleteParam, OnProgress Progress, Object ProgressParam)
		{
			if (WorkThread != null && WorkThread.IsAlive && WorkThread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
			{
				// ensure the right state
				WorkThread.Join();
			}

			FileOpArgs args = new FileOpArgs(LocalFile, RemoteFile, Complete, CompleteParam, Progress, ProgressParam);
			WorkThread = new Thread(ExecuteExport);
			WorkThread.Start(args);
		}

		/// <summary>
		/// Copies every item listed under a remote folder into the local folder, one file at a time
		/// through a single ImportExportData, so progress runs from 0 up to the sum of all item
		/// sizes.
		/// </summary>
		public void ExportFolder(String LocalFolder, String RemoteFolder, OnProgress Progress, Object Param)
		{
			lock (WorkThreadInterrupted)
			{
				if (s == null || !s.Connected)
				{
					throw new Exception("Unable to perform operation. Connection was not established or was closed.");
				}

				FileStream f = null;

				DirItem[] items = GetFolderSubitems(RemoteFolder);
				Int64 folderSize = 0;
				// The summed sizes form the progress total; items of 10 and 20 bytes give 30.
				foreach (DirItem item in items)
				{
					folderSize += item.size;
				}

				ImportExportData d = new ImportExportData();
				d.m_TransferSizeCurrent = 0;
				d.m_TransferSizeTotal = folderSize;

				foreach (DirItem item in items)
				{
					String remoteFile = RemoteFolder + "\\" + item.fileName;

					String localFile = LocalFolder + "\\" + item.fileName;
					// Names come from the server; one that resolves outside LocalFolder, for
					// example through '..' parts, stops the whole copy.
					if (!IsInsideFolder(LocalFolder, localFile))
					{
						throw new Exception("Unable to perform operation. Invalid file name received: " + item.fileName);
					}

					// Names may contain subfolders, so the part before the last separator is
					// created first. Example: LocalFolder 'C:\out' with name 'sub\a.bin' gives
					// 'C:\out\sub'.
					Int32 s_pos = localFile.LastIndexOf("\\");
					if (s_pos == -1)
					{
						s_pos = localFile.LastIndexOf("/");
					}
					String subFolderPath = localFile.Substring(0, s_pos);

					if (!Directory.Exists(subFolderPath))
					{
						Directory.CreateDirectory(subFolderPath);
					}

					try
					{
						// Events from the previous file are cleared before reuse, while
						// m_TransferSizeCurrent is kept so progress continues across files.
						d.Reset();

						d.m_FileSize = OpenFileToRead(remoteFile);
						d.m_direction = false;

						f = File.Open(localFile, FileMode.Create);
						d.m_file = f;
						d.m_s = s;
						d.m_RequestID = RequestID;
						d.m_Progress = Progress;
						d.m_Param = Param;

						Thread sendingThread = new Thread(d.SendingThread);
						sendingThread.Start();
						d.RecievingThread();
						sendingThread.Join();

						RequestID = d.m_RequestID;

						if (d.m_error != null)
						{
							throw d.m_error;
						}

						if (f != null)
						{
							f.Close();

							if (d.m_IsInterrupted)
							{
								// if any subfile transfer wasn't successful - we shoud remove whole destination folder
								Directory.Delete(LocalFolder, true);
								// Remaining items are skipped once the destination folder is gone.
								break;
							}
						}

						CloseFile();
					}
					catch (Exception e)
					{
						// On failure only the current local file is deleted; files copied earlier
						// stay, and the error is passed on.
						if (f != null)
						{
							f.Close();
							File.Delete(localFile);
						}

						CloseFile();
						throw e;
					}
				}
			}
		}

		/// <summary>
		/// Checks that file resolves to a path under folder. Both pass through GetFullPath so '.'
		/// and '..' parts are resolved, and the root always ends in a separator so 'C:\out' does
		/// not match 'C:\outside\x'; case is ignored.
		/// </summary>
		private static Boolean IsInsideFolder(String folder, String file)
		{
			String root = Path.GetFullPath(folder + "\\");
			if (!root.EndsWith("\\") && !root.EndsWith("/"))
			{
				root += "\\";
			}

			return Path.GetFullPath(file).StartsWith(root, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Arguments for BeginExportFolder, mirroring FileOpArgs with folder paths.
		/// </summary>
		protected class FolderOpArgs
		{
			public String localFolder = "";
			public String remoteFolder = "";
			public OnComplete complete;
			public Object completeParam;
			public OnProgress progress;
			public Object progressParam;

			public FolderOpArgs(String LocalFolder, String RemoteFolder, OnComplete Complete, Object CompleteParam, OnProgress Progress, Object ProgressParam)
			{
				this.localFolder = LocalFolder;
				this.remoteFolder = RemoteFolder;
				this.complete = Complete;
				this.completeParam = CompleteParam;
				this.progress = Progress;
				this.progressParam = ProgressParam;
			}
		}

		protected void ExecuteExportFolder(Object state)
		{
			FolderOpArgs args = (FolderOpArgs)state;
			try
			{
				this.ExportFolder(args.localFolder, args.remoteFolder, args.progress, args.progressParam);

				if (args.complete != null)
				{
					args.complete.Invoke(this, null, args.completeParam);
				}
			}
			catch (Exception e)
			{
				if (args.complete != null)
				{
					args.complete.Invoke(this, e, args.completeParam);
				}
			}
		}

		/// <summary>
		/// Same Begin pattern as the file transfers.
		/// </summary>
		public void BeginExportFolder(String LocalFolder, String RemoteFolder,
			OnComplete Complete, Object CompleteParam, OnProgress Progress, Object ProgressParam)
		{
			if (WorkThread != null && WorkThread.IsAlive && WorkThread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
			{
				// ensure the right state
				WorkThread.Join();
			}

			FolderOpArgs args = new FolderOpArgs(LocalFolder, RemoteFolder, Complete, CompleteParam, Progress, ProgressParam);
			WorkThread = new Thread(ExecuteExportFolder);
			WorkThread.Start(args);
		}

		/// <summary>
		/// Returns a preview image for a frame file. When the same relative path exists in the
		/// local data directory and begins with the fixed four-byte signature checked below, the
		/// preview is read from that file with no request; otherwise the server sends image bytes.
		/// </summary>
		public Image GetFramePreview(String RemoteFile)
		{
			{
				lock (WorkThreadInterrupted)
				{
					// Workaround: We have already trace file locally - do not receive it remotely, because:
					// 1. We may have problems in case if we use non-overidable address for monitor
					// 2. More efficient as no extra files transfer is used

					String localPath = new CommonSettings().GetDataDirectory();
					localPath = localPath + @"\" + RemoteFile;

					// This local check runs before the connection check, so it works while
					// disconnected.
					if (File.Exists(localPath))
					{
						// Read first 4 bytes to detect if this is trace file
						FileStream f = File.Open(localPath, FileMode.Open, FileAccess.Read);

						Byte[] traceMagic = new Byte[4];
						f.Read(traceMagic, 0, 4);
						f.Close();

						if (traceMagic[0] == (Byte)0xdd &&
							traceMagic[1] == (Byte)0xcc &&
							traceMagic[2] == (Byte)0xbb &&
							traceMagic[3] == (Byte)0xaa)
						{
							// A file that fails IsValid falls through to the remote request.
							FrameFileManaged.FrameFile r = new FrameFileManaged.FrameFile(localPath);
							if (r.IsValid())
							{
								return r.GetPreviewImage();
							}
						}
					}

					if (s == null || !s.Connected)
					{
						throw new Exception("Unable to perform operation. Connection was not established or was closed.");
					}

					FileServer_Request r1 = new FileServer_Request((Int32)FILE_MONITOR_RQ_CODES.FILE_MONITOR_RQ_GET_FRAME_PREVIEW, Interlocked.Increment(ref RequestID) - 1, false);
					FileServer_Request.Push(ref r1, RemoteFile);
					r1.SendBuff(ref s);

					FileServer_Request reply = new FileServer_Request();
					reply.ReadBuff(ref s);
					checkResponse(reply);

					Byte[] buff = reply.GetData();
					// An empty data block means no preview and yields null; otherwise
					// ImageConverter decodes the bytes into an Image.
					if (buff.Length > 0)
					{
						ImageConverter converter = new ImageConverter();
						return (Image)converter.ConvertFrom(buff);
					}

					return null;
				}
			}
		}

		/// <summary>
		/// Arguments for the three preview Begin methods.
		/// </summary>
		protected class ImageArgs
		{
			public String path = "";
			public OnImageComplete complete;
			public Object param;

			public ImageArgs(String Path, OnImageComplete Complete, Object Param)
			{
				this.path = Path;
				this.complete = Complete;
				this.param = Param;
			}
		}

		/// <summary>
		/// On failure the callback gets a null image with the error.
		/// </summary>
		protected void ExecuteGetFramePreview(Object state)
		{
			ImageArgs args = (ImageArgs)state;
			try
			{
				Image image = this.GetFramePreview(args.path);

				if (args.complete != null)
				{
					args.complete.Invoke(image, this, null, args.param);
				}
			}
			catch (Exception e)
			{
				if (args.complete != null)
				{
					args.complete.Invoke(null, this, e, args.param);
				}
			}
		}

		public void BeginGetFramePreview(String RemoteFile, OnImageComplete Complete, Object CompleteParam)
		{
			if (WorkThread != null && WorkThread.IsAlive && WorkThread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
			{
				// ensure the right state
				WorkThread.Join();
			}

			ImageArgs args = new ImageArgs(RemoteFile, Complete, CompleteParam);
			WorkThread = new Thread(ExecuteGetFramePreview);
			WorkThread.Start(args);
		}

		/// <summary>
		/// Asks the server for a trace preview; same exchange as the remote part of GetFramePreview
		/// with no local shortcut, and null when the reply carries no data.
		/// </summary>
		public Image GetTracePreview(String RemoteFile)
		{
			Image res = null;

			{
				lock (WorkThreadInterrupted)
				{
					if (s == null || !s.Connected)
					{
						throw new Exception("Unable to perform operation. Connection was not established or was closed.");
					}

					FileServer_Request r1 = new FileServer_Request((Int32)FILE_MONITOR_RQ_CODES.FILE_MONITOR_RQ_GET_TRACE_PREVIEW, Interlocked.Increment(ref RequestID) - 1, false);
					FileServer_Request.Push(ref r1, RemoteFile);
					r1.SendBuff(ref s);

					FileServer_Request reply = new FileServer_Request();
					reply.ReadBuff(ref s);
					checkResponse(reply);

					Byte[] buff = reply.GetData();
					if (buff.Length > 0)
					{
						ImageConverter converter = new ImageConverter();
						res = (Image)converter.ConvertFrom(buff);
					}
				}
			}

			return res;
		}

		protected void ExecuteGetTracePreview(Object state)
		{
			ImageArgs args = (ImageArgs)state;
			try
			{
				Image image = this.GetTracePreview(args.path);

				if (args.complete != null)
				{
					args.complete.Invoke(image, this, null, args.param);
				}
			}
			catch (Exception e)
			{
				if (args.complete != null)
				{
					args.complete.Invoke(null, this, e, args.param);
				}
			}
		}

		public void BeginGetTracePreview(String RemoteFile, OnImageComplete Complete, Object CompleteParam)
		{
			if (WorkThread != null && WorkThread.IsAlive && WorkThread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
			{
				// ensure the right state
				WorkThread.Join();
			}

			ImageArgs args = new ImageArgs(RemoteFile, Complete, CompleteParam);
			WorkThread = new Thread(ExecuteGetTracePreview);
			WorkThread.Start(args);
		}

		/// <summary>
		/// Folder variant of GetTracePreview, differing only in the request code.
		/// </summary>
		public Image GetTraceFolderPreview(String RemoteFile)
		{
			Image res = null;

			{
				lock (WorkThreadInterrupted)
				{
					if (s == null || !s.Connected)
					{
						throw new Exception("Unable to perform operation. Connection was not established or was closed.");
					}

					FileServer_Request r1 = new FileServer_Request((Int32)FILE_MONITOR_RQ_CODES.FILE_MONITOR_RQ_GET_TRACE_FOLDER_PREVIEW, Interlocked.Increment(ref RequestID) - 1, false);
					FileServer_Request.Push(ref r1, RemoteFile);
					r1.SendBuff(ref s);

					FileServer_Request reply = new FileServer_Request();
					reply.ReadBuff(ref s);
					checkResponse(reply);

					Byte[] buff = reply.GetData();
					if (buff.Length > 0)
					{
						ImageConverter converter = new ImageConverter();
						res = (Image)converter.ConvertFrom(buff);
					}
				}
			}

			return res;
		}

		protected void ExecuteGetTraceFolderPreview(Object state)
		{
			ImageArgs args = (ImageArgs)state;
			try
			{
				Image image = this.GetTraceFolderPreview(args.path);

				if (args.complete != null)
				{
					args.complete.Invoke(image, this, null, args.param);
				}
			}
			catch (Exception e)
			{
				if (args.complete != null)
				{
					args.complete.Invoke(null, this, e, args.param);
				}
			}
		}

		/// <summary>
		/// Same Begin pattern: earlier work is joined first unless this is called from that thread.
		/// </summary>
		public void BeginGetTraceFolderPreview(String RemoteFile, OnImageComplete Complete, Object CompleteParam)
		{
			if (WorkThread != null && WorkThread.IsAlive && WorkThread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
			{
				// ensure the right state
				WorkThread.Join();
			}

			ImageArgs args = new ImageArgs(RemoteFile, Complete, CompleteParam);
			WorkThread = new Thread(ExecuteGetTraceFolderPreview);
			WorkThread.Start(args);
		}
	}
}
