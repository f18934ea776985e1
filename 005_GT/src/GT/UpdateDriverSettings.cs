using System.Xml.Serialization;

namespace GT
{
    public class UpdateDriverSettings
    {
        /// <summary>
        /// No constructor calls Reset, so a new instance starts false, unlike the other settings
        /// classes which start true.
        /// </summary>
        private bool m_updateDriverDialog;

        public void Reset()
        {
            m_updateDriverDialog = true;
        }
        /// <summary>
        /// The serialized element name comes from this property name, so renaming it would stop
        /// saved files from loading this value.
        /// </summary>
        [XmlElementAttribute(IsNullable = false)]
        public bool showUpdareDriverDialog
        {
            get { return m_updateDriverDialog; }
            set { m_updateDriverDialog = value; }
        }
    }
}
