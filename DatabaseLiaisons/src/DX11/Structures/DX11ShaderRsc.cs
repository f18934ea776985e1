/*
 * Turns DX11 shader records into displayable objects. The resource constructors pass each stage's
 * compilation flags, model and effect ID to a shared base. The data class derives a profile name,
 * disassembly, source, entry point and defines from a shader record. The profile comes from a
 * 32-bit token read at one of three fixed bytecode offsets: its high bits pick the stage prefix
 * and its low two bytes give the major and minor numbers, with a text search of the disassembly as
 * the fallback.
 */
using System;
using GT;

namespace Database.Liaisons.DX11.Structures
{
    /// <summary>
    /// The expandable converter lets a property grid unfold this object into its individual
    /// properties.
    /// </summary>
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class DisplayableShaderResource : Database.Liaisons.DX_Common.DisplayableShaderResource
    {
        /// <summary>
        /// Each constructor keeps only the flags, model and effect ID of its stage's resource;
        /// which stage it came from is not recorded.
        /// </summary>
        public DisplayableShaderResource(DX11PayloadLoader.ID3D11VertexShaderRsc vertexShaderDX11)
            : base(vertexShaderDX11.FXCompilationFlags, vertexShaderDX11.FXModel, vertexShaderDX11.EffectID)
        { }

        public DisplayableShaderResource(DX11PayloadLoader.ID3D11HullShaderRsc hullShaderDX11)
            : base(hullShaderDX11.FXCompilationFlags, hullShaderDX11.FXModel, hullShaderDX11.EffectID)
        { }

        public DisplayableShaderResource(DX11PayloadLoader.ID3D11DomainShaderRsc domainShaderDX11)
            : base(domainShaderDX11.FXCompilationFlags, domainShaderDX11.FXModel, domainShaderDX11.EffectID)
        { }

        public DisplayableShaderResource(DX11PayloadLoader.ID3D11GeometryShaderRsc geoShaderDX11)
            : base(geoShaderDX11.FXCompilationFlags, geoShaderDX11.FXModel, geoShaderDX11.EffectID)
        { }

        public DisplayableShaderResource(DX11PayloadLoader.ID3D11PixelShaderRsc pixelShaderDX11)
            : base(pixelShaderDX11.FXCompilationFlags, pixelShaderDX11.FXModel, pixelShaderDX11.EffectID)
        { }

        public DisplayableShaderResource(DX11PayloadLoader.ID3D11ComputeShaderRsc computeShaderDX11)
            : base(computeShaderDX11.FXCompilationFlags, computeShaderDX11.FXModel, computeShaderDX11.EffectID)
        { }
    }

    public class DisplayableShaderData : Database.Liaisons.DX_Common.DisplayableShaderData
    {
        public DisplayableShaderData(DX11PayloadLoader.ID3D11ShaderData shader)
        {
            // The version is read first so that the unknown_0_0 test below sees it, while
            // m_ByteCode keeps the raw bytes unchanged.
            m_version = ExtractVersion (shader.BinaryCode);
            m_BinaryCodeSize = shader.BinaryCodeSize;
            m_SourceCodeSize = shader.SourceCodeSize;
            m_ByteCode = shader.BinaryCode;


            m_BinaryCode = ExtractBinaryCode(shader.BinaryCode, shader.BinaryCodeSize);
            m_SourceCode = ExtractSourceCode(shader.SourceCode, shader.SourceCodeSize);

            // last resort if we didn't get the type from the version token
            if (this.m_version.Equals("unknown_0_0"))
            {
                // If no offset held a known token, the disassembly is searched for these six 5.0
                // profile names in this order and the first one found wins; if none is found, the
                // version stays unknown_0_0.
                if (-1 != this.m_BinaryCode.IndexOf("ps_5_0"))
                {
                    this.m_version = "ps_5_0";
                }
                else if (-1 != this.m_BinaryCode.IndexOf("vs_5_0"))
                {
                    this.m_version = "vs_5_0";
                }
                else if (-1 != this.m_BinaryCode.IndexOf("gs_5_0"))
                {
                    this.m_version = "gs_5_0";
                }
                else if (-1 != this.m_BinaryCode.IndexOf("ds_5_0"))
                {
                    this.m_version = "ds_5_0";
                }
                else if (-1 != this.m_BinaryCode.IndexOf("hs_5_0"))
                {
                    this.m_version = "hs_5_0";
                }
                else if (-1 != this.m_BinaryCode.IndexOf("cs_5_0"))
                {
                    this.m_version = "cs_5_0";
                }
            }
        
            m_EntryPoint = ExtractEntryPoint(shader.ShaderFunctionName, shader.ShaderFunctionNameSize);
            m_NumDefines = shader.NumDefs;
            m_DefineIds = ExtractDefines(shader.DefIDs, (int)m_NumDefines);
        }

