/*
 * Holds shader profiling results. ShaderProfilerTimeData pairs a sample count with a clock total.
 * ShaderCodeBlock is a settable name and code pair. ShaderProfile keeps four int-keyed
 * dictionaries: IL and generated-ASM code blocks, plus timing for each.
 */
using System.Collections.Generic;

using Database;
using Database.Playback;
using DBCommon;

namespace Database.Playback
{
    public class ShaderProfilerTimeData
    {
        /// <summary>
        /// Both values are fixed at construction; no average is computed here.
        /// </summary>
        protected int m_numSamples;
        protected int m_totalClocks;

        public ShaderProfilerTimeData(int numSamples, int totalClocks)
        {
            m_numSamples = numSamples;
            m_totalClocks = totalClocks;
        }
        /// <summary>
        /// Returns the total clocks as given, not a per-sample figure.
        /// </summary>
        public int SumClocks
        {
            get { return m_totalClocks; }

        }

        public int numSamples
        {
            get { return m_numSamples; }
        }
    }

    public class ShaderCodeBlock
    {
        protected string m_code;
        protected string m_name;

        public string Name
        {
            set { m_name = value; }
            get { return m_name; }
        }

        public string Code
        {
            set { m_code = value; }
            get { return m_code; }
        }
    }

    public class ShaderProfile
    {
        protected Dictionary<int, ShaderProfilerTimeData> m_ilLineTimingInfo;
        protected Dictionary<int, ShaderProfilerTimeData> m_genAsmLineTimingInfo;
        protected Dictionary<int, ShaderCodeBlock> m_ILCodeBlock;
        protected Dictionary<int, ShaderCodeBlock> m_GenASMCodeBlock;

        /// <summary>
        /// All four dictionaries start empty, so the getters return non-null maps unless a setter
        /// replaces one.
        /// </summary>
        public ShaderProfile()
        {
            m_ILCodeBlock = new Dictionary<int, ShaderCodeBlock>();
            m_GenASMCodeBlock = new Dictionary<int, ShaderCodeBlock>();
            m_ilLineTimingInfo = new Dictionary<int, ShaderProfilerTimeData>();
            m_genAsmLineTimingInfo = new Dictionary<int, ShaderProfilerTimeData>();

        }

        /// <summary>
        /// The setters replace the whole dictionary instead of merging into it.
        /// </summary>
        public Dictionary<int, ShaderCodeBlock> ILCodeBlocks
        {
            get { return m_ILCodeBlock; }
            set { m_ILCodeBlock = value; }
        }

        public Dictionary<int, ShaderCodeBlock> GenASMCodeBlocks
        {
            get { return m_GenASMCodeBlock; }
            set { m_GenASMCodeBlock = value; }
        }

        public Dictionary<int, ShaderProfilerTimeData> ILLineTimingInfo
        {
            set { m_ilLineTimingInfo = value; }
            get { return m_ilLineTimingInfo; }
        }

        public Dictionary<int, ShaderProfilerTimeData> GenAsmLineTimingInfo
        {
            set { m_genAsmLineTimingInfo = value; }
            get { return m_genAsmLineTimingInfo; }

        }
    }
}
