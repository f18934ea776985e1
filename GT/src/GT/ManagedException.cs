using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace GT
{
	/// <summary>
	/// Error carried between the tools: an error class, a return code, a message, the source
	/// position it was raised at, the managed stack, optional message arguments and the error
	/// it followed (GetPrevEx), which together make the chain shown in the error report.
	/// </summary>
	public class ManagedException : Exception
	{
		private int m_errClass;
		private int m_errCode;
		private String m_msg;
		private String m_srcRef;
		private int m_srcLine;
		private String m_stack;
		private List<String> m_args;
		private ManagedException m_prev;

		public ManagedException(Exception in_ex)
			: base(in_ex == null ? null : in_ex.Message, in_ex)
		{
			ManagedException me = in_ex as ManagedException;
			if (me != null)
			{
				m_errClass = me.m_errClass;
				m_errCode = me.m_errCode;
				m_msg = me.m_msg;
				m_srcRef = me.m_srcRef;
				m_srcLine = me.m_srcLine;
				m_stack = me.m_stack;
				m_args = me.m_args;
				m_prev = me.m_prev;
				return;
			}
			m_errClass = (int)MANAGED_ERROR_CLASS.MANAGED;
			m_errCode = (int)MANAGED_RETURN.UNKNOWN;
			m_msg = in_ex == null ? "" : in_ex.Message;
			m_srcRef = in_ex == null ? "" : in_ex.Source;
			m_stack = in_ex == null || in_ex.StackTrace == null ? CallerStack() : in_ex.StackTrace;
			if (in_ex != null && in_ex.InnerException != null)
				m_prev = new ManagedException(in_ex.InnerException);
		}

		public ManagedException(MANAGED_ERROR_CLASS in_class, MANAGED_RETURN in_code, String in_msg)
			: this((int)in_class, (int)in_code, in_msg, "", 0)
		{
		}

		public ManagedException(MANAGED_ERROR_CLASS in_class, MANAGED_RETURN in_code, String in_msg, String in_arg)
			: this((int)in_class, (int)in_code, in_msg, "", 0)
		{
			m_args = new List<String>();
			m_args.Add(in_arg);
		}

		public ManagedException(MANAGED_ERROR_CLASS in_class, MANAGED_RETURN in_code, String in_msg, List<String> in_args)
			: this((int)in_class, (int)in_code, in_msg, "", 0)
		{
			m_args = in_args;
		}

		public ManagedException(MANAGED_ERROR_CLASS in_class, MANAGED_RETURN in_code, String in_msg, String in_srcRef, Exception in_prev)
			: this((int)in_class, (int)in_code, in_msg, in_srcRef, 0, in_prev)
		{
		}

		public ManagedException(int in_class, int in_code, String in_msg, String in_srcRef, int in_srcLine)
			: this(in_class, in_code, in_msg, in_srcRef, in_srcLine, null)
		{
		}

		public ManagedException(int in_class, int in_code, String in_msg, String in_srcRef, int in_srcLine, Exception in_prev)
			: base(in_msg, in_prev)
		{
			m_errClass = in_class;
			m_errCode = in_code;
			m_msg = in_msg;
			m_srcRef = in_srcRef;
			m_srcLine = in_srcLine;
			m_stack = CallerStack();
			if (in_prev != null)
				m_prev = in_prev as ManagedException ?? new ManagedException(in_prev);
		}

		/// <summary>
		/// The stack from the frame that created this exception, without its constructors.
		/// </summary>
		private static String CallerStack()
		{
			StackTrace stack = new StackTrace();
			int skip = 0;
			while (skip < stack.FrameCount && stack.GetFrame(skip).GetMethod().DeclaringType == typeof(ManagedException))
				skip++;
			return new StackTrace(skip, true).ToString();
		}

		public String GetMsg()
		{
			return m_msg;
		}

		public int GetErrClass()
		{
			return m_errClass;
		}

		public int GetErrCode()
		{
			return m_errCode;
		}

		public MANAGED_ERROR_CLASS GetErrClassType()
		{
			return (MANAGED_ERROR_CLASS)m_errClass;
		}

		public MANAGED_RETURN GetErrCodeType()
		{
			return (MANAGED_RETURN)m_errCode;
		}

		public String GetSrcRef()
		{
			return m_srcRef;
		}

		public int GetSrcLine()
		{
			return m_srcLine;
		}

		/// <summary>
		/// The stack where the error was raised, or for a wrapped exception the stack it was
		/// thrown through.
		/// </summary>
		public String GetManagedStack()
		{
			return m_stack;
		}

		public ManagedException GetPrevEx()
		{
			return m_prev;
		}

		/// <summary>
		/// The string table's text for this return code, filled with the error's arguments; a
		/// code without one gives the message followed by the arguments, one a line.
		/// </summary>
		public String GetUserUnderstandableMessage()
		{
			Object[] args = m_args == null ? new Object[0] : m_args.ToArray();
			String text = Utility.FindString(Utility.ERROR_TEXT_BASE + m_errCode);
			if (text != null)
				return String.Format(text, args);
			if (args.Length == 0)
				return m_msg;
			return m_msg + Environment.NewLine + String.Join(Environment.NewLine, m_args);
		}
	}
}
