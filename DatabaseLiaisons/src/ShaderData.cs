/*
 * Plain holder for one shader's data as shown to users. Each member is a protected field exposed
 * through a public get/set property with no checks, filled by derived constructors such as
 * DisplayableShaderData's.
 */
using System.Collections.Generic;
using DBCommon;

namespace Database.Liaisons
{
    /// <summary>
    /// Represents the shader data, and point at the shader resource.
    /// </summary>
    public class ShaderData
    {
        /// <summary>
        /// Byte count as reported by the source payload, not derived from the length of m_ByteCode.
        /// </summary>
        protected uint m_BinaryCodeSize;
        /// <summary>
        /// Disassembled text, not raw bytes; the raw binary is kept in m_ByteCode.
        /// </summary>
        protected string m_BinaryCode;
        protected uint m_SourceCodeSize;
        protected string m_SourceCode;
        protected byte[] m_ByteCode;
        protected string m_EntryPoint;
        /// <summary>
        /// Copied from the payload separately from m_DefineIds; ExtractDefines requires the two to
        /// agree whenever this count is nonzero.
        /// </summary>
        protected uint m_NumDefines;
        protected List<ID> m_DefineIds;

        #region Properties
        public uint BinaryCodeSize
        {
            get { return m_BinaryCodeSize; }
            set { m_BinaryCodeSize = value; }
        }

        public string BinaryCode
        {
            get { return m_BinaryCode; }
            set { m_BinaryCode = value; }
        }

        public uint SourceCodeSize
        {
            get { return m_SourceCodeSize; }
            set { m_SourceCodeSize = value; }
        }

        public string SourceCode
        {
            get { return m_SourceCode; }
            set { m_SourceCode = value; }
        }

        public byte[] ByteCode
        {
            get { return m_ByteCode; }
            set { m_ByteCode = value; }
        }

        public string EntryPoint
        {
            get { return m_EntryPoint; }
            set { m_EntryPoint = value; }
        }

        public uint NumDefines
        {
            get { return m_NumDefines; }
            set { m_NumDefines = value; }
        }

        public List<ID> DefineIds
        {
            get { return m_DefineIds; }
            set { m_DefineIds = value; }
        }
        #endregion
    }
}
