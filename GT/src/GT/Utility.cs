using System;

namespace GT
{
// ErrorReportConfig
//
// This class records a number of different global properties
// that are useful if something goes wrong and we need a 
// full error report with source and system info - ie host and
// target server specs, command lines, properites, etc...
//
// Exception objects are created in severl different locations
// in the code and are passed around without knowing from 
// where they came.  This "context" singleton tracks this info
// so the exception knows where it was created.

public class ErrorReportConfig : IDisposable
{
        public enum ERROR_SOURCE_APP
        {
            NONE            = 0,
            SYSTEM_ANALYZER = 1,
            FRAME_ANALYZER  = 2,
            CAPTURE_TOOL    = 3,
            GPA_MONITOR     = 4
        };

        /// <summary>
        /// Created eagerly by the static initializer, so every caller shares one context from first
        /// use; there is no way to replace or reset it.
        /// </summary>
        private static readonly ErrorReportConfig m_errorConfig = new ErrorReportConfig();

        public static ErrorReportConfig Instance
        {
            get { return m_errorConfig; }
        }

        public ERROR_SOURCE_APP ErrorSourceApp 
        {
            get { return m_app;}
            set { m_app = value;}
        }

        public String TargetSystemInfo 
        {
            get { return m_targetInfo;}
            set { m_targetInfo = value;}
        }

        public String ApplicationPath
        {
            get { return m_applicationPath;}
            set { m_applicationPath = value;}
        }

        public String WorkingDir
        {
            get { return m_workingDir;}
            set { m_workingDir = value;}
        }

        public String CmdLineArgs
        {
            get { return m_cmdLineArgs;}
            set { m_cmdLineArgs = value;}
        }

        public Boolean RemoteCaptureFile
        {
            get { return m_remoteCaptureFile; }
            set { m_remoteCaptureFile = value; }
        }

        public String CaptureFileName
        {
            get { return m_captureFileName; }
            set { m_captureFileName = value; }
        }

        public String CaptureFileHeader
        {
            get { return m_captureFileHeader; }
            set { m_captureFileHeader = value; }
        }

        private ErrorReportConfig()
        {
            // NONE marks that no tool has yet identified itself; every other field stays null or
            // false until a caller sets it.
            m_app = ERROR_SOURCE_APP.NONE;
        }

        /// <summary>
        /// Holds no unmanaged state, so there is nothing to release on either path.
        /// </summary>
        protected virtual void Dispose(Boolean i)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private ERROR_SOURCE_APP m_app;
        private String m_targetInfo;
        private String m_applicationPath;
        private String m_workingDir;
        private String m_cmdLineArgs;
        private Boolean m_remoteCaptureFile;
        private String m_captureFileName;
        private String m_captureFileHeader;

}; // ErrorReportConfig

// Utility
//
// This class provides general utility functions for the managed side.

public partial class Utility : IDisposable
{
        /// <summary>
        /// Shared instance created at type load; the private constructor keeps it the only one.
        /// </summary>
        private static readonly Utility m_utility = new Utility();

        /// <summary>
        /// Gets the current API capture file revision.
        /// </summary>
        /// <returns>The current API capture file revision</returns>
        public static UInt32 GetCaptureFileRevision()
        {
            // Fixed value returned on every call; any reader or writer comparing capture file
            // revisions depends on this exact number.
            return 3;
        }

        private Utility()
        {
        }

        public static Utility Instance
        {
            get { return m_utility; }
        }

        protected virtual void Dispose(Boolean i)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

}; // Utility
}; // GT
