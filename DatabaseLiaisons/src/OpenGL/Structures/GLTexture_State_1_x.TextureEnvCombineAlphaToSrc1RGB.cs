/*
 * Exposes stored texture-environment settings of an OpenGL 1.x state component as enum-typed
 * properties, one per setting per texture unit: the combine-alpha mode for units 20 through 31,
 * the RGB source 0 for units 0 through 31, and the RGB source 1 for units 0 through 7. Each
 * property is a thin view over a backing field's m_data. Reading casts that number to the enum and
 * writing casts the enum back, with no validation and no side effects. The attributes only affect
 * how a property grid shows the values: locked against editing, grouped under a per-unit category,
 * and given a description string.
 */
using System.ComponentModel;

namespace Database.Liaisons.OpenGL.Structures {
	public partial class GLTexture_State_1_x : StateComponent {
		/// <summary>
		/// ReadOnly(true) only tells designer tools such as a PropertyGrid to show the value as
		/// non-editable. Code can still call the setter, so the value can change even though a grid
		/// user cannot edit it. The Description string is what the grid's help pane shows for the
		/// selected property.
		/// </summary>
		[ReadOnly(true)]
		[Category("TextureUnit20")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvCombineAlpha_type TextureEnvCombineAlpha_20 {
			// The cast from m_data to the enum does not check the number. A stored value that
			// matches no member of TextureEnvCombineAlpha_type still comes back as an enum value
			// without an exception, and Enum.ToString renders it as the bare number rather than a
			// member name.
			get { return (TextureEnvCombineAlpha_type)m_TextureEnvCombineAlpha_20.m_data; }
			// Writing stores the enum's numeric value in the same m_data the getter reads. For a
			// member whose number fits in a uint, a set followed by a get returns that same
			// member.
			set { m_TextureEnvCombineAlpha_20.m_data = (uint)value; }
		}
		/// <summary>
		/// Properties that share a Category string are grouped together in a categorized
		/// PropertyGrid. This combine-alpha value therefore appears under the same TextureUnit21
		/// heading as TextureEnvSrc0RGB_21 further down.
		/// </summary>
		[ReadOnly(true)]
		[Category("TextureUnit21")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvCombineAlpha_type TextureEnvCombineAlpha_21 {
			// Each unit has its own backing field. Getting or setting unit 21 touches only
			// m_TextureEnvCombineAlpha_21 and leaves units 20 and 22 unchanged.
			get { return (TextureEnvCombineAlpha_type)m_TextureEnvCombineAlpha_21.m_data; }
			set { m_TextureEnvCombineAlpha_21.m_data = (uint)value; }
		}
		/// <summary>
		/// The property name's suffix is the plain unit number, while the Category string carries
		/// the two-digit form. Suffix 22 must stay paired with TextureUnit22 and with field
		/// m_TextureEnvCombineAlpha_22, or the grid will show one unit's value under another unit's
		/// heading.
		/// </summary>
		[ReadOnly(true)]
		[Category("TextureUnit22")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvCombineAlpha_type TextureEnvCombineAlpha_22 {
			get { return (TextureEnvCombineAlpha_type)m_TextureEnvCombineAlpha_22.m_data; }
			set { m_TextureEnvCombineAlpha_22.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit23")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvCombineAlpha_type TextureEnvCombineAlpha_23 {
			get { return (TextureEnvCombineAlpha_type)m_TextureEnvCombineAlpha_23.m_data; }
			set { m_TextureEnvCombineAlpha_23.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit24")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvCombineAlpha_type TextureEnvCombineAlpha_24 {
			get { return (TextureEnvCombineAlpha_type)m_TextureEnvCombineAlpha_24.m_data; }
			set { m_TextureEnvCombineAlpha_24.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit25")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvCombineAlpha_type TextureEnvCombineAlpha_25 {
			get { return (TextureEnvCombineAlpha_type)m_TextureEnvCombineAlpha_25.m_data; }
			set { m_TextureEnvCombineAlpha_25.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit26")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvCombineAlpha_type TextureEnvCombineAlpha_26 {
			get { return (TextureEnvCombineAlpha_type)m_TextureEnvCombineAlpha_26.m_data; }
			set { m_TextureEnvCombineAlpha_26.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit27")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvCombineAlpha_type TextureEnvCombineAlpha_27 {
			get { return (TextureEnvCombineAlpha_type)m_TextureEnvCombineAlpha_27.m_data; }
			set { m_TextureEnvCombineAlpha_27.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit28")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvCombineAlpha_type TextureEnvCombineAlpha_28 {
			get { return (TextureEnvCombineAlpha_type)m_TextureEnvCombineAlpha_28.m_data; }
			set { m_TextureEnvCombineAlpha_28.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit29")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvCombineAlpha_type TextureEnvCombineAlpha_29 {
			get { return (TextureEnvCombineAlpha_type)m_TextureEnvCombineAlpha_29.m_data; }
			set { m_TextureEnvCombineAlpha_29.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit30")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvCombineAlpha_type TextureEnvCombineAlpha_30 {
			get { return (TextureEnvCombineAlpha_type)m_TextureEnvCombineAlpha_30.m_data; }
			set { m_TextureEnvCombineAlpha_30.m_data = (uint)value; }
		}
		/// <summary>
		/// Unit 31 ends the combine-alpha run, so it spans units 20 through 31, twelve properties
		/// in all. The listing then restarts at unit 0 for the RGB source 0 setting.
		/// </summary>
		[ReadOnly(true)]
		[Category("TextureUnit31")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvCombineAlpha_type TextureEnvCombineAlpha_31 {
			get { return (TextureEnvCombineAlpha_type)m_TextureEnvCombineAlpha_31.m_data; }
			set { m_TextureEnvCombineAlpha_31.m_data = (uint)value; }
		}
		/// <summary>
		/// The same pattern repeats for source 0 RGB, with the enum type switched to
		/// TextureEnvSrc0RGB_type and the backing fields to m_TextureEnvSrc0RGB_N for N from 0 to
		/// 31.
		/// </summary>
		[ReadOnly(true)]
		[Category("TextureUnit00")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc0RGB_type TextureEnvSrc0RGB_0 {
			// The getter pairs TextureEnvSrc0RGB_type with m_TextureEnvSrc0RGB_0. When copying a
			// block for another unit, change the field name, the property suffix and the Category
			// together. A missed field name still compiles and silently exposes another unit's
			// value.
			get { return (TextureEnvSrc0RGB_type)m_TextureEnvSrc0RGB_0.m_data; }
			set { m_TextureEnvSrc0RGB_0.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit01")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc0RGB_type TextureEnvSrc0RGB_1 {
			// Unit 1 sits under TextureUnit01, the same heading TextureEnvSrc1RGB_1 uses. In
			// categorized view, a unit's settings are found by heading, not by where the property
			// sits in this listing.
			get { return (TextureEnvSrc0RGB_type)m_TextureEnvSrc0RGB_1.m_data; }
			set { m_TextureEnvSrc0RGB_1.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit02")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc0RGB_type TextureEnvSrc0RGB_2 {
			get { return (TextureEnvSrc0RGB_type)m_TextureEnvSrc0RGB_2.m_data; }
			set { m_TextureEnvSrc0RGB_2.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit03")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc0RGB_type TextureEnvSrc0RGB_3 {
			get { return (TextureEnvSrc0RGB_type)m_TextureEnvSrc0RGB_3.m_data; }
			set { m_TextureEnvSrc0RGB_3.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit04")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc0RGB_type TextureEnvSrc0RGB_4 {
			get { return (TextureEnvSrc0RGB_type)m_TextureEnvSrc0RGB_4.m_data; }
			set { m_TextureEnvSrc0RGB_4.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit05")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc0RGB_type TextureEnvSrc0RGB_5 {
			get { return (TextureEnvSrc0RGB_type)m_TextureEnvSrc0RGB_5.m_data; }
			set { m_TextureEnvSrc0RGB_5.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit06")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc0RGB_type TextureEnvSrc0RGB_6 {
			get { return (TextureEnvSrc0RGB_type)m_TextureEnvSrc0RGB_6.m_data; }
			set { m_TextureEnvSrc0RGB_6.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit07")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc0RGB_type TextureEnvSrc0RGB_7 {
			get { return (TextureEnvSrc0RGB_type)m_TextureEnvSrc0RGB_7.m_data; }
			set { m_TextureEnvSrc0RGB_7.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit08")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc0RGB_type TextureEnvSrc0RGB_8 {
			get { return (TextureEnvSrc0RGB_type)m_TextureEnvSrc0RGB_8.m_data; }
			set { m_TextureEnvSrc0RGB_8.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit09")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc0RGB_type TextureEnvSrc0RGB_9 {
			get { return (TextureEnvSrc0RGB_type)m_TextureEnvSrc0RGB_9.m_data; }
			set { m_TextureEnvSrc0RGB_9.m_data = (uint)value; }
		}
		/// <summary>
		/// TextureUnit10 is the first two-digit unit. Because PropertyGrid sorts category names as
		/// text, the padding keeps TextureUnit09 before TextureUnit10. Unpadded, TextureUnit2 would
		/// sort after TextureUnit10 through TextureUnit19.
		/// </summary>
		[ReadOnly(true)]
		[Category("TextureUnit10")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc0RGB_type TextureEnvSrc0RGB_10 {
			get { return (TextureEnvSrc0RGB_type)m_TextureEnvSrc0RGB_10.m_data; }
			set { m_TextureEnvSrc0RGB_10.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit11")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc0RGB_type TextureEnvSrc0RGB_11 {
			get { return (TextureEnvSrc0RGB_type)m_TextureEnvSrc0RGB_11.m_data; }
			set { m_TextureEnvSrc0RGB_11.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit12")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc0RGB_type TextureEnvSrc0RGB_12 {
			get { return (TextureEnvSrc0RGB_type)m_TextureEnvSrc0RGB_12.m_data; }
			set { m_TextureEnvSrc0RGB_12.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit13")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc0RGB_type TextureEnvSrc0RGB_13 {
			get { return (TextureEnvSrc0RGB_type)m_TextureEnvSrc0RGB_13.m_data; }
			set { m_TextureEnvSrc0RGB_13.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit14")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc0RGB_type TextureEnvSrc0RGB_14 {
			get { return (TextureEnvSrc0RGB_type)m_TextureEnvSrc0RGB_14.m_data; }
			set { m_TextureEnvSrc0RGB_14.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit15")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc0RGB_type TextureEnvSrc0RGB_15 {
			get { return (TextureEnvSrc0RGB_type)m_TextureEnvSrc0RGB_15.m_data; }
			set { m_TextureEnvSrc0RGB_15.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit16")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc0RGB_type TextureEnvSrc0RGB_16 {
			get { return (TextureEnvSrc0RGB_type)m_TextureEnvSrc0RGB_16.m_data; }
			set { m_TextureEnvSrc0RGB_16.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit17")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc0RGB_type TextureEnvSrc0RGB_17 {
			get { return (TextureEnvSrc0RGB_type)m_TextureEnvSrc0RGB_17.m_data; }
			set { m_TextureEnvSrc0RGB_17.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit18")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc0RGB_type TextureEnvSrc0RGB_18 {
			get { return (TextureEnvSrc0RGB_type)m_TextureEnvSrc0RGB_18.m_data; }
			set { m_TextureEnvSrc0RGB_18.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit19")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc0RGB_type TextureEnvSrc0RGB_19 {
			get { return (TextureEnvSrc0RGB_type)m_TextureEnvSrc0RGB_19.m_data; }
			set { m_TextureEnvSrc0RGB_19.m_data = (uint)value; }
		}
		/// <summary>
		/// Unit 20's source 0 RGB falls in the same TextureUnit20 category as
		/// TextureEnvCombineAlpha_20 at the top, so both values show under one heading.
		/// </summary>
		[ReadOnly(true)]
		[Category("TextureUnit20")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc0RGB_type TextureEnvSrc0RGB_20 {
			get { return (TextureEnvSrc0RGB_type)m_TextureEnvSrc0RGB_20.m_data; }
			set { m_TextureEnvSrc0RGB_20.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit21")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc0RGB_type TextureEnvSrc0RGB_21 {
			get { return (TextureEnvSrc0RGB_type)m_TextureEnvSrc0RGB_21.m_data; }
			set { m_TextureEnvSrc0RGB_21.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit22")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc0RGB_type TextureEnvSrc0RGB_22 {
			get { return (TextureEnvSrc0RGB_type)m_TextureEnvSrc0RGB_22.m_data; }
			set { m_TextureEnvSrc0RGB_22.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit23")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc0RGB_type TextureEnvSrc0RGB_23 {
			get { return (TextureEnvSrc0RGB_type)m_TextureEnvSrc0RGB_23.m_data; }
			set { m_TextureEnvSrc0RGB_23.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit24")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc0RGB_type TextureEnvSrc0RGB_24 {
			get { return (TextureEnvSrc0RGB_type)m_TextureEnvSrc0RGB_24.m_data; }
			set { m_TextureEnvSrc0RGB_24.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit25")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc0RGB_type TextureEnvSrc0RGB_25 {
			get { return (TextureEnvSrc0RGB_type)m_TextureEnvSrc0RGB_25.m_data; }
			set { m_TextureEnvSrc0RGB_25.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit26")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc0RGB_type TextureEnvSrc0RGB_26 {
			get { return (TextureEnvSrc0RGB_type)m_TextureEnvSrc0RGB_26.m_data; }
			set { m_TextureEnvSrc0RGB_26.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit27")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc0RGB_type TextureEnvSrc0RGB_27 {
			get { return (TextureEnvSrc0RGB_type)m_TextureEnvSrc0RGB_27.m_data; }
			set { m_TextureEnvSrc0RGB_27.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit28")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc0RGB_type TextureEnvSrc0RGB_28 {
			get { return (TextureEnvSrc0RGB_type)m_TextureEnvSrc0RGB_28.m_data; }
			set { m_TextureEnvSrc0RGB_28.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit29")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc0RGB_type TextureEnvSrc0RGB_29 {
			get { return (TextureEnvSrc0RGB_type)m_TextureEnvSrc0RGB_29.m_data; }
			set { m_TextureEnvSrc0RGB_29.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit30")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc0RGB_type TextureEnvSrc0RGB_30 {
			get { return (TextureEnvSrc0RGB_type)m_TextureEnvSrc0RGB_30.m_data; }
			set { m_TextureEnvSrc0RGB_30.m_data = (uint)value; }
		}
		/// <summary>
		/// Source 0 RGB ends at unit 31, so this run covers 32 properties, 0 through 31, each bound
		/// to its own m_TextureEnvSrc0RGB_N field.
		/// </summary>
		[ReadOnly(true)]
		[Category("TextureUnit31")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc0RGB_type TextureEnvSrc0RGB_31 {
			get { return (TextureEnvSrc0RGB_type)m_TextureEnvSrc0RGB_31.m_data; }
			set { m_TextureEnvSrc0RGB_31.m_data = (uint)value; }
		}
		/// <summary>
		/// The source 1 RGB run restarts at unit 0 and uses TextureEnvSrc1RGB_type with
		/// m_TextureEnvSrc1RGB_N fields. Here it reaches unit 7.
		/// </summary>
		[ReadOnly(true)]
		[Category("TextureUnit00")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc1RGB_type TextureEnvSrc1RGB_0 {
			// As with the other getters, the enum is rebuilt from the stored number on every read
			// and nothing is cached. A change written straight to the backing field shows up on
			// the next get.
			get { return (TextureEnvSrc1RGB_type)m_TextureEnvSrc1RGB_0.m_data; }
			// Setting TextureEnvSrc1RGB_0 writes only source 1. Unit 0's source 0 in
			// m_TextureEnvSrc0RGB_0 stays untouched, because the two sources have separate fields
			// and separate enum types.
			set { m_TextureEnvSrc1RGB_0.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit01")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc1RGB_type TextureEnvSrc1RGB_1 {
			get { return (TextureEnvSrc1RGB_type)m_TextureEnvSrc1RGB_1.m_data; }
			set { m_TextureEnvSrc1RGB_1.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit02")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc1RGB_type TextureEnvSrc1RGB_2 {
			get { return (TextureEnvSrc1RGB_type)m_TextureEnvSrc1RGB_2.m_data; }
			set { m_TextureEnvSrc1RGB_2.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit03")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc1RGB_type TextureEnvSrc1RGB_3 {
			get { return (TextureEnvSrc1RGB_type)m_TextureEnvSrc1RGB_3.m_data; }
			set { m_TextureEnvSrc1RGB_3.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit04")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc1RGB_type TextureEnvSrc1RGB_4 {
			get { return (TextureEnvSrc1RGB_type)m_TextureEnvSrc1RGB_4.m_data; }
			set { m_TextureEnvSrc1RGB_4.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit05")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc1RGB_type TextureEnvSrc1RGB_5 {
			get { return (TextureEnvSrc1RGB_type)m_TextureEnvSrc1RGB_5.m_data; }
			set { m_TextureEnvSrc1RGB_5.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit06")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc1RGB_type TextureEnvSrc1RGB_6 {
			get { return (TextureEnvSrc1RGB_type)m_TextureEnvSrc1RGB_6.m_data; }
			set { m_TextureEnvSrc1RGB_6.m_data = (uint)value; }
		}
		[ReadOnly(true)]
		[Category("TextureUnit07")]
		[Description("http://www.khronos.org/opengles/sdk/1.1/docs/man/glTexEnv.xml")]
		public TextureEnvSrc1RGB_type TextureEnvSrc1RGB_7 {
			// Unit 7 closes the source 1 RGB run, so the categories TextureUnit00 through
			// TextureUnit07 each hold a second RGB source alongside their source 0 entry.
			get { return (TextureEnvSrc1RGB_type)m_TextureEnvSrc1RGB_7.m_data; }
			set { m_TextureEnvSrc1RGB_7.m_data = (uint)value; }
		}
	}
}
