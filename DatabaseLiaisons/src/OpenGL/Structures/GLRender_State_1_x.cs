using FrameElementsManaged;
namespace Database.Liaisons.OpenGL.Structures
{
    /// <summary>
    /// Holds one captured snapshot of fixed-function render state and exposes each value as a
    /// property for a System.ComponentModel property browser. Category, ReadOnly and Description
    /// attributes drive how the browser groups, locks and explains each entry. Every entry pairs a
    /// private storage object with a public accessor.
    /// </summary>
    public class GLRender_State_1_x : StateComponent
    {
        /// <summary>
        /// Returns the fixed label under which this group of state is listed. Changing the text
        /// changes what the user sees, and anything that matches on this string.
        /// </summary>
        public string GetComponentName()
        {
            return "Render State 1.x";
        }

        /// <summary>
        /// Binds every storage object to the given GLState and to its GL_STATE_KEY, with index 0
        /// and a default value. The defaults match the initial values of the fixed-function
        /// pipeline, so an entry that is never filled from a capture still reads as that initial
        /// state.
        /// </summary>
        public GLRender_State_1_x(GLState liaison)
        {
            // This assignment must stay first. Every storage below receives this.m_liaison, and
            // moving this line lower would hand the earlier ones a null GLState.
            m_liaison = liaison;
            // The third argument is 0 for every entry in this class. The final argument is the
            // default value, in the storage type's own form.
            m_AlphaTestEnabled = new BoolStorage(this.m_liaison, GL_STATE_KEY.AlphaTestEnabled, 0, false);
            // 0x207 equals AlphaFunc_type.GL_ALWAYS, so by default the alpha test passes every
            // fragment.
            m_AlphaFunc = new EnumStorage(this.m_liaison, GL_STATE_KEY.AlphaFunc, 0, 0x207);
            m_AlphaRef = new FloatStorage(this.m_liaison, GL_STATE_KEY.AlphaRef, 0, 0);
            m_BlendEnabled = new BoolStorage(this.m_liaison, GL_STATE_KEY.BlendEnabled, 0, false);
            // 0x1 equals BlendSFactor_type.GL_ONE. Together with the GL_ONE destination factor
            // below, the default blend adds the source to the destination unchanged.
            m_BlendSFactor = new EnumStorage(this.m_liaison, GL_STATE_KEY.BlendSFactor, 0, 0x1);
            // 0x1 equals BlendDFactor_type.GL_ONE.
            m_BlendDFactor = new EnumStorage(this.m_liaison, GL_STATE_KEY.BlendDFactor, 0, 0x1);
            // A glColor takes four components in red, green, blue, alpha order. Here all four
            // default to 0.
            m_ClearColor = new glColor(this.m_liaison, GL_STATE_KEY.ClearColor, 0, 0f, 0f, 0f, 0f);
            // The depth buffer is cleared to the far value, 1, by default.
            m_ClearDepth = new FloatStorage(this.m_liaison, GL_STATE_KEY.ClearDepth, 0, 1f);
            m_ClearStencil = new UIntStorage(this.m_liaison, GL_STATE_KEY.ClearStencil, 0, 0);
            // All four colour write masks default to true, so every channel can be written.
            m_ColorMaskRed = new BoolStorage(this.m_liaison, GL_STATE_KEY.ColorMaskRed, 0, true);
            m_ColorMaskGreen = new BoolStorage(this.m_liaison, GL_STATE_KEY.ColorMaskGreen, 0, true);
            m_ColorMaskBlue = new BoolStorage(this.m_liaison, GL_STATE_KEY.ColorMaskBlue, 0, true);
            m_ColorMaskAlpha = new BoolStorage(this.m_liaison, GL_STATE_KEY.ColorMaskAlpha, 0, true);
            m_FogEnabled = new BoolStorage(this.m_liaison, GL_STATE_KEY.FogEnabled, 0, false);
            // 0x800 equals FogMode_type.GL_EXP, so exponential fog is the default mode rather than
            // linear.
            m_FogMode = new EnumStorage(this.m_liaison, GL_STATE_KEY.FogMode, 0, 0x800);
            // The density of 1 is used only by the exponential modes. Start 0 and end 1 are used
            // only by GL_LINEAR.
            m_FogDensity = new FloatStorage(this.m_liaison, GL_STATE_KEY.FogDensity, 0, 1f);
            m_FogStart = new FloatStorage(this.m_liaison, GL_STATE_KEY.FogStart, 0, 0f);
            m_FogEnd = new FloatStorage(this.m_liaison, GL_STATE_KEY.FogEnd, 0, 1f);
            m_FogColor = new glColor(this.m_liaison, GL_STATE_KEY.FogColor, 0, 0f, 0f, 0f, 0f);
            // 0x1100 equals GL_DONT_CARE in each of the hint enums. This line and the next two
            // share that default.
            m_FogHint = new EnumStorage(this.m_liaison, GL_STATE_KEY.FogHint, 0, 0x1100);
            m_LineSmoothHint = new EnumStorage(this.m_liaison, GL_STATE_KEY.LineSmoothHint, 0, 0x1100);
            m_PointSmoothHint = new EnumStorage(this.m_liaison, GL_STATE_KEY.PointSmoothHint, 0, 0x1100);
            // The minimum point size, maximum point size and fade threshold all default to 0 here.
            m_PointSizeMin = new FloatStorage(this.m_liaison, GL_STATE_KEY.PointSizeMin, 0, 0);
            m_PointSizeMax = new FloatStorage(this.m_liaison, GL_STATE_KEY.PointSizeMax, 0, 0);
            m_PointFadeThresholdSize = new FloatStorage(this.m_liaison, GL_STATE_KEY.PointFadeThresholdSize, 0, 0);
            // A glDirection takes three components. For PointDistanceAttenuation they are the
            // three coefficients of the attenuation function, and all default to 0.
            m_PointDistanceAttenuation = new glDirection(this.m_liaison, GL_STATE_KEY.PointDistanceAttenuation, 0, 0f, 0f, 0f);
            // A point size of 1 is the documented initial diameter.
            m_PointSize = new FloatStorage(this.m_liaison, GL_STATE_KEY.PointSize, 0, 1f);
            m_PointSmoothEnabled = new BoolStorage(this.m_liaison, GL_STATE_KEY.PointSmoothEnabled, 0, false);
            m_MultiSampleEnabled = new BoolStorage(this.m_liaison, GL_STATE_KEY.MultiSampleEnabled, 0, false);
            m_SampleAlphaToCoverageEnabled = new BoolStorage(this.m_liaison, GL_STATE_KEY.SampleAlphaToCoverageEnabled, 0, false);
            m_SampleAlphaToOneEnabled = new BoolStorage(this.m_liaison, GL_STATE_KEY.SampleAlphaToOneEnabled, 0, false);
            m_SampleCoverageEnabled = new BoolStorage(this.m_liaison, GL_STATE_KEY.SampleCoverageEnabled, 0, false);
            // A coverage value of 1 means full coverage. This only takes effect while
            // SampleCoverageEnabled is true.
            m_SampleCoverageValue = new FloatStorage(this.m_liaison, GL_STATE_KEY.SampleCoverageValue, 0, 1f);
            m_SampleCoverageInvert = new BoolStorage(this.m_liaison, GL_STATE_KEY.SampleCoverageInvert, 0, false);
            m_ScissorTestEnabled = new BoolStorage(this.m_liaison, GL_STATE_KEY.ScissorTestEnabled, 0, false);
            // A glRectangle takes four values after the index, and all are 0 here. A zero-sized
            // box would block every pixel, but only while ScissorTestEnabled is true, and that
            // defaults to false.
            m_ScissorRectangle = new glRectangle(this.m_liaison, GL_STATE_KEY.ScissorRectangle, 0, 0, 0, 0, 0);
            // 0x1d01 equals ShadeModel_type.GL_SMOOTH.
            m_ShadeModel = new EnumStorage(this.m_liaison, GL_STATE_KEY.ShadeModel, 0, 0x1d01);
            m_StencilTestEnabled = new BoolStorage(this.m_liaison, GL_STATE_KEY.StencilTestEnabled, 0, false);
            // 0x207 equals StencilFunc_type.GL_ALWAYS, so by default the stencil test passes every
            // fragment.
            m_StencilFunc = new EnumStorage(this.m_liaison, GL_STATE_KEY.StencilFunc, 0, 0x207);
            m_StencilRef = new UIntStorage(this.m_liaison, GL_STATE_KEY.StencilRef, 0, 0);
            // uint.MaxValue sets every bit in the mask, so ref and the stored stencil value are
            // compared in full. For example, with 8 stencil bits, 0xFFFFFFFF & 0x3C leaves 0x3C
            // unchanged.
            m_StencilMask = new glMask(this.m_liaison, GL_STATE_KEY.StencilMask, 0, uint.MaxValue);
            // 0x1e00 equals GL_KEEP in each stencil-op enum. With this default, all three stencil
            // outcomes leave the buffer unchanged.
            m_StencilOpFail = new EnumStorage(this.m_liaison, GL_STATE_KEY.StencilOpFail, 0, 0x1e00);
            m_StencilOpZFail = new EnumStorage(this.m_liaison, GL_STATE_KEY.StencilOpZFail, 0, 0x1e00);
            m_StencilOpZPass = new EnumStorage(this.m_liaison, GL_STATE_KEY.StencilOpZPass, 0, 0x1e00);
        }

