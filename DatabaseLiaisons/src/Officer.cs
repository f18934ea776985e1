/*
 * Direct3D 11 implementation of the officer. Its factory methods create DX11 liaisons, and they
 * reuse the shared DX1x and DX_Common loaders and the DX1x roustabout where those cover both APIs.
 * ConvertSubtypeToCallType and IsCallSubtypeARegionBoundary classify a log entry's subtype by
 * casting it to DX11PayloadLoader.API_TYPE. The shader-stage arrays and list are each built lazily
 * once, share one stage order, and GetShaderStage's indices follow that order.
 */
using System;
using System.Collections.Generic;
using DBCommon;
using Database;
using Database.Elements;
using Database.Liaisons;
using Database.Liaisons.DX1x;
using Database.Liaisons.DX_Common;
using Database.Liaisons.DX11;
using Database.Liaisons.DXGI;
using Database.Liaisons.DX10;

namespace Database.Liaisons
{
    namespace DX11
    {
        class Officer : DX_Common.OfficerDX, Liaisons.Officer
        {
            //=========================================================================================
            // CTORs
            //=========================================================================================
            public Officer()
                : base( true )
            {
            }

            //=========================================================================================
            // Implement Liaisons.Officer
            //=========================================================================================
            public void CleanUp()
            {
                State.CleanUp();
            }

            ////////////////////////////////////////////////////////////////////
            // FACTORY METHODS
            ////////////////////////////////////////////////////////////////////
            public Liaisons.LogEntry SudoMakeMeALogEntry( ID elementId )
            {
                return new DX11.LogEntry( elementId );
            }

            public Liaisons.State SudoMakeMeAState( ID elementId )
            {
                return new DX11.State( elementId );
            }

            public Liaisons.Resource SudoMakeMeAResource( ID elementId )
            {
                return new DX11.Resource( elementId );
            }

            public Database.Liaisons.Data SudoMakeMeAData( ID elementId )
            {
                return new DX11.Data( elementId );
            }

            public Database.Liaisons.Data SudoMakeMeATransientData( ID elementId )
            {
                // Transient data is built exactly like ordinary data.
                return SudoMakeMeAData( elementId );
            }

            /// <summary>
            /// Textures, shaders and pipeline geometry use DX11 loaders; the final render target
            /// uses the DX_Common loader, while intermediate targets, constant buffers and geometry
            /// use DX1x loaders.
            /// </summary>
            public TextureLoader SudoLoadMeATexture( ID ergId, ID elementId, TextureLoaderCallback loadCompleteCallback )
            {
                return new DX11.DX11TextureLoader( ergId, elementId, loadCompleteCallback );
            }

            public ShaderLoader SudoLoadMeAShader( ID elementId, Int32 stage, ShaderLoaderCallback loadCompleteCallback )
            {
                return new DX11.DX11ShaderLoader( elementId, stage, loadCompleteCallback );
            }

            public FinalRenderTargetLoader SudoLoadMeTheFinalRenderTarget( FinalRenderTargetLoaderCallback loadCompleteCallback )
            {
                return new DX_Common.FinalRenderTargetLoader( loadCompleteCallback );
            }

            public IntermediateRenderTargetLoader SudoLoadMeIntermediateRenderTargets(List<ID> RTIds, List<Database.Elements.Resource> RTResources, VERSION version, IntermediateRenderTargetLoaderCallback loadCompleteCallback)
            {
                return new DX1x.DX1xIntermediateRenderTargetLoader(RTIds, RTResources, version, loadCompleteCallback);
            }

            public ConstantBufferLoader SudoLoadMeAConstantBuffer( ID ergId, ID constantBufferId, ConstantBufferType type, ConstantBufferLoaderCallback loadCompleteCallback )
            {
                return new DX1x.DX1xConstantBufferLoader( ergId, constantBufferId, type, loadCompleteCallback );
            }

