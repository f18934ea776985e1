/*
 * Exposes cube-map texture filter settings as typed enum properties over raw numeric backing
 * fields: the minification filter for texture units 27 to 31, then the magnification filter for
 * units 0 to 23. Each getter reads m_data from its own backing field and converts it through int
 * into the matching enum type. Each setter does the reverse conversion and writes into that same
 * m_data, so the enum view and the stored number stay in step. The System.ComponentModel
 * attributes give every property a help text, a per-unit category and a read-only flag, which a
 * property grid uses to group and show them. No property touches another unit's field, so the
 * units are independent and calls can come in any order.
 */
using Database;

namespace Database.Liaisons.OpenGL.Structures
{
    public partial class GLTexture_State_2_x : StateComponent
    {
        /// <summary>
        /// Minification filter for texture unit 27. Its help text covers six modes, four of them
        /// mipmap modes, because minification may choose between mipmap levels. ReadOnly(true) only
        /// stops editing through a property grid; code can still call the public setter.
        /// </summary>
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
        [System.ComponentModel.Category("TextureUnit27")]
        [System.ComponentModel.ReadOnly(true)]
        public GLTexture_State_2_x.TextureCubeMinFilter_type TextureCubeMinFilter_27
        {
            // The getter casts the raw m_data to int and then to the enum. C# makes no range check
            // on an enum cast, so a stored number that matches no named member comes back as an
            // unnamed enum value instead of throwing.
            get
            {
                // Worked case: if m_data holds 5, the cast gives int 5 and then the enum value 5,
                // which may or may not have a name in TextureCubeMinFilter_type.
                return (GLTexture_State_2_x.TextureCubeMinFilter_type)((int)(m_TextureCubeMinFilter_27.m_data));
            }
            // The setter converts enum to int to uint, the reverse of the getter. In the default
            // unchecked context a negative value such as -1 is stored as 4294967295, and the
            // getter's (int) cast turns that back into -1, so the value survives the round trip.
            set
            {
                // Nothing checks the value against the valid filter modes. Whatever enum value
                // arrives, named or not, is written as is, and only unit 27's field changes.
                m_TextureCubeMinFilter_27.m_data = (uint)((int)(value));
            }
        }
        /// <summary>
        /// Minification filter for texture unit 28, kept in its own backing field. The category
        /// TextureUnit28 makes a categorized property grid list it with the other settings of unit
        /// 28 rather than with the other minification filters.
        /// </summary>
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
        [System.ComponentModel.Category("TextureUnit28")]
        [System.ComponentModel.ReadOnly(true)]
        public GLTexture_State_2_x.TextureCubeMinFilter_type TextureCubeMinFilter_28
        {
            // Reading does no validation: the raw number is reinterpreted as the enum, so the
            // result is exactly the number last stored in m_data, whether this setter or other
            // code wrote it.
            get
            {
                return (GLTexture_State_2_x.TextureCubeMinFilter_type)((int)(m_TextureCubeMinFilter_28.m_data));
            }
            // Writing changes only m_TextureCubeMinFilter_28; the filters of all other units keep
            // their values.
            set
            {
                m_TextureCubeMinFilter_28.m_data = (uint)((int)(value));
            }
        }
        /// <summary>
        /// Minification filter for texture unit 29. Under GL_LINEAR the four sampled texels can
        /// include repeated or wrapped ones, as the help text says, so the texels actually read
        /// also depend on the wrap settings.
        /// </summary>
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
        [System.ComponentModel.Category("TextureUnit29")]
        [System.ComponentModel.ReadOnly(true)]
        public GLTexture_State_2_x.TextureCubeMinFilter_type TextureCubeMinFilter_29
        {
            // If m_data holds 0, this returns the enum value 0, which is also
            // default(TextureCubeMinFilter_type), whether or not a member is named for it.
            get
            {
                return (GLTexture_State_2_x.TextureCubeMinFilter_type)((int)(m_TextureCubeMinFilter_29.m_data));
            }
            set
            {
                // The stored value is a plain number with no link back to the enum type, so
                // whatever reads m_data elsewhere sees only the integer.
                m_TextureCubeMinFilter_29.m_data = (uint)((int)(value));
            }
        }
        /// <summary>
        /// Minification filter for texture unit 30, built the same way as units 27 to 29: one
        /// backing field, one category and the shared six-mode help text.
        /// </summary>
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
        [System.ComponentModel.Category("TextureUnit30")]
        [System.ComponentModel.ReadOnly(true)]
        public GLTexture_State_2_x.TextureCubeMinFilter_type TextureCubeMinFilter_30
        {
            // A stored value above int.MaxValue becomes negative in the (int) cast under unchecked
            // arithmetic, and that negative number is then read as the enum value.
            get
            {
                return (GLTexture_State_2_x.TextureCubeMinFilter_type)((int)(m_TextureCubeMinFilter_30.m_data));
            }
            set
            {
                // Setting a value here leaves the magnification filter of the same unit alone,
                // because that setting lives in a separate field with its own property.
                m_TextureCubeMinFilter_30.m_data = (uint)((int)(value));
            }
        }
        /// <summary>
        /// Minification filter for texture unit 31, the last one in this group. The properties
        /// after it switch to magnification filters and start again at unit 0.
        /// </summary>
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
        [System.ComponentModel.Category("TextureUnit31")]
        [System.ComponentModel.ReadOnly(true)]
        public GLTexture_State_2_x.TextureCubeMinFilter_type TextureCubeMinFilter_31
        {
            get
            {
                // The conversion matches the other units, so a value written by the setter always
                // reads back unchanged.
                return (GLTexture_State_2_x.TextureCubeMinFilter_type)((int)(m_TextureCubeMinFilter_31.m_data));
            }
            set
            {
                m_TextureCubeMinFilter_31.m_data = (uint)((int)(value));
            }
        }
        /// <summary>
        /// Magnification filter for texture unit 0. Its help text lists only GL_NEAREST and
        /// GL_LINEAR because magnification in OpenGL uses no mipmaps. Its type,
        /// TextureCubeMagFilter_type, differs from the minification type, so a minification value
        /// can only be assigned here with an explicit cast. The category name TextureUnit00 is
        /// zero-padded so that string-sorted categories keep units 00 to 09 ahead of 10 and up,
        /// while the property name keeps the plain index _0.
        /// </summary>
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        [System.ComponentModel.Category("TextureUnit00")]
        [System.ComponentModel.ReadOnly(true)]
        public GLTexture_State_2_x.TextureCubeMagFilter_type TextureCubeMagFilter_0
        {
            get
            {
                // The getter converts m_data to int and then to the enum: a stored 1 comes back as
                // the member whose value is 1, or as an unnamed value if no member has it.
                return (GLTexture_State_2_x.TextureCubeMagFilter_type)((int)(m_TextureCubeMagFilter_0.m_data));
            }
            set
            {
                // The conversion runs enum to int to uint, the reverse of the getter, so reading
                // back a value just written returns the same enum value.
                m_TextureCubeMagFilter_0.m_data = (uint)((int)(value));
            }
        }
        /// <summary>
        /// Magnification filter for texture unit 1. Its category TextureUnit01 places it in the
        /// same grid group as any other unit 1 setting that uses that category string.
        /// </summary>
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        [System.ComponentModel.Category("TextureUnit01")]
        [System.ComponentModel.ReadOnly(true)]
        public GLTexture_State_2_x.TextureCubeMagFilter_type TextureCubeMagFilter_1
        {
            get
            {
                // No default is applied here; a backing field that was never written yields
                // whatever number its m_data already holds.
                return (GLTexture_State_2_x.TextureCubeMagFilter_type)((int)(m_TextureCubeMagFilter_1.m_data));
            }
            set
            {
                m_TextureCubeMagFilter_1.m_data = (uint)((int)(value));
            }
        }
        /// <summary>
        /// Magnification filter for texture unit 2, with the same two-mode help text and read-only
        /// display flag as the other magnification properties.
        /// </summary>
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        [System.ComponentModel.Category("TextureUnit02")]
        [System.ComponentModel.ReadOnly(true)]
        public GLTexture_State_2_x.TextureCubeMagFilter_type TextureCubeMagFilter_2
        {
            get
            {
                return (GLTexture_State_2_x.TextureCubeMagFilter_type)((int)(m_TextureCubeMagFilter_2.m_data));
            }
            set
            {
                // Only m_TextureCubeMagFilter_2 is written; the filters of other units and the
                // minification setting are left unchanged.
                m_TextureCubeMagFilter_2.m_data = (uint)((int)(value));
            }
        }
        /// <summary>
        /// Magnification filter for texture unit 3. The shared help text describes GL_LINEAR as a
        /// weighted average of the four nearest texels, which may include repeated or wrapped ones.
        /// </summary>
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        [System.ComponentModel.Category("TextureUnit03")]
        [System.ComponentModel.ReadOnly(true)]
        public GLTexture_State_2_x.TextureCubeMagFilter_type TextureCubeMagFilter_3
        {
            get
            {
                return (GLTexture_State_2_x.TextureCubeMagFilter_type)((int)(m_TextureCubeMagFilter_3.m_data));
            }
            set
            {
                m_TextureCubeMagFilter_3.m_data = (uint)((int)(value));
            }
        }
        /// <summary>
        /// Magnification filter for texture unit 4. The property name ends in the bare digit 4,
        /// while its category uses the padded form TextureUnit04.
        /// </summary>
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        [System.ComponentModel.Category("TextureUnit04")]
        [System.ComponentModel.ReadOnly(true)]
        public GLTexture_State_2_x.TextureCubeMagFilter_type TextureCubeMagFilter_4
        {
            get
            {
                // The enum cast does not range-check, so any number held in
                // m_TextureCubeMagFilter_4.m_data comes back as an enum value without error.
                return (GLTexture_State_2_x.TextureCubeMagFilter_type)((int)(m_TextureCubeMagFilter_4.m_data));
            }
            set
            {
                m_TextureCubeMagFilter_4.m_data = (uint)((int)(value));
            }
        }
        /// <summary>
        /// Magnification filter for texture unit 5, shown read-only in a property grid but writable
        /// from code through the setter.
        /// </summary>
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        [System.ComponentModel.Category("TextureUnit05")]
        [System.ComponentModel.ReadOnly(true)]
        public GLTexture_State_2_x.TextureCubeMagFilter_type TextureCubeMagFilter_5
        {
            get
            {
                return (GLTexture_State_2_x.TextureCubeMagFilter_type)((int)(m_TextureCubeMagFilter_5.m_data));
            }
            set
            {
                m_TextureCubeMagFilter_5.m_data = (uint)((int)(value));
            }
        }
        /// <summary>
        /// Magnification filter for texture unit 6, backed by its own field so that changing it
        /// cannot affect other units.
        /// </summary>
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        [System.ComponentModel.Category("TextureUnit06")]
        [System.ComponentModel.ReadOnly(true)]
        public GLTexture_State_2_x.TextureCubeMagFilter_type TextureCubeMagFilter_6
        {
            get
            {
                return (GLTexture_State_2_x.TextureCubeMagFilter_type)((int)(m_TextureCubeMagFilter_6.m_data));
            }
            set
            {
                // A named or unnamed enum value is stored alike; no check limits it to GL_NEAREST
                // or GL_LINEAR.
                m_TextureCubeMagFilter_6.m_data = (uint)((int)(value));
            }
        }
        /// <summary>
        /// Magnification filter for texture unit 7. Its help text is the same two-mode description
        /// used by every magnification property.
        /// </summary>
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        [System.ComponentModel.Category("TextureUnit07")]
        [System.ComponentModel.ReadOnly(true)]
        public GLTexture_State_2_x.TextureCubeMagFilter_type TextureCubeMagFilter_7
        {
            get
            {
                return (GLTexture_State_2_x.TextureCubeMagFilter_type)((int)(m_TextureCubeMagFilter_7.m_data));
            }
            set
            {
                m_TextureCubeMagFilter_7.m_data = (uint)((int)(value));
            }
        }
        /// <summary>
        /// Magnification filter for texture unit 8, grouped under TextureUnit08 together with that
        /// unit's other settings.
        /// </summary>
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        [System.ComponentModel.Category("TextureUnit08")]
        [System.ComponentModel.ReadOnly(true)]
        public GLTexture_State_2_x.TextureCubeMagFilter_type TextureCubeMagFilter_8
        {
            get
            {
                // If this unit's m_data holds 0, the getter returns
                // default(TextureCubeMagFilter_type).
                return (GLTexture_State_2_x.TextureCubeMagFilter_type)((int)(m_TextureCubeMagFilter_8.m_data));
            }
            set
            {
                m_TextureCubeMagFilter_8.m_data = (uint)((int)(value));
            }
        }
        /// <summary>
        /// Magnification filter for texture unit 9, the last unit whose category name needs a
        /// leading zero to sort before the two-digit units.
        /// </summary>
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        [System.ComponentModel.Category("TextureUnit09")]
        [System.ComponentModel.ReadOnly(true)]
        public GLTexture_State_2_x.TextureCubeMagFilter_type TextureCubeMagFilter_9
        {
            get
            {
                return (GLTexture_State_2_x.TextureCubeMagFilter_type)((int)(m_TextureCubeMagFilter_9.m_data));
            }
            set
            {
                m_TextureCubeMagFilter_9.m_data = (uint)((int)(value));
            }
        }
        /// <summary>
        /// Magnification filter for texture unit 10. From here on the category names are already
        /// two digits, so they sort in numeric order without padding.
        /// </summary>
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        [System.ComponentModel.Category("TextureUnit10")]
        [System.ComponentModel.ReadOnly(true)]
        public GLTexture_State_2_x.TextureCubeMagFilter_type TextureCubeMagFilter_10
        {
            get
            {
                return (GLTexture_State_2_x.TextureCubeMagFilter_type)((int)(m_TextureCubeMagFilter_10.m_data));
            }
            set
            {
                // The enum goes through int and then uint into m_data, the same conversion every
                // setter in this class uses.
                m_TextureCubeMagFilter_10.m_data = (uint)((int)(value));
            }
        }
        /// <summary>
        /// Magnification filter for texture unit 11, an independent setting read and written only
        /// through m_TextureCubeMagFilter_11.
        /// </summary>
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        [System.ComponentModel.Category("TextureUnit11")]
        [System.ComponentModel.ReadOnly(true)]
        public GLTexture_State_2_x.TextureCubeMagFilter_type TextureCubeMagFilter_11
        {
            get
            {
                return (GLTexture_State_2_x.TextureCubeMagFilter_type)((int)(m_TextureCubeMagFilter_11.m_data));
            }
            set
            {
                m_TextureCubeMagFilter_11.m_data = (uint)((int)(value));
            }
        }
        /// <summary>
        /// Magnification filter for texture unit 12. Its two listed modes match magnification,
        /// which has no mipmap choice to make.
        /// </summary>
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        [System.ComponentModel.Category("TextureUnit12")]
        [System.ComponentModel.ReadOnly(true)]
        public GLTexture_State_2_x.TextureCubeMagFilter_type TextureCubeMagFilter_12
        {
            get
            {
                // The getter reinterprets whatever m_data holds, so the result tracks the stored
                // number without any caching.
                return (GLTexture_State_2_x.TextureCubeMagFilter_type)((int)(m_TextureCubeMagFilter_12.m_data));
            }
            set
            {
                m_TextureCubeMagFilter_12.m_data = (uint)((int)(value));
            }
        }
        /// <summary>
        /// Magnification filter for texture unit 13, grouped in its own TextureUnit13 category in a
        /// categorized property grid.
        /// </summary>
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        [System.ComponentModel.Category("TextureUnit13")]
        [System.ComponentModel.ReadOnly(true)]
        public GLTexture_State_2_x.TextureCubeMagFilter_type TextureCubeMagFilter_13
        {
            get
            {
                return (GLTexture_State_2_x.TextureCubeMagFilter_type)((int)(m_TextureCubeMagFilter_13.m_data));
            }
            set
            {
                m_TextureCubeMagFilter_13.m_data = (uint)((int)(value));
            }
        }
        /// <summary>
        /// Magnification filter for texture unit 14, shown read-only in a grid while code can still
        /// assign it.
        /// </summary>
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        [System.ComponentModel.Category("TextureUnit14")]
        [System.ComponentModel.ReadOnly(true)]
        public GLTexture_State_2_x.TextureCubeMagFilter_type TextureCubeMagFilter_14
        {
            get
            {
                return (GLTexture_State_2_x.TextureCubeMagFilter_type)((int)(m_TextureCubeMagFilter_14.m_data));
            }
            set
            {
                // Writing here changes only unit 14; no other field is updated as a side effect.
                m_TextureCubeMagFilter_14.m_data = (uint)((int)(value));
            }
        }
        /// <summary>
        /// Magnification filter for texture unit 15, with the same help text, category pattern and
        /// read-only flag as its neighbours.
        /// </summary>
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        [System.ComponentModel.Category("TextureUnit15")]
        [System.ComponentModel.ReadOnly(true)]
        public GLTexture_State_2_x.TextureCubeMagFilter_type TextureCubeMagFilter_15
        {
            get
            {
                return (GLTexture_State_2_x.TextureCubeMagFilter_type)((int)(m_TextureCubeMagFilter_15.m_data));
            }
            set
            {
                m_TextureCubeMagFilter_15.m_data = (uint)((int)(value));
            }
        }
        /// <summary>
        /// Magnification filter for texture unit 16. Its help text, like the others, notes that
        /// GL_LINEAR may sample wrapped texels depending on GL_TEXTURE_WRAP_S and
        /// GL_TEXTURE_WRAP_T.
        /// </summary>
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        [System.ComponentModel.Category("TextureUnit16")]
        [System.ComponentModel.ReadOnly(true)]
        public GLTexture_State_2_x.TextureCubeMagFilter_type TextureCubeMagFilter_16
        {
            get
            {
                // A value outside the range of int stored in m_data wraps to a negative number in
                // the unchecked cast and is returned as that enum value.
                return (GLTexture_State_2_x.TextureCubeMagFilter_type)((int)(m_TextureCubeMagFilter_16.m_data));
            }
            set
            {
                m_TextureCubeMagFilter_16.m_data = (uint)((int)(value));
            }
        }
        /// <summary>
        /// Magnification filter for texture unit 17, read and written through
        /// m_TextureCubeMagFilter_17 alone.
        /// </summary>
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        [System.ComponentModel.Category("TextureUnit17")]
        [System.ComponentModel.ReadOnly(true)]
        public GLTexture_State_2_x.TextureCubeMagFilter_type TextureCubeMagFilter_17
        {
            get
            {
                return (GLTexture_State_2_x.TextureCubeMagFilter_type)((int)(m_TextureCubeMagFilter_17.m_data));
            }
            set
            {
                m_TextureCubeMagFilter_17.m_data = (uint)((int)(value));
            }
        }
        /// <summary>
        /// Magnification filter for texture unit 18, listed under TextureUnit18 so it sits with
        /// that unit's other properties.
        /// </summary>
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        [System.ComponentModel.Category("TextureUnit18")]
        [System.ComponentModel.ReadOnly(true)]
        public GLTexture_State_2_x.TextureCubeMagFilter_type TextureCubeMagFilter_18
        {
            get
            {
                return (GLTexture_State_2_x.TextureCubeMagFilter_type)((int)(m_TextureCubeMagFilter_18.m_data));
            }
            set
            {
                // A value written here reads back unchanged through the getter, because the two
                // conversions are exact inverses.
                m_TextureCubeMagFilter_18.m_data = (uint)((int)(value));
            }
        }
        /// <summary>
        /// Magnification filter for texture unit 19, using the same typed enum view over a raw
        /// number as the other units.
        /// </summary>
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        [System.ComponentModel.Category("TextureUnit19")]
        [System.ComponentModel.ReadOnly(true)]
        public GLTexture_State_2_x.TextureCubeMagFilter_type TextureCubeMagFilter_19
        {
            get
            {
                return (GLTexture_State_2_x.TextureCubeMagFilter_type)((int)(m_TextureCubeMagFilter_19.m_data));
            }
            set
            {
                m_TextureCubeMagFilter_19.m_data = (uint)((int)(value));
            }
        }
        /// <summary>
        /// Magnification filter for texture unit 20, shown read-only in a property grid but still
        /// settable through the public setter.
        /// </summary>
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        [System.ComponentModel.Category("TextureUnit20")]
        [System.ComponentModel.ReadOnly(true)]
        public GLTexture_State_2_x.TextureCubeMagFilter_type TextureCubeMagFilter_20
        {
            get
            {
                return (GLTexture_State_2_x.TextureCubeMagFilter_type)((int)(m_TextureCubeMagFilter_20.m_data));
            }
            set
            {
                m_TextureCubeMagFilter_20.m_data = (uint)((int)(value));
            }
        }
        /// <summary>
        /// Magnification filter for texture unit 21, whose help text offers only the nearest and
        /// linear modes.
        /// </summary>
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        [System.ComponentModel.Category("TextureUnit21")]
        [System.ComponentModel.ReadOnly(true)]
        public GLTexture_State_2_x.TextureCubeMagFilter_type TextureCubeMagFilter_21
        {
            get
            {
                // The getter does no validation, so a number that no enum member uses is still
                // returned, as an unnamed value.
                return (GLTexture_State_2_x.TextureCubeMagFilter_type)((int)(m_TextureCubeMagFilter_21.m_data));
            }
            set
            {
                m_TextureCubeMagFilter_21.m_data = (uint)((int)(value));
            }
        }
        /// <summary>
        /// Magnification filter for texture unit 22, independent of every other unit's setting.
        /// </summary>
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        [System.ComponentModel.Category("TextureUnit22")]
        [System.ComponentModel.ReadOnly(true)]
        public GLTexture_State_2_x.TextureCubeMagFilter_type TextureCubeMagFilter_22
        {
            get
            {
                return (GLTexture_State_2_x.TextureCubeMagFilter_type)((int)(m_TextureCubeMagFilter_22.m_data));
            }
            set
            {
                m_TextureCubeMagFilter_22.m_data = (uint)((int)(value));
            }
        }
        /// <summary>
        /// Magnification filter for texture unit 23, the last magnification property in this group.
        /// Like the others, it exposes its backing field's m_data as a TextureCubeMagFilter_type
        /// value.
        /// </summary>
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        [System.ComponentModel.Category("TextureUnit23")]
        [System.ComponentModel.ReadOnly(true)]
        public GLTexture_State_2_x.TextureCubeMagFilter_type TextureCubeMagFilter_23
        {
            get
            {
                return (GLTexture_State_2_x.TextureCubeMagFilter_type)((int)(m_TextureCubeMagFilter_23.m_data));
            }
            set
            {
                // The store is direct and unchecked: any enum value, named or not, ends up in
                // m_TextureCubeMagFilter_23.m_data as its uint form.
                m_TextureCubeMagFilter_23.m_data = (uint)((int)(value));
            }
        }
    }
}
