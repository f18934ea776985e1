/*
 * Fetches everything a D3D1x draw needs, synchronously and per shader stage: constant buffers,
 * shaders and textures. Each helper sends a request through LiaisonsBase.MisterOfficer, then
 * blocks the calling thread on a wait handle until the load callback fires. The requests are keyed
 * by m_elementId and by what the state block's liaison reports. GetTextures also fills the base
 * class's per-stage texture-to-slot dictionaries, which GetTextureSlot reads later, so a slot can
 * only be found after GetTextures has run for that stage. GeometryLoaded stores the finished
 * geometry loader and announces completion.
 */
using System;
using System.Threading;
using DBCommon;
using GT;
using static Database.Liaisons.State;
using Database.Elements;
using FrameElementsManaged;

namespace Database.Liaisons.DX1x
{
    public class DX1xPipelineGeometryLoader : PipelineGeometryLoader
    {
        public DX1xPipelineGeometryLoader( GeometryLoadingInfo info, PipelineGeometryLoaderCallback loadCompleteCallback )
            : base( info, loadCompleteCallback )
        {
        }

        /// <summary>
        /// Stores the loaded geometry before calling AnnounceCompletion, so the GeometryLoader
        /// property already returns it once completion is announced.
        /// </summary>
        protected void GeometryLoaded( GeometryLoader loaderObject )
        {
            m_geometryLoader = loaderObject;
            AnnounceCompletion();
        }

        /// <summary>
        /// Requests one constant buffer for this element and blocks until the load callback signals
        /// the event, then returns the loader's binary data.
        /// </summary>
        protected byte[] GetConstantBufferData( ID constantBufferID, ConstantBufferType bufferType )
        {
            using( AutoResetEvent arEvent = new AutoResetEvent( false ) )
            {
                ConstantBufferLoader loader = LiaisonsBase.MisterOfficer.SudoLoadMeAConstantBuffer( m_elementId, constantBufferID, 
                    bufferType, (ConstantBufferLoader l ) => { arEvent.Set(); } );
                // A null loader means no request is pending, so null is returned at once instead
                // of waiting on an event that would never be set.
                if( loader == null )
                {
                    return null;
                }
                // An AutoResetEvent stays signalled until a wait consumes it, so this returns at
                // once even if the callback ran before the loader was returned.
                arEvent.WaitOne();

                return loader.BinaryData;
            }
        }

        /// <summary>
        /// Builds one binding for each constant buffer that the liaison reports for the stage,
        /// loading the buffers one after another.
        /// </summary>
        protected System.Collections.Generic.List<ConstantBufferBindings> GetConstantBufferBindings( ShaderStage shaderStage )
        {
            System.Collections.Generic.List<ConstantBufferBindings> returnList = new System.Collections.Generic.List<ConstantBufferBindings>();

            System.Collections.Generic.List<ConstantBufferInfo> infoList = m_stateBlock.MyLiaison.GetConstantBufferInfo( shaderStage );
            foreach( ConstantBufferInfo info in infoList )
            {
                ConstantBufferBindings bufferBindings = new ConstantBufferBindings();
                // The buffer name is parsed as a decimal slot number: a name of "3" gives slot 3,
                // and a non-numeric name makes Convert.ToUInt32 throw FormatException.
                bufferBindings.slot = System.Convert.ToUInt32( info.name );
                // This may be null when the officer returns no loader; the binding is still added.
                bufferBindings.constantBuffer = GetConstantBufferData( info.id, ConstantBufferType.MIXED );

                returnList.Add( bufferBindings );
            }
            return returnList;
        }

