/*
 * OpenGL implementation of the officer, which builds liaison objects over an open frame file and a
 * GL state-block manager. The constructor pairs erg IDs with state-block IDs by position into two
 * dictionaries; the log-entry and state factories consult these to link each element to its
 * partner. Many queries return fixed answers here: no constant-buffer or not-a-draw loaders,
 * subtype 0, only graphics-API calls, no region boundaries, no valid payload version, and a
 * two-stage vertex/pixel shader pipeline.
 */
using System;
using System.Collections.Generic;
using DBCommon;
using Database;
using Database.Elements;
using Database.Liaisons;
using Database.Liaisons.DX1x;
using Database.Liaisons.DXGI;
using Database.Liaisons.DX10;

namespace Database.Liaisons
{
    namespace OpenGL
    {
        class GLOfficer : Liaisons.Officer
        {
            /// <summary>
            /// These three caches are built lazily and returned to every caller as the same
            /// instances, so changing an element affects all later calls.
            /// </summary>
            protected string[] m_shaderPipelineStages;
            protected string[] m_shaderPipelineStageFileExtensionFilters;
            protected List<ShaderStage> m_shaderStageList;

            //=========================================================================================
            // VARIABLES
            //=========================================================================================
            FrameFileManaged.FrameFile m_ff;
            FrameElementsManaged.StateBlockMgrGL m_sbm;
            /// <summary>
            /// Both directions of the positional erg-to-state-block pairing built in the
            /// constructor.
            /// </summary>
            Dictionary<ID, ID> m_ergIdToSbId;
            Dictionary<ID, ID> m_sbIdToErgId;
            //=========================================================================================
            // CTORs
            //=========================================================================================
            public GLOfficer(string in_fileName, FrameFileManaged.FrameFile ff, FrameElementsManaged.StateBlockMgrGL sbm, List<ID> ergIds, List<ID> stateBlockIds)
            {
                m_ff = ff;
                m_sbm = sbm;

                m_ergIdToSbId = new Dictionary<ID, ID>(ergIds.Count);
                m_sbIdToErgId = new Dictionary<ID, ID>(stateBlockIds.Count);

                // Pairing stops at the shorter list, so extra IDs in either list go unmapped; a
                // repeated ID keeps the pairing from its last position because the indexer
                // overwrites.
                for (int ii = 0; ii < ergIds.Count && ii < stateBlockIds.Count; ++ii)
                {
                    ID ergId = ergIds[ii];
                    ID sbId = stateBlockIds[ii];

                    m_sbIdToErgId[sbId] = ergId;
                    m_ergIdToSbId[ergId] = sbId;
                }
            }

            //=========================================================================================
            // Implement Liaisons.Officer
            //=========================================================================================
            public void CleanUp()
            {
                // After this m_ff is null, so data and log entries created later receive a null
                // frame file.
                m_ff.Dispose();
                m_ff = null;
            }

            ////////////////////////////////////////////////////////////////////
            // FACTORY METHODS
            ////////////////////////////////////////////////////////////////////
            public Liaisons.LogEntry SudoMakeMeALogEntry(ID elementId)
            {
                ID toBeIndex;
                // elementId is looked up as an erg ID; if it is absent, TryGetValue leaves
                // toBeIndex at the default ID and the entry is still built.
                m_ergIdToSbId.TryGetValue(elementId, out toBeIndex);
                return new Database.Liaisons.OpenGL.GLLogEntry(m_ff, elementId, toBeIndex);
            }

            public Liaisons.State SudoMakeMeAState(ID elementId)
            {
                ID ergId;
                // Here elementId is treated as a state-block ID; an unknown one yields a GLState
                // with 0 for both IDs rather than null.
                if (m_sbIdToErgId.TryGetValue(elementId, out ergId))
                {
                    return new Database.Liaisons.OpenGL.GLState(m_sbm, elementId, ergId);
                }
                else
                    return new Database.Liaisons.OpenGL.GLState(m_sbm, 0, 0);
            }

            public Liaisons.Resource SudoMakeMeAResource(ID elementId)
            {
                return new Database.Liaisons.OpenGL.GLResource(m_sbm, elementId);
            }

            public Liaisons.Data SudoMakeMeAData(ID elementId)
            {
                return new Database.Liaisons.OpenGL.GLData(m_ff, m_sbm, elementId);
            }

            public Liaisons.Data SudoMakeMeATransientData(ID elementId)
            {
                // Differs from SudoMakeMeAData only by passing null in place of the state-block
                // manager.
                return new Database.Liaisons.OpenGL.GLData(m_ff, null, elementId);
            }

            public Liaisons.TextureLoader SudoLoadMeATexture(ID ergId, ID elementId, TextureLoaderCallback loadCompleteCallback)
            {
                return new Liaisons.OpenGL.GLTextureLoader(ergId, elementId, loadCompleteCallback);
            }