        private BoolStorage m_AlphaTestEnabled;
        /// <summary>
        /// Discards fragments depending on the outcome of a comparison between an incoming fragment's alpha value and a constant reference value
        /// </summary>
        [System.ComponentModel.Category("Alpha")][System.ComponentModel.ReadOnly(true)][System.ComponentModel.Description("Discards fragments depending on the outcome of a comparison between an incoming fragment's alpha value and a constant reference value")]public bool AlphaTestEnabled
        {
            get
            {
                return m_AlphaTestEnabled.m_data;
            }
            set
            {
                m_AlphaTestEnabled.m_data = value;
            }
        }

        /// <summary>
        /// The member values are the GL comparison tokens. The storage holds the raw token, and the
        /// getter casts it to this enum. A stored number that matches no member still converts, and
        /// then displays as a bare number.
        /// </summary>
        public enum AlphaFunc_type : int
        {
            GL_NEVER = 0x200,
            GL_LESS = 0x201,
            GL_EQUAL = 0x202,
            GL_LEQUAL = 0x203,
            GL_GREATER = 0x204,
            GL_NOTEQUAL = 0x205,
            GL_GEQUAL = 0x206,
            GL_ALWAYS = 0x207
        }

        private EnumStorage m_AlphaFunc;
        /// <summary>
        /// GL_NEVER Never passes.
        ///GL_LESS Passes if the incoming alpha value is less than the reference value.
        ///GL_EQUAL Passes if the incoming alpha value is equal to the reference value.
        ///GL_LEQUAL Passes if the incoming alpha value is less than or equal to the reference value.
        ///GL_GREATER Passes if the incoming alpha value is greater than the reference value.
        ///GL_NOTEQUAL Passes if the incoming alpha value is not equal to the reference value.
        ///GL_GEQUAL Passes if the incoming alpha value is greater than or equal to the reference value.
        ///GL_ALWAYS Always passes (initial value). 
        /// </summary>
        [System.ComponentModel.Category("Alpha")][System.ComponentModel.ReadOnly(true)][System.ComponentModel.Description("GL_NEVER Never passes.\nGL_LESS Passes if the incoming alpha value is less than the reference value.\nGL_EQUAL Passes if the incoming alpha value is equal to the reference value.\nGL_LEQUAL Passes if the incoming alpha value is less than or equal to the reference value.\nGL_GREATER Passes if the incoming alpha value is greater than the reference value.\nGL_NOTEQUAL Passes if the incoming alpha value is not equal to the reference value.\nGL_GEQUAL Passes if the incoming alpha value is greater than or equal to the reference value.\nGL_ALWAYS Always passes (initial value).")]public AlphaFunc_type AlphaFunc
        {
            get
            {
                // m_data is a uint while this enum's base type is int. The casts rely on the token
                // fitting within int range, which every member listed here does.
                return (AlphaFunc_type)m_AlphaFunc.m_data;
            }
            set
            {
                // Casting a negative enum value to uint would wrap around to a large number. All
                // the tokens listed are non-negative.
                m_AlphaFunc.m_data = (uint)value;
            }
        }

        private FloatStorage m_AlphaRef;
        /// <summary>
        /// The incoming alpha value is compared to ref using the function specified by func.
        /// </summary>
        [System.ComponentModel.Category("Alpha")][System.ComponentModel.ReadOnly(true)][System.ComponentModel.Description("The incoming alpha value is compared to ref using the function specified by func.")]public float AlphaRef
        {
            get
            {
                return m_AlphaRef.m_data;
            }
            set
            {
                m_AlphaRef.m_data = value;
            }
        }

        private BoolStorage m_BlendEnabled;
        /// <summary>
        /// This entry has a Description but no XML summary.
        /// </summary>
        [System.ComponentModel.Description("Pixels can be drawn using a function that blends the incoming (source) values with the values that are already in the color buffer (the destination values).\n\nglBlendFunc defines the operation of blending when it is enabled. sfactor specifies which of eleven methods is used to scale the source color components. dfactor specifies which of ten methods is used to scale the destination color components.\n")]
        [System.ComponentModel.Category("Blend")][System.ComponentModel.ReadOnly(true)]public bool BlendEnabled
        {
            get
            {
                return m_BlendEnabled.m_data;
            }
            set
            {
                m_BlendEnabled.m_data = value;
            }
        }

