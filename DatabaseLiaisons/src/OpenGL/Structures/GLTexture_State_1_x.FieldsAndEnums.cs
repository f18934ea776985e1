/*
 * Declares the stored OpenGL 1.x texture state of this state component, plus enums that name the
 * OpenGL tokens each enumerated setting may take. Three settings are held once for the whole
 * context: the mipmap-generation hint, the perspective-correction hint and the point-sprite
 * switch. Every other setting is a fixed run of fields told apart by a numeric suffix. These runs
 * cover the texture-environment settings (mode, constant color, combiner functions, sources,
 * operands and scales) and the 2D texture parameters (filters, wrap modes, mipmap generation and
 * anisotropy). In OpenGL the combiner settings only take effect when the environment mode at the
 * same index is GL_COMBINE. The enum member values are the OpenGL token numbers themselves.
 */
namespace Database.Liaisons.OpenGL.Structures
{
    public partial class GLTexture_State_1_x : StateComponent
    {
        #region Fields

        /// <summary>
        /// One value for the whole context, taking a GenerateMipMapHint_type token. In OpenGL this
        /// hint sets the quality-versus-speed trade-off for automatic mipmap generation, which
        /// happens at the indices whose Texture2DGenerateMipmap flag is set.
        /// </summary>
        EnumStorage m_GenerateMipMapHint;
        /// <summary>
        /// One value for the whole context, taking a PerspectiveCorrectionHint_type token. In
        /// OpenGL it sets how carefully color and texture coordinates are interpolated across a
        /// primitive. GL_DONT_CARE leaves the choice to the implementation.
        /// </summary>
        EnumStorage m_PerspectiveCorrectionHint;
        /// <summary>
        /// One context-wide switch. When it is on, OpenGL replaces the texture coordinates of point
        /// primitives, but only at the indices whose TextureEnvPointSpriteCoordinateReplace flag is
        /// also set, so both values are needed to get the effect.
        /// </summary>
        BoolStorage m_PointSpritesEnabled;
        /// <summary>
        /// Environment mode per numeric suffix, taking TextureEnvMode_type tokens. It decides how
        /// the texture color at that index merges with the incoming color. Only GL_COMBINE makes
        /// OpenGL read the combine, source, operand and scale fields at the same index; the other
        /// modes ignore them.
        /// </summary>
        EnumStorage m_TextureEnvMode_0, m_TextureEnvMode_1, m_TextureEnvMode_2, m_TextureEnvMode_3, m_TextureEnvMode_4, m_TextureEnvMode_5, m_TextureEnvMode_6, m_TextureEnvMode_7,
            m_TextureEnvMode_8, m_TextureEnvMode_9, m_TextureEnvMode_10, m_TextureEnvMode_11, m_TextureEnvMode_12, m_TextureEnvMode_13, m_TextureEnvMode_14, m_TextureEnvMode_15,
            m_TextureEnvMode_16, m_TextureEnvMode_17, m_TextureEnvMode_18, m_TextureEnvMode_19, m_TextureEnvMode_20, m_TextureEnvMode_21, m_TextureEnvMode_22, m_TextureEnvMode_23,
            m_TextureEnvMode_24, m_TextureEnvMode_25, m_TextureEnvMode_26, m_TextureEnvMode_27, m_TextureEnvMode_28, m_TextureEnvMode_29, m_TextureEnvMode_30, m_TextureEnvMode_31;
        /// <summary>
        /// Constant RGBA color per index. In OpenGL it is the blend color of GL_BLEND mode, and it
        /// is the value supplied wherever a source field at the same index is GL_CONSTANT.
        /// </summary>
        glColor m_TextureEnvColor_0, m_TextureEnvColor_1, m_TextureEnvColor_2, m_TextureEnvColor_3, m_TextureEnvColor_4, m_TextureEnvColor_5, m_TextureEnvColor_6, m_TextureEnvColor_7,
            m_TextureEnvColor_8, m_TextureEnvColor_9, m_TextureEnvColor_10, m_TextureEnvColor_11, m_TextureEnvColor_12, m_TextureEnvColor_13, m_TextureEnvColor_14, m_TextureEnvColor_15,
            m_TextureEnvColor_16, m_TextureEnvColor_17, m_TextureEnvColor_18, m_TextureEnvColor_19, m_TextureEnvColor_20, m_TextureEnvColor_21, m_TextureEnvColor_22, m_TextureEnvColor_23,
            m_TextureEnvColor_24, m_TextureEnvColor_25, m_TextureEnvColor_26, m_TextureEnvColor_27, m_TextureEnvColor_28, m_TextureEnvColor_29, m_TextureEnvColor_30, m_TextureEnvColor_31;
        /// <summary>
        /// RGB combine function per index, used only in GL_COMBINE mode. GL_REPLACE reads only
        /// argument 0, and GL_INTERPOLATE computes Arg0*Arg2 + Arg1*(1-Arg2). For example, with
        /// Arg0 0.8, Arg1 0.2 and Arg2 0.25 the result is 0.2 + 0.15 = 0.35.
        /// </summary>
        EnumStorage m_TextureEnvCombineRGB_0, m_TextureEnvCombineRGB_1, m_TextureEnvCombineRGB_2, m_TextureEnvCombineRGB_3, m_TextureEnvCombineRGB_4, m_TextureEnvCombineRGB_5, m_TextureEnvCombineRGB_6, m_TextureEnvCombineRGB_7,
            m_TextureEnvCombineRGB_8, m_TextureEnvCombineRGB_9, m_TextureEnvCombineRGB_10, m_TextureEnvCombineRGB_11, m_TextureEnvCombineRGB_12, m_TextureEnvCombineRGB_13, m_TextureEnvCombineRGB_14, m_TextureEnvCombineRGB_15,
            m_TextureEnvCombineRGB_16, m_TextureEnvCombineRGB_17, m_TextureEnvCombineRGB_18, m_TextureEnvCombineRGB_19, m_TextureEnvCombineRGB_20, m_TextureEnvCombineRGB_21, m_TextureEnvCombineRGB_22, m_TextureEnvCombineRGB_23,
            m_TextureEnvCombineRGB_24, m_TextureEnvCombineRGB_25, m_TextureEnvCombineRGB_26, m_TextureEnvCombineRGB_27, m_TextureEnvCombineRGB_28, m_TextureEnvCombineRGB_29, m_TextureEnvCombineRGB_30, m_TextureEnvCombineRGB_31;
        /// <summary>
        /// Alpha combine function per index. The set of values excludes the DOT3 functions. When
        /// the RGB function is GL_DOT3_RGBA, OpenGL writes the dot product into alpha too, and this
        /// alpha setting is then ignored.
        /// </summary>
        EnumStorage m_TextureEnvCombineAlpha_0, m_TextureEnvCombineAlpha_1, m_TextureEnvCombineAlpha_2, m_TextureEnvCombineAlpha_3, m_TextureEnvCombineAlpha_4, m_TextureEnvCombineAlpha_5, m_TextureEnvCombineAlpha_6, m_TextureEnvCombineAlpha_7,
            m_TextureEnvCombineAlpha_8, m_TextureEnvCombineAlpha_9, m_TextureEnvCombineAlpha_10, m_TextureEnvCombineAlpha_11, m_TextureEnvCombineAlpha_12, m_TextureEnvCombineAlpha_13, m_TextureEnvCombineAlpha_14, m_TextureEnvCombineAlpha_15,
            m_TextureEnvCombineAlpha_16, m_TextureEnvCombineAlpha_17, m_TextureEnvCombineAlpha_18, m_TextureEnvCombineAlpha_19, m_TextureEnvCombineAlpha_20, m_TextureEnvCombineAlpha_21, m_TextureEnvCombineAlpha_22, m_TextureEnvCombineAlpha_23,
            m_TextureEnvCombineAlpha_24, m_TextureEnvCombineAlpha_25, m_TextureEnvCombineAlpha_26, m_TextureEnvCombineAlpha_27, m_TextureEnvCombineAlpha_28, m_TextureEnvCombineAlpha_29, m_TextureEnvCombineAlpha_30, m_TextureEnvCombineAlpha_31;
        /// <summary>
        /// Where RGB argument 0 comes from at each index. GL_TEXTURE is this index's own texture,
        /// GL_CONSTANT is the env color above, GL_PRIMARY_COLOR is the incoming fragment color, and
        /// GL_PREVIOUS is the output of the stage before. For index 0, GL_PREVIOUS equals the
        /// primary color.
        /// </summary>
        EnumStorage m_TextureEnvSrc0RGB_0, m_TextureEnvSrc0RGB_1, m_TextureEnvSrc0RGB_2, m_TextureEnvSrc0RGB_3, m_TextureEnvSrc0RGB_4, m_TextureEnvSrc0RGB_5, m_TextureEnvSrc0RGB_6, m_TextureEnvSrc0RGB_7,
            m_TextureEnvSrc0RGB_8, m_TextureEnvSrc0RGB_9, m_TextureEnvSrc0RGB_10, m_TextureEnvSrc0RGB_11, m_TextureEnvSrc0RGB_12, m_TextureEnvSrc0RGB_13, m_TextureEnvSrc0RGB_14, m_TextureEnvSrc0RGB_15,
            m_TextureEnvSrc0RGB_16, m_TextureEnvSrc0RGB_17, m_TextureEnvSrc0RGB_18, m_TextureEnvSrc0RGB_19, m_TextureEnvSrc0RGB_20, m_TextureEnvSrc0RGB_21, m_TextureEnvSrc0RGB_22, m_TextureEnvSrc0RGB_23,
            m_TextureEnvSrc0RGB_24, m_TextureEnvSrc0RGB_25, m_TextureEnvSrc0RGB_26, m_TextureEnvSrc0RGB_27, m_TextureEnvSrc0RGB_28, m_TextureEnvSrc0RGB_29, m_TextureEnvSrc0RGB_30, m_TextureEnvSrc0RGB_31;
        /// <summary>
        /// Source of RGB argument 1, with the same four choices. Functions that take one argument,
        /// such as GL_REPLACE, never read it.
        /// </summary>
        EnumStorage m_TextureEnvSrc1RGB_0, m_TextureEnvSrc1RGB_1, m_TextureEnvSrc1RGB_2, m_TextureEnvSrc1RGB_3, m_TextureEnvSrc1RGB_4, m_TextureEnvSrc1RGB_5, m_TextureEnvSrc1RGB_6, m_TextureEnvSrc1RGB_7,
            m_TextureEnvSrc1RGB_8, m_TextureEnvSrc1RGB_9, m_TextureEnvSrc1RGB_10, m_TextureEnvSrc1RGB_11, m_TextureEnvSrc1RGB_12, m_TextureEnvSrc1RGB_13, m_TextureEnvSrc1RGB_14, m_TextureEnvSrc1RGB_15,
            m_TextureEnvSrc1RGB_16, m_TextureEnvSrc1RGB_17, m_TextureEnvSrc1RGB_18, m_TextureEnvSrc1RGB_19, m_TextureEnvSrc1RGB_20, m_TextureEnvSrc1RGB_21, m_TextureEnvSrc1RGB_22, m_TextureEnvSrc1RGB_23,
            m_TextureEnvSrc1RGB_24, m_TextureEnvSrc1RGB_25, m_TextureEnvSrc1RGB_26, m_TextureEnvSrc1RGB_27, m_TextureEnvSrc1RGB_28, m_TextureEnvSrc1RGB_29, m_TextureEnvSrc1RGB_30, m_TextureEnvSrc1RGB_31;
        /// <summary>
        /// Source of RGB argument 2. Of the combine functions listed, only GL_INTERPOLATE reads it,
        /// using it as the blend weight between arguments 0 and 1.
        /// </summary>
        EnumStorage m_TextureEnvSrc2RGB_0, m_TextureEnvSrc2RGB_1, m_TextureEnvSrc2RGB_2, m_TextureEnvSrc2RGB_3, m_TextureEnvSrc2RGB_4, m_TextureEnvSrc2RGB_5, m_TextureEnvSrc2RGB_6, m_TextureEnvSrc2RGB_7,
            m_TextureEnvSrc2RGB_8, m_TextureEnvSrc2RGB_9, m_TextureEnvSrc2RGB_10, m_TextureEnvSrc2RGB_11, m_TextureEnvSrc2RGB_12, m_TextureEnvSrc2RGB_13, m_TextureEnvSrc2RGB_14, m_TextureEnvSrc2RGB_15,
            m_TextureEnvSrc2RGB_16, m_TextureEnvSrc2RGB_17, m_TextureEnvSrc2RGB_18, m_TextureEnvSrc2RGB_19, m_TextureEnvSrc2RGB_20, m_TextureEnvSrc2RGB_21, m_TextureEnvSrc2RGB_22, m_TextureEnvSrc2RGB_23,
            m_TextureEnvSrc2RGB_24, m_TextureEnvSrc2RGB_25, m_TextureEnvSrc2RGB_26, m_TextureEnvSrc2RGB_27, m_TextureEnvSrc2RGB_28, m_TextureEnvSrc2RGB_29, m_TextureEnvSrc2RGB_30, m_TextureEnvSrc2RGB_31;
        /// <summary>
        /// Alpha-channel counterpart of Src0RGB. It chooses from the same four sources,
        /// independently of the RGB choice at the same index.
        /// </summary>
        EnumStorage m_TextureEnvSrc0Alpha_0, m_TextureEnvSrc0Alpha_1, m_TextureEnvSrc0Alpha_2, m_TextureEnvSrc0Alpha_3, m_TextureEnvSrc0Alpha_4, m_TextureEnvSrc0Alpha_5, m_TextureEnvSrc0Alpha_6, m_TextureEnvSrc0Alpha_7,
            m_TextureEnvSrc0Alpha_8, m_TextureEnvSrc0Alpha_9, m_TextureEnvSrc0Alpha_10, m_TextureEnvSrc0Alpha_11, m_TextureEnvSrc0Alpha_12, m_TextureEnvSrc0Alpha_13, m_TextureEnvSrc0Alpha_14, m_TextureEnvSrc0Alpha_15,
            m_TextureEnvSrc0Alpha_16, m_TextureEnvSrc0Alpha_17, m_TextureEnvSrc0Alpha_18, m_TextureEnvSrc0Alpha_19, m_TextureEnvSrc0Alpha_20, m_TextureEnvSrc0Alpha_21, m_TextureEnvSrc0Alpha_22, m_TextureEnvSrc0Alpha_23,
            m_TextureEnvSrc0Alpha_24, m_TextureEnvSrc0Alpha_25, m_TextureEnvSrc0Alpha_26, m_TextureEnvSrc0Alpha_27, m_TextureEnvSrc0Alpha_28, m_TextureEnvSrc0Alpha_29, m_TextureEnvSrc0Alpha_30, m_TextureEnvSrc0Alpha_31;
        /// <summary>
        /// Source of alpha argument 1. The combine function decides whether it is read.
        /// </summary>
        EnumStorage m_TextureEnvSrc1Alpha_0, m_TextureEnvSrc1Alpha_1, m_TextureEnvSrc1Alpha_2, m_TextureEnvSrc1Alpha_3, m_TextureEnvSrc1Alpha_4, m_TextureEnvSrc1Alpha_5, m_TextureEnvSrc1Alpha_6, m_TextureEnvSrc1Alpha_7,
            m_TextureEnvSrc1Alpha_8, m_TextureEnvSrc1Alpha_9, m_TextureEnvSrc1Alpha_10, m_TextureEnvSrc1Alpha_11, m_TextureEnvSrc1Alpha_12, m_TextureEnvSrc1Alpha_13, m_TextureEnvSrc1Alpha_14, m_TextureEnvSrc1Alpha_15,
            m_TextureEnvSrc1Alpha_16, m_TextureEnvSrc1Alpha_17, m_TextureEnvSrc1Alpha_18, m_TextureEnvSrc1Alpha_19, m_TextureEnvSrc1Alpha_20, m_TextureEnvSrc1Alpha_21, m_TextureEnvSrc1Alpha_22, m_TextureEnvSrc1Alpha_23,
            m_TextureEnvSrc1Alpha_24, m_TextureEnvSrc1Alpha_25, m_TextureEnvSrc1Alpha_26, m_TextureEnvSrc1Alpha_27, m_TextureEnvSrc1Alpha_28, m_TextureEnvSrc1Alpha_29, m_TextureEnvSrc1Alpha_30, m_TextureEnvSrc1Alpha_31;
        /// <summary>
        /// Source of alpha argument 2. Among the alpha functions only GL_INTERPOLATE reads it, as
        /// the weight.
        /// </summary>
        EnumStorage m_TextureEnvSrc2Alpha_0, m_TextureEnvSrc2Alpha_1, m_TextureEnvSrc2Alpha_2, m_TextureEnvSrc2Alpha_3, m_TextureEnvSrc2Alpha_4, m_TextureEnvSrc2Alpha_5, m_TextureEnvSrc2Alpha_6, m_TextureEnvSrc2Alpha_7,
            m_TextureEnvSrc2Alpha_8, m_TextureEnvSrc2Alpha_9, m_TextureEnvSrc2Alpha_10, m_TextureEnvSrc2Alpha_11, m_TextureEnvSrc2Alpha_12, m_TextureEnvSrc2Alpha_13, m_TextureEnvSrc2Alpha_14, m_TextureEnvSrc2Alpha_15,
            m_TextureEnvSrc2Alpha_16, m_TextureEnvSrc2Alpha_17, m_TextureEnvSrc2Alpha_18, m_TextureEnvSrc2Alpha_19, m_TextureEnvSrc2Alpha_20, m_TextureEnvSrc2Alpha_21, m_TextureEnvSrc2Alpha_22, m_TextureEnvSrc2Alpha_23,
            m_TextureEnvSrc2Alpha_24, m_TextureEnvSrc2Alpha_25, m_TextureEnvSrc2Alpha_26, m_TextureEnvSrc2Alpha_27, m_TextureEnvSrc2Alpha_28, m_TextureEnvSrc2Alpha_29, m_TextureEnvSrc2Alpha_30, m_TextureEnvSrc2Alpha_31;
        /// <summary>
        /// Chooses which part of source 0 feeds RGB argument 0: its color, one minus its color, its
        /// alpha copied into all three channels, or one minus that alpha. For example, a source
        /// alpha of 0.3 with GL_ONE_MINUS_SRC_ALPHA gives 0.7 in every channel.
        /// </summary>
        EnumStorage m_TextureEnvOperand0RGB_0, m_TextureEnvOperand0RGB_1, m_TextureEnvOperand0RGB_2, m_TextureEnvOperand0RGB_3, m_TextureEnvOperand0RGB_4, m_TextureEnvOperand0RGB_5, m_TextureEnvOperand0RGB_6, m_TextureEnvOperand0RGB_7,
            m_TextureEnvOperand0RGB_8, m_TextureEnvOperand0RGB_9, m_TextureEnvOperand0RGB_10, m_TextureEnvOperand0RGB_11, m_TextureEnvOperand0RGB_12, m_TextureEnvOperand0RGB_13, m_TextureEnvOperand0RGB_14, m_TextureEnvOperand0RGB_15,
            m_TextureEnvOperand0RGB_16, m_TextureEnvOperand0RGB_17, m_TextureEnvOperand0RGB_18, m_TextureEnvOperand0RGB_19, m_TextureEnvOperand0RGB_20, m_TextureEnvOperand0RGB_21, m_TextureEnvOperand0RGB_22, m_TextureEnvOperand0RGB_23,
            m_TextureEnvOperand0RGB_24, m_TextureEnvOperand0RGB_25, m_TextureEnvOperand0RGB_26, m_TextureEnvOperand0RGB_27, m_TextureEnvOperand0RGB_28, m_TextureEnvOperand0RGB_29, m_TextureEnvOperand0RGB_30, m_TextureEnvOperand0RGB_31;
        /// <summary>
        /// Operand for RGB argument 1, with the same four choices as operand 0.
        /// </summary>
        EnumStorage m_TextureEnvOperand1RGB_0, m_TextureEnvOperand1RGB_1, m_TextureEnvOperand1RGB_2, m_TextureEnvOperand1RGB_3, m_TextureEnvOperand1RGB_4, m_TextureEnvOperand1RGB_5, m_TextureEnvOperand1RGB_6, m_TextureEnvOperand1RGB_7,
            m_TextureEnvOperand1RGB_8, m_TextureEnvOperand1RGB_9, m_TextureEnvOperand1RGB_10, m_TextureEnvOperand1RGB_11, m_TextureEnvOperand1RGB_12, m_TextureEnvOperand1RGB_13, m_TextureEnvOperand1RGB_14, m_TextureEnvOperand1RGB_15,
            m_TextureEnvOperand1RGB_16, m_TextureEnvOperand1RGB_17, m_TextureEnvOperand1RGB_18, m_TextureEnvOperand1RGB_19, m_TextureEnvOperand1RGB_20, m_TextureEnvOperand1RGB_21, m_TextureEnvOperand1RGB_22, m_TextureEnvOperand1RGB_23,
            m_TextureEnvOperand1RGB_24, m_TextureEnvOperand1RGB_25, m_TextureEnvOperand1RGB_26, m_TextureEnvOperand1RGB_27, m_TextureEnvOperand1RGB_28, m_TextureEnvOperand1RGB_29, m_TextureEnvOperand1RGB_30, m_TextureEnvOperand1RGB_31;
        /// <summary>
        /// Operand for RGB argument 2, so it shapes the GL_INTERPOLATE weight. Choosing
        /// GL_ONE_MINUS_SRC_ALPHA swaps which argument dominates.
        /// </summary>
        EnumStorage m_TextureEnvOperand2RGB_0, m_TextureEnvOperand2RGB_1, m_TextureEnvOperand2RGB_2, m_TextureEnvOperand2RGB_3, m_TextureEnvOperand2RGB_4, m_TextureEnvOperand2RGB_5, m_TextureEnvOperand2RGB_6, m_TextureEnvOperand2RGB_7,
            m_TextureEnvOperand2RGB_8, m_TextureEnvOperand2RGB_9, m_TextureEnvOperand2RGB_10, m_TextureEnvOperand2RGB_11, m_TextureEnvOperand2RGB_12, m_TextureEnvOperand2RGB_13, m_TextureEnvOperand2RGB_14, m_TextureEnvOperand2RGB_15,
            m_TextureEnvOperand2RGB_16, m_TextureEnvOperand2RGB_17, m_TextureEnvOperand2RGB_18, m_TextureEnvOperand2RGB_19, m_TextureEnvOperand2RGB_20, m_TextureEnvOperand2RGB_21, m_TextureEnvOperand2RGB_22, m_TextureEnvOperand2RGB_23,
            m_TextureEnvOperand2RGB_24, m_TextureEnvOperand2RGB_25, m_TextureEnvOperand2RGB_26, m_TextureEnvOperand2RGB_27, m_TextureEnvOperand2RGB_28, m_TextureEnvOperand2RGB_29, m_TextureEnvOperand2RGB_30, m_TextureEnvOperand2RGB_31;
        /// <summary>
        /// Operand for alpha argument 0. An alpha argument has no color part, so only GL_SRC_ALPHA
        /// and GL_ONE_MINUS_SRC_ALPHA are allowed.
        /// </summary>
        EnumStorage m_TextureEnvOperand0Alpha_0, m_TextureEnvOperand0Alpha_1, m_TextureEnvOperand0Alpha_2, m_TextureEnvOperand0Alpha_3, m_TextureEnvOperand0Alpha_4, m_TextureEnvOperand0Alpha_5, m_TextureEnvOperand0Alpha_6, m_TextureEnvOperand0Alpha_7,
            m_TextureEnvOperand0Alpha_8, m_TextureEnvOperand0Alpha_9, m_TextureEnvOperand0Alpha_10, m_TextureEnvOperand0Alpha_11, m_TextureEnvOperand0Alpha_12, m_TextureEnvOperand0Alpha_13, m_TextureEnvOperand0Alpha_14, m_TextureEnvOperand0Alpha_15,
            m_TextureEnvOperand0Alpha_16, m_TextureEnvOperand0Alpha_17, m_TextureEnvOperand0Alpha_18, m_TextureEnvOperand0Alpha_19, m_TextureEnvOperand0Alpha_20, m_TextureEnvOperand0Alpha_21, m_TextureEnvOperand0Alpha_22, m_TextureEnvOperand0Alpha_23,
            m_TextureEnvOperand0Alpha_24, m_TextureEnvOperand0Alpha_25, m_TextureEnvOperand0Alpha_26, m_TextureEnvOperand0Alpha_27, m_TextureEnvOperand0Alpha_28, m_TextureEnvOperand0Alpha_29, m_TextureEnvOperand0Alpha_30, m_TextureEnvOperand0Alpha_31;
        /// <summary>
        /// Operand for alpha argument 1, limited to the same two alpha forms.
        /// </summary>
        EnumStorage m_TextureEnvOperand1Alpha_0, m_TextureEnvOperand1Alpha_1, m_TextureEnvOperand1Alpha_2, m_TextureEnvOperand1Alpha_3, m_TextureEnvOperand1Alpha_4, m_TextureEnvOperand1Alpha_5, m_TextureEnvOperand1Alpha_6, m_TextureEnvOperand1Alpha_7,
            m_TextureEnvOperand1Alpha_8, m_TextureEnvOperand1Alpha_9, m_TextureEnvOperand1Alpha_10, m_TextureEnvOperand1Alpha_11, m_TextureEnvOperand1Alpha_12, m_TextureEnvOperand1Alpha_13, m_TextureEnvOperand1Alpha_14, m_TextureEnvOperand1Alpha_15,
            m_TextureEnvOperand1Alpha_16, m_TextureEnvOperand1Alpha_17, m_TextureEnvOperand1Alpha_18, m_TextureEnvOperand1Alpha_19, m_TextureEnvOperand1Alpha_20, m_TextureEnvOperand1Alpha_21, m_TextureEnvOperand1Alpha_22, m_TextureEnvOperand1Alpha_23,
            m_TextureEnvOperand1Alpha_24, m_TextureEnvOperand1Alpha_25, m_TextureEnvOperand1Alpha_26, m_TextureEnvOperand1Alpha_27, m_TextureEnvOperand1Alpha_28, m_TextureEnvOperand1Alpha_29, m_TextureEnvOperand1Alpha_30, m_TextureEnvOperand1Alpha_31;
        /// <summary>
        /// Operand for alpha argument 2, limited to the same two alpha forms.
        /// </summary>
        EnumStorage m_TextureEnvOperand2Alpha_0, m_TextureEnvOperand2Alpha_1, m_TextureEnvOperand2Alpha_2, m_TextureEnvOperand2Alpha_3, m_TextureEnvOperand2Alpha_4, m_TextureEnvOperand2Alpha_5, m_TextureEnvOperand2Alpha_6, m_TextureEnvOperand2Alpha_7,
            m_TextureEnvOperand2Alpha_8, m_TextureEnvOperand2Alpha_9, m_TextureEnvOperand2Alpha_10, m_TextureEnvOperand2Alpha_11, m_TextureEnvOperand2Alpha_12, m_TextureEnvOperand2Alpha_13, m_TextureEnvOperand2Alpha_14, m_TextureEnvOperand2Alpha_15,
            m_TextureEnvOperand2Alpha_16, m_TextureEnvOperand2Alpha_17, m_TextureEnvOperand2Alpha_18, m_TextureEnvOperand2Alpha_19, m_TextureEnvOperand2Alpha_20, m_TextureEnvOperand2Alpha_21, m_TextureEnvOperand2Alpha_22, m_TextureEnvOperand2Alpha_23,
            m_TextureEnvOperand2Alpha_24, m_TextureEnvOperand2Alpha_25, m_TextureEnvOperand2Alpha_26, m_TextureEnvOperand2Alpha_27, m_TextureEnvOperand2Alpha_28, m_TextureEnvOperand2Alpha_29, m_TextureEnvOperand2Alpha_30, m_TextureEnvOperand2Alpha_31;
        /// <summary>
        /// RGB multiplier per index, applied after the combine function. OpenGL accepts only 1, 2
        /// or 4 and clamps the product to [0,1]. For example, a result of 0.35 with scale 2 gives
        /// 0.7, while 0.6 with scale 2 gives 1.2 and is clamped to 1.
        /// </summary>
        UIntStorage m_TextureEnvRGBScale_0, m_TextureEnvRGBScale_1, m_TextureEnvRGBScale_2, m_TextureEnvRGBScale_3, m_TextureEnvRGBScale_4, m_TextureEnvRGBScale_5, m_TextureEnvRGBScale_6, m_TextureEnvRGBScale_7,
            m_TextureEnvRGBScale_8, m_TextureEnvRGBScale_9, m_TextureEnvRGBScale_10, m_TextureEnvRGBScale_11, m_TextureEnvRGBScale_12, m_TextureEnvRGBScale_13, m_TextureEnvRGBScale_14, m_TextureEnvRGBScale_15,
            m_TextureEnvRGBScale_16, m_TextureEnvRGBScale_17, m_TextureEnvRGBScale_18, m_TextureEnvRGBScale_19, m_TextureEnvRGBScale_20, m_TextureEnvRGBScale_21, m_TextureEnvRGBScale_22, m_TextureEnvRGBScale_23,
            m_TextureEnvRGBScale_24, m_TextureEnvRGBScale_25, m_TextureEnvRGBScale_26, m_TextureEnvRGBScale_27, m_TextureEnvRGBScale_28, m_TextureEnvRGBScale_29, m_TextureEnvRGBScale_30, m_TextureEnvRGBScale_31;
        /// <summary>
        /// Alpha multiplier per index, with the same 1, 2 or 4 rule and clamping as the RGB scale
        /// but applied to the alpha result alone.
        /// </summary>
        UIntStorage m_TextureEnvAlphaScale_0, m_TextureEnvAlphaScale_1, m_TextureEnvAlphaScale_2, m_TextureEnvAlphaScale_3, m_TextureEnvAlphaScale_4, m_TextureEnvAlphaScale_5, m_TextureEnvAlphaScale_6, m_TextureEnvAlphaScale_7,
            m_TextureEnvAlphaScale_8, m_TextureEnvAlphaScale_9, m_TextureEnvAlphaScale_10, m_TextureEnvAlphaScale_11, m_TextureEnvAlphaScale_12, m_TextureEnvAlphaScale_13, m_TextureEnvAlphaScale_14, m_TextureEnvAlphaScale_15,
            m_TextureEnvAlphaScale_16, m_TextureEnvAlphaScale_17, m_TextureEnvAlphaScale_18, m_TextureEnvAlphaScale_19, m_TextureEnvAlphaScale_20, m_TextureEnvAlphaScale_21, m_TextureEnvAlphaScale_22, m_TextureEnvAlphaScale_23,
            m_TextureEnvAlphaScale_24, m_TextureEnvAlphaScale_25, m_TextureEnvAlphaScale_26, m_TextureEnvAlphaScale_27, m_TextureEnvAlphaScale_28, m_TextureEnvAlphaScale_29, m_TextureEnvAlphaScale_30, m_TextureEnvAlphaScale_31;
        /// <summary>
        /// Per-index point-sprite coordinate replacement flag. It has an effect only while
        /// m_PointSpritesEnabled is on; OpenGL then generates coordinates across each point for the
        /// marked indices in place of the vertex texture coordinates.
        /// </summary>
        BoolStorage m_TextureEnvPointSpriteCoordinateReplace_0, m_TextureEnvPointSpriteCoordinateReplace_1, m_TextureEnvPointSpriteCoordinateReplace_2, m_TextureEnvPointSpriteCoordinateReplace_3, m_TextureEnvPointSpriteCoordinateReplace_4, m_TextureEnvPointSpriteCoordinateReplace_5, m_TextureEnvPointSpriteCoordinateReplace_6, m_TextureEnvPointSpriteCoordinateReplace_7,
            m_TextureEnvPointSpriteCoordinateReplace_8, m_TextureEnvPointSpriteCoordinateReplace_9, m_TextureEnvPointSpriteCoordinateReplace_10, m_TextureEnvPointSpriteCoordinateReplace_11, m_TextureEnvPointSpriteCoordinateReplace_12, m_TextureEnvPointSpriteCoordinateReplace_13, m_TextureEnvPointSpriteCoordinateReplace_14, m_TextureEnvPointSpriteCoordinateReplace_15,
            m_TextureEnvPointSpriteCoordinateReplace_16, m_TextureEnvPointSpriteCoordinateReplace_17, m_TextureEnvPointSpriteCoordinateReplace_18, m_TextureEnvPointSpriteCoordinateReplace_19, m_TextureEnvPointSpriteCoordinateReplace_20, m_TextureEnvPointSpriteCoordinateReplace_21, m_TextureEnvPointSpriteCoordinateReplace_22, m_TextureEnvPointSpriteCoordinateReplace_23,
            m_TextureEnvPointSpriteCoordinateReplace_24, m_TextureEnvPointSpriteCoordinateReplace_25;
        /// <summary>
        /// Minification filter per suffix, taking Texture2DMinFilter_type tokens. With any of the
        /// four mipmap variants, OpenGL needs a complete mipmap chain, for example one built
        /// through the GenerateMipmap flag. Without that chain the texture counts as incomplete and
        /// texturing at that index is disabled.
        /// </summary>
        EnumStorage m_Texture2DMinFilter_13, m_Texture2DMinFilter_14, m_Texture2DMinFilter_15, m_Texture2DMinFilter_16, m_Texture2DMinFilter_17, m_Texture2DMinFilter_18, m_Texture2DMinFilter_19, m_Texture2DMinFilter_20,
            m_Texture2DMinFilter_21, m_Texture2DMinFilter_22, m_Texture2DMinFilter_23, m_Texture2DMinFilter_24, m_Texture2DMinFilter_25, m_Texture2DMinFilter_26;
        /// <summary>
        /// Magnification filter per suffix. Magnification always samples the base level, so only
        /// GL_NEAREST and GL_LINEAR are meaningful and no mipmap choice exists.
        /// </summary>
        EnumStorage m_Texture2DMagFilter_24, m_Texture2DMagFilter_25, m_Texture2DMagFilter_26, m_Texture2DMagFilter_27, m_Texture2DMagFilter_28, m_Texture2DMagFilter_29, m_Texture2DMagFilter_30, m_Texture2DMagFilter_31;
        /// <summary>
        /// Wrap mode for the s coordinate outside [0,1]. GL_REPEAT keeps the fractional part, so
        /// 1.25 becomes 0.25. GL_MIRRORED_REPEAT reflects every other interval, so 1.25 becomes
        /// 0.75. GL_CLAMP_TO_EDGE pins sampling to the edge texels.
        /// </summary>
        EnumStorage m_Texture2DWrapS_0, m_Texture2DWrapS_1, m_Texture2DWrapS_2, m_Texture2DWrapS_3, m_Texture2DWrapS_4, m_Texture2DWrapS_5, m_Texture2DWrapS_6, m_Texture2DWrapS_7,
            m_Texture2DWrapS_8, m_Texture2DWrapS_9, m_Texture2DWrapS_10, m_Texture2DWrapS_11, m_Texture2DWrapS_12, m_Texture2DWrapS_13, m_Texture2DWrapS_14, m_Texture2DWrapS_15,
            m_Texture2DWrapS_16, m_Texture2DWrapS_17, m_Texture2DWrapS_18, m_Texture2DWrapS_19, m_Texture2DWrapS_20, m_Texture2DWrapS_21, m_Texture2DWrapS_22, m_Texture2DWrapS_23,
            m_Texture2DWrapS_24, m_Texture2DWrapS_25, m_Texture2DWrapS_26, m_Texture2DWrapS_27, m_Texture2DWrapS_28, m_Texture2DWrapS_29, m_Texture2DWrapS_30, m_Texture2DWrapS_31;
        /// <summary>
        /// Wrap mode for the t coordinate, following the same rules as the s coordinate above but
        /// on the other axis.
        /// </summary>
        EnumStorage m_Texture2DWrapT_0, m_Texture2DWrapT_1, m_Texture2DWrapT_2, m_Texture2DWrapT_3, m_Texture2DWrapT_4, m_Texture2DWrapT_5, m_Texture2DWrapT_6, m_Texture2DWrapT_7,
            m_Texture2DWrapT_8, m_Texture2DWrapT_9, m_Texture2DWrapT_10, m_Texture2DWrapT_11, m_Texture2DWrapT_12, m_Texture2DWrapT_13, m_Texture2DWrapT_14, m_Texture2DWrapT_15,
            m_Texture2DWrapT_16, m_Texture2DWrapT_17, m_Texture2DWrapT_18, m_Texture2DWrapT_19, m_Texture2DWrapT_20, m_Texture2DWrapT_21, m_Texture2DWrapT_22, m_Texture2DWrapT_23,
            m_Texture2DWrapT_24, m_Texture2DWrapT_25, m_Texture2DWrapT_26, m_Texture2DWrapT_27, m_Texture2DWrapT_28, m_Texture2DWrapT_29, m_Texture2DWrapT_30, m_Texture2DWrapT_31;
        /// <summary>
        /// Automatic mipmap flag per index. When set, OpenGL rebuilds the lower mipmap levels
        /// whenever the base level changes, with quality steered by m_GenerateMipMapHint.
        /// </summary>
        BoolStorage m_Texture2DGenerateMipmap_0, m_Texture2DGenerateMipmap_1, m_Texture2DGenerateMipmap_2, m_Texture2DGenerateMipmap_3, m_Texture2DGenerateMipmap_4, m_Texture2DGenerateMipmap_5, m_Texture2DGenerateMipmap_6, m_Texture2DGenerateMipmap_7,
            m_Texture2DGenerateMipmap_8, m_Texture2DGenerateMipmap_9, m_Texture2DGenerateMipmap_10, m_Texture2DGenerateMipmap_11, m_Texture2DGenerateMipmap_12, m_Texture2DGenerateMipmap_13, m_Texture2DGenerateMipmap_14, m_Texture2DGenerateMipmap_15,
            m_Texture2DGenerateMipmap_16, m_Texture2DGenerateMipmap_17, m_Texture2DGenerateMipmap_18, m_Texture2DGenerateMipmap_19, m_Texture2DGenerateMipmap_20, m_Texture2DGenerateMipmap_21, m_Texture2DGenerateMipmap_22, m_Texture2DGenerateMipmap_23,
            m_Texture2DGenerateMipmap_24, m_Texture2DGenerateMipmap_25, m_Texture2DGenerateMipmap_26, m_Texture2DGenerateMipmap_27, m_Texture2DGenerateMipmap_28, m_Texture2DGenerateMipmap_29, m_Texture2DGenerateMipmap_30, m_Texture2DGenerateMipmap_31;
        /// <summary>
        /// Anisotropy limit per index, held as a float. A value of 1.0 means no anisotropic
        /// filtering, and OpenGL clamps larger values to the implementation's maximum.
        /// </summary>
        FloatStorage m_Texture2DMaxAnisotropy_0, m_Texture2DMaxAnisotropy_1, m_Texture2DMaxAnisotropy_2, m_Texture2DMaxAnisotropy_3, m_Texture2DMaxAnisotropy_4, m_Texture2DMaxAnisotropy_5, m_Texture2DMaxAnisotropy_6, m_Texture2DMaxAnisotropy_7,
            m_Texture2DMaxAnisotropy_8, m_Texture2DMaxAnisotropy_9, m_Texture2DMaxAnisotropy_10, m_Texture2DMaxAnisotropy_11, m_Texture2DMaxAnisotropy_12, m_Texture2DMaxAnisotropy_13, m_Texture2DMaxAnisotropy_14, m_Texture2DMaxAnisotropy_15,
            m_Texture2DMaxAnisotropy_16, m_Texture2DMaxAnisotropy_17, m_Texture2DMaxAnisotropy_18, m_Texture2DMaxAnisotropy_19, m_Texture2DMaxAnisotropy_20, m_Texture2DMaxAnisotropy_21, m_Texture2DMaxAnisotropy_22, m_Texture2DMaxAnisotropy_23,
            m_Texture2DMaxAnisotropy_24, m_Texture2DMaxAnisotropy_25, m_Texture2DMaxAnisotropy_26, m_Texture2DMaxAnisotropy_27, m_Texture2DMaxAnisotropy_28, m_Texture2DMaxAnisotropy_29, m_Texture2DMaxAnisotropy_30, m_Texture2DMaxAnisotropy_31;
        GLState m_liaison;

