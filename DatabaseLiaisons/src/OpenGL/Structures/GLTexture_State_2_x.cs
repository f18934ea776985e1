/*
 * Holds a snapshot of texture sampling settings for texture units 0 to 31. For both 2D and
 * cube-map textures it keeps, per unit, a minification filter, a magnification filter, S and T
 * wrap modes and a mipmap-generation flag, and for 2D textures a float maximum anisotropy. Each
 * value sits in its own storage field whose numeric suffix is the unit index, rather than in an
 * array. Public properties expose these values to a System.ComponentModel property grid, grouped
 * by unit through CategoryAttribute and carrying help text. A getter converts the raw stored
 * number into a typed enum through int, and a setter converts it back, so the storage object stays
 * the single place the value lives.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Windows.Forms;
using Math = System.Math;

namespace Database.Liaisons.OpenGL.Structures
{
    /// <summary>
    /// GLTexture_State
    /// </summary>
    public partial class GLTexture_State_2_x : StateComponent
    {
        #region Fields

        // Texture bind points
        EnumStorage m_Texture2DMinFilter_0;
        /// <summary>
        /// The m_Texture2DMinFilter_N series runs from suffix 0 through 31, one field per texture
        /// unit, and holds the 2D minification filter as a raw number in m_data. The
        /// Texture2DMinFilter_N properties read and write these fields directly, so unit 3's
        /// property touches only m_Texture2DMinFilter_3. Adding a unit means adding a field here
        /// and a matching property. Nothing maps an index to a field at run time, so any code that
        /// loops over units must name each field explicitly.
        /// </summary>
        EnumStorage m_Texture2DMinFilter_1;
        EnumStorage m_Texture2DMinFilter_2;
        EnumStorage m_Texture2DMinFilter_3;
        EnumStorage m_Texture2DMinFilter_4;
        EnumStorage m_Texture2DMinFilter_5;
        EnumStorage m_Texture2DMinFilter_6;
        EnumStorage m_Texture2DMinFilter_7;
        EnumStorage m_Texture2DMinFilter_8;
        EnumStorage m_Texture2DMinFilter_9;
        EnumStorage m_Texture2DMinFilter_10;
        EnumStorage m_Texture2DMinFilter_11;
        EnumStorage m_Texture2DMinFilter_12;
        EnumStorage m_Texture2DMinFilter_13;
        EnumStorage m_Texture2DMinFilter_14;
        EnumStorage m_Texture2DMinFilter_15;
        EnumStorage m_Texture2DMinFilter_16;
        EnumStorage m_Texture2DMinFilter_17;
        EnumStorage m_Texture2DMinFilter_18;
        EnumStorage m_Texture2DMinFilter_19;
        EnumStorage m_Texture2DMinFilter_20;
        EnumStorage m_Texture2DMinFilter_21;
        EnumStorage m_Texture2DMinFilter_22;
        EnumStorage m_Texture2DMinFilter_23;
        EnumStorage m_Texture2DMinFilter_24;
        EnumStorage m_Texture2DMinFilter_25;
        EnumStorage m_Texture2DMinFilter_26;
        EnumStorage m_Texture2DMinFilter_27;
        EnumStorage m_Texture2DMinFilter_28;
        EnumStorage m_Texture2DMinFilter_29;
        EnumStorage m_Texture2DMinFilter_30;
        EnumStorage m_Texture2DMinFilter_31;
        /// <summary>
        /// Per-unit 2D magnification filter, indexed 0 to 31 in the same way as the min-filter
        /// series above. It uses the same EnumStorage type, so a property for it would follow the
        /// same int-to-enum conversion pattern. Keep the suffix matched to the unit number, because
        /// the category string on a property is the only other place the unit number appears.
        /// </summary>
        EnumStorage m_Texture2DMagFilter_0;
        EnumStorage m_Texture2DMagFilter_1;
        EnumStorage m_Texture2DMagFilter_2;
        EnumStorage m_Texture2DMagFilter_3;
        EnumStorage m_Texture2DMagFilter_4;
        EnumStorage m_Texture2DMagFilter_5;
        EnumStorage m_Texture2DMagFilter_6;
        EnumStorage m_Texture2DMagFilter_7;
        EnumStorage m_Texture2DMagFilter_8;
        EnumStorage m_Texture2DMagFilter_9;
        EnumStorage m_Texture2DMagFilter_10;
        EnumStorage m_Texture2DMagFilter_11;
        EnumStorage m_Texture2DMagFilter_12;
        EnumStorage m_Texture2DMagFilter_13;
        EnumStorage m_Texture2DMagFilter_14;
        EnumStorage m_Texture2DMagFilter_15;
        EnumStorage m_Texture2DMagFilter_16;
        EnumStorage m_Texture2DMagFilter_17;
        EnumStorage m_Texture2DMagFilter_18;
        EnumStorage m_Texture2DMagFilter_19;
        EnumStorage m_Texture2DMagFilter_20;
        EnumStorage m_Texture2DMagFilter_21;
        EnumStorage m_Texture2DMagFilter_22;
        EnumStorage m_Texture2DMagFilter_23;
        EnumStorage m_Texture2DMagFilter_24;
        EnumStorage m_Texture2DMagFilter_25;
        EnumStorage m_Texture2DMagFilter_26;
        EnumStorage m_Texture2DMagFilter_27;
        EnumStorage m_Texture2DMagFilter_28;
        EnumStorage m_Texture2DMagFilter_29;
        EnumStorage m_Texture2DMagFilter_30;
        EnumStorage m_Texture2DMagFilter_31;
        /// <summary>
        /// Per-unit 2D wrap mode along the S coordinate, one field per unit from 0 to 31. The
        /// GL_LINEAR text in the min-filter descriptions notes that sampled elements can be
        /// repeated or wrapped depending on this setting and the T setting, so the wrap fields and
        /// the filter fields describe one unit's sampling together.
        /// </summary>
        EnumStorage m_Texture2DWrapS_0;
        EnumStorage m_Texture2DWrapS_1;
        EnumStorage m_Texture2DWrapS_2;
        EnumStorage m_Texture2DWrapS_3;
        EnumStorage m_Texture2DWrapS_4;
        EnumStorage m_Texture2DWrapS_5;
        EnumStorage m_Texture2DWrapS_6;
        EnumStorage m_Texture2DWrapS_7;
        EnumStorage m_Texture2DWrapS_8;
        EnumStorage m_Texture2DWrapS_9;
        EnumStorage m_Texture2DWrapS_10;
        EnumStorage m_Texture2DWrapS_11;
        EnumStorage m_Texture2DWrapS_12;
        EnumStorage m_Texture2DWrapS_13;
        EnumStorage m_Texture2DWrapS_14;
        EnumStorage m_Texture2DWrapS_15;
        EnumStorage m_Texture2DWrapS_16;
        EnumStorage m_Texture2DWrapS_17;
        EnumStorage m_Texture2DWrapS_18;
        EnumStorage m_Texture2DWrapS_19;
        EnumStorage m_Texture2DWrapS_20;
        EnumStorage m_Texture2DWrapS_21;
        EnumStorage m_Texture2DWrapS_22;
        EnumStorage m_Texture2DWrapS_23;
        EnumStorage m_Texture2DWrapS_24;
        EnumStorage m_Texture2DWrapS_25;
        EnumStorage m_Texture2DWrapS_26;
        EnumStorage m_Texture2DWrapS_27;
        EnumStorage m_Texture2DWrapS_28;
        EnumStorage m_Texture2DWrapS_29;
        EnumStorage m_Texture2DWrapS_30;
        EnumStorage m_Texture2DWrapS_31;

        /// <summary>
        /// Per-unit 2D wrap mode along the T coordinate, the companion of the S series above with
        /// the same 0 to 31 indexing. A unit's full 2D wrap state is the pair m_Texture2DWrapS_N
        /// and m_Texture2DWrapT_N with the same N.
        /// </summary>
        EnumStorage m_Texture2DWrapT_0;
        EnumStorage m_Texture2DWrapT_1;
        EnumStorage m_Texture2DWrapT_2;
        EnumStorage m_Texture2DWrapT_3;
        EnumStorage m_Texture2DWrapT_4;
        EnumStorage m_Texture2DWrapT_5;
        EnumStorage m_Texture2DWrapT_6;
        EnumStorage m_Texture2DWrapT_7;
        EnumStorage m_Texture2DWrapT_8;
        EnumStorage m_Texture2DWrapT_9;
        EnumStorage m_Texture2DWrapT_10;
        EnumStorage m_Texture2DWrapT_11;
        EnumStorage m_Texture2DWrapT_12;
        EnumStorage m_Texture2DWrapT_13;
        EnumStorage m_Texture2DWrapT_14;
        EnumStorage m_Texture2DWrapT_15;
        EnumStorage m_Texture2DWrapT_16;
        EnumStorage m_Texture2DWrapT_17;
        EnumStorage m_Texture2DWrapT_18;
        EnumStorage m_Texture2DWrapT_19;
        EnumStorage m_Texture2DWrapT_20;
        EnumStorage m_Texture2DWrapT_21;
        EnumStorage m_Texture2DWrapT_22;
        EnumStorage m_Texture2DWrapT_23;
        EnumStorage m_Texture2DWrapT_24;
        EnumStorage m_Texture2DWrapT_25;
        EnumStorage m_Texture2DWrapT_26;
        EnumStorage m_Texture2DWrapT_27;
        EnumStorage m_Texture2DWrapT_28;
        EnumStorage m_Texture2DWrapT_29;
        EnumStorage m_Texture2DWrapT_30;
        EnumStorage m_Texture2DWrapT_31;

        /// <summary>
        /// Per-unit flag for 2D mipmap generation, stored in BoolStorage rather than EnumStorage
        /// because the setting is on or off. The descriptions tie the mipmap min-filter choices to
        /// mipmaps, so a unit's flag here and its min filter belong together when reasoning about
        /// one unit.
        /// </summary>
        BoolStorage m_Texture2DGenerateMipmap_0;
        BoolStorage m_Texture2DGenerateMipmap_1;
        BoolStorage m_Texture2DGenerateMipmap_2;
        BoolStorage m_Texture2DGenerateMipmap_3;
        BoolStorage m_Texture2DGenerateMipmap_4;
        BoolStorage m_Texture2DGenerateMipmap_5;
        BoolStorage m_Texture2DGenerateMipmap_6;
        BoolStorage m_Texture2DGenerateMipmap_7;
        BoolStorage m_Texture2DGenerateMipmap_8;
        BoolStorage m_Texture2DGenerateMipmap_9;
        BoolStorage m_Texture2DGenerateMipmap_10;
        BoolStorage m_Texture2DGenerateMipmap_11;
        BoolStorage m_Texture2DGenerateMipmap_12;
        BoolStorage m_Texture2DGenerateMipmap_13;
        BoolStorage m_Texture2DGenerateMipmap_14;
        BoolStorage m_Texture2DGenerateMipmap_15;
        BoolStorage m_Texture2DGenerateMipmap_16;
        BoolStorage m_Texture2DGenerateMipmap_17;
        BoolStorage m_Texture2DGenerateMipmap_18;
        BoolStorage m_Texture2DGenerateMipmap_19;
        BoolStorage m_Texture2DGenerateMipmap_20;
        BoolStorage m_Texture2DGenerateMipmap_21;
        BoolStorage m_Texture2DGenerateMipmap_22;
        BoolStorage m_Texture2DGenerateMipmap_23;
        BoolStorage m_Texture2DGenerateMipmap_24;
        BoolStorage m_Texture2DGenerateMipmap_25;
        BoolStorage m_Texture2DGenerateMipmap_26;
        BoolStorage m_Texture2DGenerateMipmap_27;
        BoolStorage m_Texture2DGenerateMipmap_28;
        BoolStorage m_Texture2DGenerateMipmap_29;
        BoolStorage m_Texture2DGenerateMipmap_30;
        BoolStorage m_Texture2DGenerateMipmap_31;
        /// <summary>
        /// Cube-map counterparts begin here. This series holds the cube-map minification filter for
        /// units 0 to 31. It is kept separate from the 2D series, so the same unit can record
        /// different filters for its 2D and its cube-map binding.
        /// </summary>
        EnumStorage m_TextureCubeMinFilter_0;
        EnumStorage m_TextureCubeMinFilter_1;
        EnumStorage m_TextureCubeMinFilter_2;
        EnumStorage m_TextureCubeMinFilter_3;
        EnumStorage m_TextureCubeMinFilter_4;
        EnumStorage m_TextureCubeMinFilter_5;
        EnumStorage m_TextureCubeMinFilter_6;
        EnumStorage m_TextureCubeMinFilter_7;
        EnumStorage m_TextureCubeMinFilter_8;
        EnumStorage m_TextureCubeMinFilter_9;
        EnumStorage m_TextureCubeMinFilter_10;
        EnumStorage m_TextureCubeMinFilter_11;
        EnumStorage m_TextureCubeMinFilter_12;
        EnumStorage m_TextureCubeMinFilter_13;
        EnumStorage m_TextureCubeMinFilter_14;
        EnumStorage m_TextureCubeMinFilter_15;
        EnumStorage m_TextureCubeMinFilter_16;
        EnumStorage m_TextureCubeMinFilter_17;
        EnumStorage m_TextureCubeMinFilter_18;
        EnumStorage m_TextureCubeMinFilter_19;
        EnumStorage m_TextureCubeMinFilter_20;
        EnumStorage m_TextureCubeMinFilter_21;
        EnumStorage m_TextureCubeMinFilter_22;
        EnumStorage m_TextureCubeMinFilter_23;
        EnumStorage m_TextureCubeMinFilter_24;
        EnumStorage m_TextureCubeMinFilter_25;
        EnumStorage m_TextureCubeMinFilter_26;
        EnumStorage m_TextureCubeMinFilter_27;
        EnumStorage m_TextureCubeMinFilter_28;
        EnumStorage m_TextureCubeMinFilter_29;
        EnumStorage m_TextureCubeMinFilter_30;
        EnumStorage m_TextureCubeMinFilter_31;

        /// <summary>
        /// Per-unit cube-map magnification filter, indexed 0 to 31 like the 2D magnification series
        /// but stored independently of it.
        /// </summary>
        EnumStorage m_TextureCubeMagFilter_0;
        EnumStorage m_TextureCubeMagFilter_1;
        EnumStorage m_TextureCubeMagFilter_2;
        EnumStorage m_TextureCubeMagFilter_3;
        EnumStorage m_TextureCubeMagFilter_4;
        EnumStorage m_TextureCubeMagFilter_5;
        EnumStorage m_TextureCubeMagFilter_6;
        EnumStorage m_TextureCubeMagFilter_7;
        EnumStorage m_TextureCubeMagFilter_8;
        EnumStorage m_TextureCubeMagFilter_9;
        EnumStorage m_TextureCubeMagFilter_10;
        EnumStorage m_TextureCubeMagFilter_11;
        EnumStorage m_TextureCubeMagFilter_12;
        EnumStorage m_TextureCubeMagFilter_13;
        EnumStorage m_TextureCubeMagFilter_14;
        EnumStorage m_TextureCubeMagFilter_15;
        EnumStorage m_TextureCubeMagFilter_16;
        EnumStorage m_TextureCubeMagFilter_17;
        EnumStorage m_TextureCubeMagFilter_18;
        EnumStorage m_TextureCubeMagFilter_19;
        EnumStorage m_TextureCubeMagFilter_20;
        EnumStorage m_TextureCubeMagFilter_21;
        EnumStorage m_TextureCubeMagFilter_22;
        EnumStorage m_TextureCubeMagFilter_23;
        EnumStorage m_TextureCubeMagFilter_24;
        EnumStorage m_TextureCubeMagFilter_25;
        EnumStorage m_TextureCubeMagFilter_26;
        EnumStorage m_TextureCubeMagFilter_27;
        EnumStorage m_TextureCubeMagFilter_28;
        EnumStorage m_TextureCubeMagFilter_29;
        EnumStorage m_TextureCubeMagFilter_30;
        EnumStorage m_TextureCubeMagFilter_31;

        /// <summary>
        /// Per-unit cube-map wrap mode along S, separate from the 2D S wrap of the same unit.
        /// </summary>
        EnumStorage m_TextureCubeWrapS_0;
        EnumStorage m_TextureCubeWrapS_1;
        EnumStorage m_TextureCubeWrapS_2;
        EnumStorage m_TextureCubeWrapS_3;
        EnumStorage m_TextureCubeWrapS_4;
        EnumStorage m_TextureCubeWrapS_5;
        EnumStorage m_TextureCubeWrapS_6;
        EnumStorage m_TextureCubeWrapS_7;
        EnumStorage m_TextureCubeWrapS_8;
        EnumStorage m_TextureCubeWrapS_9;
        EnumStorage m_TextureCubeWrapS_10;
        EnumStorage m_TextureCubeWrapS_11;
        EnumStorage m_TextureCubeWrapS_12;
        EnumStorage m_TextureCubeWrapS_13;
        EnumStorage m_TextureCubeWrapS_14;
        EnumStorage m_TextureCubeWrapS_15;
        EnumStorage m_TextureCubeWrapS_16;
        EnumStorage m_TextureCubeWrapS_17;
        EnumStorage m_TextureCubeWrapS_18;
        EnumStorage m_TextureCubeWrapS_19;
        EnumStorage m_TextureCubeWrapS_20;
        EnumStorage m_TextureCubeWrapS_21;
        EnumStorage m_TextureCubeWrapS_22;
        EnumStorage m_TextureCubeWrapS_23;
        EnumStorage m_TextureCubeWrapS_24;
        EnumStorage m_TextureCubeWrapS_25;
        EnumStorage m_TextureCubeWrapS_26;
        EnumStorage m_TextureCubeWrapS_27;
        EnumStorage m_TextureCubeWrapS_28;
        EnumStorage m_TextureCubeWrapS_29;
        EnumStorage m_TextureCubeWrapS_30;
        EnumStorage m_TextureCubeWrapS_31;

        /// <summary>
        /// Per-unit cube-map wrap mode along T. Together with the S series above, it forms the
        /// cube-map wrap pair for each unit index.
        /// </summary>
        EnumStorage m_TextureCubeWrapT_0;
        EnumStorage m_TextureCubeWrapT_1;
        EnumStorage m_TextureCubeWrapT_2;
        EnumStorage m_TextureCubeWrapT_3;
        EnumStorage m_TextureCubeWrapT_4;
        EnumStorage m_TextureCubeWrapT_5;
        EnumStorage m_TextureCubeWrapT_6;
        EnumStorage m_TextureCubeWrapT_7;
        EnumStorage m_TextureCubeWrapT_8;
        EnumStorage m_TextureCubeWrapT_9;
        EnumStorage m_TextureCubeWrapT_10;
        EnumStorage m_TextureCubeWrapT_11;
        EnumStorage m_TextureCubeWrapT_12;
        EnumStorage m_TextureCubeWrapT_13;
        EnumStorage m_TextureCubeWrapT_14;
        EnumStorage m_TextureCubeWrapT_15;
        EnumStorage m_TextureCubeWrapT_16;
        EnumStorage m_TextureCubeWrapT_17;
        EnumStorage m_TextureCubeWrapT_18;
        EnumStorage m_TextureCubeWrapT_19;
        EnumStorage m_TextureCubeWrapT_20;
        EnumStorage m_TextureCubeWrapT_21;
        EnumStorage m_TextureCubeWrapT_22;
        EnumStorage m_TextureCubeWrapT_23;
        EnumStorage m_TextureCubeWrapT_24;
        EnumStorage m_TextureCubeWrapT_25;
        EnumStorage m_TextureCubeWrapT_26;
        EnumStorage m_TextureCubeWrapT_27;
        EnumStorage m_TextureCubeWrapT_28;
        EnumStorage m_TextureCubeWrapT_29;
        EnumStorage m_TextureCubeWrapT_30;
        EnumStorage m_TextureCubeWrapT_31;

        /// <summary>
        /// Per-unit cube-map mipmap-generation flag, a BoolStorage per unit from 0 to 31, parallel
        /// to the 2D flags.
        /// </summary>
        BoolStorage m_TextureCubeGenerateMipmap_0;
        BoolStorage m_TextureCubeGenerateMipmap_1;
        BoolStorage m_TextureCubeGenerateMipmap_2;
        BoolStorage m_TextureCubeGenerateMipmap_3;
        BoolStorage m_TextureCubeGenerateMipmap_4;
        BoolStorage m_TextureCubeGenerateMipmap_5;
        BoolStorage m_TextureCubeGenerateMipmap_6;
        BoolStorage m_TextureCubeGenerateMipmap_7;
        BoolStorage m_TextureCubeGenerateMipmap_8;
        BoolStorage m_TextureCubeGenerateMipmap_9;
        BoolStorage m_TextureCubeGenerateMipmap_10;
        BoolStorage m_TextureCubeGenerateMipmap_11;
        BoolStorage m_TextureCubeGenerateMipmap_12;
        BoolStorage m_TextureCubeGenerateMipmap_13;
        BoolStorage m_TextureCubeGenerateMipmap_14;
        BoolStorage m_TextureCubeGenerateMipmap_15;
        BoolStorage m_TextureCubeGenerateMipmap_16;
        BoolStorage m_TextureCubeGenerateMipmap_17;
        BoolStorage m_TextureCubeGenerateMipmap_18;
        BoolStorage m_TextureCubeGenerateMipmap_19;
        BoolStorage m_TextureCubeGenerateMipmap_20;
        BoolStorage m_TextureCubeGenerateMipmap_21;
        BoolStorage m_TextureCubeGenerateMipmap_22;
        BoolStorage m_TextureCubeGenerateMipmap_23;
        BoolStorage m_TextureCubeGenerateMipmap_24;
        BoolStorage m_TextureCubeGenerateMipmap_25;
        BoolStorage m_TextureCubeGenerateMipmap_26;
        BoolStorage m_TextureCubeGenerateMipmap_27;
        BoolStorage m_TextureCubeGenerateMipmap_28;
        BoolStorage m_TextureCubeGenerateMipmap_29;
        BoolStorage m_TextureCubeGenerateMipmap_30;
        BoolStorage m_TextureCubeGenerateMipmap_31;
        /// <summary>
        /// Per-unit 2D maximum anisotropy, held in FloatStorage because it is a fractional number
        /// rather than an enum or flag. Only 2D textures have this series; no cube-map anisotropy
        /// field exists in this class.
        /// </summary>
        FloatStorage m_Texture2DMaxAnisotropy_0;
        FloatStorage m_Texture2DMaxAnisotropy_1;
        FloatStorage m_Texture2DMaxAnisotropy_2;
        FloatStorage m_Texture2DMaxAnisotropy_3;
        FloatStorage m_Texture2DMaxAnisotropy_4;
        FloatStorage m_Texture2DMaxAnisotropy_5;
        FloatStorage m_Texture2DMaxAnisotropy_6;
        FloatStorage m_Texture2DMaxAnisotropy_7;
        FloatStorage m_Texture2DMaxAnisotropy_8;
        FloatStorage m_Texture2DMaxAnisotropy_9;
        FloatStorage m_Texture2DMaxAnisotropy_10;
        FloatStorage m_Texture2DMaxAnisotropy_11;
        FloatStorage m_Texture2DMaxAnisotropy_12;
        FloatStorage m_Texture2DMaxAnisotropy_13;
        FloatStorage m_Texture2DMaxAnisotropy_14;
        FloatStorage m_Texture2DMaxAnisotropy_15;
        FloatStorage m_Texture2DMaxAnisotropy_16;
        FloatStorage m_Texture2DMaxAnisotropy_17;
        FloatStorage m_Texture2DMaxAnisotropy_18;
        FloatStorage m_Texture2DMaxAnisotropy_19;
        FloatStorage m_Texture2DMaxAnisotropy_20;
        FloatStorage m_Texture2DMaxAnisotropy_21;
        FloatStorage m_Texture2DMaxAnisotropy_22;
        FloatStorage m_Texture2DMaxAnisotropy_23;
        FloatStorage m_Texture2DMaxAnisotropy_24;
        FloatStorage m_Texture2DMaxAnisotropy_25;
        FloatStorage m_Texture2DMaxAnisotropy_26;
        FloatStorage m_Texture2DMaxAnisotropy_27;
        FloatStorage m_Texture2DMaxAnisotropy_28;
        FloatStorage m_Texture2DMaxAnisotropy_29;
        FloatStorage m_Texture2DMaxAnisotropy_30;
        FloatStorage m_Texture2DMaxAnisotropy_31;

        /// <summary>
        /// Holds a GLState reference for this component. It is not read or written by the members
        /// in this class body, so any code that relies on it must ensure it has been assigned
        /// before use.
        /// </summary>
        GLState m_liaison;
        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the fixed display label of this state component. It takes no input and reads no
        /// fields, so the result does not depend on which units are filled in.
        /// </summary>
        public string GetComponentName()
        {
            // The label is a literal, so renaming the component means changing only this string.
            // Any caller that matches components by this text will stop matching after such a
            // change.
            return "Texture State 2.x";
        }
    
        #endregion

        #region Public Properties : Texture Unit

        /// <summary>
        /// Unit 0's property sits in category "TextureUnit00", so a property grid lists it under
        /// that heading. The two-digit suffix makes categories sort as 00, 01, 02 rather than 0, 1,
        /// 10. ReadOnlyAttribute(true) makes the grid show the value without allowing edits,
        /// although code can still call the setter. The Description text appears in the grid's help
        /// area. The attributes here are listed in a different order from later units, which has no
        /// effect on behaviour.
        /// </summary>
        [CategoryAttribute("TextureUnit00"), 
        Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n" +
        		"\n" +
        		"GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n" +
        		"\n" +
        		"GL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n" +
        		"\n" +
        		"GL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n" +
        		"\n" +
        		"GL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n" +
        		"\n" +
        		"GL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n" +
        		"\n"),
        ReadOnlyAttribute(true)]

        public Texture2DMinFilter_type Texture2DMinFilter_0
        {
            // The getter reads the value stored for unit 0 on every access and caches nothing, so
            // it always reflects the current m_data.
            get
            {
                // The stored number is first narrowed to int and then cast to the enum. C# does
                // not validate enum casts: if m_data holds 5 and Texture2DMinFilter_type has no
                // member with value 5, the property still returns an enum value of 5 with no name.
                // A property grid may then display the number instead of a member name.
                return (Texture2DMinFilter_type)(int)m_Texture2DMinFilter_0.m_data;
            }
            // The setter exists even though the grid treats the property as read-only. This lets
            // code that fills in the snapshot assign a typed value while the UI only displays it.
            set
            {
                // The enum goes to int and then to uint before storage, which is the reverse of
                // the getter's path, so a stored value reads back as the same enum. Under the
                // default unchecked conversion, a negative enum value such as -1 becomes
                // 4294967295 here.
                m_Texture2DMinFilter_0.m_data = (uint)(int)value;
            }
        }

        /// <summary>
        /// Unit 1 uses category "TextureUnit01" and the same read-only flag and help text as unit
        /// 0. It is bound to m_Texture2DMinFilter_1, so editing the wrong suffix in either the
        /// field name or the category would show one unit's value under another unit's heading.
        /// </summary>
        [CategoryAttribute("TextureUnit01"), 
        ReadOnlyAttribute(true),
        Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n" +
        		"\n" +
        		"GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n" +
        		"\n" +
        		"GL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n" +
        		"\n" +
        		"GL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n" +
        		"\n" +
        		"GL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n" +
        		"\n" +
        		"GL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n" +
        		"\n")]

        public Texture2DMinFilter_type Texture2DMinFilter_1
        {
            // Reads unit 1's stored minification filter with no caching, so it reflects the
            // current value of m_Texture2DMinFilter_1.
            get
            {
                // The conversion matches unit 0's: number, then int, then enum. A stored value
                // with no matching enum member still comes back unchanged as an unnamed enum
                // value.
                return (Texture2DMinFilter_type)(int)m_Texture2DMinFilter_1.m_data;
            }
            // The setter writes straight into unit 1's storage field. Nothing checks the value
            // against the filter choices named in the description.
            set
            {
                // Converts through int to uint so the getter's int-then-enum path returns the same
                // value that was assigned.
                m_Texture2DMinFilter_1.m_data = (uint)(int)value;
            }
        }

        /// <summary>
        /// Unit 2 uses category "TextureUnit02" and the same attribute set as units 0 and 1. The
        /// description is repeated word for word, so any change to the wording has to be made in
        /// each unit's attribute.
        /// </summary>
        [CategoryAttribute("TextureUnit02"), 
        ReadOnlyAttribute(true),
        Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n" +
        		"\n" +
        		"GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n" +
        		"\n" +
        		"GL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n" +
        		"\n" +
        		"GL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n" +
        		"\n" +
        		"GL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n" +
        		"\n" +
        		"GL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n" +
        		"\n")]

        public Texture2DMinFilter_type Texture2DMinFilter_2
        {
            // Returns unit 2's minification filter from m_Texture2DMinFilter_2, reading the
            // storage on each call.
            get
            {
                // Narrows the stored number to int and casts it to Texture2DMinFilter_type. An
                // out-of-range number passes through unchanged rather than raising an error.
                return (Texture2DMinFilter_type)(int)m_Texture2DMinFilter_2.m_data;
            }
            // Assignment stores into unit 2's field only and leaves the other units' min-filter
            // fields alone.
            set
            {
                // The enum-to-int-to-uint path mirrors the getter, so the stored raw number equals
                // the enum's underlying value for any non-negative member.
                m_Texture2DMinFilter_2.m_data = (uint)(int)value;
            }
        }

        /// <summary>
        /// Unit 3 uses category "TextureUnit03", the last unit in this class body that has a
        /// min-filter property. Units 4 to 31 have storage fields here but no min-filter property,
        /// so a grid built from this class shows headings only for units 00 to 03.
        /// </summary>
        [CategoryAttribute("TextureUnit03"), 
        ReadOnlyAttribute(true),
        Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n" +
        		"\n" +
        		"GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n" +
        		"\n" +
        		"GL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n" +
        		"\n" +
        		"GL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n" +
        		"\n" +
        		"GL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n" +
        		"\n" +
        		"GL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n" +
        		"\n")]

        public Texture2DMinFilter_type Texture2DMinFilter_3
        {
            // Reads unit 3's minification filter from m_Texture2DMinFilter_3 each time it is
            // called.
            get
            {
                // Uses the same number-to-int-to-enum cast as the other units. For example, a
                // stored 2 comes back as the enum member whose underlying value is 2, or as an
                // unnamed value 2 if no member has it.
                return (Texture2DMinFilter_type)(int)m_Texture2DMinFilter_3.m_data;
            }
            // The setter writes into unit 3's field without any check and without touching any
            // other unit's storage.
            set
            {
                // Stores the enum through int and uint, which the getter reverses, so a round trip
                // returns the assigned enum value.
                m_Texture2DMinFilter_3.m_data = (uint)(int)value;
            }
        }
        #endregion

    }
}
