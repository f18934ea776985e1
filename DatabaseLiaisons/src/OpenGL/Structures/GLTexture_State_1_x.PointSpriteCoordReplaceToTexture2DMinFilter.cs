// PackageManager exe=DBApp.exe db=Shapes target=Liaisons/OpenGL/GLTexture_State_1_x.cs
using System;

//<PackageManager>
	//<dependencies>
		//<assemblyReference name="ThreeD.dll" />
		//<assemblyReference name="System.Drawing.dll" />
		//<assemblyReference name="gpautils2.dll" />
		//<assemblyReference name="FrameFileManaged.dll" />
		//<assemblyReference name="FrameElementsManaged.dll" />
		//<assemblyReference name="FrameDB.dll" />
		//<file name="FrameElements/Structures/Managed/StateComponent.cs" />
	//</dependencies>
//</PackageManager>

namespace Database.Liaisons.OpenGL.Structures
{
	/// <summary>
	/// <para>Structure for grouping the per-texture unit enables state for OpenGL ES version 1.x</para>
	/// </summary>
	public partial class GLTexture_State_1_x:StateComponent
        {
            /// <summary>
            /// Holds two kinds of OpenGL ES 1.x texture-unit state for a StateComponent: the
            /// point-sprite coordinate-replace flag for texture units 26 through 31, and the
            /// 2D-texture minification filter for texture units 0 through 12. Each value has its
            /// own private storage field, BoolStorage for the flags and EnumStorage for the
            /// filters, and a public property whose getter and setter reach that field's m_data
            /// member directly, with no checks, events or side effects. Filter values are kept as
            /// UInt32 and cast to and from Texture2DMinFilter_type on every access.
            /// System.ComponentModel attributes tell a property grid how to show each property:
            /// Category groups it under its texture unit, Description gives help text, and
            /// ReadOnly(true) blocks editing there. No call order is needed, because each field and
            /// property pair stands alone.
            /// </summary>
            private BoolStorage m_TextureEnvPointSpriteCoordinateReplace_26;
            /// <summary>
            /// The field above is unit 26's backing store. Category files this property under
            /// "TextureUnit26" in a property grid. Nothing ties that string to the _26 suffix, so
            /// the two must be kept in step by hand, or the flag shows up under the wrong unit.
            /// </summary>
            [System.ComponentModel.Category("TextureUnit26")]
            [System.ComponentModel.Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
            [System.ComponentModel.ReadOnly(true)]
            public bool TextureEnvPointSpriteCoordinateReplace_26
            {
                // Reading converts nothing: the getter returns the storage's m_data member as it
                // is, so the property reports whatever was last written there by this setter or by
                // any other code that reaches the field.
                get
                {
                    return m_TextureEnvPointSpriteCoordinateReplace_26.m_data;
                }
                // ReadOnly(true) only tells designers such as a property grid not to offer
                // editing. This setter is still public, so ordinary C# code can change the flag at
                // any time.
                set
                {
                    // The new value overwrites m_data outright. The old value is not kept and
                    // nothing is notified, so anything that shows or uses this state has to read
                    // it again after a write.
                    m_TextureEnvPointSpriteCoordinateReplace_26.m_data = value;
                }
            }

            /// <summary>
            /// Unit 27 has its own BoolStorage, separate from unit 26's. Writing one of these flags
            /// never changes another.
            /// </summary>
            private BoolStorage m_TextureEnvPointSpriteCoordinateReplace_27;
            /// <summary>
            /// The attributes here are listed in a different order from unit 26. C# gives attribute
            /// order no meaning, so all six flag properties carry the same kind of grid metadata.
            /// </summary>
            [System.ComponentModel.ReadOnly(true)]
            [System.ComponentModel.Category("TextureUnit27")]
            [System.ComponentModel.Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
            public bool TextureEnvPointSpriteCoordinateReplace_27
            {
                // Example: after TextureEnvPointSpriteCoordinateReplace_27 = true, this getter
                // returns true until some code stores false in
                // m_TextureEnvPointSpriteCoordinateReplace_27.m_data.
                get
                {
                    return m_TextureEnvPointSpriteCoordinateReplace_27.m_data;
                }
                // A bool has no out-of-range input, so the setter needs no guard. Both true and
                // false are stored as given.
                set
                {
                    m_TextureEnvPointSpriteCoordinateReplace_27.m_data = value;
                }
            }

            /// <summary>
            /// Unit 28 repeats the same field-plus-property shape. Copying a block like this for
            /// another unit means changing five things together: the field name, the property name,
            /// the Category string, and the field named in both the getter and the setter.
            /// </summary>
            private BoolStorage m_TextureEnvPointSpriteCoordinateReplace_28;
            [System.ComponentModel.ReadOnly(true)]
            [System.ComponentModel.Category("TextureUnit28")]
            [System.ComponentModel.Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
            public bool TextureEnvPointSpriteCoordinateReplace_28
            {
                // The getter and setter must name the same field. If one of them pointed at a
                // neighbouring unit's field, reads and writes would go to different units without
                // any error.
                get
                {
                    return m_TextureEnvPointSpriteCoordinateReplace_28.m_data;
                }
                set
                {
                    m_TextureEnvPointSpriteCoordinateReplace_28.m_data = value;
                }
            }

            /// <summary>
            /// Backing store for unit 29's flag. Like the others, it is private and reached here
            /// only through the property below.
            /// </summary>
            private BoolStorage m_TextureEnvPointSpriteCoordinateReplace_29;
            [System.ComponentModel.ReadOnly(true)]
            [System.ComponentModel.Category("TextureUnit29")]
            [System.ComponentModel.Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
            public bool TextureEnvPointSpriteCoordinateReplace_29
            {
                // Unit 29's value is read fresh from its storage on every call. The property keeps
                // no cached copy, so a change made directly to the field is visible at once.
                get
                {
                    return m_TextureEnvPointSpriteCoordinateReplace_29.m_data;
                }
                set
                {
                    // Setting unit 29 affects only m_TextureEnvPointSpriteCoordinateReplace_29.
                    // For example, writing true here leaves units 28 and 30 reading whatever they
                    // held before.
                    m_TextureEnvPointSpriteCoordinateReplace_29.m_data = value;
                }
            }

            /// <summary>
            /// Unit 30's backing store. In this block ReadOnly comes after Description, which again
            /// makes no difference to the metadata a grid sees.
            /// </summary>
            private BoolStorage m_TextureEnvPointSpriteCoordinateReplace_30;
            [System.ComponentModel.Category("TextureUnit30")]
            [System.ComponentModel.Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
            [System.ComponentModel.ReadOnly(true)]
            public bool TextureEnvPointSpriteCoordinateReplace_30
            {
                // The returned bool is a plain value. Changing the caller's copy does not touch
                // the stored flag, so the setter is the only way this property changes it.
                get
                {
                    return m_TextureEnvPointSpriteCoordinateReplace_30.m_data;
                }
                set
                {
                    m_TextureEnvPointSpriteCoordinateReplace_30.m_data = value;
                }
            }

            /// <summary>
            /// Unit 31 is the highest texture unit given a coordinate-replace flag in this class.
            /// Its category string "TextureUnit31" follows the same two-digit form as the others.
            /// </summary>
            private BoolStorage m_TextureEnvPointSpriteCoordinateReplace_31;
            [System.ComponentModel.Category("TextureUnit31")]
            [System.ComponentModel.ReadOnly(true)]
            [System.ComponentModel.Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
            public bool TextureEnvPointSpriteCoordinateReplace_31
            {
                // Same pass-through read as the other flags, from unit 31's own storage.
                get
                {
                    return m_TextureEnvPointSpriteCoordinateReplace_31.m_data;
                }
                set
                {
                    // The write lands in unit 31's storage and nowhere else. A caller that wants
                    // several units changed must set each property in turn, because there is no
                    // bulk setter here.
                    m_TextureEnvPointSpriteCoordinateReplace_31.m_data = value;
                }
            }
            
            /// <summary>
            /// First of the minification-filter fields, for unit 0. The setter below casts to
            /// UInt32, so EnumStorage holds the filter as a plain number, and the
            /// Texture2DMinFilter_type enum appears only at the property boundary.
            /// </summary>
            private EnumStorage m_Texture2DMinFilter_0;
            /// <summary>
            /// "TextureUnit00" is padded to two digits, while the property name ends in _0. A grid
            /// that sorts categories as text would otherwise list TextureUnit1, TextureUnit10,
            /// TextureUnit11, TextureUnit12 and then TextureUnit2. With padding the order is 00, 01
            /// … 09, 10, 11, 12.
            /// </summary>
            [System.ComponentModel.ReadOnly(true)]
            [System.ComponentModel.Category("TextureUnit00")]
            [System.ComponentModel.Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n"+
"\n"+
"GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n"+
"\n"+
"GL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n"+
"\n"+
"GL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n"+
"\n"+
"GL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n"+
"\n"+
"GL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
            public Texture2DMinFilter_type Texture2DMinFilter_0{
                // The explicit cast from the stored number does not check that the number names a
                // defined member of Texture2DMinFilter_type. An unexpected value comes back as an
                // enum holding that number rather than causing an error. Callers that need a known
                // filter can test with Enum.IsDefined.
                get
                {
                    // Example: if m_data holds a number that equals one member's value, that
                    // member is returned. If it holds a number no member uses, the same number is
                    // returned wrapped in the enum type.
                    return (Texture2DMinFilter_type) m_Texture2DMinFilter_0.m_data;
                }
                // Unlike the flag properties, this setter converts types. The enum's numeric value
                // is cast to UInt32 before it is stored.
                set
                {
                    // A set followed by a get returns the same member, because the value is cast
                    // to UInt32 and then back to the enum unchanged. No other filter unit's
                    // storage is touched.
                    m_Texture2DMinFilter_0.m_data = (UInt32) value;
                }
            }
            
            private EnumStorage m_Texture2DMinFilter_1;
            /// <summary>
            /// Attribute arguments must be compile-time constants. This Description is legal only
            /// because it joins string literals with +, which the compiler folds into one constant
            /// string. Any edit to it must stay literal-only, with no variables or method calls.
            /// </summary>
            [System.ComponentModel.Category("TextureUnit01")]
            [System.ComponentModel.ReadOnly(true)]
            [System.ComponentModel.Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n"+
"\n"+
"GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n"+
"\n"+
"GL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n"+
"\n"+
"GL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n"+
"\n"+
"GL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n"+
"\n"+
"GL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
            public Texture2DMinFilter_type Texture2DMinFilter_1{
                // Unit 1 reads m_Texture2DMinFilter_1 only. Each filter property is bound to
                // exactly one field, matched by its numeric suffix.
                get
                {
                    return (Texture2DMinFilter_type) m_Texture2DMinFilter_1.m_data;
                }
                set
                {
                    // Writing unit 1's filter leaves unit 0's storage as it was. For example,
                    // setting units 0 and 1 to different members and reading both back returns
                    // each its own member.
                    m_Texture2DMinFilter_1.m_data = (UInt32) value;
                }
            }
            
            /// <summary>
            /// Backing store for unit 2. Its Category string "TextureUnit02" must match the _2
            /// suffix, with the leading zero that keeps the grid ordering described at unit 0.
            /// </summary>
            private EnumStorage m_Texture2DMinFilter_2;
            /// <summary>
            /// The help text is repeated word for word in every filter property, because each
            /// attribute needs its own constant. Changing the wording for all units means editing
            /// each copy.
            /// </summary>
            [System.ComponentModel.Category("TextureUnit02")]
            [System.ComponentModel.ReadOnly(true)]
            [System.ComponentModel.Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n"+
"\n"+
"GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n"+
"\n"+
"GL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n"+
"\n"+
"GL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n"+
"\n"+
"GL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n"+
"\n"+
"GL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
            public Texture2DMinFilter_type Texture2DMinFilter_2{
                get
                {
                    // Same cast-on-read as unit 0. An unnamed stored number passes through as an
                    // enum value without error.
                    return (Texture2DMinFilter_type) m_Texture2DMinFilter_2.m_data;
                }
                set
                {
                    // No validation happens on write either. Any Texture2DMinFilter_type value the
                    // caller holds, named member or not, is cast and stored.
                    m_Texture2DMinFilter_2.m_data = (UInt32) value;
                }
            }
            
            /// <summary>
            /// Unit 3's storage. Attribute order differs from unit 2 here (ReadOnly first), which
            /// changes nothing.
            /// </summary>
            private EnumStorage m_Texture2DMinFilter_3;
            [System.ComponentModel.ReadOnly(true)]
            [System.ComponentModel.Category("TextureUnit03")]
            [System.ComponentModel.Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n"+
"\n"+
"GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n"+
"\n"+
"GL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n"+
"\n"+
"GL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n"+
"\n"+
"GL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n"+
"\n"+
"GL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
            public Texture2DMinFilter_type Texture2DMinFilter_3{
                get
                {
                    // Returns unit 3's filter from its own field. No other unit is consulted, so
                    // there is no fallback to a shared or default filter.
                    return (Texture2DMinFilter_type) m_Texture2DMinFilter_3.m_data;
                }
                set
                {
                    // Overwrites unit 3's stored number. The earlier filter is discarded, and
                    // nothing records that it changed.
                    m_Texture2DMinFilter_3.m_data = (UInt32) value;
                }
            }
            
            /// <summary>
            /// Backing store for unit 4's filter. Like every field in this class, it is private, so
            /// outside code reaches it through the property unless it has some other path inside
            /// the class.
            /// </summary>
            private EnumStorage m_Texture2DMinFilter_4;
            [System.ComponentModel.Category("TextureUnit04")]
            [System.ComponentModel.ReadOnly(true)]
            [System.ComponentModel.Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n"+
"\n"+
"GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n"+
"\n"+
"GL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n"+
"\n"+
"GL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n"+
"\n"+
"GL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n"+
"\n"+
"GL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
            public Texture2DMinFilter_type Texture2DMinFilter_4{
                get
                {
                    // The getter runs on every read, including each time a property grid redraws,
                    // so it stays cheap: one field read and one cast.
                    return (Texture2DMinFilter_type) m_Texture2DMinFilter_4.m_data;
                }
                set
                {
                    // Example: setting Texture2DMinFilter_4 and then reading Texture2DMinFilter_5
                    // returns unit 5's own value, because the two properties name different
                    // fields.
                    m_Texture2DMinFilter_4.m_data = (UInt32) value;
                }
            }
            
            /// <summary>
            /// Unit 5's storage. The category "TextureUnit05" keeps the two-digit form.
            /// </summary>
            private EnumStorage m_Texture2DMinFilter_5;
            [System.ComponentModel.ReadOnly(true)]
            [System.ComponentModel.Category("TextureUnit05")]
            [System.ComponentModel.Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n"+
"\n"+
"GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n"+
"\n"+
"GL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n"+
"\n"+
"GL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n"+
"\n"+
"GL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n"+
"\n"+
"GL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
            public Texture2DMinFilter_type Texture2DMinFilter_5{
                get
                {
                    // Reads unit 5's raw number and presents it as the enum. The stored form and
                    // the returned form differ only in type, not in numeric value.
                    return (Texture2DMinFilter_type) m_Texture2DMinFilter_5.m_data;
                }
                set
                {
                    // The cast to UInt32 changes the type only. A member's underlying number is
                    // stored without being remapped.
                    m_Texture2DMinFilter_5.m_data = (UInt32) value;
                }
            }
            
            /// <summary>
            /// Backing store for unit 6. As with the other units, removing or renaming this field
            /// means editing both accessors of Texture2DMinFilter_6 together.
            /// </summary>
            private EnumStorage m_Texture2DMinFilter_6;
            [System.ComponentModel.ReadOnly(true)]
            [System.ComponentModel.Category("TextureUnit06")]
            [System.ComponentModel.Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n"+
"\n"+
"GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n"+
"\n"+
"GL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n"+
"\n"+
"GL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n"+
"\n"+
"GL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n"+
"\n"+
"GL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
            public Texture2DMinFilter_type Texture2DMinFilter_6{
                get
                {
                    // Unit 6's getter, same cast as the rest. Switch statements on the result
                    // should keep a default branch, since an unnamed number can come back.
                    return (Texture2DMinFilter_type) m_Texture2DMinFilter_6.m_data;
                }
                set
                {
                    // A write from code here works even though ReadOnly(true) is set. That
                    // attribute binds only grid and designer editing.
                    m_Texture2DMinFilter_6.m_data = (UInt32) value;
                }
            }
            
            /// <summary>
            /// Unit 7's storage, listed under "TextureUnit07".
            /// </summary>
            private EnumStorage m_Texture2DMinFilter_7;
            [System.ComponentModel.Category("TextureUnit07")]
            [System.ComponentModel.ReadOnly(true)]
            [System.ComponentModel.Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n"+
"\n"+
"GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n"+
"\n"+
"GL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n"+
"\n"+
"GL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n"+
"\n"+
"GL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n"+
"\n"+
"GL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
            public Texture2DMinFilter_type Texture2DMinFilter_7{
                get
                {
                    // Reads only m_Texture2DMinFilter_7.
                    return (Texture2DMinFilter_type) m_Texture2DMinFilter_7.m_data;
                }
                set
                {
                    // Replaces unit 7's filter. There is no undo or history inside this property.
                    m_Texture2DMinFilter_7.m_data = (UInt32) value;
                }
            }
            
            /// <summary>
            /// Backing store for unit 8. In a grid sorted by category, "TextureUnit08" lands just
            /// before "TextureUnit09" and well before "TextureUnit10" because of the zero padding.
            /// </summary>
            private EnumStorage m_Texture2DMinFilter_8;
            [System.ComponentModel.ReadOnly(true)]
            [System.ComponentModel.Category("TextureUnit08")]
            [System.ComponentModel.Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n"+
"\n"+
"GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n"+
"\n"+
"GL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n"+
"\n"+
"GL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n"+
"\n"+
"GL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n"+
"\n"+
"GL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
            public Texture2DMinFilter_type Texture2DMinFilter_8{
                get
                {
                    // Unit 8's filter, converted from its stored number to the enum on each call.
                    return (Texture2DMinFilter_type) m_Texture2DMinFilter_8.m_data;
                }
                set
                {
                    // Stores unit 8's filter as a number. A later read returns the same value cast
                    // back to the enum.
                    m_Texture2DMinFilter_8.m_data = (UInt32) value;
                }
            }
            
            /// <summary>
            /// Unit 9 is the last single-digit unit. Its category "TextureUnit09" is where padding
            /// matters most, keeping it ahead of "TextureUnit10".
            /// </summary>
            private EnumStorage m_Texture2DMinFilter_9;
            [System.ComponentModel.Category("TextureUnit09")]
            [System.ComponentModel.ReadOnly(true)]
            [System.ComponentModel.Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n"+
"\n"+
"GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n"+
"\n"+
"GL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n"+
"\n"+
"GL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n"+
"\n"+
"GL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n"+
"\n"+
"GL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
            public Texture2DMinFilter_type Texture2DMinFilter_9{
                get
                {
                    // Reads unit 9's own field. A wrong suffix here would make a unit report
                    // another unit's filter without any error.
                    return (Texture2DMinFilter_type) m_Texture2DMinFilter_9.m_data;
                }
                set
                {
                    // Writes unit 9's storage only.
                    m_Texture2DMinFilter_9.m_data = (UInt32) value;
                }
            }
            
            /// <summary>
            /// Unit 10 is the first two-digit unit. Its category "TextureUnit10" needs no padding
            /// and sorts after all of TextureUnit00 through TextureUnit09.
            /// </summary>
            private EnumStorage m_Texture2DMinFilter_10;
            [System.ComponentModel.Category("TextureUnit10")]
            [System.ComponentModel.ReadOnly(true)]
            [System.ComponentModel.Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n"+
"\n"+
"GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n"+
"\n"+
"GL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n"+
"\n"+
"GL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n"+
"\n"+
"GL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n"+
"\n"+
"GL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
            public Texture2DMinFilter_type Texture2DMinFilter_10{
                get
                {
                    // Returns unit 10's filter, cast from its stored UInt32 form.
                    return (Texture2DMinFilter_type) m_Texture2DMinFilter_10.m_data;
                }
                set
                {
                    // Stores unit 10's filter. Units 11 and 12 keep whatever they held.
                    m_Texture2DMinFilter_10.m_data = (UInt32) value;
                }
            }
            
            /// <summary>
            /// Backing store for unit 11's filter.
            /// </summary>
            private EnumStorage m_Texture2DMinFilter_11;
            [System.ComponentModel.Category("TextureUnit11")]
            [System.ComponentModel.ReadOnly(true)]
            [System.ComponentModel.Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n"+
"\n"+
"GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n"+
"\n"+
"GL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n"+
"\n"+
"GL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n"+
"\n"+
"GL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n"+
"\n"+
"GL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
            public Texture2DMinFilter_type Texture2DMinFilter_11{
                get
                {
                    // Unit 11's getter. Like the others, it never falls back to unit 0 or to any
                    // default when the stored number is unexpected.
                    return (Texture2DMinFilter_type) m_Texture2DMinFilter_11.m_data;
                }
                set
                {
                    // Overwrites unit 11's stored number with the new member's value.
                    m_Texture2DMinFilter_11.m_data = (UInt32) value;
                }
            }
            
            /// <summary>
            /// Backing store for unit 12, the highest unit with a minification filter in this
            /// class.
            /// </summary>
            private EnumStorage m_Texture2DMinFilter_12;
            /// <summary>
            /// In this block ReadOnly comes after the long Description rather than before it.
            /// Attribute order has no effect, so unit 12 is as non-editable in a grid as the rest.
            /// </summary>
            [System.ComponentModel.Category("TextureUnit12")]
            [System.ComponentModel.Description( "GL_NEAREST Returns the value of the texture element that is nearest (in Manhattan distance) to the center of the pixel being textured.\n"+
"\n"+
"GL_LINEAR Returns the weighted average of the four texture elements that are closest to the center of the pixel being textured. These can include repeated or wrapped elements, depending on the values of GL_TEXTURE_WRAP_S and GL_TEXTURE_WRAP_T, and on the exact mapping.\n"+
"\n"+
"GL_NEAREST_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value.\n"+
"\n"+
"GL_LINEAR_MIPMAP_NEAREST Chooses the mipmap that most closely matches the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value.\n"+
"\n"+
"GL_NEAREST_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_NEAREST criterion (the texture element nearest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.\n"+
"\n"+
"GL_LINEAR_MIPMAP_LINEAR Chooses the two mipmaps that most closely match the size of the pixel being textured and uses the GL_LINEAR criterion (a weighted average of the four texture elements that are closest to the center of the pixel) to produce a texture value from each mipmap. The final texture value is a weighted average of those two values.As more texture elements are sampled in the minification process, fewer aliasing artifacts will be apparent. While the GL_NEAREST and GL_LINEAR minification functions can be faster than the other four, they sample only one or four texture elements to determine the texture value of the pixel being rendered and can produce moire patterns or ragged transitions.\n")]
            [System.ComponentModel.ReadOnly(true)]
            public Texture2DMinFilter_type Texture2DMinFilter_12{
                get
                {
                    // Reads unit 12's storage and casts it to Texture2DMinFilter_type. As with
                    // every filter, there is no check that the number names a member.
                    return (Texture2DMinFilter_type) m_Texture2DMinFilter_12.m_data;
                }
                set
                {
                    // Final setter of the class. It stores unit 12's filter as UInt32 and touches
                    // no other field, so a set on one unit never spreads to another.
                    m_Texture2DMinFilter_12.m_data = (UInt32) value;
                }
            }
	}
}
