/*
 * GLLightsP serves two fixed MyProperties entries through IGLNamedProperty, keyed "Lights1" and
 * "Lights2", under the key name "Lights". The second entry's Prop2 is changed at construction.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using GT;

namespace Database.Liaisons.OpenGL.Structures
{
    public class MyProperties
    {
        string m_prop1 = "Property 1";
        string m_prop2 = "Property 2";

        /// <summary>
        /// CategoryAttribute groups both properties under "foo" when shown in a property grid.
        /// </summary>
        [CategoryAttribute("foo")]
        public string Prop1
        {
            get { return m_prop1; }
            set { m_prop1 = value; }
        }
        [CategoryAttribute("foo")]
        public string Prop2
        {
            get { return m_prop2; }
            set { m_prop2 = value; }
        }
    }

    public class GLLightsP : IGLNamedProperty
    {
        private Dictionary<string, MyProperties> m_props = new Dictionary<string, MyProperties>();

        public GLLightsP()
        {
            m_props["Lights1"] = new MyProperties();
            m_props["Lights2"] = new MyProperties();
            m_props["Lights2"].Prop2 = "Changed";
        }

        #region IGLNamedProperty Members

        public object GetProperty(string name)
        {
            // An unknown name throws KeyNotFoundException.
            return m_props[name];
        }

        public List<string> GetNames()
        {
            // Returns a new list, so changes to it do not affect m_props.
            return m_props.Keys.ToList();
        }

        public string GetKeyName()
        {
            return "Lights";
        }

        #endregion
    }
}
