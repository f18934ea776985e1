using System;
using System.Collections.Generic;
using DBCommon;

namespace Database.Liaisons
{
    /// <summary>
    /// A platform-independent abstract state class, which provides the hooks for updating states
    /// as well as calling a form of rendering.
    /// </summary>
    /// <remarks>
    /// procedure:
    /// 1.  Subclass this class, fill out all methods.
    /// 2.  Subclass the Officer class:
    ///     -- Override and implement SetDeviceState to apply the state object to the given platform.
    ///     -- Override and implement InternalUpdateState to update the passed in state object.
    ///     -- Override and implement CleanUp to release any API-resources manually.
    /// 3.  Subclass the Database class:
    ///     -- Override and implement InitializeLiaisons to do the following:
    ///        1.  Call LiaisonBase.MisterOfficer = (new OfficerType3D(...));  to give the abstract Officer class
    ///            the platform-specified instance of the Officer class.
    ///        2.  Construct the platform-specified State class and register it with the database.
    ///        etc..   (don't forget about batches and stuff).
    /// </remarks>

    public abstract class State : LiaisonsBase
    {
        #region Internal Structs
        public struct ResourceSlots
        {
            public string Name;
            public List<string> Slots;
        }

        public struct ConstantBufferInfo
        {
            public DBCommon.ID id;
            public ConstantBufferType type;
            public string name;
        }

        public interface ConstantRegistersSet
        {
            string GetComponentName();
            int GetRegisterElementCount();

            // Returns the constant register data in matrices form, which can be passed directly to the device, as-is.  The method GetElementType() returns
            // the type of the returned matrices.  If you don't know what to do with this information, look at OGLState.SetConstants(), which performs this
            // correctly.
            ID GetRegisterData();
            Type GetElementType();
        }
        #endregion

        #region Convenience_Constants

        protected const int SHADER_COLOR_INDEX_HIGHLIGHT = 0;
        protected const int SHADER_COLOR_INDEX_OVERDRAW = 1;
        #endregion
                
        #region Subclass Access Required

        abstract public StateComponent[] GetComponents();
        abstract public List<ID> GetResourceDependencies(bool onlyExperimentModified);
        abstract public ConstantRegistersSet[] GetConstantRegisterSets();
        abstract public List<ConstantBufferInfo> GetConstantBufferInfo(ShaderStage stage);

        abstract public ID GetMatrixSet();
        abstract public ID GetPalettes();
        abstract public ID GetClipPlanes();
        abstract public ID GetLights();

        abstract public List<ID> GetRenderTargetIds();
        abstract public ID GetDepthStencilBufferId();
        abstract public Viewport GetViewport();

        abstract public List<ID> GetTextureIds();
        abstract public List<ID> GetTextureSlotsAndIds(ShaderStage shaderStage);
        abstract public List<ResourceSlots> GetTextureSlots(ID textureID);
        abstract public List<ID> GetShaders();
        abstract public ID GetPixelShader();
        abstract public ID GetVertexShader();
        abstract public ID GetGeometryShader();
        abstract public ID GetHullShader();
        abstract public ID GetDomainShader();
        abstract public ID GetComputeShader();

        abstract public uint GetPrimitiveTopology();


        abstract public void SetShaderAtPipelineStage(ID newShader, int index);
        abstract public void SetMaxMipLevel(ID textureID, int level);

        abstract public void SetOverride(RENDERING_OVERRIDES option, bool enable);
        abstract public void SetCustomRenderingMode(CUSTOM_RENDERING_MODES mode);

        // Triggers the notificaiton that something about the state been changed, so it can be re-evaluated,
        // and it's liaison can be marked "dirty".
        abstract public void PropertyValueChanged();

        
        // Useful method to marshal overapproximation information when rendering a batch:
        abstract public uint GetOverrideFlags();

        // Useful query method to determine whether to enable the shader-stage-drawing promotion,
        // which automatically adds VS/GS/PS as needed (based on other flags in the flag).
        abstract public bool HasShaders();

