using System.Xml.Serialization;

namespace GT
{
    public class UpdateDriverSettings
    {
        /// <summary>
        /// The constructor calls Reset, so a new instance starts true, like the other settings
        /// classes.
        /// </summary>
        private bool m_updateDriverDialog;

        public UpdateDriverSettings()
        {
            Reset();
        }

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
