/*
 * Provides the OpenGL implementation of State, plus a small integer-carrying attribute. GLState
 * looks up a native state block for its ERG through the StateBlockMgrGL given at construction.
 * FromBuffer must run before any member that reads m_originalRenderStateBlockGL or
 * m_originalRenderState, because both are null until then. Component objects are built once,
 * lazily, and GetComponents filters them by the GLES versions the manager reports. Overrides live
 * in two ActiveOverrides slots: SetOverride edits only slot 0, while GetOverrideFlags combines
 * both. Replacement vertex and pixel shaders are kept in OriginalRenderState and take precedence
 * in GetShaders; many other queries return fixed zero IDs, empty lists or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using GT;
using System.Reflection;
using static Database.FrameDB;
using FrameElementsManaged;
using DBCommon;
using GPUPerfAPIGL;

namespace Database.Liaisons.OpenGL
{
    /// <summary>
    /// Stores one integer fixed at construction and exposes it read-only through Value.
    /// </summary>
    public class EnumerationAttribute : Attribute
    {
        private int m_enum;

        public EnumerationAttribute(int value)
        {
            m_enum = value;
        }

        public int Value
        {
            get
            {
                return m_enum;
            }
        }
    }

    public class GLState : State
    {
        /// <summary>
        /// Null until GetConstantRegisterSets first runs, which sets it to an empty array.
        /// </summary>
        protected ConstantRegistersSet[] m_constantRegisterSets;
        /// <summary>
        /// The array always has two slots, but the entries stay null until FromBuffer fills them.
        /// SetOverride and GetOverrideFlags therefore throw NullReferenceException if called
        /// earlier.
        /// </summary>
        protected ActiveOverrides[] m_activeOverrides = new ActiveOverrides[2];

        //These are the settings when this ERG was first captured, determined by querying
	    //the StateBlockMgr rather than through the ERG's serialized data.
	    protected OriginalRenderState m_originalRenderState;
        /// <summary>
        /// The constructor guarantees this is non-null.
        /// </summary>
        private StateBlockMgrGL m_sbm;
        /// <summary>
        /// Null until FromBuffer fetches it. GetRenderTargetIds, GetTextureIds, GetTextureSlots,
        /// GetShaders and GetValidVertexAttributeSlots all dereference it.
        /// </summary>
        private StateBlockGL m_originalRenderStateBlockGL;
        private ID m_ergId;

        //Declare the individual state blocks here
	    protected bool m_initialized;
	    protected Structures.GLRender_State_1_x m_renderStates1;
	    protected Structures.GLRender_State_2_x m_renderStates2;
	    protected Structures.GLLights m_lights;
	    protected Structures.GLClip_Planes m_clipPlanes;
	    protected Structures.GLRasterization_1_x m_raster1;
        protected Structures.GLRasterization_2_x m_raster2;
	    protected Structures.GLOther m_other;
	    protected Structures.GLTexture_State_1_x m_sampler_1_x;
	    protected Structures.GLTexture_State_2_x m_sampler_2_x;
        protected Structures.GLBlend_State m_blendState;

        /// <summary>
        /// Because the field is static, this dictionary is shared by every GLState instance.
        /// </summary>
        private static Dictionary<Type, Dictionary<PropertyInfo, int>> m_propIndexCache = new Dictionary<Type,Dictionary<PropertyInfo,int>>();

        protected class OriginalRenderState
        {
            public uint[] originalTextures;
            public uint[] originalMaxMipLevels;
            public uint vertexShader;
            public uint pixelShader;
            public uint optionsFlags;
            /// <summary>
            /// Sized by COUNT_RSTATES, which is 12: one entry for each enum member declared before
            /// it.
            /// </summary>
            public uint[] RStates = new uint[(int)PlyableRenderStates.COUNT_RSTATES];

            /// <summary>
            /// The stateBlock argument is not read here. The texture and mip arrays start empty,
            /// and both shader IDs start at 0, which GetShaders treats as having no replacement.
            /// </summary>
            public OriginalRenderState(object stateBlock)
            {
                originalTextures = new uint[0];
                originalMaxMipLevels = new uint[0];
            }
        }

        //This class represents a certain type of override a user can want. It has an enabled flag as well as the value that
        //the state should get when the stateblock is applied.
        protected class ActiveOverrides : ActiveOverridesBase
        {
            /// <summary>
            /// A bitmask where bit n marks PlyableRenderStates value n as overridden. The highest
            /// value used, MAXMIPLEVEL at 16, fits in 32 bits.
            /// </summary>
            uint m_active;

            uint[] m_textures;
            uint[] m_maxMipLevels;
            uint[] m_overrides = new uint[(int)PlyableRenderStates.COUNT_TOTAL];

            /// <summary>
            /// The arrays are cloned so that changes made through this override never alter the
            /// OriginalRenderState arrays. The elements are uints, so a shallow clone is fully
            /// independent.
            /// </summary>
            public ActiveOverrides(OriginalRenderState original)
            {
                m_textures = (uint[]) original.originalTextures.Clone();
                m_maxMipLevels = (uint[]) original.originalMaxMipLevels.Clone();
            }
            /// <summary>
            /// Stores the value and sets the state's bit. For example, SRCBLEND is 2, so
            /// m_overrides[2] = value and m_active gains bit 1 &lt;&lt; 2 = 4.
            /// </summary>
            public void EnableOverride(PlyableRenderStates state, uint value)
            {
                m_overrides[(int)state] = value;
                uint bit = 1U << (int)state;
                m_active |= bit;
            }

            /// <summary>
            /// Clears only the bit and leaves the stored value in m_overrides. A later
            /// EnableOverride overwrites that value anyway.
            /// </summary>
            public void DisableOverride(PlyableRenderStates state)
            {
                uint bit = (uint)(1 << (int)state);
                m_active &= ~bit;
            }

            /// <summary>
            /// Clears every local bit, then calls the base class's playback-override reset with
            /// false.
            /// </summary>
            public override void DisableAllOverrides()
            {
                m_active = 0;
                DisableAllPlaybackOverrides(false);
            }

            /// <summary>
            /// stage must be a valid index into the array cloned from originalMaxMipLevels, or the
            /// call throws IndexOutOfRangeException. The MAXMIPLEVEL bit is 1 &lt;&lt; 16 = 65536.
            /// </summary>
            public void SetMaxMipLevel(int stage, int miplevel)
            {
                m_maxMipLevels[stage] = (uint)miplevel;
                const uint bit = 1 << (int)PlyableRenderStates.MAXMIPLEVEL;
                m_active |= bit;
            }

            public void ApplyOverrides(object stateBlock, OriginalRenderState original)
            {
            }
        }

        /// <summary>
        /// Members 0 to 11 are consecutive, and COUNT_RSTATES takes the implicit value 12.
        /// PIXELSHADER is explicitly 12 too, so the two share a value. COUNT_TOTAL (17) sizes
        /// m_overrides.
        /// </summary>
        protected enum PlyableRenderStates
        {
	                ALPHABLENDENABLE = 0,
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
	                COUNT_RSTATES,

	                PIXELSHADER = 12,
	                VERTEXSHADER = 13,

	                ONEBYONESCISSOR = 14,
	                REPLACETEXTURES = 15,
	                MAXMIPLEVEL = 16,

	                COUNT_TOTAL = 17
        };

        /// <summary>
        /// A null manager throws before any field is set. The IDs are stored unchecked, and ergId
        /// is used only later, when FromBuffer asks the manager for the state block.
        /// </summary>
        public GLState(StateBlockMgrGL sbm, ID elementId, ID ergId)
            : base(elementId)
        {
            if (sbm == null)
            {
                throw new ManagedException(MANAGED_ERROR_CLASS.BAD_PARAMETER, MANAGED_RETURN.BAD_POINTER, "GL State Block Manager can not be null.");
            }
            else
            {
                m_sbm = sbm;
                m_ergId = ergId;
            }
        }

        public override List<ID> GetDataDependencies()
        {
            return new List<ID>();
        }

        /// <summary>
        /// The buffer's contents are not parsed; only its length is recorded, so a null buffer
        /// throws NullReferenceException. The state block and original render state must exist
        /// before the overrides are built, because the overrides clone arrays from the original
        /// state. m_initialized is not cleared here, so a second call keeps the components built by
        /// the first call.
        /// </summary>
        public override void FromBuffer(byte[] buffer, UInt16 subtype)
        {
            InvalidateComponents();
            m_subtype = subtype;

            m_initializationBufferSize = buffer.Length;

            //Get the data we'll need from the Statblock Manager:
            m_originalRenderStateBlockGL = m_sbm.GetStateblockForErg(m_ergId);
            m_originalRenderState = new OriginalRenderState(m_originalRenderStateBlockGL);
            for (int i = 0; i < m_activeOverrides.Length; ++i)
            {
                m_activeOverrides[i] = new ActiveOverrides(m_originalRenderState);
            }

            // Extract the GL State Block types we will use.
            InitializeComponents();

            // Save the original rendering states
            SaveOriginalRenderingStates();

            // Clear constant overrides
            for (int i = 0; i < m_activeOverrides.Length; ++i)
            {
                m_activeOverrides[i] = new ActiveOverrides(m_originalRenderState);
            }
        }

        /// <summary>
        /// Component changes are applied first. The returned array is always empty, so no state
        /// bytes are serialized.
        /// </summary>
        public override byte[] ToBuffer()
        {
            ApplyComponentModifications();
            return new byte[0];
        }

        /// <summary>
        /// The running flags pass through slot 0 and then slot 1, each returning the updated value.
        /// The loop bound of 2 matches the fixed array size.
        /// </summary>
        public override uint GetOverrideFlags()
        {
            uint flags = 0;
            for (int i = 0; i < 2; ++i)
            {
                flags = m_activeOverrides[i].AccumulatePlaybackOverrides(flags);
            }
            return flags;
        }

        /// <summary>
        /// This returns null rather than an empty list, so callers must check for null.
        /// </summary>
        public override List<ID> GetResourceDependencies(bool onlyExperimentModified)
        {
            return null;
        }

        /// <summary>
        /// Builds the components if needed and returns the same instances on each call. GLES 1 adds
        /// six groups and GLES 2 adds four, so both together give ten. If the manager reports
        /// neither version, the result is an empty array.
        /// </summary>
        public override StateComponent[] GetComponents()
        {
            InitializeComponents();
            List<StateComponent> list = new List<StateComponent>();
            if(m_sbm.HasGLESVersion(1))
            {
                list.Add(m_renderStates1);
                list.Add(m_sampler_1_x);
                list.Add(m_raster1);
                list.Add(m_other);
                list.Add(m_lights);
                list.Add(m_clipPlanes);
            }
            if (m_sbm.HasGLESVersion(2))
            {
                list.Add(m_renderStates2);
                list.Add(m_sampler_2_x);
                list.Add(m_raster2);
                list.Add(m_blendState);
            }

            return list.ToArray(); ;
        }

        void InitializeComponents()
        {
            ExtractRenderStates();
        }

        /// <summary>
        /// Created lazily on the first call; later calls return the same empty array.
        /// </summary>
        public override ConstantRegistersSet[] GetConstantRegisterSets()
        {
            //Don't initialize all of the components if all we need is
	        //our constant register information.
            if (m_constantRegisterSets == null)
            {
                m_constantRegisterSets = new ConstantRegistersSet[0];
            }
            return m_constantRegisterSets;
        }

        public override List<ConstantBufferInfo> GetConstantBufferInfo(ShaderStage stage)
        {
            return null;
        }

        public override uint GetPrimitiveTopology()
        {
            return 0;
        }

        public override ID GetMatrixSet()
        {
            return (ID)0;
        }

        public override ID GetPalettes()
        {
            return (ID)0;
        }

        public override ID GetClipPlanes()
        {
            return (ID)0;
        }

        public override ID GetLights()
        {
            return (ID)0;
        }

        /// <summary>
        /// Always returns exactly one entry, the native block's framebuffer ID, even when that ID
        /// is 0.
        /// </summary>
        public override List<ID> GetRenderTargetIds()
        {
            List<ID> r = new List<ID>(0);
            ID framebufferId = m_originalRenderStateBlockGL.GetFramebufferId();
            r.Add(framebufferId);
            return r;
        }
        public override ID GetDepthStencilBufferId()
        {
            return (ID)0;
        }

        /// <summary>
        /// The result is always a 0 by 0 viewport.
        /// </summary>
        public override Viewport GetViewport()
        {
            Viewport vp;
            vp.Width = 0;
            vp.Height = 0;
            return vp;
        }
        /// <summary>
        /// Zero IDs are skipped. For example, native IDs [5, 0, 7] yield [5, 7].
        /// </summary>
        public override List<ID> GetTextureIds()
        {
            List<ID> r = new List<ID>(0);
            ID[] textureIds = m_originalRenderStateBlockGL.GetTextureResourceIds();
            for(int i = 0; i < textureIds.Length; ++i)
            {
                if (textureIds[i] != (ID)0)
                {
                    r.Add(textureIds[i]);
                }
            }
            return r;
        }

        public override List<ID> GetTextureSlotsAndIds(ShaderStage shader)
        {
            List<ID> r = new List<ID>(0);
            return r;
        }

        /// <summary>
        /// Removes "GPA" only when it is at the very start of the string. For example,
        /// "GPAGL_TEXTURE0" becomes "GL_TEXTURE0", and any other string comes back unchanged.
        /// </summary>
        private string StripGLPrefix(string glenum)
        {
            string prefix = "GPA";
            string returnstring = glenum;
            if (glenum.StartsWith(prefix))
            {
                returnstring = glenum.Remove(0, prefix.Length);
            }
            return returnstring;
        }

        /// <summary>
        /// The result always holds exactly one ResourceSlots entry. When the binding query fails,
        /// that entry has an empty name and no slots. Otherwise the name is the target enum's name
        /// with the prefix stripped. The single slot is ":" plus the name of GPAGL_TEXTURE0 offset
        /// by the binding, so binding 2 names the enum value two past GPAGL_TEXTURE0.
        /// </summary>
        public override List<ResourceSlots> GetTextureSlots(ID textureID)
        {
            int textureTarget = 0;
            int textureBinding = 0;
            bool textureValid = m_originalRenderStateBlockGL.GetTextureBindings(textureID, out textureBinding, out textureTarget);
            ResourceSlots slot = new ResourceSlots { Name = "", Slots = new List<String>() };
            if (textureValid)
            {
                GL_ENUMS targetEnum = (GL_ENUMS)textureTarget;
                GL_ENUMS bindingEnum = GL_ENUMS.GPAGL_TEXTURE0 + textureBinding;
                slot.Name = StripGLPrefix(targetEnum.ToString());
                slot.Slots.Add(":" + StripGLPrefix(bindingEnum.ToString()));
            }
            return new List<ResourceSlots> { slot };
        }

        /// <summary>
        /// The list has one entry per native shader ID. At index 0 a nonzero stored vertex shader
        /// replaces the native ID, and at index 1 a nonzero pixel shader does the same. For
        /// example, native [10, 20] with pixelShader 30 gives [10, 30]. Unlike textures, zero
        /// native IDs are kept.
        /// </summary>
        public override List<ID> GetShaders()
        {              
            List<ID> r = new List<ID>();
            ID[] shadersFromFramework = m_originalRenderStateBlockGL.GetShaderIds();
            for (int i = 0; i < shadersFromFramework.Length; ++i)
            {
                ID shader = (ID)0;
                if (i == 0)
                {
                    shader = (ID)m_originalRenderState.vertexShader;
                }
                else if (i == 1)
                {
                    shader = (ID)m_originalRenderState.pixelShader;
                }

                if (shader != (ID)0)
                {                    
                    r.Add(shader);
                }
                else
                {
                    r.Add(shadersFromFramework[i]);
                }
            }

            return r;
        }

        /// <summary>
        /// Returns only the stored replacement, which is 0 unless SetShaderAtPipelineStage set it.
        /// There is no fallback to the native ID here.
        /// </summary>
        public override ID GetPixelShader()
        {
            return (ID)m_originalRenderState.pixelShader;
        }
        public override ID GetVertexShader()
        {
            return (ID)m_originalRenderState.vertexShader;
        }
        public override ID GetGeometryShader()
        {
            return (ID)0;
        }
        public override ID GetHullShader()
        {
            return (ID)0;
        }
        public override ID GetDomainShader()
        {
            return (ID)0;
        }
        public override ID GetComputeShader()
        {
            return (ID)0;
        }

        /// <summary>
        /// Index 0 sets the vertex shader and index 1 the pixel shader. Any other index asserts in
        /// debug builds and throws, and Dirty is set only on success.
        /// </summary>
        public override void SetShaderAtPipelineStage(ID newShader, int index)
        {
            switch (index)
            {
                case 0:
                    m_originalRenderState.vertexShader = (uint)newShader;
                    break;
                case 1:
                    m_originalRenderState.pixelShader = (uint)newShader;
                    break;
                default:
                    System.Diagnostics.Debug.Assert(false);
                    throw new GT.ManagedException(MANAGED_ERROR_CLASS.BAD_PARAMETER, MANAGED_RETURN.INVALID_PARAMS, "Attempted to set shader at invalid pipeline stage index.");
            }
            Dirty = true;
        }

        public override void SetMaxMipLevel(ID textureID, int level)
        {
        }

        /// <summary>
        /// Translates the option to a playback bit position and enables or disables it in slot 0
        /// only. An unknown option throws before any flag or modified state changes. Both the
        /// enable and disable paths pass true as their second argument.
        /// </summary>
        public override void SetOverride(RENDERING_OVERRIDES option, bool enable)
        {
            ActiveOverrides activeOverride = m_activeOverrides[0];

            PLAYBACK_OVERRIDE_BITPOS bitpos;
            switch (option)
            {
                case RENDERING_OVERRIDES.TWO_BY_TWO_TEXTURES:
                    {
                        bitpos = PLAYBACK_OVERRIDE_BITPOS.TWOBYTWO_TEXTURE;
                    }
                    break;
                case RENDERING_OVERRIDES.ONE_BY_ONE_SCISSOR_RECT:
                    {
                        bitpos = PLAYBACK_OVERRIDE_BITPOS.SCISSOR;
                    }
                    break;
                case RENDERING_OVERRIDES.TRIVIAL_PIXEL_SHADER:
                    {
                        bitpos = PLAYBACK_OVERRIDE_BITPOS.TRIVIAL_PS;
                        break;
                    }
                case RENDERING_OVERRIDES.DONTDRAW:
                    {
                        bitpos = PLAYBACK_OVERRIDE_BITPOS.DISABLE_ERG;
                    }
                    break;
                case RENDERING_OVERRIDES.CLEAR_RT:
                    {
                        bitpos = PLAYBACK_OVERRIDE_BITPOS.CLEAR_BEFORE_DRAW;
                    }
                    break;
                default:
                    throw new GT.ManagedException(MANAGED_ERROR_CLASS.BAD_PARAMETER, MANAGED_RETURN.NOT_SUPPORTED, "Unknown override option");
            }

            if (enable == true)
            {
                activeOverride.EnablePlaybackOverride(bitpos, true);
            }
            else
            {
                //In this case we've disabled, have to make sure we decrement the counter if the override we're disabling 
                //was active.
                activeOverride.DisablePlaybackOverride(bitpos, true);
            }

            // After every successful change, the state is marked modified and MrsCutie is
            // notified.
            HasBeenModified = true;
            MrsCutie.SomethingWasModified();
        }

        public override void SetCustomRenderingMode(CUSTOM_RENDERING_MODES mode)
        {
        }

        public override void PropertyValueChanged()
        {
        }

        /// <summary>
        /// Shaders are reported only when the manager reports GLES version 2.
        /// </summary>
        public override bool HasShaders()
        {
            return m_sbm.HasGLESVersion(2);
        }

        public override bool CanSaveTextureAsDirectDrawSurface()
        {
            return false;
        }

        /// <summary>
        /// Reads the native block, so FromBuffer must have run first.
        /// </summary>
        public override uint GetValidVertexAttributeSlots()
        {
            return NativeStateBlock.GetValidVertexAttributeIndicesAsBitfield();
        }

        /// <summary>
        /// The m_initialized guard makes this build each component once per instance. All ten are
        /// created regardless of GLES version, and GetComponents chooses which to expose.
        /// </summary>
        void ExtractRenderStates()
        {
            if (m_initialized == true)
            {
                return;
            }
            m_initialized = true;

            m_renderStates1 = new Structures.GLRender_State_1_x(this);
            m_renderStates2 = new Structures.GLRender_State_2_x(this);
            m_lights = new Structures.GLLights(this);
            m_clipPlanes = new Structures.GLClip_Planes(this);
            m_raster1 = new Structures.GLRasterization_1_x(this);
            m_raster2 = new Structures.GLRasterization_2_x(this);
            m_other = new Structures.GLOther(this);
            m_sampler_1_x = new Structures.GLTexture_State_1_x(this);
            m_sampler_2_x = new Structures.GLTexture_State_2_x(this);
            m_blendState = new Structures.GLBlend_State(this);
        }

        /// <summary>
        /// Null before FromBuffer.
        /// </summary>
        public StateBlockGL NativeStateBlock { get { return m_originalRenderStateBlockGL; } }

        void ApplyComponentModifications()
        {
        }

        void InvalidateComponents()
        {
        }

        void SaveOriginalRenderingStates()
        {
        }

        /// <summary>
        /// Static and empty, so calling it has no effect.
        /// </summary>
        public static void CleanUp()
        {

        }
    }
}
