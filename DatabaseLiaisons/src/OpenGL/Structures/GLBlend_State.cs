/*
 * Holds the OpenGL blend, clear-value and color-write-mask state of one captured state. Each value
 * lives in a small storage object that is bound to the shared GLState liaison and a GL_STATE_KEY,
 * and gets its default value from the constructor. The public properties expose these values to a
 * property grid. The properties read and write each storage object's m_data, casting the raw uint
 * of enum-valued state to a nested enum type. The constructor must run before any property is
 * read, because every storage field is created there and a getter would otherwise dereference
 * null.
 */
using FrameElementsManaged;
using Database.Elements;
using DBCommon;
using FrameFileManaged;
using ThreeD;
using System.ComponentModel;

namespace Database.Liaisons.OpenGL.Structures
{
    /// <summary>
    /// Describes all OpenGL state associated with Blend operations.
    /// </summary>
    public class GLBlend_State : StateComponent
    {
        /// <summary>
        /// Storage for GL_BLEND_COLOR; the constructor sets it to (0, 0, 0, 0), matching the
        /// initial value given in the property's description.
        /// </summary>
        private glColor m_BlendColor;
        
        /// <summary>
        /// Enum-valued state is kept as a raw uint in EnumStorage; the matching property turns it
        /// into BlendEquationSeparateRGB_type with a plain cast.
        /// </summary>
        private EnumStorage m_BlendEquationSeparateRGB;
        
        private EnumStorage m_BlendEquationSeparateAlpha;

        /// <summary>
        /// GL_BLEND enable flag; it starts as false, so blending is off until a captured value says
        /// otherwise.
        /// </summary>
        private BoolStorage m_BlendEnabled;
        
        /// <summary>
        /// The four blend factor fields start as source GL_ONE and destination GL_ZERO for both RGB
        /// and alpha, so with the defaults the blended result is just the source color.
        /// </summary>
        private EnumStorage m_BlendFuncSrcRGB;
        
        private EnumStorage m_BlendFuncDstRGB;
        
        private EnumStorage m_BlendFuncSrcAlpha;
        
        private EnumStorage m_BlendFuncDstAlpha;
                
        private glColor m_ClearColor;

        /// <summary>
        /// Depth clear value; it defaults to 1, unlike the colors, which default to 0.
        /// </summary>
        private FloatStorage m_ClearDepth;

        /// <summary>
        /// The four write-mask flags each start as true, so by default every channel can be
        /// written.
        /// </summary>
        private BoolStorage m_ColorMaskRed;

        private BoolStorage m_ColorMaskGreen;

        private BoolStorage m_ColorMaskBlue;

        private BoolStorage m_ColorMaskAlpha;

        /// <summary>
        /// The GLState passed to every storage object in the constructor; it is stored before any
        /// storage object is built.
        /// </summary>
        private GLState m_liaison;

        /// <summary>
        /// Returns a fixed label for this group of state; it does not depend on any stored value.
        /// </summary>
        public string GetComponentName()
        {
            return "Blend State";
        }


        #region BlendColor
        /// <summary>
        /// ReadOnly(true) only makes the property grid show the value as non-editable; code can
        /// still assign through the setter.
        /// </summary>
        [
        ReadOnly(true),
        Category("BlendState"),
        Description("The GL_BLEND_COLOR may be used to calculate the source and destination blending factors. The color components are clamped to the range [0, 1] before being stored. See glBlendFunc for a complete description of the blending operations.\nInitially the GL_BLEND_COLOR is set to (0, 0, 0, 0).")
        ]
        public glColor BlendColor
        {
            get { return m_BlendColor; }
            set { m_BlendColor = value; }
        }
        #endregion // BlendColor

        #region BlendEquationSeparateRGB
        /// <summary>
        /// Each member's value is the OpenGL token number, so the uint held in storage converts to
        /// the named member by a cast alone.
        /// </summary>
        public enum BlendEquationSeparateRGB_type
        {
            GL_FUNC_ADD = 0x8006,

            GL_FUNC_SUBTRACT = 0x800A,

            GL_FUNC_REVERSE_SUBTRACT = 0x800B,

        };

        [
        ReadOnly(true),
        Category("BlendState"),
        Description("Specifies the RGB blend equation, how the red, green, and blue components of the source and destination colors are combined.\nIt must be GL_FUNC_ADD, GL_FUNC_SUBTRACT, or GL_FUNC_REVERSE_SUBTRACT.")
        ]
        public BlendEquationSeparateRGB_type BlendEquationSeparateRGB
        {
            // A stored value with no matching member still casts without error and shows as a bare
            // number. For example, 0x8006 reads back as GL_FUNC_ADD, while a value such as 0x1234
            // stays unnamed.
            get { return (BlendEquationSeparateRGB_type)m_BlendEquationSeparateRGB.m_data; }
            // The enum's int value is stored as uint; every listed member is positive, so the cast
            // keeps the number unchanged.
            set { m_BlendEquationSeparateRGB.m_data = (uint)value; }
        }

