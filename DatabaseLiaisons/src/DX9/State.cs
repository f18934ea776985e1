using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using DBCommon;
using GT;
using D3DCOLOR = Database.Liaisons.DX10.Structures.D3DCOLOR;

namespace Database.Liaisons.DX9
{
    public class State : Database.Liaisons.DX_Common.State
    {
        // The master set of render states on which this state is dependent.
        protected DX9PayloadLoader.StateBlockD3D9 m_stateBlock = null;

        // The components extracted from the state block.
        protected Structures.RenderStates m_renderStates = null;
        protected Structures.SamplerStates m_samplerStates = null;
        protected Structures.RefugeeStates m_refugeeStates = null;

        // A collection of constant register sets for shader constants.
        protected Liaisons.State.ConstantRegistersSet[] m_constantRegisterSets = null;

        // Keep a copy of the loaded render state values for comparison against applied overrides.
        protected OriginalRenderState m_originalRenderState = null;

        // An enumeration to understand the set of RenderStates and other settings that we have available to override.
        protected enum PlyableRenderStates
        {
            // IMPORTANT: DO NOT REARRANGE the first 12 values of this enumeration without
            // also changing the corresponding order of RStates[] in StateBlockD3D9::RStates.
            ALPHABLENDENABLE,
            ALPHATESTENABLE,
            SRCBLEND,
            DESTBLEND,
            FOGENABLE,
            COLORWRITEENABLE,
            BLENDOP,
            FILLMODE,
            SCISSORENABLE,
            ZFUNC,
            ZWRITEENABLE,
            STENCILENABLE,

            // The following override options are not render states in the original sense
            // Instead, they are an additional collection state or sampler states that need to be tweaked.
            COUNT_RSTATES,          // This is 12. This number is the boundary between RenderState types and bundled stuff.
            // Next, enumerate all of the non-RenderState types that we're also handling in this class.
            PIXELSHADER = COUNT_RSTATES, // PSID - DST_PIXELSHADER_BITPOS
            VERTEXSHADER,           // VSID - DST_VERTEXSHADER_BITPOS
            ONEBYONESCISSOR,        // ProcessingFlags.ONEXONE_FULLSCISSOR - DST_SCISSOR_BITPOS
            REPLACETEXTURES,        // Textures - DST_TWOXTWO_BITPOS
            MAXMIPLEVEL,            // Platform-specific offset within one of the SamplerStates - DST_NOMIPLEVEL_BITPOS

            COUNT_TOTAL,            // This is 17
        }

        // A collection of state overrides, which can be applied on top of the original loaded states.
        // There are two such collections, one for the Normal playback mode and one for the Custom mode.
        protected class ActiveOverrides : Database.Liaisons.State.ActiveOverridesBase
        {
            /// <summary>
            /// Bit n corresponds to PlyableRenderStates value n. COUNT_TOTAL is 17, so every bit
            /// fits in 32 bits.
            /// </summary>
            private uint m_active;                                  // Bitfield of enabled overrides
            private uint[] m_textures;                              // texture indices for each texture slot (or zero)
            private uint[] m_maxMipLevels;                          // max mip level for each sampler stage
            /// <summary>
            /// This array is indexed by PlyableRenderStates. Values are only read for offsets whose
            /// bit is set in m_active.
            /// </summary>
            private uint[] m_overrides = new uint[(int) PlyableRenderStates.COUNT_TOTAL];     // Array of override values

            /// <summary>
            /// The texture and mip arrays are cloned so that per-mode edits never change the
            /// snapshot held by OriginalRenderState, which ApplyOverrides compares against.
            /// </summary>
            public ActiveOverrides(OriginalRenderState original)
            {
                // Keep a copy of the render state - for this one. This will allow us to only apply the texture overrides in case
                // there's actually a texture associated withe the specific slot. Leave empty slot as empty.
                m_textures = (uint[]) original.originalTextures.Clone();
                m_maxMipLevels = (uint[]) original.originalMaxMipLevels.Clone();
            }

            /// <summary>
            /// This stores the value and sets the bit for the state. Calling it again for the same
            /// state overwrites the value and leaves the bit set.
            /// </summary>
            public void EnableOverride(PlyableRenderStates state, uint value)
            {
                m_overrides[(int) state] = value;
                uint mask = (uint) (1 << (int) state);
                m_active |= mask;
            }

            /// <summary>
            /// Only the bit is cleared. The stored value stays and is reused only if the override
            /// is enabled again with a new value.
            /// </summary>
            public void DisableOverride(PlyableRenderStates state)
            {
                uint mask = (uint) (1 << (int) state);
                m_active &= ~mask;
            }

            /// <summary>
            /// This clears both the render-state bitfield and the base class's playback override
            /// flags, without silencing the base notification.
            /// </summary>
            public override void DisableAllOverrides()
            {
                m_active = 0x00;
                DisableAllPlaybackOverrides(false); // silent == false
            }

            /// <summary>
            /// A stage outside 0 to 7 throws IndexOutOfRangeException. Setting the same level as
            /// the original still sets the bit, but ApplyOverrides clears it again.
            /// </summary>
            public void SetMaxMipLevel(int stage, int miplevel)
            {
                m_maxMipLevels[stage] = (uint) miplevel;
                uint mask = (uint) 1 << (int) PlyableRenderStates.MAXMIPLEVEL;
                m_active |= mask;
            }

