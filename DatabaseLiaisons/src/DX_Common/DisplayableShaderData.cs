/*
 * Turns raw shader payload pieces into display strings and lists for the fields inherited from
 * ShaderData. A derived constructor sets m_version first and then calls the Extract helpers. Each
 * helper stores its result in the matching inherited field and also returns it. ExtractBinaryCode
 * calls the abstract DisassembleShaderToString, so each API supplies its own disassembler, and
 * then marks any preshader block as comment text. Source and entry-point bytes are decoded as
 * ASCII, and the define ids are checked against their stated count.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DBCommon;
using GT;

namespace Database.Liaisons.DX_Common
{
    /// <summary>
    /// Displayable class used to display the Data values of a given input
    /// </summary>
    public abstract class DisplayableShaderData : ShaderData
    {
        /// <summary>
        /// Short version text such as "vs_3_0", which the DX9 ExtractVersion builds from the token
        /// 0xFFFE0300. ExtractBinaryCode searches for this text, so it must be set before that
        /// call.
        /// </summary>
        protected string m_version;

        /// <summary>
        /// Returns 0 on success and fills s; ExtractBinaryCode shows an error message for any other
        /// result or for a null string.
        /// </summary>
        protected abstract int DisassembleShaderToString(byte[] data, uint size, ref string s);

        protected string ExtractBinaryCode(byte[] data, uint size)
        {
            // An empty binary skips the disassembler entirely and leaves no preshader to process.
            if (size == 0)
            {
                m_BinaryCode = "";
                return m_BinaryCode;
            }

            string tempString = null;
            int result = DisassembleShaderToString(data, size, ref tempString);

            if(result != 0 || tempString == null)
                m_BinaryCode = "\r\nError disassembling shader.\r\n";
            else
                m_BinaryCode = tempString;

            // Makes every line a comment by prefixing "//", starting at the line that holds
            // "preshader". It stops at the first "//" after that match, or at the version text if
            // that comes first or if no "//" follows.
            if (m_BinaryCode.Contains("preshader"))
            {
                int indexPreshader = m_BinaryCode.IndexOf("preshader");
                int indexVersion = m_BinaryCode.IndexOf(m_version, indexPreshader);
                int indexCommentStart = m_BinaryCode.IndexOf("//", indexPreshader);
                int indexCommentStartLine = 0;

                if (indexPreshader > 0)
                {
                    // Searches backward from the match for the preceding newline; if there is
                    // none, the result is -1 + 1 = 0, the start of the string.
                    indexCommentStartLine = m_BinaryCode.LastIndexOf('\n', indexPreshader, indexPreshader) + 1;
                }

                int indexCommentEndLine = indexCommentStart;
                if (indexCommentStart == -1 || indexVersion < indexCommentStart)
                {
                    indexCommentEndLine = indexVersion;
                }

                // Each insert shifts the later text right by two, so the end index moves by two as
                // well. For example, a block running from 10 to 50 gets "//" before every line
                // start in that range. If the version text is absent, the end is -1 and nothing
                // changes.
                while (indexCommentStartLine < indexCommentEndLine && indexCommentStartLine != -1)
                {
                    m_BinaryCode = m_BinaryCode.Insert(indexCommentStartLine, "//");
                    indexCommentStartLine = m_BinaryCode.IndexOf('\n', indexCommentStartLine);
                    indexCommentStartLine++;
                    indexCommentEndLine += 2;
                }
            }

            return m_BinaryCode;
        }

        /// <summary>
        /// The size is only checked for zero; otherwise the whole array is decoded regardless of
        /// its value.
        /// </summary>
        protected string ExtractSourceCode(byte[] data, uint size)
        {
            if (size ==0)
            {
                m_SourceCode = "";
            }
            else
            {
                // apparently we could not remoe this zero at the end
                m_SourceCode = System.Text.Encoding.ASCII.GetString(data);
            }
            return m_SourceCode;        
        }

        /// <summary>
        /// Follows the same rule as ExtractSourceCode, applied to the entry-point name.
        /// </summary>
        protected string ExtractEntryPoint(byte[] data, uint size)
        {
            if (size == 0)
            {
                m_EntryPoint = "";
            }
            else
            {
                // apparently we could not remoe this zero at the end
                m_EntryPoint = System.Text.Encoding.ASCII.GetString(data);
            }
            return m_EntryPoint;        
        }

        /// <summary>
        /// With a count of 0 the data array is never read and the result is an empty list.
        /// Otherwise the array length must equal count exactly, or a ManagedException is thrown,
        /// and each uint becomes an ID in order.
        /// </summary>
        protected List<ID> ExtractDefines(uint[] data, int count)
        {
            m_DefineIds = new List<ID>(count);
            if (count > 0)
            {
                if (data.GetLength(0) != count)
                    throw new ManagedException(MANAGED_ERROR_CLASS.MEC_RESOURCEID, MANAGED_RETURN.RESOURCEID_NOVALUE, "inconsistency between num defines and actual counted defines in list");

                for (int i = 0; i < count; i++)
                    m_DefineIds.Add((ID)data[i]);
            }
            return m_DefineIds;        
        }


        #region Properties

        /// <summary>
        /// Current vertex or pixel shader version
        /// </summary>
        [System.ComponentModel.Description("Version")]
        public String Version
        {
          set { m_version = value; }
          get { return m_version; }
        }
        #endregion

        /// <summary>
        /// this is a base class and should not be instantiatd directly.
        /// </summary>
        protected DisplayableShaderData()
        {
        }
    }
}