        #endregion // BlendEquationSeparateRGB

        #region BlendEquationSeparateAlpha
        /// <summary>
        /// Has the same members and values as the RGB equation enum but is a separate type, so
        /// moving a value between the two needs an explicit cast.
        /// </summary>
        public enum BlendEquationSeparateAlpha_type
        {
            GL_FUNC_ADD = 0x8006,

            GL_FUNC_SUBTRACT = 0x800A,

            GL_FUNC_REVERSE_SUBTRACT = 0x800B,

        };

        [
        ReadOnly(true),
        Category("BlendState"),
        Description("Specifies the alpha blend equation, how the alpha component of the source and destination colors are combined.\nIt must be GL_FUNC_ADD, GL_FUNC_SUBTRACT, or GL_FUNC_REVERSE_SUBTRACT.")
        ]
        public BlendEquationSeparateAlpha_type BlendEquationSeparateAlpha
        {
            get { return (BlendEquationSeparateAlpha_type)m_BlendEquationSeparateAlpha.m_data; }
            set { m_BlendEquationSeparateAlpha.m_data = (uint)value; }
        }

        #endregion // BlendEquationSeparateAlpha

        #region BlendEnabled
        [
        ReadOnly(true),
        Category("BlendState"),
        Description("If enabled, blend the computed fragment color values with the values in the color buffers. See glBlendFunc.")
        ]
        public bool BlendEnabled
        {
            // Reads the flag straight from the BoolStorage wrapper; there is no conversion, unlike
            // the enum-backed properties.
            get { return m_BlendEnabled.m_data; }
            set { m_BlendEnabled.m_data = value; }
        }
        #endregion // BlendEnabled

        #region BlendFuncSrcRGB
        /// <summary>
        /// Lists fifteen factors. GL_SRC_ALPHA_SATURATE (0x0308) is the only member that the
        /// destination enums leave out.
        /// </summary>
        public enum BlendFuncSrcRGB_type
        {
            GL_ZERO = 0,

            GL_ONE = 1,

            GL_SRC_COLOR = 0x0300,

            GL_ONE_MINUS_SRC_COLOR = 0x0301,

            GL_DST_COLOR = 0x0306,

            GL_ONE_MINUS_DST_COLOR = 0x0307,

            GL_SRC_ALPHA = 0x0302,

            GL_ONE_MINUS_SRC_ALPHA = 0x0303,

            GL_DST_ALPHA = 0x0304,

            GL_ONE_MINUS_DST_ALPHA = 0x0305,

            GL_CONSTANT_COLOR = 0x8001,

            GL_ONE_MINUS_CONSTANT_COLOR = 0x8002,

            GL_CONSTANT_ALPHA = 0x8003,

            GL_ONE_MINUS_CONSTANT_ALPHA = 0x8004,

            GL_SRC_ALPHA_SATURATE = 0x0308,

        };

        [
        ReadOnly(true),
        Category("BlendState"),
        Description("Specifies how the red, green, and blue blending factors are computed.")
        ]
        public BlendFuncSrcRGB_type BlendFuncSrcRGB
        {
            // If storage holds a number not listed here, the getter returns it as an unnamed enum
            // value rather than failing.
            get { return (BlendFuncSrcRGB_type)m_BlendFuncSrcRGB.m_data; }
            set { m_BlendFuncSrcRGB.m_data = (uint)value; }
        }

        #endregion // BlendFuncSrcRGB

        #region BlendFuncDstRGB
        /// <summary>
        /// Fourteen members, without GL_SRC_ALPHA_SATURATE, so a stored 0x0308 would read back
        /// through this property as an unnamed number.
        /// </summary>
        public enum BlendFuncDstRGB_type
        {
            GL_ZERO = 0,

            GL_ONE = 1,

            GL_SRC_COLOR = 0x0300,

            GL_ONE_MINUS_SRC_COLOR = 0x0301,

            GL_DST_COLOR = 0x0306,

            GL_ONE_MINUS_DST_COLOR = 0x0307,

            GL_SRC_ALPHA = 0x0302,

            GL_ONE_MINUS_SRC_ALPHA = 0x0303,

            GL_DST_ALPHA = 0x0304,

            GL_ONE_MINUS_DST_ALPHA = 0x0305,

            GL_CONSTANT_COLOR = 0x8001,

            GL_ONE_MINUS_CONSTANT_COLOR = 0x8002,

            GL_CONSTANT_ALPHA = 0x8003,

            GL_ONE_MINUS_CONSTANT_ALPHA = 0x8004,

        };

