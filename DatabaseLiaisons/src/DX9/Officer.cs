/*
 * Serves as the DX9 officer: it builds DX9-specific element wrappers and loaders, classifies raw
 * capture call subtypes, accepts payload versions and describes the DX9 shader stages. The factory
 * methods construct a new object on every call and hand the caller's callback to the loader, which
 * reports completion through it. The subtype checks cast the raw number to
 * DX9PayloadLoader.API_TYPE and test it against ranges and named values. The shader-stage methods
 * share one index order, vertex at 0 and pixel at 1, and the lists they return are built on first
 * use and then reused.
 */
using System;
using System.Collections.Generic;

using Database;
using Database.Elements;
using Database.Liaisons;
using Database.Liaisons.DX_Common;
using DBCommon;

namespace Database.Liaisons.DX9
{
    // this class is indented to be an internal part of the Database.Liaisons name space
    class Officer : OfficerDX, Database.Liaisons.Officer
    {
        public Officer() : base(false) { }

        // This function cleans up any static structures within the DLL that will cause memory leaks if not freed.
        public void CleanUp()
        {
            // State.CleanUp is called on the type, not on an instance, so it acts on state shared
            // by every Officer and not just this one.
            State.CleanUp();
        }

        /// <summary>
        /// Each SudoMakeMeA method wraps only the element ID and returns a fresh object, so two
        /// calls with the same ID give two distinct instances.
        /// </summary>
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

        /// <summary>
        /// Transient data gets no type of its own; it goes through SudoMakeMeAData and so is built
        /// exactly like ordinary data.
        /// </summary>
        public Database.Liaisons.Data SudoMakeMeATransientData(ID elementId)
        {
            return SudoMakeMeAData(elementId);
        }

        /// <summary>
        /// Each loader method returns the loader right away, and the supplied callback travels into
        /// it so completion is reported later through that callback.
        /// </summary>
        public TextureLoader SudoLoadMeATexture(ID ergId, ID elementId, TextureLoaderCallback loadCompleteCallback)
        {
            return new DX9TextureLoader( ergId, elementId, loadCompleteCallback );
        }

        public ShaderLoader SudoLoadMeAShader(ID elementId, int stage, ShaderLoaderCallback loadCompleteCallback)
        {
            return new DX9ShaderLoader(elementId, stage, loadCompleteCallback);
        }

        /// <summary>
        /// This loader is the shared DX_Common type rather than a DX9 one, and it takes only the
        /// callback because no element IDs are involved.
        /// </summary>
        public FinalRenderTargetLoader SudoLoadMeTheFinalRenderTarget( FinalRenderTargetLoaderCallback loadCompleteCallback )
        {
            return new Database.Liaisons.DX_Common.FinalRenderTargetLoader( loadCompleteCallback );
        }

        public IntermediateRenderTargetLoader SudoLoadMeIntermediateRenderTargets(List<ID> RTIds, List<Database.Elements.Resource> RTResources, VERSION version, IntermediateRenderTargetLoaderCallback loadCompleteCallback)
        {
            return new DX9IntermediateRenderTargetLoader(RTIds, RTResources, version, loadCompleteCallback);
        }

        public ConstantBufferLoader SudoLoadMeAConstantBuffer(ID ergId, ID constantBufferId, ConstantBufferType type, ConstantBufferLoaderCallback loadCompleteCallback)
        {
            return new DX9ConstantBufferLoader(ergId, constantBufferId, type, loadCompleteCallback);
        }

        public GeometryLoader SudoLoadMeGeometry(GeometryLoadingInfo info, GeometryLoaderCallback loadCompleteCallback)
        {
            return new DX9GeometryLoader(info, loadCompleteCallback);
        }

        public PipelineGeometryLoader SudoLoadMePipelineGeometry(GeometryLoadingInfo info, PipelineGeometryLoaderCallback loadCompleteCallback)
        {
            return new DX9PipelineGeometryLoader(info, loadCompleteCallback);
        }

        public NotADrawLoader SudoLoadMeNotADraw(ID ergId, List<Database.Elements.LogEntry> logEntries, object userData, NotADrawLoaderCallback loadCompleteCallback)
        {
            return new DX9NotADrawLoader(ergId, logEntries, userData, loadCompleteCallback);
        }

        // person in charge of gathering resources for an inspection of a single DPC.
        public Roustabout SudoRoustMe(List<ID> ergIds)
        {
            return new DX9Roustabout(ergIds);
        }

        public UInt16 GetCaptureFileSystemInfoSubtype()
        {
            // The fixed value 257 is returned as is for every call; the subtype that
            // ConvertSubtypeToCallType receives is a separate input.
            return 257;
        }

