/*
 * Loads a shader's stored records through a chain of callbacks, then builds replacement shaders
 * and writes them back to the database. A replacement is made either by compiling HLSL or by
 * assembling shader assembly through native helper libraries. Loading starts in the constructor
 * and fetches the shader resource, then its shader data block, then either the effect resource and
 * its data block or the shader's own define blocks. Each request is issued from the previous
 * callback, and every branch ends in AnnounceCompletion or throws. Constant comparison and
 * remapping read the data kept from the latest replacement. A second class is a factory that hands
 * out DX10 and shared DX1x liaisons and loaders and answers API-specific queries about call
 * subtypes, payload version and shader stages.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using Database.Elements;
using Database.Liaisons.DX1x;
using Database.Liaisons.DX10.Structures;
using DBCommon;
using Database.Liaisons;
using static Database.FrameDB;

namespace Database.Liaisons.DX10
{
    /// <summary>
    /// Holds the state of one shader load and of any replacements built from it, for stage 0
    /// (vertex), 1 (geometry) or 2 (pixel), as mapped by the switch in CreateShaderReplacement.
    /// Fields are filled in callback order, so methods that read m_shader or m_shaderData depend on
    /// the load chain having reached them.
    /// </summary>
    public class DX10ShaderLoader : DX1xShaderLoader
    {
        /// <summary>
        /// Set in GotTheShaderDataBlock from index 0 of the shader resource's dependency list.
        /// </summary>
        private DataBlock m_shaderDataBlock;
        /// <summary>
        /// Raw define blocks from whichever path the load took, either the shader data's define IDs
        /// or the effect data's.
        /// </summary>
        private List<DataBlock> m_shaderDefineDataBlocks;
        /// <summary>
        /// Only set when the shader resource's second dependency is nonzero. Its data block then
        /// supplies the source code and defines in place of the shader's own.
        /// </summary>
        private Database.Elements.Resource m_effectResource;
        private DataBlock m_effectDataBlock;

        /// <summary>
        /// Both lists are set by DetectConstantRegisterReassignments, and RemapConstants does
        /// nothing while either is null.
        /// </summary>
        private List<string> m_registerRemapFrom; // constants detected in the replacement shader
        private List<string> m_registerRemapTo; // constants from the ORIGINAL shader

        /// <summary>
        /// Decoded form of the most recent data block built by CreateShaderReplacement, replaced on
        /// each replacement. Constant detection and remapping read its binary code, source and
        /// entry point, so a replacement must exist before they are called.
        /// </summary>
        private ShaderData m_replacementShaderData;
        /// <summary>
        /// Defines string given to the latest replacement, reused when a remapped shader is
        /// reassembled so that it keeps the same defines.
        /// </summary>
        private string m_replacementShaderDataDefinesString;

        /// <summary>
        /// Returns the byte size of the compiled blob, where 0 means failure and out_errors holds
        /// the error text. out_shader points at native memory that CreateShaderReplacement copies
        /// from. Strings are marshalled as ANSI except the include path, which is wide.
        /// </summary>
        [DllImport("gpadx10hlp.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int CompileDx10Shader([MarshalAs(UnmanagedType.LPStr)]string src,
                                                   [MarshalAs(UnmanagedType.LPStr)]string defines,
                                                   [MarshalAs(UnmanagedType.LPWStr)]string includePath,
                                                   [MarshalAs(UnmanagedType.LPStr)]string entryPoint,
                                                   [MarshalAs(UnmanagedType.LPStr)]string profile,
                                                   UInt32 shaderCompileFlags, UInt32 effectCompileFlags,
                                                   ref IntPtr out_shader, ref string out_errors);

        /// <summary>
        /// Same return contract as CompileDx10Shader: a byte size, with 0 meaning failure and the
        /// errors returned in out_errors. The only call in this class passes flags of 0.
        /// </summary>
        [DllImport("gpadxhlp.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int AssembleShader([MarshalAs(UnmanagedType.LPStr)]string src,
                                                [MarshalAs(UnmanagedType.LPStr)]string defines,
                                                [MarshalAs(UnmanagedType.LPWStr)]string includePath,
                                                UInt32 flags,
                                                ref IntPtr out_shader, ref string out_errors);

        /// <summary>
        /// Stages above 2 are rejected before any database request is made.
        /// </summary>
        public DX10ShaderLoader(ID shaderID, int stage, ShaderLoaderCallback loadCompleteCallback)
            : base(shaderID, stage, loadCompleteCallback)
        {
            if (stage > 2) // DX10 supports vertex, geometry, and pixel shaders
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.ERROR_DX, GT.MANAGED_RETURN.RETURN_UNEXPECTED, "Attempting replace on shader with out of range pipeline stage.");
            }
            // The constructor returns once the first request is issued. The remaining fields are
            // filled by the callbacks that follow it.
            BeginWork();
        }

        /*****/

        private void BeginWork()
        {
            // m_currentOperation holds the value returned for the request in flight, and each step
            // of the chain overwrites it.
            List<ID> resourceIds = new List<ID>(1);
            resourceIds.Add(m_elementId);
            m_currentOperation = MrsCutie.GetResources(resourceIds, new ResourcesCallback(GotTheShaderResource));
        }

        /// <summary>
        /// Only the first resource is used, since a single ID was requested. The dependency list
        /// must have exactly two entries: index 0 is the shader data block and must be nonzero,
        /// while index 1 is an optional effect resource that is checked in the next step.
        /// </summary>
        void GotTheShaderResource(List<Database.Elements.Resource> resources)
        {
            m_shaderResource = resources[0];
            m_shader = m_shaderResource.MyLiaison.ConvertToShaderResource();
            List<ID> dependencies = m_shaderResource.MyLiaison.GetDataDependencies();
            if (dependencies.Count != 2)
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.ERROR_DX, GT.MANAGED_RETURN.RETURN_UNEXPECTED, "Shader resource liaisons should have two data dependencies.");
            }
            ID dataId = dependencies[0];
            if (dataId == (ID)0)
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.ERROR_DX, GT.MANAGED_RETURN.RETURN_UNEXPECTED, "Shader resource liaisons should have a nonzero ID for its dependent data block.");
            }
            List<ID> dataBlockIds = new List<ID>(1);
            dataBlockIds.Add(dataId);
            m_currentOperation = MrsCutie.GetDataBlocks(dataBlockIds, new DataBlocksCallback(GotTheShaderDataBlock));
        }

        /// <summary>
        /// The dependency list is read again from the shader resource and given the same two-entry
        /// check. A nonzero second entry sends loading down the effect path. Zero means the defines
        /// come from the shader data itself, and a shader with no defines completes at once.
        /// </summary>
        void GotTheShaderDataBlock(List<DataBlock> dataBlock)
        {
            m_shaderDataBlock = dataBlock[0];
            m_shaderData = m_shaderDataBlock.MyLiaison.ConvertToShaderData();
            List<ID> dependencies = m_shaderResource.MyLiaison.GetDataDependencies();
            if (dependencies.Count != 2)
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.ERROR_DX, GT.MANAGED_RETURN.RETURN_UNEXPECTED, "Shader resource liaisons should have two data dependencies.");
            }
            ID effectId = dependencies[1];
            if (effectId != (ID)0) // Dependency list can't be padded otherwise syncing breaks
            {
                List<ID> resourceIds = new List<ID>(1);
                resourceIds.Add(effectId);
                m_currentOperation = MrsCutie.GetResources(resourceIds, new ResourcesCallback(GotTheEffectResource));
            }
            else
            {
                // Starts empty with room for the expected count; GotTheShaderDefines appends to
                // it.
                m_shaderDefines = new List<ShaderDefine>((int)m_shaderData.NumDefines);

                if (m_shaderData.NumDefines > 0)
                {
                    m_currentOperation = MrsCutie.GetDataBlocks(m_shaderData.DefineIds, new DataBlocksCallback(GotTheShaderDefines));
                }
                else
                {
                    AnnounceCompletion();
                }
            }
        }

        /// <summary>
        /// Shared by both paths. It converts each block in the order returned, appends it to the
        /// list created just before the request, and then completes the load.
        /// </summary>
        void GotTheShaderDefines(List<DataBlock> dataBlocks)
        {
            m_shaderDefineDataBlocks = dataBlocks;
            ShaderDefine shaderDefine;
            foreach (DataBlock dataBlock in dataBlocks)
            {
                shaderDefine = dataBlock.MyLiaison.ConvertToShaderDefine();
                m_shaderDefines.Add(shaderDefine);
            }
            AnnounceCompletion();
        }

        /// <summary>
        /// The effect resource must have exactly one dependency, its data block, with a nonzero ID.
        /// </summary>
        void GotTheEffectResource(List<Database.Elements.Resource> resources)
        {
            m_effectResource = resources[0];
            List<ID> dependencies = m_effectResource.MyLiaison.GetDataDependencies();
            if (dependencies.Count != 1)
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.ERROR_DX, GT.MANAGED_RETURN.RETURN_UNEXPECTED, "Effect resource liaisons should have one data dependency.");
            }
            ID dataId = dependencies[0];
            if (dataId == (ID)0)
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.ERROR_DX, GT.MANAGED_RETURN.RETURN_UNEXPECTED, "Effect resource liaisons should have a nonzero ID for its dependent data block.");
            }
            List<ID> dataBlockIds = new List<ID>(1);
            dataBlockIds.Add(dataId);
            m_currentOperation = MrsCutie.GetDataBlocks(dataBlockIds, new DataBlocksCallback(GotTheEffectDataBlock));
        }

        /// <summary>
        /// The effect's source code overwrites the shader data's source, and m_shaderDefines is
        /// rebuilt from the effect's define count. After this path the loader presents the effect's
        /// source and defines alongside the shader's other data. Define requests reuse
        /// GotTheShaderDefines.
        /// </summary>
        void GotTheEffectDataBlock(List<DataBlock> dataBlock)
        {
            m_effectDataBlock = dataBlock[0];
            EffectData effectData = m_effectDataBlock.MyLiaison.ConvertToEffectData();
            m_shaderData.SourceCode = effectData.SourceCode;
            m_shaderDefines = new List<ShaderDefine>((int)effectData.NumDefines);

            if (effectData.NumDefines > 0)
            {
                m_currentOperation = MrsCutie.GetDataBlocks(effectData.DefineIds, new DataBlocksCallback(GotTheShaderDefines));
            }
            else
            {
                AnnounceCompletion();
            }
        }
        /*****/

        private UInt32 GetCompilationFlags()
        {
            // The three getters below throw when the loaded shader info or data isn't the
            // displayable type. Flags and model come from the resource, and the profile comes from
            // the data.
            DisplayableShaderResource dsr = m_shader.shaderInfo as DisplayableShaderResource;
            if (dsr == null)
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.ERROR_DX, GT.MANAGED_RETURN.RETURN_UNEXPECTED, "Somehow failed to convert to expected shader resource type for DX");

            return dsr.FXCompilationFlags;
        }

        private UInt32 GetModel()
        {
            DisplayableShaderResource dsr = m_shader.shaderInfo as DisplayableShaderResource;
            if (dsr == null)
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.ERROR_DX, GT.MANAGED_RETURN.RETURN_UNEXPECTED, "Somehow failed to convert to expected shader resource type for DX");

            return dsr.Model;
        }

        private string GetProfile()
        {
            // The data's Version string is passed to the compiler as the target profile.
            DisplayableShaderData sData = m_shaderData as DisplayableShaderData;
            if (sData == null)
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.ERROR_DX, GT.MANAGED_RETURN.RETURN_UNEXPECTED, "Somehow failed to convert to expected shader data type for DX");

            return sData.Version;
        }

        /// <summary>
        /// Compiles HLSL with the flags and profile of the loaded shader, so the replacement
        /// targets the same profile; effect flags are passed as 0. On failure it returns ID 0 with
        /// the compiler's error text. On success the message is "Success" and the return value is
        /// the new resource's ID.
        /// </summary>
        public override ID CompileAndMakeShader(List<ID> ergs, String source, String defines, String includePath, String entryPoint, out String errorMessage)
        {
            // The type check throws before any compile work is done if the shader info isn't the
            // expected type.
            DisplayableShaderResource dsr = m_shader.shaderInfo as DisplayableShaderResource;
            if (dsr == null)
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.ERROR_DX, GT.MANAGED_RETURN.RETURN_UNEXPECTED, "Somehow failed to convert to expected resource type for DX");

            UInt32 compileFlags = GetCompilationFlags();
            String profile = GetProfile();

            IntPtr pCompiledBlob = IntPtr.Zero;
            String szCompileErrors = null;

            int shaderBinarySize = CompileDx10Shader(source, defines, includePath, entryPoint, profile, compileFlags, 0, ref pCompiledBlob, ref szCompileErrors);

            if (shaderBinarySize == 0)
            {
                errorMessage = szCompileErrors;
                return (ID)0; // Failure state
            }

            errorMessage = "Success";

            // The source, entry point and defines are stored with the binary, so a later remap can
            // reassemble with them.
            ID shaderId = CreateShaderReplacement(source, pCompiledBlob, shaderBinarySize, entryPoint, defines);
            return shaderId;
        }

        /// <summary>
        /// The public assembly path has no HLSL source or entry point, so the replacement data
        /// holds only the binary and the defines.
        /// </summary>
        public override ID AssembleAndMakeShader(String source, String defines, String includePath, out String errorMessage)
        {
            return AssembleAndMakeShader(source, defines, includePath, out errorMessage, null, null);
        }

        /// <summary>
        /// Also called by RemapConstants, which passes the replacement's source and entry point so
        /// that a reassembled shader still carries them.
        /// </summary>
        private ID AssembleAndMakeShader(String asmSource, String defines, String includePath, out String errorMessage, String hlslSource, String entryPointName)
        {
            UInt32 assembleFlags = 0;

            IntPtr pCompiledBlob = IntPtr.Zero;
            String szCompileErrors = null;

            int shaderBinarySize = AssembleShader(asmSource, defines, includePath, assembleFlags, ref pCompiledBlob, ref szCompileErrors);

            if (shaderBinarySize == 0)
            {
                errorMessage = szCompileErrors;
                return (ID)0; // Failure state
            }

            errorMessage = "Success";

            ID shaderId = CreateShaderReplacement(hlslSource, pCompiledBlob, shaderBinarySize, entryPointName, defines);
            return shaderId;
        }

        private ID CreateShaderReplacement(String source, IntPtr binary, int shaderBinarySize, String entryPointName, String defines)
        {
            // Example: "A=1 B=2\tC D= E=1=2" splits on spaces and tabs into five tokens. Each
            // token is split on '=' with empty parts dropped, and only two-part results are kept.
            // That leaves A=1 and B=2: "C" and "D=" give one part each, and "E=1=2" gives three.
            List<DataBlock> defines10 = new List<DataBlock>();
            if (defines != null && defines.Length > 0)
            {
                // each define
                var defineStrArr = new List<String[]>();
                {
                    char[] splitters = { ' ', '\t' };
                    String[] defineList = defines.Split(splitters, StringSplitOptions.RemoveEmptyEntries);

                    char[] splitters2 = { '=' };
                    String[] nameDefPair;
                    foreach (var d in defineList)
                    {
                        nameDefPair = d.Split(splitters2, StringSplitOptions.RemoveEmptyEntries);
                        if (nameDefPair.GetLength(0) == 2)
                        {
                            defineStrArr.Add(nameDefPair);
                        }
                    }
                }

                // Each kept pair becomes its own define data block, which is marked dirty and
                // committed at once. Name and value are ASCII bytes, with sizes taken from the
                // string lengths. The blocks' IDs later fill DefIDs in the same order.
                DX10PayloadLoader.ShaderDefinesData10 defData;
                byte[] defDataBytes;
                DataBlock defDb;
                foreach (var str in defineStrArr)
                {
                    defData = new DX10PayloadLoader.ShaderDefinesData10();
                    defData.Define = System.Text.Encoding.ASCII.GetBytes(str[1]);
                    defData.DefSize = (UInt32)str[1].Length;
                    defData.Name = System.Text.Encoding.ASCII.GetBytes(str[0]);
                    defData.NameSize = (UInt32)str[0].Length;
                    defDataBytes = DX10PayloadLoader.EncodeShaderDefinesData10(defData);
                    defDb = MrsCutie.CreateNewDataBlock((ushort)DBCommon.FILE_SECTION_TYPE.FST_DATA_SHADER_PRE_PROCESSOR_DEFINE, (UInt32)defDataBytes.Length, true);
                    defDb.MyLiaison.FromBuffer(defDataBytes, (ushort)DBCommon.FILE_SECTION_TYPE.FST_DATA_SHADER_PRE_PROCESSOR_DEFINE);
                    defDb.MyLiaison.Dirty = true;
                    MrsCutie.CommitCreatedElement(defDb);
                    defines10.Add(defDb);
                }
            }

            DX10PayloadLoader.ID3D10ShaderData pData = new DX10PayloadLoader.ID3D10ShaderData();

            // Source is null on the public assembly path, so the source fields stay unset there;
            // the entry point is handled the same way below.
            if (source != null)
            {
                pData.SourceCode = System.Text.Encoding.UTF8.GetBytes(source);
                pData.SourceCodeSize = (UInt32)pData.SourceCode.Length;
            }
            if (entryPointName != null)
            {
                pData.ShaderFunctionName = System.Text.Encoding.ASCII.GetBytes(entryPointName);
                pData.ShaderFunctionNameSize = (UInt32)entryPointName.Length;
            }

            if (defines10.Count > 0)
            {
                pData.NumDefs = (uint)defines10.Count;
                pData.DefIDs = new uint[defines10.Count];
                for (int i = 0; i < defines10.Count; ++i)
                {
                    pData.DefIDs[i] = (uint)defines10[i].Id;
                }
            }

            // Copies the compiled bytes out of native memory into a managed array. The length is
            // the size returned by the compile or assemble call.
            byte[] bytecode = new byte[shaderBinarySize];
            Marshal.Copy(binary, bytecode, 0, shaderBinarySize);
            pData.BinaryCode = bytecode;
            pData.BinaryCodeSize = (UInt32)pData.BinaryCode.Length;

            byte[] d3d10ShaderBytes = DX10PayloadLoader.EncodeID3D10ShaderData(pData);
            // The data block is created here but committed only after its resource is built, so
            // that both are committed together at the end.
            var shaderDb = MrsCutie.CreateNewDataBlock((ushort)DBCommon.FILE_SECTION_TYPE.FST_DATA_SHADER_3D10, (UInt32)d3d10ShaderBytes.LongLength, true);
            shaderDb.MyLiaison.FromBuffer(d3d10ShaderBytes, (ushort)DBCommon.FILE_SECTION_TYPE.FST_DATA_SHADER_3D10);


            // Kept for constant detection and remapping, and overwritten by every replacement.
            m_replacementShaderData = shaderDb.MyLiaison.ConvertToShaderData();
            m_replacementShaderDataDefinesString = defines;

            Database.Elements.Resource pMe = null;
            // The stage picks the resource kind. Each case encodes a resource whose DataID points
            // at the new data block and copies flags and model from the loaded shader.
            switch (m_stage) // Shader resource #
            {
                case 0:
                    DX10PayloadLoader.ID3D10VertexShaderRsc pMyRsc = new DX10PayloadLoader.ID3D10VertexShaderRsc();
                    pMyRsc.DataID = (uint)shaderDb.Id;
                    pMyRsc.FXCompilationFlags = GetCompilationFlags();
                    pMyRsc.FXModel = GetModel();

                    byte[] d3d10VsBytes = DX10PayloadLoader.EncodeID3D10VertexShaderRsc(pMyRsc);
                    pMe = MrsCutie.CreateNewResource((ushort)DBCommon.FILE_SECTION_TYPE.FST_RESRC_SHADER_VERTEX_3D10, (UInt32)d3d10VsBytes.LongLength, true);
                    pMe.MyLiaison.FromBuffer(d3d10VsBytes, (ushort)DBCommon.FILE_SECTION_TYPE.FST_RESRC_SHADER_VERTEX_3D10);
                    break;

                case 1:

                    DX10PayloadLoader.ID3D10GeometryShaderRsc pMyRsc2 = new DX10PayloadLoader.ID3D10GeometryShaderRsc();
                    pMyRsc2.DataID = (uint)shaderDb.Id;
                    pMyRsc2.FXCompilationFlags = GetCompilationFlags();
                    pMyRsc2.FXModel = GetModel();

                    byte[] d3d10GsBytes = DX10PayloadLoader.EncodeID3D10GeometryShaderRsc(pMyRsc2);
                    pMe = MrsCutie.CreateNewResource((ushort)DBCommon.FILE_SECTION_TYPE.FST_RESRC_SHADER_GEOMETRY_3D10, (UInt32)d3d10GsBytes.LongLength, true);
                    pMe.MyLiaison.FromBuffer(d3d10GsBytes, (ushort)DBCommon.FILE_SECTION_TYPE.FST_RESRC_SHADER_GEOMETRY_3D10);
                    break;

                case 2:

                    DX10PayloadLoader.ID3D10PixelShaderRsc pMyRsc3 = new DX10PayloadLoader.ID3D10PixelShaderRsc();
                    pMyRsc3.DataID = (uint)shaderDb.Id;
                    pMyRsc3.FXCompilationFlags = GetCompilationFlags();
                    pMyRsc3.FXModel = GetModel();

                    byte[] d3d10PsBytes = DX10PayloadLoader.EncodeID3D10PixelShaderRsc(pMyRsc3);
                    pMe = MrsCutie.CreateNewResource((ushort)DBCommon.FILE_SECTION_TYPE.FST_RESRC_SHADER_PIXEL_3D10, (UInt32)d3d10PsBytes.LongLength, true);
                    pMe.MyLiaison.FromBuffer(d3d10PsBytes, (ushort)DBCommon.FILE_SECTION_TYPE.FST_RESRC_SHADER_PIXEL_3D10);
                    break;

                default:
                    throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.ERROR_DX, GT.MANAGED_RETURN.RETURN_UNEXPECTED, "m_stage is of an unknown type.");
            }

            // Make sure to set the both the data block and the resource dirty so we know to actually save 
            // them, since we might not modify the resource at all.
            shaderDb.MyLiaison.Dirty = true;
            pMe.MyLiaison.Dirty = true;

            MrsCutie.CommitCreatedElement(shaderDb);
            MrsCutie.CommitCreatedElement(pMe);

            // The caller receives the resource ID, not the data block ID.
            return pMe.Id;
        }


        /// <summary>
        /// Parses constants from the replacement binary. It parses the original binary only when
        /// the caller passes null, and hands that list back through the ref so later calls can
        /// reuse it. Returns true on a count mismatch or the first position whose strings differ,
        /// and false only when both lists match exactly. For example, [a, b] against [a, c] returns
        /// true at index 1. It must run before RemapConstants, since it sets both lists.
        /// </summary>
        public override bool DetectConstantRegisterReassignments(ref List<string> startingAssignments)
        {
            m_registerRemapFrom = ParseConstants(m_replacementShaderData.BinaryCode);

            if (startingAssignments == null)
            {
                startingAssignments = ParseConstants(m_shaderData.BinaryCode);
            }
            m_registerRemapTo = startingAssignments;

            if (m_registerRemapFrom.Count != m_registerRemapTo.Count)
            {
                return true; // definitely a difference
            }

            for (int i = 0; i < m_registerRemapFrom.Count; ++i)
            {
                if (!(m_registerRemapFrom[i].Equals(m_registerRemapTo[i])))
                {
                    return true; // definitely a difference
                }
            }

            return false; // no difference
        }

        /// <summary>
        /// Returns ID 0 when either list is unset or no constant qualifies. Otherwise it pairs
        /// constants by name, rewrites registers in the tokenized replacement assembly, and
        /// reassembles the result with the stored defines. The assembler's error text is not passed
        /// back, so a failed assembly shows only as ID 0.
        /// </summary>
        public override ID RemapConstants()
        {
            // m_registerRemapFrom holds our best guess that the constant variable at index i 
            //                   is assigned to register m_register[i] in "From" buffer.
            //
            // m_registerRemapTo holds our best guess that the constant variable at index i 
            //                   is assigned to register m_register[i] in "To" buffer.

            ID shaderId = (ID)0;
            if (m_registerRemapFrom != null && m_registerRemapTo != null)
            {
                // Creat dictionaries that map from identifier string to an index into the m_register arrays above.
                Dictionary<String, ConstantInfo> remapFrom = BuildRemappingDictionary(m_registerRemapFrom);
                // Both dictionaries are keyed by constant name, so only names present on both
                // sides can pair up.
                Dictionary<String, ConstantInfo> remapTo = BuildRemappingDictionary(m_registerRemapTo);

                // Get the matching keys, update each map
                var constantsFrom = new List<ConstantInfo>();
                var constantsTo = new List<ConstantInfo>();
                foreach (var remapFromKvp in remapFrom)
                {
                    String name = remapFromKvp.Key;
                    ConstantInfo fromConstInfo = remapFromKvp.Value;

                    ConstantInfo toConstInfo;
                    bool hasKey = remapTo.TryGetValue(name, out toConstInfo);
                    // A pair is kept only when the name exists in both maps and the first element
                    // of each Register is equal. constantsFrom and constantsTo stay index-aligned
                    // for RemapRegisters.
                    if (hasKey && fromConstInfo.Register[0] == toConstInfo.Register[0])
                    {
                        constantsFrom.Add(fromConstInfo);
                        constantsTo.Add(toConstInfo);
                    }
                }

                // Tokenize the replacement assembly
                if (constantsFrom.Count > 0)
                {
                    // Tokenizes the replacement's binary code, remaps its registers, and rebuilds
                    // the assembly text before reassembling it.
                    var asmTokens = TokenizeAssembly(m_replacementShaderData.BinaryCode);
                    asmTokens = RemapRegisters(asmTokens, constantsFrom, constantsTo);
                    var asmStr = TokensToAssembly(asmTokens);

                    String errorMessage = null;
                    shaderId = AssembleAndMakeShader(asmStr, m_replacementShaderDataDefinesString, null, out errorMessage, m_replacementShaderData.SourceCode, m_replacementShaderData.EntryPoint);
                }
            }

            return shaderId;
        }
    }

    /// <summary>
    /// Factory that maps element IDs to liaison objects. It hands out DX10 loaders for textures,
    /// shaders and pipeline geometry, and shared DX1x loaders for intermediate render targets,
    /// constant buffers, geometry and roustabouts.
    /// </summary>
    internal class Officer : DX_Common.OfficerDX, Database.Liaisons.Officer
    {
        public Officer() : base(true) 
        {
        }

        public void CleanUp()
        {
            // Calls the static CleanUp on the State liaison type.
            State.CleanUp();
        }

        public Database.Liaisons.LogEntry SudoMakeMeALogEntry(ID elementId)
        {
            return new LogEntry(elementId);
        }

        public Database.Liaisons.State SudoMakeMeAState(ID elementId)
        {
            return new State(elementId);
        }

        public Database.Liaisons.Resource SudoMakeMeAResource(ID elementId)
        {
            return new Resource(elementId);
        }

        public Database.Liaisons.Data SudoMakeMeAData(ID elementId)
        {
            return new Data(elementId);
        }

        public Database.Liaisons.Data SudoMakeMeATransientData(ID elementId)
        {
            // Transient data gets the same liaison type as ordinary data.
            return SudoMakeMeAData(elementId);
        }

        public TextureLoader SudoLoadMeATexture(ID ergId, ID elementId, TextureLoaderCallback loadCompleteCallback)
        {
            return new DX10TextureLoader(ergId, elementId, loadCompleteCallback);
        }

        public ShaderLoader SudoLoadMeAShader(ID elementId, int stage, ShaderLoaderCallback loadCompleteCallback)
        {
            return new DX10ShaderLoader(elementId, stage, loadCompleteCallback);
        }

        public FinalRenderTargetLoader SudoLoadMeTheFinalRenderTarget(FinalRenderTargetLoaderCallback loadCompleteCallback)
        {
            return new DX_Common.FinalRenderTargetLoader(loadCompleteCallback);
        }

        public IntermediateRenderTargetLoader SudoLoadMeIntermediateRenderTargets(List<ID> RTIds, List<Database.Elements.Resource> RTResources, VERSION version, IntermediateRenderTargetLoaderCallback loadCompleteCallback)
        {
            return new DX1xIntermediateRenderTargetLoader( RTIds, RTResources, version, loadCompleteCallback );
        }
        
        public ConstantBufferLoader SudoLoadMeAConstantBuffer(ID ergId, ID constantBufferId, ConstantBufferType type, ConstantBufferLoaderCallback loadCompleteCallback)
        {
            return new DX1xConstantBufferLoader(ergId, constantBufferId, type, loadCompleteCallback);
        }

        public GeometryLoader SudoLoadMeGeometry(GeometryLoadingInfo info, GeometryLoaderCallback loadCompleteCallback)
        {
            return new DX1xGeometryLoader(info, loadCompleteCallback);
        }

        public PipelineGeometryLoader SudoLoadMePipelineGeometry(GeometryLoadingInfo info, PipelineGeometryLoaderCallback loadCompleteCallback)
        {
            return new DX10PipelineGeometryLoader(info, loadCompleteCallback);
        }

        public NotADrawLoader SudoLoadMeNotADraw(ID ergId, List<Database.Elements.LogEntry> logEntries, object userData, NotADrawLoaderCallback loadCompleteCallback)
        {
            // No loader is created for non-draw entries, so callers receive null.
            return null;
        }

        public Roustabout SudoRoustMe(List<ID> ergIds)
        {
            return new DX1xRoustabout(ergIds);
        }

        public ushort GetCaptureFileSystemInfoSubtype()
        {
            // The subtype reported for the capture's system info record.
            return (ushort)DX10PayloadLoader.API_TYPE.API_UNIFIED_DX_8_TO_10_SYSTEM_INFO;
        }

        /// <summary>
        /// Subtypes strictly between API_INVALID and API_API_OBJECT_ALLOC count as normal calls,
        /// which relies on the enum's numeric order. Three marker and region subtypes map to their
        /// own call types, and everything else is unknown.
        /// </summary>
        public CALL_TYPE ConvertSubtypeToCallType(UInt16 subtype)
        {
            DX10PayloadLoader.API_TYPE apiType = (DX10PayloadLoader.API_TYPE)subtype;
            if (apiType > DX10PayloadLoader.API_TYPE.API_INVALID && apiType < DX10PayloadLoader.API_TYPE.API_API_OBJECT_ALLOC)
            {
                return CALL_TYPE.CT_NORMAL;
            }
            else if (apiType == DX10PayloadLoader.API_TYPE.API_IGPA_GT_SETMARKER)
            {
                return CALL_TYPE.CT_MARKER;
            }
            else if (apiType == DX10PayloadLoader.API_TYPE.API_IGPA_GT_BEGINREGION)
            {
                return CALL_TYPE.CT_REGION_BEGIN;
            }
            else if (apiType == DX10PayloadLoader.API_TYPE.API_IGPA_GT_ENDREGION)
            {
                return CALL_TYPE.CT_REGION_END;
            }
            return CALL_TYPE.CT_UNKNOWN;
        }

        public bool IsCallSubtypeARegionBoundary(UInt16 subtype)
        {
            // True only for the two OMSetRenderTargets subtypes and Present; every other subtype
            // returns false.
            bool isPresent = false;
            DX10PayloadLoader.API_TYPE apiType = (DX10PayloadLoader.API_TYPE)subtype;
            switch (apiType)
            {
                case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE1_OMSETRENDERTARGETS:
                case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE_OMSETRENDERTARGETS:
                case DX10PayloadLoader.API_TYPE.API_ID3D10DEVICE_PRESENT: //typical
                    {
                        isPresent = true;
                    }
                    break;
            }
            return isPresent;
        }

        public bool IsValidPayloadVersion(UInt32 version)
        {
            //Version 10 is the only valid version number for these payload files.  It is the version of the API wrapper used to make the payload.
            return (version == 10);
        }


        public string[] GetShaderPipelineStages()
        {
            // Built once and then reused. The order vertex, geometry, pixel matches stage numbers
            // 0 to 2 as used by DX10ShaderLoader and GetShaderStage.
            if (m_shaderPipelineStages == null)
            {
                m_shaderPipelineStages = new string[3] {
                    LocalizationStrings.ShaderPipelineStageName_Vertex,
                    LocalizationStrings.ShaderPipelineStageName_Geometry,
                    LocalizationStrings.ShaderPipelineStageName_Pixel};
            }
            return m_shaderPipelineStages;
        }

        public string[] GetShaderPipelineStageFileExtensionFilters()
        {
            // Same order as GetShaderPipelineStages, so the two arrays line up by index.
            if (m_shaderPipelineStageFileExtensionFilters == null)
            {
                m_shaderPipelineStageFileExtensionFilters = new string[3] {
                    LocalizationStrings.ShaderPipelineStageFileFilterExtension_Vertex,
                    LocalizationStrings.ShaderPipelineStageFileFilterExtension_Geometry,
                    LocalizationStrings.ShaderPipelineStageFileFilterExtension_Pixel };
            }
            return m_shaderPipelineStageFileExtensionFilters;
        }

        public List<ShaderStage> GetShaderStageList()
        {
            // Built once; its order matches the stage arrays above.
            if (m_shaderStageList == null)
            {
                m_shaderStageList = new List<ShaderStage>(3);
                m_shaderStageList.Add(ShaderStage.VS);
                m_shaderStageList.Add(ShaderStage.GS);
                m_shaderStageList.Add(ShaderStage.PS);
            }
            return m_shaderStageList;
        }


        public string GetShaderStageString(ShaderStage shaderStage)
        {
            string retStr;
            switch (shaderStage)
            {
                case ShaderStage.VS:
                    retStr = LocalizationStrings.ShaderPipelineStageName_Vertex;
                    break;
                case ShaderStage.GS:
                    retStr = LocalizationStrings.ShaderPipelineStageName_Geometry;
                    break;
                case ShaderStage.PS:
                    retStr = LocalizationStrings.ShaderPipelineStageName_Pixel;
                    break;
                default:
                    // Unsupported stages get a fixed English message instead of an exception.
                    retStr = "Error:  Unsupported shader stage";
                    break;
            }
            return retStr;
        }

        /// <summary>
        /// Maps a stage to the index the shader loader expects: 0 for vertex, 1 for geometry, 2 for
        /// pixel, and -1 for any other stage.
        /// </summary>
        public int GetShaderStage(ShaderStage shaderStage)
        {
            int retStage;
            switch (shaderStage)
            {
                case ShaderStage.VS:
                    retStage = 0;
                    break;
                case ShaderStage.GS:
                    retStage = 1;
                    break;
                case ShaderStage.PS:
                    retStage = 2;
                    break;
                default:
                    retStage = -1;
                    break;
            }
            return retStage;
        }

        public string GetShaderConstantsName()
        {
            // Constants in this API are presented under the constant-buffer name.
            return LocalizationStrings.ShaderConstantsName_ConstantBuffer;
        }
    }
}