        // Whether textures can be saved as DirectDraw Surface files.
        abstract public bool CanSaveTextureAsDirectDrawSurface();

        #endregion

        /// <summary>
        /// Controls how the render rasterizer overrides the current pixel shaders.
        /// </summary>
        abstract protected class ActiveOverridesBase
		{
            /// <summary>
            /// Bits 29 to 31 hold the simple shader color index; the other bits are indexed by
            /// PLAYBACK_OVERRIDE_BITPOS.
            /// </summary>
            uint m_playbackOverrides = 0;

            public abstract void DisableAllOverrides();


            // The NOTIFY argument is because this can be called to clear the overrides via the reset routines, when it doesn't want to notify
            // the UI/etc.
            public void EnablePlaybackOverride(PLAYBACK_OVERRIDE_BITPOS bitpos, bool doDirtyNotifications)
            {
				m_playbackOverrides |= (1U << (int)bitpos);
                if (doDirtyNotifications)
                    FrameDB.MrsCutie.DirtyNotificationsNeedToBeSent();
            }

            public void DisablePlaybackOverride(PLAYBACK_OVERRIDE_BITPOS bitpos, bool doDirtyNotifications)
            {
				m_playbackOverrides &= ~(1U << (int)bitpos);
                if (doDirtyNotifications)
	                FrameDB.MrsCutie.DirtyNotificationsNeedToBeSent();
            }

            public void DisableAllPlaybackOverrides(bool doDirtyNotifications)
            {
                // Set the flags manually rather than relying on the arithmetic shifts in other functions.
                m_playbackOverrides = 0;
                
                // Flag for dirty notifications
                if (doDirtyNotifications)
                    FrameDB.MrsCutie.DirtyNotificationsNeedToBeSent();
            }

            /// <summary>
            /// Replaces bits 29 to 31 with the index. Only values 0 to 7 fit, since larger values
            /// spill past bit 31. This does not send dirty notifications.
            /// </summary>
            public void SetSimpleShaderColorIndex(int index)
            {
                int flag = (7 << 29);
                m_playbackOverrides &= (uint)~flag;
                m_playbackOverrides |= (uint)(index << 29);
            }

            /// <summary>
            /// Combine the flags provided with these local overrides, where this role takes precedence (except for contradictions).
            /// </summary>
            public uint AccumulatePlaybackOverrides(uint lesserFlags)
            {
                // The two sets of flags are ORed, so the lesser flags can add bits but never clear
                // local ones.
                uint oflags = m_playbackOverrides | lesserFlags;

                // When the local simple color shader is on, its color index replaces the merged
                // one, and local shader assembly is cleared because the two conflict.
                if ((m_playbackOverrides & (1 << ((int)PLAYBACK_OVERRIDE_BITPOS.SIMPLESHADER))) != 0)
                {
				    int flag = (7 << 29);
				    oflags &= (uint)~flag;
				    oflags |= (m_playbackOverrides & (7U << 29));
					
				    oflags &= ~(1U << ((int)PLAYBACK_OVERRIDE_BITPOS.LOCAL_SHADER_ASSEMBLY));
                }

                return oflags;
            }
		}

        public State(ID elementId)
            : base(elementId)
		{
		}


        #region Overrides_Exposed_To_Subclasses
        // This base method probably applies to multiple subclasses (dx/ogl, for example), so it is not declared
        // as an abstract method (forcing each subclass to override it, potentially incorrectly).
        //
        // Instead, it is made to be sensibly overridable.
        public virtual uint GetValidVertexAttributeSlots()
        {
            return 0;
        }


        #endregion
	    public void SetCustomHighlightingColor(System.Drawing.Color color)
	    {
			// The first entry is the highlight color, which sits at SHADER_COLOR_INDEX_HIGHLIGHT
			// index 0. The second entry is the overdraw value at index 1.
			uint[] colors = { 
								(uint)(color.ToArgb()),
								(uint)(0x01010101U)
							};

			FrameDB.MrsCutie.SetSimplePixelShaderColorPalette(colors);
	    }

    }
}