            public GeometryLoader SudoLoadMeGeometry( GeometryLoadingInfo info, GeometryLoaderCallback loadCompleteCallback )
            {
                return new DX1x.DX1xGeometryLoader( info, loadCompleteCallback );
            }

            public PipelineGeometryLoader SudoLoadMePipelineGeometry( GeometryLoadingInfo info, PipelineGeometryLoaderCallback loadCompleteCallback )
            {
                return new DX11.DX11PipelineGeometryLoader( info, loadCompleteCallback );
            }

            public NotADrawLoader SudoLoadMeNotADraw( ID ergId, List<Database.Elements.LogEntry> logEntries, Object userData, NotADrawLoaderCallback loadCompleteCallback )
            {
                // No not-a-draw loader is provided; callers receive null.
                return null;
            }

            public Roustabout SudoRoustMe( List<ID> ergIds )
            {
                // Render-target and depth-stencil gathering goes through DX1xRoustabout, which
                // handles DX10 and DX11 liaisons alike.
                return new DX1x.DX1xRoustabout( ergIds );
            }

            public UInt16 GetCaptureFileSystemInfoSubtype()
            {
                return 257;
            }


            public CALL_TYPE ConvertSubtypeToCallType(UInt16 subtype)
            {
                DX11PayloadLoader.API_TYPE value = (DX11PayloadLoader.API_TYPE)subtype;

                // The range test comes first, so any subtype from 1 to 254 is an annotation
                // whatever API_TYPE it casts to, e.g. 100 gives ANNOTATION_API. Subtype 0 and
                // values from 255 up are compared with the marker, begin-region and end-region
                // values, and otherwise count as GRAPHICS_API.
                if ((subtype >= 1) && (subtype < 255))
                {
                    return CALL_TYPE.ANNOTATION_API;
                }
                else if (value == DX11PayloadLoader.API_TYPE.API_IGPA_GT_SETMARKER)
                {
                    return CALL_TYPE.PERF_HINT;
                }
                else if (value == DX11PayloadLoader.API_TYPE.API_IGPA_GT_BEGINREGION)
                {
                    return CALL_TYPE.BEGIN_REGION;
                }
                else if (value == DX11PayloadLoader.API_TYPE.API_IGPA_GT_ENDREGION)
                {
                    return CALL_TYPE.END_REGION;
                }
                else
                {
                    return CALL_TYPE.GRAPHICS_API;
                }
            }

            public bool IsCallSubtypeARegionBoundary(UInt16 subtype)
            {
                bool isRegionSubtype = false;
                DX11PayloadLoader.API_TYPE value = (DX11PayloadLoader.API_TYPE)subtype;
                // Exactly five subtypes are boundaries: creating a render-target view and the four
                // OMSetRenderTargets variants on the device context and context1; every other
                // value returns false.
                switch (value)
                {
                    case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICE_CREATERENDERTARGETVIEW:
                    case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_OMSETRENDERTARGETS:
                    case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT_OMSETRENDERTARGETSANDUNORDEREDACCESSVIEWS:
                    case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT1_OMSETRENDERTARGETS:
                    case DX11PayloadLoader.API_TYPE.API_ID3D11DEVICECONTEXT1_OMSETRENDERTARGETSANDUNORDEREDACCESSVIEWS:
                        isRegionSubtype = true;
                        break;
                    default:
                        break;
                }
                return isRegionSubtype;
            }

            public bool IsValidPayloadVersion(UInt32 version)
            {
                // Only payload version 6 is accepted.
                return version == 6;
            }

            public string[] GetShaderPipelineStages()
            {
                // Built on the first call and cached; later calls return the same array instance.
                if (m_shaderPipelineStages == null)
                {
                    m_shaderPipelineStages = new string[] { LocalizationStrings.ShaderPipelineStageName_Vertex, 
                                                            LocalizationStrings.ShaderPipelineStageName_Hull, 
                                                            LocalizationStrings.ShaderPipelineStageName_Domain, 
                                                            LocalizationStrings.ShaderPipelineStageName_Geometry, 
                                                            LocalizationStrings.ShaderPipelineStageName_Pixel, 
                                                            LocalizationStrings.ShaderPipelineStageName_Compute };
                }
                return m_shaderPipelineStages;
            }

