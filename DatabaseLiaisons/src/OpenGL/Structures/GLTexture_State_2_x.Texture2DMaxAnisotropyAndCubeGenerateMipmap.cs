/*
 * Exposes per-texture-unit texture state as flat, numbered properties for display in a property
 * grid: a float maximum-anisotropy value for units 0 through 14 and a bool cube-map
 * mipmap-generation flag for units 7 through 31. Each property passes straight through to the
 * m_data member of a backing field with the same suffix, so those fields are the shared state and
 * the properties hold no copy of their own. The Category attribute files each property under its
 * unit and Description supplies help text. ReadOnly(true) stops a property grid from editing the
 * values, while code can still assign them through the public setters. No call order is required,
 * because each property touches only its own field.
 */
using System.Linq;
using System.ComponentModel;
using System;

namespace Database.Liaisons.OpenGL.Structures
{
    /// <summary>
    /// There are other texture state components that are not specific to
    /// texture objects, but rather are specific to each make of texture
    /// unit.  Each of these units may, when multitexturing, have textures
    /// present that are part of different texture objects.  These
    /// parameters allow the GL to combine each texture as it is
    /// transformed in the texture units pipeline.
    /// </summary>
    public partial class GLTexture_State_2_x : StateComponent
    {
        /// <summary>
        /// Unit 0 is the first of fifteen anisotropy properties, numbered 0 to 14. The getter
        /// returns m_Texture2DMaxAnisotropy_0.m_data and the setter overwrites it with no clamping,
        /// so any float, including values below 1.0, is kept exactly as assigned.
        /// </summary>
        [Category("TextureUnit00"), Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT."), ReadOnly(true)]
        public float Texture2DMaxAnisotropy_0 { get { return m_Texture2DMaxAnisotropy_0.m_data; } set { m_Texture2DMaxAnisotropy_0.m_data = value; } }
        /// <summary>
        /// Per the Description, a stored value of exactly 1.0 means isotropic filtering. Reading
        /// unit 1 simply returns the stored number, and nothing in this property chooses between
        /// isotropic and anisotropic filtering; that choice is left to the GL.
        /// </summary>
        [Category("TextureUnit01"), Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT."), ReadOnly(true)]
        public float Texture2DMaxAnisotropy_1 { get { return m_Texture2DMaxAnisotropy_1.m_data; } set { m_Texture2DMaxAnisotropy_1.m_data = value; } }
        /// <summary>
        /// The category is zero-padded ("TextureUnit02" rather than "TextureUnit2") so that sorting
        /// categories by name keeps unit 2 ahead of units 10 to 14. Compared character by
        /// character, "TextureUnit2" would land after "TextureUnit14", because '2' is greater than
        /// '1'.
        /// </summary>
        [Category("TextureUnit02"), Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT."), ReadOnly(true)]
        public float Texture2DMaxAnisotropy_2 { get { return m_Texture2DMaxAnisotropy_2.m_data; } set { m_Texture2DMaxAnisotropy_2.m_data = value; } }
        /// <summary>
        /// Worked example: assigning Texture2DMaxAnisotropy_3 = 16.0f stores 16.0 in the backing
        /// field. Per the Description, if the implementation maximum were 8.0, the filtering degree
        /// would be min(16.0, 8.0) = 8.0, yet this property would still read back 16.0.
        /// </summary>
        [Category("TextureUnit03"), Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT."), ReadOnly(true)]
        public float Texture2DMaxAnisotropy_3 { get { return m_Texture2DMaxAnisotropy_3.m_data; } set { m_Texture2DMaxAnisotropy_3.m_data = value; } }
        /// <summary>
        /// ReadOnly(true) only changes how a property grid treats unit 4. The public setter still
        /// accepts assignments from code, and the next read returns the assigned value.
        /// </summary>
        [Category("TextureUnit04"), Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT."), ReadOnly(true)]
        public float Texture2DMaxAnisotropy_4 { get { return m_Texture2DMaxAnisotropy_4.m_data; } set { m_Texture2DMaxAnisotropy_4.m_data = value; } }
        /// <summary>
        /// The getter reads through the backing field every time and caches nothing. A write made
        /// directly to m_Texture2DMaxAnisotropy_5.m_data elsewhere in the class is therefore seen
        /// on the next read of this property.
        /// </summary>
        [Category("TextureUnit05"), Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT."), ReadOnly(true)]
        public float Texture2DMaxAnisotropy_5 { get { return m_Texture2DMaxAnisotropy_5.m_data; } set { m_Texture2DMaxAnisotropy_5.m_data = value; } }
        /// <summary>
        /// NaN, infinity and negative floats pass through the unit 6 setter unchanged. Any check
        /// for the 1.0-or-greater range described in the help text has to happen before the
        /// assignment, because the setter performs none.
        /// </summary>
        [Category("TextureUnit06"), Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT."), ReadOnly(true)]
        public float Texture2DMaxAnisotropy_6 { get { return m_Texture2DMaxAnisotropy_6.m_data; } set { m_Texture2DMaxAnisotropy_6.m_data = value; } }
        /// <summary>
        /// Unit 7 is the first unit with both an anisotropy value and a cube-map mipmap flag in
        /// this class (TextureCubeGenerateMipmap_7 below). Both carry the category "TextureUnit07",
        /// so a grid lists them together under one heading.
        /// </summary>
        [Category("TextureUnit07"), Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT."), ReadOnly(true)]
        public float Texture2DMaxAnisotropy_7 { get { return m_Texture2DMaxAnisotropy_7.m_data; } set { m_Texture2DMaxAnisotropy_7.m_data = value; } }
        /// <summary>
        /// The anisotropy properties differ only in three places: the numeric suffix of the name,
        /// the category number and the backing field. All three must carry the same unit number, or
        /// a value will appear under the wrong unit in the grid.
        /// </summary>
        [Category("TextureUnit08"), Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT."), ReadOnly(true)]
        public float Texture2DMaxAnisotropy_8 { get { return m_Texture2DMaxAnisotropy_8.m_data; } set { m_Texture2DMaxAnisotropy_8.m_data = value; } }
        /// <summary>
        /// The Description string is identical on all fifteen anisotropy properties, so the help
        /// text shown for unit 9 says nothing specific to that unit. Only the category and the _9
        /// suffix identify it.
        /// </summary>
        [Category("TextureUnit09"), Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT."), ReadOnly(true)]
        public float Texture2DMaxAnisotropy_9 { get { return m_Texture2DMaxAnisotropy_9.m_data; } set { m_Texture2DMaxAnisotropy_9.m_data = value; } }
        /// <summary>
        /// From unit 10 on, the category's two digits match the property suffix as written, whereas
        /// units 0 to 9 gain a leading zero in the category only. The property names themselves
        /// stay unpadded, as in Texture2DMaxAnisotropy_10 beside Texture2DMaxAnisotropy_9.
        /// </summary>
        [Category("TextureUnit10"), Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT."), ReadOnly(true)]
        public float Texture2DMaxAnisotropy_10 { get { return m_Texture2DMaxAnisotropy_10.m_data; } set { m_Texture2DMaxAnisotropy_10.m_data = value; } }
        /// <summary>
        /// The value is a single-precision float. Numbers such as 2.0, 2.5 or 16.0 round-trip
        /// exactly, while a value like 1.1 is stored and read back as the nearest float, not as
        /// exactly 1.1.
        /// </summary>
        [Category("TextureUnit11"), Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT."), ReadOnly(true)]
        public float Texture2DMaxAnisotropy_11 { get { return m_Texture2DMaxAnisotropy_11.m_data; } set { m_Texture2DMaxAnisotropy_11.m_data = value; } }
        /// <summary>
        /// Reading a property never changes state. The unit 12 getter can be called any number of
        /// times, in any order relative to the other properties, and gives the same result until
        /// something writes the field.
        /// </summary>
        [Category("TextureUnit12"), Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT."), ReadOnly(true)]
        public float Texture2DMaxAnisotropy_12 { get { return m_Texture2DMaxAnisotropy_12.m_data; } set { m_Texture2DMaxAnisotropy_12.m_data = value; } }
        /// <summary>
        /// Units 7 through 14 each have two entries in this class under one category: the float
        /// anisotropy value and the bool mipmap flag. Units 0 to 6 have only the anisotropy entry
        /// here.
        /// </summary>
        [Category("TextureUnit13"), Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT."), ReadOnly(true)]
        public float Texture2DMaxAnisotropy_13 { get { return m_Texture2DMaxAnisotropy_13.m_data; } set { m_Texture2DMaxAnisotropy_13.m_data = value; } }
        /// <summary>
        /// Unit 14 is the last anisotropy property. Units 15 through 31 appear in this class only
        /// through the cube-map mipmap flags below, so the anisotropy suffixes stop at 14 while the
        /// flags run to 31.
        /// </summary>
        [Category("TextureUnit14"), Description("When the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is equal to 1.0, the GL uses an isotropic texture filtering approach as described in this section and Section 3.8.6.  However, when the texture's value of TEXTURE_MAX_ANISOTROPY_EXT is greater than 1.0, the GL implementation should use a texture filtering scheme that accounts for a degree of anisotropy up to the smaller of the texture's value of TEXTURE_MAX_ANISTROPY_EXT or the implementation-defined value of MAX_TEXTURE_MAX_ANISTROPY_EXT."), ReadOnly(true)]
        public float Texture2DMaxAnisotropy_14 { get { return m_Texture2DMaxAnisotropy_14.m_data; } set { m_Texture2DMaxAnisotropy_14.m_data = value; } }

        /// <summary>
        /// The cube-map mipmap flags begin at unit 7 and run through unit 31. Like the anisotropy
        /// entries, each one reads and writes the m_data member of its same-numbered backing field,
        /// here as a bool.
        /// </summary>
        [Category("TextureUnit07"), Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation."), ReadOnly(true)]
        public bool TextureCubeGenerateMipmap_7 { get { return m_TextureCubeGenerateMipmap_7.m_data; } set { m_TextureCubeGenerateMipmap_7.m_data = value; } }
        /// <summary>
        /// Per the Description, when the flag is true, changing the base level of a mipmap replaces
        /// levels base+1 through p. For example, with base 0 and p 3, levels 1, 2 and 3 are
        /// replaced and level 0 is kept. The property only records the flag and performs no
        /// generation itself.
        /// </summary>
        [Category("TextureUnit08"), Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation."), ReadOnly(true)]
        public bool TextureCubeGenerateMipmap_8 { get { return m_TextureCubeGenerateMipmap_8.m_data; } set { m_TextureCubeGenerateMipmap_8.m_data = value; } }
        /// <summary>
        /// The setter stores true or false exactly as given and keeps no record of the previous
        /// value. Assigning the value the field already holds therefore has the same end result as
        /// not assigning at all.
        /// </summary>
        [Category("TextureUnit09"), Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation."), ReadOnly(true)]
        public bool TextureCubeGenerateMipmap_9 { get { return m_TextureCubeGenerateMipmap_9.m_data; } set { m_TextureCubeGenerateMipmap_9.m_data = value; } }
        /// <summary>
        /// Unit 10 is shared between the anisotropy property above and this flag, both under
        /// "TextureUnit10". Renaming either category string would split that unit into two separate
        /// groups in the grid.
        /// </summary>
        [Category("TextureUnit10"), Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation."), ReadOnly(true)]
        public bool TextureCubeGenerateMipmap_10 { get { return m_TextureCubeGenerateMipmap_10.m_data; } set { m_TextureCubeGenerateMipmap_10.m_data = value; } }
        /// <summary>
        /// The same Description text is attached to every flag from unit 7 to unit 31, so the help
        /// pane never says which unit it refers to. Only the "TextureUnit11" category and the _11
        /// suffix do.
        /// </summary>
        [Category("TextureUnit11"), Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation."), ReadOnly(true)]
        public bool TextureCubeGenerateMipmap_11 { get { return m_TextureCubeGenerateMipmap_11.m_data; } set { m_TextureCubeGenerateMipmap_11.m_data = value; } }
        /// <summary>
        /// There is no separate storage behind TextureCubeGenerateMipmap_12. Writing through the
        /// property and writing m_TextureCubeGenerateMipmap_12.m_data directly have the same
        /// effect.
        /// </summary>
        [Category("TextureUnit12"), Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation."), ReadOnly(true)]
        public bool TextureCubeGenerateMipmap_12 { get { return m_TextureCubeGenerateMipmap_12.m_data; } set { m_TextureCubeGenerateMipmap_12.m_data = value; } }
        /// <summary>
        /// Per the Description, the base level and any level outside base+1 through p are left
        /// alone. With base 2 and p 5, levels 3, 4 and 5 are regenerated while levels 0, 1 and 2
        /// keep their contents.
        /// </summary>
        [Category("TextureUnit13"), Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation."), ReadOnly(true)]
        public bool TextureCubeGenerateMipmap_13 { get { return m_TextureCubeGenerateMipmap_13.m_data; } set { m_TextureCubeGenerateMipmap_13.m_data = value; } }
        /// <summary>
        /// Unit 14 is the last unit that also has an anisotropy entry here. From unit 15 on, this
        /// flag is the only property the class gives each unit.
        /// </summary>
        [Category("TextureUnit14"), Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation."), ReadOnly(true)]
        public bool TextureCubeGenerateMipmap_14 { get { return m_TextureCubeGenerateMipmap_14.m_data; } set { m_TextureCubeGenerateMipmap_14.m_data = value; } }
        /// <summary>
        /// Unit 15 is the first category filled only by a mipmap flag in this class. The
        /// "TextureUnit15" group therefore gets a single entry from these declarations.
        /// </summary>
        [Category("TextureUnit15"), Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation."), ReadOnly(true)]
        public bool TextureCubeGenerateMipmap_15 { get { return m_TextureCubeGenerateMipmap_15.m_data; } set { m_TextureCubeGenerateMipmap_15.m_data = value; } }
        /// <summary>
        /// The categories from "TextureUnit15" upward are created only by these flags. Removing one
        /// of these properties removes its whole group from the grid, unless another part of the
        /// partial class uses the same category name.
        /// </summary>
        [Category("TextureUnit16"), Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation."), ReadOnly(true)]
        public bool TextureCubeGenerateMipmap_16 { get { return m_TextureCubeGenerateMipmap_16.m_data; } set { m_TextureCubeGenerateMipmap_16.m_data = value; } }
        /// <summary>
        /// Declaration order has no effect on behaviour. Each property reads only its own field, so
        /// the units can be read or written in any sequence.
        /// </summary>
        [Category("TextureUnit17"), Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation."), ReadOnly(true)]
        public bool TextureCubeGenerateMipmap_17 { get { return m_TextureCubeGenerateMipmap_17.m_data; } set { m_TextureCubeGenerateMipmap_17.m_data = value; } }
        /// <summary>
        /// ReadOnly(true) blocks editing in the grid but not assignment from code. Setting
        /// TextureCubeGenerateMipmap_18 = true succeeds, and the next read returns true.
        /// </summary>
        [Category("TextureUnit18"), Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation."), ReadOnly(true)]
        public bool TextureCubeGenerateMipmap_18 { get { return m_TextureCubeGenerateMipmap_18.m_data; } set { m_TextureCubeGenerateMipmap_18.m_data = value; } }
        /// <summary>
        /// Per the Description, regeneration is triggered by a change to interior texels of the
        /// base array. This flag only states whether that happens; nothing in this property watches
        /// texel changes.
        /// </summary>
        [Category("TextureUnit19"), Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation."), ReadOnly(true)]
        public bool TextureCubeGenerateMipmap_19 { get { return m_TextureCubeGenerateMipmap_19.m_data; } set { m_TextureCubeGenerateMipmap_19.m_data = value; } }
        /// <summary>
        /// Two-digit categories sort correctly from unit 10 upward, because the strings compare
        /// digit by digit. "TextureUnit20" follows "TextureUnit19", since '2' is greater than '1'
        /// at the first differing position.
        /// </summary>
        [Category("TextureUnit20"), Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation."), ReadOnly(true)]
        public bool TextureCubeGenerateMipmap_20 { get { return m_TextureCubeGenerateMipmap_20.m_data; } set { m_TextureCubeGenerateMipmap_20.m_data = value; } }
        /// <summary>
        /// The property is a C# bool, while the Description speaks of GL_TRUE. No conversion
        /// happens here; the property simply holds true or false.
        /// </summary>
        [Category("TextureUnit21"), Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation."), ReadOnly(true)]
        public bool TextureCubeGenerateMipmap_21 { get { return m_TextureCubeGenerateMipmap_21.m_data; } set { m_TextureCubeGenerateMipmap_21.m_data = value; } }
        /// <summary>
        /// Each flag is independent. Setting unit 22 does not change unit 21 or unit 23, even
        /// though all three share the same attributes and Description.
        /// </summary>
        [Category("TextureUnit22"), Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation."), ReadOnly(true)]
        public bool TextureCubeGenerateMipmap_22 { get { return m_TextureCubeGenerateMipmap_22.m_data; } set { m_TextureCubeGenerateMipmap_22.m_data = value; } }
        /// <summary>
        /// The two-digit category format keeps name order right up to "TextureUnit99". A
        /// three-digit name such as "TextureUnit100" would sort between "TextureUnit10" and
        /// "TextureUnit11", because '0' is less than '1' after the shared prefix "TextureUnit1".
        /// </summary>
        [Category("TextureUnit23"), Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation."), ReadOnly(true)]
        public bool TextureCubeGenerateMipmap_23 { get { return m_TextureCubeGenerateMipmap_23.m_data; } set { m_TextureCubeGenerateMipmap_23.m_data = value; } }
        /// <summary>
        /// A property grid groups each entry by its category string, not by where it is declared.
        /// Moving this line would not change which group shows unit 24.
        /// </summary>
        [Category("TextureUnit24"), Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation."), ReadOnly(true)]
        public bool TextureCubeGenerateMipmap_24 { get { return m_TextureCubeGenerateMipmap_24.m_data; } set { m_TextureCubeGenerateMipmap_24.m_data = value; } }
        [Category("TextureUnit25"), Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation."), ReadOnly(true)]
        public bool TextureCubeGenerateMipmap_25 { get { return m_TextureCubeGenerateMipmap_25.m_data; } set { m_TextureCubeGenerateMipmap_25.m_data = value; } }
        [Category("TextureUnit26"), Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation."), ReadOnly(true)]
        public bool TextureCubeGenerateMipmap_26 { get { return m_TextureCubeGenerateMipmap_26.m_data; } set { m_TextureCubeGenerateMipmap_26.m_data = value; } }
        [Category("TextureUnit27"), Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation."), ReadOnly(true)]
        public bool TextureCubeGenerateMipmap_27 { get { return m_TextureCubeGenerateMipmap_27.m_data; } set { m_TextureCubeGenerateMipmap_27.m_data = value; } }
        /// <summary>
        /// Writing false to unit 28 only stores false. Mipmap levels that were produced earlier are
        /// not touched by anything in this property.
        /// </summary>
        [Category("TextureUnit28"), Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation."), ReadOnly(true)]
        public bool TextureCubeGenerateMipmap_28 { get { return m_TextureCubeGenerateMipmap_28.m_data; } set { m_TextureCubeGenerateMipmap_28.m_data = value; } }
        [Category("TextureUnit29"), Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation."), ReadOnly(true)]
        public bool TextureCubeGenerateMipmap_29 { get { return m_TextureCubeGenerateMipmap_29.m_data; } set { m_TextureCubeGenerateMipmap_29.m_data = value; } }
        [Category("TextureUnit30"), Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation."), ReadOnly(true)]
        public bool TextureCubeGenerateMipmap_30 { get { return m_TextureCubeGenerateMipmap_30.m_data; } set { m_TextureCubeGenerateMipmap_30.m_data = value; } }
        /// <summary>
        /// Unit 31 is the highest flag. Units 7 to 31 give 31 − 7 + 1 = 25 flag properties, against
        /// 15 anisotropy properties for units 0 to 14.
        /// </summary>
        [Category("TextureUnit31"), Description("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation."), ReadOnly(true)]
        public bool TextureCubeGenerateMipmap_31 { get { return m_TextureCubeGenerateMipmap_31.m_data; } set { m_TextureCubeGenerateMipmap_31.m_data = value; } }
    }
}
