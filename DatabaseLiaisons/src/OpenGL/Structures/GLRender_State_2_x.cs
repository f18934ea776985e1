/*
 * Holds OpenGL stencil, stencil-clear and viewport settings for one GLState and shows them as
 * grouped, read-only properties in a property grid. The constructor creates one storage object per
 * setting. Each is bound to the shared liaison and its own GL_STATE_KEY and given a default value.
 * Most properties read and write the storage's m_data field. Enum-valued settings are kept as uint
 * and cast to the per-property enum types declared in this class on every read and write. The two
 * write masks and the viewport rectangle are exposed as their storage objects.
 */
using FrameElementsManaged;
using System;
using System.Drawing.Design;
using System.ComponentModel;

namespace Database.Liaisons.OpenGL.Structures
{
    /// <summary>
    /// Front and back stencil settings have separate fields and properties, so each face can be
    /// shown and changed on its own.
    /// </summary>
    public class GLRender_State_2_x : StateComponent
    {
        /// <summary>
        /// m_liaison is assigned first because every storage below is constructed from it. Moving
        /// that line down would hand the storages the field's unassigned value instead of the
        /// liaison.
        /// </summary>
        public GLRender_State_2_x(GLState liaison)
        {
            m_liaison = liaison;

            // Every storage takes the liaison, its key, the same 0 argument and a default value.
            // Here the default is a clear value of 0.
            m_ClearStencil = new UIntStorage(m_liaison, GL_STATE_KEY.IN_CLEAR_STENCIL, 0, (uint)0);
            // The stencil test starts out disabled (false).
            m_StencilTestEnabled = new BoolStorage(m_liaison, GL_STATE_KEY.IN_STENCIL_TEST, 0, false);
            // The enum member is cast to uint because EnumStorage keeps its data as uint. The
            // getters cast it back. Both compare functions start as GL_ALWAYS.
            m_StencilFuncFront = new EnumStorage(m_liaison,
                GL_STATE_KEY.IN_STENCIL_FUNC_FRONT_FUNC, 0, (uint)StencilFuncFront_type.GL_ALWAYS);
            m_StencilFuncBack = new EnumStorage(m_liaison,
                GL_STATE_KEY.IN_STENCIL_FUNC_BACK_FUNC, 0, (uint)StencilFuncBack_type.GL_ALWAYS);
            // 0xffffffff has all 32 bits set, so by default neither face's mask clears any stencil
            // bit.
            m_StencilMaskFront = new glMask(m_liaison, GL_STATE_KEY.IN_STENCIL_MASK_FRONT_MASK, 0, 0xffffffff);
            m_StencilMaskBack = new glMask(m_liaison, GL_STATE_KEY.IN_STENCIL_MASK_BACK_MASK, 0, 0xffffffff);
            // Both reference values start at 0.
            m_StencilRefFront = new UIntStorage(m_liaison, GL_STATE_KEY.IN_STENCIL_REF_FRONT_REF, 0, 0);
            m_StencilRefBack = new UIntStorage(m_liaison, GL_STATE_KEY.IN_STENCIL_REF_BACK_REF, 0, 0);
            // There are six operation storages: stencil-fail, depth-fail and depth-pass for the
            // front and back faces. These are the three actions OpenGL's glStencilOpSeparate takes
            // for each face, and all six start as GL_KEEP.
            m_StencilOpFrontSFail = new EnumStorage(m_liaison, GL_STATE_KEY.IN_STENCIL_OP_FRONT_S_FAIL, 0, (uint)StencilOpFrontSFail_type.GL_KEEP);
            m_StencilOpBackSFail = new EnumStorage(m_liaison, GL_STATE_KEY.IN_STENCIL_OP_BACK_S_FAIL, 0, (uint)StencilOpBackSFail_type.GL_KEEP);
            m_StencilOpFrontDPFail = new EnumStorage(m_liaison, GL_STATE_KEY.IN_STENCIL_OP_FRONT_DP_FAIL, 0, (uint)StencilOpFrontDPFail_type.GL_KEEP);
            m_StencilOpBackDPFail = new EnumStorage(m_liaison, GL_STATE_KEY.IN_STENCIL_OP_BACK_DP_FAIL, 0, (uint)StencilOpBackDPFail_type.GL_KEEP);
            m_StencilOpFrontDPPass = new EnumStorage(m_liaison, GL_STATE_KEY.IN_STENCIL_OP_FRONT_DP_PASS, 0, (uint)StencilOpFrontDPPass_type.GL_KEEP);
            m_StencilOpBackDPPass = new EnumStorage(m_liaison, GL_STATE_KEY.IN_STENCIL_OP_BACK_DP_PASS, 0, (uint)StencilOpBackDPPass_type.GL_KEEP);
            // The rectangle is built from the key followed by five zeros, so the viewport storage
            // starts all-zero.
            m_ViewPortRectangle = new glRectangle(m_liaison, GL_STATE_KEY.IN_VIEWPORT_RECTANGLE, 0, 0, 0, 0, 0);
        }
#region Stencil Op Front DP Fail
        /// <summary>
        /// A property grid puts this property under the Stencil group and shows the Description
        /// text. ReadOnly(true) stops grid editing only; code can still call the setter.
        /// </summary>
        [Category("Stencil")]
        [Description("Specifies the action to take on the front stencil state when the stencil test fails.\n" +
            "GL_KEEP Keeps the current value.\n"+
"\n"+
"GL_ZERO Sets the stencil buffer value to 0.\n"+
"\n"+
"GL_REPLACE Sets the stencil buffer value to ref, as specified by glStencilFunc.\n"+
"\n"+
"GL_INCR Increments the current stencil buffer value. Clamps to the maximum representable unsigned value.\n"+
"\n"+
"GL_INCR_WRAP Increments the current stencil buffer value. Wraps stencil buffer value to zero when incrementing the maximum representable unsigned value.\n"+
"\n"+
"GL_DECR Decrements the current stencil buffer value. Clamps to 0.\n"+
"\n"+
"GL_DECR_WRAP Decrements the current stencil buffer value. Wraps stencil buffer value to the maximum representable unsigned value when decrementing a stencil buffer value of zero.\n"+
"\n"+
"GL_INVERT Bitwise inverts the current stencil buffer value.")]
        [ReadOnly(true)]
        public StencilOpFrontDPFail_type StencilOpFrontDPFail
        {
            get
            {
                // The uint is cast straight to the enum. A stored number that matches no member is
                // not rejected and is simply shown as that number.
                return (StencilOpFrontDPFail_type)m_StencilOpFrontDPFail.m_data;
            }
            set
            {
                // The cast to uint loses nothing, because every member of these operation enums is
                // non-negative (0 up to 34056).
                m_StencilOpFrontDPFail.m_data = (uint)value;
            }
        }
#endregion
#region Stencil Op Back DP Fail
        [ReadOnly(true)]
        [Category("Stencil")]
        [Description("Specifies the action to take on the back stencil state when the stencil test fails. GL_KEEP Keeps the current value.\n" +
"\n"+
"GL_ZERO Sets the stencil buffer value to 0.\n"+
"\n"+
"GL_REPLACE Sets the stencil buffer value to ref, as specified by glStencilFunc.\n"+
"\n"+
"GL_INCR Increments the current stencil buffer value. Clamps to the maximum representable unsigned value.\n"+
"\n"+
"GL_INCR_WRAP Increments the current stencil buffer value. Wraps stencil buffer value to zero when incrementing the maximum representable unsigned value.\n"+
"\n"+
"GL_DECR Decrements the current stencil buffer value. Clamps to 0.\n"+
"\n"+
"GL_DECR_WRAP Decrements the current stencil buffer value. Wraps stencil buffer value to the maximum representable unsigned value when decrementing a stencil buffer value of zero.\n"+
"\n"+
"GL_INVERT Bitwise inverts the current stencil buffer value.")]
        public StencilOpBackDPFail_type StencilOpBackDPFail
        {
            get
            {
                // Reads the back-face depth-fail action. It is independent of the front value
                // above, and both start as GL_KEEP.
                return (StencilOpBackDPFail_type)m_StencilOpBackDPFail.m_data;
            }
            set
            {
                m_StencilOpBackDPFail.m_data = (uint)value;
            }
        }
#endregion
#region Stencil Op Front DP Pass
        [Category("Stencil")]
        [Description("Specifies the action to take on the front stencil state when the stencil test fails.\n" +
            "GL_KEEP Keeps the current value.\n"+
"\n"+
"GL_ZERO Sets the stencil buffer value to 0.\n"+
"\n"+
"GL_REPLACE Sets the stencil buffer value to ref, as specified by glStencilFunc.\n"+
"\n"+
"GL_INCR Increments the current stencil buffer value. Clamps to the maximum representable unsigned value.\n"+
"\n"+
"GL_INCR_WRAP Increments the current stencil buffer value. Wraps stencil buffer value to zero when incrementing the maximum representable unsigned value.\n"+
"\n"+
"GL_DECR Decrements the current stencil buffer value. Clamps to 0.\n"+
"\n"+
"GL_DECR_WRAP Decrements the current stencil buffer value. Wraps stencil buffer value to the maximum representable unsigned value when decrementing a stencil buffer value of zero.\n"+
"\n"+
"GL_INVERT Bitwise inverts the current stencil buffer value.")]
        [ReadOnly(true)]
        public StencilOpFrontDPPass_type StencilOpFrontDPPass
        {
            get
            {
                // Front-face depth-pass action. Like the other operations, it passes through the
                // uint in m_data in both directions.
                return (StencilOpFrontDPPass_type)m_StencilOpFrontDPPass.m_data;
            }
            set
            {
                m_StencilOpFrontDPPass.m_data = (uint)value;
            }
        }
#endregion
#region Stencil Op Back DP Pass
        [Category("Stencil")]
        [Description("Specifies the action to take on the back stencil state when the stencil test fails. GL_KEEP Keeps the current value.\n" +
"\n"+
"GL_ZERO Sets the stencil buffer value to 0.\n"+
"\n"+
"GL_REPLACE Sets the stencil buffer value to ref, as specified by glStencilFunc.\n"+
"\n"+
"GL_INCR Increments the current stencil buffer value. Clamps to the maximum representable unsigned value.\n"+
"\n"+
"GL_INCR_WRAP Increments the current stencil buffer value. Wraps stencil buffer value to zero when incrementing the maximum representable unsigned value.\n"+
"\n"+
"GL_DECR Decrements the current stencil buffer value. Clamps to 0.\n"+
"\n"+
"GL_DECR_WRAP Decrements the current stencil buffer value. Wraps stencil buffer value to the maximum representable unsigned value when decrementing a stencil buffer value of zero.\n"+
"\n"+
"GL_INVERT Bitwise inverts the current stencil buffer value.")]
        [ReadOnly(true)]
        public StencilOpBackDPPass_type StencilOpBackDPPass
        {
            get
            {
                // Back-face depth-pass action, stored in its own EnumStorage separate from the
                // front one.
                return (StencilOpBackDPPass_type)m_StencilOpBackDPPass.m_data;
            }
            set
            {
                m_StencilOpBackDPPass.m_data = (uint)value;
            }
        }
#endregion
#region Clear Stencil
[Category("Clear")]
[ReadOnly(true)]
[Description("glClearStencil specifies the index used by glClear to clear the stencil buffer.  s is masked with 2^m - 1, where m is the number of bits in the stencil buffer.")]
        public UInt32 ClearStencil
        {
            get
            {
                // No cast is needed because the storage already holds a UInt32. All 32 bits are
                // returned, and this class does not mask the value to the stencil buffer's width.
                return m_ClearStencil.m_data;
            }
            set
            {
                m_ClearStencil.m_data = value;
            }
        }
#endregion
#region Stencil Test Enabled
        [Category("Stencil")]
        [ReadOnly(true)]
        [Description("If enabled, do stencil testing and update the\nstencil buffer.")]
        public bool StencilTestEnabled
        {
            get
            {
                // Returns the BoolStorage flag, which is false after construction.
                return m_StencilTestEnabled.m_data;
            }
            set
            {
                m_StencilTestEnabled.m_data = value;
            }
        }
#endregion
#region Stencil Func Front
        [Category("Stencil")]
        [Description("GL_NEVER Always fails.\n"+
"GL_LESS Passes if ref & mask < stencil & mask .\n"+
"GL_LEQUAL Passes if ref & mask <= stencil & mask .\n"+
"GL_GREATER Passes if ref & mask > stencil & mask .\n"+
"GL_GEQUAL Passes if ref & mask >= stencil & mask .\n"+
"GL_EQUAL Passes if ref & mask = stencil & mask .\n"+
"GL_NOTEQUAL Passes if ref & mask < > stencil & mask .\n"+
"GL_ALWAYS Always passes.")]
        [ReadOnly(true)]
        public StencilFuncFront_type StencilFuncFront
        {
            get
            {
                // Converts the stored uint to the front compare function, for example 519 reads
                // back as GL_ALWAYS, the default.
                return (StencilFuncFront_type)m_StencilFuncFront.m_data;
            }
            set
            {
                m_StencilFuncFront.m_data = (uint)value;
            }
        }
#endregion
#region Stencil Func Back
        [ReadOnly(true)]
        [Description("GL_NEVER Always fails.\n" +
"GL_LESS Passes if ref & mask < stencil & mask .\n"+
"GL_LEQUAL Passes if ref & mask <= stencil & mask .\n"+
"GL_GREATER Passes if ref & mask > stencil & mask .\n"+
"GL_GEQUAL Passes if ref & mask >= stencil & mask .\n"+
"GL_EQUAL Passes if ref & mask = stencil & mask .\n"+
"GL_NOTEQUAL Passes if ref & mask < > stencil & mask .\n"+
"GL_ALWAYS Always passes.")]
        [Category("Stencil")]
        public StencilFuncBack_type StencilFuncBack
        {
            get
            {
                // Back-face compare function, kept apart from the front one so each face can use a
                // different test.
                return (StencilFuncBack_type)m_StencilFuncBack.m_data;
            }
            set
            {
                m_StencilFuncBack.m_data = (uint)value;
            }
        }
#endregion
#region Stencil Mask Front
        [ReadOnly(true)]
        [Category("Stencil")]
        [Description("Specifies a bit mask to enable and disable writing of individual bits in the stencil planes.")]
        public glMask StencilMaskFront
        {
            get
            {
                // The property's type is the glMask storage itself, not a number, so the grid
                // shows whatever glMask exposes.
                return m_StencilMaskFront;
            }
            set
            {
                // Assigning replaces the whole storage object. The replacement keeps whatever key
                // and liaison it was built with, not the ones given in the constructor.
                m_StencilMaskFront = value;
            }
        }
#endregion
#region Stencil Mask Back
        [Category("Stencil")]
        [Description("Specifies a bit mask to enable and disable writing of individual bits in the stencil planes.")]
        [ReadOnly(true)]
        public glMask StencilMaskBack
        {
            get
            {
                // Back-face write mask, returned as its storage object like the front mask.
                return m_StencilMaskBack;
            }
            set
            {
                // Replacing this object leaves the front mask untouched.
                m_StencilMaskBack = value;
            }
        }
#endregion
#region Stencil Ref Front
        [Description("Specifies the reference value for the stencil test. ref is clamped to the range [0 , 2^(n-1)] , where n is the number of bitplanes in the stencil buffer.")]
        [ReadOnly(true)]
        [Category("Stencil")]
        public UInt32 StencilRefFront
        {
            get
            {
                // The reference value is returned as stored. No clamping to the stencil bit range
                // happens in this class.
                return m_StencilRefFront.m_data;
            }
            set
            {
                m_StencilRefFront.m_data = value;
            }
        }
#endregion
#region Stencil Ref Back
        [ReadOnly(true)]
        [Description("Specifies the reference value for the stencil test. ref is clamped to the range [0 , 2^(n-1)] , where n is the number of bitplanes in the stencil buffer.")]
        [Category("Stencil")]
        public UInt32 StencilRefBack
        {
            get
            {
                // Back-face reference value, 0 after construction.
                return m_StencilRefBack.m_data;
            }
            set
            {
                m_StencilRefBack.m_data = value;
            }
        }
#endregion
#region Stencil Op Front S Fail
        [ReadOnly(true)]
        [Description("Specifies the action to take on the front stencil state when the stencil test fails.\n" +
            "GL_KEEP Keeps the current value.\n" +
"\n"+
"GL_ZERO Sets the stencil buffer value to 0.\n"+
"\n"+
"GL_REPLACE Sets the stencil buffer value to ref, as specified by glStencilFunc.\n"+
"\n"+
"GL_INCR Increments the current stencil buffer value. Clamps to the maximum representable unsigned value.\n"+
"\n"+
"GL_INCR_WRAP Increments the current stencil buffer value. Wraps stencil buffer value to zero when incrementing the maximum representable unsigned value.\n"+
"\n"+
"GL_DECR Decrements the current stencil buffer value. Clamps to 0.\n"+
"\n"+
"GL_DECR_WRAP Decrements the current stencil buffer value. Wraps stencil buffer value to the maximum representable unsigned value when decrementing a stencil buffer value of zero.\n"+
"\n"+
"GL_INVERT Bitwise inverts the current stencil buffer value.")]
        [Category("Stencil")]
        public StencilOpFrontSFail_type StencilOpFrontSFail
        {
            get
            {
                // Front-face action used when the stencil test itself fails.
                return (StencilOpFrontSFail_type)m_StencilOpFrontSFail.m_data;
            }
            set
            {
                // For example, GL_INCR_WRAP is stored as 34055 and reads back as GL_INCR_WRAP.
                m_StencilOpFrontSFail.m_data = (uint)value;
            }
        }
#endregion
#region Stencil Op Back S Fail
        [Category("Stencil")]
        [Description("Specifies the action to take on the back stencil state when the stencil test fails.\n" +
            "GL_KEEP Keeps the current value.\n"+
"\n"+
"GL_ZERO Sets the stencil buffer value to 0.\n"+
"\n"+
"GL_REPLACE Sets the stencil buffer value to ref, as specified by glStencilFunc.\n"+
"\n"+
"GL_INCR Increments the current stencil buffer value. Clamps to the maximum representable unsigned value.\n"+
"\n"+
"GL_INCR_WRAP Increments the current stencil buffer value. Wraps stencil buffer value to zero when incrementing the maximum representable unsigned value.\n"+
"\n"+
"GL_DECR Decrements the current stencil buffer value. Clamps to 0.\n"+
"\n"+
"GL_DECR_WRAP Decrements the current stencil buffer value. Wraps stencil buffer value to the maximum representable unsigned value when decrementing a stencil buffer value of zero.\n"+
"\n"+
"GL_INVERT Bitwise inverts the current stencil buffer value.")]
        [ReadOnly(true)]
        public StencilOpBackSFail_type StencilOpBackSFail
        {
            get
            {
                // Back-face stencil-fail action, kept in its own storage.
                return (StencilOpBackSFail_type)m_StencilOpBackSFail.m_data;
            }
            set
            {
                // Writing GL_ZERO stores 0, which is the same number a zeroed storage holds.
                m_StencilOpBackSFail.m_data = (uint)value;
            }
        }
#endregion
#region View Port Rectangle
        [Category("Viewport")]
        [ReadOnly(true)]
        [Description("glViewport specifies the affine transformation of x and y from normalized device coordinates to window coordinates.")]
        public glRectangle ViewPortRectangle
        {
            get
            {
                // Returns the rectangle storage object, so the grid shows glRectangle's own
                // members under Viewport.
                return m_ViewPortRectangle;
            }
            set
            {
                // The setter swaps in a different glRectangle. The caller is responsible for
                // building it with the viewport key.
                m_ViewPortRectangle = value;
            }
        }
#endregion
/// <summary>
/// Enum for the front compare function. Its members carry the numeric values of the like-named
/// OpenGL constants, so a stored uint casts directly. Members are not listed in numeric order; for
/// example, GL_EQUAL (514) comes after GL_GEQUAL (518).
/// </summary>
public enum StencilFuncFront_type : int
{
GL_NEVER = ((int)512), 
GL_LESS = ((int)513), 
GL_LEQUAL = ((int)515), 
GL_GREATER = ((int)516), 
GL_GEQUAL = ((int)518), 
GL_EQUAL = ((int)514), 
GL_NOTEQUAL = ((int)517), 
GL_ALWAYS = ((int)519), 
};

/// <summary>
/// Has the same members and values as StencilFuncFront_type but is a distinct type. A value moves
/// between front and back only through a cast or through the shared uint form.
/// </summary>
public enum StencilFuncBack_type : int
{
GL_NEVER = ((int)512), 
GL_LESS = ((int)513), 
GL_LEQUAL = ((int)515), 
GL_GREATER = ((int)516), 
GL_GEQUAL = ((int)518), 
GL_EQUAL = ((int)514), 
GL_NOTEQUAL = ((int)517), 
GL_ALWAYS = ((int)519), 
};

/// <summary>
/// Enum for the stencil-fail action. GL_ZERO is the only member equal to 0, so a storage holding 0
/// reads as GL_ZERO rather than as an unnamed value.
/// </summary>
public enum StencilOpFrontSFail_type : int
{
GL_KEEP = ((int)7680), 
GL_ZERO = ((int)0), 
GL_REPLACE = ((int)7681), 
GL_INCR = ((int)7682), 
GL_INCR_WRAP = ((int)34055), 
GL_DECR = ((int)7683), 
GL_DECR_WRAP = ((int)34056), 
GL_INVERT = ((int)5386), 
};

/// <summary>
/// Same members and values as the front stencil-fail enum, declared as a separate type for the
/// back-face property.
/// </summary>
public enum StencilOpBackSFail_type : int
{
GL_KEEP = ((int)7680), 
GL_ZERO = ((int)0), 
GL_REPLACE = ((int)7681), 
GL_INCR = ((int)7682), 
GL_INCR_WRAP = ((int)34055), 
GL_DECR = ((int)7683), 
GL_DECR_WRAP = ((int)34056), 
GL_INVERT = ((int)5386), 
};

/// <summary>
/// Enum for the front depth-fail action, with the same member values as the other five operation
/// enums.
/// </summary>
public enum StencilOpFrontDPFail_type : int
{
GL_KEEP = ((int)7680), 
GL_ZERO = ((int)0), 
GL_REPLACE = ((int)7681), 
GL_INCR = ((int)7682), 
GL_INCR_WRAP = ((int)34055), 
GL_DECR = ((int)7683), 
GL_DECR_WRAP = ((int)34056), 
GL_INVERT = ((int)5386), 
};

/// <summary>
/// Enum for the back depth-fail action. Its values equal the front ones, so the numbers are
/// interchangeable across faces.
/// </summary>
public enum StencilOpBackDPFail_type : int
{
GL_KEEP = ((int)7680), 
GL_ZERO = ((int)0), 
GL_REPLACE = ((int)7681), 
GL_INCR = ((int)7682), 
GL_INCR_WRAP = ((int)34055), 
GL_DECR = ((int)7683), 
GL_DECR_WRAP = ((int)34056), 
GL_INVERT = ((int)5386), 
};

/// <summary>
/// Enum for the front depth-pass action, typed separately so the grid lists it as its own property.
/// </summary>
public enum StencilOpFrontDPPass_type : int
{
GL_KEEP = ((int)7680), 
GL_ZERO = ((int)0), 
GL_REPLACE = ((int)7681), 
GL_INCR = ((int)7682), 
GL_INCR_WRAP = ((int)34055), 
GL_DECR = ((int)7683), 
GL_DECR_WRAP = ((int)34056), 
GL_INVERT = ((int)5386), 
};

/// <summary>
/// Enum for the back depth-pass action, the last of the six identical operation enums.
/// </summary>
public enum StencilOpBackDPPass_type : int
{
GL_KEEP = ((int)7680), 
GL_ZERO = ((int)0), 
GL_REPLACE = ((int)7681), 
GL_INCR = ((int)7682), 
GL_INCR_WRAP = ((int)34055), 
GL_DECR = ((int)7683), 
GL_DECR_WRAP = ((int)34056), 
GL_INVERT = ((int)5386), 
};

