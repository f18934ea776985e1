/*
 * Wraps one captured Direct3D 11 state block so it can be decoded, inspected, edited and encoded
 * again. FromBuffer decodes the bytes and snapshots the shader and texture bindings into
 * OriginalRenderState, which edits such as SetShaderAtPipelineStage then change.
 * GetResourceDependencies lists the referenced state, sampler and texture resources in a fixed
 * order, and GotTheSubResources consumes the fetched resources in that same order. ToBuffer writes
 * the edited snapshot back into the block, lays the two ActiveOverrides sets on top, and encodes
 * the result. Mip-level texture views created by SetMaxMipLevel are cached in static dictionaries
 * shared by every instance until CleanUp replaces them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ThreeD;

using Database.Elements;

using DBCommon;

namespace Database.Liaisons.DX11
{
    public class State : Database.Liaisons.DX1x.State
    {
        // the api specific state block
        protected DX11PayloadLoader.StateBlockD3D11 m_stateBlock;

        /// <summary>
        /// Base values that ApplyComponentModifications writes back into the block before overrides
        /// are applied. The resource arrays are cloned, so later assignments of override arrays to
        /// the block never alter these copies. Shader ids here are changed by
        /// SetShaderAtPipelineStage, so "original" means the edited base state without overrides,
        /// not the captured one.
        /// </summary>
        protected class OriginalRenderState
        {
            public UInt32[] originalTexturesVS;
            public UInt32[] originalTexturesHS;
            public UInt32[] originalTexturesDS;
            public UInt32[] originalTexturesGS;
            public UInt32[] originalTexturesPS;
            public UInt32[] originalTexturesCS;

            public UInt32 vertexShader;
            public UInt32 hullShader;
            public UInt32 domainShader;
            public UInt32 geometryShader;
            public UInt32 pixelShader;

            public UInt32 scissorRects;
            public UInt32 optionsFlags;

            public UInt32 computeShader;

            public OriginalRenderState(DX11PayloadLoader.StateBlockD3D11 stateBlock)
            {
                originalTexturesVS = (UInt32[])stateBlock.VertexShaderResourceIDs.Clone();
                originalTexturesHS = (UInt32[])stateBlock.HullShaderResourceIDs.Clone();
                originalTexturesDS = (UInt32[])stateBlock.DomainShaderResourceIDs.Clone();
                originalTexturesGS = (UInt32[])stateBlock.GeometryShaderResourceIDs.Clone();
                originalTexturesPS = (UInt32[])stateBlock.PixelShaderResourceIDs.Clone();
                originalTexturesCS = (UInt32[])stateBlock.ComputeShaderResourceIDs.Clone();

                vertexShader = stateBlock.VertexShaderID;
                hullShader = stateBlock.HullShaderID;
                domainShader = stateBlock.DomainShaderID;
                geometryShader = stateBlock.GeometryShaderID;
                pixelShader = stateBlock.PixelShaderID;
                computeShader = stateBlock.ComputeShaderID;

                scissorRects = stateBlock.ScissorRectsID;

                optionsFlags = stateBlock.ProcessingOptionsFlags;
            }
        }
        /// <summary>
        /// Built by SaveOriginalRenderingStates on every FromBuffer; the shader getters and
        /// GetTextureIds read it, so they need a prior FromBuffer.
        /// </summary>
        protected OriginalRenderState m_originalRenderState;

        //
        // State override
        //
        protected class ActiveOverrides : Database.Liaisons.State.ActiveOverridesBase 
        {
            /// <summary>
            /// Bit mask of active overrides; bit n stands for PlyableRenderStates value n and
            /// selects a case in ApplyOverrides.
            /// </summary>
            private UInt32 m_active;
            /// <summary>
            /// Working copy for the replace-every-texture override; ApplyOverrides overwrites its
            /// non-zero entries in place.
            /// </summary>
            private UInt32[] m_textureOverrideAll;
            /// <summary>
            /// Pixel-shader texture array with individual slots swapped by ReplaceTextureView.
            /// </summary>
            private UInt32[] m_textureOverrideSelected;

            /// <summary>
            /// Override values indexed by PlyableRenderStates value; only indices 0 and 5 are read
            /// by ApplyOverrides.
            /// </summary>
            private UInt32[] m_overrides = new UInt32[6];

            /// <summary>
            /// Both texture arrays start as separate clones of the pixel-shader bindings, so
            /// editing one never touches the other or the snapshot.
            /// </summary>
            public ActiveOverrides(OriginalRenderState original)
            {
                m_textureOverrideAll = (UInt32[])(original.originalTexturesPS.Clone());
                m_textureOverrideSelected = (UInt32[])(original.originalTexturesPS.Clone());
            }

            public void EnableOverride(DX1x.State.PlyableRenderStates state, UInt32 value)
            {
                // The index and the shift both come from the enum value, so a value of 6 or more
                // overflows the six-entry array.
                m_overrides[(int)state] = value;
                UInt32 mask = (UInt32)(1 << (int)state);
                m_active |= mask;
            }

            /// <summary>
            /// Clears only the bit; the stored value in m_overrides stays and is reused if the
            /// override is enabled again without a new value.
            /// </summary>
            public void DisableOverride(DX1x.State.PlyableRenderStates state)
            {
                UInt32 mask = (UInt32)(1 << (int)state);
                unchecked { m_active &= (UInt32)~mask; }
            }

            public override void DisableAllOverrides()
            {
                m_active = (UInt32)0;
                DisableAllPlaybackOverrides(false);
            }

            /// <summary>
            /// Bit 4 (1 &lt;&lt; 4 = 16) is the flag ApplyOverrides reads to install
            /// m_textureOverrideSelected. Replaced slots stay replaced until this object is rebuilt
            /// by FromBuffer.
            /// </summary>
            public void ReplaceTextureView(int slot, ID viewOverride)
            {
                m_textureOverrideSelected[slot] = viewOverride;
                UInt32 mask = (UInt32)16;
                m_active |= mask;
            }

            /// <summary>
            /// Walks m_active from the lowest bit, shifting right until no bits remain. Example:
            /// m_active = 0b110001 runs case 0, then case 4, then case 5, so the replace-all array
            /// from case 5 wins over the slot-selected array. Set bits with no case are passed
            /// over. The arrays are assigned by reference, so the block shares them with this
            /// object until ApplyComponentModifications reassigns them.
            /// </summary>
            public void ApplyOverrides(DX11PayloadLoader.StateBlockD3D11 stateBlock, OriginalRenderState original)
            {
                UInt32 overrideIndex = 0;

                for (UInt32 activeOverrides = m_active; activeOverrides != 0; overrideIndex++, activeOverrides >>= 1)
                {
                    if ((activeOverrides & 1) != 0)
                    {
                        switch (overrideIndex)
                        {
                            case 0:
                                stateBlock.PixelShaderID = m_overrides[overrideIndex];
                                break;
                            case 4:
                                stateBlock.PixelShaderResourceIDs = m_textureOverrideSelected;
                                break;
                            case 5:
                                // Only non-zero slots are replaced, so unbound slots stay unbound;
                                // once a slot holds the override id it keeps it on later calls.
                                UInt32 overrideTexID = m_overrides[overrideIndex];
                                for (int i = 0; i < m_textureOverrideAll.Length; i++)
                                {
                                    if (m_textureOverrideAll[i] != (UInt32)0)
                                        m_textureOverrideAll[i] = overrideTexID;
                                }
                                stateBlock.PixelShaderResourceIDs = m_textureOverrideAll;
                                break;
                        }
                    }
                }
            }
        };

        /// <summary>
        /// Two independent override sets; ApplyComponentModifications applies index 0 then index 1,
        /// so index 1 wins on any field both touch. SetMaxMipLevel always uses index 0.
        /// </summary>
        protected ActiveOverrides[] m_activeOverrides = new ActiveOverrides[2];

        /// <summary>
        /// Per texture id, maps a most-detailed mip level to the id of the view element created for
        /// it, so asking twice for one level reuses the same element. Static, so shared by all
        /// State instances.
        /// </summary>
        private static Dictionary<ID, Dictionary<int, ID>> m_textureMipOverrides = 
            new Dictionary<ID, Dictionary<int, ID>>();
        /// <summary>
        /// Texture view payloads keyed by resource id, filled by GotTheSubResources and read by
        /// SetMaxMipLevel; it is also the lock object used while writing it.
        /// </summary>
        private static Dictionary<ID, DX11PayloadLoader.Resource> m_textureViews = 
            new Dictionary<ID, DX11PayloadLoader.Resource>();

        public State(ID elementId) : base(elementId) {}

        /// <summary>
        /// Hides the base CleanUp and drops both static caches by replacing them with new
        /// dictionaries.
        /// </summary>
        public new static void CleanUp()
        {
            m_textureMipOverrides = new Dictionary<ID, Dictionary<int, ID>>();
            m_textureViews = new Dictionary<ID, DX11PayloadLoader.Resource>();
        }

        //
        // Liaison overrides
        //
        public override void FromBuffer(Byte[] buffer, UInt16 subtype)
        {
            // The subtype is kept because ToBuffer needs it to choose the encoding.
            m_subtype = subtype;

			DX11PayloadLoader.StateBlock stateBlock = DX11PayloadLoader.LoadStateBlock((DX11PayloadLoader.STATEBLOCK_TYPE)subtype, buffer);
			// The cast throws InvalidCastException if the loader returns a block of another type.
			m_stateBlock = (DX11PayloadLoader.StateBlockD3D11)stateBlock;

            InvalidateComponents();
            m_initializationBufferSize = buffer.Length;

            // Order matters: the snapshot must exist before the override sets are built, because
            // their constructors clone its pixel-shader array. Every load therefore discards all
            // earlier overrides.
            SaveOriginalRenderingStates();
            for (int i = 0; i < m_activeOverrides.Length; i++)
                m_activeOverrides[i] = new ActiveOverrides(m_originalRenderState);
        }

		public override Byte[] ToBuffer()
		{
			// Rewrites the block from the edited snapshot plus overrides, so an encoded buffer
			// always reflects the latest edits.
			ApplyComponentModifications();
			return DX11PayloadLoader.EncodeStateBlock((DX11PayloadLoader.STATEBLOCK_TYPE)m_subtype, m_stateBlock);
		}

        /// <summary>
        /// The order of ids here is the contract with GotTheSubResources: blend, depth-stencil,
        /// rasterizer, then non-zero samplers of VS, HS, DS, GS and PS, then textures. Counts are
        /// cached only on the first call with onlyExperimentModified false; until then the three
        /// state flags are recomputed on each call.
        /// </summary>
        public override List<ID> GetResourceDependencies(Boolean onlyExperimentModified)
        {
            List<ID> ids = new List<ID>();

            if (!m_dependenciesCalculated)
            {
                // A zero id means the stage state is not bound, so it is neither requested nor
                // expected back.
                m_bHasBlendState = 0 != m_stateBlock.BlendStateID;
                m_bHasDepthStencilState = 0 != m_stateBlock.DepthStencilStateID;
                m_bHasRasterizerState = 0 != m_stateBlock.RasterizerStateID;
            }

            if (m_bHasBlendState) 
                ids.Add(m_stateBlock.BlendStateID);
            if (m_bHasDepthStencilState) 
                ids.Add(m_stateBlock.DepthStencilStateID);
            if (m_bHasRasterizerState) 
                ids.Add(m_stateBlock.RasterizerStateID);

            if (!onlyExperimentModified)
            {
                int numSamplerStateVS = 0;
                foreach (UInt32 nextSampler in m_stateBlock.VertexShaderSamplerStateIDs)
                {
                    if (0 != nextSampler)
                    {
                        ids.Add(nextSampler);
                        ++numSamplerStateVS;
                    }
                }

                int numSamplerStateHS = 0;
                foreach (UInt32 nextSampler in m_stateBlock.HullShaderSamplerStateIDs)
                {
                    if (0 != nextSampler)
                    {
                        ids.Add(nextSampler);
                        ++numSamplerStateHS;
                    }
                }

                int numSamplerStateDS = 0;
                foreach (UInt32 nextSampler in m_stateBlock.DomainShaderSamplerStateIDs)
                {
                    if (0 != nextSampler)
                    {
                        ids.Add(nextSampler);
                        ++numSamplerStateDS;
                    }
                }

                int numSamplerStateGS = 0;
                foreach (UInt32 nextSampler in m_stateBlock.GeometryShaderSamplerStateIDs)
                {
                    if (0 != nextSampler)
                    {
                        ids.Add(nextSampler);
                        ++numSamplerStateGS;
                    }
                }

                int numSamplerStatePS = 0;
                foreach (UInt32 nextSampler in m_stateBlock.PixelShaderSamplerStateIDs)
                {
                    if (0 != nextSampler)
                    {
                        ids.Add(nextSampler);
                        ++numSamplerStatePS;
                    }
                }

                // Textures come last, so GotTheSubResources treats every resource after the
                // samplers as a texture view.
                List<ID> tex_ids = GetTextureIds();
                ids.AddRange(tex_ids);

                if (!m_dependenciesCalculated)
                {
                   m_numSamplerStateVS = numSamplerStateVS;
                    m_numSamplerStateHS = numSamplerStateHS;
                    m_numSamplerStateDS = numSamplerStateDS;
                    m_numSamplerStateGS = numSamplerStateGS;
                    m_numSamplerStatePS = numSamplerStatePS;
                    // Total includes the state and sampler ids added above; GotTheSubResources
                    // rejects any delivery whose count differs.
                    m_numResources = ids.Count;
                    m_dependenciesCalculated = true;
                }
            }

            return ids;
        }

        /// <summary>
        /// With a loaded block the components are filled through StartLoadingResources; without
        /// one, empty components are made so callers still get eight entries. The returned order is
        /// blend, depth-stencil, rasterizer, then samplers VS, HS, DS, GS, PS.
        /// </summary>
        public override StateComponent[] GetComponents()
        {
            if (m_stateBlock != null)
            {
                StartLoadingResources();
            }
            else
            {
                m_blendState = new Structures.BlendState();
                m_depthStencilState = new Structures.DepthStencilState();
                m_rasterizerState = new Structures.RasterizerState();

                m_samplerStateVS = new DX1x.Structures.SamplerStates("SamplerStateVS");
                m_samplerStateHS = new DX1x.Structures.SamplerStates("SamplerStateHS");
                m_samplerStateDS = new DX1x.Structures.SamplerStates("SamplerStateDS");
                m_samplerStateGS = new DX1x.Structures.SamplerStates("SamplerStateGS");
                m_samplerStatePS = new DX1x.Structures.SamplerStates("SamplerStatePS");
            }

            return new StateComponent[] { m_blendState, m_depthStencilState, m_rasterizerState,
                m_samplerStateVS, m_samplerStateHS, m_samplerStateDS, m_samplerStateGS, m_samplerStatePS };
        }

        /// <summary>
        /// Returns 0 when no block has been loaded.
        /// </summary>
        public override UInt32 GetPrimitiveTopology()
        {
            if (m_stateBlock != null)
                return m_stateBlock.PrimitiveTopology;
            else
                return (UInt32)0;
        }

        /// <summary>
        /// Render target and UAV views share one array; only entries below UAVStartSlot are render
        /// targets. Example: length 8 with UAVStartSlot 2 examines indices 0 and 1, and zero
        /// entries are skipped.
        /// </summary>
        protected override List<ID> GetRenderTargetIdsRaw()
        {
            List<ID> ids = new List<ID>(0);
            if (m_stateBlock != null)
            {
                for (int i = 0; (i < m_stateBlock.RenderTargetandUAVViewsIDs.Length) && (i < m_stateBlock.UAVStartSlot); i++)
                {
                    UInt32 id = m_stateBlock.RenderTargetandUAVViewsIDs[i];
                    if (id != 0)
                        ids.Add(id);
                }
            }
            return ids;
        }

        /// <summary>
        /// Returns id 0 when no block has been loaded.
        /// </summary>
        public override ID GetDepthStencilBufferId()
        {
            ID depthStencilId = (ID)0;
            if (m_stateBlock != null)
                depthStencilId = m_stateBlock.DepthStencilViewID;
            return depthStencilId;
        }

        /// <summary>
        /// Turns the asynchronous GetDataBlocks call into a blocking one: the callback converts the
        /// first returned block and signals the event, and this thread waits for it. Width and
        /// height start at 0, and the lambda assigns the captured viewport before the return reads
        /// it.
        /// </summary>
        public override Viewport GetViewport()
        {
            Viewport viewport;
            viewport.Width = 0;
            viewport.Height = 0;
            using (System.Threading.AutoResetEvent working = new System.Threading.AutoResetEvent(false))
            {
                FrameDB db = FrameDB.MrsCutie;
                List<ID> ids = new List<ID>() { m_stateBlock.ViewPortsID };

                DataBlocksCallback callbackDelegate = delegate(List<DataBlock> datablocks)
                {
                    viewport = datablocks[0].MyLiaison.ConvertToViewportData();
                    working.Set();
                };

                db.GetDataBlocks(ids, callbackDelegate);
                working.WaitOne();
            }
            return viewport;
        }

        /// <summary>
        /// Reads the snapshot, so shader-stage edits and texture overrides do not change the
        /// result; the six stages are appended in VS, HS, DS, GS, PS, CS order.
        /// </summary>
        public override List<ID> GetTextureIds()
        {
            List<ID> ids = new List<ID>(0);

            ExtractTexturesFromArray(m_originalRenderState.originalTexturesVS, ids);
            ExtractTexturesFromArray(m_originalRenderState.originalTexturesHS, ids);
            ExtractTexturesFromArray(m_originalRenderState.originalTexturesDS, ids);
            ExtractTexturesFromArray(m_originalRenderState.originalTexturesGS, ids);
            ExtractTexturesFromArray(m_originalRenderState.originalTexturesPS, ids);
            ExtractTexturesFromArray(m_originalRenderState.originalTexturesCS, ids);

            return ids;
        }

        /// <summary>
        /// Only the five graphics stages are handled here; any other stage, CS included, throws the
        /// feature-not-available exception.
        /// </summary>
        public override List<ID> GetTextureSlotsAndIds(ShaderStage shaderStage)
        {
            List<ID> ids = new List<ID>(0);

            switch (shaderStage)
            {
                case ShaderStage.VS:
                    CopyTexturesFromArray(m_originalRenderState.originalTexturesVS, ids);
                    break;
                case ShaderStage.HS:
                    CopyTexturesFromArray(m_originalRenderState.originalTexturesHS, ids);
                    break;
                case ShaderStage.DS:
                    CopyTexturesFromArray(m_originalRenderState.originalTexturesDS, ids);
                    break;
                case ShaderStage.GS:
                    CopyTexturesFromArray(m_originalRenderState.originalTexturesGS, ids);
                    break;
                case ShaderStage.PS:
                    CopyTexturesFromArray(m_originalRenderState.originalTexturesPS, ids);
                    break;
                default:
                    throw (new GT.ManagedException((GT.MANAGED_ERROR_CLASS)ThreeD.MANAGED_ERROR_CLASS.ME_DATABASE,
                        GT.MANAGED_RETURN.MR_FEATURE_NOT_AVAILABLE, "Shader stage is not supported."));
            }
            return ids;
        }

        /// <summary>
        /// Returns one entry for each of the six stages even when no slot matches, with matching
        /// slot indices as decimal strings. It reads the block's current arrays, so after ToBuffer
        /// the pixel-shader entry reflects any active texture override.
        /// </summary>
        public override List<ResourceSlots> GetTextureSlots(ID textureID)
        {
            string[] stageNames = { "VS", "HS", "DS", "GS", "PS", "CS" };
            UInt32[][] stageList = 
            { 
                m_stateBlock.VertexShaderResourceIDs,
                m_stateBlock.HullShaderResourceIDs,
                m_stateBlock.DomainShaderResourceIDs,
                m_stateBlock.GeometryShaderResourceIDs,
                m_stateBlock.PixelShaderResourceIDs,
                m_stateBlock.ComputeShaderResourceIDs
            };

            List<ResourceSlots> matches = new List<ResourceSlots>();

            for (uint stage = 0; stage < (UInt32)stageNames.Length; ++stage)
            {
                ResourceSlots resourceSlots = new ResourceSlots() 
                        { Name = stageNames[stage], Slots = new List<string>() };

                for (uint slot = 0; slot < (UInt32)stageList[stage].Length; ++slot)
                {
                    if ((ID)stageList[stage][slot] == textureID)
                        resourceSlots.Slots.Add(slot.ToString());
                }

                matches.Add(resourceSlots);
            }

            return matches;
        }

        /// <summary>
        /// Order is VS, HS, DS, GS, PS, CS, taken from the edited snapshot.
        /// </summary>
        public override List<ID> GetShaders()
        {
            return new List<ID>(5) { GetVertexShader(), GetHullShader(), GetDomainShader(),
                GetGeometryShader(), GetPixelShader(), GetComputeShader() };
        }

        public override ID GetPixelShader()
        {
            return m_originalRenderState.pixelShader;
        }

        public override ID GetVertexShader()
        {
            return m_originalRenderState.vertexShader;
        }

        public override ID GetGeometryShader()
        {
            return m_originalRenderState.geometryShader;
        }

        public override ID GetHullShader()
        {
            return m_originalRenderState.hullShader;
        }

        public override ID GetDomainShader()
        {
            return m_originalRenderState.domainShader;
        }

        public override ID GetComputeShader()
        {
            return m_originalRenderState.computeShader;
        }

        /// <summary>
        /// Index order is 0 VS, 1 HS, 2 DS, 3 GS, 4 PS, 5 CS. Only the snapshot is changed; the
        /// block receives the new id at the next ToBuffer. Dirty is set even when no block is
        /// loaded and the call does nothing else.
        /// </summary>
        public override void SetShaderAtPipelineStage(ID newShader, int index)
        {
            if (m_stateBlock != null)
            {
                switch (index)
                {
                    case 0:
                        m_originalRenderState.vertexShader = newShader;
                        break;
                    case 1:
                        m_originalRenderState.hullShader = newShader;
                        break;
                    case 2:
                        m_originalRenderState.domainShader = newShader;
                        break;
                    case 3:
                        m_originalRenderState.geometryShader = newShader;
                        break;
                    case 4:
                        m_originalRenderState.pixelShader = newShader;
                        break;
                    case 5:
                        m_originalRenderState.computeShader = newShader;
                        break;
                    default:
                        throw (new GT.ManagedException((GT.MANAGED_ERROR_CLASS)ThreeD.MANAGED_ERROR_CLASS.ME_DATABASE,
                            GT.MANAGED_RETURN.MR_ARG_OUT_OF_RANGE, "Attempted to set shader at invalid pipeline stage index."));
                }
            }
            // else we'll just ignore the call... no point in even pretending...

            this.Dirty = true;
        }

        /// <summary>
        /// Builds a copy of the view whose most detailed mip is level, keeping parent, pointer,
        /// resource, format and dimension. MipLevels of -1 cast to uint is the D3D11 value meaning
        /// every mip from MostDetailedMip down. Array views also keep their slice range.
        /// </summary>
        private Database.Elements.Resource CreateMipOverride(DX11PayloadLoader.ID3D11ShaderResourceViewRsc orig, int level)
        {
            DX11PayloadLoader.ID3D11ShaderResourceViewRsc rsc = new DX11PayloadLoader.ID3D11ShaderResourceViewRsc();
            rsc.ParentID = orig.ParentID;
            rsc.Pointer = orig.Pointer;
            rsc.ResourceID = orig.ResourceID;

            rsc.ViewDesc = new DX11PayloadLoader.D3D11_SHADER_RESOURCE_VIEW_DESC();
            rsc.ViewDesc.Format = orig.ViewDesc.Format;
            rsc.ViewDesc.ViewDimension = orig.ViewDesc.ViewDimension;

            switch (orig.ViewDesc.ViewDimension)
            {
                case DX11PayloadLoader.D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE1D:
                    rsc.ViewDesc.Texture1D = new DX11PayloadLoader.D3D11_TEX1D_SRV();
                    rsc.ViewDesc.Texture1D.MipLevels = unchecked((uint)(-1));
                    rsc.ViewDesc.Texture1D.MostDetailedMip = (uint)level;
                    break;
                case DX11PayloadLoader.D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE1DARRAY:
                    rsc.ViewDesc.Texture1DArray = new DX11PayloadLoader.D3D11_TEX1D_ARRAY_SRV();
                    rsc.ViewDesc.Texture1DArray.ArraySize = orig.ViewDesc.Texture1DArray.ArraySize;
                    rsc.ViewDesc.Texture1DArray.FirstArraySlice = orig.ViewDesc.Texture1DArray.FirstArraySlice;
                    rsc.ViewDesc.Texture1DArray.MipLevels = unchecked((uint)(-1));
                    rsc.ViewDesc.Texture1DArray.MostDetailedMip = (uint)level;
                    break;
                case DX11PayloadLoader.D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE2D:
                    rsc.ViewDesc.Texture2D = new DX11PayloadLoader.D3D11_TEX2D_SRV();
                    rsc.ViewDesc.Texture2D.MipLevels = unchecked((uint)(-1));
                    rsc.ViewDesc.Texture2D.MostDetailedMip = (uint)level;
                    break;
                case DX11PayloadLoader.D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE2DARRAY:
                    rsc.ViewDesc.Texture2DArray = new DX11PayloadLoader.D3D11_TEX2D_ARRAY_SRV();
                    rsc.ViewDesc.Texture2DArray.ArraySize = orig.ViewDesc.Texture2DArray.ArraySize;
                    rsc.ViewDesc.Texture2DArray.FirstArraySlice = orig.ViewDesc.Texture2DArray.FirstArraySlice;
                    rsc.ViewDesc.Texture2DArray.MipLevels = unchecked((uint)(-1));
                    rsc.ViewDesc.Texture2DArray.MostDetailedMip = (uint)level;
                    break;
                case DX11PayloadLoader.D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE3D:
                    rsc.ViewDesc.Texture3D = new DX11PayloadLoader.D3D11_TEX3D_SRV();
                    rsc.ViewDesc.Texture3D.MipLevels = unchecked((uint)(-1));
                    rsc.ViewDesc.Texture3D.MostDetailedMip = (uint)level;
                    break;
                case DX11PayloadLoader.D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURECUBE:
                    rsc.ViewDesc.TextureCube = new DX11PayloadLoader.D3D11_TEXCUBE_SRV();
                    rsc.ViewDesc.TextureCube.MipLevels = unchecked((uint)(-1));
                    rsc.ViewDesc.TextureCube.MostDetailedMip = (uint)level;
                    break;
                default:
                    // for any other texture type, just make no mods
                    rsc = orig;
                    break;
            }

            // The view is encoded and loaded into a newly created resource element of type 140;
            // the caller commits it.
            Byte[] buffer = DX11PayloadLoader.EncodeID3D11ShaderResourceViewRsc(rsc);

            Database.Elements.Resource newView = FrameDB.MrsCutie.CreateNewResource(140, (UInt32)buffer.Length, 
                true);
            newView.MyLiaison.FromBuffer(buffer, 140);

            return newView;
        }

        /// <summary>
        /// The view payload must already be in m_textureViews from GotTheSubResources, otherwise
        /// the indexer throws KeyNotFoundException. The created element id is cached per texture
        /// and level, then every pixel-shader slot that binds the texture in the snapshot is
        /// redirected to it through override set 0.
        /// </summary>
        public override void SetMaxMipLevel(ID textureID, int level)
        {
            Dictionary<int, ID> overrides;
            if (!m_textureMipOverrides.TryGetValue(textureID, out overrides))
            {
                overrides = new Dictionary<int, ID>();
                m_textureMipOverrides[textureID] = overrides;
            }
            ID overrideElementID;
            if (!overrides.TryGetValue(level, out overrideElementID))
            {
                DX11PayloadLoader.Resource res = m_textureViews[textureID];
                Database.Elements.Resource overrideElement = CreateMipOverride((DX11PayloadLoader.ID3D11ShaderResourceViewRsc)res, level);
                FrameDB.MrsCutie.CommitCreatedElement(overrideElement);
                overrideElementID = overrideElement.Id;
                overrides[level] = overrideElementID;
            }

            ActiveOverrides overrideState = m_activeOverrides[0];
            bool changed = false;
            for (int i = 0; i < m_originalRenderState.originalTexturesPS.Length; i++)
            {
                if (textureID == (ID)m_originalRenderState.originalTexturesPS[i])
                {
                    overrideState.ReplaceTextureView(i, overrideElementID);
                    changed = true;
                }
            }
            // Dirty is set only when at least one pixel-shader slot bound the texture; a texture
            // bound to other stages alone creates the view but changes nothing.
            if (changed)
            {
                Dirty = true;
            }
        }

        /// <summary>
        /// Marks each cloned state resource that exists as dirty, and marks this block dirty only
        /// when at least one clone exists.
        /// </summary>
        public override void PropertyValueChanged()
        {
            bool changed = false;
            if (m_cloneBlendRsc != null)
            {
                m_cloneBlendRsc.MyLiaison.Dirty = true;
                changed = true;
            }
            if (m_cloneDepthStencilRsc != null)
            {
                m_cloneDepthStencilRsc.MyLiaison.Dirty = true;
                changed = true;
            }
            if (m_cloneRasterizerRsc != null)
            {
                m_cloneRasterizerRsc.MyLiaison.Dirty = true;
                changed = true;
            }
            if (changed)
            {
                this.Dirty = true;
            }
        }

        /// <summary>
        /// Consumes resources in the exact order GetResourceDependencies produced them, advancing
        /// nextResource; any count mismatch throws before anything is read.
        /// </summary>
        protected override void GotTheSubResources(List<Database.Elements.Resource> resources)
        {
            if (resources.Count != m_numResources)
            {
                // many things must go right in order for the state block to be usable...
                throw (new GT.ManagedException((GT.MANAGED_ERROR_CLASS)ThreeD.MANAGED_ERROR_CLASS.ME_DATABASE,
                    GT.MANAGED_RETURN.MR_SPECIAL_CHECK4, "Don't know how to deal with incomplete state blocks"));
            }

            int nextResource = 0;

            if (m_bHasBlendState)
                ExtractBlendState(((Resource)resources[nextResource++].MyLiaison).ResourcePayload);
            if (m_bHasDepthStencilState)
                ExtractDepthStencilState(((Resource)resources[nextResource++].MyLiaison).ResourcePayload);
            if (m_bHasRasterizerState)
                ExtractRasterizerState(((Resource)resources[nextResource++].MyLiaison).ResourcePayload);

            // Each sampler container is created before its loop because the per-sampler overloads
            // use it without a null check. The index i counts only non-zero samplers, so samplers
            // [0, 7, 0, 9] fill entries 0 and 1.
            ExtractVertexSamplerState();
            for (int i = 0; i < m_numSamplerStateVS; i++)
                ExtractVertexSamplerState(i, ((Resource)resources[nextResource++].MyLiaison).ResourcePayload);

            ExtractHullSamplerState();
            for (int i = 0; i < m_numSamplerStateHS; i++)
                ExtractHullSamplerState(i, ((Resource)resources[nextResource++].MyLiaison).ResourcePayload);

            ExtractDomainSamplerState();
            for (int i = 0; i < m_numSamplerStateDS; i++)
                ExtractDomainSamplerState(i, ((Resource)resources[nextResource++].MyLiaison).ResourcePayload);

            ExtractGeometrySamplerState();
            for (int i = 0; i < m_numSamplerStateGS; i++)
                ExtractGeometrySamplerState(i, ((Resource)resources[nextResource++].MyLiaison).ResourcePayload);

            ExtractPixelSamplerState();
            for (int i = 0; i < m_numSamplerStatePS; i++)
                ExtractPixelSamplerState(i, ((Resource)resources[nextResource++].MyLiaison).ResourcePayload);

            // Everything after the samplers is a texture view, stored by element id for later use
            // by SetMaxMipLevel.
            while (nextResource < resources.Count)
            {
                Database.Elements.Resource res = resources[nextResource++];
                DX11PayloadLoader.Resource elemPayload = ((Resource)res.MyLiaison).ResourcePayload;
                lock (m_textureViews)
                {
                    m_textureViews[res.Id] = elemPayload;
                }
            }

            m_loadedSubStates = true;
        }

        /// <summary>
        /// Runs only once per component; later deliveries are ignored once m_blendState exists.
        /// With a payload, an editable clone is made and the block is redirected to its id so the
        /// encoded block refers to the clone.
        /// </summary>
        private void ExtractBlendState(DX11PayloadLoader.Resource res)
        {
            if (m_blendState != null)
                return;

            Structures.BlendState blendState = new Structures.BlendState();
            m_blendState = blendState;

            if (res != null)
            {
                DX11PayloadLoader.ID3D11BlendStateRsc blendStateRsc = (DX11PayloadLoader.ID3D11BlendStateRsc)res;
                m_cloneBlendRsc = blendState.PopulateFromLoader(blendStateRsc);
                m_stateBlock.BlendStateID = m_cloneBlendRsc.Id;
            }
        }

        /// <summary>
        /// Same once-only pattern as ExtractBlendState: the block's depth-stencil id is switched to
        /// the clone's id.
        /// </summary>
        private void ExtractDepthStencilState(DX11PayloadLoader.Resource res)
        {
            if (m_depthStencilState != null)
                return;

            Structures.DepthStencilState depthStencilState = new Structures.DepthStencilState();
            m_depthStencilState = depthStencilState;

            if (res != null)
            {
                DX11PayloadLoader.ID3D11DepthStencilStateRsc depthStencilStateRsc = (DX11PayloadLoader.ID3D11DepthStencilStateRsc)res;
                m_cloneDepthStencilRsc = depthStencilState.PopulateFromLoader(depthStencilStateRsc);
                m_stateBlock.DepthStencilStateID = m_cloneDepthStencilRsc.Id;
            }
        }

        /// <summary>
        /// Same once-only pattern as ExtractBlendState: the block's rasterizer id is switched to
        /// the clone's id.
        /// </summary>
        private void ExtractRasterizerState(DX11PayloadLoader.Resource res)
        {
            if (m_rasterizerState != null)
                return;

            Structures.RasterizerState rasterizerState = new Structures.RasterizerState();
            m_rasterizerState = rasterizerState;
            
            if (res != null)
            {
                DX11PayloadLoader.ID3D11RasterizerStateRsc rasterizerStateRsc = (DX11PayloadLoader.ID3D11RasterizerStateRsc)res;
                m_cloneRasterizerRsc = rasterizerState.PopulateFromLoader(rasterizerStateRsc);
                m_stateBlock.RasterizerStateID = m_cloneRasterizerRsc.Id;
            }
        }

        /// <summary>
        /// The parameterless Extract methods only create the named container when it is missing;
        /// the overloads with an index fill one entry and skip null payloads.
        /// </summary>
        private void ExtractVertexSamplerState()
        {
            if (m_samplerStateVS != null)
                return;

            m_samplerStateVS = new DX1x.Structures.SamplerStates("SamplerStateVS");
        }

        /// <summary>
        /// Unlike the state extractors, this is not guarded, so a second delivery repopulates
        /// existing entries.
        /// </summary>
        private void ExtractVertexSamplerState(int i, DX11PayloadLoader.Resource res)
        {
            if (res != null)
                m_samplerStateVS.PopulateFromLoader(i, res);
        }

        private void ExtractHullSamplerState()
        {
            if (m_samplerStateHS != null)
                return;

            m_samplerStateHS = new DX1x.Structures.SamplerStates("SamplerStateHS");
        }

        private void ExtractHullSamplerState(int i, DX11PayloadLoader.Resource res)
        {
            if (res != null)
                m_samplerStateHS.PopulateFromLoader(i, res);
        }

        private void ExtractDomainSamplerState()
        {
            if (m_samplerStateDS != null)
                return;

            m_samplerStateDS = new DX1x.Structures.SamplerStates("SamplerStateDS");
        }

        private void ExtractDomainSamplerState(int i, DX11PayloadLoader.Resource res)
        {
            if (res != null)
                m_samplerStateDS.PopulateFromLoader(i, res);
        }

        private void ExtractGeometrySamplerState()
        {
            if (m_samplerStateGS != null)
                return;

            m_samplerStateGS = new DX1x.Structures.SamplerStates("SamplerStateGS");
        }

        private void ExtractGeometrySamplerState(int i, DX11PayloadLoader.Resource res)
        {
            if (res != null)
                m_samplerStateGS.PopulateFromLoader(i, res);
        }

        private void ExtractPixelSamplerState()
        {
            if (m_samplerStatePS != null)
                return;

            m_samplerStatePS = new DX1x.Structures.SamplerStates("SamplerStatePS");
        }

        private void ExtractPixelSamplerState(int i, DX11PayloadLoader.Resource res)
        {
            if (res != null)
                m_samplerStatePS.PopulateFromLoader(i, res);
        }

        /// <summary>
        /// Restores the base values before applying overrides, so an override disabled since the
        /// last encode no longer shows. Only the pixel-shader resource array is restored, since
        /// that is the only array the overrides replace.
        /// </summary>
        private void ApplyComponentModifications()
        {
            m_stateBlock.PixelShaderResourceIDs = m_originalRenderState.originalTexturesPS;
            m_stateBlock.GeometryShaderID = m_originalRenderState.geometryShader;
            m_stateBlock.HullShaderID = m_originalRenderState.hullShader;
            m_stateBlock.DomainShaderID = m_originalRenderState.domainShader;
            m_stateBlock.VertexShaderID = m_originalRenderState.vertexShader;
            m_stateBlock.PixelShaderID = m_originalRenderState.pixelShader;
            m_stateBlock.ComputeShaderID = m_originalRenderState.computeShader;

            m_stateBlock.ScissorRectsID = m_originalRenderState.scissorRects;

            m_stateBlock.ProcessingOptionsFlags = m_originalRenderState.optionsFlags;

            for (int i = 0; i < m_activeOverrides.Length; i++)
                m_activeOverrides[i].ApplyOverrides(m_stateBlock, m_originalRenderState);
        }

        /// <summary>
        /// Must run after m_stateBlock is set, since the snapshot copies its current ids and
        /// arrays.
        /// </summary>
        private void SaveOriginalRenderingStates()
        {
            // save off copies of everything we're going to override...

            m_originalRenderState = new OriginalRenderState(m_stateBlock);
        }

        /// <summary>
        /// Index 0 or 1; any other index throws IndexOutOfRangeException.
        /// </summary>
        protected override Database.Liaisons.State.ActiveOverridesBase GetActiveOverride(int index)
        {
            return m_activeOverrides[index];
        }

        /// <summary>
        /// Returns null when no block is loaded; an unknown stage throws.
        /// </summary>
        public override List<Database.Liaisons.State.ConstantBufferInfo> GetConstantBufferInfo(ShaderStage shaderStage)
        {
            List<Database.Liaisons.State.ConstantBufferInfo> constantBufferInfo = null;

            if (m_stateBlock != null)
            {
                switch (shaderStage)
                {
                    case ShaderStage.PS:
                        constantBufferInfo = CreateConstantBufferInfoList(m_stateBlock.PixelShaderConstantBuffersIDs);
                        break;
                    case ShaderStage.HS:
                        constantBufferInfo = CreateConstantBufferInfoList(m_stateBlock.HullShaderConstantBuffersIDs);
                        break;
                    case ShaderStage.DS:
                        constantBufferInfo = CreateConstantBufferInfoList(m_stateBlock.DomainShaderConstantBuffersIDs);
                        break;
                    case ShaderStage.GS:
                        constantBufferInfo = CreateConstantBufferInfoList(m_stateBlock.GeometryShaderConstantBuffersIDs);
                        break;
                    case ShaderStage.VS:
                        constantBufferInfo = CreateConstantBufferInfoList(m_stateBlock.VertexShaderConstantBuffersIDs);
                        break;
                    case ShaderStage.CS:
                        constantBufferInfo = CreateConstantBufferInfoList(m_stateBlock.ComputeShaderConstantBuffersIDs);
                        break;
                    default:
                        throw (new GT.ManagedException((GT.MANAGED_ERROR_CLASS)ThreeD.MANAGED_ERROR_CLASS.ME_DATABASE,
                            GT.MANAGED_RETURN.MR_FEATURE_NOT_AVAILABLE, "Shader stage is not supported."));
                }
            }
                  
            return constantBufferInfo;
        }

        /// <summary>
        /// Each non-zero buffer id becomes an entry named by its slot index, so ids [0, 5, 0, 8]
        /// give entries named "1" and "3". Zero ids are skipped but still advance the index.
        /// </summary>
        private static List<Database.Liaisons.State.ConstantBufferInfo> CreateConstantBufferInfoList(UInt32[] ConstantBufferIDs)
        {
            List<Database.Liaisons.State.ConstantBufferInfo> constantBufferInfo = new List<Database.Liaisons.State.ConstantBufferInfo>();
            Database.Liaisons.State.ConstantBufferInfo castInfo;

            int index = 0;
            foreach (UInt32 constant in ConstantBufferIDs)
            {
                if (constant != 0)
                {
                    castInfo = new Database.Liaisons.State.ConstantBufferInfo();
                    castInfo.id = constant;
                    castInfo.type = ConstantBufferType.MIXED;
                    castInfo.name = index.ToString();

                    constantBufferInfo.Add(castInfo);
                }
                ++index;
            }

            return constantBufferInfo;
        }

        public override ID[] GetVertexBufferIDs()
        {
            // Wraps each raw uint id in an ID value, keeping order and zero entries.
            var ids = from num in m_stateBlock.VertexBufferIDs select new ID { value = num };
            return ids.ToArray();
        }

        public override uint[] GetVertexBufferStrides()
        {
            return m_stateBlock.VertexBufferStrides;
        }

        public override uint[] GetVertexBufferOffsets()
        {
            return m_stateBlock.VertexBufferOffsets;
        }

        public override ID GetIndexBufferID()
        {
            return m_stateBlock.IndexBufferID;
        }

        /// <summary>
        /// Any other format, including unknown ones, is reported as 32-bit.
        /// </summary>
        public override uint GetIndexBufferBitSize()
        {
            // for D3D the format might be DXGI_FORMAT_R16_UINT
            // 16 happens to be 57 (HEX: 0x39)
            if (m_stateBlock.Format == 0x39)
                return 16;
            else
                return 32;
        }

        public override uint GetIndexBufferOffset()
        {
            return m_stateBlock.Offset;
        }

        /// <summary>
        /// Values 33 to 64 are the D3D11 patch lists with 1 to 32 control points and map to 11 plus
        /// the control point count. Example: 33 gives 1 and topology 12; 64 gives 32 and topology
        /// 43.
        /// </summary>
        public override ThreeD.Topology GetTopology()
        {
            uint primitiveTopology = m_stateBlock.PrimitiveTopology;
            if ((33u <= primitiveTopology) && (primitiveTopology <= 64u))
            {
                uint dxControlPoint = ((primitiveTopology - 33u) + 1);
                return (ThreeD.Topology)(int)(11u + dxControlPoint);
            }

            // Values outside the patch range and not listed below map to undefined.
            switch ((DX11PayloadLoader.D3D_PRIMITIVE_TOPOLOGY)primitiveTopology)
            {
                case DX11PayloadLoader.D3D_PRIMITIVE_TOPOLOGY.D3D_PRIMITIVE_TOPOLOGY_POINTLIST:
                    return ThreeD.Topology._1_POINTLIST;
                case DX11PayloadLoader.D3D_PRIMITIVE_TOPOLOGY.D3D_PRIMITIVE_TOPOLOGY_LINELIST:
                    return ThreeD.Topology._2_LINELIST;
                case DX11PayloadLoader.D3D_PRIMITIVE_TOPOLOGY.D3D_PRIMITIVE_TOPOLOGY_LINESTRIP:
                    return ThreeD.Topology._3_LINESTRIP;
                case DX11PayloadLoader.D3D_PRIMITIVE_TOPOLOGY.D3D_PRIMITIVE_TOPOLOGY_TRIANGLELIST:
                    return ThreeD.Topology._4_TRIANGLELIST;
                case DX11PayloadLoader.D3D_PRIMITIVE_TOPOLOGY.D3D_PRIMITIVE_TOPOLOGY_TRIANGLESTRIP:
                    return ThreeD.Topology._5_TRIANGLESTRIP;
                case DX11PayloadLoader.D3D_PRIMITIVE_TOPOLOGY.D3D_PRIMITIVE_TOPOLOGY_LINELIST_ADJ:
                    return ThreeD.Topology._6_LINELIST_ADJ;
                case DX11PayloadLoader.D3D_PRIMITIVE_TOPOLOGY.D3D_PRIMITIVE_TOPOLOGY_LINESTRIP_ADJ:
                    return ThreeD.Topology._7_LINESTRIP_ADJ;
                case DX11PayloadLoader.D3D_PRIMITIVE_TOPOLOGY.D3D_PRIMITIVE_TOPOLOGY_TRIANGLELIST_ADJ:
                    return ThreeD.Topology._8_TRIANGLELIST_ADJ;
                case DX11PayloadLoader.D3D_PRIMITIVE_TOPOLOGY.D3D_PRIMITIVE_TOPOLOGY_TRIANGLESTRIP_ADJ:
                    return ThreeD.Topology._9_TRIANGLESTRIP_ADJ;
                case DX11PayloadLoader.D3D_PRIMITIVE_TOPOLOGY.D3D_PRIMITIVE_TOPOLOGY_UNDEFINED:
                default:
                    return ThreeD.Topology._0_UNDEFINED;
            }

        }

        public override ID GetInputLayout()
        {
            return new ID() { value = m_stateBlock.InputLayoutID };
        }
    }
}
