/*
 * Loads a DirectX 11 shader resource, its shader data, any effect data and its defines from the
 * frame database, then builds replacement shaders from new HLSL or assembly and can remap their
 * constant registers to match a reference layout. Loading is an asynchronous chain. BeginWork
 * requests the resource, and each Got... handler stores what arrived, requests the next element
 * into m_currentOperation, and the chain ends in AnnounceCompletion. CompileAndMakeShader and
 * AssembleAndMakeShader call native helpers and pass the binary to CreateShaderReplacement, which
 * writes define data blocks, a shader data block and a stage-specific resource, then commits them.
 * DetectConstantRegisterReassignments must run after a replacement exists and before
 * RemapConstants, which reassembles that replacement with remapped registers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

using Database.Elements;
using Database.Liaisons.DX11.Structures;
using Database.Liaisons.DX1x;

using DBCommon;

namespace Database.Liaisons.DX11
{
    /// <summary>
    /// The stage index picks the resource kind that is built: 0 vertex, 1 hull, 2 domain, 3
    /// geometry, 4 pixel, 5 compute.
    /// </summary>
    public class DX11ShaderLoader : DX1xShaderLoader
    {
        /// <summary>
        /// The data block behind the loaded shader's first data dependency, set in
        /// GotTheShaderDataBlock.
        /// </summary>
        DataBlock m_shaderDataBlock;
        /// <summary>
        /// The define data blocks as they arrived, kept in the same order as the parsed entries in
        /// m_shaderDefines.
        /// </summary>
        List<DataBlock> m_shaderDefineDataBlocks;
        /// <summary>
        /// Set only when the shader's second dependency is nonzero, which means the shader comes
        /// from an effect.
        /// </summary>
        Elements.Resource m_effectResource;
        DataBlock m_effectDataBlock;
        /// <summary>
        /// Register lists from DetectConstantRegisterReassignments: From is parsed from the
        /// replacement binary, To is the reference layout. RemapConstants does nothing while either
        /// is null.
        /// </summary>
        List<string> m_registerRemapFrom;
        List<string> m_registerRemapTo;

        /// <summary>
        /// The most recently built replacement's shader data and its raw defines string.
        /// RemapConstants reads both, and each new replacement overwrites them.
        /// </summary>
        ShaderData m_replacementShaderData;
        string m_replacementShaderDataDefinesString;

        #region imported functions
        /// <summary>
        /// A non-zero return is used as the byte count of the blob written to out_shader. Zero
        /// means failure, and out_errors then carries the message.
        /// </summary>
        [DllImport("gpadx11hlp.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 CompileDx11Shader([MarshalAs(UnmanagedType.LPStr)]string src, [MarshalAs(UnmanagedType.LPStr)]string defines,
                                             [MarshalAs(UnmanagedType.LPWStr)]string includePath,  [MarshalAs(UnmanagedType.LPStr)]string entryPoint,
                                             [MarshalAs(UnmanagedType.LPStr)]string profile, UInt32 shaderCompileFlags, UInt32 effectCompileFlags,
                                             ref IntPtr out_shader, ref string out_errors);

        /// <summary>
        /// This helper lives in a different native library from the compiler but has the same
        /// result rule: non-zero is the blob size, zero is failure.
        /// </summary>
        [DllImport("gpadxhlp.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 AssembleShader([MarshalAs(UnmanagedType.LPStr)]string src, [MarshalAs(UnmanagedType.LPStr)]string defines, [MarshalAs(UnmanagedType.LPWStr)]string includePath,
                                                        UInt32 flags, ref IntPtr out_shader, ref string out_errors);
        #endregion

        #region publics
        public DX11ShaderLoader(ID shaderID, int stage, ShaderLoaderCallback loadCompleteCallback)
            : base(shaderID, stage, loadCompleteCallback)
        {
            // Values above 5 are rejected here. A negative stage passes this check and only fails
            // in CreateShaderReplacement when a replacement is built.
            if (stage > 5)
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FRAMEDB, GT.MANAGED_RETURN.FAIL, "Attempting replace on shader with out of range pipeline stage.");
            }

            // Starts the asynchronous load right away, so the callback passed to the base
            // constructor is reached through the handler chain that starts here.
            BeginWork();
        }

        /// <summary>
        /// This function attempts to compile a shader. If successful, it then creates a new
        /// 'Replacement Shader' resource/data block pair to represent the compiled version.
        /// On fail, no shader or its data block will have been created.
        /// </summary>
        public override ID CompileAndMakeShader(List<ID> ergs, string source, string defines, string includePath, string entryPoint, out string errorMessage)
        {
            // Throws before any native call if the loaded shader info is not a
            // DisplayableShaderResource.
            DisplayableShaderResource dxShader = m_shader.shaderInfo as DisplayableShaderResource;
            if (dxShader == null)
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FRAMEDB, GT.MANAGED_RETURN.FAIL, "Somehow failed to convert to expected resource type for DX");
            }

            // Flags come from the original resource and the profile from the original shader
            // data's Version, so the replacement compiles for the same target as the shader it
            // replaces.
            UInt32 compilationFlags = GetCompilationFlags();
            string profile = GetProfile();

            IntPtr shader = IntPtr.Zero;
            string errors = null;

            int result = CompileDx11Shader(source, defines, includePath, entryPoint, profile, compilationFlags, 0, ref shader, ref errors);

            // On failure nothing is created in the database, and the caller gets the compiler
            // errors and ID.Zero.
            if (result == 0)
            {
                errorMessage = errors;
                return ID.Zero;
            }

            errorMessage = "Success";

            // The HLSL source and entry point are stored next to the binary so that a later
            // RemapConstants can carry them into its reassembled replacement.
            ID retID = CreateShaderReplacement(source, shader, result, entryPoint, defines);
            return retID;
        }

        public override ID AssembleAndMakeShader(string source, string defines, string includePath, out string errorMessage)
        {
            // Passes no HLSL source or entry point, so a replacement built from hand-written
            // assembly stores neither field.
            return AssembleAndMakeShader(source, defines, includePath, out errorMessage, null, null);
        }

        /// <summary>
        /// Also used by RemapConstants, which supplies the replacement's original HLSL source and
        /// entry point so that they survive reassembly.
        /// </summary>
        ID AssembleAndMakeShader(string asmSource, string defines, string includePath, out string errorMessage, string hlslSource, string entryPointName)
        {
            // No assembler flags are passed.
            UInt32 flags = 0;
            IntPtr shader = IntPtr.Zero;
            string errors = null;

            int result = AssembleShader(asmSource, defines, includePath, flags, ref shader, ref errors);
            if (result == 0)
            {
                errorMessage = errors;
                return ID.Zero;
            }

            errorMessage = "Success";

            // The stored source is the HLSL text, not the assembly that was actually assembled,
            // and it is null when the public overload is used.
            ID retID = CreateShaderReplacement(hlslSource, shader, result, entryPointName, defines);
            return retID;
        }

        /// <summary>
        /// Returns the ID of the new stage-specific resource. That resource points at a new shader
        /// data block, which in turn lists one data block per parsed define. The new shader data
        /// also becomes m_replacementShaderData.
        /// </summary>
        ID CreateShaderReplacement(string source, IntPtr binary, int shaderBinarySize, string entryPointName, string defines)
        {
            List<DataBlock> defs = new List<DataBlock>();
            if (defines != null && defines.Length > 0)
            {
                // tokenize String into a list of pair strings.
                List<string[]> tokList = new List<string[]>();
                // Example: "A=1 B=2 C" splits into "A=1", "B=2" and "C". The first two become
                // pairs and "C" is dropped because it splits into only one part.
                char[] delimiters = { ' ', '\t' };
                string[] toks = defines.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
                char[] eqSign = { '=' };
                foreach (string str in toks)
                {
                    // Removing empty entries makes "X==3" yield {"X","3"} and keeps it, while
                    // "X=1=2" yields three parts and is skipped.
                    string[] pair = str.Split(eqSign, StringSplitOptions.RemoveEmptyEntries);

                    if (pair.GetLength(0) == 2)
                    {
                        tokList.Add(pair);
                    }
                }
                // For each pair in tokList create an ShaderDefinesData11 struct and create a data block from it.
                foreach (string[] p in tokList)
                {
                    DX11PayloadLoader.ShaderDefinesData11 sdd = new DX11PayloadLoader.ShaderDefinesData11();
                    sdd.Define = Encoding.ASCII.GetBytes(p[1]);
                    // Sizes use the string length, which equals the ASCII byte count for plain
                    // ASCII names and values.
                    sdd.DefSize = (UInt32)p[1].Length;
                    sdd.Name = Encoding.ASCII.GetBytes(p[0]);
                    sdd.NameSize = (UInt32)p[0].Length;

                    byte[] defBuf = DX11PayloadLoader.EncodeShaderDefinesData11(sdd);                    
                    // Each define block is committed on its own, before the shader data block that
                    // refers to it by ID is created.
                    DataBlock defDB = FrameDB.MrsCutie.CreateNewDataBlock(130, (UInt32)defBuf.Length, true);
                    defDB.MyLiaison.FromBuffer(defBuf, 130);
                    defDB.MyLiaison.Dirty = true;
                    FrameDB.MrsCutie.CommitCreatedElement(defDB);
                    defs.Add(defDB);
                }
            }

            DX11PayloadLoader.ID3D11ShaderData newShaderData = new DX11PayloadLoader.ID3D11ShaderData();
            if (source != null)
            {
                newShaderData.SourceCode = Encoding.UTF8.GetBytes(source);
                newShaderData.SourceCodeSize = (uint)newShaderData.SourceCode.Length;
            }
            if (entryPointName != null)
            {
                newShaderData.ShaderFunctionName = Encoding.ASCII.GetBytes(entryPointName);
                newShaderData.ShaderFunctionNameSize = (uint)entryPointName.Length;
            }

            // add my defines
            if (defs.Count > 0)
            {
                newShaderData.NumDefs = (uint)defs.Count;
                newShaderData.DefIDs = new uint[defs.Count];
                for (int nIter = 0; nIter < defs.Count; nIter++)
                {
                    // The define block IDs are cast to uint for the encoded payload, in the same
                    // order as the defines string.
                    newShaderData.DefIDs[nIter] = (uint)defs[nIter].Id;
                }
            }

            byte[] shaderBinaryBuff = new byte[shaderBinarySize];
            // Copies exactly shaderBinarySize bytes from the native pointer into managed memory,
            // so the blob no longer depends on that pointer once encoding is done.
            Marshal.Copy(binary, shaderBinaryBuff, 0, shaderBinarySize);
            newShaderData.BinaryCode = shaderBinaryBuff;
            newShaderData.BinaryCodeSize = (uint)shaderBinaryBuff.Length;

            // create the data block for the new shader
            byte[] newShaderDataBuff = DX11PayloadLoader.EncodeID3D11ShaderData(newShaderData);
            DataBlock newShaderDataBlock = FrameDB.MrsCutie.CreateNewDataBlock(129, (uint)newShaderDataBuff.Length, true /*written locally*/);
            newShaderDataBlock.MyLiaison.FromBuffer(newShaderDataBuff, 129);
            // The block is decoded back through its liaison, so m_replacementShaderData holds the
            // same view of the data that later readers of the database get.
            m_replacementShaderData = newShaderDataBlock.MyLiaison.ConvertToShaderData();
            m_replacementShaderDataDefinesString = defines;

            // create an referencing resource
            Elements.Resource newResource = null;
            if (m_stage == 0)
            {
                DX11PayloadLoader.ID3D11VertexShaderRsc newVs = new DX11PayloadLoader.ID3D11VertexShaderRsc();
                // Each stage branch links the resource to the new data block and copies flags,
                // model and class linkage ID from the original shader. Only the payload type and
                // the resource type number differ between branches.
                newVs.DataID = (uint)newShaderDataBlock.Id;
                //set the data dependencies from the inputs
                newVs.FXCompilationFlags = GetCompilationFlags();
                newVs.FXModel = GetModel();
                newVs.ClassLinkageID = GetClassLinkageID();

                byte[] vsBuff = DX11PayloadLoader.EncodeID3D11VertexShaderRsc(newVs);
                newResource = FrameDB.MrsCutie.CreateNewResource(144 /*Constants.DX11_D3D11_VERTEX_SHADER_RSRC_ID*/, (uint)vsBuff.Length, true /*written locally*/);
                newResource.MyLiaison.FromBuffer(vsBuff, 144 /*Constants.DX11_D3D11_VERTEX_SHADER_RSRC_ID*/);
            }
            else if (m_stage == 1)
            {
                DX11PayloadLoader.ID3D11HullShaderRsc newHs = new DX11PayloadLoader.ID3D11HullShaderRsc();
                newHs.DataID = (uint)newShaderDataBlock.Id;
                //set the data dependencies from the inputs
                newHs.FXCompilationFlags = GetCompilationFlags();
                newHs.FXModel = GetModel();
                newHs.ClassLinkageID = GetClassLinkageID();

                byte[] hsBuff = DX11PayloadLoader.EncodeID3D11HullShaderRsc(newHs);
                newResource = FrameDB.MrsCutie.CreateNewResource(149 /*Constants.DX11_D3D11_HULL_SHADER_RSRC_ID*/, (uint)hsBuff.Length, true /*written locally*/);
                newResource.MyLiaison.FromBuffer(hsBuff, 149 /*Constants.DX11_D3D11_HULL_SHADER_RSRC_ID*/);
            }
            else if (m_stage == 2)
            {
                DX11PayloadLoader.ID3D11DomainShaderRsc newDs = new DX11PayloadLoader.ID3D11DomainShaderRsc();
                newDs.DataID = (uint)newShaderDataBlock.Id;
                //set the data dependencies from the inputs
                newDs.FXCompilationFlags = GetCompilationFlags();
                newDs.FXModel = GetModel();
                newDs.ClassLinkageID = GetClassLinkageID();

                byte[] dsBuff = DX11PayloadLoader.EncodeID3D11DomainShaderRsc(newDs);
                newResource = FrameDB.MrsCutie.CreateNewResource(148, (uint)dsBuff.Length, true /*written locally*/);
                newResource.MyLiaison.FromBuffer(dsBuff, 148);
            }
            else if (m_stage == 3)
            {
                DX11PayloadLoader.ID3D11GeometryShaderRsc newGs = new DX11PayloadLoader.ID3D11GeometryShaderRsc();
                newGs.DataID = (uint)newShaderDataBlock.Id;
                //set the data dependencies from the inputs
                newGs.FXCompilationFlags = GetCompilationFlags();
                newGs.FXModel = GetModel();
                newGs.ClassLinkageID = GetClassLinkageID();

                byte[] gsBuff = DX11PayloadLoader.EncodeID3D11GeometryShaderRsc(newGs);
                newResource = FrameDB.MrsCutie.CreateNewResource(145, (uint)gsBuff.Length, true /*written locally*/);
                newResource.MyLiaison.FromBuffer(gsBuff, 145);
            }
            else if (m_stage == 4)
            {
                DX11PayloadLoader.ID3D11PixelShaderRsc newFs = new DX11PayloadLoader.ID3D11PixelShaderRsc();
                newFs.DataID = (uint)newShaderDataBlock.Id;
                //set the data dependencies from the inputs
                newFs.FXCompilationFlags = GetCompilationFlags();
                newFs.FXModel = GetModel();
                newFs.ClassLinkageID = GetClassLinkageID();

                byte[] fsBuff = DX11PayloadLoader.EncodeID3D11PixelShaderRsc(newFs);
                newResource = FrameDB.MrsCutie.CreateNewResource(146, (uint)fsBuff.Length, true /*written locally*/);
                newResource.MyLiaison.FromBuffer(fsBuff, 146);
            }
            else if (m_stage == 5)
            {
                DX11PayloadLoader.ID3D11ComputeShaderRsc newCs = new DX11PayloadLoader.ID3D11ComputeShaderRsc();
                newCs.DataID = (uint)newShaderDataBlock.Id;
                //set the data dependencies from the inputs
                newCs.FXCompilationFlags = GetCompilationFlags();
                newCs.FXModel = GetModel();
                newCs.ClassLinkageID = GetClassLinkageID();

                byte[] csBuff = DX11PayloadLoader.EncodeID3D11ComputeShaderRsc(newCs);
                newResource = FrameDB.MrsCutie.CreateNewResource(147, (uint)csBuff.Length, true /*written locally*/);
                newResource.MyLiaison.FromBuffer(csBuff, 147);
            }
            else
            {
                // The exception comes after the shader data block was created but before it was
                // committed. Together with the earlier define blocks, nothing from this call is
                // returned to the caller.
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FRAMEDB, GT.MANAGED_RETURN.FAIL, "m_stage is of an unknown type.");
            }

            // Both elements are marked dirty and committed data first, then resource, so the
            // resource's dependency already exists when it is committed.
            newShaderDataBlock.MyLiaison.Dirty = true;
            newResource.MyLiaison.Dirty = true;

            FrameDB.MrsCutie.CommitCreatedElement(newShaderDataBlock);
            FrameDB.MrsCutie.CommitCreatedElement(newResource);

            return newResource.Id;
        }
        #endregion publics

        #region register remapping

        /// <summary>
        /// Returns true when the replacement's parsed register list differs from the reference
        /// list, either in count or at any position. When the caller passes null, the list from the
        /// original shader is used and written back through the ref parameter, so the caller can
        /// reuse it as the reference later.
        /// </summary>
        public override bool DetectConstantRegisterReassignments(ref List<string> startingAssignments)
        {
            // set remap from using the replacement blob
            m_registerRemapFrom = ParseConstants(m_replacementShaderData.BinaryCode);

            // if there are no reference values then use what the parent shader was using. 
            if (startingAssignments == null)
            {
                startingAssignments = ParseConstants(m_shaderData.BinaryCode);
            }

            // remap to contains the parent's register mapping configuration.
            m_registerRemapTo = startingAssignments;

            // Compares element by element with Equals. Lists of different length are always
            // reported as changed.
            if (m_registerRemapFrom.Count == m_registerRemapTo.Count)
            {
                for (int i = 0; i < m_registerRemapFrom.Count; i++)
                {
                    if (m_registerRemapFrom[i].Equals(m_registerRemapTo[i]) == false)
                    {
                        return true; // changes were detected
                    }
                }

                return false; // no changes return false
            }

            return true; // changes detected
        }

        /// <summary>
        /// Pairs constants by name between the replacement list and the reference list, and
        /// rewrites the replacement's assembly so each paired constant uses its reference register.
        /// It returns the ID of a newly assembled replacement, or ID.Zero when detection has not
        /// run, nothing pairs up or assembly fails.
        /// </summary>
        public override ID RemapConstants()
        {
            ID retID = ID.Zero;

            if (m_registerRemapFrom != null && m_registerRemapTo != null)
            {
                // Both dictionaries are keyed by constant name, so a constant that is missing from
                // either list is never remapped.
                var namesRemapFromRegisterRemapTo = BuildRemappingDictionary(m_registerRemapFrom);
                var namesRemapToRegisterRemapFrom = BuildRemappingDictionary(m_registerRemapTo);

                List<ConstantInfo> fromConstants = new List<ConstantInfo>();
                List<ConstantInfo> toConstants = new List<ConstantInfo>(); 

                foreach (KeyValuePair<string, ConstantInfo> kvp in namesRemapFromRegisterRemapTo)
                {
                    string name = kvp.Key;
                    ConstantInfo fromRegInfo = kvp.Value;
                    ConstantInfo toRegInfo;

                    bool HasToConstant = namesRemapToRegisterRemapFrom.TryGetValue(name, out toRegInfo);

                    // A constant is paired only when the first element of both Register values
                    // matches. Constants that differ there are left as they are.
                    if (HasToConstant && fromRegInfo.Register[0] == toRegInfo.Register[0])
                    {
                        // add the constant info to the from and to lists for comparison and replacement
                        fromConstants.Add(fromRegInfo);
                        toConstants.Add(toRegInfo);
                    }
                }

                // If no constant pairs up, nothing is reassembled and the method returns
                // ID.Zero, as it also does when detection has not yet run.
                if (fromConstants.Count > 0)
                {
                    // tokenize the replacement shader
                    var replacementShader = TokenizeAssembly(m_replacementShaderData.BinaryCode);

                    // dispatch remap to remap the replacement shader's instructions, by finding differences in remapping lists
                    replacementShader = RemapRegisters(replacementShader, fromConstants, toConstants);

                    // reassemble the replacement shader with the new remappings and return its ID.
                    string reassembledShaderSource = TokensToAssembly(replacementShader);
                    string errorMessage = null;
                    // Goes through CreateShaderReplacement, so m_replacementShaderData and its
                    // defines string now describe the reassembled shader. Calling RemapConstants
                    // again starts from that new shader.
                    retID = AssembleAndMakeShader(reassembledShaderSource, m_replacementShaderDataDefinesString, null, out errorMessage, m_replacementShaderData.SourceCode, m_replacementShaderData.EntryPoint);
                }
            }

            return retID;
        }
        #endregion

        #region privates
        /// <summary>
        /// Requests only this loader's element. The reply arrives in GotTheShaderResource.
        /// </summary>
        void BeginWork()
        {
            var resourcelist = new List<ID>(1);
            resourcelist.Add(m_elementId);
            m_currentOperation = FrameDB.MrsCutie.GetResources(resourcelist, GotTheShaderResource);
        }

        void GotTheShaderResource(List<Elements.Resource> resources)
        {
            // Only one ID was requested, so the first entry is the shader resource.
            m_shaderResource = resources[0];

            //cache the ID for later
            m_classLinkageID = m_shaderResource.MyLiaison.GetClassLinkageID();

            m_shader = m_shaderResource.MyLiaison.ConvertToShaderResource();

            // if the primary data is empty, it is not not in the resource, we have to get it.
            List<ID> dependencies = m_shaderResource.MyLiaison.GetDataDependencies();

            // Index 0 must be the shader data block. Index 1 is the effect resource, or zero when
            // there is no effect.
            if (dependencies.Count != 2)
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FRAMEDB, GT.MANAGED_RETURN.FAIL, "Shader resource liaisons should have two data dependencies.");
            }

            ID shaderDataID = dependencies[0];

            if (shaderDataID == ID.Zero)
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FRAMEDB, GT.MANAGED_RETURN.FAIL, "Shader resource liaisons should have a nonzero ID for its dependent data block.");
            }

            var datablocklist = new List<ID>(1);
            datablocklist.Add(shaderDataID);
            m_currentOperation = FrameDB.MrsCutie.GetDataBlocks(datablocklist, GotTheShaderDataBlock);
        }

        /// <summary>
        /// Next step: if the shader has an effect, the chain continues through the effect resource
        /// and its data. Otherwise it fetches the shader's own defines, or completes right away
        /// when there are none.
        /// </summary>
        void GotTheShaderDataBlock(List<DataBlock> dataBlock)
        {
            m_shaderDataBlock = dataBlock[0];

            //get m_shaderData block
            m_shaderData = m_shaderDataBlock.MyLiaison.ConvertToShaderData();

            // The dependency list is read again from the resource and checked, because index 1
            // decides which branch follows.
            List<ID> dependencies = m_shaderResource.MyLiaison.GetDataDependencies();

            if (dependencies.Count != 2)
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FRAMEDB, GT.MANAGED_RETURN.FAIL, "Shader resource liaisons should have two data dependencies.");
            }

            ID effectDataID = dependencies[1];
            if (effectDataID != ID.Zero)
            {
                // the shader uses an effect, get the effect resource and the effect blob.
                var resourcelist = new List<ID>(1);
                resourcelist.Add(effectDataID);

                m_currentOperation = FrameDB.MrsCutie.GetResources(resourcelist, GotTheEffectResource);
            }
            else
            {
                // The list is created with capacity but is empty, and GotTheShaderDefines fills
                // it.
                m_shaderDefines = new List<ShaderDefine>((int)m_shaderData.NumDefines);
                if (m_shaderData.NumDefines > 0)
                {
                    // go get all of the shader defines as data blocks.
                    m_currentOperation = FrameDB.MrsCutie.GetDataBlocks(m_shaderData.DefineIds, GotTheShaderDefines);
                }
                else
                {
                    AnnounceCompletion();
                }
            }
        }

        /// <summary>
        /// The final step of the define paths. Defines are appended in the order the data blocks
        /// arrived.
        /// </summary>
        void GotTheShaderDefines(List<DataBlock> dataBlocks)
        {
            m_shaderDefineDataBlocks = dataBlocks;

            foreach (DataBlock db in dataBlocks)
            {
                ShaderDefine sd = db.MyLiaison.ConvertToShaderDefine();
                m_shaderDefines.Add(sd);
            }

            AnnounceCompletion();
        }

        void GotTheEffectResource(List<Elements.Resource> resources)
        {
            // The ID taken from the shader's second dependency refers to a resource, not a data
            // block, so the effect's own single dependency is fetched next.
            m_effectResource = resources[0];

            List<ID> dependencies = m_effectResource.MyLiaison.GetDataDependencies(); // The effect data block ID.
            if (dependencies.Count != 1)
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FRAMEDB, GT.MANAGED_RETURN.FAIL, "Effect resource liaisons should have one data dependency.");
            }

            ID effectDataID = dependencies[0];

            if (effectDataID == ID.Zero)
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FRAMEDB, GT.MANAGED_RETURN.FAIL, "Effect resource liaisons should have a nonzero ID for its dependent data block.");
            }

            var datablocklist = new List<ID>(1);
            datablocklist.Add(effectDataID);
            m_currentOperation = FrameDB.MrsCutie.GetDataBlocks(datablocklist, GotTheEffectDataBlock);
        }

        void GotTheEffectDataBlock(List<DataBlock> dataBlock)
        {
            m_effectDataBlock = dataBlock[0];

            EffectData ed = m_effectDataBlock.MyLiaison.ConvertToEffectData();
            
            // splice ef.m_sourceCode with our source code.
            m_shaderData.SourceCode = ed.SourceCode;

            m_shaderDefines = new List<ShaderDefine>((int)ed.NumDefines);

            if (ed.NumDefines > 0)
            {
                // go get all of the effect defines as data blocks.
                m_currentOperation = FrameDB.MrsCutie.GetDataBlocks(ed.DefineIds, GotTheShaderDefines);
            }
            else
            {
                AnnounceCompletion();
            }
        }

        /// <summary>
        /// Valid only after GotTheShaderResource has set m_shader. It throws if the shader info is
        /// not a DisplayableShaderResource.
        /// </summary>
        UInt32 GetCompilationFlags()
        {
            DisplayableShaderResource dxShader = m_shader.shaderInfo as DisplayableShaderResource;
            if (dxShader == null)
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FRAMEDB, GT.MANAGED_RETURN.FAIL, "Somehow failed to convert to expected shader resource type for DX");
            }

            return dxShader.FXCompilationFlags;
        }

        UInt32 GetModel()
        {
            DisplayableShaderResource dxShader = m_shader.shaderInfo as DisplayableShaderResource;
            if (dxShader == null)
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FRAMEDB, GT.MANAGED_RETURN.FAIL, "Somehow failed to convert to expected shader resource type for DX");
            }

            return dxShader.Model;
        }

        /// <summary>
        /// The shader data's Version string is used as the compile profile passed to the native
        /// compiler.
        /// </summary>
        string GetProfile()
        {
            DisplayableShaderData dxShaderData = m_shaderData as DisplayableShaderData;
            if (dxShaderData == null)
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.FRAMEDB, GT.MANAGED_RETURN.FAIL, "Somehow failed to convert to expected shader data type for DX"); 
            }

            return dxShaderData.Version;
        }

        /// <summary>
        /// Returns the value cached in GotTheShaderResource, so it is meaningful only after loading
        /// has reached that step.
        /// </summary>
        UInt32 GetClassLinkageID()
        {
            return m_classLinkageID;
        }

        #endregion // privates
    } // end DX11ShaderLoader
} // end Database.Liaisons.DX11
