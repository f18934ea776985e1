using System;
using System.Runtime.InteropServices;

namespace FrameElementsManaged
{
    /// <summary>
    /// Names one piece of captured GL state; the native state dictionary receives a pointer to
    /// its number. Each name the state readers use has a number of its own.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class GL_STATE_KEY
    {
        /// <summary>
        /// The only instance field, and it must stay first and alone. The native dictionary reads
        /// the number through a pointer to this layout, so any field placed before it would shift
        /// what is read.
        /// </summary>
        public readonly UInt32 value;

        /// <summary>
        /// The constructor is private, so the static fields below are the only instances and each
        /// number has exactly one object. Because equality is not overridden, comparing keys by
        /// reference gives the same result as comparing their numbers.
        /// </summary>
        private GL_STATE_KEY(UInt32 key)
        {
            value = key;
        }

        /// <summary>
        /// These numbers are what cross to the native side, so they must match it. Renumbering an
        /// existing key changes which state it names, and giving two keys the same number makes
        /// them read the same state. The numbers run from 1 to 168 with no gaps, so a new key takes
        /// the next free number.
        /// </summary>
        private static GL_STATE_KEY K(UInt32 key)
        {
            return new GL_STATE_KEY(key);
        }

        // OpenGL ES 1.x render state
        public static readonly GL_STATE_KEY
            AlphaTestEnabled = K(1), AlphaFunc = K(2), AlphaRef = K(3), BlendEnabled = K(4), BlendSFactor = K(5),
            BlendDFactor = K(6), ClearColor = K(7), ClearDepth = K(8), ClearStencil = K(9), ColorMaskRed = K(10),
            ColorMaskGreen = K(11), ColorMaskBlue = K(12), ColorMaskAlpha = K(13), FogEnabled = K(14),
            FogMode = K(15), FogDensity = K(16), FogStart = K(17), FogEnd = K(18), FogColor = K(19), FogHint = K(20),
            LineSmoothHint = K(21), PointSmoothHint = K(22), PointSizeMin = K(23), PointSizeMax = K(24),
            PointFadeThresholdSize = K(25), PointDistanceAttenuation = K(26), PointSize = K(27),
            PointSmoothEnabled = K(28), MultiSampleEnabled = K(29), SampleAlphaToCoverageEnabled = K(30),
            SampleAlphaToOneEnabled = K(31), SampleCoverageEnabled = K(32), SampleCoverageValue = K(33),
            SampleCoverageInvert = K(34), ScissorTestEnabled = K(35), ScissorRectangle = K(36), ShadeModel = K(37),
            StencilTestEnabled = K(38), StencilFunc = K(39), StencilRef = K(40), StencilMask = K(41),
            StencilOpFail = K(42), StencilOpZFail = K(43), StencilOpZPass = K(44);
        // OpenGL ES 1.x rasterization
        public static readonly GL_STATE_KEY
            CULL_FACE_KEY = K(45), CULL_FACE_ENABLE_KEY = K(46), DEPTH_TEST_KEY = K(47), DEPTH_FUNC_KEY = K(48),
            DEPTH_WRITEMASK_KEY = K(49), DEPTH_RANGE_NEAR_KEY = K(50), DEPTH_RANGE_FAR_KEY = K(51),
            LINE_WIDTH_KEY = K(52), LINE_SMOOTH_ENABLE_KEY = K(53), LOGICOP_MODE_KEY = K(54),
            LOGIC_OP_ENABLE_KEY = K(55), POLYGON_OFFSET_ENABLE_KEY = K(56), POLYGON_OFFSET_FACTOR_KEY = K(57),
            POLYGON_OFFSET_UNITS_KEY = K(58);
        // clip planes
        public static readonly GL_STATE_KEY
            CLIP_PLANE0_KEY = K(59), CLIP_PLANE1_KEY = K(60), CLIP_PLANE2_KEY = K(61), CLIP_PLANE3_KEY = K(62),
            CLIP_PLANE4_KEY = K(63);
        // lights and lighting model
        public static readonly GL_STATE_KEY
            AMBIENTLIGHT = K(64), DIFFUSELIGHT = K(65), SPECULARLIGHT = K(66), LIGHTPOSITION = K(67),
            LIGHTDIRECTION = K(68), LIGHTSPOTEXPONENT = K(69), LIGHTSPOTCUTOFF = K(70),
            LIGHTCONSTANTATTENUATION = K(71), LIGHTLINEARATTENUATION = K(72), LIGHTQUADRATICATTENUATION = K(73),
            LIGHTING = K(74), LIGHT = K(75), LIGHTMODEL_AMBIENT = K(76), LIGHTMODEL_TWO_SIDE = K(77);
        // material and viewport
        public static readonly GL_STATE_KEY
            GL_STATE_KEY_MATERIAL_AMBIENT_COLOR = K(78), GL_STATE_KEY_MATERIAL_DIFFUSE_COLOR = K(79),
            GL_STATE_KEY_MATERIAL_SPECULAR_COLOR = K(80), GL_STATE_KEY_MATERIAL_EMISSION_COLOR = K(81),
            GL_STATE_KEY_MATERIAL_SHININESS = K(82), GL_STATE_KEY_ENABLE_COLOR_MATERIAL = K(83),
            GL_STATE_KEY_VIEWPORT_RECTANGLE = K(84);
        // OpenGL ES 1.x texture and texture environment
        public static readonly GL_STATE_KEY
            STORAGE_KEY_GenerateMipmapHint = K(85), STORAGE_KEY_PerspectiveCorrectionHint = K(86),
            STORAGE_KEY_PointSpriteEnable = K(87), STORAGE_KEY_TextureEnvMode = K(88),
            STORAGE_KEY_TextureEnvColor = K(89), STORAGE_KEY_TextureEnvCombineRGB = K(90),
            STORAGE_KEY_TextureEnvCombineAlpha = K(91), STORAGE_KEY_TextureEnvSrc0RGB = K(92),
            STORAGE_KEY_TextureEnvSrc1RGB = K(93), STORAGE_KEY_TextureEnvSrc2RGB = K(94),
            STORAGE_KEY_TextureEnvSrc0Alpha = K(95), STORAGE_KEY_TextureEnvSrc1Alpha = K(96),
            STORAGE_KEY_TextureEnvSrc2Alpha = K(97), STORAGE_KEY_TextureEnvOperand0RGB = K(98),
            STORAGE_KEY_TextureEnvOperand1RGB = K(99), STORAGE_KEY_TextureEnvOperand2RGB = K(100),
            STORAGE_KEY_TextureEnvOperand0Alpha = K(101), STORAGE_KEY_TextureEnvOperand1Alpha = K(102),
            STORAGE_KEY_TextureEnvOperand2Alpha = K(103), STORAGE_KEY_TextureEnvRGBScale = K(104),
            STORAGE_KEY_TextureEnvAlphaScale = K(105), STORAGE_KEY_TextureEnvPointSpriteCoordinateReplace = K(106),
            STORAGE_KEY_Texture2DMinFilter = K(107), STORAGE_KEY_Texture2DMagFilter = K(108),
            STORAGE_KEY_Texture2DWrapS = K(109), STORAGE_KEY_Texture2DWrapT = K(110),
            STORAGE_KEY_Texture2DGenerateMipmap = K(111), STORAGE_KEY_Texture2DMaxAnisotropyEXT = K(112);
        // OpenGL ES 2.x blending and clears
        public static readonly GL_STATE_KEY
            GL_BLEND_COLOR = K(113), GL_BLEND_EQUATION_RGB = K(114), GL_BLEND_EQUATION_ALPHA = K(115),
            GL_BLEND = K(116), GL_BLEND_SRC_RGB = K(117), GL_BLEND_DST_RGB = K(118), GL_BLEND_SRC_ALPHA = K(119),
            GL_BLEND_DST_ALPHA = K(120), GL_COLOR_CLEAR_VALUE = K(121), GL_DEPTH_CLEAR_VALUE = K(122),
            GL_COLOR_WRITEMASK_RED = K(123), GL_COLOR_WRITEMASK_GREEN = K(124), GL_COLOR_WRITEMASK_BLUE = K(125),
            GL_COLOR_WRITEMASK_ALPHA = K(126);
        // OpenGL ES 2.x rasterization
        public static readonly GL_STATE_KEY
            GL_CULL_FACE = K(127), GL_CULL_FACE_MODE = K(128), GL_FRONT_FACE = K(129),
            GL_GENERATE_MIPMAP_HINT = K(130), GL_FRAGMENT_SHADER_DERIVATIVE_HINT_OES = K(131), GL_DITHER = K(132),
            GL_LINE_WIDTH = K(133), GL_POLYGON_OFFSET_FILL = K(134), GL_POLYGON_OFFSET_FACTOR = K(135),
            GL_POLYGON_OFFSET_UNITS = K(136), GL_SAMPLE_ALPHA_TO_COVERAGE = K(137), GL_SAMPLE_COVERAGE = K(138),
            GL_SAMPLE_COVERAGE_VALUE = K(139), GL_SAMPLE_COVERAGE_INVERT = K(140), GL_SCISSOR_TEST = K(141),
            GL_SCISSOR_BOX = K(142);
        // OpenGL ES 2.x stencil and viewport
        public static readonly GL_STATE_KEY
            IN_CLEAR_STENCIL = K(143), IN_STENCIL_TEST = K(144), IN_STENCIL_FUNC_FRONT_FUNC = K(145),
            IN_STENCIL_FUNC_BACK_FUNC = K(146), IN_STENCIL_MASK_FRONT_MASK = K(147),
            IN_STENCIL_MASK_BACK_MASK = K(148), IN_STENCIL_REF_FRONT_REF = K(149), IN_STENCIL_REF_BACK_REF = K(150),
            IN_STENCIL_OP_FRONT_S_FAIL = K(151), IN_STENCIL_OP_BACK_S_FAIL = K(152),
            IN_STENCIL_OP_FRONT_DP_FAIL = K(153), IN_STENCIL_OP_BACK_DP_FAIL = K(154),
            IN_STENCIL_OP_FRONT_DP_PASS = K(155), IN_STENCIL_OP_BACK_DP_PASS = K(156), IN_VIEWPORT_RECTANGLE = K(157);
        // OpenGL ES 2.x texture parameters
        public static readonly GL_STATE_KEY
            kTexture2DMinFilter = K(158), kTexture2DMagFilter = K(159), kTexture2DWrapS = K(160),
            kTexture2DWrapT = K(161), kTexture2DGenerateMipmap = K(162), kTextureCubeMinFilter = K(163),
            kTextureCubeMagFilter = K(164), kTextureCubeWrapS = K(165), kTextureCubeWrapT = K(166),
            kTextureCubeGenerateMipmap = K(167), kTexture2DMaxAnisotropy = K(168);
    }

