/*
 * Presents the OpenGL 2.x rasterization, multisampling and scissor values of a captured state as
 * properties for a property grid. The constructor builds one storage wrapper per GL state key,
 * each bound to the same GLState liaison and given a default. Scalar properties read and write the
 * wrapper's m_data. Enum properties cast that raw uint to a local enum whose values are the GL
 * constants, and cast back on set. The Category attributes group the properties under
 * RasterizerState, Multisampling and Scissor, and ReadOnly(true) marks them read-only in the grid
 * even though setters exist.
 */
using FrameElementsManaged;
using System.Linq;
using Database.Elements;
using DBCommon;
using FrameFileManaged;
using System.ComponentModel;
using ThreeD;

namespace Database.Liaisons.OpenGL.Structures
{
    /// <summary>
    /// Describes OpenGL 2.x State related to Rasterization.  For explanation of parameters, see GL header file.
    /// </summary>
    public class GLRasterization_2_x : StateComponent
    {
        /// <summary>
        /// Each field wraps one rasterization, multisampling or scissor state key; all are created
        /// in the constructor.
        /// </summary>
        private BoolStorage m_CullFaceEnabled;

        /// <summary>
        /// The cull face mode is stored apart from the enable flag above, so it keeps its value
        /// whether culling is on or off.
        /// </summary>
        private EnumStorage m_CullFace;

        private EnumStorage m_FrontFace;

        private EnumStorage m_GenerateMipMapHint;

        private EnumStorage m_FragmentShaderDerivativeHintOES;

        private BoolStorage m_DitherEnabled;

        private FloatStorage m_LineWidth;

        private BoolStorage m_PolygonOffsetEnabled;

        private FloatStorage m_PolygonOffsetFactor;

        private FloatStorage m_PolygonOffsetUnits;

        private BoolStorage m_SampleAlphaToCoverageEnabled;

        private BoolStorage m_SampleCoverageEnabled;

        private FloatStorage m_SampleCoverageValue;

        private BoolStorage m_SampleCoverageInvert;

        private BoolStorage m_ScissorTestEnabled;

        /// <summary>
        /// Unlike the other fields, this is a composite wrapper that is handed out whole by its
        /// property instead of through a single m_data value.
        /// </summary>
        private glRectangle m_ScissorRectangle;

        /// <summary>
        /// The shared GLState liaison handed to every storage wrapper below.
        /// </summary>
        private GLState m_liaison;

        /// <summary>
        /// Returns a fixed label that names this component and its GL version; it does not depend
        /// on any captured value.
        /// </summary>
        public string GetComponentName()
        {
            return "Rasterization 2.x";
        }


        #region CullFaceEnabled
        [
        ReadOnly(true),
        Category("RasterizerState"),
        Description("If enabled, cull polygons based on their winding in window coordinates. See glCullFace.")
        ]
        public bool CullFaceEnabled
        {
            // The getter returns whatever the wrapper holds now, which is false until captured
            // state replaces the constructor default.
            get { return m_CullFaceEnabled.m_data; }
            set { m_CullFaceEnabled.m_data = value; }
        }
        #endregion // CullFaceEnabled

        #region CullFace
        /// <summary>
        /// These values are not one contiguous range: GL_FRONT and GL_BACK are 0x0404 and 0x0405,
        /// but GL_FRONT_AND_BACK jumps to 0x0408.
        /// </summary>
        public enum CullFace_type
        {
            GL_FRONT = 0x0404,

            GL_BACK = 0x0405,

            GL_FRONT_AND_BACK = 0x0408,

        };

        [
        ReadOnly(true),
        Category("RasterizerState"),
        Description("Specifies whether front- or back-facing facets are candidates for culling.")
        ]
        public CullFace_type CullFace
        {
            // The cast does not check the stored value; an unknown constant is shown as a number.
            get { return (CullFace_type)m_CullFace.m_data; }
            // The setter stores the raw GL constant, so enum values must equal the GL numbers.
            set { m_CullFace.m_data = (uint)value; }
        }

        #endregion // CullFace

        #region FrontFace
        /// <summary>
        /// The two winding constants are adjacent, with GL_CW at 0x0900 and GL_CCW at 0x0901; the
        /// constructor picks GL_CCW.
        /// </summary>
        public enum FrontFace_type
        {
            GL_CW = 0x0900,

            GL_CCW = 0x0901,

        };