        [
        ReadOnly(true),
        Category("BlendState"),
        Description("Specifies how the red, green, and blue destination blending factors are computed.")
        ]
        public BlendFuncDstRGB_type BlendFuncDstRGB
        {
            get { return (BlendFuncDstRGB_type)m_BlendFuncDstRGB.m_data; }
            set { m_BlendFuncDstRGB.m_data = (uint)value; }
        }

        #endregion // BlendFuncDstRGB

        #region BlendFuncSrcAlpha
        /// <summary>
        /// Same fifteen members as the RGB source enum, kept as its own type for the alpha source
        /// factor.
        /// </summary>
        public enum BlendFuncSrcAlpha_type
        {
            GL_ZERO = 0,

            GL_ONE = 1,

            GL_SRC_COLOR = 0x0300,

            GL_ONE_MINUS_SRC_COLOR = 0x0301,

            GL_DST_COLOR = 0x0306,

            GL_ONE_MINUS_DST_COLOR = 0x0307,

            GL_SRC_ALPHA = 0x0302,

            GL_ONE_MINUS_SRC_ALPHA = 0x0303,

            GL_DST_ALPHA = 0x0304,

            GL_ONE_MINUS_DST_ALPHA = 0x0305,

            GL_CONSTANT_COLOR = 0x8001,

            GL_ONE_MINUS_CONSTANT_COLOR = 0x8002,

            GL_CONSTANT_ALPHA = 0x8003,

            GL_ONE_MINUS_CONSTANT_ALPHA = 0x8004,

            GL_SRC_ALPHA_SATURATE = 0x0308,

        };

        [
        ReadOnly(true),
        Category("BlendState"),
        Description("Specifies how the alpha source blending factor is computed.")
        ]
        public BlendFuncSrcAlpha_type BlendFuncSrcAlpha
        {
            get { return (BlendFuncSrcAlpha_type)m_BlendFuncSrcAlpha.m_data; }
            set { m_BlendFuncSrcAlpha.m_data = (uint)value; }
        }

        #endregion // BlendFuncSrcAlpha

        #region BlendFuncDstAlpha
        /// <summary>
        /// Same fourteen members as the RGB destination enum, again without GL_SRC_ALPHA_SATURATE.
        /// </summary>
        public enum BlendFuncDstAlpha_type
        {
            GL_ZERO = 0,

            GL_ONE = 1,

            GL_SRC_COLOR = 0x0300,

            GL_ONE_MINUS_SRC_COLOR = 0x0301,

            GL_DST_COLOR = 0x0306,

            GL_ONE_MINUS_DST_COLOR = 0x0307,

            GL_SRC_ALPHA = 0x0302,

            GL_ONE_MINUS_SRC_ALPHA = 0x0303,

            GL_DST_ALPHA = 0x0304,

            GL_ONE_MINUS_DST_ALPHA = 0x0305,

            GL_CONSTANT_COLOR = 0x8001,

            GL_ONE_MINUS_CONSTANT_COLOR = 0x8002,

            GL_CONSTANT_ALPHA = 0x8003,

            GL_ONE_MINUS_CONSTANT_ALPHA = 0x8004,

        };

        [
        ReadOnly(true),
        Category("BlendState"),
        Description("Specifies how the alpha destination blending factors are computed.")
        ]
        public BlendFuncDstAlpha_type BlendFuncDstAlpha
        {
            get { return (BlendFuncDstAlpha_type)m_BlendFuncDstAlpha.m_data; }
            set { m_BlendFuncDstAlpha.m_data = (uint)value; }
        }

        #endregion // BlendFuncDstAlpha

        #region ClearColor
        /// <summary>
        /// Category "Clear" places this property and ClearDepth in their own property-grid group,
        /// apart from the BlendState entries.
        /// </summary>
        [
        ReadOnly(true),
        Category("Clear"),
        Description("glClearColor specifies the red, green, blue, and alpha values used by glClear to clear the color buffer. Values specified by glClearColor are clamped to the range [0, 1]. ")
        ]
        public glColor ClearColor
        {
            get { return m_ClearColor; }
            set { m_ClearColor = value; }
        }
        #endregion // ClearColor

        #region ClearDepth
        [
        ReadOnly(true),
        Category("Clear"),
        Description("glClearDepth specifies the depth value used by glClear to clear the depth buffer. Values specified by glClearDepth are clamped to the range [0, 1].")
        ]
        public float ClearDepth
        {
            // Returns the float kept by FloatStorage directly.
            get { return m_ClearDepth.m_data; }
            set { m_ClearDepth.m_data = value; }
        }
        #endregion // ClearDepth