        /// <summary>
        /// Returns a fixed display name for this component. It does not read the liaison or any
        /// state.
        /// </summary>
        public string GetComponentName()
        {
            return "Render State 2.x";
        }

        /// <summary>
        /// The two mask fields use the glMask type because their properties hand out the storage
        /// object whole.
        /// </summary>
        glMask m_StencilMaskFront;
        glMask m_StencilMaskBack;
        /// <summary>
        /// The one GLState shared by every storage built in the constructor.
        /// </summary>
        GLState m_liaison;
        /// <summary>
        /// Clear value kept as a UInt32 storage and exposed without conversion.
        /// </summary>
        UIntStorage m_ClearStencil;
        BoolStorage m_StencilTestEnabled;
        /// <summary>
        /// Compare functions are held as EnumStorage with uint data. The typed enums appear only in
        /// the property getters and setters.
        /// </summary>
        EnumStorage m_StencilFuncFront;
        EnumStorage m_StencilFuncBack;
        /// <summary>
        /// The reference values are plain UInt32 storages, like the clear value.
        /// </summary>
        UIntStorage m_StencilRefFront;
        UIntStorage m_StencilRefBack;
        /// <summary>
        /// First of the six operation storages. Each one pairs a face with a test outcome and
        /// starts as GL_KEEP.
        /// </summary>
        EnumStorage m_StencilOpFrontSFail;
        EnumStorage m_StencilOpBackSFail;
        EnumStorage m_StencilOpFrontDPFail;
        EnumStorage m_StencilOpBackDPFail;
        EnumStorage m_StencilOpFrontDPPass;
        EnumStorage m_StencilOpBackDPPass;
        /// <summary>
        /// Viewport storage, exposed whole by the ViewPortRectangle property.
        /// </summary>
        glRectangle m_ViewPortRectangle;
    }
}