        [
        ReadOnly(true),
        Category("RasterizerState"),
        Description("Specifies the orientation of front-facing polygons.")
        ]
        public FrontFace_type FrontFace
        {
            // For example, a stored 0x0901 is shown as GL_CCW, and a stored 0x0902 is shown as the
            // bare number.
            get { return (FrontFace_type)m_FrontFace.m_data; }
            set { m_FrontFace.m_data = (uint)value; }
        }

        #endregion // FrontFace

        #region GenerateMipMapHint
        public enum GenerateMipMapHint_type
        {
            /// <summary>
            /// The hint constants are not in order: GL_DONT_CARE is 0x1100, below GL_FASTEST and
            /// GL_NICEST.
            /// </summary>
            GL_FASTEST = 0x1101,

            GL_NICEST = 0x1102,

            GL_DONT_CARE = 0x1100,

        };

        [
        ReadOnly(true),
        Category("RasterizerState"),
        Description("Indicates the desired quality and performance of automatic mipmap level generation.")
        ]
        public GenerateMipMapHint_type GenerateMipMapHint
        {
            get { return (GenerateMipMapHint_type)m_GenerateMipMapHint.m_data; }
            // Writing GL_NICEST stores 0x1102 straight into the wrapper, with no check against the
            // other hint values.
            set { m_GenerateMipMapHint.m_data = (uint)value; }
        }
        #endregion // GenerateMipMapHint

        #region FragmentShaderDerivativeHintOES
        /// <summary>
        /// This enum has the same numbers as GenerateMipMapHint_type but is a separate type, so a
        /// value of one cannot be assigned to the other without a cast.
        /// </summary>
        public enum FragmentShaderDerivativeHintOES_type
        {
            GL_FASTEST = 0x1101,

            GL_NICEST = 0x1102,

            GL_DONT_CARE = 0x1100,

        };

        /// <summary>
        /// This property has no description text of its own in the grid.
        /// </summary>
        [
        ReadOnly(true),
        Category("RasterizerState"),
        Description("No description provided")
        ]
        public FragmentShaderDerivativeHintOES_type FragmentShaderDerivativeHintOES
        {
            // The cast follows the same unchecked pattern as the other enum properties.
            get { return (FragmentShaderDerivativeHintOES_type)m_FragmentShaderDerivativeHintOES.m_data; }
            set { m_FragmentShaderDerivativeHintOES.m_data = (uint)value; }
        }
        #endregion // FragmentShaderDerivativeHintOES

        #region DitherEnabled
        [
        ReadOnly(true),
        Category("RasterizerState"),
        Description("If enabled, dither color components or indices before they are written to the color buffer.")
        ]
        public bool DitherEnabled
        {
            get { return m_DitherEnabled.m_data; }
            set { m_DitherEnabled.m_data = value; }
        }
        #endregion // DitherEnabled

        #region LineWidth
        /// <summary>
        /// The width is kept as a plain float; this class does no clamping or range checking.
        /// </summary>
        [
        ReadOnly(true),
        Category("RasterizerState"),
        Description("Specifies the width of rasterized lines.")
        ]
        public float LineWidth
        {
            get { return m_LineWidth.m_data; }
            set { m_LineWidth.m_data = value; }
        }
        #endregion // LineWidth

        #region PolygonOffsetEnabled
        /// <summary>
        /// This flag is backed by the GL_POLYGON_OFFSET_FILL key only, so it covers the fill mode
        /// and not the point or line offset modes.
        /// </summary>
        [
        ReadOnly(true),
        Category("RasterizerState"),
        Description("If enabled, an offset is added to depth values of a polygon's fragments produced by rasterization. See glPolygonOffset.")
        ]
        public bool PolygonOffsetEnabled
        {
            get { return m_PolygonOffsetEnabled.m_data; }
            set { m_PolygonOffsetEnabled.m_data = value; }
        }
        #endregion // PolygonOffsetEnabled

        #region PolygonOffsetFactor
        /// <summary>
        /// Factor and units feed the offset factor * DZ + r * units; e.g. factor 1, DZ 0.002, units
        /// 2 and r 0.0001 give 0.002 + 0.0002 = 0.0022.
        /// </summary>
        [
        ReadOnly(true),
        Category("RasterizerState"),
        Description("When GL_POLYGON_OFFSET_FILL is enabled, each fragment's depth value will be offset after it is interpolated from the depth values of the appropriate vertices. The value of the offset is factor * DZ + r * units, where DZ is a measurement of the change in depth relative to the screen area of the polygon, and r is the smallest value that is guaranteed to produce a resolvable offset for a given implementation. The offset is added before the depth test is performed and before the value is written into the depth buffer.\n\nglPolygonOffset is useful for rendering hidden-line images, for applying decals to surfaces, and for rendering solids with highlighted edges.")
        ]
        public float PolygonOffsetFactor
        {
            get { return m_PolygonOffsetFactor.m_data; }
            // The setter stores any float as given, including negative factors.
            set { m_PolygonOffsetFactor.m_data = value; }
        }
        #endregion // PolygonOffsetFactor

