using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using System.Threading;

namespace GT
{
	// container of all settings classes, used with the xml serializer
	public class AllSettings
    {
		public ServerSettings			serverSettings;
		public ApplicationSettings		applicationSettings;
		public WarningSettings			warningSettings;
		public UpdateSettings			updateSettings;
		public QuickStartGuideSettings	quickStartGuideSettings;
        public UpdateDriverSettings     updateDriverSettings;
	};

	// settings containers - general settings class, used to interface with xml serializer
	// creates setting classes on instantiation automatically
	public class CommonSettings
	{
		private string m_dataDir;
		private string m_settingsFile;
		private AllSettings m_settings;
		private Mutex m_settingsFileMutex;

		// default constructor
		public CommonSettings()
		{
			m_dataDir = Utility.GetIGPADocsPath();
			//Previous GPA 3 version was saving the settings in the file.  Make sure it isn't there.
            if (System.IO.File.Exists(m_dataDir))
            {
                // A plain file at the data directory path would make CreateDirectory fail, so it
                // is removed first.
                System.IO.File.Delete(m_dataDir);
            }
			if( !Directory.Exists(m_dataDir) )
			{
				Directory.CreateDirectory(m_dataDir);
			}

			m_settingsFile = m_dataDir + "\\settings.xml";

			// We need a named mutex to share with any other GPA programs, so that we do not
			// try to write to the same settings file at the same time.
			String mutexName = m_settingsFile.Replace("\\", "_");
			// The name is the settings path with backslashes replaced, since backslashes in a
			// mutex name would be read as a namespace separator; every program using the same file
			// shares one lock. Initially not owned.
			m_settingsFileMutex = new Mutex(false, mutexName);

			// All sections are created up front so the getters and Load's fallback Reset calls
			// never meet null.
			m_settings = new AllSettings();
			m_settings.serverSettings		  = new ServerSettings();
			m_settings.applicationSettings	  = new ApplicationSettings();
			m_settings.warningSettings		  = new WarningSettings();
			m_settings.updateSettings		  = new UpdateSettings();
			m_settings.quickStartGuideSettings = new QuickStartGuideSettings();
            m_settings.updateDriverSettings = new UpdateDriverSettings();
		}

		public string GetDataDirectory() { return m_dataDir; }

		// saves settings
		public void Save ()
		{
			// catch any IO exceptions, not a big deal if settings aren't written
			try
			{
				// create a serializer for the settings class
				XmlSerializer serializer	= new XmlSerializer ( typeof ( AllSettings ) );
				TextWriter    textWriter	= null;			
			    
				// WaitOne blocks with no timeout until any other program holding the file releases
				// it.
				m_settingsFileMutex.WaitOne();
                // StreamWriter truncates and rewrites the whole file each save.
                textWriter	= new StreamWriter ( m_settingsFile );
				
				// serialize
				serializer.Serialize ( textWriter, m_settings );
				textWriter.Close();
				m_settingsFileMutex.ReleaseMutex();
			}
			catch
			{
				// On failure the writer is not closed, and ReleaseMutex throws if this thread
				// never acquired the mutex, hence the inner catch.
				try
				{
					m_settingsFileMutex.ReleaseMutex();
				}
				catch
				{
					// just swallow it
				}
			}
		}

		// loads settings
		public void Load ()
		{
			try
			{
				XmlSerializer serializer = new XmlSerializer ( typeof ( AllSettings ) );
				FileStream fs		     = null;

				m_settingsFileMutex.WaitOne();
				// A missing file throws here, which sends control to the catch and resets
				// everything to defaults.
				fs = new FileStream ( m_settingsFile, FileMode.Open, FileAccess.Read, FileShare.Read );
				// Deserialization replaces m_settings, so sections absent from an older file come
				// back null and are filled in below.
				m_settings = (AllSettings)serializer.Deserialize ( fs );

				// check that each settings class was initialized
				// if not, create empty classes
				if ( null == m_settings.serverSettings )
				{
					m_settings.serverSettings = new ServerSettings();
				}
				if ( null == m_settings.applicationSettings )
				{
					m_settings.applicationSettings = new ApplicationSettings();
				}
				if ( null == m_settings.warningSettings )
				{
					m_settings.warningSettings = new WarningSettings();
				}
				if ( null == m_settings.updateSettings )
				{
					m_settings.updateSettings = new UpdateSettings();
				}
				if ( null == m_settings.quickStartGuideSettings )
				{
					m_settings.quickStartGuideSettings = new QuickStartGuideSettings();
				}
                if (null == m_settings.updateDriverSettings)
                {
                    m_settings.updateDriverSettings = new UpdateDriverSettings();                    
                }

				fs.Close();
				m_settingsFileMutex.ReleaseMutex();
			}
            catch
            {
				try
				{
					m_settingsFileMutex.ReleaseMutex();
				}
				catch
				{
					// just swallow it
				}

				// The defaults reset into whichever m_settings exists: the constructor's instance
				// if Deserialize failed, or the loaded one if a later step threw.
				m_settings.serverSettings.Reset();
				m_settings.applicationSettings.Reset();
				m_settings.warningSettings.Reset();
				m_settings.updateSettings.Reset();
				m_settings.quickStartGuideSettings.Reset();
                m_settings.updateDriverSettings.Reset();
            }
		}

		// gets a reference to the server settings
		public ServerSettings GetServerSettings()
		{
			return m_settings.serverSettings;
		}

		// gets a reference to the known application settings
		public ApplicationSettings GetApplicationSettings()
		{
			return m_settings.applicationSettings;
		}

		// gets a reference to the warning settings
		public WarningSettings GetWarningSettings()
		{
			return m_settings.warningSettings;
		}

		// gets a reference to the update settings
		public UpdateSettings GetUpdateSettings()
		{
			return m_settings.updateSettings;
		}
		
		// gets a reference to the Quick Start Guide settings
		public QuickStartGuideSettings GetQuickStartGuideSettings()
		{
			return m_settings.quickStartGuideSettings;
		}

        public UpdateDriverSettings GetUpdateDriverSettings()
        {
            return m_settings.updateDriverSettings;
        }
		
		public string GetInstallationDirectory()
		{
			string appLocation = Application.ExecutablePath;
			string appDirectory = Path.GetDirectoryName(appLocation);
			// The returned path always ends with a backslash, so callers append file names
			// directly.
			appDirectory += "\\";
			return appDirectory;
		}
	}
}