        /// <summary>
        /// Returns null for shader ID 0 without issuing any request; otherwise it blocks until the
        /// officer's callback hands back a loader.
        /// </summary>
        protected ShaderLoader GetShaderLoader( ID shaderId, ShaderStage shaderStage )
        {
            if( shaderId == (ID)0 )
            {
                return null;
            }

            int shaderStageInt = LiaisonsBase.MisterOfficer.GetShaderStage( shaderStage );

            ShaderLoader returnValue = null;
            using( ManualResetEvent loadEvent = new ManualResetEvent( false ) )
            {
                // The integer status passed to the callback is ignored; whatever loader the
                // callback receives, including null, is returned.
                LiaisonsBase.MisterOfficer.SudoLoadMeAShader( shaderId, shaderStageInt, ( ShaderLoader loader, int retVal ) =>
                {
                    returnValue = loader;
                    loadEvent.Set();
                } );
                loadEvent.WaitOne();
            }
            return returnValue;
        }

        /// <summary>
        /// Loads each bound texture of a stage and records the slot each texture ID occupies, so
        /// that GetTextureSlot can answer later.
        /// </summary>
        protected System.Collections.Generic.List<TextureLoader> GetTextures( ShaderStage shaderStage )
        {
            System.Collections.Generic.List<ID> textureIds = m_stateBlock.MyLiaison.GetTextureSlotsAndIds( shaderStage );

            System.Collections.Generic.List<TextureLoader> returnValue = new System.Collections.Generic.List<TextureLoader>();
            // index counts every slot, empty ones included, while empty slots add no loader. For
            // example, IDs [5, 0, 7] give two loaders, with texture 5 at slot 0 and texture 7 at
            // slot 2.
            int index = 0;
            foreach( ID texId in textureIds )
            {
                if( texId != (ID)0 )
                {
                    TextureLoader loader = null;
                    using ( ManualResetEvent loadEvent = new ManualResetEvent( false ) )
                    {
                        LiaisonsBase.MisterOfficer.SudoLoadMeATexture( m_elementId, texId, ( TextureLoader l ) =>
                        {
                            loader = l;
                            loadEvent.Set();
                        } );
                        loadEvent.WaitOne();
                    }
                    returnValue.Add( loader );

                    // Only the VS, HS, DS and GS stages are accepted. Any other stage throws here,
                    // but only once a nonzero ID is met, after its loader was added; with no bound
                    // textures the method returns an empty list instead.
                    switch( shaderStage )
                    {
                        case ShaderStage.VS:
                            // If a texture ID is bound to several slots of a stage, the last slot
                            // overwrites the earlier ones.
                            m_vertexTextureToSlot[texId] = index;
                            break;
                        case ShaderStage.HS:
                            m_hullTextureToSlot[texId] = index;
                            break;
                        case ShaderStage.DS:
                            m_domainTextureToSlot[texId] = index;
                            break;
                        case ShaderStage.GS:
                            m_geometryTextureToSlot[texId] = index;
                            break;
                        default:
                            throw new ManagedException( GT.MANAGED_ERROR_CLASS.ERROR_D3D_MANAGED, GT.MANAGED_RETURN.INVALID_PARAMETERS, "Shader stage is not supported." );
                    }
                }
                ++index;
            }
            return returnValue;
        }

        public override int GetTextureSlot( ID texId, ShaderStage shaderStage )
        {
            int returnValue = -1;
            System.Collections.Generic.Dictionary<ID, int> textureDictionary = null;

            switch( shaderStage )
            {
                case ShaderStage.VS:
                    textureDictionary = m_vertexTextureToSlot;
                    break;
                case ShaderStage.HS:
                    textureDictionary = m_hullTextureToSlot;
                    break;
                case ShaderStage.DS:
                    textureDictionary = m_domainTextureToSlot;
                    break;
                case ShaderStage.GS:
                    textureDictionary = m_geometryTextureToSlot;
                    break;
                default:
                    throw new ManagedException( GT.MANAGED_ERROR_CLASS.ERROR_D3D_MANAGED, GT.MANAGED_RETURN.INVALID_PARAMETERS, "Shader stage is not supported." );
            }

            // TryGetValue sets the out value to 0 on a miss, so -1 must be restored here or an
            // unrecorded texture would look like slot 0.
            if( !textureDictionary.TryGetValue(texId, out returnValue) )
            {
                returnValue = -1;
            }

            return returnValue;
        }
    }
}
