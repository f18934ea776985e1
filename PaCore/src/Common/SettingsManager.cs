/*
 * Keeps a process-wide table of named, typed settings, saves it to an XML file in the folder
 * returned by GT.Utility.GetIGPADocsPath, and calls registered callbacks whenever a setting is
 * set. The single instance is built by a static initializer, and its constructor creates the file
 * if it is absent and then loads it. Get and Set read and write the in-memory table under one
 * lock. Store writes the whole table out and Load reads it back, both under a second lock that
 * serializes file access. A file that fails to parse is replaced by one holding only the version,
 * and the application exits after the third such failure.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using System.Text;
using System.IO;
using LL = PaCore.Logging.LoggingEngine;

namespace PaCore.Common
{
	/// <summary>
	/// One named value together with the runtime type it was first stored with; SettingsManager
	/// checks that type on every Get and Set and writes its full name to the file.
	/// </summary>
	public sealed class Setting
	{
		public Setting()
		{}
		public Setting( String in_Name, Type in_Type, object in_Value ) 
		{
			m_SettingName = in_Name;
			m_Type = in_Type;
			m_Value = in_Value;
		}

		private String m_SettingName;

		public String SettingName
		{
			get { return m_SettingName; }
			set { m_SettingName = value; }
		}

		private object m_Value;

		public object Value
		{
			get { return m_Value; }
			set { m_Value = value; }
		}

		private Type m_Type;

		public Type SettingType
		{
			get { return m_Type; }
			set { m_Type = value; }
		}
	};

	public sealed class SettingsManager
	{
		public delegate void Listeners(String setting, Object data);

		/// <summary>
		/// Static initializers run in textual order, so this instance and its Load are built before
		/// the writeAttempts = 0 initializer further down is applied.
		/// </summary>
		static private SettingsManager ms_SettingsManager = new SettingsManager();
		public static SettingsManager Singleton
		{
			get
			{
				return ms_SettingsManager;
			}
		}

		/// <summary>
		/// Load rejects any file whose Version differs from this, which sends it down the path that
		/// rewrites the file with no settings.
		/// </summary>
		const Int64             SETTINGS_VERSION = 7;
		const String            ms_SettingsFileName = "PlatformAnalyzer";
		static Dictionary< String, Setting > ms_Settings;
		/// <summary>
		/// ms_SettingsLock guards ms_Settings, ms_ListenersLock guards ms_Listeners, and
		/// ms_ReaderWriterLock serializes Store and Load; when two are held, ms_ReaderWriterLock is
		/// always taken first.
		/// </summary>
		static Object           ms_SettingsLock;
		static Object           ms_ListenersLock;
		static Object           ms_ReaderWriterLock;
		/// <summary>
		/// Counts parse failures in Load: the first two rewrite the file, and the third ends the
		/// application.
		/// </summary>
		static Int32            writeAttempts = 0;
		static String           ms_SettingsFile;
		// Map of setting names to a delegate containing a list of registered listeners.
		static Dictionary< String, Listeners > ms_Listeners;	

		/// <summary>
		/// Returns the stored value when the name exists; otherwise it records in_Default under
		/// that name, so the next Store writes it out. The stored type must equal the exact runtime
		/// type of in_Default, so reading a stored Int64 with an Int32 default throws
		/// InvalidCastException instead of converting.
		/// </summary>
		public T Get< T >( String in_Identifier, T in_Default )
		{
			T ret = in_Default;

			lock( ms_SettingsLock )
			{
				if( ms_Settings.ContainsKey( in_Identifier ) )
				{
					if( ms_Settings[ in_Identifier ].SettingType != in_Default.GetType() )
					{
						throw new InvalidCastException();
					}

					ret = (T)ms_Settings[ in_Identifier ].Value;
				}
				else
				{
					ms_Settings.Add( in_Identifier, new Setting( in_Identifier, in_Default.GetType(), in_Default ) );
				}
			}

			return ret;
		}

		/// <summary>
		/// Creates or overwrites the setting, keeping its type fixed after first use, then notifies
		/// matching listeners after the settings lock is released; listeners run even when the new
		/// value equals the old one.
		/// </summary>
		public void Set< T >( String in_Identifier, T in_Value )
		{
			lock( ms_SettingsLock )
			{
				if( ms_Settings.ContainsKey( in_Identifier ) )
				{
					if( ms_Settings[in_Identifier].SettingType != in_Value.GetType() )
					{
						throw new InvalidCastException();
					}

					ms_Settings[ in_Identifier ].Value = in_Value;
				}
				else
				{
					ms_Settings.Add( in_Identifier, new Setting( in_Identifier, in_Value.GetType(), in_Value ) );
				}
			}

			NotifyListeners( in_Identifier, in_Value );
		}

		// Register a delegate to get notified of setting changes.
		public void AddListener( String pattern, Listeners callback )
		{
			// Several callbacks on the same pattern are chained into one multicast delegate, so
			// they run in the order they were added.
			lock( ms_ListenersLock )
			{
				if( !ms_Listeners.ContainsKey( pattern ) )
				{
					ms_Listeners.Add( pattern, callback );
				}
				else
				{
					ms_Listeners[ pattern ] = ms_Listeners[ pattern ] + callback;
				}
			}
		}

		/// <summary>
		/// Writes the version and then, for each setting, sibling Name, Type and Value elements in
		/// that order, which is the exact sequence Load expects. Values are written with ToString
		/// and types with their full name only.
		/// </summary>
		public void Store()
		{
			lock( ms_ReaderWriterLock )
			{
				FileStream    fileStream = new FileStream( SettingsManager.ms_SettingsFile, FileMode.OpenOrCreate, FileAccess.Write );
				// OpenOrCreate does not truncate, so the length is cleared to keep a shorter
				// document from leaving old bytes at the end.
				fileStream.SetLength( 0 );

				XmlTextWriter writer     = new XmlTextWriter( fileStream, Encoding.Unicode );
				writer.Formatting = Formatting.Indented;
				writer.WriteStartDocument();
				writer.WriteStartElement( "PlatformAnalyzerSettings" );
				{
					writer.WriteStartElement( "Version" );
					writer.WriteValue( SETTINGS_VERSION.ToString() );
					writer.WriteEndElement();

					lock( ms_SettingsLock)
					{
						foreach( var pair in SettingsManager.ms_Settings.Values )
						{
							writer.WriteStartElement( "Name" );
								writer.WriteValue( pair.SettingName );
							writer.WriteEndElement();

							writer.WriteStartElement( "Type" );
								writer.WriteValue( pair.SettingType.FullName );
							writer.WriteEndElement();

							writer.WriteStartElement( "Value" );
								writer.WriteValue( pair.Value.ToString() );
							writer.WriteEndElement();
						}
					}
				}
				writer.WriteEndElement();
				writer.WriteEndDocument();
				writer.Flush();
				writer.Close();
				fileStream.Close();
			}
		}

		/// <summary>
		/// Reads the file strictly node by node, and any XmlException, including one raised for an
		/// unexpected element name or a version mismatch, leads to the rewrite path. A duplicate
		/// Name makes Dictionary.Add throw ArgumentException, which this catch does not handle.
		/// </summary>
		private void Load()
		{
			// Protect the files from multiple simultaneous read/writes
			lock( ms_ReaderWriterLock )
			{
				bool shouldRewriteFile = false;
				FileStream fileStream = new FileStream( SettingsManager.ms_SettingsFile, FileMode.Open, FileAccess.Read );
				XmlTextReader reader = new XmlTextReader( fileStream );
				reader.WhitespaceHandling = WhitespaceHandling.None;
				// With no resolver, external references in the file are not fetched.
				reader.XmlResolver = null;
				Int64 versionNumber = 0;
				try
				{
					reader.Read();
					if( reader.NodeType != XmlNodeType.XmlDeclaration )			throw new XmlException();

					reader.Read();
					if( !reader.Name.Equals( "PlatformAnalyzerSettings" ) )		throw new XmlException();

					// <Version>
					{
						reader.Read();
						if( !reader.Name.Equals( "Version" ) )					throw new XmlException();
						// ReadElementContentAsLong also moves the reader past the Version end tag,
						// onto the first Name element or the closing root tag.
						versionNumber = reader.ReadElementContentAsLong();
						if( versionNumber != SETTINGS_VERSION )					throw new XmlException();
					}

					// <SettingName> <Type> <Value>
					do
					{
						// The closing root tag ends the list, including when the file holds no
						// settings.
						if( reader.NodeType == XmlNodeType.EndElement )			break;

						if( !reader.Name.Equals( "Name" ) )						throw new XmlException();
						reader.Read();
						// ReadContentAsString leaves the reader on the element's end tag, so each
						// following Read steps to the next sibling start tag.
						String iden = reader.ReadContentAsString();

						reader.Read();
						if( !reader.Name.Equals( "Type" ) )						throw new XmlException();
						reader.Read();

						String SettingTypeName = reader.ReadContentAsString();
						// When the name is not assembly-qualified, Type.GetType searches only the
						// calling assembly and the core library, so a Windows Forms type comes
						// back null here; the name comparison further down handles it.
						Type   settingType = Type.GetType( SettingTypeName ); // Value types and string types only.

						reader.Read();
						if( !reader.Name.Equals( "Value" ) )					throw new XmlException();
						object retrived;
						// A string setting stored as an empty element has no text node to read, so
						// the reader stays on that element and the loop's Read moves straight to
						// the next entry.
						if( settingType == typeof( String ) && reader.IsEmptyElement )
						{
							retrived = "";
						}
						else
						{
							reader.Read();
							retrived = reader.ReadContentAsObject();
						}
						object inserted;
						// ReadContentAsObject yields the element's text, so each supported type is
						// converted back from it; for example, the text True becomes the Boolean
						// true. Any other type aborts the parse.
						if( settingType == typeof( Int16 ) )
						{
							inserted = Convert.ToInt16( retrived );
						}
						else if( settingType == typeof( Int32 ) )
						{
							inserted = Convert.ToInt32( retrived );
						}
						else if( settingType == typeof( Int64 ) )
						{
							inserted = Convert.ToInt64( retrived );
						}
						else if( settingType == typeof( UInt16 ) )
						{
							inserted = Convert.ToUInt16( retrived );
						}
						else if( settingType == typeof( UInt32 ) )
						{
							inserted = Convert.ToUInt32( retrived );
						}
						else if( settingType == typeof( UInt64 ) )
						{
							inserted = Convert.ToUInt64( retrived );
						}
						else if( settingType == typeof( Boolean ) )
						{
							inserted = Convert.ToBoolean( retrived );
						}
						else if( settingType == typeof( String ) )
						{
							inserted = Convert.ToString( retrived );
						}
						else if( settingType == typeof( float ) )
						{
							inserted = Convert.ToSingle( retrived );
						}
						else if( settingType == typeof( Double ) )
						{
							inserted = Convert.ToDouble( retrived );
						}
						else if( settingType == typeof( SByte ) )
						{
							inserted = Convert.ToSByte( retrived );
						}
						else if( settingType == typeof( Byte ) )
						{
							inserted = Convert.ToByte( retrived );
						}
						else if( settingType == typeof( Decimal ) )
						{
							inserted = Convert.ToDecimal( retrived );
						}
						else if( SettingTypeName == "System.Windows.Forms.FormWindowState" )
						{
							settingType = typeof( System.Windows.Forms.FormWindowState );
							inserted    = Enum.Parse( typeof( System.Windows.Forms.FormWindowState ), retrived.ToString() );
						}
						else
						{
							throw new XmlException("SettingsManager: Encountered an unhandled type, types must be value types not including structs");
						}
						
						lock( ms_SettingsLock )
						{
							ms_Settings.Add( iden, new Setting( iden, settingType, inserted ) );
						}
					}
					while( reader.Read() );
				}
				catch(XmlException)
				{
					// Any settings added before the failure are discarded below, before the file
					// is rebuilt.
					++writeAttempts;
					shouldRewriteFile = true;
				}
				finally
				{
					reader.Close();
					fileStream.Close();
				}

				if( shouldRewriteFile )
				{
					// write a default file.
					if( writeAttempts > 2 )
					{
						var msg = GT.Utility.FormatString( 30101, Path.GetDirectoryName( ms_SettingsFile ) );
						var title = GT.Utility.GetString( 30000 );
						MessageBox.Show( msg, title, MessageBoxButtons.OK, MessageBoxIcon.Error );
						Application.Exit();
					}
					else
					{
						lock( ms_SettingsLock )
						{
							ms_Settings.Clear();
						}
					
						// The table was just cleared, so Store writes a file holding only the
						// version, and the recursive Load reads it back. Both re-enter
						// ms_ReaderWriterLock, which this thread already holds, and a C# lock
						// allows that.
						File.Delete( SettingsManager.ms_SettingsFile );
						Store();
						Load();
					}
				}
			}
		}

		// Execute our callbacks whose pattern match setting
		private void NotifyListeners( String pattern, Object data )
		{
			// we'll use a sequence to prevent deadlocks
			IEnumerable<Listeners> functionList;
			lock( ms_ListenersLock )
			{
				// A listener matches when its key, lower-cased, appears anywhere in the
				// lower-cased setting name; the key window would match MainWindowState.
				functionList = ( from pair in ms_Listeners.Cast<KeyValuePair<String, Listeners> >()
							   where pattern.ToLower().Contains( pair.Key.ToLower() )
							   select pair.Value ).ToList();
			}
			// The matches were copied inside the lock, so the callbacks run here on that copy,
			// outside the lock.
			foreach( var func in functionList )
			{
				func( pattern, data );
			}
		}


		private SettingsManager()
		{
			// The file path is set before Store or Load run, since both use it.
			String docsIGPAPath = GT.Utility.GetIGPADocsPath( true );
			SettingsManager.ms_SettingsFile  = Path.Combine( docsIGPAPath, @"PlatformAnalyzer.xml" );
			ms_ListenersLock = new Object();
			ms_SettingsLock  = new Object();
			ms_ReaderWriterLock = new Object();
			ms_Settings = new Dictionary< String, Setting >();
			ms_Listeners = new Dictionary< String, Listeners >();
			// A missing file is first written with just the version, so Load always has a document
			// to parse.
			if( !File.Exists( ms_SettingsFile ) )
			{
				Store();			
			}
			Load();
		}

	}
}