            // Walks the bitfield of active overrides (bit n corresponds to PlyableRenderStates n) and applies each of them.
            public void ApplyOverrides(DX9PayloadLoader.StateBlockD3D9 stateBlock, OriginalRenderState original)
            {
                uint offset = 0;
                uint active = m_active;

                // We'll walk through each bit to see if it's active, and then apply it if it is.
                for (; active != 0; active >>= 1, offset++)
                {
                    if ((active & 0x01) != 0)
                    {
                        // Is this within the range of the RenderStates?
                        if (offset < (uint) PlyableRenderStates.COUNT_RSTATES)
                        {
                            // Offsets 0 to 11 go through s_renderStateIndices, which maps each
                            // overridable state to its position in the RStates array. That is why
                            // the first twelve enum values must stay in step with the table built
                            // in SaveOriginalRenderingStates.
                            stateBlock.RStates[s_renderStateIndices.RStates[offset]] = m_overrides[offset];
                        }
                        else
                        {
                            // Is this about the Pixel Shader Id?
                            if (offset == (uint) PlyableRenderStates.PIXELSHADER)
                            {
                                stateBlock.PSID = (uint) m_overrides[offset];
                            }
                                // Is this about the Vertex Shader Id?
                            else if (offset == (uint) PlyableRenderStates.VERTEXSHADER)
                            {
                                // For now, ignore this. We don't have an ID for the Vertex Shader to set yet.
                            }
                                // Is this about the OneByOneScissor?
                            else if (offset == (uint) PlyableRenderStates.ONEBYONESCISSOR)
                            {
                                // Pretend this doesn't do anything..
                            }
                                // Is this the texture replacement override?
                            else if (offset == (uint) PlyableRenderStates.REPLACETEXTURES)
                            {
                                uint replacement = m_overrides[offset];

                                // We must go through the whole aggregate set of textures and replace the textures in the original.
                                for (int index = 0; index < m_textures.Length; index++)
                                {
                                    // Careful here, there are scenarios where the slot is empty to begin with.
                                    // Only slots that aren't empty should support modification.
                                    if (m_textures[index] != 0)
                                        m_textures[index] = replacement;
                                }

                                // This replaces the TextureIDs reference that
                                // ApplyComponentModifications set from originalTextures, so the
                                // snapshot array itself is not modified.
                                stateBlock.TextureIDs = m_textures;
                            }
                                // Is this the Max Mip Level override?
                            else if (offset == (uint) PlyableRenderStates.MAXMIPLEVEL)
                            {
                                bool anyMipLevelModified = false;

                                // Only the sampler stages whose max mip level differs from the original are written.
                                for (int index = 0; index < 8; index++) // sampler stages 0-7
                                {
                                    // Stages whose level still matches the original are left
                                    // untouched, so the encoded block keeps the loader's value for
                                    // them.
                                    if (m_maxMipLevels[index] != original.originalMaxMipLevels[index])
                                    {
                                        stateBlock.SamplerStates[index][RenderStateIndices.Sampler_MaxMipLevel] = m_maxMipLevels[index];
                                        anyMipLevelModified = true;
                                    }
                                }

                                if (!anyMipLevelModified)
                                {
                                    // If no stage differs, the bit is cleared so later encodes
                                    // skip this branch. This is safe during the loop because the
                                    // loop walks a local copy of m_active.
                                    DisableOverride(PlyableRenderStates.MAXMIPLEVEL);
                                }
                            }
                        }
                    }
                }
            }
        }

        // A collection of original render state values, with which we can compare overrides and determine whether or not
        // the overrides are legit. The user is not reqired to verify that the overrides are different than the original.
        protected class OriginalRenderState
        {
            /// <summary>
            /// Only the first COUNT_RSTATES raw values are kept, indexed by position 0 to 11 of the
            /// block's RStates rather than through s_renderStateIndices.
            /// </summary>
            public uint[] RStates = new uint[(int) PlyableRenderStates.COUNT_RSTATES];
            public uint[] originalTextures = null;
            public uint[] originalMaxMipLevels = null;
            public uint vertexShader;
            public uint pixelShader;
            public uint optionsFlags = 0;


            public OriginalRenderState(DX9PayloadLoader.StateBlockD3D9 stateBlock)
            {
                for (int index = 0; index < (int) PlyableRenderStates.COUNT_RSTATES; index++)
                {
                    RStates[index] = stateBlock.RStates[index];
                }

                // The texture list is cloned, but the shader IDs are copied by value. The setters
                // below edit this snapshot, and ToBuffer writes it back.
                originalTextures = (uint[]) stateBlock.TextureIDs.Clone();
                pixelShader = stateBlock.PSID;
                vertexShader = stateBlock.VSID;
                // Max mip levels are read from fixed index 8 of each of the first eight sampler
                // stage arrays.
                originalMaxMipLevels = new uint[8]; // max sampler stages
                for (int index = 0; index < 8; index++) // sampler stages 0-7
                {
                    originalMaxMipLevels[index] = stateBlock.SamplerStates[index][RenderStateIndices.Sampler_MaxMipLevel];
                }

                optionsFlags = stateBlock.ProcessingOptionsFlags;
            }
        }

        // static internal storage class to remember which render state field corresponds to specific indices.
        private static RenderStateIndices s_renderStateIndices = null;

        protected class RenderStateIndices
        {
            /// <summary>
            /// This is the position of the max mip level within each sampler stage's raw array,
            /// used both for the snapshot and for writes.
            /// </summary>
            public const int Sampler_MaxMipLevel = 8;
            public int[] RStates = new int[(int) PlyableRenderStates.COUNT_RSTATES];
        }

        // A map between type and collection of PropertyInfo in PayloadLoader with their corresponding indices in a uint array.
        private static Dictionary<Type, Dictionary<PropertyInfo, int>> s_propIndexCache = new Dictionary<Type, Dictionary<PropertyInfo, int>>();

        // Arrays of state overrides that are active during normal (index 0) or custom (index 1) playback, respectively.
        // The state overrides are later used at the time when the state needs to be persisted to disk.
        protected ActiveOverrides[] m_activeOverrides = new ActiveOverrides[2];

        public State(ID elementId) : base(elementId)
        {
        }

        /// <summary>
        /// The order matters here. Components are dropped, the block is decoded, components are
        /// rebuilt from it, the snapshot is taken, and only then are both override sets created
        /// from the snapshot. Any overrides from a previous load are discarded.
        /// </summary>
        public override void FromBuffer(byte[] buffer, ushort subtype)
        {
            InvalidateComponents();

            m_subtype = subtype;
            m_initializationBufferSize = buffer.Length;
            // The subtype is cast directly to the loader's block type and kept, so ToBuffer
            // re-encodes with the same type.
            m_stateBlock = (DX9PayloadLoader.StateBlockD3D9) DX9PayloadLoader.LoadStateBlock((DX9PayloadLoader.STATEBLOCK_TYPE) subtype, buffer);

            InitializeComponents();
            SaveOriginalRenderingStates();

            for (int index = 0; index < m_activeOverrides.Length; index++)
            {
                m_activeOverrides[index] = new ActiveOverrides(m_originalRenderState);
            }
        }

