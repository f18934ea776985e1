/*
 * Loads an existing DX9 vertex or pixel shader from the frame database and builds replacement
 * shaders from HLSL or assembly source. Loading is an asynchronous chain started by the
 * constructor. It fetches the shader resource and its shader data block, then either the effect
 * resource and effect data block, whose source and defines supersede the shader's own, or just the
 * shader's define blocks, and ends in AnnounceCompletion. Compiling or assembling goes through a
 * native helper library, and CreateShaderReplacement encodes the resulting bytecode, source, entry
 * point and parsed defines into new committed data blocks and a resource.
 * DetectConstantRegisterReassignments compares that replacement's constant registers with the
 * original's, and RemapConstants uses its lists to rewrite and reassemble the replacement, so
 * calls must run compile or assemble, then detect, then remap.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using DBCommon;
using GT;
using Database.Liaisons;
using Database.Elements;
using static Database.FrameDB;
using Database.Liaisons.DX9;
using Database.Liaisons.DX9.Structures;


namespace Database.Liaisons.DX9
{
    public class DX9ShaderLoader : ShaderLoader
    {
        /// <summary>
        /// Stage values handled here: the constructor rejects anything above PixelStage, and
        /// CreateShaderReplacement chooses the vertex or pixel encoders, type codes and model field
        /// from them.
        /// </summary>
        private const int VertexStage = 0;
        private const int PixelStage = 1;

        private DataBlock m_shaderDataBlock;
        /// <summary>
        /// Define blocks as fetched for either the effect's or the shader's own define IDs,
        /// whichever path the load took.
        /// </summary>
        private List<DataBlock> m_shaderDefineDataBlocks;

        /// <summary>
        /// Filled only when the shader's second data dependency is a nonzero effect ID.
        /// </summary>
        private Elements.Resource m_effectResource;
        private DataBlock m_effectDataBlock;

        /// <summary>
        /// Both are filled by DetectConstantRegisterReassignments and are null before it runs, in
        /// which case RemapConstants returns a zero ID. From holds the replacement's constants, and
        /// To holds the caller's list or the original shader's constants.
        /// </summary>
        private List<string> m_registerRemapFrom;
        private List<string> m_registerRemapTo;

        /// <summary>
        /// Data of the most recent replacement written by CreateShaderReplacement, plus the defines
        /// string it was built with, so RemapConstants can rebuild with the same defines.
        /// </summary>
        private ShaderData m_replacementShaderData;
        private string m_replacementShaderDataDefinesString;

        /// <summary>
        /// Returns the bytecode size, or 0 on failure with error text in out_errors. On success
        /// out_shader points to that many bytes, which CreateShaderReplacement copies. The include
        /// path is marshalled as a wide string and every other string as ANSI.
        /// </summary>
        [DllImport("gpadxhlp.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int CompileShader([MarshalAs(UnmanagedType.LPStr)] string src,
                                                [MarshalAs(UnmanagedType.LPStr)] string defines,
                                                [MarshalAs(UnmanagedType.LPWStr)] string includePath,
                                                [MarshalAs(UnmanagedType.LPStr)] string entryPoint,
                                                [MarshalAs(UnmanagedType.LPStr)] string profile,
                                                uint flags,
                                                ref IntPtr out_shader,
                                                ref string out_errors);

        /// <summary>
        /// Assembler counterpart with the same size-or-zero return convention, taking no entry
        /// point or profile.
        /// </summary>
        [DllImport("gpadxhlp.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int AssembleShader([MarshalAs(UnmanagedType.LPStr)] string src,
                                                [MarshalAs(UnmanagedType.LPStr)] string defines,
                                                [MarshalAs(UnmanagedType.LPWStr)] string includePath,
                                                uint flags,
                                                ref IntPtr out_shader,
                                                ref string out_errors);

        public DX9ShaderLoader(DBCommon.ID shaderID, int stage, ShaderLoaderCallback loadCompleteCallback) :
            base(shaderID, stage, loadCompleteCallback)
        {
            // Only stages above PixelStage are rejected; on success the fetch chain starts
            // immediately from the constructor.
            if (stage > PixelStage)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.INVALID_ELEMENT,
                                           MANAGED_RETURN.FAIL,
                                           "Attempting replace on shader with out of range pipeline stage.");
            }

            BeginWork();
        }

        private void BeginWork()
        {

            // Get the shader.
            List<DBCommon.ID> shaderIds = new List<DBCommon.ID>(1);
            // Only the shader itself is requested first, and each step stores its pending request
            // in m_currentOperation.
            shaderIds.Add(m_elementId);
            m_currentOperation = MrsCutie.GetResources(shaderIds, GotTheShaderResource);
        }

        private void GotTheShaderResource(List<Elements.Resource> resources)
        {
            // Only the first resource is used, since exactly one ID was requested.
            m_shaderResource = resources[0];
            m_shader = m_shaderResource.MyLiaison.ConvertToShaderResource();

            // Next, get its associated data block.
            List<DBCommon.ID> shaderResourceDataIds = m_shaderResource.MyLiaison.GetDataDependencies();
            // Dependencies are positional: [0] is the shader data block and [1] is an effect
            // resource ID, or zero when there is no effect. Any count other than two throws.
            if (shaderResourceDataIds.Count != 2)
			{
                throw new ManagedException(MANAGED_ERROR_CLASS.INVALID_ELEMENT,
                                           MANAGED_RETURN.FAIL,
                                           "Shader resource liaisons should have two data dependencies.");
			}      
            DBCommon.ID shaderDataId = shaderResourceDataIds[0];
            if (shaderDataId == (DBCommon.ID)0u)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.INVALID_ELEMENT,
                                           MANAGED_RETURN.FAIL,
                                           "Shader resource liaisons should have a nonzero ID for its dependent data block.");
            }      
            List<DBCommon.ID> dataBlockIds = new List<DBCommon.ID>(1);
            dataBlockIds.Add(shaderDataId);
            m_currentOperation = MrsCutie.GetDataBlocks(dataBlockIds, GotTheShaderDataBlock);
        }

        private void GotTheShaderDataBlock(List<DataBlock> dataBlock)
        {
            m_shaderDataBlock = dataBlock[0];
            m_shaderData = m_shaderDataBlock.MyLiaison.ConvertToShaderData();

            // Handle either needing to get the effect chunk or defines.
            List<DBCommon.ID> shaderResourceDataIds = m_shaderResource.MyLiaison.GetDataDependencies();
            // The same check is repeated because this handler runs as a separate callback and
            // reads the dependencies afresh.
            if (shaderResourceDataIds.Count != 2)
			{
                throw new ManagedException(MANAGED_ERROR_CLASS.INVALID_ELEMENT,
                                           MANAGED_RETURN.FAIL,
                                           "Shader resource liaisons should have two data dependencies.");
			}      
            DBCommon.ID effectId = shaderResourceDataIds[1];
            // A nonzero ID means the shader came from an effect, so the effect's source and
            // defines will replace those found in the shader data.
            if (effectId != (DBCommon.ID)0u)
            {
                // We're working on an effect, so get its chunk.
                List<DBCommon.ID> effectIds = new List<DBCommon.ID>(1);
                effectIds.Add(effectId);
                m_currentOperation = MrsCutie.GetResources(effectIds, GotTheEffectResource);
            }
            else
            {
                // That's it for the internal DB work unless this shader has defines.
                m_shaderDefines = new List<ShaderDefine>((int) m_shaderData.NumDefines);
                if (m_shaderData.NumDefines > 0)
                {
                    m_currentOperation = MrsCutie.GetDataBlocks(m_shaderData.DefineIds, GotTheShaderDefines);
                }
                else
                {
                    AnnounceCompletion();
                }
            }
        }

        private void GotTheShaderDefines(List<DataBlock> dataBlocks)
        {
            m_shaderDefineDataBlocks = dataBlocks;

            ShaderDefine defData;
            // Defines are appended in the order the blocks were returned.
            foreach (DataBlock block in dataBlocks)
            {
                defData = block.MyLiaison.ConvertToShaderDefine();

                m_shaderDefines.Add(defData);
            }

            AnnounceCompletion();
        }

        private void GotTheEffectResource(List<Elements.Resource> resources)
        {
            m_effectResource = resources[0];

            // Get the data block from the effect resource.
            List<DBCommon.ID> effectResourceDataIds = m_effectResource.MyLiaison.GetDataDependencies();
            // An effect resource must have exactly one nonzero dependency, its data block;
            // otherwise the load throws.
            if (effectResourceDataIds.Count != 1)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.INVALID_ELEMENT,
                                           MANAGED_RETURN.FAIL,
                                           "Effect resource liaisons should have one data dependency.");
            }
            DBCommon.ID effectDataId = effectResourceDataIds[0];
            if (effectDataId == (DBCommon.ID)0u)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.INVALID_ELEMENT,
                                           MANAGED_RETURN.FAIL,
                                           "Effect resource liaisons should have a nonzero ID for its dependent data block.");
            }
            List<DBCommon.ID> dataBlockIds = new List<DBCommon.ID>(1);
            dataBlockIds.Add(effectDataId);
            m_currentOperation = MrsCutie.GetDataBlocks(dataBlockIds, GotTheEffectDataBlock);
        }

        private void GotTheEffectDataBlock(List<DataBlock> dataBlock)
        {
            m_effectDataBlock = dataBlock[0];
            EffectData effectData = m_effectDataBlock.MyLiaison.ConvertToEffectData();

            // Run through the shader data again and replace the source.
            m_shaderData.SourceCode = effectData.SourceCode;
            m_shaderDefines = new List<ShaderDefine>((int)effectData.NumDefines);
            if (effectData.NumDefines > 0)
            {
                m_currentOperation = MrsCutie.GetDataBlocks(effectData.DefineIds, GotTheShaderDefines);
            }
            else
            {
                AnnounceCompletion();
            }
        }

        /// <summary>
        /// Flags and model come from the original shader's resource info and throw if it is not a
        /// DisplayableShaderResource. They are used for compiling and are stamped onto every
        /// replacement resource.
        /// </summary>
        private uint GetCompilationFlags()
        {
            DisplayableShaderResource dxResource = m_shader.shaderInfo as DisplayableShaderResource;
            if (dxResource == null)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.INVALID_ELEMENT,
                                           MANAGED_RETURN.FAIL,
                                           "Somehow failed to convert to expected shader resource type for DX");
            }

            return dxResource.FXCompilationFlags;
        }

        private uint GetModel()
        {
            DisplayableShaderResource dxResource = m_shader.shaderInfo as DisplayableShaderResource;
            if (dxResource == null)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.INVALID_ELEMENT,
                                           MANAGED_RETURN.FAIL,
                                           "Somehow failed to convert to expected shader resource type for DX");
            }

            return dxResource.Model;
        }

        private string GetProfile()
        {
            DisplayableShaderData dxData = m_shaderData as DisplayableShaderData;
            if (dxData == null)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.INVALID_ELEMENT,
                                           MANAGED_RETURN.FAIL,
                                           "Somehow failed to convert to expected shader data type for DX");
            }

            // The original shader data's Version string serves as the compile profile, so a
            // replacement targets the same profile as the shader it replaces.
            return dxData.Version;
        }

        /// <summary>
        /// Compile a shader from source.
        /// </summary>
        /// <param name="ergs">DataIds for any engineer generated data.</param>
        /// <param name="source">Shader source as a string.</param>
        /// <param name="defines">Shader defines seperated by whitespace.  Separate definition and value with '='.</param>
        /// <param name="includePath">Relative path for resolving #include statements.  Must be fully qualified unicode path.</param>
        /// <param name="entryPoint">Shader's entry point function.</param>
        /// <param name="errorMessage">Compile error string when this returns a zero ID.</param>
        /// <returns>Elements.Resource ID for the new shader resource.  This will make a resource, all relevant data blocks.  Not an engineer resource.</returns>
        public override DBCommon.ID CompileAndMakeShader(List<DBCommon.ID> ergs,
                                                         string source,
                                                         string defines,
                                                         string includePath,
                                                         string entryPoint,
                                                         out string errorMessage)
        {
            DisplayableShaderResource dxResource = m_shader.shaderInfo as DisplayableShaderResource;
            if (dxResource == null)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.INVALID_ELEMENT,
                                           MANAGED_RETURN.FAIL,
                                           "Somehow failed to convert to expected resource type for DX");
            }

            uint flags = GetCompilationFlags();
            string profile = GetProfile();

            IntPtr binary = IntPtr.Zero;
            string err = null;
            // A returned size of 0 signals failure; the native error text is handed back and a
            // zero ID returned, and nothing is created in the database.
            int shaderBinarySize = CompileShader(source, defines, includePath, entryPoint, profile, flags, ref binary, ref err);
            if (shaderBinarySize == 0)
            {
                errorMessage = err;
                return (DBCommon.ID)0u;
            }

            errorMessage = "Success";

            // Now, create a new Shader Elements.Resource and shader data.
            DBCommon.ID reID = CreateShaderReplacement(source, binary, shaderBinarySize, entryPoint, defines);

            return reID;
        }

        public override DBCommon.ID AssembleAndMakeShader(string source,
                                                          string defines,
                                                          string includePath,
                                                          out string errorMessage)
        {
            // This public path passes null source and entry point, so the new shader data records
            // neither.
            return AssembleAndMakeShader(source, defines, includePath, out errorMessage, null, null);
        }

        private DBCommon.ID AssembleAndMakeShader(string asmSource,
                                                  string defines,
                                                  string includePath,
                                                  out string errorMessage,
                                                  string hlslSource,
                                                  string entryPointName)
        {
            // Assembly always uses zero flags, unlike compilation, which reuses the original
            // shader's flags.
            uint flags = 0;

            IntPtr binary = IntPtr.Zero;
            string err = null;
            int shaderBinarySize = AssembleShader(asmSource, defines, includePath, flags, ref binary, ref err);
            if (shaderBinarySize == 0)
            {
                errorMessage = err;
                return (DBCommon.ID)0u;
            }

            errorMessage = "Success";

            // Now, create a new Shader Elements.Resource and shader data.
            DBCommon.ID reID = CreateShaderReplacement(hlslSource, binary, shaderBinarySize, entryPointName, defines);

            return reID;
        }

        /// <summary>
        /// Builds and commits a replacement: one data block per parsed define, then a shader data
        /// block holding the bytecode and define IDs, then a resource pointing at that block. It
        /// returns the resource ID, or a zero ID for a stage other than vertex or pixel. It also
        /// updates m_replacementShaderData and m_replacementShaderDataDefinesString as a side
        /// effect.
        /// </summary>
        private DBCommon.ID CreateShaderReplacement(string source, IntPtr binary, int shaderBinarySize,
                                                    string entryPointName, string defines)
        {
            // Create defines to fill.
            List<DataBlock> newDefineDataBlocks = new List<DataBlock>();

            // Create defines.
            if (defines != null && defines.Length > 0)
            {
                List<string[]> defineStrings = new List<string[]>();

                // Get an individual define.
                char[] defineTokenChars = { ' ', '\t' };
                // For example "A=1 B C=2=3 D==4" splits into four tokens, and only "A=1" and
                // "D==4" survive the next check, the second as D and 4 because empty parts are
                // removed.
                string[] defineTokens = defines.Split(defineTokenChars, StringSplitOptions.RemoveEmptyEntries);

                // Split a define into an inidividual name and defines.
                char[] assignTokenChars = { '=' };
                string[] assignTokens;
                foreach (string token in defineTokens)
                {
                    assignTokens = token.Split(assignTokenChars, StringSplitOptions.RemoveEmptyEntries);

                    // Only tokens with exactly two parts become defines; a bare name or a value
                    // that itself contains '=' is dropped without notice.
                    if (assignTokens.GetLength(0) == 2)
                    {
                        defineStrings.Add(assignTokens);
                    }
                }

                // Create a data block to hold each define.
                DX9PayloadLoader.ShaderDefinesData defData;
                byte[] defDataBuffer;
                DataBlock defDataBlock;
                foreach (string[] strings in defineStrings)
                {
                    defData = new DX9PayloadLoader.ShaderDefinesData();
                    defData.Define = System.Text.Encoding.ASCII.GetBytes(strings[1]);
                    // ASCII encoding yields one byte per character, so the string length equals
                    // the byte count; no terminator is added.
                    defData.DefSize = (uint) strings[1].Length;
                    defData.Name = System.Text.Encoding.ASCII.GetBytes(strings[0]);
                    defData.NameSize = (uint) strings[0].Length;

                    // Write the define out.
                    defDataBuffer = DX9PayloadLoader.EncodeShaderDefinesData(
                        defData);
                    // Each define gets its own block, created and decoded with the same type code
                    // 25, and is committed before the shader data that lists its ID.
                    defDataBlock = MrsCutie.CreateNewDataBlock(
                        25,
                        (uint)defDataBuffer.Length,
                        true);
                    defDataBlock.MyLiaison.FromBuffer(
                        defDataBuffer,
                        25);
                    defDataBlock.MyLiaison.Dirty = true;
                    MrsCutie.CommitCreatedElement(defDataBlock);

                    newDefineDataBlocks.Add(defDataBlock);
                }
            }

            // Fill out the shader data, make a new block.
            if (m_stage == VertexStage)
            {
                DX9PayloadLoader.IDirect3DVertexShader9Data shaderData =
                    new DX9PayloadLoader.IDirect3DVertexShader9Data();

                // When source is null, as on the public assemble path, the source fields stay at
                // their defaults.
                if (source != null)
                {
                    shaderData.SourceCode = System.Text.Encoding.UTF8.GetBytes(source);
                    // The size is the UTF-8 byte count, not the character count, so "é" counts as
                    // 2.
                    shaderData.SourceCodeSize = (uint) shaderData.SourceCode.Length;
                }
                if (entryPointName != null)
                {
                    shaderData.ShaderFunctionName = System.Text.Encoding.ASCII.GetBytes(entryPointName);
                    shaderData.ShaderFunctionNameSize = (uint) entryPointName.Length;
                }
                // With no defines, NumDefs and DefIDs keep their defaults.
                if (newDefineDataBlocks.Count > 0)
                {
                    shaderData.NumDefs = (uint) newDefineDataBlocks.Count;
                    shaderData.DefIDs = new uint[newDefineDataBlocks.Count];
                    for (int i = 0; i < newDefineDataBlocks.Count; ++i)
                    {
                        shaderData.DefIDs[i] = (uint) newDefineDataBlocks[i].Id;
                    }
                }

                byte[] shaderBytes = new byte[shaderBinarySize];
                // Copies exactly shaderBinarySize bytes from the native buffer into managed
                // memory.
                Marshal.Copy(binary, shaderBytes, 0, shaderBinarySize);
                shaderData.BinaryCode = shaderBytes;
                shaderData.BinaryCodeSize = (uint) shaderBytes.Length;
                byte[] shaderDataBuffer = DX9PayloadLoader.EncodeIDirect3DVertexShader9Data(shaderData);

                DataBlock newShaderDataBlock =
                    MrsCutie.CreateNewDataBlock(14, (uint)shaderDataBuffer.Length, true);
                newShaderDataBlock.MyLiaison.FromBuffer(shaderDataBuffer,
                    14);

                // The replacement data is recorded here, replacing any earlier replacement, and
                // this is what the detect and remap methods read.
                m_replacementShaderData = newShaderDataBlock.MyLiaison.ConvertToShaderData();
                m_replacementShaderDataDefinesString = defines;

                DX9PayloadLoader.IDirect3DVertexShader9Rsc shaderRsc =
                    new DX9PayloadLoader.IDirect3DVertexShader9Rsc();
                // The resource refers to the data block by ID, and flags and model are copied from
                // the original shader, not from the new compile.
                shaderRsc.DataID = (uint) newShaderDataBlock.Id;
                shaderRsc.FXCompilationFlags = GetCompilationFlags();
                shaderRsc.VSModel = GetModel();
                byte[] shaderRscBuffer = DX9PayloadLoader.EncodeIDirect3DVertexShader9Rsc(shaderRsc);

                Elements.Resource newShaderRsc = MrsCutie.CreateNewResource(12, (uint)shaderRscBuffer.Length, true);
                newShaderRsc.MyLiaison.FromBuffer(shaderRscBuffer, 12);

                // We know we can just write this.
                newShaderDataBlock.MyLiaison.Dirty = true;
                newShaderRsc.MyLiaison.Dirty = true;
                // The data block is committed before the resource that references it.
                MrsCutie.CommitCreatedElement(newShaderDataBlock);
                MrsCutie.CommitCreatedElement(newShaderRsc);

                return newShaderRsc.Id;
            }
            else if (m_stage == PixelStage)
            {
                DX9PayloadLoader.IDirect3DPixelShader9Data shaderData =
                    new DX9PayloadLoader.IDirect3DPixelShader9Data();

                if (source != null)
                {
                    shaderData.SourceCode = System.Text.Encoding.UTF8.GetBytes(source);
                    shaderData.SourceCodeSize = (uint) shaderData.SourceCode.Length;
                }
                if (entryPointName != null)
                {
                    shaderData.ShaderFunctionName = System.Text.Encoding.ASCII.GetBytes(entryPointName);
                    shaderData.ShaderFunctionNameSize = (uint) entryPointName.Length;
                }
                if (newDefineDataBlocks.Count > 0)
                {
                    shaderData.NumDefs = (uint) newDefineDataBlocks.Count;
                    shaderData.DefIDs = new uint[newDefineDataBlocks.Count];
                    for (int i = 0; i < newDefineDataBlocks.Count; ++i)
                    {
                        shaderData.DefIDs[i] = (uint) newDefineDataBlocks[i].Id;
                    }
                }

                byte[] shaderBytes = new byte[shaderBinarySize];
                Marshal.Copy(binary, shaderBytes, 0, shaderBinarySize);
                shaderData.BinaryCode = shaderBytes;
                shaderData.BinaryCodeSize = (uint) shaderBytes.Length;
                byte[] shaderDataBuffer = DX9PayloadLoader.EncodeIDirect3DPixelShader9Data(shaderData);

                DataBlock newShaderDataBlock =
                    MrsCutie.CreateNewDataBlock(15, (uint)shaderDataBuffer.Length, true);
                newShaderDataBlock.MyLiaison.FromBuffer(shaderDataBuffer,
                    15);

                m_replacementShaderData = newShaderDataBlock.MyLiaison.ConvertToShaderData();
                m_replacementShaderDataDefinesString = defines;

                DX9PayloadLoader.IDirect3DPixelShader9Rsc shaderRsc =
                    new DX9PayloadLoader.IDirect3DPixelShader9Rsc();
                shaderRsc.DataID = (uint) newShaderDataBlock.Id;
                shaderRsc.FXCompilationFlags = GetCompilationFlags();
                shaderRsc.PSModel = GetModel();
                byte[] shaderRscBuffer = DX9PayloadLoader.EncodeIDirect3DPixelShader9Rsc(shaderRsc);

                Elements.Resource newShaderRsc = MrsCutie.CreateNewResource(13, (uint)shaderRscBuffer.Length, true);
                newShaderRsc.MyLiaison.FromBuffer(shaderRscBuffer, 13);

                newShaderDataBlock.MyLiaison.Dirty = true;
                newShaderRsc.MyLiaison.Dirty = true;
                MrsCutie.CommitCreatedElement(newShaderDataBlock);
                MrsCutie.CommitCreatedElement(newShaderRsc);

                return newShaderRsc.Id;
            }

            // Reached only for a stage that is neither VertexStage nor PixelStage.
            return (DBCommon.ID)0u;
        }

        /// <summary>
        /// This is used to reflect a register remapping scheme.
        /// It must be called before constant reassignments are made to a replacement shader because
        /// it optionally detects the registers on the original shader.
        /// </summary>
        /// <param name="startingAssignments">Destination remapping scheme.  Optionally set with original shader's remapping scheme.</param>
        /// <returns>True when the replacment shader has constants that need to be remapped to the specified register value list.</returns>
        public override bool DetectConstantRegisterReassignments(ref List<string> startingAssignments)
        {
            // This is treating the replacement shader bytecode as having
            // the source remap registers to its current register scheme.
            this.m_registerRemapFrom = ParseConstants(m_replacementShaderData.BinaryCode);

            // Filter the shader's statically fetched registers when remapping to the original shader's scheme.
            if (startingAssignments == null)
            {
                // With a null list, the original shader's constants become the target and are
                // handed back to the caller through the ref parameter.
                startingAssignments = ParseConstants(m_shaderData.BinaryCode);
            }
            this.m_registerRemapTo = startingAssignments;

            // A difference in count, or any mismatch at the same position, means remapping is
            // needed; lists that differ only at index 1 return true on the second pass of the
            // loop.
            if (this.m_registerRemapFrom.Count != this.m_registerRemapTo.Count)
            {
                return true;
            }

            for (int i = 0; i < this.m_registerRemapFrom.Count; ++i)
            {
                if (!m_registerRemapFrom[i].Equals(m_registerRemapTo[i]))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Remaps a replacement shader's statically fetched constant registers so the original shader's constant fill registers.
        /// NOTE: For this to have meaning, DetectConstantRegisterReassignments must be called first.
        /// </summary>
        /// <returns>Elements.Resource ID of the remapped replacement shader, or a zero ID when nothing was remapped.</returns>
        public override DBCommon.ID RemapConstants()
        {
            DBCommon.ID ret = (DBCommon.ID)0u;

            // Without a prior DetectConstantRegisterReassignments both lists are null and the zero
            // ID is returned.
            if (this.m_registerRemapFrom != null &&
                this.m_registerRemapTo != null)
            {
                // Create a mapping from the replacement shader to the original.
                Dictionary<string, ShaderLoader.ConstantInfo> fromRegisters = BuildRemappingDictionary(this.m_registerRemapFrom);
                Dictionary<string, ShaderLoader.ConstantInfo> toRegisters = BuildRemappingDictionary(this.m_registerRemapTo);

                List<ShaderLoader.ConstantInfo> sourceRegisters = new List<ShaderLoader.ConstantInfo>();
                List<ShaderLoader.ConstantInfo> targetRegisters = new List<ShaderLoader.ConstantInfo>();
                foreach (KeyValuePair<string, ShaderLoader.ConstantInfo> pair in fromRegisters)
                {
                    string key = pair.Key;
                    ShaderLoader.ConstantInfo fromRegister = pair.Value;
                    ShaderLoader.ConstantInfo toRegister;

                    // If the constant's not in the resulting mapping, there's nothing to do.
                    // If the different registers are of the different types, there's nothing to do.
                    bool toRegisterExists = toRegisters.TryGetValue(key, out toRegister);
                    // A constant is remapped only when its key exists in both mappings and the
                    // first character of its register name matches on both sides; all others are
                    // left as they are.
                    if (toRegisterExists &&
                        (fromRegister.Register[0] == toRegister.Register[0]))
                    {
                        sourceRegisters.Add(fromRegister);
                        targetRegisters.Add(toRegister);
                    }
                }

                string assemblerText;
                // When no constant qualifies, nothing is reassembled and the zero ID is returned.
                if (sourceRegisters.Count > 0)
                {
                    // Get the assembly from the replacement shader disassembler; drop it into the lines.
                    List<string[]> asmTokens = TokenizeAssembly(this.m_replacementShaderData.BinaryCode);

                    // Remap the tokens and reconstruct the instructions.
                    asmTokens = RemapRegisters(asmTokens, sourceRegisters, targetRegisters);
                    assemblerText = TokensToAssembly(asmTokens);

                    // Feed it back into the compiler with the correct source as a replacement.
                    string errMessages = null;
                    // The text is reassembled with the replacement's defines and no include path,
                    // carrying over its HLSL source and entry point. Assembler errors are
                    // discarded, so a failure shows only as a zero ID. Success updates
                    // m_replacementShaderData, so a later detect call compares the remapped
                    // shader.
                    ret = AssembleAndMakeShader(assemblerText,
                                                m_replacementShaderDataDefinesString,
                                                null,
                                                out errMessages,
                                                m_replacementShaderData.SourceCode,
                                                m_replacementShaderData.EntryPoint);
                }
            }

            return ret;
		}
    }
}
