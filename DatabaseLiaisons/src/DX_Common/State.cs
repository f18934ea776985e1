/*
 * Defines two abstract layers of DirectX state block. DX_Common.State adds vertex buffer, index
 * buffer and input layout queries, reports no data dependencies, and reports shaders and DDS
 * texture saving as available. DX1x.State caches the blend, depth-stencil, rasterizer and sampler
 * components with their clones, and loads the sub-resources through FrameDB.MrsCutie while the
 * calling thread blocks. It routes SetOverride to override set 0 and SetCustomRenderingMode to
 * override set 1, and GetOverrideFlags merges both sets into one bit mask.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices; // for the Marshal thing.
using System.Xml.Serialization;

using DBCommon;

using MEM_ERROR_CODE = ThreeD.MEM_ERROR_CODE;
using GT_MANAGED_RETURN = GT.MANAGED_RETURN;
using GT_MANAGED_ERROR_CLASS = GT.MANAGED_ERROR_CLASS;
using GTManagedException = GT.ManagedException;
using DataTypeUtil = ThreeD.DataTypeUtil;
using System.Threading;
using GT;

namespace Database.Liaisons.DX_Common
{
    /// <summary>
    /// This is the base class for a DirectX state block.  The class can be sub-classed to be specific to DX9, DX10, or DX11.
    /// </summary>
    public abstract class State : Database.Liaisons.State
    {
        public State(ID elementId)
            : base(elementId)
            
        {
        }

        /// <summary>
        /// DX state blocks report no data dependencies.
        /// </summary>
        public override List<ID> GetDataDependencies()
        {
            // none
            return new List<ID>();
        }

        /// <summary>
        /// Each subclass answers these five queries from its own stored block.
        /// </summary>
        abstract public ID[] GetVertexBufferIDs();
        abstract public uint[] GetVertexBufferStrides();
        abstract public uint[] GetVertexBufferOffsets();
        abstract public ID GetIndexBufferID();
        abstract public ID GetInputLayout();

        /// <summary>
        /// DX state blocks always report shaders, so the shader stage promotion is always enabled
        /// for them.
        /// </summary>
        public override bool HasShaders()
        {
            return true;
        }

        /// <summary>
        /// Returns true for every DX state block unless a subclass overrides it.
        /// </summary>
        public override bool CanSaveTextureAsDirectDrawSurface()
        {
            return true;
        }
    }
}

namespace Database.Liaisons.DX1x
{
    /// <summary>
    /// The base of the D3D10 and D3D11 state blocks: overrides, render targets and the loading of the sub-resources.
    /// </summary>
    public abstract class State : DX_Common.State
    {
        /// <summary>
        /// The values are explicit and skip 1 to 3, so code that casts integers to this enum must
        /// use exactly 0, 4 or 5.
        /// </summary>
        public enum PlyableRenderStates
        {
            PixelShader = 0,
            TextureViewSelected = 4,
            TextureViewPsAll = 5
        }

        /// <summary>
        /// StartLoadingResources returns early while m_loadedSubStates is true, and
        /// InvalidateComponents clears both flags; this class never sets either flag to true.
        /// </summary>
        protected bool m_dependenciesCalculated;
        protected bool m_loadedSubStates;
        protected int m_numResources;
        protected bool m_bHasBlendState, m_bHasDepthStencilState, m_bHasRasterizerState;
        /// <summary>
        /// Each field holds the sampler count for one shader stage, in the order vertex, hull,
        /// domain, geometry, pixel.
        /// </summary>
        protected int m_numSamplerStateVS, m_numSamplerStateHS, m_numSamplerStateDS, m_numSamplerStateGS, m_numSamplerStatePS;

        protected Structures.BlendStateBase m_blendState;
        protected Structures.DepthStencilStateBase m_depthStencilState;
        protected Structures.RasterizerStateBase m_rasterizerState;
        protected Structures.SamplerStates m_samplerStateVS, m_samplerStateHS, m_samplerStateDS, m_samplerStateGS, m_samplerStatePS;
        // The editable copies of the blend, depth-stencil and rasterizer resources the components write to.
        protected Database.Elements.Resource m_cloneBlendRsc, m_cloneDepthStencilRsc, m_cloneRasterizerRsc;

        public State(ID elementId)
            : base(elementId)
        {
        }

        /// <summary>
        /// Drops the components built from a previous block, so they are built again from the new one.
        /// </summary>
        protected void InvalidateComponents()
        {
            // After these fields are cleared, the next GetComponents or StartLoadingResources call
            // rebuilds them instead of reusing data from the previous block.
            m_blendState = null;
            m_depthStencilState = null;
            m_rasterizerState = null;
            m_samplerStateVS = m_samplerStateHS = m_samplerStateDS = m_samplerStateGS = m_samplerStatePS = null;
            m_cloneBlendRsc = m_cloneDepthStencilRsc = m_cloneRasterizerRsc = null;
            m_loadedSubStates = false;
            m_dependenciesCalculated = false;
        }

        /// <summary>
        /// Adds each bound (nonzero) view of a stage once.
        /// </summary>
        protected static void ExtractTexturesFromArray(uint[] views, List<ID> ids)
        {
            // A view of 0 marks an empty slot. The Contains check also skips IDs that an earlier
            // stage already added, so views {0, 7, 7, 3} on an empty list give {7, 3}.
            foreach (uint view in views)
                if (view != 0 && !ids.Contains(view))
                    ids.Add(view);
        }

        /// <summary>
        /// Adds every slot of a stage, an empty slot as 0, so a list index is a slot number.
        /// </summary>
        protected static void CopyTexturesFromArray(uint[] views, List<ID> ids)
        {
            // A list index matches the slot number only when the list starts empty. For example,
            // {0, 7} appended to a list that already holds two IDs ends up at indexes 2 and 3.
            foreach (uint view in views)
                ids.Add(view);
        }

        protected abstract ActiveOverridesBase GetActiveOverride(int index);
        protected abstract List<ID> GetRenderTargetIdsRaw();
        protected abstract void GotTheSubResources(List<Database.Elements.Resource> resources);
        public abstract uint GetIndexBufferBitSize();
        public abstract uint GetIndexBufferOffset();
        public abstract ThreeD.Topology GetTopology();

        /// <summary>
        /// Loads the blend, depth-stencil, rasterizer, sampler and texture resources once and waits for them.
        /// </summary>
        protected void StartLoadingResources()
        {
            // Once the sub-states are marked as loaded, nothing is fetched again until
            // InvalidateComponents resets the flag.
            if (m_loadedSubStates)
                return;

            List<ID> ids = GetResourceDependencies(false);
            if (ids.Count == 0)
            {
                // With no dependencies, the callback runs at once with an empty list, so no fetch
                // is made and nothing waits.
                GotTheSubResources(new List<Database.Elements.Resource>());
                return;
            }

            // The event turns the asynchronous fetch into a blocking call: the callback stores the
            // resources and then signals, and WaitOne returns only after that. If the callback
            // runs on this thread before WaitOne, the event stays signalled and WaitOne returns
            // immediately.
            using (AutoResetEvent working = new AutoResetEvent(false))
            {
                FrameDB.MrsCutie.GetResources(ids, (List<Database.Elements.Resource> resources) =>
                {
                    GotTheSubResources(resources);
                    working.Set();
                });
                working.WaitOne();
            }
        }

        public override List<ID> GetRenderTargetIds()
        {
            return GetRenderTargetIdsRaw();
        }

        /// <summary>
        /// DX1x blocks have no constant register sets, so an empty array is returned rather than
        /// null.
        /// </summary>
        public override ConstantRegistersSet[] GetConstantRegisterSets()
        {
            return new ConstantRegistersSet[0];
        }

        /// <summary>
        /// Each of these four getters returns ID 0, meaning no such element exists for DX1x blocks.
        /// </summary>
        public override ID GetMatrixSet() { return 0; }
        public override ID GetPalettes() { return 0; }
        public override ID GetClipPlanes() { return 0; }
        public override ID GetLights() { return 0; }

        public override uint GetOverrideFlags()
        {
            // Both override sets are merged into one mask: set 0 holds the bits from SetOverride
            // and set 1 holds the bits from SetCustomRenderingMode.
            uint flags = 0;
            for (int index = 0; index < 2; index++)
                flags = GetActiveOverride(index).AccumulatePlaybackOverrides(flags);
            return flags;
        }

        public override void SetOverride(RENDERING_OVERRIDES option, bool enable)
        {
            PLAYBACK_OVERRIDE_BITPOS bitOffset;
            // Each public option maps to one playback bit position.
            switch (option)
            {
                case RENDERING_OVERRIDES.TWO_BY_TWO_TEXTURES:
                    bitOffset = PLAYBACK_OVERRIDE_BITPOS.TWOBYTWO_TEXTURE;
                    break;
                case RENDERING_OVERRIDES.ONE_BY_ONE_SCISSOR_RECT:
                    bitOffset = PLAYBACK_OVERRIDE_BITPOS.SCISSOR;
                    break;
                case RENDERING_OVERRIDES.TRIVIAL_PIXEL_SHADER:
                    bitOffset = PLAYBACK_OVERRIDE_BITPOS.TRIVIAL_PS;
                    break;
                case RENDERING_OVERRIDES.DONTDRAW:
                    bitOffset = PLAYBACK_OVERRIDE_BITPOS.DISABLE_ERG;
                    break;
                case RENDERING_OVERRIDES.CLEAR_RT:
                    bitOffset = PLAYBACK_OVERRIDE_BITPOS.CLEAR_BEFORE_DRAW;
                    break;
                default:
                    // An unmapped option throws before any override or modified flag is changed.
                    throw new ManagedException(MANAGED_ERROR_CLASS.MA_INVALID_PARAM, MANAGED_RETURN.MA_NOTAVAIL, "Unknown override option");
            }

            if (enable)
                GetActiveOverride(0).EnablePlaybackOverride(bitOffset, true);
            else
                GetActiveOverride(0).DisablePlaybackOverride(bitOffset, true);

            // Only this method marks the block modified and notifies the database;
            // SetCustomRenderingMode does neither.
            HasBeenModified = true;
            FrameDB.MrsCutie.SomethingWasModified();
        }

        public override void SetCustomRenderingMode(CUSTOM_RENDERING_MODES mode)
        {
            ActiveOverridesBase custom = GetActiveOverride(1);
            switch (mode)
            {
                case CUSTOM_RENDERING_MODES.NORMAL:
                    // NORMAL is the only mode that clears anything. It empties override set 1 and
                    // removes the CUSTOM_TEMPORARY overrides from the rasterizer and depth-stencil
                    // components, skipping any component that has not been built.
                    custom.DisableAllOverrides();
                    if (m_rasterizerState != null)
                        m_rasterizerState.DisableAllOverrides(OverridePriority.CUSTOM_TEMPORARY);
                    if (m_depthStencilState != null)
                        m_depthStencilState.DisableAllOverrides(OverridePriority.CUSTOM_TEMPORARY);
                    break;
                case CUSTOM_RENDERING_MODES.HIGHLIGHTED:
                    // The other modes only enable bits and never disable earlier ones, so calling
                    // HIGHLIGHTED and then WIREFRAME leaves both active until NORMAL is set.
                    custom.EnablePlaybackOverride(PLAYBACK_OVERRIDE_BITPOS.SIMPLESHADER, false);
                    custom.SetSimpleShaderColorIndex(0);
                    break;
                case CUSTOM_RENDERING_MODES.WIREFRAME:
                    // GetComponents runs first because m_rasterizerState is null after
                    // InvalidateComponents, and the override call below would otherwise fail.
                    GetComponents();
                    m_rasterizerState.EnableOverride(Structures.RasterizerStateBase.OverrideState.Wireframe, OverridePriority.CUSTOM_TEMPORARY);
                    break;
                case CUSTOM_RENDERING_MODES.NOZTEST:
                    // GetComponents is called for the same reason before m_depthStencilState is
                    // used.
                    GetComponents();
                    m_depthStencilState.EnableOverride(Structures.DepthStencilStateBase.OverrideState.DisableZTest, OverridePriority.CUSTOM_TEMPORARY);
                    break;
                case CUSTOM_RENDERING_MODES.DONTDRAW:
                    custom.EnablePlaybackOverride(PLAYBACK_OVERRIDE_BITPOS.DISABLE_ERG, false);
                    break;
                case CUSTOM_RENDERING_MODES.ACCUMULATEOVERDRAW:
                    custom.EnablePlaybackOverride(PLAYBACK_OVERRIDE_BITPOS.ACCUMULATE_OVERDRAW, false);
                    break;
                case CUSTOM_RENDERING_MODES.TRIVIALPIXELSHADER:
                    custom.EnablePlaybackOverride(PLAYBACK_OVERRIDE_BITPOS.TRIVIAL_PS, false);
                    break;
                case CUSTOM_RENDERING_MODES.TRIVIALVERTEXSHADER:
                    custom.EnablePlaybackOverride(PLAYBACK_OVERRIDE_BITPOS.TRIVIAL_VS, false);
                    break;
                case CUSTOM_RENDERING_MODES.TRIVIALGEOMETRYSHADER:
                    custom.EnablePlaybackOverride(PLAYBACK_OVERRIDE_BITPOS.TRIVIAL_GS, false);
                    break;
                case CUSTOM_RENDERING_MODES.ONEBYONESCISSOR:
                    custom.EnablePlaybackOverride(PLAYBACK_OVERRIDE_BITPOS.SCISSOR, false);
                    break;
                case CUSTOM_RENDERING_MODES.CLEARBUFFERBEFORERENDERING:
                    custom.EnablePlaybackOverride(PLAYBACK_OVERRIDE_BITPOS.CLEAR_BEFORE_DRAW, false);
                    break;
                case CUSTOM_RENDERING_MODES.DEPTHSTENCIL:
                    custom.EnablePlaybackOverride(PLAYBACK_OVERRIDE_BITPOS.DS_EXTRACTION, false);
                    // The switch has no default case, so a mode that is not listed is silently
                    // ignored.
                    break;
            }
        }
    }
}