        /// <summary>
        /// This writes edited components, the snapshot and then the active overrides into
        /// m_stateBlock before encoding. The stored block is changed by every call.
        /// </summary>
        public override byte[] ToBuffer()
        {
            ApplyComponentModifications();
            return DX9PayloadLoader.EncodeStateBlock((DX9PayloadLoader.STATEBLOCK_TYPE) m_subtype, m_stateBlock);
        }

        /// <summary>
        /// This ORs the playback override flags of the normal set and then the custom set into one
        /// word, starting from zero.
        /// </summary>
        public override uint GetOverrideFlags()
        {
            // Accumulate the playback overrides of both playback modes.
            uint egc = 0x00;

            for (int index = 0; index < 2; index++)
            {
                egc = m_activeOverrides[index].AccumulatePlaybackOverrides(egc);
            }

            return egc;
        }

        public override List<ID> GetResourceDependencies(bool onlyExperimentModified)
        {
            return null; // currently no dependencies to speak of.
        }

        // Returns the components extracted from the state block, so that they can be viewed and modified separately.
        // Modifications are written back into the state block when ToBuffer() is called.
        public override StateComponent[] GetComponents()
        {
            // Components are only built the first time. Later calls return the same objects, so
            // edits made to them persist until the next FromBuffer.
            InitializeComponents();
            return new StateComponent[] {m_renderStates, m_samplerStates, m_refugeeStates};
        }

        private void InitializeComponents()
        {
            ExtractRenderStates();
            ExtractSamplerStates();
            ExtractRandomStates();
        }

        public override Database.Liaisons.State.ConstantRegistersSet[] GetConstantRegisterSets()
        {
            // The sets are created once and cached. If no block is loaded they use ID 0, and
            // because they are cached they are not rebuilt when a block is loaded later.
            if (m_constantRegisterSets == null)
            {
                if (m_stateBlock != null) // a state block is not absolutely necessary - in this scenario we use cloned empty sets
                {
                    m_constantRegisterSets = new Database.Liaisons.State.ConstantRegistersSet[]
                    {
                        new Structures.ConstantSet(LocalizationStrings.ConstantSetName_VertexShaderFloatConst, m_stateBlock.VSRegFID, typeof(float), 4), // StateBlockConstant
                        new Structures.ConstantSet(LocalizationStrings.ConstantSetName_VertexShaderIntegerConst, m_stateBlock.VSRegIID, typeof(int), 4), // StateBlockConstant
                        new Structures.ConstantSet(LocalizationStrings.ConstantSetName_VertexShaderBooleanConst, m_stateBlock.VSRegBID, typeof(bool), 1), // StateBlockConstant
                        new Structures.ConstantSet(LocalizationStrings.ConstantSetName_PixelShaderFloatConst, m_stateBlock.PSRegFID, typeof(float), 4), // StateBlockConstant
                        new Structures.ConstantSet(LocalizationStrings.ConstantSetName_PixelShaderIntegerConst, m_stateBlock.PSRegIID, typeof(int), 4), // StateBlockConstant
                        new Structures.ConstantSet(LocalizationStrings.ConstantSetName_PixelShaderBooleanConst, m_stateBlock.PSRegBID, typeof(bool), 1), // StateBlockConstant
                    };
                }
                else
                {
                    m_constantRegisterSets = new Database.Liaisons.State.ConstantRegistersSet[]
                    {
                        new Structures.ConstantSet(LocalizationStrings.ConstantSetName_VertexFloat, 0, typeof(float), 4), // CSSConstant
                        new Structures.ConstantSet(LocalizationStrings.ConstantSetName_VertexInteger, 0, typeof(int), 4), // CSSConstant
                        new Structures.ConstantSet(LocalizationStrings.ConstantSetName_VertexBoolean, 0, typeof(bool), 1), // CSSConstant
                        new Structures.ConstantSet(LocalizationStrings.ConstantSetName_PixelFloat, 0, typeof(float), 4), // CSSConstant
                        new Structures.ConstantSet(LocalizationStrings.ConstantSetName_PixelInteger, 0, typeof(int), 4), // CSSConstant
                        new Structures.ConstantSet(LocalizationStrings.ConstantSetName_PixelBoolean, 0, typeof(bool), 1), // CSSConstant
                    };
                }
            }

            return m_constantRegisterSets;
        }

        public override List<Database.Liaisons.State.ConstantBufferInfo> GetConstantBufferInfo(ShaderStage shaderStage)
        {
            List<Database.Liaisons.State.ConstantBufferInfo> cbInfo = null;
            // This returns null, not an empty list, when no block is loaded. The stage is only
            // validated when a block exists.
            if (m_stateBlock != null)
            {
                cbInfo = new List<Database.Liaisons.State.ConstantBufferInfo>(3);
                switch (shaderStage)
                {
                    case ShaderStage.VS:
                        cbInfo.Add(new Database.Liaisons.State.ConstantBufferInfo() {id = m_stateBlock.VSRegFID, type = ConstantBufferType.FLOAT, name = "Float"});
                        cbInfo.Add(new Database.Liaisons.State.ConstantBufferInfo() {id = m_stateBlock.VSRegIID, type = ConstantBufferType.INTEGER, name = "Integer"});
                        cbInfo.Add(new Database.Liaisons.State.ConstantBufferInfo() {id = m_stateBlock.VSRegBID, type = ConstantBufferType.BOOLEAN, name = "Boolean"});
                        break;
                    case ShaderStage.PS:
                        cbInfo.Add(new Database.Liaisons.State.ConstantBufferInfo() {id = m_stateBlock.PSRegFID, type = ConstantBufferType.FLOAT, name = "Float"});
                        cbInfo.Add(new Database.Liaisons.State.ConstantBufferInfo() {id = m_stateBlock.PSRegIID, type = ConstantBufferType.INTEGER, name = "Integer"});
                        cbInfo.Add(new Database.Liaisons.State.ConstantBufferInfo() {id = m_stateBlock.PSRegBID, type = ConstantBufferType.BOOLEAN, name = "Boolean"});
                        break;
                    default:
                        throw new ManagedException(MANAGED_ERROR_CLASS.MA_INVALID_PARAM, MANAGED_RETURN.MA_FAIL, "Shader stage is not supported.");
                }
            }

            return cbInfo;
        }

