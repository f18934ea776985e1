/*
 * Presents the 2D minification filter stored for texture units 13 through 26 as fourteen
 * enum-typed properties on a StateComponent-derived class, so that a property grid can show each
 * unit's setting under its own heading. Each property is a direct view over the m_data word of one
 * backing field. Reading converts that word to the enum, and writing converts the enum back into
 * the word. The properties share no state and keep no cache, so they can be read or written in any
 * order, and a read always reflects the field's current m_data.
 */
namespace Database.Liaisons.OpenGL.Structures
{
	using System.Linq;
	using System.Data.Common;

	#region Table classes

	   public partial class GLTexture_State_1_x : StateComponent
       {
		    /// <summary>
		    /// This part of the class exposes the 2D minification filter of texture units 13 to 26
		    /// as fourteen properties, one per unit. Each property reads and writes the m_data word
		    /// of its own backing field. Three things must agree for each unit: the number in the
		    /// property name, the Category text and the backing field name. If they drift apart,
		    /// the grid shows one unit's filter under another unit's heading. In categorized view
		    /// the property grid groups properties by the exact Category string, so a spelling or
		    /// case change starts a separate group. The Description text appears in the grid's help
		    /// pane when the property is selected.
		    /// </summary>
		    [System.ComponentModel.Category("TextureUnit13")]
			[System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
		    [System.ComponentModel.ReadOnly(true)]
            public Texture2DMinFilter_type Texture2DMinFilter_13
            {
                // The stored word is cast to int before it becomes the enum, so every 32-bit
                // pattern maps to some enum value and nothing is validated. For example, m_data =
                // 5 reads back as enum value 5 whether or not a member has that number. m_data =
                // 0xFFFFFFFF becomes -1 in an unchecked context, but throws OverflowException
                // under checked arithmetic. A number with no matching member shows in the grid as
                // its plain number rather than a name.
                get { return (Texture2DMinFilter_type)(int)m_Texture2DMinFilter_13.m_data; }
                // This reverses the getter, going from enum to int and then int to uint, so a
                // value read and written back keeps the same bits. For example, -1 is stored as
                // 4294967295 and reads back as -1. ReadOnly(true) stops the property grid from
                // calling this setter, but code can still assign through it, and any enum value is
                // accepted.
                set { m_Texture2DMinFilter_13.m_data = (uint)(int)value; }
            }
            /// <summary>
            /// The Description string is repeated word for word on every unit. If its wording
            /// changes on one unit and not the others, the help pane reads differently from unit to
            /// unit. Unit 14 uses the same mapping as unit 13, over m_Texture2DMinFilter_14.
            /// </summary>
            [System.ComponentModel.Category("TextureUnit14")]
			[System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
		    [System.ComponentModel.ReadOnly(true)]
            public Texture2DMinFilter_type Texture2DMinFilter_14
            {
                // Same uint-to-int-to-enum reading as unit 13: unknown numbers pass through
                // unchanged and show as numbers.
                get { return (Texture2DMinFilter_type)(int)m_Texture2DMinFilter_14.m_data; }
                // Writing stores the enum's number as the field's new word and drops the previous
                // value, with no check and no notification. For example, assigning
                // (Texture2DMinFilter_type)7 leaves m_data at 7, and the getter above then returns
                // 7. A negative value such as -2 becomes 4294967294 in an unchecked context. Under
                // checked arithmetic the int-to-uint step throws OverflowException, which matches
                // the getter's checked failure on large words.
                set { m_Texture2DMinFilter_14.m_data = (uint)(int)value; }
            }
            /// <summary>
            /// Unit 15, backed by m_Texture2DMinFilter_15. The heading, property suffix and field
            /// suffix are all 15.
            /// </summary>
            [System.ComponentModel.Category("TextureUnit15")]
			[System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
		    [System.ComponentModel.ReadOnly(true)]
            public Texture2DMinFilter_type Texture2DMinFilter_15
            {
                // The conversion runs on every read and keeps no stored copy of the enum, so code
                // that changes m_Texture2DMinFilter_15.m_data directly is seen at the next read.
                // For a word of 2147483648, the uint-to-int step yields int.MinValue in an
                // unchecked context, and that becomes enum value -2147483648. Under checked
                // arithmetic the same word throws, because any word above 2147483647 does not fit
                // in an int.
                get { return (Texture2DMinFilter_type)(int)m_Texture2DMinFilter_15.m_data; }
                // Both steps are 32 bits wide. As long as the enum's numbers fit in an int,
                // distinct enum values land on distinct words and come back unchanged through the
                // getter, so no two filters can share a stored word. For example, int.MinValue is
                // stored as 2147483648 and read back as int.MinValue, while 1 is stored as 1 and
                // read back as 1.
                set { m_Texture2DMinFilter_15.m_data = (uint)(int)value; }
            }
            /// <summary>
            /// Unit 16, backed by m_Texture2DMinFilter_16, under the TextureUnit16 group.
            /// </summary>
            [System.ComponentModel.Category("TextureUnit16")]
			[System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
		    [System.ComponentModel.ReadOnly(true)]
            public Texture2DMinFilter_type Texture2DMinFilter_16
            {
                // The getter must read the same field that the setter below writes. If one of the
                // pair were pointed at another unit's field during an edit, a value written to
                // unit 16 would not come back on the next read. The grid would then show a
                // different unit's filter under TextureUnit16. Both accessors here name
                // m_Texture2DMinFilter_16, which keeps the pair consistent.
                get { return (Texture2DMinFilter_type)(int)m_Texture2DMinFilter_16.m_data; }
                // The setter touches only m_data, so every other member of the backing field keeps
                // whatever it held before. If the backing field's type is a reference type and the
                // field is null, this assignment and the getter's read both throw
                // NullReferenceException. If it is a value type, this line compiles only because
                // the target is a variable, and the write changes the stored field itself.
                set { m_Texture2DMinFilter_16.m_data = (uint)(int)value; }
            }
            /// <summary>
            /// Unit 17, backed by m_Texture2DMinFilter_17. Like the other units it is read-only in
            /// the grid only, not in code.
            /// </summary>
            [System.ComponentModel.Category("TextureUnit17")]
			[System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
		    [System.ComponentModel.ReadOnly(true)]
            public Texture2DMinFilter_type Texture2DMinFilter_17
            {
                // Nothing limits the result to the six GL_ filter names listed in the Description;
                // the grid shows whatever number the word holds. A backing field whose m_data was
                // never assigned holds 0 by the language's default for fields. The property then
                // reads as enum value 0, whether or not a member of Texture2DMinFilter_type has
                // that number.
                get { return (Texture2DMinFilter_type)(int)m_Texture2DMinFilter_17.m_data; }
                // A write to unit 17's filter leaves units 16 and 18 untouched, because each
                // property addresses its own field. For example, assigning value 4 here sets
                // m_Texture2DMinFilter_17.m_data to 4, while m_Texture2DMinFilter_18.m_data keeps
                // its value. A new unit copied from this line needs the field name and the
                // property name updated together, or two properties end up sharing one word.
                set { m_Texture2DMinFilter_17.m_data = (uint)(int)value; }
            }
            /// <summary>
            /// Unit 18, backed by m_Texture2DMinFilter_18, under the TextureUnit18 group.
            /// </summary>
            [System.ComponentModel.Category("TextureUnit18")]
			[System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
		    [System.ComponentModel.ReadOnly(true)]
            public Texture2DMinFilter_type Texture2DMinFilter_18
            {
                // The enum cast is a plain numeric conversion, not a lookup. It costs the same for
                // every value and never fails for an unknown number in an unchecked context. For
                // example, a word of 42 returns (Texture2DMinFilter_type)42 with no error. Code
                // that must reject unknown filters would test the result after reading, for
                // instance with Enum.IsDefined.
                get { return (Texture2DMinFilter_type)(int)m_Texture2DMinFilter_18.m_data; }
                // Setting the same value twice produces the same word both times, so repeated
                // writes are harmless. The setter never compares the old and new values and raises
                // no event. A caller that needs to know whether unit 18 actually changed has to
                // read the property before writing and compare the two values itself.
                set { m_Texture2DMinFilter_18.m_data = (uint)(int)value; }
            }
            /// <summary>
            /// Unit 19, backed by m_Texture2DMinFilter_19, under the TextureUnit19 group.
            /// </summary>
            [System.ComponentModel.Category("TextureUnit19")]
			[System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
		    [System.ComponentModel.ReadOnly(true)]
            public Texture2DMinFilter_type Texture2DMinFilter_19
            {
                // The grid obtains the displayed value by calling this getter whenever it asks for
                // the property. The shown filter therefore follows m_Texture2DMinFilter_19.m_data
                // each time the grid reads it again, and the property itself keeps no earlier
                // result.
                get { return (Texture2DMinFilter_type)(int)m_Texture2DMinFilter_19.m_data; }
                // The enum goes to int first and only then to uint, which is the getter's
                // uint-to-int step in reverse. Value 2 goes 2, then 2, then 2. Value -3 goes -3,
                // then -3, then 4294967293 in an unchecked context. The getter turns that word
                // back into -3, so the pair stays symmetric for every int-sized value.
                set { m_Texture2DMinFilter_19.m_data = (uint)(int)value; }
            }
            /// <summary>
            /// Unit 20, backed by m_Texture2DMinFilter_20, under the TextureUnit20 group.
            /// </summary>
            [System.ComponentModel.Category("TextureUnit20")]
			[System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
		    [System.ComponentModel.ReadOnly(true)]
            public Texture2DMinFilter_type Texture2DMinFilter_20
            {
                // Units 13 to 26 all repeat this exact shape, and only the suffix of the backing
                // field differs. When tracing where a unit's word is read, the field name, here
                // m_Texture2DMinFilter_20, is the token that ties the grid entry to the stored
                // data. The property name and the Category string only label it.
                get { return (Texture2DMinFilter_type)(int)m_Texture2DMinFilter_20.m_data; }
                // This setter does not check whether the value suits a 2D texture or whether
                // anything else depends on unit 20. It records the number as given. For instance,
                // writing enum value 9 stores 9 in m_Texture2DMinFilter_20.m_data even if no
                // member of Texture2DMinFilter_type has that number.
                set { m_Texture2DMinFilter_20.m_data = (uint)(int)value; }
            }
            /// <summary>
            /// Unit 21, backed by m_Texture2DMinFilter_21, under the TextureUnit21 group.
            /// </summary>
            [System.ComponentModel.Category("TextureUnit21")]
			[System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
		    [System.ComponentModel.ReadOnly(true)]
            public Texture2DMinFilter_type Texture2DMinFilter_21
            {
                // ReadOnly(true) sits on the property, not inside the getter, so it only affects
                // how the grid presents the entry. The getter behaves the same whether the grid or
                // other code calls it. With a stored word of 6, unit 21 reads as enum value 6 in
                // both cases.
                get { return (Texture2DMinFilter_type)(int)m_Texture2DMinFilter_21.m_data; }
                // Copying one unit's filter to another, such as Texture2DMinFilter_22 =
                // Texture2DMinFilter_21, runs this unit's getter and the next unit's setter. It
                // ends with identical words in both fields. Numbers outside the enum's named
                // members are copied too, because neither step checks the value.
                set { m_Texture2DMinFilter_21.m_data = (uint)(int)value; }
            }
            /// <summary>
            /// Unit 22, backed by m_Texture2DMinFilter_22, under the TextureUnit22 group.
            /// </summary>
            [System.ComponentModel.Category("TextureUnit22")]
			[System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
		    [System.ComponentModel.ReadOnly(true)]
            public Texture2DMinFilter_type Texture2DMinFilter_22
            {
                // A value placed in m_data by direct field access, rather than through this
                // setter, is interpreted exactly the same way. One reading rule covers all words,
                // with no special case for zero or for the top bit. Word 0 reads as enum value 0,
                // and word 2147483647 reads as int.MaxValue as an enum value.
                get { return (Texture2DMinFilter_type)(int)m_Texture2DMinFilter_22.m_data; }
                // The store is a single assignment, so after this line m_data holds the new word
                // and the previous one is gone; no earlier value is kept for undo. For example,
                // writing value 12 over a stored 5 leaves 12, and the next read of unit 22 returns
                // 12.
                set { m_Texture2DMinFilter_22.m_data = (uint)(int)value; }
            }
            /// <summary>
            /// Unit 23, backed by m_Texture2DMinFilter_23, under the TextureUnit23 group.
            /// </summary>
            [System.ComponentModel.Category("TextureUnit23")]
			[System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
		    [System.ComponentModel.ReadOnly(true)]
            public Texture2DMinFilter_type Texture2DMinFilter_23
            {
                // The Description text mentions GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, but this
                // getter reads only the minification word. The wrap settings are not consulted or
                // combined here. The property shows the stored filter on its own, whatever the
                // other settings of unit 23 hold.
                get { return (Texture2DMinFilter_type)(int)m_Texture2DMinFilter_23.m_data; }
                // Setting unit 23 touches only its minification word and no mipmap or wrap state,
                // even though several of the filters described for this property involve mipmaps.
                // The value is stored as a plain number. This setter does not check it against any
                // other state in the class.
                set { m_Texture2DMinFilter_23.m_data = (uint)(int)value; }
            }
            /// <summary>
            /// Unit 24, backed by m_Texture2DMinFilter_24, under the TextureUnit24 group.
            /// </summary>
            [System.ComponentModel.Category("TextureUnit24")]
			[System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
		    [System.ComponentModel.ReadOnly(true)]
            public Texture2DMinFilter_type Texture2DMinFilter_24
            {
                // Reading returns a new enum value each time, which is a copy of the number and
                // not a reference into the field. Changing the returned value does not change
                // m_Texture2DMinFilter_24.m_data; only the setter writes back.
                get { return (Texture2DMinFilter_type)(int)m_Texture2DMinFilter_24.m_data; }
                // The parameter is an enum, so a caller holding a raw number must cast it first,
                // as in Texture2DMinFilter_24 = (Texture2DMinFilter_type)8. That cast accepts any
                // int, so 8 is stored whether or not it names a filter, and the getter later
                // returns that same 8.
                set { m_Texture2DMinFilter_24.m_data = (uint)(int)value; }
            }
            /// <summary>
            /// Unit 25, backed by m_Texture2DMinFilter_25, under the TextureUnit25 group.
            /// </summary>
            [System.ComponentModel.Category("TextureUnit25")]
			[System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
		    [System.ComponentModel.ReadOnly(true)]
            public Texture2DMinFilter_type Texture2DMinFilter_25
            {
                // A large word shows how the two steps interact. A stored 4000000000 becomes int
                // -294967296 in an unchecked context, and that becomes enum value -294967296. In a
                // checked context the same word throws OverflowException from this getter, so a
                // caller such as the grid receives the exception instead of a value.
                get { return (Texture2DMinFilter_type)(int)m_Texture2DMinFilter_25.m_data; }
                // Writing enum value -294967296 stores 4000000000 again. A read followed by a
                // rewrite of this unit therefore keeps large words intact rather than clamping
                // them. Nothing in this setter limits the range beyond what fits in an int.
                set { m_Texture2DMinFilter_25.m_data = (uint)(int)value; }
            }
            /// <summary>
            /// Unit 26 is the last unit here. Covering another unit takes a new property with its
            /// own backing field and a matching Category string, following the same three-way
            /// naming rule.
            /// </summary>
            [System.ComponentModel.Category("TextureUnit26")]
			[System.ComponentModel.Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
		    [System.ComponentModel.ReadOnly(true)]
            public Texture2DMinFilter_type Texture2DMinFilter_26
            {
                // This last unit follows the same reading rule as the thirteen units before it.
                // Any unit added after 26 needs a getter that casts its own field's m_data through
                // int in the same way, so that every unit turns unknown or large words into
                // numbers by one rule.
                get { return (Texture2DMinFilter_type)(int)m_Texture2DMinFilter_26.m_data; }
                // As with the other units, writing here changes only m_data of this unit's field
                // and nothing else in the class.
                set { m_Texture2DMinFilter_26.m_data = (uint)(int)value; }
            }
	   }
	   #endregion
}
