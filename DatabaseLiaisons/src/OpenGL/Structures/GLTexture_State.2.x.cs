/*
 * Presents texture state values as typed properties for a property grid: automatic mipmap
 * generation flags for texture units 28 to 31, and cube-map minification filters for units 0 to
 * 12. Each property is a thin view over its own backing field's m_data. The flag properties pass
 * the bool through unchanged, while the filter properties cast between a stored unsigned number
 * and TextureCubeMinFilter_type. Attributes on each property supply the help text, mark it
 * read-only in the grid, and give it a per-unit category heading that groups it. The properties
 * share no state and need no particular call order, because each one reads or writes only its own
 * field.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DBCommon;

namespace Database.Liaisons.OpenGL.Structures {
    public partial class GLTexture_State_2_x : StateComponent {

        /// <summary>
        /// The automatic mipmap generation flag for texture unit 28 is kept in BoolStorage. The
        /// property reads and writes its m_data without any conversion, so the grid shows exactly
        /// the stored true or false.
        /// </summary>
        /// <summary>
        /// DescriptionAttribute, ReadOnlyAttribute and CategoryAttribute are the same attributes as
        /// the shorter Description, ReadOnly and Category used further down. C# lets the Attribute
        /// suffix be dropped, so both spellings behave the same.
        /// </summary>
        [DescriptionAttribute("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        [ReadOnlyAttribute(true)]
        [CategoryAttribute("TextureUnit28")]
        public bool Texture2DGenerateMipmap_28 {
            // The getter hands back m_data of the unit 28 field directly, so each grid refresh
            // shows the value held at that moment; the property itself caches nothing.
            get { return m_Texture2DGenerateMipmap_28.m_data; }
            // The setter stores the incoming bool with no check and no change notice.
            // ReadOnly(true) only stops the grid from editing the value; any code holding the
            // object can still call this setter and change the flag.
            set { m_Texture2DGenerateMipmap_28.m_data = value; }
        }

        /// <summary>
        /// The mipmap flag for unit 29 is a separate BoolStorage from the flag for unit 28.
        /// Changing one never affects another unit.
        /// </summary>
        /// <summary>
        /// The grid puts properties under one heading only when their category text matches
        /// exactly. A misspelled "TextureUnit29" here would create a second, separate heading.
        /// </summary>
        [DescriptionAttribute("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        [ReadOnlyAttribute(true)]
        [CategoryAttribute("TextureUnit29")]
        public bool Texture2DGenerateMipmap_29 {
            // Reads the unit 29 flag. As with unit 28, true or false comes straight from m_data,
            // so the grid shows whatever last wrote that field, whether through this setter or
            // directly.
            get { return m_Texture2DGenerateMipmap_29.m_data; }
            // Writing here touches only the unit 29 field. For example, setting
            // Texture2DGenerateMipmap_29 to true leaves Texture2DGenerateMipmap_28 holding
            // whatever it held before.
            set { m_Texture2DGenerateMipmap_29.m_data = value; }
        }

        /// <summary>
        /// The unit 30 flag carries the same three attributes as its neighbours: the shared help
        /// text, read-only in the grid, and the heading "TextureUnit30". That heading repeats the
        /// digits at the end of the property name without padding, because 30 already has two
        /// digits.
        /// </summary>
        [DescriptionAttribute("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        [ReadOnlyAttribute(true)]
        [CategoryAttribute("TextureUnit30")]
        public bool Texture2DGenerateMipmap_30 {
            // The unit 30 getter returns m_data unchanged. A bool has only two states, so this
            // getter needs no cast, and unlike the filter properties below it can never show a
            // value that has no name.
            get { return m_Texture2DGenerateMipmap_30.m_data; }
            // Stores the unit 30 flag directly. Both sides are bool, so a read right after a write
            // returns exactly the value written, with no conversion in between.
            set { m_Texture2DGenerateMipmap_30.m_data = value; }
        }

        /// <summary>
        /// Unit 31 is the highest unit with a mipmap generation flag in this file. Its heading
        /// "TextureUnit31" sorts last among the texture unit headings here.
        /// </summary>
        /// <summary>
        /// This description text is the same as the one used for units 28 to 30. Changing the
        /// wording in one place does not change the others.
        /// </summary>
        [DescriptionAttribute("Sets the automatic mipmap generation parameter. If set to GL_TRUE, making any change to the interior texels of the level(base) array of a mipmap will also compute a complete set of mipmap arrays derived from the modified level(base) array. Array levels level(base+1) through p are replaced with the derived arrays, regardless of their previous contents. All other mipmap arrays, including the level(base) array, are left unchanged by this computation.")]
        [ReadOnlyAttribute(true)]
        [CategoryAttribute("TextureUnit31")]
        public bool Texture2DGenerateMipmap_31 {
            // The unit 31 getter uses the same pass-through pattern as units 28 to 30. The four
            // getters share no helper, so any change to how a flag is read has to be made in each
            // one separately.
            get { return m_Texture2DGenerateMipmap_31.m_data; }
            // The unit 31 setter writes only its own field. The four mipmap flags sit in four
            // separate fields, with no array or index linking them, so no loop over units can
            // reach them.
            set { m_Texture2DGenerateMipmap_31.m_data = value; }
        }
      /// <summary>
      /// The cube-map minification filter for unit 0 is kept as a raw number in EnumStorage. The
      /// property below is where that number becomes TextureCubeMinFilter_type, and all thirteen
      /// filter properties use the same conversion.
      /// </summary>
      /// <summary>
      /// Headings for units 0 to 12 are padded to two digits because the grid sorts category
      /// headings as text. "TextureUnit07" sorts before "TextureUnit10", but an unpadded
      /// "TextureUnit7" would sort after "TextureUnit12", since '1' comes before '7'. Units 28 to
      /// 31 already have two digits, so they follow unit 12.
      /// </summary>
      [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n"
      +"\n"
      +"GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n"
      +"\n"
      +"GL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n"
      +"\n"
      +"GL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n"
      +"\n"
      +"GL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n"
      +"\n"
      +"GL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n"
      +"")]
      [ReadOnly(true)]
      [Category("TextureUnit00")]
      public TextureCubeMinFilter_type TextureCubeMinFilter_0 {
         // The getter turns the stored number into the enum with an explicit cast. C# does not
         // check that the number matches a named member, so a number the enum does not name still
         // comes back as a TextureCubeMinFilter_type value, and its text form is just the digits.
         // For example, a stored 7 that the enum does not name would appear as "7".
         get { return (TextureCubeMinFilter_type)m_TextureCubeMinFilter_0.m_data; }
         // The setter converts back with (uint)value, so the field holds the enum's number, not
         // its name. A get after a set returns the same enum value, because casting to uint and
         // back keeps the number for any value that fits in a uint.
         set { m_TextureCubeMinFilter_0.m_data = (uint)value; }
      }

      /// <summary>
      /// The unit 1 filter follows the same pattern as unit 0. Suffix 1 maps to the heading
      /// "TextureUnit01".
      /// </summary>
      /// <summary>
      /// Attribute arguments must be constant expressions. The + joins are therefore folded into
      /// one literal at compile time and cost nothing when the grid reads the text. Each "\n" pair
      /// puts a blank line between the six filter entries.
      /// </summary>
      [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n"
      +"\n"
      +"GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n"
      +"\n"
      +"GL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n"
      +"\n"
      +"GL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n"
      +"\n"
      +"GL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n"
      +"\n"
      +"GL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n"
      +"")]
      [ReadOnly(true)]
      [Category("TextureUnit01")]
      public TextureCubeMinFilter_type TextureCubeMinFilter_1 {
         // Unit 1 reads its own field, m_TextureCubeMinFilter_1. The unit number in the field
         // name, the property name and the heading must all agree. If the field suffix were wrong,
         // the grid would show another unit's filter under the "TextureUnit01" heading.
         get { return (TextureCubeMinFilter_type)m_TextureCubeMinFilter_1.m_data; }
         // Uses the same conversion as unit 0. The enum's number is cast to uint and stored, so
         // code that reads m_data directly sees a plain number, not a TextureCubeMinFilter_type.
         set { m_TextureCubeMinFilter_1.m_data = (uint)value; }
      }

      /// <summary>
      /// Unit 2 repeats the full help literal. Each attribute carries its own copy, so a wording
      /// change has to be made in all thirteen filter properties, units 0 to 12, to keep the help
      /// text the same. The heading pads the suffix 2 to "TextureUnit02".
      /// </summary>
      [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n"
      +"\n"
      +"GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n"
      +"\n"
      +"GL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n"
      +"\n"
      +"GL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n"
      +"\n"
      +"GL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n"
      +"\n"
      +"GL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n"
      +"")]
      [ReadOnly(true)]
      [Category("TextureUnit02")]
      public TextureCubeMinFilter_type TextureCubeMinFilter_2 {
         // For unit 2, reading the property after the setter stored some enum value v gives
         // (TextureCubeMinFilter_type)(uint)v, which is v again. Reading before any write returns
         // whatever number m_data currently holds, cast to the enum.
         get { return (TextureCubeMinFilter_type)m_TextureCubeMinFilter_2.m_data; }
         // The unit 2 setter writes only m_TextureCubeMinFilter_2. Setting this filter leaves the
         // filters of units 0, 1 and 3 to 12 untouched.
         set { m_TextureCubeMinFilter_2.m_data = (uint)value; }
      }

      /// <summary>
      /// Unit 3 has the same attribute set. Its heading is "TextureUnit03", the property suffix 3
      /// padded with a leading zero, so it groups and sorts with the other single-digit units.
      /// </summary>
      [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n"
      +"\n"
      +"GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n"
      +"\n"
      +"GL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n"
      +"\n"
      +"GL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n"
      +"\n"
      +"GL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n"
      +"\n"
      +"GL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n"
      +"")]
      [ReadOnly(true)]
      [Category("TextureUnit03")]
      public TextureCubeMinFilter_type TextureCubeMinFilter_3 {
         // Returns the stored unit 3 filter as the enum type. The property type, not the field
         // type, is what tells the grid to treat this value as a TextureCubeMinFilter_type rather
         // than a bare unsigned number.
         get { return (TextureCubeMinFilter_type)m_TextureCubeMinFilter_3.m_data; }
         // Stores the unit 3 filter as its unsigned number. Any enum value accepted here is
         // written as is; the setter does not limit it to the filter modes the help text lists.
         set { m_TextureCubeMinFilter_3.m_data = (uint)value; }
      }

      /// <summary>
      /// Unit 4 is grouped under "TextureUnit04". Copying this block for a new unit means changing
      /// four things together: the heading digits, the property suffix, the field in the getter and
      /// the field in the setter.
      /// </summary>
      [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n"
      +"\n"
      +"GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n"
      +"\n"
      +"GL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n"
      +"\n"
      +"GL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n"
      +"\n"
      +"GL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n"
      +"\n"
      +"GL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n"
      +"")]
      [ReadOnly(true)]
      [Category("TextureUnit04")]
      public TextureCubeMinFilter_type TextureCubeMinFilter_4 {
         // The unit 4 getter casts m_TextureCubeMinFilter_4.m_data. If this line named another
         // unit's field, unit 4 would silently show that unit's filter, since the compiler cannot
         // catch a mix-up between fields of the same type.
         get { return (TextureCubeMinFilter_type)m_TextureCubeMinFilter_4.m_data; }
         // The unit 4 setter stores (uint)value in the same field the getter reads. Keeping both
         // lines on one field is what makes a get return the value just set.
         set { m_TextureCubeMinFilter_4.m_data = (uint)value; }
      }

      /// <summary>
      /// Unit 5 appears under "TextureUnit05". The help text, including its blank lines between
      /// filter modes, is the same as for every other filter property in this class.
      /// </summary>
      [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n"
      +"\n"
      +"GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n"
      +"\n"
      +"GL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n"
      +"\n"
      +"GL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n"
      +"\n"
      +"GL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n"
      +"\n"
      +"GL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n"
      +"")]
      [ReadOnly(true)]
      [Category("TextureUnit05")]
      public TextureCubeMinFilter_type TextureCubeMinFilter_5 {
         // Cast from the stored number to the enum for unit 5. The cast cannot fail at run time,
         // so reading this property never throws, whatever number the field holds.
         get { return (TextureCubeMinFilter_type)m_TextureCubeMinFilter_5.m_data; }
         // Writes the unit 5 filter number. The cast to uint happens before the assignment, so
         // m_data receives a number, not a boxed enum.
         set { m_TextureCubeMinFilter_5.m_data = (uint)value; }
      }

      /// <summary>
      /// Unit 6 is grouped under "TextureUnit06". The category strings are plain text with no
      /// shared constant, so each heading must be typed exactly to land in the intended group.
      /// </summary>
      [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n"
      +"\n"
      +"GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n"
      +"\n"
      +"GL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n"
      +"\n"
      +"GL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n"
      +"\n"
      +"GL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n"
      +"\n"
      +"GL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n"
      +"")]
      [ReadOnly(true)]
      [Category("TextureUnit06")]
      public TextureCubeMinFilter_type TextureCubeMinFilter_6 {
         // Reads the unit 6 filter. Each time the grid reads it, this cast runs again on the
         // current m_data, so a change made to the field by other code shows up on the next
         // refresh.
         get { return (TextureCubeMinFilter_type)m_TextureCubeMinFilter_6.m_data; }
         // Stores the unit 6 filter. A second call with the same value simply writes the same
         // number again and has no further effect.
         set { m_TextureCubeMinFilter_6.m_data = (uint)value; }
      }

      /// <summary>
      /// Unit 7 appears under "TextureUnit07", the last padded single-digit heading before the
      /// two-digit ones begin at unit 10.
      /// </summary>
      [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n"
      +"\n"
      +"GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n"
      +"\n"
      +"GL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n"
      +"\n"
      +"GL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n"
      +"\n"
      +"GL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n"
      +"\n"
      +"GL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n"
      +"")]
      [ReadOnly(true)]
      [Category("TextureUnit07")]
      public TextureCubeMinFilter_type TextureCubeMinFilter_7 {
         // The unit 7 getter uses the same explicit cast. Because enum casts do no range check, a
         // number outside the enum's named values reaches the grid unchanged instead of being
         // replaced or rejected.
         get { return (TextureCubeMinFilter_type)m_TextureCubeMinFilter_7.m_data; }
         // The unit 7 setter stores the enum's number in m_TextureCubeMinFilter_7. The property
         // itself applies no lower or upper bound to the value.
         set { m_TextureCubeMinFilter_7.m_data = (uint)value; }
      }

      /// <summary>
      /// Unit 8 is grouped under "TextureUnit08". Only the heading, the property suffix and the
      /// field name differ from the neighbouring blocks; the help text and the read-only flag are
      /// identical.
      /// </summary>
      [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n"
      +"\n"
      +"GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n"
      +"\n"
      +"GL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n"
      +"\n"
      +"GL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n"
      +"\n"
      +"GL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n"
      +"\n"
      +"GL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n"
      +"")]
      [ReadOnly(true)]
      [Category("TextureUnit08")]
      public TextureCubeMinFilter_type TextureCubeMinFilter_8 {
         // Returns the unit 8 filter as TextureCubeMinFilter_type. Suppose the setter stored an
         // enum value whose number is 2: m_data then holds 2u, and this cast turns it back into
         // that same enum value.
         get { return (TextureCubeMinFilter_type)m_TextureCubeMinFilter_8.m_data; }
         // Writes the unit 8 filter. Nothing else is updated alongside it, so any other record of
         // unit 8 state has to be kept in step by the caller.
         set { m_TextureCubeMinFilter_8.m_data = (uint)value; }
      }

      /// <summary>
      /// Unit 9 appears under "TextureUnit09", which keeps it next to "TextureUnit08" when headings
      /// are sorted as text.
      /// </summary>
      [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n"
      +"\n"
      +"GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n"
      +"\n"
      +"GL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n"
      +"\n"
      +"GL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n"
      +"\n"
      +"GL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n"
      +"\n"
      +"GL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n"
      +"")]
      [ReadOnly(true)]
      [Category("TextureUnit09")]
      public TextureCubeMinFilter_type TextureCubeMinFilter_9 {
         // Reads the unit 9 filter from its own field. The getter keeps no copy, so the grid
         // always shows the field's current number cast to the enum.
         get { return (TextureCubeMinFilter_type)m_TextureCubeMinFilter_9.m_data; }
         // Stores the unit 9 filter as uint. The setter has no unit number parameter; the unit is
         // fixed by which field this line names.
         set { m_TextureCubeMinFilter_9.m_data = (uint)value; }
      }

      /// <summary>
      /// From unit 10 on, the property suffix already has two digits, so the heading
      /// "TextureUnit10" uses the same digits as the name with no padding.
      /// </summary>
      [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n"
      +"\n"
      +"GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n"
      +"\n"
      +"GL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n"
      +"\n"
      +"GL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n"
      +"\n"
      +"GL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n"
      +"\n"
      +"GL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n"
      +"")]
      [ReadOnly(true)]
      [Category("TextureUnit10")]
      public TextureCubeMinFilter_type TextureCubeMinFilter_10 {
         // The unit 10 getter casts m_TextureCubeMinFilter_10.m_data. The same rule applies as for
         // units 0 to 9: an unnamed number comes back as an enum value without a name.
         get { return (TextureCubeMinFilter_type)m_TextureCubeMinFilter_10.m_data; }
         // Stores the unit 10 filter. The conversion to uint mirrors the cast in the getter, which
         // is what lets the two stay symmetric.
         set { m_TextureCubeMinFilter_10.m_data = (uint)value; }
      }

      /// <summary>
      /// Unit 11 is grouped under "TextureUnit11". The heading holds only this filter from this
      /// class, because no mipmap flag is declared for unit 11 here.
      /// </summary>
      [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n"
      +"\n"
      +"GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n"
      +"\n"
      +"GL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n"
      +"\n"
      +"GL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n"
      +"\n"
      +"GL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n"
      +"\n"
      +"GL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n"
      +"")]
      [ReadOnly(true)]
      [Category("TextureUnit11")]
      public TextureCubeMinFilter_type TextureCubeMinFilter_11 {
         // Reads the unit 11 filter. This cast is the only place where the stored number and the
         // enum type meet for this unit.
         get { return (TextureCubeMinFilter_type)m_TextureCubeMinFilter_11.m_data; }
         // Writes the unit 11 filter as its number. Code that reads m_data directly must cast it
         // back to TextureCubeMinFilter_type to get the same meaning the grid shows.
         set { m_TextureCubeMinFilter_11.m_data = (uint)value; }
      }

      /// <summary>
      /// Unit 12 is the highest-numbered filter property shown, grouped under "TextureUnit12". Each
      /// heading in this class holds one property, either a filter for units 0 to 12 or a mipmap
      /// flag for units 28 to 31.
      /// </summary>
      [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n"
      +"\n"
      +"GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n"
      +"\n"
      +"GL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n"
      +"\n"
      +"GL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n"
      +"\n"
      +"GL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n"
      +"\n"
      +"GL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n"
      +"")]
      [ReadOnly(true)]
      [Category("TextureUnit12")]
      public TextureCubeMinFilter_type TextureCubeMinFilter_12 {
         // The unit 12 getter follows the same cast as the twelve units before it. Reading it
         // never changes m_data, so the grid can call it as often as it likes.
         get { return (TextureCubeMinFilter_type)m_TextureCubeMinFilter_12.m_data; }
         // The setter for unit 12 stores (uint)value in m_TextureCubeMinFilter_12 and touches
         // nothing else.
         set { m_TextureCubeMinFilter_12.m_data = (uint)value; }
      }

    }
}