        public override uint GetPrimitiveTopology()
        {
            return 0;
        }

        public override ID GetMatrixSet()
        {
            if (m_stateBlock != null)
            {
                return m_stateBlock.Transforms;
            }
            else
            {
                return 0;
            }
        }

        public override ID GetPalettes()
        {
            if (m_stateBlock != null)
            {
                return m_stateBlock.PalettesID;
            }
            else
            {
                return 0;
            }
        }

        public override ID GetClipPlanes()
        {
            if (m_stateBlock != null)
            {
                return m_stateBlock.ClipPlanesID;
            }
            else
            {
                return 0;
            }
        }

        public override ID GetLights()
        {
            if (m_stateBlock != null)
            {
                return m_stateBlock.LightsID;
            }
            else
            {
                return 0;
            }
        }

        public override List<ID> GetRenderTargetIds()
        {
            List<ID> rtIds = new List<ID>(0);
            // Unlike the getters above, this assumes a block is loaded. Zero entries mark empty
            // render target slots and are skipped.
            foreach (uint stateBlockRTargetID in m_stateBlock.RTargetIDs)
            {
                if (stateBlockRTargetID != 0) // this slot in the render target list is not empty..
                {
                    rtIds.Add(stateBlockRTargetID);
                }
            }

            return rtIds;
        }

        public override ID GetDepthStencilBufferId()
        {
            if (m_stateBlock != null)
            {
                return m_stateBlock.ZSResID;
            }
            else
            {
                return 0;
            }
        }

        public override Viewport GetViewport()
        {
            Viewport viewport;
            // Only width and height are copied into the viewport, and any other viewport fields
            // are left at their defaults.
            viewport.Width = m_stateBlock.Viewport.Width;
            viewport.Height = m_stateBlock.Viewport.Height;
            return viewport;
        }

        public override List<ID> GetTextureIds()
        {
            List<ID> textureIds = new List<ID>(0);
            // This reads the snapshot, so texture replacement overrides never show up here. Zero
            // marks an empty slot.
            foreach (uint stateBlockTextureID in m_originalRenderState.originalTextures)
            {
                if (stateBlockTextureID != 0) // this slot in the list is not empty..
                {
                    textureIds.Add(stateBlockTextureID);
                }
            }

            return textureIds;
        }

        public override List<ID> GetTextureSlotsAndIds(ShaderStage shaderStage)
        {
            List<ID> textureIds = new List<ID>(0);
            switch (shaderStage)
            {
                case ShaderStage.VS:
                    // Do nothing for now.
                    break;
                case ShaderStage.PS:
                    textureIds = GetTextureIds();
                    break;
                default:
                    throw new ManagedException(MANAGED_ERROR_CLASS.MA_INVALID_PARAM, MANAGED_RETURN.MA_FAIL, "Shader stage is not supported.");
            }

            return textureIds;
        }

        public override List<Database.Liaisons.State.ResourceSlots> GetTextureSlots(ID textureID)
        {
            Database.Liaisons.State.ResourceSlots slots = new Database.Liaisons.State.ResourceSlots
            {
                Name = "RS",
                Slots = new List<string>()
            };

            // This searches the block's current TextureIDs, which can hold overridden IDs after
            // ToBuffer, rather than the snapshot used by GetTextureIds. Each match adds its slot
            // index as a string.
            for (uint slotIndex = 0; slotIndex < m_stateBlock.TextureIDs.Length; slotIndex++)
            {
                if (m_stateBlock.TextureIDs[slotIndex] == textureID)
                {
                    slots.Slots.Add(slotIndex.ToString());
                }
            }

            return new List<Database.Liaisons.State.ResourceSlots>
            {
                slots
            };
        }

        public override List<ID> GetShaders()
        {
            // The vertex shader always comes first and the pixel shader second, and either may be
            // zero.
            return new List<ID>(2) {m_originalRenderState.vertexShader, m_originalRenderState.pixelShader};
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
            // Can't have a geometry shader in DX9.
            return 0;
        }

        public override ID GetHullShader()
        {
            // Can't have a hull shader in DX9.
            return 0;
        }

        public override ID GetDomainShader()
        {
            // Can't have a domain shader in DX9.
            return 0;
        }

        public override ID GetComputeShader()
        {
            // Can't have a compute shader in DX9.
            return 0;
        }

        public override ID[] GetVertexBufferIDs()
        {
            // Each raw value is wrapped in a new ID, one per entry of the block's vertex buffer
            // array, including empty ones.
            IEnumerable<ID> vertexBufferIDs = m_stateBlock.VertBufIDs.Select<uint, ID>(num => new ID() {value = num});

            return vertexBufferIDs.ToArray();
        }

        public override ID GetInputLayout()
        {
            return m_stateBlock.VertexDeclID;
        }

        public override uint[] GetVertexBufferStrides()
        {
            return m_stateBlock.Strides;
        }

        public override uint[] GetVertexBufferOffsets()
        {
            return m_stateBlock.VertBufOffsets;
        }

        public bool DoesStreamContainInstancedData(int streamIndex)
        {
            if (m_stateBlock.Freqs != null)
            {
                if (streamIndex < m_stateBlock.Freqs.Length)
                {
                    uint freqCode = m_stateBlock.Freqs[streamIndex];
                    // Only bit 31 of the stream frequency is tested. A stream beyond the array, or
                    // a null array, counts as not instanced.
                    const uint typeMask = (1u << 31);
                    uint dataType = freqCode & typeMask;

                    return !(0 == dataType);
                }
                return false;
            }
            else
            {
                return false; 
            }
        }

        public override ID GetIndexBufferID()
        {
            return m_stateBlock.IndBufID;
        }

        /// <summary>
        /// Index 0 is the vertex stage and index 1 is the pixel stage. Only the snapshot is
        /// changed, and the block picks it up on the next ToBuffer. With no block loaded the index
        /// is not checked, but Dirty is still set.
        /// </summary>
        public override void SetShaderAtPipelineStage(ID newShader, int index)
        {
            if (m_stateBlock != null)
            {
                switch (index)
                {
                    case 0: // its the vertex pipeline stage
                        m_originalRenderState.vertexShader = newShader;
                        break;
                    case 1: // its the pixel pipeline stage
                        m_originalRenderState.pixelShader = newShader;
                        break;
                    default:
                        throw new ManagedException(MANAGED_ERROR_CLASS.MA_INVALID_PARAM, MANAGED_RETURN.MA_INDEX_OUTOFRANGE, "Attempted to set shader at invalid pipeline stage index.");
                }
            }

            Dirty = true;
        }