        private bool GetVersion(UInt32 token)
        {
            bool result = true;
            // Sets a bare stage prefix only when a mask matches. A token can pass several masks
            // (any token passing the ps mask also passes the vs one, and any passing gs also
            // passes cs), so the order of the checks decides the prefix.
            if ((token & 0xffff0000u) == 0xffff0000u)
                m_version = "ps";
            else if ((token & 0xfffe0000u) == 0xfffe0000u)
                m_version = "vs";
            else if ((token & 0x47530000u) == 0x47530000u)
                m_version = "gs";
            else if ((token & 0x48530000u) == 0x48530000u)
                m_version = "hs";
            else if ((token & 0x44530000u) == 0x44530000u)
                m_version = "ds";
            else if ((token & 0x43530000u) == 0x43530000u)
                m_version = "cs";
            else
            {
                result = false;
            }

            return result;

        }

        protected string ExtractVersion( byte[] data)
        {
            // Offsets 76, 80 and 68 are tried in turn, reading in machine byte order; a buffer too
            // short for an attempted read makes BitConverter throw.
            UInt32 version = BitConverter.ToUInt32(data, 76);
            if (!GetVersion(version))
            {
                // It's not where we were expecting it.  Try offset 80
                version = BitConverter.ToUInt32(data, 80);
                
                if(!GetVersion(version))
                {
                    // It's still not the offset we were expecting.  Try offset 68 (most common Feb SDK version)
                    version = BitConverter.ToUInt32(data, 68);

                    if (!GetVersion(version))
                    { 
                        // It is still probably an offset that we're not familiar with.  Give up and punt.
                        m_version = "unknown";
                        // Zeroing the token gives major 0 and minor 0 below, so the result is
                        // unknown_0_0, the exact value the constructor tests for.
                        version = 0;
                    }

                }
            }

            // For example, a token that passes only the vs mask and has low bytes 0x0401 gives
            // major 4, minor 1 and the name vs_4_1.
            UInt32 majorVer = (version >> 8) & 0xff;
            UInt32 minorVer= (version) & 0xff;

            // 9.1 is a special snowflake.
            if( 0x02 == majorVer && 0x00 == minorVer )
            {
                // Only ps and vs have a 2.0 form, which becomes the level_9_1 profile; any other
                // prefix with 2.0 throws a bad-parameter error.
                if( m_version.Equals("ps" ) )
                {
                    m_version = "ps_4_0_level_9_1";
                }
                else if( m_version.Equals("vs") )
                {
                    m_version = "vs_4_0_level_9_1";
                }
                else
                {
                    throw new ManagedException(
                        MANAGED_ERROR_CLASS.MEC_DATABASE_ERROR,
                        MANAGED_RETURN.MR_BAD_PARAMETER,
                        "Shader version is not understood." );
                }

            }
            else
            {
                // the token has a different binary layout, but does go major,minor.  No err_check
                m_version += "_" + majorVer;
                m_version += "_" + minorVer;
            }

            return m_version;
        }

        protected override int DisassembleShaderToString(byte[] data, UInt32 size, ref string s)
        {
                // Sends disassembly through the native helper and returns its integer result
                // unchanged.
                return GPADXHLP.DisassembleDx1xShaderToString(data, size, ref s);
        }
    }
}
