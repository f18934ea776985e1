/*
 * Exposes the minification and magnification texture filter settings of a captured state, one per
 * texture unit, as typed properties a property grid can show. Each property wraps one EnumStorage
 * field: the getter reads that field's m_data number and casts it to the filter enum, and the
 * setter writes the enum's number back as a uint. Category files each property under the texture
 * unit whose index matches its field suffix, Description gives the grid's help text, and
 * ReadOnly(true) stops the grid from editing it. The properties keep no copy of their own, so what
 * they show is whatever number m_data held at the moment of the read.
 */
namespace Database.Liaisons.OpenGL.Structures {
    using Database;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms.Design;

    public partial class GLTexture_State_1_x : StateComponent {
        /// <summary>
        /// Backing storage for the minification filter of texture units 27 to 31. The value lives
        /// in each field's m_data member, and each property below reads or writes only that member.
        /// The field is therefore the one place the setting is kept, and the property is just a
        /// typed view over it.
        /// </summary>
        private EnumStorage m_Texture2DMinFilter_27;
        private EnumStorage m_Texture2DMinFilter_28;
        private EnumStorage m_Texture2DMinFilter_29;
        private EnumStorage m_Texture2DMinFilter_30;
        private EnumStorage m_Texture2DMinFilter_31;
        /// <summary>
        /// Magnification filter storage for units 0 through 23, one field per unit. The number in
        /// each name is the unit index that the matching property's Category uses. For example,
        /// m_Texture2DMagFilter_7 backs Texture2DMagFilter_7, which is listed under TextureUnit07.
        /// </summary>
        private EnumStorage m_Texture2DMagFilter_0;
        private EnumStorage m_Texture2DMagFilter_1;
        private EnumStorage m_Texture2DMagFilter_2;
        private EnumStorage m_Texture2DMagFilter_3;
        private EnumStorage m_Texture2DMagFilter_4;
        private EnumStorage m_Texture2DMagFilter_5;
        private EnumStorage m_Texture2DMagFilter_6;
        private EnumStorage m_Texture2DMagFilter_7;
        private EnumStorage m_Texture2DMagFilter_8;
        private EnumStorage m_Texture2DMagFilter_9;
        private EnumStorage m_Texture2DMagFilter_10;
        private EnumStorage m_Texture2DMagFilter_11;
        private EnumStorage m_Texture2DMagFilter_12;
        private EnumStorage m_Texture2DMagFilter_13;
        private EnumStorage m_Texture2DMagFilter_14;
        private EnumStorage m_Texture2DMagFilter_15;
        private EnumStorage m_Texture2DMagFilter_16;
        private EnumStorage m_Texture2DMagFilter_17;
        private EnumStorage m_Texture2DMagFilter_18;
        private EnumStorage m_Texture2DMagFilter_19;
        private EnumStorage m_Texture2DMagFilter_20;
        private EnumStorage m_Texture2DMagFilter_21;
        private EnumStorage m_Texture2DMagFilter_22;
        private EnumStorage m_Texture2DMagFilter_23;
        /// <summary>
        /// A property grid shows this Description in its help pane when the row is selected. The
        /// minification text covers six filter modes, while the magnification properties further
        /// down carry only the first two. The OpenGL magnification filter accepts only those two
        /// modes.
        /// </summary>
        [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
        [Category("TextureUnit27")]
        [ReadOnly(true)]
        public Texture2DMinFilter_type Texture2DMinFilter_27 {
            // Reads the stored number and casts it to the enum. C# enum casts do not check
            // membership, so a number with no named member still comes back as a
            // Texture2DMinFilter_type value. Its ToString then gives the bare number instead of a
            // name.
            get {
                return ((Texture2DMinFilter_type)(m_Texture2DMinFilter_27.m_data));
            }
            // Stores the enum's underlying number in m_data as a uint. For example, a member whose
            // number is 3 is stored as 3u, and the getter above returns that same member. Nothing
            // here validates the value or raises a change event, so a grid only sees the new value
            // when it next reads the property.
            set {
                m_Texture2DMinFilter_27.m_data = ((uint)(value));
            }
        }
        
        /// <summary>
        /// Attribute order differs from one property to the next in this file. The order has no
        /// effect, because Category, Description and ReadOnly are looked up by attribute type, not
        /// by position.
        /// </summary>
        [Category("TextureUnit28")]
        [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
        [ReadOnly(true)]
        public Texture2DMinFilter_type Texture2DMinFilter_28 {
            // Same read path as unit 27. The only link to the unit is the field name, so the row
            // under TextureUnit28 shows whatever was last written to
            // m_Texture2DMinFilter_28.m_data. That write may have come through this setter or from
            // direct field access inside the class.
            get {
                return ((Texture2DMinFilter_type)(m_Texture2DMinFilter_28.m_data));
            }
            set {
                // The round trip holds for every enum member whose number fits in a uint: setting
                // a member and then reading the property returns that same member.
                m_Texture2DMinFilter_28.m_data = ((uint)(value));
            }
        }
        
        /// <summary>
        /// When a block like this is copied for another unit, three things must change together:
        /// the field named in the getter, the field named in the setter, and the Category string.
        /// If any one is left unchanged, the row shows one unit's value under another unit's
        /// heading, or a write lands in the wrong field.
        /// </summary>
        [Category("TextureUnit29")]
        [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
        [ReadOnly(true)]
        public Texture2DMinFilter_type Texture2DMinFilter_29 {
            // There is no caching. Each read casts m_data again, so a grid refresh after the field
            // changes shows the new filter straight away.
            get {
                return ((Texture2DMinFilter_type)(m_Texture2DMinFilter_29.m_data));
            }
            set {
                // Overwrites whatever number m_data held before. Nothing is merged or kept, so
                // unit 29's previous minification filter is gone after this assignment.
                m_Texture2DMinFilter_29.m_data = ((uint)(value));
            }
        }
        
        /// <summary>
        /// The category string decides which unit heading the row sits under in the grid's
        /// categorized view. The property name only labels the row inside that heading.
        /// </summary>
        [Category("TextureUnit30")]
        [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
        [ReadOnly(true)]
        public Texture2DMinFilter_type Texture2DMinFilter_30 {
            // Worked example: after Texture2DMinFilter_30 is set to a member whose number is 5,
            // m_Texture2DMinFilter_30.m_data holds 5u. This getter then casts 5 back to that same
            // member.
            get {
                return ((Texture2DMinFilter_type)(m_Texture2DMinFilter_30.m_data));
            }
            set {
                // The cast to uint takes the enum's underlying number as it is. No mapping table
                // sits between the enum and the stored value.
                m_Texture2DMinFilter_30.m_data = ((uint)(value));
            }
        }
        
        /// <summary>
        /// Unit 31 is the highest index among these properties. Its block ends the minification
        /// run, and the magnification run that follows starts again at unit 00.
        /// </summary>
        [Category("TextureUnit31")]
        [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n\nGL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n\nGL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n\nGL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n\nGL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
        [ReadOnly(true)]
        public Texture2DMinFilter_type Texture2DMinFilter_31 {
            // Reads unit 31 the same way as the other minification getters. The result is only as
            // current as the last write to m_Texture2DMinFilter_31.m_data.
            get {
                return ((Texture2DMinFilter_type)(m_Texture2DMinFilter_31.m_data));
            }
            set {
                // Like every setter here, it is public, so code can change the value even though
                // the grid treats the row as read-only.
                m_Texture2DMinFilter_31.m_data = ((uint)(value));
            }
        }
        
        /// <summary>
        /// The magnification help text stops after GL_NEAREST and GL_LINEAR. That matches the two
        /// modes a magnification filter takes, so the mipmap modes from the minification text are
        /// left out here.
        /// </summary>
        [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        [Category("TextureUnit00")]
        [ReadOnly(true)]
        public Texture2DMagFilter_type Texture2DMagFilter_0 {
            // Casts to Texture2DMagFilter_type, which is a different enum from the minification
            // one. A Texture2DMinFilter_type value cannot be assigned to this property without an
            // explicit cast, even when the two enums' numbers coincide.
            get {
                return ((Texture2DMagFilter_type)(m_Texture2DMagFilter_0.m_data));
            }
            set {
                // Writes unit 0's magnification number into its own field. It has no effect on any
                // minification field, even though the two settings sit side by side in this class.
                m_Texture2DMagFilter_0.m_data = ((uint)(value));
            }
        }
        
        /// <summary>
        /// The unit numbers in Category are written with two digits, so the heading is
        /// TextureUnit01 rather than TextureUnit1. Ordinal string sorting then puts units 00 to 09
        /// before 10 and above. Without the padding, TextureUnit2 would sort after TextureUnit19.
        /// </summary>
        [Category("TextureUnit01")]
        [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        [ReadOnly(true)]
        public Texture2DMagFilter_type Texture2DMagFilter_1 {
            // The getter does no range check, so any number stored for unit 1 is shown, whether or
            // not it names one of the two magnification modes.
            get {
                return ((Texture2DMagFilter_type)(m_Texture2DMagFilter_1.m_data));
            }
            set {
                // The setter's uint cast is the inverse of the getter's enum cast. Keeping both
                // casts on the same field is what keeps a value stable across a set followed by a
                // get.
                m_Texture2DMagFilter_1.m_data = ((uint)(value));
            }
        }
        
        [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        [Category("TextureUnit02")]
        [ReadOnly(true)]
        public Texture2DMagFilter_type Texture2DMagFilter_2 {
            // Worked example for unit 2: setting a member whose number is 1 stores 1u in
            // m_Texture2DMagFilter_2.m_data. Reading the property then gives back that member.
            get {
                return ((Texture2DMagFilter_type)(m_Texture2DMagFilter_2.m_data));
            }
            set {
                m_Texture2DMagFilter_2.m_data = ((uint)(value));
            }
        }
        
        [Category("TextureUnit03")]
        [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        [ReadOnly(true)]
        public Texture2DMagFilter_type Texture2DMagFilter_3 {
            // The property grid finds these rows by reflecting over public properties. Because
            // this getter is public, unit 3's magnification filter is listed, and renaming the
            // property changes the row label the grid shows.
            get {
                return ((Texture2DMagFilter_type)(m_Texture2DMagFilter_3.m_data));
            }
            set {
                m_Texture2DMagFilter_3.m_data = ((uint)(value));
            }
        }
        
        [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        [Category("TextureUnit04")]
        [ReadOnly(true)]
        public Texture2DMagFilter_type Texture2DMagFilter_4 {
            // Unit 4 reads through its own field only. Two units never share storage, so setting
            // one unit's filter leaves every other unit unchanged.
            get {
                return ((Texture2DMagFilter_type)(m_Texture2DMagFilter_4.m_data));
            }
            set {
                m_Texture2DMagFilter_4.m_data = ((uint)(value));
            }
        }
        
        [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        [Category("TextureUnit05")]
        [ReadOnly(true)]
        public Texture2DMagFilter_type Texture2DMagFilter_5 {
            // The getter reads the field's current number each time the grid paints or refreshes
            // the row, so unit 5 shows live data, not a snapshot.
            get {
                return ((Texture2DMagFilter_type)(m_Texture2DMagFilter_5.m_data));
            }
            set {
                m_Texture2DMagFilter_5.m_data = ((uint)(value));
            }
        }
        
        [Category("TextureUnit06")]
        [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        [ReadOnly(true)]
        public Texture2DMagFilter_type Texture2DMagFilter_6 {
            // Within unit 6's category, the grid orders rows by its own sort rule, not by their
            // position in this file.
            get {
                return ((Texture2DMagFilter_type)(m_Texture2DMagFilter_6.m_data));
            }
            set {
                m_Texture2DMagFilter_6.m_data = ((uint)(value));
            }
        }
        
        [Category("TextureUnit07")]
        [ReadOnly(true)]
        [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        public Texture2DMagFilter_type Texture2DMagFilter_7 {
            // For unit 7, a stored number that matches no member still converts without error. Its
            // ToString gives the digits, so the grid shows a number instead of a mode name.
            get {
                return ((Texture2DMagFilter_type)(m_Texture2DMagFilter_7.m_data));
            }
            set {
                m_Texture2DMagFilter_7.m_data = ((uint)(value));
            }
        }
        
        [Category("TextureUnit08")]
        [ReadOnly(true)]
        [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        public Texture2DMagFilter_type Texture2DMagFilter_8 {
            // Unit 8 follows the same read and cast as the other magnification getters. Changing
            // the enum's underlying numbers would change how already stored m_data values read
            // back here.
            get {
                return ((Texture2DMagFilter_type)(m_Texture2DMagFilter_8.m_data));
            }
            set {
                m_Texture2DMagFilter_8.m_data = ((uint)(value));
            }
        }
        
        /// <summary>
        /// ReadOnly(true) only tells designers such as the property grid not to offer editing. The
        /// public setter below is still reachable from code, so the attribute does not stop
        /// programmatic writes.
        /// </summary>
        [ReadOnly(true)]
        [Category("TextureUnit09")]
        [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        public Texture2DMagFilter_type Texture2DMagFilter_9 {
            // Unit 9 is the last single-digit unit. Its category name TextureUnit09 sorts just
            // before TextureUnit10 because of the leading zero.
            get {
                return ((Texture2DMagFilter_type)(m_Texture2DMagFilter_9.m_data));
            }
            set {
                m_Texture2DMagFilter_9.m_data = ((uint)(value));
            }
        }
        
        [Category("TextureUnit10")]
        [ReadOnly(true)]
        [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        public Texture2DMagFilter_type Texture2DMagFilter_10 {
            // From unit 10 on, the category names no longer need padding, yet the pattern of
            // getter, setter and field naming is unchanged.
            get {
                return ((Texture2DMagFilter_type)(m_Texture2DMagFilter_10.m_data));
            }
            set {
                // The write goes straight into m_data. If EnumStorage tracks anything else about
                // the value, this setter neither reads nor updates it.
                m_Texture2DMagFilter_10.m_data = ((uint)(value));
            }
        }
        
        [ReadOnly(true)]
        [Category("TextureUnit11")]
        [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        public Texture2DMagFilter_type Texture2DMagFilter_11 {
            // Unit 11 reads m_Texture2DMagFilter_11. The field suffix, the property suffix and the
            // category number all agree, which is the rule every block in this file follows.
            get {
                return ((Texture2DMagFilter_type)(m_Texture2DMagFilter_11.m_data));
            }
            set {
                m_Texture2DMagFilter_11.m_data = ((uint)(value));
            }
        }
        
        [ReadOnly(true)]
        [Category("TextureUnit12")]
        [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        public Texture2DMagFilter_type Texture2DMagFilter_12 {
            // The cast gives the getter its enum type, so a grid can offer member names through
            // the enum's type converter, even though editing is turned off here.
            get {
                return ((Texture2DMagFilter_type)(m_Texture2DMagFilter_12.m_data));
            }
            set {
                m_Texture2DMagFilter_12.m_data = ((uint)(value));
            }
        }
        
        [Category("TextureUnit13")]
        [ReadOnly(true)]
        [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        public Texture2DMagFilter_type Texture2DMagFilter_13 {
            // Unit 13 returns its stored number as a Texture2DMagFilter_type. A value of 0 in
            // m_data comes back as the enum's zero value, whether or not a member is named for it.
            get {
                return ((Texture2DMagFilter_type)(m_Texture2DMagFilter_13.m_data));
            }
            set {
                m_Texture2DMagFilter_13.m_data = ((uint)(value));
            }
        }
        
        [Category("TextureUnit14")]
        [ReadOnly(true)]
        [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        public Texture2DMagFilter_type Texture2DMagFilter_14 {
            // Reading unit 14 has no side effects, so the grid may call this getter as often as it
            // repaints.
            get {
                return ((Texture2DMagFilter_type)(m_Texture2DMagFilter_14.m_data));
            }
            set {
                m_Texture2DMagFilter_14.m_data = ((uint)(value));
            }
        }
        
        [ReadOnly(true)]
        [Category("TextureUnit15")]
        [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        public Texture2DMagFilter_type Texture2DMagFilter_15 {
            // Unit 15 uses the same pattern. Only the field name and category string need to
            // change to point the block at a different unit.
            get {
                return ((Texture2DMagFilter_type)(m_Texture2DMagFilter_15.m_data));
            }
            set {
                m_Texture2DMagFilter_15.m_data = ((uint)(value));
            }
        }
        
        [Category("TextureUnit16")]
        [ReadOnly(true)]
        [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        public Texture2DMagFilter_type Texture2DMagFilter_16 {
            // Unit 16 starts the second group of sixteen units. The code does not treat it any
            // differently from units 0 to 15.
            get {
                return ((Texture2DMagFilter_type)(m_Texture2DMagFilter_16.m_data));
            }
            set {
                m_Texture2DMagFilter_16.m_data = ((uint)(value));
            }
        }
        
        [ReadOnly(true)]
        [Category("TextureUnit17")]
        [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        public Texture2DMagFilter_type Texture2DMagFilter_17 {
            // The getter for unit 17 mirrors all the others. Any change to how filters are read,
            // such as adding validation, has to be made in each accessor, because no shared helper
            // exists.
            get {
                return ((Texture2DMagFilter_type)(m_Texture2DMagFilter_17.m_data));
            }
            set {
                m_Texture2DMagFilter_17.m_data = ((uint)(value));
            }
        }
        
        [Category("TextureUnit18")]
        [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        [ReadOnly(true)]
        public Texture2DMagFilter_type Texture2DMagFilter_18 {
            // Unit 18 casts back to the magnification enum. The help text above describes only the
            // two modes that enum is meant to hold.
            get {
                return ((Texture2DMagFilter_type)(m_Texture2DMagFilter_18.m_data));
            }
            set {
                m_Texture2DMagFilter_18.m_data = ((uint)(value));
            }
        }
        
        [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        [ReadOnly(true)]
        [Category("TextureUnit19")]
        public Texture2DMagFilter_type Texture2DMagFilter_19 {
            // The Category here is listed after ReadOnly, but unit 19's row is still placed under
            // TextureUnit19, because attribute order does not matter.
            get {
                return ((Texture2DMagFilter_type)(m_Texture2DMagFilter_19.m_data));
            }
            set {
                m_Texture2DMagFilter_19.m_data = ((uint)(value));
            }
        }
        
        [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        [Category("TextureUnit20")]
        [ReadOnly(true)]
        public Texture2DMagFilter_type Texture2DMagFilter_20 {
            // Unit 20 reads its own m_data only, so a write to unit 20 never shows up under any
            // other unit's heading.
            get {
                return ((Texture2DMagFilter_type)(m_Texture2DMagFilter_20.m_data));
            }
            set {
                m_Texture2DMagFilter_20.m_data = ((uint)(value));
            }
        }
        
        [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        [Category("TextureUnit21")]
        [ReadOnly(true)]
        public Texture2DMagFilter_type Texture2DMagFilter_21 {
            // For unit 21, setting a member and reading it back returns the same member, because
            // the two casts undo each other for numbers that fit in a uint.
            get {
                return ((Texture2DMagFilter_type)(m_Texture2DMagFilter_21.m_data));
            }
            set {
                m_Texture2DMagFilter_21.m_data = ((uint)(value));
            }
        }
        
        [Category("TextureUnit22")]
        [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        [ReadOnly(true)]
        public Texture2DMagFilter_type Texture2DMagFilter_22 {
            // Unit 22 follows the identical read path. The value shown is the last number written
            // to m_Texture2DMagFilter_22.m_data.
            get {
                return ((Texture2DMagFilter_type)(m_Texture2DMagFilter_22.m_data));
            }
            set {
                m_Texture2DMagFilter_22.m_data = ((uint)(value));
            }
        }
        
        [Description("GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n\nGL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.")]
        [Category("TextureUnit23")]
        [ReadOnly(true)]
        public Texture2DMagFilter_type Texture2DMagFilter_23 {
            // Unit 23 is the highest magnification unit among these properties. Its getter and
            // setter close the magnification run that began at unit 00.
            get {
                return ((Texture2DMagFilter_type)(m_Texture2DMagFilter_23.m_data));
            }
            set {
                // Last write path in the class section. Like the others, it changes only this
                // unit's stored number and leaves any notification or refresh to whatever reads
                // the property next.
                m_Texture2DMagFilter_23.m_data = ((uint)(value));
            }
        }
    }
}