        public override void SetMaxMipLevel(ID textureID, int level)
        {
            // Mip level overrides always go to the normal-mode set.
            ActiveOverrides overrides = m_activeOverrides[0];
            bool isTextureModified = false;

            // Check the original texture id in the original states and only apply to the proper
            // stage.
            for (int index = 0; index < 8; index++)
            {
                // Every stage whose original texture matches is updated, so a texture bound to
                // several stages changes all of them. An ID matching no stage leaves Dirty
                // untouched.
                if (textureID == m_originalRenderState.originalTextures[index])
                {
                    overrides.SetMaxMipLevel(index, level);
                    isTextureModified = true;
                }
            }

            if (isTextureModified)
                Dirty = true;
        }

        public override void SetOverride(RENDERING_OVERRIDES option, bool enable)
        {
            ActiveOverrides normalState = m_activeOverrides[0];
            PLAYBACK_OVERRIDE_BITPOS bitOffset;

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
                    throw new ManagedException(MANAGED_ERROR_CLASS.MA_INVALID_PARAM, MANAGED_RETURN.MA_NOTAVAIL, "Unknown override option");
            }

            // Playback overrides are set silently on the normal set, and the database is notified
            // explicitly afterwards.
            if (enable)
            {
                normalState.EnablePlaybackOverride(bitOffset, true); // silent == true
            }
            else
            {
                normalState.DisablePlaybackOverride(bitOffset, true); // silent == true
            }

            HasBeenModified = true;

            FrameDB.MrsCutie.SomethingWasModified();
        }

        public override void SetCustomRenderingMode(CUSTOM_RENDERING_MODES mode)
        {
            // Each mode adds to the custom set without clearing earlier ones. Only NORMAL resets
            // it. Unlisted modes and TRIVIALGEOMETRYSHADER change nothing, and Dirty is never set
            // here.
            ActiveOverrides custom = m_activeOverrides[1];

            switch (mode)
            {
                case CUSTOM_RENDERING_MODES.NORMAL:
                {
                    custom.DisableAllOverrides();
                    break;
                }

                case CUSTOM_RENDERING_MODES.HIGHLIGHTED:
                {
                    // Enable the simple shader..
                    custom.EnablePlaybackOverride(PLAYBACK_OVERRIDE_BITPOS.SIMPLESHADER, false);
                    // ..and set a simple shader color index of zero
                    custom.SetSimpleShaderColorIndex(0);
                    break;
                }

                case CUSTOM_RENDERING_MODES.WIREFRAME:
                {
                    // This only changes the value encoded for FILLMODE. The block's own value is
                    // restored from the components on each encode.
                    custom.EnableOverride(PlyableRenderStates.FILLMODE, (uint) DX9PayloadLoader.D3DFILLMODE.D3DFILL_WIREFRAME);
                    break;
                }

                case CUSTOM_RENDERING_MODES.DONTDRAW:
                {
                    custom.EnablePlaybackOverride(PLAYBACK_OVERRIDE_BITPOS.DISABLE_ERG, false);
                    break;
                }

                case CUSTOM_RENDERING_MODES.NOZTEST:
                {
                    custom.EnableOverride(PlyableRenderStates.ZFUNC, (uint) DX9PayloadLoader.D3DCMPFUNC.D3DCMP_ALWAYS);
                    break;
                }

                case CUSTOM_RENDERING_MODES.ACCUMULATEOVERDRAW:
                {
                    custom.EnablePlaybackOverride(PLAYBACK_OVERRIDE_BITPOS.ACCUMULATE_OVERDRAW, false);
                    break;
                }                

                case CUSTOM_RENDERING_MODES.TRIVIALPIXELSHADER:
                    custom.EnablePlaybackOverride(PLAYBACK_OVERRIDE_BITPOS.TRIVIAL_PS, false);
                    break;

                case CUSTOM_RENDERING_MODES.TRIVIALVERTEXSHADER:
                    custom.EnablePlaybackOverride(PLAYBACK_OVERRIDE_BITPOS.TRIVIAL_VS, false);
                    break;

                case CUSTOM_RENDERING_MODES.ONEBYONESCISSOR:
                    custom.EnablePlaybackOverride(PLAYBACK_OVERRIDE_BITPOS.SCISSOR, false);
                    break;

                case CUSTOM_RENDERING_MODES.CLEARBUFFERBEFORERENDERING:
                    custom.EnablePlaybackOverride(PLAYBACK_OVERRIDE_BITPOS.CLEAR_BEFORE_DRAW, false);
                    break;

                case CUSTOM_RENDERING_MODES.DEPTHSTENCIL:
                    custom.EnablePlaybackOverride(PLAYBACK_OVERRIDE_BITPOS.DS_EXTRACTION, false);
                    break;

                case CUSTOM_RENDERING_MODES.TRIVIALGEOMETRYSHADER:
                    // no-op
                    break;
            }
        }

        public override void PropertyValueChanged()
        {
            Dirty = true;
        }

        public static void LoadPropertySet32(object obj, uint[] rawStates, bool denseArray)
        {
            ProcessPropertySet32(obj, rawStates, denseArray, true);
        }

        public static void SavePropertySet32(object obj, uint[] rawStates, bool denseArray)
        {
            ProcessPropertySet32(obj, rawStates, denseArray, false);
        }

