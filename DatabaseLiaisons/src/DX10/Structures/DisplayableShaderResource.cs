using System;
using System.ComponentModel;
using Database.Liaisons.DX_Common;
using Database.Elements;

namespace Database.Liaisons.DX10.Structures
{
	/// <summary>
	/// DX10 shader wrapper. Each constructor passes the shader's effect compile flags, model and
	/// effect ID to the common base.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class DisplayableShaderResource : Database.Liaisons.DX_Common.DisplayableShaderResource
	{
		public DisplayableShaderResource(DX10PayloadLoader.ID3D10GeometryShaderRsc geoShaderDX10)
			: base(geoShaderDX10.FXCompilationFlags, geoShaderDX10.FXModel, (uint)geoShaderDX10.EffectID)
		{
		}

		public DisplayableShaderResource(DX10PayloadLoader.ID3D10VertexShaderRsc vertexShaderDX10)
			: base(vertexShaderDX10.FXCompilationFlags, vertexShaderDX10.FXModel, (uint)vertexShaderDX10.EffectID)
		{
		}

		public DisplayableShaderResource(DX10PayloadLoader.ID3D10PixelShaderRsc pixelShaderDX10)
			: base(pixelShaderDX10.FXCompilationFlags, pixelShaderDX10.FXModel, (uint)pixelShaderDX10.EffectID)
		{
		}
	}

	public class DisplayableShaderData : Database.Liaisons.DX_Common.DisplayableShaderData
	{
		public DisplayableShaderData(DX10PayloadLoader.ID3D10ShaderData shader)
		{
			// The version is parsed first. GetShaderOffset throws when no signature is found, so a
			// shader it can't recognize fails construction before any other field is set.
			m_version = ExtractVersion(shader.BinaryCode);
			m_BinaryCodeSize = shader.BinaryCodeSize;
			m_SourceCodeSize = shader.SourceCodeSize;

			m_ByteCode = shader.BinaryCode;
			m_BinaryCode = ExtractBinaryCode(shader.BinaryCode, shader.BinaryCodeSize);
			m_SourceCode = ExtractSourceCode(shader.SourceCode, shader.SourceCodeSize);
			m_EntryPoint = ExtractEntryPoint(shader.ShaderFunctionName, shader.ShaderFunctionNameSize);
			m_NumDefines = shader.NumDefs;
			m_DefineIds = ExtractDefines(shader.DefIDs, (int)m_NumDefines);
		}

		/// <summary>
		/// Return what type of shader version this version is
		/// </summary>
		/// <param name="token">first 32 bits of the shader blob</param>
		private bool GetVersion(uint token)
		{
			bool validShaderTypeFound = true;

			// Check the major and minor versions
			if ((token & 0xFFFF0000) == 0xFFFF0000)
			{
				m_version = "ps";
			}
			else if ((token & 0xFFFE0000) == 0xFFFE0000)
			{
				m_version = "vs";
			}
			else if ((token & 0x47530000) == 0x47530000)
			{
				m_version = "gs";
			}
			else
			{
				validShaderTypeFound = false;
			}

			return validShaderTypeFound;
		}

		/// <summary>
		/// Returns the index two bytes before the first matching byte pair, which is where the
		/// 32-bit token is read from. A match at index 0 or 1 throws.
		/// </summary>
		protected int GetShaderOffset(byte[] data)
		{
			int offset = 0;
			// Check the major and minor versions
			// ---------------------------------------------------
			// | Shader Type |  DX9  |  DX10               | Pos |
			// ---------------------------------------------------
			// |  Pixel      | FFFF  | 'SG'  then 'H'      |  0  |
			// |  Vertex     | FFFE  | 'SG'  then 'H'      |  0  |
			// |  Geometry   | 'SG'  | Illegal Name        |  0  |
			// ---------------------------------------------------
			for (int i = 0; i < data.Length - 1; i++)
			{
				if (((data[i] == 0xFF) && (data[i + 1] == 0xFF)) ||		// DX9 Pixel Shader
					((data[i] == 0xFE) && (data[i + 1] == 0xFF)) ||		// DX9 Vertex Shader
					((data[i] == 0x53) && (data[i + 1] == 0x47)))		// DX10 GS or DX10 Pixel | DX10 Vertex
				{
					offset = i - 2;		// reaches a bit before the found SG or FFFx
					if (offset < 0)
					{
						// Should never happen, but wouldn't hurt to check
						throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.GTMERRORS_I_OUT_OF_RANGE, GT.MANAGED_RETURN.GTM_RETURN_UNEXPECTED_RESULT,
							"Found a bad shader offset.");
					}
					else
					{
						break;
					}
				}
			}

			// A match at index 2 gives offset 0, which is treated the same as no match and throws.
			if (offset == 0)
			{
				// it's either DX10 and has corrupt data or it's DX9
				throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.GTMERRORS_I_OUT_OF_RANGE, GT.MANAGED_RETURN.GTM_RETURN_UNEXPECTED_RESULT,
					"Could not find shader type or version.");
			}

			return offset;
		}

		protected string ExtractVersion(byte[] data)
		{
			int offset = GetShaderOffset(data);

			// The fourcc code version check and offset search is a bit hacky right 
			// now. First we'll search for the fourcc based off the two magic 
			// characters. once the fourcc is found we track back a number of bytes 
			// to get the SHDR code
			uint fourcc = BitConverter.ToUInt32(data, offset);

			// Check the major and minor versions
			if (!GetVersion(fourcc))
			{
				throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.GTMERRORS_I_OUT_OF_RANGE, GT.MANAGED_RETURN.GTM_RETURN_UNEXPECTED_RESULT, "Shader version is not understood.");
			}

			uint majorVersion = (fourcc >> 8) & 0xFF;			// shift 8 bits right.  Used to read the high 8 bits
			uint minorVersion = (fourcc & 0xFF);				// only read the low 8 bits

			m_version = m_version + "_" + majorVersion.ToString();
			m_version = m_version + "_" + minorVersion.ToString();
			return m_version;
		}

		/// <summary>
		/// Forwards the whole buffer and its size to the native disassembler. The int result is
		/// passed back unchanged.
		/// </summary>
		protected override int DisassembleShaderToString(byte[] data, uint size, ref string s)
		{
			return GPADXHLP.DisassembleDx1xShaderToString(data, size, ref s);
		}
	}
}