        #region PolygonOffsetUnits
        /// <summary>
        /// The description text repeats the factor's text word for word, since both values enter
        /// the same offset formula.
        /// </summary>
        [
        ReadOnly(true),
        Category("RasterizerState"),
        Description("When GL_POLYGON_OFFSET_FILL is enabled, each fragment's depth value will be offset after it is interpolated from the depth values of the appropriate vertices. The value of the offset is factor * DZ + r * units, where DZ is a measurement of the change in depth relative to the screen area of the polygon, and r is the smallest value that is guaranteed to produce a resolvable offset for a given implementation. The offset is added before the depth test is performed and before the value is written into the depth buffer.\n\nglPolygonOffset is useful for rendering hidden-line images, for applying decals to surfaces, and for rendering solids with highlighted edges.")
        ]
        public float PolygonOffsetUnits
        {
            get { return m_PolygonOffsetUnits.m_data; }
            set { m_PolygonOffsetUnits.m_data = value; }
        }
        #endregion // PolygonOffsetUnits

        #region SampleAlphaToCoverageEnabled
        /// <summary>
        /// The leading newline in this description is part of the text shown in the grid.
        /// </summary>
        [
        ReadOnly(true),
        Category("Multisampling"),
        Description("\nIf enabled, compute a temporary coverage value where each bit is determined by the alpha value at the corresponding sample location.\nThe temporary coverage value is then ANDed with the fragment coverage value.")
        ]
        public bool SampleAlphaToCoverageEnabled
        {
            get { return m_SampleAlphaToCoverageEnabled.m_data; }
            set { m_SampleAlphaToCoverageEnabled.m_data = value; }
        }
        #endregion // SampleAlphaToCoverageEnabled

        #region SampleCoverageEnabled
        [
        ReadOnly(true),
        Category("Multisampling"),
        Description("If enabled, the fragment's coverage is ANDed with the temporary coverage value.\nIf GL_SAMPLE_COVERAGE_INVERT is set to GL_TRUE, invert the coverage value.\nSee glSampleCoverage.")
        ]
        public bool SampleCoverageEnabled
        {
            get { return m_SampleCoverageEnabled.m_data; }
            set { m_SampleCoverageEnabled.m_data = value; }
        }
        #endregion // SampleCoverageEnabled

        #region SampleCoverageValue
        /// <summary>
        /// The default coverage value of 1.0 means full coverage when sample coverage is enabled.
        /// </summary>
        [
        ReadOnly(true),
        Category("Multisampling"),
        Description("Specify a single floating-point sample coverage value.  The value is clamped to the range [0, 1]")
        ]
        public float SampleCoverageValue
        {
            // The [0, 1] clamping in the description belongs to GL; this property stores whatever
            // float it is given.
            get { return m_SampleCoverageValue.m_data; }
            set { m_SampleCoverageValue.m_data = value; }
        }
        #endregion // SampleCoverageValue

        #region SampleCoverageInvert
        [
        ReadOnly(true),
        Category("Multisampling"),
        Description("Specify a single boolean value representing if the coverage masks should be inverted.")
        ]
        public bool SampleCoverageInvert
        {
            // When true, the coverage mask built from SampleCoverageValue is inverted before use.
            get { return m_SampleCoverageInvert.m_data; }
            set { m_SampleCoverageInvert.m_data = value; }
        }
        #endregion // SampleCoverageInvert

        #region ScissorTestEnabled
        [
        ReadOnly(true),
        Category("Scissor"),
        Description("If enabled, discard fragments that are outside the scissor rectangle.\nSee glScissor.")
        ]
        public bool ScissorTestEnabled
        {
            // This flag decides whether ScissorRectangle has any effect; the rectangle is kept
            // whether the test is on or off.
            get { return m_ScissorTestEnabled.m_data; }
            set { m_ScissorTestEnabled.m_data = value; }
        }
        #endregion // ScissorTestEnabled