        /// <summary>
        /// Only dense indexing is supported, so the index of a property is its position in the
        /// array returned by GetProperties. The inner !denseArray branch can never take effect
        /// after the guard above.
        /// </summary>
        private static void LoadPropIndexCache(Type type, bool denseArray)
        {
            if (!denseArray)
                throw new ManagedException(MANAGED_ERROR_CLASS.MA_NOTIMPLEMENTED, MANAGED_RETURN.MA_MISSINGPARAM, "ProcessPropertySet32 is implemented only for denseArray == true");

            // This reader implementation will take advantage of knowledge that structure entries are indexed in
            // the order they are declared. Therefore, we will iterate through the fields in that order.
            lock (s_propIndexCache)
            {
                if (!s_propIndexCache.ContainsKey(type))
                {
                    s_propIndexCache[type] = new Dictionary<PropertyInfo, int>();
                    // Dense indices rely on GetProperties returning properties in declaration
                    // order, which must match the order of the raw array.
                    PropertyInfo[] properties = type.GetProperties();
                    int autoIndex = 0;
                    foreach (PropertyInfo pInfo in properties)
                    {
                        object[] attributes = pInfo.GetCustomAttributes(typeof (EnumerationAttribute), inherit: true);
                        if (attributes != null && attributes.Length > 0)
                        {
                            EnumerationAttribute attribute = (EnumerationAttribute) attributes[0];

                            if (!denseArray)
                                autoIndex = attribute.Value;
                        }

                        s_propIndexCache[type][pInfo] = autoIndex;

                        autoIndex++;
                    }
                }
            }
        }

        public static void ProcessPropertySet32(object obj, uint[] rawStates, bool denseArray, bool doLoad)
        {
            // Let's ask reflection what that type object is all about..
            Type objType = obj.GetType();
            LoadPropIndexCache(objType, denseArray);
            lock (s_propIndexCache)
            {
                // Read each of the field properties and how they relate to the group.
                foreach (PropertyInfo pInfo in s_propIndexCache[objType].Keys)
                {
                    // Make sure we only update fields that are within the bitsteam. A situation might arise that some
                    // of the render states that are defined in the payload _aren't available_ across several revisions
                    // of the graphics driver. When that happens, we will be skipping them during read or write.
                    int index = s_propIndexCache[objType][pInfo];
                    // Properties whose index lies beyond the raw array are skipped in both
                    // directions, so a shorter array simply leaves the trailing properties
                    // untouched.
                    if (index < rawStates.Length)
                    {
                        if (doLoad)
                        {
                            uint iFieldData = rawStates[index];
                            SetProperty32(obj, pInfo, iFieldData);
                        }
                        else
                        {
                            rawStates[index] = GetProperty32(obj, pInfo);
                        }
                    }
                }
            }
        }

        // Looks up the cached index of the named property of the given type.
        public static int GetPropertyIndex(Type objectType, string propertyName)
        {
            // This throws KeyNotFoundException if the type has never gone through
            // LoadPropIndexCache. The search is linear and matches names case-sensitively.
            Dictionary<PropertyInfo, int> propertyInfos = s_propIndexCache[objectType];
            foreach (PropertyInfo propertyInfo in propertyInfos.Keys)
            {
                if (propertyInfo.Name.Equals(propertyName))
                {
                    int propertyIndex = propertyInfos[propertyInfo];
                    return propertyIndex;
                }
            }
            throw new ManagedException(MANAGED_ERROR_CLASS.MA_INVALID_PARAM, MANAGED_RETURN.MA_MISSINGPARAM, "Could not find the requested property");
        }

        // The mother of all property setting.
        public static void SetProperty32(object obj, PropertyInfo propInfo, uint value)
        {
            Type propType = propInfo.PropertyType;
            if (propType == typeof (uint))
            {
                propInfo.SetValue(obj, value, null);
            }
            else if (propType == typeof (Int32))
            {
                propInfo.SetValue(obj, (Int32) value, null);
            }
            else if (propType == typeof (byte))
            {
                // Only the low 8 bits are kept for byte properties, so values above 255 lose their
                // high bits.
                propInfo.SetValue(obj, (byte) value, null);
            }
            else if (propType == typeof (Boolean))
            {
                propInfo.SetValue(obj, value != 0, null);
            }
            else if (propType == typeof (float))
            {
                float fValue = BitConverter.ToSingle(BitConverter.GetBytes(value), 0);
                propInfo.SetValue(obj, fValue, null);
            }
            else if (propType == typeof (DX9PayloadLoader.D3DBLEND))
            {
                propInfo.SetValue(obj, (DX9PayloadLoader.D3DBLEND) value, null);
            }
            else if (propType == typeof (DX9PayloadLoader.D3DBLENDOP))
            {
                propInfo.SetValue(obj, (DX9PayloadLoader.D3DBLENDOP) value, null);
            }
            else if (propType == typeof (DX9PayloadLoader.D3DCMPFUNC))
            {
                propInfo.SetValue(obj, (DX9PayloadLoader.D3DCMPFUNC) value, null);
            }
            else if (propType == typeof (DX9PayloadLoader.D3DCULL))
            {
                propInfo.SetValue(obj, (DX9PayloadLoader.D3DCULL) value, null);
            }
            else if (propType == typeof (DX9PayloadLoader.D3DDEBUGMONITORTOKENS))
            {
                propInfo.SetValue(obj, (DX9PayloadLoader.D3DDEBUGMONITORTOKENS) value, null);
            }
            else if (propType == typeof (DX9PayloadLoader.D3DDEGREETYPE))
            {
                propInfo.SetValue(obj, (DX9PayloadLoader.D3DDEGREETYPE) value, null);
            }
            else if (propType == typeof (DX9PayloadLoader.D3DFILLMODE))
            {
                propInfo.SetValue(obj, (DX9PayloadLoader.D3DFILLMODE) value, null);
            }
            else if (propType == typeof (DX9PayloadLoader.D3DFOGMODE))
            {
                propInfo.SetValue(obj, (DX9PayloadLoader.D3DFOGMODE) value, null);
            }
            else if (propType == typeof (DX9PayloadLoader.D3DMATERIALCOLORSOURCE))
            {
                propInfo.SetValue(obj, (DX9PayloadLoader.D3DMATERIALCOLORSOURCE) value, null);
            }
            else if (propType == typeof (DX9PayloadLoader.D3DPATCHEDGESTYLE))
            {
                propInfo.SetValue(obj, (DX9PayloadLoader.D3DPATCHEDGESTYLE) value, null);
            }
            else if (propType == typeof (DX9PayloadLoader.D3DSHADEMODE))
            {
                propInfo.SetValue(obj, (DX9PayloadLoader.D3DSHADEMODE) value, null);
            }
            else if (propType == typeof (DX9PayloadLoader.D3DSTENCILOP))
            {
                propInfo.SetValue(obj, (DX9PayloadLoader.D3DSTENCILOP) value, null);
            }
            else if (propType == typeof (DX9PayloadLoader.D3DTEXTUREADDRESS))
            {
                propInfo.SetValue(obj, (DX9PayloadLoader.D3DTEXTUREADDRESS) value, null);
            }
            else if (propType == typeof (DX9PayloadLoader.D3DTEXTUREFILTERTYPE))
            {
                propInfo.SetValue(obj, (DX9PayloadLoader.D3DTEXTUREFILTERTYPE) value, null);
            }
            else if (propType == typeof (DX9PayloadLoader.D3DVERTEXBLENDFLAGS))
            {
                propInfo.SetValue(obj, (DX9PayloadLoader.D3DVERTEXBLENDFLAGS) value, null);
            }
            else if (propType == typeof (DX9PayloadLoader.D3DZBUFFERTYPE))
            {
                propInfo.SetValue(obj, (DX9PayloadLoader.D3DZBUFFERTYPE) value, null);
            }
            else if (propType == typeof (Structures.RenderStates.NORMALDEGREETYPE))
            {
                propInfo.SetValue(obj, (Structures.RenderStates.NORMALDEGREETYPE) value, null);
            }
            else if (propType == typeof (Structures.RenderStates.POSITIONDEGREETYPE))
            {
                propInfo.SetValue(obj, (Structures.RenderStates.POSITIONDEGREETYPE) value, null);
            }
            else if (propType == typeof (D3DCOLOR))
            {
                D3DCOLOR valueColor = new D3DCOLOR(value);
                propInfo.SetValue(obj, valueColor, null);
            }
            else
            {
                throw new Exception("Unimplemented type conversion in SetProperty32: " + propType.Name);
            }
        }

