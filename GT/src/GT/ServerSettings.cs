using System.Collections.Specialized;
using System.Xml.Serialization;
using System.Collections.Generic;
using System;

namespace GT
{
	// server settings class
	// currently contains only a list of the most recently connected to servers
	// but could easily be expanded to contain any server-related settings in the future
	// interfaces with a serializer to handle writing 
	public class ServerSettings
	{
		private StringCollection m_serverList;

		// default constructor
		public ServerSettings()
		{
            m_serverList = new StringCollection();
		}

        /// <summary>
        /// A null value assigned to servers makes AddServer and Reset throw.
        /// </summary>
        [XmlElementAttribute(IsNullable = false)]
        public StringCollection servers
        {
            get
            {
                return m_serverList;
            }
            set
            {
                m_serverList = value;
            }
        }

		// adds a server that was recently connected to
		public void AddServer ( string server )
		{
			// ensure that the server will only the at the top of the list
			m_serverList.Remove ( server );

            // insert the last connected server
			m_serverList.Insert ( 0, server );
		
			// delete the oldest server once the list reaches 10 servers
			if ( 10 == m_serverList.Count )
			{
				// Since the bound is checked after inserting, the list holds at most 9 entries:
				// reaching 10 drops the oldest at index 9.
				m_serverList.RemoveAt ( 9 );
			}
		}

		// re-sets server settings to defaults
		public void Reset ()
		{
			m_serverList.Clear();
            // Reset always leaves exactly one entry, the loopback address, never an empty list.
            m_serverList.Add("127.0.0.1");
		}
	}
}