        #endregion

        #region Enums
        /// <summary>
        /// Because the member values are the OpenGL token numbers, a raw token casts straight to
        /// the member of the same name. Casting a number outside this list also succeeds without
        /// error, but yields an unnamed value.
        /// </summary>
        public enum GenerateMipMapHint_type { GL_DONT_CARE = 0x1100, GL_FASTEST = 0x1101, GL_NICEST = 0x1102 }
        /// <summary>
        /// Holds the same three tokens as GenerateMipMapHint_type, but it is a separate C# type, so
        /// converting between the two needs an explicit cast.
        /// </summary>
        public enum PerspectiveCorrectionHint_type { GL_DONT_CARE = 0x1100, GL_FASTEST = 0x1101, GL_NICEST = 0x1102 }
        /// <summary>
        /// Contains only the two non-mipmap filters, matching what magnification can use.
        /// </summary>
        public enum Texture2DMagFilter_type { GL_NEAREST = 0x2600, GL_LINEAR = 0x2601 }
        /// <summary>
        /// The four 0x270x names read as texel filter, then mipmap level choice. For example,
        /// GL_LINEAR_MIPMAP_NEAREST filters linearly within the single closest level, while
        /// GL_LINEAR_MIPMAP_LINEAR also blends the two nearest levels.
        /// </summary>
        public enum Texture2DMinFilter_type { GL_NEAREST = 0x2600, GL_LINEAR = 0x2601, GL_NEAREST_MIPMAP_NEAREST = 0x2700, GL_LINEAR_MIPMAP_NEAREST = 0x2701, GL_NEAREST_MIPMAP_LINEAR = 0x2702, GL_LINEAR_MIPMAP_LINEAR = 0x2703 }
        /// <summary>
        /// The wrap enums for S and T hold identical tokens but are distinct types, so a value of
        /// one must be cast to assign it to the other.
        /// </summary>
        public enum Texture2DWrapS_type { GL_REPEAT = 0x2901, GL_CLAMP_TO_EDGE = 0x812F, GL_MIRRORED_REPEAT = 0x8370 }
        public enum Texture2DWrapT_type { GL_REPEAT = 0x2901, GL_CLAMP_TO_EDGE = 0x812F, GL_MIRRORED_REPEAT = 0x8370 }
        /// <summary>
        /// GL_COMBINE (0x8570) is the one mode under which the combine, source, operand and scale
        /// settings apply.
        /// </summary>
        public enum TextureEnvMode_type { GL_ADD = 0x0104, GL_BLEND = 0x0BE2, GL_REPLACE = 0x1E01, GL_MODULATE = 0x2100, GL_DECAL = 0x2101, GL_COMBINE = 0x8570 }
        /// <summary>
        /// Unlike the alpha set, includes GL_DOT3_RGB and GL_DOT3_RGBA.
        /// </summary>
        public enum TextureEnvCombineRGB_type { GL_ADD = 0x0104, GL_REPLACE = 0x1E01, GL_MODULATE = 0x2100, GL_SUBTRACT = 0x84E7, GL_ADD_SIGNED = 0x8574, GL_INTERPOLATE = 0x8575, GL_DOT3_RGB = 0x86AE, GL_DOT3_RGBA = 0x86AF }
        public enum TextureEnvCombineAlpha_type { GL_ADD = 0x0104, GL_REPLACE = 0x1E01, GL_MODULATE = 0x2100, GL_SUBTRACT = 0x84E7, GL_ADD_SIGNED = 0x8574, GL_INTERPOLATE = 0x8575 }
        /// <summary>
        /// The six source enums, for RGB and alpha and arguments 0 to 2, all hold these same four
        /// tokens.
        /// </summary>
        public enum TextureEnvSrc0RGB_type { GL_TEXTURE = 0x1702, GL_CONSTANT = 0x8576, GL_PRIMARY_COLOR = 0x8577, GL_PREVIOUS = 0x8578 }
        public enum TextureEnvSrc0Alpha_type { GL_TEXTURE = 0x1702, GL_CONSTANT = 0x8576, GL_PRIMARY_COLOR = 0x8577, GL_PREVIOUS = 0x8578 }
        public enum TextureEnvSrc1RGB_type { GL_TEXTURE = 0x1702, GL_CONSTANT = 0x8576, GL_PRIMARY_COLOR = 0x8577, GL_PREVIOUS = 0x8578 }
        public enum TextureEnvSrc1Alpha_type { GL_TEXTURE = 0x1702, GL_CONSTANT = 0x8576, GL_PRIMARY_COLOR = 0x8577, GL_PREVIOUS = 0x8578 }
        public enum TextureEnvSrc2RGB_type { GL_TEXTURE = 0x1702, GL_CONSTANT = 0x8576, GL_PRIMARY_COLOR = 0x8577, GL_PREVIOUS = 0x8578 }
        public enum TextureEnvSrc2Alpha_type { GL_TEXTURE = 0x1702, GL_CONSTANT = 0x8576, GL_PRIMARY_COLOR = 0x8577, GL_PREVIOUS = 0x8578 }
        /// <summary>
        /// The RGB operand enums allow color and alpha forms; the alpha operand enums below allow
        /// only the two alpha forms.
        /// </summary>
        public enum TextureEnvOperand0RGB_type { GL_SRC_COLOR = 0x0300, GL_ONE_MINUS_SRC_COLOR = 0x0301, GL_SRC_ALPHA = 0x0302, GL_ONE_MINUS_SRC_ALPHA = 0x0303 }
        public enum TextureEnvOperand0Alpha_type { GL_SRC_ALPHA = 0x0302, GL_ONE_MINUS_SRC_ALPHA = 0x0303 }
        public enum TextureEnvOperand1RGB_type { GL_SRC_COLOR = 0x0300, GL_ONE_MINUS_SRC_COLOR = 0x0301, GL_SRC_ALPHA = 0x0302, GL_ONE_MINUS_SRC_ALPHA = 0x0303 }
        public enum TextureEnvOperand1Alpha_type { GL_SRC_ALPHA = 0x0302, GL_ONE_MINUS_SRC_ALPHA = 0x0303 }
        public enum TextureEnvOperand2RGB_type { GL_SRC_COLOR = 0x0300, GL_ONE_MINUS_SRC_COLOR = 0x0301, GL_SRC_ALPHA = 0x0302, GL_ONE_MINUS_SRC_ALPHA = 0x0303 }
        public enum TextureEnvOperand2Alpha_type { GL_SRC_ALPHA = 0x0302, GL_ONE_MINUS_SRC_ALPHA = 0x0303 }
        #endregion
    }
}