        // The mother of all property getting.
        public static uint GetProperty32(object obj, PropertyInfo propInfo)
        {
            Type propType = propInfo.PropertyType;
            object oFieldData = propInfo.GetValue(obj, null);
            uint retVal = 0;

            if (propType == typeof (UInt32))
            {
                retVal = (uint) oFieldData;
            }
            else if (propType == typeof (Int32))
            {
                retVal = (uint) ((Int32) oFieldData);
            }
            else if (propType == typeof (byte))
            {
                retVal = (byte) oFieldData;
            }
            else if (propType == typeof (Boolean))
            {
                retVal = (uint) (((bool) oFieldData) ? 1 : 0);
            }
            else if (propType == typeof (float))
            {
                retVal = BitConverter.ToUInt32(BitConverter.GetBytes((float) oFieldData), 0);
            }
            else if (propType == typeof (DX9PayloadLoader.D3DBLEND))
            {
                retVal = (uint) ((DX9PayloadLoader.D3DBLEND) oFieldData);
            }
            else if (propType == typeof (DX9PayloadLoader.D3DBLENDOP))
            {
                retVal = (uint) ((DX9PayloadLoader.D3DBLENDOP) oFieldData);
            }
            else if (propType == typeof (DX9PayloadLoader.D3DCMPFUNC))
            {
                retVal = (uint) ((DX9PayloadLoader.D3DCMPFUNC) oFieldData);
            }
            else if (propType == typeof (DX9PayloadLoader.D3DCULL))
            {
                retVal = (uint) ((DX9PayloadLoader.D3DCULL) oFieldData);
            }
            else if (propType == typeof (DX9PayloadLoader.D3DDEBUGMONITORTOKENS))
            {
                retVal = (uint) ((DX9PayloadLoader.D3DDEBUGMONITORTOKENS) oFieldData);
            }
            else if (propType == typeof (DX9PayloadLoader.D3DDEGREETYPE))
            {
                retVal = (uint) ((DX9PayloadLoader.D3DDEGREETYPE) oFieldData);
            }
            else if (propType == typeof (DX9PayloadLoader.D3DFILLMODE))
            {
                retVal = (uint) ((DX9PayloadLoader.D3DFILLMODE) oFieldData);
            }
            else if (propType == typeof (DX9PayloadLoader.D3DFOGMODE))
            {
                retVal = (uint) ((DX9PayloadLoader.D3DFOGMODE) oFieldData);
            }
            else if (propType == typeof (DX9PayloadLoader.D3DMATERIALCOLORSOURCE))
            {
                retVal = (uint) ((DX9PayloadLoader.D3DMATERIALCOLORSOURCE) oFieldData);
            }
            else if (propType == typeof (DX9PayloadLoader.D3DPATCHEDGESTYLE))
            {
                retVal = (uint) ((DX9PayloadLoader.D3DPATCHEDGESTYLE) oFieldData);
            }
            else if (propType == typeof (DX9PayloadLoader.D3DSHADEMODE))
            {
                retVal = (uint) ((DX9PayloadLoader.D3DSHADEMODE) oFieldData);
            }
            else if (propType == typeof (DX9PayloadLoader.D3DSTENCILOP))
            {
                retVal = (uint) ((DX9PayloadLoader.D3DSTENCILOP) oFieldData);
            }
            else if (propType == typeof (DX9PayloadLoader.D3DTEXTUREADDRESS))
            {
                retVal = (uint) ((DX9PayloadLoader.D3DTEXTUREADDRESS) oFieldData);
            }
            else if (propType == typeof (DX9PayloadLoader.D3DTEXTUREFILTERTYPE))
            {
                retVal = (uint) ((DX9PayloadLoader.D3DTEXTUREFILTERTYPE) oFieldData);
            }
            else if (propType == typeof (DX9PayloadLoader.D3DVERTEXBLENDFLAGS))
            {
                retVal = (uint) ((DX9PayloadLoader.D3DVERTEXBLENDFLAGS) oFieldData);
            }
            else if (propType == typeof (DX9PayloadLoader.D3DZBUFFERTYPE))
            {
                retVal = (uint) ((DX9PayloadLoader.D3DZBUFFERTYPE) oFieldData);
            }
            else if (propType == typeof (Structures.RenderStates.NORMALDEGREETYPE))
            {
                retVal = (uint) ((Structures.RenderStates.NORMALDEGREETYPE) oFieldData);
            }
            else if (propType == typeof (Structures.RenderStates.POSITIONDEGREETYPE))
            {
                retVal = (uint) ((Structures.RenderStates.POSITIONDEGREETYPE) oFieldData);
            }
            else if (propType == typeof (D3DCOLOR))
            {
                retVal = (uint) (D3DCOLOR) oFieldData;
            }
            else
            {
                throw new Exception("Unimplemented type conversion in SetProperty32: " + propType.Name);
            }

            return retVal;
        }

