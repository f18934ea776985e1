/*
 * The file-server protocol types FileTransferClient_1_0 uses, written from its calls. Wire format, little-endian:
 *   connection header = a request frame of code 0 pushing int32 protocol id, flags, major, minor, connection id,
 *                       stream type and string name; the server answers with a frame of code RESPONSE_CODE_OK
 *                       (else it pushes an error string)
 *   request frame     = int32 length of the rest, int32 code, int32 request id, int32 flags,
 *                       int32 length of the pushed values, the pushed values, the data section (the rest)
 *   pushed values     = int32 / uint32 / int64 as 4 / 4 / 8 bytes; string = int32 UTF-8 byte count, the bytes
 * A reply is a request frame whose code is a RESPONSE_CODES value; an error reply pushes its message.
 * Remote paths are relative to the server's root folder.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace FileClientAPI
{
	public enum FILE_MONITOR_RQ_CODES
	{
		FILE_MONITOR_RQ_GET_DIR_ITEMS = 1,
		FILE_MONITOR_RQ_GET_FOLDER_SUBITEMS,
		FILE_MONITOR_RQ_OPEN_FILE_TO_READ,
		FILE_MONITOR_RQ_OPEN_FILE_TO_WRITE,
		FILE_MONITOR_RQ_READ_BINARY_FROM_FILE,
		FILE_MONITOR_RQ_WRITE_BINARY_TO_FILE,
		FILE_MONITOR_RQ_SEEK_READ_FILE,
		FILE_MONITOR_RQ_CLOSE_FILE,
		FILE_MONITOR_RQ_DELETE_FILE,
		FILE_MONITOR_RQ_DELETE_FOLDER,
		FILE_MONITOR_RQ_GET_FRAME_PREVIEW,
		FILE_MONITOR_RQ_GET_TRACE_PREVIEW,
		FILE_MONITOR_RQ_GET_TRACE_FOLDER_PREVIEW,
	}

	public enum RESPONSE_CODES
	{
		RESPONSE_CODE_OK = 0,
		RESPONSE_CODE_ERROR = 1,
	}

	/// <summary>
	/// A file or folder of a remote listing.
	/// </summary>
	public class DirItem
	{
		public UInt32 attributes;
		public Int64 size;
		public DateTime created;
		public String fileName;
	}

	public class FileServer_Request
	{
		public Int32 m_RequestCode;
		public Int32 m_RequestID;
		public Boolean m_Flag;
		readonly MemoryStream m_params = new MemoryStream();
		byte[] m_data = new byte[0];

		public FileServer_Request()
		{
		}

		public FileServer_Request(Int32 in_code, Int32 in_requestID, Boolean in_flag)
		{
			m_RequestCode = in_code;
			m_RequestID = in_requestID;
			m_Flag = in_flag;
		}

		public static void Push(ref FileServer_Request r, Int32 v) { r.m_params.Write(BitConverter.GetBytes(v), 0, 4); }
		public static void Push(ref FileServer_Request r, UInt32 v) { r.m_params.Write(BitConverter.GetBytes(v), 0, 4); }
		public static void Push(ref FileServer_Request r, Int64 v) { r.m_params.Write(BitConverter.GetBytes(v), 0, 8); }

		public static void Push(ref FileServer_Request r, String v)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(v ?? "");
			Push(ref r, bytes.Length);
			r.m_params.Write(bytes, 0, bytes.Length);
		}

		public static void Get(ref FileServer_Request r, ref Int32 v) { v = BitConverter.ToInt32(r.Take(4), 0); }
		public static void Get(ref FileServer_Request r, ref UInt32 v) { v = BitConverter.ToUInt32(r.Take(4), 0); }
		public static void Get(ref FileServer_Request r, ref Int64 v) { v = BitConverter.ToInt64(r.Take(8), 0); }

		public static void Get(ref FileServer_Request r, ref String v)
		{
			Int32 length = 0;
			Get(ref r, ref length);
			v = Encoding.UTF8.GetString(r.Take(length));
		}

		byte[] Take(int in_count)
		{
			byte[] bytes = new byte[in_count];
			if (m_params.Read(bytes, 0, in_count) != in_count)
				throw new Exception("The file server's reply is shorter than expected.");
			return bytes;
		}

		public void AddData(Byte[] in_data)
		{
			m_data = in_data;
		}

		public Byte[] GetData()
		{
			return m_data;
		}

		public void SendBuff(ref Socket s)
		{
			MemoryStream frame = new MemoryStream();
			BinaryWriter w = new BinaryWriter(frame);
			w.Write(16 + (int)m_params.Length + m_data.Length);
			w.Write(m_RequestCode);
			w.Write(m_RequestID);
			w.Write(m_Flag ? 1 : 0);
			w.Write((int)m_params.Length);
			w.Write(m_params.ToArray());
			w.Write(m_data);
			s.Send(frame.ToArray());
		}

		public void ReadBuff(ref Socket s)
		{
			BinaryReader r = new BinaryReader(new MemoryStream(Receive(s, BitConverter.ToInt32(Receive(s, 4), 0))));
			m_RequestCode = r.ReadInt32();
			m_RequestID = r.ReadInt32();
			m_Flag = r.ReadInt32() != 0;
			byte[] pushed = r.ReadBytes(r.ReadInt32());
			m_params.SetLength(0);
			m_params.Write(pushed, 0, pushed.Length);
			m_params.Position = 0;
			m_data = r.ReadBytes((int)(r.BaseStream.Length - r.BaseStream.Position));
		}

		static byte[] Receive(Socket s, int in_count)
		{
			byte[] buffer = new byte[in_count];
			for (int read = 0, n; read < in_count; read += n)
			{
				n = s.Receive(buffer, read, in_count - read, SocketFlags.None);
				if (n <= 0)
					throw new Exception("The file server closed the connection.");
			}
			return buffer;
		}
	}

	public class FileServer_ConnectionHeader
	{
		public Int32 ProtocolID;
		public Int32 ProtocolFlags;
		public Int32 ProtocolVersionMayor;
		public Int32 ProtocolVersionMinor;
		public Int32 ConnectionID;
		public Int32 StreamType;
		public String Name;
		public String Host;
		public Int32 Port;

		/// <summary>
		/// Connects to Host:Port and sends this header; the server's refusal is thrown.
		/// </summary>
		public Socket CreateIGPAConnection()
		{
			Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			s.Connect(Host, Port);
			FileServer_Request header = new FileServer_Request();
			FileServer_Request.Push(ref header, ProtocolID);
			FileServer_Request.Push(ref header, ProtocolFlags);
			FileServer_Request.Push(ref header, ProtocolVersionMayor);
			FileServer_Request.Push(ref header, ProtocolVersionMinor);
			FileServer_Request.Push(ref header, ConnectionID);
			FileServer_Request.Push(ref header, StreamType);
			FileServer_Request.Push(ref header, Name);
			header.SendBuff(ref s);
			FileServer_Request reply = new FileServer_Request();
			reply.ReadBuff(ref s);
			if (reply.m_RequestCode != (Int32)RESPONSE_CODES.RESPONSE_CODE_OK)
			{
				String message = "";
				FileServer_Request.Get(ref reply, ref message);
				s.Close();
				throw new Exception("The file server refused the connection: " + message);
			}
			return s;
		}
	}
}