        /// <summary>
        /// The values are GL blend-factor tokens, and this source-factor set differs from the
        /// destination-factor set below. Any value added here needs the token the pipeline uses, or
        /// the captured number will not map to a name.
        /// </summary>
        public enum BlendSFactor_type : int
        {
            GL_ZERO = 0x0,
            GL_ONE = 0x1,
            GL_DST_COLOR = 0x306,
            GL_ONE_MINUS_DST_COLOR = 0x307,
            GL_SRC_ALPHA = 0x302,
            GL_ONE_MINUS_SRC_ALPHA = 0x303,
            GL_DST_ALPHA = 0x304,
            GL_ONE_MINUS_DST_ALPHA = 0x305,
            GL_SRC_ALPHA_SATURATE = 0x308
        }

        private EnumStorage m_BlendSFactor;
        /// <summary>
        /// In the table and in subsequent equations, source and destination color components are referred to as (Rs, Gs, Bs, As) and (Rd, Gd, Bd, Ad). They are understood to have integer values between 0 and (kR, kG, kB, kA), where kc = (2^mc) - 1 and (mR, mG, mB, mA) is the number of red, green, blue, and alpha bitplanes.
        ///
        ///GL_ZERO (0, 0, 0, 0)
        ///GL_ONE (1, 1, 1, 1) 
        ///GL_SRC_COLOR (Rs/kR, Gs/kG, Bs/kB, As/kA) 
        ///GL_ONE_MINUS_SRC_COLOR (1, 1, 1, 1) - (Rs/kR, Gs/kG, Bs/kB, As/kA) 
        ///GL_DST_COLOR (Rd/kR, Gd/kG, Bd/kB, Ad/kA) 
        ///GL_ONE_MINUS_DST_COLOR (1, 1, 1, 1) - (Rd/kR, Gd/kG, Bd/kB, Ad/kA) 
        ///GL_SRC_ALPHA (As/kA, As/kA, As/kA, As/kA) 
        ///GL_ONE_MINUS_SRC_ALPHA (1, 1, 1, 1) - (As/kA, As/kA, As/kA, As/kA) 
        ///GL_DST_ALPHA (Ad/kA, Ad/kA, Ad/kA, Ad/kA) 
        ///GL_ONE_MINUS_DST_ALPHA (1, 1, 1, 1) - (Ad/kA, Ad/kA, Ad/kA, Ad/kA)
        ///GL_SRC_ALPHA_SATURATE (i, i, i, 1)
        /// </summary>
        [System.ComponentModel.Description("In the table and in subsequent equations, source and destination color components are referred to as (Rs, Gs, Bs, As) and (Rd, Gd, Bd, Ad). They are understood to have integer values between 0 and (kR, kG, kB, kA), where kc = (2^mc) - 1 and (mR, mG, mB, mA) is the number of red, green, blue, and alpha bitplanes.\n\nGL_ZERO (0, 0, 0, 0)\nGL_ONE (1, 1, 1, 1) \nGL_SRC_COLOR (Rs/kR, Gs/kG, Bs/kB, As/kA) \nGL_ONE_MINUS_SRC_COLOR (1, 1, 1, 1) - (Rs/kR, Gs/kG, Bs/kB, As/kA) \nGL_DST_COLOR (Rd/kR, Gd/kG, Bd/kB, Ad/kA) \nGL_ONE_MINUS_DST_COLOR (1, 1, 1, 1) - (Rd/kR, Gd/kG, Bd/kB, Ad/kA) \nGL_SRC_ALPHA (As/kA, As/kA, As/kA, As/kA) \nGL_ONE_MINUS_SRC_ALPHA (1, 1, 1, 1) - (As/kA, As/kA, As/kA, As/kA) \nGL_DST_ALPHA (Ad/kA, Ad/kA, Ad/kA, Ad/kA) \nGL_ONE_MINUS_DST_ALPHA (1, 1, 1, 1) - (Ad/kA, Ad/kA, Ad/kA, Ad/kA)\nGL_SRC_ALPHA_SATURATE (i, i, i, 1)")]
        [System.ComponentModel.Category("Blend")][System.ComponentModel.ReadOnly(true)]public BlendSFactor_type BlendSFactor
        {
            get
            {
                return (BlendSFactor_type)m_BlendSFactor.m_data;
            }
            set
            {
                m_BlendSFactor.m_data = (uint)value;
            }
        }

        /// <summary>
        /// This is the destination-factor set. It is a separate enum from BlendSFactor_type, so one
        /// type can change without the other.
        /// </summary>
        public enum BlendDFactor_type : int
        {
            GL_ZERO = 0x0,
            GL_ONE = 0x1,
            GL_SRC_COLOR = 0x300,
            GL_ONE_MINUS_SRC_COLOR = 0x301,
            GL_SRC_ALPHA = 0x302,
            GL_ONE_MINUS_SRC_ALPHA = 0x303,
            GL_DST_ALPHA = 0x304,
            GL_ONE_MINUS_DST_ALPHA = 0x305
        }

        private EnumStorage m_BlendDFactor;
        /// <summary>
        /// In the table and in subsequent equations, source and destination color
        ///components are referred to as (Rs, Gs, Bs, As) and (Rd, Gd, Bd,
        ///Ad). They are understood to have integer values between 0 and (kR, kG,
        ///kB, kA), where kc = (2^mc) - 1 and (mR, mG, mB, mA) is the number of red,
        ///green, blue, and alpha bitplanes.
        ///
        ///
        ///GL_ZERO (0, 0, 0, 0)
        ///GL_ONE (1, 1, 1, 1) 
        ///GL_SRC_COLOR (Rs/kR, Gs/kG, Bs/kB, As/kA) 
        ///GL_ONE_MINUS_SRC_COLOR (1, 1, 1, 1) - (Rs/kR, Gs/kG, Bs/kB, As/kA) 
        ///GL_DST_COLOR (Rd/kR, Gd/kG, Bd/kB, Ad/kA) 
        ///GL_ONE_MINUS_DST_COLOR (1, 1, 1, 1) - (Rd/kR, Gd/kG, Bd/kB, Ad/kA) 
        ///GL_SRC_ALPHA (As/kA, As/kA, As/kA, As/kA) 
        ///GL_ONE_MINUS_SRC_ALPHA (1, 1, 1, 1) - (As/kA, As/kA, As/kA, As/kA) 
        ///GL_DST_ALPHA (Ad/kA, Ad/kA, Ad/kA, Ad/kA) 
        ///GL_ONE_MINUS_DST_ALPHA (1, 1, 1, 1) - (Ad/kA, Ad/kA, Ad/kA, Ad/kA)
        ///GL_SRC_ALPHA_SATURATE (i, i, i, 1)
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("In the table and in subsequent equations, source and destination color\ncomponents are referred to as (Rs, Gs, Bs, As) and (Rd, Gd, Bd,\nAd). They are understood to have integer values between 0 and (kR, kG,\nkB, kA), where kc = (2^mc) - 1 and (mR, mG, mB, mA) is the number of red,\ngreen, blue, and alpha bitplanes.\n\nGL_ZERO (0, 0, 0, 0)\nGL_ONE (1, 1, 1, 1) \nGL_SRC_COLOR (Rs/kR, Gs/kG, Bs/kB, As/kA) \nGL_ONE_MINUS_SRC_COLOR (1, 1, 1, 1) - (Rs/kR, Gs/kG, Bs/kB, As/kA) \nGL_DST_COLOR (Rd/kR, Gd/kG, Bd/kB, Ad/kA) \nGL_ONE_MINUS_DST_COLOR (1, 1, 1, 1) - (Rd/kR, Gd/kG, Bd/kB, Ad/kA) \nGL_SRC_ALPHA (As/kA, As/kA, As/kA, As/kA) \nGL_ONE_MINUS_SRC_ALPHA (1, 1, 1, 1) - (As/kA, As/kA, As/kA, As/kA) \nGL_DST_ALPHA (Ad/kA, Ad/kA, Ad/kA, Ad/kA) \nGL_ONE_MINUS_DST_ALPHA (1, 1, 1, 1) - (Ad/kA, Ad/kA, Ad/kA, Ad/kA)\nGL_SRC_ALPHA_SATURATE (i, i, i, 1)")]
        [System.ComponentModel.Category("Blend")]public BlendDFactor_type BlendDFactor
        {
            get
            {
                return (BlendDFactor_type)m_BlendDFactor.m_data;
            }
            set
            {
                m_BlendDFactor.m_data = (uint)value;
            }
        }

