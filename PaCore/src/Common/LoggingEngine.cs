/*
 * Keeps an in-memory log shared through one static engine. Each Logger stamps a message with its
 * dotted context, time and severity, and appends it to the engine's list under a lock. Readers
 * never touch that list directly: GetLogFilter copies it, and LogFilter pages and filters the copy
 * by severity and context. SaveLogFile uses the same filter to write the file.
 */
namespace PaCore.Logging
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// In-memory application log: loggers write messages into one list, which the Console dialog
    /// lists through a LogFilter and saves to a file.
    /// </summary>
    public class LoggingEngine
    {
        /// <summary>
        /// Filtering compares by declared order: a message passes when its severity is at least the
        /// chosen one, so All passes everything and Never passes nothing.
        /// </summary>
        public enum Severity
        {
            All = 0,
            Message,
            Warning,
            NotImplemented,
            Error,
            Critical,
            Never,
        }

        public class Message
        {
            public string Context { get; internal set; }
            public DateTime Time { get; internal set; }
            public Severity Severity { get; internal set; }
            public string Value { get; internal set; }
            public string Source { get; internal set; }

            public override string ToString()
            {
                // Gives one tab-separated line per message, with the time in round-trip "O"
                // format; SaveLogFile writes these lines.
                return string.Format("{0}\t{1:O}\t{2}\t{3}\t{4}", Context, Time, Severity, Value, Source);
            }
        }

        public interface ILogger
        {
            void Message(string format, params object[] args);
            void Warning(string format, params object[] args);
            void Error(string format, params object[] args);
            void Error(Exception ex);
            void Critical(string format, params object[] args);
            void NotImplemented(string format, params object[] args);
            ILogger CreateSubContext(string name);
        }

        /// <summary>
        /// A logger that keeps nothing, for callers that pass no logger.
        /// </summary>
        public class LoggerStub : ILogger
        {
            public void Message(string format, params object[] args) { }
            public void Warning(string format, params object[] args) { }
            public void Error(string format, params object[] args) { }
            public void Error(Exception ex) { }
            public void Critical(string format, params object[] args) { }
            public void NotImplemented(string format, params object[] args) { }
            public ILogger CreateSubContext(string name) { return this; }
        }

        private class Logger : ILogger
        {
            private readonly LoggingEngine m_Engine;
            private readonly string m_Context;

            public Logger(LoggingEngine engine, string context)
            {
                m_Engine = engine;
                m_Context = context;
            }

            private void Add(Severity severity, string value, string source)
            {
                m_Engine.Add(new Message { Context = m_Context, Time = DateTime.Now, Severity = severity, Value = value, Source = source });
            }

            private static string Format(string format, object[] args)
            {
                // With no arguments the text is used as it is, so a message that contains braces
                // is not parsed as a format string.
                return (args == null || args.Length == 0) ? format : string.Format(format, args);
            }

            public void Message(string format, params object[] args) { Add(Severity.Message, Format(format, args), null); }
            public void Warning(string format, params object[] args) { Add(Severity.Warning, Format(format, args), null); }
            public void Error(string format, params object[] args) { Add(Severity.Error, Format(format, args), null); }
            /// <summary>
            /// Exceptions keep their full ToString text, stack trace included, and ex.Source is
            /// recorded as the message source.
            /// </summary>
            public void Error(Exception ex) { Add(Severity.Error, ex.ToString(), ex.Source); }
            public void Critical(string format, params object[] args) { Add(Severity.Critical, Format(format, args), null); }
            public void NotImplemented(string format, params object[] args) { Add(Severity.NotImplemented, Format(format, args), null); }

            public ILogger CreateSubContext(string name)
            {
                // Contexts nest with dots: a sub-context "Net" of the application logger becomes
                // "PlatformAnalyzer.Application.Net".
                return new Logger(m_Engine, m_Context + "." + name);
            }
        }

        /// <summary>
        /// A view of the log as it stands when the filter is made.
        /// </summary>
        public class LogFilter
        {
            private readonly List<Message> m_Messages;

            internal LogFilter(List<Message> messages)
            {
                // Holds the copy made by GetLogFilter, so messages added later never appear here
                // and reading it needs no lock.
                m_Messages = messages;
            }

            public int Count
            {
                get { return m_Messages.Count; }
            }

            /// <summary>
            /// Messages from start on, at least as severe as severity, whose context contains
            /// contextFilter (empty or null: any).
            /// </summary>
            public List<Message> GetMessages(int start, int count, Severity severity, string contextFilter)
            {
                // Skip and Take run before the filters, so start and count address raw positions
                // and the result may be shorter than count. For example, start 10, count 5 and
                // Warning look only at messages 10 to 14 and return those at Warning or worse.
                // Context matching ignores case and treats a null context as empty.
                return m_Messages.Skip(start).Take(count)
                    .Where(m => m.Severity >= severity && severity != Severity.Never)
                    .Where(m => string.IsNullOrEmpty(contextFilter) || (m.Context ?? "").IndexOf(contextFilter, StringComparison.OrdinalIgnoreCase) >= 0)
                    .ToList();
            }
        }

        /// <summary>
        /// Created once when the type loads; after Shutdown sets it to null, Singleton returns
        /// null.
        /// </summary>
        private static LoggingEngine s_Singleton = new LoggingEngine();
        private readonly List<Message> m_Messages = new List<Message>();
        private readonly ILogger m_ApplicationLogger;

        private LoggingEngine()
        {
            m_ApplicationLogger = new Logger(this, "PlatformAnalyzer.Application");
        }

        public static LoggingEngine Singleton
        {
            get { return s_Singleton; }
        }

        public static void Shutdown()
        {
            s_Singleton = null;
        }

        public ILogger ApplicationLogger
        {
            get { return m_ApplicationLogger; }
        }

        public ILogger CreateLoggingContext(string name)
        {
            return new Logger(this, "PlatformAnalyzer." + name);
        }

        private void Add(Message m)
        {
            // Add and GetLogFilter share this lock, so loggers on different threads can add safely
            // and a copy never catches an add half done.
            lock (m_Messages)
            {
                m_Messages.Add(m);
            }
        }

        public LogFilter GetLogFilter()
        {
            lock (m_Messages)
            {
                return new LogFilter(new List<Message>(m_Messages));
            }
        }

        /// <summary>
        /// The log file: PlatformAnalyzer.log in the temporary folder.
        /// </summary>
        public string LogFileName
        {
            get { return Path.Combine(Path.GetTempPath(), "PlatformAnalyzer.log"); }
        }

        public void SaveLogFile()
        {
            // Saves every message, whatever its severity or context.
            SaveLogFile(Severity.All, null);
        }

        public void SaveLogFile(Severity severity, string contextFilter)
        {
            LogFilter filter = GetLogFilter();
            var text = new StringBuilder();
            foreach (Message m in filter.GetMessages(0, filter.Count, severity, contextFilter))
            {
                text.AppendLine(m.ToString());
            }
            // Each save overwrites the file rather than appending to it.
            File.WriteAllText(LogFileName, text.ToString());
        }
    }
}