        private void ExtractRenderStates()
        {
            // Extraction happens once per load. InvalidateComponents sets this to null again so
            // FromBuffer rebuilds it.
            if (m_renderStates != null) // we've already populated the structure..
                return;

            m_renderStates = new Structures.RenderStates();
            if (m_stateBlock != null) // a state block is not absolutely necessary - in this scenario we use an inatialized zero set of states.
            {
                m_renderStates.PopulateFromLoader(m_stateBlock);
            }
        }

        private void ExtractSamplerStates()
        {
            if (m_samplerStates != null) // we've already populated the structure..
                return;

            m_samplerStates = new Structures.SamplerStates();
            if (m_stateBlock != null) // a state block is not absolutely necessary - in this scenario we use an inatialized zero set of states.
            {
                m_samplerStates.PopulateFromLoader(m_stateBlock);
            }
        }

        private void ExtractRandomStates()
        {
            if (m_refugeeStates != null) // we've already populated the structure..
                return;

            m_refugeeStates = new Structures.RefugeeStates();
            if (m_stateBlock != null) // a state block is not absolutely necessary - in this scenario we use an inatialized zero set of states.
            {
                m_refugeeStates.PopulateFromLoader(m_stateBlock);
            }
        }

        private void ApplyComponentModifications()
        {
            // Components that were never requested stay null, and the block keeps its loaded
            // values for them.
            if (m_renderStates != null)
                m_renderStates.WriteModifications(m_stateBlock);

            if (m_refugeeStates != null)
                m_refugeeStates.WriteModifications(m_stateBlock);

            if (m_samplerStates != null)
                m_samplerStates.WriteModifications(m_stateBlock);

			// The snapshot fields, which SetShaderAtPipelineStage may have edited, are written
			// back before the overrides. Overrides therefore always win, and each re-encode starts
			// again from the recorded originals rather than from earlier override results.
			m_stateBlock.TextureIDs = m_originalRenderState.originalTextures;
            m_stateBlock.VSID = m_originalRenderState.vertexShader;
            m_stateBlock.PSID = m_originalRenderState.pixelShader;

            m_stateBlock.ProcessingOptionsFlags = m_originalRenderState.optionsFlags;

            // Normal overrides (index 0) are applied before custom ones (index 1). If both sets
            // touch the same state, the custom value is what gets encoded.
            for (int index = 0; index < 2; index++)
            {
                // The texture override assigns its own m_textures array into the state block, so
                // after encoding the block and that ActiveOverrides share one array.
                m_activeOverrides[index].ApplyOverrides(m_stateBlock, m_originalRenderState);
            }
        }

        private void InvalidateComponents()
        {
            m_renderStates = null;
            m_samplerStates = null;
            m_refugeeStates = null;
        }

        /// <summary>
        /// Builds the static map from each overridable render state to its property index, then
        /// snapshots the block. It must run after InitializeComponents, because it reads the
        /// runtime type of m_renderStates and relies on the property index cache that
        /// PopulateFromLoader is expected to fill for that type; otherwise GetPropertyIndex throws
        /// on the missing key.
        /// </summary>
        private void SaveOriginalRenderingStates()
        {
            // Begin by remembering which property index corresponds to each overridable render state.
            if (s_renderStateIndices == null)
            {
                s_renderStateIndices = new RenderStateIndices();
                // GetType is used rather than the declared field type so the lookup key matches
                // the concrete type under which the cache was filled.
                Type renderStatesType = (this.m_renderStates).GetType(); // clumsy - but that results in the actual type and not StateComponent

                s_renderStateIndices.RStates[(int)PlyableRenderStates.ALPHABLENDENABLE] = GetPropertyIndex(renderStatesType, "ALPHABLENDENABLE");
                s_renderStateIndices.RStates[(int)PlyableRenderStates.ALPHATESTENABLE] = GetPropertyIndex(renderStatesType, "ALPHATESTENABLE");
                s_renderStateIndices.RStates[(int)PlyableRenderStates.SRCBLEND] = GetPropertyIndex(renderStatesType, "SRCBLEND");
                s_renderStateIndices.RStates[(int)PlyableRenderStates.DESTBLEND] = GetPropertyIndex(renderStatesType, "DESTBLEND");
                s_renderStateIndices.RStates[(int)PlyableRenderStates.FOGENABLE] = GetPropertyIndex(renderStatesType, "FOGENABLE");
                s_renderStateIndices.RStates[(int)PlyableRenderStates.COLORWRITEENABLE] = GetPropertyIndex(renderStatesType, "COLORWRITEENABLE");
                s_renderStateIndices.RStates[(int)PlyableRenderStates.BLENDOP] = GetPropertyIndex(renderStatesType, "BLENDOP");
                s_renderStateIndices.RStates[(int)PlyableRenderStates.FILLMODE] = GetPropertyIndex(renderStatesType, "FILLMODE");
                // The override is called SCISSORENABLE, but the property it maps to is named
                // SCISSORTESTENABLE, so the string differs from the enum name.
                s_renderStateIndices.RStates[(int)PlyableRenderStates.SCISSORENABLE] = GetPropertyIndex(renderStatesType, "SCISSORTESTENABLE");
                s_renderStateIndices.RStates[(int)PlyableRenderStates.ZFUNC] = GetPropertyIndex(renderStatesType, "ZFUNC");
                s_renderStateIndices.RStates[(int)PlyableRenderStates.ZWRITEENABLE] = GetPropertyIndex(renderStatesType, "ZWRITEENABLE");
                s_renderStateIndices.RStates[(int)PlyableRenderStates.STENCILENABLE] = GetPropertyIndex(renderStatesType, "STENCILENABLE");
            }

            // Take a snapshot of the original render states for comparison.
            m_originalRenderState = new OriginalRenderState(m_stateBlock);
        }

        public static void CleanUp()
        {
            // currently not implemented
        }
    };
}
