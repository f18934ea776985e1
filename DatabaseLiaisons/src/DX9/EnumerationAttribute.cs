/*
 * Attribute that carries a single integer, fixed at construction and read back through Value.
 */
using System;

namespace Database.Liaisons.DX9
{
    public class EnumerationAttribute : System.Attribute
    {
        private int m_enum;

        public EnumerationAttribute(int value)
        {
            m_enum = value;
        }

        public int Value
        {
            get { return m_enum; }
        }
    }
}
