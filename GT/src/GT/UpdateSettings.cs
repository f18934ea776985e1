using System.Xml.Serialization;

namespace GT
{
    // update settings class
    // contains UpdateDialog show state
    // interfaces with a serializer to handle writing 
    public class UpdateSettings
    {
        private bool m_showUpdateDialog;
        private bool m_showDeleteDialog;

        // default constructor
        public UpdateSettings()
        {
            // Both dialogs are shown by default until a user turns them off.
            Reset();
        }

        // access to m_showUpdateDialog
        [XmlElementAttribute ( IsNullable = false )]
        public bool showUpdateDialog
        {
            get { return m_showUpdateDialog; }
            set { m_showUpdateDialog = value; }
        }
        /// <summary>
        /// Unlike showUpdateDialog this has no XmlElement attribute, yet as a public read/write
        /// property it is still serialized by default.
        /// </summary>
        public bool showDeleteDialog
        {
            get { return m_showDeleteDialog; }
            set { m_showDeleteDialog = value; }
        }
        // re-sets to defaults
        public void Reset()
        {
            m_showUpdateDialog	= true;
            m_showDeleteDialog = true;
        }

    }
}
