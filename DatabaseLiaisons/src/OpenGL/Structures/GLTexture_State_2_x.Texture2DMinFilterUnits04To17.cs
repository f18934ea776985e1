/*
 * Exposes the stored minification-filter setting of texture units 4 through 17 as typed enum
 * properties that a property grid can show. Each property is a thin view over the m_data member of
 * one backing field. On every access it converts between the uint kept there and
 * Texture2DMinFilter_type, with no caching, validation or side effect. The attributes only shape
 * presentation: Category files each value under its own texture-unit heading, Description supplies
 * the help text, and ReadOnly stops grid editing while leaving the setter open to code. The
 * backing fields belong to the whole partial class, so whatever else writes them is what these
 * properties report.
 */
namespace Database.Liaisons.OpenGL.Structures
{
    public partial class GLTexture_State_2_x : StateComponent
    {
        /// <summary>
        /// Texture unit 4. The category name is zero-padded because a PropertyGrid sorts categories
        /// alphabetically. "TextureUnit04" lands before "TextureUnit10", whereas "TextureUnit4"
        /// would sort after "TextureUnit17", since the character '4' follows '1'.
        /// </summary>
        [System.ComponentModel.Category("TextureUnit04")]
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
        [System.ComponentModel.ReadOnly(true)]
        public Texture2DMinFilter_type Texture2DMinFilter_4
        {
            // Reads m_data fresh on each call. The explicit cast never checks membership, so a
            // stored number that no member of Texture2DMinFilter_type names comes back as an
            // unnamed enum value rather than raising an exception, and a grid shows it as a bare
            // number.
            get { return (Texture2DMinFilter_type)m_Texture2DMinFilter_4.m_data; }
            // Stores the enum's numeric value in m_data and does nothing else, so it only changes
            // what later reads return. Setting and then getting yields the same value, because the
            // two casts undo each other for any value that fits in a uint.
            set { m_Texture2DMinFilter_4.m_data = (uint)value; }
        }
        /// <summary>
        /// Texture unit 5. The unit number appears three times in each block: in the category
        /// string, in the property name and in the backing field name. A block copied for another
        /// unit must change all three, or the grid would show one unit's filter under another
        /// unit's heading.
        /// </summary>
        [System.ComponentModel.Category("TextureUnit05")]
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
        [System.ComponentModel.ReadOnly(true)]
        public Texture2DMinFilter_type Texture2DMinFilter_5
        {
            // There is no caching, so two reads can differ if other members of the partial class
            // write m_Texture2DMinFilter_5 in between. The getter always reflects the field's
            // current content.
            get { return (Texture2DMinFilter_type)m_Texture2DMinFilter_5.m_data; }
            // ReadOnly(true) above does not restrict this setter. The attribute is honoured only
            // by designers and grids, so code can still write unit 5 directly.
            set { m_Texture2DMinFilter_5.m_data = (uint)value; }
        }
        /// <summary>
        /// Texture unit 6. The Description text is the same literal in every block shown, so
        /// editing it here alone leaves the other units' help text out of step. The "\n\n"
        /// separators split it into one paragraph per filter option in the grid's help pane.
        /// </summary>
        [System.ComponentModel.Category("TextureUnit06")]
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
        [System.ComponentModel.ReadOnly(true)]
        public Texture2DMinFilter_type Texture2DMinFilter_6
        {
            // The value returned is typed as Texture2DMinFilter_type, so a grid formats it through
            // the enum's converter. A stored number matching a member prints as that member's
            // name; any other number prints as digits.
            get { return (Texture2DMinFilter_type)m_Texture2DMinFilter_6.m_data; }
            // Writing unit 6 touches only m_Texture2DMinFilter_6. Each unit has its own backing
            // field, so no property here reads or changes another unit's setting.
            set { m_Texture2DMinFilter_6.m_data = (uint)value; }
        }
        /// <summary>
        /// Texture unit 7. Because of ReadOnly(true), a grid shows this row greyed and offers no
        /// drop-down of enum members, even though the property type would otherwise give one. The
        /// setter stays reachable only from code.
        /// </summary>
        [System.ComponentModel.Category("TextureUnit07")]
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
        [System.ComponentModel.ReadOnly(true)]
        public Texture2DMinFilter_type Texture2DMinFilter_7
        {
            // Casts the raw number straight to the enum with no range check. For example, if
            // m_data holds 12345 and no member has that value, the getter returns
            // (Texture2DMinFilter_type)12345 instead of failing.
            get { return (Texture2DMinFilter_type)m_Texture2DMinFilter_7.m_data; }
            // Accepts any Texture2DMinFilter_type value, including numbers cast into the enum that
            // no member names. For example, assigning (Texture2DMinFilter_type)12345 stores 12345
            // unchanged in m_data, and the getter hands back that same number.
            set { m_Texture2DMinFilter_7.m_data = (uint)value; }
        }
        /// <summary>
        /// Texture unit 8. There is no DisplayName attribute, so a grid labels the row with the
        /// property name itself, "Texture2DMinFilter_8". Renaming the property therefore also
        /// changes what users see.
        /// </summary>
        [System.ComponentModel.Category("TextureUnit08")]
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
        [System.ComponentModel.ReadOnly(true)]
        public Texture2DMinFilter_type Texture2DMinFilter_8
        {
            // The getter has no side effects and performs no I/O, so a grid can call it as often
            // as it repaints without changing any state.
            get { return (Texture2DMinFilter_type)m_Texture2DMinFilter_8.m_data; }
            // The setter raises no change notification. A grid already showing this object keeps
            // the old text for unit 8 until it is refreshed or the object is selected again.
            set { m_Texture2DMinFilter_8.m_data = (uint)value; }
        }
        /// <summary>
        /// Texture unit 9, the last single-digit unit. The leading zero in "TextureUnit09" is what
        /// keeps it above "TextureUnit10" in the grid's alphabetical category order.
        /// </summary>
        [System.ComponentModel.Category("TextureUnit09")]
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
        [System.ComponentModel.ReadOnly(true)]
        public Texture2DMinFilter_type Texture2DMinFilter_9
        {
            // Reads only m_Texture2DMinFilter_9. Swapping in another unit's field here would make
            // the TextureUnit09 heading silently show that unit's filter.
            get { return (Texture2DMinFilter_type)m_Texture2DMinFilter_9.m_data; }
            // Stores into m_Texture2DMinFilter_9 alone. The cast to uint keeps the enum's bit
            // pattern, so no information is lost on the way in for values that fit in a uint.
            set { m_Texture2DMinFilter_9.m_data = (uint)value; }
        }
        /// <summary>
        /// Texture unit 10. From here on the unit number already has two digits, so plain string
        /// ordering of "TextureUnit10" through "TextureUnit17" matches numeric order without
        /// padding.
        /// </summary>
        [System.ComponentModel.Category("TextureUnit10")]
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
        [System.ComponentModel.ReadOnly(true)]
        public Texture2DMinFilter_type Texture2DMinFilter_10
        {
            // Returns the value kept in m_data, converted to the enum on each call.
            get { return (Texture2DMinFilter_type)m_Texture2DMinFilter_10.m_data; }
            // Replaces the stored value for unit 10 outright. The previous value is neither kept
            // nor compared, so writing the same value twice has the same effect as writing it
            // once.
            set { m_Texture2DMinFilter_10.m_data = (uint)value; }
        }
        /// <summary>
        /// Texture unit 11. The property name carries the unpadded suffix "_11" while the category
        /// carries "11" inside "TextureUnit11". For single-digit units the two forms differ, as
        /// with "_4" and "TextureUnit04", so a text search for one form misses the other.
        /// </summary>
        [System.ComponentModel.Category("TextureUnit11")]
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
        [System.ComponentModel.ReadOnly(true)]
        public Texture2DMinFilter_type Texture2DMinFilter_11
        {
            // Nothing here guards against concurrent writers. Whatever value m_data holds at the
            // moment of the read is the one cast and returned.
            get { return (Texture2DMinFilter_type)m_Texture2DMinFilter_11.m_data; }
            // Only the numeric value is kept. The enum member's name is not stored, so two members
            // sharing a number would read back as whichever one the enum type reports for it.
            set { m_Texture2DMinFilter_11.m_data = (uint)value; }
        }
        /// <summary>
        /// Texture unit 12. Within a category a grid sorts rows by name. Since this block adds one
        /// property per unit category, each TextureUnit heading shown here holds a single row for
        /// the filter.
        /// </summary>
        [System.ComponentModel.Category("TextureUnit12")]
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
        [System.ComponentModel.ReadOnly(true)]
        public Texture2DMinFilter_type Texture2DMinFilter_12
        {
            // Because the property is ReadOnly, this getter is the grid's only route to unit 12's
            // filter. The grid never writes through the setter below.
            get { return (Texture2DMinFilter_type)m_Texture2DMinFilter_12.m_data; }
            // Direct assignment from code is the only way the shown code changes unit 12. The same
            // path is used by every setter in this class part.
            set { m_Texture2DMinFilter_12.m_data = (uint)value; }
        }
        /// <summary>
        /// Texture unit 13. The Description attribute feeds the help pane at the bottom of a
        /// property grid when this row is selected. It has no effect on the stored value or on how
        /// it is converted.
        /// </summary>
        [System.ComponentModel.Category("TextureUnit13")]
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
        [System.ComponentModel.ReadOnly(true)]
        public Texture2DMinFilter_type Texture2DMinFilter_13
        {
            // The conversion cannot fail at run time. An explicit cast between an enum and an
            // integer never throws, whatever number is stored.
            get { return (Texture2DMinFilter_type)m_Texture2DMinFilter_13.m_data; }
            // Writes the numeric form of the enum. Code that reads m_Texture2DMinFilter_13.m_data
            // directly sees a uint, not Texture2DMinFilter_type.
            set { m_Texture2DMinFilter_13.m_data = (uint)value; }
        }
        /// <summary>
        /// Texture unit 14. The block follows the same pattern as the others: category, shared
        /// description, read-only flag, then a property over the field with the matching suffix.
        /// </summary>
        [System.ComponentModel.Category("TextureUnit14")]
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
        [System.ComponentModel.ReadOnly(true)]
        public Texture2DMinFilter_type Texture2DMinFilter_14
        {
            // Mirrors the setter exactly. The cast back to Texture2DMinFilter_type reverses the
            // uint cast applied when the value was stored.
            get { return (Texture2DMinFilter_type)m_Texture2DMinFilter_14.m_data; }
            // Stores unit 14's filter without any check against the other units' settings. Units
            // may hold different filters, and nothing here keeps them in agreement.
            set { m_Texture2DMinFilter_14.m_data = (uint)value; }
        }
        /// <summary>
        /// Texture unit 15. As with the other units, the category string must keep its two-digit
        /// form so its place in the grid's sorted list stays between TextureUnit14 and
        /// TextureUnit16.
        /// </summary>
        [System.ComponentModel.Category("TextureUnit15")]
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
        [System.ComponentModel.ReadOnly(true)]
        public Texture2DMinFilter_type Texture2DMinFilter_15
        {
            // Reads m_Texture2DMinFilter_15 each time the grid or code asks. A value written
            // earlier by the setter is returned unchanged.
            get { return (Texture2DMinFilter_type)m_Texture2DMinFilter_15.m_data; }
            // Only m_data of unit 15's field is written. Any other members that field may have are
            // left as they were.
            set { m_Texture2DMinFilter_15.m_data = (uint)value; }
        }
        /// <summary>
        /// Texture unit 16. Read-only in a grid, writable from code, and filed under its own
        /// category heading, like every unit in this part of the class.
        /// </summary>
        [System.ComponentModel.Category("TextureUnit16")]
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
        [System.ComponentModel.ReadOnly(true)]
        public Texture2DMinFilter_type Texture2DMinFilter_16
        {
            // Returns the current enum view of unit 16's stored number. An unnamed value is passed
            // through rather than replaced by a default.
            get { return (Texture2DMinFilter_type)m_Texture2DMinFilter_16.m_data; }
            // Overwrites the stored number with no validation, so any value cast into the enum is
            // kept as given.
            set { m_Texture2DMinFilter_16.m_data = (uint)value; }
        }
        /// <summary>
        /// Texture unit 17, the highest unit handled here. "TextureUnit17" sorts last among the
        /// categories these properties create.
        /// </summary>
        [System.ComponentModel.Category("TextureUnit17")]
        [System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
        [System.ComponentModel.ReadOnly(true)]
        public Texture2DMinFilter_type Texture2DMinFilter_17
        {
            // Reads m_Texture2DMinFilter_17, the field with the same suffix as the property.
            // Keeping that pairing is what ties the TextureUnit17 heading to the right stored
            // value.
            get { return (Texture2DMinFilter_type)m_Texture2DMinFilter_17.m_data; }
            // Stores unit 17's filter as a uint in m_data. A later get returns the same enum
            // value, because the cast back restores the number written here.
            set { m_Texture2DMinFilter_17.m_data = (uint)value; }
        }
    }
}