        public CALL_TYPE ConvertSubtypeToCallType(UInt16 subtype)
        {
            // The order of the checks decides the result, because the first matching branch wins.
            // The numeric range test runs first, so a named subtype whose value falls in 2 to 254
            // becomes DRAW before its name is checked. For example, subtype 100 gives DRAW, 600
            // gives COM, and 1 gives OTHER unless it matches one of the named values.
            var t = (DX9PayloadLoader.API_TYPE)subtype;
            CALL_TYPE toReturn;
            // Both bounds are exclusive, so 1 and 255 are not draws.
            if ( ( (int)t > 1 ) && ( (int)t < 255 ) )
            {
                toReturn = CALL_TYPE.DRAW;
            }
            else if ( ( t == DX9PayloadLoader.API_TYPE.API_IGPA_GT_SETMARKER )
                   || ( t == DX9PayloadLoader.API_TYPE.API_EXPORT_D3DPERF_SETMARKER ) )
            {
                toReturn = CALL_TYPE.MARKER;
            }
            else if ( ( t == DX9PayloadLoader.API_TYPE.API_IGPA_GT_BEGINREGION )
                   || ( t == DX9PayloadLoader.API_TYPE.API_EXPORT_D3DPERF_BEGINEVENT ) )
            {
                toReturn = CALL_TYPE.BEGIN_REGION;
            }
            else if ( ( t == DX9PayloadLoader.API_TYPE.API_IGPA_GT_ENDREGION )
                   || ( t == DX9PayloadLoader.API_TYPE.API_EXPORT_D3DPERF_ENDEVENT ) )
            {
                toReturn = CALL_TYPE.END_REGION;
            }
            else if ( ( t == DX9PayloadLoader.API_TYPE.API_IDIRECT3DDEVICE9_SETSTREAMSOURCEFREQ )
                   || ( t == DX9PayloadLoader.API_TYPE.API_IDIRECT3DDEVICE9EX_SETSTREAMSOURCEFREQ ) )
            {
                toReturn = CALL_TYPE.INSTANCE_MARKER;
            }
            else if ( ( (int)t > 512
                  && (int)t < 767 ) )
            {
                toReturn = CALL_TYPE.COM;
            }
            else
            {
                toReturn = CALL_TYPE.OTHER;
            }

            return toReturn;
        }

        /// <summary>
        /// Returns true for Present, Reset and SetRenderTarget on either device form, and also for
        /// PresentEx and ResetEx on the Ex device; every other subtype gives false.
        /// </summary>
        public bool IsCallSubtypeARegionBoundary( UInt16 subtype )
        {
            bool toReturn = false;
            DX9PayloadLoader.API_TYPE type = (DX9PayloadLoader.API_TYPE)subtype;

            switch( type )
            {
                case DX9PayloadLoader.API_TYPE.API_IDIRECT3DDEVICE9EX_PRESENT:
                case DX9PayloadLoader.API_TYPE.API_IDIRECT3DDEVICE9EX_PRESENTEX:
                case DX9PayloadLoader.API_TYPE.API_IDIRECT3DDEVICE9EX_RESET:
                case DX9PayloadLoader.API_TYPE.API_IDIRECT3DDEVICE9EX_RESETEX:
                case DX9PayloadLoader.API_TYPE.API_IDIRECT3DDEVICE9EX_SETRENDERTARGET:
                case DX9PayloadLoader.API_TYPE.API_IDIRECT3DDEVICE9_PRESENT:
                case DX9PayloadLoader.API_TYPE.API_IDIRECT3DDEVICE9_RESET:
                case DX9PayloadLoader.API_TYPE.API_IDIRECT3DDEVICE9_SETRENDERTARGET:
                    {
                        toReturn = true;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }

            return toReturn;
        }

        public bool IsValidPayloadVersion( UInt32 version )
        {
            // Only version 13 passes; every other value, including 0, leaves isValid false.
            bool isValid = false;

            // Validate this is a valid payload version.
            switch( version )
            {
                case 13:
                    {
                        // This is a current version.
                        isValid = true;
                        break;
                    }
            }

            return isValid;
        }

        public string[] GetShaderPipelineStages()
        {
            // The array is built once and the same instance is returned on every later call, so a
            // caller that writes into it changes what later callers see. The vertex-then-pixel
            // order matches the indices from GetShaderStage.
            if( m_shaderPipelineStages == null )
            {
                m_shaderPipelineStages = new string[]{ LocalizationStrings.ShaderPipelineStageName_Vertex,
                                                       LocalizationStrings.ShaderPipelineStageName_Pixel };
            }
            return m_shaderPipelineStages;
        }

        public string[] GetShaderPipelineStageFileExtensionFilters()
        {
            if( m_shaderPipelineStageFileExtensionFilters == null )
            {
                // The file filters use the same vertex-then-pixel order, so they line up by index
                // with GetShaderPipelineStages.
                m_shaderPipelineStageFileExtensionFilters = new string[]{ LocalizationStrings.ShaderPipelineStageFileFilterExtension_Vertex,
                                                                          LocalizationStrings.ShaderPipelineStageFileFilterExtension_Pixel };
            }
            return m_shaderPipelineStageFileExtensionFilters;
        }

        public List<Database.Liaisons.ShaderStage> GetShaderStageList()
        {
            if( m_shaderStageList == null )
            {
                // Capacity 2 covers the only two stages DX9 lists here, VS and PS, in the same
                // order as the name arrays.
                m_shaderStageList = new List<ShaderStage>(2);
                m_shaderStageList.Add( ShaderStage.VS );
                m_shaderStageList.Add( ShaderStage.PS );
            }
            return m_shaderStageList;
        }

        public string GetShaderStageString( Database.Liaisons.ShaderStage shaderStage )
        {
            // A stage other than VS or PS is not an exception; it returns this fixed error text
            // instead.
            string stageString = "Error:  Unsupported shader stage";
            switch( shaderStage )
            {
                case ShaderStage.VS:
                {
                    stageString = LocalizationStrings.ShaderPipelineStageName_Vertex;
                    break;
                }
                case ShaderStage.PS:
                {
                    stageString = LocalizationStrings.ShaderPipelineStageName_Pixel;
                    break;
                }
            }
            return stageString;
        }

        public int GetShaderStage( ShaderStage shaderStage )
        {
            switch( shaderStage )
            {
                case ShaderStage.VS:
                {
                    // These indices, 0 for VS and 1 for PS, line up with the entries of the cached
                    // stage arrays.
                    return 0;
                }
                case ShaderStage.PS:
                {
                    return 1;
                }
            }
            // -1 marks any stage DX9 does not support, so callers must check for it before using
            // the result as an array index.
            return -1;
        }

        public String GetShaderConstantsName()
        {
            return LocalizationStrings.ShaderConstantsName_ConstantRegister;
        }
    }
}