    /// <summary>
    /// One level (or cube face level) of a texture resource, filled by the state block manager.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct TexResource
    {
        /// <summary>
        /// Sequential layout of seven four-byte fields, 28 bytes in this order. Reordering or
        /// changing the width of any field moves the offsets that the state block manager fills.
        /// </summary>
        public UInt32 texResourceDataId;
        public UInt32 TextureTarget;
        public UInt32 Level;
        /// <summary>
        /// Width and height are signed, unlike the other fields, so keep that when converting them
        /// or doing arithmetic with them.
        /// </summary>
        public Int32 TextureWidth;
        public Int32 TextureHeight;
        public UInt32 TextureFormat;
        public UInt32 TextureType;
    }

    /// <summary>
    /// A program resource: its shader type, whether it compiled, and the data resource holding
    /// its source.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ShaderState
    {
        /// <summary>
        /// Three four-byte fields, 12 bytes. The order and widths must match the native struct.
        /// </summary>
        public UInt32 shaderType;
        /// <summary>
        /// This is an integer flag of four bytes rather than a bool, which keeps the struct at 12
        /// bytes.
        /// </summary>
        public UInt32 bIsCompiled;
        public UInt32 shaderSourceResourceId;
    }

    /// <summary>
    /// A framebuffer resource; colorBufferResourceId is uint.MaxValue for the default framebuffer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct FramebufferResource
    {
        /// <summary>
        /// Check for uint.MaxValue before treating this as a resource id. For the default
        /// framebuffer it names no color buffer resource.
        /// </summary>
        public UInt32 colorBufferResourceId;
    }
}