            public Liaisons.ShaderLoader SudoLoadMeAShader(ID elementId, Int32 stage, ShaderLoaderCallback loadCompleteCallback)
            {
                return new Database.Liaisons.OpenGL.GLShaderLoader(elementId, stage, loadCompleteCallback);
            }

            public Liaisons.FinalRenderTargetLoader SudoLoadMeTheFinalRenderTarget(FinalRenderTargetLoaderCallback loadCompleteCallback)
            {
                return new Database.Liaisons.OpenGL.GLFinalRenderTargetLoader(m_sbm, loadCompleteCallback);
            }

            public Liaisons.IntermediateRenderTargetLoader SudoLoadMeIntermediateRenderTargets(List<ID> RTIds, List<Database.Elements.Resource> RTResources, VERSION version, IntermediateRenderTargetLoaderCallback loadCompleteCallback)
            {
                return new Liaisons.OpenGL.GLIntermediateRenderTargetLoader(RTIds, RTResources, version, loadCompleteCallback);
            }

            public ConstantBufferLoader SudoLoadMeAConstantBuffer(ID ergId, ID constantBufferId, ConstantBufferType type, ConstantBufferLoaderCallback loadCompleteCallback)
            {
                // Callers receive null for constant-buffer loads here, and likewise for not-a-draw
                // loads below.
                return null;
            }

            public GeometryLoader SudoLoadMeGeometry(GeometryLoadingInfo info, GeometryLoaderCallback loadCompleteCallback)
            {
                return new Database.Liaisons.OpenGL.GLGeometryLoader(info, loadCompleteCallback);
            }

            public PipelineGeometryLoader SudoLoadMePipelineGeometry(GeometryLoadingInfo info, PipelineGeometryLoaderCallback loadCompleteCallback)
            {
                return new Database.Liaisons.OpenGL.GLPipelineGeometryLoader(info, loadCompleteCallback);
            }

            public NotADrawLoader SudoLoadMeNotADraw(ID ergId, List<Database.Elements.LogEntry> logEntries, Object userData, NotADrawLoaderCallback loadCompleteCallback)
            {
                return null;
            }

            public Roustabout SudoRoustMe(List<ID> ergIds)
            {
                return new GLRoustabout(ergIds);
            }

            /// <summary>
            /// The subtype queries below ignore their argument: every subtype becomes GRAPHICS_API
            /// and none is a region boundary.
            /// </summary>
            public UInt16 GetCaptureFileSystemInfoSubtype()
            {
                return 0;
            }

            public CALL_TYPE ConvertSubtypeToCallType(UInt16 subtype)
            {
                return CALL_TYPE.GRAPHICS_API;
            }

            public bool IsCallSubtypeARegionBoundary(UInt16 subtype)
            {
                return false;
            }
            
            public string[] GetShaderPipelineStages()
            {
                if (m_shaderPipelineStages == null)
                {
                    // Only vertex and pixel names are listed, matching the two entries of
                    // GetShaderStageList.
                    m_shaderPipelineStages = new string[] { LocalizationStrings.ShaderPipelineStageName_Vertex,
                                                            LocalizationStrings.ShaderPipelineStageName_Pixel };
                }
                return m_shaderPipelineStages;
            }

            public string[] GetShaderPipelineStageFileExtensionFilters()
            {
                if (m_shaderPipelineStageFileExtensionFilters == null)
                {
                    // An empty, non-null array, so no shader file filters are offered.
                    m_shaderPipelineStageFileExtensionFilters = new string[] { };
                }
                return m_shaderPipelineStageFileExtensionFilters;
            }

            public List<ShaderStage> GetShaderStageList()
            {
                if (m_shaderStageList == null)
                {
                    m_shaderStageList = new List<ShaderStage>(2);
                    m_shaderStageList.Add(ShaderStage.VS);
                    m_shaderStageList.Add(ShaderStage.PS);
                }
                return m_shaderStageList;
            }

            public string GetShaderStageString(ShaderStage shaderStage)
            {
                switch (shaderStage)
                {
                    case Liaisons.ShaderStage.VS: 
                        return LocalizationStrings.ShaderPipelineStageName_Vertex;
                    case Liaisons.ShaderStage.PS: 
                        // On this officer PS is named with the fragment-stage string, whereas
                        // GetShaderPipelineStages uses the pixel name.
                        return LocalizationStrings.ShaderPipelineStageName_Fragment;
                }
                return "Error:  Unsupported shader stage";
            }

            public int GetShaderStage(ShaderStage shaderStage)
            {
                // Indices match positions in GetShaderStageList (VS 0, PS 1); any other stage
                // gives -1.
                switch (shaderStage)
                {
                    case Liaisons.ShaderStage.VS:
                        return 0;
                    case Liaisons.ShaderStage.PS:
                        return 1;
                }
                return -1;
            }

            public string GetShaderConstantsName()
            {
                return LocalizationStrings.ShaderConstantsName_ConstantBuffer;
            }

            public bool IsValidPayloadVersion(UInt32 version)
            {
                // Every payload version is rejected.
                return false;
            }
        }
    }
}
