/*
 * Exposes the cube-map minification filter of texture units 13 through 26 as fourteen typed
 * properties on this state component, one per unit, declared from 26 down to 13. Each property
 * converts between the TextureCubeMinFilter_type enum and the number held in the m_data member of
 * that unit's own m_TextureCubeMinFilter_N field. Reads and writes go straight to that stored
 * number, with no validation, caching or side effects. No property touches another unit's field,
 * so the properties may be read or written in any order. The attributes only shape how a designer
 * such as the WinForms PropertyGrid shows the values: a category per unit, the GL minification
 * modes as help text, and a read-only display.
 */
using Database;
using Database.Liaisons;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Database.Liaisons.OpenGL.Structures
{
    public partial class GLTexture_State_2_x : StateComponent
    {
                /// <summary>
                /// Filter for unit 26. The number 26 appears three times, in the category text, the
                /// property name and the backing field, and all three must stay in step. The grid
                /// files the entry by the category text, while the code reads by the field. A copy
                /// that renamed only the property would show another unit's stored value under this
                /// heading. ReadOnlyAttribute(true) only makes the grid refuse edits; code can
                /// still call the setter below.
                /// </summary>
                [System.ComponentModel.DescriptionAttribute("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
        [System.ComponentModel.CategoryAttribute("TextureUnit26")]
        [System.ComponentModel.ReadOnlyAttribute(true)]
        public TextureCubeMinFilter_type TextureCubeMinFilter_26
        {
            // Reads m_data and turns the number into the enum with an explicit cast. C# does no
            // range check on an enum cast, so a stored number that matches no named member still
            // comes back, as an unnamed TextureCubeMinFilter_type value rather than an exception.
            get { return (TextureCubeMinFilter_type)m_TextureCubeMinFilter_26.m_data; }
            // Stores the member's numeric value through an explicit cast. For example, assigning a
            // member whose underlying value is 5 stores 5, and the getter later turns 5 back into
            // that same member, so a set followed by a get returns what was set.
            set { m_TextureCubeMinFilter_26.m_data = (uint)value; }
        }
                /// <summary>
                /// Filter for unit 25, built the same way as unit 26. Each property carries its own
                /// copy of the description literal, so editing the text here leaves the other
                /// thirteen copies unchanged. Keeping the help pane consistent means making any
                /// wording change in all fourteen.
                /// </summary>
                [System.ComponentModel.DescriptionAttribute("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
        [System.ComponentModel.CategoryAttribute("TextureUnit25")]
        [System.ComponentModel.ReadOnlyAttribute(true)]
        public TextureCubeMinFilter_type TextureCubeMinFilter_25
        {
            // Returns whatever m_TextureCubeMinFilter_25 currently holds, cast to the enum.
            // Nothing is cached in the property, so a value written directly into the field's
            // m_data shows up on the next read.
            get { return (TextureCubeMinFilter_type)m_TextureCubeMinFilter_25.m_data; }
            // Writes only unit 25's slot. Each of units 13 to 26 keeps separate storage, so this
            // assignment leaves every other TextureCubeMinFilter_N property unchanged.
            set { m_TextureCubeMinFilter_25.m_data = (uint)value; }
        }
                /// <summary>
                /// Filter for unit 24. In categorized view the grid groups entries by the
                /// CategoryAttribute text, so any property carrying the exact string TextureUnit24
                /// appears under the same heading as this one. A typo in the string would put the
                /// filter under a separate heading of its own.
                /// </summary>
                [System.ComponentModel.DescriptionAttribute("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
        [System.ComponentModel.CategoryAttribute("TextureUnit24")]
        [System.ComponentModel.ReadOnlyAttribute(true)]
        public TextureCubeMinFilter_type TextureCubeMinFilter_24
        {
            // Explicit cast from the stored number to the enum. The cast is required because C#
            // has no implicit conversion between an enum and an integer.
            get { return (TextureCubeMinFilter_type)m_TextureCubeMinFilter_24.m_data; }
            // The (uint) cast keeps the enum's numeric value as a plain number in m_data. That
            // stored number is what the getter reads back.
            set { m_TextureCubeMinFilter_24.m_data = (uint)value; }
        }
                /// <summary>
                /// Filter for unit 23. The description text uses blank lines (\n\n) to separate the
                /// six mode paragraphs, so in the grid's help pane each GL_ mode starts its own
                /// paragraph.
                /// </summary>
                [System.ComponentModel.DescriptionAttribute("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
        [System.ComponentModel.CategoryAttribute("TextureUnit23")]
        [System.ComponentModel.ReadOnlyAttribute(true)]
        public TextureCubeMinFilter_type TextureCubeMinFilter_23
        {
            // Reads unit 23's stored number without checking it. A number that no writer ever
            // produced through the enum still converts successfully and is shown as a raw numeric
            // value.
            get { return (TextureCubeMinFilter_type)m_TextureCubeMinFilter_23.m_data; }
            // Assignment replaces the previous number for unit 23 outright. Nothing merges with
            // the old value or compares against it, so writing the same member twice leaves the
            // same state as writing it once.
            set { m_TextureCubeMinFilter_23.m_data = (uint)value; }
        }
                /// <summary>
                /// Filter for unit 22. The enum type of the property, not the description text,
                /// decides which values the grid offers and how they are displayed. The description
                /// is only help text and does not constrain anything.
                /// </summary>
                [System.ComponentModel.DescriptionAttribute("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
        [System.ComponentModel.CategoryAttribute("TextureUnit22")]
        [System.ComponentModel.ReadOnlyAttribute(true)]
        public TextureCubeMinFilter_type TextureCubeMinFilter_22
        {
            // Conversion from the stored number to TextureCubeMinFilter_type for unit 22. The
            // mapping is fixed by the enum's own member values.
            get { return (TextureCubeMinFilter_type)m_TextureCubeMinFilter_22.m_data; }
            // Stores the numeric form for unit 22. The getter and setter must use matching casts,
            // otherwise a round trip through this property would not return the value that was
            // set.
            set { m_TextureCubeMinFilter_22.m_data = (uint)value; }
        }
                /// <summary>
                /// Filter for unit 21. Read-only applies to the grid only: the public setter stays
                /// callable from code, so other parts of the program can still change this unit's
                /// value.
                /// </summary>
                [System.ComponentModel.DescriptionAttribute("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
        [System.ComponentModel.CategoryAttribute("TextureUnit21")]
        [System.ComponentModel.ReadOnlyAttribute(true)]
        public TextureCubeMinFilter_type TextureCubeMinFilter_21
        {
            // Returns unit 21's value by a plain read of m_data. The read has no side effects, so
            // the grid can call it repeatedly when it repaints.
            get { return (TextureCubeMinFilter_type)m_TextureCubeMinFilter_21.m_data; }
            // Writes the number for unit 21 into m_TextureCubeMinFilter_21. The write does not
            // raise any notification, so an open grid shows the new value only once it reads the
            // property again.
            set { m_TextureCubeMinFilter_21.m_data = (uint)value; }
        }
                /// <summary>
                /// Filter for unit 20. This property follows the same pattern as the units around
                /// it, differing only in its category text, its property name and its backing
                /// field, which all use 20.
                /// </summary>
                [System.ComponentModel.DescriptionAttribute("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
        [System.ComponentModel.CategoryAttribute("TextureUnit20")]
        [System.ComponentModel.ReadOnlyAttribute(true)]
        public TextureCubeMinFilter_type TextureCubeMinFilter_20
        {
            // For unit 20, casts the stored number to the enum. A stored number equal to a named
            // member's value gives back that member by name.
            get { return (TextureCubeMinFilter_type)m_TextureCubeMinFilter_20.m_data; }
            // Stores unit 20's filter as its number. Values outside the named members can reach
            // this setter only through casts in calling code, and such values are stored
            // unchanged.
            set { m_TextureCubeMinFilter_20.m_data = (uint)value; }
        }
                /// <summary>
                /// Filter for unit 19. The property name is what code uses, while the grid shows
                /// the name under the category heading. Renaming the property changes both the
                /// code-facing name and the grid label.
                /// </summary>
                [System.ComponentModel.DescriptionAttribute("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
        [System.ComponentModel.CategoryAttribute("TextureUnit19")]
        [System.ComponentModel.ReadOnlyAttribute(true)]
        public TextureCubeMinFilter_type TextureCubeMinFilter_19
        {
            // Reads unit 19's field. The getter depends on the field's m_data holding a number
            // produced by the matching setter or by other code using the same numeric encoding.
            get { return (TextureCubeMinFilter_type)m_TextureCubeMinFilter_19.m_data; }
            // Sets unit 19. The explicit (uint) cast is needed because C# does not convert an enum
            // to an integer type implicitly.
            set { m_TextureCubeMinFilter_19.m_data = (uint)value; }
        }
                /// <summary>
                /// Filter for unit 18. The same GL help text is repeated for every unit because
                /// each unit holds its own independent minification filter setting.
                /// </summary>
                [System.ComponentModel.DescriptionAttribute("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
        [System.ComponentModel.CategoryAttribute("TextureUnit18")]
        [System.ComponentModel.ReadOnlyAttribute(true)]
        public TextureCubeMinFilter_type TextureCubeMinFilter_18
        {
            // Unit 18's getter. It converts the number without validating it, consistent with the
            // other units, so unnamed values pass through unchanged.
            get { return (TextureCubeMinFilter_type)m_TextureCubeMinFilter_18.m_data; }
            // Unit 18's setter stores the numeric form. The value written here is exactly what the
            // getter returns on the next read.
            set { m_TextureCubeMinFilter_18.m_data = (uint)value; }
        }
                /// <summary>
                /// Filter for unit 17. If this unit is renumbered, the category, the property name
                /// and the field reference must all change together so the grid heading matches the
                /// data shown under it.
                /// </summary>
                [System.ComponentModel.DescriptionAttribute("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
        [System.ComponentModel.CategoryAttribute("TextureUnit17")]
        [System.ComponentModel.ReadOnlyAttribute(true)]
        public TextureCubeMinFilter_type TextureCubeMinFilter_17
        {
            // Reads unit 17's number and returns it as the enum. No other field is consulted, so
            // the result depends only on this unit's stored value.
            get { return (TextureCubeMinFilter_type)m_TextureCubeMinFilter_17.m_data; }
            // Writes unit 17's number. Because each unit has its own field, setting unit 17 cannot
            // alter unit 16 or unit 18.
            set { m_TextureCubeMinFilter_17.m_data = (uint)value; }
        }
                /// <summary>
                /// Filter for unit 16. The three attributes are independent of one another: the
                /// description drives the help pane, the category drives grouping, and the
                /// read-only flag drives editability in the grid.
                /// </summary>
                [System.ComponentModel.DescriptionAttribute("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
        [System.ComponentModel.CategoryAttribute("TextureUnit16")]
        [System.ComponentModel.ReadOnlyAttribute(true)]
        public TextureCubeMinFilter_type TextureCubeMinFilter_16
        {
            // Getter for unit 16. The cast is the only work it does, so this read costs no more
            // than a field access.
            get { return (TextureCubeMinFilter_type)m_TextureCubeMinFilter_16.m_data; }
            // Setter for unit 16. It accepts any TextureCubeMinFilter_type value, including
            // unnamed ones, and stores the number as is.
            set { m_TextureCubeMinFilter_16.m_data = (uint)value; }
        }
                /// <summary>
                /// Filter for unit 15. The grid shows this entry as read-only, so users can view
                /// the unit's cube minification filter there but cannot change it through the grid.
                /// </summary>
                [System.ComponentModel.DescriptionAttribute("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
        [System.ComponentModel.CategoryAttribute("TextureUnit15")]
        [System.ComponentModel.ReadOnlyAttribute(true)]
        public TextureCubeMinFilter_type TextureCubeMinFilter_15
        {
            // Converts unit 15's stored number to the enum. For example, a stored number equal to
            // the value of the enum's GL_LINEAR member comes back as that member.
            get { return (TextureCubeMinFilter_type)m_TextureCubeMinFilter_15.m_data; }
            // Stores unit 15's number. The previous value is overwritten and is not kept anywhere.
            set { m_TextureCubeMinFilter_15.m_data = (uint)value; }
        }
                /// <summary>
                /// Filter for unit 14. Apart from the unit number, its attributes and accessors are
                /// identical to those of units 13 and 15.
                /// </summary>
                [System.ComponentModel.DescriptionAttribute("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
        [System.ComponentModel.CategoryAttribute("TextureUnit14")]
        [System.ComponentModel.ReadOnlyAttribute(true)]
        public TextureCubeMinFilter_type TextureCubeMinFilter_14
        {
            // Unit 14's read: a cast of m_data to the enum, with no range check.
            get { return (TextureCubeMinFilter_type)m_TextureCubeMinFilter_14.m_data; }
            // Unit 14's write: a cast of the enum to uint, stored into this unit's own field only.
            set { m_TextureCubeMinFilter_14.m_data = (uint)value; }
        }
                /// <summary>
                /// Filter for unit 13, the lowest unit handled by these fourteen properties. Like
                /// the others, it maps onto its own m_TextureCubeMinFilter_13 field and is shown
                /// read-only under its own category.
                /// </summary>
                [System.ComponentModel.DescriptionAttribute("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
        [System.ComponentModel.CategoryAttribute("TextureUnit13")]
        [System.ComponentModel.ReadOnlyAttribute(true)]
        public TextureCubeMinFilter_type TextureCubeMinFilter_13
        {
            // Returns unit 13's stored number as the enum. A round trip through the setter returns
            // the member that was assigned.
            get { return (TextureCubeMinFilter_type)m_TextureCubeMinFilter_13.m_data; }
            // Stores unit 13's filter as its numeric value. This write affects only
            // m_TextureCubeMinFilter_13 and leaves units 14 through 26 unchanged.
            set { m_TextureCubeMinFilter_13.m_data = (uint)value; }
        }
    }
}
