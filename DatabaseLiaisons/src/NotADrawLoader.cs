/*
 * Abstract base for loaders of calls that are not draws. It stores the log entries, user data and
 * callback but starts no work. Subclasses fill the three bitmaps and m_surfaceInformation and then
 * call AnnounceCompletion, which passes this loader to the callback.
 */
using System.Collections.Generic;

using Database;
using Database.Elements;
using DBCommon;
using GT;

namespace Database.Liaisons
{
    public abstract class NotADrawLoader : Loader
    {
        protected ID m_sourceBufferId;
        protected ID m_destinationBufferId;
        protected List<Database.Elements.LogEntry> m_logEntries;
        protected SurfaceBitmap m_sourceBitmap;
        protected SurfaceBitmap m_destinationBitmap;
        protected SurfaceBitmap m_resultBitmap;
        protected SurfaceInformation m_surfaceInformation;
        protected NotADrawLoaderCallback m_loadCompleteCallback;
        /// <summary>
        /// Exposed through Abandoned but never set in this class.
        /// </summary>
        protected bool m_abandoned;

        public bool Abandoned { get { return m_abandoned; } }
        public object UserData { get; set; }
        
        public SurfaceBitmap SourceBitmap
        {
            get { return m_sourceBitmap; }
        }

        public SurfaceBitmap DestinationBitmap
        {
            get { return m_destinationBitmap; }
        }

        public SurfaceBitmap ResultBitmap
        {
            get { return m_resultBitmap; }
        }

        /// <summary>
        /// Only stores its arguments; each subclass must start its own work.
        /// </summary>
        public NotADrawLoader(ID ergId, List<Database.Elements.LogEntry> logEntries, object userData, NotADrawLoaderCallback loadCompleteCallback) : base(ergId)
		{
            m_loadCompleteCallback = loadCompleteCallback;
            m_logEntries = logEntries;
            UserData = userData;
		}

        protected override void HandleAnnounceCompletion()
        {
			m_loadCompleteCallback(this);
		}

        public SurfaceInformation SurfaceInformation { get { return m_surfaceInformation; } }
    }
}