        #region ColorMaskRed
        /// <summary>
        /// The four mask properties share one pattern: each reads and writes the bool of its own
        /// BoolStorage.
        /// </summary>
        [
        ReadOnly(true),
        Category("BlendState"),
        Description("Specify whether red can or cannot be written into the frame buffer.")
        ]
        public bool ColorMaskRed
        {
            get { return m_ColorMaskRed.m_data; }
            set { m_ColorMaskRed.m_data = value; }
        }
        #endregion // ColorMaskRed

        #region ColorMaskGreen
        [
        ReadOnly(true),
        Category("BlendState"),
        Description("Specify whether green can or cannot be written into the frame buffer.")
        ]
        public bool ColorMaskGreen
        {
            get { return m_ColorMaskGreen.m_data; }
            set { m_ColorMaskGreen.m_data = value; }
        }
        #endregion // ColorMaskGreen

        #region ColorMaskBlue
        [
        ReadOnly(true),
        Category("BlendState"),
        Description("Specify whether blue can or cannot be written into the frame buffer.")
        ]
        public bool ColorMaskBlue
        {
            get { return m_ColorMaskBlue.m_data; }
            set { m_ColorMaskBlue.m_data = value; }
        }
        #endregion // ColorMaskBlue

        #region ColorMaskAlpha
        [
        ReadOnly(true),
        Category("BlendState"),
        Description("Specify whether alpha can or cannot be written into the frame buffer.")
        ]
        public bool ColorMaskAlpha
        {
            get { return m_ColorMaskAlpha.m_data; }
            set { m_ColorMaskAlpha.m_data = value; }
        }
        #endregion // ColorMaskAlpha


        /// <summary>
        /// Builds every storage object from the liaison, a GL_STATE_KEY, a 0 argument and a default
        /// value. The liaison is assigned first because every later call passes it.
        /// </summary>
        public GLBlend_State(GLState liaison)
        {
            m_liaison = liaison;

            // The blend color and the clear color below both start as all-zero RGBA.
            m_BlendColor = new glColor(m_liaison, GL_STATE_KEY.GL_BLEND_COLOR, 0, 0.0F, 0.0F, 0.0F, 0.0F);
            m_BlendEquationSeparateRGB = new EnumStorage(m_liaison, GL_STATE_KEY.GL_BLEND_EQUATION_RGB, 0, (uint)BlendEquationSeparateRGB_type.GL_FUNC_ADD);
            m_BlendEquationSeparateAlpha = new EnumStorage(m_liaison, GL_STATE_KEY.GL_BLEND_EQUATION_ALPHA, 0, (uint)BlendEquationSeparateAlpha_type.GL_FUNC_ADD);
            m_BlendEnabled = new BoolStorage(m_liaison, GL_STATE_KEY.GL_BLEND, 0, false);
            // Defaults of GL_ONE and GL_ZERO are cast to uint because EnumStorage keeps its value
            // as uint.
            m_BlendFuncSrcRGB = new EnumStorage(m_liaison, GL_STATE_KEY.GL_BLEND_SRC_RGB, 0, (uint)BlendFuncSrcRGB_type.GL_ONE);
            m_BlendFuncDstRGB = new EnumStorage(m_liaison, GL_STATE_KEY.GL_BLEND_DST_RGB, 0, (uint)BlendFuncDstRGB_type.GL_ZERO);
            m_BlendFuncSrcAlpha = new EnumStorage(m_liaison, GL_STATE_KEY.GL_BLEND_SRC_ALPHA, 0, (uint)BlendFuncSrcAlpha_type.GL_ONE);
            m_BlendFuncDstAlpha = new EnumStorage(m_liaison, GL_STATE_KEY.GL_BLEND_DST_ALPHA, 0, (uint)BlendFuncDstAlpha_type.GL_ZERO);
            m_ClearColor = new glColor(m_liaison, GL_STATE_KEY.GL_COLOR_CLEAR_VALUE, 0, 0.0F, 0.0F, 0.0F, 0.0F);
            // The clear depth default of 1f is the far end of the [0, 1] range named in the
            // ClearDepth description.
            m_ClearDepth = new FloatStorage(m_liaison, GL_STATE_KEY.GL_DEPTH_CLEAR_VALUE, 0, 1f);
        	// All four color-write masks default to true, so red, green, blue and alpha writes are
        	// on unless captured state turns them off.
        	m_ColorMaskRed = new BoolStorage(m_liaison, GL_STATE_KEY.GL_COLOR_WRITEMASK_RED, 0, true);
        	m_ColorMaskGreen = new BoolStorage(m_liaison, GL_STATE_KEY.GL_COLOR_WRITEMASK_GREEN, 0, true);
        	m_ColorMaskBlue = new BoolStorage(m_liaison, GL_STATE_KEY.GL_COLOR_WRITEMASK_BLUE, 0, true);
        	m_ColorMaskAlpha = new BoolStorage(m_liaison, GL_STATE_KEY.GL_COLOR_WRITEMASK_ALPHA, 0, true);
        }
    }
}
