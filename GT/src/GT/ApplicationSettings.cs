using System.Xml.Serialization;
using System.Collections.Generic;
using System;

namespace GT
{
	public class ApplicationRecord
	{
		[XmlElementAttribute(IsNullable = false)]
		public string path;
		[XmlElementAttribute(IsNullable = false)]
		public string commandLine;
		[XmlElementAttribute(IsNullable = false)]
		public string workingDirectory;

		public ApplicationRecord() { }

		public ApplicationRecord ( string in_path, string in_commandLine, string in_workingDirectory )
		{
			path			 = in_path;
			commandLine		 = in_commandLine;
			workingDirectory = in_workingDirectory;
		}

		public override string ToString()
        {
 	        return path;
        }
	}

    // application settings class
    // contains a list of the most recent applications launched
    // interfaces with a serializer to handle writing 
    public class ApplicationSettings
    {
        private List<ApplicationRecord> m_applicationList;

        // default constructor
        public ApplicationSettings()
        {
            m_applicationList = new List<ApplicationRecord>();
        }

        public void AddApplication ( string in_path, string in_commandLine, string in_workingDirectory )
		{
			// Duplicate detection is case-insensitive on path only; the older record's command
			// line and working directory are discarded in favour of the new ones.
			foreach ( ApplicationRecord record in m_applicationList )
			{
				// make sure no duplicates
				if ( record.path.ToLower() == in_path.ToLower() )
				{
					// Removing inside foreach is fine only because the loop breaks straight after;
					// continuing would throw on the modified list. A null path in any record
					// throws here.
					m_applicationList.Remove ( record );
					break;
				}
			}
			
			// insert the last launched app
			m_applicationList.Insert ( 0, new ApplicationRecord ( in_path, in_commandLine, in_workingDirectory ) );
			
			// delete the oldest app once the list reaches 10 apps
			if ( 10 == m_applicationList.Count )
			{
				// As with servers, the check after inserting caps the list at 9 applications.
				m_applicationList.RemoveAt ( 9 );
			}                               
		}

		[XmlElementAttribute(IsNullable = false)]
		public List<ApplicationRecord> apps
		{
			get { return m_applicationList; }
			set { m_applicationList = value; }
		}

        // re-sets application settings to defaults
        public void Reset()
        {
			m_applicationList.Clear();

			// Default entries are bare file names with empty command line and working directory.
			m_applicationList.Add(new ApplicationRecord("gpasample.exe", "", ""));
			m_applicationList.Add(new ApplicationRecord("CityRacer.exe", "", ""));
        }
    }
}