        #region ScissorRectangle
        /// <summary>
        /// The rectangle is stored as x, y, width and height with its origin at the lower left
        /// corner.
        /// </summary>
        [
        ReadOnly(true),
        Category("Scissor"),
        Description("glScissor defines a rectangle, called the scissor box, in window coordinates. The first two arguments, x and y, specify the lower left corner of the box. width and height specify the width and height of the box.")
        ]
        public glRectangle ScissorRectangle
        {
            // The getter returns the wrapper object itself, so a caller that changes it changes
            // the state held here.
            get { return m_ScissorRectangle; }
            // The setter replaces the whole wrapper, so any replacement carries its own liaison
            // and key instead of the ones set in the constructor.
            set { m_ScissorRectangle = value; }
        }
        #endregion // ScissorRectangle

        /// <summary>
        /// Defaults match the initial GL state: culling off with back faces and counter-clockwise
        /// front faces, dither on, line width 1, offsets 0, coverage 1 and scissor off.
        /// </summary>
        public GLRasterization_2_x(GLState liaison)
        {
            // The liaison has to be stored before the wrappers are built, because each of them is
            // given m_liaison.
            m_liaison = liaison;

            // Each wrapper gets the liaison, its GL state key, the same 0 argument used in every
            // call here, and a default value.
            m_CullFaceEnabled = new BoolStorage(m_liaison, GL_STATE_KEY.GL_CULL_FACE, 0, false);
            // The default GL_BACK (0x0405) takes effect only if culling is enabled.
            m_CullFace = new EnumStorage(m_liaison, GL_STATE_KEY.GL_CULL_FACE_MODE, 0, (uint)CullFace_type.GL_BACK);
            m_FrontFace = new EnumStorage(m_liaison, GL_STATE_KEY.GL_FRONT_FACE, 0, (uint)FrontFace_type.GL_CCW);
            // The default GL_DONT_CARE is stored as 0x1100.
            m_GenerateMipMapHint = new EnumStorage(m_liaison, GL_STATE_KEY.GL_GENERATE_MIPMAP_HINT, 0, (uint)GenerateMipMapHint_type.GL_DONT_CARE);
            // This default is taken from the GenerateMipMapHint enum, not its own enum; both use
            // 0x1100 for GL_DONT_CARE, so the stored number is the same.
            m_FragmentShaderDerivativeHintOES = new EnumStorage(m_liaison, GL_STATE_KEY.GL_FRAGMENT_SHADER_DERIVATIVE_HINT_OES, 0, (uint)GenerateMipMapHint_type.GL_DONT_CARE);
            // Dither is the only flag in this class that starts out enabled.
            m_DitherEnabled = new BoolStorage(m_liaison, GL_STATE_KEY.GL_DITHER, 0, true);
            // The default width is 1.0, which is one pixel.
            m_LineWidth = new FloatStorage(m_liaison, GL_STATE_KEY.GL_LINE_WIDTH, 0, 1.0F);
            m_PolygonOffsetEnabled = new BoolStorage(m_liaison, GL_STATE_KEY.GL_POLYGON_OFFSET_FILL, 0, false);
            // Factor and units both default to zero, so with DZ 0.002 the offset is 0 * 0.002 + r
            // * 0 = 0, even if offset fill is turned on.
            m_PolygonOffsetFactor = new FloatStorage(m_liaison, GL_STATE_KEY.GL_POLYGON_OFFSET_FACTOR, 0, 0.0F);
            m_PolygonOffsetUnits = new FloatStorage(m_liaison, GL_STATE_KEY.GL_POLYGON_OFFSET_UNITS, 0, 0.0F);
            m_SampleAlphaToCoverageEnabled = new BoolStorage(m_liaison, GL_STATE_KEY.GL_SAMPLE_ALPHA_TO_COVERAGE, 0, false);
            m_SampleCoverageEnabled = new BoolStorage(m_liaison, GL_STATE_KEY.GL_SAMPLE_COVERAGE, 0, false);
            // A coverage value of 1.0 with invert false keeps every sample when sample coverage is
            // on.
            m_SampleCoverageValue = new FloatStorage(m_liaison, GL_STATE_KEY.GL_SAMPLE_COVERAGE_VALUE, 0, 1.0F);
            m_SampleCoverageInvert = new BoolStorage(m_liaison, GL_STATE_KEY.GL_SAMPLE_COVERAGE_INVERT, 0, false);
            // With the test off by default, the all-zero rectangle that follows clips nothing.
            m_ScissorTestEnabled = new BoolStorage(m_liaison, GL_STATE_KEY.GL_SCISSOR_TEST, 0, false);
            // The scissor box default is all zeros, giving an empty rectangle until captured state
            // replaces it.
            m_ScissorRectangle = new glRectangle(m_liaison, GL_STATE_KEY.GL_SCISSOR_BOX, 0, 0, 0, 0, 0);
        }
    }
}