        /// <summary>
        /// Unlike the scalar entries, the colour is exposed as the storage object itself and not as
        /// its m_data.
        /// </summary>
        private glColor m_ClearColor;
        /// <summary>
        /// glClearColor specifies the red, green, blue, and alpha values used by glClear to clear the color buffer. Values specified by glClearColor are clamped to the range [0, 1].  
        /// </summary>
        [System.ComponentModel.Category("Clear")][System.ComponentModel.ReadOnly(true)][System.ComponentModel.Description("glClearColor specifies the red, green, blue, and alpha values used by glClear to clear the color buffer. Values specified by glClearColor are clamped to the range [0, 1]. ")]public glColor ClearColor
        {
            get
            {
                // Callers receive the same glColor instance that this class holds, so changes they
                // make through it are seen here too.
                return m_ClearColor;
            }
            set
            {
                // Assigning a new glColor replaces the held reference. The instance built in the
                // constructor, and its tie to the state key, is then no longer the one held here.
                m_ClearColor = value;
            }
        }

        /// <summary>
        /// This storage holds a single float. The range stated in the description applies to the
        /// pipeline, and the storage itself does not clamp the value.
        /// </summary>
        private FloatStorage m_ClearDepth;
        /// <summary>
        /// glClearDepth specifies the depth value used by glClear to clear the depth buffer. Values specified by glClearDepth are clamped to the range [0, 1].
        /// </summary>
        [System.ComponentModel.Description("glClearDepth specifies the depth value used by glClear to clear the depth buffer. Values specified by glClearDepth are clamped to the range [0, 1].")]
        [System.ComponentModel.Category("Clear")][System.ComponentModel.ReadOnly(true)]public float ClearDepth
        {
            get
            {
                return m_ClearDepth.m_data;
            }
            set
            {
                m_ClearDepth.m_data = value;
            }
        }

        /// <summary>
        /// This storage holds the stencil clear value as an unsigned int. Any masking to the
        /// buffer's bit count happens in the pipeline, not in this storage.
        /// </summary>
        private UIntStorage m_ClearStencil;
        /// <summary>
        /// glClearStencil specifies the index used by glClear to clear the stencil buffer.  s is masked with 2^(m-1) , where m is the number of bits in the stencil buffer. 
        /// </summary>
        [System.ComponentModel.Category("Clear")][System.ComponentModel.ReadOnly(true)][System.ComponentModel.Description("glClearStencil specifies the index used by glClear to clear the stencil buffer.  s is masked with 2^(m-1) , where m is the number of bits in the stencil buffer.")]public uint ClearStencil
        {
            get
            {
                return m_ClearStencil.m_data;
            }
            set
            {
                m_ClearStencil.m_data = value;
            }
        }

        /// <summary>
        /// The four colour-mask entries are independent booleans, one per channel, and all are
        /// shown under "Render Target".
        /// </summary>
        private BoolStorage m_ColorMaskRed;
        /// <summary>
        /// Specify whether red can or cannot be written into the color buffer. 
        /// </summary>
        [System.ComponentModel.Description("Specify whether red can or cannot be written into the color buffer.")]
        [System.ComponentModel.Category("Render Target")][System.ComponentModel.ReadOnly(true)]public bool ColorMaskRed
        {
            get
            {
                return m_ColorMaskRed.m_data;
            }
            set
            {
                m_ColorMaskRed.m_data = value;
            }
        }

        private BoolStorage m_ColorMaskGreen;
        /// <summary>
        /// Specify whether green can or cannot be written into the color buffer.
        /// </summary>
        [System.ComponentModel.Category("Render Target")][System.ComponentModel.ReadOnly(true)][System.ComponentModel.Description("Specify whether green can or cannot be written into the color buffer.")]public bool ColorMaskGreen
        {
            get
            {
                return m_ColorMaskGreen.m_data;
            }
            set
            {
                m_ColorMaskGreen.m_data = value;
            }
        }

        private BoolStorage m_ColorMaskBlue;
        /// <summary>
        /// Specify whether blue can or cannot be written into the color buffer. 
        /// </summary>
        [System.ComponentModel.Description("Specify whether blue can or cannot be written into the color buffer.")]
        [System.ComponentModel.Category("Render Target")][System.ComponentModel.ReadOnly(true)]public bool ColorMaskBlue
        {
            get
            {
                return m_ColorMaskBlue.m_data;
            }
            set
            {
                m_ColorMaskBlue.m_data = value;
            }
        }

        private BoolStorage m_ColorMaskAlpha;
        /// <summary>
        /// Specify whether alpha can or cannot be written into the color buffer. 
        /// </summary>
        [System.ComponentModel.Category("Render Target")][System.ComponentModel.ReadOnly(true)][System.ComponentModel.Description("Specify whether alpha can or cannot be written into the color buffer.")]public bool ColorMaskAlpha
        {
            get
            {
                return m_ColorMaskAlpha.m_data;
            }
            set
            {
                m_ColorMaskAlpha.m_data = value;
            }
        }

        private BoolStorage m_FogEnabled;
        /// <summary>
        /// This entry has a Description but no XML summary.
        /// </summary>
        [System.ComponentModel.Category("Fog")][System.ComponentModel.Description("If enabled, fog affects rasterized geometry, bitmaps, and pixel blocks, but not buffer clear operations.")][System.ComponentModel.ReadOnly(true)]public bool FogEnabled
        {
            get
            {
                return m_FogEnabled.m_data;
            }
            set
            {
                m_FogEnabled.m_data = value;
            }
        }

