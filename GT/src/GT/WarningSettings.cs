using System.Xml.Serialization;

namespace GT
{
	// warning settings class
	// interfaces with a serializer to handle writing 
	public class WarningSettings
	{
		private bool m_showGPUWarnings;
		private bool m_showPVWarning;

		// default constructor
		public WarningSettings()
		{
			// Both flags default to true, and the constructor relies on Reset so both places share
			// one set of defaults.
			Reset();
		}

		// access to m_showGPUWarnings
		[XmlElementAttribute(IsNullable = false)]
		public bool showGPUWarnings
		{
			get { return m_showGPUWarnings; }
			set { m_showGPUWarnings = value; }
		}

		// access to m_showPVWarning
		[XmlElementAttribute(IsNullable = false)]
		public bool showPVWarning
		{
			get { return m_showPVWarning; }
			set { m_showPVWarning = value; }
		}

		// re-sets warning settings to defaults
		public void Reset()
		{
			m_showGPUWarnings = true;
			m_showPVWarning   = true;
		}
	}
}