            public string[] GetShaderPipelineStageFileExtensionFilters()
            {
                if (m_shaderPipelineStageFileExtensionFilters == null)
                {
                    // The filters are in the same stage order as the stage names, so index i of
                    // one array matches index i of the other.
                    m_shaderPipelineStageFileExtensionFilters = new string[] { LocalizationStrings.ShaderPipelineStageFileFilterExtension_Vertex, 
                                                                               LocalizationStrings.ShaderPipelineStageFileFilterExtension_Hull, 
                                                                               LocalizationStrings.ShaderPipelineStageFileFilterExtension_Domain, 
                                                                               LocalizationStrings.ShaderPipelineStageFileFilterExtension_Geometry, 
                                                                               LocalizationStrings.ShaderPipelineStageFileFilterExtension_Pixel, 
                                                                               LocalizationStrings.ShaderPipelineStageFileFilterExtension_Compute };
                }
                return m_shaderPipelineStageFileExtensionFilters;
            }

            public List<ShaderStage> GetShaderStageList()
            {
                if (m_shaderStageList == null)
                {
                    // Capacity 6 matches the six stages added, and their order is the one
                    // GetShaderStage numbers.
                    m_shaderStageList = new List<ShaderStage>(6);
                    m_shaderStageList.Add(ShaderStage.VS);
                    m_shaderStageList.Add(ShaderStage.HS);
                    m_shaderStageList.Add(ShaderStage.DS);
                    m_shaderStageList.Add(ShaderStage.GS);
                    m_shaderStageList.Add(ShaderStage.PS);
                    m_shaderStageList.Add(ShaderStage.CS);
                }
                return m_shaderStageList;
            }

            public string GetShaderStageString(Liaisons.ShaderStage shaderStage)
            {
                switch (shaderStage)
                {
                    case Liaisons.ShaderStage.VS:
                        return LocalizationStrings.ShaderPipelineStageName_Vertex;
                    case Liaisons.ShaderStage.HS:
                        return LocalizationStrings.ShaderPipelineStageName_Hull;
                    case Liaisons.ShaderStage.DS:
                        return LocalizationStrings.ShaderPipelineStageName_Domain;
                    case Liaisons.ShaderStage.GS:
                        return LocalizationStrings.ShaderPipelineStageName_Geometry;
                    case Liaisons.ShaderStage.PS:
                        return LocalizationStrings.ShaderPipelineStageName_Pixel;
                    case Liaisons.ShaderStage.CS:
                        return LocalizationStrings.ShaderPipelineStageName_Compute;
                }
                // An unknown stage gets a fixed, unlocalized error string rather than an
                // exception.
                return "Error:  Unsupported shader stage";
            }

            public int GetShaderStage(Liaisons.ShaderStage shaderStage)
            {
                switch (shaderStage)
                {
                    // Returns each stage's position in GetShaderStageList and in the two string
                    // arrays (VS 0 through CS 5); anything else gives -1.
                    case Liaisons.ShaderStage.VS:
                        return 0;
                    case Liaisons.ShaderStage.HS:
                        return 1;
                    case Liaisons.ShaderStage.DS:
                        return 2;
                    case Liaisons.ShaderStage.GS:
                        return 3;
                    case Liaisons.ShaderStage.PS:
                        return 4;
                    case Liaisons.ShaderStage.CS:
                        return 5;
                }
                return -1;
            }

            public string GetShaderConstantsName()
            {
                return LocalizationStrings.ShaderConstantsName_ConstantBuffer;
            }
        }
    }
}