        /// <summary>
        /// These are the GL fog-mode tokens. GL_LINEAR is numerically apart from the two
        /// exponential modes.
        /// </summary>
        public enum FogMode_type : int
        {
            GL_LINEAR = 0x2601,
            GL_EXP = 0x800,
            GL_EXP2 = 0x801
        }

        /// <summary>
        /// FogDensity applies only to GL_EXP and GL_EXP2, while FogStart and FogEnd apply only to
        /// GL_LINEAR.
        /// </summary>
        private EnumStorage m_FogMode;
        /// <summary>
        /// The equation for GL_LINEAR fog is 
        ///    f= (end-z)/(end-start) 
        ///The equation for GL_EXP fog is 
        ///    f= e^(-(density-z))
        ///The equation for GL_EXP2 fog is 
        ///    f= e^(-(density-z)^2) 
        ///Regardless of the fog mode, f is clamped to the range [0, 1] after it is computed. Then, the fragment's red, green, and blue colors, represented by Cr, are replaced by 
        ///    C'r= f*Cr + (1-f)*Cf
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("The equation for GL_LINEAR fog is \n    f= (end-z)/(end-start) \nThe equation for GL_EXP fog is \n    f= e^(-(density-z))\nThe equation for GL_EXP2 fog is \n    f= e^(-(density-z)^2) \nRegardless of the fog mode, f is clamped to the range [0, 1] after it is computed. Then, the fragment's red, green, and blue colors, represented by Cr, are replaced by \n    C'r= f*Cr + (1-f)*Cf")]
        [System.ComponentModel.Category("Fog")]public FogMode_type FogMode
        {
            get
            {
                return (FogMode_type)m_FogMode.m_data;
            }
            set
            {
                m_FogMode.m_data = (uint)value;
            }
        }

        private FloatStorage m_FogDensity;
        /// <summary>
        /// Specifies density, the fog density used in both exponential fog equations. 
        /// </summary>
        [System.ComponentModel.Description("Specifies density, the fog density used in both exponential fog equations.")]
        [System.ComponentModel.Category("Fog")][System.ComponentModel.ReadOnly(true)]public float FogDensity
        {
            get
            {
                return m_FogDensity.m_data;
            }
            set
            {
                m_FogDensity.m_data = value;
            }
        }

        private FloatStorage m_FogStart;
        /// <summary>
        /// Specifies start, the near distance used in the linear fog equation.
        /// </summary>
        [System.ComponentModel.Category("Fog")][System.ComponentModel.ReadOnly(true)][System.ComponentModel.Description("Specifies start, the near distance used in the linear fog equation.")]public float FogStart
        {
            get
            {
                return m_FogStart.m_data;
            }
            set
            {
                m_FogStart.m_data = value;
            }
        }

        private FloatStorage m_FogEnd;
        /// <summary>
        /// Specifies end, the far distance used in the linear fog equation. 
        /// </summary>
        [System.ComponentModel.Description("Specifies end, the far distance used in the linear fog equation.")]
        [System.ComponentModel.Category("Fog")][System.ComponentModel.ReadOnly(true)]public float FogEnd
        {
            get
            {
                return m_FogEnd.m_data;
            }
            set
            {
                m_FogEnd.m_data = value;
            }
        }

        /// <summary>
        /// Like ClearColor, this returns and replaces the glColor instance itself, not a copy of
        /// its values.
        /// </summary>
        private glColor m_FogColor;
        /// <summary>
        /// Specifies the fog color. Both fixed-point and floating-point values are mapped directly. After conversion, all color components are clamped to the range [0, 1].
        /// </summary>
        [System.ComponentModel.Description("Specifies the fog color. Both fixed-point and floating-point values are mapped directly. After conversion, all color components are clamped to the range [0, 1].")]
        [System.ComponentModel.Category("Fog")][System.ComponentModel.ReadOnly(true)]public glColor FogColor
        {
            get
            {
                return m_FogColor;
            }
            set
            {
                m_FogColor = value;
            }
        }

        /// <summary>
        /// The three hint enums share the same token values, but they are separate types so that
        /// each property is shown with its own type name.
        /// </summary>
        public enum FogHint_type : int
        {
            GL_FASTEST = 0x1101,
            GL_NICEST = 0x1102,
            GL_DONT_CARE = 0x1100
        }

        private EnumStorage m_FogHint;
        /// <summary>
        /// Indicates the accuracy of fog calculation. If per-pixel fog calculation is not efficiently supported by the GL implementation, hinting GL_DONT_CARE or GL_FASTEST can result in per-vertex calculation of fog effects.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("Fog")]
        [System.ComponentModel.Description("Indicates the accuracy of fog calculation. If per-pixel fog calculation is not efficiently supported by the GL implementation, hinting GL_DONT_CARE or GL_FASTEST can result in per-vertex calculation of fog effects.")]
        public FogHint_type FogHint
        {
            get
            {
                return (FogHint_type)m_FogHint.m_data;
            }
            set
            {
                m_FogHint.m_data = (uint)value;
            }
        }

        public enum LineSmoothHint_type : int
        {
            GL_FASTEST = 0x1101,
            GL_NICEST = 0x1102,
            GL_DONT_CARE = 0x1100
        }

        /// <summary>
        /// Although the property name says Line, this entry is grouped under "Rasterization" and
        /// not "Points".
        /// </summary>
        private EnumStorage m_LineSmoothHint;
        /// <summary>
        /// Indicates the sampling quality of antialiased lines. If a larger filter function is applied, hinting GL_NICEST can result in more pixel fragments being generated during rasterization.
        /// </summary>
        [System.ComponentModel.Category("Rasterization")]       
        [System.ComponentModel.Description("Indicates the sampling quality of antialiased lines. If a larger filter function is applied, hinting GL_NICEST can result in more pixel fragments being generated during rasterization.")]
        [System.ComponentModel.ReadOnly(true)] 
       public LineSmoothHint_type LineSmoothHint
        {
            get
            {
                return (LineSmoothHint_type)m_LineSmoothHint.m_data;
            }
            set
            {
                m_LineSmoothHint.m_data = (uint)value;
            }
        }

        public enum PointSmoothHint_type : int
        {
            GL_FASTEST = 0x1101,
            GL_NICEST = 0x1102,
            GL_DONT_CARE = 0x1100
        }

        private EnumStorage m_PointSmoothHint;
        /// <summary>
        /// Indicates the sampling quality of antialiased points. If a larger filter function is applied, hinting GL_NICEST can result in more pixel fragments being generated during rasterization.
        /// </summary>
        [System.ComponentModel.Category("Rasterization")]   [System.ComponentModel.Description("Indicates the sampling quality of antialiased points. If a larger filter function is applied, hinting GL_NICEST can result in more pixel fragments being generated during rasterization.")]
        [System.ComponentModel.ReadOnly(true)]
        public PointSmoothHint_type PointSmoothHint
        {
            get
            {
                return (PointSmoothHint_type)m_PointSmoothHint.m_data;
            }
            set
            {
                m_PointSmoothHint.m_data = (uint)value;
            }
        }

        /// <summary>
        /// These bounds clamp the derived point size, meaning the size after distance attenuation.
        /// They do not clamp the fixed PointSize value directly.
        /// </summary>
        private FloatStorage m_PointSizeMin;
        /// <summary>
        /// Specifies the lower bound to which the derived point size is clamped. 
        /// </summary>
        [System.ComponentModel.Category("Points")][System.ComponentModel.Description("Specifies the lower bound to which the derived point size is clamped. ")]
        [System.ComponentModel.ReadOnly(true)]public float PointSizeMin
        {
            get
            {
                return m_PointSizeMin.m_data;
            }
            set
            {
                m_PointSizeMin.m_data = value;
            }
        }

        private FloatStorage m_PointSizeMax;
        /// <summary>
        /// Specifies the upper bound to which the derived point size is clamped. 
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("Points")][System.ComponentModel.Description("Specifies the upper bound to which the derived point size is clamped. ")]public float PointSizeMax
        {
            get
            {
                return m_PointSizeMax.m_data;
            }
            set
            {
                m_PointSizeMax.m_data = value;
            }
        }

        private FloatStorage m_PointFadeThresholdSize;
        /// <summary>
        /// Specifies the point fade threshold.
        /// </summary>
        [System.ComponentModel.Category("Points")][System.ComponentModel.Description("Specifies the point fade threshold.")]
        [System.ComponentModel.ReadOnly(true)]public float PointFadeThresholdSize
        {
            get
            {
                return m_PointFadeThresholdSize.m_data;
            }
            set
            {
                m_PointFadeThresholdSize.m_data = value;
            }
        }

        /// <summary>
        /// Three coefficients are held in a glDirection, and the getter returns that instance
        /// itself.
        /// </summary>
        private glDirection m_PointDistanceAttenuation;
        /// <summary>
        /// Specifies the distance attenuation function coefficients.
        /// </summary>
        [System.ComponentModel.Description("Specifies the distance attenuation function coefficients.")]
        [System.ComponentModel.Category("Points")] [System.ComponentModel.ReadOnly(true)]public glDirection PointDistanceAttenuation
        {
            get
            {
                return m_PointDistanceAttenuation;
            }
            set
            {
                m_PointDistanceAttenuation = value;
            }
        }


        private FloatStorage m_PointSize;
        /// <summary>
        /// Specifies the diameter of rasterized points. The initial value is 1. 
        /// </summary>
        [System.ComponentModel.Category("Points")]
        [System.ComponentModel.Description("Specifies the diameter of rasterized points. The initial value is 1.")]
        [System.ComponentModel.ReadOnly(true)]
        public float PointSize
        {
            get
            {
                return m_PointSize.m_data;
            }
            set
            {
                m_PointSize.m_data = value;
            }
        }

        private BoolStorage m_PointSmoothEnabled;
        /// <summary>
        /// Enables point antialiasing.
        /// </summary>
        [System.ComponentModel.Description("Enables point antialiasing.")]
        [System.ComponentModel.Category("Points")][System.ComponentModel.ReadOnly(true)]public bool PointSmoothEnabled
        {
            get
            {
                return m_PointSmoothEnabled.m_data;
            }
            set
            {
                m_PointSmoothEnabled.m_data = value;
            }
        }

        private BoolStorage m_MultiSampleEnabled;
        /// <summary>
        /// This entry has a Description but no XML summary.
        /// </summary>
        [System.ComponentModel.Category("MultiSampling")][System.ComponentModel.ReadOnly(true)][System.ComponentModel.Description("If enabled, use multiple fragment samples in computing the final color of a pixel")]public bool MultiSampleEnabled
        {
            get
            {
                return m_MultiSampleEnabled.m_data;
            }
            set
            {
                m_MultiSampleEnabled.m_data = value;
            }
        }

        /// <summary>
        /// The alpha-to-coverage, alpha-to-one and sample-coverage entries only affect rendering
        /// while MultiSampleEnabled is true.
        /// </summary>
        private BoolStorage m_SampleAlphaToCoverageEnabled;
        /// <summary>
        /// If enabled, compute a temporary coverage value where each bit is determined by the alpha value at the corresponding sample location. The temporary coverage value is then ANDed with the fragment coverage value.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("MultiSampling")]
        [System.ComponentModel.Description("If enabled, compute a temporary coverage value where each bit is determined by the alpha value at the corresponding sample location. The temporary coverage value is then ANDed with the fragment coverage value.")]
        public bool SampleAlphaToCoverageEnabled
        {
            get
            {
                return m_SampleAlphaToCoverageEnabled.m_data;
            }
            set
            {
                m_SampleAlphaToCoverageEnabled.m_data = value;
            }
        }

        private BoolStorage m_SampleAlphaToOneEnabled;
        /// <summary>
        /// This entry has a Description but no XML summary.
        /// </summary>
        [System.ComponentModel.Category("MultiSampling")][System.ComponentModel.ReadOnly(true)][System.ComponentModel.Description("If enabled, each sample alpha value is replaced by the maximum representable alpha value.")]public bool SampleAlphaToOneEnabled
        {
            get
            {
                return m_SampleAlphaToOneEnabled.m_data;
            }
            set
            {
                m_SampleAlphaToOneEnabled.m_data = value;
            }
        }

        private BoolStorage m_SampleCoverageEnabled;
        /// <summary>
        /// If enabled, the fragment's coverage is ANDed with the temporary coverage value.
        /// </summary>
        [System.ComponentModel.Description("If enabled, the fragment's coverage is ANDed with the temporary coverage value.")]
        [System.ComponentModel.Category("MultiSampling")][System.ComponentModel.ReadOnly(true)]public bool SampleCoverageEnabled
        {
            get
            {
                return m_SampleCoverageEnabled.m_data;
            }
            set
            {
                m_SampleCoverageEnabled.m_data = value;
            }
        }

        private FloatStorage m_SampleCoverageValue;
        /// <summary>
        /// Specifies the coverage of the modification mask. The value is clamped to the range [0, 1], where 0 represents no coverage and 1 full coverage. The initial value is 1.
        /// </summary>
        [System.ComponentModel.Category("MultiSampling")][System.ComponentModel.ReadOnly(true)][System.ComponentModel.Description("Specifies the coverage of the modification mask. The value is clamped to the range [0, 1], where 0 represents no coverage and 1 full coverage. The initial value is 1.")]public float SampleCoverageValue
        {
            get
            {
                return m_SampleCoverageValue.m_data;
            }
            set
            {
                m_SampleCoverageValue.m_data = value;
            }
        }

        /// <summary>
        /// The invert flag applies to SampleCoverageValue, and only while SampleCoverageEnabled is
        /// true.
        /// </summary>
        private BoolStorage m_SampleCoverageInvert;
        /// <summary>
        /// If GL_SAMPLE_COVERAGE_INVERT is set to GL_TRUE, invert the coverage value
        /// </summary>
        [System.ComponentModel.Category("MultiSampling")][System.ComponentModel.ReadOnly(true)][System.ComponentModel.Description("If GL_SAMPLE_COVERAGE_INVERT is set to GL_TRUE, invert the coverage value")]public bool SampleCoverageInvert
        {
            get
            {
                return m_SampleCoverageInvert.m_data;
            }
            set
            {
                m_SampleCoverageInvert.m_data = value;
            }
        }

        private BoolStorage m_ScissorTestEnabled;
        /// <summary>
        /// If enabled, discard fragments that are outside the scissor rectangle.
        /// </summary>
        [System.ComponentModel.Category("Rasterization")]
        [System.ComponentModel.Description("If enabled, discard fragments that are outside the scissor rectangle.")]
        [System.ComponentModel.ReadOnly(true)]
        public bool ScissorTestEnabled
        {
            get
            {
                return m_ScissorTestEnabled.m_data;
            }
            set
            {
                m_ScissorTestEnabled.m_data = value;
            }
        }

        /// <summary>
        /// The rectangle is exposed as the glRectangle instance itself. It only restricts drawing
        /// while ScissorTestEnabled is true.
        /// </summary>
        private glRectangle m_ScissorRectangle;
        /// <summary>
        /// Specify the scissor box.  While scissor test is enabled, only pixels that lie within the scissor box can be modified by drawing commands. Window coordinates have integer values at the shared corners of frame buffer pixels.
        ///    glScissor(0, 0, 1, 1)
        ///allows modification of only the lower left pixel in the window, and 
        ///    glScissor(0, 0, 0, 0)
        ///doesn't allow modification of any pixels in the window.
        /// </summary>
        [System.ComponentModel.Category("Rasterization")][System.ComponentModel.Description("Specify the scissor box.  While scissor test is enabled, only pixels that lie within the scissor box can be modified by drawing commands. Window coordinates have integer values at the shared corners of frame buffer pixels.\n    glScissor(0, 0, 1, 1)\nallows modification of only the lower left pixel in the window, and \n    glScissor(0, 0, 0, 0)\ndoesn't allow modification of any pixels in the window.")]
        [System.ComponentModel.ReadOnly(true)]public glRectangle ScissorRectangle
        {
            get
            {
                return m_ScissorRectangle;
            }
            set
            {
                m_ScissorRectangle = value;
            }
        }

        /// <summary>
        /// These are the GL shade-model tokens, and the default stored in the constructor is
        /// GL_SMOOTH.
        /// </summary>
        public enum ShadeModel_type : int
        {
            GL_FLAT = 0x1d00,
            GL_SMOOTH = 0x1d01
        }

        private EnumStorage m_ShadeModel;
        /// <summary>
        /// GL primitives can have either flat or smooth shading.  Smooth shading, the default, causes the computed colors of vertices to be interpolated as the primitive is rasterized, typically assigning different colors to each resulting pixel fragment. Flat shading selects the computed color of just one vertex and assigns it to all the pixel fragments generated by rasterizing a single primitive. In either case, the computed color of a vertex is the result of lighting if lighting is enabled, or it is the current color at the time the vertex was specified if lighting is disabled. 
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("Rasterization")]
        [System.ComponentModel.Description("GL primitives can have either flat or smooth shading.  Smooth shading, the default, causes the computed colors of vertices to be interpolated as the primitive is rasterized, typically assigning different colors to each resulting pixel fragment. Flat shading selects the computed color of just one vertex and assigns it to all the pixel fragments generated by rasterizing a single primitive. In either case, the computed color of a vertex is the result of lighting if lighting is enabled, or it is the current color at the time the vertex was specified if lighting is disabled. ")]
        public ShadeModel_type ShadeModel
        {
            get
            {
                return (ShadeModel_type)m_ShadeModel.m_data;
            }
            set
            {
                m_ShadeModel.m_data = (uint)value;
            }
        }

        private BoolStorage m_StencilTestEnabled;
        /// <summary>
        /// If enabled, do stencil testing and update the stencil buffer.
        /// </summary>
        [System.ComponentModel.Description("If enabled, do stencil testing and update the stencil buffer.")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("Stencil")]
        public bool StencilTestEnabled
        {
            get
            {
                return m_StencilTestEnabled.m_data;
            }
            set
            {
                m_StencilTestEnabled.m_data = value;
            }
        }

        /// <summary>
        /// The members are listed in a different order from AlphaFunc_type, but each keeps the same
        /// token values, so the order does not matter.
        /// </summary>
        public enum StencilFunc_type : int
        {
            GL_NEVER = 0x200,
            GL_LESS = 0x201,
            GL_LEQUAL = 0x203,
            GL_GREATER = 0x204,
            GL_GEQUAL = 0x206,
            GL_EQUAL = 0x202,
            GL_NOTEQUAL = 0x205,
            GL_ALWAYS = 0x207
        }

        private EnumStorage m_StencilFunc;
        /// <summary>
        /// GL_NEVER Always fails.
        ///GL_LESS Passes if ref & mask < stencil & mask.
        ///GL_LEQUAL Passes if ref & mask <= stencil & mask.
        ///GL_GREATER Passes if ref & mask > stencil & mask.
        ///GL_GEQUAL Passes if ref & mask >= stencil & mask.
        ///GL_EQUAL Passes if ref & mask = stencil & mask.
        ///GL_NOTEQUAL Passes if ref & mask < > stencil & mask.
        ///GL_ALWAYS Always passes.
        /// </summary>
        [System.ComponentModel.Description("GL_NEVER Always fails.\nGL_LESS Passes if ref & mask < stencil & mask.\nGL_LEQUAL Passes if ref & mask <= stencil & mask.\nGL_GREATER Passes if ref & mask > stencil & mask.\nGL_GEQUAL Passes if ref & mask >= stencil & mask.\nGL_EQUAL Passes if ref & mask = stencil & mask.\nGL_NOTEQUAL Passes if ref & mask < > stencil & mask.\nGL_ALWAYS Always passes.")]
        [System.ComponentModel.Category("Stencil")]
        [System.ComponentModel.ReadOnly(true)] public StencilFunc_type StencilFunc
        {
            get
            {
                return (StencilFunc_type)m_StencilFunc.m_data;
            }
            set
            {
                m_StencilFunc.m_data = (uint)value;
            }
        }

        /// <summary>
        /// StencilRef, StencilMask and StencilFunc together form the stencil comparison. The mask
        /// is applied to both ref and the stored value before they are compared.
        /// </summary>
        private UIntStorage m_StencilRef;
        /// <summary>
        /// Specifies the reference value for the stencil test. ref is clamped to the range [0 , 2^(n-1)] , where n is the number of bitplanes in the stencil buffer.
        /// </summary>
        [System.ComponentModel.Category("Stencil")][System.ComponentModel.Description("Specifies the reference value for the stencil test. ref is clamped to the range [0 , 2^(n-1)] , where n is the number of bitplanes in the stencil buffer.")]
        [System.ComponentModel.ReadOnly(true)]
        public uint StencilRef
        {
            get
            {
                return m_StencilRef.m_data;
            }
            set
            {
                m_StencilRef.m_data = value;
            }
        }

        /// <summary>
        /// The mask is a glMask object and not a UIntStorage, and the getter returns the instance
        /// itself.
        /// </summary>
        private glMask m_StencilMask;
        /// <summary>
        /// Specifies  a mask that is ANDed with both the reference value and the stored stencil value when the test is done.
        /// </summary>
        [System.ComponentModel.Category("Stencil")]    [System.ComponentModel.ReadOnly(true)]  [System.ComponentModel.Description("Specifies  a mask that is ANDed with both the reference value and the stored stencil value when the test is done.")]
        public glMask StencilMask
        {
            get
            {
                return m_StencilMask;
            }
            set
            {
                m_StencilMask = value;
            }
        }

        /// <summary>
        /// The values are the GL stencil-operation tokens. GL_ZERO shares the value 0 with the
        /// blend enums' GL_ZERO, and GL_INVERT lies outside the 0x1e00 range. The three stencil-op
        /// enums are identical but kept as separate types.
        /// </summary>
        public enum StencilOpFail_type : int
        {
            GL_KEEP = 0x1e00,
            GL_ZERO = 0x0,
            GL_REPLACE = 0x1e01,
            GL_INCR = 0x1e02,
            GL_DECR = 0x1e03,
            GL_INVERT = 0x150a
        }

        /// <summary>
        /// This is the operation applied when the stencil test fails. StencilOpZFail and
        /// StencilOpZPass cover the two outcomes in which it passes.
        /// </summary>
        private EnumStorage m_StencilOpFail;
        /// <summary>
        /// Specifies the action to take when the stencil test fails.
        /// GL_KEEP Keeps the current value.
        ///GL_ZERO Sets the stencil buffer value to 0.
        ///GL_REPLACE Sets the stencil buffer value to ref, as specified by glStencilFunc.
        ///GL_INCR Increments the current stencil buffer value. Clamps to the maximum representable unsigned value.
        ///GL_DECR Decrements the current stencil buffer value. Clamps to 0.
        ///GL_INVERT Bitwise inverts the current stencil buffer value.
        /// </summary>
        [System.ComponentModel.Category("Stencil")][System.ComponentModel.ReadOnly(true)][System.ComponentModel.Description("Specifies the action to take when the stencil test fails.\nGL_KEEP Keeps the current value.\nGL_ZERO Sets the stencil buffer value to 0.\nGL_REPLACE Sets the stencil buffer value to ref, as specified by glStencilFunc.\nGL_INCR Increments the current stencil buffer value. Clamps to the maximum representable unsigned value.\nGL_DECR Decrements the current stencil buffer value. Clamps to 0.\nGL_INVERT Bitwise inverts the current stencil buffer value.")]
        public StencilOpFail_type StencilOpFail
        {
            get
            {
                return (StencilOpFail_type)m_StencilOpFail.m_data;
            }
            set
            {
                m_StencilOpFail.m_data = (uint)value;
            }
        }

        public enum StencilOpZFail_type : int
        {
            GL_KEEP = 0x1e00,
            GL_ZERO = 0x0,
            GL_REPLACE = 0x1e01,
            GL_INCR = 0x1e02,
            GL_DECR = 0x1e03,
            GL_INVERT = 0x150a
        }

        private EnumStorage m_StencilOpZFail;
        /// <summary>
        /// Specifies the stencil action when the stencil test passes, but the depth test fails.
        /// GL_KEEP Keeps the current value.
        ///GL_ZERO Sets the stencil buffer value to 0.
        ///GL_REPLACE Sets the stencil buffer value to ref, as specified by glStencilFunc.
        ///GL_INCR Increments the current stencil buffer value. Clamps to the maximum representable unsigned value.
        ///GL_DECR Decrements the current stencil buffer value. Clamps to 0.
        ///GL_INVERT Bitwise inverts the current stencil buffer value.
        /// </summary>
        [System.ComponentModel.Category("Stencil")][System.ComponentModel.ReadOnly(true)][System.ComponentModel.Description("Specifies the stencil action when the stencil test passes, but the depth test fails.\nGL_KEEP Keeps the current value.\nGL_ZERO Sets the stencil buffer value to 0.\nGL_REPLACE Sets the stencil buffer value to ref, as specified by glStencilFunc.\nGL_INCR Increments the current stencil buffer value. Clamps to the maximum representable unsigned value.\nGL_DECR Decrements the current stencil buffer value. Clamps to 0.\nGL_INVERT Bitwise inverts the current stencil buffer value.")]
        public StencilOpZFail_type StencilOpZFail
        {
            get
            {
                return (StencilOpZFail_type)m_StencilOpZFail.m_data;
            }
            set
            {
                m_StencilOpZFail.m_data = (uint)value;
            }
        }


        public enum StencilOpZPass_type : int
        {
            GL_KEEP = 0x1e00,
            GL_ZERO = 0x0,
            GL_REPLACE = 0x1e01,
            GL_INCR = 0x1e02,
            GL_DECR = 0x1e03,
            GL_INVERT = 0x150a
        }

        private EnumStorage m_StencilOpZPass;
        /// <summary>
        /// Specifies the stencil action when both the stencil test and the depth test pass, or when the stencil test passes and either there is no depth buffer or depth testing is not enable.
        /// GL_KEEP Keeps the current value.
        ///GL_ZERO Sets the stencil buffer value to 0.
        ///GL_REPLACE Sets the stencil buffer value to ref, as specified by glStencilFunc.
        ///GL_INCR Increments the current stencil buffer value. Clamps to the maximum representable unsigned value.
        ///GL_DECR Decrements the current stencil buffer value. Clamps to 0.
        ///GL_INVERT Bitwise inverts the current stencil buffer value.
        /// </summary>
        [System.ComponentModel.Description("Specifies the stencil action when both the stencil test and the depth test pass, or when the stencil test passes and either there is no depth buffer or depth testing is not enable.\nGL_KEEP Keeps the current value.\nGL_ZERO Sets the stencil buffer value to 0.\nGL_REPLACE Sets the stencil buffer value to ref, as specified by glStencilFunc.\nGL_INCR Increments the current stencil buffer value. Clamps to the maximum representable unsigned value.\nGL_DECR Decrements the current stencil buffer value. Clamps to 0.\nGL_INVERT Bitwise inverts the current stencil buffer value.")]
        [System.ComponentModel.Category("Stencil")][System.ComponentModel.ReadOnly(true)]
        public StencilOpZPass_type StencilOpZPass
        {
            get
            {
                return (StencilOpZPass_type)m_StencilOpZPass.m_data;
            }
            set
            {
                m_StencilOpZPass.m_data = (uint)value;
            }
        }

        /// <summary>
        /// This is the GLState that every storage was built with. It is set once, in the
        /// constructor, before any storage is created.
        /// </summary>
        private GLState m_liaison;
    }
}
