using System;
using DBCommon;
using GT;

namespace Database.Liaisons.DX9.Structures
{
    /// <summary>
    /// Displayable class used to display the Data values of a given input
    /// </summary>
    public class DisplayableShaderData : Liaisons.DX_Common.DisplayableShaderData
    {
        /// <summary>
        /// Constructor for a Displayable Data while source resource is DX9 vertex Shader
        /// </summary>
        /// <param name="vertexShaderDX9">DX9 vertex Shader resource</param>
        public DisplayableShaderData(DX9PayloadLoader.IDirect3DVertexShader9Data vertexShaderDX9)
        {
            m_version = ExtractVersion(vertexShaderDX9.BinaryCode);
            m_BinaryCodeSize = vertexShaderDX9.BinaryCodeSize;
            m_SourceCodeSize = vertexShaderDX9.SourceCodeSize;
            m_ByteCode = vertexShaderDX9.BinaryCode;
            m_BinaryCode = ExtractBinaryCode(vertexShaderDX9.BinaryCode, vertexShaderDX9.BinaryCodeSize);
            m_SourceCode = ExtractSourceCode(vertexShaderDX9.SourceCode, vertexShaderDX9.SourceCodeSize);
            m_EntryPoint = ExtractEntryPoint(vertexShaderDX9.ShaderFunctionName, vertexShaderDX9.ShaderFunctionNameSize);
            m_NumDefines = vertexShaderDX9.NumDefs;
            m_DefineIds = ExtractDefines(vertexShaderDX9.DefIDs, (int)m_NumDefines);
        }

        /// <summary>
        /// Constructor for a Displayable Data while source resource is DX9 Pixel Shader
        /// </summary>
        /// <param name="pixelShaderDX9">DX9 Pixel Shader resource</param>
        public DisplayableShaderData(DX9PayloadLoader.IDirect3DPixelShader9Data pixelShaderDX9)
        {
            m_version = ExtractVersion(pixelShaderDX9.BinaryCode);
            m_BinaryCodeSize = pixelShaderDX9.BinaryCodeSize;
            m_SourceCodeSize = pixelShaderDX9.SourceCodeSize;
            m_ByteCode = pixelShaderDX9.BinaryCode;
            m_BinaryCode = ExtractBinaryCode(pixelShaderDX9.BinaryCode, pixelShaderDX9.BinaryCodeSize);
            m_SourceCode = ExtractSourceCode(pixelShaderDX9.SourceCode, pixelShaderDX9.SourceCodeSize);
            m_EntryPoint = ExtractEntryPoint(pixelShaderDX9.ShaderFunctionName, pixelShaderDX9.ShaderFunctionNameSize);
            m_NumDefines = pixelShaderDX9.NumDefs;
            m_DefineIds = ExtractDefines(pixelShaderDX9.DefIDs, (int)m_NumDefines);
        }

        /// <summary>
        /// Use the version token of the binary code to determine the shader version.
        /// </summary>
		protected string ExtractVersion(byte[] data)
		{
			int startingOffset = 0;
			// Reads the first four bytes in machine byte order; this throws if the array is
			// shorter than that.
			UInt32 version = BitConverter.ToUInt32(data, startingOffset);

			//version in DX9 is of this form 0x[vendor? ][shader type][major][minor]
			// so you need the 16 msb to determine the shader type
			if ((version & (0xFFFFu << 16)) == (0xFFFFu << 16))
				m_version = "ps";
			else if ((version & (0xFFFEu << 16)) == (0xFFFEu << 16))
				m_version = "vs";
			else
				throw new ManagedException(MANAGED_ERROR_CLASS.MEC_RESOURCEID, MANAGED_RETURN.RESOURCEID_NOVALUE, "Shader version is not understood.");

			UInt32 shaderMajor = (version >> 8) & 0xFF;
			UInt32 shaderMinor = version & 0xFF;
			m_version += "_" + shaderMajor.ToString();
			m_version += "_" + shaderMinor.ToString();
			return m_version;
		}

        protected override int DisassembleShaderToString(byte[] data, uint size, ref string s)
        {
            return DX9.GPADXHLP.DisassembleShaderToString(data, size, ref s);
        }
    }
}
