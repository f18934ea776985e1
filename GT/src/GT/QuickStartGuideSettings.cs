using System.Xml.Serialization;

namespace GT
{
    // Quick start guide settings class
    // contains QuickStartGuideDialog show state
    // interfaces with a serializer to handle writing 
    public class QuickStartGuideSettings
    {
        private bool m_showQuickStartGuideDialog;

        // default constructor
        public QuickStartGuideSettings()
        {
            // Default true, so the quick start dialog appears until the user opts out.
            Reset();
        }

        // access to m_showQuickStartGuideDialog
        [XmlElementAttribute(IsNullable = false)]
        public bool showQuickStartGuideDialog
        {
            get { return m_showQuickStartGuideDialog; }
            set { m_showQuickStartGuideDialog = value; }
        }

        // re-sets to defaults
        public void Reset()
        {
            m_showQuickStartGuideDialog = true;
        }
    }
}
